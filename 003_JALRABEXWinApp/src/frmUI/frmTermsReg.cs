/*
 * Registration form for Terms records, each a header and a text body. LoadTransationGridList fills
 * the list grid from jalrabexTerms, and FormShow copies the selected row from the shared BOreg
 * object into the text boxes. FormMoveToDataClass writes the boxes back into BOreg, and ItemInsert
 * or ItemUpdate saves it. Every save or delete runs between getDataBaseToken and
 * releaseDataBaseToken. It is then logged through LogAdd, after which the table's last-update mark
 * and the cached Terms buffer are refreshed.
 */
using System;
using System.Windows.Forms;
using System.Data;

using JALRABEX.Utility;
using JALRABEX.BusinessLayer;

namespace JALRABEX.WinApp.frmUI
{
    public class frmTermsReg : JALRABEXFormBase
    {
        #region Windows Form Designer generated code

        private System.ComponentModel.IContainer components = null;

        private GroupBox grpEntry;
        private Label lblContent;
        private ccTextBox txtContent;
        private Label lblHeader;
        private ccTextBox txtHeader;
        private ucAuditInfo ucAuditInfo;
        #endregion
        /// <summary>
        /// Shared record for the form: FormShow and ReportShow load it, FormMoveToDataClass fills
        /// it from the controls, and ItemInsert, ItemUpdate and ItemDelete persist it.
        /// </summary>
        private JALRABEX.BusinessLayer.Terms BOreg;

        #region Initialisation

        public frmTermsReg()
        {
            InitializeComponent();
        }

        private void Form_Load(object sender, System.EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            // FormInit runs first, so BOreg and the display strings already exist when
            // InitialiseFormBase runs.
            FormInit();
            InitialiseFormBase("TermsReg", "rptTermsReg", FormReportTypeEnum.Normal, false, false, true, false, true, "");
            this.Cursor = System.Windows.Forms.Cursors.Default;
        }

        #endregion

        #region Form Function
        private void FormInit()
        {
            this.BOreg = new JALRABEX.BusinessLayer.Terms(CurrentAccess.cnPublic);
            this.DisplayString = "Terms & Conditions Registration";
            this.UpdateString = "Terms";
        }

        protected override void LoadTransationGridList()
        {
            string sSQL = @"SELECT 
		                        iTerms_id      AS Id,
		                        sTermsHeader    AS sTerms
	                        FROM jalrabexTerms";
            // The search filter goes between FROM and ORDER BY; the Id and sTerms aliases are the
            // columns the list grid receives.
            sSQL += Environment.NewLine + getSearchWhere("");
            sSQL += Environment.NewLine + @"ORDER BY sTermsHeader";

            DataTable gridTable = JALRABEXUtility.getDataTable(sSQL, false);
            this.FillGrdList(gridTable);
        }

        protected override void ReportShow()
        {
            base.ReportShow();
            // The report is built only for a preview of a selected record; a CurrentId of 0 skips
            // it.
            if (!isReportPreview()) return;

            if (CurrentId == 0) return;

            // Reloads BOreg from the database, so the report shows stored values rather than
            // unsaved edits.
            this.BOreg.LoadByPK(CurrentId);

            LoadReportViewer(BOreg.DataSet, "rptTermsReg_jalrabexTerms");
        }

        protected override void FormClear()
        {
            this.txtHeader.Text = "";
            this.txtContent.Text = "";
            this.ucAuditInfo.fillInfo("", "", "", "");
        }

        protected override bool FormShow(FormShowTypeEnum FormShowType)
        {
            switch (FormShowType)
            {
                case FormShowTypeEnum.Normal:
                    // Only the Normal case reads the database; any other value outside these cases
                    // falls through and displays whatever BOreg already holds.
                    this.BOreg.LoadByPK(CurrentId);
                    break;
                case FormShowTypeEnum.Log:
                    // Log and Import views stop here with false and leave the controls untouched.
                    JALRABEXUtility.ShowMessage("NOT_IMPLEMENT", "");
                    return false;
                case FormShowTypeEnum.Import:
                    JALRABEXUtility.ShowMessage("NOT_IMPLEMENT", "");
                    return false;
            }

            this.txtHeader.Text = BOreg.sTermsHeader;
            this.txtContent.Text = BOreg.sTermsText;
            this.ucAuditInfo.fillInfo(BOreg.dtInsert_dt, BOreg.sInsert_id, BOreg.dtLastUpdate_dt, BOreg.sLastUpdate_id);

            return true;
        }

