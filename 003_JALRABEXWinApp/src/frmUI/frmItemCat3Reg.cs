/*
 * Provides the Item Category 3 registration screen on top of JALRABEXFormBase by overriding its
 * hooks for listing, clearing, showing, validating and saving records. One business object, BOreg,
 * created in FormInit, carries the record both ways: FormShow copies it into the controls and
 * FormMoveToDataClass copies the controls back. ItemInsert, ItemUpdate and ItemDelete write it
 * while holding the database token and log the change through LogAdd. They then mark
 * jalrabexItemCat3 as updated and refresh the shared bfItemCategory3 buffer. Every catch block
 * releases the token again.
 */
using System;
using System.Data;
using System.Windows.Forms;

using JALRABEX.Utility;
using JALRABEX.BusinessLayer;

namespace JALRABEX.WinApp.frmUI
{
	/// <summary>
	/// Item Category 3 registration form.
	/// </summary>
	public class frmItemCat3Reg : JALRABEXFormBase
	{
		#region " System Windows.Forms.Form & Variables Region "

		#region BusinessObject
		//***** BusinessObject Entry AREA *****
        private JALRABEX.BusinessLayer.ItemCat3 BOreg;
        //***** END BusinessObject Entry Area *****
		#endregion

		#region " Windows Form Designer generated code "
        private System.Windows.Forms.GroupBox grpEntry;
        private System.Windows.Forms.Label lblDescription;
        private JALRABEX.Utility.ccTextBox txtDescription;

        private System.Windows.Forms.Label lblCode;
        private JALRABEX.Utility.ccTextBox txtCode;
        /// <summary>
        /// Shows who inserted and last updated the record, and when; it is blanked on clear and
        /// copy.
        /// </summary>
        private JALRABEX.Utility.ucAuditInfo ucAuditInfo;
        /// <summary>
        /// Lists Item Category 2 entries; the selected value is stored as the record's
        /// sItemCatParent.
        /// </summary>
        private JALRABEX.Utility.ccComboBox cboParent;
        private System.Windows.Forms.Label lblType;

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
		#endregion

		#region public frmItemCat3Reg()
		public frmItemCat3Reg()
		{//Windows Form constructor
			//Required by the Windows Form Designer
			//
			InitializeComponent();
        }
        #endregion

		#endregion

		#region " Form Events Procedure"
		private void Form_Load(object sender, EventArgs e)
		{//Event - Form.Load
			//
			Cursor = Cursors.WaitCursor;
			//
			this.FormInit();
			this.InitialiseFormBase("ItemCategoryReg", "rptItemGroupReg", JALRABEXFormBase.FormReportTypeEnum.Normal, false, false, true, false, true, "");
		
			Cursor = Cursors.Default;
		}

		private void FormInit()
		{//Initialise
			this.BOreg = new JALRABEX.BusinessLayer.ItemCat3(CurrentAccess.cnPublic);
            this.DisplayString = "Item Category 3 Registration";
            this.UpdateString = "ICat3";
		}

		#endregion

		#region " Protected Method "
		protected override void LoadTransationGridList()
		{//Load Transaction Grid List
            // The aliases Id, sCode, sDescription and sCtrlBy name the columns handed to
            // FillGrdList, and the search filter goes between FROM and ORDER BY.
            string sSqlCmd = "SELECT iItemCat_id AS Id, sItemCatCode AS sCode, sItemCatDescription AS sDescription, sItemCatParent AS sCtrlBy";
            sSqlCmd = sSqlCmd + Environment.NewLine + "FROM jalrabexItemCat3";
			sSqlCmd = sSqlCmd + Environment.NewLine + getSearchWhere("");
            sSqlCmd = sSqlCmd + Environment.NewLine + "ORDER BY sItemCatCode";

			DataTable dtbl = JALRABEXUtility.getDataTable(sSqlCmd, false);
			this.FillGrdList(dtbl);
		}

		protected override void ReportShow()
		{//Print Report
			base.ReportShow();
		}

