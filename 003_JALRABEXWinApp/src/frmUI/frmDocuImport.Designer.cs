namespace JALRABEX.WinApp.frmUI
{
    partial class frmDocuImport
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmDocuImport));
            this.lblReportFolder = new System.Windows.Forms.Label();
            this.txtDocuFile = new System.Windows.Forms.TextBox();
            this.btnDocuFile = new System.Windows.Forms.Button();
            this.grpType = new System.Windows.Forms.GroupBox();
            this.chkDeleteExisting = new JALRABEX.Utility.ccCheckBox();
            this.radAll = new System.Windows.Forms.RadioButton();
            this.radSelectedOnly = new System.Windows.Forms.RadioButton();
            this.chkUpdate = new JALRABEX.Utility.ccCheckBox();
            this.chkInsert = new JALRABEX.Utility.ccCheckBox();
            this.btnUpdate = new System.Windows.Forms.Button();
            this.btnGetReport = new System.Windows.Forms.Button();
            this.lstReport = new System.Windows.Forms.ListBox();
            this.grpLocation = new System.Windows.Forms.GroupBox();
            this.txtDocuVersion = new System.Windows.Forms.TextBox();
            this.cboDownloadType = new JALRABEX.Utility.ccComboBox();
            this.txtProductKey = new System.Windows.Forms.TextBox();
            this.lblDownloadType = new System.Windows.Forms.Label();
            this.lblProductKey = new System.Windows.Forms.Label();
            this.grpType.SuspendLayout();
            this.grpLocation.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblReportFolder
            // 
            this.lblReportFolder.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.lblReportFolder.AutoSize = true;
            this.lblReportFolder.BackColor = System.Drawing.Color.Transparent;
            this.lblReportFolder.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblReportFolder.Location = new System.Drawing.Point(6, 16);
            this.lblReportFolder.Name = "lblReportFolder";
            this.lblReportFolder.Size = new System.Drawing.Size(94, 16);
            this.lblReportFolder.TabIndex = 23;
            this.lblReportFolder.Text = "Document File:";
            // 
            // txtDocuFile
            // 
            this.txtDocuFile.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.txtDocuFile.Location = new System.Drawing.Point(116, 13);
            this.txtDocuFile.Name = "txtDocuFile";
            this.txtDocuFile.ReadOnly = true;
            this.txtDocuFile.Size = new System.Drawing.Size(450, 23);
            this.txtDocuFile.TabIndex = 26;
            // 
            // btnDocuFile
            // 
            this.btnDocuFile.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.btnDocuFile.Location = new System.Drawing.Point(571, 9);
            this.btnDocuFile.Name = "btnDocuFile";
            this.btnDocuFile.Size = new System.Drawing.Size(30, 30);
            this.btnDocuFile.TabIndex = 27;
            this.btnDocuFile.Text = "...";
            this.btnDocuFile.UseVisualStyleBackColor = true;
            this.btnDocuFile.Click += new System.EventHandler(this.btnReportFolder_Click);
            // 
            // grpType
            // 
            this.grpType.BackColor = System.Drawing.Color.Transparent;
            this.grpType.Controls.Add(this.chkDeleteExisting);
            this.grpType.Controls.Add(this.radAll);
            this.grpType.Controls.Add(this.radSelectedOnly);
            this.grpType.Controls.Add(this.chkUpdate);
            this.grpType.Controls.Add(this.chkInsert);
            this.grpType.Location = new System.Drawing.Point(12, 565);
            this.grpType.Name = "grpType";
            this.grpType.Size = new System.Drawing.Size(517, 83);
            this.grpType.TabIndex = 29;
            this.grpType.TabStop = false;
            this.grpType.Text = "Import Condition";
            // 
            // chkDeleteExisting
            // 
            this.chkDeleteExisting.AutoSize = true;
            this.chkDeleteExisting.Location = new System.Drawing.Point(311, 19);
            this.chkDeleteExisting.Name = "chkDeleteExisting";
            this.chkDeleteExisting.Size = new System.Drawing.Size(200, 17);
            this.chkDeleteExisting.TabIndex = 4;
            this.chkDeleteExisting.Text = "Delete Existing SYSTEM Documents";
            this.chkDeleteExisting.UseVisualStyleBackColor = true;
            // 
            // radAll
            // 
            this.radAll.AutoSize = true;
            this.radAll.Checked = true;
            this.radAll.Location = new System.Drawing.Point(19, 49);
            this.radAll.Name = "radAll";
            this.radAll.Size = new System.Drawing.Size(71, 17);
            this.radAll.TabIndex = 1;
            this.radAll.TabStop = true;
            this.radAll.Text = "All Report";
            this.radAll.UseVisualStyleBackColor = true;
            this.radAll.CheckedChanged += new System.EventHandler(this.radAll_CheckedChanged);
            // 
            // radSelectedOnly
            // 
            this.radSelectedOnly.AutoSize = true;
            this.radSelectedOnly.Location = new System.Drawing.Point(19, 20);
            this.radSelectedOnly.Name = "radSelectedOnly";
            this.radSelectedOnly.Size = new System.Drawing.Size(91, 17);
            this.radSelectedOnly.TabIndex = 0;
            this.radSelectedOnly.Text = "Selected Only";
            this.radSelectedOnly.UseVisualStyleBackColor = true;
            this.radSelectedOnly.CheckedChanged += new System.EventHandler(this.radSelectedOnly_CheckedChanged);
            // 
            // chkUpdate
            // 
            this.chkUpdate.AutoSize = true;
            this.chkUpdate.Checked = true;
            this.chkUpdate.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkUpdate.Location = new System.Drawing.Point(225, 49);
            this.chkUpdate.Name = "chkUpdate";
            this.chkUpdate.Size = new System.Drawing.Size(61, 17);
            this.chkUpdate.TabIndex = 3;
            this.chkUpdate.Text = "Update";
            this.chkUpdate.UseVisualStyleBackColor = true;
            // 
            // chkInsert
            // 
            this.chkInsert.AutoSize = true;
            this.chkInsert.Checked = true;
            this.chkInsert.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkInsert.Location = new System.Drawing.Point(225, 19);
            this.chkInsert.Name = "chkInsert";
            this.chkInsert.Size = new System.Drawing.Size(52, 17);
            this.chkInsert.TabIndex = 2;
            this.chkInsert.Text = "Insert";
            this.chkInsert.UseVisualStyleBackColor = true;
            // 
            // btnUpdate
            // 
            this.btnUpdate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnUpdate.Location = new System.Drawing.Point(546, 568);
            this.btnUpdate.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btnUpdate.Name = "btnUpdate";
            this.btnUpdate.Size = new System.Drawing.Size(80, 80);
            this.btnUpdate.TabIndex = 32;
            this.btnUpdate.Text = "Update";
            this.btnUpdate.UseVisualStyleBackColor = true;
            this.btnUpdate.Click += new System.EventHandler(this.btnUpdate_Click);
            // 
            // btnGetReport
            // 
            this.btnGetReport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnGetReport.Location = new System.Drawing.Point(546, 479);
            this.btnGetReport.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btnGetReport.Name = "btnGetReport";
            this.btnGetReport.Size = new System.Drawing.Size(80, 80);
            this.btnGetReport.TabIndex = 30;
            this.btnGetReport.Text = "Get Document";
            this.btnGetReport.UseVisualStyleBackColor = true;
            this.btnGetReport.Click += new System.EventHandler(this.btnGetReport_Click);
            // 
            // lstReport
            // 
            this.lstReport.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lstReport.Enabled = false;
            this.lstReport.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lstReport.FormattingEnabled = true;
            this.lstReport.Location = new System.Drawing.Point(12, 81);
            this.lstReport.Name = "lstReport";
            this.lstReport.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.lstReport.Size = new System.Drawing.Size(517, 472);
            this.lstReport.TabIndex = 33;
            // 
            // grpLocation
            // 
            this.grpLocation.BackColor = System.Drawing.Color.Transparent;
            this.grpLocation.Controls.Add(this.lblReportFolder);
            this.grpLocation.Controls.Add(this.txtDocuFile);
            this.grpLocation.Controls.Add(this.btnDocuFile);
            this.grpLocation.Location = new System.Drawing.Point(12, 30);
            this.grpLocation.Name = "grpLocation";
            this.grpLocation.Size = new System.Drawing.Size(607, 45);
            this.grpLocation.TabIndex = 35;
            this.grpLocation.TabStop = false;
            this.grpLocation.Text = "Local";
            // 
            // txtDocuVersion
            // 
            this.txtDocuVersion.Enabled = false;
            this.txtDocuVersion.Location = new System.Drawing.Point(20, 40);
            this.txtDocuVersion.Name = "txtDocuVersion";
            this.txtDocuVersion.Size = new System.Drawing.Size(389, 20);
            this.txtDocuVersion.TabIndex = 37;
            // 
            // cboDownloadType
            // 
            this.cboDownloadType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboDownloadType.FormattingEnabled = true;
            this.cboDownloadType.Items.AddRange(new object[] {
            "Download From NORSAVEX (Internet) [Standard]",
            "Download From NORSAVEX (Internet)  [Customize]",
            "Local File"});
            this.cboDownloadType.Location = new System.Drawing.Point(114, 8);
            this.cboDownloadType.Name = "cboDownloadType";
            this.cboDownloadType.Size = new System.Drawing.Size(280, 21);
            this.cboDownloadType.TabIndex = 38;
            this.cboDownloadType.SelectedIndexChanged += new System.EventHandler(this.cboDownloadType_SelectedIndexChanged);
            // 
            // txtProductKey
            // 
            this.txtProductKey.Enabled = false;
            this.txtProductKey.Location = new System.Drawing.Point(94, 40);
            this.txtProductKey.Name = "txtProductKey";
            this.txtProductKey.Size = new System.Drawing.Size(389, 20);
            this.txtProductKey.TabIndex = 39;
            // 
            // lblDownloadType
            // 
            this.lblDownloadType.AutoSize = true;
            this.lblDownloadType.Location = new System.Drawing.Point(20, 11);
            this.lblDownloadType.Name = "lblDownloadType";
            this.lblDownloadType.Size = new System.Drawing.Size(88, 13);
            this.lblDownloadType.TabIndex = 40;
            this.lblDownloadType.Text = "Download Type :";
            // 
            // lblProductKey
            // 
            this.lblProductKey.AutoSize = true;
            this.lblProductKey.Location = new System.Drawing.Point(20, 44);
            this.lblProductKey.Name = "lblProductKey";
            this.lblProductKey.Size = new System.Drawing.Size(71, 13);
            this.lblProductKey.TabIndex = 41;
            this.lblProductKey.Text = "Product Key :";
            // 
            // frmDocuImport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(638, 662);
            this.Controls.Add(this.lblDownloadType);
            this.Controls.Add(this.cboDownloadType);
            this.Controls.Add(this.grpLocation);
            this.Controls.Add(this.lstReport);
            this.Controls.Add(this.btnGetReport);
            this.Controls.Add(this.btnUpdate);
            this.Controls.Add(this.grpType);
            this.Controls.Add(this.txtDocuVersion);
            this.Controls.Add(this.lblProductKey);
            this.Controls.Add(this.txtProductKey);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmDocuImport";
            this.ShowIcon = false;
            this.Text = "Document Setting Import";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmRptSysUpdate_FormClosing);
            this.Load += new System.EventHandler(this.frmRptSysUpdate_Load);
            this.grpType.ResumeLayout(false);
            this.grpType.PerformLayout();
            this.grpLocation.ResumeLayout(false);
            this.grpLocation.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label lblReportFolder;
        private System.Windows.Forms.TextBox txtDocuFile;
        private System.Windows.Forms.Button btnDocuFile;
        private System.Windows.Forms.GroupBox grpType;
        private System.Windows.Forms.Button btnUpdate;
        private JALRABEX.Utility.ccCheckBox chkUpdate;
        private JALRABEX.Utility.ccCheckBox chkInsert;
        private System.Windows.Forms.Button btnGetReport;
        private System.Windows.Forms.ListBox lstReport;
        private System.Windows.Forms.GroupBox grpLocation;
        private System.Windows.Forms.RadioButton radAll;
        private System.Windows.Forms.RadioButton radSelectedOnly;
        private JALRABEX.Utility.ccCheckBox chkDeleteExisting;
        private System.Windows.Forms.TextBox txtDocuVersion;
        private JALRABEX.Utility.ccComboBox cboDownloadType;
        private System.Windows.Forms.TextBox txtProductKey;
        private System.Windows.Forms.Label lblDownloadType;
        private System.Windows.Forms.Label lblProductKey;
    }
}
