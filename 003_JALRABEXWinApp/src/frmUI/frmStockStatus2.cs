/*
 * A low-stock report form. It lists items whose remaining quantity (stock quantity minus DO
 * quantity) has fallen to or below the reorder limit. The three checkboxes can split the rows by
 * lot, warehouse and location, and three cascading category combos narrow the list. FormShow
 * builds and runs the query; it runs on load, on each checkbox click and on Refresh. Changing a
 * category only reloads the dependent combos, so the grid keeps its old rows until Refresh is
 * clicked. The menu status text is cleared on load and set to the form's name when it closes.
 */
using System;
using System.Data;
using System.Windows.Forms;

using JALRABEX.Utility;
using JALRABEX.BusinessLayer;
using JALRABEX.BusinessLogic;

namespace JALRABEX.WinApp.frmUI
{
    public partial class frmStockStatus2 : ccForm
    {
        public frmStockStatus2()
        {
            InitializeComponent();
        }
        private void Form_Load(object sender, EventArgs e)
        {
            CurrentApp.fMenu.MenuTextStatus("");

            // Loaded parent first, because each lower list is filtered by the value selected in
            // the one above.
            JALRABEXLoadCombo.loadCboItemCat1(cboCat1);
            JALRABEXLoadCombo.loadCboItemCat2(cboCat2, JALRABEXCombobox.GetSelectedValueString(cboCat1));
            JALRABEXLoadCombo.loadCboItemCat3(cboCat3, JALRABEXCombobox.GetSelectedValueString(cboCat2));

            FormShow();
        }

        private void frmStockStatus_FormClosing(object sender, FormClosingEventArgs e)
        {
            CurrentApp.fMenu.MenuTextStatus(this.Name);
        }

        void FormShow()
        {
            // Runs first so that an unchecked warehouse also unchecks location before the fields
            // are read.
            checkLocationStatus();

            // Three fragments that must stay in step: the outer select list, the inner aliased
            // select and the inner GROUP BY. With lot and warehouse checked they are ", Lot,
            // Warehouse", ", sStockLot AS Lot, sWarehouseCode AS Warehouse" and ", sStockLot,
            // sWarehouseCode".
            string sField1 = "";
            string sField2 = "";
            string sField3 = "";
            if (chkLot.Checked)
            {
                sField1 += ", Lot";
                sField2 += ", sStockLot AS Lot";
                sField3 += ", sStockLot";
            }
            if (chkWarehouse.Checked)
            {
                sField1 += ", Warehouse";
                sField2 += ", sWarehouseCode AS Warehouse";
                sField3 += ", sWarehouseCode";
            }
            if (chkLocation.Checked)
            {
                sField1 += ", Location";
                sField2 += ", sStockLocation AS Location";
                sField3 += ", sStockLocation";
            }

            string sCat1 = JALRABEXCombobox.GetSelectedValueString(cboCat1);
            string sCat2 = JALRABEXCombobox.GetSelectedValueString(cboCat2);
            string sCat3 = JALRABEXCombobox.GetSelectedValueString(cboCat3);

            // The inner query sums per company, item and chosen breakdown. The outer query keeps
            // rows whose limit is at or above that remainder and drops limits of -1. Example:
            // stock 10 and DO 4 give 6, so a limit of 6 is kept and a limit of 5 is dropped.
            string sSQL = @"SELECT s.sItemCode AS Code, sItemDescription AS Item" + sField1 + @", nRQty AS RQuantity, nReOrderQty1 AS Limit,
d.sItemCategory1 AS Category1, d.sItemCategory2 AS Category2, d.sItemCategory3 AS Category3
FROM (
    SELECT sCompanyCode, sItemCode, SUM(nStockQty) - SUM(nStockDOQty) AS nRQty" + sField2 + @"
    FROM jalrabexStock
    WHERE sCompanyCode = '" + EscapeSql(CurrentAccess.sCompanyCode) + @"'
    GROUP BY sCompanyCode, sItemCode" + sField3 + @"
) s
LEFT OUTER JOIN jalrabexItem i ON s.sItemCode = i.sItemCode
LEFT OUTER JOIN jalrabexItemDtl d ON s.sCompanyCode = d.sCompanyCode AND s.sItemCode = d.sItemCode
WHERE nReOrderQty1 >= nRQty AND nReOrderQty1 <> -1";
            // An empty category value adds no condition for that level.
            if (sCat1 != "") sSQL += @"
AND d.sItemCategory1 = '" + EscapeSql(sCat1) + "'";
            if (sCat2 != "") sSQL += @"
AND d.sItemCategory2 = '" + EscapeSql(sCat2) + "'";
            if (sCat3 != "") sSQL += @"
AND d.sItemCategory3 = '" + EscapeSql(sCat3) + "'";

            DataTable dt = JALRABEX.Utility.JALRABEXUtility.getDataTable(sSQL);
            // Columns are generated because their set changes with the checkboxes. They are
            // formatted only after the source is set, when they exist; "0.######" shows 2.500000
            // as 2.5.
            grdStatus.AutoGenerateColumns = true;
            grdStatus.DataSource = dt;
            grdStatus.Columns["RQuantity"].DefaultCellStyle.Format = "0.######";
            grdStatus.Columns["RQuantity"].HeaderText = "R.Quantity";
            grdStatus.Columns["Limit"].DefaultCellStyle.Format = "0.######";
        }

