/*
 * Edits sales leads in a WinForms form built on the shared base form, whose overridden hooks list,
 * show, clear, validate and save records. One business object, BOreg, carries one lead: FormShow
 * loads it by CurrentId and copies its fields, notes and tasks into the controls and the two
 * grids, while FormMoveToDataClass copies the controls and grid rows back into it. ItemInsert,
 * ItemUpdate and ItemDelete then write BOreg between taking and releasing a database token, which
 * is released on success and in the catch block. Choosing a company reloads the address, quotation
 * and invoice lists that depend on it.
 */
using JALRABEX.Utility;
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;
using JALRABEX.BusinessLayer;
using JALRABEX.BusinessLogic;
using JALRABEX.Utility.DataGridViewCustomColumn;

namespace JALRABEX.WinApp.frmCRM
{
    public partial class frmLeads : JALRABEX.WinApp.JALRABEXFormBase
    {
        /// <summary>
        /// The one business object every override shares: it holds the lead being shown or edited,
        /// plus its notes and tasks lists, and is created in FormInit.
        /// </summary>
        LeadsBL BOreg;

        public frmLeads()
        {
            InitializeComponent();
        }

        private void frmLeads_Load(object sender, EventArgs e)
        {
            // The wait cursor covers both setup steps and is reset only after InitialiseFormBase
            // returns.
            this.Cursor = Cursors.WaitCursor;

            // FormInit runs first so BOreg, DisplayString and UpdateString are already set when
            // the base form is initialised.
            FormInit();

            InitialiseFormBase("LeadsReg"
                            , "" //FORM_PRINT_CODE
                            , FormReportTypeEnum.None//ReportType
                            , false //isUseExcelPasteToDataGridview
                            , false //isVisibleLogButton
                            , true //isVisibleLogGridView
                            , false //isVisibleImportToDataGridViewButton
                            , true //isVisibleExportToDataGridViewButton
                            , ""
                            );

            this.Cursor = Cursors.Default;

        }

        private void frmLeads_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The designer can raise FormClosing, so the menu call is skipped there.
            if (this.DesignMode) return;
            // Passes this form's Name to the main menu when the form closes.
            CurrentApp.fMenu.MenuTextStatus(this.Name);
            return;
        }


        #region " Form-Define Function... "

        private void FormInit()
        {
            // Bound to the shared public connection; the note and task readers in FormShow use the
            // same connection.
            BOreg = new LeadsBL(CurrentAccess.cnPublic);
            DisplayString = "Leads";
            UpdateString = "Leads";

            return;
        }

        protected override void LoadTransationGridList()
        {
            string sQry;

            // The inner select renames columns to Id, sName, sCompany and sStatus and is wrapped
            // as derived table a, so the clause from getSearchWhere is appended after it and
            // applies to those outer names.
            sQry = "SELECT Id, sName, sCompany, sStatus FROM (";
            sQry += Environment.NewLine + "SELECT iLeads_id AS Id, a.sLeadsName AS sName, b.sBPName AS sCompany, a.sLeadsStatus AS sStatus";
            sQry += Environment.NewLine + "FROM jalrabexLeads a";
            // The LEFT OUTER JOIN keeps leads that have no matching business partner, which then
            // show an empty sCompany. COLLATE DATABASE_DEFAULT on both sides lets codes stored
            // with different collations be compared.
            sQry += Environment.NewLine + "LEFT OUTER JOIN jalrabexBP b ON a.sBPCode COLLATE DATABASE_DEFAULT = b.sBPCode COLLATE DATABASE_DEFAULT";
            // The company code is put into the SQL text with each single quote doubled, so a code
            // such as O'Neil becomes O''Neil inside the literal. Appending "" turns a null code
            // into an empty string.
            sQry += Environment.NewLine + "WHERE a.sCompanyCode = N'" + (CurrentAccess.sCompanyCode + "").Replace("'", "''") + "'";
            sQry += Environment.NewLine + ") a"; 
            sQry += Environment.NewLine + getSearchWhere("");
            // Highest Id is listed first.
            sQry += Environment.NewLine + "ORDER BY Id DESC";

            DataTable dt;
            dt = JALRABEXUtility.getDataTable(sQry, false);

            FillGrdList(dt);
        }

