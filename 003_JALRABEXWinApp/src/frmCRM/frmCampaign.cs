/*
 * Registers and edits marketing campaigns, one row of jalrabexCampaign per campaign, by filling in
 * the hooks of JALRABEXFormBase. FormShow copies a loaded Campaign object into the controls, and
 * FormMoveToDataClass copies the controls back into that same object. ItemInsert, ItemUpdate and
 * ItemDelete write it to the database while holding the database token, then log the change and
 * stamp the table's last update. The list grid shows only the current company's campaigns.
 * FormInit creates BOreg during Load, before InitialiseFormBase is called.
 */
#region " frmCampaign "

#region " Using "
using System;
using System.Windows.Forms;
using System.Data;
using JALRABEX.Utility;
using JALRABEX.BusinessLayer;
#endregion

namespace JALRABEX.WinApp.frmCRM
{
    public partial class frmCampaign : JALRABEXFormBase
    {
        #region " Variable " 
        /// <summary>
        /// The one Campaign object bound to the form: FormShow loads into it, FormMoveToDataClass
        /// fills it, ItemInsert and ItemUpdate write it, and ItemDelete removes the row by
        /// CurrentId through it. It is created once and reused for every record shown.
        /// </summary>
        private JALRABEX.BusinessLayer.Campaign BOreg;
        #endregion " Variable "

        #region " Public "

        public frmCampaign()
        {
            InitializeComponent();
        }

        #endregion " Public "

        #region " Private "

        private void frmCampaign_Load(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;

            #region " Set Form properties "

            // The status text is cleared on load; the FormClosing handler sets it to this form's
            // Name.
            CurrentApp.fMenu.MenuTextStatus("");

            #endregion

            #region " Set Form properties "
            FormInit();
            #endregion " Set Form properties "

            #region " InitialiseFormBase "

            // FormInit has already run, so BOreg and DisplayString are set before the base form is
            // initialised.
            InitialiseFormBase("SetupRegName", "rptCampaignReg", FormReportTypeEnum.Normal, false, false, true, false, true, "");
            #endregion " InitialiseFormBase "

            this.Cursor = Cursors.Default;
        }

        private void frmCampaign_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Skips the menu call while the form is hosted in the designer, where DesignMode is
            // true.
            if (this.DesignMode) return;
            CurrentApp.fMenu.MenuTextStatus(this.Name);
        }

        #region " ---------- "

        private void FormInit()
        {
            BOreg = new JALRABEX.BusinessLayer.Campaign(CurrentAccess.cnPublic);

            // DisplayString feeds the delete prompt, which reads "Delete this Campaign
            // Registration?".
            DisplayString = "Campaign Registration";
            UpdateString = "Campaign";
        }

        #endregion

        #endregion " Private "

        #region " Implementation For JALRABEXFormBase"

        #region " GridList "

        protected override void LoadTransationGridList()
        {
            string sql;

            // Wrapping the query in a derived table aliased a exposes the generic names Id, sCode
            // and sName. Whatever getSearchWhere appends, and the ORDER BY, then act on those
            // outer names.
            sql = "SELECT Id, sCode, sName FROM (";

            // SqlText doubles single quotes so the company code stays inside the N'...' literal;
            // for example, O'Neil becomes O''Neil.
            sql = sql + Environment.NewLine + "SELECT iCampaign_id AS Id, sCampaignCode AS sCode, sCampaignName AS sName FROM jalrabexCampaign WHERE sCompanyCode = N'" + SqlText(CurrentAccess.sCompanyCode) + "'";

            sql = sql + Environment.NewLine + ") a";
            sql = sql + Environment.NewLine + getSearchWhere("");
            sql = sql + Environment.NewLine + "ORDER BY sCode";

            DataTable dt = JALRABEXUtility.getDataTable(sql);
            FillGrdList(dt);
        }



        #endregion

        #region " ReportShow "

        protected override void ReportShow()
        {
            base.ReportShow();

            // Data is loaded only for a preview, and an id of 0 is treated as no record.
            if (!isReportPreview()) return;

            if (CurrentId == 0) return;

            string sql;

            sql = "SELECT * ";
            sql += "FROM jalrabexCampaign ";
            // CurrentId is compared with 0 and appended unquoted as a number.
            sql += "WHERE iCampaign_id = " + CurrentId + " ";

            LoadReportViewer(JALRABEXUtility.getDataSet(sql), "dsCampaign");
        }

        #endregion

        #region " FormClear "

        protected override void FormClear()
        {
            // The defaults match what the Validated handlers produce: "0.00" for the amounts and
            // "0" for the counts.
            txtCode.Text = "";
            txtName.Text = "";
            txtDescription.Text = "";
            JALRABEXCombobox.SetSelectedValue(cboType, "");
            dtpStart.Value = DateTime.Now;
            dtpEnd.Value = DateTime.Now;
            txtBudget.Text = "0.00";
            txtActual.Text = "0.00";
            txtTarget.Text = "0.00";
            txtSales.Text = "0.00";
            txtOut.Text = "0";
            txtResponse.Text = "0";
            ucAuditInfo.fillInfo("", "", "", "");
        }

