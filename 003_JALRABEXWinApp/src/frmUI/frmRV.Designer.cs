namespace JALRABEX.WinApp.frmUI
{
    partial class frmRV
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
            this.tabDocu = new JALRABEX.Utility.ccTabControl();
            this.pgDetails = new System.Windows.Forms.TabPage();
            this.btnDown = new System.Windows.Forms.Button();
            this.btnUp = new System.Windows.Forms.Button();
            this.btnOther = new System.Windows.Forms.Button();
            this.lblSub2 = new System.Windows.Forms.Label();
            this.txtSub2 = new JALRABEX.Utility.ccTextBox();
            this.btnInsertLine = new System.Windows.Forms.Button();
            this.btnDeleteLine = new System.Windows.Forms.Button();
            this.lblSub1 = new System.Windows.Forms.Label();
            this.txtSub1 = new JALRABEX.Utility.ccTextBox();
            this.tabType = new JALRABEX.Utility.ccTabControl();
            this.pg1 = new System.Windows.Forms.TabPage();
            this.grdDetail = new JALRABEX.Utility.ccDataGridView();
            this.DetailType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DetailAccountx = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DetailDocu = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DetailRef = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DetailJobCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DetailDescription = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DetailCurrency = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DetailExchange = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DetailDocuTAmt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DetailDocuAAmt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DetailPayTAmt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DetailPayAAmt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DetailDeposit = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.pg2 = new System.Windows.Forms.TabPage();
            this.grdDetail2 = new JALRABEX.Utility.ccDataGridView();
            this.DetailAccount = new JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxColumn();
            this.DetailDate = new JALRABEX.Utility.DataGridViewCustomColumn.ccDateTimePickerColumn();
            this.DetailInvoice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DetailCountry = new JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxColumn();
            this.DetailDesc = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DetailJob = new JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxColumn();
            this.DetailTAmt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DetailTax = new JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxColumn();
            this.DetailTGst = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DetailTTotal = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DetailAAmt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DetailAGst = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DetailATotal = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DetailLAmt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DetailLGst = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DetailLTotal = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ucImport = new JALRABEX.Utility.ucDocuImportNew();
            this.pDocu = new System.Windows.Forms.Panel();
            this.cboTax = new JALRABEX.Utility.ccComboBox();
            this.lblTax = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.lblUEN = new System.Windows.Forms.Label();
            this.txtUEN = new JALRABEX.Utility.ccTextBox();
            this.grpPayerType = new System.Windows.Forms.GroupBox();
            this.radTrade = new System.Windows.Forms.RadioButton();
            this.radMisc = new System.Windows.Forms.RadioButton();
            this.txtBP = new JALRABEX.Utility.ccTextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtBAmt = new JALRABEX.Utility.ccTextBox();
            this.txtPExch = new JALRABEX.Utility.ccTextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.cboPCurrency = new JALRABEX.Utility.ccComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txtPAmt = new JALRABEX.Utility.ccTextBox();
            this.cboAddress = new JALRABEX.Utility.ccComboBox();
            this.txtNum = new JALRABEX.Utility.ccTextBox();
            this.btnImportDocu = new System.Windows.Forms.Button();
            this.lblNum = new System.Windows.Forms.Label();
            this.dtpDate = new JALRABEX.Utility.ccDateTimePicker();
            this.txtExchange = new JALRABEX.Utility.ccTextBox();
            this.lblRef = new System.Windows.Forms.Label();
            this.lblCustomer = new System.Windows.Forms.Label();
            this.cboMode = new JALRABEX.Utility.ccComboBox();
            this.lblExchange = new System.Windows.Forms.Label();
            this.txtRef = new JALRABEX.Utility.ccTextBox();
            this.cboBP = new JALRABEX.Utility.ccComboBox();
            this.lblMode = new System.Windows.Forms.Label();
            this.cboCurrency = new JALRABEX.Utility.ccComboBox();
            this.lblDate = new System.Windows.Forms.Label();
            this.cboTerms = new JALRABEX.Utility.ccComboBox();
            this.lblCharges = new System.Windows.Forms.Label();
            this.lblTotal = new System.Windows.Forms.Label();
            this.txtCharges = new JALRABEX.Utility.ccTextBox();
            this.txtTotal = new JALRABEX.Utility.ccTextBox();
            this.lblRemark = new System.Windows.Forms.Label();
            this.txtRemark = new JALRABEX.Utility.ccTextBox();
            this.pgProperties = new System.Windows.Forms.TabPage();
            this.ucDocuProperties = new JALRABEX.Utility.ucDocuProperties();
            this.tpgDetail.SuspendLayout();
            this.tabDocu.SuspendLayout();
            this.pgDetails.SuspendLayout();
            this.tabType.SuspendLayout();
            this.pg1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdDetail)).BeginInit();
            this.pg2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdDetail2)).BeginInit();
            this.pDocu.SuspendLayout();
            this.grpPayerType.SuspendLayout();
            this.pgProperties.SuspendLayout();
            this.SuspendLayout();
            // 
            // tpgDetail
            // 
            this.tpgDetail.Controls.Add(this.tabDocu);
            this.tpgDetail.Controls.SetChildIndex(this.tabDocu, 0);
            // 
            // tabDocu
            // 
            this.tabDocu.Alignment = System.Windows.Forms.TabAlignment.Right;
            this.tabDocu.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabDocu.Controls.Add(this.pgDetails);
            this.tabDocu.Controls.Add(this.pgProperties);
            this.tabDocu.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tabDocu.Location = new System.Drawing.Point(3, 3);
            this.tabDocu.Multiline = true;
            this.tabDocu.Name = "tabDocu";
            this.tabDocu.SelectedIndex = 0;
            this.tabDocu.Size = new System.Drawing.Size(977, 570);
            this.tabDocu.TabIndex = 0;
            // 
            // pgDetails
            // 
            this.pgDetails.Controls.Add(this.btnDown);
            this.pgDetails.Controls.Add(this.btnUp);
            this.pgDetails.Controls.Add(this.btnOther);
            this.pgDetails.Controls.Add(this.lblSub2);
            this.pgDetails.Controls.Add(this.txtSub2);
            this.pgDetails.Controls.Add(this.btnInsertLine);
            this.pgDetails.Controls.Add(this.btnDeleteLine);
            this.pgDetails.Controls.Add(this.lblSub1);
            this.pgDetails.Controls.Add(this.txtSub1);
            this.pgDetails.Controls.Add(this.tabType);
            this.pgDetails.Controls.Add(this.ucImport);
            this.pgDetails.Controls.Add(this.pDocu);
            this.pgDetails.Controls.Add(this.cboTerms);
            this.pgDetails.Controls.Add(this.lblCharges);
            this.pgDetails.Controls.Add(this.lblTotal);
            this.pgDetails.Controls.Add(this.txtCharges);
            this.pgDetails.Controls.Add(this.txtTotal);
            this.pgDetails.Controls.Add(this.lblRemark);
            this.pgDetails.Controls.Add(this.txtRemark);
            this.pgDetails.Location = new System.Drawing.Point(4, 4);
            this.pgDetails.Name = "pgDetails";
            this.pgDetails.Padding = new System.Windows.Forms.Padding(3);
            this.pgDetails.Size = new System.Drawing.Size(949, 562);
            this.pgDetails.TabIndex = 0;
            this.pgDetails.Text = "Details";
            this.pgDetails.UseVisualStyleBackColor = true;
            // 
            // btnDown
            // 
            this.btnDown.Location = new System.Drawing.Point(2, 326);
            this.btnDown.Name = "btnDown";
            this.btnDown.Size = new System.Drawing.Size(25, 25);
            this.btnDown.TabIndex = 68;
            this.btnDown.Text = "↓";
            this.btnDown.UseVisualStyleBackColor = true;
            this.btnDown.Click += new System.EventHandler(this.btnDown_Click);
            // 
            // btnUp
            // 
            this.btnUp.Location = new System.Drawing.Point(2, 300);
            this.btnUp.Name = "btnUp";
            this.btnUp.Size = new System.Drawing.Size(25, 25);
            this.btnUp.TabIndex = 67;
            this.btnUp.Text = "↑";
            this.btnUp.UseVisualStyleBackColor = true;
            this.btnUp.Click += new System.EventHandler(this.btnUp_Click);
            // 
            // btnOther
            // 
            this.btnOther.Location = new System.Drawing.Point(2, 391);
            this.btnOther.Name = "btnOther";
            this.btnOther.Size = new System.Drawing.Size(25, 25);
            this.btnOther.TabIndex = 8;
            this.btnOther.Text = "O";
            this.toolTip.SetToolTip(this.btnOther, "Others");
            this.btnOther.UseVisualStyleBackColor = true;
            this.btnOther.Click += new System.EventHandler(this.btnOther_Click);
            // 
            // lblSub2
            // 
            this.lblSub2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblSub2.AutoSize = true;
            this.lblSub2.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSub2.Location = new System.Drawing.Point(679, 467);
            this.lblSub2.Name = "lblSub2";
            this.lblSub2.Size = new System.Drawing.Size(70, 16);
            this.lblSub2.TabIndex = 33;
            this.lblSub2.Text = "Misc. Total";
            // 
            // txtSub2
            // 
            this.txtSub2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.txtSub2.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSub2.Location = new System.Drawing.Point(758, 461);
            this.txtSub2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtSub2.MaxLength = 20;
            this.txtSub2.Name = "txtSub2";
            this.txtSub2.ReadOnly = true;
            this.txtSub2.Size = new System.Drawing.Size(180, 27);
            this.txtSub2.TabIndex = 34;
            this.txtSub2.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Normal;
            this.txtSub2.TextForeColor = System.Drawing.Color.Empty;
            this.txtSub2.WaterMarkForeColor = System.Drawing.Color.LightGray;
            this.txtSub2.WaterMarkText = "";
            // 
            // btnInsertLine
            // 
            this.btnInsertLine.Location = new System.Drawing.Point(2, 225);
            this.btnInsertLine.Name = "btnInsertLine";
            this.btnInsertLine.Size = new System.Drawing.Size(25, 25);
            this.btnInsertLine.TabIndex = 6;
            this.btnInsertLine.Text = "+";
            this.toolTip.SetToolTip(this.btnInsertLine, "Insert Line");
            this.btnInsertLine.UseVisualStyleBackColor = true;
            this.btnInsertLine.Click += new System.EventHandler(this.btnInsertLine_Click);
            // 
            // btnDeleteLine
            // 
            this.btnDeleteLine.Location = new System.Drawing.Point(2, 250);
            this.btnDeleteLine.Name = "btnDeleteLine";
            this.btnDeleteLine.Size = new System.Drawing.Size(25, 25);
            this.btnDeleteLine.TabIndex = 7;
            this.btnDeleteLine.Text = "-";
            this.toolTip.SetToolTip(this.btnDeleteLine, "Delete Line");
            this.btnDeleteLine.UseVisualStyleBackColor = true;
            this.btnDeleteLine.Click += new System.EventHandler(this.btnDeleteLine_Click);
            // 
            // lblSub1
            // 
            this.lblSub1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblSub1.AutoSize = true;
            this.lblSub1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSub1.Location = new System.Drawing.Point(670, 432);
            this.lblSub1.Name = "lblSub1";
            this.lblSub1.Size = new System.Drawing.Size(79, 16);
            this.lblSub1.TabIndex = 31;
            this.lblSub1.Text = "Debtor Total";
            // 
            // txtSub1
            // 
            this.txtSub1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.txtSub1.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSub1.Location = new System.Drawing.Point(758, 426);
            this.txtSub1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtSub1.MaxLength = 20;
            this.txtSub1.Name = "txtSub1";
            this.txtSub1.ReadOnly = true;
            this.txtSub1.Size = new System.Drawing.Size(180, 27);
            this.txtSub1.TabIndex = 32;
            this.txtSub1.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Normal;
            this.txtSub1.TextForeColor = System.Drawing.Color.Empty;
            this.txtSub1.WaterMarkForeColor = System.Drawing.Color.LightGray;
            this.txtSub1.WaterMarkText = "";
            // 
            // tabType
            // 
            this.tabType.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabType.Controls.Add(this.pg1);
            this.tabType.Controls.Add(this.pg2);
            this.tabType.Location = new System.Drawing.Point(30, 195);
            this.tabType.Name = "tabType";
            this.tabType.SelectedIndex = 0;
            this.tabType.Size = new System.Drawing.Size(916, 228);
            this.tabType.TabIndex = 27;
            // 
            // pg1
            // 
            this.pg1.Controls.Add(this.grdDetail);
            this.pg1.Location = new System.Drawing.Point(4, 22);
            this.pg1.Name = "pg1";
            this.pg1.Padding = new System.Windows.Forms.Padding(3);
            this.pg1.Size = new System.Drawing.Size(908, 202);
            this.pg1.TabIndex = 0;
            this.pg1.Text = "Debtor";
            this.pg1.UseVisualStyleBackColor = true;
            // 
            // grdDetail
            // 
            this.grdDetail.AllowUserToAddRows = false;
            this.grdDetail.AllowUserToResizeColumns = false;
            this.grdDetail.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCellsExceptHeaders;
            this.grdDetail.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdDetail.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.DetailType,
            this.DetailAccountx,
            this.DetailDocu,
            this.DetailRef,
            this.DetailJobCode,
            this.DetailDescription,
            this.DetailCurrency,
            this.DetailExchange,
            this.DetailDocuTAmt,
            this.DetailDocuAAmt,
            this.DetailPayTAmt,
            this.DetailPayAAmt,
            this.DetailDeposit});
            this.grdDetail.DataGridViewMode = JALRABEX.Utility.ccDataGridView.DataGridViewModeEnum.Lock;
            this.grdDetail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdDetail.Location = new System.Drawing.Point(3, 3);
            this.grdDetail.Name = "grdDetail";
            this.grdDetail.RowHeadersWidth = 30;
            this.grdDetail.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.grdDetail.Size = new System.Drawing.Size(902, 196);
            this.grdDetail.TabIndex = 5;
            this.grdDetail.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdDetail_CellEndEdit);
            this.grdDetail.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdDetail_CellValueChanged);
            this.grdDetail.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdDetail_RowEnter);
            this.grdDetail.RowsRemoved += new System.Windows.Forms.DataGridViewRowsRemovedEventHandler(this.grdDetail_RowsRemoved);
            // 
            // DetailType
            // 
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            this.DetailType.DefaultCellStyle = dataGridViewCellStyle1;
            this.DetailType.HeaderText = "Type";
            this.DetailType.MaxInputLength = 2;
            this.DetailType.Name = "DetailType";
            this.DetailType.ReadOnly = true;
            this.DetailType.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.DetailType.Visible = false;
            // 
            // DetailAccountx
            // 
            this.DetailAccountx.HeaderText = "Account";
            this.DetailAccountx.MaxInputLength = 10;
            this.DetailAccountx.Name = "DetailAccountx";
            this.DetailAccountx.ReadOnly = true;
            this.DetailAccountx.Visible = false;
            // 
            // DetailDocu
            // 
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            this.DetailDocu.DefaultCellStyle = dataGridViewCellStyle2;
            this.DetailDocu.HeaderText = "Document";
            this.DetailDocu.MaxInputLength = 20;
            this.DetailDocu.Name = "DetailDocu";
            this.DetailDocu.ReadOnly = true;
            this.DetailDocu.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // DetailRef
            // 
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            this.DetailRef.DefaultCellStyle = dataGridViewCellStyle3;
            this.DetailRef.HeaderText = "Reference";
            this.DetailRef.Name = "DetailRef";
            this.DetailRef.ReadOnly = true;
            this.DetailRef.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // DetailJobCode
            // 
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            this.DetailJobCode.DefaultCellStyle = dataGridViewCellStyle4;
            this.DetailJobCode.HeaderText = "Job";
            this.DetailJobCode.Name = "DetailJobCode";
            this.DetailJobCode.ReadOnly = true;
            this.DetailJobCode.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // DetailDescription
            // 
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.DetailDescription.DefaultCellStyle = dataGridViewCellStyle5;
            this.DetailDescription.HeaderText = "Description";
            this.DetailDescription.MaxInputLength = 1000;
            this.DetailDescription.Name = "DetailDescription";
            this.DetailDescription.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // DetailCurrency
            // 
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopCenter;
            this.DetailCurrency.DefaultCellStyle = dataGridViewCellStyle6;
            this.DetailCurrency.HeaderText = "Currency";
            this.DetailCurrency.MaxInputLength = 3;
            this.DetailCurrency.Name = "DetailCurrency";
            this.DetailCurrency.ReadOnly = true;
            this.DetailCurrency.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // DetailExchange
            // 
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopCenter;
            this.DetailExchange.DefaultCellStyle = dataGridViewCellStyle7;
            this.DetailExchange.HeaderText = "Exchange Rate";
            this.DetailExchange.MaxInputLength = 20;
            this.DetailExchange.Name = "DetailExchange";
            this.DetailExchange.ReadOnly = true;
            this.DetailExchange.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.DetailExchange.Visible = false;
            // 
            // DetailDocuTAmt
            // 
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
            this.DetailDocuTAmt.DefaultCellStyle = dataGridViewCellStyle8;
            this.DetailDocuTAmt.HeaderText = "Amount";
            this.DetailDocuTAmt.MaxInputLength = 20;
            this.DetailDocuTAmt.Name = "DetailDocuTAmt";
            this.DetailDocuTAmt.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // DetailDocuAAmt
            // 
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
            this.DetailDocuAAmt.DefaultCellStyle = dataGridViewCellStyle9;
            this.DetailDocuAAmt.HeaderText = "Accounting Amount";
            this.DetailDocuAAmt.MaxInputLength = 20;
            this.DetailDocuAAmt.Name = "DetailDocuAAmt";
            this.DetailDocuAAmt.ReadOnly = true;
            this.DetailDocuAAmt.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.DetailDocuAAmt.Visible = false;
            // 
            // DetailPayTAmt
            // 
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
            this.DetailPayTAmt.DefaultCellStyle = dataGridViewCellStyle10;
            this.DetailPayTAmt.HeaderText = "Receive Amount";
            this.DetailPayTAmt.MaxInputLength = 20;
            this.DetailPayTAmt.Name = "DetailPayTAmt";
            this.DetailPayTAmt.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // DetailPayAAmt
            // 
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
            this.DetailPayAAmt.DefaultCellStyle = dataGridViewCellStyle11;
            this.DetailPayAAmt.HeaderText = "Receive Accouting Amount";
            this.DetailPayAAmt.MaxInputLength = 20;
            this.DetailPayAAmt.Name = "DetailPayAAmt";
            this.DetailPayAAmt.ReadOnly = true;
            this.DetailPayAAmt.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.DetailPayAAmt.Visible = false;
            // 
            // DetailDeposit
            // 
            this.DetailDeposit.HeaderText = "Deposit";
            this.DetailDeposit.Name = "DetailDeposit";
            this.DetailDeposit.Visible = false;
            // 
            // pg2
            // 
            this.pg2.Controls.Add(this.grdDetail2);
            this.pg2.Location = new System.Drawing.Point(4, 22);
            this.pg2.Name = "pg2";
            this.pg2.Padding = new System.Windows.Forms.Padding(3);
            this.pg2.Size = new System.Drawing.Size(908, 202);
            this.pg2.TabIndex = 1;
            this.pg2.Text = "Misc.";
            this.pg2.UseVisualStyleBackColor = true;
            // 
            // grdDetail2
            // 
            this.grdDetail2.AllowUserToResizeColumns = false;
            this.grdDetail2.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCellsExceptHeaders;
            this.grdDetail2.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdDetail2.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.DetailAccount,
            this.DetailDate,
            this.DetailInvoice,
            this.DetailCountry,
            this.DetailDesc,
            this.DetailJob,
            this.DetailTAmt,
            this.DetailTax,
            this.DetailTGst,
            this.DetailTTotal,
            this.DetailAAmt,
            this.DetailAGst,
            this.DetailATotal,
            this.DetailLAmt,
            this.DetailLGst,
            this.DetailLTotal});
            this.grdDetail2.DataGridViewMode = JALRABEX.Utility.ccDataGridView.DataGridViewModeEnum.Lock;
            this.grdDetail2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdDetail2.Location = new System.Drawing.Point(3, 3);
            this.grdDetail2.Name = "grdDetail2";
            this.grdDetail2.RowHeadersWidth = 30;
            this.grdDetail2.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.grdDetail2.Size = new System.Drawing.Size(902, 196);
            this.grdDetail2.TabIndex = 10;
            this.grdDetail2.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdDetail2_CellEndEdit);
            this.grdDetail2.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdDetail_CellValueChanged);
            this.grdDetail2.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.grdDetail2_RowsAdded);
            this.grdDetail2.RowsRemoved += new System.Windows.Forms.DataGridViewRowsRemovedEventHandler(this.grdDetail_RowsRemoved);
            // 
            // DetailAccount
            // 
            dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            this.DetailAccount.DefaultCellStyle = dataGridViewCellStyle12;
            this.DetailAccount.DropDownWidth = 200;
            this.DetailAccount.HeaderText = "Account";
            this.DetailAccount.ListItemString = null;
            this.DetailAccount.Name = "DetailAccount";
            // 
            // DetailDate
            // 
            this.DetailDate.HeaderText = "Date (IAF)";
            this.DetailDate.Name = "DetailDate";
            // 
            // DetailInvoice
            // 
            this.DetailInvoice.HeaderText = "Invoice No. (IAF)";
            this.DetailInvoice.MaxInputLength = 50;
            this.DetailInvoice.Name = "DetailInvoice";
            this.DetailInvoice.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // DetailCountry
            // 
            this.DetailCountry.DropDownWidth = 200;
            this.DetailCountry.HeaderText = "Country (IAF)";
            this.DetailCountry.ListItemString = null;
            this.DetailCountry.Name = "DetailCountry";
            // 
            // DetailDesc
            // 
            dataGridViewCellStyle13.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            dataGridViewCellStyle13.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.DetailDesc.DefaultCellStyle = dataGridViewCellStyle13;
            this.DetailDesc.HeaderText = "Description";
            this.DetailDesc.MaxInputLength = 1000;
            this.DetailDesc.Name = "DetailDesc";
            this.DetailDesc.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // DetailJob
            // 
            dataGridViewCellStyle14.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            this.DetailJob.DefaultCellStyle = dataGridViewCellStyle14;
            this.DetailJob.DropDownWidth = 200;
            this.DetailJob.HeaderText = "Job";
            this.DetailJob.ListItemString = null;
            this.DetailJob.Name = "DetailJob";
            // 
            // DetailTAmt
            // 
            dataGridViewCellStyle15.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
            this.DetailTAmt.DefaultCellStyle = dataGridViewCellStyle15;
            this.DetailTAmt.HeaderText = "Amount";
            this.DetailTAmt.MaxInputLength = 20;
            this.DetailTAmt.Name = "DetailTAmt";
            this.DetailTAmt.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // DetailTax
            // 
            dataGridViewCellStyle16.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            this.DetailTax.DefaultCellStyle = dataGridViewCellStyle16;
            this.DetailTax.DropDownWidth = 200;
            this.DetailTax.HeaderText = "Tax";
            this.DetailTax.ListItemString = null;
            this.DetailTax.Name = "DetailTax";
            // 
            // DetailTGst
            // 
            dataGridViewCellStyle17.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
            this.DetailTGst.DefaultCellStyle = dataGridViewCellStyle17;
            this.DetailTGst.HeaderText = "GST";
            this.DetailTGst.MaxInputLength = 20;
            this.DetailTGst.Name = "DetailTGst";
            this.DetailTGst.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // DetailTTotal
            // 
            dataGridViewCellStyle18.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
            this.DetailTTotal.DefaultCellStyle = dataGridViewCellStyle18;
            this.DetailTTotal.HeaderText = "Total";
            this.DetailTTotal.MaxInputLength = 20;
            this.DetailTTotal.Name = "DetailTTotal";
            this.DetailTTotal.ReadOnly = true;
            this.DetailTTotal.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.DetailTTotal.Visible = false;
            // 
            // DetailAAmt
            // 
            dataGridViewCellStyle19.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
            this.DetailAAmt.DefaultCellStyle = dataGridViewCellStyle19;
            this.DetailAAmt.HeaderText = "Accounting Amount";
            this.DetailAAmt.MaxInputLength = 20;
            this.DetailAAmt.Name = "DetailAAmt";
            this.DetailAAmt.ReadOnly = true;
            this.DetailAAmt.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.DetailAAmt.Visible = false;
            // 
            // DetailAGst
            // 
            dataGridViewCellStyle20.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
            this.DetailAGst.DefaultCellStyle = dataGridViewCellStyle20;
            this.DetailAGst.HeaderText = "Accounting GST";
            this.DetailAGst.MaxInputLength = 20;
            this.DetailAGst.Name = "DetailAGst";
            this.DetailAGst.ReadOnly = true;
            this.DetailAGst.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.DetailAGst.Visible = false;
            // 
            // DetailATotal
            // 
            dataGridViewCellStyle21.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
            this.DetailATotal.DefaultCellStyle = dataGridViewCellStyle21;
            this.DetailATotal.HeaderText = "Accounting Total";
            this.DetailATotal.MaxInputLength = 20;
            this.DetailATotal.Name = "DetailATotal";
            this.DetailATotal.ReadOnly = true;
            this.DetailATotal.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.DetailATotal.Visible = false;
            // 
            // DetailLAmt
            // 
            dataGridViewCellStyle22.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
            this.DetailLAmt.DefaultCellStyle = dataGridViewCellStyle22;
            this.DetailLAmt.HeaderText = "Local Amount";
            this.DetailLAmt.MaxInputLength = 20;
            this.DetailLAmt.Name = "DetailLAmt";
            this.DetailLAmt.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.DetailLAmt.Visible = false;
            // 
            // DetailLGst
            // 
            dataGridViewCellStyle23.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
            this.DetailLGst.DefaultCellStyle = dataGridViewCellStyle23;
            this.DetailLGst.HeaderText = "Local GST";
            this.DetailLGst.MaxInputLength = 20;
            this.DetailLGst.Name = "DetailLGst";
            this.DetailLGst.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.DetailLGst.Visible = false;
            // 
            // DetailLTotal
            // 
            dataGridViewCellStyle24.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
            this.DetailLTotal.DefaultCellStyle = dataGridViewCellStyle24;
            this.DetailLTotal.HeaderText = "Local Total";
            this.DetailLTotal.MaxInputLength = 20;
            this.DetailLTotal.Name = "DetailLTotal";
            this.DetailLTotal.ReadOnly = true;
            this.DetailLTotal.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.DetailLTotal.Visible = false;
            // 
            // ucImport
            // 
            this.ucImport.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(203)))), ((int)(((byte)(55)))));
            this.ucImport.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ucImport.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ucImport.Location = new System.Drawing.Point(943, 0);
            this.ucImport.Name = "ucImport";
            this.ucImport.Padding = new System.Windows.Forms.Padding(5);
            this.ucImport.Size = new System.Drawing.Size(943, 190);
            this.ucImport.TabIndex = 1;
            // 
            // pDocu
            // 
            this.pDocu.Controls.Add(this.cboTax);
            this.pDocu.Controls.Add(this.lblTax);
            this.pDocu.Controls.Add(this.label2);
            this.pDocu.Controls.Add(this.lblUEN);
            this.pDocu.Controls.Add(this.txtUEN);
            this.pDocu.Controls.Add(this.grpPayerType);
            this.pDocu.Controls.Add(this.txtBP);
            this.pDocu.Controls.Add(this.label4);
            this.pDocu.Controls.Add(this.txtBAmt);
            this.pDocu.Controls.Add(this.txtPExch);
            this.pDocu.Controls.Add(this.label3);
            this.pDocu.Controls.Add(this.cboPCurrency);
            this.pDocu.Controls.Add(this.label1);
            this.pDocu.Controls.Add(this.txtPAmt);
            this.pDocu.Controls.Add(this.cboAddress);
            this.pDocu.Controls.Add(this.txtNum);
            this.pDocu.Controls.Add(this.btnImportDocu);
            this.pDocu.Controls.Add(this.lblNum);
            this.pDocu.Controls.Add(this.dtpDate);
            this.pDocu.Controls.Add(this.txtExchange);
            this.pDocu.Controls.Add(this.lblRef);
            this.pDocu.Controls.Add(this.lblCustomer);
            this.pDocu.Controls.Add(this.cboMode);
            this.pDocu.Controls.Add(this.lblExchange);
            this.pDocu.Controls.Add(this.txtRef);
            this.pDocu.Controls.Add(this.cboBP);
            this.pDocu.Controls.Add(this.lblMode);
            this.pDocu.Controls.Add(this.cboCurrency);
            this.pDocu.Controls.Add(this.lblDate);
            this.pDocu.Dock = System.Windows.Forms.DockStyle.Top;
            this.pDocu.Location = new System.Drawing.Point(3, 3);
            this.pDocu.Name = "pDocu";
            this.pDocu.Size = new System.Drawing.Size(943, 190);
            this.pDocu.TabIndex = 0;
            // 
            // cboTax
            // 
            this.cboTax.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboTax.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboTax.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboTax.FormattingEnabled = true;
            this.cboTax.Location = new System.Drawing.Point(690, 119);
            this.cboTax.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cboTax.Name = "cboTax";
            this.cboTax.Size = new System.Drawing.Size(210, 27);
            this.cboTax.TabIndex = 74;
            // 
            // lblTax
            // 
            this.lblTax.AutoSize = true;
            this.lblTax.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTax.Location = new System.Drawing.Point(590, 125);
            this.lblTax.Name = "lblTax";
            this.lblTax.Size = new System.Drawing.Size(87, 16);
            this.lblTax.TabIndex = 75;
            this.lblTax.Text = "Exchange Tax";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Tahoma", 6F);
            this.label2.Location = new System.Drawing.Point(6, 142);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(94, 10);
            this.label2.TabIndex = 73;
            this.label2.Text = "(Deducted Bank Charges)";
            // 
            // lblUEN
            // 
            this.lblUEN.AutoSize = true;
            this.lblUEN.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblUEN.Location = new System.Drawing.Point(590, 90);
            this.lblUEN.Name = "lblUEN";
            this.lblUEN.Size = new System.Drawing.Size(31, 16);
            this.lblUEN.TabIndex = 72;
            this.lblUEN.Text = "UEN";
            // 
            // txtUEN
            // 
            this.txtUEN.AcceptsTab = true;
            this.txtUEN.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtUEN.Location = new System.Drawing.Point(690, 84);
            this.txtUEN.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtUEN.MaxLength = 50;
            this.txtUEN.Name = "txtUEN";
            this.txtUEN.Size = new System.Drawing.Size(210, 27);
            this.txtUEN.TabIndex = 8;
            this.txtUEN.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Normal;
            this.txtUEN.TextForeColor = System.Drawing.Color.Empty;
            this.txtUEN.WaterMarkForeColor = System.Drawing.Color.LightGray;
            this.txtUEN.WaterMarkText = "";
            // 
            // grpPayerType
            // 
            this.grpPayerType.Controls.Add(this.radTrade);
            this.grpPayerType.Controls.Add(this.radMisc);
            this.grpPayerType.Location = new System.Drawing.Point(317, 2);
            this.grpPayerType.Name = "grpPayerType";
            this.grpPayerType.Size = new System.Drawing.Size(233, 37);
            this.grpPayerType.TabIndex = 13;
            this.grpPayerType.TabStop = false;
            this.grpPayerType.Text = "Payer Type";
            // 
            // radTrade
            // 
            this.radTrade.AutoSize = true;
            this.radTrade.Checked = true;
            this.radTrade.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radTrade.Location = new System.Drawing.Point(11, 14);
            this.radTrade.Name = "radTrade";
            this.radTrade.Size = new System.Drawing.Size(60, 20);
            this.radTrade.TabIndex = 65;
            this.radTrade.TabStop = true;
            this.radTrade.Text = "Trade";
            this.radTrade.UseVisualStyleBackColor = true;
            this.radTrade.Click += new System.EventHandler(this.radTrade_Click);
            // 
            // radMisc
            // 
            this.radMisc.AutoSize = true;
            this.radMisc.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radMisc.Location = new System.Drawing.Point(77, 14);
            this.radMisc.Name = "radMisc";
            this.radMisc.Size = new System.Drawing.Size(87, 20);
            this.radMisc.TabIndex = 66;
            this.radMisc.Text = "Non-Trade";
            this.radMisc.UseVisualStyleBackColor = true;
            this.radMisc.Click += new System.EventHandler(this.radMisc_Click);
            // 
            // txtBP
            // 
            this.txtBP.AcceptsReturn = true;
            this.txtBP.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.txtBP.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            this.txtBP.Font = new System.Drawing.Font("Tahoma", 12F);
            this.txtBP.Location = new System.Drawing.Point(100, 46);
            this.txtBP.Name = "txtBP";
            this.txtBP.Size = new System.Drawing.Size(450, 27);
            this.txtBP.TabIndex = 2;
            this.txtBP.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Normal;
            this.txtBP.TextForeColor = System.Drawing.Color.Empty;
            this.txtBP.WaterMarkForeColor = System.Drawing.Color.LightGray;
            this.txtBP.WaterMarkText = "";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(10, 160);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(83, 16);
            this.label4.TabIndex = 54;
            this.label4.Text = "Bank Amount";
            // 
            // txtBAmt
            // 
            this.txtBAmt.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtBAmt.Location = new System.Drawing.Point(100, 155);
            this.txtBAmt.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtBAmt.MaxLength = 20;
            this.txtBAmt.Name = "txtBAmt";
            this.txtBAmt.Size = new System.Drawing.Size(168, 27);
            this.txtBAmt.TabIndex = 12;
            this.txtBAmt.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Numeric;
            this.txtBAmt.TextForeColor = System.Drawing.Color.Empty;
            this.txtBAmt.WaterMarkForeColor = System.Drawing.Color.LightGray;
            this.txtBAmt.WaterMarkText = "";
            // 
            // txtPExch
            // 
            this.txtPExch.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPExch.Location = new System.Drawing.Point(419, 119);
            this.txtPExch.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtPExch.MaxLength = 20;
            this.txtPExch.Name = "txtPExch";
            this.txtPExch.Size = new System.Drawing.Size(131, 27);
            this.txtPExch.TabIndex = 11;
            this.txtPExch.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Numeric;
            this.txtPExch.TextForeColor = System.Drawing.Color.Empty;
            this.txtPExch.WaterMarkForeColor = System.Drawing.Color.LightGray;
            this.txtPExch.WaterMarkText = "";
            this.txtPExch.Enter += new System.EventHandler(this.txtPExch_Enter);
            this.txtPExch.Leave += new System.EventHandler(this.txtPExch_Leave);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(345, 125);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(65, 16);
            this.label3.TabIndex = 52;
            this.label3.Text = "Bank Rate";
            // 
            // cboPCurrency
            // 
            this.cboPCurrency.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboPCurrency.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboPCurrency.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboPCurrency.FormattingEnabled = true;
            this.cboPCurrency.Location = new System.Drawing.Point(274, 119);
            this.cboPCurrency.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cboPCurrency.Name = "cboPCurrency";
            this.cboPCurrency.Size = new System.Drawing.Size(65, 27);
            this.cboPCurrency.TabIndex = 10;
            this.cboPCurrency.SelectedIndexChanged += new System.EventHandler(this.cboPCurrency_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(10, 125);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(86, 16);
            this.label1.TabIndex = 48;
            this.label1.Text = "Received Amt";
            // 
            // txtPAmt
            // 
            this.txtPAmt.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPAmt.Location = new System.Drawing.Point(100, 119);
            this.txtPAmt.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtPAmt.MaxLength = 20;
            this.txtPAmt.Name = "txtPAmt";
            this.txtPAmt.Size = new System.Drawing.Size(168, 27);
            this.txtPAmt.TabIndex = 9;
            this.txtPAmt.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Numeric;
            this.txtPAmt.TextForeColor = System.Drawing.Color.Empty;
            this.txtPAmt.WaterMarkForeColor = System.Drawing.Color.LightGray;
            this.txtPAmt.WaterMarkText = "";
            this.txtPAmt.Enter += new System.EventHandler(this.txtPAmt_Enter);
            this.txtPAmt.Leave += new System.EventHandler(this.txtPAmt_Leave);
            // 
            // cboAddress
            // 
            this.cboAddress.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboAddress.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboAddress.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboAddress.FormattingEnabled = true;
            this.cboAddress.Location = new System.Drawing.Point(406, 46);
            this.cboAddress.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cboAddress.Name = "cboAddress";
            this.cboAddress.Size = new System.Drawing.Size(144, 27);
            this.cboAddress.TabIndex = 3;
            this.cboAddress.Tag = "";
            // 
            // txtNum
            // 
            this.txtNum.AcceptsReturn = true;
            this.txtNum.AcceptsTab = true;
            this.txtNum.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtNum.Location = new System.Drawing.Point(690, 11);
            this.txtNum.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtNum.MaxLength = 20;
            this.txtNum.Name = "txtNum";
            this.txtNum.ReadOnly = true;
            this.txtNum.Size = new System.Drawing.Size(210, 27);
            this.txtNum.TabIndex = 1;
            this.txtNum.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Normal;
            this.txtNum.TextForeColor = System.Drawing.Color.Empty;
            this.txtNum.WaterMarkForeColor = System.Drawing.Color.LightGray;
            this.txtNum.WaterMarkText = "";
            // 
            // btnImportDocu
            // 
            this.btnImportDocu.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.btnImportDocu.Location = new System.Drawing.Point(875, 156);
            this.btnImportDocu.Name = "btnImportDocu";
            this.btnImportDocu.Size = new System.Drawing.Size(60, 27);
            this.btnImportDocu.TabIndex = 8;
            this.btnImportDocu.Text = "Import";
            this.toolTip.SetToolTip(this.btnImportDocu, "Import");
            this.btnImportDocu.UseVisualStyleBackColor = true;
            this.btnImportDocu.Click += new System.EventHandler(this.btnImport_Click);
            // 
            // lblNum
            // 
            this.lblNum.AutoSize = true;
            this.lblNum.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNum.Location = new System.Drawing.Point(590, 20);
            this.lblNum.Name = "lblNum";
            this.lblNum.Size = new System.Drawing.Size(78, 16);
            this.lblNum.TabIndex = 10;
            this.lblNum.Text = "Voucher No.";
            // 
            // dtpDate
            // 
            this.dtpDate.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtpDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpDate.Location = new System.Drawing.Point(100, 11);
            this.dtpDate.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.dtpDate.Name = "dtpDate";
            this.dtpDate.Size = new System.Drawing.Size(125, 27);
            this.dtpDate.TabIndex = 0;
            this.dtpDate.Value = new System.DateTime(2000, 1, 1, 0, 0, 0, 0);
            // 
            // txtExchange
            // 
            this.txtExchange.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtExchange.Location = new System.Drawing.Point(419, 84);
            this.txtExchange.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtExchange.MaxLength = 20;
            this.txtExchange.Name = "txtExchange";
            this.txtExchange.Size = new System.Drawing.Size(131, 27);
            this.txtExchange.TabIndex = 7;
            this.txtExchange.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Numeric;
            this.txtExchange.TextForeColor = System.Drawing.Color.Empty;
            this.txtExchange.WaterMarkForeColor = System.Drawing.Color.LightGray;
            this.txtExchange.WaterMarkText = "";
            this.txtExchange.Enter += new System.EventHandler(this.txtExchange_Enter);
            this.txtExchange.Leave += new System.EventHandler(this.txtExchange_Leave);
            // 
            // lblRef
            // 
            this.lblRef.AutoSize = true;
            this.lblRef.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRef.Location = new System.Drawing.Point(590, 55);
            this.lblRef.Name = "lblRef";
            this.lblRef.Size = new System.Drawing.Size(66, 16);
            this.lblRef.TabIndex = 12;
            this.lblRef.Text = "Reference";
            // 
            // lblCustomer
            // 
            this.lblCustomer.AutoSize = true;
            this.lblCustomer.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCustomer.Location = new System.Drawing.Point(10, 55);
            this.lblCustomer.Name = "lblCustomer";
            this.lblCustomer.Size = new System.Drawing.Size(40, 16);
            this.lblCustomer.TabIndex = 9;
            this.lblCustomer.Text = "Payer";
            // 
            // cboMode
            // 
            this.cboMode.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboMode.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboMode.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboMode.FormattingEnabled = true;
            this.cboMode.Location = new System.Drawing.Point(100, 84);
            this.cboMode.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cboMode.Name = "cboMode";
            this.cboMode.Size = new System.Drawing.Size(168, 27);
            this.cboMode.TabIndex = 5;
            this.cboMode.SelectedIndexChanged += new System.EventHandler(this.cboMode_SelectedIndexChanged);
            // 
            // lblExchange
            // 
            this.lblExchange.AutoSize = true;
            this.lblExchange.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblExchange.Location = new System.Drawing.Point(345, 90);
            this.lblExchange.Name = "lblExchange";
            this.lblExchange.Size = new System.Drawing.Size(68, 16);
            this.lblExchange.TabIndex = 14;
            this.lblExchange.Text = "Exch. Rate";
            // 
            // txtRef
            // 
            this.txtRef.AcceptsTab = true;
            this.txtRef.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtRef.Location = new System.Drawing.Point(690, 49);
            this.txtRef.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtRef.MaxLength = 50;
            this.txtRef.Name = "txtRef";
            this.txtRef.Size = new System.Drawing.Size(210, 27);
            this.txtRef.TabIndex = 4;
            this.txtRef.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Normal;
            this.txtRef.TextForeColor = System.Drawing.Color.Empty;
            this.txtRef.WaterMarkForeColor = System.Drawing.Color.LightGray;
            this.txtRef.WaterMarkText = "";
            // 
            // cboBP
            // 
            this.cboBP.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboBP.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboBP.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboBP.FormattingEnabled = true;
            this.cboBP.Location = new System.Drawing.Point(100, 46);
            this.cboBP.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cboBP.Name = "cboBP";
            this.cboBP.Size = new System.Drawing.Size(300, 27);
            this.cboBP.TabIndex = 2;
            this.cboBP.SelectedIndexChanged += new System.EventHandler(this.cboBP_SelectedIndexChanged);
            // 
            // lblMode
            // 
            this.lblMode.AutoSize = true;
            this.lblMode.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMode.Location = new System.Drawing.Point(10, 90);
            this.lblMode.Name = "lblMode";
            this.lblMode.Size = new System.Drawing.Size(39, 16);
            this.lblMode.TabIndex = 11;
            this.lblMode.Text = "Mode";
            // 
            // cboCurrency
            // 
            this.cboCurrency.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboCurrency.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboCurrency.Enabled = false;
            this.cboCurrency.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboCurrency.FormattingEnabled = true;
            this.cboCurrency.Location = new System.Drawing.Point(274, 84);
            this.cboCurrency.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cboCurrency.Name = "cboCurrency";
            this.cboCurrency.Size = new System.Drawing.Size(65, 27);
            this.cboCurrency.TabIndex = 6;
            this.cboCurrency.SelectedIndexChanged += new System.EventHandler(this.cboCurrency_SelectedIndexChanged);
            // 
            // lblDate
            // 
            this.lblDate.AutoSize = true;
            this.lblDate.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDate.Location = new System.Drawing.Point(10, 20);
            this.lblDate.Name = "lblDate";
            this.lblDate.Size = new System.Drawing.Size(34, 16);
            this.lblDate.TabIndex = 8;
            this.lblDate.Text = "Date";
            // 
            // cboTerms
            // 
            this.cboTerms.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cboTerms.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboTerms.FormattingEnabled = true;
            this.cboTerms.Location = new System.Drawing.Point(260, 430);
            this.cboTerms.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cboTerms.Name = "cboTerms";
            this.cboTerms.Size = new System.Drawing.Size(150, 27);
            this.cboTerms.TabIndex = 5;
            this.cboTerms.SelectedIndexChanged += new System.EventHandler(this.cboTerms_SelectedIndexChanged);
            // 
            // lblCharges
            // 
            this.lblCharges.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblCharges.AutoSize = true;
            this.lblCharges.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCharges.Location = new System.Drawing.Point(663, 537);
            this.lblCharges.Name = "lblCharges";
            this.lblCharges.Size = new System.Drawing.Size(86, 16);
            this.lblCharges.TabIndex = 8;
            this.lblCharges.Text = "Bank Charges";
            // 
            // lblTotal
            // 
            this.lblTotal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTotal.AutoSize = true;
            this.lblTotal.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTotal.Location = new System.Drawing.Point(712, 502);
            this.lblTotal.Name = "lblTotal";
            this.lblTotal.Size = new System.Drawing.Size(37, 16);
            this.lblTotal.TabIndex = 9;
            this.lblTotal.Text = "Total";
            // 
            // txtCharges
            // 
            this.txtCharges.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.txtCharges.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCharges.Location = new System.Drawing.Point(758, 531);
            this.txtCharges.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtCharges.MaxLength = 20;
            this.txtCharges.Name = "txtCharges";
            this.txtCharges.Size = new System.Drawing.Size(180, 27);
            this.txtCharges.TabIndex = 7;
            this.txtCharges.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Numeric;
            this.txtCharges.TextForeColor = System.Drawing.Color.Empty;
            this.txtCharges.WaterMarkForeColor = System.Drawing.Color.LightGray;
            this.txtCharges.WaterMarkText = "";
            this.txtCharges.Leave += new System.EventHandler(this.txtCharges_Leave);
            // 
            // txtTotal
            // 
            this.txtTotal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.txtTotal.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTotal.Location = new System.Drawing.Point(758, 496);
            this.txtTotal.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtTotal.MaxLength = 20;
            this.txtTotal.Name = "txtTotal";
            this.txtTotal.ReadOnly = true;
            this.txtTotal.Size = new System.Drawing.Size(180, 27);
            this.txtTotal.TabIndex = 10;
            this.txtTotal.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Normal;
            this.txtTotal.TextForeColor = System.Drawing.Color.Empty;
            this.txtTotal.WaterMarkForeColor = System.Drawing.Color.LightGray;
            this.txtTotal.WaterMarkText = "";
            // 
            // lblRemark
            // 
            this.lblRemark.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblRemark.AutoSize = true;
            this.lblRemark.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRemark.Location = new System.Drawing.Point(7, 433);
            this.lblRemark.Name = "lblRemark";
            this.lblRemark.Size = new System.Drawing.Size(52, 16);
            this.lblRemark.TabIndex = 7;
            this.lblRemark.Text = "Remark";
            // 
            // txtRemark
            // 
            this.txtRemark.AcceptsReturn = true;
            this.txtRemark.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.txtRemark.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtRemark.Location = new System.Drawing.Point(10, 458);
            this.txtRemark.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtRemark.MaxLength = 4000;
            this.txtRemark.Multiline = true;
            this.txtRemark.Name = "txtRemark";
            this.txtRemark.Size = new System.Drawing.Size(400, 95);
            this.txtRemark.TabIndex = 6;
            this.txtRemark.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Normal;
            this.txtRemark.TextForeColor = System.Drawing.Color.Empty;
            this.txtRemark.WaterMarkForeColor = System.Drawing.Color.LightGray;
            this.txtRemark.WaterMarkText = "";
            // 
            // pgProperties
            // 
            this.pgProperties.Controls.Add(this.ucDocuProperties);
            this.pgProperties.Location = new System.Drawing.Point(4, 4);
            this.pgProperties.Name = "pgProperties";
            this.pgProperties.Padding = new System.Windows.Forms.Padding(3);
            this.pgProperties.Size = new System.Drawing.Size(949, 562);
            this.pgProperties.TabIndex = 1;
            this.pgProperties.Text = "Properties";
            this.pgProperties.UseVisualStyleBackColor = true;
            // 
            // ucDocuProperties
            // 
            this.ucDocuProperties.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucDocuProperties.Location = new System.Drawing.Point(3, 3);
            this.ucDocuProperties.Name = "ucDocuProperties";
            this.ucDocuProperties.sAddr = "";
            this.ucDocuProperties.sAddr2 = "";
            this.ucDocuProperties.sAddr3 = "";
            this.ucDocuProperties.Size = new System.Drawing.Size(943, 556);
            this.ucDocuProperties.TabIndex = 30;
            // 
            // frmRV
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(984, 662);
            this.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.Name = "frmRV";
            this.Text = "Receipt Voucher";
            this.Load += new System.EventHandler(this.Form_Load);
            this.tpgDetail.ResumeLayout(false);
            this.tabDocu.ResumeLayout(false);
            this.pgDetails.ResumeLayout(false);
            this.pgDetails.PerformLayout();
            this.tabType.ResumeLayout(false);
            this.pg1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdDetail)).EndInit();
            this.pg2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdDetail2)).EndInit();
            this.pDocu.ResumeLayout(false);
            this.pDocu.PerformLayout();
            this.grpPayerType.ResumeLayout(false);
            this.grpPayerType.PerformLayout();
            this.pgProperties.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private JALRABEX.Utility.ccTabControl tabDocu;
        private System.Windows.Forms.TabPage pgDetails;
        private JALRABEX.Utility.ccDateTimePicker dtpDate;
        private System.Windows.Forms.Label lblDate;
        private JALRABEX.Utility.ccComboBox cboCurrency;
        private JALRABEX.Utility.ccTextBox txtNum;
        private System.Windows.Forms.Label lblExchange;
        private JALRABEX.Utility.ccTextBox txtExchange;
        private System.Windows.Forms.Label lblNum;
        private System.Windows.Forms.Label lblCustomer;
        private JALRABEX.Utility.ccComboBox cboBP;
        private System.Windows.Forms.Label lblMode;
        private JALRABEX.Utility.ccTextBox txtRef;
        private JALRABEX.Utility.ccComboBox cboMode;
        private System.Windows.Forms.Label lblRef;
        private System.Windows.Forms.TabPage pgProperties;
        private System.Windows.Forms.Button btnImportDocu;
        private System.Windows.Forms.Label lblRemark;
        private JALRABEX.Utility.ccTextBox txtRemark;
        private System.Windows.Forms.Label lblCharges;
        private JALRABEX.Utility.ccTextBox txtCharges;
        private System.Windows.Forms.Label lblTotal;
        private JALRABEX.Utility.ccTextBox txtTotal;
        private JALRABEX.Utility.ccComboBox cboTerms;
        private JALRABEX.Utility.ccComboBox cboAddress;
        private System.Windows.Forms.Panel pDocu;
        private JALRABEX.Utility.ucDocuImportNew ucImport;
        private System.Windows.Forms.Label label4;
        private JALRABEX.Utility.ccTextBox txtBAmt;
        private JALRABEX.Utility.ccTextBox txtPExch;
        private System.Windows.Forms.Label label3;
        private JALRABEX.Utility.ccComboBox cboPCurrency;
        private System.Windows.Forms.Label label1;
        private JALRABEX.Utility.ccTextBox txtPAmt;
        private JALRABEX.Utility.ccTabControl tabType;
        private System.Windows.Forms.TabPage pg1;
        private System.Windows.Forms.TabPage pg2;
        private JALRABEX.Utility.ccDataGridView grdDetail;
        private System.Windows.Forms.Button btnInsertLine;
        private System.Windows.Forms.Button btnDeleteLine;
        private JALRABEX.Utility.ccDataGridView grdDetail2;
        private JALRABEX.Utility.ccTextBox txtBP;
        private System.Windows.Forms.Label lblSub2;
        private JALRABEX.Utility.ccTextBox txtSub2;
        private System.Windows.Forms.Label lblSub1;
        private JALRABEX.Utility.ccTextBox txtSub1;
        private JALRABEX.Utility.ucDocuProperties ucDocuProperties;
        private System.Windows.Forms.Button btnOther;
        private JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxColumn DetailAccount;
        private JALRABEX.Utility.DataGridViewCustomColumn.ccDateTimePickerColumn DetailDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn DetailInvoice;
        private JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxColumn DetailCountry;
        private System.Windows.Forms.DataGridViewTextBoxColumn DetailDesc;
        private JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxColumn DetailJob;
        private System.Windows.Forms.DataGridViewTextBoxColumn DetailTAmt;
        private JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxColumn DetailTax;
        private System.Windows.Forms.DataGridViewTextBoxColumn DetailTGst;
        private System.Windows.Forms.DataGridViewTextBoxColumn DetailTTotal;
        private System.Windows.Forms.DataGridViewTextBoxColumn DetailAAmt;
        private System.Windows.Forms.DataGridViewTextBoxColumn DetailAGst;
        private System.Windows.Forms.DataGridViewTextBoxColumn DetailATotal;
        private System.Windows.Forms.DataGridViewTextBoxColumn DetailLAmt;
        private System.Windows.Forms.DataGridViewTextBoxColumn DetailLGst;
        private System.Windows.Forms.DataGridViewTextBoxColumn DetailLTotal;
        private System.Windows.Forms.GroupBox grpPayerType;
        private System.Windows.Forms.RadioButton radTrade;
        private System.Windows.Forms.RadioButton radMisc;
        private System.Windows.Forms.Label lblUEN;
        private JALRABEX.Utility.ccTextBox txtUEN;
        private System.Windows.Forms.Label label2;
        private JALRABEX.Utility.ccComboBox cboTax;
        private System.Windows.Forms.Label lblTax;
        private System.Windows.Forms.DataGridViewTextBoxColumn DetailType;
        private System.Windows.Forms.DataGridViewTextBoxColumn DetailAccountx;
        private System.Windows.Forms.DataGridViewTextBoxColumn DetailDocu;
        private System.Windows.Forms.DataGridViewTextBoxColumn DetailRef;
        private System.Windows.Forms.DataGridViewTextBoxColumn DetailJobCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn DetailDescription;
        private System.Windows.Forms.DataGridViewTextBoxColumn DetailCurrency;
        private System.Windows.Forms.DataGridViewTextBoxColumn DetailExchange;
        private System.Windows.Forms.DataGridViewTextBoxColumn DetailDocuTAmt;
        private System.Windows.Forms.DataGridViewTextBoxColumn DetailDocuAAmt;
        private System.Windows.Forms.DataGridViewTextBoxColumn DetailPayTAmt;
        private System.Windows.Forms.DataGridViewTextBoxColumn DetailPayAAmt;
        private System.Windows.Forms.DataGridViewCheckBoxColumn DetailDeposit;
        private System.Windows.Forms.Button btnDown;
        private System.Windows.Forms.Button btnUp;
    }
}
