/*
 * Runs the budget group registration screen: a list of the current company's budget groups plus a
 * detail page for one group's code and description. It builds on JALRABEXFormBase, which calls the
 * overridden hooks here to fill the list, show a record, clear, validate and copy fields into the
 * shared BudgetGrp object BOreg. Each write (insert, update, delete) follows the same order: take
 * the database token, write, log through LogAdd, release the token. The token is also released
 * when an exception is caught.
 */
using JALRABEX.BusinessLayer;
using JALRABEX.Utility;
using System;
using System.Data;
using System.Windows.Forms;

namespace JALRABEX.WinApp.frmUI
{
    public class frmBudgetGrpReg : JALRABEXFormBase
    {
        /// <summary>
        /// The one business object behind the detail page. FormShow loads it by CurrentId,
        /// FormMoveToDataClass fills it from the text boxes, and ItemInsert and ItemUpdate write
        /// it.
        /// </summary>
        private BudgetGrp BOreg;
        private GroupBox grpEntry;
        private Label lblEmployeeName;
        private ccTextBox txtDescription;
        private Label lblEmployeeCode;
        private ccTextBox txtCode;
        private ucAuditInfo ucAuditInfo;
        private System.ComponentModel.IContainer components = null;

        #region "Initialization"

        public frmBudgetGrpReg()
        {
            InitializeComponent();
        }

        private void Form_Load(object sender, System.EventArgs e)
        {
            // Without the enhanced licence flag the user is told and Close is queued through
            // BeginInvoke, so it runs after this handler returns. The rest of Form_Load still runs
            // in the meantime.
            if (!JALRABEXLicenseClient.LicenseData.isEnhancedVersion)
            {
                MessageBox.Show("This is Enhanced Version module.");
                this.BeginInvoke((MethodInvoker)delegate { Close(); });
            }

            this.Cursor = Cursors.WaitCursor;

            FormInit();
            InitialiseFormBase("SetupRegDescription", "", FormReportTypeEnum.None, false, false, true, false, true);

            this.Cursor = Cursors.Default;
        }

        private void FormInit()
        {
            // DisplayString is reused in the delete confirmation text.
            BOreg = new BudgetGrp(CurrentAccess.cnPublic);
            DisplayString = "Budget Group Registration";
            UpdateString = "BudgetGrp";
        }

        #endregion

        #region "FormFunction"

        #region FormShow

        protected override void LoadTransationGridList()
        {
            String sSql = "SELECT Id, sCode, sDescription FROM (";
            // Columns are renamed to Id, sCode and sDescription inside a derived table, so the
            // search clause appended after it can only refer to those outer names. Single quotes
            // in the company code are doubled (A'B becomes A''B), and a null code becomes an empty
            // string.
            sSql += Environment.NewLine + "SELECT iBudgetGrp_id AS Id, sBudgetCode AS sCode, sBudgetDescription AS sDescription FROM jalrabexBudgetGrp WHERE sCompanyCode = '" + (CurrentAccess.sCompanyCode ?? "").Replace("'", "''") + "'";
            sSql += Environment.NewLine + ") a";
            sSql += Environment.NewLine + getSearchWhere("");
            sSql += Environment.NewLine + "ORDER BY sCode";
            DataTable dtblMain = JALRABEXUtility.getDataTable(sSql, false);

            FillGrdList(dtblMain);
        }

        protected override void ReportShow()
        {
            base.ReportShow();
        }

        #endregion

        #region FormClear, FormShow, FormValidate, FormMoveToDataClass

        protected override void FormClear()
        {
            txtCode.Text = "";
            txtDescription.Text = "";
            ucAuditInfo.fillInfo("", "", "", "");
        }

        protected override bool FormShow(FormShowTypeEnum FormShowType)
        {
            // Only Normal loads a record. Log and Import show a message and return false, so
            // nothing is displayed. Any other value skips loading and shows whatever BOreg already
            // holds.
            switch (FormShowType)
            {
                case FormShowTypeEnum.Normal:
                    BOreg.LoadByPK(CurrentId);
                    break;

                case FormShowTypeEnum.Log:
                    JALRABEXUtility.ShowMessage("NOT_IMPLEMENT");
                    return false;

                case FormShowTypeEnum.Import:
                    JALRABEXUtility.ShowMessage("NOT_IMPLEMENT");
                    return false;
            }

            txtCode.Text = BOreg.sBudgetCode;
            txtDescription.Text = BOreg.sBudgetDescription;
            ucAuditInfo.fillInfo(BOreg.dtInsert_dt, BOreg.sInsert_id, BOreg.dtLastUpdate_dt, BOreg.sLastUpdate_id);

            return true;
        }

