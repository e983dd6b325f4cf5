/*
 * Excel worksheet functions registered through Excel-DNA: two fuzzy lookups built on
 * pwrSIMILARITY, a family of unit converters, and URL and HTML text helpers. Every function first
 * checks the expired and licensed flags and runs only while expired is false or licensed is true;
 * otherwise it returns #VALUE!. The lookups score each candidate against the lookup text and
 * return a cell or a 1-based position. In the lookups, bad arguments give #VALUE!, no hit gives
 * #N/A and a thrown exception gives #GETTING_DATA. Each converter first maps the source unit to
 * one base unit, then maps that base unit to the target. The web helpers wrap Uri and HttpUtility
 * calls and turn any exception into #N/A.
 */
using System;
using System.Linq;
using ExcelDna.Integration;
using System.Net.Mail;
using System.Net.NetworkInformation;
using System.IO;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using System.Web;
using System.Windows.Forms;
using ExcelDna.IntelliSense;
using System.Security.Cryptography;
using Microsoft.CSharp;
using System.CodeDom.Compiler;
using System.Security.Cryptography.X509Certificates;
using Microsoft.Win32;
using System.Timers;
using System.Numerics;
using WF = System.Windows.Forms;

namespace CalriBex
{
	public static partial class WBFunctions
	{
		#region pwrHLOOKUP

		/// <summary>
		///     Returns the value of the specified cell at a fuzzy match of the supplied lookup.
		/// </summary>
		/// <param name="lookupvalue">a string reference to search for</param>
		/// <param name="tablearray">the range of cells to perform the search</param>
		/// <param name="rowindex">the 1-based row index of the value to return</param>
		/// <param name="strength">a 0-100 number of how strong the match has to be to return (100 is the default)</param>
		/// <param name="width">a 2-5 number of how fine tuned the match needs to be (3 is the default)</param>
		/// <returns>matched text or error</returns>
		[ExcelFunction(Description = "pwrHLOOKUP will return a value in a row and return a cell from given column at" +
			" designated offset.", Category = "QuanoRex", HelpTopic = "https://help.example/excel-functions/" +
			"premium/pwrhlookup/")]
		public static object pwrHLOOKUP([ExcelArgument(AllowReference = true,
			Description = "the value to be searched for in tablearray")] string lookupvalue,
			[ExcelArgument(Description = "the range of cells from which to find the match")] object[,] tablearray,
			[ExcelArgument(Description = "the row containing the data to be returned")] int rowindex,
			[ExcelArgument(Name = "[strength]", Description = "a value between 0 and 100, inclusive (100 is the default)")] int strength = 100,
			[ExcelArgument(Name = "[sensitivity]", Description = "a value between 2 and 5, inclusive (3 is the default)")] int width = 3)
		{
			// A call runs only while expired is false or licensed is true; any other state falls
			// to the else branch and yields #VALUE!.
			if (expired == false || licensed == true)
			{
				// The column count bounds the scan, which runs across the first row of the range
				// with one candidate per column.
				int cols = tablearray.GetLength(1);

				// A strength of 0 counts as omitted and becomes the default 100. Negative or
				// above-100 values are not corrected here; they end in #VALUE! below.
				if (strength == 0)
				{
					strength = 100;
				}

				// An out-of-range width is replaced by 3 rather than rejected, so width 7 behaves
				// exactly like width 3.
				if (width < 2 || width > 5)
				{
					width = 3;
				}

				double relevance;

				try
				{
					if (strength <= 100 && strength > 0)
					{
						// rowindex is 1-based and must name a row inside the range. A value of 0
						// or one past the last row skips the scan and returns #VALUE!.
						if (rowindex > 0 && rowindex <= tablearray.GetLength(0))
						{
							// Converts to the 0-based index the array uses: rowindex 2 reads
							// tablearray[1, i], the row just below the first row.
							rowindex--;

							for (int i = 0; i < cols; i++)
							{
								// Each cell of row 0 is turned into text and scored against
								// lookupvalue. The third argument true and width are passed
								// through to pwrSIMILARITY unchanged.
								relevance = (double)pwrSIMILARITY(lookupvalue, tablearray[0, i].ToString(), true, width);
								// Relevance is scaled by 100 to compare with strength, so a
								// relevance of 0.85 passes strength 85 but not 86. The first
								// column that passes wins, and later columns are never scored.
								if ((relevance * 100) >= strength)
								{
									// The value always comes back as its ToString text, so a
									// numeric cell is returned as a string.
									return string.IsNullOrEmpty(tablearray[rowindex, i].ToString()) ?
										string.Empty : tablearray[rowindex, i].ToString();
								}
							}

							// Every column was scored and none reached strength.
							return ExcelError.ExcelErrorNA;
						}
					}

					// Reached when strength is outside 1-100 or rowindex is out of range.
					return ExcelError.ExcelErrorValue;
				}
				catch
				{
					// Any exception thrown during scoring or ToString, such as one from a null
					// element, becomes #GETTING_DATA instead of propagating to Excel.
					return ExcelError.ExcelErrorGettingData;
				}
			}
			else
			{
				return ExcelError.ExcelErrorValue;
			}
		}
		#endregion

