/*
 * Registers cheque layouts. The user picks a printer as a "brand|model" pair and a cheque
 * alignment. The alignment is either a country, currency and bank chain from jalrabexChequeWizard,
 * or a custom alignment kept as a string in btnChqAdvance.Tag. Security-character options, font,
 * displacement and remark offsets complete the setting, and the form turns all of it into XML
 * metadata plus a generated layout on the ChequeLayout object BOreg. Each combo selection change
 * calls updateChequeSettingStatus to enable or clear the combos below it, and
 * updateChequeSettingStatus2 lets a non-empty Tag override the wizard chain. Base-class overrides
 * list, show, validate, save and delete records under a database token and write a registration
 * log. The test-print buttons build RDLC files and open them in JALRABEXPrint.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using JALRABEX.BusinessLayer;
using JALRABEX.BusinessLogic;
using JALRABEX.Utility;
using Microsoft.Reporting.WinForms;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.Data;
using System.Xml;
using System.IO;
using JALRABEX.WinApp.Properties;

namespace JALRABEX.WinApp.frmUI
{
    public partial class frmChequeLayoutNewReg : JALRABEXFormBase
    {
        public frmChequeLayoutNewReg()
        {
            InitializeComponent();
        }

        #region Declaration
        /// <summary>
        /// Business object for the record on screen: FormShow and printCheque load into it,
        /// FormMoveToDataClass writes the fields into it, and ItemInsert and ItemUpdate persist it.
        /// </summary>
        ChequeLayout BOreg;
        /// <summary>
        /// Created in FormInit; this form uses it only to clear its ctrlList before the metadata is
        /// rebuilt.
        /// </summary>
        JALRABEXReportWriter rptWriter;
        #endregion

        #region Load Events
        void Form_Load(object sender, EventArgs e)
        {
            // FormInit runs before InitialiseFormBase, so BOreg, the report writer and the Country
            // and Brand lists already exist when the base setup starts.
            Cursor = Cursors.WaitCursor;
            FormInit();
            InitialiseFormBase("ChequeLayoutReg", "rptChequeLayoutReg", FormReportTypeEnum.Normal, false, false, true, false, true, "");
            Cursor = Cursors.Default;
        }

        private void FormInit()
        {
            // Created once and reused for every record shown, rather than once per record.
            BOreg = new ChequeLayout(CurrentAccess.cnPublic);
            rptWriter = new JALRABEXReportWriter("Cheque");
            btnPrint.Initialise(JALRABEXScreenLayout.isSmallButton);
            // Fills the font list with the installed font families; FormClear then types "Arial"
            // into it.
            loadCboFont(cboFont);
            // Only the top-level lists are filled here; Currency, Bank and Model are filled when
            // their parent selection changes.
            updateComboItem("Country");
            updateComboItem("Brand");
            
            Boolean isAllow = true;
            // Accounts of type Incomplete get none of the advanced printer, custom alignment or
            // download buttons.
            if (CurrentAccess.norsavexAccType == CurrentAccess.NorsaVexAccountType.Incomplete) isAllow = false;
            btnPtrAdvance.Visible = isAllow;
            btnChqAdvance.Visible = isAllow;
            btnUpdate.Visible = isAllow;

            // DisplayString is reused in the delete confirmation text.
            DisplayString = "Cheque Layout Registration";
            UpdateString = "ChequeLayout";
        }


        #endregion

        #region Base Override Functions
        protected override void LoadTransationGridList()
        {
            // The grid gets id, code, type and name; the search clause from getSearchWhere sits on
            // its own line before the ORDER BY.
            string sSql = "SELECT iCheque_id AS Id, sChequeCode AS sCode, sChequeType AS sType, sChequeName AS sName FROM jalrabexChequeLayout";
            sSql += Environment.NewLine + getSearchWhere("");
            sSql += Environment.NewLine + "ORDER BY sChequeCode";

            DataTable dt = JALRABEXUtility.getDataTable(sSql,false);
            FillGrdList(dt);
        }

        protected override void ReportShow()
        {
            // The base runs first; a report is only loaded in preview mode and when a saved record
            // is current (CurrentId not 0).
            base.ReportShow();
            if (!isReportPreview()) return;
            if (CurrentId == 0) return;
            string sSql = "SELECT jalrabexChequeLayout.sChequeCode, jalrabexChequeLayout.sChartCode, jalrabexChequeLayout.sChequeName, jalrabexChart.sChartDescription ";
            sSql += "FROM jalrabexChequeLayout LEFT OUTER JOIN jalrabexChart ON jalrabexChequeLayout.sChartCode = jalrabexChart.sChartCode ";
            sSql += "WHERE jalrabexChequeLayout.iCheque_id = " + CurrentId + " ";

            // The report takes no parameters, so an empty array is passed.
            ReportParameter[] param = new ReportParameter[0];
            LoadReportViewer(JALRABEXUtility.getDataSet(sSql,false), "dtChequeLayout", param);
        }

        protected override void FormClear()
        {
            // Resets the screen to a blank layout: font Arial, displacement and remark offsets 0,
            // all security boxes off and no printer or alignment selected.
            this.txtCode.Text = "";
            this.txtDescription.Text = "";
            this.cboType.NullValue();
            this.cboFont.Text = "Arial";
            this.chkNeg.Checked = false;
            this.chkDefault.Checked = false;
            cboBrand.SetSelectedValue("");
            cboModel.SetSelectedValue("");
            cboCountry.SetSelectedValue("");
            cboCurrency.SetSelectedValue("");
            cboBank.SetSelectedValue("");
            // The Tag is set to an empty string rather than left null, because
            // updateChequeSettingStatus2 and FormValidate call Tag.ToString(), which would throw
            // on null.
            btnChqAdvance.Tag = "";
            txtCharacter.Text = "";
            chk01F.Checked = false;
            chk01B.Checked = false;
            chk02F.Checked = false;
            chk02B.Checked = false;
            chk03F.Checked = false;
            chk03B.Checked = false;
            txtX.Text = "0";
            txtY.Text = "0";
            // With every parent combo empty, the first call disables Model, Currency and Bank; the
            // second re-enables Country and the remark boxes because no custom alignment is set.
            updateChequeSettingStatus();
            updateChequeSettingStatus2();
            // With no brand selected this only clears the printer image and remark label.
            loadPrinterImage();
            txtRemarkLeft.Text = "0";
            txtRemarkTop.Text = "0";

            this.ucAuditInfo.fillInfo("", "", "", "");
            CurrentApp.fMain.RefreshMainMenu();
        }

        protected override bool FormShow(FormShowTypeEnum FormShowType)
        {
            // Normal loads CurrentId into BOreg; Log and Import show a message and return false so
            // the base does not go on; any other value refreshes the screen from BOreg as it is.
            switch (FormShowType)
            {
                case FormShowTypeEnum.Normal:
                    BOreg.LoadByPK(CurrentId);
                    break;
                case FormShowTypeEnum.Log:
                    JALRABEXUtility.ShowMessage("NOT_IMPLEMENT");
                    return false;
                case FormShowTypeEnum.Import:
                    JALRABEXUtility.ShowMessage("NOT_IMPLEMENT");
                    return false;
            }

            this.txtCode.Text = BOreg.sChequeCode;
            this.cboType.SetSelectedValue(BOreg.sChequeType);
            this.txtDescription.Text = BOreg.sChequeName;
            this.chkDefault.Checked = BOreg.isChequeDefault;

            // Older records keep a different XML shape, so isOldMetaData chooses which parser
            // fills the controls.
            if (JALRABEXUtility.isOldMetaData(BOreg.sChequeMetadata)) showOldMetaData();
            else showNewMetaData();

            // The status methods run after the metadata parsers, so enabled states match the
            // values just loaded and a stored custom alignment disables the wizard combos.
            updateChequeSettingStatus();
            updateChequeSettingStatus2();
            loadPrinterImage();

            this.ucAuditInfo.fillInfo(BOreg.dtInsert_dt, BOreg.sInsert_id, BOreg.dtLastUpdate_dt, BOreg.sLastUpdate_id);
            CurrentApp.fMain.RefreshMainMenu();
            return true;
        }

        public override void fillCombobox(string sType)
        {
            // sType is ignored; the type combo always gets the cheque-type list.
            JALRABEXLoadCombo.loadCboChequeType(this.cboType);
        }

        /// <summary>
        /// The old format carries only Security and ImageText elements. Printer, alignment,
        /// displacement and remark offsets are reset to blank or 0, so FormValidate refuses to save
        /// until a printer and cheque are chosen again.
        /// </summary>
        private void showOldMetaData()
        {
            XmlDocument xmlMetadata = new XmlDocument();
            xmlMetadata.LoadXml(BOreg.sChequeMetadata);

            XmlNode xSecurity = xmlMetadata.GetElementsByTagName("Security")[0];
            // A missing Security attribute clears all six front and back boxes together.
            try
            {
                txtCharacter.Text = xSecurity.Attributes["Character"].Value;
                chk01F.Checked = JALRABEXConvert.ToBoolean(xSecurity.Attributes["PayF"].Value);
                chk01B.Checked = JALRABEXConvert.ToBoolean(xSecurity.Attributes["PayB"].Value);
                chk02F.Checked = JALRABEXConvert.ToBoolean(xSecurity.Attributes["TxtF"].Value);
                chk02B.Checked = JALRABEXConvert.ToBoolean(xSecurity.Attributes["TxtB"].Value);
                chk03F.Checked = JALRABEXConvert.ToBoolean(xSecurity.Attributes["AmtF"].Value);
                chk03B.Checked = JALRABEXConvert.ToBoolean(xSecurity.Attributes["AmtB"].Value);
            }
            catch
            {
                chk03F.Checked = chk03B.Checked = chk02F.Checked = chk02B.Checked = chk01F.Checked = chk01B.Checked = false;
            }

            XmlNode xImageText = xmlMetadata.GetElementsByTagName("ImageText")[0];
            // The old format names its font in ImageText's FontFamily attribute; the new one uses
            // Cheque's Font attribute.
            cboFont.Text = xImageText.Attributes["FontFamily"].Value;

            cboBrand.SetSelectedValue("");
            cboModel.SetSelectedValue("");
            cboCountry.SetSelectedValue("");
            cboCurrency.SetSelectedValue("");
            cboBank.SetSelectedValue("");
            txtX.Text = "0";
            txtY.Text = "0";
            txtRemarkLeft.Text = "0";
            txtRemarkTop.Text = "0";
            btnChqAdvance.Tag = "";
        }

        /// <summary>
        /// The new format is expected to hold Security, Cheque, Printer and Alignment elements;
        /// here the Security attributes are read without a fallback.
        /// </summary>
        private void showNewMetaData()
        {
            XmlDocument xmlMetadata = new XmlDocument();
            xmlMetadata.LoadXml(BOreg.sChequeMetadata);

            XmlNode xSecurity = xmlMetadata.GetElementsByTagName("Security")[0];
            txtCharacter.Text = xSecurity.Attributes["Character"].Value;
            chk01F.Checked = JALRABEXConvert.ToBoolean(xSecurity.Attributes["PayF"].Value);
            chk01B.Checked = JALRABEXConvert.ToBoolean(xSecurity.Attributes["PayB"].Value);
            chk02F.Checked = JALRABEXConvert.ToBoolean(xSecurity.Attributes["TxtF"].Value);
            chk02B.Checked = JALRABEXConvert.ToBoolean(xSecurity.Attributes["TxtB"].Value);
            chk03F.Checked = JALRABEXConvert.ToBoolean(xSecurity.Attributes["AmtF"].Value);
            chk03B.Checked = JALRABEXConvert.ToBoolean(xSecurity.Attributes["AmtB"].Value);

            XmlNode xCheque = xmlMetadata.GetElementsByTagName("Cheque")[0];
            cboFont.Text = xCheque.Attributes["Font"].Value;
            chkNeg.Checked = JALRABEXConvert.ToBoolean(xCheque.Attributes["Negotiate"].Value);

            XmlNode xPrinter = xmlMetadata.GetElementsByTagName("Printer")[0];
            // Printer Name holds "brand|model", so "B1|M2" gives brand "B1" and model "M2". Brand
            // is set before model because a brand change reloads the model list and resets the
            // model.
            String[] param = xPrinter.Attributes["Name"].Value.Split('|');
            cboBrand.SetSelectedValue(param[0]);
            cboModel.SetSelectedValue(param[1]);
            // DisplaceX and DisplaceY are optional; a missing attribute leaves the box at 0.
            try
            {
                txtX.Text = xPrinter.Attributes["DisplaceX"].Value;
            }
            catch
            {
                txtX.Text = "0";
            }
            try
            {
                txtY.Text = xPrinter.Attributes["DisplaceY"].Value;
            }
            catch
            {
                txtY.Text = "0";
            }

            XmlNode xAlign = xmlMetadata.GetElementsByTagName("Alignment")[0];
            cboCountry.SetSelectedValue(xAlign.Attributes["Country"].Value);
            cboCurrency.SetSelectedValue(xAlign.Attributes["Currency"].Value);
            cboBank.SetSelectedValue(xAlign.Attributes["Bank"].Value);
            // The inner XML of Alignment becomes the custom alignment. If it is non-empty, the
            // later updateChequeSettingStatus2 call clears and disables the country, currency and
            // bank just set.
            btnChqAdvance.Tag = xAlign.InnerXml;

            // Both offsets default to 0 first. If RemarkLeft exists but RemarkTop does not, the
            // left value stays and top stays 0.
            txtRemarkLeft.Text = "0";
            txtRemarkTop.Text = "0";

            try{
                txtRemarkLeft.Text = xAlign.Attributes["RemarkLeft"].Value;
                txtRemarkTop.Text = xAlign.Attributes["RemarkTop"].Value;
            } catch { }
        }

        public override Boolean gotoRecord(String sCode)
        {
            // Looks the record up by code with a custom WHERE; the code is escaped through
            // sqlString.
            ChequeLayout BO = new ChequeLayout(CurrentAccess.cnPublic);
            BO.WhereFilter = ChequeLayout.WhereFilters.ISCDWhereCustom;
            BO.VALNOLIAWhereCustom = " WHERE sChequeCode = '" + sqlString(sCode) + "' ";
            BO.Open(false);
            // A match moves to it through the id overload; no match returns true without moving.
            if (BO.Read()) return gotoRecord(BO.iCheque_id);
            else return true;
        }
        
        protected override Boolean FormValidate()
        {
            // Validation order: a printer must be chosen, then a cheque alignment must exist, then
            // the printer must not be of type NS.
            if (cboBrand.GetSelectedValueString() == "" || cboModel.GetSelectedValueString() == "")
            {
                JALRABEXMessageBox.Show("No Printer Selected", "ItemInsert()");
                return false;
            }

            // A partial or empty country, currency and bank chain passes only when a custom
            // alignment is held in the Tag.
            if (cboCountry.GetSelectedValueString() == "" || cboCurrency.GetSelectedValueString() == "" || cboBank.GetSelectedValueString() == "")
            {
                if (btnChqAdvance.Tag.ToString() == "")
                {
                    JALRABEXMessageBox.Show("Cheque has not been set", "ItemInsert()");
                    return false;
                }
            }

            // isPrinterNotSupport runs only after brand and model are known to be non-empty, so
            // its lookup string is a full "brand|model".
            if (isPrinterNotSupport(cboBrand.GetSelectedValueString() + "|" + cboModel.GetSelectedValueString()))
            {
                JALRABEXMessageBox.Show("Unable to save. Printer is not supported", "Printer Not Supported");
                return false;
            }

            return true;
        }

        protected override void FormMoveToDataClass()
        {
            // Both audit stamps are taken from one timestamp, so a new record's insert and update
            // times are equal.
            BOreg.dtLastUpdate_dt = JALRABEXDate.NowFormatted();
            BOreg.sLastUpdate_id = CurrentAccess.sUserId;

            if (FormState == FormStateEnum.Adding)
            {
                BOreg.dtInsert_dt = BOreg.dtLastUpdate_dt;
                BOreg.sInsert_id = BOreg.sLastUpdate_id;
                // The code is copied only when adding; ItemEdit disables txtCode, so an existing
                // record's code never changes here.
                BOreg.sChequeCode = txtCode.Text;
            }

            BOreg.sChequeName = txtDescription.Text;
            BOreg.sChequeType = cboType.GetSelectedValueString();
            BOreg.isChequeDefault = chkDefault.Checked;

            rptWriter.ctrlList.Clear();

            // Every screen setting goes into one metadata string; the remark offsets are converted
            // to decimal, the displacement boxes are passed as text.
            BOreg.sChequeMetadata = JALRABEXCheque.createMetadata(this.cboFont.Text, chkNeg.Checked, 
                txtCharacter.Text, chk01F.Checked, chk01B.Checked, chk02F.Checked, chk02B.Checked, chk03F.Checked, chk03B.Checked, 
                cboBrand.GetSelectedValueString(), cboModel.GetSelectedValueString(), txtX.Text, txtY.Text, 
                cboCountry.GetSelectedValueString(), cboCurrency.GetSelectedValueString(), cboBank.GetSelectedValueString(),JALRABEXConvert.ToDecimal(txtRemarkLeft.Text),JALRABEXConvert.ToDecimal(txtRemarkTop.Text),
                btnChqAdvance.Tag.ToString());
           
            // The stored layout is derived in two steps from the new metadata, so sChequeLayout is
            // regenerated on every move and always follows sChequeMetadata.
            String sXmlCodingText = JALRABEXCheque.createChequeXml(BOreg.sChequeMetadata);
            BOreg.sChequeLayout = JALRABEXCheque.CreateChequeCoding(BOreg.sChequeMetadata, sXmlCodingText);
        }

        protected override void ItemNew()
        {
            base.ItemNew();
            // A new record needs a code, so the code box is enabled and focused.
            this.txtCode.Enabled = true;
            this.txtCode.Focus();
        }

        protected override void ItemCopy()
        {
            base.ItemCopy();
            // A copy is a new record, so the audit panel and type are cleared and a new code must
            // be typed.
            this.ucAuditInfo.fillInfo("", "", "", "");
            this.cboType.NullValue();
            this.txtCode.Enabled = true;
            this.txtCode.Focus();
        }

        protected override void ItemEdit()
        {
            base.ItemEdit();
            // The code is locked when editing; it is the key that gotoRecord and the log use.
            this.txtCode.Enabled = false;
            this.cboType.Focus();
        }

        protected override void ItemDelete()
        {
            try
            {
                // Nothing is touched unless the user confirms.
                if (JALRABEXMessageBox.MsgboxYesNo2("Delete this " + DisplayString + "?", "Delete") == true)
                {
                    JALRABEXDataBaseToken.getDataBaseToken();
                    // A separate copy is loaded before the delete so the log can record the row's
                    // contents.
                    ChequeLayout BOLog = new ChequeLayout(CurrentAccess.cnPublic);
                    BOLog.LoadByPK(CurrentId);
                    this.BOreg.DeleteByPK(CurrentId);
                    // BOLog is passed with "Delete", so LogAdd does not reload it and logs the
                    // contents read before the delete.
                    LogAdd(BOLog, "Delete");
                    JALRABEXDataBaseToken.releaseDataBaseToken();
                    base.ItemDelete();
                }
            }
            catch (Exception ex)
            {
                // The token is released in the error path as well, and base.ItemDelete is skipped
                // so the form stays on the record.
                JALRABEXDataBaseToken.releaseDataBaseToken();
                JALRABEXUtility.ShowMessage(ex.Message, "ItemDelete()");
            }
        }

        protected override Boolean ItemInsert()
        {
            try
            {
                // The duplicate-code check runs before the token is taken; returning false keeps
                // the form in adding mode with the entered data.
                ChequeLayout BOLayout = new ChequeLayout(CurrentAccess.cnPublic);
                BOLayout.WhereFilter = ChequeLayout.WhereFilters.ISCDWhereCustom;
                BOLayout.VALNOLIAWhereCustom = " WHERE sChequeCode = '" + sqlString(BOreg.sChequeCode) + "' ";
                BOLayout.Open(false);
                if (BOLayout.Read())
                {
                    JALRABEXMessageBox.Show("Code already exist. Enter another code", "Cheque Layout");
                    return false;
                }

                JALRABEXDataBaseToken.getDataBaseToken();
                // A new row starts with concurrency id 1.
                BOreg.iConcurrency_id = 1;
                BOreg.Insert();
                LogAdd(BOreg, "Insert");
                JALRABEXDataBaseToken.releaseDataBaseToken();
                // LastId is set after Insert so the base can return to the new record.
                LastId = BOreg.iCheque_id;
                return base.ItemInsert();
            }
            catch (Exception ex)
            {
                JALRABEXDataBaseToken.releaseDataBaseToken();
                JALRABEXUtility.ShowMessage(ex.Message, "ItemInsert()");
                return false;
            }
        }

        protected override Boolean ItemUpdate()
        {
            try
            {
                JALRABEXDataBaseToken.getDataBaseToken();
                // The stored row is reloaded and compared with BOreg; only a real difference is
                // written and logged, so saving an unchanged record changes nothing in the
                // database.
                ChequeLayout BOLayout = new ChequeLayout(CurrentAccess.cnPublic);
                BOLayout.LoadByPK(BOreg.iCheque_id);
                if (!JALRABEXUtility.compareDCObjSame(BOLayout, BOreg))
                {
                    BOreg.UpdateByPK(BOreg.iCheque_id);
                    LogAdd(BOreg, "Update");
                }
                JALRABEXDataBaseToken.releaseDataBaseToken();
                // LastId is set whether or not a write happened.
                LastId = BOreg.iCheque_id;
                return base.ItemUpdate();
            }
            catch (Exception ex)
            {
                JALRABEXDataBaseToken.releaseDataBaseToken();
                JALRABEXUtility.ShowMessage(ex.Message, "ItemUpdate()");
                return false;
            }
        }

        private void LogAdd(ChequeLayout BO, String sStatus)
        {
            // After insert or update the object is reloaded from the database so the log holds the
            // stored values; a delete logs the object as passed in.
            if (sStatus.ToUpper() == "INSERT" || sStatus.ToUpper() == "UPDATE")
                BO.LoadByPK(BO.iCheque_id);
            JALRABEXRegLog.InsertRegLog(BO.TableName, BO.sChequeCode, BO.DataSet.Tables[0], sStatus);
        }

        private static String sqlString(String s)
        {
            // Null becomes an empty string and each single quote is doubled, so "A'B" becomes
            // "A''B" inside a quoted SQL literal.
            return (s ?? "").Replace("'", "''");
        }

        #endregion

        #region Layout Setting
        private void updateChequeSettingStatus()
        {
            // Model is usable only with a brand, Currency only with a country, and Bank only with
            // a currency.
            if (cboBrand.GetSelectedValueString() == "")
            {
                cboModel.SetSelectedValue("");
                cboModel.Enabled = false;
            }
            else
            {
                cboModel.Enabled = true;
            }


            // Currency is cleared before Bank is checked, so an empty country also clears and
            // disables Bank in the same call.
            if (cboCountry.GetSelectedValueString() == "")
            {
                cboCurrency.SetSelectedValue("");
                cboCurrency.Enabled = false;
            }
            else
            {
                cboCurrency.Enabled = true;
            }

            if (cboCurrency.GetSelectedValueString() == "")
            {
                cboBank.SetSelectedValue("");
                cboBank.Enabled = false;
            }
            else
            {
                cboBank.Enabled = true;
            }
        }

        private void updateChequeSettingStatus2()
        {
            // An empty Tag means the wizard chain is in use, so Country and the remark offsets are
            // enabled; Currency and Bank stay under updateChequeSettingStatus.
            if (btnChqAdvance.Tag.ToString() == "")
            {
                cboCountry.Enabled = true;
                txtRemarkLeft.Enabled = true;
                txtRemarkTop.Enabled = true;
            }
            else
            {
                // A custom alignment replaces the wizard chain, so all three combos are cleared
                // and disabled together with the remark offsets. Callers run this after
                // updateChequeSettingStatus so these disabled states win.
                cboCountry.SetSelectedValue("");
                cboCurrency.SetSelectedValue("");
                cboBank.SetSelectedValue("");
                cboCountry.Enabled = false;
                cboCurrency.Enabled = false;
                cboBank.Enabled = false;
                txtRemarkLeft.Enabled = false;
                txtRemarkTop.Enabled = false;
            }
        }

        private void btnPrint_Click(object sender, System.EventArgs e)
        {
            // Runs the same printer and alignment checks as FormValidate, with a print message for
            // the unsupported case.
            String sBrand = cboBrand.GetSelectedValueString();
            String sModel = cboModel.GetSelectedValueString();
            if (sBrand == "" || sModel == "")
            {
                JALRABEXMessageBox.Show("No Printer Selected", "ItemInsert()");
                return;
            }

            if (cboCountry.GetSelectedValueString() == "" || cboCurrency.GetSelectedValueString() == "" || cboBank.GetSelectedValueString() == "")
            {
                if (btnChqAdvance.Tag.ToString() == "")
                {
                    JALRABEXMessageBox.Show("Cheque has not been set", "ItemInsert()");
                    return;
                }
            }

            if (isPrinterNotSupport(sBrand+"|"+sModel))
            {
                JALRABEXMessageBox.Show("Unable to print. Printer is not supported", "Printer Not Supported");
                return;
            }

            // The metadata and layout are built from the current unsaved fields, so the preview
            // shows edits before they are saved.
            this.FormMoveToDataClass();

            JALRABEXCheque BOCheque = new JALRABEXCheque();
            // The sample cheque uses the current date and the configured payee, amount and company
            // currency, with the fixed remark text "Remark".
            BOCheque.addCheque(JALRABEXDate.Now(), CurrentAccess.sChequePayeeName, CurrentAccess.nChequeAmount, true, true,"Remark",CurrentAccess.sCompanyCurrency);
            DataSet ds = BOCheque.getChequeDS(BOreg.sChequeMetadata);

            // createChequeRDLC is called with the new layout just before the dialog opens
            // Cheque.rdlc from the Reports folder under the config path.
            JALRABEXUtility.createChequeRDLC(BOreg.sChequeLayout);
            String path = CurrentAccess.sConfigPath + "\\Reports\\Cheque.rdlc";

            JALRABEXPrint dlgPrint = new JALRABEXPrint(path, "dtCheque", ds);
            dlgPrint.StartPosition = FormStartPosition.CenterScreen;
            dlgPrint.ShowDialog();
        }


        protected override void printCheque()
        {
            // The saved record is reloaded by CurrentId, so this prints the stored layout, not the
            // unsaved edits, and overwrites BOreg.
            BOreg.LoadByPK(base.CurrentId);
            JALRABEXCheque BOCheque = new JALRABEXCheque();
            BOCheque.addCheque(JALRABEXDate.Now(), CurrentAccess.sChequePayeeName, CurrentAccess.nChequeAmount, true, true, "Remark", CurrentAccess.sCompanyCurrency);
            DataSet ds = BOCheque.getChequeDS(BOreg.sChequeMetadata);

            JALRABEXUtility.createChequeRDLC(BOreg.sChequeLayout);
            String path = CurrentAccess.sConfigPath + "\\Reports\\Cheque.rdlc";

            JALRABEXPrint dlgPrint = new JALRABEXPrint(path, "dtCheque", ds);
            dlgPrint.StartPosition = FormStartPosition.CenterScreen;
            dlgPrint.ShowDialog();


        }

        private void cboCountry_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Refreshes enabled states, reloads currencies for the new country, and resets
            // currency and bank to the placeholder so no value from another country remains.
            updateChequeSettingStatus();
            updateComboItem("Currency");
            cboCurrency.SetSelectedValue("");
            cboBank.SetSelectedValue("");
        }

        private void cboCurrency_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The bank list depends on both country and currency, so it is reloaded and reset.
            updateChequeSettingStatus();
            updateComboItem("Bank");
            cboBank.SetSelectedValue("");
        }

        private void cboBank_SelectedIndexChanged(object sender, EventArgs e)
        {
            updateChequeSettingStatus();
            // A bank selection completes the chain, so its cheque picture is shown.
            loadChequeImage();
        }

        private void loadChequeImage()
        {
            // The image is cleared first, so an incomplete chain or a failed decode shows no
            // picture.
            imgCheque.Image = null;
            String sCountry = cboCountry.GetSelectedValueString();
            String sCurrency = cboCurrency.GetSelectedValueString();
            String sBank = cboBank.GetSelectedValueString();
            if (sCountry == "" || sCurrency == "" || sBank == "") return; 

            // Each country, currency and bank value is escaped through sqlString before being
            // placed in the query.
            String sSql = "SELECT * FROM JALRABEXChequeWizard WHERE sCWCountry = '" + sqlString(sCountry) + "' AND sCWCurrency = '" + sqlString(sCurrency) + "' AND sCWBank = '" + sqlString(sBank) + "'";
            DataRow row = JALRABEXUtility.getDataTable(sSql,false).Rows[0];
            
            try
            {
                XmlDocument xmlMetadata = new XmlDocument();
                // The wizard row's sChequeLayout XML carries the cheque picture as base64 text in
                // its Image element.
                xmlMetadata.LoadXml(row["sChequeLayout"] + "");

                XmlNode xImage = xmlMetadata.GetElementsByTagName("Image")[0];
                // Empty Image text means the row has no picture; any XML or decode error is
                // swallowed and leaves the picture empty.
                if (xImage.InnerText != "")
                {
                    byte[] bTempImg = Convert.FromBase64String(xImage.InnerText);
                    MemoryStream stream = new MemoryStream(bTempImg, 0, bTempImg.Length);
                    stream.Write(bTempImg, 0, bTempImg.Length);
                    imgCheque.Image = Image.FromStream(stream, true);
                    stream.Close();
                    stream.Dispose();
                }
            }
            catch
            {
            }
        }

        public void updateComboItem(String sType)
        {
            // sType picks the list and its query; an unknown value does nothing. Brand and Model
            // split sCWDescription at its first '|': for "ABC|X1", CHARINDEX gives 4, so
            // SUBSTRING(s, 0, 4) yields "ABC" as the brand.
            if (sType == "Country")
                reloadComboItem(sType, this.cboCountry, "SELECT DISTINCT sCWCountry FROM jalrabexChequeWizard WHERE sCWCountry <> '' ORDER BY sCWCountry");
            else if (sType == "Currency")
            {
                String sCountry = cboCountry.GetSelectedValueString();
                // Currencies are filtered by the current country selection, so the country must be
                // set before this runs.
                reloadComboItem(sType, this.cboCurrency, "SELECT DISTINCT sCWCurrency FROM jalrabexChequeWizard WHERE sCWCurrency <> '' AND sCWCountry = '" + sqlString(sCountry) + "' ORDER BY sCWCurrency");
            }
            else if (sType == "Bank")
            {
                String sCountry = cboCountry.GetSelectedValueString();
                String sCurrency = cboCurrency.GetSelectedValueString();
                // Banks are filtered by both the current country and currency selections.
                reloadComboItem(sType, this.cboBank, "SELECT DISTINCT sCWBank FROM jalrabexChequeWizard WHERE sCWBank <> '' AND sCWCountry = '" + sqlString(sCountry) + "' AND sCWCurrency = '" + sqlString(sCurrency) + "' ORDER BY sCWBank");
            }
            else if (sType == "Brand")
                reloadComboItem(sType, this.cboBrand, "SELECT DISTINCT SUBSTRING(sCWDescription, 0, CHARINDEX('|', sCWDescription)) AS sBrand FROM jalrabexChequeWizard WHERE sCWDescription <> '' ORDER BY sBrand");
            else if (sType == "Model")
            {
                String sBrand = cboBrand.GetSelectedValueString();
                // The model starts after the '|': for "ABC|X1" it starts at 5 and gives "X1". Rows
                // are matched with LIKE on the brand followed by '|', and this query has no
                // DISTINCT.
                reloadComboItem(sType, this.cboModel, "SELECT SUBSTRING(sCWDescription, CHARINDEX('|', sCWDescription) + 1, LEN(sCWDescription)) AS sModel FROM jalrabexChequeWizard WHERE sCWDescription LIKE '" + sqlString(sBrand) + "|%' ORDER BY sModel");
            }
        }

        private void reloadComboItem(String sType, ccComboBox cbo, String sSql)
        {
            try
            {
                // The list is emptied before the query runs.
                cbo.Items.Clear();
                ComboCollectionString oCbo = new ComboCollectionString();
                DataTable dt = JALRABEXUtility.getDataTable(sSql,false);
                // The placeholder has an empty value, which is why the rest of the form treats an
                // empty GetSelectedValueString() as "nothing selected".
                oCbo.addItem(new JALRABEXListItemString("", "<Select " + sType + ">"));
                foreach (DataRow r in dt.Rows)
                {
                    String sItem = r[0] + "";
                    // Rows with an empty value are skipped.
                    if (sItem !="") oCbo.addItem(new JALRABEXListItemString(sItem, sItem));
                }
                // The placeholder makes the count at least 1, so after a reload index 0, the
                // placeholder, is selected.
                if (oCbo.items.Count > 0)
                {
                    cbo.Items.AddRange(oCbo.items.ToArray());
                    cbo.SelectedIndex = 0;
                }
                cbo.resizeDropDownWidth(oCbo.sLongestString);

            }
            catch (Exception ex)
            {
                // Errors are published and shown; the combo keeps whatever items were added before
                // the failure.
                JALRABEXException.Publish(ex);
                JALRABEXUtility.ShowMessage(ex.Message, "loadCboBank()");
            }
        }

        #endregion

        #region Layout Updating
        private void btnUpdate_Click(object sender, EventArgs e)
        {
            // The wait cursor covers the download; the result only picks the message shown.
            this.Cursor = Cursors.WaitCursor;
            Boolean isSuccess = updateSetting();
            this.Cursor = Cursors.Default;
            if (isSuccess) JALRABEXMessageBox.Show("Update completed");
            else JALRABEXMessageBox.Show("Update failed");
        }

        private Boolean updateSetting()
        {
            // When downloadChequeSetting returns false, nothing on the form is changed.
            if (JALRABEXUtility.downloadChequeSetting() == false) return false;
            else
            {
                // After a download the top lists are rebuilt and all five selections reset, so no
                // value from the old data stays selected. The Tag is left alone, so a custom
                // alignment is kept and reapplied by updateChequeSettingStatus2.
                updateComboItem("Country");
                updateComboItem("Brand");
                cboCountry.SetSelectedValue("");
                cboCurrency.SetSelectedValue("");
                cboBank.SetSelectedValue("");
                cboBrand.SetSelectedValue("");
                cboModel.SetSelectedValue("");
                updateChequeSettingStatus();
                updateChequeSettingStatus2();
                return true;
            }
        }

        #endregion

        #region Printer Advance Setting
        private void btnPtrAdvance_Click(object sender, EventArgs e)
        {
            frmPrinterAdvance dlgPtrAdvance = new frmPrinterAdvance();
            dlgPtrAdvance.ShowDialog();
            // Other dialog results change nothing.
            if (dlgPtrAdvance.DialogResult == DialogResult.OK)
            {
                // The brand list is reloaded before selecting the returned brand, and the models
                // are reloaded for that brand before the returned model is set, because the model
                // list depends on the brand.
                updateComboItem("Brand");
                cboBrand.SetSelectedValue(dlgPtrAdvance.Brand);
                updateComboItem("Model");
                cboModel.SetSelectedValue(dlgPtrAdvance.Model);
            }
        }
        #endregion

        #region Cheque Layout Advance Setting
        private void btnChqAdvance_Click(object sender, EventArgs e)
        {
            OpenAdvanceLayout();
        }

        #endregion

        #region Printer or Cheque Image loader
        private void cboBrand_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Refreshes enabled states, reloads the models for the new brand and resets the model
            // to the placeholder.
            updateChequeSettingStatus();
            updateComboItem("Model");
            cboModel.SetSelectedValue("");
        }

        private void cboModel_SelectedIndexChanged(object sender, EventArgs e)
        {
            updateChequeSettingStatus();
            // A model selection completes the printer, so its picture and remarks are shown.
            loadPrinterImage();
        }

        private void loadPrinterImage()
        {
            // Image and remark are cleared first; an incomplete brand and model leaves them empty.
            imgPrinter.Image = null;
            String sBrand = cboBrand.GetSelectedValueString();
            String sModel = cboModel.GetSelectedValueString();
            lblRemark.Text = "";
            if (sBrand == "" || sModel == "") return;

            String sDes = sBrand + "|" + sModel;
            String sSql = "SELECT * FROM JALRABEXChequeWizard WHERE sCWDescription = '" + sqlString(sDes) + "'";
            DataRow row = JALRABEXUtility.getDataTable(sSql,false).Rows[0];

            XmlDocument xmlMetadata = new XmlDocument();
            xmlMetadata.LoadXml(row["sChequeLayout"] + "");
            
            XmlNode xPrinter = xmlMetadata.GetElementsByTagName("Printer")[0];
            // The printer's Type attribute picks a resource picture; a "CS" variant shares the
            // base picture, so "LLCS" shows PrinterLL. A type not listed leaves no picture, but
            // the remark is still shown.
            String sType = xPrinter.Attributes["Type"].Value;
            if (sType == "NS") imgPrinter.Image = (Image)JALRABEX.WinApp.Properties.Resources.ResourceManager.GetObject("PrinterNS");
            else if (sType == "LL" || sType == "LLCS") imgPrinter.Image = (Image)JALRABEX.WinApp.Properties.Resources.ResourceManager.GetObject("PrinterLL");
            else if (sType == "LM" || sType == "LMCS") imgPrinter.Image = (Image)JALRABEX.WinApp.Properties.Resources.ResourceManager.GetObject("PrinterLM");
            else if (sType == "LR" || sType == "LRCS") imgPrinter.Image = (Image)JALRABEX.WinApp.Properties.Resources.ResourceManager.GetObject("PrinterLR");
            else if (sType == "PLDF" || sType == "PLDFCS") imgPrinter.Image = (Image)JALRABEX.WinApp.Properties.Resources.ResourceManager.GetObject("PrinterPLDF");
            else if (sType == "PMDF" || sType == "PMDFCS") imgPrinter.Image = (Image)JALRABEX.WinApp.Properties.Resources.ResourceManager.GetObject("PrinterPMDF");
            else if (sType == "PRDF" || sType == "PRDFCS") imgPrinter.Image = (Image)JALRABEX.WinApp.Properties.Resources.ResourceManager.GetObject("PrinterPRDF");
            else if (sType == "PLDL" || sType == "PLDLCS") imgPrinter.Image = (Image)JALRABEX.WinApp.Properties.Resources.ResourceManager.GetObject("PrinterPLDL");
            else if (sType == "PMDL" || sType == "PMDLCS") imgPrinter.Image = (Image)JALRABEX.WinApp.Properties.Resources.ResourceManager.GetObject("PrinterPMDL");
            else if (sType == "PRDL" || sType == "PRDLCS") imgPrinter.Image = (Image)JALRABEX.WinApp.Properties.Resources.ResourceManager.GetObject("PrinterPRDL");

            lblRemark.Text = xPrinter.Attributes["Remark"].Value;
            // Accounts not of type Incomplete also see the printer's Internal remark below the
            // public one.
            if (CurrentAccess.norsavexAccType != CurrentAccess.NorsaVexAccountType.Incomplete)
            {
                lblRemark.Text += Environment.NewLine + Environment.NewLine + "Internal Remark:" + Environment.NewLine + xPrinter.Attributes["Internal"].Value;
            }
        }

        private Boolean isPrinterNotSupport(String sPrinter)
        {
            String sSql = "SELECT * FROM JALRABEXChequeWizard WHERE sCWDescription = '" + sqlString(sPrinter) + "'";
            DataRow row = JALRABEXUtility.getDataTable(sSql,false).Rows[0];

            XmlDocument xmlMetadata = new XmlDocument();
            xmlMetadata.LoadXml(row["sChequeLayout"] + "");

            XmlNode xPrinter = xmlMetadata.GetElementsByTagName("Printer")[0];
            String sType = xPrinter.Attributes["Type"].Value;
            // Only the exact type "NS" counts as unsupported.
            return sType == "NS";
        }
        #endregion

        #region TestPrinting
        private void btnSample_Click(object sender, EventArgs e)
        {
            // Prints the fixed ChequeSample report from the bin Reports folder, with no data
            // source.
            JALRABEXPrint dlgPrint = new JALRABEXPrint(CurrentAccess.sBinPath+"\\Reports\\ChequeSample.rdlc");
            dlgPrint.StartPosition = FormStartPosition.CenterScreen;
            dlgPrint.ShowDialog();
        }

        private void btnCheck_Click(object sender, EventArgs e)
        {
            if (cboBrand.GetSelectedValueString() == "" || cboModel.GetSelectedValueString() == "")
            {
                JALRABEXMessageBox.Show("No Printer Selected", "ItemInsert()");
                return;
            }

            if (isPrinterNotSupport(cboBrand.GetSelectedValueString() + "|" + cboModel.GetSelectedValueString()))
            {
                JALRABEXMessageBox.Show("Unable to print. Printer is not supported", "Printer Not Supported");
                return;
            }

            // The target area is 178 by 88.5 mm; the positions below are written with an "mm"
            // suffix.
            SizeDouble target = new SizeDouble(178, Convert.ToDecimal(88.5));
          
            XmlDocument xmlMetadata = JALRABEXCheque.getPaperXml(cboBrand.GetSelectedValueString() + "|" + cboModel.GetSelectedValueString());

            SizeDouble size = JALRABEXCheque.getPaperSize(xmlMetadata);
            // A width of -1 is how this code treats a missing paper size; falling back to the
            // target size makes every centring and alignment offset below 0.
            if (size.Width == -1) size = new SizeDouble(target.Width, target.Height);

            XmlNode xPrinter = xmlMetadata.GetElementsByTagName("Printer")[0];
            String sType = xPrinter.Attributes["Type"].Value;

          

            // The start offset is the printer's stored displacement plus the user's extra shift,
            // e.g. a stored DisplaceX of 3 plus txtX "2" gives 5.
            decimal iX = JALRABEXConvert.ToInt32(xPrinter.Attributes["DisplaceX"].Value) + JALRABEXConvert.ToDecimal(txtX.Text);
            decimal iY = JALRABEXConvert.ToInt32(xPrinter.Attributes["DisplaceY"].Value) + JALRABEXConvert.ToDecimal(txtY.Text);
            // Only the exact types listed move the area. LM centres it: on 210 mm paper, iX gains
            // 105 - 89 = 16. LR and the PxDF types right-align it: iX gains 210 - 178 = 32.
            if (sType == "LM") iX += (JALRABEXConvert.ToDecimal(size.Width) / 2) - (JALRABEXConvert.ToDecimal(target.Width) / 2);
            else if (sType == "LR" || sType == "PLDF" || sType == "PMDF" || sType == "PRDF") iX += JALRABEXConvert.ToDecimal(size.Width) - JALRABEXConvert.ToDecimal(target.Width);

            // PMDF and PMDL centre it vertically: on 297 mm paper, iY gains 148.5 - 44.25 =
            // 104.25. PRDF and PRDL push it to the bottom: iY gains 297 - 88.5 = 208.5.
            if (sType == "PMDF" || sType == "PMDL") iY += (JALRABEXConvert.ToDecimal(size.Height) / 2) - (JALRABEXConvert.ToDecimal(target.Height) / 2);
            else if (sType == "PRDF" || sType == "PRDL") iY += JALRABEXConvert.ToDecimal(size.Height) - JALRABEXConvert.ToDecimal(target.Height);


            XmlDocument xmlRpt = new XmlDocument();
            // The template is read from the bin Reports folder and the edited copy is saved under
            // the config path, so the template file itself is not changed.
            xmlRpt.Load(CurrentAccess.sBinPath + "\\Reports\\ChequeCheck.rdlc");

            // Left positions follow iX; with iX 0, txtTL and txtBL sit at 5 mm, txtTR and txtBR at
            // 153, txtY1 and txtY2 at 83, txtX1 at 55, txtX2 at 111, and tblCenter and txtGrid at
            // 67.
            XmlNodeList xList = xmlRpt.GetElementsByTagName("Left");
            foreach (XmlNode x in xList)
            {
                if (x.ParentNode.Attributes["Name"].Value == "txtTL" || x.ParentNode.Attributes["Name"].Value == "txtBL")
                    x.InnerText = (iX + 5).ToString() + "mm";
                else if (x.ParentNode.Attributes["Name"].Value == "txtTR" || x.ParentNode.Attributes["Name"].Value == "txtBR")
                    x.InnerText = (iX + target.Width - 25).ToString() + "mm";
                else if (x.ParentNode.Attributes["Name"].Value == "txtY1" || x.ParentNode.Attributes["Name"].Value == "txtY2")
                    x.InnerText = (iX + target.Width / 2 - 6).ToString() + "mm";
                else if (x.ParentNode.Attributes["Name"].Value == "txtX1")
                    x.InnerText = (iX + target.Width / 2 - 22 - 12).ToString() + "mm";
                else if (x.ParentNode.Attributes["Name"].Value == "txtX2")
                    x.InnerText = (iX + target.Width / 2 + 22).ToString() + "mm";
                else if (x.ParentNode.Attributes["Name"].Value == "tblCenter" )
                    x.InnerText = (iX + target.Width / 2 - 22).ToString() + "mm";
                else if (x.ParentNode.Attributes["Name"].Value == "txtGrid")
                    x.InnerText = (iX + target.Width / 2 - 22).ToString() + "mm";


            }
            // Top positions follow iY; with iY 0, txtTL and txtTR sit at 5 mm, txtBL and txtBR at
            // 63.5, txtX1 and txtX2 at 41.25, txtY1 at 16.25, txtY2 at 66.25, tblCenter at 22.25
            // and txtGrid at 18.25.
            xList = xmlRpt.GetElementsByTagName("Top");
            foreach (XmlNode x in xList)
            {
                if (x.ParentNode.Attributes["Name"].Value == "txtTL" || x.ParentNode.Attributes["Name"].Value == "txtTR")
                    x.InnerText = (iY + 5).ToString() + "mm";
                else if (x.ParentNode.Attributes["Name"].Value == "txtBL" || x.ParentNode.Attributes["Name"].Value == "txtBR")
                    x.InnerText = (iY + target.Height - 25).ToString() + "mm";
                else if (x.ParentNode.Attributes["Name"].Value == "txtX1" || x.ParentNode.Attributes["Name"].Value == "txtX2")
                    x.InnerText = (iY + target.Height / 2 - 3).ToString() + "mm";
                else if (x.ParentNode.Attributes["Name"].Value == "txtY1")
                    x.InnerText = (iY + target.Height / 2 - 22 - 6).ToString() + "mm";
                else if (x.ParentNode.Attributes["Name"].Value == "txtY2")
                    x.InnerText = (iY + target.Height / 2 + 22).ToString() + "mm";
                else if (x.ParentNode.Attributes["Name"].Value == "tblCenter")
                    x.InnerText = (iY + target.Height / 2 - 22).ToString() + "mm";
                else if (x.ParentNode.Attributes["Name"].Value == "txtGrid")
                    x.InnerText = (iY + target.Height / 2 - 22 - 4).ToString() + "mm";

            }

            // The page matches the paper size; the interactive size, report width and body height
            // are set 1 mm smaller.
            xmlRpt.GetElementsByTagName("PageWidth")[0].InnerText = size.Width + "mm";
            xmlRpt.GetElementsByTagName("PageHeight")[0].InnerText = size.Height + "mm";
            xmlRpt.GetElementsByTagName("InteractiveWidth")[0].InnerText = (size.Width - 1) + "mm";
            xmlRpt.GetElementsByTagName("InteractiveHeight")[0].InnerText = (size.Height - 1) + "mm";
            xList = xmlRpt.GetElementsByTagName("Width");
            foreach (XmlNode x in xList)
            {
                // Only the Width directly under Report and the Height directly under Body are
                // changed; other items' sizes stay as in the template.
                if (x.ParentNode.Name == "Report") x.InnerText = (size.Width - 1) + "mm";
            }
            xList = xmlRpt.GetElementsByTagName("Height");
            foreach (XmlNode x in xList)
            {
                if (x.ParentNode.Name == "Body") x.InnerText = (size.Height - 1) + "mm";
            }

            String path = CurrentAccess.sConfigPath + "\\Reports\\ChequeCheck.rdlc";
            xmlRpt.Save(path);

            JALRABEXCheque BOCheque = new JALRABEXCheque();
            // The check page needs no cheque values, so a blank dataset is bound.
            DataSet ds = BOCheque.getChequeDSBlank();

            JALRABEXPrint dlgPrint = new JALRABEXPrint(path, "dtCheque", ds);
            dlgPrint.StartPosition = FormStartPosition.CenterScreen;
            dlgPrint.ShowDialog();
        }

        private void btnGrid_Click(object sender, EventArgs e)
        {
            // Prints the fixed grid report from the bin Reports folder with a blank dataset.
            JALRABEXCheque BOCheque = new JALRABEXCheque();
            DataSet ds = BOCheque.getChequeDSBlank();

            JALRABEXPrint dlgPrint = new JALRABEXPrint(CurrentAccess.sBinPath + "\\Reports\\ChequeGrid.rdlc", "dtCheque", ds);
            dlgPrint.StartPosition = FormStartPosition.CenterScreen;
            dlgPrint.ShowDialog();
        }
        #endregion

        #region Advance Cheque Layout
        public Boolean isAllowOpenAdvanceLayout()
        {
            // True only while adding or editing a record.
            return (FormState == FormStateEnum.Adding || FormState == FormStateEnum.Editing);
        }

        public void OpenAdvanceLayout()
        {
            // Incomplete accounts are warned and may cancel before the dialog opens.
            if (CurrentAccess.norsavexAccType == CurrentAccess.NorsaVexAccountType.Incomplete)
            {
                String sMsg = "Warning: There is no support for the following function. Please refer to the user manual.";
                if (!JALRABEXMessageBox.MsgboxYesNo(sMsg, "Advance Cheque Setting")) return;
            }

            String sCountry = cboCountry.GetSelectedValueString();
            String sCurrency = cboCurrency.GetSelectedValueString();
            String sBank = cboBank.GetSelectedValueString();
            // The dialog starts from the existing custom alignment. Without one, it starts from
            // the wizard row for a full country, currency and bank chain, and otherwise from an
            // empty string.
            String sAlign = btnChqAdvance.Tag.ToString();
            if (sAlign == "")
            {
                if (sCountry != "" && sCurrency != "" && sBank != "")
                {
                    String sSql = "SELECT * FROM JALRABEXChequeWizard WHERE sCWCountry = '" + sqlString(sCountry) + "' AND sCWCurrency = '" + sqlString(sCurrency) + "' AND sCWBank = '" + sqlString(sBank) + "'";
                    DataTable dt = JALRABEXUtility.getDataTable(sSql, false);
                    sAlign = dt.Rows[0]["sChequeLayout"] + "";
                }
            }

            frmChequeAdvance dlgChqAdvance = new frmChequeAdvance(sAlign, cboFont.Text, chkNeg.Checked);
            dlgChqAdvance.ShowDialog();

            // OK stores the dialog's alignment in the Tag, Abort clears it, and any other result
            // keeps the previous value; updateChequeSettingStatus2 then applies the outcome to the
            // combos.
            if (dlgChqAdvance.DialogResult == DialogResult.OK)
                btnChqAdvance.Tag = dlgChqAdvance.Alignment;
            else if (dlgChqAdvance.DialogResult == DialogResult.Abort)
                btnChqAdvance.Tag = "";
            updateChequeSettingStatus2();
        }

        #endregion

        #region Help
        private void btnPrinterHelp_Click(object sender, EventArgs e)
        {
            // Opens a help page through the shell's default handler.
            Process.Start("http://help.chequeapp.example/helpcw/printer_setup.htm");
        }

        private void btnChequeHelp_Click(object sender, EventArgs e)
        {
            // Opens a second help page through the shell's default handler.
            Process.Start("http://help.chequeapp.example/helpcw/cheque_layout_not_in_list.htm");
        }
        #endregion

        #region Auto Displace Button
        private void btnLeft_Click(object sender, EventArgs e)
        {
            // Left and up subtract 1 from the X or Y box; right and down add 1.
            moveDisplacement(txtX, -1);
        }

        private void btnRight_Click(object sender, EventArgs e)
        {
            moveDisplacement(txtX, 1);
        }

        private void btnUp_Click(object sender, EventArgs e)
        {
            moveDisplacement(txtY, -1);
        }

        private void btnDown_Click(object sender, EventArgs e)
        {
            moveDisplacement(txtY, 1);
        }

        private void moveDisplacement(ccTextBox txt, decimal n)
        {
            // The box text is read as a decimal, shifted by n and written back, so "2.5" moved
            // right becomes "3.5".
            decimal d = JALRABEXConvert.ToDecimal(txt.Text);
            d = d + n;
            txt.Text = d.ToString();
        }
        #endregion


        public static void loadCboFont(ccComboBox cbo)
        {
            cbo.Items.Clear();
            ComboCollectionString oCbo = new ComboCollectionString();

            // Lists every installed font family by name; the items are added only when at least
            // one family exists.
            foreach (FontFamily font in FontFamily.Families) oCbo.addItem(new JALRABEXListItemString(font.Name, font.Name));
            if (oCbo.items.Count > 0) cbo.Items.AddRange(oCbo.items.ToArray());
            // The drop-down is widened to fit the longest name; no item is selected here.
            cbo.resizeDropDownWidth(oCbo.sLongestString);
        } 
    }
}
