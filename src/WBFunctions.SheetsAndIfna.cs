/*
 * Three Excel worksheet functions are exposed through Excel-DNA: one gives a sheet's position, one
 * counts sheets, and one replaces #N/A with a fallback value. Each first checks the shared expired
 * and licensed flags and returns #NAME? when the check fails. The two sheet functions read
 * worksheet names from the active workbook through COM interop. They resolve a reference's sheet
 * with the C API call xlSheetNm and strip the bracketed book prefix before matching by exact name.
 * Any exception inside them becomes #VALUE!.
 */
using System;
using ExcelDna.Integration;
using System.Linq;
using Excel = Microsoft.Office.Interop.Excel;
using System.Collections.Generic;
using System.Windows.Forms;
using Microsoft.Office.Core;
using Office = Microsoft.Office.Core;

namespace CalriBex
{
    public static partial class WBFunctions
    {
        [ExcelFunction(Description = "pwrSHEET returns the sheet number of the sheet referenced.",
         Category = "QuanoRex", IsMacroType = false)]
        public static object pwrSHEET([ExcelArgument(AllowReference = true, Name = "[value]")] object Value)
        {
            //pwrSHEET - Returns the sheet number (location within the workbook) of the referenced sheet.
            if (expired == false || licensed == true)
            {
                // Holds the 1-based sheet position that is returned; it is set only after a name
                // match succeeds.
                int i = 0;
                try
                {
                    Excel.Application objExcel = (Excel.Application)ExcelDnaUtil.Application;
                    Excel.Workbook objWorkbook = objExcel.ActiveWorkbook;
                    List<string> sheetNames = new List<string>();
                    // Names are collected in the order of the Worksheets collection, so positions
                    // are counted among worksheets only; chart sheets are not part of this
                    // collection.
                    foreach (Excel.Worksheet objworksheet in objWorkbook.Worksheets)
                    {
                        sheetNames.Add(objworksheet.Name);
                    }
                    string[] actualSheets = sheetNames.ToArray();
                    // With no argument, the sheet looked up is the one holding the calling cell,
                    // found through xlfCaller.
                    if (Value is ExcelMissing)
                    {
                        ExcelReference caller = (ExcelReference)XlCall.Excel(XlCall.xlfCaller);
                        string strsheetName = (string)XlCall.Excel(XlCall.xlSheetNm, caller);
                        // Example: "[Book1.xlsx]Sheet2" becomes "Sheet2"; if there is no "]",
                        // IndexOf gives -1, so the whole string is kept.
                        string strshortName = strsheetName.Substring(strsheetName.IndexOf("]") + 1);
                        var index = 0;
                        for (index = 0; index < actualSheets.Length; index++)
                        {
                            if (actualSheets[index].Equals(strshortName)) { break; }
                        }
                        // If no sheet name matches, the loop stops at Length and the result is #N/A.
                        if (index == actualSheets.Length) { return ExcelError.ExcelErrorNA; }
                        // Example: with sheets Sheet1, Sheet2 and Sheet3, a match on Sheet2 stops
                        // at index 1 and returns 2.
                        i = index + 1;
                    }
                    else
                    {
                        // A reference names its sheet through xlSheetNm, as the caller's does above.
                        if (Value is ExcelReference)
                        {
                            string strsheetName = (string)XlCall.Excel(XlCall.xlSheetNm, Value);
                            Value = strsheetName.Substring(strsheetName.IndexOf("]") + 1);
                        }
                        var index = 0;
                        for (index = 0; index < actualSheets.Length; index++)
                        {
                            // Because Value is typed as object, only a string with identical,
                            // case-sensitive text matches; a number or other value never matches
                            // and ends in #N/A.
                            if (actualSheets[index].Equals(Value)) { break; }
                        }
                        if (index == actualSheets.Length) { return ExcelError.ExcelErrorNA; }
                        i = index + 1;
                    }
                    return i;
                }
                catch
                {
                    // Any exception, such as a failed cast of the caller or of the sheet name, is
                    // reported to the cell as #VALUE!.
                    return (ExcelError.ExcelErrorValue);
                }
            }
            else
            {
                // When the flag check fails, the result is #NAME? rather than a sheet number.
                return (ExcelError.ExcelErrorName);
            }
        }