		#region pwrMATCH
		/// <summary>
		///     Returns the 1-based index of the specified cell at a fuzzy match of the supplied lookup.
		/// </summary>
		/// <param name="lookupvalue">a string reference to search for</param>
		/// <param name="tablearray">the range of cells to perform the search</param>
		/// <param name="strength">a 0-100 number of how strong the match has to be to return (100 is the default)</param>
		/// <param name="width">a 2-5 number of how fine tuned the match needs to be (3 is the default)</param>
		/// <param name="bestMatch">set to true if you want the best match, not the first match</param>
		/// <returns>matched row number or error</returns>
		[ExcelFunction(Description = "pwrMATCH will return the row number of the match.", Category = "QuanoRex", HelpTopic = "https://help.example/excel-functions/" +
			"premium/pwrmatch/")]
		public static object pwrMATCH([ExcelArgument(AllowReference = true,
			Description = "the value to be searched for in tablearray")] string lookupvalue,
			[ExcelArgument(Description = "the range of cells from which to find the match")] object[] tablearray,
			[ExcelArgument(Name = "[strength]", Description = "a value between 0 and 100, inclusive (100 is the default)")] int strength = 100,
			[ExcelArgument(Name = "[sensitivity]", Description = "a value between 2 and 5, inclusive (3 is the default)")] int width = 3,
			[ExcelArgument(Name = "[bestmatch]", Description = "set to true to find the best match else the first match will be returned")] bool bestMatch = false)
		{
			// Same gate as the other functions: it runs only while expired is false or licensed is
			// true.
			if (expired == false || licensed == true)
			{
				// bestRelevance starts at 0, so a candidate must score above zero to be recorded.
				// bestMatchRow stays 0-based until it is returned.
				double bestRelevance = 0;
				int bestMatchRow = 0;
				// tablearray is one-dimensional, so its length is the number of candidates, and
				// they are scanned in order.
				int rows = tablearray.GetLength(0);

				if (strength == 0)
				{
					strength = 100;
				}

				if (width < 2 || width > 5)
				{
					width = 3;
				}

				double relevance = 0;

				if (bestMatch == true)
				{
					// In best-match mode any strength the caller passed is replaced by the
					// sentinel -1. The loop then scans every row instead of stopping at the first
					// hit.
					strength = -1;
				}

				try
				{
					// A valid call has either a threshold in 1-100 or the -1 sentinel. Passing -1
					// directly acts as best-match mode, while any other negative strength fails
					// with #VALUE!.
					if ((strength <= 100 && strength > 0) || strength == -1)
					{
						for (int i = 0; i < rows; i++)
						{
							// Each element is converted to text and scored with the same
							// pwrSIMILARITY call that pwrHLOOKUP uses.
							relevance = (double)pwrSIMILARITY(lookupvalue, tablearray[i].ToString(), true, width);

							if (strength != -1 && (relevance * 100) >= strength)
							{
								// return early in a non best-match scenario
								return i + 1;
							}
							else if (strength == -1 && bestRelevance < relevance)
							{
								// or save off the best match in a best-match scenario
								bestRelevance = relevance;
								// Only a strictly higher score replaces the saved row, so ties
								// keep the earliest one: scores 0.6, 0.9, 0.9 give row 2.
								bestMatchRow = i;
							}
						}
						// A best score of 0 means nothing matched and falls through to #N/A. In
						// threshold mode bestRelevance is never updated, so this branch is not
						// taken there.
						if (bestRelevance > 0)
						{
							// Converts to Excel's 1-based position.
							return bestMatchRow + 1;
						}
						return ExcelError.ExcelErrorNA;
					}

					return ExcelError.ExcelErrorValue;
				}
				catch
				{
					// Exceptions from scoring or ToString surface as #GETTING_DATA.
					return ExcelError.ExcelErrorGettingData;
				}
			}
			else
			{
				return ExcelError.ExcelErrorValue;
			}
		}
		#endregion

		#region pwrConvert

