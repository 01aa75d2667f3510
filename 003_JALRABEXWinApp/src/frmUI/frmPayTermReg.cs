/*
 * Registration form for payment terms, editing one row of jalrabexPayTerm (code, name, base,
 * method, month and day) through the save, edit and delete overrides of JALRABEXFormBase. All of
 * them share one PayTerm object, BOreg. FormShow loads it by CurrentId and copies its fields into
 * the controls, and FormMoveToDataClass copies the controls back. ItemInsert, ItemUpdate and
 * ItemDelete write to the database while holding the database token, add a registration-log entry,
 * mark the table as updated and refresh the cached PayTerm buffer. When the base is Manual ("NA"),
 * the method, month and day fields are disabled and set to zero.
 */
using System;
using System.Data;
using System.Windows.Forms;

using JALRABEX.BusinessLayer;
using JALRABEX.Utility;

namespace JALRABEX.WinApp.frmUI
{
    public partial class frmPayTermReg : JALRABEXFormBase
    {
        /// <summary>
        /// Holds the record being shown or edited; it is null until FormInit runs from Form_Load.
        /// </summary>
        private PayTerm BOreg;

        public frmPayTermReg()
        {
            InitializeComponent();
        }

        private void Form_Load(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            FormInit();
            // FormInit runs first, so BOreg and both combo lists exist before the base form is
            // initialised.
            InitialiseFormBase("SetupRegName", "rptPayTermReg", JALRABEXFormBase.FormReportTypeEnum.Normal, false, false, true, false, true, "");
            this.Cursor = Cursors.Default;
        }

        private void FormInit()
        {
            BOreg = new PayTerm(CurrentAccess.cnPublic);

            //cboBase
            cboBase.Items.Add(new JALRABEXListItemString("IV", "Invoice Date"));
            // "NA" is the value enableControl checks to lock the offset fields; FormClear selects
            // "IV" by default.
            cboBase.Items.Add(new JALRABEXListItemString("NA", "Manual"));
 
            //cboMethod
            cboMethod.Items.Add(new JALRABEXListItem(0, "After Base Date"));

            // DisplayString is also used in the delete confirmation text.
            DisplayString = "Payment Terms Registration";
            UpdateString = "PayTerm";
        }

        protected override void LoadTransationGridList()
        {
            // The inner query renames the columns to Id, sCode and sName inside a derived table
            // "a", so the search filter and the ORDER BY work on those names.
            string sSQL = "SELECT Id, sCode, sName FROM (";

            sSQL += Environment.NewLine + "SELECT iPay_id AS Id, sPayCode AS sCode, sPayName AS sName FROM jalrabexPayTerm";
            sSQL += Environment.NewLine + ") a";
            sSQL += Environment.NewLine + getSearchWhere("");
            sSQL += Environment.NewLine + "ORDER BY sCode";

            DataTable dt = JALRABEXUtility.getDataTable(sSQL, false);
            FillGrdList(dt);
        }

        protected override void ReportShow()
        {
            base.ReportShow();
            
            if (isReportPreview() == false)
                return;
            
            // An Id of 0 means no record is selected, so no report is loaded.
            if (CurrentId == 0)
                return;

            // The report reads BOreg's DataSet, so BOreg is reloaded with the current record and
            // passed with an empty parameter array.
            BOreg.LoadByPK(CurrentId);
            LoadReportViewer(BOreg.DataSet, "rptPayTermReg_jalrabexPayTerm", new Microsoft.Reporting.WinForms.ReportParameter[0]);
        }
     
        /// <summary>
        /// Resets the controls to new-record defaults: Invoice Date base, method 0, zero month and
        /// day, and blank audit info.
        /// </summary>
        protected override void FormClear()
        {
            txtCode.Text = "";
            txtName.Text = "";
            JALRABEXCombobox.SetSelectedValue(cboBase, "IV");
            JALRABEXCombobox.SetSelectedValue(cboMethod, 0);
            txtMonth.Text = "0";
            txtDay.Text = "0";

            ucAuditInfo.fillInfo("", "", "", "");
        }
                      
