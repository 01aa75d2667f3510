/*
 * A Windows Forms screen for registering item category 2 records, built on JALRABEXFormBase and
 * driven by the overrides it defines. On load, FormInit creates the shared ItemCat2 business
 * object BOreg, and only then is the base form initialised. The list grid is filled from a SQL
 * query. FormShow copies BOreg into the controls, and FormMoveToDataClass copies them back before
 * a save. Insert, update and delete each hold a database token around the write and the log entry.
 * They then mark the table as updated and refresh the cached buffer.
 */
using System;
using JALRABEX.Utility;
using JALRABEX.BusinessLayer;
using System.Windows.Forms;
using System.Data;
using System.Drawing;

namespace JALRABEX.WinApp.frmUI
{
    /// <summary>
    /// Summary description for frmItemCat2Reg.
    /// </summary>
    public class frmItemCat2Reg : JALRABEX.WinApp.JALRABEXFormBase
    {
        private JALRABEX.Utility.ccTextBox txtDescription;
        private JALRABEX.Utility.ccTextBox txtCode;
        private JALRABEX.Utility.ucAuditInfo ucAuditInfo;
        /// <summary>
        /// One business object is shared by FormShow, FormMoveToDataClass, ItemInsert, ItemUpdate
        /// and ItemDelete; it exists only after Form_Load has called FormInit.
        /// </summary>
        private JALRABEX.BusinessLayer.ItemCat2 BOreg;
        private System.Windows.Forms.GroupBox grpEntry;
        private System.Windows.Forms.Label lblDescription;
        private System.Windows.Forms.Label lblCode;
        private JALRABEX.Utility.ccCheckBox chkControl;
        private JALRABEX.Utility.ccComboBox cboParent;
        private System.Windows.Forms.Label lblType;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public frmItemCat2Reg()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        private void Form_Load(object sender, System.EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;

            // FormInit runs first so that BOreg, DisplayString and UpdateString are already set
            // when the base form is initialised.
            this.FormInit();

            InitialiseFormBase("ItemCategoryReg", "rptItemGroupReg", FormReportTypeEnum.Normal, false, false, true, false, true, "");

            this.Cursor = Cursors.Default;
        }

        private void FormInit()
        {
            this.BOreg = new ItemCat2(CurrentAccess.cnPublic);

            this.DisplayString = "Item Category 2 Registration";
            this.UpdateString = "ICat2";
        }

        protected override void LoadTransationGridList()
        {
           // The list query aliases the columns as Id, sCode, sDescription, sCtrl and sCtrlBy.
           // sCtrl shows 'Y' when isItemCatControl is 1 and an empty string otherwise, and
           // getSearchWhere supplies the filter text placed between FROM and ORDER BY.
           string cmd = "SELECT iItemCat_id AS Id, sItemCatCode AS sCode, sItemCatDescription AS sDescription,"
                        + Environment.NewLine + "CASE WHEN isItemCatControl = 1 THEN 'Y' ELSE '' END AS sCtrl, sItemCatParent AS sCtrlBy"
                        + Environment.NewLine + "FROM jalrabexItemCat2"
                        + Environment.NewLine + this.getSearchWhere("")
                        + Environment.NewLine + "ORDER BY sItemCatCode";


           DataTable dt = JALRABEXUtility.getDataTable(cmd);
           this.FillGrdList(dt);
        }

        protected override void ReportShow()
        {
            base.ReportShow();
        }

        protected override void FormClear()
        {
            txtCode.Text = "";
            txtDescription.Text = "";
            JALRABEXCombobox.NullValue(cboParent);
            chkControl.Checked = false;
            this.ucAuditInfo.fillInfo("", "", "", "");
        }

        protected override bool FormShow(FormShowTypeEnum FormShowType)
        {
            // Only Normal loads a record by CurrentId. Log and Import show a message and return
            // false before any control is filled; any other value fills the controls from whatever
            // BOreg already holds.
            switch (FormShowType)
            {
                case JALRABEXFormBase.FormShowTypeEnum.Normal :
                    this.BOreg.LoadByPK(CurrentId);
                    break;
                case JALRABEXFormBase.FormShowTypeEnum.Log :
                    JALRABEXUtility.ShowMessage("NOT_IMPLEMENT");
                    return false;
                case JALRABEXFormBase.FormShowTypeEnum.Import :
                    JALRABEXUtility.ShowMessage("NOT_IMPLEMENT");
                    return false;
            }

            txtCode.Text = this.BOreg.sItemCatCode;
            txtDescription.Text = this.BOreg.sItemCatDescription;
            JALRABEXCombobox.SetSelectedValue(cboParent, this.BOreg.sItemCatParent);
            chkControl.Checked = this.BOreg.isItemCatControl;
            // The four audit values (insert date and user, last-update date and user) go to the
            // audit panel in that order.
            this.ucAuditInfo.fillInfo(this.BOreg.dtInsert_dt, this.BOreg.sInsert_id, this.BOreg.dtLastUpdate_dt, this.BOreg.sLastUpdate_id);
            return true;
        }

