/*
 * Checks the trial gate through Run, using the dates file at MyAddin.programdatafilepath() as
 * shared state. The tests run one at a time because they read, overwrite and restore that one
 * file. A test that changes the file saves the original dates first and writes them back in a
 * finally block.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static CalriBex.Example.Program;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace CalriBex.Tests
{
    public class StartTests
    {
        [Fact]
        public void FirstStartOpensThirtyDayTrial()
        {
            Assert.Equal("100", Run("pwrCONVERTTEMP", "212", "F", "C"));
            // A trial starting on day 0 is saved as three dates: day 0, day 30 and day 0 again.
            DateTime[] dates = MyAddin.ReadFileContents(MyAddin.programdatafilepath());
            Assert.Equal(3, dates.Length);
            Assert.Equal(dates[0].AddDays(30), dates[1]);
            Assert.Equal(dates[0], dates[2]);
            Assert.False(WBFunctions.expired);
            Assert.False(WBFunctions.licensed);
        }

        [Fact]
        public void EndedTrialClosesGate()
        {
            string path = MyAddin.programdatafilepath();
            // Calling a function first makes sure the file exists before it is read and saved.
            Run("pwrTRIM", "a");
            DateTime[] fresh = MyAddin.ReadFileContents(path);
            try
            {
                // A start 40 days back puts the day-30 end 10 days in the past.
                DateTime start = DateTime.Today.AddDays(-40);
                MyAddin.WriteFileContents(new[] { start, start.AddDays(30), start }, path);
                // With the trial over, pwrTRIM and pwrSHEET give #NAME?, but pwrCONVERTTEMP gives
                // #VALUE!.
                Assert.Equal("#NAME?", Run("pwrTRIM", " a  b "));
                Assert.Equal("#VALUE!", Run("pwrCONVERTTEMP", "212", "F", "C"));
                Assert.Equal("#NAME?", Run("pwrSHEET"));
            }
            finally
            {
                // Restoring in finally keeps later tests from inheriting an ended trial if an
                // assert fails.
                MyAddin.WriteFileContents(fresh, path);
            }
            Assert.Equal("a b", Run("pwrTRIM", " a  b "));
        }

        [Fact]
        public void RegisterKeyRefusedWithoutLicenceService()
        {
            string path = MyAddin.programdatafilepath();
            Run("pwrTRIM", "a");
            string before = File.ReadAllText(path);
            // This WinForms timer closes every open form each 500 ms, so a window opened during
            // registration cannot hold the test.
            Timer closer = new Timer { Interval = 500 };
            closer.Tick += (sender, e) =>
            {
                // ToList takes a copy, because closing a form changes OpenForms while it is being
                // walked.
                foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                {
                    form.Close();
                }
            };
            closer.Start();
            try
            {
                Assert.Equal("Key not Accepted", Run("eppsREGISTERKEY", "abc"));
            }
            finally
            {
                closer.Dispose();
            }
            // A refused key leaves the dates file byte for byte as before.
            Assert.Equal(before, File.ReadAllText(path));
            Assert.False(WBFunctions.licensed);
        }
    }
}
