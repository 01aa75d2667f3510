/*
 * A search dialog that lists the current company's active items and returns the code and
 * description of the row the user picks. The caller can set sItem before showing the form. On
 * load, refreshGrid queries with that value into dtItem, and then putting it in txtItem runs
 * txtItem_TextChanged, which filters dtItem's default view in memory on every edit. A double-click
 * or OK runs GetValue, which copies the current row into sItem and sDescription for the caller to
 * read after the dialog closes.
 */
using System;
using System.Data;
using System.Windows.Forms;
using JALRABEX.Utility;
using JALRABEX.BusinessLayer;
namespace JALRABEX.WinApp.frmUI {
    public partial class frmItemSimpleDialog : ccForm {
        /// <summary>
        /// Serves as both input and output: the search text to start with, and afterwards the
        /// chosen code, or "" when the grid had no current cell.
        /// </summary>
        public string sItem = "";
        public string sDescription = "";
        /// <summary>
        /// Holds the last query result; refreshGrid replaces it and the text filter works on its
        /// DefaultView.
        /// </summary>
        private DataTable dtItem;
        public frmItemSimpleDialog() {
            InitializeComponent();
        }
        private void frmItemDialog_Load(object sender, EventArgs e) {
            // The table is loaded first: setting the text runs the filter over it.
            refreshGrid(sItem);
            txtItem.Text = sItem;
            // Contains guards each hide, so a grid without these columns is left alone.
            if (CurrentAccess.hideARCost) {
                if (grdStock.Columns.Contains("cStockCost"))
                    grdStock.Columns["cStockCost"].Visible = false;
                if (grdStock.Columns.Contains("cStockUnit"))
                    grdStock.Columns["cStockUnit"].Visible = false;
            }
        }
        /// <summary>
        /// btnOK carries DialogResult OK, so the form closes by itself after this handler; only the
        /// values need copying here.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e) {
            GetValue();
        }
        private void refreshGrid(string tsItem) {
            DataSet dsTable = JALRABEXUtility.createDataSet(new string[] { "Item", "Description" });

            string sSQL = @"SELECT jalrabexItem.sItemCode AS Item, sItemDescription AS Description FROM jalrabexItem";
                                         sSQL += Environment.NewLine + "LEFT OUTER JOIN jalrabexItemDtl ON jalrabexItem.sItemCode = jalrabexItemDtl.sItemCode";
                                         // ISNULL counts rows whose inactive flag is null as
                                         // active, so they stay in the list.
                                         sSQL += Environment.NewLine + "WHERE sCompanyCode = '" + EscapeSql(CurrentAccess.sCompanyCode) + "' AND ISNULL(isItemDtlInactive, 0) = 0";
            // An empty preset adds no code condition and loads every active item.
            if (tsItem != "") sSQL     += Environment.NewLine + "AND jalrabexItem.sItemCode " + JALRABEX.Utility.JALRABEXConvert.ToSQLLikeString(tsItem);
                                         sSQL += Environment.NewLine + "ORDER BY jalrabexItem.sItemCode";
            dtItem = JALRABEXUtility.getDataTable(sSQL);
            // Only the designer columns are shown, and they are bound to the query aliases by
            // name (named before the source is set: Mono binds the columns only then).
            grdStock.AutoGenerateColumns = false;
            grdStock.Columns["StockItem"].DataPropertyName = "Item";
            grdStock.Columns["StockDescription"].DataPropertyName = "Description";
            grdStock.DataSource = dtItem;
        }
        private static string EscapeSql(string value) {
            // Null is returned as is; doubling quotes keeps the text inside its literal, e.g.
            // O'Neil becomes O''Neil.
            return value == null ? value : value.Replace("'", "''");
        }
        private void grdStock_CellDoubleClick(object sender, DataGridViewCellEventArgs e) {
            // A header double-click has RowIndex -1 and must not close the dialog.
            if (e.RowIndex < 0) return;
            DialogResult = DialogResult.OK;
            GetValue();
            this.Close();
        }
        /// <summary>
        /// With full-row selection the current cell's row is the selected row; with no current
        /// cell, sItem is cleared but sDescription keeps its earlier value.
        /// </summary>
        private void GetValue() {
            if (grdStock.CurrentCell == null)
                sItem = "";
            else {
                DataGridViewRow cRow = grdStock.CurrentCell.OwningRow;
                sItem        = cRow.Cells["StockItem"].Value.ToString();
                sDescription = cRow.Cells["StockDescription"].Value.ToString();
            }
        }
        private void txtItem_TextChanged(object sender, EventArgs e) {
            string filterSQL = string.Empty;

            ccTextBox oTextbox = (ccTextBox)sender;

            if (oTextbox.Text != string.Empty) {
                string sFilterText = EscapeFilterText(oTextbox.Text);
                foreach (DataGridViewColumn oColumn in grdStock.Columns) {
                    // Both designer columns are visible text-box columns, so typing "ab" gives "
                    // Item LIKE '%ab%'  OR  Description LIKE '%ab%' ".
                    if (oColumn.Visible && oColumn.GetType() == typeof(DataGridViewTextBoxColumn)) {
                        if (filterSQL == string.Empty) {
                           filterSQL = string.Format(" {0} LIKE '%{1}%' ", oColumn.DataPropertyName, sFilterText);
                        }
                        else {
                            filterSQL += " OR ";
                            filterSQL += string.Format(" {0} LIKE '%{1}%' ", oColumn.DataPropertyName, sFilterText);
                        }
                    }
                }
                dtItem.DefaultView.RowFilter = filterSQL;
            }
            else {
                // Clearing the box drops the filter and shows every loaded row again.
                dtItem.DefaultView.RowFilter = string.Empty;
            }
        }
        /// <summary>
        /// Makes typed text literal inside a RowFilter LIKE pattern: the wildcards and brackets are
        /// wrapped in brackets and quotes are doubled, so "50%" becomes "50[%]".
        /// </summary>
        private static string EscapeFilterText(string value) {
            if (value == null) return value;
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            foreach (char c in value) {
                if (c == '*' || c == '%' || c == '[' || c == ']')
                    sb.Append('[').Append(c).Append(']');
                else if (c == '\'')
                    sb.Append("''");
                else
                    sb.Append(c);
            }
            return sb.ToString();
        }
    }
}
