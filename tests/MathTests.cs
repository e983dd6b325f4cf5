/*
 * Checks the math, bitwise, complex-number, date and workbook functions through Run, using Number
 * for results compared to a fixed number of decimal places.
 */
using Xunit;
using static CalriBex.Example.Program;
using static CalriBex.Tests.FunctionTests;

namespace CalriBex.Tests
{
    public class MathTests
    {
        [Fact]
        public void Trigonometry()
        {
            // pwrACOT(1) is π/4.
            Assert.Equal(0.785398, Number(Run("pwrACOT", "1")), 6);
            Assert.Equal(0.346574, Number(Run("pwrACOTH", "3")), 6);
            Assert.Equal(-0.346574, Number(Run("pwrACOTH", "-3")), 6);
            // pwrACOTH is odd, and an argument with absolute value at most 1 gives #NUM!.
            Assert.Equal("#NUM!", Run("pwrACOTH", "1"));
            Assert.Equal("#NUM!", Run("pwrACOTH", "-0.5"));
            Assert.Equal(0.642093, Number(Run("pwrCOT", "1")), 6);
            Assert.Equal(1.313035, Number(Run("pwrCOTH", "1")), 6);
            Assert.Equal(1.188395, Number(Run("pwrCSC", "1")), 6);
            Assert.Equal(0.850918, Number(Run("pwrCSCH", "1")), 6);
            Assert.Equal(1.850816, Number(Run("pwrSEC", "1")), 6);
            Assert.Equal(0.648054, Number(Run("pwrSECH", "1")), 6);
        }

        [Fact]
        public void RoundsToMultiples()
        {
            // Significance 1 by default; with mode 1, negative numbers round away from zero for
            // CEILING (-6) and toward zero for FLOOR (-4).
            Assert.Equal("5", Run("pwrCEILING.MATH", "4.3"));
            Assert.Equal("-6", Run("pwrCEILING.MATH", "-4.3", "2", "1"));
            Assert.Equal("4", Run("pwrFLOOR.MATH", "4.7"));
            Assert.Equal("-4", Run("pwrFLOOR.MATH", "-4.3", "2", "1"));
        }

        [Fact]
        public void ConvertsBasesAndRomanNumerals()
        {
            // Lower-case numerals are read, and a wrong order such as IM is refused.
            Assert.Equal("1990", Run("pwrARABIC", "mcmxc"));
            Assert.Equal("#VALUE!", Run("pwrARABIC", "IM"));
            // Padding to 4 digits comes after the minus sign; 0 with no length is a single 0.
            Assert.Equal("00FF", Run("pwrBASE", "255", "16", "4"));
            Assert.Equal("-00FF", Run("pwrBASE", "-255", "16", "4"));
            Assert.Equal("0", Run("pwrBASE", "0", "2"));
            Assert.Equal("0000", Run("pwrBASE", "0", "2", "4"));
            Assert.Equal("#VALUE!", Run("pwrBASE", "5", "37"));
            Assert.Equal("255", Run("pwrDECIMAL", "ff", "16"));
            Assert.Equal("#VALUE!", Run("pwrDECIMAL", "G", "16"));
        }

        [Fact]
        public void CountsCombinationsAndBuildsUnitMatrix()
        {
            // pwrCOMBINA(4,3) counts C(6,3) = 20 combinations with repetition.
            Assert.Equal("20", Run("pwrCOMBINA", "4", "3"));
            Assert.Equal("1", Run("pwrCOMBINA", "0", "0"));
            Assert.Equal("#NUM!", Run("pwrCOMBINA", "2", "3"));
            // 34! does not fit a long: the overflow ends in the error value, not a wrong number.
            Assert.Equal("#VALUE!", Run("pwrCOMBINA", "30", "5"));
            // The unit matrix is shown as rows on separate lines with tab-separated cells, so the
            // expected text uses the platform's new line.
            Assert.Equal("1\t0\n0\t1".Replace("\n", System.Environment.NewLine), Run("pwrMUNIT", "2"));
            Assert.Equal("#VALUE!", Run("pwrMUNIT", "-1"));
        }

