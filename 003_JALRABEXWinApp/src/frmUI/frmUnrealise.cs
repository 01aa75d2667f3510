/*
 * Keeps one unrealised exchange register per month and turns it into GL postings. A register holds
 * an account from cboChart, a list of chart codes in grdChart and a currency rate table in
 * grdRate; it is saved as an Unrealise row with UnrealiseChart and UnrealiseExchange detail rows
 * in one VALNOLIATransaction. getChartSqlString must run before getUnrealiseUnpostDS, which reads
 * sChartCode and builds per-currency SQL CASE expressions to revalue foreign balances and work out
 * differences. postUnrealise posts those differences under the number URXyyMM; revUnrealise posts
 * the opposite entries as number + "_R" and renames the originals to number + "_P". The print
 * button reuses the same datasets.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Collections.Generic;

using JALRABEX.Utility;
using JALRABEX.BusinessLogic;
using JALRABEX.BusinessLayer;

namespace JALRABEX.WinApp.frmUI {
    public partial class frmUnrealise : JALRABEXFormBase {
        // Private Variable
        Unrealise BOreg;
        /// <summary>
        /// sDocuNum is loaded from the register and cleared on new or copy. sChartCode holds the
        /// quoted, comma-separated code list built by getChartSqlString. sExpense holds the
        /// cboChart account, which takes the balancing line in postUnrealise and is passed to the
        /// report.
        /// </summary>
        string sDocuNum, sChartCode, sExpense;
        /// <summary>
        /// Month end of the picker date, set just before printing and posting.
        /// </summary>
        DateTime dtTo;

        public frmUnrealise() {
            InitializeComponent();
        }

        // Form Function
        private void Form_Load(object sender, EventArgs e) {
            // Wait cursor covers form setup, which reads from the database.
            this.Cursor = Cursors.WaitCursor;
            // Creates BOreg and the print list before the base form is set up.
            FormInit();
            InitialiseFormBase("", "", FormReportTypeEnum.None, false, false, true, false, false, "");
            this.Cursor = Cursors.Default;
        }

        private void FormInit() {
            // The single register object that FormShow, FormMoveToDataClass and the Item methods
            // all read and write.
            BOreg = new Unrealise(CurrentAccess.cnPublic);     // Register

            // Initial combo box value
            cboPrint.Items.Add(new JALRABEXListItem(-1, "[Select your report here]"));
            // Values 1 to 4 are the iType codes that btnPrintUnrealise_Click switches on. The -1
            // item is a placeholder that the handler ignores.
            cboPrint.Items.Add(new JALRABEXListItem(1, "Unposted Unrealised Exchange Entries"));
            cboPrint.Items.Add(new JALRABEXListItem(2, "Posted Unrealised Exchange Entries"));
            cboPrint.Items.Add(new JALRABEXListItem(3, "Unposted Reverse Unrealised Exchange Entries"));
            cboPrint.Items.Add(new JALRABEXListItem(4, "Posted Reverse Unrealised Exchange Entries"));

            // DisplayString is part of the delete prompt, "Delete this Unrealised Exchange
            // Generation?".
            DisplayString = "Unrealised Exchange Generation";
            UpdateString = "";
        }

        // Basecode function
        protected override void LoadTransationGridList() {
            // CONVERT style 111 gives yyyy/mm/dd, and CHAR(7) cuts it to yyyy/mm, so Period shows
            // only the year and month.
            string sSql = "SELECT iUnrealise_id AS Id, CONVERT(CHAR(7), dtUnrealiseDate, 111) AS Period, sUnrealiseCode AS Account,";
            // PAmt totals entries under the register number or number + "_P", because revUnrealise
            // renames posted entries to "_P". RAmt totals only the "_R" reversal entries.
            sSql += Environment.NewLine + "SUM(CASE WHEN sDocuNUM = sUnrealiseNum OR sDocuNUM = sUnrealiseNum + '_P' THEN nAmt ELSE 0 END) AS PAmt,";
            sSql += Environment.NewLine + "SUM(CASE WHEN sDocuNUM = sUnrealiseNum + '_R' THEN nAmt ELSE 0 END) AS RAmt";
            sSql += Environment.NewLine + "FROM (";
            // LEFT OUTER JOIN keeps registers that have nothing posted yet; their amounts come out
            // as NULL.
            sSql += Environment.NewLine + "  SELECT ur.iUnrealise_id, dtUnrealiseDate, ur.sUnrealiseNum, ur.sUnrealiseCode, sDocuNum, gl.nAmt FROM jalrabexUnrealise ur";
            sSql += Environment.NewLine + "  LEFT OUTER JOIN (";
            // Nets GL summary amounts per company, chart and document, for document type UR only.
            sSql += Environment.NewLine + "    SELECT sCompanyCode, sChartCode, sDocuNum, SUM(nGLAAmt) AS nAmt";
            sSql += Environment.NewLine + "    FROM jalrabexGLSummary WHERE sDocuType = 'UR'";
            sSql += Environment.NewLine + "    GROUP BY sCompanyCode, sChartCode, sDocuNum";
            // Matches only entries posted to the register's own account (sUnrealiseCode), under
            // any of the three document numbers.
            sSql += Environment.NewLine + "  ) gl ON ur.sCompanyCode = gl.sCompanyCode AND ur.sUnrealiseCode = gl.sChartCode AND (ur.sUnrealiseNum + '_P' = gl.sDocuNum OR ur.sUnrealiseNum = gl.sDocuNum OR ur.sUnrealiseNum + '_R' = gl.sDocuNum)";
            // The company condition is passed to getSearchWhere, and the clause it returns filters
            // the inner query.
            sSql += Environment.NewLine + getSearchWhere(" ur.sCompanyCode = '" + CurrentAccess.sCompanyCode + "' ");
            sSql += Environment.NewLine + ") a";
            // Collapses the per-document rows back to one line per register.
            sSql += Environment.NewLine + "GROUP BY iUnrealise_id, dtUnrealiseDate, sUnrealiseCode";
            sSql += Environment.NewLine + "ORDER BY dtUnrealiseDate DESC";
            var ds = JALRABEXUtility.getDataSet(sSql, false);

            // One width per result column, in order. A width of 0 hides the Id column, and the
            // last entry is for free space.
            var Width = new List<int>();
            Width.Add(0);                                                   // Id (Hidden)
            Width.Add(80);                                                  // Period
            Width.Add(80);                                                  // Account
            Width.Add(120);                                                 // Posted Amount
            Width.Add(120);                                                 // Reversed Amount
            Width.Add(0);                                                   // Free Space                      

            FillGrdList(ds, Width);
        }

        protected override void ReportShow() {
            // Custom Function for Report Class
            base.ReportShow();
        }

        /// <summary>
        /// Resets the form for a new register. The month is set to the start of the current month,
        /// grdChart is refilled with chart codes from the buffered chart table, and the rates are
        /// reloaded for that month.
        /// </summary>
        protected override void FormClear() {
            sDocuNum = "";
            dtpDate.Value = JALRABEXDate.MonthStart(JALRABEXDate.Now());
            dtpDate.CustomFormat = "MMMM, yyyy";
            dtpDate.Format = DateTimePickerFormat.Custom;
            cboChart.NullValue();
            chkPostDifference.Checked = false;

            //Audit Info
            ucAuditInfo.fillInfo("", "", "", "");

            // Cleared first, so the default list replaces the grid rows instead of being added to
            // them.
            grdChart.Rows.Clear();
            var dtView = new DataView(CurrentAccess.buffer.bfChart.Data);
            // Only chart codes in categories '12' and '22' become default lines.
            dtView.RowFilter = "sCategoryCode IN ('12', '22')";
            dtView.Sort = "sChartCode";
            // ToTable gives a copy with the filter and sort applied, to loop over.
            var dt = dtView.ToTable();
            int iRow;
            foreach (DataRow dr in dt.Rows) {
                // Each code gets a new grid row, and its combo cell is set to that code.
                iRow = grdChart.Rows.Add();
                ((JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxCell)grdChart.Rows[iRow].Cells["ChartCode"]).SetSelectedValue(string.Concat(dr["sChartCode"]));
            }

            grdRate.Rows.Clear();
            // Runs after dtpDate is set, so the rates are looked up for the new month.
            updateExchangeRate();

            // Selects the "[Select your report here]" placeholder.
            cboPrint.SetSelectedValue(-1);
        }

        /// <summary>
        /// Normal loads the register by CurrentId. Log and Import show a message and return false,
        /// so nothing is displayed. Any other value skips the reload and displays whatever BOreg
        /// already holds.
        /// </summary>
        protected override bool FormShow(FormShowTypeEnum FormShowType) {
            switch (FormShowType) {
                case FormShowTypeEnum.Normal: {
                    BOreg.LoadByPK(CurrentId);
                    break;
                }
                case FormShowTypeEnum.Log: {
                    JALRABEXUtility.ShowMessage("NOT_IMPLEMENT");
                    return false;
                }
                case FormShowTypeEnum.Import: {
                    JALRABEXUtility.ShowMessage("NOT_IMPLEMENT");
                    return false;
                }
            }

            // sDocuNum takes the number of the loaded register.
            sDocuNum = BOreg.sUnrealiseNum;
            // The register date is stored as the month end (see FormMoveToDataClass). MonthStart
            // brings it back to the first of the month, the value the picker works with.
            dtpDate.Value = JALRABEXDate.MonthStart(JALRABEXConvert.ToDateTime(BOreg.dtUnrealiseDate));
            dtpDate.CustomFormat = "MMMM, yyyy";
            dtpDate.Format = DateTimePickerFormat.Custom;
            cboChart.SetSelectedValue(BOreg.sUnrealiseCode);
            chkPostDifference.Checked = false;

            // The chart grid is rebuilt from the UnrealiseChart rows that match this register's
            // company and number through the FK filter.
            grdChart.Rows.Clear();
            var BO = new UnrealiseChart(CurrentAccess.cnPublic);
            BO.sCompanyCode = BOreg.sCompanyCode;
            BO.sUnrealiseNum = BOreg.sUnrealiseNum;
            BO.WhereFilter = UnrealiseChart.WhereFilters.FK_jalrabexUnrealiseChart_jalrabexUnrealise;
            BO.Open(false);
            int iRow;
            while (BO.Read()) {
                iRow = grdChart.Rows.Add();
                ((JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxCell)grdChart.Rows[iRow].Cells["ChartCode"]).SetSelectedValue(BO.sUnrealiseChart);
            }

            // The rate grid is rebuilt from the saved rates, not from today's registered rates.
            grdRate.Rows.Clear();
            var BOE = new UnrealiseExchange(CurrentAccess.cnPublic);
            BOE.sCompanyCode = BOreg.sCompanyCode;
            BOE.sUnrealiseNum = BOreg.sUnrealiseNum;
            BOE.WhereFilter = UnrealiseExchange.WhereFilters.FK_jalrabexUnrealiseExchange_jalrabexUnrealise;
            BOE.Open(false);
            while (BOE.Read()) {
                iRow = grdRate.Rows.Add();
                grdRate.Rows[iRow].Cells["RateCurrency"].Value = BOE.sUnrealiseCurrency;
                // Value shows the saved rate with up to six decimals. Tag holds the absolute
                // registered rate for the month, which updateGridRowStatus puts back when Exclude
                // is unticked. Example: a saved rate of 0 ticks Exclude, and unticking it shows
                // the registered rate from Tag.
                grdRate.Rows[iRow].Cells["RateValue"].Value = JALRABEXConvert.ToDecimal(BOE.nUnrealiseRate).ToString("#,##0.######");
                grdRate.Rows[iRow].Cells["RateValue"].Tag = Math.Abs(JALRABEXUtility.getExchangeRate(BOE.sUnrealiseCurrency, dtpDate.Value)).ToString("#,##0.######");
                grdRate.Rows[iRow].Cells["RateMutiply"].Value = JALRABEXConvert.ToDecimal(BOE.nUnrealiseMultiply);
                grdRate.Rows[iRow].Cells["RateDivision"].Value = BOE.isUnrealiseDivision;
                // Ticks Exclude and locks the row when the loaded rate is 0, so an exclusion saved
                // as rate 0 comes back as a ticked box.
                loadGridRowStatus(grdRate.Rows[iRow]);
            }

            //Audit Info
            ucAuditInfo.fillInfo(BOreg.dtInsert_dt, BOreg.sInsert_id, BOreg.dtLastUpdate_dt, BOreg.sLastUpdate_id);

            cboPrint.SetSelectedValue(-1);

            return true;
        }

        /// <summary>
        /// "" is the start-up load. "Chart" reloads the chart lists and keeps the current cboChart
        /// selection. The grid column is reloaded in both cases.
        /// </summary>
        public override void fillCombobox(string sType) {
            // sType = "" Require for first time start up
            switch (sType) {
                case "":
                    // cboChart is loaded with the "Unrealise" argument; the grdChart column gets
                    // "".
                    JALRABEXLoadCombo.loadCboChart(this, cboChart, "Unrealise");
                    JALRABEXLoadCombo.loadCboChart(this, (JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxColumn)grdChart.Columns["ChartCode"], "");
                    break;
                case "Chart": {
                    // With nothing selected the list is simply reloaded. Otherwise the code is
                    // remembered and reselected, because reloading replaces the items.
                    if (cboChart.SelectedIndex == -1) JALRABEXLoadCombo.loadCboChart(this, cboChart, "Unrealise");
                    else {
                        string sSelect = cboChart.GetSelectedValueString();
                        JALRABEXLoadCombo.loadCboChart(this, cboChart, "Unrealise");
                        cboChart.SetSelectedValue(sSelect);
                    }
                    JALRABEXLoadCombo.loadCboChart(this, (JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxColumn)grdChart.Columns["ChartCode"], "");
                    break;
                }
            }
        }

        protected override bool FormValidate() {
            return true;
        }

        // Methods for Data Classes
        protected override void FormMoveToDataClass() {
            // Insert audit fields are set only while adding, so an edit keeps the original creator
            // and time.
            if (FormState == FormStateEnum.Adding) {
                BOreg.dtInsert_dt = JALRABEXDate.NowFormatted();
                BOreg.sInsert_id = CurrentAccess.sUserId;
            }
            BOreg.sCompanyCode = CurrentAccess.sCompanyCode;
            // The number comes from the month. Outside format specifiers are copied as text, so
            // "URX" stays and yy and MM follow: a picker month of 03 in a year ending 24 gives
            // "URX2403". As a result there is one register number per month.
            BOreg.sUnrealiseNum = dtpDate.Value.ToString("URXyyMM");
            // Stored as the month end, while the picker keeps the month start.
            BOreg.dtUnrealiseDate = JALRABEXDate.DateToDBString(JALRABEXDate.MonthEnd(dtpDate.Value));
            BOreg.sUnrealiseCode = cboChart.GetSelectedValueString();
            BOreg.dtLastUpdate_dt = JALRABEXDate.NowFormatted();
            BOreg.sLastUpdate_id = CurrentAccess.sUserId;
        }

        /// <summary>
        /// A new register needs a month, so the date is unlocked. The number is cleared so the
        /// insert path sets it from the date.
        /// </summary>
        protected override void ItemNew() {
            base.ItemNew();
            dtpDate.Enabled = true;
            dtpDate.Focus();
            BOreg.sUnrealiseNum = "";
        }

        /// <summary>
        /// The copied grids are kept, but the number and audit info are cleared so the copy saves
        /// as a new register, for whatever month is then chosen.
        /// </summary>
        protected override void ItemCopy() {
            base.ItemCopy();
            BOreg.sUnrealiseNum = "";
            sDocuNum = "";
            dtpDate.Enabled = true;
            dtpDate.Focus();
            //Audit Info
            ucAuditInfo.fillInfo("", "", "", "");
        }

        /// <summary>
        /// The month is locked while editing because the register number, and so the keys of its
        /// detail rows, are derived from it.
        /// </summary>
        protected override void ItemEdit() {
            base.ItemEdit();
            dtpDate.Enabled = false;
            dtpDate.Focus();
        }

        /// <summary>
        /// The database token is taken before the writes and released on both the success and the
        /// catch path.
        /// </summary>
        protected override void ItemDelete() {
            try {
                if (JALRABEXMessageBox.MsgboxYesNo2("Delete this " + DisplayString + "?", "Delete")) {
                    JALRABEXDataBaseToken.getDataBaseToken();

                    var tran = new VALNOLIATransaction(CurrentAccess.cnPublic, CurrentAccess.iCommandTimeout);
                    // BO is a separate copy loaded before the delete, so LogAdd can still log the
                    // record's data. BOreg is reloaded so DeleteUnrealiseDetail has the company
                    // and number.
                    var BO = new Unrealise(CurrentAccess.cnPublic);
                    BO.LoadByPK(CurrentId);
                    BOreg.LoadByPK(CurrentId);

                    // Detail
                    DeleteUnrealiseDetail(tran);

                    // Register
                    BOreg.TransType = VALNOLIATransTypeEnum.Delete;
                    BOreg.WhereFilter = Unrealise.WhereFilters.IX_jalrabexUnrealise;
                    // Detail deletes are queued before the register delete, and all of them run in
                    // the one Execute call.
                    tran.Add(BOreg);
                    tran.Execute();

                    // With "Delete", LogAdd logs only the register row.
                    LogAdd(BO, "Delete");

                    JALRABEXDataBaseToken.releaseDataBaseToken();

                    // The base delete runs only after the database delete succeeded.
                    base.ItemDelete();
                }
            } catch (Exception ex) {
                // Released here as well, so a failed delete does not keep holding the token.
                JALRABEXDataBaseToken.releaseDataBaseToken();
                JALRABEXUtility.ShowMessage(ex.Message, "ItemDelete()");
            }
        }

        protected override bool ItemInsert() {
            try {
                JALRABEXDataBaseToken.getDataBaseToken();

                var tran = new VALNOLIATransaction(CurrentAccess.cnPublic, CurrentAccess.iCommandTimeout);

                // Register
                BOreg.TransType = VALNOLIATransTypeEnum.Insert;
                // The number is computed again from the picker month, in the same way as in
                // FormMoveToDataClass.
                BOreg.sUnrealiseNum = dtpDate.Value.ToString("URXyyMM");
                // A new row starts at concurrency id 1.
                BOreg.iConcurrency_id = 1;
                // The register is queued before its detail rows, and everything executes in the
                // single tran.Execute below.
                tran.Add(BOreg);

                // Detail
                InsertUnrealiseDetail(tran);

                tran.Execute();

                // LogAdd reloads the register by its key, so the log records the stored values.
                LogAdd(BOreg, "Insert");

                JALRABEXDataBaseToken.releaseDataBaseToken();

                // LastId takes the register id before the base insert logic completes.
                LastId = BOreg.iUnrealise_id;
                return base.ItemInsert();
            } catch (Exception ex) {
                JALRABEXDataBaseToken.releaseDataBaseToken();
                JALRABEXUtility.ShowMessage(ex.Message, "ItemInsert()");
                return false;
            }
        }

        /// <summary>
        /// Detail rows are replaced as a whole: every chart and rate row for the number is deleted,
        /// the register is updated, and the current grid rows are inserted again. All of it is
        /// queued in one transaction that runs once.
        /// </summary>
        protected override bool ItemUpdate() {
            try {
                JALRABEXDataBaseToken.getDataBaseToken();

                var tran = new VALNOLIATransaction(CurrentAccess.cnPublic, CurrentAccess.iCommandTimeout);

                // Detail
                DeleteUnrealiseDetail(tran);

                // Register
                BOreg.TransType = VALNOLIATransTypeEnum.Update;
                tran.Add(BOreg);

                // Detail
                InsertUnrealiseDetail(tran);

                tran.Execute();

                LogAdd(BOreg, "Update");

                JALRABEXDataBaseToken.releaseDataBaseToken();

                LastId = BOreg.iUnrealise_id;
                return base.ItemUpdate();
            } catch (Exception ex) {
                JALRABEXDataBaseToken.releaseDataBaseToken();
                JALRABEXUtility.ShowMessage(ex.Message, "ItemUpdate()");
                return false;
            }
        }

        // Custom function
        private void LogAdd(Unrealise BO, string sStatus) {
            // Insert and update reload the register so its DataSet holds the stored row; a delete
            // logs the copy loaded before deletion. The log key is "(company)|number", for example
            // "(C1)|URX2403".
            if (sStatus.ToUpper() == "INSERT" || sStatus.ToUpper() == "UPDATE") BO.LoadByPK(BO.iUnrealise_id);

            // Register
            JALRABEXRegLog.InsertRegLog(BO.TableName, "(" + BO.sCompanyCode + ")|" + BO.sUnrealiseNum, BO.DataSet.Tables[0], sStatus);

            // After a delete the detail rows are already gone, so only the register is logged.
            if (sStatus.ToUpper() == "DELETE") return;

            // Chart
            var BOC = new UnrealiseChart(CurrentAccess.cnPublic);
            // Chart details are logged under the table name "register;detail", with the same key
            // as the register.
            BOC.sCompanyCode = BO.sCompanyCode;
            BOC.sUnrealiseNum = BO.sUnrealiseNum;
            BOC.WhereFilter = UnrealiseChart.WhereFilters.FK_jalrabexUnrealiseChart_jalrabexUnrealise;
            BOC.Open(false);
            JALRABEXRegLog.InsertRegLog(BO.TableName + ";" + BOC.TableName, "(" + BO.sCompanyCode + ")|" + BO.sUnrealiseNum, BOC.DataSet.Tables[0], sStatus);

            // Exchange
            var BOE = new UnrealiseExchange(CurrentAccess.cnPublic);
            // Exchange details are logged in the same way as the chart details.
            BOE.sCompanyCode = BO.sCompanyCode;
            BOE.sUnrealiseNum = BO.sUnrealiseNum;
            BOE.WhereFilter = UnrealiseExchange.WhereFilters.FK_jalrabexUnrealiseExchange_jalrabexUnrealise;
            BOE.Open(false);
            JALRABEXRegLog.InsertRegLog(BO.TableName + ";" + BOE.TableName, "(" + BO.sCompanyCode + ")|" + BO.sUnrealiseNum, BOE.DataSet.Tables[0], sStatus);
        }

        /// <summary>
        /// Queues one UnrealiseChart insert per grdChart row and one UnrealiseExchange insert per
        /// grdRate row. Each is keyed by BOreg's company and number and copies BOreg's audit
        /// fields, so BOreg must already hold the final number.
        /// </summary>
        private void InsertUnrealiseDetail(VALNOLIATransaction tran) {
            // Chart
            UnrealiseChart BOC;
            foreach (DataGridViewRow dgvr in grdChart.Rows) {
                // Skips the grid's blank new-row placeholder.
                if (dgvr.IsNewRow) continue; // Last Line               
                BOC = new UnrealiseChart(CurrentAccess.cnPublic);           // Detail
                BOC.TransType = VALNOLIATransTypeEnum.Insert;
                BOC.sCompanyCode = BOreg.sCompanyCode;
                BOC.sUnrealiseNum = BOreg.sUnrealiseNum;
                BOC.sUnrealiseChart = ((JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxCell)dgvr.Cells["ChartCode"]).GetSelectedValueString();
                BOC.dtLastUpdate_dt = BOreg.dtLastUpdate_dt;
                BOC.sLastUpdate_id = BOreg.sLastUpdate_id;
                BOC.dtLastUpdate_dt = BOreg.dtLastUpdate_dt;
                BOC.sLastUpdate_id = BOreg.sLastUpdate_id;
                BOC.iConcurrency_id = 1;
                tran.Add(BOC);
            }

            // Exchange
            UnrealiseExchange BOE;
            // Every rate row is saved, excluded ones included. Exclusion is stored only as a rate
            // of 0, because RateExclude itself is not saved.
            foreach (DataGridViewRow dgvr in grdRate.Rows) {
                if (dgvr.IsNewRow) continue; // Last Line           
                BOE = new UnrealiseExchange(CurrentAccess.cnPublic);        // Detail
                BOE.TransType = VALNOLIATransTypeEnum.Insert;
                BOE.sCompanyCode = BOreg.sCompanyCode;
                BOE.sUnrealiseNum = BOreg.sUnrealiseNum;
                BOE.sUnrealiseCurrency = string.Concat(dgvr.Cells["RateCurrency"].Value);
                BOE.nUnrealiseRate = JALRABEXConvert.ToDecimal(dgvr.Cells["RateValue"].Value);
                BOE.nUnrealiseMultiply = JALRABEXConvert.ToDecimal(dgvr.Cells["RateMutiply"].Value);
                BOE.isUnrealiseDivision = JALRABEXConvert.ToBoolean(dgvr.Cells["RateDivision"].Value);
                BOE.dtLastUpdate_dt = BOreg.dtLastUpdate_dt;
                BOE.sLastUpdate_id = BOreg.sLastUpdate_id;
                BOE.dtLastUpdate_dt = BOreg.dtLastUpdate_dt;
                BOE.sLastUpdate_id = BOreg.sLastUpdate_id;
                BOE.iConcurrency_id = 1;
                tran.Add(BOE);
            }
        }

        /// <summary>
        /// Queues one filtered delete per detail table. Each removes every row for the register's
        /// company and number, not one grid row at a time.
        /// </summary>
        private void DeleteUnrealiseDetail(VALNOLIATransaction tran) {
            var BOC = new UnrealiseChart(CurrentAccess.cnPublic);           // Detail
            BOC.TransType = VALNOLIATransTypeEnum.Delete;
            BOC.sCompanyCode = BOreg.sCompanyCode;
            BOC.sUnrealiseNum = BOreg.sUnrealiseNum;
            BOC.WhereFilter = UnrealiseChart.WhereFilters.FK_jalrabexUnrealiseChart_jalrabexUnrealise;
            tran.Add(BOC);

            var BOE = new UnrealiseExchange(CurrentAccess.cnPublic);        // Detail
            BOE.TransType = VALNOLIATransTypeEnum.Delete;
            BOE.sCompanyCode = BOreg.sCompanyCode;
            BOE.sUnrealiseNum = BOreg.sUnrealiseNum;
            BOE.WhereFilter = UnrealiseExchange.WhereFilters.FK_jalrabexUnrealiseExchange_jalrabexUnrealise;
            tran.Add(BOE);
        }

        // Control
        private void lblRefresh_Click(object sender, EventArgs e) {
            // Asks first, because reloading overwrites any rates typed into the grid.
            if (JALRABEXMessageBox.MsgboxYesNo("Do you want to update the Exchange Rate based on registrated rate?")) updateExchangeRate();
        }

        /// <summary>
        /// Lists every currency in jalrabexCurrency, LEFT-joined to the company rate whose date
        /// range covers the picker date. A currency with no such rate gets rate 1, multiply 1 and
        /// no division. Value and Tag both start at the looked-up rate, and loadGridRowStatus then
        /// zeroes and excludes the company currency.
        /// </summary>
        private void updateExchangeRate() {
            // Update Exchange Rate grid
            grdRate.Rows.Clear();
            int iRow;
            string sSql = "SELECT jalrabexCurrency.sCurrencyCode, ISNULL(a.nExchangeRate, 1) AS nRate, ISNULL(a.nExchangeMultiply, 1) AS nMultiply, ISNULL(a.isExchangeDivision, 0) AS nDivision FROM jalrabexCurrency ";
            sSql += "LEFT OUTER JOIN (";
            sSql += "SELECT sCurrencyCode, nExchangeRate, nExchangeMultiply, isExchangeDivision FROM jalrabexExchange ";
            sSql += "WHERE sCompanyCode = '" + CurrentAccess.sCompanyCode + "' ";
            // Both range ends are inclusive. The picker value is the month start set by FormClear
            // or FormShow, so the rate in force on that day is used.
            sSql += "AND dtExchangeFrom <= '" + dtpDate.Value.ToString("yyyy-MM-dd") + "' ";
            sSql += "AND dtExchangeTo >= '" + dtpDate.Value.ToString("yyyy-MM-dd") + "' ";
            sSql += ") a ON a.sCurrencyCode = jalrabexCurrency.sCurrencyCode ";
            sSql += "ORDER BY sCurrencyCode ";
            var dt = JALRABEXUtility.getDataTable(sSql, false);
            foreach (DataRow dr in dt.Rows) {
                iRow = grdRate.Rows.Add();
                grdRate.Rows[iRow].Cells["RateCurrency"].Value = dr["sCurrencyCode"];
                grdRate.Rows[iRow].Cells["RateValue"].Value = JALRABEXConvert.ToDecimal(dr["nRate"]);
                grdRate.Rows[iRow].Cells["RateValue"].Tag = JALRABEXConvert.ToDecimal(dr["nRate"]);
                grdRate.Rows[iRow].Cells["RateMutiply"].Value = JALRABEXConvert.ToDecimal(dr["nMultiply"]);
                // nDivision comes back as 0 or 1; ISNULL makes it 0 when no rate row matched.
                grdRate.Rows[iRow].Cells["RateDivision"].Value = dr["nDivision"];
                loadGridRowStatus(grdRate.Rows[iRow]);
            }
        }

        private void btnInsertLine_Click(object sender, EventArgs e) { grdChart.InsertLine(); }

        private void btnDeleteLine_Click(object sender, EventArgs e) { grdChart.DeleteLine(); }

        /// <summary>
        /// Adds every chart code in the listed categories that is not already in the grid. The
        /// existing codes are collected as a quoted list, for example "('A', 'B')". When the grid
        /// is empty the NOT IN clause is left out entirely, so an empty list is never written into
        /// the SQL.
        /// </summary>
        private void btnBS_Click(object sender, EventArgs e) {
            if (JALRABEXMessageBox.MsgboxYesNo("Add All Balance Sheet Account")) {
                string sExisting = "";
                string sSql;
                foreach (DataGridViewRow dgvr in grdChart.Rows) {
                    if (dgvr.IsNewRow) continue; // Last Line
                    string sCode = ((JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxCell)dgvr.Cells["ChartCode"]).GetSelectedValueString();
                    if (sCode != "") {
                        if (sExisting == "") sExisting = "('" + sqlText(sCode) + "'";
                        else sExisting += ", '" + sqlText(sCode) + "'";
                    }
                }
                // The closing bracket is added only when at least one code was collected.
                if (sExisting != "") sExisting += ")";

                // Chart codes from these category codes count as the balance sheet set for this
                // button.
                sSql = "SELECT sChartCode FROM jalrabexChart WHERE sCategoryCode IN ('11', '10', '12', '13', '70', '90', '21', '20', '22', '91', '60', '61')";
                if (sExisting != "") sSql += Environment.NewLine + "AND sChartCode NOT IN " + sExisting;
                sSql += Environment.NewLine + "ORDER BY sChartCode";
                var dt = JALRABEXUtility.getDataTable(sSql, false);
                foreach (DataRow dr in dt.Rows) {
                    int iRow = grdChart.Rows.Add();
                    ((JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxCell)grdChart.Rows[iRow].Cells["ChartCode"]).SetSelectedValue(string.Concat(dr["sChartCode"]));
                }
            }
        }

        /// <summary>
        /// Does nothing unless a real report type is chosen. -1 is the placeholder item.
        /// </summary>
        private void btnPrintUnrealise_Click(object sender, EventArgs e) {
            if (cboPrint.SelectedIndex == -1) return;
            int iType = cboPrint.GetSelectedValue();
            if (iType == -1) return;

            // dtTo, sExpense and sChartCode are refreshed from the current controls.
            // getUnrealiseUnpostDS depends on sChartCode, and the report parameters use sExpense.
            dtTo = JALRABEXDate.MonthEnd(dtpDate.Value);
            sExpense = cboChart.GetSelectedValueString();
            getChartSqlString();

            // Parameter
            var parms = new List<Microsoft.Reporting.WinForms.ReportParameter>();
            parms.Add(new Microsoft.Reporting.WinForms.ReportParameter("Company", CurrentAccess.sCompanyName, false));
            if (iType == 1) parms.Add(new Microsoft.Reporting.WinForms.ReportParameter("Title", "UNPOSTED UNREALISED EXCHANGE REPORT FOR " + dtTo.ToString("MMM/yyyy"), false));
            else if (iType == 2) parms.Add(new Microsoft.Reporting.WinForms.ReportParameter("Title", "POSTED UNREALISED EXCHANGE REPORT FOR " + dtTo.ToString("MMM/yyyy"), false));
            else if (iType == 3) parms.Add(new Microsoft.Reporting.WinForms.ReportParameter("Title", "UNPOSTED REVERSE UNREALISED EXCHANGE REPORT FOR " + dtTo.ToString("MMM/yyyy"), false));
            else if (iType == 4) parms.Add(new Microsoft.Reporting.WinForms.ReportParameter("Title", "POSTED REVERSE UNREALISED EXCHANGE REPORT FOR " + dtTo.ToString("MMM/yyyy"), false));
            // The amount format follows the company currency.
            parms.Add(new Microsoft.Reporting.WinForms.ReportParameter("ValueFormat", JALRABEXUtility.getDecimalFormat(CurrentAccess.sCompanyCurrency, true), false));
            parms.Add(new Microsoft.Reporting.WinForms.ReportParameter("UnrealiseCode", sExpense, false));
            parms.Add(new Microsoft.Reporting.WinForms.ReportParameter("UnrealiseDesc", JALRABEXUtility.getChartDescription(sExpense), false));

            // The same number postUnrealise and revUnrealise use for this month.
            string sDocum = dtpDate.Value.ToString("URXyyMM");
            if (iType == 1) {
                var ds = getUnrealiseUnpostDS();
                var frm = new JALRABEXPrint(CurrentAccess.sBinPath + "\\Reports\\rptUnrealiseUnpost.rdlc", "dtUnrealise", ds, parms.ToArray());
                frm.StartPosition = FormStartPosition.CenterScreen;
                frm.ShowDialog();
            } else if (iType == 2 || iType == 3 || iType == 4) {
                DataSet ds;
                // Type 2 shows entries posted under the number or number + "_P" (renamed after
                // reversal). Type 3 previews the reversal: entries still under the plain number,
                // with isPost false swapping their amount columns. Type 4 shows the "_R" reversal
                // entries.
                if (iType == 2) ds = getUnrealisePostDS("'" + sDocum + "', '" + sDocum + "_P'", true);
                else if (iType == 3) ds = getUnrealisePostDS("'" + sDocum + "'", false);
                else ds = getUnrealisePostDS("'" + sDocum + "_R'", true);
                var frm = new JALRABEXPrint(CurrentAccess.sBinPath + "\\Reports\\rptUnrealisePost.rdlc", "dtUnrealise", ds, parms.ToArray());
                frm.StartPosition = FormStartPosition.CenterScreen;
                frm.ShowDialog();
            }
        }

        /// <summary>
        /// Asks for confirmation, posts under a wait cursor, and reports success only.
        /// postUnrealise shows its own failure message.
        /// </summary>
        private void btnPost_Click(object sender, EventArgs e) {
            if (JALRABEXMessageBox.MsgboxYesNo2("Confirm Post?", "Confirm Post?")) {
                this.Cursor = Cursors.WaitCursor;
                bool bComplete = postUnrealise();
                this.Cursor = Cursors.Default;
                if (bComplete) JALRABEXMessageBox.Show("Posting Complete");
            }
        }

        /// <summary>
        /// Builds the unposted rows, passes each to AccountBL, and adds one balancing line on
        /// sExpense. That line carries the negated sum of all nDiff values. Example: diffs of +30
        /// and -10 sum to 20; negated that is -20, so the false branch runs with amount 20. The
        /// queued entries then execute in one transaction.
        /// </summary>
        private bool postUnrealise() {
            try {
                var tran = new VALNOLIATransaction(CurrentAccess.cnPublic, CurrentAccess.iCommandTimeout);
                var AC = new AccountBL(CurrentAccess.cnPublic, "UR", 1);

                dtTo = JALRABEXDate.MonthEnd(dtpDate.Value);
                sExpense = cboChart.GetSelectedValueString();
                // Must run before getUnrealiseUnpostDS, which places sChartCode in its IN clause.
                getChartSqlString();

                var ds = getUnrealiseUnpostDS();
                // The same number as the register, so the posted entries can be found again by
                // revUnrealise and the list grid.
                string sNum = dtpDate.Value.ToString("URXyyMM");
                decimal nDiff = 0;
                foreach (DataRow dr in ds.Tables[0].Rows) {
                    AC.updateAccTransUnrealise(sNum, dtTo, dr);
                    nDiff += JALRABEXConvert.ToDecimal(dr["nDiff"]);
                }
                // The balancing line must offset the total of the row differences, so the sign is
                // flipped.
                nDiff = -nDiff;
                if (nDiff != 0M) {
                    if (nDiff < 0) AC.updateAccTransUnrealise(sNum, dtTo, false, sExpense, -nDiff);
                    else AC.updateAccTransUnrealise(sNum, dtTo, true, sExpense, nDiff);
                }

                // updateAccount queues the accumulated entries into tran and returns a number. A
                // non-zero number is stored, plus 1, as the next jalrabexGL_Group id once the
                // transaction has executed.
                int iNo = AC.updateAccount(tran, JALRABEXDate.NowFormatted(), CurrentAccess.sUserId, true);
                // The flag is raised only while Execute runs, and is cleared again in the catch if
                // it throws.
                CurrentAccess.isConnectionRunning = true;
                tran.Execute();
                CurrentAccess.isConnectionRunning = false;
                if (iNo != 0) JALRABEXUtility.updateTableId(CurrentAccess.sCompanyCode , "jalrabexGL_Group", iNo + 1);
                return true;
            } catch (Exception ex) {
                CurrentAccess.isConnectionRunning = false;
                JALRABEXMessageBox.Show(ex.Message, "Posting Failed");
                return false;
            }
        }

        /// <summary>
        /// Same confirmation flow as Post, but it runs the reversal.
        /// </summary>
        private void btnReverse_Click(object sender, EventArgs e) {
            if (JALRABEXMessageBox.MsgboxYesNo2("Confirm Post?", "Confirm Post?")) {
                this.Cursor = Cursors.WaitCursor;
                bool bComplete = revUnrealise();
                this.Cursor = Cursors.Default;
                if (bComplete) JALRABEXMessageBox.Show("Posting Complete");
            }
        }

        /// <summary>
        /// Reads the entries posted under the month's number, flips each debit flag, and appends
        /// "_R". Each is posted again dated the day after month end. Example: a month ending on the
        /// 31st gives entries dated the 1st of the next month.
        /// </summary>
        private bool revUnrealise() {
            try {
                var tran = new VALNOLIATransaction(CurrentAccess.cnPublic, CurrentAccess.iCommandTimeout);
                var AC = new AccountBL(CurrentAccess.cnPublic, "UR", 1);

                string sNum = dtpDate.Value.ToString("URXyyMM");
                var dTo = JALRABEXDate.MonthEnd(dtpDate.Value).AddDays(1);
                var BO = new GL(CurrentAccess.cnPublic);
                BO.WhereFilter = GL.WhereFilters.ISCDWhereCustom;
                // Limited to this company, document type UR and exactly the plain number, so
                // entries already renamed to "_P" are not picked up again.
                BO.VALNOLIAWhereCustom = "WHERE sCompanyCode = '" + CurrentAccess.sCompanyCode + "' AND sDocuType = 'UR' AND sDocuNum = '" + sNum + "'";
                BO.Open(false);
                while (BO.Read()) {
                    // The read row is changed in place before AccountBL receives it.
                    BO.isGLDebit = !BO.isGLDebit;
                    BO.sDocuNum = BO.sDocuNum + "_R";
                    AC.updateAccTransUnrealise(dTo, BO);
                }

                int iNo = AC.updateAccount(tran, JALRABEXDate.NowFormatted(), CurrentAccess.sUserId, true);
                CurrentAccess.isConnectionRunning = true;
                tran.Execute();
                CurrentAccess.isConnectionRunning = false;
                // Same group id update as in postUnrealise.
                if (iNo != 0) JALRABEXUtility.updateTableId(CurrentAccess.sCompanyCode , "jalrabexGL_Group", iNo + 1);

                // Runs as separate statements after the transaction. The originals are renamed to
                // "_P", so a second reversal finds no plain-number rows, and the list grid still
                // counts them in PAmt.
                string sSql = "UPDATE jalrabexGL SET sDocuNum = sDocuNum + '_P' WHERE sCompanyCode = '" + CurrentAccess.sCompanyCode + "' AND sDocuType = 'UR' AND sDocuNum = '" + sNum + "'";
                JALRABEXUtility.executeSqlQuery(sSql);
                sSql = "UPDATE jalrabexGLSummary SET sDocuNum = sDocuNum + '_P' WHERE sCompanyCode = '" + CurrentAccess.sCompanyCode + "' AND sDocuType = 'UR' AND sDocuNum = '" + sNum + "'";
                JALRABEXUtility.executeSqlQuery(sSql);
                return true;
            } catch (Exception ex) {
                CurrentAccess.isConnectionRunning = false;
                JALRABEXMessageBox.Show(ex.Message, "Posting Failed");
                return false;
            }
        }

        /// <summary>
        /// Builds the code list for the SQL IN clauses from every grdChart row. Example: codes A
        /// and B give "'A', 'B'". With no rows the list stays "".
        /// </summary>
        private void getChartSqlString() {
            sChartCode = "";
            foreach (DataGridViewRow dgvr in grdChart.Rows) {
                if (dgvr.IsNewRow) continue; // Last Line
                if (sChartCode == "") sChartCode = "'" + sqlText(((JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxCell)dgvr.Cells["ChartCode"]).GetSelectedValueString()) + "'";
                else sChartCode += ", '" + sqlText(((JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxCell)dgvr.Cells["ChartCode"]).GetSelectedValueString()) + "'";
            }
        }

        // Double the quotes of a value placed inside a quoted literal
        private static string sqlText(string sValue) {
            // Example: "A'B" becomes "A''B". A null value becomes "".
            return sValue == null ? "" : sValue.Replace("'", "''");
        }

        private void grdRate_CellContentClick(object sender, DataGridViewCellEventArgs e) {
            // Header clicks have row index -1 and are ignored.
            if (e.RowIndex < 0) return;

            // Commits the checkbox edit at once, so the cell is not left dirty.
            if (grdRate.IsCurrentCellDirty) grdRate.CommitEdit(DataGridViewDataErrorContexts.Commit);
            // The edit is committed before this point, so updateGridRowStatus reads the new tick
            // state.
            if (((DataGridView)sender).Columns[e.ColumnIndex].Name == "RateExclude") updateGridRowStatus(grdRate.Rows[e.RowIndex]);
        }

        /// <summary>
        /// After an edit, a rate of 0 is replaced with 1. A zero rate can then only come from
        /// ticking Exclude, and getUnrealiseUnpostDS treats zero as excluded.
        /// </summary>
        private void grdRate_CellEndEdit(object sender, DataGridViewCellEventArgs e) {
            string sColumnName = grdRate.Columns[e.ColumnIndex].Name;

            // Exchange Rate
            if (sColumnName == "RateValue") {
                decimal nValue = JALRABEXConvert.ToDecimal(grdRate.Rows[e.RowIndex].Cells["RateValue"].Value);
                if (nValue == 0) nValue = 1;
                grdRate.Rows[e.RowIndex].Cells["RateValue"].Value = nValue;
            }
        }

        /// <summary>
        /// The company currency's rate is forced to 0 and its Exclude cell locked. Then any row
        /// with rate 0 gets Exclude ticked and its rate, multiply and division cells locked. A
        /// non-zero rate unticks Exclude and unlocks those cells. Example: a loaded rate of 1 stays
        /// editable.
        /// </summary>
        private void loadGridRowStatus(DataGridViewRow dgvr) {
            // Check read only if  it own currency
            string sCurrency = dgvr.Cells["RateCurrency"].Value.ToString();
            if (sCurrency == CurrentAccess.sCompanyCurrency) {
                dgvr.Cells["RateValue"].Value = 0;
                JALRABEXUtility.setGrdCellReadOnly(dgvr.Cells["RateExclude"], true);
            }

            // Check read only if exchange rate is zero
            decimal nValue = JALRABEXConvert.ToDecimal(dgvr.Cells["RateValue"].Value);
            bool bZero = false;
            if (nValue == 0) bZero = true;
            dgvr.Cells["RateExclude"].Value = bZero;
            JALRABEXUtility.setGrdCellReadOnly(dgvr.Cells["RateValue"], bZero);
            JALRABEXUtility.setGrdCellReadOnly(dgvr.Cells["RateMutiply"], bZero);
            JALRABEXUtility.setGrdCellReadOnly(dgvr.Cells["RateDivision"], bZero);
        }

        /// <summary>
        /// Ticking Exclude saves the current rate in Tag and sets the rate to 0. Unticking puts the
        /// Tag value back. Example: 4.2 ticked gives Tag 4.2 and Value 0; unticking shows 4.2
        /// again. The rate, multiply and division cells are locked to match.
        /// </summary>
        private void updateGridRowStatus(DataGridViewRow dgvr) {
            bool isExclude = JALRABEXConvert.ToBoolean(dgvr.Cells["RateExclude"].Value.ToString());
            if (isExclude) {
                dgvr.Cells["RateValue"].Tag = dgvr.Cells["RateValue"].Value;
                dgvr.Cells["RateValue"].Value = 0;
            } else {
                dgvr.Cells["RateValue"].Value = dgvr.Cells["RateValue"].Tag;
            }

            JALRABEXUtility.setGrdCellReadOnly(dgvr.Cells["RateValue"], isExclude);
            JALRABEXUtility.setGrdCellReadOnly(dgvr.Cells["RateMutiply"], isExclude);
            JALRABEXUtility.setGrdCellReadOnly(dgvr.Cells["RateDivision"], isExclude);
        }

        /// <summary>
        /// The local dtTo hides the field of the same name and is always the picker's month end.
        /// Every rate row with a non-zero rate adds a WHEN branch to five CASE expressions, keyed
        /// by currency: division flag, entered rate, effective rate, revalued amount and
        /// difference.
        /// </summary>
        public DataSet getUnrealiseUnpostDS() {
            var dtTo = JALRABEXDate.MonthEnd(dtpDate.Value);
            string sDate = JALRABEXDate.DateToDBString(dtTo, false);
            string sDivi = "CASE gl.sCurrencyCode ";
            string sExch = "CASE gl.sCurrencyCode ";
            string sRate = "CASE gl.sCurrencyCode ";
            string sActu = "CASE gl.sCurrencyCode ";
            string sDiff = "CASE gl.sCurrencyCode ";

            // Revalued amounts and differences are rounded to the company currency's decimal
            // places.
            int iDecPlace = JALRABEXUtility.getDecimalPlace(CurrentAccess.sCompanyCurrency);
            foreach (DataGridViewRow dgvr in grdRate.Rows) {
                if (dgvr.IsNewRow) continue; // Last Line
                // Excluded currencies get no WHEN branch, so their CASE expressions return NULL.
                // The HAVING clause then drops their rows, because NULL <> 0 is not true.
                if (JALRABEXConvert.ToDecimal(dgvr.Cells["RateValue"].Value) == 0) {
                    continue;
                }
                string sCurrency = sqlText(string.Concat(dgvr.Cells["RateCurrency"].Value));
                bool isDivision = JALRABEXConvert.ToBoolean(dgvr.Cells["RateDivision"].Value);
                int isDiv = 0; if (isDivision) isDiv = 1;
                decimal nExchRate = JALRABEXConvert.ToDecimal(dgvr.Cells["RateValue"].Value);
                decimal nExchMulti = JALRABEXConvert.ToDecimal(dgvr.Cells["RateMutiply"].Value);
                // Effective rate = entered rate / multiply. Example: rate 450 with multiply 100
                // gives 4.5.
                decimal nRate = nExchRate / nExchMulti;
                sDivi += "WHEN '" + sCurrency + "' THEN " + isDiv.ToString() + " ";
                sExch += "WHEN '" + sCurrency + "' THEN " + nExchRate.ToString() + " ";
                sRate += "WHEN '" + sCurrency + "' THEN " + nRate.ToString() + " ";
                // A division currency divides its net foreign balance by the effective rate,
                // otherwise it multiplies. The difference is the revalued amount minus the net
                // stored base amount (nGLAAmt). Example: 100 foreign at 4.5 is 450 against a
                // stored 440, so nDiff is 10. With division at 1.25, 100 gives 80.
                if (isDivision) {
                    sActu += "WHEN '" + sCurrency + "' THEN ROUND(SUM(CASE WHEN isGLDebit = 1 THEN nGLTAmt ELSE -nGLTAmt END) / " + nRate.ToString() + ", " + iDecPlace.ToString() + ") ";
                    sDiff += "WHEN '" + sCurrency + "' THEN ROUND(ROUND(SUM(CASE WHEN isGLDebit = 1 THEN nGLTAmt ELSE -nGLTAmt END) / " + nRate.ToString() + ", " + iDecPlace.ToString() + ") - SUM(CASE WHEN isGLDebit = 1 THEN nGLAAmt ELSE -nGLAAmt END), " + iDecPlace.ToString() + ") ";
                }
                else {
                    sActu += "WHEN '" + sCurrency + "' THEN ROUND(SUM(CASE WHEN isGLDebit = 1 THEN nGLTAmt ELSE -nGLTAmt END) * " + nRate.ToString() + ", " + iDecPlace.ToString() + ") ";
                    sDiff += "WHEN '" + sCurrency + "' THEN ROUND(ROUND(SUM(CASE WHEN isGLDebit = 1 THEN nGLTAmt ELSE -nGLTAmt END) * " + nRate.ToString() + ", " + iDecPlace.ToString() + ") - SUM(CASE WHEN isGLDebit = 1 THEN nGLAAmt ELSE -nGLAAmt END), " + iDecPlace.ToString() + ") ";
                }
            }

            // Lines are grouped by chart, description and currency. When sGLRef_1 is set, its
            // document, BP and job split the lines further, so each source document is revalued on
            // its own. Company-currency entries and entries after month end are left out.
            string sSql = " SELECT gl.sChartCode, sChartDescription + CASE WHEN ISNULL(sDescription, '') = '' THEN '' ELSE ' ' + sDescription END AS sChartDescription,";
            sSql += Environment.NewLine + "gl.sCurrencyCode, CASE WHEN sGLRef_1 IS NULL THEN '' ELSE sBPCode END AS sBPCode,";
            sSql += Environment.NewLine + "sGLRef_1 AS sDocuType, sGLRef_2 AS sDocuNum, CASE WHEN sGLRef_1 IS NULL THEN '' ELSE sJobCode END AS sJobCode,";
            sSql += Environment.NewLine + sDivi + " END AS isDivision,";
            sSql += Environment.NewLine + sExch + " END AS nExchange,";
            sSql += Environment.NewLine + sRate + " END AS nRate,";
            sSql += Environment.NewLine + sActu + " END AS nUAmt,";
            sSql += Environment.NewLine + sDiff + " END AS nDiff,";
            sSql += Environment.NewLine + "SUM(CASE WHEN isGLDebit = 1 THEN nGLTAmt ELSE -nGLTAmt END) AS nTAmt, SUM(CASE WHEN isGLDebit = 1 THEN nGLAAmt ELSE -nGLAAmt END) AS nAAmt";
            sSql += Environment.NewLine + "FROM jalrabexGLSummary gl";
            sSql += Environment.NewLine + "LEFT OUTER JOIN jalrabexChart coa ON gl.sChartCode = coa.sChartCode";
            sSql += Environment.NewLine + "LEFT OUTER JOIN jalrabexCheque chq ON gl.sCompanyCode = chq.sCompanyCode AND gl.sChartCode = chq.sChartCode";
            sSql += Environment.NewLine + "WHERE gl.sCompanyCode = '" + CurrentAccess.sCompanyCode + "' AND gl.sCurrencyCode <> '" + CurrentAccess.sCompanyCurrency + "'";
            sSql += Environment.NewLine + "AND dtGLPostDate <= '" + sDate + "' AND gl.sChartCode IN (" + sChartCode + ")";
            sSql += Environment.NewLine + "GROUP BY gl.sChartCode, sChartDescription + CASE WHEN ISNULL(sDescription, '') = '' THEN '' ELSE ' ' + sDescription END,";
            sSql += Environment.NewLine + "gl.sCurrencyCode, CASE WHEN sGLRef_1 IS NULL THEN '' ELSE sBPCode END,";
            sSql += Environment.NewLine + "sGLRef_1, sGLRef_2, CASE WHEN sGLRef_1 IS NULL THEN '' ELSE sJobCode END";
            // The difference CASE is repeated here, so lines with no difference are omitted.
            sSql += Environment.NewLine + "HAVING (" + sDiff + " END) <> 0";
            sSql += Environment.NewLine + "ORDER BY gl.sChartCode, sGLRef_1, sGLRef_2";
            var ds = JALRABEXUtility.getDataSet(sSql, false);
            // With the checkbox clear, the per-line result is returned unchanged.
            if (!chkPostDifference.Checked) return ds;

            // If user need to create a line to absorb base total
            sSql = "SELECT sChartCode, sCurrencyCode,";
            // The second query revalues each chart and currency total once, so rounding happens
            // only on the total. A gap from the sum of the line differences is added as an extra
            // row. Example: three lines of 0.33 sum to 0.99 against a total of 1.00, giving a row
            // with nDiff 0.01 and sDocuNum "1.00 - 0.99".
            sSql += Environment.NewLine + sDivi + " END AS isDivision,";
            sSql += Environment.NewLine + sExch + " END AS nExchange,";
            sSql += Environment.NewLine + sRate + " END AS nRate,";
            sSql += Environment.NewLine + sActu + " END AS nUAmt,";
            sSql += Environment.NewLine + sDiff + " END AS nDiff,";
            sSql += Environment.NewLine + "SUM(CASE WHEN isGLDebit = 1 THEN nGLTAmt ELSE -nGLTAmt END) AS nTAmt, SUM(CASE WHEN isGLDebit = 1 THEN nGLAAmt ELSE -nGLAAmt END) AS nAAmt";
            sSql += Environment.NewLine + "FROM jalrabexGLSummary gl";
            sSql += Environment.NewLine + "WHERE sCompanyCode = '" + CurrentAccess.sCompanyCode + "' AND sCurrencyCode <> '" + CurrentAccess.sCompanyCurrency + "'";
            sSql += Environment.NewLine + "AND dtGLPostDate <= '" + sDate + "' AND sChartCode IN (" + sChartCode + ")";
            sSql += Environment.NewLine + "GROUP BY sChartCode, sCurrencyCode";
            sSql += Environment.NewLine + "ORDER BY gl.sChartCode";
            var dtTotal = JALRABEXUtility.getDataTable(sSql, false);

            string sDisp = JALRABEXUtility.getDecimalFormat(CurrentAccess.sCompanyCurrency);
            foreach (DataRow dr in dtTotal.Rows) {
                // Sums nDiff over the existing lines for this chart and currency, with quotes in
                // the codes doubled for the filter string.
                decimal nOldDiff = JALRABEXConvert.ToDecimal(ds.Tables[0].Compute("SUM(nDiff)", "sChartCode = '" + sqlText(string.Concat(dr["sChartCode"])) + "' AND sCurrencyCode = '" + sqlText(string.Concat(dr["sCurrencyCode"])) + "'"));
                decimal nNewDiff = JALRABEXConvert.ToDecimal(dr["nDiff"]);
                if (nOldDiff != nNewDiff) {
                    // The adjustment row is part of the returned table, so postUnrealise posts it
                    // like any other line.
                    var dt = ds.Tables[0].Rows.Add();
                    dt["sChartCode"] = dr["sChartCode"];
                    dt["sChartDescription"] = "";
                    dt["sBPCode"] = "";
                    dt["sDocuType"] = "";
                    dt["sCurrencyCode"] = dr["sCurrencyCode"];
                    dt["nTAmt"] = 0;
                    dt["nAAmt"] = 0;
                    dt["isDivision"] = dr["isDivision"];
                    dt["nExchange"] = dr["nExchange"];
                    dt["nRate"] = dr["nRate"];
                    string sTemp = nNewDiff.ToString(sDisp) + " - " + nOldDiff.ToString(sDisp);
                    dt["sDocuNum"] = sTemp;
                    dt["nUAmt"] = 0;
                    dt["nDiff"] = nNewDiff - nOldDiff;
                }
            }
            return ds;
        }

        /// <summary>
        /// sNum is an already-quoted list of document numbers placed into an IN clause. isPost true
        /// puts a positive net base amount in nAAmt and a negative one, made positive, in nUAmt;
        /// false swaps them. Example: a net of 50 gives nAAmt 50 with true, nUAmt 50 with false.
        /// </summary>
        public DataSet getUnrealisePostDS(string sNum, bool isPost) {
            string sSql = "SELECT sChartCode, sChartDescription, sBPCode, sDocuType, sDocuNum, sCode, sJobCode, sCurrencyCode, nTAmt,";
            // Constant zero columns fill fields that this dataset does not compute.
            sSql += Environment.NewLine + "0 AS isDivision,  0.00 AS nExchange, 0.00 AS nRate, 0.00 AS nDiff,";
            if (isPost) sSql += Environment.NewLine + "(CASE WHEN nAAmt >= 0 THEN nAAmt ELSE 0 END) AS nAAmt, (CASE WHEN nAAmt >= 0 THEN 0 ELSE -nAAmt END) AS nUAmt";
            else sSql += Environment.NewLine + "(CASE WHEN nAAmt < 0 THEN -nAAmt ELSE 0 END) AS nAAmt, (CASE WHEN nAAmt < 0 THEN 0 ELSE nAAmt END) AS nUAmt";
            sSql += Environment.NewLine + "FROM (";
            sSql += Environment.NewLine + "  SELECT gl.sChartCode, sChartDescription + CASE WHEN sDescription IS NULL THEN '' ELSE ' ' + sDescription END AS sChartDescription,";
            sSql += Environment.NewLine + "  sGLRef_1 AS sDocuType, sGLRef_2 AS sDocuNum, sGLDescription AS sCode, sJobCode, gl.sCurrencyCode,";
            sSql += Environment.NewLine + "  CASE WHEN sGLRef_1 IS NULL THEN '' ELSE sBPCode END AS sBPCode,";
            sSql += Environment.NewLine + "  SUM(CASE WHEN isGLDebit = 1 THEN nGLTAmt ELSE -nGLTAmt END) AS nTAmt,";
            sSql += Environment.NewLine + "  SUM(CASE WHEN isGLDebit = 1 THEN nGLAAmt ELSE -nGLAAmt END) AS nAAmt";
            sSql += Environment.NewLine + "  FROM jalrabexGLSummary gl";
            sSql += Environment.NewLine + "  LEFT OUTER JOIN jalrabexChart coa ON gl.sChartCode = coa.sChartCode";
            sSql += Environment.NewLine + "  LEFT OUTER JOIN jalrabexCheque chq ON gl.sCompanyCode = chq.sCompanyCode AND gl.sChartCode = chq.sChartCode";
            sSql += Environment.NewLine + "  WHERE gl.sCompanyCode = '" + CurrentAccess.sCompanyCode + "' AND gl.sCurrencyCode <> '" + CurrentAccess.sCompanyCurrency + "'";
            // Only UR entries with the given numbers are read.
            sSql += Environment.NewLine + "  AND sDocuType = 'UR' AND sDocuNum IN (" + sNum + ")";
            sSql += Environment.NewLine + "  GROUP BY gl.sChartCode, sChartDescription + CASE WHEN sDescription IS NULL THEN '' ELSE ' ' + sDescription END,";
            sSql += Environment.NewLine + "  sGLRef_1, sGLRef_2, sGLDescription, sJobCode, gl.sCurrencyCode, CASE WHEN sGLRef_1 IS NULL THEN '' ELSE sBPCode END";
            sSql += Environment.NewLine + ") a";
            sSql += Environment.NewLine + "ORDER BY sChartCode, sDocuType, sDocuNum";
            return JALRABEXUtility.getDataSet(sSql, false);
        }
    }
}
