namespace JALRABEX.WinApp.frmUI
{
    partial class frmOpenSA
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
            this.tabDocu = new JALRABEX.Utility.ccTabControl();
            this.pgDetails = new System.Windows.Forms.TabPage();
            this.radMulti = new System.Windows.Forms.RadioButton();
            this.radSingle = new System.Windows.Forms.RadioButton();
            this.dtpDate = new JALRABEX.Utility.ccDateTimePicker();
            this.lblDate = new System.Windows.Forms.Label();
            this.lblRemark = new System.Windows.Forms.Label();
            this.txtRemark = new JALRABEX.Utility.ccTextBox();
            this.pSingle = new System.Windows.Forms.Panel();
            this.txtNum = new JALRABEX.Utility.ccTextBox();
            this.lblNum = new System.Windows.Forms.Label();
            this.txtUnit = new JALRABEX.Utility.ccTextBox();
            this.txtQty = new JALRABEX.Utility.ccTextBox();
            this.lblWarehouse = new System.Windows.Forms.Label();
            this.lblCost = new System.Windows.Forms.Label();
            this.txtLot = new JALRABEX.Utility.ccTextBox();
            this.txtCost = new JALRABEX.Utility.ccTextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txtLocation = new JALRABEX.Utility.ccComboBox();
            this.txtItem = new JALRABEX.Utility.ccComboBox();
            this.lblQty = new System.Windows.Forms.Label();
            this.lblLot = new System.Windows.Forms.Label();
            this.txtWarehouse = new JALRABEX.Utility.ccComboBox();
            this.lblJob = new System.Windows.Forms.Label();
            this.cboJob = new JALRABEX.Utility.ccComboBox();
            this.lblLocation = new System.Windows.Forms.Label();
            this.lblItem = new System.Windows.Forms.Label();
            this.pMulti = new System.Windows.Forms.Panel();
            this.ucGridCtrl = new JALRABEX.Utility.ucGridControl();
            this.grdDetail = new JALRABEX.Utility.ccDataGridView();
            this.DetailItem = new JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxColumn();
            this.DetailLot = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DetailQty = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DetailPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DetailAmt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DetailWarehouse = new JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxColumn();
            this.DetailLocation = new JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxColumn();
            this.DetailJob = new JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxColumn();
            this.pgProperties = new System.Windows.Forms.TabPage();
            this.txtDocuRef5 = new JALRABEX.Utility.ccTextBox();
            this.lblDocuRef5 = new System.Windows.Forms.Label();
            this.txtDocuRef4 = new JALRABEX.Utility.ccTextBox();
            this.lblDocuRef4 = new System.Windows.Forms.Label();
            this.txtDocuRef3 = new JALRABEX.Utility.ccTextBox();
            this.lblDocuRef3 = new System.Windows.Forms.Label();
            this.txtDocuRef2 = new JALRABEX.Utility.ccTextBox();
            this.lblDocuRef2 = new System.Windows.Forms.Label();
            this.txtDocuRef1 = new JALRABEX.Utility.ccTextBox();
            this.lblDocuRef1 = new System.Windows.Forms.Label();
            this.txtTitle = new JALRABEX.Utility.ccTextBox();
            this.lblTitle = new System.Windows.Forms.Label();
            this.txtComment = new JALRABEX.Utility.ccTextBox();
            this.lblComment = new System.Windows.Forms.Label();
            this.ucAuditInfo = new JALRABEX.Utility.ucAuditInfo();
            this.tpgDetail.SuspendLayout();
            this.tabDocu.SuspendLayout();
            this.pgDetails.SuspendLayout();
            this.pSingle.SuspendLayout();
            this.pMulti.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdDetail)).BeginInit();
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
            this.pgDetails.Controls.Add(this.radMulti);
            this.pgDetails.Controls.Add(this.radSingle);
            this.pgDetails.Controls.Add(this.dtpDate);
            this.pgDetails.Controls.Add(this.lblDate);
            this.pgDetails.Controls.Add(this.lblRemark);
            this.pgDetails.Controls.Add(this.txtRemark);
            this.pgDetails.Controls.Add(this.pSingle);
            this.pgDetails.Controls.Add(this.pMulti);
            this.pgDetails.Location = new System.Drawing.Point(4, 4);
            this.pgDetails.Name = "pgDetails";
            this.pgDetails.Padding = new System.Windows.Forms.Padding(3);
            this.pgDetails.Size = new System.Drawing.Size(949, 562);
            this.pgDetails.TabIndex = 0;
            this.pgDetails.Text = "Details";
            this.pgDetails.UseVisualStyleBackColor = true;
            // 
            // radMulti
            // 
            this.radMulti.AutoSize = true;
            this.radMulti.BackColor = System.Drawing.Color.Transparent;
            this.radMulti.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radMulti.Location = new System.Drawing.Point(100, 50);
            this.radMulti.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.radMulti.Name = "radMulti";
            this.radMulti.Size = new System.Drawing.Size(53, 20);
            this.radMulti.TabIndex = 21;
            this.radMulti.Text = "Multi";
            this.radMulti.UseVisualStyleBackColor = false;
            this.radMulti.Click += new System.EventHandler(this.radMulti_Click);
            // 
            // radSingle
            // 
            this.radSingle.AutoSize = true;
            this.radSingle.BackColor = System.Drawing.Color.Transparent;
            this.radSingle.Checked = true;
            this.radSingle.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radSingle.Location = new System.Drawing.Point(10, 50);
            this.radSingle.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.radSingle.Name = "radSingle";
            this.radSingle.Size = new System.Drawing.Size(61, 20);
            this.radSingle.TabIndex = 20;
            this.radSingle.TabStop = true;
            this.radSingle.Text = "Single";
            this.radSingle.UseVisualStyleBackColor = false;
            this.radSingle.Click += new System.EventHandler(this.radSingle_Click);
            // 
            // dtpDate
            // 
            this.dtpDate.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtpDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpDate.Location = new System.Drawing.Point(100, 11);
            this.dtpDate.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.dtpDate.Name = "dtpDate";
            this.dtpDate.Size = new System.Drawing.Size(180, 27);
            this.dtpDate.TabIndex = 0;
            this.dtpDate.Value = new System.DateTime(2000, 1, 1, 0, 0, 0, 0);
            // 
            // lblDate
            // 
            this.lblDate.AutoSize = true;
            this.lblDate.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDate.Location = new System.Drawing.Point(10, 20);
            this.lblDate.Name = "lblDate";
            this.lblDate.Size = new System.Drawing.Size(34, 16);
            this.lblDate.TabIndex = 3;
            this.lblDate.Text = "Date";
            // 
            // lblRemark
            // 
            this.lblRemark.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblRemark.AutoSize = true;
            this.lblRemark.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRemark.Location = new System.Drawing.Point(7, 433);
            this.lblRemark.Name = "lblRemark";
            this.lblRemark.Size = new System.Drawing.Size(52, 16);
            this.lblRemark.TabIndex = 11;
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
            this.txtRemark.TabIndex = 8;
            this.txtRemark.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Normal;
            this.txtRemark.TextForeColor = System.Drawing.Color.Empty;
            this.txtRemark.WaterMarkForeColor = System.Drawing.Color.LightGray;
            // 
            // pSingle
            // 
            this.pSingle.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pSingle.Controls.Add(this.txtNum);
            this.pSingle.Controls.Add(this.lblNum);
            this.pSingle.Controls.Add(this.txtUnit);
            this.pSingle.Controls.Add(this.txtQty);
            this.pSingle.Controls.Add(this.lblWarehouse);
            this.pSingle.Controls.Add(this.lblCost);
            this.pSingle.Controls.Add(this.txtLot);
            this.pSingle.Controls.Add(this.txtCost);
            this.pSingle.Controls.Add(this.label1);
            this.pSingle.Controls.Add(this.txtLocation);
            this.pSingle.Controls.Add(this.txtItem);
            this.pSingle.Controls.Add(this.lblQty);
            this.pSingle.Controls.Add(this.lblLot);
            this.pSingle.Controls.Add(this.txtWarehouse);
            this.pSingle.Controls.Add(this.lblJob);
            this.pSingle.Controls.Add(this.cboJob);
            this.pSingle.Controls.Add(this.lblLocation);
            this.pSingle.Controls.Add(this.lblItem);
            this.pSingle.Location = new System.Drawing.Point(5, 70);
            this.pSingle.Name = "pSingle";
            this.pSingle.Size = new System.Drawing.Size(939, 360);
            this.pSingle.TabIndex = 22;
            // 
            // txtNum
            // 
            this.txtNum.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtNum.Location = new System.Drawing.Point(95, 4);
            this.txtNum.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtNum.MaxLength = 20;
            this.txtNum.Name = "txtNum";
            this.txtNum.ReadOnly = true;
            this.txtNum.Size = new System.Drawing.Size(180, 27);
            this.txtNum.TabIndex = 1;
            this.txtNum.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Normal;
            this.txtNum.TextForeColor = System.Drawing.Color.Empty;
            this.txtNum.WaterMarkForeColor = System.Drawing.Color.LightGray;
            // 
            // lblNum
            // 
            this.lblNum.AutoSize = true;
            this.lblNum.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNum.Location = new System.Drawing.Point(5, 10);
            this.lblNum.Name = "lblNum";
            this.lblNum.Size = new System.Drawing.Size(50, 16);
            this.lblNum.TabIndex = 0;
            this.lblNum.Text = "Adj No.";
            // 
            // txtUnit
            // 
            this.txtUnit.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtUnit.Location = new System.Drawing.Point(95, 179);
            this.txtUnit.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtUnit.MaxLength = 20;
            this.txtUnit.Name = "txtUnit";
            this.txtUnit.Size = new System.Drawing.Size(180, 27);
            this.txtUnit.TabIndex = 11;
            this.txtUnit.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Numeric;
            this.txtUnit.TextForeColor = System.Drawing.Color.Empty;
            this.txtUnit.WaterMarkForeColor = System.Drawing.Color.LightGray;
            this.txtUnit.Enter += new System.EventHandler(this.txtUnit_Enter);
            this.txtUnit.Leave += new System.EventHandler(this.txtUnit_Leave);
            // 
            // txtQty
            // 
            this.txtQty.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtQty.Location = new System.Drawing.Point(95, 144);
            this.txtQty.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtQty.MaxLength = 20;
            this.txtQty.Name = "txtQty";
            this.txtQty.Size = new System.Drawing.Size(180, 27);
            this.txtQty.TabIndex = 9;
            this.txtQty.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Numeric;
            this.txtQty.TextForeColor = System.Drawing.Color.Empty;
            this.txtQty.WaterMarkForeColor = System.Drawing.Color.LightGray;
            this.txtQty.Enter += new System.EventHandler(this.txtQty_Enter);
            this.txtQty.Leave += new System.EventHandler(this.txtQty_Leave);
            // 
            // lblWarehouse
            // 
            this.lblWarehouse.AutoSize = true;
            this.lblWarehouse.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblWarehouse.Location = new System.Drawing.Point(5, 255);
            this.lblWarehouse.Name = "lblWarehouse";
            this.lblWarehouse.Size = new System.Drawing.Size(73, 16);
            this.lblWarehouse.TabIndex = 14;
            this.lblWarehouse.Text = "Warehouse";
            // 
            // lblCost
            // 
            this.lblCost.AutoSize = true;
            this.lblCost.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCost.Location = new System.Drawing.Point(5, 220);
            this.lblCost.Name = "lblCost";
            this.lblCost.Size = new System.Drawing.Size(66, 16);
            this.lblCost.TabIndex = 12;
            this.lblCost.Text = "Total Cost";
            // 
            // txtLot
            // 
            this.txtLot.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtLot.Location = new System.Drawing.Point(95, 109);
            this.txtLot.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtLot.MaxLength = 10;
            this.txtLot.Name = "txtLot";
            this.txtLot.Size = new System.Drawing.Size(180, 27);
            this.txtLot.TabIndex = 7;
            this.txtLot.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Normal;
            this.txtLot.TextForeColor = System.Drawing.Color.Empty;
            this.txtLot.WaterMarkForeColor = System.Drawing.Color.LightGray;
            // 
            // txtCost
            // 
            this.txtCost.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCost.Location = new System.Drawing.Point(95, 214);
            this.txtCost.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtCost.MaxLength = 20;
            this.txtCost.Name = "txtCost";
            this.txtCost.Size = new System.Drawing.Size(180, 27);
            this.txtCost.TabIndex = 13;
            this.txtCost.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Numeric;
            this.txtCost.TextForeColor = System.Drawing.Color.Empty;
            this.txtCost.WaterMarkForeColor = System.Drawing.Color.LightGray;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(5, 185);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(59, 16);
            this.label1.TabIndex = 10;
            this.label1.Text = "Unit Cost";
            // 
            // txtLocation
            // 
            this.txtLocation.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.txtLocation.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.txtLocation.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtLocation.FormattingEnabled = true;
            this.txtLocation.Location = new System.Drawing.Point(95, 284);
            this.txtLocation.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtLocation.Name = "txtLocation";
            this.txtLocation.Size = new System.Drawing.Size(180, 27);
            this.txtLocation.TabIndex = 17;
            // 
            // txtItem
            // 
            this.txtItem.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.txtItem.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.txtItem.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtItem.FormattingEnabled = true;
            this.txtItem.Location = new System.Drawing.Point(95, 39);
            this.txtItem.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtItem.Name = "txtItem";
            this.txtItem.Size = new System.Drawing.Size(610, 27);
            this.txtItem.TabIndex = 3;
            // 
            // lblQty
            // 
            this.lblQty.AutoSize = true;
            this.lblQty.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblQty.Location = new System.Drawing.Point(5, 150);
            this.lblQty.Name = "lblQty";
            this.lblQty.Size = new System.Drawing.Size(55, 16);
            this.lblQty.TabIndex = 8;
            this.lblQty.Text = "Quantity";
            // 
            // lblLot
            // 
            this.lblLot.AutoSize = true;
            this.lblLot.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLot.Location = new System.Drawing.Point(5, 115);
            this.lblLot.Name = "lblLot";
            this.lblLot.Size = new System.Drawing.Size(25, 16);
            this.lblLot.TabIndex = 6;
            this.lblLot.Text = "Lot";
            // 
            // txtWarehouse
            // 
            this.txtWarehouse.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.txtWarehouse.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.txtWarehouse.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtWarehouse.FormattingEnabled = true;
            this.txtWarehouse.Location = new System.Drawing.Point(95, 249);
            this.txtWarehouse.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtWarehouse.Name = "txtWarehouse";
            this.txtWarehouse.Size = new System.Drawing.Size(180, 27);
            this.txtWarehouse.TabIndex = 15;
            this.txtWarehouse.SelectedIndexChanged += new System.EventHandler(this.txtWarehouseNew_SelectedIndexChanged);
            // 
            // lblJob
            // 
            this.lblJob.AutoSize = true;
            this.lblJob.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblJob.Location = new System.Drawing.Point(5, 80);
            this.lblJob.Name = "lblJob";
            this.lblJob.Size = new System.Drawing.Size(27, 16);
            this.lblJob.TabIndex = 4;
            this.lblJob.Text = "Job";
            // 
            // cboJob
            // 
            this.cboJob.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboJob.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboJob.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboJob.FormattingEnabled = true;
            this.cboJob.Location = new System.Drawing.Point(95, 74);
            this.cboJob.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cboJob.Name = "cboJob";
            this.cboJob.Size = new System.Drawing.Size(180, 27);
            this.cboJob.TabIndex = 5;
            // 
            // lblLocation
            // 
            this.lblLocation.AutoSize = true;
            this.lblLocation.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLocation.Location = new System.Drawing.Point(5, 290);
            this.lblLocation.Name = "lblLocation";
            this.lblLocation.Size = new System.Drawing.Size(55, 16);
            this.lblLocation.TabIndex = 16;
            this.lblLocation.Text = "Location";
            // 
            // lblItem
            // 
            this.lblItem.AutoSize = true;
            this.lblItem.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblItem.Location = new System.Drawing.Point(5, 45);
            this.lblItem.Name = "lblItem";
            this.lblItem.Size = new System.Drawing.Size(34, 16);
            this.lblItem.TabIndex = 2;
            this.lblItem.Text = "Item";
            // 
            // pMulti
            // 
            this.pMulti.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pMulti.Controls.Add(this.ucGridCtrl);
            this.pMulti.Controls.Add(this.grdDetail);
            this.pMulti.Location = new System.Drawing.Point(5, 70);
            this.pMulti.Name = "pMulti";
            this.pMulti.Size = new System.Drawing.Size(939, 360);
            this.pMulti.TabIndex = 23;
            // 
            // ucGridCtrl
            // 
            this.ucGridCtrl.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ucGridCtrl.Location = new System.Drawing.Point(2, 0);
            this.ucGridCtrl.Name = "ucGridCtrl";
            this.ucGridCtrl.Size = new System.Drawing.Size(27, 192);
            this.ucGridCtrl.TabIndex = 29;
            // 
            // grdDetail
            // 
            this.grdDetail.AllowUserToResizeColumns = false;
            this.grdDetail.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grdDetail.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCellsExceptHeaders;
            this.grdDetail.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdDetail.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.DetailItem,
            this.DetailLot,
            this.DetailQty,
            this.DetailPrice,
            this.DetailAmt,
            this.DetailWarehouse,
            this.DetailLocation,
            this.DetailJob});
            this.grdDetail.DataGridViewMode = JALRABEX.Utility.ccDataGridView.DataGridViewModeEnum.Lock;
            this.grdDetail.Location = new System.Drawing.Point(30, 0);
            this.grdDetail.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.grdDetail.Name = "grdDetail";
            this.grdDetail.RowHeadersWidth = 30;
            this.grdDetail.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.grdDetail.Size = new System.Drawing.Size(909, 360);
            this.grdDetail.TabIndex = 19;
            this.grdDetail.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdDetail_CellEndEdit);
            this.grdDetail.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdDetail_CellEnter);
            this.grdDetail.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdDetail_CellValueChanged);
            // 
            // DetailItem
            // 
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            this.DetailItem.DefaultCellStyle = dataGridViewCellStyle1;
            this.DetailItem.DropDownWidth = 200;
            this.DetailItem.HeaderText = "Item";
            this.DetailItem.ListItemString = null;
            this.DetailItem.Name = "DetailItem";
            // 
            // DetailLot
            // 
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            this.DetailLot.DefaultCellStyle = dataGridViewCellStyle2;
            this.DetailLot.HeaderText = "Lot No.";
            this.DetailLot.MaxInputLength = 10;
            this.DetailLot.Name = "DetailLot";
            this.DetailLot.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // DetailQty
            // 
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopCenter;
            this.DetailQty.DefaultCellStyle = dataGridViewCellStyle3;
            this.DetailQty.HeaderText = "Qty";
            this.DetailQty.MaxInputLength = 20;
            this.DetailQty.Name = "DetailQty";
            this.DetailQty.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // DetailPrice
            // 
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopCenter;
            this.DetailPrice.DefaultCellStyle = dataGridViewCellStyle4;
            this.DetailPrice.HeaderText = "Unit Cost";
            this.DetailPrice.MaxInputLength = 20;
            this.DetailPrice.Name = "DetailPrice";
            this.DetailPrice.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // DetailAmt
            // 
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
            this.DetailAmt.DefaultCellStyle = dataGridViewCellStyle5;
            this.DetailAmt.HeaderText = "Total Cost";
            this.DetailAmt.MaxInputLength = 20;
            this.DetailAmt.Name = "DetailAmt";
            this.DetailAmt.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // DetailWarehouse
            // 
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            this.DetailWarehouse.DefaultCellStyle = dataGridViewCellStyle6;
            this.DetailWarehouse.DropDownWidth = 200;
            this.DetailWarehouse.HeaderText = "Warehouse";
            this.DetailWarehouse.ListItemString = null;
            this.DetailWarehouse.Name = "DetailWarehouse";
            // 
            // DetailLocation
            // 
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            this.DetailLocation.DefaultCellStyle = dataGridViewCellStyle7;
            this.DetailLocation.DropDownWidth = 200;
            this.DetailLocation.HeaderText = "Location";
            this.DetailLocation.ListItemString = null;
            this.DetailLocation.Name = "DetailLocation";
            // 
            // DetailJob
            // 
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            this.DetailJob.DefaultCellStyle = dataGridViewCellStyle8;
            this.DetailJob.DropDownWidth = 200;
            this.DetailJob.HeaderText = "Job";
            this.DetailJob.ListItemString = null;
            this.DetailJob.Name = "DetailJob";
            // 
            // pgProperties
            // 
            this.pgProperties.Controls.Add(this.txtDocuRef5);
            this.pgProperties.Controls.Add(this.lblDocuRef5);
            this.pgProperties.Controls.Add(this.txtDocuRef4);
            this.pgProperties.Controls.Add(this.lblDocuRef4);
            this.pgProperties.Controls.Add(this.txtDocuRef3);
            this.pgProperties.Controls.Add(this.lblDocuRef3);
            this.pgProperties.Controls.Add(this.txtDocuRef2);
            this.pgProperties.Controls.Add(this.lblDocuRef2);
            this.pgProperties.Controls.Add(this.txtDocuRef1);
            this.pgProperties.Controls.Add(this.lblDocuRef1);
            this.pgProperties.Controls.Add(this.txtTitle);
            this.pgProperties.Controls.Add(this.lblTitle);
            this.pgProperties.Controls.Add(this.txtComment);
            this.pgProperties.Controls.Add(this.lblComment);
            this.pgProperties.Controls.Add(this.ucAuditInfo);
            this.pgProperties.Location = new System.Drawing.Point(4, 4);
            this.pgProperties.Name = "pgProperties";
            this.pgProperties.Padding = new System.Windows.Forms.Padding(3);
            this.pgProperties.Size = new System.Drawing.Size(949, 562);
            this.pgProperties.TabIndex = 1;
            this.pgProperties.Text = "Properties";
            this.pgProperties.UseVisualStyleBackColor = true;
            // 
            // txtDocuRef5
            // 
            this.txtDocuRef5.AcceptsTab = true;
            this.txtDocuRef5.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDocuRef5.Location = new System.Drawing.Point(90, 179);
            this.txtDocuRef5.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtDocuRef5.MaxLength = 50;
            this.txtDocuRef5.Name = "txtDocuRef5";
            this.txtDocuRef5.Size = new System.Drawing.Size(300, 27);
            this.txtDocuRef5.TabIndex = 20;
            this.txtDocuRef5.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Normal;
            this.txtDocuRef5.TextForeColor = System.Drawing.Color.Empty;
            this.txtDocuRef5.WaterMarkForeColor = System.Drawing.Color.LightGray;
            // 
            // lblDocuRef5
            // 
            this.lblDocuRef5.AutoSize = true;
            this.lblDocuRef5.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDocuRef5.Location = new System.Drawing.Point(10, 185);
            this.lblDocuRef5.Name = "lblDocuRef5";
            this.lblDocuRef5.Size = new System.Drawing.Size(77, 16);
            this.lblDocuRef5.TabIndex = 27;
            this.lblDocuRef5.Text = "Reference 5";
            // 
            // txtDocuRef4
            // 
            this.txtDocuRef4.AcceptsTab = true;
            this.txtDocuRef4.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDocuRef4.Location = new System.Drawing.Point(90, 144);
            this.txtDocuRef4.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtDocuRef4.MaxLength = 50;
            this.txtDocuRef4.Name = "txtDocuRef4";
            this.txtDocuRef4.Size = new System.Drawing.Size(300, 27);
            this.txtDocuRef4.TabIndex = 19;
            this.txtDocuRef4.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Normal;
            this.txtDocuRef4.TextForeColor = System.Drawing.Color.Empty;
            this.txtDocuRef4.WaterMarkForeColor = System.Drawing.Color.LightGray;
            // 
            // lblDocuRef4
            // 
            this.lblDocuRef4.AutoSize = true;
            this.lblDocuRef4.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDocuRef4.Location = new System.Drawing.Point(10, 150);
            this.lblDocuRef4.Name = "lblDocuRef4";
            this.lblDocuRef4.Size = new System.Drawing.Size(77, 16);
            this.lblDocuRef4.TabIndex = 26;
            this.lblDocuRef4.Text = "Reference 4";
            // 
            // txtDocuRef3
            // 
            this.txtDocuRef3.AcceptsTab = true;
            this.txtDocuRef3.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDocuRef3.Location = new System.Drawing.Point(90, 109);
            this.txtDocuRef3.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtDocuRef3.MaxLength = 50;
            this.txtDocuRef3.Name = "txtDocuRef3";
            this.txtDocuRef3.Size = new System.Drawing.Size(300, 27);
            this.txtDocuRef3.TabIndex = 18;
            this.txtDocuRef3.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Normal;
            this.txtDocuRef3.TextForeColor = System.Drawing.Color.Empty;
            this.txtDocuRef3.WaterMarkForeColor = System.Drawing.Color.LightGray;
            // 
            // lblDocuRef3
            // 
            this.lblDocuRef3.AutoSize = true;
            this.lblDocuRef3.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDocuRef3.Location = new System.Drawing.Point(10, 115);
            this.lblDocuRef3.Name = "lblDocuRef3";
            this.lblDocuRef3.Size = new System.Drawing.Size(77, 16);
            this.lblDocuRef3.TabIndex = 25;
            this.lblDocuRef3.Text = "Reference 3";
            // 
            // txtDocuRef2
            // 
            this.txtDocuRef2.AcceptsTab = true;
            this.txtDocuRef2.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDocuRef2.Location = new System.Drawing.Point(90, 74);
            this.txtDocuRef2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtDocuRef2.MaxLength = 50;
            this.txtDocuRef2.Name = "txtDocuRef2";
            this.txtDocuRef2.Size = new System.Drawing.Size(300, 27);
            this.txtDocuRef2.TabIndex = 17;
            this.txtDocuRef2.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Normal;
            this.txtDocuRef2.TextForeColor = System.Drawing.Color.Empty;
            this.txtDocuRef2.WaterMarkForeColor = System.Drawing.Color.LightGray;
            // 
            // lblDocuRef2
            // 
            this.lblDocuRef2.AutoSize = true;
            this.lblDocuRef2.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDocuRef2.Location = new System.Drawing.Point(10, 80);
            this.lblDocuRef2.Name = "lblDocuRef2";
            this.lblDocuRef2.Size = new System.Drawing.Size(77, 16);
            this.lblDocuRef2.TabIndex = 24;
            this.lblDocuRef2.Text = "Reference 2";
            // 
            // txtDocuRef1
            // 
            this.txtDocuRef1.AcceptsTab = true;
            this.txtDocuRef1.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDocuRef1.Location = new System.Drawing.Point(90, 39);
            this.txtDocuRef1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtDocuRef1.MaxLength = 50;
            this.txtDocuRef1.Name = "txtDocuRef1";
            this.txtDocuRef1.Size = new System.Drawing.Size(300, 27);
            this.txtDocuRef1.TabIndex = 16;
            this.txtDocuRef1.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Normal;
            this.txtDocuRef1.TextForeColor = System.Drawing.Color.Empty;
            this.txtDocuRef1.WaterMarkForeColor = System.Drawing.Color.LightGray;
            // 
            // lblDocuRef1
            // 
            this.lblDocuRef1.AutoSize = true;
            this.lblDocuRef1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDocuRef1.Location = new System.Drawing.Point(10, 45);
            this.lblDocuRef1.Name = "lblDocuRef1";
            this.lblDocuRef1.Size = new System.Drawing.Size(77, 16);
            this.lblDocuRef1.TabIndex = 23;
            this.lblDocuRef1.Text = "Reference 1";
            // 
            // txtTitle
            // 
            this.txtTitle.AcceptsTab = true;
            this.txtTitle.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTitle.Location = new System.Drawing.Point(90, 4);
            this.txtTitle.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtTitle.MaxLength = 50;
            this.txtTitle.Name = "txtTitle";
            this.txtTitle.Size = new System.Drawing.Size(300, 27);
            this.txtTitle.TabIndex = 15;
            this.txtTitle.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Normal;
            this.txtTitle.TextForeColor = System.Drawing.Color.Empty;
            this.txtTitle.WaterMarkForeColor = System.Drawing.Color.LightGray;
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitle.Location = new System.Drawing.Point(10, 10);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(33, 16);
            this.lblTitle.TabIndex = 22;
            this.lblTitle.Text = "Title";
            // 
            // txtComment
            // 
            this.txtComment.AcceptsTab = true;
            this.txtComment.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtComment.Location = new System.Drawing.Point(13, 240);
            this.txtComment.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtComment.MaxLength = 2000;
            this.txtComment.Multiline = true;
            this.txtComment.Name = "txtComment";
            this.txtComment.Size = new System.Drawing.Size(400, 200);
            this.txtComment.TabIndex = 21;
            this.txtComment.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Normal;
            this.txtComment.TextForeColor = System.Drawing.Color.Empty;
            this.txtComment.WaterMarkForeColor = System.Drawing.Color.LightGray;
            // 
            // lblComment
            // 
            this.lblComment.AutoSize = true;
            this.lblComment.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblComment.Location = new System.Drawing.Point(10, 220);
            this.lblComment.Name = "lblComment";
            this.lblComment.Size = new System.Drawing.Size(63, 16);
            this.lblComment.TabIndex = 28;
            this.lblComment.Text = "Comment";
            // 
            // ucAuditInfo
            // 
            this.ucAuditInfo.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ucAuditInfo.Location = new System.Drawing.Point(621, 6);
            this.ucAuditInfo.Name = "ucAuditInfo";
            this.ucAuditInfo.Size = new System.Drawing.Size(320, 100);
            this.ucAuditInfo.TabIndex = 29;
            // 
            // frmOpenSA
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(984, 662);
            this.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.Name = "frmOpenSA";
            this.Text = "Opening Stock";
            this.Load += new System.EventHandler(this.Form_Load);
            this.tpgDetail.ResumeLayout(false);
            this.tabDocu.ResumeLayout(false);
            this.pgDetails.ResumeLayout(false);
            this.pgDetails.PerformLayout();
            this.pSingle.ResumeLayout(false);
            this.pSingle.PerformLayout();
            this.pMulti.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdDetail)).EndInit();
            this.pgProperties.ResumeLayout(false);
            this.pgProperties.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private JALRABEX.Utility.ccTabControl tabDocu;
        private System.Windows.Forms.TabPage pgDetails;
        private JALRABEX.Utility.ccDateTimePicker dtpDate;
        private System.Windows.Forms.Label lblDate;
        private System.Windows.Forms.TabPage pgProperties;
        private System.Windows.Forms.Label lblRemark;
        private JALRABEX.Utility.ccTextBox txtRemark;
        private JALRABEX.Utility.ccTextBox txtDocuRef5;
        private System.Windows.Forms.Label lblDocuRef5;
        private JALRABEX.Utility.ccTextBox txtDocuRef4;
        private System.Windows.Forms.Label lblDocuRef4;
        private JALRABEX.Utility.ccTextBox txtDocuRef3;
        private System.Windows.Forms.Label lblDocuRef3;
        private JALRABEX.Utility.ccTextBox txtDocuRef2;
        private System.Windows.Forms.Label lblDocuRef2;
        private JALRABEX.Utility.ccTextBox txtDocuRef1;
        private System.Windows.Forms.Label lblDocuRef1;
        private JALRABEX.Utility.ccTextBox txtTitle;
        private System.Windows.Forms.Label lblTitle;
        private JALRABEX.Utility.ccTextBox txtComment;
        private System.Windows.Forms.Label lblComment;
        private JALRABEX.Utility.ucAuditInfo ucAuditInfo;
        private System.Windows.Forms.RadioButton radMulti;
        private System.Windows.Forms.RadioButton radSingle;
        private System.Windows.Forms.Panel pMulti;
        private JALRABEX.Utility.ccDataGridView grdDetail;
        private System.Windows.Forms.Panel pSingle;
        private JALRABEX.Utility.ccTextBox txtNum;
        private System.Windows.Forms.Label lblNum;
        private JALRABEX.Utility.ccTextBox txtUnit;
        private JALRABEX.Utility.ccTextBox txtQty;
        private System.Windows.Forms.Label lblWarehouse;
        private System.Windows.Forms.Label lblCost;
        private JALRABEX.Utility.ccTextBox txtLot;
        private JALRABEX.Utility.ccTextBox txtCost;
        private System.Windows.Forms.Label label1;
        private JALRABEX.Utility.ccComboBox txtLocation;
        private JALRABEX.Utility.ccComboBox txtItem;
        private System.Windows.Forms.Label lblQty;
        private System.Windows.Forms.Label lblLot;
        private JALRABEX.Utility.ccComboBox txtWarehouse;
        private System.Windows.Forms.Label lblJob;
        private JALRABEX.Utility.ccComboBox cboJob;
        private System.Windows.Forms.Label lblLocation;
        private System.Windows.Forms.Label lblItem;
        private JALRABEX.Utility.ucGridControl ucGridCtrl;
        private JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxColumn DetailItem;
        private System.Windows.Forms.DataGridViewTextBoxColumn DetailLot;
        private System.Windows.Forms.DataGridViewTextBoxColumn DetailQty;
        private System.Windows.Forms.DataGridViewTextBoxColumn DetailPrice;
        private System.Windows.Forms.DataGridViewTextBoxColumn DetailAmt;
        private JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxColumn DetailWarehouse;
        private JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxColumn DetailLocation;
        private JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxColumn DetailJob;
    }
}
