namespace JALRABEX.WinApp.frmRpt
{
    partial class frmRptGST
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

        #region Windows Form Designer generated code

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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle14 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle15 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle16 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle17 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle18 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle19 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle20 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle21 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle22 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle23 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle24 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle25 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle26 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle27 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle28 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle29 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle30 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle31 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle32 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle33 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle34 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle35 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle36 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle37 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle38 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle39 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle40 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle41 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle42 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmRptGST));
            this.txtTotal = new JALRABEX.Utility.ccTextBox();
            this.txtDisallowed = new JALRABEX.Utility.ccTextBox();
            this.btnCommit = new System.Windows.Forms.Button();
            this.grdDisallowed = new JALRABEX.Utility.ccDataGridView();
            this.DisallowedType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DisallowedDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DisallowedDocu = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DisallowedTax = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DisallowedAmt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DisallowedGst = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DisallowedTotal = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.txtInput = new JALRABEX.Utility.ccTextBox();
            this.grdInput = new JALRABEX.Utility.ccDataGridView();
            this.InputType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.InputDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.InputDocu = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.InputTax = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.InputAmt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.InputGst = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.InputTotal = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.txtOutput = new JALRABEX.Utility.ccTextBox();
            this.grdOutput = new JALRABEX.Utility.ccDataGridView();
            this.OutputType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.OutputDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.OutputDocu = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.OutputTax = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.OutputAmt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.OutputGst = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.OutputTotal = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.lblTo = new System.Windows.Forms.Label();
            this.lblFrom = new System.Windows.Forms.Label();
            this.lblEFilling = new System.Windows.Forms.Label();
            this.cboPrint = new JALRABEX.Utility.ccComboBox();
            this.btnAnalysis = new System.Windows.Forms.Button();
            this.btnRecommit = new System.Windows.Forms.Button();
            this.tabGst = new JALRABEX.Utility.ccTabControl();
            this.pgCurrent = new System.Windows.Forms.TabPage();
            this.pgPrevious = new System.Windows.Forms.TabPage();
            this.label4 = new System.Windows.Forms.Label();
            this.txtDisallowed2 = new JALRABEX.Utility.ccTextBox();
            this.grdDisallowed2 = new JALRABEX.Utility.ccDataGridView();
            this.Disallowed2Type = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Disallowed2Date = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Disallowed2Docu = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Disallowed2Tax = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Disallowed2Amt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Disallowed2Gst = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Disallowed2Total = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.txtInput2 = new JALRABEX.Utility.ccTextBox();
            this.grdInput2 = new JALRABEX.Utility.ccDataGridView();
            this.Input2Type = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Input2Date = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Input2Docu = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Input2Tax = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Input2Amt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Input2Gst = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Input2Total = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.txtOutput2 = new JALRABEX.Utility.ccTextBox();
            this.grdOutput2 = new JALRABEX.Utility.ccDataGridView();
            this.Output2Type = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Output2Date = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Output2Docu = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Output2Tax = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Output2Amt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Output2Gst = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Output2Total = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.dtpLock = new JALRABEX.Utility.ccDateTimePicker();
            this.label11 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.cboFromMonth = new JALRABEX.Utility.ccComboBox();
            this.cboToMonth = new JALRABEX.Utility.ccComboBox();
            this.cboFromYear = new JALRABEX.Utility.ccComboBox();
            this.cboToYear = new JALRABEX.Utility.ccComboBox();
            this.btnF8Preview = new System.Windows.Forms.Button();
            this.btnPostF8 = new System.Windows.Forms.Button();
            this.tpgPreview.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdDisallowed)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdInput)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdOutput)).BeginInit();
            this.tabGst.SuspendLayout();
            this.pgCurrent.SuspendLayout();
            this.pgPrevious.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdDisallowed2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdInput2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdOutput2)).BeginInit();
            this.SuspendLayout();
            // 
            // tpgDetail
            // 
            this.tpgDetail.Location = new System.Drawing.Point(4, 28);
            this.tpgDetail.Size = new System.Drawing.Size(984, 715);
            // 
            // tpgPreview
            // 
            this.tpgPreview.Controls.Add(this.btnPostF8);
            this.tpgPreview.Controls.Add(this.btnF8Preview);
            this.tpgPreview.Controls.Add(this.cboToYear);
            this.tpgPreview.Controls.Add(this.cboFromYear);
            this.tpgPreview.Controls.Add(this.cboToMonth);
            this.tpgPreview.Controls.Add(this.cboFromMonth);
            this.tpgPreview.Controls.Add(this.label12);
            this.tpgPreview.Controls.Add(this.label11);
            this.tpgPreview.Controls.Add(this.dtpLock);
            this.tpgPreview.Controls.Add(this.label10);
            this.tpgPreview.Controls.Add(this.label9);
            this.tpgPreview.Controls.Add(this.label8);
            this.tpgPreview.Controls.Add(this.label7);
            this.tpgPreview.Controls.Add(this.btnRecommit);
            this.tpgPreview.Controls.Add(this.btnAnalysis);
            this.tpgPreview.Controls.Add(this.tabGst);
            this.tpgPreview.Controls.Add(this.cboPrint);
            this.tpgPreview.Controls.Add(this.lblEFilling);
            this.tpgPreview.Controls.Add(this.lblFrom);
            this.tpgPreview.Controls.Add(this.lblTo);
            this.tpgPreview.Controls.Add(this.btnCommit);
            this.tpgPreview.Controls.Add(this.txtTotal);
            this.tpgPreview.Controls.SetChildIndex(this.txtTotal, 0);
            this.tpgPreview.Controls.SetChildIndex(this.btnCommit, 0);
            this.tpgPreview.Controls.SetChildIndex(this.lblTo, 0);
            this.tpgPreview.Controls.SetChildIndex(this.lblFrom, 0);
            this.tpgPreview.Controls.SetChildIndex(this.lblEFilling, 0);
            this.tpgPreview.Controls.SetChildIndex(this.cboPrint, 0);
            this.tpgPreview.Controls.SetChildIndex(this.tabGst, 0);
            this.tpgPreview.Controls.SetChildIndex(this.btnAnalysis, 0);
            this.tpgPreview.Controls.SetChildIndex(this.btnRecommit, 0);
            this.tpgPreview.Controls.SetChildIndex(this.label7, 0);
            this.tpgPreview.Controls.SetChildIndex(this.label8, 0);
            this.tpgPreview.Controls.SetChildIndex(this.label9, 0);
            this.tpgPreview.Controls.SetChildIndex(this.label10, 0);
            this.tpgPreview.Controls.SetChildIndex(this.dtpLock, 0);
            this.tpgPreview.Controls.SetChildIndex(this.label11, 0);
            this.tpgPreview.Controls.SetChildIndex(this.label12, 0);
            this.tpgPreview.Controls.SetChildIndex(this.cboFromMonth, 0);
            this.tpgPreview.Controls.SetChildIndex(this.cboToMonth, 0);
            this.tpgPreview.Controls.SetChildIndex(this.cboFromYear, 0);
            this.tpgPreview.Controls.SetChildIndex(this.cboToYear, 0);
            this.tpgPreview.Controls.SetChildIndex(this.btnF8Preview, 0);
            this.tpgPreview.Controls.SetChildIndex(this.btnPostF8, 0);
            // 
            // txtTotal
            // 
            this.txtTotal.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTotal.Location = new System.Drawing.Point(720, 518);
            this.txtTotal.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtTotal.Name = "txtTotal";
            this.txtTotal.ReadOnly = true;
            this.txtTotal.Size = new System.Drawing.Size(258, 23);
            this.txtTotal.TabIndex = 11;
            this.txtTotal.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtTotal.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Normal;
            this.txtTotal.TextForeColor = System.Drawing.Color.Empty;
            this.txtTotal.WaterMarkForeColor = System.Drawing.Color.LightGray;
            this.txtTotal.WaterMarkText = "";
            // 
            // txtDisallowed
            // 
            this.txtDisallowed.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDisallowed.Location = new System.Drawing.Point(766, 424);
            this.txtDisallowed.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtDisallowed.Name = "txtDisallowed";
            this.txtDisallowed.ReadOnly = true;
            this.txtDisallowed.Size = new System.Drawing.Size(187, 23);
            this.txtDisallowed.TabIndex = 9;
            this.txtDisallowed.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtDisallowed.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Normal;
            this.txtDisallowed.TextForeColor = System.Drawing.Color.Empty;
            this.txtDisallowed.WaterMarkForeColor = System.Drawing.Color.LightGray;
            this.txtDisallowed.WaterMarkText = "";
            // 
            // btnCommit
            // 
            this.btnCommit.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCommit.Location = new System.Drawing.Point(10, 571);
            this.btnCommit.Name = "btnCommit";
            this.btnCommit.Size = new System.Drawing.Size(80, 80);
            this.btnCommit.TabIndex = 10;
            this.btnCommit.Text = "Post GST Period";
            this.btnCommit.UseVisualStyleBackColor = true;
            this.btnCommit.Click += new System.EventHandler(this.btnCommit_Click);
            // 
            // grdDisallowed
            // 
            this.grdDisallowed.AllowUserToAddRows = false;
            this.grdDisallowed.AllowUserToDeleteRows = false;
            this.grdDisallowed.AllowUserToResizeColumns = false;
            this.grdDisallowed.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCellsExceptHeaders;
            this.grdDisallowed.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.DisallowedType,
            this.DisallowedDate,
            this.DisallowedDocu,
            this.DisallowedTax,
            this.DisallowedAmt,
            this.DisallowedGst,
            this.DisallowedTotal});
            this.grdDisallowed.DataGridViewMode = JALRABEX.Utility.ccDataGridView.DataGridViewModeEnum.Lock;
            this.grdDisallowed.Location = new System.Drawing.Point(3, 324);
            this.grdDisallowed.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.grdDisallowed.Name = "grdDisallowed";
            this.grdDisallowed.ReadOnly = true;
            this.grdDisallowed.RowHeadersVisible = false;
            this.grdDisallowed.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.grdDisallowed.Size = new System.Drawing.Size(950, 100);
            this.grdDisallowed.TabIndex = 8;
            this.grdDisallowed.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.grd_CellDoubleClick);
            this.grdDisallowed.CellMouseEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.grd_CellMouseEnter);
            this.grdDisallowed.CellMouseLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.grd_CellMouseLeave);
            // 
            // DisallowedType
            // 
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            this.DisallowedType.DefaultCellStyle = dataGridViewCellStyle1;
            this.DisallowedType.HeaderText = "Type";
            this.DisallowedType.Name = "DisallowedType";
            this.DisallowedType.ReadOnly = true;
            this.DisallowedType.Visible = false;
            // 
            // DisallowedDate
            // 
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopCenter;
            this.DisallowedDate.DefaultCellStyle = dataGridViewCellStyle2;
            this.DisallowedDate.HeaderText = "Date";
            this.DisallowedDate.Name = "DisallowedDate";
            this.DisallowedDate.ReadOnly = true;
            // 
            // DisallowedDocu
            // 
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            this.DisallowedDocu.DefaultCellStyle = dataGridViewCellStyle3;
            this.DisallowedDocu.HeaderText = "Document";
            this.DisallowedDocu.Name = "DisallowedDocu";
            this.DisallowedDocu.ReadOnly = true;
            // 
            // DisallowedTax
            // 
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            this.DisallowedTax.DefaultCellStyle = dataGridViewCellStyle4;
            this.DisallowedTax.HeaderText = "Tax";
            this.DisallowedTax.Name = "DisallowedTax";
            this.DisallowedTax.ReadOnly = true;
            // 
            // DisallowedAmt
            // 
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
            this.DisallowedAmt.DefaultCellStyle = dataGridViewCellStyle5;
            this.DisallowedAmt.HeaderText = "Amount";
            this.DisallowedAmt.Name = "DisallowedAmt";
            this.DisallowedAmt.ReadOnly = true;
            // 
            // DisallowedGst
            // 
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
            this.DisallowedGst.DefaultCellStyle = dataGridViewCellStyle6;
            this.DisallowedGst.HeaderText = "GST";
            this.DisallowedGst.Name = "DisallowedGst";
            this.DisallowedGst.ReadOnly = true;
            // 
            // DisallowedTotal
            // 
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
            this.DisallowedTotal.DefaultCellStyle = dataGridViewCellStyle7;
            this.DisallowedTotal.HeaderText = "Total";
            this.DisallowedTotal.Name = "DisallowedTotal";
            this.DisallowedTotal.ReadOnly = true;
            // 
            // txtInput
            // 
            this.txtInput.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtInput.Location = new System.Drawing.Point(763, 297);
            this.txtInput.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtInput.Name = "txtInput";
            this.txtInput.ReadOnly = true;
            this.txtInput.Size = new System.Drawing.Size(187, 23);
            this.txtInput.TabIndex = 7;
            this.txtInput.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtInput.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Normal;
            this.txtInput.TextForeColor = System.Drawing.Color.Empty;
            this.txtInput.WaterMarkForeColor = System.Drawing.Color.LightGray;
            this.txtInput.WaterMarkText = "";
            // 
            // grdInput
            // 
            this.grdInput.AllowUserToAddRows = false;
            this.grdInput.AllowUserToDeleteRows = false;
            this.grdInput.AllowUserToResizeColumns = false;
            this.grdInput.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCellsExceptHeaders;
            this.grdInput.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.InputType,
            this.InputDate,
            this.InputDocu,
            this.InputTax,
            this.InputAmt,
            this.InputGst,
            this.InputTotal});
            this.grdInput.DataGridViewMode = JALRABEX.Utility.ccDataGridView.DataGridViewModeEnum.Lock;
            this.grdInput.Location = new System.Drawing.Point(3, 172);
            this.grdInput.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.grdInput.Name = "grdInput";
            this.grdInput.ReadOnly = true;
            this.grdInput.RowHeadersVisible = false;
            this.grdInput.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.grdInput.Size = new System.Drawing.Size(947, 125);
            this.grdInput.TabIndex = 6;
            this.grdInput.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.grd_CellDoubleClick);
            this.grdInput.CellMouseEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.grd_CellMouseEnter);
            this.grdInput.CellMouseLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.grd_CellMouseLeave);
            // 
            // InputType
            // 
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            this.InputType.DefaultCellStyle = dataGridViewCellStyle8;
            this.InputType.HeaderText = "Type";
            this.InputType.Name = "InputType";
            this.InputType.ReadOnly = true;
            this.InputType.Visible = false;
            // 
            // InputDate
            // 
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopCenter;
            this.InputDate.DefaultCellStyle = dataGridViewCellStyle9;
            this.InputDate.HeaderText = "Date";
            this.InputDate.Name = "InputDate";
            this.InputDate.ReadOnly = true;
            // 
            // InputDocu
            // 
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            this.InputDocu.DefaultCellStyle = dataGridViewCellStyle10;
            this.InputDocu.HeaderText = "Document";
            this.InputDocu.Name = "InputDocu";
            this.InputDocu.ReadOnly = true;
            // 
            // InputTax
            // 
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            this.InputTax.DefaultCellStyle = dataGridViewCellStyle11;
            this.InputTax.HeaderText = "Tax";
            this.InputTax.Name = "InputTax";
            this.InputTax.ReadOnly = true;
            // 
            // InputAmt
            // 
            dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
            this.InputAmt.DefaultCellStyle = dataGridViewCellStyle12;
            this.InputAmt.HeaderText = "Amount";
            this.InputAmt.Name = "InputAmt";
            this.InputAmt.ReadOnly = true;
            // 
            // InputGst
            // 
            dataGridViewCellStyle13.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
            this.InputGst.DefaultCellStyle = dataGridViewCellStyle13;
            this.InputGst.HeaderText = "GST";
            this.InputGst.Name = "InputGst";
            this.InputGst.ReadOnly = true;
            // 
            // InputTotal
            // 
            dataGridViewCellStyle14.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
            this.InputTotal.DefaultCellStyle = dataGridViewCellStyle14;
            this.InputTotal.HeaderText = "Total";
            this.InputTotal.Name = "InputTotal";
            this.InputTotal.ReadOnly = true;
            // 
            // txtOutput
            // 
            this.txtOutput.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtOutput.Location = new System.Drawing.Point(763, 145);
            this.txtOutput.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtOutput.Name = "txtOutput";
            this.txtOutput.ReadOnly = true;
            this.txtOutput.Size = new System.Drawing.Size(187, 23);
            this.txtOutput.TabIndex = 5;
            this.txtOutput.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtOutput.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Normal;
            this.txtOutput.TextForeColor = System.Drawing.Color.Empty;
            this.txtOutput.WaterMarkForeColor = System.Drawing.Color.LightGray;
            this.txtOutput.WaterMarkText = "";
            // 
            // grdOutput
            // 
            this.grdOutput.AllowUserToAddRows = false;
            this.grdOutput.AllowUserToDeleteRows = false;
            this.grdOutput.AllowUserToResizeColumns = false;
            this.grdOutput.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCellsExceptHeaders;
            this.grdOutput.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.OutputType,
            this.OutputDate,
            this.OutputDocu,
            this.OutputTax,
            this.OutputAmt,
            this.OutputGst,
            this.OutputTotal});
            this.grdOutput.DataGridViewMode = JALRABEX.Utility.ccDataGridView.DataGridViewModeEnum.Lock;
            this.grdOutput.Location = new System.Drawing.Point(3, 20);
            this.grdOutput.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.grdOutput.Name = "grdOutput";
            this.grdOutput.ReadOnly = true;
            this.grdOutput.RowHeadersVisible = false;
            this.grdOutput.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.grdOutput.Size = new System.Drawing.Size(947, 125);
            this.grdOutput.TabIndex = 4;
            this.grdOutput.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.grd_CellDoubleClick);
            this.grdOutput.CellMouseEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.grd_CellMouseEnter);
            this.grdOutput.CellMouseLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.grd_CellMouseLeave);
            // 
            // OutputType
            // 
            dataGridViewCellStyle15.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            this.OutputType.DefaultCellStyle = dataGridViewCellStyle15;
            this.OutputType.HeaderText = "Type";
            this.OutputType.Name = "OutputType";
            this.OutputType.ReadOnly = true;
            this.OutputType.Visible = false;
            // 
            // OutputDate
            // 
            dataGridViewCellStyle16.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopCenter;
            this.OutputDate.DefaultCellStyle = dataGridViewCellStyle16;
            this.OutputDate.HeaderText = "Date";
            this.OutputDate.Name = "OutputDate";
            this.OutputDate.ReadOnly = true;
            // 
            // OutputDocu
            // 
            dataGridViewCellStyle17.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            this.OutputDocu.DefaultCellStyle = dataGridViewCellStyle17;
            this.OutputDocu.HeaderText = "Document";
            this.OutputDocu.Name = "OutputDocu";
            this.OutputDocu.ReadOnly = true;
            // 
            // OutputTax
            // 
            dataGridViewCellStyle18.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            this.OutputTax.DefaultCellStyle = dataGridViewCellStyle18;
            this.OutputTax.HeaderText = "Tax";
            this.OutputTax.Name = "OutputTax";
            this.OutputTax.ReadOnly = true;
            // 
            // OutputAmt
            // 
            dataGridViewCellStyle19.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
            this.OutputAmt.DefaultCellStyle = dataGridViewCellStyle19;
            this.OutputAmt.HeaderText = "Amount";
            this.OutputAmt.Name = "OutputAmt";
            this.OutputAmt.ReadOnly = true;
            // 
            // OutputGst
            // 
            dataGridViewCellStyle20.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
            this.OutputGst.DefaultCellStyle = dataGridViewCellStyle20;
            this.OutputGst.HeaderText = "GST";
            this.OutputGst.Name = "OutputGst";
            this.OutputGst.ReadOnly = true;
            // 
            // OutputTotal
            // 
            dataGridViewCellStyle21.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
            this.OutputTotal.DefaultCellStyle = dataGridViewCellStyle21;
            this.OutputTotal.HeaderText = "Total";
            this.OutputTotal.Name = "OutputTotal";
            this.OutputTotal.ReadOnly = true;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(3, 304);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(140, 16);
            this.label3.TabIndex = 1010;
            this.label3.Text = "GST Input (Disallowed)";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(3, 152);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(65, 16);
            this.label2.TabIndex = 1011;
            this.label2.Text = "GST Input";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(3, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(74, 16);
            this.label1.TabIndex = 1012;
            this.label1.Text = "GST Output";
            // 
            // lblTo
            // 
            this.lblTo.BackColor = System.Drawing.Color.Transparent;
            this.lblTo.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTo.Location = new System.Drawing.Point(810, 10);
            this.lblTo.Name = "lblTo";
            this.lblTo.Size = new System.Drawing.Size(30, 23);
            this.lblTo.TabIndex = 1014;
            this.lblTo.Text = "To";
            this.lblTo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblFrom
            // 
            this.lblFrom.BackColor = System.Drawing.Color.Transparent;
            this.lblFrom.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFrom.Location = new System.Drawing.Point(590, 10);
            this.lblFrom.Name = "lblFrom";
            this.lblFrom.Size = new System.Drawing.Size(90, 23);
            this.lblFrom.TabIndex = 1016;
            this.lblFrom.Text = "Period : From";
            this.lblFrom.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblEFilling
            // 
            this.lblEFilling.AutoSize = true;
            this.lblEFilling.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblEFilling.Location = new System.Drawing.Point(670, 635);
            this.lblEFilling.Name = "lblEFilling";
            this.lblEFilling.Size = new System.Drawing.Size(129, 16);
            this.lblEFilling.TabIndex = 1020;
            this.lblEFilling.Text = "Link To: IRAS e-filing";
            this.lblEFilling.Click += new System.EventHandler(this.lblEFilling_Click);
            this.lblEFilling.MouseEnter += new System.EventHandler(this.lblEFilling_MouseEnter);
            this.lblEFilling.MouseLeave += new System.EventHandler(this.lblEFilling_MouseLeave);
            // 
            // cboPrint
            // 
            this.cboPrint.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboPrint.DropDownWidth = 360;
            this.cboPrint.FormattingEnabled = true;
            this.cboPrint.Location = new System.Drawing.Point(720, 545);
            this.cboPrint.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cboPrint.Name = "cboPrint";
            this.cboPrint.Size = new System.Drawing.Size(258, 24);
            this.cboPrint.TabIndex = 1026;
            // 
            // btnAnalysis
            // 
            this.btnAnalysis.Location = new System.Drawing.Point(724, 571);
            this.btnAnalysis.Name = "btnAnalysis";
            this.btnAnalysis.Size = new System.Drawing.Size(80, 80);
            this.btnAnalysis.TabIndex = 1027;
            this.btnAnalysis.Text = "F5 Change Analysis";
            this.btnAnalysis.UseVisualStyleBackColor = true;
            this.btnAnalysis.Visible = false;
            this.btnAnalysis.Click += new System.EventHandler(this.btnAnalysis_Click);
            // 
            // btnRecommit
            // 
            this.btnRecommit.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnRecommit.Location = new System.Drawing.Point(110, 574);
            this.btnRecommit.Name = "btnRecommit";
            this.btnRecommit.Size = new System.Drawing.Size(80, 80);
            this.btnRecommit.TabIndex = 1028;
            this.btnRecommit.Text = "Update\r\nIAF";
            this.btnRecommit.UseVisualStyleBackColor = true;
            this.btnRecommit.Visible = false;
            this.btnRecommit.Click += new System.EventHandler(this.btnRecommit_Click);
            // 
            // tabGst
            // 
            this.tabGst.Alignment = System.Windows.Forms.TabAlignment.Bottom;
            this.tabGst.Controls.Add(this.pgCurrent);
            this.tabGst.Controls.Add(this.pgPrevious);
            this.tabGst.Location = new System.Drawing.Point(12, 37);
            this.tabGst.Name = "tabGst";
            this.tabGst.SelectedIndex = 0;
            this.tabGst.Size = new System.Drawing.Size(964, 480);
            this.tabGst.TabIndex = 1029;
            // 
            // pgCurrent
            // 
            this.pgCurrent.Controls.Add(this.label1);
            this.pgCurrent.Controls.Add(this.txtDisallowed);
            this.pgCurrent.Controls.Add(this.grdDisallowed);
            this.pgCurrent.Controls.Add(this.txtInput);
            this.pgCurrent.Controls.Add(this.grdInput);
            this.pgCurrent.Controls.Add(this.txtOutput);
            this.pgCurrent.Controls.Add(this.grdOutput);
            this.pgCurrent.Controls.Add(this.label3);
            this.pgCurrent.Controls.Add(this.label2);
            this.pgCurrent.Location = new System.Drawing.Point(4, 4);
            this.pgCurrent.Name = "pgCurrent";
            this.pgCurrent.Padding = new System.Windows.Forms.Padding(3);
            this.pgCurrent.Size = new System.Drawing.Size(956, 451);
            this.pgCurrent.TabIndex = 0;
            this.pgCurrent.Text = "Current";
            this.pgCurrent.UseVisualStyleBackColor = true;
            // 
            // pgPrevious
            // 
            this.pgPrevious.Controls.Add(this.label4);
            this.pgPrevious.Controls.Add(this.txtDisallowed2);
            this.pgPrevious.Controls.Add(this.grdDisallowed2);
            this.pgPrevious.Controls.Add(this.txtInput2);
            this.pgPrevious.Controls.Add(this.grdInput2);
            this.pgPrevious.Controls.Add(this.txtOutput2);
            this.pgPrevious.Controls.Add(this.grdOutput2);
            this.pgPrevious.Controls.Add(this.label5);
            this.pgPrevious.Controls.Add(this.label6);
            this.pgPrevious.Location = new System.Drawing.Point(4, 4);
            this.pgPrevious.Name = "pgPrevious";
            this.pgPrevious.Padding = new System.Windows.Forms.Padding(3);
            this.pgPrevious.Size = new System.Drawing.Size(956, 451);
            this.pgPrevious.TabIndex = 1;
            this.pgPrevious.Text = "Previous";
            this.pgPrevious.UseVisualStyleBackColor = true;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(3, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(74, 16);
            this.label4.TabIndex = 1021;
            this.label4.Text = "GST Output";
            // 
            // txtDisallowed2
            // 
            this.txtDisallowed2.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDisallowed2.Location = new System.Drawing.Point(766, 424);
            this.txtDisallowed2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtDisallowed2.Name = "txtDisallowed2";
            this.txtDisallowed2.ReadOnly = true;
            this.txtDisallowed2.Size = new System.Drawing.Size(187, 23);
            this.txtDisallowed2.TabIndex = 1018;
            this.txtDisallowed2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtDisallowed2.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Normal;
            this.txtDisallowed2.TextForeColor = System.Drawing.Color.Empty;
            this.txtDisallowed2.WaterMarkForeColor = System.Drawing.Color.LightGray;
            this.txtDisallowed2.WaterMarkText = "";
            // 
            // grdDisallowed2
            // 
            this.grdDisallowed2.AllowUserToAddRows = false;
            this.grdDisallowed2.AllowUserToDeleteRows = false;
            this.grdDisallowed2.AllowUserToResizeColumns = false;
            this.grdDisallowed2.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCellsExceptHeaders;
            this.grdDisallowed2.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Disallowed2Type,
            this.Disallowed2Date,
            this.Disallowed2Docu,
            this.Disallowed2Tax,
            this.Disallowed2Amt,
            this.Disallowed2Gst,
            this.Disallowed2Total});
            this.grdDisallowed2.DataGridViewMode = JALRABEX.Utility.ccDataGridView.DataGridViewModeEnum.Lock;
            this.grdDisallowed2.Location = new System.Drawing.Point(3, 324);
            this.grdDisallowed2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.grdDisallowed2.Name = "grdDisallowed2";
            this.grdDisallowed2.ReadOnly = true;
            this.grdDisallowed2.RowHeadersVisible = false;
            this.grdDisallowed2.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.grdDisallowed2.Size = new System.Drawing.Size(950, 100);
            this.grdDisallowed2.TabIndex = 1017;
            this.grdDisallowed2.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.grd_CellDoubleClick);
            this.grdDisallowed2.CellMouseEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.grd_CellMouseEnter);
            this.grdDisallowed2.CellMouseLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.grd_CellMouseLeave);
            // 
            // Disallowed2Type
            // 
            dataGridViewCellStyle22.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            this.Disallowed2Type.DefaultCellStyle = dataGridViewCellStyle22;
            this.Disallowed2Type.HeaderText = "Type";
            this.Disallowed2Type.Name = "Disallowed2Type";
            this.Disallowed2Type.ReadOnly = true;
            this.Disallowed2Type.Visible = false;
            // 
            // Disallowed2Date
            // 
            dataGridViewCellStyle23.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopCenter;
            this.Disallowed2Date.DefaultCellStyle = dataGridViewCellStyle23;
            this.Disallowed2Date.HeaderText = "Date";
            this.Disallowed2Date.Name = "Disallowed2Date";
            this.Disallowed2Date.ReadOnly = true;
            // 
            // Disallowed2Docu
            // 
            dataGridViewCellStyle24.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            this.Disallowed2Docu.DefaultCellStyle = dataGridViewCellStyle24;
            this.Disallowed2Docu.HeaderText = "Document";
            this.Disallowed2Docu.Name = "Disallowed2Docu";
            this.Disallowed2Docu.ReadOnly = true;
            // 
            // Disallowed2Tax
            // 
            dataGridViewCellStyle25.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            this.Disallowed2Tax.DefaultCellStyle = dataGridViewCellStyle25;
            this.Disallowed2Tax.HeaderText = "Tax";
            this.Disallowed2Tax.Name = "Disallowed2Tax";
            this.Disallowed2Tax.ReadOnly = true;
            // 
            // Disallowed2Amt
            // 
            dataGridViewCellStyle26.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
            this.Disallowed2Amt.DefaultCellStyle = dataGridViewCellStyle26;
            this.Disallowed2Amt.HeaderText = "Amount";
            this.Disallowed2Amt.Name = "Disallowed2Amt";
            this.Disallowed2Amt.ReadOnly = true;
            // 
            // Disallowed2Gst
            // 
            dataGridViewCellStyle27.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
            this.Disallowed2Gst.DefaultCellStyle = dataGridViewCellStyle27;
            this.Disallowed2Gst.HeaderText = "GST";
            this.Disallowed2Gst.Name = "Disallowed2Gst";
            this.Disallowed2Gst.ReadOnly = true;
            // 
            // Disallowed2Total
            // 
            dataGridViewCellStyle28.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
            this.Disallowed2Total.DefaultCellStyle = dataGridViewCellStyle28;
            this.Disallowed2Total.HeaderText = "Total";
            this.Disallowed2Total.Name = "Disallowed2Total";
            this.Disallowed2Total.ReadOnly = true;
            // 
            // txtInput2
            // 
            this.txtInput2.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtInput2.Location = new System.Drawing.Point(763, 297);
            this.txtInput2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtInput2.Name = "txtInput2";
            this.txtInput2.ReadOnly = true;
            this.txtInput2.Size = new System.Drawing.Size(187, 23);
            this.txtInput2.TabIndex = 1016;
            this.txtInput2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtInput2.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Normal;
            this.txtInput2.TextForeColor = System.Drawing.Color.Empty;
            this.txtInput2.WaterMarkForeColor = System.Drawing.Color.LightGray;
            this.txtInput2.WaterMarkText = "";
            // 
            // grdInput2
            // 
            this.grdInput2.AllowUserToAddRows = false;
            this.grdInput2.AllowUserToDeleteRows = false;
            this.grdInput2.AllowUserToResizeColumns = false;
            this.grdInput2.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCellsExceptHeaders;
            this.grdInput2.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Input2Type,
            this.Input2Date,
            this.Input2Docu,
            this.Input2Tax,
            this.Input2Amt,
            this.Input2Gst,
            this.Input2Total});
            this.grdInput2.DataGridViewMode = JALRABEX.Utility.ccDataGridView.DataGridViewModeEnum.Lock;
            this.grdInput2.Location = new System.Drawing.Point(3, 172);
            this.grdInput2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.grdInput2.Name = "grdInput2";
            this.grdInput2.ReadOnly = true;
            this.grdInput2.RowHeadersVisible = false;
            this.grdInput2.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.grdInput2.Size = new System.Drawing.Size(947, 125);
            this.grdInput2.TabIndex = 1015;
            this.grdInput2.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.grd_CellDoubleClick);
            this.grdInput2.CellMouseEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.grd_CellMouseEnter);
            this.grdInput2.CellMouseLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.grd_CellMouseLeave);
            // 
            // Input2Type
            // 
            dataGridViewCellStyle29.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            this.Input2Type.DefaultCellStyle = dataGridViewCellStyle29;
            this.Input2Type.HeaderText = "Type";
            this.Input2Type.Name = "Input2Type";
            this.Input2Type.ReadOnly = true;
            this.Input2Type.Visible = false;
            // 
            // Input2Date
            // 
            dataGridViewCellStyle30.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopCenter;
            this.Input2Date.DefaultCellStyle = dataGridViewCellStyle30;
            this.Input2Date.HeaderText = "Date";
            this.Input2Date.Name = "Input2Date";
            this.Input2Date.ReadOnly = true;
            // 
            // Input2Docu
            // 
            dataGridViewCellStyle31.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            this.Input2Docu.DefaultCellStyle = dataGridViewCellStyle31;
            this.Input2Docu.HeaderText = "Document";
            this.Input2Docu.Name = "Input2Docu";
            this.Input2Docu.ReadOnly = true;
            // 
            // Input2Tax
            // 
            dataGridViewCellStyle32.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            this.Input2Tax.DefaultCellStyle = dataGridViewCellStyle32;
            this.Input2Tax.HeaderText = "Tax";
            this.Input2Tax.Name = "Input2Tax";
            this.Input2Tax.ReadOnly = true;
            // 
            // Input2Amt
            // 
            dataGridViewCellStyle33.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
            this.Input2Amt.DefaultCellStyle = dataGridViewCellStyle33;
            this.Input2Amt.HeaderText = "Amount";
            this.Input2Amt.Name = "Input2Amt";
            this.Input2Amt.ReadOnly = true;
            // 
            // Input2Gst
            // 
            dataGridViewCellStyle34.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
            this.Input2Gst.DefaultCellStyle = dataGridViewCellStyle34;
            this.Input2Gst.HeaderText = "GST";
            this.Input2Gst.Name = "Input2Gst";
            this.Input2Gst.ReadOnly = true;
            // 
            // Input2Total
            // 
            dataGridViewCellStyle35.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
            this.Input2Total.DefaultCellStyle = dataGridViewCellStyle35;
            this.Input2Total.HeaderText = "Total";
            this.Input2Total.Name = "Input2Total";
            this.Input2Total.ReadOnly = true;
            // 
            // txtOutput2
            // 
            this.txtOutput2.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtOutput2.Location = new System.Drawing.Point(763, 145);
            this.txtOutput2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtOutput2.Name = "txtOutput2";
            this.txtOutput2.ReadOnly = true;
            this.txtOutput2.Size = new System.Drawing.Size(187, 23);
            this.txtOutput2.TabIndex = 1014;
            this.txtOutput2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtOutput2.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Normal;
            this.txtOutput2.TextForeColor = System.Drawing.Color.Empty;
            this.txtOutput2.WaterMarkForeColor = System.Drawing.Color.LightGray;
            this.txtOutput2.WaterMarkText = "";
            // 
            // grdOutput2
            // 
            this.grdOutput2.AllowUserToAddRows = false;
            this.grdOutput2.AllowUserToDeleteRows = false;
            this.grdOutput2.AllowUserToResizeColumns = false;
            this.grdOutput2.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCellsExceptHeaders;
            this.grdOutput2.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Output2Type,
            this.Output2Date,
            this.Output2Docu,
            this.Output2Tax,
            this.Output2Amt,
            this.Output2Gst,
            this.Output2Total});
            this.grdOutput2.DataGridViewMode = JALRABEX.Utility.ccDataGridView.DataGridViewModeEnum.Lock;
            this.grdOutput2.Location = new System.Drawing.Point(3, 20);
            this.grdOutput2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.grdOutput2.Name = "grdOutput2";
            this.grdOutput2.ReadOnly = true;
            this.grdOutput2.RowHeadersVisible = false;
            this.grdOutput2.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.grdOutput2.Size = new System.Drawing.Size(947, 125);
            this.grdOutput2.TabIndex = 1013;
            this.grdOutput2.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.grd_CellDoubleClick);
            this.grdOutput2.CellMouseEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.grd_CellMouseEnter);
            this.grdOutput2.CellMouseLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.grd_CellMouseLeave);
            // 
            // Output2Type
            // 
            dataGridViewCellStyle36.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            this.Output2Type.DefaultCellStyle = dataGridViewCellStyle36;
            this.Output2Type.HeaderText = "Type";
            this.Output2Type.Name = "Output2Type";
            this.Output2Type.ReadOnly = true;
            this.Output2Type.Visible = false;
            // 
            // Output2Date
            // 
            dataGridViewCellStyle37.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopCenter;
            this.Output2Date.DefaultCellStyle = dataGridViewCellStyle37;
            this.Output2Date.HeaderText = "Date";
            this.Output2Date.Name = "Output2Date";
            this.Output2Date.ReadOnly = true;
            // 
            // Output2Docu
            // 
            dataGridViewCellStyle38.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            this.Output2Docu.DefaultCellStyle = dataGridViewCellStyle38;
            this.Output2Docu.HeaderText = "Document";
            this.Output2Docu.Name = "Output2Docu";
            this.Output2Docu.ReadOnly = true;
            // 
            // Output2Tax
            // 
            dataGridViewCellStyle39.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            this.Output2Tax.DefaultCellStyle = dataGridViewCellStyle39;
            this.Output2Tax.HeaderText = "Tax";
            this.Output2Tax.Name = "Output2Tax";
            this.Output2Tax.ReadOnly = true;
            // 
            // Output2Amt
            // 
            dataGridViewCellStyle40.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
            this.Output2Amt.DefaultCellStyle = dataGridViewCellStyle40;
            this.Output2Amt.HeaderText = "Amount";
            this.Output2Amt.Name = "Output2Amt";
            this.Output2Amt.ReadOnly = true;
            // 
            // Output2Gst
            // 
            dataGridViewCellStyle41.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
            this.Output2Gst.DefaultCellStyle = dataGridViewCellStyle41;
            this.Output2Gst.HeaderText = "GST";
            this.Output2Gst.Name = "Output2Gst";
            this.Output2Gst.ReadOnly = true;
            // 
            // Output2Total
            // 
            dataGridViewCellStyle42.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
            this.Output2Total.DefaultCellStyle = dataGridViewCellStyle42;
            this.Output2Total.HeaderText = "Total";
            this.Output2Total.Name = "Output2Total";
            this.Output2Total.ReadOnly = true;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(3, 304);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(140, 16);
            this.label5.TabIndex = 1019;
            this.label5.Text = "GST Input (Disallowed)";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.label6.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.Location = new System.Drawing.Point(3, 152);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(65, 16);
            this.label6.TabIndex = 1020;
            this.label6.Text = "GST Input";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.BackColor = System.Drawing.Color.Transparent;
            this.label7.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.Location = new System.Drawing.Point(677, 521);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(37, 16);
            this.label7.TabIndex = 1030;
            this.label7.Text = "Total";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.BackColor = System.Drawing.Color.Transparent;
            this.label8.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.Location = new System.Drawing.Point(196, 589);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(271, 64);
            this.label8.TabIndex = 1031;
            this.label8.Text = "Note:\r\nUpdate IAF will NOT affect\r\nCommitted F5 Total Amount.\r\nIt will only update reference details in IAF file.";
            this.label8.Visible = false;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.BackColor = System.Drawing.Color.Transparent;
            this.label9.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label9.Location = new System.Drawing.Point(653, 548);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(61, 16);
            this.label9.TabIndex = 1032;
            this.label9.Text = "Printout :";
            // 
            // label10
            // 
            this.label10.BackColor = System.Drawing.Color.Transparent;
            this.label10.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label10.Location = new System.Drawing.Point(15, 10);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(105, 23);
            this.label10.TabIndex = 1033;
            this.label10.Text = "GST Lock Date : ";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // dtpLock
            // 
            this.dtpLock.Enabled = false;
            this.dtpLock.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtpLock.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpLock.Location = new System.Drawing.Point(125, 10);
            this.dtpLock.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.dtpLock.Name = "dtpLock";
            this.dtpLock.Size = new System.Drawing.Size(120, 23);
            this.dtpLock.TabIndex = 1034;
            this.dtpLock.Value = new System.DateTime(2000, 1, 1, 0, 0, 0, 0);
            // 
            // label11
            // 
            this.label11.BackColor = System.Drawing.Color.Transparent;
            this.label11.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label11.Location = new System.Drawing.Point(107, 577);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(556, 34);
            this.label11.TabIndex = 1035;
            this.label11.Text = "Once the GST is posted for the period, you are unable to reverse the process.\r\nAny GST amount changes in the posted period will be adjusted on the amended date instead. ";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("Tahoma", 9.75F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label12.Location = new System.Drawing.Point(107, 560);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(79, 16);
            this.label12.TabIndex = 1036;
            this.label12.Text = "Important:";
            // 
            // cboFromMonth
            // 
            this.cboFromMonth.FormattingEnabled = true;
            this.cboFromMonth.Location = new System.Drawing.Point(680, 10);
            this.cboFromMonth.Name = "cboFromMonth";
            this.cboFromMonth.Size = new System.Drawing.Size(60, 24);
            this.cboFromMonth.TabIndex = 1037;
            // 
            // cboToMonth
            // 
            this.cboToMonth.FormattingEnabled = true;
            this.cboToMonth.Location = new System.Drawing.Point(840, 10);
            this.cboToMonth.Name = "cboToMonth";
            this.cboToMonth.Size = new System.Drawing.Size(60, 24);
            this.cboToMonth.TabIndex = 1039;
            // 
            // cboFromYear
            // 
            this.cboFromYear.FormattingEnabled = true;
            this.cboFromYear.Location = new System.Drawing.Point(745, 10);
            this.cboFromYear.Name = "cboFromYear";
            this.cboFromYear.Size = new System.Drawing.Size(60, 24);
            this.cboFromYear.TabIndex = 1042;
            // 
            // cboToYear
            // 
            this.cboToYear.FormattingEnabled = true;
            this.cboToYear.Location = new System.Drawing.Point(905, 10);
            this.cboToYear.Name = "cboToYear";
            this.cboToYear.Size = new System.Drawing.Size(60, 24);
            this.cboToYear.TabIndex = 1043;
            // 
            // btnF8Preview
            // 
            this.btnF8Preview.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnF8Preview.Location = new System.Drawing.Point(264, 10);
            this.btnF8Preview.Name = "btnF8Preview";
            this.btnF8Preview.Size = new System.Drawing.Size(80, 25);
            this.btnF8Preview.TabIndex = 1045;
            this.btnF8Preview.Text = "F8 Preview";
            this.btnF8Preview.UseVisualStyleBackColor = true;
            this.btnF8Preview.Visible = false;
            // 
            // btnPostF8
            // 
            this.btnPostF8.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPostF8.Location = new System.Drawing.Point(365, 9);
            this.btnPostF8.Name = "btnPostF8";
            this.btnPostF8.Size = new System.Drawing.Size(80, 25);
            this.btnPostF8.TabIndex = 1046;
            this.btnPostF8.Text = "F8 Post";
            this.btnPostF8.UseVisualStyleBackColor = true;
            this.btnPostF8.Visible = false;
            this.btnPostF8.Click += new System.EventHandler(this.btnPostF8_Click);
            // 
            // frmRptGST
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(984, 662);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.Name = "frmRptGST";
            this.Text = "GST";
            this.Load += new System.EventHandler(this.Form_Load);
            this.tpgPreview.ResumeLayout(false);
            this.tpgPreview.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdDisallowed)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdInput)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdOutput)).EndInit();
            this.tabGst.ResumeLayout(false);
            this.pgCurrent.ResumeLayout(false);
            this.pgCurrent.PerformLayout();
            this.pgPrevious.ResumeLayout(false);
            this.pgPrevious.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdDisallowed2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdInput2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdOutput2)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lblFrom;
        private System.Windows.Forms.Label lblTo;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private JALRABEX.Utility.ccDataGridView grdOutput;
        private JALRABEX.Utility.ccTextBox txtOutput;
        private JALRABEX.Utility.ccDataGridView grdInput;
        private JALRABEX.Utility.ccTextBox txtInput;
        private JALRABEX.Utility.ccDataGridView grdDisallowed;
        private System.Windows.Forms.Button btnCommit;
        private JALRABEX.Utility.ccTextBox txtDisallowed;
        private JALRABEX.Utility.ccTextBox txtTotal;
        private System.Windows.Forms.Label lblEFilling;
        private JALRABEX.Utility.ccComboBox cboPrint;
        private System.Windows.Forms.Button btnAnalysis;
        private System.Windows.Forms.Button btnRecommit;
        private JALRABEX.Utility.ccTabControl tabGst;
        private System.Windows.Forms.TabPage pgCurrent;
        private System.Windows.Forms.TabPage pgPrevious;
        private System.Windows.Forms.Label label4;
        private JALRABEX.Utility.ccTextBox txtDisallowed2;
        private JALRABEX.Utility.ccDataGridView grdDisallowed2;
        private JALRABEX.Utility.ccTextBox txtInput2;
        private JALRABEX.Utility.ccDataGridView grdInput2;
        private JALRABEX.Utility.ccTextBox txtOutput2;
        private JALRABEX.Utility.ccDataGridView grdOutput2;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label9;
        private JALRABEX.Utility.ccDateTimePicker dtpLock;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label11;
        private JALRABEX.Utility.ccComboBox cboToMonth;
        private JALRABEX.Utility.ccComboBox cboFromMonth;
        private JALRABEX.Utility.ccComboBox cboToYear;
        private JALRABEX.Utility.ccComboBox cboFromYear;
        private System.Windows.Forms.DataGridViewTextBoxColumn DisallowedType;
        private System.Windows.Forms.DataGridViewTextBoxColumn DisallowedDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn DisallowedDocu;
        private System.Windows.Forms.DataGridViewTextBoxColumn DisallowedTax;
        private System.Windows.Forms.DataGridViewTextBoxColumn DisallowedAmt;
        private System.Windows.Forms.DataGridViewTextBoxColumn DisallowedGst;
        private System.Windows.Forms.DataGridViewTextBoxColumn DisallowedTotal;
        private System.Windows.Forms.DataGridViewTextBoxColumn InputType;
        private System.Windows.Forms.DataGridViewTextBoxColumn InputDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn InputDocu;
        private System.Windows.Forms.DataGridViewTextBoxColumn InputTax;
        private System.Windows.Forms.DataGridViewTextBoxColumn InputAmt;
        private System.Windows.Forms.DataGridViewTextBoxColumn InputGst;
        private System.Windows.Forms.DataGridViewTextBoxColumn InputTotal;
        private System.Windows.Forms.DataGridViewTextBoxColumn OutputType;
        private System.Windows.Forms.DataGridViewTextBoxColumn OutputDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn OutputDocu;
        private System.Windows.Forms.DataGridViewTextBoxColumn OutputTax;
        private System.Windows.Forms.DataGridViewTextBoxColumn OutputAmt;
        private System.Windows.Forms.DataGridViewTextBoxColumn OutputGst;
        private System.Windows.Forms.DataGridViewTextBoxColumn OutputTotal;
        private System.Windows.Forms.DataGridViewTextBoxColumn Disallowed2Type;
        private System.Windows.Forms.DataGridViewTextBoxColumn Disallowed2Date;
        private System.Windows.Forms.DataGridViewTextBoxColumn Disallowed2Docu;
        private System.Windows.Forms.DataGridViewTextBoxColumn Disallowed2Tax;
        private System.Windows.Forms.DataGridViewTextBoxColumn Disallowed2Amt;
        private System.Windows.Forms.DataGridViewTextBoxColumn Disallowed2Gst;
        private System.Windows.Forms.DataGridViewTextBoxColumn Disallowed2Total;
        private System.Windows.Forms.DataGridViewTextBoxColumn Input2Type;
        private System.Windows.Forms.DataGridViewTextBoxColumn Input2Date;
        private System.Windows.Forms.DataGridViewTextBoxColumn Input2Docu;
        private System.Windows.Forms.DataGridViewTextBoxColumn Input2Tax;
        private System.Windows.Forms.DataGridViewTextBoxColumn Input2Amt;
        private System.Windows.Forms.DataGridViewTextBoxColumn Input2Gst;
        private System.Windows.Forms.DataGridViewTextBoxColumn Input2Total;
        private System.Windows.Forms.DataGridViewTextBoxColumn Output2Type;
        private System.Windows.Forms.DataGridViewTextBoxColumn Output2Date;
        private System.Windows.Forms.DataGridViewTextBoxColumn Output2Docu;
        private System.Windows.Forms.DataGridViewTextBoxColumn Output2Tax;
        private System.Windows.Forms.DataGridViewTextBoxColumn Output2Amt;
        private System.Windows.Forms.DataGridViewTextBoxColumn Output2Gst;
        private System.Windows.Forms.DataGridViewTextBoxColumn Output2Total;
        private System.Windows.Forms.Button btnPostF8;
        private System.Windows.Forms.Button btnF8Preview;
    }
}
