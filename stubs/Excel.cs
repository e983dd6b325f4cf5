// Plain stand-in for Excel itself, which cannot run here: one in-memory workbook with its sheet
// names in order, each cell's content and the calling cell, for XlCall.Excel and for the add-in's
// Excel.Application calls. It computes nothing; the example and the tests fill it.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using ExcelDna.Integration;

namespace Microsoft.Office.Interop.Excel
{
    public class Application
    {
        public Workbook ActiveWorkbook { get; } = new Workbook();
    }

    public class Workbook
    {
        public string Name { get; set; } = "Book1";
        public Worksheets Worksheets { get; } = new Worksheets();
        public ExcelReference Caller { get; set; }

        // A cell's content as typed into it ("=A1*2", "5"); a blank or unknown cell gives "".
        public string Content(ExcelReference cell)
        {
            Worksheet sheet = Worksheets.Cast<Worksheet>().FirstOrDefault(s => s.Name == cell.SheetName);
            string content;
            return sheet != null && sheet.Cells.TryGetValue(cell.RowFirst + "," + cell.ColumnFirst, out content) ? content : "";
        }
    }

    public class Worksheets : IEnumerable
    {
        private readonly List<Worksheet> sheets = new List<Worksheet>();

        public int Count { get { return sheets.Count; } }

        public Worksheet Add(string name)
        {
            Worksheet sheet = new Worksheet { Name = name };
            sheets.Add(sheet);
            return sheet;
        }

        public void Clear() { sheets.Clear(); }

        public IEnumerator GetEnumerator() { return sheets.GetEnumerator(); }
    }

    public class Worksheet
    {
        public string Name { get; set; }

        // Content by "row,column", both counted from 0.
        public Dictionary<string, string> Cells { get; } = new Dictionary<string, string>();
    }
}