        public override bool gotoRecord(string sCode)
        {
            // Looks the record up by its header text using a separate object, so BOreg is not
            // disturbed; with no match it returns true without moving.
            JALRABEX.BusinessLayer.Terms BO = new JALRABEX.BusinessLayer.Terms(CurrentAccess.cnPublic);
            BO.sTermsHeader = sCode;
            BO.WhereFilter = JALRABEX.BusinessLayer.Terms.WhereFilters.sTermsHeader;
            BO.Open(false);
            if (BO.Read())
                return gotoRecord(BO.iTerms_id);
            else
                return true;
        }

        /// <summary>
        /// If either box is empty, the result is whatever ShowMessage returns for the MANDATORY
        /// message.
        /// </summary>
        protected override bool FormValidate()
        {
            //Check Mandatory Field
            if (this.txtHeader.Text == "" || this.txtContent.Text == "")
                return JALRABEXUtility.ShowMessage("MANDATORY");
            return true;
        }

        protected override void FormMoveToDataClass()
        {
            //Audit Trail
            if (this.FormState == FormStateEnum.Adding)
            {
                // Insert stamps are set only when adding; on edit BOreg keeps the stamps loaded by
                // FormShow.
                this.BOreg.dtInsert_dt = JALRABEXDate.NowFormatted();
                this.BOreg.sInsert_id = CurrentAccess.sUserId;
            }

            //Main data
            this.BOreg.sTermsHeader = this.txtHeader.Text;
            this.BOreg.sTermsText = this.txtContent.Text;
            // The last-update stamp and user are set on every save, both for adding and editing.
            this.BOreg.dtLastUpdate_dt = JALRABEXDate.NowFormatted();
            this.BOreg.sLastUpdate_id = CurrentAccess.sUserId;
        }

        protected override void ItemNew()
        {
            base.ItemNew();
            this.txtHeader.Focus();
        }

        protected override void ItemCopy()
        {
            base.ItemCopy();
            // A copy keeps the content but clears the header and audit info, so the new record
            // needs its own header.
            this.txtHeader.Text = "";
            this.ucAuditInfo.fillInfo("", "", "", "");
            this.txtHeader.Focus();
        }

        protected override void ItemEdit()
        {
            base.ItemEdit();
            this.txtHeader.Focus();
        }

        protected override void ItemDelete()
        {
            try
            {
                if (JALRABEXMessageBox.MsgboxYesNo2("Delete this " + this.DisplayString + "?", "Delete"))
                {
                    JALRABEXDataBaseToken.getDataBaseToken();
                    // The row is loaded into a separate object before deletion, so LogAdd still
                    // has the deleted data to record.
                    JALRABEX.BusinessLayer.Terms BO = new JALRABEX.BusinessLayer.Terms(CurrentAccess.cnPublic);
                    BO.LoadByPK(this.CurrentId);
                    BOreg.DeleteByPK(this.CurrentId);
                    LogAdd(BO, "Delete");
                    JALRABEXDataBaseToken.releaseDataBaseToken();
                    JALRABEXUtility.updateTableLastUpdate("jalrabexTerms");
                    CurrentAccess.buffer.bfTerms.Refresh();
                    base.ItemDelete();
                }
            }
            catch (Exception ex)
            {
                // The token is released on failure too, so a failed delete does not leave it held.
                JALRABEXDataBaseToken.releaseDataBaseToken();
                JALRABEXUtility.ShowMessage(ex.Message, "ItemDelete()");
            }
        }

        protected override bool ItemInsert()
        {
            try
            {
                JALRABEXDataBaseToken.getDataBaseToken();
                // New rows start with concurrency id 1.
                this.BOreg.iConcurrency_id = 1;
                this.BOreg.Insert();

                LogAdd(BOreg, "Insert");
                JALRABEXDataBaseToken.releaseDataBaseToken();
                JALRABEXUtility.updateTableLastUpdate("jalrabexTerms");
                CurrentAccess.buffer.bfTerms.Refresh();
                // LastId receives the id of the saved row, for the base insert step.
                LastId = this.BOreg.iTerms_id;
                if (!base.ItemInsert())
                    return false;
                return true;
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
                JALRABEX.BusinessLayer.Terms BOorig = new JALRABEX.BusinessLayer.Terms(CurrentAccess.cnPublic);
                BOorig.LoadByPK(this.BOreg.iTerms_id);
                // The stored row is compared with the edited one; only a difference causes a write
                // and a log entry.
                if (!JALRABEXUtility.compareDCObjSame(BOorig, this.BOreg))
                {
                    this.BOreg.UpdateByPK(this.BOreg.iTerms_id);
                    LogAdd(BOreg, "Update");
                }

                JALRABEXDataBaseToken.releaseDataBaseToken();
                // The table mark and buffer are refreshed even when nothing was written.
                JALRABEXUtility.updateTableLastUpdate("jalrabexTerms");
                CurrentAccess.buffer.bfTerms.Refresh();
                LastId = this.BOreg.iTerms_id;
                if (!base.ItemUpdate())
                    return false;
                return true;
            }
            catch (Exception ex)
            {
                // On failure the token is released, the error is shown, and false stops the base
                // update step.
                JALRABEXDataBaseToken.releaseDataBaseToken();
                JALRABEXUtility.ShowMessage(ex.Message, "ItemUpdate()");
                return false;
            }
        }


