/*
 * Computes a MINIFS-style worksheet result: the smallest number in min_range among positions where
 * every criteria pair that was read passes its test. Pairs are read in order from 1 to 126.
 * Reading stops at the first pair whose range or criterion is omitted. Each pair read before that
 * is handed to evaluateMatchArray together with its own slot in a shared three-dimensional bool
 * array. A final scan over the shape of criteria_range1 ANDs the used slots at each position and
 * keeps the lowest double from min_range. No match gives 0, and any exception gives the #VALUE!
 * error.
 */
using System;
using System.Linq;
using System.Linq.Expressions;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using System.Xml.Serialization;
using ExcelDna.Integration;
using IExcelObservable = ExcelDna.Integration.IExcelObservable;
using ExcelDna.IntelliSense;
using System.ComponentModel;


namespace CalriBex
{
    public static partial class WBFunctions
    {
        /// <summary>
        /// Registers pwrMINIFS as an Excel worksheet function under the category named here. The
        /// body keeps the lowest double from min_range among the positions where every criteria
        /// pair read passes. The signature has 1 + 2 × 126 = 253 parameters, which is within
        /// Excel's limit of 255 arguments for a worksheet function. Each criteria_rangeN arrives as
        /// a 2-D object array and each criteriaN as a single object.
        /// </summary>
        [ExcelFunction(Description = "pwrMINIFS returns the maximum value from among cells specified by a given set of conditions or criteria.", Category = "QuanoRex")]
        public static object pwrMINIFS(
            object[,] min_range,
            object[,] criteria_range1,
            object criteria1,
            object[,] criteria_range2,
            object criteria2,
            object[,] criteria_range3,
            object criteria3,
            object[,] criteria_range4,
            object criteria4,
            object[,] criteria_range5,
            object criteria5,
            object[,] criteria_range6,
            object criteria6,
            object[,] criteria_range7,
            object criteria7,
            object[,] criteria_range8,
            object criteria8,
            object[,] criteria_range9,
            object criteria9,
            object[,] criteria_range10,
            object criteria10,
            object[,] criteria_range11,
            object criteria11,
            object[,] criteria_range12,
            object criteria12,
            object[,] criteria_range13,
            object criteria13,
            object[,] criteria_range14,
            object criteria14,
            object[,] criteria_range15,
            object criteria15,
            object[,] criteria_range16,
            object criteria16,
            object[,] criteria_range17,
            object criteria17,
            object[,] criteria_range18,
            object criteria18,
            object[,] criteria_range19,
            object criteria19,
            object[,] criteria_range20,
            object criteria20,
            object[,] criteria_range21,
            object criteria21,
            object[,] criteria_range22,
            object criteria22,
            object[,] criteria_range23,
            object criteria23,
            object[,] criteria_range24,
            object criteria24,
            object[,] criteria_range25,
            object criteria25,
            object[,] criteria_range26,
            object criteria26,
            object[,] criteria_range27,
            object criteria27,
            object[,] criteria_range28,
            object criteria28,
            object[,] criteria_range29,
            object criteria29,
            object[,] criteria_range30,
            object criteria30,
            object[,] criteria_range31,
            object criteria31,
            object[,] criteria_range32,
            object criteria32,
            object[,] criteria_range33,
            object criteria33,
            object[,] criteria_range34,
            object criteria34,
            object[,] criteria_range35,
            object criteria35,
            object[,] criteria_range36,
            object criteria36,
            object[,] criteria_range37,
            object criteria37,
            object[,] criteria_range38,
            object criteria38,
            object[,] criteria_range39,
            object criteria39,
            object[,] criteria_range40,
            object criteria40,
            object[,] criteria_range41,
            object criteria41,
            object[,] criteria_range42,
            object criteria42,
            object[,] criteria_range43,
            object criteria43,
            object[,] criteria_range44,
            object criteria44,
            object[,] criteria_range45,
            object criteria45,
            object[,] criteria_range46,
            object criteria46,
            object[,] criteria_range47,
            object criteria47,
            object[,] criteria_range48,
            object criteria48,
            object[,] criteria_range49,
            object criteria49,
            object[,] criteria_range50,
            object criteria50,
            object[,] criteria_range51,
            object criteria51,
            object[,] criteria_range52,
            object criteria52,
            object[,] criteria_range53,
            object criteria53,
            object[,] criteria_range54,
            object criteria54,
            object[,] criteria_range55,
            object criteria55,
            object[,] criteria_range56,
            object criteria56,
            object[,] criteria_range57,
            object criteria57,
            object[,] criteria_range58,
            object criteria58,
            object[,] criteria_range59,
            object criteria59,
            object[,] criteria_range60,
            object criteria60,
            object[,] criteria_range61,
            object criteria61,
            object[,] criteria_range62,
            object criteria62,
            object[,] criteria_range63,
            object criteria63,
            object[,] criteria_range64,
            object criteria64,
            object[,] criteria_range65,
            object criteria65,
            object[,] criteria_range66,
            object criteria66,
            object[,] criteria_range67,
            object criteria67,
            object[,] criteria_range68,
            object criteria68,
            object[,] criteria_range69,
            object criteria69,
            object[,] criteria_range70,
            object criteria70,
            object[,] criteria_range71,
            object criteria71,
            object[,] criteria_range72,
            object criteria72,
            object[,] criteria_range73,
            object criteria73,
            object[,] criteria_range74,
            object criteria74,
            object[,] criteria_range75,
            object criteria75,
            object[,] criteria_range76,
            object criteria76,
            object[,] criteria_range77,
            object criteria77,
            object[,] criteria_range78,
            object criteria78,
            object[,] criteria_range79,
            object criteria79,
            object[,] criteria_range80,
            object criteria80,
            object[,] criteria_range81,
            object criteria81,
            object[,] criteria_range82,
            object criteria82,
            object[,] criteria_range83,
            object criteria83,
            object[,] criteria_range84,
            object criteria84,
            object[,] criteria_range85,
            object criteria85,
            object[,] criteria_range86,
            object criteria86,
            object[,] criteria_range87,
            object criteria87,
            object[,] criteria_range88,
            object criteria88,
            object[,] criteria_range89,
            object criteria89,
            object[,] criteria_range90,
            object criteria90,
            object[,] criteria_range91,
            object criteria91,
            object[,] criteria_range92,
            object criteria92,
            object[,] criteria_range93,
            object criteria93,
            object[,] criteria_range94,
            object criteria94,
            object[,] criteria_range95,
            object criteria95,
            object[,] criteria_range96,
            object criteria96,
            object[,] criteria_range97,
            object criteria97,
            object[,] criteria_range98,
            object criteria98,
            object[,] criteria_range99,
            object criteria99,
            object[,] criteria_range100,
            object criteria100,
            object[,] criteria_range101,
            object criteria101,
            object[,] criteria_range102,
            object criteria102,
            object[,] criteria_range103,
            object criteria103,
            object[,] criteria_range104,
            object criteria104,
            object[,] criteria_range105,
            object criteria105,
            object[,] criteria_range106,
            object criteria106,
            object[,] criteria_range107,
            object criteria107,
            object[,] criteria_range108,
            object criteria108,
            object[,] criteria_range109,
            object criteria109,
            object[,] criteria_range110,
            object criteria110,
            object[,] criteria_range111,
            object criteria111,
            object[,] criteria_range112,
            object criteria112,
            object[,] criteria_range113,
            object criteria113,
            object[,] criteria_range114,
            object criteria114,
            object[,] criteria_range115,
            object criteria115,
            object[,] criteria_range116,
            object criteria116,
            object[,] criteria_range117,
            object criteria117,
            object[,] criteria_range118,
            object criteria118,
            object[,] criteria_range119,
            object criteria119,
            object[,] criteria_range120,
            object criteria120,
            object[,] criteria_range121,
            object criteria121,
            object[,] criteria_range122,
            object criteria122,
            object[,] criteria_range123,
            object criteria123,
            object[,] criteria_range124,
            object criteria124,
            object[,] criteria_range125,
            object criteria125,
            object[,] criteria_range126,
            object criteria126


            )
        {
            // The check runs before any argument is read, so when expired is set and licensed is
            // not, the caller gets #NAME? without any allocation or evaluation. Both fields belong
            // to the partial class and are read, not written, here.
            if (expired && !licensed) return ExcelError.ExcelErrorName;
            // The try wraps everything from the allocation to the final return. An oversized
            // allocation, an index past the end of a smaller range, a null argument or an
            // exception thrown by evaluateMatchArray all go to the same catch block.
            try
            {
                // Double.MaxValue serves as an "infinitely high" start value, so the first
                // matching double always replaces it. The return statement tests for this value to
                // tell whether any cell was taken at all.
                double res = Double.MaxValue;
                // Once this flag is set, every later pair is skipped even if it is supplied.
                // Example: pairs 1, 2 and 4 are given but pair 3 is left out. Pair 3 sets the
                // flag, pair 4 fails its !exit_loop test, total_arrays ends at 2, and criteria4
                // has no effect on the result.
                bool exit_loop = false;
                // Counts the pairs actually evaluated. It has two jobs. The post-increment in each
                // call supplies that pair's slot index, and the final value bounds the k loop, so
                // slot k is read only if some pair wrote to it.
                int total_arrays = 0;
                // Allocates one slab per possible pair, each slab with the rows and columns of
                // criteria_range1, and every element starts false. All slabs are created even when
                // only one pair is used. For a 10,000 × 1 range that is 1,260,000 bools. Only
                // criteria_range1 sets the shape, so the final scan indexes min_range and every
                // slab at criteria_range1's coordinates.
                bool[, ,] match_results = new bool[126, criteria_range1.GetLength(0), criteria_range1.GetLength(1)];
                // A range counts as omitted when its first element is ExcelMissing, and a
                // criterion counts as omitted when it is ExcelMissing itself. If either half of
                // pair one is missing, total_arrays stays 0 and every slab stays false. The guard
                // in the final scan then rejects each position, and the function returns 0. An
                // empty criteria_range1 throws IndexOutOfRangeException at [0, 0] and yields
                // #VALUE!.
                if (!exit_loop && !(criteria_range1[0, 0] is ExcelMissing) && !(criteria1 is ExcelMissing))
                {
                    // total_arrays is 0 here, so pair one is given slot 0, and the counter becomes
                    // 1 after the call. The criterion is passed as text, not as its original
                    // object: a number cell holding 10 becomes "10". Because match_results is
                    // passed by ref, evaluateMatchArray receives the variable itself rather than a
                    // copy of the reference.
                    evaluateMatchArray(total_arrays++, criteria1.ToString(), criteria_range1, ref match_results);
                }
                else { exit_loop = true; }
                // exit_loop is tested first, and && short-circuits. Once the flag is set,
                // criteria_range2[0, 0] is never read, so an omitted or null range past the
                // stopping point cannot throw.
                if (!exit_loop && !(criteria_range2[0, 0] is ExcelMissing) && !(criteria2 is ExcelMissing))
                {
                    // On a run where pair one was read, total_arrays is 1 here. This call
                    // therefore fills slot 1 and leaves the counter at 2.
                    evaluateMatchArray(total_arrays++, criteria2.ToString(), criteria_range2, ref match_results);
                }
                else { exit_loop = true; }
                // Both halves must be present. If criteria_range3 is given but criteria3 is
                // omitted, the else branch still sets exit_loop, and the partial pair is dropped
                // along with every later pair.
                if (!exit_loop && !(criteria_range3[0, 0] is ExcelMissing) && !(criteria3 is ExcelMissing))
                {
                    // ToString on a double uses the current culture. A criterion of 2.5 reaches
                    // evaluateMatchArray as "2,5" where the comma is the decimal separator, and as
                    // "2.5" elsewhere.
                    evaluateMatchArray(total_arrays++, criteria3.ToString(), criteria_range3, ref match_results);
                }
                else { exit_loop = true; }
                // A referenced empty cell arrives from Excel-DNA as ExcelEmpty, not ExcelMissing.
                // An empty cell used as criteria4 therefore counts as supplied, and the pair is
                // evaluated rather than ending the read.
                if (!exit_loop && !(criteria_range4[0, 0] is ExcelMissing) && !(criteria4 is ExcelMissing))
                {
                    // A boolean criterion is turned into text by bool.ToString, so TRUE becomes
                    // "True" and FALSE becomes "False" before the match test sees it.
                    evaluateMatchArray(total_arrays++, criteria4.ToString(), criteria_range4, ref match_results);
                }
                else { exit_loop = true; }
                // Only element [0, 0] of criteria_range5 is examined to decide whether it was
                // supplied. The rest of the range is left to evaluateMatchArray.
                if (!exit_loop && !(criteria_range5[0, 0] is ExcelMissing) && !(criteria5 is ExcelMissing))
                {
                    // The slab written for this pair has criteria_range1's dimensions, whatever
                    // size criteria_range5 has. The final scan reads only those coordinates.
                    evaluateMatchArray(total_arrays++, criteria5.ToString(), criteria_range5, ref match_results);
                }
                else { exit_loop = true; }
                // If criteria6 were null, the is test would be false, so the block would be
                // entered. The ToString call would then throw NullReferenceException, which the
                // catch turns into #VALUE!.
                if (!exit_loop && !(criteria_range6[0, 0] is ExcelMissing) && !(criteria6 is ExcelMissing))
                {
                    // With all earlier pairs supplied, total_arrays is 5 when this line runs. Pair
                    // six gets slot 5, and six slabs are then ANDed per position.
                    evaluateMatchArray(total_arrays++, criteria6.ToString(), criteria_range6, ref match_results);
                }
                else { exit_loop = true; }
                // A null criteria_range7 throws NullReferenceException at [0, 0] and yields
                // #VALUE!, unless exit_loop was already set. In that case short-circuiting skips
                // the read.
                if (!exit_loop && !(criteria_range7[0, 0] is ExcelMissing) && !(criteria7 is ExcelMissing))
                {
                    evaluateMatchArray(total_arrays++, criteria7.ToString(), criteria_range7, ref match_results);
                }
                else { exit_loop = true; }
                // From here on, each block repeats the same test for the next pair. The slot index
                // always equals the number of pairs already read, so slots are filled densely from
                // 0 without gaps.
                if (!exit_loop && !(criteria_range8[0, 0] is ExcelMissing) && !(criteria8 is ExcelMissing))
                {
                    // On a full run, total_arrays goes from 7 to 8 in this call. Slot 7 belongs to
                    // pair eight.
                    evaluateMatchArray(total_arrays++, criteria8.ToString(), criteria_range8, ref match_results);
                }
                else { exit_loop = true; }
                // If any earlier block set exit_loop, this test is false before the ExcelMissing
                // checks are even evaluated. In that case neither criteria_range9 nor criteria9 is
                // touched.
                if (!exit_loop && !(criteria_range9[0, 0] is ExcelMissing) && !(criteria9 is ExcelMissing))
                {
                    evaluateMatchArray(total_arrays++, criteria9.ToString(), criteria_range9, ref match_results);
                }
                else { exit_loop = true; }
                // Each extra pair adds one slab read per position in the final scan. For 1,000
                // positions with ten pairs used, the k loop performs 10,000 reads.
                if (!exit_loop && !(criteria_range10[0, 0] is ExcelMissing) && !(criteria10 is ExcelMissing))
                {
                    // Pair ten gets slot 9 when all nine earlier pairs were read. The counter
                    // reaches 10.
                    evaluateMatchArray(total_arrays++, criteria10.ToString(), criteria_range10, ref match_results);
                }
                else { exit_loop = true; }
                // The else branch only sets the flag and evaluates nothing. A missing eleventh
                // pair leaves slots 0 to 9 as the complete set of tests.
                if (!exit_loop && !(criteria_range11[0, 0] is ExcelMissing) && !(criteria11 is ExcelMissing))
                {
                    evaluateMatchArray(total_arrays++, criteria11.ToString(), criteria_range11, ref match_results);
                }
                else { exit_loop = true; }
                // No count of pairs is passed in. The number of tests used is found purely by
                // where the first omitted range or criterion sits in the argument list.
                if (!exit_loop && !(criteria_range12[0, 0] is ExcelMissing) && !(criteria12 is ExcelMissing))
                {
                    evaluateMatchArray(total_arrays++, criteria12.ToString(), criteria_range12, ref match_results);
                }
                else { exit_loop = true; }
                if (!exit_loop && !(criteria_range13[0, 0] is ExcelMissing) && !(criteria13 is ExcelMissing))
                {
                    evaluateMatchArray(total_arrays++, criteria13.ToString(), criteria_range13, ref match_results);
                }
                else { exit_loop = true; }
                if (!exit_loop && !(criteria_range14[0, 0] is ExcelMissing) && !(criteria14 is ExcelMissing))
                {
                    evaluateMatchArray(total_arrays++, criteria14.ToString(), criteria_range14, ref match_results);
                }
                else { exit_loop = true; }
                // Pair fifteen is reached only if pairs one to fourteen all had both a range and a
                // criterion that were not ExcelMissing.
                if (!exit_loop && !(criteria_range15[0, 0] is ExcelMissing) && !(criteria15 is ExcelMissing))
                {
                    // On a full run, slot 14 is written here and total_arrays becomes 15.
                    evaluateMatchArray(total_arrays++, criteria15.ToString(), criteria_range15, ref match_results);
                }
                else { exit_loop = true; }
                // Excel fills omitted trailing arguments with ExcelMissing values. A formula with
                // sixteen pairs therefore stops at pair seventeen's block, and pair sixteen is the
                // last one tested.
                if (!exit_loop && !(criteria_range16[0, 0] is ExcelMissing) && !(criteria16 is ExcelMissing))
                {
                    evaluateMatchArray(total_arrays++, criteria16.ToString(), criteria_range16, ref match_results);
                }
                else { exit_loop = true; }
                if (!exit_loop && !(criteria_range17[0, 0] is ExcelMissing) && !(criteria17 is ExcelMissing))
                {
                    evaluateMatchArray(total_arrays++, criteria17.ToString(), criteria_range17, ref match_results);
                }
                else { exit_loop = true; }
                if (!exit_loop && !(criteria_range18[0, 0] is ExcelMissing) && !(criteria18 is ExcelMissing))
                {
                    evaluateMatchArray(total_arrays++, criteria18.ToString(), criteria_range18, ref match_results);
                }
                else { exit_loop = true; }
                if (!exit_loop && !(criteria_range19[0, 0] is ExcelMissing) && !(criteria19 is ExcelMissing))
                {
                    evaluateMatchArray(total_arrays++, criteria19.ToString(), criteria_range19, ref match_results);
                }
                else { exit_loop = true; }
                // When this check fails, slots 19 to 125 stay all false. They are never read,
                // because the k loop stops at total_arrays.
                if (!exit_loop && !(criteria_range20[0, 0] is ExcelMissing) && !(criteria20 is ExcelMissing))
                {
                    // Pair twenty gets slot 19 on a full run, and the counter moves to 20.
                    evaluateMatchArray(total_arrays++, criteria20.ToString(), criteria_range20, ref match_results);
                }
                else { exit_loop = true; }
                if (!exit_loop && !(criteria_range21[0, 0] is ExcelMissing) && !(criteria21 is ExcelMissing))
                {
                    evaluateMatchArray(total_arrays++, criteria21.ToString(), criteria_range21, ref match_results);
                }
                else { exit_loop = true; }
                if (!exit_loop && !(criteria_range22[0, 0] is ExcelMissing) && !(criteria22 is ExcelMissing))
                {
                    evaluateMatchArray(total_arrays++, criteria22.ToString(), criteria_range22, ref match_results);
                }
                else { exit_loop = true; }
                if (!exit_loop && !(criteria_range23[0, 0] is ExcelMissing) && !(criteria23 is ExcelMissing))
                {
                    evaluateMatchArray(total_arrays++, criteria23.ToString(), criteria_range23, ref match_results);
                }
                else { exit_loop = true; }
                if (!exit_loop && !(criteria_range24[0, 0] is ExcelMissing) && !(criteria24 is ExcelMissing))
                {
                    evaluateMatchArray(total_arrays++, criteria24.ToString(), criteria_range24, ref match_results);
                }
                else { exit_loop = true; }
                // The same short-circuit order applies as for earlier pairs. The flag is tested
                // first, then the range's first element, then the criterion.
                if (!exit_loop && !(criteria_range25[0, 0] is ExcelMissing) && !(criteria25 is ExcelMissing))
                {
                    evaluateMatchArray(total_arrays++, criteria25.ToString(), criteria_range25, ref match_results);
                }
                else { exit_loop = true; }
                if (!exit_loop && !(criteria_range26[0, 0] is ExcelMissing) && !(criteria26 is ExcelMissing))
                {
                    evaluateMatchArray(total_arrays++, criteria26.ToString(), criteria_range26, ref match_results);
                }
                else { exit_loop = true; }
                if (!exit_loop && !(criteria_range27[0, 0] is ExcelMissing) && !(criteria27 is ExcelMissing))
                {
                    evaluateMatchArray(total_arrays++, criteria27.ToString(), criteria_range27, ref match_results);
                }
                else { exit_loop = true; }
                if (!exit_loop && !(criteria_range28[0, 0] is ExcelMissing) && !(criteria28 is ExcelMissing))
                {
                    evaluateMatchArray(total_arrays++, criteria28.ToString(), criteria_range28, ref match_results);
                }
                else { exit_loop = true; }
                if (!exit_loop && !(criteria_range29[0, 0] is ExcelMissing) && !(criteria29 is ExcelMissing))
                {
                    evaluateMatchArray(total_arrays++, criteria29.ToString(), criteria_range29, ref match_results);
                }
                else { exit_loop = true; }
                // Thirty pairs used means thirty ANDed slabs per position. A position that fails
                // any one of them is excluded, whatever the other twenty-nine report.
                if (!exit_loop && !(criteria_range30[0, 0] is ExcelMissing) && !(criteria30 is ExcelMissing))
                {
                    // total_arrays is 29 before this call on a full run, so slot 29 holds pair
                    // thirty.
                    evaluateMatchArray(total_arrays++, criteria30.ToString(), criteria_range30, ref match_results);
                }
                else { exit_loop = true; }
                if (!exit_loop && !(criteria_range31[0, 0] is ExcelMissing) && !(criteria31 is ExcelMissing))
                {
                    evaluateMatchArray(total_arrays++, criteria31.ToString(), criteria_range31, ref match_results);
                }
                else { exit_loop = true; }
                if (!exit_loop && !(criteria_range32[0, 0] is ExcelMissing) && !(criteria32 is ExcelMissing))
                {
                    evaluateMatchArray(total_arrays++, criteria32.ToString(), criteria_range32, ref match_results);
                }
                else { exit_loop = true; }
                if (!exit_loop && !(criteria_range33[0, 0] is ExcelMissing) && !(criteria33 is ExcelMissing))
                {
                    evaluateMatchArray(total_arrays++, criteria33.ToString(), criteria_range33, ref match_results);
                }
                else { exit_loop = true; }
                if (!exit_loop && !(criteria_range34[0, 0] is ExcelMissing) && !(criteria34 is ExcelMissing))
                {
                    evaluateMatchArray(total_arrays++, criteria34.ToString(), criteria_range34, ref match_results);
                }
                else { exit_loop = true; }
                if (!exit_loop && !(criteria_range35[0, 0] is ExcelMissing) && !(criteria35 is ExcelMissing))
                {
                    evaluateMatchArray(total_arrays++, criteria35.ToString(), criteria_range35, ref match_results);
                }
                else { exit_loop = true; }
                if (!exit_loop && !(criteria_range36[0, 0] is ExcelMissing) && !(criteria36 is ExcelMissing))
                {
                    evaluateMatchArray(total_arrays++, criteria36.ToString(), criteria_range36, ref match_results);
                }
                else { exit_loop = true; }
                if (!exit_loop && !(criteria_range37[0, 0] is ExcelMissing) && !(criteria37 is ExcelMissing))
                {
                    evaluateMatchArray(total_arrays++, criteria37.ToString(), criteria_range37, ref match_results);
                }
                else { exit_loop = true; }
                if (!exit_loop && !(criteria_range38[0, 0] is ExcelMissing) && !(criteria38 is ExcelMissing))
                {
                    evaluateMatchArray(total_arrays++, criteria38.ToString(), criteria_range38, ref match_results);
                }
                else { exit_loop = true; }
                if (!exit_loop && !(criteria_range39[0, 0] is ExcelMissing) && !(criteria39 is ExcelMissing))
                {
                    evaluateMatchArray(total_arrays++, criteria39.ToString(), criteria_range39, ref match_results);
                }
                else { exit_loop = true; }
                // Pair forty is read only on a formula that lists at least forty complete pairs
                // with no gap before it.
                if (!exit_loop && !(criteria_range40[0, 0] is ExcelMissing) && !(criteria40 is ExcelMissing))
                {
                    // Slot 39 receives pair forty's results when every earlier pair was read.
                    evaluateMatchArray(total_arrays++, criteria40.ToString(), criteria_range40, ref match_results);
                }
                else { exit_loop = true; }
                if (!exit_loop && !(criteria_range41[0, 0] is ExcelMissing) && !(criteria41 is ExcelMissing))
                {
                    evaluateMatchArray(total_arrays++, criteria41.ToString(), criteria_range41, ref match_results);
                }
                else { exit_loop = true; }
                if (!exit_loop && !(criteria_range42[0, 0] is ExcelMissing) && !(criteria42 is ExcelMissing))
                {
                    evaluateMatchArray(total_arrays++, criteria42.ToString(), criteria_range42, ref match_results);
                }
                else { exit_loop = true; }
                if (!exit_loop && !(criteria_range43[0, 0] is ExcelMissing) && !(criteria43 is ExcelMissing))
                {
                    evaluateMatchArray(total_arrays++, criteria43.ToString(), criteria_range43, ref match_results);
                }
                else { exit_loop = true; }
                if (!exit_loop && !(criteria_range44[0, 0] is ExcelMissing) && !(criteria44 is ExcelMissing))
                {
                    evaluateMatchArray(total_arrays++, criteria44.ToString(), criteria_range44, ref match_results);
                }
                else { exit_loop = true; }
                if (!exit_loop && !(criteria_range45[0, 0] is ExcelMissing) && !(criteria45 is ExcelMissing))
                {
                    evaluateMatchArray(total_arrays++, criteria45.ToString(), criteria_range45, ref match_results);
                }
                else { exit_loop = true; }
                if (!exit_loop && !(criteria_range46[0, 0] is ExcelMissing) && !(criteria46 is ExcelMissing))
                {
                    evaluateMatchArray(total_arrays++, criteria46.ToString(), criteria_range46, ref match_results);
                }
                else { exit_loop = true; }
                if (!exit_loop && !(criteria_range47[0, 0] is ExcelMissing) && !(criteria47 is ExcelMissing))
                {
                    evaluateMatchArray(total_arrays++, criteria47.ToString(), criteria_range47, ref match_results);
                }
                else { exit_loop = true; }
                if (!exit_loop && !(criteria_range48[0, 0] is ExcelMissing) && !(criteria48 is ExcelMissing))
                {
                    evaluateMatchArray(total_arrays++, criteria48.ToString(), criteria_range48, ref match_results);
                }
                else { exit_loop = true; }
                if (!exit_loop && !(criteria_range49[0, 0] is ExcelMissing) && !(criteria49 is ExcelMissing))
                {
                    evaluateMatchArray(total_arrays++, criteria49.ToString(), criteria_range49, ref match_results);
                }
                else { exit_loop = true; }
                // A formula that supplies fifty pairs still allocates all 126 slabs at the start.
                // The allocation size depends only on criteria_range1's shape.
                if (!exit_loop && !(criteria_range50[0, 0] is ExcelMissing) && !(criteria50 is ExcelMissing))
                {
                    // Pair fifty's slot is 49 on a full run, and the counter moves to 50.
                    evaluateMatchArray(total_arrays++, criteria50.ToString(), criteria_range50, ref match_results);
                }
                else { exit_loop = true; }
                if (!exit_loop && !(criteria_range51[0, 0] is ExcelMissing) && !(criteria51 is ExcelMissing))
                {
                    evaluateMatchArray(total_arrays++, criteria51.ToString(), criteria_range51, ref match_results);
                }
                else { exit_loop = true; }
                if (!exit_loop && !(criteria_range52[0, 0] is ExcelMissing) && !(criteria52 is ExcelMissing))
                {
                    evaluateMatchArray(total_arrays++, criteria52.ToString(), criteria_range52, ref match_results);
                }
                else { exit_loop = true; }
                if (!exit_loop && !(criteria_range53[0, 0] is ExcelMissing) && !(criteria53 is ExcelMissing))
                {
                    evaluateMatchArray(total_arrays++, criteria53.ToString(), criteria_range53, ref match_results);
                }
                else { exit_loop = true; }
                if (!exit_loop && !(criteria_range54[0, 0] is ExcelMissing) && !(criteria54 is ExcelMissing))
                {
                    evaluateMatchArray(total_arrays++, criteria54.ToString(), criteria_range54, ref match_results);
                }
                else { exit_loop = true; }
                if (!exit_loop && !(criteria_range55[0, 0] is ExcelMissing) && !(criteria55 is ExcelMissing))
                {
                    evaluateMatchArray(total_arrays++, criteria55.ToString(), criteria_range55, ref match_results);
                }
                else { exit_loop = true; }
                if (!exit_loop && !(criteria_range56[0, 0] is ExcelMissing) && !(criteria56 is ExcelMissing))
                {
                    evaluateMatchArray(total_arrays++, criteria56.ToString(), criteria_range56, ref match_results);
                }
                else { exit_loop = true; }
                if (!exit_loop && !(criteria_range57[0, 0] is ExcelMissing) && !(criteria57 is ExcelMissing))
                {
                    evaluateMatchArray(total_arrays++, criteria57.ToString(), criteria_range57, ref match_results);
                }
                else { exit_loop = true; }
                if (!exit_loop && !(criteria_range58[0, 0] is ExcelMissing) && !(criteria58 is ExcelMissing))
                {
                    evaluateMatchArray(total_arrays++, criteria58.ToString(), criteria_range58, ref match_results);
                }
                else { exit_loop = true; }
                if (!exit_loop && !(criteria_range59[0, 0] is ExcelMissing) && !(criteria59 is ExcelMissing))
                {
                    evaluateMatchArray(total_arrays++, criteria59.ToString(), criteria_range59, ref match_results);
                }
                else { exit_loop = true; }
                // Reaching this block with exit_loop still false means sixty earlier checks have
                // all passed.
                if (!exit_loop && !(criteria_range60[0, 0] is ExcelMissing) && !(criteria60 is ExcelMissing))
                {
                    evaluateMatchArray(total_arrays++, criteria60.ToString(), criteria_range60, ref match_results);
                }
                else { exit_loop = true; }
                if (!exit_loop && !(criteria_range61[0, 0] is ExcelMissing) && !(criteria61 is ExcelMissing))
                {
                    evaluateMatchArray(total_arrays++, criteria61.ToString(), criteria_range61, ref match_results);
                }
                else { exit_loop = true; }
                if (!exit_loop && !(criteria_range62[0, 0] is ExcelMissing) && !(criteria62 is ExcelMissing))
                {
                    evaluateMatchArray(total_arrays++, criteria62.ToString(), criteria_range62, ref match_results);
                }
                else { exit_loop = true; }
                if (!exit_loop && !(criteria_range63[0, 0] is ExcelMissing) && !(criteria63 is ExcelMissing))
                {
                    evaluateMatchArray(total_arrays++, criteria63.ToString(), criteria_range63, ref match_results);
                }
                else { exit_loop = true; }
                // Pair sixty-four follows the same rule. A partial pair here ends reading, and
                // slot 63 stays false and unread.
                if (!exit_loop && !(criteria_range64[0, 0] is ExcelMissing) && !(criteria64 is ExcelMissing))
                {
                    evaluateMatchArray(total_arrays++, criteria64.ToString(), criteria_range64, ref match_results);
                }
                else { exit_loop = true; }
                if (!exit_loop && !(criteria_range65[0, 0] is ExcelMissing) && !(criteria65 is ExcelMissing))
                {
                    evaluateMatchArray(total_arrays++, criteria65.ToString(), criteria_range65, ref match_results);
                }
                else { exit_loop = true; }
                if (!exit_loop && !(criteria_range66[0, 0] is ExcelMissing) && !(criteria66 is ExcelMissing))
                {
                    evaluateMatchArray(total_arrays++, criteria66.ToString(), criteria_range66, ref match_results);
                }
                else { exit_loop = true; }
                if (!exit_loop && !(criteria_range67[0, 0] is ExcelMissing) && !(criteria67 is ExcelMissing))
                {
                    evaluateMatchArray(total_arrays++, criteria67.ToString(), criteria_range67, ref match_results);
                }
                else { exit_loop = true; }
                if (!exit_loop && !(criteria_range68[0, 0] is ExcelMissing) && !(criteria68 is ExcelMissing))
                {
                    evaluateMatchArray(total_arrays++, criteria68.ToString(), criteria_range68, ref match_results);
                }
                else { exit_loop = true; }
                if (!exit_loop && !(criteria_range69[0, 0] is ExcelMissing) && !(criteria69 is ExcelMissing))
                {
                    evaluateMatchArray(total_arrays++, criteria69.ToString(), criteria_range69, ref match_results);
                }
                else { exit_loop = true; }
                // Omitting pair seventy after sixty-nine complete pairs stops the read with
                // total_arrays at 69.
                if (!exit_loop && !(criteria_range70[0, 0] is ExcelMissing) && !(criteria70 is ExcelMissing))
                {
                    evaluateMatchArray(total_arrays++, criteria70.ToString(), criteria_range70, ref match_results);
                }
                else { exit_loop = true; }
                if (!exit_loop && !(criteria_range71[0, 0] is ExcelMissing) && !(criteria71 is ExcelMissing))
                {
                    evaluateMatchArray(total_arrays++, criteria71.ToString(), criteria_range71, ref match_results);
                }
                else { exit_loop = true; }
                if (!exit_loop && !(criteria_range72[0, 0] is ExcelMissing) && !(criteria72 is ExcelMissing))
                {
                    evaluateMatchArray(total_arrays++, criteria72.ToString(), criteria_range72, ref match_results);
                }
                else { exit_loop = true; }
                if (!exit_loop && !(criteria_range73[0, 0] is ExcelMissing) && !(criteria73 is ExcelMissing))
                {
                    evaluateMatchArray(total_arrays++, criteria73.ToString(), criteria_range73, ref match_results);
                }
                else { exit_loop = true; }
                if (!exit_loop && !(criteria_range74[0, 0] is ExcelMissing) && !(criteria74 is ExcelMissing))
                {
                    evaluateMatchArray(total_arrays++, criteria74.ToString(), criteria_range74, ref match_results);
                }
                else { exit_loop = true; }
                // The criterion is converted with ToString only after both ExcelMissing checks
                // pass. An omitted criterion is never turned into text.
                if (!exit_loop && !(criteria_range75[0, 0] is ExcelMissing) && !(criteria75 is ExcelMissing))
                {
                    evaluateMatchArray(total_arrays++, criteria75.ToString(), criteria_range75, ref match_results);
                }
                else { exit_loop = true; }
                if (!exit_loop && !(criteria_range76[0, 0] is ExcelMissing) && !(criteria76 is ExcelMissing))
                {
                    evaluateMatchArray(total_arrays++, criteria76.ToString(), criteria_range76, ref match_results);
                }
                else { exit_loop = true; }
                if (!exit_loop && !(criteria_range77[0, 0] is ExcelMissing) && !(criteria77 is ExcelMissing))
                {
                    evaluateMatchArray(total_arrays++, criteria77.ToString(), criteria_range77, ref match_results);
                }
                else { exit_loop = true; }
                if (!exit_loop && !(criteria_range78[0, 0] is ExcelMissing) && !(criteria78 is ExcelMissing))
                {
                    evaluateMatchArray(total_arrays++, criteria78.ToString(), criteria_range78, ref match_results);
                }
                else { exit_loop = true; }
                if (!exit_loop && !(criteria_range79[0, 0] is ExcelMissing) && !(criteria79 is ExcelMissing))
                {
                    evaluateMatchArray(total_arrays++, criteria79.ToString(), criteria_range79, ref match_results);
                }
                else { exit_loop = true; }
                // From pair eighty onward, each block reached on a full run adds one more slab to
                // an AND chain that is already eighty long.
                if (!exit_loop && !(criteria_range80[0, 0] is ExcelMissing) && !(criteria80 is ExcelMissing))
                {
                    evaluateMatchArray(total_arrays++, criteria80.ToString(), criteria_range80, ref match_results);
                }
                else { exit_loop = true; }
                if (!exit_loop && !(criteria_range81[0, 0] is ExcelMissing) && !(criteria81 is ExcelMissing))
                {
                    evaluateMatchArray(total_arrays++, criteria81.ToString(), criteria_range81, ref match_results);
                }
                else { exit_loop = true; }
                if (!exit_loop && !(criteria_range82[0, 0] is ExcelMissing) && !(criteria82 is ExcelMissing))
                {
                    evaluateMatchArray(total_arrays++, criteria82.ToString(), criteria_range82, ref match_results);
                }
                else { exit_loop = true; }
                if (!exit_loop && !(criteria_range83[0, 0] is ExcelMissing) && !(criteria83 is ExcelMissing))
                {
                    evaluateMatchArray(total_arrays++, criteria83.ToString(), criteria_range83, ref match_results);
                }
                else { exit_loop = true; }
                if (!exit_loop && !(criteria_range84[0, 0] is ExcelMissing) && !(criteria84 is ExcelMissing))
                {
                    evaluateMatchArray(total_arrays++, criteria84.ToString(), criteria_range84, ref match_results);
                }
                else { exit_loop = true; }
                if (!exit_loop && !(criteria_range85[0, 0] is ExcelMissing) && !(criteria85 is ExcelMissing))
                {
                    evaluateMatchArray(total_arrays++, criteria85.ToString(), criteria_range85, ref match_results);
                }
                else { exit_loop = true; }
                if (!exit_loop && !(criteria_range86[0, 0] is ExcelMissing) && !(criteria86 is ExcelMissing))
                {
                    evaluateMatchArray(total_arrays++, criteria86.ToString(), criteria_range86, ref match_results);
                }
                else { exit_loop = true; }
                if (!exit_loop && !(criteria_range87[0, 0] is ExcelMissing) && !(criteria87 is ExcelMissing))
                {
                    evaluateMatchArray(total_arrays++, criteria87.ToString(), criteria_range87, ref match_results);
                }
                else { exit_loop = true; }
                if (!exit_loop && !(criteria_range88[0, 0] is ExcelMissing) && !(criteria88 is ExcelMissing))
                {
                    evaluateMatchArray(total_arrays++, criteria88.ToString(), criteria_range88, ref match_results);
                }
                else { exit_loop = true; }
                if (!exit_loop && !(criteria_range89[0, 0] is ExcelMissing) && !(criteria89 is ExcelMissing))
                {
                    evaluateMatchArray(total_arrays++, criteria89.ToString(), criteria_range89, ref match_results);
                }
                else { exit_loop = true; }
                // Pair ninety is tested only if nothing earlier set exit_loop. A single missing
                // value anywhere in pairs one to eighty-nine skips this block.
                if (!exit_loop && !(criteria_range90[0, 0] is ExcelMissing) && !(criteria90 is ExcelMissing))
                {
                    evaluateMatchArray(total_arrays++, criteria90.ToString(), criteria_range90, ref match_results);
                }
                else { exit_loop = true; }
                if (!exit_loop && !(criteria_range91[0, 0] is ExcelMissing) && !(criteria91 is ExcelMissing))
                {
                    evaluateMatchArray(total_arrays++, criteria91.ToString(), criteria_range91, ref match_results);
                }
                else { exit_loop = true; }
                if (!exit_loop && !(criteria_range92[0, 0] is ExcelMissing) && !(criteria92 is ExcelMissing))
                {
                    evaluateMatchArray(total_arrays++, criteria92.ToString(), criteria_range92, ref match_results);
                }
                else { exit_loop = true; }
                if (!exit_loop && !(criteria_range93[0, 0] is ExcelMissing) && !(criteria93 is ExcelMissing))
                {
                    evaluateMatchArray(total_arrays++, criteria93.ToString(), criteria_range93, ref match_results);
                }
                else { exit_loop = true; }
                if (!exit_loop && !(criteria_range94[0, 0] is ExcelMissing) && !(criteria94 is ExcelMissing))
                {
                    evaluateMatchArray(total_arrays++, criteria94.ToString(), criteria_range94, ref match_results);
                }
                else { exit_loop = true; }
                if (!exit_loop && !(criteria_range95[0, 0] is ExcelMissing) && !(criteria95 is ExcelMissing))
                {
                    evaluateMatchArray(total_arrays++, criteria95.ToString(), criteria_range95, ref match_results);
                }
                else { exit_loop = true; }
                if (!exit_loop && !(criteria_range96[0, 0] is ExcelMissing) && !(criteria96 is ExcelMissing))
                {
                    evaluateMatchArray(total_arrays++, criteria96.ToString(), criteria_range96, ref match_results);
                }
                else { exit_loop = true; }
                if (!exit_loop && !(criteria_range97[0, 0] is ExcelMissing) && !(criteria97 is ExcelMissing))
                {
                    evaluateMatchArray(total_arrays++, criteria97.ToString(), criteria_range97, ref match_results);
                }
                else { exit_loop = true; }
                if (!exit_loop && !(criteria_range98[0, 0] is ExcelMissing) && !(criteria98 is ExcelMissing))
                {
                    evaluateMatchArray(total_arrays++, criteria98.ToString(), criteria_range98, ref match_results);
                }
                else { exit_loop = true; }
                // When this block is reached on a full run, total_arrays is 98.
                if (!exit_loop && !(criteria_range99[0, 0] is ExcelMissing) && !(criteria99 is ExcelMissing))
                {
                    evaluateMatchArray(total_arrays++, criteria99.ToString(), criteria_range99, ref match_results);
                }
                else { exit_loop = true; }
                // Pair one hundred uses slot 99 when all ninety-nine earlier pairs were read.
                if (!exit_loop && !(criteria_range100[0, 0] is ExcelMissing) && !(criteria100 is ExcelMissing))
                {
                    // After this call on a full run, total_arrays is 100, and a hundred slabs are
                    // ANDed at each position.
                    evaluateMatchArray(total_arrays++, criteria100.ToString(), criteria_range100, ref match_results);
                }
                else { exit_loop = true; }
                if (!exit_loop && !(criteria_range101[0, 0] is ExcelMissing) && !(criteria101 is ExcelMissing))
                {
                    evaluateMatchArray(total_arrays++, criteria101.ToString(), criteria_range101, ref match_results);
                }
                else { exit_loop = true; }
                if (!exit_loop && !(criteria_range102[0, 0] is ExcelMissing) && !(criteria102 is ExcelMissing))
                {
                    evaluateMatchArray(total_arrays++, criteria102.ToString(), criteria_range102, ref match_results);
                }
                else { exit_loop = true; }
                if (!exit_loop && !(criteria_range103[0, 0] is ExcelMissing) && !(criteria103 is ExcelMissing))
                {
                    evaluateMatchArray(total_arrays++, criteria103.ToString(), criteria_range103, ref match_results);
                }
                else { exit_loop = true; }
                if (!exit_loop && !(criteria_range104[0, 0] is ExcelMissing) && !(criteria104 is ExcelMissing))
                {
                    evaluateMatchArray(total_arrays++, criteria104.ToString(), criteria_range104, ref match_results);
                }
                else { exit_loop = true; }
                if (!exit_loop && !(criteria_range105[0, 0] is ExcelMissing) && !(criteria105 is ExcelMissing))
                {
                    evaluateMatchArray(total_arrays++, criteria105.ToString(), criteria_range105, ref match_results);
                }
                else { exit_loop = true; }
                if (!exit_loop && !(criteria_range106[0, 0] is ExcelMissing) && !(criteria106 is ExcelMissing))
                {
                    evaluateMatchArray(total_arrays++, criteria106.ToString(), criteria_range106, ref match_results);
                }
                else { exit_loop = true; }
                if (!exit_loop && !(criteria_range107[0, 0] is ExcelMissing) && !(criteria107 is ExcelMissing))
                {
                    evaluateMatchArray(total_arrays++, criteria107.ToString(), criteria_range107, ref match_results);
                }
                else { exit_loop = true; }
                if (!exit_loop && !(criteria_range108[0, 0] is ExcelMissing) && !(criteria108 is ExcelMissing))
                {
                    evaluateMatchArray(total_arrays++, criteria108.ToString(), criteria_range108, ref match_results);
                }
                else { exit_loop = true; }
                if (!exit_loop && !(criteria_range109[0, 0] is ExcelMissing) && !(criteria109 is ExcelMissing))
                {
                    evaluateMatchArray(total_arrays++, criteria109.ToString(), criteria_range109, ref match_results);
                }
                else { exit_loop = true; }
                // The first dimension of match_results is 126. Every slot index this chain can
                // produce, at most 125, fits within it.
                if (!exit_loop && !(criteria_range110[0, 0] is ExcelMissing) && !(criteria110 is ExcelMissing))
                {
                    evaluateMatchArray(total_arrays++, criteria110.ToString(), criteria_range110, ref match_results);
                }
                else { exit_loop = true; }
                if (!exit_loop && !(criteria_range111[0, 0] is ExcelMissing) && !(criteria111 is ExcelMissing))
                {
                    evaluateMatchArray(total_arrays++, criteria111.ToString(), criteria_range111, ref match_results);
                }
                else { exit_loop = true; }
                if (!exit_loop && !(criteria_range112[0, 0] is ExcelMissing) && !(criteria112 is ExcelMissing))
                {
                    evaluateMatchArray(total_arrays++, criteria112.ToString(), criteria_range112, ref match_results);
                }
                else { exit_loop = true; }
                if (!exit_loop && !(criteria_range113[0, 0] is ExcelMissing) && !(criteria113 is ExcelMissing))
                {
                    evaluateMatchArray(total_arrays++, criteria113.ToString(), criteria_range113, ref match_results);
                }
                else { exit_loop = true; }
                if (!exit_loop && !(criteria_range114[0, 0] is ExcelMissing) && !(criteria114 is ExcelMissing))
                {
                    evaluateMatchArray(total_arrays++, criteria114.ToString(), criteria_range114, ref match_results);
                }
                else { exit_loop = true; }
                if (!exit_loop && !(criteria_range115[0, 0] is ExcelMissing) && !(criteria115 is ExcelMissing))
                {
                    evaluateMatchArray(total_arrays++, criteria115.ToString(), criteria_range115, ref match_results);
                }
                else { exit_loop = true; }
                if (!exit_loop && !(criteria_range116[0, 0] is ExcelMissing) && !(criteria116 is ExcelMissing))
                {
                    evaluateMatchArray(total_arrays++, criteria116.ToString(), criteria_range116, ref match_results);
                }
                else { exit_loop = true; }
                if (!exit_loop && !(criteria_range117[0, 0] is ExcelMissing) && !(criteria117 is ExcelMissing))
                {
                    evaluateMatchArray(total_arrays++, criteria117.ToString(), criteria_range117, ref match_results);
                }
                else { exit_loop = true; }
                if (!exit_loop && !(criteria_range118[0, 0] is ExcelMissing) && !(criteria118 is ExcelMissing))
                {
                    evaluateMatchArray(total_arrays++, criteria118.ToString(), criteria_range118, ref match_results);
                }
                else { exit_loop = true; }
                if (!exit_loop && !(criteria_range119[0, 0] is ExcelMissing) && !(criteria119 is ExcelMissing))
                {
                    evaluateMatchArray(total_arrays++, criteria119.ToString(), criteria_range119, ref match_results);
                }
                else { exit_loop = true; }
                // Pair one hundred twenty is read only after a run of one hundred nineteen
                // complete pairs.
                if (!exit_loop && !(criteria_range120[0, 0] is ExcelMissing) && !(criteria120 is ExcelMissing))
                {
                    evaluateMatchArray(total_arrays++, criteria120.ToString(), criteria_range120, ref match_results);
                }
                else { exit_loop = true; }
                if (!exit_loop && !(criteria_range121[0, 0] is ExcelMissing) && !(criteria121 is ExcelMissing))
                {
                    evaluateMatchArray(total_arrays++, criteria121.ToString(), criteria_range121, ref match_results);
                }
                else { exit_loop = true; }
                if (!exit_loop && !(criteria_range122[0, 0] is ExcelMissing) && !(criteria122 is ExcelMissing))
                {
                    evaluateMatchArray(total_arrays++, criteria122.ToString(), criteria_range122, ref match_results);
                }
                else { exit_loop = true; }
                if (!exit_loop && !(criteria_range123[0, 0] is ExcelMissing) && !(criteria123 is ExcelMissing))
                {
                    evaluateMatchArray(total_arrays++, criteria123.ToString(), criteria_range123, ref match_results);
                }
                else { exit_loop = true; }
                if (!exit_loop && !(criteria_range124[0, 0] is ExcelMissing) && !(criteria124 is ExcelMissing))
                {
                    evaluateMatchArray(total_arrays++, criteria124.ToString(), criteria_range124, ref match_results);
                }
                else { exit_loop = true; }
                // The next-to-last pair. On a full run total_arrays is 124 here, so slot 124 is
                // written.
                if (!exit_loop && !(criteria_range125[0, 0] is ExcelMissing) && !(criteria125 is ExcelMissing))
                {
                    evaluateMatchArray(total_arrays++, criteria125.ToString(), criteria_range125, ref match_results);
                }
                else { exit_loop = true; }
                // This is the last pair. Its slot index can be at most 125, the top index of
                // match_results, so the counter can never index past the allocated slabs.
                if (!exit_loop && !(criteria_range126[0, 0] is ExcelMissing) && !(criteria126 is ExcelMissing))
                {
                    // After this call on a full run, total_arrays is 126 and every slab has been
                    // written. No block follows, so the flag this pair's else branch might set is
                    // not read again.
                    evaluateMatchArray(total_arrays++, criteria126.ToString(), criteria_range126, ref match_results);
                }
                else { exit_loop = true; }

                // The scan covers criteria_range1's rows and columns in row-major order. min_range
                // is indexed only at positions that pass every test. A smaller min_range therefore
                // causes #VALUE! only when a matching position falls outside it. A larger
                // min_range simply has its extra cells ignored.
                for (int i = 0; i < criteria_range1.GetLength(0); i++)
                    for (int j = 0; j < criteria_range1.GetLength(1); j++)
                    {
                        // Slot 0 acts as a guard. With no pair read, total_arrays is 0, and the
                        // AND loop below would leave meets_all_criteria true at every position,
                        // counting every double in min_range. Because slot 0 is all false in that
                        // case, this test rejects each position, and the result is 0.
                        if (match_results[0, i, j])
                        {
                            // Starts true because it is the identity value for AND. If any slot
                            // read below is false, the result becomes false.
                            bool meets_all_criteria = true;
                            // Reads only slots 0 to total_arrays - 1. Slabs for unused pairs stay
                            // all false from the allocation, so reading them would reject every
                            // position. Stopping at total_arrays keeps unused pairs from vetoing
                            // matches.
                            for (int k = 0; k < total_arrays; k++)
                            {
                                // The loop does not break early, so every used slab is read even
                                // after a false. Example: total_arrays is 3 and the slots at one
                                // position hold true, false, true. The value becomes false at k =
                                // 1 and stays false.
                                meets_all_criteria = meets_all_criteria && match_results[k, i, j];
                            }
                            // True only when every used pair passed at this position. A single
                            // failing pair excludes the position's min_range cell.
                            if (meets_all_criteria)
                            {
                                // Only a min_range cell that holds a double is taken. A matching
                                // row whose cell is text, a boolean, an empty cell or an error
                                // value is ignored, as Excel's MINIFS ignores it. Example:
                                // min_range {5; "x"; 3} with all three rows matching gives 3.
                                // Excel passes worksheet numbers as double, so plain numeric cells
                                // unbox without conversion.
                                res = min_range[i, j] is double && (double)min_range[i, j] < res ? (double)min_range[i, j] : res;
                            }

                        }
                    }
                // The conditional mixes the int literal 0 with a double, so the expression is
                // double. "No matching number" therefore returns a boxed 0.0. Example: every
                // matching cell holds text, res stays Double.MaxValue, and Excel shows 0, the same
                // as a real minimum of zero.
                return res == double.MaxValue ? 0 : res;
            }
            catch
            {
                // Every failure is reported as #VALUE!: out-of-range indexing from mismatched
                // range sizes, or any exception from evaluateMatchArray. No partial result is returned once an exception occurs.
                return ExcelError.ExcelErrorValue;
            }
            
        }




    }
}
