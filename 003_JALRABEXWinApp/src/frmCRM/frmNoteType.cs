/*
 * Provides a one-field registration screen for note types by overriding the hooks of the shared
 * form base. On load, FormInit creates the business object and sets the labels, and then the base
 * is configured. The field BOreg is shared by FormShow, FormMoveToDataClass, ItemInsert and
 * ItemUpdate, so the screen's values must be copied into it before an insert or update writes
 * them. Insert, update and delete each take the database token, write the row and a log entry,
 * release the token and mark the table's last-update time.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Drawing;
using JALRABEX.BusinessLayer;
using JALRABEX.Utility;

namespace JALRABEX.WinApp.frmCRM
{
    public partial class frmNoteType : JALRABEXFormBase
    {
        /// <summary>
        /// Holds the record being shown or edited. It is created in FormInit, filled by FormShow
        /// and FormMoveToDataClass, and written by ItemInsert and ItemUpdate.
        /// </summary>
        private NoteType BOreg;

        public frmNoteType()
        {
            InitializeComponent();
        }

        /// <summary>
        /// FormInit runs before InitialiseFormBase, so BOreg and the display strings already exist
        /// when the base is configured.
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
        /// Does nothing in the designer. Otherwise it puts this form's name back into the menu
        /// status text, which was emptied on load.
        /// </summary>
        private void frmCampaign_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (this.DesignMode) return;
            CurrentApp.fMenu.MenuTextStatus(this.Name);
        }

        private void FormInit()
        {
            BOreg = new NoteType(CurrentAccess.cnPublic);
            DisplayString = "Note Type Registration";
            UpdateString = "NoteType";
        }

        /// <summary>
        /// Doubles single quotes so a value can sit inside a quoted SQL literal. For example, it's
        /// becomes it''s, and null becomes an empty string.
        /// </summary>
        private static string SqlEscape(string sValue)
        {
            return sValue == null ? "" : sValue.Replace("'", "''");
        }

        protected override void LoadTransationGridList()
        {
            // The company's rows are wrapped in a subquery aliased a, so the search filter from
            // getSearchWhere and the ORDER BY work on the Id and sName aliases rather than on the
            // table's own column names.
            string sSql = "SELECT Id, sName FROM (";
            sSql = sSql + Environment.NewLine + "SELECT iNoteType_id AS Id, sNoteType AS sName FROM [jalrabexNoteType] WHERE sCompanyCode = N'" + SqlEscape(CurrentAccess.sCompanyCode) + "'";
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
        /// Empties only the controls; BOreg keeps whatever it last held.
        /// </summary>
        protected override void FormClear()
        {
            txtName.Text = "";
            ucAuditInfo.fillInfo("", "", "", "");
        }

        /// <summary>
        /// Only Normal loads the row for CurrentId. Log and Import show a not-implemented message
        /// and return false before any control is filled, and any other mode shows BOreg as it
        /// stands.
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
            txtName.Text = BOreg.sNoteType;
            ucAuditInfo.fillInfo(BOreg.dtInsert_dt, BOreg.sInsert_id, BOreg.dtLastUpdate_dt, BOreg.sLastUpdate_id);
            return true;
        }

        /// <summary>
        /// Left empty because the screen has no combo boxes, though FormShow still calls it.
        /// </summary>
        public override void fillCombobox(string sType)
        {
        }

        /// <summary>
        /// Uses a local object that shadows the field, so the record being edited is not disturbed
        /// by the lookup.
        /// </summary>
        public override bool gotoRecord(string sCode)
        {
            NoteType BOreg = new NoteType(CurrentAccess.cnPublic);
            BOreg.sNoteType = sCode;
            BOreg.WhereFilter = NoteType.WhereFilters.VALNOLIAWhereCustom;
            // This is an exact match on the name among the current company's rows, as in the list.
            // If nothing is found, true is returned and the form stays where it is.
            BOreg.VALNOLIAWhereCustom = " WHERE sCompanyCode = N'" + SqlEscape(CurrentAccess.sCompanyCode) + "' AND sNoteType = '" + SqlEscape(sCode) + "'";
            BOreg.Open(false);
            // Only the first row read is used, so a second row with the same name would never be
            // reached.
            if ((BOreg.Read())) return gotoRecord(BOreg.iNoteType_id);
            else return true;
        }

        /// <summary>
        /// A name made only of spaces counts as empty, and in that case the method returns whatever
        /// ShowMessage returns.
        /// </summary>
        protected override bool FormValidate()
        {
            if (txtName.Text.Trim() == "") return JALRABEXUtility.ShowMessage("MANDATORY");
            else return true;
        }

        /// <summary>
        /// The last-update time and user are stamped on every save but copied into the insert
        /// fields only when adding, so an edit keeps the insert stamp that FormShow loaded. The
        /// name is trimmed, matching the check in FormValidate.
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
            BOreg.sNoteType = txtName.Text.Trim();
        }

        protected override void ItemNew()
        {
            base.ItemNew();
            txtName.Focus();
        }

        /// <summary>
        /// After the base copies the entry, the audit panel is blanked because the copy has no
        /// history of its own yet.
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
        /// Nothing happens if the user answers no. A separate object loads the row before the field
        /// object deletes it, so the log gets the row's values as they were. Any exception releases
        /// the token and shows the message, and the base delete step is skipped.
        /// </summary>
        protected override void ItemDelete()
        {
            try
            {
                if (JALRABEXMessageBox.MsgboxYesNo2("Delete this " + DisplayString + "?", "Delete"))
                {
                    JALRABEXDataBaseToken.getDataBaseToken();
                    NoteType BOreg = new NoteType(CurrentAccess.cnPublic);
                    BOreg.LoadByPK(CurrentId);
                    this.BOreg.DeleteByPK(CurrentId);
                    LogAdd(BOreg, "Delete");
                    JALRABEXDataBaseToken.releaseDataBaseToken();
                    JALRABEXUtility.updateTableLastUpdate("jalrabexNoteType");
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
        /// The new row starts with concurrency id 1, and LastId is taken from BOreg after the
        /// insert. On failure the token is released, the message is shown and false is returned, so
        /// the base step does not run.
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
                JALRABEXUtility.updateTableLastUpdate("jalrabexNoteType");
                this.LastId = this.BOreg.iNoteType_id;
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
        /// The stored row is loaded and compared with BOreg. When they match, nothing is written
        /// and nothing is logged, but the table's last-update mark is still set and the base step
        /// still runs.
        /// </summary>
        protected override bool ItemUpdate()
        {
            try
            {
                JALRABEXDataBaseToken.getDataBaseToken();
                NoteType BOreg_old = new NoteType(CurrentAccess.cnPublic);
                BOreg_old.LoadByPK(this.BOreg.iNoteType_id);
                if (!JALRABEXUtility.compareDCObjSame(BOreg_old, this.BOreg))
                {
                    this.BOreg.UpdateByPK(this.BOreg.iNoteType_id);
                    LogAdd(this.BOreg, "Update");
                }
                JALRABEXDataBaseToken.releaseDataBaseToken();
                JALRABEXUtility.updateTableLastUpdate("jalrabexNoteType");
                this.LastId = this.BOreg.iNoteType_id;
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
        /// For insert and update the row is reloaded by id, so the log holds what the database
        /// stored. For delete the caller's object already holds the loaded row. The check ignores
        /// case, so Insert and INSERT both reload.
        /// </summary>
        private void LogAdd(NoteType BO, string sStatus)
        {
            if (sStatus.ToUpper() == "INSERT" | sStatus.ToUpper() == "UPDATE") BO.LoadByPK(BO.iNoteType_id);
            JALRABEXRegLog.InsertRegLog(BO.TableName, BO.sNoteType, BO.DataSet.Tables[0], sStatus);
        }
    }

    partial class frmNoteType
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
            // frmNoteType
            // 
            this.ClientSize = new System.Drawing.Size(984, 662);
            this.Name = "frmNoteType";
            this.Text = "Note Type";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmCampaign_FormClosing);
            this.Load += new System.EventHandler(this.frmCampaign_Load);
            this.tpgDetail.ResumeLayout(false);
            this.grpEntry.ResumeLayout(false);
            this.grpEntry.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
        /// <summary>
        /// These controls are created in InitializeComponent, and txtName accepts at most 50
        /// characters.
        /// </summary>
        private JALRABEX.Utility.ucAuditInfo ucAuditInfo;
        private System.Windows.Forms.GroupBox grpEntry;
        private JALRABEX.Utility.ccTextBox txtName;
        private System.Windows.Forms.Label lblName;
    }
}