        protected override void FormClear()
        {

            this.txtName.Text = "";
            // New leads default to the current date and time for both the lead date and the close
            // date.
            this.dtpDate.Value = DateTime.Now;
            JALRABEXCombobox.SetSelectedValue(this.cboStatus, "");
            // Company is cleared before address, the same order FormShow uses for company and
            // address.
            JALRABEXCombobox.SetSelectedValue(this.cboCompany, "");
            JALRABEXCombobox.SetSelectedValue(this.cboAddress, "");
            JALRABEXCombobox.SetSelectedValue(this.cboEmployee, "");
            JALRABEXCombobox.SetSelectedValue(this.cboCampaign, "");
            this.txtRemark.Text = "";
            // Amount starts as "0.00" to match the #,##0.00 text that txtAmount_Validated and
            // FormShow produce.
            this.txtAmount.Text = "0.00";
            this.txtPercent.Text = "0";
            this.dtpClose.Value = DateTime.Now;
            this.chkClose.Checked = false;

            this.grdNotes.Rows.Clear();
            this.grdTask.Rows.Clear();

            this.ucAuditInfo.fillInfo("", "", "", "");
        }

        protected override bool FormShow(FormShowTypeEnum FormShowType)
        {
            switch (FormShowType)
            {
                case FormShowTypeEnum.Normal:
                    // Only the Normal case reloads BOreg from the database; any other value not
                    // listed below falls through and fills the form from whatever BOreg already
                    // holds.
                    BOreg.LoadByPK(CurrentId);
                    break;
                case FormShowTypeEnum.Log:
                case FormShowTypeEnum.Import:
                    // Log and Import views are refused here, and returning false reports that
                    // nothing was shown.
                    JALRABEXUtility.ShowMessage("NOT_IMPLEMENT");
                    return false;
            }

            this.txtName.Text = BOreg.sLeadsName;
            this.dtpDate.Value = JALRABEXConvert.ToDateTime(BOreg.dtLeadsDate);
            JALRABEXCombobox.SetSelectedValue(this.cboStatus, BOreg.sLeadsStatus);
            // The company is set before the address because selecting a company raises
            // cboCompany_SelectedIndexChanged, which fills cboAddress for that company; the
            // address value can only be selected once that list exists.
            JALRABEXCombobox.SetSelectedValue(this.cboCompany, BOreg.sBPCode);
            JALRABEXCombobox.SetSelectedValue(this.cboAddress, BOreg.sBPLocationCode);
            JALRABEXCombobox.SetSelectedValue(this.cboEmployee, BOreg.sEmployeeCode);
            JALRABEXCombobox.SetSelectedValue(this.cboCampaign, BOreg.sCampaignCode);
            this.txtRemark.Text = BOreg.sLeadsRemark;
            // Shown with thousands separators and two decimals, e.g. 1234.5 becomes "1,234.50"
            // where the current culture uses comma and point.
            this.txtAmount.Text = BOreg.nLeadsAmount.ToString("#,##0.00");
            this.txtPercent.Text = BOreg.nLeadsPercent.ToString();
            this.chkClose.Checked = BOreg.isLeadClosed;
            this.dtpClose.Value = JALRABEXConvert.ToDateTime(BOreg.dtLeadsClose);
            // The close date can be edited only when the lead is marked closed.
            this.dtpClose.Enabled = this.chkClose.Checked;

            //notes
            this.grdNotes.Rows.Clear();
            LeadsNote notes = new LeadsNote(CurrentAccess.cnPublic);
            notes.WhereFilter = LeadsNoteDC.WhereFilters.ISCDWhereCustom;
            // Notes are found by the lead's text id, not by iLeads_id, with single quotes doubled
            // in the filter.
            notes.VALNOLIAWhereCustom = " WHERE sLeadsId = '" + (BOreg.sLeadsId + "").Replace("'", "''") + "' ";
            notes.Open(false);

            while (notes.Read())
            {
                int idx = this.grdNotes.Rows.Add();

                // Dates go into the grid as yyyy-MM-dd text; FormMoveToDataClass parses the cell
                // back and writes the same format.
                this.grdNotes.Rows[idx].Cells["cNoteDate"].Value = JALRABEXConvert.ToDateTime(notes.dtNoteDate).ToString("yyyy-MM-dd");
                JALRABEXCombobox.SetSelectedValue((ccComboBoxCell)this.grdNotes.Rows[idx].Cells["cNoteEmp"], notes.sNoteEmployee);
                JALRABEXCombobox.SetSelectedValue((ccComboBoxCell)this.grdNotes.Rows[idx].Cells["cNoteType"], notes.sNoteType);
                this.grdNotes.Rows[idx].Cells["cNoteContact"].Value = notes.sNoteContact;
                this.grdNotes.Rows[idx].Cells["cNoteDescription"].Value = notes.sNoteDescription;
                this.grdNotes.Rows[idx].Cells["cNoteUser"].Value = notes.sInsert_id;
                // The creation date is kept in a visible read-only column so it can be saved back
                // unchanged.
                this.grdNotes.Rows[idx].Cells["cNoteCDate"].Value = notes.dtInsert_dt;
            }

            //tasks
            this.grdTask.Rows.Clear();
            LeadsTask tasks = new LeadsTask(CurrentAccess.cnPublic);
            tasks.WhereFilter = LeadsTaskDC.WhereFilters.VALNOLIAWhereCustom;
            // Tasks use the same sLeadsId filter as notes.
            tasks.VALNOLIAWhereCustom = " WHERE sLeadsId = '" + (BOreg.sLeadsId + "").Replace("'", "''") + "' ";
            tasks.Open(false);

            while (tasks.Read())
            {
                int idx = this.grdTask.Rows.Add();

                this.grdTask.Rows[idx].Cells["cTaskDate"].Value = JALRABEXConvert.ToDateTime(tasks.dtTaskDate).ToString("yyyy-MM-dd");
                this.grdTask.Rows[idx].Cells["cTaskDescription"].Value = tasks.sTaskDescription;
                this.grdTask.Rows[idx].Cells["cTaskDue"].Value = JALRABEXConvert.ToDateTime(tasks.dtTaskDue).ToString("yyyy-MM-dd");
                JALRABEXCombobox.SetSelectedValue((ccComboBoxCell)this.grdTask.Rows[idx].Cells["cTaskEmp"], tasks.sTaskEmployee);
                this.grdTask.Rows[idx].Cells["cTaskClosed"].Value = tasks.isTaskClosed;
                this.grdTask.Rows[idx].Cells["cTaskUser"].Value = tasks.sInsert_id;
                // The task grid has no created-date column, so the creation time rides in the Tag
                // of the Created By cell; FormMoveToDataClass reads it back from that Tag so the
                // stamp survives a save.
                this.grdTask.Rows[idx].Cells["cTaskUser"].Tag = tasks.dtInsert_dt;
            }

            //done
            this.ucAuditInfo.fillInfo(BOreg.dtInsert_dt, BOreg.sInsert_id, BOreg.dtLastUpdate_dt, BOreg.sLastUpdate_id);

            return true;
        }