        #endregion

        #region " FormShow "

        protected override bool FormShow(FormShowTypeEnum FormShowType)
        {
            // Normal reloads BOreg from the database. Log and Import show a message and return
            // false before any control is touched. Any other value skips the load and shows
            // whatever BOreg already holds.
            switch (FormShowType)
            {
                case FormShowTypeEnum.Normal:
                    BOreg.LoadByPK(CurrentId);
                    break;
                case FormShowTypeEnum.Log:
                case FormShowTypeEnum.Import:
                    JALRABEXUtility.ShowMessage("NOT_IMPLEMENT");
                    return false;
            }

            txtCode.Text = BOreg.sCampaignCode;
            txtName.Text = BOreg.sCampaignName;
            txtDescription.Text = BOreg.sCampaignDescription;
            JALRABEXCombobox.SetSelectedValue(cboType, BOreg.sCampaignType);

            // The dates are stored as database strings (see DateToDBString in FormMoveToDataClass)
            // and are converted back to DateTime here.
            dtpStart.Value = JALRABEXConvert.ToDateTime(BOreg.dtCampaginStart);
            dtpEnd.Value = JALRABEXConvert.ToDateTime(BOreg.dtCampaginEnd);
            // The format "#,##0.00" turns 1234.5 into "1,234.50". FormMoveToDataClass reads this
            // grouped text back through JALRABEXConvert.ToDecimal.
            txtBudget.Text = JALRABEXConvert.ToDecimal(BOreg.nCampaignBudget).ToString("#,##0.00");
            txtActual.Text = JALRABEXConvert.ToDecimal(BOreg.nCampaignActual).ToString("#,##0.00");
            txtTarget.Text = JALRABEXConvert.ToDecimal(BOreg.nCampaignEstimate).ToString("#,##0.00");
            txtSales.Text = JALRABEXConvert.ToDecimal(BOreg.nCampaignSales).ToString("#,##0.00");
            txtOut.Text = JALRABEXConvert.ToInt32(BOreg.iCampaignOut).ToString();
            txtResponse.Text = JALRABEXConvert.ToInt32(BOreg.iCampaignResponse).ToString();
            // Shows who created and last changed the record, and when.
            ucAuditInfo.fillInfo(BOreg.dtInsert_dt, BOreg.sInsert_id, BOreg.dtLastUpdate_dt, BOreg.sLastUpdate_id);

            return true;

        }

        #endregion

        #region " fillCombobox "

        /// <summary>
        /// An empty sType does the first load of the type list. "CampaignType" reloads the list; if
        /// an item was selected, it remembers that code, reloads and selects it again.
        /// </summary>
        public override void fillCombobox(string sType)
        {
            switch (sType)
            {
                case "":
                    #region "CampaignType"
                    JALRABEXLoadCombo.loadCboCampaignType(this, cboType);
                    break;
                #endregion
                case "CampaignType":
                    #region "CampaignType"
                    if (cboType.SelectedIndex != -1)
                    {
                        string sCode = JALRABEXCombobox.GetSelectedValueString(cboType);
                        JALRABEXLoadCombo.loadCboCampaignType(this, cboType);
                        JALRABEXCombobox.SetSelectedValue(cboType, sCode);
                    }
                    else
                    {
                        JALRABEXLoadCombo.loadCboCampaignType(this, cboType);
                    }
                    break;
                #endregion
            }
        }

        #endregion

        #region " gotoRecod "

        public override bool gotoRecord(string sCode)
        {
            // A separate Campaign object is used so the lookup does not overwrite the record held
            // in BOreg.
            JALRABEX.BusinessLayer.Campaign BO = new JALRABEX.BusinessLayer.Campaign(CurrentAccess.cnPublic);

            BO.sCampaignCode = sCode;
            BO.WhereFilter = JALRABEX.BusinessLayer.Campaign.WhereFilters.VALNOLIAWhereCustom;
            // Only the current company's campaigns are searched, as in the list. If none has this
            // code, the form stays on its current record and true is still returned.
            BO.VALNOLIAWhereCustom = " WHERE sCompanyCode = N'" + SqlText(CurrentAccess.sCompanyCode) + "' AND sCampaignCode = '" + SqlText(sCode) + "'";
            BO.Open(false);
            // Only the first matching row is read, and its id is handed to the base gotoRecord
            // overload.
            if (BO.Read())
                return gotoRecord(BO.iCampaign_id);
            else
                return true;
        }

        #endregion

        #region " FormValidate "

