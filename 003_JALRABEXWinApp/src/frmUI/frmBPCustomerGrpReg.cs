/*
 * Registration form for customer accounting groups, each holding a group name, six chart account
 * codes (debit and credit for invoices, debit notes and credit notes) and a last-selling-price
 * flag. Form_Load creates the shared business object BOreg, and the overridden members move data
 * between it and the controls: FormShow copies a loaded record into the controls, and
 * FormMoveToDataClass copies the controls back before ItemInsert or ItemUpdate saves BOreg. Every
 * save or delete takes the database token, writes, logs through LogAdd, releases the token, marks
 * the table as updated and refreshes the customer-group buffer, in that order.
 */
using System;
using System.Data;
using System.Windows.Forms;
using JALRABEX.BusinessLayer;
using JALRABEX.Utility;

namespace JALRABEX.WinApp.frmUI
{
    public partial class frmBPCustomerGrpReg : JALRABEXFormBase
    {
        /// <summary>
        /// Single business object used by FormShow, FormMoveToDataClass, ItemInsert, ItemUpdate and
        /// ItemDelete; it stays null until FormInit runs from Form_Load.
        /// </summary>
        private BPCustomerGrp BOreg;

        public frmBPCustomerGrpReg()
        {
            InitializeComponent();
        }

        #region FORM

        /// <summary>
        /// FormInit runs before InitialiseFormBase so BOreg and the display and update strings are
        /// already set when the base form is initialised.
        /// </summary>
        private void Form_Load(System.Object sender, System.EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            FormInit();
            InitialiseFormBase("BPGrpReg", "rptBPCustomerGrpReg");
            this.Cursor = Cursors.Default;
        }
        #endregion

        private void FormInit()
        {
            BOreg = new BPCustomerGrp(CurrentAccess.cnPublic);

            this.DisplayString = "Customer Accounting Group Registration";
            this.UpdateString = "CGroup";
        }

        /// <summary>
        /// The table is wrapped in a derived table aliased "a" so the WHERE text from
        /// getSearchWhere can refer to the aliases Id and sName, which a WHERE in the same SELECT
        /// could not use; rows are ordered by name before FillGrdList shows them.
        /// </summary>
        protected override void LoadTransationGridList()
        {
            string sql = "SELECT Id, sName FROM (";
            sql += Environment.NewLine + "SELECT iBPCustomerGrp_id AS Id, sBPCustomerGrpName AS sName FROM jalrabexBPCustomerGrp";
            sql += Environment.NewLine + ") a";
            sql += Environment.NewLine + getSearchWhere("");
            sql += Environment.NewLine + "ORDER BY sName";

            DataTable dt = JALRABEXUtility.getDataTable(sql, false);

            FillGrdList(dt);
        }

