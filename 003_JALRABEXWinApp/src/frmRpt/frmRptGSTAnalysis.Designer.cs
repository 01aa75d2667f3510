namespace JALRABEX.WinApp.frmRpt
{
    partial class frmRptGSTAnalysis
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmRptGSTAnalysis));
            this.cboRange = new JALRABEX.Utility.ccComboBox();
            this.lblRange = new System.Windows.Forms.Label();
            this.grdAnalysis = new JALRABEX.Utility.ccDataGridView();
            this.DtlStatus = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DtlType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DtlPDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DtlDocument = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DtlAccount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DtlTax = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DtlPostAmt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DtlExch = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DtlConvert = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DtlF5Amt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.chkHide = new JALRABEX.Utility.ccCheckBox();
            this.grdInfo = new JALRABEX.Utility.ccDataGridView();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.cboToYear = new JALRABEX.Utility.ccComboBox();
            this.cboFromYear = new JALRABEX.Utility.ccComboBox();
            this.cboToMonth = new JALRABEX.Utility.ccComboBox();
            this.cboFromMonth = new JALRABEX.Utility.ccComboBox();
            this.lblFrom = new System.Windows.Forms.Label();
            this.lblTo = new System.Windows.Forms.Label();
            this.tpgPreview.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdAnalysis)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdInfo)).BeginInit();
            this.SuspendLayout();
            // 
            // tpgDetail
            // 
            this.tpgDetail.Location = new System.Drawing.Point(4, 28);
            this.tpgDetail.Size = new System.Drawing.Size(984, 715);
            // 
            // tpgPreview
            // 
            this.tpgPreview.Controls.Add(this.cboToYear);
            this.tpgPreview.Controls.Add(this.cboFromYear);
            this.tpgPreview.Controls.Add(this.cboToMonth);
            this.tpgPreview.Controls.Add(this.cboFromMonth);
            this.tpgPreview.Controls.Add(this.lblFrom);
            this.tpgPreview.Controls.Add(this.lblTo);
            this.tpgPreview.Controls.Add(this.label5);
            this.tpgPreview.Controls.Add(this.label4);
            this.tpgPreview.Controls.Add(this.label3);
            this.tpgPreview.Controls.Add(this.label2);
            this.tpgPreview.Controls.Add(this.label1);
            this.tpgPreview.Controls.Add(this.grdInfo);
            this.tpgPreview.Controls.Add(this.chkHide);
            this.tpgPreview.Controls.Add(this.grdAnalysis);
            this.tpgPreview.Controls.Add(this.lblRange);
            this.tpgPreview.Controls.Add(this.cboRange);
            this.tpgPreview.Controls.SetChildIndex(this.cboRange, 0);
            this.tpgPreview.Controls.SetChildIndex(this.lblRange, 0);
            this.tpgPreview.Controls.SetChildIndex(this.grdAnalysis, 0);
            this.tpgPreview.Controls.SetChildIndex(this.chkHide, 0);
            this.tpgPreview.Controls.SetChildIndex(this.grdInfo, 0);
            this.tpgPreview.Controls.SetChildIndex(this.label1, 0);
            this.tpgPreview.Controls.SetChildIndex(this.label2, 0);
            this.tpgPreview.Controls.SetChildIndex(this.label3, 0);
            this.tpgPreview.Controls.SetChildIndex(this.label4, 0);
            this.tpgPreview.Controls.SetChildIndex(this.label5, 0);
            this.tpgPreview.Controls.SetChildIndex(this.lblTo, 0);
            this.tpgPreview.Controls.SetChildIndex(this.lblFrom, 0);
            this.tpgPreview.Controls.SetChildIndex(this.cboFromMonth, 0);
            this.tpgPreview.Controls.SetChildIndex(this.cboToMonth, 0);
            this.tpgPreview.Controls.SetChildIndex(this.cboFromYear, 0);
            this.tpgPreview.Controls.SetChildIndex(this.cboToYear, 0);
            // 
            // cboRange
            // 
            this.cboRange.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboRange.FormattingEnabled = true;
            this.cboRange.Location = new System.Drawing.Point(104, 72);
            this.cboRange.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cboRange.Name = "cboRange";
            this.cboRange.Size = new System.Drawing.Size(200, 24);
            this.cboRange.TabIndex = 1;
            this.cboRange.Visible = false;
            // 
            // lblRange
            // 
            this.lblRange.BackColor = System.Drawing.Color.Transparent;
            this.lblRange.Location = new System.Drawing.Point(14, 72);
            this.lblRange.Name = "lblRange";
            this.lblRange.Size = new System.Drawing.Size(74, 24);
            this.lblRange.TabIndex = 0;
            this.lblRange.Text = "Date Range";
            this.lblRange.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblRange.Visible = false;
            // 
            // grdAnalysis
            // 
            this.grdAnalysis.AllowUserToAddRows = false;
            this.grdAnalysis.AllowUserToDeleteRows = false;
            this.grdAnalysis.AllowUserToResizeColumns = false;
            this.grdAnalysis.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.grdAnalysis.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCellsExceptHeaders;
            this.grdAnalysis.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.DtlStatus,
            this.DtlType,
            this.DtlPDate,
            this.DtlDocument,
            this.DtlAccount,
            this.DtlTax,
            this.DtlPostAmt,
            this.DtlExch,
            this.DtlConvert,
            this.DtlF5Amt});
            this.grdAnalysis.DataGridViewMode = JALRABEX.Utility.ccDataGridView.DataGridViewModeEnum.Lock;
            this.grdAnalysis.Location = new System.Drawing.Point(10, 40);
            this.grdAnalysis.Name = "grdAnalysis";
            this.grdAnalysis.ReadOnly = true;
            this.grdAnalysis.RowHeadersVisible = false;
            this.grdAnalysis.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.grdAnalysis.Size = new System.Drawing.Size(630, 614);
            this.grdAnalysis.TabIndex = 3;
            this.grdAnalysis.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdAnalysis_CellDoubleClick);
            this.grdAnalysis.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.grdAnalysis_CellFormatting);
            this.grdAnalysis.CellMouseEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdAnalysis_CellMouseEnter);
            this.grdAnalysis.CellMouseLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdAnalysis_CellMouseLeave);
            // 
            // DtlStatus
            // 
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopCenter;
            this.DtlStatus.DefaultCellStyle = dataGridViewCellStyle1;
            this.DtlStatus.HeaderText = "Status";
            this.DtlStatus.Name = "DtlStatus";
            this.DtlStatus.ReadOnly = true;
            this.DtlStatus.Visible = false;
            // 
            // DtlType
            // 
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            this.DtlType.DefaultCellStyle = dataGridViewCellStyle2;
            this.DtlType.HeaderText = "Type";
            this.DtlType.Name = "DtlType";
            this.DtlType.ReadOnly = true;
            this.DtlType.Visible = false;
            // 
            // DtlPDate
            // 
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopCenter;
            this.DtlPDate.DefaultCellStyle = dataGridViewCellStyle3;
            this.DtlPDate.HeaderText = "Post Date";
            this.DtlPDate.Name = "DtlPDate";
            this.DtlPDate.ReadOnly = true;
            // 
            // DtlDocument
            // 
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            this.DtlDocument.DefaultCellStyle = dataGridViewCellStyle4;
            this.DtlDocument.HeaderText = "Document";
            this.DtlDocument.Name = "DtlDocument";
            this.DtlDocument.ReadOnly = true;
            // 
            // DtlAccount
            // 
            this.DtlAccount.HeaderText = "Account";
            this.DtlAccount.Name = "DtlAccount";
            this.DtlAccount.ReadOnly = true;
            // 
            // DtlTax
            // 
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            this.DtlTax.DefaultCellStyle = dataGridViewCellStyle5;
            this.DtlTax.HeaderText = "Tax";
            this.DtlTax.Name = "DtlTax";
            this.DtlTax.ReadOnly = true;
            // 
            // DtlPostAmt
            // 
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
            this.DtlPostAmt.DefaultCellStyle = dataGridViewCellStyle6;
            this.DtlPostAmt.HeaderText = "GL Amount";
            this.DtlPostAmt.Name = "DtlPostAmt";
            this.DtlPostAmt.ReadOnly = true;
            // 
            // DtlExch
            // 
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopCenter;
            this.DtlExch.DefaultCellStyle = dataGridViewCellStyle7;
            this.DtlExch.HeaderText = "Exchange Rate";
            this.DtlExch.Name = "DtlExch";
            this.DtlExch.ReadOnly = true;
            // 
            // DtlConvert
            // 
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
            this.DtlConvert.DefaultCellStyle = dataGridViewCellStyle8;
            this.DtlConvert.HeaderText = "GL Amount";
            this.DtlConvert.Name = "DtlConvert";
            this.DtlConvert.ReadOnly = true;
            // 
            // DtlF5Amt
            // 
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
            this.DtlF5Amt.DefaultCellStyle = dataGridViewCellStyle9;
            this.DtlF5Amt.HeaderText = "F5 Amount";
            this.DtlF5Amt.Name = "DtlF5Amt";
            this.DtlF5Amt.ReadOnly = true;
            // 
            // chkHide
            // 
            this.chkHide.AutoSize = true;
            this.chkHide.BackColor = System.Drawing.Color.Transparent;
            this.chkHide.Location = new System.Drawing.Point(414, 14);
            this.chkHide.Name = "chkHide";
            this.chkHide.Size = new System.Drawing.Size(225, 20);
            this.chkHide.TabIndex = 2;
            this.chkHide.Text = "Show only records may have issue";
            this.chkHide.UseVisualStyleBackColor = false;
            // 
            // grdInfo
            // 
            this.grdInfo.AllowUserToAddRows = false;
            this.grdInfo.AllowUserToDeleteRows = false;
            this.grdInfo.AllowUserToResizeColumns = false;
            this.grdInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grdInfo.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.grdInfo.DataGridViewMode = JALRABEX.Utility.ccDataGridView.DataGridViewModeEnum.Lock;
            this.grdInfo.Location = new System.Drawing.Point(646, 40);
            this.grdInfo.Name = "grdInfo";
            this.grdInfo.ReadOnly = true;
            this.grdInfo.RowHeadersVisible = false;
            this.grdInfo.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.grdInfo.Size = new System.Drawing.Size(330, 526);
            this.grdInfo.TabIndex = 4;
            this.grdInfo.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.grdInfo_CellFormatting);
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label1.BackColor = System.Drawing.Color.PaleGreen;
            this.label1.Location = new System.Drawing.Point(645, 575);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(160, 20);
            this.label1.TabIndex = 1006;
            this.label1.Text = "OK";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.toolTip.SetToolTip(this.label1, "Value that are are not committed in the previous period and\r\nis committed in the" +
        " current period");
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label2.BackColor = System.Drawing.Color.PaleGoldenrod;
            this.label2.Location = new System.Drawing.Point(645, 595);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(160, 20);
            this.label2.TabIndex = 1007;
            this.label2.Text = "Require Attention";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.toolTip.SetToolTip(this.label2, "Note:\r\nCommitted value that are using GST account code without tax selected.\r\nRe" +
        "quire no action if this value is use to adjustment value to GST payable account" +
        " code");
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label3.BackColor = System.Drawing.Color.PaleVioletRed;
            this.label3.Location = new System.Drawing.Point(645, 615);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(160, 20);
            this.label3.TabIndex = 1008;
            this.label3.Text = "Require Attention";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.toolTip.SetToolTip(this.label3, "Note:\r\nNot committed value that are using GST account code without tax selected.\r" +
        "\nRequire no action if this value is use to adjustment value to GST payable acco" +
        "unt code");
            // 
            // label4
            // 
            this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label4.BackColor = System.Drawing.Color.PaleTurquoise;
            this.label4.Location = new System.Drawing.Point(645, 635);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(160, 20);
            this.label4.TabIndex = 1009;
            this.label4.Text = "OK";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.toolTip.SetToolTip(this.label4, "Value that are added after GST has been committed. \r\nNo Action Required as this v" +
        "alue will be committed in the next period.");
            // 
            // label5
            // 
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Location = new System.Drawing.Point(645, 10);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(74, 24);
            this.label5.TabIndex = 1010;
            this.label5.Text = "Summary";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cboToYear
            // 
            this.cboToYear.FormattingEnabled = true;
            this.cboToYear.Location = new System.Drawing.Point(322, 12);
            this.cboToYear.Name = "cboToYear";
            this.cboToYear.Size = new System.Drawing.Size(60, 24);
            this.cboToYear.TabIndex = 1049;
            // 
            // cboFromYear
            // 
            this.cboFromYear.FormattingEnabled = true;
            this.cboFromYear.Location = new System.Drawing.Point(162, 12);
            this.cboFromYear.Name = "cboFromYear";
            this.cboFromYear.Size = new System.Drawing.Size(60, 24);
            this.cboFromYear.TabIndex = 1048;
            // 
            // cboToMonth
            // 
            this.cboToMonth.FormattingEnabled = true;
            this.cboToMonth.Location = new System.Drawing.Point(257, 12);
            this.cboToMonth.Name = "cboToMonth";
            this.cboToMonth.Size = new System.Drawing.Size(60, 24);
            this.cboToMonth.TabIndex = 1047;
            // 
            // cboFromMonth
            // 
            this.cboFromMonth.FormattingEnabled = true;
            this.cboFromMonth.Location = new System.Drawing.Point(97, 12);
            this.cboFromMonth.Name = "cboFromMonth";
            this.cboFromMonth.Size = new System.Drawing.Size(60, 24);
            this.cboFromMonth.TabIndex = 1046;
            // 
            // lblFrom
            // 
            this.lblFrom.BackColor = System.Drawing.Color.Transparent;
            this.lblFrom.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFrom.Location = new System.Drawing.Point(7, 12);
            this.lblFrom.Name = "lblFrom";
            this.lblFrom.Size = new System.Drawing.Size(90, 23);
            this.lblFrom.TabIndex = 1045;
            this.lblFrom.Text = "Period : From";
            this.lblFrom.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblTo
            // 
            this.lblTo.BackColor = System.Drawing.Color.Transparent;
            this.lblTo.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTo.Location = new System.Drawing.Point(227, 12);
            this.lblTo.Name = "lblTo";
            this.lblTo.Size = new System.Drawing.Size(30, 23);
            this.lblTo.TabIndex = 1044;
            this.lblTo.Text = "To";
            this.lblTo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // frmRptGSTAnalysis
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(984, 662);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.Name = "frmRptGSTAnalysis";
            this.Text = "GST Analysis";
            this.Load += new System.EventHandler(this.Form_Load);
            this.tpgPreview.ResumeLayout(false);
            this.tpgPreview.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdAnalysis)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdInfo)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lblRange;
        private Utility.ccComboBox cboRange;
        private Utility.ccDataGridView grdAnalysis;
        private Utility.ccCheckBox chkHide;
        private Utility.ccDataGridView grdInfo;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.DataGridViewTextBoxColumn DtlStatus;
        private System.Windows.Forms.DataGridViewTextBoxColumn DtlType;
        private System.Windows.Forms.DataGridViewTextBoxColumn DtlPDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn DtlDocument;
        private System.Windows.Forms.DataGridViewTextBoxColumn DtlAccount;
        private System.Windows.Forms.DataGridViewTextBoxColumn DtlTax;
        private System.Windows.Forms.DataGridViewTextBoxColumn DtlPostAmt;
        private System.Windows.Forms.DataGridViewTextBoxColumn DtlExch;
        private System.Windows.Forms.DataGridViewTextBoxColumn DtlConvert;
        private System.Windows.Forms.DataGridViewTextBoxColumn DtlF5Amt;
        private JALRABEX.Utility.ccComboBox cboToYear;
        private JALRABEX.Utility.ccComboBox cboFromYear;
        private JALRABEX.Utility.ccComboBox cboToMonth;
        private JALRABEX.Utility.ccComboBox cboFromMonth;
        private System.Windows.Forms.Label lblFrom;
        private System.Windows.Forms.Label lblTo;
    }
}
