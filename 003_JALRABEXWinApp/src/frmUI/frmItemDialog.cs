/*
 * Shows a stock lookup dialog. On load and on Refresh it queries stock rows for the current
 * company, keeping only items in inventory item groups and filtering by item, lot, warehouse and
 * location patterns. The rows are copied into a string-typed DataSet bound to grdStock, with
 * quantity totals and an open contract PO quantity shown below the grid. OK or a row double-click
 * copies the current row into the public fields, which the caller reads after the dialog closes.
 * Qty, Unit and Cost expose three of those fields.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using JALRABEX.Utility;

namespace JALRABEX.WinApp.frmUI
{
    public partial class frmItemDialog : ccForm
    {
        /// <summary>
        /// Serves as both input and output: the constructor value seeds the item filter, and
        /// GetValue overwrites it with the picked row's item, or "" when no cell is current.
        /// </summary>
        public string sItem;
        public string sLot;
        public string sWarehouse;
        public string sLocation;
        public string sDescription;
        /// <summary>
        /// These three are parsed back from the grid's display strings, so they carry only the
        /// precision that formatting kept: Unit was rounded to 4 places, and Cost comes from
        /// currency-formatted text.
        /// </summary>
        public decimal nQty;
        public decimal nUnit;
        public decimal nCost;

        public decimal Qty
        {
            get { return nQty; }
        }

        public decimal Unit
        {
            get { return nUnit; }
        }

        public decimal Cost
        {
            get { return nCost; }
        }

        /// <summary>
        /// Controls whether the user may edit the item filter box; the one-argument constructor
        /// leaves it false, locking the search to the given item.
        /// </summary>
        private bool bEnable;

        public frmItemDialog(string sItem)
        {
            InitializeComponent();
            this.sItem = sItem;
            bEnable = false;
        }

        public frmItemDialog(string sItem, bool bEnable)
        {
            InitializeComponent();
            this.sItem = sItem;
            this.bEnable = bEnable;
        }

        /// <summary>
        /// The first query uses sItem directly, which is the value just placed in txtItem. Cost
        /// columns are hidden only after binding, because the grid columns are looked up by name.
        /// </summary>
        private void frmItemDialog_Load(object sender, EventArgs e)
        {
            txtItem.Text = sItem;
            txtItem.Enabled = bEnable;
            refreshGrid(sItem, txtLot.Text, txtWarehouse.Text, txtLocation.Text, chkZeroStock.Checked);

            if (CurrentAccess.hideARCost)
            {
                grdStock.Columns["cStockCost"].Visible = false;
                grdStock.Columns["cStockUnit"].Visible = false;
            }
        }

        /// <summary>
        /// btnOK's DialogResult is OK, so the form closes after this handler has captured the
        /// selection.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            GetValue();
        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            refreshGrid(txtItem.Text, txtLot.Text, txtWarehouse.Text, txtLocation.Text, chkZeroStock.Checked);
        }

        /// <summary>
        /// Builds the query by string concatenation. The inner query left-joins item, item detail,
        /// group and stock, so an inventory item with no stock row still appears with zero
        /// quantities. The company code has its single quotes doubled. An empty filter string adds
        /// no condition. Balance is Qty minus DOQty, with nulls treated as 0.
        /// </summary>
        private void refreshGrid(string tsItem, string tsLot, string tsWarehouse, string tslocation, bool isZero)
        {
            // Column names here must match the DataPropertyName values assigned below and the keys
            // used when filling rows.
            DataSet dsStock = JALRABEXUtility.createDataSet(new String[] { "Item", "Description", "Qty", "DOQty", "BalQty", "Unit", "Cost", "Warehouse", "Location", "Lot" });
            String sSQL;
            sSQL = "SELECT * FROM (";
            sSQL += System.Environment.NewLine + "SELECT dtl.sCompanyCode, item.sItemCode, item.sItemDescription, dtl.sItemGroupCode, grp.isItemGroupInventory,";
            sSQL += System.Environment.NewLine + "stock.sStockLot, stock.sWarehouseCode, stock.sStockLocation,";
            sSQL += System.Environment.NewLine + "ISNULL(stock.nStockCost, 0) AS nStockCost, ISNULL(stock.nStockQty, 0) AS nStockQty, ISNULL(stock.nStockDOQty, 0) AS nStockDOQty,";
            sSQL += System.Environment.NewLine + "ISNULL(stock.nStockQty, 0) - ISNULL(stock.nStockDOQty, 0) AS nStockBalQty";
            sSQL += System.Environment.NewLine + "FROM jalrabexItem item";
            sSQL += System.Environment.NewLine + "LEFT OUTER JOIN jalrabexItemDtl dtl ON item.sItemCode = dtl.sItemCode";
            sSQL += System.Environment.NewLine + "LEFT OUTER JOIN jalrabexItemGroup grp ON dtl.sItemGroupCode = grp.sItemGroupCode";
            sSQL += System.Environment.NewLine + "LEFT OUTER JOIN jalrabexStock stock ON dtl.sCompanyCode = stock.sCompanyCode AND item.sItemCode = stock.sItemCode";
            sSQL += System.Environment.NewLine + "WHERE isItemGroupInventory = 1";
            sSQL += System.Environment.NewLine + ") item";
            sSQL += System.Environment.NewLine + "WHERE sCompanyCode = '" + (CurrentAccess.sCompanyCode ?? "").Replace("'", "''") + "' ";
            if (tsItem != "") sSQL += System.Environment.NewLine + "AND sItemCode " + JALRABEXConvert.ToSQLLikeString(tsItem);
            if (tsLot != "") sSQL += System.Environment.NewLine + "AND sStockLot " + JALRABEXConvert.ToSQLLikeString(tsLot);
            if (tsWarehouse != "") sSQL += System.Environment.NewLine + "AND sWarehouseCode " + JALRABEXConvert.ToSQLLikeString(tsWarehouse);
            if (tslocation != "") sSQL += System.Environment.NewLine + "AND sStockLocation " + JALRABEXConvert.ToSQLLikeString(tslocation);
            // Without the zero-stock option, a row stays if either quantity is nonzero; for
            // example, Qty 0 with DOQty 5 is kept and shows a balance of -5.
            if (!isZero) sSQL += System.Environment.NewLine + "AND (nStockQty <> 0 OR nStockDOQty <> 0) ";
            sSQL += System.Environment.NewLine + "ORDER BY sItemCode";
            DataSet ds = JALRABEXUtility.getDataSet(sSQL, false);
            decimal nCost, nStockQty, nStockBalQty, nTotalStockQty, nTotalStockBalQty;
            nTotalStockQty = 0;
            nTotalStockBalQty = 0;

            // Every value goes into dsStock as formatted text, while the totals are summed from
            // the unformatted decimals.
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                nCost = JALRABEXConvert.ToDecimal(dr["nStockCost"]);
                nStockQty = JALRABEXConvert.ToDecimal(dr["nStockQty"]);
                nStockBalQty = JALRABEXConvert.ToDecimal(dr["nStockBalQty"]);

                DataRow drStock = dsStock.Tables[0].Rows.Add();
                drStock["Item"] = dr["sItemCode"];
                drStock["Description"] = dr["sItemDescription"];
                drStock["Lot"] = dr["sStockLot"];
                drStock["Qty"] = nStockQty.ToString("#,##0.######");
                nTotalStockQty += nStockQty;
                drStock["DOQty"] = JALRABEXConvert.ToDecimal(dr["nStockDOQty"]).ToString("#,##0.######");
                drStock["BalQty"] = nStockBalQty.ToString("#,##0.######");
                nTotalStockBalQty += nStockBalQty;

                // Unit cost is total cost over quantity; for example, cost 100 and quantity 3 give
                // 33.3333. The "0.00####" part keeps at least two and at most six decimals. A zero
                // quantity skips the division and shows 0.00.
                if (nStockQty != 0)
                    drStock["Unit"] = JALRABEXMath.Round(nCost / nStockQty, 4).ToString("#,##0.00####");
                else
                    drStock["Unit"] = "0.00";
                drStock["Cost"] = JALRABEXUtility.convertAmountToCurrencyFormat(CurrentAccess.sCompanyCurrency, nCost);
                drStock["Warehouse"] = dr["sWarehouseCode"];
                drStock["Location"] = dr["sStockLocation"];
            }

            // With AutoGenerateColumns off, only the designer's ten columns appear; each one is
            // tied to a dsStock column by DataPropertyName, and each is looked up by its designer
            // Name.
            grdStock.AutoGenerateColumns = false;
            grdStock.DataSource = dsStock;
            grdStock.DataMember = dsStock.Tables[0].TableName;
            grdStock.Columns["StockItem"].DataPropertyName = "Item";
            grdStock.Columns["StockLot"].DataPropertyName = "Lot";
            grdStock.Columns["StockQty"].DataPropertyName = "Qty";
            grdStock.Columns["StockDOQty"].DataPropertyName = "DOQty";
            grdStock.Columns["StockBalQty"].DataPropertyName = "BalQty";
            grdStock.Columns["cStockUnit"].DataPropertyName = "Unit";
            grdStock.Columns["cStockCost"].DataPropertyName = "Cost";
            grdStock.Columns["StockWarehouse"].DataPropertyName = "Warehouse";
            grdStock.Columns["StockLocation"].DataPropertyName = "Location";
            grdStock.Columns["StockDescription"].DataPropertyName = "Description";

            // The totals cover every listed row. The PO figure is filtered by the item text only,
            // ignoring lot, warehouse and location.
            txtTotal.Text = nTotalStockQty.ToString("#,##0.######");
            txtBal.Text = nTotalStockBalQty.ToString("#,##0.######");
            txtPO.Text = getPOQuantity(tsItem).ToString("#,##0.######");
        }

        /// <summary>
        /// A double-click on the header row has RowIndex -1 and is ignored. DialogResult is set
        /// before Close so the caller sees OK.
        /// </summary>
        private void grdStock_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0) return;
            DialogResult = DialogResult.OK;
            GetValue();
            Close();
        }

        /// <summary>
        /// Reads whichever row holds the current cell, by column Name. When no cell is current,
        /// only sItem is reset, and the other fields keep their earlier values.
        /// </summary>
        private void GetValue()
        {
            if (grdStock.CurrentCell == null)
                sItem = "";
            else
            {
                DataGridViewRow dr = grdStock.CurrentCell.OwningRow;
                sItem = dr.Cells["StockItem"].Value.ToString();
                sDescription = dr.Cells["StockDescription"].Value.ToString();
                sLot = dr.Cells["StockLot"].Value.ToString();
                sWarehouse = dr.Cells["StockWarehouse"].Value.ToString();
                sLocation = dr.Cells["StockLocation"].Value.ToString();
                nQty = JALRABEXConvert.ToDecimal(dr.Cells["StockQty"].Value);
                nUnit = JALRABEXConvert.ToDecimal(dr.Cells["cStockUnit"].Value);
                nCost = JALRABEXConvert.ToDecimal(dr.Cells["cStockCost"].Value);
            }
        }

        /// <summary>
        /// Returns contract PO line quantity minus the quantities of RO and SI detail lines that
        /// reference the PO number and line, for the current company and inventory item groups. RO
        /// and SI quantities are summed per reference, line and item before the join, so several RO
        /// lines against one PO line subtract once as a total. For example, PO lines of 10 and 5
        /// with 4 received against the first give 11. Unlike refreshGrid, an empty item string
        /// still adds a LIKE condition.
        /// </summary>
        private decimal getPOQuantity(string sItem)
        {
            decimal nQty = 0;

            String sSQL;
            sSQL = "SELECT SUM(po.nPODtlQty) - SUM(ISNULL(ro.nRODtlQty, 0)) - SUM(ISNULL(si.nSIDtlQty, 0)) AS nDiff";
            sSQL += System.Environment.NewLine + "FROM (";
            sSQL += System.Environment.NewLine + "SELECT jalrabexPO.sCompanyCode, jalrabexPO.sPONum, iPODtlLine, sItemCode, nPODtlQty";
            sSQL += System.Environment.NewLine + "FROM jalrabexPO";
            sSQL += System.Environment.NewLine + "LEFT OUTER JOIN jalrabexPODtl on jalrabexPO.sCompanyCode = jalrabexPODtl.sCompanyCode AND jalrabexPO.sPONum = jalrabexPODtl.sPONum";
            sSQL += System.Environment.NewLine + "WHERE isPOContract = 1 AND sItemCode IS NOT NULL";
            sSQL += System.Environment.NewLine + ") po";
            sSQL += System.Environment.NewLine + "LEFT OUTER JOIN (";
            sSQL += System.Environment.NewLine + "SELECT sCompanyCode, sRODtlRefNum, iRODtlRefLine, sItemCode, SUM(nRODtlQty) AS nRODtlQty";
            sSQL += System.Environment.NewLine + "FROM jalrabexRODtl";
            sSQL += System.Environment.NewLine + "GROUP BY sCompanyCode, sRODtlRefNum, iRODtlRefLine, sItemCode";
            sSQL += System.Environment.NewLine + ") ro on ro.sCompanyCode = po.sCompanyCode AND ro.sRODtlRefNum = po.sPONum AND  ro.iRODtlRefLine= po.iPODtlLine";
            sSQL += System.Environment.NewLine + "LEFT OUTER JOIN (";
            sSQL += System.Environment.NewLine + "SELECT sCompanyCode, sSIDtlRefNum, iSIDtlRefLine, sItemCode, SUM(nSIDtlQty) AS nSIDtlQty";
            sSQL += System.Environment.NewLine + "FROM jalrabexSIDtl";
            sSQL += System.Environment.NewLine + "GROUP BY sCompanyCode, sSIDtlRefNum, iSIDtlRefLine, sItemCode";
            sSQL += System.Environment.NewLine + ") si on si.sCompanyCode = po.sCompanyCode AND si.sSIDtlRefNum = po.sPONum AND  si.iSIDtlRefLine= po.iPODtlLine";
            sSQL += System.Environment.NewLine + "LEFT OUTER JOIN jalrabexItemDtl item ON po.sCompanyCode = item.sCompanyCode AND po.sItemCode = item.sItemCode";
            sSQL += System.Environment.NewLine + "LEFT OUTER JOIN jalrabexItemGroup grp ON item.sItemGroupCode = grp.sItemGroupCode";
            sSQL += System.Environment.NewLine + "WHERE po.sCompanyCode = '" + (CurrentAccess.sCompanyCode ?? "").Replace("'", "''") + "' AND isItemGroupInventory = 1";
            sSQL += System.Environment.NewLine + "AND po.sItemCode " + JALRABEXConvert.ToSQLLikeString(sItem);
            DataTable dt = JALRABEXUtility.getDataTable(sSQL, false);

            // The aggregate query yields a single row; the loop just adds its nDiff to the
            // starting zero.
            foreach (DataRow dr in dt.Rows)
                nQty += JALRABEXConvert.ToDecimal(dr["nDiff"]);

            return nQty;
        }
    }
}