		/// <summary>
		/// Feet are the base unit: the first switch converts the source value into feet and the
		/// second converts feet into the target. Unit codes are matched case-insensitively through
		/// ToUpper. An unlisted source leaves baseunits at 0 and an unlisted target leaves target
		/// at 0, so either one returns 0 rather than an error. Example: 1 KM becomes 5280 /
		/// 1.609344 ≈ 3280.84 feet, and MI then divides by 5280 for ≈ 0.6214.
		/// </summary>
		[ExcelFunction(Description = "pwrCONVERTDISTANCE will convert the numerical original value from the " +
			"source unit to the target unit.", Category = "QuanoRex",
			HelpTopic = "https://help.example/excel-functions/" +
			"premium/pwrconvertdistance/")]
		public static object pwrCONVERTDISTANCE([ExcelArgument(Description = "the original value")] double original,
		  [ExcelArgument(Description = "the unit of distance for the original value")] string sourceunit,
		  [ExcelArgument(Description = "the unit of distnace you are converting to")] string targetunit)
		{
			if (expired == false || licensed == true)
			{
				double baseunits = 0;
				double target = 0;
				switch (sourceunit.ToUpper())
				{
					case "IN":
						baseunits = original / 12;
						break;
					case "FT":
						baseunits = original;
						break;
					case "YD":
						baseunits = original * 3;
						break;
					case "MI":
						baseunits = original * 5280;
						break;
					case "M":
						// Metric units go through miles: divide by their count per mile (1609.344
						// for M), then multiply by 5280 feet per mile. CM, MM, MU and NM scale
						// that per-mile divisor by further powers of ten.
						baseunits = (original / 1609.344) * 5280;
						break;
					case "KM":
						baseunits = (original / 1.609344) * 5280;
						break;
					case "CM":
						baseunits = (original / 160934.4) * 5280;
						break;
					case "MM":
						baseunits = (original / 1609344) * 5280;
						break;
					case "MU":
						baseunits = (original / 1609344000) * 5280;
						break;
					case "NM":
						baseunits = (original / 1609344000000) * 5280;
						break;
					case "LY":
						// The LY factor is 299792458 multiplied by the seconds in 365.25 days,
						// which gives metres, and 5280 / 1609.344 then converts metres to feet.
						baseunits = (original * 299792458) * 365.25 * 24 * 60 * 60 * (5280 / 1609.344);
						break;
				}

				switch (targetunit.ToUpper())
				{
					case "IN":
						target = baseunits * 12;
						break;
					case "FT":
						target = baseunits;
						break;
					case "YD":
						target = baseunits / 3;
						break;
					case "MI":
						target = baseunits / 5280;
						break;
					case "M":
						target = (baseunits / 5280) * 1609.344;
						break;
					case "KM":
						target = (baseunits / 5280) * 1.609344;
						break;
					case "CM":
						target = (baseunits / 5280) * 160934.4;
						break;
					case "MM":
						target = (baseunits / 5280) * 1609344;
						break;
					case "MU":
						target = (baseunits / 5280) * 1609344000;
						break;
					case "NM":
						target = (baseunits / 5280) * 1609344000000;
						break;
					case "LY":
						// 9.4607304725808E+15 equals 299792458 × 365.25 × 86400, so dividing by it
						// and by 5280 / 1609.344 inverts the LY source case.
						target = (baseunits / 9.4607304725808E+15) / (5280 / 1609.344);
						break;
				}

				return target;
			}
			return ExcelError.ExcelErrorValue;
		}
		/// <summary>
		/// Days are the base unit, and a year is fixed at 365.25 days. Most units are linear
		/// scalings. DOG and CAT instead use a piecewise curve in years: a quadratic up to a
		/// breakpoint, then a straight line. Example: 2 WK is 14 days, and HR multiplies by 24 for
		/// 336.
		/// </summary>
		[ExcelFunction(Description = "pwrCONVERTTIME will convert the numerical original value from the " +
			"source unit to the target unit.", Category = "QuanoRex",
			HelpTopic = "https://help.example/excel-functions/" +
			"premium/pwrconverttime/")]
		public static object pwrCONVERTTIME([ExcelArgument(Description = "the original value")] double original,
		  [ExcelArgument(Description = "the unit of time for the original value")] string sourceunit,
		  [ExcelArgument(Description = "the unit of time you are converting to")] string targetunit)
		{
			if (expired == false || licensed == true)
			{
				double baseunits = 0;
				double target = 0;
				// calc holds the elapsed years used by the DOG and CAT target curves.
				double calc = 0;
				switch (sourceunit.ToUpper())
				{
					case "YR":
						baseunits = original * 365.25;
						break;
					case "MO":
						// A month is 365.25 / 12 = 30.4375 days, the same divisor the MO target
						// case uses, so MO round-trips exactly.
						baseunits = (original * 365.25) / 12;
						break;
					case "LMO":
						// LMO uses the same fixed day length, 29.53059, in both directions.
						baseunits = original * 29.53059;
						break;
					case "WK":
						baseunits = original * 7;
						break;
					case "DAY":
						baseunits = original;
						break;
					case "HR":
						baseunits = original / 24;
						break;
					case "MIN":
						baseunits = (original / 60) / 24;
						break;
					case "SEC":
						baseunits = ((original / 60) / 60) / 24;
						break;
					case "MIL":
						baseunits = (((original / 1000) / 60) / 60) / 24;
						break;
					case "MIC":
						baseunits = ((((original / 1000) / 1000) / 60) / 60) / 24;
						break;
					case "NAN":
						baseunits = (((((original / 1000) / 1000) / 1000) / 60) / 60) / 24;
						break;
					case "DOG":
						// Above the curve's value at the breakpoint, every 5.5 units add one year
						// on top of the 738.742225 days (2.022565982 years) reached at the
						// breakpoint.
						if (original > 25.4483499984207)
						{
							original = original - 25.4483499984207;
							baseunits = 738.742225 + (original / 5.5 * 365.25);
						}
						else
						{
							// Below the breakpoint this is the quadratic formula solving -3.5004y²
							// + 19.662y = original for y years: 386.594244 is 19.662² and 14.0016
							// is 4 × 3.5004. Example: 16.1616 gives sqrt(160.306) ≈ 12.6612, then
							// (-19.662 + 12.6612) / -7.0008 = 1 year, or 365.25 days.
							baseunits = ((-19.662 + Math.Sqrt(386.59424399999995 - (-14.0016 * -original)))
								/ (-7.0008)) * 365.25;
						}
						break;
					case "CAT":
						// Same shape as DOG with its own constants: 299.809225 is 17.315² and
						// 10.4948 is 4 × 2.6237. Past the breakpoint, the line adds one year per
						// 4.5 units beyond 772.2835093 days.
						if (original > 24.8810750009309)
						{
							original = original - 24.8810750009309;
							baseunits = 772.2835093 + (original / 4.5 * 365.25);
						}
						else
						{
							baseunits = ((-17.315 + Math.Sqrt(299.809225 - (-10.4948 * -original))) / (-5.2474)) * 365.25;
						}
						break;
				}

				switch (targetunit.ToUpper())
				{
					case "YR":
						target = baseunits / 365.25;
						break;
					case "MO":
						target = baseunits / 30.4375;
						break;
					case "LMO":
						target = baseunits / 29.53059;
						break;
					case "WK":
						target = baseunits / 7;
						break;
					case "DAY":
						target = baseunits;
						break;
					case "HR":
						target = baseunits * 24;
						break;
					case "MIN":
						target = (baseunits * 60) * 24;
						break;
					case "SEC":
						target = (baseunits * 60) * 60 * 24;
						break;
					case "MIL":
						target = (baseunits * 1000) * 60 * 60 * 24;
						break;
					case "MIC":
						target = ((baseunits * 1000) * 1000) * 60 * 60 * 24;
						break;
					case "NAN":
						target = (((baseunits * 1000) * 1000) * 1000) * 60 * 60 * 24;
						break;
					case "DOG":
						// Converts days to years. The breakpoint 2.022565982 is where the
						// quadratic meets the line, and the curve's value there, 25.4483499984207,
						// is the threshold the DOG source case tests.
						calc = baseunits / 365.25;
						if (calc <= 2.022565982)
						{
							// Example: 1 year gives -3.5004 + 19.662 = 16.1616, the value the
							// source case maps back to 365.25 days.
							target = -3.5004 * (calc * calc) + 19.662 * calc;
						}
						else
						{
							calc -= 2.022565982;
							target = 25.4483499984207 + (calc * 5.5);
						}
						break;
					case "CAT":
						calc = baseunits / 365.25;
						// At 2.114397014 years the quadratic reaches 24.8810750009309, the
						// threshold the CAT source case tests, so both directions switch branches
						// at the same point.
						if (calc <= 2.114397014)
						{
							target = (-2.6237 * (calc * calc)) + (17.315 * calc);
						}
						else
						{
							calc -= 2.114397014;
							target = 24.8810750009309 + (calc * 4.5);
						}
						break;
				}

				return target;
			}
			return ExcelError.ExcelErrorValue;
		}
		/// <summary>
		/// Litres are the base unit. Most customary units go through GAL, 3.785411784 litres, by
		/// dividing by their count per gallon: 768 TSP, 256 TBS, 128 OZ, 16 CUP, 8 PINT, 4 QT.
		/// Unlisted codes give 0, as in the other converters. Example: 2 CUP is 2 / 16 ×
		/// 3.785411784 ≈ 0.4732 litres, and ML multiplies by 1000 for ≈ 473.18.
		/// </summary>
		[ExcelFunction(Description = "pwrCONVERTVOLUME will convert the numerical original value from the " +
			"source unit to the target unit.", Category = "QuanoRex",
			HelpTopic = "https://help.example/excel-functions/" +
			"premium/pwrconvertvolume/")]
		public static object pwrCONVERTVOLUME([ExcelArgument(Description = "the original value")] double original,
		  [ExcelArgument(Description = "the unit of volume for the original value")] string sourceunit,
		  [ExcelArgument(Description = "the unit of volume you are converting to")] string targetunit)
		{
			if (expired == false || licensed == true)
			{
				double baseunits = 0;
				double target = 0;
				switch (sourceunit.ToUpper())
				{
					case "TSP":
						baseunits = (original / 768) * 3.785411784;
						break;
					case "TBS":
						baseunits = (original / 256) * 3.785411784;
						break;
					case "OZ":
						baseunits = (original / 128) * 3.785411784;
						break;
					case "CUP":
						baseunits = (original / 16) * 3.785411784;
						break;
					case "PINT":
						baseunits = (original / 8) * 3.785411784;
						break;
					case "PNTK":
						// PNTK uses a fixed count per gallon, 6.66139347703191, in both
						// directions.
						baseunits = (original / 6.66139347703191) * 3.785411784;
						break;
					case "PNTD":
						// PNTD and QTD are defined in CI units: the value is multiplied by
						// 33.6003125 (or 67.200625 for QTD), then divided by the 231 CI in a
						// gallon.
						baseunits = ((original * 33.6003125) / 231) * 3.785411784;
						break;
					case "QT":
						baseunits = (original / 4) * 3.785411784;
						break;
					case "QTD":
						baseunits = ((original * 67.200625) / 231) * 3.785411784;
						break;
					case "GAL":
						baseunits = original * 3.785411784;
						break;
					case "L":
						baseunits = original;
						break;
					// CC and ML share the same factor of 1000 per litre.
					case "CC":
						baseunits = original / 1000;
						break;
					case "ML":
						baseunits = original / 1000;
						break;
					case "CI":
						baseunits = (original / 231) * 3.785411784;
						break;
				}

				switch (targetunit.ToUpper())
				{
					case "TSP":
						target = (baseunits / 3.785411784) * 768;
						break;
					case "TBS":
						target = (baseunits / 3.785411784) * 256;
						break;
					case "OZ":
						target = (baseunits / 3.785411784) * 128;
						break;
					case "CUP":
						target = (baseunits / 3.785411784) * 16;
						break;
					case "PINT":
						target = (baseunits / 3.785411784) * 8;
						break;
					case "PNTK":
						target = (baseunits / 3.785411784) * 6.66139347703191;
						break;
					case "PNTD":
						target = ((baseunits / 3.785411784) * 231) / 33.6003125;
						break;
					case "QT":
						target = (baseunits / 3.785411784) * 4;
						break;
					case "QTD":
						target = ((baseunits / 3.785411784) * 231) / 67.200625;
						break;
					case "GAL":
						target = baseunits / 3.785411784;
						break;
					case "L":
						target = baseunits;
						break;
					case "CC":
						target = baseunits * 1000;
						break;
					case "ML":
						target = baseunits * 1000;
						break;
					case "CI":
						// Dividing by 3.785411784 / 231 is the same as multiplying the gallon
						// count by 231.
						target = baseunits / (3.785411784 / 231);
						break;
				}

				return target;
			}
			return ExcelError.ExcelErrorValue;
		}
		/// <summary>
		/// Kilograms are the base unit. Each source factor is the unit's mass in kilograms, and
		/// each target case divides by that same factor. Example: 2 LB is 0.90718474 kg, and G
		/// divides by 1/1000 for 907.18474.
		/// </summary>
		[ExcelFunction(Description = "pwrCONVERTWEIGHT will convert the numerical original value from the " +
			"source unit to the target unit.", Category = "QuanoRex",
			HelpTopic = "https://help.example/excel-functions/" +
			"premium/pwrconvertweight/")]
		public static object pwrCONVERTWEIGHT([ExcelArgument(Description = "the original value")] double original,
		  [ExcelArgument(Description = "the unit of weight for the original value")] string sourceunit,
		  [ExcelArgument(Description = "the unit of weight you are converting to")] string targetunit)
		{
			if (expired == false || licensed == true)
			{
				double baseunits = 0.0;
				double target = 0;
				switch (sourceunit.ToUpper())
				{
					case "MCG":
						// The .0 forces floating-point division. With integers, 1 / 1000000000
						// would be 0 and would zero out the value.
						baseunits = original * (1 / 1000000000.0);
						break;
					case "G":
						baseunits = original * (1 / 1000.0);
						break;
					case "KG":
						baseunits = original;
						break;
					case "MG":
						baseunits = original * (1 / 1000000.0);
						break;
					case "LB":
						baseunits = original * 0.45359237;
						break;
					case "TON":
						baseunits = original * 907.18474;
						break;
					case "OZ":
						baseunits = original * 0.028349523125;
						break;
					case "CT":
						baseunits = original * 0.0002;
						break;
				}

				switch (targetunit.ToUpper())
				{
					case "MCG":
						target = baseunits / (1 / 1000000000.0);
						break;
					case "G":
						target = baseunits / (1 / 1000.0);
						break;
					case "KG":
						target = baseunits;
						break;
					case "MG":
						target = baseunits / (1 / 1000000.0);
						break;
					case "LB":
						target = baseunits / 0.45359237;
						break;
					case "TON":
						target = baseunits / 907.18474;
						break;
					case "OZ":
						target = baseunits / 0.028349523125;
						break;
					case "CT":
						target = baseunits / 0.0002;
						break;
				}

				return target;
			}
			return ExcelError.ExcelErrorValue;
		}
		/// <summary>
		/// Celsius is the base: F subtracts 32 and scales by 5/9, while K subtracts 273.15.
		/// Example: 212 F gives 100 C, and the K target adds 273.15 for 373.15.
		/// </summary>
		[ExcelFunction(Description = "pwrCONVERTTEMP will convert the numerical original value from the " +
			"source unit to the target unit.", Category = "QuanoRex",
			HelpTopic = "https://help.example/excel-functions/" +
			"premium/pwrconvertemp/")]
		public static object pwrCONVERTTEMP([ExcelArgument(Description = "the original value")] double original,
		  [ExcelArgument(Description = "the unit of temperature for the original value")] string sourceunit,
		  [ExcelArgument(Description = "the unit of temperature you are converting to")] string targetunit)
		{
			if (expired == false || licensed == true)
			{
				double baseunits = 0;
				double target = 0;
				switch (sourceunit.ToUpper())
				{
					case "C":
						baseunits = original;
						break;
					case "F":
						// 5 / 9.0 keeps the division in double; with integers, 5 / 9 would be 0.
						baseunits = (original - 32) * (5 / 9.0);
						break;
					case "K":
						baseunits = original - 273.15;
						break;
				}

				switch (targetunit.ToUpper())
				{
					case "C":
						target = baseunits;
						break;
					case "F":
						target = baseunits * (9 / 5.0) + 32;
						break;
					case "K":
						target = baseunits + 273.15;
						break;
				}

				return target;
			}
			return ExcelError.ExcelErrorValue;
		}
		/// <summary>
		/// Kilowatts are the base unit. SI multiples scale by powers of 1000, and the other codes
		/// use fixed factors per kilowatt. Example: 3 HP is 3 × 0.7456998715822701 ≈ 2.2371 kW, and
		/// W divides by 0.001 for ≈ 2237.1.
		/// </summary>
		[ExcelFunction(Description = "pwrCONVERTPOWER will convert the numerical original value from the " +
			"source unit to the target unit.", Category = "QuanoRex",
			HelpTopic = "https://help.example/excel-functions/" +
			"premium/pwrconvertpower/")]
		public static object pwrCONVERTPOWER([ExcelArgument(Description = "the original value")] double original,
		  [ExcelArgument(Description = "the unit of power for the original value")] string sourceunit,
		  [ExcelArgument(Description = "the unit of power you are converting to")] string targetunit)
		{
			if (expired == false || licensed == true)
			{
				double baseunits = 0;
				double target = 0;
				switch (sourceunit.ToUpper())
				{
					case "HP":
						baseunits = original * 0.7456998715822701;
						break;
					case "W":
						baseunits = original * 0.001;
						break;
					case "KW":
						baseunits = original;
						break;
					case "MW":
						baseunits = original * 1000;
						break;
					case "GW":
						baseunits = original * 1000000;
						break;
					case "TW":
						baseunits = original * 1000000000;
						break;
					case "PW":
						baseunits = original * 1000000000000;
						break;
					case "EW":
						baseunits = original * 1000000000000000;
						break;
					case "MLW":
						baseunits = original * (1 / 1000000.0);
						break;
					case "BTUH":
						baseunits = original * 0.000293071070172222;
						break;
					case "JH":
						// JH and EH divide on the way in and multiply on the way out, so 1 kW
						// becomes 3600000 JH.
						baseunits = original / 3600000;
						break;
					case "EH":
						baseunits = original / 36000000000000;
						break;
				}

				switch (targetunit.ToUpper())
				{
					case "HP":
						target = baseunits / 0.7456998715822701;
						break;
					case "W":
						target = baseunits / 0.001;
						break;
					case "KW":
						target = baseunits;
						break;
					case "MW":
						target = baseunits / 1000;
						break;
					case "GW":
						target = baseunits / 1000000;
						break;
					case "TW":
						target = baseunits / 1000000000;
						break;
					case "PW":
						target = baseunits / 1000000000000;
						break;
					case "EW":
						target = baseunits / 1000000000000000;
						break;
					case "MLW":
						target = baseunits / (1 / 1000000.0);
						break;
					case "BTUH":
						target = baseunits / 0.000293071070172222;
						break;
					case "JH":
						target = baseunits * 3600000;
						break;
					case "EH":
						target = baseunits * 36000000000000;
						break;
				}

				return target;
			}
			return ExcelError.ExcelErrorValue;
		}
		/// <summary>
		/// The base unit is the kilobyte of 1024 bytes, and every factor is a power of two. BYTE is
		/// 1/1024 and BIT is 1/8192. Each larger prefix multiplies by 1024, and each bit unit is
		/// one eighth of the matching byte unit. Example: 1 GB is 1048576 KB, and MBIT divides by
		/// 128 for 8192.
		/// </summary>
		[ExcelFunction(Description = "pwrCONVERTSTORAGE will convert the numerical original value from the " +
			"source unit to the target unit.", Category = "QuanoRex",
			HelpTopic = "https://help.example/excel-functions/" +
			"premium/pwrconvertstorage/")]
		public static object pwrCONVERTSTORAGE([ExcelArgument(Description = "the original value")] double original,
		  [ExcelArgument(Description = "the unit of storage for the original value")] string sourceunit,
		  [ExcelArgument(Description = "the unit of storage you are converting to")] string targetunit)
		{
			if (expired == false || licensed == true)
			{
				double baseunits = 0;
				double target = 0;
				switch (sourceunit.ToUpper())
				{
					case "BIT":
						baseunits = original * 0.0001220703125;
						break;
					case "KBIT":
						baseunits = original * 0.125;
						break;
					case "MBIT":
						baseunits = original * 128;
						break;
					case "GBIT":
						baseunits = original * 131072;
						break;
					case "TBIT":
						baseunits = original * 134217728;
						break;
					case "PBIT":
						baseunits = original * 137438953472;
						break;
					case "EBIT":
						baseunits = original * 140737488355328;
						break;
					case "BYTE":
						baseunits = original * 0.0009765625;
						break;
					case "KB":
						baseunits = original;
						break;
					case "MB":
						baseunits = original * 1024;
						break;
					case "GB":
						baseunits = original * 1048576;
						break;
					case "TB":
						baseunits = original * 1073741824;
						break;
					case "PB":
						baseunits = original * 1099511627776;
						break;
					case "EB":
						baseunits = original * 1125899906842624;
						break;
					case "ZB":
						baseunits = original * 1152921504606846976;
						break;
					case "YB":
						// 2^70 is too large for ulong, so this factor is written as a double
						// literal; the smaller factors fit in long.
						baseunits = original * 1180591620717411303424.0;
						break;
				}

				switch (targetunit.ToUpper())
				{
					case "BIT":
						target = baseunits / 0.0001220703125;
						break;
					case "KBIT":
						target = baseunits / 0.125;
						break;
					case "MBIT":
						target = baseunits / 128;
						break;
					case "GBIT":
						target = baseunits / 131072;
						break;
					case "TBIT":
						target = baseunits / 134217728;
						break;
					case "PBIT":
						target = baseunits / 137438953472;
						break;
					case "EBIT":
						target = baseunits / 140737488355328;
						break;
					case "BYTE":
						target = baseunits / 0.0009765625;
						break;
					case "KB":
						target = baseunits;
						break;
					case "MB":
						target = baseunits / 1024;
						break;
					case "GB":
						target = baseunits / 1048576;
						break;
					case "TB":
						target = baseunits / 1073741824;
						break;
					case "PB":
						target = baseunits / 1099511627776;
						break;
					case "EB":
						target = baseunits / 1125899906842624;
						break;
					case "ZB":
						target = baseunits / 1152921504606846976;
						break;
					case "YB":
						target = baseunits / 1180591620717411303424.0;
						break;
				}

				return target;
			}
			return ExcelError.ExcelErrorValue;
		}
		#endregion

