/*
 * Edits code records, each a name plus multiline code text, through the overridable lifecycle of
 * JALRABEXFormBase: list, show, validate, move to the data class, then insert, update or delete,
 * plus a report preview. One shared business object, BOreg, is cast to CodeDC throughout. FormShow
 * loads it by CurrentId, and FormMoveToDataClass copies the text boxes and audit stamps into it.
 * ItemInsert and ItemUpdate write it while holding the database token and then set LastId. Each
 * write is recorded through LogAdd, which hands the row's table to the registration log.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.Xml.XPath;
using System.Data.SqlClient;
using Microsoft.Reporting.WinForms;
using JALRABEX.Utility;
using JALRABEX.BusinessLayer;
using JALRABEX.BusinessLogic;
namespace JALRABEX.WinApp.frmUI
{
	public class frmCodeReg : JALRABEXFormBase
	{
		private JALRABEX.BusinessLayer.Code BOreg;
		private System.Windows.Forms.GroupBox grpEntry;
		private System.Windows.Forms.Label lblEmployeeName;
		private ccTextBox txtName;
		private System.Windows.Forms.Label lblCode;
		private ccTextBox txtCode;
		private ucAuditInfo ucAuditInfo;
		private System.ComponentModel.IContainer components = null;
		
		public frmCodeReg()
		{
			InitializeComponent();
		}
		
		private void Form_Load(object sender, System.EventArgs e)
		{
			this.Cursor = Cursors.WaitCursor;
			
			// BOreg is created here, and every later override casts and uses it.
			FormInit();
			InitialiseFormBase("CodeReg", "rptCodeReg", FormReportTypeEnum.Normal);
			
			this.Cursor = Cursors.Default;
		}
		
		private void FormInit()
		{
			BOreg = new JALRABEX.BusinessLayer.Code(JALRABEX.Utility.CurrentAccess.cnPublic);
			DisplayString = "Code Registration";
			UpdateString = "Code";
		}
		
		protected override void LoadTransationGridList()
		{
			// The grid receives the columns as Id and sName. The search filter from getSearchWhere
			// sits on its own line between the SELECT and the ORDER BY.
			string sSQL = "SELECT iCode_id AS Id, sCodeName AS sName FROM jalrabexCode";
			sSQL = sSQL + Environment.NewLine + getSearchWhere("");
			sSQL = sSQL + Environment.NewLine + "ORDER BY sCodeName";
			
			DataTable dtTemp = JALRABEXUtility.getDataTable(sSQL);
			
			FillGrdList(dtTemp);
		}
		
		protected override void ReportShow()
		{
			base.ReportShow();
			// Nothing is loaded when the report is not being previewed or no record is selected
			// (CurrentId 0).
			if (! isReportPreview()) return;
			if ((CurrentId == 0)) return;
			
			((CodeDC)BOreg).LoadByPK(CurrentId);
			LoadReportViewer(((CodeDC)BOreg).DataSet, "rptCodeReg_jalrabexCode");
		}
		
		protected override void FormClear()
		{
			txtCode.Text = "";
			txtName.Text = "";
			ucAuditInfo.fillInfo("","","","");
		}
		
		protected override bool FormShow(FormShowTypeEnum FormShowType)
		{
			// Normal loads the record and falls through to fill the controls. Log and Import show
			// NOT_IMPLEMENT and return false without touching the fields. Any other value fills
			// the controls from whatever BOreg already holds.
			switch (FormShowType) {
				case FormShowTypeEnum.Normal:
					((CodeDC)BOreg).LoadByPK(CurrentId);
					break;
				case FormShowTypeEnum.Log:
					JALRABEXUtility.ShowMessage("NOT_IMPLEMENT");
					return false;
				case FormShowTypeEnum.Import:
					JALRABEXUtility.ShowMessage("NOT_IMPLEMENT");
					return false;
			}
			
			txtCode.Text = ((CodeDC)BOreg).sCodeText;
			txtName.Text = ((CodeDC)BOreg).sCodeName;
			ucAuditInfo.fillInfo(((CodeDC)BOreg).dtInsert_dt, ((CodeDC)BOreg).sInsert_id, ((CodeDC)BOreg).dtLastUpdate_dt, ((CodeDC)BOreg).sLastUpdate_id);
			
			return true;
		}
		
		/// <summary>
		/// Looks the record up by exact name and moves to it through the id overload. When no row
		/// matches it still returns true.
		/// </summary>
		public override bool gotoRecord(string sCode)
		{
			JALRABEX.BusinessLayer.Code wBO = new JALRABEX.BusinessLayer.Code(CurrentAccess.cnPublic);
			wBO.sCodeName = sCode;
			wBO.WhereFilter = CodeDC.WhereFilters.sCodeName;
			wBO.Open(false);
			if (wBO.Read())
				return gotoRecord(wBO.iCode_id);
			else
				return true;
		}
		
		protected override bool FormValidate()
		{
			// Both fields are required. On failure the result of the MANDATORY message is
			// returned.
			if ((txtCode.Text == "") || (txtName.Text == ""))
				return JALRABEXUtility.ShowMessage("MANDATORY");
			else
				return true;
		}
		
		protected override void FormMoveToDataClass()
		{
			// Insert stamps are set only when adding. The last-update stamps are refreshed on
			// every save.
			if (FormState == FormStateEnum.Adding) {
				((CodeDC)BOreg).dtInsert_dt = JALRABEXDate.NowFormatted();
				((CodeDC)BOreg).sInsert_id = CurrentAccess.sUserId;
			}
			((CodeDC)BOreg).sCodeText = txtCode.Text;
			((CodeDC)BOreg).sCodeName = txtName.Text;
			((CodeDC)BOreg).dtLastUpdate_dt = JALRABEXDate.NowFormatted();
			((CodeDC)BOreg).sLastUpdate_id = CurrentAccess.sUserId;
		}
		
		protected override void ItemNew()
		{
			base.ItemNew();
			txtName.Enabled = true;
			txtName.Focus();
		}
		
		/// <summary>
		/// A copy keeps the code text but clears the name and the audit info, so the copy needs a
		/// new name.
		/// </summary>
		protected override void ItemCopy()
		{
			base.ItemCopy();
			txtName.Enabled = true;
			txtName.Text = "";
			ucAuditInfo.fillInfo("","","","");
			txtName.Focus();
		}
		
		protected override void ItemEdit()
		{
			// The name is locked while editing; only the code text can change.
			base.ItemEdit();
			txtName.Enabled = false;
			txtCode.Focus();
		}
		
		protected override void ItemDelete()
		{
			try {
				if (JALRABEXMessageBox.MsgboxYesNo2("Delete this " + DisplayString + "?", "Delete")) {
					JALRABEXDataBaseToken.getDataBaseToken();
					// A separate object is loaded before the delete, so the log still gets the
					// row's contents after it is gone.
					JALRABEX.BusinessLayer.Code wBO = new JALRABEX.BusinessLayer.Code(JALRABEX.Utility.CurrentAccess.cnPublic);
					wBO.LoadByPK(CurrentId);
					((CodeDC)BOreg).DeleteByPK(CurrentId);
					LogAdd(wBO, "Delete");
					JALRABEXDataBaseToken.releaseDataBaseToken();
					base.ItemDelete();
				}
			} catch (Exception ex) {
				// The token is released on failure too. In that case base.ItemDelete is not
				// reached.
				JALRABEXDataBaseToken.releaseDataBaseToken();
				JALRABEXUtility.ShowMessage(ex.Message, "ItemDelete()");
			}
		}
		
		protected override bool ItemInsert()
		{
			try {
				JALRABEXDataBaseToken.getDataBaseToken();
				
				((CodeDC)BOreg).iConcurrency_id = Convert.ToInt16(1);
				((CodeDC)BOreg).Insert();
				LogAdd(BOreg, "Insert");
				
				JALRABEXDataBaseToken.releaseDataBaseToken();
				LastId = ((CodeDC)BOreg).iCode_id;
				
				return true;
			} catch (Exception ex) {
				JALRABEXDataBaseToken.releaseDataBaseToken();
				JALRABEXUtility.ShowMessage(ex.Message, "ItemInsert()");
			}
			return false;
		}
		
		protected override bool ItemUpdate()
		{
			try {
				JALRABEXDataBaseToken.getDataBaseToken();
				
				JALRABEX.BusinessLayer.Code oldBO = new JALRABEX.BusinessLayer.Code(CurrentAccess.cnPublic);
				oldBO.LoadByPK(((CodeDC)BOreg).iCode_id);
				
				// When the stored row equals BOreg, neither the update nor the log runs, but the
				// method still returns true.
				if (! JALRABEXUtility.compareDCObjSame(oldBO, BOreg)) {
					((CodeDC)BOreg).UpdateByPK(((CodeDC)BOreg).iCode_id);
					LogAdd(BOreg, "Update");
				}
				
				JALRABEXDataBaseToken.releaseDataBaseToken();
				LastId = ((CodeDC)BOreg).iCode_id;
				return true;
			} catch (Exception ex) {
				JALRABEXDataBaseToken.releaseDataBaseToken();
				JALRABEXUtility.ShowMessage(ex.Message, "ItemUpdate()");
			}
			return false;
		}
		
		private void LogAdd(JALRABEX.BusinessLayer.Code BO, string sStatus)
		{
			// For Insert and Update the row is reloaded, so the log holds the stored values. For
			// Delete the object passed in was loaded before deletion.
			if ((sStatus.ToUpper() == "INSERT") || (sStatus.ToUpper() == "UPDATE"))
				BO.LoadByPK(BO.iCode_id);
			JALRABEXRegLog.InsertRegLog(BO.TableName, BO.sCodeName, BO.DataSet.Tables[0], sStatus);
		}
		
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		
		private void InitializeComponent()
		{
			this.grpEntry = new System.Windows.Forms.GroupBox();
			this.lblEmployeeName = new System.Windows.Forms.Label();
			this.txtName = new JALRABEX.Utility.ccTextBox();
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
			this.tpgDetail.Controls.SetChildIndex(this.grpEntry, 0);
			this.tpgDetail.Controls.SetChildIndex(this.ucAuditInfo, 0);
			// 
			// grpEntry
			// 
			this.grpEntry.Controls.Add(this.lblEmployeeName);
			this.grpEntry.Controls.Add(this.txtName);
			this.grpEntry.Controls.Add(this.lblCode);
			this.grpEntry.Controls.Add(this.txtCode);
			this.grpEntry.Location = new System.Drawing.Point(5, 5);
			this.grpEntry.Margin = new System.Windows.Forms.Padding(0);
			this.grpEntry.Name = "grpEntry";
			this.grpEntry.Padding = new System.Windows.Forms.Padding(0);
			this.grpEntry.Size = new System.Drawing.Size(600, 600);
			this.grpEntry.TabIndex = 0;
			this.grpEntry.TabStop = false;
			// 
			// lblEmployeeName
			// 
			this.lblEmployeeName.Location = new System.Drawing.Point(20, 20);
			this.lblEmployeeName.Name = "lblEmployeeName";
			this.lblEmployeeName.Size = new System.Drawing.Size(50, 16);
			this.lblEmployeeName.TabIndex = 2;
			this.lblEmployeeName.Text = "Name";
			// 
			// txtName
			// 
			this.txtName.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.txtName.Location = new System.Drawing.Point(80, 17);
			this.txtName.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.txtName.MaxLength = 100;
			this.txtName.Name = "txtName";
			this.txtName.Size = new System.Drawing.Size(500, 23);
			this.txtName.TabIndex = 0;
			this.txtName.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Normal;
			// 
			// lblCode
			// 
			this.lblCode.Location = new System.Drawing.Point(20, 60);
			this.lblCode.Name = "lblCode";
			this.lblCode.Size = new System.Drawing.Size(50, 16);
			this.lblCode.TabIndex = 3;
			this.lblCode.Text = "Code";
			// 
			// txtCode
			// 
			this.txtCode.AcceptsReturn = true;
			this.txtCode.AcceptsTab = true;
			this.txtCode.Location = new System.Drawing.Point(80, 57);
			this.txtCode.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.txtCode.Multiline = true;
			this.txtCode.Name = "txtCode";
			this.txtCode.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.txtCode.Size = new System.Drawing.Size(500, 525);
			this.txtCode.TabIndex = 1;
			this.txtCode.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Normal;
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
			// frmCodeReg
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(984, 662);
			this.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
			this.Name = "frmCodeReg";
			this.Text = "Document Code Registration";
			this.Load += new System.EventHandler(this.Form_Load);
			this.tpgDetail.ResumeLayout(false);
			this.grpEntry.ResumeLayout(false);
			this.grpEntry.PerformLayout();
			this.ResumeLayout(false);

		}
	}
}