        protected override bool FormValidate()
        {
            // Code and Name are required, and text of only spaces counts as empty. In that case
            // the result of ShowMessage is returned.
            if (txtCode.Text.Trim() == "" || txtName.Text.Trim() == "") return JALRABEXUtility.ShowMessage("MANDATORY");
            return true;
        }

        #endregion

        #region " FormMoveToDataClass "

        protected override void FormMoveToDataClass()
        {
            // One timestamp is used for both stamps, so a new record's insert and last-update
            // times are equal.
            BOreg.dtLastUpdate_dt = JALRABEXDate.NowFormatted();
            BOreg.sLastUpdate_id = CurrentAccess.sUserId;

            // The insert stamp is set only while adding. When editing, the stamp loaded by
            // FormShow is kept.
            if (base.FormState == JALRABEXFormBase.FormStateEnum.Adding)
            {
                BOreg.dtInsert_dt = BOreg.dtLastUpdate_dt;
                BOreg.sInsert_id = BOreg.sLastUpdate_id;
            }

            // The record is always saved under the session's company, whatever company value BOreg
            // held before.
            BOreg.sCompanyCode = CurrentAccess.sCompanyCode;
            BOreg.sCampaignCode = txtCode.Text.Trim();
            BOreg.sCampaignName = txtName.Text.Trim();
            BOreg.sCampaignDescription = txtDescription.Text.Trim();
            BOreg.sCampaignType = JALRABEXCombobox.GetSelectedValueString(cboType);
            BOreg.dtCampaginStart = JALRABEXDate.DateToDBString(dtpStart.Value);
            BOreg.dtCampaginEnd = JALRABEXDate.DateToDBString(dtpEnd.Value);
            // Text such as "1,234.50" from the Validated handlers is converted back to a decimal
            // here.
            BOreg.nCampaignBudget = JALRABEXConvert.ToDecimal(txtBudget.Text);
            BOreg.nCampaignActual = JALRABEXConvert.ToDecimal(txtActual.Text);
            BOreg.nCampaignEstimate = JALRABEXConvert.ToDecimal(txtTarget.Text);
            BOreg.nCampaignSales = JALRABEXConvert.ToDecimal(txtSales.Text);
            BOreg.iCampaignOut = JALRABEXConvert.ToInt32(txtOut.Text);
            BOreg.iCampaignResponse = JALRABEXConvert.ToInt32(txtResponse.Text);
        }

        #endregion

        #region " Item "

        protected override void ItemNew()
        {
            base.ItemNew();

            // The code can be entered only for new and copied records. ItemEdit disables it,
            // keeping the code that gotoRecord and the log key on.
            txtCode.Enabled = true;
            txtCode.Focus();
        }

        protected override void ItemCopy()
        {
            base.ItemCopy();

            txtCode.Enabled = true;
            txtCode.Focus();
            // The copy is not saved yet, so the source record's audit details are cleared from
            // view.
            ucAuditInfo.fillInfo("", "", "", "");
        }

        protected override void ItemEdit()
        {
            base.ItemEdit();

            txtCode.Enabled = false;
            txtName.Focus();
        }

        protected override void ItemDelete()
        {

            try
            {
                // The record is loaded into its own object before deleting, so its code can be
                // checked against leads and its data logged after the row is gone.
                JALRABEX.BusinessLayer.Campaign BO = new JALRABEX.BusinessLayer.Campaign(CurrentAccess.cnPublic);
                BO.LoadByPK(CurrentId);

                // Any lead that uses this campaign code blocks the delete; TOP 1 is enough to show
                // that one exists.
                string sql = "SELECT TOP 1 * FROM jalrabexLeads WHERE sCampaignCode = '" + SqlText(BO.sCampaignCode) + "'";
                DataTable dt = JALRABEXUtility.getDataTable(sql);
                if (dt.Rows.Count > 0)
                {
                    JALRABEXUtility.ShowMessage("Campaign in use", "ItemDelete()");
                    return;
                }

                if (JALRABEXMessageBox.MsgboxYesNo2("Delete this " + DisplayString + "?", "Delete") == true)
                {
                    #region " Continue Delete "

                    // The token is held for the delete and the log entry. It is released before
                    // the table's last-update stamp is written.
                    JALRABEXDataBaseToken.getDataBaseToken();
                    // The delete goes through BOreg by CurrentId, while BO still holds the values
                    // from before the delete for LogAdd.
                    BOreg.DeleteByPK(CurrentId);
                    LogAdd(BO, "Delete");
                    JALRABEXDataBaseToken.releaseDataBaseToken();
                    JALRABEXUtility.updateTableLastUpdate("jalrabexCampaign");
                    base.ItemDelete();

                    #endregion
                }
            }
            catch (Exception ex)
            {
                // Any exception releases the token and is shown together with the method name.
                JALRABEXDataBaseToken.releaseDataBaseToken();
                JALRABEXUtility.ShowMessage(ex.Message, "ItemDelete()");
            }
        }