        /// <summary>
        /// Nothing is queried unless the report is being previewed and a record is selected
        /// (CurrentId 0 means none).
        /// </summary>
        protected override void ReportShow()
        {
            base.ReportShow();
            if (!isReportPreview()) return;
            if (CurrentId == 0) return;

            // Each of the six account codes is joined to its own alias of jalrabexChart, Chart2 to
            // Chart7, to fetch its description; LEFT OUTER joins keep the group row even when a
            // code is blank or has no chart entry, leaving that description null.
            string Qry = "SELECT jalrabexBPCustomerGrp.iBPCustomerGrp_id, jalrabexBPCustomerGrp.sBPCustomerGrpName, ";
            Qry += "jalrabexBPCustomerGrp.sIVdebit, Chart2.sChartDescription as sIVdebitDescription, ";
            Qry += "jalrabexBPCustomerGrp.sIVcredit, Chart3.sChartDescription as sIVcreditDescription, ";
            Qry += "jalrabexBPCustomerGrp.sDNdebit, Chart4.sChartDescription as sDNdebitDescription, ";
            Qry += "jalrabexBPCustomerGrp.sDNcredit, Chart5.sChartDescription as sDNcreditDescription, ";
            Qry += "jalrabexBPCustomerGrp.sCNdebit, Chart6.sChartDescription as sCNdebitDescription, ";
            Qry += "jalrabexBPCustomerGrp.sCNcredit, Chart7.sChartDescription as sCNcreditDescription ";
            Qry += "FROM jalrabexBPCustomerGrp ";
            Qry += "LEFT OUTER JOIN jalrabexChart as Chart2 ON jalrabexBPCustomerGrp.sIVdebit = Chart2.sChartCode ";
            Qry += "LEFT OUTER JOIN jalrabexChart as Chart3 ON jalrabexBPCustomerGrp.sIVcredit = Chart3.sChartCode ";
            Qry += "LEFT OUTER JOIN jalrabexChart as Chart4 ON jalrabexBPCustomerGrp.sDNdebit = Chart4.sChartCode ";
            Qry += "LEFT OUTER JOIN jalrabexChart as Chart5 ON jalrabexBPCustomerGrp.sDNcredit = Chart5.sChartCode ";
            Qry += "LEFT OUTER JOIN jalrabexChart as Chart6 ON jalrabexBPCustomerGrp.sCNdebit = Chart6.sChartCode ";
            Qry += "LEFT OUTER JOIN jalrabexChart as Chart7 ON jalrabexBPCustomerGrp.sCNcredit = Chart7.sChartCode ";
            Qry += "WHERE jalrabexBPCustomerGrp.iBPCustomerGrp_id = " + CurrentId + " ";
            DataSet ds = JALRABEXUtility.getDataSet(Qry, false);

            LoadReportViewer(ds, "rptBPCustomerGrpReg_jalrabexVwBPCustomerGrp");
        }

        /// <summary>
        /// Resets every input, including the audit panel, to empty.
        /// </summary>
        protected override void FormClear()
        {
            txtName.Text = "";

            JALRABEXCombobox.NullValue(cboIVdebit);
            JALRABEXCombobox.NullValue(cboIVcredit);
            JALRABEXCombobox.NullValue(cboDNdebit);
            JALRABEXCombobox.NullValue(cboDNcredit);
            JALRABEXCombobox.NullValue(cboCNdebit);
            JALRABEXCombobox.NullValue(cboCNcredit);
            chkLast.Checked = false;

            ucAuditInfo.fillInfo("", "", "", "");
        }

        /// <summary>
        /// Only the Normal case loads a record, by CurrentId; Log and Import show NOT_IMPLEMENT and
        /// return false with the controls untouched, and any other value skips the load and fills
        /// the controls from BOreg as it already stands.
        /// </summary>
        protected override bool FormShow(FormShowTypeEnum FormShowType)
        {
            switch (FormShowType)
            {
                case FormShowTypeEnum.Normal:
                    BOreg.LoadByPK(CurrentId);
                    break;
                case FormShowTypeEnum.Log:
                    JALRABEXUtility.ShowMessage("NOT_IMPLEMENT", "");
                    return (false);
                case FormShowTypeEnum.Import:
                    JALRABEXUtility.ShowMessage("NOT_IMPLEMENT", "");
                    return (false);
                default:
                    break;
            }

            txtName.Text = BOreg.sBPCustomerGrpName;
            JALRABEXCombobox.SetSelectedValue(cboIVdebit, BOreg.sIVdebit);
            JALRABEXCombobox.SetSelectedValue(cboIVcredit, BOreg.sIVcredit);
            JALRABEXCombobox.SetSelectedValue(cboDNdebit, BOreg.sDNdebit);
            JALRABEXCombobox.SetSelectedValue(cboDNcredit, BOreg.sDNcredit);
            JALRABEXCombobox.SetSelectedValue(cboCNdebit, BOreg.sCNdebit);
            JALRABEXCombobox.SetSelectedValue(cboCNcredit, BOreg.sCNcredit);
            chkLast.Checked = BOreg.isLastSellingPrice;

            ucAuditInfo.fillInfo(BOreg.dtInsert_dt, BOreg.sInsert_id, BOreg.dtLastUpdate_dt, BOreg.sLastUpdate_id);

            return (true);
        }