		#region url/html functions
		/// <summary>
		/// Uri.EscapeUriString percent-escapes characters not allowed in a URI and leaves reserved
		/// characters such as / and ? in place. Any exception it throws, for example on null input,
		/// comes back as #N/A.
		/// </summary>
		[ExcelFunction(Description = "pwrURLESCAPE will convert a URL string into its escaped equivalent.", Category = "QuanoRex",
			HelpTopic = "https://help.example/excel-functions/web-assistant/pwrurlescape/")]
		public static object pwrURLESCAPE([ExcelArgument(Description = "the string to escape")] string text)
		{
			if (expired == false || licensed == true)
			{
				try
				{
					return (Uri.EscapeUriString(text));
				}
				catch
				{
					return ExcelError.ExcelErrorNA;
				}
			}
			return ExcelError.ExcelErrorValue;
		}

		[ExcelFunction(Description = "pwrURLUNESCAPE will unescape a URL string into a readable form.", Category = "QuanoRex",
			HelpTopic = "https://help.example/excel-functions/web-assistant/pwrurlunescape/")]
		public static object pwrURLUNESCAPE([ExcelArgument(Description = "the string to unescape")] string text)
		{
			if (expired == false || licensed == true)
			{
				try
				{
					// UnescapeDataString decodes every percent-escaped sequence in the text.
					return (Uri.UnescapeDataString(text));
				}
				catch
				{
					return ExcelError.ExcelErrorNA;
				}
			}
			return ExcelError.ExcelErrorValue;
		}

