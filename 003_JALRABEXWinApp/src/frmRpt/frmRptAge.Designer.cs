namespace JALRABEX.WinApp.frmRpt
{
    partial class frmRptAge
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
        System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
        System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
        System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
        System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
        System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle14 = new System.Windows.Forms.DataGridViewCellStyle();
        System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle15 = new System.Windows.Forms.DataGridViewCellStyle();
        System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle16 = new System.Windows.Forms.DataGridViewCellStyle();
        System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle17 = new System.Windows.Forms.DataGridViewCellStyle();
        System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle18 = new System.Windows.Forms.DataGridViewCellStyle();
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmRptAge));
            this.radBoth = new System.Windows.Forms.RadioButton();
            this.radPurchase = new System.Windows.Forms.RadioButton();
            this.radSale = new System.Windows.Forms.RadioButton();
            this.dtpTo = new JALRABEX.Utility.ccDateTimePicker();
            this.lblTo = new System.Windows.Forms.Label();
            this.cboPrint = new JALRABEX.Utility.ccComboBox();
            this.chkDocuDate = new System.Windows.Forms.CheckBox();
            this.label4 = new System.Windows.Forms.Label();
            this.grpSort = new System.Windows.Forms.GroupBox();
            this.radDate = new System.Windows.Forms.RadioButton();
            this.radDocu = new System.Windows.Forms.RadioButton();
            this.chkReverse = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.cboSort = new JALRABEX.Utility.ccComboBox();
            this.chkEmployee = new System.Windows.Forms.CheckBox();
            this.chkExcludeReceipt = new System.Windows.Forms.CheckBox();
            this.grdAgeing = new JALRABEX.Utility.ccDataGridView();
            this.dtlType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtlDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtlDocu = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtlBP = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtlCurrency = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtlDue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtlCat0 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtlCat1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtlCat2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtlCat3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtlCat4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtlCat5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtlCat6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtlCat7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtlCat8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtlCat9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtlCat10 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtlCat11 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cboAgeType = new JALRABEX.Utility.ccComboBox();
            this.cboAgeRecur = new JALRABEX.Utility.ccComboBox();
            this.txtAgeRange = new JALRABEX.Utility.ccTextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.ucmfBP = new JALRABEX.Utility.ucMultiFilterValue();
            this.ucmfEmp = new JALRABEX.Utility.ucMultiFilterValue();
            this.ucmfJob = new JALRABEX.Utility.ucMultiFilterValue();
            this.tpgPreview.SuspendLayout();
            this.grpSort.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdAgeing)).BeginInit();
            this.SuspendLayout();
            // 
            // tpgDetail
            // 
            this.tpgDetail.Location = new System.Drawing.Point(4, 28);
            this.tpgDetail.Size = new System.Drawing.Size(984, 715);
            // 
            // tpgPreview
            // 
            this.tpgPreview.Controls.Add(this.ucmfJob);
            this.tpgPreview.Controls.Add(this.ucmfEmp);
            this.tpgPreview.Controls.Add(this.ucmfBP);
            this.tpgPreview.Controls.Add(this.label2);
            this.tpgPreview.Controls.Add(this.txtAgeRange);
            this.tpgPreview.Controls.Add(this.cboAgeRecur);
            this.tpgPreview.Controls.Add(this.cboAgeType);
            this.tpgPreview.Controls.Add(this.grdAgeing);
            this.tpgPreview.Controls.Add(this.chkExcludeReceipt);
            this.tpgPreview.Controls.Add(this.chkEmployee);
            this.tpgPreview.Controls.Add(this.label1);
            this.tpgPreview.Controls.Add(this.cboSort);
            this.tpgPreview.Controls.Add(this.chkReverse);
            this.tpgPreview.Controls.Add(this.grpSort);
            this.tpgPreview.Controls.Add(this.label4);
            this.tpgPreview.Controls.Add(this.chkDocuDate);
            this.tpgPreview.Controls.Add(this.cboPrint);
            this.tpgPreview.Controls.Add(this.lblTo);
            this.tpgPreview.Controls.Add(this.dtpTo);
            this.tpgPreview.Controls.Add(this.radSale);
            this.tpgPreview.Controls.Add(this.radPurchase);
            this.tpgPreview.Controls.Add(this.radBoth);
            this.tpgPreview.Controls.SetChildIndex(this.radBoth, 0);
            this.tpgPreview.Controls.SetChildIndex(this.radPurchase, 0);
            this.tpgPreview.Controls.SetChildIndex(this.radSale, 0);
            this.tpgPreview.Controls.SetChildIndex(this.dtpTo, 0);
            this.tpgPreview.Controls.SetChildIndex(this.lblTo, 0);
            this.tpgPreview.Controls.SetChildIndex(this.cboPrint, 0);
            this.tpgPreview.Controls.SetChildIndex(this.chkDocuDate, 0);
            this.tpgPreview.Controls.SetChildIndex(this.label4, 0);
            this.tpgPreview.Controls.SetChildIndex(this.grpSort, 0);
            this.tpgPreview.Controls.SetChildIndex(this.chkReverse, 0);
            this.tpgPreview.Controls.SetChildIndex(this.cboSort, 0);
            this.tpgPreview.Controls.SetChildIndex(this.label1, 0);
            this.tpgPreview.Controls.SetChildIndex(this.chkEmployee, 0);
            this.tpgPreview.Controls.SetChildIndex(this.chkExcludeReceipt, 0);
            this.tpgPreview.Controls.SetChildIndex(this.grdAgeing, 0);
            this.tpgPreview.Controls.SetChildIndex(this.cboAgeType, 0);
            this.tpgPreview.Controls.SetChildIndex(this.cboAgeRecur, 0);
            this.tpgPreview.Controls.SetChildIndex(this.txtAgeRange, 0);
            this.tpgPreview.Controls.SetChildIndex(this.label2, 0);
            this.tpgPreview.Controls.SetChildIndex(this.ucmfBP, 0);
            this.tpgPreview.Controls.SetChildIndex(this.ucmfEmp, 0);
            this.tpgPreview.Controls.SetChildIndex(this.ucmfJob, 0);
            // 
            // radBoth
            // 
            this.radBoth.AutoSize = true;
            this.radBoth.BackColor = System.Drawing.Color.Transparent;
            this.radBoth.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radBoth.Location = new System.Drawing.Point(360, 70);
            this.radBoth.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.radBoth.Name = "radBoth";
            this.radBoth.Size = new System.Drawing.Size(40, 20);
            this.radBoth.TabIndex = 7;
            this.radBoth.Text = "All";
            this.radBoth.UseVisualStyleBackColor = false;
            // 
            // radPurchase
            // 
            this.radPurchase.AutoSize = true;
            this.radPurchase.BackColor = System.Drawing.Color.Transparent;
            this.radPurchase.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radPurchase.Location = new System.Drawing.Point(250, 70);
            this.radPurchase.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.radPurchase.Name = "radPurchase";
            this.radPurchase.Size = new System.Drawing.Size(78, 20);
            this.radPurchase.TabIndex = 6;
            this.radPurchase.Text = "Purchase";
            this.radPurchase.UseVisualStyleBackColor = false;
            // 
            // radSale
            // 
            this.radSale.AutoSize = true;
            this.radSale.BackColor = System.Drawing.Color.Transparent;
            this.radSale.Checked = true;
            this.radSale.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radSale.Location = new System.Drawing.Point(170, 70);
            this.radSale.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.radSale.Name = "radSale";
            this.radSale.Size = new System.Drawing.Size(57, 20);
            this.radSale.TabIndex = 5;
            this.radSale.TabStop = true;
            this.radSale.Text = "Sales";
            this.radSale.UseVisualStyleBackColor = false;
            // 
            // dtpTo
            // 
            this.dtpTo.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpTo.Location = new System.Drawing.Point(12, 30);
            this.dtpTo.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.dtpTo.Name = "dtpTo";
            this.dtpTo.Size = new System.Drawing.Size(100, 23);
            this.dtpTo.TabIndex = 1;
            this.dtpTo.Value = new System.DateTime(2000, 1, 1, 0, 0, 0, 0);
            // 
            // lblTo
            // 
            this.lblTo.AutoSize = true;
            this.lblTo.BackColor = System.Drawing.Color.Transparent;
            this.lblTo.Location = new System.Drawing.Point(10, 10);
            this.lblTo.Name = "lblTo";
            this.lblTo.Size = new System.Drawing.Size(138, 16);
            this.lblTo.TabIndex = 0;
            this.lblTo.Text = "Document Cut-off Date";
            // 
            // cboPrint
            // 
            this.cboPrint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cboPrint.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboPrint.FormattingEnabled = true;
            this.cboPrint.Location = new System.Drawing.Point(474, 577);
            this.cboPrint.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cboPrint.Name = "cboPrint";
            this.cboPrint.Size = new System.Drawing.Size(333, 24);
            this.cboPrint.TabIndex = 19;
            // 
            // chkDocuDate
            // 
            this.chkDocuDate.AutoSize = true;
            this.chkDocuDate.Location = new System.Drawing.Point(170, 10);
            this.chkDocuDate.Name = "chkDocuDate";
            this.chkDocuDate.Size = new System.Drawing.Size(246, 20);
            this.chkDocuDate.TabIndex = 3;
            this.chkDocuDate.Text = "Ageing Group Base On Document Date";
            this.chkDocuDate.UseVisualStyleBackColor = true;
            // 
            // label4
            // 
            this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(395, 580);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(61, 16);
            this.label4.TabIndex = 18;
            this.label4.Text = "Printout :";
            // 
            // grpSort
            // 
            this.grpSort.Controls.Add(this.radDate);
            this.grpSort.Controls.Add(this.radDocu);
            this.grpSort.Location = new System.Drawing.Point(10, 60);
            this.grpSort.Name = "grpSort";
            this.grpSort.Size = new System.Drawing.Size(131, 57);
            this.grpSort.TabIndex = 2;
            this.grpSort.TabStop = false;
            this.grpSort.Text = "Sort by";
            // 
            // radDate
            // 
            this.radDate.AutoSize = true;
            this.radDate.BackColor = System.Drawing.Color.Transparent;
            this.radDate.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radDate.Location = new System.Drawing.Point(5, 34);
            this.radDate.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.radDate.Name = "radDate";
            this.radDate.Size = new System.Drawing.Size(52, 20);
            this.radDate.TabIndex = 1;
            this.radDate.Text = "Date";
            this.radDate.UseVisualStyleBackColor = false;
            // 
            // radDocu
            // 
            this.radDocu.AutoSize = true;
            this.radDocu.BackColor = System.Drawing.Color.Transparent;
            this.radDocu.Checked = true;
            this.radDocu.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radDocu.Location = new System.Drawing.Point(5, 14);
            this.radDocu.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.radDocu.Name = "radDocu";
            this.radDocu.Size = new System.Drawing.Size(102, 20);
            this.radDocu.TabIndex = 0;
            this.radDocu.TabStop = true;
            this.radDocu.Text = "Document No";
            this.radDocu.UseVisualStyleBackColor = false;
            // 
            // chkReverse
            // 
            this.chkReverse.AutoSize = true;
            this.chkReverse.Location = new System.Drawing.Point(170, 100);
            this.chkReverse.Name = "chkReverse";
            this.chkReverse.Size = new System.Drawing.Size(124, 20);
            this.chkReverse.TabIndex = 8;
            this.chkReverse.Text = "Reverse +/- Sign";
            this.chkReverse.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(395, 612);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(58, 16);
            this.label1.TabIndex = 20;
            this.label1.Text = "Sort By :";
            // 
            // cboSort
            // 
            this.cboSort.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cboSort.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSort.FormattingEnabled = true;
            this.cboSort.Location = new System.Drawing.Point(474, 609);
            this.cboSort.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cboSort.Name = "cboSort";
            this.cboSort.Size = new System.Drawing.Size(333, 24);
            this.cboSort.TabIndex = 21;
            // 
            // chkEmployee
            // 
            this.chkEmployee.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.chkEmployee.AutoSize = true;
            this.chkEmployee.Location = new System.Drawing.Point(474, 640);
            this.chkEmployee.Name = "chkEmployee";
            this.chkEmployee.Size = new System.Drawing.Size(137, 20);
            this.chkEmployee.TabIndex = 22;
            this.chkEmployee.Text = "Group By Employee";
            this.chkEmployee.UseVisualStyleBackColor = true;
            // 
            // chkExcludeReceipt
            // 
            this.chkExcludeReceipt.AutoSize = true;
            this.chkExcludeReceipt.Location = new System.Drawing.Point(170, 40);
            this.chkExcludeReceipt.Name = "chkExcludeReceipt";
            this.chkExcludeReceipt.Size = new System.Drawing.Size(231, 20);
            this.chkExcludeReceipt.TabIndex = 4;
            this.chkExcludeReceipt.Text = "Exclude Receipt With Future Invoice";
            this.chkExcludeReceipt.UseVisualStyleBackColor = true;
            // 
            // grdAgeing
            // 
            this.grdAgeing.AllowUserToAddRows = false;
            this.grdAgeing.AllowUserToDeleteRows = false;
            this.grdAgeing.AllowUserToResizeColumns = false;
            this.grdAgeing.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grdAgeing.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCellsExceptHeaders;
            this.grdAgeing.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdAgeing.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dtlType,
            this.dtlDate,
            this.dtlDocu,
            this.dtlBP,
            this.dtlCurrency,
            this.dtlDue,
            this.dtlCat0,
            this.dtlCat1,
            this.dtlCat2,
            this.dtlCat3,
            this.dtlCat4,
            this.dtlCat5,
            this.dtlCat6,
            this.dtlCat7,
            this.dtlCat8,
            this.dtlCat9,
            this.dtlCat10,
            this.dtlCat11});
            this.grdAgeing.DataGridViewMode = JALRABEX.Utility.ccDataGridView.DataGridViewModeEnum.Lock;
            this.grdAgeing.Location = new System.Drawing.Point(10, 154);
            this.grdAgeing.Name = "grdAgeing";
            this.grdAgeing.ReadOnly = true;
            this.grdAgeing.RowHeadersVisible = false;
            this.grdAgeing.Size = new System.Drawing.Size(962, 412);
            this.grdAgeing.TabIndex = 17;
            this.grdAgeing.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdAgeing_CellDoubleClick);
            this.grdAgeing.CellMouseEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdAgeing_CellMouseEnter);
            this.grdAgeing.CellMouseLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdAgeing_CellMouseLeave);
            // 
            // dtlType
            // 
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            this.dtlType.DefaultCellStyle = dataGridViewCellStyle1;
            this.dtlType.HeaderText = "Type";
            this.dtlType.Name = "dtlType";
            this.dtlType.ReadOnly = true;
            this.dtlType.Visible = false;
            // 
            // dtlDate
            // 
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            this.dtlDate.DefaultCellStyle = dataGridViewCellStyle2;
            this.dtlDate.HeaderText = "Date";
            this.dtlDate.Name = "dtlDate";
            this.dtlDate.ReadOnly = true;
            // 
            // dtlDocu
            // 
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            this.dtlDocu.DefaultCellStyle = dataGridViewCellStyle3;
            this.dtlDocu.HeaderText = "Document";
            this.dtlDocu.Name = "dtlDocu";
            this.dtlDocu.ReadOnly = true;
            // 
            // dtlBP
            // 
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            this.dtlBP.DefaultCellStyle = dataGridViewCellStyle4;
            this.dtlBP.HeaderText = "Business Partner";
            this.dtlBP.Name = "dtlBP";
            this.dtlBP.ReadOnly = true;
            // 
            // dtlCurrency
            // 
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopCenter;
            this.dtlCurrency.DefaultCellStyle = dataGridViewCellStyle5;
            this.dtlCurrency.HeaderText = "Currency";
            this.dtlCurrency.Name = "dtlCurrency";
            this.dtlCurrency.ReadOnly = true;
            // 
            // dtlDue
            // 
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            this.dtlDue.DefaultCellStyle = dataGridViewCellStyle6;
            this.dtlDue.HeaderText = "Due Date";
            this.dtlDue.Name = "dtlDue";
            this.dtlDue.ReadOnly = true;
            // 
            // dtlCat0
            // 
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopCenter;
            this.dtlCat0.DefaultCellStyle = dataGridViewCellStyle7;
            this.dtlCat0.HeaderText = "Current";
            this.dtlCat0.Name = "dtlCat0";
            this.dtlCat0.ReadOnly = true;
            this.dtlCat0.Visible = false;
            // 
            // dtlCat1
            // 
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
            this.dtlCat1.DefaultCellStyle = dataGridViewCellStyle8;
            this.dtlCat1.HeaderText = "C1";
            this.dtlCat1.Name = "dtlCat1";
            this.dtlCat1.ReadOnly = true;
            this.dtlCat1.Visible = false;
            // 
            // dtlCat2
            // 
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
            this.dtlCat2.DefaultCellStyle = dataGridViewCellStyle9;
            this.dtlCat2.HeaderText = "C2";
            this.dtlCat2.Name = "dtlCat2";
            this.dtlCat2.ReadOnly = true;
            this.dtlCat2.Visible = false;
            // 
            // dtlCat3
            // 
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
            this.dtlCat3.DefaultCellStyle = dataGridViewCellStyle10;
            this.dtlCat3.HeaderText = "C3";
            this.dtlCat3.Name = "dtlCat3";
            this.dtlCat3.ReadOnly = true;
            this.dtlCat3.Visible = false;
            // 
            // dtlCat4
            // 
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
            this.dtlCat4.DefaultCellStyle = dataGridViewCellStyle11;
            this.dtlCat4.HeaderText = "C4";
            this.dtlCat4.Name = "dtlCat4";
            this.dtlCat4.ReadOnly = true;
            this.dtlCat4.Visible = false;
            // 
            // dtlCat5
            // 
            dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
            this.dtlCat5.DefaultCellStyle = dataGridViewCellStyle12;
            this.dtlCat5.HeaderText = "C5";
            this.dtlCat5.Name = "dtlCat5";
            this.dtlCat5.ReadOnly = true;
            this.dtlCat5.Visible = false;
            // 
            // dtlCat6
            // 
            dataGridViewCellStyle13.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
            this.dtlCat6.DefaultCellStyle = dataGridViewCellStyle13;
            this.dtlCat6.HeaderText = "C6";
            this.dtlCat6.Name = "dtlCat6";
            this.dtlCat6.ReadOnly = true;
            this.dtlCat6.Visible = false;
            // 
            // dtlCat7
            // 
            dataGridViewCellStyle14.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
            this.dtlCat7.DefaultCellStyle = dataGridViewCellStyle14;
            this.dtlCat7.HeaderText = "C7";
            this.dtlCat7.Name = "dtlCat7";
            this.dtlCat7.ReadOnly = true;
            this.dtlCat7.Visible = false;
            // 
            // dtlCat8
            // 
            dataGridViewCellStyle15.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
            this.dtlCat8.DefaultCellStyle = dataGridViewCellStyle15;
            this.dtlCat8.HeaderText = "C8";
            this.dtlCat8.Name = "dtlCat8";
            this.dtlCat8.ReadOnly = true;
            this.dtlCat8.Visible = false;
            // 
            // dtlCat9
            // 
            dataGridViewCellStyle16.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
            this.dtlCat9.DefaultCellStyle = dataGridViewCellStyle16;
            this.dtlCat9.HeaderText = "C9";
            this.dtlCat9.Name = "dtlCat9";
            this.dtlCat9.ReadOnly = true;
            this.dtlCat9.Visible = false;
            // 
            // dtlCat10
            // 
            dataGridViewCellStyle17.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
            this.dtlCat10.DefaultCellStyle = dataGridViewCellStyle17;
            this.dtlCat10.HeaderText = "C10";
            this.dtlCat10.Name = "dtlCat10";
            this.dtlCat10.ReadOnly = true;
            this.dtlCat10.Visible = false;
            // 
            // dtlCat11
            // 
            dataGridViewCellStyle18.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
            this.dtlCat11.DefaultCellStyle = dataGridViewCellStyle18;
            this.dtlCat11.HeaderText = "C11";
            this.dtlCat11.Name = "dtlCat11";
            this.dtlCat11.ReadOnly = true;
            this.dtlCat11.Visible = false;
            // 
            // cboAgeType
            // 
            this.cboAgeType.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboAgeType.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboAgeType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboAgeType.FormattingEnabled = true;
            this.cboAgeType.Location = new System.Drawing.Point(95, 127);
            this.cboAgeType.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cboAgeType.Name = "cboAgeType";
            this.cboAgeType.Size = new System.Drawing.Size(100, 24);
            this.cboAgeType.TabIndex = 10;
            this.cboAgeType.SelectedIndexChanged += new System.EventHandler(this.cboAgeType_SelectedIndexChanged);
            // 
            // cboAgeRecur
            // 
            this.cboAgeRecur.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboAgeRecur.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboAgeRecur.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboAgeRecur.FormattingEnabled = true;
            this.cboAgeRecur.Location = new System.Drawing.Point(201, 127);
            this.cboAgeRecur.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cboAgeRecur.Name = "cboAgeRecur";
            this.cboAgeRecur.Size = new System.Drawing.Size(100, 24);
            this.cboAgeRecur.TabIndex = 11;
            // 
            // txtAgeRange
            // 
            this.txtAgeRange.Location = new System.Drawing.Point(307, 127);
            this.txtAgeRange.Name = "txtAgeRange";
            this.txtAgeRange.Size = new System.Drawing.Size(90, 23);
            this.txtAgeRange.TabIndex = 12;
            this.txtAgeRange.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Number;
            this.txtAgeRange.TextForeColor = System.Drawing.Color.Empty;
            this.txtAgeRange.WaterMarkForeColor = System.Drawing.Color.LightGray;
            this.txtAgeRange.WaterMarkText = "";
            this.txtAgeRange.Validated += new System.EventHandler(this.txtAgeRange_Validated);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Location = new System.Drawing.Point(10, 130);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(79, 16);
            this.label2.TabIndex = 9;
            this.label2.Text = "Ageing Type";
            // 
            // ucmfBP
            // 
            this.ucmfBP.DefaultList = ((System.Collections.Generic.List<System.Windows.Forms.ListViewItem>)(resources.GetObject("ucmfBP.DefaultList")));
            this.ucmfBP.Display = "Business Partner";
            this.ucmfBP.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ucmfBP.Location = new System.Drawing.Point(415, 5);
            this.ucmfBP.Name = "ucmfBP";
            this.ucmfBP.Size = new System.Drawing.Size(274, 145);
            this.ucmfBP.TabIndex = 13;
            this.ucmfBP.Type = JALRABEX.Utility.MultiFilterType.BP;
            this.ucmfBP.WhereString = "\'All\'";
            // 
            // ucmfEmp
            // 
            this.ucmfEmp.DefaultList = ((System.Collections.Generic.List<System.Windows.Forms.ListViewItem>)(resources.GetObject("ucmfEmp.DefaultList")));
            this.ucmfEmp.Display = "Employee";
            this.ucmfEmp.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ucmfEmp.Location = new System.Drawing.Point(700, 5);
            this.ucmfEmp.Name = "ucmfEmp";
            this.ucmfEmp.Size = new System.Drawing.Size(274, 70);
            this.ucmfEmp.TabIndex = 14;
            this.ucmfEmp.Type = JALRABEX.Utility.MultiFilterType.Employee;
            this.ucmfEmp.WhereString = "\'All\'";
            // 
            // ucmfJob
            // 
            this.ucmfJob.DefaultList = ((System.Collections.Generic.List<System.Windows.Forms.ListViewItem>)(resources.GetObject("ucmfJob.DefaultList")));
            this.ucmfJob.Display = "Job";
            this.ucmfJob.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ucmfJob.Location = new System.Drawing.Point(700, 80);
            this.ucmfJob.Name = "ucmfJob";
            this.ucmfJob.Size = new System.Drawing.Size(274, 70);
            this.ucmfJob.TabIndex = 15;
            this.ucmfJob.Type = JALRABEX.Utility.MultiFilterType.Job;
            this.ucmfJob.WhereString = "\'All\'";
            // 
            // frmRptAge
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(984, 662);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmRptAge";
            this.Text = "Ageing Analysis";
            this.Load += new System.EventHandler(this.Form_Load);
            this.tpgPreview.ResumeLayout(false);
            this.tpgPreview.PerformLayout();
            this.grpSort.ResumeLayout(false);
            this.grpSort.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdAgeing)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.RadioButton radBoth;
        private System.Windows.Forms.RadioButton radPurchase;
        private System.Windows.Forms.RadioButton radSale;
        private Utility.ccDateTimePicker dtpTo;
        private System.Windows.Forms.Label lblTo;
        private Utility.ccComboBox cboPrint;
        private System.Windows.Forms.CheckBox chkDocuDate;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.GroupBox grpSort;
        private System.Windows.Forms.RadioButton radDate;
        private System.Windows.Forms.RadioButton radDocu;
        private System.Windows.Forms.CheckBox chkReverse;
        private System.Windows.Forms.Label label1;
        private Utility.ccComboBox cboSort;
        private System.Windows.Forms.CheckBox chkEmployee;
        private System.Windows.Forms.CheckBox chkExcludeReceipt;
        private Utility.ccTextBox txtAgeRange;
        private Utility.ccComboBox cboAgeRecur;
        private Utility.ccComboBox cboAgeType;
        private Utility.ccDataGridView grdAgeing;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtlType;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtlDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtlDocu;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtlBP;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtlCurrency;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtlDue;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtlCat0;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtlCat1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtlCat2;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtlCat3;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtlCat4;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtlCat5;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtlCat6;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtlCat7;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtlCat8;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtlCat9;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtlCat10;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtlCat11;
        private Utility.ucMultiFilterValue ucmfEmp;
        private Utility.ucMultiFilterValue ucmfBP;
        private Utility.ucMultiFilterValue ucmfJob;
    }
}