        [Fact]
        public void ComputesBitwise()
        {
            // 13 is 01101 and 25 is 11001, so AND gives 01001 = 9, OR gives 11101 = 29 and XOR
            // gives 10100 = 20.
            Assert.Equal("9", Run("pwrBITAND", "13", "25"));
            Assert.Equal("29", Run("pwrBITOR", "13", "25"));
            Assert.Equal("20", Run("pwrBITXOR", "13", "25"));
            Assert.Equal("16", Run("pwrBITLSHIFT", "4", "2"));
            Assert.Equal("3", Run("pwrBITRSHIFT", "13", "2"));
            Assert.Equal("#VALUE!", Run("pwrBITAND", "-1", "2"));
            // 32-bit masks, whose product does not fit a long.
            Assert.Equal("4294967295", Run("pwrBITAND", "4294967295", "4294967295"));
            Assert.Equal("4294967295", Run("pwrBITOR", "4294967295", "4294967295"));
            Assert.Equal("0", Run("pwrBITXOR", "4294967295", "4294967295"));
            // A negative count shifts the other way.
            Assert.Equal("4", Run("pwrBITLSHIFT", "16", "-2"));
            Assert.Equal("64", Run("pwrBITRSHIFT", "16", "-2"));
        }

        [Fact]
        public void ComputesComplexNumbers()
        {
            // The result keeps the input's suffix, i or j, and drops a zero imaginary part, as for
            // 1 and 0.
            Assert.Equal("-0.489056259041294+1.40311925062204i", Run("pwrIMSINH", "1+2i"));
            Assert.Equal("1.54308063481524", Run("pwrIMCOSH", "1"));
            Assert.Equal("0", Run("pwrIMTAN", "0"));
            Assert.Equal("-0.761594155955765j", Run("pwrIMTAN", "-j"));
            Assert.Equal("-0.00373971037633696+0.996757796569358j", Run("pwrIMCOT", "2-3j"));
            Assert.Equal("-0.850918128239322i", Run("pwrIMCSC", "i"));
            Assert.Equal("-1.18839510577812i", Run("pwrIMCSCH", "i"));
            Assert.Equal("1.85081571768093", Run("pwrIMSEC", "1"));
            Assert.Equal("0.648054273663885", Run("pwrIMSECH", "1"));
            Assert.Equal("#VALUE!", Run("pwrIMSEC", "abc"));
            // 3+4 has no imaginary unit and is refused.
            Assert.Equal("#VALUE!", Run("pwrIMSECH", "3+4"));
        }

        [Fact]
        public void CountsDays()
        {
            // The dates go in as text because "2021-03-15" is no number; there are 28 days from 1
            // February to 1 March 2021, and 14 more to 15 March, giving 42.
            Assert.Equal("42", Run("pwrDAYS", "2021-03-15", "2021-02-01"));
            Assert.Equal("#VALUE!", Run("pwrDAYS", "x", "2021-02-01"));
            // 3 January 2021 is a Sunday in ISO week 53 of 2020, and the Mondays 4 January 2021
            // and 29 December 2008 each start ISO week 1.
            Assert.Equal("53", Run("pwrISOWEEKNUM", "2021-01-03"));
            Assert.Equal("1", Run("pwrISOWEEKNUM", "2021-01-04"));
            Assert.Equal("1", Run("pwrISOWEEKNUM", "2008-12-29"));
        }

        [Fact]
        public void ComputesGrowthPeriodsAndRates()
        {
            // ln(2200/2000) / ln(1.025) is about 3.8599 periods, and 1.1^(1/96) − 1 is about
            // 0.000993.
            Assert.Equal(3.859866, Number(Run("pwrPDURATION", "0.025", "2000", "2200")), 6);
            Assert.Equal(0.000993307, Number(Run("pwrRRI", "96", "10000", "11000")), 9);
        }

        [Fact]
        public void TellsFormulaCells()
        {
            // B2 holds =A1*2, a formula, while B3 holds 5; a plain number is not a reference and
            // gives #VALUE!.
            Assert.Equal("TRUE", Run("--cell", "Sheet1!B2==A1*2", "--cell", "Sheet1!B3=5", "pwrISFORMULA", "Sheet1!B2"));
            Assert.Equal("FALSE", Run("--cell", "Sheet1!B2==A1*2", "--cell", "Sheet1!B3=5", "pwrISFORMULA", "Sheet1!B3"));
            Assert.Equal("#VALUE!", Run("pwrISFORMULA", "5"));
        }
    }
}
