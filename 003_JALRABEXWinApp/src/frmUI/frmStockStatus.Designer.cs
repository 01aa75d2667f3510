namespace JALRABEX.WinApp.frmUI
{
    partial class frmStockStatus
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmStockStatus));
            this.grdStatus = new JALRABEX.Utility.ccDataGridView();
            this.chkLot = new JALRABEX.Utility.ccCheckBox();
            this.chkWarehouse = new JALRABEX.Utility.ccCheckBox();
            this.chkLocation = new JALRABEX.Utility.ccCheckBox();
            this.btnRefresh = new JALRABEX.Utility.ccButton();
            ((System.ComponentModel.ISupportInitialize)(this.grdStatus)).BeginInit();
            this.SuspendLayout();
            this.grdStatus.AllowUserToAddRows = false;
            this.grdStatus.AllowUserToDeleteRows = false;
            this.grdStatus.AllowUserToResizeColumns = false;
            this.grdStatus.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdStatus.DataGridViewMode = JALRABEX.Utility.ccDataGridView.DataGridViewModeEnum.Lock;
            this.grdStatus.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.grdStatus.Location = new System.Drawing.Point(0, 31);
            this.grdStatus.Name = "grdStatus";
            this.grdStatus.ReadOnly = true;
            this.grdStatus.RowHeadersVisible = false;
            this.grdStatus.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.grdStatus.Size = new System.Drawing.Size(394, 240);
            this.grdStatus.TabIndex = 24;
            this.chkLot.AutoSize = true;
            this.chkLot.Location = new System.Drawing.Point(5, 5);
            this.chkLot.Name = "chkLot";
            this.chkLot.Size = new System.Drawing.Size(67, 20);
            this.chkLot.TabIndex = 25;
            this.chkLot.Text = "Lot No.";
            this.chkLot.UseVisualStyleBackColor = true;
            this.chkLot.Click += new System.EventHandler(this.chkLot_Click);
            this.chkWarehouse.AutoSize = true;
            this.chkWarehouse.Location = new System.Drawing.Point(90, 5);
            this.chkWarehouse.Name = "chkWarehouse";
            this.chkWarehouse.Size = new System.Drawing.Size(92, 20);
            this.chkWarehouse.TabIndex = 26;
            this.chkWarehouse.Text = "Warehouse";
            this.chkWarehouse.UseVisualStyleBackColor = true;
            this.chkWarehouse.Click += new System.EventHandler(this.chkWarehouse_Click);
            this.chkLocation.AutoSize = true;
            this.chkLocation.Location = new System.Drawing.Point(200, 5);
            this.chkLocation.Name = "chkLocation";
            this.chkLocation.Size = new System.Drawing.Size(74, 20);
            this.chkLocation.TabIndex = 27;
            this.chkLocation.Text = "Location";
            this.chkLocation.UseVisualStyleBackColor = true;
            this.chkLocation.Click += new System.EventHandler(this.chkLocation_Click);
            this.btnRefresh.Font = new System.Drawing.Font("Tahoma", 6F);
            this.btnRefresh.ImageDisabled = "";
            this.btnRefresh.ImageMouseEnter = "";
            this.btnRefresh.ImageMouseLeave = "";
            this.btnRefresh.Location = new System.Drawing.Point(345, 1);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(49, 28);
            this.btnRefresh.TabIndex = 28;
            this.btnRefresh.Text = "Refresh";
            this.btnRefresh.UseVisualStyleBackColor = true;
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(394, 271);
            this.Controls.Add(this.btnRefresh);
            this.Controls.Add(this.chkLocation);
            this.Controls.Add(this.chkWarehouse);
            this.Controls.Add(this.chkLot);
            this.Controls.Add(this.grdStatus);
            this.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmStockStatus";
            this.ShowIcon = false;
            this.Text = "Low Stock";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmStockStatus_FormClosing);
            this.Load += new System.EventHandler(this.Form_Load);
            ((System.ComponentModel.ISupportInitialize)(this.grdStatus)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private JALRABEX.Utility.ccDataGridView grdStatus;
        private JALRABEX.Utility.ccCheckBox chkLot;
        private JALRABEX.Utility.ccCheckBox chkWarehouse;
        private JALRABEX.Utility.ccCheckBox chkLocation;
        private JALRABEX.Utility.ccButton btnRefresh;
    }
}