        public override void fillCombobox(string sType)
        {
            string sVal;

            switch (sType)
            {
                // The empty type loads every list on the form except cboAddress, cboQuo and
                // cboInv, which are filled per company in cboCompany_SelectedIndexChanged.
                case "":
                    JALRABEXLoadCombo.loadCboBP(this, cboCompany);
                    JALRABEXLoadCombo.loadCboEmployee(this, cboEmployee);
                    JALRABEXLoadCombo.loadCboCampaign(this, cboCampaign);
                    JALRABEXLoadCombo.loadCboLeadsStatus(this, cboStatus);
                    JALRABEXLoadCombo.loadCboNoteType(this, (ccComboBoxColumn)this.grdNotes.Columns["cNoteType"]);
                    JALRABEXLoadCombo.loadCboEmployee(this, (ccComboBoxColumn)this.grdNotes.Columns["cNoteEmp"]);
                    JALRABEXLoadCombo.loadCboEmployee(this, (ccComboBoxColumn)this.grdTask.Columns["cTaskEmp"]);
                    break;
                case "BP":
                    // Each named refresh reads the selected value, reloads the list and selects
                    // that value again, so an open record keeps its choice; with nothing selected
                    // the list is just reloaded. Any type not listed does nothing.
                    if (this.cboCompany.SelectedIndex != -1)
                    {
                        sVal = JALRABEXCombobox.GetSelectedValueString(this.cboCompany);

                        JALRABEXLoadCombo.loadCboBP(this, cboCompany);
                        JALRABEXCombobox.SetSelectedValue(this.cboCompany, sVal);
                    }
                    else
                        JALRABEXLoadCombo.loadCboBP(this, cboCompany);
                    break;
                case "Employee":
                    if (this.cboEmployee.SelectedIndex != -1)
                    {
                        sVal = JALRABEXCombobox.GetSelectedValueString(this.cboEmployee);

                        JALRABEXLoadCombo.loadCboEmployee(this, cboEmployee);
                        JALRABEXCombobox.SetSelectedValue(this.cboEmployee, sVal);
                    }
                    else
                        JALRABEXLoadCombo.loadCboEmployee(this, cboEmployee);

                    // Employee lists also feed the note and task grid columns, so those are
                    // reloaded with the main combobox.
                    JALRABEXLoadCombo.loadCboEmployee(this, (ccComboBoxColumn)this.grdNotes.Columns["cNoteEmp"]);
                    JALRABEXLoadCombo.loadCboEmployee(this, (ccComboBoxColumn)this.grdTask.Columns["cTaskEmp"]);
                    break;
                case "Campaign":
                    if (this.cboCampaign.SelectedIndex != -1)
                    {
                        sVal = JALRABEXCombobox.GetSelectedValueString(this.cboCampaign);

                        JALRABEXLoadCombo.loadCboCampaign(this, cboCampaign);
                        JALRABEXCombobox.SetSelectedValue(this.cboCampaign, sVal);
                    }
                    else
                        JALRABEXLoadCombo.loadCboCampaign(this, cboCampaign);
                    break;
                case "LeadsStatus":
                    if (this.cboStatus.SelectedIndex != -1)
                    {
                        sVal = JALRABEXCombobox.GetSelectedValueString(this.cboStatus);

                        JALRABEXLoadCombo.loadCboLeadsStatus(this, cboStatus);
                        JALRABEXCombobox.SetSelectedValue(this.cboStatus, sVal);
                    }
                    else
                        JALRABEXLoadCombo.loadCboLeadsStatus(this, cboStatus);
                    break;
                case "NoteType":
                    JALRABEXLoadCombo.loadCboNoteType(this, (ccComboBoxColumn)this.grdNotes.Columns["cNoteType"]);
                    break;
            }
            return;
        }

