/*
 * A Windows Forms screen for registering the current company's payment modes. It lists the mode
 * records in the base form's grid, shows one record in the detail tab and saves edits through a
 * Mode business object. Form_Load prepares the form, and the other members override
 * JALRABEXFormBase hooks. The shared BOreg object ties these hooks together: FormShow copies it
 * into the controls, FormMoveToDataClass copies the controls back into it, and ItemInsert and
 * ItemUpdate persist it. Each write takes a database token, logs the change through LogAdd,
 * releases the token and refreshes the cached mode buffer.
 */
using System;
using System.Data;
using System.Windows.Forms;
using JALRABEX.BusinessLayer;
using JALRABEX.Utility;
using Microsoft.Reporting.WinForms;


namespace JALRABEX.WinApp.frmUI
{
    public class frmModeReg : JALRABEXFormBase
    {
        /// <summary>
        /// The single Mode object the form reads from and writes to. It is created in FormInit, so
        /// any hook that touches it depends on Form_Load having run first.
        /// </summary>
        private Mode BOreg;
        private System.Windows.Forms.GroupBox grpEntry;
        private System.Windows.Forms.Label lblDescription;
        private ccTextBox txtDescription;
        private System.Windows.Forms.Label lblAccount;
        private System.Windows.Forms.Label lblCode;
        private ccTextBox txtCode;
        private ccComboBox cboAccount;
        private ucAuditInfo ucAuditInfo;
        private ccComboBox cboCharges;
        private System.Windows.Forms.Label lblCharges;
        private ccComboBox cboType;
        private System.Windows.Forms.Label lblType;
        private ccCheckBox chkCheque;
        private System.ComponentModel.IContainer components = null;

        public frmModeReg()
        {
            InitializeComponent();
        }
        #region Base Function

        private void Form_Load(object sender, System.EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            // FormInit runs first so that BOreg and the type list exist before the base form is
            // set up with this screen's name and report name.
            FormInit();
            InitialiseFormBase("ModeReg", "rptModeReg", FormReportTypeEnum.Normal, false, false, true, false, false, "");
            this.Cursor = Cursors.Default;
        }

        private void FormInit()
        {
            BOreg = new Mode(CurrentAccess.cnPublic);

            // The list is cleared before the two fixed items are added, so repeated calls never
            // duplicate them. FormClear selects index 0, which makes "P" the default type for a
            // blank record.
            cboType.Items.Clear();
            cboType.Items.Add(new JALRABEXListItemString("P", "Payment/Receipt"));
            cboType.Items.Add(new JALRABEXListItemString("C", "Petty Cash"));

            DisplayString = "Mode Registration";
            UpdateString = "Mode";
        }

        protected override void LoadTransationGridList()
        {
            string strSQL;

            strSQL = "SELECT iMode_id AS Id, sModeCode AS sCode, sModeDescription AS sDescription FROM jalrabexMode";
            // Only the company condition is passed to getSearchWhere, so the grid lists just the
            // current company's modes.
            strSQL = strSQL + Environment.NewLine + getSearchWhere("sCompanyCode = '" + CurrentAccess.sCompanyCode + "'");
            strSQL = strSQL + Environment.NewLine + "ORDER BY sModeCode";
            DataTable dt = JALRABEXUtility.getDataTable(strSQL, false);
            FillGrdList(dt);
        }

        protected override void ReportShow()
        {
            base.ReportShow();
            // Nothing is queried unless a preview is wanted and a record is selected; a CurrentId
            // of 0 means no record is selected.
            if (!isReportPreview()) return;
            if (CurrentId == 0) return;

            string strSQL;
            strSQL = "SELECT jalrabexMode.sModeCode, jalrabexMode.sModeDescription, jalrabexMode.sModeType, ";
            strSQL += "jalrabexMode.sChartBank, Chart1.sChartDescription AS sBankDescripton, jalrabexMode.sChartCharges, Chart2.sChartDescription AS sChargesDescription ";
            strSQL += "FROM jalrabexMode ";
            // Left outer joins keep the mode row when its bank or charges chart code has no match;
            // the matching description then comes back null.
            strSQL += "LEFT OUTER JOIN jalrabexChart AS Chart1 ON jalrabexMode.sChartBank = Chart1.sChartCode ";
            strSQL += "LEFT OUTER JOIN jalrabexChart AS Chart2 ON jalrabexMode.sChartCharges = Chart2.sChartCode ";
            strSQL = strSQL + " WHERE jalrabexMode.iMode_id = '" + CurrentId + "' ";

            // The data set name passed here must match the data set defined in the report. No
            // report parameters are passed.
            LoadReportViewer(JALRABEXUtility.getDataSet(strSQL, false), "rptModeReg_jalrabexVwMode", new ReportParameter[0]);
        }

