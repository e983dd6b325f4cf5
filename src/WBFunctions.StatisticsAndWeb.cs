/*
 * Excel worksheet functions, registered through Excel-DNA attributes under the QuanoRex category,
 * cover statistics, text and number conversion, XML filtering and web-service calls, alongside the
 * private helpers they compute with. Every public function first tests the shared expired and
 * licensed flags and answers #REF! when expired is set and licensed is not; pwrFILTERXML wraps
 * that error in a 1×1 array. Inside the gate, a catch-all turns any exception into #N/A, so
 * exceptions thrown by the helpers surface that way too. pwrSKEW.P builds on pwrAVERAGE and
 * pwrSTDEV, pwrGAUSS on Erf, pwrFILTERXML on pwrPARSEXML, and pwrWEBSERVICE picks the GET or the
 * POST fetcher.
 */
using System;
using System.Linq;
using System.Text;
using ExcelDna.Integration;

namespace CalriBex
{
    public static partial class WBFunctions
    {
        /// <summary>
        /// Returns a referenced cell's formula as text. IsMacroType lets the body call the
        /// xlfGetCell macro function, and AllowReference makes the argument arrive as a reference
        /// instead of the cell's value, which GET.CELL needs.
        /// </summary>
        [ExcelDna.Integration.ExcelFunction(Description = "pwrFORMULATEXT returns the formula as a text string from the given cell reference.",
                                            Category = "QuanoRex",
                                            IsMacroType = true
                                            )]
        public static object pwrFORMULATEXT
            ([ExcelArgument(Name = "[reference]", AllowReference = true)]object CellReference)
        {
            string strFormula;
            object returnObject;

            // The same gate opens every public function here: the body runs when expired is false
            // or licensed is true, otherwise #REF! is returned.
            if (!expired || licensed)
            {
                try
                {
                    // Asks GET.CELL for info type 41 on the reference. The direct cast to string
                    // throws if Excel answers with anything else, and the catch below then yields
                    // #N/A.
                    strFormula = (string)ExcelDna.Integration.XlCall.Excel(ExcelDna.Integration.XlCall.xlfGetCell, 41, CellReference);
                    returnObject = strFormula;
                }
                catch
                {
                    // Any failure of the Excel call or of the cast lands here, so the cell shows
                    // #N/A rather than an exception.
                    returnObject = ExcelError.ExcelErrorNA;
                }
            }
            else
            {
                return ExcelError.ExcelErrorRef;
            }

            return returnObject;
        }

        /// <summary>
        /// Population skewness: the mean of the cubed deviations from the mean, divided by the cube
        /// of the population standard deviation. ExcelEmpty cells are skipped throughout, so blanks
        /// inside the range do not count as zeros.
        /// </summary>
        [ExcelDna.Integration.ExcelFunction(Description = "pwrSKEW.P returns the skewness of a distribution.",
                                            Category = "QuanoRex",
                                            Name = "pwrSKEW.P")]
        public static object pwrSKEWP(object[,] DataArray

            )
        {
            if (!expired || licensed)
            {
                try
                {
                    double dSum = 0F;
                    double dStDev;
                    double dValueCount = 0F;
                    double dMean;

                    // true selects the population form (divide by n), which this skewness formula
                    // needs; the sample form would give a different result.
                    dStDev = pwrSTDEV(DataArray, true);
                    dMean = pwrAVERAGE(DataArray);

                    for (int i = 0; i < DataArray.GetLength(0); i++)
                        for (int j = 0; j < DataArray.GetLength(1); j++)
                        {
                            // The same filter pwrAVERAGE and pwrSTDEV use, so all three see one
                            // set of cells. Any other cell is unboxed as double, so text, booleans
                            // or error values throw InvalidCastException and the result is #N/A.
                            if (!(DataArray[i, j] is ExcelEmpty))
                            {
                                // Accumulates the cubed deviation. For cells 1, 2 and 6 the mean
                                // is 3, so the cubes are -8, -1 and 27, summing to 18.
                                dSum += Math.Pow((double)DataArray[i, j] - dMean, 3);
                                dValueCount++;
                            }
                        }

                    // Excel returns #DIV/0! is the data range has less than 3 data points
                    if (dValueCount < 3F)
                        return ExcelError.ExcelErrorDiv0;

                    // Continuing 1, 2, 6: 18 / 3 = 6. The population variance is 14 / 3, so σ ≈
                    // 2.160 and σ³ ≈ 10.08, giving a skew of about 0.595. The count check above
                    // runs first, so fewer than three cells never reach this division.
                    double dSkew = dSum / dValueCount / Math.Pow(dStDev, 3F);

                    return dSkew;
                }

                catch
                {
                    return ExcelError.ExcelErrorNA;
                }
            }
            else
            {
                return (ExcelError.ExcelErrorRef);
            }
        }

