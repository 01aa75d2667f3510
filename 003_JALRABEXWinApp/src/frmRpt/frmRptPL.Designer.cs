namespace JALRABEX.WinApp.frmRpt
{
    partial class frmRptPL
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmRptPL));
            this.txtTotalYTD = new JALRABEX.Utility.ccTextBox();
            this.txtTotal = new JALRABEX.Utility.ccTextBox();
            this.txtExpenseYTD = new JALRABEX.Utility.ccTextBox();
            this.txtExpense = new JALRABEX.Utility.ccTextBox();
            this.grdExpense = new JALRABEX.Utility.ccDataGridView();
            this.ExpenseAccount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ExpenseName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ExpenseAmount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ExpenseAmountYTD = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.txtCostYTD = new JALRABEX.Utility.ccTextBox();
            this.txtCost = new JALRABEX.Utility.ccTextBox();
            this.grdCost = new JALRABEX.Utility.ccDataGridView();
            this.CostAccount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CostName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CostAmount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CostAmountYTD = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.txtIncomeYTD = new JALRABEX.Utility.ccTextBox();
            this.txtIncome = new JALRABEX.Utility.ccTextBox();
            this.grdIncome = new JALRABEX.Utility.ccDataGridView();
            this.IncomeAccount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.IncomeName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.IncomeAmount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.IncomeAmountYTD = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.label3 = new System.Windows.Forms.Label();
            this.dtpTo = new JALRABEX.Utility.ccDateTimePicker();
            this.lblTo = new System.Windows.Forms.Label();
            this.dtpFrom = new JALRABEX.Utility.ccDateTimePicker();
            this.lblFrom = new System.Windows.Forms.Label();
            this.cboPrint = new JALRABEX.Utility.ccComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.chkExcludeUnrealise = new JALRABEX.Utility.ccCheckBox();
            this.label8 = new System.Windows.Forms.Label();
            this.cboDisplay = new JALRABEX.Utility.ccComboBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblTotal = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.label9 = new System.Windows.Forms.Label();
            this.panel4 = new System.Windows.Forms.Panel();
            this.label10 = new System.Windows.Forms.Label();
            this.panel5 = new System.Windows.Forms.Panel();
            this.label12 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.panel6 = new System.Windows.Forms.Panel();
            this.label13 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.panel7 = new System.Windows.Forms.Panel();
            this.ucmfJob = new JALRABEX.Utility.ucMultiFilterValue();
            this.chkIncludeClosing = new JALRABEX.Utility.ccCheckBox();
            this.ucMLSelection1 = new JALRABEX.Utility.ucMLSelection();
            this.tpgPreview.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdExpense)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdCost)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdIncome)).BeginInit();
            this.panel1.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel5.SuspendLayout();
            this.panel6.SuspendLayout();
            this.panel7.SuspendLayout();
            this.SuspendLayout();
            // 
            // tpgDetail
            // 
            this.tpgDetail.Location = new System.Drawing.Point(4, 28);
            this.tpgDetail.Size = new System.Drawing.Size(984, 715);
            // 
            // tpgPreview
            // 
            this.tpgPreview.Controls.Add(this.ucMLSelection1);
            this.tpgPreview.Controls.Add(this.chkIncludeClosing);
            this.tpgPreview.Controls.Add(this.panel7);
            this.tpgPreview.Controls.Add(this.panel6);
            this.tpgPreview.Controls.Add(this.panel5);
            this.tpgPreview.Controls.Add(this.chkExcludeUnrealise);
            this.tpgPreview.Controls.Add(this.panel4);
            this.tpgPreview.Controls.Add(this.panel3);
            this.tpgPreview.Controls.Add(this.panel1);
            this.tpgPreview.Controls.Add(this.lblFrom);
            this.tpgPreview.Controls.Add(this.dtpFrom);
            this.tpgPreview.Controls.Add(this.lblTo);
            this.tpgPreview.Controls.Add(this.dtpTo);
            this.tpgPreview.Controls.SetChildIndex(this.dtpTo, 0);
            this.tpgPreview.Controls.SetChildIndex(this.lblTo, 0);
            this.tpgPreview.Controls.SetChildIndex(this.dtpFrom, 0);
            this.tpgPreview.Controls.SetChildIndex(this.lblFrom, 0);
            this.tpgPreview.Controls.SetChildIndex(this.panel1, 0);
            this.tpgPreview.Controls.SetChildIndex(this.panel3, 0);
            this.tpgPreview.Controls.SetChildIndex(this.panel4, 0);
            this.tpgPreview.Controls.SetChildIndex(this.chkExcludeUnrealise, 0);
            this.tpgPreview.Controls.SetChildIndex(this.panel5, 0);
            this.tpgPreview.Controls.SetChildIndex(this.panel6, 0);
            this.tpgPreview.Controls.SetChildIndex(this.panel7, 0);
            this.tpgPreview.Controls.SetChildIndex(this.chkIncludeClosing, 0);
            this.tpgPreview.Controls.SetChildIndex(this.ucMLSelection1, 0);
            // 
            // txtTotalYTD
            // 
            this.txtTotalYTD.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTotalYTD.Location = new System.Drawing.Point(295, 4);
            this.txtTotalYTD.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtTotalYTD.Name = "txtTotalYTD";
            this.txtTotalYTD.ReadOnly = true;
            this.txtTotalYTD.Size = new System.Drawing.Size(175, 23);
            this.txtTotalYTD.TabIndex = 2;
            this.txtTotalYTD.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtTotalYTD.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Numeric;
            this.txtTotalYTD.TextForeColor = System.Drawing.Color.Empty;
            this.txtTotalYTD.WaterMarkForeColor = System.Drawing.Color.LightGray;
            this.txtTotalYTD.WaterMarkText = "";
            // 
            // txtTotal
            // 
            this.txtTotal.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTotal.Location = new System.Drawing.Point(115, 4);
            this.txtTotal.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtTotal.Name = "txtTotal";
            this.txtTotal.ReadOnly = true;
            this.txtTotal.Size = new System.Drawing.Size(175, 23);
            this.txtTotal.TabIndex = 1;
            this.txtTotal.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtTotal.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Numeric;
            this.txtTotal.TextForeColor = System.Drawing.Color.Empty;
            this.txtTotal.WaterMarkForeColor = System.Drawing.Color.LightGray;
            this.txtTotal.WaterMarkText = "";
            // 
            // txtExpenseYTD
            // 
            this.txtExpenseYTD.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.txtExpenseYTD.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtExpenseYTD.Location = new System.Drawing.Point(295, 362);
            this.txtExpenseYTD.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtExpenseYTD.Name = "txtExpenseYTD";
            this.txtExpenseYTD.ReadOnly = true;
            this.txtExpenseYTD.Size = new System.Drawing.Size(175, 23);
            this.txtExpenseYTD.TabIndex = 4;
            this.txtExpenseYTD.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtExpenseYTD.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Numeric;
            this.txtExpenseYTD.TextForeColor = System.Drawing.Color.Empty;
            this.txtExpenseYTD.WaterMarkForeColor = System.Drawing.Color.LightGray;
            this.txtExpenseYTD.WaterMarkText = "";
            // 
            // txtExpense
            // 
            this.txtExpense.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.txtExpense.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtExpense.Location = new System.Drawing.Point(115, 362);
            this.txtExpense.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtExpense.Name = "txtExpense";
            this.txtExpense.ReadOnly = true;
            this.txtExpense.Size = new System.Drawing.Size(175, 23);
            this.txtExpense.TabIndex = 3;
            this.txtExpense.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtExpense.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Numeric;
            this.txtExpense.TextForeColor = System.Drawing.Color.Empty;
            this.txtExpense.WaterMarkForeColor = System.Drawing.Color.LightGray;
            this.txtExpense.WaterMarkText = "";
            // 
            // grdExpense
            // 
            this.grdExpense.AllowUserToAddRows = false;
            this.grdExpense.AllowUserToDeleteRows = false;
            this.grdExpense.AllowUserToResizeColumns = false;
            this.grdExpense.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grdExpense.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCellsExceptHeaders;
            this.grdExpense.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ExpenseAccount,
            this.ExpenseName,
            this.ExpenseAmount,
            this.ExpenseAmountYTD});
            this.grdExpense.DataGridViewMode = JALRABEX.Utility.ccDataGridView.DataGridViewModeEnum.Lock;
            this.grdExpense.Location = new System.Drawing.Point(5, 23);
            this.grdExpense.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.grdExpense.Name = "grdExpense";
            this.grdExpense.ReadOnly = true;
            this.grdExpense.RowHeadersVisible = false;
            this.grdExpense.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.grdExpense.Size = new System.Drawing.Size(465, 335);
            this.grdExpense.TabIndex = 1;
            this.grdExpense.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdExpense_CellDoubleClick);
            this.grdExpense.CellMouseEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdExpense_CellMouseEnter);
            this.grdExpense.CellMouseLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdExpense_CellMouseLeave);
            // 
            // ExpenseAccount
            // 
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            this.ExpenseAccount.DefaultCellStyle = dataGridViewCellStyle4;
            this.ExpenseAccount.HeaderText = "Account";
            this.ExpenseAccount.Name = "ExpenseAccount";
            this.ExpenseAccount.ReadOnly = true;
            // 
            // ExpenseName
            // 
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            this.ExpenseName.DefaultCellStyle = dataGridViewCellStyle5;
            this.ExpenseName.HeaderText = "Description";
            this.ExpenseName.Name = "ExpenseName";
            this.ExpenseName.ReadOnly = true;
            // 
            // ExpenseAmount
            // 
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
            this.ExpenseAmount.DefaultCellStyle = dataGridViewCellStyle6;
            this.ExpenseAmount.HeaderText = "Amount";
            this.ExpenseAmount.Name = "ExpenseAmount";
            this.ExpenseAmount.ReadOnly = true;
            // 
            // ExpenseAmountYTD
            // 
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
            this.ExpenseAmountYTD.DefaultCellStyle = dataGridViewCellStyle7;
            this.ExpenseAmountYTD.HeaderText = "Amount (YTD)";
            this.ExpenseAmountYTD.Name = "ExpenseAmountYTD";
            this.ExpenseAmountYTD.ReadOnly = true;
            // 
            // txtCostYTD
            // 
            this.txtCostYTD.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.txtCostYTD.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCostYTD.Location = new System.Drawing.Point(295, 221);
            this.txtCostYTD.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtCostYTD.Name = "txtCostYTD";
            this.txtCostYTD.ReadOnly = true;
            this.txtCostYTD.Size = new System.Drawing.Size(175, 23);
            this.txtCostYTD.TabIndex = 4;
            this.txtCostYTD.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtCostYTD.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Numeric;
            this.txtCostYTD.TextForeColor = System.Drawing.Color.Empty;
            this.txtCostYTD.WaterMarkForeColor = System.Drawing.Color.LightGray;
            this.txtCostYTD.WaterMarkText = "";
            // 
            // txtCost
            // 
            this.txtCost.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.txtCost.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCost.Location = new System.Drawing.Point(115, 221);
            this.txtCost.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtCost.Name = "txtCost";
            this.txtCost.ReadOnly = true;
            this.txtCost.Size = new System.Drawing.Size(175, 23);
            this.txtCost.TabIndex = 3;
            this.txtCost.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtCost.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Numeric;
            this.txtCost.TextForeColor = System.Drawing.Color.Empty;
            this.txtCost.WaterMarkForeColor = System.Drawing.Color.LightGray;
            this.txtCost.WaterMarkText = "";
            // 
            // grdCost
            // 
            this.grdCost.AllowUserToAddRows = false;
            this.grdCost.AllowUserToDeleteRows = false;
            this.grdCost.AllowUserToResizeColumns = false;
            this.grdCost.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grdCost.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCellsExceptHeaders;
            this.grdCost.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.CostAccount,
            this.CostName,
            this.CostAmount,
            this.CostAmountYTD});
            this.grdCost.DataGridViewMode = JALRABEX.Utility.ccDataGridView.DataGridViewModeEnum.Lock;
            this.grdCost.Location = new System.Drawing.Point(5, 23);
            this.grdCost.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.grdCost.Name = "grdCost";
            this.grdCost.ReadOnly = true;
            this.grdCost.RowHeadersVisible = false;
            this.grdCost.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.grdCost.Size = new System.Drawing.Size(465, 194);
            this.grdCost.TabIndex = 1;
            this.grdCost.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdCost_CellDoubleClick);
            this.grdCost.CellMouseEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdCost_CellMouseEnter);
            this.grdCost.CellMouseLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdCost_CellMouseLeave);
            // 
            // CostAccount
            // 
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            this.CostAccount.DefaultCellStyle = dataGridViewCellStyle8;
            this.CostAccount.HeaderText = "Account";
            this.CostAccount.Name = "CostAccount";
            this.CostAccount.ReadOnly = true;
            // 
            // CostName
            // 
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            this.CostName.DefaultCellStyle = dataGridViewCellStyle9;
            this.CostName.HeaderText = "Description";
            this.CostName.Name = "CostName";
            this.CostName.ReadOnly = true;
            // 
            // CostAmount
            // 
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
            this.CostAmount.DefaultCellStyle = dataGridViewCellStyle10;
            this.CostAmount.HeaderText = "Amount";
            this.CostAmount.Name = "CostAmount";
            this.CostAmount.ReadOnly = true;
            // 
            // CostAmountYTD
            // 
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
            this.CostAmountYTD.DefaultCellStyle = dataGridViewCellStyle11;
            this.CostAmountYTD.HeaderText = "Amount (YTD)";
            this.CostAmountYTD.Name = "CostAmountYTD";
            this.CostAmountYTD.ReadOnly = true;
            // 
            // txtIncomeYTD
            // 
            this.txtIncomeYTD.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.txtIncomeYTD.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtIncomeYTD.Location = new System.Drawing.Point(295, 221);
            this.txtIncomeYTD.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtIncomeYTD.Name = "txtIncomeYTD";
            this.txtIncomeYTD.ReadOnly = true;
            this.txtIncomeYTD.Size = new System.Drawing.Size(175, 23);
            this.txtIncomeYTD.TabIndex = 4;
            this.txtIncomeYTD.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtIncomeYTD.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Numeric;
            this.txtIncomeYTD.TextForeColor = System.Drawing.Color.Empty;
            this.txtIncomeYTD.WaterMarkForeColor = System.Drawing.Color.LightGray;
            this.txtIncomeYTD.WaterMarkText = "";
            // 
            // txtIncome
            // 
            this.txtIncome.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.txtIncome.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtIncome.Location = new System.Drawing.Point(115, 221);
            this.txtIncome.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtIncome.Name = "txtIncome";
            this.txtIncome.ReadOnly = true;
            this.txtIncome.Size = new System.Drawing.Size(175, 23);
            this.txtIncome.TabIndex = 3;
            this.txtIncome.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtIncome.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Numeric;
            this.txtIncome.TextForeColor = System.Drawing.Color.Empty;
            this.txtIncome.WaterMarkForeColor = System.Drawing.Color.LightGray;
            this.txtIncome.WaterMarkText = "";
            // 
            // grdIncome
            // 
            this.grdIncome.AllowUserToAddRows = false;
            this.grdIncome.AllowUserToDeleteRows = false;
            this.grdIncome.AllowUserToResizeColumns = false;
            this.grdIncome.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grdIncome.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCellsExceptHeaders;
            this.grdIncome.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.IncomeAccount,
            this.IncomeName,
            this.IncomeAmount,
            this.IncomeAmountYTD});
            this.grdIncome.DataGridViewMode = JALRABEX.Utility.ccDataGridView.DataGridViewModeEnum.Lock;
            this.grdIncome.Location = new System.Drawing.Point(5, 23);
            this.grdIncome.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.grdIncome.Name = "grdIncome";
            this.grdIncome.ReadOnly = true;
            this.grdIncome.RowHeadersVisible = false;
            this.grdIncome.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.grdIncome.Size = new System.Drawing.Size(465, 194);
            this.grdIncome.TabIndex = 1;
            this.grdIncome.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdIncome_CellDoubleClick);
            this.grdIncome.CellMouseEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdIncome_CellMouseEnter);
            this.grdIncome.CellMouseLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdIncome_CellMouseLeave);
            // 
            // IncomeAccount
            // 
            dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            this.IncomeAccount.DefaultCellStyle = dataGridViewCellStyle12;
            this.IncomeAccount.HeaderText = "Account";
            this.IncomeAccount.Name = "IncomeAccount";
            this.IncomeAccount.ReadOnly = true;
            // 
            // IncomeName
            // 
            dataGridViewCellStyle13.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            this.IncomeName.DefaultCellStyle = dataGridViewCellStyle13;
            this.IncomeName.HeaderText = "Description";
            this.IncomeName.Name = "IncomeName";
            this.IncomeName.ReadOnly = true;
            // 
            // IncomeAmount
            // 
            dataGridViewCellStyle14.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
            this.IncomeAmount.DefaultCellStyle = dataGridViewCellStyle14;
            this.IncomeAmount.HeaderText = "Amount";
            this.IncomeAmount.Name = "IncomeAmount";
            this.IncomeAmount.ReadOnly = true;
            // 
            // IncomeAmountYTD
            // 
            dataGridViewCellStyle15.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
            this.IncomeAmountYTD.DefaultCellStyle = dataGridViewCellStyle15;
            this.IncomeAmountYTD.HeaderText = "Amount (YTD)";
            this.IncomeAmountYTD.Name = "IncomeAmountYTD";
            this.IncomeAmountYTD.ReadOnly = true;
            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(5, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(100, 23);
            this.label3.TabIndex = 0;
            this.label3.Text = "Expenses";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // dtpTo
            // 
            this.dtpTo.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtpTo.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpTo.Location = new System.Drawing.Point(55, 35);
            this.dtpTo.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.dtpTo.Name = "dtpTo";
            this.dtpTo.Size = new System.Drawing.Size(174, 23);
            this.dtpTo.TabIndex = 3;
            this.dtpTo.Value = new System.DateTime(2000, 1, 1, 0, 0, 0, 0);
            // 
            // lblTo
            // 
            this.lblTo.AutoSize = true;
            this.lblTo.BackColor = System.Drawing.Color.Transparent;
            this.lblTo.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTo.Location = new System.Drawing.Point(12, 40);
            this.lblTo.Name = "lblTo";
            this.lblTo.Size = new System.Drawing.Size(23, 16);
            this.lblTo.TabIndex = 2;
            this.lblTo.Text = "To";
            // 
            // dtpFrom
            // 
            this.dtpFrom.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtpFrom.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpFrom.Location = new System.Drawing.Point(55, 5);
            this.dtpFrom.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.dtpFrom.Name = "dtpFrom";
            this.dtpFrom.Size = new System.Drawing.Size(174, 23);
            this.dtpFrom.TabIndex = 1;
            this.dtpFrom.Value = new System.DateTime(2000, 1, 1, 0, 0, 0, 0);
            // 
            // lblFrom
            // 
            this.lblFrom.AutoSize = true;
            this.lblFrom.BackColor = System.Drawing.Color.Transparent;
            this.lblFrom.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFrom.Location = new System.Drawing.Point(12, 10);
            this.lblFrom.Name = "lblFrom";
            this.lblFrom.Size = new System.Drawing.Size(38, 16);
            this.lblFrom.TabIndex = 0;
            this.lblFrom.Text = "From";
            // 
            // cboPrint
            // 
            this.cboPrint.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboPrint.DropDownWidth = 400;
            this.cboPrint.FormattingEnabled = true;
            this.cboPrint.Location = new System.Drawing.Point(100, 25);
            this.cboPrint.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cboPrint.Name = "cboPrint";
            this.cboPrint.Size = new System.Drawing.Size(240, 24);
            this.cboPrint.TabIndex = 2;
            // 
            // label7
            // 
            this.label7.BackColor = System.Drawing.Color.Transparent;
            this.label7.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.Location = new System.Drawing.Point(5, 25);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(90, 23);
            this.label7.TabIndex = 1;
            this.label7.Text = "Printout :";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // chkExcludeUnrealise
            // 
            this.chkExcludeUnrealise.AutoSize = true;
            this.chkExcludeUnrealise.Location = new System.Drawing.Point(245, 38);
            this.chkExcludeUnrealise.Name = "chkExcludeUnrealise";
            this.chkExcludeUnrealise.Size = new System.Drawing.Size(192, 20);
            this.chkExcludeUnrealise.TabIndex = 5;
            this.chkExcludeUnrealise.Text = "Exclude Unrealised Exchange";
            this.chkExcludeUnrealise.UseVisualStyleBackColor = true;
            this.chkExcludeUnrealise.Click += new System.EventHandler(this.chkUnrealise_Click);
            // 
            // label8
            // 
            this.label8.BackColor = System.Drawing.Color.Transparent;
            this.label8.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.Location = new System.Drawing.Point(5, 55);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(90, 23);
            this.label8.TabIndex = 3;
            this.label8.Text = "Display :";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cboDisplay
            // 
            this.cboDisplay.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboDisplay.DropDownWidth = 400;
            this.cboDisplay.FormattingEnabled = true;
            this.cboDisplay.Location = new System.Drawing.Point(100, 55);
            this.cboDisplay.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cboDisplay.Name = "cboDisplay";
            this.cboDisplay.Size = new System.Drawing.Size(240, 24);
            this.cboDisplay.TabIndex = 4;
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.txtTotalYTD);
            this.panel1.Controls.Add(this.lblTotal);
            this.panel1.Controls.Add(this.txtTotal);
            this.panel1.Location = new System.Drawing.Point(497, 533);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(475, 33);
            this.panel1.TabIndex = 10;
            // 
            // lblTotal
            // 
            this.lblTotal.BackColor = System.Drawing.Color.Transparent;
            this.lblTotal.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTotal.Location = new System.Drawing.Point(5, 4);
            this.lblTotal.Name = "lblTotal";
            this.lblTotal.Size = new System.Drawing.Size(100, 23);
            this.lblTotal.TabIndex = 0;
            this.lblTotal.Text = "Total :";
            this.lblTotal.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel3
            // 
            this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel3.Controls.Add(this.label9);
            this.panel3.Controls.Add(this.cboPrint);
            this.panel3.Controls.Add(this.label7);
            this.panel3.Controls.Add(this.cboDisplay);
            this.panel3.Controls.Add(this.label8);
            this.panel3.Location = new System.Drawing.Point(365, 570);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(350, 85);
            this.panel3.TabIndex = 12;
            // 
            // label9
            // 
            this.label9.BackColor = System.Drawing.Color.Transparent;
            this.label9.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label9.Location = new System.Drawing.Point(5, 0);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(200, 23);
            this.label9.TabIndex = 0;
            this.label9.Text = "Printout Options";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel4
            // 
            this.panel4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel4.Controls.Add(this.label10);
            this.panel4.Controls.Add(this.label3);
            this.panel4.Controls.Add(this.grdExpense);
            this.panel4.Controls.Add(this.txtExpenseYTD);
            this.panel4.Controls.Add(this.txtExpense);
            this.panel4.Location = new System.Drawing.Point(497, 139);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(475, 391);
            this.panel4.TabIndex = 9;
            // 
            // label10
            // 
            this.label10.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label10.BackColor = System.Drawing.Color.Transparent;
            this.label10.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label10.Location = new System.Drawing.Point(5, 362);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(105, 23);
            this.label10.TabIndex = 2;
            this.label10.Text = "Total Expenses :";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel5
            // 
            this.panel5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel5.Controls.Add(this.label12);
            this.panel5.Controls.Add(this.label11);
            this.panel5.Controls.Add(this.grdCost);
            this.panel5.Controls.Add(this.txtCostYTD);
            this.panel5.Controls.Add(this.txtCost);
            this.panel5.Location = new System.Drawing.Point(12, 316);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(475, 250);
            this.panel5.TabIndex = 8;
            // 
            // label12
            // 
            this.label12.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label12.BackColor = System.Drawing.Color.Transparent;
            this.label12.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label12.Location = new System.Drawing.Point(5, 221);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(105, 23);
            this.label12.TabIndex = 2;
            this.label12.Text = "Total Cost :";
            this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label11
            // 
            this.label11.BackColor = System.Drawing.Color.Transparent;
            this.label11.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label11.Location = new System.Drawing.Point(5, 0);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(100, 23);
            this.label11.TabIndex = 0;
            this.label11.Text = "Cost";
            this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel6
            // 
            this.panel6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel6.Controls.Add(this.label13);
            this.panel6.Controls.Add(this.label2);
            this.panel6.Controls.Add(this.grdIncome);
            this.panel6.Controls.Add(this.txtIncomeYTD);
            this.panel6.Controls.Add(this.txtIncome);
            this.panel6.Location = new System.Drawing.Point(12, 60);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(475, 250);
            this.panel6.TabIndex = 7;
            // 
            // label13
            // 
            this.label13.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label13.BackColor = System.Drawing.Color.Transparent;
            this.label13.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label13.Location = new System.Drawing.Point(5, 221);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(105, 23);
            this.label13.TabIndex = 2;
            this.label13.Text = "Total Revenue :";
            this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(5, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(100, 23);
            this.label2.TabIndex = 0;
            this.label2.Text = "Revenue";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel7
            // 
            this.panel7.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel7.Controls.Add(this.ucmfJob);
            this.panel7.Location = new System.Drawing.Point(497, 5);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(475, 128);
            this.panel7.TabIndex = 6;
            // 
            // ucmfJob
            // 
            this.ucmfJob.DefaultList = ((System.Collections.Generic.List<System.Windows.Forms.ListViewItem>)(resources.GetObject("ucmfJob.DefaultList")));
            this.ucmfJob.Display = "Job";
            this.ucmfJob.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ucmfJob.Location = new System.Drawing.Point(5, 4);
            this.ucmfJob.Name = "ucmfJob";
            this.ucmfJob.Size = new System.Drawing.Size(350, 118);
            this.ucmfJob.TabIndex = 2;
            this.ucmfJob.Type = JALRABEX.Utility.MultiFilterType.Job;
            this.ucmfJob.WhereString = "\'All\'";
            // 
            // chkIncludeClosing
            // 
            this.chkIncludeClosing.AutoSize = true;
            this.chkIncludeClosing.Location = new System.Drawing.Point(245, 8);
            this.chkIncludeClosing.Name = "chkIncludeClosing";
            this.chkIncludeClosing.Size = new System.Drawing.Size(215, 20);
            this.chkIncludeClosing.TabIndex = 4;
            this.chkIncludeClosing.Text = "Include Current Year End Closing";
            this.chkIncludeClosing.UseVisualStyleBackColor = true;
            // 
            // ucMLSelection1
            // 
            this.ucMLSelection1.Code = "";
            this.ucMLSelection1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ucMLSelection1.Level = 0;
            this.ucMLSelection1.Location = new System.Drawing.Point(12, 570);
            this.ucMLSelection1.Name = "ucMLSelection1";
            this.ucMLSelection1.Size = new System.Drawing.Size(350, 85);
            this.ucMLSelection1.TabIndex = 1004;
            // 
            // frmRptPL
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(984, 662);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.Name = "frmRptPL";
            this.Text = "Profit & Loss";
            this.Load += new System.EventHandler(this.Form_Load);
            this.tpgPreview.ResumeLayout(false);
            this.tpgPreview.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdExpense)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdCost)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdIncome)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.panel6.ResumeLayout(false);
            this.panel6.PerformLayout();
            this.panel7.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private JALRABEX.Utility.ccTextBox txtTotalYTD;
        private JALRABEX.Utility.ccTextBox txtExpenseYTD;
        private JALRABEX.Utility.ccTextBox txtTotal;
        private JALRABEX.Utility.ccDataGridView grdExpense;
        private JALRABEX.Utility.ccTextBox txtCostYTD;
        private JALRABEX.Utility.ccDataGridView grdCost;
        private JALRABEX.Utility.ccTextBox txtIncomeYTD;
        private JALRABEX.Utility.ccDataGridView grdIncome;
        private System.Windows.Forms.Label label3;
        private JALRABEX.Utility.ccDateTimePicker dtpTo;
        private System.Windows.Forms.Label lblFrom;
        private JALRABEX.Utility.ccDateTimePicker dtpFrom;
        private System.Windows.Forms.Label lblTo;
        private JALRABEX.Utility.ccComboBox cboPrint;
        private System.Windows.Forms.Label label7;
        private JALRABEX.Utility.ccCheckBox chkExcludeUnrealise;
        private System.Windows.Forms.Label label8;
        private JALRABEX.Utility.ccComboBox cboDisplay;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lblTotal;
        private System.Windows.Forms.DataGridViewTextBoxColumn IncomeAccount;
        private System.Windows.Forms.DataGridViewTextBoxColumn IncomeName;
        private System.Windows.Forms.DataGridViewTextBoxColumn IncomeAmount;
        private System.Windows.Forms.DataGridViewTextBoxColumn IncomeAmountYTD;
        private System.Windows.Forms.Panel panel7;
        private JALRABEX.Utility.ucMultiFilterValue ucmfJob;
        private JALRABEX.Utility.ccCheckBox chkIncludeClosing;
        private System.Windows.Forms.Panel panel6;

        private JALRABEX.Utility.ccTextBox txtExpense;
        private JALRABEX.Utility.ccTextBox txtCost;
        private JALRABEX.Utility.ccTextBox txtIncome;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.DataGridViewTextBoxColumn ExpenseAccount;
        private System.Windows.Forms.DataGridViewTextBoxColumn ExpenseName;
        private System.Windows.Forms.DataGridViewTextBoxColumn ExpenseAmount;
        private System.Windows.Forms.DataGridViewTextBoxColumn ExpenseAmountYTD;
        private System.Windows.Forms.DataGridViewTextBoxColumn CostAccount;
        private System.Windows.Forms.DataGridViewTextBoxColumn CostName;
        private System.Windows.Forms.DataGridViewTextBoxColumn CostAmount;
        private System.Windows.Forms.DataGridViewTextBoxColumn CostAmountYTD;

        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label label9;
        private JALRABEX.Utility.ucMLSelection ucMLSelection1;
    }
}
