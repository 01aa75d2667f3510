/*
 * Edits one user's default settings: the sort order (Code or Name) for business partners, chart of
 * accounts and items, and the button size (32 or 80). On load, FormInit queries the UserDefault
 * row for the current company and user. If a row is read, FormShow fills the radio buttons from
 * it; otherwise FormNew sets the defaults. Edit unlocks the panels through the FormEditState
 * setter. Save runs ItemUpdate, which copies the choices into BOreg, inserts or updates the row,
 * logs it, pushes the values into CurrentAccess and redisplays. The isNew flag, set by FormNew and
 * FormShow, decides between insert and update.
 */
using System;
using System.Windows.Forms;
using JALRABEX.Utility;
using JALRABEX.BusinessLayer;
namespace JALRABEX.WinApp.frmUI
{
    public class frmUserDefaultReg : ccForm
    {

        #region Form Level Variables
        /// <summary>
        /// The one business object every method shares: FormInit creates it, FormShow reads from
        /// it, and FormMoveToDataClass and ItemUpdate write into it before it is saved.
        /// </summary>
        private JALRABEX.BusinessLayer.UserDefault BOreg = null;
        private bool bEditState;

        private ccButton btnEdit;
        private ccButton btnSave;
        private ccButton btnUndo;
        private ucAuditInfo ucAuditInfo;
        private Panel pBP;
        private RadioButton rBPName;
        private RadioButton rBPCode;
        private Label lblBP;
        private Panel pCOA;
        private RadioButton rCOAName;
        private RadioButton rCOACode;
        private Label lblCOA;
        private Panel pItem;
        private RadioButton rItemName;
        private RadioButton rItemCode;
        private Label lblItem;
        private Panel pButton;
        private RadioButton rButtonSmall;
        private RadioButton rButtonBig;
        private Label lblButton;


        #endregion


        #region Form Property
        //Check whether this form is in EditState
        private bool FormEditState
        {
            get { return this.bEditState; }
            // The setter also calls FormStateSet, so panels and buttons follow the flag. Assigning
            // bEditState directly would leave the controls out of step.
            set { this.bEditState = value; this.FormStateSet(); }
        }
        #endregion

        /// <summary>
        /// True only when no stored row was read; ItemUpdate then inserts instead of updating.
        /// </summary>
        private bool isNew = false;
        #region Windows Designer Generated Code 

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;




        public frmUserDefaultReg()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }


        #endregion


        #region Form Event Method

        private void Form_Load(object sender, System.EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;

            //Field Initilaize
            CurrentApp.fMenu.MenuTextStatus("");

            // The button size panel is hidden when CurrentAccess.isSAM is true.
            this.pButton.Visible = !CurrentAccess.isSAM;

            btnEdit.Initialise();
            btnSave.Initialise();
            btnUndo.Initialise();

            FormInit();

            this.Cursor = Cursors.Default;
        }

        private void Form_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {

            if (this.FormEditState)
            {
                // Yes saves and closes once the save succeeds. Cancel keeps the form open. No
                // closes and discards the edits.
                DialogResult d = JALRABEXMessageBox.MsgboxYesNoCancel("Data has not been saved. Do you wish to save it?", this.DisplayString + " - Save Data");
                if (d == DialogResult.Yes)
                {
                    ItemUpdate();
                    // ItemUpdate ends in FormShow, which clears FormEditState. If the save threw,
                    // the catch skips FormShow, edit state stays true and the close is cancelled.
                    e.Cancel = this.FormEditState;
                }
                else if (d == DialogResult.Cancel)
                    e.Cancel = true;
            }
            CurrentApp.fMenu.MenuTextStatus(this.Name);
        }

        #endregion

        #region Form Specific Methods

        private void FormInit()
        {
            BOreg = new JALRABEX.BusinessLayer.UserDefault(CurrentAccess.cnPublic);
            BOreg.sCompanyCode = CurrentAccess.sCompanyCode;
            BOreg.sUserId = CurrentAccess.sUserId;
            BOreg.WhereFilter = UserDefaultDC.WhereFilters.IX_jalrabexUserDefault;
            // Read below returns true when the filter on company and user matched a row.
            BOreg.Open(false);

            //New Record no user default found, otherwise display
            if (BOreg.Read())
                FormShow();
            else
                FormNew();

            this.DisplayString = "User Default Registration";
        }

        private void FormNew()
        {
            this.isNew = true;
            this.FormEditState = false;

            this.rBPName.Checked = true;
            this.rCOACode.Checked = true;
            this.rItemCode.Checked = true;
            this.rButtonBig.Checked = true;

            this.ucAuditInfo.fillInfo("", "", "", "");
        }