        public override void fillCombobox(string sType)
        {
            switch (sType)
            {
                // An empty type builds the parent list from scratch. "ICat1" reloads the list and,
                // when an item was selected, reselects the same value afterwards so a refresh does
                // not lose the user's choice.
                case "" :
                    JALRABEXLoadCombo.loadCboItemCat1(this, cboParent, true);
                    break;
                case "ICat1":
                    if (cboParent.SelectedIndex != -1)
                    {
                        string value = JALRABEXCombobox.GetSelectedValueString(cboParent);
                        JALRABEXLoadCombo.loadCboItemCat1(this, cboParent, true);
                        JALRABEXCombobox.SetSelectedValue(cboParent, value);
                    }
                    else
                        JALRABEXLoadCombo.loadCboItemCat1(this, cboParent, true);
                    break;
            }
        }
        /// <summary>
        /// Finds the record by code, then hands its id to the id-based overload. If no row matches,
        /// nothing moves and the method still returns true.
        /// </summary>
        public override bool gotoRecord(string sCode)
        {
            ItemCat2 BO = new ItemCat2(JALRABEX.Utility.CurrentAccess.cnPublic);

            BO.sItemCatCode = sCode;
            BO.WhereFilter = ItemCat2.WhereFilters.sItemCatCode;
            BO.Open(false);
            
            if(BO.Read())
                return gotoRecord(BO.iItemCat_id);

            return true;
        }

        protected override bool FormValidate()
        {
            // An empty code fails validation, and the result of ShowMessage is returned as the
            // validation result.
            if (txtCode.Text == "")
                return JALRABEXUtility.ShowMessage("MANDATORY");

            // The duplicate-code check runs only while adding, because ItemEdit disables the code
            // box, so an edit cannot change the code.
            if (this.FormState == JALRABEXFormBase.FormStateEnum.Adding)
            {
                ItemCat2 otherBO = new ItemCat2(JALRABEX.Utility.CurrentAccess.cnPublic);

                otherBO.WhereFilter = ItemCat2.WhereFilters.VALNOLIAWhereCustom;

                // Single quotes are doubled inside the literal, so a code typed as AB'C is
                // searched as 'AB''C'. Any row found means the code is already taken.
                otherBO.VALNOLIAWhereCustom = " WHERE sItemCatCode = '" + txtCode.Text.Trim().Replace("'", "''") + "'";

                otherBO.Open(false);

                if (otherBO.Read())
                    return JALRABEXUtility.ShowMessage("Violation of UNIQUE KEY constraint");
            }

            return true;
        }

        protected override void FormMoveToDataClass()
        {
            // The insert date and user are set only for a new record; the last-update date and
            // user below are set on every save.
            if (this.FormState == JALRABEXFormBase.FormStateEnum.Adding)
            {
                this.BOreg.dtInsert_dt = JALRABEXDate.NowFormatted();
                this.BOreg.sInsert_id = CurrentAccess.sUserId;
            }

            this.BOreg.sItemCatCode = txtCode.Text;
            this.BOreg.sItemCatDescription = txtDescription.Text;
            this.BOreg.sItemCatParent = JALRABEXCombobox.GetSelectedValueString(this.cboParent);
            this.BOreg.isItemCatControl = chkControl.Checked;
            this.BOreg.dtLastUpdate_dt = JALRABEXDate.NowFormatted();
            this.BOreg.sLastUpdate_id = CurrentAccess.sUserId;
        }

        protected override void ItemNew()
        {
           base.ItemNew();

            // New and Copy leave the code editable, while Edit locks it.
            this.txtCode.Enabled = true;

            this.txtCode.Focus();
        }
        protected override void ItemCopy()
        {
            base.ItemCopy();

            this.txtCode.Enabled = true;

            // A copied record has not been saved yet, so the audit panel is cleared rather than
            // showing the source record's history.
            this.ucAuditInfo.fillInfo("", "", "", "");
            
            this.txtCode.Focus();
        }
        protected override void ItemEdit()
        {
            base.ItemEdit();

            this.txtCode.Enabled = false;    

            this.txtDescription.Focus();
        }

        protected override void ItemDelete()
        {
            try
            {
                if (JALRABEXMessageBox.MsgboxYesNo2("Delete this " + this.DisplayString + "?", "Delete"))
                {
                    // The token is held across both the delete and the log entry. The catch block
                    // releases it again if either one throws.
                    JALRABEXDataBaseToken.getDataBaseToken();

                    ItemCat2 log = new ItemCat2(CurrentAccess.cnPublic);
                    // The row is read into a separate object before it is deleted, because once
                    // DeleteByPK runs there is nothing left to load for the log.
                    log.LoadByPK(this.CurrentId);

                    this.BOreg.DeleteByPK(this.CurrentId);
                    this.LogAdd(log, "Delete");

                    JALRABEXDataBaseToken.releaseDataBaseToken();
                    
                    JALRABEXUtility.updateTableLastUpdate("jalrabexItemCat2");
                    CurrentAccess.buffer.bfItemCategory2.Refresh();
                    base.ItemDelete();
                }
            }
            catch (Exception e)
            {
                JALRABEXDataBaseToken.releaseDataBaseToken();
                JALRABEXUtility.ShowMessage(e.Message, "ItemDelete()");
            }
        }