        protected override bool FormValidate()
        {
            // The name is the only mandatory field; a name of only spaces counts as empty.
            if (this.txtName.Text.Trim() == "")
                return JALRABEXUtility.ShowMessage("MANDATORY");

            return true;
        }

        protected override void FormMoveToDataClass()
        {
            // Every save stamps the last-update time and user, whether adding or editing.
            BOreg.dtLastUpdate_dt = JALRABEXDate.NowFormatted();
            BOreg.sLastUpdate_id = CurrentAccess.sUserId;

            // Insert stamps are set only when adding, so an edited lead keeps its original creator
            // and insert time.
            if (FormState == FormStateEnum.Adding)
            {
                BOreg.dtInsert_dt = BOreg.dtLastUpdate_dt;
                BOreg.sInsert_id = BOreg.sLastUpdate_id;

                BOreg.sLeadsId = DateTime.UtcNow.ToString("yyyyMMddHHmmssf");
            }


            // The company code comes from the current login, not from any control on the form.
            BOreg.sCompanyCode = CurrentAccess.sCompanyCode;
            BOreg.sLeadsName = this.txtName.Text.Trim();
            BOreg.dtLeadsDate = JALRABEXDate.DateToDBString(this.dtpDate.Value);
            BOreg.sLeadsStatus = JALRABEXCombobox.GetSelectedValueString(this.cboStatus);
            BOreg.sBPCode = JALRABEXCombobox.GetSelectedValueString(this.cboCompany);
            BOreg.sBPLocationCode = JALRABEXCombobox.GetSelectedValueString(this.cboAddress);
            BOreg.sEmployeeCode = JALRABEXCombobox.GetSelectedValueString(this.cboEmployee);
            BOreg.sCampaignCode = JALRABEXCombobox.GetSelectedValueString(this.cboCampaign);
            BOreg.sLeadsRemark = this.txtRemark.Text.Trim();
            BOreg.nLeadsAmount = JALRABEXConvert.ToDecimal(this.txtAmount.Text);
            // txtPercent_TextChanged has already limited the text to 0 through 100.
            BOreg.nLeadsPercent = JALRABEXConvert.ToInt32(this.txtPercent.Text);
            BOreg.dtLeadsClose = JALRABEXDate.DateToDBString(this.dtpClose.Value);
            BOreg.isLeadClosed = this.chkClose.Checked;

            //notes
            BOreg.notes.Clear();
            foreach (DataGridViewRow r in this.grdNotes.Rows)
            {
                // Skips the blank placeholder row the grid shows for entering a new line.
                if (r.IsNewRow)
                    continue;

                LeadsNote n = new LeadsNote(CurrentAccess.cnPublic);

                n.dtNoteDate = JALRABEXConvert.ToDateTime(r.Cells["cNoteDate"].Value).ToString("yyyy-MM-dd");
                n.sNoteEmployee = JALRABEXCombobox.GetSelectedValueString((ccComboBoxCell)r.Cells["cNoteEmp"]);
                n.sNoteType = JALRABEXCombobox.GetSelectedValueString((ccComboBoxCell)r.Cells["cNoteType"]);
                // Appending "" turns an empty cell's null value into an empty string.
                n.sNoteContact = r.Cells["cNoteContact"].Value + "";
                n.sNoteDescription = r.Cells["cNoteDescription"].Value + "";
                n.sInsert_id = r.Cells["cNoteUser"].Value + "";
                // Carries the original creator and creation date from the read-only columns back
                // into the note.
                n.dtInsert_dt = r.Cells["cNoteCDate"].Value + "";

                BOreg.notes.Add(n);
            }

            //tasks
            BOreg.tasks.Clear();
            foreach (DataGridViewRow r in this.grdTask.Rows)
            {
                if (r.IsNewRow)
                    continue;

                LeadsTask n = new LeadsTask(CurrentAccess.cnPublic);

                n.dtTaskDate = JALRABEXConvert.ToDateTime(r.Cells["cTaskDate"].Value).ToString("yyyy-MM-dd");
                n.sTaskDescription = r.Cells["cTaskDescription"].Value + "";
                n.dtTaskDue = JALRABEXConvert.ToDateTime(r.Cells["cTaskDue"].Value).ToString("yyyy-MM-dd");
                n.sTaskEmployee = JALRABEXCombobox.GetSelectedValueString((ccComboBoxCell)r.Cells["cTaskEmp"]);
                // Task status is always written as an empty string; only the Closed check box is
                // saved.
                n.sTaskStatus = "";
                n.isTaskClosed = JALRABEXConvert.ToBoolean(r.Cells["cTaskClosed"].Value);
                n.sInsert_id = r.Cells["cTaskUser"].Value + "";
                // Reads the creation time FormShow stored in the Tag of the Created By cell.
                n.dtInsert_dt = r.Cells["cTaskUser"].Tag + "";

                BOreg.tasks.Add(n);
            }


        }

