/*
 * Browses summarized trace data. Connect lists the trace names in the database, Show fills the
 * grid with the statements of the chosen trace and kind of event, and a double-click on a row
 * opens a TextDetailForm for that statement. Show copies the connection string and both choices
 * into fields, so a detail window gets what the grid was filled with even if the controls have
 * changed since.
 */
using System;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using PelsaRix.ClearTrace;

namespace ClearTraceGui
{
    public partial class MainForm : System.Windows.Forms.Form
    {
        // The connection, trace and kind of event that the grid was last filled with.
        string _connectionString;
        string _traceName;
        TraceEvent _traceEvent;

        public MainForm()
        {
            InitializeComponent();

            // The config file needs a ClearTrace connection string; without one the indexer gives
            // null and the constructor throws.
            txtConnectionString.Text = ConfigurationManager.ConnectionStrings["ClearTrace"].ConnectionString;
            cboTraceEvent.DataSource = Enum.GetValues(typeof(TraceEvent));
        }

        /// <summary>
        /// Opens a fresh connection from the text box on each call, so an edited connection string
        /// takes effect at the next query, and returns the rows read as a new table.
        /// </summary>
        private DataTable LoadTable(string sqlStatement, params SqlParameter[] parameters)
        {
            DataTable table = new DataTable();
            using (SqlConnection cnSql = new SqlConnection(txtConnectionString.Text))
            {
                SqlCommand cmSql = new SqlCommand(sqlStatement, cnSql);
                cmSql.Parameters.AddRange(parameters);
                cnSql.Open();
                table.Load(cmSql.ExecuteReader());
            }
            return table;
        }

        private void btnConnect_Click(object sender, EventArgs e)
        {
            cboTraceName.Items.Clear();
            foreach (DataRow row in LoadTable("SELECT DISTINCT TraceName FROM dbo.CTTraceSummaryView ORDER BY TraceName;").Rows)
            {
                cboTraceName.Items.Add(row["TraceName"]);
            }
            // With no traces nothing is selected, and Show then queries with an empty trace name
            // and gets an empty grid.
            if (cboTraceName.Items.Count > 0) { cboTraceName.SelectedIndex = 0; }
        }

        private void btnShow_Click(object sender, EventArgs e)
        {
            _connectionString = txtConnectionString.Text;
            _traceName = (string)cboTraceName.SelectedItem;
            _traceEvent = (TraceEvent)cboTraceEvent.SelectedItem;

            // The same event classes that TextDetailForm reads for each kind of event.
            int[] eventClasses = (_traceEvent == TraceEvent.Batches) ? new int[] { 10, 12 } : new int[] { 45, 41 };

            // Rows are summed per statement hash across the chosen trace, so a statement recorded
            // in many rows shows once with its totals, highest total CPU first.
            dgSummary.DataSource = LoadTable(
                "SELECT " + "\r\n" +
                "	t.TextDataHashCode, t.SqlStatementName, t.NormalizedTextData," + "\r\n" +
                "	SUM(s.ExecutionCount) AS [#], SUM(s.CPU) AS CPU, SUM(s.Reads) AS Reads," + "\r\n" +
                "	SUM(s.Writes) AS Writes, SUM(s.Duration) AS Duration" + "\r\n" +
                "FROM" + "\r\n" +
                "	dbo.CTTraceSummaryView s" + "\r\n" +
                "	JOIN dbo.CTTextData t ON t.TextDataHashCode = s.TextDataHashCode" + "\r\n" +
                "WHERE" + "\r\n" +
                "	s.TraceName = @TraceName" + "\r\n" +
                "AND" + "\r\n" +
                "	s.EventClass IN (@EventClass1, @EventClass2)" + "\r\n" +
                "GROUP BY " + "\r\n" +
                "	t.TextDataHashCode, t.SqlStatementName, t.NormalizedTextData" + "\r\n" +
                "ORDER BY " + "\r\n" +
                "	SUM(s.CPU) DESC;",
                new SqlParameter("@TraceName", _traceName ?? string.Empty),
                new SqlParameter("@EventClass1", eventClasses[0]),
                new SqlParameter("@EventClass2", eventClasses[1]));
        }

        private void dgSummary_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // RowIndex is -1 for a double-click on the column headers, which have no row to read.
            if (e.RowIndex < 0) { return; }

            // The unboxing cast needs TextDataHashCode to arrive as a 64-bit integer; a value of
            // any other type throws here.
            long hashCode = (long)dgSummary.Rows[e.RowIndex].Cells["TextDataHashCode"].Value;
            TextDetailForm detail = new TextDetailForm(_connectionString, hashCode, _traceName, _traceEvent);
            detail.Show();
        }
    }
}