        private void FormShow()
        {
            this.isNew = false;
            this.FormEditState = false;


            // The three sort fields default differently. Business partner shows Code only for
            // "Code" and Name for anything else, such as an empty string. Chart and item show Name
            // only for "Name" and Code otherwise.
            if (BOreg.sEmployeeSort == "Code")
                this.rBPCode.Checked = true;
            else
                this.rBPName.Checked = true;

            if (BOreg.sChartSort == "Name")
                this.rCOAName.Checked = true;
            else
                this.rCOACode.Checked = true;

            if (BOreg.sItemSort == "Name")
                this.rItemName.Checked = true;
            else
                this.rItemCode.Checked = true;

            // Only 32 selects Small; any other stored size, for example 80 or 0, shows Big.
            if (BOreg.iButtonSize == 32)
                this.rButtonSmall.Checked = true;
            else
                this.rButtonBig.Checked = true;




          
            this.ucAuditInfo.fillInfo(BOreg.dtInsert_dt, BOreg.sInsert_id,
                                      BOreg.dtLastUpdate_dt, BOreg.sLastUpdate_id);
        }


        private void FormStateSet()
        {
            // All four panels and Save and Undo are enabled only while editing; Edit is enabled
            // only while not editing.
            this.pBP.Enabled = FormEditState;
            this.pCOA.Enabled = FormEditState;
            this.pItem.Enabled = FormEditState;
            this.pButton.Enabled = FormEditState;

            //Set Button Accordingly
            this.btnEdit.Enabled = !FormEditState;
            this.btnUndo.Enabled = FormEditState;
            this.btnSave.Enabled = FormEditState;
        }


        //Return TRUE if all requirement are met, otherwise do a visual indication to individual control
        private bool FormValidate()
        {
            return true;
        }

        //Update the bo value with the formdata
        private void FormMoveToDataClass()
        {

            // This is the inverse of FormShow. Each pair of radio buttons maps to exactly one of
            // two strings, and the size to 32 for Small or 80 otherwise.
            if (this.rBPCode.Checked)
                BOreg.sEmployeeSort = "Code";           
            else
                BOreg.sEmployeeSort = "Name";

            if (this.rCOAName.Checked)
                BOreg.sChartSort = "Name";
            else
                BOreg.sChartSort = "Code";


            if (this.rItemName.Checked)
                BOreg.sItemSort = "Name";
            else
                BOreg.sItemSort = "Code";

            if (this.rButtonSmall.Checked)
                BOreg.iButtonSize = 32;
            else
                BOreg.iButtonSize = 80;


            BOreg.dtLastUpdate_dt = JALRABEXDate.NowFormatted();
            BOreg.sLastUpdate_id = CurrentAccess.sUserId;
        }



        //Update the new inputted values
        private void ItemUpdate()
        {

            try
            {
                if (FormValidate() == false)
                    return;

                FormMoveToDataClass();

                BOreg.dtLastUpdate_dt = JALRABEXDate.NowFormatted();
                BOreg.sLastUpdate_id = CurrentAccess.sUserId;

                // For a first save, the audit, company, user and concurrency fields are filled
                // before Insert, with concurrency starting at 1.
                if (this.isNew == true)
                {
                    BOreg.dtInsert_dt = JALRABEXDate.NowFormatted();
                    BOreg.sInsert_id = CurrentAccess.sUserId;
                    BOreg.sCompanyCode = CurrentAccess.sCompanyCode;
                    BOreg.sUserId = CurrentAccess.sUserId;
                    BOreg.iConcurrency_id = 1;

                    BOreg.Insert();

                    LogAdd(BOreg, "Insert");

                }
                else
                {
                    // A fresh copy is loaded by primary key and compared with BOreg. The update
                    // and its log entry happen only when they differ, so saving unchanged values
                    // writes nothing.
                    var checkBO = new JALRABEX.BusinessLayer.UserDefault(CurrentAccess.cnPublic);
                    checkBO.LoadByPK(BOreg.iUserDefault_id);

                    if (JALRABEXUtility.compareDCObjSame(checkBO, BOreg) == false)
                    {
                        BOreg.UpdateByPK(BOreg.iUserDefault_id);
                        LogAdd(BOreg, "Update");
                    }

                }

                ////Useful for global variable
                CurrentAccess.eBPSort = JALRABEXCombobox.GetComboSortTypeEnum(this.BOreg.sEmployeeSort);
                CurrentAccess.eChartSort = JALRABEXCombobox.GetComboSortTypeEnum(this.BOreg.sChartSort);
                CurrentAccess.eItemSort = JALRABEXCombobox.GetComboSortTypeEnum(this.BOreg.sItemSort);
                CurrentAccess.iButtonSize = this.BOreg.iButtonSize;
                // The saved size also becomes the shared layout button height, so later screens
                // use the new size.
                JALRABEXScreenLayout.iButtonHeight = CurrentAccess.iButtonSize;

                // Redisplays from BOreg and sets isNew to false, so a save after a successful
                // insert takes the update path.
                FormShow();

            }
            catch (Exception error)
            {
                // Errors are shown, not rethrown, and the form stays in edit state.
                JALRABEXUtility.ShowMessage(error.Message, "ItemUpdate()");
            }


        }

       
        

