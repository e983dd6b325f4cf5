/*
 * Two Excel worksheet functions exposed through Excel-DNA, both built on a fresh System.Random
 * seeded from a new GUID on every call. pwrRANDOMTEXT first adjusts its word-count arguments, then
 * picks a random start position and a random count, and joins consecutive slices of a fixed Lorem
 * Ipsum passage into one capitalised sentence. pwrRANDFROMRANGE receives a two-dimensional array
 * of cell values and returns the value at a random row and column. Both return #NAME? when the
 * shared expired flag is set and licensed is not, and #VALUE! when anything inside their try block
 * throws.
 */
using System;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using ExcelDna.Integration;
using Microsoft.Win32;
using System.Globalization;
using System.Web;
using System.Windows.Forms.DataVisualization.Charting;

namespace CalriBex
{
    public static partial class WBFunctions
    {
        /// <summary>
        /// Builds a sentence from a run of adjacent slices of the fixed text, so the words keep
        /// their original order and punctuation rather than being shuffled.
        /// </summary>
        [ExcelFunction(

            Description = "pwrRANDOMTEXT returns random words from the Lorem Ipsum text.",
            Category = "QuanoRex",
            HelpTopic = "https://docs.example/help-support/excel-function-reference/excel-randomizer/pwrrandomtext/"
        )]

        public static object pwrRANDOMTEXT([ExcelArgument(Name = "[maxwords]", Description = "the maximum number of words to be returned (20 is the default)")] int maxwords = 10, [ExcelArgument(Name = "[minwords]", Description = "the minimum number of words to be returned (1 is the default)")] int minwords = 1)
        {
            // This check sits outside the try, so it runs before any argument handling.
            if (expired && !licensed) { return ExcelError.ExcelErrorName; }

