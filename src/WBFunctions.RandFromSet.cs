/*
 * Implements an Excel worksheet function, registered through Excel-DNA, that returns one of up to
 * 254 arguments chosen at random. Each call builds a fresh Random seeded from part of a new GUID.
 * If the gate on expired and licensed lets the call through, it copies the leading run of supplied
 * arguments into an array and counts them. The first omitted argument ends that run, so no later
 * argument takes part. A uniform index below the count picks the result; an empty run or any
 * exception gives #VALUE!, and a closed gate gives #NAME?.
 */
using System;
using ExcelDna.Integration;
using ExcelDna.Integration.CustomUI;

namespace CalriBex {
  public static partial class WBFunctions {
    /// <summary>
    /// Excel-DNA reads this attribute to list the function under its category, with the description
    /// and help topic shown in the function wizard. The 254 object parameters below are optional on
    /// the worksheet side: when a caller omits one, Excel-DNA hands in ExcelMissing rather than
    /// null, and that type is the only marker the body tests for. Each parameter is copied into the
    /// array slot with its own number, so the parameter list and the collecting blocks must stay in
    /// step.
    /// </summary>
    [ExcelFunction(Description = "pwrRANDFROMSET returns a random value from amongst a set of values passed in. Max number of values is 254.", Category = "QuanoRex", HelpTopic = "https://help.example/help-support/excel-function-reference/excel-randomizer/pwrrandfromset/")]
    public static object pwrRANDFROMSET(
	[ExcelArgument(Name = "Value1", Description = "a value to select from")] object arg0,
	[ExcelArgument(Name = "[Value2]", Description = "another value to select from")] object arg1,
	[ExcelArgument(Name = "[Value+]", Description = "another value to select from")] object arg2,
	[ExcelArgument(Name = "[Value+]", Description = "another value to select from")] object arg3,
	[ExcelArgument(Name = "[Value+]", Description = "another value to select from")] object arg4,
	[ExcelArgument(Name = "[Value+]", Description = "another value to select from")] object arg5,
	[ExcelArgument(Name = "[Value+]", Description = "another value to select from")] object arg6,
	[ExcelArgument(Name = "[Value+]", Description = "another value to select from")] object arg7,
	[ExcelArgument(Name = "[Value+]", Description = "another value to select from")] object arg8,
	[ExcelArgument(Name = "[Value+]", Description = "another value to select from")] object arg9,
	[ExcelArgument(Name = "[Value+]", Description = "another value to select from")] object arg10,
	[ExcelArgument(Name = "[Value+]", Description = "another value to select from")] object arg11,
	[ExcelArgument(Name = "[Value+]", Description = "another value to select from")] object arg12,
	[ExcelArgument(Name = "[Value+]", Description = "another value to select from")] object arg13,
	[ExcelArgument(Name = "[Value+]", Description = "another value to select from")] object arg14,
	[ExcelArgument(Name = "[Value+]", Description = "another value to select from")] object arg15,
	[ExcelArgument(Name = "[Value+]", Description = "another value to select from")] object arg16,
	[ExcelArgument(Name = "[Value+]", Description = "another value to select from")] object arg17,
	[ExcelArgument(Name = "[Value+]", Description = "another value to select from")] object arg18,
	[ExcelArgument(Name = "[Value+]", Description = "another value to select from")] object arg19,
	[ExcelArgument(Name = "[Value+]", Description = "another value to select from")] object arg20,
	[ExcelArgument(Name = "[Value+]", Description = "another value to select from")] object arg21,
	[ExcelArgument(Name = "[Value+]", Description = "another value to select from")] object arg22,
	[ExcelArgument(Name = "[Value+]", Description = "another value to select from")] object arg23,
	[ExcelArgument(Name = "[Value+]", Description = "another value to select from")] object arg24,
	[ExcelArgument(Name = "[Value+]", Description = "another value to select from")] object arg25,
	[ExcelArgument(Name = "[Value+]", Description = "another value to select from")] object arg26,
	[ExcelArgument(Name = "[Value+]", Description = "another value to select from")] object arg27,
	[ExcelArgument(Name = "[Value+]", Description = "another value to select from")] object arg28,
	[ExcelArgument(Name = "[Value+]", Description = "another value to select from")] object arg29,
	[ExcelArgument(Name = "[Value+]", Description = "another value to select from")] object arg30,
	[ExcelArgument(Name = "[Value+]", Description = "another value to select from")] object arg31,
	[ExcelArgument(Name = "[Value+]", Description = "another value to select from")] object arg32,
	[ExcelArgument(Name = "[Value+]", Description = "another value to select from")] object arg33,
	[ExcelArgument(Name = "[Value+]", Description = "another value to select from")] object arg34,
	[ExcelArgument(Name = "[Value+]", Description = "another value to select from")] object arg35,
	[ExcelArgument(Name = "[Value+]", Description = "another value to select from")] object arg36,
	[ExcelArgument(Name = "[Value+]", Description = "another value to select from")] object arg37,
	[ExcelArgument(Name = "[Value+]", Description = "another value to select from")] object arg38,
	[ExcelArgument(Name = "[Value+]", Description = "another value to select from")] object arg39,
	[ExcelArgument(Name = "[Value+]", Description = "another value to select from")] object arg40,
	[ExcelArgument(Name = "[Value+]", Description = "another value to select from")] object arg41,
	[ExcelArgument(Name = "[Value+]", Description = "another value to select from")] object arg42,
	[ExcelArgument(Name = "[Value+]", Description = "another value to select from")] object arg43,
	[ExcelArgument(Name = "[Value+]", Description = "another value to select from")] object arg44,
	[ExcelArgument(Name = "[Value+]", Description = "another value to select from")] object arg45,
	[ExcelArgument(Name = "[Value+]", Description = "another value to select from")] object arg46,
	[ExcelArgument(Name = "[Value+]", Description = "another value to select from")] object arg47,
	[ExcelArgument(Name = "[Value+]", Description = "another value to select from")] object arg48,
	[ExcelArgument(Name = "[Value+]", Description = "another value to select from")] object arg49,
	[ExcelArgument(Name = "[Value+]", Description = "another value to select from")] object arg50,
	[ExcelArgument(Name = "[Value+]", Description = "another value to select from")] object arg51,
	[ExcelArgument(Name = "[Value+]", Description = "another value to select from")] object arg52,
	[ExcelArgument(Name = "[Value+]", Description = "another value to select from")] object arg53,
	[ExcelArgument(Name = "[Value+]", Description = "another value to select from")] object arg54,
	[ExcelArgument(Name = "[Value+]", Description = "another value to select from")] object arg55,
	[ExcelArgument(Name = "[Value+]", Description = "another value to select from")] object arg56,
	[ExcelArgument(Name = "[Value+]", Description = "another value to select from")] object arg57,
	[ExcelArgument(Name = "[Value+]", Description = "another value to select from")] object arg58,
	[ExcelArgument(Name = "[Value+]", Description = "another value to select from")] object arg59,
	[ExcelArgument(Name = "[Value+]", Description = "another value to select from")] object arg60,
	[ExcelArgument(Name = "[Value+]", Description = "another value to select from")] object arg61,
	[ExcelArgument(Name = "[Value+]", Description = "another value to select from")] object arg62,
	[ExcelArgument(Name = "[Value+]", Description = "another value to select from")] object arg63,
	[ExcelArgument(Name = "[Value+]", Description = "another value to select from")] object arg64,
	[ExcelArgument(Name = "[Value+]", Description = "another value to select from")] object arg65,
	[ExcelArgument(Name = "[Value+]", Description = "another value to select from")] object arg66,
	[ExcelArgument(Name = "[Value+]", Description = "another value to select from")] object arg67,
	[ExcelArgument(Name = "[Value+]", Description = "another value to select from")] object arg68,
	[ExcelArgument(Name = "[Value+]", Description = "another value to select from")] object arg69,
	[ExcelArgument(Name = "[Value+]", Description = "another value to select from")] object arg70,
	[ExcelArgument(Name = "[Value+]", Description = "another value to select from")] object arg71,
	[ExcelArgument(Name = "[Value+]", Description = "another value to select from")] object arg72,
	[ExcelArgument(Name = "[Value+]", Description = "another value to select from")] object arg73,
	[ExcelArgument(Name = "[Value+]", Description = "another value to select from")] object arg74,
	[ExcelArgument(Name = "[Value+]", Description = "another value to select from")] object arg75,
	[ExcelArgument(Name = "[Value+]", Description = "another value to select from")] object arg76,
	[ExcelArgument(Name = "[Value+]", Description = "another value to select from")] object arg77,
	[ExcelArgument(Name = "[Value+]", Description = "another value to select from")] object arg78,
	[ExcelArgument(Name = "[Value+]", Description = "another value to select from")] object arg79,
	[ExcelArgument(Name = "[Value+]", Description = "another value to select from")] object arg80,
	[ExcelArgument(Name = "[Value+]", Description = "another value to select from")] object arg81,
	[ExcelArgument(Name = "[Value+]", Description = "another value to select from")] object arg82,
	[ExcelArgument(Name = "[Value+]", Description = "another value to select from")] object arg83,
	[ExcelArgument(Name = "[Value+]", Description = "another value to select from")] object arg84,
	[ExcelArgument(Name = "[Value+]", Description = "another value to select from")] object arg85,
	[ExcelArgument(Name = "[Value+]", Description = "another value to select from")] object arg86,
	[ExcelArgument(Name = "[Value+]", Description = "another value to select from")] object arg87,
	[ExcelArgument(Name = "[Value+]", Description = "another value to select from")] object arg88,
	[ExcelArgument(Name = "[Value+]", Description = "another value to select from")] object arg89,
	[ExcelArgument(Name = "[Value+]", Description = "another value to select from")] object arg90,
	[ExcelArgument(Name = "[Value+]", Description = "another value to select from")] object arg91,
	[ExcelArgument(Name = "[Value+]", Description = "another value to select from")] object arg92,
	[ExcelArgument(Name = "[Value+]", Description = "another value to select from")] object arg93,
	[ExcelArgument(Name = "[Value+]", Description = "another value to select from")] object arg94,
	[ExcelArgument(Name = "[Value+]", Description = "another value to select from")] object arg95,
	[ExcelArgument(Name = "[Value+]", Description = "another value to select from")] object arg96,
	[ExcelArgument(Name = "[Value+]", Description = "another value to select from")] object arg97,
	[ExcelArgument(Name = "[Value+]", Description = "another value to select from")] object arg98,
	[ExcelArgument(Name = "[Value+]", Description = "another value to select from")] object arg99,
	[ExcelArgument(Name = "[Value+]", Description = "another value to select from")] object arg100,
	[ExcelArgument(Name = "[Value+]", Description = "another value to select from")] object arg101,
	[ExcelArgument(Name = "[Value+]", Description = "another value to select from")] object arg102,
	[ExcelArgument(Name = "[Value+]", Description = "another value to select from")] object arg103,
	[ExcelArgument(Name = "[Value+]", Description = "another value to select from")] object arg104,
	[ExcelArgument(Name = "[Value+]", Description = "another value to select from")] object arg105,
	[ExcelArgument(Name = "[Value+]", Description = "another value to select from")] object arg106,
	[ExcelArgument(Name = "[Value+]", Description = "another value to select from")] object arg107,
	[ExcelArgument(Name = "[Value+]", Description = "another value to select from")] object arg108,
	[ExcelArgument(Name = "[Value+]", Description = "another value to select from")] object arg109,
	[ExcelArgument(Name = "[Value+]", Description = "another value to select from")] object arg110,
	[ExcelArgument(Name = "[Value+]", Description = "another value to select from")] object arg111,
	[ExcelArgument(Name = "[Value+]", Description = "another value to select from")] object arg112,
	[ExcelArgument(Name = "[Value+]", Description = "another value to select from")] object arg113,
	[ExcelArgument(Name = "[Value+]", Description = "another value to select from")] object arg114,
	[ExcelArgument(Name = "[Value+]", Description = "another value to select from")] object arg115,
	[ExcelArgument(Name = "[Value+]", Description = "another value to select from")] object arg116,
	[ExcelArgument(Name = "[Value+]", Description = "another value to select from")] object arg117,
	[ExcelArgument(Name = "[Value+]", Description = "another value to select from")] object arg118,
	[ExcelArgument(Name = "[Value+]", Description = "another value to select from")] object arg119,
	[ExcelArgument(Name = "[Value+]", Description = "another value to select from")] object arg120,
	[ExcelArgument(Name = "[Value+]", Description = "another value to select from")] object arg121,
	[ExcelArgument(Name = "[Value+]", Description = "another value to select from")] object arg122,
	[ExcelArgument(Name = "[Value+]", Description = "another value to select from")] object arg123,
	[ExcelArgument(Name = "[Value+]", Description = "another value to select from")] object arg124,
	[ExcelArgument(Name = "[Value+]", Description = "another value to select from")] object arg125,
	[ExcelArgument(Name = "[Value+]", Description = "another value to select from")] object arg126,
	[ExcelArgument(Name = "[Value+]", Description = "another value to select from")] object arg127,
	[ExcelArgument(Name = "[Value+]", Description = "another value to select from")] object arg128,
	[ExcelArgument(Name = "[Value+]", Description = "another value to select from")] object arg129,
	[ExcelArgument(Name = "[Value+]", Description = "another value to select from")] object arg130,
	[ExcelArgument(Name = "[Value+]", Description = "another value to select from")] object arg131,
	[ExcelArgument(Name = "[Value+]", Description = "another value to select from")] object arg132,
	[ExcelArgument(Name = "[Value+]", Description = "another value to select from")] object arg133,
	[ExcelArgument(Name = "[Value+]", Description = "another value to select from")] object arg134,
	[ExcelArgument(Name = "[Value+]", Description = "another value to select from")] object arg135,
	[ExcelArgument(Name = "[Value+]", Description = "another value to select from")] object arg136,
	[ExcelArgument(Name = "[Value+]", Description = "another value to select from")] object arg137,
	[ExcelArgument(Name = "[Value+]", Description = "another value to select from")] object arg138,
	[ExcelArgument(Name = "[Value+]", Description = "another value to select from")] object arg139,
	[ExcelArgument(Name = "[Value+]", Description = "another value to select from")] object arg140,
	[ExcelArgument(Name = "[Value+]", Description = "another value to select from")] object arg141,
	[ExcelArgument(Name = "[Value+]", Description = "another value to select from")] object arg142,
	[ExcelArgument(Name = "[Value+]", Description = "another value to select from")] object arg143,
	[ExcelArgument(Name = "[Value+]", Description = "another value to select from")] object arg144,
	[ExcelArgument(Name = "[Value+]", Description = "another value to select from")] object arg145,
	[ExcelArgument(Name = "[Value+]", Description = "another value to select from")] object arg146,
	[ExcelArgument(Name = "[Value+]", Description = "another value to select from")] object arg147,
	[ExcelArgument(Name = "[Value+]", Description = "another value to select from")] object arg148,
	[ExcelArgument(Name = "[Value+]", Description = "another value to select from")] object arg149,
	[ExcelArgument(Name = "[Value+]", Description = "another value to select from")] object arg150,
	[ExcelArgument(Name = "[Value+]", Description = "another value to select from")] object arg151,
	[ExcelArgument(Name = "[Value+]", Description = "another value to select from")] object arg152,
	[ExcelArgument(Name = "[Value+]", Description = "another value to select from")] object arg153,
	[ExcelArgument(Name = "[Value+]", Description = "another value to select from")] object arg154,
	[ExcelArgument(Name = "[Value+]", Description = "another value to select from")] object arg155,
	[ExcelArgument(Name = "[Value+]", Description = "another value to select from")] object arg156,
	[ExcelArgument(Name = "[Value+]", Description = "another value to select from")] object arg157,
	[ExcelArgument(Name = "[Value+]", Description = "another value to select from")] object arg158,
	[ExcelArgument(Name = "[Value+]", Description = "another value to select from")] object arg159,
	[ExcelArgument(Name = "[Value+]", Description = "another value to select from")] object arg160,
	[ExcelArgument(Name = "[Value+]", Description = "another value to select from")] object arg161,
	[ExcelArgument(Name = "[Value+]", Description = "another value to select from")] object arg162,
	[ExcelArgument(Name = "[Value+]", Description = "another value to select from")] object arg163,
	[ExcelArgument(Name = "[Value+]", Description = "another value to select from")] object arg164,
	[ExcelArgument(Name = "[Value+]", Description = "another value to select from")] object arg165,
	[ExcelArgument(Name = "[Value+]", Description = "another value to select from")] object arg166,
	[ExcelArgument(Name = "[Value+]", Description = "another value to select from")] object arg167,
	[ExcelArgument(Name = "[Value+]", Description = "another value to select from")] object arg168,
	[ExcelArgument(Name = "[Value+]", Description = "another value to select from")] object arg169,
	[ExcelArgument(Name = "[Value+]", Description = "another value to select from")] object arg170,
	[ExcelArgument(Name = "[Value+]", Description = "another value to select from")] object arg171,
	[ExcelArgument(Name = "[Value+]", Description = "another value to select from")] object arg172,
	[ExcelArgument(Name = "[Value+]", Description = "another value to select from")] object arg173,
	[ExcelArgument(Name = "[Value+]", Description = "another value to select from")] object arg174,
	[ExcelArgument(Name = "[Value+]", Description = "another value to select from")] object arg175,
	[ExcelArgument(Name = "[Value+]", Description = "another value to select from")] object arg176,
	[ExcelArgument(Name = "[Value+]", Description = "another value to select from")] object arg177,
	[ExcelArgument(Name = "[Value+]", Description = "another value to select from")] object arg178,
	[ExcelArgument(Name = "[Value+]", Description = "another value to select from")] object arg179,
	[ExcelArgument(Name = "[Value+]", Description = "another value to select from")] object arg180,
	[ExcelArgument(Name = "[Value+]", Description = "another value to select from")] object arg181,
	[ExcelArgument(Name = "[Value+]", Description = "another value to select from")] object arg182,
	[ExcelArgument(Name = "[Value+]", Description = "another value to select from")] object arg183,
	[ExcelArgument(Name = "[Value+]", Description = "another value to select from")] object arg184,
	[ExcelArgument(Name = "[Value+]", Description = "another value to select from")] object arg185,
	[ExcelArgument(Name = "[Value+]", Description = "another value to select from")] object arg186,
	[ExcelArgument(Name = "[Value+]", Description = "another value to select from")] object arg187,
	[ExcelArgument(Name = "[Value+]", Description = "another value to select from")] object arg188,
	[ExcelArgument(Name = "[Value+]", Description = "another value to select from")] object arg189,
	[ExcelArgument(Name = "[Value+]", Description = "another value to select from")] object arg190,
	[ExcelArgument(Name = "[Value+]", Description = "another value to select from")] object arg191,
	[ExcelArgument(Name = "[Value+]", Description = "another value to select from")] object arg192,
	[ExcelArgument(Name = "[Value+]", Description = "another value to select from")] object arg193,
	[ExcelArgument(Name = "[Value+]", Description = "another value to select from")] object arg194,
	[ExcelArgument(Name = "[Value+]", Description = "another value to select from")] object arg195,
	[ExcelArgument(Name = "[Value+]", Description = "another value to select from")] object arg196,
	[ExcelArgument(Name = "[Value+]", Description = "another value to select from")] object arg197,
	[ExcelArgument(Name = "[Value+]", Description = "another value to select from")] object arg198,
	[ExcelArgument(Name = "[Value+]", Description = "another value to select from")] object arg199,
	[ExcelArgument(Name = "[Value+]", Description = "another value to select from")] object arg200,
	[ExcelArgument(Name = "[Value+]", Description = "another value to select from")] object arg201,
	[ExcelArgument(Name = "[Value+]", Description = "another value to select from")] object arg202,
	[ExcelArgument(Name = "[Value+]", Description = "another value to select from")] object arg203,
	[ExcelArgument(Name = "[Value+]", Description = "another value to select from")] object arg204,
	[ExcelArgument(Name = "[Value+]", Description = "another value to select from")] object arg205,
	[ExcelArgument(Name = "[Value+]", Description = "another value to select from")] object arg206,
	[ExcelArgument(Name = "[Value+]", Description = "another value to select from")] object arg207,
	[ExcelArgument(Name = "[Value+]", Description = "another value to select from")] object arg208,
	[ExcelArgument(Name = "[Value+]", Description = "another value to select from")] object arg209,
	[ExcelArgument(Name = "[Value+]", Description = "another value to select from")] object arg210,
	[ExcelArgument(Name = "[Value+]", Description = "another value to select from")] object arg211,
	[ExcelArgument(Name = "[Value+]", Description = "another value to select from")] object arg212,
	[ExcelArgument(Name = "[Value+]", Description = "another value to select from")] object arg213,
	[ExcelArgument(Name = "[Value+]", Description = "another value to select from")] object arg214,
	[ExcelArgument(Name = "[Value+]", Description = "another value to select from")] object arg215,
	[ExcelArgument(Name = "[Value+]", Description = "another value to select from")] object arg216,
	[ExcelArgument(Name = "[Value+]", Description = "another value to select from")] object arg217,
	[ExcelArgument(Name = "[Value+]", Description = "another value to select from")] object arg218,
	[ExcelArgument(Name = "[Value+]", Description = "another value to select from")] object arg219,
	[ExcelArgument(Name = "[Value+]", Description = "another value to select from")] object arg220,
	[ExcelArgument(Name = "[Value+]", Description = "another value to select from")] object arg221,
	[ExcelArgument(Name = "[Value+]", Description = "another value to select from")] object arg222,
	[ExcelArgument(Name = "[Value+]", Description = "another value to select from")] object arg223,
	[ExcelArgument(Name = "[Value+]", Description = "another value to select from")] object arg224,
	[ExcelArgument(Name = "[Value+]", Description = "another value to select from")] object arg225,
	[ExcelArgument(Name = "[Value+]", Description = "another value to select from")] object arg226,
	[ExcelArgument(Name = "[Value+]", Description = "another value to select from")] object arg227,
	[ExcelArgument(Name = "[Value+]", Description = "another value to select from")] object arg228,
	[ExcelArgument(Name = "[Value+]", Description = "another value to select from")] object arg229,
	[ExcelArgument(Name = "[Value+]", Description = "another value to select from")] object arg230,
	[ExcelArgument(Name = "[Value+]", Description = "another value to select from")] object arg231,
	[ExcelArgument(Name = "[Value+]", Description = "another value to select from")] object arg232,
	[ExcelArgument(Name = "[Value+]", Description = "another value to select from")] object arg233,
	[ExcelArgument(Name = "[Value+]", Description = "another value to select from")] object arg234,
	[ExcelArgument(Name = "[Value+]", Description = "another value to select from")] object arg235,
	[ExcelArgument(Name = "[Value+]", Description = "another value to select from")] object arg236,
	[ExcelArgument(Name = "[Value+]", Description = "another value to select from")] object arg237,
	[ExcelArgument(Name = "[Value+]", Description = "another value to select from")] object arg238,
	[ExcelArgument(Name = "[Value+]", Description = "another value to select from")] object arg239,
	[ExcelArgument(Name = "[Value+]", Description = "another value to select from")] object arg240,
	[ExcelArgument(Name = "[Value+]", Description = "another value to select from")] object arg241,
	[ExcelArgument(Name = "[Value+]", Description = "another value to select from")] object arg242,
	[ExcelArgument(Name = "[Value+]", Description = "another value to select from")] object arg243,
	[ExcelArgument(Name = "[Value+]", Description = "another value to select from")] object arg244,
	[ExcelArgument(Name = "[Value+]", Description = "another value to select from")] object arg245,
	[ExcelArgument(Name = "[Value+]", Description = "another value to select from")] object arg246,
	[ExcelArgument(Name = "[Value+]", Description = "another value to select from")] object arg247,
	[ExcelArgument(Name = "[Value+]", Description = "another value to select from")] object arg248,
	[ExcelArgument(Name = "[Value+]", Description = "another value to select from")] object arg249,
	[ExcelArgument(Name = "[Value+]", Description = "another value to select from")] object arg250,
	[ExcelArgument(Name = "[Value+]", Description = "another value to select from")] object arg251,
	[ExcelArgument(Name = "[Value+]", Description = "another value to select from")] object arg252,
	[ExcelArgument(Name = "[Value+]", Description = "another value to select from")] object arg253
      ) {
      // A new Random is built on every call, so no generator state is shared between calls or
      // between cells. The seed comes from a freshly generated GUID, so two calls made a moment
      // apart get independent seeds.
      Guid g = Guid.NewGuid();
      // The GUID's default string form starts with eight hex digits, so Substring(0, 8) always
      // yields eight characters the HexNumber parse accepts. Parsing eight hex digits into an int
      // reads them as a 32-bit pattern: 0000002A gives 42, while FFFFFFFF gives -1 rather than an
      // overflow. Random accepts a negative seed, so every GUID maps to some seed.
      Random r = new Random(int.Parse(g.ToString().Substring(0, 8), System.Globalization.NumberStyles.HexNumber));
      // err holds #VALUE!, the result both for a call with no leading value and for any exception
      // raised while collecting or picking.
      ExcelError err = ExcelError.ExcelErrorValue;
      // value starts as DBNull.Value. Inside the gated branch it is overwritten either by the pick
      // or by the catch, so what reaches the return on that path is always a caller's value or
      // #VALUE!.
      object value = DBNull.Value;
      // The work runs when expired is false or when licensed is true; only expired true with
      // licensed false skips it. Neither is assigned in this method. The check comes before any
      // argument is examined, so a closed gate returns #NAME? even for a call whose values are all
      // valid.
      if ((!expired) || licensed) {
	// The try covers collecting and picking together, so a failure in either becomes #VALUE!
	// through the catch instead of reaching Excel as an exception.
	try {
	  // numArgs counts the collected values and is also the length of the filled prefix of
	  // collected. While the run is unbroken, argument k lands in slot k just as numArgs moves
	  // from k to k + 1.
	  int numArgs = 0;
	  // niladic starts false and, once set, is never cleared. It marks the end of the run of
	  // supplied arguments. Every later test checks niladic == false first, so after the first
	  // omitted argument the && short-circuits and no further argument is inspected or stored.
	  bool niladic = false;
	  // The array has 255 slots, but at most 254 are written, indices 0 to 253, one per parameter.
	  // Slots at or past numArgs stay null and are never read, because the pick index is always
	  // below numArgs.
	  object[] collected = new object[255];
	  // arg0 is the only value a call must supply. If it is ExcelMissing the run is empty from the
	  // start and numArgs stays 0. The result is then #VALUE! whatever the other 253 arguments
	  // hold.
	  if (niladic == false && (!(arg0 is ExcelMissing))) {
	    // Values are stored exactly as received, with no type check or conversion. Whatever object
	    // Excel-DNA passes, such as a number, text, a boolean, an error value or an array, becomes
	    // a candidate and can be returned unchanged.
	    collected[0] = arg0;
	    // After arg0 is stored, numArgs is 1, which is already enough for a result. Next(1) always
	    // returns 0, so a one-value call returns that value every time.
	    numArgs++;
	  } else {
	    // Setting niladic here, rather than returning, lets control fall through the remaining 253
	    // tests, each of which is then skipped by its first operand.
	    niladic = true;
	  }
	  // Worked case: =pwrRANDFROMSET("a",,"c") gives arg0 "a", arg1 ExcelMissing and arg2 "c".
	  // Slot 0 gets "a" and numArgs becomes 1. This test then fails on ExcelMissing, niladic turns
	  // true, and arg2 is never stored, so the function can only return "a".
	  if (niladic == false && (!(arg1 is ExcelMissing))) {
	    // Slot 1 is filled only if slot 0 was filled first. The filled slots therefore always form
	    // one block starting at 0, with no null holes for Next to land on.
	    collected[1] = arg1;
	    numArgs++;
	  } else {
	    niladic = true;
	  }
	  // A trailing comma, as in =pwrRANDFROMSET(1,2,), makes arg2 ExcelMissing just as leaving it
	  // out does. Both forms collect the two values 1 and 2, and the run ends at this block.
	  if (niladic == false && (!(arg2 is ExcelMissing))) {
	    collected[2] = arg2;
	    numArgs++;
	  } else {
	    niladic = true;
	  }
	  // With arg0 to arg3 all present, numArgs reaches 4 here, and Next(4) later gives each of
	  // slots 0 to 3 a one-in-four chance, 25 percent. A fifth value would lower each share to 20
	  // percent.
	  if (niladic == false && (!(arg3 is ExcelMissing))) {
	    collected[3] = arg3;
	    numArgs++;
	  } else {
	    niladic = true;
	  }
	  // Only the ExcelMissing type ends the run. A blank cell passed by reference arrives from
	  // Excel-DNA as ExcelEmpty, which passes this test, is stored, and can be returned as the
	  // pick.
	  if (niladic == false && (!(arg4 is ExcelMissing))) {
	    collected[4] = arg4;
	    numArgs++;
	  } else {
	    niladic = true;
	  }
	  // A null argument is not an ExcelMissing instance, so the is test is false for it. It would
	  // be stored and counted like any other value.
	  if (niladic == false && (!(arg5 is ExcelMissing))) {
	    collected[5] = arg5;
	    numArgs++;
	  } else {
	    niladic = true;
	  }
	  // The niladic operand is evaluated first. Once it is true the && stops there, so arg6 is not
	  // even type-tested, and whatever it holds has no effect on the result.
	  if (niladic == false && (!(arg6 is ExcelMissing))) {
	    collected[6] = arg6;
	    numArgs++;
	  } else {
	    niladic = true;
	  }
	  // Error values passed as arguments, such as a cell holding #N/A, are not ExcelMissing
	  // either. They join the candidates and may come back unchanged as the function's result.
	  if (niladic == false && (!(arg7 is ExcelMissing))) {
	    collected[7] = arg7;
	    numArgs++;
	  } else {
	    niladic = true;
	  }
	  // Argument order decides which values take part, but not how likely each is. In (1, 2, 3)
	  // every value has a one-third chance, while in (1, , 2, 3) only 1 is collected and it is
	  // returned every time.
	  if (niladic == false && (!(arg8 is ExcelMissing))) {
	    collected[8] = arg8;
	    numArgs++;
	  } else {
	    niladic = true;
	  }
	  // The argument object is stored without conversion, so a number entered as text stays a
	  // string and is returned as a string.
	  if (niladic == false && (!(arg9 is ExcelMissing))) {
	    collected[9] = arg9;
	    numArgs++;
	  } else {
	    niladic = true;
	  }
	  // Reaching this body means arg0 to arg9 were all present, so numArgs is exactly 10, the same
	  // as the slot being filled. The increment then keeps numArgs equal to the next free slot.
	  if (niladic == false && (!(arg10 is ExcelMissing))) {
	    collected[10] = arg10;
	    numArgs++;
	  } else {
	    niladic = true;
	  }
	  // Only the order of blanks limits which values count. Twelve values need arg0 to arg11 all
	  // supplied; leaving arg11 out caps the set at eleven.
	  if (niladic == false && (!(arg11 is ExcelMissing))) {
	    collected[11] = arg11;
	    numArgs++;
	  } else {
	    niladic = true;
	  }
	  if (niladic == false && (!(arg12 is ExcelMissing))) {
	    collected[12] = arg12;
	    numArgs++;
	  } else {
	    niladic = true;
	  }
	  // If this is the first omitted argument, numArgs stays at 13 and slots 0 to 12 are the
	  // candidates. The else branch below is the only place the run can end at this position.
	  if (niladic == false && (!(arg13 is ExcelMissing))) {
	    collected[13] = arg13;
	    numArgs++;
	  } else {
	    niladic = true;
	  }
	  if (niladic == false && (!(arg14 is ExcelMissing))) {
	    collected[14] = arg14;
	    numArgs++;
	  } else {
	    niladic = true;
	  }
	  if (niladic == false && (!(arg15 is ExcelMissing))) {
	    collected[15] = arg15;
	    numArgs++;
	  } else {
	    niladic = true;
	  }
	  if (niladic == false && (!(arg16 is ExcelMissing))) {
	    collected[16] = arg16;
	    numArgs++;
	  } else {
	    niladic = true;
	  }
	  if (niladic == false && (!(arg17 is ExcelMissing))) {
	    collected[17] = arg17;
	    numArgs++;
	  } else {
	    niladic = true;
	  }
	  if (niladic == false && (!(arg18 is ExcelMissing))) {
	    collected[18] = arg18;
	    numArgs++;
	  } else {
	    niladic = true;
	  }
	  if (niladic == false && (!(arg19 is ExcelMissing))) {
	    collected[19] = arg19;
	    numArgs++;
	  } else {
	    niladic = true;
	  }
	  if (niladic == false && (!(arg20 is ExcelMissing))) {
	    collected[20] = arg20;
	    numArgs++;
	  } else {
	    niladic = true;
	  }
	  // The else branch also runs when niladic is already true, setting it to true again. The
	  // repeat changes nothing, because only these tests read niladic.
	  if (niladic == false && (!(arg21 is ExcelMissing))) {
	    collected[21] = arg21;
	    numArgs++;
	  } else {
	    niladic = true;
	  }
	  if (niladic == false && (!(arg22 is ExcelMissing))) {
	    collected[22] = arg22;
	    numArgs++;
	  } else {
	    niladic = true;
	  }
	  if (niladic == false && (!(arg23 is ExcelMissing))) {
	    collected[23] = arg23;
	    numArgs++;
	  } else {
	    niladic = true;
	  }
	  if (niladic == false && (!(arg24 is ExcelMissing))) {
	    collected[24] = arg24;
	    numArgs++;
	  } else {
	    niladic = true;
	  }
	  if (niladic == false && (!(arg25 is ExcelMissing))) {
	    collected[25] = arg25;
	    numArgs++;
	  } else {
	    niladic = true;
	  }
	  if (niladic == false && (!(arg26 is ExcelMissing))) {
	    collected[26] = arg26;
	    numArgs++;
	  } else {
	    niladic = true;
	  }
	  if (niladic == false && (!(arg27 is ExcelMissing))) {
	    collected[27] = arg27;
	    numArgs++;
	  } else {
	    niladic = true;
	  }
	  if (niladic == false && (!(arg28 is ExcelMissing))) {
	    collected[28] = arg28;
	    numArgs++;
	  } else {
	    niladic = true;
	  }
	  if (niladic == false && (!(arg29 is ExcelMissing))) {
	    collected[29] = arg29;
	    numArgs++;
	  } else {
	    niladic = true;
	  }
	  // For a call whose first omitted argument is arg31, this block is the last to store
	  // anything. Slot 30 gets arg30 and numArgs ends at 31, giving each of the 31 values a chance
	  // of 1 in 31, about 3.2 percent.
	  if (niladic == false && (!(arg30 is ExcelMissing))) {
	    collected[30] = arg30;
	    numArgs++;
	  } else {
	    niladic = true;
	  }
	  if (niladic == false && (!(arg31 is ExcelMissing))) {
	    collected[31] = arg31;
	    numArgs++;
	  } else {
	    niladic = true;
	  }
	  if (niladic == false && (!(arg32 is ExcelMissing))) {
	    collected[32] = arg32;
	    numArgs++;
	  } else {
	    niladic = true;
	  }
	  if (niladic == false && (!(arg33 is ExcelMissing))) {
	    collected[33] = arg33;
	    numArgs++;
	  } else {
	    niladic = true;
	  }
	  if (niladic == false && (!(arg34 is ExcelMissing))) {
	    collected[34] = arg34;
	    numArgs++;
	  } else {
	    niladic = true;
	  }
	  if (niladic == false && (!(arg35 is ExcelMissing))) {
	    collected[35] = arg35;
	    numArgs++;
	  } else {
	    niladic = true;
	  }
	  if (niladic == false && (!(arg36 is ExcelMissing))) {
	    collected[36] = arg36;
	    numArgs++;
	  } else {
	    niladic = true;
	  }
	  if (niladic == false && (!(arg37 is ExcelMissing))) {
	    collected[37] = arg37;
	    numArgs++;
	  } else {
	    niladic = true;
	  }
	  if (niladic == false && (!(arg38 is ExcelMissing))) {
	    collected[38] = arg38;
	    numArgs++;
	  } else {
	    niladic = true;
	  }
	  if (niladic == false && (!(arg39 is ExcelMissing))) {
	    collected[39] = arg39;
	    numArgs++;
	  } else {
	    niladic = true;
	  }
	  // A multi-cell range such as A1:A5 given as one argument arrives as a single object array,
	  // so it fills just one slot. =pwrRANDFROMSET(A1:A5) therefore has numArgs 1 and returns the
	  // whole array every time, not one cell from it.
	  if (niladic == false && (!(arg40 is ExcelMissing))) {
	    collected[40] = arg40;
	    numArgs++;
	  } else {
	    niladic = true;
	  }
	  if (niladic == false && (!(arg41 is ExcelMissing))) {
	    collected[41] = arg41;
	    numArgs++;
	  } else {
	    niladic = true;
	  }
	  if (niladic == false && (!(arg42 is ExcelMissing))) {
	    collected[42] = arg42;
	    numArgs++;
	  } else {
	    niladic = true;
	  }
	  if (niladic == false && (!(arg43 is ExcelMissing))) {
	    collected[43] = arg43;
	    numArgs++;
	  } else {
	    niladic = true;
	  }
	  if (niladic == false && (!(arg44 is ExcelMissing))) {
	    collected[44] = arg44;
	    numArgs++;
	  } else {
	    niladic = true;
	  }
	  if (niladic == false && (!(arg45 is ExcelMissing))) {
	    collected[45] = arg45;
	    numArgs++;
	  } else {
	    niladic = true;
	  }
	  if (niladic == false && (!(arg46 is ExcelMissing))) {
	    collected[46] = arg46;
	    numArgs++;
	  } else {
	    niladic = true;
	  }
	  if (niladic == false && (!(arg47 is ExcelMissing))) {
	    collected[47] = arg47;
	    numArgs++;
	  } else {
	    niladic = true;
	  }
	  if (niladic == false && (!(arg48 is ExcelMissing))) {
	    collected[48] = arg48;
	    numArgs++;
	  } else {
	    niladic = true;
	  }
	  if (niladic == false && (!(arg49 is ExcelMissing))) {
	    collected[49] = arg49;
	    numArgs++;
	  } else {
	    niladic = true;
	  }
	  // Trace for fifty present values followed by an omitted arg50: the test here fails on
	  // ExcelMissing, niladic becomes true, numArgs stays 50, and Next(50) later picks an index
	  // from 0 to 49.
	  if (niladic == false && (!(arg50 is ExcelMissing))) {
	    collected[50] = arg50;
	    numArgs++;
	  } else {
	    niladic = true;
	  }
	  if (niladic == false && (!(arg51 is ExcelMissing))) {
	    collected[51] = arg51;
	    numArgs++;
	  } else {
	    niladic = true;
	  }
	  if (niladic == false && (!(arg52 is ExcelMissing))) {
	    collected[52] = arg52;
	    numArgs++;
	  } else {
	    niladic = true;
	  }
	  if (niladic == false && (!(arg53 is ExcelMissing))) {
	    collected[53] = arg53;
	    numArgs++;
	  } else {
	    niladic = true;
	  }
	  if (niladic == false && (!(arg54 is ExcelMissing))) {
	    collected[54] = arg54;
	    numArgs++;
	  } else {
	    niladic = true;
	  }
	  if (niladic == false && (!(arg55 is ExcelMissing))) {
	    collected[55] = arg55;
	    numArgs++;
	  } else {
	    niladic = true;
	  }
	  if (niladic == false && (!(arg56 is ExcelMissing))) {
	    collected[56] = arg56;
	    numArgs++;
	  } else {
	    niladic = true;
	  }
	  if (niladic == false && (!(arg57 is ExcelMissing))) {
	    collected[57] = arg57;
	    numArgs++;
	  } else {
	    niladic = true;
	  }
	  if (niladic == false && (!(arg58 is ExcelMissing))) {
	    collected[58] = arg58;
	    numArgs++;
	  } else {
	    niladic = true;
	  }
	  if (niladic == false && (!(arg59 is ExcelMissing))) {
	    collected[59] = arg59;
	    numArgs++;
	  } else {
	    niladic = true;
	  }
	  // Each block reads one fixed parameter and writes one fixed slot. In an unbroken run, the
	  // parameter number, the slot index and the value of numArgs on entry are all the same, here
	  // 60, so reordering these blocks would break that match.
	  if (niladic == false && (!(arg60 is ExcelMissing))) {
	    collected[60] = arg60;
	    numArgs++;
	  } else {
	    niladic = true;
	  }
	  if (niladic == false && (!(arg61 is ExcelMissing))) {
	    collected[61] = arg61;
	    numArgs++;
	  } else {
	    niladic = true;
	  }
	  if (niladic == false && (!(arg62 is ExcelMissing))) {
	    collected[62] = arg62;
	    numArgs++;
	  } else {
	    niladic = true;
	  }
	  if (niladic == false && (!(arg63 is ExcelMissing))) {
	    collected[63] = arg63;
	    numArgs++;
	  } else {
	    niladic = true;
	  }
	  if (niladic == false && (!(arg64 is ExcelMissing))) {
	    collected[64] = arg64;
	    numArgs++;
	  } else {
	    niladic = true;
	  }
	  if (niladic == false && (!(arg65 is ExcelMissing))) {
	    collected[65] = arg65;
	    numArgs++;
	  } else {
	    niladic = true;
	  }
	  if (niladic == false && (!(arg66 is ExcelMissing))) {
	    collected[66] = arg66;
	    numArgs++;
	  } else {
	    niladic = true;
	  }
	  if (niladic == false && (!(arg67 is ExcelMissing))) {
	    collected[67] = arg67;
	    numArgs++;
	  } else {
	    niladic = true;
	  }
	  if (niladic == false && (!(arg68 is ExcelMissing))) {
	    collected[68] = arg68;
	    numArgs++;
	  } else {
	    niladic = true;
	  }
	  if (niladic == false && (!(arg69 is ExcelMissing))) {
	    collected[69] = arg69;
	    numArgs++;
	  } else {
	    niladic = true;
	  }
	  // Because the run stops at the first gap, the count here never exceeds the number of the
	  // first omitted argument. If arg15 was omitted, numArgs is at most 15 by this point and
	  // stays there to the end.
	  if (niladic == false && (!(arg70 is ExcelMissing))) {
	    collected[70] = arg70;
	    numArgs++;
	  } else {
	    niladic = true;
	  }
	  if (niladic == false && (!(arg71 is ExcelMissing))) {
	    collected[71] = arg71;
	    numArgs++;
	  } else {
	    niladic = true;
	  }
	  if (niladic == false && (!(arg72 is ExcelMissing))) {
	    collected[72] = arg72;
	    numArgs++;
	  } else {
	    niladic = true;
	  }
	  if (niladic == false && (!(arg73 is ExcelMissing))) {
	    collected[73] = arg73;
	    numArgs++;
	  } else {
	    niladic = true;
	  }
	  if (niladic == false && (!(arg74 is ExcelMissing))) {
	    collected[74] = arg74;
	    numArgs++;
	  } else {
	    niladic = true;
	  }
	  if (niladic == false && (!(arg75 is ExcelMissing))) {
	    collected[75] = arg75;
	    numArgs++;
	  } else {
	    niladic = true;
	  }
	  if (niladic == false && (!(arg76 is ExcelMissing))) {
	    collected[76] = arg76;
	    numArgs++;
	  } else {
	    niladic = true;
	  }
	  if (niladic == false && (!(arg77 is ExcelMissing))) {
	    collected[77] = arg77;
	    numArgs++;
	  } else {
	    niladic = true;
	  }
	  if (niladic == false && (!(arg78 is ExcelMissing))) {
	    collected[78] = arg78;
	    numArgs++;
	  } else {
	    niladic = true;
	  }
	  if (niladic == false && (!(arg79 is ExcelMissing))) {
	    collected[79] = arg79;
	    numArgs++;
	  } else {
	    niladic = true;
	  }
	  // numArgs is an int raised at most once per block, 254 times in all, so it stays between 0
	  // and 254 and cannot overflow.
	  if (niladic == false && (!(arg80 is ExcelMissing))) {
	    collected[80] = arg80;
	    numArgs++;
	  } else {
	    niladic = true;
	  }
	  if (niladic == false && (!(arg81 is ExcelMissing))) {
	    collected[81] = arg81;
	    numArgs++;
	  } else {
	    niladic = true;
	  }
	  if (niladic == false && (!(arg82 is ExcelMissing))) {
	    collected[82] = arg82;
	    numArgs++;
	  } else {
	    niladic = true;
	  }
	  if (niladic == false && (!(arg83 is ExcelMissing))) {
	    collected[83] = arg83;
	    numArgs++;
	  } else {
	    niladic = true;
	  }
	  if (niladic == false && (!(arg84 is ExcelMissing))) {
	    collected[84] = arg84;
	    numArgs++;
	  } else {
	    niladic = true;
	  }
	  if (niladic == false && (!(arg85 is ExcelMissing))) {
	    collected[85] = arg85;
	    numArgs++;
	  } else {
	    niladic = true;
	  }
	  if (niladic == false && (!(arg86 is ExcelMissing))) {
	    collected[86] = arg86;
	    numArgs++;
	  } else {
	    niladic = true;
	  }
	  if (niladic == false && (!(arg87 is ExcelMissing))) {
	    collected[87] = arg87;
	    numArgs++;
	  } else {
	    niladic = true;
	  }
	  if (niladic == false && (!(arg88 is ExcelMissing))) {
	    collected[88] = arg88;
	    numArgs++;
	  } else {
	    niladic = true;
	  }
	  if (niladic == false && (!(arg89 is ExcelMissing))) {
	    collected[89] = arg89;
	    numArgs++;
	  } else {
	    niladic = true;
	  }
	  // collected is a local array created on each call, so values gathered for one cell never
	  // enter the pick made for another, even when several cells use the function.
	  if (niladic == false && (!(arg90 is ExcelMissing))) {
	    collected[90] = arg90;
	    numArgs++;
	  } else {
	    niladic = true;
	  }
	  if (niladic == false && (!(arg91 is ExcelMissing))) {
	    collected[91] = arg91;
	    numArgs++;
	  } else {
	    niladic = true;
	  }
	  if (niladic == false && (!(arg92 is ExcelMissing))) {
	    collected[92] = arg92;
	    numArgs++;
	  } else {
	    niladic = true;
	  }
	  if (niladic == false && (!(arg93 is ExcelMissing))) {
	    collected[93] = arg93;
	    numArgs++;
	  } else {
	    niladic = true;
	  }
	  if (niladic == false && (!(arg94 is ExcelMissing))) {
	    collected[94] = arg94;
	    numArgs++;
	  } else {
	    niladic = true;
	  }
	  if (niladic == false && (!(arg95 is ExcelMissing))) {
	    collected[95] = arg95;
	    numArgs++;
	  } else {
	    niladic = true;
	  }
	  if (niladic == false && (!(arg96 is ExcelMissing))) {
	    collected[96] = arg96;
	    numArgs++;
	  } else {
	    niladic = true;
	  }
	  if (niladic == false && (!(arg97 is ExcelMissing))) {
	    collected[97] = arg97;
	    numArgs++;
	  } else {
	    niladic = true;
	  }
	  if (niladic == false && (!(arg98 is ExcelMissing))) {
	    collected[98] = arg98;
	    numArgs++;
	  } else {
	    niladic = true;
	  }
	  if (niladic == false && (!(arg99 is ExcelMissing))) {
	    collected[99] = arg99;
	    numArgs++;
	  } else {
	    niladic = true;
	  }
	  // With a hundred leading values present, numArgs reaches 101 after this block, since arg100
	  // is the 101st value. The pick then gives each value a chance of 1 in 101, just under one
	  // percent.
	  if (niladic == false && (!(arg100 is ExcelMissing))) {
	    collected[100] = arg100;
	    numArgs++;
	  } else {
	    niladic = true;
	  }
	  if (niladic == false && (!(arg101 is ExcelMissing))) {
	    collected[101] = arg101;
	    numArgs++;
	  } else {
	    niladic = true;
	  }
	  if (niladic == false && (!(arg102 is ExcelMissing))) {
	    collected[102] = arg102;
	    numArgs++;
	  } else {
	    niladic = true;
	  }
	  if (niladic == false && (!(arg103 is ExcelMissing))) {
	    collected[103] = arg103;
	    numArgs++;
	  } else {
	    niladic = true;
	  }
	  if (niladic == false && (!(arg104 is ExcelMissing))) {
	    collected[104] = arg104;
	    numArgs++;
	  } else {
	    niladic = true;
	  }
	  if (niladic == false && (!(arg105 is ExcelMissing))) {
	    collected[105] = arg105;
	    numArgs++;
	  } else {
	    niladic = true;
	  }
	  if (niladic == false && (!(arg106 is ExcelMissing))) {
	    collected[106] = arg106;
	    numArgs++;
	  } else {
	    niladic = true;
	  }
	  if (niladic == false && (!(arg107 is ExcelMissing))) {
	    collected[107] = arg107;
	    numArgs++;
	  } else {
	    niladic = true;
	  }
	  if (niladic == false && (!(arg108 is ExcelMissing))) {
	    collected[108] = arg108;
	    numArgs++;
	  } else {
	    niladic = true;
	  }
	  if (niladic == false && (!(arg109 is ExcelMissing))) {
	    collected[109] = arg109;
	    numArgs++;
	  } else {
	    niladic = true;
	  }
	  // Nothing after the first gap has any influence. =pwrRANDFROMSET(1,,2,3,4) and
	  // =pwrRANDFROMSET(1) behave identically: both collect only the 1 and always return it.
	  if (niladic == false && (!(arg110 is ExcelMissing))) {
	    collected[110] = arg110;
	    numArgs++;
	  } else {
	    niladic = true;
	  }
	  if (niladic == false && (!(arg111 is ExcelMissing))) {
	    collected[111] = arg111;
	    numArgs++;
	  } else {
	    niladic = true;
	  }
	  if (niladic == false && (!(arg112 is ExcelMissing))) {
	    collected[112] = arg112;
	    numArgs++;
	  } else {
	    niladic = true;
	  }
	  if (niladic == false && (!(arg113 is ExcelMissing))) {
	    collected[113] = arg113;
	    numArgs++;
	  } else {
	    niladic = true;
	  }
	  if (niladic == false && (!(arg114 is ExcelMissing))) {
	    collected[114] = arg114;
	    numArgs++;
	  } else {
	    niladic = true;
	  }
	  if (niladic == false && (!(arg115 is ExcelMissing))) {
	    collected[115] = arg115;
	    numArgs++;
	  } else {
	    niladic = true;
	  }
	  if (niladic == false && (!(arg116 is ExcelMissing))) {
	    collected[116] = arg116;
	    numArgs++;
	  } else {
	    niladic = true;
	  }
	  if (niladic == false && (!(arg117 is ExcelMissing))) {
	    collected[117] = arg117;
	    numArgs++;
	  } else {
	    niladic = true;
	  }
	  if (niladic == false && (!(arg118 is ExcelMissing))) {
	    collected[118] = arg118;
	    numArgs++;
	  } else {
	    niladic = true;
	  }
	  if (niladic == false && (!(arg119 is ExcelMissing))) {
	    collected[119] = arg119;
	    numArgs++;
	  } else {
	    niladic = true;
	  }
	  // Cost grows with the position of the first omitted argument. Before it, each block does a
	  // type test, an array store and an increment; after it, each block does a single boolean
	  // comparison.
	  if (niladic == false && (!(arg120 is ExcelMissing))) {
	    collected[120] = arg120;
	    numArgs++;
	  } else {
	    niladic = true;
	  }
	  if (niladic == false && (!(arg121 is ExcelMissing))) {
	    collected[121] = arg121;
	    numArgs++;
	  } else {
	    niladic = true;
	  }
	  if (niladic == false && (!(arg122 is ExcelMissing))) {
	    collected[122] = arg122;
	    numArgs++;
	  } else {
	    niladic = true;
	  }
	  if (niladic == false && (!(arg123 is ExcelMissing))) {
	    collected[123] = arg123;
	    numArgs++;
	  } else {
	    niladic = true;
	  }
	  if (niladic == false && (!(arg124 is ExcelMissing))) {
	    collected[124] = arg124;
	    numArgs++;
	  } else {
	    niladic = true;
	  }
	  if (niladic == false && (!(arg125 is ExcelMissing))) {
	    collected[125] = arg125;
	    numArgs++;
	  } else {
	    niladic = true;
	  }
	  if (niladic == false && (!(arg126 is ExcelMissing))) {
	    collected[126] = arg126;
	    numArgs++;
	  } else {
	    niladic = true;
	  }
	  if (niladic == false && (!(arg127 is ExcelMissing))) {
	    collected[127] = arg127;
	    numArgs++;
	  } else {
	    niladic = true;
	  }
	  if (niladic == false && (!(arg128 is ExcelMissing))) {
	    collected[128] = arg128;
	    numArgs++;
	  } else {
	    niladic = true;
	  }
	  if (niladic == false && (!(arg129 is ExcelMissing))) {
	    collected[129] = arg129;
	    numArgs++;
	  } else {
	    niladic = true;
	  }
	  // An unbroken run reaching this depth has passed more than half of the 254 parameters.
	  // numArgs is 130 on entry and slot 130 is the one written, again matching the parameter
	  // number.
	  if (niladic == false && (!(arg130 is ExcelMissing))) {
	    collected[130] = arg130;
	    numArgs++;
	  } else {
	    niladic = true;
	  }
	  if (niladic == false && (!(arg131 is ExcelMissing))) {
	    collected[131] = arg131;
	    numArgs++;
	  } else {
	    niladic = true;
	  }
	  if (niladic == false && (!(arg132 is ExcelMissing))) {
	    collected[132] = arg132;
	    numArgs++;
	  } else {
	    niladic = true;
	  }
	  if (niladic == false && (!(arg133 is ExcelMissing))) {
	    collected[133] = arg133;
	    numArgs++;
	  } else {
	    niladic = true;
	  }
	  if (niladic == false && (!(arg134 is ExcelMissing))) {
	    collected[134] = arg134;
	    numArgs++;
	  } else {
	    niladic = true;
	  }
	  if (niladic == false && (!(arg135 is ExcelMissing))) {
	    collected[135] = arg135;
	    numArgs++;
	  } else {
	    niladic = true;
	  }
	  if (niladic == false && (!(arg136 is ExcelMissing))) {
	    collected[136] = arg136;
	    numArgs++;
	  } else {
	    niladic = true;
	  }
	  if (niladic == false && (!(arg137 is ExcelMissing))) {
	    collected[137] = arg137;
	    numArgs++;
	  } else {
	    niladic = true;
	  }
	  if (niladic == false && (!(arg138 is ExcelMissing))) {
	    collected[138] = arg138;
	    numArgs++;
	  } else {
	    niladic = true;
	  }
	  if (niladic == false && (!(arg139 is ExcelMissing))) {
	    collected[139] = arg139;
	    numArgs++;
	  } else {
	    niladic = true;
	  }
	  // The else branch writes only niladic and never touches collected or numArgs. An omitted
	  // argument therefore adds no slot and shifts no index, and the filled block ends where it
	  // already was.
	  if (niladic == false && (!(arg140 is ExcelMissing))) {
	    collected[140] = arg140;
	    numArgs++;
	  } else {
	    niladic = true;
	  }
	  if (niladic == false && (!(arg141 is ExcelMissing))) {
	    collected[141] = arg141;
	    numArgs++;
	  } else {
	    niladic = true;
	  }
	  if (niladic == false && (!(arg142 is ExcelMissing))) {
	    collected[142] = arg142;
	    numArgs++;
	  } else {
	    niladic = true;
	  }
	  if (niladic == false && (!(arg143 is ExcelMissing))) {
	    collected[143] = arg143;
	    numArgs++;
	  } else {
	    niladic = true;
	  }
	  if (niladic == false && (!(arg144 is ExcelMissing))) {
	    collected[144] = arg144;
	    numArgs++;
	  } else {
	    niladic = true;
	  }
	  if (niladic == false && (!(arg145 is ExcelMissing))) {
	    collected[145] = arg145;
	    numArgs++;
	  } else {
	    niladic = true;
	  }
	  if (niladic == false && (!(arg146 is ExcelMissing))) {
	    collected[146] = arg146;
	    numArgs++;
	  } else {
	    niladic = true;
	  }
	  if (niladic == false && (!(arg147 is ExcelMissing))) {
	    collected[147] = arg147;
	    numArgs++;
	  } else {
	    niladic = true;
	  }
	  if (niladic == false && (!(arg148 is ExcelMissing))) {
	    collected[148] = arg148;
	    numArgs++;
	  } else {
	    niladic = true;
	  }
	  if (niladic == false && (!(arg149 is ExcelMissing))) {
	    collected[149] = arg149;
	    numArgs++;
	  } else {
	    niladic = true;
	  }
	  // Worked case: if arg150 is the first omitted argument, numArgs ends at 150 and slots 0 to
	  // 149 hold values. Next(150) returns at most 149, so slot 150 and beyond are never read.
	  if (niladic == false && (!(arg150 is ExcelMissing))) {
	    collected[150] = arg150;
	    numArgs++;
	  } else {
	    niladic = true;
	  }
	  if (niladic == false && (!(arg151 is ExcelMissing))) {
	    collected[151] = arg151;
	    numArgs++;
	  } else {
	    niladic = true;
	  }
	  if (niladic == false && (!(arg152 is ExcelMissing))) {
	    collected[152] = arg152;
	    numArgs++;
	  } else {
	    niladic = true;
	  }
	  if (niladic == false && (!(arg153 is ExcelMissing))) {
	    collected[153] = arg153;
	    numArgs++;
	  } else {
	    niladic = true;
	  }
	  if (niladic == false && (!(arg154 is ExcelMissing))) {
	    collected[154] = arg154;
	    numArgs++;
	  } else {
	    niladic = true;
	  }
	  if (niladic == false && (!(arg155 is ExcelMissing))) {
	    collected[155] = arg155;
	    numArgs++;
	  } else {
	    niladic = true;
	  }
	  if (niladic == false && (!(arg156 is ExcelMissing))) {
	    collected[156] = arg156;
	    numArgs++;
	  } else {
	    niladic = true;
	  }
	  if (niladic == false && (!(arg157 is ExcelMissing))) {
	    collected[157] = arg157;
	    numArgs++;
	  } else {
	    niladic = true;
	  }
	  if (niladic == false && (!(arg158 is ExcelMissing))) {
	    collected[158] = arg158;
	    numArgs++;
	  } else {
	    niladic = true;
	  }
	  if (niladic == false && (!(arg159 is ExcelMissing))) {
	    collected[159] = arg159;
	    numArgs++;
	  } else {
	    niladic = true;
	  }
	  // A supplied zero or FALSE is not ExcelMissing, so it passes this test and is stored like
	  // any other value. Only omission stops the run.
	  if (niladic == false && (!(arg160 is ExcelMissing))) {
	    collected[160] = arg160;
	    numArgs++;
	  } else {
	    niladic = true;
	  }
	  if (niladic == false && (!(arg161 is ExcelMissing))) {
	    collected[161] = arg161;
	    numArgs++;
	  } else {
	    niladic = true;
	  }
	  if (niladic == false && (!(arg162 is ExcelMissing))) {
	    collected[162] = arg162;
	    numArgs++;
	  } else {
	    niladic = true;
	  }
	  if (niladic == false && (!(arg163 is ExcelMissing))) {
	    collected[163] = arg163;
	    numArgs++;
	  } else {
	    niladic = true;
	  }
	  if (niladic == false && (!(arg164 is ExcelMissing))) {
	    collected[164] = arg164;
	    numArgs++;
	  } else {
	    niladic = true;
	  }
	  if (niladic == false && (!(arg165 is ExcelMissing))) {
	    collected[165] = arg165;
	    numArgs++;
	  } else {
	    niladic = true;
	  }
	  if (niladic == false && (!(arg166 is ExcelMissing))) {
	    collected[166] = arg166;
	    numArgs++;
	  } else {
	    niladic = true;
	  }
	  if (niladic == false && (!(arg167 is ExcelMissing))) {
	    collected[167] = arg167;
	    numArgs++;
	  } else {
	    niladic = true;
	  }
	  if (niladic == false && (!(arg168 is ExcelMissing))) {
	    collected[168] = arg168;
	    numArgs++;
	  } else {
	    niladic = true;
	  }
	  if (niladic == false && (!(arg169 is ExcelMissing))) {
	    collected[169] = arg169;
	    numArgs++;
	  } else {
	    niladic = true;
	  }
	  // There is no early exit from this sequence. Once the run has ended, the remaining blocks
	  // are skipped tests, and control still reaches the pick after the last one.
	  if (niladic == false && (!(arg170 is ExcelMissing))) {
	    collected[170] = arg170;
	    numArgs++;
	  } else {
	    niladic = true;
	  }
	  if (niladic == false && (!(arg171 is ExcelMissing))) {
	    collected[171] = arg171;
	    numArgs++;
	  } else {
	    niladic = true;
	  }
	  if (niladic == false && (!(arg172 is ExcelMissing))) {
	    collected[172] = arg172;
	    numArgs++;
	  } else {
	    niladic = true;
	  }
	  if (niladic == false && (!(arg173 is ExcelMissing))) {
	    collected[173] = arg173;
	    numArgs++;
	  } else {
	    niladic = true;
	  }
	  if (niladic == false && (!(arg174 is ExcelMissing))) {
	    collected[174] = arg174;
	    numArgs++;
	  } else {
	    niladic = true;
	  }
	  if (niladic == false && (!(arg175 is ExcelMissing))) {
	    collected[175] = arg175;
	    numArgs++;
	  } else {
	    niladic = true;
	  }
	  if (niladic == false && (!(arg176 is ExcelMissing))) {
	    collected[176] = arg176;
	    numArgs++;
	  } else {
	    niladic = true;
	  }
	  if (niladic == false && (!(arg177 is ExcelMissing))) {
	    collected[177] = arg177;
	    numArgs++;
	  } else {
	    niladic = true;
	  }
	  if (niladic == false && (!(arg178 is ExcelMissing))) {
	    collected[178] = arg178;
	    numArgs++;
	  } else {
	    niladic = true;
	  }
	  if (niladic == false && (!(arg179 is ExcelMissing))) {
	    collected[179] = arg179;
	    numArgs++;
	  } else {
	    niladic = true;
	  }
	  // An unbroken run through this block gives numArgs 181, and Next(181) then gives each slot
	  // about a 0.55 percent chance.
	  if (niladic == false && (!(arg180 is ExcelMissing))) {
	    collected[180] = arg180;
	    numArgs++;
	  } else {
	    niladic = true;
	  }
	  if (niladic == false && (!(arg181 is ExcelMissing))) {
	    collected[181] = arg181;
	    numArgs++;
	  } else {
	    niladic = true;
	  }
	  if (niladic == false && (!(arg182 is ExcelMissing))) {
	    collected[182] = arg182;
	    numArgs++;
	  } else {
	    niladic = true;
	  }
	  if (niladic == false && (!(arg183 is ExcelMissing))) {
	    collected[183] = arg183;
	    numArgs++;
	  } else {
	    niladic = true;
	  }
	  if (niladic == false && (!(arg184 is ExcelMissing))) {
	    collected[184] = arg184;
	    numArgs++;
	  } else {
	    niladic = true;
	  }
	  if (niladic == false && (!(arg185 is ExcelMissing))) {
	    collected[185] = arg185;
	    numArgs++;
	  } else {
	    niladic = true;
	  }
	  if (niladic == false && (!(arg186 is ExcelMissing))) {
	    collected[186] = arg186;
	    numArgs++;
	  } else {
	    niladic = true;
	  }
	  if (niladic == false && (!(arg187 is ExcelMissing))) {
	    collected[187] = arg187;
	    numArgs++;
	  } else {
	    niladic = true;
	  }
	  if (niladic == false && (!(arg188 is ExcelMissing))) {
	    collected[188] = arg188;
	    numArgs++;
	  } else {
	    niladic = true;
	  }
	  if (niladic == false && (!(arg189 is ExcelMissing))) {
	    collected[189] = arg189;
	    numArgs++;
	  } else {
	    niladic = true;
	  }
	  // When every value is supplied, numArgs is 190 on entry here. The blocks from arg190 to
	  // arg253 can add at most 64 more, reaching the total of 254.
	  if (niladic == false && (!(arg190 is ExcelMissing))) {
	    collected[190] = arg190;
	    numArgs++;
	  } else {
	    niladic = true;
	  }
	  if (niladic == false && (!(arg191 is ExcelMissing))) {
	    collected[191] = arg191;
	    numArgs++;
	  } else {
	    niladic = true;
	  }
	  if (niladic == false && (!(arg192 is ExcelMissing))) {
	    collected[192] = arg192;
	    numArgs++;
	  } else {
	    niladic = true;
	  }
	  if (niladic == false && (!(arg193 is ExcelMissing))) {
	    collected[193] = arg193;
	    numArgs++;
	  } else {
	    niladic = true;
	  }
	  if (niladic == false && (!(arg194 is ExcelMissing))) {
	    collected[194] = arg194;
	    numArgs++;
	  } else {
	    niladic = true;
	  }
	  if (niladic == false && (!(arg195 is ExcelMissing))) {
	    collected[195] = arg195;
	    numArgs++;
	  } else {
	    niladic = true;
	  }
	  if (niladic == false && (!(arg196 is ExcelMissing))) {
	    collected[196] = arg196;
	    numArgs++;
	  } else {
	    niladic = true;
	  }
	  if (niladic == false && (!(arg197 is ExcelMissing))) {
	    collected[197] = arg197;
	    numArgs++;
	  } else {
	    niladic = true;
	  }
	  if (niladic == false && (!(arg198 is ExcelMissing))) {
	    collected[198] = arg198;
	    numArgs++;
	  } else {
	    niladic = true;
	  }
	  if (niladic == false && (!(arg199 is ExcelMissing))) {
	    collected[199] = arg199;
	    numArgs++;
	  } else {
	    niladic = true;
	  }
	  // Fifty-four blocks remain counting this one, arg200 to arg253. An unbroken run adds one to
	  // numArgs in each of them until the first omitted argument.
	  if (niladic == false && (!(arg200 is ExcelMissing))) {
	    collected[200] = arg200;
	    numArgs++;
	  } else {
	    niladic = true;
	  }
	  if (niladic == false && (!(arg201 is ExcelMissing))) {
	    collected[201] = arg201;
	    numArgs++;
	  } else {
	    niladic = true;
	  }
	  if (niladic == false && (!(arg202 is ExcelMissing))) {
	    collected[202] = arg202;
	    numArgs++;
	  } else {
	    niladic = true;
	  }
	  if (niladic == false && (!(arg203 is ExcelMissing))) {
	    collected[203] = arg203;
	    numArgs++;
	  } else {
	    niladic = true;
	  }
	  if (niladic == false && (!(arg204 is ExcelMissing))) {
	    collected[204] = arg204;
	    numArgs++;
	  } else {
	    niladic = true;
	  }
	  if (niladic == false && (!(arg205 is ExcelMissing))) {
	    collected[205] = arg205;
	    numArgs++;
	  } else {
	    niladic = true;
	  }
	  if (niladic == false && (!(arg206 is ExcelMissing))) {
	    collected[206] = arg206;
	    numArgs++;
	  } else {
	    niladic = true;
	  }
	  if (niladic == false && (!(arg207 is ExcelMissing))) {
	    collected[207] = arg207;
	    numArgs++;
	  } else {
	    niladic = true;
	  }
	  if (niladic == false && (!(arg208 is ExcelMissing))) {
	    collected[208] = arg208;
	    numArgs++;
	  } else {
	    niladic = true;
	  }
	  if (niladic == false && (!(arg209 is ExcelMissing))) {
	    collected[209] = arg209;
	    numArgs++;
	  } else {
	    niladic = true;
	  }
	  // collected holds 255 slots, one more than the 254 these blocks can write. The final store
	  // into slot 253 is therefore in bounds, and no block can index past the end.
	  if (niladic == false && (!(arg210 is ExcelMissing))) {
	    collected[210] = arg210;
	    numArgs++;
	  } else {
	    niladic = true;
	  }
	  if (niladic == false && (!(arg211 is ExcelMissing))) {
	    collected[211] = arg211;
	    numArgs++;
	  } else {
	    niladic = true;
	  }
	  if (niladic == false && (!(arg212 is ExcelMissing))) {
	    collected[212] = arg212;
	    numArgs++;
	  } else {
	    niladic = true;
	  }
	  if (niladic == false && (!(arg213 is ExcelMissing))) {
	    collected[213] = arg213;
	    numArgs++;
	  } else {
	    niladic = true;
	  }
	  if (niladic == false && (!(arg214 is ExcelMissing))) {
	    collected[214] = arg214;
	    numArgs++;
	  } else {
	    niladic = true;
	  }
	  if (niladic == false && (!(arg215 is ExcelMissing))) {
	    collected[215] = arg215;
	    numArgs++;
	  } else {
	    niladic = true;
	  }
	  if (niladic == false && (!(arg216 is ExcelMissing))) {
	    collected[216] = arg216;
	    numArgs++;
	  } else {
	    niladic = true;
	  }
	  if (niladic == false && (!(arg217 is ExcelMissing))) {
	    collected[217] = arg217;
	    numArgs++;
	  } else {
	    niladic = true;
	  }
	  if (niladic == false && (!(arg218 is ExcelMissing))) {
	    collected[218] = arg218;
	    numArgs++;
	  } else {
	    niladic = true;
	  }
	  if (niladic == false && (!(arg219 is ExcelMissing))) {
	    collected[219] = arg219;
	    numArgs++;
	  } else {
	    niladic = true;
	  }
	  // Whether the draw includes arg220 depends on all of arg0 to arg219 being present. One
	  // omission anywhere before it leaves this value out, even though the caller supplied it.
	  if (niladic == false && (!(arg220 is ExcelMissing))) {
	    collected[220] = arg220;
	    numArgs++;
	  } else {
	    niladic = true;
	  }
	  if (niladic == false && (!(arg221 is ExcelMissing))) {
	    collected[221] = arg221;
	    numArgs++;
	  } else {
	    niladic = true;
	  }
	  if (niladic == false && (!(arg222 is ExcelMissing))) {
	    collected[222] = arg222;
	    numArgs++;
	  } else {
	    niladic = true;
	  }
	  if (niladic == false && (!(arg223 is ExcelMissing))) {
	    collected[223] = arg223;
	    numArgs++;
	  } else {
	    niladic = true;
	  }
	  if (niladic == false && (!(arg224 is ExcelMissing))) {
	    collected[224] = arg224;
	    numArgs++;
	  } else {
	    niladic = true;
	  }
	  if (niladic == false && (!(arg225 is ExcelMissing))) {
	    collected[225] = arg225;
	    numArgs++;
	  } else {
	    niladic = true;
	  }
	  if (niladic == false && (!(arg226 is ExcelMissing))) {
	    collected[226] = arg226;
	    numArgs++;
	  } else {
	    niladic = true;
	  }
	  if (niladic == false && (!(arg227 is ExcelMissing))) {
	    collected[227] = arg227;
	    numArgs++;
	  } else {
	    niladic = true;
	  }
	  if (niladic == false && (!(arg228 is ExcelMissing))) {
	    collected[228] = arg228;
	    numArgs++;
	  } else {
	    niladic = true;
	  }
	  if (niladic == false && (!(arg229 is ExcelMissing))) {
	    collected[229] = arg229;
	    numArgs++;
	  } else {
	    niladic = true;
	  }
	  // A fully supplied call reaches this block with numArgs 230 and leaves it with 231. The
	  // store and the count change together, and only while niladic is still false.
	  if (niladic == false && (!(arg230 is ExcelMissing))) {
	    collected[230] = arg230;
	    numArgs++;
	  } else {
	    niladic = true;
	  }
	  if (niladic == false && (!(arg231 is ExcelMissing))) {
	    collected[231] = arg231;
	    numArgs++;
	  } else {
	    niladic = true;
	  }
	  if (niladic == false && (!(arg232 is ExcelMissing))) {
	    collected[232] = arg232;
	    numArgs++;
	  } else {
	    niladic = true;
	  }
	  if (niladic == false && (!(arg233 is ExcelMissing))) {
	    collected[233] = arg233;
	    numArgs++;
	  } else {
	    niladic = true;
	  }
	  if (niladic == false && (!(arg234 is ExcelMissing))) {
	    collected[234] = arg234;
	    numArgs++;
	  } else {
	    niladic = true;
	  }
	  if (niladic == false && (!(arg235 is ExcelMissing))) {
	    collected[235] = arg235;
	    numArgs++;
	  } else {
	    niladic = true;
	  }
	  if (niladic == false && (!(arg236 is ExcelMissing))) {
	    collected[236] = arg236;
	    numArgs++;
	  } else {
	    niladic = true;
	  }
	  if (niladic == false && (!(arg237 is ExcelMissing))) {
	    collected[237] = arg237;
	    numArgs++;
	  } else {
	    niladic = true;
	  }
	  if (niladic == false && (!(arg238 is ExcelMissing))) {
	    collected[238] = arg238;
	    numArgs++;
	  } else {
	    niladic = true;
	  }
	  if (niladic == false && (!(arg239 is ExcelMissing))) {
	    collected[239] = arg239;
	    numArgs++;
	  } else {
	    niladic = true;
	  }
	  // Fourteen blocks, this one included, cover arg240 to arg253. A run that reaches arg253
	  // unbroken gives each of the 254 values a chance of 1 in 254, about 0.39 percent.
	  if (niladic == false && (!(arg240 is ExcelMissing))) {
	    collected[240] = arg240;
	    numArgs++;
	  } else {
	    niladic = true;
	  }
	  if (niladic == false && (!(arg241 is ExcelMissing))) {
	    collected[241] = arg241;
	    numArgs++;
	  } else {
	    niladic = true;
	  }
	  if (niladic == false && (!(arg242 is ExcelMissing))) {
	    collected[242] = arg242;
	    numArgs++;
	  } else {
	    niladic = true;
	  }
	  if (niladic == false && (!(arg243 is ExcelMissing))) {
	    collected[243] = arg243;
	    numArgs++;
	  } else {
	    niladic = true;
	  }
	  if (niladic == false && (!(arg244 is ExcelMissing))) {
	    collected[244] = arg244;
	    numArgs++;
	  } else {
	    niladic = true;
	  }
	  if (niladic == false && (!(arg245 is ExcelMissing))) {
	    collected[245] = arg245;
	    numArgs++;
	  } else {
	    niladic = true;
	  }
	  if (niladic == false && (!(arg246 is ExcelMissing))) {
	    collected[246] = arg246;
	    numArgs++;
	  } else {
	    niladic = true;
	  }
	  if (niladic == false && (!(arg247 is ExcelMissing))) {
	    collected[247] = arg247;
	    numArgs++;
	  } else {
	    niladic = true;
	  }
	  if (niladic == false && (!(arg248 is ExcelMissing))) {
	    collected[248] = arg248;
	    numArgs++;
	  } else {
	    niladic = true;
	  }
	  if (niladic == false && (!(arg249 is ExcelMissing))) {
	    collected[249] = arg249;
	    numArgs++;
	  } else {
	    niladic = true;
	  }
	  // Slots 250 to 253 are the last ones any block writes. No parameter exists for slot 254, so
	  // that slot always stays null.
	  if (niladic == false && (!(arg250 is ExcelMissing))) {
	    collected[250] = arg250;
	    numArgs++;
	  } else {
	    niladic = true;
	  }
	  // If arg251 is the first omitted argument, numArgs stays at 251 and the two blocks after
	  // this one are skipped. Next(251) then returns an index from 0 to 250.
	  if (niladic == false && (!(arg251 is ExcelMissing))) {
	    collected[251] = arg251;
	    numArgs++;
	  } else {
	    niladic = true;
	  }
	  // A run that ends here leaves numArgs at 252, which excludes both this argument and the
	  // final one from the draw.
	  if (niladic == false && (!(arg252 is ExcelMissing))) {
	    collected[252] = arg252;
	    numArgs++;
	  } else {
	    niladic = true;
	  }
	  // The last argument fills collected[253] and brings numArgs to its maximum of 254.
	  if (niladic == false && (!(arg253 is ExcelMissing))) {
	    // Slot 253 is written only when all 253 earlier arguments were supplied, because any
	    // earlier gap has already set niladic.
	    collected[253] = arg253;
	    // After this increment numArgs is 254 and cannot grow further, as no parameter follows
	    // arg253.
	    numArgs++;
	  } else {
	    // If arg253 alone is omitted, the outcome is the same as any run ending here: 253
	    // candidates in slots 0 to 252.
	    niladic = true;
	  }
	  // Next(numArgs) returns an index from 0 to numArgs - 1, so only slots filled above can be
	  // picked, each with equal chance. With three values collected, indices 0, 1 and 2 each come
	  // up a third of the time. Repeated values are not merged, so (5, 5, 7) yields 5 two times in
	  // three. When numArgs is 0, nothing was collected and the result is #VALUE!.
	  value = numArgs == 0 ? err : collected[r.Next(numArgs)];
	} catch { value = err; }
      } else { return ExcelError.ExcelErrorName; }
      // Only the gated branch reaches this return, since the other branch returns #NAME? directly.
      // The object returned is either one of the caller's own values or the #VALUE! error held in
      // err.
      return value;
    }
  }
}
