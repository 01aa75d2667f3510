/*
 * Reacts to changes in the payment voucher's mode, currency and exchange rate, imports outstanding
 * or paid documents into the detail grid, and prints cheques. A mode change sets the currency,
 * shows or hides bank charges and enables the cheque controls. A currency or rate change runs
 * recalcualteDetail over all three detail grids. The import screen calls back through the
 * interface methods: lstType2_Click builds the candidate list from GL summary rows, and the import
 * and distribution handlers add rows through importDetail before CalculateTotal. FormDisplay set
 * to Yes around bulk updates makes handlers that test it, such as
 * cboCurrency_SelectedIndexChanged, skip their rate lookup.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using JALRABEX.Utility;
using JALRABEX.BusinessLogic;
using JALRABEX.BusinessLayer;

namespace JALRABEX.WinApp.frmUI
{
    public partial class frmPV : JALRABEXFormBase, IFucDocuImportNew
    {
        #region CONTROL SHOW/HIDE

        /// <summary>
        /// Derives the currency from the selected payment mode. The currency combo is only changed
        /// while FormDisplay is not Yes. If this changes the selection,
        /// cboCurrency_SelectedIndexChanged runs and may look up a rate and recalculate.
        /// </summary>
        private void cboMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            string sModeCode = JALRABEXCombobox.GetSelectedValueString(cboMode);
            string sCurrency = JALRABEXUtility.getModeCurrency(sModeCode);

            if (FormDisplay != FormDisplayEnum.Yes) JALRABEXCombobox.SetSelectedValue(cboCurrency, sCurrency); //set currency

            // Bank charges visibility and the cheque controls both depend on the mode's setup, so
            // they are refreshed on every mode change, including when no mode is selected.
            showBankCharges(sModeCode);

            enableChequeModule(sModeCode);

            // FormDisplay is held at Yes while the header changes and then set to No, so it ends
            // as No whatever its value was on entry. The header uses the mode's currency, for
            // example "Payment Amount (USD)", not necessarily the currency combo's current value.
            FormDisplay = FormDisplayEnum.Yes;
            grdDetail.Columns["DetailPayTAmt"].HeaderText = "Payment Amount (" + sCurrency + ")";
            FormDisplay = FormDisplayEnum.No;
        }

        private void cboCurrency_SelectedIndexChanged(object sender, EventArgs e)
        {
            string sCurrency = JALRABEXCombobox.GetSelectedValueString(cboCurrency);
            // A voucher in the company currency needs no conversion, so the rate box is locked.
            // Any other currency unlocks it for editing.
            if (sCurrency == CurrentAccess.sCompanyCurrency) txtExchange.Enabled = false;
            else txtExchange.Enabled = true;

            // get exchange rate according to currency and date
            if (FormDisplay == FormDisplayEnum.Yes || cboCurrency.SelectedIndex == -1) return;
            // Lookup and recalculation are skipped while FormDisplay is Yes or nothing is
            // selected; the enablement above still applies. The format keeps up to six decimals
            // and drops trailing zeros, so 1234.5 shows as "1,234.5" and 3 shows as "3".
            txtExchange.Text = JALRABEXUtility.getExchangeRate(sCurrency, dtpDate.Value).ToString("#,##0.######");
            recalcualteDetail();
        }

        private void txtExchange_Enter(object sender, EventArgs e)
        {
            // Remembers the text on entry so the Leave handler can tell whether the user actually
            // changed the rate.
            txtExchange.Tag = txtExchange.Text;
        }

        private void txtExchange_Leave(object sender, EventArgs e)
        {
            // Compares as decimals, so "1.50" against "1.5" counts as unchanged and no
            // recalculation runs. This relies on the Enter handler having stored Tag first.
            decimal nOldExchange = JALRABEXConvert.ToDecimal(txtExchange.Tag.ToString());
            decimal nNewExchange = JALRABEXConvert.ToDecimal(txtExchange.Text.ToString());
            if (nOldExchange != nNewExchange) recalcualteDetail();
        }

        /// <summary>
        /// Recomputes amounts in grdDetail, grdDetail2 and grdDetail3 from the current voucher
        /// currency, the rate box and the voucher date. Rows the user is still adding are skipped.
        /// </summary>
        private void recalcualteDetail()
        {
            string sCurrency = JALRABEXCombobox.GetSelectedValueString(cboCurrency);
            decimal nExchange = JALRABEXConvert.ToDecimal(txtExchange.Text);
            foreach (DataGridViewRow drDetail in grdDetail.Rows)
            {
                if (drDetail.IsNewRow) continue;
                // Appending "" turns a null cell into an empty string for the comparison. When the
                // document is in the voucher currency, the pay amount is reset to the document
                // amount before calculateVoucherA derives the account-currency amount.
                if (sCurrency == drDetail.Cells["DetailCurrency"].Value + "")
                    drDetail.Cells["DetailPayTAmt"].Value = drDetail.Cells["DetailDocuTAmt"].Value;
                JALRABEXUtility.calculateVoucherA(drDetail, sCurrency, nExchange, dtpDate.Value);
            }
            foreach (DataGridViewRow drDetail in grdDetail2.Rows)
            {
                if (drDetail.IsNewRow) continue;
                // Both calculations run for each grdDetail2 row, the rate-based one first and then
                // calculateDetailL, which gets no rate argument.
                JALRABEXUtility.calculateDetail2A(drDetail, sCurrency, nExchange, dtpDate.Value);
                JALRABEXUtility.calculateDetailL(drDetail, sCurrency, dtpDate.Value);
            }
            foreach (DataGridViewRow drDetail3 in grdDetail3.Rows)
            {
                if (drDetail3.IsNewRow) continue;
                string sDetail3Currency = drDetail3.Cells["Detail3Currency"].Value + "";
                // With a company-currency voucher the account amount equals the pay amount.
                // Otherwise it is converted at the voucher rate and formatted in the company
                // currency.
                if (sCurrency == CurrentAccess.sCompanyCurrency)
                    drDetail3.Cells["Detail3PayAAmt"].Value = drDetail3.Cells["Detail3PayTAmt"].Value;
                else
                {
                    drDetail3.Cells["Detail3PayAAmt"].Value = JALRABEXUtility.convertAmountToAccountCurrency(sCurrency, dtpDate.Value, nExchange, JALRABEXConvert.ToDecimal(drDetail3.Cells["Detail3PayTAmt"].Value));
                    JALRABEXUtility.formatDetailCell(drDetail3.Cells["Detail3PayAAmt"], CurrentAccess.sCompanyCurrency);
                }
                // Rows already in the voucher currency take the voucher rate and copy both pay
                // amounts into their own amounts, so the row stays consistent with the header.
                if (sCurrency == sDetail3Currency)
                {
                    drDetail3.Cells["Detail3Exchange"].Value = nExchange;
                    drDetail3.Cells["Detail3TAmt"].Value = drDetail3.Cells["Detail3PayTAmt"].Value;
                    drDetail3.Cells["Detail3AAmt"].Value = drDetail3.Cells["Detail3PayAAmt"].Value;
                }
                // Read-only state is reapplied after the values change, since it may depend on
                // them.
                setGrd3CellReadOnly(drDetail3);
            }
        }

        private void cboTerms_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The selected terms value is copied straight into the remark, overwriting whatever
            // was typed there.
            txtRemark.Text = JALRABEXCombobox.GetSelectedValueString(cboTerms);
        }

        private void txtCharges_Leave(object sender, EventArgs e)
        {
            // Normalises charges to two decimals, so "1234.567" becomes "1,234.57". Any
            // non-numeric text resets to "0.00".
            if (JALRABEXUtility.IsNumeric(txtCharges.Text))
                txtCharges.Text = JALRABEXMath.Round(JALRABEXConvert.ToDecimal(txtCharges.Text), 2).ToString("#,##0.00");
            else txtCharges.Text = "0.00";
        }

        #endregion

        #region MULTIPLE IMPORT

        private void btnImport_Click(object sender, EventArgs e)
        {
            // Import needs a business partner because every candidate query filters by it. The
            // first tab is selected and the import control cleared before it slides in.
            if (cboBP.SelectedIndex == -1) { JALRABEXUtility.ShowMessage("IMPORT_NO_CUSTOMER"); return; }
            tabType.SelectedIndex = 0; ucImport.Clear();
            JALRABEXUtility.ImportScreenAnimation(pDocu, ucImport, false);
        }

        private static string toSQLText(string sValue)
        {
            // Doubles single quotes so the value can sit inside a quoted SQL literal, for example
            // A'B becomes A''B. Null becomes an empty string.
            return (sValue ?? "").Replace("'", "''");
        }

        //DOCUMENT TYPE
        public JALRABEXListItem[] lstType1_Click(string sType, string sSearch)
        {
            return null;
        }

        //INVOICE NUMBER
        public DataTable lstType2_Click(string sType, string sSearch)
        {
            // Builds the candidate list for the import screen from sType. RP1 and RP2 list
            // ordinary documents, RP3 and RP4 list advance references ('AO'), and any other type
            // returns an empty DataTable. With no partner selected the filter uses an empty code.
            string sBP = JALRABEXCombobox.GetSelectedValueString(cboBP) ?? "";
            DataTable dtList = new DataTable();
            string SQLStmt = "";

            // The inner set groups GL lines by reference type, document, currency, account and
            // job. Credits count positive and debits negative. ImportAmount sums only the
            // document's own postings (reference type equals posting type); ImportOutstandAmt sums
            // every line against it. For example, an invoice credit of 500 with a later payment
            // debit of 200 gives 500 and 300.
            if (sType == "RP1" || sType == "RP2") // outstanding invoice [ RP1-Outstanding RP2-Paid Invoice ]
            {
                SQLStmt = "SELECT ImportAccountx, ImportDate, ImportDue,  ImportCurrency, ImportExchange, ImportType, ImportDocu, ImportRef, ImportJob, ImportAmount, ImportOutstandAmt";
                SQLStmt += Environment.NewLine + "FROM {|";
                SQLStmt += Environment.NewLine + "  SELECT sGLRef_1 AS ImportType, sGLRef_2 AS ImportDocu,";
                SQLStmt += Environment.NewLine + "  sCurrencyCode AS ImportCurrency, sChartCode AS ImportAccountx, ISNULL(sJobCode, '') AS ImportJob,";
                SQLStmt += Environment.NewLine + "  SUM(CASE WHEN sGLRef_1 = sDocuType THEN (CASE WHEN isGLDebit = 0 THEN nGLTAmt ELSE -nGLTAmt END) ELSE 0 END) AS ImportAmount,";
                SQLStmt += Environment.NewLine + "  SUM(CASE WHEN isGLDebit = 0 THEN nGLTAmt ELSE -nGLTAmt END) AS ImportOutstandAmt";
                SQLStmt += Environment.NewLine + "  FROM jalrabexGLSummary";
                SQLStmt += Environment.NewLine + "  WHERE sCompanyCode = '" + toSQLText(CurrentAccess.sCompanyCode) + "' AND sBPCode = '" + toSQLText(sBP) + "'";
                // Advance references are left to the RP3/RP4 branch. Postings of this very voucher
                // (PV with BLdocu.sRPNum) are excluded, so the current voucher does not reduce the
                // outstanding amount shown.
                SQLStmt += Environment.NewLine + "  AND sGLRef_1 IS NOT NULL AND sGLRef_1 <> 'AO' AND NOT (sDocuType = 'PV' AND sDocuNum = '" + toSQLText(BLdocu.sRPNum) + "')";
                SQLStmt += Environment.NewLine + "  GROUP BY sGLRef_1, sGLRef_2, sCurrencyCode, sChartCode, sJobCode";
                // Drops groups with no original document amount, such as references that only
                // carry payments.
                SQLStmt += Environment.NewLine + "  HAVING SUM(CASE WHEN sGLRef_1 = sDocuType THEN (CASE WHEN isGLDebit = 0 THEN nGLTAmt ELSE -nGLTAmt END) ELSE 0 END) <> 0";
                SQLStmt += Environment.NewLine + "|} a";
                // For each document, the row with the highest iGL_id supplies date, due date,
                // reference and exchange rate; the left join keeps documents without such a row.
                SQLStmt += Environment.NewLine + "LEFT OUTER JOIN {|";
                SQLStmt += Environment.NewLine + "  SELECT sDocuType, sDocuNum,";
                SQLStmt += Environment.NewLine + "  dtGLDate AS ImportDate, dtGLDueDate AS ImportDue, sDocuRef AS ImportRef, nExchange AS ImportExchange";
                SQLStmt += Environment.NewLine + "  FROM (";
                SQLStmt += Environment.NewLine + "    SELECT MAX(iGL_id) AS ID";
                SQLStmt += Environment.NewLine + "    FROM jalrabexGLSummary";
                SQLStmt += Environment.NewLine + "    WHERE sCompanyCode = '" + toSQLText(CurrentAccess.sCompanyCode) + "' AND sBPCode = '" + toSQLText(sBP) + "' AND sGLRef_1 = sDocuType";
                SQLStmt += Environment.NewLine + "    GROUP BY sCompanyCode, sDocuType, sDocuNum";
                SQLStmt += Environment.NewLine + "  ) id";
                SQLStmt += Environment.NewLine + "  LEFT OUTER JOIN jalrabexGLSummary gl ON id.ID = gl.iGL_id";
                SQLStmt += Environment.NewLine + "|} b ON a.ImportType = b.sDocuType AND a.ImportDocu = b.sDocuNum";

                // RP2 keeps fully settled documents (outstanding exactly zero). RP1 keeps those
                // with any balance, including negative ones.
                if (sType == "RP2")
                    SQLStmt += Environment.NewLine + "WHERE ImportOutstandAmt = 0"; // Paid Invoice
                else
                    SQLStmt += Environment.NewLine + "WHERE ImportOutstandAmt <> 0"; // Outstanding Invoice

                // The search filter applies to the document number only and is added only for
                // non-empty text.
                if (sSearch != "") SQLStmt += Environment.NewLine + "AND ImportDocu " + JALRABEXConvert.ToSQLLikeString(sSearch);
                SQLStmt += Environment.NewLine + "ORDER BY ImportDocu";
                // The wait cursor is restored to the default after either branch at the end of the
                // method.
                Cursor = Cursors.WaitCursor;
                dtList = JALRABEXUtility.getDataTable(SQLStmt, true);
            }
            else if (sType == "RP3" || sType == "RP4") // outsanding PP invoice [RP3-Outstanding RP4-Paid Invoice]
            {
                // Advance references are grouped including the fourth reference field and the
                // rate, so the same reference at two rates lists as two rows. Amount and
                // outstanding come from the same sum here.
                SQLStmt = "SELECT sChartCode AS ImportAccountx, sGLRef_1 AS ImportType, sGLRef_2 AS ImportDocu, sGLRef_4 AS ImportRef, sJobCode AS ImportJob, sCurrencyCode AS ImportCurrency, nExchange AS ImportExchange,";
                SQLStmt += Environment.NewLine + "SUM(CASE WHEN isGLDebit = 0 THEN nGLTAmt ELSE -nGLTAmt END) AS ImportAmount,";
                SQLStmt += Environment.NewLine + "SUM(CASE WHEN isGLDebit = 0 THEN nGLTAmt ELSE -nGLTAmt END) AS ImportOutstandAmt";
                SQLStmt += Environment.NewLine + "FROM jalrabexGLSummary";
                SQLStmt += Environment.NewLine + "WHERE sCompanyCode = '" + toSQLText(CurrentAccess.sCompanyCode) + "' AND sBPCode = '" + toSQLText(sBP) + "' AND sGLRef_1 = 'AO'";
                SQLStmt += Environment.NewLine + "AND NOT (sDocuType = 'PV' AND sDocuNum = '" + toSQLText(BLdocu.sRPNum) + "')";
                if (sSearch != "") SQLStmt += Environment.NewLine + "AND sGLRef_2 " + JALRABEXConvert.ToSQLLikeString(sSearch);
                SQLStmt += Environment.NewLine + "GROUP BY sChartCode, sGLRef_1, sGLRef_2, sGLRef_4, sJobCode, sCurrencyCode, nExchange ";

                // RP4 keeps advances whose net is zero (used up). RP3 keeps those still open.
                if (sType == "RP4")
                    SQLStmt += Environment.NewLine + "HAVING SUM(CASE WHEN isGLDebit = 0 THEN nGLTAmt ELSE -nGLTAmt END) = 0 ";
                else
                    SQLStmt += Environment.NewLine + "HAVING SUM(CASE WHEN isGLDebit = 0 THEN nGLTAmt ELSE -nGLTAmt END) <> 0 ";
                SQLStmt += Environment.NewLine + "ORDER BY sGLRef_2 ";

                Cursor = Cursors.WaitCursor;
                dtList = JALRABEXUtility.getDataTable(SQLStmt, false);
            }

            Cursor = Cursors.Default;
            return dtList; //return datatable
        }

        //DOCUMENT LIST
        public DataTable lstDocu_Click(string sType, int iId)
        {
            return null;
        }

        //DOCUMENT HEADER
        public void ImportHeader_Click(string sType, int iId)
        {
        }

        public void ImportHeader_Click2(string sType, string sNum)
        {
        }

        //DOCUMENT DETAIL
        public void ImportDetails_Click(string sType, int iId, DataGridViewRowCollection drc)
        {
            // The whole batch is rejected, before anything is added, if any advance row's currency
            // differs from the voucher currency.
            foreach (DataGridViewRow dr in drc)
            {
                if (dr.Cells["ImportType"].Value + "" == "AO" && dr.Cells["ImportCurrency"].Value + "" != JALRABEXCombobox.GetSelectedValueString(cboCurrency))
                {
                    JALRABEXMessageBox.Show("Unable to import. Advance Payment Currency Different From Bank Currency");
                    return;
                }
            }

            // Existing rows trigger a confirmation. On yes, the grid is emptied and replaced
            // rather than appended to.
            if (grdDetail.RowCount != 0) { if (!JALRABEXMessageBox.MsgboxYesNo("Do you want to re-import?", "CANCEL")) return; }
            grdDetail.Rows.Clear();

            // Rows are added while FormDisplay is Yes, and totals are recalculated once at the end
            // instead of per row.
            FormDisplay = FormDisplayEnum.Yes;
            foreach (DataGridViewRow dr in drc) importDetail(dr, null, null);
            CalculateTotal();
            FormDisplay = FormDisplayEnum.No;
        }

        /// <summary>
        /// Appends the selected rows to the current grid rather than replacing it, after the same
        /// currency check as the full import.
        /// </summary>
        public void ImportDetail_Click(string sType, int iId, List<DataGridViewRow> drc)
        {
            foreach (DataGridViewRow dr in drc)
            {
                if (dr.Cells["ImportType"].Value + "" == "AO" && dr.Cells["ImportCurrency"].Value + "" != JALRABEXCombobox.GetSelectedValueString(cboCurrency))
                {
                    JALRABEXMessageBox.Show("Unable to import. Advance Payment Currency Different From Bank Currency");
                    return;
                }
            }

            foreach (DataGridViewRow drImport in drc)
            {
                // Every selected row is compared against every existing row. Advances match on
                // document, type and reference; other documents match on document, type and job. A
                // single match aborts the whole batch before any row is added.
                foreach (DataGridViewRow drDetail1 in grdDetail.Rows)
                {
                    if (drImport.Cells["ImportType"].Value + "" == "AO")
                    {
                        if (drDetail1.Cells["DetailDocu"].Value + "" == drImport.Cells["ImportDocu"].Value + "" && drDetail1.Cells["DetailType"].Value + "" == drImport.Cells["ImportType"].Value + "" && drDetail1.Cells["DetailRef"].Value + "" == drImport.Cells["ImportRef"].Value + "")
                        {
                            JALRABEXMessageBox.Show("Unable to import. Item is already imported.");
                            return;
                        }
                    }
                    else
                    {
                        if (drDetail1.Cells["DetailDocu"].Value + "" == drImport.Cells["ImportDocu"].Value + "" && drDetail1.Cells["DetailType"].Value + "" == drImport.Cells["ImportType"].Value + "" && drDetail1.Cells["DetailJobCode"].Value + "" == drImport.Cells["ImportJob"].Value + "")
                        {
                            JALRABEXMessageBox.Show("Unable to import. Item is already imported.");
                            return;
                        }
                    }
                }
            }

            FormDisplay = FormDisplayEnum.Yes;
            foreach (DataGridViewRow dr in drc) importDetail(dr, null, null);
            CalculateTotal();
            FormDisplay = FormDisplayEnum.No;
        }

        public void btnBatch_Click()
        {
        }

        /// <summary>
        /// Spreads a typed amount, less the charges in txtSub2, over the selected rows in order
        /// until it runs out. For example, 1000 with 10 charges leaves 990; rows outstanding 600
        /// and 500 in the voucher currency receive 600 in full, then 390 as a partial payment, and
        /// the loop stops.
        /// </summary>
        public void btnDistribution_Click(DataGridViewRowCollection drc)
        {
            frmAmountDialog frmPay = new frmAmountDialog();
            {
                if (frmPay.ShowDialog() == DialogResult.Cancel) return;
                // Cancel, a zero amount, or an amount no larger than the charges adds nothing.
                if (frmPay.Amount == 0m) return;

                decimal nPayAmt = frmPay.Amount;
                decimal nCharges = JALRABEXConvert.ToDecimal(txtSub2.Text);
                string sCurrency = JALRABEXCombobox.GetSelectedValueString(cboCurrency);
                decimal nExchange = JALRABEXConvert.ToDecimal(txtExchange.Text);

                nPayAmt = nPayAmt - nCharges;
                if (nPayAmt <= 0) return;

                // One row is discounted from the count, so the confirmation appears only when more
                // than one row is present. Confirming clears the grid before distributing.
                if (grdDetail.RowCount - 1 != 0)
                {
                    if (!JALRABEXMessageBox.MsgboxYesNo("Do you want to re-distribution?")) return;
                    grdDetail.Rows.Clear();
                }

                FormDisplay = FormDisplayEnum.Yes;
                decimal nOutstandAmt; decimal nPayAmt2; decimal nExchange2;
                string sOutstandAmtCurr;
                foreach (DataGridViewRow dr in drc)
                {
                    nOutstandAmt = JALRABEXConvert.ToDecimal(dr.Cells["ImportOutstandAmt"].Value);
                    sOutstandAmtCurr = dr.Cells["ImportCurrency"].Value + "";
                    nExchange2 = JALRABEXConvert.ToDecimal(dr.Cells["ImportExchange"].Value);

                    // In the same currency the outstanding amount is compared directly. A full
                    // payment passes no amounts to importDetail, so the row takes the full
                    // outstanding value.
                    if (sCurrency == sOutstandAmtCurr) //same currency
                    {
                        if (nPayAmt >= nOutstandAmt) //>= outstanding
                        {
                            importDetail(dr);
                            nPayAmt -= nOutstandAmt;
                        }
                        else //< outstanding
                        {
                            importDetail(dr, nPayAmt, null);
                            nPayAmt = 0;
                        }
                    }
                    else //difference currency
                    {
                        // In a different currency the outstanding amount is first converted into
                        // the voucher currency at each side's rate. If it is fully covered, the
                        // row keeps its full outstanding amount and gets the converted figure as
                        // its pay amount.
                        nPayAmt2 = JALRABEXUtility.convertAmountFromCurrencyToCurrency(dtpDate.Value, sOutstandAmtCurr, nExchange2, sCurrency, nExchange, nOutstandAmt); //convert import to pay
                        if (nPayAmt >= nPayAmt2) //>= outstanding
                        {
                            importDetail(dr, null, nPayAmt2);
                            nPayAmt -= nPayAmt2;
                        }
                        else //< outstanding
                        {
                            // For a partial payment the remaining money is converted back into the
                            // document currency. That figure becomes the row's outstanding amount
                            // and the unconverted remainder becomes its pay amount.
                            nPayAmt2 = JALRABEXUtility.convertAmountFromCurrencyToCurrency(dtpDate.Value, sCurrency, nExchange, sOutstandAmtCurr, nExchange2, nPayAmt); //convert pay to import
                            importDetail(dr, nPayAmt2, nPayAmt);
                            nPayAmt = 0;
                        }
                    }

                    // Once the money is used up, the remaining selected rows are not imported at
                    // all.
                    if (nPayAmt <= 0) break;
                }
                CalculateTotal();
                FormDisplay = FormDisplayEnum.No;
            }
        }

        /// <summary>
        /// Adds one detail row copied from an import row. With nOutstand null the document amount
        /// is the full outstanding value; otherwise it is the given partial amount, formatted in
        /// the document's currency, and the account-currency amount is computed for that partial. A
        /// pay amount is set only when nPay is supplied.
        /// </summary>
        private void importDetail(DataGridViewRow dr, decimal? nOutstand = null, decimal? nPay = null)
        {
            string sCurrency = JALRABEXCombobox.GetSelectedValueString(cboCurrency);
            decimal nExchange = JALRABEXConvert.ToDecimal(txtExchange.Text);

            int iRow = grdDetail.Rows.Add();

            grdDetail.Rows[iRow].Cells["DetailType"].Value = dr.Cells["ImportType"].Value;
            grdDetail.Rows[iRow].Cells["DetailAccountx"].Value = dr.Cells["ImportAccountx"].Value;
            grdDetail.Rows[iRow].Cells["DetailDocu"].Value = dr.Cells["ImportDocu"].Value;
            grdDetail.Rows[iRow].Cells["DetailRef"].Value = dr.Cells["ImportRef"].Value;
            grdDetail.Rows[iRow].Cells["DetailJobCode"].Value = dr.Cells["ImportJob"].Value;
            grdDetail.Rows[iRow].Cells["DetailCurrency"].Value = dr.Cells["ImportCurrency"].Value;
            grdDetail.Rows[iRow].Cells["DetailExchange"].Value = dr.Cells["ImportExchange"].Value;

            if (nOutstand == null)
            {
                grdDetail.Rows[iRow].Cells["DetailDocuTAmt"].Value = dr.Cells["ImportOutstandAmt"].Value;
                grdDetail.Rows[iRow].Cells["DetailDocuAAmt"].Value = JALRABEXUtility.convertAmountToCurrencyFormat(CurrentAccess.sCompanyCurrency, JALRABEXUtility.getDocumentAAmount2(dr, "PV", txtNum.Text, JALRABEXCombobox.GetSelectedValueString(cboBP), dtpDate.Value));
            }
            else
            {
                decimal nOutstandAmt = JALRABEXConvert.ToDecimal(nOutstand);
                grdDetail.Rows[iRow].Cells["DetailDocuTAmt"].Value = JALRABEXUtility.convertAmountToCurrencyFormat(dr.Cells["ImportCurrency"].Value + "", nOutstandAmt);
                grdDetail.Rows[iRow].Cells["DetailDocuAAmt"].Value = JALRABEXUtility.convertAmountToCurrencyFormat(CurrentAccess.sCompanyCurrency, JALRABEXUtility.getDocumentAAmount2(dr, "PV", txtNum.Text, JALRABEXCombobox.GetSelectedValueString(cboBP), dtpDate.Value, nOutstandAmt));
            }

            if(nPay != null) grdDetail.Rows[iRow].Cells["DetailPayTAmt"].Value = JALRABEXUtility.convertAmountToCurrencyFormat(sCurrency, JALRABEXConvert.ToDecimal(nPay));

            // The transaction-currency calculation runs before the account-currency one, which
            // uses the voucher rate and date.
            JALRABEXUtility.calculateVoucherT(grdDetail.Rows[iRow], sCurrency);
            JALRABEXUtility.calculateVoucherA(grdDetail.Rows[iRow], sCurrency, nExchange, dtpDate.Value);
        }

        public void Back_Click()
        {
            // Reverses the slide so the document panel shows again in place of the import control.
            JALRABEXUtility.ImportScreenAnimation(pDocu, ucImport, true);
        }

        #endregion

        #region CHEQUE REGION

        private void showBankCharges(string sMode)
        {
            bool bShow = true;

            // A mode without a charges account hides the charges fields. The value is reset to
            // "0.00" so a hidden charge is not kept in the voucher.
            string bankChartCode = JALRABEXUtility.getChargesChartCode(sMode);
            if (bankChartCode == "") bShow = false;

            lblCharges.Visible = bShow;
            txtCharges.Visible = bShow;

            if (!bShow) txtCharges.Text = "0.00";
        }

        private void enableChequeModule(string sMode)
        {
            bool isEnable = false;
            string bankChartCode = "";

            // With no mode selected, the cheque controls are disabled and layouts load for an
            // empty bank account code. Otherwise the mode's buffered row supplies the bank account
            // and the cheque flag.
            if (cboMode.SelectedIndex != -1)
            {
                DataRow dr = CurrentAccess.buffer.bfMode.getRowByPK(sMode);
                bankChartCode = dr["sChartBank"] + "";
                isEnable = JALRABEXConvert.ToBoolean(dr["isModeCheque"]);
            }

            enableChequeModule(isEnable);

            // Layouts are reloaded for the mode's bank account each time, then the account's
            // default layout is selected.
            JALRABEXLoadCombo.loadCboChequeLayout(this, cboCheque, bankChartCode);
            JALRABEXCombobox.SetSelectedValue(cboCheque, JALRABEXUtility.getChequeLayout(bankChartCode));
        }

        private void enableChequeModule(bool isEnable)
        {
            // The same flag governs all six cheque-related controls, so they are always enabled or
            // disabled together.
            txtChqName.Enabled = isEnable;
            chkAC.Enabled = isEnable;
            chkBearer.Enabled = isEnable;
            chkRemark.Enabled = isEnable;
            btnCheque.Enabled = isEnable;
            cboCheque.Enabled = isEnable;
        }

        private void btnCheque_Click(object sender, EventArgs e)
        {
            // The steps run in order: a layout is required, the dialog supplies number and date,
            // the voucher is saved and printed, and only then is the next cheque number stored.
            if (cboCheque.SelectedIndex == -1)
            { JALRABEXMessageBox.Show("Cheque Layout not set. Unable to print cheque"); return; }

            string sGLRef = JALRABEXUtility.getBankChartCode(JALRABEXCombobox.GetSelectedValueString(cboMode));

            string sChqPrefix = "";
            int iChqNumber = 0;

            frmChequeDialog frmChkNo = new frmChequeDialog(sGLRef, dtpDate.Value);
            if (frmChkNo.ShowDialog() == DialogResult.OK)
            {
                if (frmChkNo.UpdateChequeNum)
                {
                    // The previous reference is kept in Tag so it can be restored if saving fails.
                    // The reference is replaced only when the dialog asks for it.
                    txtRef.Tag = txtRef.Text;
                    if (frmChkNo.ReplaceReference) txtRef.Text = frmChkNo.ChequeNumber;
                }

                sChqPrefix = frmChkNo.sPrefix;
                iChqNumber = frmChkNo.iNum;

                dtChequeDate = frmChkNo.ChequeDate;
                frmChkNo.Dispose();
            }
            else { frmChkNo.Dispose(); return; }

            // If save or print fails, the reference is restored and the cheque counter is left
            // unchanged.
            if (!PrintChequeSave())
            {
                if (frmChkNo.UpdateChequeNum) txtRef.Text = txtRef.Tag.ToString();
                return;
            }

            if (frmChkNo.UpdateChequeNum)
            {
                // Looks up the counter for this bank account and company. It is updated in place
                // when found; otherwise it is inserted with concurrency 1 and insert stamps equal
                // to the update stamps. The stored number is the one just used plus one, so 1005
                // stores 1006.
                Cheque ch = new Cheque(CurrentAccess.cnPublic);
                ch.sChartCode = sGLRef;
                ch.sCompanyCode = CurrentAccess.sCompanyCode;
                ch.WhereFilter = ChequeDC.WhereFilters.IX_jalrabexCheque;
                ch.Open(false);
                if (ch.Read())
                {
                    ch.dtLastUpdate_dt = JALRABEXDate.NowFormatted();
                    ch.sLastUpdate_id = CurrentAccess.sUserId;
                    ch.sCompanyCode = CurrentAccess.sCompanyCode;
                    ch.sChequePrefix = sChqPrefix;
                    ch.iChequeNum = iChqNumber + 1;
                    ch.sChartCode = sGLRef;
                    ch.UpdateByPK(ch.iCheque_id);
                }
                else
                {
                    ch.dtLastUpdate_dt = JALRABEXDate.NowFormatted();
                    ch.sLastUpdate_id = CurrentAccess.sUserId;
                    ch.dtInsert_dt = ch.dtLastUpdate_dt;
                    ch.sInsert_id = ch.sLastUpdate_id;
                    ch.iConcurrency_id = 1;
                    ch.sCompanyCode = CurrentAccess.sCompanyCode;
                    ch.sChequePrefix = sChqPrefix;
                    ch.iChequeNum = iChqNumber + 1;
                    ch.sChartCode = sGLRef;
                    ch.Insert();
                }
            }
        }

        /// <summary>
        /// Loads the selected layout by code. Older metadata goes to the old printing path and
        /// anything else to the new one; if no layout is found, nothing prints.
        /// </summary>
        protected override void printCheque()
        {
            ChequeLayout objCL = new ChequeLayout(CurrentAccess.cnPublic);
            objCL.sChequeCode = JALRABEXCombobox.GetSelectedValueString(cboCheque);
            objCL.WhereFilter = ChequeLayoutDC.WhereFilters.sChequeCode;
            objCL.Open(false);
            if (objCL.Read())
            {
                if (JALRABEXUtility.isOldMetaData(objCL.sChequeMetadata)) printOldChequeLayout(objCL);
                else printNewChequeLayout(objCL);
            }
        }

        #endregion
    }
}