        protected override void FormClear()
        {
            txtCode.Text = "";
            txtDescription.Text = "";
            cboType.SelectedIndex = 0;
            JALRABEXCombobox.NullValue(cboAccount);
            JALRABEXCombobox.NullValue(cboCharges);
            chkCheque.Checked = false;
            ucAuditInfo.fillInfo("", "", "", "");
        }

        protected override bool FormShow(FormShowTypeEnum FormShowType)
        {
            // Normal reloads BOreg by CurrentId. Log and Import show a message and return false
            // before any control changes. For any other value, BOreg keeps its current contents
            // and the controls are filled from them.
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

            txtCode.Text = BOreg.sModeCode;
            txtDescription.Text = BOreg.sModeDescription;

            JALRABEXCombobox.SetSelectedValue(cboType, BOreg.sModeType);
            JALRABEXCombobox.SetSelectedValue(cboAccount, BOreg.sChartBank);
            JALRABEXCombobox.SetSelectedValue(cboCharges, BOreg.sChartCharges);

            ucAuditInfo.fillInfo(BOreg.dtInsert_dt, BOreg.sInsert_id, BOreg.dtLastUpdate_dt, BOreg.sLastUpdate_id);
            chkCheque.Checked = BOreg.isModeCheque;

            return true;
        }

        /// <summary>
        /// An empty sType loads both chart lists from scratch. "Chart" reloads them while keeping
        /// the current picks. Any other value does nothing.
        /// </summary>
        public override void fillCombobox(string sType) 
        {
            string sTempString;

            switch (sType)
            {
                case "":
                    JALRABEXLoadCombo.loadCboChart(this, cboAccount, "Bank");
                    JALRABEXLoadCombo.loadCboChart(this, cboCharges, "Expense");
                    break;
                case "Chart":
                    //Bank
                    if (cboAccount.SelectedIndex != -1)
                    {
                        // The selected chart code is read before the reload so that the same code
                        // can be selected again once the items are replaced.
                        sTempString = JALRABEXCombobox.GetSelectedValueString(cboAccount);
                        JALRABEXLoadCombo.loadCboChart(this, cboAccount, "Bank");
                        JALRABEXCombobox.SetSelectedValue(cboAccount, sTempString);
                    }
                    else
                        JALRABEXLoadCombo.loadCboChart(this, cboAccount, "Bank");

                    //Charges
                    if (cboCharges.SelectedIndex != -1)
                    {
                        sTempString = JALRABEXCombobox.GetSelectedValueString(cboCharges);
                        JALRABEXLoadCombo.loadCboChart(this, cboCharges, "Expense");
                        JALRABEXCombobox.SetSelectedValue(cboCharges, sTempString);
                    }
                    else
                        JALRABEXLoadCombo.loadCboChart(this, cboCharges, "Expense");
                    break;
            }
        }

        public override bool gotoRecord(string sCode)
        {
            Mode BO = new Mode(CurrentAccess.cnPublic);
            // Single quotes in the code are doubled, so O'NEIL becomes O''NEIL in the filter. A
            // null code is matched as an empty code.
            BO.VALNOLIAWhereCustom = " WHERE sCompanyCode = '" + CurrentAccess.sCompanyCode
                                     + "' AND sModeCode = '" + (sCode ?? "").Replace("'", "''") + "' ";
            BO.WhereFilter = Mode.WhereFilters.VALNOLIAWhereCustom;

            BO.Open(false);
            // A match jumps to the record through the id overload. No match still returns true,
            // without moving to any record.
            if (BO.Read()) return gotoRecord(BO.iMode_id);
            return true;
        }