        /// <summary>
        /// An empty sType fills all six account lists; IV debit, DN debit and CN credit are loaded
        /// with the "Debtor" filter and the other three with no filter, and the "Chart" case keeps
        /// that same pairing. Any other sType does nothing.
        /// </summary>
        public override void fillCombobox(string sType)
        {
            switch (sType)
            {
                case "":
                    JALRABEXLoadCombo.loadCboChart(this, cboIVdebit, "Debtor");
                    JALRABEXLoadCombo.loadCboChart(this, cboIVcredit, "");
                    JALRABEXLoadCombo.loadCboChart(this, cboDNdebit, "Debtor");
                    JALRABEXLoadCombo.loadCboChart(this, cboDNcredit, "");
                    JALRABEXLoadCombo.loadCboChart(this, cboCNdebit, "");
                    JALRABEXLoadCombo.loadCboChart(this, cboCNcredit, "Debtor");
                    break;
                case "Chart":
                    // For "Chart" each list is reloaded while keeping its choice: the selected
                    // value is read, the list is refilled, then the value is selected again; a
                    // SelectedIndex of -1 means nothing was chosen, so the list is only refilled.
                    string sValue;
                    if (cboIVdebit.SelectedIndex != -1)
                    {
                        sValue = JALRABEXCombobox.GetSelectedValueString(cboIVdebit);
                        JALRABEXLoadCombo.loadCboChart(this, cboIVdebit, "Debtor");
                        JALRABEXCombobox.SetSelectedValue(cboIVdebit, sValue);
                    }
                    else JALRABEXLoadCombo.loadCboChart(this, cboIVdebit, "Debtor");
                    if (cboIVcredit.SelectedIndex != -1)
                    {
                        sValue = JALRABEXCombobox.GetSelectedValueString(cboIVcredit);
                        JALRABEXLoadCombo.loadCboChart(this, cboIVcredit, "");
                        JALRABEXCombobox.SetSelectedValue(cboIVcredit, sValue);
                    }
                    else JALRABEXLoadCombo.loadCboChart(this, cboIVcredit, "");
                    if (cboDNdebit.SelectedIndex != -1)
                    {
                        sValue = JALRABEXCombobox.GetSelectedValueString(cboDNdebit);
                        JALRABEXLoadCombo.loadCboChart(this, cboDNdebit, "Debtor");
                        JALRABEXCombobox.SetSelectedValue(cboDNdebit, sValue);
                    }
                    else JALRABEXLoadCombo.loadCboChart(this, cboDNdebit, "Debtor");
                    if (cboDNcredit.SelectedIndex != -1)
                    {
                        sValue = JALRABEXCombobox.GetSelectedValueString(cboDNcredit);
                        JALRABEXLoadCombo.loadCboChart(this, cboDNcredit, "");
                        JALRABEXCombobox.SetSelectedValue(cboDNcredit, sValue);
                    }
                    else JALRABEXLoadCombo.loadCboChart(this, cboDNcredit, "");
                    if (cboCNdebit.SelectedIndex != -1)
                    {
                        sValue = JALRABEXCombobox.GetSelectedValueString(cboCNdebit);
                        JALRABEXLoadCombo.loadCboChart(this, cboCNdebit, "");
                        JALRABEXCombobox.SetSelectedValue(cboCNdebit, sValue);
                    }
                    else JALRABEXLoadCombo.loadCboChart(this, cboCNdebit, "");
                    if (cboCNcredit.SelectedIndex != -1)
                    {
                        sValue = JALRABEXCombobox.GetSelectedValueString(cboCNcredit);
                        JALRABEXLoadCombo.loadCboChart(this, cboCNcredit, "Debtor");
                        JALRABEXCombobox.SetSelectedValue(cboCNcredit, sValue);
                    }
                    else JALRABEXLoadCombo.loadCboChart(this, cboCNcredit, "Debtor");
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Looks up a group by name; only the first row read is used, so with duplicate names the
        /// first match wins. When no row matches, true is returned without moving to any record.
        /// </summary>
        public override bool gotoRecord(string sCode)
        {
            BPCustomerGrp BO = new BPCustomerGrp(CurrentAccess.cnPublic);
            BO.sBPCustomerGrpName = sCode;
            BO.WhereFilter = BPCustomerGrp.WhereFilters.@sBPCustomerGrpName;
            BO.Open(false);
            if (BO.Read())
                return (gotoRecord(BO.iBPCustomerGrp_id));
            else
                return (true);
        }

        /// <summary>
        /// Only the group name is mandatory; any of the six accounts may be left blank. On a blank
        /// name the result is whatever ShowMessage returns.
        /// </summary>
        protected override bool FormValidate()
        {
            if (txtName.Text == "")
                return (JALRABEXUtility.ShowMessage("MANDATORY"));
            return (true);
        }

        /// <summary>
        /// Insert date and user are stamped only while adding, so an edit keeps the original
        /// creator; the last-update date and user are stamped on every call.
        /// </summary>
        protected override void FormMoveToDataClass()
        {
            if (FormState == FormStateEnum.Adding)
            {
                BOreg.dtInsert_dt = JALRABEXDate.NowFormatted();
                BOreg.sInsert_id = CurrentAccess.sUserId;
            }

            BOreg.sBPCustomerGrpName = txtName.Text;
            BOreg.sIVdebit = JALRABEXCombobox.GetSelectedValueString(cboIVdebit);
            BOreg.sIVcredit = JALRABEXCombobox.GetSelectedValueString(cboIVcredit);
            BOreg.sDNdebit = JALRABEXCombobox.GetSelectedValueString(cboDNdebit);
            BOreg.sDNcredit = JALRABEXCombobox.GetSelectedValueString(cboDNcredit);
            BOreg.sCNdebit = JALRABEXCombobox.GetSelectedValueString(cboCNdebit);
            BOreg.sCNcredit = JALRABEXCombobox.GetSelectedValueString(cboCNcredit);
            BOreg.isLastSellingPrice = chkLast.Checked;

            BOreg.dtLastUpdate_dt = JALRABEXDate.NowFormatted();
            BOreg.sLastUpdate_id = CurrentAccess.sUserId;
        }

        /// <summary>
        /// The name box is enabled only for new and copied records.
        /// </summary>
        protected override void ItemNew()
        {
            base.ItemNew();

            txtName.Enabled = true;
            txtName.Focus();
        }

        /// <summary>
        /// A copy keeps the account choices and flag but clears the name and audit panel, so a
        /// fresh name must be typed before saving.
        /// </summary>
        protected override void ItemCopy()
        {
            base.ItemCopy();

            txtName.Enabled = true;
            txtName.Text = "";
            ucAuditInfo.fillInfo("", "", "", "");
            txtName.Focus();
        }

        /// <summary>
        /// The name is locked while editing, so focus goes to the first account list instead.
        /// </summary>
        protected override void ItemEdit()
        {
            base.ItemEdit();

            txtName.Enabled = false;
            cboIVdebit.Focus();
        }

        /// <summary>
        /// The record is loaded into oldBO before DeleteByPK so the log still gets the deleted
        /// row's data; base.ItemDelete runs only when the user confirms and the delete succeeds.
        /// </summary>
        protected override void ItemDelete()
        {
            try
            {
                if (JALRABEXMessageBox.MsgboxYesNo2("Delete this " + DisplayString + "?", "Delete") == true)
                {
                    JALRABEXDataBaseToken.getDataBaseToken(); // gets permission to access database
                    BPCustomerGrp oldBO = new BPCustomerGrp(CurrentAccess.cnPublic);
                    oldBO.LoadByPK(CurrentId);
                    BOreg.DeleteByPK(CurrentId);

                    LogAdd(oldBO, "Delete");

                    JALRABEXDataBaseToken.releaseDataBaseToken();
                    JALRABEXUtility.updateTableLastUpdate("jalrabexBPCustomerGrp");
                    CurrentAccess.buffer.bfBPCustomerGrp.Refresh();

                    base.ItemDelete();
                }
            }
            catch (Exception ex)
            {
                // Releasing the token here too means a failed delete does not leave the database
                // token held.
                JALRABEXDataBaseToken.releaseDataBaseToken();
                JALRABEXUtility.ShowMessage(ex.Message, "ItemDelete()");
            }
        }

        /// <summary>
        /// A new row starts with concurrency id 1. If Insert or logging throws, the token is
        /// released and false is returned, so base.ItemInsert is not reached.
        /// </summary>
        protected override bool ItemInsert()
        {
            try
            {
                JALRABEXDataBaseToken.getDataBaseToken(); // gets permission to access database
                BOreg.iConcurrency_id = 1;
                BOreg.Insert();

                LogAdd(BOreg, "Insert");

                JALRABEXDataBaseToken.releaseDataBaseToken();
                JALRABEXUtility.updateTableLastUpdate("jalrabexBPCustomerGrp");
                CurrentAccess.buffer.bfBPCustomerGrp.Refresh();

                // Read after LogAdd, which reloads BOreg by this id.
                LastId = BOreg.iBPCustomerGrp_id;
                return (base.ItemInsert());
            }
            catch (Exception ex)
            {
                JALRABEXDataBaseToken.releaseDataBaseToken();
                JALRABEXUtility.ShowMessage(ex.Message, "ItemInsert()");
                return (false);
            }
        }

        /// <summary>
        /// The stored row is reloaded into newBO and compared with BOreg; UpdateByPK and the log
        /// entry happen only when the two differ, while the token release, table mark and buffer
        /// refresh run either way.
        /// </summary>
        protected override bool ItemUpdate()
        {
            try
            {
                JALRABEXDataBaseToken.getDataBaseToken(); // gets permission to access database
                BPCustomerGrp newBO = new BPCustomerGrp(CurrentAccess.cnPublic);
                newBO.LoadByPK(BOreg.iBPCustomerGrp_id);

                if (JALRABEXUtility.compareDCObjSame(newBO, (ISCDDC)BOreg) == false)
                {
                    BOreg.UpdateByPK(BOreg.iBPCustomerGrp_id);

                    LogAdd(BOreg, "Update");
                }
                JALRABEXDataBaseToken.releaseDataBaseToken();
                JALRABEXUtility.updateTableLastUpdate("jalrabexBPCustomerGrp");
                CurrentAccess.buffer.bfBPCustomerGrp.Refresh();

                LastId = BOreg.iBPCustomerGrp_id;
                return (base.ItemUpdate());
            }
            catch (Exception ex)
            {
                JALRABEXDataBaseToken.releaseDataBaseToken();
                JALRABEXUtility.ShowMessage(ex.Message, "ItemUpdate()");
                return (false);
            }
        }

        /// <summary>
        /// For "Insert" or "Update", matched in any letter case, BO is reloaded by its id so the
        /// log gets the row as stored; for "Delete" the object passed in, loaded before deletion,
        /// is logged as is. When BOreg is passed, the reload also overwrites its fields with the
        /// stored values.
        /// </summary>
        private void LogAdd(BPCustomerGrp BO, string sStatus)
        {
            if (sStatus.ToUpper() == "INSERT" || sStatus.ToUpper() == "UPDATE")
                BO.LoadByPK(BO.iBPCustomerGrp_id);
            JALRABEXRegLog.InsertRegLog(BO.TableName, BO.sBPCustomerGrpName, BO.DataSet.Tables[0], sStatus);
        }

    }
}
