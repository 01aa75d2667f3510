namespace JALRABEX.WinApp.frmUI
{
    partial class frmItemDialog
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmItemDialog));
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.grpFilter = new System.Windows.Forms.GroupBox();
            this.txtLocation = new JALRABEX.Utility.ccTextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtWarehouse = new JALRABEX.Utility.ccTextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtLot = new JALRABEX.Utility.ccTextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txtItem = new JALRABEX.Utility.ccTextBox();
            this.lblItem = new System.Windows.Forms.Label();
            this.chkZeroStock = new JALRABEX.Utility.ccCheckBox();
            this.grdStock = new JALRABEX.Utility.ccDataGridView();
            this.btnRefresh = new System.Windows.Forms.Button();
            this.txtTotal = new JALRABEX.Utility.ccTextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtPO = new JALRABEX.Utility.ccTextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txtBal = new JALRABEX.Utility.ccTextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.StockItem = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.StockDescription = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.StockLot = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.StockQty = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.StockDOQty = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.StockBalQty = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cStockUnit = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cStockCost = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.StockWarehouse = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.StockLocation = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.grpFilter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdStock)).BeginInit();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(503, 414);
            this.btnOK.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(80, 80);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(602, 414);
            this.btnCancel.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 80);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // grpFilter
            // 
            this.grpFilter.BackColor = System.Drawing.Color.Transparent;
            this.grpFilter.Controls.Add(this.txtLocation);
            this.grpFilter.Controls.Add(this.label2);
            this.grpFilter.Controls.Add(this.txtWarehouse);
            this.grpFilter.Controls.Add(this.label3);
            this.grpFilter.Controls.Add(this.txtLot);
            this.grpFilter.Controls.Add(this.label1);
            this.grpFilter.Controls.Add(this.txtItem);
            this.grpFilter.Controls.Add(this.lblItem);
            this.grpFilter.Controls.Add(this.chkZeroStock);
            this.grpFilter.Location = new System.Drawing.Point(12, 12);
            this.grpFilter.Name = "grpFilter";
            this.grpFilter.Size = new System.Drawing.Size(670, 90);
            this.grpFilter.TabIndex = 4;
            this.grpFilter.TabStop = false;
            this.grpFilter.Text = "Filter";
            // 
            // txtLocation
            // 
            this.txtLocation.Location = new System.Drawing.Point(350, 57);
            this.txtLocation.Name = "txtLocation";
            this.txtLocation.Size = new System.Drawing.Size(150, 23);
            this.txtLocation.TabIndex = 3;
            this.txtLocation.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Normal;
            this.txtLocation.TextForeColor = System.Drawing.Color.Empty;
            this.txtLocation.WaterMarkForeColor = System.Drawing.Color.LightGray;
            this.txtLocation.WaterMarkText = "";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Location = new System.Drawing.Point(270, 60);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(55, 16);
            this.label2.TabIndex = 17;
            this.label2.Text = "Location";
            // 
            // txtWarehouse
            // 
            this.txtWarehouse.Location = new System.Drawing.Point(350, 22);
            this.txtWarehouse.Name = "txtWarehouse";
            this.txtWarehouse.Size = new System.Drawing.Size(150, 23);
            this.txtWarehouse.TabIndex = 2;
            this.txtWarehouse.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Normal;
            this.txtWarehouse.TextForeColor = System.Drawing.Color.Empty;
            this.txtWarehouse.WaterMarkForeColor = System.Drawing.Color.LightGray;
            this.txtWarehouse.WaterMarkText = "";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Location = new System.Drawing.Point(270, 25);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(73, 16);
            this.label3.TabIndex = 15;
            this.label3.Text = "Warehouse";
            // 
            // txtLot
            // 
            this.txtLot.Location = new System.Drawing.Point(74, 57);
            this.txtLot.Name = "txtLot";
            this.txtLot.Size = new System.Drawing.Size(150, 23);
            this.txtLot.TabIndex = 1;
            this.txtLot.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Normal;
            this.txtLot.TextForeColor = System.Drawing.Color.Empty;
            this.txtLot.WaterMarkForeColor = System.Drawing.Color.LightGray;
            this.txtLot.WaterMarkText = "";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Location = new System.Drawing.Point(20, 60);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(48, 16);
            this.label1.TabIndex = 13;
            this.label1.Text = "Lot No.";
            // 
            // txtItem
            // 
            this.txtItem.Location = new System.Drawing.Point(74, 22);
            this.txtItem.Name = "txtItem";
            this.txtItem.Size = new System.Drawing.Size(150, 23);
            this.txtItem.TabIndex = 0;
            this.txtItem.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Normal;
            this.txtItem.TextForeColor = System.Drawing.Color.Empty;
            this.txtItem.WaterMarkForeColor = System.Drawing.Color.LightGray;
            this.txtItem.WaterMarkText = "";
            // 
            // lblItem
            // 
            this.lblItem.AutoSize = true;
            this.lblItem.BackColor = System.Drawing.Color.Transparent;
            this.lblItem.Location = new System.Drawing.Point(20, 25);
            this.lblItem.Name = "lblItem";
            this.lblItem.Size = new System.Drawing.Size(34, 16);
            this.lblItem.TabIndex = 11;
            this.lblItem.Text = "Item";
            // 
            // chkZeroStock
            // 
            this.chkZeroStock.AutoSize = true;
            this.chkZeroStock.Location = new System.Drawing.Point(520, 24);
            this.chkZeroStock.Name = "chkZeroStock";
            this.chkZeroStock.Size = new System.Drawing.Size(133, 20);
            this.chkZeroStock.TabIndex = 18;
            this.chkZeroStock.Text = "Include Zero Stock";
            this.chkZeroStock.UseVisualStyleBackColor = true;
            // 
            // grdStock
            // 
            this.grdStock.AllowUserToAddRows = false;
            this.grdStock.AllowUserToDeleteRows = false;
            this.grdStock.AllowUserToResizeColumns = false;
            this.grdStock.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grdStock.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCellsExceptHeaders;
            this.grdStock.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdStock.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.StockItem,
            this.StockDescription,
            this.StockLot,
            this.StockQty,
            this.StockDOQty,
            this.StockBalQty,
            this.cStockUnit,
            this.cStockCost,
            this.StockWarehouse,
            this.StockLocation});
            this.grdStock.DataGridViewMode = JALRABEX.Utility.ccDataGridView.DataGridViewModeEnum.Lock;
            this.grdStock.Location = new System.Drawing.Point(0, 109);
            this.grdStock.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.grdStock.Name = "grdStock";
            this.grdStock.ReadOnly = true;
            this.grdStock.RowHeadersVisible = false;
            this.grdStock.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.grdStock.Size = new System.Drawing.Size(694, 302);
            this.grdStock.TabIndex = 5;
            this.grdStock.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdStock_CellDoubleClick);
            // 
            // btnRefresh
            // 
            this.btnRefresh.Location = new System.Drawing.Point(12, 414);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(80, 80);
            this.btnRefresh.TabIndex = 6;
            this.btnRefresh.Text = "Refresh";
            this.btnRefresh.UseVisualStyleBackColor = true;
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // txtTotal
            // 
            this.txtTotal.Location = new System.Drawing.Point(345, 415);
            this.txtTotal.Name = "txtTotal";
            this.txtTotal.ReadOnly = true;
            this.txtTotal.Size = new System.Drawing.Size(150, 23);
            this.txtTotal.TabIndex = 12;
            this.txtTotal.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtTotal.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Normal;
            this.txtTotal.TextForeColor = System.Drawing.Color.Empty;
            this.txtTotal.WaterMarkForeColor = System.Drawing.Color.LightGray;
            this.txtTotal.WaterMarkText = "";
            // 
            // label4
            // 
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Location = new System.Drawing.Point(215, 415);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(125, 23);
            this.label4.TabIndex = 13;
            this.label4.Text = "Total Quantity :";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtPO
            // 
            this.txtPO.Location = new System.Drawing.Point(345, 475);
            this.txtPO.Name = "txtPO";
            this.txtPO.ReadOnly = true;
            this.txtPO.Size = new System.Drawing.Size(150, 23);
            this.txtPO.TabIndex = 14;
            this.txtPO.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtPO.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Normal;
            this.txtPO.TextForeColor = System.Drawing.Color.Empty;
            this.txtPO.WaterMarkForeColor = System.Drawing.Color.LightGray;
            this.txtPO.WaterMarkText = "";
            // 
            // label5
            // 
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Location = new System.Drawing.Point(215, 475);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(125, 23);
            this.label5.TabIndex = 15;
            this.label5.Text = "PO Quantity :";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtBal
            // 
            this.txtBal.Location = new System.Drawing.Point(345, 445);
            this.txtBal.Name = "txtBal";
            this.txtBal.ReadOnly = true;
            this.txtBal.Size = new System.Drawing.Size(150, 23);
            this.txtBal.TabIndex = 16;
            this.txtBal.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtBal.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Normal;
            this.txtBal.TextForeColor = System.Drawing.Color.Empty;
            this.txtBal.WaterMarkForeColor = System.Drawing.Color.LightGray;
            this.txtBal.WaterMarkText = "";
            // 
            // label6
            // 
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.label6.Location = new System.Drawing.Point(215, 445);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(125, 23);
            this.label6.TabIndex = 17;
            this.label6.Text = "Total Bal Quantity :";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // StockItem
            // 
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            this.StockItem.DefaultCellStyle = dataGridViewCellStyle1;
            this.StockItem.HeaderText = "Item";
            this.StockItem.Name = "StockItem";
            this.StockItem.ReadOnly = true;
            // 
            // StockDescription
            // 
            this.StockDescription.HeaderText = "Description";
            this.StockDescription.Name = "StockDescription";
            this.StockDescription.ReadOnly = true;
            this.StockDescription.Visible = false;
            // 
            // StockLot
            // 
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            this.StockLot.DefaultCellStyle = dataGridViewCellStyle2;
            this.StockLot.HeaderText = "Lot No.";
            this.StockLot.Name = "StockLot";
            this.StockLot.ReadOnly = true;
            // 
            // StockQty
            // 
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopCenter;
            this.StockQty.DefaultCellStyle = dataGridViewCellStyle3;
            this.StockQty.HeaderText = "Quantity";
            this.StockQty.Name = "StockQty";
            this.StockQty.ReadOnly = true;
            // 
            // StockDOQty
            // 
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopCenter;
            this.StockDOQty.DefaultCellStyle = dataGridViewCellStyle4;
            this.StockDOQty.HeaderText = "DO Quantity";
            this.StockDOQty.Name = "StockDOQty";
            this.StockDOQty.ReadOnly = true;
            // 
            // StockBalQty
            // 
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopCenter;
            this.StockBalQty.DefaultCellStyle = dataGridViewCellStyle5;
            this.StockBalQty.HeaderText = "Balance Quantity";
            this.StockBalQty.Name = "StockBalQty";
            this.StockBalQty.ReadOnly = true;
            // 
            // cStockUnit
            // 
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopCenter;
            this.cStockUnit.DefaultCellStyle = dataGridViewCellStyle6;
            this.cStockUnit.HeaderText = "Unit Cost";
            this.cStockUnit.Name = "cStockUnit";
            this.cStockUnit.ReadOnly = true;
            // 
            // cStockCost
            // 
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
            this.cStockCost.DefaultCellStyle = dataGridViewCellStyle7;
            this.cStockCost.HeaderText = "Cost";
            this.cStockCost.Name = "cStockCost";
            this.cStockCost.ReadOnly = true;
            // 
            // StockWarehouse
            // 
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopCenter;
            this.StockWarehouse.DefaultCellStyle = dataGridViewCellStyle8;
            this.StockWarehouse.HeaderText = "Warehouse";
            this.StockWarehouse.Name = "StockWarehouse";
            this.StockWarehouse.ReadOnly = true;
            // 
            // StockLocation
            // 
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopCenter;
            this.StockLocation.DefaultCellStyle = dataGridViewCellStyle9;
            this.StockLocation.HeaderText = "Location";
            this.StockLocation.Name = "StockLocation";
            this.StockLocation.ReadOnly = true;
            // 
            // frmItemDialog
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(694, 507);
            this.ControlBox = false;
            this.Controls.Add(this.txtBal);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.txtPO);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.txtTotal);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.btnRefresh);
            this.Controls.Add(this.grpFilter);
            this.Controls.Add(this.grdStock);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmItemDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Search";
            this.Load += new System.EventHandler(this.frmItemDialog_Load);
            this.grpFilter.ResumeLayout(false);
            this.grpFilter.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdStock)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.GroupBox grpFilter;
        private JALRABEX.Utility.ccTextBox txtLocation;
        private System.Windows.Forms.Label label2;
        private JALRABEX.Utility.ccTextBox txtWarehouse;
        private System.Windows.Forms.Label label3;
        private JALRABEX.Utility.ccTextBox txtLot;
        private System.Windows.Forms.Label label1;
        private JALRABEX.Utility.ccTextBox txtItem;
        private System.Windows.Forms.Label lblItem;
        private JALRABEX.Utility.ccCheckBox chkZeroStock;
        private JALRABEX.Utility.ccDataGridView grdStock;
        private System.Windows.Forms.Button btnRefresh;
        private JALRABEX.Utility.ccTextBox txtTotal;
        private System.Windows.Forms.Label label4;
        private JALRABEX.Utility.ccTextBox txtPO;
        private System.Windows.Forms.Label label5;
        private JALRABEX.Utility.ccTextBox txtBal;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.DataGridViewTextBoxColumn StockItem;
        private System.Windows.Forms.DataGridViewTextBoxColumn StockDescription;
        private System.Windows.Forms.DataGridViewTextBoxColumn StockLot;
        private System.Windows.Forms.DataGridViewTextBoxColumn StockQty;
        private System.Windows.Forms.DataGridViewTextBoxColumn StockDOQty;
        private System.Windows.Forms.DataGridViewTextBoxColumn StockBalQty;
        private System.Windows.Forms.DataGridViewTextBoxColumn cStockUnit;
        private System.Windows.Forms.DataGridViewTextBoxColumn cStockCost;
        private System.Windows.Forms.DataGridViewTextBoxColumn StockWarehouse;
        private System.Windows.Forms.DataGridViewTextBoxColumn StockLocation;
    }
}
