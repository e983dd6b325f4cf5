/*
 * Plays Excel's part in one worksheet call so the add-in can run from a command line or a test.
 * Run first calls AutoOpen on the add-in, then fills the in-memory workbook behind
 * ExcelDnaUtil.Application with the sheets, cell contents and calling cell given as options. Only
 * after that does it find the WBFunctions method by its Excel name and invoke it, because
 * XlCall.Excel and the add-in's Excel.Application calls answer from that workbook. Argument turns
 * each word into the parameter's type, with Value, Split, Unquote and Reference reading the
 * constant and reference syntax. Show renders the result or error as the cell would display it.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using ExcelDna.Integration;
using Excel = Microsoft.Office.Interop.Excel;

namespace CalriBex.Example
{
    /// <summary>
    /// Stands in for Excel's part in a call: it loads the add-in through IExcelAddIn.AutoOpen,
    /// finds the function by its Excel name, converts the command-line words to its parameters
    /// as Excel-DNA converts arguments, calls it and prints what the cell would show.
    /// Usage: [--sheets A,B,C] [--cell Sheet1!B2=content]... [--caller Sheet1!A1] FUNCTION [word]...
    /// </summary>
    public static class Program
    {
        /// <summary>
        /// Prints the text that Run returns; all the work happens in Run.
        /// </summary>
        public static void Main(string[] args)
        {
            Console.WriteLine(Run(args));
        }

        /// <summary>
        /// Returns the shown text rather than printing it, so tests can compare Run's result
        /// directly with the expected cell display.
        /// </summary>
        public static string Run(params string[] args)
        {
            // AutoOpen must come before any function call: WBFunctions.expired starts true and is
            // only set from the data file here.
            IExcelAddIn addin = new MyAddin();
            addin.AutoOpen();

            // The stand-in workbook: its sheets, the content of some cells, the calling cell.
            Excel.Workbook book = ((Excel.Application)ExcelDnaUtil.Application).ActiveWorkbook;
            string[] sheets = { "Sheet1" };
            List<string> cells = new List<string>();
            string caller = null;
            int i = 0;
            // Options come in pairs, so the loop stops at the first word without "--" or when only
            // one word remains; a lone trailing "--x" is therefore taken as the function name.
            for (; i + 1 < args.Length && args[i].StartsWith("--"); i += 2)
            {
                switch (args[i])
                {
                    case "--sheets": sheets = args[i + 1].Split(','); break;
                    case "--cell": cells.Add(args[i + 1]); break;
                    case "--caller": caller = args[i + 1]; break;
                    default: throw new ArgumentException("unknown option " + args[i]);
                }
            }
            // Only options were given, with no function name after them.
            if (i >= args.Length)
            {
                return "usage: [--sheets A,B,C] [--cell Sheet1!B2=content]... [--caller Sheet1!A1] FUNCTION [word]...";
            }
            // The workbook belongs to the single static Application, so sheets left by an earlier
            // Run are removed here, and their cells go with them.
            book.Worksheets.Clear();
            foreach (string name in sheets)
            {
                book.Worksheets.Add(name);
            }
            foreach (string cell in cells)
            {
                // The split is at the first '=' only, so "Sheet1!B2==A1*2" stores "=A1*2" in B2,
                // which is a formula.
                int equals = cell.IndexOf('=');
                ExcelReference reference = Reference(cell.Substring(0, equals));
                // First throws when the sheet is not among the --sheets names; the key is
                // "row,column" counted from 0, the same form Workbook.Content looks up.
                book.Worksheets.Cast<Excel.Worksheet>().First(s => s.Name == reference.SheetName)
                    .Cells[reference.RowFirst + "," + reference.ColumnFirst] = cell.Substring(equals + 1);
            }
            // Without --caller, the call comes from A1 of the first sheet, so xlfCaller always has
            // a reference to return.
            book.Caller = Reference(caller ?? sheets[0] + "!A1");

            string excelName = args[i];
            // Only public static methods that carry ExcelFunctionAttribute are found; they match
            // by the attribute's Name, or the method name when Name is null, ignoring case, and
            // the first match wins.
            MethodInfo function = typeof(WBFunctions).GetMethods(BindingFlags.Public | BindingFlags.Static)
                .FirstOrDefault(m => m.GetCustomAttribute<ExcelFunctionAttribute>() is ExcelFunctionAttribute attribute &&
                    string.Equals(attribute.Name ?? m.Name, excelName, StringComparison.OrdinalIgnoreCase));
            if (function == null)
            {
                // An unknown function name gives #NAME?, as Excel does for a name it cannot
                // resolve.
                return Show(ExcelError.ExcelErrorName);
            }
            ParameterInfo[] parameters = function.GetParameters();
            string[] words = args.Skip(i + 1).ToArray();
            // Fewer words than parameters are allowed; the rest count as omitted.
            if (words.Length > parameters.Length)
            {
                return "too many arguments: " + function.Name + " takes " + parameters.Length;
            }
            try
            {
                // A missing word becomes "", which Argument treats as an omitted argument.
                object[] values = parameters.Select((p, n) => Argument(p, n < words.Length ? words[n] : "")).ToArray();
                return Show(function.Invoke(null, values));
            }
            catch (FormatException)
            {
                // Excel gives #VALUE! without calling when a word does not fit its parameter.
                return Show(ExcelError.ExcelErrorValue);
            }
            catch (TargetInvocationException)
            {
                // Excel-DNA shows an exception that escapes the function as #VALUE!.
                return Show(ExcelError.ExcelErrorValue);
            }
        }

        // An empty word is an omitted argument: 0, "", FALSE, ExcelMissing, or a range holding it.
        private static object Argument(ParameterInfo parameter, string word)
        {
            // The parameter's declared type decides the conversion; the ExcelArgument attribute is
            // only read for object parameters.
            Type type = parameter.ParameterType;
            bool omitted = word.Length == 0;
            // A range parameter always receives an array. A single value becomes 1×1, and object[]
            // gets the cells row by row, so {1,2;3,4} arrives as 1, 2, 3, 4.
            if (type == typeof(object[,]) || type == typeof(object[]))
            {
                object value = omitted ? ExcelMissing.Value : Value(word);
                object[,] range = value as object[,] ?? new object[,] { { value } };
                return type == typeof(object[]) ? (object)range.Cast<object>().ToArray() : range;
            }
            // An object parameter takes a reference only when it is marked AllowReference and the
            // word has the Sheet!A1 form; otherwise Sheet1!B2 arrives as plain text.
            if (type == typeof(object))
            {
                ExcelArgumentAttribute argument = parameter.GetCustomAttribute<ExcelArgumentAttribute>();
                if (omitted)
                {
                    return ExcelMissing.Value;
                }
                return argument != null && argument.AllowReference && IsReference(word) ? Reference(word) : Value(word);
            }
            // A string parameter only loses its surrounding quotes: "5" stays the text 5, and an
            // omitted word gives "".
            if (type == typeof(string))
            {
                return Unquote(word);
            }
            // A numeric or bool parameter reads an omitted word as 0 and TRUE/FALSE as 1/0. Text,
            // an error or an array throws FormatException, which Run shows as #VALUE!; "abc" for a
            // double is one case.
            object scalar = omitted ? 0.0 : Value(word);
            if (scalar is bool)
            {
                scalar = (bool)scalar ? 1.0 : 0.0;
            }
            if (!(scalar is double))
            {
                throw new FormatException(word);
            }
            double number = (double)scalar;
            if (type == typeof(bool)) return number != 0;
            // The casts truncate toward zero, so 2.9 becomes 2 and -2.9 becomes -2.
            if (type == typeof(int)) return (int)number;
            if (type == typeof(long)) return (long)number;
            // Any other numeric type, such as decimal, is converted from the double.
            return Convert.ChangeType(number, type, CultureInfo.InvariantCulture);
        }

        // A word as Excel reads a constant: an array {1,2;3,"a"}, TRUE/FALSE, an error, a number, or text.
        private static object Value(string word)
        {
            // An array literal is split into rows at ';' and cells at ',', both outside quotes.
            // Each cell is read again by this method, so {1,2;3,"a"} becomes a 2×2 array holding
            // 1.0, 2.0, 3.0 and the text a.
            if (word.StartsWith("{") && word.EndsWith("}"))
            {
                string[][] rows = Split(word.Substring(1, word.Length - 2), ';').Select(row => Split(row, ',')).ToArray();
                // Rows of unequal length cannot form a rectangle, so {1,2;3} is refused.
                if (rows.Any(row => row.Length != rows[0].Length))
                {
                    throw new FormatException(word);
                }
                object[,] array = new object[rows.Length, rows[0].Length];
                for (int r = 0; r < rows.Length; r++)
                {
                    for (int c = 0; c < rows[0].Length; c++)
                    {
                        // An empty cell, as in {1,,2}, stands for a blank cell, not for 0 or "".
                        array[r, c] = rows[r][c].Trim().Length == 0 ? ExcelEmpty.Value : Value(rows[r][c].Trim());
                    }
                }
                return array;
            }
            double number;
            // The order matters: booleans first, then error texts, then numbers, and only then
            // text.
            if (word.Equals("TRUE", StringComparison.OrdinalIgnoreCase)) return true;
            if (word.Equals("FALSE", StringComparison.OrdinalIgnoreCase)) return false;
            foreach (ExcelError error in Enum.GetValues(typeof(ExcelError)))
            {
                // An error is matched by its shown text, ignoring case, so #n/a becomes
                // ExcelErrorNA.
                if (word.Equals(Show(error), StringComparison.OrdinalIgnoreCase)) return error;
            }
            // The invariant culture means 1.5 and 1e3 are numbers, while 1,5 stays text.
            if (double.TryParse(word, NumberStyles.Float, CultureInfo.InvariantCulture, out number)) return number;
            return Unquote(word);
        }

        // Splits at each separator outside double quotes.
        private static string[] Split(string text, char separator)
        {
            // A quote toggles the quoted state, so a doubled "" inside quotes toggles twice and
            // stays quoted. For example, a,"b,c" splits into a and "b,c"; empty text gives one
            // empty part.
            List<string> parts = new List<string>();
            bool quoted = false;
            int start = 0;
            for (int i = 0; i < text.Length; i++)
            {
                if (text[i] == '"') quoted = !quoted;
                else if (text[i] == separator && !quoted)
                {
                    parts.Add(text.Substring(start, i - start));
                    start = i + 1;
                }
            }
            parts.Add(text.Substring(start));
            return parts.ToArray();
        }

        private static string Unquote(string word)
        {
            // Strips one pair of outer quotes and turns each "" into ". The word "" (two quote
            // marks) becomes the empty string, and a single " is left as it is.
            return word.Length > 1 && word.StartsWith("\"") && word.EndsWith("\"") ? word.Substring(1, word.Length - 2).Replace("\"\"", "\"") : word;
        }

        /// <summary>
        /// The sheet name is required, either in apostrophes or bare without ! ' { } or quotes,
        /// followed by 1 to 3 column letters and a row number, each optionally after $. A bare B2
        /// does not match.
        /// </summary>
        private static readonly Regex A1 = new Regex(@"^(?:'(?<sheet>[^']+)'|(?<sheet>[^!'{}""]+))!\$?(?<column>[A-Za-z]{1,3})\$?(?<row>[0-9]+)$");

        private static bool IsReference(string word)
        {
            return A1.IsMatch(word);
        }

        // Sheet2!B3 as a reference to row 2, column 1 of Sheet2 (counted from 0).
        private static ExcelReference Reference(string word)
        {
            Match match = A1.Match(word);
            if (!match.Success)
            {
                throw new ArgumentException("not a cell reference such as Sheet1!A1: " + word);
            }
            // Letters read as bijective base 26: B is 2, and AA is 26×1+1 = 27. Subtracting 1 from
            // the column and the row makes Sheet1!C3 row 2, column 2.
            int column = match.Groups["column"].Value.ToUpperInvariant().Aggregate(0, (n, letter) => n * 26 + letter - 'A' + 1);
            return new ExcelReference(match.Groups["sheet"].Value, int.Parse(match.Groups["row"].Value) - 1, column - 1);
        }

        // What the cell shows: arrays a row a line, their cells apart by tabs.
        private static string Show(object result)
        {
            object[,] array = result as object[,];
            if (array != null)
            {
                // Each cell is shown by this same method, with rows joined by the platform's new
                // line and cells by tabs.
                return string.Join(Environment.NewLine, Enumerable.Range(0, array.GetLength(0)).Select(r =>
                    string.Join("\t", Enumerable.Range(0, array.GetLength(1)).Select(c => Show(array[r, c])))));
            }
            if (result is ExcelError)
            {
                switch ((ExcelError)result)
                {
                    case ExcelError.ExcelErrorNull: return "#NULL!";
                    case ExcelError.ExcelErrorDiv0: return "#DIV/0!";
                    case ExcelError.ExcelErrorValue: return "#VALUE!";
                    case ExcelError.ExcelErrorRef: return "#REF!";
                    case ExcelError.ExcelErrorName: return "#NAME?";
                    case ExcelError.ExcelErrorNum: return "#NUM!";
                    case ExcelError.ExcelErrorNA: return "#N/A";
                    // Any error without its own text, such as ExcelErrorGettingData, falls here.
                    default: return "#GETTING_DATA";
                }
            }
            if (result is bool)
            {
                return (bool)result ? "TRUE" : "FALSE";
            }
            if (result is double || result is float)
            {
                double number = Convert.ToDouble(result);
                // Excel-DNA hands a number that is not finite to Excel as #NUM!.
                if (double.IsNaN(number) || double.IsInfinity(number))
                {
                    return Show(ExcelError.ExcelErrorNum);
                }
                // G15 keeps the 15 significant digits Excel displays, so 0.1+0.2 shows as 0.3.
                return number.ToString("G15", CultureInfo.InvariantCulture);
            }
            if (result is ExcelEmpty || result is ExcelMissing)
            {
                // A blank or missing result shows as 0, as a cell referring to an empty cell does.
                return "0";
            }
            // Text, ints and longs are shown through the invariant culture; a null result gives
            // "".
            return Convert.ToString(result, CultureInfo.InvariantCulture);
        }
    }
}