        /// <summary>
        /// Returns the Gamma function of x, for example 24 for x = 5, by delegating to the
        /// statistics helper of the Windows Forms charting library.
        /// </summary>
        [ExcelDna.Integration.ExcelFunction(Description = "pwrGAMMA returns the Gamma function value.",
                                            Category = "QuanoRex")]
        public static object pwrGAMMA
            ([ExcelArgument(Name = "x")]double Number)
        {
            if (!expired || licensed)
            {
                try
                {
                    double dReturn;
                    dReturn = 0F;
                    // The Chart is built only to reach DataManipulator.Statistics, and the using
                    // block disposes it at the end of each call.
                    using (System.Windows.Forms.DataVisualization.Charting.Chart objChart = new System.Windows.Forms.DataVisualization.Charting.Chart())
                    {
                        dReturn = objChart.DataManipulator.Statistics.GammaFunction(Number);
                    }
                    return dReturn;
                }

                catch
                {
                    return ExcelError.ExcelErrorNA;
                }
            }
            else
            {
                return (ExcelError.ExcelErrorRef);
            }
        }

        /// <summary>
        /// Returns Φ(x) − 0.5, the standard normal probability between 0 and x, computed from erf.
        /// </summary>
        [ExcelDna.Integration.ExcelFunction(Description = "pwrGAUSS returns the Gamma function value.",
                                            Category = "QuanoRex")]
        public static object pwrGAUSS
            ([ExcelArgument(Name = "x")]double Number)
        {
            if (!expired || licensed)
            {
                try
                {
                    // Φ(x) = (1 + erf(x/√2)) / 2. Subtracting 0.5 leaves erf(x/√2) / 2, for
                    // example about 0.3413 for x = 1 and, because Erf is odd, about -0.3413 for x
                    // = -1.
                    double dReturn;

                    // Zero short-circuits to 0, which matches the formula's own value there, since
                    // Erf(0) is 0.
                    if (Number == 0F)
                        dReturn = 0F;
                    else
                        dReturn = (1F + Erf(Number / Math.Sqrt(2F))) / 2F - 0.5F;

                    return dReturn;
                }

                catch
                {
                    return ExcelError.ExcelErrorNA;
                }
            }
            else
            {
                return (ExcelError.ExcelErrorRef);
            }
        }


        /// <summary>
        /// Counts the ordered selections with repetition as number raised to number_chosen, after
        /// both are truncated toward zero.
        /// </summary>
        [ExcelDna.Integration.ExcelFunction(Description = "pwrPERMUTATIONA returns the number of permutations for a given number of objects (including repetitions) that can be selected from the total objects.",
                                            Category = "QuanoRex")]
        public static object pwrPERMUTATIONA
            (double number, [ExcelArgument(Name = "number_chosen")] double chosen)
        {
            if (!expired || licensed)
            {
                try
                {
                    double dReturn;

                    // Truncation happens before the power: 3.7 and 2.9 become 3 and 2, giving 9. A
                    // negative base with a whole exponent stays finite, so no error arises here
                    // from Math.Pow.
                    dReturn = Math.Pow(Math.Truncate(number), Math.Truncate(chosen));

                    return dReturn;
                }

                catch
                {
                    return ExcelError.ExcelErrorNA;
                }
            }
            else
            {
                return (ExcelError.ExcelErrorRef);
            }
        }

        /// <summary>
        /// Standard normal density e^(−x²/2) / √(2π). It is symmetric in x and is never negative.
        /// </summary>
        [ExcelDna.Integration.ExcelFunction(Description = "pwrPHI returns value of the probability density function for a standard normal distribution.",
                                            Category = "QuanoRex")]
        public static object pwrPHI
            ([ExcelArgument(Name = "x")]double Number)
        {
            if (!expired || licensed)
            {
                try
                {
                    double dReturn;
                    dReturn = 0F;
                    // For x = 0 the exponential is 1, giving 1/√(2π) ≈ 0.3989. For x = 1 it gives
                    // about 0.2420.
                    dReturn = 1 / (Math.Sqrt(2 * System.Math.PI)) * Math.Exp(-0.5 * Math.Pow(Number, 2));
                    return dReturn;
                }

                catch
                {
                    return ExcelError.ExcelErrorNA;
                }
            }
            else
            {
                return (ExcelError.ExcelErrorRef);
            }
        }

