/*
 * Provides a Windows Forms registration screen for rows in the jalrabexItemCat1 table, each
 * holding a code, a description and a control flag. It overrides the hooks of JALRABEXFormBase for
 * listing records, showing one, validating, copying the controls into the data object and writing.
 * The shared ItemCat1 object BOreg, created in FormInit during Load, carries the current record
 * between these hooks. Each write path takes a database token, writes to the registration log,
 * marks the table's last-update time and refreshes the cached category buffer.
 */
using System;
using System.Data;
using System.Windows.Forms;
using JALRABEX.Utility;
using JALRABEX.BusinessLayer;

namespace JALRABEX.WinApp.frmUI
{
    public class frmItemCat1Reg : JALRABEXFormBase
    {
        #region "Private variable declaration"
        /// <summary>
        /// Data object for the current record: FormShow loads into it, FormMoveToDataClass fills it
        /// from the controls, and ItemInsert and ItemUpdate write from it.
        /// </summary>
        private ItemCat1 BOreg;
        #endregion
        
        #region "Controls"
        private GroupBox grpEntry;
        private Label lblDescription;
        private ccTextBox txtDescription;
        private Label lblCode;
        private ccTextBox txtCode;
        private ucAuditInfo ucAuditInfo;
        private ccCheckBox chkControl;
        #endregion
        
        #region "Constructor & Form Events"

        public frmItemCat1Reg()
        {
            InitializeComponent();
        }
        
        private void Form_Load(object sender, System.EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            
            // FormInit runs before the base setup so that BOreg and DisplayString already exist
            // when the base form starts using them.
            FormInit();

            InitialiseFormBase("ItemCategoryReg", "rptItemGroupReg", FormReportTypeEnum.Normal, false, false, true, false, true, "");

            this.Cursor = Cursors.Default;
        }
        #endregion
        
        #region "Form Function Overrides"

        private void FormInit()
        {
            this.BOreg = new ItemCat1(CurrentAccess.cnPublic);
            this.DisplayString = "Item Category 1 Registration";
            this.UpdateString = "ICat1";
        }

        protected override void LoadTransationGridList()
        {
            // The control flag becomes 'Y' or an empty string for the grid's sCtrl column;
            // getSearchWhere output sits on its own line between FROM and ORDER BY, so it must be
            // either a full WHERE clause or empty text.
            string sSQL =
                @"SELECT iItemCat_id AS Id, sItemCatCode AS sCode, sItemCatDescription AS sDescription,
CASE WHEN isItemCatControl = 1 THEN 'Y' ELSE '' END AS sCtrl
FROM jalrabexItemCat1" + Environment.NewLine + getSearchWhere("") +
                          @"
ORDER BY sItemCatCode";

            DataTable dt = JALRABEXUtility.getDataTable(sSQL, false);
            FillGrdList(dt);
        }
        
        protected override void ReportShow()
        {
            // Only delegates to the base report handling; no extra parameters are added here.
            base.ReportShow();
        }
        
        protected override void FormClear()
        {
            this.txtCode.Text = "";
            this.txtDescription.Text = "";
            this.chkControl.Checked = false;

            // Empty strings blank all four audit fields.
            this.ucAuditInfo.fillInfo("", "", "", "");
        }
        
        /// <summary>
        /// FormShow is applied to Modify, Copy, and Log
        /// </summary>
        /// <param name="FormShowType"></param>
        protected override bool FormShow(JALRABEXFormBase.FormShowTypeEnum FormShowType)
        {
            // Normal reloads BOreg by CurrentId; Log and Import show a not-implemented message and
            // return false with the controls untouched; any other type skips the load and shows
            // whatever BOreg already holds.
            switch (FormShowType)
            {
                case FormShowTypeEnum.Normal:
                    this.BOreg.LoadByPK(this.CurrentId);
                    break;
                
                case FormShowTypeEnum.Log:
                    JALRABEXUtility.ShowMessage("NOT_IMPLEMENT", "");
                    return false;
                
                case FormShowTypeEnum.Import:
                    JALRABEXUtility.ShowMessage("NOT_IMPLEMENT", "");
                    return false;
            }

            this.txtCode.Text = this.BOreg.sItemCatCode;
            this.txtDescription.Text = this.BOreg.sItemCatDescription;
            this.chkControl.Checked = this.BOreg.isItemCatControl;

            this.ucAuditInfo.fillInfo(this.BOreg.dtInsert_dt, this.BOreg.sInsert_id, this.BOreg.dtLastUpdate_dt, this.BOreg.sLastUpdate_id);
            return true;
        }

