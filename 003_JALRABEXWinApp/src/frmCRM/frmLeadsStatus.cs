/*
 * Registers lead statuses for the current company, each with a name and a display order, on the
 * shared registration form base. The LeadsStatus object in BOreg is created when the form loads.
 * FormShow copies a stored row from it into the name and order boxes, and FormMoveToDataClass
 * copies them back into it before ItemInsert or ItemUpdate writes it. The order box is held to 0
 * through 999 after it validates, and the grid list shows a missing order as 0. Each write holds
 * the database token, releases it on success and in the catch, and marks the table as updated.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;

using JALRABEX.Utility;
using JALRABEX.BusinessLayer;

namespace JALRABEX.WinApp.frmCRM
{
    public class frmLeadsStatus : JALRABEXFormBase
    {
        /// <summary>
        /// Created in FormInit and then shared by FormShow, FormMoveToDataClass and the insert,
        /// update and delete methods.
        /// </summary>
        private LeadsStatus BOreg;

        public frmLeadsStatus()
        {
            InitializeComponent();
        }

        /// <summary>
        /// FormInit must run before InitialiseFormBase so that BOreg and the display and update
        /// strings are set first.
        /// </summary>
        private void frmCampaign_Load(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;

            CurrentApp.fMenu.MenuTextStatus("");

            FormInit();

            InitialiseFormBase("NameOrderReg", "", FormReportTypeEnum.None, false, false, true, false, true, "");

            this.Cursor = Cursors.Default;
        }

        private void frmCampaign_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Inside the designer the handler returns before touching CurrentApp.
            if (this.DesignMode) return;

            CurrentApp.fMenu.MenuTextStatus(this.Name);
        }


        private void FormInit()
        {
            BOreg = new LeadsStatus(CurrentAccess.cnPublic);

            DisplayString = "Leads Status Registration";

            UpdateString = "LeadsStatus";
        }

        #region Include in all Registration --------------------------------------------------------

        /// <summary>
        /// ISNULL turns a missing iLeadsOrder into 0, so such a row lists with iOrder 0. The outer
        /// query works on the aliases Id, sName and iOrder, so the getSearchWhere clause can use
        /// them.
        /// </summary>
        protected override void LoadTransationGridList()
        {
            string sSql;

            sSql = "SELECT Id, sName, iOrder FROM (";

            sSql += Environment.NewLine + "SELECT iLeadsStatus_id AS Id, sLeadsStatus AS sName, ISNULL(iLeadsOrder, 0) AS iOrder FROM [jalrabexLeadsStatus] WHERE sCompanyCode = N'" + (CurrentAccess.sCompanyCode ?? "").Replace("'", "''") + "'";

            sSql += Environment.NewLine + ") a";

            sSql += Environment.NewLine + getSearchWhere("");

            sSql += Environment.NewLine + "ORDER BY sName";

            DataTable dtb = JALRABEXUtility.getDataTable(sSql, false);

            FillGrdList(dtb);
        }

        protected override void ReportShow()
        {
            base.ReportShow();

        }

        protected override void FormClear()
        {
            //Controls Clear Info

            txtName.Text = "";

            // Audit Info
            ucAuditInfo.fillInfo("", "", "", "");
        }

        /// <summary>
        /// Normal reloads BOreg by CurrentId. Log and Import return false before any box is filled.
        /// Any other value shows BOreg unchanged, and the stored order is written back as plain
        /// digits.
        /// </summary>
        protected override Boolean FormShow(FormShowTypeEnum FormShowType)
        {
            fillCombobox("");

            switch (FormShowType)
            {
                case FormShowTypeEnum.Normal:
                    //CurrentId Variable is from Right Click from the Grid List Row (iLeadsStatus_id)
                    BOreg.LoadByPK(CurrentId);
                    break;
                case FormShowTypeEnum.Log:
                case FormShowTypeEnum.Import:
                    JALRABEXUtility.ShowMessage("NOT_IMPLEMENT", "");
                    return false;
            }

            //Sample Fields displaying information

            txtName.Text = BOreg.sLeadsStatus;
            txtOrder.Text = JALRABEXConvert.ToInt32(BOreg.iLeadsOrder).ToString();

            // Audit Info
            ucAuditInfo.fillInfo(BOreg.dtInsert_dt, BOreg.sInsert_id, BOreg.dtLastUpdate_dt, BOreg.sLastUpdate_id);

            return true;
        }

        public override void fillCombobox(string sType)
        {
        }

        /// <summary>
        /// A matching row's id goes to the id-based gotoRecord overload, and that result is
        /// returned. If names repeat, only the first row read is used.
        /// </summary>
        public override bool gotoRecord(string sCode)
        {
            LeadsStatus doc = new LeadsStatus(CurrentAccess.cnPublic);

            doc.sLeadsStatus = sCode;
            doc.WhereFilter = LeadsStatus.WhereFilters.VALNOLIAWhereCustom;
            // Only the current company's rows are searched, as in the list. Apostrophes in the name
            // and company code are doubled so each stays one string literal, e.g. O'Neil becomes
            // O''Neil.
            doc.VALNOLIAWhereCustom = " WHERE sCompanyCode = N'" + (CurrentAccess.sCompanyCode ?? "").Replace("'", "''") + "' AND sLeadsStatus = '" + (sCode ?? "").Replace("'", "''") + "'";
            doc.Open(false);

            if (doc.Read())
                return gotoRecord(doc.iLeadsStatus_id);
            else
                return true;  // Not found, do nothing
        }

        /// <summary>
        /// Only the name is required. A name made only of spaces fails, and the method returns
        /// ShowMessage's result.
        /// </summary>
        protected override Boolean FormValidate()
        {
            if (txtName.Text.Trim() == "")
                return JALRABEXUtility.ShowMessage("MANDATORY");

            return true;
        }

        /// <summary>
        /// One NowFormatted value fills both the update stamp and, when adding, the insert stamp.
        /// When editing, the insert stamp already in BOreg is kept.
        /// </summary>
        protected override void FormMoveToDataClass()
        {
            // BOreg is the Business Layer Object

            BOreg.dtLastUpdate_dt = JALRABEXDate.NowFormatted();
            BOreg.sLastUpdate_id = CurrentAccess.sUserId;
            if (FormState == FormStateEnum.Adding)
            {
                BOreg.dtInsert_dt = BOreg.dtLastUpdate_dt;
                BOreg.sInsert_id = BOreg.sLastUpdate_id;
            }

            BOreg.sCompanyCode = CurrentAccess.sCompanyCode;

            BOreg.sLeadsStatus = txtName.Text.Trim();
            BOreg.iLeadsOrder = JALRABEXConvert.ToInt32(txtOrder.Text);
        }

        protected override void ItemNew()
        {
            base.ItemNew();
            txtName.Focus();
        }

        /// <summary>
        /// Blanks the audit panel so the copied row's stamps are not shown.
        /// </summary>
        protected override void ItemCopy()
        {
            base.ItemCopy();
            txtName.Focus();

            // Audit Info
            ucAuditInfo.fillInfo("", "", "", "");
        }

        protected override void ItemEdit()
        {
            base.ItemEdit();
            txtName.Focus();
        }

        /// <summary>
        /// The row is loaded into BOregDel before DeleteByPK so that it can still be logged after
        /// it is gone. base.ItemDelete runs only after a successful delete.
        /// </summary>
        protected override void ItemDelete()
        {
            try
            {
                if (JALRABEXMessageBox.MsgboxYesNo2("Delete this " + DisplayString + "?", "Delete"))
                {
                    JALRABEXDataBaseToken.getDataBaseToken();

                    LeadsStatus BOregDel = new LeadsStatus(CurrentAccess.cnPublic);
                    BOregDel.LoadByPK(CurrentId);

                    BOreg.DeleteByPK(CurrentId);
                    LogAdd(BOregDel, "Delete");

                    JALRABEXDataBaseToken.releaseDataBaseToken();
                    JALRABEXUtility.updateTableLastUpdate("jalrabexLeadsStatus");

                    base.ItemDelete();
                }
            }
            catch (Exception ex)
            {
                JALRABEXDataBaseToken.releaseDataBaseToken();
                JALRABEXUtility.ShowMessage(ex.Message, "ItemDelete()");
            }
        }

        /// <summary>
        /// A new row starts with iConcurrency_id 1. LastId is read from BOreg after LogAdd has
        /// reloaded it. On an exception the token is released and false is returned without calling
        /// the base.
        /// </summary>
        protected override Boolean ItemInsert()
        {
            try
            {
                JALRABEXDataBaseToken.getDataBaseToken();
                BOreg.iConcurrency_id = 1;
                BOreg.Insert();

                LogAdd(BOreg, "Insert");
                JALRABEXDataBaseToken.releaseDataBaseToken();
                JALRABEXUtility.updateTableLastUpdate("jalrabexLeadsStatus");
                LastId = BOreg.iLeadsStatus_id;  // Update new inserted id
                return base.ItemInsert();
            }
            catch (Exception ex)
            {
                JALRABEXDataBaseToken.releaseDataBaseToken();
                JALRABEXUtility.ShowMessage(ex.Message, "ItemInsert()");
                return false;
            }
        }

        /// <summary>
        /// BOregCurrent holds the stored row. Only when it differs from BOreg are UpdateByPK and
        /// the log run. The table is marked updated and LastId is set either way.
        /// </summary>
        protected override Boolean ItemUpdate()
        {
            try
            {
                JALRABEXDataBaseToken.getDataBaseToken();

                LeadsStatus BOregCurrent = new LeadsStatus(CurrentAccess.cnPublic);
                BOregCurrent.LoadByPK(BOreg.iLeadsStatus_id);

                if (!JALRABEXUtility.compareDCObjSame(BOregCurrent, BOreg))
                {
                    BOreg.UpdateByPK(BOreg.iLeadsStatus_id);
                    LogAdd(BOreg, "Update");
                }

                JALRABEXDataBaseToken.releaseDataBaseToken();
                JALRABEXUtility.updateTableLastUpdate("jalrabexLeadsStatus");
                LastId = BOreg.iLeadsStatus_id;  // Used for Record located
                return base.ItemUpdate();
            }
            catch (Exception ex)
            {
                JALRABEXDataBaseToken.releaseDataBaseToken();
                JALRABEXUtility.ShowMessage(ex.Message, "ItemUpdate()");
                return false;
            }
        }

        /// <summary>
        /// Insert and Update reload the row by id, in any letter case, so that the log shows the
        /// stored values. Delete passes the copy loaded before deletion. The DataSet's first table
        /// is logged under the lead status name.
        /// </summary>
        private void LogAdd(LeadsStatus BO, string sStatus)
        {
            if (sStatus.ToUpper() == "INSERT" || sStatus.ToUpper() == "UPDATE")
                BO.LoadByPK(BO.iLeadsStatus_id);

            JALRABEXRegLog.InsertRegLog(BO.TableName, BO.sLeadsStatus, BO.DataSet.Tables[0], sStatus);
        }

        /// <summary>
        /// Keeps the order between 0 and 999, the range shown beside the box. For example, -12
        /// becomes 0, and 42 stays 42.
        /// </summary>
        private void txtOrder_Validated(object sender, EventArgs e)
        {
            int dVal = JALRABEXConvert.ToInt32(txtOrder.Text);

            if (dVal < 0)
                dVal = 0;
            else if (dVal > 999)
                dVal = 999;

            txtOrder.Text = dVal.ToString();
        }


        #endregion


        #region Windows Form Controls

        private JALRABEX.Utility.ucAuditInfo ucAuditInfo;
        private System.Windows.Forms.GroupBox grpEntry;
        private JALRABEX.Utility.ccTextBox txtName;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.Label label2;
        private JALRABEX.Utility.ccTextBox txtOrder;
        private System.Windows.Forms.Label label1;
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The SetChildIndex calls leave grpEntry at index 0 on tpgDetail. txtOrder is a
        /// three-character number box whose Validated event runs txtOrder_Validated, and txtName
        /// takes up to 50 characters.
        /// </summary>
        private void InitializeComponent()
        {
            this.ucAuditInfo = new JALRABEX.Utility.ucAuditInfo();
            this.grpEntry = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtOrder = new JALRABEX.Utility.ccTextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txtName = new JALRABEX.Utility.ccTextBox();
            this.lblName = new System.Windows.Forms.Label();
            this.tpgDetail.SuspendLayout();
            this.grpEntry.SuspendLayout();
            this.SuspendLayout();
            // 
            // tpgDetail
            // 
            this.tpgDetail.Controls.Add(this.grpEntry);
            this.tpgDetail.Controls.Add(this.ucAuditInfo);
            this.tpgDetail.Controls.SetChildIndex(this.ucAuditInfo, 0);
            this.tpgDetail.Controls.SetChildIndex(this.grpEntry, 0);
            // 
            // ucAuditInfo
            // 
            this.ucAuditInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ucAuditInfo.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ucAuditInfo.Location = new System.Drawing.Point(648, 6);
            this.ucAuditInfo.Name = "ucAuditInfo";
            this.ucAuditInfo.Size = new System.Drawing.Size(320, 100);
            this.ucAuditInfo.TabIndex = 1;
            // 
            // grpEntry
            // 
            this.grpEntry.Controls.Add(this.label2);
            this.grpEntry.Controls.Add(this.txtOrder);
            this.grpEntry.Controls.Add(this.label1);
            this.grpEntry.Controls.Add(this.txtName);
            this.grpEntry.Controls.Add(this.lblName);
            this.grpEntry.Location = new System.Drawing.Point(5, 5);
            this.grpEntry.Margin = new System.Windows.Forms.Padding(0);
            this.grpEntry.Name = "grpEntry";
            this.grpEntry.Padding = new System.Windows.Forms.Padding(0);
            this.grpEntry.Size = new System.Drawing.Size(525, 440);
            this.grpEntry.TabIndex = 0;
            this.grpEntry.TabStop = false;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(196, 50);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(110, 23);
            this.label2.TabIndex = 6;
            this.label2.Text = "(0 - 999)";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtOrder
            // 
            this.txtOrder.AcceptsTab = true;
            this.txtOrder.Location = new System.Drawing.Point(130, 50);
            this.txtOrder.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtOrder.MaxLength = 3;
            this.txtOrder.Name = "txtOrder";
            this.txtOrder.Size = new System.Drawing.Size(60, 23);
            this.txtOrder.TabIndex = 5;
            this.txtOrder.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Number;
            this.txtOrder.TextForeColor = System.Drawing.Color.Empty;
            this.txtOrder.WaterMarkForeColor = System.Drawing.Color.LightGray;
            this.txtOrder.WaterMarkText = "";
            this.txtOrder.Validated += new System.EventHandler(this.txtOrder_Validated);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(20, 50);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(110, 23);
            this.label1.TabIndex = 4;
            this.label1.Text = "Display Order";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtName
            // 
            this.txtName.AcceptsTab = true;
            this.txtName.Location = new System.Drawing.Point(130, 20);
            this.txtName.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtName.MaxLength = 50;
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(380, 23);
            this.txtName.TabIndex = 3;
            this.txtName.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Normal;
            this.txtName.TextForeColor = System.Drawing.Color.Empty;
            this.txtName.WaterMarkForeColor = System.Drawing.Color.LightGray;
            this.txtName.WaterMarkText = "";
            // 
            // lblName
            // 
            this.lblName.Location = new System.Drawing.Point(20, 20);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(110, 23);
            this.lblName.TabIndex = 2;
            this.lblName.Text = "Name";
            this.lblName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // frmLeadsStatus
            // 
            this.ClientSize = new System.Drawing.Size(984, 662);
            this.Name = "frmLeadsStatus";
            this.Text = "Leads Status";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmCampaign_FormClosing);
            this.Load += new System.EventHandler(this.frmCampaign_Load);
            this.tpgDetail.ResumeLayout(false);
            this.grpEntry.ResumeLayout(false);
            this.grpEntry.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