        private static string EscapeSql(string value)
        {
            return value == null ? value : value.Replace("'", "''");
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
        /// <summary>
        /// Location is offered only together with warehouse.
        /// </summary>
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

        /// <summary>
        /// Each dependent list is reloaded for the new parent and its earlier selection is put back
        /// if one existed. Category 3 is reloaded too, because the category 2 value it depends on
        /// may have changed.
        /// </summary>
        private void cboCat1_SelectedIndexChanged(object sender, EventArgs e)
        {
            string oldValue;

            if (cboCat2.SelectedIndex != -1)
            {
                oldValue = JALRABEX.Utility.JALRABEXCombobox.GetSelectedValueString(cboCat2);
                JALRABEXLoadCombo.loadCboItemCat2(cboCat2, JALRABEXCombobox.GetSelectedValueString(cboCat1));
                JALRABEXCombobox.SetSelectedValue(cboCat2, oldValue);
            }
            else
            {
                JALRABEXLoadCombo.loadCboItemCat2(cboCat2, JALRABEXCombobox.GetSelectedValueString(cboCat1));
            }

            if (cboCat3.SelectedIndex != -1)
            {
                oldValue = JALRABEXCombobox.GetSelectedValueString(cboCat3);
                JALRABEXLoadCombo.loadCboItemCat3(cboCat3, JALRABEXCombobox.GetSelectedValueString(cboCat2));
                JALRABEXCombobox.SetSelectedValue(cboCat3, oldValue);
            }
            else
            {
                JALRABEXLoadCombo.loadCboItemCat3(cboCat3, JALRABEXCombobox.GetSelectedValueString(cboCat2));
            }
        }

        /// <summary>
        /// Same reload-and-restore as for category 1, limited to the category 3 list.
        /// </summary>
        private void cboCat2_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cboCat3.SelectedIndex != -1)
            {
                string oldValue = JALRABEXCombobox.GetSelectedValueString(cboCat3);
                JALRABEXLoadCombo.loadCboItemCat3(cboCat3, JALRABEXCombobox.GetSelectedValueString(cboCat2));
                JALRABEXCombobox.SetSelectedValue(cboCat3, oldValue);
            }
            else
            {
                JALRABEXLoadCombo.loadCboItemCat3(cboCat3, JALRABEXCombobox.GetSelectedValueString(cboCat2));
            }
        }
    }
}
