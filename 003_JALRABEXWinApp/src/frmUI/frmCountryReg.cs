/*
 * Runs a single-table registration screen for countries by overriding hooks of JALRABEXFormBase.
 * Form_Load creates the shared Country object BOreg and passes report and display names to the
 * base form. LoadTransationGridList fills the list grid, and FormShow copies one record into the
 * controls; it needs CurrentId set first. FormMoveToDataClass copies the text boxes and audit
 * stamps into BOreg, and ItemInsert and ItemUpdate then write BOreg. Each write method (delete,
 * insert, update) holds the database token around its database call, then marks the
 * jalrabexCountry table as changed and refreshes the cached country list.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace JALRABEX.WinApp.frmUI
{
    public partial class frmCountryReg : JALRABEXFormBase
    {
        /// <summary>
        /// Holds the record being shown or edited. FormShow loads it, FormMoveToDataClass fills it,
        /// and the write methods save or delete through it. It is created in FormInit, so it must
        /// exist before any of them run.
        /// </summary>
        private BusinessLayer.Country BOreg;

        public frmCountryReg()
        {
            InitializeComponent();
        }

        private void Form_Load(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            FormInit();
            InitialiseFormBase("SetupRegName", "rptCountryReg", JALRABEXFormBase.FormReportTypeEnum.Normal, false, false, true, false, true, "");
            Cursor = Cursors.Default;
        }

        private void FormInit()
        {
            BOreg = new BusinessLayer.Country(Utility.CurrentAccess.cnPublic);
            DisplayString = "Country Registration";
            UpdateString = "Country";
        }

        protected override void LoadTransationGridList()
        {
            // The inner select renames the columns to Id, sCode and sName, so the clause from
            // getSearchWhere and the ORDER BY act on those names rather than on the table's own
            // columns.
            string query = "SELECT Id, sCode, sName FROM (";
            query += Environment.NewLine + "SELECT iCountry_id AS Id, sCountryCode AS sCode, sCountryName AS sName FROM jalrabexCountry";
            query += Environment.NewLine + ") a";
            query += Environment.NewLine + getSearchWhere("");
            query += Environment.NewLine + "ORDER BY sCode";

            DataTable dataTable = Utility.JALRABEXUtility.getDataTable(query, false);
            FillGrdList(dataTable);
        }

        protected override void ReportShow()
        {
            base.ReportShow();

            #region Preview Report 
            if (isReportPreview())
            {
                // Nothing is previewed when no record is selected (CurrentId 0). Otherwise the
                // record is reloaded and its DataSet is bound under the report's data source name,
                // with no parameters.
                if (CurrentId == 0) return;
                BOreg.LoadByPK(CurrentId);
                LoadReportViewer(BOreg.DataSet, "rptCountryReg_jalrabexCountry", new Microsoft.Reporting.WinForms.ReportParameter[0]);
            }
            #endregion
        }

        protected override void FormClear()
        {
            txtCode.Text = "";
            txtName.Text = "";
            // Empty strings blank all four audit fields; ItemCopy does the same so that a copy
            // does not show the source row's stamps.
            ucAuditInfo.fillInfo("", "", "", "");
        }

        /// <summary>
        /// Normal reloads BOreg from CurrentId before filling the controls. Log and Import show a
        /// NOT_IMPLEMENT message and return false without touching the controls. Any other value
        /// skips the load and shows whatever BOreg already holds.
        /// </summary>
        protected override bool FormShow(FormShowTypeEnum FormShowType) // CurrentId must be setdown before Show
        {
            switch (FormShowType)
            {
                case FormShowTypeEnum.Normal:
                    BOreg.LoadByPK(CurrentId);
                    break;
                case FormShowTypeEnum.Log:
                    Utility.JALRABEXUtility.ShowMessage("NOT_IMPLEMENT", "");
                    return false;
                case FormShowTypeEnum.Import:
                    Utility.JALRABEXUtility.ShowMessage("NOT_IMPLEMENT", "");
                    return false;
            }
            txtCode.Text = BOreg.sCountryCode;
            txtName.Text = BOreg.sCountryName;
            ucAuditInfo.fillInfo(BOreg.dtInsert_dt, BOreg.sInsert_id, BOreg.dtLastUpdate_dt, BOreg.sLastUpdate_id);
            return true;
        }
        public override bool gotoRecord(string sCode)
        {
            // Looks the code up with a separate Country object so that BOreg is left alone. On a
            // match it defers to the id overload; when no row matches it still returns true.
            BusinessLayer.Country BO = new BusinessLayer.Country(Utility.CurrentAccess.cnPublic);
            BO.sCountryCode = sCode;
            BO.WhereFilter = BusinessLayer.CountryDC.WhereFilters.sCountryCode;
            BO.Open(false);
            if (BO.Read()) return gotoRecord(BO.iCountry_id);
            return true;
        }
        protected override bool FormValidate()
        {
            // Both fields are required; if either is empty, the method returns whatever
            // ShowMessage returns for the MANDATORY message.
            if (txtCode.Text == "" || txtName.Text == "") return Utility.JALRABEXUtility.ShowMessage("MANDATORY");
            return true;
        }

        protected override void FormMoveToDataClass()
        {
            // Insert stamps are set only for a new row, so an edit keeps the original creator and
            // time; the last-update stamps are refreshed on every save.
            if (FormState == FormStateEnum.Adding)
            {
                BOreg.dtInsert_dt = Utility.JALRABEXDate.NowFormatted();
                BOreg.sInsert_id = Utility.CurrentAccess.sUserId;
            }
            BOreg.sCountryCode = txtCode.Text;
            BOreg.sCountryName = txtName.Text;
            BOreg.dtLastUpdate_dt = Utility.JALRABEXDate.NowFormatted();
            BOreg.sLastUpdate_id = Utility.CurrentAccess.sUserId;
        }
        #region Menu    --> New, Edit, Copy, Delete, Insert, Update   
        protected override void ItemNew()
        {
            base.ItemNew();
            // The code box is enabled for new and copied rows and disabled in ItemEdit, so this
            // form does not change an existing row's code.
            txtCode.Enabled = true;
            txtCode.Focus();
        }

        protected override void ItemCopy()
        {
            base.ItemCopy();
            txtCode.Enabled = true;
            ucAuditInfo.fillInfo("", "", "", "");
            txtCode.Focus();
        }

        protected override void ItemEdit()
        {
            base.ItemEdit();
            txtCode.Enabled = false;
            txtCode.Focus();
        }

        protected override void ItemDelete()
        {
            try
            {
                // The token is taken only after the user confirms, and it is released right after
                // the delete, so the marker update and buffer refresh run without it. On any
                // exception the token is released and the message is shown with the method name.
                if (Utility.JALRABEXMessageBox.MsgboxYesNo2("Delete this " + DisplayString + "?", "Delete"))
                {
                    Utility.JALRABEXDataBaseToken.getDataBaseToken();
                    BOreg.DeleteByPK(CurrentId);
                    Utility.JALRABEXDataBaseToken.releaseDataBaseToken();
                    Utility.JALRABEXUtility.updateTableLastUpdate("jalrabexCountry");
                    Utility.CurrentAccess.buffer.bfCountry.Refresh();
                    base.ItemDelete();
                }
            }
            catch (Exception ex)
            {
                Utility.JALRABEXDataBaseToken.releaseDataBaseToken();
                Utility.JALRABEXUtility.ShowMessage(ex.Message, "ItemDelete()");
            }
        }

        protected override bool ItemInsert()
        {
            try
            {
                Utility.JALRABEXDataBaseToken.getDataBaseToken();
                // A new row starts with concurrency value 1. LastId takes BOreg.iCountry_id as it
                // stands after Insert.
                BOreg.iConcurrency_id = 1;
                BOreg.Insert();
                Utility.JALRABEXDataBaseToken.releaseDataBaseToken();
                Utility.JALRABEXUtility.updateTableLastUpdate("jalrabexCountry");
                Utility.CurrentAccess.buffer.bfCountry.Refresh();
                LastId = BOreg.iCountry_id;
                return base.ItemInsert();
            }
            catch (Exception ex)
            {
                Utility.JALRABEXDataBaseToken.releaseDataBaseToken();
                Utility.JALRABEXUtility.ShowMessage(ex.Message, "ItemInsert()");
                return false;
            }
        }

        protected override bool ItemUpdate()
        {
            try
            {
                Utility.JALRABEXDataBaseToken.getDataBaseToken();
                // A fresh copy of the stored row is compared with BOreg, and UpdateByPK runs only
                // when the two differ, so saving unchanged fields writes nothing. The marker and
                // the buffer are refreshed either way.
                BusinessLayer.Country BOcom = new BusinessLayer.Country(Utility.CurrentAccess.cnPublic);
                BOcom.LoadByPK(BOreg.iCountry_id);
                if (!Utility.JALRABEXUtility.compareDCObjSame(BOcom, BOreg))
                    BOreg.UpdateByPK(BOreg.iCountry_id);
                Utility.JALRABEXDataBaseToken.releaseDataBaseToken();
                Utility.JALRABEXUtility.updateTableLastUpdate("jalrabexCountry");
                Utility.CurrentAccess.buffer.bfCountry.Refresh();
                LastId = BOreg.iCountry_id;
                return base.ItemUpdate();
            }
            catch (Exception ex)
            {
                Utility.JALRABEXDataBaseToken.releaseDataBaseToken();
                Utility.JALRABEXUtility.ShowMessage(ex.Message, "ItemUpdate()");
                return false;
            }
        }

        #endregion End Menu     --> New, Edit, Copy, Delete, Insert, Update
    }
}
