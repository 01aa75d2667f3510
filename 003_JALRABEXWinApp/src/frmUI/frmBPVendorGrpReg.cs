/*
 * Edits one vendor accounting group: a group name plus six chart account codes, a debit and a
 * credit account for each of supplier invoices, debit notes and credit notes. A single BPVendorGrp
 * object, BOreg, is the shared state: FormShow fills the controls from it, FormMoveToDataClass
 * copies the controls back into it, and ItemInsert and ItemUpdate write it to jalrabexBPVendorGrp.
 * Every write runs inside a database token, adds a registration log entry through LogAdd, stamps
 * the table's last-update and refreshes the shared buffer. ReportShow and LoadTransationGridList
 * read the same table with plain SQL for the report and the list grid.
 */
using System;
using System.Windows.Forms;
using System.Data;
using Microsoft.Reporting.WinForms;

using JALRABEX.Utility;
using JALRABEX.BusinessLayer;
using JALRABEX.BusinessLogic;

namespace JALRABEX.WinApp.frmUI
{
    public partial class frmBPVendorGrpReg : JALRABEXFormBase
    {
        #region " Declare variables"
        /// <summary>
        /// Created in FormInit during Form_Load, so it is null until the form has loaded. FormShow,
        /// FormMoveToDataClass, ItemInsert, ItemUpdate and ItemDelete all use this one instance.
        /// </summary>
        private BPVendorGrp BOreg;
        #endregion

        #region " Windows Form Designer generated code "
        public frmBPVendorGrpReg()
        {
            // Only builds the controls; the business object and form-base settings are set up
            // later in Form_Load.
            InitializeComponent();
        }


        // Form overrides dispose to clean up the component list.
        protected override void Dispose( bool disposing )
        {
            // Designer components are disposed only on an explicit Dispose, not when called from a
            // finalizer.
            if( disposing && components != null )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }
        #endregion

        #region " Private Sub & Functions "
        //load form
        private void Form_Load(System.Object sender, System.EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;           
            // FormInit runs first so BOreg, DisplayString and UpdateString are already set when
            // InitialiseFormBase is called.
            FormInit();
            InitialiseFormBase("BPGrpReg", "rptBPVendorGrpReg", FormReportTypeEnum.Normal
                , false
                , false
                , true
                , false
                , true, "");
            this.Cursor = Cursors.Default;

        }

        private void FormInit()
        {
            this.BOreg = new BPVendorGrp(CurrentAccess.cnPublic);
            DisplayString = "Vendor Accounting Group Registration";
            UpdateString = "VGroup";
        }