        /// <summary>
        /// Sums binomial probabilities C(n, i)·pⁱ·(1−p)^(n−i) for i from number_s to number_s2.
        /// When number_s2 is omitted, only the single term at number_s is returned.
        /// </summary>
        [ExcelDna.Integration.ExcelFunction(Name = "pwrBINOM.DIST.RANGE",
                                            Description = "pwrBINOM.DIST.RANGE returns the probability of a trial result using a binomial distribution function.",
                                            Category = "QuanoRex")]
        public static object pwrBINOMDISTRANGE
            ([ExcelArgument(Name = "trials")] double argN, [ExcelArgument(Name = "probability_s")] double argP, [ExcelArgument(Name = "number_s")] Object argS, [ExcelArgument(Name = "[number_s2]")] Object argS2)
        {
            // https://support.office.com/en-us/article/BINOMIAL-DIST-RANGE-function-17331324-3F2B-4670-873F-C53F282E945B
            if (!expired || licensed)
            {
                try
                {
                    double dReturn = 0F;
                    double _argN = Math.Truncate(argN);
                    // number_s is declared as object so an omitted optional can be told apart. The
                    // direct cast to double throws for text, which is caught as #N/A.
                    double _argS = Math.Truncate((double)argS);
                    double _argS2;

                    // An omitted number_s2 collapses the range to one point, so the loop below
                    // runs exactly once.
                    if (argS2 is ExcelMissing)
                        _argS2 = _argS;
                    else
                        _argS2 = Math.Truncate((double)argS2);

                    // These bounds require n > 0, 0 ≤ p ≤ 1 and 0 ≤ s ≤ s2 ≤ n. All counts are
                    // checked after truncation, so 2.9 trials is treated as 2.
                    if ((_argN > 0) && (argP <= 1) && (argP >= 0) && (_argS >= 0) && (_argS <= _argN) && (_argS2 >= _argS) && (_argS2 <= _argN))
                    {
                        // Trace n = 2, p = 0.5, s = 1: the coefficient is 2!/(1!·1!) = 2, and
                        // 2·0.5·0.5 = 0.5. With s = 0 and s2 = 2 the terms are 0.25, 0.5 and 0.25,
                        // which sum to 1.
                        for (long i = (long)_argS; i <= (long)(_argS2); i++)
                            // https://support.office.com/en-us/article/BINOM-DIST-function-c5ae37b6-f39c-4be2-94c2-509a1480770c
                            dReturn += Factorial((long)(_argN)) / (Factorial(i) * Factorial((long)(_argN) - i)) * Math.Pow(argP, i) * Math.Pow((1F - argP), (_argN - i));

                        return dReturn;
                    }
                    else
                    {
                        // Arguments outside the bounds produce null rather than an Excel error
                        // value.
                        return null;
                    }
                }
                catch
                {
                    return ExcelError.ExcelErrorNA;
                }
            }
            else
            {
                return (ExcelError.ExcelErrorRef);
            }
        }

        /// <summary>
        /// Parses text into a number using the given decimal and group separators. Each trailing
        /// percent sign divides the result by 100.
        /// </summary>
        [ExcelDna.Integration.ExcelFunction(Description = "pwrNUMBERVALUE returns number from text formatted in locale-specific format.",
                                            Category = "QuanoRex")]
        public static object pwrNUMBERVALUE
            ([ExcelArgument(Name = "text")] string NumberString, [ExcelArgument(Name = "[decimal_separator]")] object DecimalSeparator = null, [ExcelArgument(Name = "[group_separator]")] object GroupSeparator = null)
        {
            if (!expired || licensed)
            {
                try
                {
                    double dReturn = 0F;
                    string sDecimalSeparator;
                    string sGroupSeparator;

                    sDecimalSeparator = "";
                    sGroupSeparator = "";

                    // An omitted separator falls back to the invariant culture's ".", and likewise
                    // below to its ",". This makes the default independent of the machine's
                    // locale.
                    if (DecimalSeparator is ExcelMissing)
                        sDecimalSeparator = System.Globalization.CultureInfo.InvariantCulture.NumberFormat.NumberDecimalSeparator;
                    else
                        sDecimalSeparator = (string)DecimalSeparator;

                    if (GroupSeparator is ExcelMissing)
                        sGroupSeparator = System.Globalization.CultureInfo.InvariantCulture.NumberFormat.NumberGroupSeparator;
                    else
                        sGroupSeparator = (string)GroupSeparator;

                    System.Globalization.NumberFormatInfo nfi = new System.Globalization.NumberFormatInfo();

                    // Counts the run of '%' characters at the end of the text, scanning backward
                    // until the first other character ends the run.
                    int iPercentCount = 0;
                    bool blTrailingPercent = true;
                    char chrPercent;
                    chrPercent = '%';
                    for (int i = (NumberString.Length - 1); i > 0 && blTrailingPercent; i--)
                    {
                        if (NumberString[i] == chrPercent)
                            iPercentCount++;
                        else
                            blTrailingPercent = false;
                    }

                    nfi.NumberDecimalSeparator = sDecimalSeparator;
                    nfi.NumberGroupSeparator = sGroupSeparator;
                    nfi.NumberGroupSizes = new int[] { 3 };

                    // remove percentage symbol
                    if (iPercentCount > 0)
                    {
                        // TrimEnd strips every trailing '%' before parsing. For "12,5%%" with ","
                        // as the decimal separator, 12.5 / 100² = 0.00125. Text that still fails
                        // to parse, including an empty string, throws and yields #N/A.
                        NumberString = NumberString.TrimEnd(new char[] { '%' });
                        dReturn = Convert.ToDouble(NumberString, nfi);
                        dReturn = dReturn / Math.Pow(100F, iPercentCount);
                    }
                    else
                        dReturn = Convert.ToDouble(NumberString, nfi);

                    return dReturn;
                }
                catch
                {
                    return ExcelError.ExcelErrorNA;
                }
            }
            else
            {
                return (ExcelError.ExcelErrorRef);
            }
        }

