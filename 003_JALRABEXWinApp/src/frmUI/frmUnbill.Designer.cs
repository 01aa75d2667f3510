using JALRABEX.Utility;
using System.Windows.Forms;

namespace JALRABEX.WinApp.frmUI
{
    partial class frmUnbill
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
            this.btnPost = new System.Windows.Forms.Button();
            this.lblPeriod = new System.Windows.Forms.Label();
            this.dtpDate = new JALRABEX.Utility.ccDateTimePicker();
            this.cboChart = new JALRABEX.Utility.ccComboBox();
            this.lblChart = new System.Windows.Forms.Label();
            this.grdPostable = new JALRABEX.Utility.ccDataGridView();
            this.UnbillAcc = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.UnbillDocu = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.UnbillAmt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnGenerate = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.txtTotalPostable = new JALRABEX.Utility.ccTextBox();
            this.tabUnbill = new System.Windows.Forms.TabControl();
            this.pgPostable = new System.Windows.Forms.TabPage();
            this.pgUnpostable = new System.Windows.Forms.TabPage();
            this.grdOutstanding = new JALRABEX.Utility.ccDataGridView();
            this.OutstandAcc = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.OutstandDocu = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.OutstandQty = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.OutstandAmt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.label2 = new System.Windows.Forms.Label();
            this.txtTotalOutstanding = new JALRABEX.Utility.ccTextBox();
            ((System.ComponentModel.ISupportInitialize)(this.grdPostable)).BeginInit();
            this.tabUnbill.SuspendLayout();
            this.pgPostable.SuspendLayout();
            this.pgUnpostable.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdOutstanding)).BeginInit();
            this.SuspendLayout();
            // 
            // btnPost
            // 
            this.btnPost.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnPost.Enabled = false;
            this.btnPost.Location = new System.Drawing.Point(98, 579);
            this.btnPost.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btnPost.Name = "btnPost";
            this.btnPost.Size = new System.Drawing.Size(80, 80);
            this.btnPost.TabIndex = 4;
            this.btnPost.Text = "Step 2 Post";
            this.btnPost.UseVisualStyleBackColor = true;
            this.btnPost.Click += new System.EventHandler(this.btnPost_Click);
            // 
            // lblPeriod
            // 
            this.lblPeriod.AutoSize = true;
            this.lblPeriod.Location = new System.Drawing.Point(12, 14);
            this.lblPeriod.Name = "lblPeriod";
            this.lblPeriod.Size = new System.Drawing.Size(34, 16);
            this.lblPeriod.TabIndex = 33;
            this.lblPeriod.Text = "Date";
            // 
            // dtpDate
            // 
            this.dtpDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpDate.Location = new System.Drawing.Point(83, 9);
            this.dtpDate.Name = "dtpDate";
            this.dtpDate.Size = new System.Drawing.Size(136, 23);
            this.dtpDate.TabIndex = 0;
            this.dtpDate.Value = new System.DateTime(2000, 1, 1, 0, 0, 0, 0);
            // 
            // cboChart
            // 
            this.cboChart.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboChart.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboChart.FormattingEnabled = true;
            this.cboChart.Location = new System.Drawing.Point(392, 11);
            this.cboChart.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cboChart.Name = "cboChart";
            this.cboChart.Size = new System.Drawing.Size(250, 24);
            this.cboChart.TabIndex = 2;
            this.cboChart.Tag = "";
            // 
            // lblChart
            // 
            this.lblChart.Location = new System.Drawing.Point(262, 14);
            this.lblChart.Name = "lblChart";
            this.lblChart.Size = new System.Drawing.Size(101, 16);
            this.lblChart.TabIndex = 39;
            this.lblChart.Text = "Posting A/C";
            // 
            // grdPostable
            // 
            this.grdPostable.AllowUserToAddRows = false;
            this.grdPostable.AllowUserToDeleteRows = false;
            this.grdPostable.AllowUserToResizeColumns = false;
            this.grdPostable.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdPostable.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.UnbillAcc,
            this.UnbillDocu,
            this.UnbillAmt});
            this.grdPostable.DataGridViewMode = default(JALRABEX.Utility.ccDataGridView.DataGridViewModeEnum);
            this.grdPostable.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdPostable.Location = new System.Drawing.Point(3, 3);
            this.grdPostable.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.grdPostable.Name = "grdPostable";
            this.grdPostable.RowHeadersWidth = 4;
            this.grdPostable.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.grdPostable.Size = new System.Drawing.Size(953, 493);
            this.grdPostable.TabIndex = 40;
            // 
            // UnbillAcc
            // 
            this.UnbillAcc.HeaderText = "Account";
            this.UnbillAcc.Name = "UnbillAcc";
            this.UnbillAcc.ReadOnly = true;
            this.UnbillAcc.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // UnbillDocu
            // 
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            this.UnbillDocu.DefaultCellStyle = dataGridViewCellStyle1;
            this.UnbillDocu.HeaderText = "Document";
            this.UnbillDocu.Name = "UnbillDocu";
            this.UnbillDocu.ReadOnly = true;
            this.UnbillDocu.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // UnbillAmt
            // 
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
            this.UnbillAmt.DefaultCellStyle = dataGridViewCellStyle2;
            this.UnbillAmt.HeaderText = "Amount";
            this.UnbillAmt.Name = "UnbillAmt";
            this.UnbillAmt.ReadOnly = true;
            this.UnbillAmt.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // btnGenerate
            // 
            this.btnGenerate.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnGenerate.Location = new System.Drawing.Point(12, 579);
            this.btnGenerate.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnGenerate.Name = "btnGenerate";
            this.btnGenerate.Size = new System.Drawing.Size(80, 80);
            this.btnGenerate.TabIndex = 41;
            this.btnGenerate.Text = "Step 1 Generate";
            this.btnGenerate.UseVisualStyleBackColor = true;
            this.btnGenerate.Click += new System.EventHandler(this.btnGenerate_Click);
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(662, 582);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(87, 16);
            this.label1.TabIndex = 42;
            this.label1.Text = "Total Posting:";
            // 
            // txtTotalPostable
            // 
            this.txtTotalPostable.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.txtTotalPostable.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTotalPostable.Location = new System.Drawing.Point(782, 579);
            this.txtTotalPostable.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtTotalPostable.Name = "txtTotalPostable";
            this.txtTotalPostable.ReadOnly = true;
            this.txtTotalPostable.Size = new System.Drawing.Size(200, 23);
            this.txtTotalPostable.TabIndex = 43;
            this.txtTotalPostable.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtTotalPostable.TextBoxType = default(JALRABEX.Utility.ccTextBox.TextBoxTypeEnum);
            this.txtTotalPostable.TextForeColor = System.Drawing.Color.Empty;
            this.txtTotalPostable.WaterMarkForeColor = System.Drawing.Color.LightGray;
            this.txtTotalPostable.WaterMarkText = "";
            // 
            // tabUnbill
            // 
            this.tabUnbill.Controls.Add(this.pgPostable);
            this.tabUnbill.Controls.Add(this.pgUnpostable);
            this.tabUnbill.Location = new System.Drawing.Point(15, 34);
            this.tabUnbill.Name = "tabUnbill";
            this.tabUnbill.SelectedIndex = 0;
            this.tabUnbill.Size = new System.Drawing.Size(967, 528);
            this.tabUnbill.TabIndex = 44;
            // 
            // pgPostable
            // 
            this.pgPostable.Controls.Add(this.grdPostable);
            this.pgPostable.Location = new System.Drawing.Point(4, 25);
            this.pgPostable.Name = "pgPostable";
            this.pgPostable.Padding = new System.Windows.Forms.Padding(3);
            this.pgPostable.Size = new System.Drawing.Size(959, 499);
            this.pgPostable.TabIndex = 0;
            this.pgPostable.Text = "Posting avaliable";
            this.pgPostable.UseVisualStyleBackColor = true;
            // 
            // pgUnpostable
            // 
            this.pgUnpostable.Controls.Add(this.grdOutstanding);
            this.pgUnpostable.Location = new System.Drawing.Point(4, 25);
            this.pgUnpostable.Name = "pgUnpostable";
            this.pgUnpostable.Padding = new System.Windows.Forms.Padding(3);
            this.pgUnpostable.Size = new System.Drawing.Size(959, 499);
            this.pgUnpostable.TabIndex = 1;
            this.pgUnpostable.Text = "Outstanding";
            this.pgUnpostable.UseVisualStyleBackColor = true;
            // 
            // grdOutstanding
            // 
            this.grdOutstanding.AllowUserToAddRows = false;
            this.grdOutstanding.AllowUserToDeleteRows = false;
            this.grdOutstanding.AllowUserToResizeColumns = false;
            this.grdOutstanding.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdOutstanding.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.OutstandAcc,
            this.OutstandDocu,
            this.OutstandQty,
            this.OutstandAmt});
            this.grdOutstanding.DataGridViewMode = default(JALRABEX.Utility.ccDataGridView.DataGridViewModeEnum);
            this.grdOutstanding.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdOutstanding.Location = new System.Drawing.Point(3, 3);
            this.grdOutstanding.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.grdOutstanding.Name = "grdOutstanding";
            this.grdOutstanding.RowHeadersWidth = 4;
            this.grdOutstanding.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.grdOutstanding.Size = new System.Drawing.Size(953, 493);
            this.grdOutstanding.TabIndex = 41;
            // 
            // OutstandAcc
            // 
            this.OutstandAcc.HeaderText = "Account";
            this.OutstandAcc.Name = "OutstandAcc";
            this.OutstandAcc.ReadOnly = true;
            this.OutstandAcc.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // OutstandDocu
            // 
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            this.OutstandDocu.DefaultCellStyle = dataGridViewCellStyle3;
            this.OutstandDocu.HeaderText = "Document";
            this.OutstandDocu.Name = "OutstandDocu";
            this.OutstandDocu.ReadOnly = true;
            this.OutstandDocu.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // OutstandQty
            // 
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
            this.OutstandQty.DefaultCellStyle = dataGridViewCellStyle4;
            this.OutstandQty.HeaderText = "Qty";
            this.OutstandQty.Name = "OutstandQty";
            this.OutstandQty.ReadOnly = true;
            this.OutstandQty.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // OutstandAmt
            // 
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
            this.OutstandAmt.DefaultCellStyle = dataGridViewCellStyle5;
            this.OutstandAmt.HeaderText = "Amount";
            this.OutstandAmt.Name = "OutstandAmt";
            this.OutstandAmt.ReadOnly = true;
            this.OutstandAmt.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(662, 614);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(114, 16);
            this.label2.TabIndex = 45;
            this.label2.Text = "Total Outstanding:";
            // 
            // txtTotalOutstanding
            // 
            this.txtTotalOutstanding.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.txtTotalOutstanding.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTotalOutstanding.Location = new System.Drawing.Point(782, 611);
            this.txtTotalOutstanding.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtTotalOutstanding.Name = "txtTotalOutstanding";
            this.txtTotalOutstanding.ReadOnly = true;
            this.txtTotalOutstanding.Size = new System.Drawing.Size(200, 23);
            this.txtTotalOutstanding.TabIndex = 46;
            this.txtTotalOutstanding.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtTotalOutstanding.TextBoxType = default(JALRABEX.Utility.ccTextBox.TextBoxTypeEnum);
            this.txtTotalOutstanding.TextForeColor = System.Drawing.Color.Empty;
            this.txtTotalOutstanding.WaterMarkForeColor = System.Drawing.Color.LightGray;
            this.txtTotalOutstanding.WaterMarkText = "";
            // 
            // frmUnbill
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(994, 672);
            this.Controls.Add(this.txtTotalOutstanding);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.tabUnbill);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtTotalPostable);
            this.Controls.Add(this.btnGenerate);
            this.Controls.Add(this.cboChart);
            this.Controls.Add(this.lblChart);
            this.Controls.Add(this.dtpDate);
            this.Controls.Add(this.lblPeriod);
            this.Controls.Add(this.btnPost);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmUnbill";
            this.ShowIcon = false;
            this.Text = "Unbilled Inventory";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmUnbill_FormClosing);
            this.Load += new System.EventHandler(this.Form_Load);
            ((System.ComponentModel.ISupportInitialize)(this.grdPostable)).EndInit();
            this.tabUnbill.ResumeLayout(false);
            this.pgPostable.ResumeLayout(false);
            this.pgUnpostable.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdOutstanding)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Button btnPost;
        private JALRABEX.Utility.ccDateTimePicker dtpDate;
        private System.Windows.Forms.Label lblPeriod;
        private JALRABEX.Utility.ccComboBox cboChart;
        private System.Windows.Forms.Label lblChart;
        private JALRABEX.Utility.ccDataGridView grdPostable;
        private System.Windows.Forms.DataGridViewTextBoxColumn UnbillAcc;
        private System.Windows.Forms.DataGridViewTextBoxColumn UnbillDocu;
        private System.Windows.Forms.DataGridViewTextBoxColumn UnbillAmt;
        private System.Windows.Forms.Button btnGenerate;
        private System.Windows.Forms.Label label1;
        private JALRABEX.Utility.ccTextBox txtTotalPostable;
        private System.Windows.Forms.TabControl tabUnbill;
        private System.Windows.Forms.TabPage pgPostable;
        private System.Windows.Forms.TabPage pgUnpostable;
        private System.Windows.Forms.Label label2;
        private JALRABEX.Utility.ccTextBox txtTotalOutstanding;
        private JALRABEX.Utility.ccDataGridView grdOutstanding;
        private System.Windows.Forms.DataGridViewTextBoxColumn OutstandAcc;
        private System.Windows.Forms.DataGridViewTextBoxColumn OutstandDocu;
        private System.Windows.Forms.DataGridViewTextBoxColumn OutstandQty;
        private System.Windows.Forms.DataGridViewTextBoxColumn OutstandAmt;
    }
}
