/*
 * Implements an Excel worksheet function that compares one expression against up to 126
 * value/result pairs and returns the result of the first pair whose value equals it. The pairs are
 * tested strictly in argument order by a straight run of near-identical blocks. These blocks share
 * two locals: the answer built so far, and a flag that, once set, makes every later block do
 * nothing. From the second pair on, a pair whose result is omitted ends the scan, and its value,
 * if given, becomes the default answer. With no match and no default the answer is #N/A; any
 * exception gives #VALUE!, and the whole body is gated on the class members expired and licensed.
 */
using System;
using ExcelDna.Integration;

namespace CalriBex
{
    public static partial class WBFunctions
    {
        /// <summary>
        /// Excel passes expression as argument 1 and pair k as arguments 2k and 2k+1, which is 253
        /// parameters in all, within Excel's 255-argument limit. Omitted arguments arrive as
        /// ExcelMissing, and that is the only marker of absence the body checks. Matching uses
        /// value.Equals(expression), so types must agree: the number 5 does not match the text "5",
        /// and text compares ordinally, so "Apple" does not match "apple". The ExcelArgument names
        /// label value2 and result2 in the function wizard to show that value2 doubles as a
        /// default.
        /// </summary>
        [ExcelFunction(Description = "pwrSWITCH returns the first matching value corresponding to a test value against an expression.", Category = "QuanoRex")]
        public static object pwrSWITCH(object expression, object value1, object result1, 
                                       [ExcelArgument(Name = "[default_or_value2]")] object value2, 
                                       [ExcelArgument(Name = "[result2],...")] object result2, 
                                       object value3, object result3, object value4, object result4, 
                                       object value5, object result5, object value6, object result6, 
                                       object value7, object result7, object value8, object result8, 
                                       object value9, object result9, object value10, object result10, 
                                       object value11, object result11, object value12, object result12, 
                                       object value13, object result13, object value14, object result14, 
                                       object value15, object result15, object value16, object result16, 
                                       object value17, object result17, object value18, object result18, 
                                       object value19, object result19, object value20, object result20, 
                                       object value21, object result21, object value22, object result22, 
                                       object value23, object result23, object value24, object result24, 
                                       object value25, object result25, object value26, object result26, 
                                       object value27, object result27, object value28, object result28, 
                                       object value29, object result29, object value30, object result30, 
                                       object value31, object result31, object value32, object result32, 
                                       object value33, object result33, object value34, object result34, 
                                       object value35, object result35, object value36, object result36, 
                                       object value37, object result37, object value38, object result38, 
                                       object value39, object result39, object value40, object result40, 
                                       object value41, object result41, object value42, object result42, 
                                       object value43, object result43, object value44, object result44, 
                                       object value45, object result45, object value46, object result46, 
                                       object value47, object result47, object value48, object result48, 
                                       object value49, object result49, object value50, object result50, 
                                       object value51, object result51, object value52, object result52, 
                                       object value53, object result53, object value54, object result54, 
                                       object value55, object result55, object value56, object result56, 
                                       object value57, object result57, object value58, object result58, 
                                       object value59, object result59, object value60, object result60, 
                                       object value61, object result61, object value62, object result62, 
                                       object value63, object result63, object value64, object result64, 
                                       object value65, object result65, object value66, object result66, 
                                       object value67, object result67, object value68, object result68, 
                                       object value69, object result69, object value70, object result70, 
                                       object value71, object result71, object value72, object result72, 
                                       object value73, object result73, object value74, object result74, 
                                       object value75, object result75, object value76, object result76, 
                                       object value77, object result77, object value78, object result78, 
                                       object value79, object result79, object value80, object result80, 
                                       object value81, object result81, object value82, object result82, 
                                       object value83, object result83, object value84, object result84, 
                                       object value85, object result85, object value86, object result86, 
                                       object value87, object result87, object value88, object result88, 
                                       object value89, object result89, object value90, object result90, 
                                       object value91, object result91, object value92, object result92, 
                                       object value93, object result93, object value94, object result94, 
                                       object value95, object result95, object value96, object result96, 
                                       object value97, object result97, object value98, object result98, 
                                       object value99, object result99, object value100, object result100, 
                                       object value101, object result101, object value102, object result102, 
                                       object value103, object result103, object value104, object result104, 
                                       object value105, object result105, object value106, object result106, 
                                       object value107, object result107, object value108, object result108, 
                                       object value109, object result109, object value110, object result110, 
                                       object value111, object result111, object value112, object result112, 
                                       object value113, object result113, object value114, object result114, 
                                       object value115, object result115, object value116, object result116, 
                                       object value117, object result117, object value118, object result118, 
                                       object value119, object result119, object value120, object result120, 
                                       object value121, object result121, object value122, object result122, 
                                       object value123, object result123, object value124, object result124, 
                                       object value125, object result125, object value126, object result126)
        {
            // The comparisons run only when expired is false or licensed is true; expired = true
            // with licensed = false skips them all and goes to the else branch at the end.
            if (!expired || licensed)
            {
                // Any exception thrown during the comparisons is caught below and turned into
                // #VALUE!, so the cell shows an error value instead of the exception reaching
                // Excel.
                try
                {
                    // rtn starts as #N/A, which is the answer when the scan reaches the end, or a
                    // blank pair, without a match: pwrSWITCH(9, 1, "a", 2, "b") matches neither 1
                    // nor 2, stops at the empty pair 3 and returns #N/A.
                    object rtn = ExcelError.ExcelErrorNA;
                    // testWasTrue is the stop flag shared by all the blocks. A match or a pair
                    // with no result sets it, and every block from pair 2 on tests it first, so
                    // once it is true no later Equals call is made and rtn is never overwritten.
                    bool testWasTrue = false;

                    // TEST VALUES 1 - 10
                    if (value1.Equals(expression))
                    {
                        // Pair 1 is compared without an ExcelMissing test and without consulting
                        // the flag, since nothing can have matched before it; a match here sets
                        // the flag so blocks 2 to 126 are all skipped.
                        testWasTrue = true;

                        // Pair 1 alone reports a matched pair with no result as an error:
                        // pwrSWITCH(4, 4) returns #VALUE!. If value1 does not match, the missing
                        // result1 does not matter: pwrSWITCH(4, 5) goes on to the empty pair 2 and
                        // returns #N/A.
                        if (!(result1 is ExcelMissing))
                        {
                            // pwrSWITCH("b", "b", 10, "c", 20) returns 10 here, and the pair
                            // holding "c" is never compared.
                            rtn = result1;
                        }
                        else
                        {
                            // The flag is already set, so this error stays the final answer even
                            // if a later pair would also match.
                            rtn = ExcelError.ExcelErrorValue;
                        }
                    }

                    //if value2 is not missing & the test was false, then go to value2
                    if (!testWasTrue && !(value2 is ExcelMissing) && value2.Equals(expression))
                    {
                        // Reaching here means no earlier pair matched, value2 was supplied and
                        // value2 equals expression. The && chain checks these three in that order,
                        // so Equals is never called on an omitted value or after a match has been
                        // recorded.
                        testWasTrue = true;

                        // With result2 omitted, value2 is in the default slot; it also equals
                        // expression, so returning it gives the same answer either way:
                        // pwrSWITCH(3, 1, "a", 3) returns 3.
                        if (result2 is ExcelMissing)
                        {
                            rtn = value2;
                        }
                        else
                        {
                            // The ordinary case is a match on a complete pair: pwrSWITCH(2, 1,
                            // "one", 2, "two") returns "two".
                            rtn = result2;
                        }
                    }
                    else if (!testWasTrue && result2 is ExcelMissing)
                    {
                        // This branch runs when value2 did not match, or was omitted, and result2
                        // is absent, meaning the argument list ended at value2. A supplied value2
                        // is then the default: pwrSWITCH(7, 1, "a", "other") returns "other". If
                        // value2 is omitted too, rtn keeps #N/A.
                        if (!(value2 is ExcelMissing)) { rtn = value2; }

                        // The flag is set even when nothing was assigned, so the scan ends at the
                        // first pair lacking a result. pwrSWITCH(5, 1, "a", , , 5, "b") returns
                        // #N/A, although pair 3 would have matched.
                        testWasTrue = true;
                    }

                    //if value3 is not missing & the test was false, then go to value3
                    if (!testWasTrue && !(value3 is ExcelMissing) && value3.Equals(expression))
                    {
                        // pwrSWITCH(3, 1, "a", 2, "b", 3, "c") lands here and returns "c", after
                        // value1 and value2 both failed to equal 3.
                        testWasTrue = true;

                        if (result3 is ExcelMissing)
                        {
                            rtn = value3;
                        }
                        else
                        {
                            rtn = result3;
                        }
                    }
                    else if (!testWasTrue && result3 is ExcelMissing)
                    {
                        // A call with six arguments ends at value3, so value3 becomes the default
                        // when pairs 1 and 2 miss: pwrSWITCH(0, 1, "a", 2, "b", "none") returns
                        // "none".
                        if (!(value3 is ExcelMissing)) { rtn = value3; }

                        testWasTrue = true;
                    }

                    //if value4 is not missing & the test was false, then go to value4
                    if (!testWasTrue && !(value4 is ExcelMissing) && value4.Equals(expression))
                    {
                        testWasTrue = true;

                        if (result4 is ExcelMissing)
                        {
                            rtn = value4;
                        }
                        else
                        {
                            rtn = result4;
                        }
                    }
                    else if (!testWasTrue && result4 is ExcelMissing)
                    {
                        // This branch needs result4 to be absent. When value4 is omitted but
                        // result4 is given, neither branch runs, pair 4 is passed over, and value5
                        // is tested next.
                        if (!(value4 is ExcelMissing)) { rtn = value4; }
                        testWasTrue = true;
                    }

                    //if value5 is not missing & the test was false, then go to value5
                    if (!testWasTrue && !(value5 is ExcelMissing) && value5.Equals(expression))
                    {
                        testWasTrue = true;

                        if (result5 is ExcelMissing)
                        {
                            rtn = value5;
                        }
                        else
                        {
                            rtn = result5;
                        }
                    }
                    else if (!testWasTrue && result5 is ExcelMissing)
                    {
                        // With ten arguments, value5 is the last one given, and it is returned as
                        // the default if none of values 1 to 4 equals expression.
                        if (!(value5 is ExcelMissing)) { rtn = value5; }

                        testWasTrue = true;
                    }

                    //if value6 is not missing & the test was false, then go to value6
                    if (!testWasTrue && !(value6 is ExcelMissing) && value6.Equals(expression))
                    {
                        // Matching is type-sensitive because double.Equals, string.Equals and
                        // bool.Equals each require an argument of their own type: a value6 of TRUE
                        // does not match an expression of 1.
                        testWasTrue = true;

                        if (result6 is ExcelMissing)
                        {
                            rtn = value6;
                        }
                        else
                        {
                            rtn = result6;
                        }
                    }
                    else if (!testWasTrue && result6 is ExcelMissing)
                    {
                        if (!(value6 is ExcelMissing)) { rtn = value6; }
                        testWasTrue = true;
                    }

                    //if value7 is not missing & the test was false, then go to value7
                    if (!testWasTrue && !(value7 is ExcelMissing) && value7.Equals(expression))
                    {
                        testWasTrue = true;

                        if (result7 is ExcelMissing)
                        {
                            rtn = value7;
                        }
                        else
                        {
                            rtn = result7;
                        }
                    }
                    else if (!testWasTrue && result7 is ExcelMissing)
                    {
                        // A 14-argument call ends at value7, which serves as the default after
                        // pairs 1 to 6 miss.
                        if (!(value7 is ExcelMissing)) { rtn = value7; }
                        testWasTrue = true;
                    }

                    //if value8 is not missing & the test was false, then go to value8
                    if (!testWasTrue && !(value8 is ExcelMissing) && value8.Equals(expression))
                    {
                        // Text matching is ordinal and case-sensitive, so a value8 of "North" does
                        // not match "north" and the scan moves on to pair 9.
                        testWasTrue = true;

                        if (result8 is ExcelMissing)
                        {
                            rtn = value8;
                        }
                        else
                        {
                            rtn = result8;
                        }
                    }
                    else if (!testWasTrue && result8 is ExcelMissing)
                    {
                        if (!(value8 is ExcelMissing)) { rtn = value8; }
                        testWasTrue = true;
                    }

                    //if value9 is not missing & the test was false, then go to value9
                    if (!testWasTrue && !(value9 is ExcelMissing) && value9.Equals(expression))
                    {
                        testWasTrue = true;

                        if (result9 is ExcelMissing)
                        {
                            rtn = value9;
                        }
                        else
                        {
                            rtn = result9;
                        }
                    }
                    else if (!testWasTrue && result9 is ExcelMissing)
                    {
                        // At 18 arguments value9 is the default slot. At 19 arguments result9 is
                        // present, so this branch is skipped, and a miss on value9 leads to the
                        // empty pair 10, which yields #N/A.
                        if (!(value9 is ExcelMissing)) { rtn = value9; }
                        testWasTrue = true;
                    }

                    //if value10 is not missing & the test was false, then go to value10
                    if (!testWasTrue && !(value10 is ExcelMissing) && value10.Equals(expression))
                    {
                        testWasTrue = true;

                        if (result10 is ExcelMissing)
                        {
                            rtn = value10;
                        }
                        else
                        {
                            rtn = result10;
                        }
                    }
                    else if (!testWasTrue && result10 is ExcelMissing)
                    {
                        // A 20-argument call makes value10 the default once pairs 1 to 9 miss.
                        if (!(value10 is ExcelMissing)) { rtn = value10; }
                        testWasTrue = true;
                    }

                    // TEST VALUES 11 - 20
                    if (!testWasTrue && !(value11 is ExcelMissing) && value11.Equals(expression))
                    {
                        testWasTrue = true;

                        if (result11 is ExcelMissing)
                        {
                            rtn = value11;
                        }
                        else
                        {
                            rtn = result11;
                        }
                    }
                    else if (!testWasTrue && result11 is ExcelMissing)
                    {
                        // A 22-argument call makes value11 the default when pairs 1 to 10 all
                        // miss.
                        if (!(value11 is ExcelMissing)) { rtn = value11; }

                        testWasTrue = true;
                    }

                    // Pair 12 is arguments 24 and 25. With exactly 25 arguments there is no
                    // default: if value12 also misses, the empty pair 13 stops the scan and #N/A
                    // comes back.
                    if (!testWasTrue && !(value12 is ExcelMissing) && value12.Equals(expression))
                    {
                        testWasTrue = true;

                        if (result12 is ExcelMissing)
                        {
                            rtn = value12;
                        }
                        else
                        {
                            rtn = result12;
                        }
                    }
                    else if (!testWasTrue && result12 is ExcelMissing)
                    {
                        // With exactly 24 arguments, this branch makes value12 the answer whenever
                        // values 1 to 11 all miss.
                        if (!(value12 is ExcelMissing)) { rtn = value12; }

                        testWasTrue = true;
                    }

                    // The blocks for pairs 2 to 126 share one shape, and pair 1 alone differs. Any
                    // change to the matching or default rule has to be made in each block to keep
                    // every position behaving alike.
                    if (!testWasTrue && !(value13 is ExcelMissing) && value13.Equals(expression))
                    {
                        testWasTrue = true;

                        if (result13 is ExcelMissing)
                        {
                            rtn = value13;
                        }
                        else
                        {
                            rtn = result13;
                        }
                    }
                    else if (!testWasTrue && result13 is ExcelMissing)
                    {
                        if (!(value13 is ExcelMissing)) { rtn = value13; }
                        // With 26 arguments, value13 is the last one given and is returned here as
                        // the default when pairs 1 to 12 miss.
                        testWasTrue = true;
                    }

                    // If value14 repeats an earlier value, this pair can never be chosen: with
                    // value3 = 5 and value14 = 5, an expression of 5 stops at pair 3 and returns
                    // result3.
                    if (!testWasTrue && !(value14 is ExcelMissing) && value14.Equals(expression))
                    {
                        testWasTrue = true;

                        if (result14 is ExcelMissing)
                        {
                            rtn = value14;
                        }
                        else
                        {
                            rtn = result14;
                        }
                    }
                    else if (!testWasTrue && result14 is ExcelMissing)
                    {
                        if (!(value14 is ExcelMissing)) { rtn = value14; }

                        testWasTrue = true;
                    }

                    // The text "15" and the number 15 are different types, so a value15 written as
                    // "15" does not match an expression of 15.
                    if (!testWasTrue && !(value15 is ExcelMissing) && value15.Equals(expression))
                    {
                        testWasTrue = true;

                        if (result15 is ExcelMissing)
                        {
                            rtn = value15;
                        }
                        else
                        {
                            rtn = result15;
                        }
                    }
                    else if (!testWasTrue && result15 is ExcelMissing)
                    {
                        // With 30 arguments, value15 is the default after pairs 1 to 14 miss.
                        if (!(value15 is ExcelMissing)) { rtn = value15; }

                        testWasTrue = true;
                    }

                    // Once any pair from 1 to 15 has matched, this condition fails on its first
                    // operand, so neither value16.Equals nor the ExcelMissing test runs; each
                    // remaining block costs only a flag check.
                    if (!testWasTrue && !(value16 is ExcelMissing) && value16.Equals(expression))
                    {
                        testWasTrue = true;

                        if (result16 is ExcelMissing)
                        {
                            rtn = value16;
                        }
                        else
                        {
                            rtn = result16;
                        }

                    }
                    else if (!testWasTrue && result16 is ExcelMissing)
                    {
                        // A default may be of any type, such as a number or an error value; with
                        // 32 arguments value16 fills that role.
                        if (!(value16 is ExcelMissing)) { rtn = value16; }

                        testWasTrue = true;
                    }

                    // Numbers compare by exact double value: a value17 of 2.5 does not match an
                    // expression of 2.5000001, and no rounding or tolerance is applied.
                    if (!testWasTrue && !(value17 is ExcelMissing) && value17.Equals(expression))
                    {
                        testWasTrue = true;

                        if (result17 is ExcelMissing)
                        {
                            rtn = value17;
                        }
                        else
                        {
                            rtn = result17;
                        }

                    }
                    else if (!testWasTrue && result17 is ExcelMissing)
                    {
                        if (!(value17 is ExcelMissing)) { rtn = value17; }

                        testWasTrue = true;
                    }

                    // A pair is passed over when value18 is omitted but result18 is present, and
                    // the scan goes on to pair 19.
                    if (!testWasTrue && !(value18 is ExcelMissing) && value18.Equals(expression))
                    {
                        testWasTrue = true;

                        if (result18 is ExcelMissing)
                        {
                            rtn = value18;
                        }
                        else
                        {
                            rtn = result18;
                        }

                    }
                    else if (!testWasTrue && result18 is ExcelMissing)
                    {
                        // With 36 arguments, value18 is the default.
                        if (!(value18 is ExcelMissing)) { rtn = value18; }

                        testWasTrue = true;
                    }

                    // An expression of TRUE matches only a value19 that is the boolean TRUE,
                    // because bool.Equals rejects both the number 1 and the text "TRUE".
                    if (!testWasTrue && !(value19 is ExcelMissing) && value19.Equals(expression))
                    {
                        testWasTrue = true;

                        if (result19 is ExcelMissing)
                        {
                            rtn = value19;
                        }
                        else
                        {
                            rtn = result19;
                        }

                    }
                    else if (!testWasTrue && result19 is ExcelMissing)
                    {
                        if (!(value19 is ExcelMissing)) { rtn = value19; }

                        testWasTrue = true;
                    }

                    // Excel passes error values as boxed ExcelError members, and enum Equals
                    // compares type and value, so a value20 of #N/A matches an expression that is
                    // #N/A.
                    if (!testWasTrue && !(value20 is ExcelMissing) && value20.Equals(expression))
                    {
                        testWasTrue = true;

                        if (result20 is ExcelMissing)
                        {
                            rtn = value20;
                        }
                        else
                        {
                            rtn = result20;
                        }

                    }
                    else if (!testWasTrue && result20 is ExcelMissing)
                    {
                        // A 40-argument call ends at value20, which this branch returns when pairs
                        // 1 to 19 miss.
                        if (!(value20 is ExcelMissing)) { rtn = value20; }

                        testWasTrue = true;
                    }

                    // result21 can itself be an error value. It is returned as is, so the cell
                    // shows that error even though pair 21 matched.
                    if (!testWasTrue && !(value21 is ExcelMissing) && value21.Equals(expression))
                    {
                        testWasTrue = true;

                        if (result21 is ExcelMissing)
                        {
                            rtn = value21;
                        }
                        else
                        {
                            rtn = result21;
                        }

                    }
                    else if (!testWasTrue && result21 is ExcelMissing)
                    {
                        if (!(value21 is ExcelMissing)) { rtn = value21; }

                        testWasTrue = true;
                    }

                    // Only ExcelMissing counts as omitted, so a result22 of any other type,
                    // ExcelEmpty included, is returned as the answer on a match instead of
                    // value22.
                    if (!testWasTrue && !(value22 is ExcelMissing) && value22.Equals(expression))
                    {
                        testWasTrue = true;

                        if (result22 is ExcelMissing)
                        {
                            rtn = value22;
                        }
                        else
                        {
                            rtn = result22;
                        }

                    }
                    else if (!testWasTrue && result22 is ExcelMissing)
                    {
                        if (!(value22 is ExcelMissing)) { rtn = value22; }

                        testWasTrue = true;
                    }

                    // With 47 arguments result23 is the last one. A miss on value23 moves on to
                    // pair 24, whose value and result are both omitted, so the scan stops with
                    // #N/A.
                    if (!testWasTrue && !(value23 is ExcelMissing) && value23.Equals(expression))
                    {
                        testWasTrue = true;

                        if (result23 is ExcelMissing)
                        {
                            rtn = value23;
                        }
                        else
                        {
                            rtn = result23;
                        }

                    }
                    else if (!testWasTrue && result23 is ExcelMissing)
                    {
                        // With 46 arguments, this branch returns value23 as the default.
                        if (!(value23 is ExcelMissing)) { rtn = value23; }

                        testWasTrue = true;
                    }

                    // A value24 that arrives as an array, as a multi-cell range does, uses
                    // reference equality, so it never equals expression.
                    if (!testWasTrue && !(value24 is ExcelMissing) && value24.Equals(expression))
                    {
                        testWasTrue = true;

                        if (result24 is ExcelMissing)
                        {
                            rtn = value24;
                        }
                        else
                        {
                            rtn = result24;
                        }

                    }
                    else if (!testWasTrue && result24 is ExcelMissing)
                    {
                        if (!(value24 is ExcelMissing)) { rtn = value24; }

                        testWasTrue = true;
                    }

                    // Pair 25 takes arguments 50 and 51. Testing the flag first means that, after
                    // a match, both the ExcelMissing test and Equals are skipped by short-circuit
                    // evaluation.
                    if (!testWasTrue && !(value25 is ExcelMissing) && value25.Equals(expression))
                    {
                        testWasTrue = true;

                        if (result25 is ExcelMissing)
                        {
                            rtn = value25;
                        }
                        else
                        {
                            rtn = result25;
                        }

                    }
                    else if (!testWasTrue && result25 is ExcelMissing)
                    {
                        // With 50 arguments value25 is the default, and it is reached only when
                        // pairs 1 to 24 miss. A value25 that equals expression comes back from the
                        // first branch anyway, so the answer is value25 in both cases.
                        if (!(value25 is ExcelMissing)) { rtn = value25; }

                        testWasTrue = true;
                    }

                    // Text comparison is exact character by character, so a value26 of "abc " with
                    // a trailing space does not match "abc".
                    if (!testWasTrue && !(value26 is ExcelMissing) && value26.Equals(expression))
                    {
                        testWasTrue = true;

                        if (result26 is ExcelMissing)
                        {
                            rtn = value26;
                        }
                        else
                        {
                            rtn = result26;
                        }

                    }
                    else if (!testWasTrue && result26 is ExcelMissing)
                    {
                        if (!(value26 is ExcelMissing)) { rtn = value26; }

                        testWasTrue = true;
                    }

                    // Equals is called on value27 with expression as its argument, so the rules of
                    // value27's type decide whether they match.
                    if (!testWasTrue && !(value27 is ExcelMissing) && value27.Equals(expression))
                    {
                        testWasTrue = true;

                        if (result27 is ExcelMissing)
                        {
                            rtn = value27;
                        }
                        else
                        {
                            rtn = result27;
                        }

                    }
                    else if (!testWasTrue && result27 is ExcelMissing)
                    {
                        if (!(value27 is ExcelMissing)) { rtn = value27; }

                        testWasTrue = true;
                    }

                    if (!testWasTrue && !(value28 is ExcelMissing) && value28.Equals(expression))
                    {
                        testWasTrue = true;

                        if (result28 is ExcelMissing)
                        {
                            rtn = value28;
                        }
                        else
                        {
                            rtn = result28;
                        }

                    }
                    else if (!testWasTrue && result28 is ExcelMissing)
                    {
                        // With 56 arguments value28 is the default slot. With 57 arguments
                        // result28 closes the list, and a miss on value28 falls through to the
                        // empty pair 29 and #N/A.
                        if (!(value28 is ExcelMissing)) { rtn = value28; }

                        testWasTrue = true;
                    }

                    // Nothing is sorted or indexed: pairs are tried in argument order, so a match
                    // on pair 29 costs one Equals call for each supplied value from 1 to 29.
                    if (!testWasTrue && !(value29 is ExcelMissing) && value29.Equals(expression))
                    {
                        testWasTrue = true;

                        if (result29 is ExcelMissing)
                        {
                            rtn = value29;
                        }
                        else
                        {
                            rtn = result29;
                        }
                    }
                    else if (!testWasTrue && result29 is ExcelMissing)
                    {
                        if (!(value29 is ExcelMissing)) { rtn = value29; }

                        testWasTrue = true;
                    }

                    // A date in a cell reaches value30 as its serial number, a double, so it
                    // matches an expression holding the same serial but not the date written as
                    // text.
                    if (!testWasTrue && !(value30 is ExcelMissing) && value30.Equals(expression))
                    {
                        testWasTrue = true;

                        if (result30 is ExcelMissing)
                        {
                            rtn = value30;
                        }
                        else
                        {
                            rtn = result30;
                        }

                    }
                    else if (!testWasTrue && result30 is ExcelMissing)
                    {
                        // With 60 arguments, value30 becomes the default when pairs 1 to 29 miss.
                        if (!(value30 is ExcelMissing)) { rtn = value30; }

                        testWasTrue = true;
                    }

                    // After this block sets the flag, the remaining 95 blocks still evaluate their
                    // conditions, but each stops at !testWasTrue.
                    if (!testWasTrue && !(value31 is ExcelMissing) && value31.Equals(expression))
                    {
                        testWasTrue = true;

                        if (result31 is ExcelMissing)
                        {
                            rtn = value31;
                        }
                        else
                        {
                            rtn = result31;
                        }

                    }
                    else if (!testWasTrue && result31 is ExcelMissing)
                    {
                        if (!(value31 is ExcelMissing)) { rtn = value31; }

                        testWasTrue = true;
                    }

                    // If value32 and result32 are both omitted, this test fails on the
                    // ExcelMissing check, and the else branch ends the scan without changing rtn.
                    if (!testWasTrue && !(value32 is ExcelMissing) && value32.Equals(expression))
                    {
                        testWasTrue = true;

                        if (result32 is ExcelMissing)
                        {
                            rtn = value32;
                        }
                        else
                        {
                            rtn = result32;
                        }

                    }
                    else if (!testWasTrue && result32 is ExcelMissing)
                    {
                        // A 64-argument call ends at value32, which is returned here as the
                        // default.
                        if (!(value32 is ExcelMissing)) { rtn = value32; }

                        testWasTrue = true;
                    }

                    // A match stores result33 and sets the flag. rtn is not returned at once, but
                    // no later block can replace it, so this value reaches the final return.
                    if (!testWasTrue && !(value33 is ExcelMissing) && value33.Equals(expression))
                    {
                        testWasTrue = true;

                        if (result33 is ExcelMissing)
                        {
                            rtn = value33;
                        }
                        else
                        {
                            rtn = result33;
                        }

                    }
                    else if (!testWasTrue && result33 is ExcelMissing)
                    {
                        if (!(value33 is ExcelMissing)) { rtn = value33; }

                        testWasTrue = true;
                    }

                    // Leaving both argument 68 and argument 69 blank makes pair 34 end the list;
                    // any filled pairs after it, such as pair 35, are never read.
                    if (!testWasTrue && !(value34 is ExcelMissing) && value34.Equals(expression))
                    {
                        testWasTrue = true;

                        if (result34 is ExcelMissing)
                        {
                            rtn = value34;
                        }
                        else
                        {
                            rtn = result34;
                        }

                    }
                    else if (!testWasTrue && result34 is ExcelMissing)
                    {
                        if (!(value34 is ExcelMissing)) { rtn = value34; }

                        testWasTrue = true;
                    }

                    // With 71 arguments result35 is the last one; if value35 misses, the empty
                    // pair 36 ends the scan and rtn stays #N/A.
                    if (!testWasTrue && !(value35 is ExcelMissing) && value35.Equals(expression))
                    {
                        testWasTrue = true;

                        if (result35 is ExcelMissing)
                        {
                            rtn = value35;
                        }
                        else
                        {
                            rtn = result35;
                        }

                    }
                    else if (!testWasTrue && result35 is ExcelMissing)
                    {
                        // With 70 arguments, value35 is the default.
                        if (!(value35 is ExcelMissing)) { rtn = value35; }

                        testWasTrue = true;
                    }

                    // A match with result36 omitted returns value36, which equals expression, so
                    // the answer is a value equal to the input.
                    if (!testWasTrue && !(value36 is ExcelMissing) && value36.Equals(expression))
                    {
                        testWasTrue = true;

                        if (result36 is ExcelMissing)
                        {
                            rtn = value36;
                        }
                        else
                        {
                            rtn = result36;
                        }

                    }
                    else if (!testWasTrue && result36 is ExcelMissing)
                    {
                        if (!(value36 is ExcelMissing)) { rtn = value36; }

                        testWasTrue = true;
                    }

                    // A value37 of FALSE does not match an expression of 0, and a value37 of 0
                    // does not match FALSE, since bool and double never compare equal through
                    // Equals.
                    if (!testWasTrue && !(value37 is ExcelMissing) && value37.Equals(expression))
                    {
                        testWasTrue = true;

                        if (result37 is ExcelMissing)
                        {
                            rtn = value37;
                        }
                        else
                        {
                            rtn = result37;
                        }

                    }
                    else if (!testWasTrue && result37 is ExcelMissing)
                    {
                        if (!(value37 is ExcelMissing)) { rtn = value37; }

                        testWasTrue = true;
                    }

                    // Pair 38 spans arguments 76 and 77; a call with 76 arguments ends at value38,
                    // which the else branch returns as the default.
                    if (!testWasTrue && !(value38 is ExcelMissing) && value38.Equals(expression))
                    {
                        testWasTrue = true;

                        if (result38 is ExcelMissing)
                        {
                            rtn = value38;
                        }
                        else
                        {
                            rtn = result38;
                        }

                    }
                    else if (!testWasTrue && result38 is ExcelMissing)
                    {
                        if (!(value38 is ExcelMissing)) { rtn = value38; }

                        testWasTrue = true;
                    }

                    // Each block writes rtn only while the flag is false, so after its #N/A start
                    // rtn changes at most once per call: by a match, by a default, or by the
                    // #VALUE! of pair 1.
                    if (!testWasTrue && !(value39 is ExcelMissing) && value39.Equals(expression))
                    {
                        testWasTrue = true;

                        if (result39 is ExcelMissing)
                        {
                            rtn = value39;
                        }
                        else
                        {
                            rtn = result39;
                        }

                    }
                    else if (!testWasTrue && result39 is ExcelMissing)
                    {
                        if (!(value39 is ExcelMissing)) { rtn = value39; }

                        testWasTrue = true;
                    }

                    // Because rtn starts as #N/A, a #N/A answer alone does not show whether no
                    // pair matched or a matched result40 was itself #N/A.
                    if (!testWasTrue && !(value40 is ExcelMissing) && value40.Equals(expression))
                    {
                        testWasTrue = true;

                        if (result40 is ExcelMissing)
                        {
                            rtn = value40;
                        }
                        else
                        {
                            rtn = result40;
                        }

                    }
                    else if (!testWasTrue && result40 is ExcelMissing)
                    {
                        // With 80 arguments, value40 is the default.
                        if (!(value40 is ExcelMissing)) { rtn = value40; }

                        testWasTrue = true;
                    }

                    // The flag, the ExcelMissing test and Equals are checked in that order. Any
                    // other order would call Equals on omitted values or on pairs after a match.
                    if (!testWasTrue && !(value41 is ExcelMissing) && value41.Equals(expression))
                    {
                        testWasTrue = true;

                        if (result41 is ExcelMissing)
                        {
                            rtn = value41;
                        }
                        else
                        {
                            rtn = result41;
                        }

                    }
                    else if (!testWasTrue && result41 is ExcelMissing)
                    {
                        if (!(value41 is ExcelMissing)) { rtn = value41; }

                        testWasTrue = true;
                    }

                    // With 85 arguments result42 is the final argument and no default exists; a
                    // miss here reaches the blank pair 43 and ends with #N/A.
                    if (!testWasTrue && !(value42 is ExcelMissing) && value42.Equals(expression))
                    {
                        testWasTrue = true;

                        if (result42 is ExcelMissing)
                        {
                            rtn = value42;
                        }
                        else
                        {
                            rtn = result42;
                        }

                    }
                    else if (!testWasTrue && result42 is ExcelMissing)
                    {
                        // With 84 arguments, value42 is the default.
                        if (!(value42 is ExcelMissing)) { rtn = value42; }

                        testWasTrue = true;
                    }

                    // Excel evaluates every argument before the call, so result43 has already been
                    // computed whether or not pair 43 is chosen; the blocks only choose among
                    // ready values.
                    if (!testWasTrue && !(value43 is ExcelMissing) && value43.Equals(expression))
                    {
                        testWasTrue = true;

                        if (result43 is ExcelMissing)
                        {
                            rtn = value43;
                        }
                        else
                        {
                            rtn = result43;
                        }

                    }
                    else if (!testWasTrue && result43 is ExcelMissing)
                    {
                        if (!(value43 is ExcelMissing)) { rtn = value43; }

                        testWasTrue = true;
                    }

                    // A pair is skipped only when value44 is omitted and result44 is present;
                    // neither branch then fires, and testing resumes with value45.
                    if (!testWasTrue && !(value44 is ExcelMissing) && value44.Equals(expression))
                    {
                        testWasTrue = true;

                        if (result44 is ExcelMissing)
                        {
                            rtn = value44;
                        }
                        else
                        {
                            rtn = result44;
                        }

                    }
                    else if (!testWasTrue && result44 is ExcelMissing)
                    {
                        if (!(value44 is ExcelMissing)) { rtn = value44; }

                        testWasTrue = true;
                    }

                    // Reaching pair 45 needs at least 90 arguments. The 90th is value45, and with
                    // no 91st argument it is the default returned by the branch below.
                    if (!testWasTrue && !(value45 is ExcelMissing) && value45.Equals(expression))
                    {
                        testWasTrue = true;

                        if (result45 is ExcelMissing)
                        {
                            rtn = value45;
                        }
                        else
                        {
                            rtn = result45;
                        }

                    }
                    else if (!testWasTrue && result45 is ExcelMissing)
                    {
                        if (!(value45 is ExcelMissing)) { rtn = value45; }

                        testWasTrue = true;
                    }

                    // The ExcelMissing test is a type check, so only an omitted argument is
                    // skipped; a value46 of 0 or FALSE is compared like any other value.
                    if (!testWasTrue && !(value46 is ExcelMissing) && value46.Equals(expression))
                    {
                        testWasTrue = true;

                        if (result46 is ExcelMissing)
                        {
                            rtn = value46;
                        }
                        else
                        {
                            rtn = result46;
                        }

                    }
                    else if (!testWasTrue && result46 is ExcelMissing)
                    {
                        if (!(value46 is ExcelMissing)) { rtn = value46; }

                        testWasTrue = true;
                    }

                    // With 95 arguments pair 47 is the last complete pair, and a miss on value47
                    // leads to the empty pair 48 and #N/A.
                    if (!testWasTrue && !(value47 is ExcelMissing) && value47.Equals(expression))
                    {
                        testWasTrue = true;

                        if (result47 is ExcelMissing)
                        {
                            rtn = value47;
                        }
                        else
                        {
                            rtn = result47;
                        }

                    }
                    else if (!testWasTrue && result47 is ExcelMissing)
                    {
                        // With 94 arguments, value47 is the default.
                        if (!(value47 is ExcelMissing)) { rtn = value47; }

                        testWasTrue = true;
                    }

                    // If an earlier pair's result was omitted, the scan already ended there, and
                    // this pair is not looked at even when value48 equals expression.
                    if (!testWasTrue && !(value48 is ExcelMissing) && value48.Equals(expression))
                    {
                        testWasTrue = true;

                        if (result48 is ExcelMissing)
                        {
                            rtn = value48;
                        }
                        else
                        {
                            rtn = result48;
                        }

                    }
                    else if (!testWasTrue && result48 is ExcelMissing)
                    {
                        if (!(value48 is ExcelMissing)) { rtn = value48; }

                        testWasTrue = true;
                    }

                    // Equals on a string value49 returns false for a non-string expression without
                    // throwing, so text and number pairs can be mixed in one call.
                    if (!testWasTrue && !(value49 is ExcelMissing) && value49.Equals(expression))
                    {
                        testWasTrue = true;

                        if (result49 is ExcelMissing)
                        {
                            rtn = value49;
                        }
                        else
                        {
                            rtn = result49;
                        }

                    }
                    else if (!testWasTrue && result49 is ExcelMissing)
                    {
                        if (!(value49 is ExcelMissing)) { rtn = value49; }

                        testWasTrue = true;
                    }

                    // Pair 50 is arguments 100 and 101. With 100 arguments, value50 is returned by
                    // the else branch when pairs 1 to 49 miss.
                    if (!testWasTrue && !(value50 is ExcelMissing) && value50.Equals(expression))
                    {
                        testWasTrue = true;

                        if (result50 is ExcelMissing)
                        {
                            rtn = value50;
                        }
                        else
                        {
                            rtn = result50;
                        }

                    }
                    else if (!testWasTrue && result50 is ExcelMissing)
                    {
                        if (!(value50 is ExcelMissing)) { rtn = value50; }

                        testWasTrue = true;
                    }

                    // On a match, the two inner assignments differ only in whether result51 was
                    // given: a given result becomes the answer, and an omitted one makes value51
                    // the answer.
                    if (!testWasTrue && !(value51 is ExcelMissing) && value51.Equals(expression))
                    {
                        testWasTrue = true;

                        if (result51 is ExcelMissing)
                        {
                            rtn = value51;
                        }
                        else
                        {
                            rtn = result51;
                        }

                    }
                    else if (!testWasTrue && result51 is ExcelMissing)
                    {
                        if (!(value51 is ExcelMissing)) { rtn = value51; }

                        testWasTrue = true;
                    }

                    // A value52 of TRUE matches an expression computed as 1=1, which yields TRUE,
                    // but not an expression of 1.
                    if (!testWasTrue && !(value52 is ExcelMissing) && value52.Equals(expression))
                    {
                        testWasTrue = true;

                        if (result52 is ExcelMissing)
                        {
                            rtn = value52;
                        }
                        else
                        {
                            rtn = result52;
                        }

                    }
                    else if (!testWasTrue && result52 is ExcelMissing)
                    {
                        if (!(value52 is ExcelMissing)) { rtn = value52; }

                        testWasTrue = true;
                    }

                    // With 107 arguments result53 is last, and a miss on value53 lets the blank
                    // pair 54 end the scan with #N/A.
                    if (!testWasTrue && !(value53 is ExcelMissing) && value53.Equals(expression))
                    {
                        testWasTrue = true;

                        if (result53 is ExcelMissing)
                        {
                            rtn = value53;
                        }
                        else
                        {
                            rtn = result53;
                        }

                    }
                    else if (!testWasTrue && result53 is ExcelMissing)
                    {
                        // With 106 arguments, value53 is the default.
                        if (!(value53 is ExcelMissing)) { rtn = value53; }

                        testWasTrue = true;
                    }

                    // Once a default is reached at an earlier pair, the flag is set and this pair
                    // is never compared, so a default acts as a fallback only as the last
                    // argument.
                    if (!testWasTrue && !(value54 is ExcelMissing) && value54.Equals(expression))
                    {
                        testWasTrue = true;

                        if (result54 is ExcelMissing)
                        {
                            rtn = value54;
                        }
                        else
                        {
                            rtn = result54;
                        }

                    }
                    else if (!testWasTrue && result54 is ExcelMissing)
                    {
                        if (!(value54 is ExcelMissing)) { rtn = value54; }

                        testWasTrue = true;
                    }

                    // string.Equals compares characters ordinally with no culture rules, so
                    // "straße" and "strasse" in value55 and expression do not match.
                    if (!testWasTrue && !(value55 is ExcelMissing) && value55.Equals(expression))
                    {
                        testWasTrue = true;

                        if (result55 is ExcelMissing)
                        {
                            rtn = value55;
                        }
                        else
                        {
                            rtn = result55;
                        }

                    }
                    else if (!testWasTrue && result55 is ExcelMissing)
                    {
                        if (!(value55 is ExcelMissing)) { rtn = value55; }

                        testWasTrue = true;
                    }

                    // When pair 56 matches, rtn changes from #N/A to result56 or value56, and the
                    // next 70 blocks leave it alone.
                    if (!testWasTrue && !(value56 is ExcelMissing) && value56.Equals(expression))
                    {
                        testWasTrue = true;

                        if (result56 is ExcelMissing)
                        {
                            rtn = value56;
                        }
                        else
                        {
                            rtn = result56;
                        }

                    }
                    else if (!testWasTrue && result56 is ExcelMissing)
                    {
                        // With 112 arguments, value56 is the default.
                        if (!(value56 is ExcelMissing)) { rtn = value56; }

                        testWasTrue = true;
                    }

                    // An omitted expression also arrives as ExcelMissing, but expression itself is
                    // never tested for it; each supplied value57 is simply compared with it.
                    if (!testWasTrue && !(value57 is ExcelMissing) && value57.Equals(expression))
                    {
                        testWasTrue = true;

                        if (result57 is ExcelMissing)
                        {
                            rtn = value57;
                        }
                        else
                        {
                            rtn = result57;
                        }

                    }
                    else if (!testWasTrue && result57 is ExcelMissing)
                    {
                        if (!(value57 is ExcelMissing)) { rtn = value57; }

                        testWasTrue = true;
                    }

                    // With 117 arguments result58 ends the list, and a miss on value58 reaches the
                    // empty pair 59 and #N/A.
                    if (!testWasTrue && !(value58 is ExcelMissing) && value58.Equals(expression))
                    {
                        testWasTrue = true;

                        if (result58 is ExcelMissing)
                        {
                            rtn = value58;
                        }
                        else
                        {
                            rtn = result58;
                        }

                    }
                    else if (!testWasTrue && result58 is ExcelMissing)
                    {
                        // With 116 arguments, value58 is the default.
                        if (!(value58 is ExcelMissing)) { rtn = value58; }

                        testWasTrue = true;
                    }

                    // Every block re-tests testWasTrue; without that test in any block, a later
                    // match could overwrite an earlier one, and the last match would win instead
                    // of the first.
                    if (!testWasTrue && !(value59 is ExcelMissing) && value59.Equals(expression))
                    {
                        testWasTrue = true;

                        if (result59 is ExcelMissing)
                        {
                            rtn = value59;
                        }
                        else
                        {
                            rtn = result59;
                        }

                    }
                    else if (!testWasTrue && result59 is ExcelMissing)
                    {
                        if (!(value59 is ExcelMissing)) { rtn = value59; }

                        testWasTrue = true;
                    }

                    // Pair 60 covers arguments 120 and 121; a 120-argument call returns value60
                    // from the else branch when nothing earlier matched.
                    if (!testWasTrue && !(value60 is ExcelMissing) && value60.Equals(expression))
                    {
                        testWasTrue = true;

                        if (result60 is ExcelMissing)
                        {
                            rtn = value60;
                        }
                        else
                        {
                            rtn = result60;
                        }

                    }
                    else if (!testWasTrue && result60 is ExcelMissing)
                    {
                        if (!(value60 is ExcelMissing)) { rtn = value60; }

                        testWasTrue = true;
                    }

                    // A number typed into the formula as 61 and a cell holding 61 both arrive as
                    // the double 61.0, so they match each other.
                    if (!testWasTrue && !(value61 is ExcelMissing) && value61.Equals(expression))
                    {
                        testWasTrue = true;

                        if (result61 is ExcelMissing)
                        {
                            rtn = value61;
                        }
                        else
                        {
                            rtn = result61;
                        }

                    }
                    else if (!testWasTrue && result61 is ExcelMissing)
                    {
                        if (!(value61 is ExcelMissing)) { rtn = value61; }

                        testWasTrue = true;
                    }

                    // The else branch runs only if the first branch's whole condition is false,
                    // which includes a value62 that was given but did not match while result62 is
                    // absent.
                    if (!testWasTrue && !(value62 is ExcelMissing) && value62.Equals(expression))
                    {
                        testWasTrue = true;

                        if (result62 is ExcelMissing)
                        {
                            rtn = value62;
                        }
                        else
                        {
                            rtn = result62;
                        }

                    }
                    else if (!testWasTrue && result62 is ExcelMissing)
                    {
                        if (!(value62 is ExcelMissing)) { rtn = value62; }

                        testWasTrue = true;
                    }

                    // With 127 arguments result63 is the final one; a miss on value63 reaches the
                    // blank pair 64, and #N/A comes back.
                    if (!testWasTrue && !(value63 is ExcelMissing) && value63.Equals(expression))
                    {
                        testWasTrue = true;

                        if (result63 is ExcelMissing)
                        {
                            rtn = value63;
                        }
                        else
                        {
                            rtn = result63;
                        }

                    }
                    else if (!testWasTrue && result63 is ExcelMissing)
                    {
                        // With 126 arguments, value63 is the default.
                        if (!(value63 is ExcelMissing)) { rtn = value63; }

                        testWasTrue = true;
                    }

                    // Leaving pair 64 entirely blank ends the scan there; Excel still accepts
                    // arguments after it, but they are never read.
                    if (!testWasTrue && !(value64 is ExcelMissing) && value64.Equals(expression))
                    {
                        testWasTrue = true;

                        if (result64 is ExcelMissing)
                        {
                            rtn = value64;
                        }
                        else
                        {
                            rtn = result64;
                        }

                    }
                    else if (!testWasTrue && result64 is ExcelMissing)
                    {
                        if (!(value64 is ExcelMissing)) { rtn = value64; }

                        testWasTrue = true;
                    }

                    // A result65 that arrives as an array, such as from a multi-cell range, is
                    // returned as that array when pair 65 matches.
                    if (!testWasTrue && !(value65 is ExcelMissing) && value65.Equals(expression))
                    {
                        testWasTrue = true;

                        if (result65 is ExcelMissing)
                        {
                            rtn = value65;
                        }
                        else
                        {
                            rtn = result65;
                        }

                    }
                    else if (!testWasTrue && result65 is ExcelMissing)
                    {
                        if (!(value65 is ExcelMissing)) { rtn = value65; }

                        testWasTrue = true;
                    }

                    // With 132 arguments value66 is the default returned below. With 133 arguments
                    // pair 66 is complete, and a miss ends on the blank pair 67 with #N/A.
                    if (!testWasTrue && !(value66 is ExcelMissing) && value66.Equals(expression))
                    {
                        testWasTrue = true;

                        if (result66 is ExcelMissing)
                        {
                            rtn = value66;
                        }
                        else
                        {
                            rtn = result66;
                        }

                    }
                    else if (!testWasTrue && result66 is ExcelMissing)
                    {
                        if (!(value66 is ExcelMissing)) { rtn = value66; }

                        testWasTrue = true;
                    }

                    // Reaching pair 67 means every pair from 1 to 66 either missed or was passed
                    // over with an omitted value, and none of them reached its else branch.
                    if (!testWasTrue && !(value67 is ExcelMissing) && value67.Equals(expression))
                    {
                        testWasTrue = true;

                        if (result67 is ExcelMissing)
                        {
                            rtn = value67;
                        }
                        else
                        {
                            rtn = result67;
                        }

                    }
                    else if (!testWasTrue && result67 is ExcelMissing)
                    {
                        if (!(value67 is ExcelMissing)) { rtn = value67; }

                        testWasTrue = true;
                    }

                    // With 137 arguments result68 is last, and a miss on value68 leads to the
                    // empty pair 69 and #N/A.
                    if (!testWasTrue && !(value68 is ExcelMissing) && value68.Equals(expression))
                    {
                        testWasTrue = true;

                        if (result68 is ExcelMissing)
                        {
                            rtn = value68;
                        }
                        else
                        {
                            rtn = result68;
                        }

                    }
                    else if (!testWasTrue && result68 is ExcelMissing)
                    {
                        // With 136 arguments, value68 is the default.
                        if (!(value68 is ExcelMissing)) { rtn = value68; }

                        testWasTrue = true;
                    }

                    // Matching ExcelError values need the same error: a value69 of #DIV/0! does
                    // not match an expression of #VALUE!.
                    if (!testWasTrue && !(value69 is ExcelMissing) && value69.Equals(expression))
                    {
                        testWasTrue = true;

                        if (result69 is ExcelMissing)
                        {
                            rtn = value69;
                        }
                        else
                        {
                            rtn = result69;
                        }

                    }
                    else if (!testWasTrue && result69 is ExcelMissing)
                    {
                        if (!(value69 is ExcelMissing)) { rtn = value69; }

                        testWasTrue = true;
                    }

                    // Pair 70 uses arguments 140 and 141; a 140-argument call returns value70 from
                    // the else branch below if no earlier pair matched.
                    if (!testWasTrue && !(value70 is ExcelMissing) && value70.Equals(expression))
                    {
                        testWasTrue = true;

                        if (result70 is ExcelMissing)
                        {
                            rtn = value70;
                        }
                        else
                        {
                            rtn = result70;
                        }

                    }
                    else if (!testWasTrue && result70 is ExcelMissing)
                    {
                        if (!(value70 is ExcelMissing)) { rtn = value70; }

                        testWasTrue = true;
                    }

                    // A match on value71 with result71 omitted and a default reached at value71
                    // both return value71 itself, so the caller gets the same object either way.
                    if (!testWasTrue && !(value71 is ExcelMissing) && value71.Equals(expression))
                    {
                        testWasTrue = true;

                        if (result71 is ExcelMissing)
                        {
                            rtn = value71;
                        }
                        else
                        {
                            rtn = result71;
                        }

                    }
                    else if (!testWasTrue && result71 is ExcelMissing)
                    {
                        if (!(value71 is ExcelMissing)) { rtn = value71; }

                        testWasTrue = true;
                    }

                    // With 145 arguments result72 closes the list; a miss on value72 moves to the
                    // blank pair 73, which ends the scan with #N/A.
                    if (!testWasTrue && !(value72 is ExcelMissing) && value72.Equals(expression))
                    {
                        testWasTrue = true;

                        if (result72 is ExcelMissing)
                        {
                            rtn = value72;
                        }
                        else
                        {
                            rtn = result72;
                        }

                    }
                    else if (!testWasTrue && result72 is ExcelMissing)
                    {
                        // With 144 arguments, value72 is the default.
                        if (!(value72 is ExcelMissing)) { rtn = value72; }

                        testWasTrue = true;
                    }

                    // Results are returned without conversion, so a numeric result73 stays a
                    // double and text stays a string when passed back to Excel.
                    if (!testWasTrue && !(value73 is ExcelMissing) && value73.Equals(expression))
                    {
                        testWasTrue = true;

                        if (result73 is ExcelMissing)
                        {
                            rtn = value73;
                        }
                        else
                        {
                            rtn = result73;
                        }

                    }
                    else if (!testWasTrue && result73 is ExcelMissing)
                    {
                        if (!(value73 is ExcelMissing)) { rtn = value73; }

                        testWasTrue = true;
                    }

                    // Pair 74 is arguments 148 and 149. Once pair 74 sets the flag, the next 52
                    // blocks run only their flag tests.
                    if (!testWasTrue && !(value74 is ExcelMissing) && value74.Equals(expression))
                    {
                        testWasTrue = true;

                        if (result74 is ExcelMissing)
                        {
                            rtn = value74;
                        }
                        else
                        {
                            rtn = result74;
                        }

                    }
                    else if (!testWasTrue && result74 is ExcelMissing)
                    {
                        if (!(value74 is ExcelMissing)) { rtn = value74; }

                        testWasTrue = true;
                    }

                    // With 150 arguments, value75 is the default returned by the else branch when
                    // all of pairs 1 to 74 miss.
                    if (!testWasTrue && !(value75 is ExcelMissing) && value75.Equals(expression))
                    {
                        testWasTrue = true;

                        if (result75 is ExcelMissing)
                        {
                            rtn = value75;
                        }
                        else
                        {
                            rtn = result75;
                        }

                    }
                    else if (!testWasTrue && result75 is ExcelMissing)
                    {
                        if (!(value75 is ExcelMissing)) { rtn = value75; }

                        testWasTrue = true;
                    }

                    // An expression of 0 matches a value76 of 0 but not FALSE, since double.Equals
                    // rejects a boxed bool.
                    if (!testWasTrue && !(value76 is ExcelMissing) && value76.Equals(expression))
                    {
                        testWasTrue = true;

                        if (result76 is ExcelMissing)
                        {
                            rtn = value76;
                        }
                        else
                        {
                            rtn = result76;
                        }

                    }
                    else if (!testWasTrue && result76 is ExcelMissing)
                    {
                        if (!(value76 is ExcelMissing)) { rtn = value76; }

                        testWasTrue = true;
                    }

                    // With 155 arguments result77 is final; a miss on value77 leaves the empty
                    // pair 78 to stop the scan with #N/A.
                    if (!testWasTrue && !(value77 is ExcelMissing) && value77.Equals(expression))
                    {
                        testWasTrue = true;

                        if (result77 is ExcelMissing)
                        {
                            rtn = value77;
                        }
                        else
                        {
                            rtn = result77;
                        }

                    }
                    else if (!testWasTrue && result77 is ExcelMissing)
                    {
                        // With 154 arguments, value77 is the default.
                        if (!(value77 is ExcelMissing)) { rtn = value77; }

                        testWasTrue = true;
                    }

                    // The flag test comes first in both branches, so after a match the else branch
                    // cannot turn an omitted result78 into a new default.
                    if (!testWasTrue && !(value78 is ExcelMissing) && value78.Equals(expression))
                    {
                        testWasTrue = true;

                        if (result78 is ExcelMissing)
                        {
                            rtn = value78;
                        }
                        else
                        {
                            rtn = result78;
                        }

                    }
                    else if (!testWasTrue && result78 is ExcelMissing)
                    {
                        if (!(value78 is ExcelMissing)) { rtn = value78; }

                        testWasTrue = true;
                    }

                    // Pair 79 occupies arguments 158 and 159; a call of 158 arguments makes
                    // value79 the default below.
                    if (!testWasTrue && !(value79 is ExcelMissing) && value79.Equals(expression))
                    {
                        testWasTrue = true;

                        if (result79 is ExcelMissing)
                        {
                            rtn = value79;
                        }
                        else
                        {
                            rtn = result79;
                        }

                    }
                    else if (!testWasTrue && result79 is ExcelMissing)
                    {
                        if (!(value79 is ExcelMissing)) { rtn = value79; }

                        testWasTrue = true;
                    }

                    // A value80 that equals expression returns result80 even if a later pair holds
                    // a default, because a default is reached only when no earlier pair matched.
                    if (!testWasTrue && !(value80 is ExcelMissing) && value80.Equals(expression))
                    {
                        testWasTrue = true;

                        if (result80 is ExcelMissing)
                        {
                            rtn = value80;
                        }
                        else
                        {
                            rtn = result80;
                        }

                    }
                    else if (!testWasTrue && result80 is ExcelMissing)
                    {
                        if (!(value80 is ExcelMissing)) { rtn = value80; }

                        testWasTrue = true;
                    }

                    // With 163 arguments result81 is the last one, and a miss on value81 hits the
                    // blank pair 82, ending with #N/A.
                    if (!testWasTrue && !(value81 is ExcelMissing) && value81.Equals(expression))
                    {
                        testWasTrue = true;

                        if (result81 is ExcelMissing)
                        {
                            rtn = value81;
                        }
                        else
                        {
                            rtn = result81;
                        }

                    }
                    else if (!testWasTrue && result81 is ExcelMissing)
                    {
                        // With 162 arguments, value81 is the default.
                        if (!(value81 is ExcelMissing)) { rtn = value81; }

                        testWasTrue = true;
                    }

                    // Only ExcelMissing is treated as omitted. A value82 that arrives as any other
                    // object is compared normally, so it cannot stand in for a blank pair.
                    if (!testWasTrue && !(value82 is ExcelMissing) && value82.Equals(expression))
                    {
                        testWasTrue = true;

                        if (result82 is ExcelMissing)
                        {
                            rtn = value82;
                        }
                        else
                        {
                            rtn = result82;
                        }

                    }
                    else if (!testWasTrue && result82 is ExcelMissing)
                    {
                        if (!(value82 is ExcelMissing)) { rtn = value82; }

                        testWasTrue = true;
                    }

                    // Pair 83 takes arguments 166 and 167; with 166 arguments the else branch
                    // returns value83 as the default.
                    if (!testWasTrue && !(value83 is ExcelMissing) && value83.Equals(expression))
                    {
                        testWasTrue = true;

                        if (result83 is ExcelMissing)
                        {
                            rtn = value83;
                        }
                        else
                        {
                            rtn = result83;
                        }

                    }
                    else if (!testWasTrue && result83 is ExcelMissing)
                    {
                        if (!(value83 is ExcelMissing)) { rtn = value83; }

                        testWasTrue = true;
                    }

                    // For an expression of "x", the answer comes from the lowest-numbered pair
                    // whose value is "x": with value10 and value84 both "x", result10 is returned.
                    if (!testWasTrue && !(value84 is ExcelMissing) && value84.Equals(expression))
                    {
                        testWasTrue = true;

                        if (result84 is ExcelMissing)
                        {
                            rtn = value84;
                        }
                        else
                        {
                            rtn = result84;
                        }

                    }
                    else if (!testWasTrue && result84 is ExcelMissing)
                    {
                        if (!(value84 is ExcelMissing)) { rtn = value84; }

                        testWasTrue = true;
                    }

                    // With 171 arguments result85 is last, and a miss on value85 leads to the
                    // empty pair 86 and #N/A.
                    if (!testWasTrue && !(value85 is ExcelMissing) && value85.Equals(expression))
                    {
                        testWasTrue = true;

                        if (result85 is ExcelMissing)
                        {
                            rtn = value85;
                        }
                        else
                        {
                            rtn = result85;
                        }

                    }
                    else if (!testWasTrue && result85 is ExcelMissing)
                    {
                        // With 170 arguments, value85 is the default.
                        if (!(value85 is ExcelMissing)) { rtn = value85; }

                        testWasTrue = true;
                    }

                    // For values of mismatched standard types, Equals simply returns false and
                    // control moves on to the next pair.
                    if (!testWasTrue && !(value86 is ExcelMissing) && value86.Equals(expression))
                    {
                        testWasTrue = true;

                        if (result86 is ExcelMissing)
                        {
                            rtn = value86;
                        }
                        else
                        {
                            rtn = result86;
                        }

                    }
                    else if (!testWasTrue && result86 is ExcelMissing)
                    {
                        if (!(value86 is ExcelMissing)) { rtn = value86; }

                        testWasTrue = true;
                    }

                    // Pair 87 is arguments 174 and 175; after a match here 39 blocks remain, each
                    // stopped by the flag.
                    if (!testWasTrue && !(value87 is ExcelMissing) && value87.Equals(expression))
                    {
                        testWasTrue = true;

                        if (result87 is ExcelMissing)
                        {
                            rtn = value87;
                        }
                        else
                        {
                            rtn = result87;
                        }

                    }
                    else if (!testWasTrue && result87 is ExcelMissing)
                    {
                        if (!(value87 is ExcelMissing)) { rtn = value87; }

                        testWasTrue = true;
                    }

                    // With 176 arguments value88 is the default. With 177 arguments result88
                    // closes the list, and a miss ends on the blank pair 89 with #N/A.
                    if (!testWasTrue && !(value88 is ExcelMissing) && value88.Equals(expression))
                    {
                        testWasTrue = true;

                        if (result88 is ExcelMissing)
                        {
                            rtn = value88;
                        }
                        else
                        {
                            rtn = result88;
                        }

                    }
                    else if (!testWasTrue && result88 is ExcelMissing)
                    {
                        if (!(value88 is ExcelMissing)) { rtn = value88; }

                        testWasTrue = true;
                    }

                    // A match here replaces the initial #N/A, because any earlier assignment would
                    // have set the flag and skipped this block.
                    if (!testWasTrue && !(value89 is ExcelMissing) && value89.Equals(expression))
                    {
                        testWasTrue = true;

                        if (result89 is ExcelMissing)
                        {
                            rtn = value89;
                        }
                        else
                        {
                            rtn = result89;
                        }

                    }
                    else if (!testWasTrue && result89 is ExcelMissing)
                    {
                        if (!(value89 is ExcelMissing)) { rtn = value89; }

                        testWasTrue = true;
                    }

                    // With 180 arguments, value90 is returned by the else branch as the default
                    // when pairs 1 to 89 miss.
                    if (!testWasTrue && !(value90 is ExcelMissing) && value90.Equals(expression))
                    {
                        testWasTrue = true;

                        if (result90 is ExcelMissing)
                        {
                            rtn = value90;
                        }
                        else
                        {
                            rtn = result90;
                        }

                    }
                    else if (!testWasTrue && result90 is ExcelMissing)
                    {
                        if (!(value90 is ExcelMissing)) { rtn = value90; }

                        testWasTrue = true;
                    }

                    // The number 91 and the number 91.0 are the same double, so a value91 matches
                    // however its cell is formatted.
                    if (!testWasTrue && !(value91 is ExcelMissing) && value91.Equals(expression))
                    {
                        testWasTrue = true;

                        if (result91 is ExcelMissing)
                        {
                            rtn = value91;
                        }
                        else
                        {
                            rtn = result91;
                        }

                    }
                    else if (!testWasTrue && result91 is ExcelMissing)
                    {
                        if (!(value91 is ExcelMissing)) { rtn = value91; }

                        testWasTrue = true;
                    }

                    // Pair 92 uses arguments 184 and 185; with 185 arguments a miss on value92
                    // ends at the blank pair 93 with #N/A.
                    if (!testWasTrue && !(value92 is ExcelMissing) && value92.Equals(expression))
                    {
                        testWasTrue = true;

                        if (result92 is ExcelMissing)
                        {
                            rtn = value92;
                        }
                        else
                        {
                            rtn = result92;
                        }

                    }
                    else if (!testWasTrue && result92 is ExcelMissing)
                    {
                        // With 184 arguments, value92 is the default.
                        if (!(value92 is ExcelMissing)) { rtn = value92; }

                        testWasTrue = true;
                    }

                    // If value93 is omitted while result93 is given, the pair is passed over; a
                    // blank value never acts as a wildcard that matches anything.
                    if (!testWasTrue && !(value93 is ExcelMissing) && value93.Equals(expression))
                    {
                        testWasTrue = true;

                        if (result93 is ExcelMissing)
                        {
                            rtn = value93;
                        }
                        else
                        {
                            rtn = result93;
                        }

                    }
                    else if (!testWasTrue && result93 is ExcelMissing)
                    {
                        if (!(value93 is ExcelMissing)) { rtn = value93; }

                        testWasTrue = true;
                    }

                    // With 188 arguments value94 is the default; whether it is reached depends
                    // only on pairs 1 to 93, since value94 itself is returned either way.
                    if (!testWasTrue && !(value94 is ExcelMissing) && value94.Equals(expression))
                    {
                        testWasTrue = true;

                        if (result94 is ExcelMissing)
                        {
                            rtn = value94;
                        }
                        else
                        {
                            rtn = result94;
                        }

                    }
                    else if (!testWasTrue && result94 is ExcelMissing)
                    {
                        if (!(value94 is ExcelMissing)) { rtn = value94; }

                        testWasTrue = true;
                    }

                    // Pair 95 takes arguments 190 and 191; with 191 arguments a miss on value95
                    // reaches the empty pair 96 and #N/A.
                    if (!testWasTrue && !(value95 is ExcelMissing) && value95.Equals(expression))
                    {
                        testWasTrue = true;

                        if (result95 is ExcelMissing)
                        {
                            rtn = value95;
                        }
                        else
                        {
                            rtn = result95;
                        }

                    }
                    else if (!testWasTrue && result95 is ExcelMissing)
                    {
                        // With 190 arguments, value95 is the default.
                        if (!(value95 is ExcelMissing)) { rtn = value95; }

                        testWasTrue = true;
                    }

                    // Once pair 96 matches, the 30 remaining blocks are skipped by their flag
                    // tests, and control reaches the return with rtn set here.
                    if (!testWasTrue && !(value96 is ExcelMissing) && value96.Equals(expression))
                    {
                        testWasTrue = true;

                        if (result96 is ExcelMissing)
                        {
                            rtn = value96;
                        }
                        else
                        {
                            rtn = result96;
                        }

                    }
                    else if (!testWasTrue && result96 is ExcelMissing)
                    {
                        if (!(value96 is ExcelMissing)) { rtn = value96; }

                        testWasTrue = true;
                    }

                    // A text expression matches a value97 only if both strings have the same
                    // length and the same characters, so leading spaces matter as much as trailing
                    // ones.
                    if (!testWasTrue && !(value97 is ExcelMissing) && value97.Equals(expression))
                    {
                        testWasTrue = true;

                        if (result97 is ExcelMissing)
                        {
                            rtn = value97;
                        }
                        else
                        {
                            rtn = result97;
                        }
                    }
                    else if (!testWasTrue && result97 is ExcelMissing)
                    {
                        if (!(value97 is ExcelMissing)) { rtn = value97; }

                        testWasTrue = true;
                    }

                    // With 196 arguments value98 is the default returned below. With 197 arguments
                    // result98 ends the list, and a miss falls to the blank pair 99.
                    if (!testWasTrue && !(value98 is ExcelMissing) && value98.Equals(expression))
                    {
                        testWasTrue = true;

                        if (result98 is ExcelMissing)
                        {
                            rtn = value98;
                        }
                        else
                        {
                            rtn = result98;
                        }
                    }
                    else if (!testWasTrue && result98 is ExcelMissing)
                    {
                        if (!(value98 is ExcelMissing)) { rtn = value98; }

                        testWasTrue = true;
                    }

                    // Pair 99 spans arguments 198 and 199. The flag check keeps a default reached
                    // at an earlier pair from being replaced by a later match.
                    if (!testWasTrue && !(value99 is ExcelMissing) && value99.Equals(expression))
                    {
                        testWasTrue = true;

                        if (result99 is ExcelMissing)
                        {
                            rtn = value99;
                        }
                        else
                        {
                            rtn = result99;
                        }
                    }
                    else if (!testWasTrue && result99 is ExcelMissing)
                    {
                        if (!(value99 is ExcelMissing)) { rtn = value99; }

                        testWasTrue = true;
                    }

                    // Pair 100 is arguments 200 and 201; with 200 arguments value100 becomes the
                    // default in the else branch below.
                    if (!testWasTrue && !(value100 is ExcelMissing) && value100.Equals(expression))
                    {
                        testWasTrue = true;

                        if (result100 is ExcelMissing)
                        {
                            rtn = value100;
                        }
                        else
                        {
                            rtn = result100;
                        }
                    }
                    else if (!testWasTrue && result100 is ExcelMissing)
                    {
                        if (!(value100 is ExcelMissing)) { rtn = value100; }

                        testWasTrue = true;
                    }

                    // With 203 arguments result101 is last; a miss on value101 meets the empty
                    // pair 102 and returns #N/A.
                    if (!testWasTrue && !(value101 is ExcelMissing) && value101.Equals(expression))
                    {
                        testWasTrue = true;

                        if (result101 is ExcelMissing)
                        {
                            rtn = value101;
                        }
                        else
                        {
                            rtn = result101;
                        }
                    }
                    else if (!testWasTrue && result101 is ExcelMissing)
                    {
                        // With 202 arguments, value101 is the default.
                        if (!(value101 is ExcelMissing)) { rtn = value101; }

                        testWasTrue = true;
                    }

                    // A value102 of TRUE and a value102 of "TRUE" are different objects to Equals,
                    // and only the first matches a boolean expression.
                    if (!testWasTrue && !(value102 is ExcelMissing) && value102.Equals(expression))
                    {
                        testWasTrue = true;

                        if (result102 is ExcelMissing)
                        {
                            rtn = value102;
                        }
                        else
                        {
                            rtn = result102;
                        }
                    }
                    else if (!testWasTrue && result102 is ExcelMissing)
                    {
                        if (!(value102 is ExcelMissing)) { rtn = value102; }

                        testWasTrue = true;
                    }

                    // Pair 103 takes arguments 206 and 207; a 206-argument call makes value103 the
                    // default when earlier pairs miss.
                    if (!testWasTrue && !(value103 is ExcelMissing) && value103.Equals(expression))
                    {
                        testWasTrue = true;

                        if (result103 is ExcelMissing)
                        {
                            rtn = value103;
                        }
                        else
                        {
                            rtn = result103;
                        }
                    }
                    else if (!testWasTrue && result103 is ExcelMissing)
                    {
                        if (!(value103 is ExcelMissing)) { rtn = value103; }

                        testWasTrue = true;
                    }

                    // With 209 arguments result104 closes the list, and a miss on value104 meets
                    // the blank pair 105, returning #N/A.
                    if (!testWasTrue && !(value104 is ExcelMissing) && value104.Equals(expression))
                    {
                        testWasTrue = true;

                        if (result104 is ExcelMissing)
                        {
                            rtn = value104;
                        }
                        else
                        {
                            rtn = result104;
                        }
                    }
                    else if (!testWasTrue && result104 is ExcelMissing)
                    {
                        // With 208 arguments, value104 is the default.
                        if (!(value104 is ExcelMissing)) { rtn = value104; }

                        testWasTrue = true;
                    }

                    // Pairs after a match are not examined: a value105 of any type, or a result105
                    // that is an error, has no effect once an earlier pair matched.
                    if (!testWasTrue && !(value105 is ExcelMissing) && value105.Equals(expression))
                    {
                        testWasTrue = true;

                        if (result105 is ExcelMissing)
                        {
                            rtn = value105;
                        }
                        else
                        {
                            rtn = result105;
                        }
                    }
                    else if (!testWasTrue && result105 is ExcelMissing)
                    {
                        if (!(value105 is ExcelMissing)) { rtn = value105; }

                        testWasTrue = true;
                    }

                    // Pair 106 is arguments 212 and 213; with 212 arguments value106 is the
                    // default returned from the else branch.
                    if (!testWasTrue && !(value106 is ExcelMissing) && value106.Equals(expression))
                    {
                        testWasTrue = true;

                        if (result106 is ExcelMissing)
                        {
                            rtn = value106;
                        }
                        else
                        {
                            rtn = result106;
                        }

                    }
                    else if (!testWasTrue && result106 is ExcelMissing)
                    {
                        if (!(value106 is ExcelMissing)) { rtn = value106; }

                        testWasTrue = true;
                    }

                    // With 215 arguments result107 is last; a miss on value107 reaches the blank
                    // pair 108, and #N/A is returned.
                    if (!testWasTrue && !(value107 is ExcelMissing) && value107.Equals(expression))
                    {
                        testWasTrue = true;

                        if (result107 is ExcelMissing)
                        {
                            rtn = value107;
                        }
                        else
                        {
                            rtn = result107;
                        }

                    }
                    else if (!testWasTrue && result107 is ExcelMissing)
                    {
                        // With 214 arguments, value107 is the default.
                        if (!(value107 is ExcelMissing)) { rtn = value107; }

                        testWasTrue = true;
                    }

                    // A match on value108 with result108 omitted returns value108 rather than
                    // #VALUE!; only pair 1 reports a matched pair with no result as an error.
                    if (!testWasTrue && !(value108 is ExcelMissing) && value108.Equals(expression))
                    {
                        testWasTrue = true;

                        if (result108 is ExcelMissing)
                        {
                            rtn = value108;
                        }
                        else
                        {
                            rtn = result108;
                        }

                    }
                    else if (!testWasTrue && result108 is ExcelMissing)
                    {
                        if (!(value108 is ExcelMissing)) { rtn = value108; }

                        testWasTrue = true;
                    }

                    // Pair 109 takes arguments 218 and 219; with 218 arguments value109 is the
                    // default.
                    if (!testWasTrue && !(value109 is ExcelMissing) && value109.Equals(expression))
                    {
                        testWasTrue = true;

                        if (result109 is ExcelMissing)
                        {
                            rtn = value109;
                        }
                        else
                        {
                            rtn = result109;
                        }

                    }
                    else if (!testWasTrue && result109 is ExcelMissing)
                    {
                        if (!(value109 is ExcelMissing)) { rtn = value109; }

                        testWasTrue = true;
                    }

                    // With 221 arguments result110 is final; a miss on value110 meets the empty
                    // pair 111 and ends with #N/A.
                    if (!testWasTrue && !(value110 is ExcelMissing) && value110.Equals(expression))
                    {
                        testWasTrue = true;

                        if (result110 is ExcelMissing)
                        {
                            rtn = value110;
                        }
                        else
                        {
                            rtn = result110;
                        }

                    }
                    else if (!testWasTrue && result110 is ExcelMissing)
                    {
                        // With 220 arguments, value110 is the default.
                        if (!(value110 is ExcelMissing)) { rtn = value110; }

                        testWasTrue = true;
                    }

                    // Each block reads only its own two arguments, expression, the shared flag and
                    // rtn, so pairs affect each other only through the first-match rule.
                    if (!testWasTrue && !(value111 is ExcelMissing) && value111.Equals(expression))
                    {
                        testWasTrue = true;

                        if (result111 is ExcelMissing)
                        {
                            rtn = value111;
                        }
                        else
                        {
                            rtn = result111;
                        }

                    }
                    else if (!testWasTrue && result111 is ExcelMissing)
                    {
                        if (!(value111 is ExcelMissing)) { rtn = value111; }

                        testWasTrue = true;
                    }

                    // Pair 112 spans arguments 224 and 225; a 224-argument call returns value112
                    // from the else branch if pairs 1 to 111 miss.
                    if (!testWasTrue && !(value112 is ExcelMissing) && value112.Equals(expression))
                    {
                        testWasTrue = true;

                        if (result112 is ExcelMissing)
                        {
                            rtn = value112;
                        }
                        else
                        {
                            rtn = result112;
                        }

                    }
                    else if (!testWasTrue && result112 is ExcelMissing)
                    {
                        if (!(value112 is ExcelMissing)) { rtn = value112; }

                        testWasTrue = true;
                    }

                    // With 227 arguments result113 is last; a miss on value113 reaches the blank
                    // pair 114 and returns #N/A.
                    if (!testWasTrue && !(value113 is ExcelMissing) && value113.Equals(expression))
                    {
                        testWasTrue = true;

                        if (result113 is ExcelMissing)
                        {
                            rtn = value113;
                        }
                        else
                        {
                            rtn = result113;
                        }

                    }
                    else if (!testWasTrue && result113 is ExcelMissing)
                    {
                        // With 226 arguments, value113 is the default.
                        if (!(value113 is ExcelMissing)) { rtn = value113; }

                        testWasTrue = true;
                    }

                    // Pair 114 is arguments 228 and 229; after a match here only 12 blocks remain
                    // to be skipped.
                    if (!testWasTrue && !(value114 is ExcelMissing) && value114.Equals(expression))
                    {
                        testWasTrue = true;

                        if (result114 is ExcelMissing)
                        {
                            rtn = value114;
                        }
                        else
                        {
                            rtn = result114;
                        }

                    }
                    else if (!testWasTrue && result114 is ExcelMissing)
                    {
                        if (!(value114 is ExcelMissing)) { rtn = value114; }

                        testWasTrue = true;
                    }

                    // With 230 arguments value115 is the default. With 231 arguments pair 115 is
                    // complete, and a miss ends on the empty pair 116 with #N/A.
                    if (!testWasTrue && !(value115 is ExcelMissing) && value115.Equals(expression))
                    {
                        testWasTrue = true;

                        if (result115 is ExcelMissing)
                        {
                            rtn = value115;
                        }
                        else
                        {
                            rtn = result115;
                        }

                    }
                    else if (!testWasTrue && result115 is ExcelMissing)
                    {
                        if (!(value115 is ExcelMissing)) { rtn = value115; }

                        testWasTrue = true;
                    }

                    // Pair 116 takes arguments 232 and 233. A value116 equal to expression returns
                    // result116, or value116 itself if result116 is omitted.
                    if (!testWasTrue && !(value116 is ExcelMissing) && value116.Equals(expression))
                    {
                        testWasTrue = true;

                        if (result116 is ExcelMissing)
                        {
                            rtn = value116;
                        }
                        else
                        {
                            rtn = result116;
                        }

                    }
                    else if (!testWasTrue && result116 is ExcelMissing)
                    {
                        if (!(value116 is ExcelMissing)) { rtn = value116; }

                        testWasTrue = true;
                    }

                    // With 235 arguments result117 is last, so a miss on value117 meets the blank
                    // pair 118 and returns #N/A.
                    if (!testWasTrue && !(value117 is ExcelMissing) && value117.Equals(expression))
                    {
                        testWasTrue = true;

                        if (result117 is ExcelMissing)
                        {
                            rtn = value117;
                        }
                        else
                        {
                            rtn = result117;
                        }

                    }
                    else if (!testWasTrue && result117 is ExcelMissing)
                    {
                        // With 234 arguments, value117 is the default.
                        if (!(value117 is ExcelMissing)) { rtn = value117; }

                        testWasTrue = true;
                    }

                    // Pair 118 uses arguments 236 and 237; with 236 arguments the else branch
                    // below returns value118 as the default.
                    if (!testWasTrue && !(value118 is ExcelMissing) && value118.Equals(expression))
                    {
                        testWasTrue = true;

                        if (result118 is ExcelMissing)
                        {
                            rtn = value118;
                        }
                        else
                        {
                            rtn = result118;
                        }

                    }
                    else if (!testWasTrue && result118 is ExcelMissing)
                    {
                        if (!(value118 is ExcelMissing)) { rtn = value118; }

                        testWasTrue = true;
                    }

                    // With 239 arguments result119 is final; a miss on value119 runs into the
                    // blank pair 120 and #N/A.
                    if (!testWasTrue && !(value119 is ExcelMissing) && value119.Equals(expression))
                    {
                        testWasTrue = true;

                        if (result119 is ExcelMissing)
                        {
                            rtn = value119;
                        }
                        else
                        {
                            rtn = result119;
                        }

                    }
                    else if (!testWasTrue && result119 is ExcelMissing)
                    {
                        // With 238 arguments, value119 is the default.
                        if (!(value119 is ExcelMissing)) { rtn = value119; }

                        testWasTrue = true;
                    }

                    // Pair 120 is arguments 240 and 241; with 240 arguments value120 becomes the
                    // default when pairs 1 to 119 miss.
                    if (!testWasTrue && !(value120 is ExcelMissing) && value120.Equals(expression))
                    {
                        testWasTrue = true;

                        if (result120 is ExcelMissing)
                        {
                            rtn = value120;
                        }
                        else
                        {
                            rtn = result120;
                        }

                    }
                    else if (!testWasTrue && result120 is ExcelMissing)
                    {
                        if (!(value120 is ExcelMissing)) { rtn = value120; }

                        testWasTrue = true;
                    }

                    // With 243 arguments result121 is last; a miss on value121 meets the empty
                    // pair 122 and returns #N/A.
                    if (!testWasTrue && !(value121 is ExcelMissing) && value121.Equals(expression))
                    {
                        testWasTrue = true;

                        if (result121 is ExcelMissing)
                        {
                            rtn = value121;
                        }
                        else
                        {
                            rtn = result121;
                        }

                    }
                    else if (!testWasTrue && result121 is ExcelMissing)
                    {
                        // With 242 arguments, value121 is the default.
                        if (!(value121 is ExcelMissing)) { rtn = value121; }

                        testWasTrue = true;
                    }

                    // Pair 122 spans arguments 244 and 245; a call of 244 arguments makes value122
                    // the default in the else branch.
                    if (!testWasTrue && !(value122 is ExcelMissing) && value122.Equals(expression))
                    {
                        testWasTrue = true;

                        if (result122 is ExcelMissing)
                        {
                            rtn = value122;
                        }
                        else
                        {
                            rtn = result122;
                        }

                    }
                    else if (!testWasTrue && result122 is ExcelMissing)
                    {
                        if (!(value122 is ExcelMissing)) { rtn = value122; }

                        testWasTrue = true;
                    }

                    // With 247 arguments result123 is last, and a miss on value123 reaches the
                    // blank pair 124, giving #N/A.
                    if (!testWasTrue && !(value123 is ExcelMissing) && value123.Equals(expression))
                    {
                        testWasTrue = true;

                        if (result123 is ExcelMissing)
                        {
                            rtn = value123;
                        }
                        else
                        {
                            rtn = result123;
                        }

                    }
                    else if (!testWasTrue && result123 is ExcelMissing)
                    {
                        // With 246 arguments, value123 is the default.
                        if (!(value123 is ExcelMissing)) { rtn = value123; }

                        testWasTrue = true;
                    }

                    // Pair 124 takes arguments 248 and 249; with 248 arguments value124 is
                    // returned below as the default.
                    if (!testWasTrue && !(value124 is ExcelMissing) && value124.Equals(expression))
                    {
                        testWasTrue = true;

                        if (result124 is ExcelMissing)
                        {
                            rtn = value124;
                        }
                        else
                        {
                            rtn = result124;
                        }

                    }
                    else if (!testWasTrue && result124 is ExcelMissing)
                    {
                        if (!(value124 is ExcelMissing)) { rtn = value124; }

                        testWasTrue = true;
                    }

                    // With 251 arguments result125 is last; a miss on value125 meets the blank
                    // pair 126 and ends with #N/A.
                    if (!testWasTrue && !(value125 is ExcelMissing) && value125.Equals(expression))
                    {
                        testWasTrue = true;

                        if (result125 is ExcelMissing)
                        {
                            rtn = value125;
                        }
                        else
                        {
                            rtn = result125;
                        }

                    }
                    else if (!testWasTrue && result125 is ExcelMissing)
                    {
                        // With 250 arguments, value125 is the default.
                        if (!(value125 is ExcelMissing)) { rtn = value125; }

                        testWasTrue = true;
                    }

                    // Pair 126, arguments 252 and 253, is the last one. With all 253 arguments
                    // supplied and no match anywhere, neither branch here runs, and rtn is still
                    // #N/A at the return.
                    if (!testWasTrue && !(value126 is ExcelMissing) && value126.Equals(expression))
                    {
                        testWasTrue = true;

                        if (result126 is ExcelMissing)
                        {
                            rtn = value126;
                        }
                        else
                        {
                            rtn = result126;
                        }

                    }
                    else if (!testWasTrue && result126 is ExcelMissing)
                    {
                        // With 252 arguments value126 is the final default slot, returned here
                        // when pairs 1 to 125 all miss.
                        if (!(value126 is ExcelMissing)) { rtn = value126; }

                        // Setting the flag here changes nothing, because no block follows pair
                        // 126.
                        testWasTrue = true;
                    }


                    // rtn is returned once, after all 126 blocks. It holds the result or value of
                    // the first match, a default, #VALUE! from a matched pair 1 with no result, or
                    // the initial #N/A.
                    return rtn;
                }
                catch { return ExcelError.ExcelErrorValue; }
            }
            else
            {
                // Reached when expired is true and licensed is false; no argument is examined, and
                // Excel shows #NAME?.
                return ExcelError.ExcelErrorName;
            }
        }
    }
}
