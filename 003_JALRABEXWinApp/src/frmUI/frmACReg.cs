/*
 * Edits one company's period-control settings: the accounting lock date, the lock type, the
 * closing equity account, a list of financial periods and, for GST-registered companies, a GST
 * reminder period. Form_Load fills the combos once in FormInit, then FormShow reloads everything
 * from the database and leaves edit mode. The FormEditState setter calls FormStateSet, so Edit,
 * Save and Undo only need to change that flag or call FormShow. Save goes through ItemUpdate:
 * validate, copy the controls into BOreg and lstDtl, queue every change in one transaction, run it
 * only when something differs from the stored data, then reload.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

using JALRABEX.Utility;
using JALRABEX.Utility.DataGridViewCustomColumn;

using JALRABEX.BusinessLayer;

namespace JALRABEX.WinApp.frmUI
{
    public partial class frmACReg : ccForm
    {
        #region variable

        /// <summary>
        /// The company's period-control header. FormInit and FormShow both reload it, and
        /// FormMoveToDataClass writes the edited values into it before ItemUpdate queues it.
        /// </summary>
        private PeriodControl BOreg;
        /// <summary>
        /// Rebuilt on each save from the grid's real rows. ItemUpdate queues each item as an
        /// insert, and isInfoModified compares it with the stored detail rows.
        /// </summary>
        private List<PeriodControlDtl> lstDtl;

        private bool bEditState;
        /// <summary>
        /// Setting this always reapplies control enabling through FormStateSet, so set the property
        /// rather than the bEditState field.
        /// </summary>
        private bool FormEditState
        {
            get { return bEditState; }
            set { bEditState = value; FormStateSet(); }
        }

        /// <summary>
        /// One grid row's date range for checkDateConfilct. iRow is the 1-based position among the
        /// non-new rows and is shown in error messages.
        /// </summary>
        public class DateCheck
        {
            public int iRow;
            public DateTime dtFrom;
            public DateTime dtTo;
        }

        /// <summary>
        /// Holds a period's open date, close date and status as strings, all set by the
        /// constructor.
        /// </summary>
        public class PeriodControlInfo
        {
            public string sOpenDate;
            public string sCloseDate;
            public string sStatus;

            public PeriodControlInfo(string sOpenDate, string sCloseDate, string sStatus)
            {
                this.sOpenDate = sOpenDate;
                this.sCloseDate = sCloseDate;
                this.sStatus = sStatus;
            }
        }

        #endregion variable

        #region Constructor

        public frmACReg()
        {
            InitializeComponent();
        }

        #endregion Constructor

        #region Main Program

        #region Form

        /// <summary>
        /// FormInit must run before FormShow, because FormShow selects values in combos that
        /// FormInit fills.
        /// </summary>
        private void Form_Load(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;

            CurrentApp.fMenu.MenuTextStatus("");

            btnEdit.Initialise(); btnSave.Initialise(); btnUndo.Initialise();

            FormInit();
            FormShow();

            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Asks only while in edit mode. Yes saves, and the close is cancelled if the save did not
        /// leave edit mode. Cancel keeps the form open. No closes and discards the edits.
        /// </summary>
        private void Form_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (FormEditState)
            {
                DialogResult result = JALRABEXMessageBox.MsgboxYesNoCancel("Data has not been saved. Do you wish to save it?", DisplayString + " - Save Data");

                if (result == DialogResult.Yes)
                {
                    ItemUpdate();
                    // ItemUpdate leaves edit mode only after a successful save.
                    if (FormEditState)
                        e.Cancel = true;
                }
                else if (result == DialogResult.Cancel)
                    e.Cancel = true;
            }

            // Runs even when the close was cancelled above.
            CurrentApp.fMenu.MenuTextStatus(Name);
        }

        #endregion Form

        #region Function

        /// <summary>
        /// Doubles single quotes so the value can sit inside the quoted SQL literals this form
        /// builds, for example O'Neil becomes O''Neil. A null value is returned as null.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        private void FormInit()
        {
            BOreg = new PeriodControl(CurrentAccess.cnPublic);
            lstDtl = new List<PeriodControlDtl>();

            // Loads the company's stored header so that its iType can decide which lock-type items
            // are offered below.
            BOreg.sCompanyCode = CurrentAccess.sCompanyCode; BOreg.WhereFilter = PeriodControl.WhereFilters.sCompanyCode; BOreg.Open(false); BOreg.Read();

            // Type 0 is always offered. Types 1 to 3 appear when their system default flag is set
            // or when the stored type already uses them, so a saved value can still be selected.
            // For example, with ShowAccLock2 off and iType 2 stored, item 2 is still added.
            cboType.Items.Add(new JALRABEXListItem(0, "Cannot Edit Lock Period Transaction"));

            if (JALRABEXConvert.ToBoolean(CurrentAccess.drSystemDefault["ShowAccLock1"]) || BOreg.iType == 1)
                cboType.Items.Add(new JALRABEXListItem(1, "Cannot Edit Lock Period Transaction Unless Change Transaction Date Out of Lock Period"));
            if (JALRABEXConvert.ToBoolean(CurrentAccess.drSystemDefault["ShowAccLock2"]) || BOreg.iType == 2)
                cboType.Items.Add(new JALRABEXListItem(2, "Editable. User Cannot Select Post Date"));
            if (JALRABEXConvert.ToBoolean(CurrentAccess.drSystemDefault["ShowAccLock3"]) || BOreg.iType == 3)
                cboType.Items.Add(new JALRABEXListItem(3, "Editable. User Can Select Post Date Out of Lock Period"));

                JALRABEXLoadCombo.loadCboChart(cboChart, "Equity", this);
                JALRABEXLoadCombo.loadCboDtlPeriodStatus((ccComboBoxColumn)grdPeriodDtl.Columns["Status"]);

            // These codes are saved as sReminderPeriod in jalrabexReminder. An empty code means
            // Disabled.
            cboGSTReminder.Items.Add(new JALRABEXListItemString("", "Disabled"));
            cboGSTReminder.Items.Add(new JALRABEXListItemString("M", "Monthly"));
            cboGSTReminder.Items.Add(new JALRABEXListItemString("Q1", "Jan, Apr, Jul, Oct"));
            cboGSTReminder.Items.Add(new JALRABEXListItemString("Q2", "Feb, May, Aug, Nov"));
            cboGSTReminder.Items.Add(new JALRABEXListItemString("Q3", "Mar, Jun, Sep, Dec"));

            // For companies not registered for GST the reminder is hidden, and FormStateSet never
            // changes its Enabled state.
            if (!CurrentAccess.isCompanyGstRegistered)
            {
                label3.Visible = false;
                cboGSTReminder.Visible = false;
            }

            DisplayString = "Default Setting Registration";
        }

        /// <summary>
        /// Reloads the header, the periods and the reminder from the database into the controls and
        /// leaves edit mode. It is used on load, after a save and by Undo, so any unsaved edits are
        /// dropped.
        /// </summary>
        private void FormShow()
        {

            FormEditState = false;

            BOreg.sCompanyCode = CurrentAccess.sCompanyCode; BOreg.WhereFilter = PeriodControl.WhereFilters.sCompanyCode; BOreg.Open(false); BOreg.Read();

            dtpCloseDate.Text = BOreg.dtCloseDate;

            JALRABEXCombobox.SetSelectedValue(cboType, BOreg.iType);
            JALRABEXCombobox.SetSelectedValue(cboChart, BOreg.sCloseCode);

            int row;
            string sPeriodArchive = "";
            // The grid is cleared first so that reloading does not duplicate rows.
            grdPeriodDtl.Rows.Clear();

            PeriodControlDtl BO = new PeriodControlDtl(CurrentAccess.cnPublic);
            BO.sCompanyCode = BOreg.sCompanyCode; BO.WhereFilter = PeriodControlDtl.WhereFilters.sCompanyCode; BO.OrderByFilter = PeriodControlDtl.OrderByFilters.VALNOLIAOrderByCustom; BO.VALNOLIAOrderByCustom = PeriodControlDtlDCSchema.dtStartDate; BO.Open(false);
            // Rows come ordered by start date. Archived rows (status "A") become lines such as
            // "2019-01-01  -  2019-12-31" in lblArchive, and only the other rows go into the
            // editable grid.
            while (BO.Read())
            {
                if (BO.sStatus == "A")
                {
                    if (sPeriodArchive == "")
                        sPeriodArchive = JALRABEXConvert.ToDateTime(BO.dtStartDate).ToString("yyyy-MM-dd") + "  -  " + JALRABEXConvert.ToDateTime(BO.dtEndDate).ToString("yyyy-MM-dd");
                    else
                        sPeriodArchive += Environment.NewLine + JALRABEXConvert.ToDateTime(BO.dtStartDate).ToString("yyyy-MM-dd") + "  -  " + JALRABEXConvert.ToDateTime(BO.dtEndDate).ToString("yyyy-MM-dd");
                }
                else
                {
                    row = grdPeriodDtl.Rows.Add();

                    grdPeriodDtl.Rows[row].Cells["StartDate"].Value = JALRABEXConvert.ToDateTime(BO.dtStartDate).ToString("yyyy-MM-dd");
                    grdPeriodDtl.Rows[row].Cells["EndDate"].Value = JALRABEXConvert.ToDateTime(BO.dtEndDate).ToString("yyyy-MM-dd");
                    JALRABEXCombobox.SetSelectedValue((ccComboBoxCell)grdPeriodDtl.Rows[row].Cells["Status"], BO.sStatus);
                }
            }

            lblArchive.Text = sPeriodArchive;


            ucAuditInfo.fillInfo(BOreg.dtInsert_dt, BOreg.sInsert_id,
                                 BOreg.dtLastUpdate_dt, BOreg.sLastUpdate_id);


            // The loaded reminder code is also kept in Tag, so ItemUpdate can detect a change to
            // the reminder alone. When the company has no row, the combo is set to "" (Disabled).
            string sSql = "SELECT sReminderPeriod FROM [jalrabexReminder] " +
                             "WHERE sCompanyCode = '" + EscapeSql(CurrentAccess.sCompanyCode) + "'";

            DataTable dt = JALRABEXUtility.getDataTable(sSql, false);

            if (dt.Rows.Count > 0)
            {
                JALRABEXCombobox.SetSelectedValue(cboGSTReminder, dt.Rows[0][0] + "");
                cboGSTReminder.Tag = dt.Rows[0][0] + "";
            }
            else
            {
                JALRABEXCombobox.SetSelectedValue(cboGSTReminder, "");
                cboGSTReminder.Tag = "";
            }
        }

        /// <summary>
        /// Enables input controls and Save/Undo in edit mode, and enables only Edit outside it. The
        /// grid's read-only, add-row and delete-row settings follow the same flag.
        /// </summary>
        private void FormStateSet()
        {
            dtpCloseDate.Enabled = FormEditState;
            cboType.Enabled = FormEditState;
            cboChart.Enabled = FormEditState;
            if (CurrentAccess.isCompanyGstRegistered)
                cboGSTReminder.Enabled = FormEditState;

            grdPeriodDtl.ReadOnly = !FormEditState;

            btnEdit.Enabled = !FormEditState;
            btnUndo.Enabled = FormEditState;
            btnSave.Enabled = FormEditState;
            grdPeriodDtl.AllowUserToAddRows = FormEditState;
            grdPeriodDtl.AllowUserToDeleteRows = FormEditState;
            btnDelete.Enabled = FormEditState;
        }

        /// <summary>
        /// Returns false after showing a message for the first failed check. The checks run in
        /// order: lock date, closing account, then period dates.
        /// </summary>
        private bool FormValidate()
        {
            #region validate account lock period

            DateTime d = JALRABEXDate.Now();
            // A day count of zero or less from the lock date to now is rejected, so together with
            // the message the lock date must fall before today.
            int iMonth = JALRABEXDate.DateDiff("D", dtpCloseDate.Value, d);

            if (iMonth <= 0)
            {
                JALRABEXMessageBox.Show("Account lock period should not be later than today", "Account Lock Period");

                return false;
            }

            // A closing account must be chosen before any date-conflict check runs.
            if (cboChart.SelectedIndex == -1)
                return JALRABEXUtility.ShowMessage("MANDATORY");

            if (checkDateConfilct())
                return false;

            return true;
            #endregion

        }

        private bool checkDateConfilct()
        {
            // The array is sized by Rows.Count, which can include the new-row placeholder. Only
            // the first listArrCount entries are filled and read.
            DateCheck[] listArr = new DateCheck[grdPeriodDtl.Rows.Count];
            int listArrCount = 0;

            foreach (DataGridViewRow row in grdPeriodDtl.Rows)
            {
                if (row.IsNewRow) continue;

                listArr[listArrCount] = new DateCheck();
                listArr[listArrCount].iRow = listArrCount + 1;
                listArr[listArrCount].dtFrom = JALRABEXConvert.ToDateTime(row.Cells["StartDate"].Value);
                listArr[listArrCount].dtTo = JALRABEXConvert.ToDateTime(row.Cells["EndDate"].Value);

                listArrCount++;
            }

            
            // For each row this checks, in order: start versus end, overlap with every later row,
            // then overlap with archived periods in the database. The first failure shows a
            // message and returns true.
            for (int i = 0; i < listArrCount; i++)
            {
                // A negative day count from start to end means the start is after the end. Equal
                // dates pass.
                if ( JALRABEXDate.DateDiff("D", listArr[i].dtFrom, listArr[i].dtTo) < 0)
                {
                    JALRABEXMessageBox.Show("Start Date should not be bigger than End Date", "Row: " + listArr[i].iRow);
                    return true;
                }

                // Each pair of rows is tested once, with row i's start and end checked against row
                // k's range, and row k's start checked against row i's range.
                for (int k = i + 1; k < listArrCount; k++)
                {
                    // Example: row 1 runs from 2021-01-01 to 2021-03-31 and row 2 from 2021-03-01
                    // to 2021-06-30. Row 1's end lies inside row 2's range, so a conflict is
                    // reported. The third test catches row k lying wholly inside row i.
                    if (JALRABEXDate.isDateBetween(listArr[i].dtFrom, listArr[k].dtFrom, listArr[k].dtTo) ||
                        JALRABEXDate.isDateBetween(listArr[i].dtTo, listArr[k].dtFrom, listArr[k].dtTo) ||
                        JALRABEXDate.isDateBetween(listArr[k].dtFrom, listArr[i].dtFrom, listArr[i].dtTo))
                        {
                            JALRABEXMessageBox.Show("Date Conflict - Row " + listArr[i].iRow +  " and Row " + listArr[k].iRow, "Date Conflict");
                            return true;
                        }
                }



                // Looks for any archived period of this company ending on or after this row's
                // start. A match rejects the row, so every editable period must start after the
                // last archived end date under the SQL >= comparison.
                PeriodControlDtl BO1 = new PeriodControlDtl(CurrentAccess.cnPublic);
                BO1.WhereFilter = PeriodControlDtl.WhereFilters.VALNOLIAWhereCustom;
                BO1.VALNOLIAWhereCustom = " WHERE sCompanyCode = '" + EscapeSql(CurrentAccess.sCompanyCode) + "' AND sStatus = 'A' AND dtEndDate >= '" + listArr[i].dtFrom.ToString("yyyy-MM-dd") + "' ";
                BO1.Open(false);
                if (BO1.Read())
                {
                    JALRABEXMessageBox.Show("Date enter cannot be earlier than archived date - Row " + listArr[i].iRow, "Date Conflict");
                    return true;
                }
            }




            return false;
        }

        /// <summary>
        /// Copies the controls into BOreg and into fresh lstDtl items. All detail items get the
        /// same timestamp, user and concurrency value 1, because the save reinserts them as new
        /// rows.
        /// </summary>
        private void FormMoveToDataClass()
        {
            string sNow = JALRABEXDate.NowFormatted();

            BOreg.dtCloseDate = dtpCloseDate.Text;
            BOreg.iType = JALRABEXCombobox.GetSelectedValue(cboType);
            BOreg.sCloseCode = JALRABEXCombobox.GetSelectedValueString(cboChart);

            int i = 0;
            // lstDtl lives across saves, so it is cleared before it is rebuilt.
            lstDtl.Clear();
            foreach (DataGridViewRow row in grdPeriodDtl.Rows)
            {
                if (row.IsNewRow) continue;

                lstDtl.Add(new PeriodControlDtl());

                lstDtl[i].sCompanyCode = CurrentAccess.sCompanyCode;
                lstDtl[i].dtStartDate = JALRABEXConvert.ToDateTime(row.Cells["StartDate"].Value).ToString("yyyy-MM-dd");
                lstDtl[i].dtEndDate = JALRABEXConvert.ToDateTime(row.Cells["EndDate"].Value).ToString("yyyy-MM-dd");
                lstDtl[i].sStatus = JALRABEXCombobox.GetSelectedValueString((ccComboBoxCell)row.Cells["Status"]);

                lstDtl[i].dtInsert_dt = sNow;
                lstDtl[i].sInsert_id = CurrentAccess.sUserId;
                lstDtl[i].dtLastUpdate_dt = sNow;
                lstDtl[i].sLastUpdate_id = CurrentAccess.sUserId;
                lstDtl[i].iConcurrency_id = 1;
                i++;
            }

            BOreg.dtLastUpdate_dt = sNow;
            BOreg.sLastUpdate_id = CurrentAccess.sUserId;
        }

        /// <summary>
        /// Queues, in order: the header insert or update, a delete of the company's non-archived
        /// detail rows, an insert for each grid row, and the reminder upsert. On a validation
        /// failure it returns early and keeps edit mode.
        /// </summary>
        private void ItemUpdate()
        {
            try
            {
                if (!FormValidate()) return;
                FormMoveToDataClass();

                string sStatus;

                VALNOLIATransaction ISCDt = new VALNOLIATransaction(CurrentAccess.cnPublic, CurrentAccess.iCommandTimeout);

                // An id of zero means no header row was loaded for this company, so a new one is
                // inserted with audit fields and the company code filled in.
                if (BOreg.iPeriodControl_id != 0)
                {
                    BOreg.TransType = VALNOLIATransTypeEnum.Update;
                    sStatus = "Update";
                }
                else
                {
                    BOreg.TransType = VALNOLIATransTypeEnum.Insert;
                    BOreg.dtInsert_dt = JALRABEXDate.NowFormatted();
                    BOreg.sInsert_id = CurrentAccess.sUserId;
                    BOreg.sCompanyCode = CurrentAccess.sCompanyCode;
                    BOreg.dtLastUpdate_dt = JALRABEXDate.NowFormatted();
                    BOreg.sLastUpdate_id = CurrentAccess.sUserId;
                    sStatus = "Insert";
                }
                ISCDt.Add(BOreg);

                // lstDtl
                PeriodControlDtl BOdtl = new PeriodControlDtl(CurrentAccess.cnPublic);
                // Deleting every non-archived detail row before reinserting the grid rows replaces
                // the editable period set, while archived rows stay untouched.
                BOdtl.TransType = VALNOLIATransTypeEnum.Delete;
                BOdtl.WhereFilter = PeriodControlDtl.WhereFilters.VALNOLIAWhereCustom;
                BOdtl.VALNOLIAWhereCustom = " WHERE sCompanyCode = '" + EscapeSql(BOreg.sCompanyCode) + "' AND sStatus <> 'A' ";
                ISCDt.Add(BOdtl);

                foreach (PeriodControlDtl data in lstDtl)
                {
                    data.TransType = VALNOLIATransTypeEnum.Insert;
                    ISCDt.Add(data);
                }

                // Updates the company's reminder row if one exists and inserts it otherwise. It
                // runs inside the same transaction as the other queued statements.
                string sqlCustom = "if exists (select * from [jalrabexReminder] " +
                             "WHERE sCompanyCode = '" + EscapeSql(CurrentAccess.sCompanyCode) + "')" + Environment.NewLine +
                             "BEGIN" + Environment.NewLine +
                             "UPDATE [jalrabexReminder] SET sReminderPeriod = '" + EscapeSql(JALRABEXCombobox.GetSelectedValueString(cboGSTReminder)) + "' " +
                             "WHERE sCompanyCode = '" + EscapeSql(CurrentAccess.sCompanyCode) + "'" + Environment.NewLine +
                             "END" + Environment.NewLine +
                             "ELSE" + Environment.NewLine +
                             "BEGIN" + Environment.NewLine +
                             "INSERT INTO [jalrabexReminder] (sCompanyCode, sReminderPeriod) " +
                             "VALUES('" + EscapeSql(CurrentAccess.sCompanyCode) + "', '" + EscapeSql(JALRABEXCombobox.GetSelectedValueString(cboGSTReminder)) + "')" + Environment.NewLine +
                             "END";
                ISCDt.Add(sqlCustom);

                // The queued work runs only when the header or periods differ from the database,
                // or the reminder differs from the value stored in Tag at load. Otherwise nothing
                // is written and the form is just reloaded.
                if (isInfoModified() || cboGSTReminder.Tag.ToString() != JALRABEXCombobox.GetSelectedValueString(cboGSTReminder))
                {
                    // This flag is set around Execute and is also cleared in the catch block when
                    // Execute throws.
                    CurrentAccess.isConnectionRunning = true;
                    ISCDt.Execute();

                    CurrentAccess.isConnectionRunning = false;
                    LogAdd(BOreg, sStatus);

                    // refresh buffer
                    JALRABEXUtility.updateTableLastUpdate("jalrabexPeriodControl");
                    CurrentAccess.buffer.bfPeriodControl.Refresh();
                }

                // Reloading shows the saved values and leaves edit mode.
                FormShow();
            }
            catch (Exception ex)
            {
                // On an error FormShow is skipped, so the form stays in edit mode with the user's
                // input.
                CurrentAccess.isConnectionRunning = false;
                JALRABEXUtility.ShowMessage(ex.Message, "ItemUpdate()");
            }
        }

        /// <summary>
        /// For an insert or update, reloads the header by its key, so the log records the stored
        /// values including a new id. It then logs the header row and, unless the status is DELETE,
        /// all the company's detail rows under the name "header;detail".
        /// </summary>
        private void LogAdd(PeriodControl BO, string sStatus)
        {
            if (sStatus.ToUpper() == "INSERT" || sStatus.ToUpper() == "UPDATE")
                BO.LoadByPK(BO.iPeriodControl_id);

            JALRABEXRegLog.InsertRegLog(BO.TableName, BO.sCompanyCode, BO.DataSet.Tables[0], sStatus);

            if (sStatus.ToUpper() == "DELETE") return;
            PeriodControlDtl BO1 = new PeriodControlDtl(CurrentAccess.cnPublic);
            BO1.sCompanyCode = BOreg.sCompanyCode;
            BO1.WhereFilter = PeriodControlDtl.WhereFilters.sCompanyCode;
            BO1.Open(false);
            JALRABEXRegLog.InsertRegLog(BO.TableName + ";" + BO1.TableName, BO.sCompanyCode, BO1.DataSet.Tables[0], sStatus);

        }

        /// <summary>
        /// Compares the header with the stored row through compareDCObjSame, then the periods. The
        /// detail counts must match, and each stored row must equal some lstDtl item by start date,
        /// end date and status. Example: stored rows A and B against edited rows A and C leaves B
        /// unmatched, so the result is different.
        /// </summary>
        private bool isInfoModified() // true - different
        {
            bool isDifferent = false;
            PeriodControl BOold = new PeriodControl(CurrentAccess.cnPublic);
            BOold.LoadByPK(BOreg.iPeriodControl_id);
            isDifferent = !JALRABEXUtility.compareDCObjSame(BOold, BOreg);

            if (!isDifferent)
            {
                bool isSame = false;

                PeriodControlDtl BOdtl = new PeriodControlDtl(CurrentAccess.cnPublic);
                BOdtl.sCompanyCode = BOreg.sCompanyCode;
                BOdtl.WhereFilter = PeriodControlDtl.WhereFilters.sCompanyCode;
                BOdtl.Open(false);
                // The stored count covers every detail row of the company, because the query
                // filters only by company code.
                if (BOdtl.RowCount() == lstDtl.Count)
                {
                    while (BOdtl.Read())
                    {
                        isSame = false;
                        foreach (PeriodControlDtl item in lstDtl)
                        {
                            if (JALRABEXConvert.ToDateTime(BOdtl.dtStartDate).ToString("yyyy-MM-dd") == JALRABEXConvert.ToDateTime(item.dtStartDate).ToString("yyyy-MM-dd") &&
                                JALRABEXConvert.ToDateTime(BOdtl.dtEndDate).ToString("yyyy-MM-dd") == JALRABEXConvert.ToDateTime(item.dtEndDate).ToString("yyyy-MM-dd") &&
                                BOdtl.sStatus == item.sStatus)
                            {
                                isSame = true;
                                break;
                            }
                        }

                        if (!isSame)
                        {
                            isDifferent = true;
                            break;
                        }
                    }
                }
                else
                {
                    isDifferent = true;
                }

                
                


            }
            return isDifferent;



        }
        #endregion Function

        #region Control Event

        
        /// <summary>
        /// Only switches the form into edit mode; nothing is reloaded.
        /// </summary>
        private void btnEdit_Click(object sender, EventArgs e)
        {
            FormEditState = true;

        }
        private void btnSave_Click(object sender, EventArgs e)
        {
            ItemUpdate();

        }
        /// <summary>
        /// Undo discards edits by reloading from the database, which also leaves edit mode.
        /// </summary>
        private void btnUndo_Click(object sender, EventArgs e)
        {
            try
            {
                FormShow();
            }
            catch (Exception ex)
            {
                JALRABEXUtility.ShowMessage(ex.Message, "ItemUndo()");
            }
        }
        /// <summary>
        /// This button is enabled only in edit mode by FormStateSet.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            grdPeriodDtl.DeleteLine();
        }

        #endregion Control Event

        #endregion Main Program
    }
}