        /// <summary>
        /// Returns the character for a Unicode code point.
        /// </summary>
        [ExcelDna.Integration.ExcelFunction(Description = "pwrUNICHAR returns the Unicode character that is referenced by the given number.",
                                            Category = "QuanoRex")]
        public static object pwrUNICHAR
            ([ExcelArgument(Name = "number")] int Number)
        {
            if (!expired || licensed)
            {
                try
                {
                    string sReturn;
                    // ConvertFromUtf32 gives a two-char surrogate pair above U+FFFF, and throws
                    // for surrogate values or for numbers past U+10FFFF. Such numbers therefore
                    // yield #N/A, while 65 yields "A".
                    sReturn = char.ConvertFromUtf32(Number);
                    return sReturn;
                }

                catch
                {
                    return ExcelError.ExcelErrorNA;
                }
            }
            else
            {
                return (ExcelError.ExcelErrorRef);
            }
        }

        /// <summary>
        /// Returns the UTF-16 code unit at a zero-based position, 0 when the index is omitted. The
        /// result is therefore the first character's value by default.
        /// </summary>
        [ExcelDna.Integration.ExcelFunction(Description = "pwrUNICODE returns the number that corresponds to the first character of the text.",
                                            Category = "QuanoRex")]
        public static object pwrUNICODE
            ([ExcelArgument(Name = "text")] string StringValue, [ExcelArgument(Name = "[index]")] object Index = null)
        {
            if (!expired || licensed)
            {
                try
                {
                    double dReturn;
                    int iIndex;
                    dReturn = 0F;

                    // Convert.ToInt32 rounds a fractional index to the nearest integer, with
                    // halves going to even, rather than truncating it.
                    if (Index is ExcelMissing)
                        iIndex = 0;
                    else
                        iIndex = Convert.ToInt32(Index);

                    // An index at or past the end returns NaN. A negative index passes this test,
                    // then fails the byte lookup and yields #N/A.
                    if (StringValue.Length > iIndex)
                    {
                        System.Text.Encoding encoding = System.Text.Encoding.Unicode;
                        // UTF-16LE stores each code unit as a low byte then a high byte. For "A"
                        // the bytes are 0x41 and 0x00, giving 65. For a character outside the BMP,
                        // the code unit at the index is a surrogate half, not the whole code
                        // point.
                        byte[] bytes = encoding.GetBytes(StringValue);
                        dReturn = bytes[iIndex * 2];
                        dReturn = dReturn + bytes[iIndex * 2 + 1] * 256;
                    }
                    else
                    {
                        dReturn = double.NaN;
                    }

                    return dReturn;
                }

                catch
                {
                    return ExcelError.ExcelErrorNA;
                }
            }
            else
            {
                return (ExcelError.ExcelErrorRef);
            }
        }

        /// <summary>
        /// Returns the URL-encoded form of the text by delegating to pwrURLENCODE. Anything that
        /// routine throws becomes #N/A.
        /// </summary>
        [ExcelDna.Integration.ExcelFunction(Description = "pwrENCODEURL returns the URL-Encoded form of the string referenced.",
                                            Category = "QuanoRex")]
        public static object pwrENCODEURL
            ([ExcelArgument(Name = "text")] string URLtoEncode)
        {
            // https://exceljet.net/formula/forming-an-http-post-string-using-encodeurl-function
            if (!expired || licensed)
            {
                try
                {
                    return pwrURLENCODE(URLtoEncode);
                }
                catch
                {
                    return ExcelError.ExcelErrorNA;
                }
            }
            else
            {
                return (ExcelError.ExcelErrorRef);
            }
        }

        /// <summary>
        /// Returns the inner text of every node the XPath selects as a one-column array. Even error
        /// results are 1×1 arrays, because the declared return type is object[,].
        /// </summary>
        [ExcelDna.Integration.ExcelFunction(Description = "pwrFILTERXML returns the data from the XML found by the XPath query provided.",
                                            Category = "QuanoRex")]
        public static object[,] pwrFILTERXML
            ([ExcelArgument(Name = "xml")] string XMLString, [ExcelArgument(Name = "xpath")] string XPath)
        {
            if (!expired || licensed)
            {
                try
                {
                    return pwrPARSEXML(XMLString, XPath);
                }
                catch
                {
                    // Reached when the XML fails to load, when the XPath is invalid, or when it
                    // selects nothing, because pwrPARSEXML throws in that case.
                    object[,] oReturnData = new object[1, 1];
                    oReturnData[0, 0] = ExcelError.ExcelErrorNA;
                    return oReturnData;
                }
            }
            else
            {
                object[,] oReturnData = new object[1, 1];
                oReturnData[0, 0] = ExcelError.ExcelErrorRef;
                return oReturnData;
            }
        }

