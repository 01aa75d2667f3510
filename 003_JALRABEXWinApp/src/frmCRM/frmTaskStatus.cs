/*
 * Provides a one-field registration screen for task statuses by overriding the hooks of the shared
 * form base. Loading calls FormInit to create the business object and labels, and then configures
 * the base. Each of FormShow, FormMoveToDataClass, ItemInsert and ItemUpdate works on the field
 * BOreg, so the form values have to be copied into it before an insert or update. Insert, update
 * and delete each take the database token, write the row and a log entry, release the token and
 * mark the table's last-update time.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Drawing;
using JALRABEX.BusinessLayer;
using JALRABEX.Utility;

namespace JALRABEX.WinApp.frmCRM
{
    public partial class frmTaskStatus : JALRABEXFormBase
    {
        /// <summary>
        /// The record on screen. FormInit creates it, FormShow and FormMoveToDataClass fill it, and
        /// ItemInsert and ItemUpdate write it.
        /// </summary>
        private TaskStatus BOreg;

        public frmTaskStatus()
        {
            InitializeComponent();
        }

        /// <summary>
        /// InitialiseFormBase is called after FormInit, so BOreg and the display strings are set
        /// before the base is configured.
        /// </summary>
        private void frmCampaign_Load(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            CurrentApp.fMenu.MenuTextStatus("");
            FormInit();
            InitialiseFormBase("NameReg","",FormReportTypeEnum.None,false,false,true,false,true,"");
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Returns at once in the designer. At run time it restores this form's name in the menu
        /// status text that the load step cleared.
        /// </summary>
        private void frmCampaign_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (this.DesignMode) return;
            CurrentApp.fMenu.MenuTextStatus(this.Name);
        }

        private void FormInit()
        {
            BOreg = new TaskStatus(CurrentAccess.cnPublic);
            DisplayString = "Task Status Registration";
            UpdateString = "TaskStatus";
        }

        /// <summary>
        /// Doubles every single quote so the value fits inside a quoted SQL literal. For example,
        /// it's becomes it''s, and a null value gives an empty string.
        /// </summary>
        private static string SqlEscape(string sValue)
        {
            return sValue == null ? "" : sValue.Replace("'", "''");
        }

        protected override void LoadTransationGridList()
        {
            // The inner query keeps only the current company's rows and renames the columns to Id
            // and sName, so the search filter from getSearchWhere and the ordering apply to those
            // names on the outer level.
            string sSql = "SELECT Id, sName FROM (";
            sSql = sSql + Environment.NewLine + "SELECT iTaskStatus_id AS Id, sTaskStatus AS sName FROM [jalrabexTaskStatus] WHERE sCompanyCode = N'" + SqlEscape(CurrentAccess.sCompanyCode) + "'";
            sSql = sSql + Environment.NewLine + ") a";
            sSql = sSql + Environment.NewLine + getSearchWhere("");
            sSql = sSql + Environment.NewLine + "ORDER BY sName";
            DataTable dt = JALRABEXUtility.getDataTable(sSql,false);
            FillGrdList(dt);
        }

        protected override void ReportShow()
        {
            base.ReportShow();
        }

        /// <summary>
        /// Clears the name and the audit panel without changing BOreg.
        /// </summary>
        protected override void FormClear()
        {
            txtName.Text = "";
            ucAuditInfo.fillInfo("", "", "", "");
        }

        /// <summary>
        /// Only Normal loads the row for CurrentId. Log and Import show a not-implemented message
        /// and return false with the controls untouched, while any other mode displays BOreg
        /// unchanged.
        /// </summary>
        protected override bool FormShow(FormShowTypeEnum FormShowType)
        {
            fillCombobox("");
            switch (FormShowType)
            {
                case FormShowTypeEnum.Normal:
                    BOreg.LoadByPK(CurrentId);
                    break;
                case FormShowTypeEnum.Log:
                case FormShowTypeEnum.Import:
                    JALRABEXUtility.ShowMessage("NOT_IMPLEMENT", "");
                    return false;
            }
            txtName.Text = BOreg.sTaskStatus;
            ucAuditInfo.fillInfo(BOreg.dtInsert_dt, BOreg.sInsert_id, BOreg.dtLastUpdate_dt, BOreg.sLastUpdate_id);
            return true;
        }

        /// <summary>
        /// Empty because the screen has no lists to fill, though FormShow calls it each time.
        /// </summary>
        public override void fillCombobox(string sType)
        {
        }

        /// <summary>
        /// Uses a local object that hides the field, so looking up a name never changes the record
        /// being edited.
        /// </summary>
        public override bool gotoRecord(string sCode)
        {
            TaskStatus BOreg = new TaskStatus(CurrentAccess.cnPublic);
            BOreg.sTaskStatus = sCode;
            BOreg.WhereFilter = TaskStatus.WhereFilters.ISCDWhereCustom;
            // The name must match exactly among the current company's rows, as in the list. When
            // no row is found, the method still returns true without moving.
            BOreg.VALNOLIAWhereCustom = " WHERE sCompanyCode = N'" + SqlEscape(CurrentAccess.sCompanyCode) + "' AND sTaskStatus = '" + SqlEscape(sCode) + "'";
            BOreg.Open(false);
            // Only the first row read decides the target, so any later row with the same name is
            // ignored.
            if ((BOreg.Read())) return gotoRecord(BOreg.iTaskStatus_id);
            else return true;
        }

        /// <summary>
        /// The name is trimmed before the check, so spaces alone fail, and the method then returns
        /// the result of ShowMessage.
        /// </summary>
        protected override bool FormValidate()
        {
            if (txtName.Text.Trim() == "") return JALRABEXUtility.ShowMessage("MANDATORY");
            else return true;
        }

        /// <summary>
        /// Every save sets the last-update time and user. Only when adding are these copied into
        /// the insert fields, so an edit keeps the insert stamp FormShow loaded. The trimmed name
        /// matches what FormValidate checked.
        /// </summary>
        protected override void FormMoveToDataClass()
        {
            BOreg.dtLastUpdate_dt = JALRABEXDate.NowFormatted();
            BOreg.sLastUpdate_id = CurrentAccess.sUserId;
            if (FormState == FormStateEnum.Adding)
            {
                BOreg.dtInsert_dt = BOreg.dtLastUpdate_dt;
                BOreg.sInsert_id = BOreg.sLastUpdate_id;
            }
            BOreg.sCompanyCode = CurrentAccess.sCompanyCode;
            BOreg.sTaskStatus = txtName.Text.Trim();
        }

        protected override void ItemNew()
        {
            base.ItemNew();
            txtName.Focus();
        }

        /// <summary>
        /// The audit panel is blanked after the base copy, because the copied entry has not been
        /// inserted or updated yet.
        /// </summary>
        protected override void ItemCopy()
        {
            base.ItemCopy();
            txtName.Focus();
            ucAuditInfo.fillInfo("", "", "", "");
        }

        protected override void ItemEdit()
        {
            base.ItemEdit();
            txtName.Focus();
        }

        /// <summary>
        /// Answering no leaves everything as it was. The row is loaded into a second object before
        /// the field object deletes it, so the log records the values that were removed. On an
        /// exception the token is released and the message shown, and the base delete step does not
        /// run.
        /// </summary>
        protected override void ItemDelete()
        {
            try
            {
                if (JALRABEXMessageBox.MsgboxYesNo2("Delete this " + DisplayString + "?", "Delete"))
                {
                    JALRABEXDataBaseToken.getDataBaseToken();
                    TaskStatus BOreg = new TaskStatus(CurrentAccess.cnPublic);
                    BOreg.LoadByPK(CurrentId);
                    this.BOreg.DeleteByPK(CurrentId);
                    LogAdd(BOreg, "Delete");
                    JALRABEXDataBaseToken.releaseDataBaseToken();
                    JALRABEXUtility.updateTableLastUpdate("jalrabexTaskStatus");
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
        /// The new row gets concurrency id 1, and LastId is read from BOreg once the insert is
        /// done. Any failure releases the token, shows the message and returns false without
        /// calling the base step.
        /// </summary>
        protected override bool ItemInsert()
        {
            try
            {
                JALRABEXDataBaseToken.getDataBaseToken();
                this.BOreg.iConcurrency_id = 1;
                this.BOreg.Insert();
                LogAdd(this.BOreg, "Insert");
                JALRABEXDataBaseToken.releaseDataBaseToken();
                JALRABEXUtility.updateTableLastUpdate("jalrabexTaskStatus");
                this.LastId = this.BOreg.iTaskStatus_id;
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
        /// The row in the database is loaded and compared with BOreg, and the update and log happen
        /// only if they differ. Either way the last-update mark is set and the base step runs.
        /// </summary>
        protected override bool ItemUpdate()
        {
            try
            {
                JALRABEXDataBaseToken.getDataBaseToken();
                TaskStatus BOreg_old = new TaskStatus(CurrentAccess.cnPublic);
                BOreg_old.LoadByPK(this.BOreg.iTaskStatus_id);
                if (!JALRABEXUtility.compareDCObjSame(BOreg_old, this.BOreg))
                {
                    this.BOreg.UpdateByPK(this.BOreg.iTaskStatus_id);
                    LogAdd(this.BOreg, "Update");
                }
                JALRABEXDataBaseToken.releaseDataBaseToken();
                JALRABEXUtility.updateTableLastUpdate("jalrabexTaskStatus");
                this.LastId = this.BOreg.iTaskStatus_id;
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
        /// Insert and update reload the row by id so the log shows what was stored. Delete passes
        /// an object that already holds the loaded row. The status match ignores case.
        /// </summary>
        private void LogAdd(TaskStatus BO, string sStatus)
        {
            if (sStatus.ToUpper() == "INSERT" | sStatus.ToUpper() == "UPDATE") BO.LoadByPK(BO.iTaskStatus_id);
            JALRABEXRegLog.InsertRegLog(BO.TableName, BO.sTaskStatus, BO.DataSet.Tables[0], sStatus);
        }
    }

    partial class frmTaskStatus
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.ucAuditInfo = new JALRABEX.Utility.ucAuditInfo();
            this.grpEntry = new System.Windows.Forms.GroupBox();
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
            this.ucAuditInfo.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.ucAuditInfo.Location = new System.Drawing.Point(648, 6);
            this.ucAuditInfo.Name = "ucAuditInfo";
            this.ucAuditInfo.Size = new System.Drawing.Size(320, 100);
            this.ucAuditInfo.TabIndex = 1;
            // 
            // grpEntry
            // 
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
            // frmTaskStatus
            // 
            this.ClientSize = new System.Drawing.Size(984, 662);
            this.Name = "frmTaskStatus";
            this.Text = "Task Status";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmCampaign_FormClosing);
            this.Load += new System.EventHandler(this.frmCampaign_Load);
            this.tpgDetail.ResumeLayout(false);
            this.grpEntry.ResumeLayout(false);
            this.grpEntry.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
        /// <summary>
        /// These controls are created in InitializeComponent, and txtName is capped at 50
        /// characters.
        /// </summary>
        private JALRABEX.Utility.ucAuditInfo ucAuditInfo;
        private System.Windows.Forms.GroupBox grpEntry;
        private JALRABEX.Utility.ccTextBox txtName;
        private System.Windows.Forms.Label lblName;
    }
}
