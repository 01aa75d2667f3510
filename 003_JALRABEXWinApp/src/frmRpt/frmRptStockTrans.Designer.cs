namespace JALRABEX.WinApp.frmRpt
{
    partial class frmRptStockTrans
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle19 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle20 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle21 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle22 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle23 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle24 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle25 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmRptStockTrans));
            this.chkDetail = new JALRABEX.Utility.ccCheckBox();
            this.chkDate = new JALRABEX.Utility.ccCheckBox();
            this.grdTrans = new JALRABEX.Utility.ccDataGridView();
            this.TransType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TransDocu = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TransRev = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TransQty = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TransDOQty = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TransUnit = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TransCost = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TransQtyBF = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TransDOQtyBF = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TransUnitBF = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TransCostBF = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TransUpdate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TransDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TransPost = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.grdStock = new JALRABEX.Utility.ccDataGridView();
            this.StockItem = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.StockDescription = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.StockLot = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.StockQty = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.StockDOQty = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.StockUnit = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.StockCost = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.StockWarehouse = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.StockLocation = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.StockCat1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.StockCat2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.StockCat3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.grpFilter = new System.Windows.Forms.GroupBox();
            this.label8 = new System.Windows.Forms.Label();
            this.ucCTCat3 = new JALRABEX.Utility.ucComboTextbox();
            this.label7 = new System.Windows.Forms.Label();
            this.ucCTCat2 = new JALRABEX.Utility.ucComboTextbox();
            this.label6 = new System.Windows.Forms.Label();
            this.ucCTCat1 = new JALRABEX.Utility.ucComboTextbox();
            this.label5 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.ucCTLocation = new JALRABEX.Utility.ucComboTextbox();
            this.ucCTLot = new JALRABEX.Utility.ucComboTextbox();
            this.ucCTWarehouse = new JALRABEX.Utility.ucComboTextbox();
            this.ucCTItem = new JALRABEX.Utility.ucComboTextbox();
            this.lblType = new System.Windows.Forms.Label();
            this.cboExclude = new JALRABEX.Utility.ccComboBox();
            this.lblDate = new System.Windows.Forms.Label();
            this.chkDocu = new JALRABEX.Utility.ccCheckBox();
            this.dtpTo = new JALRABEX.Utility.ccDateTimePicker();
            this.lblTo = new System.Windows.Forms.Label();
            this.dtpFrom = new JALRABEX.Utility.ccDateTimePicker();
            this.lblFrom = new System.Windows.Forms.Label();
            this.radPeriod = new System.Windows.Forms.RadioButton();
            this.radTill = new System.Windows.Forms.RadioButton();
            this.radBalance = new System.Windows.Forms.RadioButton();
            this.cboPrint = new JALRABEX.Utility.ccComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.tpgPreview.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdTrans)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdStock)).BeginInit();
            this.grpFilter.SuspendLayout();
            this.SuspendLayout();
            // 
            // tpgDetail
            // 
            this.tpgDetail.Location = new System.Drawing.Point(4, 28);
            this.tpgDetail.Size = new System.Drawing.Size(984, 715);
            // 
            // tpgPreview
            // 
            this.tpgPreview.Controls.Add(this.label4);
            this.tpgPreview.Controls.Add(this.chkDetail);
            this.tpgPreview.Controls.Add(this.cboPrint);
            this.tpgPreview.Controls.Add(this.chkDate);
            this.tpgPreview.Controls.Add(this.grpFilter);
            this.tpgPreview.Controls.Add(this.grdStock);
            this.tpgPreview.Controls.Add(this.grdTrans);
            this.tpgPreview.Controls.SetChildIndex(this.grdTrans, 0);
            this.tpgPreview.Controls.SetChildIndex(this.grdStock, 0);
            this.tpgPreview.Controls.SetChildIndex(this.grpFilter, 0);
            this.tpgPreview.Controls.SetChildIndex(this.chkDate, 0);
            this.tpgPreview.Controls.SetChildIndex(this.cboPrint, 0);
            this.tpgPreview.Controls.SetChildIndex(this.chkDetail, 0);
            this.tpgPreview.Controls.SetChildIndex(this.label4, 0);
            // 
            // chkDetail
            // 
            this.chkDetail.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.chkDetail.AutoSize = true;
            this.chkDetail.Enabled = false;
            this.chkDetail.Location = new System.Drawing.Point(664, 606);
            this.chkDetail.Name = "chkDetail";
            this.chkDetail.Size = new System.Drawing.Size(94, 20);
            this.chkDetail.TabIndex = 19;
            this.chkDetail.Text = "Detail Stock";
            this.chkDetail.UseVisualStyleBackColor = true;
            this.chkDetail.Visible = false;
            // 
            // chkDate
            // 
            this.chkDate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.chkDate.AutoSize = true;
            this.chkDate.Enabled = false;
            this.chkDate.Location = new System.Drawing.Point(546, 606);
            this.chkDate.Name = "chkDate";
            this.chkDate.Size = new System.Drawing.Size(114, 20);
            this.chkDate.TabIndex = 20;
            this.chkDate.Text = "Document Date";
            this.chkDate.UseVisualStyleBackColor = true;
            this.chkDate.Visible = false;
            // 
            // grdTrans
            // 
            this.grdTrans.AllowUserToAddRows = false;
            this.grdTrans.AllowUserToDeleteRows = false;
            this.grdTrans.AllowUserToResizeColumns = false;
            this.grdTrans.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grdTrans.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCellsExceptHeaders;
            this.grdTrans.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdTrans.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.TransType,
            this.TransDocu,
            this.TransRev,
            this.TransQty,
            this.TransDOQty,
            this.TransUnit,
            this.TransCost,
            this.TransQtyBF,
            this.TransDOQtyBF,
            this.TransUnitBF,
            this.TransCostBF,
            this.TransUpdate,
            this.TransDate,
            this.TransPost});
            this.grdTrans.DataGridViewMode = default(JALRABEX.Utility.ccDataGridView.DataGridViewModeEnum);
            this.grdTrans.Location = new System.Drawing.Point(12, 341);
            this.grdTrans.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.grdTrans.Name = "grdTrans";
            this.grdTrans.ReadOnly = true;
            this.grdTrans.RowHeadersVisible = false;
            this.grdTrans.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.grdTrans.Size = new System.Drawing.Size(958, 224);
            this.grdTrans.TabIndex = 2;
            this.grdTrans.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdTrans_CellDoubleClick);
            this.grdTrans.CellMouseEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdTrans_CellMouseEnter);
            this.grdTrans.CellMouseLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdTrans_CellMouseLeave);
            // 
            // TransType
            // 
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            this.TransType.DefaultCellStyle = dataGridViewCellStyle1;
            this.TransType.HeaderText = "Type";
            this.TransType.Name = "TransType";
            this.TransType.ReadOnly = true;
            this.TransType.Visible = false;
            // 
            // TransDocu
            // 
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            this.TransDocu.DefaultCellStyle = dataGridViewCellStyle2;
            this.TransDocu.HeaderText = "Document";
            this.TransDocu.Name = "TransDocu";
            this.TransDocu.ReadOnly = true;
            // 
            // TransRev
            // 
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopCenter;
            this.TransRev.DefaultCellStyle = dataGridViewCellStyle3;
            this.TransRev.HeaderText = "Revision No.";
            this.TransRev.Name = "TransRev";
            this.TransRev.ReadOnly = true;
            // 
            // TransQty
            // 
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopCenter;
            this.TransQty.DefaultCellStyle = dataGridViewCellStyle4;
            this.TransQty.HeaderText = "Quantity";
            this.TransQty.Name = "TransQty";
            this.TransQty.ReadOnly = true;
            // 
            // TransDOQty
            // 
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopCenter;
            this.TransDOQty.DefaultCellStyle = dataGridViewCellStyle5;
            this.TransDOQty.HeaderText = "DO Quantity";
            this.TransDOQty.Name = "TransDOQty";
            this.TransDOQty.ReadOnly = true;
            // 
            // TransUnit
            // 
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopCenter;
            this.TransUnit.DefaultCellStyle = dataGridViewCellStyle6;
            this.TransUnit.HeaderText = "Unit Cost";
            this.TransUnit.Name = "TransUnit";
            this.TransUnit.ReadOnly = true;
            // 
            // TransCost
            // 
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
            this.TransCost.DefaultCellStyle = dataGridViewCellStyle7;
            this.TransCost.HeaderText = "Cost";
            this.TransCost.Name = "TransCost";
            this.TransCost.ReadOnly = true;
            // 
            // TransQtyBF
            // 
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopCenter;
            this.TransQtyBF.DefaultCellStyle = dataGridViewCellStyle8;
            this.TransQtyBF.HeaderText = "Quantity Balance";
            this.TransQtyBF.Name = "TransQtyBF";
            this.TransQtyBF.ReadOnly = true;
            // 
            // TransDOQtyBF
            // 
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopCenter;
            this.TransDOQtyBF.DefaultCellStyle = dataGridViewCellStyle9;
            this.TransDOQtyBF.HeaderText = "DO Quantity Balance";
            this.TransDOQtyBF.Name = "TransDOQtyBF";
            this.TransDOQtyBF.ReadOnly = true;
            // 
            // TransUnitBF
            // 
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopCenter;
            this.TransUnitBF.DefaultCellStyle = dataGridViewCellStyle10;
            this.TransUnitBF.HeaderText = "Unit Cost Balance";
            this.TransUnitBF.Name = "TransUnitBF";
            this.TransUnitBF.ReadOnly = true;
            // 
            // TransCostBF
            // 
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
            this.TransCostBF.DefaultCellStyle = dataGridViewCellStyle11;
            this.TransCostBF.HeaderText = "Cost Balance";
            this.TransCostBF.Name = "TransCostBF";
            this.TransCostBF.ReadOnly = true;
            // 
            // TransUpdate
            // 
            dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            this.TransUpdate.DefaultCellStyle = dataGridViewCellStyle12;
            this.TransUpdate.HeaderText = "Update Date";
            this.TransUpdate.Name = "TransUpdate";
            this.TransUpdate.ReadOnly = true;
            // 
            // TransDate
            // 
            dataGridViewCellStyle13.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            this.TransDate.DefaultCellStyle = dataGridViewCellStyle13;
            this.TransDate.HeaderText = "Document Date";
            this.TransDate.Name = "TransDate";
            this.TransDate.ReadOnly = true;
            // 
            // TransPost
            // 
            dataGridViewCellStyle14.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            this.TransPost.DefaultCellStyle = dataGridViewCellStyle14;
            this.TransPost.HeaderText = "Post Date";
            this.TransPost.Name = "TransPost";
            this.TransPost.ReadOnly = true;
            // 
            // grdStock
            // 
            this.grdStock.AllowUserToAddRows = false;
            this.grdStock.AllowUserToDeleteRows = false;
            this.grdStock.AllowUserToResizeColumns = false;
            this.grdStock.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grdStock.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCellsExceptHeaders;
            this.grdStock.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdStock.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.StockItem,
            this.StockDescription,
            this.StockLot,
            this.StockQty,
            this.StockDOQty,
            this.StockUnit,
            this.StockCost,
            this.StockWarehouse,
            this.StockLocation,
            this.StockCat1,
            this.StockCat2,
            this.StockCat3});
            this.grdStock.DataGridViewMode = default(JALRABEX.Utility.ccDataGridView.DataGridViewModeEnum);
            this.grdStock.Location = new System.Drawing.Point(10, 162);
            this.grdStock.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.grdStock.Name = "grdStock";
            this.grdStock.ReadOnly = true;
            this.grdStock.RowHeadersVisible = false;
            this.grdStock.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.grdStock.Size = new System.Drawing.Size(958, 171);
            this.grdStock.TabIndex = 1;
            this.grdStock.SelectionChanged += new System.EventHandler(this.grdStock_SelectionChanged);
            // 
            // StockItem
            // 
            dataGridViewCellStyle15.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            this.StockItem.DefaultCellStyle = dataGridViewCellStyle15;
            this.StockItem.HeaderText = "Item";
            this.StockItem.Name = "StockItem";
            this.StockItem.ReadOnly = true;
            // 
            // StockDescription
            // 
            this.StockDescription.HeaderText = "Description";
            this.StockDescription.Name = "StockDescription";
            this.StockDescription.ReadOnly = true;
            // 
            // StockLot
            // 
            dataGridViewCellStyle16.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            this.StockLot.DefaultCellStyle = dataGridViewCellStyle16;
            this.StockLot.HeaderText = "Lot No.";
            this.StockLot.Name = "StockLot";
            this.StockLot.ReadOnly = true;
            // 
            // StockQty
            // 
            dataGridViewCellStyle17.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopCenter;
            this.StockQty.DefaultCellStyle = dataGridViewCellStyle17;
            this.StockQty.HeaderText = "Quantity";
            this.StockQty.Name = "StockQty";
            this.StockQty.ReadOnly = true;
            // 
            // StockDOQty
            // 
            dataGridViewCellStyle18.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopCenter;
            this.StockDOQty.DefaultCellStyle = dataGridViewCellStyle18;
            this.StockDOQty.HeaderText = "DO Quantity";
            this.StockDOQty.Name = "StockDOQty";
            this.StockDOQty.ReadOnly = true;
            // 
            // StockUnit
            // 
            dataGridViewCellStyle19.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopCenter;
            this.StockUnit.DefaultCellStyle = dataGridViewCellStyle19;
            this.StockUnit.HeaderText = "Unit Cost";
            this.StockUnit.Name = "StockUnit";
            this.StockUnit.ReadOnly = true;
            // 
            // StockCost
            // 
            dataGridViewCellStyle20.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
            this.StockCost.DefaultCellStyle = dataGridViewCellStyle20;
            this.StockCost.HeaderText = "Cost";
            this.StockCost.Name = "StockCost";
            this.StockCost.ReadOnly = true;
            // 
            // StockWarehouse
            // 
            dataGridViewCellStyle21.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopCenter;
            this.StockWarehouse.DefaultCellStyle = dataGridViewCellStyle21;
            this.StockWarehouse.HeaderText = "Warehouse";
            this.StockWarehouse.Name = "StockWarehouse";
            this.StockWarehouse.ReadOnly = true;
            // 
            // StockLocation
            // 
            dataGridViewCellStyle22.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopCenter;
            this.StockLocation.DefaultCellStyle = dataGridViewCellStyle22;
            this.StockLocation.HeaderText = "Location";
            this.StockLocation.Name = "StockLocation";
            this.StockLocation.ReadOnly = true;
            // 
            // StockCat1
            // 
            dataGridViewCellStyle23.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            this.StockCat1.DefaultCellStyle = dataGridViewCellStyle23;
            this.StockCat1.HeaderText = "Category 1";
            this.StockCat1.Name = "StockCat1";
            this.StockCat1.ReadOnly = true;
            // 
            // StockCat2
            // 
            dataGridViewCellStyle24.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            this.StockCat2.DefaultCellStyle = dataGridViewCellStyle24;
            this.StockCat2.HeaderText = "Category 2";
            this.StockCat2.Name = "StockCat2";
            this.StockCat2.ReadOnly = true;
            // 
            // StockCat3
            // 
            dataGridViewCellStyle25.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            this.StockCat3.DefaultCellStyle = dataGridViewCellStyle25;
            this.StockCat3.HeaderText = "Category 3";
            this.StockCat3.Name = "StockCat3";
            this.StockCat3.ReadOnly = true;
            // 
            // grpFilter
            // 
            this.grpFilter.BackColor = System.Drawing.Color.Transparent;
            this.grpFilter.Controls.Add(this.label8);
            this.grpFilter.Controls.Add(this.ucCTCat3);
            this.grpFilter.Controls.Add(this.label7);
            this.grpFilter.Controls.Add(this.ucCTCat2);
            this.grpFilter.Controls.Add(this.label6);
            this.grpFilter.Controls.Add(this.ucCTCat1);
            this.grpFilter.Controls.Add(this.label5);
            this.grpFilter.Controls.Add(this.label3);
            this.grpFilter.Controls.Add(this.label2);
            this.grpFilter.Controls.Add(this.label1);
            this.grpFilter.Controls.Add(this.ucCTLocation);
            this.grpFilter.Controls.Add(this.ucCTLot);
            this.grpFilter.Controls.Add(this.ucCTWarehouse);
            this.grpFilter.Controls.Add(this.ucCTItem);
            this.grpFilter.Controls.Add(this.lblType);
            this.grpFilter.Controls.Add(this.cboExclude);
            this.grpFilter.Controls.Add(this.lblDate);
            this.grpFilter.Controls.Add(this.chkDocu);
            this.grpFilter.Controls.Add(this.dtpTo);
            this.grpFilter.Controls.Add(this.lblTo);
            this.grpFilter.Controls.Add(this.dtpFrom);
            this.grpFilter.Controls.Add(this.lblFrom);
            this.grpFilter.Controls.Add(this.radPeriod);
            this.grpFilter.Controls.Add(this.radTill);
            this.grpFilter.Controls.Add(this.radBalance);
            this.grpFilter.Location = new System.Drawing.Point(10, 15);
            this.grpFilter.Name = "grpFilter";
            this.grpFilter.Size = new System.Drawing.Size(960, 140);
            this.grpFilter.TabIndex = 0;
            this.grpFilter.TabStop = false;
            this.grpFilter.Text = "Filter";
            this.grpFilter.Enter += new System.EventHandler(this.grpFilter_Enter);
            // 
            // label8
            // 
            this.label8.BackColor = System.Drawing.Color.Transparent;
            this.label8.Location = new System.Drawing.Point(660, 78);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(75, 24);
            this.label8.TabIndex = 29;
            this.label8.Text = "Category 3";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ucCTCat3
            // 
            this.ucCTCat3.BackColor = System.Drawing.Color.Transparent;
            this.ucCTCat3.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ucCTCat3.Location = new System.Drawing.Point(741, 78);
            this.ucCTCat3.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ucCTCat3.Name = "ucCTCat3";
            this.ucCTCat3.Size = new System.Drawing.Size(200, 24);
            this.ucCTCat3.TabIndex = 28;
            this.ucCTCat3.Txt = "";
            // 
            // label7
            // 
            this.label7.BackColor = System.Drawing.Color.Transparent;
            this.label7.Location = new System.Drawing.Point(660, 48);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(75, 24);
            this.label7.TabIndex = 27;
            this.label7.Text = "Category 2";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ucCTCat2
            // 
            this.ucCTCat2.BackColor = System.Drawing.Color.Transparent;
            this.ucCTCat2.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ucCTCat2.Location = new System.Drawing.Point(741, 48);
            this.ucCTCat2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ucCTCat2.Name = "ucCTCat2";
            this.ucCTCat2.Size = new System.Drawing.Size(200, 24);
            this.ucCTCat2.TabIndex = 26;
            this.ucCTCat2.Txt = "";
            // 
            // label6
            // 
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.label6.Location = new System.Drawing.Point(660, 18);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(75, 24);
            this.label6.TabIndex = 25;
            this.label6.Text = "Category 1";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ucCTCat1
            // 
            this.ucCTCat1.BackColor = System.Drawing.Color.Transparent;
            this.ucCTCat1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ucCTCat1.Location = new System.Drawing.Point(741, 18);
            this.ucCTCat1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ucCTCat1.Name = "ucCTCat1";
            this.ucCTCat1.Size = new System.Drawing.Size(200, 24);
            this.ucCTCat1.TabIndex = 24;
            this.ucCTCat1.Txt = "";
            // 
            // label5
            // 
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Location = new System.Drawing.Point(352, 108);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(75, 24);
            this.label5.TabIndex = 22;
            this.label5.Text = "Location";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Location = new System.Drawing.Point(352, 48);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(75, 24);
            this.label3.TabIndex = 21;
            this.label3.Text = "Lot No.";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Location = new System.Drawing.Point(352, 78);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(75, 24);
            this.label2.TabIndex = 20;
            this.label2.Text = "Warehouse";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Location = new System.Drawing.Point(352, 18);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(75, 24);
            this.label1.TabIndex = 19;
            this.label1.Text = "Item";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ucCTLocation
            // 
            this.ucCTLocation.BackColor = System.Drawing.Color.Transparent;
            this.ucCTLocation.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ucCTLocation.Location = new System.Drawing.Point(433, 108);
            this.ucCTLocation.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ucCTLocation.Name = "ucCTLocation";
            this.ucCTLocation.Size = new System.Drawing.Size(200, 24);
            this.ucCTLocation.TabIndex = 18;
            this.ucCTLocation.Txt = "";
            // 
            // ucCTLot
            // 
            this.ucCTLot.BackColor = System.Drawing.Color.Transparent;
            this.ucCTLot.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ucCTLot.Location = new System.Drawing.Point(433, 48);
            this.ucCTLot.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ucCTLot.Name = "ucCTLot";
            this.ucCTLot.Size = new System.Drawing.Size(200, 24);
            this.ucCTLot.TabIndex = 17;
            this.ucCTLot.Txt = "";
            // 
            // ucCTWarehouse
            // 
            this.ucCTWarehouse.BackColor = System.Drawing.Color.Transparent;
            this.ucCTWarehouse.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ucCTWarehouse.Location = new System.Drawing.Point(433, 78);
            this.ucCTWarehouse.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ucCTWarehouse.Name = "ucCTWarehouse";
            this.ucCTWarehouse.Size = new System.Drawing.Size(200, 24);
            this.ucCTWarehouse.TabIndex = 16;
            this.ucCTWarehouse.Txt = "";
            // 
            // ucCTItem
            // 
            this.ucCTItem.BackColor = System.Drawing.Color.Transparent;
            this.ucCTItem.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ucCTItem.Location = new System.Drawing.Point(433, 18);
            this.ucCTItem.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ucCTItem.Name = "ucCTItem";
            this.ucCTItem.Size = new System.Drawing.Size(200, 24);
            this.ucCTItem.TabIndex = 15;
            this.ucCTItem.Txt = "";
            // 
            // lblType
            // 
            this.lblType.AutoSize = true;
            this.lblType.BackColor = System.Drawing.Color.Transparent;
            this.lblType.Location = new System.Drawing.Point(17, 112);
            this.lblType.Name = "lblType";
            this.lblType.Size = new System.Drawing.Size(51, 16);
            this.lblType.TabIndex = 13;
            this.lblType.Text = "Exclude";
            // 
            // cboExclude
            // 
            this.cboExclude.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboExclude.FormattingEnabled = true;
            this.cboExclude.Location = new System.Drawing.Point(100, 108);
            this.cboExclude.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cboExclude.Name = "cboExclude";
            this.cboExclude.Size = new System.Drawing.Size(244, 24);
            this.cboExclude.TabIndex = 14;
            // 
            // lblDate
            // 
            this.lblDate.AutoSize = true;
            this.lblDate.BackColor = System.Drawing.Color.Transparent;
            this.lblDate.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDate.Location = new System.Drawing.Point(120, 22);
            this.lblDate.Name = "lblDate";
            this.lblDate.Size = new System.Drawing.Size(34, 16);
            this.lblDate.TabIndex = 3;
            this.lblDate.Text = "Date";
            // 
            // chkDocu
            // 
            this.chkDocu.AutoSize = true;
            this.chkDocu.BackColor = System.Drawing.Color.Transparent;
            this.chkDocu.Location = new System.Drawing.Point(170, 22);
            this.chkDocu.Name = "chkDocu";
            this.chkDocu.Size = new System.Drawing.Size(114, 20);
            this.chkDocu.TabIndex = 4;
            this.chkDocu.Text = "Document Date";
            this.chkDocu.UseVisualStyleBackColor = false;
            // 
            // dtpTo
            // 
            this.dtpTo.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtpTo.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpTo.Location = new System.Drawing.Point(170, 77);
            this.dtpTo.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.dtpTo.Name = "dtpTo";
            this.dtpTo.Size = new System.Drawing.Size(174, 23);
            this.dtpTo.TabIndex = 8;
            this.dtpTo.Value = new System.DateTime(2000, 1, 1, 0, 0, 0, 0);
            // 
            // lblTo
            // 
            this.lblTo.AutoSize = true;
            this.lblTo.BackColor = System.Drawing.Color.Transparent;
            this.lblTo.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTo.Location = new System.Drawing.Point(120, 82);
            this.lblTo.Name = "lblTo";
            this.lblTo.Size = new System.Drawing.Size(25, 16);
            this.lblTo.TabIndex = 7;
            this.lblTo.Text = "Till";
            // 
            // dtpFrom
            // 
            this.dtpFrom.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtpFrom.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpFrom.Location = new System.Drawing.Point(170, 47);
            this.dtpFrom.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.dtpFrom.Name = "dtpFrom";
            this.dtpFrom.Size = new System.Drawing.Size(174, 23);
            this.dtpFrom.TabIndex = 6;
            this.dtpFrom.Value = new System.DateTime(2000, 1, 1, 0, 0, 0, 0);
            // 
            // lblFrom
            // 
            this.lblFrom.AutoSize = true;
            this.lblFrom.BackColor = System.Drawing.Color.Transparent;
            this.lblFrom.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFrom.Location = new System.Drawing.Point(120, 52);
            this.lblFrom.Name = "lblFrom";
            this.lblFrom.Size = new System.Drawing.Size(38, 16);
            this.lblFrom.TabIndex = 5;
            this.lblFrom.Text = "From";
            // 
            // radPeriod
            // 
            this.radPeriod.AutoSize = true;
            this.radPeriod.BackColor = System.Drawing.Color.Transparent;
            this.radPeriod.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radPeriod.Location = new System.Drawing.Point(20, 80);
            this.radPeriod.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.radPeriod.Name = "radPeriod";
            this.radPeriod.Size = new System.Drawing.Size(62, 20);
            this.radPeriod.TabIndex = 2;
            this.radPeriod.Text = "Period";
            this.radPeriod.UseVisualStyleBackColor = false;
            this.radPeriod.Click += new System.EventHandler(this.radPeriod_Click);
            // 
            // radTill
            // 
            this.radTill.AutoSize = true;
            this.radTill.BackColor = System.Drawing.Color.Transparent;
            this.radTill.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radTill.Location = new System.Drawing.Point(20, 50);
            this.radTill.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.radTill.Name = "radTill";
            this.radTill.Size = new System.Drawing.Size(56, 20);
            this.radTill.TabIndex = 1;
            this.radTill.Text = "As At";
            this.radTill.UseVisualStyleBackColor = false;
            this.radTill.Click += new System.EventHandler(this.radTill_Click);
            // 
            // radBalance
            // 
            this.radBalance.AutoSize = true;
            this.radBalance.BackColor = System.Drawing.Color.Transparent;
            this.radBalance.Checked = true;
            this.radBalance.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radBalance.Location = new System.Drawing.Point(20, 20);
            this.radBalance.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.radBalance.Name = "radBalance";
            this.radBalance.Size = new System.Drawing.Size(70, 20);
            this.radBalance.TabIndex = 0;
            this.radBalance.TabStop = true;
            this.radBalance.Text = "Balance";
            this.radBalance.UseVisualStyleBackColor = false;
            this.radBalance.Click += new System.EventHandler(this.radBalance_Click);
            // 
            // cboPrint
            // 
            this.cboPrint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cboPrint.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboPrint.FormattingEnabled = true;
            this.cboPrint.Location = new System.Drawing.Point(546, 575);
            this.cboPrint.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cboPrint.Name = "cboPrint";
            this.cboPrint.Size = new System.Drawing.Size(258, 24);
            this.cboPrint.TabIndex = 1026;
            this.cboPrint.SelectedIndexChanged += new System.EventHandler(this.cboPrint_SelectedIndexChanged);
            // 
            // label4
            // 
            this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(467, 578);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(61, 16);
            this.label4.TabIndex = 1030;
            this.label4.Text = "Printout :";
            // 
            // frmRptStockTrans
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(984, 662);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.Name = "frmRptStockTrans";
            this.Text = "Stock Detail";
            this.Load += new System.EventHandler(this.Form_Load);
            this.tpgPreview.ResumeLayout(false);
            this.tpgPreview.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdTrans)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdStock)).EndInit();
            this.grpFilter.ResumeLayout(false);
            this.grpFilter.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox grpFilter;
        private JALRABEX.Utility.ccDataGridView grdStock;
        private JALRABEX.Utility.ccDataGridView grdTrans;
        private JALRABEX.Utility.ccCheckBox chkDetail;
        private JALRABEX.Utility.ccCheckBox chkDate;
        private JALRABEX.Utility.ccComboBox cboPrint;
        private System.Windows.Forms.RadioButton radPeriod;
        private System.Windows.Forms.RadioButton radTill;
        private System.Windows.Forms.RadioButton radBalance;
        private System.Windows.Forms.Label lblDate;
        private JALRABEX.Utility.ccCheckBox chkDocu;
        private JALRABEX.Utility.ccDateTimePicker dtpTo;
        private System.Windows.Forms.Label lblTo;
        private JALRABEX.Utility.ccDateTimePicker dtpFrom;
        private System.Windows.Forms.Label lblFrom;
        private System.Windows.Forms.DataGridViewTextBoxColumn TransType;
        private System.Windows.Forms.DataGridViewTextBoxColumn TransDocu;
        private System.Windows.Forms.DataGridViewTextBoxColumn TransRev;
        private System.Windows.Forms.DataGridViewTextBoxColumn TransQty;
        private System.Windows.Forms.DataGridViewTextBoxColumn TransDOQty;
        private System.Windows.Forms.DataGridViewTextBoxColumn TransUnit;
        private System.Windows.Forms.DataGridViewTextBoxColumn TransCost;
        private System.Windows.Forms.DataGridViewTextBoxColumn TransQtyBF;
        private System.Windows.Forms.DataGridViewTextBoxColumn TransDOQtyBF;
        private System.Windows.Forms.DataGridViewTextBoxColumn TransUnitBF;
        private System.Windows.Forms.DataGridViewTextBoxColumn TransCostBF;
        private System.Windows.Forms.DataGridViewTextBoxColumn TransUpdate;
        private System.Windows.Forms.DataGridViewTextBoxColumn TransDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn TransPost;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label lblType;
        private JALRABEX.Utility.ccComboBox cboExclude;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private JALRABEX.Utility.ucComboTextbox ucCTLocation;
        private JALRABEX.Utility.ucComboTextbox ucCTLot;
        private JALRABEX.Utility.ucComboTextbox ucCTWarehouse;
        private JALRABEX.Utility.ucComboTextbox ucCTItem;
        private System.Windows.Forms.Label label8;
        private JALRABEX.Utility.ucComboTextbox ucCTCat3;
        private System.Windows.Forms.Label label7;
        private JALRABEX.Utility.ucComboTextbox ucCTCat2;
        private System.Windows.Forms.Label label6;
        private JALRABEX.Utility.ucComboTextbox ucCTCat1;
        private System.Windows.Forms.DataGridViewTextBoxColumn StockItem;
        private System.Windows.Forms.DataGridViewTextBoxColumn StockDescription;
        private System.Windows.Forms.DataGridViewTextBoxColumn StockLot;
        private System.Windows.Forms.DataGridViewTextBoxColumn StockQty;
        private System.Windows.Forms.DataGridViewTextBoxColumn StockDOQty;
        private System.Windows.Forms.DataGridViewTextBoxColumn StockUnit;
        private System.Windows.Forms.DataGridViewTextBoxColumn StockCost;
        private System.Windows.Forms.DataGridViewTextBoxColumn StockWarehouse;
        private System.Windows.Forms.DataGridViewTextBoxColumn StockLocation;
        private System.Windows.Forms.DataGridViewTextBoxColumn StockCat1;
        private System.Windows.Forms.DataGridViewTextBoxColumn StockCat2;
        private System.Windows.Forms.DataGridViewTextBoxColumn StockCat3;
    }
}