        protected override bool FormValidate()
        {
            // Only the code and the bank account are required; the description and the charges
            // account may be left empty.
            if (txtCode.Text == "" || cboAccount.SelectedIndex == -1)
            {
                return JALRABEXUtility.ShowMessage("MANDATORY");
            }
            return true;
        }

        protected override void FormMoveToDataClass()
        {
            // Insert date and user are set only while adding. The last-update pair below is
            // refreshed on every save.
            if (FormState == FormStateEnum.Adding)
            {
                BOreg.dtInsert_dt = JALRABEXDate.NowFormatted();
                BOreg.sInsert_id = CurrentAccess.sUserId;
            }

            // The company code always comes from the current session, never from the form.
            BOreg.sCompanyCode = CurrentAccess.sCompanyCode;
            BOreg.sModeCode = txtCode.Text;
            BOreg.sModeDescription = txtDescription.Text;
            BOreg.sModeType = JALRABEXCombobox.GetSelectedValueString(cboType);
            BOreg.sChartBank = JALRABEXCombobox.GetSelectedValueString(cboAccount);
            BOreg.sChartCharges = JALRABEXCombobox.GetSelectedValueString(cboCharges);
            BOreg.isModeCheque = chkCheque.Checked;

            BOreg.dtLastUpdate_dt = JALRABEXDate.NowFormatted();
            BOreg.sLastUpdate_id = CurrentAccess.sUserId;
        }

        protected override void ItemNew()
        {
            base.ItemNew();
            // Code and type can be edited only for new or copied records; ItemEdit locks both, so
            // a saved mode keeps its code and type.
            txtCode.Enabled = true;
            cboType.Enabled = true;
            txtCode.Focus();
        }

        protected override void ItemCopy()
        {
            base.ItemCopy();
            txtCode.Enabled = true;
            cboType.Enabled = true;

            //Clear Audit Info
            ucAuditInfo.fillInfo("", "", "", "");

            txtCode.Focus();
        }

        protected override void ItemEdit()
        {
            base.ItemEdit();
            txtCode.Enabled = false;
            cboType.Enabled = false;
            txtDescription.Focus();
        }

        protected override void ItemDelete()
        {
            try
            {
                //Confirm Deleting
                if (JALRABEXMessageBox.MsgboxYesNo2("Delete this " + DisplayString + "?", "Delete") == false) return;

                //Database token
                JALRABEXDataBaseToken.getDataBaseToken();

                //Save the data for Log
                Mode BOLog = new Mode(CurrentAccess.cnPublic);
                // The row is read before it is deleted, so the log still holds its contents once
                // it is gone from the table.
                BOLog.LoadByPK(CurrentId);

                //Delete
                BOreg.DeleteByPK(CurrentId);
                LogAdd(BOLog, "Delete");

                //Release database token
                JALRABEXDataBaseToken.releaseDataBaseToken();

                //Update Buffer
                JALRABEXUtility.updateTableLastUpdate("jalrabexMode");
                // The last-update mark and the mode buffer are updated after the token is
                // released; shared mode lists then see the change.
                CurrentAccess.buffer.bfMode.Refresh();
                base.ItemDelete();
            }
            catch (Exception ex)
            {
                // The token is released on any exception raised inside the try block, so a failed
                // delete does not keep holding it.
                JALRABEXDataBaseToken.releaseDataBaseToken();
                JALRABEXUtility.ShowMessage(ex.Message, "ItemDelete()");
            }
        }