            // Any exception in the body, such as an index past the end of the offsets table, is
            // turned into #VALUE! by the catch below.
            try
            {
                if (maxwords <= 0) { maxwords = 10; }
                if (minwords <= 0) { minwords = 1; }
                // If minwords exceeds maxwords, only minwords is reset, so minwords 5 and maxwords
                // 3 become a range of 1 to 3 words.
                if (minwords > maxwords) { minwords = 1; }

                string randtext = string.Empty;
                // The first eight characters of a GUID string are hex digits, which fill exactly
                // 32 bits and parse with HexNumber into an int seed, so each call gets its own
                // seed.
                System.Random rand = new System.Random(int.Parse(System.Guid.NewGuid().ToString().Substring(0, 8), NumberStyles.HexNumber));
                // Starting slice index, 0 to 499 inclusive, since the upper bound of Next is
                // exclusive.
                int cur_pos = rand.Next(0, 500);
                // The upper bound of Next is exclusive, hence the + 1. With minwords 1 and maxwords
                // 10 the count is 1 to 10. Because minwords is at least 1 here, at least one word
                // is always taken.
                maxwords = rand.Next(minwords, maxwords + 1);

                int arr_len = 512;
                string text = "Lorem ipsum dolor sit amet, consectetur adipiscing elit. Nullam rhoncus lorem ligula, sed ultricies quam faucibus lobortis. Duis mattis ante nunc. Nam pharetra lacus vel leo laoreet pretium. Duis tristique iaculis fringilla. Cras elit dui, iaculis ultrices rhoncus at, accumsan at nunc. Vestibulum aliquet eros sit amet nibh tempor, eleifend blandit orci sodales. Nullam et odio vestibulum, mattis odio eget, fermentum lorem. Integer vel nisi placerat, dictum diam sit amet, ornare nisi. Morbi nec condimentum leo, vel faucibus magna. Nullam tincidunt viverra consectetur. Donec dictum interdum mi, sed consectetur nibh ornare ac. Suspendisse at mauris fermentum, vestibulum nunc id, adipiscing lectus. Cras lorem lorem, fermentum sed elementum ut, elementum ut lectus. Praesent tincidunt eget lacus ac pellentesque. Donec eu mauris volutpat, hendrerit dui sit amet, faucibus est. Duis mattis, tellus vel fermentum rutrum, nibh purus egestas dui, eu porttitor urna justo a dolor. Sed eget mauris lorem. Praesent cursus est purus, vel posuere leo tincidunt non. In imperdiet orci id dui viverra tempor. Phasellus porta orci laoreet condimentum vulputate. Mauris dignissim odio sit amet ullamcorper lobortis. Vivamus pulvinar, enim vitae iaculis vehicula, purus sapien interdum tellus, viverra congue diam tortor sed quam. Pellentesque et pulvinar dolor. Suspendisse euismod mauris vehicula est sagittis convallis. Nunc malesuada enim nec ornare volutpat. Praesent dictum accumsan enim a pretium. Praesent non odio mollis, aliquam arcu vitae, facilisis sapien. In vitae eros nibh. Cras dictum, libero id ornare lacinia, justo velit rutrum augue, pharetra ultricies urna felis eu dolor. Quisque nec libero tempor elit aliquam porttitor. Vestibulum vulputate convallis ante eu consequat. Phasellus eu ullamcorper leo. Proin malesuada luctus hendrerit. Interdum et malesuada fames ac ante ipsum primis in faucibus. Integer facilisis augue mi, sit amet tincidunt libero bibendum sed. Donec mattis vestibulum suscipit. Proin rutrum ipsum nisl, id commodo enim euismod at. Mauris vel nisi velit. Maecenas ullamcorper adipiscing sapien, at tincidunt nibh. In vulputate consectetur nisl, a interdum lacus varius sit amet. Nullam lobortis vitae elit elementum dictum. Pellentesque sit amet euismod lorem. Sed a porttitor dolor. Vestibulum odio nibh, eleifend sed vehicula nec, imperdiet nec neque. Sed consequat quis risus vitae volutpat. Nunc accumsan mi non mauris iaculis tincidunt. Duis ac feugiat erat, quis tincidunt neque. Integer nunc nibh, porttitor sed ornare non, malesuada at lorem. Proin vulputate rhoncus laoreet. Nunc gravida aliquam commodo. Donec ultricies dignissim lacus sed viverra. Quisque mattis quam sed ligula tincidunt, quis dictum magna dapibus. Mauris mi lorem, placerat ullamcorper interdum eget, viverra quis est. Praesent vel cursus felis, sit amet varius dolor. Nunc vulputate, tellus id condimentum egestas, justo leo volutpat quam, id aliquam nibh tellus sed quam. Donec sollicitudin, enim et euismod tincidunt, neque nunc sollicitudin sem, aliquet ultricies nibh dolor sit amet risus. Curabitur ac blandit elit. Integer pharetra lobortis lorem, et auctor ipsum imperdiet ut. Nullam at scelerisque lorem. Vivamus ultricies metus et nulla semper, in rutrum metus rhoncus. Cras interdum diam id pharetra rutrum. Curabitur iaculis rhoncus mi et condimentum. Curabitur in urna ac enim rhoncus sagittis id condimentum lectus. Pellentesque odio enim, tempor sit amet neque id, malesuada tristique nibh. Etiam at ultrices lectus. Ut et diam metus.";
                // Each pair of consecutive entries marks where one slice of text starts and where
                // the next begins, so slice k runs from indices[k] up to indices[k + 1].
                int[] indices = { 5, 11, 17, 21, 27, 39, 50, 56, 63, 71, 77, 85, 89, 99, 104, 113, 123, 128, 135, 140, 146, 150, 159, 165, 169, 173, 181, 190, 195, 205, 213, 224, 229, 234, 239, 247, 256, 264, 268, 277, 280, 286, 297, 305, 310, 314, 319, 324, 332, 341, 349, 354, 363, 370, 373, 378, 390, 397, 402, 408, 418, 425, 433, 437, 442, 452, 459, 464, 468, 474, 481, 487, 493, 497, 509, 514, 518, 527, 534, 541, 551, 559, 572, 578, 585, 594, 598, 602, 614, 619, 626, 630, 642, 645, 652, 663, 674, 679, 683, 694, 702, 707, 713, 720, 730, 734, 744, 748, 758, 761, 769, 778, 788, 793, 799, 802, 816, 822, 825, 832, 842, 852, 856, 860, 866, 875, 880, 885, 893, 900, 904, 914, 922, 927, 933, 941, 946, 949, 959, 964, 970, 972, 979, 983, 988, 995, 1002, 1011, 1018, 1022, 1029, 1033, 1041, 1045, 1055, 1060, 1063, 1073, 1078, 1081, 1085, 1093, 1101, 1111, 1117, 1122, 1130, 1142, 1153, 1160, 1170, 1175, 1179, 1184, 1196, 1206, 1214, 1224, 1229, 1235, 1243, 1253, 1259, 1266, 1275, 1283, 1291, 1298, 1303, 1310, 1314, 1320, 1333, 1336, 1345, 1352, 1364, 1372, 1379, 1388, 1392, 1401, 1412, 1417, 1427, 1432, 1436, 1443, 1453, 1462, 1469, 1478, 1483, 1485, 1494, 1503, 1507, 1512, 1520, 1528, 1533, 1540, 1550, 1558, 1561, 1567, 1572, 1578, 1583, 1591, 1598, 1601, 1608, 1617, 1623, 1629, 1636, 1643, 1652, 1662, 1667, 1673, 1676, 1683, 1691, 1695, 1702, 1709, 1714, 1722, 1733, 1744, 1754, 1764, 1769, 1772, 1783, 1793, 1796, 1808, 1813, 1819, 1829, 1836, 1847, 1856, 1859, 1869, 1875, 1878, 1883, 1889, 1896, 1899, 1909, 1917, 1927, 1933, 1937, 1941, 1946, 1956, 1963, 1972, 1977, 1983, 1990, 2001, 2011, 2017, 2024, 2030, 2036, 2039, 2047, 2052, 2060, 2064, 2071, 2075, 2080, 2087, 2096, 2108, 2119, 2127, 2130, 2140, 2146, 2149, 2159, 2171, 2177, 2179, 2188, 2194, 2201, 2205, 2211, 2218, 2227, 2233, 2238, 2248, 2256, 2269, 2273, 2278, 2286, 2293, 2297, 2299, 2309, 2316, 2327, 2332, 2338, 2347, 2351, 2360, 2365, 2375, 2379, 2386, 2390, 2400, 2405, 2411, 2417, 2427, 2432, 2441, 2444, 2448, 2455, 2463, 2474, 2479, 2482, 2490, 2496, 2501, 2511, 2518, 2526, 2531, 2537, 2547, 2551, 2558, 2563, 2573, 2576, 2583, 2589, 2599, 2607, 2616, 2621, 2629, 2637, 2646, 2652, 2662, 2672, 2678, 2682, 2691, 2699, 2706, 2711, 2715, 2722, 2733, 2738, 2745, 2751, 2760, 2767, 2770, 2777, 2786, 2798, 2807, 2813, 2821, 2826, 2831, 2840, 2844, 2851, 2858, 2862, 2867, 2874, 2881, 2886, 2897, 2904, 2907, 2919, 2928, 2934, 2938, 2947, 2953, 2956, 2964, 2969, 2976, 2980, 2986, 2992, 3006, 3011, 3014, 3022, 3033, 3039, 3044, 3057, 3062, 3070, 3080, 3085, 3091, 3095, 3100, 3107, 3117, 3120, 3128, 3134, 3142, 3151, 3160, 3167, 3170, 3177, 3183, 3193, 3197, 3204, 3207, 3219, 3226, 3234, 3244, 3250, 3253, 3259, 3267, 3270, 3277, 3283, 3292, 3297, 3306, 3311, 3314, 3323, 3331, 3341, 3349, 3357, 3360, 3363, 3376, 3386, 3389, 3394, 3397, 3402, 3410, 3419, 3422, 3434, 3442, 3455, 3460, 3466, 3473, 3477, 3482, 3488, 3492, 3502, 3512, 3518, 3524, 3527, 3536, 3544, 3547, 3550, 3555, 3562 };
                for (int z = 0; z < maxwords; z++)
                {
                    // With cur_pos 0 this is text.Substring(5, 11 - 5): six characters starting at
                    // offset 5. Each slice keeps the separator that follows it, so appending
                    // slices rebuilds the original spacing.
                    randtext += text.Substring(indices[cur_pos], indices[cur_pos + 1] - indices[cur_pos]);
                    // Moves to the next slice. cur_pos goes back to 0 only once it has reached
                    // arr_len; otherwise it just steps forward.
                    if (cur_pos < arr_len)
                    {
                        cur_pos = cur_pos + 1;
                    }
                    else
                    {
                        cur_pos = 0;
                    }
                }

                // Cleans up the ends of the joined slices so the result finishes cleanly whatever
                // slice came last.
                randtext = randtext.Trim();
                char[] del = { ',', ' ', '.' };
                // Strips every trailing comma, space and period before one period is added, so
                // "dolor sit amet, " becomes "dolor sit amet." and the result always ends in
                // exactly one period.
                randtext = randtext.TrimEnd(del);
                randtext = randtext + ".";


                // Capitalises only the first character and leaves the rest as taken from the text;
                // randtext is never empty here because at least one slice plus the period was
                // added.
                return char.ToUpper(randtext[0]) + randtext.Substring(1);
            }
            catch
            {
                // The caller gets an Excel error value instead of an exception, so the cell shows
                // #VALUE!.
                return ExcelError.ExcelErrorValue;
            }
        }


