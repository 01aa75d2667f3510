/*
 * Copies the form's header controls and detail grid into the shared BLdocu business object, and
 * runs its insert, update, cancel and un-void transactions along with printing, emailing and
 * change tracking. FormMoveToDataClass fills BLdocu from the screen. ItemInsert and ItemUpdate
 * then read dates from BLdocu and persist it, so they depend on that mapping having run first.
 * Each transaction takes the database token and releases it after success, and also in the catch
 * block, where the connection is reset too. After a successful write, LastId is set to
 * BLdocu.iDO_id before control passes to the base routine.
 */
using JALRABEX.Utility;
using JALRABEX.Utility.DataGridViewCustomColumn;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace JALRABEX.WinApp.frmUI
{
    public partial class frmDO : JALRABEXFormBase, IFucDocuImportNew, IFupdateDetail, IFGridControl
    {
        protected override void FormMoveToDataClass()
        {
            // Runs before the grid rows are read below, so anything it writes into the grid is
            // included in the detail list built afterwards.
            JALRABEXUtility.updateAutoSerial(this.grdDetail, Convert.ToString(CurrentAccess.drSystemDefault["sDOOtherProperties"]));
            // Insert stamps are set only while adding; when editing, the stamps already held in
            // BLdocu are kept unchanged.
            if (this.FormState== JALRABEXFormBase.FormStateEnum.Adding)
            {
                this.BLdocu.dtInsert_dt = JALRABEXDate.NowFormatted();
                this.BLdocu.sInsert_id = CurrentAccess.sUserId;
            }
            this.BLdocu.sCompanyCode = CurrentAccess.sCompanyCode;
            this.BLdocu.dtDODate = this.dtpDate.Text;
            this.BLdocu.sBPCode = JALRABEXCombobox.GetSelectedValueString(this.cboBP);
            this.BLdocu.sBPLocationCode = JALRABEXCombobox.GetSelectedValueString(this.cboAddress);
            this.BLdocu.sDONum = this.txtNum.Text;
            this.BLdocu.sDORef = this.txtRef.Text;
            this.BLdocu.sDOPayTerm = JALRABEXCombobox.GetSelectedValueString(this.cboTerm);
            this.BLdocu.sDOTerms = this.txtTerms.Text;
            this.BLdocu.sEmployeeCode = JALRABEXCombobox.GetSelectedValueString(this.cboEmployee);
            this.BLdocu.sCurrencyCode = JALRABEXCombobox.GetSelectedValueString(this.cboCurrency);
            this.BLdocu.nDOExchange = JALRABEXConvert.ToDecimal(this.txtExchange.Text);
            this.BLdocu.isDOInclusive = this.chkInclusive.Checked;
            this.BLdocu.sDOSubject = this.txtSubject.Text;
            this.BLdocu.sDORemark = this.txtRemark.Text;
            // Every save made through this mapping writes the document as not void, whatever value
            // BLdocu held before.
            this.BLdocu.isDOVoid = false;
            this.BLdocu.sDocuTitle = this.ucDocuProperties.sTitle;
            this.BLdocu.sDocuRef1 = this.ucDocuProperties.sDocuRef1;
            this.BLdocu.sDocuRef2 = this.ucDocuProperties.sDocuRef2;
            this.BLdocu.sDocuRef3 = this.ucDocuProperties.sDocuRef3;
            this.BLdocu.sDocuRef4 = this.ucDocuProperties.sDocuRef4;
            this.BLdocu.sDocuRef5 = this.ucDocuProperties.sDocuRef5;
            this.BLdocu.sBPLocationCode2 = this.ucDocuProperties.sAddr;
            this.BLdocu.sBPLocationCode3 = this.ucDocuProperties.sAddr2;
            this.BLdocu.sBPLocationCode4 = this.ucDocuProperties.sAddr3;
            this.BLdocu.sDOComment = this.ucDocuProperties.sComment;
            // Stored as the inverse of the posted flag. DocuPrint reads this value back from the
            // database and refuses to print while it is true, that is, while the document is not
            // posted.
            this.BLdocu.isPrintLH = !this.ucDocuProperties.bPosted;

            // The detail list is rebuilt from scratch on each save, so rows removed from the grid
            // simply do not reappear in BLdocu.
            this.BLdocu.DtlList.Clear();
            foreach (DataGridViewRow row in this.grdDetail.Rows)
            {
                // The grid's trailing placeholder row for new entries holds no data and is
                // skipped.
                if (row.IsNewRow)
                    continue;
                // Each entry is appended and then addressed by row.Index, so list position must
                // equal grid row index; this holds because the only skipped row is the
                // placeholder, which is always last.
                this.BLdocu.DtlList.Add(new JALRABEX.BusinessLogic.DOBL.DtlBO());
                this.BLdocu.DtlList[row.Index].iDODtlLine = JALRABEXConvert.ToInt32(row.Cells["DetailLine"].Value);
                this.BLdocu.DtlList[row.Index].sDODtlSN = Convert.ToString(row.Cells["DetailSN"].Value);
                this.BLdocu.DtlList[row.Index].sItemCode = JALRABEXCombobox.GetSelectedValueString(row.Cells["DetailItem"] as ccComboBoxCell);
                this.BLdocu.DtlList[row.Index].sStockLot = Convert.ToString(row.Cells["DetailLot"].Value);
                this.BLdocu.DtlList[row.Index].sDODtlDescription = Convert.ToString(row.Cells["DetailDescription"].Value);
                this.BLdocu.DtlList[row.Index].nDODtlQty = JALRABEXConvert.ToDecimal(row.Cells["DetailQty"].Value);
                this.BLdocu.DtlList[row.Index].nDODtlPrice = JALRABEXConvert.ToDecimal(row.Cells["DetailPrice"].Value);
                this.BLdocu.DtlList[row.Index].nDODtlAmount = JALRABEXConvert.ToDecimal(row.Cells["DetailTPrice"].Value);
                // The UOM code is copied only under a multi-UOM licence; otherwise sUOMCode keeps
                // whatever default the new detail object has.
                if (JALRABEXLicenseClient.LicenseData.hasMultiUOM)
                    this.BLdocu.DtlList[row.Index].sUOMCode = Convert.ToString(row.Cells["DetailUOMCode"].Value);
                this.BLdocu.DtlList[row.Index].sDODtlUOM = Convert.ToString(row.Cells["DetailUOM"].Value);
                this.BLdocu.DtlList[row.Index].nDODtlDiscPct = JALRABEXConvert.ToDecimal(row.Cells["DetailDiscPct"].Value);
                this.BLdocu.DtlList[row.Index].nDODtlDiscAmt = JALRABEXConvert.ToDecimal(row.Cells["DetailDiscAmt"].Value);
                this.BLdocu.DtlList[row.Index].sTaxCode = JALRABEXCombobox.GetSelectedValueString(row.Cells["DetailTax"] as ccComboBoxCell);
                this.BLdocu.DtlList[row.Index].nDODtlTAmt = JALRABEXConvert.ToDecimal(row.Cells["DetailTAmt"].Value);
                this.BLdocu.DtlList[row.Index].nDODtlTGst = JALRABEXConvert.ToDecimal(row.Cells["DetailTGst"].Value);
                this.BLdocu.DtlList[row.Index].nDODtlTTotal = JALRABEXConvert.ToDecimal(row.Cells["DetailTTotal"].Value);
                // When the document currency is the company currency, the A amounts are taken from
                // the T columns. For example, a row with DetailTAmt 100 gets nDODtlAAmt 100
                // whatever DetailAAmt holds. Otherwise the A columns of the grid are used.
                if (this.BLdocu.sCurrencyCode == CurrentAccess.sCompanyCurrency)
                {
                    this.BLdocu.DtlList[row.Index].nDODtlAAmt = JALRABEXConvert.ToDecimal(row.Cells["DetailTAmt"].Value);
                    this.BLdocu.DtlList[row.Index].nDODtlAGst = JALRABEXConvert.ToDecimal(row.Cells["DetailTGst"].Value);
                    this.BLdocu.DtlList[row.Index].nDODtlATotal = JALRABEXConvert.ToDecimal(row.Cells["DetailTTotal"].Value);
                }
                else
                {
                    this.BLdocu.DtlList[row.Index].nDODtlAAmt = JALRABEXConvert.ToDecimal(row.Cells["DetailAAmt"].Value);
                    this.BLdocu.DtlList[row.Index].nDODtlAGst = JALRABEXConvert.ToDecimal(row.Cells["DetailAGst"].Value);
                    this.BLdocu.DtlList[row.Index].nDODtlATotal = JALRABEXConvert.ToDecimal(row.Cells["DetailATotal"].Value);
                }
                this.BLdocu.DtlList[row.Index].sJobCode = JALRABEXCombobox.GetSelectedValueString(row.Cells["DetailJob"] as ccComboBoxCell);
                // The null-coalescing fallback means warehouse and stock location are stored as
                // empty strings rather than null when nothing is selected.
                this.BLdocu.DtlList[row.Index].sWarehouseCode = JALRABEXCombobox.GetSelectedValueString(row.Cells["DetailWarehouse"] as ccComboBoxCell) ?? "";
                this.BLdocu.DtlList[row.Index].sStockLocation = JALRABEXCombobox.GetSelectedValueString(row.Cells["DetailLocation"] as ccComboBoxCell) ?? "";
                this.BLdocu.DtlList[row.Index].sDODtlRefNum = Convert.ToString(row.Cells["DetailRefNum"].Value);
                this.BLdocu.DtlList[row.Index].sCostCode = Convert.ToString(row.Cells["DetailCost"].Value);
                // Convert.ToString turns a null cell into an empty string, so an empty or null
                // reference number sets the reference line to database null instead of parsing
                // DetailRefLine.
                if (Convert.ToString(row.Cells["DetailRefNum"].Value) == "")
                    this.BLdocu.DtlList[row.Index].FieldToNull(JALRABEX.BusinessLayer.DODtlDCSchema.iDODtlRefLine);
                else
                    this.BLdocu.DtlList[row.Index].iDODtlRefLine = JALRABEXConvert.ToInt32(row.Cells["DetailRefLine"].Value);
                this.BLdocu.DtlList[row.Index].sDODtlRemark = Convert.ToString(this.grdDetail.Rows[row.Index].Cells["DetailRemark"].Value);
            }

            // The last-update stamps are refreshed on every save, both when adding and when
            // editing.
            this.BLdocu.dtLastUpdate_dt = JALRABEXDate.NowFormatted();
            this.BLdocu.sLastUpdate_id = CurrentAccess.sUserId;
        }

        /// <summary>
        /// After the base routine recomputes the run number name, a document being added shows it
        /// in txtNum. ItemInsert passes that same RunName to tranInsert.
        /// </summary>
        protected override void changeRunNumName()
        {
            base.changeRunNumName();
            if (FormState == FormStateEnum.Adding)
                this.txtNum.Text = this.RunName;
        }

        /// <summary>
        /// Clearing sDONum keeps BLdocu from carrying the previous document's number into the new
        /// one, while txtNum shows the pending run number.
        /// </summary>
        protected override void ItemNew()
        {
            JALRABEXUtility.ImportScreenAnimation(this.pDocu, this.ucImport, true);
            base.ItemNew();
            this.BLdocu.sDONum = "";
            this.txtNum.Text = this.RunName;
            this.dtpDate.Focus();
        }

        /// <summary>
        /// Starts from the base copy, then resets everything that belongs only to the source
        /// document: number, date (set to now), detail line numbers, posting state, audit info and
        /// attachments.
        /// </summary>
        protected override void ItemCopy()
        {
            JALRABEXUtility.ImportScreenAnimation(this.pDocu, this.ucImport, true);
            base.ItemCopy();
            this.BLdocu.sDONum = "";
            this.txtNum.Text = this.RunName;
            this.dtpDate.Value = JALRABEXDate.Now();
            // Every grid line number is set to 0, so the copied rows are mapped with iDODtlLine 0
            // on the next save rather than reusing the source document's line numbers.
            foreach (DataGridViewRow grdDetailRow in this.grdDetail.Rows)
                grdDetailRow.Cells["DetailLine"].Value = 0;
            this.ucDocuProperties.clearPost();
            this.ucDocuProperties.ucAuditInfo.fillInfo("", "", "", "");
            this.ucDocuProperties.ucAttachment.ShowAttachment("", true);
            this.dtpDate.Focus();
        }

        protected override void ItemEdit()
        {
            JALRABEXUtility.ImportScreenAnimation(this.pDocu, this.ucImport, true);
            // The current id is recorded as LastId before the base edit starts.
            this.LastId = this.CurrentId;
            base.ItemEdit();
            this.dtpDate.Focus();
        }

        protected override void ItemDelete()
        {
            try
            {
                // The document is reloaded from the database, so the period check uses the stored
                // number, date and post date rather than unsaved screen values; a false result
                // aborts without asking.
                BLdocu.LoadByPK(this.CurrentId);
                if (JALRABEXUtility.validateDatePeriod("DO", BLdocu.sDONum, BLdocu.dtDODate, BLdocu.dtPostDate, false) == false)
                    return;
                // The delete action here is a cancellation, carried out through tranCancel only
                // after the user confirms.
                if (JALRABEXMessageBox.MsgboxYesNo2("Cancel this " + this.DisplayString + "?", "CANCEL"))
                {
                    // The token is held only around the cancel transaction; if tranCancel throws,
                    // the catch block releases it and resets the connection.
                    JALRABEXDataBaseToken.getDataBaseToken();
                    this.BLdocu.tranCancel();
                    JALRABEXDataBaseToken.releaseDataBaseToken();
                    this.LastId = BLdocu.iDO_id;
                    base.ItemDelete();
                }
            }
            catch (Exception ex)
            {
                JALRABEXDataBaseToken.releaseDataBaseToken();
                BLdocu.resetConnection();
                JALRABEXUtility.ShowMessage(ex.Message, "ItemDelete()");
            }
        }

        /// <summary>
        /// Unlike cancel, un-void asks for confirmation first, does no date period check, and loads
        /// the document while the token is already held; afterwards it hands off to
        /// base.ItemDelete, the same follow-up as cancel.
        /// </summary>
        protected override void ItemUnVoid()
        {
            try
            {
                if (JALRABEXMessageBox.MsgboxYesNo("Un-Void this " + this.DisplayString + "?", "CANCEL"))
                {
                    JALRABEXDataBaseToken.getDataBaseToken();
                    this.BLdocu.LoadByPK(this.CurrentId);
                    this.BLdocu.tranUnVoid();
                    JALRABEXDataBaseToken.releaseDataBaseToken();
                    this.LastId = BLdocu.iDO_id;
                    base.ItemDelete();
                }
            }
            catch (Exception ex)
            {
                JALRABEXDataBaseToken.releaseDataBaseToken();
                BLdocu.resetConnection();
                JALRABEXUtility.ShowMessage(ex.Message, "ItemUnVoid()");
            }
        }

        protected override bool ItemInsert()
        {
            try
            {
                // Only the date now in BLdocu is checked here, because a new document has no
                // stored date or post date to compare against.
                if (JALRABEXUtility.validateDatePeriod(this.BLdocu.dtDODate, false) == false)
                    return false;
                JALRABEXDataBaseToken.getDataBaseToken();
                this.BLdocu.tranInsert(this.RunName);
                // Attachments are written under BLdocu.sDONum as it stands after tranInsert,
                // before the token is released.
                this.ucDocuProperties.ucAttachment.UpdateAttachmentDatabase(BLdocu.sDONum);
                if (ucImport.Visible) JALRABEXUtility.ImportScreenAnimation(this.pDocu, this.ucImport, true);
                JALRABEXDataBaseToken.releaseDataBaseToken();
                this.LastId = BLdocu.iDO_id;
                return base.ItemInsert();
            }
            catch (Exception ex)
            {
                JALRABEXDataBaseToken.releaseDataBaseToken();
                BLdocu.resetConnection();
                JALRABEXUtility.ShowMessage(ex.Message, "ItemInsert()");
                // Any failure leaves the token released and the connection reset, and returns
                // false so the base save flow does not continue.
                return false;
            }
        }

        protected override bool ItemUpdate()
        {
            try
            {
                // A separate instance loads the stored header, so the period check can compare the
                // edited date with the saved date and post date without disturbing BLdocu.
                JALRABEX.BusinessLayer.DO doHeader = new JALRABEX.BusinessLayer.DO(CurrentAccess.cnPublic);
                doHeader.LoadByPK(BLdocu.iDO_id);

                if (JALRABEXUtility.validateDatePeriod("DO", this.BLdocu.sDONum, this.BLdocu.dtDODate, doHeader.dtDODate,doHeader.dtPostDate,false) == false)
                    return false;
                JALRABEXDataBaseToken.getDataBaseToken();
                this.BLdocu.tranUpdate();
                this.ucDocuProperties.ucAttachment.UpdateAttachmentDatabase(BLdocu.sDONum);
                if (ucImport.Visible) JALRABEXUtility.ImportScreenAnimation(this.pDocu, this.ucImport, true);
                JALRABEXDataBaseToken.releaseDataBaseToken();
                this.LastId = BLdocu.iDO_id;
                return base.ItemUpdate();
            }
            catch (Exception ex)
            {
                JALRABEXDataBaseToken.releaseDataBaseToken();
                BLdocu.resetConnection();
                JALRABEXUtility.ShowMessage(ex.Message, "ItemUpdate()");
                // Only errors whose message contains the [cx001] marker cause the form to be shown
                // again in Normal mode after the message; any other error leaves the form as it
                // is.
                if (ex.Message.Contains("[cx001]"))
                    this.FormShow(FormShowTypeEnum.Normal);
                return false;
            }
        }

        protected override void DocuPrint()
        {
            // Reads a fresh copy by CurrentId rather than BLdocu, so the print decision follows
            // the saved isPrintLH value, not unsaved edits.
            JALRABEX.BusinessLayer.DO bl = new JALRABEX.BusinessLayer.DO(CurrentAccess.cnPublic);
            bl.LoadByPK(this.CurrentId);
            if (!bl.isPrintLH)
                base.DocuPrint();
            else
                JALRABEXMessageBox.Show("Unable to print document. Transaction has not been posted.","Print");
        }

        /// <summary>
        /// Null becomes an empty string and each single quote is doubled, so A'B becomes A''B
        /// before being placed inside a quoted SQL literal.
        /// </summary>
        private static string sqlEscape(string sValue)
        {
            return (sValue ?? "").Replace("'", "''");
        }

        protected override void SendDocumentEmail()
        {
            try
            {
                // Checks for one unit of email credit before doing any export or lookup;
                // UpdateEmailCredit is called only after a successful send.
                if (!JALRABEXUtility.CheckEmailCredit(1)) return;
                //Variable Declaration
                JALRABEX.BusinessLayer.DO doHeader = new JALRABEX.BusinessLayer.DO(CurrentAccess.cnPublic);
                doHeader.LoadByPK(this.CurrentId);
                string filepath = ExportPDF(doHeader.sDONum);
                DataTable dtbl;
                DataTable dtblAmt;
                string sEmailSubject = "";
                string sEmailContent = "";
                string sEmailSender = "";
                //sEmailSubject & sEmailContent
                dtbl = JALRABEXUtility.getDataTable("SELECT * FROM [jalrabexEmailSetting] WHERE iEmail_id = 1", false);
                if (dtbl.Rows.Count > 0)
                {
                    sEmailSubject = Convert.ToString(dtbl.Rows[0]["sEmailSubject"]);
                    sEmailContent = Convert.ToString(dtbl.Rows[0]["sEmailContent"]);
                }
                //nAmt
                decimal nAmt = 0;
                // The amount is the sum of the line totals for this company and document number.
                // The loop adds the single SUM row, and a null sum is converted through ToDecimal.
                dtblAmt = JALRABEXUtility.getDataTable("SELECT SUM(nDODtlTTotal) AS nAmt FROM [jalrabexDODtl] WHERE sCompanyCode = '" + sqlEscape(doHeader.sCompanyCode) + "' AND sDONum = '" + sqlEscape(doHeader.sDONum) + "'", false);
                foreach (DataRow drw in dtblAmt.Rows)
                    nAmt = nAmt + JALRABEXConvert.ToDecimal(drw["nAmt"]);
                //sEmailSubject
                sEmailSubject = sEmailSubject.Replace("[Company]", CurrentAccess.sCompanyName);
                sEmailSubject = sEmailSubject.Replace("[BPCode]", doHeader.sBPCode);
                sEmailSubject = sEmailSubject.Replace("[BPName]", JALRABEXUtility.getBPName(doHeader.sBPCode));
                sEmailSubject = sEmailSubject.Replace("[BPEmail]", JALRABEXUtility.getBPEmail(doHeader.sBPCode, true));
                sEmailSubject = sEmailSubject.Replace("[DocuNum]", doHeader.sDONum);
                sEmailSubject = sEmailSubject.Replace("[DocuDate]", doHeader.dtDODate);
                sEmailSubject = sEmailSubject.Replace("[DocuCurrency]", doHeader.sCurrencyCode);
                sEmailSubject = sEmailSubject.Replace("[DocuAmt]", nAmt.ToString("#,##0.00"));
                sEmailContent = sEmailContent.Replace("[Company]", CurrentAccess.sCompanyName);
                sEmailContent = sEmailContent.Replace("[BPCode]", doHeader.sBPCode);
                sEmailContent = sEmailContent.Replace("[BPName]", JALRABEXUtility.getBPName(doHeader.sBPCode));
                sEmailContent = sEmailContent.Replace("[BPEmail]", JALRABEXUtility.getBPEmail(doHeader.sBPCode, true));
                sEmailContent = sEmailContent.Replace("[DocuNum]", doHeader.sDONum);
                sEmailContent = sEmailContent.Replace("[DocuDate]", doHeader.dtDODate);
                sEmailContent = sEmailContent.Replace("[DocuCurrency]", doHeader.sCurrencyCode);
                sEmailContent = sEmailContent.Replace("[DocuAmt]", nAmt.ToString("#,##0.00"));

                var fromEmail = new NorsaVexEmailAddress();//From Email
                fromEmail.Company = CurrentAccess.sCompanyName;
                // The sender still comes from the settings table because dtbl is reassigned only
                // afterwards. With no settings row, Rows[0] throws and the catch shows the
                // message.
                fromEmail.Email = Convert.ToString(dtbl.Rows[0]["sEmailAddress"]);
                fromEmail.Name = Convert.ToString(dtbl.Rows[0]["sEmailName"]);
                var toEmail = new NorsaVexEmailAddress();//From BP
                // The recipient's company name comes from the business partner record, and the
                // address and name come from the document's location; a missing row throws into
                // the catch.
                dtbl = JALRABEXUtility.getDataTable("SELECT * FROM [jalrabexBP] WHERE sBPCode = '" + sqlEscape(doHeader.sBPCode) + "'", false);
                toEmail.Company = Convert.ToString(dtbl.Rows[0]["sCompanyName"]);
                dtbl = JALRABEXUtility.getDataTable("SELECT * FROM [jalrabexBPLocation] WHERE sBPCode = '" + sqlEscape(doHeader.sBPCode) + "' AND sBPLocationCode = '" + sqlEscape(doHeader.sBPLocationCode) + "'", false);
                toEmail.Email = Convert.ToString(dtbl.Rows[0]["sBPLocationEmail"]);
                toEmail.Name = Convert.ToString(dtbl.Rows[0]["sBPLocationName"]);

                var listFiles = new List<string>();
                listFiles.Add(filepath);
                // sEmailSender is passed still empty, and the exported PDF is the only attachment.
                if (NorsaVexEmail.SendEmailWithAttachment(listFiles.ToArray(), fromEmail, toEmail,
                    sEmailSubject, sEmailContent, sEmailSender))
                {
                    JALRABEXUtility.UpdateEmailCredit();
                    JALRABEXMessageBox.Show("Email Sent", "Email");
                }
                else
                    JALRABEXMessageBox.Show("Failed", "Email");
            }
            catch (Exception ex)
            {
                JALRABEXMessageBox.Show(ex.Message, "Email");
            }
        }

        /// <summary>
        /// Changes made while the form is loading its display values are ignored; any other cell
        /// edit marks the form as changed.
        /// </summary>
        private void grdDetail_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (this.FormDisplay == JALRABEXFormBase.FormDisplayEnum.Yes)
                return;
            this.FormValueChange = JALRABEXFormBase.FormValueChangeEnum.Yes;
        }
    }
}
