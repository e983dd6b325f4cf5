/*
 * Checks the text, lookup, conversion, random and workbook functions through Run, comparing the
 * shown text. Number is shared with MathTests for comparisons that allow a tolerance.
 */
using System;
using System.Globalization;
using System.Linq;
using Xunit;
using static CalriBex.Example.Program;

namespace CalriBex.Tests
{
    public class FunctionTests
    {
        /// <summary>
        /// Reads the shown text back as a double in the invariant culture, matching the G15 output
        /// of Show.
        /// </summary>
        internal static double Number(string shown)
        {
            return double.Parse(shown, CultureInfo.InvariantCulture);
        }

        [Fact]
        public void FuzzyLookupFindsNearMatches()
        {
            // The second row of {"apple","pear";1,2} under the column headed pear holds 2.
            Assert.Equal("2", Run("pwrHLOOKUP", "pear", "{\"apple\",\"pear\";1,2}", "2"));
            Assert.Equal("3", Run("pwrMATCH", "pears", "{\"apple\";\"pear\";\"pears\"}", "50", "3", "TRUE"));
            // An omitted sensitivity is 3: "night" and "nacht" then share no fragment.
            Assert.Equal("#N/A", Run("pwrMATCH", "night", "{\"nacht\"}", "20"));
            Assert.Equal("1", Run("pwrMATCH", "night", "{\"nacht\"}", "20", "2"));
            Assert.Equal("#N/A", Run("pwrHLOOKUP", "plum", "{\"apple\",\"pear\";1,2}", "2"));
            // A row index beyond the array's two rows gives #VALUE!.
            Assert.Equal("#VALUE!", Run("pwrHLOOKUP", "pear", "{\"apple\",\"pear\";1,2}", "3"));
            // A third argument above 100 is refused.
            Assert.Equal("#VALUE!", Run("pwrMATCH", "pear", "{\"pear\"}", "101"));
        }

        [Fact]
        public void ConvertsUnits()
        {
            Assert.Equal("100", Run("pwrCONVERTTEMP", "212", "F", "C"));
            // The pair converts in both directions, checked to 5 and 9 decimal places.
            Assert.Equal(1.10122, Number(Run("pwrCONVERTVOLUME", "1", "QTD", "L")), 5);
            Assert.Equal(1, Number(Run("pwrCONVERTVOLUME", "1.10122094271", "L", "QTD")), 9);
            Assert.Equal("1.609344", Run("pwrCONVERTDISTANCE", "1", "MI", "KM"));
            Assert.Equal("60", Run("pwrCONVERTTIME", "1", "HR", "MIN"));
            Assert.Equal("0.45359237", Run("pwrCONVERTWEIGHT", "1", "LB", "KG"));
            Assert.Equal(745.7, Number(Run("pwrCONVERTPOWER", "1", "HP", "W")), 1);
            Assert.Equal("1024", Run("pwrCONVERTSTORAGE", "1", "MB", "KB"));
        }

        [Fact]
        public void EncodesUrlAndHtmlText()
        {
            // pwrURLESCAPE leaves & and = alone and writes a space as %20, while pwrURLENCODE
            // writes & as %26 and a space as +.
            Assert.Equal("a&b=c%20d", Run("pwrURLESCAPE", "a&b=c d"));
            Assert.Equal("a&b", Run("pwrURLUNESCAPE", "a%26b"));
            Assert.Equal("a%26b+c", Run("pwrURLENCODE", "a&b c"));
            Assert.Equal("a&b c", Run("pwrURLUNENCODE", "a%26b+c"));
            Assert.Equal("8080", Run("pwrURLPART", "http://x.com:8080/p/q.html?q=1", "port"));
            Assert.Equal("q.html", Run("pwrURLPART", "http://x.com:8080/p/q.html?q=1", "page"));
            // Text that is not a URL gives #N/A rather than empty text.
            Assert.Equal("#N/A", Run("pwrURLPART", "not a url", "host"));
            Assert.Equal("&lt;a&gt;", Run("pwrHTMLENCODE", "<a>"));
            Assert.Equal("<a>", Run("pwrHTMLUNENCODE", "&lt;a&gt;"));
        }

        [Fact]
        public void AnalysesText()
        {
            Assert.Equal("1", Run("pwrSENTIMENT", "I love this great product"));
            Assert.Equal("-1", Run("pwrSENTIMENT", "terrible awful"));
            string address = "123 Main St Apt 4, Springfield, IL 62704";
            Assert.Equal("123 Main St", Run("pwrADDRESSPART", address, "street"));
            Assert.Equal("Apt 4", Run("pwrADDRESSPART", address, "unit"));
            Assert.Equal("Springfield", Run("pwrADDRESSPART", address, "city"));
            Assert.Equal("IL", Run("pwrADDRESSPART", address, "state"));
            Assert.Equal("62704", Run("pwrADDRESSPART", address, "zip"));
            Assert.Equal("PO Box 12", Run("pwrADDRESSPART", "PO Box 12, Austin, TX 73301", "pob"));
            // An address part that cannot be found is empty text, not an error.
            Assert.Equal("", Run("pwrADDRESSPART", "no address here", "city"));
            // The same pair that pwrMATCH compares above scores 0.25 here with these third and
            // fourth arguments.
            Assert.Equal("0.25", Run("pwrSIMILARITY", "night", "nacht", "FALSE", "2"));
            Assert.Equal("1", Run("pwrSIMILARITY", "ABC", "abc", "TRUE"));
            Assert.Equal("TRUE", Run("pwrCONTAINS", "ell", "hello"));
            // The search is case-sensitive, so ELL is not found in hello.
            Assert.Equal("FALSE", Run("pwrCONTAINS", "ELL", "hello"));
        }

