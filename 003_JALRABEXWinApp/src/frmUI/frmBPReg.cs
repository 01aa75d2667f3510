/*
 * Registers a partner record: its code, name, UEN, country, a grid of address locations, and
 * per-company customer and vendor settings, which are kept as two small XML strings plus a PEPPOL
 * ID text in a BPInfo row. The base form drives the flow. FormShow fills the controls from the
 * database or from the next pending import row. FormValidate checks the code, name and location
 * codes. FormMoveToDataClass copies the controls into BOreg, BOinfo and lstLoc. ItemInsert,
 * ItemUpdate and ItemDelete then write everything in one transaction while holding a database
 * token, log the result and refresh the shared buffers. lstLcode mirrors the grid's codes so the
 * two default-address combos only offer codes that exist in the grid.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.Xml;
using Microsoft.Reporting.WinForms;
using JALRABEX.BusinessLayer;
using JALRABEX.Utility;

namespace JALRABEX.WinApp.frmUI
{
	public class frmBPReg : JALRABEXFormBase
	{
		#region Global variable declaration
		/// <summary>
		/// Record shown and edited by the form. FormShow loads it by CurrentId, FormMoveToDataClass
		/// overwrites its fields from the controls, and the Item* methods queue it in their
		/// transactions.
		/// </summary>
		private BP BOreg;
		/// <summary>
		/// Current company's info row for the shown code. FormShow replaces it on every load. An
		/// iBPInfo_id of 0 is the test used throughout for "no stored row yet", which decides
		/// between insert and update and whether insert stamps are set.
		/// </summary>
		private BPInfo BOinfo;
		/// <summary>
		/// Locations rebuilt from the grid by each FormMoveToDataClass call. ItemInsert writes
		/// them, ItemUpdate replaces the stored set with them, and isInfoModified compares them
		/// with the stored rows.
		/// </summary>
		private List<BPLocation> lstLoc;
		/// <summary>
		/// Location codes offered by cboCAddress and cboVAddress. Both value and display text are
		/// the code. FormShow and grdLocation_Validated rebuild it, and FormClear empties it.
		/// </summary>
		private List<JALRABEXListItemString> lstLcode;
		/// <summary>
		/// Staging row read by FormShow in Import mode. ItemImportStatusUpdate later marks it as
		/// processed, so the next Import show moves on to another pending row.
		/// </summary>
		private BP_Import BOreg_Import;
		/// <summary>
		/// Decimal format for the company currency. FormClear, clearCustomerInfo and
		/// txtCreditLimit_Validated use it to write credit limit text.
		/// </summary>
		private string sFormat;
		#endregion
		#region Declarations
		#region Controls
		private System.Windows.Forms.GroupBox grpEntry;
		private System.Windows.Forms.Label lblBPCode;
		private ccTextBox txtCode;
		private System.Windows.Forms.Label lblBPName;
		private ccTextBox txtName;
		private System.Windows.Forms.Label lblBPUEN;
		private ccTextBox txtUEN;
		private ccDataGridView grdLocation;
        private System.Windows.Forms.GroupBox grpCustomer;
        private System.Windows.Forms.Label lblCRemark;
        private ccTextBox txtCRemark;
        private ccComboBox cboCCurrency;
        private System.Windows.Forms.Label lblCCurrency;
        private System.Windows.Forms.GroupBox grpVendor;
        private ccComboBox cboVCurrency;
        private System.Windows.Forms.Label lblVCurrency;
        private System.Windows.Forms.Label lblVRemark;
        private ccTextBox txtVRemark;
        private System.Windows.Forms.Label lblVTerm;
        private ccComboBox cboCGroup;
        private System.Windows.Forms.Label lblCGroup;
        private ccComboBox cboVGroup;
        private System.Windows.Forms.Label lblVGroup;
        private System.Windows.Forms.Label lblCustomer;
        private System.Windows.Forms.Label lblVendor;
        private ucAuditInfo ucAuditInfo;
        private ccCheckBox chkCInclusive;
        private ccCheckBox chkVInclusive;
        private System.Windows.Forms.Label lblBelong;
        private ccComboBox cboCTax;
        private System.Windows.Forms.Label lblCTax;
        private ccComboBox cboVTax;
        private System.Windows.Forms.Label lblVTax;
        private ccComboBox cboCTerm;
        private System.Windows.Forms.Label lblCTerm;
        private ccComboBox cboVTerm;
        private ccComboBox cboCountry;
        private System.Windows.Forms.Label lblCountry;
        private System.Windows.Forms.Label label1;
        private ccTextBox txtCRef;
        private System.Windows.Forms.Label label2;
        private ccTextBox txtVRef;
        private ccComboBox cboCAddress;
        private System.Windows.Forms.Label label3;
        private ccComboBox cboVAddress;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private ccTextBox txtCreditLimit;
        /// <summary>
        /// FormInit adds exactly one item to this combo, so SelectedIndex 0 in FormClear and
        /// clearCustomerInfo always selects that item.
        /// </summary>
        private ccComboBox cboCrType;
        /// <summary>
        /// Its Tag carries the grid row index that grdLocation_MouseClick stores and that
        /// mDuplicate_Click and mDelete_Click read back.
        /// </summary>
        private System.Windows.Forms.ContextMenuStrip cmsMenu;
        private System.Windows.Forms.ToolStripMenuItem mDuplicate;
        private System.Windows.Forms.ToolStripMenuItem mDelete;
        private System.Windows.Forms.Label label7;
        private ccComboBox cboCEmployee;
        private System.Windows.Forms.Label label8;
        private ccTextBox txtVGst;
        private System.Windows.Forms.Label lblPeppol;
        private ccButton btnClearId;
        private System.Windows.Forms.Label label9;
        private ccButton btnCheckPeppol;
        /// <summary>
        /// Read-only in the designer. Only a loaded record, the check dialog, the Clear button and
        /// the UEN change handler alter its text.
        /// </summary>
        private ccTextBox txtPeppolID;
        private ccButton btnGSTCheck;
        private System.Windows.Forms.DataGridViewTextBoxColumn DetailCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn DetailName;
        private System.Windows.Forms.DataGridViewTextBoxColumn DetailAddr1;
        private System.Windows.Forms.DataGridViewTextBoxColumn DetailAddr2;
        private System.Windows.Forms.DataGridViewTextBoxColumn DetailAddr3;
        private System.Windows.Forms.DataGridViewTextBoxColumn DetailAttn;
        private System.Windows.Forms.DataGridViewTextBoxColumn DetailContact;
        private System.Windows.Forms.DataGridViewTextBoxColumn DetailFax;
        private System.Windows.Forms.DataGridViewTextBoxColumn DetailEmail;
        private System.Windows.Forms.DataGridViewTextBoxColumn DetailWebsite;
        private System.Windows.Forms.Label lblSend;
        /// <summary>
        /// Chooses whether FormMoveToDataClass appends the "[BIS]" marker to the stored PEPPOL ID.
        /// radPINT is the default that FormClear restores.
        /// </summary>
        private System.Windows.Forms.RadioButton radBIS;
        private System.Windows.Forms.RadioButton radPINT;
        #endregion
        /// <summary>
        /// Holds the context menu created in InitializeComponent. Dispose releases it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        #endregion

        #region Constructor
        public frmBPReg()
		{
			InitializeComponent();
		}
		#endregion

		#region Form, Formbase Event Handlers

		/// <summary>
		/// The tax label, combo and inclusive checkbox of both sections are only made visible when
		/// the company is GST registered. Their Enabled state is set separately by
		/// CustomerDetailEntryStatus and VendorDetailEntryStatus, so both visibility and enablement
		/// must allow a control before it can be used.
		/// </summary>
		private void Form_Load(object sender, System.EventArgs e)
		{
			this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
			FormInit();

            this.lblCTax.Visible = CurrentAccess.isCompanyGstRegistered;
            this.cboCTax.Visible = CurrentAccess.isCompanyGstRegistered;
            this.chkCInclusive.Visible = CurrentAccess.isCompanyGstRegistered;
            this.lblVTax.Visible = CurrentAccess.isCompanyGstRegistered;
            this.cboVTax.Visible = CurrentAccess.isCompanyGstRegistered;
            this.chkVInclusive.Visible = CurrentAccess.isCompanyGstRegistered;

            sImportType = "BP";
			InitialiseFormBase("BPReg", "rptBPReg", FormReportTypeEnum.Normal, false, false, true, false, true, "BP");
			this.Cursor = System.Windows.Forms.Cursors.Default;
		}

		/// <summary>
		/// Creates the business objects on the shared public connection and fills the one
		/// credit-limit-type item. This must run before any show or clear, because FormClear needs
		/// sFormat and the cboCrType item, and FormShow needs BOreg and lstLcode.
		/// </summary>
		private void FormInit()
		{
			this.BOreg = new BP(CurrentAccess.cnPublic);
			this.BOinfo = new BPInfo(CurrentAccess.cnPublic);
			this.lstLoc = new List<BPLocation>();
			this.lstLcode = new List<JALRABEXListItemString>();
			this.BOreg_Import = new BP_Import(CurrentAccess.cnPublic);
			this.sFormat = JALRABEXUtility.getDecimalFormat(CurrentAccess.sCompanyCurrency);

			cboCrType.Items.Add(new JALRABEXListItemString("AC", "Base On Accounting Currency"));
            DisplayString = "Business Partner Registration";
			UpdateString = "BP";

			// The GST lookup button is only shown when the account type is the online platform
			// type.
			this.btnGSTCheck.Visible = CurrentAccess.norsavexAccType == CurrentAccess.NorsaVexAccountType.OnlinePlatform;

        }

		/// <summary>
		/// Doubles every single quote so a value can sit inside a SQL string literal, and turns
		/// null into an empty string. Example: O'Neil becomes O''Neil, giving the literal
		/// 'O''Neil'.
		/// </summary>
		private static string sqlSafe(string sValue)
		{
			return (sValue ?? "").Replace("'", "''");
		}

        /// <summary>
        /// Builds the search list. The inner query joins every location and the current company's
        /// info row, so a partner with three locations gives three inner rows. The outer GROUP BY
        /// on Id, sCode, sName and A collapses them back to one list row per partner.
        /// </summary>
        protected override void LoadTransationGridList()
		{
			// Whatever getFormbaseGrdListRecordCount returns is placed right after SELECT, ahead
			// of the column list.
			string SQLS = "SELECT " + JALRABEXUtility.getFormbaseGrdListRecordCount() + " Id, sCode, sName, A FROM (";
			SQLS = SQLS + System.Environment.NewLine + "  SELECT iBP_id AS Id, a.sBPCode AS sCode, sBPName AS sName,";
			// Each address line is wrapped in ISNULL so that one NULL line does not make the whole
			// concatenated sAddr NULL.
			SQLS = SQLS + System.Environment.NewLine + "  ISNULL(sBPLocationAddr1, '') + '' + ISNULL(sBPLocationAddr2, '') + '' + ISNULL(sBPLocationAddr3, '') AS sAddr,";
			SQLS = SQLS + System.Environment.NewLine + "  sBPLocationCode, sBPLocationName, sBPLocationAttn,";
			SQLS = SQLS + System.Environment.NewLine + "  sBPLocationContact, sBPLocationFax, b.sBPLocationEmail, b.sBPLocationWebsite,";
			// A is 'Yes' when the join found an info row for the current company, and 'No'
			// otherwise.
			SQLS = SQLS + System.Environment.NewLine + "  CASE WHEN ISNULL(sCompanyCode, '') = '' THEN 'No' ELSE 'Yes' END AS A";
			SQLS = SQLS + System.Environment.NewLine + "  FROM jalrabexBP a";
            SQLS = SQLS + System.Environment.NewLine + "  LEFT OUTER JOIN jalrabexBPLocation b ON a.sBPCode = b.sBPCode";
            // The company filter sits in the join condition, so partners without an info row for
            // this company still appear, with A = 'No'.
            SQLS = SQLS + System.Environment.NewLine + "  LEFT OUTER JOIN jalrabexBPInfo c ON a.sBPCode = c.sBPCode AND c.sCompanyCode = '" + sqlSafe(CurrentAccess.sCompanyCode) + "'";
			SQLS = SQLS + System.Environment.NewLine + ") z";
			// The search condition is applied to the derived table z, so it can test address and
			// contact columns even though only Id, sCode, sName and A are returned.
			SQLS = SQLS + System.Environment.NewLine + getSearchWhere("");
			SQLS = SQLS + System.Environment.NewLine + "GROUP BY Id, sCode, sName, A";
			SQLS = SQLS + System.Environment.NewLine + "ORDER BY sCode";
			DataTable dt = JALRABEXUtility.getDataTable(SQLS, false);
			FillGrdList(dt);
		}

		/// <summary>
		/// Builds the report data for the selected record only. It does nothing unless the base
		/// reports a preview and a record is selected. The query returns empty placeholder columns
		/// that the loop then fills from the two XML strings, row by row, before the DataSet goes
		/// to the viewer.
		/// </summary>
		protected override void ReportShow()
		{
			base.ReportShow();
			if (!isReportPreview())
				return;
			if (CurrentId == 0)
				return;
			string SQLS = "SELECT iBP_id, a.sBPCode, sBPName, sBPUEN,";
			SQLS = SQLS + System.Environment.NewLine + "sBPInfoCXml, '' AS sBPDtlCGroup, '' AS sBPDtlCTerm, '' AS sBPDtlCCurrency, '' AS sBPDtlCRemark, '' AS isBPDtlCInclusive,";
			SQLS = SQLS + System.Environment.NewLine + "sBPInfoVXml, '' AS sBPDtlVGroup, '' AS sBPDtlVTerm, '' AS sBPDtlVCurrency, '' AS sBPDtlVRemark, '' AS isBPDtlVInclusive";
			SQLS = SQLS + System.Environment.NewLine + "FROM jalrabexBP a";
			SQLS = SQLS + System.Environment.NewLine + "LEFT OUTER JOIN jalrabexBPInfo b ON a.sBPCode = b.sBPCode";
			// Here the company filter is in the WHERE clause, so a partner yields a row only if it
			// has an info row for the current company.
			SQLS = SQLS + System.Environment.NewLine + "WHERE a.iBP_id = " + CurrentId + " AND b.sCompanyCode = '" + sqlSafe(CurrentAccess.sCompanyCode) + "'";
			DataSet ds = JALRABEXUtility.getDataSet(SQLS, false);
			foreach (DataRow dr in ds.Tables[0].Rows)
			{
				// update customer details
				XmlDocument xmlCust = new XmlDocument();
				XmlNodeList iNodes;
				// An empty or malformed customer XML makes LoadXml throw, and a missing Info
				// element makes the [0] lookup fail. The empty catch then leaves the customer
				// placeholders blank, and the vendor part is still tried.
				try
				{
					xmlCust.LoadXml("" + dr["sBPInfoCXml"]);
					iNodes = xmlCust.GetElementsByTagName("Info")[0].ChildNodes;
					foreach (XmlNode iNode in iNodes)
					{
						// Only Group, Term, Currency, Remark and InclusiveGst reach the report.
						// Other stored tags, such as Reference, Tax or CreditLimit, fall through
						// the switch.
						switch (iNode.Name)
						{
							case "Group":
								dr["sBPDtlCGroup"] = iNode.InnerText;
								break;
							case "Term":
								dr["sBPDtlCTerm"] = iNode.InnerText;
								break;
							case "Currency":
								dr["sBPDtlCCurrency"] = iNode.InnerText;
								break;
							case "Remark":
								dr["sBPDtlCRemark"] = iNode.InnerText;
								break;
							case "InclusiveGst":
								dr["isBPDtlCInclusive"] = iNode.InnerText;
								break;
						}
					}
				}
				catch
				{ }
				// update vendor details
				XmlDocument xmlVend = new XmlDocument();
				// Same parsing as the customer block, applied to the vendor XML and filling the V
				// columns. A failure here leaves only the vendor placeholders blank.
				try
				{
					xmlVend.LoadXml("" + dr["sBPInfoVXml"]);
					iNodes = xmlVend.GetElementsByTagName("Info")[0].ChildNodes;
					foreach (XmlNode iNode in iNodes)
					{
						switch (iNode.Name)
						{
							case "Group":
								dr["sBPDtlVGroup"] = iNode.InnerText;
								break;
							case "Term":
								dr["sBPDtlVTerm"] = iNode.InnerText;
								break;
							case "Currency":
								dr["sBPDtlVCurrency"] = iNode.InnerText;
								break;
							case "Remark":
								dr["sBPDtlVRemark"] = iNode.InnerText;
								break;
							case "InclusiveGst":
								dr["isBPDtlVInclusive"] = iNode.InnerText;
								break;
						}
					}
				}
				catch
				{ }
			}
			// The DataSet goes to the viewer under the data source name the report expects.
			// Changing the placeholder column names in the SQL would break the report's bindings.
			LoadReportViewer(ds, "rptBPReg_jalrabexBP");
		}

		/// <summary>
		/// Resets every control to the state of an empty record. Both currencies default to the
		/// company currency instead of being nulled, the credit limit becomes a formatted zero, and
		/// PINT is the send choice. After the groups are nulled, the two EntryStatus calls disable
		/// the customer and vendor detail controls. Emptying lstLcode before fillAddressCombo
		/// leaves both address combos with no items.
		/// </summary>
		protected override void FormClear()
		{
			LastCode = "";
			this.txtCode.Text = "";
			this.txtName.Text = "";
			this.txtUEN.Text = "";
			// Empty Tag is the baseline txtUEN_Validated compares against, so typing any UEN into
			// a new record counts as a change.
			this.txtUEN.Tag = "";
			JALRABEXCombobox.NullValue(cboCountry);
			JALRABEXCombobox.NullValue(cboCGroup);
			JALRABEXCombobox.NullValue(cboCTerm);
			JALRABEXCombobox.SetSelectedValue(cboCCurrency, CurrentAccess.sCompanyCurrency);
			this.txtCRemark.Text = "";
			this.txtCRef.Text = "";
			JALRABEXCombobox.NullValue(cboCTax);
			this.chkCInclusive.Checked = false;
			this.txtCreditLimit.Text = (0).ToString(sFormat);
			this.cboCrType.SelectedIndex = 0;
			JALRABEXCombobox.NullValue(cboVGroup);
			JALRABEXCombobox.NullValue(cboVTerm);
			JALRABEXCombobox.SetSelectedValue(cboVCurrency, CurrentAccess.sCompanyCurrency);
			this.txtVRemark.Text = "";
			this.txtVRef.Text = "";
			JALRABEXCombobox.NullValue(cboVTax);
			this.chkVInclusive.Checked = false;
			this.txtVGst.Text = "";

			this.txtPeppolID.Text = "";
			this.radPINT.Checked = true;

			ucAuditInfo.fillInfo("", "", "", "");
			CustomerDetailEntryStatus();
			VendorDetailEntryStatus();
			this.grdLocation.Rows.Clear();
			lstLcode.Clear();
			fillAddressCombo();
		}
		
		/// <summary>
		/// Normal mode loads the record for CurrentId together with its locations and the current
		/// company's info row, and returns true. Log mode returns false. Import mode shows the
		/// first pending staging row and returns false when there is none. FormClear runs first in
		/// every mode, so anything not loaded stays at its cleared default.
		/// </summary>
		protected override bool FormShow(FormShowTypeEnum FormShowType)
		{
			FormClear();
			int iRow;
			switch (FormShowType)
			{
				case FormShowTypeEnum.Normal: {
					// LastCode keeps the code as loaded. Both txtUEN.Text and txtUEN.Tag get the
					// stored UEN, so leaving the UEN box unchanged does not count as a change and
					// does not clear the PEPPOL ID.
					BOreg.LoadByPK(CurrentId);
					LastCode = BOreg.sBPCode;
					this.txtCode.Text = BOreg.sBPCode;
					this.txtName.Text = BOreg.sBPName;
					this.txtUEN.Text = BOreg.sBPUEN;
					this.txtUEN.Tag = BOreg.sBPUEN;
					JALRABEXCombobox.SetSelectedValue(this.cboCountry, BOreg.sBPCountry);
					grdLocation.Rows.Clear();
					lstLcode.Clear();
					BPLocation BO_Loc = new BPLocation(CurrentAccess.cnPublic);
					BO_Loc.sBPCode = BOreg.sBPCode;
					BO_Loc.WhereFilter = BPLocationDC.WhereFilters.sBPCode;
					BO_Loc.OrderByFilter = BPLocationDC.OrderByFilters.ISCDOrderByCustom;
					BO_Loc.VALNOLIAOrderByCustom = BPLocationDCSchema.sBPLocationCode;
					// Locations are read ordered by location code, so the grid and lstLcode show
					// them in code order.
					BO_Loc.Open(false);
					while (BO_Loc.Read())
					{
						iRow = grdLocation.Rows.Add();
						grdLocation.Rows[iRow].Cells["DetailCode"].Value = BO_Loc.sBPLocationCode;
						grdLocation.Rows[iRow].Cells["DetailName"].Value = BO_Loc.sBPLocationName;
						grdLocation.Rows[iRow].Cells["DetailAddr1"].Value = BO_Loc.sBPLocationAddr1;
						grdLocation.Rows[iRow].Cells["DetailAddr2"].Value = BO_Loc.sBPLocationAddr2;
						grdLocation.Rows[iRow].Cells["DetailAddr3"].Value = BO_Loc.sBPLocationAddr3;
						grdLocation.Rows[iRow].Cells["DetailAttn"].Value = BO_Loc.sBPLocationAttn;
						grdLocation.Rows[iRow].Cells["DetailContact"].Value = BO_Loc.sBPLocationContact;
						grdLocation.Rows[iRow].Cells["DetailFax"].Value = BO_Loc.sBPLocationFax;
						grdLocation.Rows[iRow].Cells["DetailEmail"].Value = BO_Loc.sBPLocationEmail;
						grdLocation.Rows[iRow].Cells["DetailWebsite"].Value = BO_Loc.sBPLocationWebsite;
						lstLcode.Add(new JALRABEXListItemString(BO_Loc.sBPLocationCode, BO_Loc.sBPLocationCode));
						// In edit mode the codes of loaded locations become read-only, so a saved
						// code cannot be renamed. grdLocation_UserDeletingRow uses this same
						// ReadOnly flag to decide which rows need a usage check before deletion.
						JALRABEXUtility.setGrdCellReadOnly(grdLocation.Rows[iRow].Cells["DetailCode"], FormState == FormStateEnum.Editing);
					}
					// A fresh BPInfo is created on each show so the previous record's id and XML
					// cannot carry over. If Read finds no row, ItemUpdate and isInfoModified rely
					// on iBPInfo_id being 0 to mean nothing is stored yet.
					BOinfo = new BPInfo(CurrentAccess.cnPublic);
					BOinfo.WhereFilter = BPInfoDC.WhereFilters.ISCDWhereCustom;
					BOinfo.VALNOLIAWhereCustom = " WHERE sCompanyCode = '" + sqlSafe(CurrentAccess.sCompanyCode) + "' AND sBPCode = '" + sqlSafe(BOreg.sBPCode) + "' ";
					BOinfo.Open(false);
					clearCustomerInfo();
					clearVendoeInfo();
					// The address combos must be filled from lstLcode before the XML is read, so
					// the stored DefaultLocation code can be found and selected in them.
					this.fillAddressCombo();
					if (BOinfo.Read())
					{
                        // The stored text is the PEPPOL ID with "[BIS]" appended when BIS was
                        // chosen. Example: "ID1[BIS]" shows "ID1" with BIS checked, and "ID1"
                        // shows "ID1" with PINT checked. Replace removes every occurrence of the
                        // marker.
                        if (BOinfo.sBPInfoOthers.Contains("[BIS]"))
                        {
                            txtPeppolID.Text = BOinfo.sBPInfoOthers.Replace("[BIS]", "");
                            radBIS.Checked = true;
                        }                            
                        else
                        {
                            txtPeppolID.Text = BOinfo.sBPInfoOthers;
                            radPINT.Checked = true;
                        }                            
                        // update customer details
                        if (BOinfo.sBPInfoCXml != "")
						{
							XmlDocument xmlCust = new XmlDocument();
							xmlCust.LoadXml(BOinfo.sBPInfoCXml);
							// Enumerating the Info node walks its child elements. Tags that are
							// missing leave their control at the cleared default.
							XmlNode iNodes = xmlCust.GetElementsByTagName("Info")[0];
							foreach (XmlNode iNode in iNodes)
							{
								switch (iNode.Name)
								{
									case "Group":
										JALRABEXCombobox.SetSelectedValue(cboCGroup, iNode.InnerText);
										break;
									case "Term":
										JALRABEXCombobox.SetSelectedValue(cboCTerm, iNode.InnerText);
										break;
									case "Currency":
										JALRABEXCombobox.SetSelectedValue(cboCCurrency, iNode.InnerText);
										break;
									case "Remark":
										this.txtCRemark.Text = iNode.InnerText;
										break;
									case "Reference":
										this.txtCRef.Text = iNode.InnerText;
										break;
									case "InclusiveGst":
										// The stored value is the bool text written by
										// FormMoveToDataClass ("True" or "False").
										this.chkCInclusive.Checked = JALRABEXConvert.ToBoolean(iNode.InnerText);
										break;
									case "Tax":
										JALRABEXCombobox.SetSelectedValue(cboCTax, iNode.InnerText);
										break;
									case "DefaultLocation":
										JALRABEXCombobox.SetSelectedValue(cboCAddress, iNode.InnerText);
										break;
									case "PersonInCharge":
										JALRABEXCombobox.SetSelectedValue(cboCEmployee, iNode.InnerText);
										break;
									case "CreditLimitType":
										JALRABEXCombobox.SetSelectedValue(cboCrType, iNode.InnerText);
										break;
									case "CreditLimit":
										// The stored text is put back as it is, without
										// reformatting through sFormat.
										txtCreditLimit.Text = iNode.InnerText;
										break;
								}
							}
						}
						// update vendor details
						if (BOinfo.sBPInfoVXml != "")
						{
							XmlDocument xmlVend = new XmlDocument();
							xmlVend.LoadXml(BOinfo.sBPInfoVXml);
							// The vendor XML is read the same way as the customer XML, plus a
							// GstRegistration tag. It has no employee or credit limit tags.
							XmlNode iNodes = xmlVend.GetElementsByTagName("Info")[0];
							foreach (XmlNode iNode in iNodes)
							{
								switch (iNode.Name)
								{
									case "Group":
										JALRABEXCombobox.SetSelectedValue(cboVGroup, iNode.InnerText);
										break;
									case "Term":
										JALRABEXCombobox.SetSelectedValue(cboVTerm, iNode.InnerText);
										break;
									case "Currency":
										JALRABEXCombobox.SetSelectedValue(cboVCurrency, iNode.InnerText);
										break;
									case "Remark":
										this.txtVRemark.Text = iNode.InnerText;
										break;
									case "Reference":
										this.txtVRef.Text = iNode.InnerText;
										break;
									case "InclusiveGst":
										this.chkVInclusive.Checked = JALRABEXConvert.ToBoolean(iNode.InnerText);
										break;
									case "Tax":
										JALRABEXCombobox.SetSelectedValue(cboVTax, iNode.InnerText);
										break;
									case "DefaultLocation":
										JALRABEXCombobox.SetSelectedValue(cboVAddress, iNode.InnerText);
										break;
									case "GstRegistration":
										this.txtVGst.Text = iNode.InnerText;
										break;
								}
							}
						}
					}
					// Recomputes which detail controls are enabled now that the group combos hold
					// the loaded values.
					CustomerDetailEntryStatus();
					VendorDetailEntryStatus();
					// Queries the info table again for the current company and code, and shows
					// whether a row exists.
					if (isBelongToCompany(BOreg.sBPCode))
						lblBelong.Text = "Available: Yes";
					else
						lblBelong.Text = "Available: No";
					ucAuditInfo.fillInfo(BOreg.dtInsert_dt, BOreg.sInsert_id, BOreg.dtLastUpdate_dt, BOreg.sLastUpdate_id);
					return true; }
				case FormShowTypeEnum.Log:
					return false;
				case FormShowTypeEnum.Import:
					// Pending import rows are those with sImportStatus '0'. Only the first row
					// read is shown. ItemImportStatusUpdate sets '1' so the same row is not
					// offered again.
					BOreg_Import.WhereFilter = BP_ImportDC.WhereFilters.VALNOLIAWhereCustom;
					BOreg_Import.VALNOLIAWhereCustom = "WHERE sImportStatus = '0'";
					BOreg_Import.Open(false);
					if (BOreg_Import.Read())
					{
						LastCode = BOreg_Import.sBPCode;
						this.txtCode.Text = BOreg_Import.sBPCode;
						this.txtName.Text = BOreg_Import.sBPName;
						this.txtUEN.Text = BOreg_Import.sBPUEN;

						JALRABEXCombobox.SetSelectedValue(cboCGroup, BOreg_Import.sBPDtlCGroup);
						JALRABEXCombobox.SetSelectedValue(cboCTerm, BOreg_Import.sBPDtlCTerm);
						JALRABEXCombobox.SetSelectedValue(cboCCurrency, BOreg_Import.sBPDtlCCurrency);
						this.txtCRemark.Text = BOreg_Import.sBPDtlCRemark;
						this.txtCRef.Text = "";
						// The staging row carries the inclusive flags as bools, so no text
						// conversion is needed here.
						this.chkCInclusive.Checked = BOreg_Import.isBPDtlCInclusive;

						CustomerDetailEntryStatus();

						JALRABEXCombobox.SetSelectedValue(cboVGroup, BOreg_Import.sBPDtlVGroup);
						JALRABEXCombobox.SetSelectedValue(cboVTerm, BOreg_Import.sBPDtlVTerm);
						JALRABEXCombobox.SetSelectedValue(cboVCurrency, BOreg_Import.sBPDtlVCurrency);
						this.txtVRemark.Text = BOreg_Import.sBPDtlVRemark;
						this.txtVRef.Text = "";
						this.chkVInclusive.Checked = BOreg_Import.isBPDtlVInclusive;

						VendorDetailEntryStatus();

						// Import rows fill every location column except DetailName.
						this.grdLocation.Rows.Clear();
						BPLocation_Import BO_Loc = new BPLocation_Import(CurrentAccess.cnPublic);
						BO_Loc.iBP_id = BOreg_Import.iBP_id;
						BO_Loc.WhereFilter = BPLocation_ImportDC.WhereFilters.iBP_id;
						BO_Loc.OrderByFilter = BPLocation_ImportDC.OrderByFilters.ISCDOrderByCustom;
						BO_Loc.VALNOLIAOrderByCustom = BPLocation_ImportDCSchema.sBPLocationCode;
						BO_Loc.Open(false);
						while (BO_Loc.Read())
						{
							iRow = grdLocation.Rows.Add();
							grdLocation.Rows[iRow].Cells["DetailCode"].Value = BO_Loc.sBPLocationCode;
							grdLocation.Rows[iRow].Cells["DetailAddr1"].Value = BO_Loc.sBPLocationAddr1;
							grdLocation.Rows[iRow].Cells["DetailAddr2"].Value = BO_Loc.sBPLocationAddr2;
							grdLocation.Rows[iRow].Cells["DetailAddr3"].Value = BO_Loc.sBPLocationAddr3;
							grdLocation.Rows[iRow].Cells["DetailAttn"].Value = BO_Loc.sBPLocationAttn;
							grdLocation.Rows[iRow].Cells["DetailContact"].Value = BO_Loc.sBPLocationContact;
							grdLocation.Rows[iRow].Cells["DetailFax"].Value = BO_Loc.sBPLocationFax;
							grdLocation.Rows[iRow].Cells["DetailEmail"].Value = BO_Loc.sBPLocationEmail;
							grdLocation.Rows[iRow].Cells["DetailWebsite"].Value = BO_Loc.sBPLocationWebsite;
						}
						return true;
					}
					return false;
				default:
					return false;
			}
		}

		/// <summary>
		/// Resets all customer-detail controls. Unlike FormClear, it also nulls the
		/// person-in-charge combo. FormShow calls it before applying the stored customer XML.
		/// </summary>
		private void clearCustomerInfo() {
			JALRABEXCombobox.NullValue(cboCGroup);
			JALRABEXCombobox.NullValue(cboCTerm);
			JALRABEXCombobox.SetSelectedValue(cboCCurrency, CurrentAccess.sCompanyCurrency);
			this.txtCRemark.Text = "";
			this.txtCRef.Text = "";
			JALRABEXCombobox.NullValue(cboCTax);
			JALRABEXCombobox.NullValue(cboCEmployee);
			this.chkCInclusive.Checked = false;
			this.txtCreditLimit.Text = (0).ToString(sFormat);
			JALRABEXCombobox.SetSelectedIndex(cboCrType, 0);
		}

		/// <summary>
		/// Vendor counterpart of clearCustomerInfo. It resets the group, term, currency, texts, tax
		/// and GST number.
		/// </summary>
		private void clearVendoeInfo() {
			JALRABEXCombobox.NullValue(cboVGroup);
			JALRABEXCombobox.NullValue(cboVTerm);
			JALRABEXCombobox.SetSelectedValue(cboVCurrency, CurrentAccess.sCompanyCurrency);
			this.txtVRemark.Text = "";
			this.txtVRef.Text = "";
			JALRABEXCombobox.NullValue(cboVTax);
			this.txtVGst.Text = "";
		}

		/// <summary>
		/// Returns true when at least one info row exists for the current company and the given
		/// code.
		/// </summary>
		private bool isBelongToCompany(string sBP)
		{
			BPInfo BO_Info = new BPInfo(CurrentAccess.cnPublic);
			BO_Info.WhereFilter = BPInfoDC.WhereFilters.ISCDWhereCustom;
			BO_Info.VALNOLIAWhereCustom = " WHERE sCompanyCode = '" + sqlSafe(CurrentAccess.sCompanyCode) + "' AND sBPCode = '" + sqlSafe(sBP) + "' ";
			BO_Info.Open(false);
			if (BO_Info.Read())
				return true;
			else
				return false;
		}

		/// <summary>
		/// An empty sType loads every list. A named type reloads only the matching lists and
		/// reselects the value chosen before the reload, so a refresh keeps the user's choice.
		/// Customer tax lists are loaded with "Output" and vendor tax lists with "Input". Any other
		/// sType does nothing.
		/// </summary>
		public override void fillCombobox(string sType)
		{
			string ComboboxContent;
			switch (sType)
			{
				case "":
					JALRABEXLoadCombo.loadCboBPCustomerGroup(this, cboCGroup);
					JALRABEXLoadCombo.loadCboBPVendorGroup(this, cboVGroup);
					JALRABEXLoadCombo.loadCboCurrency(this, cboCCurrency);
					JALRABEXLoadCombo.loadCboCurrency(this, cboVCurrency);
					JALRABEXLoadCombo.loadCboTax(this, cboCTax, "Output");
					JALRABEXLoadCombo.loadCboTax(this, cboVTax, "Input");
					JALRABEXLoadCombo.loadCboPayTerm(this, cboCTerm);
					JALRABEXLoadCombo.loadCboPayTerm(this, cboVTerm);
					JALRABEXLoadCombo.loadCboEmployee(this, cboCEmployee);
					JALRABEXLoadCombo.loadCboCountry(this, cboCountry);
					break;
				case "Country":
					if (cboCountry.SelectedIndex != -1)
					{
						ComboboxContent = JALRABEXCombobox.GetSelectedValueString(cboCountry);
						JALRABEXLoadCombo.loadCboCountry(this, cboCountry);
						JALRABEXCombobox.SetSelectedValue(cboCountry, ComboboxContent);
					}
					else
						JALRABEXLoadCombo.loadCboCountry(this, cboCountry);
					break;
				case "CGroup":
					if (cboCGroup.SelectedIndex != -1)
					{
						ComboboxContent = JALRABEXCombobox.GetSelectedValueString(cboCGroup);
						JALRABEXLoadCombo.loadCboBPCustomerGroup(this, cboCGroup);
						JALRABEXCombobox.SetSelectedValue(cboCGroup, ComboboxContent);
					}
					else
						JALRABEXLoadCombo.loadCboBPCustomerGroup(this, cboCGroup);
					break;
				case "VGroup":
					if (cboVGroup.SelectedIndex != -1)
					{
						ComboboxContent = JALRABEXCombobox.GetSelectedValueString(cboVGroup);
						JALRABEXLoadCombo.loadCboBPVendorGroup(this, cboVGroup);
						JALRABEXCombobox.SetSelectedValue(cboVGroup, ComboboxContent);
					}
					else
						JALRABEXLoadCombo.loadCboBPVendorGroup(this, cboVGroup);
					break;
				case "Currency":
					if (cboCCurrency.SelectedIndex != -1)
					{
						ComboboxContent = JALRABEXCombobox.GetSelectedValueString(cboCCurrency);
						JALRABEXLoadCombo.loadCboCurrency(this, cboCCurrency);
						JALRABEXCombobox.SetSelectedValue(cboCCurrency, ComboboxContent);
					}
					else
						JALRABEXLoadCombo.loadCboCurrency(this, cboCCurrency);
					if (cboVCurrency.SelectedIndex != -1)
					{
						ComboboxContent = JALRABEXCombobox.GetSelectedValueString(cboVCurrency);
						JALRABEXLoadCombo.loadCboCurrency(this, cboVCurrency);
						JALRABEXCombobox.SetSelectedValue(cboVCurrency, ComboboxContent);
					}
					else
						JALRABEXLoadCombo.loadCboCurrency(this, cboVCurrency);
					break;
				case "Tax":
					if (cboCTax.SelectedIndex != -1)
					{
						ComboboxContent = JALRABEXCombobox.GetSelectedValueString(cboCTax);
						JALRABEXLoadCombo.loadCboTax(this, cboCTax, "Output");
						JALRABEXCombobox.SetSelectedValue(cboCTax, ComboboxContent);
					}
					else
						JALRABEXLoadCombo.loadCboTax(this, cboCTax, "Output");
					if (cboVTax.SelectedIndex != -1)
					{
						ComboboxContent = JALRABEXCombobox.GetSelectedValueString(cboVTax);
						JALRABEXLoadCombo.loadCboTax(this, cboVTax, "Input");
						JALRABEXCombobox.SetSelectedValue(cboVTax, ComboboxContent);
					}
					else
						JALRABEXLoadCombo.loadCboTax(this, cboVTax, "Input");
					break;
				case "PayTerm":
					if (cboCTerm.SelectedIndex != -1)
					{
						ComboboxContent = JALRABEXCombobox.GetSelectedValueString(cboCTerm);
						JALRABEXLoadCombo.loadCboPayTerm(this, cboCTerm);
						JALRABEXCombobox.SetSelectedValue(cboCTerm, ComboboxContent);
					}
					else
						JALRABEXLoadCombo.loadCboPayTerm(this, cboCTerm);
					if (cboVTerm.SelectedIndex != -1)
					{
						ComboboxContent = JALRABEXCombobox.GetSelectedValueString(cboVTerm);
						JALRABEXLoadCombo.loadCboPayTerm(this, cboVTerm);
						JALRABEXCombobox.SetSelectedValue(cboVTerm, ComboboxContent);
					}
					else
						JALRABEXLoadCombo.loadCboPayTerm(this, cboVTerm);
					break;
			}
		}

		/// <summary>
		/// Finds the id for a code and delegates to the id-based overload. When no row matches, it
		/// returns true without moving.
		/// </summary>
		public override bool gotoRecord(string sCode)
		{
			BP bpBO = new BP(CurrentAccess.cnPublic);
			bpBO.sBPCode = sCode;
			bpBO.WhereFilter = BPDC.WhereFilters.sBPCode;
			bpBO.Open(false);
			if (bpBO.Read())
				return gotoRecord(bpBO.iBP_id);
			return true;
		}
		#endregion

		#region FormBase Function Handlers
		/// <summary>
		/// Requires a code and a name, and requires every non-new location row to have a non-blank
		/// code that no earlier row already uses. Each failure returns the result of ShowMessage.
		/// </summary>
		protected override bool FormValidate()
		{
			if (this.txtCode.Text == "" || this.txtName.Text == "")
				return JALRABEXUtility.ShowMessage("MANDATORY");
			foreach (DataGridViewRow drv in grdLocation.Rows)
			{
				if (drv.IsNewRow)
				{ } //Validating新增行
				else
				{
					// The trimmed code is written back into the cell, so the saved code has no
					// surrounding spaces. Because rows are processed in order, the earlier rows
					// used in the duplicate check are already trimmed.
					drv.Cells["DetailCode"].Value = (drv.Cells["DetailCode"].Value + "").Trim();
					if (drv.Cells["DetailCode"].Value + "" == "")
						return JALRABEXUtility.ShowMessage("Address Code cannot be blank!");
					foreach (DataGridViewRow drv2 in grdLocation.Rows)
					{
						// Each row is compared only with rows before it, so every pair is checked
						// once and no row is compared with itself. Example: codes A, B, A; the
						// third row matches row 0 and the message names (A). The comparison is
						// exact, so "a" and "A" differ.
						if (drv.Index <= drv2.Index)
						{ } //防止自己和自己比较
						else if (drv.Cells["DetailCode"].Value + "" == drv2.Cells["DetailCode"].Value + "")
							return JALRABEXUtility.ShowMessage("Address Code (" + drv.Cells["DetailCode"].Value + ") cannot be duplicated!");
					}
				}
			}
			return true;
		}

		/// <summary>
		/// Copies the controls into BOreg, BOinfo and lstLoc, all stamped with one shared
		/// timestamp. Insert stamps go on BOreg only while adding, and on BOinfo only while it has
		/// no stored row. ItemInsert and ItemUpdate read these objects afterwards, so this method
		/// must run before either of them.
		/// </summary>
		protected override void FormMoveToDataClass()
		{
			string dNow = JALRABEXDate.NowFormatted();
			if (FormState == FormStateEnum.Adding)
			{
				BOreg.dtInsert_dt = dNow;
				BOreg.sInsert_id = CurrentAccess.sUserId;
			}
			BOreg.sBPCode = this.txtCode.Text;
			BOreg.sBPName = this.txtName.Text;
			BOreg.sBPUEN = this.txtUEN.Text;
			BOreg.sBPCountry = JALRABEXCombobox.GetSelectedValueString(cboCountry);
			if (BOinfo.iBPInfo_id == 0)
			{
				BOinfo.dtInsert_dt = dNow;
				BOinfo.sInsert_id = CurrentAccess.sUserId;
			}
			BOinfo.sCompanyCode = CurrentAccess.sCompanyCode;
			BOinfo.sBPCode = BOreg.sBPCode;
			// Customer XML is built only when a customer group is chosen, and is empty otherwise.
			// Example: group G1 with inclusive checked gives
			// <Info><Group>G1</Group>...<InclusiveGst>True</InclusiveGst>...</Info>. Free-text
			// values pass through convertStringtoXML. The credit limit type and the credit limit
			// text are inserted as they are.
			if (JALRABEXCombobox.GetSelectedValueString(cboCGroup) != "")
				BOinfo.sBPInfoCXml = "<Info>"
					+ "<Group>" + JALRABEXUtility.convertStringtoXML(JALRABEXCombobox.GetSelectedValueString(cboCGroup)) + "</Group>"
					+ "<Term>" + JALRABEXUtility.convertStringtoXML(JALRABEXCombobox.GetSelectedValueString(cboCTerm)) + "</Term>"
					+ "<Currency>" + JALRABEXUtility.convertStringtoXML(JALRABEXCombobox.GetSelectedValueString(cboCCurrency)) + "</Currency>"
					+ "<Remark>" + JALRABEXUtility.convertStringtoXML(txtCRemark.Text) + "</Remark>"
					+ "<Reference>" + JALRABEXUtility.convertStringtoXML(txtCRef.Text) + "</Reference>"
					+ "<InclusiveGst>" + JALRABEXUtility.convertStringtoXML(chkCInclusive.Checked.ToString()) + "</InclusiveGst>"
					+ "<Tax>" + JALRABEXUtility.convertStringtoXML(JALRABEXCombobox.GetSelectedValueString(cboCTax)) + "</Tax>"
					+ "<DefaultLocation>" + JALRABEXUtility.convertStringtoXML(JALRABEXCombobox.GetSelectedValueString(cboCAddress)) + "</DefaultLocation>"
					+ "<PersonInCharge>" + JALRABEXUtility.convertStringtoXML(JALRABEXCombobox.GetSelectedValueString(cboCEmployee)) + "</PersonInCharge>"
					+ "<CreditLimitType>" + JALRABEXCombobox.GetSelectedValueString(cboCrType).ToString() + "</CreditLimitType>"
					+ "<CreditLimit>" + txtCreditLimit.Text + "</CreditLimit>"
					+ "</Info>";
			else
				BOinfo.sBPInfoCXml = "";
			// Vendor XML follows the same rule, keyed on the vendor group, and adds the GST
			// registration number.
			if (JALRABEXCombobox.GetSelectedValueString(cboVGroup) != "")
				BOinfo.sBPInfoVXml = "<Info>"
					+ "<Group>" + JALRABEXUtility.convertStringtoXML(JALRABEXCombobox.GetSelectedValueString(cboVGroup)) + "</Group>"
					+ "<Term>" + JALRABEXUtility.convertStringtoXML(JALRABEXCombobox.GetSelectedValueString(cboVTerm)) + "</Term>"
					+ "<Currency>" + JALRABEXUtility.convertStringtoXML(JALRABEXCombobox.GetSelectedValueString(cboVCurrency)) + "</Currency>"
					+ "<Remark>" + JALRABEXUtility.convertStringtoXML(txtVRemark.Text) + "</Remark>"
					+ "<Reference>" + JALRABEXUtility.convertStringtoXML(txtVRef.Text) + "</Reference>"
					+ "<InclusiveGst>" + JALRABEXUtility.convertStringtoXML(chkVInclusive.Checked.ToString()) + "</InclusiveGst>"
					+ "<Tax>" + JALRABEXUtility.convertStringtoXML(JALRABEXCombobox.GetSelectedValueString(cboVTax)) + "</Tax>"
					+ "<DefaultLocation>" + JALRABEXUtility.convertStringtoXML(JALRABEXCombobox.GetSelectedValueString(cboVAddress)) + "</DefaultLocation>"
					+ "<GstRegistration>" + JALRABEXUtility.convertStringtoXML(txtVGst.Text) + "</GstRegistration>"
					+ "</Info>";
			else
				BOinfo.sBPInfoVXml = "";

            //Peppol ID save with Network
            if (radBIS.Checked)
                BOinfo.sBPInfoOthers = txtPeppolID.Text + "[BIS]";
            else
                BOinfo.sBPInfoOthers = txtPeppolID.Text;


            // Update stamps are set on BOinfo every time, whether or not it is written later.
            BOinfo.dtLastUpdate_dt = dNow;
			BOinfo.sLastUpdate_id = CurrentAccess.sUserId;
			// iRow counts entries in lstLoc, not grid rows, because the grid's new row is skipped.
			int iRow = 0;
			lstLoc.Clear();
			foreach (DataGridViewRow drv in grdLocation.Rows)
			{
				if (drv.IsNewRow)
				{ } //Validating新增行
				else
				{
					lstLoc.Add(new BPLocation());
					lstLoc[iRow].sBPCode = BOreg.sBPCode;
					// Every location is marked non-default. isInfoModified therefore treats any
					// stored row flagged default as a change.
					lstLoc[iRow].isBPLocationDefault = false;
					lstLoc[iRow].sBPLocationCode = "" + drv.Cells["DetailCode"].Value;
					lstLoc[iRow].sBPLocationName = "" + drv.Cells["DetailName"].Value;
					lstLoc[iRow].sBPLocationAddr1 = "" + drv.Cells["DetailAddr1"].Value;
					lstLoc[iRow].sBPLocationAddr2 = "" + drv.Cells["DetailAddr2"].Value;
					lstLoc[iRow].sBPLocationAddr3 = "" + drv.Cells["DetailAddr3"].Value;
					lstLoc[iRow].sBPLocationAttn = "" + drv.Cells["DetailAttn"].Value;
					lstLoc[iRow].sBPLocationContact = "" + drv.Cells["DetailContact"].Value;
					lstLoc[iRow].sBPLocationFax = "" + drv.Cells["DetailFax"].Value;
					lstLoc[iRow].sBPLocationEmail = "" + drv.Cells["DetailEmail"].Value;
					lstLoc[iRow].sBPLocationWebsite = "" + drv.Cells["DetailWebsite"].Value;
					lstLoc[iRow].dtLastUpdate_dt = dNow;
					lstLoc[iRow].sLastUpdate_id = CurrentAccess.sUserId;
					lstLoc[iRow].dtInsert_dt = dNow;
					lstLoc[iRow].sInsert_id = CurrentAccess.sUserId;
					// Each location gets insert and update stamps and concurrency 1, because
					// ItemUpdate replaces the whole stored set instead of editing rows in place.
					lstLoc[iRow].iConcurrency_id = 1;
					iRow++;
				}
			}
			BOreg.dtLastUpdate_dt = dNow;
			BOreg.sLastUpdate_id = CurrentAccess.sUserId;
		}

		/// <summary>
		/// After the base refreshes RunName, a record being added shows it as its code.
		/// </summary>
		protected override void changeRunNumName()
		{
			base.changeRunNumName();
			if (FormState == FormStateEnum.Adding)
				this.txtCode.Text = RunName;
		}

		/// <summary>
		/// An imported row keeps its own code, so the code box is made editable and focused.
		/// </summary>
		protected override void ItemImportSingle()
		{
			base.ItemImportSingle();
			this.txtCode.Enabled = true;
			this.txtCode.Focus();
		}

		/// <summary>
		/// Marks the shown staging row as processed ("1") by its id, which takes it out of
		/// FormShow's pending filter.
		/// </summary>
		protected override void ItemImportStatusUpdate()
		{
			BOreg_Import.sImportStatus = "1";
			BOreg_Import.UpdateByPK(BOreg_Import.iBP_id);
		}

		/// <summary>
		/// With no RunName the user types the code. Otherwise RunName is shown and locked, and
		/// ItemInsert later assigns the real code from the document number.
		/// </summary>
		protected override void ItemNew()
		{
			base.ItemNew();
			if (RunName == "")
			{
				this.txtCode.Enabled = true;
                this.txtCode.Focus();
			}
			else
			{
				this.txtCode.Text = RunName;
				this.txtCode.Enabled = false;
				this.txtName.Focus();
			}
		}

		/// <summary>
		/// Uses the same code rule as ItemNew. The audit panel is cleared because the copy is saved
		/// as a new record.
		/// </summary>
		protected override void ItemCopy()
		{
			base.ItemCopy();
			if (RunName == "")
			{
				this.txtCode.Enabled = true;
				this.txtCode.Focus();
			}
			else
			{
				this.txtCode.Text = RunName;
				this.txtCode.Enabled = false;
				this.txtName.Focus();
			}
			ucAuditInfo.fillInfo("", "", "", "");
		}

		/// <summary>
		/// The code is locked while editing because locations and info rows are tied to the partner
		/// by its code.
		/// </summary>
		protected override void ItemEdit()
		{
			base.ItemEdit();
			this.txtCode.Enabled = false;
			this.txtName.Focus();
		}

		/// <summary>
		/// After confirmation, this always deletes the current company's info row. The locations
		/// and the main record are deleted only when no other company has an info row for the code,
		/// so a partner shared with other companies is only detached from this one. The database
		/// token is released on both the success path and the failure path.
		/// </summary>
		protected override void ItemDelete()
		{
			try
			{
				if (JALRABEXMessageBox.MsgboxYesNo2("Delete this " + DisplayString + "?", "Delete"))
				{
					JALRABEXDataBaseToken.getDataBaseToken();

					VALNOLIATransaction BOTran = new VALNOLIATransaction(CurrentAccess.cnPublic, CurrentAccess.iCommandTimeout);

					BP BO_Bp = new BP(CurrentAccess.cnPublic);
					// A separate object is loaded before the delete so LogAdd still has the row's
					// data after the transaction removes it.
					BO_Bp.LoadByPK(this.CurrentId);

					BOreg.LoadByPK(this.CurrentId);
					BPInfo BO_Info = new BPInfo(CurrentAccess.cnPublic);
					BO_Info.TransType = VALNOLIATransTypeEnum.Delete;
					BO_Info.WhereFilter = BPInfoDC.WhereFilters.ISCDWhereCustom;
					BO_Info.VALNOLIAWhereCustom = " WHERE sCompanyCode = '" + sqlSafe(CurrentAccess.sCompanyCode) + "' AND sBPCode = '" + sqlSafe(BOreg.sBPCode) + "' ";
					BOTran.Add(BO_Info);

					if (!ParentContainChildExcludeCurrent())
					{
						BPLocation BO_Loc = new BPLocation(CurrentAccess.cnPublic);
						BO_Loc.TransType = VALNOLIATransTypeEnum.Delete;
						BO_Loc.sBPCode = BOreg.sBPCode;
						BO_Loc.WhereFilter = BPLocationDC.WhereFilters.sBPCode;
						BOTran.Add(BO_Loc);

						BOreg.TransType = VALNOLIATransTypeEnum.Delete;
						BOreg.WhereFilter = BPDC.WhereFilters.PrimaryKey;
						BOTran.Add(BOreg);
					}

					BOTran.Execute();
					// With "Delete", LogAdd writes only the main-table entry.
					LogAdd(BO_Bp, "Delete");

					JALRABEXDataBaseToken.releaseDataBaseToken();
					JALRABEXUtility.updateTableLastUpdate("jalrabexBP");
					JALRABEXUtility.updateTableLastUpdate("jalrabexBPLocation");
					CurrentAccess.buffer.bfBP.Refresh();
					CurrentAccess.buffer.bfBPLocation.Refresh();
					base.ItemDelete();
				}
			}
			catch (Exception err)
			{
				JALRABEXDataBaseToken.releaseDataBaseToken();
				JALRABEXUtility.ShowMessage(err.Message, "ItemDelete()");
			}
		}

		/// <summary>
		/// Writes the main record, its info row (only when a customer or vendor group is chosen)
		/// and all locations in one transaction. On failure, the token is released and false is
		/// returned.
		/// </summary>
		protected override bool ItemInsert()
		{
			try
			{
				JALRABEXDataBaseToken.getDataBaseToken();
				VALNOLIATransaction BOTran = new VALNOLIATransaction(CurrentAccess.cnPublic, CurrentAccess.iCommandTimeout);

				// obtain master code document number
				if (RunName == "")
					BOreg.sBPCode = this.txtCode.Text;
				else
				{
					// The document number update is queued in the same transaction, so the number
					// is used up only if the insert commits.
					JALRABEXDocuNum BO_DocNum = new JALRABEXDocuNum(CurrentAccess.cnPublic, CurrentAccess.sCompanyCode, "BP", RunName);
					BOreg.sBPCode = BO_DocNum.getDocumentNumber();
					BO_DocNum.updateDocuNum(BOTran);
				}

				BOreg.TransType = VALNOLIATransTypeEnum.Insert;
				BOreg.iConcurrency_id = 1;
				BOTran.Add(BOreg);

				if (cboCGroup.SelectedIndex != -1 || cboVGroup.SelectedIndex != -1)
				{
					BOinfo.TransType = VALNOLIATransTypeEnum.Insert;
					BOinfo.sBPCode = BOreg.sBPCode;
					// With neither group chosen, no info row is written, so the partner shows as
					// not available for this company.
					BOTran.Add(BOinfo);
				} // only combine into company if have data

				foreach (BPLocation Loc in lstLoc)
				{
					Loc.TransType = VALNOLIATransTypeEnum.Insert;
					// Each location gets the final code, which can differ from the code set in
					// FormMoveToDataClass when a document number was just assigned.
					Loc.sBPCode = BOreg.sBPCode;
					BOTran.Add(Loc);
				}

				BOTran.Execute();

				LogAdd(BOreg, "Insert");

				JALRABEXDataBaseToken.releaseDataBaseToken();
				JALRABEXUtility.updateTableLastUpdate("jalrabexBP");
				JALRABEXUtility.updateTableLastUpdate("jalrabexBPLocation");
				CurrentAccess.buffer.bfBP.Refresh();
				CurrentAccess.buffer.bfBPLocation.Refresh();
				// LastId takes BOreg's id after the transaction and the log reload.
				LastId = BOreg.iBP_id;
				return base.ItemInsert();
			}
			catch (Exception err)
			{
				JALRABEXDataBaseToken.releaseDataBaseToken();
				JALRABEXUtility.ShowMessage(err.Message, "ItemInsert()");
				return false;
			}
		}

		/// <summary>
		/// Queues an update of the main record. It then inserts, updates, keeps or deletes the info
		/// row, and replaces the stored locations with lstLoc. The transaction runs only when
		/// isInfoModified reports a change. Both concurrency ids are captured first and put back if
		/// anything throws.
		/// </summary>
		protected override bool ItemUpdate()
		{
			short BP_sc = BOreg.iConcurrency_id;
			short BPInfo_sc = BOinfo.iConcurrency_id;
			try
			{
				JALRABEXDataBaseToken.getDataBaseToken();
				VALNOLIATransaction BOTran = new VALNOLIATransaction(CurrentAccess.cnPublic, CurrentAccess.iCommandTimeout);

				BOreg.TransType = VALNOLIATransTypeEnum.Update;
				BOTran.Add(BOreg);

				// With a group chosen, the info row is inserted when none is stored and updated
				// otherwise.
				if (cboCGroup.SelectedIndex != -1 || cboVGroup.SelectedIndex != -1)
				{
					if (BOinfo.iBPInfo_id == 0)
					{
						BOinfo.TransType = VALNOLIATransTypeEnum.Insert;
						BOTran.Add(BOinfo);
					}
					else
					{
						BOinfo.TransType = VALNOLIATransTypeEnum.Update;
						BOTran.Add(BOinfo);
					}
				} // only combine into company if have data
				else
				{
					// With no group chosen but a stored row, the row is kept (updated, with empty
					// XML) if any GL row has this company and code. Otherwise it is deleted.
					if (BOinfo.iBPInfo_id != 0)
					{
						GL BO_GL = new GL(CurrentAccess.cnPublic);
						BO_GL.WhereFilter = GLDC.WhereFilters.ISCDWhereCustom;
						BO_GL.VALNOLIAWhereCustom = " WHERE sCompanyCode = '" + sqlSafe(CurrentAccess.sCompanyCode) + "' AND sBPCode = '" + sqlSafe(BOreg.sBPCode) + "' ";
						BO_GL.Open(false);
						if (BO_GL.Read())
						{
							BOinfo.TransType = VALNOLIATransTypeEnum.Update;
							BOTran.Add(BOinfo);
						} // update delete data back
						else
						{
							BOinfo.TransType = VALNOLIATransTypeEnum.Delete;
							BOTran.Add(BOinfo);
						} // delete this record from company
                    }
				}

				// code for location details addition start
				JALRABEXDataBase<BPLocation> BPLoc = new JALRABEXDataBase<BPLocation>();
				BPLocation BO_Loc = new BPLocation(CurrentAccess.cnPublic);
				BO_Loc.WhereFilter = BPLocationDC.WhereFilters.sBPCode;
				BO_Loc.sBPCode = BOreg.sBPCode;
				BO_Loc.Open(false);
				// Every stored location is first marked for deletion in BPLoc. Then the grid list
				// is added, so the stored set ends up matching the grid.
				while (BO_Loc.Read())
					BPLoc.Delete(BO_Loc);
				BPLoc.AddList(lstLoc);
				// sBPCode and sBPLocationCode are passed as the key columns, and the resulting
				// location operations go into BOTran. The loop below relies on this when it looks
				// for BPLocation items in BOTran.
				BPLoc.UpdateTransaction(BOTran, new[] { "sBPCode", "sBPLocationCode"});
				for (int i = 0; i < BOTran.Count; i++)
				{
					// BPLocation items queued as delete or update get the primary-key filter, so
					// each one targets a single row. Inserts and the other business objects keep
					// their own filters.
					if (BOTran.get_Item(i).TransType == VALNOLIATransTypeEnum.Delete || BOTran.get_Item(i).TransType == VALNOLIATransTypeEnum.Delete || BOTran.get_Item(i).TransType == VALNOLIATransTypeEnum.Update || BOTran.get_Item(i).TransType == VALNOLIATransTypeEnum.UpdateZeroRecsOK)
					{
						if (BOTran.get_Item(i) is BPLocation)
							((BPLocation)BOTran.get_Item(i)).WhereFilter = BPLocationDC.WhereFilters.PrimaryKey;
					}
				}
				// code for location details addition end

				if (isInfoModified()) {
					// When nothing changed, nothing is written or logged. The token release,
					// buffer refresh and base update still run.
					BOTran.Execute();
					LogAdd(BOreg, "Update");
				}

				JALRABEXDataBaseToken.releaseDataBaseToken();
				JALRABEXUtility.updateTableLastUpdate("jalrabexBP");
				JALRABEXUtility.updateTableLastUpdate("jalrabexBPLocation");
				CurrentAccess.buffer.bfBP.Refresh();
				CurrentAccess.buffer.bfBPLocation.Refresh();
				LastId = BOreg.iBP_id;
				return base.ItemUpdate();
			}
			catch (Exception err)
			{
				JALRABEXDataBaseToken.releaseDataBaseToken();
				this.BOreg.iConcurrency_id = BP_sc;
				this.BOinfo.iConcurrency_id = BPInfo_sc;
				JALRABEXUtility.ShowMessage(err.Message, "ItemUpdate()");
				return false;
			}
		}

		/// <summary>
		/// Opens the envelope print dialog for the selected record. An id of 0 means nothing is
		/// selected, and only a message is shown.
		/// </summary>
		protected override void DocuPrint()
		{
			if (CurrentId == 0)
			{
				JALRABEXMessageBox.Show("No Business Partner is selected");
			}
			else
			{
				frmEnvelopePrint frmEnvelOpe = new frmEnvelopePrint(CurrentId);
				frmEnvelOpe.ShowDialog();
			}
		}

		/// <summary>
		/// Insert and update reload the record by id, so the log holds the stored values. Up to
		/// three entries are written: the main row keyed by code; the company's info rows under a
		/// combined table name with the key "(company)|code" (e.g. company C1 and code ABC give
		/// "(C1)|ABC"); and the locations keyed by code. Delete stops after the first entry. The
		/// status comparison ignores case.
		/// </summary>
		private void LogAdd(BP BO, string sStatus)
		{
			if (sStatus.ToUpper() == "INSERT" || sStatus.ToUpper() == "UPDATE")
				BO.LoadByPK(BO.iBP_id);
			JALRABEXRegLog.InsertRegLog(BO.TableName, BO.sBPCode, BO.DataSet.Tables[0], sStatus);
			if (sStatus.ToUpper() == "DELETE")
				return;
			BPInfo BOnew = new BPInfo(CurrentAccess.cnPublic);
			BOnew.WhereFilter = BPInfoDC.WhereFilters.ISCDWhereCustom;
			BOnew.VALNOLIAWhereCustom = " WHERE sCompanyCode = '" + sqlSafe(CurrentAccess.sCompanyCode) + "' AND sBPCode = '" + sqlSafe(BO.sBPCode) + "' ";
			BOnew.Open(false);
			JALRABEXRegLog.InsertRegLog(BO.TableName + ";" + BOnew.TableName, "(" + CurrentAccess.sCompanyCode + ")|" + BO.sBPCode, BOnew.DataSet.Tables[0], sStatus);

			BPLocation BOnew2 = new BPLocation(CurrentAccess.cnPublic);
			BOnew2.sBPCode = BO.sBPCode;
			BOnew2.WhereFilter = BPLocationDC.WhereFilters.sBPCode;
			BOnew2.Open(false);
			JALRABEXRegLog.InsertRegLog(BO.TableName + ";" + BOnew2.TableName, BO.sBPCode, BOnew2.DataSet.Tables[0], sStatus);
		}

		/// <summary>
		/// Reports whether saving would change anything. The checks run in three stages: main
		/// record, info row, then locations. Each stage runs only when the earlier ones found no
		/// difference.
		/// </summary>
		private bool isInfoModified()
		{
			bool isInfoModified = false;
			// check bp info
			BP BOold = new BP(CurrentAccess.cnPublic);
			BOold.LoadByPK(BOreg.iBP_id);
			// Compares the stored main row with BOreg after FormMoveToDataClass has filled it.
			isInfoModified = !JALRABEXUtility.compareDCObjSame(BOold, BOreg);
			// check business partner info in company
			if (!isInfoModified)
			{
				if (cboCGroup.SelectedIndex != -1 || cboVGroup.SelectedIndex != -1)
				{
					// Choosing a group when no info row is stored counts as a change. Clearing
					// both groups while a row exists also counts as a change.
					if (BOinfo.iBPInfo_id == 0)
						isInfoModified = true;
					else
					{
						BPInfo BOold2 = new BPInfo(CurrentAccess.cnPublic);
						BOold2.LoadByPK(BOinfo.iBPInfo_id);
						isInfoModified = !JALRABEXUtility.compareDCObjSame(BOold2, BOinfo);
					}
				}
				else
				{
					if (BOinfo.iBPInfo_id != 0) // already got data but no data before edit
						isInfoModified = true;
				}
			}
			// check business partner location details info
			if (!isInfoModified)
			{
				bool isInfoFound;
				BPLocation BO_Loc = new BPLocation(CurrentAccess.cnPublic);
				BO_Loc.sBPCode = BOreg.sBPCode;
				BO_Loc.WhereFilter = BPLocationDC.WhereFilters.sBPCode;
				BO_Loc.Open(false);
				// A different number of rows is a change. With equal counts, each stored row must
				// match some list entry on every field, so the order of grid rows does not matter.
				// Example: stored A, B and grid B, A is unchanged.
				if (BO_Loc.RowCount() == lstLoc.Count)
				{
					while (BO_Loc.Read())
					{
						isInfoFound = false;
						foreach (BPLocation BP in lstLoc)
						{
							if (BO_Loc.isBPLocationDefault == BP.isBPLocationDefault && BO_Loc.sBPLocationCode == BP.sBPLocationCode && BO_Loc.sBPLocationName == BP.sBPLocationName && BO_Loc.sBPLocationAddr1 == BP.sBPLocationAddr1 && BO_Loc.sBPLocationAddr2 == BP.sBPLocationAddr2 && BO_Loc.sBPLocationAddr3 == BP.sBPLocationAddr3 && BO_Loc.sBPLocationAttn == BP.sBPLocationAttn && BO_Loc.sBPLocationContact == BP.sBPLocationContact && BO_Loc.sBPLocationFax == BP.sBPLocationFax && BO_Loc.sBPLocationEmail == BP.sBPLocationEmail && BO_Loc.sBPLocationWebsite == BP.sBPLocationWebsite)
							{
								isInfoFound = true;
								break;
							}
						}
						if (!isInfoFound)
						{
							isInfoModified = true;
							break;
						}
					}
				}
				else
					isInfoModified = true;
			}
			return isInfoModified;
		}

		/// <summary>
		/// Re-evaluates the customer detail controls whenever the customer group changes.
		/// </summary>
		private void cboCGroup_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			CustomerDetailEntryStatus();
		}

		/// <summary>
		/// Re-evaluates the vendor detail controls whenever the vendor group changes.
		/// </summary>
		private void cboVGroup_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			VendorDetailEntryStatus();
		}

		/// <summary>
		/// Returns true when a company other than the current one has an info row for this code.
		/// ItemDelete uses it to keep shared partners.
		/// </summary>
		private bool ParentContainChildExcludeCurrent()
		{
			BPInfo BO = new BPInfo(CurrentAccess.cnPublic);
			BO.WhereFilter = BPInfoDC.WhereFilters.ISCDWhereCustom;
			BO.VALNOLIAWhereCustom = " WHERE sCompanyCode <> '" + sqlSafe(CurrentAccess.sCompanyCode) + "' AND sBPCode = '" + sqlSafe(BOreg.sBPCode) + "' ";
			BO.Open(false);
			return BO.Read();
		}

		/// <summary>
		/// Acts only on a column named DetailDefault. EditedFormattedValue is read because, during
		/// a content click, a checkbox's new state has not been committed to Value yet.
		/// </summary>
		private void grdLocation_CellContentClick(object sender, DataGridViewCellEventArgs e)
		{
			if (grdLocation.Columns[e.ColumnIndex].Name != "DetailDefault")
				return; // only work on DetailDefault column
			if (JALRABEXConvert.ToBoolean(grdLocation.Rows[e.RowIndex].Cells["DetailDefault"].EditedFormattedValue, false))
				uncheckDefaultLocation(e.RowIndex); // row is check, so we call function to uncheck the other
		}

		/// <summary>
		/// Clears DetailDefault on every non-new row except iRow, leaving at most one checked.
		/// </summary>
		private void uncheckDefaultLocation(int iRow)
		{
			foreach (DataGridViewRow drv in grdLocation.Rows)
			{
				if (drv.IsNewRow || drv.Index == iRow)
				{ } //Validating新增行
				else
					drv.Cells["DetailDefault"].Value = false;
			}
		}

		/// <summary>
		/// The customer detail controls are enabled only when a customer group is selected. Tax and
		/// inclusive also need a GST-registered company. Example: group set and not registered
		/// gives tax and inclusive off and the rest on; no group gives everything off. The group
		/// combo itself is never disabled, so the section can always be switched on.
		/// </summary>
		private void CustomerDetailEntryStatus()
		{
			bool isStateEnable;
			if (cboCGroup.SelectedIndex == -1)
				isStateEnable = false;
			else
				isStateEnable = true;
			bool isGstRegistered;
			if (isStateEnable)
				isGstRegistered = CurrentAccess.isCompanyGstRegistered;
			else
				isGstRegistered = isStateEnable;
			cboCTerm.Enabled = isStateEnable;
			cboCCurrency.Enabled = isStateEnable;
			this.txtCRemark.Enabled = isStateEnable;
			this.txtCRef.Enabled = isStateEnable;
			cboCTax.Enabled = isGstRegistered;
			chkCInclusive.Enabled = isGstRegistered;
			cboCAddress.Enabled = isStateEnable;
			txtCreditLimit.Enabled = isStateEnable;
			cboCrType.Enabled = isStateEnable;
			cboCEmployee.Enabled = isStateEnable;
		}

		/// <summary>
		/// Vendor counterpart of CustomerDetailEntryStatus, covering the vendor controls including
		/// the GST registration number.
		/// </summary>
		private void VendorDetailEntryStatus()
		{
			bool isStateEnable;
			if (cboVGroup.SelectedIndex == -1)
				isStateEnable = false;
			else
				isStateEnable = true;
			bool isGstRegistered;
			if (isStateEnable)
				isGstRegistered = CurrentAccess.isCompanyGstRegistered;
			else
				isGstRegistered = isStateEnable;
			cboVTerm.Enabled = isStateEnable;
			cboVCurrency.Enabled = isStateEnable;
			this.txtVRemark.Enabled = isStateEnable;
			this.txtVRef.Enabled = isStateEnable;
			cboVTax.Enabled = isGstRegistered;
			chkVInclusive.Enabled = isGstRegistered;
			cboVAddress.Enabled = isStateEnable;
			txtVGst.Enabled = isStateEnable;
		}

		/// <summary>
		/// Both combos get the same items from lstLcode. Each keeps its previous selection when
		/// that code is still present. Example: "HQ" stays selected when the codes change from HQ,
		/// WH to HQ, SHOP.
		/// </summary>
		private void fillAddressCombo()
		{
			JALRABEXListItemString[] Location = lstLcode.ToArray();
			string selectedItem;

			selectedItem = JALRABEXCombobox.GetSelectedValueString(cboCAddress);
			cboCAddress.Items.Clear();
			cboCAddress.Items.AddRange(Location);
			JALRABEXCombobox.SetSelectedValue(cboCAddress, selectedItem);

			selectedItem = JALRABEXCombobox.GetSelectedValueString(cboVAddress);
			cboVAddress.Items.Clear();
			cboVAddress.Items.AddRange(Location);
			JALRABEXCombobox.SetSelectedValue(cboVAddress, selectedItem);
		}

		/// <summary>
		/// Only rows whose code cell is read-only (loaded codes while editing) are checked. Other
		/// rows are deleted freely. If a document uses the code, deletion is cancelled with a
		/// message naming the first document type found.
		/// </summary>
		private void grdLocation_UserDeletingRow(object sender, DataGridViewRowCancelEventArgs e)
		{
			if (e.Row.Cells["DetailCode"].ReadOnly == false)
				return;
			string sLocationUsed = BPLocationUsed(txtCode.Text, e.Row.Cells["DetailCode"].Value.ToString());
			if (sLocationUsed != "")
			{
				JALRABEXMessageBox.Show("This Address Code was used in " + sLocationUsed + " and cannot be deleted.");
				e.Cancel = true;
			}
		}

		/// <summary>
		/// Checks the document tables in a fixed order and returns the label of the first one that
		/// has a row for this partner code and this location in any of its four location columns.
		/// Returns "" when none is found. Two of the tables return the same label, "Invoice".
		/// </summary>
		private string BPLocationUsed(string BPCode, string BPLocationCode)
		{
			string strWhere = " WHERE sBPCode = '" + sqlSafe(BPCode) + "' AND (sBPLocationCode = '" + sqlSafe(BPLocationCode)  + "' OR sBPLocationCode2 = '" + sqlSafe(BPLocationCode) + "' OR sBPLocationCode3 = '" + sqlSafe(BPLocationCode) + "' OR sBPLocationCode4 = '" + sqlSafe(BPLocationCode) + "')";
			if (JALRABEXUtility.getDataSet("SELECT * FROM jalrabexCD" + strWhere, false).Tables[0].Rows.Count > 0)
				return "Debit/Credit Note";
			if (JALRABEXUtility.getDataSet("SELECT * FROM jalrabexDO" + strWhere, false).Tables[0].Rows.Count > 0)
				return "Delivery Order";
			if (JALRABEXUtility.getDataSet("SELECT * FROM jalrabexIV" + strWhere, false).Tables[0].Rows.Count > 0)
				return "Invoice";
			if (JALRABEXUtility.getDataSet("SELECT * FROM jalrabexPI" + strWhere, false).Tables[0].Rows.Count > 0)
				return "Proforma Invoice";
			if (JALRABEXUtility.getDataSet("SELECT * FROM jalrabexPO" + strWhere, false).Tables[0].Rows.Count > 0)
				return "Purchase Order";
			if (JALRABEXUtility.getDataSet("SELECT * FROM jalrabexQO" + strWhere, false).Tables[0].Rows.Count > 0)
				return "Quotation";
			if (JALRABEXUtility.getDataSet("SELECT * FROM jalrabexRO" + strWhere, false).Tables[0].Rows.Count > 0)
				return "Receive Order";
			if (JALRABEXUtility.getDataSet("SELECT * FROM jalrabexSI" + strWhere, false).Tables[0].Rows.Count > 0)
				return "Invoice";
			return "";
		}

		/// <summary>
		/// Rebuilds lstLcode from the current grid codes whenever the grid finishes validation,
		/// then refreshes the address combos. A blank code becomes an empty entry.
		/// </summary>
		private void grdLocation_Validated(object sender, System.EventArgs e)
		{
			lstLcode.Clear();
			foreach (DataGridViewRow drv in grdLocation.Rows)
			{
				if (drv.IsNewRow)
				{ } //Validating新增行
				else
					lstLcode.Add(new JALRABEXListItemString(drv.Cells["DetailCode"].Value + "", drv.Cells["DetailCode"].Value + ""));
			}
			fillAddressCombo();
		}

		/// <summary>
		/// A negative amount is reported and replaced with 0. The result is always rewritten in
		/// sFormat.
		/// </summary>
		private void txtCreditLimit_Validated(object sender, System.EventArgs e)
		{
			decimal dCredit = JALRABEXConvert.ToDecimal(txtCreditLimit.Text);
			if (dCredit < 0)
			{
				JALRABEXMessageBox.Show("Credit Limit cannot be less than 0", "Credit Limit");
				dCredit = 0;
			}
			this.txtCreditLimit.Text = dCredit.ToString(sFormat);
		}

		/// <summary>
		/// Opens the row menu only for a right-click on the row header (column index -1) of an
		/// existing row. A negative row index means the column header or empty space. The clicked
		/// row becomes current and selected, and its index is stored in cmsMenu.Tag.
		/// </summary>
		private void grdLocation_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if (e.Button != System.Windows.Forms.MouseButtons.Right)
				return;
			DataGridView.HitTestInfo hti = grdLocation.HitTest(e.X, e.Y);
			if (hti.ColumnIndex != -1 || hti.RowIndex < 0)
				return;
			if (grdLocation.Rows[hti.RowIndex].IsNewRow)
				return;
			grdLocation.CurrentCell = grdLocation[0, hti.RowIndex];
			grdLocation.Rows[hti.RowIndex].Selected = true;
			cmsMenu.Tag = hti.RowIndex;
			cmsMenu.Show(grdLocation, e.X, e.Y);
		}

		/// <summary>
		/// Inserts a blank row directly below the source and copies every column by name. The copy
		/// repeats the code, so FormValidate rejects the save until one of the two codes is
		/// changed.
		/// </summary>
		private void mDuplicate_Click(object sender, System.EventArgs e)
		{
			int iRow = JALRABEXConvert.ToInt32(cmsMenu.Tag);
			grdLocation.Rows.Insert(iRow + 1, 1);
			DataGridViewRow Source = grdLocation.Rows[iRow];
			DataGridViewRow Target = grdLocation.Rows[iRow + 1];
			foreach (DataGridViewColumn dgvc in grdLocation.Columns)
			{
				string sCell = dgvc.Name;
				Target.Cells[sCell].Value = Source.Cells[sCell].Value;
			}
		}

		/// <summary>
		/// Runs the same usage check as a user deletion by calling the handler with its own cancel
		/// arguments, because a RemoveAt call does not raise UserDeletingRow.
		/// </summary>
		private void mDelete_Click(object sender, System.EventArgs e)
		{
			int iRow = JALRABEXConvert.ToInt32(cmsMenu.Tag);
			DataGridViewRowCancelEventArgs ce = new DataGridViewRowCancelEventArgs(grdLocation.Rows[iRow]);
			grdLocation_UserDeletingRow(grdLocation, ce);
			if (ce.Cancel)
				return;
			grdLocation.Rows.RemoveAt(iRow);
		}

		/// <summary>
		/// Compares trimmed, upper-cased text with the Tag baseline. Example: Tag "ABC" and text "
		/// abc " count as unchanged. On a real change, Tag takes the new value, and any PEPPOL ID
		/// is cleared with a notice, because the ID was looked up from the old UEN.
		/// </summary>
		private void txtUEN_Validated(object sender, System.EventArgs e)
		{
			if (txtUEN.Text.Trim().ToUpper() != txtUEN.Tag.ToString().Trim().ToUpper())
			{
				// check uen
			    txtUEN.Tag = txtUEN.Text.Trim().ToUpper();

                if(this.txtPeppolID.Text != "")
                {
                    JALRABEXMessageBox.Show("UEN has been changed. PEPPOL ID will be cleared. Please re-check whether Business Partner is PEPPOL ready.");
                    this.txtPeppolID.Text = "";
                }
			}
		}

        /// <summary>
        /// The check needs a UEN. The dialog is opened with the trimmed UEN, and only an OK result
        /// copies its sPeppolId into the read-only ID box.
        /// </summary>
        private void btnCheckPeppol_Click(object sender, EventArgs e)
        {
            if (txtUEN.Text.Trim() == "")
                JALRABEXMessageBox.Show("Unable to check whether Business Partner is PEPPOL ready. UEN is Empty");
            else
            {
                frmPeppolCheck frm = new frmPeppolCheck(txtUEN.Text.Trim());

                if (frm.ShowDialog() == DialogResult.OK)
                    this.txtPeppolID.Text = frm.sPeppolId;
            }
                
        }

        /// <summary>
        /// Empties the PEPPOL ID box. The send choice stays as it is.
        /// </summary>
        private void btnClearId_Click(object sender, EventArgs e)
        {
            this.txtPeppolID.Text = "";
        }

        /// <summary>
        /// Looks up GST status for the UEN as typed. A null payload shows "No Payload". A
        /// returnCode of 10 shows the registration details. Any other code shows the payload's info
        /// message.
        /// </summary>
        private void btnGSTCheck_Click(object sender, EventArgs e)
        {
            CheckGstRegisterPayload cgrp = JALRABEXUtility.getGstStatus(txtUEN.Text,false);
            if (cgrp == null)
            {
                JALRABEXMessageBox.Show("No Payload");
            }
            else if (cgrp.returnCode == 10)
            {
                string sMsg =
                    "Company Name: " + cgrp.data.name + Environment.NewLine +
                    "UEN: " + cgrp.data.registrationId + Environment.NewLine +
                    "GST No.: " + cgrp.data.gstRegistrationNumber + Environment.NewLine +
                    "State: " + cgrp.data.Status + Environment.NewLine +
                    "From: " + cgrp.data.RegisteredFrom + Environment.NewLine +
                    "To: " + cgrp.data.RegisteredTo;
                JALRABEXMessageBox.Show(sMsg);
            }
            else
                JALRABEXMessageBox.Show(cgrp.info.message);
        }

        /// <summary>
        /// Returns unless both the notification flag and the PEPPOL-ready flag are set. With a UEN
        /// and no PEPPOL ID, it searches the directory: a hit shows a suggestion, and a miss offers
        /// an invitation email. In every other case it offers a general notification email. Sending
        /// needs the company email, a selected customer default address and that address's email in
        /// the buffered location data, checked in that order.
        /// </summary>
        private void CheckPeppolStatus()
        {
            if (!CurrentAccess.enablePeppolNotification)
                return; // flag is false
            if (!CurrentAccess.isPeppolReady)
                return; // not peppol ready

            if (txtUEN.Text.Trim() != "" && txtPeppolID.Text == "")
            {
                if (NorsaVexPeppolDirectory.PeppolDirectorySG_SearchExist(txtUEN.Text.Trim()))
                    JALRABEXMessageBox.Show("The system detected the recipient on the InvoiceNow network.\n" +
                                       "[System Suggestion] Maximize your invoicing efficiency with InvoiceNow! Complete your setup today.");
                else
                {
                    if (JALRABEXMessageBox.MsgboxYesNo("The system detected the recipient not on the InvoiceNow network.\n" +
                                       "[System Suggestion] Notify them to join Singapore IMDA InvoiceNow network today."))
                    {
                        string FromEmail = "" + CurrentAccess.drCompany["sCompanyEmail"];

                        string bpLoc = JALRABEXUtility.convertStringtoXML(JALRABEXCombobox.GetSelectedValueString(cboCAddress));
                        // Addresses are looked up in the buffered location table, so only
                        // locations already saved and refreshed there are found.
                        DataRow[] drLoc = CurrentAccess.buffer.bfBPLocation.Data.Select("sBPCode = '" + BOreg.sBPCode + "' AND sBPLocationCode = '" + bpLoc + "'");
                        string attn = drLoc.Length > 0 ? "" + drLoc[0]["sBPLocationAttn"] : "";
                        string ToEmail = drLoc.Length > 0 ? "" + drLoc[0]["sBPLocationEmail"] : "";
                        if (FromEmail == "")
                            JALRABEXMessageBox.Show("Unable to send email as no email is setup in the company setting.");
                        else if(bpLoc == "")
                            JALRABEXMessageBox.Show("Unable to send email as no default address is setup for the customer.");
                        else if (ToEmail == "")
                            JALRABEXMessageBox.Show("Unable to send email as no email is setup in the default address for the customer.");
                        else
                        {
                            NorsaVexEmail.SendPeppolMail(FromEmail, CurrentAccess.sCompanyName, CurrentAccess.sCompanyName, ToEmail, attn, BOreg.sBPName);
                        }
                    }

                }
            }
            else
            {
                if (JALRABEXMessageBox.MsgboxYesNo("NorsaVex System have the capability to send and receive Invoice Responses via InvoiceNow.\n" +
                                                "Additionally, receive Purchase Orders via the InvoiceNow platform.\n" +
                                                "[System Suggestion] Notify recipient to join Singapore IMDA InvoiceNow network today."))
                {
                    // Same preconditions and lookups as the branch above, but this branch sends
                    // the general notification mail instead of the invitation.
                    string FromEmail = "" + CurrentAccess.drCompany["sCompanyEmail"];

                    string bpLoc = JALRABEXUtility.convertStringtoXML(JALRABEXCombobox.GetSelectedValueString(cboCAddress));
                    DataRow[] drLoc = CurrentAccess.buffer.bfBPLocation.Data.Select("sBPCode = '" + BOreg.sBPCode + "' AND sBPLocationCode = '" + bpLoc + "'");
                    string attn = drLoc.Length > 0 ? "" + drLoc[0]["sBPLocationAttn"] : "";
                    string ToEmail = drLoc.Length > 0 ? "" + drLoc[0]["sBPLocationEmail"] : "";
                    if (FromEmail == "")
                        JALRABEXMessageBox.Show("Unable to send email as no email is setup in the company setting.");
                    else if (bpLoc == "")
                        JALRABEXMessageBox.Show("Unable to send email as no default address is setup for the customer.");
                    else if (ToEmail == "")
                        JALRABEXMessageBox.Show("Unable to send email as no email is setup in the default address for the customer.");
                    else
                    {
                        NorsaVexEmail.SendEmailNotification(FromEmail, CurrentAccess.sCompanyName, CurrentAccess.sCompanyName, ToEmail, attn, BOreg.sBPName);
                    }

                }
            }
        }
        #endregion
        #region Windows Form Designer generated code

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// 
		protected override void Dispose( bool disposing )
		{
			// Only a managed dispose releases the component container. The base dispose runs in
			// both cases.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            this.grpEntry = new System.Windows.Forms.GroupBox();
            this.btnGSTCheck = new JALRABEX.Utility.ccButton();
            this.cboCountry = new JALRABEX.Utility.ccComboBox();
            this.lblCountry = new System.Windows.Forms.Label();
            this.lblBelong = new System.Windows.Forms.Label();
            this.lblBPUEN = new System.Windows.Forms.Label();
            this.txtUEN = new JALRABEX.Utility.ccTextBox();
            this.lblBPCode = new System.Windows.Forms.Label();
            this.txtCode = new JALRABEX.Utility.ccTextBox();
            this.lblBPName = new System.Windows.Forms.Label();
            this.txtName = new JALRABEX.Utility.ccTextBox();
            this.grdLocation = new JALRABEX.Utility.ccDataGridView();
            this.DetailCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DetailName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DetailAddr1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DetailAddr2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DetailAddr3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DetailAttn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DetailContact = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DetailFax = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DetailEmail = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DetailWebsite = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cmsMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mDuplicate = new System.Windows.Forms.ToolStripMenuItem();
            this.mDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.grpCustomer = new System.Windows.Forms.GroupBox();
            this.cboCEmployee = new JALRABEX.Utility.ccComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.cboCrType = new JALRABEX.Utility.ccComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.txtCreditLimit = new JALRABEX.Utility.ccTextBox();
            this.cboCAddress = new JALRABEX.Utility.ccComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.txtCRef = new JALRABEX.Utility.ccTextBox();
            this.cboCTerm = new JALRABEX.Utility.ccComboBox();
            this.cboCTax = new JALRABEX.Utility.ccComboBox();
            this.lblCTax = new System.Windows.Forms.Label();
            this.chkCInclusive = new JALRABEX.Utility.ccCheckBox();
            this.lblCustomer = new System.Windows.Forms.Label();
            this.cboCGroup = new JALRABEX.Utility.ccComboBox();
            this.lblCGroup = new System.Windows.Forms.Label();
            this.cboCCurrency = new JALRABEX.Utility.ccComboBox();
            this.lblCCurrency = new System.Windows.Forms.Label();
            this.lblCRemark = new System.Windows.Forms.Label();
            this.txtCRemark = new JALRABEX.Utility.ccTextBox();
            this.lblCTerm = new System.Windows.Forms.Label();
            this.grpVendor = new System.Windows.Forms.GroupBox();
            this.label8 = new System.Windows.Forms.Label();
            this.txtVGst = new JALRABEX.Utility.ccTextBox();
            this.cboVAddress = new JALRABEX.Utility.ccComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.txtVRef = new JALRABEX.Utility.ccTextBox();
            this.cboVTerm = new JALRABEX.Utility.ccComboBox();
            this.cboVTax = new JALRABEX.Utility.ccComboBox();
            this.lblVTax = new System.Windows.Forms.Label();
            this.chkVInclusive = new JALRABEX.Utility.ccCheckBox();
            this.lblVendor = new System.Windows.Forms.Label();
            this.cboVGroup = new JALRABEX.Utility.ccComboBox();
            this.lblVGroup = new System.Windows.Forms.Label();
            this.cboVCurrency = new JALRABEX.Utility.ccComboBox();
            this.lblVCurrency = new System.Windows.Forms.Label();
            this.lblVRemark = new System.Windows.Forms.Label();
            this.txtVRemark = new JALRABEX.Utility.ccTextBox();
            this.lblVTerm = new System.Windows.Forms.Label();
            this.ucAuditInfo = new JALRABEX.Utility.ucAuditInfo();
            this.lblPeppol = new System.Windows.Forms.Label();
            this.btnClearId = new JALRABEX.Utility.ccButton();
            this.label9 = new System.Windows.Forms.Label();
            this.btnCheckPeppol = new JALRABEX.Utility.ccButton();
            this.txtPeppolID = new JALRABEX.Utility.ccTextBox();
            this.radPINT = new System.Windows.Forms.RadioButton();
            this.radBIS = new System.Windows.Forms.RadioButton();
            this.lblSend = new System.Windows.Forms.Label();
            this.tpgDetail.SuspendLayout();
            this.grpEntry.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdLocation)).BeginInit();
            this.cmsMenu.SuspendLayout();
            this.grpCustomer.SuspendLayout();
            this.grpVendor.SuspendLayout();
            this.SuspendLayout();
            // 
            // tpgDetail
            // 
            this.tpgDetail.Controls.Add(this.lblSend);
            this.tpgDetail.Controls.Add(this.radBIS);
            this.tpgDetail.Controls.Add(this.radPINT);
            this.tpgDetail.Controls.Add(this.btnClearId);
            this.tpgDetail.Controls.Add(this.label9);
            this.tpgDetail.Controls.Add(this.btnCheckPeppol);
            this.tpgDetail.Controls.Add(this.txtPeppolID);
            this.tpgDetail.Controls.Add(this.lblPeppol);
            this.tpgDetail.Controls.Add(this.grdLocation);
            this.tpgDetail.Controls.Add(this.ucAuditInfo);
            this.tpgDetail.Controls.Add(this.grpCustomer);
            this.tpgDetail.Controls.Add(this.grpEntry);
            this.tpgDetail.Controls.Add(this.grpVendor);
            this.tpgDetail.Controls.SetChildIndex(this.grpVendor, 0);
            this.tpgDetail.Controls.SetChildIndex(this.grpEntry, 0);
            this.tpgDetail.Controls.SetChildIndex(this.grpCustomer, 0);
            this.tpgDetail.Controls.SetChildIndex(this.ucAuditInfo, 0);
            this.tpgDetail.Controls.SetChildIndex(this.grdLocation, 0);
            this.tpgDetail.Controls.SetChildIndex(this.lblPeppol, 0);
            this.tpgDetail.Controls.SetChildIndex(this.txtPeppolID, 0);
            this.tpgDetail.Controls.SetChildIndex(this.btnCheckPeppol, 0);
            this.tpgDetail.Controls.SetChildIndex(this.label9, 0);
            this.tpgDetail.Controls.SetChildIndex(this.btnClearId, 0);
            this.tpgDetail.Controls.SetChildIndex(this.radPINT, 0);
            this.tpgDetail.Controls.SetChildIndex(this.radBIS, 0);
            this.tpgDetail.Controls.SetChildIndex(this.lblSend, 0);
            // 
            // grpEntry
            // 
            this.grpEntry.Controls.Add(this.btnGSTCheck);
            this.grpEntry.Controls.Add(this.cboCountry);
            this.grpEntry.Controls.Add(this.lblCountry);
            this.grpEntry.Controls.Add(this.lblBelong);
            this.grpEntry.Controls.Add(this.lblBPUEN);
            this.grpEntry.Controls.Add(this.txtUEN);
            this.grpEntry.Controls.Add(this.lblBPCode);
            this.grpEntry.Controls.Add(this.txtCode);
            this.grpEntry.Controls.Add(this.lblBPName);
            this.grpEntry.Controls.Add(this.txtName);
            this.grpEntry.Location = new System.Drawing.Point(5, 5);
            this.grpEntry.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.grpEntry.Name = "grpEntry";
            this.grpEntry.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.grpEntry.Size = new System.Drawing.Size(608, 118);
            this.grpEntry.TabIndex = 0;
            this.grpEntry.TabStop = false;
            // 
            // btnGSTCheck
            // 
            this.btnGSTCheck.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnGSTCheck.ImageDisabled = "";
            this.btnGSTCheck.ImageMouseEnter = "";
            this.btnGSTCheck.ImageMouseLeave = "";
            this.btnGSTCheck.Location = new System.Drawing.Point(286, 80);
            this.btnGSTCheck.Name = "btnGSTCheck";
            this.btnGSTCheck.Size = new System.Drawing.Size(75, 23);
            this.btnGSTCheck.TabIndex = 24;
            this.btnGSTCheck.Text = "GST";
            this.btnGSTCheck.UseVisualStyleBackColor = true;
            this.btnGSTCheck.Click += new System.EventHandler(this.btnGSTCheck_Click);
            // 
            // cboCountry
            // 
            this.cboCountry.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboCountry.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboCountry.FormattingEnabled = true;
            this.cboCountry.Location = new System.Drawing.Point(450, 80);
            this.cboCountry.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cboCountry.Name = "cboCountry";
            this.cboCountry.Size = new System.Drawing.Size(140, 24);
            this.cboCountry.TabIndex = 3;
            // 
            // lblCountry
            // 
            this.lblCountry.Location = new System.Drawing.Point(380, 80);
            this.lblCountry.Name = "lblCountry";
            this.lblCountry.Size = new System.Drawing.Size(70, 23);
            this.lblCountry.TabIndex = 13;
            this.lblCountry.Text = "Country";
            this.lblCountry.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblBelong
            // 
            this.lblBelong.Location = new System.Drawing.Point(420, 20);
            this.lblBelong.Name = "lblBelong";
            this.lblBelong.Size = new System.Drawing.Size(170, 23);
            this.lblBelong.TabIndex = 4;
            this.lblBelong.Text = " ";
            this.lblBelong.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblBPUEN
            // 
            this.lblBPUEN.Location = new System.Drawing.Point(10, 80);
            this.lblBPUEN.Name = "lblBPUEN";
            this.lblBPUEN.Size = new System.Drawing.Size(70, 23);
            this.lblBPUEN.TabIndex = 6;
            this.lblBPUEN.Text = "UEN";
            this.lblBPUEN.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtUEN
            // 
            this.txtUEN.Location = new System.Drawing.Point(80, 80);
            this.txtUEN.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtUEN.MaxLength = 20;
            this.txtUEN.Name = "txtUEN";
            this.txtUEN.Size = new System.Drawing.Size(200, 23);
            this.txtUEN.TabIndex = 2;
            this.txtUEN.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Normal;
            this.txtUEN.TextForeColor = System.Drawing.Color.Empty;
            this.txtUEN.WaterMarkForeColor = System.Drawing.Color.LightGray;
            this.txtUEN.WaterMarkText = "";
            this.txtUEN.Validated += new System.EventHandler(this.txtUEN_Validated);
            // 
            // lblBPCode
            // 
            this.lblBPCode.Location = new System.Drawing.Point(10, 20);
            this.lblBPCode.Name = "lblBPCode";
            this.lblBPCode.Size = new System.Drawing.Size(70, 23);
            this.lblBPCode.TabIndex = 4;
            this.lblBPCode.Text = "BP Code *";
            this.lblBPCode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtCode
            // 
            this.txtCode.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtCode.Location = new System.Drawing.Point(80, 20);
            this.txtCode.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtCode.MaxLength = 20;
            this.txtCode.Name = "txtCode";
            this.txtCode.Size = new System.Drawing.Size(200, 23);
            this.txtCode.TabIndex = 0;
            this.txtCode.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Code;
            this.txtCode.TextForeColor = System.Drawing.Color.Empty;
            this.txtCode.WaterMarkForeColor = System.Drawing.Color.LightGray;
            this.txtCode.WaterMarkText = "";
            // 
            // lblBPName
            // 
            this.lblBPName.Location = new System.Drawing.Point(10, 50);
            this.lblBPName.Name = "lblBPName";
            this.lblBPName.Size = new System.Drawing.Size(70, 23);
            this.lblBPName.TabIndex = 5;
            this.lblBPName.Text = "Name *";
            this.lblBPName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(80, 50);
            this.txtName.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtName.MaxLength = 200;
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(510, 23);
            this.txtName.TabIndex = 1;
            this.txtName.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Normal;
            this.txtName.TextForeColor = System.Drawing.Color.Empty;
            this.txtName.WaterMarkForeColor = System.Drawing.Color.LightGray;
            this.txtName.WaterMarkText = "";
            // 
            // grdLocation
            // 
            this.grdLocation.AllowUserToResizeColumns = false;
            this.grdLocation.Anchor = (System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.grdLocation.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCellsExceptHeaders;
            this.grdLocation.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.DetailCode,
            this.DetailName,
            this.DetailAddr1,
            this.DetailAddr2,
            this.DetailAddr3,
            this.DetailAttn,
            this.DetailContact,
            this.DetailFax,
            this.DetailEmail,
            this.DetailWebsite});
            this.grdLocation.DataGridViewMode = JALRABEX.Utility.ccDataGridView.DataGridViewModeEnum.Lock;
            this.grdLocation.Location = new System.Drawing.Point(5, 131);
            this.grdLocation.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.grdLocation.Name = "grdLocation";
            this.grdLocation.Size = new System.Drawing.Size(966, 144);
            this.grdLocation.TabIndex = 1;
            this.grdLocation.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdLocation_CellContentClick);
            this.grdLocation.UserDeletingRow += new System.Windows.Forms.DataGridViewRowCancelEventHandler(this.grdLocation_UserDeletingRow);
            this.grdLocation.MouseClick += new System.Windows.Forms.MouseEventHandler(this.grdLocation_MouseClick);
            this.grdLocation.Validated += new System.EventHandler(this.grdLocation_Validated);
            // 
            // DetailCode
            // 
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            this.DetailCode.DefaultCellStyle = dataGridViewCellStyle1;
            this.DetailCode.HeaderText = "Address Code *";
            this.DetailCode.MaxInputLength = 10;
            this.DetailCode.Name = "DetailCode";
            // 
            // DetailName
            // 
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            this.DetailName.DefaultCellStyle = dataGridViewCellStyle2;
            this.DetailName.HeaderText = "Address Name";
            this.DetailName.MaxInputLength = 200;
            this.DetailName.Name = "DetailName";
            // 
            // DetailAddr1
            // 
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.DetailAddr1.DefaultCellStyle = dataGridViewCellStyle3;
            this.DetailAddr1.HeaderText = "Address Line 1";
            this.DetailAddr1.MaxInputLength = 200;
            this.DetailAddr1.Name = "DetailAddr1";
            // 
            // DetailAddr2
            // 
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.DetailAddr2.DefaultCellStyle = dataGridViewCellStyle4;
            this.DetailAddr2.HeaderText = "Address Line 2";
            this.DetailAddr2.MaxInputLength = 200;
            this.DetailAddr2.Name = "DetailAddr2";
            // 
            // DetailAddr3
            // 
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.DetailAddr3.DefaultCellStyle = dataGridViewCellStyle5;
            this.DetailAddr3.HeaderText = "Address Line 3";
            this.DetailAddr3.MaxInputLength = 200;
            this.DetailAddr3.Name = "DetailAddr3";
            // 
            // DetailAttn
            // 
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            this.DetailAttn.DefaultCellStyle = dataGridViewCellStyle6;
            this.DetailAttn.HeaderText = "Attn";
            this.DetailAttn.MaxInputLength = 100;
            this.DetailAttn.Name = "DetailAttn";
            // 
            // DetailContact
            // 
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            this.DetailContact.DefaultCellStyle = dataGridViewCellStyle7;
            this.DetailContact.HeaderText = "Contact No.";
            this.DetailContact.MaxInputLength = 100;
            this.DetailContact.Name = "DetailContact";
            // 
            // DetailFax
            // 
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            this.DetailFax.DefaultCellStyle = dataGridViewCellStyle8;
            this.DetailFax.HeaderText = "Fax";
            this.DetailFax.MaxInputLength = 100;
            this.DetailFax.Name = "DetailFax";
            // 
            // DetailEmail
            // 
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            this.DetailEmail.DefaultCellStyle = dataGridViewCellStyle9;
            this.DetailEmail.HeaderText = "Business Email";
            this.DetailEmail.MaxInputLength = 100;
            this.DetailEmail.Name = "DetailEmail";
            // 
            // DetailWebsite
            // 
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            this.DetailWebsite.DefaultCellStyle = dataGridViewCellStyle10;
            this.DetailWebsite.HeaderText = "Website";
            this.DetailWebsite.MaxInputLength = 100;
            this.DetailWebsite.Name = "DetailWebsite";
            // 
            // cmsMenu
            // 
            this.cmsMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mDuplicate,
            this.mDelete});
            this.cmsMenu.Name = "cmsMenu";
            this.cmsMenu.Size = new System.Drawing.Size(125, 48);
            // 
            // mDuplicate
            // 
            this.mDuplicate.Name = "mDuplicate";
            this.mDuplicate.Size = new System.Drawing.Size(124, 22);
            this.mDuplicate.Text = "Duplicate";
            this.mDuplicate.Click += new System.EventHandler(this.mDuplicate_Click);
            // 
            // mDelete
            // 
            this.mDelete.Name = "mDelete";
            this.mDelete.Size = new System.Drawing.Size(124, 22);
            this.mDelete.Text = "Delete";
            this.mDelete.Click += new System.EventHandler(this.mDelete_Click);
            // 
            // grpCustomer
            // 
            this.grpCustomer.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.grpCustomer.Controls.Add(this.cboCEmployee);
            this.grpCustomer.Controls.Add(this.label7);
            this.grpCustomer.Controls.Add(this.cboCrType);
            this.grpCustomer.Controls.Add(this.label6);
            this.grpCustomer.Controls.Add(this.label5);
            this.grpCustomer.Controls.Add(this.txtCreditLimit);
            this.grpCustomer.Controls.Add(this.cboCAddress);
            this.grpCustomer.Controls.Add(this.label3);
            this.grpCustomer.Controls.Add(this.label1);
            this.grpCustomer.Controls.Add(this.txtCRef);
            this.grpCustomer.Controls.Add(this.cboCTerm);
            this.grpCustomer.Controls.Add(this.cboCTax);
            this.grpCustomer.Controls.Add(this.lblCTax);
            this.grpCustomer.Controls.Add(this.chkCInclusive);
            this.grpCustomer.Controls.Add(this.lblCustomer);
            this.grpCustomer.Controls.Add(this.cboCGroup);
            this.grpCustomer.Controls.Add(this.lblCGroup);
            this.grpCustomer.Controls.Add(this.cboCCurrency);
            this.grpCustomer.Controls.Add(this.lblCCurrency);
            this.grpCustomer.Controls.Add(this.lblCRemark);
            this.grpCustomer.Controls.Add(this.txtCRemark);
            this.grpCustomer.Controls.Add(this.lblCTerm);
            this.grpCustomer.Location = new System.Drawing.Point(5, 270);
            this.grpCustomer.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.grpCustomer.Name = "grpCustomer";
            this.grpCustomer.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.grpCustomer.Size = new System.Drawing.Size(370, 360);
            this.grpCustomer.TabIndex = 2;
            this.grpCustomer.TabStop = false;
            // 
            // cboCEmployee
            // 
            this.cboCEmployee.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboCEmployee.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboCEmployee.FormattingEnabled = true;
            this.cboCEmployee.Location = new System.Drawing.Point(80, 287);
            this.cboCEmployee.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cboCEmployee.Name = "cboCEmployee";
            this.cboCEmployee.Size = new System.Drawing.Size(271, 24);
            this.cboCEmployee.TabIndex = 17;
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(10, 287);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(65, 24);
            this.label7.TabIndex = 16;
            this.label7.Text = "P.I.C";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cboCrType
            // 
            this.cboCrType.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboCrType.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboCrType.DropDownWidth = 500;
            this.cboCrType.FormattingEnabled = true;
            this.cboCrType.Location = new System.Drawing.Point(242, 315);
            this.cboCrType.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cboCrType.Name = "cboCrType";
            this.cboCrType.Size = new System.Drawing.Size(109, 24);
            this.cboCrType.TabIndex = 20;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.Location = new System.Drawing.Point(77, 341);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(159, 14);
            this.label6.TabIndex = 21;
            this.label6.Text = "Set 0 to Disable Credit Limit";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(10, 315);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(65, 24);
            this.label5.TabIndex = 18;
            this.label5.Text = "Cr. Limit";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtCreditLimit
            // 
            this.txtCreditLimit.Location = new System.Drawing.Point(80, 315);
            this.txtCreditLimit.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtCreditLimit.MaxLength = 20;
            this.txtCreditLimit.Name = "txtCreditLimit";
            this.txtCreditLimit.Size = new System.Drawing.Size(156, 23);
            this.txtCreditLimit.TabIndex = 19;
            this.txtCreditLimit.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Numeric;
            this.txtCreditLimit.TextForeColor = System.Drawing.Color.Empty;
            this.txtCreditLimit.WaterMarkForeColor = System.Drawing.Color.LightGray;
            this.txtCreditLimit.WaterMarkText = "";
            this.txtCreditLimit.Validated += new System.EventHandler(this.txtCreditLimit_Validated);
            // 
            // cboCAddress
            // 
            this.cboCAddress.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboCAddress.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboCAddress.FormattingEnabled = true;
            this.cboCAddress.Location = new System.Drawing.Point(80, 258);
            this.cboCAddress.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cboCAddress.Name = "cboCAddress";
            this.cboCAddress.Size = new System.Drawing.Size(271, 24);
            this.cboCAddress.TabIndex = 15;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(10, 258);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(65, 24);
            this.label3.TabIndex = 14;
            this.label3.Text = "Address";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(10, 228);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 24);
            this.label1.TabIndex = 12;
            this.label1.Text = "Ref.";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtCRef
            // 
            this.txtCRef.Location = new System.Drawing.Point(80, 228);
            this.txtCRef.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtCRef.MaxLength = 20;
            this.txtCRef.Name = "txtCRef";
            this.txtCRef.Size = new System.Drawing.Size(271, 23);
            this.txtCRef.TabIndex = 13;
            this.txtCRef.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Normal;
            this.txtCRef.TextForeColor = System.Drawing.Color.Empty;
            this.txtCRef.WaterMarkForeColor = System.Drawing.Color.LightGray;
            this.txtCRef.WaterMarkText = "";
            // 
            // cboCTerm
            // 
            this.cboCTerm.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboCTerm.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboCTerm.FormattingEnabled = true;
            this.cboCTerm.Location = new System.Drawing.Point(80, 60);
            this.cboCTerm.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cboCTerm.Name = "cboCTerm";
            this.cboCTerm.Size = new System.Drawing.Size(271, 24);
            this.cboCTerm.TabIndex = 4;
            // 
            // cboCTax
            // 
            this.cboCTax.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboCTax.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboCTax.DropDownWidth = 500;
            this.cboCTax.FormattingEnabled = true;
            this.cboCTax.Location = new System.Drawing.Point(80, 198);
            this.cboCTax.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cboCTax.Name = "cboCTax";
            this.cboCTax.Size = new System.Drawing.Size(116, 24);
            this.cboCTax.TabIndex = 10;
            // 
            // lblCTax
            // 
            this.lblCTax.Location = new System.Drawing.Point(10, 198);
            this.lblCTax.Name = "lblCTax";
            this.lblCTax.Size = new System.Drawing.Size(65, 24);
            this.lblCTax.TabIndex = 9;
            this.lblCTax.Text = "Tax";
            this.lblCTax.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // chkCInclusive
            // 
            this.chkCInclusive.Location = new System.Drawing.Point(205, 198);
            this.chkCInclusive.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chkCInclusive.Name = "chkCInclusive";
            this.chkCInclusive.Size = new System.Drawing.Size(151, 24);
            this.chkCInclusive.TabIndex = 11;
            this.chkCInclusive.Text = "Price Inclusive of GST";
            this.chkCInclusive.UseVisualStyleBackColor = true;
            // 
            // lblCustomer
            // 
            this.lblCustomer.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCustomer.Location = new System.Drawing.Point(10, 10);
            this.lblCustomer.Name = "lblCustomer";
            this.lblCustomer.Size = new System.Drawing.Size(70, 16);
            this.lblCustomer.TabIndex = 0;
            this.lblCustomer.Text = "Customer";
            // 
            // cboCGroup
            // 
            this.cboCGroup.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboCGroup.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboCGroup.FormattingEnabled = true;
            this.cboCGroup.Location = new System.Drawing.Point(80, 30);
            this.cboCGroup.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cboCGroup.Name = "cboCGroup";
            this.cboCGroup.Size = new System.Drawing.Size(271, 24);
            this.cboCGroup.TabIndex = 2;
            this.cboCGroup.SelectedIndexChanged += new System.EventHandler(this.cboCGroup_SelectedIndexChanged);
            // 
            // lblCGroup
            // 
            this.lblCGroup.Location = new System.Drawing.Point(10, 30);
            this.lblCGroup.Name = "lblCGroup";
            this.lblCGroup.Size = new System.Drawing.Size(65, 24);
            this.lblCGroup.TabIndex = 1;
            this.lblCGroup.Text = "Group";
            this.lblCGroup.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cboCCurrency
            // 
            this.cboCCurrency.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboCCurrency.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboCCurrency.FormattingEnabled = true;
            this.cboCCurrency.Location = new System.Drawing.Point(80, 90);
            this.cboCCurrency.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cboCCurrency.Name = "cboCCurrency";
            this.cboCCurrency.Size = new System.Drawing.Size(271, 24);
            this.cboCCurrency.TabIndex = 6;
            // 
            // lblCCurrency
            // 
            this.lblCCurrency.Location = new System.Drawing.Point(10, 90);
            this.lblCCurrency.Name = "lblCCurrency";
            this.lblCCurrency.Size = new System.Drawing.Size(65, 24);
            this.lblCCurrency.TabIndex = 5;
            this.lblCCurrency.Text = "Currency";
            this.lblCCurrency.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblCRemark
            // 
            this.lblCRemark.Location = new System.Drawing.Point(10, 120);
            this.lblCRemark.Name = "lblCRemark";
            this.lblCRemark.Size = new System.Drawing.Size(65, 24);
            this.lblCRemark.TabIndex = 7;
            this.lblCRemark.Text = "Remark";
            this.lblCRemark.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtCRemark
            // 
            this.txtCRemark.AcceptsTab = true;
            this.txtCRemark.Location = new System.Drawing.Point(80, 120);
            this.txtCRemark.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtCRemark.MaxLength = 4000;
            this.txtCRemark.Multiline = true;
            this.txtCRemark.Name = "txtCRemark";
            this.txtCRemark.Size = new System.Drawing.Size(271, 72);
            this.txtCRemark.TabIndex = 8;
            this.txtCRemark.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Normal;
            this.txtCRemark.TextForeColor = System.Drawing.Color.Empty;
            this.txtCRemark.WaterMarkForeColor = System.Drawing.Color.LightGray;
            this.txtCRemark.WaterMarkText = "";
            // 
            // lblCTerm
            // 
            this.lblCTerm.Location = new System.Drawing.Point(10, 60);
            this.lblCTerm.Name = "lblCTerm";
            this.lblCTerm.Size = new System.Drawing.Size(65, 24);
            this.lblCTerm.TabIndex = 3;
            this.lblCTerm.Text = "Term";
            this.lblCTerm.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // grpVendor
            // 
            this.grpVendor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.grpVendor.Controls.Add(this.label8);
            this.grpVendor.Controls.Add(this.txtVGst);
            this.grpVendor.Controls.Add(this.cboVAddress);
            this.grpVendor.Controls.Add(this.label4);
            this.grpVendor.Controls.Add(this.label2);
            this.grpVendor.Controls.Add(this.txtVRef);
            this.grpVendor.Controls.Add(this.cboVTerm);
            this.grpVendor.Controls.Add(this.cboVTax);
            this.grpVendor.Controls.Add(this.lblVTax);
            this.grpVendor.Controls.Add(this.chkVInclusive);
            this.grpVendor.Controls.Add(this.lblVendor);
            this.grpVendor.Controls.Add(this.cboVGroup);
            this.grpVendor.Controls.Add(this.lblVGroup);
            this.grpVendor.Controls.Add(this.cboVCurrency);
            this.grpVendor.Controls.Add(this.lblVCurrency);
            this.grpVendor.Controls.Add(this.lblVRemark);
            this.grpVendor.Controls.Add(this.txtVRemark);
            this.grpVendor.Controls.Add(this.lblVTerm);
            this.grpVendor.Location = new System.Drawing.Point(380, 269);
            this.grpVendor.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.grpVendor.Name = "grpVendor";
            this.grpVendor.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.grpVendor.Size = new System.Drawing.Size(370, 360);
            this.grpVendor.TabIndex = 3;
            this.grpVendor.TabStop = false;
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(10, 287);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(65, 35);
            this.label8.TabIndex = 15;
            this.label8.Text = "GST Reg. No.";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtVGst
            // 
            this.txtVGst.Location = new System.Drawing.Point(80, 293);
            this.txtVGst.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtVGst.MaxLength = 20;
            this.txtVGst.Name = "txtVGst";
            this.txtVGst.Size = new System.Drawing.Size(101, 23);
            this.txtVGst.TabIndex = 16;
            this.txtVGst.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Normal;
            this.txtVGst.TextForeColor = System.Drawing.Color.Empty;
            this.txtVGst.WaterMarkForeColor = System.Drawing.Color.LightGray;
            this.txtVGst.WaterMarkText = "";
            // 
            // cboVAddress
            // 
            this.cboVAddress.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboVAddress.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboVAddress.FormattingEnabled = true;
            this.cboVAddress.Location = new System.Drawing.Point(80, 258);
            this.cboVAddress.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cboVAddress.Name = "cboVAddress";
            this.cboVAddress.Size = new System.Drawing.Size(271, 24);
            this.cboVAddress.TabIndex = 14;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(10, 258);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(65, 24);
            this.label4.TabIndex = 13;
            this.label4.Text = "Address";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(10, 228);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(65, 24);
            this.label2.TabIndex = 11;
            this.label2.Text = "Ref.";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtVRef
            // 
            this.txtVRef.Location = new System.Drawing.Point(80, 228);
            this.txtVRef.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtVRef.MaxLength = 20;
            this.txtVRef.Name = "txtVRef";
            this.txtVRef.Size = new System.Drawing.Size(271, 23);
            this.txtVRef.TabIndex = 12;
            this.txtVRef.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Normal;
            this.txtVRef.TextForeColor = System.Drawing.Color.Empty;
            this.txtVRef.WaterMarkForeColor = System.Drawing.Color.LightGray;
            this.txtVRef.WaterMarkText = "";
            // 
            // cboVTerm
            // 
            this.cboVTerm.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboVTerm.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboVTerm.FormattingEnabled = true;
            this.cboVTerm.Location = new System.Drawing.Point(80, 60);
            this.cboVTerm.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cboVTerm.Name = "cboVTerm";
            this.cboVTerm.Size = new System.Drawing.Size(271, 24);
            this.cboVTerm.TabIndex = 4;
            // 
            // cboVTax
            // 
            this.cboVTax.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboVTax.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboVTax.DropDownWidth = 500;
            this.cboVTax.FormattingEnabled = true;
            this.cboVTax.Location = new System.Drawing.Point(80, 198);
            this.cboVTax.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cboVTax.Name = "cboVTax";
            this.cboVTax.Size = new System.Drawing.Size(116, 24);
            this.cboVTax.TabIndex = 10;
            // 
            // lblVTax
            // 
            this.lblVTax.Location = new System.Drawing.Point(10, 198);
            this.lblVTax.Name = "lblVTax";
            this.lblVTax.Size = new System.Drawing.Size(65, 24);
            this.lblVTax.TabIndex = 9;
            this.lblVTax.Text = "Tax";
            this.lblVTax.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // chkVInclusive
            // 
            this.chkVInclusive.Location = new System.Drawing.Point(205, 198);
            this.chkVInclusive.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chkVInclusive.Name = "chkVInclusive";
            this.chkVInclusive.Size = new System.Drawing.Size(151, 24);
            this.chkVInclusive.TabIndex = 5;
            this.chkVInclusive.Text = "Price Inclusive of GST";
            this.chkVInclusive.UseVisualStyleBackColor = true;
            // 
            // lblVendor
            // 
            this.lblVendor.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblVendor.Location = new System.Drawing.Point(10, 10);
            this.lblVendor.Name = "lblVendor";
            this.lblVendor.Size = new System.Drawing.Size(70, 16);
            this.lblVendor.TabIndex = 0;
            this.lblVendor.Text = "Vendor";
            // 
            // cboVGroup
            // 
            this.cboVGroup.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboVGroup.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboVGroup.FormattingEnabled = true;
            this.cboVGroup.Location = new System.Drawing.Point(80, 30);
            this.cboVGroup.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cboVGroup.Name = "cboVGroup";
            this.cboVGroup.Size = new System.Drawing.Size(271, 24);
            this.cboVGroup.TabIndex = 2;
            this.cboVGroup.SelectedIndexChanged += new System.EventHandler(this.cboVGroup_SelectedIndexChanged);
            // 
            // lblVGroup
            // 
            this.lblVGroup.Location = new System.Drawing.Point(10, 30);
            this.lblVGroup.Name = "lblVGroup";
            this.lblVGroup.Size = new System.Drawing.Size(65, 24);
            this.lblVGroup.TabIndex = 1;
            this.lblVGroup.Text = "Group";
            this.lblVGroup.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cboVCurrency
            // 
            this.cboVCurrency.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboVCurrency.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboVCurrency.FormattingEnabled = true;
            this.cboVCurrency.Location = new System.Drawing.Point(80, 90);
            this.cboVCurrency.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cboVCurrency.Name = "cboVCurrency";
            this.cboVCurrency.Size = new System.Drawing.Size(271, 24);
            this.cboVCurrency.TabIndex = 6;
            // 
            // lblVCurrency
            // 
            this.lblVCurrency.Location = new System.Drawing.Point(10, 90);
            this.lblVCurrency.Name = "lblVCurrency";
            this.lblVCurrency.Size = new System.Drawing.Size(65, 24);
            this.lblVCurrency.TabIndex = 5;
            this.lblVCurrency.Text = "Currency";
            this.lblVCurrency.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblVRemark
            // 
            this.lblVRemark.Location = new System.Drawing.Point(10, 120);
            this.lblVRemark.Name = "lblVRemark";
            this.lblVRemark.Size = new System.Drawing.Size(65, 24);
            this.lblVRemark.TabIndex = 7;
            this.lblVRemark.Text = "Remark";
            this.lblVRemark.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtVRemark
            // 
            this.txtVRemark.AcceptsTab = true;
            this.txtVRemark.Location = new System.Drawing.Point(80, 120);
            this.txtVRemark.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtVRemark.MaxLength = 4000;
            this.txtVRemark.Multiline = true;
            this.txtVRemark.Name = "txtVRemark";
            this.txtVRemark.Size = new System.Drawing.Size(271, 72);
            this.txtVRemark.TabIndex = 8;
            this.txtVRemark.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Normal;
            this.txtVRemark.TextForeColor = System.Drawing.Color.Empty;
            this.txtVRemark.WaterMarkForeColor = System.Drawing.Color.LightGray;
            this.txtVRemark.WaterMarkText = "";
            // 
            // lblVTerm
            // 
            this.lblVTerm.Location = new System.Drawing.Point(10, 60);
            this.lblVTerm.Name = "lblVTerm";
            this.lblVTerm.Size = new System.Drawing.Size(65, 24);
            this.lblVTerm.TabIndex = 3;
            this.lblVTerm.Text = "Term";
            this.lblVTerm.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ucAuditInfo
            // 
            this.ucAuditInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ucAuditInfo.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ucAuditInfo.Location = new System.Drawing.Point(648, 6);
            this.ucAuditInfo.Name = "ucAuditInfo";
            this.ucAuditInfo.Size = new System.Drawing.Size(320, 100);
            this.ucAuditInfo.TabIndex = 4;
            // 
            // lblPeppol
            // 
            this.lblPeppol.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblPeppol.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPeppol.Location = new System.Drawing.Point(760, 285);
            this.lblPeppol.Name = "lblPeppol";
            this.lblPeppol.Size = new System.Drawing.Size(70, 20);
            this.lblPeppol.TabIndex = 14;
            this.lblPeppol.Text = "PEPPOL";
            this.lblPeppol.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnClearId
            // 
            this.btnClearId.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnClearId.ImageDisabled = "";
            this.btnClearId.ImageMouseEnter = "";
            this.btnClearId.ImageMouseLeave = "";
            this.btnClearId.Location = new System.Drawing.Point(860, 365);
            this.btnClearId.Name = "btnClearId";
            this.btnClearId.Size = new System.Drawing.Size(75, 23);
            this.btnClearId.TabIndex = 25;
            this.btnClearId.Text = "Clear";
            this.btnClearId.UseVisualStyleBackColor = true;
            this.btnClearId.Click += new System.EventHandler(this.btnClearId_Click);
            // 
            // label9
            // 
            this.label9.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label9.Location = new System.Drawing.Point(760, 310);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(70, 20);
            this.label9.TabIndex = 24;
            this.label9.Text = "Peppol ID:";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnCheckPeppol
            // 
            this.btnCheckPeppol.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnCheckPeppol.ImageDisabled = "";
            this.btnCheckPeppol.ImageMouseEnter = "";
            this.btnCheckPeppol.ImageMouseLeave = "";
            this.btnCheckPeppol.Location = new System.Drawing.Point(760, 365);
            this.btnCheckPeppol.Name = "btnCheckPeppol";
            this.btnCheckPeppol.Size = new System.Drawing.Size(75, 23);
            this.btnCheckPeppol.TabIndex = 23;
            this.btnCheckPeppol.Text = "Check";
            this.btnCheckPeppol.UseVisualStyleBackColor = true;
            this.btnCheckPeppol.Click += new System.EventHandler(this.btnCheckPeppol_Click);
            // 
            // txtPeppolID
            // 
            this.txtPeppolID.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.txtPeppolID.Location = new System.Drawing.Point(760, 335);
            this.txtPeppolID.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtPeppolID.MaxLength = 20;
            this.txtPeppolID.Name = "txtPeppolID";
            this.txtPeppolID.ReadOnly = true;
            this.txtPeppolID.Size = new System.Drawing.Size(210, 23);
            this.txtPeppolID.TabIndex = 22;
            this.txtPeppolID.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Normal;
            this.txtPeppolID.TextForeColor = System.Drawing.Color.Empty;
            this.txtPeppolID.WaterMarkForeColor = System.Drawing.Color.LightGray;
            this.txtPeppolID.WaterMarkText = "";
            // 
            // radPINT
            // 
            this.radPINT.AutoSize = true;
            this.radPINT.Checked = true;
            this.radPINT.Location = new System.Drawing.Point(815, 395);
            this.radPINT.Name = "radPINT";
            this.radPINT.Size = new System.Drawing.Size(53, 20);
            this.radPINT.TabIndex = 26;
            this.radPINT.TabStop = true;
            this.radPINT.Text = "PINT";
            this.radPINT.UseVisualStyleBackColor = true;
            // 
            // radBIS
            // 
            this.radBIS.AutoSize = true;
            this.radBIS.Location = new System.Drawing.Point(875, 395);
            this.radBIS.Name = "radBIS";
            this.radBIS.Size = new System.Drawing.Size(45, 20);
            this.radBIS.TabIndex = 27;
            this.radBIS.Text = "BIS";
            this.radBIS.UseVisualStyleBackColor = true;
            // 
            // lblSend
            // 
            this.lblSend.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblSend.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSend.Location = new System.Drawing.Point(760, 395);
            this.lblSend.Name = "lblSend";
            this.lblSend.Size = new System.Drawing.Size(50, 20);
            this.lblSend.TabIndex = 28;
            this.lblSend.Text = "Send:";
            this.lblSend.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // frmBPReg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(984, 662);
            this.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.Name = "frmBPReg";
            this.Text = "Business Partner Registration";
            this.Load += new System.EventHandler(this.Form_Load);
            this.tpgDetail.ResumeLayout(false);
            this.tpgDetail.PerformLayout();
            this.grpEntry.ResumeLayout(false);
            this.grpEntry.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdLocation)).EndInit();
            this.cmsMenu.ResumeLayout(false);
            this.grpCustomer.ResumeLayout(false);
            this.grpCustomer.PerformLayout();
            this.grpVendor.ResumeLayout(false);
            this.grpVendor.PerformLayout();
            this.ResumeLayout(false);

		}
		#endregion
	}
}