		protected override void FormClear()
		{//Clear form control
			//***** EDIT UI (Layout Screen) AREA *****
			txtCode.Text = "";
			txtDescription.Text = "";
            JALRABEXCombobox.NullValue(cboParent);
            ucAuditInfo.fillInfo("", "", "", "");
            //***** END EDIT UI (Layout Screen) AREA *****
		}

		protected override Boolean FormShow(JALRABEXFormBase.FormShowTypeEnum FormShowType)
        {//Form show
            //***** EDIT UI (Layout Screen) AREA *****
            switch (FormShowType)
            {
                // Only Normal reloads BOreg from CurrentId; any other value not listed here skips
                // loading and shows whatever BOreg already holds.
                case FormShowTypeEnum.Normal:
                    BOreg.LoadByPK(this.CurrentId);
                    break;
                // Log and Import views return false after the message, so the controls are left
                // unchanged.
                case FormShowTypeEnum.Log:
                    JALRABEXUtility.ShowMessage("NOT_IMPLEMENT", "");
                    return false;
                case FormShowTypeEnum.Import:
                    JALRABEXUtility.ShowMessage("NOT_IMPLEMENT", "");
                    return false;
            }

            txtCode.Text = BOreg.sItemCatCode;
            txtDescription.Text = BOreg.sItemCatDescription;
            JALRABEXCombobox.SetSelectedValue(cboParent, BOreg.sItemCatParent);
            ucAuditInfo.fillInfo(BOreg.dtInsert_dt, BOreg.sInsert_id, BOreg.dtLastUpdate_dt, BOreg.sLastUpdate_id);
            //***** END EDIT UI (Layout Screen) AREA *****
            return true;
		}

		public override void fillCombobox(string sType)
		{//Fill combobox
			switch(sType)
			{
                // An empty type does a plain first load of the parent list.
                case "":
                    JALRABEXLoadCombo.loadCboItemCat2(this, cboParent, true);
                    break;
                // On a refresh request the current selection is saved, the list is reloaded and
                // the value is reselected; for example, a selected code "A01" survives the reload
                // if it is still in the new list.
                case "ICat2":
                    if (cboParent.SelectedIndex != -1)
                    {
                        string sValue = JALRABEXCombobox.GetSelectedValueString(cboParent);
                        JALRABEXLoadCombo.loadCboItemCat2(this, cboParent, true);
                        JALRABEXCombobox.SetSelectedValue(cboParent, sValue);
                    }
                    else
                    {
                        JALRABEXLoadCombo.loadCboItemCat2(this, cboParent, true);
                    }
                    break;
            }
		}

		public override Boolean gotoRecord(string sCode)
		{//Goto record
			//*** EDIT AREA *****
			ItemCat3 reg = new ItemCat3(CurrentAccess.cnPublic);
			reg.sItemCatCode = sCode;
			reg.WhereFilter = ItemCat3.WhereFilters.sItemCatCode;

            reg.Open(false);

            // A code with no matching row still returns true, without moving to any record.
            if (reg.Read())
                return this.gotoRecord(reg.iItemCat_id);
			else
				return true;
			//*** END EDIT **
		}

		protected override Boolean FormValidate()
		{//Form page validating
			//***** EDIT AREA *****
			if (txtCode.Text == "")
            {
                return JALRABEXUtility.ShowMessage("MANDATORY");
            }
			else
			{
				// The uniqueness check runs only when adding, because the code box is disabled in
				// ItemEdit and an existing code cannot change.
				if (this.FormState == FormStateEnum.Adding)
				{
					ItemCat3 reg = new ItemCat3(CurrentAccess.cnPublic);
                    reg.WhereFilter = ItemCat3.WhereFilters.VALNOLIAWhereCustom;
                    // Single quotes are doubled so that a code such as O'K becomes 'O''K' inside
                    // the SQL literal.
                    reg.VALNOLIAWhereCustom = " WHERE sItemCatCode = '" + txtCode.Text.Trim().Replace("'", "''") + "'";
                    reg.Open(false);
					
					if (reg.Read())
						return JALRABEXUtility.ShowMessage("Violation of UNIQUE KEY constraint");
				}
				return true;
			}
            //***** END EDIT *****
		}

