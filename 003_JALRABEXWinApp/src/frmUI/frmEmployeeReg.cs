/*
 * A Windows Forms screen for keeping employee records (code and name) on top of a shared form
 * base, which drives the list, new, copy, edit, delete and report actions through the overridden
 * hooks below. The grid list comes from a SQL query over jalrabexEmployee. One Employee object,
 * BOreg, holds the current record: FormShow fills it from CurrentId, and FormMoveToDataClass fills
 * it from the text boxes. Each write takes the database token, writes, logs the row through LogAdd
 * and releases the token. It then stamps the table as updated and refreshes the buffered employee
 * list.
 */
using System;
using System.Windows.Forms;
using System.Data;
using JALRABEX.Utility;
using JALRABEX.BusinessLayer;
namespace JALRABEX.WinApp.frmUI
{
    public class frmEmployeeReg : JALRABEXFormBase
    {
		/// <summary>
		/// Created once in FormInit and reused by every hook, so it always holds whichever record
		/// was shown or edited last.
		/// </summary>
		Employee BOreg;		
        private GroupBox grpEntry;
        private Label lblEmployeeName;
        private ccTextBox txtName;
        private Label lblEmployeeCode;
        private ccTextBox txtCode;
        private ucAuditInfo ucAuditInfo;
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public frmEmployeeReg()
        {
            InitializeComponent();
        }

        private void Form_Load(object sender, System.EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;     
        	
			// Runs before InitialiseFormBase, so BOreg and DisplayString are already set when the
			// base is initialised.
			FormInit();
            InitialiseFormBase("SetupRegName" //sScreenID
                                ,"rptEmployeeReg" //sRptName
                                ,JALRABEXFormBase.FormReportTypeEnum.Normal //FormReportType
                                ,false //isAddFormAvailable
                                ,false //isUpdateFormAvailable
                                ,true //isDelFormAvailable
                                ,false   //isPrintFormAvailable
                                ,true //isReportFormAvailable
                                ,""//ExportFilePath
                                );
            this.Cursor = Cursors.Default;
        }
		
        private void FormInit()
        {
            BOreg = new Employee(CurrentAccess.cnPublic);
			DisplayString = "Employee Registration";
			UpdateString = "Employee";
		}
		
        protected override void LoadTransationGridList()
        {
            String sSQL;
            // The employee columns are renamed inside a derived table aliased "a". Whatever filter
            // getSearchWhere appends then works on the generic names Id, sCode and sName rather
            // than on the table's own column names.
            sSQL= "SELECT Id, sCode, sName FROM (";
            sSQL = sSQL + Environment.NewLine + "SELECT iEmployee_id AS Id, sEmployeeCode AS sCode, sEmployeeName AS sName FROM jalrabexEmployee";
            sSQL = sSQL + Environment.NewLine + ") a";
            sSQL = sSQL + Environment.NewLine + getSearchWhere("");
            sSQL = sSQL + Environment.NewLine + "ORDER BY sCode";
            DataTable myDT = JALRABEXUtility.getDataTable(sSQL, false);
            FillGrdList(myDT);
        }
        
        protected override void ReportShow()
        {
            base.ReportShow();

            // The record is only loaded for a preview with a selected row. A CurrentId of 0 leaves
            // the report with only what base.ReportShow did.
            if (!isReportPreview())
                return;

            if (CurrentId == 0)
                return;
                
            BOreg.LoadByPK(CurrentId); 
            LoadReportViewer(BOreg.DataSet,"rptEmployeeReg_jalrabexEmployee");
        }
		public override bool gotoRecord (string sCode) 
		{
			// Finds the employee by an exact code filter through a separate object, so BOreg is
			// untouched. If no row matches, it returns true without moving to any record.
			Employee findReg =new Employee(CurrentAccess.cnPublic);
            findReg.sEmployeeCode  = sCode;
            findReg.WhereFilter = Employee.WhereFilters.sEmployeeCode;
            findReg.Open(false); 
            if(findReg.Read())
                return gotoRecord(findReg.iEmployee_id);
            return true;
		}		
		
        protected override void FormClear()
        {
            txtCode.Text = "";
            txtName.Text = "";
            ucAuditInfo.fillInfo("", "", "", "");
        }