        protected override void ItemNew()
        {
            base.ItemNew();
            // Focus goes to the name, the one field FormValidate requires.
            this.txtName.Focus();
        }

        protected override void ItemCopy()
        {
            base.ItemCopy();
            // A copy keeps every field, note and task of the source lead except the name and the
            // audit panel, which are blanked so the new record starts without the source's stamps.
            this.txtName.Text = "";
            this.txtName.Focus();
            this.ucAuditInfo.fillInfo("", "", "", "");
        }

        protected override void ItemEdit()
        {
            base.ItemEdit();
            this.txtName.Focus();
        }

        protected override void ItemDelete()
        {
            try
            {
                // Nothing is deleted unless the user answers yes.
                if (JALRABEXMessageBox.MsgboxYesNo2("Delete this " + DisplayString + "?", "Delete"))
                {
                    // The token is taken before tranDelete and released right after; the catch
                    // block releases it too.
                    JALRABEXDataBaseToken.getDataBaseToken();

                    BOreg.tranDelete();

                    JALRABEXDataBaseToken.releaseDataBaseToken();

                    // Records that the jalrabexLeads table changed, after the token is released.
                    JALRABEXUtility.updateTableLastUpdate("jalrabexLeads");

                    // The base delete step runs only after tranDelete returned without an
                    // exception.
                    base.ItemDelete();
                }
            }
            catch (Exception exc)
            {
                JALRABEXDataBaseToken.releaseDataBaseToken();

                JALRABEXUtility.ShowMessage(exc.Message, "ItemDelete()");
            }
        }