        public override bool gotoRecord(string sCode)
        {
            // Finds the id for a code through a code filter, then hands off to the id overload of
            // gotoRecord; when no row matches, it returns true without moving.
            ItemCat1 BORequest = new ItemCat1(CurrentAccess.cnPublic);
            BORequest.sItemCatCode = sCode;

            BORequest.WhereFilter = ItemCat1.WhereFilters.sItemCatCode;
            BORequest.Open(false);
            if (BORequest.Read())
                return this.gotoRecord(BORequest.iItemCat_id);
            else
                return true;
        }

        /// <summary>
        /// The code is required. When adding, it must also not already exist in jalrabexItemCat1.
        /// In edit mode the code box is disabled, so the code cannot change.
        /// </summary>
        protected override bool FormValidate()
        {
            //perform validation
            if (this.txtCode.Text == "")
                return JALRABEXUtility.ShowMessage("MANDATORY");

            //try finding dupplicate record when adding
            if (FormState == JALRABEXFormBase.FormStateEnum.Adding)
            {
                // Quotes in the code are doubled before being placed in the raw WHERE text, so O'K
                // is searched as 'O''K'; any row returned means the code is taken.
                ItemCat1 BOFind = new ItemCat1(CurrentAccess.cnPublic);
                BOFind.WhereFilter = ItemCat1.WhereFilters.VALNOLIAWhereCustom;
                BOFind.VALNOLIAWhereCustom = " WHERE sItemCatCode = '" + txtCode.Text.Trim().Replace("'", "''") + "'";
                BOFind.Open(false);
                if (BOFind.Read())
                    return JALRABEXUtility.ShowMessage("Violation of UNIQUE KEY constraint");
            }

            //success
            return true;
        }

        /// <summary>
        /// put Form Data to the back end data class
        /// </summary>
        protected override void FormMoveToDataClass()
        {
            // Insert stamps are set only when adding, while last-update stamps are refreshed on
            // every save.
            if (FormState == JALRABEXFormBase.FormStateEnum.Adding)
            {
                this.BOreg.dtInsert_dt = JALRABEXDate.NowFormatted();
                this.BOreg.sInsert_id = CurrentAccess.sUserId;
            }

            this.BOreg.sItemCatCode = this.txtCode.Text;
            this.BOreg.sItemCatDescription = this.txtDescription.Text;
            this.BOreg.isItemCatControl = this.chkControl.Checked;
            this.BOreg.dtLastUpdate_dt = JALRABEXDate.NowFormatted();
            this.BOreg.sLastUpdate_id = CurrentAccess.sUserId;
        }
        #endregion
        
        #region "Item Action Override"
        protected override void ItemNew()
        {
            base.ItemNew();
            // Re-enables the code box, because ItemEdit disables it.
            this.txtCode.Enabled = true;
            this.txtCode.Focus();
        }
        
        protected override void ItemCopy()
        {
            base.ItemCopy();
            this.txtCode.Enabled = true;

            // Blanks the audit panel so the copy does not show the insert and update stamps of its
            // source record.
            this.ucAuditInfo.fillInfo("", "", "", "");

            this.txtCode.Focus();
        }
        
        protected override void ItemEdit()
        {
            base.ItemEdit();
            //disabled primary key editing
            this.txtCode.Enabled = false;
            // Focus goes to the description, the first field that can still change in edit mode.
            this.txtDescription.Focus();
        }

