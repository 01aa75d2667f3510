namespace JALRABEX.WinApp.frmRpt
{
    partial class frmRptGL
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmRptGL));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle14 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle15 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle16 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle17 = new System.Windows.Forms.DataGridViewCellStyle();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.grpFilter = new System.Windows.Forms.GroupBox();
            this.ucmfJob = new JALRABEX.Utility.ucMultiFilterValue();
            this.ucmfAccount = new JALRABEX.Utility.ucMultiFilterValue();
            this.chkShowJob = new JALRABEX.Utility.ccCheckBox();
            this.lblDescription = new System.Windows.Forms.Label();
            this.cboDescription = new JALRABEX.Utility.ccComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.ucCTRemark = new JALRABEX.Utility.ucComboTextbox();
            this.chkShowZero = new JALRABEX.Utility.ccCheckBox();
            this.label7 = new System.Windows.Forms.Label();
            this.chkShowAuditDetail = new JALRABEX.Utility.ccCheckBox();
            this.label6 = new System.Windows.Forms.Label();
            this.clbType = new System.Windows.Forms.CheckedListBox();
            this.cms = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ucCT = new JALRABEX.Utility.ucComboTextbox();
            this.label3 = new System.Windows.Forms.Label();
            this.chkInclude = new JALRABEX.Utility.ccCheckBox();
            this.lblDate = new System.Windows.Forms.Label();
            this.chkDocu = new JALRABEX.Utility.ccCheckBox();
            this.dtpTo = new JALRABEX.Utility.ccDateTimePicker();
            this.lblTo = new System.Windows.Forms.Label();
            this.dtpFrom = new JALRABEX.Utility.ccDateTimePicker();
            this.lblFrom = new System.Windows.Forms.Label();
            this.radPeriod = new System.Windows.Forms.RadioButton();
            this.radTill = new System.Windows.Forms.RadioButton();
            this.radBalance = new System.Windows.Forms.RadioButton();
            this.grdGL = new JALRABEX.Utility.ccDataGridView();
            this.GLDocuType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.GLDocuRef = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.GLPostDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.GLDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.GLGroup = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.GLAccount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.GLDocument = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.GLBP = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.GLCurrency = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.GLDebitF = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.GLDebit = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.GLCreditF = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.GLCredit = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.txtDebit = new JALRABEX.Utility.ccTextBox();
            this.txtCredit = new JALRABEX.Utility.ccTextBox();
            this.txtTotal = new JALRABEX.Utility.ccTextBox();
            this.cboPrint = new JALRABEX.Utility.ccComboBox();
            this.ucGridPaging1 = new JALRABEX.Utility.ucGridPaging();
            this.label4 = new System.Windows.Forms.Label();
            this.shapeContainer1 = new Microsoft.VisualBasic.PowerPacks.ShapeContainer();
            this.lineShape1 = new Microsoft.VisualBasic.PowerPacks.LineShape();
            this.tpgPreview.SuspendLayout();
            this.grpFilter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdGL)).BeginInit();
            this.SuspendLayout();
            // 
            // tpgDetail
            // 
            this.tpgDetail.Location = new System.Drawing.Point(4, 28);
            this.tpgDetail.Size = new System.Drawing.Size(984, 715);
            // 
            // tpgPreview
            // 
            this.tpgPreview.Controls.Add(this.label4);
            this.tpgPreview.Controls.Add(this.ucGridPaging1);
            this.tpgPreview.Controls.Add(this.cboPrint);
            this.tpgPreview.Controls.Add(this.grpFilter);
            this.tpgPreview.Controls.Add(this.grdGL);
            this.tpgPreview.Controls.Add(this.label1);
            this.tpgPreview.Controls.Add(this.txtDebit);
            this.tpgPreview.Controls.Add(this.txtCredit);
            this.tpgPreview.Controls.Add(this.label2);
            this.tpgPreview.Controls.Add(this.txtTotal);
            this.tpgPreview.Controls.Add(this.shapeContainer1);
            this.tpgPreview.Controls.SetChildIndex(this.shapeContainer1, 0);
            this.tpgPreview.Controls.SetChildIndex(this.txtTotal, 0);
            this.tpgPreview.Controls.SetChildIndex(this.label2, 0);
            this.tpgPreview.Controls.SetChildIndex(this.txtCredit, 0);
            this.tpgPreview.Controls.SetChildIndex(this.txtDebit, 0);
            this.tpgPreview.Controls.SetChildIndex(this.label1, 0);
            this.tpgPreview.Controls.SetChildIndex(this.grdGL, 0);
            this.tpgPreview.Controls.SetChildIndex(this.grpFilter, 0);
            this.tpgPreview.Controls.SetChildIndex(this.cboPrint, 0);
            this.tpgPreview.Controls.SetChildIndex(this.ucGridPaging1, 0);
            this.tpgPreview.Controls.SetChildIndex(this.label4, 0);
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.label2.Location = new System.Drawing.Point(331, 608);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(61, 16);
            this.label2.TabIndex = 1003;
            this.label2.Text = "Balance :";
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.label1.Location = new System.Drawing.Point(346, 578);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(46, 16);
            this.label1.TabIndex = 1006;
            this.label1.Text = "Total :";
            // 
            // grpFilter
            // 
            this.grpFilter.BackColor = System.Drawing.Color.Transparent;
            this.grpFilter.Controls.Add(this.ucmfJob);
            this.grpFilter.Controls.Add(this.ucmfAccount);
            this.grpFilter.Controls.Add(this.chkShowJob);
            this.grpFilter.Controls.Add(this.lblDescription);
            this.grpFilter.Controls.Add(this.cboDescription);
            this.grpFilter.Controls.Add(this.label8);
            this.grpFilter.Controls.Add(this.ucCTRemark);
            this.grpFilter.Controls.Add(this.chkShowZero);
            this.grpFilter.Controls.Add(this.label7);
            this.grpFilter.Controls.Add(this.chkShowAuditDetail);
            this.grpFilter.Controls.Add(this.label6);
            this.grpFilter.Controls.Add(this.clbType);
            this.grpFilter.Controls.Add(this.ucCT);
            this.grpFilter.Controls.Add(this.label3);
            this.grpFilter.Controls.Add(this.chkInclude);
            this.grpFilter.Controls.Add(this.lblDate);
            this.grpFilter.Controls.Add(this.chkDocu);
            this.grpFilter.Controls.Add(this.dtpTo);
            this.grpFilter.Controls.Add(this.lblTo);
            this.grpFilter.Controls.Add(this.dtpFrom);
            this.grpFilter.Controls.Add(this.lblFrom);
            this.grpFilter.Controls.Add(this.radPeriod);
            this.grpFilter.Controls.Add(this.radTill);
            this.grpFilter.Controls.Add(this.radBalance);
            this.grpFilter.Location = new System.Drawing.Point(10, 3);
            this.grpFilter.Name = "grpFilter";
            this.grpFilter.Size = new System.Drawing.Size(960, 237);
            this.grpFilter.TabIndex = 0;
            this.grpFilter.TabStop = false;
            this.grpFilter.Text = "Filter";
            // 
            // ucmfJob
            // 
            this.ucmfJob.DefaultList = ((System.Collections.Generic.List<System.Windows.Forms.ListViewItem>)(resources.GetObject("ucmfJob.DefaultList")));
            this.ucmfJob.Display = "Job";
            this.ucmfJob.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.ucmfJob.Location = new System.Drawing.Point(545, 108);
            this.ucmfJob.Name = "ucmfJob";
            this.ucmfJob.Size = new System.Drawing.Size(247, 123);
            this.ucmfJob.TabIndex = 1035;
            this.ucmfJob.Type = JALRABEX.Utility.MultiFilterType.Job;
            this.ucmfJob.WhereString = "\'All\'";
            // 
            // ucmfAccount
            // 
            this.ucmfAccount.DefaultList = ((System.Collections.Generic.List<System.Windows.Forms.ListViewItem>)(resources.GetObject("ucmfAccount.DefaultList")));
            this.ucmfAccount.Display = "Account";
            this.ucmfAccount.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.ucmfAccount.Location = new System.Drawing.Point(250, 108);
            this.ucmfAccount.Name = "ucmfAccount";
            this.ucmfAccount.Size = new System.Drawing.Size(247, 123);
            this.ucmfAccount.TabIndex = 1035;
            this.ucmfAccount.Type = JALRABEX.Utility.MultiFilterType.Account;
            this.ucmfAccount.WhereString = "\'All\'";
            // 
            // chkShowJob
            // 
            this.chkShowJob.AutoSize = true;
            this.chkShowJob.Location = new System.Drawing.Point(15, 209);
            this.chkShowJob.Name = "chkShowJob";
            this.chkShowJob.Size = new System.Drawing.Size(82, 20);
            this.chkShowJob.TabIndex = 1031;
            this.chkShowJob.Text = "Show Job";
            this.chkShowJob.UseVisualStyleBackColor = true;
            // 
            // lblDescription
            // 
            this.lblDescription.AutoSize = true;
            this.lblDescription.BackColor = System.Drawing.Color.Transparent;
            this.lblDescription.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.lblDescription.Location = new System.Drawing.Point(14, 108);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new System.Drawing.Size(76, 16);
            this.lblDescription.TabIndex = 1034;
            this.lblDescription.Text = "Description:";
            // 
            // cboDescription
            // 
            this.cboDescription.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboDescription.DropDownWidth = 400;
            this.cboDescription.FormattingEnabled = true;
            this.cboDescription.Location = new System.Drawing.Point(15, 128);
            this.cboDescription.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cboDescription.Name = "cboDescription";
            this.cboDescription.Size = new System.Drawing.Size(188, 24);
            this.cboDescription.TabIndex = 1033;
            // 
            // label8
            // 
            this.label8.BackColor = System.Drawing.Color.Transparent;
            this.label8.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.label8.Location = new System.Drawing.Point(789, 134);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(165, 50);
            this.label8.TabIndex = 20;
            this.label8.Text = "Note: Not applicable for Debtor Receipts and Creditor Payments";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ucCTRemark
            // 
            this.ucCTRemark.BackColor = System.Drawing.Color.Transparent;
            this.ucCTRemark.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.ucCTRemark.Location = new System.Drawing.Point(491, 67);
            this.ucCTRemark.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ucCTRemark.Name = "ucCTRemark";
            this.ucCTRemark.Size = new System.Drawing.Size(301, 24);
            this.ucCTRemark.TabIndex = 15;
            this.ucCTRemark.Txt = "";
            // 
            // chkShowZero
            // 
            this.chkShowZero.AutoSize = true;
            this.chkShowZero.Location = new System.Drawing.Point(15, 184);
            this.chkShowZero.Name = "chkShowZero";
            this.chkShowZero.Size = new System.Drawing.Size(137, 20);
            this.chkShowZero.TabIndex = 1008;
            this.chkShowZero.Text = "Show Zero Amount";
            this.chkShowZero.UseVisualStyleBackColor = true;
            // 
            // label7
            // 
            this.label7.BackColor = System.Drawing.Color.Transparent;
            this.label7.Location = new System.Drawing.Point(385, 67);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(80, 23);
            this.label7.TabIndex = 14;
            this.label7.Text = "Remark";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // chkShowAuditDetail
            // 
            this.chkShowAuditDetail.AutoSize = true;
            this.chkShowAuditDetail.Location = new System.Drawing.Point(15, 159);
            this.chkShowAuditDetail.Name = "chkShowAuditDetail";
            this.chkShowAuditDetail.Size = new System.Drawing.Size(128, 20);
            this.chkShowAuditDetail.TabIndex = 1007;
            this.chkShowAuditDetail.Text = "Show Audit Detail";
            this.chkShowAuditDetail.UseVisualStyleBackColor = true;
            this.chkShowAuditDetail.Visible = false;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.label6.Location = new System.Drawing.Point(809, 17);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(97, 16);
            this.label6.TabIndex = 18;
            this.label6.Text = "Document Type";
            // 
            // clbType
            // 
            this.clbType.CheckOnClick = true;
            this.clbType.ContextMenuStrip = this.cms;
            this.clbType.FormattingEnabled = true;
            this.clbType.Location = new System.Drawing.Point(812, 37);
            this.clbType.Name = "clbType";
            this.clbType.Size = new System.Drawing.Size(137, 94);
            this.clbType.TabIndex = 19;
            this.clbType.MouseDown += new System.Windows.Forms.MouseEventHandler(this.clbType_MouseDown);
            // 
            // cms
            // 
            this.cms.Name = "cms";
            this.cms.Size = new System.Drawing.Size(61, 4);
            // 
            // ucCT
            // 
            this.ucCT.BackColor = System.Drawing.Color.Transparent;
            this.ucCT.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.ucCT.Location = new System.Drawing.Point(491, 37);
            this.ucCT.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ucCT.Name = "ucCT";
            this.ucCT.Size = new System.Drawing.Size(301, 24);
            this.ucCT.TabIndex = 13;
            this.ucCT.Txt = "";
            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Location = new System.Drawing.Point(385, 37);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(80, 23);
            this.label3.TabIndex = 12;
            this.label3.Text = "Document";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // chkInclude
            // 
            this.chkInclude.AutoSize = true;
            this.chkInclude.BackColor = System.Drawing.Color.Transparent;
            this.chkInclude.Location = new System.Drawing.Point(97, 76);
            this.chkInclude.Name = "chkInclude";
            this.chkInclude.Size = new System.Drawing.Size(94, 20);
            this.chkInclude.TabIndex = 3;
            this.chkInclude.Text = "Balance B/F";
            this.chkInclude.UseVisualStyleBackColor = false;
            // 
            // lblDate
            // 
            this.lblDate.AutoSize = true;
            this.lblDate.BackColor = System.Drawing.Color.Transparent;
            this.lblDate.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDate.Location = new System.Drawing.Point(200, 17);
            this.lblDate.Name = "lblDate";
            this.lblDate.Size = new System.Drawing.Size(34, 16);
            this.lblDate.TabIndex = 4;
            this.lblDate.Text = "Date";
            // 
            // chkDocu
            // 
            this.chkDocu.AutoSize = true;
            this.chkDocu.BackColor = System.Drawing.Color.Transparent;
            this.chkDocu.Location = new System.Drawing.Point(250, 17);
            this.chkDocu.Name = "chkDocu";
            this.chkDocu.Size = new System.Drawing.Size(114, 20);
            this.chkDocu.TabIndex = 5;
            this.chkDocu.Text = "Document Date";
            this.chkDocu.UseVisualStyleBackColor = false;
            // 
            // dtpTo
            // 
            this.dtpTo.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.dtpTo.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpTo.Location = new System.Drawing.Point(250, 72);
            this.dtpTo.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.dtpTo.Name = "dtpTo";
            this.dtpTo.Size = new System.Drawing.Size(114, 23);
            this.dtpTo.TabIndex = 9;
            this.dtpTo.Value = new System.DateTime(2000, 1, 1, 0, 0, 0, 0);
            // 
            // lblTo
            // 
            this.lblTo.AutoSize = true;
            this.lblTo.BackColor = System.Drawing.Color.Transparent;
            this.lblTo.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.lblTo.Location = new System.Drawing.Point(200, 77);
            this.lblTo.Name = "lblTo";
            this.lblTo.Size = new System.Drawing.Size(25, 16);
            this.lblTo.TabIndex = 8;
            this.lblTo.Text = "Till";
            // 
            // dtpFrom
            // 
            this.dtpFrom.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.dtpFrom.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpFrom.Location = new System.Drawing.Point(250, 42);
            this.dtpFrom.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.dtpFrom.Name = "dtpFrom";
            this.dtpFrom.Size = new System.Drawing.Size(114, 23);
            this.dtpFrom.TabIndex = 7;
            this.dtpFrom.Value = new System.DateTime(2000, 1, 1, 0, 0, 0, 0);
            // 
            // lblFrom
            // 
            this.lblFrom.AutoSize = true;
            this.lblFrom.BackColor = System.Drawing.Color.Transparent;
            this.lblFrom.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.lblFrom.Location = new System.Drawing.Point(200, 47);
            this.lblFrom.Name = "lblFrom";
            this.lblFrom.Size = new System.Drawing.Size(38, 16);
            this.lblFrom.TabIndex = 6;
            this.lblFrom.Text = "From";
            // 
            // radPeriod
            // 
            this.radPeriod.AutoSize = true;
            this.radPeriod.BackColor = System.Drawing.Color.Transparent;
            this.radPeriod.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.radPeriod.Location = new System.Drawing.Point(20, 75);
            this.radPeriod.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.radPeriod.Name = "radPeriod";
            this.radPeriod.Size = new System.Drawing.Size(71, 20);
            this.radPeriod.TabIndex = 2;
            this.radPeriod.Text = "Period :";
            this.radPeriod.UseVisualStyleBackColor = false;
            this.radPeriod.Click += new System.EventHandler(this.radPeriod_Click);
            // 
            // radTill
            // 
            this.radTill.AutoSize = true;
            this.radTill.BackColor = System.Drawing.Color.Transparent;
            this.radTill.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.radTill.Location = new System.Drawing.Point(20, 45);
            this.radTill.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.radTill.Name = "radTill";
            this.radTill.Size = new System.Drawing.Size(56, 20);
            this.radTill.TabIndex = 1;
            this.radTill.Text = "As At";
            this.radTill.UseVisualStyleBackColor = false;
            this.radTill.Click += new System.EventHandler(this.radTill_Click);
            // 
            // radBalance
            // 
            this.radBalance.AutoSize = true;
            this.radBalance.BackColor = System.Drawing.Color.Transparent;
            this.radBalance.Checked = true;
            this.radBalance.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.radBalance.Location = new System.Drawing.Point(20, 15);
            this.radBalance.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.radBalance.Name = "radBalance";
            this.radBalance.Size = new System.Drawing.Size(70, 20);
            this.radBalance.TabIndex = 0;
            this.radBalance.TabStop = true;
            this.radBalance.Text = "Balance";
            this.radBalance.UseVisualStyleBackColor = false;
            this.radBalance.Click += new System.EventHandler(this.radBalance_Click);
            // 
            // grdGL
            // 
            this.grdGL.AllowUserToAddRows = false;
            this.grdGL.AllowUserToDeleteRows = false;
            this.grdGL.AllowUserToResizeColumns = false;
            this.grdGL.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grdGL.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCellsExceptHeaders;
            this.grdGL.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.grdGL.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.GLDocuType,
            this.GLDocuRef,
            this.GLPostDate,
            this.GLDate,
            this.GLGroup,
            this.GLAccount,
            this.GLDocument,
            this.GLBP,
            this.GLCurrency,
            this.GLDebitF,
            this.GLDebit,
            this.GLCreditF,
            this.GLCredit});
            this.grdGL.DataGridViewMode = JALRABEX.Utility.ccDataGridView.DataGridViewModeEnum.Lock;
            this.grdGL.Location = new System.Drawing.Point(213, 595);
            this.grdGL.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.grdGL.Name = "grdGL";
            this.grdGL.ReadOnly = true;
            this.grdGL.RowHeadersVisible = false;
            this.grdGL.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.AutoSizeToDisplayedHeaders;
            this.grdGL.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.grdGL.Size = new System.Drawing.Size(59, 59);
            this.grdGL.TabIndex = 1;
            this.grdGL.Visible = false;
            this.grdGL.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdGL_CellDoubleClick);
            this.grdGL.CellMouseEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdGL_CellMouseEnter);
            this.grdGL.CellMouseLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdGL_CellMouseLeave);
            // 
            // GLDocuType
            // 
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            this.GLDocuType.DefaultCellStyle = dataGridViewCellStyle6;
            this.GLDocuType.HeaderText = "Type";
            this.GLDocuType.Name = "GLDocuType";
            this.GLDocuType.ReadOnly = true;
            this.GLDocuType.Visible = false;
            // 
            // GLDocuRef
            // 
            this.GLDocuRef.HeaderText = "Ref";
            this.GLDocuRef.Name = "GLDocuRef";
            this.GLDocuRef.ReadOnly = true;
            this.GLDocuRef.Visible = false;
            // 
            // GLPostDate
            // 
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopCenter;
            this.GLPostDate.DefaultCellStyle = dataGridViewCellStyle7;
            this.GLPostDate.HeaderText = "Post Date";
            this.GLPostDate.Name = "GLPostDate";
            this.GLPostDate.ReadOnly = true;
            // 
            // GLDate
            // 
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopCenter;
            this.GLDate.DefaultCellStyle = dataGridViewCellStyle8;
            this.GLDate.HeaderText = "Date";
            this.GLDate.Name = "GLDate";
            this.GLDate.ReadOnly = true;
            // 
            // GLGroup
            // 
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopCenter;
            this.GLGroup.DefaultCellStyle = dataGridViewCellStyle9;
            this.GLGroup.HeaderText = "Group";
            this.GLGroup.Name = "GLGroup";
            this.GLGroup.ReadOnly = true;
            // 
            // GLAccount
            // 
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            this.GLAccount.DefaultCellStyle = dataGridViewCellStyle10;
            this.GLAccount.HeaderText = "Account";
            this.GLAccount.Name = "GLAccount";
            this.GLAccount.ReadOnly = true;
            // 
            // GLDocument
            // 
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            dataGridViewCellStyle11.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.GLDocument.DefaultCellStyle = dataGridViewCellStyle11;
            this.GLDocument.HeaderText = "Document";
            this.GLDocument.Name = "GLDocument";
            this.GLDocument.ReadOnly = true;
            // 
            // GLBP
            // 
            dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            dataGridViewCellStyle12.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.GLBP.DefaultCellStyle = dataGridViewCellStyle12;
            this.GLBP.HeaderText = "Remark";
            this.GLBP.Name = "GLBP";
            this.GLBP.ReadOnly = true;
            // 
            // GLCurrency
            // 
            dataGridViewCellStyle13.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            this.GLCurrency.DefaultCellStyle = dataGridViewCellStyle13;
            this.GLCurrency.HeaderText = "Transaction Currency";
            this.GLCurrency.Name = "GLCurrency";
            this.GLCurrency.ReadOnly = true;
            // 
            // GLDebitF
            // 
            dataGridViewCellStyle14.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
            this.GLDebitF.DefaultCellStyle = dataGridViewCellStyle14;
            this.GLDebitF.HeaderText = "Debit (Transaction Currency)";
            this.GLDebitF.Name = "GLDebitF";
            this.GLDebitF.ReadOnly = true;
            // 
            // GLDebit
            // 
            dataGridViewCellStyle15.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
            this.GLDebit.DefaultCellStyle = dataGridViewCellStyle15;
            this.GLDebit.HeaderText = "Debit (Accounting Currency)";
            this.GLDebit.Name = "GLDebit";
            this.GLDebit.ReadOnly = true;
            // 
            // GLCreditF
            // 
            dataGridViewCellStyle16.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
            this.GLCreditF.DefaultCellStyle = dataGridViewCellStyle16;
            this.GLCreditF.HeaderText = "Credit (Transaction Currency)";
            this.GLCreditF.Name = "GLCreditF";
            this.GLCreditF.ReadOnly = true;
            // 
            // GLCredit
            // 
            dataGridViewCellStyle17.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
            this.GLCredit.DefaultCellStyle = dataGridViewCellStyle17;
            this.GLCredit.HeaderText = "Credit (Accounting Currency)";
            this.GLCredit.Name = "GLCredit";
            this.GLCredit.ReadOnly = true;
            // 
            // txtDebit
            // 
            this.txtDebit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.txtDebit.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.txtDebit.Location = new System.Drawing.Point(398, 575);
            this.txtDebit.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtDebit.Name = "txtDebit";
            this.txtDebit.ReadOnly = true;
            this.txtDebit.Size = new System.Drawing.Size(200, 23);
            this.txtDebit.TabIndex = 2;
            this.txtDebit.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtDebit.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Normal;
            this.txtDebit.TextForeColor = System.Drawing.Color.Empty;
            this.txtDebit.WaterMarkForeColor = System.Drawing.Color.LightGray;
            this.txtDebit.WaterMarkText = "";
            // 
            // txtCredit
            // 
            this.txtCredit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.txtCredit.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.txtCredit.Location = new System.Drawing.Point(598, 575);
            this.txtCredit.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtCredit.Name = "txtCredit";
            this.txtCredit.ReadOnly = true;
            this.txtCredit.Size = new System.Drawing.Size(200, 23);
            this.txtCredit.TabIndex = 3;
            this.txtCredit.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtCredit.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Normal;
            this.txtCredit.TextForeColor = System.Drawing.Color.Empty;
            this.txtCredit.WaterMarkForeColor = System.Drawing.Color.LightGray;
            this.txtCredit.WaterMarkText = "";
            // 
            // txtTotal
            // 
            this.txtTotal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.txtTotal.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.txtTotal.Location = new System.Drawing.Point(398, 605);
            this.txtTotal.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtTotal.Name = "txtTotal";
            this.txtTotal.ReadOnly = true;
            this.txtTotal.Size = new System.Drawing.Size(400, 23);
            this.txtTotal.TabIndex = 4;
            this.txtTotal.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtTotal.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Normal;
            this.txtTotal.TextForeColor = System.Drawing.Color.Empty;
            this.txtTotal.WaterMarkForeColor = System.Drawing.Color.LightGray;
            this.txtTotal.WaterMarkText = "";
            // 
            // cboPrint
            // 
            this.cboPrint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cboPrint.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboPrint.DropDownWidth = 400;
            this.cboPrint.FormattingEnabled = true;
            this.cboPrint.Location = new System.Drawing.Point(398, 635);
            this.cboPrint.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cboPrint.Name = "cboPrint";
            this.cboPrint.Size = new System.Drawing.Size(234, 24);
            this.cboPrint.TabIndex = 1027;
            // 
            // ucGridPaging1
            // 
            this.ucGridPaging1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ucGridPaging1.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.ucGridPaging1.Location = new System.Drawing.Point(10, 247);
            this.ucGridPaging1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ucGridPaging1.Name = "ucGridPaging1";
            this.ucGridPaging1.Size = new System.Drawing.Size(965, 308);
            this.ucGridPaging1.TabIndex = 1028;
            // 
            // label4
            // 
            this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.label4.Location = new System.Drawing.Point(331, 638);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(61, 16);
            this.label4.TabIndex = 1029;
            this.label4.Text = "Printout :";
            // 
            // shapeContainer1
            // 
            this.shapeContainer1.Location = new System.Drawing.Point(3, 3);
            this.shapeContainer1.Margin = new System.Windows.Forms.Padding(0);
            this.shapeContainer1.Name = "shapeContainer1";
            this.shapeContainer1.Shapes.AddRange(new Microsoft.VisualBasic.PowerPacks.Shape[] {
            this.lineShape1});
            this.shapeContainer1.Size = new System.Drawing.Size(978, 709);
            this.shapeContainer1.TabIndex = 1030;
            this.shapeContainer1.TabStop = false;
            // 
            // lineShape1
            // 
            this.lineShape1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lineShape1.Name = "lineShape1";
            this.lineShape1.X1 = 10;
            this.lineShape1.X2 = 965;
            this.lineShape1.Y1 = 560;
            this.lineShape1.Y2 = 560;
            // 
            // frmRptGL
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(984, 662);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmRptGL";
            this.Text = "General Ledger";
            this.Load += new System.EventHandler(this.Form_Load);
            this.tpgPreview.ResumeLayout(false);
            this.tpgPreview.PerformLayout();
            this.grpFilter.ResumeLayout(false);
            this.grpFilter.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdGL)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox grpFilter;
        private JALRABEX.Utility.ccCheckBox chkInclude;
        private System.Windows.Forms.Label lblDate;
        private JALRABEX.Utility.ccCheckBox chkDocu;
        private JALRABEX.Utility.ccDateTimePicker dtpTo;
        private System.Windows.Forms.Label lblTo;
        private JALRABEX.Utility.ccDateTimePicker dtpFrom;
        private System.Windows.Forms.Label lblFrom;
        private System.Windows.Forms.RadioButton radPeriod;
        private System.Windows.Forms.RadioButton radTill;
        private System.Windows.Forms.RadioButton radBalance;
        private JALRABEX.Utility.ccDataGridView grdGL;
        private System.Windows.Forms.Label label1;
        private JALRABEX.Utility.ccTextBox txtDebit;
        private JALRABEX.Utility.ccTextBox txtCredit;
        private System.Windows.Forms.Label label2;
        private JALRABEX.Utility.ccTextBox txtTotal;
        private JALRABEX.Utility.ccCheckBox chkShowZero;
        private JALRABEX.Utility.ccCheckBox chkShowAuditDetail;
        private System.Windows.Forms.DataGridViewTextBoxColumn GLDocuType;
        private System.Windows.Forms.DataGridViewTextBoxColumn GLDocuRef;
        private System.Windows.Forms.DataGridViewTextBoxColumn GLPostDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn GLDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn GLGroup;
        private System.Windows.Forms.DataGridViewTextBoxColumn GLAccount;
        private System.Windows.Forms.DataGridViewTextBoxColumn GLDocument;
        private System.Windows.Forms.DataGridViewTextBoxColumn GLBP;
        private System.Windows.Forms.DataGridViewTextBoxColumn GLCurrency;
        private System.Windows.Forms.DataGridViewTextBoxColumn GLDebitF;
        private System.Windows.Forms.DataGridViewTextBoxColumn GLDebit;
        private System.Windows.Forms.DataGridViewTextBoxColumn GLCreditF;
        private System.Windows.Forms.DataGridViewTextBoxColumn GLCredit;
        private JALRABEX.Utility.ccComboBox cboPrint;
        private JALRABEX.Utility.ucGridPaging ucGridPaging1;
        private System.Windows.Forms.Label label4;
        private Microsoft.VisualBasic.PowerPacks.ShapeContainer shapeContainer1;
        private Microsoft.VisualBasic.PowerPacks.LineShape lineShape1;
        private System.Windows.Forms.Label label3;
        private JALRABEX.Utility.ucComboTextbox ucCT;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.CheckedListBox clbType;
        private System.Windows.Forms.ContextMenuStrip cms;
        private JALRABEX.Utility.ucComboTextbox ucCTRemark;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private JALRABEX.Utility.ccCheckBox chkShowJob;
        private System.Windows.Forms.Label lblDescription;
        private JALRABEX.Utility.ccComboBox cboDescription;
        private JALRABEX.Utility.ucMultiFilterValue ucmfJob;
        private JALRABEX.Utility.ucMultiFilterValue ucmfAccount;
    }
}