        protected override bool ItemInsert()
        {
            try
            {
                JALRABEXDataBaseToken.getDataBaseToken();
                
                // A new record starts with concurrency id 1.
                BOreg.iConcurrency_id = (System.Int16)1;
                this.BOreg.Insert();

                this.LogAdd(this.BOreg, "Insert");

                JALRABEXDataBaseToken.releaseDataBaseToken();

                JALRABEXUtility.updateTableLastUpdate("jalrabexItemCat2");
                CurrentAccess.buffer.bfItemCategory2.Refresh();
                // LastId takes the id of the record just inserted before control passes to
                // base.ItemInsert.
                LastId = BOreg.iItemCat_id;

                return base.ItemInsert();
            }
            catch (Exception e)
            {
                JALRABEXDataBaseToken.releaseDataBaseToken(); 
                JALRABEXUtility.ShowMessage(e.Message, "ItemInsert()");
                return false;
            }
        }

        protected override bool ItemUpdate()
        {
            try
            {
                JALRABEXDataBaseToken.getDataBaseToken();

                ItemCat2 oldRec = new ItemCat2(CurrentAccess.cnPublic);
                oldRec.LoadByPK(this.BOreg.iItemCat_id);

                // The write and the log entry happen only when the edited object differs from the
                // stored row. The last-update marker, the buffer refresh and LastId still run when
                // nothing changed.
                if (!JALRABEXUtility.compareDCObjSame(oldRec, this.BOreg))
                {
                    this.BOreg.UpdateByPK(this.BOreg.iItemCat_id);

                    this.LogAdd(this.BOreg, "Update");
                }

                JALRABEXDataBaseToken.releaseDataBaseToken(); 

                JALRABEXUtility.updateTableLastUpdate("jalrabexItemCat2");
                CurrentAccess.buffer.bfItemCategory2.Refresh();
                LastId = BOreg.iItemCat_id;

                return base.ItemUpdate();
            }
            catch (Exception e)
            {
                JALRABEXDataBaseToken.releaseDataBaseToken(); 
                JALRABEXUtility.ShowMessage(e.Message, "ItemUpdate()");
                return false;
            }
        }

        private void LogAdd(ItemCat2 BO, string sStatus)
        {
            // Status matching ignores case. For Insert and Update the row is reloaded from the
            // database so the log records the stored values, including the id of a new row; Delete
            // logs the object as it was loaded before deletion.
            if(sStatus.ToUpper()=="INSERT" || sStatus.ToUpper()=="UPDATE")
                BO.LoadByPK(BO.iItemCat_id);

            // The log entry takes the table name, the category code as key, the first table of the
            // object's data set and the status text.
            JALRABEXRegLog.InsertRegLog(BO.TableName, BO.sItemCatCode, BO.DataSet.Tables[0], sStatus);
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on an explicit dispose; the base class always
            // gets the call.
            if (disposing)
            {
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.grpEntry = new System.Windows.Forms.GroupBox();
            this.cboParent = new JALRABEX.Utility.ccComboBox();
            this.lblType = new System.Windows.Forms.Label();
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
            this.grpEntry.Controls.Add(this.cboParent);
            this.grpEntry.Controls.Add(this.lblType);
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
            // cboParent
            // 
            this.cboParent.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboParent.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboParent.FormattingEnabled = true;
            this.cboParent.Location = new System.Drawing.Point(150, 97);
            this.cboParent.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cboParent.Name = "cboParent";
            this.cboParent.Size = new System.Drawing.Size(200, 24);
            this.cboParent.TabIndex = 24;
            // 
            // lblType
            // 
            this.lblType.Location = new System.Drawing.Point(20, 100);
            this.lblType.Name = "lblType";
            this.lblType.Size = new System.Drawing.Size(100, 16);
            this.lblType.TabIndex = 25;
            this.lblType.Text = "Item Category 1";
            // 
            // chkControl
            // 
            this.chkControl.AutoSize = true;
            this.chkControl.Location = new System.Drawing.Point(150, 137);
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
            // frmItemCat2Reg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(984, 662);
            this.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.Name = "frmItemCat2Reg";
            this.Text = "Item Category 2 Registration";
            this.Load += new System.EventHandler(this.Form_Load);
            this.tpgDetail.ResumeLayout(false);
            this.grpEntry.ResumeLayout(false);
            this.grpEntry.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
