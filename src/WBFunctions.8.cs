using System;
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
        /// a multi-cell range as an object[,] array. The Equals tests below count only a boxed bool
        /// holding true. Every other value counts as not TRUE, including the number 1, the text
        /// "TRUE", an error value and a whole range. The parameter list and the chain of blocks
        /// below must stay in step, one block per parameter in the same order. A parameter without
        /// its own block would still be accepted from the sheet but would never be read.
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
            // The calculation runs only when expired is false or licensed is true. Either one is
            // enough, so licensed being true lets the call through even when expired is true. Only
            // the combination expired true and licensed false skips the body and goes to the
            // #NAME? branch.
            if (expired == false || licensed == true)
            {
                // Any exception thrown while the arguments are read and counted comes back to the
                // cell as #VALUE! instead of escaping to Excel. The gate test sits outside this
                // try, so #VALUE! can only come from the counting steps and the final parity test.
                try
                {
                    // This counts the arguments, up to the first gap, that equal boolean true. It
                    // rises by at most one per argument, so it stays between 0 and 254 and cannot
                    // overflow an int.
                    int trueCount = 0;
                    // This becomes true at the first omitted argument and nothing sets it back to
                    // false, so every argument after that gap is skipped. For example, with TRUE,
                    // an omitted argument, then TRUE, only the first TRUE is counted. trueCount is
                    // then 1 and the result is TRUE rather than FALSE.
                    bool brk = false;

                    //the first argument is mandatory
                    if (!brk && arg1.Equals(true))
                    {
                        // The first argument is not tested for ExcelMissing, and brk is always
                        // false at this point, so the !brk test has no effect here. If arg1 is
                        // omitted it arrives as ExcelMissing, which never equals true, so nothing
                        // is counted. An omitted arg1 is followed by an omitted arg2, which stops
                        // the scan, so the result is FALSE. An error value in arg1, such as #N/A,
                        // is an ExcelError and also compares unequal, so it counts as not TRUE
                        // rather than being passed through.
                        trueCount = trueCount + 1;
                    }

                    // In this condition the brk test comes first, so once the scan has stopped,
                    // later arguments are not inspected at all. The ExcelMissing test marks the
                    // end of the supplied arguments. A blank cell reference arrives as ExcelEmpty,
                    // not ExcelMissing, so it passes this test, does not end the scan and is
                    // counted as not TRUE.
                    if (!brk && !(arg2 is ExcelMissing))
                    {
                        // Equals on the boxed argument is true only when it holds a bool with the
                        // value true. A double 1.0, the string "TRUE", an ExcelError, ExcelEmpty
                        // and an object[,] range all compare unequal, so none of them adds to the
                        // count.
                        if (arg2.Equals(true))
                        {
                            // After this step trueCount is at most 2, one for arg1 and one for
                            // arg2.
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        // This else runs in two cases: for the first omitted argument, and for
                        // every later block once brk is already true. Setting it to true again
                        // changes nothing, so the first gap alone decides where counting stops. If
                        // arg2 is the first gap, only arg1 has been counted and the result equals
                        // arg1 being TRUE.
                        brk = true;
                    }

                    // Worked case: with TRUE, FALSE, TRUE in the first three arguments, trueCount
                    // is 2 after this block. If arg4 is then omitted, the scan stops and the
                    // result is FALSE.
                    if (!brk && !(arg3 is ExcelMissing))
                    {
                        if (arg3.Equals(true))
                        {
                            // After this step trueCount is at most 3.
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        // If arg3 is the first omitted argument, arguments 4 through 254 are never
                        // read, even when some of them are supplied further along the call.
                        brk = true;
                    }

                    if (!brk && !(arg4 is ExcelMissing))
                    {
                        if (arg4.Equals(true))
                        {
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        brk = true;
                    }

                    // Worked case: with arg1 to arg5 all TRUE, trueCount reaches 5 in this block,
                    // an odd count, so the result is TRUE unless a later TRUE is counted before
                    // the first gap.
                    if (!brk && !(arg5 is ExcelMissing))
                    {
                        if (arg5.Equals(true))
                        {
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        brk = true;
                    }

                    if (!brk && !(arg6 is ExcelMissing))
                    {
                        if (arg6.Equals(true))
                        {
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        brk = true;
                    }

                    if (!brk && !(arg7 is ExcelMissing))
                    {
                        if (arg7.Equals(true))
                        {
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        brk = true;
                    }

                    if (!brk && !(arg8 is ExcelMissing))
                    {
                        if (arg8.Equals(true))
                        {
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        brk = true;
                    }

                    if (!brk && !(arg9 is ExcelMissing))
                    {
                        if (arg9.Equals(true))
                        {
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        brk = true;
                    }

                    // Worked case: ten TRUE values in arg1 to arg10 give trueCount 10, an even
                    // count and therefore FALSE. An eleventh TRUE in arg11 would make it 11 and
                    // turn the result back to TRUE.
                    if (!brk && !(arg10 is ExcelMissing))
                    {
                        if (arg10.Equals(true))
                        {
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        brk = true;
                    }

                    if (!brk && !(arg11 is ExcelMissing))
                    {
                        if (arg11.Equals(true))
                        {
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        brk = true;
                    }

                    if (!brk && !(arg12 is ExcelMissing))
                    {
                        if (arg12.Equals(true))
                        {
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        brk = true;
                    }

                    if (!brk && !(arg13 is ExcelMissing))
                    {
                        if (arg13.Equals(true))
                        {
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        brk = true;
                    }

                    if (!brk && !(arg14 is ExcelMissing))
                    {
                        if (arg14.Equals(true))
                        {
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        brk = true;
                    }

                    if (!brk && !(arg15 is ExcelMissing))
                    {
                        if (arg15.Equals(true))
                        {
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        brk = true;
                    }

                    if (!brk && !(arg16 is ExcelMissing))
                    {
                        if (arg16.Equals(true))
                        {
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        brk = true;
                    }

                    if (!brk && !(arg17 is ExcelMissing))
                    {
                        if (arg17.Equals(true))
                        {
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        brk = true;
                    }

                    if (!brk && !(arg18 is ExcelMissing))
                    {
                        if (arg18.Equals(true))
                        {
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        brk = true;
                    }

                    if (!brk && !(arg19 is ExcelMissing))
                    {
                        if (arg19.Equals(true))
                        {
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        brk = true;
                    }

                    if (!brk && !(arg20 is ExcelMissing))
                    {
                        if (arg20.Equals(true))
                        {
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        brk = true;
                    }

                    if (!brk && !(arg21 is ExcelMissing))
                    {
                        if (arg21.Equals(true))
                        {
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        brk = true;
                    }

                    if (!brk && !(arg22 is ExcelMissing))
                    {
                        if (arg22.Equals(true))
                        {
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        brk = true;
                    }

                    if (!brk && !(arg23 is ExcelMissing))
                    {
                        if (arg23.Equals(true))
                        {
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        brk = true;
                    }

                    if (!brk && !(arg24 is ExcelMissing))
                    {
                        if (arg24.Equals(true))
                        {
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        brk = true;
                    }

                    if (!brk && !(arg25 is ExcelMissing))
                    {
                        if (arg25.Equals(true))
                        {
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        brk = true;
                    }

                    if (!brk && !(arg26 is ExcelMissing))
                    {
                        if (arg26.Equals(true))
                        {
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        brk = true;
                    }

                    if (!brk && !(arg27 is ExcelMissing))
                    {
                        if (arg27.Equals(true))
                        {
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        brk = true;
                    }

                    if (!brk && !(arg28 is ExcelMissing))
                    {
                        if (arg28.Equals(true))
                        {
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        brk = true;
                    }

                    if (!brk && !(arg29 is ExcelMissing))
                    {
                        if (arg29.Equals(true))
                        {
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        brk = true;
                    }

                    if (!brk && !(arg30 is ExcelMissing))
                    {
                        if (arg30.Equals(true))
                        {
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        brk = true;
                    }

                    if (!brk && !(arg31 is ExcelMissing))
                    {
                        if (arg31.Equals(true))
                        {
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        brk = true;
                    }

                    if (!brk && !(arg32 is ExcelMissing))
                    {
                        if (arg32.Equals(true))
                        {
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        brk = true;
                    }

                    if (!brk && !(arg33 is ExcelMissing))
                    {
                        if (arg33.Equals(true))
                        {
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        brk = true;
                    }

                    if (!brk && !(arg34 is ExcelMissing))
                    {
                        if (arg34.Equals(true))
                        {
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        brk = true;
                    }

                    if (!brk && !(arg35 is ExcelMissing))
                    {
                        if (arg35.Equals(true))
                        {
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        brk = true;
                    }

                    if (!brk && !(arg36 is ExcelMissing))
                    {
                        if (arg36.Equals(true))
                        {
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        brk = true;
                    }

                    if (!brk && !(arg37 is ExcelMissing))
                    {
                        if (arg37.Equals(true))
                        {
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        brk = true;
                    }

                    if (!brk && !(arg38 is ExcelMissing))
                    {
                        if (arg38.Equals(true))
                        {
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        brk = true;
                    }

                    if (!brk && !(arg39 is ExcelMissing))
                    {
                        if (arg39.Equals(true))
                        {
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        brk = true;
                    }

                    if (!brk && !(arg40 is ExcelMissing))
                    {
                        if (arg40.Equals(true))
                        {
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        brk = true;
                    }

                    if (!brk && !(arg41 is ExcelMissing))
                    {
                        if (arg41.Equals(true))
                        {
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        brk = true;
                    }

                    if (!brk && !(arg42 is ExcelMissing))
                    {
                        if (arg42.Equals(true))
                        {
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        brk = true;
                    }

                    if (!brk && !(arg43 is ExcelMissing))
                    {
                        if (arg43.Equals(true))
                        {
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        brk = true;
                    }

                    if (!brk && !(arg44 is ExcelMissing))
                    {
                        if (arg44.Equals(true))
                        {
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        brk = true;
                    }

                    if (!brk && !(arg45 is ExcelMissing))
                    {
                        if (arg45.Equals(true))
                        {
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        brk = true;
                    }

                    if (!brk && !(arg46 is ExcelMissing))
                    {
                        if (arg46.Equals(true))
                        {
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        brk = true;
                    }

                    if (!brk && !(arg47 is ExcelMissing))
                    {
                        if (arg47.Equals(true))
                        {
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        brk = true;
                    }

                    if (!brk && !(arg48 is ExcelMissing))
                    {
                        if (arg48.Equals(true))
                        {
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        brk = true;
                    }

                    if (!brk && !(arg49 is ExcelMissing))
                    {
                        if (arg49.Equals(true))
                        {
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        brk = true;
                    }

                    if (!brk && !(arg50 is ExcelMissing))
                    {
                        if (arg50.Equals(true))
                        {
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        brk = true;
                    }

                    if (!brk && !(arg51 is ExcelMissing))
                    {
                        if (arg51.Equals(true))
                        {
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        brk = true;
                    }

                    if (!brk && !(arg52 is ExcelMissing))
                    {
                        if (arg52.Equals(true))
                        {
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        brk = true;
                    }

                    if (!brk && !(arg53 is ExcelMissing))
                    {
                        if (arg53.Equals(true))
                        {
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        brk = true;
                    }

                    if (!brk && !(arg54 is ExcelMissing))
                    {
                        if (arg54.Equals(true))
                        {
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        brk = true;
                    }

                    if (!brk && !(arg55 is ExcelMissing))
                    {
                        if (arg55.Equals(true))
                        {
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        brk = true;
                    }

                    if (!brk && !(arg56 is ExcelMissing))
                    {
                        if (arg56.Equals(true))
                        {
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        brk = true;
                    }

                    if (!brk && !(arg57 is ExcelMissing))
                    {
                        if (arg57.Equals(true))
                        {
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        brk = true;
                    }

                    if (!brk && !(arg58 is ExcelMissing))
                    {
                        if (arg58.Equals(true))
                        {
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        brk = true;
                    }

                    if (!brk && !(arg59 is ExcelMissing))
                    {
                        if (arg59.Equals(true))
                        {
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        brk = true;
                    }

                    if (!brk && !(arg60 is ExcelMissing))
                    {
                        if (arg60.Equals(true))
                        {
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        brk = true;
                    }

                    if (!brk && !(arg61 is ExcelMissing))
                    {
                        if (arg61.Equals(true))
                        {
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        brk = true;
                    }

                    if (!brk && !(arg62 is ExcelMissing))
                    {
                        if (arg62.Equals(true))
                        {
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        brk = true;
                    }

                    if (!brk && !(arg63 is ExcelMissing))
                    {
                        if (arg63.Equals(true))
                        {
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        brk = true;
                    }

                    if (!brk && !(arg64 is ExcelMissing))
                    {
                        if (arg64.Equals(true))
                        {
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        brk = true;
                    }

                    if (!brk && !(arg65 is ExcelMissing))
                    {
                        if (arg65.Equals(true))
                        {
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        brk = true;
                    }

                    if (!brk && !(arg66 is ExcelMissing))
                    {
                        if (arg66.Equals(true))
                        {
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        brk = true;
                    }

                    if (!brk && !(arg67 is ExcelMissing))
                    {
                        if (arg67.Equals(true))
                        {
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        brk = true;
                    }

                    if (!brk && !(arg68 is ExcelMissing))
                    {
                        if (arg68.Equals(true))
                        {
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        brk = true;
                    }

                    if (!brk && !(arg69 is ExcelMissing))
                    {
                        if (arg69.Equals(true))
                        {
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        brk = true;
                    }

                    if (!brk && !(arg70 is ExcelMissing))
                    {
                        if (arg70.Equals(true))
                        {
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        brk = true;
                    }

                    if (!brk && !(arg71 is ExcelMissing))
                    {
                        if (arg71.Equals(true))
                        {
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        brk = true;
                    }

                    if (!brk && !(arg72 is ExcelMissing))
                    {
                        if (arg72.Equals(true))
                        {
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        brk = true;
                    }

                    if (!brk && !(arg73 is ExcelMissing))
                    {
                        if (arg73.Equals(true))
                        {
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        brk = true;
                    }

                    if (!brk && !(arg74 is ExcelMissing))
                    {
                        if (arg74.Equals(true))
                        {
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        brk = true;
                    }

                    if (!brk && !(arg75 is ExcelMissing))
                    {
                        if (arg75.Equals(true))
                        {
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        brk = true;
                    }

                    if (!brk && !(arg76 is ExcelMissing))
                    {
                        if (arg76.Equals(true))
                        {
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        brk = true;
                    }

                    if (!brk && !(arg77 is ExcelMissing))
                    {
                        if (arg77.Equals(true))
                        {
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        brk = true;
                    }

                    if (!brk && !(arg78 is ExcelMissing))
                    {
                        if (arg78.Equals(true))
                        {
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        brk = true;
                    }

                    if (!brk && !(arg79 is ExcelMissing))
                    {
                        if (arg79.Equals(true))
                        {
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        brk = true;
                    }

                    if (!brk && !(arg80 is ExcelMissing))
                    {
                        if (arg80.Equals(true))
                        {
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        brk = true;
                    }

                    if (!brk && !(arg81 is ExcelMissing))
                    {
                        if (arg81.Equals(true))
                        {
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        brk = true;
                    }

                    if (!brk && !(arg82 is ExcelMissing))
                    {
                        if (arg82.Equals(true))
                        {
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        brk = true;
                    }

                    if (!brk && !(arg83 is ExcelMissing))
                    {
                        if (arg83.Equals(true))
                        {
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        brk = true;
                    }

                    if (!brk && !(arg84 is ExcelMissing))
                    {
                        if (arg84.Equals(true))
                        {
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        brk = true;
                    }

                    if (!brk && !(arg85 is ExcelMissing))
                    {
                        if (arg85.Equals(true))
                        {
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        brk = true;
                    }

                    if (!brk && !(arg86 is ExcelMissing))
                    {
                        if (arg86.Equals(true))
                        {
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        brk = true;
                    }

                    if (!brk && !(arg87 is ExcelMissing))
                    {
                        if (arg87.Equals(true))
                        {
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        brk = true;
                    }

                    if (!brk && !(arg88 is ExcelMissing))
                    {
                        if (arg88.Equals(true))
                        {
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        brk = true;
                    }

                    if (!brk && !(arg89 is ExcelMissing))
                    {
                        if (arg89.Equals(true))
                        {
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        brk = true;
                    }

                    if (!brk && !(arg90 is ExcelMissing))
                    {
                        if (arg90.Equals(true))
                        {
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        brk = true;
                    }

                    if (!brk && !(arg91 is ExcelMissing))
                    {
                        if (arg91.Equals(true))
                        {
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        brk = true;
                    }

                    if (!brk && !(arg92 is ExcelMissing))
                    {
                        if (arg92.Equals(true))
                        {
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        brk = true;
                    }

                    if (!brk && !(arg93 is ExcelMissing))
                    {
                        if (arg93.Equals(true))
                        {
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        brk = true;
                    }

                    if (!brk && !(arg94 is ExcelMissing))
                    {
                        if (arg94.Equals(true))
                        {
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        brk = true;
                    }

                    if (!brk && !(arg95 is ExcelMissing))
                    {
                        if (arg95.Equals(true))
                        {
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        brk = true;
                    }

                    if (!brk && !(arg96 is ExcelMissing))
                    {
                        if (arg96.Equals(true))
                        {
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        brk = true;
                    }

                    if (!brk && !(arg97 is ExcelMissing))
                    {
                        if (arg97.Equals(true))
                        {
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        brk = true;
                    }

                    if (!brk && !(arg98 is ExcelMissing))
                    {
                        if (arg98.Equals(true))
                        {
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        brk = true;
                    }

                    if (!brk && !(arg99 is ExcelMissing))
                    {
                        if (arg99.Equals(true))
                        {
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        brk = true;
                    }

                    // After this block, at most 100 arguments have been counted, so trueCount is
                    // at most 100.
                    if (!brk && !(arg100 is ExcelMissing))
                    {
                        if (arg100.Equals(true))
                        {
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        brk = true;
                    }

                    if (!brk && !(arg101 is ExcelMissing))
                    {
                        if (arg101.Equals(true))
                        {
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        brk = true;
                    }

                    if (!brk && !(arg102 is ExcelMissing))
                    {
                        if (arg102.Equals(true))
                        {
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        brk = true;
                    }

                    if (!brk && !(arg103 is ExcelMissing))
                    {
                        if (arg103.Equals(true))
                        {
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        brk = true;
                    }

                    if (!brk && !(arg104 is ExcelMissing))
                    {
                        if (arg104.Equals(true))
                        {
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        brk = true;
                    }

                    if (!brk && !(arg105 is ExcelMissing))
                    {
                        if (arg105.Equals(true))
                        {
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        brk = true;
                    }

                    if (!brk && !(arg106 is ExcelMissing))
                    {
                        if (arg106.Equals(true))
                        {
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        brk = true;
                    }

                    if (!brk && !(arg107 is ExcelMissing))
                    {
                        if (arg107.Equals(true))
                        {
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        brk = true;
                    }

                    if (!brk && !(arg108 is ExcelMissing))
                    {
                        if (arg108.Equals(true))
                        {
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        brk = true;
                    }

                    if (!brk && !(arg109 is ExcelMissing))
                    {
                        if (arg109.Equals(true))
                        {
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        brk = true;
                    }

                    if (!brk && !(arg110 is ExcelMissing))
                    {
                        if (arg110.Equals(true))
                        {
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        brk = true;
                    }

                    if (!brk && !(arg111 is ExcelMissing))
                    {
                        if (arg111.Equals(true))
                        {
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        brk = true;
                    }

                    if (!brk && !(arg112 is ExcelMissing))
                    {
                        if (arg112.Equals(true))
                        {
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        brk = true;
                    }

                    if (!brk && !(arg113 is ExcelMissing))
                    {
                        if (arg113.Equals(true))
                        {
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        brk = true;
                    }

                    if (!brk && !(arg114 is ExcelMissing))
                    {
                        if (arg114.Equals(true))
                        {
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        brk = true;
                    }

                    if (!brk && !(arg115 is ExcelMissing))
                    {
                        if (arg115.Equals(true))
                        {
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        brk = true;
                    }

                    if (!brk && !(arg116 is ExcelMissing))
                    {
                        if (arg116.Equals(true))
                        {
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        brk = true;
                    }

                    if (!brk && !(arg117 is ExcelMissing))
                    {
                        if (arg117.Equals(true))
                        {
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        brk = true;
                    }

                    if (!brk && !(arg118 is ExcelMissing))
                    {
                        if (arg118.Equals(true))
                        {
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        brk = true;
                    }

                    if (!brk && !(arg119 is ExcelMissing))
                    {
                        if (arg119.Equals(true))
                        {
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        brk = true;
                    }

                    if (!brk && !(arg120 is ExcelMissing))
                    {
                        if (arg120.Equals(true))
                        {
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        brk = true;
                    }

                    if (!brk && !(arg121 is ExcelMissing))
                    {
                        if (arg121.Equals(true))
                        {
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        brk = true;
                    }

                    if (!brk && !(arg122 is ExcelMissing))
                    {
                        if (arg122.Equals(true))
                        {
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        brk = true;
                    }

                    if (!brk && !(arg123 is ExcelMissing))
                    {
                        if (arg123.Equals(true))
                        {
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        brk = true;
                    }

                    if (!brk && !(arg124 is ExcelMissing))
                    {
                        if (arg124.Equals(true))
                        {
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        brk = true;
                    }

                    if (!brk && !(arg125 is ExcelMissing))
                    {
                        if (arg125.Equals(true))
                        {
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        brk = true;
                    }

                    if (!brk && !(arg126 is ExcelMissing))
                    {
                        if (arg126.Equals(true))
                        {
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        brk = true;
                    }

                    if (!brk && !(arg127 is ExcelMissing))
                    {
                        if (arg127.Equals(true))
                        {
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        brk = true;
                    }

                    if (!brk && !(arg128 is ExcelMissing))
                    {
                        if (arg128.Equals(true))
                        {
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        brk = true;
                    }

                    if (!brk && !(arg129 is ExcelMissing))
                    {
                        if (arg129.Equals(true))
                        {
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        brk = true;
                    }

                    if (!brk && !(arg130 is ExcelMissing))
                    {
                        if (arg130.Equals(true))
                        {
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        brk = true;
                    }

                    if (!brk && !(arg131 is ExcelMissing))
                    {
                        if (arg131.Equals(true))
                        {
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        brk = true;
                    }

                    if (!brk && !(arg132 is ExcelMissing))
                    {
                        if (arg132.Equals(true))
                        {
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        brk = true;
                    }

                    if (!brk && !(arg133 is ExcelMissing))
                    {
                        if (arg133.Equals(true))
                        {
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        brk = true;
                    }

                    if (!brk && !(arg134 is ExcelMissing))
                    {
                        if (arg134.Equals(true))
                        {
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        brk = true;
                    }

                    if (!brk && !(arg135 is ExcelMissing))
                    {
                        if (arg135.Equals(true))
                        {
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        brk = true;
                    }

                    if (!brk && !(arg136 is ExcelMissing))
                    {
                        if (arg136.Equals(true))
                        {
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        brk = true;
                    }

                    if (!brk && !(arg137 is ExcelMissing))
                    {
                        if (arg137.Equals(true))
                        {
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        brk = true;
                    }

                    if (!brk && !(arg138 is ExcelMissing))
                    {
                        if (arg138.Equals(true))
                        {
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        brk = true;
                    }

                    if (!brk && !(arg139 is ExcelMissing))
                    {
                        if (arg139.Equals(true))
                        {
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        brk = true;
                    }

                    if (!brk && !(arg140 is ExcelMissing))
                    {
                        if (arg140.Equals(true))
                        {
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        brk = true;
                    }

                    if (!brk && !(arg141 is ExcelMissing))
                    {
                        if (arg141.Equals(true))
                        {
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        brk = true;
                    }

                    if (!brk && !(arg142 is ExcelMissing))
                    {
                        if (arg142.Equals(true))
                        {
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        brk = true;
                    }

                    if (!brk && !(arg143 is ExcelMissing))
                    {
                        if (arg143.Equals(true))
                        {
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        brk = true;
                    }

                    if (!brk && !(arg144 is ExcelMissing))
                    {
                        if (arg144.Equals(true))
                        {
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        brk = true;
                    }

                    if (!brk && !(arg145 is ExcelMissing))
                    {
                        if (arg145.Equals(true))
                        {
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        brk = true;
                    }

                    if (!brk && !(arg146 is ExcelMissing))
                    {
                        if (arg146.Equals(true))
                        {
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        brk = true;
                    }

                    if (!brk && !(arg147 is ExcelMissing))
                    {
                        if (arg147.Equals(true))
                        {
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        brk = true;
                    }

                    if (!brk && !(arg148 is ExcelMissing))
                    {
                        if (arg148.Equals(true))
                        {
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        brk = true;
                    }

                    if (!brk && !(arg149 is ExcelMissing))
                    {
                        if (arg149.Equals(true))
                        {
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        brk = true;
                    }

                    if (!brk && !(arg150 is ExcelMissing))
                    {
                        if (arg150.Equals(true))
                        {
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        brk = true;
                    }

                    if (!brk && !(arg151 is ExcelMissing))
                    {
                        if (arg151.Equals(true))
                        {
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        brk = true;
                    }

                    if (!brk && !(arg152 is ExcelMissing))
                    {
                        if (arg152.Equals(true))
                        {
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        brk = true;
                    }

                    if (!brk && !(arg153 is ExcelMissing))
                    {
                        if (arg153.Equals(true))
                        {
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        brk = true;
                    }

                    if (!brk && !(arg154 is ExcelMissing))
                    {
                        if (arg154.Equals(true))
                        {
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        brk = true;
                    }

                    if (!brk && !(arg155 is ExcelMissing))
                    {
                        if (arg155.Equals(true))
                        {
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        brk = true;
                    }

                    if (!brk && !(arg156 is ExcelMissing))
                    {
                        if (arg156.Equals(true))
                        {
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        brk = true;
                    }

                    if (!brk && !(arg157 is ExcelMissing))
                    {
                        if (arg157.Equals(true))
                        {
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        brk = true;
                    }

                    if (!brk && !(arg158 is ExcelMissing))
                    {
                        if (arg158.Equals(true))
                        {
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        brk = true;
                    }

                    if (!brk && !(arg159 is ExcelMissing))
                    {
                        if (arg159.Equals(true))
                        {
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        brk = true;
                    }

                    if (!brk && !(arg160 is ExcelMissing))
                    {
                        if (arg160.Equals(true))
                        {
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        brk = true;
                    }

                    if (!brk && !(arg161 is ExcelMissing))
                    {
                        if (arg161.Equals(true))
                        {
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        brk = true;
                    }

                    if (!brk && !(arg162 is ExcelMissing))
                    {
                        if (arg162.Equals(true))
                        {
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        brk = true;
                    }

                    if (!brk && !(arg163 is ExcelMissing))
                    {
                        if (arg163.Equals(true))
                        {
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        brk = true;
                    }

                    if (!brk && !(arg164 is ExcelMissing))
                    {
                        if (arg164.Equals(true))
                        {
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        brk = true;
                    }

                    if (!brk && !(arg165 is ExcelMissing))
                    {
                        if (arg165.Equals(true))
                        {
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        brk = true;
                    }

                    if (!brk && !(arg166 is ExcelMissing))
                    {
                        if (arg166.Equals(true))
                        {
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        brk = true;
                    }

                    if (!brk && !(arg167 is ExcelMissing))
                    {
                        if (arg167.Equals(true))
                        {
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        brk = true;
                    }

                    if (!brk && !(arg168 is ExcelMissing))
                    {
                        if (arg168.Equals(true))
                        {
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        brk = true;
                    }

                    if (!brk && !(arg169 is ExcelMissing))
                    {
                        if (arg169.Equals(true))
                        {
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        brk = true;
                    }

                    if (!brk && !(arg170 is ExcelMissing))
                    {
                        if (arg170.Equals(true))
                        {
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        brk = true;
                    }

                    if (!brk && !(arg171 is ExcelMissing))
                    {
                        if (arg171.Equals(true))
                        {
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        brk = true;
                    }

                    if (!brk && !(arg172 is ExcelMissing))
                    {
                        if (arg172.Equals(true))
                        {
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        brk = true;
                    }

                    if (!brk && !(arg173 is ExcelMissing))
                    {
                        if (arg173.Equals(true))
                        {
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        brk = true;
                    }

                    if (!brk && !(arg174 is ExcelMissing))
                    {
                        if (arg174.Equals(true))
                        {
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        brk = true;
                    }

                    if (!brk && !(arg175 is ExcelMissing))
                    {
                        if (arg175.Equals(true))
                        {
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        brk = true;
                    }

                    if (!brk && !(arg176 is ExcelMissing))
                    {
                        if (arg176.Equals(true))
                        {
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        brk = true;
                    }

                    if (!brk && !(arg177 is ExcelMissing))
                    {
                        if (arg177.Equals(true))
                        {
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        brk = true;
                    }

                    if (!brk && !(arg178 is ExcelMissing))
                    {
                        if (arg178.Equals(true))
                        {
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        brk = true;
                    }

                    if (!brk && !(arg179 is ExcelMissing))
                    {
                        if (arg179.Equals(true))
                        {
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        brk = true;
                    }

                    if (!brk && !(arg180 is ExcelMissing))
                    {
                        if (arg180.Equals(true))
                        {
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        brk = true;
                    }

                    if (!brk && !(arg181 is ExcelMissing))
                    {
                        if (arg181.Equals(true))
                        {
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        brk = true;
                    }

                    if (!brk && !(arg182 is ExcelMissing))
                    {
                        if (arg182.Equals(true))
                        {
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        brk = true;
                    }

                    if (!brk && !(arg183 is ExcelMissing))
                    {
                        if (arg183.Equals(true))
                        {
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        brk = true;
                    }

                    if (!brk && !(arg184 is ExcelMissing))
                    {
                        if (arg184.Equals(true))
                        {
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        brk = true;
                    }

                    if (!brk && !(arg185 is ExcelMissing))
                    {
                        if (arg185.Equals(true))
                        {
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        brk = true;
                    }

                    if (!brk && !(arg186 is ExcelMissing))
                    {
                        if (arg186.Equals(true))
                        {
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        brk = true;
                    }

                    if (!brk && !(arg187 is ExcelMissing))
                    {
                        if (arg187.Equals(true))
                        {
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        brk = true;
                    }

                    if (!brk && !(arg188 is ExcelMissing))
                    {
                        if (arg188.Equals(true))
                        {
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        brk = true;
                    }

                    if (!brk && !(arg189 is ExcelMissing))
                    {
                        if (arg189.Equals(true))
                        {
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        brk = true;
                    }

                    if (!brk && !(arg190 is ExcelMissing))
                    {
                        if (arg190.Equals(true))
                        {
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        brk = true;
                    }

                    if (!brk && !(arg191 is ExcelMissing))
                    {
                        if (arg191.Equals(true))
                        {
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        brk = true;
                    }

                    if (!brk && !(arg192 is ExcelMissing))
                    {
                        if (arg192.Equals(true))
                        {
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        brk = true;
                    }

                    if (!brk && !(arg193 is ExcelMissing))
                    {
                        if (arg193.Equals(true))
                        {
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        brk = true;
                    }

                    if (!brk && !(arg194 is ExcelMissing))
                    {
                        if (arg194.Equals(true))
                        {
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        brk = true;
                    }

                    if (!brk && !(arg195 is ExcelMissing))
                    {
                        if (arg195.Equals(true))
                        {
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        brk = true;
                    }

                    if (!brk && !(arg196 is ExcelMissing))
                    {
                        if (arg196.Equals(true))
                        {
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        brk = true;
                    }

                    if (!brk && !(arg197 is ExcelMissing))
                    {
                        if (arg197.Equals(true))
                        {
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        brk = true;
                    }

                    if (!brk && !(arg198 is ExcelMissing))
                    {
                        if (arg198.Equals(true))
                        {
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        brk = true;
                    }

                    if (!brk && !(arg199 is ExcelMissing))
                    {
                        if (arg199.Equals(true))
                        {
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        brk = true;
                    }

                    // After this block, at most 200 arguments have been counted, so trueCount is
                    // at most 200.
                    if (!brk && !(arg200 is ExcelMissing))
                    {
                        if (arg200.Equals(true))
                        {
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        brk = true;
                    }

                    if (!brk && !(arg201 is ExcelMissing))
                    {
                        if (arg201.Equals(true))
                        {
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        brk = true;
                    }

                    if (!brk && !(arg202 is ExcelMissing))
                    {
                        if (arg202.Equals(true))
                        {
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        brk = true;
                    }

                    if (!brk && !(arg203 is ExcelMissing))
                    {
                        if (arg203.Equals(true))
                        {
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        brk = true;
                    }

                    if (!brk && !(arg204 is ExcelMissing))
                    {
                        if (arg204.Equals(true))
                        {
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        brk = true;
                    }

                    if (!brk && !(arg205 is ExcelMissing))
                    {
                        if (arg205.Equals(true))
                        {
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        brk = true;
                    }

                    if (!brk && !(arg206 is ExcelMissing))
                    {
                        if (arg206.Equals(true))
                        {
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        brk = true;
                    }

                    if (!brk && !(arg207 is ExcelMissing))
                    {
                        if (arg207.Equals(true))
                        {
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        brk = true;
                    }

                    if (!brk && !(arg208 is ExcelMissing))
                    {
                        if (arg208.Equals(true))
                        {
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        brk = true;
                    }

                    if (!brk && !(arg209 is ExcelMissing))
                    {
                        if (arg209.Equals(true))
                        {
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        brk = true;
                    }

                    if (!brk && !(arg210 is ExcelMissing))
                    {
                        if (arg210.Equals(true))
                        {
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        brk = true;
                    }

                    if (!brk && !(arg211 is ExcelMissing))
                    {
                        if (arg211.Equals(true))
                        {
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        brk = true;
                    }

                    if (!brk && !(arg212 is ExcelMissing))
                    {
                        if (arg212.Equals(true))
                        {
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        brk = true;
                    }

                    if (!brk && !(arg213 is ExcelMissing))
                    {
                        if (arg213.Equals(true))
                        {
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        brk = true;
                    }

                    if (!brk && !(arg214 is ExcelMissing))
                    {
                        if (arg214.Equals(true))
                        {
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        brk = true;
                    }

                    if (!brk && !(arg215 is ExcelMissing))
                    {
                        if (arg215.Equals(true))
                        {
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        brk = true;
                    }

                    if (!brk && !(arg216 is ExcelMissing))
                    {
                        if (arg216.Equals(true))
                        {
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        brk = true;
                    }

                    if (!brk && !(arg217 is ExcelMissing))
                    {
                        if (arg217.Equals(true))
                        {
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        brk = true;
                    }

                    if (!brk && !(arg218 is ExcelMissing))
                    {
                        if (arg218.Equals(true))
                        {
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        brk = true;
                    }

                    if (!brk && !(arg219 is ExcelMissing))
                    {
                        if (arg219.Equals(true))
                        {
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        brk = true;
                    }

                    if (!brk && !(arg220 is ExcelMissing))
                    {
                        if (arg220.Equals(true))
                        {
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        brk = true;
                    }

                    if (!brk && !(arg221 is ExcelMissing))
                    {
                        if (arg221.Equals(true))
                        {
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        brk = true;
                    }

                    if (!brk && !(arg222 is ExcelMissing))
                    {
                        if (arg222.Equals(true))
                        {
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        brk = true;
                    }

                    if (!brk && !(arg223 is ExcelMissing))
                    {
                        if (arg223.Equals(true))
                        {
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        brk = true;
                    }

                    if (!brk && !(arg224 is ExcelMissing))
                    {
                        if (arg224.Equals(true))
                        {
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        brk = true;
                    }

                    if (!brk && !(arg225 is ExcelMissing))
                    {
                        if (arg225.Equals(true))
                        {
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        brk = true;
                    }

                    if (!brk && !(arg226 is ExcelMissing))
                    {
                        if (arg226.Equals(true))
                        {
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        brk = true;
                    }

                    if (!brk && !(arg227 is ExcelMissing))
                    {
                        if (arg227.Equals(true))
                        {
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        brk = true;
                    }

                    if (!brk && !(arg228 is ExcelMissing))
                    {
                        if (arg228.Equals(true))
                        {
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        brk = true;
                    }

                    if (!brk && !(arg229 is ExcelMissing))
                    {
                        if (arg229.Equals(true))
                        {
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        brk = true;
                    }

                    if (!brk && !(arg230 is ExcelMissing))
                    {
                        if (arg230.Equals(true))
                        {
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        brk = true;
                    }

                    if (!brk && !(arg231 is ExcelMissing))
                    {
                        if (arg231.Equals(true))
                        {
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        brk = true;
                    }

                    if (!brk && !(arg232 is ExcelMissing))
                    {
                        if (arg232.Equals(true))
                        {
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        brk = true;
                    }

                    if (!brk && !(arg233 is ExcelMissing))
                    {
                        if (arg233.Equals(true))
                        {
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        brk = true;
                    }

                    if (!brk && !(arg234 is ExcelMissing))
                    {
                        if (arg234.Equals(true))
                        {
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        brk = true;
                    }

                    if (!brk && !(arg235 is ExcelMissing))
                    {
                        if (arg235.Equals(true))
                        {
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        brk = true;
                    }

                    if (!brk && !(arg236 is ExcelMissing))
                    {
                        if (arg236.Equals(true))
                        {
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        brk = true;
                    }

                    if (!brk && !(arg237 is ExcelMissing))
                    {
                        if (arg237.Equals(true))
                        {
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        brk = true;
                    }

                    if (!brk && !(arg238 is ExcelMissing))
                    {
                        if (arg238.Equals(true))
                        {
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        brk = true;
                    }

                    if (!brk && !(arg239 is ExcelMissing))
                    {
                        if (arg239.Equals(true))
                        {
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        brk = true;
                    }

                    if (!brk && !(arg240 is ExcelMissing))
                    {
                        if (arg240.Equals(true))
                        {
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        brk = true;
                    }

                    if (!brk && !(arg241 is ExcelMissing))
                    {
                        if (arg241.Equals(true))
                        {
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        brk = true;
                    }

                    if (!brk && !(arg242 is ExcelMissing))
                    {
                        if (arg242.Equals(true))
                        {
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        brk = true;
                    }

                    if (!brk && !(arg243 is ExcelMissing))
                    {
                        if (arg243.Equals(true))
                        {
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        brk = true;
                    }

                    if (!brk && !(arg244 is ExcelMissing))
                    {
                        if (arg244.Equals(true))
                        {
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        brk = true;
                    }

                    if (!brk && !(arg245 is ExcelMissing))
                    {
                        if (arg245.Equals(true))
                        {
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        brk = true;
                    }

                    if (!brk && !(arg246 is ExcelMissing))
                    {
                        if (arg246.Equals(true))
                        {
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        brk = true;
                    }

                    if (!brk && !(arg247 is ExcelMissing))
                    {
                        if (arg247.Equals(true))
                        {
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        brk = true;
                    }

                    if (!brk && !(arg248 is ExcelMissing))
                    {
                        if (arg248.Equals(true))
                        {
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        brk = true;
                    }

                    if (!brk && !(arg249 is ExcelMissing))
                    {
                        if (arg249.Equals(true))
                        {
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        brk = true;
                    }

                    if (!brk && !(arg250 is ExcelMissing))
                    {
                        if (arg250.Equals(true))
                        {
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        brk = true;
                    }

                    if (!brk && !(arg251 is ExcelMissing))
                    {
                        if (arg251.Equals(true))
                        {
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        brk = true;
                    }

                    if (!brk && !(arg252 is ExcelMissing))
                    {
                        if (arg252.Equals(true))
                        {
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        brk = true;
                    }

                    if (!brk && !(arg253 is ExcelMissing))
                    {
                        if (arg253.Equals(true))
                        {
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        brk = true;
                    }

                    // This is the last parameter. With all 254 arguments supplied and all TRUE,
                    // trueCount reaches 254, which is even, so the result is FALSE. With 253 TRUE
                    // values and a FALSE here, the count is 253 and the result is TRUE.
                    if (!brk && !(arg254 is ExcelMissing))
                    {
                        if (arg254.Equals(true))
                        {
                            // This is the highest trueCount can go: 254.
                            trueCount = trueCount + 1;
                        }
                    }
                    else
                    {
                        // After this block brk is not read again, so the result depends only on
                        // trueCount.
                        brk = true;
                    }

                    //If the odd number of TRUE arguments then the result is TRUE.
                    if (trueCount % 2 != 0)
                    {
                        // An odd count means an odd number of TRUE arguments before the first gap,
                        // since 1 % 2 and 3 % 2 are both 1. trueCount is never negative, so the
                        // remainder is only ever 0 or 1 and the test cannot see a negative
                        // remainder.
                        return true;
                    }
                    else
                    {
                        // A count of zero or any even count returns FALSE. This includes calls
                        // where no argument is a boolean true, such as a single FALSE, only
                        // numbers, only text, only blank cells or only ranges.
                        return false;
                    }
                }
                catch
                {
                    // The bare catch turns every exception from the counting body into
                    // ExcelError.ExcelErrorValue, which Excel shows as #VALUE!. No partial count
                    // is returned, whichever argument was being read when the exception occurred.
                    return ExcelError.ExcelErrorValue;
                }
            }
            else
            {
                // This is returned when expired is true and licensed is false. Excel shows it as
                // #NAME?, the same error it gives for a function name it does not recognise. No
                // argument is read on this path, so the result does not depend on what was passed.
                return ExcelError.ExcelErrorName;
            }
        }
        #endregion
    }
}