        [Fact]
        public void JoinsTrimsAndReversesText()
        {
            // The blank middle cell is skipped, so the separator is not doubled.
            Assert.Equal("a, b", Run("pwrCONCATENATE", "{\"a\",,\"b\"}", ", "));
            Assert.Equal("a b", Run("pwrTRIM", "  a   b  "));
            Assert.Equal("cba", Run("pwrREVERSE", "abc"));
        }

        [Fact]
        public void MatchesRegularExpressions()
        {
            Assert.Equal("123", Run("pwrREGEXMATCH", "abc123", "\\d+"));
            Assert.Equal("abcX", Run("pwrREGEXREPLACE", "abc123", "\\d+", "X"));
            Assert.Equal("TRUE", Run("pwrISREGEXMATCH", "ABC", "abc"));
            Assert.Equal("FALSE", Run("pwrISREGEXMATCH", "abc", "\\d"));
            // An invalid pattern throws inside the function, which Run shows as #VALUE!.
            Assert.Equal("#VALUE!", Run("pwrREGEXMATCH", "abc", "("));
        }

        [Fact]
        public void HashesText()
        {
            // The default digest is 32 lowercase hex digits; sha256 is chosen by name, and an
            // unknown name gives #VALUE!.
            Assert.Equal("900150983cd24fb0d6963f7d28e17f72", Run("pwrHASH", "abc"));
            Assert.Equal("ba7816bf8f01cfea414140de5dae2223b00361a396177a9cb410ff61f20015ad", Run("pwrHASH", "abc", "sha256"));
            Assert.Equal("#VALUE!", Run("pwrHASH", "abc", "CRC32"));
        }

        [Fact]
        public void RandomizerPicksWithinItsBounds()
        {
            // With 100 as the third argument both calls give a fixed answer, so they can be
            // asserted exactly.
            Assert.Equal("FALSE", Run("pwrMAYBE", "TRUE", "FALSE", "100"));
            Assert.Equal("TRUE", Run("pwrMAYBE", "TRUE", "TRUE", "100"));
            // The other results are random, so their bounds are checked over 20 runs.
            for (int i = 0; i < 20; i++)
            {
                string text = Run("pwrRANDOMTEXT", "4", "2");
                int words = text.Split(' ').Length;
                Assert.InRange(words, 2, 4);
                Assert.True(char.IsUpper(text[0]) && text.EndsWith(".") && !text.EndsWith(".."));
                Assert.Contains(Run("pwrRANDFROMRANGE", "{1,2;3,4}"), new[] { "1", "2", "3", "4" });
                // Values after the first omitted one are not in the set.
                Assert.Contains(Run("pwrRANDFROMSET", "a", "b", "", "c"), new[] { "a", "b" });
            }
        }

        [Fact]
        public void ReadsSheetsOfWorkbook()
        {
            // With no argument the caller's sheet B counts; sheets are numbered from 1 in the
            // order given.
            Assert.Equal("2", Run("--sheets", "A,B,C", "--caller", "B!C3", "pwrSHEET"));
            Assert.Equal("3", Run("--sheets", "Sheet1,Sheet2,Sheet3", "pwrSHEET", "Sheet3!A1"));
            // Sheet2 has no "!" and so is not a reference; the sheet is found by its name as text.
            Assert.Equal("2", Run("--sheets", "Sheet1,Sheet2,Sheet3", "pwrSHEET", "Sheet2"));
            // With no argument the result is the number of sheets; with one cell reference it is
            // 1.
            Assert.Equal("3", Run("--sheets", "A,B,C", "pwrSHEETS"));
            Assert.Equal("1", Run("--sheets", "A,B,C", "pwrSHEETS", "B!A1"));
        }

        [Fact]
        public void EvaluatesLogic()
        {
            // Only #N/A is replaced; other errors pass through.
            Assert.Equal("x", Run("pwrIFNA", "#N/A", "x"));
            Assert.Equal("#DIV/0!", Run("pwrIFNA", "#DIV/0!", "x"));
            // Three TRUE values are an odd count, so the result is TRUE.
            Assert.Equal("TRUE", Run("pwrXOR", "TRUE", "TRUE", "TRUE"));
            // Only a boolean TRUE counts, not the number 1.
            Assert.Equal("TRUE", Run("pwrXOR", "TRUE", "1"));
            Assert.Equal("FALSE", Run("pwrXOR", "TRUE", "TRUE"));
            // A range counts its TRUE cells.
            Assert.Equal("TRUE", Run("pwrXOR", "{TRUE,FALSE}", "FALSE"));
            // Counting stops at the first omitted argument.
            Assert.Equal("TRUE", Run("pwrXOR", "TRUE", "", "TRUE"));
            // Pairs are tried in order, and an odd last argument is the default; without one, no
            // match gives #N/A.
            Assert.Equal("b", Run("pwrSWITCH", "2", "1", "a", "2", "b"));
            Assert.Equal("none", Run("pwrSWITCH", "9", "1", "a", "none"));
            Assert.Equal("#N/A", Run("pwrSWITCH", "9", "1", "a"));
            // A blank result makes its value the default, so later pairs are not tried.
            Assert.Equal("2", Run("pwrSWITCH", "3", "1", "a", "2", "", "3", "c"));
        }
    }
}
