/*
 * Loads a supplier invoice from a PEPPOL XML file onto the screen, sends a posted invoice over the
 * PEPPOL network, and keeps the detail grid's amounts recalculated as the user edits it. Import
 * and the grid handlers share the FormDisplay flag: while it is Yes, programmatic cell writes are
 * not recorded as user changes. CellValueChanged sets FormValueChange, and CellEndEdit only
 * recalculates when that flag shows a real edit. Sending needs a stored document UUID and a posted
 * record. It rebuilds the XML through CreatePeppolXml at the CurrentAccess.sPeppolInvoice path and
 * then uploads that same file.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using JALRABEX.BusinessLayer;
using JALRABEX.Utility;

namespace JALRABEX.WinApp.frmUI
{
    public partial class frmSI : JALRABEXFormBase, IFucDocuImportNew, IFupdateDetail, IFGridControl
    {
        #region Inherited wiring

        /// <summary>
        /// Returns false with the screen untouched if the picker dialog yields no content. Once
        /// content exists the form is cleared before parsing, so a failed LoadXML leaves the form
        /// empty rather than showing the previous record.
        /// </summary>
        protected override bool ImportPEPPOL(string sSupplierPEPPOL)
        {
            //C5 PEPPOL load to Screen.
            frmPeppolInvoice frm = new frmPeppolInvoice("IR");
            frm.StartPosition = FormStartPosition.CenterScreen;
            frm.ShowDialog();
            // An empty sContent means the dialog closed without a file being chosen.
            if (frm.sContent == "")
                return false;

            FormClear();

            SI docu = new SI(CurrentAccess.cnPublic);
            List<SIDtl> Details = new List<SIDtl>();

            // LoadXML fills both the header object and the Details list in place, and takes the
            // supplier PEPPOL id passed to this method.
            JALRABEXPeppol_Invoice PintXML = new JALRABEXPeppol_Invoice();

            bool LoadSuccess = PintXML.LoadXML(docu, Details, sSupplierPEPPOL, frm.sContent);
            if (!LoadSuccess)
                return false;

            // Set to Yes so the control and cell writes below are not counted as user edits by
            // grdDetail_CellValueChanged.
            FormDisplay = FormDisplayEnum.Yes;

            dtpDate.Text = docu.dtSIDate;
            JALRABEXCombobox.SetSelectedValue(cboBP, docu.sBPCode);
            // The address combo is reloaded for the business partner before its value is set,
            // since the available locations depend on that partner.
            JALRABEXLoadCombo.loadCboBPLocation(cboAddress, docu.sBPCode);
            JALRABEXCombobox.SetSelectedValue(cboAddress, docu.sBPLocationCode);

            txtNum.Text = docu.sSINum;
            txtRef.Text = docu.sSIRef; txtRef.BackColor = Color.White;

            dtpDue.Text = docu.dtSIDueDate;
            JALRABEXCombobox.SetSelectedValue(cboTerm, docu.sSIPayTerm);
            txtTerms.Text = docu.sSITerms;

            JALRABEXCombobox.SetSelectedValue(cboEmployee, docu.sEmployeeCode);

            JALRABEXCombobox.SetSelectedValue(cboCurrency, docu.sCurrencyCode);
            // "#,##0.######" keeps up to six decimals and drops trailing zeros, so 1.35 shows as
            // "1.35" and 1234 as "1,234".
            txtExchange.Text = docu.nSIExchange.ToString("#,##0.######");

            txtSubject.Text = docu.sSISubject;
            txtRemark.Text = docu.sSIRemark;

            chkInclusive.Checked = docu.isSIInclusive;
            ucPeppol1.LoadData(docu.sPeppolData, true);

            // The GL button is enabled only when isPrintLH is false, the same flag SendC5 treats
            // as "not yet posted".
            setGLbutton(!docu.isPrintLH);

            // Three display formats: C for the document currency (T columns), L for the company
            // currency (A columns), G for the GST currency (L columns).
            string sFormatC = JALRABEXUtility.getDecimalFormat(docu.sCurrencyCode);
            string sFormatL = JALRABEXUtility.getDecimalFormat(CurrentAccess.sCompanyCurrency);
            string sFormatG = JALRABEXUtility.getDecimalFormat(CurrentAccess.sCompanyGstCurrency);

            grdDetail.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.None;
            // Rows are cleared first so that row index i always lines up with Details[i] as rows
            // are appended.
            grdDetail.Rows.Clear();
            for (int i = 0; i < Details.Count; i++)
            {
                grdDetail.Rows.Add();
                JALRABEXCombobox.SetSelectedValue((JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxCell)grdDetail.Rows[i].Cells["DetailAccount"], Details[i].sItemChart);
                grdDetail.Rows[i].Cells["DetailSN"].Value = Details[i].sSIDtlSN;
                JALRABEXCombobox.SetSelectedValue((JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxCell)grdDetail.Rows[i].Cells["DetailItem"], Details[i].sItemCode);
                grdDetail.Rows[i].Cells["DetailLot"].Value = Details[i].sStockLot;
                grdDetail.Rows[i].Cells["DetailDescription"].Value = Details[i].sSIDtlDescription;
                grdDetail.Rows[i].Cells["DetailQty"].Value = Details[i].nSIDtlQty.ToString("#,##0.######");
                // "#,##0.00####" forces at least two decimals but allows six, so 12.5 shows as
                // "12.50" and 1.234567 stays "1.234567".
                grdDetail.Rows[i].Cells["DetailPrice"].Value = Details[i].nSIDtlPrice.ToString("#,##0.00####"); 
                grdDetail.Rows[i].Cells["DetailTPrice"].Value = Details[i].nSIDtlAmount.ToString(sFormatC);
                grdDetail.Rows[i].Cells["DetailUOM"].Value = Details[i].sSIDtlUOM;
                JALRABEXCombobox.SetSelectedValue((JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxCell)grdDetail.Rows[i].Cells["DetailTax"], Details[i].sTaxCode);
                grdDetail.Rows[i].Cells["DetailTAmt"].Value = Details[i].nSIDtlTAmt.ToString(sFormatC);
                grdDetail.Rows[i].Cells["DetailTGst"].Value = Details[i].nSIDtlTGst.ToString(sFormatC);
                grdDetail.Rows[i].Cells["DetailTTotal"].Value = Details[i].nSIDtlTTotal.ToString(sFormatC);
                grdDetail.Rows[i].Cells["DetailAAmt"].Value = Details[i].nSIDtlAAmt.ToString(sFormatL);
                grdDetail.Rows[i].Cells["DetailAGst"].Value = Details[i].nSIDtlAGst.ToString(sFormatL);
                grdDetail.Rows[i].Cells["DetailATotal"].Value = Details[i].nSIDtlATotal.ToString(sFormatL);
                grdDetail.Rows[i].Cells["DetailLAmt"].Value = Details[i].nSIDtlLAmt.ToString(sFormatG);
                grdDetail.Rows[i].Cells["DetailLGst"].Value = Details[i].nSIDtlLGst.ToString(sFormatG);
                grdDetail.Rows[i].Cells["DetailLTotal"].Value = Details[i].nSIDtlLTotal.ToString(sFormatG);
                grdDetail.Rows[i].Cells["DetailRemark"].Value = Details[i].sSIDtlRemark;
                grdDetail.Rows[i].Cells["DetailPermit"].Value = Details[i].sSIDtlPermit;
            }

            // Restored to No so later user edits are tracked again.
            FormDisplay = FormDisplayEnum.No;

            return true;
        }

        /// <summary>
        /// Sends the saved invoice, not the screen contents: it reloads the record, checks it is
        /// posted, has a UUID and passes GST validation, rebuilds the XML file, uploads it, and
        /// records the returned hash. Each failed check shows a message and returns without
        /// sending.
        /// </summary>
        protected override void SendC5()
        {
            //Reload here just to get isPrintLH
            BLdocu.LoadByPK(CurrentId);
            if (BLdocu.isPrintLH)
            {
                JALRABEXMessageBox.Show("Unable to send transaction that has yet to post", "GST InvoiceNow Send");
                return;
            }

            // The UUID comes from the PEPPOL data stored with the document; an empty result means
            // the document was saved without one, hence the prompt to re-save.
            string uuid_document = JALRABEXUtility.getDocumentUUID(BLdocu.sPeppolData);
            if (uuid_document == "")
            {
                JALRABEXMessageBox.Show("Unable to send transaction. Document UUID not available. Please re-save your document", "GST InvoiceNow Send");
                return;
            }

            string BpUEN = JALRABEXUtility.getBPUEN(BLdocu.sBPCode);
            List<string> arrTaxCode = new List<string>();
            // Remark-only lines carry no tax, so only real item lines add their tax code to the
            // GST validation list.
            foreach (SIDtl ln in BLdocu.DtlList)
            {
                if (!ln.isSIItemRemark)
                    arrTaxCode.Add(ln.sTaxCode);
            }
            if (!JALRABEXUtility.ValidateGST(false, BpUEN, CurrentAccess.sCompanyRegNum, JALRABEXConvert.ToDateTime(BLdocu.dtSIDate), arrTaxCode.ToArray()))
                return;

            // The previous file at the shared invoice path is removed first, so the upload below
            // cannot pick up a stale file if generation fails.
            JALRABEXUtility.DeleteFile(CurrentAccess.sPeppolInvoice);
            if (!CreatePeppolXml(true, uuid_document))
                return;

            JALRABEXPeppolSetting AP = new JALRABEXPeppolSetting();
            AP.Load();
            NorsaVexDatapost API = new NorsaVexDatapost(AP.ApiKey, AP.ApiSecret);
            // The returned hash is kept both in the status table and the C5 log to tie the local
            // record to the sent document.
            string Hash = API.SentDocument(NorsaVexDatapostDocumentType.peppolpurchaseinvoice, uuid_document, CurrentAccess.sPeppolInvoice);

            // The status timestamp is UTC shifted by eight hours, formatted "yyyy-MM-dd HH:mm:ss".
            JALRABEXPeppolDocu.SaveStatus("SI", BLdocu.sSINum, "Invoice", uuid_document, DateTime.UtcNow.AddHours(8).ToString("yyyy-MM-dd HH:mm:ss"), Hash);

            JALRABEXUtility.insertC5Log("SI", BLdocu.sSIRef, Hash);

            JALRABEXMessageBox.Show("S.Invoice Sent", "GST InvoiceNow");
        }

        /// <summary>
        /// Builds the PEPPOL XML for the current record at CurrentAccess.sPeppolInvoice and returns
        /// false, after showing a message, on any missing prerequisite or generation error. It
        /// reads the header and details fresh from the database by CurrentId, so unsaved screen
        /// edits are not included.
        /// </summary>
        private bool CreatePeppolXml(bool isC5, string uuid)
        {
            SI docu = new SI(CurrentAccess.cnPublic);
            docu.LoadByPK(CurrentId);

            List<SIDtl> Details = new List<SIDtl>();
            SIDtl dtl = new SIDtl(CurrentAccess.cnPublic);
            dtl.sSINum = docu.sSINum;
            dtl.sCompanyCode = docu.sCompanyCode;
            // Details are selected by the foreign key to the header and ordered by iSIDtl_id, so
            // the XML lines follow insertion order.
            dtl.WhereFilter = SIDtlDC.WhereFilters.FK_jalrabexSIDtl_jalrabexSI;
            dtl.OrderByFilter = SIDtlDC.OrderByFilters.VALNOLIAOrderByCustom;
            dtl.VALNOLIAOrderByCustom = "iSIDtl_id";
            dtl.Open(false);
            // dtl is a single reader object, so each row is copied into a new SIDtl; adding dtl
            // itself would put the same reference into the list for every row.
            while (dtl.Read())
            {
                SIDtl dd = new SIDtl();
                Type t = typeof(SIDtl);
                //if you want to copy properties
                foreach (System.Reflection.PropertyInfo prop in t.GetProperties())
                {
                    // Only writable properties are copied; read-only ones are skipped because
                    // SetValue would throw on them.
                    if (prop.CanWrite)
                    {
                        System.Reflection.PropertyInfo property = t.GetProperty(prop.Name);
                        property.SetValue(dd, prop.GetValue(dtl, null), null);
                    }
                }

                //if you want to copy fileds
                foreach (System.Reflection.FieldInfo field in t.GetFields())
                {
                    System.Reflection.FieldInfo f = t.GetField(field.Name);
                    f.SetValue(dd, field.GetValue(dtl));
                }
                Details.Add(dd);
            }

            Company Cp = new Company(CurrentAccess.cnPublic);
            Cp.sCompanyCode = CurrentAccess.sCompanyCode;
            Cp.WhereFilter = CompanyDC.WhereFilters.sCompanyCode;
            Cp.Open(false);
            // Cp is positioned on the current company's row; its values feed the GST number check
            // and the XML writer below.
            Cp.Read();

            string sAddi = "";
            string sPeppolId = "";

            try
            {
                JALRABEXPeppolSetting PS = new JALRABEXPeppolSetting();
                PS.Load();
                sPeppolId = PS.PeppolId;
                // An empty PEPPOL id and an exception while loading settings lead to the same
                // message and a false result.
                if (sPeppolId == "")
                {
                    JALRABEXMessageBox.Show("Unable to create file. Company is not or has yet to check for PEPPOL ready.", "PEPPOL File - Create");
                    return false;
                }
            }
            catch
            {
                JALRABEXMessageBox.Show("Unable to create file. Company is not or has yet to check for PEPPOL ready.", "PEPPOL File - Create");
                return false;
            }

            // Values are passed through SqlText so embedded single quotes do not break the quoted
            // string literals.
            string sql = "SELECT * FROM jalrabexBPInfo WHERE sCompanyCode = '" + SqlText(CurrentAccess.sCompanyCode) + "' AND sBPCode = '" + SqlText(docu.sBPCode) + "'";
            DataTable dt = JALRABEXUtility.getDataTable(sql, false);
            try
            {
                // The BP info lookup is optional: when no row exists, the empty catch leaves sAddi
                // as "" and generation continues.
                sAddi = Convert.ToString(dt.Rows[0]["sBPInfoOthers"]);
            }
            catch
            {
            }

            // A GST number is required only when the company is GST-registered; unregistered
            // companies may proceed without one.
            if (CurrentAccess.isCompanyGstRegistered)
            {
                if (Cp.sCompanyGstNum == "")
                {
                    JALRABEXMessageBox.Show("Unable to create file. Company does not have GST Registration Number.");
                    return false;
                }
            }

            // The invoice reference must be present before the file can be written.
            if (docu.sSIRef == "")
            {
                JALRABEXMessageBox.Show("Unable to create file. Invoice Reference cannot be blank.");
                return false;
            }

            JALRABEXPintC5_SupplierInvoice supplier = new JALRABEXPintC5_SupplierInvoice(Cp);
            try
            {
                // Any exception from the writer is reported as a generic generation failure and
                // the method returns false.
                supplier.CreateXML(CurrentAccess.sPeppolInvoice, docu, Details, sAddi, sPeppolId, uuid);

            }
            catch
            {
                JALRABEXMessageBox.Show("Unable to generate file", "Generate PEPPOL File");
                return false;
            }
            return true;
        }

        /// <summary>
        /// Turns a value into text for a single-quoted SQL literal: null becomes "", and each ' is
        /// doubled, so A'B becomes A''B.
        /// </summary>
        private static string SqlText(string value)
        {
            return (value ?? "").Replace("'", "''");
        }

        #endregion

        #region Event

        /// <summary>
        /// Marks the form as changed only for user edits; writes made while FormDisplay is Yes
        /// (import and recalculation) are ignored.
        /// </summary>
        private void grdDetail_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (FormDisplay == FormDisplayEnum.Yes)
                return;

            FormValueChange = FormValueChangeEnum.Yes;
        }

        /// <summary>
        /// Recalculates the edited row based on which column was edited, then refreshes the tax
        /// cell's read-only state and the document totals. It does nothing during programmatic
        /// display or when CellValueChanged recorded no change, and it resets FormValueChange
        /// afterwards so the next edit must change a value again.
        /// </summary>
        private void grdDetail_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            if (FormDisplay == FormDisplayEnum.Yes || FormValueChange == FormValueChangeEnum.No)
                return;

            // On the placeholder new row, marking the cell dirty makes the grid treat that row as
            // edited.
            if (grdDetail.Rows[e.RowIndex].IsNewRow)
                grdDetail.NotifyCurrentCellDirty(true);

            // The BP code defaults to "" when nothing is selected; the currency is passed on as
            // returned.
            string cbpcode = JALRABEXCombobox.GetSelectedValueString(cboBP) ?? "";
            string ccurrency = JALRABEXCombobox.GetSelectedValueString(cboCurrency);
            decimal convert = JALRABEXConvert.ToDecimal(txtExchange.Text);

            string name = grdDetail.Columns[e.ColumnIndex].Name;
            DataGridViewRow row = grdDetail.Rows[e.RowIndex];

            // Set to Yes so the cell writes made by the calculations below do not re-enter change
            // tracking.
            FormDisplay = FormDisplayEnum.Yes;

            // Cases that change amounts use the same order: T columns, then A with the exchange
            // rate and date, then L with the date.
            switch (name)
            {
                // When the chosen account has a linked tax code, that code is applied and the tax
                // cell is locked; with no link the tax cell is unlocked for manual choice.
                case "DetailAccount":
                    string sAccount = JALRABEXCombobox.GetSelectedValueString((JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxCell)row.Cells["DetailAccount"]);
                    string sqlAccount = "SELECT TOP 1 [sTaxCode] FROM [jalrabexTaxChart] WHERE sCompanyCode = '" + SqlText(CurrentAccess.sCompanyCode) + "' AND sChartCode = '" + SqlText(sAccount) + "'";
                    DataTable dtAccount = JALRABEXUtility.getDataTable(sqlAccount, false);
                    if (dtAccount.Rows.Count != 0)
                    {
                        JALRABEXCombobox.SetSelectedValue((JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxCell)row.Cells["DetailTax"], Convert.ToString(dtAccount.Rows[0][0]));
                        // Account changes use the calculateDetail2 variants for the T and A steps,
                        // not the calculateDetailT/A used by the other cases.
                        JALRABEXUtility.calculateDetail2T(row, ccurrency);
                        JALRABEXUtility.calculateDetail2A(row, ccurrency, convert, dtpDate.Value);
                        JALRABEXUtility.calculateDetailL(row, ccurrency, dtpDate.Value);
                        JALRABEXUtility.setGrdCellReadOnly(row.Cells["DetailTax"], true);
                    }
                    else
                        JALRABEXUtility.setGrdCellReadOnly(row.Cells["DetailTax"], false);
                    break;

                // Choosing an item fills the row from product data, recalculates, locks the
                // item/chart cells together and clears DetailUOMcode.
                case "DetailItem":
                    JALRABEXUtility.validateDetailRow(grdDetail.Rows[e.RowIndex], name);
                    JALRABEXUtility.fillDetailWithProductInfo(grdDetail.Rows[e.RowIndex], chkInclusive.Checked, true, ccurrency, convert, cbpcode, dtpDate.Value);
                    setGridRowRemark(grdDetail.Rows[e.RowIndex]);
                    JALRABEXUtility.calculateDetailPrice(grdDetail.Rows[e.RowIndex], ccurrency);
                    JALRABEXUtility.calculateDetailT(grdDetail.Rows[e.RowIndex], ccurrency, chkInclusive.Checked, grdDetail);
                    JALRABEXUtility.calculateDetailA(grdDetail.Rows[e.RowIndex], ccurrency, convert, dtpDate.Value);
                    JALRABEXUtility.calculateDetailL(grdDetail.Rows[e.RowIndex], ccurrency, dtpDate.Value);
                    JALRABEXUtility.setGrdChartCellReadOnly(grdDetail.Rows[e.RowIndex].Cells["DetailItem"], grdDetail.Rows[e.RowIndex].Cells["DetailAccount"], true);
                    grdDetail.Rows[e.RowIndex].Cells["DetailUOMcode"].Value = null;
                    break;

                // A quantity change is checked against the outstanding quantity and re-prices the
                // line, since the looked-up price may depend on the new quantity.
                case "DetailQty":
                    JALRABEXUtility.formatDetailQtyCell(grdDetail.Rows[e.RowIndex]);
                    validateOutstandQty(grdDetail.Rows[e.RowIndex]);
                    JALRABEXUtility.getItemPrice(grdDetail.Rows[e.RowIndex], cbpcode, ccurrency, true, chkInclusive.Checked, dtpDate.Value, convert, true);
                    JALRABEXUtility.calculateDetailPrice(grdDetail.Rows[e.RowIndex], ccurrency);
                    JALRABEXUtility.calculateDetailT(grdDetail.Rows[e.RowIndex], ccurrency, chkInclusive.Checked, grdDetail);
                    JALRABEXUtility.calculateDetailA(grdDetail.Rows[e.RowIndex], ccurrency, convert, dtpDate.Value);
                    JALRABEXUtility.calculateDetailL(grdDetail.Rows[e.RowIndex], ccurrency, dtpDate.Value);
                    break;

                // Editing the unit price starts from calculateDetailPrice; editing the line total
                // (DetailTPrice) skips it and goes straight to the T step.
                case "DetailPrice":
                    JALRABEXUtility.formatDetailCell(grdDetail.Rows[e.RowIndex].Cells[name]);
                    JALRABEXUtility.calculateDetailPrice(grdDetail.Rows[e.RowIndex], ccurrency);
                    JALRABEXUtility.calculateDetailT(grdDetail.Rows[e.RowIndex], ccurrency, chkInclusive.Checked, grdDetail);
                    JALRABEXUtility.calculateDetailA(grdDetail.Rows[e.RowIndex], ccurrency, convert, dtpDate.Value);
                    JALRABEXUtility.calculateDetailL(grdDetail.Rows[e.RowIndex], ccurrency, dtpDate.Value);
                    break;

                case "DetailTPrice":
                    JALRABEXUtility.formatDetailCell(grdDetail.Rows[e.RowIndex].Cells[name], ccurrency);
                    JALRABEXUtility.calculateDetailT(grdDetail.Rows[e.RowIndex], ccurrency, chkInclusive.Checked, grdDetail);
                    JALRABEXUtility.calculateDetailA(grdDetail.Rows[e.RowIndex], ccurrency, convert, dtpDate.Value);
                    JALRABEXUtility.calculateDetailL(grdDetail.Rows[e.RowIndex], ccurrency, dtpDate.Value);
                    break;

                case "DetailTax":
                    JALRABEXUtility.validateDetailRow(grdDetail.Rows[e.RowIndex], name);
                    JALRABEXUtility.calculateDetailT(grdDetail.Rows[e.RowIndex], ccurrency, chkInclusive.Checked, grdDetail);
                    JALRABEXUtility.calculateDetailA(grdDetail.Rows[e.RowIndex], ccurrency, convert, dtpDate.Value);
                    JALRABEXUtility.calculateDetailL(grdDetail.Rows[e.RowIndex], ccurrency, dtpDate.Value);
                    break;

                // A hand-edited transaction GST uses calculateDetailTGst in place of the full T
                // step, so the typed GST is the starting point for the A and L columns.
                case "DetailTGst":
                    JALRABEXUtility.formatDetailCell(grdDetail.Rows[e.RowIndex].Cells[name], ccurrency);
                    JALRABEXUtility.calculateDetailTGst(grdDetail.Rows[e.RowIndex], ccurrency, chkInclusive.Checked);
                    JALRABEXUtility.calculateDetailA(grdDetail.Rows[e.RowIndex], ccurrency, convert, dtpDate.Value);
                    JALRABEXUtility.calculateDetailL(grdDetail.Rows[e.RowIndex], ccurrency, dtpDate.Value);
                    break;

                // Manual edits to the L columns are formatted in the GST currency and then worked
                // backwards to the A columns, the reverse of the normal T, A, L direction.
                case "DetailLAmt":
                case "DetailLGst":
                    JALRABEXUtility.formatDetailCell(grdDetail.Rows[e.RowIndex].Cells[name], CurrentAccess.sCompanyGstCurrency);
                    JALRABEXUtility.calculateDetailLManual(grdDetail.Rows[e.RowIndex]);
                    JALRABEXUtility.calculateDetailABack(grdDetail.Rows[e.RowIndex]);
                    break;

                case "DetailWarehouse":
                case "DetailLocation":
                    JALRABEXUtility.validateDetailRow(grdDetail.Rows[e.RowIndex], name);
                    break;

                // The row is re-priced only when getItemPrice reports true; otherwise the existing
                // amounts are kept.
                case "DetailJob":
                    JALRABEXUtility.validateDetailRow(grdDetail.Rows[e.RowIndex], name);
                    if (JALRABEXUtility.getItemPrice(grdDetail.Rows[e.RowIndex], cbpcode, ccurrency, true, chkInclusive.Checked, dtpDate.Value, convert, true))
                    {
                        JALRABEXUtility.calculateDetailPrice(grdDetail.Rows[e.RowIndex], ccurrency);
                        JALRABEXUtility.calculateDetailT(grdDetail.Rows[e.RowIndex], ccurrency, chkInclusive.Checked, grdDetail);
                        JALRABEXUtility.calculateDetailA(grdDetail.Rows[e.RowIndex], ccurrency, convert, dtpDate.Value);
                        JALRABEXUtility.calculateDetailL(grdDetail.Rows[e.RowIndex], ccurrency, dtpDate.Value);
                    }
                    break;

                case "DetailLot":
                    // Lot numbers are trimmed of surrounding spaces; a null cell becomes "".
                    grdDetail.Rows[e.RowIndex].Cells["DetailLot"].Value = Convert.ToString(grdDetail.Rows[e.RowIndex].Cells["DetailLot"].Value).Trim();
                    break;
            }

            // Runs for every edited column, so the tax cell's lock state always reflects the row's
            // current tax and GST values before totals are recomputed.
            JALRABEXUtility.setGrdTaxCellReadOnly(grdDetail.Rows[e.RowIndex].Cells["DetailTax"], grdDetail.Rows[e.RowIndex].Cells["DetailTGst"]);
            CalculateTotal();
            FormValueChange = FormValueChangeEnum.No;
            FormDisplay = FormDisplayEnum.No;
        }

        /// <summary>
        /// Read-only cells are skipped, so lists are only reloaded for cells the user can edit.
        /// </summary>
        private void grdDetail_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (((DataGridView)sender).Rows[e.RowIndex].Cells[e.ColumnIndex].ReadOnly)
                return;

            string name = grdDetail.Columns[e.ColumnIndex].Name;

            // The location list is rebuilt from the warehouse chosen in the same row ("" if none),
            // so each row offers only that warehouse's locations.
            if (name == "DetailLocation")
            {
                JALRABEXLoadCombo.loadCboWarehouseLocation(this, (JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxColumn)grdDetail.Columns["DetailLocation"], JALRABEXCombobox.GetSelectedValueString((JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxCell)grdDetail.Rows[e.RowIndex].Cells["DetailWarehouse"]) ?? "");
            }
        }

        #endregion
    }
}