        protected override void LoadTransationGridList()
        {
            string strsql;

            // The table is wrapped in a subquery aliased a, so any clause from getSearchWhere can
            // refer to the short column names Id and sName.
            strsql = "SELECT Id, sName FROM (";
            strsql = strsql + System.Environment.NewLine + "SELECT iBPVendorGrp_id AS Id, sBPVendorGrpName AS sName FROM jalrabexBPVendorGrp";
            strsql = strsql + System.Environment.NewLine + ") a";
            strsql = strsql + System.Environment.NewLine + getSearchWhere("");
            strsql = strsql + System.Environment.NewLine + "ORDER BY sName";

            DataTable dt;
            dt = JALRABEXUtility.getDataTable(strsql, false);
            FillGrdList(dt);
        }
        protected override void ReportShow()
        {
            base.ReportShow();
            // Nothing is queried unless a preview is requested and a record is selected; a
            // CurrentId of 0 means no record.
            if (isReportPreview() == false) return;
            if (CurrentId == 0) return;

            string strsql;
            // Each of the six account codes joins its own alias of jalrabexChart, so every code
            // gets its own description column; for example sSIdebit is matched against Chart2 and
            // returned as sSIdebitDescription.
            strsql = "SELECT jalrabexBPVendorGrp.iBPVendorGrp_id, jalrabexBPVendorGrp.sBPVendorGrpName , ";
            strsql += "jalrabexBPVendorGrp.sSIdebit, Chart2.sChartDescription as sSIdebitDescription, ";
            strsql += "jalrabexBPVendorGrp.sSIcredit, Chart3.sChartDescription as sSIcreditDescription, ";
            strsql += "jalrabexBPVendorGrp.sSDdebit, Chart4.sChartDescription as sSDdebitDescription, ";
            strsql += "jalrabexBPVendorGrp.sSDcredit, Chart5.sChartDescription as sSDcreditDescription, ";
            strsql += "jalrabexBPVendorGrp.sSCdebit, Chart6.sChartDescription as sSCdebitDescription, ";
            strsql += "jalrabexBPVendorGrp.sSCcredit, Chart7.sChartDescription as sSCcreditDescription ";
            strsql += "FROM jalrabexBPVendorGrp ";
            strsql += "LEFT OUTER JOIN jalrabexChart as Chart2 ON jalrabexBPVendorGrp.sSIdebit = Chart2.sChartCode ";
            strsql += "LEFT OUTER JOIN jalrabexChart as Chart3 ON jalrabexBPVendorGrp.sSIcredit = Chart3.sChartCode ";
            strsql += "LEFT OUTER JOIN jalrabexChart as Chart4 ON jalrabexBPVendorGrp.sSDdebit = Chart4.sChartCode ";
            strsql += "LEFT OUTER JOIN jalrabexChart as Chart5 ON jalrabexBPVendorGrp.sSDcredit = Chart5.sChartCode ";
            strsql += "LEFT OUTER JOIN jalrabexChart as Chart6 ON jalrabexBPVendorGrp.sSCdebit = Chart6.sChartCode ";
            strsql += "LEFT OUTER JOIN jalrabexChart as Chart7 ON jalrabexBPVendorGrp.sSCcredit = Chart7.sChartCode ";
            strsql += "WHERE jalrabexBPVendorGrp.iBPVendorGrp_id = " + CurrentId + " ";
            
            // LEFT OUTER JOINs keep the group row even when an account code is empty or missing
            // from jalrabexChart. In that case the matching description column comes back null.
            LoadReportViewer(JALRABEXUtility.getDataSet(strsql,false), "rptBPVendorGrpReg_jalrabexVwBPVendorGrp"
                , new ReportParameter[0]);
        }

        //clear form
        protected override void FormClear()
        {
            // Resets the name, empties all six account combos and blanks the four audit fields,
            // leaving no values from the previous record on screen.
            txtName.Text = "";
            cboSIdebit.NullValue();
            cboSIcredit.NullValue();
            cboSDdebit.NullValue();
            cboSDcredit.NullValue();
            cboSCdebit.NullValue();
            cboSCcredit.NullValue();
            ucAuditInfo.fillInfo("", "", "", "");
        }

        // show data loaded from databasee
        protected override bool FormShow(FormShowTypeEnum FormShowType)
        {
            // Only Normal reloads BOreg from the database by CurrentId. Log and Import show a
            // NOT_IMPLEMENT message and return false without changing the controls; any other
            // value skips the load and shows whatever BOreg already holds.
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

            txtName.Text = BOreg.sBPVendorGrpName;
            // Each combo is positioned by the stored account code, not by its display text.
            cboSIdebit.SetSelectedValue(BOreg.sSIdebit);
            cboSIcredit.SetSelectedValue(BOreg.sSIcredit);
            cboSDdebit.SetSelectedValue(BOreg.sSDdebit);
            cboSDcredit.SetSelectedValue(BOreg.sSDcredit);
            cboSCdebit.SetSelectedValue(BOreg.sSCdebit);
            cboSCcredit.SetSelectedValue(BOreg.sSCcredit);

            // Creation stamp first, then last-update stamp, each as a date followed by a user id.
            ucAuditInfo.fillInfo(BOreg.dtInsert_dt, BOreg.sInsert_id, BOreg.dtLastUpdate_dt, BOreg.sLastUpdate_id);
            return true;

        }

