namespace JALRABEX.WinApp.frmUI
{
    partial class frmSA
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            this.tabDocu = new JALRABEX.Utility.ccTabControl();
            this.pgDetails = new System.Windows.Forms.TabPage();
            this.dtpDate = new JALRABEX.Utility.ccDateTimePicker();
            this.lblDate = new System.Windows.Forms.Label();
            this.radMulti = new System.Windows.Forms.RadioButton();
            this.radSingle = new System.Windows.Forms.RadioButton();
            this.lblRemark = new System.Windows.Forms.Label();
            this.txtRemark = new JALRABEX.Utility.ccTextBox();
            this.pSingle = new System.Windows.Forms.Panel();
            this.lblJob = new System.Windows.Forms.Label();
            this.lblNum = new System.Windows.Forms.Label();
            this.cboJob = new JALRABEX.Utility.ccComboBox();
            this.cboType = new JALRABEX.Utility.ccComboBox();
            this.lblType = new System.Windows.Forms.Label();
            this.txtNum = new JALRABEX.Utility.ccTextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.lblItem = new System.Windows.Forms.Label();
            this.grpNew = new System.Windows.Forms.GroupBox();
            this.btnItemNew = new System.Windows.Forms.Button();
            this.txtNewItem = new JALRABEX.Utility.ccTextBox();
            this.txtUnitNew = new JALRABEX.Utility.ccTextBox();
            this.txtLocationNew = new JALRABEX.Utility.ccComboBox();
            this.txtWarehouseNew = new JALRABEX.Utility.ccComboBox();
            this.txtLotNew = new JALRABEX.Utility.ccTextBox();
            this.txtQtyNew = new JALRABEX.Utility.ccTextBox();
            this.txtCostNew = new JALRABEX.Utility.ccTextBox();
            this.lblCost = new System.Windows.Forms.Label();
            this.lblLocation = new System.Windows.Forms.Label();
            this.lblQty = new System.Windows.Forms.Label();
            this.grpOld = new System.Windows.Forms.GroupBox();
            this.btnItem = new System.Windows.Forms.Button();
            this.txtItemOld = new JALRABEX.Utility.ccTextBox();
            this.txtUnitOld = new JALRABEX.Utility.ccTextBox();
            this.txtLocationOld = new JALRABEX.Utility.ccTextBox();
            this.txtWarehouseOld = new JALRABEX.Utility.ccTextBox();
            this.txtLotOld = new JALRABEX.Utility.ccTextBox();
            this.txtQtyOld = new JALRABEX.Utility.ccTextBox();
            this.txtCostOld = new JALRABEX.Utility.ccTextBox();
            this.lblLot = new System.Windows.Forms.Label();
            this.lblWarehouse = new System.Windows.Forms.Label();
            this.pMulti = new System.Windows.Forms.Panel();
            this.ucGridCtrl = new JALRABEX.Utility.ucGridControl();
            this.grdDetail = new JALRABEX.Utility.ccDataGridView();
            this.DetailAdjustment = new JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxColumn();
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
            this.tTipNewItem = new System.Windows.Forms.ToolTip(this.components);
            this.tTipOldItem = new System.Windows.Forms.ToolTip(this.components);
            this.tpgDetail.SuspendLayout();
            this.tabDocu.SuspendLayout();
            this.pgDetails.SuspendLayout();
            this.pSingle.SuspendLayout();
            this.grpNew.SuspendLayout();
            this.grpOld.SuspendLayout();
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
            this.pgDetails.Controls.Add(this.dtpDate);
            this.pgDetails.Controls.Add(this.lblDate);
            this.pgDetails.Controls.Add(this.radMulti);
            this.pgDetails.Controls.Add(this.radSingle);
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
            // dtpDate
            // 
            this.dtpDate.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtpDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpDate.Location = new System.Drawing.Point(113, 14);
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
            this.lblDate.TabIndex = 4;
            this.lblDate.Text = "Date";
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
            this.radMulti.TabIndex = 25;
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
            this.radSingle.TabIndex = 24;
            this.radSingle.TabStop = true;
            this.radSingle.Text = "Single";
            this.radSingle.UseVisualStyleBackColor = false;
            this.radSingle.Click += new System.EventHandler(this.radSingle_Click);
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
            this.txtRemark.TabIndex = 4;
            this.txtRemark.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Normal;
            // 
            // pSingle
            // 
            this.pSingle.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pSingle.Controls.Add(this.lblJob);
            this.pSingle.Controls.Add(this.lblNum);
            this.pSingle.Controls.Add(this.cboJob);
            this.pSingle.Controls.Add(this.cboType);
            this.pSingle.Controls.Add(this.lblType);
            this.pSingle.Controls.Add(this.txtNum);
            this.pSingle.Controls.Add(this.label1);
            this.pSingle.Controls.Add(this.lblItem);
            this.pSingle.Controls.Add(this.grpNew);
            this.pSingle.Controls.Add(this.lblCost);
            this.pSingle.Controls.Add(this.lblLocation);
            this.pSingle.Controls.Add(this.lblQty);
            this.pSingle.Controls.Add(this.grpOld);
            this.pSingle.Controls.Add(this.lblLot);
            this.pSingle.Controls.Add(this.lblWarehouse);
            this.pSingle.Location = new System.Drawing.Point(5, 70);
            this.pSingle.Name = "pSingle";
            this.pSingle.Size = new System.Drawing.Size(939, 360);
            this.pSingle.TabIndex = 26;
            // 
            // lblJob
            // 
            this.lblJob.AutoSize = true;
            this.lblJob.Location = new System.Drawing.Point(5, 80);
            this.lblJob.Name = "lblJob";
            this.lblJob.Size = new System.Drawing.Size(24, 13);
            this.lblJob.TabIndex = 7;
            this.lblJob.Text = "Job";
            // 
            // lblNum
            // 
            this.lblNum.AutoSize = true;
            this.lblNum.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNum.Location = new System.Drawing.Point(5, 10);
            this.lblNum.Name = "lblNum";
            this.lblNum.Size = new System.Drawing.Size(96, 16);
            this.lblNum.TabIndex = 5;
            this.lblNum.Text = "Adjustment No.";
            // 
            // cboJob
            // 
            this.cboJob.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboJob.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboJob.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboJob.FormattingEnabled = true;
            this.cboJob.Location = new System.Drawing.Point(105, 72);
            this.cboJob.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cboJob.Name = "cboJob";
            this.cboJob.Size = new System.Drawing.Size(180, 27);
            this.cboJob.TabIndex = 3;
            // 
            // cboType
            // 
            this.cboType.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboType.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboType.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboType.FormattingEnabled = true;
            this.cboType.Location = new System.Drawing.Point(105, 37);
            this.cboType.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cboType.Name = "cboType";
            this.cboType.Size = new System.Drawing.Size(180, 27);
            this.cboType.TabIndex = 2;
            this.cboType.SelectedIndexChanged += new System.EventHandler(this.cboType_SelectedIndexChanged);
            // 
            // lblType
            // 
            this.lblType.AutoSize = true;
            this.lblType.Location = new System.Drawing.Point(5, 45);
            this.lblType.Name = "lblType";
            this.lblType.Size = new System.Drawing.Size(31, 13);
            this.lblType.TabIndex = 6;
            this.lblType.Text = "Type";
            // 
            // txtNum
            // 
            this.txtNum.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtNum.Location = new System.Drawing.Point(105, 4);
            this.txtNum.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtNum.MaxLength = 20;
            this.txtNum.Name = "txtNum";
            this.txtNum.ReadOnly = true;
            this.txtNum.Size = new System.Drawing.Size(180, 27);
            this.txtNum.TabIndex = 1;
            this.txtNum.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Normal;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(369, 109);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(59, 16);
            this.label1.TabIndex = 12;
            this.label1.Text = "Unit Cost";
            // 
            // lblItem
            // 
            this.lblItem.AutoSize = true;
            this.lblItem.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblItem.Location = new System.Drawing.Point(15, 109);
            this.lblItem.Name = "lblItem";
            this.lblItem.Size = new System.Drawing.Size(34, 16);
            this.lblItem.TabIndex = 5;
            this.lblItem.Text = "Item";
            // 
            // grpNew
            // 
            this.grpNew.Controls.Add(this.btnItemNew);
            this.grpNew.Controls.Add(this.txtNewItem);
            this.grpNew.Controls.Add(this.txtUnitNew);
            this.grpNew.Controls.Add(this.txtLocationNew);
            this.grpNew.Controls.Add(this.txtWarehouseNew);
            this.grpNew.Controls.Add(this.txtLotNew);
            this.grpNew.Controls.Add(this.txtQtyNew);
            this.grpNew.Controls.Add(this.txtCostNew);
            this.grpNew.Location = new System.Drawing.Point(2, 189);
            this.grpNew.Name = "grpNew";
            this.grpNew.Size = new System.Drawing.Size(935, 60);
            this.grpNew.TabIndex = 3;
            this.grpNew.TabStop = false;
            this.grpNew.Text = "New";
            // 
            // btnItemNew
            // 
            this.btnItemNew.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnItemNew.Location = new System.Drawing.Point(6, 22);
            this.btnItemNew.Name = "btnItemNew";
            this.btnItemNew.Size = new System.Drawing.Size(25, 25);
            this.btnItemNew.TabIndex = 65;
            this.btnItemNew.Text = "S";
            this.btnItemNew.UseVisualStyleBackColor = true;
            this.btnItemNew.Click += new System.EventHandler(this.btnItemNew_Click);
            // 
            // txtNewItem
            // 
            this.txtNewItem.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtNewItem.Location = new System.Drawing.Point(38, 20);
            this.txtNewItem.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtNewItem.MaxLength = 20;
            this.txtNewItem.Name = "txtNewItem";
            this.txtNewItem.ReadOnly = true;
            this.txtNewItem.Size = new System.Drawing.Size(102, 27);
            this.txtNewItem.TabIndex = 65;
            this.txtNewItem.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Normal;
            // 
            // txtUnitNew
            // 
            this.txtUnitNew.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtUnitNew.Location = new System.Drawing.Point(370, 20);
            this.txtUnitNew.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtUnitNew.MaxLength = 20;
            this.txtUnitNew.Name = "txtUnitNew";
            this.txtUnitNew.Size = new System.Drawing.Size(130, 27);
            this.txtUnitNew.TabIndex = 3;
            this.txtUnitNew.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Numeric;
            this.txtUnitNew.Enter += new System.EventHandler(this.txtUnitNew_Enter);
            this.txtUnitNew.Leave += new System.EventHandler(this.txtUnitNew_Leave);
            // 
            // txtLocationNew
            // 
            this.txtLocationNew.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.txtLocationNew.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.txtLocationNew.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtLocationNew.FormattingEnabled = true;
            this.txtLocationNew.Location = new System.Drawing.Point(790, 20);
            this.txtLocationNew.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtLocationNew.Name = "txtLocationNew";
            this.txtLocationNew.Size = new System.Drawing.Size(130, 27);
            this.txtLocationNew.TabIndex = 6;
            // 
            // txtWarehouseNew
            // 
            this.txtWarehouseNew.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.txtWarehouseNew.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.txtWarehouseNew.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtWarehouseNew.FormattingEnabled = true;
            this.txtWarehouseNew.Location = new System.Drawing.Point(650, 20);
            this.txtWarehouseNew.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtWarehouseNew.Name = "txtWarehouseNew";
            this.txtWarehouseNew.Size = new System.Drawing.Size(130, 27);
            this.txtWarehouseNew.TabIndex = 5;
            this.txtWarehouseNew.SelectedIndexChanged += new System.EventHandler(this.txtWarehouseNew_SelectedIndexChanged);
            // 
            // txtLotNew
            // 
            this.txtLotNew.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtLotNew.Location = new System.Drawing.Point(150, 20);
            this.txtLotNew.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtLotNew.MaxLength = 20;
            this.txtLotNew.Name = "txtLotNew";
            this.txtLotNew.Size = new System.Drawing.Size(100, 27);
            this.txtLotNew.TabIndex = 1;
            this.txtLotNew.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Normal;
            // 
            // txtQtyNew
            // 
            this.txtQtyNew.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtQtyNew.Location = new System.Drawing.Point(260, 20);
            this.txtQtyNew.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtQtyNew.MaxLength = 20;
            this.txtQtyNew.Name = "txtQtyNew";
            this.txtQtyNew.Size = new System.Drawing.Size(100, 27);
            this.txtQtyNew.TabIndex = 2;
            this.txtQtyNew.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Numeric;
            this.txtQtyNew.Enter += new System.EventHandler(this.txtQtyNew_Enter);
            this.txtQtyNew.Leave += new System.EventHandler(this.txtQtyNew_Leave);
            // 
            // txtCostNew
            // 
            this.txtCostNew.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCostNew.Location = new System.Drawing.Point(510, 20);
            this.txtCostNew.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtCostNew.MaxLength = 20;
            this.txtCostNew.Name = "txtCostNew";
            this.txtCostNew.Size = new System.Drawing.Size(130, 27);
            this.txtCostNew.TabIndex = 4;
            this.txtCostNew.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Numeric;
            // 
            // lblCost
            // 
            this.lblCost.AutoSize = true;
            this.lblCost.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCost.Location = new System.Drawing.Point(509, 109);
            this.lblCost.Name = "lblCost";
            this.lblCost.Size = new System.Drawing.Size(66, 16);
            this.lblCost.TabIndex = 8;
            this.lblCost.Text = "Total Cost";
            // 
            // lblLocation
            // 
            this.lblLocation.AutoSize = true;
            this.lblLocation.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLocation.Location = new System.Drawing.Point(789, 109);
            this.lblLocation.Name = "lblLocation";
            this.lblLocation.Size = new System.Drawing.Size(55, 16);
            this.lblLocation.TabIndex = 10;
            this.lblLocation.Text = "Location";
            // 
            // lblQty
            // 
            this.lblQty.AutoSize = true;
            this.lblQty.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblQty.Location = new System.Drawing.Point(266, 109);
            this.lblQty.Name = "lblQty";
            this.lblQty.Size = new System.Drawing.Size(55, 16);
            this.lblQty.TabIndex = 7;
            this.lblQty.Text = "Quantity";
            // 
            // grpOld
            // 
            this.grpOld.Controls.Add(this.btnItem);
            this.grpOld.Controls.Add(this.txtItemOld);
            this.grpOld.Controls.Add(this.txtUnitOld);
            this.grpOld.Controls.Add(this.txtLocationOld);
            this.grpOld.Controls.Add(this.txtWarehouseOld);
            this.grpOld.Controls.Add(this.txtLotOld);
            this.grpOld.Controls.Add(this.txtQtyOld);
            this.grpOld.Controls.Add(this.txtCostOld);
            this.grpOld.Location = new System.Drawing.Point(2, 129);
            this.grpOld.Name = "grpOld";
            this.grpOld.Size = new System.Drawing.Size(935, 60);
            this.grpOld.TabIndex = 2;
            this.grpOld.TabStop = false;
            this.grpOld.Text = "Old";
            // 
            // btnItem
            // 
            this.btnItem.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnItem.Location = new System.Drawing.Point(6, 22);
            this.btnItem.Name = "btnItem";
            this.btnItem.Size = new System.Drawing.Size(25, 25);
            this.btnItem.TabIndex = 64;
            this.btnItem.Text = "S";
            this.btnItem.UseVisualStyleBackColor = true;
            this.btnItem.Click += new System.EventHandler(this.btnItem_Click);
            // 
            // txtItemOld
            // 
            this.txtItemOld.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtItemOld.Location = new System.Drawing.Point(38, 20);
            this.txtItemOld.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtItemOld.MaxLength = 20;
            this.txtItemOld.Name = "txtItemOld";
            this.txtItemOld.ReadOnly = true;
            this.txtItemOld.Size = new System.Drawing.Size(102, 27);
            this.txtItemOld.TabIndex = 7;
            this.txtItemOld.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Normal;
            // 
            // txtUnitOld
            // 
            this.txtUnitOld.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtUnitOld.Location = new System.Drawing.Point(370, 20);
            this.txtUnitOld.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtUnitOld.MaxLength = 20;
            this.txtUnitOld.Name = "txtUnitOld";
            this.txtUnitOld.Size = new System.Drawing.Size(130, 27);
            this.txtUnitOld.TabIndex = 3;
            this.txtUnitOld.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Numeric;
            // 
            // txtLocationOld
            // 
            this.txtLocationOld.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtLocationOld.Location = new System.Drawing.Point(790, 20);
            this.txtLocationOld.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtLocationOld.MaxLength = 20;
            this.txtLocationOld.Name = "txtLocationOld";
            this.txtLocationOld.Size = new System.Drawing.Size(130, 27);
            this.txtLocationOld.TabIndex = 6;
            this.txtLocationOld.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Normal;
            // 
            // txtWarehouseOld
            // 
            this.txtWarehouseOld.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtWarehouseOld.Location = new System.Drawing.Point(650, 20);
            this.txtWarehouseOld.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtWarehouseOld.MaxLength = 20;
            this.txtWarehouseOld.Name = "txtWarehouseOld";
            this.txtWarehouseOld.Size = new System.Drawing.Size(130, 27);
            this.txtWarehouseOld.TabIndex = 5;
            this.txtWarehouseOld.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Normal;
            // 
            // txtLotOld
            // 
            this.txtLotOld.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtLotOld.Location = new System.Drawing.Point(150, 20);
            this.txtLotOld.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtLotOld.MaxLength = 20;
            this.txtLotOld.Name = "txtLotOld";
            this.txtLotOld.Size = new System.Drawing.Size(100, 27);
            this.txtLotOld.TabIndex = 1;
            this.txtLotOld.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Normal;
            // 
            // txtQtyOld
            // 
            this.txtQtyOld.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtQtyOld.Location = new System.Drawing.Point(260, 20);
            this.txtQtyOld.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtQtyOld.MaxLength = 20;
            this.txtQtyOld.Name = "txtQtyOld";
            this.txtQtyOld.Size = new System.Drawing.Size(100, 27);
            this.txtQtyOld.TabIndex = 2;
            this.txtQtyOld.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Numeric;
            this.txtQtyOld.Enter += new System.EventHandler(this.txtQtyOld_Enter);
            this.txtQtyOld.Leave += new System.EventHandler(this.txtQtyOld_Leave);
            // 
            // txtCostOld
            // 
            this.txtCostOld.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCostOld.Location = new System.Drawing.Point(510, 20);
            this.txtCostOld.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtCostOld.MaxLength = 20;
            this.txtCostOld.Name = "txtCostOld";
            this.txtCostOld.Size = new System.Drawing.Size(130, 27);
            this.txtCostOld.TabIndex = 4;
            this.txtCostOld.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Numeric;
            // 
            // lblLot
            // 
            this.lblLot.AutoSize = true;
            this.lblLot.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLot.Location = new System.Drawing.Point(149, 109);
            this.lblLot.Name = "lblLot";
            this.lblLot.Size = new System.Drawing.Size(25, 16);
            this.lblLot.TabIndex = 6;
            this.lblLot.Text = "Lot";
            // 
            // lblWarehouse
            // 
            this.lblWarehouse.AutoSize = true;
            this.lblWarehouse.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblWarehouse.Location = new System.Drawing.Point(649, 109);
            this.lblWarehouse.Name = "lblWarehouse";
            this.lblWarehouse.Size = new System.Drawing.Size(73, 16);
            this.lblWarehouse.TabIndex = 9;
            this.lblWarehouse.Text = "Warehouse";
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
            this.pMulti.TabIndex = 27;
            // 
            // ucGridCtrl
            // 
            this.ucGridCtrl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.ucGridCtrl.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ucGridCtrl.Location = new System.Drawing.Point(2, 0);
            this.ucGridCtrl.Name = "ucGridCtrl";
            this.ucGridCtrl.Size = new System.Drawing.Size(27, 209);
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
            this.DetailAdjustment,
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
            // DetailAdjustment
            // 
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            this.DetailAdjustment.DefaultCellStyle = dataGridViewCellStyle1;
            this.DetailAdjustment.DropDownWidth = 200;
            this.DetailAdjustment.HeaderText = "Type";
            this.DetailAdjustment.ListItemString = null;
            this.DetailAdjustment.Name = "DetailAdjustment";
            // 
            // DetailItem
            // 
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            this.DetailItem.DefaultCellStyle = dataGridViewCellStyle2;
            this.DetailItem.DropDownWidth = 200;
            this.DetailItem.HeaderText = "Item";
            this.DetailItem.ListItemString = null;
            this.DetailItem.Name = "DetailItem";
            // 
            // DetailLot
            // 
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            this.DetailLot.DefaultCellStyle = dataGridViewCellStyle3;
            this.DetailLot.HeaderText = "Lot No.";
            this.DetailLot.MaxInputLength = 10;
            this.DetailLot.Name = "DetailLot";
            this.DetailLot.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // DetailQty
            // 
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopCenter;
            this.DetailQty.DefaultCellStyle = dataGridViewCellStyle4;
            this.DetailQty.HeaderText = "Qty";
            this.DetailQty.MaxInputLength = 20;
            this.DetailQty.Name = "DetailQty";
            this.DetailQty.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // DetailPrice
            // 
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopCenter;
            this.DetailPrice.DefaultCellStyle = dataGridViewCellStyle5;
            this.DetailPrice.HeaderText = "Unit Cost";
            this.DetailPrice.MaxInputLength = 20;
            this.DetailPrice.Name = "DetailPrice";
            this.DetailPrice.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // DetailAmt
            // 
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
            this.DetailAmt.DefaultCellStyle = dataGridViewCellStyle6;
            this.DetailAmt.HeaderText = "Total Cost";
            this.DetailAmt.MaxInputLength = 20;
            this.DetailAmt.Name = "DetailAmt";
            this.DetailAmt.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // DetailWarehouse
            // 
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            this.DetailWarehouse.DefaultCellStyle = dataGridViewCellStyle7;
            this.DetailWarehouse.DropDownWidth = 200;
            this.DetailWarehouse.HeaderText = "Warehouse";
            this.DetailWarehouse.ListItemString = null;
            this.DetailWarehouse.Name = "DetailWarehouse";
            // 
            // DetailLocation
            // 
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            this.DetailLocation.DefaultCellStyle = dataGridViewCellStyle8;
            this.DetailLocation.DropDownWidth = 200;
            this.DetailLocation.HeaderText = "Location";
            this.DetailLocation.ListItemString = null;
            this.DetailLocation.Name = "DetailLocation";
            // 
            // DetailJob
            // 
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            this.DetailJob.DefaultCellStyle = dataGridViewCellStyle9;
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
            // tTipNewItem
            // 
            this.tTipNewItem.AutoPopDelay = 5000;
            this.tTipNewItem.InitialDelay = 200;
            this.tTipNewItem.ReshowDelay = 100;
            this.tTipNewItem.ShowAlways = true;
            // 
            // tTipOldItem
            // 
            this.tTipOldItem.AutoPopDelay = 5000;
            this.tTipOldItem.InitialDelay = 200;
            this.tTipOldItem.ReshowDelay = 100;
            this.tTipOldItem.ShowAlways = true;
            // 
            // frmSA
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(984, 662);
            this.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.Name = "frmSA";
            this.Text = "Stock Adjustment";
            this.Load += new System.EventHandler(this.Form_Load);
            this.tpgDetail.ResumeLayout(false);
            this.tabDocu.ResumeLayout(false);
            this.pgDetails.ResumeLayout(false);
            this.pgDetails.PerformLayout();
            this.pSingle.ResumeLayout(false);
            this.pSingle.PerformLayout();
            this.grpNew.ResumeLayout(false);
            this.grpNew.PerformLayout();
            this.grpOld.ResumeLayout(false);
            this.grpOld.PerformLayout();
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
        private JALRABEX.Utility.ccTextBox txtNum;
        private System.Windows.Forms.Label lblNum;
        private System.Windows.Forms.TabPage pgProperties;
        private System.Windows.Forms.Label lblRemark;
        private JALRABEX.Utility.ccTextBox txtRemark;
        private JALRABEX.Utility.ccComboBox cboType;
        private System.Windows.Forms.Label lblType;
        private JALRABEX.Utility.ccTextBox txtCostNew;
        private JALRABEX.Utility.ccTextBox txtQtyNew;
        private JALRABEX.Utility.ccTextBox txtCostOld;
        private System.Windows.Forms.Label lblCost;
        private JALRABEX.Utility.ccTextBox txtQtyOld;
        private System.Windows.Forms.Label lblQty;
        private System.Windows.Forms.Label lblItem;
        private System.Windows.Forms.GroupBox grpNew;
        private System.Windows.Forms.GroupBox grpOld;
        private JALRABEX.Utility.ccTextBox txtLotNew;
        private JALRABEX.Utility.ccTextBox txtLocationOld;
        private System.Windows.Forms.Label lblLocation;
        private JALRABEX.Utility.ccTextBox txtWarehouseOld;
        private System.Windows.Forms.Label lblWarehouse;
        private JALRABEX.Utility.ccTextBox txtLotOld;
        private System.Windows.Forms.Label lblLot;
        private JALRABEX.Utility.ccComboBox txtWarehouseNew;
        private JALRABEX.Utility.ccComboBox txtLocationNew;
        private System.Windows.Forms.Label lblJob;
        private JALRABEX.Utility.ccComboBox cboJob;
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
        private System.Windows.Forms.Label label1;
        private JALRABEX.Utility.ccTextBox txtUnitNew;
        private JALRABEX.Utility.ccTextBox txtUnitOld;
        private System.Windows.Forms.Panel pMulti;
        private JALRABEX.Utility.ucGridControl ucGridCtrl;
        private JALRABEX.Utility.ccDataGridView grdDetail;
        private System.Windows.Forms.Panel pSingle;
        private System.Windows.Forms.RadioButton radMulti;
        private System.Windows.Forms.RadioButton radSingle;
        private JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxColumn DetailAdjustment;
        private JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxColumn DetailItem;
        private System.Windows.Forms.DataGridViewTextBoxColumn DetailLot;
        private System.Windows.Forms.DataGridViewTextBoxColumn DetailQty;
        private System.Windows.Forms.DataGridViewTextBoxColumn DetailPrice;
        private System.Windows.Forms.DataGridViewTextBoxColumn DetailAmt;
        private JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxColumn DetailWarehouse;
        private JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxColumn DetailLocation;
        private JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxColumn DetailJob;
        private JALRABEX.Utility.ccTextBox txtItemOld;
        private System.Windows.Forms.Button btnItem;
        private System.Windows.Forms.Button btnItemNew;
        private JALRABEX.Utility.ccTextBox txtNewItem;
        private System.Windows.Forms.ToolTip tTipNewItem;
        private System.Windows.Forms.ToolTip tTipOldItem;
    }
}
