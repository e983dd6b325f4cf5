/*
 * Computes a conditional maximum for an Excel worksheet function: among the positions where every
 * applied criteria pair holds, it returns the largest numeric value at the same position in
 * max_range. pwrMAXIFS accepts 126 criteria range/criteria pairs and, for each pair in the
 * unbroken run of supplied pairs starting at the first, calls evaluateMatchArray. That call parses
 * the criterion string and writes one layer of true/false flags into a shared three-dimensional
 * matrix shaped like the first criteria range. Every layer has to be written before the final
 * scan, which ANDs the filled layers position by position and keeps the largest double it finds;
 * n_criteria, raised by each call, tells the scan how many layers to read. A gate on two flags
 * runs before any of this, and any exception after it becomes #VALUE!.
 */
using System.Linq;
using System.Windows.Forms;
using System.Web;
using System.Resources;
using ExcelDna.Integration;

using System.Runtime;

namespace CalriBex
{
    /// <summary>
    /// WorkBook UDF functions 
    /// </summary>
    public static partial class WBFunctions
    {
        #region pwrMAXIFS
        /// <summary>
        /// Returns the maximum value of max_range among the cells that satisfy every supplied criteria range / criteria pair.  
        /// </summary>
        /// <returns>
        /// A USER DEFINED FUNCTION (UDF) that allows the user to search databases or spreadsheets for the max value of a range based on one or more criteria values.
        /// </returns>
        [ExcelFunction(Description = "pwrMAXIFS returns the maximum value from among cells specified by a given set of conditions or criteria.", Category = "QuanoRex")]
        public static object pwrMAXIFS(object[,] max_range, 
            object[,] criteria_range1, object criteria1, object[,] criteria_range2, 
            object criteria2, object[,] criteria_range3, object criteria3, object[,] 
            criteria_range4, object criteria4, object[,] criteria_range5, object criteria5, 
            object[,] criteria_range6, object criteria6, object[,] criteria_range7, object 
            criteria7, object[,] criteria_range8, object criteria8, object[,] criteria_range9, 
            object criteria9, object[,] criteria_range10, object criteria10, object[,] 
            criteria_range11, object criteria11, object[,] criteria_range12, object criteria12, 
            object[,] criteria_range13, object criteria13, object[,] criteria_range14, object 
            criteria14, object[,] criteria_range15, object criteria15, object[,] criteria_range16, 
            object criteria16, object[,] criteria_range17, object criteria17, object[,] 
            criteria_range18, object criteria18, object[,] criteria_range19, object criteria19, 
            object[,] criteria_range20, object criteria20, object[,] criteria_range21, object 
            criteria21, object[,] criteria_range22, object criteria22, object[,] criteria_range23, 
            object criteria23, object[,] criteria_range24, object criteria24, object[,] 
            criteria_range25, object criteria25, object[,] criteria_range26, object criteria26, 
            object[,] criteria_range27, object criteria27, object[,] criteria_range28, object 
            criteria28, object[,] criteria_range29, object criteria29, object[,] criteria_range30, 
            object criteria30, object[,] criteria_range31, object criteria31, object[,] 
            criteria_range32, object criteria32, object[,] criteria_range33, object criteria33, 
            object[,] criteria_range34, object criteria34, object[,] criteria_range35, object 
            criteria35, object[,] criteria_range36, object criteria36, object[,] criteria_range37, 
            object criteria37, object[,] criteria_range38, object criteria38, object[,] 
            criteria_range39, object criteria39, object[,] criteria_range40, object criteria40, 
            object[,] criteria_range41, object criteria41, object[,] criteria_range42, object 
            criteria42, object[,] criteria_range43, object criteria43, object[,] criteria_range44, 
            object criteria44, object[,] criteria_range45, object criteria45, object[,] 
            criteria_range46, object criteria46, object[,] criteria_range47, object criteria47, 
            object[,] criteria_range48, object criteria48, object[,] criteria_range49, object 
            criteria49, object[,] criteria_range50, object criteria50, object[,] criteria_range51, 
            object criteria51, object[,] criteria_range52, object criteria52, object[,] 
            criteria_range53, object criteria53, object[,] criteria_range54, object criteria54, 
            object[,] criteria_range55, object criteria55, object[,] criteria_range56, object 
            criteria56, object[,] criteria_range57, object criteria57, object[,] criteria_range58, 
            object criteria58, object[,] criteria_range59, object criteria59, object[,] 
            criteria_range60, object criteria60, object[,] criteria_range61, object criteria61, 
            object[,] criteria_range62, object criteria62, object[,] criteria_range63, object 
            criteria63, object[,] criteria_range64, object criteria64, object[,] criteria_range65, 
            object criteria65, object[,] criteria_range66, object criteria66, object[,] 
            criteria_range67, object criteria67, object[,] criteria_range68, object criteria68, 
            object[,] criteria_range69, object criteria69, object[,] criteria_range70, object 
            criteria70, object[,] criteria_range71, object criteria71, object[,] criteria_range72, 
            object criteria72, object[,] criteria_range73, object criteria73, object[,] 
            criteria_range74, object criteria74, object[,] criteria_range75, object criteria75, 
            object[,] criteria_range76, object criteria76, object[,] criteria_range77, object 
            criteria77, object[,] criteria_range78, object criteria78, object[,] criteria_range79, 
            object criteria79, object[,] criteria_range80, object criteria80, object[,] 
            criteria_range81, object criteria81, object[,] criteria_range82, object criteria82, 
            object[,] criteria_range83, object criteria83, object[,] criteria_range84, object 
            criteria84, object[,] criteria_range85, object criteria85, object[,] criteria_range86, 
            object criteria86, object[,] criteria_range87, object criteria87, object[,] 
            criteria_range88, object criteria88, object[,] criteria_range89, object criteria89, 
            object[,] criteria_range90, object criteria90, object[,] criteria_range91, object 
            criteria91, object[,] criteria_range92, object criteria92, object[,] criteria_range93, 
            object criteria93, object[,] criteria_range94, object criteria94, object[,] 
            criteria_range95, object criteria95, object[,] criteria_range96, object criteria96, 
            object[,] criteria_range97, object criteria97, object[,] criteria_range98, object 
            criteria98, object[,] criteria_range99, object criteria99, object[,] criteria_range100, 
            object criteria100, object[,] criteria_range101, object criteria101, object[,] 
            criteria_range102, object criteria102, object[,] criteria_range103, object criteria103, 
            object[,] criteria_range104, object criteria104, object[,] criteria_range105, 
            object criteria105, object[,] criteria_range106, object criteria106, object[,] 
            criteria_range107, object criteria107, object[,] criteria_range108, object criteria108, 
            object[,] criteria_range109, object criteria109, object[,] criteria_range110, object 
            criteria110, object[,] criteria_range111, object criteria111, object[,] criteria_range112, 
            object criteria112, object[,] criteria_range113, object criteria113, object[,] 
            criteria_range114, object criteria114, object[,] criteria_range115, object criteria115, 
            object[,] criteria_range116, object criteria116, object[,] criteria_range117, object 
            criteria117, object[,] criteria_range118, object criteria118, object[,] criteria_range119, 
            object criteria119, object[,] criteria_range120, object criteria120, object[,] 
            criteria_range121, object criteria121, object[,] criteria_range122, object criteria122, 
            object[,] criteria_range123, object criteria123, object[,] criteria_range124, object 
            criteria124, object[,] criteria_range125, object criteria125, object[,] criteria_range126, 
            object criteria126)
        {
            // Checked before any argument is read, so when expired is set and licensed is not, no
            // range is touched and the cell gets an error instead of a number.
            if (expired && !licensed)
            {
                // Returned as the object result, this enum value shows in the cell as #NAME?, the
                // same error a formula shows for an unknown function name.
                return ExcelError.ExcelErrorName;
            }