        protected override Boolean FormShow(JALRABEXFormBase.FormShowTypeEnum FormShowType)
        {
            // Normal reloads BOreg from CurrentId. Log and Import return false before the controls
            // are touched. Any other value skips loading and redisplays whatever BOreg already
            // holds.
            switch (FormShowType)
            {
                case JALRABEXFormBase.FormShowTypeEnum.Normal:
                    BOreg.LoadByPK(CurrentId);
                    break;
                case JALRABEXFormBase.FormShowTypeEnum.Log:
                    JALRABEXUtility.ShowMessage("NOT_IMPLEMENT");
                    return false;
                case JALRABEXFormBase.FormShowTypeEnum.Import:
                    JALRABEXUtility.ShowMessage("NOT_IMPLEMENT");
                    return false;
            }
            txtCode.Text = BOreg.sEmployeeCode;
            txtName.Text = BOreg.sEmployeeName;
            ucAuditInfo.fillInfo(BOreg.dtInsert_dt, BOreg.sInsert_id, BOreg.dtLastUpdate_dt, BOreg.sLastUpdate_id);
            return true;
        }

        protected override Boolean FormValidate()
        {
            // Only empty strings are rejected, so a code or name made only of spaces passes. On
            // failure the result is whatever ShowMessage returns.
            if ( (txtCode.Text=="") || (txtName.Text==""))
                return JALRABEXUtility.ShowMessage("MANDATORY");
            else
                return true;
        }

        protected override void FormMoveToDataClass()
        {
            // The insert stamp is written only when adding, so an edit keeps the record's original
            // creator and time. The last-update stamp is refreshed on every save.
            if (FormState == JALRABEXFormBase.FormStateEnum.Adding)
            {
                BOreg.dtInsert_dt = JALRABEXDate.NowFormatted() ;
                BOreg.sInsert_id = CurrentAccess.sUserId;
            }
            BOreg.sEmployeeCode=txtCode.Text;
            BOreg.sEmployeeName=txtName.Text;
            BOreg.dtLastUpdate_dt = JALRABEXDate.NowFormatted() ;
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
            txtCode.Enabled = true;
            // A copy becomes a new record, so the copied audit stamps are cleared and the code is
            // re-enabled for the new value.
            ucAuditInfo.fillInfo("", "", "", "");
            txtCode.Focus();
        }
		
        protected override void ItemEdit()
        {
            base.ItemEdit();
            // The code is locked while editing, so a saved record's code cannot be changed from
            // this screen.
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
					// The row is read into a separate object before it is deleted, because LogAdd
					// cannot reload a row that no longer exists. The token is released on both the
					// success path and the failure path.
					Employee oldReg = new Employee(CurrentAccess.cnPublic);
                    oldReg.LoadByPK(CurrentId);
                    BOreg.DeleteByPK(CurrentId) ;
                    LogAdd(oldReg ,"Delete");
					
                    JALRABEXDataBaseToken.releaseDataBaseToken();
                    JALRABEXUtility.updateTableLastUpdate("jalrabexEmployee");
                    CurrentAccess.buffer.bfEmployee.Refresh();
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
            	JALRABEXDataBaseToken .getDataBaseToken();
                // A new record starts with concurrency id 1. LastId is read after LogAdd has
                // reloaded BOreg by its id.
                BOreg.iConcurrency_id = 1;
                BOreg.Insert();
                LogAdd(BOreg,"Insert");
                JALRABEXDataBaseToken .releaseDataBaseToken();
                JALRABEXUtility.updateTableLastUpdate("jalrabexEmployee");
                CurrentAccess.buffer.bfEmployee.Refresh();
                LastId = BOreg.iEmployee_id;
                return base.ItemInsert();
            }
            catch (Exception ex)
            {
                JALRABEXDataBaseToken .releaseDataBaseToken();
                JALRABEXUtility.ShowMessage(ex.Message, "ItemInsert()");
                return false;
            }
        }

