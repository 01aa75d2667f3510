/*
 * Displays GST detail lines for a chosen period in six read-only grids, and lets the user commit a
 * trial period, uncommit a committed one, refresh a committed one or print reports from it.
 * FormInit fills the range combo with "Trial Generation" plus each committed period key read from
 * jalrabexGstPeriod. FormShow then fetches a single detail table through CCGST.getGstDetailDT. It
 * splits that table by TaxType, Disallow and isCurrent into current and previous grids, and
 * computes a net total. FormShow stores isTrial, sDate, dtFrom and dtTo in fields, and the commit,
 * recommit, analysis and print handlers all read those fields, so FormShow must run before any of
 * them. A commit or uncommit updates the data through CCGST, inserts or deletes the period row,
 * reloads the combo and resets the grids.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Windows.Forms;
using JALRABEX.Utility;
using JALRABEX.WinApp.CommonClass;
using JALRABEX.WinApp.Library;

namespace JALRABEX.WinApp.frmRpt
{
	public class frmRptGST2 : JALRABEXReportBase
	{
		/// <summary>
		/// True when the range shown is "Trial Generation" rather than a committed period; it
		/// decides whether the commit button commits or uncommits.
		/// </summary>
		private bool isTrial;
		/// <summary>
		/// Text of the range combo as of the last FormShow; for a committed period this is also the
		/// key stored in the sF5Date column.
		/// </summary>
		private string sDate;
		/// <summary>
		/// Start of the period used for fetching, committing and printing; set by FormShow from the
		/// pickers or parsed from sDate.
		/// </summary>
		private DateTime dtFrom;
		private DateTime dtTo;
		/// <summary>
		/// Becomes 1 once FormShow has run and returns to 0 on FormInit and FormNew; ReportPrint
		/// refuses to print while it is 0.
		/// </summary>
		private int iSelect;
		
		/// <summary>
		/// Supplies the GST report tree used both to fill cboPrint and to look up child reports
		/// while printing.
		/// </summary>
		private CCReportList mCCReportList;
		
		/// <summary>
		/// Numeric format string for the company's GST currency, applied to every amount column and
		/// total text box.
		/// </summary>
		private string sFormat = JALRABEXUtility.getDecimalFormat(CurrentAccess.sCompanyGstCurrency, true);
		
		public frmRptGST2()
		{
			InitializeComponent();
		}
		
		#region Form Control
		
		private void Form_Load(object sender, EventArgs e)
		{
			this.Cursor = Cursors.WaitCursor;
			FormInit();
			this.Cursor = Cursors.Default;
		}
		
		private void FormInit()
		{
			// When reports go through the separate report list form, the inline print chooser is
			// hidden and the print button is relabelled.
			if (CurrentAccess.UseReportListForm)
			{
				label9.Visible = false;
				cboPrint.Visible = false;
				PrintButtonText = "Report";
			}
			
			btnCommit.Height = CurrentAccess.iButtonSize;
			btnAnalysis.Height = CurrentAccess.iButtonSize;
			btnRecommit.Height = CurrentAccess.iButtonSize;
			
			// Buttons narrower than 80 get one-word captions, and the note label and e-filing link
			// are hidden, presumably to keep the layout fitting.
			if (CurrentAccess.iButtonSize < 80)
			{
				btnCommit.Text = "Commit";
				btnAnalysis.Text = "Analysis";
				btnRecommit.Text = "Update";
				
				label8.Visible = false;
				lblEFilling.Visible = false;
			}
			
			mCCReportList = new CCReportList();
			mCCReportList.LoadParentCboPrint(cboPrint, "GST");
			
			// The pickers default to the month boundaries returned for three months back and for
			// one month back.
			dtpFrom.Value = JALRABEXDate.MonthStart(DateTime.Now.AddMonths(-3));
			dtpTo.Value = JALRABEXDate.MonthEnd(DateTime.Now.AddMonths(-1));
			
			// Nothing is loaded yet, so the commit-related buttons stay inert and blank until
			// FormShow picks a mode.
			btnCommit.Enabled = false;
			btnCommit.Text = "";
			btnAnalysis.Enabled = false;
			btnRecommit.Enabled = false;
			iSelect = 0;
			LoadcboRange();
			// The Previous tab is only re-added by FormShow when earlier-period rows exist.
			tabGst.TabPages.Remove(pgPrevious);
			
			JALRABEXCombobox.SetSelectedValue(cboPrint, "");			
			txtOutput.Text = JALRABEXUtility.convertAmountToCurrencyFormat(CurrentAccess.sCompanyGstCurrency, decimal.Zero);
		}
		
		/// <summary>
		/// Resets the view after a commit or uncommit so that stale grids and totals from the old
		/// state are not shown. It clears iSelect, which blocks printing until the next FormShow.
		/// </summary>
		private void FormNew()
		{
			btnCommit.Enabled = false;
			btnCommit.Text = "";
			btnAnalysis.Enabled = false;
			btnRecommit.Enabled = false;
			iSelect = 0;
			
			grdOutput.DataSource = null;
			grdInput.DataSource = null;
			grdDisallowed.DataSource = null;
			
			grdOutput2.DataSource = null;
			grdInput2.DataSource = null;
			grdDisallowed2.DataSource = null;
			
			txtOutput.Text = JALRABEXUtility.convertAmountToCurrencyFormat(CurrentAccess.sCompanyGstCurrency, decimal.Zero);
			txtInput.Text = JALRABEXUtility.convertAmountToCurrencyFormat(CurrentAccess.sCompanyGstCurrency, decimal.Zero);
			txtDisallowed.Text = JALRABEXUtility.convertAmountToCurrencyFormat(CurrentAccess.sCompanyGstCurrency, decimal.Zero);
			
			txtOutput2.Text = JALRABEXUtility.convertAmountToCurrencyFormat(CurrentAccess.sCompanyGstCurrency, decimal.Zero);
			txtInput2.Text = JALRABEXUtility.convertAmountToCurrencyFormat(CurrentAccess.sCompanyGstCurrency, decimal.Zero);
			txtDisallowed2.Text = JALRABEXUtility.convertAmountToCurrencyFormat(CurrentAccess.sCompanyGstCurrency, decimal.Zero);
			
			txtTotal.Text = JALRABEXUtility.convertAmountToCurrencyFormat(CurrentAccess.sCompanyGstCurrency, decimal.Zero);
			
			tabGst.TabPages.Remove(pgPrevious);
		}
		
		#endregion
		
		#region Abstract/Override Method
		
		/// <summary>
		/// Loads the selected range and sets the button modes. It then fills all six grids from one
		/// detail table and writes the net total. For example, current output 700 minus current
		/// input 300, plus previous output 50 minus previous input 20, gives 430. Disallowed input
		/// is never part of the total.
		/// </summary>
		protected override void FormShow()
		{
			iSelect = 1;
			
			isTrial = (cboRange.Text == "Trial Generation");
            sDate = cboRange.Text;
			
			if (isTrial)
			{
				dtFrom = dtpFrom.Value;
				dtTo = dtpTo.Value;
			}
			else
			{
				// A committed key has the form "yyyy.MM.dd - yyyy.MM.dd", as written by
				// UpdateGstPeriod. Splitting on '-' gives the two dates with surrounding spaces,
				// which relies on the date parts never containing a hyphen.
				string[] dates = sDate.Split('-');
				dtFrom = JALRABEXConvert.ToDateTime(dates[0]);
				dtTo = JALRABEXConvert.ToDateTime(dates[1]);
			}
			
			btnCommit.Enabled = true;
			
			if (isTrial)
			{
				if (CurrentAccess.iButtonSize < 80)
					btnCommit.Text = "Commit";
				else
					btnCommit.Text = "Commit" + Environment.NewLine + "F5 Total";
				btnAnalysis.Enabled = false;
				btnRecommit.Enabled = false;
			}
			else
			{
				// Reads the submitted flag for this period so that a period already marked as
				// submitted cannot be uncommitted, updated or analysed.
				string sSql = "SELECT sF5Date, isF5Submitted FROM jalrabexGstPeriod WHERE sCompanyCode = '" + SqlEscape(CurrentAccess.sCompanyCode) + "' AND sF5Date = '" + SqlEscape(sDate) + "'";
				DataSet dsGstPeriod = JALRABEXUtility.getDataSet(sSql, false);
				
				if (CurrentAccess.iButtonSize < 80)
					btnCommit.Text = "Uncommit";
				else
					btnCommit.Text = "Uncommit" + Environment.NewLine + "F5 Total";
				btnAnalysis.Enabled = true;
				btnRecommit.Enabled = true;
				
				bool isF5Submitted = false;
				// If no row is found or the flag cannot be converted, the exception is swallowed
				// and isF5Submitted stays false, so all three buttons remain enabled.
				try
				{
					isF5Submitted = JALRABEXConvert.ToBoolean(dsGstPeriod.Tables[0].Rows[0]["isF5Submitted"]);
				}
				catch {}
				btnCommit.Enabled = !isF5Submitted;
				btnAnalysis.Enabled = !isF5Submitted;
				btnRecommit.Enabled = !isF5Submitted;
			}
			
			DataTable dtGstDetail = CCGST.getGstDetailDT(isTrial, sDate, dtFrom, dtTo);
			
			populateGrdOutput(dtGstDetail);
			populateGrdInput(dtGstDetail);
			populateGrdDisallowed(dtGstDetail);
			
			// Net GST for the current page is output minus allowed input; it is read back from the
			// text boxes that the populate methods have just filled.
			decimal dAmt = JALRABEXConvert.ToDecimal(txtOutput.Text) - JALRABEXConvert.ToDecimal(txtInput.Text);
			
			// The count check keeps the Previous page from being added twice when FormShow runs
			// again, for example after Update.
			if (tabGst.TabPages.Count == 1)
				tabGst.TabPages.Add(pgPrevious);
			
			populateGrdOutput2(dtGstDetail);
			populateGrdInput2(dtGstDetail);
			populateGrdDisallowed2(dtGstDetail);
			
			// Rows with isCurrent = 0 are shown on the Previous page and folded into the total. In
			// trial mode the user is also warned that they exist.
			if (grdOutput2.RowCount + grdInput2.RowCount + grdDisallowed2.RowCount > 0)
			{
				if (isTrial)
					JALRABEXMessageBox.Show("Previous uncommited transaction found");
				dAmt += JALRABEXConvert.ToDecimal(txtOutput2.Text);
				dAmt -= JALRABEXConvert.ToDecimal(txtInput2.Text);
			}
			else
			{
				tabGst.TabPages.Remove(pgPrevious);
			}
			
			txtTotal.Text = dAmt.ToString(sFormat);
		}
		
		/// <summary>
		/// Binds rows with TaxType 'O' and isCurrent = 1 to the current output grid. It sums their
		/// Gst with the same filter expression, so the text box matches the rows shown.
		/// </summary>
		private void populateGrdOutput(DataTable dt)
		{
			DataView dv = new DataView(dt);
			dv.RowFilter = "TaxType = 'O' AND isCurrent = 1";
			
			grdOutput.Columns["OutputPDate"].DefaultCellStyle.Format = CurrentAccess.sDateFormat;
		 	grdOutput.Columns["OutputDate"].DefaultCellStyle.Format = CurrentAccess.sDateFormat;
		 	grdOutput.Columns["OutputAmt"].DefaultCellStyle.Format = sFormat;
		 	grdOutput.Columns["OutputGst"].DefaultCellStyle.Format = sFormat;
		 	grdOutput.Columns["OutputTotal"].DefaultCellStyle.Format = sFormat;
			
			// Turning off auto-generation keeps the grid to its designer columns instead of adding
			// one per table column.
			grdOutput.AutoGenerateColumns = false;
            grdOutput.DataSource = dv;

			grdOutput.Columns["OutputType"].DataPropertyName = "Type";
            grdOutput.Columns["OutputPDate"].DataPropertyName = "PDate";
            grdOutput.Columns["OutputDate"].DataPropertyName = "Date";
            grdOutput.Columns["OutputDocu"].DataPropertyName = "Docu";
            grdOutput.Columns["OutputTax"].DataPropertyName = "Tax";
            grdOutput.Columns["OutputAmt"].DataPropertyName = "Amt";
            grdOutput.Columns["OutputGst"].DataPropertyName = "Gst";
            grdOutput.Columns["OutputTotal"].DataPropertyName = "Total";
			
			decimal dAmt = JALRABEXConvert.ToDecimal(dt.Compute("SUM(Gst)", "TaxType = 'O' AND isCurrent = 1"));
			txtOutput.Text = dAmt.ToString(sFormat);
		}
		
		/// <summary>
		/// Current input that is allowed (Disallow = 0); its sum is subtracted in the total.
		/// </summary>
		private void populateGrdInput(DataTable dt)
		{
			DataView dv = new DataView(dt);
			dv.RowFilter = "TaxType = 'I' AND Disallow = 0 AND isCurrent = 1";
			
			grdInput.Columns["InputPDate"].DefaultCellStyle.Format = CurrentAccess.sDateFormat;
		 	grdInput.Columns["InputDate"].DefaultCellStyle.Format = CurrentAccess.sDateFormat;
		 	grdInput.Columns["InputAmt"].DefaultCellStyle.Format = sFormat;
		 	grdInput.Columns["InputGst"].DefaultCellStyle.Format = sFormat;
		 	grdInput.Columns["InputTotal"].DefaultCellStyle.Format = sFormat;
			
			grdInput.AutoGenerateColumns = false;
            grdInput.DataSource = dv;
			
			grdInput.Columns["InputType"].DataPropertyName = "Type";
            grdInput.Columns["InputPDate"].DataPropertyName = "PDate";
            grdInput.Columns["InputDate"].DataPropertyName = "Date";
            grdInput.Columns["InputDocu"].DataPropertyName = "Docu";
            grdInput.Columns["InputTax"].DataPropertyName = "Tax";
            grdInput.Columns["InputAmt"].DataPropertyName = "Amt";
            grdInput.Columns["InputGst"].DataPropertyName = "Gst";
            grdInput.Columns["InputTotal"].DataPropertyName = "Total";
			
			decimal dAmt = JALRABEXConvert.ToDecimal(dt.Compute("SUM(Gst)", "TaxType = 'I' AND Disallow = 0 AND isCurrent = 1"));
			txtInput.Text = dAmt.ToString(sFormat);
		}
		
		/// <summary>
		/// Current input with Disallow = 1. It is shown and summed for reference only, since
		/// FormShow does not use txtDisallowed in the total.
		/// </summary>
		private void populateGrdDisallowed(DataTable dt)
		{
			DataView dv = new DataView(dt);
			dv.RowFilter = "TaxType = 'I' AND Disallow = 1 AND isCurrent = 1";
			
			grdDisallowed.Columns["DisallowedPDate"].DefaultCellStyle.Format = CurrentAccess.sDateFormat;
		 	grdDisallowed.Columns["DisallowedDate"].DefaultCellStyle.Format = CurrentAccess.sDateFormat;
		 	grdDisallowed.Columns["DisallowedAmt"].DefaultCellStyle.Format = sFormat;
		 	grdDisallowed.Columns["DisallowedGst"].DefaultCellStyle.Format = sFormat;
		 	grdDisallowed.Columns["DisallowedTotal"].DefaultCellStyle.Format = sFormat;
			
			grdDisallowed.AutoGenerateColumns = false;
            grdDisallowed.DataSource = dv;
			
			grdDisallowed.Columns["DisallowedType"].DataPropertyName = "Type";
            grdDisallowed.Columns["DisallowedPDate"].DataPropertyName = "PDate";
            grdDisallowed.Columns["DisallowedDate"].DataPropertyName = "Date";
            grdDisallowed.Columns["DisallowedDocu"].DataPropertyName = "Docu";
            grdDisallowed.Columns["DisallowedTax"].DataPropertyName = "Tax";
            grdDisallowed.Columns["DisallowedAmt"].DataPropertyName = "Amt";
            grdDisallowed.Columns["DisallowedGst"].DataPropertyName = "Gst";
            grdDisallowed.Columns["DisallowedTotal"].DataPropertyName = "Total";
			
			decimal dAmt = JALRABEXConvert.ToDecimal(dt.Compute("SUM(Gst)", "TaxType = 'I' AND Disallow = 1 AND isCurrent = 1"));
			txtDisallowed.Text = dAmt.ToString(sFormat);
		}
		
		/// <summary>
		/// The same binding as populateGrdOutput, but for isCurrent = 0 rows on the Previous page;
		/// its sum is added to the total when any previous rows exist.
		/// </summary>
		private void populateGrdOutput2(DataTable dt)
		{
			DataView dv = new DataView(dt);
			dv.RowFilter = "TaxType = 'O' AND isCurrent = 0";
			
			grdOutput2.Columns["Output2PDate"].DefaultCellStyle.Format = CurrentAccess.sDateFormat;
		 	grdOutput2.Columns["Output2Date"].DefaultCellStyle.Format = CurrentAccess.sDateFormat;
		 	grdOutput2.Columns["Output2Amt"].DefaultCellStyle.Format = sFormat;
		 	grdOutput2.Columns["Output2Gst"].DefaultCellStyle.Format = sFormat;
		 	grdOutput2.Columns["Output2Total"].DefaultCellStyle.Format = sFormat;
			
			grdOutput2.AutoGenerateColumns = false;
            grdOutput2.DataSource = dv;

			grdOutput2.Columns["Output2Type"].DataPropertyName = "Type";
            grdOutput2.Columns["Output2PDate"].DataPropertyName = "PDate";
            grdOutput2.Columns["Output2Date"].DataPropertyName = "Date";
            grdOutput2.Columns["Output2Docu"].DataPropertyName = "Docu";
            grdOutput2.Columns["Output2Tax"].DataPropertyName = "Tax";
            grdOutput2.Columns["Output2Amt"].DataPropertyName = "Amt";
            grdOutput2.Columns["Output2Gst"].DataPropertyName = "Gst";
            grdOutput2.Columns["Output2Total"].DataPropertyName = "Total";
			
			decimal dAmt = JALRABEXConvert.ToDecimal(dt.Compute("SUM(Gst)", "TaxType = 'O' AND isCurrent = 0"));
			txtOutput2.Text = dAmt.ToString(sFormat);
		}
		
		/// <summary>
		/// Previous-period allowed input (isCurrent = 0, Disallow = 0); it is subtracted in the
		/// total.
		/// </summary>
		private void populateGrdInput2(DataTable dt)
		{
			DataView dv = new DataView(dt);
			dv.RowFilter = "TaxType = 'I' AND Disallow = 0 AND isCurrent = 0";
			
			grdInput2.Columns["Input2PDate"].DefaultCellStyle.Format = CurrentAccess.sDateFormat;
		 	grdInput2.Columns["Input2Date"].DefaultCellStyle.Format = CurrentAccess.sDateFormat;
		 	grdInput2.Columns["Input2Amt"].DefaultCellStyle.Format = sFormat;
		 	grdInput2.Columns["Input2Gst"].DefaultCellStyle.Format = sFormat;
		 	grdInput2.Columns["Input2Total"].DefaultCellStyle.Format = sFormat;
			
			grdInput2.AutoGenerateColumns = false;
            grdInput2.DataSource = dv;
			
			grdInput2.Columns["Input2Type"].DataPropertyName = "Type";
            grdInput2.Columns["Input2PDate"].DataPropertyName = "PDate";
            grdInput2.Columns["Input2Date"].DataPropertyName = "Date";
            grdInput2.Columns["Input2Docu"].DataPropertyName = "Docu";
            grdInput2.Columns["Input2Tax"].DataPropertyName = "Tax";
            grdInput2.Columns["Input2Amt"].DataPropertyName = "Amt";
            grdInput2.Columns["Input2Gst"].DataPropertyName = "Gst";
            grdInput2.Columns["Input2Total"].DataPropertyName = "Total";
			
			decimal dAmt = JALRABEXConvert.ToDecimal(dt.Compute("SUM(Gst)", "TaxType = 'I' AND Disallow = 0 AND isCurrent = 0"));
			txtInput2.Text = dAmt.ToString(sFormat);
		}
		
		/// <summary>
		/// Previous-period disallowed input. Its rows count toward whether the Previous page is
		/// shown, but its amount is not in the total.
		/// </summary>
		private void populateGrdDisallowed2(DataTable dt)
		{
			DataView dv = new DataView(dt);
			dv.RowFilter = "TaxType = 'I' AND Disallow = 1 AND isCurrent = 0";
			
			grdDisallowed2.Columns["Disallowed2PDate"].DefaultCellStyle.Format = CurrentAccess.sDateFormat;
		 	grdDisallowed2.Columns["Disallowed2Date"].DefaultCellStyle.Format = CurrentAccess.sDateFormat;
		 	grdDisallowed2.Columns["Disallowed2Amt"].DefaultCellStyle.Format = sFormat;
		 	grdDisallowed2.Columns["Disallowed2Gst"].DefaultCellStyle.Format = sFormat;
		 	grdDisallowed2.Columns["Disallowed2Total"].DefaultCellStyle.Format = sFormat;
			
			grdDisallowed2.AutoGenerateColumns = false;
            grdDisallowed2.DataSource = dv;
			
			grdDisallowed2.Columns["Disallowed2Type"].DataPropertyName = "Type";
            grdDisallowed2.Columns["Disallowed2PDate"].DataPropertyName = "PDate";
            grdDisallowed2.Columns["Disallowed2Date"].DataPropertyName = "Date";
            grdDisallowed2.Columns["Disallowed2Docu"].DataPropertyName = "Docu";
            grdDisallowed2.Columns["Disallowed2Tax"].DataPropertyName = "Tax";
            grdDisallowed2.Columns["Disallowed2Amt"].DataPropertyName = "Amt";
            grdDisallowed2.Columns["Disallowed2Gst"].DataPropertyName = "Gst";
            grdDisallowed2.Columns["Disallowed2Total"].DataPropertyName = "Total";
			
			decimal dAmt = JALRABEXConvert.ToDecimal(dt.Compute("SUM(Gst)", "TaxType = 'I' AND Disallow = 1 AND isCurrent = 0"));
			txtDisallowed2.Text = dAmt.ToString(sFormat);
		}
		
		/// <summary>
		/// With the report list form enabled, it hands a snapshot of the range controls to
		/// frmRptReports. Otherwise it prints the report chosen in cboPrint, using the period
		/// fields set by FormShow.
		/// </summary>
		protected override void ReportPrint()
		{
			if (CurrentAccess.UseReportListForm)
			{
				GSTFormInfo parameter = GetGSTFormInfo();
				
				frmRptReports f = new frmRptReports();
				f.ParameterObjectInfo = parameter;
				f.FormName = "GST";
				f.ShowDialog();
			}
			else
			{
				if (iSelect == 0)
				{
					JALRABEXMessageBox.Show("No Record", this.Text);
					return;
				}
				
				if (JALRABEXCombobox.GetSelectedValueString(cboPrint) == "")
				{
					JALRABEXMessageBox.Show("Select a report to print", this.Text);
					return;
				}
				
				string sPrintCode = JALRABEXCombobox.GetSelectedValueString(cboPrint);
				string sRdlcPath = string.Empty;
				string sReportCode = string.Empty;
				string sRdlcName = string.Empty;
				string sType = string.Empty;
				string sComboParentCode = string.Empty;
                string sReportTitle = string.Empty;
                string sTypeTitle = string.Empty;
				string sReportOptionParameterString = string.Empty;
				
				bool hasMore = false;

				// When the chosen report has children, the option dialog reappears after each
				// print until the user cancels, which returns without printing. With no children,
				// hasMore stays false and a single print is made.
				do
				{
					List<JALRABEXListItemString> lstJALRABEXListItemString = mCCReportList.GetChildList(sPrintCode, "GST");
					
					ReportInfo rInfo = mCCReportList.GetReportInfo(sPrintCode, "GST");
	    			
	    			if (rInfo != null)
	    			{
						if (lstJALRABEXListItemString.Count > 0)
						{
							// The previous combo code and option string are passed back in so that
							// the dialog can reopen with the last choices.
							frmRptPrintOption frm = new frmRptPrintOption("GST", rInfo.Code, rInfo.Title, lstJALRABEXListItemString, sComboParentCode, sReportOptionParameterString);
							
							if (frm.ShowDialog() == DialogResult.OK)
							{
								hasMore = true;
								
								sComboParentCode = frm.ComboCode;
								sReportCode = frm.SubReportCode;
								sRdlcName = frm.SubReportName;
								sType = rInfo.Title + " - " + frm.SubReportTile;
								sReportTitle = frm.ReportTitle;
								sTypeTitle = frm.TypeTitle;
								sReportOptionParameterString = frm.ReportOptionParameterString;
								
								sRdlcPath = CurrentAccess.sBinPath + "\\Reports\\" + sRdlcName + ".rdlc";
							}
							else
							{
								hasMore = false;
								
								return;
							}
						}
						else
						{
							// Builds the names from the report code. For example, code "A" gives
							// report code "GST_A01", RDLC name "rptGST_A01" and the file
							// Reports\rptGST_A01.rdlc under the bin path.
							sReportCode = "GST_" + rInfo.Code + "01";
	        				sRdlcName = "rpt" + sReportCode;
	        				sType = rInfo.Title;
							sReportTitle = rInfo.ReportTitle;
							sTypeTitle = rInfo.TypeTitle;
	        				sRdlcPath = CurrentAccess.sBinPath + "\\Reports\\" + sRdlcName + ".rdlc";
						}
	    			}
	    			
	    			CCGST.PrintReport(sReportOptionParameterString, sReportCode, sRdlcName, sType, sReportTitle, sTypeTitle, dtFrom, dtTo, isTrial, sDate);
				}
				while (hasMore);
			}
		}

		#endregion
		
		#region Control Method
		
		/// <summary>
		/// Commits in trial mode and uncommits otherwise. Trial commits are blocked if the period
		/// key already exists; uncommits need confirmation and a password check. After CCGST
		/// updates the data, the period row, the combo and the view are refreshed in that order.
		/// </summary>
		private void btnCommit_Click(object sender, EventArgs e)
		{
			
			if (isTrial)
			{
				// Builds the key in the same format that UpdateGstPeriod inserts, so the duplicate
				// check and the later insert agree.
				string sF5Date = dtFrom.ToString("yyyy.MM.dd") + " - " + dtTo.ToString("yyyy.MM.dd");
				string sSql = "SELECT sCompanyCode, sF5Date FROM [jalrabexGstPeriod] WHERE sCompanyCode = '" + SqlEscape(CurrentAccess.sCompanyCode) + "' AND sF5Date = '" + SqlEscape(sF5Date) + "'";
				DataTable dt = JALRABEXUtility.getDataTable(sSql, false);
				if (dt.Rows.Count != 0)
				{
					JALRABEXMessageBox.Show("Unable to commit as period has already been committed", "GST Data Commit");
					return;
				}
				
				if (!JALRABEXMessageBox.MsgboxYesNo("Confirm COMMIT?", "GST Data Commit"))
					return;
			}
			else
			{
				if (!JALRABEXMessageBox.MsgboxYesNo("Confirm UNCOMMIT?", "GST Data Uncommit"))
					return;

				if (!JALRABEXUtility.verifyPassword("UncommitPassword"))
	        		return;
			}

			CCGST.updateF5Date(JALRABEXDate.DateToDBString(dtFrom, true), JALRABEXDate.DateToDBString(dtTo, false), isTrial, sDate);
			
			// After an uncommit the selected key no longer exists, so the combo selection is
			// cleared before the list is rebuilt.
			if (!isTrial)
				JALRABEXCombobox.NullValue(cboRange);
			
			// This must run before LoadcboRange so that the rebuilt list reflects the inserted or
			// deleted period. It also relies on isTrial, sDate and the dates still holding the
			// values from FormShow.
			UpdateGstPeriod();
			LoadcboRange();
			FormNew();
		}
		
		/// <summary>
		/// Records a trial commit by inserting a period row with both submitted flags set to 0, or
		/// removes the row for the committed key on uncommit.
		/// </summary>
		private void UpdateGstPeriod()
		{
			if (isTrial)
			{
				string sF5Date = dtFrom.ToString("yyyy.MM.dd") + " - " + dtTo.ToString("yyyy.MM.dd");
				
				string sSql = "INSERT INTO jalrabexGstPeriod (sCompanyCode, sF5Date, isF5Submitted, isListSubmitted) " +
							  "VALUES('" + SqlEscape(CurrentAccess.sCompanyCode) + "', '" + SqlEscape(sF5Date) + "', 0, 0)";
				JALRABEXUtility.executeSqlQuery(sSql);
			}
			else
			{
				string sSql = "DELETE FROM jalrabexGstPeriod WHERE sCompanyCode = '" + SqlEscape(CurrentAccess.sCompanyCode) + "' AND sF5Date = '" + SqlEscape(sDate) + "'";
				JALRABEXUtility.executeSqlQuery(sSql);
			}
		}
		
		/// <summary>
		/// Doubles each single quote so a value can sit inside a quoted SQL literal, turning a'b
		/// into a''b. A null value is returned unchanged.
		/// </summary>
		private static string SqlEscape(string sValue)
		{
			return sValue == null ? null : sValue.Replace("'", "''");
		}
		
		/// <summary>
		/// Re-runs the CCGST update for the committed period through its three-argument overload,
		/// then reloads the view with FormShow. The note label states that this does not change the
		/// committed F5 total.
		/// </summary>
		private void btnRecommit_Click(object sender, EventArgs e)
		{
			CCGST.updateF5Date(JALRABEXDate.DateToDBString(dtFrom, true), JALRABEXDate.DateToDBString(dtTo, false), sDate);
			FormShow();			
		}
		
		private void btnAnalysis_Click(object sender, EventArgs e)
		{
			frmAnalysis frm = new frmAnalysis(sDate);
			frm.ShowDialog();
		}
		
		/// <summary>
		/// One handler serves all six grids. The column name identifies both the grid and the
		/// hidden Type cell of the same row, and the pair is passed to cUtility.openFormBase.
		/// Header clicks (row -1) and non-document columns do nothing.
		/// </summary>
		private void grd_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
		{
			if (e.RowIndex < 0)
				return;
			
			DataGridView grd = (DataGridView)sender;
			string sColumnName = grd.Columns[e.ColumnIndex].Name;
			
			string sType = "";
			string sDocu = "";
			
			switch (sColumnName)
			{
				case "OutputDocu":
					sType = grd.Rows[e.RowIndex].Cells["OutputType"].Value.ToString();
					sDocu = grd.Rows[e.RowIndex].Cells["OutputDocu"].Value.ToString();
					break;
				
				case "InputDocu":
					sType = grd.Rows[e.RowIndex].Cells["InputType"].Value.ToString();
					sDocu = grd.Rows[e.RowIndex].Cells["InputDocu"].Value.ToString();
					break;
				
				case "DisallowedDocu":
					sType = grd.Rows[e.RowIndex].Cells["DisallowedType"].Value.ToString();
					sDocu = grd.Rows[e.RowIndex].Cells["DisallowedDocu"].Value.ToString();
					break;
				
				case "Output2Docu":
					sType = grd.Rows[e.RowIndex].Cells["Output2Type"].Value.ToString();
					sDocu = grd.Rows[e.RowIndex].Cells["Output2Docu"].Value.ToString();
					break;
				
				case "Input2Docu":
					sType = grd.Rows[e.RowIndex].Cells["Input2Type"].Value.ToString();
					sDocu = grd.Rows[e.RowIndex].Cells["Input2Docu"].Value.ToString();
					break;
				
				case "Disallowed2Docu":
					sType = grd.Rows[e.RowIndex].Cells["Disallowed2Type"].Value.ToString();
					sDocu = grd.Rows[e.RowIndex].Cells["Disallowed2Docu"].Value.ToString();
					break;
					
				default:
					return;
			}

			cUtility.openFormBase(sType, sDocu, this);
		}
		
		/// <summary>
		/// The stacked case labels all fall through to a single assignment, so the hand cursor
		/// appears over the document column of any of the six grids.
		/// </summary>
		private void grd_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
		{
			if (e.RowIndex < 0)
				return;
			
			DataGridView grd = (DataGridView)sender;
			
			string sName = grd.Columns[e.ColumnIndex].Name;
			switch (sName)
			{
				case "OutputDocu":
				case "InputDocu":
				case "DisallowedDocu":
					
				case "Output2Docu":
				case "Input2Docu":
				case "Disallowed2Docu":
					
					grd.Cursor = Cursors.Hand;

					break;
					
				default:
					
					break;
			}
		}
		
		/// <summary>
		/// Resets the cursor on leaving any cell, which undoes the hand cursor set by
		/// grd_CellMouseEnter.
		/// </summary>
		private void grd_CellMouseLeave(object sender, DataGridViewCellEventArgs e)
		{
			DataGridView grd = (DataGridView)sender;
			grd.Cursor = Cursors.Default;
		}
		
		/// <summary>
		/// Rebuilds the combo with "Trial Generation" first, then committed keys sorted in
		/// descending string order. Because the keys start with yyyy.MM.dd, the newest period comes
		/// first. Selecting index 0 always returns the form to trial mode.
		/// </summary>
		private void LoadcboRange()
		{
			cboRange.Items.Clear();
			cboRange.Items.Add("Trial Generation");
			
			string sSql = "SELECT sF5Date FROM jalrabexGstPeriod WHERE sCompanyCode = '" + SqlEscape(CurrentAccess.sCompanyCode) + "' ORDER BY sF5Date DESC";
			DataSet ds = JALRABEXUtility.getDataSet(sSql, false);
			for (int i = 0; i < ds.Tables[0].Rows.Count; ++i)
				cboRange.Items.Add(ds.Tables[0].Rows[i]["sF5Date"] + "");
			
			cboRange.SelectedIndex = 0;
		}
		
		/// <summary>
		/// The pickers only matter in trial mode; a committed period takes its dates from the key
		/// text in FormShow.
		/// </summary>
		private void cboRange_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (cboRange.Text == "Trial Generation")
			{
				dtpFrom.Enabled = true;
				dtpTo.Enabled = true;
			}
			else
			{
				dtpFrom.Enabled = false;
				dtpTo.Enabled = false;
			}
		}
		
		private void lblEFilling_MouseEnter(object sender, EventArgs e)
		{
			this.Cursor = Cursors.Hand;
		}
		
		private void lblEFilling_MouseLeave(object sender, EventArgs e)
		{
			this.Cursor = Cursors.Default;
		}
		
		/// <summary>
		/// Opens the e-filing web page through the shell's default handler.
		/// </summary>
		private void lblEFilling_Click(object sender, EventArgs e)
		{
			Process.Start("https://mytax.iras.gov.sg/ESVWeb/default.aspx");
		}		
		
		/// <summary>
		/// Reads the controls directly rather than the fields set by FormShow, so the report list
		/// form gets what is on screen even if the view was never refreshed.
		/// </summary>
		private GSTFormInfo GetGSTFormInfo()
		{
			GSTFormInfo parameter = new GSTFormInfo();
			
			parameter.cboRangeValue = cboRange.Text;
			parameter.dtpFromValue = dtpFrom.Value;
			parameter.dtpToValue = dtpTo.Value;
			
			return parameter;
		}
		
		#endregion
		
		private System.ComponentModel.IContainer components = null;
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		
		/// <summary>
		/// Designer layout of the controls. All six grids share the double-click, mouse-enter and
		/// mouse-leave handlers, and the controls are placed on tpgPreview and tpgDetail, which
		/// come from the base class.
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
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle14 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle15 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle16 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle17 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle18 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle19 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle20 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle21 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle22 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle23 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle24 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle25 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle26 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle27 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle28 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle29 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle30 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle31 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle32 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle33 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle34 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle35 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle36 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle37 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle38 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle39 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle40 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle41 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle42 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle43 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle44 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle45 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle46 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle47 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle48 = new System.Windows.Forms.DataGridViewCellStyle();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmRptGST2));
			this.txtTotal = new JALRABEX.Utility.ccTextBox();
			this.txtDisallowed = new JALRABEX.Utility.ccTextBox();
			this.btnCommit = new System.Windows.Forms.Button();
			this.grdDisallowed = new JALRABEX.Utility.ccDataGridView();
			this.DisallowedType = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.DisallowedPDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.DisallowedDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.DisallowedDocu = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.DisallowedTax = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.DisallowedAmt = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.DisallowedGst = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.DisallowedTotal = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.txtInput = new JALRABEX.Utility.ccTextBox();
			this.grdInput = new JALRABEX.Utility.ccDataGridView();
			this.InputType = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.InputPDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.InputDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.InputDocu = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.InputTax = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.InputAmt = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.InputGst = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.InputTotal = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.txtOutput = new JALRABEX.Utility.ccTextBox();
			this.grdOutput = new JALRABEX.Utility.ccDataGridView();
			this.OutputType = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.OutputPDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.OutputDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.OutputDocu = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.OutputTax = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.OutputAmt = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.OutputGst = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.OutputTotal = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.label3 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.dtpTo = new JALRABEX.Utility.ccDateTimePicker();
			this.lblTo = new System.Windows.Forms.Label();
			this.dtpFrom = new JALRABEX.Utility.ccDateTimePicker();
			this.lblFrom = new System.Windows.Forms.Label();
			this.cboRange = new JALRABEX.Utility.ccComboBox();
			this.lblRange = new System.Windows.Forms.Label();
			this.lblEFilling = new System.Windows.Forms.Label();
			this.cboPrint = new JALRABEX.Utility.ccComboBox();
			this.btnAnalysis = new System.Windows.Forms.Button();
			this.btnRecommit = new System.Windows.Forms.Button();
			this.tabGst = new JALRABEX.Utility.ccTabControl();
			this.pgCurrent = new System.Windows.Forms.TabPage();
			this.pgPrevious = new System.Windows.Forms.TabPage();
			this.label4 = new System.Windows.Forms.Label();
			this.txtDisallowed2 = new JALRABEX.Utility.ccTextBox();
			this.grdDisallowed2 = new JALRABEX.Utility.ccDataGridView();
			this.Disallowed2Type = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Disallowed2PDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Disallowed2Date = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Disallowed2Docu = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Disallowed2Tax = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Disallowed2Amt = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Disallowed2Gst = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Disallowed2Total = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.txtInput2 = new JALRABEX.Utility.ccTextBox();
			this.grdInput2 = new JALRABEX.Utility.ccDataGridView();
			this.Input2Type = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Input2PDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Input2Date = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Input2Docu = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Input2Tax = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Input2Amt = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Input2Gst = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Input2Total = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.txtOutput2 = new JALRABEX.Utility.ccTextBox();
			this.grdOutput2 = new JALRABEX.Utility.ccDataGridView();
			this.Output2Type = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Output2PDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Output2Date = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Output2Docu = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Output2Tax = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Output2Amt = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Output2Gst = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Output2Total = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.label5 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.label9 = new System.Windows.Forms.Label();
			this.tpgPreview.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.grdDisallowed)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.grdInput)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.grdOutput)).BeginInit();
			this.tabGst.SuspendLayout();
			this.pgCurrent.SuspendLayout();
			this.pgPrevious.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.grdDisallowed2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.grdInput2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.grdOutput2)).BeginInit();
			this.SuspendLayout();
			// 
			// tpgDetail
			// 
			this.tpgDetail.Location = new System.Drawing.Point(4, 28);
			this.tpgDetail.Size = new System.Drawing.Size(984, 715);
			// 
			// tpgPreview
			// 
			this.tpgPreview.Controls.Add(this.label9);
			this.tpgPreview.Controls.Add(this.label8);
			this.tpgPreview.Controls.Add(this.label7);
			this.tpgPreview.Controls.Add(this.btnRecommit);
			this.tpgPreview.Controls.Add(this.btnAnalysis);
			this.tpgPreview.Controls.Add(this.tabGst);
			this.tpgPreview.Controls.Add(this.cboPrint);
			this.tpgPreview.Controls.Add(this.lblEFilling);
			this.tpgPreview.Controls.Add(this.lblRange);
			this.tpgPreview.Controls.Add(this.cboRange);
			this.tpgPreview.Controls.Add(this.lblFrom);
			this.tpgPreview.Controls.Add(this.dtpFrom);
			this.tpgPreview.Controls.Add(this.lblTo);
			this.tpgPreview.Controls.Add(this.dtpTo);
			this.tpgPreview.Controls.Add(this.btnCommit);
			this.tpgPreview.Controls.Add(this.txtTotal);
			this.tpgPreview.Controls.SetChildIndex(this.txtTotal, 0);
			this.tpgPreview.Controls.SetChildIndex(this.btnCommit, 0);
			this.tpgPreview.Controls.SetChildIndex(this.dtpTo, 0);
			this.tpgPreview.Controls.SetChildIndex(this.lblTo, 0);
			this.tpgPreview.Controls.SetChildIndex(this.dtpFrom, 0);
			this.tpgPreview.Controls.SetChildIndex(this.lblFrom, 0);
			this.tpgPreview.Controls.SetChildIndex(this.cboRange, 0);
			this.tpgPreview.Controls.SetChildIndex(this.lblRange, 0);
			this.tpgPreview.Controls.SetChildIndex(this.lblEFilling, 0);
			this.tpgPreview.Controls.SetChildIndex(this.cboPrint, 0);
			this.tpgPreview.Controls.SetChildIndex(this.tabGst, 0);
			this.tpgPreview.Controls.SetChildIndex(this.btnAnalysis, 0);
			this.tpgPreview.Controls.SetChildIndex(this.btnRecommit, 0);
			this.tpgPreview.Controls.SetChildIndex(this.label7, 0);
			this.tpgPreview.Controls.SetChildIndex(this.label8, 0);
			this.tpgPreview.Controls.SetChildIndex(this.label9, 0);
			// 
			// txtTotal
			// 
			this.txtTotal.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtTotal.Location = new System.Drawing.Point(720, 518);
			this.txtTotal.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.txtTotal.Name = "txtTotal";
			this.txtTotal.ReadOnly = true;
			this.txtTotal.Size = new System.Drawing.Size(258, 23);
			this.txtTotal.TabIndex = 11;
			this.txtTotal.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.txtTotal.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Normal;
			this.txtTotal.TextForeColor = System.Drawing.Color.Empty;
			this.txtTotal.WaterMarkForeColor = System.Drawing.Color.LightGray;
			this.txtTotal.WaterMarkText = "";
			// 
			// txtDisallowed
			// 
			this.txtDisallowed.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtDisallowed.Location = new System.Drawing.Point(766, 424);
			this.txtDisallowed.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.txtDisallowed.Name = "txtDisallowed";
			this.txtDisallowed.ReadOnly = true;
			this.txtDisallowed.Size = new System.Drawing.Size(187, 23);
			this.txtDisallowed.TabIndex = 9;
			this.txtDisallowed.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtDisallowed.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Normal;
			this.txtDisallowed.TextForeColor = System.Drawing.Color.Empty;
			this.txtDisallowed.WaterMarkForeColor = System.Drawing.Color.LightGray;
			this.txtDisallowed.WaterMarkText = "";
			// 
			// btnCommit
			// 
			this.btnCommit.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnCommit.Location = new System.Drawing.Point(10, 571);
			this.btnCommit.Name = "btnCommit";
			this.btnCommit.Size = new System.Drawing.Size(80, 80);
			this.btnCommit.TabIndex = 10;
			this.btnCommit.Text = "Commit\r\nF5 Total";
			this.btnCommit.UseVisualStyleBackColor = true;
			this.btnCommit.Click += new System.EventHandler(this.btnCommit_Click);
			// 
			// grdDisallowed
			// 
			this.grdDisallowed.AllowUserToAddRows = false;
			this.grdDisallowed.AllowUserToDeleteRows = false;
			this.grdDisallowed.AllowUserToResizeColumns = false;
			this.grdDisallowed.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCellsExceptHeaders;
			this.grdDisallowed.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
			this.DisallowedType,
			this.DisallowedPDate,
			this.DisallowedDate,
			this.DisallowedDocu,
			this.DisallowedTax,
			this.DisallowedAmt,
			this.DisallowedGst,
			this.DisallowedTotal});
			this.grdDisallowed.DataGridViewMode = JALRABEX.Utility.ccDataGridView.DataGridViewModeEnum.Lock;
			this.grdDisallowed.Location = new System.Drawing.Point(3, 324);
			this.grdDisallowed.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.grdDisallowed.Name = "grdDisallowed";
			this.grdDisallowed.ReadOnly = true;
			this.grdDisallowed.RowHeadersVisible = false;
			this.grdDisallowed.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.grdDisallowed.Size = new System.Drawing.Size(950, 100);
			this.grdDisallowed.TabIndex = 8;
			this.grdDisallowed.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.grd_CellDoubleClick);
			this.grdDisallowed.CellMouseEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.grd_CellMouseEnter);
			this.grdDisallowed.CellMouseLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.grd_CellMouseLeave);
			// 
			// DisallowedType
			// 
			dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
			this.DisallowedType.DefaultCellStyle = dataGridViewCellStyle1;
			this.DisallowedType.HeaderText = "Type";
			this.DisallowedType.Name = "DisallowedType";
			this.DisallowedType.ReadOnly = true;
			this.DisallowedType.Visible = false;
			// 
			// DisallowedPDate
			// 
			dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopCenter;
			this.DisallowedPDate.DefaultCellStyle = dataGridViewCellStyle2;
			this.DisallowedPDate.HeaderText = "Post Date";
			this.DisallowedPDate.Name = "DisallowedPDate";
			this.DisallowedPDate.ReadOnly = true;
			// 
			// DisallowedDate
			// 
			dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopCenter;
			this.DisallowedDate.DefaultCellStyle = dataGridViewCellStyle3;
			this.DisallowedDate.HeaderText = "Date";
			this.DisallowedDate.Name = "DisallowedDate";
			this.DisallowedDate.ReadOnly = true;
			// 
			// DisallowedDocu
			// 
			dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
			this.DisallowedDocu.DefaultCellStyle = dataGridViewCellStyle4;
			this.DisallowedDocu.HeaderText = "Document";
			this.DisallowedDocu.Name = "DisallowedDocu";
			this.DisallowedDocu.ReadOnly = true;
			// 
			// DisallowedTax
			// 
			dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
			this.DisallowedTax.DefaultCellStyle = dataGridViewCellStyle5;
			this.DisallowedTax.HeaderText = "Tax";
			this.DisallowedTax.Name = "DisallowedTax";
			this.DisallowedTax.ReadOnly = true;
			// 
			// DisallowedAmt
			// 
			dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
			this.DisallowedAmt.DefaultCellStyle = dataGridViewCellStyle6;
			this.DisallowedAmt.HeaderText = "Amount";
			this.DisallowedAmt.Name = "DisallowedAmt";
			this.DisallowedAmt.ReadOnly = true;
			// 
			// DisallowedGst
			// 
			dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
			this.DisallowedGst.DefaultCellStyle = dataGridViewCellStyle7;
			this.DisallowedGst.HeaderText = "GST";
			this.DisallowedGst.Name = "DisallowedGst";
			this.DisallowedGst.ReadOnly = true;
			// 
			// DisallowedTotal
			// 
			dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
			this.DisallowedTotal.DefaultCellStyle = dataGridViewCellStyle8;
			this.DisallowedTotal.HeaderText = "Total";
			this.DisallowedTotal.Name = "DisallowedTotal";
			this.DisallowedTotal.ReadOnly = true;
			// 
			// txtInput
			// 
			this.txtInput.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtInput.Location = new System.Drawing.Point(763, 297);
			this.txtInput.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.txtInput.Name = "txtInput";
			this.txtInput.ReadOnly = true;
			this.txtInput.Size = new System.Drawing.Size(187, 23);
			this.txtInput.TabIndex = 7;
			this.txtInput.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtInput.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Normal;
			this.txtInput.TextForeColor = System.Drawing.Color.Empty;
			this.txtInput.WaterMarkForeColor = System.Drawing.Color.LightGray;
			this.txtInput.WaterMarkText = "";
			// 
			// grdInput
			// 
			this.grdInput.AllowUserToAddRows = false;
			this.grdInput.AllowUserToDeleteRows = false;
			this.grdInput.AllowUserToResizeColumns = false;
			this.grdInput.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCellsExceptHeaders;
			this.grdInput.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
			this.InputType,
			this.InputPDate,
			this.InputDate,
			this.InputDocu,
			this.InputTax,
			this.InputAmt,
			this.InputGst,
			this.InputTotal});
			this.grdInput.DataGridViewMode = JALRABEX.Utility.ccDataGridView.DataGridViewModeEnum.Lock;
			this.grdInput.Location = new System.Drawing.Point(3, 172);
			this.grdInput.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.grdInput.Name = "grdInput";
			this.grdInput.ReadOnly = true;
			this.grdInput.RowHeadersVisible = false;
			this.grdInput.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.grdInput.Size = new System.Drawing.Size(947, 125);
			this.grdInput.TabIndex = 6;
			this.grdInput.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.grd_CellDoubleClick);
			this.grdInput.CellMouseEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.grd_CellMouseEnter);
			this.grdInput.CellMouseLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.grd_CellMouseLeave);
			// 
			// InputType
			// 
			dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
			this.InputType.DefaultCellStyle = dataGridViewCellStyle9;
			this.InputType.HeaderText = "Type";
			this.InputType.Name = "InputType";
			this.InputType.ReadOnly = true;
			this.InputType.Visible = false;
			// 
			// InputPDate
			// 
			dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopCenter;
			this.InputPDate.DefaultCellStyle = dataGridViewCellStyle10;
			this.InputPDate.HeaderText = "Post Date";
			this.InputPDate.Name = "InputPDate";
			this.InputPDate.ReadOnly = true;
			// 
			// InputDate
			// 
			dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopCenter;
			this.InputDate.DefaultCellStyle = dataGridViewCellStyle11;
			this.InputDate.HeaderText = "Date";
			this.InputDate.Name = "InputDate";
			this.InputDate.ReadOnly = true;
			// 
			// InputDocu
			// 
			dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
			this.InputDocu.DefaultCellStyle = dataGridViewCellStyle12;
			this.InputDocu.HeaderText = "Document";
			this.InputDocu.Name = "InputDocu";
			this.InputDocu.ReadOnly = true;
			// 
			// InputTax
			// 
			dataGridViewCellStyle13.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
			this.InputTax.DefaultCellStyle = dataGridViewCellStyle13;
			this.InputTax.HeaderText = "Tax";
			this.InputTax.Name = "InputTax";
			this.InputTax.ReadOnly = true;
			// 
			// InputAmt
			// 
			dataGridViewCellStyle14.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
			this.InputAmt.DefaultCellStyle = dataGridViewCellStyle14;
			this.InputAmt.HeaderText = "Amount";
			this.InputAmt.Name = "InputAmt";
			this.InputAmt.ReadOnly = true;
			// 
			// InputGst
			// 
			dataGridViewCellStyle15.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
			this.InputGst.DefaultCellStyle = dataGridViewCellStyle15;
			this.InputGst.HeaderText = "GST";
			this.InputGst.Name = "InputGst";
			this.InputGst.ReadOnly = true;
			// 
			// InputTotal
			// 
			dataGridViewCellStyle16.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
			this.InputTotal.DefaultCellStyle = dataGridViewCellStyle16;
			this.InputTotal.HeaderText = "Total";
			this.InputTotal.Name = "InputTotal";
			this.InputTotal.ReadOnly = true;
			// 
			// txtOutput
			// 
			this.txtOutput.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtOutput.Location = new System.Drawing.Point(763, 145);
			this.txtOutput.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.txtOutput.Name = "txtOutput";
			this.txtOutput.ReadOnly = true;
			this.txtOutput.Size = new System.Drawing.Size(187, 23);
			this.txtOutput.TabIndex = 5;
			this.txtOutput.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtOutput.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Normal;
			this.txtOutput.TextForeColor = System.Drawing.Color.Empty;
			this.txtOutput.WaterMarkForeColor = System.Drawing.Color.LightGray;
			this.txtOutput.WaterMarkText = "";
			// 
			// grdOutput
			// 
			this.grdOutput.AllowUserToAddRows = false;
			this.grdOutput.AllowUserToDeleteRows = false;
			this.grdOutput.AllowUserToResizeColumns = false;
			this.grdOutput.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCellsExceptHeaders;
			this.grdOutput.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
			this.OutputType,
			this.OutputPDate,
			this.OutputDate,
			this.OutputDocu,
			this.OutputTax,
			this.OutputAmt,
			this.OutputGst,
			this.OutputTotal});
			this.grdOutput.DataGridViewMode = JALRABEX.Utility.ccDataGridView.DataGridViewModeEnum.Lock;
			this.grdOutput.Location = new System.Drawing.Point(3, 20);
			this.grdOutput.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.grdOutput.Name = "grdOutput";
			this.grdOutput.ReadOnly = true;
			this.grdOutput.RowHeadersVisible = false;
			this.grdOutput.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.grdOutput.Size = new System.Drawing.Size(947, 125);
			this.grdOutput.TabIndex = 4;
			this.grdOutput.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.grd_CellDoubleClick);
			this.grdOutput.CellMouseEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.grd_CellMouseEnter);
			this.grdOutput.CellMouseLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.grd_CellMouseLeave);
			// 
			// OutputType
			// 
			dataGridViewCellStyle17.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
			this.OutputType.DefaultCellStyle = dataGridViewCellStyle17;
			this.OutputType.HeaderText = "Type";
			this.OutputType.Name = "OutputType";
			this.OutputType.ReadOnly = true;
			this.OutputType.Visible = false;
			// 
			// OutputPDate
			// 
			dataGridViewCellStyle18.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopCenter;
			this.OutputPDate.DefaultCellStyle = dataGridViewCellStyle18;
			this.OutputPDate.HeaderText = "Post Date";
			this.OutputPDate.Name = "OutputPDate";
			this.OutputPDate.ReadOnly = true;
			// 
			// OutputDate
			// 
			dataGridViewCellStyle19.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopCenter;
			this.OutputDate.DefaultCellStyle = dataGridViewCellStyle19;
			this.OutputDate.HeaderText = "Date";
			this.OutputDate.Name = "OutputDate";
			this.OutputDate.ReadOnly = true;
			// 
			// OutputDocu
			// 
			dataGridViewCellStyle20.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
			this.OutputDocu.DefaultCellStyle = dataGridViewCellStyle20;
			this.OutputDocu.HeaderText = "Document";
			this.OutputDocu.Name = "OutputDocu";
			this.OutputDocu.ReadOnly = true;
			// 
			// OutputTax
			// 
			dataGridViewCellStyle21.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
			this.OutputTax.DefaultCellStyle = dataGridViewCellStyle21;
			this.OutputTax.HeaderText = "Tax";
			this.OutputTax.Name = "OutputTax";
			this.OutputTax.ReadOnly = true;
			// 
			// OutputAmt
			// 
			dataGridViewCellStyle22.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
			this.OutputAmt.DefaultCellStyle = dataGridViewCellStyle22;
			this.OutputAmt.HeaderText = "Amount";
			this.OutputAmt.Name = "OutputAmt";
			this.OutputAmt.ReadOnly = true;
			// 
			// OutputGst
			// 
			dataGridViewCellStyle23.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
			this.OutputGst.DefaultCellStyle = dataGridViewCellStyle23;
			this.OutputGst.HeaderText = "GST";
			this.OutputGst.Name = "OutputGst";
			this.OutputGst.ReadOnly = true;
			// 
			// OutputTotal
			// 
			dataGridViewCellStyle24.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
			this.OutputTotal.DefaultCellStyle = dataGridViewCellStyle24;
			this.OutputTotal.HeaderText = "Total";
			this.OutputTotal.Name = "OutputTotal";
			this.OutputTotal.ReadOnly = true;
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.BackColor = System.Drawing.Color.Transparent;
			this.label3.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label3.Location = new System.Drawing.Point(3, 304);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(140, 16);
			this.label3.TabIndex = 1010;
			this.label3.Text = "GST Input (Disallowed)";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.BackColor = System.Drawing.Color.Transparent;
			this.label2.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label2.Location = new System.Drawing.Point(3, 152);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(65, 16);
			this.label2.TabIndex = 1011;
			this.label2.Text = "GST Input";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.BackColor = System.Drawing.Color.Transparent;
			this.label1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label1.Location = new System.Drawing.Point(3, 0);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(74, 16);
			this.label1.TabIndex = 1012;
			this.label1.Text = "GST Output";
			// 
			// dtpTo
			// 
			this.dtpTo.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.dtpTo.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.dtpTo.Location = new System.Drawing.Point(845, 10);
			this.dtpTo.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
			this.dtpTo.Name = "dtpTo";
			this.dtpTo.Size = new System.Drawing.Size(120, 23);
			this.dtpTo.TabIndex = 3;
			this.dtpTo.Value = new System.DateTime(2000, 1, 1, 0, 0, 0, 0);
			// 
			// lblTo
			// 
			this.lblTo.BackColor = System.Drawing.Color.Transparent;
			this.lblTo.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblTo.Location = new System.Drawing.Point(810, 10);
			this.lblTo.Name = "lblTo";
			this.lblTo.Size = new System.Drawing.Size(30, 23);
			this.lblTo.TabIndex = 1014;
			this.lblTo.Text = "To";
			this.lblTo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// dtpFrom
			// 
			this.dtpFrom.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.dtpFrom.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.dtpFrom.Location = new System.Drawing.Point(685, 10);
			this.dtpFrom.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
			this.dtpFrom.Name = "dtpFrom";
			this.dtpFrom.Size = new System.Drawing.Size(120, 23);
			this.dtpFrom.TabIndex = 2;
			this.dtpFrom.Value = new System.DateTime(2000, 1, 1, 0, 0, 0, 0);
			// 
			// lblFrom
			// 
			this.lblFrom.BackColor = System.Drawing.Color.Transparent;
			this.lblFrom.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblFrom.Location = new System.Drawing.Point(640, 10);
			this.lblFrom.Name = "lblFrom";
			this.lblFrom.Size = new System.Drawing.Size(40, 23);
			this.lblFrom.TabIndex = 1016;
			this.lblFrom.Text = "From";
			this.lblFrom.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// cboRange
			// 
			this.cboRange.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboRange.FormattingEnabled = true;
			this.cboRange.Location = new System.Drawing.Point(100, 10);
			this.cboRange.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.cboRange.Name = "cboRange";
			this.cboRange.Size = new System.Drawing.Size(179, 24);
			this.cboRange.TabIndex = 0;
			this.cboRange.SelectedIndexChanged += new System.EventHandler(this.cboRange_SelectedIndexChanged);
			// 
			// lblRange
			// 
			this.lblRange.BackColor = System.Drawing.Color.Transparent;
			this.lblRange.Location = new System.Drawing.Point(15, 9);
			this.lblRange.Name = "lblRange";
			this.lblRange.Size = new System.Drawing.Size(78, 23);
			this.lblRange.TabIndex = 1019;
			this.lblRange.Text = "Date Range";
			this.lblRange.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblEFilling
			// 
			this.lblEFilling.AutoSize = true;
			this.lblEFilling.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblEFilling.Location = new System.Drawing.Point(580, 635);
			this.lblEFilling.Name = "lblEFilling";
			this.lblEFilling.Size = new System.Drawing.Size(129, 16);
			this.lblEFilling.TabIndex = 1020;
			this.lblEFilling.Text = "Link To: IRAS e-filing";
			this.lblEFilling.Click += new System.EventHandler(this.lblEFilling_Click);
			this.lblEFilling.MouseEnter += new System.EventHandler(this.lblEFilling_MouseEnter);
			this.lblEFilling.MouseLeave += new System.EventHandler(this.lblEFilling_MouseLeave);
			// 
			// cboPrint
			// 
			this.cboPrint.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboPrint.DropDownWidth = 360;
			this.cboPrint.FormattingEnabled = true;
			this.cboPrint.Location = new System.Drawing.Point(720, 545);
			this.cboPrint.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.cboPrint.Name = "cboPrint";
			this.cboPrint.Size = new System.Drawing.Size(258, 24);
			this.cboPrint.TabIndex = 1026;
			// 
			// btnAnalysis
			// 
			this.btnAnalysis.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnAnalysis.Location = new System.Drawing.Point(724, 571);
			this.btnAnalysis.Name = "btnAnalysis";
			this.btnAnalysis.Size = new System.Drawing.Size(80, 80);
			this.btnAnalysis.TabIndex = 1027;
			this.btnAnalysis.Text = "F5 Change Analysis";
			this.btnAnalysis.UseVisualStyleBackColor = true;
			this.btnAnalysis.Click += new System.EventHandler(this.btnAnalysis_Click);
			// 
			// btnRecommit
			// 
			this.btnRecommit.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnRecommit.Location = new System.Drawing.Point(110, 571);
			this.btnRecommit.Name = "btnRecommit";
			this.btnRecommit.Size = new System.Drawing.Size(80, 80);
			this.btnRecommit.TabIndex = 1028;
			this.btnRecommit.Text = "Update\r\nIAF";
			this.btnRecommit.UseVisualStyleBackColor = true;
			this.btnRecommit.Click += new System.EventHandler(this.btnRecommit_Click);
			// 
			// tabGst
			// 
			this.tabGst.Alignment = System.Windows.Forms.TabAlignment.Bottom;
			this.tabGst.Controls.Add(this.pgCurrent);
			this.tabGst.Controls.Add(this.pgPrevious);
			this.tabGst.Location = new System.Drawing.Point(12, 37);
			this.tabGst.Name = "tabGst";
			this.tabGst.SelectedIndex = 0;
			this.tabGst.Size = new System.Drawing.Size(964, 480);
			this.tabGst.TabIndex = 1029;
			// 
			// pgCurrent
			// 
			this.pgCurrent.Controls.Add(this.label1);
			this.pgCurrent.Controls.Add(this.txtDisallowed);
			this.pgCurrent.Controls.Add(this.grdDisallowed);
			this.pgCurrent.Controls.Add(this.txtInput);
			this.pgCurrent.Controls.Add(this.grdInput);
			this.pgCurrent.Controls.Add(this.txtOutput);
			this.pgCurrent.Controls.Add(this.grdOutput);
			this.pgCurrent.Controls.Add(this.label3);
			this.pgCurrent.Controls.Add(this.label2);
			this.pgCurrent.Location = new System.Drawing.Point(4, 4);
			this.pgCurrent.Name = "pgCurrent";
			this.pgCurrent.Padding = new System.Windows.Forms.Padding(3);
			this.pgCurrent.Size = new System.Drawing.Size(956, 451);
			this.pgCurrent.TabIndex = 0;
			this.pgCurrent.Text = "Current";
			this.pgCurrent.UseVisualStyleBackColor = true;
			// 
			// pgPrevious
			// 
			this.pgPrevious.Controls.Add(this.label4);
			this.pgPrevious.Controls.Add(this.txtDisallowed2);
			this.pgPrevious.Controls.Add(this.grdDisallowed2);
			this.pgPrevious.Controls.Add(this.txtInput2);
			this.pgPrevious.Controls.Add(this.grdInput2);
			this.pgPrevious.Controls.Add(this.txtOutput2);
			this.pgPrevious.Controls.Add(this.grdOutput2);
			this.pgPrevious.Controls.Add(this.label5);
			this.pgPrevious.Controls.Add(this.label6);
			this.pgPrevious.Location = new System.Drawing.Point(4, 4);
			this.pgPrevious.Name = "pgPrevious";
			this.pgPrevious.Padding = new System.Windows.Forms.Padding(3);
			this.pgPrevious.Size = new System.Drawing.Size(956, 451);
			this.pgPrevious.TabIndex = 1;
			this.pgPrevious.Text = "Previous";
			this.pgPrevious.UseVisualStyleBackColor = true;
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.BackColor = System.Drawing.Color.Transparent;
			this.label4.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label4.Location = new System.Drawing.Point(3, 0);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(74, 16);
			this.label4.TabIndex = 1021;
			this.label4.Text = "GST Output";
			// 
			// txtDisallowed2
			// 
			this.txtDisallowed2.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtDisallowed2.Location = new System.Drawing.Point(766, 424);
			this.txtDisallowed2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.txtDisallowed2.Name = "txtDisallowed2";
			this.txtDisallowed2.ReadOnly = true;
			this.txtDisallowed2.Size = new System.Drawing.Size(187, 23);
			this.txtDisallowed2.TabIndex = 1018;
			this.txtDisallowed2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtDisallowed2.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Normal;
			this.txtDisallowed2.TextForeColor = System.Drawing.Color.Empty;
			this.txtDisallowed2.WaterMarkForeColor = System.Drawing.Color.LightGray;
			this.txtDisallowed2.WaterMarkText = "";
			// 
			// grdDisallowed2
			// 
			this.grdDisallowed2.AllowUserToAddRows = false;
			this.grdDisallowed2.AllowUserToDeleteRows = false;
			this.grdDisallowed2.AllowUserToResizeColumns = false;
			this.grdDisallowed2.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCellsExceptHeaders;
			this.grdDisallowed2.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
			this.Disallowed2Type,
			this.Disallowed2PDate,
			this.Disallowed2Date,
			this.Disallowed2Docu,
			this.Disallowed2Tax,
			this.Disallowed2Amt,
			this.Disallowed2Gst,
			this.Disallowed2Total});
			this.grdDisallowed2.DataGridViewMode = JALRABEX.Utility.ccDataGridView.DataGridViewModeEnum.Lock;
			this.grdDisallowed2.Location = new System.Drawing.Point(3, 324);
			this.grdDisallowed2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.grdDisallowed2.Name = "grdDisallowed2";
			this.grdDisallowed2.ReadOnly = true;
			this.grdDisallowed2.RowHeadersVisible = false;
			this.grdDisallowed2.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.grdDisallowed2.Size = new System.Drawing.Size(950, 100);
			this.grdDisallowed2.TabIndex = 1017;
			this.grdDisallowed2.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.grd_CellDoubleClick);
			this.grdDisallowed2.CellMouseEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.grd_CellMouseEnter);
			this.grdDisallowed2.CellMouseLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.grd_CellMouseLeave);
			// 
			// Disallowed2Type
			// 
			dataGridViewCellStyle25.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
			this.Disallowed2Type.DefaultCellStyle = dataGridViewCellStyle25;
			this.Disallowed2Type.HeaderText = "Type";
			this.Disallowed2Type.Name = "Disallowed2Type";
			this.Disallowed2Type.ReadOnly = true;
			this.Disallowed2Type.Visible = false;
			// 
			// Disallowed2PDate
			// 
			dataGridViewCellStyle26.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopCenter;
			this.Disallowed2PDate.DefaultCellStyle = dataGridViewCellStyle26;
			this.Disallowed2PDate.HeaderText = "Post Date";
			this.Disallowed2PDate.Name = "Disallowed2PDate";
			this.Disallowed2PDate.ReadOnly = true;
			// 
			// Disallowed2Date
			// 
			dataGridViewCellStyle27.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopCenter;
			this.Disallowed2Date.DefaultCellStyle = dataGridViewCellStyle27;
			this.Disallowed2Date.HeaderText = "Date";
			this.Disallowed2Date.Name = "Disallowed2Date";
			this.Disallowed2Date.ReadOnly = true;
			// 
			// Disallowed2Docu
			// 
			dataGridViewCellStyle28.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
			this.Disallowed2Docu.DefaultCellStyle = dataGridViewCellStyle28;
			this.Disallowed2Docu.HeaderText = "Document";
			this.Disallowed2Docu.Name = "Disallowed2Docu";
			this.Disallowed2Docu.ReadOnly = true;
			// 
			// Disallowed2Tax
			// 
			dataGridViewCellStyle29.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
			this.Disallowed2Tax.DefaultCellStyle = dataGridViewCellStyle29;
			this.Disallowed2Tax.HeaderText = "Tax";
			this.Disallowed2Tax.Name = "Disallowed2Tax";
			this.Disallowed2Tax.ReadOnly = true;
			// 
			// Disallowed2Amt
			// 
			dataGridViewCellStyle30.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
			this.Disallowed2Amt.DefaultCellStyle = dataGridViewCellStyle30;
			this.Disallowed2Amt.HeaderText = "Amount";
			this.Disallowed2Amt.Name = "Disallowed2Amt";
			this.Disallowed2Amt.ReadOnly = true;
			// 
			// Disallowed2Gst
			// 
			dataGridViewCellStyle31.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
			this.Disallowed2Gst.DefaultCellStyle = dataGridViewCellStyle31;
			this.Disallowed2Gst.HeaderText = "GST";
			this.Disallowed2Gst.Name = "Disallowed2Gst";
			this.Disallowed2Gst.ReadOnly = true;
			// 
			// Disallowed2Total
			// 
			dataGridViewCellStyle32.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
			this.Disallowed2Total.DefaultCellStyle = dataGridViewCellStyle32;
			this.Disallowed2Total.HeaderText = "Total";
			this.Disallowed2Total.Name = "Disallowed2Total";
			this.Disallowed2Total.ReadOnly = true;
			// 
			// txtInput2
			// 
			this.txtInput2.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtInput2.Location = new System.Drawing.Point(763, 297);
			this.txtInput2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.txtInput2.Name = "txtInput2";
			this.txtInput2.ReadOnly = true;
			this.txtInput2.Size = new System.Drawing.Size(187, 23);
			this.txtInput2.TabIndex = 1016;
			this.txtInput2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtInput2.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Normal;
			this.txtInput2.TextForeColor = System.Drawing.Color.Empty;
			this.txtInput2.WaterMarkForeColor = System.Drawing.Color.LightGray;
			this.txtInput2.WaterMarkText = "";
			// 
			// grdInput2
			// 
			this.grdInput2.AllowUserToAddRows = false;
			this.grdInput2.AllowUserToDeleteRows = false;
			this.grdInput2.AllowUserToResizeColumns = false;
			this.grdInput2.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCellsExceptHeaders;
			this.grdInput2.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
			this.Input2Type,
			this.Input2PDate,
			this.Input2Date,
			this.Input2Docu,
			this.Input2Tax,
			this.Input2Amt,
			this.Input2Gst,
			this.Input2Total});
			this.grdInput2.DataGridViewMode = JALRABEX.Utility.ccDataGridView.DataGridViewModeEnum.Lock;
			this.grdInput2.Location = new System.Drawing.Point(3, 172);
			this.grdInput2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.grdInput2.Name = "grdInput2";
			this.grdInput2.ReadOnly = true;
			this.grdInput2.RowHeadersVisible = false;
			this.grdInput2.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.grdInput2.Size = new System.Drawing.Size(947, 125);
			this.grdInput2.TabIndex = 1015;
			this.grdInput2.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.grd_CellDoubleClick);
			this.grdInput2.CellMouseEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.grd_CellMouseEnter);
			this.grdInput2.CellMouseLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.grd_CellMouseLeave);
			// 
			// Input2Type
			// 
			dataGridViewCellStyle33.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
			this.Input2Type.DefaultCellStyle = dataGridViewCellStyle33;
			this.Input2Type.HeaderText = "Type";
			this.Input2Type.Name = "Input2Type";
			this.Input2Type.ReadOnly = true;
			this.Input2Type.Visible = false;
			// 
			// Input2PDate
			// 
			dataGridViewCellStyle34.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopCenter;
			this.Input2PDate.DefaultCellStyle = dataGridViewCellStyle34;
			this.Input2PDate.HeaderText = "Post Date";
			this.Input2PDate.Name = "Input2PDate";
			this.Input2PDate.ReadOnly = true;
			// 
			// Input2Date
			// 
			dataGridViewCellStyle35.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopCenter;
			this.Input2Date.DefaultCellStyle = dataGridViewCellStyle35;
			this.Input2Date.HeaderText = "Date";
			this.Input2Date.Name = "Input2Date";
			this.Input2Date.ReadOnly = true;
			// 
			// Input2Docu
			// 
			dataGridViewCellStyle36.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
			this.Input2Docu.DefaultCellStyle = dataGridViewCellStyle36;
			this.Input2Docu.HeaderText = "Document";
			this.Input2Docu.Name = "Input2Docu";
			this.Input2Docu.ReadOnly = true;
			// 
			// Input2Tax
			// 
			dataGridViewCellStyle37.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
			this.Input2Tax.DefaultCellStyle = dataGridViewCellStyle37;
			this.Input2Tax.HeaderText = "Tax";
			this.Input2Tax.Name = "Input2Tax";
			this.Input2Tax.ReadOnly = true;
			// 
			// Input2Amt
			// 
			dataGridViewCellStyle38.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
			this.Input2Amt.DefaultCellStyle = dataGridViewCellStyle38;
			this.Input2Amt.HeaderText = "Amount";
			this.Input2Amt.Name = "Input2Amt";
			this.Input2Amt.ReadOnly = true;
			// 
			// Input2Gst
			// 
			dataGridViewCellStyle39.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
			this.Input2Gst.DefaultCellStyle = dataGridViewCellStyle39;
			this.Input2Gst.HeaderText = "GST";
			this.Input2Gst.Name = "Input2Gst";
			this.Input2Gst.ReadOnly = true;
			// 
			// Input2Total
			// 
			dataGridViewCellStyle40.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
			this.Input2Total.DefaultCellStyle = dataGridViewCellStyle40;
			this.Input2Total.HeaderText = "Total";
			this.Input2Total.Name = "Input2Total";
			this.Input2Total.ReadOnly = true;
			// 
			// txtOutput2
			// 
			this.txtOutput2.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtOutput2.Location = new System.Drawing.Point(763, 145);
			this.txtOutput2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.txtOutput2.Name = "txtOutput2";
			this.txtOutput2.ReadOnly = true;
			this.txtOutput2.Size = new System.Drawing.Size(187, 23);
			this.txtOutput2.TabIndex = 1014;
			this.txtOutput2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtOutput2.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Normal;
			this.txtOutput2.TextForeColor = System.Drawing.Color.Empty;
			this.txtOutput2.WaterMarkForeColor = System.Drawing.Color.LightGray;
			this.txtOutput2.WaterMarkText = "";
			// 
			// grdOutput2
			// 
			this.grdOutput2.AllowUserToAddRows = false;
			this.grdOutput2.AllowUserToDeleteRows = false;
			this.grdOutput2.AllowUserToResizeColumns = false;
			this.grdOutput2.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCellsExceptHeaders;
			this.grdOutput2.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
			this.Output2Type,
			this.Output2PDate,
			this.Output2Date,
			this.Output2Docu,
			this.Output2Tax,
			this.Output2Amt,
			this.Output2Gst,
			this.Output2Total});
			this.grdOutput2.DataGridViewMode = JALRABEX.Utility.ccDataGridView.DataGridViewModeEnum.Lock;
			this.grdOutput2.Location = new System.Drawing.Point(3, 20);
			this.grdOutput2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.grdOutput2.Name = "grdOutput2";
			this.grdOutput2.ReadOnly = true;
			this.grdOutput2.RowHeadersVisible = false;
			this.grdOutput2.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.grdOutput2.Size = new System.Drawing.Size(947, 125);
			this.grdOutput2.TabIndex = 1013;
			this.grdOutput2.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.grd_CellDoubleClick);
			this.grdOutput2.CellMouseEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.grd_CellMouseEnter);
			this.grdOutput2.CellMouseLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.grd_CellMouseLeave);
			// 
			// Output2Type
			// 
			dataGridViewCellStyle41.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
			this.Output2Type.DefaultCellStyle = dataGridViewCellStyle41;
			this.Output2Type.HeaderText = "Type";
			this.Output2Type.Name = "Output2Type";
			this.Output2Type.ReadOnly = true;
			this.Output2Type.Visible = false;
			// 
			// Output2PDate
			// 
			dataGridViewCellStyle42.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopCenter;
			this.Output2PDate.DefaultCellStyle = dataGridViewCellStyle42;
			this.Output2PDate.HeaderText = "Post Date";
			this.Output2PDate.Name = "Output2PDate";
			this.Output2PDate.ReadOnly = true;
			// 
			// Output2Date
			// 
			dataGridViewCellStyle43.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopCenter;
			this.Output2Date.DefaultCellStyle = dataGridViewCellStyle43;
			this.Output2Date.HeaderText = "Date";
			this.Output2Date.Name = "Output2Date";
			this.Output2Date.ReadOnly = true;
			// 
			// Output2Docu
			// 
			dataGridViewCellStyle44.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
			this.Output2Docu.DefaultCellStyle = dataGridViewCellStyle44;
			this.Output2Docu.HeaderText = "Document";
			this.Output2Docu.Name = "Output2Docu";
			this.Output2Docu.ReadOnly = true;
			// 
			// Output2Tax
			// 
			dataGridViewCellStyle45.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
			this.Output2Tax.DefaultCellStyle = dataGridViewCellStyle45;
			this.Output2Tax.HeaderText = "Tax";
			this.Output2Tax.Name = "Output2Tax";
			this.Output2Tax.ReadOnly = true;
			// 
			// Output2Amt
			// 
			dataGridViewCellStyle46.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
			this.Output2Amt.DefaultCellStyle = dataGridViewCellStyle46;
			this.Output2Amt.HeaderText = "Amount";
			this.Output2Amt.Name = "Output2Amt";
			this.Output2Amt.ReadOnly = true;
			// 
			// Output2Gst
			// 
			dataGridViewCellStyle47.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
			this.Output2Gst.DefaultCellStyle = dataGridViewCellStyle47;
			this.Output2Gst.HeaderText = "GST";
			this.Output2Gst.Name = "Output2Gst";
			this.Output2Gst.ReadOnly = true;
			// 
			// Output2Total
			// 
			dataGridViewCellStyle48.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
			this.Output2Total.DefaultCellStyle = dataGridViewCellStyle48;
			this.Output2Total.HeaderText = "Total";
			this.Output2Total.Name = "Output2Total";
			this.Output2Total.ReadOnly = true;
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.BackColor = System.Drawing.Color.Transparent;
			this.label5.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label5.Location = new System.Drawing.Point(3, 304);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(140, 16);
			this.label5.TabIndex = 1019;
			this.label5.Text = "GST Input (Disallowed)";
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.BackColor = System.Drawing.Color.Transparent;
			this.label6.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label6.Location = new System.Drawing.Point(3, 152);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(65, 16);
			this.label6.TabIndex = 1020;
			this.label6.Text = "GST Input";
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.BackColor = System.Drawing.Color.Transparent;
			this.label7.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label7.Location = new System.Drawing.Point(677, 521);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(37, 16);
			this.label7.TabIndex = 1030;
			this.label7.Text = "Total";
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.BackColor = System.Drawing.Color.Transparent;
			this.label8.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label8.Location = new System.Drawing.Point(200, 587);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(271, 64);
			this.label8.TabIndex = 1031;
			this.label8.Text = "Note:\r\nUpdate IAF will NOT affect\r\nCommitted F5 Total Amount.\r\nIt will only update" +
"" +
" reference details in IAF file.";
			// 
			// label9
			// 
			this.label9.AutoSize = true;
			this.label9.BackColor = System.Drawing.Color.Transparent;
			this.label9.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label9.Location = new System.Drawing.Point(653, 548);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(61, 16);
			this.label9.TabIndex = 1032;
			this.label9.Text = "Printout :";
			// 
			// frmRptGST2
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(984, 662);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
			this.Name = "frmRptGST2";
			this.Text = "GST";
			this.Load += new System.EventHandler(this.Form_Load);
			this.tpgPreview.ResumeLayout(false);
			this.tpgPreview.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.grdDisallowed)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.grdInput)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.grdOutput)).EndInit();
			this.tabGst.ResumeLayout(false);
			this.pgCurrent.ResumeLayout(false);
			this.pgCurrent.PerformLayout();
			this.pgPrevious.ResumeLayout(false);
			this.pgPrevious.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.grdDisallowed2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.grdInput2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.grdOutput2)).EndInit();
			this.ResumeLayout(false);
		}
		private System.Windows.Forms.Label lblRange;
		private JALRABEX.Utility.ccComboBox cboRange;
		private System.Windows.Forms.Label lblFrom;
		private JALRABEX.Utility.ccDateTimePicker dtpFrom;
		private System.Windows.Forms.Label lblTo;
		private JALRABEX.Utility.ccDateTimePicker dtpTo;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private JALRABEX.Utility.ccDataGridView grdOutput;
		private JALRABEX.Utility.ccTextBox txtOutput;
		private JALRABEX.Utility.ccDataGridView grdInput;
		private JALRABEX.Utility.ccTextBox txtInput;
		private JALRABEX.Utility.ccDataGridView grdDisallowed;
		private System.Windows.Forms.Button btnCommit;
		private JALRABEX.Utility.ccTextBox txtDisallowed;
		private JALRABEX.Utility.ccTextBox txtTotal;
		private System.Windows.Forms.Label lblEFilling;
		private JALRABEX.Utility.ccComboBox cboPrint;
		private System.Windows.Forms.DataGridViewTextBoxColumn OutputType;
		private System.Windows.Forms.DataGridViewTextBoxColumn OutputPDate;
		private System.Windows.Forms.DataGridViewTextBoxColumn OutputDate;
		private System.Windows.Forms.DataGridViewTextBoxColumn OutputDocu;
		private System.Windows.Forms.DataGridViewTextBoxColumn OutputTax;
		private System.Windows.Forms.DataGridViewTextBoxColumn OutputAmt;
		private System.Windows.Forms.DataGridViewTextBoxColumn OutputGst;
		private System.Windows.Forms.DataGridViewTextBoxColumn OutputTotal;
		private System.Windows.Forms.DataGridViewTextBoxColumn InputType;
		private System.Windows.Forms.DataGridViewTextBoxColumn InputPDate;
		private System.Windows.Forms.DataGridViewTextBoxColumn InputDate;
		private System.Windows.Forms.DataGridViewTextBoxColumn InputDocu;
		private System.Windows.Forms.DataGridViewTextBoxColumn InputTax;
		private System.Windows.Forms.DataGridViewTextBoxColumn InputAmt;
		private System.Windows.Forms.DataGridViewTextBoxColumn InputGst;
		private System.Windows.Forms.DataGridViewTextBoxColumn InputTotal;
		private System.Windows.Forms.DataGridViewTextBoxColumn DisallowedType;
		private System.Windows.Forms.DataGridViewTextBoxColumn DisallowedPDate;
		private System.Windows.Forms.DataGridViewTextBoxColumn DisallowedDate;
		private System.Windows.Forms.DataGridViewTextBoxColumn DisallowedDocu;
		private System.Windows.Forms.DataGridViewTextBoxColumn DisallowedTax;
		private System.Windows.Forms.DataGridViewTextBoxColumn DisallowedAmt;
		private System.Windows.Forms.DataGridViewTextBoxColumn DisallowedGst;
		private System.Windows.Forms.DataGridViewTextBoxColumn DisallowedTotal;
		private System.Windows.Forms.Button btnAnalysis;
		private System.Windows.Forms.Button btnRecommit;
		private JALRABEX.Utility.ccTabControl tabGst;
		private System.Windows.Forms.TabPage pgCurrent;
		/// <summary>
		/// This page is removed and re-added at runtime by FormInit, FormNew and FormShow,
		/// depending on whether earlier-period rows exist.
		/// </summary>
		private System.Windows.Forms.TabPage pgPrevious;
		private System.Windows.Forms.Label label4;
		private JALRABEX.Utility.ccTextBox txtDisallowed2;
		private JALRABEX.Utility.ccDataGridView grdDisallowed2;
		private System.Windows.Forms.DataGridViewTextBoxColumn Disallowed2Type;
		private System.Windows.Forms.DataGridViewTextBoxColumn Disallowed2PDate;
		private System.Windows.Forms.DataGridViewTextBoxColumn Disallowed2Date;
		private System.Windows.Forms.DataGridViewTextBoxColumn Disallowed2Docu;
		private System.Windows.Forms.DataGridViewTextBoxColumn Disallowed2Tax;
		private System.Windows.Forms.DataGridViewTextBoxColumn Disallowed2Amt;
		private System.Windows.Forms.DataGridViewTextBoxColumn Disallowed2Gst;
		private System.Windows.Forms.DataGridViewTextBoxColumn Disallowed2Total;
		private JALRABEX.Utility.ccTextBox txtInput2;
		private JALRABEX.Utility.ccDataGridView grdInput2;
		private System.Windows.Forms.DataGridViewTextBoxColumn Input2Type;
		private System.Windows.Forms.DataGridViewTextBoxColumn Input2PDate;
		private System.Windows.Forms.DataGridViewTextBoxColumn Input2Date;
		private System.Windows.Forms.DataGridViewTextBoxColumn Input2Docu;
		private System.Windows.Forms.DataGridViewTextBoxColumn Input2Tax;
		private System.Windows.Forms.DataGridViewTextBoxColumn Input2Amt;
		private System.Windows.Forms.DataGridViewTextBoxColumn Input2Gst;
		private System.Windows.Forms.DataGridViewTextBoxColumn Input2Total;
		private JALRABEX.Utility.ccTextBox txtOutput2;
		private JALRABEX.Utility.ccDataGridView grdOutput2;
		private System.Windows.Forms.DataGridViewTextBoxColumn Output2Type;
		private System.Windows.Forms.DataGridViewTextBoxColumn Output2PDate;
		private System.Windows.Forms.DataGridViewTextBoxColumn Output2Date;
		private System.Windows.Forms.DataGridViewTextBoxColumn Output2Docu;
		private System.Windows.Forms.DataGridViewTextBoxColumn Output2Tax;
		private System.Windows.Forms.DataGridViewTextBoxColumn Output2Amt;
		private System.Windows.Forms.DataGridViewTextBoxColumn Output2Gst;
		private System.Windows.Forms.DataGridViewTextBoxColumn Output2Total;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label9;
	}
}