            // Any exception raised in this block ends in #VALUE!, so none reaches Excel. That
            // covers an index outside a range and anything thrown by evaluateMatchArray.
            try
            {
                // Starts at the lowest finite double so the first numeric value taken replaces it,
                // however negative that value is. The same value is the "nothing taken" marker
                // tested at the return.
                double current_max = double.MinValue;
                // Once set, this flag stays true for the rest of the call and shuts off every
                // later pair. Only the unbroken run of pairs that begins with the first pair is
                // ever applied.
                bool missing_parameter = false;
                // Counts the pairs applied so far and is also the layer index for the next one:
                // the first applied pair writes layer 0, the second writes layer 1, and so on. Its
                // final value is the upper bound of the AND in the scan.
                int n_criteria = 0;
                // Holds one boolean layer for each possible pair, and each layer is shaped like
                // criteria_range1; evaluateMatchArray checks every later range against this shape.
                // Layers past n_criteria keep their default false and are never read. Example: a
                // 1000x2 first range allocates 126 * 1000 * 2 = 252,000 flags on every call,
                // whatever the number of pairs supplied.
                bool[,,] evaluation_matrix = new bool
                [126, criteria_range1.GetLength(0), criteria_range1.GetLength(1)];

                // A pair is applied only when no earlier pair was missing, the range's top-left
                // element is not ExcelMissing and the criterion is not ExcelMissing. Only element
                // [0, 0] is tested; the rest of the range is not examined here.
                if (!missing_parameter && !(criteria_range1[0, 0] is ExcelMissing)
                    && !(criteria1 is ExcelMissing))
                {
                    // The first applied pair always arrives with n_criteria at 0, so it writes
                    // layer 0, which the scan also uses as its quick first test. ToString turns
                    // the criterion object into text, so a numeric criterion 7 arrives as "7" and
                    // evaluateMatchArray parses it back into a number.
                    evaluateMatchArray(n_criteria++, criteria1.ToString(), criteria_range1,
                        ref evaluation_matrix);
                }
                else
                {
                    // When the first pair is missing, n_criteria stays 0 and layer 0 keeps its
                    // default false everywhere. The scan then takes no cell and the function
                    // returns 0, even when later pairs are supplied.
                    missing_parameter = true;
                }

                if (!missing_parameter && !(criteria_range2[0, 0] is ExcelMissing)
                    && !(criteria2 is ExcelMissing))
                {
                    // This runs with n_criteria equal to 1 only when the first pair was applied,
                    // so it fills layer 1. The post-increment passes the current count to the call
                    // and then advances it.
                    evaluateMatchArray(n_criteria++, criteria2.ToString(), criteria_range2,
                        ref evaluation_matrix);
                }
                else
                {
                    // Example: with pairs 1 and 3 supplied and pair 2 omitted, this branch sets
                    // the flag, the third block's condition fails at its first test, and the
                    // result depends on pair 1 alone.
                    missing_parameter = true;
                }

                if (!missing_parameter && !(criteria_range3[0, 0] is ExcelMissing)
                    && !(criteria3 is ExcelMissing))
                {
                    // A boolean criterion becomes "True" or "False" through ToString. Neither
                    // parses as a number, so it is compared as text and matches only string cells
                    // with that spelling in any case. A cell holding an actual boolean is not a
                    // string and never matches it.
                    evaluateMatchArray(n_criteria++, criteria3.ToString(), criteria_range3,
                        ref evaluation_matrix);
                }
                else
                {
                    // Once the flag is set, later blocks stop at !missing_parameter because &&
                    // short-circuits. The [0, 0] element of a later omitted range is therefore
                    // never indexed.
                    missing_parameter = true;
                }

                if (!missing_parameter && !(criteria_range4[0, 0] is ExcelMissing)
                    && !(criteria4 is ExcelMissing))
                {
                    // A criterion passed as a string such as ">=100" is used as it is.
                    // evaluateMatchArray splits the operator from the value, so this layer holds
                    // true for numeric cells of 100 or more.
                    evaluateMatchArray(n_criteria++, criteria4.ToString(), criteria_range4,
                        ref evaluation_matrix);
                }
                else
                {
                    missing_parameter = true;
                }

                if (!missing_parameter && !(criteria_range5[0, 0] is ExcelMissing)
                    && !(criteria5 is ExcelMissing))
                {
                    // Each call throws if its range has a different number of rows or columns than
                    // criteria_range1. The exception leaves the try block and the caller sees
                    // #VALUE!, even when earlier layers were already filled.
                    evaluateMatchArray(n_criteria++, criteria5.ToString(), criteria_range5,
                        ref evaluation_matrix);
                }
                else
                {
                    missing_parameter = true;
                }

                if (!missing_parameter && !(criteria_range6[0, 0] is ExcelMissing)
                    && !(criteria6 is ExcelMissing))
                {
                    // The call writes every element of its layer, true or false, and the matrix is
                    // created anew on each invocation, so no flag is left over from another pair
                    // or another call.
                    evaluateMatchArray(n_criteria++, criteria6.ToString(), criteria_range6,
                        ref evaluation_matrix);
                }
                else
                {
                    missing_parameter = true;
                }

                if (!missing_parameter && !(criteria_range7[0, 0] is ExcelMissing)
                    && !(criteria7 is ExcelMissing))
                {
                    // In a culture that writes a decimal comma, a numeric criterion 2.5 turns into
                    // "2,5" here. evaluateMatchArray parses it with the same culture, so the round
                    // trip gives 2.5 again.
                    evaluateMatchArray(n_criteria++, criteria7.ToString(), criteria_range7,
                        ref evaluation_matrix);
                }
                else
                {
                    missing_parameter = true;
                }

                if (!missing_parameter && !(criteria_range8[0, 0] is ExcelMissing)
                    && !(criteria8 is ExcelMissing))
                {
                    // Pairs are ANDed, so adding a pair can only narrow the set of positions. A
                    // position flagged false in this layer is excluded whatever the other layers
                    // hold.
                    evaluateMatchArray(n_criteria++, criteria8.ToString(), criteria_range8,
                        ref evaluation_matrix);
                }
                else
                {
                    missing_parameter = true;
                }

                if (!missing_parameter && !(criteria_range9[0, 0] is ExcelMissing)
                    && !(criteria9 is ExcelMissing))
                {
                    // A text criterion such as "north" matches cells whose text is "North" or
                    // "NORTH", because the pattern ignores case. A numeric cell is not a string
                    // and fails an equality test on text.
                    evaluateMatchArray(n_criteria++, criteria9.ToString(), criteria_range9,
                        ref evaluation_matrix);
                }
                else
                {
                    missing_parameter = true;
                }

                if (!missing_parameter && !(criteria_range10[0, 0] is ExcelMissing)
                    && !(criteria10 is ExcelMissing))
                {
                    // A criterion with a wildcard, for instance "A?C", matches any three-character
                    // string that starts with A and ends with C in any case, such as "abc" or
                    // "A-C".
                    evaluateMatchArray(n_criteria++, criteria10.ToString(), criteria_range10,
                        ref evaluation_matrix);
                }
                else
                {
                    missing_parameter = true;
                }

                if (!missing_parameter && !(criteria_range11[0, 0] is ExcelMissing)
                    && !(criteria11 is ExcelMissing))
                {
                    // The criterion "<>5" marks true every cell that is not the number 5, text and
                    // blank cells included. Those cells are not comparable with a number, so they
                    // are not equal to it.
                    evaluateMatchArray(n_criteria++, criteria11.ToString(), criteria_range11,
                        ref evaluation_matrix);
                }
                else
                {
                    missing_parameter = true;
                }

                if (!missing_parameter && !(criteria_range12[0, 0] is ExcelMissing)
                    && !(criteria12 is ExcelMissing))
                {
                    // The criterion "<5" marks only numeric cells below 5. Text cells and blanks
                    // are not comparable, and every ordering operator leaves them false.
                    evaluateMatchArray(n_criteria++, criteria12.ToString(), criteria_range12,
                        ref evaluation_matrix);
                }
                else
                {
                    missing_parameter = true;
                }

                if (!missing_parameter && !(criteria_range13[0, 0] is ExcelMissing)
                    && !(criteria13 is ExcelMissing))
                {
                    // The criterion "=" leaves an empty value after the operator, so this layer
                    // flags only cells that arrive as ExcelEmpty or as an empty string.
                    evaluateMatchArray(n_criteria++, criteria13.ToString(), criteria_range13,
                        ref evaluation_matrix);
                }
                else
                {
                    missing_parameter = true;
                }

                if (!missing_parameter && !(criteria_range14[0, 0] is ExcelMissing)
                    && !(criteria14 is ExcelMissing))
                {
                    // The criterion "<>" with nothing after it does the opposite. equal is true
                    // only for blanks, so the negation flags every non-blank cell, numbers
                    // included.
                    evaluateMatchArray(n_criteria++, criteria14.ToString(), criteria_range14,
                        ref evaluation_matrix);
                }
                else
                {
                    missing_parameter = true;
                }

                if (!missing_parameter && !(criteria_range15[0, 0] is ExcelMissing)
                    && !(criteria15 is ExcelMissing))
                {
                    // A numeric criterion may use exponent form: "1e3" parses to 1000 under
                    // NumberStyles.Float, so the layer flags cells equal to 1000. That style
                    // accepts no thousands separator, so "1,000" in a culture that uses the comma
                    // for thousands stays text and is matched literally.
                    evaluateMatchArray(n_criteria++, criteria15.ToString(), criteria_range15,
                        ref evaluation_matrix);
                }
                else
                {
                    missing_parameter = true;
                }

                if (!missing_parameter && !(criteria_range16[0, 0] is ExcelMissing)
                    && !(criteria16 is ExcelMissing))
                {
                    // A text criterion with an ordering operator, such as ">m", compares the whole
                    // cell text with "m" in current-culture order, ignoring case. "Mango" and
                    // "zebra" pass and "apple" does not. Wildcards play no part in this
                    // comparison.
                    evaluateMatchArray(n_criteria++, criteria16.ToString(), criteria_range16,
                        ref evaluation_matrix);
                }
                else
                {
                    missing_parameter = true;
                }

                if (!missing_parameter && !(criteria_range17[0, 0] is ExcelMissing)
                    && !(criteria17 is ExcelMissing))
                {
                    // The layer index never goes past 125. There are 126 blocks and each raises
                    // n_criteria at most once, so the counter ends between 0 and 126, within the
                    // matrix's first dimension.
                    evaluateMatchArray(n_criteria++, criteria17.ToString(), criteria_range17,
                        ref evaluation_matrix);
                }
                else
                {
                    missing_parameter = true;
                }

                if (!missing_parameter && !(criteria_range18[0, 0] is ExcelMissing)
                    && !(criteria18 is ExcelMissing))
                {
                    // Dots, brackets and other regex characters in a text criterion are escaped
                    // before use. "a.b" matches only the literal text "a.b", not "axb".
                    evaluateMatchArray(n_criteria++, criteria18.ToString(), criteria_range18,
                        ref evaluation_matrix);
                }
                else
                {
                    missing_parameter = true;
                }

                if (!missing_parameter && !(criteria_range19[0, 0] is ExcelMissing)
                    && !(criteria19 is ExcelMissing))
                {
                    // A criterion such as " 5 ", with spaces on both sides, is still numeric,
                    // because NumberStyles.Float allows leading and trailing white space. The
                    // layer then flags cells equal to 5.
                    evaluateMatchArray(n_criteria++, criteria19.ToString(), criteria_range19,
                        ref evaluation_matrix);
                }
                else
                {
                    missing_parameter = true;
                }

                if (!missing_parameter && !(criteria_range20[0, 0] is ExcelMissing)
                    && !(criteria20 is ExcelMissing))
                {
                    // Numeric equality is exact. A cell holding the result of 0.1+0.2 does not
                    // equal the criterion "0.3", because CompareTo on the two doubles returns a
                    // nonzero value.
                    evaluateMatchArray(n_criteria++, criteria20.ToString(), criteria_range20,
                        ref evaluation_matrix);
                }
                else
                {
                    missing_parameter = true;
                }

                if (!missing_parameter && !(criteria_range21[0, 0] is ExcelMissing)
                    && !(criteria21 is ExcelMissing))
                {
                    // A numeric criterion never matches a number stored as text. With the
                    // criterion "5", a cell holding the string "5" is not a double, so it is not
                    // comparable and its flag is false.
                    evaluateMatchArray(n_criteria++, criteria21.ToString(), criteria_range21,
                        ref evaluation_matrix);
                }
                else
                {
                    missing_parameter = true;
                }

                if (!missing_parameter && !(criteria_range22[0, 0] is ExcelMissing)
                    && !(criteria22 is ExcelMissing))
                {
                    // The criteria range is read at the same [row, col] positions that the scan
                    // uses. Pairs therefore line up by relative position inside their ranges, not
                    // by worksheet address.
                    evaluateMatchArray(n_criteria++, criteria22.ToString(), criteria_range22,
                        ref evaluation_matrix);
                }
                else
                {
                    missing_parameter = true;
                }

                if (!missing_parameter && !(criteria_range23[0, 0] is ExcelMissing)
                    && !(criteria23 is ExcelMissing))
                {
                    // The criterion ">=0" flags only zero and positive numbers. A blank cell is
                    // not a double, so this test does not treat it as zero.
                    evaluateMatchArray(n_criteria++, criteria23.ToString(), criteria_range23,
                        ref evaluation_matrix);
                }
                else
                {
                    missing_parameter = true;
                }

                if (!missing_parameter && !(criteria_range24[0, 0] is ExcelMissing)
                    && !(criteria24 is ExcelMissing))
                {
                    // The criterion "*" becomes the pattern ^.*$ and matches every string cell,
                    // the empty string included. Numbers and ExcelEmpty cells fail because they
                    // are not strings.
                    evaluateMatchArray(n_criteria++, criteria24.ToString(), criteria_range24,
                        ref evaluation_matrix);
                }
                else
                {
                    missing_parameter = true;
                }

                if (!missing_parameter && !(criteria_range25[0, 0] is ExcelMissing)
                    && !(criteria25 is ExcelMissing))
                {
                    // A leading sign is part of the number: "<-2" splits into the operator "<" and
                    // the value "-2", which flags numbers such as -3 but not -1.
                    evaluateMatchArray(n_criteria++, criteria25.ToString(), criteria_range25,
                        ref evaluation_matrix);
                }
                else
                {
                    missing_parameter = true;
                }

                if (!missing_parameter && !(criteria_range26[0, 0] is ExcelMissing)
                    && !(criteria26 is ExcelMissing))
                {
                    // Only the first operator at the start counts. In "==5" the operator is "="
                    // and the value is "=5". That value does not parse as a number, so it is
                    // matched as literal text and flags only cells reading "=5".
                    evaluateMatchArray(n_criteria++, criteria26.ToString(), criteria_range26,
                        ref evaluation_matrix);
                }
                else
                {
                    missing_parameter = true;
                }

                if (!missing_parameter && !(criteria_range27[0, 0] is ExcelMissing)
                    && !(criteria27 is ExcelMissing))
                {
                    // The pattern is built with Singleline, so a * wildcard also spans line
                    // breaks: "a*z" matches a cell whose text is "a", a newline and then "z".
                    evaluateMatchArray(n_criteria++, criteria27.ToString(), criteria_range27,
                        ref evaluation_matrix);
                }
                else
                {
                    missing_parameter = true;
                }

                if (!missing_parameter && !(criteria_range28[0, 0] is ExcelMissing)
                    && !(criteria28 is ExcelMissing))
                {
                    // Each layer is computed over the whole range even when earlier layers already
                    // exclude most positions. The AND happens later, in the scan.
                    evaluateMatchArray(n_criteria++, criteria28.ToString(), criteria_range28,
                        ref evaluation_matrix);
                }
                else
                {
                    missing_parameter = true;
                }

                if (!missing_parameter && !(criteria_range29[0, 0] is ExcelMissing)
                    && !(criteria29 is ExcelMissing))
                {
                    // The criterion "<=" on its own leaves an empty value, so each string cell is
                    // compared with the empty string. Only the empty string passes, because
                    // ordinary text orders after it; numbers and blanks are not strings and fail.
                    evaluateMatchArray(n_criteria++, criteria29.ToString(), criteria_range29,
                        ref evaluation_matrix);
                }
                else
                {
                    missing_parameter = true;
                }

                if (!missing_parameter && !(criteria_range30[0, 0] is ExcelMissing)
                    && !(criteria30 is ExcelMissing))
                {
                    evaluateMatchArray(n_criteria++, criteria30.ToString(), criteria_range30,
                        ref evaluation_matrix);
                }
                else
                {
                    missing_parameter = true;
                }

                if (!missing_parameter && !(criteria_range31[0, 0] is ExcelMissing)
                    && !(criteria31 is ExcelMissing))
                {
                    // The criterion "?" matches every one-character string, such as "x" or a "7"
                    // stored as text, because ? becomes a single dot in the pattern.
                    evaluateMatchArray(n_criteria++, criteria31.ToString(), criteria_range31,
                        ref evaluation_matrix);
                }
                else
                {
                    missing_parameter = true;
                }

                if (!missing_parameter && !(criteria_range32[0, 0] is ExcelMissing)
                    && !(criteria32 is ExcelMissing))
                {
                    evaluateMatchArray(n_criteria++, criteria32.ToString(), criteria_range32,
                        ref evaluation_matrix);
                }
                else
                {
                    missing_parameter = true;
                }

                if (!missing_parameter && !(criteria_range33[0, 0] is ExcelMissing)
                    && !(criteria33 is ExcelMissing))
                {
                    // The criterion "<>?" flags every cell that is not a one-character string, all
                    // numbers and blanks included.
                    evaluateMatchArray(n_criteria++, criteria33.ToString(), criteria_range33,
                        ref evaluation_matrix);
                }
                else
                {
                    missing_parameter = true;
                }

                if (!missing_parameter && !(criteria_range34[0, 0] is ExcelMissing)
                    && !(criteria34 is ExcelMissing))
                {
                    evaluateMatchArray(n_criteria++, criteria34.ToString(), criteria_range34,
                        ref evaluation_matrix);
                }
                else
                {
                    missing_parameter = true;
                }

                if (!missing_parameter && !(criteria_range35[0, 0] is ExcelMissing)
                    && !(criteria35 is ExcelMissing))
                {
                    evaluateMatchArray(n_criteria++, criteria35.ToString(), criteria_range35,
                        ref evaluation_matrix);
                }
                else
                {
                    missing_parameter = true;
                }

                if (!missing_parameter && !(criteria_range36[0, 0] is ExcelMissing)
                    && !(criteria36 is ExcelMissing))
                {
                    // A numeric criterion of 1e20 prints as "1E+20" through ToString. The exponent
                    // rule of NumberStyles.Float reads it back, so the value survives the trip
                    // into evaluateMatchArray.
                    evaluateMatchArray(n_criteria++, criteria36.ToString(), criteria_range36,
                        ref evaluation_matrix);
                }
                else
                {
                    missing_parameter = true;
                }

                if (!missing_parameter && !(criteria_range37[0, 0] is ExcelMissing)
                    && !(criteria37 is ExcelMissing))
                {
                    evaluateMatchArray(n_criteria++, criteria37.ToString(), criteria_range37,
                        ref evaluation_matrix);
                }
                else
                {
                    missing_parameter = true;
                }

                if (!missing_parameter && !(criteria_range38[0, 0] is ExcelMissing)
                    && !(criteria38 is ExcelMissing))
                {
                    evaluateMatchArray(n_criteria++, criteria38.ToString(), criteria_range38,
                        ref evaluation_matrix);
                }
                else
                {
                    missing_parameter = true;
                }

                if (!missing_parameter && !(criteria_range39[0, 0] is ExcelMissing)
                    && !(criteria39 is ExcelMissing))
                {
                    evaluateMatchArray(n_criteria++, criteria39.ToString(), criteria_range39,
                        ref evaluation_matrix);
                }
                else
                {
                    missing_parameter = true;
                }

                if (!missing_parameter && !(criteria_range40[0, 0] is ExcelMissing)
                    && !(criteria40 is ExcelMissing))
                {
                    // Cells holding booleans or error values in a criteria range are neither
                    // doubles nor strings nor blanks. Only a "<>" test that excludes blanks or a
                    // particular value flags them; an "=" test or an ordering test leaves them
                    // false.
                    evaluateMatchArray(n_criteria++, criteria40.ToString(), criteria_range40,
                        ref evaluation_matrix);
                }
                else
                {
                    missing_parameter = true;
                }

                if (!missing_parameter && !(criteria_range41[0, 0] is ExcelMissing)
                    && !(criteria41 is ExcelMissing))
                {
                    evaluateMatchArray(n_criteria++, criteria41.ToString(), criteria_range41,
                        ref evaluation_matrix);
                }
                else
                {
                    missing_parameter = true;
                }

                if (!missing_parameter && !(criteria_range42[0, 0] is ExcelMissing)
                    && !(criteria42 is ExcelMissing))
                {
                    evaluateMatchArray(n_criteria++, criteria42.ToString(), criteria_range42,
                        ref evaluation_matrix);
                }
                else
                {
                    missing_parameter = true;
                }

                if (!missing_parameter && !(criteria_range43[0, 0] is ExcelMissing)
                    && !(criteria43 is ExcelMissing))
                {
                    evaluateMatchArray(n_criteria++, criteria43.ToString(), criteria_range43,
                        ref evaluation_matrix);
                }
                else
                {
                    missing_parameter = true;
                }

                if (!missing_parameter && !(criteria_range44[0, 0] is ExcelMissing)
                    && !(criteria44 is ExcelMissing))
                {
                    evaluateMatchArray(n_criteria++, criteria44.ToString(), criteria_range44,
                        ref evaluation_matrix);
                }
                else
                {
                    missing_parameter = true;
                }

                if (!missing_parameter && !(criteria_range45[0, 0] is ExcelMissing)
                    && !(criteria45 is ExcelMissing))
                {
                    // The work grows with the pairs applied. Each applied pair scans its range
                    // once, so 20 pairs over a 500-cell range cost 10,000 cell tests before the
                    // scan. A skipped pair costs only the flag test.
                    evaluateMatchArray(n_criteria++, criteria45.ToString(), criteria_range45,
                        ref evaluation_matrix);
                }
                else
                {
                    missing_parameter = true;
                }

                if (!missing_parameter && !(criteria_range46[0, 0] is ExcelMissing)
                    && !(criteria46 is ExcelMissing))
                {
                    evaluateMatchArray(n_criteria++, criteria46.ToString(), criteria_range46,
                        ref evaluation_matrix);
                }
                else
                {
                    missing_parameter = true;
                }

                if (!missing_parameter && !(criteria_range47[0, 0] is ExcelMissing)
                    && !(criteria47 is ExcelMissing))
                {
                    evaluateMatchArray(n_criteria++, criteria47.ToString(), criteria_range47,
                        ref evaluation_matrix);
                }
                else
                {
                    missing_parameter = true;
                }

                if (!missing_parameter && !(criteria_range48[0, 0] is ExcelMissing)
                    && !(criteria48 is ExcelMissing))
                {
                    evaluateMatchArray(n_criteria++, criteria48.ToString(), criteria_range48,
                        ref evaluation_matrix);
                }
                else
                {
                    missing_parameter = true;
                }

                if (!missing_parameter && !(criteria_range49[0, 0] is ExcelMissing)
                    && !(criteria49 is ExcelMissing))
                {
                    evaluateMatchArray(n_criteria++, criteria49.ToString(), criteria_range49,
                        ref evaluation_matrix);
                }
                else
                {
                    missing_parameter = true;
                }

                if (!missing_parameter && !(criteria_range50[0, 0] is ExcelMissing)
                    && !(criteria50 is ExcelMissing))
                {
                    // Ordering on text uses the value literally. ">=a*" orders cells against the
                    // two-character text "a*", not against a pattern.
                    evaluateMatchArray(n_criteria++, criteria50.ToString(), criteria_range50,
                        ref evaluation_matrix);
                }
                else
                {
                    missing_parameter = true;
                }

                if (!missing_parameter && !(criteria_range51[0, 0] is ExcelMissing)
                    && !(criteria51 is ExcelMissing))
                {
                    evaluateMatchArray(n_criteria++, criteria51.ToString(), criteria_range51,
                        ref evaluation_matrix);
                }
                else
                {
                    missing_parameter = true;
                }

                if (!missing_parameter && !(criteria_range52[0, 0] is ExcelMissing)
                    && !(criteria52 is ExcelMissing))
                {
                    evaluateMatchArray(n_criteria++, criteria52.ToString(), criteria_range52,
                        ref evaluation_matrix);
                }
                else
                {
                    missing_parameter = true;
                }

                if (!missing_parameter && !(criteria_range53[0, 0] is ExcelMissing)
                    && !(criteria53 is ExcelMissing))
                {
                    evaluateMatchArray(n_criteria++, criteria53.ToString(), criteria_range53,
                        ref evaluation_matrix);
                }
                else
                {
                    missing_parameter = true;
                }

                if (!missing_parameter && !(criteria_range54[0, 0] is ExcelMissing)
                    && !(criteria54 is ExcelMissing))
                {
                    evaluateMatchArray(n_criteria++, criteria54.ToString(), criteria_range54,
                        ref evaluation_matrix);
                }
                else
                {
                    missing_parameter = true;
                }

                if (!missing_parameter && !(criteria_range55[0, 0] is ExcelMissing)
                    && !(criteria55 is ExcelMissing))
                {
                    // The criterion "<>a*" flags every cell except strings that start with a or A.
                    // Numbers, blanks and other text all pass.
                    evaluateMatchArray(n_criteria++, criteria55.ToString(), criteria_range55,
                        ref evaluation_matrix);
                }
                else
                {
                    missing_parameter = true;
                }

                if (!missing_parameter && !(criteria_range56[0, 0] is ExcelMissing)
                    && !(criteria56 is ExcelMissing))
                {
                    evaluateMatchArray(n_criteria++, criteria56.ToString(), criteria_range56,
                        ref evaluation_matrix);
                }
                else
                {
                    missing_parameter = true;
                }

                if (!missing_parameter && !(criteria_range57[0, 0] is ExcelMissing)
                    && !(criteria57 is ExcelMissing))
                {
                    evaluateMatchArray(n_criteria++, criteria57.ToString(), criteria_range57,
                        ref evaluation_matrix);
                }
                else
                {
                    missing_parameter = true;
                }

                if (!missing_parameter && !(criteria_range58[0, 0] is ExcelMissing)
                    && !(criteria58 is ExcelMissing))
                {
                    evaluateMatchArray(n_criteria++, criteria58.ToString(), criteria_range58,
                        ref evaluation_matrix);
                }
                else
                {
                    missing_parameter = true;
                }

                if (!missing_parameter && !(criteria_range59[0, 0] is ExcelMissing)
                    && !(criteria59 is ExcelMissing))
                {
                    evaluateMatchArray(n_criteria++, criteria59.ToString(), criteria_range59,
                        ref evaluation_matrix);
                }
                else
                {
                    missing_parameter = true;
                }

                if (!missing_parameter && !(criteria_range60[0, 0] is ExcelMissing)
                    && !(criteria60 is ExcelMissing))
                {
                    // A criterion that only looks numeric, such as "5%", does not parse under
                    // NumberStyles.Float. It is matched as the literal text "5%".
                    evaluateMatchArray(n_criteria++, criteria60.ToString(), criteria_range60,
                        ref evaluation_matrix);
                }
                else
                {
                    missing_parameter = true;
                }

                if (!missing_parameter && !(criteria_range61[0, 0] is ExcelMissing)
                    && !(criteria61 is ExcelMissing))
                {
                    evaluateMatchArray(n_criteria++, criteria61.ToString(), criteria_range61,
                        ref evaluation_matrix);
                }
                else
                {
                    missing_parameter = true;
                }

                if (!missing_parameter && !(criteria_range62[0, 0] is ExcelMissing)
                    && !(criteria62 is ExcelMissing))
                {
                    evaluateMatchArray(n_criteria++, criteria62.ToString(), criteria_range62,
                        ref evaluation_matrix);
                }
                else
                {
                    missing_parameter = true;
                }

                if (!missing_parameter && !(criteria_range63[0, 0] is ExcelMissing)
                    && !(criteria63 is ExcelMissing))
                {
                    evaluateMatchArray(n_criteria++, criteria63.ToString(), criteria_range63,
                        ref evaluation_matrix);
                }
                else
                {
                    missing_parameter = true;
                }

                if (!missing_parameter && !(criteria_range64[0, 0] is ExcelMissing)
                    && !(criteria64 is ExcelMissing))
                {
                    evaluateMatchArray(n_criteria++, criteria64.ToString(), criteria_range64,
                        ref evaluation_matrix);
                }
                else
                {
                    missing_parameter = true;
                }

                if (!missing_parameter && !(criteria_range65[0, 0] is ExcelMissing)
                    && !(criteria65 is ExcelMissing))
                {
                    // Leading spaces count in a text criterion. " x" keeps its space in the
                    // pattern and matches only text that starts with a space, because Float's
                    // white-space allowance applies only when parsing a number.
                    evaluateMatchArray(n_criteria++, criteria65.ToString(), criteria_range65,
                        ref evaluation_matrix);
                }
                else
                {
                    missing_parameter = true;
                }

                if (!missing_parameter && !(criteria_range66[0, 0] is ExcelMissing)
                    && !(criteria66 is ExcelMissing))
                {
                    evaluateMatchArray(n_criteria++, criteria66.ToString(), criteria_range66,
                        ref evaluation_matrix);
                }
                else
                {
                    missing_parameter = true;
                }

                if (!missing_parameter && !(criteria_range67[0, 0] is ExcelMissing)
                    && !(criteria67 is ExcelMissing))
                {
                    evaluateMatchArray(n_criteria++, criteria67.ToString(), criteria_range67,
                        ref evaluation_matrix);
                }
                else
                {
                    missing_parameter = true;
                }

                if (!missing_parameter && !(criteria_range68[0, 0] is ExcelMissing)
                    && !(criteria68 is ExcelMissing))
                {
                    evaluateMatchArray(n_criteria++, criteria68.ToString(), criteria_range68,
                        ref evaluation_matrix);
                }
                else
                {
                    missing_parameter = true;
                }

                if (!missing_parameter && !(criteria_range69[0, 0] is ExcelMissing)
                    && !(criteria69 is ExcelMissing))
                {
                    evaluateMatchArray(n_criteria++, criteria69.ToString(), criteria_range69,
                        ref evaluation_matrix);
                }
                else
                {
                    missing_parameter = true;
                }

                if (!missing_parameter && !(criteria_range70[0, 0] is ExcelMissing)
                    && !(criteria70 is ExcelMissing))
                {
                    // A one-cell criteria range is accepted only when criteria_range1 is also one
                    // cell, because the shape check compares both dimensions exactly.
                    evaluateMatchArray(n_criteria++, criteria70.ToString(), criteria_range70,
                        ref evaluation_matrix);
                }
                else
                {
                    missing_parameter = true;
                }

                if (!missing_parameter && !(criteria_range71[0, 0] is ExcelMissing)
                    && !(criteria71 is ExcelMissing))
                {
                    evaluateMatchArray(n_criteria++, criteria71.ToString(), criteria_range71,
                        ref evaluation_matrix);
                }
                else
                {
                    missing_parameter = true;
                }

                if (!missing_parameter && !(criteria_range72[0, 0] is ExcelMissing)
                    && !(criteria72 is ExcelMissing))
                {
                    evaluateMatchArray(n_criteria++, criteria72.ToString(), criteria_range72,
                        ref evaluation_matrix);
                }
                else
                {
                    missing_parameter = true;
                }

                if (!missing_parameter && !(criteria_range73[0, 0] is ExcelMissing)
                    && !(criteria73 is ExcelMissing))
                {
                    evaluateMatchArray(n_criteria++, criteria73.ToString(), criteria_range73,
                        ref evaluation_matrix);
                }
                else
                {
                    missing_parameter = true;
                }

                if (!missing_parameter && !(criteria_range74[0, 0] is ExcelMissing)
                    && !(criteria74 is ExcelMissing))
                {
                    evaluateMatchArray(n_criteria++, criteria74.ToString(), criteria_range74,
                        ref evaluation_matrix);
                }
                else
                {
                    missing_parameter = true;
                }

                if (!missing_parameter && !(criteria_range75[0, 0] is ExcelMissing)
                    && !(criteria75 is ExcelMissing))
                {
                    // Applied pairs always form an unbroken run from pair 1, so layer k always
                    // belongs to pair k+1. Pair 76 would write layer 75.
                    evaluateMatchArray(n_criteria++, criteria75.ToString(), criteria_range75,
                        ref evaluation_matrix);
                }
                else
                {
                    missing_parameter = true;
                }

                if (!missing_parameter && !(criteria_range76[0, 0] is ExcelMissing)
                    && !(criteria76 is ExcelMissing))
                {
                    evaluateMatchArray(n_criteria++, criteria76.ToString(), criteria_range76,
                        ref evaluation_matrix);
                }
                else
                {
                    missing_parameter = true;
                }

                if (!missing_parameter && !(criteria_range77[0, 0] is ExcelMissing)
                    && !(criteria77 is ExcelMissing))
                {
                    evaluateMatchArray(n_criteria++, criteria77.ToString(), criteria_range77,
                        ref evaluation_matrix);
                }
                else
                {
                    missing_parameter = true;
                }

                if (!missing_parameter && !(criteria_range78[0, 0] is ExcelMissing)
                    && !(criteria78 is ExcelMissing))
                {
                    evaluateMatchArray(n_criteria++, criteria78.ToString(), criteria_range78,
                        ref evaluation_matrix);
                }
                else
                {
                    missing_parameter = true;
                }

                if (!missing_parameter && !(criteria_range79[0, 0] is ExcelMissing)
                    && !(criteria79 is ExcelMissing))
                {
                    evaluateMatchArray(n_criteria++, criteria79.ToString(), criteria_range79,
                        ref evaluation_matrix);
                }
                else
                {
                    missing_parameter = true;
                }

                if (!missing_parameter && !(criteria_range80[0, 0] is ExcelMissing)
                    && !(criteria80 is ExcelMissing))
                {
                    // The criterion "<>0" flags blanks, text, booleans, errors and every nonzero
                    // number. Only cells that hold the number 0 are excluded.
                    evaluateMatchArray(n_criteria++, criteria80.ToString(), criteria_range80,
                        ref evaluation_matrix);
                }
                else
                {
                    missing_parameter = true;
                }

                if (!missing_parameter && !(criteria_range81[0, 0] is ExcelMissing)
                    && !(criteria81 is ExcelMissing))
                {
                    evaluateMatchArray(n_criteria++, criteria81.ToString(), criteria_range81,
                        ref evaluation_matrix);
                }
                else
                {
                    missing_parameter = true;
                }

                if (!missing_parameter && !(criteria_range82[0, 0] is ExcelMissing)
                    && !(criteria82 is ExcelMissing))
                {
                    evaluateMatchArray(n_criteria++, criteria82.ToString(), criteria_range82,
                        ref evaluation_matrix);
                }
                else
                {
                    missing_parameter = true;
                }

                if (!missing_parameter && !(criteria_range83[0, 0] is ExcelMissing)
                    && !(criteria83 is ExcelMissing))
                {
                    evaluateMatchArray(n_criteria++, criteria83.ToString(), criteria_range83,
                        ref evaluation_matrix);
                }
                else
                {
                    missing_parameter = true;
                }

                if (!missing_parameter && !(criteria_range84[0, 0] is ExcelMissing)
                    && !(criteria84 is ExcelMissing))
                {
                    evaluateMatchArray(n_criteria++, criteria84.ToString(), criteria_range84,
                        ref evaluation_matrix);
                }
                else
                {
                    missing_parameter = true;
                }

                if (!missing_parameter && !(criteria_range85[0, 0] is ExcelMissing)
                    && !(criteria85 is ExcelMissing))
                {
                    // The criterion "*a*" matches any string that contains a or A anywhere,
                    // because both wildcards become .* around the literal letter.
                    evaluateMatchArray(n_criteria++, criteria85.ToString(), criteria_range85,
                        ref evaluation_matrix);
                }
                else
                {
                    missing_parameter = true;
                }

                if (!missing_parameter && !(criteria_range86[0, 0] is ExcelMissing)
                    && !(criteria86 is ExcelMissing))
                {
                    evaluateMatchArray(n_criteria++, criteria86.ToString(), criteria_range86,
                        ref evaluation_matrix);
                }
                else
                {
                    missing_parameter = true;
                }

                if (!missing_parameter && !(criteria_range87[0, 0] is ExcelMissing)
                    && !(criteria87 is ExcelMissing))
                {
                    evaluateMatchArray(n_criteria++, criteria87.ToString(), criteria_range87,
                        ref evaluation_matrix);
                }
                else
                {
                    missing_parameter = true;
                }

                if (!missing_parameter && !(criteria_range88[0, 0] is ExcelMissing)
                    && !(criteria88 is ExcelMissing))
                {
                    evaluateMatchArray(n_criteria++, criteria88.ToString(), criteria_range88,
                        ref evaluation_matrix);
                }
                else
                {
                    missing_parameter = true;
                }

                if (!missing_parameter && !(criteria_range89[0, 0] is ExcelMissing)
                    && !(criteria89 is ExcelMissing))
                {
                    evaluateMatchArray(n_criteria++, criteria89.ToString(), criteria_range89,
                        ref evaluation_matrix);
                }
                else
                {
                    missing_parameter = true;
                }

                if (!missing_parameter && !(criteria_range90[0, 0] is ExcelMissing)
                    && !(criteria90 is ExcelMissing))
                {
                    // A criterion typed as text still counts as a number when it parses. The
                    // string "5" flags numeric cells equal to 5, and text cells "5" fail because
                    // they are not doubles.
                    evaluateMatchArray(n_criteria++, criteria90.ToString(), criteria_range90,
                        ref evaluation_matrix);
                }
                else
                {
                    missing_parameter = true;
                }

                if (!missing_parameter && !(criteria_range91[0, 0] is ExcelMissing)
                    && !(criteria91 is ExcelMissing))
                {
                    evaluateMatchArray(n_criteria++, criteria91.ToString(), criteria_range91,
                        ref evaluation_matrix);
                }
                else
                {
                    missing_parameter = true;
                }

                if (!missing_parameter && !(criteria_range92[0, 0] is ExcelMissing)
                    && !(criteria92 is ExcelMissing))
                {
                    evaluateMatchArray(n_criteria++, criteria92.ToString(), criteria_range92,
                        ref evaluation_matrix);
                }
                else
                {
                    missing_parameter = true;
                }

                if (!missing_parameter && !(criteria_range93[0, 0] is ExcelMissing)
                    && !(criteria93 is ExcelMissing))
                {
                    evaluateMatchArray(n_criteria++, criteria93.ToString(), criteria_range93,
                        ref evaluation_matrix);
                }
                else
                {
                    missing_parameter = true;
                }

                if (!missing_parameter && !(criteria_range94[0, 0] is ExcelMissing)
                    && !(criteria94 is ExcelMissing))
                {
                    evaluateMatchArray(n_criteria++, criteria94.ToString(), criteria_range94,
                        ref evaluation_matrix);
                }
                else
                {
                    missing_parameter = true;
                }

                if (!missing_parameter && !(criteria_range95[0, 0] is ExcelMissing)
                    && !(criteria95 is ExcelMissing))
                {
                    // A range supplied without its criterion also counts as missing. The test on
                    // the criterion alone sets the flag and ends the run of applied pairs.
                    evaluateMatchArray(n_criteria++, criteria95.ToString(), criteria_range95,
                        ref evaluation_matrix);
                }
                else
                {
                    missing_parameter = true;
                }

                if (!missing_parameter && !(criteria_range96[0, 0] is ExcelMissing)
                    && !(criteria96 is ExcelMissing))
                {
                    evaluateMatchArray(n_criteria++, criteria96.ToString(), criteria_range96,
                        ref evaluation_matrix);
                }
                else
                {
                    missing_parameter = true;
                }

                if (!missing_parameter && !(criteria_range97[0, 0] is ExcelMissing)
                    && !(criteria97 is ExcelMissing))
                {
                    evaluateMatchArray(n_criteria++, criteria97.ToString(), criteria_range97,
                        ref evaluation_matrix);
                }
                else
                {
                    missing_parameter = true;
                }

                if (!missing_parameter && !(criteria_range98[0, 0] is ExcelMissing)
                    && !(criteria98 is ExcelMissing))
                {
                    evaluateMatchArray(n_criteria++, criteria98.ToString(), criteria_range98,
                        ref evaluation_matrix);
                }
                else
                {
                    missing_parameter = true;
                }

                if (!missing_parameter && !(criteria_range99[0, 0] is ExcelMissing)
                    && !(criteria99 is ExcelMissing))
                {
                    evaluateMatchArray(n_criteria++, criteria99.ToString(), criteria_range99,
                        ref evaluation_matrix);
                }
                else
                {
                    missing_parameter = true;
                }

                if (!missing_parameter && !(criteria_range100[0, 0] is ExcelMissing)
                    && !(criteria100 is ExcelMissing))
                {
                    evaluateMatchArray(n_criteria++, criteria100.ToString(), criteria_range100,
                        ref evaluation_matrix);
                }
                else
                {
                    missing_parameter = true;
                }

                if (!missing_parameter && !(criteria_range101[0, 0] is ExcelMissing)
                    && !(criteria101 is ExcelMissing))
                {
                    evaluateMatchArray(n_criteria++, criteria101.ToString(), criteria_range101,
                        ref evaluation_matrix);
                }
                else
                {
                    missing_parameter = true;
                }

                if (!missing_parameter && !(criteria_range102[0, 0] is ExcelMissing)
                    && !(criteria102 is ExcelMissing))
                {
                    evaluateMatchArray(n_criteria++, criteria102.ToString(), criteria_range102,
                        ref evaluation_matrix);
                }
                else
                {
                    missing_parameter = true;
                }

                if (!missing_parameter && !(criteria_range103[0, 0] is ExcelMissing)
                    && !(criteria103 is ExcelMissing))
                {
                    evaluateMatchArray(n_criteria++, criteria103.ToString(), criteria_range103,
                        ref evaluation_matrix);
                }
                else
                {
                    missing_parameter = true;
                }

                if (!missing_parameter && !(criteria_range104[0, 0] is ExcelMissing)
                    && !(criteria104 is ExcelMissing))
                {
                    evaluateMatchArray(n_criteria++, criteria104.ToString(), criteria_range104,
                        ref evaluation_matrix);
                }
                else
                {
                    missing_parameter = true;
                }

                if (!missing_parameter && !(criteria_range105[0, 0] is ExcelMissing)
                    && !(criteria105 is ExcelMissing))
                {
                    evaluateMatchArray(n_criteria++, criteria105.ToString(), criteria_range105,
                        ref evaluation_matrix);
                }
                else
                {
                    missing_parameter = true;
                }

                if (!missing_parameter && !(criteria_range106[0, 0] is ExcelMissing)
                    && !(criteria106 is ExcelMissing))
                {
                    evaluateMatchArray(n_criteria++, criteria106.ToString(), criteria_range106,
                        ref evaluation_matrix);
                }
                else
                {
                    missing_parameter = true;
                }

                if (!missing_parameter && !(criteria_range107[0, 0] is ExcelMissing)
                    && !(criteria107 is ExcelMissing))
                {
                    evaluateMatchArray(n_criteria++, criteria107.ToString(), criteria_range107,
                        ref evaluation_matrix);
                }
                else
                {
                    missing_parameter = true;
                }

                if (!missing_parameter && !(criteria_range108[0, 0] is ExcelMissing)
                    && !(criteria108 is ExcelMissing))
                {
                    evaluateMatchArray(n_criteria++, criteria108.ToString(), criteria_range108,
                        ref evaluation_matrix);
                }
                else
                {
                    missing_parameter = true;
                }

                if (!missing_parameter && !(criteria_range109[0, 0] is ExcelMissing)
                    && !(criteria109 is ExcelMissing))
                {
                    evaluateMatchArray(n_criteria++, criteria109.ToString(), criteria_range109,
                        ref evaluation_matrix);
                }
                else
                {
                    missing_parameter = true;
                }

                if (!missing_parameter && !(criteria_range110[0, 0] is ExcelMissing)
                    && !(criteria110 is ExcelMissing))
                {
                    evaluateMatchArray(n_criteria++, criteria110.ToString(), criteria_range110,
                        ref evaluation_matrix);
                }
                else
                {
                    missing_parameter = true;
                }

                if (!missing_parameter && !(criteria_range111[0, 0] is ExcelMissing)
                    && !(criteria111 is ExcelMissing))
                {
                    evaluateMatchArray(n_criteria++, criteria111.ToString(), criteria_range111,
                        ref evaluation_matrix);
                }
                else
                {
                    missing_parameter = true;
                }

                if (!missing_parameter && !(criteria_range112[0, 0] is ExcelMissing)
                    && !(criteria112 is ExcelMissing))
                {
                    evaluateMatchArray(n_criteria++, criteria112.ToString(), criteria_range112,
                        ref evaluation_matrix);
                }
                else
                {
                    missing_parameter = true;
                }

                if (!missing_parameter && !(criteria_range113[0, 0] is ExcelMissing)
                    && !(criteria113 is ExcelMissing))
                {
                    evaluateMatchArray(n_criteria++, criteria113.ToString(), criteria_range113,
                        ref evaluation_matrix);
                }
                else
                {
                    missing_parameter = true;
                }

                if (!missing_parameter && !(criteria_range114[0, 0] is ExcelMissing)
                    && !(criteria114 is ExcelMissing))
                {
                    evaluateMatchArray(n_criteria++, criteria114.ToString(), criteria_range114,
                        ref evaluation_matrix);
                }
                else
                {
                    missing_parameter = true;
                }

                if (!missing_parameter && !(criteria_range115[0, 0] is ExcelMissing)
                    && !(criteria115 is ExcelMissing))
                {
                    // Pairs of different kinds mix freely. One layer may come from a numeric test
                    // and the next from a wildcard text test, since each call decides between
                    // number and text from its own criterion.
                    evaluateMatchArray(n_criteria++, criteria115.ToString(), criteria_range115,
                        ref evaluation_matrix);
                }
                else
                {
                    missing_parameter = true;
                }

                if (!missing_parameter && !(criteria_range116[0, 0] is ExcelMissing)
                    && !(criteria116 is ExcelMissing))
                {
                    evaluateMatchArray(n_criteria++, criteria116.ToString(), criteria_range116,
                        ref evaluation_matrix);
                }
                else
                {
                    missing_parameter = true;
                }

                if (!missing_parameter && !(criteria_range117[0, 0] is ExcelMissing)
                    && !(criteria117 is ExcelMissing))
                {
                    evaluateMatchArray(n_criteria++, criteria117.ToString(), criteria_range117,
                        ref evaluation_matrix);
                }
                else
                {
                    missing_parameter = true;
                }

                if (!missing_parameter && !(criteria_range118[0, 0] is ExcelMissing)
                    && !(criteria118 is ExcelMissing))
                {
                    evaluateMatchArray(n_criteria++, criteria118.ToString(), criteria_range118,
                        ref evaluation_matrix);
                }
                else
                {
                    missing_parameter = true;
                }

                if (!missing_parameter && !(criteria_range119[0, 0] is ExcelMissing)
                    && !(criteria119 is ExcelMissing))
                {
                    evaluateMatchArray(n_criteria++, criteria119.ToString(), criteria_range119,
                        ref evaluation_matrix);
                }
                else
                {
                    missing_parameter = true;
                }

                if (!missing_parameter && !(criteria_range120[0, 0] is ExcelMissing)
                    && !(criteria120 is ExcelMissing))
                {
                    // When max_range is also given as one of the criteria ranges, a numeric test
                    // on it reads the same cells the maximum is taken from. ">0" there makes the
                    // result the largest positive matching value, or 0.
                    evaluateMatchArray(n_criteria++, criteria120.ToString(), criteria_range120,
                        ref evaluation_matrix);
                }
                else
                {
                    missing_parameter = true;
                }

                if (!missing_parameter && !(criteria_range121[0, 0] is ExcelMissing)
                    && !(criteria121 is ExcelMissing))
                {
                    evaluateMatchArray(n_criteria++, criteria121.ToString(), criteria_range121,
                        ref evaluation_matrix);
                }
                else
                {
                    missing_parameter = true;
                }

                if (!missing_parameter && !(criteria_range122[0, 0] is ExcelMissing)
                    && !(criteria122 is ExcelMissing))
                {
                    evaluateMatchArray(n_criteria++, criteria122.ToString(), criteria_range122,
                        ref evaluation_matrix);
                }
                else
                {
                    missing_parameter = true;
                }

                if (!missing_parameter && !(criteria_range123[0, 0] is ExcelMissing)
                    && !(criteria123 is ExcelMissing))
                {
                    evaluateMatchArray(n_criteria++, criteria123.ToString(), criteria_range123,
                        ref evaluation_matrix);
                }
                else
                {
                    missing_parameter = true;
                }

                if (!missing_parameter && !(criteria_range124[0, 0] is ExcelMissing)
                    && !(criteria124 is ExcelMissing))
                {
                    evaluateMatchArray(n_criteria++, criteria124.ToString(), criteria_range124,
                        ref evaluation_matrix);
                }
                else
                {
                    missing_parameter = true;
                }

                if (!missing_parameter && !(criteria_range125[0, 0] is ExcelMissing)
                    && !(criteria125 is ExcelMissing))
                {
                    // With every pair supplied, this block runs with n_criteria at 124 and writes
                    // layer 124.
                    evaluateMatchArray(n_criteria++, criteria125.ToString(), criteria_range125,
                        ref evaluation_matrix);
                }
                else
                {
                    missing_parameter = true;
                }

                if (!missing_parameter && !(criteria_range126[0, 0] is ExcelMissing)
                    && !(criteria126 is ExcelMissing))
                {
                    // Only when all 125 earlier pairs were applied does this last pair run,
                    // writing layer 125, the matrix's final layer. After it, n_criteria is 126 and
                    // the scan reads layers 0 through 125.
                    evaluateMatchArray(n_criteria++, criteria126.ToString(), criteria_range126,
                        ref evaluation_matrix);
                }
                else
                {
                    // No pair follows this final block, so setting the flag here changes nothing
                    // further, and n_criteria keeps the count of pairs applied before the gap.
                    missing_parameter = true;
                }

                // The scan walks the shape of criteria_range1, which every layer shares, and uses
                // the same [row, col] in max_range. A max_range with fewer rows or columns throws
                // only when a matching position falls outside it, giving #VALUE!. Extra rows or
                // columns of a larger max_range are never read.
                for (int row = 0; row < criteria_range1.GetLength(0); row++)
                {
                    for (int col = 0; col < criteria_range1.GetLength(1); col++)
                    {
                        // Layer 0 works as a fast reject: a position false for the first pair
                        // cannot pass the AND, so the inner loop is skipped. When no pair was
                        // applied, layer 0 is all false and nothing is taken.
                        if (evaluation_matrix[0, row, col])
                        {
                            // Starts true so that the AND below leaves it true only when every
                            // applied layer holds true at this position.
                            bool meets_all_criteria = true;
                            // Reads layers 0 to n_criteria - 1, the ones written by applied pairs,
                            // and rereads layer 0, which is already known to be true. Example with
                            // three pairs flagged true, false and true at a position: the AND
                            // gives false and the position is skipped.
                            for (int c = 0; c < n_criteria; c++)
                            {
                                meets_all_criteria &= evaluation_matrix[c, row, col];
                            }
                            if (meets_all_criteria)
                            {
                                // Only a cell that arrives as a double is taken. A matching cell
                                // that holds text, a boolean, nothing (ExcelEmpty) or an error
                                // value is ignored, as Excel's MAXIFS ignores it. Because the
                                // comparison is strict, a tie keeps the value already held.
                                current_max = max_range[row, col] is double && (double)max_range[row, col] > current_max
                                    ? (double)max_range[row, col] : current_max;
                            }
                        }
                    }
                }                

                // A result still equal to double.MinValue means no matching numeric cell was
                // found, and 0 is returned. The conditional's type is double, so this 0 is boxed
                // as 0.0. Example: matching cells that hold only text give 0, and a single
                // matching -4 gives -4.
                return current_max == double.MinValue ? 0 : current_max;
            }
            catch
            {
                // Every failure is reported the same way. A shape mismatch and an exception from
                // evaluateMatchArray both produce #VALUE!.
                return ExcelError.ExcelErrorValue;
            }            
        }
        #endregion