        #endregion


        #region Form Common Function

        private void LogAdd(JALRABEX.BusinessLayer.UserDefault BO, string sStatus)
        {
            // After an insert or update, the row is reloaded so BO.DataSet holds what was stored
            // before it is logged. The log key joins company and user, for example company C01 and
            // user U1 give "(C01)|U1".
            if (sStatus.ToUpper() == "INSERT" || sStatus.ToUpper() == "UPDATE")
            {
                BO.LoadByPK(BO.iUserDefault_id);
            }
            JALRABEXRegLog.InsertRegLog(BO.TableName, "(" + BO.sCompanyCode + ")|" + BO.sUserId, BO.DataSet.Tables[0], sStatus);
            
        }



        #endregion





        #region Button Events
        private void btnEdit_Click(object sender, System.EventArgs e)
        {
            // Only unlocks the controls; nothing is read or written until Save.
            FormEditState = true;
        }

        private void btnSave_Click(object sender, System.EventArgs e)
        {
            ItemUpdate();
        }

        private void btnUndo_Click(object sender, System.EventArgs e)
        {

            try
            {
                // Undo redisplays from BOreg for a stored row, or restores the defaults when none
                // exists yet. Both paths also leave edit state.
                if (this.isNew == true)
                    FormNew();
                else
                    FormShow();
            }
            catch (Exception error)
            {
                JALRABEXUtility.ShowMessage(error.Message, "ItemUndo()");
            }
        }
        #endregion

        #region Clean up any resources being used.
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #endregion

