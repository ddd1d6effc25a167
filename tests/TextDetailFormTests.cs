/*
 * Checks what TextDetailForm loads for a hash code, a trace name and an event kind: normalized and
 * sample text, a history row per date, and the hosts, users and applications that ran the text.
 * All of this is read in the constructor, so each form is asserted right after it is built. Hash
 * 101 shows different history and sources under Batches than under Statements, so the event kind
 * filters every query. The name test writes through the form and reads the column back with its
 * own query.
 */
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using ClearTraceGui;
using PelsaRix.ClearTrace;
using Xunit;

namespace ClearTrace.Tests
{
    public class TextDetailFormTests : IClassFixture<SqlServerFixture>
    {
        readonly string _connectionString;

        public TextDetailFormTests(SqlServerFixture server)
        {
            _connectionString = server.ConnectionString;
        }

        [Fact]
        public void ShowsTextsHistoryAndSourcesOfTheChosenKindOfEvent()
        {
            using (var batches = new TextDetailForm(_connectionString, 101, "Nightly", TraceEvent.Batches))
            {
                Assert.Equal("SELECT * FROM Orders WHERE Id = {##}", Forms.Field<RichTextBox>(batches, "rtbNormalized").Text);
                Assert.Equal("SELECT * FROM Orders WHERE Id = 42", Forms.Field<RichTextBox>(batches, "rtbSample").Text);
                // a row a date, newest first: #, AvgCPU, AvgReads, AvgWrites, AvgDuration divided as decimals
                Assert.Equal(new[]
                {
                    new[] { "2026-01-02", "4", "2.5", "7.8", "0.5", "75.5" },
                    new[] { "2026-01-01", "3", "5", "50", "0.3", "500" },
                }, Forms.Rows(Forms.Field<DataGridView>(batches, "dgSqlHistory")));
                // the newest date that holds batches, though statements stand on a later one
                Assert.Equal(new[] { new[] { "HostA", "sa", "App", "3" }, new[] { "HostB", "web", "Web", "1" } },
                    Forms.Rows(Forms.Field<DataGridView>(batches, "dgQuerySource")));
            }
            using (var statements = new TextDetailForm(_connectionString, 101, "Nightly", TraceEvent.Statements))
            {
                // The statements history has a date later than any batches date, which is why the
                // batches source grid above comes from an earlier date.
                Assert.Equal(new[] { "2026-01-03", "2026-01-01" }, Forms.Rows(Forms.Field<DataGridView>(statements, "dgSqlHistory")).Select(r => r[0]));
                Assert.Equal(new[] { new[] { "HostC", "sa", "App", "4" } }, Forms.Rows(Forms.Field<DataGridView>(statements, "dgQuerySource")));
            }
        }

        [Fact]
        public void NamesAnUnknownHashCode()
        {
            using (var detail = new TextDetailForm(_connectionString, 999, "Nightly", TraceEvent.Batches))
            {
                Assert.Equal("Unknown Hash Code: 999", Forms.Field<RichTextBox>(detail, "rtbNormalized").Text);
                Assert.Equal("", Forms.Field<RichTextBox>(detail, "rtbSample").Text);
                Assert.Empty(Forms.Field<DataGridView>(detail, "dgSqlHistory").Rows);
            }
        }

        [Fact]
        public void UpdateStoresTheNameCutAt100CharactersOrNullWhenEmpty()
        {
            using (var detail = new TextDetailForm(_connectionString, 103, "Nightly", TraceEvent.Statements))
            {
                var name = Forms.Field<TextBox>(detail, "txtSqlName");
                var update = Forms.Field<Button>(detail, "btnUpdateSqlName");
                // The update button stays disabled until the name box changes, and a successful
                // update disables it again.
                Assert.False(update.Enabled);

                name.Text = "Ship orders";
                Assert.True(update.Enabled);
                Forms.Click(detail, "btnUpdateSqlName_Click");
                Assert.Equal("Ship orders", StoredName(103));
                Assert.False(update.Enabled);

                name.Text = new string('x', 120);
                Forms.Click(detail, "btnUpdateSqlName_Click");
                // A 120-character name is stored as its first 100 characters.
                Assert.Equal(new string('x', 100), StoredName(103));

                // An empty name is stored as a database NULL, not an empty string.
                name.Text = "";
                Forms.Click(detail, "btnUpdateSqlName_Click");
                Assert.Null(StoredName(103));
            }
        }

        string StoredName(long hashCode)
        {
            using (var cnSql = new SqlConnection(_connectionString))
            {
                var cmSql = new SqlCommand("SELECT SqlStatementName FROM dbo.CTTextData WHERE TextDataHashCode = @Hash", cnSql);
                cmSql.Parameters.AddWithValue("@Hash", hashCode);
                cnSql.Open();
                object name = cmSql.ExecuteScalar();
                // ExecuteScalar gives DBNull for a NULL column and null when no row matches; both
                // come back as null, so this cannot tell a cleared name from a missing row.
                return name is string ? (string)name : null;
            }
        }
    }
}
