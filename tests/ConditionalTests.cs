/*
 * Checks pwrMAXIFS and pwrMINIFS through Run against one column of five values, with text regions
 * and numeric codes as criteria ranges.
 */
using Xunit;
using static CalriBex.Example.Program;

namespace CalriBex.Tests
{
    public class ConditionalTests
    {
        private const string Values = "{10;25;7;40;15}";
        private const string Regions = "{\"East\";\"West\";\"east\";\"West\";\"East\"}";
        private const string Codes = "{1;2;3;4;5}";

        [Fact]
        public void FindsMaxAndMinUnderCriteria()
        {
            // East, east and East pick 10, 7 and 15, so criteria ignore case.
            Assert.Equal("15", Run("pwrMAXIFS", Values, Regions, "east"));
            Assert.Equal("7", Run("pwrMINIFS", Values, Regions, "East"));
            // A matching cell that is text or blank is left out, not an error.
            Assert.Equal("10", Run("pwrMAXIFS", "{10;\"x\";7;}", "{1;1;1;1}", "1"));
            Assert.Equal("7", Run("pwrMINIFS", "{10;\"x\";7;}", "{1;1;1;1}", "1"));
        }

        [Fact]
        public void ReadsOperatorsAndWildcards()
        {
            // Codes 3, 4 and 5 select 7, 40 and 15.
            Assert.Equal("40", Run("pwrMAXIFS", Values, Codes, ">=3"));
            // Both pairs must hold, which leaves 7 and 15.
            Assert.Equal("7", Run("pwrMINIFS", Values, Codes, ">=3", Regions, "<>west"));
            Assert.Equal("25", Run("pwrMAXIFS", Values, Codes, "2"));
            Assert.Equal("15", Run("pwrMAXIFS", Values, Regions, "E*"));
            Assert.Equal("40", Run("pwrMAXIFS", Values, Regions, "?est"));
            // Without a wildcard, W must equal the whole cell, so nothing matches and the result
            // is 0.
            Assert.Equal("0", Run("pwrMAXIFS", Values, Regions, "W"));
            // An empty criterion matches the blank cells.
            Assert.Equal("25", Run("pwrMINIFS", Values, "{\"a\";;\"b\";;\"c\"}", "\"\""));
        }

        [Fact]
        public void AppliesEveryPairUpToFirstGap()
        {
            Assert.Equal("25", Run("pwrMAXIFS", Values, Regions, "West", Codes, "<4"));
            // The empty pair ends the list, so Codes "<3" is never applied and East gives 10, 7
            // and 15.
            Assert.Equal("15", Run("pwrMAXIFS", Values, Regions, "East", "", "", Codes, "<3"));
        }

        [Fact]
        public void AnswersZeroWithoutMatchAndValueForOtherShape()
        {
            Assert.Equal("0", Run("pwrMINIFS", Values, Regions, "North"));
            // A criteria range of another length, or a row where the values form a column, gives
            // #VALUE!.
            Assert.Equal("#VALUE!", Run("pwrMAXIFS", Values, Regions, "East", "{1;2}", "1"));
            Assert.Equal("#VALUE!", Run("pwrMINIFS", Values, Regions, "East", "{1,2,3,4,5}", "1"));
        }
    }
}
