/*
 * Lists items whose summed stock for the current company is at or below their reorder limit,
 * optionally split by lot, warehouse and location. Each checkbox click and Refresh call FormShow,
 * which rebuilds the query from the checkbox states and rebinds the grid. The menu status text is
 * cleared on load and set back to the form name on closing.
 */
using System;
using System.Windows.Forms;
using System.Data;

namespace JALRABEX.WinApp.frmUI
{
    public partial class frmStockStatus : JALRABEX.Utility.ccForm
    {
        public frmStockStatus()
        {
            InitializeComponent();
        }

        private void Form_Load(object sender, EventArgs e)
        {
            CurrentApp.fMenu.MenuTextStatus("");

            FormShow();
        }

        private void frmStockStatus_FormClosing(object sender, FormClosingEventArgs e)
        {
            CurrentApp.fMenu.MenuTextStatus(this.Name);
        }

        private void FormShow()
        {
            // This runs first so that an unchecked Warehouse also clears Location before the query
            // is built. A location breakdown is only offered together with a warehouse.
            checkLocationStatus();

            string sField = "";
            string sJoin = "";
            string sGroup = "";

            // Each checked box appends the same dimension to three strings: the outer column list,
            // the inner select alias and the inner GROUP BY. With Lot and Warehouse checked, the
            // inner query groups by "sCompanyCode, sItemCode, sStockLot, sWarehouseCode", and the
            // outer query adds ", Lot, Warehouse".
            if (chkLot.Checked)
            {
                sField += ", Lot";
                sJoin += ", sStockLot AS Lot";
                sGroup += ", sStockLot";
            }

            if (chkWarehouse.Checked)
            {
                sField += ", Warehouse";
                sJoin += ", sWarehouseCode AS Warehouse";
                sGroup += ", sWarehouseCode";
            }

            if (chkLocation.Checked)
            {
                sField += ", Location";
                sJoin += ", sStockLocation AS Location";
                sGroup += ", sStockLocation";
            }

            string sSQL = "SELECT s.sItemCode AS Code, sItemDescription AS Item" + sField + ", nQty AS Quantity, nReOrderQty1 AS Limit";
            sSQL += Environment.NewLine + "FROM (";
            sSQL += Environment.NewLine + "    SELECT sCompanyCode, sItemCode, SUM(nStockQty) AS nQty" + sJoin;
            sSQL += Environment.NewLine + "    FROM jalrabexStock";
            sSQL += Environment.NewLine + "    WHERE sCompanyCode = '" + (JALRABEX.Utility.CurrentAccess.sCompanyCode ?? "").Replace("'", "''") + "'";
            sSQL += Environment.NewLine + "    GROUP BY sCompanyCode, sItemCode" + sGroup;
            sSQL += Environment.NewLine + ") s";
            sSQL += Environment.NewLine + "LEFT OUTER JOIN jalrabexItem i ON s.sItemCode = i.sItemCode";
            sSQL += Environment.NewLine + "LEFT OUTER JOIN jalrabexItemDtl d ON s.sCompanyCode = d.sCompanyCode AND s.sItemCode = d.sItemCode";
            // A limit of 10 lists quantities up to 10, but not 11. A limit of -1 means the item is
            // never listed. When no detail row joins, nReOrderQty1 is NULL, the comparison is not
            // true, and the item is dropped.
            sSQL += Environment.NewLine + "WHERE nReOrderQty1 >= nQty AND nReOrderQty1 <> -1";

            DataTable dt = JALRABEX.Utility.JALRABEXUtility.getDataTable(sSQL, false);

            // Columns are generated automatically because the set of columns changes with the
            // checkboxes.
            grdStatus.AutoGenerateColumns = true;
            grdStatus.DataSource = dt;
        }

        private void chkLot_Click(object sender, EventArgs e)
        {
            FormShow();
        }

        private void chkWarehouse_Click(object sender, EventArgs e)
        {
            FormShow();
        }

        private void chkLocation_Click(object sender, EventArgs e)
        {
            FormShow();
        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            FormShow();
        }

        private void checkLocationStatus()
        {
            if (chkWarehouse.Checked)
                chkLocation.Enabled = true;
            else
            {
                chkLocation.Enabled = false;
                chkLocation.Checked = false;
            }
        }
    }
}
