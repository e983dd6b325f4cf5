/*
 * Excel worksheet functions registered through Excel-DNA: trigonometric reciprocals, rounding to
 * multiples, Roman and radix conversions, combinations, bitwise operations, complex-number
 * functions on text, day counts, two growth formulas and a formula test on a cell. Every public
 * function first checks the expired and licensed flags and returns #NAME? when that check fails
 * (pwrMUNIT returns it inside a 1×1 array). Past that check, most of the work runs in a try block
 * whose catch turns exceptions into #VALUE!. Factorial gives pwrCOMBINA checked products, so
 * overflow reaches that catch. ComplexNumberCoefficients parses the input of all eight complex
 * functions, which share one result format.
 */
using System;
using ExcelDna.Integration;
using ExcelDna.IntelliSense;
using System.Numerics;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Text;

namespace CalriBex
{
    public static partial class WBFunctions
    {
        /// <summary>
        /// Arccotangent as pi/2 minus arctangent, where 2·Atan(1) is pi/2. Atan lies strictly
        /// between −pi/2 and pi/2, so the result lies strictly between 0 and pi. Example: 1 gives
        /// pi/2 − pi/4 ≈ 0.7854, −1 gives 3pi/4 ≈ 2.3562, and 0 gives pi/2.
        /// </summary>
        [ExcelFunction(Description = "pwrACOT returns the arccotangent of a number in Radians in the range of 0 to Pi", Category = "QuanoRex")]
        public static object pwrACOT(double number)
        {
            object retval;
            // The single | evaluates both flags, and the body runs when expired is false or
            // licensed is true. Any other state skips the work and returns #NAME? from the else
            // branch. Every function below repeats this check.
            if ((!expired) | (licensed))
            {
                try
                {
                    double value = (2 * Math.Atan(1)) - Math.Atan(number);
                    retval = value;
                }
                catch
                {
                    retval = ExcelError.ExcelErrorValue;
                }
            }
            else
            {
                return ExcelError.ExcelErrorName;
            }
            return retval;
        }
        /// <summary>
        /// Inverse hyperbolic cotangent as half the natural log of (x+1)/(x−1). Example: 3 gives
        /// ln(4/2)/2 = ln 2 / 2 ≈ 0.3466, and −3 gives ln(−2/−4)/2 ≈ −0.3466, so the sign of the
        /// input carries through.
        /// </summary>
        [ExcelFunction(Description = "pwrACOTH returns the hyperbolic arc cotangent of a number.", Category = "QuanoRex")]
        public static object pwrACOTH(double number)
        {
            object retval;
            if ((!expired) | (licensed))
            {
                // Arguments from -1 to 1 are rejected with #NUM! before the logarithm is taken,
                // so the ratio below is always positive.
                if (Math.Abs(number) <= 1) { return ExcelError.ExcelErrorNum; }
                try
                {
                    double value = Math.Log((number + 1) / (number - 1)) / 2;
                    retval = value;
                }
                catch
                {
                    retval = ExcelError.ExcelErrorValue;
                }
            }
            else
            {
                return ExcelError.ExcelErrorName;
            }
            return retval;
        }
        /// <summary>
        /// Cotangent as the reciprocal of the tangent, with the angle in radians. Example: pi/4
        /// gives about 1, and 3pi/4 gives about −1.
        /// </summary>
        [ExcelFunction(Description = "pwrCOT returns the cotangent of an angle.", Category = "QuanoRex")]
        public static object pwrCOT([ExcelArgument(Name = "number")] double angle)
        {
            object retval;
            if ((!expired) | (licensed))
            {
                try
                {
                    double value = 1 / Math.Tan(angle);
                    retval = value;
                }
                catch
                {
                    retval = ExcelError.ExcelErrorValue;
                }
            }
            else
            {
                return ExcelError.ExcelErrorName;
            }
            return retval;
        }
        /// <summary>
        /// Hyperbolic cotangent as cosh/sinh, written out with exponentials. Example: 1 gives
        /// (2.71828 + 0.36788) / (2.71828 − 0.36788) = 3.08616 / 2.35040 ≈ 1.3130.
        /// </summary>
        [ExcelFunction(Description = "pwrCOTH returns the hyperbolic cotangent of an angle.", Category = "QuanoRex")]
        public static object pwrCOTH([ExcelArgument(Name = "number")] double angle)
        {
            object retval;
            if ((!expired) | (licensed))
            {
                try
                {
                    double value = (Math.Exp(angle) + Math.Exp(-angle)) / (Math.Exp(angle) - Math.Exp(-angle));
                    retval = value;
                }
                catch
                {
                    retval = ExcelError.ExcelErrorValue;
                }
            }
            else
            {
                return ExcelError.ExcelErrorName;
            }
            return retval;
        }
        /// <summary>
        /// Cosecant as the reciprocal of the sine, with the angle in radians. Example: pi/6 has
        /// sine 0.5, giving about 2.
        /// </summary>
        [ExcelFunction(Description = "pwrCSC returns the cosecant of an angle.", Category = "QuanoRex")]
        public static object pwrCSC([ExcelArgument(Name = "number")] double angle)
        {
            object retval;
            if ((!expired) | (licensed))
            {
                try
                {
                    double value = 1 / Math.Sin(angle);
                    retval = value;
                }
                catch
                {
                    retval = ExcelError.ExcelErrorValue;
                }
            }
            else
            {
                return ExcelError.ExcelErrorName;
            }
            return retval;
        }
        /// <summary>
        /// Hyperbolic cosecant as 1/sinh, computed as 2 over the difference of the exponentials.
        /// Example: 1 gives 2 / 2.35040 ≈ 0.8509.
        /// </summary>
        [ExcelFunction(Description = "pwrCSCH returns the hyperbolic cosecant of an angle.", Category = "QuanoRex")]
        public static object pwrCSCH([ExcelArgument(Name = "number")] double angle)
        {
            object retval;
            if ((!expired) | (licensed))
            {
                try
                {
                    double value = 2 / (Math.Exp(angle) - Math.Exp(-angle));
                    retval = value;
                }
                catch
                {
                    retval = ExcelError.ExcelErrorValue;
                }
            }
            else
            {
                return ExcelError.ExcelErrorName;
            }
            return retval;
        }
        /// <summary>
        /// Computes the secant, the reciprocal of the cosine, with the angle in radians. Example: 0
        /// gives 1, and pi/3 has cosine 0.5, giving about 2.
        /// </summary>
        [ExcelFunction(Description = "pwrSEC returns the arc cotangent of an angle.", Category = "QuanoRex")]
        public static object pwrSEC([ExcelArgument(Name = "number")] double angle)
        {
            object retval;
            if ((!expired) | (licensed))
            {
                try
                {
                    double value = 1 / Math.Cos(angle);
                    retval = value;
                }
                catch
                {
                    retval = ExcelError.ExcelErrorValue;
                }
            }
            else
            {
                return ExcelError.ExcelErrorName;
            }
            return retval;
        }
        /// <summary>
        /// Hyperbolic secant as 1/cosh, computed as 2 over the sum of the exponentials. Example: 0
        /// gives 2 / (1 + 1) = 1, and 1 gives 2 / 3.08616 ≈ 0.6481.
        /// </summary>
        [ExcelFunction(Description = "pwrSECH returns the hyperbolic secant of an angle.", Category = "QuanoRex")]
        public static object pwrSECH([ExcelArgument(Name = "number")] double angle)
        {
            object retval;
            if ((!expired) | (licensed))
            {
                try
                {
                    double value = 2 / (Math.Exp(angle) + Math.Exp(-angle));
                    retval = value;
                }
                catch
                {
                    retval = ExcelError.ExcelErrorValue;
                }
            }
            else
            {
                return ExcelError.ExcelErrorName;
            }
            return retval;
        }
        /// <summary>
        /// Registered in Excel as pwrCEILING.MATH. The number is divided by the significance, the
        /// quotient is truncated toward zero and scaled back, and one significance is added where
        /// that truncation fell below the number. Exact multiples come back unchanged. Mode 0
        /// rounds toward positive infinity. Any nonzero mode instead rounds negative numbers away
        /// from zero. Example with significance 5: 6.3 gives 10, −6.3 gives −5 with mode 0 and −10
        /// with mode 1, and 10 stays 10.
        /// </summary>
        [ExcelFunction(Name = "pwrCEILING.MATH", Description = "pwrCEILING.MATH will round a number up to the nearest integer or specified multiple.", Category = "QuanoRex")]
        public static object pwrCEILING([ExcelArgument(Name = "number")] double number, [ExcelArgument(Name = "[significance]")] double significance = 1, [ExcelArgument(Name = "[mode]")] int mode = 0)
        {
            // A zero significance is replaced by 1 before the license check, so it acts like the
            // default and the division below never divides by zero.
            if (significance == 0) { significance = 1; }
            object retval;
            double outnum, mulres;
            if ((!expired) | (licensed))
            {
                try
                {
                    outnum = 0;
                    // The sign of the significance is dropped, and only the sign of the number
                    // picks the direction, so significance −5 acts like 5.
                    significance = Math.Abs(significance);
                    mulres = number / significance;
                    // An exact multiple, such as 10 / 5 = 2, is returned without moving. The test
                    // is exact floating-point equality of the quotient and its truncation.
                    if (Math.Truncate(mulres) == mulres)
                    {
                        outnum = Math.Truncate(mulres) * significance;
                    }
                    else if (mode == 0)
                    {
                        // With mode 0, truncation already rounds a negative number up toward zero,
                        // so only positive numbers get the extra significance. Example: 6.3 / 5 =
                        // 1.26 → 1 → 5 + 5 = 10, while −6.3 / 5 = −1.26 → −1 → −5.
                        if (number > 0)
                        {
                            outnum = Math.Truncate(mulres) * significance + significance;
                        }
                        else
                        {
                            outnum = Math.Truncate(mulres) * significance;
                        }
                    }
                    else if (number < 0)
                    {
                        // Nonzero mode with a negative number: one significance is subtracted,
                        // moving away from zero, so −6.3 gives −5 − 5 = −10.
                        outnum = Math.Truncate(mulres) * significance - significance;
                    }
                    else
                    {
                        // Nonzero mode with a positive number behaves the same as mode 0. Zero
                        // never gets here, since 0 / significance is an exact multiple.
                        outnum = Math.Truncate(mulres) * significance + significance;
                    }
                    retval = outnum;
                }
                catch
                {
                    retval = ExcelError.ExcelErrorValue;
                }
            }
            else
            {
                return ExcelError.ExcelErrorName;
            }
            return retval;
        }
        /// <summary>
        /// Registered in Excel as pwrFLOOR.MATH and computed as the mirror of pwrCEILING. The
        /// quotient number / significance is truncated toward zero and scaled back, and one
        /// significance is subtracted only where that truncation landed above the number. Mode 0
        /// rounds toward negative infinity, while any nonzero mode truncates toward zero for both
        /// signs. Example with significance 5: 6.3 gives 5, and −6.3 gives −10 with mode 0 and −5
        /// with mode 1.
        /// </summary>
        [ExcelFunction(Name = "pwrFLOOR.MATH", Description = "pwrFLOOR.MATH will round a number up to the nearest integer or specified multiple.", Category = "QuanoRex")]
        public static object pwrFLOOR([ExcelArgument(Name = "number")] double number, [ExcelArgument(Name = "[significance]")] double significance = 1, [ExcelArgument(Name = "[mode]")] int mode = 0)
        {
            // Zero significance becomes 1 here too, before the license check, so the division
            // below is never by zero. The sign of the significance is again dropped a few lines
            // down.
            if (significance == 0) { significance = 1; }
            object retval;
            double outnum, mulres;
            if ((!expired) | (licensed))
            {
                try
                {
                    outnum = 0;
                    significance = Math.Abs(significance);
                    mulres = number / significance;
                    // Exact multiples are returned unchanged, as in pwrCEILING.
                    if (Math.Truncate(mulres) == mulres)
                    {
                        outnum = Math.Truncate(mulres) * significance;
                    }
                    else if (mode == 0)
                    {
                        // Under mode 0, truncation is already the floor for a positive number. A
                        // negative one such as −6.3 truncates to −5 and needs one more
                        // significance subtracted to reach −10.
                        if (number > 0)
                        {
                            outnum = Math.Truncate(mulres) * significance;
                        }
                        else
                        {
                            outnum = Math.Truncate(mulres) * significance - significance;
                        }
                    }
                    else if (number < 0)
                    {
                        // With a nonzero mode, both this branch and the next truncate toward zero,
                        // so −6.3 gives −5 and 6.3 gives 5.
                        outnum = Math.Truncate(mulres) * significance;
                    }
                    else
                    {
                        outnum = Math.Truncate(mulres) * significance;
                    }

                    retval = outnum;
                }
                catch
                {
                    retval = ExcelError.ExcelErrorValue;
                }
            }
            else
            {
                return ExcelError.ExcelErrorName;
            }
            return retval;
        }
        /// <summary>
        /// Converts Roman numerals by greedy matching from the left. For each table entry, from M
        /// down to I, it strips that symbol off the front of the text as many times as it appears
        /// there and adds its value. Each two-letter subtractive pair sits just above the single
        /// letter it starts with, so CM is tried before D and C. Example: MCMXCIV strips M (1000),
        /// CM (900), XC (90) and IV (4) for 1994.
        /// </summary>
        [ExcelFunction(Description = "pwrARABIC converts a roman numeral to arabic.", Category = "QuanoRex")]
        public static object pwrARABIC(string text)
        {
            // Upper-casing first lets lowercase input such as xiv match the upper-case keys. This
            // runs before the license check and outside the try block.
            text = text.ToUpper();
            // The loop relies on enumerating these entries in the order they were added, largest
            // value first.
            Dictionary<string, int> numerals = new Dictionary<string, int>()
            {
                {"M",   1000},
                {"CM",   900},
                {"D",    500},
                {"CD",   400},
                {"C",    100},
                {"XC",    90},
                {"L",     50},
                {"XL",    40},
                {"X",     10},
                {"IX",     9},
                {"V",      5},
                {"IV",     4},
                {"I",      1}
            };
            object retval;
            if ((!expired) | (licensed))
            {

                try
                {
                    // An empty string matches no key, leaves no text over and returns 0.
                    int res = 0;
                    foreach (KeyValuePair<string, int> numeral in numerals)
                    {
                        // Repeats while the remaining text starts with the current key, so III
                        // adds 1 three times. A key can match any number of times, so IIII also
                        // gives 4.
                        for (; text.IndexOf(numeral.Key) == 0; )
                        {
                            res = res + numeral.Value;
                            text = text.Substring(numeral.Key.Length);
                        }
                    }
                    // Text left over is not a numeral in order, such as "XYZ" or "IM": #VALUE!.
                    retval = text.Length == 0 ? (object)res : ExcelError.ExcelErrorValue;
                }
                catch
                {
                    retval = ExcelError.ExcelErrorValue;
                }
            }
            else
            {
                return ExcelError.ExcelErrorName;
            }
            return retval;
        }
        /// <summary>
        /// Writes the absolute value of the number in the given radix, using the digits 0-9 and
        /// then A-Z. It left-pads the result with zeros to min_length and only then prefixes a
        /// minus sign for negatives, so the padding counts digits only. Example: 255 in radix 16
        /// gives FF, with min_length 4 gives 00FF, and −255 gives -FF. A radix outside 2 to 36
        /// returns #VALUE!.
        /// </summary>
        [ExcelFunction(Description = "pwrBASE will convert a number into another number in a different base (from 2 to 36).", Category = "QuanoRex")]
        public static object pwrBASE(long number, int radix, [ExcelArgument(Name = "[min_length]")] int min_length = 0)
        {
            if ((!expired) | (licensed))
            {
                try
                {
                    // A digit's value is its index in this string, so 10 is A and 35 is Z.
                    string charmap = "0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZ";
                    // 64 slots hold the longest output: the largest long written in radix 2 has 63
                    // digits.
                    int bufferLength = 64;
                    if ((radix >= 2) && (radix <= 36))
                    {
                        string zeros;
                        int i;
                        // Zero needs its own branch because the division loop below emits no digit
                        // for it. It returns one 0 padded to min_length, so min_length 3 gives
                        // 000.
                        if (number == 0)
                        {
                            zeros = "0";
                            for (i = 1; i < min_length; i++)
                            {
                                zeros = zeros + "0";
                            }
                            return zeros;
                        }
                        int charPos = bufferLength - 1;
                        // Math.Abs throws OverflowException for long.MinValue, which lands in the
                        // catch as #VALUE!.
                        long iValue = Math.Abs(number);
                        char[] buffer = new char[bufferLength];
                        int workDigit;

                        // Digits come out least significant first and are stored from the right
                        // end of the buffer leftward. For 255 in radix 16: 255 % 16 = 15 → F and
                        // 255 / 16 = 15; then 15 % 16 = 15 → F and 15 / 16 = 0, so the loop stops.
                        while (iValue != 0)
                        {
                            workDigit = (int)(iValue % radix);
                            buffer[charPos--] = charmap[workDigit];
                            iValue /= radix;
                        }
                        // charPos stops one slot left of the first digit, so the slice starts at
                        // charPos + 1 and runs to the end of the buffer.
                        string baseString = new string(buffer, charPos + 1, (bufferLength - charPos - 1));
                        int j;
                        // Adds zeros one at a time until the digit string reaches min_length. A
                        // longer string, or a min_length of zero or less, is left as it is.
                        if (baseString.Length < min_length)
                        {
                            for (j = (baseString.Length); j < min_length; j++)
                            {
                                baseString = "0" + baseString;
                            }
                        }
                        if (number < 0)
                        {
                            baseString = "-" + baseString;
                        }
                        return baseString;
                    }
                    // Reached only when the radix check above fails.
                    return ExcelError.ExcelErrorValue;
                }
                catch { return ExcelError.ExcelErrorValue; }
            }
            else
            {
                return ExcelError.ExcelErrorName;
            }
        }
        /// <summary>
        /// Counts combinations with repetition as C(n + k − 1, k) = (n + k − 1)! / (k! · (n − 1)!).
        /// Example: 4 items choosing 3 gives 6! / (3! · 3!) = 720 / 36 = 20. Any factorial above
        /// 20! overflows a long, and the checked multiply in Factorial throws. So 12 items choosing
        /// 10, which needs 21!, returns #VALUE!.
        /// </summary>
        [ExcelFunction(Description = "pwrCOMBINA returns the number of combinations with repetitions for a given number of items.", Category = "QuanoRex")]
        public static object pwrCOMBINA(long number, long number_chosen)
        {
            if ((!expired) | (licensed))
            {
                // A negative item count, or more chosen than there are items, gives #NUM! before
                // any factorial is taken.
                if ((number < 0) || (number < number_chosen)) { return ExcelError.ExcelErrorNum; }
                // When both counts are zero, Factorial(−1) returns 1 because its loop does not
                // run, so the result is 1 / (1 · 1) = 1.
                if (number_chosen < 0) { return ExcelError.ExcelErrorNum; }
                try
                {
                    long num = 0;
                    // The division is exact because the quotient is a binomial coefficient, so
                    // integer division loses no fraction.
                    num = Factorial(number + number_chosen - 1) / (Factorial(number_chosen) * Factorial(number - 1));
                    return num;
                }
                catch
                {
                    return ExcelError.ExcelErrorValue;
                }
            }
            else
            {
                return ExcelError.ExcelErrorName;
            }
        }
        /// <summary>
        /// Reads the text from the rightmost character leftward. Each character's index in the
        /// digit string is its value, and the code adds value × radix^position, with position
        /// starting at 0. Example: FF in radix 16 gives 15 × 1 + 15 × 16 = 255. Any character
        /// outside the radix, including a sign or a space, returns #VALUE!, as with 1A in radix 10,
        /// where A is 10.
        /// </summary>
        [ExcelFunction(Description = "pwrDECIMAL will convert a string of given base (from 2 to 36) into a decimal number.", Category = "QuanoRex")]
        public static object pwrDECIMAL(string number, int radix)
        {
            if ((!expired) | (licensed))
            {
                // The radix is checked before the try, so an out-of-range radix never reaches the
                // loop.
                if ((radix < 2) || (radix > 36)) { return ExcelError.ExcelErrorValue; }
                try
                {
                    string charmap = "0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZ";
                    // The sum is a double, so the result comes back to Excel as a number. An empty
                    // string skips the loop and returns 0, and a null string throws at
                    // number.Length inside the try and gives #VALUE!.
                    double ans = 0;
                    int l = number.Length - 1;
                    int pow = 0;
                    // Upper-casing lets lowercase digits such as ff match the upper-case digit
                    // string.
                    number = number.ToUpper();
                    for (int i = l; i >= 0; i--)
                    {
                        char c = number[i];
                        // IndexOf returns −1 for a character absent from the digit string, which
                        // the pos >= 0 test rejects.
                        int pos = charmap.IndexOf(c);
                        if ((pos < radix) && (pos >= 0))
                        {
                            ans += pos * Math.Pow(radix, pow);
                            pow++;
                        }
                        else
                        {
                            return ExcelError.ExcelErrorValue;
                        }
                    }
                    return ans;
                }
                catch
                {
                    return ExcelError.ExcelErrorValue;
                }
            }
            else
            {
                return ExcelError.ExcelErrorName;
            }
        }
        /// <summary>
        /// Builds an n × n identity matrix with 1 on the diagonal and 0 elsewhere. The return type
        /// is an array, so both error results are 1 × 1 arrays holding the error. Example: 3 gives
        /// rows {1,0,0}, {0,1,0} and {0,0,1}.
        /// </summary>
        [ExcelFunction(Description = "pwrMUNIT will return a unit matrix of the specified dimension.", Category = "QuanoRex")]
        public static object[,] pwrMUNIT(int dimension)
        {
            if ((!expired) | (licensed))
            {
                try
                {
                    // A negative dimension makes this allocation throw, and the catch turns that
                    // into a 1 × 1 #VALUE! array. A dimension of 0 gives an empty array.
                    object[,] retVal = new object[dimension, dimension];
                    for (int row = 0; row < dimension; row++)
                    {
                        for (int column = 0; column < dimension; column++)
                        {
                            if (row == column)
                            {
                                retVal[row, column] = 1;
                            }
                            else
                            {
                                retVal[row, column] = 0;
                            }
                        }
                    }
                    return retVal;
                }
                catch
                {
                    object[,] error = new object[1, 1];
                    error[0, 0] = ExcelError.ExcelErrorValue;
                    return error;
                }
            }
            else
            {
                object[,] error = new object[1, 1];
                error[0, 0] = ExcelError.ExcelErrorName;
                return error;
            }
        }
        /// <summary>
        /// Bitwise AND on the two's-complement bits of two longs. Example: 13 (01101) AND 25
        /// (11001) = 01001 = 9. Two negative operands pass the sign test, so −4 AND −2 gives −4.
        /// </summary>
        [ExcelFunction(Description = "pwrBITAND returns the bitwise AND of two numbers.", Category = "QuanoRex")]
        public static object pwrBITAND(long number1, long number2)
        {
            if ((!expired) | (licensed))
            {
                try
                {
                    // The product of the signs is negative when exactly one operand is negative,
                    // and that case gives #VALUE!. Zero operands pass.
                    if ((Math.Sign(number1) * Math.Sign(number2)) < 0)
                    {
                        return ExcelError.ExcelErrorValue;
                    }
                    else
                    { return number1 & number2; }
                }
                catch
                {
                    return ExcelError.ExcelErrorValue;
                }
            }
            else
            {
                return ExcelError.ExcelErrorName;
            }
        }
        /// <summary>
        /// Bitwise OR, with the same sign test as pwrBITAND, so one negative operand gives #VALUE!.
        /// Example: 13 (01101) OR 25 (11001) = 11101 = 29.
        /// </summary>
        [ExcelFunction(Description = "pwrBITOR returns the bitwise OR of two numbers.", Category = "QuanoRex")]
        public static object pwrBITOR(long number1, long number2)
        {
            if ((!expired) | (licensed))
            {
                try
                {
                    if ((Math.Sign(number1) * Math.Sign(number2)) < 0)
                    {
                        return ExcelError.ExcelErrorValue;
                    }
                    else
                    { return number1 | number2; }
                }
                catch
                {
                    return ExcelError.ExcelErrorValue;
                }
            }
            else
            {
                return ExcelError.ExcelErrorName;
            }
        }
        /// <summary>
        /// Bitwise exclusive OR, with the same sign test. Example: 13 (01101) XOR 25 (11001) =
        /// 10100 = 20, and equal operands give 0.
        /// </summary>
        [ExcelFunction(Description = "pwrBITXOR returns a bitwise Exclusive OR of two numbers.", Category = "QuanoRex")]
        public static object pwrBITXOR(long number1, long number2)
        {
            if ((!expired) | (licensed))
            {
                try
                {
                    if ((Math.Sign(number1) * Math.Sign(number2)) < 0)
                    {
                        return ExcelError.ExcelErrorValue;
                    }
                    else
                    { return number1 ^ number2; }
                }
                catch
                {
                    return ExcelError.ExcelErrorValue;
                }
            }
            else
            {
                return ExcelError.ExcelErrorName;
            }
        }
        /// <summary>
        /// Shifts left by shift_amount bits. Counts from −52 to 52 are accepted, and a count of 53
        /// or more in either direction returns #VALUE!. Example: 4 shifted by 2 gives 16, and by −2
        /// gives 1.
        /// </summary>
        [ExcelFunction(Description = "pwrBITLSHIFT returns a value shifted left by the number of bits specified.", Category = "QuanoRex")]
        public static object pwrBITLSHIFT(long number, int shift_amount)
        {
            if ((!expired) | (licensed))
            {
                try
                {
                    // Math.Abs throws OverflowException for int.MinValue, which the catch returns
                    // as #VALUE!.
                    if ((Math.Abs(shift_amount)) >= 53)
                    {
                        return ExcelError.ExcelErrorValue;
                    }
                    else
                    {
                        // unchecked lets bits move past the top of the long without an overflow
                        // exception. A negative count shifts right instead.
                        return unchecked(shift_amount < 0 ? number >> -shift_amount : number << shift_amount);
                    }
                }
                catch
                {
                    return ExcelError.ExcelErrorValue;
                }
            }
            else
            {
                return ExcelError.ExcelErrorName;
            }
        }
        /// <summary>
        /// Shifts right by shift_amount bits, with the same range test as pwrBITLSHIFT. Example: 13
        /// shifted by 2 gives 3, −8 shifted by 1 gives −4, and 3 shifted by −2 gives 12.
        /// </summary>
        [ExcelFunction(Description = "pwrBITRSHIFT returns a value shifted right by the number of bits specified.", Category = "QuanoRex")]
        public static object pwrBITRSHIFT(long number, int shift_amount)
        {
            if ((!expired) | (licensed))
            {
                try
                {
                    if ((Math.Abs(shift_amount)) >= 53)
                    {
                        return ExcelError.ExcelErrorValue;
                    }
                    else
                    {
                        // For a long, >> is an arithmetic shift, so negative values keep their
                        // sign. A negative count shifts left instead.
                        return unchecked(shift_amount < 0 ? number << -shift_amount : number >> shift_amount);
                    }
                }
                catch
                {
                    return ExcelError.ExcelErrorValue;
                }
            }
            else
            {
                return ExcelError.ExcelErrorName;
            }
        }
        /// <summary>
        /// Hyperbolic cosine of a complex number given as text, returned as text.
        /// ComplexNumberCoefficients parses the input and returns null for text it cannot read,
        /// which gives #VALUE!. The result comes from System.Numerics.Complex and is formatted by
        /// the same steps as the other seven complex functions. Example: 1+i gives about
        /// 0.8337+0.9889i, and 0 gives 1.
        /// </summary>
        [ExcelFunction(Description = "pwrIMCOSH returns the hyperbolic cosine of a complex number.", Category = "QuanoRex")]
        public static object pwrIMCOSH([ExcelArgument(Name = "inumber")] string iNumber)
        {
            if ((!expired) | (licensed))
            {
                try
                {
                    double[] complexNumberCoefficients = ComplexNumberCoefficients(iNumber);
                    if (complexNumberCoefficients != null)
                    {
                        Complex original = new Complex(complexNumberCoefficients[0], complexNumberCoefficients[1]);
                        Complex result = Complex.Cosh(original);
                        StringBuilder sb = new StringBuilder();
                        // The real part is written only when nonzero. A + goes between the parts
                        // only for a positive imaginary part, because a negative one's ToString
                        // already begins with a minus. Example: real 2 and imaginary −3, for input
                        // ending in j, give 2-3j.
                        if (result.Real != 0)
                        {
                            sb.Append(result.Real.ToString());
                            if (result.Imaginary > 0)
                            {
                                sb.Append("+");
                            }
                        }
                        // The suffix is copied from the input's last character, so "i" or "j" is
                        // kept as the caller wrote it. A zero imaginary part is left out, and a
                        // result of zero is "0".
                        sb.Append(result.Imaginary != 0 ? result.Imaginary.ToString() + iNumber[iNumber.Length - 1] : result.Real != 0 ? "" : "0");
                        return sb.ToString();
                    }
                    // Text the parser rejects gives #VALUE! without computing anything.
                    return ExcelError.ExcelErrorValue;
                }
                catch
                {
                    return ExcelError.ExcelErrorValue;
                }
            }
            else
            {
                return ExcelError.ExcelErrorName;
            }
        }
        /// <summary>
        /// Cotangent of a complex number as 1 / tan(z), parsed and formatted as in pwrIMCOSH.
        /// Example: i has cotangent −i·coth(1), about −1.3130i.
        /// </summary>
        [ExcelFunction(Description = "pwrIMCOT returns the cotangent of a complex number.", Category = "QuanoRex")]
        public static object pwrIMCOT([ExcelArgument(Name = "inumber")] string iNumber)
        {
            if ((!expired) | (licensed))
            {
                try
                {
                    double[] complexNumberCoefficients = ComplexNumberCoefficients(iNumber);
                    if (complexNumberCoefficients != null)
                    {
                        Complex original = new Complex(complexNumberCoefficients[0], complexNumberCoefficients[1]);
                        Complex result = 1 / Complex.Tan(original);
                        StringBuilder sb = new StringBuilder();
                        if (result.Real != 0)
                        {
                            sb.Append(result.Real.ToString());
                            if (result.Imaginary > 0)
                            {
                                sb.Append("+");
                            }
                        }
                        sb.Append(result.Imaginary != 0 ? result.Imaginary.ToString() + iNumber[iNumber.Length - 1] : result.Real != 0 ? "" : "0");
                        return sb.ToString();
                    }
                    return ExcelError.ExcelErrorValue;
                }
                catch
                {
                    return ExcelError.ExcelErrorValue;
                }
            }
            else
            {
                return ExcelError.ExcelErrorName;
            }
        }
        /// <summary>
        /// Cosecant of a complex number as 1 / sin(z), parsed and formatted as in pwrIMCOSH.
        /// Example: i has cosecant 1 / (i·sinh 1), about −0.8509i.
        /// </summary>
        [ExcelFunction(Description = "pwrIMCSC returns the cosecant of a complex number.", Category = "QuanoRex")]
        public static object pwrIMCSC([ExcelArgument(Name = "inumber")] string iNumber)
        {
            if ((!expired) | (licensed))
            {
                try
                {
                    double[] complexNumberCoefficients = ComplexNumberCoefficients(iNumber);
                    if (complexNumberCoefficients != null)
                    {
                        Complex original = new Complex(complexNumberCoefficients[0], complexNumberCoefficients[1]);
                        Complex result = 1 / Complex.Sin(original);
                        StringBuilder sb = new StringBuilder();
                        if (result.Real != 0)
                        {
                            sb.Append(result.Real.ToString());
                            if (result.Imaginary > 0)
                            {
                                sb.Append("+");
                            }
                        }
                        sb.Append(result.Imaginary != 0 ? result.Imaginary.ToString() + iNumber[iNumber.Length - 1] : result.Real != 0 ? "" : "0");
                        return sb.ToString();
                    }
                    return ExcelError.ExcelErrorValue;
                }
                catch
                {
                    return ExcelError.ExcelErrorValue;
                }
            }
            else
            {
                return ExcelError.ExcelErrorName;
            }
        }
        /// <summary>
        /// Hyperbolic cosecant of a complex number as 2 / (e^z − e^−z), the reciprocal of sinh,
        /// parsed and formatted as in pwrIMCOSH. Example: 1 gives 2 / 2.35040, about 0.8509.
        /// </summary>
        [ExcelFunction(Description = "pwrIMCSCH returns the hyperbolic cosecant of a complex number.", Category = "QuanoRex")]
        public static object pwrIMCSCH([ExcelArgument(Name = "inumber")] string iNumber)
        {
            if ((!expired) | (licensed))
            {
                try
                {
                    double[] complexNumberCoefficients = ComplexNumberCoefficients(iNumber);
                    if (complexNumberCoefficients != null)
                    {
                        Complex original = new Complex(complexNumberCoefficients[0], complexNumberCoefficients[1]);
                        Complex result = 2 / (Complex.Exp(original) - Complex.Exp(-original));
                        StringBuilder sb = new StringBuilder();
                        if (result.Real != 0)
                        {
                            sb.Append(result.Real.ToString());
                            if (result.Imaginary > 0)
                            {
                                sb.Append("+");
                            }
                        }
                        sb.Append(result.Imaginary != 0 ? result.Imaginary.ToString() + iNumber[iNumber.Length - 1] : result.Real != 0 ? "" : "0");
                        return sb.ToString();
                    }
                    return ExcelError.ExcelErrorValue;
                }
                catch
                {
                    return ExcelError.ExcelErrorValue;
                }
            }
            else
            {
                return ExcelError.ExcelErrorName;
            }
        }
        /// <summary>
        /// Secant of a complex number as 1 / cos(z), parsed and formatted as in pwrIMCOSH. Example:
        /// i has secant 1 / cosh 1, about 0.6481, with no imaginary part in exact arithmetic.
        /// </summary>
        [ExcelFunction(Description = "pwrIMSEC returns the secant of a complex number.", Category = "QuanoRex")]
        public static object pwrIMSEC([ExcelArgument(Name = "inumber")] string iNumber)
        {
            if ((!expired) | (licensed))
            {
                try
                {
                    double[] complexNumberCoefficients = ComplexNumberCoefficients(iNumber);
                    if (complexNumberCoefficients != null)
                    {
                        Complex original = new Complex(complexNumberCoefficients[0], complexNumberCoefficients[1]);
                        Complex result = 1 / Complex.Cos(original);
                        StringBuilder sb = new StringBuilder();
                        if (result.Real != 0)
                        {
                            sb.Append(result.Real.ToString());
                            if (result.Imaginary > 0)
                            {
                                sb.Append("+");
                            }
                        }
                        sb.Append(result.Imaginary != 0 ? result.Imaginary.ToString() + iNumber[iNumber.Length - 1] : result.Real != 0 ? "" : "0");
                        return sb.ToString();
                    }
                    return ExcelError.ExcelErrorValue;
                }
                catch
                {
                    return ExcelError.ExcelErrorValue;
                }
            }
            else
            {
                return ExcelError.ExcelErrorName;
            }

        }
        /// <summary>
        /// Hyperbolic secant of a complex number as 2 / (e^z + e^−z), the reciprocal of cosh,
        /// parsed and formatted as in pwrIMCOSH. Example: 0 gives 2 / (1 + 1) = 1, written as 1.
        /// </summary>
        [ExcelFunction(Description = "pwrIMSECH returns the hyperbolic secant of a complex number.", Category = "QuanoRex")]
        public static object pwrIMSECH([ExcelArgument(Name = "inumber")] string iNumber)
        {
            if ((!expired) | (licensed))
            {
                try
                {
                    double[] complexNumberCoefficients = ComplexNumberCoefficients(iNumber);
                    if (complexNumberCoefficients != null)
                    {
                        Complex original = new Complex(complexNumberCoefficients[0], complexNumberCoefficients[1]);
                        Complex result = 2 / (Complex.Exp(original) + Complex.Exp(-original));
                        StringBuilder sb = new StringBuilder();
                        if (result.Real != 0)
                        {
                            sb.Append(result.Real.ToString());
                            if (result.Imaginary > 0)
                            {
                                sb.Append("+");
                            }
                        }
                        sb.Append(result.Imaginary != 0 ? result.Imaginary.ToString() + iNumber[iNumber.Length - 1] : result.Real != 0 ? "" : "0");
                        return sb.ToString();
                    }
                    return ExcelError.ExcelErrorValue;
                }
                catch
                {
                    return ExcelError.ExcelErrorValue;
                }
            }
            else
            {
                return ExcelError.ExcelErrorName;
            }
        }
        /// <summary>
        /// Hyperbolic sine of a complex number via Complex.Sinh. Example: i gives i·sin 1, about
        /// 0.8415i. The zero real part is left out, so the text starts with the imaginary number.
        /// </summary>
        [ExcelFunction(Description = "pwrIMSINH returns the hyperbolic sine of a complex number.", Category = "QuanoRex")]
        public static object pwrIMSINH([ExcelArgument(Name = "inumber")] string iNumber)
        {
            if ((!expired) | (licensed))
            {
                try
                {
                    double[] complexNumberCoefficients = ComplexNumberCoefficients(iNumber);
                    if (complexNumberCoefficients != null)
                    {
                        Complex original = new Complex(complexNumberCoefficients[0], complexNumberCoefficients[1]);
                        Complex result = Complex.Sinh(original);
                        StringBuilder sb = new StringBuilder();
                        if (result.Real != 0)
                        {
                            sb.Append(result.Real.ToString());
                            if (result.Imaginary > 0)
                            {
                                sb.Append("+");
                            }
                        }
                        sb.Append(result.Imaginary != 0 ? result.Imaginary.ToString() + iNumber[iNumber.Length - 1] : result.Real != 0 ? "" : "0");
                        return sb.ToString();
                    }
                    return ExcelError.ExcelErrorValue;
                }
                catch
                {
                    return ExcelError.ExcelErrorValue;
                }
            }
            else
            {
                return ExcelError.ExcelErrorName;
            }
        }
        /// <summary>
        /// Tangent of a complex number via Complex.Tan, parsed and formatted as in pwrIMCOSH.
        /// Example: i has tangent i·tanh 1, about 0.7616i.
        /// </summary>
        [ExcelFunction(Description = "pwrIMTAN returns the tangent of a complex number.", Category = "QuanoRex")]
        public static object pwrIMTAN([ExcelArgument(Name = "inumber")] string iNumber)
        {
            if ((!expired) | (licensed))
            {
                try
                {
                    double[] complexNumberCoefficients = ComplexNumberCoefficients(iNumber);
                    if (complexNumberCoefficients != null)
                    {
                        Complex original = new Complex(complexNumberCoefficients[0], complexNumberCoefficients[1]);
                        Complex result = Complex.Tan(original);
                        StringBuilder sb = new StringBuilder();
                        if (result.Real != 0)
                        {
                            sb.Append(result.Real.ToString());
                            if (result.Imaginary > 0)
                            {
                                sb.Append("+");
                            }
                        }
                        sb.Append(result.Imaginary != 0 ? result.Imaginary.ToString() + iNumber[iNumber.Length - 1] : result.Real != 0 ? "" : "0");
                        return sb.ToString();
                    }
                    return ExcelError.ExcelErrorValue;
                }
                catch
                {
                    return ExcelError.ExcelErrorValue;
                }
            }
            else
            {
                return ExcelError.ExcelErrorName;
            }
        }
        [ExcelFunction(Description = "pwrDAYS returns the number of days between two dates.", Category = "QuanoRex")]
        public static object pwrDAYS(string end_date, string start_date)
        {
            if ((!expired) | (licensed))
            {
                try
                {
                    DateTime end;
                    DateTime start;
                    // Convert.ToDateTime parses with the current culture, so the same text can
                    // read differently on machines with different date settings.
                    try { end = Convert.ToDateTime(end_date); }
                    catch { end = DateTime.FromOADate(Convert.ToDouble(end_date)); }
                    try { start = Convert.ToDateTime(start_date); }
                    catch { start = DateTime.FromOADate(Convert.ToDouble(start_date)); }
                    
                    if ((end.Ticks >= 0) && (start.Ticks >= 0))
                    {
                        // Subtraction yields the signed span end minus start, so an end before the
                        // start is negative.
                        TimeSpan difference = end - start;
                        long days = difference.Days;
                        return days;
                    }
                    return ExcelError.ExcelErrorValue;
                }
                catch
                {
                    return ExcelError.ExcelErrorValue;
                }
            }
            else
            {
                return ExcelError.ExcelErrorName;
            }
        }
        /// <summary>
        /// ISO week number of a date, read the same two ways as in pwrDAYS: as date text or,
        /// failing that, as an Excel serial number.
        /// </summary>
        [ExcelFunction(Description = "pwrISOWEEKNUM returns the number of the ISO week number of the year for a given date.", Category = "QuanoRex")]
        public static object pwrISOWEEKNUM(string date)
        {
            if ((!expired) | (licensed))
            {
                try
                {
                    // The invariant culture's calendar is the Gregorian one, so week numbering
                    // does not depend on the machine's culture settings.
                    System.Globalization.Calendar cal = System.Globalization.CultureInfo.InvariantCulture.Calendar;
                    int res = 0;
                    DateTime dateValue;
                    try
                    {
                        dateValue = Convert.ToDateTime(date);
                    }
                    catch
                    {
                        dateValue = DateTime.FromOADate(Convert.ToDouble(date));
                    }
                    // Weeks start on Monday, and week 1 is the first week with at least four days
                    // in the new year, the rule ISO 8601 uses for week 1. A Monday to Wednesday
                    // shares its ISO week with the Thursday after it, which GetWeekOfYear numbers
                    // right even in the last days of December.
                    DayOfWeek day = cal.GetDayOfWeek(dateValue);
                    if (day >= DayOfWeek.Monday && day <= DayOfWeek.Wednesday) { dateValue = dateValue.AddDays(3); }
                    // Thursday to Sunday are passed unshifted. The week rule and the Monday start
                    // are fixed here rather than taken from any culture.
                    res = cal.GetWeekOfYear(dateValue, System.Globalization.CalendarWeekRule.FirstFourDayWeek, DayOfWeek.Monday);
                    return res;
                }
                catch
                {
                    return ExcelError.ExcelErrorValue;
                }
            }
            else
            {
                return ExcelError.ExcelErrorName;
            }
        }
        /// <summary>
        /// Periods for a present value to grow to a future value at a fixed rate per period. It
        /// solves pv·(1 + rate)^n = fv for n as ln(fv / pv) / ln(1 + rate). Example: rate 0.025, pv
        /// 2000 and fv 2200 give ln 1.1 / ln 1.025 ≈ 0.09531 / 0.02469 ≈ 3.86.
        /// </summary>
        [ExcelFunction(Description = "pwrPDURATION returns the number of periods required for an investment to reach a specified value.", Category = "QuanoRex")]
        public static object pwrPDURATION(double rate, double pv, double fv)
        {
            if ((!expired) | (licensed))
            {
                try
                {
                    double res = (Math.Log(fv) - Math.Log(pv)) / Math.Log(1 + rate);
                    return res;
                }
                catch
                {
                    return ExcelError.ExcelErrorValue;
                }
            }
            else
            {
                return ExcelError.ExcelErrorName;
            }
        }
        /// <summary>
        /// Equivalent rate per period, the inverse of pwrPDURATION. It solves pv·(1 + r)^nper = fv
        /// for r as (fv / pv)^(1 / nper) − 1. Example: nper 2, pv 100 and fv 121 give 1.21^0.5 − 1
        /// = 0.1.
        /// </summary>
        [ExcelFunction(Description = "pwrRRI returns an equivalent interest rate for the growth of an investment.", Category = "QuanoRex")]
        public static object pwrRRI(double nper, double pv, double fv)
        {
            if ((!expired) | (licensed))
            {
                try
                {
                    double res = (Math.Pow((fv / pv), (1 / nper)) - 1);
                    return res;
                }
                catch
                { return ExcelError.ExcelErrorValue; }
            }
            else
            {
                return ExcelError.ExcelErrorName;
            }
        }
        /// <summary>
        /// IsMacroType lets the function call the GET.CELL information function. AllowReference
        /// makes Excel pass the argument as an ExcelReference rather than its value. The GET.CELL
        /// result is cast to bool and returned.
        /// </summary>
        [ExcelFunction(Description = "pwrISFORMULA returns TRUE if the referenced cell contains a formula.", Category = "QuanoRex", IsMacroType = true)]
        public static object pwrISFORMULA([ExcelArgument(AllowReference = true)] object reference)
        {
            if ((!expired) | (licensed))
            {
                try
                {
                    // An argument that is not a reference, such as a typed number, fails this
                    // cast, and the catch returns #VALUE!.
                    ExcelReference reference2 = (ExcelReference)reference;
                    bool res = (bool)XlCall.Excel(XlCall.xlfGetCell, 48, reference2);
                    return res;
                }
                catch
                {
                    return ExcelError.ExcelErrorValue;
                }
            }
            else
            {
                return ExcelError.ExcelErrorName;
            }
        }

