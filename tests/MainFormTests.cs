/*
 * Drives MainForm through its private controls and handlers by reflection, in the order a user
 * would: fill the connection string, connect, pick the batches event kind, show the summary, then
 * double-click a row. The trace-name list fills only after connect, and the summary grid only
 * after show, so the steps cannot be reordered. The class fixture supplies one running database,
 * loaded with test data, for every test in the class.
 */
using System.Linq;
using System.Windows.Forms;
using ClearTraceGui;
using PelsaRix.ClearTrace;
using Xunit;

namespace ClearTrace.Tests
{
    public class MainFormTests : IClassFixture<SqlServerFixture>
    {
        readonly string _connectionString;

        public MainFormTests(SqlServerFixture server)
        {
            _connectionString = server.ConnectionString;
        }

        [Fact]
        public void ListsATracesStatementsOfOneKindAndOpensTheDetailOfARow()
        {
            using (var main = new MainForm())
            {
                Forms.Field<TextBox>(main, "txtConnectionString").Text = _connectionString;
                Forms.Click(main, "btnConnect_Click");
                Assert.Equal(new object[] { "Nightly", "Weekly" }, Forms.Field<ComboBox>(main, "cboTraceName").Items.Cast<object>());

                Forms.Field<ComboBox>(main, "cboTraceEvent").SelectedItem = TraceEvent.Batches;
                Forms.Click(main, "btnShow_Click");
                // hash, name, text, #, CPU, Reads, Writes, Duration; most CPU first
                Assert.Equal(new[]
                {
                    new[] { "102", "Customers", "EXEC dbo.GetCustomers", "5", "100", "500", "5", "5000" },
                    new[] { "101", "", "SELECT * FROM Orders WHERE Id = {##}", "7", "25", "181", "3", "1802" },
                }, Forms.Rows(Forms.Field<DataGridView>(main, "dgSummary")));

                // The cell arguments are column 0 and row 1, the second summary row, hash 101, so
                // the detail form opens for that statement and shows its literal sample and its
                // two history rows.
                Forms.Click(main, "dgSummary_CellDoubleClick", new DataGridViewCellEventArgs(0, 1));
                // OpenForm takes the last TextDetailForm in Application.OpenForms, the one the
                // double-click just opened.
                using (TextDetailForm detail = Forms.OpenForm<TextDetailForm>())
                {
                    Assert.Equal("SELECT * FROM Orders WHERE Id = 42", Forms.Field<RichTextBox>(detail, "rtbSample").Text);
                    Assert.Equal(2, Forms.Field<DataGridView>(detail, "dgSqlHistory").Rows.Count);
                }
            }
        }
    }
}
