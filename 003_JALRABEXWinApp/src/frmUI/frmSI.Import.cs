/*
 * Imports lines into this sales-invoice form's detail grid from three kinds of source document
 * (RO, PO, PI) and from Excel files. lstDocu_Click queries the lines of one source document and
 * renames every column to a shared Import* name, so that the later steps work the same whatever
 * the source type. ImportDetails_Click and ImportDetail_Click check the chosen rows, set
 * FormDisplay to Yes, copy header fields through ImportHeader, add each row with ImportDetail,
 * recalculate totals once and set FormDisplay back to No. btnImportDetail_Click fills the grid
 * from a file read by frmImportDetail instead. The remaining handlers deal with returning from the
 * import screen, recomputing the due date when the date changes, envelopes and a read-only totals
 * grid.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Windows.Forms;
using JALRABEX.BusinessLayer;
using JALRABEX.Utility;
using JALRABEX.Utility.DataGridViewCustomColumn;

namespace JALRABEX.WinApp.frmUI
{
    public partial class frmSI : JALRABEXFormBase, IFucDocuImportNew, IFupdateDetail, IFGridControl
    {

        #region Implement IFucDocuImportNew
        /// <summary>
        /// Returns one row per line of the source document with id iId. The type codes are
        /// "RO1"/"RO2", "PO"/"PO1"/"PO2" and "PI". Each branch gives the same Import* aliases, so
        /// ImportDetail and the two click handlers can read cells by name without knowing the
        /// source.
        /// </summary>
        public DataTable lstDocu_Click(string sType, int iId)
        {
            string sSQL = "";
            if (sType == "RO1" || sType == "RO2")
            {
                sSQL = "SELECT sRODtlSN AS ImportSN,";
                // Remark lines get NULL reference doc, number and line. ImportDetail_Click then
                // skips their checks because ImportNum is empty, and ImportDetail adds them
                // without linking them back to the RO.
                sSQL += Environment.NewLine + "CASE WHEN isROItemRemark = 0 THEN 'RO' ELSE NULL END AS ImportRefDocu,";
                sSQL += Environment.NewLine + "CASE WHEN isROItemRemark = 0 THEN p.sRONum ELSE NULL END AS ImportNum,";
                sSQL += Environment.NewLine + "CASE WHEN isROItemRemark = 0 THEN iRODtlLine ELSE NULL END AS ImportLine,";
                sSQL += Environment.NewLine + "sItemCode AS ImportItem, sRODtlDescription AS ImportDescription,";
                sSQL += Environment.NewLine + "nRODtlQty AS ImportQty, sRODtlUOM AS ImportUOM,";
                // The UOM code column exists only when the licence has multi-UOM. ImportDetail
                // reads ImportUOMCode under the same flag, so the two checks must stay in step.
                if (JALRABEXLicenseClient.LicenseData.hasMultiUOM) sSQL += Environment.NewLine + "sUOMCode AS ImportUOMCode,";
                sSQL += Environment.NewLine + "nRODtlPrice AS ImportPrice, nRODtlAmount AS ImportTPrice,";
                sSQL += Environment.NewLine + "sTaxCode AS ImportTax, sJobCode AS ImportJob,";
                // The outstanding quantity is the ordered quantity minus what other SI lines have
                // already taken from this RO line. For example, 10 ordered with 4 already invoiced
                // gives 6. When no SI references the line, the join yields NULL, ISNULL turns it
                // into 0 and the result is 10.
                sSQL += Environment.NewLine + "nRODtlQty - ISNULL(nQty, 0) AS ImportOutstandQty,";
                sSQL += Environment.NewLine + "nRODtlAmount - ISNULL(nPrice, 0) AS ImportOutstandTPrice,";
                sSQL += Environment.NewLine + "sStockLot AS ImportLot, sWarehouseCode AS ImportWarehouse, sStockLocation AS ImportLocation,";
                sSQL += Environment.NewLine + "isROItemRemark AS ImportIsRemark, sRODtlRemark AS ImportRemark";
                sSQL += Environment.NewLine + "FROM jalrabexRO p";
                sSQL += Environment.NewLine + "LEFT OUTER JOIN jalrabexROdtl dtl1 ON p.sCompanyCode = dtl1.sCompanyCode AND p.sRONum = dtl1.sRONum";
                // The derived table totals quantity and amount of SI lines per referenced document
                // number and line. It is grouped so that each source line matches at most one row.
                sSQL += Environment.NewLine + "LEFT OUTER JOIN (";
                sSQL += Environment.NewLine + "  SELECT sCompanyCode, sSIDtlRefNum, iSIDtlRefLine, SUM(nSIDtlQty) AS nQty, SUM(nSIDtlAmount) AS nPrice";
                // The SI being edited is excluded, so its own earlier lines do not reduce the
                // outstanding amounts. Quotes in the number are doubled so it can sit inside the
                // SQL string literal.
                sSQL += Environment.NewLine + "  FROM jalrabexSIDtl WHERE sDocuType = 'RO' AND sSINum <> '" + (((SIDC)BLdocu).sSINum + "").Replace("'", "''") + "'";
                sSQL += Environment.NewLine + "  GROUP BY sCompanyCode, sSIDtlRefNum, iSIDtlRefLine";
                sSQL += Environment.NewLine + ") dtl2";
                sSQL += Environment.NewLine + "ON dtl1.sCompanyCode = dtl2.sCompanyCode AND dtl1.sRONum = dtl2.sSIDtlRefNum AND dtl1.iRODtlLine = dtl2.iSIDtlRefLine";
                // iId is an int, so it is appended without quotes.
                sSQL += Environment.NewLine + "WHERE iRO_id = " + iId;
                sSQL += Environment.NewLine + "ORDER BY iRODtl_id";
            }
            else if (sType == "PO" || sType == "PO1" || sType == "PO2")
            {
                sSQL = "SELECT sPODtlSN AS ImportSN,";
                // Only contract POs that are not remark lines carry a reference. For other PO
                // lines ImportNum is NULL, so they are imported unlinked and skip the checks in
                // ImportDetail_Click.
                sSQL += Environment.NewLine + "CASE WHEN isPOContract = 1 AND isPOItemRemark = 0 THEN 'PO' ELSE NULL END AS ImportRefDocu,";
                sSQL += Environment.NewLine + "CASE WHEN isPOContract = 1 AND isPOItemRemark = 0 THEN p.sPONum ELSE NULL END AS ImportNum,";
                sSQL += Environment.NewLine + "CASE WHEN isPOContract = 1 AND isPOItemRemark = 0 THEN iPODtlLine ELSE NULL END AS ImportLine,";
                sSQL += Environment.NewLine + "sItemCode AS ImportItem, sPODtlDescription AS ImportDescription,";
                sSQL += Environment.NewLine + "nPODtlQty AS ImportQty, sPODtlUOM AS ImportUOM,";
                if (JALRABEXLicenseClient.LicenseData.hasMultiUOM) sSQL += Environment.NewLine + "sUOMCode AS ImportUOMCode,";
                sSQL += Environment.NewLine + "nPODtlPrice AS ImportPrice, nPODtlAmount AS ImportTPrice,";
                sSQL += Environment.NewLine + "sTaxCode AS ImportTax, sJobCode AS ImportJob,";
                sSQL += Environment.NewLine + "nPODtlQty - ISNULL(nQty, 0) AS ImportOutstandQty,";
                sSQL += Environment.NewLine + "nPODtlAmount - ISNULL(nPrice, 0) AS ImportOutstandTPrice,";
                // POs have no stock lot, warehouse or location. NULL placeholders keep the column
                // set identical to the RO query, because ImportDetail reads these cells by name.
                sSQL += Environment.NewLine + "NULL AS ImportLot, NULL AS ImportWarehouse, NULL AS ImportLocation,";
                sSQL += Environment.NewLine + "isPOItemRemark AS ImportIsRemark, sPODtlRemark AS ImportRemark";
                sSQL += Environment.NewLine + "FROM jalrabexPO p";
                sSQL += Environment.NewLine + "LEFT OUTER JOIN jalrabexPOdtl dtl1 ON p.sCompanyCode = dtl1.sCompanyCode AND p.sPONum = dtl1.sPONum";
                sSQL += Environment.NewLine + "LEFT OUTER JOIN (";
                sSQL += Environment.NewLine + "  SELECT sCompanyCode, sSIDtlRefNum, iSIDtlRefLine, SUM(nSIDtlQty) AS nQty, SUM(nSIDtlAmount) AS nPrice";
                sSQL += Environment.NewLine + "  FROM jalrabexSIDtl WHERE sDocuType = 'PO' AND sSINum <> '" + (((SIDC)BLdocu).sSINum + "").Replace("'", "''") + "'";
                sSQL += Environment.NewLine + "  GROUP BY sCompanyCode, sSIDtlRefNum, iSIDtlRefLine";
                sSQL += Environment.NewLine + ") dtl2";
                sSQL += Environment.NewLine + "ON dtl1.sCompanyCode = dtl2.sCompanyCode AND dtl1.sPONum = dtl2.sSIDtlRefNum AND dtl1.iPODtlLine = dtl2.iSIDtlRefLine";
                sSQL += Environment.NewLine + "WHERE iPO_id = " + iId;
                sSQL += Environment.NewLine + "ORDER BY iPODtl_id";
            }
            else if (sType == "PI")
            {
                // PI lines never carry a reference, and their outstanding quantity and amount are
                // the full line values because nothing is subtracted. The PI query also adds
                // discount columns that the other two queries lack.
                sSQL = "SELECT sPIDtlSN AS ImportSN, NULL AS ImportRefDocu, NULL AS ImportNum, NULL AS ImportLine,";
                sSQL += Environment.NewLine + "sItemCode AS ImportItem, sPIDtlDescription AS ImportDescription,";
                sSQL += Environment.NewLine + "nPIDtlQty AS ImportQty, sPIDtlUOM AS ImportUOM,";
                if (JALRABEXLicenseClient.LicenseData.hasMultiUOM) sSQL += Environment.NewLine + "sUOMCode AS ImportUOMCode,";
                sSQL += Environment.NewLine + "nPIDtlPrice AS ImportPrice, nPIDtlAmount AS ImportTPrice,";
                sSQL += Environment.NewLine + "nPIDtlDiscPct AS ImportDiscPct, nPIDtlDiscAmt AS ImportDiscAmt,";
                sSQL += Environment.NewLine + "sTaxCode AS ImportTax, sJobCode AS ImportJob,";
                sSQL += Environment.NewLine + "nPIDtlQty AS ImportOutstandQty,";
                sSQL += Environment.NewLine + "nPIDtlAmount AS ImportOutstandTPrice,";
                sSQL += Environment.NewLine + "nPIDtlDiscAmt AS ImportOutstandDiscAmt,";
                sSQL += Environment.NewLine + "NULL AS ImportLot, NULL AS ImportWarehouse, NULL AS ImportLocation,";
                sSQL += Environment.NewLine + "isPIItemRemark AS ImportIsRemark, sPIDtlRemark AS ImportRemark";
                sSQL += Environment.NewLine + "FROM jalrabexPI p";
                sSQL += Environment.NewLine + "LEFT OUTER JOIN jalrabexPIDtl dtl1 ON p.sCompanyCode = dtl1.sCompanyCode AND p.sPINum = dtl1.sPINum";
                sSQL += Environment.NewLine + "WHERE iPI_id = " + iId;
                sSQL += Environment.NewLine + "ORDER BY iPIDtl_id";
            }
            // The wait cursor is shown only around the query.
            Cursor = Cursors.WaitCursor;
            DataTable result = JALRABEXUtility.getDataTable(sSQL);
            Cursor = Cursors.Default;
            return result;
        }

        /// <summary>
        /// An id of 0 means no document is chosen. Passing true makes ImportHeader skip the
        /// isImportHeader check and copy the header every time.
        /// </summary>
        public void ImportHeader_Click(string sType, int iId)
        {
            if (iId == 0) return;
            ImportHeader(sType, iId, true);
        }

        public void ImportHeader_Click2(string sType, string sNum)
        {
            if (sNum == "") return;
        }

        /// <summary>
        /// Copies header fields from the source document into this form, following mapping rows
        /// stored under a key such as "RO_SI". When bImport is false, as in the detail imports, the
        /// copy goes ahead only if JALRABEXUtility.isImportHeader returns true for that key and the
        /// grid.
        /// </summary>
        private void ImportHeader(string sType, int iId, bool bImport)
        {
            string sImportFor = "_SI";
            // The key is built from the source family plus "_SI". For example, "PO2" gives "PO_SI"
            // and "RO1" gives "RO_SI".
            if (sType == "RO1" || sType == "RO2") sImportFor = "RO" + sImportFor;
            else if (sType == "PO" || sType == "PO1" || sType == "PO2") sImportFor = "PO" + sImportFor;
            else if (sType == "PI") sImportFor = "PI" + sImportFor;
            if (!bImport && !JALRABEXUtility.isImportHeader(sImportFor, grdDetail)) return;

            // Each branch loads the source document by primary key and takes its DataSet. Only row
            // 0 of table 0 is read below, and an unknown type returns before any mapping is read.
            DataSet ds;
            if (sType == "RO1" || sType == "RO2")
            {
                var oRO = new RO(CurrentAccess.cnPublic);
                ((RODC)oRO).LoadByPK(iId);
                ds = ((ISCDDC)oRO).DataSet;
            }
            else if (sType == "PO" || sType == "PO1" || sType == "PO2")
            {
                var oPO = new PO(CurrentAccess.cnPublic);
                ((PODC)oPO).LoadByPK(iId);
                ds = ((ISCDDC)oPO).DataSet;
            }
            else if (sType == "PI")
            {
                var oPI = new PI(CurrentAccess.cnPublic);
                ((PIDC)oPI).LoadByPK(iId);
                ds = ((ISCDDC)oPI).DataSet;
            }
            else return;

            var oImport = new ImportDtl(CurrentAccess.cnPublic);
            ((ImportDtlDC)oImport).sCompanyCode = CurrentAccess.sCompanyCode;
            ((ImportDtlDC)oImport).sDocuType = sImportFor;
            ((ImportDtlDC)oImport).WhereFilter = ImportDtlDC.WhereFilters.FK_jalrabexImportDtl_jalrabexImport;
            ((ImportDtlDC)oImport).Open(false);
            // Each mapping row names a source column (sImportFieldFrom) and a target control
            // (sImportFieldTo). They are applied in the order the reader returns them.
            while (((ImportDtlDC)oImport).Read())
            {
                // Any failure in one mapping, such as a missing column, a missing control or an
                // empty table, is caught. A message names both fields and the loop goes on to the
                // next mapping.
                try
                {
                    if (((ImportDtlDC)oImport).sImportFieldTo == "txtDocuRef1" ||
                        ((ImportDtlDC)oImport).sImportFieldTo == "txtDocuRef2" ||
                        ((ImportDtlDC)oImport).sImportFieldTo == "txtDocuRef3" ||
                        ((ImportDtlDC)oImport).sImportFieldTo == "txtDocuRef4" ||
                        ((ImportDtlDC)oImport).sImportFieldTo == "txtDocuRef5" ||
                        ((ImportDtlDC)oImport).sImportFieldTo == "txtComment" ||
                        ((ImportDtlDC)oImport).sImportFieldTo == "cboAddr")
                    {
                        // The document reference fields, comment and address belong to
                        // ucDocuProperties, so they go through its ImportHeaderInfo rather than
                        // being set on a control here.
                        ucDocuProperties.ImportHeaderInfo(((ImportDtlDC)oImport).sImportFieldTo, ds.Tables[0].Rows[0][((ImportDtlDC)oImport).sImportFieldFrom] + "");
                    }
                    else if (((ImportDtlDC)oImport).sImportFieldTo == "txtRemark")
                    {
                        // The remark box sits on pgDetails, not on pDocu, so it is looked up
                        // there.
                        pgDetails.Controls[((ImportDtlDC)oImport).sImportFieldTo].Text = ds.Tables[0].Rows[0][((ImportDtlDC)oImport).sImportFieldFrom] + "";
                    }
                    else
                    {
                        // Any other target is looked up by name on pDocu. Combo boxes are set by
                        // value through SetSelectedValue, and every other control gets its Text
                        // set.
                        if (pDocu.Controls[((ImportDtlDC)oImport).sImportFieldTo] is ccComboBox)
                        {
                            if (((ImportDtlDC)oImport).sImportFieldTo == "cboTerm")
                            {
                                // After this step FormDisplay is set back to what it was before,
                                // which is Yes when one of the detail import methods calls
                                // ImportHeader.
                                FormDisplayEnum prevDisplay = FormDisplay;
                                FormDisplay = FormDisplayEnum.No;
                                JALRABEXCombobox.SetSelectedValue((ccComboBox)pDocu.Controls[((ImportDtlDC)oImport).sImportFieldTo], ds.Tables[0].Rows[0][((ImportDtlDC)oImport).sImportFieldFrom] + "");
                                FormDisplay = prevDisplay;
                            }
                            else JALRABEXCombobox.SetSelectedValue((ccComboBox)pDocu.Controls[((ImportDtlDC)oImport).sImportFieldTo], ds.Tables[0].Rows[0][((ImportDtlDC)oImport).sImportFieldFrom] + "");
                        }
                        else pDocu.Controls[((ImportDtlDC)oImport).sImportFieldTo].Text = ds.Tables[0].Rows[0][((ImportDtlDC)oImport).sImportFieldFrom] + "";
                    }
                }
                catch
                {
                    JALRABEXMessageBox.Show("Unable to import header info from " + ((ImportDtlDC)oImport).sImportFieldFrom + " to " + ((ImportDtlDC)oImport).sImportFieldTo);
                }
            }
        }
        #endregion

        #region Implement IFupdateDetail
        /// <summary>
        /// Handles a whole-document import. It takes the first non-empty ImportNum among the rows
        /// as the reference. If the grid already holds lines with that reference, the user is asked
        /// whether to re-import.
        /// </summary>
        public void ImportDetails_Click(string sType, int iId, DataGridViewRowCollection drc)
        {
            string sRefNum = "";
            foreach (DataGridViewRow dr in drc)
            {
                // Rows with an empty ImportNum, such as remarks or PI lines, are passed over. If
                // none has a number, sRefNum stays empty and no duplicate check or removal
                // happens.
                if (dr.Cells["ImportNum"].Value + "" != "") sRefNum = dr.Cells["ImportNum"].Value + "";
                if (sRefNum != "") break;
            }

            if (sRefNum != "")
            {
                foreach (DataGridViewRow drItem in grdDetail.Rows)
                {
                    if (drItem.Cells["DetailRefNum"].Value + "" == sRefNum)
                    {
                        // A true answer leaves the loop and goes on to remove the old lines. A
                        // false answer returns with the grid unchanged.
                        if (JALRABEXMessageBox.MsgboxYesNo(sRefNum + " has already been imported. Do you want to re-import?", "CANCEL")) break;
                        else return;
                    }
                }
                // The loop counts down because removing a row shifts the indexes of the rows after
                // it.
                for (int idx = grdDetail.Rows.Count - 1; idx > -1; idx--)
                {
                    DataGridViewRow drItem = grdDetail.Rows[idx];
                    if (drItem.Cells["DetailRefNum"].Value + "" == sRefNum) grdDetail.Rows.Remove(drItem);
                }
            }
            // FormDisplay stays Yes for the whole header-and-detail import. Totals are
            // recalculated once after the last row, and only then is FormDisplay set back to No.
            FormDisplay = FormDisplayEnum.Yes;
            ImportHeader(sType, iId, false);
            foreach (DataGridViewRow dr in drc) ImportDetail(dr, sType);
            CalculateTotal();
            FormDisplay = FormDisplayEnum.No;
        }

        /// <summary>
        /// Handles an import of selected lines. Every row is checked before anything changes, so a
        /// single row with no outstanding quantity, or a line that is already in the grid, stops
        /// the whole import after showing a message.
        /// </summary>
        public void ImportDetail_Click(string sType, int iId, List<DataGridViewRow> drc)
        {
            foreach (DataGridViewRow dr in drc)
            {
                // Unlinked rows (empty ImportNum) skip both checks.
                if (dr.Cells["ImportNum"].Value + "" == "") continue;
                if (JALRABEXConvert.ToDecimal(dr.Cells["ImportOutstandQty"].Value) <= 0)
                {
                    JALRABEXMessageBox.Show("Unable to import " + dr.Cells["ImportItem"].Value + " from " + dr.Cells["ImportNum"].Value + ". There is no outstanding quantity.");
                    return;
                }
                foreach (DataGridViewRow drItem in grdDetail.Rows)
                {
                    // A line counts as already imported when both the reference number and the
                    // reference line match an existing grid row, compared as strings.
                    if (drItem.Cells["DetailRefLine"].Value + "" == dr.Cells["ImportLine"].Value + "" && drItem.Cells["DetailRefNum"].Value + "" == dr.Cells["ImportNum"].Value + "")
                    {
                        JALRABEXMessageBox.Show("Unable to import " + dr.Cells["ImportItem"].Value + " from " + dr.Cells["ImportNum"].Value + ". Item is already imported.");
                        return;
                    }
                }
            }
            FormDisplay = FormDisplayEnum.Yes;
            ImportHeader(sType, iId, false);
            foreach (DataGridViewRow dr in drc) ImportDetail(dr, sType);
            CalculateTotal();
            FormDisplay = FormDisplayEnum.No;
        }

        public void btnBatch_Click()
        {
        }

        public void btnDistribution_Click(DataGridViewRowCollection drc)
        {
        }

        /// <summary>
        /// Adds one grid row from an import row. Rows that are not remarks and have nothing
        /// outstanding are dropped without a message, while remark rows are always added.
        /// </summary>
        private void ImportDetail(DataGridViewRow dr, string sType)
        {
            if (!JALRABEXConvert.ToBoolean(dr.Cells["ImportIsRemark"].Value) && JALRABEXConvert.ToDecimal(dr.Cells["ImportOutstandQty"].Value) <= 0) return;

            // Rows.Add returns the new index, and every cell below is written through that index.
            int idx = grdDetail.Rows.Add();
            grdDetail.Rows[idx].Cells["DetailSN"].Value = dr.Cells["ImportSN"].Value;
            JALRABEXCombobox.SetSelectedValue((ccComboBoxCell)grdDetail.Rows[idx].Cells["DetailItem"], dr.Cells["ImportItem"].Value + "");
            grdDetail.Rows[idx].Cells["DetailLot"].Value = dr.Cells["ImportLot"].Value;
            grdDetail.Rows[idx].Cells["DetailDescription"].Value = dr.Cells["ImportDescription"].Value;
            // For PI sources the price is the item's cost from getItemCost, not the PI price. For
            // RO and PO the source price is copied.
            if (sType == "PI") grdDetail.Rows[idx].Cells["DetailPrice"].Value = JALRABEXUtility.getItemCost(dr.Cells["ImportItem"].Value + "");
            else grdDetail.Rows[idx].Cells["DetailPrice"].Value = dr.Cells["ImportPrice"].Value;
            if (JALRABEXLicenseClient.LicenseData.hasMultiUOM) grdDetail.Rows[idx].Cells["DetailUOMcode"].Value = dr.Cells["ImportUOMCode"].Value;
            grdDetail.Rows[idx].Cells["DetailUOM"].Value = dr.Cells["ImportUOM"].Value;
            JALRABEXCombobox.SetSelectedValue((ccComboBoxCell)grdDetail.Rows[idx].Cells["DetailTax"], dr.Cells["ImportTax"].Value + "");
            JALRABEXCombobox.SetSelectedValue((ccComboBoxCell)grdDetail.Rows[idx].Cells["DetailJob"], dr.Cells["ImportJob"].Value + "");
            JALRABEXCombobox.SetSelectedValue((ccComboBoxCell)grdDetail.Rows[idx].Cells["DetailWarehouse"], dr.Cells["ImportWarehouse"].Value + "");
            JALRABEXCombobox.SetSelectedValue((ccComboBoxCell)grdDetail.Rows[idx].Cells["DetailLocation"], dr.Cells["ImportLocation"].Value + "");
            grdDetail.Rows[idx].Cells["DetailRemark"].Value = dr.Cells["ImportRemark"].Value;
            // Quantity and total come from the outstanding columns, not the ordered ones. An RO
            // line with 10 ordered and 4 already invoiced therefore arrives as 6.
            grdDetail.Rows[idx].Cells["DetailQty"].Value = dr.Cells["ImportOutstandQty"].Value;
            grdDetail.Rows[idx].Cells["DetailTPrice"].Value = dr.Cells["ImportOutstandTPrice"].Value;
            grdDetail.Rows[idx].Cells["DetailRefNum"].Value = dr.Cells["ImportNum"].Value;
            grdDetail.Rows[idx].Cells["DetailRefLine"].Value = dr.Cells["ImportLine"].Value;
            grdDetail.Rows[idx].Cells["DetailRefDocu"].Value = dr.Cells["ImportRefDocu"].Value;
            // Linked lines have their item locked. RO lines also lock lot, warehouse and location,
            // the three fields that only the RO query fills.
            if (grdDetail.Rows[idx].Cells["DetailRefNum"].Value + "" != "")
            {
                JALRABEXUtility.setGrdCellReadOnly(grdDetail.Rows[idx].Cells["DetailItem"], true);
                if (grdDetail.Rows[idx].Cells["DetailRefDocu"].Value + "" == "RO")
                {
                    JALRABEXUtility.setGrdCellReadOnly(grdDetail.Rows[idx].Cells["DetailLot"], true);
                    JALRABEXUtility.setGrdCellReadOnly(grdDetail.Rows[idx].Cells["DetailWarehouse"], true);
                    JALRABEXUtility.setGrdCellReadOnly(grdDetail.Rows[idx].Cells["DetailLocation"], true);
                }
            }

            string sCurrency = JALRABEXCombobox.GetSelectedValueString(cboCurrency);
            decimal nExchange = JALRABEXConvert.ToDecimal(txtExchange.Text);
            // calculateDetailPrice runs only for PI rows, after the cost-based price has been set.
            if (sType == "PI") JALRABEXUtility.calculateDetailPrice(grdDetail.Rows[idx], sCurrency);

            // The row calculations run in the order T, A, then L. Formatting comes after them so
            // it applies to the calculated values.
            JALRABEXUtility.calculateDetailT(grdDetail.Rows[idx], JALRABEXCombobox.GetSelectedValueString(cboCurrency), chkInclusive.Checked, grdDetail);
            JALRABEXUtility.calculateDetailA(grdDetail.Rows[idx], sCurrency, nExchange, dtpDate.Value);
            JALRABEXUtility.calculateDetailL(grdDetail.Rows[idx], sCurrency, dtpDate.Value);
            JALRABEXUtility.formatDetailQtyCell(grdDetail.Rows[idx]);
            JALRABEXUtility.formatDetailCell(grdDetail.Rows[idx].Cells["DetailPrice"]);
            JALRABEXUtility.formatDetailCell(grdDetail.Rows[idx].Cells["DetailTPrice"], sCurrency);
        }
        #endregion

        /// <summary>
        /// Moves the view from the import panel back to the document panel.
        /// </summary>
        public void Back_Click()
        {
            JALRABEXUtility.ImportScreenAnimation(pDocu, ucImport, true);
        }

        protected override void OpenGLReport()
        {
            OpenGLReport(((SIDC)BLdocu).sSINum);
        }

        /// <summary>
        /// Keeps the date as it was on entry, so Validated can tell whether it really changed.
        /// </summary>
        private void dtpDate_Enter(object sender, EventArgs e)
        {
            dtpDate.Tag = dtpDate.Value;
        }

        private void dtpDate_Validated(object sender, EventArgs e)
        {
            DateTime oldValue = JALRABEXConvert.ToDateTime(dtpDate.Tag);
            // The due date is recomputed from the current term only when the date differs from the
            // stored entry value. Leaving the field unchanged keeps any due date that was set by
            // hand.
            if (oldValue != dtpDate.Value) dtpDue.Value = JALRABEXUtility.getDueDate(dtpDate.Value, JALRABEXCombobox.GetSelectedValueString(cboTerm));
        }

        protected override void printEnvelope()
        {
            string sBPCode = JALRABEXCombobox.GetSelectedValueString(cboBP);
            // With no business partner selected, nothing is printed.
            if (sBPCode == "") return;
            printEnvelope(sBPCode);
        }

        /// <summary>
        /// Imports detail rows from an Excel file chosen by the user. frmImportDetail reads the
        /// file against the grid's columns and returns a DataTable, and the rows are added only
        /// when that dialog returns OK.
        /// </summary>
        private void btnImportDetail_Click(object sender, EventArgs e)
        {
            string sFileName = "";
            OpenFileDialog oOpenFile = new OpenFileDialog
            {
                Title = "Select File To Import...",
                Multiselect = false,
                CheckFileExists = true,
                CheckPathExists = true,
                Filter = "Excel File (*.xls, *.xlsx)|*.xls; *.xlsx",
                FilterIndex = 1
            };
            DialogResult dialogResult1 = oOpenFile.ShowDialog();
            if (dialogResult1 == DialogResult.OK) sFileName = oOpenFile.FileName;
            oOpenFile.Dispose();
            sFileName.Trim();
            if (sFileName == "") return;
            if (!File.Exists(sFileName))
            {
                JALRABEXMessageBox.Show("File not found: " + sFileName, "File Not Found");
                return;
            }
            string sBPTax = JALRABEXUtility.getBPTax(JALRABEXCombobox.GetSelectedValueString(cboBP), "V");
            string sCurrency = JALRABEXCombobox.GetSelectedValueString(cboCurrency);
            decimal nExchange = JALRABEXConvert.ToDecimal(txtExchange.Text);
            var ImportDetail = new frmImportDetail("SI", sFileName, grdDetail.Columns);
            var inResult = ImportDetail.ShowDialog();
            if (inResult == DialogResult.OK)
            {
                // The dialog's DeleteExistingDetail option clears every current row before adding
                // the new ones.
                if (ImportDetail.DeleteExistingDetail) grdDetail.Rows.Clear();
                var lstColumnNames = new List<string>();
                // Only columns present in the imported data are copied, matched to grid cells by
                // name. Each data column name must therefore be a grid column name.
                foreach (DataColumn dc in ImportDetail.Data.Columns) lstColumnNames.Add(dc.ColumnName);
                foreach (DataRow dr in ImportDetail.Data.Rows)
                {
                    // When ExcludeZeroQty is set, rows whose DetailQty converts to 0 are skipped.
                    if (ImportDetail.ExcludeZeroQty && JALRABEXConvert.ToDecimal(dr["DetailQty"]) == 0) continue;
                    int iRowIndex = grdDetail.Rows.Add();
                    foreach (var sColumnName in lstColumnNames)
                    {
                        if (grdDetail.Rows[iRowIndex].Cells[sColumnName] is ccComboBoxCell)
                            JALRABEXCombobox.SetSelectedValue((ccComboBoxCell)grdDetail.Rows[iRowIndex].Cells[sColumnName], dr[sColumnName] + "");
                        else grdDetail.Rows[iRowIndex].Cells[sColumnName].Value = dr[sColumnName];
                    }
                    JALRABEXUtility.formatDetailQtyCell(grdDetail.Rows[iRowIndex]);
                    JALRABEXUtility.formatDetailCell(grdDetail.Rows[iRowIndex].Cells["DetailPrice"]);
                    // After the columns are copied, the tax cell is always replaced with the
                    // partner's tax code, even when the file has a tax column. The price and
                    // totals are then calculated with that tax in place.
                    JALRABEXCombobox.SetSelectedValue((ccComboBoxCell)grdDetail.Rows[iRowIndex].Cells["DetailTax"], sBPTax);
                    JALRABEXUtility.calculateDetailPrice(grdDetail.Rows[iRowIndex], sCurrency);
                    JALRABEXUtility.calculateDetailT(grdDetail.Rows[iRowIndex], sCurrency, chkInclusive.Checked, grdDetail);
                    JALRABEXUtility.calculateDetailA(grdDetail.Rows[iRowIndex], sCurrency, nExchange, dtpDate.Value);
                    JALRABEXUtility.calculateDetailL(grdDetail.Rows[iRowIndex], sCurrency, dtpDate.Value);
                    // The item and account cells are set read-only as a pair through
                    // setGrdChartCellReadOnly.
                    JALRABEXUtility.setGrdChartCellReadOnly(grdDetail.Rows[iRowIndex].Cells["DetailItem"], grdDetail.Rows[iRowIndex].Cells["DetailAccount"], true);
                    grdDetail.Rows[iRowIndex].Cells["DetailLot"].Value = (grdDetail.Rows[iRowIndex].Cells["DetailLot"].Value + "").Trim();
                }
                // Totals are recalculated once after all rows are added, and the dialog is
                // disposed whatever the result.
                CalculateTotal();
            }
            ImportDetail.Dispose();
        }

        /// <summary>
        /// Any text-box editor in the totals grid is made read-only, so values can be selected but
        /// not typed over. Editors of other kinds are left as they are.
        /// </summary>
        private void grdTotal_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            if (!(e.Control is TextBox)) return;
            TextBox txtInput = e.Control as TextBox;
            txtInput.ReadOnly = true;
        }
    }
}