        /// <summary>
        /// Lays out four panels, each with a label and two radio buttons: Code or Big at the left
        /// and Name or Small at the right. It also wires the Load, FormClosing and button Click
        /// handlers.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmUserDefaultReg));
            this.btnEdit = new JALRABEX.Utility.ccButton();
            this.btnSave = new JALRABEX.Utility.ccButton();
            this.btnUndo = new JALRABEX.Utility.ccButton();
            this.ucAuditInfo = new JALRABEX.Utility.ucAuditInfo();
            this.pBP = new System.Windows.Forms.Panel();
            this.rBPName = new System.Windows.Forms.RadioButton();
            this.rBPCode = new System.Windows.Forms.RadioButton();
            this.lblBP = new System.Windows.Forms.Label();
            this.pCOA = new System.Windows.Forms.Panel();
            this.rCOAName = new System.Windows.Forms.RadioButton();
            this.rCOACode = new System.Windows.Forms.RadioButton();
            this.lblCOA = new System.Windows.Forms.Label();
            this.pItem = new System.Windows.Forms.Panel();
            this.rItemName = new System.Windows.Forms.RadioButton();
            this.rItemCode = new System.Windows.Forms.RadioButton();
            this.lblItem = new System.Windows.Forms.Label();
            this.pButton = new System.Windows.Forms.Panel();
            this.rButtonSmall = new System.Windows.Forms.RadioButton();
            this.rButtonBig = new System.Windows.Forms.RadioButton();
            this.lblButton = new System.Windows.Forms.Label();
            this.pBP.SuspendLayout();
            this.pCOA.SuspendLayout();
            this.pItem.SuspendLayout();
            this.pButton.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnEdit
            // 
            this.btnEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnEdit.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnEdit.ImageDisabled = "";
            this.btnEdit.ImageMouseEnter = "EditRO";
            this.btnEdit.ImageMouseLeave = "Edit";
            this.btnEdit.Location = new System.Drawing.Point(8, 580);
            this.btnEdit.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new System.Drawing.Size(80, 80);
            this.btnEdit.TabIndex = 5;
            this.btnEdit.Text = "Edit";
            this.btnEdit.UseVisualStyleBackColor = true;
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // btnSave
            // 
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnSave.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnSave.ImageDisabled = "";
            this.btnSave.ImageMouseEnter = "SaveRO";
            this.btnSave.ImageMouseLeave = "Save";
            this.btnSave.Location = new System.Drawing.Point(92, 580);
            this.btnSave.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(80, 80);
            this.btnSave.TabIndex = 6;
            this.btnSave.Text = "Save";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnUndo
            // 
            this.btnUndo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnUndo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnUndo.ImageDisabled = "";
            this.btnUndo.ImageMouseEnter = "UndoRO";
            this.btnUndo.ImageMouseLeave = "Undo";
            this.btnUndo.Location = new System.Drawing.Point(178, 580);
            this.btnUndo.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btnUndo.Name = "btnUndo";
            this.btnUndo.Size = new System.Drawing.Size(80, 80);
            this.btnUndo.TabIndex = 7;
            this.btnUndo.Text = "Undo";
            this.btnUndo.UseVisualStyleBackColor = true;
            this.btnUndo.Click += new System.EventHandler(this.btnUndo_Click);
            // 
            // ucAuditInfo
            // 
            this.ucAuditInfo.BackColor = System.Drawing.Color.Transparent;
            this.ucAuditInfo.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ucAuditInfo.Location = new System.Drawing.Point(652, 9);
            this.ucAuditInfo.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ucAuditInfo.Name = "ucAuditInfo";
            this.ucAuditInfo.Size = new System.Drawing.Size(320, 100);
            this.ucAuditInfo.TabIndex = 4;
            // 
            // pBP
            // 
            this.pBP.Controls.Add(this.rBPName);
            this.pBP.Controls.Add(this.rBPCode);
            this.pBP.Controls.Add(this.lblBP);
            this.pBP.Location = new System.Drawing.Point(10, 10);
            this.pBP.Name = "pBP";
            this.pBP.Size = new System.Drawing.Size(300, 60);
            this.pBP.TabIndex = 0;
            // 
            // rBPName
            // 
            this.rBPName.AutoSize = true;
            this.rBPName.Location = new System.Drawing.Point(205, 30);
            this.rBPName.Name = "rBPName";
            this.rBPName.Size = new System.Drawing.Size(59, 20);
            this.rBPName.TabIndex = 2;
            this.rBPName.TabStop = true;
            this.rBPName.Text = "Name";
            this.rBPName.UseVisualStyleBackColor = true;
            // 
            // rBPCode
            // 
            this.rBPCode.AutoSize = true;
            this.rBPCode.Location = new System.Drawing.Point(15, 30);
            this.rBPCode.Name = "rBPCode";
            this.rBPCode.Size = new System.Drawing.Size(55, 20);
            this.rBPCode.TabIndex = 1;
            this.rBPCode.TabStop = true;
            this.rBPCode.Text = "Code";
            this.rBPCode.UseVisualStyleBackColor = true;
            // 
            // lblBP
            // 
            this.lblBP.AutoSize = true;
            this.lblBP.Location = new System.Drawing.Point(5, 5);
            this.lblBP.Name = "lblBP";
            this.lblBP.Size = new System.Drawing.Size(185, 16);
            this.lblBP.TabIndex = 0;
            this.lblBP.Text = "Business Partner Sorting Order";
            // 
            // pCOA
            // 
            this.pCOA.Controls.Add(this.rCOAName);
            this.pCOA.Controls.Add(this.rCOACode);
            this.pCOA.Controls.Add(this.lblCOA);
            this.pCOA.Location = new System.Drawing.Point(10, 80);
            this.pCOA.Name = "pCOA";
            this.pCOA.Size = new System.Drawing.Size(300, 60);
            this.pCOA.TabIndex = 1;
            // 
            // rCOAName
            // 
            this.rCOAName.AutoSize = true;
            this.rCOAName.Location = new System.Drawing.Point(205, 30);
            this.rCOAName.Name = "rCOAName";
            this.rCOAName.Size = new System.Drawing.Size(59, 20);
            this.rCOAName.TabIndex = 2;
            this.rCOAName.TabStop = true;
            this.rCOAName.Text = "Name";
            this.rCOAName.UseVisualStyleBackColor = true;
            // 
            // rCOACode
            // 
            this.rCOACode.AutoSize = true;
            this.rCOACode.Location = new System.Drawing.Point(15, 30);
            this.rCOACode.Name = "rCOACode";
            this.rCOACode.Size = new System.Drawing.Size(55, 20);
            this.rCOACode.TabIndex = 1;
            this.rCOACode.TabStop = true;
            this.rCOACode.Text = "Code";
            this.rCOACode.UseVisualStyleBackColor = true;
            // 
            // lblCOA
            // 
            this.lblCOA.AutoSize = true;
            this.lblCOA.Location = new System.Drawing.Point(5, 5);
            this.lblCOA.Name = "lblCOA";
            this.lblCOA.Size = new System.Drawing.Size(185, 16);
            this.lblCOA.TabIndex = 0;
            this.lblCOA.Text = "Chart of Account Sorting Order";
            // 
            // pItem
            // 
            this.pItem.Controls.Add(this.rItemName);
            this.pItem.Controls.Add(this.rItemCode);
            this.pItem.Controls.Add(this.lblItem);
            this.pItem.Location = new System.Drawing.Point(10, 150);
            this.pItem.Name = "pItem";
            this.pItem.Size = new System.Drawing.Size(300, 60);
            this.pItem.TabIndex = 2;
            // 
            // rItemName
            // 
            this.rItemName.AutoSize = true;
            this.rItemName.Location = new System.Drawing.Point(205, 30);
            this.rItemName.Name = "rItemName";
            this.rItemName.Size = new System.Drawing.Size(59, 20);
            this.rItemName.TabIndex = 2;
            this.rItemName.TabStop = true;
            this.rItemName.Text = "Name";
            this.rItemName.UseVisualStyleBackColor = true;
            // 
            // rItemCode
            // 
            this.rItemCode.AutoSize = true;
            this.rItemCode.Location = new System.Drawing.Point(15, 30);
            this.rItemCode.Name = "rItemCode";
            this.rItemCode.Size = new System.Drawing.Size(55, 20);
            this.rItemCode.TabIndex = 1;
            this.rItemCode.TabStop = true;
            this.rItemCode.Text = "Code";
            this.rItemCode.UseVisualStyleBackColor = true;
            // 
            // lblItem
            // 
            this.lblItem.AutoSize = true;
            this.lblItem.Location = new System.Drawing.Point(5, 5);
            this.lblItem.Name = "lblItem";
            this.lblItem.Size = new System.Drawing.Size(116, 16);
            this.lblItem.TabIndex = 0;
            this.lblItem.Text = "Item Sorting Order";
            // 
            // pButton
            // 
            this.pButton.Controls.Add(this.rButtonSmall);
            this.pButton.Controls.Add(this.rButtonBig);
            this.pButton.Controls.Add(this.lblButton);
            this.pButton.Location = new System.Drawing.Point(10, 220);
            this.pButton.Name = "pButton";
            this.pButton.Size = new System.Drawing.Size(300, 60);
            this.pButton.TabIndex = 3;
            // 
            // rButtonSmall
            // 
            this.rButtonSmall.AutoSize = true;
            this.rButtonSmall.Location = new System.Drawing.Point(205, 30);
            this.rButtonSmall.Name = "rButtonSmall";
            this.rButtonSmall.Size = new System.Drawing.Size(58, 20);
            this.rButtonSmall.TabIndex = 2;
            this.rButtonSmall.TabStop = true;
            this.rButtonSmall.Text = "Small";
            this.rButtonSmall.UseVisualStyleBackColor = true;
            // 
            // rButtonBig
            // 
            this.rButtonBig.AutoSize = true;
            this.rButtonBig.Location = new System.Drawing.Point(15, 30);
            this.rButtonBig.Name = "rButtonBig";
            this.rButtonBig.Size = new System.Drawing.Size(43, 20);
            this.rButtonBig.TabIndex = 1;
            this.rButtonBig.TabStop = true;
            this.rButtonBig.Text = "Big";
            this.rButtonBig.UseVisualStyleBackColor = true;
            // 
            // lblButton
            // 
            this.lblButton.AutoSize = true;
            this.lblButton.Location = new System.Drawing.Point(5, 5);
            this.lblButton.Name = "lblButton";
            this.lblButton.Size = new System.Drawing.Size(72, 16);
            this.lblButton.TabIndex = 0;
            this.lblButton.Text = "Button Size";
            // 
            // frmUserDefaultReg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(984, 662);
            this.Controls.Add(this.pButton);
            this.Controls.Add(this.pItem);
            this.Controls.Add(this.pCOA);
            this.Controls.Add(this.pBP);
            this.Controls.Add(this.ucAuditInfo);
            this.Controls.Add(this.btnEdit);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnUndo);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.MinimizeBox = false;
            this.Name = "frmUserDefaultReg";
            this.Text = "User Default";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form_FormClosing);
            this.Load += new System.EventHandler(this.Form_Load);
            this.pBP.ResumeLayout(false);
            this.pBP.PerformLayout();
            this.pCOA.ResumeLayout(false);
            this.pCOA.PerformLayout();
            this.pItem.ResumeLayout(false);
            this.pItem.PerformLayout();
            this.pButton.ResumeLayout(false);
            this.pButton.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