        // n! for pwrCOMBINA and pwrBINOM.DIST.RANGE; 0! and 1! are 1. Past 20! a long overflows,
        // and the checked product throws into the callers' catch.
        private static long Factorial(long number)
        {
            // Negative inputs and 0 skip the loop and return 1, which pwrCOMBINA relies on when
            // both its counts are 0. Example: 5 multiplies 2·3·4·5 = 120.
            long result = 1;
            for (long i = 2; i <= number; i++)
            {
                result = checked(result * i);
            }
            return result;
        }

        // The real and imaginary parts of a complex number in Excel's text forms: "3+4i", "3-4j",
        // "-2.5i", "i", "-j", "7". Null when the text is not one.
        private static double[] ComplexNumberCoefficients(string text)
        {
            // Matches an unsigned decimal, either digits with an optional point and fraction (12,
            // 12. or 1.5) or a leading point (.5). Each form takes an optional exponent such as
            // 1e-3.
            const string number = @"(?:\d+\.?\d*|\.\d+)(?:[eE][+-]?\d+)?";
            // Anchored at both ends, so spaces anywhere fail the match. The first branch takes a
            // signed real part and an optional imaginary part that must carry its own sign, as in
            // 3-4j. The second takes an imaginary part alone, as in -2.5i or i. Both branches
            // write to the one group named imaginary. Null text becomes empty, which neither
            // branch accepts.
            System.Text.RegularExpressions.Match match = System.Text.RegularExpressions.Regex.Match(text ?? "",
                "^(?:(?<real>[+-]?" + number + ")(?:(?<imaginary>[+-](?:" + number + ")?)[ij])?|(?<imaginary>[+-]?(?:" + number + ")?)[ij])$");
            if (!match.Success)
            {
                return null;
            }
            string real = match.Groups["real"].Value;
            // A pure real such as 7 has no imaginary group, which counts as 0.
            string imaginary = match.Groups["imaginary"].Success ? match.Groups["imaginary"].Value : "0";
            // A bare suffix or sign means a coefficient of one: i gives 1, -j gives -1, and 3+i
            // gives +1, which double.Parse reads as 1.
            if (imaginary == "" || imaginary == "+" || imaginary == "-")
            {
                imaginary += "1";
            }
            System.Globalization.CultureInfo invariant = System.Globalization.CultureInfo.InvariantCulture;
            // Parsing with the invariant culture means the decimal separator is always a point.
            // Example: 3-4j returns {3, −4}, and -2.5i returns {0, −2.5}.
            return new[] { real == "" ? 0 : double.Parse(real, invariant), double.Parse(imaginary, invariant) };
        }
    }
}