        protected override bool ItemUpdate()
        {
            try
            {
                JALRABEXDataBaseToken.getDataBaseToken();
				// A fresh copy from the database is compared with the edited BOreg, and the update
				// and log happen only when they differ. The table stamp, buffer refresh and LastId
				// still run when nothing changed.
				Employee current=new Employee(CurrentAccess.cnPublic);
				current.LoadByPK(BOreg.iEmployee_id);
                if (!JALRABEXUtility.compareDCObjSame(current,BOreg))
                {
                    BOreg.UpdateByPK(BOreg.iEmployee_id);
                    LogAdd(BOreg,"Update");
                }
                JALRABEXDataBaseToken.releaseDataBaseToken();
                JALRABEXUtility.updateTableLastUpdate("jalrabexEmployee");
                CurrentAccess.buffer.bfEmployee.Refresh();
                LastId = BOreg.iEmployee_id;
                return base.ItemUpdate();
            }
            catch (Exception ex)
            {
                JALRABEXDataBaseToken.releaseDataBaseToken();
                JALRABEXUtility.ShowMessage(ex.Message, "ItemUpdate()");
                return false;
            }
        }
		private void LogAdd(Employee BO,string sStatus)
		{
			// The status is compared without regard to case. For "Insert" and "Update", the object
			// is reloaded so that the log holds the stored row. For "Delete", it is used as
			// already loaded.
			if (sStatus.ToUpper()=="INSERT" || sStatus.ToUpper()=="UPDATE" )
					BO.LoadByPK(BO.iEmployee_id);
			JALRABEXRegLog.InsertRegLog(BO.TableName, BO.sEmployeeCode ,BO.DataSet.Tables[0], sStatus);
		}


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

		/// <summary>
		/// Code and name sit in grpEntry on the base's detail tab, with the audit panel anchored
		/// top-right. The code box forces upper case and takes at most 20 characters, and the name
		/// box takes at most 100.
		/// </summary>
		private void InitializeComponent()
		{
            this.grpEntry = new System.Windows.Forms.GroupBox();
            this.lblEmployeeName = new System.Windows.Forms.Label();
            this.txtName = new JALRABEX.Utility.ccTextBox();
            this.lblEmployeeCode = new System.Windows.Forms.Label();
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
            this.tpgDetail.Controls.SetChildIndex(this.grpEntry, 0);
            this.tpgDetail.Controls.SetChildIndex(this.ucAuditInfo, 0);
            // 
            // grpEntry
            // 
            this.grpEntry.Controls.Add(this.lblEmployeeName);
            this.grpEntry.Controls.Add(this.txtName);
            this.grpEntry.Controls.Add(this.lblEmployeeCode);
            this.grpEntry.Controls.Add(this.txtCode);
            this.grpEntry.Location = new System.Drawing.Point(5, 5);
            this.grpEntry.Margin = new System.Windows.Forms.Padding(0);
            this.grpEntry.Name = "grpEntry";
            this.grpEntry.Padding = new System.Windows.Forms.Padding(0);
            this.grpEntry.Size = new System.Drawing.Size(300, 97);
            this.grpEntry.TabIndex = 2;
            this.grpEntry.TabStop = false;
            // 
            // lblEmployeeName
            // 
            this.lblEmployeeName.Location = new System.Drawing.Point(20, 60);
            this.lblEmployeeName.Name = "lblEmployeeName";
            this.lblEmployeeName.Size = new System.Drawing.Size(50, 16);
            this.lblEmployeeName.TabIndex = 4;
            this.lblEmployeeName.Text = "Name";
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(70, 57);
            this.txtName.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtName.MaxLength = 100;
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(210, 23);
            this.txtName.TabIndex = 1;
            this.txtName.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Normal;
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
            this.txtCode.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtCode.Location = new System.Drawing.Point(70, 17);
            this.txtCode.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtCode.MaxLength = 20;
            this.txtCode.Name = "txtCode";
            this.txtCode.Size = new System.Drawing.Size(210, 23);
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
            this.ucAuditInfo.TabIndex = 3;
            // 
            // frmEmployeeReg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(984, 662);
            this.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.Name = "frmEmployeeReg";
            this.Text = "Employee Registration";
            this.Load += new System.EventHandler(this.Form_Load);
            this.tpgDetail.ResumeLayout(false);
            this.grpEntry.ResumeLayout(false);
            this.grpEntry.PerformLayout();
            this.ResumeLayout(false);

		}

    }
}