        protected override void ItemDelete()
        {
            try
            {
                // The delete goes through BOreg, but a separate object is loaded first so the log
                // receives the row as it was before deletion.
                if (JALRABEXMessageBox.MsgboxYesNo2("Delete this " + this.DisplayString + "?", "Delete"))
                {
                    //enter data base timing control
                    JALRABEXDataBaseToken.getDataBaseToken();

                    ItemCat1 BO = new ItemCat1(CurrentAccess.cnPublic);
                    BO.LoadByPK(this.CurrentId);
                    this.BOreg.DeleteByPK(this.CurrentId);

                    LogAdd(BO, "Delete");

                    //release database control
                    JALRABEXDataBaseToken.releaseDataBaseToken();
                    //update database update time flag
                    JALRABEXUtility.updateTableLastUpdate("jalrabexItemCat1");

                    // Refreshed only after the token is released and the table time is updated, so
                    // the in-memory category list reflects the change.
                    CurrentAccess.buffer.bfItemCategory1.Refresh();
                    base.ItemDelete();
                }
            }
            catch (Exception ex)
            {
                // Releases the token here too, so that a failed delete does not leave it held.
                JALRABEXDataBaseToken.releaseDataBaseToken();
                JALRABEXUtility.ShowMessage(ex.Message, "ItemDelete()");
            }
        }

        protected override bool ItemInsert()
        {
            try
            {
                //enter data base timing control
                JALRABEXDataBaseToken.getDataBaseToken();

                // New records start with a concurrency id of 1.
                this.BOreg.iConcurrency_id = 1;
                this.BOreg.Insert();

                // LogAdd reloads BOreg by iItemCat_id, so Insert must have set that id on BOreg
                // before this call.
                LogAdd(this.BOreg, "Insert");

                //release database control
                JALRABEXDataBaseToken.releaseDataBaseToken();
                //update database update time flag
                JALRABEXUtility.updateTableLastUpdate("jalrabexItemCat1");

                CurrentAccess.buffer.bfItemCategory1.Refresh();

                this.LastId = this.BOreg.iItemCat_id;
                return base.ItemInsert();
            }
            catch (Exception ex)
            {
                //release database control
                JALRABEXDataBaseToken.releaseDataBaseToken();
                JALRABEXUtility.ShowMessage(ex.Message, "ItemInsert()");
                return false;
            }
        }

        protected override bool ItemUpdate()
        {
            try
            {
                //enter data base timing control
                JALRABEXDataBaseToken.getDataBaseToken();

                // A fresh copy from the database is compared with BOreg; UpdateByPK and the log
                // entry happen only when they differ, but the table time and the buffer are
                // refreshed in both cases.
                ItemCat1 oldBO = new ItemCat1(CurrentAccess.cnPublic);
                oldBO.LoadByPK(this.BOreg.iItemCat_id);

                if (!JALRABEXUtility.compareDCObjSame(oldBO, this.BOreg))
                {
                    this.BOreg.UpdateByPK(this.BOreg.iItemCat_id);
                    LogAdd(this.BOreg, "Update");
                }

                //release database control
                JALRABEXDataBaseToken.releaseDataBaseToken();
                //update database update time flag
                JALRABEXUtility.updateTableLastUpdate("jalrabexItemCat1");

                CurrentAccess.buffer.bfItemCategory1.Refresh();

                this.LastId = this.BOreg.iItemCat_id;
                return base.ItemUpdate();
            }
            catch (Exception ex)
            {
                //release database control
                JALRABEXDataBaseToken.releaseDataBaseToken();
                JALRABEXUtility.ShowMessage(ex.Message, "ItemUpdate()");
                return false;
            }
        }

        /// <summary>
        /// For insert and update, compared without regard to case, the object is reloaded so the
        /// log stores the row as saved; for delete it uses the copy loaded before the delete. The
        /// first table of its DataSet is passed along with the table name and code.
        /// </summary>
        private void LogAdd(ItemCat1 BO, string sStatus)
        {
            if (sStatus.ToUpper() == "INSERT" || sStatus.ToUpper() == "UPDATE")
                BO.LoadByPK(BO.iItemCat_id);

            JALRABEXRegLog.InsertRegLog(BO.TableName, BO.sItemCatCode, BO.DataSet.Tables[0], sStatus);
        }
        #endregion

        #region "Clean up"
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container, when present, only on an explicit dispose, then
            // lets the base release its resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
        
        #region "Windows Form Designer generated code"
        private System.ComponentModel.IContainer components = null;
        
