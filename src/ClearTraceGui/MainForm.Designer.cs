namespace ClearTraceGui
{
    partial class MainForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lblConnection = new System.Windows.Forms.Label();
            this.txtConnectionString = new System.Windows.Forms.TextBox();
            this.btnConnect = new System.Windows.Forms.Button();
            this.lblTrace = new System.Windows.Forms.Label();
            this.cboTraceName = new System.Windows.Forms.ComboBox();
            this.cboTraceEvent = new System.Windows.Forms.ComboBox();
            this.btnShow = new System.Windows.Forms.Button();
            this.dgSummary = new System.Windows.Forms.DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.dgSummary)).BeginInit();
            this.SuspendLayout();
            // 
            // lblConnection
            // 
            this.lblConnection.AutoSize = true;
            this.lblConnection.Location = new System.Drawing.Point(6, 9);
            this.lblConnection.Name = "lblConnection";
            this.lblConnection.Text = "Connection:";
            // 
            // txtConnectionString
            // 
            this.txtConnectionString.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtConnectionString.Location = new System.Drawing.Point(80, 6);
            this.txtConnectionString.Name = "txtConnectionString";
            this.txtConnectionString.Size = new System.Drawing.Size(430, 20);
            this.txtConnectionString.TabIndex = 0;
            // 
            // btnConnect
            // 
            this.btnConnect.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnConnect.Location = new System.Drawing.Point(516, 4);
            this.btnConnect.Name = "btnConnect";
            this.btnConnect.Size = new System.Drawing.Size(75, 23);
            this.btnConnect.TabIndex = 1;
            this.btnConnect.Text = "Connect";
            this.btnConnect.UseVisualStyleBackColor = true;
            this.btnConnect.Click += new System.EventHandler(this.btnConnect_Click);
            // 
            // lblTrace
            // 
            this.lblTrace.AutoSize = true;
            this.lblTrace.Location = new System.Drawing.Point(6, 35);
            this.lblTrace.Name = "lblTrace";
            this.lblTrace.Text = "Trace:";
            // 
            // cboTraceName
            // 
            this.cboTraceName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboTraceName.Location = new System.Drawing.Point(80, 32);
            this.cboTraceName.Name = "cboTraceName";
            this.cboTraceName.Size = new System.Drawing.Size(300, 21);
            this.cboTraceName.TabIndex = 2;
            // 
            // cboTraceEvent
            // 
            this.cboTraceEvent.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboTraceEvent.Location = new System.Drawing.Point(386, 32);
            this.cboTraceEvent.Name = "cboTraceEvent";
            this.cboTraceEvent.Size = new System.Drawing.Size(124, 21);
            this.cboTraceEvent.TabIndex = 3;
            // 
            // btnShow
            // 
            this.btnShow.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnShow.Location = new System.Drawing.Point(516, 30);
            this.btnShow.Name = "btnShow";
            this.btnShow.Size = new System.Drawing.Size(75, 23);
            this.btnShow.TabIndex = 4;
            this.btnShow.Text = "Show";
            this.btnShow.UseVisualStyleBackColor = true;
            this.btnShow.Click += new System.EventHandler(this.btnShow_Click);
            // 
            // dgSummary
            // 
            this.dgSummary.AllowUserToAddRows = false;
            this.dgSummary.AllowUserToDeleteRows = false;
            this.dgSummary.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.dgSummary.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgSummary.Location = new System.Drawing.Point(6, 59);
            this.dgSummary.Name = "dgSummary";
            this.dgSummary.ReadOnly = true;
            this.dgSummary.Size = new System.Drawing.Size(585, 337);
            this.dgSummary.TabIndex = 5;
            this.dgSummary.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgSummary_CellDoubleClick);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(597, 402);
            this.Controls.Add(this.lblConnection);
            this.Controls.Add(this.txtConnectionString);
            this.Controls.Add(this.btnConnect);
            this.Controls.Add(this.lblTrace);
            this.Controls.Add(this.cboTraceName);
            this.Controls.Add(this.cboTraceEvent);
            this.Controls.Add(this.btnShow);
            this.Controls.Add(this.dgSummary);
            this.Name = "MainForm";
            this.Text = "ClearTrace";
            ((System.ComponentModel.ISupportInitialize)(this.dgSummary)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblConnection;
        private System.Windows.Forms.TextBox txtConnectionString;
        private System.Windows.Forms.Button btnConnect;
        private System.Windows.Forms.Label lblTrace;
        private System.Windows.Forms.ComboBox cboTraceName;
        private System.Windows.Forms.ComboBox cboTraceEvent;
        private System.Windows.Forms.Button btnShow;
        private System.Windows.Forms.DataGridView dgSummary;
    }
}
