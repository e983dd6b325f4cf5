/*
 * Computes an exclusive OR over up to 254 worksheet arguments as an Excel-DNA worksheet function.
 * pwrXOR walks its parameters in order and hands each one to XorPart, then counts how many of them
 * turn the result over. XorPart lets a single value turn it only when that value is the boolean
 * true, and lets a range turn it only when it holds an odd number of true cells. So the final
 * parity equals that of every true value and cell seen. Counting stops at the first omitted
 * argument after arg1. The result is TRUE for an odd count and FALSE for an even one. Anything
 * that throws gives #VALUE!, and a failed expired/licensed check gives #NAME?.
 */
using System;
using System.Linq;
using System.Web;
using ExcelDna.Integration;

namespace CalriBex
{
    public static partial class WBFunctions
    {
        #region Functions
        /// <summary>
        /// Registers pwrXOR with Excel through Excel-DNA. Every parameter is typed object, so
        /// values arrive in different forms: an omitted argument as ExcelMissing, an empty cell
        /// reference as ExcelEmpty, a number as double, text as string, an error as ExcelError and
        /// a multi-cell range as an object[,] array. The XorPart tests below count only a boxed
        /// bool holding true, or a range with an odd number of such cells. Every other value counts
        /// as not TRUE, including the number 1, the text "TRUE" and an error value. The parameter
        /// list and the chain of blocks below must stay in step, one block per parameter in the
        /// same order. A parameter without its own block would still be accepted from the sheet
        /// but would never be read.
        /// </summary>
        [ExcelFunction(Description = "pwrXOR returns the logical exclusive OR of all arguments.", Category = "QuanoRex")]
        public static object pwrXOR([ExcelArgument(Name = "logical1")]object arg1,
            [ExcelArgument(Name = "[logical2]")]object arg2,               //optional arguments taken as type object and tested later
            [ExcelArgument(Name = "[logical+]")]object arg3,
            [ExcelArgument(Name = "[logical+]")]object arg4,
            [ExcelArgument(Name = "[logical+]")]object arg5,
            [ExcelArgument(Name = "[logical+]")]object arg6,
            [ExcelArgument(Name = "[logical+]")]object arg7,
            [ExcelArgument(Name = "[logical+]")]object arg8,
            [ExcelArgument(Name = "[logical+]")]object arg9,
            [ExcelArgument(Name = "[logical+]")]object arg10,
            [ExcelArgument(Name = "[logical+]")]object arg11,
            [ExcelArgument(Name = "[logical+]")]object arg12,
            [ExcelArgument(Name = "[logical+]")]object arg13,
            [ExcelArgument(Name = "[logical+]")]object arg14,
            [ExcelArgument(Name = "[logical+]")]object arg15,
            [ExcelArgument(Name = "[logical+]")]object arg16,
            [ExcelArgument(Name = "[logical+]")]object arg17,
            [ExcelArgument(Name = "[logical+]")]object arg18,
            [ExcelArgument(Name = "[logical+]")]object arg19,
            [ExcelArgument(Name = "[logical+]")]object arg20,
            [ExcelArgument(Name = "[logical+]")]object arg21,
            [ExcelArgument(Name = "[logical+]")]object arg22,
            [ExcelArgument(Name = "[logical+]")]object arg23,
            [ExcelArgument(Name = "[logical+]")]object arg24,
            [ExcelArgument(Name = "[logical+]")]object arg25,
            [ExcelArgument(Name = "[logical+]")]object arg26,
            [ExcelArgument(Name = "[logical+]")]object arg27,
            [ExcelArgument(Name = "[logical+]")]object arg28,
            [ExcelArgument(Name = "[logical+]")]object arg29,
            [ExcelArgument(Name = "[logical+]")]object arg30,
            [ExcelArgument(Name = "[logical+]")]object arg31,
            [ExcelArgument(Name = "[logical+]")]object arg32,
            [ExcelArgument(Name = "[logical+]")]object arg33,
            [ExcelArgument(Name = "[logical+]")]object arg34,
            [ExcelArgument(Name = "[logical+]")]object arg35,
            [ExcelArgument(Name = "[logical+]")]object arg36,
            [ExcelArgument(Name = "[logical+]")]object arg37,
            [ExcelArgument(Name = "[logical+]")]object arg38,
            [ExcelArgument(Name = "[logical+]")]object arg39,
            [ExcelArgument(Name = "[logical+]")]object arg40,
            [ExcelArgument(Name = "[logical+]")]object arg41,
            [ExcelArgument(Name = "[logical+]")]object arg42,
            [ExcelArgument(Name = "[logical+]")]object arg43,
            [ExcelArgument(Name = "[logical+]")]object arg44,
            [ExcelArgument(Name = "[logical+]")]object arg45,
            [ExcelArgument(Name = "[logical+]")]object arg46,
            [ExcelArgument(Name = "[logical+]")]object arg47,
            [ExcelArgument(Name = "[logical+]")]object arg48,
            [ExcelArgument(Name = "[logical+]")]object arg49,
            [ExcelArgument(Name = "[logical+]")]object arg50,
            [ExcelArgument(Name = "[logical+]")]object arg51,
            [ExcelArgument(Name = "[logical+]")]object arg52,
            [ExcelArgument(Name = "[logical+]")]object arg53,
            [ExcelArgument(Name = "[logical+]")]object arg54,
            [ExcelArgument(Name = "[logical+]")]object arg55,
            [ExcelArgument(Name = "[logical+]")]object arg56,
            [ExcelArgument(Name = "[logical+]")]object arg57,
            [ExcelArgument(Name = "[logical+]")]object arg58,
            [ExcelArgument(Name = "[logical+]")]object arg59,
            [ExcelArgument(Name = "[logical+]")]object arg60,
            [ExcelArgument(Name = "[logical+]")]object arg61,
            [ExcelArgument(Name = "[logical+]")]object arg62,
            [ExcelArgument(Name = "[logical+]")]object arg63,
            [ExcelArgument(Name = "[logical+]")]object arg64,
            [ExcelArgument(Name = "[logical+]")]object arg65,
            [ExcelArgument(Name = "[logical+]")]object arg66,
            [ExcelArgument(Name = "[logical+]")]object arg67,
            [ExcelArgument(Name = "[logical+]")]object arg68,
            [ExcelArgument(Name = "[logical+]")]object arg69,
            [ExcelArgument(Name = "[logical+]")]object arg70,
            [ExcelArgument(Name = "[logical+]")]object arg71,
            [ExcelArgument(Name = "[logical+]")]object arg72,
            [ExcelArgument(Name = "[logical+]")]object arg73,
            [ExcelArgument(Name = "[logical+]")]object arg74,
            [ExcelArgument(Name = "[logical+]")]object arg75,
            [ExcelArgument(Name = "[logical+]")]object arg76,
            [ExcelArgument(Name = "[logical+]")]object arg77,
            [ExcelArgument(Name = "[logical+]")]object arg78,
            [ExcelArgument(Name = "[logical+]")]object arg79,
            [ExcelArgument(Name = "[logical+]")]object arg80,
            [ExcelArgument(Name = "[logical+]")]object arg81,
            [ExcelArgument(Name = "[logical+]")]object arg82,
            [ExcelArgument(Name = "[logical+]")]object arg83,
            [ExcelArgument(Name = "[logical+]")]object arg84,
            [ExcelArgument(Name = "[logical+]")]object arg85,
            [ExcelArgument(Name = "[logical+]")]object arg86,
            [ExcelArgument(Name = "[logical+]")]object arg87,
            [ExcelArgument(Name = "[logical+]")]object arg88,
            [ExcelArgument(Name = "[logical+]")]object arg89,
            [ExcelArgument(Name = "[logical+]")]object arg90,
            [ExcelArgument(Name = "[logical+]")]object arg91,
            [ExcelArgument(Name = "[logical+]")]object arg92,
            [ExcelArgument(Name = "[logical+]")]object arg93,
            [ExcelArgument(Name = "[logical+]")]object arg94,
            [ExcelArgument(Name = "[logical+]")]object arg95,
            [ExcelArgument(Name = "[logical+]")]object arg96,
            [ExcelArgument(Name = "[logical+]")]object arg97,
            [ExcelArgument(Name = "[logical+]")]object arg98,
            [ExcelArgument(Name = "[logical+]")]object arg99,
            [ExcelArgument(Name = "[logical+]")]object arg100,
            [ExcelArgument(Name = "[logical+]")]object arg101,
            [ExcelArgument(Name = "[logical+]")]object arg102,
            [ExcelArgument(Name = "[logical+]")]object arg103,
            [ExcelArgument(Name = "[logical+]")]object arg104,
            [ExcelArgument(Name = "[logical+]")]object arg105,
            [ExcelArgument(Name = "[logical+]")]object arg106,
            [ExcelArgument(Name = "[logical+]")]object arg107,
            [ExcelArgument(Name = "[logical+]")]object arg108,
            [ExcelArgument(Name = "[logical+]")]object arg109,
            [ExcelArgument(Name = "[logical+]")]object arg110,
            [ExcelArgument(Name = "[logical+]")]object arg111,
            [ExcelArgument(Name = "[logical+]")]object arg112,
            [ExcelArgument(Name = "[logical+]")]object arg113,
            [ExcelArgument(Name = "[logical+]")]object arg114,
            [ExcelArgument(Name = "[logical+]")]object arg115,
            [ExcelArgument(Name = "[logical+]")]object arg116,
            [ExcelArgument(Name = "[logical+]")]object arg117,
            [ExcelArgument(Name = "[logical+]")]object arg118,
            [ExcelArgument(Name = "[logical+]")]object arg119,
            [ExcelArgument(Name = "[logical+]")]object arg120,
            [ExcelArgument(Name = "[logical+]")]object arg121,
            [ExcelArgument(Name = "[logical+]")]object arg122,
            [ExcelArgument(Name = "[logical+]")]object arg123,
            [ExcelArgument(Name = "[logical+]")]object arg124,
            [ExcelArgument(Name = "[logical+]")]object arg125,
            [ExcelArgument(Name = "[logical+]")]object arg126,
            [ExcelArgument(Name = "[logical+]")]object arg127,
            [ExcelArgument(Name = "[logical+]")]object arg128,
            [ExcelArgument(Name = "[logical+]")]object arg129,
            [ExcelArgument(Name = "[logical+]")]object arg130,
            [ExcelArgument(Name = "[logical+]")]object arg131,
            [ExcelArgument(Name = "[logical+]")]object arg132,
            [ExcelArgument(Name = "[logical+]")]object arg133,
            [ExcelArgument(Name = "[logical+]")]object arg134,
            [ExcelArgument(Name = "[logical+]")]object arg135,
            [ExcelArgument(Name = "[logical+]")]object arg136,
            [ExcelArgument(Name = "[logical+]")]object arg137,
            [ExcelArgument(Name = "[logical+]")]object arg138,
            [ExcelArgument(Name = "[logical+]")]object arg139,
            [ExcelArgument(Name = "[logical+]")]object arg140,
            [ExcelArgument(Name = "[logical+]")]object arg141,
            [ExcelArgument(Name = "[logical+]")]object arg142,
            [ExcelArgument(Name = "[logical+]")]object arg143,
            [ExcelArgument(Name = "[logical+]")]object arg144,
            [ExcelArgument(Name = "[logical+]")]object arg145,
            [ExcelArgument(Name = "[logical+]")]object arg146,
            [ExcelArgument(Name = "[logical+]")]object arg147,
            [ExcelArgument(Name = "[logical+]")]object arg148,
            [ExcelArgument(Name = "[logical+]")]object arg149,
            [ExcelArgument(Name = "[logical+]")]object arg150,
            [ExcelArgument(Name = "[logical+]")]object arg151,
            [ExcelArgument(Name = "[logical+]")]object arg152,
            [ExcelArgument(Name = "[logical+]")]object arg153,
            [ExcelArgument(Name = "[logical+]")]object arg154,
            [ExcelArgument(Name = "[logical+]")]object arg155,
            [ExcelArgument(Name = "[logical+]")]object arg156,
            [ExcelArgument(Name = "[logical+]")]object arg157,
            [ExcelArgument(Name = "[logical+]")]object arg158,
            [ExcelArgument(Name = "[logical+]")]object arg159,
            [ExcelArgument(Name = "[logical+]")]object arg160,
            [ExcelArgument(Name = "[logical+]")]object arg161,
            [ExcelArgument(Name = "[logical+]")]object arg162,
            [ExcelArgument(Name = "[logical+]")]object arg163,
            [ExcelArgument(Name = "[logical+]")]object arg164,
            [ExcelArgument(Name = "[logical+]")]object arg165,
            [ExcelArgument(Name = "[logical+]")]object arg166,
            [ExcelArgument(Name = "[logical+]")]object arg167,
            [ExcelArgument(Name = "[logical+]")]object arg168,
            [ExcelArgument(Name = "[logical+]")]object arg169,
            [ExcelArgument(Name = "[logical+]")]object arg170,
            [ExcelArgument(Name = "[logical+]")]object arg171,
            [ExcelArgument(Name = "[logical+]")]object arg172,
            [ExcelArgument(Name = "[logical+]")]object arg173,
            [ExcelArgument(Name = "[logical+]")]object arg174,
            [ExcelArgument(Name = "[logical+]")]object arg175,
            [ExcelArgument(Name = "[logical+]")]object arg176,
            [ExcelArgument(Name = "[logical+]")]object arg177,
            [ExcelArgument(Name = "[logical+]")]object arg178,
            [ExcelArgument(Name = "[logical+]")]object arg179,
            [ExcelArgument(Name = "[logical+]")]object arg180,
            [ExcelArgument(Name = "[logical+]")]object arg181,
            [ExcelArgument(Name = "[logical+]")]object arg182,
            [ExcelArgument(Name = "[logical+]")]object arg183,
            [ExcelArgument(Name = "[logical+]")]object arg184,
            [ExcelArgument(Name = "[logical+]")]object arg185,
            [ExcelArgument(Name = "[logical+]")]object arg186,
            [ExcelArgument(Name = "[logical+]")]object arg187,
            [ExcelArgument(Name = "[logical+]")]object arg188,
            [ExcelArgument(Name = "[logical+]")]object arg189,
            [ExcelArgument(Name = "[logical+]")]object arg190,
            [ExcelArgument(Name = "[logical+]")]object arg191,
            [ExcelArgument(Name = "[logical+]")]object arg192,
            [ExcelArgument(Name = "[logical+]")]object arg193,
            [ExcelArgument(Name = "[logical+]")]object arg194,
            [ExcelArgument(Name = "[logical+]")]object arg195,
            [ExcelArgument(Name = "[logical+]")]object arg196,
            [ExcelArgument(Name = "[logical+]")]object arg197,
            [ExcelArgument(Name = "[logical+]")]object arg198,
            [ExcelArgument(Name = "[logical+]")]object arg199,
            [ExcelArgument(Name = "[logical+]")]object arg200,
            [ExcelArgument(Name = "[logical+]")]object arg201,
            [ExcelArgument(Name = "[logical+]")]object arg202,
            [ExcelArgument(Name = "[logical+]")]object arg203,
            [ExcelArgument(Name = "[logical+]")]object arg204,
            [ExcelArgument(Name = "[logical+]")]object arg205,
            [ExcelArgument(Name = "[logical+]")]object arg206,
            [ExcelArgument(Name = "[logical+]")]object arg207,
            [ExcelArgument(Name = "[logical+]")]object arg208,
            [ExcelArgument(Name = "[logical+]")]object arg209,
            [ExcelArgument(Name = "[logical+]")]object arg210,
            [ExcelArgument(Name = "[logical+]")]object arg211,
            [ExcelArgument(Name = "[logical+]")]object arg212,
            [ExcelArgument(Name = "[logical+]")]object arg213,
            [ExcelArgument(Name = "[logical+]")]object arg214,
            [ExcelArgument(Name = "[logical+]")]object arg215,
            [ExcelArgument(Name = "[logical+]")]object arg216,
            [ExcelArgument(Name = "[logical+]")]object arg217,
            [ExcelArgument(Name = "[logical+]")]object arg218,
            [ExcelArgument(Name = "[logical+]")]object arg219,
            [ExcelArgument(Name = "[logical+]")]object arg220,
            [ExcelArgument(Name = "[logical+]")]object arg221,
            [ExcelArgument(Name = "[logical+]")]object arg222,
            [ExcelArgument(Name = "[logical+]")]object arg223,
            [ExcelArgument(Name = "[logical+]")]object arg224,
            [ExcelArgument(Name = "[logical+]")]object arg225,
            [ExcelArgument(Name = "[logical+]")]object arg226,
            [ExcelArgument(Name = "[logical+]")]object arg227,
            [ExcelArgument(Name = "[logical+]")]object arg228,
            [ExcelArgument(Name = "[logical+]")]object arg229,
            [ExcelArgument(Name = "[logical+]")]object arg230,
            [ExcelArgument(Name = "[logical+]")]object arg231,
            [ExcelArgument(Name = "[logical+]")]object arg232,
            [ExcelArgument(Name = "[logical+]")]object arg233,
            [ExcelArgument(Name = "[logical+]")]object arg234,
            [ExcelArgument(Name = "[logical+]")]object arg235,
            [ExcelArgument(Name = "[logical+]")]object arg236,
            [ExcelArgument(Name = "[logical+]")]object arg237,
            [ExcelArgument(Name = "[logical+]")]object arg238,
            [ExcelArgument(Name = "[logical+]")]object arg239,
            [ExcelArgument(Name = "[logical+]")]object arg240,
            [ExcelArgument(Name = "[logical+]")]object arg241,
            [ExcelArgument(Name = "[logical+]")]object arg242,
            [ExcelArgument(Name = "[logical+]")]object arg243,
            [ExcelArgument(Name = "[logical+]")]object arg244,
            [ExcelArgument(Name = "[logical+]")]object arg245,
            [ExcelArgument(Name = "[logical+]")]object arg246,
            [ExcelArgument(Name = "[logical+]")]object arg247,
            [ExcelArgument(Name = "[logical+]")]object arg248,
            [ExcelArgument(Name = "[logical+]")]object arg249,
            [ExcelArgument(Name = "[logical+]")]object arg250,
            [ExcelArgument(Name = "[logical+]")]object arg251,
            [ExcelArgument(Name = "[logical+]")]object arg252,
            [ExcelArgument(Name = "[logical+]")]object arg253,
            [ExcelArgument(Name = "[logical+]")]object arg254)
        {
            // The whole computation runs only when expired is false or licensed is true. In every
            // other combination the else branch returns #NAME? without reading any argument.
            if (expired == false || licensed == true)
            {
                // Wrapping all the blocks in one try means a failure in any argument gives #VALUE!
                // for the whole call rather than a partial count.
                try
                {
                    // This counts the arguments, up to the first gap, that XorPart finds TRUE. It
                    // rises by at most one per argument, so it stays between 0 and 254 and cannot
                    // overflow an int.
                    int trueCount = 0;
                    // Set to true by the first block from arg2 onward that finds its argument
                    // ExcelMissing, and never set back to false. Every block after that one skips
                    // both its missing test and its XorPart call.
                    bool brk = false;

                    //the first argument is mandatory
                    if (!brk && XorPart(arg1))
                    {
                        // arg1 has no ExcelMissing test and never sets brk. An omitted arg1
                        // therefore just counts as not TRUE, and arg2 onward are still read.
                        // trueCount is now 1.
                        trueCount = trueCount + 1;
                    }

                    // From arg2 on, the first ExcelMissing argument ends the count. For
                    // pwrXOR(TRUE, FALSE), Excel-DNA passes arg3 to arg254 as ExcelMissing, so
                    // arg3's block sets brk and all later blocks are skipped.
                    if (!brk && !(arg2 is ExcelMissing))
                    {
                        // XorPart is true only when the argument holds a bool with the value true,
                        // or is an object[,] range with an odd number of such cells. A double 1.0,
                        // the string "TRUE", an ExcelError and ExcelEmpty all compare unequal, so
                        // none of them adds to the count.
                        if (XorPart(arg2))
                        {
                            // trueCount is now between 1 and 2.
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        // brk is now true, so the 252 later blocks, arg3 to arg254, add nothing.
                        // For pwrXOR(TRUE) the count stays 1 and the result is TRUE.
                        brk = true;
                    }

                    // Because && short-circuits, a true brk skips the ExcelMissing test and sends
                    // control straight to else. The flag is set again there and is never cleared.
                    if (!brk && !(arg3 is ExcelMissing))
                    {
                        if (XorPart(arg3))
                        {
                            // trueCount is now between 1 and 3.
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        // brk is now true, so the 251 later blocks, arg4 to arg254, add nothing.
                        brk = true;
                    }

                    if (!brk && !(arg4 is ExcelMissing))
                    {
                        if (XorPart(arg4))
                        {
                            // trueCount is now between 1 and 4.
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        // brk is now true, so the 250 later blocks, arg5 to arg254, add nothing.
                        brk = true;
                    }

                    if (!brk && !(arg5 is ExcelMissing))
                    {
                        if (XorPart(arg5))
                        {
                            // trueCount is now between 1 and 5.
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        // brk is now true, so the 249 later blocks, arg6 to arg254, add nothing.
                        brk = true;
                    }

                    if (!brk && !(arg6 is ExcelMissing))
                    {
                        if (XorPart(arg6))
                        {
                            // trueCount is now between 1 and 6.
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        // brk is now true, so the 248 later blocks, arg7 to arg254, add nothing.
                        brk = true;
                    }

                    if (!brk && !(arg7 is ExcelMissing))
                    {
                        if (XorPart(arg7))
                        {
                            // trueCount is now between 1 and 7.
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        // brk is now true, so the 247 later blocks, arg8 to arg254, add nothing.
                        brk = true;
                    }

                    if (!brk && !(arg8 is ExcelMissing))
                    {
                        if (XorPart(arg8))
                        {
                            // trueCount is now between 1 and 8.
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        // brk is now true, so the 246 later blocks, arg9 to arg254, add nothing.
                        brk = true;
                    }

                    if (!brk && !(arg9 is ExcelMissing))
                    {
                        if (XorPart(arg9))
                        {
                            // trueCount is now between 1 and 9.
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        // brk is now true, so the 245 later blocks, arg10 to arg254, add nothing.
                        brk = true;
                    }

                    if (!brk && !(arg10 is ExcelMissing))
                    {
                        if (XorPart(arg10))
                        {
                            // trueCount is now between 1 and 10.
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        // brk is now true, so the 244 later blocks, arg11 to arg254, add nothing.
                        brk = true;
                    }

                    if (!brk && !(arg11 is ExcelMissing))
                    {
                        if (XorPart(arg11))
                        {
                            // trueCount is now between 1 and 11.
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        // brk is now true, so the 243 later blocks, arg12 to arg254, add nothing.
                        brk = true;
                    }

                    if (!brk && !(arg12 is ExcelMissing))
                    {
                        if (XorPart(arg12))
                        {
                            // trueCount is now between 1 and 12.
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        // brk is now true, so the 242 later blocks, arg13 to arg254, add nothing.
                        brk = true;
                    }

                    if (!brk && !(arg13 is ExcelMissing))
                    {
                        if (XorPart(arg13))
                        {
                            // trueCount is now between 1 and 13.
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        // brk is now true, so the 241 later blocks, arg14 to arg254, add nothing.
                        brk = true;
                    }

                    if (!brk && !(arg14 is ExcelMissing))
                    {
                        if (XorPart(arg14))
                        {
                            // trueCount is now between 1 and 14.
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        // brk is now true, so the 240 later blocks, arg15 to arg254, add nothing.
                        brk = true;
                    }

                    if (!brk && !(arg15 is ExcelMissing))
                    {
                        if (XorPart(arg15))
                        {
                            // trueCount is now between 1 and 15.
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        // brk is now true, so the 239 later blocks, arg16 to arg254, add nothing.
                        brk = true;
                    }

                    if (!brk && !(arg16 is ExcelMissing))
                    {
                        if (XorPart(arg16))
                        {
                            // trueCount is now between 1 and 16.
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        // brk is now true, so the 238 later blocks, arg17 to arg254, add nothing.
                        brk = true;
                    }

                    if (!brk && !(arg17 is ExcelMissing))
                    {
                        if (XorPart(arg17))
                        {
                            // trueCount is now between 1 and 17.
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        // brk is now true, so the 237 later blocks, arg18 to arg254, add nothing.
                        brk = true;
                    }

                    if (!brk && !(arg18 is ExcelMissing))
                    {
                        if (XorPart(arg18))
                        {
                            // trueCount is now between 1 and 18.
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        // brk is now true, so the 236 later blocks, arg19 to arg254, add nothing.
                        brk = true;
                    }

                    if (!brk && !(arg19 is ExcelMissing))
                    {
                        if (XorPart(arg19))
                        {
                            // trueCount is now between 1 and 19.
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        // brk is now true, so the 235 later blocks, arg20 to arg254, add nothing.
                        brk = true;
                    }

                    if (!brk && !(arg20 is ExcelMissing))
                    {
                        if (XorPart(arg20))
                        {
                            // trueCount is now between 1 and 20.
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        // brk is now true, so the 234 later blocks, arg21 to arg254, add nothing.
                        brk = true;
                    }

                    if (!brk && !(arg21 is ExcelMissing))
                    {
                        if (XorPart(arg21))
                        {
                            // trueCount is now between 1 and 21.
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        // brk is now true, so the 233 later blocks, arg22 to arg254, add nothing.
                        brk = true;
                    }

                    if (!brk && !(arg22 is ExcelMissing))
                    {
                        if (XorPart(arg22))
                        {
                            // trueCount is now between 1 and 22.
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        // brk is now true, so the 232 later blocks, arg23 to arg254, add nothing.
                        brk = true;
                    }

                    if (!brk && !(arg23 is ExcelMissing))
                    {
                        if (XorPart(arg23))
                        {
                            // trueCount is now between 1 and 23.
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        // brk is now true, so the 231 later blocks, arg24 to arg254, add nothing.
                        brk = true;
                    }

                    if (!brk && !(arg24 is ExcelMissing))
                    {
                        if (XorPart(arg24))
                        {
                            // trueCount is now between 1 and 24.
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        // brk is now true, so the 230 later blocks, arg25 to arg254, add nothing.
                        brk = true;
                    }

                    if (!brk && !(arg25 is ExcelMissing))
                    {
                        if (XorPart(arg25))
                        {
                            // trueCount is now between 1 and 25.
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        // brk is now true, so the 229 later blocks, arg26 to arg254, add nothing.
                        brk = true;
                    }

                    if (!brk && !(arg26 is ExcelMissing))
                    {
                        if (XorPart(arg26))
                        {
                            // trueCount is now between 1 and 26.
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        // brk is now true, so the 228 later blocks, arg27 to arg254, add nothing.
                        brk = true;
                    }

                    if (!brk && !(arg27 is ExcelMissing))
                    {
                        if (XorPart(arg27))
                        {
                            // trueCount is now between 1 and 27.
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        // brk is now true, so the 227 later blocks, arg28 to arg254, add nothing.
                        brk = true;
                    }

                    if (!brk && !(arg28 is ExcelMissing))
                    {
                        if (XorPart(arg28))
                        {
                            // trueCount is now between 1 and 28.
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        // brk is now true, so the 226 later blocks, arg29 to arg254, add nothing.
                        brk = true;
                    }

                    if (!brk && !(arg29 is ExcelMissing))
                    {
                        if (XorPart(arg29))
                        {
                            // trueCount is now between 1 and 29.
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        // brk is now true, so the 225 later blocks, arg30 to arg254, add nothing.
                        brk = true;
                    }

                    if (!brk && !(arg30 is ExcelMissing))
                    {
                        if (XorPart(arg30))
                        {
                            // trueCount is now between 1 and 30.
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        // brk is now true, so the 224 later blocks, arg31 to arg254, add nothing.
                        brk = true;
                    }

                    if (!brk && !(arg31 is ExcelMissing))
                    {
                        if (XorPart(arg31))
                        {
                            // trueCount is now between 1 and 31.
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        // brk is now true, so the 223 later blocks, arg32 to arg254, add nothing.
                        brk = true;
                    }

                    if (!brk && !(arg32 is ExcelMissing))
                    {
                        if (XorPart(arg32))
                        {
                            // trueCount is now between 1 and 32.
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        // brk is now true, so the 222 later blocks, arg33 to arg254, add nothing.
                        brk = true;
                    }

                    if (!brk && !(arg33 is ExcelMissing))
                    {
                        if (XorPart(arg33))
                        {
                            // trueCount is now between 1 and 33.
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        // brk is now true, so the 221 later blocks, arg34 to arg254, add nothing.
                        brk = true;
                    }

                    if (!brk && !(arg34 is ExcelMissing))
                    {
                        if (XorPart(arg34))
                        {
                            // trueCount is now between 1 and 34.
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        // brk is now true, so the 220 later blocks, arg35 to arg254, add nothing.
                        brk = true;
                    }

                    if (!brk && !(arg35 is ExcelMissing))
                    {
                        if (XorPart(arg35))
                        {
                            // trueCount is now between 1 and 35.
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        // brk is now true, so the 219 later blocks, arg36 to arg254, add nothing.
                        brk = true;
                    }

                    if (!brk && !(arg36 is ExcelMissing))
                    {
                        if (XorPart(arg36))
                        {
                            // trueCount is now between 1 and 36.
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        // brk is now true, so the 218 later blocks, arg37 to arg254, add nothing.
                        brk = true;
                    }

                    if (!brk && !(arg37 is ExcelMissing))
                    {
                        if (XorPart(arg37))
                        {
                            // trueCount is now between 1 and 37.
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        // brk is now true, so the 217 later blocks, arg38 to arg254, add nothing.
                        brk = true;
                    }

                    if (!brk && !(arg38 is ExcelMissing))
                    {
                        if (XorPart(arg38))
                        {
                            // trueCount is now between 1 and 38.
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        // brk is now true, so the 216 later blocks, arg39 to arg254, add nothing.
                        brk = true;
                    }

                    if (!brk && !(arg39 is ExcelMissing))
                    {
                        if (XorPart(arg39))
                        {
                            // trueCount is now between 1 and 39.
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        // brk is now true, so the 215 later blocks, arg40 to arg254, add nothing.
                        brk = true;
                    }

                    if (!brk && !(arg40 is ExcelMissing))
                    {
                        if (XorPart(arg40))
                        {
                            // trueCount is now between 1 and 40.
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        // brk is now true, so the 214 later blocks, arg41 to arg254, add nothing.
                        brk = true;
                    }

                    if (!brk && !(arg41 is ExcelMissing))
                    {
                        if (XorPart(arg41))
                        {
                            // trueCount is now between 1 and 41.
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        // brk is now true, so the 213 later blocks, arg42 to arg254, add nothing.
                        brk = true;
                    }

                    if (!brk && !(arg42 is ExcelMissing))
                    {
                        if (XorPart(arg42))
                        {
                            // trueCount is now between 1 and 42.
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        // brk is now true, so the 212 later blocks, arg43 to arg254, add nothing.
                        brk = true;
                    }

                    if (!brk && !(arg43 is ExcelMissing))
                    {
                        if (XorPart(arg43))
                        {
                            // trueCount is now between 1 and 43.
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        // brk is now true, so the 211 later blocks, arg44 to arg254, add nothing.
                        brk = true;
                    }

                    if (!brk && !(arg44 is ExcelMissing))
                    {
                        if (XorPart(arg44))
                        {
                            // trueCount is now between 1 and 44.
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        // brk is now true, so the 210 later blocks, arg45 to arg254, add nothing.
                        brk = true;
                    }

                    if (!brk && !(arg45 is ExcelMissing))
                    {
                        if (XorPart(arg45))
                        {
                            // trueCount is now between 1 and 45.
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        // brk is now true, so the 209 later blocks, arg46 to arg254, add nothing.
                        brk = true;
                    }

                    if (!brk && !(arg46 is ExcelMissing))
                    {
                        if (XorPart(arg46))
                        {
                            // trueCount is now between 1 and 46.
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        // brk is now true, so the 208 later blocks, arg47 to arg254, add nothing.
                        brk = true;
                    }

                    if (!brk && !(arg47 is ExcelMissing))
                    {
                        if (XorPart(arg47))
                        {
                            // trueCount is now between 1 and 47.
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        // brk is now true, so the 207 later blocks, arg48 to arg254, add nothing.
                        brk = true;
                    }

                    if (!brk && !(arg48 is ExcelMissing))
                    {
                        if (XorPart(arg48))
                        {
                            // trueCount is now between 1 and 48.
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        // brk is now true, so the 206 later blocks, arg49 to arg254, add nothing.
                        brk = true;
                    }

                    if (!brk && !(arg49 is ExcelMissing))
                    {
                        if (XorPart(arg49))
                        {
                            // trueCount is now between 1 and 49.
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        // brk is now true, so the 205 later blocks, arg50 to arg254, add nothing.
                        brk = true;
                    }

                    if (!brk && !(arg50 is ExcelMissing))
                    {
                        if (XorPart(arg50))
                        {
                            // trueCount is now between 1 and 50.
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        // brk is now true, so the 204 later blocks, arg51 to arg254, add nothing.
                        brk = true;
                    }

                    if (!brk && !(arg51 is ExcelMissing))
                    {
                        if (XorPart(arg51))
                        {
                            // trueCount is now between 1 and 51.
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        // brk is now true, so the 203 later blocks, arg52 to arg254, add nothing.
                        brk = true;
                    }

                    if (!brk && !(arg52 is ExcelMissing))
                    {
                        if (XorPart(arg52))
                        {
                            // trueCount is now between 1 and 52.
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        // brk is now true, so the 202 later blocks, arg53 to arg254, add nothing.
                        brk = true;
                    }

                    if (!brk && !(arg53 is ExcelMissing))
                    {
                        if (XorPart(arg53))
                        {
                            // trueCount is now between 1 and 53.
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        // brk is now true, so the 201 later blocks, arg54 to arg254, add nothing.
                        brk = true;
                    }

                    if (!brk && !(arg54 is ExcelMissing))
                    {
                        if (XorPart(arg54))
                        {
                            // trueCount is now between 1 and 54.
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        // brk is now true, so the 200 later blocks, arg55 to arg254, add nothing.
                        brk = true;
                    }

                    if (!brk && !(arg55 is ExcelMissing))
                    {
                        if (XorPart(arg55))
                        {
                            // trueCount is now between 1 and 55.
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        // brk is now true, so the 199 later blocks, arg56 to arg254, add nothing.
                        brk = true;
                    }

                    if (!brk && !(arg56 is ExcelMissing))
                    {
                        if (XorPart(arg56))
                        {
                            // trueCount is now between 1 and 56.
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        // brk is now true, so the 198 later blocks, arg57 to arg254, add nothing.
                        brk = true;
                    }

                    if (!brk && !(arg57 is ExcelMissing))
                    {
                        if (XorPart(arg57))
                        {
                            // trueCount is now between 1 and 57.
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        // brk is now true, so the 197 later blocks, arg58 to arg254, add nothing.
                        brk = true;
                    }

                    if (!brk && !(arg58 is ExcelMissing))
                    {
                        if (XorPart(arg58))
                        {
                            // trueCount is now between 1 and 58.
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        // brk is now true, so the 196 later blocks, arg59 to arg254, add nothing.
                        brk = true;
                    }

                    if (!brk && !(arg59 is ExcelMissing))
                    {
                        if (XorPart(arg59))
                        {
                            // trueCount is now between 1 and 59.
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        // brk is now true, so the 195 later blocks, arg60 to arg254, add nothing.
                        brk = true;
                    }

                    if (!brk && !(arg60 is ExcelMissing))
                    {
                        if (XorPart(arg60))
                        {
                            // trueCount is now between 1 and 60.
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        // brk is now true, so the 194 later blocks, arg61 to arg254, add nothing.
                        brk = true;
                    }

                    if (!brk && !(arg61 is ExcelMissing))
                    {
                        if (XorPart(arg61))
                        {
                            // trueCount is now between 1 and 61.
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        // brk is now true, so the 193 later blocks, arg62 to arg254, add nothing.
                        brk = true;
                    }

                    if (!brk && !(arg62 is ExcelMissing))
                    {
                        if (XorPart(arg62))
                        {
                            // trueCount is now between 1 and 62.
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        // brk is now true, so the 192 later blocks, arg63 to arg254, add nothing.
                        brk = true;
                    }

                    if (!brk && !(arg63 is ExcelMissing))
                    {
                        if (XorPart(arg63))
                        {
                            // trueCount is now between 1 and 63.
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        // brk is now true, so the 191 later blocks, arg64 to arg254, add nothing.
                        brk = true;
                    }

                    if (!brk && !(arg64 is ExcelMissing))
                    {
                        if (XorPart(arg64))
                        {
                            // trueCount is now between 1 and 64.
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        // brk is now true, so the 190 later blocks, arg65 to arg254, add nothing.
                        brk = true;
                    }

                    if (!brk && !(arg65 is ExcelMissing))
                    {
                        if (XorPart(arg65))
                        {
                            // trueCount is now between 1 and 65.
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        // brk is now true, so the 189 later blocks, arg66 to arg254, add nothing.
                        brk = true;
                    }

                    if (!brk && !(arg66 is ExcelMissing))
                    {
                        if (XorPart(arg66))
                        {
                            // trueCount is now between 1 and 66.
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        // brk is now true, so the 188 later blocks, arg67 to arg254, add nothing.
                        brk = true;
                    }

                    if (!brk && !(arg67 is ExcelMissing))
                    {
                        if (XorPart(arg67))
                        {
                            // trueCount is now between 1 and 67.
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        // brk is now true, so the 187 later blocks, arg68 to arg254, add nothing.
                        brk = true;
                    }

                    if (!brk && !(arg68 is ExcelMissing))
                    {
                        if (XorPart(arg68))
                        {
                            // trueCount is now between 1 and 68.
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        // brk is now true, so the 186 later blocks, arg69 to arg254, add nothing.
                        brk = true;
                    }

                    if (!brk && !(arg69 is ExcelMissing))
                    {
                        if (XorPart(arg69))
                        {
                            // trueCount is now between 1 and 69.
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        // brk is now true, so the 185 later blocks, arg70 to arg254, add nothing.
                        brk = true;
                    }

                    if (!brk && !(arg70 is ExcelMissing))
                    {
                        if (XorPart(arg70))
                        {
                            // trueCount is now between 1 and 70.
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        // brk is now true, so the 184 later blocks, arg71 to arg254, add nothing.
                        brk = true;
                    }

                    if (!brk && !(arg71 is ExcelMissing))
                    {
                        if (XorPart(arg71))
                        {
                            // trueCount is now between 1 and 71.
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        // brk is now true, so the 183 later blocks, arg72 to arg254, add nothing.
                        brk = true;
                    }

                    if (!brk && !(arg72 is ExcelMissing))
                    {
                        if (XorPart(arg72))
                        {
                            // trueCount is now between 1 and 72.
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        // brk is now true, so the 182 later blocks, arg73 to arg254, add nothing.
                        brk = true;
                    }

                    if (!brk && !(arg73 is ExcelMissing))
                    {
                        if (XorPart(arg73))
                        {
                            // trueCount is now between 1 and 73.
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        // brk is now true, so the 181 later blocks, arg74 to arg254, add nothing.
                        brk = true;
                    }

                    if (!brk && !(arg74 is ExcelMissing))
                    {
                        if (XorPart(arg74))
                        {
                            // trueCount is now between 1 and 74.
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        // brk is now true, so the 180 later blocks, arg75 to arg254, add nothing.
                        brk = true;
                    }

                    if (!brk && !(arg75 is ExcelMissing))
                    {
                        if (XorPart(arg75))
                        {
                            // trueCount is now between 1 and 75.
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        // brk is now true, so the 179 later blocks, arg76 to arg254, add nothing.
                        brk = true;
                    }

                    if (!brk && !(arg76 is ExcelMissing))
                    {
                        if (XorPart(arg76))
                        {
                            // trueCount is now between 1 and 76.
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        // brk is now true, so the 178 later blocks, arg77 to arg254, add nothing.
                        brk = true;
                    }

                    if (!brk && !(arg77 is ExcelMissing))
                    {
                        if (XorPart(arg77))
                        {
                            // trueCount is now between 1 and 77.
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        // brk is now true, so the 177 later blocks, arg78 to arg254, add nothing.
                        brk = true;
                    }

                    if (!brk && !(arg78 is ExcelMissing))
                    {
                        if (XorPart(arg78))
                        {
                            // trueCount is now between 1 and 78.
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        // brk is now true, so the 176 later blocks, arg79 to arg254, add nothing.
                        brk = true;
                    }

                    if (!brk && !(arg79 is ExcelMissing))
                    {
                        if (XorPart(arg79))
                        {
                            // trueCount is now between 1 and 79.
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        // brk is now true, so the 175 later blocks, arg80 to arg254, add nothing.
                        brk = true;
                    }

                    if (!brk && !(arg80 is ExcelMissing))
                    {
                        if (XorPart(arg80))
                        {
                            // trueCount is now between 1 and 80.
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        // brk is now true, so the 174 later blocks, arg81 to arg254, add nothing.
                        brk = true;
                    }

                    if (!brk && !(arg81 is ExcelMissing))
                    {
                        if (XorPart(arg81))
                        {
                            // trueCount is now between 1 and 81.
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        // brk is now true, so the 173 later blocks, arg82 to arg254, add nothing.
                        brk = true;
                    }

                    if (!brk && !(arg82 is ExcelMissing))
                    {
                        if (XorPart(arg82))
                        {
                            // trueCount is now between 1 and 82.
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        // brk is now true, so the 172 later blocks, arg83 to arg254, add nothing.
                        brk = true;
                    }

                    if (!brk && !(arg83 is ExcelMissing))
                    {
                        if (XorPart(arg83))
                        {
                            // trueCount is now between 1 and 83.
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        // brk is now true, so the 171 later blocks, arg84 to arg254, add nothing.
                        brk = true;
                    }

                    if (!brk && !(arg84 is ExcelMissing))
                    {
                        if (XorPart(arg84))
                        {
                            // trueCount is now between 1 and 84.
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        // brk is now true, so the 170 later blocks, arg85 to arg254, add nothing.
                        brk = true;
                    }

                    if (!brk && !(arg85 is ExcelMissing))
                    {
                        if (XorPart(arg85))
                        {
                            // trueCount is now between 1 and 85.
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        // brk is now true, so the 169 later blocks, arg86 to arg254, add nothing.
                        brk = true;
                    }

                    if (!brk && !(arg86 is ExcelMissing))
                    {
                        if (XorPart(arg86))
                        {
                            // trueCount is now between 1 and 86.
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        // brk is now true, so the 168 later blocks, arg87 to arg254, add nothing.
                        brk = true;
                    }

                    if (!brk && !(arg87 is ExcelMissing))
                    {
                        if (XorPart(arg87))
                        {
                            // trueCount is now between 1 and 87.
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        // brk is now true, so the 167 later blocks, arg88 to arg254, add nothing.
                        brk = true;
                    }

                    if (!brk && !(arg88 is ExcelMissing))
                    {
                        if (XorPart(arg88))
                        {
                            // trueCount is now between 1 and 88.
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        // brk is now true, so the 166 later blocks, arg89 to arg254, add nothing.
                        brk = true;
                    }

                    if (!brk && !(arg89 is ExcelMissing))
                    {
                        if (XorPart(arg89))
                        {
                            // trueCount is now between 1 and 89.
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        // brk is now true, so the 165 later blocks, arg90 to arg254, add nothing.
                        brk = true;
                    }

                    if (!brk && !(arg90 is ExcelMissing))
                    {
                        if (XorPart(arg90))
                        {
                            // trueCount is now between 1 and 90.
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        // brk is now true, so the 164 later blocks, arg91 to arg254, add nothing.
                        brk = true;
                    }

                    if (!brk && !(arg91 is ExcelMissing))
                    {
                        if (XorPart(arg91))
                        {
                            // trueCount is now between 1 and 91.
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        // brk is now true, so the 163 later blocks, arg92 to arg254, add nothing.
                        brk = true;
                    }

                    if (!brk && !(arg92 is ExcelMissing))
                    {
                        if (XorPart(arg92))
                        {
                            // trueCount is now between 1 and 92.
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        // brk is now true, so the 162 later blocks, arg93 to arg254, add nothing.
                        brk = true;
                    }

                    if (!brk && !(arg93 is ExcelMissing))
                    {
                        if (XorPart(arg93))
                        {
                            // trueCount is now between 1 and 93.
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        // brk is now true, so the 161 later blocks, arg94 to arg254, add nothing.
                        brk = true;
                    }

                    if (!brk && !(arg94 is ExcelMissing))
                    {
                        if (XorPart(arg94))
                        {
                            // trueCount is now between 1 and 94.
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        // brk is now true, so the 160 later blocks, arg95 to arg254, add nothing.
                        brk = true;
                    }

                    if (!brk && !(arg95 is ExcelMissing))
                    {
                        if (XorPart(arg95))
                        {
                            // trueCount is now between 1 and 95.
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        // brk is now true, so the 159 later blocks, arg96 to arg254, add nothing.
                        brk = true;
                    }

                    if (!brk && !(arg96 is ExcelMissing))
                    {
                        if (XorPart(arg96))
                        {
                            // trueCount is now between 1 and 96.
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        // brk is now true, so the 158 later blocks, arg97 to arg254, add nothing.
                        brk = true;
                    }

                    if (!brk && !(arg97 is ExcelMissing))
                    {
                        if (XorPart(arg97))
                        {
                            // trueCount is now between 1 and 97.
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        // brk is now true, so the 157 later blocks, arg98 to arg254, add nothing.
                        brk = true;
                    }

                    if (!brk && !(arg98 is ExcelMissing))
                    {
                        if (XorPart(arg98))
                        {
                            // trueCount is now between 1 and 98.
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        // brk is now true, so the 156 later blocks, arg99 to arg254, add nothing.
                        brk = true;
                    }

                    if (!brk && !(arg99 is ExcelMissing))
                    {
                        if (XorPart(arg99))
                        {
                            // trueCount is now between 1 and 99.
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        // brk is now true, so the 155 later blocks, arg100 to arg254, add nothing.
                        brk = true;
                    }

                    if (!brk && !(arg100 is ExcelMissing))
                    {
                        if (XorPart(arg100))
                        {
                            // trueCount is now between 1 and 100.
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        // brk is now true, so the 154 later blocks, arg101 to arg254, add nothing.
                        brk = true;
                    }

                    if (!brk && !(arg101 is ExcelMissing))
                    {
                        if (XorPart(arg101))
                        {
                            // trueCount is now between 1 and 101.
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        // brk is now true, so the 153 later blocks, arg102 to arg254, add nothing.
                        brk = true;
                    }

                    if (!brk && !(arg102 is ExcelMissing))
                    {
                        if (XorPart(arg102))
                        {
                            // trueCount is now between 1 and 102.
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        // brk is now true, so the 152 later blocks, arg103 to arg254, add nothing.
                        brk = true;
                    }

                    if (!brk && !(arg103 is ExcelMissing))
                    {
                        if (XorPart(arg103))
                        {
                            // trueCount is now between 1 and 103.
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        // brk is now true, so the 151 later blocks, arg104 to arg254, add nothing.
                        brk = true;
                    }

                    if (!brk && !(arg104 is ExcelMissing))
                    {
                        if (XorPart(arg104))
                        {
                            // trueCount is now between 1 and 104.
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        // brk is now true, so the 150 later blocks, arg105 to arg254, add nothing.
                        brk = true;
                    }

                    if (!brk && !(arg105 is ExcelMissing))
                    {
                        if (XorPart(arg105))
                        {
                            // trueCount is now between 1 and 105.
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        // brk is now true, so the 149 later blocks, arg106 to arg254, add nothing.
                        brk = true;
                    }

                    if (!brk && !(arg106 is ExcelMissing))
                    {
                        if (XorPart(arg106))
                        {
                            // trueCount is now between 1 and 106.
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        // brk is now true, so the 148 later blocks, arg107 to arg254, add nothing.
                        brk = true;
                    }

                    if (!brk && !(arg107 is ExcelMissing))
                    {
                        if (XorPart(arg107))
                        {
                            // trueCount is now between 1 and 107.
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        // brk is now true, so the 147 later blocks, arg108 to arg254, add nothing.
                        brk = true;
                    }

                    if (!brk && !(arg108 is ExcelMissing))
                    {
                        if (XorPart(arg108))
                        {
                            // trueCount is now between 1 and 108.
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        // brk is now true, so the 146 later blocks, arg109 to arg254, add nothing.
                        brk = true;
                    }

                    if (!brk && !(arg109 is ExcelMissing))
                    {
                        if (XorPart(arg109))
                        {
                            // trueCount is now between 1 and 109.
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        // brk is now true, so the 145 later blocks, arg110 to arg254, add nothing.
                        brk = true;
                    }

                    if (!brk && !(arg110 is ExcelMissing))
                    {
                        if (XorPart(arg110))
                        {
                            // trueCount is now between 1 and 110.
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        // brk is now true, so the 144 later blocks, arg111 to arg254, add nothing.
                        brk = true;
                    }

                    if (!brk && !(arg111 is ExcelMissing))
                    {
                        if (XorPart(arg111))
                        {
                            // trueCount is now between 1 and 111.
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        // brk is now true, so the 143 later blocks, arg112 to arg254, add nothing.
                        brk = true;
                    }

                    if (!brk && !(arg112 is ExcelMissing))
                    {
                        if (XorPart(arg112))
                        {
                            // trueCount is now between 1 and 112.
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        // brk is now true, so the 142 later blocks, arg113 to arg254, add nothing.
                        brk = true;
                    }

                    if (!brk && !(arg113 is ExcelMissing))
                    {
                        if (XorPart(arg113))
                        {
                            // trueCount is now between 1 and 113.
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        // brk is now true, so the 141 later blocks, arg114 to arg254, add nothing.
                        brk = true;
                    }

                    if (!brk && !(arg114 is ExcelMissing))
                    {
                        if (XorPart(arg114))
                        {
                            // trueCount is now between 1 and 114.
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        // brk is now true, so the 140 later blocks, arg115 to arg254, add nothing.
                        brk = true;
                    }

                    if (!brk && !(arg115 is ExcelMissing))
                    {
                        if (XorPart(arg115))
                        {
                            // trueCount is now between 1 and 115.
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        // brk is now true, so the 139 later blocks, arg116 to arg254, add nothing.
                        brk = true;
                    }

                    if (!brk && !(arg116 is ExcelMissing))
                    {
                        if (XorPart(arg116))
                        {
                            // trueCount is now between 1 and 116.
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        // brk is now true, so the 138 later blocks, arg117 to arg254, add nothing.
                        brk = true;
                    }

                    if (!brk && !(arg117 is ExcelMissing))
                    {
                        if (XorPart(arg117))
                        {
                            // trueCount is now between 1 and 117.
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        // brk is now true, so the 137 later blocks, arg118 to arg254, add nothing.
                        brk = true;
                    }

                    if (!brk && !(arg118 is ExcelMissing))
                    {
                        if (XorPart(arg118))
                        {
                            // trueCount is now between 1 and 118.
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        // brk is now true, so the 136 later blocks, arg119 to arg254, add nothing.
                        brk = true;
                    }

                    if (!brk && !(arg119 is ExcelMissing))
                    {
                        if (XorPart(arg119))
                        {
                            // trueCount is now between 1 and 119.
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        // brk is now true, so the 135 later blocks, arg120 to arg254, add nothing.
                        brk = true;
                    }

                    if (!brk && !(arg120 is ExcelMissing))
                    {
                        if (XorPart(arg120))
                        {
                            // trueCount is now between 1 and 120.
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        // brk is now true, so the 134 later blocks, arg121 to arg254, add nothing.
                        brk = true;
                    }

                    if (!brk && !(arg121 is ExcelMissing))
                    {
                        if (XorPart(arg121))
                        {
                            // trueCount is now between 1 and 121.
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        // brk is now true, so the 133 later blocks, arg122 to arg254, add nothing.
                        brk = true;
                    }

                    if (!brk && !(arg122 is ExcelMissing))
                    {
                        if (XorPart(arg122))
                        {
                            // trueCount is now between 1 and 122.
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        // brk is now true, so the 132 later blocks, arg123 to arg254, add nothing.
                        brk = true;
                    }

                    if (!brk && !(arg123 is ExcelMissing))
                    {
                        if (XorPart(arg123))
                        {
                            // trueCount is now between 1 and 123.
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        // brk is now true, so the 131 later blocks, arg124 to arg254, add nothing.
                        brk = true;
                    }

                    if (!brk && !(arg124 is ExcelMissing))
                    {
                        if (XorPart(arg124))
                        {
                            // trueCount is now between 1 and 124.
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        // brk is now true, so the 130 later blocks, arg125 to arg254, add nothing.
                        brk = true;
                    }

                    if (!brk && !(arg125 is ExcelMissing))
                    {
                        if (XorPart(arg125))
                        {
                            // trueCount is now between 1 and 125.
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        // brk is now true, so the 129 later blocks, arg126 to arg254, add nothing.
                        brk = true;
                    }

                    if (!brk && !(arg126 is ExcelMissing))
                    {
                        if (XorPart(arg126))
                        {
                            // trueCount is now between 1 and 126.
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        // brk is now true, so the 128 later blocks, arg127 to arg254, add nothing.
                        brk = true;
                    }

                    if (!brk && !(arg127 is ExcelMissing))
                    {
                        if (XorPart(arg127))
                        {
                            // trueCount is now between 1 and 127.
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        // brk is now true, so the 127 later blocks, arg128 to arg254, add nothing.
                        brk = true;
                    }

                    if (!brk && !(arg128 is ExcelMissing))
                    {
                        if (XorPart(arg128))
                        {
                            // trueCount is now between 1 and 128.
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        // brk is now true, so the 126 later blocks, arg129 to arg254, add nothing.
                        brk = true;
                    }

                    if (!brk && !(arg129 is ExcelMissing))
                    {
                        if (XorPart(arg129))
                        {
                            // trueCount is now between 1 and 129.
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        // brk is now true, so the 125 later blocks, arg130 to arg254, add nothing.
                        brk = true;
                    }

                    if (!brk && !(arg130 is ExcelMissing))
                    {
                        if (XorPart(arg130))
                        {
                            // trueCount is now between 1 and 130.
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        // brk is now true, so the 124 later blocks, arg131 to arg254, add nothing.
                        brk = true;
                    }

                    if (!brk && !(arg131 is ExcelMissing))
                    {
                        if (XorPart(arg131))
                        {
                            // trueCount is now between 1 and 131.
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        // brk is now true, so the 123 later blocks, arg132 to arg254, add nothing.
                        brk = true;
                    }

                    if (!brk && !(arg132 is ExcelMissing))
                    {
                        if (XorPart(arg132))
                        {
                            // trueCount is now between 1 and 132.
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        // brk is now true, so the 122 later blocks, arg133 to arg254, add nothing.
                        brk = true;
                    }

                    if (!brk && !(arg133 is ExcelMissing))
                    {
                        if (XorPart(arg133))
                        {
                            // trueCount is now between 1 and 133.
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        // brk is now true, so the 121 later blocks, arg134 to arg254, add nothing.
                        brk = true;
                    }

                    if (!brk && !(arg134 is ExcelMissing))
                    {
                        if (XorPart(arg134))
                        {
                            // trueCount is now between 1 and 134.
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        // brk is now true, so the 120 later blocks, arg135 to arg254, add nothing.
                        brk = true;
                    }

                    if (!brk && !(arg135 is ExcelMissing))
                    {
                        if (XorPart(arg135))
                        {
                            // trueCount is now between 1 and 135.
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        // brk is now true, so the 119 later blocks, arg136 to arg254, add nothing.
                        brk = true;
                    }

                    if (!brk && !(arg136 is ExcelMissing))
                    {
                        if (XorPart(arg136))
                        {
                            // trueCount is now between 1 and 136.
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        // brk is now true, so the 118 later blocks, arg137 to arg254, add nothing.
                        brk = true;
                    }

                    if (!brk && !(arg137 is ExcelMissing))
                    {
                        if (XorPart(arg137))
                        {
                            // trueCount is now between 1 and 137.
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        // brk is now true, so the 117 later blocks, arg138 to arg254, add nothing.
                        brk = true;
                    }

                    if (!brk && !(arg138 is ExcelMissing))
                    {
                        if (XorPart(arg138))
                        {
                            // trueCount is now between 1 and 138.
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        // brk is now true, so the 116 later blocks, arg139 to arg254, add nothing.
                        brk = true;
                    }

                    if (!brk && !(arg139 is ExcelMissing))
                    {
                        if (XorPart(arg139))
                        {
                            // trueCount is now between 1 and 139.
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        // brk is now true, so the 115 later blocks, arg140 to arg254, add nothing.
                        brk = true;
                    }

                    if (!brk && !(arg140 is ExcelMissing))
                    {
                        if (XorPart(arg140))
                        {
                            // trueCount is now between 1 and 140.
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        // brk is now true, so the 114 later blocks, arg141 to arg254, add nothing.
                        brk = true;
                    }

                    if (!brk && !(arg141 is ExcelMissing))
                    {
                        if (XorPart(arg141))
                        {
                            // trueCount is now between 1 and 141.
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        // brk is now true, so the 113 later blocks, arg142 to arg254, add nothing.
                        brk = true;
                    }

                    if (!brk && !(arg142 is ExcelMissing))
                    {
                        if (XorPart(arg142))
                        {
                            // trueCount is now between 1 and 142.
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        // brk is now true, so the 112 later blocks, arg143 to arg254, add nothing.
                        brk = true;
                    }

                    if (!brk && !(arg143 is ExcelMissing))
                    {
                        if (XorPart(arg143))
                        {
                            // trueCount is now between 1 and 143.
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        // brk is now true, so the 111 later blocks, arg144 to arg254, add nothing.
                        brk = true;
                    }

                    if (!brk && !(arg144 is ExcelMissing))
                    {
                        if (XorPart(arg144))
                        {
                            // trueCount is now between 1 and 144.
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        // brk is now true, so the 110 later blocks, arg145 to arg254, add nothing.
                        brk = true;
                    }

                    if (!brk && !(arg145 is ExcelMissing))
                    {
                        if (XorPart(arg145))
                        {
                            // trueCount is now between 1 and 145.
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        // brk is now true, so the 109 later blocks, arg146 to arg254, add nothing.
                        brk = true;
                    }

                    if (!brk && !(arg146 is ExcelMissing))
                    {
                        if (XorPart(arg146))
                        {
                            // trueCount is now between 1 and 146.
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        // brk is now true, so the 108 later blocks, arg147 to arg254, add nothing.
                        brk = true;
                    }

                    if (!brk && !(arg147 is ExcelMissing))
                    {
                        if (XorPart(arg147))
                        {
                            // trueCount is now between 1 and 147.
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        // brk is now true, so the 107 later blocks, arg148 to arg254, add nothing.
                        brk = true;
                    }

                    if (!brk && !(arg148 is ExcelMissing))
                    {
                        if (XorPart(arg148))
                        {
                            // trueCount is now between 1 and 148.
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        // brk is now true, so the 106 later blocks, arg149 to arg254, add nothing.
                        brk = true;
                    }

                    if (!brk && !(arg149 is ExcelMissing))
                    {
                        if (XorPart(arg149))
                        {
                            // trueCount is now between 1 and 149.
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        // brk is now true, so the 105 later blocks, arg150 to arg254, add nothing.
                        brk = true;
                    }

                    if (!brk && !(arg150 is ExcelMissing))
                    {
                        if (XorPart(arg150))
                        {
                            // trueCount is now between 1 and 150.
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        // brk is now true, so the 104 later blocks, arg151 to arg254, add nothing.
                        brk = true;
                    }

                    if (!brk && !(arg151 is ExcelMissing))
                    {
                        if (XorPart(arg151))
                        {
                            // trueCount is now between 1 and 151.
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        // brk is now true, so the 103 later blocks, arg152 to arg254, add nothing.
                        brk = true;
                    }

                    if (!brk && !(arg152 is ExcelMissing))
                    {
                        if (XorPart(arg152))
                        {
                            // trueCount is now between 1 and 152.
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        // brk is now true, so the 102 later blocks, arg153 to arg254, add nothing.
                        brk = true;
                    }

                    if (!brk && !(arg153 is ExcelMissing))
                    {
                        if (XorPart(arg153))
                        {
                            // trueCount is now between 1 and 153.
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        // brk is now true, so the 101 later blocks, arg154 to arg254, add nothing.
                        brk = true;
                    }

                    if (!brk && !(arg154 is ExcelMissing))
                    {
                        if (XorPart(arg154))
                        {
                            // trueCount is now between 1 and 154.
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        // brk is now true, so the 100 later blocks, arg155 to arg254, add nothing.
                        brk = true;
                    }

                    if (!brk && !(arg155 is ExcelMissing))
                    {
                        if (XorPart(arg155))
                        {
                            // trueCount is now between 1 and 155.
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        // brk is now true, so the 99 later blocks, arg156 to arg254, add nothing.
                        brk = true;
                    }

                    if (!brk && !(arg156 is ExcelMissing))
                    {
                        if (XorPart(arg156))
                        {
                            // trueCount is now between 1 and 156.
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        // brk is now true, so the 98 later blocks, arg157 to arg254, add nothing.
                        brk = true;
                    }

                    if (!brk && !(arg157 is ExcelMissing))
                    {
                        if (XorPart(arg157))
                        {
                            // trueCount is now between 1 and 157.
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        // brk is now true, so the 97 later blocks, arg158 to arg254, add nothing.
                        brk = true;
                    }

                    if (!brk && !(arg158 is ExcelMissing))
                    {
                        if (XorPart(arg158))
                        {
                            // trueCount is now between 1 and 158.
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        // brk is now true, so the 96 later blocks, arg159 to arg254, add nothing.
                        brk = true;
                    }

                    if (!brk && !(arg159 is ExcelMissing))
                    {
                        if (XorPart(arg159))
                        {
                            // trueCount is now between 1 and 159.
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        // brk is now true, so the 95 later blocks, arg160 to arg254, add nothing.
                        brk = true;
                    }

                    if (!brk && !(arg160 is ExcelMissing))
                    {
                        if (XorPart(arg160))
                        {
                            // trueCount is now between 1 and 160.
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        // brk is now true, so the 94 later blocks, arg161 to arg254, add nothing.
                        brk = true;
                    }

                    if (!brk && !(arg161 is ExcelMissing))
                    {
                        if (XorPart(arg161))
                        {
                            // trueCount is now between 1 and 161.
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        // brk is now true, so the 93 later blocks, arg162 to arg254, add nothing.
                        brk = true;
                    }

                    if (!brk && !(arg162 is ExcelMissing))
                    {
                        if (XorPart(arg162))
                        {
                            // trueCount is now between 1 and 162.
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        // brk is now true, so the 92 later blocks, arg163 to arg254, add nothing.
                        brk = true;
                    }

                    if (!brk && !(arg163 is ExcelMissing))
                    {
                        if (XorPart(arg163))
                        {
                            // trueCount is now between 1 and 163.
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        // brk is now true, so the 91 later blocks, arg164 to arg254, add nothing.
                        brk = true;
                    }

                    if (!brk && !(arg164 is ExcelMissing))
                    {
                        if (XorPart(arg164))
                        {
                            // trueCount is now between 1 and 164.
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        // brk is now true, so the 90 later blocks, arg165 to arg254, add nothing.
                        brk = true;
                    }

                    if (!brk && !(arg165 is ExcelMissing))
                    {
                        if (XorPart(arg165))
                        {
                            // trueCount is now between 1 and 165.
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        // brk is now true, so the 89 later blocks, arg166 to arg254, add nothing.
                        brk = true;
                    }

                    if (!brk && !(arg166 is ExcelMissing))
                    {
                        if (XorPart(arg166))
                        {
                            // trueCount is now between 1 and 166.
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        // brk is now true, so the 88 later blocks, arg167 to arg254, add nothing.
                        brk = true;
                    }

                    if (!brk && !(arg167 is ExcelMissing))
                    {
                        if (XorPart(arg167))
                        {
                            // trueCount is now between 1 and 167.
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        // brk is now true, so the 87 later blocks, arg168 to arg254, add nothing.
                        brk = true;
                    }

                    if (!brk && !(arg168 is ExcelMissing))
                    {
                        if (XorPart(arg168))
                        {
                            // trueCount is now between 1 and 168.
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        // brk is now true, so the 86 later blocks, arg169 to arg254, add nothing.
                        brk = true;
                    }

                    if (!brk && !(arg169 is ExcelMissing))
                    {
                        if (XorPart(arg169))
                        {
                            // trueCount is now between 1 and 169.
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        // brk is now true, so the 85 later blocks, arg170 to arg254, add nothing.
                        brk = true;
                    }

                    if (!brk && !(arg170 is ExcelMissing))
                    {
                        if (XorPart(arg170))
                        {
                            // trueCount is now between 1 and 170.
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        // brk is now true, so the 84 later blocks, arg171 to arg254, add nothing.
                        brk = true;
                    }

                    if (!brk && !(arg171 is ExcelMissing))
                    {
                        if (XorPart(arg171))
                        {
                            // trueCount is now between 1 and 171.
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        // brk is now true, so the 83 later blocks, arg172 to arg254, add nothing.
                        brk = true;
                    }

                    if (!brk && !(arg172 is ExcelMissing))
                    {
                        if (XorPart(arg172))
                        {
                            // trueCount is now between 1 and 172.
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        // brk is now true, so the 82 later blocks, arg173 to arg254, add nothing.
                        brk = true;
                    }

                    if (!brk && !(arg173 is ExcelMissing))
                    {
                        if (XorPart(arg173))
                        {
                            // trueCount is now between 1 and 173.
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        // brk is now true, so the 81 later blocks, arg174 to arg254, add nothing.
                        brk = true;
                    }

                    if (!brk && !(arg174 is ExcelMissing))
                    {
                        if (XorPart(arg174))
                        {
                            // trueCount is now between 1 and 174.
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        // brk is now true, so the 80 later blocks, arg175 to arg254, add nothing.
                        brk = true;
                    }

                    if (!brk && !(arg175 is ExcelMissing))
                    {
                        if (XorPart(arg175))
                        {
                            // trueCount is now between 1 and 175.
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        // brk is now true, so the 79 later blocks, arg176 to arg254, add nothing.
                        brk = true;
                    }

                    if (!brk && !(arg176 is ExcelMissing))
                    {
                        if (XorPart(arg176))
                        {
                            // trueCount is now between 1 and 176.
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        // brk is now true, so the 78 later blocks, arg177 to arg254, add nothing.
                        brk = true;
                    }

                    if (!brk && !(arg177 is ExcelMissing))
                    {
                        if (XorPart(arg177))
                        {
                            // trueCount is now between 1 and 177.
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        // brk is now true, so the 77 later blocks, arg178 to arg254, add nothing.
                        brk = true;
                    }

                    if (!brk && !(arg178 is ExcelMissing))
                    {
                        if (XorPart(arg178))
                        {
                            // trueCount is now between 1 and 178.
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        // brk is now true, so the 76 later blocks, arg179 to arg254, add nothing.
                        brk = true;
                    }

                    if (!brk && !(arg179 is ExcelMissing))
                    {
                        if (XorPart(arg179))
                        {
                            // trueCount is now between 1 and 179.
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        // brk is now true, so the 75 later blocks, arg180 to arg254, add nothing.
                        brk = true;
                    }

                    if (!brk && !(arg180 is ExcelMissing))
                    {
                        if (XorPart(arg180))
                        {
                            // trueCount is now between 1 and 180.
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        // brk is now true, so the 74 later blocks, arg181 to arg254, add nothing.
                        brk = true;
                    }

                    if (!brk && !(arg181 is ExcelMissing))
                    {
                        if (XorPart(arg181))
                        {
                            // trueCount is now between 1 and 181.
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        // brk is now true, so the 73 later blocks, arg182 to arg254, add nothing.
                        brk = true;
                    }

                    if (!brk && !(arg182 is ExcelMissing))
                    {
                        if (XorPart(arg182))
                        {
                            // trueCount is now between 1 and 182.
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        // brk is now true, so the 72 later blocks, arg183 to arg254, add nothing.
                        brk = true;
                    }

                    if (!brk && !(arg183 is ExcelMissing))
                    {
                        if (XorPart(arg183))
                        {
                            // trueCount is now between 1 and 183.
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        // brk is now true, so the 71 later blocks, arg184 to arg254, add nothing.
                        brk = true;
                    }

                    if (!brk && !(arg184 is ExcelMissing))
                    {
                        if (XorPart(arg184))
                        {
                            // trueCount is now between 1 and 184.
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        // brk is now true, so the 70 later blocks, arg185 to arg254, add nothing.
                        brk = true;
                    }

                    if (!brk && !(arg185 is ExcelMissing))
                    {
                        if (XorPart(arg185))
                        {
                            // trueCount is now between 1 and 185.
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        // brk is now true, so the 69 later blocks, arg186 to arg254, add nothing.
                        brk = true;
                    }

                    if (!brk && !(arg186 is ExcelMissing))
                    {
                        if (XorPart(arg186))
                        {
                            // trueCount is now between 1 and 186.
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        // brk is now true, so the 68 later blocks, arg187 to arg254, add nothing.
                        brk = true;
                    }

                    if (!brk && !(arg187 is ExcelMissing))
                    {
                        if (XorPart(arg187))
                        {
                            // trueCount is now between 1 and 187.
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        // brk is now true, so the 67 later blocks, arg188 to arg254, add nothing.
                        brk = true;
                    }

                    if (!brk && !(arg188 is ExcelMissing))
                    {
                        if (XorPart(arg188))
                        {
                            // trueCount is now between 1 and 188.
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        // brk is now true, so the 66 later blocks, arg189 to arg254, add nothing.
                        brk = true;
                    }

                    if (!brk && !(arg189 is ExcelMissing))
                    {
                        if (XorPart(arg189))
                        {
                            // trueCount is now between 1 and 189.
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        // brk is now true, so the 65 later blocks, arg190 to arg254, add nothing.
                        brk = true;
                    }

                    if (!brk && !(arg190 is ExcelMissing))
                    {
                        if (XorPart(arg190))
                        {
                            // trueCount is now between 1 and 190.
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        // brk is now true, so the 64 later blocks, arg191 to arg254, add nothing.
                        brk = true;
                    }

                    if (!brk && !(arg191 is ExcelMissing))
                    {
                        if (XorPart(arg191))
                        {
                            // trueCount is now between 1 and 191.
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        // brk is now true, so the 63 later blocks, arg192 to arg254, add nothing.
                        brk = true;
                    }

                    if (!brk && !(arg192 is ExcelMissing))
                    {
                        if (XorPart(arg192))
                        {
                            // trueCount is now between 1 and 192.
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        // brk is now true, so the 62 later blocks, arg193 to arg254, add nothing.
                        brk = true;
                    }

                    if (!brk && !(arg193 is ExcelMissing))
                    {
                        if (XorPart(arg193))
                        {
                            // trueCount is now between 1 and 193.
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        // brk is now true, so the 61 later blocks, arg194 to arg254, add nothing.
                        brk = true;
                    }

                    if (!brk && !(arg194 is ExcelMissing))
                    {
                        if (XorPart(arg194))
                        {
                            // trueCount is now between 1 and 194.
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        // brk is now true, so the 60 later blocks, arg195 to arg254, add nothing.
                        brk = true;
                    }

                    if (!brk && !(arg195 is ExcelMissing))
                    {
                        if (XorPart(arg195))
                        {
                            // trueCount is now between 1 and 195.
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        // brk is now true, so the 59 later blocks, arg196 to arg254, add nothing.
                        brk = true;
                    }

                    if (!brk && !(arg196 is ExcelMissing))
                    {
                        if (XorPart(arg196))
                        {
                            // trueCount is now between 1 and 196.
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        // brk is now true, so the 58 later blocks, arg197 to arg254, add nothing.
                        brk = true;
                    }

                    if (!brk && !(arg197 is ExcelMissing))
                    {
                        if (XorPart(arg197))
                        {
                            // trueCount is now between 1 and 197.
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        // brk is now true, so the 57 later blocks, arg198 to arg254, add nothing.
                        brk = true;
                    }

                    if (!brk && !(arg198 is ExcelMissing))
                    {
                        if (XorPart(arg198))
                        {
                            // trueCount is now between 1 and 198.
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        // brk is now true, so the 56 later blocks, arg199 to arg254, add nothing.
                        brk = true;
                    }

                    if (!brk && !(arg199 is ExcelMissing))
                    {
                        if (XorPart(arg199))
                        {
                            // trueCount is now between 1 and 199.
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        // brk is now true, so the 55 later blocks, arg200 to arg254, add nothing.
                        brk = true;
                    }

                    if (!brk && !(arg200 is ExcelMissing))
                    {
                        if (XorPart(arg200))
                        {
                            // trueCount is now between 1 and 200.
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        // brk is now true, so the 54 later blocks, arg201 to arg254, add nothing.
                        brk = true;
                    }

                    if (!brk && !(arg201 is ExcelMissing))
                    {
                        if (XorPart(arg201))
                        {
                            // trueCount is now between 1 and 201.
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        // brk is now true, so the 53 later blocks, arg202 to arg254, add nothing.
                        brk = true;
                    }

                    if (!brk && !(arg202 is ExcelMissing))
                    {
                        if (XorPart(arg202))
                        {
                            // trueCount is now between 1 and 202.
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        // brk is now true, so the 52 later blocks, arg203 to arg254, add nothing.
                        brk = true;
                    }

                    if (!brk && !(arg203 is ExcelMissing))
                    {
                        if (XorPart(arg203))
                        {
                            // trueCount is now between 1 and 203.
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        // brk is now true, so the 51 later blocks, arg204 to arg254, add nothing.
                        brk = true;
                    }

                    if (!brk && !(arg204 is ExcelMissing))
                    {
                        if (XorPart(arg204))
                        {
                            // trueCount is now between 1 and 204.
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        // brk is now true, so the 50 later blocks, arg205 to arg254, add nothing.
                        brk = true;
                    }

                    if (!brk && !(arg205 is ExcelMissing))
                    {
                        if (XorPart(arg205))
                        {
                            // trueCount is now between 1 and 205.
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        // brk is now true, so the 49 later blocks, arg206 to arg254, add nothing.
                        brk = true;
                    }

                    if (!brk && !(arg206 is ExcelMissing))
                    {
                        if (XorPart(arg206))
                        {
                            // trueCount is now between 1 and 206.
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        // brk is now true, so the 48 later blocks, arg207 to arg254, add nothing.
                        brk = true;
                    }

                    if (!brk && !(arg207 is ExcelMissing))
                    {
                        if (XorPart(arg207))
                        {
                            // trueCount is now between 1 and 207.
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        // brk is now true, so the 47 later blocks, arg208 to arg254, add nothing.
                        brk = true;
                    }

                    if (!brk && !(arg208 is ExcelMissing))
                    {
                        if (XorPart(arg208))
                        {
                            // trueCount is now between 1 and 208.
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        // brk is now true, so the 46 later blocks, arg209 to arg254, add nothing.
                        brk = true;
                    }

                    if (!brk && !(arg209 is ExcelMissing))
                    {
                        if (XorPart(arg209))
                        {
                            // trueCount is now between 1 and 209.
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        // brk is now true, so the 45 later blocks, arg210 to arg254, add nothing.
                        brk = true;
                    }

                    if (!brk && !(arg210 is ExcelMissing))
                    {
                        if (XorPart(arg210))
                        {
                            // trueCount is now between 1 and 210.
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        // brk is now true, so the 44 later blocks, arg211 to arg254, add nothing.
                        brk = true;
                    }

                    if (!brk && !(arg211 is ExcelMissing))
                    {
                        if (XorPart(arg211))
                        {
                            // trueCount is now between 1 and 211.
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        // brk is now true, so the 43 later blocks, arg212 to arg254, add nothing.
                        brk = true;
                    }

                    if (!brk && !(arg212 is ExcelMissing))
                    {
                        if (XorPart(arg212))
                        {
                            // trueCount is now between 1 and 212.
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        // brk is now true, so the 42 later blocks, arg213 to arg254, add nothing.
                        brk = true;
                    }

                    if (!brk && !(arg213 is ExcelMissing))
                    {
                        if (XorPart(arg213))
                        {
                            // trueCount is now between 1 and 213.
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        // brk is now true, so the 41 later blocks, arg214 to arg254, add nothing.
                        brk = true;
                    }

                    if (!brk && !(arg214 is ExcelMissing))
                    {
                        if (XorPart(arg214))
                        {
                            // trueCount is now between 1 and 214.
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        // brk is now true, so the 40 later blocks, arg215 to arg254, add nothing.
                        brk = true;
                    }

                    if (!brk && !(arg215 is ExcelMissing))
                    {
                        if (XorPart(arg215))
                        {
                            // trueCount is now between 1 and 215.
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        // brk is now true, so the 39 later blocks, arg216 to arg254, add nothing.
                        brk = true;
                    }

                    if (!brk && !(arg216 is ExcelMissing))
                    {
                        if (XorPart(arg216))
                        {
                            // trueCount is now between 1 and 216.
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        // brk is now true, so the 38 later blocks, arg217 to arg254, add nothing.
                        brk = true;
                    }

                    if (!brk && !(arg217 is ExcelMissing))
                    {
                        if (XorPart(arg217))
                        {
                            // trueCount is now between 1 and 217.
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        // brk is now true, so the 37 later blocks, arg218 to arg254, add nothing.
                        brk = true;
                    }

                    if (!brk && !(arg218 is ExcelMissing))
                    {
                        if (XorPart(arg218))
                        {
                            // trueCount is now between 1 and 218.
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        // brk is now true, so the 36 later blocks, arg219 to arg254, add nothing.
                        brk = true;
                    }

                    if (!brk && !(arg219 is ExcelMissing))
                    {
                        if (XorPart(arg219))
                        {
                            // trueCount is now between 1 and 219.
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        // brk is now true, so the 35 later blocks, arg220 to arg254, add nothing.
                        brk = true;
                    }

                    if (!brk && !(arg220 is ExcelMissing))
                    {
                        if (XorPart(arg220))
                        {
                            // trueCount is now between 1 and 220.
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        // brk is now true, so the 34 later blocks, arg221 to arg254, add nothing.
                        brk = true;
                    }

                    if (!brk && !(arg221 is ExcelMissing))
                    {
                        if (XorPart(arg221))
                        {
                            // trueCount is now between 1 and 221.
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        // brk is now true, so the 33 later blocks, arg222 to arg254, add nothing.
                        brk = true;
                    }

                    if (!brk && !(arg222 is ExcelMissing))
                    {
                        if (XorPart(arg222))
                        {
                            // trueCount is now between 1 and 222.
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        // brk is now true, so the 32 later blocks, arg223 to arg254, add nothing.
                        brk = true;
                    }

                    if (!brk && !(arg223 is ExcelMissing))
                    {
                        if (XorPart(arg223))
                        {
                            // trueCount is now between 1 and 223.
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        // brk is now true, so the 31 later blocks, arg224 to arg254, add nothing.
                        brk = true;
                    }

                    if (!brk && !(arg224 is ExcelMissing))
                    {
                        if (XorPart(arg224))
                        {
                            // trueCount is now between 1 and 224.
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        // brk is now true, so the 30 later blocks, arg225 to arg254, add nothing.
                        brk = true;
                    }

                    if (!brk && !(arg225 is ExcelMissing))
                    {
                        if (XorPart(arg225))
                        {
                            // trueCount is now between 1 and 225.
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        // brk is now true, so the 29 later blocks, arg226 to arg254, add nothing.
                        brk = true;
                    }

                    if (!brk && !(arg226 is ExcelMissing))
                    {
                        if (XorPart(arg226))
                        {
                            // trueCount is now between 1 and 226.
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        // brk is now true, so the 28 later blocks, arg227 to arg254, add nothing.
                        brk = true;
                    }

                    if (!brk && !(arg227 is ExcelMissing))
                    {
                        if (XorPart(arg227))
                        {
                            // trueCount is now between 1 and 227.
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        // brk is now true, so the 27 later blocks, arg228 to arg254, add nothing.
                        brk = true;
                    }

                    if (!brk && !(arg228 is ExcelMissing))
                    {
                        if (XorPart(arg228))
                        {
                            // trueCount is now between 1 and 228.
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        // brk is now true, so the 26 later blocks, arg229 to arg254, add nothing.
                        brk = true;
                    }

                    if (!brk && !(arg229 is ExcelMissing))
                    {
                        if (XorPart(arg229))
                        {
                            // trueCount is now between 1 and 229.
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        // brk is now true, so the 25 later blocks, arg230 to arg254, add nothing.
                        brk = true;
                    }

                    if (!brk && !(arg230 is ExcelMissing))
                    {
                        if (XorPart(arg230))
                        {
                            // trueCount is now between 1 and 230.
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        // brk is now true, so the 24 later blocks, arg231 to arg254, add nothing.
                        brk = true;
                    }

                    if (!brk && !(arg231 is ExcelMissing))
                    {
                        if (XorPart(arg231))
                        {
                            // trueCount is now between 1 and 231.
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        // brk is now true, so the 23 later blocks, arg232 to arg254, add nothing.
                        brk = true;
                    }

                    if (!brk && !(arg232 is ExcelMissing))
                    {
                        if (XorPart(arg232))
                        {
                            // trueCount is now between 1 and 232.
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        // brk is now true, so the 22 later blocks, arg233 to arg254, add nothing.
                        brk = true;
                    }

                    if (!brk && !(arg233 is ExcelMissing))
                    {
                        if (XorPart(arg233))
                        {
                            // trueCount is now between 1 and 233.
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        // brk is now true, so the 21 later blocks, arg234 to arg254, add nothing.
                        brk = true;
                    }

                    if (!brk && !(arg234 is ExcelMissing))
                    {
                        if (XorPart(arg234))
                        {
                            // trueCount is now between 1 and 234.
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        // brk is now true, so the 20 later blocks, arg235 to arg254, add nothing.
                        brk = true;
                    }

                    if (!brk && !(arg235 is ExcelMissing))
                    {
                        if (XorPart(arg235))
                        {
                            // trueCount is now between 1 and 235.
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        // brk is now true, so the 19 later blocks, arg236 to arg254, add nothing.
                        brk = true;
                    }

                    if (!brk && !(arg236 is ExcelMissing))
                    {
                        if (XorPart(arg236))
                        {
                            // trueCount is now between 1 and 236.
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        // brk is now true, so the 18 later blocks, arg237 to arg254, add nothing.
                        brk = true;
                    }

                    if (!brk && !(arg237 is ExcelMissing))
                    {
                        if (XorPart(arg237))
                        {
                            // trueCount is now between 1 and 237.
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        // brk is now true, so the 17 later blocks, arg238 to arg254, add nothing.
                        brk = true;
                    }

                    if (!brk && !(arg238 is ExcelMissing))
                    {
                        if (XorPart(arg238))
                        {
                            // trueCount is now between 1 and 238.
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        // brk is now true, so the 16 later blocks, arg239 to arg254, add nothing.
                        brk = true;
                    }

                    if (!brk && !(arg239 is ExcelMissing))
                    {
                        if (XorPart(arg239))
                        {
                            // trueCount is now between 1 and 239.
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        // brk is now true, so the 15 later blocks, arg240 to arg254, add nothing.
                        brk = true;
                    }

                    if (!brk && !(arg240 is ExcelMissing))
                    {
                        if (XorPart(arg240))
                        {
                            // trueCount is now between 1 and 240.
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        // brk is now true, so the 14 later blocks, arg241 to arg254, add nothing.
                        brk = true;
                    }

                    if (!brk && !(arg241 is ExcelMissing))
                    {
                        if (XorPart(arg241))
                        {
                            // trueCount is now between 1 and 241.
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        // brk is now true, so the 13 later blocks, arg242 to arg254, add nothing.
                        brk = true;
                    }

                    if (!brk && !(arg242 is ExcelMissing))
                    {
                        if (XorPart(arg242))
                        {
                            // trueCount is now between 1 and 242.
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        // brk is now true, so the 12 later blocks, arg243 to arg254, add nothing.
                        brk = true;
                    }

                    if (!brk && !(arg243 is ExcelMissing))
                    {
                        if (XorPart(arg243))
                        {
                            // trueCount is now between 1 and 243.
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        // brk is now true, so the 11 later blocks, arg244 to arg254, add nothing.
                        brk = true;
                    }

                    if (!brk && !(arg244 is ExcelMissing))
                    {
                        if (XorPart(arg244))
                        {
                            // trueCount is now between 1 and 244.
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        // brk is now true, so the 10 later blocks, arg245 to arg254, add nothing.
                        brk = true;
                    }

                    if (!brk && !(arg245 is ExcelMissing))
                    {
                        if (XorPart(arg245))
                        {
                            // trueCount is now between 1 and 245.
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        // brk is now true, so the 9 later blocks, arg246 to arg254, add nothing.
                        brk = true;
                    }

                    if (!brk && !(arg246 is ExcelMissing))
                    {
                        if (XorPart(arg246))
                        {
                            // trueCount is now between 1 and 246.
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        // brk is now true, so the 8 later blocks, arg247 to arg254, add nothing.
                        brk = true;
                    }

                    if (!brk && !(arg247 is ExcelMissing))
                    {
                        if (XorPart(arg247))
                        {
                            // trueCount is now between 1 and 247.
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        // brk is now true, so the 7 later blocks, arg248 to arg254, add nothing.
                        brk = true;
                    }

                    if (!brk && !(arg248 is ExcelMissing))
                    {
                        if (XorPart(arg248))
                        {
                            // trueCount is now between 1 and 248.
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        // brk is now true, so the 6 later blocks, arg249 to arg254, add nothing.
                        brk = true;
                    }

                    if (!brk && !(arg249 is ExcelMissing))
                    {
                        if (XorPart(arg249))
                        {
                            // trueCount is now between 1 and 249.
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        // brk is now true, so the 5 later blocks, arg250 to arg254, add nothing.
                        brk = true;
                    }

                    if (!brk && !(arg250 is ExcelMissing))
                    {
                        if (XorPart(arg250))
                        {
                            // trueCount is now between 1 and 250.
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        // brk is now true, so the 4 later blocks, arg251 to arg254, add nothing.
                        brk = true;
                    }

                    if (!brk && !(arg251 is ExcelMissing))
                    {
                        if (XorPart(arg251))
                        {
                            // trueCount is now between 1 and 251.
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        // brk is now true, so the 3 later blocks, arg252 to arg254, add nothing.
                        brk = true;
                    }

                    if (!brk && !(arg252 is ExcelMissing))
                    {
                        if (XorPart(arg252))
                        {
                            // trueCount is now between 1 and 252.
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        // brk is now true, so the 2 later blocks, arg253 and arg254, add nothing.
                        brk = true;
                    }

                    if (!brk && !(arg253 is ExcelMissing))
                    {
                        if (XorPart(arg253))
                        {
                            // trueCount is now between 1 and 253.
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        // brk is now true, so the one later block, for arg254, adds nothing.
                        brk = true;
                    }

                    if (!brk && !(arg254 is ExcelMissing))
                    {
                        if (XorPart(arg254))
                        {
                            // trueCount is now between 1 and 254, the largest value it can reach,
                            // one per parameter.
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        // No block follows arg254, so setting brk here does not change the result.
                        // Any new parameter block added after this one would need this flag set to
                        // stop at a gap.
                        brk = true;
                    }

                    //If the odd number of TRUE arguments then the result is TRUE.
                    if (trueCount % 2 != 0)
                    {
                        // Only the parity of trueCount matters. TRUE, FALSE, TRUE gives a count of
                        // 2 and returns FALSE. TRUE, TRUE, TRUE gives 3, and 3 % 2 is 1, so a
                        // boxed true is returned, which Excel shows as TRUE.
                        return true;
                    }
                    else
                    {
                        // A count of zero or any even count returns FALSE. This includes calls
                        // where no argument is a boolean true, such as a single FALSE, only
                        // numbers, only text, only blank cells or only ranges with an even number of
                        // TRUE cells.
                        return false;
                    }
                }
                catch
                {
                    // Any exception inside the try becomes Excel's #VALUE! error instead of
                    // reaching Excel-DNA. One example is the NullReferenceException that XorPart
                    // raises when an argument or a range cell is null.
                    return ExcelError.ExcelErrorValue;
                }
            }
            else
            {
                // When the expired/licensed check fails, no argument is examined and the calling
                // cell shows #NAME?.
                return ExcelError.ExcelErrorName;
            }
        }

        // An argument's part in pwrXOR: a TRUE, or a range holding an odd number of TRUE cells,
        // each of which turns the result over once.
        private static bool XorPart(object arg)
        {
            // The as cast yields null for anything that is not a two-dimensional object array. A
            // single value, such as a boxed double, string or bool, therefore takes the Equals
            // path below.
            object[,] range = arg as object[,];
            // For a single value, Equals(true) holds only for a boxed bool true. For a range,
            // Cast<object> walks every cell, and only the parity of the true cells matters. A 2x2
            // range holding TRUE, TRUE, FALSE and 5 counts 2, which is even, so it returns false
            // and leaves pwrXOR's result unchanged. Adding one per odd range keeps pwrXOR's parity
            // equal to that of all TRUE values and cells together. A null arg or cell makes the
            // Equals call throw, and pwrXOR's catch turns that into #VALUE!.
            return range == null ? arg.Equals(true) : range.Cast<object>().Count(cell => cell.Equals(true)) % 2 != 0;
        }
        #endregion
    }
}