        private void LogAdd(JALRABEX.BusinessLayer.Terms BO, string sStatus)
        {
            // The comparison ignores case, so "Insert" and "Update" trigger a reload by id and the
            // log shows the row as stored; a delete logs the object as passed in.
            if (sStatus.ToUpper() == "INSERT" || sStatus.ToUpper() == "UPDATE")
                BO.LoadByPK(BO.iTerms_id);
            // The log entry takes the table name, the header as key, the first table of the
            // object's DataSet and the status text.
            JALRABEXRegLog.InsertRegLog(BO.TableName, BO.sTermsHeader, BO.DataSet.Tables[0], sStatus);
        }


        #endregion
        #region Dispose

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Designer components are disposed only when called with disposing true; the base form
            // always gets the call.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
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
            this.grpEntry = new System.Windows.Forms.GroupBox();
            this.lblContent = new System.Windows.Forms.Label();
            this.txtContent = new JALRABEX.Utility.ccTextBox();
            this.lblHeader = new System.Windows.Forms.Label();
            this.txtHeader = new JALRABEX.Utility.ccTextBox();
            this.ucAuditInfo = new JALRABEX.Utility.ucAuditInfo();
            this.tpgDetail.SuspendLayout();
            this.grpEntry.SuspendLayout();
            this.SuspendLayout();
            // 
            // tpgDetail
            // 
            this.tpgDetail.Controls.Add(this.ucAuditInfo);
            this.tpgDetail.Controls.Add(this.grpEntry);
            this.tpgDetail.Controls.SetChildIndex(this.grpEntry, 0);
            this.tpgDetail.Controls.SetChildIndex(this.ucAuditInfo, 0);
            // 
            // grpEntry
            // 
            this.grpEntry.Controls.Add(this.lblContent);
            this.grpEntry.Controls.Add(this.txtContent);
            this.grpEntry.Controls.Add(this.lblHeader);
            this.grpEntry.Controls.Add(this.txtHeader);
            this.grpEntry.Location = new System.Drawing.Point(5, 5);
            this.grpEntry.Margin = new System.Windows.Forms.Padding(0);
            this.grpEntry.Name = "grpEntry";
            this.grpEntry.Padding = new System.Windows.Forms.Padding(0);
            this.grpEntry.Size = new System.Drawing.Size(500, 277);
            this.grpEntry.TabIndex = 0;
            this.grpEntry.TabStop = false;
            // 
            // lblContent
            // 
            this.lblContent.Location = new System.Drawing.Point(20, 60);
            this.lblContent.Name = "lblContent";
            this.lblContent.Size = new System.Drawing.Size(60, 16);
            this.lblContent.TabIndex = 3;
            this.lblContent.Text = "Content";
            // 
            // txtContent
            // 
            this.txtContent.Location = new System.Drawing.Point(80, 57);
            this.txtContent.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtContent.Multiline = true;
            this.txtContent.Name = "txtContent";
            this.txtContent.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtContent.Size = new System.Drawing.Size(400, 200);
            this.txtContent.TabIndex = 1;
            this.txtContent.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Normal;
            // 
            // lblHeader
            // 
            this.lblHeader.Location = new System.Drawing.Point(20, 20);
            this.lblHeader.Name = "lblHeader";
            this.lblHeader.Size = new System.Drawing.Size(60, 16);
            this.lblHeader.TabIndex = 2;
            this.lblHeader.Text = "Header";
            // 
            // txtHeader
            // 
            this.txtHeader.AcceptsTab = true;
            this.txtHeader.Location = new System.Drawing.Point(80, 17);
            this.txtHeader.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtHeader.MaxLength = 20;
            this.txtHeader.Name = "txtHeader";
            this.txtHeader.Size = new System.Drawing.Size(200, 23);
            this.txtHeader.TabIndex = 0;
            this.txtHeader.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Normal;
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
            // frmTermsReg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(984, 662);
            this.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.Name = "frmTermsReg";
            this.Text = "Terms & Conditions Registration";
            this.Load += new System.EventHandler(this.Form_Load);
            this.tpgDetail.ResumeLayout(false);
            this.grpEntry.ResumeLayout(false);
            this.grpEntry.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
        #endregion
    }
}
