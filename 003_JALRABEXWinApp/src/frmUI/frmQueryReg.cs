/*
 * Edits saved SQL query records, each with a code, name, document type, query text and query log
 * text. One Query object, BOreg, moves data both ways: FormShow copies it into the controls, and
 * FormMoveToDataClass copies the controls back into it. ItemInsert, ItemUpdate and ItemDelete then
 * write or remove that record. Each write runs between getDataBaseToken and releaseDataBaseToken
 * and is recorded through LogAdd.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using JALRABEX.Utility;
using JALRABEX.BusinessLayer;

namespace JALRABEX.WinApp.frmUI
{
    public partial class frmQueryReg : JALRABEXFormBase
    {
        /// <summary>
        /// This is the working record for show, save and delete. It stays null until FormInit runs
        /// from Form_Load, so every override that uses it depends on the form having loaded.
        /// </summary>
        Query BOreg = null;

        public frmQueryReg()
        {
            InitializeComponent();
        }

        private void Form_Load(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;

            // FormInit runs before InitialiseFormBase, so BOreg and the type list are ready before
            // the base form is set up.
            FormInit();

            InitialiseFormBase("QueryReg", "rptQueryReg", FormReportTypeEnum.None, false, false, true, false, true, "");

            Cursor = Cursors.Default;
        }

        private void FormInit()
        {
            BOreg = new Query(CurrentAccess.cnPublic);

            DisplayString = "Query Registration";
            UpdateString = "";

            // Each item pairs a two-letter code with display text. The code is what is stored in
            // sQueryType and what SetSelectedValue and GetSelectedValueString work with.
            cboType.Items.Add(new JALRABEXListItemString("QO", "Quotation"));
            cboType.Items.Add(new JALRABEXListItemString("DO", "Delivery Order"));
            cboType.Items.Add(new JALRABEXListItemString("PI", "Proforma Invoice"));
            cboType.Items.Add(new JALRABEXListItemString("IV", "Invoice"));
            cboType.Items.Add(new JALRABEXListItemString("DN", "Debit Note"));
            cboType.Items.Add(new JALRABEXListItemString("CN", "Credit Note"));
            cboType.Items.Add(new JALRABEXListItemString("RV", "Receipt"));
            cboType.Items.Add(new JALRABEXListItemString("PO", "Purchase Order"));
            cboType.Items.Add(new JALRABEXListItemString("RO", "Receive Order"));
            cboType.Items.Add(new JALRABEXListItemString("SI", "Supplier Invoice"));
            cboType.Items.Add(new JALRABEXListItemString("SD", "Supplier Debit Note"));
            cboType.Items.Add(new JALRABEXListItemString("SC", "Supplier Credit Note"));
            cboType.Items.Add(new JALRABEXListItemString("PV", "Payment"));
            cboType.Items.Add(new JALRABEXListItemString("PC", "Petty Cash"));
            cboType.Items.Add(new JALRABEXListItemString("JE", "Journal Entry"));
        }

        /// <summary>
        /// The list uses its own Query object, so reading rows here never overwrites the record
        /// held in BOreg. Rows are ordered by sQueryCode. A where filter is set only when
        /// getSearchWhere returns non-empty text.
        /// </summary>
        protected override void LoadTransationGridList()
        {
            string strWhere = "";
            Query BOreg1 = new Query(CurrentAccess.cnPublic);

            BOreg1.OrderByFilter = Query.OrderByFilters.ISCDOrderByCustom;
            BOreg1.VALNOLIAOrderByCustom = " sQueryCode ";

            strWhere = getSearchWhere(strWhere);
            if (strWhere != "")
            {
                BOreg1.WhereFilter = Query.WhereFilters.ISCDWhereCustom;
                BOreg1.VALNOLIAWhereCustom = strWhere;
            }

            BOreg1.Open(false);

            DataSet myGridDataSet = JALRABEXUtility.createDataSet(new string[] { "Id", "Code", "Name", "Type" });

            int iRow = 0;
            while (BOreg1.Read())
            {
                // Rows.Add() appends a blank row, and iRow holds its index. For example, for the
                // third record read, the new row is index 2 and iRow is 2.
                myGridDataSet.Tables[0].Rows.Add();

                myGridDataSet.Tables[0].Rows[iRow]["Id"] = BOreg1.iQuery_id;
                myGridDataSet.Tables[0].Rows[iRow]["Code"] = BOreg1.sQueryCode;
                myGridDataSet.Tables[0].Rows[iRow]["Name"] = BOreg1.sQueryName;
                myGridDataSet.Tables[0].Rows[iRow]["Type"] = BOreg1.sQueryType;

                iRow++;
            }

            // Widths follow the dataset column order: Id 0, Code 50, Name 200, Type 0.
            List<int> arrsrcColumns = new List<int>();
            arrsrcColumns.Add(0); //"Id"
            arrsrcColumns.Add(50); //"Code"
            arrsrcColumns.Add(200); //"Name"
            arrsrcColumns.Add(0); //"Type"

            this.FillGrdList(myGridDataSet, arrsrcColumns);

        }

        protected override void ReportShow()
        {
            base.ReportShow();
        }

        /// <summary>
        /// Only the controls and the audit panel are reset. BOreg keeps whatever it last held.
        /// </summary>
        protected override void FormClear()
        {
            this.txtCode.Text = "";
            this.txtName.Text = "";
            JALRABEXCombobox.NullValue(this.cboType);
            this.txtQuery.Text = "";
            this.txtQueryLog.Text = "";

            ucAuditInfo.fillInfo("", "", "", "");
        }

        protected override bool FormShow(FormShowTypeEnum FormShowType)
        {
            // Normal reloads BOreg from CurrentId. Log and Import show a message and return false
            // without changing the controls. Any other value shows BOreg as it already is.
            switch (FormShowType)
            {
                case FormShowTypeEnum.Normal:
                    BOreg.LoadByPK(CurrentId);
                    break;                
                case FormShowTypeEnum.Log:
                    JALRABEXUtility.ShowMessage("NOT_IMPLEMENT","");
                    return false;
                    
                case FormShowTypeEnum.Import:
                    JALRABEXUtility.ShowMessage("NOT_IMPLEMENT", "");
                    return false;
                default:
                    break;
            }

            this.txtCode.Text = BOreg.sQueryCode;
            this.txtName.Text = BOreg.sQueryName;
            JALRABEXCombobox.SetSelectedValue(this.cboType, BOreg.sQueryType);
            this.txtQuery.Text = BOreg.sQuerySql;
            this.txtQueryLog.Text = BOreg.sQuerySqlLog;

            ucAuditInfo.fillInfo(BOreg.dtInsert_dt, BOreg.sInsert_id, BOreg.dtLastUpdate_dt, BOreg.sLastUpdate_id);
            return true;
        }

        protected override bool FormValidate()
        {
            // Code and Type are required, matching the labels marked with '*'. Name and both query
            // texts may be empty. On failure, the result of ShowMessage is returned.
            if (this.txtCode.Text == "" || this.cboType.SelectedIndex == -1)
                return JALRABEXUtility.ShowMessage("Mandatory");
            else
                return true;
        }

        protected override void FormMoveToDataClass()
        {
            // The insert stamp is set only when adding, so an edit keeps the stamp loaded by
            // FormShow. The last-update stamp is set on every save.
            if (FormState == FormStateEnum.Adding)
            {
                BOreg.dtInsert_dt = JALRABEXDate.NowFormatted(); 
                BOreg.sInsert_id = CurrentAccess.sUserId;
            }
            BOreg.sQueryCode = this.txtCode.Text;
            BOreg.sQueryName = this.txtName.Text;
            BOreg.sQueryType = JALRABEXCombobox.GetSelectedValueString(this.cboType);
            BOreg.sQuerySql = this.txtQuery.Text;
            BOreg.sQuerySqlLog = this.txtQueryLog.Text;

            BOreg.dtLastUpdate_dt = JALRABEXDate.NowFormatted();
            BOreg.sLastUpdate_id = CurrentAccess.sUserId;
        }

        protected override void ItemNew()
        {
            base.ItemNew();
            txtCode.Enabled = true;
            txtCode.Focus();
        }

        protected override void ItemCopy()
        {
            base.ItemCopy();
            // Clearing the audit panel stops a copy from showing the source record's stamps.
            txtCode.Enabled = true;
            ucAuditInfo.fillInfo("", "", "", "");
            txtCode.Focus();
        }

        protected override void ItemEdit()
        {
            base.ItemEdit();
            // The code can be typed only for a new or copied record. While editing, it is locked
            // and focus starts on Name.
            txtCode.Enabled = false;
            txtName.Focus();
        }

        protected override void ItemDelete()
        {
            try
            {
                // If the user declines, the method returns before the token is taken.
                if (JALRABEXMessageBox.MsgboxYesNo2("Delete this " + DisplayString + "?", "Delete") == false)
                    return;

                JALRABEXDataBaseToken.getDataBaseToken();

                // The record is loaded before it is deleted, so LogAdd can still log its data
                // after the row is gone.
                Query BOregRev = new Query(CurrentAccess.cnPublic);
                BOregRev.LoadByPK(CurrentId);

                BOreg.DeleteByPK(CurrentId);

                LogAdd(BOregRev, "Delete");

                JALRABEXDataBaseToken.releaseDataBaseToken();
                base.ItemDelete();
            }
            catch (Exception ex)
            {
                // The token is also released on failure, so an exception does not leave it held.
                JALRABEXDataBaseToken.releaseDataBaseToken();
                JALRABEXUtility.ShowMessage(ex.Message, "ItemDelete()");
            }
        }

        protected override bool ItemInsert()
        {
            try
            {
                JALRABEXDataBaseToken.getDataBaseToken();

                // A new row starts with concurrency id 1.
                BOreg.iConcurrency_id = 1;
                BOreg.Insert();

                // LogAdd reloads by iQuery_id and LastId reads it, so both need the id that Insert
                // put into BOreg.
                LogAdd(BOreg, "Insert");

                JALRABEXDataBaseToken.releaseDataBaseToken();
                LastId = BOreg.iQuery_id;
                return base.ItemInsert();
            }
            catch (Exception ex)
            {
                JALRABEXDataBaseToken.releaseDataBaseToken();
                JALRABEXUtility.ShowMessage(ex.Message,"ItemInsert()");
                return false;
            }
        }

        protected override bool ItemUpdate()
        {
            try
            {
                JALRABEXDataBaseToken.getDataBaseToken();

                // A fresh copy from the database is compared with the edited BOreg. UpdateByPK and
                // the log run only when compareDCObjSame reports a difference. LastId and
                // base.ItemUpdate run in either case.
                Query BOregRev = new Query(CurrentAccess.cnPublic);
                BOregRev.LoadByPK(BOreg.iQuery_id);

                if (JALRABEXUtility.compareDCObjSame(BOregRev, BOreg) == false)
                {
                    BOreg.UpdateByPK(BOreg.iQuery_id);
                    LogAdd(BOreg, "Update");
                }

                JALRABEXDataBaseToken.releaseDataBaseToken();
                LastId = BOreg.iQuery_id;
                return base.ItemUpdate();
            }
            catch (Exception ex)
            {
                JALRABEXDataBaseToken.releaseDataBaseToken();
                JALRABEXUtility.ShowMessage(ex.Message, "ItemUpdate()");
                return false;
            }
        }

        private void LogAdd(Query BO, string sStatus)
        {
            // Status is compared in upper case, so "Insert" and "INSERT" match. For insert and
            // update, BO is reloaded so the log holds the row as stored. Any other status, such as
            // "Delete", logs BO's DataSet as it is. Entries are keyed by TableName and sQueryCode.
            if (sStatus.ToUpper() == "INSERT" || sStatus.ToUpper() == "UPDATE")
                BO.LoadByPK(BO.iQuery_id);

            JALRABEXRegLog.InsertRegLog(BO.TableName, BO.sQueryCode, BO.DataSet.Tables[0], sStatus);
        }
    }
}
