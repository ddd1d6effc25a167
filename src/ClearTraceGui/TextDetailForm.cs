/*
 * Shows the stored details for one text-data hash in three tabs. The constructor reads the
 * normalized and sample text from CTTextData, then fills the History grid and the source grid from
 * CTTraceSummaryView. Those two queries filter by trace name, hash and a pair of EventClass values
 * chosen from the TraceEvent argument. Each query builds its own SqlConnection from the stored
 * connection string and closes it in a finally block. The Details tab can write a SqlStatementName
 * back for the hash; its Update button is enabled by edits and disabled again after a save.
 */
using System;
using System.Drawing;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.Data.SqlClient;

namespace ClearTraceGui
{
    public partial class TextDetailForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Every query method creates its own connection from this string; no connection is kept
        /// open between calls.
        /// </summary>
        string _connectionString;
        /// <summary>
        /// Identifies the row in CTTextData and the summary rows; each statement appends it to its
        /// SQL text as a numeric literal.
        /// </summary>
        long _hashCode;
        string _traceName;

        /// <summary>
        /// InitializeComponent has to run first because the later steps write into its controls. An
        /// exception from any of the three queries leaves the constructor, so no form is returned.
        /// </summary>
        public TextDetailForm(string connectionString, long hashCode, string traceName, PelsaRix.ClearTrace.TraceEvent traceEvent)
        {
            InitializeComponent();

            _connectionString = connectionString;
            _hashCode = hashCode;
            _traceName = traceName;
            // This placeholder stays if no CTTextData row matches, and the sample box then stays
            // empty.
            rtbNormalized.Text = "Unknown Hash Code: " + _hashCode.ToString();

            // get the text data values
            SqlConnection cnSql = new SqlConnection(_connectionString);

            // Only columns 1 and 2 are read below; SqlStatementName is commented out of the select
            // list.
            SqlCommand cmSql = new SqlCommand(
                "SELECT   " + "\r\n" +
                "	TextDataHashCode, NormalizedTextData, SampleTextData /*, SqlStatementName */" + "\r\n" +
                "FROM" + "\r\n" +
                "	dbo.CTTextData" + "\r\n" +
                "WHERE" + "\r\n" +
                "	TextDataHashCode = " + _hashCode.ToString(), cnSql);

            // The connection is closed in finally, so a failed query still releases it.
            try
            {
                cnSql.Open();

                SqlDataReader rdrDetails = cmSql.ExecuteReader();
                // Only the first matching row is shown. GetString throws if either text column
                // holds NULL.
                if (rdrDetails.Read())
                {
                    rtbNormalized.Text = rdrDetails.GetString(1);
                    rtbSample.Text = rdrDetails.GetString(2);
                }

                rdrDetails.Close();
            }
            finally
            {
                cnSql.Close();
            }

            // Both grids get the same TraceEvent, so history and sources use the same EventClass
            // pair.
            PopulateHistory(traceEvent);

            PopulateSource(traceEvent);

            this.CancelButton = btnCancel;
            // Update stays disabled until an edit in the name box fires TextChanged.
            btnUpdateSqlName.Enabled = false;
        }