		protected override void FormMoveToDataClass()
		{//Form pass value to Data Class according to FormState
			//***** EDIT UI (Layout Screen) AREA *****
			if (this.FormState == FormStateEnum.Adding)
			{//Add, this sectional codes better around here
				this.BOreg.dtInsert_dt = JALRABEXDate.NowFormatted();
				this.BOreg.sInsert_id = CurrentAccess.sUserId;
			}

			this.BOreg.sItemCatCode = txtCode.Text;
			this.BOreg.sItemCatDescription = txtDescription.Text;
            this.BOreg.sItemCatParent = JALRABEXCombobox.GetSelectedValueString(cboParent);

            // Last-update stamps are written on every save, both adding and editing.
            BOreg.dtLastUpdate_dt = JALRABEXDate.NowFormatted();
            BOreg.sLastUpdate_id = CurrentAccess.sUserId;
            //***** END UI EDIT *****
		}

		#region menu
		protected override void ItemNew()
		{//menu new button
			base.ItemNew();

			txtCode.Enabled = true;

            txtCode.Focus();
		}

		protected override void ItemCopy()
		{//menu copy button
			base.ItemCopy();

			// A copy gets a new code, so the code box is enabled again and the copied audit
			// details are blanked.
			txtCode.Enabled = true;

            ucAuditInfo.fillInfo("", "", "", "");

            txtCode.Focus();
		}

		protected override void ItemEdit()
		{//menu edit button
			base.ItemEdit();

			// The code is the record's key and is locked while editing; the cursor starts in the
			// description instead.
			txtCode.Enabled = false;

            txtDescription.Focus();
		}

        protected override void ItemDelete()
        {//menu delete button
			//***** EDIT UI (Layout Screen) & BO/DS/DC AREA *****
            try
            {
                if (JALRABEXMessageBox.MsgboxYesNo2("Delete this " + DisplayString + "?", "Delete"))
                {
					JALRABEXDataBaseToken.getDataBaseToken();

                    // The row is loaded into tmp before the delete so the log still has the
                    // deleted values.
                    ItemCat3 tmp = new ItemCat3(CurrentAccess.cnPublic);
                    tmp.LoadByPK(CurrentId);
                    BOreg.DeleteByPK(CurrentId);
					LogAdd(tmp,"Delete");

					JALRABEXDataBaseToken.releaseDataBaseToken();

					JALRABEXUtility.updateTableLastUpdate("jalrabexItemCat3");
					CurrentAccess.buffer.bfItemCategory3.Refresh();
                    // The table stamp and buffer refresh happen after the token is released and
                    // only when the user confirmed.
                    base.ItemDelete();
                }
                
            }
            catch (Exception ex)
            {
				JALRABEXDataBaseToken.releaseDataBaseToken();

                JALRABEXUtility.ShowMessage(ex.Message, "ItemDelete()");
            }
			//***** END EDIT ******
        }
		#endregion

		#region Store Procedure
		protected override Boolean ItemInsert()
		{//menu insert button
			//*** EDIT AREA *****
			try
			{
				JALRABEXDataBaseToken.getDataBaseToken();

				// New rows start with concurrency id 1.
				BOreg.iConcurrency_id = 1;
				BOreg.Insert();

				LogAdd(this.BOreg,"Insert");

				JALRABEXDataBaseToken.releaseDataBaseToken();

				JALRABEXUtility.updateTableLastUpdate("jalrabexItemCat3");
				CurrentAccess.buffer.bfItemCategory3.Refresh();
				// LastId takes BOreg.iItemCat_id after LogAdd has reloaded BOreg by that id.
				LastId = BOreg.iItemCat_id;
				
				return base.ItemInsert();
			}
			catch (Exception ex)
			{
				JALRABEXDataBaseToken.releaseDataBaseToken();

                JALRABEXUtility.ShowMessage(ex.Message, "ItemInsert()");
				return false;
			}
			//*** END EDIT ******
		}

