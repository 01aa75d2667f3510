/*
 * Edits one currency record and its exchange-rate periods for the current company, overriding the
 * JALRABEXFormBase hooks. FormShow loads the Currency business object by CurrentId and fills the
 * text boxes, and fills grdExchange from this company's jalrabexExchange rows for the code. On
 * save, FormValidate and checkDateConfilct check the input, and FormMoveToDataClass copies the
 * controls into BOreg and rebuilds lstExch. ItemInsert, ItemUpdate and ItemDelete then queue those
 * objects in one VALNOLIATransaction while holding the database token, and refresh the cached
 * currency buffer afterwards.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using JALRABEX.BusinessLayer;
using JALRABEX.Utility;
using JALRABEX.Utility.DataGridViewCustomColumn;


namespace JALRABEX.WinApp.frmUI
{
    public class frmCurrencyReg : JALRABEXFormBase
    {
        #region Define
        /// <summary>
        /// The currency business object on screen. FormShow, FormMoveToDataClass and the Item
        /// methods all read and write this one instance, so its state carries from load through to
        /// save.
        /// </summary>
        private Currency BOreg;
        /// <summary>
        /// Exchange rows that FormMoveToDataClass builds from the grid. ItemInsert and ItemUpdate
        /// insert them and isInfoModified compares them with the stored rows, so the list must be
        /// rebuilt before any of these run.
        /// </summary>
        private List<Exchange> lstExch;
        #endregion

        #region Windows Form Designer generated code

        public frmCurrencyReg()
        {
            InitializeComponent();
        }

        private void Form_Load(object sender, EventArgs e)
        {
            // FormInit runs first so that BOreg, lstExch and the Multiply combo list are ready
            // before the base form set-up call.
            Cursor = Cursors.WaitCursor;

            FormInit();
            InitialiseFormBase("SetupRegName", "rptCurrencyReg");

            Cursor = Cursors.Default;
        }
        #endregion

        #region Initialization
        private void FormInit()
        {
            BOreg = new Currency(CurrentAccess.cnPublic);
            lstExch = new List<Exchange>();

            // Fills the dropdown list of the ExchangeMultiply grid column. The cast needs that
            // column to be a ccComboBoxColumn, which is how InitializeComponent creates it.
            JALRABEXLoadCombo.loadCboDtlMultiply((ccComboBoxColumn)grdExchange.Columns["ExchangeMultiply"]);

            DisplayString = "Currency Registration";
            UpdateString = "Currency";
        }
        #endregion

        #region Filter -> Here You Control Your SQL For Delete, Add, Update, Import, Export ... ect.

        /// <summary>
        /// Lists every currency as Id, sCode, sName, sorted by code. The inner query renames the
        /// columns, so the WHERE text from getSearchWhere filters on the aliases of derived table
        /// a.
        /// </summary>
        protected override void LoadTransationGridList()
        {
            string sSQL = "SELECT Id, sCode, sName FROM (";
            sSQL = sSQL + Environment.NewLine + "SELECT iCurrency_id AS Id, sCurrencyCode AS sCode, sCurrencyName AS sName FROM jalrabexCurrency";
            sSQL = sSQL + Environment.NewLine + ") a";
            sSQL = sSQL + Environment.NewLine + getSearchWhere("");
            sSQL = sSQL + Environment.NewLine + "ORDER BY sCode";

            DataTable gridList = JALRABEXUtility.getDataTable(sSQL);

            FillGrdList(gridList);
        }
        #endregion

        #region Report
        /// <summary>
        /// Returns early unless the preview is on and a record is selected, with CurrentId 0
        /// meaning none. A currency with three periods for this company yields three report rows.
        /// </summary>
        protected override void ReportShow()
        {
            base.ReportShow();

            if (!isReportPreview()) return;

            if (CurrentId == 0) return;

            string sSQL = "SELECT jalrabexCurrency.iCurrency_id, jalrabexCurrency.sCurrencyCode, jalrabexCurrency.sCurrencyName, ";
            sSQL += "jalrabexCurrency.sCurrencySymbol, jalrabexCurrency.sCurrencyDecimals, jalrabexCurrency.sCurrencyCent, jalrabexCurrency.sCurrencyCents, ";
            sSQL += "jalrabexExchange.dtExchangeFrom, jalrabexExchange.dtExchangeTo, jalrabexExchange.nExchangeRate, jalrabexExchange.nExchangeMultiply, jalrabexExchange.isExchangeDivision ";
            sSQL += "FROM jalrabexCurrency ";
            // The company test sits in the ON clause, not in WHERE, so other companies' periods
            // are dropped without dropping the currency row. A currency with no periods still
            // gives one row, with null exchange columns.
            sSQL += "LEFT OUTER JOIN jalrabexExchange ON jalrabexCurrency.sCurrencyCode = jalrabexExchange.sCurrencyCode AND jalrabexExchange.sCompanyCode = '" + sqlText(CurrentAccess.sCompanyCode) + "' ";
            sSQL += "WHERE jalrabexCurrency.iCurrency_id = " + CurrentId + " ";

            LoadReportViewer(JALRABEXUtility.getDataSet(sSQL), "rptCurrencyReg_jalrabexVwCurrency");
        }
        #endregion

        #region Form Control -> IsDirty, Clear, LoadContent, Validate, MoveComboItem, SetControl, Navigate, SetLastId
        /// <summary>
        /// Resets every input to empty except No. of Decimal, which starts at 2, the highest value
        /// txtDecimal_Validated keeps. The grid is made visible again because FormShow hides it for
        /// the company currency.
        /// </summary>
        protected override void FormClear()
        {
            txtCode.Text = "";
            txtISO.Text = "";
            txtSymbol.Text = "";
            txtName.Text = "";
            txtCent.Text = "";
            txtCents.Text = "";
            txtDecimal.Text = "2";

            ucAuditInfo.fillInfo("", "", "", "");

            grdExchange.Visible = true;
            grdExchange.Rows.Clear();
        }

        /// <summary>
        /// Only Normal mode loads BOreg by CurrentId. Log and Import show a message and return
        /// false before any control is touched. Any other mode skips the load and shows BOreg as it
        /// already is.
        /// </summary>
        protected override bool FormShow(FormShowTypeEnum FormShowType)
        {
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

            txtCode.Text = BOreg.sCurrencyCode;
            txtISO.Text = BOreg.sCurrencyISO;
            txtSymbol.Text = BOreg.sCurrencySymbol;
            txtName.Text = BOreg.sCurrencyName;
            txtCent.Text = BOreg.sCurrencyCent;
            txtCents.Text = BOreg.sCurrencyCents;
            txtDecimal.Text = BOreg.sCurrencyDecimals.ToString();

            // Hides the grid when this currency is the company's own currency, but its rows are
            // still loaded below.
            grdExchange.Visible = !(BOreg.sCurrencyCode == CurrentAccess.sCompanyCurrency);
            grdExchange.Rows.Clear();

            int iRow;
            // Reads this company's periods for the currency in date order through a custom WHERE.
            // Both codes pass through sqlText, so a quote inside them is doubled instead of ending
            // the literal.
            Exchange BOexchange = new Exchange(CurrentAccess.cnPublic);
            BOexchange.WhereFilter = ExchangeDC.WhereFilters.ISCDWhereCustom;
            BOexchange.VALNOLIAWhereCustom = " WHERE sCompanyCode = '" + sqlText(CurrentAccess.sCompanyCode) + "' AND sCurrencyCode = '" + sqlText(BOreg.sCurrencyCode) + "' ";
            BOexchange.OrderByFilter = ExchangeDC.OrderByFilters.ISCDOrderByCustom;
            BOexchange.VALNOLIAOrderByCustom = "dtExchangeFrom";
            BOexchange.Open(false);
            while (BOexchange.Read())
            {
                iRow = grdExchange.Rows.Add();

                // Shows dates as yyyy-MM-dd text, the same form that FormMoveToDataClass writes
                // and isInfoModified compares. The rate keeps up to six decimals with group
                // separators, so 1234.5 shows as 1,234.5.
                grdExchange.Rows[iRow].Cells["ExchangeFrom"].Value = JALRABEXConvert.ToDateTime(BOexchange.dtExchangeFrom).ToString("yyyy-MM-dd");
                grdExchange.Rows[iRow].Cells["ExchangeTo"].Value = JALRABEXConvert.ToDateTime(BOexchange.dtExchangeTo).ToString("yyyy-MM-dd");
                grdExchange.Rows[iRow].Cells["ExchangeRate"].Value = BOexchange.nExchangeRate.ToString("#,##0.######");
                // The multiplier is selected by its formatted text, so 0.01 is looked up as
                // "0.01".
                JALRABEXCombobox.SetSelectedValue((ccComboBoxCell)grdExchange.Rows[iRow].Cells["ExchangeMultiply"], BOexchange.nExchangeMultiply.ToString("#,##0.######"));
                grdExchange.Rows[iRow].Cells["ExchangeDivision"].Value = BOexchange.isExchangeDivision;
            }

            // Shows who created and last changed the currency, and when.
            ucAuditInfo.fillInfo(BOreg.dtInsert_dt, BOreg.sInsert_id, BOreg.dtLastUpdate_dt, BOreg.sLastUpdate_id);

            return true;
        }

        /// <summary>
        /// Looks up the currency by code and moves to it by id through the integer overload. When
        /// no currency has that code, it returns true without moving.
        /// </summary>
        public override bool gotoRecord(string sCode)
        {
            Currency BOChk = new Currency(CurrentAccess.cnPublic);

            BOChk.sCurrencyCode = sCode;
            BOChk.WhereFilter = CurrencyDC.WhereFilters.sCurrencyCode;
            BOChk.Open(false);
            if (BOChk.Read()) return gotoRecord(BOChk.iCurrency_id);
            else return true;
        }

        /// <summary>
        /// Stops at the first failing check and returns what ShowMessage gives. Code, ISO, name and
        /// decimals are required, and decimals must parse as a short.
        /// </summary>
        protected override bool FormValidate()
        {
            if (
            (txtCode.Text == "" || txtISO.Text == "" || txtName.Text == "") ||
            txtDecimal.Text == ""

            ) return JALRABEXUtility.ShowMessage("MANDATORY");

            short nDecimal;
            if (!short.TryParse(txtDecimal.Text, out nDecimal)) return JALRABEXUtility.ShowMessage("Numeric");

            // RowCount - 1 leaves out the last grid row. Every other row needs from, to and rate,
            // a numeric rate and valid dates. Appending "" turns a null cell value into an empty
            // string for these tests.
            for (int iRow = 0; iRow < grdExchange.RowCount - 1; iRow++)
            {
                if ((grdExchange.Rows[iRow].Cells["ExchangeFrom"].Value + "" == "") ||
                (grdExchange.Rows[iRow].Cells["ExchangeTo"].Value + "" == "") ||
                grdExchange.Rows[iRow].Cells["ExchangeRate"].Value + "" == "") return JALRABEXUtility.ShowMessage("MANDATORY");

                if (!JALRABEXUtility.IsNumeric(grdExchange.Rows[iRow].Cells["ExchangeRate"].Value + "")) return JALRABEXUtility.ShowMessage("Numeric");

                if (!JALRABEXUtility.IsDateTime(grdExchange.Rows[iRow].Cells["ExchangeFrom"].Value + "") || !JALRABEXUtility.IsDateTime(grdExchange.Rows[iRow].Cells["ExchangeTo"].Value + "")) return JALRABEXUtility.ShowMessage("Date");
            }

            // Overlap is checked only after every row has passed the field checks, so the date
            // conversions there work on dates already validated.
            if (checkDateConfilct()) return false;

            return true;
        }

        /// <summary>
        /// Shows a message and returns true at the first row whose start is after its end, or at
        /// the first pair of rows whose periods overlap. It returns false when no such row or pair
        /// is found.
        /// </summary>
        private bool checkDateConfilct()
        {
            DateCheck[] dc = new DateCheck[grdExchange.Rows.Count];
            int i = 0;
            foreach (DataGridViewRow dr in grdExchange.Rows)
            {
                dc[i] = new DateCheck();
                // Row numbers in the messages are 1-based, so the first grid row shows as Row 1.
                dc[i].iRow = i + 1;
                dc[i].dtFrom = JALRABEXConvert.ToDateTime(dr.Cells["ExchangeFrom"].Value);
                dc[i].dtTo = JALRABEXConvert.ToDateTime(dr.Cells["ExchangeTo"].Value);
                i++;
            }

            //dtTo - dtFrom > = 0
            for (int x = 0; x < i; x++)
            {
                // A negative day difference means From is later than To. Equal dates form a
                // one-day period and pass.
                if (JALRABEXDate.DateDiff("D", dc[x].dtFrom, dc[x].dtTo) < 0)
                {
                    JALRABEXMessageBox.Show("Start Date should not be bigger than End Date", "Row: " + dc[x].iRow);
                    return true;
                }

                //check confict
                for (int y = x + 1; y < i; y++)
                {
                    // Three tests cover every overlap: x starts inside y, x ends inside y, or y
                    // starts inside x (which also covers y lying wholly inside x). If x is 1 to 10
                    // Jan and y is 5 to 20 Jan, the second test matches and the message names Row
                    // 1 and Row 2. Whether touching ends count depends on isDateBetween.
                    if (JALRABEXDate.isDateBetween(dc[x].dtFrom, dc[y].dtFrom, dc[y].dtTo) ||
                        JALRABEXDate.isDateBetween(dc[x].dtTo, dc[y].dtFrom, dc[y].dtTo) ||
                        JALRABEXDate.isDateBetween(dc[y].dtFrom, dc[x].dtFrom, dc[x].dtTo)
                       )
                    {
                        JALRABEXMessageBox.Show("Date Conflict - Row " + dc[x].iRow + " and Row " + dc[y].iRow, "Date Conflict");
                        return true;
                    }
                }
            }

            return false;
        }
        /// <summary>
        /// Copies the controls into BOreg and rebuilds lstExch from the grid. One timestamp is used
        /// throughout, so the currency and its exchange rows carry the same update time. Insert
        /// audit fields are set only when adding; on edit, BOreg keeps what it already holds.
        /// </summary>
        protected override void FormMoveToDataClass()
        {
            string sNowFormatted = JALRABEXDate.NowFormatted();

            if (FormState == FormStateEnum.Adding)
            {
                BOreg.dtInsert_dt = sNowFormatted;
                BOreg.sInsert_id = CurrentAccess.sUserId;
            }

            BOreg.sCurrencyCode = txtCode.Text;
            BOreg.sCurrencyISO = txtISO.Text;
            BOreg.sCurrencySymbol = txtSymbol.Text;
            BOreg.sCurrencyName = txtName.Text;
            BOreg.sCurrencyCent = txtCent.Text;
            BOreg.sCurrencyCents = txtCents.Text;
            // FormValidate checks that this field holds a whole number within Int16 range before
            // Convert.ToInt16 runs here.
            BOreg.sCurrencyDecimals = Convert.ToInt16(txtDecimal.Text);

            int i = 0;
            // Cleared first so rows from an earlier save attempt are not kept. i indexes the last
            // added Exchange, which differs from the grid index when a row is skipped.
            lstExch.Clear();
            foreach (DataGridViewRow dr in grdExchange.Rows)
            {
                // The grid's blank entry row is not saved.
                if (dr.IsNewRow) continue;
                lstExch.Add(new Exchange());

                lstExch[i].sCompanyCode = CurrentAccess.sCompanyCode;
                lstExch[i].sCurrencyCode = BOreg.sCurrencyCode;
                lstExch[i].dtExchangeFrom = JALRABEXConvert.ToDateTime(dr.Cells["ExchangeFrom"].Value).ToString("yyyy-MM-dd");
                lstExch[i].dtExchangeTo = JALRABEXConvert.ToDateTime(dr.Cells["ExchangeTo"].Value).ToString("yyyy-MM-dd");
                lstExch[i].nExchangeRate = JALRABEXConvert.ToDecimal(dr.Cells["ExchangeRate"].Value);
                lstExch[i].nExchangeMultiply = JALRABEXConvert.ToDecimal(dr.Cells["ExchangeMultiply"].Value);
                // The call passes false as the fallback for the Division cell.
                lstExch[i].isExchangeDivision = JALRABEXConvert.ToBoolean(dr.Cells["ExchangeDivision"].Value, false);
                lstExch[i].dtLastUpdate_dt = sNowFormatted;
                lstExch[i].sLastUpdate_id = CurrentAccess.sUserId;
                // Insert audit fields and concurrency 1 are set on every row because ItemUpdate
                // deletes all stored rows and inserts these again, so each save creates them anew.
                lstExch[i].dtInsert_dt = sNowFormatted;
                lstExch[i].sInsert_id = CurrentAccess.sUserId;
                lstExch[i].iConcurrency_id = 1;
                i++;
            }

            BOreg.dtLastUpdate_dt = sNowFormatted;
            BOreg.sLastUpdate_id = CurrentAccess.sUserId;
        }
        #endregion

        #region Update Toolbar (Control) -> ItemNew, ItemCopy, ItemEdit, ItemDelete, ItemInsert, ItemUpdate, Undo, Find
        /// <summary>
        /// The code box is enabled only for new and copied records. ItemEdit disables it, since the
        /// code links the currency to its exchange rows.
        /// </summary>
        protected override void ItemNew()
        {
            base.ItemNew();

            txtCode.Enabled = true;
            txtCode.Focus();
        }

        protected override void ItemCopy()
        {
            // Blanks the audit panel because the copy is a new record that has not been saved yet.
            base.ItemCopy();

            txtCode.Enabled = true;
            ucAuditInfo.fillInfo("", "", "", "");

            txtCode.Focus();
        }

        protected override void ItemEdit()
        {
            base.ItemEdit();

            txtCode.Enabled = false;

            txtName.Focus();
        }

        /// <summary>
        /// After confirmation, one transaction deletes this company's exchange rows for the code.
        /// It also deletes the currency row, but only when no other company has rates for that
        /// code. The snapshot taken before the delete is what gets logged.
        /// </summary>
        protected override void ItemDelete()
        {
            try
            {
                if (JALRABEXMessageBox.MsgboxYesNo2("Delete this " + DisplayString + "?", "Delete"))
                {
                    JALRABEXDataBaseToken.getDataBaseToken();

                    VALNOLIATransaction BOTrans = new VALNOLIATransaction(CurrentAccess.cnPublic, CurrentAccess.iCommandTimeout);

                    Currency BOBefore = new Currency(CurrentAccess.cnPublic);
                    BOBefore.LoadByPK(CurrentId);

                    // Reloads BOreg so the filters use the stored code, not whatever is in the
                    // text box.
                    BOreg.LoadByPK(CurrentId);

                    //Delete Exchange
                    Exchange BOExch = new Exchange(CurrentAccess.cnPublic);
                    BOExch.TransType = VALNOLIATransTypeEnum.Delete;
                    BOExch.WhereFilter = ExchangeDC.WhereFilters.ISCDWhereCustom;
                    BOExch.VALNOLIAWhereCustom = " WHERE sCompanyCode = '" + sqlText(CurrentAccess.sCompanyCode) + "' AND sCurrencyCode = '" + sqlText(BOreg.sCurrencyCode) + "' ";
                    BOTrans.Add(BOExch);

                    //Delete Currency Table if not used
                    Exchange BOExch2 = new Exchange(CurrentAccess.cnPublic);
                    BOExch2.WhereFilter = ExchangeDC.WhereFilters.ISCDWhereCustom;
                    BOExch2.VALNOLIAWhereCustom = " WHERE sCompanyCode <> '" + sqlText(CurrentAccess.sCompanyCode) + "' AND sCurrencyCode = '" + sqlText(BOreg.sCurrencyCode) + "' ";
                    BOExch2.Open(false);
                    // When Read() is false, no other company still has rates for this currency, so
                    // the currency row is queued for deletion as well. Otherwise only this
                    // company's rates are removed.
                    if (!BOExch2.Read())
                    {
                        BOreg.TransType = VALNOLIATransTypeEnum.Delete;
                        BOreg.WhereFilter = CurrencyDC.WhereFilters.PrimaryKey;
                        BOTrans.Add(BOreg);
                    }

                    BOTrans.Execute();
                    // With "Delete", LogAdd logs only the currency snapshot and returns before
                    // reading exchange rows, which are already gone.
                    LogAdd(BOBefore, "Delete");

                    JALRABEXDataBaseToken.releaseDataBaseToken();

                    JALRABEXUtility.updateTableLastUpdate("jalrabexCurrency");
                    CurrentAccess.buffer.bfCurrency.Refresh();

                    base.ItemDelete();
                }
            }
            catch (Exception ex)
            {
                // Releases the token on failure as well, so an exception does not leave it held.
                JALRABEXDataBaseToken.releaseDataBaseToken();

                JALRABEXUtility.ShowMessage(ex.Message, "ItemDelete()");
            }
        }

        /// <summary>
        /// Queues the currency insert and then one insert per lstExch row, and runs them together.
        /// It then logs them and records the currency's id in LastId.
        /// </summary>
        protected override bool ItemInsert()
        {
            try
            {
                JALRABEXDataBaseToken.getDataBaseToken();

                VALNOLIATransaction BOTrans = new VALNOLIATransaction(CurrentAccess.cnPublic, CurrentAccess.iCommandTimeout);

                BOreg.TransType = VALNOLIATransTypeEnum.Insert;
                BOreg.iConcurrency_id = 1;
                BOTrans.Add(BOreg);

                foreach (Exchange BOExch in lstExch)
                {
                    BOExch.TransType = VALNOLIATransTypeEnum.Insert;
                    BOTrans.Add(BOExch);
                }

                // isConnectionRunning is true only while Execute runs, and the catch clears it so
                // a failure does not leave it set.
                CurrentAccess.isConnectionRunning = true;
                BOTrans.Execute();
                CurrentAccess.isConnectionRunning = false;

                LogAdd(BOreg, "Insert");

                JALRABEXDataBaseToken.releaseDataBaseToken();

                // Reads BOreg.iCurrency_id after LogAdd has reloaded BOreg by that same id.
                LastId = BOreg.iCurrency_id;

                JALRABEXUtility.updateTableLastUpdate("jalrabexCurrency");
                CurrentAccess.buffer.bfCurrency.Refresh();

                return base.ItemInsert();
            }
            catch (Exception ex)
            {
                CurrentAccess.isConnectionRunning = false;
                JALRABEXDataBaseToken.releaseDataBaseToken();

                JALRABEXUtility.ShowMessage(ex.Message, "ItemInsert()");

                return false;
            }
        }

        /// <summary>
        /// Builds the same transaction each time: update the currency, delete all this company's
        /// exchange rows for the code, then insert lstExch again. It runs only when isInfoModified
        /// finds a change. Otherwise nothing is written or logged, but LastId, the table's
        /// last-update mark and the buffer refresh still happen.
        /// </summary>
        protected override bool ItemUpdate()
        {
            try
            {
                JALRABEXDataBaseToken.getDataBaseToken();

                VALNOLIATransaction BOTrans = new VALNOLIATransaction(CurrentAccess.cnPublic, CurrentAccess.iCommandTimeout);
                BOreg.TransType = VALNOLIATransTypeEnum.Update;
                BOTrans.Add(BOreg);

                Exchange BOExch = new Exchange(CurrentAccess.cnPublic);
                BOExch.TransType = VALNOLIATransTypeEnum.Delete;
                BOExch.WhereFilter = ExchangeDC.WhereFilters.ISCDWhereCustom;
                // The code comes from BOreg, which FormMoveToDataClass filled from txtCode, and
                // ItemEdit has that box disabled.
                BOExch.VALNOLIAWhereCustom = " WHERE sCompanyCode = '" + sqlText(CurrentAccess.sCompanyCode) + "' AND sCurrencyCode = '" + sqlText(BOreg.sCurrencyCode) + "' ";
                BOTrans.Add(BOExch);

                foreach (Exchange BO in lstExch)
                {
                    BO.TransType = VALNOLIATransTypeEnum.Insert;
                    BOTrans.Add(BO);
                }

                if (isInfoModified())
                {
                    CurrentAccess.isConnectionRunning = true;
                    BOTrans.Execute();
                    CurrentAccess.isConnectionRunning = false;

                    LogAdd(BOreg, "Update");
                }

                JALRABEXDataBaseToken.releaseDataBaseToken();

                LastId = BOreg.iCurrency_id;

                JALRABEXUtility.updateTableLastUpdate("jalrabexCurrency");
                CurrentAccess.buffer.bfCurrency.Refresh();

                return base.ItemUpdate();
            }
            catch (Exception ex)
            {
                CurrentAccess.isConnectionRunning = false;
                JALRABEXDataBaseToken.releaseDataBaseToken();
                JALRABEXUtility.ShowMessage(ex.Message, "ItemUpdate()");
                return false;
            }
        }

        /// <summary>
        /// For Insert and Update, the object is reloaded by id so the log holds the stored row with
        /// its audit fields. The status test ignores case. Except on Delete, this company's
        /// exchange rows are then logged as one set keyed "(company)|code", so company A and code
        /// USD give "(A)|USD".
        /// </summary>
        private void LogAdd(Currency BO, string sStatus)
        {
            if (sStatus.ToUpper() == "INSERT" || sStatus.ToUpper() == "UPDATE")
                BO.LoadByPK(BO.iCurrency_id);
            JALRABEXRegLog.InsertRegLog(BO.TableName, BO.sCurrencyCode, BO.DataSet.Tables[0], sStatus);
            if (sStatus.ToUpper() == "DELETE") return;
            //jalrabexExchange:(sCompanyCode)|sCurrencyCode
            Exchange BOExch = new Exchange(CurrentAccess.cnPublic);
            BOExch.WhereFilter = ExchangeDC.WhereFilters.ISCDWhereCustom;
            BOExch.VALNOLIAWhereCustom = " WHERE sCompanyCode = '" + sqlText(CurrentAccess.sCompanyCode) + "' AND sCurrencyCode = '" + sqlText(BO.sCurrencyCode) + "' ";
            BOExch.Open(false);

            JALRABEXRegLog.InsertRegLog(BO.TableName + ";" + BOExch.TableName, "(" + CurrentAccess.sCompanyCode + ")|" + BO.sCurrencyCode, BOExch.DataSet.Tables[0], sStatus);
        }

        /// <summary>
        /// Returns true when compareDCObjSame finds the stored currency differs from BOreg, or when
        /// the stored exchange rows differ from lstExch. The counts must match, and each stored row
        /// must equal some lstExch row on both dates, rate, multiplier and division flag. With 2
        /// stored rows and 3 in the list, it returns true without comparing any fields.
        /// </summary>
        private bool isInfoModified()
        {
            bool isModify = false;

            Currency __BO = new Currency(CurrentAccess.cnPublic);
            __BO.LoadByPK(BOreg.iCurrency_id);

            isModify = !JALRABEXUtility.compareDCObjSame(__BO, BOreg);

            if (!isModify)
            {
                bool isSame = false;

                Exchange BOExch = new Exchange(CurrentAccess.cnPublic);
                BOExch.WhereFilter = ExchangeDC.WhereFilters.ISCDWhereCustom;
                BOExch.VALNOLIAWhereCustom = " WHERE sCompanyCode = '" + sqlText(CurrentAccess.sCompanyCode) + "' AND sCurrencyCode = '" + sqlText(BOreg.sCurrencyCode) + "' ";
                BOExch.Open(false);

                if (BOExch.RowCount() == lstExch.Count)
                {
                    while (BOExch.Read()) //check only 1 true
                    {
                        isSame = false;
                        foreach (Exchange BO in lstExch)
                        {
                            // Dates are compared as yyyy-MM-dd text, so any time part is ignored.
                            if (JALRABEXConvert.ToDateTime(BOExch.dtExchangeFrom).ToString("yyyy-MM-dd") == JALRABEXConvert.ToDateTime(BO.dtExchangeFrom).ToString("yyyy-MM-dd") &&
                                JALRABEXConvert.ToDateTime(BOExch.dtExchangeTo).ToString("yyyy-MM-dd") == JALRABEXConvert.ToDateTime(BO.dtExchangeTo).ToString("yyyy-MM-dd") &&
                                BOExch.nExchangeRate == BO.nExchangeRate &&
                                BOExch.nExchangeMultiply == BO.nExchangeMultiply &&
                                BOExch.isExchangeDivision == BO.isExchangeDivision)
                            {
                                isSame = true;
                                break;
                            }
                        }

                        if (!isSame)
                        {
                            isModify = true;
                            break;
                        }
                    }
                }
                else isModify = true;
            }

            return isModify;
        }

        /// <summary>
        /// Doubles single quotes so a value can sit inside a '...' SQL literal, and turns null into
        /// an empty string. For example, it's becomes it''s.
        /// </summary>
        private static string sqlText(string sValue)
        {
            return (sValue ?? "").Replace("'", "''");
        }
        #endregion
        #region Events
        /// <summary>
        /// Does nothing while FormDisplay is Yes. For a later row, Multiply and Rate are copied
        /// between this row and the row above through CopyGrdCell. The first row defaults to
        /// multiplier 1 and rate 1.
        /// </summary>
        private void grdExchange_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            if (FormDisplay == FormDisplayEnum.Yes) return;

            int iRow;
            // Uses the event's row index when the grid has no current row.
            if (grdExchange.CurrentRow == null)
                iRow = e.RowIndex;
            else
                iRow = grdExchange.CurrentRow.Index;

            if (iRow > 0)
                JALRABEXUtility.CopyGrdCell(grdExchange.Rows[iRow], grdExchange.Rows[iRow - 1], new string[] { "ExchangeMultiply", "ExchangeRate" });
            else
            {
                JALRABEXCombobox.SetSelectedValue((ccComboBoxCell)grdExchange.Rows[0].Cells["ExchangeMultiply"], "1");
                grdExchange.Rows[0].Cells["ExchangeRate"].Value = 1;
            }
        }

        private void grdExchange_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Any user edit to a grid cell marks the form as changed. Changes made while
            // FormDisplay is Yes are ignored.
            if (FormDisplay == FormDisplayEnum.Yes) return;

            FormValueChange = FormValueChangeEnum.Yes;
        }

        /// <summary>
        /// Runs only after a real user change. FormDisplay is set to Yes during the corrections so
        /// the CellValueChanged they raise does not mark the form again. Both flags are reset at
        /// the end.
        /// </summary>
        private void grdExchange_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            if (FormDisplay == FormDisplayEnum.Yes || FormValueChange == FormValueChangeEnum.No) return;

            string sColumnName = grdExchange.Columns[e.ColumnIndex].Name;
            FormDisplay = FormDisplayEnum.Yes;

            decimal nValue;

            switch (sColumnName)
            {
                case "ExchangeMultiply":
                    nValue = JALRABEXConvert.ToDecimal(grdExchange.Rows[e.RowIndex].Cells["ExchangeMultiply"].Value);
                    // A multiplier that is not one of the ten powers of ten from 0.00001 to 10000
                    // is reset to 1. So 50 becomes 1, while 100 stays.
                    if (nValue != (decimal)0.00001 && nValue != (decimal)0.0001 && nValue != (decimal)0.001 && nValue != (decimal)0.01 && nValue != (decimal)0.1 &&
                        nValue != (decimal)1 && nValue != (decimal)10 && nValue != (decimal)100 && nValue != (decimal)1000 && nValue != (decimal)10000
                        ) nValue = 1;

                    JALRABEXCombobox.SetSelectedValue((ccComboBoxCell)grdExchange.Rows[e.RowIndex].Cells["ExchangeMultiply"], nValue.ToString());
                    break;
                case "ExchangeRate":
                    nValue = JALRABEXConvert.ToDecimal(grdExchange.Rows[e.RowIndex].Cells["ExchangeRate"].Value);

                    // A rate that converts to zero is replaced by 1.
                    if (nValue == 0)
                        grdExchange.Rows[e.RowIndex].Cells["ExchangeRate"].Value = 1;

                    break;
            }

            FormValueChange = FormValueChangeEnum.No;
            FormDisplay = FormDisplayEnum.No;
        }

        /// <summary>
        /// Caps decimals at 2 when focus leaves the box: 4 shows a message and becomes 2. Values of
        /// 2 or below are not changed here.
        /// </summary>
        private void txtDecimal_Validated(object sender, EventArgs e)
        {
            int iDecimal = JALRABEXConvert.ToInt32(txtDecimal.Text);

            if (iDecimal > 2)
            {
                JALRABEXMessageBox.Show("Maximum allowed decimal is 2", "Currency");
                txtDecimal.Text = "2";
            }
        }
        #endregion

        #region Windows Form Designer generated code
        private GroupBox grpEntry;
        private Label lblCents;
        private ccTextBox txtCents;
        private Label lblCent;
        private ccTextBox txtCent;
        private Label lblName;
        private ccTextBox txtName;
        private Label lblCode;
        private ccTextBox txtCode;
        private ccDataGridView grdExchange;
        private ucAuditInfo ucAuditInfo;
        private Label lblDecimal;
        private ccTextBox txtDecimal;
        private Label lblSymbol;
        private ccTextBox txtSymbol;
        private Label lblISO;
        private ccTextBox txtISO;
        /// <summary>
        /// These column field names match the Name strings used to index grdExchange.Columns and
        /// Cells, so renaming a column means changing both.
        /// </summary>
        private ccDateTimePickerColumn ExchangeFrom;
        private ccDateTimePickerColumn ExchangeTo;
        private DataGridViewTextBoxColumn ExchangeRate;
        private ccComboBoxColumn ExchangeMultiply;
        private DataGridViewCheckBoxColumn ExchangeDivision;
        private System.ComponentModel.IContainer components = null; //Required by designer

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Designer layout: places the entry group box, the five-column exchange grid and the audit
        /// panel on tpgDetail. It wires the Load, grid and txtDecimal handlers. txtCode and txtISO
        /// force upper case and accept at most 3 characters.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle style1 = new DataGridViewCellStyle();
            DataGridViewCellStyle style2 = new DataGridViewCellStyle();
            DataGridViewCellStyle style3 = new DataGridViewCellStyle();
            DataGridViewCellStyle style4 = new DataGridViewCellStyle();
            DataGridViewCellStyle style5 = new DataGridViewCellStyle();
            this.grpEntry = new GroupBox();
            this.lblISO = new Label();
            this.txtISO = new ccTextBox();
            this.lblSymbol = new Label();
            this.txtSymbol = new ccTextBox();
            this.lblDecimal = new Label();
            this.txtDecimal = new ccTextBox();
            this.lblCents = new Label();
            this.txtCents = new ccTextBox();
            this.lblCent = new Label();
            this.txtCent = new ccTextBox();
            this.lblName = new Label();
            this.txtName = new ccTextBox();
            this.lblCode = new Label();
            this.txtCode = new ccTextBox();
            this.grdExchange = new ccDataGridView();
            this.ExchangeFrom = new ccDateTimePickerColumn();
            this.ExchangeTo = new ccDateTimePickerColumn();
            this.ExchangeRate = new DataGridViewTextBoxColumn();
            this.ExchangeMultiply = new ccComboBoxColumn();
            this.ExchangeDivision = new DataGridViewCheckBoxColumn();
            this.ucAuditInfo = new ucAuditInfo();
            this.tpgDetail.SuspendLayout();
            this.grpEntry.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdExchange)).BeginInit();
            this.SuspendLayout();
            // 
            // tpgDetail
            // 
            this.tpgDetail.Controls.Add(this.ucAuditInfo);
            this.tpgDetail.Controls.Add(this.grdExchange);
            this.tpgDetail.Controls.Add(this.grpEntry);
            this.tpgDetail.Controls.SetChildIndex(this.grpEntry, 0);
            this.tpgDetail.Controls.SetChildIndex(this.grdExchange, 0);
            this.tpgDetail.Controls.SetChildIndex(this.ucAuditInfo, 0);
            // 
            // grpEntry
            // 
            this.grpEntry.Controls.Add(this.lblISO);
            this.grpEntry.Controls.Add(this.txtISO);
            this.grpEntry.Controls.Add(this.lblSymbol);
            this.grpEntry.Controls.Add(this.txtSymbol);
            this.grpEntry.Controls.Add(this.lblDecimal);
            this.grpEntry.Controls.Add(this.txtDecimal);
            this.grpEntry.Controls.Add(this.lblCents);
            this.grpEntry.Controls.Add(this.txtCents);
            this.grpEntry.Controls.Add(this.lblCent);
            this.grpEntry.Controls.Add(this.txtCent);
            this.grpEntry.Controls.Add(this.lblName);
            this.grpEntry.Controls.Add(this.txtName);
            this.grpEntry.Controls.Add(this.lblCode);
            this.grpEntry.Controls.Add(this.txtCode);
            this.grpEntry.Location = new System.Drawing.Point(5, 5);
            this.grpEntry.Margin = new Padding(0);
            this.grpEntry.Name = "grpEntry";
            this.grpEntry.Padding = new Padding(0);
            this.grpEntry.Size = new System.Drawing.Size(380, 177);
            this.grpEntry.TabIndex = 0;
            this.grpEntry.TabStop = false;
            // 
            // lblISO
            // 
            this.lblISO.Location = new System.Drawing.Point(186, 20);
            this.lblISO.Name = "lblISO";
            this.lblISO.Size = new System.Drawing.Size(74, 18);
            this.lblISO.TabIndex = 8;
            this.lblISO.Text = "ISO Code";
            // 
            // txtISO
            // 
            ((TextBox)(this.txtISO)).CharacterCasing = CharacterCasing.Upper;
            this.txtISO.Location = new System.Drawing.Point(260, 17);
            this.txtISO.Margin = new Padding(3, 4, 3, 4);
            ((TextBox)(this.txtISO)).MaxLength = 3;
            this.txtISO.Name = "txtISO";
            this.txtISO.Size = new System.Drawing.Size(100, 23);
            this.txtISO.TabIndex = 1;
            this.txtISO.TextBoxType = ccTextBox.TextBoxTypeEnum.Normal;
            this.txtISO.TextForeColor = System.Drawing.Color.Empty;
            this.txtISO.WaterMarkForeColor = System.Drawing.Color.LightGray;
            this.txtISO.WaterMarkText = "";
            // 
            // lblSymbol
            // 
            this.lblSymbol.Location = new System.Drawing.Point(20, 100);
            this.lblSymbol.Name = "lblSymbol";
            this.lblSymbol.Size = new System.Drawing.Size(60, 18);
            this.lblSymbol.TabIndex = 10;
            this.lblSymbol.Text = "Symbol";
            // 
            // txtSymbol
            // 
            this.txtSymbol.Location = new System.Drawing.Point(80, 97);
            this.txtSymbol.Margin = new Padding(3, 4, 3, 4);
            ((TextBox)(this.txtSymbol)).MaxLength = 3;
            this.txtSymbol.Name = "txtSymbol";
            this.txtSymbol.Size = new System.Drawing.Size(50, 23);
            this.txtSymbol.TabIndex = 3;
            this.txtSymbol.TextBoxType = ccTextBox.TextBoxTypeEnum.Normal;
            this.txtSymbol.TextForeColor = System.Drawing.Color.Empty;
            this.txtSymbol.WaterMarkForeColor = System.Drawing.Color.LightGray;
            this.txtSymbol.WaterMarkText = "";
            // 
            // lblDecimal
            // 
            this.lblDecimal.Location = new System.Drawing.Point(160, 100);
            this.lblDecimal.Name = "lblDecimal";
            this.lblDecimal.Size = new System.Drawing.Size(100, 18);
            this.lblDecimal.TabIndex = 11;
            this.lblDecimal.Text = "No. of Decimal";
            // 
            // txtDecimal
            // 
            this.txtDecimal.Location = new System.Drawing.Point(260, 95);
            this.txtDecimal.Margin = new Padding(3, 4, 3, 4);
            ((TextBox)(this.txtDecimal)).MaxLength = 50;
            this.txtDecimal.Name = "txtDecimal";
            this.txtDecimal.Size = new System.Drawing.Size(50, 23);
            this.txtDecimal.TabIndex = 4;
            this.txtDecimal.TextBoxType = ccTextBox.TextBoxTypeEnum.Normal;
            this.txtDecimal.TextForeColor = System.Drawing.Color.Empty;
            this.txtDecimal.WaterMarkForeColor = System.Drawing.Color.LightGray;
            this.txtDecimal.WaterMarkText = "";
            this.txtDecimal.Validated += new EventHandler(this.txtDecimal_Validated);
            // 
            // lblCents
            // 
            this.lblCents.Location = new System.Drawing.Point(200, 140);
            this.lblCents.Name = "lblCents";
            this.lblCents.Size = new System.Drawing.Size(60, 18);
            this.lblCents.TabIndex = 13;
            this.lblCents.Text = "Cents";
            // 
            // txtCents
            // 
            this.txtCents.Location = new System.Drawing.Point(260, 137);
            this.txtCents.Margin = new Padding(3, 4, 3, 4);
            ((TextBox)(this.txtCents)).MaxLength = 50;
            this.txtCents.Name = "txtCents";
            this.txtCents.Size = new System.Drawing.Size(100, 23);
            this.txtCents.TabIndex = 6;
            this.txtCents.TextBoxType = ccTextBox.TextBoxTypeEnum.Normal;
            this.txtCents.TextForeColor = System.Drawing.Color.Empty;
            this.txtCents.WaterMarkForeColor = System.Drawing.Color.LightGray;
            this.txtCents.WaterMarkText = "";
            // 
            // lblCent
            // 
            this.lblCent.Location = new System.Drawing.Point(20, 140);
            this.lblCent.Name = "lblCent";
            this.lblCent.Size = new System.Drawing.Size(60, 18);
            this.lblCent.TabIndex = 12;
            this.lblCent.Text = "Cent";
            // 
            // txtCent
            // 
            this.txtCent.Location = new System.Drawing.Point(80, 137);
            this.txtCent.Margin = new Padding(3, 4, 3, 4);
            ((TextBox)(this.txtCent)).MaxLength = 50;
            this.txtCent.Name = "txtCent";
            this.txtCent.Size = new System.Drawing.Size(100, 23);
            this.txtCent.TabIndex = 5;
            this.txtCent.TextBoxType = ccTextBox.TextBoxTypeEnum.Normal;
            this.txtCent.TextForeColor = System.Drawing.Color.Empty;
            this.txtCent.WaterMarkForeColor = System.Drawing.Color.LightGray;
            this.txtCent.WaterMarkText = "";
            // 
            // lblName
            // 
            this.lblName.Location = new System.Drawing.Point(20, 60);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(60, 18);
            this.lblName.TabIndex = 9;
            this.lblName.Text = "Name";
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(80, 57);
            this.txtName.Margin = new Padding(3, 4, 3, 4);
            ((TextBox)(this.txtName)).MaxLength = 100;
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(280, 23);
            this.txtName.TabIndex = 2;
            this.txtName.TextBoxType = ccTextBox.TextBoxTypeEnum.Normal;
            this.txtName.TextForeColor = System.Drawing.Color.Empty;
            this.txtName.WaterMarkForeColor = System.Drawing.Color.LightGray;
            this.txtName.WaterMarkText = "";
            // 
            // lblCode
            // 
            this.lblCode.Location = new System.Drawing.Point(20, 20);
            this.lblCode.Name = "lblCode";
            this.lblCode.Size = new System.Drawing.Size(60, 18);
            this.lblCode.TabIndex = 7;
            this.lblCode.Text = "Code";
            // 
            // txtCode
            // 
            ((TextBox)(this.txtCode)).CharacterCasing = CharacterCasing.Upper;
            this.txtCode.Location = new System.Drawing.Point(80, 17);
            this.txtCode.Margin = new Padding(3, 4, 3, 4);
            ((TextBox)(this.txtCode)).MaxLength = 3;
            this.txtCode.Name = "txtCode";
            this.txtCode.Size = new System.Drawing.Size(100, 23);
            this.txtCode.TabIndex = 0;
            this.txtCode.TextBoxType = ccTextBox.TextBoxTypeEnum.Code;
            this.txtCode.TextForeColor = System.Drawing.Color.Empty;
            this.txtCode.WaterMarkForeColor = System.Drawing.Color.LightGray;
            this.txtCode.WaterMarkText = "";
            // 
            // grdExchange
            // 
            this.grdExchange.AllowUserToResizeColumns = false;
            this.grdExchange.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdExchange.Columns.AddRange(new DataGridViewColumn[] {
            this.ExchangeFrom,
            this.ExchangeTo,
            this.ExchangeRate,
            this.ExchangeMultiply,
            this.ExchangeDivision});
            this.grdExchange.DataGridViewMode = ccDataGridView.DataGridViewModeEnum.Lock;
            this.grdExchange.Location = new System.Drawing.Point(5, 195);
            this.grdExchange.Margin = new Padding(3, 4, 3, 4);
            this.grdExchange.Name = "grdExchange";
            this.grdExchange.RowHeadersWidth = 30;
            this.grdExchange.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.grdExchange.Size = new System.Drawing.Size(600, 400);
            this.grdExchange.TabIndex = 1;
            this.grdExchange.CellEndEdit += new DataGridViewCellEventHandler(this.grdExchange_CellEndEdit);
            this.grdExchange.CellValueChanged += new DataGridViewCellEventHandler(this.grdExchange_CellValueChanged);
            this.grdExchange.RowsAdded += new DataGridViewRowsAddedEventHandler(this.grdExchange_RowsAdded);
            // 
            // ExchangeFrom
            // 
            style1.Alignment = DataGridViewContentAlignment.TopCenter;
            this.ExchangeFrom.DefaultCellStyle = style1;
            this.ExchangeFrom.HeaderText = "Date From";
            this.ExchangeFrom.Name = "ExchangeFrom";
            // 
            // ExchangeTo
            // 
            style2.Alignment = DataGridViewContentAlignment.TopCenter;
            this.ExchangeTo.DefaultCellStyle = style2;
            this.ExchangeTo.HeaderText = "Date To";
            this.ExchangeTo.Name = "ExchangeTo";
            // 
            // ExchangeRate
            // 
            style3.Alignment = DataGridViewContentAlignment.TopCenter;
            this.ExchangeRate.DefaultCellStyle = style3;
            this.ExchangeRate.HeaderText = "Exchange Rate";
            this.ExchangeRate.MaxInputLength = 20;
            this.ExchangeRate.Name = "ExchangeRate";
            this.ExchangeRate.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // ExchangeMultiply
            // 
            style4.Alignment = DataGridViewContentAlignment.TopCenter;
            this.ExchangeMultiply.DefaultCellStyle = style4;
            this.ExchangeMultiply.DropDownWidth = 200;
            this.ExchangeMultiply.HeaderText = "Multiply";
            this.ExchangeMultiply.ListItemString = null;
            this.ExchangeMultiply.Name = "ExchangeMultiply";
            // 
            // ExchangeDivision
            // 
            style5.Alignment = DataGridViewContentAlignment.TopCenter;
            style5.NullValue = false;
            this.ExchangeDivision.DefaultCellStyle = style5;
            this.ExchangeDivision.HeaderText = "Division";
            this.ExchangeDivision.Name = "ExchangeDivision";
            // 
            // ucAuditInfo
            // 
            this.ucAuditInfo.AccessibleRole = AccessibleRole.MenuBar;
            this.ucAuditInfo.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.ucAuditInfo.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ucAuditInfo.Location = new System.Drawing.Point(648, 6);
            this.ucAuditInfo.Name = "ucAuditInfo";
            this.ucAuditInfo.Size = new System.Drawing.Size(320, 100);
            this.ucAuditInfo.TabIndex = 2;
            // 
            // frmCurrencyReg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(984, 662);
            this.Margin = new Padding(3, 5, 3, 5);
            this.Name = "frmCurrencyReg";
            this.Text = "Currency Registration";
            this.Load += new EventHandler(this.Form_Load);
            this.tpgDetail.ResumeLayout(false);
            this.grpEntry.ResumeLayout(false);
            this.grpEntry.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdExchange)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
        /// <summary>
        /// Holds one grid row's period for checkDateConfilct. iRow is the 1-based number shown in
        /// its messages.
        /// </summary>
        public class DateCheck
        {
            public int iRow;
            public DateTime dtFrom;
            public DateTime dtTo;
        }
    }
}