        /// <summary>
        /// Fills dgQuerySource with one row per HostName, LoginName and ApplicationName, giving
        /// summed ExecutionCount, largest first.
        /// </summary>
        private void PopulateSource (PelsaRix.ClearTrace.TraceEvent traceEvents)
        {
            SqlConnection cnSql = new SqlConnection(_connectionString);

            string sqlStatement =

            "SELECT " + "\r\n" +
            "	HostName, LoginName, ApplicationName," + "\r\n" +
            "	SUM(ExecutionCount) AS [#]" + "\r\n" +
            "" + "\r\n" +
            "FROM" + "\r\n" +
            "	dbo.CTTraceSummaryView" + "\r\n" +
            "WHERE" + "\r\n" +
            "	TraceName = @TraceName" + "\r\n" +
            "AND" + "\r\n" +
            "	TextDataHashCode = " + _hashCode.ToString();

            // Any TraceEvent other than Batches gets this pair. The same string goes into the
            // outer query and the subquery. Example: if matching rows exist on days D1 and D2,
            // only D2 counts, and a host with rows of 5 and 3 that day shows 8.
            string eventClassFilter = "\r\nAND\r\n	EventClass IN (45, 41)\r\n";
            if (traceEvents == PelsaRix.ClearTrace.TraceEvent.Batches)
            {
                eventClassFilter = "\r\nAND\r\n	EventClass IN (10, 12)\r\n";
            }
            sqlStatement = sqlStatement + eventClassFilter;

            // Only the newest CalendarDate for this trace and hash that holds the chosen event
            // classes is shown; the subquery filters them as the outer query does.
            sqlStatement = sqlStatement +

            "\r\n\r\nAND\r\n" +
            "	CalendarDate = (SELECT	MAX(CalendarDate) " + "\r\n" +
            "					FROM	dbo.CTTraceSummaryView  " + "\r\n" +
            "					WHERE	TraceName = @TraceName" + "\r\n" +
            "					AND		TextDataHashCode = " + _hashCode.ToString() + eventClassFilter + ")	" + "\r\n" +
            "GROUP BY " + "\r\n" +
            "	HostName, LoginName, ApplicationName" + "\r\n" +
            "ORDER BY " + "\r\n" +
            "	SUM(ExecutionCount) DESC;";

            BindingSource binding = new BindingSource();

            SqlCommand cmSql = new SqlCommand(sqlStatement, cnSql);
            // AddWithValue infers the parameter type from the string value.
            cmSql.Parameters.AddWithValue("@TraceName", _traceName ?? string.Empty);

            try
            {
                cnSql.Open();
                // The rows are loaded into a table before binding: Mono's BindingSource resets the
                // reader's enumerator, which a SqlDataReader doesn't support.
                DataTable sources = new DataTable();
                sources.Load(cmSql.ExecuteReader());
                // The grid binds through the BindingSource, not to the table directly.
                binding.DataSource = sources;

                this.dgQuerySource.AutoGenerateColumns = true;

                this.dgQuerySource.DataSource = binding;
                this.dgQuerySource.Show();
            }
            finally
            {
                cnSql.Close();
            }
        }

        private void TextDetailForm_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Fills dgSqlHistory with one row per CalendarDate, newest first, showing the total
        /// execution count and per-execution averages.
        /// </summary>
        private void PopulateHistory(PelsaRix.ClearTrace.TraceEvent traceEvents)
        {
            // get the generic sp history values
            SqlConnection cnSql = new SqlConnection(_connectionString);

            // Each average casts the summed metric to DECIMAL(22,2) before dividing, so integer
            // division doesn't truncate. Example: SUM(CPU)=10 and SUM(ExecutionCount)=4 give 2.5
            // for AvgCPU. AvgDuration keeps two decimals; the others keep one.
            string sqlStatement =

            "SELECT " + "\r\n" +
            "	CalendarDate," + "\r\n" +
            "	SUM(ExecutionCount) AS [#]," + "\r\n" +
            "	CAST(CAST(SUM(CPU) AS DECIMAL(22,2))/ SUM(ExecutionCount) AS DECIMAL(22,1)) AS AvgCPU,"  + "\r\n" +
            "	CAST(CAST(SUM(Reads) AS DECIMAL(22,2))/ SUM(ExecutionCount) AS DECIMAL(22,1)) AS AvgReads,"  + "\r\n" +
            "	CAST(CAST(SUM(Writes) AS DECIMAL(22,2))/ SUM(ExecutionCount) AS DECIMAL(22,1)) AS AvgWrites,"  + "\r\n"  +
            "	CAST(CAST(SUM(Duration) AS DECIMAL(22,2))/ SUM(ExecutionCount) AS DECIMAL(22,2)) AS AvgDuration" + "\r\n" +
            "FROM" + "\r\n" +
            "	dbo.CTTraceSummaryView" + "\r\n" +
            "WHERE" + "\r\n" +
            "	TraceName = @TraceName" + "\r\n" +
            "AND" + "\r\n" +
            "	TextDataHashCode = " + _hashCode.ToString();

            if (traceEvents == PelsaRix.ClearTrace.TraceEvent.Batches)
            {
                sqlStatement = sqlStatement + "\r\nAND\r\n	EventClass IN (10, 12)\r\n";
            }
            else
            {
                sqlStatement = sqlStatement + "\r\nAND\r\n	EventClass IN (45, 41)\r\n";
            }

            sqlStatement = sqlStatement +

            "\r\n\r\n" +
            "GROUP BY CalendarDate" + "\r\n" +
            "ORDER BY CalendarDate DESC;";

            BindingSource binding = new BindingSource();

            SqlCommand cmSql = new SqlCommand(sqlStatement, cnSql);
            cmSql.Parameters.AddWithValue("@TraceName", _traceName ?? string.Empty);

            try
            {
                cnSql.Open();
                // The rows are loaded into a table before binding, as in PopulateSource.
                DataTable history = new DataTable();
                history.Load(cmSql.ExecuteReader());
                binding.DataSource = history;

                this.dgSqlHistory.AutoGenerateColumns = true;

                this.dgSqlHistory.DataSource = binding;
                this.dgSqlHistory.Show();
            }
            finally
            {
                cnSql.Close();
            }
            // Runs after the finally block, once binding is done, because it looks up the bound
            // columns by name.
            FormatDataGrid();
        }