		protected override Boolean ItemUpdate()
		{//menu update button
			//*** EDIT AREA *****
			try
			{
				JALRABEXDataBaseToken.getDataBaseToken();

				ItemCat3 temp = new ItemCat3(CurrentAccess.cnPublic);
				// A fresh copy from the database is compared with BOreg, so the update and its log
				// entry happen only when a value differs.
				temp.LoadByPK(BOreg.iItemCat_id);

				if (!JALRABEXUtility.compareDCObjSame(temp, BOreg))
				{//if different then update
					BOreg.UpdateByPK(BOreg.iItemCat_id);
					LogAdd(this.BOreg,"Update");
				}

				JALRABEXDataBaseToken.releaseDataBaseToken();
				
				JALRABEXUtility.updateTableLastUpdate("jalrabexItemCat3");
				// The table stamp and buffer refresh run even when nothing changed.
				CurrentAccess.buffer.bfItemCategory3.Refresh();
				LastId = BOreg.iItemCat_id;

				return base.ItemUpdate();
			}
			catch (Exception ex)
			{
				JALRABEXDataBaseToken.releaseDataBaseToken();

				JALRABEXUtility.ShowMessage(ex.Message, "ItemUpdate()");
				return false;
			}
			//*** END EDIT ******
		}
		#endregion

		#region LogAdd
		/// <summary>
		/// For insert and update, BO is reloaded by id so the log holds the stored row. For delete,
		/// the caller passes an object loaded before the delete, since the row can no longer be
		/// read. The table's first DataSet table goes to InsertRegLog keyed by the item code.
		/// </summary>
		private void LogAdd(JALRABEX.BusinessLayer.ItemCat3 BO,string sStatus)
		{//Reg Log
			//It is uses the information just insert/update to log, so call back the info when INSERT/UPDATE status (Dont call back when 'DELETE')
			if (sStatus.ToUpper() == "INSERT" || sStatus.ToUpper() == "UPDATE")
                    BO.LoadByPK(BO.iItemCat_id);

			JALRABEXRegLog.InsertRegLog(BO.TableName, BO.sItemCatCode, BO.DataSet.Tables[0], sStatus);
		}
		#endregion

		#endregion

		#region dispose
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
        }

        #endregion

        #region Windows Form Designer generated code
        /// <summary>
        /// The entry group and audit box are added to the base form's tpgDetail page; the code box
        /// forces upper case and holds at most 20 characters.
        /// </summary>
        private void InitializeComponent()
        {
            this.grpEntry = new System.Windows.Forms.GroupBox();
            this.lblDescription = new System.Windows.Forms.Label();
            this.txtDescription = new JALRABEX.Utility.ccTextBox();
            this.lblCode = new System.Windows.Forms.Label();
            this.txtCode = new JALRABEX.Utility.ccTextBox();
            this.ucAuditInfo = new JALRABEX.Utility.ucAuditInfo();
            this.cboParent = new JALRABEX.Utility.ccComboBox();
            this.lblType = new System.Windows.Forms.Label();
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
            // cboParent
            // 
            this.cboParent.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboParent.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboParent.FormattingEnabled = true;
            this.cboParent.Location = new System.Drawing.Point(150, 97);
            this.cboParent.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cboParent.Name = "cboParent";
            this.cboParent.Size = new System.Drawing.Size(200, 24);
            this.cboParent.TabIndex = 12;
            // 
            // lblType
            // 
            this.lblType.Location = new System.Drawing.Point(20, 100);
            this.lblType.Name = "lblType";
            this.lblType.Size = new System.Drawing.Size(100, 16);
            this.lblType.TabIndex = 13;
            this.lblType.Text = "Item Category 2";
            // 
            // frmItemCat3Reg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(984, 662);
            this.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.Name = "frmItemCat3Reg";
            this.Text = "Item Category 3 Registration";
            this.Load += new System.EventHandler(this.Form_Load);
            this.tpgDetail.ResumeLayout(false);
            this.grpEntry.ResumeLayout(false);
            this.grpEntry.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