        /// <summary>
        /// Fetches a URL's response body as text. It uses GET when post_data is null or empty, and
        /// otherwise POSTs the data as a form body.
        /// </summary>
        [ExcelDna.Integration.ExcelFunction(Description = "pwrWEBSERVICE returns the XML data from a web service.",
                                            Category = "QuanoRex")]
        public static object pwrWEBSERVICE
            ([ExcelArgument(Name = "url")] string WebServiceURL, [ExcelArgument(Name = "[post_data]")] string POSTData = "")
        {
            if (!expired || licensed)
            {
                // An empty string counts as no POST data, so a blank post_data argument still
                // produces a GET.
                if (POSTData == null || POSTData == "")
                {
                    try
                    {
                        return pwrFETCHXMLVIAGET(WebServiceURL);
                    }
                    catch
                    {
                        return ExcelError.ExcelErrorNA;
                    }
                }
                else
                {
                    try
                    {
                        return pwrFETCHXMLVIAPOST(WebServiceURL, POSTData);
                    }
                    catch
                    {
                        return ExcelError.ExcelErrorNA;
                    }
                }
            }
            else
            {
                return (ExcelError.ExcelErrorRef);
            }
        }

        /// <summary>
        /// Joins up to thirty ranges with a delimiter. Each range is first flattened through
        /// pwrCONCATENATE using the same delimiter, ignore_empty flag and "ROWS" ordering. The
        /// pieces are then joined under the same separator rule, one argument at a time from text1
        /// to text30.
        /// </summary>
        [ExcelDna.Integration.ExcelFunction(Description = "pwrTEXTJOIN returns the text concatenated using the delimiter specified.",
                                            Category = "QuanoRex")]
        public static object pwrTEXTJOIN
        (
            string delimiter,
            bool ignore_empty,
            object[,] text1,
            object[,] text2,
            object[,] text3,
            object[,] text4,
            object[,] text5,
            object[,] text6,
            object[,] text7,
            object[,] text8,
            object[,] text9,
            object[,] text10,
            object[,] text11,
            object[,] text12,
            object[,] text13,
            object[,] text14,
            object[,] text15,
            object[,] text16,
            object[,] text17,
            object[,] text18,
            object[,] text19,
            object[,] text20,
            object[,] text21,
            object[,] text22,
            object[,] text23,
            object[,] text24,
            object[,] text25,
            object[,] text26,
            object[,] text27,
            object[,] text28,
            object[,] text29,
            object[,] text30
            )
        {
            // Both accumulators are typed object because pwrCONCATENATE returns object. Adding a
            // string to them performs string concatenation, so they hold strings from here on.
            object sReturn = String.Empty;
            object sConcatenate = String.Empty;
            if (!expired || licensed)
            {
                try
                {
                    // text1 is always joined. Only the optional ranges after it are tested for
                    // ExcelMissing.
                    sReturn = pwrCONCATENATE(text1, delimiter, "ROWS", ignore_empty);
                    // An omitted optional range shows up as ExcelMissing in its first cell. Such a
                    // range is skipped entirely, adding no delimiter.
                    if (!(text2[0, 0] is ExcelMissing))
                    {
                        sConcatenate = pwrCONCATENATE(text2, delimiter, "ROWS", ignore_empty);
                        // A delimiter goes in only between non-empty pieces, so a range that joins
                        // to nothing adds no separator. For "a", an empty range and "b" with "-",
                        // the result is "a-b"; for an empty range and "b", it is "b".
                        if (sConcatenate.ToString().Length > 0 && sReturn.ToString().Length > 0)
                            sReturn = sReturn + delimiter;
                        sReturn = sReturn + sConcatenate.ToString();
                    }
                    if (!(text3[0, 0] is ExcelMissing))
                    {
                        sConcatenate = pwrCONCATENATE(text3, delimiter, "ROWS", ignore_empty);
                        if (sConcatenate.ToString().Length > 0 && sReturn.ToString().Length > 0)
                            sReturn = sReturn + delimiter;
                        sReturn = sReturn + sConcatenate.ToString();
                    }
                    if (!(text4[0, 0] is ExcelMissing))
                    {
                        sConcatenate = pwrCONCATENATE(text4, delimiter, "ROWS", ignore_empty);
                        if (sConcatenate.ToString().Length > 0 && sReturn.ToString().Length > 0)
                            sReturn = sReturn + delimiter;
                        sReturn = sReturn + sConcatenate.ToString();
                    }
                    if (!(text5[0, 0] is ExcelMissing))
                    {
                        sConcatenate = pwrCONCATENATE(text5, delimiter, "ROWS", ignore_empty);
                        if (sConcatenate.ToString().Length > 0 && sReturn.ToString().Length > 0)
                            sReturn = sReturn + delimiter;
                        sReturn = sReturn + sConcatenate.ToString();
                    }
                    if (!(text6[0, 0] is ExcelMissing))
                    {
                        sConcatenate = pwrCONCATENATE(text6, delimiter, "ROWS", ignore_empty);
                        if (sConcatenate.ToString().Length > 0 && sReturn.ToString().Length > 0)
                            sReturn = sReturn + delimiter;
                        sReturn = sReturn + sConcatenate.ToString();
                    }
                    if (!(text7[0, 0] is ExcelMissing))
                    {
                        sConcatenate = pwrCONCATENATE(text7, delimiter, "ROWS", ignore_empty);
                        if (sConcatenate.ToString().Length > 0 && sReturn.ToString().Length > 0)
                            sReturn = sReturn + delimiter;
                        sReturn = sReturn + sConcatenate.ToString();
                    }
                    if (!(text8[0, 0] is ExcelMissing))
                    {
                        sConcatenate = pwrCONCATENATE(text8, delimiter, "ROWS", ignore_empty);
                        if (sConcatenate.ToString().Length > 0 && sReturn.ToString().Length > 0)
                            sReturn = sReturn + delimiter;
                        sReturn = sReturn + sConcatenate.ToString();
                    }
                    if (!(text9[0, 0] is ExcelMissing))
                    {
                        sConcatenate = pwrCONCATENATE(text9, delimiter, "ROWS", ignore_empty);
                        if (sConcatenate.ToString().Length > 0 && sReturn.ToString().Length > 0)
                            sReturn = sReturn + delimiter;
                        sReturn = sReturn + sConcatenate.ToString();
                    }
                    if (!(text10[0, 0] is ExcelMissing))
                    {
                        sConcatenate = pwrCONCATENATE(text10, delimiter, "ROWS", ignore_empty);
                        if (sConcatenate.ToString().Length > 0 && sReturn.ToString().Length > 0)
                            sReturn = sReturn + delimiter;
                        sReturn = sReturn + sConcatenate.ToString();
                    }
                    if (!(text11[0, 0] is ExcelMissing))
                    {
                        sConcatenate = pwrCONCATENATE(text11, delimiter, "ROWS", ignore_empty);
                        if (sConcatenate.ToString().Length > 0 && sReturn.ToString().Length > 0)
                            sReturn = sReturn + delimiter;
                        sReturn = sReturn + sConcatenate.ToString();
                    }
                    if (!(text12[0, 0] is ExcelMissing))
                    {
                        sConcatenate = pwrCONCATENATE(text12, delimiter, "ROWS", ignore_empty);
                        if (sConcatenate.ToString().Length > 0 && sReturn.ToString().Length > 0)
                            sReturn = sReturn + delimiter;
                        sReturn = sReturn + sConcatenate.ToString();
                    }
                    if (!(text13[0, 0] is ExcelMissing))
                    {
                        sConcatenate = pwrCONCATENATE(text13, delimiter, "ROWS", ignore_empty);
                        if (sConcatenate.ToString().Length > 0 && sReturn.ToString().Length > 0)
                            sReturn = sReturn + delimiter;
                        sReturn = sReturn + sConcatenate.ToString();
                    }
                    if (!(text14[0, 0] is ExcelMissing))
                    {
                        sConcatenate = pwrCONCATENATE(text14, delimiter, "ROWS", ignore_empty);
                        if (sConcatenate.ToString().Length > 0 && sReturn.ToString().Length > 0)
                            sReturn = sReturn + delimiter;
                        sReturn = sReturn + sConcatenate.ToString();
                    }

                    if (!(text15[0, 0] is ExcelMissing))
                    {
                        sConcatenate = pwrCONCATENATE(text15, delimiter, "ROWS", ignore_empty);
                        if (sConcatenate.ToString().Length > 0 && sReturn.ToString().Length > 0)
                            sReturn = sReturn + delimiter;
                        sReturn = sReturn + sConcatenate.ToString();
                    }
                    if (!(text16[0, 0] is ExcelMissing))
                    {
                        sConcatenate = pwrCONCATENATE(text16, delimiter, "ROWS", ignore_empty);
                        if (sConcatenate.ToString().Length > 0 && sReturn.ToString().Length > 0)
                            sReturn = sReturn + delimiter;
                        sReturn = sReturn + sConcatenate.ToString();
                    }
                    if (!(text17[0, 0] is ExcelMissing))
                    {
                        sConcatenate = pwrCONCATENATE(text17, delimiter, "ROWS", ignore_empty);
                        if (sConcatenate.ToString().Length > 0 && sReturn.ToString().Length > 0)
                            sReturn = sReturn + delimiter;
                        sReturn = sReturn + sConcatenate.ToString();
                    }
                    if (!(text18[0, 0] is ExcelMissing))
                    {
                        sConcatenate = pwrCONCATENATE(text18, delimiter, "ROWS", ignore_empty);
                        if (sConcatenate.ToString().Length > 0 && sReturn.ToString().Length > 0)
                            sReturn = sReturn + delimiter;
                        sReturn = sReturn + sConcatenate.ToString();
                    }
                    if (!(text19[0, 0] is ExcelMissing))
                    {
                        sConcatenate = pwrCONCATENATE(text19, delimiter, "ROWS", ignore_empty);
                        if (sConcatenate.ToString().Length > 0 && sReturn.ToString().Length > 0)
                            sReturn = sReturn + delimiter;
                        sReturn = sReturn + sConcatenate.ToString();
                    }
                    if (!(text20[0, 0] is ExcelMissing))
                    {
                        sConcatenate = pwrCONCATENATE(text20, delimiter, "ROWS", ignore_empty);
                        if (sConcatenate.ToString().Length > 0 && sReturn.ToString().Length > 0)
                            sReturn = sReturn + delimiter;
                        sReturn = sReturn + sConcatenate.ToString();
                    }
                    if (!(text21[0, 0] is ExcelMissing))
                    {
                        sConcatenate = pwrCONCATENATE(text21, delimiter, "ROWS", ignore_empty);
                        if (sConcatenate.ToString().Length > 0 && sReturn.ToString().Length > 0)
                            sReturn = sReturn + delimiter;
                        sReturn = sReturn + sConcatenate.ToString();
                    }
                    if (!(text22[0, 0] is ExcelMissing))
                    {
                        sConcatenate = pwrCONCATENATE(text22, delimiter, "ROWS", ignore_empty);
                        if (sConcatenate.ToString().Length > 0 && sReturn.ToString().Length > 0)
                            sReturn = sReturn + delimiter;
                        sReturn = sReturn + sConcatenate.ToString();
                    }
                    if (!(text23[0, 0] is ExcelMissing))
                    {
                        sConcatenate = pwrCONCATENATE(text23, delimiter, "ROWS", ignore_empty);
                        if (sConcatenate.ToString().Length > 0 && sReturn.ToString().Length > 0)
                            sReturn = sReturn + delimiter;
                        sReturn = sReturn + sConcatenate.ToString();
                    }
                    if (!(text24[0, 0] is ExcelMissing))
                    {
                        sConcatenate = pwrCONCATENATE(text24, delimiter, "ROWS", ignore_empty);
                        if (sConcatenate.ToString().Length > 0 && sReturn.ToString().Length > 0)
                            sReturn = sReturn + delimiter;
                        sReturn = sReturn + sConcatenate.ToString();
                    }
                    if (!(text25[0, 0] is ExcelMissing))
                    {
                        sConcatenate = pwrCONCATENATE(text25, delimiter, "ROWS", ignore_empty);
                        if (sConcatenate.ToString().Length > 0 && sReturn.ToString().Length > 0)
                            sReturn = sReturn + delimiter;
                        sReturn = sReturn + sConcatenate.ToString();
                    }
                    if (!(text26[0, 0] is ExcelMissing))
                    {
                        sConcatenate = pwrCONCATENATE(text26, delimiter, "ROWS", ignore_empty);
                        if (sConcatenate.ToString().Length > 0 && sReturn.ToString().Length > 0)
                            sReturn = sReturn + delimiter;
                        sReturn = sReturn + sConcatenate.ToString();
                    }
                    if (!(text27[0, 0] is ExcelMissing))
                    {
                        sConcatenate = pwrCONCATENATE(text27, delimiter, "ROWS", ignore_empty);
                        if (sConcatenate.ToString().Length > 0 && sReturn.ToString().Length > 0)
                            sReturn = sReturn + delimiter;
                        sReturn = sReturn + sConcatenate.ToString();
                    }
                    if (!(text28[0, 0] is ExcelMissing))
                    {
                        sConcatenate = pwrCONCATENATE(text28, delimiter, "ROWS", ignore_empty);
                        if (sConcatenate.ToString().Length > 0 && sReturn.ToString().Length > 0)
                            sReturn = sReturn + delimiter;
                        sReturn = sReturn + sConcatenate.ToString();
                    }
                    if (!(text29[0, 0] is ExcelMissing))
                    {
                        sConcatenate = pwrCONCATENATE(text29, delimiter, "ROWS", ignore_empty);
                        if (sConcatenate.ToString().Length > 0 && sReturn.ToString().Length > 0)
                            sReturn = sReturn + delimiter;
                        sReturn = sReturn + sConcatenate.ToString();
                    }
                    if (!(text30[0, 0] is ExcelMissing))
                    {
                        sConcatenate = pwrCONCATENATE(text30, delimiter, "ROWS", ignore_empty);
                        if (sConcatenate.ToString().Length > 0 && sReturn.ToString().Length > 0)
                            sReturn = sReturn + delimiter;
                        sReturn = sReturn + sConcatenate.ToString();
                    }

                    // The joined text, or an empty string if every range contributed nothing.
                    return sReturn;
                }

                catch
                {
                    return ExcelError.ExcelErrorNA;
                }
            }
            else
            {
                return (ExcelError.ExcelErrorRef);
            }
        }