        /// <summary>
        /// Sets matrix[layer, row, col] to whether range[row, col] meets criteria, as Excel's *IFS
        /// criteria read: an optional operator (=, <>, <, <=, >, >=), then a number, compared with
        /// the numeric cells, or text, compared without regard to case and with * and ? as
        /// wildcards for = and <>. An empty criterion matches blank cells. A range of another
        /// shape than the matrix's layers throws.
        /// </summary>
        private static void evaluateMatchArray(int layer, string criteria, object[,] range, ref bool[,,] matrix)
        {
            // Both dimensions must equal the matrix's last two, which come from criteria_range1. A
            // 10x1 range against a 10x2 first range throws even though the row counts agree.
            // pwrMAXIFS catches the exception.
            if (range.GetLength(0) != matrix.GetLength(1) || range.GetLength(1) != matrix.GetLength(2))
            {
                // Thrown before any flag of this layer is written. The calculation stops at this
                // point and returns #VALUE!.
                throw new System.ArgumentException("The criteria range differs in shape from the first criteria range.");
            }
            // The candidates are tried in this order so two-character operators win. For "<=5" the
            // test for "<=" succeeds before "<" is tried; with "<" tried first, the value would be
            // "=5" and would not parse. FirstOrDefault gives null when no candidate matches, and
            // that becomes "", meaning no operator.
            string op = new[] { "<>", "<=", ">=", "=", "<", ">" }.FirstOrDefault(o => criteria.StartsWith(o)) ?? "";
            // Everything after the operator is the value, spaces included. The criteria "" and "="
            // both leave an empty value, which the code below treats as "blank".
            string value = criteria.Substring(op.Length);
            double number;
            // Parsed with the current culture, the culture double.ToString used for numeric
            // criteria, so the decimal separators agree. NumberStyles.Float allows white space, a
            // sign, a decimal point and an exponent, but no thousands separator or currency
            // symbol.
            bool numeric = double.TryParse(value, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.CurrentCulture, out number);
            // Regex.Escape turns * into \* and ? into \?, and the Replace calls then map those to
            // .* and . as wildcards. The ^ and $ anchors require the whole cell to match. Example:
            // "ab*" becomes ^ab.*$ and matches "ABX" but not "xab".
            System.Text.RegularExpressions.Regex pattern = new System.Text.RegularExpressions.Regex(
                "^" + System.Text.RegularExpressions.Regex.Escape(value).Replace("\\*", ".*").Replace("\\?", ".") + "$",
                System.Text.RegularExpressions.RegexOptions.IgnoreCase | System.Text.RegularExpressions.RegexOptions.Singleline);
            // The loop bounds come from the range, and the check above made them equal to the
            // matrix's, so every write lands inside this layer.
            for (int row = 0; row < range.GetLength(0); row++)
            {
                for (int col = 0; col < range.GetLength(1); col++)
                {
                    // Each cell arrives as a boxed object. The tests below depend only on its
                    // runtime type: double, string, ExcelEmpty, or anything else.
                    object cell = range[row, col];
                    // A cell is comparable only when its kind matches the criterion: a double for
                    // a numeric criterion, a string for a text criterion. Booleans, errors and
                    // blanks are never comparable.
                    bool comparable = numeric ? cell is double : cell is string;
                    // order has the sign of cell compared with criterion. For a non-comparable
                    // cell it holds a placeholder 0, and no case uses it alone, because each
                    // ordering case also requires comparable. Example: ">10" with the cell 12
                    // gives 12.CompareTo(10), a positive value, so the cell passes.
                    int order = !comparable ? 0 : numeric ? ((double)cell).CompareTo(number)
                        : string.Compare((string)cell, value, System.StringComparison.CurrentCultureIgnoreCase);
                    // For text, an empty value means "blank" and is true for ExcelEmpty and for
                    // the empty string. Otherwise the wildcard pattern decides, so text equality
                    // honors wildcards while text ordering above does not.
                    bool equal = numeric ? comparable && order == 0
                        : value == "" ? cell is ExcelEmpty || "".Equals(cell) : comparable && pattern.IsMatch((string)cell);
                    // The operators "" and "=" both reach the default case, so "5" and "=5"
                    // produce the same layer.
                    switch (op)
                    {
                        // Negating equal lets non-comparable cells pass. "<>abc" flags numbers,
                        // booleans, errors and blanks as well as any text other than "abc".
                        case "<>": matrix[layer, row, col] = !equal; break;
                        // Example: "<10" over the cells 3, 10 and "x" gives true, false and false.
                        case "<": matrix[layer, row, col] = comparable && order < 0; break;
                        // Example: "<=10" over the cells 3, 10 and "x" gives true, true and false.
                        case "<=": matrix[layer, row, col] = comparable && order <= 0; break;
                        // Example: ">10" over the cells 12, 10 and a blank gives true, false and
                        // false.
                        case ">": matrix[layer, row, col] = comparable && order > 0; break;
                        // Example: ">=10" over the cells 12, 10 and 9 gives true, true and false.
                        case ">=": matrix[layer, row, col] = comparable && order >= 0; break;
                        // Reached for "=" and for a criterion with no operator, so the flag is
                        // plain equality, with wildcards when the criterion is text.
                        default: matrix[layer, row, col] = equal; break;
                    }
                }
            }
        }
    }
}
