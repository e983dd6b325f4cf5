/*
 * Exposes an Excel worksheet function that returns a random boolean: false whenever either input
 * is false, otherwise true with the given percent chance. Work proceeds only while the class-level
 * expired flag is false or licensed is set; otherwise Excel's #NAME? error comes back.
 */
using System;
using System.Runtime.CompilerServices;
using ExcelDna.Integration;

namespace CalriBex
{
    public static partial class WBFunctions
    {
        /// <summary>
        /// Probability defaults to 50, so callers may omit it.
        /// </summary>
        [ExcelFunction(
        Description = "pwrMAYBE returns boolean value based on the logical statements passed in. If one of the statements is false, pwrMAYBE will return false. If both of the statements are true, pwrMAYBE might return true, based on the likelihood value passed in."
        , Category = "QuanoRex"
        , HelpTopic = "https://help.example/help-support/excel-function-reference/excel-randomizer/pwrmaybe/")]
        public static object pwrMAYBE(
        [ExcelArgument(Name = "Value1", Description = "a value or expression that evaluates to true or false")] bool reference1,
        [ExcelArgument(Name = "Value2", Description = "a value or expression that evaluates to true or false")] bool reference2,
        [ExcelArgument(Name = "Probability", Description = "a value between 0 and 100 (inclusive)")] double likelihood = 50)
        {
            if (expired == false || licensed)
            {
                // Each call builds its own Random, seeded from the first eight hex digits of a new
                // GUID.
                try
                {
                    //if first 2 ref are not true, return false
                    if (!reference1 || !reference2)
                        return false;

                    //convert #
                    likelihood = likelihood / 100;

                    //random class
                    System.Random random = new System.Random(Convert.ToInt32(Guid.NewGuid().ToString().Substring(0, 8), 16));

                    // NextDouble lies in [0,1), so roll reaches 1 with chance equal to likelihood;
                    // for 50, 0.5 succeeds when NextDouble ≥ 0.5; 100 always succeeds, 0 never.
                    double roll = random.NextDouble() + likelihood;

                    // The result is returned as a boolean, as on the path above.
                    return roll >= 1;
                }
                catch
                {
                    // Any exception thrown inside the try becomes #VALUE! rather than propagating
                    // to Excel.
                    return ExcelError.ExcelErrorValue; //#VALUE! Excel error
                }
            }
            else
                return ExcelError.ExcelErrorName;
        }
    }
}
