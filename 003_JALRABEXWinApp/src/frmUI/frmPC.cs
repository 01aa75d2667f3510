/*
 * Runs the petty cash voucher screen, where a user enters, views, prints, cancels and sends one
 * payee's cash payment with its lines. FormShow copies the business object BLdocu into the header
 * controls and the grid, FormMoveToDataClass copies the controls back, and ItemInsert, ItemUpdate,
 * ItemDelete and ItemUnVoid wrap BLdocu's transaction calls in a database token. Cell edits flow
 * through grdDetail_CellEndEdit, which fills each line's amount, GST and total in three sets of
 * columns, then CalculateTotal. Handlers return early while FormDisplay is Yes, so programmatic
 * cell writes do not trigger recalculation. SendC5 builds an e-invoice XML file through
 * CreatePeppolXml and posts it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using JALRABEX.BusinessLayer;
using JALRABEX.BusinessLogic;
using JALRABEX.Utility;
using JALRABEX.Utility.Resources;
using JALRABEX.Utility.DataGridViewCustomColumn;

namespace JALRABEX.WinApp.frmUI
{
	/// <summary>
	/// Form for one petty cash document; it also implements IFGridControl so the side grid toolbar
	/// (ucGridCtrl) can insert, delete and move detail lines.
	/// </summary>
	public class frmPC : JALRABEX.WinApp.JALRABEXFormBase, JALRABEX.Utility.IFGridControl
	{
		/// <summary>
		/// Holds the header fields and the DtlList of lines for the record in view. FormInit
		/// creates it, and the load, save, report and send paths all share it.
		/// </summary>
		private JALRABEX.BusinessLogic.PCBL BLdocu;
		private System.Data.DataSet dsSimilarRef = new System.Data.DataSet();
		private JALRABEX.Utility.ccTabControl tabDocu;
		private System.Windows.Forms.TabPage pgDetails;
		private JALRABEX.Utility.ccDateTimePicker dtpDate;
		private System.Windows.Forms.Label lblDate;
		private JALRABEX.Utility.ccComboBox cboCurrency;
		private JALRABEX.Utility.ccTextBox txtNum;
		private System.Windows.Forms.Label lblExchange;
		private JALRABEX.Utility.ccTextBox txtExchange;
		private System.Windows.Forms.Label lblCurrency;
		private System.Windows.Forms.Label lblNum;
		private System.Windows.Forms.Label lblVendor;
		private System.Windows.Forms.Label lblMode;
		private JALRABEX.Utility.ccTextBox txtRef;
		private JALRABEX.Utility.ccComboBox cboMode;
		private System.Windows.Forms.Label lblRef;
		private System.Windows.Forms.TabPage pgProperties;
		private JALRABEX.Utility.ccDataGridView grdDetail;
		private System.Windows.Forms.Label lblRemark;
		private JALRABEX.Utility.ccTextBox txtRemark;
		private System.Windows.Forms.Label lblTotal;
		private JALRABEX.Utility.ccTextBox txtTotal;
		private JALRABEX.Utility.ccComboBox cboTerms;
		private JALRABEX.Utility.ccTextBox txtBP;
		private JALRABEX.Utility.ucDocuProperties ucDocuProperties;
		private JALRABEX.Utility.ucGridControl ucGridCtrl;
		private ucPeppol ucPeppol1;
		private JALRABEX.Utility.ccReportViewer reportViewer;
		private JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxColumn DetailAccount;
		private System.Windows.Forms.DataGridViewTextBoxColumn DetailCompany;
		private System.Windows.Forms.DataGridViewTextBoxColumn DetailUEN;
		private JALRABEX.Utility.DataGridViewCustomColumn.ccDateTimePickerColumn DetailDate;
		private System.Windows.Forms.DataGridViewTextBoxColumn DetailInvoice;
		private System.Windows.Forms.DataGridViewTextBoxColumn DetailPermit;
		private System.Windows.Forms.DataGridViewTextBoxColumn DetailDescription;
		private JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxColumn DetailJob;
		/// <summary>
		/// The T columns hold document-currency figures, the A columns company-currency figures and
		/// the L columns company GST-currency figures; FormShow formats each set with that
		/// currency's decimal format.
		/// </summary>
		private System.Windows.Forms.DataGridViewTextBoxColumn DetailTAmt;
		private JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxColumn DetailTax;
		private System.Windows.Forms.DataGridViewTextBoxColumn DetailTGst;
		private System.Windows.Forms.DataGridViewTextBoxColumn DetailTTotal;
		private System.Windows.Forms.DataGridViewTextBoxColumn DetailAAmt;
		private System.Windows.Forms.DataGridViewTextBoxColumn DetailAGst;
		private System.Windows.Forms.DataGridViewTextBoxColumn DetailATotal;
		private System.Windows.Forms.DataGridViewTextBoxColumn DetailLAmt;
		private System.Windows.Forms.DataGridViewTextBoxColumn DetailLGst;
		private System.Windows.Forms.DataGridViewTextBoxColumn DetailLTotal;
		private System.Windows.Forms.DataGridViewTextBoxColumn DetailClaimId;
		/// <summary>
		/// Designer container that Dispose releases.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		
		public frmPC()
		{
			//
			// The InitializeComponent() call is required for Windows Forms designer support.
			//
			InitializeComponent();
			// Set after InitializeComponent, because the designer code sets this box to Normal.
			this.txtExchange.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Numeric;
		}
		
		/// <summary>
		/// Doubles every single quote so the value can sit inside a quoted SQL literal; for example
		/// O'Neil becomes O''Neil, and null becomes an empty string.
		/// </summary>
		private static string sqlEscape(string sValue)
		{
			return sValue == null ? "" : sValue.Replace("'", "''");
		}
		
		/// <summary>
		/// Shows the wait cursor for the whole start-up and restores it at the end.
		/// </summary>
		private void Form_Load(object sender, System.EventArgs e)
		{			
			this.Cursor = Cursors.WaitCursor;
			
			// FormInit runs first so BLdocu exists before the base form is initialised.
			FormInit();
			
			this.txtExchange.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Numeric;
			sImportType = "PC";
			InitialiseFormBase("PC", "PC", JALRABEXFormBase.FormReportTypeEnum.Custom, true, true, true, true, false, "PC");
			ucDocuProperties.InitialiseControl(CurrentAccess.cnPublic, "PC", false);
			ucDocuProperties.ucAttachment.InitialiseControl(this.Name, false);
			
			this.Cursor = Cursors.Default;
		}
		
		/// <summary>
		/// Creates the business object on the shared connection, binds the grid toolbar to this
		/// form, and sets the display names the message boxes use.
		/// </summary>
		private void FormInit()
		{
			BLdocu = new PCBL(CurrentAccess.cnPublic);
			ucGridCtrl.InitaliseControl(this, "PC");
			
			// Used in the cancel and un-void confirmations, for example "Cancel this Petty Cash?".
			DisplayString = "Petty Cash";
			UpdateString = "Payee";
		}
		
		/// <summary>
		/// A drill-down lists only the record whose id is in LastId. It then clears the flag, so
		/// the next refresh goes back to the user's search filter.
		/// </summary>
		protected override void LoadTransationGridList()
		{
			string sWhere = "";
			if(this.bDrillDown == true)
			{
				sWhere = " WHERE Id = " + this.LastId.ToString();
				this.bDrillDown = false;
			}
			else
			{
				sWhere = getSearchWhere(sWhere);
			}
			
			BLdocu.loadDsGridList(sWhere);
			FillGrdList(BLdocu.dtGridList, false);
		}
		
		/// <summary>
		/// Loads the current header first, then its log rows, into dtGridList. The true argument
		/// marks the list as history.
		/// </summary>
		protected override void LoadHistroyGridList()
		{
			BLdocu.LoadByPK(CurrentId);
			BLdocu.loadDsGridList_Log();
			FillGrdList(BLdocu.dtGridList, true);
		}
		
		/// <summary>
		/// Builds the print preview for the current record, or for a history row when in log mode;
		/// it returns early when no preview is wanted or no record is selected.
		/// </summary>
		protected override void ReportShow()
		{
			base.ReportShow();

			if(isReportPreview() == false) return;
			
			if(CurrentId == 0) return;
			string sCompany = "";
			string sLogo = "";
			bool bMultiCurrency = false;
			bool bLocal = false;
			bool bFcurr = false;
			bool bAlternateCurr = false;
			string sPreview = "";
			setReportViewerPrint(true);
			
			DataSet dsRpt;
			List<string> params1;
			string sCurrencyCode;
			if(isLogMode() == true)
			{
				// In log mode the live header (TranId) supplies the saved print properties, while
				// the log row (CurrentId) supplies the report data.
				PC doH = new PC(CurrentAccess.cnPublic);
				doH.LoadByPK(TranId);
				
				PC_Log doD = new PC_Log(CurrentAccess.cnPublic);
				doD.LoadByPK(CurrentId);

				JALRABEXReportTemplateWriter.LoadReportDocument("PC", CurrentAccess.drSystemDefault["sPCDocuProperties"].ToString(), doH.sPCDocuProperties, PrintProperties, bRecreateReport,
					out sCompany, out sLogo, out bMultiCurrency, out bLocal, out bFcurr, out bAlternateCurr, out sPreview);
				dsRpt = BLdocu.dsReportDetail(doD, "PC", sLogo);
				params1 = BLdocu.ReportParameterList(doD, dsRpt, sCompany);
				sCurrencyCode = doD.sCurrencyCode;
			}
			else
			{
				PC doD = new PC(CurrentAccess.cnPublic);
				doD.LoadByPK(CurrentId);
				// When isPrintLH is false, history and printing are enabled; DocuPrint refuses to
				// print while isPrintLH is true.
				HasHistory = !doD.isPrintLH;
				setReportViewerPrint(!doD.isPrintLH);
				
				JALRABEXReportTemplateWriter.LoadReportDocument("PC", CurrentAccess.drSystemDefault["sPCDocuProperties"].ToString(), doD.sPCDocuProperties, PrintProperties, bRecreateReport,
					out sCompany, out sLogo, out bMultiCurrency, out bLocal, out bFcurr, out bAlternateCurr, out sPreview);
				dsRpt = BLdocu.dsReportDetail(doD, "PC", sLogo);
				params1 = BLdocu.ReportParameterList(doD, dsRpt, sCompany);
				sCurrencyCode = doD.sCurrencyCode;
			}

			// Filters the remark and status rows in the report data before the viewer binds it.
			JALRABEXReportLayout.filterDatasetRemarkStatus(dsRpt);
			
			// Preview state swaps in the preview layout, whatever layout the template loader
			// returned.
			if(FormState == JALRABEXFormBase.FormStateEnum.Preview) sPreview = "PreviewPC";
					
			LoadReportViewer(sPreview,
			                 dsRpt,
			                 "jalrabexDetail_dtDetail",
			                 sCompany,
			                 JALRABEXReportLayout.GetDocumentParameter(params1, sCurrencyCode, bMultiCurrency, !bLocal, bFcurr));
		}
		
		/// <summary>
		/// Opens the property dialog on the header's saved XML, from TranId in log mode and from
		/// CurrentId otherwise. Cancel leaves PrintProperties unchanged; OK always sets it, and
		/// also saves the document XML when the dialog asks for it.
		/// </summary>
		protected override void SetProperties()
		{
			string sXml = "";

			if(isLogMode() == true)
			{
				PC doD = new PC(CurrentAccess.cnPublic);
				doD.LoadByPK(TranId);
				sXml = doD.sPCDocuProperties;
			}
			else
			{
				PC doD = new PC(CurrentAccess.cnPublic);
				doD.LoadByPK(CurrentId);
				sXml = doD.sPCDocuProperties;
			}
				
			frmDocuProperty FrmDocuProperty = new frmDocuProperty(CurrentAccess.drSystemDefault["sPCDocuProperties"].ToString(), "PC", false, false, sXml);
			if(FrmDocuProperty.ShowDialog() == DialogResult.Cancel) {return;}
				
			this.PrintProperties = FrmDocuProperty.PropertyXML;
			if(FrmDocuProperty.updateProperties == true)
				this.UpdateProperties(FrmDocuProperty.DocuXML);
		}
		
		/// <summary>
		/// Writes the property XML straight into the header row, choosing the key the same way
		/// SetProperties does. Quotes in the XML are doubled by sqlEscape.
		/// </summary>
		protected override void UpdateProperties(string sXml)
		{
			// Update Properties
			string sSql = "";
			if(isLogMode() == true)
				sSql = "Update jalrabexPC SET sPCDocuProperties = '" + sqlEscape(sXml) + "' WHERE iPC_id = " + TranId.ToString() + "";
			else
				sSql = "Update jalrabexPC SET sPCDocuProperties = '" + sqlEscape(sXml) + "' WHERE iPC_id = " + CurrentId.ToString() + "";
			
			JALRABEXUtility.executeSqlQuery(sSql);
		}

		/// <summary>
		/// Resets the form for a new voucher with today's date, the default mode and remark from
		/// system defaults, and an empty grid.
		/// </summary>
		protected override void FormClear()
		{
			DataRow drSD = CurrentAccess.drSystemDefault;

			this.dtpDate.Value = JALRABEXDate.Now();
			this.txtBP.Text = "";
			this.txtNum.Text = "";
			this.txtRef.Text = "";
			JALRABEXCombobox.SetSelectedValue(cboMode, drSD["sPCMode"].ToString());
			
			// The currency starts as the company currency. It becomes the currency of the mode's
			// bank chart account when that lookup succeeds and is not blank. Any lookup exception
			// is swallowed, so the company currency stays.
			string sCurrencyCode = CurrentAccess.sCompanyCurrency;
			
			if(this.cboMode.SelectedIndex != -1)
			{
				string sMode = JALRABEXCombobox.GetSelectedValueString(cboMode);

				try
				{
					DataRow drMode = CurrentAccess.buffer.bfMode.getRowByPK(sMode);
					string sChart = drMode["sChartBank"].ToString();
					
					DataRow drChart = CurrentAccess.buffer.bfChart.getRowByPK(sChart);
					if(drChart["sCurrencyCode"].ToString() != "") sCurrencyCode = drChart["sCurrencyCode"].ToString();		
				}
				catch{}				
			}
			
			JALRABEXCombobox.SetSelectedValue(cboCurrency, sCurrencyCode);
			// The exchange rate can be edited only for a foreign currency.
			if(sCurrencyCode == CurrentAccess.sCompanyCurrency) this.txtExchange.Enabled = false;
			else this.txtExchange.Enabled = true;
			// Fills in the rate for the voucher date, shown with up to six decimals.
			this.txtExchange.Text = JALRABEXUtility.getExchangeRate(sCurrencyCode, dtpDate.Value).ToString("#,##0.######");
			JALRABEXCombobox.SetSelectedValue(cboCurrency, sCurrencyCode);
						
			this.txtRemark.Text = drSD["sPCRemark"].ToString();
			this.ucDocuProperties.newInfo(drSD);
			this.ucDocuProperties.ucAuditInfo.fillInfo("", "", "", "");
			this.ucDocuProperties.setPostDate("");
			this.ucDocuProperties.ucAttachment.ShowAttachment("", true);
			ucPeppol1.LoadData(false);
			
			// With the rows cleared, CalculateTotal shows a zero total in the currency's format.
			this.grdDetail.Rows.Clear();
			
			CalculateTotal();
		}
		
		/// <summary>
		/// Loads the record for the requested view and copies it into the controls. It returns
		/// false only for Import, which this form does not support.
		/// </summary>
		protected override bool FormShow(FormShowTypeEnum FormShowType)
		{
			switch (FormShowType)
			{
				case FormShowTypeEnum.Normal:
					BLdocu.LoadByPK(CurrentId);
					break;
				case FormShowTypeEnum.Log:
					BLdocu.LoadByPK_Log(CurrentId);
					break;
				case FormShowTypeEnum.Import:
					JALRABEXUtility.ShowMessage("NOT_IMPLEMENT");
					return false;
				default:
					break;
			}

			this.dtpDate.Text = BLdocu.dtPCDate;
			this.txtBP.Text = BLdocu.sPCName;
			this.txtNum.Text = BLdocu.sPCNum;
			this.txtRef.Text = BLdocu.sPCRef;
			// Restores the reference box's normal background.
			txtRef.BackColor = Color.White;
			JALRABEXCombobox.SetSelectedValue(cboMode, BLdocu.sPCMode);
			JALRABEXCombobox.SetSelectedValue(cboCurrency, BLdocu.sCurrencyCode);
			this.txtExchange.Text = BLdocu.nPCExchange.ToString("#,##0.######");
			this.txtRemark.Text = BLdocu.sPCRemark;
			
			// The GL button is enabled only when isPrintLH is false.
			setGLbutton(!BLdocu.isPrintLH);
			this.ucDocuProperties.fillInfo(BLdocu.sLayoutCode, BLdocu.isPrintLH, BLdocu.sDocuTitle,
			                               BLdocu.sDocuRef1, BLdocu.sDocuRef2, BLdocu.sDocuRef3, BLdocu.sDocuRef4, BLdocu.sDocuRef5, BLdocu.sPCComment,
			                               !BLdocu.isPrintLH);
			this.ucDocuProperties.ucAuditInfo.fillInfo(BLdocu.dtInsert_dt, BLdocu.sInsert_id, BLdocu.dtLastUpdate_dt, BLdocu.sLastUpdate_id);
			this.ucDocuProperties.setPostDate(BLdocu.dtPostDate);
			// Attachments can be changed only in the Normal view, not when showing a log row.
			this.ucDocuProperties.ucAttachment.ShowAttachment(BLdocu.sPCNum, FormShowType == FormShowTypeEnum.Normal);
			ucPeppol1.LoadData(BLdocu.sPeppolData, false);
			
			string sCurrencyFormat = JALRABEXUtility.getDecimalFormat(BLdocu.sCurrencyCode);
			string sLocalFormat = JALRABEXUtility.getDecimalFormat(CurrentAccess.sCompanyCurrency);
			string sLocalGstFormat = JALRABEXUtility.getDecimalFormat(CurrentAccess.sCompanyGstCurrency);

			// Row auto-sizing is off while rows are added one by one and is restored after the
			// loop.
			this.grdDetail.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.None;
			this.grdDetail.Rows.Clear();
			// Rows are added in list order, so grid row i always matches DtlList[i].
			for(int i = 0; i < BLdocu.DtlList.Count; i++)
			{
				this.grdDetail.Rows.Add();
				JALRABEXCombobox.SetSelectedValue((ccComboBoxCell)this.grdDetail.Rows[i].Cells["DetailAccount"], BLdocu.DtlList[i].sChartCode);
				
				// A line date equal to the null database date shows as an empty cell instead of
				// that date.
				if(JALRABEXConvert.ToDateTime(BLdocu.DtlList[i].dtPCDtlDate).ToString("yyyy-MM-dd") == JALRABEXDate.NullDBDate)
					this.grdDetail.Rows[i].Cells["DetailDate"].Value = "";
				else
					this.grdDetail.Rows[i].Cells["DetailDate"].Value = JALRABEXConvert.ToDateTime(BLdocu.DtlList[i].dtPCDtlDate).ToString("yyyy-MM-dd");
				this.grdDetail.Rows[i].Cells["DetailInvoice"].Value = BLdocu.DtlList[i].sPCDtlInvoice;
				this.grdDetail.Rows[i].Cells["DetailPermit"].Value = BLdocu.DtlList[i].sPCDtlPermit;
				this.grdDetail.Rows[i].Cells["DetailDescription"].Value = BLdocu.DtlList[i].sPCDtlDescription;
				JALRABEXCombobox.SetSelectedValue((ccComboBoxCell)this.grdDetail.Rows[i].Cells["DetailJob"], BLdocu.DtlList[i].sJobCode);
				JALRABEXCombobox.SetSelectedValue((ccComboBoxCell)this.grdDetail.Rows[i].Cells["DetailTax"], BLdocu.DtlList[i].sTaxCode);
				this.grdDetail.Rows[i].Cells["DetailTAmt"].Value = BLdocu.DtlList[i].nPCDtlTAmt.ToString(sCurrencyFormat);
				this.grdDetail.Rows[i].Cells["DetailTGst"].Value = BLdocu.DtlList[i].nPCDtlTGst.ToString(sCurrencyFormat);
				this.grdDetail.Rows[i].Cells["DetailTTotal"].Value = BLdocu.DtlList[i].nPCDtlTTotal.ToString(sCurrencyFormat);
				this.grdDetail.Rows[i].Cells["DetailAAmt"].Value = BLdocu.DtlList[i].nPCDtlAAmt.ToString(sLocalFormat);
				this.grdDetail.Rows[i].Cells["DetailAGst"].Value = BLdocu.DtlList[i].nPCDtlAGst.ToString(sLocalFormat);
				this.grdDetail.Rows[i].Cells["DetailATotal"].Value = BLdocu.DtlList[i].nPCDtlATotal.ToString(sLocalFormat);
				this.grdDetail.Rows[i].Cells["DetailLAmt"].Value = BLdocu.DtlList[i].nPCDtlLAmt.ToString(sLocalGstFormat);
				this.grdDetail.Rows[i].Cells["DetailLGst"].Value = BLdocu.DtlList[i].nPCDtlLGst.ToString(sLocalGstFormat);
				this.grdDetail.Rows[i].Cells["DetailLTotal"].Value = BLdocu.DtlList[i].nPCDtlLTotal.ToString(sLocalGstFormat);
				// Sets whether each GST cell is read-only from the line's tax code.
				JALRABEXUtility.setGrdTaxCellReadOnly(grdDetail.Rows[i].Cells["DetailTax"], grdDetail.Rows[i].Cells["DetailTGst"]);
				JALRABEXUtility.setGrdTaxCellReadOnly(grdDetail.Rows[i].Cells["DetailTax"], grdDetail.Rows[i].Cells["DetailAGst"]);
				JALRABEXUtility.setGrdTaxCellReadOnly(grdDetail.Rows[i].Cells["DetailTax"], grdDetail.Rows[i].Cells["DetailLGst"]);
				this.grdDetail.Rows[i].Cells["DetailCompany"].Value = BLdocu.DtlList[i].sPCDtlCompany;
				this.grdDetail.Rows[i].Cells["DetailUEN"].Value = BLdocu.DtlList[i].sPCDtlUEN;
				this.grdDetail.Rows[i].Cells["DetailClaimId"].Value = BLdocu.DtlList[i].sClaimId;
				// When the line's account has any row in the tax chart table for this company, the
				// tax cell is locked; otherwise it stays editable.
				string sql = "SELECT TOP 1 [sTaxCode] FROM [jalrabexTaxChart] WHERE sCompanyCode = '" + sqlEscape(CurrentAccess.sCompanyCode) + "' AND sChartCode = '" + sqlEscape(BLdocu.DtlList[i].sChartCode) + "'";
				DataTable dtChart = JALRABEXUtility.getDataTable(sql);
				if(dtChart.Rows.Count != 0) JALRABEXUtility.setGrdCellReadOnly(grdDetail.Rows[i].Cells["DetailTax"], true);
				else JALRABEXUtility.setGrdCellReadOnly(grdDetail.Rows[i].Cells["DetailTax"], false);
			}
			this.grdDetail.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCellsExceptHeaders;
			
			CalculateTotal();

			return true;
		}
		
		/// <summary>
		/// sType "" loads every list. A named type reloads only that list and, when something was
		/// selected, selects the same value again afterwards.
		/// </summary>
		public override void fillCombobox(string sType)
		{
			string sSelectedValue;
			
			switch (sType)
			{
				case "":
					// The payee list feeds txtBP's autocomplete, which the designer sets to use a
					// custom source.
					JALRABEXLoadCombo.loadCboPayee(this, this.txtBP);
					JALRABEXLoadCombo.loadCboMode(this, this.cboMode, "C");
					JALRABEXLoadCombo.loadCboCurrency(this, this.cboCurrency);
					JALRABEXLoadCombo.loadCboTerms(this, this.cboTerms);
					JALRABEXLoadCombo.loadCboChart(this, (ccComboBoxColumn)this.grdDetail.Columns["DetailAccount"], "StdExcludeStock");
					JALRABEXLoadCombo.loadCboTax(this, (ccComboBoxColumn)this.grdDetail.Columns["DetailTax"], "Input");
					JALRABEXLoadCombo.loadCboJob(this, (ccComboBoxColumn)this.grdDetail.Columns["DetailJob"]);
					break;
				case "BP":
				case "Employee":
				case "Payee":
					JALRABEXLoadCombo.loadCboPayee(this, this.txtBP);
					break;
				case "Mode":
					if(this.cboMode.SelectedIndex != -1)
					{
						sSelectedValue = JALRABEXCombobox.GetSelectedValueString(cboMode);
						JALRABEXLoadCombo.loadCboMode(this, this.cboMode, "C");
						JALRABEXCombobox.SetSelectedValue(cboMode, sSelectedValue);						
					}
					else JALRABEXLoadCombo.loadCboMode(this, this.cboMode, "C");
					break;
				case "Currency":
					if(this.cboCurrency.SelectedIndex != -1)
					{
						sSelectedValue = JALRABEXCombobox.GetSelectedValueString(cboCurrency);
						JALRABEXLoadCombo.loadCboCurrency(this, this.cboCurrency);
						JALRABEXCombobox.SetSelectedValue(cboCurrency, sSelectedValue);
					}
					else JALRABEXLoadCombo.loadCboCurrency(this, this.cboCurrency);
					break;
				case "Terms":
					if(this.cboTerms.SelectedIndex != -1)
					{
						sSelectedValue = JALRABEXCombobox.GetSelectedValueString(cboTerms);
						JALRABEXLoadCombo.loadCboTerms(this, this.cboTerms);
						JALRABEXCombobox.SetSelectedValue(cboTerms, sSelectedValue);
					}
					else JALRABEXLoadCombo.loadCboTerms(this, this.cboTerms);
					break;
				case "Chart":
					JALRABEXLoadCombo.loadCboChart(this, (ccComboBoxColumn)this.grdDetail.Columns["DetailAccount"], "StdExcludeStock");
					break;
				case "Tax":
					JALRABEXLoadCombo.loadCboTax(this, (ccComboBoxColumn)this.grdDetail.Columns["DetailTax"], "Input");
					break;
				case "Job":
					JALRABEXLoadCombo.loadCboJob(this, (ccComboBoxColumn)this.grdDetail.Columns["DetailJob"]);
					break;
				default:
					break;
			}
			
		}
				
		/// <summary>
		/// Runs three checks in order and stops at the first failure: a duplicate reference against
		/// other vouchers, the exchange rate, and GST differences on the lines.
		/// </summary>
		protected override bool FormValidate()
		{
			if(JALRABEXUtility.allowSimilarRef("isPCCheckRef", "jalrabexPC", "sPCRef", this.txtRef.Text, "sPCNum", this.txtNum.Text) == false) return false;
			
			string sCurrency = JALRABEXCombobox.GetSelectedValueString(cboCurrency);
			decimal nExchange = JALRABEXConvert.ToDecimal(this.txtExchange.Text);

			if(JALRABEXUtility.checkExchangeRate("PC", grdDetail, this.txtExchange, dtpDate.Value, sCurrency) == false) return false;
			if(JALRABEXUtility.checkGstDifference("PC", grdDetail, dtpDate.Value, sCurrency, nExchange, false) == false) return false;
			
			return true;
		}
		
		/// <summary>
		/// Copies the controls into BLdocu before insert or update. Insert audit fields are stamped
		/// only while adding, and last-update fields on every save.
		/// </summary>
		protected override void FormMoveToDataClass()
		{
			if(FormState == JALRABEXFormBase.FormStateEnum.Adding)
			{
				BLdocu.dtInsert_dt = JALRABEXDate.NowFormatted();
				BLdocu.sInsert_id = CurrentAccess.sUserId;
			}

			BLdocu.sCompanyCode = CurrentAccess.sCompanyCode;
			BLdocu.dtPCDate = this.dtpDate.Text;
			BLdocu.sPCName = this.txtBP.Text;
			BLdocu.sPCUEN = "";
			BLdocu.sPCNum = this.txtNum.Text;
			BLdocu.sPCRef = this.txtRef.Text;
			BLdocu.sPCMode = JALRABEXCombobox.GetSelectedValueString(cboMode);
			BLdocu.sCurrencyCode = JALRABEXCombobox.GetSelectedValueString(cboCurrency);
			BLdocu.nPCExchange = JALRABEXConvert.ToDecimal(txtExchange.Text);
			BLdocu.sPCRemark = this.txtRemark.Text;
			BLdocu.isPCVoid = false;

			BLdocu.sDocuTitle = this.ucDocuProperties.sTitle;
			BLdocu.sDocuRef1 = this.ucDocuProperties.sDocuRef1;
			BLdocu.sDocuRef2 = this.ucDocuProperties.sDocuRef2;
			BLdocu.sDocuRef3 = this.ucDocuProperties.sDocuRef3;
			BLdocu.sDocuRef4 = this.ucDocuProperties.sDocuRef4;
			BLdocu.sDocuRef5 = this.ucDocuProperties.sDocuRef5;
			BLdocu.sPCComment = this.ucDocuProperties.sComment;
			// isPrintLH is stored as the opposite of the posted flag from the properties panel.
			BLdocu.isPrintLH = !ucDocuProperties.bPosted;
			BLdocu.sPeppolData = ucPeppol1.GetXml();
				
			// The list is rebuilt from the grid. The new-entry row is skipped, and because it is
			// the last row, dr.Index stays equal to the list position.
			BLdocu.DtlList.Clear();
			foreach(DataGridViewRow dr in this.grdDetail.Rows)
			{
				if(dr.IsNewRow) continue;
				BLdocu.DtlList.Add(new PCBL.DtlBO());
				BLdocu.DtlList[dr.Index].sChartCode = JALRABEXCombobox.GetSelectedValueString((ccComboBoxCell)dr.Cells["DetailAccount"]);
				BLdocu.DtlList[dr.Index].dtPCDtlDate = JALRABEXConvert.ToDateTime(dr.Cells["DetailDate"].Value).ToString("yyyy-MM-dd");
				// Appending "" turns an empty cell (null) into an empty string.
				BLdocu.DtlList[dr.Index].sPCDtlInvoice = dr.Cells["DetailInvoice"].Value + "";
				BLdocu.DtlList[dr.Index].sPCDtlPermit = dr.Cells["DetailPermit"].Value + "";
				BLdocu.DtlList[dr.Index].sPCDtlDescription = dr.Cells["DetailDescription"].Value + "";
				BLdocu.DtlList[dr.Index].sJobCode = JALRABEXCombobox.GetSelectedValueString((ccComboBoxCell)dr.Cells["DetailJob"]);
				BLdocu.DtlList[dr.Index].sTaxCode = JALRABEXCombobox.GetSelectedValueString((ccComboBoxCell)dr.Cells["DetailTax"]);
				BLdocu.DtlList[dr.Index].nPCDtlTAmt = JALRABEXConvert.ToDecimal(dr.Cells["DetailTAmt"].Value);
				BLdocu.DtlList[dr.Index].nPCDtlTGst = JALRABEXConvert.ToDecimal(dr.Cells["DetailTGst"].Value);
				BLdocu.DtlList[dr.Index].nPCDtlTTotal = JALRABEXConvert.ToDecimal(dr.Cells["DetailTTotal"].Value);
				BLdocu.DtlList[dr.Index].nPCDtlAAmt = JALRABEXConvert.ToDecimal(dr.Cells["DetailAAmt"].Value);
				BLdocu.DtlList[dr.Index].nPCDtlAGst = JALRABEXConvert.ToDecimal(dr.Cells["DetailAGst"].Value);
				BLdocu.DtlList[dr.Index].nPCDtlATotal = JALRABEXConvert.ToDecimal(dr.Cells["DetailATotal"].Value);
				BLdocu.DtlList[dr.Index].nPCDtlLAmt = JALRABEXConvert.ToDecimal(dr.Cells["DetailLAmt"].Value);
				BLdocu.DtlList[dr.Index].nPCDtlLGst = JALRABEXConvert.ToDecimal(dr.Cells["DetailLGst"].Value);
				BLdocu.DtlList[dr.Index].nPCDtlLTotal = JALRABEXConvert.ToDecimal(dr.Cells["DetailLTotal"].Value);
				BLdocu.DtlList[dr.Index].sPCDtlCompany = dr.Cells["DetailCompany"].Value + "";
				BLdocu.DtlList[dr.Index].sPCDtlUEN = dr.Cells["DetailUEN"].Value + "";
				BLdocu.DtlList[dr.Index].sClaimId = dr.Cells["DetailClaimId"].Value + "";
			}
			
			BLdocu.dtLastUpdate_dt = JALRABEXDate.NowFormatted();
			BLdocu.sLastUpdate_id = CurrentAccess.sUserId;
		}
		
		/// <summary>
		/// The running-number name goes into the number box only while adding.
		/// </summary>
		protected override void changeRunNumName()
		{
			base.changeRunNumName();
			
			if(FormState == JALRABEXFormBase.FormStateEnum.Adding) this.txtNum.Text = RunName;
		}
		
		/// <summary>
		/// Clears the stored number, so the new voucher does not keep the previous one; the box
		/// shows RunName until tranInsert runs.
		/// </summary>
		protected override void ItemNew()
		{
			base.ItemNew();
			BLdocu.sPCNum = "";
			this.txtNum.Text = RunName;
			this.dtpDate.Focus();
		}
		
		/// <summary>
		/// Keeps the copied lines but resets the number, the date, posting state, audit info,
		/// attachments and the e-invoice UUID, so the copy saves as a separate document.
		/// </summary>
		protected override void ItemCopy()
		{
			base.ItemCopy();
			BLdocu.sPCNum = "";
			this.txtNum.Text = RunName;
			this.dtpDate.Value = JALRABEXDate.Now();
			this.ucDocuProperties.clearPost();
			ucDocuProperties.ucAuditInfo.fillInfo("", "", "", "");
			this.ucDocuProperties.ucAttachment.ShowAttachment("", true);
			ucPeppol1.ClearUUID();
			this.dtpDate.Focus();
		}

		/// <summary>
		/// Remembers the record so the list can return to it after editing.
		/// </summary>
		protected override void ItemEdit()
		{
			LastId = CurrentId;
			base.ItemEdit();
			this.dtpDate.Focus();
		}

		/// <summary>
		/// Cancels the voucher after the date-period check and a confirmation. tranCancel runs
		/// while the database token is held. On any exception the token is released, the connection
		/// is reset and the message is shown.
		/// </summary>
		protected override void ItemDelete()
		{
			try
			{
				BLdocu.LoadByPK(CurrentId);
				if(JALRABEXUtility.validateDatePeriod("PC", BLdocu.sPCNum, BLdocu.dtPCDate, BLdocu.dtPostDate, false) == false) return;
				
				if(JALRABEXMessageBox.MsgboxYesNo2("Cancel this " + DisplayString + "?", "CANCEL"))
				{
					JALRABEXDataBaseToken.getDataBaseToken();

					BLdocu.tranCancel();
					
					JALRABEXDataBaseToken.releaseDataBaseToken();
					// LastId points the refreshed list at the cancelled record.
					LastId = BLdocu.iPC_id;
					base.ItemDelete();
				}
			}
			catch (Exception ex)
			{
				JALRABEXDataBaseToken.releaseDataBaseToken();
				BLdocu.resetConnection();
				
				// Display error message
				JALRABEXUtility.ShowMessage(ex.Message, "ItemDelete()");
			}
		}
		
		/// <summary>
		/// Restores a cancelled voucher after confirmation. It finishes through base.ItemDelete,
		/// the same ending as ItemDelete, with the same token handling and error path.
		/// </summary>
		protected override void ItemUnVoid()
		{
			try
			{
				if(JALRABEXMessageBox.MsgboxYesNo("Un-Void this " + DisplayString + "?", "CANCEL"))
				{
					JALRABEXDataBaseToken.getDataBaseToken();

					BLdocu.LoadByPK(CurrentId);
					BLdocu.tranUnVoid();
					
					JALRABEXDataBaseToken.releaseDataBaseToken();
					LastId = BLdocu.iPC_id;
					base.ItemDelete();
				}
			}
			catch (Exception ex)
			{
				JALRABEXDataBaseToken.releaseDataBaseToken();
				BLdocu.resetConnection();
				
				// Display error message
				JALRABEXUtility.ShowMessage(ex.Message, "ItemUnVoid()");
			}
		}
		
		/// <summary>
		/// Saves a new voucher. tranInsert gives it its number, and the attachments are then stored
		/// under that number.
		/// </summary>
		protected override bool ItemInsert()
		{
			try
			{
				if(JALRABEXUtility.validateDatePeriod(BLdocu.dtPCDate, false) == false) return false;
				
				JALRABEXDataBaseToken.getDataBaseToken();
				
				BLdocu.tranInsert(this.RunName);
				ucDocuProperties.ucAttachment.UpdateAttachmentDatabase(BLdocu.sPCNum);
				
				JALRABEXDataBaseToken.releaseDataBaseToken();

				LastId = BLdocu.iPC_id;
				
				// A C5 log entry is written only when the company is C5-ready and isPrintLH is
				// false.
				if(CurrentAccess.isC5Ready == true && BLdocu.isPrintLH != true)
					JALRABEXUtility.insertC5Log("PC", BLdocu.sPCNum, "INSERT");
				
				return base.ItemInsert();
			}
			catch (Exception ex)
			{
				JALRABEXDataBaseToken.releaseDataBaseToken();
				BLdocu.resetConnection();
				
				// Display error message
				JALRABEXUtility.ShowMessage(ex.Message, "ItemInsert()");
				return false;
			}
		}
		
		/// <summary>
		/// Saves changes. The stored record is loaded first so the date check can compare the old
		/// document date and post date with the new date.
		/// </summary>
		protected override bool ItemUpdate()
		{
			try
			{
				PC doOld = new PC(CurrentAccess.cnPublic);
				doOld.LoadByPK(BLdocu.iPC_id);
				if(JALRABEXUtility.validateDatePeriod("PC", BLdocu.sPCNum, BLdocu.dtPCDate, doOld.dtPCDate, doOld.dtPostDate, false) == false) return false;
				
				JALRABEXDataBaseToken.getDataBaseToken();

				BLdocu.tranUpdate();
				ucDocuProperties.ucAttachment.UpdateAttachmentDatabase(BLdocu.sPCNum);
				
				JALRABEXDataBaseToken.releaseDataBaseToken();
				LastId = CurrentId;
				
				if(CurrentAccess.isC5Ready == true && BLdocu.isPrintLH != true)
					JALRABEXUtility.insertC5Log("PC", BLdocu.sPCNum, "UPDATE");
				
				return base.ItemUpdate();
			}
			catch (Exception ex)
			{
				JALRABEXDataBaseToken.releaseDataBaseToken();
				BLdocu.resetConnection();
				
				// Display error message
				JALRABEXUtility.ShowMessage(ex.Message, "ItemUpdate()");

				// Reload the record if concurrency occured
				if(ex.Message.Contains("[cx001]") == true) FormShow(JALRABEXFormBase.FormShowTypeEnum.Normal);
				
				return false;
			}
		}
		
		/// <summary>
		/// Reads the stored record rather than the form, and refuses to print while isPrintLH is
		/// true.
		/// </summary>
		protected override void DocuPrint()
		{
			PC doOld = new PC(CurrentAccess.cnPublic);
			doOld.LoadByPK(CurrentId);
			
			if(doOld.isPrintLH)
			{
				JALRABEXMessageBox.Show("Unable to print document. Transaction has not been posted.", "Print");
				return;
			}
			
			base.DocuPrint();
		}
		
		/// <summary>
		/// Sends the current voucher as a purchase invoice. It refuses while isPrintLH is true,
		/// checks the lines' tax codes, writes the XML file and posts it.
		/// </summary>
		protected override void SendC5()
		{
			BLdocu.LoadByPK(CurrentId);
			
			if(BLdocu.isPrintLH)
			{
				JALRABEXMessageBox.Show("Unable to send transaction that has yet to post", "GST InvoiceNow Send");
				return;
			}
				
			List<string> slTax = new List<string>();
			foreach(PCDtl dl in BLdocu.DtlList)
				slTax.Add(dl.sTaxCode);
				
			if(!JALRABEXUtility.ValidateGST(false, "", CurrentAccess.sCompanyRegNum, JALRABEXConvert.ToDateTime(BLdocu.dtPCDate), slTax.ToArray()))
				return;
			
			// The UUID comes from the stored e-invoice data, so the file and the sent record carry
			// the same id.
			string uuid = JALRABEXUtility.getDocumentUUID(BLdocu.sPeppolData);
			
			// The output file is deleted first, so a failed build cannot leave an earlier file to
			// be sent.
			JALRABEXUtility.DeleteFile(CurrentAccess.sPeppolInvoice);
			
			if(!CreatePeppolXml(true, uuid)) return;
			
			JALRABEXPeppolSetting Setting = new JALRABEXPeppolSetting();
			Setting.Load();
			
			NorsaVexDatapost api = new NorsaVexDatapost(Setting.ApiKey, Setting.ApiSecret);
			
			string status = api.SentDocument(NorsaVexDatapostDocumentType.peppolpurchaseinvoice, uuid, CurrentAccess.sPeppolInvoice);
			// The status is saved with the current UTC time plus eight hours, formatted as
			// year-month-day hours:minutes:seconds.
			JALRABEXPeppolDocu.SaveStatus("PC", BLdocu.sPCNum, "Invoice", uuid, DateTime.UtcNow.AddHours(8).ToString("yyyy-MM-dd HH:mm:ss"), status);
			
			JALRABEXUtility.insertC5Log("PC", BLdocu.sPCNum, status);
			
			JALRABEXMessageBox.Show("Petty Cash Sent", "GST InvoiceNow");
		}
		/// <summary>
		/// Builds the e-invoice XML at the shared output path from the stored header and lines, not
		/// from the form. It returns false after showing a message when a required value is missing
		/// or generation fails.
		/// </summary>
		private bool CreatePeppolXml(bool isC5, string uuid)
		{
			PC doPC = new PC(CurrentAccess.cnPublic);
			doPC.LoadByPK(CurrentId);
				
			//read from database
			List<PCDtl> dtls = new List<PCDtl>();
			PCDtl doDtl = new PCDtl(CurrentAccess.cnPublic);
			doDtl.sPCNum = doPC.sPCNum;
			doDtl.sCompanyCode = doPC.sCompanyCode;
			doDtl.WhereFilter = PCDtlDC.WhereFilters.FK_jalrabexPCDtl_jalrabexPC;
			doDtl.OrderByFilter = PCDtlDC.OrderByFilters.ISCDOrderByCustom;
			doDtl.VALNOLIAOrderByCustom = "iPCDtl_id";
			doDtl.Open(false);
			// doDtl is a single object refilled by each Read. Each row's writable properties and
			// public fields are copied into a new PCDtl, so every list entry keeps its own row's
			// values.
			while(doDtl.Read())
			{
				//read obj from db
				PCDtl dl = new PCDtl();
				Type t = typeof(PCDtl);
				foreach(PropertyInfo p in t.GetProperties())
				{
					if(p.CanWrite)
					{
						PropertyInfo nfo = t.GetProperty(p.Name);
						nfo.SetValue(dl, p.GetValue(doDtl, null), null);
					}
				}
				foreach(FieldInfo f in t.GetFields())
				{
					FieldInfo nFie =t.GetField(f.Name);
					nFie.SetValue(dl, f.GetValue(doDtl));
				}
					
				dtls.Add(dl);
			}
				
			Company doCom = new Company(CurrentAccess.cnPublic);
			doCom.sCompanyCode = CurrentAccess.sCompanyCode;
			doCom.WhereFilter = CompanyDC.WhereFilters.sCompanyCode;
			doCom.Open(false);
			// Only the first matching company row is read.
			doCom.Read();
					
			string sXml = "";
			string eas = "";
			try
			{
				JALRABEXPeppolSetting epSetting = new JALRABEXPeppolSetting();
				epSetting.Load();
				eas = epSetting.PeppolId;
				// A blank id, or any exception while loading the settings, stops the build.
				if(eas == "")
				{
					JALRABEXMessageBox.Show("Unable to create file. Company is not or has yet to check for PEPPOL ready.", "PEPPOL File - Create");
					return false;
				}
			}
			catch
			{
				JALRABEXMessageBox.Show("Unable to create file. Company is not or has yet to check for PEPPOL ready.", "PEPPOL File - Create");
				return false;
			}
			
			// A GST-registered company must have a GST number.
			if(CurrentAccess.isCompanyGstRegistered)
			{
				if(doCom.sCompanyGstNum == "")
				{
					JALRABEXMessageBox.Show("Unable to create file. Company does not have GST Registration Number.");
					return false;
				}
			}
			
			if(doPC.sPCNum == "")
			{
				JALRABEXMessageBox.Show("Unable to create file. Invoice Reference cannot be blank.");
				return false;
			}
			JALRABEXPintC5_PettyCash pc = new JALRABEXPintC5_PettyCash(doCom);
			
			try
			{
				// Any exception from the XML writer becomes a message and a false result.
				pc.CreateXML(CurrentAccess.sPeppolInvoice, doPC, dtls, sXml, eas, uuid);
			}
			catch
			{
				JALRABEXMessageBox.Show("Unable to generate file", "Generate PEPPOL File");
				return false;
			}
			return true;
		}
		
		/// <summary>
		/// Marks the form as changed for user edits, but not while the form is filling itself.
		/// </summary>
		private void grdDetail_CellValueChanged(object sender, DataGridViewCellEventArgs e)
		{
			if(this.FormDisplay == JALRABEXFormBase.FormDisplayEnum.Yes) return;
			this.FormValueChange = JALRABEXFormBase.FormValueChangeEnum.Yes;
		}
		
		/// <summary>
		/// Recalculates one line after the user finishes editing a cell. It does nothing unless a
		/// value actually changed.
		/// </summary>
		private void grdDetail_CellEndEdit(object sender, DataGridViewCellEventArgs e)
		{
			if(this.FormDisplay == JALRABEXFormBase.FormDisplayEnum.Yes) return;
			if(this.FormValueChange == JALRABEXFormBase.FormValueChangeEnum.No) return;
			
			if(grdDetail.Rows[e.RowIndex].IsNewRow)
			{
				// Marks the new-entry row's cell dirty, so the grid commits that row as a real
				// line.
				grdDetail.NotifyCurrentCellDirty(true);
			}
			
			string sCurrency = JALRABEXCombobox.GetSelectedValueString(cboCurrency);
			decimal nExchange = JALRABEXConvert.ToDecimal(this.txtExchange.Text);
			
			string sColumnName = grdDetail.Columns[e.ColumnIndex].Name;
			DataGridViewRow dr = grdDetail.Rows[e.RowIndex];
			
			// Set to Yes so the cell writes made by the calculations below do not re-enter the
			// change handlers; both flags are reset at the end.
			this.FormDisplay = JALRABEXFormBase.FormDisplayEnum.Yes;
			
			switch(sColumnName)
			{
				// Choosing an account looks up its default tax code. A non-blank code is applied,
				// the whole line is recalculated and the tax cell is locked. No row or a blank
				// code unlocks the tax cell.
				case "DetailAccount":
					string tax_account = JALRABEXCombobox.GetSelectedValueString((ccComboBoxCell)dr.Cells["DetailAccount"]);
   					string sql = "SELECT TOP 1 [sTaxCode] FROM [jalrabexTaxChart] WHERE sCompanyCode = '" + sqlEscape(CurrentAccess.sCompanyCode) +"' AND sChartCode = '" + sqlEscape(tax_account)+"'";
   					System.Data.DataTable dt = JALRABEXUtility.getDataTable(sql);
   					if(dt.Rows.Count != 0)
					{
						if(dt.Rows[0][0].ToString() != "")
						{
							JALRABEXCombobox.SetSelectedValue((ccComboBoxCell)dr.Cells["DetailTax"], dt.Rows[0][0].ToString());
							JALRABEXUtility.calculateDetail2T(dr, sCurrency);
							JALRABEXUtility.calculateDetail2A(dr, sCurrency, nExchange, this.dtpDate.Value);
							JALRABEXUtility.calculateDetailL(dr, sCurrency, this.dtpDate.Value);
							JALRABEXUtility.setGrdCellReadOnly(dr.Cells["DetailTax"], true);
						}
						else JALRABEXUtility.setGrdCellReadOnly(dr.Cells["DetailTax"], false);
					}
					else JALRABEXUtility.setGrdCellReadOnly(dr.Cells["DetailTax"], false);
					break;
				// An amount or tax change recalculates the document figures, then the accounting
				// figures at the current exchange rate and date, then the local figures.
				case "DetailTAmt":
					JALRABEXUtility.calculateDetailT(dr, sCurrency);
					JALRABEXUtility.calculateDetailA(dr, sCurrency, nExchange, this.dtpDate.Value);
					JALRABEXUtility.calculateDetailL(dr, sCurrency, this.dtpDate.Value);
					break;
				case "DetailTax":
					JALRABEXUtility.calculateDetailT(dr, sCurrency);
					JALRABEXUtility.calculateDetailA(dr, sCurrency, nExchange, this.dtpDate.Value);
					JALRABEXUtility.calculateDetailL(dr, sCurrency, this.dtpDate.Value);
					break;
				// A GST entered by hand is kept, and the totals and the A and L sets are
				// recalculated from it.
				case "DetailTGst":
					JALRABEXUtility.calculateDetailTGst(dr, sCurrency);
					JALRABEXUtility.calculateDetailA(dr, sCurrency, nExchange, this.dtpDate.Value);
					JALRABEXUtility.calculateDetailL(dr, sCurrency, this.dtpDate.Value);
					break;
				// An accounting figure entered by hand recalculates the accounting set and then
				// the local set, without touching the document set.
				case "DetailAAmt":
					JALRABEXUtility.calculateDetailAManual(dr);
					JALRABEXUtility.calculateDetailL(dr, sCurrency, this.dtpDate.Value);
					break;
				case "DetailAGst":
					JALRABEXUtility.calculateDetailAManual(dr);
					JALRABEXUtility.calculateDetailL(dr, sCurrency, this.dtpDate.Value);
					break;
				// A local figure entered by hand is formatted to the GST currency, then the local
				// set is recalculated and the accounting set worked back from it.
				case "DetailLAmt":
				case "DetailLGst":
					JALRABEXUtility.formatDetailCell(dr.Cells[sColumnName], CurrentAccess.sCompanyGstCurrency);
					JALRABEXUtility.calculateDetailLManual(dr);
					JALRABEXUtility.calculateDetailABack(dr);
					break;
				default:
					break;
			}
			// After any column change, each GST cell's read-only state follows the line's tax
			// code.
			JALRABEXUtility.setGrdTaxCellReadOnly(dr.Cells["DetailTax"], dr.Cells["DetailTGst"]);
			JALRABEXUtility.setGrdTaxCellReadOnly(dr.Cells["DetailTax"], dr.Cells["DetailAGst"]);
			JALRABEXUtility.setGrdTaxCellReadOnly(dr.Cells["DetailTax"], dr.Cells["DetailLGst"]);
			CalculateTotal();
			
			FormValueChange = JALRABEXFormBase.FormValueChangeEnum.No;
			FormDisplay = JALRABEXFormBase.FormDisplayEnum.No;
		}
		
		/// <summary>
		/// A new line takes the tax code of the line above it. For example, with the current row at
		/// index 3, row 3 gets row 2's tax. The first row copies nothing.
		/// </summary>
		private void grdDetail_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
		{
			if(this.FormDisplay == JALRABEXFormBase.FormDisplayEnum.Yes) return;
			
			int iRow = 0;
			if(this.grdDetail.CurrentRow == null) iRow = e.RowIndex; else iRow = this.grdDetail.CurrentRow.Index;
			if(iRow > 0) JALRABEXUtility.CopyGrdCell(this.grdDetail.Rows[iRow], this.grdDetail.Rows[iRow - 1], new string[]{"DetailTax"});

			// The tax cell found through iRow decides the read-only state of the added row's GST
			// cells.
			JALRABEXUtility.setGrdTaxCellReadOnly(this.grdDetail.Rows[iRow].Cells["DetailTax"], grdDetail.Rows[e.RowIndex].Cells["DetailTGst"]);
			JALRABEXUtility.setGrdTaxCellReadOnly(this.grdDetail.Rows[iRow].Cells["DetailTax"], grdDetail.Rows[e.RowIndex].Cells["DetailAGst"]);
			JALRABEXUtility.setGrdTaxCellReadOnly(this.grdDetail.Rows[iRow].Cells["DetailTax"], grdDetail.Rows[e.RowIndex].Cells["DetailLGst"]);
		}
		
		/// <summary>
		/// Keeps the footer total in step when lines are deleted.
		/// </summary>
		private void grdDetail_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
		{
			CalculateTotal();
		}
		#region "IFGridControl Member Methods"
			/// <summary>
			/// Toolbar commands go to the grid's own row helpers. The update methods do nothing on
			/// this form.
			/// </summary>
			public void GridInsertLine()
			{
				this.grdDetail.InsertLine();
			}
		
			public void GridDeleteLine()
			{
				this.grdDetail.DeleteLine();
			}
		
			public void updateGrid()
			{
			}
		
			public void updateGridItem()
			{
			}
		
			public void updateGridPrice()
			{
			}
		
			public void moveUpGridRow()
			{
				this.grdDetail.moveRowUp();
			}
		
			public void moveDownGridRow()
			{
				this.grdDetail.moveRowDown();
			}
		#endregion
		/// <summary>
		/// Adds DetailTTotal over every row except the last, the new-entry row, then rounds to the
		/// currency's decimal places. For example, lines of 10.50 and 4.25 show 14.75.
		/// </summary>
		private void CalculateTotal()
		{
			string sCurrencyCode = JALRABEXCombobox.GetSelectedValueString(cboCurrency);
			int iDecimal = JALRABEXUtility.getDecimalPlace(sCurrencyCode);
			string sCurrencyFormat = JALRABEXUtility.getDecimalFormat(sCurrencyCode);

			decimal nTotal = 0;
			foreach(DataGridViewRow dr in grdDetail.Rows)
			{
				if(dr.Index >= grdDetail.RowCount - 1) continue;
				nTotal += JALRABEXConvert.ToDecimal(dr.Cells["DetailTTotal"].Value);
			}
			this.txtTotal.Text = JALRABEXMath.Round(nTotal, iDecimal).ToString(sCurrencyFormat);
		}
		
		/// <summary>
		/// The exchange box is enabled or disabled before the display check, so its state is right
		/// even while a record is being filled in.
		/// </summary>
		private void cboCurrency_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			string sCode = JALRABEXCombobox.GetSelectedValueString(cboCurrency);
			if(sCode == CurrentAccess.sCompanyCurrency) this.txtExchange.Enabled = false;
			else this.txtExchange.Enabled = true;

			if(FormDisplay == JALRABEXFormBase.FormDisplayEnum.Yes) return;
			if(this.cboCurrency.SelectedIndex == -1) return;
			
			// A user's currency change loads that currency's rate for the voucher date and
			// recalculates the lines.
			this.txtExchange.Text = JALRABEXUtility.getExchangeRate(sCode, dtpDate.Value).ToString("#,##0.######");
			
			recalcualteDetail();
		}
		
		/// <summary>
		/// The selected terms value replaces the whole remark text.
		/// </summary>
		private void cboTerms_SelectedIndexChanged(object sender, EventArgs e)
		{
			this.txtRemark.Text = JALRABEXCombobox.GetSelectedValueString(cboTerms);
		}
		
		/// <summary>
		/// Remembers the rate on entry so Leave can tell whether it changed.
		/// </summary>
		private void txtExchange_Enter(object sender, System.EventArgs e)
		{
			txtExchange.Tag = txtExchange.Text;
		}
		
		private void txtExchange_Leave(object sender, System.EventArgs e)
		{
			decimal nTagAmount = JALRABEXConvert.ToDecimal(txtExchange.Tag.ToString());
			decimal nEnteredAmount = JALRABEXConvert.ToDecimal(txtExchange.Text.ToString());
			
			// Values are compared as numbers, so changing 1.35 to 1.350 does not recalculate.
			if(nTagAmount == nEnteredAmount) return;
			
			recalcualteDetail();
		}
		
		/// <summary>
		/// Recalculates only the accounting figures of each real line from the new rate, then the
		/// footer total.
		/// </summary>
		private void recalcualteDetail()
		{
			string sCurrency = JALRABEXCombobox.GetSelectedValueString(cboCurrency);
			decimal nExchange = JALRABEXConvert.ToDecimal(this.txtExchange.Text);
			foreach(DataGridViewRow dr in grdDetail.Rows)
			{
				if(dr.Index >= grdDetail.RowCount - 1) continue;
				JALRABEXUtility.calculateDetailA(dr, sCurrency, nExchange, this.dtpDate.Value);
			}
			CalculateTotal();
		}
		
		/// <summary>
		/// Sets the currency from the mode's bank chart account, the same way FormClear does,
		/// falling back to the company currency.
		/// </summary>
		private void cboMode_SelectedIndexChanged(object sender, EventArgs e)
		{
			string sCurrencyCode = CurrentAccess.sCompanyCurrency;
			
			if(this.cboMode.SelectedIndex != -1)
			{
				string sMode = JALRABEXCombobox.GetSelectedValueString(cboMode);

				try
				{
					DataRow drMode = CurrentAccess.buffer.bfMode.getRowByPK(sMode);
					string sChart = drMode["sChartBank"].ToString();
					
					DataRow drChart = CurrentAccess.buffer.bfChart.getRowByPK(sChart);
					if(drChart["sCurrencyCode"].ToString() != "") sCurrencyCode = drChart["sCurrencyCode"].ToString();		
				}
				catch{}				
			}
			
			JALRABEXCombobox.SetSelectedValue(cboCurrency, sCurrencyCode);
		}
		/// <summary>
		/// Opens the GL report for this voucher's number.
		/// </summary>
		protected override void OpenGLReport()
		{
			OpenGLReport(BLdocu.sPCNum);
		}

		/// <summary>
		/// Releases the designer components, then lets the base form dispose.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (this.components != null))
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds and lays out the controls and wires up their events. The grid starts read-only,
		/// the number box and currency list start locked, and the A, L and document-total columns
		/// are hidden.
		/// </summary>
		private void InitializeComponent()
		{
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
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
			this.reportViewer = new JALRABEX.Utility.ccReportViewer();
			this.tabDocu = new JALRABEX.Utility.ccTabControl();
			this.pgDetails = new System.Windows.Forms.TabPage();
			this.ucGridCtrl = new JALRABEX.Utility.ucGridControl();
			this.txtBP = new JALRABEX.Utility.ccTextBox();
			this.cboTerms = new JALRABEX.Utility.ccComboBox();
			this.dtpDate = new JALRABEX.Utility.ccDateTimePicker();
			this.lblRef = new System.Windows.Forms.Label();
			this.cboMode = new JALRABEX.Utility.ccComboBox();
			this.txtRef = new JALRABEX.Utility.ccTextBox();
			this.lblTotal = new System.Windows.Forms.Label();
			this.lblMode = new System.Windows.Forms.Label();
			this.lblDate = new System.Windows.Forms.Label();
			this.txtTotal = new JALRABEX.Utility.ccTextBox();
			this.cboCurrency = new JALRABEX.Utility.ccComboBox();
			this.txtNum = new JALRABEX.Utility.ccTextBox();
			this.lblRemark = new System.Windows.Forms.Label();
			this.lblExchange = new System.Windows.Forms.Label();
			this.txtRemark = new JALRABEX.Utility.ccTextBox();
			this.lblVendor = new System.Windows.Forms.Label();
			this.grdDetail = new JALRABEX.Utility.ccDataGridView();
			this.DetailAccount = new JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxColumn();
			this.DetailCompany = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.DetailUEN = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.DetailDate = new JALRABEX.Utility.DataGridViewCustomColumn.ccDateTimePickerColumn();
			this.DetailInvoice = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.DetailPermit = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.DetailDescription = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.DetailJob = new JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxColumn();
			this.DetailTAmt = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.DetailTax = new JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxColumn();
			this.DetailTGst = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.DetailTTotal = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.DetailAAmt = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.DetailAGst = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.DetailATotal = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.DetailLAmt = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.DetailLGst = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.DetailLTotal = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.DetailClaimId = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.txtExchange = new JALRABEX.Utility.ccTextBox();
			this.lblCurrency = new System.Windows.Forms.Label();
			this.lblNum = new System.Windows.Forms.Label();
			this.pgProperties = new System.Windows.Forms.TabPage();
			this.ucPeppol1 = new ucPeppol();
			this.ucDocuProperties = new JALRABEX.Utility.ucDocuProperties();
			this.tpgDetail.SuspendLayout();
			this.tabDocu.SuspendLayout();
			this.pgDetails.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.grdDetail)).BeginInit();
			this.pgProperties.SuspendLayout();
			this.SuspendLayout();
			// 
			// reportViewer
			// 
			this.reportViewer.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
			this.reportViewer.IsAllowExportExcel = true;
			this.reportViewer.LocalReport.EnableExternalImages = true;
			this.reportViewer.Location = new System.Drawing.Point(0, 0);
			this.reportViewer.Name = "reportViewer";
			this.reportViewer.ShowBackButton = false;
			this.reportViewer.ShowContextMenu = false;
			this.reportViewer.ShowCredentialPrompts = false;
			this.reportViewer.ShowDocumentMapButton = false;
			this.reportViewer.ShowFindControls = false;
			this.reportViewer.ShowParameterPrompts = false;
			this.reportViewer.ShowPromptAreaButton = false;
			this.reportViewer.ShowRefreshButton = false;
			this.reportViewer.ShowStopButton = false;
			this.reportViewer.Size = new System.Drawing.Size(456, 573);
			this.reportViewer.TabIndex = 0;
			this.reportViewer.Visible = false;
			// 
			// tpgDetail
			// 
			this.tpgDetail.Controls.Add(this.tabDocu);
			this.tpgDetail.Controls.SetChildIndex(this.tabDocu, 0);
			// 
			// tabDocu
			// 
			this.tabDocu.Alignment = System.Windows.Forms.TabAlignment.Right;
			this.tabDocu.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
			this.tabDocu.Controls.Add(this.pgDetails);
			this.tabDocu.Controls.Add(this.pgProperties);
			this.tabDocu.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.tabDocu.Location = new System.Drawing.Point(3, 3);
			this.tabDocu.Multiline = true;
			this.tabDocu.Name = "tabDocu";
			this.tabDocu.SelectedIndex = 0;
			this.tabDocu.Size = new System.Drawing.Size(977, 570);
			this.tabDocu.TabIndex = 0;
			// 
			// pgDetails
			// 
			this.pgDetails.Controls.Add(this.ucGridCtrl);
			this.pgDetails.Controls.Add(this.txtBP);
			this.pgDetails.Controls.Add(this.cboTerms);
			this.pgDetails.Controls.Add(this.dtpDate);
			this.pgDetails.Controls.Add(this.lblRef);
			this.pgDetails.Controls.Add(this.cboMode);
			this.pgDetails.Controls.Add(this.txtRef);
			this.pgDetails.Controls.Add(this.lblTotal);
			this.pgDetails.Controls.Add(this.lblMode);
			this.pgDetails.Controls.Add(this.lblDate);
			this.pgDetails.Controls.Add(this.txtTotal);
			this.pgDetails.Controls.Add(this.cboCurrency);
			this.pgDetails.Controls.Add(this.txtNum);
			this.pgDetails.Controls.Add(this.lblRemark);
			this.pgDetails.Controls.Add(this.lblExchange);
			this.pgDetails.Controls.Add(this.txtRemark);
			this.pgDetails.Controls.Add(this.lblVendor);
			this.pgDetails.Controls.Add(this.grdDetail);
			this.pgDetails.Controls.Add(this.txtExchange);
			this.pgDetails.Controls.Add(this.lblCurrency);
			this.pgDetails.Controls.Add(this.lblNum);
			this.pgDetails.Location = new System.Drawing.Point(4, 4);
			this.pgDetails.Name = "pgDetails";
			this.pgDetails.Padding = new System.Windows.Forms.Padding(3);
			this.pgDetails.Size = new System.Drawing.Size(949, 562);
			this.pgDetails.TabIndex = 0;
			this.pgDetails.Text = "Details";
			this.pgDetails.UseVisualStyleBackColor = true;
			// 
			// ucGridCtrl
			// 
			this.ucGridCtrl.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left));
			this.ucGridCtrl.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.ucGridCtrl.Location = new System.Drawing.Point(2, 200);
			this.ucGridCtrl.Name = "ucGridCtrl";
			this.ucGridCtrl.Size = new System.Drawing.Size(27, 222);
			this.ucGridCtrl.TabIndex = 28;
			// 
			// txtBP
			// 
			this.txtBP.AcceptsReturn = true;
			this.txtBP.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.txtBP.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
			this.txtBP.Font = new System.Drawing.Font("Tahoma", 12F);
			this.txtBP.Location = new System.Drawing.Point(100, 48);
			this.txtBP.Name = "txtBP";
			this.txtBP.Size = new System.Drawing.Size(450, 27);
			this.txtBP.TabIndex = 2;
			this.txtBP.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Normal;
			this.txtBP.TextForeColor = System.Drawing.Color.Empty;
			this.txtBP.WaterMarkForeColor = System.Drawing.Color.LightGray;
			this.txtBP.WaterMarkText = "";
			// 
			// cboTerms
			// 
			this.cboTerms.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.cboTerms.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.cboTerms.FormattingEnabled = true;
			this.cboTerms.Location = new System.Drawing.Point(260, 430);
			this.cboTerms.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.cboTerms.Name = "cboTerms";
			this.cboTerms.Size = new System.Drawing.Size(150, 27);
			this.cboTerms.TabIndex = 8;
			this.cboTerms.SelectedIndexChanged += new System.EventHandler(this.cboTerms_SelectedIndexChanged);
			// 
			// dtpDate
			// 
			this.dtpDate.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.dtpDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.dtpDate.Location = new System.Drawing.Point(100, 13);
			this.dtpDate.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.dtpDate.Name = "dtpDate";
			this.dtpDate.Size = new System.Drawing.Size(125, 27);
			this.dtpDate.TabIndex = 0;
			this.dtpDate.Value = new System.DateTime(2000, 1, 1, 0, 0, 0, 0);
			// 
			// lblRef
			// 
			this.lblRef.AutoSize = true;
			this.lblRef.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.lblRef.Location = new System.Drawing.Point(590, 57);
			this.lblRef.Name = "lblRef";
			this.lblRef.Size = new System.Drawing.Size(66, 16);
			this.lblRef.TabIndex = 16;
			this.lblRef.Text = "Reference";
			// 
			// cboMode
			// 
			this.cboMode.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.cboMode.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.cboMode.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.cboMode.FormattingEnabled = true;
			this.cboMode.Location = new System.Drawing.Point(100, 83);
			this.cboMode.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.cboMode.Name = "cboMode";
			this.cboMode.Size = new System.Drawing.Size(450, 27);
			this.cboMode.TabIndex = 3;
			this.cboMode.SelectedIndexChanged += new System.EventHandler(this.cboMode_SelectedIndexChanged);
			// 
			// txtRef
			// 
			this.txtRef.AcceptsTab = true;
			this.txtRef.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.txtRef.Location = new System.Drawing.Point(690, 48);
			this.txtRef.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.txtRef.MaxLength = 50;
			this.txtRef.Name = "txtRef";
			this.txtRef.Size = new System.Drawing.Size(210, 27);
			this.txtRef.TabIndex = 4;
			this.txtRef.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Normal;
			this.txtRef.TextForeColor = System.Drawing.Color.Empty;
			this.txtRef.WaterMarkForeColor = System.Drawing.Color.LightGray;
			this.txtRef.WaterMarkText = "";
			// 
			// lblTotal
			// 
			this.lblTotal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.lblTotal.AutoSize = true;
			this.lblTotal.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.lblTotal.Location = new System.Drawing.Point(709, 433);
			this.lblTotal.Name = "lblTotal";
			this.lblTotal.Size = new System.Drawing.Size(37, 16);
			this.lblTotal.TabIndex = 20;
			this.lblTotal.Text = "Total";
			// 
			// lblMode
			// 
			this.lblMode.AutoSize = true;
			this.lblMode.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.lblMode.Location = new System.Drawing.Point(10, 92);
			this.lblMode.Name = "lblMode";
			this.lblMode.Size = new System.Drawing.Size(39, 16);
			this.lblMode.TabIndex = 15;
			this.lblMode.Text = "Mode";
			// 
			// lblDate
			// 
			this.lblDate.AutoSize = true;
			this.lblDate.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.lblDate.Location = new System.Drawing.Point(10, 22);
			this.lblDate.Name = "lblDate";
			this.lblDate.Size = new System.Drawing.Size(34, 16);
			this.lblDate.TabIndex = 12;
			this.lblDate.Text = "Date";
			// 
			// txtTotal
			// 
			this.txtTotal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.txtTotal.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.txtTotal.Location = new System.Drawing.Point(752, 427);
			this.txtTotal.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.txtTotal.MaxLength = 20;
			this.txtTotal.Name = "txtTotal";
			this.txtTotal.ReadOnly = true;
			this.txtTotal.Size = new System.Drawing.Size(180, 27);
			this.txtTotal.TabIndex = 21;
			this.txtTotal.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Normal;
			this.txtTotal.TextForeColor = System.Drawing.Color.Empty;
			this.txtTotal.WaterMarkForeColor = System.Drawing.Color.LightGray;
			this.txtTotal.WaterMarkText = "";
			// 
			// cboCurrency
			// 
			this.cboCurrency.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.cboCurrency.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.cboCurrency.Enabled = false;
			this.cboCurrency.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.cboCurrency.FormattingEnabled = true;
			this.cboCurrency.Location = new System.Drawing.Point(100, 116);
			this.cboCurrency.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.cboCurrency.Name = "cboCurrency";
			this.cboCurrency.Size = new System.Drawing.Size(65, 27);
			this.cboCurrency.TabIndex = 5;
			this.cboCurrency.SelectedIndexChanged += new System.EventHandler(this.cboCurrency_SelectedIndexChanged);
			// 
			// txtNum
			// 
			this.txtNum.AcceptsReturn = true;
			this.txtNum.AcceptsTab = true;
			this.txtNum.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.txtNum.Location = new System.Drawing.Point(690, 13);
			this.txtNum.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.txtNum.MaxLength = 20;
			this.txtNum.Name = "txtNum";
			this.txtNum.ReadOnly = true;
			this.txtNum.Size = new System.Drawing.Size(210, 27);
			this.txtNum.TabIndex = 1;
			this.txtNum.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Normal;
			this.txtNum.TextForeColor = System.Drawing.Color.Empty;
			this.txtNum.WaterMarkForeColor = System.Drawing.Color.LightGray;
			this.txtNum.WaterMarkText = "";
			// 
			// lblRemark
			// 
			this.lblRemark.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.lblRemark.AutoSize = true;
			this.lblRemark.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.lblRemark.Location = new System.Drawing.Point(7, 433);
			this.lblRemark.Name = "lblRemark";
			this.lblRemark.Size = new System.Drawing.Size(52, 16);
			this.lblRemark.TabIndex = 19;
			this.lblRemark.Text = "Remark";
			// 
			// lblExchange
			// 
			this.lblExchange.AutoSize = true;
			this.lblExchange.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.lblExchange.Location = new System.Drawing.Point(168, 125);
			this.lblExchange.Name = "lblExchange";
			this.lblExchange.Size = new System.Drawing.Size(68, 16);
			this.lblExchange.TabIndex = 18;
			this.lblExchange.Text = "Exch. Rate";
			// 
			// txtRemark
			// 
			this.txtRemark.AcceptsReturn = true;
			this.txtRemark.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.txtRemark.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.txtRemark.Location = new System.Drawing.Point(10, 458);
			this.txtRemark.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.txtRemark.MaxLength = 4000;
			this.txtRemark.Multiline = true;
			this.txtRemark.Name = "txtRemark";
			this.txtRemark.Size = new System.Drawing.Size(400, 95);
			this.txtRemark.TabIndex = 9;
			this.txtRemark.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Normal;
			this.txtRemark.TextForeColor = System.Drawing.Color.Empty;
			this.txtRemark.WaterMarkForeColor = System.Drawing.Color.LightGray;
			this.txtRemark.WaterMarkText = "";
			// 
			// lblVendor
			// 
			this.lblVendor.AutoSize = true;
			this.lblVendor.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.lblVendor.Location = new System.Drawing.Point(10, 57);
			this.lblVendor.Name = "lblVendor";
			this.lblVendor.Size = new System.Drawing.Size(42, 16);
			this.lblVendor.TabIndex = 13;
			this.lblVendor.Text = "Payee";
			// 
			// grdDetail
			// 
			this.grdDetail.AllowUserToResizeColumns = false;
			this.grdDetail.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
			this.grdDetail.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCellsExceptHeaders;
			this.grdDetail.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.grdDetail.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.DetailAccount,
            this.DetailCompany,
            this.DetailUEN,
            this.DetailDate,
            this.DetailInvoice,
            this.DetailPermit,
            this.DetailDescription,
            this.DetailJob,
            this.DetailTAmt,
            this.DetailTax,
            this.DetailTGst,
            this.DetailTTotal,
            this.DetailAAmt,
            this.DetailAGst,
            this.DetailATotal,
            this.DetailLAmt,
            this.DetailLGst,
            this.DetailLTotal,
            this.DetailClaimId});
			this.grdDetail.DataGridViewMode = JALRABEX.Utility.ccDataGridView.DataGridViewModeEnum.ReadOnly;
			this.grdDetail.Location = new System.Drawing.Point(30, 200);
			this.grdDetail.Name = "grdDetail";
			this.grdDetail.RowHeadersWidth = 30;
			this.grdDetail.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
			this.grdDetail.Size = new System.Drawing.Size(902, 222);
			this.grdDetail.TabIndex = 7;
			this.grdDetail.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdDetail_CellValueChanged);
			this.grdDetail.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdDetail_CellEndEdit);
			this.grdDetail.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.grdDetail_RowsAdded);
			this.grdDetail.RowsRemoved += new System.Windows.Forms.DataGridViewRowsRemovedEventHandler(this.grdDetail_RowsRemoved);
			// 
			// DetailAccount
			// 
			dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
			this.DetailAccount.DefaultCellStyle = dataGridViewCellStyle1;
			this.DetailAccount.DropDownWidth = 200;
			this.DetailAccount.HeaderText = "Account";
			this.DetailAccount.ListItemString = null;
			this.DetailAccount.Name = "DetailAccount";
			// 
			// DetailCompany
			// 
			this.DetailCompany.HeaderText = "Company Name";
			this.DetailCompany.MaxInputLength = 50;
			this.DetailCompany.Name = "DetailCompany";
			// 
			// DetailUEN
			// 
			this.DetailUEN.HeaderText = "UEN";
			this.DetailUEN.MaxInputLength = 50;
			this.DetailUEN.Name = "DetailUEN";
			// 
			// DetailDate
			// 
			this.DetailDate.HeaderText = "Doc. Date";
			this.DetailDate.Name = "DetailDate";
			// 
			// DetailInvoice
			// 
			this.DetailInvoice.HeaderText = "Doc. No.";
			this.DetailInvoice.Name = "DetailInvoice";
			this.DetailInvoice.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// DetailPermit
			// 
			this.DetailPermit.HeaderText = "GST Reg. No. / Permit No.";
			this.DetailPermit.Name = "DetailPermit";
			this.DetailPermit.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// DetailDescription
			// 
			dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
			dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.DetailDescription.DefaultCellStyle = dataGridViewCellStyle2;
			this.DetailDescription.HeaderText = "Description";
			this.DetailDescription.MaxInputLength = 1000;
			this.DetailDescription.Name = "DetailDescription";
			this.DetailDescription.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// DetailJob
			// 
			dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
			this.DetailJob.DefaultCellStyle = dataGridViewCellStyle3;
			this.DetailJob.DropDownWidth = 200;
			this.DetailJob.HeaderText = "Job";
			this.DetailJob.ListItemString = null;
			this.DetailJob.Name = "DetailJob";
			// 
			// DetailTAmt
			// 
			dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
			this.DetailTAmt.DefaultCellStyle = dataGridViewCellStyle4;
			this.DetailTAmt.HeaderText = "Amount";
			this.DetailTAmt.MaxInputLength = 20;
			this.DetailTAmt.Name = "DetailTAmt";
			this.DetailTAmt.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// DetailTax
			// 
			dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
			this.DetailTax.DefaultCellStyle = dataGridViewCellStyle5;
			this.DetailTax.DropDownWidth = 200;
			this.DetailTax.HeaderText = "Tax";
			this.DetailTax.ListItemString = null;
			this.DetailTax.Name = "DetailTax";
			// 
			// DetailTGst
			// 
			dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
			this.DetailTGst.DefaultCellStyle = dataGridViewCellStyle6;
			this.DetailTGst.HeaderText = "GST";
			this.DetailTGst.MaxInputLength = 20;
			this.DetailTGst.Name = "DetailTGst";
			this.DetailTGst.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// DetailTTotal
			// 
			dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
			this.DetailTTotal.DefaultCellStyle = dataGridViewCellStyle7;
			this.DetailTTotal.HeaderText = "Total";
			this.DetailTTotal.MaxInputLength = 20;
			this.DetailTTotal.Name = "DetailTTotal";
			this.DetailTTotal.ReadOnly = true;
			this.DetailTTotal.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.DetailTTotal.Visible = false;
			// 
			// DetailAAmt
			// 
			dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
			this.DetailAAmt.DefaultCellStyle = dataGridViewCellStyle8;
			this.DetailAAmt.HeaderText = "Accounting Amount";
			this.DetailAAmt.MaxInputLength = 20;
			this.DetailAAmt.Name = "DetailAAmt";
			this.DetailAAmt.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.DetailAAmt.Visible = false;
			// 
			// DetailAGst
			// 
			dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
			this.DetailAGst.DefaultCellStyle = dataGridViewCellStyle9;
			this.DetailAGst.HeaderText = "Accounting GST";
			this.DetailAGst.MaxInputLength = 20;
			this.DetailAGst.Name = "DetailAGst";
			this.DetailAGst.ReadOnly = true;
			this.DetailAGst.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.DetailAGst.Visible = false;
			// 
			// DetailATotal
			// 
			dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
			this.DetailATotal.DefaultCellStyle = dataGridViewCellStyle10;
			this.DetailATotal.HeaderText = "Accounting Total";
			this.DetailATotal.MaxInputLength = 20;
			this.DetailATotal.Name = "DetailATotal";
			this.DetailATotal.ReadOnly = true;
			this.DetailATotal.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.DetailATotal.Visible = false;
			// 
			// DetailLAmt
			// 
			dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
			this.DetailLAmt.DefaultCellStyle = dataGridViewCellStyle11;
			this.DetailLAmt.HeaderText = "Local Amount";
			this.DetailLAmt.MaxInputLength = 20;
			this.DetailLAmt.Name = "DetailLAmt";
			this.DetailLAmt.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.DetailLAmt.Visible = false;
			// 
			// DetailLGst
			// 
			dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
			this.DetailLGst.DefaultCellStyle = dataGridViewCellStyle12;
			this.DetailLGst.HeaderText = "Local GST";
			this.DetailLGst.MaxInputLength = 20;
			this.DetailLGst.Name = "DetailLGst";
			this.DetailLGst.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.DetailLGst.Visible = false;
			// 
			// DetailLTotal
			// 
			dataGridViewCellStyle13.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
			this.DetailLTotal.DefaultCellStyle = dataGridViewCellStyle13;
			this.DetailLTotal.HeaderText = "Local Total";
			this.DetailLTotal.MaxInputLength = 20;
			this.DetailLTotal.Name = "DetailLTotal";
			this.DetailLTotal.ReadOnly = true;
			this.DetailLTotal.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.DetailLTotal.Visible = false;
			// 
			// DetailClaimId
			// 
			this.DetailClaimId.HeaderText = "Claim Id";
			this.DetailClaimId.MaxInputLength = 100;
			this.DetailClaimId.Name = "DetailClaimId";
			this.DetailClaimId.ReadOnly = true;
			this.DetailClaimId.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// txtExchange
			// 
			this.txtExchange.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.txtExchange.Location = new System.Drawing.Point(242, 116);
			this.txtExchange.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.txtExchange.MaxLength = 20;
			this.txtExchange.Name = "txtExchange";
			this.txtExchange.Size = new System.Drawing.Size(100, 27);
			this.txtExchange.TabIndex = 6;
			this.txtExchange.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Normal;
			this.txtExchange.TextForeColor = System.Drawing.Color.Empty;
			this.txtExchange.WaterMarkForeColor = System.Drawing.Color.LightGray;
			this.txtExchange.WaterMarkText = "";
			this.txtExchange.Enter += new System.EventHandler(this.txtExchange_Enter);
			this.txtExchange.Leave += new System.EventHandler(this.txtExchange_Leave);
			// 
			// lblCurrency
			// 
			this.lblCurrency.AutoSize = true;
			this.lblCurrency.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.lblCurrency.Location = new System.Drawing.Point(10, 125);
			this.lblCurrency.Name = "lblCurrency";
			this.lblCurrency.Size = new System.Drawing.Size(59, 16);
			this.lblCurrency.TabIndex = 17;
			this.lblCurrency.Text = "Currency";
			// 
			// lblNum
			// 
			this.lblNum.AutoSize = true;
			this.lblNum.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.lblNum.Location = new System.Drawing.Point(590, 22);
			this.lblNum.Name = "lblNum";
			this.lblNum.Size = new System.Drawing.Size(78, 16);
			this.lblNum.TabIndex = 14;
			this.lblNum.Text = "Voucher No.";
			// 
			// pgProperties
			// 
			this.pgProperties.Controls.Add(this.ucPeppol1);
			this.pgProperties.Controls.Add(this.ucDocuProperties);
			this.pgProperties.Location = new System.Drawing.Point(4, 4);
			this.pgProperties.Name = "pgProperties";
			this.pgProperties.Padding = new System.Windows.Forms.Padding(3);
			this.pgProperties.Size = new System.Drawing.Size(949, 562);
			this.pgProperties.TabIndex = 1;
			this.pgProperties.Text = "Properties";
			this.pgProperties.UseVisualStyleBackColor = true;
			// 
			// ucPeppol1
			// 
			this.ucPeppol1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.ucPeppol1.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.ucPeppol1.Location = new System.Drawing.Point(6, 370);
			this.ucPeppol1.Name = "ucPeppol1";
			this.ucPeppol1.Size = new System.Drawing.Size(350, 184);
			this.ucPeppol1.TabIndex = 32;
			this.ucPeppol1.Visible = false;
			// 
			// ucDocuProperties
			// 
			this.ucDocuProperties.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ucDocuProperties.Location = new System.Drawing.Point(3, 3);
			this.ucDocuProperties.Name = "ucDocuProperties";
            this.ucDocuProperties.sAddr = "";
			this.ucDocuProperties.sAddr2 = "";
			this.ucDocuProperties.sAddr3 = "";
			this.ucDocuProperties.Size = new System.Drawing.Size(943, 556);
			this.ucDocuProperties.TabIndex = 30;
			// 
			// frmPC
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(984, 662);
			this.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
			this.Name = "frmPC";
			this.Text = "Petty Cash";
			this.Load += new System.EventHandler(this.Form_Load);
			this.tpgDetail.ResumeLayout(false);
			this.tabDocu.ResumeLayout(false);
			this.pgDetails.ResumeLayout(false);
			this.pgDetails.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.grdDetail)).EndInit();
			this.pgProperties.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