        // The mean of the cells, skipping ExcelEmpty ones as pwrSKEW.P's loop does.
        private static double pwrAVERAGE(object[,] DataArray)
        {
            // Cast<object> flattens the 2-D array row by row. A non-empty cell that is not a boxed
            // double throws InvalidCastException, which reaches the caller's catch.
            double[] values = DataArray.Cast<object>().Where(cell => !(cell is ExcelEmpty)).Select(cell => (double)cell).ToArray();
            // With no numeric cells this computes 0/0 in doubles, giving NaN without throwing. For
            // 1, 2 and 6 it gives 3.
            return values.Sum() / values.Length;
        }

        // The standard deviation of the same cells: of the population when population is true,
        // else of a sample.
        private static double pwrSTDEV(object[,] DataArray, bool population)
        {
            // The mean comes from pwrAVERAGE, so it skips the same ExcelEmpty cells as the value
            // list on the next line.
            double mean = pwrAVERAGE(DataArray);
            double[] values = DataArray.Cast<object>().Where(cell => !(cell is ExcelEmpty)).Select(cell => (double)cell).ToArray();
            // For 1, 2 and 6 the squared deviations sum to 14. Population gives √(14/3) ≈ 2.160
            // and sample gives √7 ≈ 2.646. A single value in sample mode divides 0 by 0 and yields
            // NaN.
            return Math.Sqrt(values.Sum(value => (value - mean) * (value - mean)) / (population ? values.Length : values.Length - 1));
        }

