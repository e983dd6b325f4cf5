using System;
using System.Globalization;
using System.IO;
using System.Linq;
using ExcelDna.Integration;

namespace CalriBex
{
    /// <summary>
    /// The start: Excel-DNA creates this class when Excel loads the add-in and calls AutoOpen,
    /// which opens or begins the 30-day trial and sets the gate every function checks.
    /// </summary>
    public class MyAddin : IExcelAddIn
    {
        public static string PUVersion = typeof(MyAddin).Assembly.GetName().Version.ToString(3);
        public static string bitness = Environment.Is64BitProcess ? " 64-bit " : " 32-bit ";

        public void AutoOpen()
        {
            // The data file holds the first start, the end of the trial and the licence mark.
            string path = programdatafilepath();
            if (!File.Exists(path))
            {
                Directory.CreateDirectory(Path.GetDirectoryName(path));
                WriteFileContents(new[] { DateTime.Today, DateTime.Today.AddDays(30), DateTime.Today }, path);
            }
            DateTime[] lines = ReadFileContents(path);
            WBFunctions.expired = DateTime.Today > lines[1];
            WBFunctions.licensed = lines[2] == new DateTime(1935, 8, 8);
        }

        public void AutoClose()
        {
        }

        public static string programdatafilepath()
        {
            return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "QuanoRex", "QuanoRex.dat");
        }

        public static DateTime[] ReadFileContents(string path)
        {
            return File.ReadAllLines(path).Select(line => DateTime.ParseExact(line, "yyyy-MM-dd", CultureInfo.InvariantCulture)).ToArray();
        }

        public static void WriteFileContents(DateTime[] lines, string path)
        {
            File.WriteAllLines(path, lines.Select(date => date.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture)));
        }
    }

    public static partial class WBFunctions
    {
        // The gate: closed until AutoOpen has read the data file.
        public static bool expired = true;
        public static bool licensed = false;
    }
}
