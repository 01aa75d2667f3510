namespace JALRABEX.WinApp.frmUI
{
    partial class frmImportDataReg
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
            this.reportViewer = new JALRABEX.Utility.ccReportViewer();
            this.grpEntry = new System.Windows.Forms.GroupBox();
            this.lblEdit = new System.Windows.Forms.Label();
            this.cboStatus = new JALRABEX.Utility.ccComboBox();
            this.lblMessage = new System.Windows.Forms.Label();
            this.txtMessage = new JALRABEX.Utility.ccTextBox();
            this.dtpInsert = new JALRABEX.Utility.ccDateTimePicker();
            this.dtpImport = new JALRABEX.Utility.ccDateTimePicker();
            this.lblInsertDate = new System.Windows.Forms.Label();
            this.lblStatus = new System.Windows.Forms.Label();
            this.lblImportDate = new System.Windows.Forms.Label();
            this.lblData = new System.Windows.Forms.Label();
            this.txtData = new JALRABEX.Utility.ccTextBox();
            this.lblType = new System.Windows.Forms.Label();
            this.txtType = new JALRABEX.Utility.ccTextBox();
            this.lblSystem = new System.Windows.Forms.Label();
            this.txtSystem = new JALRABEX.Utility.ccTextBox();
            this.ucAuditInfo = new JALRABEX.Utility.ucAuditInfo();
            this.tpgDetail.SuspendLayout();
            this.grpEntry.SuspendLayout();
            this.SuspendLayout();
            // 
            // tpgDetail
            // 
            this.tpgDetail.Controls.Add(this.ucAuditInfo);
            this.tpgDetail.Controls.Add(this.grpEntry);
            this.tpgDetail.Controls.SetChildIndex(this.grpEntry, 0);
            this.tpgDetail.Controls.SetChildIndex(this.ucAuditInfo, 0);
            // 
            // reportViewer
            // 
            this.reportViewer.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.reportViewer.IsAllowExportExcel = true;
            this.reportViewer.LocalReport.EnableExternalImages = true;
            this.reportViewer.Location = new System.Drawing.Point(0, 0);
            this.reportViewer.Name = "reportViewer";
            this.reportViewer.ShowBackButton = false;
            this.reportViewer.ShowContextMenu = false;
            this.reportViewer.ShowCredentialPrompts = false;
            this.reportViewer.ShowDocumentMapButton = false;
            this.reportViewer.ShowFindControls = false;
            this.reportViewer.ShowParameterPrompts = false;
            this.reportViewer.ShowPromptAreaButton = false;
            this.reportViewer.ShowRefreshButton = false;
            this.reportViewer.ShowStopButton = false;
            this.reportViewer.Size = new System.Drawing.Size(456, 573);
            this.reportViewer.TabIndex = 0;
            this.reportViewer.Visible = false;
            // 
            // grpEntry
            // 
            this.grpEntry.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpEntry.Controls.Add(this.lblEdit);
            this.grpEntry.Controls.Add(this.cboStatus);
            this.grpEntry.Controls.Add(this.lblMessage);
            this.grpEntry.Controls.Add(this.txtMessage);
            this.grpEntry.Controls.Add(this.dtpInsert);
            this.grpEntry.Controls.Add(this.dtpImport);
            this.grpEntry.Controls.Add(this.lblInsertDate);
            this.grpEntry.Controls.Add(this.lblStatus);
            this.grpEntry.Controls.Add(this.lblImportDate);
            this.grpEntry.Controls.Add(this.lblData);
            this.grpEntry.Controls.Add(this.txtData);
            this.grpEntry.Controls.Add(this.lblType);
            this.grpEntry.Controls.Add(this.txtType);
            this.grpEntry.Controls.Add(this.lblSystem);
            this.grpEntry.Controls.Add(this.txtSystem);
            this.grpEntry.Location = new System.Drawing.Point(5, 5);
            this.grpEntry.Margin = new System.Windows.Forms.Padding(0);
            this.grpEntry.Name = "grpEntry";
            this.grpEntry.Padding = new System.Windows.Forms.Padding(0);
            this.grpEntry.Size = new System.Drawing.Size(640, 513);
            this.grpEntry.TabIndex = 0;
            this.grpEntry.TabStop = false;
            // 
            // lblEdit
            // 
            this.lblEdit.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblEdit.ForeColor = System.Drawing.Color.Blue;
            this.lblEdit.Location = new System.Drawing.Point(600, 290);
            this.lblEdit.Name = "lblEdit";
            this.lblEdit.Size = new System.Drawing.Size(35, 23);
            this.lblEdit.TabIndex = 22;
            this.lblEdit.Text = "Edit";
            this.lblEdit.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblEdit.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lblEdit_MouseClick);
            this.lblEdit.MouseEnter += new System.EventHandler(this.lblEdit_MouseEnter);
            this.lblEdit.MouseLeave += new System.EventHandler(this.lblEdit_MouseLeave);
            // 
            // cboStatus
            // 
            this.cboStatus.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cboStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboStatus.FormattingEnabled = true;
            this.cboStatus.Location = new System.Drawing.Point(140, 380);
            this.cboStatus.Name = "cboStatus";
            this.cboStatus.Size = new System.Drawing.Size(150, 24);
            this.cboStatus.TabIndex = 21;
            // 
            // lblMessage
            // 
            this.lblMessage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblMessage.Location = new System.Drawing.Point(15, 410);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new System.Drawing.Size(120, 23);
            this.lblMessage.TabIndex = 20;
            this.lblMessage.Text = "Message";
            this.lblMessage.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtMessage
            // 
            this.txtMessage.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtMessage.Location = new System.Drawing.Point(140, 410);
            this.txtMessage.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtMessage.MaxLength = 20;
            this.txtMessage.Multiline = true;
            this.txtMessage.Name = "txtMessage";
            this.txtMessage.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtMessage.Size = new System.Drawing.Size(490, 92);
            this.txtMessage.TabIndex = 9;
            this.txtMessage.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Normal;
            this.txtMessage.TextForeColor = System.Drawing.Color.Empty;
            this.txtMessage.WaterMarkForeColor = System.Drawing.Color.LightGray;
            this.txtMessage.WaterMarkText = "";
            // 
            // dtpInsert
            // 
            this.dtpInsert.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.dtpInsert.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpInsert.Location = new System.Drawing.Point(140, 320);
            this.dtpInsert.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.dtpInsert.Name = "dtpInsert";
            this.dtpInsert.Size = new System.Drawing.Size(150, 23);
            this.dtpInsert.TabIndex = 6;
            this.dtpInsert.Value = new System.DateTime(2000, 1, 1, 0, 0, 0, 0);
            // 
            // dtpImport
            // 
            this.dtpImport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.dtpImport.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpImport.Location = new System.Drawing.Point(140, 350);
            this.dtpImport.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.dtpImport.Name = "dtpImport";
            this.dtpImport.Size = new System.Drawing.Size(150, 23);
            this.dtpImport.TabIndex = 7;
            this.dtpImport.Value = new System.DateTime(2000, 1, 1, 0, 0, 0, 0);
            // 
            // lblInsertDate
            // 
            this.lblInsertDate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblInsertDate.Location = new System.Drawing.Point(15, 320);
            this.lblInsertDate.Name = "lblInsertDate";
            this.lblInsertDate.Size = new System.Drawing.Size(120, 23);
            this.lblInsertDate.TabIndex = 16;
            this.lblInsertDate.Text = "Insert Date";
            this.lblInsertDate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblStatus
            // 
            this.lblStatus.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblStatus.Location = new System.Drawing.Point(15, 380);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(120, 23);
            this.lblStatus.TabIndex = 18;
            this.lblStatus.Text = "Status";
            this.lblStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblImportDate
            // 
            this.lblImportDate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblImportDate.Location = new System.Drawing.Point(15, 350);
            this.lblImportDate.Name = "lblImportDate";
            this.lblImportDate.Size = new System.Drawing.Size(120, 23);
            this.lblImportDate.TabIndex = 17;
            this.lblImportDate.Text = "Import Date";
            this.lblImportDate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblData
            // 
            this.lblData.Location = new System.Drawing.Point(15, 80);
            this.lblData.Name = "lblData";
            this.lblData.Size = new System.Drawing.Size(120, 23);
            this.lblData.TabIndex = 12;
            this.lblData.Text = "Data";
            this.lblData.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtData
            // 
            this.txtData.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtData.Location = new System.Drawing.Point(140, 80);
            this.txtData.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtData.Multiline = true;
            this.txtData.Name = "txtData";
            this.txtData.ReadOnly = true;
            this.txtData.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtData.Size = new System.Drawing.Size(455, 233);
            this.txtData.TabIndex = 2;
            this.txtData.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Normal;
            this.txtData.TextForeColor = System.Drawing.Color.Empty;
            this.txtData.WaterMarkForeColor = System.Drawing.Color.LightGray;
            this.txtData.WaterMarkText = "";
            // 
            // lblType
            // 
            this.lblType.Location = new System.Drawing.Point(15, 50);
            this.lblType.Name = "lblType";
            this.lblType.Size = new System.Drawing.Size(120, 23);
            this.lblType.TabIndex = 11;
            this.lblType.Text = "Type";
            this.lblType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtType
            // 
            this.txtType.Location = new System.Drawing.Point(140, 50);
            this.txtType.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtType.MaxLength = 50;
            this.txtType.Name = "txtType";
            this.txtType.Size = new System.Drawing.Size(250, 23);
            this.txtType.TabIndex = 1;
            this.txtType.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Normal;
            this.txtType.TextForeColor = System.Drawing.Color.Empty;
            this.txtType.WaterMarkForeColor = System.Drawing.Color.LightGray;
            this.txtType.WaterMarkText = "";
            // 
            // lblSystem
            // 
            this.lblSystem.Location = new System.Drawing.Point(15, 20);
            this.lblSystem.Name = "lblSystem";
            this.lblSystem.Size = new System.Drawing.Size(120, 23);
            this.lblSystem.TabIndex = 10;
            this.lblSystem.Text = "System";
            this.lblSystem.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtSystem
            // 
            this.txtSystem.AcceptsTab = true;
            this.txtSystem.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtSystem.Location = new System.Drawing.Point(140, 20);
            this.txtSystem.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtSystem.MaxLength = 50;
            this.txtSystem.Name = "txtSystem";
            this.txtSystem.Size = new System.Drawing.Size(250, 23);
            this.txtSystem.TabIndex = 0;
            this.txtSystem.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Normal;
            this.txtSystem.TextForeColor = System.Drawing.Color.Empty;
            this.txtSystem.WaterMarkForeColor = System.Drawing.Color.LightGray;
            this.txtSystem.WaterMarkText = "";
            // 
            // ucAuditInfo
            // 
            this.ucAuditInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ucAuditInfo.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ucAuditInfo.Location = new System.Drawing.Point(648, 6);
            this.ucAuditInfo.Name = "ucAuditInfo";
            this.ucAuditInfo.Size = new System.Drawing.Size(320, 100);
            this.ucAuditInfo.TabIndex = 1;
            // 
            // frmImportDataReg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(984, 662);
            this.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.Name = "frmImportDataReg";
            this.Text = "Import Data Registration";
            this.Load += new System.EventHandler(this.Form_Load);
            this.tpgDetail.ResumeLayout(false);
            this.grpEntry.ResumeLayout(false);
            this.grpEntry.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.GroupBox grpEntry;
        private System.Windows.Forms.Label lblData;
        private JALRABEX.Utility.ccTextBox txtData;
        private System.Windows.Forms.Label lblType;
        private JALRABEX.Utility.ccTextBox txtType;
        private System.Windows.Forms.Label lblSystem;
        private JALRABEX.Utility.ccTextBox txtSystem;
        private System.Windows.Forms.Label lblStatus;
        private JALRABEX.Utility.ucAuditInfo ucAuditInfo;
        private System.Windows.Forms.Label lblMessage;
        private JALRABEX.Utility.ccTextBox txtMessage;
        private JALRABEX.Utility.ccDateTimePicker dtpInsert;
        private JALRABEX.Utility.ccDateTimePicker dtpImport;
        private System.Windows.Forms.Label lblInsertDate;
        private System.Windows.Forms.Label lblImportDate;
        private JALRABEX.Utility.ccComboBox cboStatus;
        private JALRABEX.Utility.ccReportViewer reportViewer;
        private System.Windows.Forms.Label lblEdit;
    }
}
