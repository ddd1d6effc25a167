using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using Xunit.Abstractions;

// Forms share one display, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
[assembly: TestCollectionOrderer("ClearTrace.Tests.MainFormTestsFirst", "ClearTrace.Tests")]

namespace ClearTrace.Tests
{
    /// <summary>
    /// The SQL Server stand-in from stubs/, on a free port, loaded with the schema and TestData.sql.
    /// </summary>
    public sealed class SqlServerFixture : IDisposable
    {
        readonly Process _server;
        public readonly string ConnectionString;

        public SqlServerFixture()
        {
            int port = Forms.FreePort();
            string root = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../.."));
            _server = Process.Start(new ProcessStartInfo("dotnet",
                "stubs/SqlServer/bin/Debug/net10.0/SqlServer.dll --port " + port + " src/ClearTraceGui/Schema.sql tests/TestData.sql")
            { WorkingDirectory = root, UseShellExecute = false, RedirectStandardOutput = true });
            string started = _server.StandardOutput.ReadLine();
            if (started == null || !started.Contains("listening")) { throw new InvalidOperationException("the SQL Server stand-in did not start: " + started); }
            ConnectionString = "Data Source=127.0.0.1," + port + ";Initial Catalog=ClearTrace;User ID=test;Password=test";
        }

        public void Dispose()
        {
            _server.Kill();
        }
    }

    /// <summary>
    /// MainForm reads its connection string from App.config when it is created. Under Mono the first
    /// use of System.Web's HttpUtility (ReportError, FeedbackForm) puts the web configuration in place
    /// of the program's for the rest of the process, so MainForm's tests run first.
    /// </summary>
    public class MainFormTestsFirst : ITestCollectionOrderer
    {
        public IEnumerable<ITestCollection> OrderTestCollections(IEnumerable<ITestCollection> collections)
        {
            return collections.OrderBy(c => c.DisplayName.Contains(nameof(MainFormTests)) ? 0 : 1);
        }
    }

    static class Forms
    {
        public static int FreePort()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return port;
        }

        public static T Field<T>(object form, string name)
        {
            return (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        // Runs a private event handler of a form, as a click on its control does.
        public static void Click(object form, string handler, EventArgs e = null)
        {
            form.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { form, e ?? EventArgs.Empty });
        }

        public static T OpenForm<T>() where T : Form
        {
            return Application.OpenForms.OfType<T>().Last();
        }

        public static string[][] Rows(DataGridView grid)
        {
            return grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells.Cast<DataGridViewCell>().Select(c => string.Format("{0}", c.Value)).ToArray()).ToArray();
        }

        // Closes each message box that the action shows, so that the action returns.
        public static void DismissMessageBoxes(Action action)
        {
            var timer = new Timer { Interval = 200 };
            timer.Tick += (sender, e) =>
            {
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList()) { box.Close(); }
            };
            timer.Start();
            try { action(); }
            finally { timer.Dispose(); }
        }
    }
}