		[ExcelFunction(Description = "pwrURLENCODE will do a URL-encoding on a string.", Category = "QuanoRex",
			HelpTopic = "https://help.example/excel-functions/web-assistant/pwrurlencode/")]
		public static object pwrURLENCODE([ExcelArgument(Description = "the string to encode")] string text)
		{
			if (expired == false || licensed == true)
			{
				try
				{
					// HttpUtility.UrlEncode writes spaces as + rather than %20, so its output
					// differs from pwrURLESCAPE for the same text.
					return (HttpUtility.UrlEncode(text));
				}
				catch
				{
					return ExcelError.ExcelErrorNA;
				}
			}
			return ExcelError.ExcelErrorValue;
		}

		[ExcelFunction(Description = "pwrURLUNENCODE will decode a string and return the decoded string.", Category = "QuanoRex",
			HelpTopic = "https://help.example/excel-functions/web-assistant/pwrurlunencode/")]
		public static object pwrURLUNENCODE([ExcelArgument(Description = "the string to decode")] string text)
		{
			if (expired == false || licensed == true)
			{
				try
				{
					// UrlDecode turns + back into a space as well as decoding percent escapes.
					return (HttpUtility.UrlDecode(text));
				}
				catch
				{
					return ExcelError.ExcelErrorNA;
				}
			}
			return ExcelError.ExcelErrorValue;
		}
		/// <summary>
		/// The text is parsed as a Uri, and the urlpart code, matched case-insensitively, picks one
		/// of its properties. An unknown code returns the string as it was given. Text that Uri
		/// cannot parse throws and comes back as #N/A.
		/// </summary>
		[ExcelFunction(Description = "pwrURLPART will return the requested section of the URL.", Category = "QuanoRex",
			HelpTopic = "https://help.example/excel-functions/web-assistant/pwrurlpart/")]
		public static object pwrURLPART([ExcelArgument(Description = "the full URL")] string text,
		  [ExcelArgument(Description = "the element of the URL needed")] string urlpart)
		{
			if (expired == false || licensed == true)
			{
				try
				{
					string retval = "";
					Uri url = new Uri(text);
					// Only absolute URIs are split; otherwise retval stays empty and an empty
					// string is returned.
					if (url.IsAbsoluteUri)
					{
						switch (urlpart.ToUpper())
						{
							case "PAGE":
								// FileInfo is used only to take the last path segment: a path of
								// /docs/page.html gives page.html.
								string absolutePath = url.AbsolutePath;
								FileInfo oFile = new FileInfo(absolutePath);
								retval = oFile.Name;
								break;
							case "AUTH":
								retval = url.Authority;
								break;
							case "PATH":
								retval = url.AbsolutePath;
								break;
							case "URI":
								retval = url.AbsoluteUri;
								break;
							case "DNS":
								retval = url.DnsSafeHost;
								break;
							case "FRAG":
								retval = url.Fragment;
								break;
							case "HOST":
								retval = url.Host;
								break;
							case "LOC":
								retval = url.LocalPath;
								break;
							case "PQ":
								retval = url.PathAndQuery;
								break;
							case "PORT":
								// The port is returned as text like the other parts. When the URL
								// has no explicit port, Uri reports the scheme's default, such as
								// 443 for https.
								retval = url.Port.ToString();
								break;
							case "Q":
								retval = url.Query;
								break;
							case "SCH":
								retval = url.Scheme;
								break;
							case "UINF":
								retval = url.UserInfo;
								break;
							default:
								// Any code not listed above falls back to the unmodified input
								// string.
								retval = url.OriginalString;
								break;
						}
					}
					return retval;
				}
				catch
				{
					return ExcelError.ExcelErrorNA;
				}
			}
			return ExcelError.ExcelErrorValue;
		}

