/*
 * Lets a delivery-order (DO) form pull lines from quotations (QO, QO1, QO2) and PI documents into
 * its detail grid, and recalculates amounts when the exchange rate changes. btnImport_Click opens
 * the ucImport panel. lstType1_Click lists candidate source documents for the selected BP,
 * currency and inclusive flag, and lstDocu_Click returns the chosen document's lines with their
 * outstanding quantities. ImportDetails_Click or ImportDetail_Click then checks for duplicates and
 * copies header fields through ImportHeader. Each line is added through ImportDetail, and
 * CalculateTotal runs last. Every query is built as text, with string values passed through
 * SqlText.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using JALRABEX.Utility;
using JALRABEX.BusinessLayer;
using JALRABEX.BusinessLogic;

namespace JALRABEX.WinApp.frmUI
{
    public partial class frmDO : JALRABEXFormBase, IFucDocuImportNew, IFupdateDetail, IFGridControl
    {
        /// <summary>
        /// Makes a value fit inside a single-quoted SQL literal: null becomes "", and each quote is
        /// doubled, so "ab'c" becomes "ab''c".
        /// </summary>
        private static string SqlText(string value)
        {
            return (value ?? "").Replace("'", "''");
        }

        #region Event
        private void txtExchange_Leave(object sender, EventArgs e)
        {
            // The previous rate is read from the textbox Tag and compared with the typed text, so
            // leaving the field without changing the rate skips the grid recalculation.
            decimal oldRate = JALRABEXConvert.ToDecimal(txtExchange.Tag.ToString());
            decimal newRate = JALRABEXConvert.ToDecimal(txtExchange.Text.ToString());
            if (oldRate == newRate) return;
            recalcualteDetail();
        }

        /// <summary>
        /// Reapplies calculateDetailA to every data row with the current currency, rate and date,
        /// then refreshes the totals.
        /// </summary>
        private void recalcualteDetail()
        {
            string currency = JALRABEXCombobox.GetSelectedValueString(cboCurrency);
            foreach (DataGridViewRow row in grdDetail.Rows)
            {
                // The final grid row is skipped; with 4 rows, only indexes 0 to 2 are
                // recalculated.
                if (row.Index >= grdDetail.RowCount - 1) { continue; }
                JALRABEXUtility.calculateDetailA(row, currency, JALRABEXConvert.ToDecimal(txtExchange.Text), dtpDate.Value);
            }
            CalculateTotal();
        }
        #endregion

        #region Import
        private void btnImport_Click(object sender, EventArgs e)
        {
            // Importing needs a selected BP, because the document list below is filtered by it;
            // otherwise a message is shown instead.
            if (cboBP.SelectedIndex != -1)
            {
                // The decimal format comes from the current currency and is set before Clear, so
                // the cleared import panel uses it.
                ucImport.sFormat = JALRABEXUtility.getDecimalFormat(JALRABEXCombobox.GetSelectedValueString(cboCurrency));
                ucImport.Clear();
                JALRABEXUtility.ImportScreenAnimation(pDocu, ucImport, false);
                return;
            }
            else { JALRABEXUtility.ShowMessage("IMPORT_NO_CUSTOMER"); }
        }

        /// <summary>
        /// Builds and runs the query that lists importable source documents as ID/number pairs,
        /// newest number first. All types are limited to the current company, the selected BP and
        /// currency, and the inclusive setting, and a non-empty search adds a LIKE filter on the
        /// document number. An unrecognised type leaves the query empty.
        /// </summary>
        public JALRABEXListItem[] lstType1_Click(string sType, string sSearch)
        {
            List<JALRABEXListItem> lstList = new List<JALRABEXListItem>();

            string sBPCode = JALRABEXCombobox.GetSelectedValueString(cboBP) ?? "";
            string sCurrency = JALRABEXCombobox.GetSelectedValueString(cboCurrency);
            bool isIncl = chkInclusive.Checked;
            string sqlCmd = "";

            // QO1 and QO2 both list contract quotations that are approved, not void, closed or
            // invoiced. They differ only in the final filter on quantity left after deliveries on
            // other DOs.
            if (sType == "QO1" || sType == "QO2")
            {
                sqlCmd = "SELECT iQO_id AS ID, sQONum AS Document";
                sqlCmd += Environment.NewLine + "FROM (";
                sqlCmd += Environment.NewLine + "  SELECT iQO_id, p.sQONum, p.sCompanyCode, SUM(nQODtlQty) AS nQOQty";
                sqlCmd += Environment.NewLine + "  FROM jalrabexQO p";
                sqlCmd += Environment.NewLine + "  LEFT OUTER JOIN jalrabexQODtl dtl ON p.sCompanyCode = dtl.sCompanyCode AND p.sQONum = dtl.sQONum";
                sqlCmd += Environment.NewLine + "  WHERE p.sCompanyCode = '" + SqlText(CurrentAccess.sCompanyCode) + "' AND sBPCode = '" + SqlText(sBPCode) + "' AND sCurrencyCode = '" + SqlText(sCurrency) + "'";
                sqlCmd += Environment.NewLine + "  AND isQOVoid = 0 AND isQOApproved = 1 AND isQOClose = 0 AND isQOInvoice = 0 AND isQOContract = 1";
                // Convert.ToByte turns the inclusive checkbox into 1 or 0 to match the bit column.
                sqlCmd += Environment.NewLine + "  AND isQOInclusive = " + Convert.ToByte(isIncl);
                if (sSearch != "")
                    sqlCmd += Environment.NewLine + "  AND p.sQONum " + JALRABEXConvert.ToSQLLikeString(sSearch);
                sqlCmd += Environment.NewLine + "  GROUP BY iQO_id, p.sQONum, p.sCompanyCode";
                sqlCmd += Environment.NewLine + ") a";
                sqlCmd += Environment.NewLine + "LEFT OUTER JOIN (";
                sqlCmd += Environment.NewLine + "  SELECT sCompanyCode, sDODtlRefNum, SUM(nDODtlQty) AS nDOQty";
                sqlCmd += Environment.NewLine + "  FROM jalrabexDODtl";
                // Lines of the DO being edited are excluded from the delivered totals, so
                // re-opening a saved DO does not count its own quantities as already delivered.
                sqlCmd += Environment.NewLine + "  WHERE sCompanyCode = '" + SqlText(CurrentAccess.sCompanyCode) + "' AND sDONum <> '" + SqlText(BLdocu.sDONum) + "'";
                sqlCmd += Environment.NewLine + "  GROUP BY sCompanyCode, sDODtlRefNum";
                sqlCmd += Environment.NewLine + ") b ON a.sCompanyCode = a.sCompanyCode AND a.sQONum = b.sDODtlRefNum";
                // Example: a quotation for 10 units with 4 delivered on other DOs leaves 6. QO1
                // lists it because 6 is not 0, and QO2 would list it only once the remainder is
                // exactly 0.
                if (sType == "QO1")
                    sqlCmd += Environment.NewLine + "WHERE ISNULL(nQOQty, 0) - ISNULL(nDOQty, 0) <> 0";
                else
                    sqlCmd += Environment.NewLine + "WHERE ISNULL(nQOQty, 0) - ISNULL(nDOQty, 0) = 0";
                sqlCmd += Environment.NewLine + "ORDER BY sQONum DESC";
            }
            else if (sType == "QO")
            {
                sqlCmd = "SELECT iQO_id AS ID, sQONum AS Document";
                sqlCmd += Environment.NewLine + "FROM jalrabexQO";
                sqlCmd += Environment.NewLine + "WHERE sCompanyCode = '" + SqlText(CurrentAccess.sCompanyCode) + "' AND sBPCode = '" + SqlText(sBPCode) + "' AND sCurrencyCode = '" + SqlText(sCurrency) + "'";
                sqlCmd += Environment.NewLine + "AND isQOVoid = 0 AND isQOApproved = 1 AND isQOClose = 0 AND isQOInvoice = 0 AND isQOContract = 0";
                sqlCmd += Environment.NewLine + "AND isQOInclusive = " + Convert.ToByte(isIncl);
                if (sSearch != "")
                    sqlCmd += Environment.NewLine + "  AND sQONum " + JALRABEXConvert.ToSQLLikeString(sSearch);
                sqlCmd += Environment.NewLine + "ORDER BY sQONum DESC";
            }
            else if (sType == "PI")
            {
                sqlCmd = "SELECT iPI_id AS ID, sPINum AS Document";
                sqlCmd += Environment.NewLine + "FROM jalrabexPI";
                sqlCmd += Environment.NewLine + "WHERE sCompanyCode = '" + SqlText(CurrentAccess.sCompanyCode) + "' AND sBPCode = '" + SqlText(sBPCode) + "' AND sCurrencyCode = '" + SqlText(sCurrency) + "'";
                // PI lists only non-void PIs of the matching inclusive type, with no status or
                // quantity filter.
                sqlCmd += Environment.NewLine + "AND isPIVoid = 0 AND isPIInclusive = " + Convert.ToByte(isIncl);
                if (sSearch != "")
                    sqlCmd += Environment.NewLine + "  AND sPINum " + JALRABEXConvert.ToSQLLikeString(sSearch);
                sqlCmd += Environment.NewLine + "ORDER BY sPINum DESC";
            }

            this.Cursor = Cursors.WaitCursor;
            DataTable dt = JALRABEXUtility.getDataTable(sqlCmd, false);
            foreach (DataRow row in dt.Rows)
                lstList.Add(new JALRABEXListItem(JALRABEXConvert.ToInt32(row["ID"]), row["Document"] + ""));
            this.Cursor = Cursors.Default;

            return lstList.ToArray();
        }

        public DataTable lstType2_Click(string sType, string sSearch)
        {
            return null;
        }

        /// <summary>
        /// Returns the lines of one source document under the Import* column names that
        /// ImportDetail reads, ordered by detail id.
        /// </summary>
        public DataTable lstDocu_Click(string sType, int iId)
        {
            string sqlCmd = "";

            if (sType == "QO" || sType == "QO1" || sType == "QO2")
            {
                sqlCmd = "SELECT sQODtlSN AS ImportSN,";
                // The reference document, number and line are filled only for contract lines that
                // are not remarks; other lines come back with NULL references and are later added
                // without an outstanding-quantity check.
                sqlCmd += Environment.NewLine + "CASE WHEN isQOContract = 1 AND isQOItemRemark = 0 THEN 'QO' ELSE NULL END AS ImportRefDocu,";
                sqlCmd += Environment.NewLine + "CASE WHEN isQOContract = 1 AND isQOItemRemark = 0 THEN p.sQONum ELSE NULL END AS ImportNum,";
                sqlCmd += Environment.NewLine + "CASE WHEN isQOContract = 1 AND isQOItemRemark = 0 THEN iQODtlLine ELSE NULL END AS ImportLine,";
                sqlCmd += Environment.NewLine + "sItemCode AS ImportItem, sQODtlDescription AS ImportDescription,";
                sqlCmd += Environment.NewLine + "nQODtlQty AS ImportQty, sQODtlUOM AS ImportUOM,";
                // The UOM code column exists only under the multi-UOM licence; ImportDetail reads
                // ImportUOMCode under the same check, so the two conditions must stay in step.
                if (JALRABEXLicenseClient.LicenseData.hasMultiUOM)
                    sqlCmd += Environment.NewLine + "sUOMCode AS ImportUOMCode,";
                sqlCmd += Environment.NewLine + "nQODtlPrice AS ImportPrice, nQODtlAmount AS ImportTPrice,";
                sqlCmd += Environment.NewLine + "nQODtlDiscPct AS ImportDiscPct, nQODtlDiscAmt AS ImportDiscAmt,";
                sqlCmd += Environment.NewLine + "sTaxCode AS ImportTax, sJobCode AS ImportJob,";
                // Outstanding values subtract what other DOs have delivered on the same reference
                // line, e.g. 10 ordered minus 4 delivered gives 6, which becomes the imported
                // quantity.
                sqlCmd += Environment.NewLine + "nQODtlQty - ISNULL(nQty, 0) AS ImportOutstandQty,";
                sqlCmd += Environment.NewLine + "nQODtlAmount - ISNULL(nPrice, 0) AS ImportOutstandTPrice,";
                sqlCmd += Environment.NewLine + "nQODtlDiscAmt - ISNULL(nDiscAmt, 0) AS ImportOutstandDiscAmt,";
                // Lot, warehouse and location are returned as NULL so the column set matches what
                // the import grid expects.
                sqlCmd += Environment.NewLine + "NULL AS ImportLot, NULL AS ImportWarehouse, NULL AS ImportLocation,";
                sqlCmd += Environment.NewLine + "isQOItemRemark AS ImportIsRemark, sQODtlRemark AS ImportRemark";
                sqlCmd += Environment.NewLine + "FROM jalrabexQO p";
                sqlCmd += Environment.NewLine + "LEFT OUTER JOIN jalrabexQOdtl dtl1 ON p.sCompanyCode = dtl1.sCompanyCode AND p.sQONum = dtl1.sQONum";
                sqlCmd += Environment.NewLine + "LEFT OUTER JOIN (";
                sqlCmd += Environment.NewLine + "  SELECT sCompanyCode, sDODtlRefNum, iDODtlRefLine, SUM(nDODtlQty) AS nQty, SUM(nDODtlAmount) AS nPrice, SUM(nDODtlDiscAmt) AS nDiscAmt";
                sqlCmd += Environment.NewLine + "  FROM jalrabexDODtl WHERE sDONum <> '" + SqlText(BLdocu.sDONum) + "'";
                sqlCmd += Environment.NewLine + "  GROUP BY sCompanyCode, sDODtlRefNum, iDODtlRefLine";
                sqlCmd += Environment.NewLine + ") dtl2";
                sqlCmd += Environment.NewLine + "ON dtl1.sCompanyCode = dtl2.sCompanyCode AND dtl1.sQONum = dtl2.sDODtlRefNum AND dtl1.iQODtlLine = dtl2.iDODtlRefLine";
                sqlCmd += Environment.NewLine + "WHERE iQO_id = " + iId;
                sqlCmd += Environment.NewLine + "ORDER BY iQODtl_id";
            }
            else if (sType == "PI")
            {
                // PI lines carry no reference, and their outstanding quantity, amount and discount
                // equal the full line values.
                sqlCmd = "SELECT sPIDtlSN AS ImportSN, NULL AS ImportRefDocu, NULL AS ImportNum, NULL AS ImportLine,";
                sqlCmd += Environment.NewLine + "sItemCode AS ImportItem, sPIDtlDescription AS ImportDescription,";
                sqlCmd += Environment.NewLine + "nPIDtlQty AS ImportQty, sPIDtlUOM AS ImportUOM,";
                if (JALRABEXLicenseClient.LicenseData.hasMultiUOM)
                    sqlCmd += Environment.NewLine + "sUOMCode AS ImportUOMCode,";
                sqlCmd += Environment.NewLine + "nPIDtlPrice AS ImportPrice, nPIDtlAmount AS ImportTPrice,";
                sqlCmd += Environment.NewLine + "nPIDtlDiscPct AS ImportDiscPct, nPIDtlDiscAmt AS ImportDiscAmt,";
                sqlCmd += Environment.NewLine + "sTaxCode AS ImportTax, sJobCode AS ImportJob,";
                sqlCmd += Environment.NewLine + "nPIDtlQty AS ImportOutstandQty,";
                sqlCmd += Environment.NewLine + "nPIDtlAmount AS ImportOutstandTPrice,";
                sqlCmd += Environment.NewLine + "nPIDtlDiscAmt AS ImportOutstandDiscAmt,";
                sqlCmd += Environment.NewLine + "NULL AS ImportLot, NULL AS ImportWarehouse, NULL AS ImportLocation,";
                sqlCmd += Environment.NewLine + "isPIItemRemark AS ImportIsRemark, sPIDtlRemark AS ImportRemark";
                sqlCmd += Environment.NewLine + "FROM jalrabexPI p";
                sqlCmd += Environment.NewLine + "LEFT OUTER JOIN jalrabexPIDtl dtl1 ON p.sCompanyCode = dtl1.sCompanyCode AND p.sPINum = dtl1.sPINum";
                sqlCmd += Environment.NewLine + "WHERE iPI_id = " + iId;
                sqlCmd += Environment.NewLine + "ORDER BY iPIDtl_id";
            }

            this.Cursor = Cursors.WaitCursor;
            DataTable dt = JALRABEXUtility.getDataTable(sqlCmd, false);
            this.Cursor = Cursors.Default;
            return dt;
        }

        public void ImportHeader_Click(string sType, int iId)
        {
            // An id of 0 means no document is chosen, so no header is copied.
            if (iId == 0) return;

            ImportHeader(sType, iId, true);
        }

        public void ImportHeader_Click2(string sType, string sNum)
        {
            if (sNum == "")
            {

            }
        }

        /// <summary>
        /// Copies header fields from the first row of the source document's first table into form
        /// controls, following the field mappings stored for the target type "QO_DO" or "PI_DO".
        /// When bImport is false, isImportHeader decides from the grid whether the header is copied
        /// at all.
        /// </summary>
        private void ImportHeader(string sType, int iId, bool bImport)
        {
            string sTargetDocu = "_DO";
            if (sType == "QO" || sType == "QO1" || sType == "QO2") sTargetDocu = "QO" + sTargetDocu;
            else if (sType == "PI") sTargetDocu = "PI" + sTargetDocu;

            if (!bImport)
            {
                if (!JALRABEXUtility.isImportHeader(sTargetDocu, grdDetail)) return;
            }

            DataSet ds;
            if (sType == "QO" || sType == "QO1" || sType == "QO2")
            {
                QO BLQO = new QO(CurrentAccess.cnPublic);
                BLQO.LoadByPK(iId);
                ds = BLQO.DataSet;
            }
            else if (sType == "PI")
            {
                PI BLPI = new PI(CurrentAccess.cnPublic);
                BLPI.LoadByPK(iId);
                ds = BLPI.DataSet;
            }
            else return;

            ImportDtl ImportDtl = new ImportDtl(CurrentAccess.cnPublic);
            ImportDtl.sCompanyCode = CurrentAccess.sCompanyCode;
            ImportDtl.sDocuType = sTargetDocu;
            ImportDtl.WhereFilter = ImportDtl.WhereFilters.FK_jalrabexImportDtl_jalrabexImport;
            ImportDtl.Open(false);

            while (ImportDtl.Read())
            {
                try
                {
                    // Document references, comment and address go through ucDocuProperties,
                    // txtRemark lives on pgDetails, and any other target is looked up on pDocu;
                    // combo boxes are set by value, other controls by text.
                    if (ImportDtl.sImportFieldTo == "txtDocuRef1" ||
                        ImportDtl.sImportFieldTo == "txtDocuRef2" ||
                        ImportDtl.sImportFieldTo == "txtDocuRef3" ||
                        ImportDtl.sImportFieldTo == "txtDocuRef4" ||
                        ImportDtl.sImportFieldTo == "txtDocuRef5" ||
                        ImportDtl.sImportFieldTo == "txtComment" ||
                        ImportDtl.sImportFieldTo == "cboAddr")
                        ucDocuProperties.ImportHeaderInfo(ImportDtl.sImportFieldTo, ds.Tables[0].Rows[0][ImportDtl.sImportFieldFrom] + "");
                    else if (ImportDtl.sImportFieldTo == "txtRemark")
                    {
                        pgDetails.Controls[ImportDtl.sImportFieldTo].Text = ds.Tables[0].Rows[0][ImportDtl.sImportFieldFrom] + "";
                    }
                    else
                    {
                        if (pDocu.Controls[ImportDtl.sImportFieldTo] is ccComboBox) JALRABEXCombobox.SetSelectedValue((ccComboBox)pDocu.Controls[ImportDtl.sImportFieldTo], ds.Tables[0].Rows[0][ImportDtl.sImportFieldFrom] + "");
                        else pDocu.Controls[ImportDtl.sImportFieldTo].Text = ds.Tables[0].Rows[0][ImportDtl.sImportFieldFrom] + "";
                    }
                }
                catch { JALRABEXMessageBox.Show("Unable to import header info from " + ImportDtl.sImportFieldFrom + " to " + ImportDtl.sImportFieldTo); }
            }
        }

        /// <summary>
        /// Imports all lines of one source document. The first non-empty ImportNum among the
        /// incoming rows identifies it; if the grid already holds lines with that reference, the
        /// user must confirm, and those lines are removed before the new ones are added.
        /// </summary>
        public void ImportDetails_Click(string sType, int iId, DataGridViewRowCollection drc)
        {
            string sImportRefNum = "";
            foreach (DataGridViewRow dr in drc)
            {
                if (dr.Cells["ImportNum"].Value + "" != "")
                    sImportRefNum = dr.Cells["ImportNum"].Value + "";
                if (sImportRefNum != "") break;
            }

            //Remove Row with same import ref num
            if (sImportRefNum != "")
            {
                foreach (DataGridViewRow dr in grdDetail.Rows)
                {
                    if (dr.Cells["DetailRefNum"].Value + "" == sImportRefNum)
                    {
                        // Yes breaks out and continues to the removal; No returns without changing
                        // anything.
                        if (JALRABEXMessageBox.MsgboxYesNo(sImportRefNum + " has already been imported. Do you want to re-import?", "CANCEL"))
                            break;
                        return;
                    }
                }
                // Walking backwards keeps the indexes of rows not yet visited valid while rows are
                // removed.
                for (int i = grdDetail.Rows.Count - 1; i > -1; i--)
                {
                    DataGridViewRow row = grdDetail.Rows[i];
                    if (row.Cells["DetailRefNum"].Value + "" == sImportRefNum)
                        grdDetail.Rows.Remove(row);
                }
            }
            
            // FormDisplay is Yes while the header and lines are written and goes back to No once
            // totals are recalculated.
            this.FormDisplay = FormDisplayEnum.Yes;
            ImportHeader(sType, iId, false);
            foreach (DataGridViewRow dr in drc) ImportDetail(dr, sType); // Details
            CalculateTotal();
            this.FormDisplay = FormDisplayEnum.No;
        }

        /// <summary>
        /// Imports a selection of lines. Any referenced line with no outstanding quantity, or whose
        /// reference number and line already appear in the grid, stops the whole import before a
        /// row is added. Lines without a reference skip both checks.
        /// </summary>
        public void ImportDetail_Click(string sType, int iId, List<DataGridViewRow> drc)
        {
            // Reject lines without outstanding quantity or already imported
            foreach (DataGridViewRow drNew in drc)
            {
                if (drNew.Cells["ImportNum"].Value + "" == "") continue;
                if (JALRABEXConvert.ToDecimal(drNew.Cells["ImportOutstandQty"].Value) <= 0)
                {
                    JALRABEXMessageBox.Show("Unable to import " + drNew.Cells["ImportItem"].Value + " from " + drNew.Cells["ImportNum"].Value + ". There is no outstanding quantity.");
                    return;
                }
                foreach (DataGridViewRow drOld in grdDetail.Rows)
                {
                    if (drOld.Cells["DetailRefLine"].Value + "" == drNew.Cells["ImportLine"].Value + "" &&
                        drOld.Cells["DetailRefNum"].Value + "" == drNew.Cells["ImportNum"].Value + "")
                    {
                        JALRABEXMessageBox.Show("Unable to import " + drNew.Cells["ImportItem"].Value + " from " + drNew.Cells["ImportNum"].Value + ". Item is already imported.");
                        return;
                    }
                }
            }

            this.FormDisplay = FormDisplayEnum.Yes;
            ImportHeader(sType, iId, false);
            foreach (DataGridViewRow dr in drc) ImportDetail(dr, sType); // Details
            CalculateTotal();
            this.FormDisplay = FormDisplayEnum.No;
        }

        public void btnBatch_Click()
        {
            // bypass
        }

        public void btnDistribution_Click(DataGridViewRowCollection drc)
        {
            // bypass
        }

        /// <summary>
        /// Appends one grid row from an import row, using the outstanding quantity, discount and
        /// amount rather than the original line values. It then recalculates and formats the row.
        /// </summary>
        public void ImportDetail(DataGridViewRow dr, string sType)
        {
            // Referenced lines with nothing left are skipped quietly; unreferenced lines are
            // always added.
            if (dr.Cells["ImportNum"].Value + "" != "" && JALRABEXConvert.ToDecimal(dr.Cells["ImportOutstandQty"].Value) <= 0) return;
            int n = grdDetail.Rows.Add();
            grdDetail.Rows[n].Cells["DetailSN"].Value = dr.Cells["ImportSN"].Value;
            JALRABEXCombobox.SetSelectedValue((JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxCell)grdDetail.Rows[n].Cells["DetailItem"], dr.Cells["ImportItem"].Value + "");
            grdDetail.Rows[n].Cells["DetailDescription"].Value = dr.Cells["ImportDescription"].Value;
            grdDetail.Rows[n].Cells["DetailPrice"].Value = dr.Cells["ImportPrice"].Value;
            if (JALRABEXLicenseClient.LicenseData.hasMultiUOM)
                grdDetail.Rows[n].Cells["DetailUOMCode"].Value = dr.Cells["ImportUOMCode"].Value;
            grdDetail.Rows[n].Cells["DetailUOM"].Value = dr.Cells["ImportUOM"].Value;
            grdDetail.Rows[n].Cells["DetailDiscPct"].Value = dr.Cells["ImportDiscPct"].Value;
            JALRABEXCombobox.SetSelectedValue((JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxCell)grdDetail.Rows[n].Cells["DetailTax"], dr.Cells["ImportTax"].Value + "");
            JALRABEXCombobox.SetSelectedValue((JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxCell)grdDetail.Rows[n].Cells["DetailJob"], dr.Cells["ImportJob"].Value + "");
            grdDetail.Rows[n].Cells["DetailRemark"].Value = dr.Cells["ImportRemark"].Value;
            grdDetail.Rows[n].Cells["DetailQty"].Value = dr.Cells["ImportOutstandQty"].Value;
            grdDetail.Rows[n].Cells["DetailDiscAmt"].Value = dr.Cells["ImportOutstandDiscAmt"].Value;
            grdDetail.Rows[n].Cells["DetailTPrice"].Value = dr.Cells["ImportOutstandTPrice"].Value;
            grdDetail.Rows[n].Cells["DetailRefNum"].Value = dr.Cells["ImportNum"].Value;
            grdDetail.Rows[n].Cells["DetailRefLine"].Value = dr.Cells["ImportLine"].Value;
            // Referenced lines get a read-only item cell, keeping the item consistent with the
            // source line it points to.
            if (grdDetail.Rows[n].Cells["DetailRefNum"].Value + "" != "")
                JALRABEXUtility.setGrdCellReadOnly(grdDetail.Rows[n].Cells["DetailItem"], true);
            
            string sCurrency = JALRABEXCombobox.GetSelectedValueString(cboCurrency);
            decimal dRate = JALRABEXConvert.ToDecimal(txtExchange.Text);

            // calculateDetailT uses the inclusive flag and grid, then calculateDetailA applies the
            // rate and date the same way recalcualteDetail does.
            JALRABEXUtility.calculateDetailT(grdDetail.Rows[n], sCurrency, chkInclusive.Checked, grdDetail);
            JALRABEXUtility.calculateDetailA(grdDetail.Rows[n], sCurrency, dRate, dtpDate.Value);

            JALRABEXUtility.formatDetailQtyCell(grdDetail.Rows[n]);
            JALRABEXUtility.formatDetailCell(grdDetail.Rows[n].Cells["DetailPrice"]);
            JALRABEXUtility.formatDetailCell(grdDetail.Rows[n].Cells["DetailTPrice"], sCurrency);
            JALRABEXUtility.formatDetailCell(grdDetail.Rows[n].Cells["DetailDiscPct"], 2, "#,##0.00");
            JALRABEXUtility.formatDetailCell(grdDetail.Rows[n].Cells["DetailDiscAmt"], sCurrency);
            setGridRowRemark(grdDetail.Rows[n]);
        }

        public void Back_Click()
        {
            // Passing true reverses the animation from btnImport_Click, which passed false.
            JALRABEXUtility.ImportScreenAnimation(pDocu, ucImport, true);
        }
        #endregion

        protected override void OpenGLReport()
        {
            OpenGLReport(BLdocu.sDONum);
        }

        protected override void printEnvelope()
        {
            string sBPCode = JALRABEXCombobox.GetSelectedValueString(cboBP);
            // No envelope is printed when no BP is selected.
            if (sBPCode == "") return;
            printEnvelope(sBPCode);          
        }

        #region BP Info
        private void chkBPInfo_CheckedChanged(object sender, EventArgs e)
        {
            // Checking shows the info panel for the selected BP and this DO number; unchecking
            // closes it.
            if (chkBPInfo.Checked)
                showBPInfo(JALRABEXCombobox.GetSelectedValueString(cboBP), "DO", BLdocu.sDONum);
            else
                closeBPInfo();
        }
        #endregion
    }
}