        /// <summary>
        /// Does nothing on an empty grid. The lookups by name throw if a column is missing, so the
        /// names here must match the aliases in PopulateHistory. TextDataHashCode is checked with
        /// Contains because the history query doesn't select it.
        /// </summary>
        private void FormatDataGrid()
        {
            if (this.dgSqlHistory.Rows.Count > 0)
            {
                DataGridViewCellStyle rightStyle = new DataGridViewCellStyle();
                rightStyle.Alignment = DataGridViewContentAlignment.TopRight;
                // This format shows whole numbers with group separators, so an average of 1234.6
                // displays as 1,235.
                rightStyle.Format = "#,##0";

                this.dgSqlHistory.Columns["#"].DefaultCellStyle = rightStyle;
                this.dgSqlHistory.Columns["#"].AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
                this.dgSqlHistory.Columns["#"].HeaderCell.Style.Alignment = DataGridViewContentAlignment.BottomCenter;

                if (this.dgSqlHistory.Columns.Contains("TextDataHashCode"))
                {
                    this.dgSqlHistory.Columns["TextDataHashCode"].Visible = false;
                }

                this.dgSqlHistory.Columns["AvgCPU"].DefaultCellStyle = rightStyle;
                this.dgSqlHistory.Columns["AvgCPU"].AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
                this.dgSqlHistory.Columns["AvgReads"].DefaultCellStyle = rightStyle;
                this.dgSqlHistory.Columns["AvgReads"].AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
                this.dgSqlHistory.Columns["AvgWrites"].DefaultCellStyle = rightStyle;
                this.dgSqlHistory.Columns["AvgWrites"].AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
                this.dgSqlHistory.Columns["AvgDuration"].DefaultCellStyle = rightStyle;
                this.dgSqlHistory.Columns["AvgDuration"].AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;

                // left align the date column
                this.dgSqlHistory.Columns["CalendarDate"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.TopLeft;
                // CalendarDate keeps its own DefaultCellStyle and only its alignment changes, so
                // it doesn't take the number format.
                this.dgSqlHistory.Columns["CalendarDate"].HeaderCell.Style.Alignment = DataGridViewContentAlignment.BottomCenter;           

                // make every other row a light gray
                for (int currRow = 0; currRow < this.dgSqlHistory.Rows.Count;  currRow++)
                {
                    // Odd indexes get the gray background, so the second, fourth and later
                    // alternate rows are shaded and row 0 keeps the default.
                    if ((currRow % 2) == 1) { this.dgSqlHistory.Rows[currRow].DefaultCellStyle.BackColor = Color.Silver; }
                }

                // center align the column headers
                for (int currColumn = 0; currColumn < this.dgSqlHistory.Columns.Count; currColumn++)
                {
                    // Sets every header's alignment, including the headers already set above.
                    this.dgSqlHistory.Columns[currColumn].HeaderCell.Style.Alignment = DataGridViewContentAlignment.BottomCenter;
                }
            }
        }

        /// <summary>
        /// Builds a text body from three banner-headed sections: the sample text, the normalized
        /// text, and an empty Comments section for the user to fill. It passes the body to a
        /// FeedbackForm whose subject includes the running assembly's version.
        /// </summary>
        private void btnReportBad_Click(object sender, EventArgs e)
        {
            string emailBody = "==============================================" + "\r\n";
            emailBody = emailBody + "Original SQL:" + "\r\n";
            emailBody = emailBody + "==============================================" + "\r\n";

            emailBody = emailBody + rtbSample.Text;

            emailBody = emailBody + "\r\n\r\n==============================================" + "\r\n";
            emailBody = emailBody + "Normalized SQL:" + "\r\n";
            emailBody = emailBody + "==============================================" + "\r\n";

            emailBody = emailBody + rtbNormalized.Text;

            emailBody = emailBody + "\r\n\r\n==============================================" + "\r\n";
            emailBody = emailBody + "Comments:" + "\r\n";
            emailBody = emailBody + "==============================================" + "\r\n";


            // Version.ToString gives four dot-separated parts, such as 1.2.3.4.
            string thisRelease = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();            

            FeedbackForm feedback = new FeedbackForm("SQL Parsing Problem (" + thisRelease + ")", emailBody);
            // Show opens the form without blocking, so this detail form stays usable.
            feedback.Show();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void lnkReportErrorsLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Hands the address to the shell, which opens it in the default handler.
            System.Diagnostics.Process.Start("http://www.supportforum.example/forum.asp?FORUM_ID=27");
        }

        private void groupBox1_Enter(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Writes the name box to SqlStatementName on every CTTextData row with this hash; if no
        /// row matches, nothing changes.
        /// </summary>
        private void btnUpdateSqlName_Click(object sender, EventArgs e)
        {
            SqlConnection cnSql = new SqlConnection(_connectionString);

            string sqlstatement =
            "UPDATE [dbo].[CTTextData] " + "  \r\n" +
            "    SET SqlStatementName = @SqlStatementName" + "\r\n" +
            "WHERE" + "\r\n" +
            "	TextDataHashCode = " + _hashCode.ToString();

            string sqlName = this.txtSqlName.Text;

            // The text is cut to 100 characters to fit the VarChar(100) parameter. For example, a
            // 130-character name stores its first 100.
            if (sqlName.Length > 100) { sqlName = sqlName.Substring(0, 100); }


            SqlCommand cmSql = new SqlCommand(sqlstatement, cnSql);
            SqlParameter aSqlName = new SqlParameter("SqlStatementName", SqlDbType.VarChar, 100);

            // An empty box stores NULL, which clears any saved name.
            if (sqlName.Length > 0) { aSqlName.Value = sqlName; } else { aSqlName.Value = System.DBNull.Value;}

            cmSql.Parameters.Add(aSqlName);

            try
            {
                cnSql.Open();
                cmSql.ExecuteNonQuery();
            }
            finally
            {
                cnSql.Close();
                // Dispose runs after Close in the same finally block, so the connection is
                // released even if the update throws.
                cnSql.Dispose();
            }

            // This line is reached only when the update succeeds. If ExecuteNonQuery throws, the
            // exception passes through the finally block and the button stays enabled.
            btnUpdateSqlName.Enabled = false;
        }

        private void txtSqlName_TextChanged(object sender, EventArgs e)
        {
            // Any change enables Update, even one that puts back the saved text.
            btnUpdateSqlName.Enabled = true;
        }
    }
}