		[ExcelFunction(Description = "pwrHTMLENCODE will perform an HTML encoding on the supplied string.", Category = "QuanoRex",
			HelpTopic = "https://help.example/excel-functions/web-assistant/pwrhtmlencode/")]
		public static object pwrHTMLENCODE([ExcelArgument(Description = "the string to encode")] string text)
		{
			if (expired == false || licensed == true)
			{
				try
				{
					// HtmlEncode turns characters such as <, > and & into entities.
					return HttpUtility.HtmlEncode(text);
				}
				catch
				{
					return ExcelError.ExcelErrorNA;
				}
			}
			return ExcelError.ExcelErrorValue;
		}

		[ExcelFunction(Description = "pwrHTMLUNENCODE will decode an HTML-encoded string.", Category = "QuanoRex",
			HelpTopic = "https://help.example/excel-functions/web-assistant/pwrhtmlunencode/")]
		public static object pwrHTMLUNENCODE([ExcelArgument(Description = "the HTML encoded string")] string text)
		{
			if (expired == false || licensed == true)
			{
				try
				{
					// HtmlDecode turns named and numeric entities back into characters.
					return HttpUtility.HtmlDecode(text);
				}
				catch
				{
					return ExcelError.ExcelErrorNA;
				}
			}
			return ExcelError.ExcelErrorValue;
		}
		#endregion

	}
}
