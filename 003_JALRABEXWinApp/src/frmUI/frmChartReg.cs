/*
 * Maintains chart-of-account records: it lists them in a grid, shows one record with its cheque
 * settings and tax-code link, checks the input, and saves all three together in one
 * VALNOLIATransaction. BOreg and BOchq are the shared state. FormShow loads them,
 * FormMoveToDataClass copies the controls into them, and ItemInsert, ItemUpdate and ItemDelete
 * queue them with raw tax-link SQL. The selected category decides which fields are visible and
 * cleared, and a chart that already has general-ledger summary rows cannot change its category.
 * Every write takes the database token and releases it on both the success and the exception path.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using Microsoft.Reporting.WinForms;

using JALRABEX.Utility;
using JALRABEX.BusinessLayer;
#region GST implementation
using JALRABEX.BusinessLogic;
#endregion
namespace JALRABEX.WinApp.frmUI
{
    public partial class frmChartReg : JALRABEXFormBase
    {
        /// <summary>
        /// Only the controls are built here; BOreg and BOchq stay null until Form_Load runs
        /// FormInit.
        /// </summary>
        public frmChartReg()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The chart record being shown or edited. It is loaded by id in FormShow, filled from the
        /// controls in FormMoveToDataClass and reloaded in LogAdd after a write.
        /// </summary>
        private Chart BOreg;
        /// <summary>
        /// The cheque-settings row keyed by chart code and company. An iCheque_id of 0 means no row
        /// exists yet, which makes saves insert rather than update it.
        /// </summary>
        private Cheque BOchq;

        //Restrict change of category once the account is in use
        private bool isEnableCategory = true;
        
        #region FormEvents
        /// <summary>
        /// Business objects and list items are prepared before the base form is initialised, under
        /// a wait cursor.
        /// </summary>
        private void Form_Load(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;

            FormInit();
            InitialiseFormBase("SetupRegDescription", "rptChartReg", FormReportTypeEnum.Normal, false, false, true, false, true, "");
           
            this.Cursor = Cursors.Default;

        }

        /// <summary>
        /// Both business objects use the same CurrentAccess.cnPublic connection.
        /// </summary>
        private void FormInit()
        {
            BOreg = new Chart(CurrentAccess.cnPublic);
            BOchq = new Cheque(CurrentAccess.cnPublic);

            // DisplayString also feeds the delete prompt, giving "Delete this Chart of Account
            // Registration?".
            DisplayString = "Chart of Account Registration";
            UpdateString = "Chart";

            // These values "0", "1" and "2" are stored in sChartGrpCode, and FormShow matches them
            // against its first character.
            cboShow.Items.Add(new JALRABEXListItemString("0", "Accounting Amount Only (Normal)"));
            cboShow.Items.Add(new JALRABEXListItemString("1", "Transaction Amount with corresponding Accounting Amount"));
            cboShow.Items.Add(new JALRABEXListItemString("2", "Transaction Amount without corresponding Accounting Amount"));
            #region GST Implementation
            // The tax label and combo are only hidden. Saves still read cboTax, and its ""
            // selection from FormClear adds no tax link.
            if (CurrentAccess.isCompanyGstRegistered == false)
            {
                label2.Visible = false;
                cboTax.Visible = false;
            }
            #endregion
        }
        #endregion

        #region Overrides
        /// <summary>
        /// The inner query renames the columns to Id, sCode and sDescription. The filter from
        /// getSearchWhere sits after the derived table a, so it applies to those generic names.
        /// </summary>
        protected override void LoadTransationGridList()
        {
            string sqlCode = "SELECT Id, sCode, sDescription FROM ("
                           + Environment.NewLine + "SELECT iChart_id AS Id, sChartCode AS sCode, sChartDescription AS sDescription FROM jalrabexChart"
                           + Environment.NewLine + ") a"
                           + Environment.NewLine + getSearchWhere("")
                           + Environment.NewLine + "ORDER BY sCode";

            DataTable dtbl = JALRABEXUtility.getDataTable(sqlCode);
            FillGrdList(dtbl);
        }

        /// <summary>
        /// Nothing is queried unless a preview is requested and a record is current (CurrentId not
        /// 0).
        /// </summary>
        protected override void ReportShow()
        {
            base.ReportShow();

            if (!isReportPreview()) return;

            if (CurrentId == 0) return;

            // Chart2 is the same chart table joined on sChartDep, which supplies the depreciation
            // account's description. Both LEFT joins keep the row when there is no depreciation
            // account or currency. sCategoryName starts as an empty column and is filled in code
            // below.
            string sqlCode = "SELECT jalrabexChart.iChart_id, jalrabexChart.sChartCode, jalrabexChart.sChartDescription, ";
            sqlCode += "jalrabexChart.sCategoryCode, '' AS sCategoryName, ";
            sqlCode += "jalrabexChart.sChartDep, Chart2.sChartDescription AS sDepDescription, ";
            sqlCode += "jalrabexChart.sCurrencyCode, Chart3.sCurrencyName ";
            sqlCode += "FROM jalrabexChart ";
            sqlCode += "LEFT OUTER JOIN jalrabexChart as Chart2 ON jalrabexChart.sChartDep = Chart2.sChartCode ";
            sqlCode += "LEFT OUTER JOIN jalrabexCurrency as Chart3 ON jalrabexChart.sCurrencyCode = Chart3.sCurrencyCode ";
            sqlCode += "WHERE jalrabexChart.iChart_id = " + CurrentId + " ";

            // Only the first table of the returned set is read, and it holds at most one row for
            // CurrentId.
            DataSet ds = JALRABEXUtility.getDataSet(sqlCode);

            //do not work insert in query
            foreach (DataRow dr in ds.Tables[0].Rows)
                dr["sCategoryName"] = JALRABEXUtility.getChartCategoryName(dr["sCategoryCode"] + "");

            // The dataset name given here must match the one the rptChartReg report expects.
            LoadReportViewer(ds, "rptChartReg_jalrabexVwCOA");
        }
        #endregion

        #region Protected
        /// <summary>
        /// Resets every control to the "no record" state.
        /// </summary>
        protected override void FormClear()
        {
            txtCode.Text = "";
            cboCategory.NullValue();
            txtDescription.Text = "";
            cboDepreciation.NullValue();
            cboCurrency.NullValue();
            txtBank.Text = "";

            txtDescription2.Text = "";
            chkOpenItem.Checked = false;
            // "0" is the normal display option; "" on cboTax selects the "Not Applicable" item
            // that fillCombobox inserts.
            cboShow.SetSelectedValue("0");
            chkInactive.Checked = false;

            cboTax.SetSelectedValue("");
           
            txtNum.Text = "";
            txtPrefix.Text = "";

            ucAuditInfo.fillInfo("", "", "", "");

            // With no category selected this hides the depreciation, currency, bank and cheque
            // fields.
            CheckCategoryForConditionalDisplay();
            // A fresh record has no ledger usage, so its category stays editable.
            isEnableCategory = true;
        }

        /// <summary>
        /// Only the Normal mode loads data. Log and Import show a message and return false without
        /// touching the controls.
        /// </summary>
        protected override bool FormShow(FormShowTypeEnum FormShowType)
        {
            switch (FormShowType)
            {
                case FormShowTypeEnum.Normal:
                    // The cheque row is found by chart code plus company through the
                    // IX_jalrabexCheque filter; Read below then tells whether it exists.
                    BOreg.LoadByPK(CurrentId);

                    //cheque
                    BOchq.sChartCode = BOreg.sChartCode;
                    BOchq.sCompanyCode = CurrentAccess.sCompanyCode;
                    BOchq.WhereFilter = ChequeDC.WhereFilters.IX_jalrabexCheque;
                    BOchq.Open(false);

                    break;
                case FormShowTypeEnum.Log:
                    //not implemented
                    JALRABEXUtility.ShowMessage("NOT_IMPLEMENT");
                    return false;

                case FormShowTypeEnum.Import:
                    //not implemented
                    JALRABEXUtility.ShowMessage("NOT_IMPLEMENT");
                    return false;


            }

            //fill in to control
            txtCode.Text = BOreg.sChartCode;
            // The category is set before the depreciation and currency values. If its change event
            // clears those fields, the values are still filled in afterwards.
            cboCategory.SetSelectedValue(BOreg.sCategoryCode);
            txtDescription.Text = BOreg.sChartDescription;
            cboDepreciation.SetSelectedValue(BOreg.sChartDep);
            cboCurrency.SetSelectedValue(BOreg.sCurrencyCode);
            txtBank.Text = BOreg.sChartBank;
            // An empty group code falls back to "0"; otherwise only the first character is used,
            // so a code such as "2A" selects option "2".
            if (BOreg.sChartGrpCode.Length < 1)
                cboShow.SetSelectedValue("0");
            else
                cboShow.SetSelectedValue(BOreg.sChartGrpCode.Substring(0, 1));

            // When no cheque row exists, iCheque_id is forced to 0 so the next save inserts one,
            // and the next number starts at "000001". The "000000" format pads the number, so 42
            // shows as "000042".
            if (BOchq.Read())
            {
                txtDescription2.Text = BOchq.sDescription;
                chkOpenItem.Checked = BOchq.isOpenItem;
                chkInactive.Checked = BOchq.isInactive;
                txtPrefix.Text = BOchq.sChequePrefix;
                txtNum.Text = BOchq.iChequeNum.ToString("000000");
            }
            else
            {
                txtDescription2.Text = "";
                chkOpenItem.Checked = false;
                chkInactive.Checked = false;
                BOchq.iCheque_id = 0;
                txtPrefix.Text = "";
                txtNum.Text = "000001";

            }
            #region GST Implementation
            //Current tax info
            string sqlCode = "SELECT TOP 1 [sTaxCode] FROM [jalrabexTaxChart] WHERE sCompanyCode = '" + SqlText(CurrentAccess.sCompanyCode) +
                             "' AND sChartCode = '" + SqlText(BOreg.sChartCode) + "'";

            // TOP 1 means only the first linked tax code is shown. Tag keeps that loaded code so
            // ItemUpdate can notice a change to the tax code alone, which isInfoModified does not
            // compare.
            DataTable dtbl= JALRABEXUtility.getDataTable(sqlCode);
            if (dtbl.Rows.Count == 0)
            {
                cboTax.SetSelectedValue("");
                cboTax.Tag = "";
            }
            else
            {
                cboTax.SetSelectedValue(dtbl.Rows[0][0].ToString());
                cboTax.Tag = dtbl.Rows[0][0].ToString();
            }
            #endregion
            ucAuditInfo.fillInfo(BOreg.dtInsert_dt, BOreg.sInsert_id, BOreg.dtLastUpdate_dt, BOreg.sLastUpdate_id);

            // This runs again after all values are loaded. For a category other than 11 it clears
            // the depreciation account, and for one other than 90 or 91 it clears the currency and
            // bank.
            CheckCategoryForConditionalDisplay();

            //Restrict update of category once used in GL
            sqlCode = "SELECT TOP 1 * FROM [jalrabexGLSummary] WHERE sChartCode = '"  + SqlText(BOreg.sChartCode) + "'";

            dtbl = JALRABEXUtility.getDataTable(sqlCode);

            // Any general-ledger summary row for this code locks the category; ItemNew, ItemCopy
            // and ItemEdit apply the flag to cboCategory.
            if (dtbl.Rows.Count > 0) isEnableCategory = false; else isEnableCategory = true;

            return true;

        }

        /// <summary>
        /// An empty sType fills all four lists. A named type reloads one list and restores its
        /// previous selection by value, so a refresh keeps the user's choice.
        /// </summary>
        public override void fillCombobox(string sType)
        {
            switch (sType)
            {
                case "":
                    JALRABEXLoadCombo.loadCboCategory(cboCategory);
                    JALRABEXLoadCombo.loadCboCurrency(this, cboCurrency);
                    JALRABEXLoadCombo.loadCboChart(this, cboDepreciation, "Dep");
                    #region GST Implementation
                    JALRABEXLoadCombo.loadCboTax(this, cboTax, "");
                    // "Not Applicable" with value "" is inserted at index 0 after every tax-list
                    // load. FormClear, FormShow and the saves rely on "" meaning no tax link.
                    cboTax.Items.Insert(0, new JALRABEXListItemString("", "Not Applicable"));
                    #endregion
                    break;
                case "Category":
                    if (cboCategory.SelectedIndex != -1)
                    {
                        string select = cboCategory.GetSelectedValueString();
                        JALRABEXLoadCombo.loadCboCategory(cboCategory);
                        cboCategory.SetSelectedValue(select);
                    }
                    else
                        JALRABEXLoadCombo.loadCboCategory(cboCategory);
                    break;

                case "Currency":
                    if (cboCurrency.SelectedIndex != -1)
                    {
                        string select = cboCurrency.GetSelectedValueString();
                        JALRABEXLoadCombo.loadCboCurrency(this, cboCurrency);
                        cboCurrency.SetSelectedValue(select);
                    }
                    else
                        JALRABEXLoadCombo.loadCboCurrency(this, cboCurrency);
                    break;

                case "Chart":
                    if (cboDepreciation.SelectedIndex != -1)
                    {
                        string select = cboDepreciation.GetSelectedValueString();
                        JALRABEXLoadCombo.loadCboChart(this, cboDepreciation, "Dep");
                        cboDepreciation.SetSelectedValue(select);
                    }
                    else
                        JALRABEXLoadCombo.loadCboChart(this, cboDepreciation, "Dep");
                    break;
                #region GST Implementation
                case "Tax":
                    if (cboTax.SelectedIndex != -1)
                    {
                        string select = cboTax.GetSelectedValueString();
                        JALRABEXLoadCombo.loadCboTax(this, cboTax, "");
                        cboTax.Items.Insert(0, new JALRABEXListItemString("", "Not Applicable"));
                        cboTax.SetSelectedValue(select);
                    }
                    else
                    {
                        JALRABEXLoadCombo.loadCboTax(this, cboTax, "");
                        cboTax.Items.Insert(0, new JALRABEXListItemString("", "Not Applicable"));
                    }
                    break;
                #endregion
            }

        }

        /// <summary>
        /// Looks the chart up by code and moves to it through the id overload. An unknown code
        /// returns true without changing the record.
        /// </summary>
        public override bool gotoRecord(String sCode)
        {
            Chart BOx = new Chart(CurrentAccess.cnPublic);
            BOx.sChartCode = sCode;
            BOx.WhereFilter = ChartDC.WhereFilters.sChartCode;
            BOx.Open(false);

            if (BOx.Read())
                return gotoRecord(BOx.iChart_id);
            else
                return true;
        }

        /// <summary>
        /// The result comes from ShowMessage on the first failed rule, otherwise true. The code and
        /// category are always required.
        /// </summary>
        protected override bool FormValidate()
        {
            if (txtCode.Text == "" || cboCategory.SelectedIndex == -1)
                return JALRABEXUtility.ShowMessage("MANDATORY");

            //depreciation must only 1 record
            if (cboCategory.GetSelectedValueString() == "11")
            {
                // For category 11, no other chart of category 11 may use the same depreciation
                // account. The own code is excluded, so re-saving chart A with account X passes,
                // while a new chart B with account X gets DEPRECIATION_AC_DUPLICATED.
                if (cboDepreciation.SelectedIndex == -1)
                    return JALRABEXUtility.ShowMessage("MANDATORY");

                Chart BO_temp = new Chart(CurrentAccess.cnPublic);
                BO_temp.WhereFilter = ChartDC.WhereFilters.VALNOLIAWhereCustom;
                BO_temp.VALNOLIAWhereCustom = "WHERE sCategoryCode = '11' AND sChartDep = '" +
                    SqlText(cboDepreciation.GetSelectedValueString()) + "' AND sChartCode <> '" + SqlText(txtCode.Text) + "'";
                BO_temp.Open(false);
                if (BO_temp.Read())
                    return JALRABEXUtility.ShowMessage("DEPRECIATION_AC_DUPLICATED");
            }

            //Cash at Bank
            if (cboCategory.GetSelectedValueString() == "90")
            {
                // Only category 90 requires a currency, although category 91 also shows the field.
                if (cboCurrency.SelectedIndex == -1)
                    return JALRABEXUtility.ShowMessage("MANDATORY");
            }

            return true;
        }

        /// <summary>
        /// The insert stamp is set only while adding. The update stamp and user are shared with the
        /// cheque row, so both rows carry the same time.
        /// </summary>
        protected override void FormMoveToDataClass()
        {
            //insert info if new
            if (FormState == FormStateEnum.Adding)
            {
                BOreg.dtInsert_dt = JALRABEXDate.NowFormatted();
                BOreg.sInsert_id = CurrentAccess.sUserId;
            }

            BOreg.sChartCode = txtCode.Text;
            BOreg.sCategoryCode = cboCategory.GetSelectedValueString();
            BOreg.sChartDescription = txtDescription.Text;
            BOreg.sChartDep = cboDepreciation.GetSelectedValueString();
            BOreg.sCurrencyCode = cboCurrency.GetSelectedValueString();
            BOreg.sChartBank = txtBank.Text;
            // The chart row is always written as active; the Inactive checkbox is stored on the
            // cheque row.
            BOreg.isChartInactive = false;
            string grpcode = cboShow.GetSelectedValueString();
            BOreg.sChartGrpCode = grpcode;
            BOreg.dtLastUpdate_dt = JALRABEXDate.NowFormatted();
            BOreg.sLastUpdate_id = CurrentAccess.sUserId;

            //cheque
            if (BOchq.iCheque_id == 0)
            {
                // A new cheque row takes its insert stamp from the chart's update stamp and starts
                // at concurrency 1.
                BOchq.dtInsert_dt = BOreg.dtLastUpdate_dt;
                BOchq.sInsert_id = BOreg.sLastUpdate_id;
                BOchq.iConcurrency_id = (short)1;
            }
            BOchq.sCompanyCode = CurrentAccess.sCompanyCode;
            BOchq.sChartCode = BOreg.sChartCode;
            BOchq.sDescription = txtDescription2.Text;
            BOchq.isOpenItem = chkOpenItem.Checked;
            BOchq.isInactive = chkInactive.Checked;
            BOchq.sChequePrefix = txtPrefix.Text;
            BOchq.iChequeNum = txtNum.Text.ToInt32();
            BOchq.dtLastUpdate_dt = BOreg.dtLastUpdate_dt;
            BOchq.sLastUpdate_id = BOreg.sLastUpdate_id;
        }

        /// <summary>
        /// The category is editable according to isEnableCategory, which FormClear sets to true and
        /// FormShow sets from the ledger check.
        /// </summary>
        protected override void ItemNew()
        {
            base.ItemNew();
            txtCode.Enabled = true;
            txtCode.Focus();
#region Enable / disable Category
            cboCategory.Enabled = isEnableCategory;
#endregion
        }

        /// <summary>
        /// A copy needs its own code, so the code box is opened and the copied audit details are
        /// blanked.
        /// </summary>
        protected override void ItemCopy()
        {
            base.ItemCopy();
            txtCode.Enabled = true;
            // A copy has no ledger usage yet, so its category is editable.
            isEnableCategory = true;

            ucAuditInfo.fillInfo("", "", "", "");
            
            txtCode.Focus();
#region Enable / disable Category
            cboCategory.Enabled = isEnableCategory;
#endregion
        }

        /// <summary>
        /// The chart code cannot change on edit, because the cheque row, the tax link and the
        /// ledger check are all keyed by it. Focus goes to the category, or to the description when
        /// the category is locked.
        /// </summary>
        protected override void ItemEdit()
        {
            base.ItemEdit();
            txtCode.Enabled = false;
#region Enable / disable Category
            cboCategory.Enabled = isEnableCategory;
            if (isEnableCategory) cboCategory.Focus(); else txtDescription.Focus();
#endregion
        }

        /// <summary>
        /// After confirmation, the current record is reloaded by id so the delete and its log use
        /// stored values, not unsaved edits.
        /// </summary>
        protected override void ItemDelete()
        {
            try
            {
                if (JALRABEXMessageBox.MsgboxYesNo2("Delete this " + DisplayString + "?", "Delete"))
                {
                    JALRABEXDataBaseToken.getDataBaseToken();

                    //first have to get all the old value
                    Chart asBO = new Chart(CurrentAccess.cnPublic);
                    asBO.LoadByPK(CurrentId);
                    BOreg.LoadByPK(CurrentId);

                    VALNOLIATransaction isTrans = new VALNOLIATransaction(CurrentAccess.cnPublic, CurrentAccess.iCommandTimeout);

                    int iKey = 0;
                    BOchq.sChartCode = BOreg.sChartCode;
                    BOchq.sCompanyCode = CurrentAccess.sCompanyCode;
                    BOchq.WhereFilter = ChequeDC.WhereFilters.IX_jalrabexCheque;
                    BOchq.Open(false);
                    // A cheque delete is queued only when a row exists. It is queued before the
                    // chart delete, and the tax-link delete follows, all run by the single
                    // Execute.
                    if (BOchq.Read())
                        iKey = BOchq.iCheque_id;

                    if (iKey != 0)
                    {
                        BOchq.WhereFilter = ChequeDC.WhereFilters.PrimaryKey;
                        BOchq.TransType = VALNOLIATransTypeEnum.Delete;
                        isTrans.Add(BOchq);
                    }

                    BOreg.WhereFilter = ChartDC.WhereFilters.PrimaryKey;
                    BOreg.TransType = VALNOLIATransTypeEnum.Delete;
                    isTrans.Add(BOreg);

                    #region GST implementation
                    //Remove tax setting
                    string sqlCode = "DELETE FROM [jalrabexTaxChart] WHERE sCompanyCode = '" + SqlText(CurrentAccess.sCompanyCode) +
                                    "' AND sChartCode = '" + SqlText(BOreg.sChartCode) + "'";

                    isTrans.Add(sqlCode);
                    #endregion
                    isTrans.Execute();

                    // LogAdd skips the reload and the cheque log for "Delete" and logs only the
                    // chart row.
                    LogAdd(BOreg, "Delete");

                    JALRABEXDataBaseToken.releaseDataBaseToken();
                    // The table timestamp and the chart buffer are refreshed only after the
                    // transaction and token release succeed.
                    JALRABEXUtility.updateTableLastUpdate("jalrabexChart");
                    CurrentAccess.buffer.bfChart.Refresh();

                    base.ItemDelete();
                }
            }
            catch (Exception Ex)
            {

                // Any exception, including one from Execute, releases the token and shows the
                // message instead of propagating.
                JALRABEXDataBaseToken.releaseDataBaseToken();
                JALRABEXUtility.ShowMessage(Ex.Message, "ItemDelete()");
            }
        }

        /// <summary>
        /// The chart and cheque rows are always inserted together, even when the cheque fields are
        /// blank. A tax link is added only when a code other than "Not Applicable" is chosen.
        /// </summary>
        protected override bool ItemInsert()
        {
            try
            {
                JALRABEXDataBaseToken.getDataBaseToken();

                VALNOLIATransaction isTrans = new VALNOLIATransaction(CurrentAccess.cnPublic, CurrentAccess.iCommandTimeout);

                BOreg.TransType = VALNOLIATransTypeEnum.Insert;
                BOreg.iConcurrency_id = (short)1;
                isTrans.Add(BOreg);

                BOchq.TransType = VALNOLIATransTypeEnum.Insert;
                BOchq.iConcurrency_id = (short)1;
                isTrans.Add(BOchq);
                #region GST implementation
                //Add tax setting
                string sqlCode;

                if (cboTax.GetSelectedValueString() != "")
                {
                    sqlCode = "INSERT INTO [jalrabexTaxChart] (sCompanyCode, sChartCode, sTaxCode) VALUES('" + 
                                SqlText(CurrentAccess.sCompanyCode) + "', '" + SqlText(BOreg.sChartCode) + "', '" + 
                                  SqlText(cboTax.GetSelectedValueString()) + "')";

                    isTrans.Add(sqlCode);
                }
                #endregion

                
                isTrans.Execute();

                // LogAdd reloads BOreg by iChart_id, and the same id becomes LastId.
                LogAdd(BOreg, "Insert");

                JALRABEXDataBaseToken.releaseDataBaseToken();
                JALRABEXUtility.updateTableLastUpdate("jalrabexChart");
                CurrentAccess.buffer.bfChart.Refresh();

                LastId = BOreg.iChart_id;

                return base.ItemInsert();

            }
            catch (Exception Ex)
            {

                JALRABEXDataBaseToken.releaseDataBaseToken();
                JALRABEXUtility.ShowMessage(Ex.Message, "ItemInsert()");
                return false;
            }
        }

        /// <summary>
        /// The chart row is updated. The cheque row is inserted when it has no id and updated
        /// otherwise, and the tax link is replaced by a delete followed by an optional insert.
        /// </summary>
        protected override bool ItemUpdate()
        {
            try
            {
                JALRABEXDataBaseToken.getDataBaseToken();

                VALNOLIATransaction isTrans = new VALNOLIATransaction(CurrentAccess.cnPublic, CurrentAccess.iCommandTimeout);

                BOreg.TransType = VALNOLIATransTypeEnum.Update;
                isTrans.Add(BOreg);


                if (BOchq.iCheque_id == 0)
                {
                    BOchq.TransType = VALNOLIATransTypeEnum.Insert;
                    BOchq.iConcurrency_id = (short)1;
                    isTrans.Add(BOchq);
                }
                else if (BOchq.iCheque_id != 0)
                {
                    BOchq.TransType = VALNOLIATransTypeEnum.Update;
                    isTrans.Add(BOchq);
                }
                #region GST implementation
                //Update tax setting
                string sqlCode = "DELETE FROM [jalrabexTaxChart] WHERE sCompanyCode = '" + SqlText(CurrentAccess.sCompanyCode) +
                "' AND sChartCode = '" + SqlText(BOreg.sChartCode) + "'";
                isTrans.Add(sqlCode);

                if (cboTax.GetSelectedValueString() != "")
                {
                    sqlCode = "INSERT INTO [jalrabexTaxChart] (sCompanyCode, sChartCode, sTaxCode) VALUES('" +
                                SqlText(CurrentAccess.sCompanyCode) + "', '" + SqlText(BOreg.sChartCode) + "', '" +
                                  SqlText(cboTax.GetSelectedValueString()) + "')";

                    isTrans.Add(sqlCode);
                }
                #endregion
                // Nothing is written or logged unless the stored data differs or the tax code
                // changed. Changing only the tax code from "" to T still runs the transaction
                // because Tag "" differs from "T". The buffer refresh and base.ItemUpdate run
                // either way.
                if (isInfoModified() || cboTax.Tag.ToString() != cboTax.GetSelectedValueString())
                {
                    isTrans.Execute();

                    LogAdd(BOreg, "Update");
                }

                JALRABEXDataBaseToken.releaseDataBaseToken();
                JALRABEXUtility.updateTableLastUpdate("jalrabexChart");
                CurrentAccess.buffer.bfChart.Refresh();

                LastId = BOreg.iChart_id;

                return base.ItemUpdate();
            }
            catch (Exception Ex)
            {
                JALRABEXDataBaseToken.releaseDataBaseToken();
                JALRABEXUtility.ShowMessage(Ex.Message, "ItemUpdate()");
                return false;
            }
        }
        #endregion

        #region Private
        /// <summary>
        /// Doubles single quotes so a value can sit inside a '...' SQL literal, so A'B becomes
        /// A''B; null becomes "".
        /// </summary>
        private static string SqlText(string value)
        {
            return value == null ? "" : value.Replace("'", "''");
        }

        /// <summary>
        /// After an insert or update the chart is reloaded so the log records the stored row.
        /// </summary>
        private void LogAdd(Chart BO, string sStatus)
        {
            //log
            if (sStatus.ToUpper() == "INSERT" || sStatus.ToUpper() == "UPDATE")
                BO.LoadByPK(BO.iChart_id);

            // The chart row is logged under its table name and chart code; for a delete nothing
            // else is logged.
            JALRABEXRegLog.InsertRegLog(BO.TableName, BO.sChartCode, BO.DataSet.Tables[0], sStatus);

            if (sStatus.ToUpper() == "DELETE")
                return;

            //a little different and have to reload
            Cheque BOx = new Cheque(CurrentAccess.cnPublic);
            BOx.sChartCode = BO.sChartCode;
            BOx.sCompanyCode = CurrentAccess.sCompanyCode;
            BOx.WhereFilter = ChequeDC.WhereFilters.IX_jalrabexCheque;
            BOx.Open(false);

            JALRABEXRegLog.InsertRegLog(BO.TableName + ";" + BOx.TableName,
                                    "(" + CurrentAccess.sCompanyCode + ")|" + BO.sChartCode, BOx.DataSet.Tables[0],
                                    sStatus);
        }

        /// <summary>
        /// Returns true when the chart in the database differs from BOreg. If the chart is
        /// unchanged, a missing cheque row (id 0) also counts as a change, because it still has to
        /// be inserted; otherwise the stored cheque row is compared with BOchq.
        /// </summary>
        private bool isInfoModified()
        {
            bool blnReturn = false;

            //check info
            Chart check = new Chart(CurrentAccess.cnPublic);
            check.LoadByPK(BOreg.iChart_id);

            blnReturn = !JALRABEXUtility.compareDCObjSame(check, BOreg);

            if (!blnReturn)
            {
                //check chq
                if (BOchq.iCheque_id == 0)
                    blnReturn = true;
                else {
                    Cheque checkchq = new Cheque(CurrentAccess.cnPublic);
                    checkchq.LoadByPK(BOchq.iCheque_id);
                    blnReturn = !JALRABEXUtility.compareDCObjSame(checkchq, BOchq);

                }
            }
            return blnReturn;
        }
        #endregion

        #region ControlEvents
        /// <summary>
        /// Re-evaluates which fields apply each time the category changes.
        /// </summary>
        private void cboCategory_SelectedIndexChanged(object sender, EventArgs e)
        {
            CheckCategoryForConditionalDisplay();
       }
        #endregion

        #region controlfunction
        /// <summary>
        /// Category 11 shows the depreciation account. Categories 90 and 91 show the currency, bank
        /// and cheque group. Any other value, including none, hides them all.
        /// </summary>
        private void CheckCategoryForConditionalDisplay()
        {
            bool blnDepVisible = false;
            bool blnCurrVisible = false;

            string sCate = cboCategory.GetSelectedValueString();

            if (sCate == "11") //depreciation
                blnDepVisible = true;
            else if (sCate == "90" || sCate == "91") //cash and current
                blnCurrVisible = true;

            //set visible
            lblDep.Visible = blnDepVisible;
            cboDepreciation.Visible = blnDepVisible;

            lblCurrency.Visible = blnCurrVisible;
            cboCurrency.Visible = blnCurrVisible;
            lblBank.Visible = blnCurrVisible;
            txtBank.Visible = blnCurrVisible;
            grpCheque.Visible = blnCurrVisible;

            //clear
            if (!blnDepVisible)
                cboDepreciation.NullValue();

            if (!blnCurrVisible)
            {
                cboCurrency.NullValue();
                txtBank.Text = "";
            }
        }

        #endregion
    }
}