        // fill combox by type
        public override void fillCombobox(string sType)
        {
            string ctrlValue;
            // An empty type loads all six lists. "Chart" reloads them but keeps each current
            // choice, and any other type is ignored. The supplier-invoice credit, debit-note
            // credit and credit-note debit lists are loaded with the "Creditor" filter; the other
            // three are loaded with an empty filter.
            switch (@sType)
            {
                case "":
                    JALRABEXLoadCombo.loadCboChart(this, cboSIdebit, "");
                    JALRABEXLoadCombo.loadCboChart(this, cboSIcredit, "Creditor");
                    JALRABEXLoadCombo.loadCboChart(this, cboSDdebit, "");
                    JALRABEXLoadCombo.loadCboChart(this, cboSDcredit, "Creditor");
                    JALRABEXLoadCombo.loadCboChart(this, cboSCdebit, "Creditor");
                    JALRABEXLoadCombo.loadCboChart(this, cboSCcredit, "");
                    break;
                case "Chart":
                    // Example: if an account is selected, its code is read first, the list is
                    // refilled, and then the code is selected again. With SelectedIndex -1 the
                    // list is just refilled.
                    if (cboSIdebit.SelectedIndex != -1)
                    {
                        ctrlValue = cboSIdebit.GetSelectedValueString();
                        JALRABEXLoadCombo.loadCboChart(this, cboSIdebit, "");
                        cboSIdebit.SetSelectedValue(ctrlValue);
                    }
                    else
                    {
                        JALRABEXLoadCombo.loadCboChart(this, cboSIdebit, "");
                    }
                    if (cboSIcredit.SelectedIndex != -1)
                    {
                        ctrlValue = cboSIcredit.GetSelectedValueString();
                        JALRABEXLoadCombo.loadCboChart(this, cboSIcredit, "Creditor");
                        cboSIcredit.SetSelectedValue(ctrlValue);
                    }
                    else
                    {
                        JALRABEXLoadCombo.loadCboChart(this, cboSIcredit, "Creditor");
                    }
                    if (cboSDdebit.SelectedIndex != -1)
                    {
                        ctrlValue = cboSDdebit.GetSelectedValueString();
                        JALRABEXLoadCombo.loadCboChart(this, cboSDdebit, "");
                        cboSDdebit.SetSelectedValue(ctrlValue);
                    }
                    else
                    {
                        JALRABEXLoadCombo.loadCboChart(this, cboSDdebit, "");
                    }
                    if (cboSDcredit.SelectedIndex != -1)
                    {
                        ctrlValue = cboSDcredit.GetSelectedValueString();
                        JALRABEXLoadCombo.loadCboChart(this, cboSDcredit, "Creditor");
                        cboSDcredit.SetSelectedValue(ctrlValue);
                    }
                    else
                    {
                        JALRABEXLoadCombo.loadCboChart(this, cboSDcredit, "Creditor");
                    }
                    if (cboSCdebit.SelectedIndex != -1)
                    {
                        ctrlValue = cboSCdebit.GetSelectedValueString();
                        JALRABEXLoadCombo.loadCboChart(this, cboSCdebit, "Creditor");
                        cboSCdebit.SetSelectedValue(ctrlValue);
                    }
                    else
                    {
                        JALRABEXLoadCombo.loadCboChart(this, cboSCdebit, "Creditor");
                    }
                    if (cboSCcredit.SelectedIndex != -1)
                    {
                        ctrlValue = cboSCcredit.GetSelectedValueString();
                        JALRABEXLoadCombo.loadCboChart(this, cboSCcredit, "");
                        cboSCcredit.SetSelectedValue(ctrlValue);
                    }
                    else
                    {
                        JALRABEXLoadCombo.loadCboChart(this, cboSCcredit, "");
                    }
                    break;
                default:
                    break;
            }
        }

