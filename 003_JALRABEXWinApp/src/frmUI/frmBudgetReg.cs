/*
 * Budget registration screen: a header (budget code, period, month count, job) and a grid with one
 * row per account and twelve monthly amounts. The base form drives the steps: FormShow loads a
 * stored budget into the controls, and FormValidate and FormMoveToDataClass copy the controls into
 * the shared BOreg and lstDtl. ItemInsert and ItemUpdate then write those in one transaction.
 * Whatever is selected in cboMonth sets how many month columns are editable; later columns are
 * locked and set to zero. Grid handlers use FormDisplay and FormValueChange so that values written
 * by code are not counted as user edits.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using JALRABEX.BusinessLayer;
using JALRABEX.Utility;
using JALRABEX.Utility.DataGridViewCustomColumn;

namespace JALRABEX.WinApp.frmUI {
    public partial class frmBudgetReg : JALRABEXFormBase {

        /// <summary>
        /// Header record shared by show, move, insert, update and delete; FormShow and ItemDelete
        /// reload it by CurrentId, and FormMoveToDataClass overwrites its fields from the controls.
        /// </summary>
        private Budget BOreg;
        /// <summary>
        /// Detail rows built from the grid by FormMoveToDataClass; ItemInsert and ItemUpdate insert
        /// each of them, and isInfoModified compares them with the stored rows.
        /// </summary>
        private List<BudgetDtl> lstDtl;


        public frmBudgetReg() {
            InitializeComponent();
        }

        /// <summary>
        /// When the licence is not the enhanced version, a message is shown and Close is queued
        /// with BeginInvoke, so it runs after Load returns and the setup below still executes
        /// first.
        /// </summary>
        private void Form_Load(object sender, EventArgs e) {
            if (!JALRABEXLicenseClient.LicenseData.isEnhancedVersion) {
                MessageBox.Show("This is Enhanced Version module.");
                BeginInvoke((MethodInvoker)(() => {
                    Close();
                }));
            }
            this.Cursor = Cursors.WaitCursor;
            FormInit();
            InitialiseFormBase("BudgetReg", "", FormReportTypeEnum.None, false, false, true, false, true, "");
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Creates the header object and an empty detail list, fills cboMonth with values 1 to 12
        /// and selects 1, then loads the category choices.
        /// </summary>
        private void FormInit() {
            BOreg = new Budget(CurrentAccess.cnPublic);
            lstDtl = new List<BudgetDtl>();

            // Each item pairs a numeric value with its text; GetSelectedValue(cboMonth) returns
            // that number, which is used as the count of editable month columns.
            cboMonth.Items.Add(new JALRABEXListItem(1, "1"));
            cboMonth.Items.Add(new JALRABEXListItem(2, "2"));
            cboMonth.Items.Add(new JALRABEXListItem(3, "3"));
            cboMonth.Items.Add(new JALRABEXListItem(4, "4"));
            cboMonth.Items.Add(new JALRABEXListItem(5, "5"));
            cboMonth.Items.Add(new JALRABEXListItem(6, "6"));
            cboMonth.Items.Add(new JALRABEXListItem(7, "7"));
            cboMonth.Items.Add(new JALRABEXListItem(8, "8"));
            cboMonth.Items.Add(new JALRABEXListItem(9, "9"));
            cboMonth.Items.Add(new JALRABEXListItem(10, "10"));
            cboMonth.Items.Add(new JALRABEXListItem(11, "11"));
            cboMonth.Items.Add(new JALRABEXListItem(12, "12"));
            JALRABEXCombobox.SetSelectedValue(cboMonth, 1);


            JALRABEXLoadCombo.loadCboCategory(cboCategory);

            DisplayString = "Budget Registration";
            UpdateString = "";
        }

        /// <summary>
        /// Builds the list query with Id, Code and Period, where Period is the stored period, " - "
        /// and the job code; ISNULL turns a missing job into an empty string so the period text is
        /// still produced.
        /// </summary>
        protected override void LoadTransationGridList() {
            string sTable = "";
            string sQuery = "SELECT Id, Code, Period FROM (";
            // Single quotes in the company code are doubled so the value stays inside the SQL
            // string literal.
            sQuery += Environment.NewLine + "SELECT iBudget_id AS Id, sBudgetCode AS Code, sBudgetPeriod + ' - ' + ISNULL(sJobCode, '') AS Period FROM jalrabexBudget" +
                      " WHERE sCompanyCode = '" + (CurrentAccess.sCompanyCode + "").Replace("'", "''") + "'";
            sQuery += Environment.NewLine + ") a";
            // The inner select sits in a subquery aliased a, so the search clause added here can
            // refer to the computed Code and Period column names.
            sQuery += Environment.NewLine + getSearchWhere(sTable);
            sQuery += Environment.NewLine + "ORDER BY Code";

            DataSet ds = JALRABEXUtility.getDataSet(sQuery, false);
            // One width for each selected column, in order: 0 for Id, 100 for Code, 0 for Period.
            var iWidths = new List<int>();
            iWidths.Add(0);
            iWidths.Add(100);
            iWidths.Add(0);
            FillGrdList(ds, iWidths);
        }

        protected override void ReportShow() {
            base.ReportShow();
        }

        /// <summary>
        /// Blanks the budget and job, sets the period to now and the month count to 1, clears the
        /// audit panel, then leaves only month 1 editable and zeroes months 2 to 12 in any rows
        /// still in the grid.
        /// </summary>
        protected override void FormClear() {
            JALRABEXCombobox.NullValue(cboBudget);
            dtpPeriod.Value = JALRABEXDate.Now();
            dtpPeriod.CustomFormat = "MMMM, yyyy";
            dtpPeriod.Format = DateTimePickerFormat.Custom;
            JALRABEXCombobox.SetSelectedValue(cboMonth, 1);
            JALRABEXCombobox.NullValue(cboJob);
            ucAuditInfo.fillInfo("", "", "", "");
            setGridColumnReadOnly(1);
        }

        /// <summary>
        /// Normal reloads the header by CurrentId; Log and Import show a message and return false
        /// before any control is touched.
        /// </summary>
        protected override bool FormShow(FormShowTypeEnum FormShowType) {
            switch (FormShowType) {
                case FormShowTypeEnum.Normal:
                    BOreg.LoadByPK(CurrentId);
                    break;
                case FormShowTypeEnum.Log:
                    JALRABEXUtility.ShowMessage("NOT_IMPLEMENT", "");
                    return false;
                case FormShowTypeEnum.Import:
                    JALRABEXUtility.ShowMessage("NOT_IMPLEMENT", "");
                    return false;
            }
            
            JALRABEXCombobox.SetSelectedValue(cboBudget, BOreg.sBudgetCode);
            // Appending "/01" to the stored "yyyy/MM" period supplies a day, so the value can be
            // read as a full date for the picker.
            dtpPeriod.Value = JALRABEXDate.StirngToDate(BOreg.sBudgetPeriod + "/01");
            dtpPeriod.CustomFormat = "MMMM, yyyy";
            dtpPeriod.Format = DateTimePickerFormat.Custom;
            JALRABEXCombobox.SetSelectedValue(cboMonth, BOreg.iBudgetMonth);
            JALRABEXCombobox.SetSelectedValue(cboJob, BOreg.sJobCode);
            ucAuditInfo.fillInfo(BOreg.dtInsert_dt, BOreg.sInsert_id, BOreg.dtLastUpdate_dt, BOreg.sLastUpdate_id);

            // Rebuilds the grid from the stored detail rows of this budget in sChartCode order,
            // showing each amount in the company currency format.
            grdDetail.Rows.Clear();
            BudgetDtl oDtl = new BudgetDtl(CurrentAccess.cnPublic);
            oDtl.iBudget_id = BOreg.iBudget_id;
            oDtl.WhereFilter = BudgetDtl.WhereFilters.iBudget_id;
            oDtl.OrderByFilter = BudgetDtl.OrderByFilters.None;
            oDtl.VALNOLIAOrderByCustom = "sChartCode";
            oDtl.Open(false);
            while (oDtl.Read()) {
                int iRow = grdDetail.Rows.Add();
                JALRABEXCombobox.SetSelectedValue((ccComboBoxCell)grdDetail.Rows[iRow].Cells["DetailAccount"], oDtl.sChartCode);
                grdDetail.Rows[iRow].Cells["DetailMonth01"].Value = JALRABEXUtility.convertAmountToCurrencyFormat(CurrentAccess.sCompanyCurrency, oDtl.nBudgetAmt01);
                grdDetail.Rows[iRow].Cells["DetailMonth02"].Value = JALRABEXUtility.convertAmountToCurrencyFormat(CurrentAccess.sCompanyCurrency, oDtl.nBudgetAmt02);
                grdDetail.Rows[iRow].Cells["DetailMonth03"].Value = JALRABEXUtility.convertAmountToCurrencyFormat(CurrentAccess.sCompanyCurrency, oDtl.nBudgetAmt03);
                grdDetail.Rows[iRow].Cells["DetailMonth04"].Value = JALRABEXUtility.convertAmountToCurrencyFormat(CurrentAccess.sCompanyCurrency, oDtl.nBudgetAmt04);
                grdDetail.Rows[iRow].Cells["DetailMonth05"].Value = JALRABEXUtility.convertAmountToCurrencyFormat(CurrentAccess.sCompanyCurrency, oDtl.nBudgetAmt05);
                grdDetail.Rows[iRow].Cells["DetailMonth06"].Value = JALRABEXUtility.convertAmountToCurrencyFormat(CurrentAccess.sCompanyCurrency, oDtl.nBudgetAmt06);
                grdDetail.Rows[iRow].Cells["DetailMonth07"].Value = JALRABEXUtility.convertAmountToCurrencyFormat(CurrentAccess.sCompanyCurrency, oDtl.nBudgetAmt07);
                grdDetail.Rows[iRow].Cells["DetailMonth08"].Value = JALRABEXUtility.convertAmountToCurrencyFormat(CurrentAccess.sCompanyCurrency, oDtl.nBudgetAmt08);
                grdDetail.Rows[iRow].Cells["DetailMonth09"].Value = JALRABEXUtility.convertAmountToCurrencyFormat(CurrentAccess.sCompanyCurrency, oDtl.nBudgetAmt09);
                grdDetail.Rows[iRow].Cells["DetailMonth10"].Value = JALRABEXUtility.convertAmountToCurrencyFormat(CurrentAccess.sCompanyCurrency, oDtl.nBudgetAmt10);
                grdDetail.Rows[iRow].Cells["DetailMonth11"].Value = JALRABEXUtility.convertAmountToCurrencyFormat(CurrentAccess.sCompanyCurrency, oDtl.nBudgetAmt11);
                grdDetail.Rows[iRow].Cells["DetailMonth12"].Value = JALRABEXUtility.convertAmountToCurrencyFormat(CurrentAccess.sCompanyCurrency, oDtl.nBudgetAmt12);
            }

            // Applied after the rows are added so that resetCellValue also zeroes the loaded cells
            // beyond the stored month count.
            setGridColumnReadOnly(BOreg.iBudgetMonth);
            return true;
        }

        /// <summary>
        /// An empty type loads all three lists; "BudgetGrp" and "Job" reload one list, reading the
        /// current selection first and setting it back afterwards so a refresh keeps it. Any other
        /// type does nothing.
        /// </summary>
        public override void fillCombobox(string sType) {
            string sTempCode;
            switch (sType) {
                case "":
                    JALRABEXLoadCombo.loadCboBudget(this, cboBudget);
                    JALRABEXLoadCombo.loadCboJob(this, cboJob);
                    JALRABEXLoadCombo.loadCboChart(this, (ccComboBoxColumn)grdDetail.Columns["DetailAccount"], "");
                    break;
                case "Chart":
                    JALRABEXLoadCombo.loadCboChart(this, (ccComboBoxColumn)grdDetail.Columns["DetailAccount"], "");
                    break;
                case "BudgetGrp":
                    if (cboBudget.SelectedIndex != -1) {

                        sTempCode = JALRABEXCombobox.GetSelectedValueString(cboBudget);
                        JALRABEXLoadCombo.loadCboBudget(this, cboBudget);
                        JALRABEXCombobox.SetSelectedValue(cboBudget, sTempCode);
                    }
                    else {
                        JALRABEXLoadCombo.loadCboBudget(this, cboBudget);
                    }
                    break;
                case "Job":
                    if (cboJob.SelectedIndex != -1) {

                        sTempCode = JALRABEXCombobox.GetSelectedValueString(cboJob);
                        JALRABEXLoadCombo.loadCboJob(this, cboJob);
                        JALRABEXCombobox.SetSelectedValue(cboJob, sTempCode);
                    }
                    else {
                        JALRABEXLoadCombo.loadCboJob(this, cboJob);
                    }
                    break;
            }
        }

        /// <summary>
        /// Finds a budget by company and code through the FK filter and moves to it by id; when no
        /// row matches it still returns true without moving.
        /// </summary>
        public override bool gotoRecord(string sCode) {
            Budget oBudget = new Budget(CurrentAccess.cnPublic);
            oBudget.sCompanyCode = CurrentAccess.sCompanyCode;
            oBudget.sBudgetCode = sCode;
            oBudget.WhereFilter = Budget.WhereFilters.FK_jalrabexBudget_jalrabexBudgetGrp;
            oBudget.Open(false);
            if (oBudget.Read())
                return gotoRecord(oBudget.iBudget_id);
            return true;
        }

        /// <summary>
        /// The budget code is the only required field; a missing one returns whatever ShowMessage
        /// returns.
        /// </summary>
        protected override bool FormValidate() {
            if (cboBudget.SelectedIndex == -1) return JALRABEXUtility.ShowMessage("MANDATORY");
            return true;
        }

        /// <summary>
        /// When adding, it stamps insert audit data and takes the new primary key now, with
        /// PKGenerate false, so every detail row can carry the same iBudget_id before anything is
        /// written.
        /// </summary>
        protected override void FormMoveToDataClass() {
            if (FormState == FormStateEnum.Adding) {
                BOreg.dtInsert_dt = JALRABEXDate.NowFormatted();
                BOreg.sInsert_id = CurrentAccess.sUserId;
                BOreg.iBudget_id = BOreg.GetNewPrimaryKey();
                BOreg.PKGenerate = false;
            }

            BOreg.sCompanyCode = CurrentAccess.sCompanyCode;
            BOreg.sBudgetCode = JALRABEXCombobox.GetSelectedValueString(cboBudget);
            // Period text is year, "/", and the month padded to two digits; for example, month 7
            // becomes "07".
            BOreg.sBudgetPeriod = dtpPeriod.Value.Year + "/" + dtpPeriod.Value.Month.ToString("00");
            BOreg.iBudgetMonth = JALRABEXCombobox.GetSelectedValue(cboMonth);
            BOreg.sJobCode = JALRABEXCombobox.GetSelectedValueString(cboJob);

            BOreg.dtLastUpdate_dt = JALRABEXDate.NowFormatted();
            BOreg.sLastUpdate_id = CurrentAccess.sUserId;

            // The list is rebuilt from scratch on each call. The grid's placeholder new row is
            // skipped, and every row gets both insert and update stamps and concurrency id 1.
            lstDtl.Clear();
            foreach (DataGridViewRow dr in grdDetail.Rows) {
                if (dr.IsNewRow) continue;

                BudgetDtl oDtl = new BudgetDtl(CurrentAccess.cnPublic);
                oDtl.iBudget_id = BOreg.iBudget_id;

                oDtl.sChartCode = JALRABEXCombobox.GetSelectedValueString((ccComboBoxCell)dr.Cells["DetailAccount"]);

                // Amounts are read back from the currency-formatted cell text; locked months hold
                // the zero written by resetCellValue.
                oDtl.nBudgetAmt01 = JALRABEXConvert.ToDecimal(dr.Cells["DetailMonth01"].Value);
                oDtl.nBudgetAmt02 = JALRABEXConvert.ToDecimal(dr.Cells["DetailMonth02"].Value);
                oDtl.nBudgetAmt03 = JALRABEXConvert.ToDecimal(dr.Cells["DetailMonth03"].Value);
                oDtl.nBudgetAmt04 = JALRABEXConvert.ToDecimal(dr.Cells["DetailMonth04"].Value);
                oDtl.nBudgetAmt05 = JALRABEXConvert.ToDecimal(dr.Cells["DetailMonth05"].Value);
                oDtl.nBudgetAmt06 = JALRABEXConvert.ToDecimal(dr.Cells["DetailMonth06"].Value);
                oDtl.nBudgetAmt07 = JALRABEXConvert.ToDecimal(dr.Cells["DetailMonth07"].Value);
                oDtl.nBudgetAmt08 = JALRABEXConvert.ToDecimal(dr.Cells["DetailMonth08"].Value);
                oDtl.nBudgetAmt09 = JALRABEXConvert.ToDecimal(dr.Cells["DetailMonth09"].Value);
                oDtl.nBudgetAmt10 = JALRABEXConvert.ToDecimal(dr.Cells["DetailMonth10"].Value);
                oDtl.nBudgetAmt11 = JALRABEXConvert.ToDecimal(dr.Cells["DetailMonth11"].Value);
                oDtl.nBudgetAmt12 = JALRABEXConvert.ToDecimal(dr.Cells["DetailMonth12"].Value);

                oDtl.dtInsert_dt = JALRABEXDate.NowFormatted();
                oDtl.sInsert_id = CurrentAccess.sUserId;
                oDtl.dtLastUpdate_dt = JALRABEXDate.NowFormatted();
                oDtl.sLastUpdate_id = CurrentAccess.sUserId;
                oDtl.iConcurrency_id = 1;

                lstDtl.Add(oDtl);
            }
        }

        protected override void ItemNew() {
            base.ItemNew();
            cboBudget.Focus();
        }

        /// <summary>
        /// A copy is saved as a new record, so the audit panel is cleared and does not show the
        /// source record's stamps.
        /// </summary>
        protected override void ItemCopy() {
            base.ItemCopy();
            ucAuditInfo.fillInfo("", "", "", "");
            cboBudget.Focus();

        }

        protected override void ItemEdit() {
            base.ItemEdit();
            cboBudget.Focus();
        }

        /// <summary>
        /// After the user confirms, it takes the database token and deletes all detail rows for the
        /// budget and then the header in one transaction. BO is loaded separately so the log gets
        /// the row as it was before deletion. The token is released on success and in the catch.
        /// </summary>
        protected override void ItemDelete() {
            try {
                if (JALRABEXMessageBox.MsgboxYesNo2("Delete this " + DisplayString + "?", "Delete")) {
                    JALRABEXDataBaseToken.getDataBaseToken();

                    VALNOLIATransaction o = new VALNOLIATransaction(CurrentAccess.cnPublic, CurrentAccess.iCommandTimeout);

                    Budget BO = new Budget(CurrentAccess.cnPublic);
                    BO.LoadByPK(CurrentId);

                    BOreg.LoadByPK(CurrentId);

                    BudgetDtl BODtl = new BudgetDtl(CurrentAccess.cnPublic);
                    BODtl.TransType = VALNOLIATransTypeEnum.Delete;
                    BODtl.WhereFilter = BudgetDtl.WhereFilters.iBudget_id;
                    BODtl.iBudget_id = BOreg.iBudget_id;
                    o.Add(BODtl);

                    BOreg.WhereFilter = Budget.WhereFilters.PrimaryKey;
                    BOreg.TransType = VALNOLIATransTypeEnum.Delete;
                    o.Add(BOreg);
                    o.Execute();

                    LogAdd(BO, "Delete");

                    JALRABEXDataBaseToken.releaseDataBaseToken();

                    base.ItemDelete();
                }
            }
            catch (Exception err) {
                JALRABEXDataBaseToken.releaseDataBaseToken();
                JALRABEXMessageBox.Show(err.Message);
                JALRABEXUtility.ShowMessage(err.Message, "ItemDelete()");
            }
        }

        /// <summary>
        /// The header is queued first and then every detail row, all run by one Execute. LastId is
        /// set to the new id before the base step runs, and the token is released on both paths.
        /// </summary>
        protected override bool ItemInsert() {
            try {
                JALRABEXDataBaseToken.getDataBaseToken();

                VALNOLIATransaction o = new VALNOLIATransaction(CurrentAccess.cnPublic, CurrentAccess.iCommandTimeout);

                BOreg.TransType = VALNOLIATransTypeEnum.Insert;
                BOreg.iConcurrency_id = 1;
                o.Add(BOreg);

                foreach (BudgetDtl BODtl in lstDtl) {
                    BODtl.TransType = VALNOLIATransTypeEnum.Insert;
                    o.Add(BODtl);
                }

                o.Execute();

                LogAdd(BOreg, "Insert");

                JALRABEXDataBaseToken.releaseDataBaseToken();

                LastId = BOreg.iBudget_id;
                return base.ItemInsert();
            }
            catch (Exception err) {
                JALRABEXDataBaseToken.releaseDataBaseToken();
                JALRABEXUtility.ShowMessage(err.Message, "ItemInsert()");
                return false;
            }
        }

        /// <summary>
        /// Details are replaced, not merged: all stored rows for the budget are deleted, then every
        /// row in lstDtl is inserted. The transaction runs only when isInfoModified finds a change;
        /// otherwise it skips the write, but still releases the token and calls the base step.
        /// </summary>
        protected override bool ItemUpdate() {
            try {
                JALRABEXDataBaseToken.getDataBaseToken();

                VALNOLIATransaction o = new VALNOLIATransaction(CurrentAccess.cnPublic, CurrentAccess.iCommandTimeout);

                BOreg.TransType = VALNOLIATransTypeEnum.Update;
                o.Add(BOreg);

                BudgetDtl BODtl = new BudgetDtl(CurrentAccess.cnPublic);
                BODtl.TransType = VALNOLIATransTypeEnum.Delete;
                BODtl.WhereFilter = BudgetDtl.WhereFilters.iBudget_id;
                BODtl.iBudget_id = BOreg.iBudget_id;
                o.Add(BODtl);

                foreach (BudgetDtl oDtl in lstDtl) {
                    oDtl.TransType = VALNOLIATransTypeEnum.Insert;
                    o.Add(oDtl);
                }

                if (isInfoModified()) {
                    // The flag is set around Execute and also cleared in the catch, so an error
                    // does not leave it set.
                    CurrentAccess.isConnectionRunning = true;
                    o.Execute();
                    CurrentAccess.isConnectionRunning = false;

                    LogAdd(BOreg, "Update");
                }

                JALRABEXDataBaseToken.releaseDataBaseToken();

                LastId = BOreg.iBudget_id;
                return base.ItemUpdate();
            }
            catch (Exception err) {
                CurrentAccess.isConnectionRunning = false;
                JALRABEXDataBaseToken.releaseDataBaseToken();
                JALRABEXUtility.ShowMessage(err.Message, "ItemUpdate()");
                return false;
            }
        }

        /// <summary>
        /// Edits made while FormDisplay is Yes come from code filling the grid and are ignored; any
        /// other change marks the form as changed.
        /// </summary>
        private void grdDetail_CellValueChanged(object sender, DataGridViewCellEventArgs e) {
            if (FormDisplay == FormDisplayEnum.Yes) return;
            FormValueChange = FormValueChangeEnum.Yes;
        }

        /// <summary>
        /// Runs only after a user change. FormDisplay is set to Yes so that the reformatting below
        /// does not count as a new change. Every month cell is rewritten in currency format.
        /// </summary>
        private void grdDetail_CellEndEdit(object sender, DataGridViewCellEventArgs e) {
            if (FormDisplay == FormDisplayEnum.Yes || FormValueChange == FormValueChangeEnum.No) return;
            string sCol = grdDetail.Columns[e.ColumnIndex].Name;
            DataGridViewRow dr = grdDetail.Rows[e.RowIndex];
            FormDisplay = FormDisplayEnum.Yes;

            decimal dAmt;
            switch (sCol) {
                case "DetailMonth01":
                    dAmt = JALRABEXConvert.ToDecimal(dr.Cells[sCol].Value);
                    dr.Cells[sCol].Value = JALRABEXUtility.convertAmountToCurrencyFormat(CurrentAccess.sCompanyCurrency, dAmt);

                    // For month 1, the user may copy its value to months 2 up to the month count;
                    // with a count of 4, months 2, 3 and 4 get month 1's value and months 5 to 12
                    // stay as they are.
                    int iMonth = JALRABEXCombobox.GetSelectedValue(cboMonth);
                    if (iMonth > 1) {
                        if (JALRABEXMessageBox.MsgboxYesNo("Do you want to apply amount to the rest the month?")) {
                            for (int i = 2; i <= iMonth; i++) {
                                dr.Cells["DetailMonth" + i.ToString("00")].Value = dr.Cells[sCol].Value;
                            }
                        }
                    }

                    break;
                case "DetailMonth02":
                case "DetailMonth03":
                case "DetailMonth04":
                case "DetailMonth05":
                case "DetailMonth06":
                case "DetailMonth07":
                case "DetailMonth08":
                case "DetailMonth09":
                case "DetailMonth10":
                case "DetailMonth11":
                case "DetailMonth12":
                    dAmt = JALRABEXConvert.ToDecimal(dr.Cells[sCol].Value);
                    dr.Cells[sCol].Value = JALRABEXUtility.convertAmountToCurrencyFormat(CurrentAccess.sCompanyCurrency, dAmt);
                    break;
            }

            // Clearing FormValueChange makes a later CellEndEdit with no new value change return
            // at once.
            FormValueChange = FormValueChangeEnum.No;
            FormDisplay = FormDisplayEnum.No;

        }

        /// <summary>
        /// For an insert or update, the header is reloaded so the log holds the stored row; for a
        /// delete, BO already holds the row loaded before deletion. The log key has the form
        /// "(company)|code".
        /// </summary>
        private void LogAdd(Budget BO, string sStatus) {

            if (sStatus.ToUpper() == "INSERT" || sStatus.ToUpper() == "UPDATE")
                BO.LoadByPK(BO.iBudget_id);

            JALRABEXRegLog.InsertRegLog(BO.TableName, "(" + CurrentAccess.sCompanyCode + ")|" + BO.sBudgetCode, BO.DataSet.Tables[0], sStatus);
        }

        /// <summary>
        /// First compares the header with the stored one. If they match, the number of detail rows
        /// must also match, and each stored row needs some row in lstDtl with the same chart code
        /// and all twelve amounts. For example, with three stored rows and three grid rows where
        /// one amount differs, no match is found and the budget counts as modified.
        /// </summary>
        private bool isInfoModified() {
            bool isModified = false;

            Budget BOold = new Budget(CurrentAccess.cnPublic);
            BOold.LoadByPK(BOreg.iBudget_id);
            isModified = !JALRABEXUtility.compareDCObjSame(BOold, BOreg);

            if (!isModified) {
                bool isSameFound;

                BudgetDtl BODtlOld = new BudgetDtl(CurrentAccess.cnPublic);
                BODtlOld.iBudget_id = BOreg.iBudget_id;
                BODtlOld.WhereFilter = BudgetDtl.WhereFilters.iBudget_id;
                BODtlOld.Open(false);

                if (BODtlOld.RowCount() == lstDtl.Count) {
                    while (BODtlOld.Read()) {
                        isSameFound = false;

                        foreach (BudgetDtl oDtl in lstDtl) {
                            if (BODtlOld.sChartCode == oDtl.sChartCode &&
                                BODtlOld.nBudgetAmt01 == oDtl.nBudgetAmt01 &&
                                BODtlOld.nBudgetAmt02 == oDtl.nBudgetAmt02 &&
                                BODtlOld.nBudgetAmt03 == oDtl.nBudgetAmt03 &&
                                BODtlOld.nBudgetAmt04 == oDtl.nBudgetAmt04 &&
                                BODtlOld.nBudgetAmt05 == oDtl.nBudgetAmt05 &&
                                BODtlOld.nBudgetAmt06 == oDtl.nBudgetAmt06 &&
                                BODtlOld.nBudgetAmt07 == oDtl.nBudgetAmt07 &&
                                BODtlOld.nBudgetAmt08 == oDtl.nBudgetAmt08 &&
                                BODtlOld.nBudgetAmt09 == oDtl.nBudgetAmt09 &&
                                BODtlOld.nBudgetAmt10 == oDtl.nBudgetAmt10 &&
                                BODtlOld.nBudgetAmt11 == oDtl.nBudgetAmt11 &&
                                BODtlOld.nBudgetAmt12 == oDtl.nBudgetAmt12
                            ) {
                                isSameFound = true;
                                break;
                            }
                        }

                        if (!isSameFound) {
                            isModified = true;
                            break;
                        }
                    }
                }
                else
                    isModified = true;
            }

            return isModified;
        }

        /// <summary>
        /// Column i is editable only when i is at most iMonth; with iMonth 3, months 1 to 3 are
        /// white and editable and months 4 to 12 are locked and light green. Locked cells are then
        /// set to zero.
        /// </summary>
        private void setGridColumnReadOnly(int iMonth) {
            for (int i = 1; i < 13; i++) {
                DataGridViewColumn dc = grdDetail.Columns["DetailMonth" + i.ToString("00")];
                dc.ReadOnly = iMonth < i;
                if (dc.ReadOnly)
                    dc.DefaultCellStyle.BackColor = Color.LightGreen;
                else
                    dc.DefaultCellStyle.BackColor = Color.White;
            }

            resetCellValue();
        }

        /// <summary>
        /// Writes a zero in currency format into every locked month cell of every grid row.
        /// </summary>
        private void resetCellValue() {
            foreach (DataGridViewRow dr in grdDetail.Rows) {
                for (int i = 1; i < 13; i++) {
                    if (grdDetail.Columns["DetailMonth" + i.ToString("00")].ReadOnly)
                        dr.Cells["DetailMonth" + i.ToString("00")].Value = JALRABEXUtility.convertAmountToCurrencyFormat(CurrentAccess.sCompanyCurrency, decimal.Zero);
                }
            }
        }

        /// <summary>
        /// Changing the month count locks the later months and sets them to zero at once, so
        /// amounts typed there are overwritten.
        /// </summary>
        private void cboMonth_SelectedIndexChanged(object sender, EventArgs e) {
            setGridColumnReadOnly(JALRABEXCombobox.GetSelectedValue(cboMonth));
        }

        /// <summary>
        /// For each chart of the chosen category in the buffered chart table, sorted by code, it
        /// adds a grid row unless one with that account already exists. It then clears the combo;
        /// the early return for no selection means a cleared combo adds nothing.
        /// </summary>
        private void cboCategory_SelectedIndexChanged(object sender, EventArgs e) {
            if (cboCategory.SelectedIndex == -1) return;

            DataView dt = new DataView(CurrentAccess.buffer.bfChart.Data);
            dt.RowFilter = "sCategoryCode = '" + JALRABEXCombobox.GetSelectedValueString(cboCategory) + "'";
            dt.Sort = "sChartCode";
            DataTable dtNew = dt.ToTable();
            foreach (DataRow dr in dtNew.Rows) {
                bool isFound = false;
                foreach (DataGridViewRow dgr in grdDetail.Rows) {
                    string sCode = JALRABEXCombobox.GetSelectedValueString((ccComboBoxCell)dgr.Cells["DetailAccount"]);
                    if (sCode == dr["sChartCode"] + "") {
                        isFound = true;
                        break;
                    }
                }

                if (!isFound) {
                    int iRow = grdDetail.Rows.Add();
                    DataGridViewRow dgr = grdDetail.Rows[iRow];
                    JALRABEXCombobox.SetSelectedValue((ccComboBoxCell)dgr.Cells["DetailAccount"], dr["sChartCode"] + "");
                }
            }

            JALRABEXCombobox.NullValue(cboCategory);
        }

        /// <summary>
        /// Plain holder for a grid row index and code together with a from and to date range.
        /// </summary>
        public class DateCheck {
            public int iRow;
            public string sCode;
            public DateTime dtFrom;
            public DateTime dtTo;
        }
    }
}
