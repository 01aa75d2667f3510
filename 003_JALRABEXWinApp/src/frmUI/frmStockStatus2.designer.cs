namespace JALRABEX.WinApp.frmUI
{
    partial class frmStockStatus2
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmStockStatus2));
            this.grdStatus = new JALRABEX.Utility.ccDataGridView();
            this.chkLot = new JALRABEX.Utility.ccCheckBox();
            this.chkWarehouse = new JALRABEX.Utility.ccCheckBox();
            this.chkLocation = new JALRABEX.Utility.ccCheckBox();
            this.btnRefresh = new JALRABEX.Utility.ccButton();
            this.cboCat3 = new JALRABEX.Utility.ccComboBox();
            this.cboCat2 = new JALRABEX.Utility.ccComboBox();
            this.cboCat1 = new JALRABEX.Utility.ccComboBox();
            this.lblItemCategory3 = new System.Windows.Forms.Label();
            this.lblItemCategory2 = new System.Windows.Forms.Label();
            this.lblItemCategory1 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.grdStatus)).BeginInit();
            this.SuspendLayout();
            // 
            // grdStatus
            // 
            this.grdStatus.AllowUserToAddRows = false;
            this.grdStatus.AllowUserToDeleteRows = false;
            this.grdStatus.AllowUserToResizeColumns = false;
            this.grdStatus.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdStatus.DataGridViewMode = JALRABEX.Utility.ccDataGridView.DataGridViewModeEnum.Lock;
            this.grdStatus.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.grdStatus.Location = new System.Drawing.Point(0, 131);
            this.grdStatus.Name = "grdStatus";
            this.grdStatus.ReadOnly = true;
            this.grdStatus.RowHeadersVisible = false;
            this.grdStatus.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.grdStatus.Size = new System.Drawing.Size(394, 240);
            this.grdStatus.TabIndex = 10;
            // 
            // chkLot
            // 
            this.chkLot.AutoSize = true;
            this.chkLot.Location = new System.Drawing.Point(5, 5);
            this.chkLot.Name = "chkLot";
            this.chkLot.Size = new System.Drawing.Size(67, 20);
            this.chkLot.TabIndex = 0;
            this.chkLot.Text = "Lot No.";
            this.chkLot.UseVisualStyleBackColor = true;
            this.chkLot.Click += new System.EventHandler(this.chkLot_Click);
            // 
            // chkWarehouse
            // 
            this.chkWarehouse.AutoSize = true;
            this.chkWarehouse.Location = new System.Drawing.Point(90, 5);
            this.chkWarehouse.Name = "chkWarehouse";
            this.chkWarehouse.Size = new System.Drawing.Size(92, 20);
            this.chkWarehouse.TabIndex = 1;
            this.chkWarehouse.Text = "Warehouse";
            this.chkWarehouse.UseVisualStyleBackColor = true;
            this.chkWarehouse.Click += new System.EventHandler(this.chkWarehouse_Click);
            // 
            // chkLocation
            // 
            this.chkLocation.AutoSize = true;
            this.chkLocation.Location = new System.Drawing.Point(200, 5);
            this.chkLocation.Name = "chkLocation";
            this.chkLocation.Size = new System.Drawing.Size(74, 20);
            this.chkLocation.TabIndex = 2;
            this.chkLocation.Text = "Location";
            this.chkLocation.UseVisualStyleBackColor = true;
            this.chkLocation.Click += new System.EventHandler(this.chkLocation_Click);
            // 
            // btnRefresh
            // 
            this.btnRefresh.Font = new System.Drawing.Font("Tahoma", 6F);
            this.btnRefresh.ImageDisabled = "";
            this.btnRefresh.ImageMouseEnter = "";
            this.btnRefresh.ImageMouseLeave = "";
            this.btnRefresh.Location = new System.Drawing.Point(340, 95);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(49, 28);
            this.btnRefresh.TabIndex = 9;
            this.btnRefresh.Text = "Refresh";
            this.btnRefresh.UseVisualStyleBackColor = true;
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // cboCat3
            // 
            this.cboCat3.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboCat3.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboCat3.FormattingEnabled = true;
            this.cboCat3.Location = new System.Drawing.Point(95, 100);
            this.cboCat3.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cboCat3.Name = "cboCat3";
            this.cboCat3.Size = new System.Drawing.Size(210, 24);
            this.cboCat3.TabIndex = 8;
            // 
            // cboCat2
            // 
            this.cboCat2.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboCat2.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboCat2.FormattingEnabled = true;
            this.cboCat2.Location = new System.Drawing.Point(95, 65);
            this.cboCat2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cboCat2.Name = "cboCat2";
            this.cboCat2.Size = new System.Drawing.Size(210, 24);
            this.cboCat2.TabIndex = 6;
            this.cboCat2.SelectedIndexChanged += new System.EventHandler(this.cboCat2_SelectedIndexChanged);
            // 
            // cboCat1
            // 
            this.cboCat1.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboCat1.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboCat1.FormattingEnabled = true;
            this.cboCat1.Location = new System.Drawing.Point(95, 30);
            this.cboCat1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cboCat1.Name = "cboCat1";
            this.cboCat1.Size = new System.Drawing.Size(210, 24);
            this.cboCat1.TabIndex = 4;
            this.cboCat1.SelectedIndexChanged += new System.EventHandler(this.cboCat1_SelectedIndexChanged);
            // 
            // lblItemCategory3
            // 
            this.lblItemCategory3.Location = new System.Drawing.Point(5, 100);
            this.lblItemCategory3.Name = "lblItemCategory3";
            this.lblItemCategory3.Size = new System.Drawing.Size(90, 23);
            this.lblItemCategory3.TabIndex = 7;
            this.lblItemCategory3.Text = "Category - 3";
            this.lblItemCategory3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblItemCategory2
            // 
            this.lblItemCategory2.Location = new System.Drawing.Point(5, 65);
            this.lblItemCategory2.Name = "lblItemCategory2";
            this.lblItemCategory2.Size = new System.Drawing.Size(90, 23);
            this.lblItemCategory2.TabIndex = 5;
            this.lblItemCategory2.Text = "Category - 2";
            this.lblItemCategory2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblItemCategory1
            // 
            this.lblItemCategory1.Location = new System.Drawing.Point(5, 30);
            this.lblItemCategory1.Name = "lblItemCategory1";
            this.lblItemCategory1.Size = new System.Drawing.Size(90, 23);
            this.lblItemCategory1.TabIndex = 3;
            this.lblItemCategory1.Text = "Category - 1";
            this.lblItemCategory1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // frmStockStatus2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(394, 371);
            this.Controls.Add(this.cboCat3);
            this.Controls.Add(this.cboCat2);
            this.Controls.Add(this.cboCat1);
            this.Controls.Add(this.lblItemCategory3);
            this.Controls.Add(this.lblItemCategory2);
            this.Controls.Add(this.lblItemCategory1);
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
            this.Name = "frmStockStatus2";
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
        private JALRABEX.Utility.ccComboBox cboCat3;
        private JALRABEX.Utility.ccComboBox cboCat2;
        private JALRABEX.Utility.ccComboBox cboCat1;
        private System.Windows.Forms.Label lblItemCategory3;
        private System.Windows.Forms.Label lblItemCategory2;
        private System.Windows.Forms.Label lblItemCategory1;
    }
}