        protected override bool FormValidate()
        {
            // Both fields are required. Text made only of spaces still passes. The return value
            // comes from ShowMessage.
            if (txtCode.Text == "" || txtDescription.Text == "")
                return JALRABEXUtility.ShowMessage("MANDATORY");

            return true;
        }

        protected override void FormMoveToDataClass()
        {
            // Creator and insert time are set only when adding, so edits keep the original
            // creator. Company and last-update fields are set on every save.
            if (FormState == FormStateEnum.Adding)
            {
                BOreg.dtInsert_dt = JALRABEXDate.NowFormatted();
                BOreg.sInsert_id = CurrentAccess.sUserId;
            }
            BOreg.sCompanyCode = CurrentAccess.sCompanyCode;

            BOreg.sBudgetCode = txtCode.Text;
            BOreg.sBudgetDescription = txtDescription.Text;
            BOreg.dtLastUpdate_dt = JALRABEXDate.NowFormatted();
            BOreg.sLastUpdate_id = CurrentAccess.sUserId;
        }

        #endregion

        #region ItemFunction
        protected override void ItemNew()
        {
            base.ItemNew();
            txtCode.Enabled = true;
            txtCode.Focus();
        }

        protected override void ItemCopy()
        {
            base.ItemCopy();
            // Copy re-enables the code box so a different code can be entered, and it blanks the
            // audit panel because the copy is not yet stored.
            txtCode.Enabled = true;
            ucAuditInfo.fillInfo("", "", "", "");
            txtCode.Focus();
        }

        protected override void ItemEdit()
        {
            base.ItemEdit();
            // The code is locked while editing. The update is keyed by iBudgetGrp_id, not by the
            // code.
            txtCode.Enabled = false;
            txtCode.Focus();
        }


        protected override void ItemDelete()
        {
            try
            {
                if (JALRABEXMessageBox.MsgboxYesNo2("Delete this " + DisplayString + "?", "Delete"))
                {
                    JALRABEXDataBaseToken.getDataBaseToken();

                    // The row is loaded into a separate object before deletion, so the log can
                    // still record its values after it is gone.
                    BudgetGrp boBudgetGrp = new BudgetGrp(CurrentAccess.cnPublic);
                    boBudgetGrp.LoadByPK(CurrentId);

                    BOreg.DeleteByPK(CurrentId);
                    LogAdd(boBudgetGrp, "Delete");

                    JALRABEXDataBaseToken.releaseDataBaseToken();

                    // Reached only when the delete and the log both succeed. A failure goes to the
                    // catch, which releases the token and shows the error.
                    base.ItemDelete();
                }
            }
            catch (Exception ex)
            {
                JALRABEXDataBaseToken.releaseDataBaseToken();
                JALRABEXUtility.ShowMessage(ex.Message, "ItemDelete()");
            }
        }

        protected override bool ItemInsert()
        {
            try
            {
                JALRABEXDataBaseToken.getDataBaseToken();
                BOreg.iConcurrency_id = 1;
                BOreg.Insert();

                LogAdd(this.BOreg, "Insert");

                JALRABEXDataBaseToken.releaseDataBaseToken();

                // Insert fills iBudgetGrp_id, and that value is handed to the base through LastId.
                LastId = BOreg.iBudgetGrp_id;
                return base.ItemInsert();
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

                // A fresh copy of the stored row is compared with BOreg. If they match, no update
                // or log entry is written, but base.ItemUpdate still runs.
                BudgetGrp boBudgetGrp = new BudgetGrp(CurrentAccess.cnPublic);
                boBudgetGrp.LoadByPK(BOreg.iBudgetGrp_id);

                if (!JALRABEXUtility.compareDCObjSame(boBudgetGrp, BOreg))
                {
                    BOreg.UpdateByPK(BOreg.iBudgetGrp_id);
                    LogAdd(this.BOreg, "Update");
                }

                JALRABEXDataBaseToken.releaseDataBaseToken();

                LastId = BOreg.iBudgetGrp_id;
                return base.ItemUpdate();
            }
            catch (Exception ex)
            {
                JALRABEXDataBaseToken.releaseDataBaseToken();
                JALRABEXUtility.ShowMessage(ex.Message, "ItemUpdate()");
                return false;
            }
        }

        #endregion
        #endregion