        public override bool gotoRecord(string sCode)
        {
            // Looks the group up by its name through the sBPVendorGrpName filter on a separate
            // object, so BOreg is left alone. Only when a row is read does it move to that row's
            // id through the integer overload.
            BPVendorGrp BOtemp;

            BOtemp = new BPVendorGrp(CurrentAccess.cnPublic);
            BOtemp.sBPVendorGrpName = sCode;
            BOtemp.WhereFilter = BPVendorGrp.WhereFilters.sBPVendorGrpName;
            BOtemp.Open(false);
            if (BOtemp.Read())
            {
                return gotoRecord(BOtemp.iBPVendorGrp_id);
            }

            return true;
        }
        #region " New Edit Delete Insert Update Save Undo "

        // validate before save
        protected override bool FormValidate()
        {
            // Only the group name is required; any of the six account combos may be left empty. On
            // failure it returns whatever ShowMessage returns for the MANDATORY message.
            if (txtName.Text == "")
            {
                return JALRABEXUtility.ShowMessage("MANDATORY");
            }

            return true;
        }

        //move information from screen to data class
        protected override void FormMoveToDataClass()
        {
            // The creation stamp is set only while adding. On an edit, BOreg keeps the values
            // loaded by FormShow, while the last-update stamp is rewritten on every save.
            if (FormState == FormStateEnum.Adding)
            {
                BOreg.dtInsert_dt= JALRABEXDate.NowFormatted();
                BOreg.sInsert_id = CurrentAccess.sUserId;
            }
            BOreg.sBPVendorGrpName = txtName.Text;
            BOreg.sSIdebit = cboSIdebit.GetSelectedValueString();
            BOreg.sSIcredit = cboSIcredit.GetSelectedValueString();
            BOreg.sSDdebit = cboSDdebit.GetSelectedValueString();
            BOreg.sSDcredit = cboSDcredit.GetSelectedValueString();
            BOreg.sSDcredit = cboSDcredit.GetSelectedValueString();
            BOreg.sSCdebit = cboSCdebit.GetSelectedValueString();
            BOreg.sSCcredit = cboSCcredit.GetSelectedValueString();
            BOreg.dtLastUpdate_dt = JALRABEXDate.NowFormatted();
            BOreg.sLastUpdate_id = CurrentAccess.sUserId;

        }
        //new
        protected override void ItemNew()
        {
            base.ItemNew();
            // The name is editable for a new record only; ItemEdit locks it again.
            txtName.Enabled = true;
            txtName.Focus();
        }

        //copy
        protected override void ItemCopy()
        {
            base.ItemCopy();
            txtName.Enabled = true;
            // The copied account selections stay, but the name and audit info are cleared so the
            // copy must be given its own name and creation stamp.
            txtName.Text = "";
            ucAuditInfo.fillInfo("", "", "", "");
            txtName.Focus();
        }

        //edit
        protected override void ItemEdit()
        {
            base.ItemEdit();
            // The name cannot change during an edit, which keeps a lookup by name in gotoRecord
            // pointing at the same row. Focus moves to the first account combo instead.
            txtName.Enabled = false;
            cboSIdebit.Focus();
        }

