namespace JALRABEX.WinApp
{
    partial class frmRptDialog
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmRptDialog));
            this.btnPrint = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.grdSort = new JALRABEX.Utility.ccDataGridView();
            this.SortBy = new JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxColumn();
            this.SortOrder = new JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxColumn();
            this.btnDown = new System.Windows.Forms.Button();
            this.btnUp = new System.Windows.Forms.Button();
            this.btnExport = new System.Windows.Forms.Button();
            this.pDescription = new System.Windows.Forms.FlowLayoutPanel();
            this.pnlFormated = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.grdSort)).BeginInit();
            this.SuspendLayout();
            // 
            // btnPrint
            // 
            this.btnPrint.Location = new System.Drawing.Point(630, 340);
            this.btnPrint.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(80, 80);
            this.btnPrint.TabIndex = 2;
            this.btnPrint.Text = "Print";
            this.btnPrint.UseVisualStyleBackColor = true;
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(730, 340);
            this.btnCancel.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 80);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // grdSort
            // 
            this.grdSort.AllowUserToResizeColumns = false;
            this.grdSort.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdSort.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.SortBy,
            this.SortOrder});
            this.grdSort.DataGridViewMode = JALRABEX.Utility.ccDataGridView.DataGridViewModeEnum.Lock;
            this.grdSort.Location = new System.Drawing.Point(508, 12);
            this.grdSort.Name = "grdSort";
            this.grdSort.RowHeadersWidth = 30;
            this.grdSort.Size = new System.Drawing.Size(302, 321);
            this.grdSort.TabIndex = 1007;
            this.grdSort.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.grdSort_RowsAdded);
            // 
            // SortBy
            // 
            this.SortBy.DropDownWidth = 200;
            this.SortBy.HeaderText = "Sort By";
            this.SortBy.ListItemString = null;
            this.SortBy.Name = "SortBy";
            // 
            // SortOrder
            // 
            this.SortOrder.DropDownWidth = 200;
            this.SortOrder.HeaderText = "Order";
            this.SortOrder.ListItemString = null;
            this.SortOrder.Name = "SortOrder";
            // 
            // btnDown
            // 
            this.btnDown.Location = new System.Drawing.Point(481, 37);
            this.btnDown.Name = "btnDown";
            this.btnDown.Size = new System.Drawing.Size(25, 25);
            this.btnDown.TabIndex = 1009;
            this.btnDown.Text = "˅";
            this.btnDown.UseVisualStyleBackColor = true;
            this.btnDown.Click += new System.EventHandler(this.btnDown_Click);
            // 
            // btnUp
            // 
            this.btnUp.Location = new System.Drawing.Point(481, 12);
            this.btnUp.Name = "btnUp";
            this.btnUp.Size = new System.Drawing.Size(25, 25);
            this.btnUp.TabIndex = 1008;
            this.btnUp.Text = "˄";
            this.btnUp.UseVisualStyleBackColor = true;
            this.btnUp.Click += new System.EventHandler(this.btnUp_Click);
            // 
            // btnExport
            // 
            this.btnExport.Location = new System.Drawing.Point(508, 340);
            this.btnExport.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(80, 80);
            this.btnExport.TabIndex = 1010;
            this.btnExport.Text = "Data Export";
            this.btnExport.UseVisualStyleBackColor = true;
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // pDescription
            // 
            this.pDescription.AutoScroll = true;
            this.pDescription.BackColor = System.Drawing.Color.Transparent;
            this.pDescription.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.pDescription.Location = new System.Drawing.Point(12, 353);
            this.pDescription.Name = "pDescription";
            this.pDescription.Size = new System.Drawing.Size(465, 67);
            this.pDescription.TabIndex = 1011;
            // 
            // pnlFormated
            // 
            this.pnlFormated.AutoScrollMargin = new System.Drawing.Size(1, 1);
            this.pnlFormated.Location = new System.Drawing.Point(12, 12);
            this.pnlFormated.Name = "pnlFormated";
            this.pnlFormated.Size = new System.Drawing.Size(465, 335);
            this.pnlFormated.TabIndex = 1012;
            // 
            // frmRptDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(824, 432);
            this.ControlBox = false;
            this.Controls.Add(this.pnlFormated);
            this.Controls.Add(this.pDescription);
            this.Controls.Add(this.btnExport);
            this.Controls.Add(this.btnDown);
            this.Controls.Add(this.btnUp);
            this.Controls.Add(this.grdSort);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnPrint);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmRptDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Report Printing";
            this.Load += new System.EventHandler(this.frmRptDialog_Load);
            ((System.ComponentModel.ISupportInitialize)(this.grdSort)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button btnPrint;
        private System.Windows.Forms.Button btnCancel;
        private JALRABEX.Utility.ccDataGridView grdSort;
        private JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxColumn SortBy;
        private JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxColumn SortOrder;
        private System.Windows.Forms.Button btnDown;
        private System.Windows.Forms.Button btnUp;
        private System.Windows.Forms.Button btnExport;
        private System.Windows.Forms.FlowLayoutPanel pDescription;
        private System.Windows.Forms.Panel pnlFormated;
    }
}