        /// <summary>
        /// Designer layout: the code box forces upper case and allows 20 characters, the
        /// description allows 1000, and Form_Load is attached to the Load event here.
        /// </summary>
        private void InitializeComponent()
        {
            this.grpEntry = new System.Windows.Forms.GroupBox();
            this.chkControl = new JALRABEX.Utility.ccCheckBox();
            this.lblDescription = new System.Windows.Forms.Label();
            this.txtDescription = new JALRABEX.Utility.ccTextBox();
            this.lblCode = new System.Windows.Forms.Label();
            this.txtCode = new JALRABEX.Utility.ccTextBox();
            this.ucAuditInfo = new JALRABEX.Utility.ucAuditInfo();
            this.tpgDetail.SuspendLayout();
            this.grpEntry.SuspendLayout();
            this.SuspendLayout();
            // 
            // tpgDetail
            // 
            this.tpgDetail.Controls.Add(this.ucAuditInfo);
            this.tpgDetail.Controls.Add(this.grpEntry);
            this.tpgDetail.Location = new System.Drawing.Point(4, 28);
            this.tpgDetail.Size = new System.Drawing.Size(984, 715);
            this.tpgDetail.Controls.SetChildIndex(this.grpEntry, 0);
            this.tpgDetail.Controls.SetChildIndex(this.ucAuditInfo, 0);
            // 
            // grpEntry
            // 
            this.grpEntry.Controls.Add(this.chkControl);
            this.grpEntry.Controls.Add(this.lblDescription);
            this.grpEntry.Controls.Add(this.txtDescription);
            this.grpEntry.Controls.Add(this.lblCode);
            this.grpEntry.Controls.Add(this.txtCode);
            this.grpEntry.Location = new System.Drawing.Point(5, 5);
            this.grpEntry.Margin = new System.Windows.Forms.Padding(0);
            this.grpEntry.Name = "grpEntry";
            this.grpEntry.Padding = new System.Windows.Forms.Padding(0);
            this.grpEntry.Size = new System.Drawing.Size(626, 508);
            this.grpEntry.TabIndex = 0;
            this.grpEntry.TabStop = false;
            // 
            // chkControl
            // 
            this.chkControl.AutoSize = true;
            this.chkControl.Location = new System.Drawing.Point(150, 97);
            this.chkControl.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chkControl.Name = "chkControl";
            this.chkControl.Size = new System.Drawing.Size(85, 20);
            this.chkControl.TabIndex = 23;
            this.chkControl.Text = "Controlled";
            this.chkControl.UseVisualStyleBackColor = true;
            // 
            // lblDescription
            // 
            this.lblDescription.Location = new System.Drawing.Point(20, 60);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new System.Drawing.Size(100, 16);
            this.lblDescription.TabIndex = 11;
            this.lblDescription.Text = "Description";
            // 
            // txtDescription
            // 
            this.txtDescription.Location = new System.Drawing.Point(150, 57);
            this.txtDescription.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtDescription.MaxLength = 1000;
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.Size = new System.Drawing.Size(458, 23);
            this.txtDescription.TabIndex = 1;
            this.txtDescription.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Normal;
            // 
            // lblCode
            // 
            this.lblCode.Location = new System.Drawing.Point(20, 20);
            this.lblCode.Name = "lblCode";
            this.lblCode.Size = new System.Drawing.Size(100, 16);
            this.lblCode.TabIndex = 10;
            this.lblCode.Text = "Code";
            // 
            // txtCode
            // 
            this.txtCode.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtCode.Location = new System.Drawing.Point(150, 17);
            this.txtCode.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtCode.MaxLength = 20;
            this.txtCode.Name = "txtCode";
            this.txtCode.Size = new System.Drawing.Size(250, 23);
            this.txtCode.TabIndex = 0;
            this.txtCode.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Code;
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
            // frmItemCat1Reg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(984, 662);
            this.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.Name = "frmItemCat1Reg";
            this.Text = "Item Category 1 Registration";
            this.Load += new System.EventHandler(this.Form_Load);
            this.tpgDetail.ResumeLayout(false);
            this.grpEntry.ResumeLayout(false);
            this.grpEntry.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