        [ExcelFunction(Description = "pwrSHEETS returns the number of sheets in a reference.",
         Category = "QuanoRex", IsMacroType = true)]	//	IsMacroType = true, so this is recalc on open, too
        public static object pwrSHEETS([ExcelArgument(AllowReference = true, Name = "[reference]")] object reference)
        {
            if (expired == false || licensed == true)
            {
                try
                {
                    Excel.Application objExcel = (Excel.Application)ExcelDnaUtil.Application;
                    Excel.Workbook objWorkbook = objExcel.ActiveWorkbook;

                    if (reference is ExcelMissing)
                    {
                        // With no argument, the count covers every worksheet in the active
                        // workbook, which need not be the workbook holding the formula.
                        return objWorkbook.Worksheets.Count;
                    }
                    else
                    {

                        List<string> sheetNames = new List<string>();
                        foreach (Excel.Worksheet objworksheet in objWorkbook.Worksheets)
                        {
                            sheetNames.Add(objworksheet.Name);
                        }
                        string[] actualSheets = sheetNames.ToArray();

                        int i = 0;
                        string strsheetName = (string)XlCall.Excel(XlCall.xlSheetNm, reference);
                        // xlSheetNm returns a name such as "[Book1.xlsx]Sheet2"; the text after "]"
                        // is kept, up to any "!".
                        string strshortName = strsheetName.Substring(strsheetName.IndexOf("]") + 1).Split('!')[0];
                        // An empty short name skips the range parsing and counts as one sheet.
                        if (strshortName.Length > 0)
                        {
                            // A ":" after position 0 marks a multi-sheet reference such as
                            // "Sheet1:Sheet3".
                            if (strshortName.IndexOf(":") > 0)
                            {
                                string strFirstSheet = strshortName.Substring(0, strshortName.IndexOf(":"));
                                string strLastSheet = strshortName.Substring(strshortName.IndexOf(":") + 1);

                                var iFirst = 0;
                                for (iFirst = 0; iFirst < actualSheets.Length; iFirst++)
                                {
                                    if (actualSheets[iFirst].Equals(strFirstSheet)) { break; }
                                }
                                var iLast = 0;
                                for (iLast = 0; iLast < actualSheets.Length; iLast++)
                                {
                                    if (actualSheets[iLast].Equals(strLastSheet)) { break; }
                                }
                                // Equal indices cover a range that names the same sheet at both
                                // ends, and also the case where neither name is found, since both
                                // loops then stop at Length.
                                if (iFirst == iLast)
                                {
                                    i = 1;
                                }
                                else
                                {
                                    // Both ends count; first at index 1 and last at index 3
                                    // gives 3.
                                    i = iLast - iFirst + 1;
                                }
                            }
                            else
                            {
                                // A reference on a single sheet has no ":" and counts as one
                                // sheet.
                                i = 1;
                            }
                        }
                        else
                        {
                            i = 1;
                        }
                        return i;
                    }
                }
                catch
                {
                    return (ExcelError.ExcelErrorValue);
                }
            }
            else
            {
                return (ExcelError.ExcelErrorName);
            }
        }

        [ExcelFunction(Description = "pwrIFNA returns the value of the second argument if the expression (first argument) resolves to '#N/A'.",
         Category = "QuanoRex")]
        public static object pwrIFNA([ExcelArgument(Name = "[value]")] object Value, [ExcelArgument(Name = "[value_if_na]")] object Value_If_NA)
        {
            if (expired == false || licensed == true)
            {
                try
                {
                    // No AllowReference is set, so Value arrives as a value and an error arrives
                    // as an ExcelError; only #N/A is replaced, and other errors such as #DIV/0!
                    // pass through unchanged.
                    if (Value.Equals(ExcelError.ExcelErrorNA))
                    {
                        return Value_If_NA;
                    }
                    else
                    {
                        return Value;
                    }
                }
                catch
                {
                    // A null Value makes the Equals call throw, and the catch turns that into
                    // #VALUE!.
                    return ExcelError.ExcelErrorValue;
                }
            }
            else
            {
                return (ExcelError.ExcelErrorName);
            }
        }
    }
}
