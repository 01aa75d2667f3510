/*
 * Maintains running-number definitions for the current company: each record ties a document type
 * code to a name, a format, a next number, a reset period and a last issued value. The class
 * overrides hooks of JALRABEXFormBase, so the list grid, display, validation, copy-back and
 * insert, update and delete steps all work on the single DocuNum object held in BOreg. Writes run
 * between getDataBaseToken and releaseDataBaseToken, and each one is recorded through LogAdd. The
 * format, next number and reset controls drive generateExample, which shows a preview of the
 * number that would be issued, and FormValidate relies on that preview.
 */
using Microsoft.Reporting.WinForms;
using JALRABEX.BusinessLayer;
using JALRABEX.Utility;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace JALRABEX.WinApp.frmUI
{
    public partial class frmRunReg : JALRABEXFormBase
    {
        /// <summary>
        /// Business object shared by all the overrides. It is created in FormInit, so Form_Load
        /// must run before any other hook uses it. FormShow and ItemDelete load it by key, and
        /// FormMoveToDataClass fills it before a save.
        /// </summary>
        private DocuNum BOreg;
        /// <summary>
        /// Code and description pairs used both as the cboType items and as the lookup table for
        /// getTypeDescription.
        /// </summary>
        private List<JALRABEXListItemString> lst = new List<JALRABEXListItemString>();

        public frmRunReg()
        {
            InitializeComponent();
        }

        private void Form_Load(object sender, EventArgs e)
        {
            // Wait cursor covers list setup and base form setup, and is reset once both are done.
            Cursor = Cursors.WaitCursor;
            FormInit();
            // Runs after FormInit, so BOreg and both combo lists already exist if the base setup
            // shows a record.
            InitialiseFormBase("RunReg", "rptRunReg", JALRABEXFormBase.FormReportTypeEnum.Normal, false, false, true, false, true, "");
            Cursor = Cursors.Default;
        }

        //========================================================================================================

        private void FormInit()
        {
            // Every DocuNum in this class is built on the same CurrentAccess.cnPublic connection.
            BOreg = new DocuNum(CurrentAccess.cnPublic); 

            lst.Add(new JALRABEXListItemString("QO", "Quotation"));
            lst.Add(new JALRABEXListItemString("DO", "Delivery Order"));
            lst.Add(new JALRABEXListItemString("PI", "Proforma Invoice"));
            lst.Add(new JALRABEXListItemString("IV", "Invoice"));
            lst.Add(new JALRABEXListItemString("DN", "Debit Note"));
            lst.Add(new JALRABEXListItemString("CN", "Credit Note"));
            lst.Add(new JALRABEXListItemString("RV", "Receipt Voucher"));
            lst.Add(new JALRABEXListItemString("PO", "Purchase Order"));
            lst.Add(new JALRABEXListItemString("RO", "Receive Order"));
            lst.Add(new JALRABEXListItemString("SI", "Supplier Invoice"));
            lst.Add(new JALRABEXListItemString("SD", "Supplier Debit Note"));
            lst.Add(new JALRABEXListItemString("SC", "Supplier Credit Note"));
            lst.Add(new JALRABEXListItemString("PV", "Payment Voucher"));
            lst.Add(new JALRABEXListItemString("PC", "Petty Cash"));
            lst.Add(new JALRABEXListItemString("JE", "Journal Entry"));
            lst.Add(new JALRABEXListItemString("SA", "Stock Adjustment"));
            lst.Add(new JALRABEXListItemString("BP", "Business Partner"));
            // The list order sets the drop-down order, and each item's two-letter Value is what
            // gets stored as sNumType.
            cboType.Items.AddRange(lst.ToArray());

            // The reset values 0 to 3 are the ones the reset checks and generateExample switch on,
            // and 0 means the counter never resets.
            cboReset.Items.Add(new JALRABEXListItem(0, "NA"));
            cboReset.Items.Add(new JALRABEXListItem(1, "Yearly"));
            cboReset.Items.Add(new JALRABEXListItem(2, "Monthly"));
            cboReset.Items.Add(new JALRABEXListItem(3, "Daily"));

            // DisplayString is also used in the delete confirmation and refusal messages.
            DisplayString = "Running No. Registration";
            UpdateString = "";
        }

        //========================================================================================================

        protected override void LoadTransationGridList()
        {
            // sDescription is selected as an empty placeholder column because the description is
            // not stored in the table and is filled in from lst below.
            string sSQL = "SELECT iNum_id AS Id, sNumType AS sType, '' AS sDescription, sNumName AS sName FROM jalrabexDocuNum";
            // The company code is passed through SqlQuote so a quote inside it cannot end the SQL
            // string literal early.
            sSQL += Environment.NewLine + getSearchWhere("sCompanyCode = '" + SqlQuote(CurrentAccess.sCompanyCode) + "'");
            sSQL += Environment.NewLine + "ORDER BY sNumType, sNumName";

            System.Data.DataTable dt = JALRABEXUtility.getDataTable(sSQL, false);
            // Rows whose type code is not in lst get an empty description.
            foreach (System.Data.DataRow row in dt.Rows)
                row["sDescription"] = getTypeDescription(row["sType"].ToString());
            FillGrdList(dt);
        }

        /// <summary>
        /// Doubles single quotes for use inside a SQL literal and treats null as empty. For
        /// example, A'B becomes A''B.
        /// </summary>
        private static string SqlQuote(string sValue)
        {
            return (sValue ?? "").Replace("'", "''");
        }

        //========================================================================================================

        private string getTypeDescription(string sType)
        {
            // Linear search that returns the first match, or an empty string when the code is
            // unknown.
            foreach (JALRABEXListItemString line in lst)
            {
                if (line.Value == sType)
                    return line.Text;
            }
            return "";
        }

        protected override void ReportShow()
        {
            base.ReportShow();
            // Only previews build the report, and a CurrentId of 0 means no record is selected.
            if (isReportPreview() == false) return;
            if (CurrentId == 0) return;

            // CurrentId is numeric, so the interpolated value can only be digits.
            string sSQL = $"SELECT * FROM jalrabexDocuNum WHERE iNum_Id = {CurrentId} ";
            LoadReportViewer(JALRABEXUtility.getDataSet(sSQL, false), "dtDocuNum", new ReportParameter[] { });
        }

        //========================================================================================================

        protected override void FormClear()
        {
            // Blank state for a new record: next number 1 and reset at index 0, which is NA.
            JALRABEXCombobox.NullValue(cboType);
            txtName.Text = "";
            txtFormat.Text = "";
            txtNum.Text = "1";
            txtExample.Text = "";
            cboReset.SelectedIndex = 0;
            txtLast.Text = "";
            ucAuditInfo.fillInfo("", "", "", "");
        }

        protected override bool FormShow(FormShowTypeEnum FormShowType)
        {
            switch (FormShowType)
            {
                case JALRABEXFormBase.FormShowTypeEnum.Normal:
                    // Only Normal loads BOreg. Log and Import show a message and return false, and
                    // any other value fills the controls from whatever BOreg already holds.
                    BOreg.LoadByPK(CurrentId);
                    break;

                case JALRABEXFormBase.FormShowTypeEnum.Log:
                    JALRABEXUtility.ShowMessage("NOT_IMPLEMENT", "");
                    return false;

                case JALRABEXFormBase.FormShowTypeEnum.Import:
                    JALRABEXUtility.ShowMessage("NOT_IMPLEMENT", "");
                    return false;
            }

            JALRABEXCombobox.SetSelectedValue(cboType, BOreg.sNumType);
            txtName.Text = BOreg.sNumName;
            txtFormat.Text = BOreg.sNumFormat;
            txtNum.Text = BOreg.iNumNext.ToString();
            JALRABEXCombobox.SetSelectedValue(cboReset, BOreg.iNumReset);
            txtLast.Text = BOreg.sNumLast;
            // Called last because the preview reads the format, next number, reset and last issue
            // controls that were just filled.
            generateExample();

            ucAuditInfo.fillInfo(BOreg.dtInsert_dt, BOreg.sInsert_id, BOreg.dtLastUpdate_dt, BOreg.sLastUpdate_id);
            return true;
        }

        protected override bool FormValidate()
        {
            if (txtName.Text == "" || txtFormat.Text == "" || cboType.SelectedIndex == -1 || txtNum.Text == "" || cboReset.SelectedIndex == -1)
                return JALRABEXUtility.ShowMessage("MANDATORY");
            else if (isFormatOK() == false)
            {
                // isFormatOK requires a bracketed run of zeros in the format.
                JALRABEXMessageBox.Show("Format Incorrect Or Missing!");
                return false;
            }
            else if (txtExample.Text.Length > 20)
            {
                JALRABEXMessageBox.Show("Running No. must not be over 20 characters!");
                return false;
            }
            else
            {
                // May raise txtNum.Text past numbers already issued for this type, so the value
                // saved is the first free one.
                ValidateDocuNumber();
                return true;
            }
        }

        protected override void FormMoveToDataClass()
        {
            // Creator fields are set only when adding, so an edit keeps the original insert date
            // and user.
            if (FormState == FormStateEnum.Adding)
            {
                BOreg.dtInsert_dt = JALRABEXDate.NowFormatted();
                BOreg.sInsert_id = CurrentAccess.sUserId;
            }

            BOreg.sCompanyCode = CurrentAccess.sCompanyCode;
            BOreg.sNumType = JALRABEXCombobox.GetSelectedValueString(cboType);
            BOreg.sNumName = txtName.Text;
            BOreg.sNumFormat = txtFormat.Text;
            BOreg.iNumNext = JALRABEXConvert.ToInt32(txtNum.Text);
            BOreg.iNumReset = JALRABEXCombobox.GetSelectedValue(cboReset);
            // The last issue is not editable here, so this writes back the value loaded by
            // FormShow, or the empty value set by FormClear.
            BOreg.sNumLast = txtLast.Text;
            BOreg.dtLastUpdate_dt = JALRABEXDate.NowFormatted();
            BOreg.sLastUpdate_id = CurrentAccess.sUserId;
        }

        protected override void ItemNew()
        {
            base.ItemNew();
            cboType.Focus();
        }

        protected override void ItemCopy()
        {
            // A copy keeps every field except the name and audit info, so the new record must be
            // named again.
            base.ItemCopy();
            txtName.Text = "";
            ucAuditInfo.fillInfo("", "", "", "");
            cboType.Focus();
        }

        protected override void ItemEdit()
        {
            base.ItemEdit();
            cboType.Focus();
        }

        //========================================================================================================

        protected override void ItemDelete()
        {
            try
            {
                if (JALRABEXMessageBox.MsgboxYesNo2("Delete this " + DisplayString + "?", "Delete"))
                {
                    // The token is held across the load and delete, and it is released on both the
                    // normal path and the catch path.
                    JALRABEXDataBaseToken.getDataBaseToken();
                    BOreg.LoadByPK(CurrentId);
                    // For every type except BP, a company must keep at least one definition per
                    // type. The delete goes ahead only when the count query finds more than one
                    // row for this company and type.
                    if (BOreg.sNumType != "BP")
                    {
                        string strSQL = "SELECT * FROM jalrabexDocuNum WHERE sCompanyCode = '" + SqlQuote(BOreg.sCompanyCode) + "' AND sNumType = '" + SqlQuote(BOreg.sNumType) + "'";
                        System.Data.DataTable dt = JALRABEXUtility.getDataTable(strSQL, false);
                        if (dt.Rows.Count > 1)
                        {
                            // The row is loaded into a separate object before deletion so the log
                            // can still record its data once the table row is gone.
                            DocuNum bol = new DocuNum(CurrentAccess.cnPublic);
                            bol.LoadByPK(CurrentId);
                            BOreg.DeleteByPK(CurrentId);
                            LogAdd(bol, "Delete");
                        }
                        else 
                            JALRABEXMessageBox.Show("No able to delete " + DisplayString + " as at least one is need for each document ");
                    }
                    else
                    {
                        DocuNum bol = new DocuNum(CurrentAccess.cnPublic);
                        bol.LoadByPK(CurrentId);
                        BOreg.DeleteByPK(CurrentId);
                        LogAdd(bol, "Delete");
                    }
                    JALRABEXDataBaseToken.releaseDataBaseToken();
                    base.ItemDelete();
                }
            }
            catch (Exception ex)
            {
                JALRABEXDataBaseToken.releaseDataBaseToken();
                JALRABEXUtility.ShowMessage(ex.Message, "ItemDelete()");
            }
        }

        protected override bool ItemInsert()
        {
            try
            {
                JALRABEXDataBaseToken.getDataBaseToken();
                // New rows start with a concurrency id of 1.
                BOreg.iConcurrency_id = 1;
                BOreg.Insert();
                LogAdd(BOreg, "Insert");
                JALRABEXDataBaseToken.releaseDataBaseToken();

                // LastId is taken from BOreg after Insert and holds the key of the new row.
                LastId = BOreg.iNum_id;
                return base.ItemInsert();
            }
            catch (Exception ex)
            {
                JALRABEXDataBaseToken.releaseDataBaseToken();
                JALRABEXUtility.ShowMessage(ex.Message, "ItemInsert()");
                return false;
            }
        }

        protected override bool ItemUpdate()
        {
            try
            {
                JALRABEXDataBaseToken.getDataBaseToken();
                // The stored row is reloaded and compared with BOreg, so saving with no changes
                // writes nothing and adds no log entry.
                DocuNum bol = new DocuNum(CurrentAccess.cnPublic);
                bol.LoadByPK(BOreg.iNum_id);
                if (JALRABEXUtility.compareDCObjSame(bol, BOreg) == false)
                {
                    BOreg.UpdateByPK(BOreg.iNum_id);
                    LogAdd(BOreg, "Update");
                }
                JALRABEXDataBaseToken.releaseDataBaseToken();

                LastId = BOreg.iNum_id;
                return base.ItemUpdate();
            }
            catch (Exception ex)
            {
                JALRABEXDataBaseToken.releaseDataBaseToken();
                JALRABEXUtility.ShowMessage(ex.Message, "ItemUpdate()");
                return false;
            }
        }

        private void LogAdd(DocuNum BO, string sStatus)
        {
            // For Insert and Update, the row is reloaded by key so the log holds what the table
            // now contains. For Delete, the passed object is logged as already loaded. The status
            // check ignores case.
            if (sStatus.ToUpper() == "INSERT" || sStatus.ToUpper() == "UPDATE") BO.LoadByPK(BO.iNum_id);
            JALRABEXRegLog.InsertRegLog(BO.TableName, BO.sNumName, BO.DataSet.Tables[0], sStatus);
        }

        //========================================================================================================

        private void txtFormat_TextChanged(object sender, EventArgs e)
        {
            // Skipped when FormDisplay is Yes, so filling the controls does not reset or rewrite
            // them.
            if (FormDisplay == FormDisplayEnum.Yes) return;

            // Trims the text and removes single quotes. Writing it back re-enters this handler
            // once when something was removed, and that pass finds nothing more to strip.
            string strTmp = txtFormat.Text.Trim().Replace("'", "");
            txtFormat.Text = strTmp;
            // A reset period must be backed by date tokens in the format. Yearly needs [YY] or
            // [YYYY], Monthly also needs [MM], and Daily also needs [DD]. Otherwise the reset
            // falls back to 0. For example, Monthly with INV[YY][00000] drops to NA because [MM]
            // is missing.
            switch (JALRABEXCombobox.GetSelectedValue(cboReset))
            {
                case 1: //Year
                    if (txtFormat.Text.IndexOf("[YY]") != -1 || txtFormat.Text.IndexOf("[YYYY]") != -1) { }
                    else JALRABEXCombobox.SetSelectedValue(cboReset, 0);
                    break;
                case 2: //Month
                    if ((txtFormat.Text.IndexOf("[YY]") != -1 || txtFormat.Text.IndexOf("[YYYY]") != -1) && txtFormat.Text.IndexOf("[MM]") != -1) { }
                    else JALRABEXCombobox.SetSelectedValue(cboReset, 0);
                    break;
                case 3: //Day
                    if ((txtFormat.Text.IndexOf("[YY]") != -1 || txtFormat.Text.IndexOf("[YYYY]") != -1) && txtFormat.Text.IndexOf("[MM]") != -1 && txtFormat.Text.IndexOf("[DD]") != -1) { }
                    else JALRABEXCombobox.SetSelectedValue(cboReset, 0);
                    break;
            }
            generateExample();
        }

        private void txtNum_Validated(object sender, EventArgs e)
        {
            if (FormDisplay == FormDisplayEnum.Yes) return;

            // An emptied next number box falls back to 1 before the preview is rebuilt.
            if (txtNum.Text.Trim() == "") txtNum.Text = "1";
            generateExample();
        }

        private void cboReset_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (FormDisplay == FormDisplayEnum.Yes) return;

            // The same token rules as in txtFormat_TextChanged are applied when the period
            // changes. Choosing Daily for a format without [DD] reverts the choice to NA, and that
            // second selection change matches no case.
            switch (JALRABEXCombobox.GetSelectedValue(cboReset))
            {
                case 1: //Year
                    if (txtFormat.Text.IndexOf("[YY]") != -1 || txtFormat.Text.IndexOf("[YYYY]") != -1) { }
                    else JALRABEXCombobox.SetSelectedValue(cboReset, 0);
                    break;
                case 2: //Month
                    if ((txtFormat.Text.IndexOf("[YY]") != -1 || txtFormat.Text.IndexOf("[YYYY]") != -1) && txtFormat.Text.IndexOf("[MM]") != -1) { }
                    else JALRABEXCombobox.SetSelectedValue(cboReset, 0);
                    break;
                case 3: //Day
                    if ((txtFormat.Text.IndexOf("[YY]") != -1 || txtFormat.Text.IndexOf("[YYYY]") != -1) && txtFormat.Text.IndexOf("[MM]") != -1 && txtFormat.Text.IndexOf("[DD]") != -1) { }
                    else JALRABEXCombobox.SetSelectedValue(cboReset, 0);
                    break;
            }
            generateExample();
        }

        private void generateExample()
        {
            int iLen;
            // Today's date as yyyyMMdd, whose leading characters are compared with the last issue.
            string sChkDate = JALRABEXDate.NowFormatted("yyyyMMdd");
            // iLen is how many leading characters of the date decide whether the period has
            // changed: 4 for Yearly (yyyy), 6 for Monthly (yyyyMM) and 8 for Daily (yyyyMMdd).
            switch (JALRABEXCombobox.GetSelectedValue(cboReset))
            {
                case 1:
                    iLen = 4;
                    break;

                case 2:
                    iLen = 6;
                    break;

                case 3:
                    iLen = 8;
                    break;

                default:
                    iLen = 0;
                    break;
            }

            // With no reset, the last issue plays no part, so it is hidden and the preview uses
            // the next number.
            if (iLen == 0)
            {
                txtLast.Visible = false;
                lblLast.Visible = false;

                txtExample.Text = JALRABEXDocumentNumber.FormatDocuNumber(txtFormat.Text, JALRABEXConvert.ToInt32(txtNum.Text));
            }
            else
            {
                txtLast.Visible = true;
                lblLast.Visible = true;

                // With no last issue, or one whose first iLen characters differ from today's, the
                // period is treated as new. The preview restarts at 1 and the last issue turns
                // red. For Monthly, a last issue from an earlier month starts with a different
                // yyyyMM than today.
                if (txtLast.Text.Length == 0)
                {
                    txtLast.ForeColor = System.Drawing.Color.Red;
                    txtExample.Text = JALRABEXDocumentNumber.FormatDocuNumber(txtFormat.Text, 1);
                }
                else if (txtLast.Text.Substring(0, iLen) != sChkDate.Substring(0, iLen))
                {
                    txtLast.ForeColor = System.Drawing.Color.Red;
                    txtExample.Text = JALRABEXDocumentNumber.FormatDocuNumber(txtFormat.Text, 1);
                }
                else
                {
                    // Same period as today, so the counter continues from the next number and the
                    // last issue shows in black.
                    txtLast.ForeColor = System.Drawing.Color.Black;
                    txtExample.Text = JALRABEXDocumentNumber.FormatDocuNumber(txtFormat.Text, JALRABEXConvert.ToInt32(txtNum.Text));
                }
            }
        }

        /// <summary>
        /// Looks for a placeholder of 1 to 10 zeros in brackets. [000] matches when i is 2. A
        /// format with only [YY] tokens returns false, and eleven zeros in brackets never matches.
        /// </summary>
        private bool isFormatOK()
        {
            string sTemp = "";
            for(int i = 0; i <10; i++)
            {
                sTemp += "0";

                if (txtFormat.Text.IndexOf("[" + sTemp + "]") != -1) return true;
            }
            return false;
        }

        private void ValidateDocuNumber()
        {
            // Formats the current number and, while that text is already used for the selected
            // type, increments txtNum and formats again. The message appears only on the first
            // collision.
            string TempDocNum = JALRABEXDocumentNumber.FormatDocuNumber(txtFormat.Text, JALRABEXConvert.ToInt32(txtNum.Text));
            string NewDocNum = TempDocNum;
            string PrevDocNum;
            bool bFirst = true;

            while (JALRABEXDocumentNumber.isDocuNumberUsed(JALRABEXCombobox.GetSelectedValueString(cboType), TempDocNum))
            {
                if (bFirst)
                {
                    JALRABEXMessageBox.Show("Number is already in use. System will issue the next available number");
                    bFirst = false;
                }
                PrevDocNum = TempDocNum;
                txtNum.Text = (Convert.ToInt32(txtNum.Text) + 1).ToString();
                TempDocNum = JALRABEXDocumentNumber.FormatDocuNumber(txtFormat.Text, JALRABEXConvert.ToInt32(txtNum.Text));

                // Stops once the formatted text stops changing or comes back to the first value,
                // so the loop cannot run forever when incrementing yields the same string.
                if (NewDocNum == TempDocNum || PrevDocNum == TempDocNum) return;
            }           
        }
    }
}
