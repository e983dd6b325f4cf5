/*
 * Excel worksheet function that joins up to thirty range or text arguments by passing them to
 * pwrTEXTJOIN with an empty delimiter, gated by the class's shared expired and licensed flags.
 */
using ExcelDna.Integration;
using System.Linq;

namespace CalriBex
{
    public static partial class WBFunctions
    {
        #region pwrCONCAT
        [ExcelFunction(Description = "pwrCONCAT combines the text from multiple ranges and/or strings without ignoring empty cells", Category = "QuanoRex")]
        public static object pwrCONCAT(object[,] text1, object[,] text2, object[,] text3, object[,] text4, object[,] text5, object[,] text6, object[,] text7, object[,] text8, object[,] text9, object[,] text10, object[,] text11, object[,] text12, object[,] text13, object[,] text14, object[,] text15, object[,] text16, object[,] text17, object[,] text18, object[,] text19, object[,] text20, object[,] text21, object[,] text22, object[,] text23, object[,] text24, object[,] text25, object[,] text26, object[,] text27, object[,] text28, object[,] text29, object[,] text30)
        {
            object functionReturnValue;
            // The join runs when expired is false or licensed is true, so an active license
            // overrides expiry.
            if (expired == false || licensed == true)
            {
                try
                {
                    // The empty delimiter makes the join a plain concatenation, with text1 through
                    // text30 passed in order.
                    functionReturnValue = WBFunctions.pwrTEXTJOIN("", true, text1, text2, text3, text4, text5, text6, text7, text8, text9, text10, text11, text12, text13, text14, text15, text16, text17, text18, text19, text20, text21, text22, text23, text24, text25, text26, text27, text28, text29, text30);
                }
                catch
                {
                    // Any exception from the join reaches the cell as #VALUE! instead of
                    // propagating to Excel.
                    functionReturnValue = ExcelError.ExcelErrorValue;
                }
            }
            else
            {
                // When expired is true and licensed is false, the cell shows #NAME?.
                return ExcelError.ExcelErrorName;
            }

            return functionReturnValue;
        }
        #endregion

    }
}
