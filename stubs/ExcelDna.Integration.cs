// Stand-in for Excel-DNA's integration assembly, which NuGet does not serve here. It holds only
// the types and members that the add-in and the example use. XlCall.Excel answers from the plain
// in-memory workbook of Excel.cs beside this file, since Excel itself cannot run here.
using System;
using Excel = Microsoft.Office.Interop.Excel;

namespace ExcelDna.Integration
{
    [AttributeUsage(AttributeTargets.Method)]
    public class ExcelFunctionAttribute : Attribute
    {
        public string Name { get; set; }
        public string Description { get; set; }
        public string Category { get; set; }
        public string HelpTopic { get; set; }
        public bool IsMacroType { get; set; }
    }

    [AttributeUsage(AttributeTargets.Parameter)]
    public class ExcelArgumentAttribute : Attribute
    {
        public string Name { get; set; }
        public string Description { get; set; }
        public bool AllowReference { get; set; }
    }

    // Excel's error codes, as Excel numbers them.
    public enum ExcelError
    {
        ExcelErrorNull = 0,
        ExcelErrorDiv0 = 7,
        ExcelErrorValue = 15,
        ExcelErrorRef = 23,
        ExcelErrorName = 29,
        ExcelErrorNum = 36,
        ExcelErrorNA = 42,
        ExcelErrorGettingData = 43
    }

    // An argument left out of the call.
    public sealed class ExcelMissing
    {
        public static readonly ExcelMissing Value = new ExcelMissing();
        private ExcelMissing() { }
        public override string ToString() { return ""; }
    }

    // A blank cell.
    public sealed class ExcelEmpty
    {
        public static readonly ExcelEmpty Value = new ExcelEmpty();
        private ExcelEmpty() { }
        public override string ToString() { return ""; }
    }

    // One cell of a sheet; row and column count from 0.
    public class ExcelReference
    {
        public ExcelReference(string sheetName, int row, int column)
        {
            SheetName = sheetName;
            RowFirst = row;
            ColumnFirst = column;
        }

        public string SheetName { get; private set; }
        public int RowFirst { get; private set; }
        public int ColumnFirst { get; private set; }
    }

    public static class XlCall
    {
        public const int xlfCaller = 89;
        public const int xlfGetCell = 185;
        public const int xlSheetNm = 0x4000 | 5;

        // xlfCaller: the calling cell, or #VALUE! when no cell calls. xlSheetNm: "[Book1]" and the
        // reference's sheet. xlfGetCell 41: the cell's content as text; 48: whether it is a formula.
        public static object Excel(int xlFunction, params object[] parameters)
        {
            Excel.Workbook book = ((Excel.Application)ExcelDnaUtil.Application).ActiveWorkbook;
            switch (xlFunction)
            {
                case xlfCaller:
                    return (object)book.Caller ?? ExcelError.ExcelErrorValue;
                case xlSheetNm:
                    return "[" + book.Name + "]" + ((ExcelReference)parameters[0]).SheetName;
                case xlfGetCell:
                    string content = book.Content((ExcelReference)parameters[1]);
                    switch (Convert.ToInt32(parameters[0]))
                    {
                        case 41: return content;
                        case 48: return content.StartsWith("=");
                    }
                    break;
            }
            throw new NotSupportedException("The stand-in answers xlfCaller, xlSheetNm and xlfGetCell 41 and 48 only.");
        }
    }

    public static class ExcelDnaUtil
    {
        public static object Application { get; } = new Excel.Application();
    }

    // What the host calls when it loads and unloads the add-in.
    public interface IExcelAddIn
    {
        void AutoOpen();
        void AutoClose();
    }

    public interface IExcelObservable
    {
    }
}

// Namespaces the add-in names in using lines and takes nothing from. An assembly carries a
// namespace only with a type in it, hence one empty type each.
namespace ExcelDna.IntelliSense { public static class NamespaceHolder { } }
namespace ExcelDna.Integration.CustomUI { public static class NamespaceHolder { } }
namespace Microsoft.Office.Core { public static class NamespaceHolder { } }