        // The error function: its Maclaurin series below 3, else 1 less the continued fraction of
        // erfc; odd, so erf(-x) = -erf(x).
        private static double Erf(double x)
        {
            // Negative inputs are reflected onto the positive half, so both branches below only
            // ever see x ≥ 0.
            if (x < 0)
            {
                return -Erf(-x);
            }
            if (x < 3)
            {
                // term holds (−1)ⁿ·x^(2n+1)/n!. Each step divides it by 2n+1 as it is added, which
                // makes sum the series Σ (−1)ⁿ x^(2n+1) / (n!(2n+1)).
                double term = x;
                double sum = x;
                // Stops once a term falls below 1e-17 of the running sum. For x = 0 both are 0, so
                // the loop never runs and the result is 0.
                for (int n = 1; Math.Abs(term) > 1e-17 * sum; n++)
                {
                    // Multiplying by −x²/n turns the term for n−1 into the term for n, with no
                    // powers or factorials computed from scratch.
                    term *= -x * x / n;
                    sum += term / (2 * n + 1);
                }
                return 2 / Math.Sqrt(Math.PI) * sum;
            }
            double fraction = 0;
            // Evaluates erfc's continued fraction 1/(x + (1/2)/(x + 1/(x + (3/2)/(x + …)))) from
            // the bottom up. It is truncated at 60 levels, with the level k numerator equal to
            // k/2.
            for (int k = 60; k >= 1; k--)
            {
                fraction = k / 2.0 / (x + fraction);
            }
            // erfc(x) = e^(−x²)/√π / (x + fraction), and erf is 1 minus that. At x = 3 the result
            // is about 0.99997791.
            return 1 - Math.Exp(-x * x) / Math.Sqrt(Math.PI) / (x + fraction);
        }