        //delete
        protected override void ItemDelete()
        {
            try
            {
                // Nothing happens unless the user confirms.
                if (JALRABEXMessageBox.MsgboxYesNo2("Delete this " + DisplayString + "?", "Delete"))
                {
                    JALRABEXDataBaseToken.getDataBaseToken();
                    BPVendorGrp oldBO = new BPVendorGrp(CurrentAccess.cnPublic);

                    // The row is loaded into a separate object before it is deleted, because
                    // LogAdd does not reload for "Delete" and needs the row's content after it is
                    // gone.
                    oldBO.LoadByPK(CurrentId);
                    BOreg.DeleteByPK(CurrentId);
                    LogAdd(oldBO, "Delete");

                    JALRABEXDataBaseToken.releaseDataBaseToken();
                    JALRABEXUtility.updateTableLastUpdate("jalrabexBPVendorGrp");
                    CurrentAccess.buffer.bfBPVendorGrp.Refresh();
                    base.ItemDelete();

                }
            }
            catch (Exception ex)
            {
                // The token is released on failure as well, so a failed delete does not keep it
                // held.
                JALRABEXDataBaseToken.releaseDataBaseToken();
                JALRABEXUtility.ShowMessage(ex.Message, "ItemDelete()");
            }
        }

        //insert
        protected override bool ItemInsert()
        {
            try
            {
                JALRABEXDataBaseToken.getDataBaseToken();

                // A new row starts with a concurrency value of 1.
                BOreg.iConcurrency_id = 1;
                BOreg.Insert();
                // LogAdd reloads BOreg by iBPVendorGrp_id, and LastId also reads that id after
                // Insert, so both depend on the id BOreg holds once Insert returns.
                LogAdd(BOreg, "Insert");

                JALRABEXDataBaseToken.releaseDataBaseToken();
                JALRABEXUtility.updateTableLastUpdate("jalrabexBPVendorGrp");
                CurrentAccess.buffer.bfBPVendorGrp.Refresh();

                LastId = BOreg.iBPVendorGrp_id;
                return base.ItemInsert();

            }
            catch (Exception ex)
            {
                // On any failure the token is released, the message is shown, and false is
                // returned without calling the base insert.
                JALRABEXDataBaseToken.releaseDataBaseToken();
                JALRABEXUtility.ShowMessage(ex.Message, "ItemInsert()");
                return false;
            }
        }

        //update
        protected override bool ItemUpdate()
        {
            try
            {
                JALRABEXDataBaseToken.getDataBaseToken();

                //Get the old record for adt log
                BPVendorGrp oldBO = new BPVendorGrp(CurrentAccess.cnPublic);
                // Loads the stored row into a separate object for comparison. The write and the
                // log entry happen only when compareDCObjSame finds a difference, yet the
                // last-update stamp and buffer refresh below still run when nothing changed.
                oldBO.LoadByPK(BOreg.iBPVendorGrp_id);
                if (!JALRABEXUtility.compareDCObjSame(oldBO, BOreg))
                {
                    BOreg.UpdateByPK(BOreg.iBPVendorGrp_id);
                    LogAdd(BOreg , "Update");
                }

                JALRABEXDataBaseToken.releaseDataBaseToken();
                JALRABEXUtility.updateTableLastUpdate("jalrabexBPVendorGrp");
                CurrentAccess.buffer.bfBPVendorGrp.Refresh();

                LastId = BOreg.iBPVendorGrp_id;
                return base.ItemUpdate();
            }
            catch (Exception ex)
            {
                // As in ItemInsert, the token is released and false returned, so base.ItemUpdate
                // is skipped on failure.
                JALRABEXDataBaseToken.releaseDataBaseToken();
                JALRABEXUtility.ShowMessage(ex.Message, "ItemUpdate()");
                return false;
            }
        }
        private void LogAdd(BPVendorGrp BO, string sStatus)
        {
            // The status is compared in upper case, so "Insert" and "Update" match. For these two
            // the object is reloaded from the database so the log records the row as stored;
            // "Delete" logs the copy the caller already loaded.
            if (sStatus.ToUpper() == "INSERT" || sStatus.ToUpper() == "UPDATE") BO.LoadByPK(BO.iBPVendorGrp_id);
            // Logs the table name, the group name and the first table of the object's DataSet
            // under the given status.
            JALRABEXRegLog.InsertRegLog(BO.TableName, BO.sBPVendorGrpName, BO.DataSet.Tables[0], sStatus);
        }
        #endregion

        #endregion

    }
}
