/*
 * Exercises the program's error paths: writing an error file for an unhandled exception, filing a
 * crash report and sending feedback about a bad normalization. Reports go out as web requests, and
 * StartTracker points WebRequest.DefaultWebProxy at a BugTracker on a free port so they reach it.
 * Each test that starts a tracker stops it in finally, so the listener is released even when an
 * assertion fails. The proxy setting outlives each test, and the no-tracker test replaces it with
 * a port nothing listens on.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Windows.Forms;
using ClearTraceGui;
using PelsaRix.ClearTrace;
using Stubs;
using Xunit;

namespace ClearTrace.Tests
{
    public class ProgramTests : IClassFixture<SqlServerFixture>
    {
        readonly string _connectionString;

        public ProgramTests(SqlServerFixture server)
        {
            _connectionString = server.ConnectionString;
        }

        /// <summary>
        /// The outer and inner exceptions differ in type and message, so each assertion shows which
        /// level of the chain a report line came from.
        /// </summary>
        static Exception Failure()
        {
            return new InvalidOperationException("outer failure", new ArgumentException("inner cause"));
        }

        // A bug tracker stand-in that the program's web requests reach through the proxy setting.
        static BugTracker StartTracker()
        {
            var tracker = new BugTracker(Forms.FreePort());
            tracker.Start();
            WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:" + ((IPEndPoint)tracker.Endpoint).Port);
            return tracker;
        }

        [Fact]
        public void UnhandledExceptionWritesAnErrorFileBesideTheProgram()
        {
            // The listing taken before the call lets the test pick out the single new file, even
            // when earlier runs left error files in the startup folder.
            string[] before = Directory.GetFiles(Application.StartupPath, "ClearTrace_Error_*.txt");
            // The method is private and static, so it is invoked by reflection with a null target;
            // any message box it shows is closed on a timer so that Invoke returns.
            Forms.DismissMessageBoxes(() => typeof(Program).GetMethod("ShowThreadExceptionDialog", BindingFlags.NonPublic | BindingFlags.Static)
                .Invoke(null, new object[] { Failure() }));

            string file = Assert.Single(Directory.GetFiles(Application.StartupPath, "ClearTrace_Error_*.txt").Except(before));
            string text = File.ReadAllText(file);
            // The file is deleted before the assertions, so a failing check does not leave it to
            // disturb the next run's listing.
            File.Delete(file);
            Assert.Contains("Last Exception: inner cause", text);
            Assert.Contains("Exception Type: System.InvalidOperationException" + Environment.NewLine + "Exception Message: outer failure", text);
            Assert.Contains("Inner Exception", text);
            Assert.Contains("Exception Type: System.ArgumentException" + Environment.NewLine + "Exception Message: inner cause", text);
        }

        [Fact]
        public void ReportErrorFilesACaseAndReturnsTheAnswer()
        {
            BugTracker tracker = StartTracker();
            try
            {
                string answer = Program.ReportError(Failure());

                BugTracker.Case filed = Assert.Single(tracker.Cases);
                // ReportError returns the case number the tracker assigned, as text.
                Assert.Equal(filed.Number.ToString(), answer);
                Assert.StartsWith("[", filed.Fields["Description"]);
                Assert.Contains("] inner cause @ ", filed.Fields["Description"]);
                Assert.Contains("Exception Message: outer failure", filed.Fields["Extra"]);
                Assert.Contains("Exception Message: inner cause", filed.Fields["Extra"]);
                Assert.Equal("AutoReport", filed.Fields["ScoutArea"]);
            }
            finally { tracker.Stop(); }
        }

        [Fact]
        public void ReportErrorGivesEmptyWhenNoTrackerListens()
        {
            // Requests through a proxy port with no listener fail, and ReportError then returns an
            // empty string instead of throwing.
            WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:" + Forms.FreePort());
            Assert.Equal("", Program.ReportError(Failure()));
        }

        [Fact]
        public void ReportBadNormalizationSendsFeedbackWithTheUsersComment()
        {
            BugTracker tracker = StartTracker();
            try
            {
                using (var detail = new TextDetailForm(_connectionString, 101, "Nightly", TraceEvent.Batches))
                {
                    Forms.Click(detail, "btnReportBad_Click");
                    FeedbackForm feedback = Forms.OpenForm<FeedbackForm>();
                    // AppendText keeps what the body already holds; the check on Extra expects
                    // this comment to come last, after a Comments heading.
                    Forms.Field<TextBox>(feedback, "txtBody").AppendText("The literal was lost.");
                    Forms.Field<TextBox>(feedback, "txtEmail").Text = "dba@example.com";
                    Forms.DismissMessageBoxes(() => Forms.Click(feedback, "btnSend_Click"));
                    // Sending closes and disposes the feedback form, and the case holds both the
                    // sample and the normalized text of hash 101.
                    Assert.True(feedback.IsDisposed);
                }

                BugTracker.Case filed = Assert.Single(tracker.Cases);
                Assert.StartsWith("SQL Parsing Problem (", filed.Fields["Description"]);
                Assert.Contains("SELECT * FROM Orders WHERE Id = 42", filed.Fields["Extra"]);
                Assert.Contains("SELECT * FROM Orders WHERE Id = {##}", filed.Fields["Extra"]);
                Assert.EndsWith("Comments:\r\n==============================================\r\nThe literal was lost.", filed.Fields["Extra"]);
                Assert.Equal("dba@example.com", filed.Fields["Email"]);
            }
            finally { tracker.Stop(); }
        }
    }
}
