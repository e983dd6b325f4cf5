/*
 * Checks the statistics, conversion, text-joining, formula-text, XML and web-service functions
 * through Run, reading numeric results with Number to a given precision. The web test starts a
 * local HttpListener on a free loopback port and answers each call on a worker thread with Answer.
 * It then compares what the function returned with what the server received.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using Xunit;
using static CalriBex.Example.Program;
using static CalriBex.Tests.FunctionTests;

namespace CalriBex.Tests
{
    public class StatisticsAndWebTests
    {
        [Fact]
        public void ComputesStatistics()
        {
            // Mean 3, deviations -2, -1, 3; population variance 14/3 gives sd 2.160, and the mean
            // cube is 18/3 = 6, so 6 / 2.160³ ≈ 0.595170.
            Assert.Equal(0.595170, Number(Run("pwrSKEW.P", "{1,2,6}")), 6);
            // Blank cells are left out of the mean, the deviation and the count alike.
            Assert.Equal(0.595170, Number(Run("pwrSKEW.P", "{1,,2;,6,}")), 6);
            // Two values give #DIV/0!, and a text item in the array gives #N/A.
            Assert.Equal("#DIV/0!", Run("pwrSKEW.P", "{1,2}"));
            Assert.Equal("#N/A", Run("pwrSKEW.P", "{1,\"a\",2,6}"));
            // Gamma(5) = 4! = 24, Gamma(0.5) = √π, and Gamma(-1.5) = √π / 0.75 ≈ 2.363272. At -1
            // Gamma has a pole, so the result is #N/A.
            Assert.Equal("24", Run("pwrGAMMA", "5"));
            Assert.Equal(1.772454, Number(Run("pwrGAMMA", "0.5")), 6);
            Assert.Equal(2.363272, Number(Run("pwrGAMMA", "-1.5")), 6);
            Assert.Equal("#N/A", Run("pwrGAMMA", "-1"));
            // GAUSS(z) is Φ(z) − 0.5, so 0.841345 − 0.5 = 0.341345, and the sign follows z.
            Assert.Equal(0.341345, Number(Run("pwrGAUSS", "1")), 6);
            Assert.Equal(-0.341345, Number(Run("pwrGAUSS", "-1")), 6);
            Assert.Equal(0.4999997133, Number(Run("pwrGAUSS", "5")), 10);
            // PHI(1) = e^(-1/2) / √(2π) ≈ 0.241971.
            Assert.Equal(0.241971, Number(Run("pwrPHI", "1")), 6);
            // For 3 trials at p = 0.5, P(1) = P(2) = 3/8, so the range 1..2 gives 0.75. With no
            // upper bound, only P(1) = 0.375 counts.
            Assert.Equal("0.75", Run("pwrBINOM.DIST.RANGE", "3", "0.5", "1", "2"));
            Assert.Equal("0.375", Run("pwrBINOM.DIST.RANGE", "3", "0.5", "1"));
            // 60! does not fit a long: the overflow ends in the error value, not a wrong number.
            Assert.Equal("#N/A", Run("pwrBINOM.DIST.RANGE", "60", "0.75", "48"));
            // Both arguments are cut to 3 and 2, and 3² = 9.
            Assert.Equal("9", Run("pwrPERMUTATIONA", "3.9", "2.1"));
        }

        [Fact]
        public void ConvertsTextAndNumbers()
        {
            // Comma is the decimal separator and dot is the group separator here, so 2.500,27
            // reads as 2500.27.
            Assert.Equal("2500.27", Run("pwrNUMBERVALUE", "2.500,27", ",", "."));
            Assert.Equal("0.035", Run("pwrNUMBERVALUE", "3.5%"));
            Assert.Equal("#N/A", Run("pwrNUMBERVALUE", "abc"));
            Assert.Equal("B", Run("pwrUNICHAR", "66"));
            Assert.Equal("#N/A", Run("pwrUNICHAR", "-1"));
            Assert.Equal("66", Run("pwrUNICODE", "B"));
            // A space becomes + and & becomes %26.
            Assert.Equal("a+b%26c", Run("pwrENCODEURL", "a b&c"));
        }

        [Fact]
        public void JoinsTextOfRanges()
        {
            Assert.Equal("a-b-c", Run("pwrTEXTJOIN", "-", "TRUE", "a", "b", "c"));
            // TRUE skips the blank array cell, while FALSE keeps it as an empty item, which gives
            // the doubled hyphen.
            Assert.Equal("a-b-c", Run("pwrTEXTJOIN", "-", "TRUE", "{\"a\",,\"b\"}", "c"));
            Assert.Equal("a--b-c", Run("pwrTEXTJOIN", "-", "FALSE", "{\"a\",,\"b\"}", "c"));
            Assert.Equal("b", Run("pwrTEXTJOIN", "-", "TRUE", "{,}", "b"));
            Assert.Equal("ab", Run("pwrCONCAT", "a", "b"));
            Assert.Equal("abc", Run("pwrCONCAT", "{\"a\",\"b\"}", "c"));
        }

        [Fact]
        public void ReadsFormulaText()
        {
            // The --cell setup gives Sheet1!B2 the address, then '=', then the formula =A1*2 with
            // its own '='.
            Assert.Equal("=A1*2", Run("--cell", "Sheet1!B2==A1*2", "pwrFORMULATEXT", "Sheet1!B2"));
            Assert.Equal("#N/A", Run("pwrFORMULATEXT", "x"));
        }

        [Fact]
        public void FiltersXml()
        {
            // Both b nodes match //b, and their texts are joined by a newline.
            Assert.Equal("1" + Environment.NewLine + "2", Run("pwrFILTERXML", "<a><b>1</b><c>x</c><b>2</b></a>", "//b"));
            Assert.Equal("#N/A", Run("pwrFILTERXML", "<a><b>1</b>", "//b"));
            Assert.Equal("#N/A", Run("pwrFILTERXML", "<a><b>1</b></a>", "//c"));
        }

        [Fact]
        public async Task CallsWebServiceByGetAndPost()
        {
            // Binding to port 0 lets the system pick a free port. The probe is stopped so
            // HttpListener can take that port.
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            string url = "http://127.0.0.1:" + port + "/service/";
            using (HttpListener listener = new HttpListener())
            {
                listener.Prefixes.Add(url);
                listener.Start();
                // GetContext blocks until a request comes in, so Answer runs on another thread
                // while Run makes the call.
                Task<string> served = Task.Run(() => Answer(listener));
                Assert.Equal("<r>GET</r>", Run("pwrWEBSERVICE", url));
                // A GET carries no content type and no body, so both fields come back empty.
                Assert.Equal("GET::", await served);
                served = Task.Run(() => Answer(listener));
                // A second argument turns the call into a form-encoded POST with that text as its
                // body.
                Assert.Equal("<r>POST</r>", Run("pwrWEBSERVICE", url, "q=1&r=2"));
                Assert.Equal("POST:application/x-www-form-urlencoded:q=1&r=2", await served);
            }
            // The listener has been disposed, so nothing answers and the call ends in #N/A.
            Assert.Equal("#N/A", Run("pwrWEBSERVICE", url));
        }

        // Answers one request with its method in XML; tells what it received.
        private static string Answer(HttpListener listener)
        {
            HttpListenerContext context = listener.GetContext();
            string body = new StreamReader(context.Request.InputStream).ReadToEnd();
            byte[] answer = Encoding.UTF8.GetBytes("<r>" + context.Request.HttpMethod + "</r>");
            context.Response.OutputStream.Write(answer, 0, answer.Length);
            // Closing the response completes it, and only then can Run on the test thread get its
            // answer.
            context.Response.Close();
            return context.Request.HttpMethod + ":" + context.Request.ContentType + ":" + body;
        }
    }
}