        protected override bool ItemInsert()
        {
            try
            {
                //Database token
                JALRABEXDataBaseToken.getDataBaseToken();

                //Insert
                BOreg.iConcurrency_id = 1;
                BOreg.Insert();
                LogAdd(BOreg, "Insert");

                //Release database token
                JALRABEXDataBaseToken.releaseDataBaseToken();

                //Update Buffer
                JALRABEXUtility.updateTableLastUpdate("jalrabexMode");
                CurrentAccess.buffer.bfMode.Refresh();

                //Last Id after completing insert
                LastId = BOreg.iMode_id;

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
                //Database token
                JALRABEXDataBaseToken.getDataBaseToken();

                //Compare Audit Field before updating
                Mode BOComp = new Mode(CurrentAccess.cnPublic);
                BOComp.LoadByPK(BOreg.iMode_id);
                // The row is written and logged only when the stored copy differs from BOreg.
                // Saving unchanged data writes nothing, but the buffer is still refreshed and
                // LastId is still set.
                if (JALRABEXUtility.compareDCObjSame(BOComp, BOreg) == false)
                {
                    BOreg.UpdateByPK(BOreg.iMode_id);
                    LogAdd(BOreg, "Update");
                }

                //Release database token
                JALRABEXDataBaseToken.releaseDataBaseToken();

                //Update Buffer
                JALRABEXUtility.updateTableLastUpdate("jalrabexMode");
                CurrentAccess.buffer.bfMode.Refresh();

                //Last Id after completing Update
                LastId = BOreg.iMode_id;

                return base.ItemUpdate();
            }
            catch (Exception ex)
            {
                JALRABEXDataBaseToken.releaseDataBaseToken();
                JALRABEXUtility.ShowMessage(ex.Message, "ItemUpdate()");
                return false;
            }
        }

        private void LogAdd(Mode BO, string sStatus)
        {
            // The status is compared without regard to case. For insert and update, the row is
            // reloaded by id so the log records what the database now holds; for delete, the
            // caller passes the copy it read before deleting.
            if (sStatus.ToUpper() == "INSERT" || sStatus.ToUpper() == "UPDATE")
                BO.LoadByPK(BO.iMode_id);
            // The log key joins the company and the mode code; company "C01" and code "CASH" give
            // "(C01)|CASH". The whole first table of the object's data set is logged.
            JALRABEXRegLog.InsertRegLog(BO.TableName, "(" + BO.sCompanyCode + ")|" + BO.sModeCode, BO.DataSet.Tables[0], sStatus);
        }
        
        #endregion