        protected override bool ItemInsert()
        {
            try
            {
                JALRABEXDataBaseToken.getDataBaseToken();

                // A new row starts with a concurrency id of 1.
                BOreg.iConcurrency_id = 1;

                BOreg.Insert();

                // LogAdd reloads BOreg by its iCampaign_id, so the logged data and LastId come
                // from the row as read back after Insert.
                LogAdd(BOreg, "Insert");

                JALRABEXDataBaseToken.releaseDataBaseToken();
                JALRABEXUtility.updateTableLastUpdate("jalrabexCampaign");

                LastId = BOreg.iCampaign_id;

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
                // A fresh copy of the stored row is compared with the edited BOreg. The row is
                // updated and logged only when they differ, but the token and the last-update
                // stamp run either way.
                JALRABEX.BusinessLayer.Campaign BObeforeUpdate = new JALRABEX.BusinessLayer.Campaign(CurrentAccess.cnPublic);
                BObeforeUpdate.LoadByPK(BOreg.iCampaign_id);
                if (!JALRABEXUtility.compareDCObjSame(BObeforeUpdate, BOreg))
                {
                    BOreg.UpdateByPK(BOreg.iCampaign_id);
                    LogAdd(BOreg, "Update");
                }

                JALRABEXDataBaseToken.releaseDataBaseToken();
                JALRABEXUtility.updateTableLastUpdate("jalrabexCampaign");

                LastId = BOreg.iCampaign_id;

                return base.ItemUpdate();
            }
            catch (Exception ex)
            {
                JALRABEXDataBaseToken.releaseDataBaseToken();
                JALRABEXUtility.ShowMessage(ex.Message, "ItemUpdate()");
                return false;
            }
        }

        #endregion

        #endregion " Implementation For JALRABEXFormBase"

        #region " Private "

        #region " LogAdd "

        /// <summary>
        /// For "Insert" and "Update" (any letter case), BO is first reloaded so the log holds the
        /// stored row. For "Delete", BO is logged as passed in, that is, as it was loaded before
        /// the delete. The log entry takes the table name, the campaign code and the first DataSet
        /// table.
        /// </summary>
        private void LogAdd(JALRABEX.BusinessLayer.Campaign BO, string sStatus)
        {
            //Get Last Data
            if (sStatus.ToUpper() == "INSERT" || sStatus.ToUpper() == "UPDATE")
                BO.LoadByPK(BO.iCampaign_id);

            //Add Log
            JALRABEXRegLog.InsertRegLog(BO.TableName, BO.sCampaignCode, BO.DataSet.Tables[0], sStatus);
        }

        #endregion

        #region " SqlText "

        /// <summary>
        /// A null becomes "", and each single quote is doubled; for example, it's becomes it''s.
        /// </summary>
        private static string SqlText(string sValue)
        {
            return (sValue ?? "").Replace("'", "''");
        }

        #endregion

        #region " ---------- "

        /// <summary>
        /// Once validated, an amount is rewritten in the grouped format; for example, 1234.5
        /// becomes "1,234.50".
        /// </summary>
        private void txtBudget_Validated(object sender, EventArgs e)
        {
            txtBudget.Text = JALRABEXConvert.ToDecimal(txtBudget.Text).ToString("#,##0.00");
        }

        private void txtActual_Validated(object sender, EventArgs e)
        {
            txtActual.Text = JALRABEXConvert.ToDecimal(txtActual.Text).ToString("#,##0.00");
        }

        private void txtTarget_Validated(object sender, EventArgs e)
        {
            txtTarget.Text = JALRABEXConvert.ToDecimal(txtTarget.Text).ToString("#,##0.00");
        }

        private void txtSales_Validated(object sender, EventArgs e)
        {
            txtSales.Text = JALRABEXConvert.ToDecimal(txtSales.Text).ToString("#,##0.00");
        }

        private void txtOut_Validated(object sender, EventArgs e)
        {
            // A count is rewritten as a plain integer string, with no grouping.
            txtOut.Text = JALRABEXConvert.ToInt32(txtOut.Text).ToString();
        }

        private void txtResponse_Validated(object sender, EventArgs e)
        {
            txtResponse.Text = JALRABEXConvert.ToInt32(txtResponse.Text).ToString();
        }
        #endregion

        #region " Handle LookUp "
        private void btnType_Click(object sender, EventArgs e)
        {
            // The type dialog is modal and is disposed once it closes. The type list is then
            // reloaded, keeping the current selection where one exists.
            frmCampaignType f = new frmCampaignType();
            f.ShowDialog();
            f.Dispose();
            fillCombobox("CampaignType");
        }
        #endregion
    }
    #endregion " End Private "
}
#endregion