        #region "Log"
        private void LogAdd(BudgetGrp BO, String sStatus)
        {
            // The match ignores case ("Insert" becomes "INSERT"). For inserts and updates the
            // object is reloaded so the log holds what was stored. A delete cannot reload, which
            // is why ItemDelete passes an object loaded beforehand. The log entry gets the table
            // name, the budget code and the first table of the object's DataSet.
            if (sStatus.ToUpper() == "INSERT" || sStatus.ToUpper() == "UPDATE")
            {
                BO.LoadByPK(BO.iBudgetGrp_id);
            }
            JALRABEXRegLog.InsertRegLog(BO.TableName, BO.sBudgetCode, BO.DataSet.Tables[0], sStatus);
        }
        #endregion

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
        /// The code box forces upper case and allows 20 characters, the description 100. Both sit
        /// with the audit panel on the base form's tpgDetail page.
        /// </summary>
        private void InitializeComponent()
        {
            this.grpEntry = new GroupBox();
            this.lblEmployeeName = new Label();
            this.txtDescription = new ccTextBox();
            this.lblEmployeeCode = new Label();
            this.txtCode = new ccTextBox();
            this.ucAuditInfo = new ucAuditInfo();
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
            this.grpEntry.Controls.Add(this.lblEmployeeName);
            this.grpEntry.Controls.Add(this.txtDescription);
            this.grpEntry.Controls.Add(this.lblEmployeeCode);
            this.grpEntry.Controls.Add(this.txtCode);
            this.grpEntry.Location = new System.Drawing.Point(5, 5);
            this.grpEntry.Margin = new Padding(0);
            this.grpEntry.Name = "grpEntry";
            this.grpEntry.Padding = new Padding(0);
            this.grpEntry.Size = new System.Drawing.Size(529, 97);
            this.grpEntry.TabIndex = 2;
            this.grpEntry.TabStop = false;
            // 
            // lblEmployeeName
            // 
            this.lblEmployeeName.Location = new System.Drawing.Point(20, 60);
            this.lblEmployeeName.Name = "lblEmployeeName";
            this.lblEmployeeName.Size = new System.Drawing.Size(74, 20);
            this.lblEmployeeName.TabIndex = 4;
            this.lblEmployeeName.Text = "Description";
            // 
            // txtDescription
            // 
            this.txtDescription.Location = new System.Drawing.Point(100, 57);
            this.txtDescription.Margin = new Padding(3, 4, 3, 4);
            this.txtDescription.MaxLength = 100;
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.Size = new System.Drawing.Size(415, 23);
            this.txtDescription.TabIndex = 1;
            this.txtDescription.TextBoxType = ccTextBox.TextBoxTypeEnum.Normal;
            // 
            // lblEmployeeCode
            // 
            this.lblEmployeeCode.Location = new System.Drawing.Point(20, 20);
            this.lblEmployeeCode.Name = "lblEmployeeCode";
            this.lblEmployeeCode.Size = new System.Drawing.Size(50, 23);
            this.lblEmployeeCode.TabIndex = 3;
            this.lblEmployeeCode.Text = "Code";
            // 
            // txtCode
            // 
            this.txtCode.AcceptsTab = true;
            this.txtCode.CharacterCasing = CharacterCasing.Upper;
            this.txtCode.Location = new System.Drawing.Point(100, 17);
            this.txtCode.Margin = new Padding(3, 4, 3, 4);
            this.txtCode.MaxLength = 20;
            this.txtCode.Name = "txtCode";
            this.txtCode.Size = new System.Drawing.Size(210, 23);
            this.txtCode.TabIndex = 0;
            this.txtCode.TextBoxType = ccTextBox.TextBoxTypeEnum.Code;
            // 
            // ucAuditInfo
            // 
            this.ucAuditInfo.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.ucAuditInfo.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ucAuditInfo.Location = new System.Drawing.Point(648, 6);
            this.ucAuditInfo.Name = "ucAuditInfo";
            this.ucAuditInfo.Size = new System.Drawing.Size(320, 100);
            this.ucAuditInfo.TabIndex = 3;
            // 
            // frmBudgetGrpReg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(984, 662);
            this.Margin = new Padding(3, 5, 3, 5);
            this.Name = "frmBudgetGrpReg";
            this.Text = "Budget Group Registration (Enhanced Version)";
            this.Load += new System.EventHandler(this.Form_Load);
            this.tpgDetail.ResumeLayout(false);
            this.grpEntry.ResumeLayout(false);
            this.grpEntry.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