        protected override bool ItemInsert()
        {
            try
            {
                JALRABEXDataBaseToken.getDataBaseToken();

                // The text id is built from local time as year, month, day, hour, minute, second
                // and tenths of a second, 15 digits in all; notes and tasks are looked up by this
                // value.
                BOreg.sLeadsId = DateTime.Now.ToString("yyyyMMddHHmmssf");
                // A new record starts at concurrency value 1.
                BOreg.iConcurrency_id = 1;

                BOreg.tranInsert();

                // Logging runs while the token is still held, after the insert has been written.
                LogAdd(BOreg, "Insert");

                JALRABEXDataBaseToken.releaseDataBaseToken();

                // LogAdd has just reloaded BOreg by its key, so iLeads_id holds the stored
                // record's number.
                LastId = BOreg.iLeads_id;

                return base.ItemInsert();
            }
            catch (Exception exc)
            {
                JALRABEXDataBaseToken.releaseDataBaseToken();

                JALRABEXUtility.ShowMessage(exc.Message, "ItemInsert()");
                // On any failure the token is released, the message is shown and false is
                // returned, so the base insert step is not run.
                return false;
            }
        }

        protected override bool ItemUpdate()
        {
            try
            {
                JALRABEXDataBaseToken.getDataBaseToken();

                BOreg.tranUpdate();

                // The same reload and log as after an insert, recorded as "Update".
                LogAdd(BOreg, "Update");

                JALRABEXDataBaseToken.releaseDataBaseToken();

                LastId = BOreg.iLeads_id;

                return base.ItemUpdate();
            }
            catch (Exception exc)
            {
                JALRABEXDataBaseToken.releaseDataBaseToken();

                JALRABEXUtility.ShowMessage(exc.Message, "ItemUpdate()");
                return false;
            }

        }

        private void LogAdd(Leads BO, string sStatus)
        {
            // The status is compared upper-cased, so "Insert" and "INSERT" both trigger the
            // reload; the reload makes the logged table reflect the row as stored, not as typed.
            if (sStatus.ToUpper() == "INSERT" || sStatus.ToUpper() == "UPDATE")
                BO.LoadByPK(BO.iLeads_id);
            // The log entry is keyed by table name and the lead's text id and carries the first
            // table of the loaded data set.
            JALRABEXRegLog.InsertRegLog(BO.TableName, BO.sLeadsId, BO.DataSet.Tables[0], sStatus);
        }

        private void cboCompany_SelectedIndexChanged(object sender, EventArgs e)
        {
            string sCode;

            // With no company selected, the address, quotation and invoice lists are emptied so
            // nothing from an earlier company remains.
            if (this.cboCompany.SelectedIndex == -1)
            {
                this.cboAddress.Items.Clear();
                this.cboQuo.Items.Clear();
                this.cboInv.Items.Clear();
            }
            else
            {
                sCode = JALRABEXCombobox.GetSelectedValueString(this.cboCompany);

                // All three dependent lists are reloaded from the selected company's code.
                JALRABEXLoadCombo.loadCboBPLocation(cboAddress, sCode);
                JALRABEXLoadCombo.loadCboQuotation(cboQuo, sCode);
                JALRABEXLoadCombo.loadCboInvoice(cboInv, sCode);
            }
        }

        private void txtAmount_Validated(object sender, EventArgs e)
        {
            // Runs after the amount box loses focus and reformats what was typed, e.g. "1234.5"
            // becomes "1,234.50" where the current culture uses comma and point.
            decimal val = JALRABEXConvert.ToDecimal(this.txtAmount.Text);
            this.txtAmount.Text = val.ToString("#,##0.00");
        }

        private void txtPercent_TextChanged(object sender, EventArgs e)
        {
            // Keeps the chance between 0 and 100: "150" becomes 100 and "-5" becomes 0. The text
            // is rewritten only when clamping changed the value, so the rewrite's own TextChanged
            // finds nothing to change.
            int val = JALRABEXConvert.ToInt32(this.txtPercent.Text);
            int orig = val;
            if (val < 0)
                val = 0;
            else if (val > 100)
                val = 100;

            if (val != orig)
                this.txtPercent.Text = val.ToString();
        }

        private void chkClose_Click(object sender, EventArgs e)
        {
        }

        #endregion
    }
}