        /// <summary>
        /// Only Normal reloads BOreg from the database. Log and Import show a message and return
        /// false with the controls untouched. Any other value skips the switch and displays
        /// whatever BOreg already holds.
        /// </summary>
        protected override Boolean FormShow(FormShowTypeEnum FormShowType)
        {
            switch (FormShowType)
            {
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

            txtCode.Text = BOreg.sPayCode;
            txtName.Text = BOreg.sPayName;
            JALRABEXCombobox.SetSelectedValue(cboBase, BOreg.sPayBase);
            JALRABEXCombobox.SetSelectedValue(cboMethod, BOreg.iPayMethod);
            txtMonth.Text = BOreg.iPayMonth.ToString();
            txtDay.Text = BOreg.iPayDay.ToString();

            ucAuditInfo.fillInfo(BOreg.dtInsert_dt, BOreg.sInsert_id, BOreg.dtLastUpdate_dt, BOreg.sLastUpdate_id);

            // Called after the fields are filled, so a Manual record is shown with method, month
            // and day disabled and forced to 0.
            enableControl();
          
            return true;
        }

        /// <summary>
        /// Looks the record up by code through the sPayCode filter and moves to its Id if found. An
        /// unknown code returns true without moving.
        /// </summary>
        public override bool gotoRecord(string sCode)
        {
            PayTerm BOsearch = new PayTerm(CurrentAccess.cnPublic);
            BOsearch.sPayCode = sCode;
            BOsearch.WhereFilter = PayTermDC.WhereFilters.sPayCode;
            BOsearch.Open(false);
            if (BOsearch.Read() == true)
                return gotoRecord(BOsearch.iPay_id);
            else
                return true;
        }

        protected override Boolean FormValidate()
        {
            // Only code and name are required; month and day are converted with
            // JALRABEXConvert.ToInt32 when saved.
            if (txtCode.Text == "" || txtName.Text == "")
                return JALRABEXUtility.ShowMessage("MANDATORY");

            return true;
        }

        protected override void FormMoveToDataClass()
        {
            // Insert stamps are set only when adding, while the last-update stamps are refreshed
            // on every save.
            if (FormState == FormStateEnum.Adding)
            {
                BOreg.dtInsert_dt = JALRABEXDate.NowFormatted();
                BOreg.sInsert_id = CurrentAccess.sUserId;
            }

            BOreg.sPayCode = txtCode.Text;
            BOreg.sPayName = txtName.Text;
            BOreg.sPayBase = JALRABEXCombobox.GetSelectedValueString(cboBase);
            BOreg.iPayMethod = JALRABEXCombobox.GetSelectedValue(cboMethod);
            BOreg.iPayMonth = JALRABEXConvert.ToInt32(txtMonth.Text);
            BOreg.iPayDay = JALRABEXConvert.ToInt32(txtDay.Text);

            BOreg.dtLastUpdate_dt = JALRABEXDate.NowFormatted();
            BOreg.sLastUpdate_id = CurrentAccess.sUserId;
        }
              
        protected override void ItemNew()
        {
            // The code field can be typed only for new or copied records.
            base.ItemNew();
            txtCode.Enabled = true;
            txtCode.Focus();
        }

        protected override void ItemCopy()
        {
            base.ItemCopy();
            // A copy becomes a new record, so the source row's audit details are cleared.
            ucAuditInfo.fillInfo("", "", "", "");
            txtCode.Enabled = true;
            txtCode.Focus();
        }

        protected override void ItemEdit()
        {
            base.ItemEdit();
            // The code is locked while editing because gotoRecord and the log entry both identify
            // the record by code.
            txtCode.Enabled = false;
            txtName.Focus();
        }

        protected override void ItemDelete()
        {
            try
            {
                if (JALRABEXMessageBox.MsgboxYesNo2("Delete this " + DisplayString + "?", "Delete") == true)
                {
                    JALRABEXDataBaseToken.getDataBaseToken();
                    // A separate copy is loaded before deletion so the log still gets the deleted
                    // row's data.
                    PayTerm BO = new PayTerm(CurrentAccess.cnPublic);
                    BO.LoadByPK(CurrentId);

                    BOreg.DeleteByPK(CurrentId);
                    LogAdd(BO, "Delete");

                    JALRABEXDataBaseToken.releaseDataBaseToken();
                    // The table is marked updated and the cached buffer refreshed only after the
                    // token is released.
                    JALRABEXUtility.updateTableLastUpdate("jalrabexPayTerm");
                    CurrentAccess.buffer.bfPayTerm.Refresh();

                    base.ItemDelete();
                }
            }
            catch (Exception ex)
            {
                JALRABEXDataBaseToken.releaseDataBaseToken();
                JALRABEXUtility.ShowMessage(ex.Message, "ItemDelete()");
            }
        }

        protected override Boolean ItemInsert()
        {
            try
            {
                JALRABEXDataBaseToken.getDataBaseToken();

                // New rows start with concurrency id 1.
                BOreg.iConcurrency_id = 1;
                BOreg.Insert();
                LogAdd(BOreg, "Insert");

                JALRABEXDataBaseToken.releaseDataBaseToken();
                JALRABEXUtility.updateTableLastUpdate("jalrabexPayTerm");
                CurrentAccess.buffer.bfPayTerm.Refresh();
                // LastId takes the id held by BOreg after Insert, for the base form to use.
                LastId = BOreg.iPay_id;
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

                PayTerm BO = new PayTerm(CurrentAccess.cnPublic);
                // The stored row is reloaded and compared with BOreg, and the update and log run
                // only when they differ.
                BO.LoadByPK(BOreg.iPay_id);

                if (JALRABEXUtility.compareDCObjSame(BO, BOreg) == false)
                {
                    BOreg.UpdateByPK(BOreg.iPay_id);
                    LogAdd(BOreg, "Update");
                }

                JALRABEXDataBaseToken.releaseDataBaseToken();
                JALRABEXUtility.updateTableLastUpdate("jalrabexPayTerm");
                CurrentAccess.buffer.bfPayTerm.Refresh();
                LastId = BOreg.iPay_id;
                return base.ItemUpdate();
            }
            catch (Exception ex)
            {
                JALRABEXDataBaseToken.releaseDataBaseToken();
                JALRABEXUtility.ShowMessage(ex.Message, "ItemUpdate()");
                return false;
            }
        }

        private void LogAdd(PayTerm BO, string sStatus)
        {
            // Insert and update reload the record so the log matches the stored row; for a delete,
            // the caller loads the record before deleting.
            if (sStatus.ToUpper() == "INSERT" || sStatus.ToUpper() == "UPDATE")
                BO.LoadByPK(BO.iPay_id);

            JALRABEXRegLog.InsertRegLog(BO.TableName, BO.sPayCode, BO.DataSet.Tables[0], sStatus);
        }

        private void enableControl()
        {
            // A Manual base disables the method, month and day fields and sets them to 0. Any
            // other base enables them again and keeps their values.
            bool isManual = JALRABEXCombobox.GetSelectedValueString(cboBase) == "NA";

            cboMethod.Enabled = !isManual;
            txtMonth.Enabled = !isManual;
            txtDay.Enabled = !isManual;

            if (isManual)
            {
                JALRABEXCombobox.SetSelectedValue(cboMethod, 0);
                txtMonth.Text = "0";
                txtDay.Text = "0";
            }
        }

        /// <summary>
        /// Runs each time the base selection index changes.
        /// </summary>
        private void cboBase_SelectedIndexChanged(object sender, EventArgs e)
        {
            enableControl();
        } 
    }
}
