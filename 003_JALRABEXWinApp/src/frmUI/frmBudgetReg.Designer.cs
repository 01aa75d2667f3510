namespace JALRABEX.WinApp.frmUI {
    partial class frmBudgetReg {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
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
            this.grpEntry = new System.Windows.Forms.GroupBox();
            this.dtpPeriod = new JALRABEX.Utility.ccDateTimePicker();
            this.cboMonth = new JALRABEX.Utility.ccComboBox();
            this.cboJob = new JALRABEX.Utility.ccComboBox();
            this.lblJob = new System.Windows.Forms.Label();
            this.cboBudget = new JALRABEX.Utility.ccComboBox();
            this.lblPeriod = new System.Windows.Forms.Label();
            this.lblCode = new System.Windows.Forms.Label();
            this.ucAuditInfo = new JALRABEX.Utility.ucAuditInfo();
            this.grdDetail = new JALRABEX.Utility.ccDataGridView();
            this.DetailAccount = new JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxColumn();
            this.DetailMonth01 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DetailMonth02 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DetailMonth03 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DetailMonth04 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DetailMonth05 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DetailMonth06 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DetailMonth07 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DetailMonth08 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DetailMonth09 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DetailMonth10 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DetailMonth11 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DetailMonth12 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cboCategory = new JALRABEX.Utility.ccComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.tpgDetail.SuspendLayout();
            this.grpEntry.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdDetail)).BeginInit();
            this.SuspendLayout();
            // 
            // tpgDetail
            // 
            this.tpgDetail.Controls.Add(this.cboCategory);
            this.tpgDetail.Controls.Add(this.label1);
            this.tpgDetail.Controls.Add(this.grdDetail);
            this.tpgDetail.Controls.Add(this.ucAuditInfo);
            this.tpgDetail.Controls.Add(this.grpEntry);
            this.tpgDetail.Location = new System.Drawing.Point(4, 28);
            this.tpgDetail.Size = new System.Drawing.Size(984, 715);
            this.tpgDetail.Controls.SetChildIndex(this.grpEntry, 0);
            this.tpgDetail.Controls.SetChildIndex(this.ucAuditInfo, 0);
            this.tpgDetail.Controls.SetChildIndex(this.grdDetail, 0);
            this.tpgDetail.Controls.SetChildIndex(this.label1, 0);
            this.tpgDetail.Controls.SetChildIndex(this.cboCategory, 0);
            // 
            // grpEntry
            // 
            this.grpEntry.Controls.Add(this.dtpPeriod);
            this.grpEntry.Controls.Add(this.cboMonth);
            this.grpEntry.Controls.Add(this.cboJob);
            this.grpEntry.Controls.Add(this.lblJob);
            this.grpEntry.Controls.Add(this.cboBudget);
            this.grpEntry.Controls.Add(this.lblPeriod);
            this.grpEntry.Controls.Add(this.lblCode);
            this.grpEntry.Location = new System.Drawing.Point(5, 5);
            this.grpEntry.Margin = new System.Windows.Forms.Padding(0);
            this.grpEntry.Name = "grpEntry";
            this.grpEntry.Padding = new System.Windows.Forms.Padding(0);
            this.grpEntry.Size = new System.Drawing.Size(383, 112);
            this.grpEntry.TabIndex = 0;
            this.grpEntry.TabStop = false;
            // 
            // dtpPeriod
            // 
            this.dtpPeriod.CustomFormat = "MMMM, yyyy";
            this.dtpPeriod.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpPeriod.Location = new System.Drawing.Point(100, 46);
            this.dtpPeriod.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.dtpPeriod.Name = "dtpPeriod";
            this.dtpPeriod.ShowUpDown = true;
            this.dtpPeriod.Size = new System.Drawing.Size(135, 23);
            this.dtpPeriod.TabIndex = 1;
            this.dtpPeriod.Value = new System.DateTime(2000, 1, 1, 0, 0, 0, 0);
            // 
            // cboMonth
            // 
            this.cboMonth.FormattingEnabled = true;
            this.cboMonth.Location = new System.Drawing.Point(269, 48);
            this.cboMonth.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cboMonth.Name = "cboMonth";
            this.cboMonth.Size = new System.Drawing.Size(91, 24);
            this.cboMonth.TabIndex = 2;
            this.cboMonth.SelectedIndexChanged += new System.EventHandler(this.cboMonth_SelectedIndexChanged);
            // 
            // cboJob
            // 
            this.cboJob.FormattingEnabled = true;
            this.cboJob.Location = new System.Drawing.Point(100, 76);
            this.cboJob.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cboJob.Name = "cboJob";
            this.cboJob.Size = new System.Drawing.Size(260, 24);
            this.cboJob.TabIndex = 3;
            // 
            // lblJob
            // 
            this.lblJob.Location = new System.Drawing.Point(20, 79);
            this.lblJob.Name = "lblJob";
            this.lblJob.Size = new System.Drawing.Size(80, 16);
            this.lblJob.TabIndex = 9;
            this.lblJob.Text = "Job";
            // 
            // cboBudget
            // 
            this.cboBudget.FormattingEnabled = true;
            this.cboBudget.Location = new System.Drawing.Point(100, 17);
            this.cboBudget.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cboBudget.Name = "cboBudget";
            this.cboBudget.Size = new System.Drawing.Size(260, 24);
            this.cboBudget.TabIndex = 0;
            // 
            // lblPeriod
            // 
            this.lblPeriod.Location = new System.Drawing.Point(20, 51);
            this.lblPeriod.Name = "lblPeriod";
            this.lblPeriod.Size = new System.Drawing.Size(80, 16);
            this.lblPeriod.TabIndex = 7;
            this.lblPeriod.Text = "Period";
            // 
            // lblCode
            // 
            this.lblCode.Location = new System.Drawing.Point(20, 20);
            this.lblCode.Name = "lblCode";
            this.lblCode.Size = new System.Drawing.Size(80, 16);
            this.lblCode.TabIndex = 5;
            this.lblCode.Text = "Code *";
            // 
            // ucAuditInfo
            // 
            this.ucAuditInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ucAuditInfo.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ucAuditInfo.Location = new System.Drawing.Point(648, 6);
            this.ucAuditInfo.Name = "ucAuditInfo";
            this.ucAuditInfo.Size = new System.Drawing.Size(320, 100);
            this.ucAuditInfo.TabIndex = 2;
            // 
            // grdDetail
            // 
            this.grdDetail.AllowUserToResizeColumns = false;
            this.grdDetail.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grdDetail.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdDetail.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.DetailAccount,
            this.DetailMonth01,
            this.DetailMonth02,
            this.DetailMonth03,
            this.DetailMonth04,
            this.DetailMonth05,
            this.DetailMonth06,
            this.DetailMonth07,
            this.DetailMonth08,
            this.DetailMonth09,
            this.DetailMonth10,
            this.DetailMonth11,
            this.DetailMonth12});
            this.grdDetail.DataGridViewMode = JALRABEX.Utility.ccDataGridView.DataGridViewModeEnum.Lock;
            this.grdDetail.Location = new System.Drawing.Point(8, 153);
            this.grdDetail.Name = "grdDetail";
            this.grdDetail.Size = new System.Drawing.Size(960, 408);
            this.grdDetail.TabIndex = 1;
            this.grdDetail.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdDetail_CellValueChanged);
            this.grdDetail.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdDetail_CellEndEdit);
            // 
            // DetailAccount
            // 
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            this.DetailAccount.DefaultCellStyle = dataGridViewCellStyle2;
            this.DetailAccount.DropDownWidth = 200;
            this.DetailAccount.HeaderText = "Account";
            this.DetailAccount.Name = "DetailAccount";
            this.DetailAccount.ListItemString = null;
            // 
            // DetailMonth01
            // 
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopCenter;
            this.DetailMonth01.DefaultCellStyle = dataGridViewCellStyle3;
            this.DetailMonth01.HeaderText = "1st Month";
            this.DetailMonth01.Name = "DetailMonth01";
            this.DetailMonth01.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // DetailMonth02
            // 
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopCenter;
            this.DetailMonth02.DefaultCellStyle = dataGridViewCellStyle4;
            this.DetailMonth02.HeaderText = "2nd Month";
            this.DetailMonth02.Name = "DetailMonth02";
            this.DetailMonth02.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // DetailMonth03
            // 
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopCenter;
            this.DetailMonth03.DefaultCellStyle = dataGridViewCellStyle5;
            this.DetailMonth03.HeaderText = "3rd Month";
            this.DetailMonth03.Name = "DetailMonth03";
            this.DetailMonth03.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // DetailMonth04
            // 
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopCenter;
            this.DetailMonth04.DefaultCellStyle = dataGridViewCellStyle6;
            this.DetailMonth04.HeaderText = "4th Month";
            this.DetailMonth04.Name = "DetailMonth04";
            this.DetailMonth04.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // DetailMonth05
            // 
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopCenter;
            this.DetailMonth05.DefaultCellStyle = dataGridViewCellStyle7;
            this.DetailMonth05.HeaderText = "5th Month";
            this.DetailMonth05.Name = "DetailMonth05";
            this.DetailMonth05.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // DetailMonth06
            // 
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopCenter;
            this.DetailMonth06.DefaultCellStyle = dataGridViewCellStyle8;
            this.DetailMonth06.HeaderText = "6th Month";
            this.DetailMonth06.Name = "DetailMonth06";
            this.DetailMonth06.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // DetailMonth07
            // 
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopCenter;
            this.DetailMonth07.DefaultCellStyle = dataGridViewCellStyle9;
            this.DetailMonth07.HeaderText = "7th Month";
            this.DetailMonth07.Name = "DetailMonth07";
            this.DetailMonth07.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // DetailMonth08
            // 
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopCenter;
            this.DetailMonth08.DefaultCellStyle = dataGridViewCellStyle10;
            this.DetailMonth08.HeaderText = "8th Month";
            this.DetailMonth08.Name = "DetailMonth08";
            this.DetailMonth08.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // DetailMonth09
            // 
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopCenter;
            this.DetailMonth09.DefaultCellStyle = dataGridViewCellStyle11;
            this.DetailMonth09.HeaderText = "9th month";
            this.DetailMonth09.Name = "DetailMonth09";
            this.DetailMonth09.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // DetailMonth10
            // 
            dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopCenter;
            this.DetailMonth10.DefaultCellStyle = dataGridViewCellStyle12;
            this.DetailMonth10.HeaderText = "10th Month";
            this.DetailMonth10.Name = "DetailMonth10";
            this.DetailMonth10.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // DetailMonth11
            // 
            dataGridViewCellStyle13.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopCenter;
            this.DetailMonth11.DefaultCellStyle = dataGridViewCellStyle13;
            this.DetailMonth11.HeaderText = "11th Month";
            this.DetailMonth11.Name = "DetailMonth11";
            this.DetailMonth11.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // DetailMonth12
            // 
            dataGridViewCellStyle14.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopCenter;
            this.DetailMonth12.DefaultCellStyle = dataGridViewCellStyle14;
            this.DetailMonth12.HeaderText = "12th Month";
            this.DetailMonth12.Name = "DetailMonth12";
            this.DetailMonth12.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // cboCategory
            // 
            this.cboCategory.FormattingEnabled = true;
            this.cboCategory.Location = new System.Drawing.Point(105, 122);
            this.cboCategory.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cboCategory.Name = "cboCategory";
            this.cboCategory.Size = new System.Drawing.Size(260, 24);
            this.cboCategory.TabIndex = 1003;
            this.cboCategory.SelectedIndexChanged += new System.EventHandler(this.cboCategory_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(25, 125);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(80, 16);
            this.label1.TabIndex = 1004;
            this.label1.Text = "Category";
            // 
            // frmBudgetReg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(984, 662);
            this.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.Name = "frmBudgetReg";
            this.Text = "Budget Registration (Enhanced Version)";
            this.Load += new System.EventHandler(this.Form_Load);
            this.tpgDetail.ResumeLayout(false);
            this.grpEntry.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdDetail)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox grpEntry;
        private JALRABEX.Utility.ccDateTimePicker dtpPeriod;
        private System.Windows.Forms.Label lblPeriod;
        private System.Windows.Forms.Label lblCode;
        private JALRABEX.Utility.ucAuditInfo ucAuditInfo;
        private JALRABEX.Utility.ccDataGridView grdDetail;
        private JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxColumn DetailAccount;
        private System.Windows.Forms.DataGridViewTextBoxColumn DetailMonth01;
        private System.Windows.Forms.DataGridViewTextBoxColumn DetailMonth02;
        private System.Windows.Forms.DataGridViewTextBoxColumn DetailMonth03;
        private System.Windows.Forms.DataGridViewTextBoxColumn DetailMonth04;
        private System.Windows.Forms.DataGridViewTextBoxColumn DetailMonth05;
        private System.Windows.Forms.DataGridViewTextBoxColumn DetailMonth06;
        private System.Windows.Forms.DataGridViewTextBoxColumn DetailMonth07;
        private System.Windows.Forms.DataGridViewTextBoxColumn DetailMonth08;
        private System.Windows.Forms.DataGridViewTextBoxColumn DetailMonth09;
        private System.Windows.Forms.DataGridViewTextBoxColumn DetailMonth10;
        private System.Windows.Forms.DataGridViewTextBoxColumn DetailMonth11;
        private System.Windows.Forms.DataGridViewTextBoxColumn DetailMonth12;
        private JALRABEX.Utility.ccComboBox cboBudget;
        private JALRABEX.Utility.ccComboBox cboJob;
        private System.Windows.Forms.Label lblJob;
        private JALRABEX.Utility.ccComboBox cboMonth;
        private JALRABEX.Utility.ccComboBox cboCategory;
        private System.Windows.Forms.Label label1;


    }
}