        /// <summary>
        /// Returns one cell value, choosing the row and column independently so that every cell of
        /// the array is equally likely.
        /// </summary>
        [ExcelFunction(

            Description = "pwrRANDFROMRANGE returns a random value from the range of cells provided.",
            Category = "QuanoRex",
            HelpTopic = "https://docs.example/help-support/excel-function-reference/excel-randomizer/pwrrandfromrange/"
        )]

        public static object pwrRANDFROMRANGE([ExcelArgument(AllowReference = true, Description = "the range of cells from which to select the random cell")] object[,] rangereference)
        {
            // Same gate as pwrRANDOMTEXT, applied before the range is touched.
            if (expired && !licensed) { return ExcelError.ExcelErrorName; }

            try
            {

                // Seeded the same way as pwrRANDOMTEXT, from the first eight hex digits of a new
                // GUID.
                System.Random rand = new Random(int.Parse(System.Guid.NewGuid().ToString().Substring(0, 8), System.Globalization.NumberStyles.HexNumber));
                // Dimension 0 counts rows and dimension 1 counts columns of the array that
                // Excel-DNA passes in.
                int rows = rangereference.GetLength(0);
                int cols = rangereference.GetLength(1);
                // Next(n) returns 0 to n - 1, so for a 3-row, 2-column range i is 0 to 2 and j is
                // 0 or 1, giving each of the six cells a one-in-six chance.
                int i = rand.Next(rows);
                int j = rand.Next(cols);
                // The cell value is returned as received in the array, with no conversion.
                return rangereference[i, j];
            }
            catch
            {

                // If either dimension were zero, the index access above would throw and the call
                // would end here with #VALUE!.
                return ExcelError.ExcelErrorValue;
            }

        }

    }
}
