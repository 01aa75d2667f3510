/*
 * Edits the tax code register: it loads a tax row into the form, checks the user's input, writes
 * it back, and deletes or inserts rows under a database token. Every screen operation goes through
 * the single Tax object BOreg: FormShow fills the controls from it, FormMoveToDataClass copies the
 * controls back into it, and ItemInsert or ItemUpdate persists it. The report-box flags, such as
 * Prescribed Goods and Reverse Charge with their paired tax codes, are stored as one JSON string
 * in sTaxSetting. When the GST country is "MY", codes are stored with an "M|" prefix that the user
 * never sees; the list, report and form strip it on the way out and add it back on save. Click
 * handlers call checkInputStatus to keep the input-tax boxes mutually exclusive, and
 * checkTypeStatus enables only the boxes that match the chosen Output or Input type.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Xml;
using JALRABEX.BusinessLayer;
using JALRABEX.Utility;

namespace JALRABEX.WinApp.frmUI
{
    public partial class frmTaxReg : JALRABEXFormBase
    {
        /// <summary>
        /// The record currently bound to the form; it is created once in FormInit and reused for
        /// each show, save and delete.
        /// </summary>
        private Tax BOreg;

        public frmTaxReg()
        {
            InitializeComponent();
        }

        private void Form_Load(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;

            // FormInit creates BOreg. FormClear and checkTypeStatus both dereference BOreg, so
            // FormInit must run before either of them can be called.
            FormInit();
            InitialiseFormBase("TaxReg", "rptTaxReg", FormReportTypeEnum.Normal, false, false, true, false, true, "");

            Cursor = Cursors.Default;
        }

        private void FormInit()
        {
            // BOreg must exist before FormClear runs, because checkTypeStatus reads
            // BOreg.isTaxLock.
            BOreg = new Tax(CurrentAccess.cnPublic);

            // The first argument is the stored value. "O" and "I" are the values that
            // checkTypeStatus compares against.
            cboType.Items.Add(new JALRABEXListItemString("O", "Output Tax"));
            cboType.Items.Add(new JALRABEXListItemString("I", "Input Tax"));

            foreach (string tc in CurrentAccess._IrasTaxCode)
                cboIras.Items.Add(new JALRABEXListItemString(tc, tc));

            // When Peppol is off, the label and combo are hidden rather than left empty. The combo
            // then stays unselected, so an empty Peppol value is saved.
            if (CurrentAccess.isPeppolReady)
            {
                foreach (string tp in CurrentAccess._PeppolTaxCode)
                    cboPeppol.Items.Add(new JALRABEXListItemString(tp, tp));
            }
            else
            {
                lblPeppol.Visible = false;
                cboPeppol.Visible = false;
            }

            DisplayString = "Tax Registration";
            UpdateString = "Tax";
        }

        protected override void LoadTransationGridList()
        {
            string sSql = "";
            // For "MY", the query shows only prefixed rows and removes the prefix from the
            // displayed code; for example, a stored "M|SR" appears as "SR". For "SG", the filter
            // excludes every code containing "|". For other countries, the only filter is the
            // search condition.
            if (CurrentAccess.sGstCountry == "MY")
            {
                sSql = "SELECT iTax_id AS Id, REPLACE(sTaxCode, 'M|', '') AS sCode, sTaxType AS sType, sTaxDescription AS sDescription, nTaxPercent AS nPercentage FROM jalrabexTax";
                sSql += Environment.NewLine + getSearchWhere("sTaxCode LIKE 'M|%'");
            }                
            else
            {
                sSql = "SELECT iTax_id AS Id, sTaxCode AS sCode, sTaxType AS sType, sTaxDescription AS sDescription, nTaxPercent AS nPercentage FROM jalrabexTax";
                if (CurrentAccess.sGstCountry == "SG")
                    sSql += Environment.NewLine + getSearchWhere("sTaxCode NOT LIKE '%|%'");
                else
                    sSql += Environment.NewLine + getSearchWhere("");
            }
            // Rows are sorted by the stored code, including any prefix, not by the displayed code.
            sSql += Environment.NewLine + "ORDER BY sTaxCode";
            DataTable dt = JALRABEXUtility.getDataTable(sSql, false);
            FillGrdList(dt);
        }

        protected override void ReportShow()
        {
            base.ReportShow();
            // The report is built only in preview mode and only when a record is selected. A
            // CurrentId of 0 means no record is selected.
            if (!isReportPreview())
                return;
            if (CurrentId == 0)
                return;
            string sSql = "";
            if (CurrentAccess.sGstCountry == "MY")
                sSql = "SELECT REPLACE(jalrabexTax.sTaxCode, 'M|', '') AS sTaxCode, jalrabexTax.sTaxDescription, jalrabexTax.nTaxPercent, ";
            else
                sSql = "SELECT jalrabexTax.sTaxCode, jalrabexTax.sTaxDescription, jalrabexTax.nTaxPercent, ";
            sSql += "jalrabexTax.sTaxType, jalrabexChart.sChartCode, jalrabexChart.sChartDescription ";
            sSql += "FROM jalrabexTax ";
            // A left join is used so that a tax with no account, or with an account code that is
            // not in the chart, still returns its row with null chart columns.
            sSql += "LEFT OUTER JOIN jalrabexChart ON jalrabexTax.sChartCode = jalrabexChart.sChartCode ";
            sSql += "WHERE jalrabexTax.iTax_id = " + CurrentId + " ";
            LoadReportViewer(JALRABEXUtility.getDataSet(sSql, false), "dtTax", new Microsoft.Reporting.WinForms.ReportParameter[0]);
        }

        protected override void FormClear()
        {
            txtCode.Text = "";
            cboType.NullValue();
            txtDescription.Text = "";
            txtPercent.Text = "";
            cboIras.NullValue();
            cboPeppol.NullValue();
            chkSame.Checked = false;
            // chkSame has just been cleared, so this always enables the account combo again.
            cboAccount.Enabled = !chkSame.Checked;
            chkInactive.Checked = false;
            // This runs after the type is cleared, so no type is selected and every report box is
            // disabled and unchecked, unless the loaded tax is locked.
            checkTypeStatus();
            cboAccount.NullValue();
            ucAuditInfo.fillInfo("", "", "", "");
        }

        protected override bool FormShow(FormShowTypeEnum FormShowType)
        {
            switch (FormShowType)
            {
                case FormShowTypeEnum.Normal:
                    // Show entry
                    BOreg.LoadByPK(CurrentId);
                    break;
                case FormShowTypeEnum.Log:
                    JALRABEXUtility.ShowMessage("NOT_IMPLEMENT", "");
                    // Log and Import views are not supported here. Returning false tells the
                    // caller that nothing was displayed.
                    return false;
                case FormShowTypeEnum.Import:
                    JALRABEXUtility.ShowMessage("NOT_IMPLEMENT", "");
                    return false;
            }
            if (CurrentAccess.sGstCountry == "MY")
                txtCode.Text = BOreg.sTaxCode.Replace("M|","");
            else
                txtCode.Text = BOreg.sTaxCode;
            cboType.SetSelectedValue(BOreg.sTaxType);
            cboIras.SetSelectedValue(BOreg.sTaxIras);
            // A null Peppol code is turned into an empty string before the selection is set.
            cboPeppol.SetSelectedValue(BOreg.sTaxPeppol ?? "");
            txtDescription.Text = BOreg.sTaxDescription;
            txtPercent.Text = BOreg.nTaxPercent.ToString();
            cboAccount.SetSelectedValue(BOreg.sChartCode);
            chkInactive.Checked = BOreg.isTaxHidden;

            // sTaxSetting holds the JSON written by FormMoveToDataClass. Each property maps back
            // to one checkbox or combo, in the same pairing that the save uses.
            NorsaVexTaxSetting oJson = JALRABEXUtility.ConvertFromJson(BOreg.sTaxSetting);
            cboAccount.Enabled = oJson.SameChart;
            chkBox01.Checked = oJson.totStdSupply;
            chkBox02.Checked = oJson.totZeroSupply;
            chkBox03.Checked = oJson.totExemptSupply;
            chkBox05.Checked = oJson.totTaxPurchase;
            chkBox06.Checked = oJson.outputTaxDue;
            chkBox07.Checked = oJson.inputTaxRefund;
            chkBox09.Checked = oJson.totValueScheme;
            chkBL.Checked = oJson.Disallow;
            chkBox13.Checked = oJson.revenue;
            chkBox14.Checked = oJson.RCLVGChk;
            chkBox15.Checked = oJson.OVRRSChk;
            chkBox16.Checked = oJson.RedlvrMktOprLVGChk;
            chkBox17.Checked = oJson.OwnImpLVGChk;
            chkBox19.Checked = oJson.defImpPayableAmt;
            chkPG.Checked = oJson.PrescribedGoods;
            cboPGInput.SetSelectedValue(oJson.PGInput);
            cboPGOutput.SetSelectedValue(oJson.PGOutput);
            chkRC.Checked = oJson.ReverseCharge;
            cboRCInput.SetSelectedValue(oJson.RCInput);
            cboRCOutput.SetSelectedValue(oJson.RCOutput);
            chkSame.Checked = oJson.SameChart;
            // This runs after the checkboxes are set, so boxes that do not match the loaded type
            // are cleared. For example, an Output tax with Box 7 checked in its JSON would end up
            // with Box 7 unchecked. Locked taxes skip this step and keep their stored flags.
            checkTypeStatus();

            ucAuditInfo.fillInfo(BOreg.dtInsert_dt, BOreg.sInsert_id, BOreg.dtLastUpdate_dt, BOreg.sLastUpdate_id);

            return true;
        }

        public override void fillCombobox(string sType)
        {
            switch (sType)
            {
                // An empty type loads every combo. "Chart" reloads only the account list, and
                // "Tax" reloads the four paired tax lists. Each of those reloads keeps the current
                // selection.
                case "":
                    JALRABEXLoadCombo.loadCboChart(this, cboAccount, "");
                    JALRABEXLoadCombo.loadCboTax(cboPGInput, "Input");
                    JALRABEXLoadCombo.loadCboTax(cboPGOutput, "Output");
                    JALRABEXLoadCombo.loadCboTax(cboRCInput, "Input");
                    JALRABEXLoadCombo.loadCboTax(cboRCOutput, "Output");
                    break;
                case "Chart":
                    // The selected value is saved before the reload and set again afterwards. When
                    // nothing is selected, the list is simply reloaded.
                    if (cboAccount.SelectedIndex != -1)
                    { 
                        string sAccount = cboAccount.GetSelectedValueString();
                        JALRABEXLoadCombo.loadCboChart(this, cboAccount, "");
                        cboAccount.SetSelectedValue(sAccount);
                    }
                    else
                        JALRABEXLoadCombo.loadCboChart(this, cboAccount, "");
                    break;
                case "Tax":
                    if (cboPGInput.SelectedIndex != -1)
                    { 
                        string sTax = cboPGInput.GetSelectedValueString();
                        JALRABEXLoadCombo.loadCboTax(this, cboPGInput, "Input");
                        cboPGInput.SetSelectedValue(sTax);
                    }
                    else
                        JALRABEXLoadCombo.loadCboTax(this, cboPGInput, "Input");
                    if (cboPGOutput.SelectedIndex != -1)
                    { 
                        string sTax = cboPGOutput.GetSelectedValueString();
                        JALRABEXLoadCombo.loadCboTax(this, cboPGOutput, "Output");
                        cboPGOutput.SetSelectedValue(sTax);
                    }
                    else
                        JALRABEXLoadCombo.loadCboTax(this, cboPGOutput, "Output");
                    if (cboRCInput.SelectedIndex != -1)
                    { 
                        string sTax = cboRCInput.GetSelectedValueString();
                        JALRABEXLoadCombo.loadCboTax(this, cboRCInput, "Input");
                        cboRCInput.SetSelectedValue(sTax);
                    }
                    else
                        JALRABEXLoadCombo.loadCboTax(this, cboRCInput, "Input");
                    if (cboRCOutput.SelectedIndex != -1)
                    { 
                        string sTax = cboRCOutput.GetSelectedValueString();
                        JALRABEXLoadCombo.loadCboTax(this, cboRCOutput, "Output");
                        cboRCOutput.SetSelectedValue(sTax);
                    }
                    else
                        JALRABEXLoadCombo.loadCboTax(this, cboRCOutput, "Output");
                    break;
            }
        }

        public override bool gotoRecord(string sCode)
        {
            // A separate Tax object is used so the lookup by code does not disturb BOreg.
            Tax BOtax = new Tax(CurrentAccess.cnPublic);
            BOtax.sTaxCode = sCode;
            BOtax.WhereFilter = Tax.WhereFilters.sTaxCode;
            BOtax.Open(false);
            // If no row has this code, the method returns true without moving to any record.
            if (BOtax.Read())
                return gotoRecord(BOtax.iTax_id);
            else
                return true;
        }

        protected override bool FormValidate()
        {
            // The code, type and percentage are mandatory.
            if (txtCode.Text == "" || cboType.SelectedIndex == -1 || txtPercent.Text == "")
            {
                return JALRABEXUtility.ShowMessage("MANDATORY");
            }
            else if (!chkSame.Checked && cboAccount.SelectedIndex == -1)
            {
                return JALRABEXUtility.ShowMessage("MANDATORY");
            }
            else if (!JALRABEXUtility.IsNumeric(txtPercent.Text))
            {
                return JALRABEXUtility.ShowMessage("Numeric");
            }
            else
            {
                string sIras = cboIras.GetSelectedValueString();
                if (sIras != "" && Array.IndexOf<string>(CurrentAccess._IrasTaxCode, sIras) == -1)
                {
                    JALRABEXMessageBox.Show("Invalid IRAS Tax Code", "IRAS Tax Code");
                }

                // When Prescribed Goods is on, both paired taxes must be chosen and must carry the
                // same rate. For example, a 9% input with a 9% output passes, while a 9% input
                // with an 8% output is rejected.
                if (chkPG.Checked)
                {
                    if (cboPGInput.SelectedIndex == -1 || cboPGOutput.SelectedIndex == -1)
                    {
                        return JALRABEXUtility.ShowMessage("MANDATORY");
                    }
                    // tax percentages need to be the the same
                    decimal tpi = JALRABEXUtility.getTaxPercentage(cboPGInput.GetSelectedValueString());
                    decimal tpo = JALRABEXUtility.getTaxPercentage(cboPGOutput.GetSelectedValueString());
                    if (tpi != tpo)
                    {
                        return JALRABEXUtility.ShowMessage("TAX PERCENT NOT EQUAL");
                    }
                }

                string sPeppol = cboPeppol.GetSelectedValueString();
                // check if used
                if (sPeppol != "")
                {
                    string sSql = "SELECT * FROM jalrabexTax WHERE sTaxPeppol = '" + sPeppol.Replace("'", "''") + "' AND sTaxCode = '" + txtCode.Text.Replace("'", "''") + "'";
                    DataTable dt = JALRABEXUtility.getDataTable(sSql, false);
                    if (dt.Rows.Count > 1)
                    {
                        JALRABEXMessageBox.Show("The peppol tax code already used by another tax.", "Tax");
                        return false;
                    }
                }

                return true;
            }
        }

        protected override void FormMoveToDataClass()
        {
            // The insert stamp is set only while adding. In an edit, the stamp loaded from the
            // database is kept.
            if (FormState == FormStateEnum.Adding)
            {
                BOreg.dtInsert_dt = JALRABEXDate.NowFormatted();
                BOreg.sInsert_id = CurrentAccess.sUserId;
            }
            // The prefix is added only here, which mirrors the stripping in FormShow and the list
            // query. For example, "SR" is saved as "M|SR".
            if (CurrentAccess.sGstCountry == "MY")
                BOreg.sTaxCode = "M|" + txtCode.Text;
            else
                BOreg.sTaxCode = txtCode.Text;
            BOreg.sTaxType = cboType.GetSelectedValueString();
            BOreg.sTaxIras = cboIras.GetSelectedValueString();
            BOreg.sTaxPeppol = cboPeppol.GetSelectedValueString();
            BOreg.sTaxDescription = txtDescription.Text;
            BOreg.nTaxPercent = JALRABEXConvert.ToDecimal(txtPercent.Text);
            BOreg.sChartCode = cboAccount.GetSelectedValueString();
            BOreg.isTaxHidden = chkInactive.Checked;

            // always blank
            BOreg.isTaxSR = false;
            BOreg.isTaxZR = false;
            BOreg.isTaxES = false;
            BOreg.isTaxOT = false;
            BOreg.isTaxTP = false;
            BOreg.isTaxIT = false;
            BOreg.isTaxSS = false;
            BOreg.isTaxDisallow = false;

            // A new settings object is built from the controls on every save, so the stored JSON
            // always reflects the form and keeps nothing from the old setting.
            NorsaVexTaxSetting oJson = new NorsaVexTaxSetting();
            oJson.totStdSupply = chkBox01.Checked;
            oJson.totZeroSupply = chkBox02.Checked;
            oJson.totExemptSupply = chkBox03.Checked;
            oJson.totTaxPurchase = chkBox05.Checked;
            oJson.outputTaxDue = chkBox06.Checked;
            oJson.inputTaxRefund = chkBox07.Checked;
            oJson.totValueScheme = chkBox09.Checked;
            oJson.Disallow = chkBL.Checked;
            oJson.revenue = chkBox13.Checked;
            oJson.RCLVGChk = chkBox14.Checked;
            oJson.OVRRSChk = chkBox15.Checked;
            oJson.RedlvrMktOprLVGChk = chkBox16.Checked;
            oJson.OwnImpLVGChk = chkBox17.Checked;
            oJson.defImpPayableAmt = chkBox19.Checked;
            oJson.PrescribedGoods = chkPG.Checked;
            oJson.PGInput = cboPGInput.GetSelectedValueString();
            oJson.PGOutput = cboPGOutput.GetSelectedValueString();
            oJson.ReverseCharge = chkRC.Checked;
            oJson.RCInput = cboRCInput.GetSelectedValueString();
            oJson.RCOutput = cboRCOutput.GetSelectedValueString();
            oJson.SameChart = chkSame.Checked;
            BOreg.sTaxSetting = JALRABEXUtility.ConvertToJson(oJson);
            // sOtherProperties is cleared on every save.
            BOreg.sOtherProperties = "";

            BOreg.dtLastUpdate_dt = JALRABEXDate.NowFormatted();
            BOreg.sLastUpdate_id = CurrentAccess.sUserId;
        }

        protected override void ItemNew()
        {
            base.ItemNew();
            // Add mode unlocks every field. The account combo follows chkSame, so it is enabled
            // only when the tax uses its own account.
            txtCode.Enabled = true;
            cboType.Enabled = true;
            txtCode.Focus();
            cboIras.Enabled = true;
            cboPeppol.Enabled = true;
            txtDescription.Enabled = true;
            txtPercent.Enabled = true;
            grpIn.Enabled = true;
            grpOut.Enabled = true;
            cboAccount.Enabled = !chkSame.Checked;
        }

        protected override void ItemCopy()
        {
            // A copy keeps the values shown on screen but clears the audit panel, because the new
            // record has no insert or update history yet.
            base.ItemCopy();
            txtCode.Enabled = true;
            cboType.Enabled = true;
            ucAuditInfo.fillInfo("", "", "", "");
            txtCode.Focus();
            cboIras.Enabled = true;
            cboPeppol.Enabled = true;
            txtDescription.Enabled = true;
            txtPercent.Enabled = true;
            grpIn.Enabled = true;
            grpOut.Enabled = true;
            cboAccount.Enabled = !chkSame.Checked;
        }

        protected override void ItemEdit()
        {
            base.ItemEdit();
            // The code and type cannot be changed after creation. For a locked tax, the remaining
            // fields and both groups are disabled as well, so only the account and the inactive
            // flag stay editable.
            txtCode.Enabled = false;
            cboType.Enabled = false;
            txtCode.Focus();
            cboIras.Enabled = !BOreg.isTaxLock;
            cboPeppol.Enabled = !BOreg.isTaxLock;
            txtDescription.Enabled = !BOreg.isTaxLock;
            txtPercent.Enabled = !BOreg.isTaxLock;
            grpIn.Enabled = !BOreg.isTaxLock;
            grpOut.Enabled = !BOreg.isTaxLock;
            cboAccount.Enabled = !chkSame.Checked;
            // Two warnings are shown each time editing starts. Nothing here stops the edit after
            // they are closed.
            JALRABEXMessageBox.Show("Warning! Editing of Tax Code may result in errors in GST Report. NorsaVex Support Team will be unable to assist.", "Tax Registration");
            JALRABEXMessageBox.Show("By continuing, I accept responsibility for any errors.", "Tax Registration");
        }

        protected override void ItemDelete()
        {
            try
            {
                // The delete runs only if the user answers Yes.
                if (JALRABEXMessageBox.MsgboxYesNo2("Delete this " + DisplayString + "?", "Delete"))
                {
                    // check lock
                    Tax BOt = new Tax(CurrentAccess.cnPublic);
                    BOt.LoadByPK(CurrentId);
                    if (BOt.isTaxLock)
                    {
                        JALRABEXMessageBox.Show("Unable to delete system standard tax", "Tax Registration");
                        // This return comes before the token is taken, so nothing needs to be
                        // released.
                        return;
                    }
                    // The delete and its log entry run while the token is held. Afterwards the
                    // table timestamp is updated and the tax buffer is refreshed, so other screens
                    // see the change.
                    JALRABEXDataBaseToken.getDataBaseToken();
                    BOreg.DeleteByPK(CurrentId);
                    LogAdd(BOt, "Delete");
                    JALRABEXDataBaseToken.releaseDataBaseToken();
                    JALRABEXUtility.updateTableLastUpdate("jalrabexTax");
                    CurrentAccess.buffer.bfTax.Refresh();
                    base.ItemDelete();
                }
            }
            catch (Exception e)
            {
                // The token is released on any failure. This covers a failure after
                // getDataBaseToken, which would otherwise leave the token held.
                JALRABEXDataBaseToken.releaseDataBaseToken();
                JALRABEXUtility.ShowMessage(e.Message, "ItemDelete()");
            }
        }

        protected override bool ItemInsert()
        {
            try
            {
                JALRABEXDataBaseToken.getDataBaseToken();
                // A new row starts with concurrency id 1.
                BOreg.iConcurrency_id = 1;

                BOreg.Insert();
                // LogAdd reloads BOreg by its id before logging. The logged row, and LastId below,
                // therefore reflect what was stored.
                LogAdd(BOreg, "Insert");
                JALRABEXDataBaseToken.releaseDataBaseToken();
                JALRABEXUtility.updateTableLastUpdate("jalrabexTax");
                CurrentAccess.buffer.bfTax.Refresh();
                LastId = BOreg.iTax_id;
                return base.ItemInsert();
            }
            catch (Exception e)
            {
                JALRABEXDataBaseToken.releaseDataBaseToken();
                JALRABEXUtility.ShowMessage(e.Message, "ItemInsert()");
                return false;
            }
        }

        protected override bool ItemUpdate()
        {
            try
            {
                JALRABEXDataBaseToken.getDataBaseToken();
                Tax BOt = new Tax(CurrentAccess.cnPublic);
                // A fresh copy from the database is compared with the edited object. The update
                // and the log entry are skipped when nothing has changed, but the timestamp and
                // buffer refresh below still run.
                BOt.LoadByPK(BOreg.iTax_id);
                if (!JALRABEXUtility.compareDCObjSame(BOt, BOreg))
                {
                    BOreg.UpdateByPK(BOreg.iTax_id);
                    LogAdd(BOreg, "Update");
                }
                JALRABEXDataBaseToken.releaseDataBaseToken();
                JALRABEXUtility.updateTableLastUpdate("jalrabexTax");
                CurrentAccess.buffer.bfTax.Refresh();
                LastId = BOreg.iTax_id;
                return base.ItemUpdate();
            }
            catch (Exception e)
            {
                JALRABEXDataBaseToken.releaseDataBaseToken();
                JALRABEXUtility.ShowMessage(e.Message, "ItemUpdate()");
                return false;
            }
        }

        private void LogAdd(Tax BO, string sStatus)
        {
            // The comparison ignores case. Insert and Update reload the object so the log gets the
            // stored row, while Delete logs the copy loaded before the row was removed.
            if (sStatus.ToUpper() == "INSERT" || sStatus.ToUpper() == "UPDATE")
                BO.LoadByPK(BO.iTax_id);
            JALRABEXRegLog.InsertRegLog(BO.TableName, BO.sTaxCode, BO.DataSet.Tables[0], sStatus);
        }

        private void cboType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Type changes are ignored while FormDisplay is Yes. Only changes made outside that
            // state re-evaluate which boxes apply.
            if (FormDisplay == FormDisplayEnum.Yes)
                return;
            checkTypeStatus();
        }
        /// <summary>
        /// Disabling a box also unchecks it, so a disabled box can never be saved as checked.
        /// </summary>
        private void SetCheckbox(JALRABEX.Utility.ccCheckBox chk, bool enabled)
        {
            chk.Enabled = enabled;
            if (!enabled)
                chk.Checked = false;
        }
        /// <summary>
        /// In this overload, disabling a box also disables its two paired tax combos and clears
        /// them. Enabling does not turn the combos on; the caller sets them from the box's checked
        /// state.
        /// </summary>
        private void SetCheckbox(JALRABEX.Utility.ccCheckBox chk, JALRABEX.Utility.ccComboBox cboIn, JALRABEX.Utility.ccComboBox cboOut, bool enabled)
        {
            chk.Enabled = enabled;
            if (!enabled)
            {
                chk.Checked = false;
                cboIn.Enabled = false;
                cboOut.Enabled = false;
                cboIn.NullValue();
                cboOut.NullValue();
            }
        }
        private void checkTypeStatus()
        {
            // Locked taxes keep their stored flags and are never reset by a type change.
            if (BOreg.isTaxLock)
                return;
            // With no type selected, both flags are false and every box is disabled and cleared.
            // Choosing "O" allows only the output boxes; choosing "I" allows only the input boxes.
            string sType = cboType.GetSelectedValueString();
            bool bO = sType == "O";
            bool bI = sType == "I";
            SetCheckbox(chkBox01, bO);
            SetCheckbox(chkBox02, bO);
            SetCheckbox(chkBox03, bO);
            SetCheckbox(chkBox06, bO);
            SetCheckbox(chkBox13, bO);
            SetCheckbox(chkBox14, bO);
            SetCheckbox(chkBox15, bO);
            SetCheckbox(chkBox16, bO);
            SetCheckbox(chkBox17, bO);
            SetCheckbox(chkBox05, bI);
            SetCheckbox(chkBox07, bI);
            SetCheckbox(chkBox09, bI);
            SetCheckbox(chkBox19, bI);
            SetCheckbox(chkBL, bI);
            SetCheckbox(chkPG, cboPGInput, cboPGOutput, bI);
            SetCheckbox(chkRC, cboRCInput, cboRCOutput, bI);
            // The paired combos follow their checkbox. For example, with type "I", PG checked and
            // RC unchecked, the PG combos are enabled and keep their values, while the RC combos
            // are disabled and emptied.
            if (bI)
            {
                cboPGInput.Enabled = chkPG.Checked;
                cboPGOutput.Enabled = chkPG.Checked;
                if (!chkPG.Checked)
                {
                    cboPGInput.NullValue();
                    cboPGOutput.NullValue();
                }
                cboRCInput.Enabled = chkRC.Checked;
                cboRCOutput.Enabled = chkRC.Checked;
                if (!chkRC.Checked)
                {
                    cboRCInput.NullValue();
                    cboRCOutput.NullValue();
                }
            }
        }
        private void checkInputStatus(string sType)
        {
            // Boxes 5, 7, 9 and 19 can be combined with each other but not with Disallow,
            // Prescribed Goods or Reverse Charge. Checking any box in the first group clears all
            // three.
            if (sType == "05" || sType == "07" || sType == "09" || sType == "19")
            { 
                if (chkBox05.Checked || chkBox07.Checked || chkBox09.Checked || chkBox19.Checked)
                {
                    chkBL.Checked = false;
                    chkPG.Checked = false;
                    chkRC.Checked = false;
                }
            }
            else if (sType == "BL" || sType == "PG" || sType == "RC")
            {
                if (chkBL.Checked || chkPG.Checked || chkRC.Checked)
                {
                    chkBox05.Checked = false;
                    chkBox07.Checked = false;
                    chkBox09.Checked = false;
                    chkBox19.Checked = false;
                }
                if (sType == "BL" && chkBL.Checked)
                { 
                    chkPG.Checked = false;
                    chkRC.Checked = false;
                }
                else if (sType == "PG" && chkPG.Checked) 
                {
                    chkBL.Checked = false;
                    chkRC.Checked = false;
                }
                else if (sType == "RC" && chkRC.Checked) 
                {
                    chkBL.Checked = false;
                    chkPG.Checked = false;
                }
            }
            // This runs for every click. The combos are enabled only for whichever of PG or RC is
            // still checked, and are emptied when their box is off.
            cboPGInput.Enabled = chkPG.Checked;
            cboPGOutput.Enabled = chkPG.Checked;
            if (!chkPG.Checked)
            { 
                cboPGInput.NullValue();
                cboPGOutput.NullValue();
            }
            cboRCInput.Enabled = chkRC.Checked;
            cboRCOutput.Enabled = chkRC.Checked;
            if (!chkRC.Checked)
            { 
                cboRCInput.NullValue();
                cboRCOutput.NullValue();
            }
        }
        /// <summary>
        /// This returns the inner text of the first element named sTag in sXml. A parse error, or a
        /// tag that is not found, makes rootnode.InnerText throw, and the catch turns that into an
        /// empty string.
        /// </summary>
        private string getOtherProperties(string sXml, string sTag)
        {
            try
            {
                XmlDocument xmldoc = new XmlDocument();
                xmldoc.LoadXml(sXml);
                XmlNode rootnode = xmldoc.GetElementsByTagName(sTag)[0];
                return rootnode.InnerText;
            }
            catch
            {
                return "";
            }
        }

        private void chkSame_Click(object sender, EventArgs e)
        {
            cboAccount.Enabled = !chkSame.Checked;
            // Using the principal account clears any chosen account, so none is saved.
            if (chkSame.Checked)
                cboAccount.SelectedIndex = -1;
        }

        private void chkBox05_Click(object sender, EventArgs e)
        {
            // Each box's click handler passes its own key to checkInputStatus. The exclusivity
            // rules are then applied based on which box was clicked.
            checkInputStatus("05");
        }

        private void chkBox07_Click(object sender, EventArgs e)
        {
            checkInputStatus("07");
        }

        private void chkBox09_Click(object sender, EventArgs e)
        {
            checkInputStatus("09");
        }

        private void chkBox19_Click(object sender, EventArgs e)
        {
            checkInputStatus("19");
        }

        private void chkBL_Click(object sender, EventArgs e)
        {
            checkInputStatus("BL");
        }

        private void chkPG_Click(object sender, EventArgs e)
        {
            checkInputStatus("PG");
        }

        private void chkRC_Click(object sender, EventArgs e)
        {
            checkInputStatus("RC");
        }
    }
}