        #region Windows Form Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only the designer component container is disposed here, and only when it exists; the
            // base form disposes the rest.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.grpEntry = new System.Windows.Forms.GroupBox();
            this.chkCheque = new ccCheckBox();
            this.cboType = new ccComboBox();
            this.lblType = new System.Windows.Forms.Label();
            this.cboCharges = new ccComboBox();
            this.lblCharges = new System.Windows.Forms.Label();
            this.cboAccount = new ccComboBox();
            this.lblDescription = new System.Windows.Forms.Label();
            this.txtDescription = new ccTextBox();
            this.lblAccount = new System.Windows.Forms.Label();
            this.lblCode = new System.Windows.Forms.Label();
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
            this.tpgDetail.Controls.SetChildIndex(this.grpEntry, 0);
            this.tpgDetail.Controls.SetChildIndex(this.ucAuditInfo, 0);
            // 
            // grpEntry
            // 
            this.grpEntry.Controls.Add(this.chkCheque);
            this.grpEntry.Controls.Add(this.cboType);
            this.grpEntry.Controls.Add(this.lblType);
            this.grpEntry.Controls.Add(this.cboCharges);
            this.grpEntry.Controls.Add(this.lblCharges);
            this.grpEntry.Controls.Add(this.cboAccount);
            this.grpEntry.Controls.Add(this.lblDescription);
            this.grpEntry.Controls.Add(this.txtDescription);
            this.grpEntry.Controls.Add(this.lblAccount);
            this.grpEntry.Controls.Add(this.lblCode);
            this.grpEntry.Controls.Add(this.txtCode);
            this.grpEntry.Location = new System.Drawing.Point(5, 5);
            this.grpEntry.Margin = new System.Windows.Forms.Padding(0);
            this.grpEntry.Name = "grpEntry";
            this.grpEntry.Padding = new System.Windows.Forms.Padding(0);
            this.grpEntry.Size = new System.Drawing.Size(410, 250);
            this.grpEntry.TabIndex = 0;
            this.grpEntry.TabStop = false;
            // 
            // chkCheque
            // 
            this.chkCheque.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.chkCheque.AutoSize = true;
            this.chkCheque.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.chkCheque.Location = new System.Drawing.Point(141, 214);
            this.chkCheque.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chkCheque.Name = "chkCheque";
            this.chkCheque.Size = new System.Drawing.Size(70, 20);
            this.chkCheque.TabIndex = 10;
            this.chkCheque.Text = "Cheque";
            this.chkCheque.UseVisualStyleBackColor = true;
            // 
            // cboType
            // 
            this.cboType.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboType.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboType.Location = new System.Drawing.Point(140, 97);
            this.cboType.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cboType.Name = "cboType";
            this.cboType.Size = new System.Drawing.Size(250, 24);
            this.cboType.TabIndex = 2;
            // 
            // lblType
            // 
            this.lblType.Location = new System.Drawing.Point(20, 100);
            this.lblType.Name = "lblType";
            this.lblType.Size = new System.Drawing.Size(120, 16);
            this.lblType.TabIndex = 7;
            this.lblType.Text = "Type";
            // 
            // cboCharges
            // 
            this.cboCharges.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboCharges.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboCharges.FormattingEnabled = true;
            this.cboCharges.Location = new System.Drawing.Point(140, 177);
            this.cboCharges.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cboCharges.Name = "cboCharges";
            this.cboCharges.Size = new System.Drawing.Size(250, 24);
            this.cboCharges.TabIndex = 4;
            // 
            // lblCharges
            // 
            this.lblCharges.Location = new System.Drawing.Point(20, 180);
            this.lblCharges.Name = "lblCharges";
            this.lblCharges.Size = new System.Drawing.Size(120, 16);
            this.lblCharges.TabIndex = 9;
            this.lblCharges.Text = "Bank Charges A/C";
            // 
            // cboAccount
            // 
            this.cboAccount.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboAccount.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboAccount.FormattingEnabled = true;
            this.cboAccount.Location = new System.Drawing.Point(140, 137);
            this.cboAccount.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cboAccount.Name = "cboAccount";
            this.cboAccount.Size = new System.Drawing.Size(250, 24);
            this.cboAccount.TabIndex = 3;
            // 
            // lblDescription
            // 
            this.lblDescription.Location = new System.Drawing.Point(20, 60);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new System.Drawing.Size(120, 16);
            this.lblDescription.TabIndex = 6;
            this.lblDescription.Text = "Description";
            // 
            // txtDescription
            // 
            this.txtDescription.Location = new System.Drawing.Point(140, 57);
            this.txtDescription.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtDescription.MaxLength = 200;
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.Size = new System.Drawing.Size(250, 23);
            this.txtDescription.TabIndex = 1;
            this.txtDescription.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Normal;
            // 
            // lblAccount
            // 
            this.lblAccount.Location = new System.Drawing.Point(20, 140);
            this.lblAccount.Name = "lblAccount";
            this.lblAccount.Size = new System.Drawing.Size(120, 16);
            this.lblAccount.TabIndex = 8;
            this.lblAccount.Text = "A/C";
            // 
            // lblCode
            // 
            this.lblCode.Location = new System.Drawing.Point(20, 20);
            this.lblCode.Name = "lblCode";
            this.lblCode.Size = new System.Drawing.Size(120, 16);
            this.lblCode.TabIndex = 5;
            this.lblCode.Text = "Code";
            // 
            // txtCode
            // 
            this.txtCode.AcceptsTab = true;
            this.txtCode.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtCode.Location = new System.Drawing.Point(140, 17);
            this.txtCode.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtCode.MaxLength = 10;
            this.txtCode.Name = "txtCode";
            this.txtCode.Size = new System.Drawing.Size(150, 23);
            this.txtCode.TabIndex = 0;
            this.txtCode.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Code;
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
            // frmModeReg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(984, 662);
            this.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.Name = "frmModeReg";
            this.Text = "Payment Mode Registration";
            this.Load += new System.EventHandler(this.Form_Load);
            this.tpgDetail.ResumeLayout(false);
            this.grpEntry.ResumeLayout(false);
            this.grpEntry.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