        // The text of each node the XPath selects, one a row, in document order. XML that does not
        // parse, or an XPath that selects nothing, throws.
        private static object[,] pwrPARSEXML(string XMLString, string XPath)
        {
            // LoadXml throws on text that is not well-formed, and SelectNodes throws on an invalid
            // XPath. Both reach pwrFILTERXML's catch as #N/A.
            System.Xml.XmlDocument document = new System.Xml.XmlDocument();
            document.LoadXml(XMLString);
            System.Xml.XmlNodeList nodes = document.SelectNodes(XPath);
            // An empty match is turned into an exception, so pwrFILTERXML shows #N/A instead of
            // returning a zero-row array.
            if (nodes.Count == 0)
            {
                throw new ArgumentException("The XPath selects no node: " + XPath);
            }
            // One row per node and a single column, so a multi-node match fills a vertical range.
            object[,] rows = new object[nodes.Count, 1];
            for (int i = 0; i < nodes.Count; i++)
            {
                // InnerText joins the text of all descendants, so an element with children returns
                // their combined text, without markup.
                rows[i, 0] = nodes[i].InnerText;
            }
            return rows;
        }

        // The body of the service's answer to a GET; a failed request throws.
        private static string pwrFETCHXMLVIAGET(string WebServiceURL)
        {
            // A fresh WebClient per call, disposed when the using block ends. DownloadString
            // throws WebException for network or HTTP errors.
            using (System.Net.WebClient client = new System.Net.WebClient())
            {
                return client.DownloadString(WebServiceURL);
            }
        }

        // The body of the service's answer to POSTData sent as a form; a failed request throws.
        private static string pwrFETCHXMLVIAPOST(string WebServiceURL, string POSTData)
        {
            using (System.Net.WebClient client = new System.Net.WebClient())
            {
                // Declares the body as URL-encoded form data, so post_data is sent exactly as
                // given and must already be encoded in that form.
                client.Headers[System.Net.HttpRequestHeader.ContentType] = "application/x-www-form-urlencoded";
                // UploadString with no method argument sends a POST and returns the response body
                // as a string.
                return client.UploadString(WebServiceURL, POSTData);
            }
        }
    }
}
