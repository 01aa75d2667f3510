using System;
using JALRABEX.BusinessLayer;
using JALRABEX.WinApp;
using JALRABEX.Utility;
using System.Collections.Generic;
using System.Web;
using System.Web.Script.Serialization;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace JALRABEX.WinApp.frmUI
{
    public partial class frmIV : JALRABEX.WinApp.JALRABEXFormBase, JALRABEX.Utility.IFucDocuImportNew , 
        JALRABEX.Utility.IFupdateDetail , JALRABEX.Utility.IFGridControl
    {
        #region "Docu form Implementation --->>"

        /// <summary>
        /// Asks for a price for the current detail row, then recomputes that row and the totals. It
        /// returns without change when no cell is current, no customer or currency is chosen, the
        /// item is empty or a remark line, the dialog is cancelled, or the dialog gives no
        /// currency.
        /// </summary>
        public void updateGridPrice()
        {
            if (this.grdDetail.CurrentCell == null) return;
            if (cboBP.SelectedIndex == -1 || cboCurrency.SelectedIndex == -1) return;

            DataGridViewRow dr = this.grdDetail.CurrentCell.OwningRow;
            string sItem = JALRABEX.Utility.JALRABEXCombobox.GetSelectedValueString((JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxCell)dr.Cells["DetailItem"]);
            if (sItem == "") return;
            if (JALRABEX.Utility.JALRABEXUtility.isItemRemark(sItem)) return;

            string sBP = JALRABEX.Utility.JALRABEXCombobox.GetSelectedValueString(cboBP);
            string sCurr = JALRABEX.Utility.JALRABEXCombobox.GetSelectedValueString(cboCurrency);
            decimal nExch = JALRABEX.Utility.JALRABEXConvert.ToDecimal(this.txtExchange.Text);
            frmPriceDialog dlgPrice = new frmPriceDialog(sItem, sBP, "IV" , sCurr);
            if (dlgPrice.ShowDialog() == DialogResult.Cancel) return;

            if (dlgPrice.sCurrency == "") return;

            decimal nPrice = dlgPrice.nPrice;
            // A price quoted in another currency is converted into the document currency at the
            // document date. The dialog's rate is used for the source side and txtExchange for the
            // target side.
            if (sCurr != dlgPrice.sCurrency)
                nPrice = JALRABEX.Utility.JALRABEXUtility.convertAmountFromCurrencyToCurrency(dtpDate.Value, dlgPrice.sCurrency, dlgPrice.nExch, sCurr, nExch, nPrice);

            // Shown with at least 2 and at most 6 decimals. For example, 1234.5 becomes "1,234.50"
            // and 0.1234567 becomes "0.123457".
            dr.Cells["DetailPrice"].Value = nPrice.ToString("#,##0.00####");
            JALRABEX.Utility.JALRABEXUtility.formatDetailCell(dr.Cells["DetailPrice"]);
            // The order matters. Price comes first, then T, A and L, each using what the step
            // before wrote into the row; totals are redrawn last.
            JALRABEX.Utility.JALRABEXUtility.calculateDetailPrice(dr, sCurr);
            JALRABEX.Utility.JALRABEXUtility.calculateDetailT(dr, sCurr,this.chkInclusive.Checked, this.grdDetail);
            JALRABEX.Utility.JALRABEXUtility.calculateDetailA(dr, sCurr, nExch , this.dtpDate.Value);
            JALRABEX.Utility.JALRABEXUtility.calculateDetailL(dr, sCurr, this.dtpDate.Value);
            CalculateTotal();

        }

        public void moveUpGridRow()
        {
            this.grdDetail.moveRowUp();
        }

        public void moveDownGridRow()
        {
            this.grdDetail.moveRowDown();
        }

        /// <summary>
        /// Same recalculation chain as updateGridPrice, without the price dialog, for a row whose
        /// values were changed elsewhere.
        /// </summary>
        public void RecalculateDetailRow(DataGridViewRow dr)
        {
            string sCurr = JALRABEX.Utility.JALRABEXCombobox.GetSelectedValueString(cboCurrency);
            decimal nExch = JALRABEX.Utility.JALRABEXConvert.ToDecimal(this.txtExchange.Text);

            JALRABEX.Utility.JALRABEXUtility.calculateDetailPrice(dr, sCurr);
            JALRABEX.Utility.JALRABEXUtility.calculateDetailT(dr, sCurr, this.chkInclusive.Checked, this.grdDetail);
            JALRABEX.Utility.JALRABEXUtility.calculateDetailA(dr, sCurr, nExch, this.dtpDate.Value);
            JALRABEX.Utility.JALRABEXUtility.calculateDetailL(dr, sCurr, this.dtpDate.Value);

            CalculateTotal();
        }

        #endregion "Docu form Implementation --->>"

        /// <summary>
        /// Rebuilds the totals grid from empty, so it can be called after any change without
        /// leaving stale rows.
        /// </summary>
        private void CalculateTotal()
        {
            this.grdTotal.Rows.Clear();
            this.grdTotal.Columns["cTAmount"].HeaderText = JALRABEX.Utility.JALRABEXCombobox.GetSelectedValueString(cboCurrency);
            this.grdTotal.Columns["cTAmount"].DefaultCellStyle.Format = JALRABEX.Utility.JALRABEXUtility.getDecimalFormat(JALRABEX.Utility.JALRABEXCombobox.GetSelectedValueString(this.cboCurrency));

            string sCurr = JALRABEX.Utility.JALRABEXCombobox.GetSelectedValueString(this.cboCurrency);
            string sFormat = JALRABEX.Utility.JALRABEXUtility.getDecimalFormat(sCurr);
            string sCompanyCurr = JALRABEX.Utility.CurrentAccess.sCompanyCurrency;
            string sGstCurr = JALRABEX.Utility.CurrentAccess.sCompanyGstCurrency;

            // The A column shows only when the document currency differs from the company
            // currency. The L column shows only for a GST-registered company whose GST currency
            // differs from both.
            this.grdTotal.Columns["cAAmount"].Visible = sCurr != sCompanyCurr;
            if (JALRABEX.Utility.CurrentAccess.isCompanyGstRegistered)
                this.grdTotal.Columns["cLAmount"].Visible = sCurr != sGstCurr && sCompanyCurr != sGstCurr;
            else
                this.grdTotal.Columns["cLAmount"].Visible = false;

            bool bShowA = this.grdTotal.Columns["cAAmount"].Visible;
            bool bShowL = this.grdTotal.Columns["cLAmount"].Visible;
            // The title width depends on how many extra amount columns are visible: 330 with none,
            // 200 with one, 70 with both.
            if (bShowA && bShowL)
                this.grdTotal.Columns["cTitle"].Width = 70;
            else if (bShowA || bShowL)
                this.grdTotal.Columns["cTitle"].Width = 200;
            else
                this.grdTotal.Columns["cTitle"].Width = 330;

            // The array is read as three groups of three. Indexes 0-2 are document currency, 3-5
            // the A column and 6-8 the L column; in each group the order is amount, GST, total.
            decimal[] nTotal = JALRABEX.Utility.JALRABEXUtility.caculateDetailTotal(this.grdDetail, true, JALRABEX.Utility.CurrentAccess.isCompanyGstRegistered);
            int nRow;
            // Amount and GST rows appear only for a GST-registered company. Otherwise only the
            // Total row is shown.
            if (JALRABEX.Utility.CurrentAccess.isCompanyGstRegistered)
            {
                nRow = this.grdTotal.Rows.Add();
                this.grdTotal["cTitle", nRow].Value = "Amount :";
                this.grdTotal["cTAmount", nRow].Value = nTotal[0];
                this.grdTotal["cAAmount", nRow].Value = nTotal[3];
                this.grdTotal["cLAmount", nRow].Value = nTotal[6];

                nRow = this.grdTotal.Rows.Add();
                this.grdTotal["cTitle", nRow].Value = "GST :";
                this.grdTotal["cTAmount", nRow].Value = nTotal[1];
                this.grdTotal["cAAmount", nRow].Value = nTotal[4];
                this.grdTotal["cLAmount", nRow].Value = nTotal[7];
            }

            nRow = this.grdTotal.Rows.Add();
            this.grdTotal["cTitle", nRow].Value = "Total :";
            this.grdTotal["cTAmount", nRow].Value = nTotal[2];
            this.grdTotal["cAAmount", nRow].Value = nTotal[5];
            this.grdTotal["cLAmount", nRow].Value = nTotal[8];

            // Runs on every total recalculation, so the header locks always follow the current
            // detail rows.
            CheckDetailContainImport();
        }

        #region "Detail Cell Events -->>"

        /// <summary>
        /// While any detail row carries a reference number, the customer, currency and inclusive
        /// flag are locked. They unlock again once no such row is left.
        /// </summary>
        private void CheckDetailContainImport()
        {
            bool bFlag = true;
            foreach (DataGridViewRow dr in grdDetail.Rows)
            {
                if (string.Concat(dr.Cells["DetailRefNum"].Value) != "") { bFlag = false; break; }
            }

            cboBP.Enabled = bFlag;
            cboCurrency.Enabled = bFlag;
            chkInclusive.Enabled = bFlag;
        }

        /// <summary>
        /// Caps the quantity of a referenced row at the outstanding quantity of its DO or QO line.
        /// Rows without a reference number are not checked. Any other reference type leaves the
        /// maximum at 0, so a positive quantity is cut to 0.
        /// </summary>
        private void validateOutstandQty(DataGridViewRow dr)
        {
            if (string.Concat(dr.Cells["DetailRefNum"].Value) == "") return;

            string sItem = JALRABEX.Utility.JALRABEXCombobox.GetSelectedValueString((JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxCell)dr.Cells["DetailItem"]);
            string sRefNum = string.Concat(dr.Cells["DetailRefNum"].Value);
            int nRefLine = JALRABEX.Utility.JALRABEXConvert.ToInt32(dr.Cells["DetailRefLine"].Value);
            decimal nQtyMax = 0 ;
            decimal nQty = JALRABEX.Utility.JALRABEXConvert.ToDecimal(dr.Cells["DetailQty"].Value);
            if (string.Concat(dr.Cells["DetailRefDocu"].Value) == "DO")
                nQtyMax = BLdocu.getOutstandQtyDO(JALRABEX.Utility.CurrentAccess.sCompanyCode, sRefNum, sItem, nRefLine, BLdocu.sIVNum);
            else if (string.Concat(dr.Cells["DetailRefDocu"].Value) == "QO")
                nQtyMax = BLdocu.getOutstandQtyQO(JALRABEX.Utility.CurrentAccess.sCompanyCode, sRefNum, sItem, nRefLine, BLdocu.sIVNum);


            if (nQty > nQtyMax)
            {
                JALRABEX.Utility.JALRABEXMessageBox.Show("Quantity is higher that outstanding quantity");
                // Written back with up to 6 decimals and no trailing zeros. For example, 12.5
                // shows as "12.5".
                dr.Cells["DetailQty"].Value = nQtyMax.ToString("#,##0.######");
            }
        }

        #endregion "Detail Cell Events -->>"

        #region "Control Event -->>"

        /// <summary>
        /// Toggling inclusive with more than one grid row asks first; on No the checkbox is flipped
        /// back. With one row or fewer, nothing is recalculated.
        /// </summary>
        private void chkInclusive_Click(object sender, EventArgs e)
        {
            if (this.grdDetail.RowCount > 1)
            {
                if (JALRABEX.Utility.JALRABEXMessageBox.MsgboxYesNo("System Re-calculate GST?", "RE-CALCULATE"))
                { }
                else
                { this.chkInclusive.Checked = !this.chkInclusive.Checked; return; }
            }
            else
            {
                return;
            }

            string sCurr = JALRABEX.Utility.JALRABEXCombobox.GetSelectedValueString(this.cboCurrency);

            foreach (DataGridViewRow dr in this.grdDetail.Rows)
            {
                if (dr.IsNewRow) continue;
                // The unit price is rederived from the new inclusive flag first. Price, discount,
                // T, A and L follow in that order, each using what the step before wrote.
                JALRABEX.Utility.JALRABEXUtility.calculateDetailUnitPrice(dr, this.chkInclusive.Checked);
                JALRABEX.Utility.JALRABEXUtility.calculateDetailPrice(dr, sCurr);
                JALRABEX.Utility.JALRABEXUtility.calculateDetailDiscount(dr, this.chkInclusive.Checked, sCurr);
                JALRABEX.Utility.JALRABEXUtility.calculateDetailT(dr, sCurr, this.chkInclusive.Checked, this.grdDetail);
                JALRABEX.Utility.JALRABEXUtility.calculateDetailA(dr, sCurr, JALRABEX.Utility.JALRABEXConvert.ToDecimal(this.txtExchange.Text), this.dtpDate.Value);
                JALRABEX.Utility.JALRABEXUtility.calculateDetailL(dr, sCurr, this.dtpDate.Value);
            }
            this.CalculateTotal();
        }

        #endregion "Control Event -->>"
        #region "Combobox Event -->>"
        private void cboBP_SelectedIndexChanged(object sender, EventArgs e)
        {
            string sBP = "";

            if (this.cboBP.SelectedIndex == -1)
                JALRABEXLoadCombo.loadCboBPLocation(cboAddress, "");
            else {
                sBP = JALRABEX.Utility.JALRABEXCombobox.GetSelectedValueString(cboBP);
                JALRABEXLoadCombo.loadCboBPLocation(cboAddress, sBP);
                ucDocuProperties.refreshAddress(sBP);
            }

            // While the form only displays a saved document, the address list is refreshed but
            // customer defaults are not applied, so the saved values stay.
            if (base.FormDisplay == JALRABEXFormBase.FormDisplayEnum.Yes ) return;

            if (this.cboBP.SelectedIndex != -1)
            {
                JALRABEX.Utility.JALRABEXUtility.getBPDefaultLocation(this.cboAddress, sBP, true);
                ucDocuProperties.sAddr =  JALRABEX.Utility.JALRABEXCombobox.GetSelectedValueString(cboAddress);
            }

            // Customer defaults ("C") are applied: inclusive flag, currency unless it is a cash
            // sale, and terms. With no customer selected, sBP is "" and these lookups still run.
            this.chkInclusive.Checked = JALRABEX.Utility.JALRABEXUtility.getBPInclusive(sBP, "C");
            // For a cash sale the currency follows the payment mode instead (see
            // cboMode_SelectedIndexChanged), and the currency box stays disabled.
            if (!this.chkCash.Checked)
            {
                string sCurr = JALRABEX.Utility.JALRABEXUtility.getBPCurrency(sBP, "C");
                if (sCurr != "")
                    JALRABEX.Utility.JALRABEXCombobox.SetSelectedValue(this.cboCurrency, sCurr);
                else
                    JALRABEX.Utility.JALRABEXCombobox.NullValue(this.cboCurrency);
            }
            this.cboCurrency.Enabled = !this.chkCash.Checked;

            JALRABEX.Utility.JALRABEXCombobox.SetSelectedValue(this.cboTerm, JALRABEX.Utility.JALRABEXUtility.getBPTerms(sBP, "C"));
            if (this.chkBPInfo.Checked)
                showBPInfo(JALRABEX.Utility.JALRABEXCombobox.GetSelectedValueString(this.cboBP), "IV", this.BLdocu.sIVNum);
            else
                closeBPInfo();
        }

        private void cboMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Skipped while a saved document is only being displayed.
            if (base.FormDisplay == JALRABEXFormBase.FormDisplayEnum.Yes) return;
            if (this.chkCash.Checked)
            {
                string sMode = JALRABEX.Utility.JALRABEXCombobox.GetSelectedValueString(this.cboMode);
                string sCurr = JALRABEX.Utility.JALRABEXUtility.getModeCurrency(sMode);
                JALRABEX.Utility.JALRABEXCombobox.SetSelectedValue(this.cboCurrency, sCurr);
                this.cboCurrency.Enabled = false;
            }
        }

        private void cboTerm_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (base.FormDisplay == JALRABEXFormBase.FormDisplayEnum.Yes) return;

            string sTerm = JALRABEX.Utility.JALRABEXCombobox.GetSelectedValueString(this.cboTerm);

            this.txtTerms.Text = JALRABEX.Utility.JALRABEXUtility.getPayTermName(sTerm);
            // The due date is derived from the document date and the chosen term.
            this.dtpDue.Value = JALRABEX.Utility.JALRABEXUtility.getDueDate(this.dtpDate.Value, sTerm);
        }

        private void cboCurrency_SelectedIndexChanged(object sender, EventArgs e)
        {
            string sCurr = JALRABEXCombobox.GetSelectedValueString(this.cboCurrency);

            // Rate entry is enabled only for a currency other than the company's. This part runs
            // even while displaying, unlike the rest of the handler.
            if (sCurr == JALRABEX.Utility.CurrentAccess.sCompanyCurrency)
                this.txtExchange.Enabled = false;
            else
                this.txtExchange.Enabled = true;

            if (base.FormDisplay == JALRABEXFormBase.FormDisplayEnum.Yes || this.cboCurrency.SelectedIndex  == -1) return;

            // A newly chosen currency loads its rate for the document date and recomputes the A
            // and L amounts on all rows.
            this.txtExchange.Text = JALRABEX.Utility.JALRABEXUtility.getExchangeRate(sCurr, this.dtpDate.Value).ToString("#,##0.######");

            recalcualteDetail();
        }

        private void cboTerms_SelectedIndexChanged(object sender, EventArgs e)
        {
            txtRemark.Text = JALRABEX.Utility.JALRABEXCombobox.GetSelectedValueString(this.cboTerms);
        }

        #endregion "Combobox Event -->>"

        #region "TextBox Event -->>"

        /// <summary>
        /// Stores the text on entry so Leave can skip recalculation when the rate did not change.
        /// </summary>
        private void txtExchange_Enter(object sender, EventArgs e)
        {
            this.txtExchange.Tag = this.txtExchange.Text ;
        }

        private void txtExchange_Leave(object sender, EventArgs e)
        {
            decimal  nOldExch = JALRABEX.Utility.JALRABEXConvert.ToDecimal(this.txtExchange.Tag.ToString());
            decimal  nNewExch = JALRABEX.Utility.JALRABEXConvert.ToDecimal(this.txtExchange.Text.ToString());
            // Old and new rates are compared as decimals, not as text.
            if (nOldExch == nNewExch) return;

            recalcualteDetail();
        }

        /// <summary>
        /// Recomputes only the A and L amounts, which take the exchange rate and date. Price and T
        /// stay as they are.
        /// </summary>
        private void recalcualteDetail()
        {
            string sCurr = JALRABEX.Utility.JALRABEXCombobox.GetSelectedValueString(this.cboCurrency);
            foreach (DataGridViewRow dr in this.grdDetail.Rows)
            {
                // Skips the last row, which is taken to be the grid's new-entry row.
                if (dr.Index >= grdDetail.RowCount - 1) continue;

                JALRABEX.Utility.JALRABEXUtility.calculateDetailA(dr, sCurr, JALRABEX.Utility.JALRABEXConvert.ToDecimal(this.txtExchange.Text), this.dtpDate.Value);
                JALRABEX.Utility.JALRABEXUtility.calculateDetailL(dr, sCurr, this.dtpDate.Value);
            }

            CalculateTotal();
        }

        #endregion "TextBox Event -->>"
        #region "Button Event -->>"

        private void btnImport_Click(object sender, EventArgs e)
        {
            // Import needs a customer. The import panel gets the currency's number format before
            // it is cleared and shown.
            if (this.cboBP.SelectedIndex != -1)
            {
                this.ucImport.sFormat = JALRABEX.Utility.JALRABEXUtility.getDecimalFormat(JALRABEX.Utility.JALRABEXCombobox.GetSelectedValueString(this.cboCurrency));
                ucImport.Clear();
                JALRABEX.Utility.JALRABEXUtility.ImportScreenAnimation(this.pDocu, this.ucImport, false);
            }
            else
            {
                JALRABEX.Utility.JALRABEXUtility.ShowMessage("IMPORT_NO_CUSTOMER");
            }
        }

        /// <summary>
        /// Doubles single quotes so a value can sit inside a '...' literal in the queries below. A
        /// null value becomes an empty string.
        /// </summary>
        private static string sqlText(string sValue)
        {
            return (sValue ?? "").Replace("'", "''");
        }

        /// <summary>
        /// Builds the source-document list for the import panel, filtered by company, customer,
        /// currency and inclusive flag. "1" types list documents with quantity still to invoice,
        /// and "2" types list fully invoiced ones. QO and PI list headers without a quantity check.
        /// EO reads received documents from the service.
        /// </summary>
        public JALRABEX.Utility.JALRABEXListItem[] lstType1_Click(string sType, string sSearch)
        {
            List<JALRABEX.Utility.JALRABEXListItem> newItems = new List<JALRABEX.Utility.JALRABEXListItem>();

            string sBP = JALRABEX.Utility.JALRABEXCombobox.GetSelectedValueString(this.cboBP) ?? "";
            string sCurr = JALRABEX.Utility.JALRABEXCombobox.GetSelectedValueString(this.cboCurrency);
            bool bInclusive = this.chkInclusive.Checked;

            string sSQL = "";

            if (sType == "DO1" || sType == "DO2")
            {
                sSQL = @"SELECT iDO_id AS ID, sDONum AS Document";
                sSQL += Environment.NewLine + @"FROM (";
                sSQL += Environment.NewLine + @"  SELECT iDO_id, p.sDONum, p.sCompanyCode, SUM(nDODtlQty) AS nDOQty";
                sSQL += Environment.NewLine + @"  FROM jalrabexDO p LEFT OUTER JOIN jalrabexDODtl dtl ON p.sCompanyCode = dtl.sCompanyCode AND p.sDONum = dtl.sDONum";
                sSQL += Environment.NewLine + @"  WHERE p.sCompanyCode = '" + sqlText(JALRABEX.Utility.CurrentAccess.sCompanyCode) + @"' AND sBPCode = '" + sqlText(sBP) + @"' AND sCurrencyCode = '" + sqlText(sCurr) + @"'";
                sSQL += Environment.NewLine + @"  AND isDOVoid = 0 AND ISNULL(isPrintLH, 0) = 0 AND isDOInclusive = " + Convert.ToByte(bInclusive) + @"";
                // Lines with zero quantity are left out before summing, so a DO whose lines are
                // all zero never appears.
                sSQL += Environment.NewLine + @"  AND nDODtlQty <> 0 ";
                if (sSearch != "") sSQL += Environment.NewLine + @"  AND p.sDONum " + JALRABEX.Utility.JALRABEXConvert.ToSQLLikeString(sSearch);
                sSQL += Environment.NewLine + @"  GROUP BY iDO_id, p.sDONum, p.sCompanyCode";
                sSQL += Environment.NewLine + @") a";
                sSQL += Environment.NewLine + @"LEFT OUTER JOIN (";
                sSQL += Environment.NewLine + @"  SELECT sCompanyCode, sIVDtlRefNum, SUM(nIVDtlQty) AS nIVQty";
                sSQL += Environment.NewLine + @"  FROM jalrabexIVDtl";
                // Quantities already invoiced are summed per reference number over all other
                // invoices. This invoice is excluded, so its own lines count as open while it is
                // edited.
                sSQL += Environment.NewLine + @"  WHERE sCompanyCode = '" + sqlText(JALRABEX.Utility.CurrentAccess.sCompanyCode) + @"' AND sIVNum <> '" + sqlText(this.BLdocu.sIVNum) + @"'";
                sSQL += Environment.NewLine + @"  GROUP BY sCompanyCode, sIVDtlRefNum";
                sSQL += Environment.NewLine + @") b ON a.sCompanyCode = b.sCompanyCode AND a.sDONum = b.sIVDtlRefNum";
                // Example: 10 delivered and 4 on other invoices leaves 6, so the DO is listed
                // under DO1. 10 delivered and 10 invoiced leaves 0, so it is listed under DO2.
                if (sType == "DO1")
                    sSQL += Environment.NewLine + @"WHERE ISNULL(nDOQty, 0) - ISNULL(nIVQty, 0) <> 0";
                else
                    sSQL += Environment.NewLine + @"WHERE ISNULL(nDOQty, 0) - ISNULL(nIVQty, 0) = 0";
                sSQL += Environment.NewLine + @"ORDER BY sDONum DESC";
            }
            else if (sType == "QO1" || sType == "QO2")
            {
                sSQL = @"SELECT iQO_id AS ID, sQONum AS Document";
                sSQL += Environment.NewLine + @"FROM (";
                sSQL += Environment.NewLine + @"  SELECT iQO_id, p.sQONum, p.sCompanyCode, SUM(nQODtlQty) AS nQOQty";
                sSQL += Environment.NewLine + @"  FROM jalrabexQO p";
                sSQL += Environment.NewLine + @"  LEFT OUTER JOIN jalrabexQODtl dtl ON p.sCompanyCode = dtl.sCompanyCode AND p.sQONum = dtl.sQONum";
                sSQL += Environment.NewLine + @"  WHERE p.sCompanyCode = '" + sqlText(JALRABEX.Utility.CurrentAccess.sCompanyCode) + @"' AND sBPCode = '" + sqlText(sBP) + @"' AND sCurrencyCode = '" + sqlText(sCurr) + @"'";
                // Only approved, open, invoiceable contract quotations are listed here. The QO
                // type below takes the non-contract ones, without a quantity check.
                sSQL += Environment.NewLine + @"  AND isQOVoid = 0 AND isQOApproved = 1 AND isQOClose = 0 AND isQOInvoice = 1 AND isQOContract = 1";
                sSQL += Environment.NewLine + @"  AND isQOInclusive = " + Convert.ToByte(bInclusive) + @"";
                if (sSearch != "") sSQL += Environment.NewLine + @"  AND p.sQONum " + JALRABEX.Utility.JALRABEXConvert.ToSQLLikeString(sSearch);
                sSQL += Environment.NewLine + @"  GROUP BY iQO_id, p.sQONum, p.sCompanyCode";
                sSQL += Environment.NewLine + @") a";
                sSQL += Environment.NewLine + @"LEFT OUTER JOIN (";
                sSQL += Environment.NewLine + @"  SELECT sCompanyCode, sIVDtlRefNum, SUM(nIVDtlQty) AS nIVQty";
                sSQL += Environment.NewLine + @"  FROM jalrabexIVDtl";
                sSQL += Environment.NewLine + @"  WHERE sCompanyCode = '" + sqlText(JALRABEX.Utility.CurrentAccess.sCompanyCode) + @"' AND sIVNum <> '" + sqlText(this.BLdocu.sIVNum) + @"'";
                sSQL += Environment.NewLine + @"  GROUP BY sCompanyCode, sIVDtlRefNum";
                sSQL += Environment.NewLine + @") b ON a.sCompanyCode = a.sCompanyCode AND a.sQONum = b.sIVDtlRefNum";
                if (sType == "QO1")
                    sSQL += Environment.NewLine + @"WHERE ISNULL(nQOQty, 0) - ISNULL(nIVQty, 0) <> 0";
                else
                    sSQL += Environment.NewLine + @"WHERE ISNULL(nQOQty, 0) - ISNULL(nIVQty, 0) = 0";
                sSQL += Environment.NewLine + @"ORDER BY sQONum DESC";
            }
            else if (sType == "QO")
            {
                sSQL = @"SELECT iQO_id AS ID, sQONum AS Document";
                sSQL += Environment.NewLine + @"FROM jalrabexQO";
                sSQL += Environment.NewLine + @"WHERE sCompanyCode = '" + sqlText(JALRABEX.Utility.CurrentAccess.sCompanyCode) + @"' AND sBPCode = '" + sqlText(sBP) + @"' AND sCurrencyCode = '" + sqlText(sCurr) + @"'";
                sSQL += Environment.NewLine + @"AND isQOVoid = 0 AND isQOApproved = 1 AND isQOClose = 0 AND isQOInvoice = 1 AND isQOContract = 0";
                sSQL += Environment.NewLine + @"AND isQOInclusive = " + Convert.ToByte(bInclusive) + @"";
                if (sSearch != "") sSQL += Environment.NewLine + @"AND sQONum " + JALRABEX.Utility.JALRABEXConvert.ToSQLLikeString(sSearch);
                sSQL += Environment.NewLine + @"ORDER BY sQONum DESC";
            }
            else if (sType == "PI")
            {
                sSQL = @"SELECT iPI_id AS ID, sPINum AS Document";
                sSQL += Environment.NewLine + @"FROM jalrabexPI";
                sSQL += Environment.NewLine + @"WHERE sCompanyCode = '" + sqlText(JALRABEX.Utility.CurrentAccess.sCompanyCode) + @"' AND sBPCode = '" + sqlText(sBP) + @"' AND sCurrencyCode = '" + sqlText(sCurr) + @"'";
                sSQL += Environment.NewLine + @"AND isPIVoid = 0 AND isPIInclusive = " + Convert.ToByte(bInclusive) + @"";
                if (sSearch != "") sSQL += Environment.NewLine + @"AND sPINum " + JALRABEXConvert.ToSQLLikeString(sSearch);
                sSQL += Environment.NewLine + @"ORDER BY sPINum DESC";
            }
            else if (sType == "EO")
            {
                JALRABEXPeppolSetting oSetting = new JALRABEXPeppolSetting();
                oSetting.Load();

                NorsaVexDatapost oPoster = new NorsaVexDatapost( oSetting.ApiKey, oSetting.ApiSecret );
                string sResult = oPoster.QueryDocument(NorsaVexDatapostQueryType.Criteria, NorsaVexDatapostResponseType.JSON
                    , NorsaVexDatapostDocumentType.Invoice
                    , "type=2" );
                JavaScriptSerializer js = new JavaScriptSerializer();
                ReceivedInvoice invoice = (ReceivedInvoice)js.Deserialize(sResult, typeof(ReceivedInvoice));

                List<JALRABEX.Utility.JALRABEXListItem> order1 = new List<JALRABEXListItem>();
                // First pass keeps every received document number except cancellations, each
                // marked 0.
                foreach (ReceivedInvoiceInfo info in invoice.info )
                {
                    if (info.documentType.ToUpper() == "ORDER CANCEL") continue;
                    order1.Add(new JALRABEX.Utility.JALRABEXListItem(0, info.documentNo));
                }
                // Second pass marks 1 any kept document that a change or cancellation names as its
                // reference number. The change documents themselves stay, so only unreplaced
                // documents are returned.
                foreach (ReceivedInvoiceInfo info in invoice.info)
                {
                    if (info.documentType.ToUpper() == "ORDER CHANGE" || info.documentType.ToUpper() == "ORDER CANCEL" )
                    {
                        foreach (JALRABEXListItem list in order1)
                        {
                            if (list.Text == info.referenceNo) list.Value = 1;
                        }
                    }
                }

                foreach (JALRABEXListItem list in order1)
                {
                    if (list.Value == 0 ) newItems.Add(new JALRABEX.Utility.JALRABEXListItem(0, list.Text));
                }

                // Returns here, since this list needs no query; every item carries the id 0.
                return newItems.ToArray();
            }

            this.Cursor = Cursors.WaitCursor;
            System.Data.DataTable dt = JALRABEX.Utility.JALRABEXUtility.getDataTable(sSQL, false);
            foreach (System.Data.DataRow dr in dt.Rows)
                newItems.Add(new JALRABEX.Utility.JALRABEXListItem(JALRABEX.Utility.JALRABEXConvert.ToInt32(dr["ID"]), string.Concat(dr["Document"])));
            this.Cursor = Cursors.Default;

            return newItems.ToArray();
        }

        public DataTable lstType2_Click(string sType, string sSearch)
        {
            return null;
        }

        #endregion "Button Event -->>"
    }
}
