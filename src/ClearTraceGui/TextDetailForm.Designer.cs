namespace ClearTraceGui
{
    partial class TextDetailForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TextDetailForm));
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabDetails = new System.Windows.Forms.TabPage();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.rtbNormalized = new System.Windows.Forms.RichTextBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.rtbSample = new System.Windows.Forms.RichTextBox();
            this.lnkReportErrorsLink = new System.Windows.Forms.LinkLabel();
            this.lblReportErrorsText = new System.Windows.Forms.Label();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnReportBad = new System.Windows.Forms.Button();
            this.tabHistory = new System.Windows.Forms.TabPage();
            this.dgSqlHistory = new System.Windows.Forms.DataGridView();
            this.tabSummary = new System.Windows.Forms.TabPage();
            this.splitContainer3 = new System.Windows.Forms.SplitContainer();
            this.btnUpdateSqlName = new System.Windows.Forms.Button();
            this.txtSqlName = new System.Windows.Forms.TextBox();
            this.lblName = new System.Windows.Forms.Label();
            this.dgQuerySource = new System.Windows.Forms.DataGridView();
            this.tabControl1.SuspendLayout();
            this.tabDetails.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).BeginInit();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.tabHistory.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgSqlHistory)).BeginInit();
            this.tabSummary.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer3)).BeginInit();
            this.splitContainer3.Panel1.SuspendLayout();
            this.splitContainer3.Panel2.SuspendLayout();
            this.splitContainer3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgQuerySource)).BeginInit();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabDetails);
            this.tabControl1.Controls.Add(this.tabHistory);
            this.tabControl1.Controls.Add(this.tabSummary);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(607, 402);
            this.tabControl1.TabIndex = 3;
            // 
            // tabDetails
            // 
            this.tabDetails.Controls.Add(this.splitContainer2);
            this.tabDetails.Location = new System.Drawing.Point(4, 22);
            this.tabDetails.Name = "tabDetails";
            this.tabDetails.Padding = new System.Windows.Forms.Padding(3);
            this.tabDetails.Size = new System.Drawing.Size(599, 376);
            this.tabDetails.TabIndex = 1;
            this.tabDetails.Text = "SQL";
            this.tabDetails.UseVisualStyleBackColor = true;
            // 
            // splitContainer2
            // 
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.Location = new System.Drawing.Point(3, 3);
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add(this.splitContainer1);
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.lnkReportErrorsLink);
            this.splitContainer2.Panel2.Controls.Add(this.lblReportErrorsText);
            this.splitContainer2.Panel2.Controls.Add(this.btnCancel);
            this.splitContainer2.Panel2.Controls.Add(this.btnReportBad);
            this.splitContainer2.Size = new System.Drawing.Size(593, 370);
            this.splitContainer2.SplitterDistance = 322;
            this.splitContainer2.TabIndex = 2;
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.groupBox1);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.groupBox2);
            this.splitContainer1.Size = new System.Drawing.Size(593, 322);
            this.splitContainer1.SplitterDistance = 138;
            this.splitContainer1.TabIndex = 1;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.rtbNormalized);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(593, 138);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Normalized SQL Text";
            this.groupBox1.Enter += new System.EventHandler(this.groupBox1_Enter);
            // 
            // rtbNormalized
            // 
            this.rtbNormalized.DetectUrls = false;
            this.rtbNormalized.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rtbNormalized.Location = new System.Drawing.Point(3, 16);
            this.rtbNormalized.Name = "rtbNormalized";
            this.rtbNormalized.ReadOnly = true;
            this.rtbNormalized.Size = new System.Drawing.Size(587, 119);
            this.rtbNormalized.TabIndex = 0;
            this.rtbNormalized.Text = "";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.rtbSample);
            this.groupBox2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox2.Location = new System.Drawing.Point(0, 0);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(593, 180);
            this.groupBox2.TabIndex = 0;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Sample SQL Text";
            // 
            // rtbSample
            // 
            this.rtbSample.DetectUrls = false;
            this.rtbSample.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rtbSample.Location = new System.Drawing.Point(3, 16);
            this.rtbSample.Name = "rtbSample";
            this.rtbSample.ReadOnly = true;
            this.rtbSample.Size = new System.Drawing.Size(587, 161);
            this.rtbSample.TabIndex = 0;
            this.rtbSample.Text = "";
            // 
            // lnkReportErrorsLink
            // 
            this.lnkReportErrorsLink.AutoSize = true;
            this.lnkReportErrorsLink.Location = new System.Drawing.Point(221, 12);
            this.lnkReportErrorsLink.Name = "lnkReportErrorsLink";
            this.lnkReportErrorsLink.Size = new System.Drawing.Size(136, 13);
            this.lnkReportErrorsLink.TabIndex = 4;
            this.lnkReportErrorsLink.TabStop = true;
            this.lnkReportErrorsLink.Text = "ClearTrace Support Forums";
            this.lnkReportErrorsLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkReportErrorsLink_LinkClicked);
            // 
            // lblReportErrorsText
            // 
            this.lblReportErrorsText.AutoSize = true;
            this.lblReportErrorsText.Location = new System.Drawing.Point(3, 12);
            this.lblReportErrorsText.Name = "lblReportErrorsText";
            this.lblReportErrorsText.Size = new System.Drawing.Size(225, 13);
            this.lblReportErrorsText.TabIndex = 3;
            this.lblReportErrorsText.Text = "Please report any errors in normalization in the ";
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(506, 7);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "Close";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnReportBad
            // 
            this.btnReportBad.Location = new System.Drawing.Point(432, 7);
            this.btnReportBad.Name = "btnReportBad";
            this.btnReportBad.Size = new System.Drawing.Size(67, 23);
            this.btnReportBad.TabIndex = 1;
            this.btnReportBad.Text = "Report Bad Normalization to PelsaRix...";
            this.btnReportBad.UseVisualStyleBackColor = true;
            this.btnReportBad.Visible = false;
            this.btnReportBad.Click += new System.EventHandler(this.btnReportBad_Click);
            // 
            // tabHistory
            // 
            this.tabHistory.Controls.Add(this.dgSqlHistory);
            this.tabHistory.Location = new System.Drawing.Point(4, 22);
            this.tabHistory.Name = "tabHistory";
            this.tabHistory.Padding = new System.Windows.Forms.Padding(3);
            this.tabHistory.Size = new System.Drawing.Size(599, 376);
            this.tabHistory.TabIndex = 2;
            this.tabHistory.Text = "History";
            this.tabHistory.UseVisualStyleBackColor = true;
            // 
            // dgSqlHistory
            // 
            this.dgSqlHistory.AllowUserToAddRows = false;
            this.dgSqlHistory.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgSqlHistory.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgSqlHistory.Location = new System.Drawing.Point(3, 3);
            this.dgSqlHistory.Name = "dgSqlHistory";
            this.dgSqlHistory.ReadOnly = true;
            this.dgSqlHistory.Size = new System.Drawing.Size(593, 370);
            this.dgSqlHistory.TabIndex = 0;
            // 
            // tabSummary
            // 
            this.tabSummary.Controls.Add(this.splitContainer3);
            this.tabSummary.Location = new System.Drawing.Point(4, 22);
            this.tabSummary.Name = "tabSummary";
            this.tabSummary.Padding = new System.Windows.Forms.Padding(3);
            this.tabSummary.Size = new System.Drawing.Size(599, 376);
            this.tabSummary.TabIndex = 3;
            this.tabSummary.Text = "Details";
            this.tabSummary.UseVisualStyleBackColor = true;
            // 
            // splitContainer3
            // 
            this.splitContainer3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer3.Location = new System.Drawing.Point(3, 3);
            this.splitContainer3.Name = "splitContainer3";
            this.splitContainer3.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer3.Panel1
            // 
            this.splitContainer3.Panel1.Controls.Add(this.btnUpdateSqlName);
            this.splitContainer3.Panel1.Controls.Add(this.txtSqlName);
            this.splitContainer3.Panel1.Controls.Add(this.lblName);
            // 
            // splitContainer3.Panel2
            // 
            this.splitContainer3.Panel2.Controls.Add(this.dgQuerySource);
            this.splitContainer3.Size = new System.Drawing.Size(593, 370);
            this.splitContainer3.SplitterDistance = 28;
            this.splitContainer3.TabIndex = 0;
            // 
            // btnUpdateSqlName
            // 
            this.btnUpdateSqlName.Location = new System.Drawing.Point(513, 1);
            this.btnUpdateSqlName.Name = "btnUpdateSqlName";
            this.btnUpdateSqlName.Size = new System.Drawing.Size(75, 23);
            this.btnUpdateSqlName.TabIndex = 2;
            this.btnUpdateSqlName.Text = "Update";
            this.btnUpdateSqlName.UseVisualStyleBackColor = true;
            this.btnUpdateSqlName.Click += new System.EventHandler(this.btnUpdateSqlName_Click);
            // 
            // txtSqlName
            // 
            this.txtSqlName.Location = new System.Drawing.Point(47, 3);
            this.txtSqlName.Name = "txtSqlName";
            this.txtSqlName.Size = new System.Drawing.Size(460, 20);
            this.txtSqlName.TabIndex = 1;
            this.txtSqlName.TextChanged += new System.EventHandler(this.txtSqlName_TextChanged);
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Location = new System.Drawing.Point(3, 6);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(38, 13);
            this.lblName.TabIndex = 0;
            this.lblName.Text = "Name:";
            // 
            // dgQuerySource
            // 
            this.dgQuerySource.AllowUserToAddRows = false;
            this.dgQuerySource.AllowUserToDeleteRows = false;
            this.dgQuerySource.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgQuerySource.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgQuerySource.Location = new System.Drawing.Point(0, 0);
            this.dgQuerySource.Name = "dgQuerySource";
            this.dgQuerySource.ReadOnly = true;
            this.dgQuerySource.Size = new System.Drawing.Size(593, 338);
            this.dgQuerySource.TabIndex = 0;
            // 
            // TextDetailForm
            // 
            this.AcceptButton = this.btnCancel;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(607, 402);
            this.Controls.Add(this.tabControl1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "TextDetailForm";
            this.Text = "ClearTrace - Text Data Detail";
            this.Load += new System.EventHandler(this.TextDetailForm_Load);
            this.tabControl1.ResumeLayout(false);
            this.tabDetails.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            this.splitContainer2.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).EndInit();
            this.splitContainer2.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.tabHistory.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgSqlHistory)).EndInit();
            this.tabSummary.ResumeLayout(false);
            this.splitContainer3.Panel1.ResumeLayout(false);
            this.splitContainer3.Panel1.PerformLayout();
            this.splitContainer3.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer3)).EndInit();
            this.splitContainer3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgQuerySource)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabDetails;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RichTextBox rtbNormalized;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.RichTextBox rtbSample;
        private System.Windows.Forms.LinkLabel lnkReportErrorsLink;
        private System.Windows.Forms.Label lblReportErrorsText;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnReportBad;
        private System.Windows.Forms.TabPage tabHistory;
        private System.Windows.Forms.DataGridView dgSqlHistory;
        private System.Windows.Forms.TabPage tabSummary;
        private System.Windows.Forms.SplitContainer splitContainer3;
        private System.Windows.Forms.Button btnUpdateSqlName;
        private System.Windows.Forms.TextBox txtSqlName;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.DataGridView dgQuerySource;
    }
}
