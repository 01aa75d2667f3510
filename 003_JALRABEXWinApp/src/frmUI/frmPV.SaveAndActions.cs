/*
 * Copies the payment voucher form into the business object BLdocu and runs the voucher actions on
 * it: new, copy, import, edit, cancel, un-void, insert, update, print and InvoiceNow send. The
 * header fields, the document-properties panel, the Peppol control and three detail grids are
 * copied field by field, and each detail list is rebuilt from scratch. Insert, update, cancel and
 * un-void run their BLdocu transaction between getting and releasing a database token. If an
 * exception occurs, they release the token, reset the connection and show the message.
 * BLdocu.isPrintLH, which is the inverse of the posted flag, decides whether printing, C5 logging
 * and sending are allowed.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;

using JALRABEX.Utility;
using JALRABEX.Utility.DataGridViewCustomColumn;
using JALRABEX.BusinessLayer;
using JALRABEX.BusinessLogic;

namespace JALRABEX.WinApp.frmUI
{
    public partial class frmPV : JALRABEXFormBase, IFucDocuImportNew
    {
        #region DATA IN/OUT
        // For writing from form to BO
        protected override void FormMoveToDataClass()
        {
            // The insert stamp is written only while adding, so saving an edit keeps the original
            // creator and time.
            if (FormState == FormStateEnum.Adding)
            {
                BLdocu.dtInsert_dt = JALRABEXDate.NowFormatted();
                BLdocu.sInsert_id = CurrentAccess.sUserId;
            }

            BLdocu.sCompanyCode = CurrentAccess.sCompanyCode;
            // The date is stored as a "yyyy-MM-dd" string, not a DateTime. Later date-period
            // checks and the GST validation read this string.
            BLdocu.dtRPDate = dtpDate.Value.ToString("yyyy-MM-dd");
            // Any choice other than the Trade radio button counts as miscellaneous.
            BLdocu.isRPMisc = !radTrade.Checked;
            BLdocu.isRPBank = radBank.Checked;
            BLdocu.sBPCode = JALRABEXCombobox.GetSelectedValueString(cboBP);
            BLdocu.sRPName = txtBP.Text;
            BLdocu.sBPLocationCode = JALRABEXCombobox.GetSelectedValueString(cboAddress);
            BLdocu.sRPNum = txtNum.Text;
            BLdocu.sRPRef = txtRef.Text;
            BLdocu.sRPUEN = "";
            BLdocu.sRPMode = JALRABEXCombobox.GetSelectedValueString(cboMode);
            BLdocu.sCurrencyCode = JALRABEXCombobox.GetSelectedValueString(cboCurrency);
            // Exchange rate and charges are parsed from free text by JALRABEXConvert.ToDecimal.
            BLdocu.nRPExchange = JALRABEXConvert.ToDecimal(txtExchange.Text);
            BLdocu.nRPCharges = JALRABEXConvert.ToDecimal(txtCharges.Text);
            BLdocu.sRPChequeName = txtChqName.Text;
            BLdocu.sLayoutCode = JALRABEXCombobox.GetSelectedValueString(cboTax);
            BLdocu.sRPRemark = txtRemark.Text;
            BLdocu.isRPVoid = false;
            BLdocu.isRPReceipt = false;
            BLdocu.isRPAC = chkAC.Checked;
            BLdocu.isRPBearer = chkBearer.Checked;
            BLdocu.isRPRemark = chkRemark.Checked;

            // save document properties section
            BLdocu.sDocuTitle = ucDocuProperties.sTitle;
            BLdocu.sDocuRef1 = ucDocuProperties.sDocuRef1;
            BLdocu.sDocuRef2 = ucDocuProperties.sDocuRef2;
            BLdocu.sDocuRef3 = ucDocuProperties.sDocuRef3;
            BLdocu.sDocuRef4 = ucDocuProperties.sDocuRef4;
            BLdocu.sDocuRef5 = ucDocuProperties.sDocuRef5;
            BLdocu.sRPComment = ucDocuProperties.sComment;
            // isPrintLH is true while the document is unposted. DocuPrint, SendC5 and the C5 log
            // calls all refuse or skip when it is true.
            BLdocu.isPrintLH = !ucDocuProperties.bPosted;

            BLdocu.sPeppolData = ucPeppol1.GetXml();

            // save Detail 1
            BLdocu.DtlList.Clear();
            // Indexing DtlList by dr.Index works because a DataGridView keeps its new row last.
            // The real rows 0..n-1 are added in order, so list position n matches row n.
            foreach (DataGridViewRow dr in grdDetail.Rows)
            {
                if (!dr.IsNewRow)
                {
                    BLdocu.DtlList.Add(new RPBL.DtlBO());

                    BLdocu.DtlList[dr.Index].sRPDtlType = dr.Cells["DetailType"].Value + "";
                    // A row with a blank account falls back to the chart code that getBPChartCode
                    // returns for the selected business partner with "SI_C".
                    if ((dr.Cells["DetailAccountx"].Value + "") == "") BLdocu.DtlList[dr.Index].sChartCode = JALRABEXUtility.getBPChartCode(BLdocu.sBPCode, "SI_C");
                    else BLdocu.DtlList[dr.Index].sChartCode = dr.Cells["DetailAccountx"].Value + "";
                    BLdocu.DtlList[dr.Index].sRPDtlRef = dr.Cells["DetailDocu"].Value + "";
                    BLdocu.DtlList[dr.Index].sRPDtlRefNum = dr.Cells["DetailRef"].Value + "";
                    BLdocu.DtlList[dr.Index].sJobCode = dr.Cells["DetailJobCode"].Value + "";
                    BLdocu.DtlList[dr.Index].sRPDtlDescription = dr.Cells["DetailDescription"].Value + "";
                    BLdocu.DtlList[dr.Index].nRPDtlTAmt = JALRABEXConvert.ToDecimal(dr.Cells["DetailDocuTAmt"].Value);
                    BLdocu.DtlList[dr.Index].nRPDtlAAmt = JALRABEXConvert.ToDecimal(dr.Cells["DetailDocuAAmt"].Value);
                    BLdocu.DtlList[dr.Index].sCurrencyCode = dr.Cells["DetailCurrency"].Value + "";
                    BLdocu.DtlList[dr.Index].nRPDtlExchange = JALRABEXConvert.ToDecimal(dr.Cells["DetailExchange"].Value);
                    BLdocu.DtlList[dr.Index].nRPDtlBExch = JALRABEXConvert.ToDecimal(dr.Cells["DetailBExch"].Value);
                    BLdocu.DtlList[dr.Index].nRPDtlPayTAmt = JALRABEXConvert.ToDecimal(dr.Cells["DetailPayTAmt"].Value);
                    BLdocu.DtlList[dr.Index].nRPDtlPayAAmt = JALRABEXConvert.ToDecimal(dr.Cells["DetailPayAAmt"].Value);
                    BLdocu.DtlList[dr.Index].isRPDtlDeposit = false;
                }
            }

            // save Detail 2
            BLdocu.DtlList2.Clear();
            foreach (DataGridViewRow dr in grdDetail2.Rows)
            {
                if (!dr.IsNewRow)
                {
                    BLdocu.DtlList2.Add(new RPBL.DtlBO2());

                    BLdocu.DtlList2[dr.Index].sChartCode = JALRABEXCombobox.GetSelectedValueString((ccComboBoxCell)dr.Cells["DetailAccount"]);
                    BLdocu.DtlList2[dr.Index].sRPDtlDescription = dr.Cells["DetailDesc"].Value + "";
                    // The date cell is converted to DateTime and formatted as "yyyy-MM-dd", the
                    // same shape as the header date.
                    BLdocu.DtlList2[dr.Index].dtRPDtlDate = JALRABEXConvert.ToDateTime(dr.Cells["DetailDate"].Value).ToString("yyyy-MM-dd");
                    // The invoice number is trimmed; other text cells are saved exactly as typed.
                    BLdocu.DtlList2[dr.Index].sRPDtlInvoice = (dr.Cells["DetailInvoice"].Value + "").Trim();
                    BLdocu.DtlList2[dr.Index].sRPDtlPermit = dr.Cells["DetailPermit"].Value + "";
                    BLdocu.DtlList2[dr.Index].sJobCode = JALRABEXCombobox.GetSelectedValueString((ccComboBoxCell)dr.Cells["DetailJob"]);
                    BLdocu.DtlList2[dr.Index].sTaxCode = JALRABEXCombobox.GetSelectedValueString((ccComboBoxCell)dr.Cells["DetailTax"]);
                    BLdocu.DtlList2[dr.Index].nRPDtlTAmt = JALRABEXConvert.ToDecimal(dr.Cells["DetailTAmt"].Value);
                    BLdocu.DtlList2[dr.Index].nRPDtlTGst = JALRABEXConvert.ToDecimal(dr.Cells["DetailTGst"].Value);
                    BLdocu.DtlList2[dr.Index].nRPDtlTTotal = JALRABEXConvert.ToDecimal(dr.Cells["DetailTTotal"].Value);
                    // The A amounts follow the company currency. For a voucher in the company
                    // currency the T columns are copied as-is. For example, TAmt 100 and TGst 9
                    // give AAmt 100 and AGst 9. Otherwise the separate A columns are used.
                    if (BLdocu.sCurrencyCode == CurrentAccess.sCompanyCurrency)
                    {
                        BLdocu.DtlList2[dr.Index].nRPDtlAAmt = JALRABEXConvert.ToDecimal(dr.Cells["DetailTAmt"].Value);
                        BLdocu.DtlList2[dr.Index].nRPDtlAGst = JALRABEXConvert.ToDecimal(dr.Cells["DetailTGst"].Value);
                        BLdocu.DtlList2[dr.Index].nRPDtlATotal = JALRABEXConvert.ToDecimal(dr.Cells["DetailTTotal"].Value);
                    }
                    else
                    {
                        BLdocu.DtlList2[dr.Index].nRPDtlAAmt = JALRABEXConvert.ToDecimal(dr.Cells["DetailAAmt"].Value);
                        BLdocu.DtlList2[dr.Index].nRPDtlAGst = JALRABEXConvert.ToDecimal(dr.Cells["DetailAGst"].Value);
                        BLdocu.DtlList2[dr.Index].nRPDtlATotal = JALRABEXConvert.ToDecimal(dr.Cells["DetailATotal"].Value);
                    }
                    // The L amounts follow the GST currency. If the voucher is in the GST
                    // currency, the T values are used. If the company and GST currencies match,
                    // the A values are used. Only when all three differ are the L columns read.
                    // For example, a USD voucher in a company whose currency and GST currency are
                    // both SGD takes the second branch.
                    if (BLdocu.sCurrencyCode == CurrentAccess.sCompanyGstCurrency)
                    {
                        BLdocu.DtlList2[dr.Index].nRPDtlLAmt = JALRABEXConvert.ToDecimal(dr.Cells["DetailTAmt"].Value);
                        BLdocu.DtlList2[dr.Index].nRPDtlLGst = JALRABEXConvert.ToDecimal(dr.Cells["DetailTGst"].Value);
                        BLdocu.DtlList2[dr.Index].nRPDtlLTotal = JALRABEXConvert.ToDecimal(dr.Cells["DetailTTotal"].Value);
                    }
                    else if (CurrentAccess.sCompanyCurrency == CurrentAccess.sCompanyGstCurrency)
                    {
                        BLdocu.DtlList2[dr.Index].nRPDtlLAmt = JALRABEXConvert.ToDecimal(dr.Cells["DetailAAmt"].Value);
                        BLdocu.DtlList2[dr.Index].nRPDtlLGst = JALRABEXConvert.ToDecimal(dr.Cells["DetailAGst"].Value);
                        BLdocu.DtlList2[dr.Index].nRPDtlLTotal = JALRABEXConvert.ToDecimal(dr.Cells["DetailATotal"].Value);
                    }
                    else
                    {
                        BLdocu.DtlList2[dr.Index].nRPDtlLAmt = JALRABEXConvert.ToDecimal(dr.Cells["DetailLAmt"].Value);
                        BLdocu.DtlList2[dr.Index].nRPDtlLGst = JALRABEXConvert.ToDecimal(dr.Cells["DetailLGst"].Value);
                        BLdocu.DtlList2[dr.Index].nRPDtlLTotal = JALRABEXConvert.ToDecimal(dr.Cells["DetailLTotal"].Value);
                    }
                    BLdocu.DtlList2[dr.Index].sRPDtlCompany = dr.Cells["DetailCompany"].Value + "";
                    BLdocu.DtlList2[dr.Index].sRPDtlUEN = dr.Cells["DetailUEN"].Value + "";
                }
            }

            // save Detail 3
            BLdocu.DtlList3.Clear();
            // Detail 3 is rebuilt the same way as Detail 1, again relying on the new row being
            // last so list and row indices line up.
            foreach (DataGridViewRow dr in grdDetail3.Rows)
            {
                if (!dr.IsNewRow)
                {
                    BLdocu.DtlList3.Add(new RPBL.DtlBO3());

                    BLdocu.DtlList3[dr.Index].sChartCode = JALRABEXCombobox.GetSelectedValueString((ccComboBoxCell)dr.Cells["Detail3Account"]);
                    BLdocu.DtlList3[dr.Index].sRPDtlDescription = dr.Cells["Detail3Desc"].Value + "";
                    BLdocu.DtlList3[dr.Index].sCurrencyCode = dr.Cells["Detail3Currency"].Value + "";
                    BLdocu.DtlList3[dr.Index].nRPDtlExchange = JALRABEXConvert.ToDecimal(dr.Cells["Detail3Exchange"].Value);
                    BLdocu.DtlList3[dr.Index].nRPDtlTAmt = JALRABEXConvert.ToDecimal(dr.Cells["Detail3TAmt"].Value);
                    BLdocu.DtlList3[dr.Index].nRPDtlAAmt = JALRABEXConvert.ToDecimal(dr.Cells["Detail3AAmt"].Value);
                    BLdocu.DtlList3[dr.Index].nRPDtlPayTAmt = JALRABEXConvert.ToDecimal(dr.Cells["Detail3PayTAmt"].Value);
                    BLdocu.DtlList3[dr.Index].nRPDtlPayAAmt = JALRABEXConvert.ToDecimal(dr.Cells["Detail3PayAAmt"].Value);
                }
            }

            // The last-update stamp is written on every save, both when adding and when editing.
            BLdocu.dtLastUpdate_dt = JALRABEXDate.NowFormatted();
            BLdocu.sLastUpdate_id = CurrentAccess.sUserId;
        }

        #endregion

        #region RUN NUMBER OVERRIDE

        /// <summary>
        /// After the base class updates RunName, the number box is refreshed only while adding, so
        /// an existing voucher number is never overwritten during an edit.
        /// </summary>
        protected override void changeRunNumName()
        {
            base.changeRunNumName();

            if (FormState == FormStateEnum.Adding) txtNum.Text = RunName;
        }

        #endregion

        #region OVERRIDE ADD/EDIT/DELETE

        /// <summary>
        /// The import panel is animated before the base import runs. sRPNum is then cleared so the
        /// imported data does not keep a voucher number.
        /// </summary>
        protected override void ItemImportSingle()
        {
            JALRABEXUtility.ImportScreenAnimation(pDocu, ucImport, true);

            base.ItemImportSingle();
            BLdocu.sRPNum = "";
            
            dtpDate.Focus();
        }

        protected override void ItemImportStatusUpdate()
        {
            BLdocu.setImportStatus();
        }

        /// <summary>
        /// RunName is shown as the number of a new voucher; BLdocu.sRPNum stays empty until
        /// tranInsert runs.
        /// </summary>
        protected override void ItemNew()
        {
            JALRABEXUtility.ImportScreenAnimation(pDocu, ucImport, true);

            base.ItemNew();
            BLdocu.sRPNum = "";
            txtNum.Text = RunName;
            dtpDate.Focus();
        }
        /// <summary>
        /// A copy drops everything tied to the source voucher: number, date (reset to today),
        /// posting state, audit info, attachments and Peppol UUID. Only the data fields carry over.
        /// </summary>
        protected override void ItemCopy()
        {
            JALRABEXUtility.ImportScreenAnimation(pDocu, ucImport, true);

            base.ItemCopy();
            BLdocu.sRPNum = "";
            txtNum.Text = RunName;
            dtpDate.Value = JALRABEXDate.Now();
            ucDocuProperties.clearPost();
            ucDocuProperties.ucAuditInfo.fillInfo("", "", "", "");
            ucDocuProperties.ucAttachment.ShowAttachment("", true);
            ucPeppol1.ClearUUID();
            dtpDate.Focus();
        }
        
        /// <summary>
        /// LastId is set to the record being edited before the base edit starts.
        /// </summary>
        protected override void ItemEdit()
        {
            JALRABEXUtility.ImportScreenAnimation(pDocu, ucImport, true);
            LastId = CurrentId;

            base.ItemEdit();
            dtpDate.Focus();
        }

        /// <summary>
        /// BLdocu is reloaded from CurrentId so the period check uses the stored number, date and
        /// post date, not unsaved form values. A failed check returns silently, with no
        /// confirmation prompt.
        /// </summary>
        protected override void ItemDelete()
        {
            try
            {
                BLdocu.LoadByPK(CurrentId);
                if (!JALRABEXUtility.validateDatePeriod("PV", BLdocu.sRPNum, BLdocu.dtRPDate, BLdocu.dtPostDate, false)) return;

                if (JALRABEXMessageBox.MsgboxYesNo2("Cancel this " + DisplayString + "?", "CANCEL"))
                {
                    // The token is held only around tranCancel. The catch block releases it as
                    // well, so an exception inside tranCancel does not leave it held.
                    JALRABEXDataBaseToken.getDataBaseToken();
                    BLdocu.tranCancel();
                    JALRABEXDataBaseToken.releaseDataBaseToken();

                    LastId = BLdocu.iRP_id;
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
        /// Un-void asks for confirmation before loading anything. It loads BLdocu inside the token,
        /// then finishes through base.ItemDelete, the same way as a cancel.
        /// </summary>
        protected override void ItemUnVoid()
        {
            try
            {
                if (JALRABEXMessageBox.MsgboxYesNo("Un-Void this " + DisplayString + "?", "CANCEL"))
                {
                    JALRABEXDataBaseToken.getDataBaseToken();
                    BLdocu.LoadByPK(CurrentId);
                    BLdocu.tranUnVoid();
                    JALRABEXDataBaseToken.releaseDataBaseToken();

                    LastId = BLdocu.iRP_id;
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

        /// <summary>
        /// A new voucher is checked by date only, because it has no stored number or earlier date
        /// yet.
        /// </summary>
        protected override bool ItemInsert()
        {
            try
            {
                if (!JALRABEXUtility.validateDatePeriod(BLdocu.dtRPDate, false)) return false;

                JALRABEXDataBaseToken.getDataBaseToken();
                // tranInsert receives RunName. sRPNum is read only after this call, when it is
                // used to attach files and write the C5 log.
                BLdocu.tranInsert(RunName);

                ucDocuProperties.ucAttachment.UpdateAttachmentDatabase(BLdocu.sRPNum);

                // The import panel is animated again only if it is still visible after the save.
                if (ucImport.Visible) JALRABEXUtility.ImportScreenAnimation(pDocu, ucImport, true);

                JALRABEXDataBaseToken.releaseDataBaseToken();

                // LastId takes the id assigned by the insert, not CurrentId.
                LastId = BLdocu.iRP_id;
                // A C5 log entry is written only when C5 is enabled and the voucher is posted
                // (isPrintLH false).
                if (CurrentAccess.isC5Ready && !BLdocu.isPrintLH) JALRABEXUtility.insertC5Log("PV", BLdocu.sRPNum, "INSERT");
                return base.ItemInsert();
            }
            catch (Exception ex)
            {
                JALRABEXDataBaseToken.releaseDataBaseToken();
                BLdocu.resetConnection();
                JALRABEXUtility.ShowMessage(ex.Message, "ItemInsert()");
                return false;
            }
        }

        protected override bool ItemUpdate()
        {
            try
            {
                // The stored copy is loaded into a separate RP object, so the period check can
                // compare the edited date with the saved date and post date. BLdocu already holds
                // the form values.
                RP BL = new RP(CurrentAccess.cnPublic);
                BL.LoadByPK(BLdocu.iRP_id);

                if (!JALRABEXUtility.validateDatePeriod("PV", BLdocu.sRPNum, BLdocu.dtRPDate, BL.dtRPDate, BL.dtPostDate, false)) return false;

                JALRABEXDataBaseToken.getDataBaseToken();
                BLdocu.tranUpdate();
                ucDocuProperties.ucAttachment.UpdateAttachmentDatabase(BLdocu.sRPNum);

                if (ucImport.Visible) JALRABEXUtility.ImportScreenAnimation(pDocu, ucImport, true);

                JALRABEXDataBaseToken.releaseDataBaseToken();

                // After an update the record keeps its id, so LastId is simply CurrentId.
                LastId = CurrentId;
                if (CurrentAccess.isC5Ready && !BLdocu.isPrintLH) JALRABEXUtility.insertC5Log("PV", BLdocu.sRPNum, "UPDATE");
                return base.ItemUpdate();
            }
            catch (Exception ex)
            {
                JALRABEXDataBaseToken.releaseDataBaseToken();
                BLdocu.resetConnection();
                JALRABEXUtility.ShowMessage(ex.Message, "ItemUpdate()");

                // After any failure the form stays in its current state, except when the message
                // contains "[cx001]", which returns the form to normal display.
                if (ex.Message.Contains("[cx001]")) FormShow(FormShowTypeEnum.Normal); // unlocked 

                return false;
            }
        }
        #endregion

        protected override void DocuPrint()
        {
            // Printing loads a fresh copy by CurrentId, so the posted check uses saved data rather
            // than the form.
            RP BLprint = new RP(CurrentAccess.cnPublic);
            BLprint.LoadByPK(CurrentId);

            if (!BLprint.isPrintLH) base.DocuPrint();
            else JALRABEXMessageBox.Show("Unable to print document. Transaction has not been posted.", "Print");
        }

        protected override void SendC5()
        {
            // BLdocu is reloaded from the database, so the send uses the saved voucher, not
            // whatever is on screen.
            BLdocu.LoadByPK(CurrentId);
            if (BLdocu.isPrintLH)
            {
                JALRABEXMessageBox.Show("Unable to send transaction that has yet to post", "GST InvoiceNow Send");
                return;
            }

            // Only the Detail 2 lines carry tax codes. These go to ValidateGST together with the
            // company registration number and the voucher date, and a failed check ends the send.
            List<string> taxCodeList = new List<string>();
            foreach (RPDtl2 dtlBo in BLdocu.DtlList2) taxCodeList.Add(dtlBo.sTaxCode);
            if (!JALRABEXUtility.ValidateGST(false, "", CurrentAccess.sCompanyRegNum, JALRABEXConvert.ToDateTime(BLdocu.dtRPDate), taxCodeList.ToArray())) return;
            // The UUID is taken from the stored Peppol data. It identifies the document in the
            // send call and in the saved status.
            string sDocUUID = JALRABEXUtility.getDocumentUUID(BLdocu.sPeppolData);
            // Any earlier file at the invoice path is deleted before CreatePeppolXml writes a new
            // one. If creating the XML fails, nothing is sent.
            JALRABEXUtility.DeleteFile(CurrentAccess.sPeppolInvoice);
            if (!this.CreatePeppolXml(true, sDocUUID)) return;
            JALRABEXPeppolSetting ps = new JALRABEXPeppolSetting();
            ps.Load();
            NorsaVexDatapost odp = new NorsaVexDatapost(ps.ApiKey, ps.ApiSecret);
            // API key and secret come from the saved Peppol settings. The returned string rs is
            // stored both as the send status and in the C5 log.
            string rs = odp.SentDocument(NorsaVexDatapostDocumentType.peppolpurchaseinvoice, sDocUUID, CurrentAccess.sPeppolInvoice);
            // The status time is UTC shifted forward by eight hours, formatted "yyyy-MM-dd
            // HH:mm:ss".
            JALRABEXPeppolDocu.SaveStatus("PV", BLdocu.sRPNum, "Invoice", sDocUUID, DateTime.UtcNow.AddHours(8).ToString("yyyy-MM-dd HH:mm:ss"), rs);
            JALRABEXUtility.insertC5Log("PV", BLdocu.sRPNum, rs);
            // This success message is shown whatever rs contains; SentDocument's result is
            // recorded but not checked.
            JALRABEXMessageBox.Show("Payment Voucher Sent", "GST InvoiceNow");
        }
    }
}
