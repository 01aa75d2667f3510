/*
 * Shows a supplied stock list in an upper grid and, for the selected stock row, that row's stock
 * transactions with running balances in a lower grid. On load, table 0 of PreviewDataSet is bound
 * to grdStock and gridSelectionChange runs. Each selection reads item, lot, warehouse and location
 * from the selected row, picks date bounds from StockTransInfo, and binds the DataSet from
 * getStockTranDS to grdTrans. Both properties must be set before the form loads. Double-clicking a
 * transaction row opens its document through cUtility.openFormBase.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using JALRABEX.BusinessLogic;
using JALRABEX.Utility;

using JALRABEX.WinApp.Library;

namespace JALRABEX.WinApp.frmRpt
{
    public class frmRptStockTrans_Preview : ccForm
    {
        /// <summary>
        /// Source of the upper grid. Only Tables[0] is bound, so the DataSet needs at least one
        /// table before Load runs.
        /// </summary>
        private DataSet mPreviewDataSet;
        /// <summary>
        /// Neither constructor sets this. It must be assigned through StockTransInfo before a row
        /// is selected, because gridSelectionChange reads ISelect and getStockTranDS reads IsBDocu.
        /// </summary>
        private StockTransInformation mStockTansInfo;

        public DataSet PreviewDataSet
        {
            get { return mPreviewDataSet; }
            set { mPreviewDataSet = value; }
        }

        public StockTransInformation StockTransInfo
        {
            get { return mStockTansInfo; }
            set { mStockTansInfo = value; }
        }

        /// <summary>
        /// With this constructor, PreviewDataSet must be assigned before the form is shown, since
        /// Load dereferences it.
        /// </summary>
        public frmRptStockTrans_Preview()
        {
            InitializeComponent();

            //set date format
            grdTrans.Columns["TransUpdate"].DefaultCellStyle.Format = CurrentAccess.sDateFormat;
            // TransUpdate gets its date format only in the constructors. gridSelectionChange sets
            // the format again for TransDate and TransPost but not for TransUpdate.
            grdTrans.Columns["TransDate"].DefaultCellStyle.Format = CurrentAccess.sDateFormat;
            grdTrans.Columns["TransPost"].DefaultCellStyle.Format = CurrentAccess.sDateFormat;
        }

        public frmRptStockTrans_Preview(DataSet aPreviewDataSet)
        {
            InitializeComponent();

            mPreviewDataSet = aPreviewDataSet;
            
            //set date format
            grdTrans.Columns["TransUpdate"].DefaultCellStyle.Format = CurrentAccess.sDateFormat;
            grdTrans.Columns["TransDate"].DefaultCellStyle.Format = CurrentAccess.sDateFormat;
            grdTrans.Columns["TransPost"].DefaultCellStyle.Format = CurrentAccess.sDateFormat;
        }

        /// <summary>
        /// Also run by RefreshPreview with null arguments, so it must not rely on sender or e.
        /// </summary>
        private void frmRptStockTrans_Preview_Load(object sender, EventArgs e)
        {
            // Quantity columns use grouping and up to six optional decimals, so 1234.5 shows as
            // 1,234.5. Cost uses the company currency's decimal format.
            string sCurrencyFormat = JALRABEXUtility.getDecimalFormat(CurrentAccess.sCompanyCurrency, true);

            //set decimal format
            grdStock.Columns["StockQty"].DefaultCellStyle.Format = "#,##0.######";
            grdStock.Columns["StockDOQty"].DefaultCellStyle.Format = "#,##0.######";
            grdStock.Columns["StockCost"].DefaultCellStyle.Format = sCurrencyFormat;
            grdStock.Columns["StockUnit"].DefaultCellStyle.Format = "#,##0.######";

            //clear grid
            grdTrans.DataSource = null;
            
            //set grid datasource
            grdStock.AutoGenerateColumns = false;
            // The transaction grid was cleared just above, so it stays empty if no stock row ends
            // up selected, because gridSelectionChange then returns early. AutoGenerateColumns is
            // false, so only the designer columns appear and the mappings below bind them.
            grdStock.DataSource = mPreviewDataSet;
            grdStock.DataMember = mPreviewDataSet.Tables[0].TableName;

            //set grid column
            grdStock.Columns["StockItem"].DataPropertyName = "Item";
            grdStock.Columns["StockDescription"].DataPropertyName = "Description";
            grdStock.Columns["StockLot"].DataPropertyName = "Lot";
            grdStock.Columns["StockQty"].DataPropertyName = "Qty";
            grdStock.Columns["StockDOQty"].DataPropertyName = "DOQty";
            grdStock.Columns["StockUnit"].DataPropertyName = "Unit";
            grdStock.Columns["StockCost"].DataPropertyName = "Cost";
            grdStock.Columns["StockWarehouse"].DataPropertyName = "Warehouse";
            grdStock.Columns["StockLocation"].DataPropertyName = "Location";
            grdStock.Columns["StockCat1"].DataPropertyName = "Cat1";
            grdStock.Columns["StockCat2"].DataPropertyName = "Cat2";
            grdStock.Columns["StockCat3"].DataPropertyName = "Cat3";

            //grid selection changed
            gridSelectionChange();
        }

        /// <summary>
        /// Rebuilds grdTrans for the selected stock row. ISelect chooses the date bounds: 3 passes
        /// both FromDate and ToDate, 2 passes only ToDate, and any other value passes none, so
        /// every matching transaction is listed.
        /// </summary>
        private void gridSelectionChange()
        {
            if (grdStock.SelectedRows.Count == 0) return;

            string sCurrencyFormat = JALRABEXUtility.getDecimalFormat(CurrentAccess.sCompanyCurrency, true);

            //dataset for transaction grid
            DataSet lps_Data = new DataSet();

            DataGridViewRow drvSelectedRow = grdStock.SelectedRows[0];
            // Prefixing "" turns a null or DBNull cell into an empty string. This lines up with
            // the ISNULL(..., '') comparisons in getStockTranDS, so stock rows without a lot,
            // warehouse or location still find their transactions.
            string sDtlItem = "" + drvSelectedRow.Cells["StockItem"].Value;
            string sDtlLot = "" + drvSelectedRow.Cells["StockLot"].Value;
            string sDtlWH = "" + drvSelectedRow.Cells["StockWarehouse"].Value;
            string sDtlLoc = "" + drvSelectedRow.Cells["StockLocation"].Value;

            //transaction filter date
            if (mStockTansInfo.ISelect == 3)
                lps_Data = getStockTranDS(sDtlItem, sDtlLot, sDtlWH, sDtlLoc, JALRABEXDate.DateToDBString(mStockTansInfo.FromDate, true), JALRABEXDate.DateToDBString(mStockTansInfo.ToDate, false));    //filter all
            else if (mStockTansInfo.ISelect == 2)
                lps_Data = getStockTranDS(sDtlItem, sDtlLot, sDtlWH, sDtlLoc, "", JALRABEXDate.DateToDBString(mStockTansInfo.ToDate, false));    //filter to date
            else
                lps_Data = getStockTranDS(sDtlItem, sDtlLot, sDtlWH, sDtlLoc, "", "");

            //set grid column format
            grdTrans.Columns["TransQty"].DefaultCellStyle.Format = "#,##0.######";
            grdTrans.Columns["TransDOQty"].DefaultCellStyle.Format = "#,##0.######";
            grdTrans.Columns["TransCost"].DefaultCellStyle.Format = sCurrencyFormat;
            grdTrans.Columns["TransUnit"].DefaultCellStyle.Format = "#,##0.######";
            grdTrans.Columns["TransQtyBF"].DefaultCellStyle.Format = "#,##0.######";
            grdTrans.Columns["TransDOQtyBF"].DefaultCellStyle.Format = "#,##0.######";
            grdTrans.Columns["TransCostBF"].DefaultCellStyle.Format = sCurrencyFormat;
            grdTrans.Columns["TransUnitBF"].DefaultCellStyle.Format = "#,##0.######";

            //set date format
            grdTrans.Columns["TransDate"].DefaultCellStyle.Format = CurrentAccess.sDateFormat;
            grdTrans.Columns["TransPost"].DefaultCellStyle.Format = CurrentAccess.sDateFormat;

            // Binding Type to the hidden TransType column keeps it readable by the double-click
            // handler even though it is not displayed.
            grdTrans.AutoGenerateColumns = false;
            grdTrans.DataSource = lps_Data;
            // Only the first table of the query result is shown.
            grdTrans.DataMember = lps_Data.Tables[0].TableName;

            //set grid column
            grdTrans.Columns["TransType"].DataPropertyName = "Type";
            grdTrans.Columns["TransDocu"].DataPropertyName = "Docu";
            grdTrans.Columns["TransRev"].DataPropertyName = "Revision";
            grdTrans.Columns["TransQty"].DataPropertyName = "Qty";
            grdTrans.Columns["TransDOQty"].DataPropertyName = "DOQty";
            grdTrans.Columns["TransUnit"].DataPropertyName = "Unit";
            grdTrans.Columns["TransCost"].DataPropertyName = "Cost";
            grdTrans.Columns["TransQtyBF"].DataPropertyName = "QtyBF";
            grdTrans.Columns["TransDOQtyBF"].DataPropertyName = "DOQtyBF";
            grdTrans.Columns["TransUnitBF"].DataPropertyName = "UnitBF";
            grdTrans.Columns["TransCostBF"].DataPropertyName = "CostBF";
            grdTrans.Columns["TransUpdate"].DataPropertyName = "Update";
            grdTrans.Columns["TransDate"].DataPropertyName = "Date";
            grdTrans.Columns["TransPost"].DataPropertyName = "Post";
        }

        /// <summary>
        /// Every selection change runs a new database query for the newly selected row.
        /// </summary>
        private void grdStock_SelectionChanged(object sender, EventArgs e)
        {
            gridSelectionChange();
        }

        /// <summary>
        /// Re-runs the Load logic. A caller can replace PreviewDataSet and call this to rebind both
        /// grids without reopening the form.
        /// </summary>
        internal void RefreshPreview()
        {
            frmRptStockTrans_Preview_Load(null, null);
        }

        /// <summary>
        /// Doubles single quotes so a value stays inside its SQL string literal; for example a'b
        /// becomes a''b. Null becomes an empty string.
        /// </summary>
        private static string sqlQuote(string sValue)
        {
            return sValue == null ? "" : sValue.Replace("'", "''");
        }

        /// <summary>
        /// Empty sFrom or sTo leaves out that bound. The inner query lists the filtered
        /// transactions, and the outer query joins that list to itself to add running totals.
        /// Because the date filter sits inside the inner query, balances start from zero at the
        /// first transaction in range. Example: ids 1, 2, 3 with Qty 10, -4, 5 and Cost 100, -40,
        /// 60 give QtyBF 10, 6, 11, CostBF 100, 60, 120 and UnitBF 10, 10, 10.9091.
        /// </summary>
        public DataSet getStockTranDS(string sDtlItem, string sDtlLot, string sDtlWH, string sDtlLoc, string sFrom, string sTo)
        {
            //setting field name
            string sDtlName = "dtInsert_dt";
            // Only the filtered column changes. Both the insert timestamp and the document date
            // are still returned as Update and Date.
            if (mStockTansInfo.IsBDocu) sDtlName = "dtStockTransDate";

            string str_Base = "  SELECT iStockTrans_id, sStockTransType AS Type, sStockTransDocu AS Docu, iStockRevision AS Revision,";
            str_Base += Environment.NewLine + "  nStockTransQty AS Qty, nStockDOQty AS DOQty, nStockTransCost AS Cost,";
            // Unit is 0 when quantity or cost is zero, which avoids division by zero. Otherwise it
            // is rounded to 4 places, so cost 10 over qty 3 gives 3.3333.
            str_Base += Environment.NewLine + "  CASE WHEN nStockTransQty = 0 OR nStockTransCost = 0 THEN 0 ELSE ROUND(nStockTransCost / nStockTransQty, 4) END AS Unit,";
            str_Base += Environment.NewLine + "  dtInsert_dt AS [Update], dtStockTransDate AS Date, dtStockPostDate AS Post";
            str_Base += Environment.NewLine + "  FROM jalrabexStockTrans";
            str_Base += Environment.NewLine + "  WHERE sCompanyCode = '" + sqlQuote(CurrentAccess.sCompanyCode) + "'";
            // The N prefix makes the item code a Unicode literal; the other criteria are plain
            // literals.
            str_Base += Environment.NewLine + "  AND sItemCode = N'" + sqlQuote(sDtlItem) + "'";
            // Null lot, warehouse and location values compare as empty strings, matching the empty
            // strings produced by gridSelectionChange.
            str_Base += Environment.NewLine + "  AND ISNULL(sStockTransLot, '') = '" + sqlQuote(sDtlLot) + "'";
            str_Base += Environment.NewLine + "  AND ISNULL(sWarehouseCode, '') = '" + sqlQuote(sDtlWH) + "'";
            str_Base += Environment.NewLine + "  AND ISNULL(sStockTransLocation, '') = '" + sqlQuote(sDtlLoc) + "'";
            
            // sDtlName is one of two fixed column names, so it is inserted without quoting. The
            // bounds are the strings produced by DateToDBString.
            if (sFrom != "") str_Base += Environment.NewLine + "  AND " + sDtlName + " >= '" + sqlQuote(sFrom) + "'";

            if (sTo != "") str_Base += Environment.NewLine + "  AND " + sDtlName + " <= '" + sqlQuote(sTo) + "'";

            str_Base += Environment.NewLine + "  ORDER BY iStockTrans_id";

            //generate running qty, running pcost, running cost
            string strQuery = "SELECT a.Type, a.Docu, a.Revision, a.Qty, a.DOQty, a.Cost, a.Unit, a.[Update], a.Date, a.Post,";
            // These sums run over every b row whose id is not greater than a's id, giving the
            // balance after transaction a.
            strQuery += Environment.NewLine + "SUM(b.Qty) AS QtyBF, SUM(b.DOQty) AS DOQtyBF, SUM(b.Cost) AS CostBF,";
            // Same zero guard and rounding as Unit, applied to the running totals.
            strQuery += Environment.NewLine + "CASE WHEN SUM(b.Qty) = 0 OR SUM(b.Cost) = 0 THEN 0 ELSE ROUND(SUM(b.Cost) / SUM(b.Qty), 4) END AS UnitBF";

            //generate running qty, running pcost, running cost
            strQuery += Environment.NewLine + "FROM {|";
            strQuery += Environment.NewLine + str_Base;
            strQuery += Environment.NewLine + "|} a";
            strQuery += Environment.NewLine + "LEFT OUTER JOIN {|";
            strQuery += Environment.NewLine + str_Base;
            // Each a row matches at least itself, so the outer join always has a b row and the
            // sums are never empty.
            strQuery += Environment.NewLine + "|} b ON a.iStockTrans_id >= b.iStockTrans_id";
            // Grouping by every a column yields exactly one output row per transaction.
            strQuery += Environment.NewLine + "GROUP BY a.iStockTrans_id, a.Type, a.Docu, a.Revision, a.Qty, a.DOQty, a.Cost, a.Unit, a.[Update], a.Date, a.Post";
            strQuery += Environment.NewLine + "ORDER BY a.iStockTrans_id";

            return JALRABEXUtility.getDataSet(strQuery, true);
        }

        private void grdTrans_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // RowIndex is -1 for a header double-click, which has no document to open.
            if (e.RowIndex == -1) return;

            //get current row
            string svTransType = grdTrans.Rows[e.RowIndex].Cells["TransType"].Value.ToString();
            string svTransDocu = grdTrans.Rows[e.RowIndex].Cells["TransDocu"].Value.ToString();

            // The hidden type and the document number identify which document form to open, with
            // this form passed along.
            cUtility.openFormBase(svTransType, svTransDocu, this);
        }

        private void grdTrans_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
        {
            // The hand cursor appears only over data cells, not headers, to show that rows can be
            // double-clicked.
            if (e.RowIndex < 0) return;
            ((DataGridView)sender).Cursor= Cursors.Hand;
        }

        /// <summary>
        /// Restores the cursor whenever the pointer leaves any cell, including header cells.
        /// </summary>
        private void grdTrans_CellMouseLeave(object sender, DataGridViewCellEventArgs e)
        {
            ((DataGridView)sender).Cursor = Cursors.Default;
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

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

        /// <summary>
        /// The code looks up columns by the Name values set here, such as StockItem and TransType.
        /// Renaming a column here breaks those lookups at run time. Both grids are read-only with
        /// full-row selection, and the event handlers are wired here.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle5 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle6 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle7 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle8 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle9 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle10 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle11 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle12 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle13 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle14 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle15 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle16 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle17 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle18 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle19 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle20 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle21 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle22 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle23 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle24 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle25 = new DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmRptStockTrans_Preview));
            this.grdStock = new ccDataGridView();
            this.StockItem = new DataGridViewTextBoxColumn();
            this.StockDescription = new DataGridViewTextBoxColumn();
            this.StockLot = new DataGridViewTextBoxColumn();
            this.StockQty = new DataGridViewTextBoxColumn();
            this.StockDOQty = new DataGridViewTextBoxColumn();
            this.StockUnit = new DataGridViewTextBoxColumn();
            this.StockCost = new DataGridViewTextBoxColumn();
            this.StockWarehouse = new DataGridViewTextBoxColumn();
            this.StockLocation = new DataGridViewTextBoxColumn();
            this.StockCat1 = new DataGridViewTextBoxColumn();
            this.StockCat2 = new DataGridViewTextBoxColumn();
            this.StockCat3 = new DataGridViewTextBoxColumn();
            this.grdTrans = new ccDataGridView();
            this.TransType = new DataGridViewTextBoxColumn();
            this.TransDocu = new DataGridViewTextBoxColumn();
            this.TransRev = new DataGridViewTextBoxColumn();
            this.TransQty = new DataGridViewTextBoxColumn();
            this.TransDOQty = new DataGridViewTextBoxColumn();
            this.TransUnit = new DataGridViewTextBoxColumn();
            this.TransCost = new DataGridViewTextBoxColumn();
            this.TransQtyBF = new DataGridViewTextBoxColumn();
            this.TransDOQtyBF = new DataGridViewTextBoxColumn();
            this.TransUnitBF = new DataGridViewTextBoxColumn();
            this.TransCostBF = new DataGridViewTextBoxColumn();
            this.TransUpdate = new DataGridViewTextBoxColumn();
            this.TransDate = new DataGridViewTextBoxColumn();
            this.TransPost = new DataGridViewTextBoxColumn();
            this.btnClose = new Button();
            ((System.ComponentModel.ISupportInitialize)(this.grdStock)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdTrans)).BeginInit();
            this.SuspendLayout();
            // 
            // grdStock
            // 
            this.grdStock.AllowUserToAddRows = false;
            this.grdStock.AllowUserToDeleteRows = false;
            this.grdStock.AllowUserToResizeColumns = false;
            this.grdStock.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCellsExceptHeaders;
            this.grdStock.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdStock.Columns.AddRange(new DataGridViewColumn[] {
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
            this.grdStock.DataGridViewMode = default(ccDataGridView.DataGridViewModeEnum);
            this.grdStock.Location = new Point(5, 5);
            this.grdStock.Margin = new Padding(3, 4, 3, 4);
            this.grdStock.Name = "grdStock";
            this.grdStock.ReadOnly = true;
            this.grdStock.RowHeadersVisible = false;
            this.grdStock.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.grdStock.Size = new Size(958, 171);
            this.grdStock.TabIndex = 3;
            this.grdStock.SelectionChanged += new EventHandler(this.grdStock_SelectionChanged);
            // 
            // StockItem
            // 
            dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.TopLeft;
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
            // 
            // StockLot
            // 
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.TopLeft;
            this.StockLot.DefaultCellStyle = dataGridViewCellStyle2;
            this.StockLot.HeaderText = "Lot No.";
            this.StockLot.Name = "StockLot";
            this.StockLot.ReadOnly = true;
            // 
            // StockQty
            // 
            dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.TopCenter;
            this.StockQty.DefaultCellStyle = dataGridViewCellStyle3;
            this.StockQty.HeaderText = "Quantity";
            this.StockQty.Name = "StockQty";
            this.StockQty.ReadOnly = true;
            // 
            // StockDOQty
            // 
            dataGridViewCellStyle4.Alignment = DataGridViewContentAlignment.TopCenter;
            this.StockDOQty.DefaultCellStyle = dataGridViewCellStyle4;
            this.StockDOQty.HeaderText = "DO Quantity";
            this.StockDOQty.Name = "StockDOQty";
            this.StockDOQty.ReadOnly = true;
            // 
            // StockUnit
            // 
            dataGridViewCellStyle5.Alignment = DataGridViewContentAlignment.TopCenter;
            this.StockUnit.DefaultCellStyle = dataGridViewCellStyle5;
            this.StockUnit.HeaderText = "Unit Cost";
            this.StockUnit.Name = "StockUnit";
            this.StockUnit.ReadOnly = true;
            // 
            // StockCost
            // 
            dataGridViewCellStyle6.Alignment = DataGridViewContentAlignment.TopRight;
            this.StockCost.DefaultCellStyle = dataGridViewCellStyle6;
            this.StockCost.HeaderText = "Cost";
            this.StockCost.Name = "StockCost";
            this.StockCost.ReadOnly = true;
            // 
            // StockWarehouse
            // 
            dataGridViewCellStyle7.Alignment = DataGridViewContentAlignment.TopCenter;
            this.StockWarehouse.DefaultCellStyle = dataGridViewCellStyle7;
            this.StockWarehouse.HeaderText = "Warehouse";
            this.StockWarehouse.Name = "StockWarehouse";
            this.StockWarehouse.ReadOnly = true;
            // 
            // StockLocation
            // 
            dataGridViewCellStyle8.Alignment = DataGridViewContentAlignment.TopCenter;
            this.StockLocation.DefaultCellStyle = dataGridViewCellStyle8;
            this.StockLocation.HeaderText = "Location";
            this.StockLocation.Name = "StockLocation";
            this.StockLocation.ReadOnly = true;
            // 
            // StockCat1
            // 
            dataGridViewCellStyle9.Alignment = DataGridViewContentAlignment.TopLeft;
            this.StockCat1.DefaultCellStyle = dataGridViewCellStyle9;
            this.StockCat1.HeaderText = "Category 1";
            this.StockCat1.Name = "StockCat1";
            this.StockCat1.ReadOnly = true;
            // 
            // StockCat2
            // 
            dataGridViewCellStyle10.Alignment = DataGridViewContentAlignment.TopLeft;
            this.StockCat2.DefaultCellStyle = dataGridViewCellStyle10;
            this.StockCat2.HeaderText = "Category 2";
            this.StockCat2.Name = "StockCat2";
            this.StockCat2.ReadOnly = true;
            // 
            // StockCat3
            // 
            dataGridViewCellStyle11.Alignment = DataGridViewContentAlignment.TopLeft;
            this.StockCat3.DefaultCellStyle = dataGridViewCellStyle11;
            this.StockCat3.HeaderText = "Category 3";
            this.StockCat3.Name = "StockCat3";
            this.StockCat3.ReadOnly = true;
            // 
            // grdTrans
            // 
            this.grdTrans.AllowUserToAddRows = false;
            this.grdTrans.AllowUserToDeleteRows = false;
            this.grdTrans.AllowUserToResizeColumns = false;
            this.grdTrans.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCellsExceptHeaders;
            this.grdTrans.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdTrans.Columns.AddRange(new DataGridViewColumn[] {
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
            this.grdTrans.DataGridViewMode = default(ccDataGridView.DataGridViewModeEnum);
            this.grdTrans.Location = new Point(5, 184);
            this.grdTrans.Margin = new Padding(3, 4, 3, 4);
            this.grdTrans.Name = "grdTrans";
            this.grdTrans.ReadOnly = true;
            this.grdTrans.RowHeadersVisible = false;
            this.grdTrans.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.grdTrans.Size = new Size(958, 224);
            this.grdTrans.TabIndex = 4;
            this.grdTrans.CellDoubleClick += new DataGridViewCellEventHandler(this.grdTrans_CellDoubleClick);
            this.grdTrans.CellMouseEnter += new DataGridViewCellEventHandler(this.grdTrans_CellMouseEnter);
            this.grdTrans.CellMouseLeave += new DataGridViewCellEventHandler(this.grdTrans_CellMouseLeave);
            // 
            // TransType
            // 
            dataGridViewCellStyle12.Alignment = DataGridViewContentAlignment.TopLeft;
            this.TransType.DefaultCellStyle = dataGridViewCellStyle12;
            this.TransType.HeaderText = "Type";
            this.TransType.Name = "TransType";
            this.TransType.ReadOnly = true;
            this.TransType.Visible = false;
            // 
            // TransDocu
            // 
            dataGridViewCellStyle13.Alignment = DataGridViewContentAlignment.TopLeft;
            this.TransDocu.DefaultCellStyle = dataGridViewCellStyle13;
            this.TransDocu.HeaderText = "Document";
            this.TransDocu.Name = "TransDocu";
            this.TransDocu.ReadOnly = true;
            // 
            // TransRev
            // 
            dataGridViewCellStyle14.Alignment = DataGridViewContentAlignment.TopCenter;
            this.TransRev.DefaultCellStyle = dataGridViewCellStyle14;
            this.TransRev.HeaderText = "Revision No.";
            this.TransRev.Name = "TransRev";
            this.TransRev.ReadOnly = true;
            // 
            // TransQty
            // 
            dataGridViewCellStyle15.Alignment = DataGridViewContentAlignment.TopCenter;
            this.TransQty.DefaultCellStyle = dataGridViewCellStyle15;
            this.TransQty.HeaderText = "Quantity";
            this.TransQty.Name = "TransQty";
            this.TransQty.ReadOnly = true;
            // 
            // TransDOQty
            // 
            dataGridViewCellStyle16.Alignment = DataGridViewContentAlignment.TopCenter;
            this.TransDOQty.DefaultCellStyle = dataGridViewCellStyle16;
            this.TransDOQty.HeaderText = "DO Quantity";
            this.TransDOQty.Name = "TransDOQty";
            this.TransDOQty.ReadOnly = true;
            // 
            // TransUnit
            // 
            dataGridViewCellStyle17.Alignment = DataGridViewContentAlignment.TopCenter;
            this.TransUnit.DefaultCellStyle = dataGridViewCellStyle17;
            this.TransUnit.HeaderText = "Unit Cost";
            this.TransUnit.Name = "TransUnit";
            this.TransUnit.ReadOnly = true;
            // 
            // TransCost
            // 
            dataGridViewCellStyle18.Alignment = DataGridViewContentAlignment.TopRight;
            this.TransCost.DefaultCellStyle = dataGridViewCellStyle18;
            this.TransCost.HeaderText = "Cost";
            this.TransCost.Name = "TransCost";
            this.TransCost.ReadOnly = true;
            // 
            // TransQtyBF
            // 
            dataGridViewCellStyle19.Alignment = DataGridViewContentAlignment.TopCenter;
            this.TransQtyBF.DefaultCellStyle = dataGridViewCellStyle19;
            this.TransQtyBF.HeaderText = "Quantity Balance";
            this.TransQtyBF.Name = "TransQtyBF";
            this.TransQtyBF.ReadOnly = true;
            // 
            // TransDOQtyBF
            // 
            dataGridViewCellStyle20.Alignment = DataGridViewContentAlignment.TopCenter;
            this.TransDOQtyBF.DefaultCellStyle = dataGridViewCellStyle20;
            this.TransDOQtyBF.HeaderText = "DO Quantity Balance";
            this.TransDOQtyBF.Name = "TransDOQtyBF";
            this.TransDOQtyBF.ReadOnly = true;
            // 
            // TransUnitBF
            // 
            dataGridViewCellStyle21.Alignment = DataGridViewContentAlignment.TopCenter;
            this.TransUnitBF.DefaultCellStyle = dataGridViewCellStyle21;
            this.TransUnitBF.HeaderText = "Unit Cost Balance";
            this.TransUnitBF.Name = "TransUnitBF";
            this.TransUnitBF.ReadOnly = true;
            // 
            // TransCostBF
            // 
            dataGridViewCellStyle22.Alignment = DataGridViewContentAlignment.TopRight;
            this.TransCostBF.DefaultCellStyle = dataGridViewCellStyle22;
            this.TransCostBF.HeaderText = "Cost Balance";
            this.TransCostBF.Name = "TransCostBF";
            this.TransCostBF.ReadOnly = true;
            // 
            // TransUpdate
            // 
            dataGridViewCellStyle23.Alignment = DataGridViewContentAlignment.TopLeft;
            this.TransUpdate.DefaultCellStyle = dataGridViewCellStyle23;
            this.TransUpdate.HeaderText = "Update Date";
            this.TransUpdate.Name = "TransUpdate";
            this.TransUpdate.ReadOnly = true;
            // 
            // TransDate
            // 
            dataGridViewCellStyle24.Alignment = DataGridViewContentAlignment.TopLeft;
            this.TransDate.DefaultCellStyle = dataGridViewCellStyle24;
            this.TransDate.HeaderText = "Document Date";
            this.TransDate.Name = "TransDate";
            this.TransDate.ReadOnly = true;
            // 
            // TransPost
            // 
            dataGridViewCellStyle25.Alignment = DataGridViewContentAlignment.TopLeft;
            this.TransPost.DefaultCellStyle = dataGridViewCellStyle25;
            this.TransPost.HeaderText = "Post Date";
            this.TransPost.Name = "TransPost";
            this.TransPost.ReadOnly = true;
            // 
            // btnClose
            // 
            this.btnClose.Location = new Point(883, 413);
            this.btnClose.Margin = new Padding(3, 4, 3, 4);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(80, 80);
            this.btnClose.TabIndex = 1038;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            // 
            // frmRptStockTrans_Preview
            // 
            this.ClientSize = new Size(967, 496);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.grdStock);
            this.Controls.Add(this.grdTrans);
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmRptStockTrans_Preview";
            this.Load += new EventHandler(this.frmRptStockTrans_Preview_Load);
            ((System.ComponentModel.ISupportInitialize)(this.grdStock)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdTrans)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        /// <summary>
        /// Upper grid; its selection drives the contents of grdTrans.
        /// </summary>
        private ccDataGridView grdStock;
        private DataGridViewTextBoxColumn StockItem;
        private DataGridViewTextBoxColumn StockDescription;
        private DataGridViewTextBoxColumn StockLot;
        private DataGridViewTextBoxColumn StockQty;
        private DataGridViewTextBoxColumn StockDOQty;
        private DataGridViewTextBoxColumn StockUnit;
        private DataGridViewTextBoxColumn StockCost;
        private DataGridViewTextBoxColumn StockWarehouse;
        private DataGridViewTextBoxColumn StockLocation;
        private DataGridViewTextBoxColumn StockCat1;
        private DataGridViewTextBoxColumn StockCat2;
        private DataGridViewTextBoxColumn StockCat3;
        /// <summary>
        /// Lower grid; its DataSource is replaced on each stock selection.
        /// </summary>
        private ccDataGridView grdTrans;
        /// <summary>
        /// Hidden, but bound so the double-click handler can read the transaction type.
        /// </summary>
        private DataGridViewTextBoxColumn TransType;
        private DataGridViewTextBoxColumn TransDocu;
        private DataGridViewTextBoxColumn TransRev;
        private DataGridViewTextBoxColumn TransQty;
        private DataGridViewTextBoxColumn TransDOQty;
        private DataGridViewTextBoxColumn TransUnit;
        private DataGridViewTextBoxColumn TransCost;
        private DataGridViewTextBoxColumn TransQtyBF;
        private DataGridViewTextBoxColumn TransDOQtyBF;
        private DataGridViewTextBoxColumn TransUnitBF;
        private DataGridViewTextBoxColumn TransCostBF;
        private DataGridViewTextBoxColumn TransUpdate;
        private DataGridViewTextBoxColumn TransDate;
        private DataGridViewTextBoxColumn TransPost;
        private Button btnClose;
    }
}
