/*
 * Lets the user choose a month range, loads GST detail rows for it and shows them as output, input
 * and disallowed-input grids, with a net total, so a GST admin can move the company's GST lock
 * date forward. Form_Load runs FormInit, which seeds the month and year combos from the current
 * lock date. FormShow, called through the report base, turns the combos into dtFrom and dtTo and
 * decides whether posting is allowed. It then fetches one DataTable and hands it to six populate
 * methods, which split it by tax type, disallow flag and current flag. ReportPrint and
 * GetGSTFormInfo read the same dtFrom, dtTo and iSelect, so FormShow must run first to fill them
 * from the combos. btnCommit writes the lock row and FormNew clears everything back to the
 * pre-filter state.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using JALRABEX.Utility;
using JALRABEX.WinApp.Library;
using JALRABEX.BusinessLayer;
using JALRABEX.BusinessLogic;
using JALRABEX.WinApp.CommonClass;

namespace JALRABEX.WinApp.frmRpt
{
    public partial class frmRptGST : JALRABEXReportBase
    {
        //----------------------------------------------
        // Program:     frmRptGST
        // Description: Filter for GST Report.
        // Date:        2011.12.26
        // Remarks:     -
        //----------------------------------------------

        string sFormat = JALRABEXUtility.getDecimalFormat(CurrentAccess.sCompanyGstCurrency, true);

        /// <summary>
        /// Range shared by FormShow, ReportPrint, GetGSTFormInfo and btnCommit_Click. FormInit sets
        /// both to month starts; FormShow sets dtFrom to the first day of the from-month and dtTo
        /// to the last day of the to-month.
        /// </summary>
        DateTime dtFrom, dtTo;
        /// <summary>
        /// FormShow sets this to 1 before it reads the combos and puts it back to 0 if they are
        /// invalid; FormNew also resets it. The combo-based print path refuses to print while it is
        /// 0.
        /// </summary>
        int iSelect; // 0=nothing, 1=Detail

        /// <summary>
        /// Created in FormInit. It fills cboPrint, and ReportPrint later asks it for the child
        /// report list and report info of the chosen code.
        /// </summary>
        CCReportList mCCReportList;

        public frmRptGST()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Shows the wait cursor only for the length of FormInit, which makes several lookups
        /// before the form appears.
        /// </summary>
        private void Form_Load(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            FormInit();
            this.Cursor = Cursors.Default;
        }
        /// <summary>
        /// Sets up the screen once: button sizes and visibility by user rights, the month and year
        /// choices, a default period after the lock date, and zeroed totals.
        /// </summary>
        private void FormInit()
        {
            // With the report list form, printing goes through a separate dialog, so the printout
            // label and combo are hidden and the base print button is relabelled.
            if (CurrentAccess.UseReportListForm)
            {
                label9.Visible = false;
                cboPrint.Visible = false;
                PrintButtonText = "Report";
            }

            btnCommit.Height = CurrentAccess.iButtonSize;
            btnAnalysis.Height = CurrentAccess.iButtonSize;
            btnRecommit.Height = CurrentAccess.iButtonSize;
            // Short buttons cannot fit the two-word caption, and the link label is raised by 43
            // pixels to sit level with them.
            if (CurrentAccess.iButtonSize < 80)
            {
                btnCommit.Text = "Post";
                lblEFilling.Top = lblEFilling.Top - 43;
            }

            mCCReportList = new CCReportList();
            mCCReportList.LoadParentCboPrint(cboPrint, "GST");

            dtpLock.Value = JALRABEXUtility.GetGstLockDate(CurrentAccess.sCompanyCode);
            // Only GST admins see the post button and its warning labels. For other users the
            // button stays hidden even when FormShow later enables it.
            if(!CurrentAccess.isGstAdmin)
            {
                btnCommit.Visible = false;
                label11.Visible = false;
                label12.Visible = false;
            }

            // Nothing can be posted until FormShow has checked a period against the lock date.
            btnCommit.Enabled = false;
            btnAnalysis.Enabled = false;
            btnRecommit.Enabled = false;

            DateTime lockDate = JALRABEXUtility.GetGstLockDate(CurrentAccess.sCompanyCode);
            // Moving to day 1 makes the AddMonths calls below land on month starts. Example: a
            // lock date of 15 Mar becomes 1 Mar, so dtFrom is 1 Apr and dtTo is 1 Jun, and the
            // combos show Apr to Jun.
            lockDate = new DateTime(lockDate.Year, lockDate.Month, 1);

            List<JALRABEXListItem> monthList = new List<JALRABEXListItem>();
            monthList.Add(new JALRABEXListItem(1, "Jan"));
            monthList.Add(new JALRABEXListItem(2, "Feb"));
            monthList.Add(new JALRABEXListItem(3, "Mar"));
            monthList.Add(new JALRABEXListItem(4, "Apr"));
            monthList.Add(new JALRABEXListItem(5, "May"));
            monthList.Add(new JALRABEXListItem(6, "Jun"));
            monthList.Add(new JALRABEXListItem(7, "Jul"));
            monthList.Add(new JALRABEXListItem(8, "Aug"));
            monthList.Add(new JALRABEXListItem(9, "Sep"));
            monthList.Add(new JALRABEXListItem(10, "Oct"));
            monthList.Add(new JALRABEXListItem(11, "Nov"));
            monthList.Add(new JALRABEXListItem(12, "Dec"));

            List<JALRABEXListItem> yearList = new List<JALRABEXListItem>();
            int currentYear = DateTime.Now.Year;
            // Offers seven years, from five years back to next year, with the year number as both
            // value and text.
            for(int y = currentYear - 5; y < currentYear + 2; y++)
                yearList.Add(new JALRABEXListItem(y, y.ToString()));

            // Each combo gets its own array but shares the same item objects. The selection is
            // made by value below.
            cboFromMonth.Items.AddRange(monthList.ToArray());
            cboToMonth.Items.AddRange(monthList.ToArray());
            cboFromYear.Items.AddRange(yearList.ToArray());
            cboToYear.Items.AddRange(yearList.ToArray());

            dtFrom = lockDate.AddMonths(1);
            dtTo = lockDate.AddMonths(3);

            JALRABEXCombobox.SetSelectedValue(cboFromMonth, dtFrom.Month);
            JALRABEXCombobox.SetSelectedValue(cboToMonth, dtTo.Month);
            JALRABEXCombobox.SetSelectedValue(cboFromYear, dtFrom.Year);
            JALRABEXCombobox.SetSelectedValue(cboToYear, dtTo.Year);

            iSelect = 0;

            // The Previous tab stays hidden until FormShow finds rows whose isCurrent is 0.
            tabGst.TabPages.Remove(pgPrevious);

            JALRABEXCombobox.SetSelectedValue(cboPrint, "");
            txtOutput.Text = JALRABEXUtility.convertAmountToCurrencyFormat(CurrentAccess.sCompanyGstCurrency, 0);
        }
        /// <summary>
        /// Puts the screen back to its unfiltered state after a post: buttons are disabled, all six
        /// grids are unbound, every total shows zero, and the Previous tab is hidden.
        /// </summary>
        private void FormNew()
        {
            btnCommit.Enabled = false;
            btnAnalysis.Enabled = false;
            btnRecommit.Enabled = false;

            iSelect = 0;
            grdOutput.DataSource = null;
            grdInput.DataSource = null;
            grdDisallowed.DataSource = null;
            grdOutput2.DataSource = null;
            grdInput2.DataSource = null;
            grdDisallowed2.DataSource = null;

            txtOutput.Text = JALRABEXUtility.convertAmountToCurrencyFormat(CurrentAccess.sCompanyGstCurrency, 0);
            txtInput.Text = JALRABEXUtility.convertAmountToCurrencyFormat(CurrentAccess.sCompanyGstCurrency, 0);
            txtDisallowed.Text = JALRABEXUtility.convertAmountToCurrencyFormat(CurrentAccess.sCompanyGstCurrency, 0);
            txtOutput2.Text = JALRABEXUtility.convertAmountToCurrencyFormat(CurrentAccess.sCompanyGstCurrency, 0);
            txtInput2.Text = JALRABEXUtility.convertAmountToCurrencyFormat(CurrentAccess.sCompanyGstCurrency, 0);
            txtDisallowed2.Text = JALRABEXUtility.convertAmountToCurrencyFormat(CurrentAccess.sCompanyGstCurrency, 0);
            txtTotal.Text = JALRABEXUtility.convertAmountToCurrencyFormat(CurrentAccess.sCompanyGstCurrency, 0);
            tabGst.TabPages.Remove(pgPrevious);
        }
        protected override void FormShow()
        {
            //Filter
            try
            {
                //Get start month and year
                iSelect = 1;

                // Any failure while reading the combos or building the date, such as a missing
                // selection, is caught below. iSelect then goes back to 0 and nothing is loaded.
                int fromMonth = JALRABEXCombobox.GetSelectedValue(cboFromMonth);
                int fromYear = JALRABEXCombobox.GetSelectedValue(cboFromYear);
                DateTime fromDate = new DateTime(fromYear, fromMonth, 1);
                dtFrom = fromDate;

                //Get end month and year
                // 2014Mar25 - Change all calculation to fixed day, or to end of month.
                int toMonth = JALRABEXCombobox.GetSelectedValue(cboToMonth);
                int toYear = JALRABEXCombobox.GetSelectedValue(cboToYear);
                DateTime toDate = new DateTime(toYear, toMonth, 1);
                // dtTo becomes the last day of the to-month, so a single-month range (from Apr to
                // Apr) still gives dtTo later than dtFrom.
                toDate = JALRABEXDate.MonthEnd(toDate);

                dtTo = toDate;
            }
            catch
            {
                JALRABEXMessageBox.Show("Invalid Period. Please make sure that you have selecet both the month and year for the period.", "GST Report");
                iSelect = 0;
                return;
            }

            DateTime lockDate = dtpLock.Value;
            // The 1900-01-01 value takes its own rule: posting needs a forward range that lies
            // wholly before today. Any other lock date needs both ends of the range after the lock
            // date.
            if (lockDate == new DateTime(1900, 01, 01))
            {
                if (dtTo > dtFrom && dtFrom < JALRABEXDate.Now() && dtTo < JALRABEXDate.Now())
                    btnCommit.Enabled = true;
                else
                    btnCommit.Enabled = false;
            }
            else
            {
                // Example: with the lock at the end of March, Apr to Jun passes, but Mar to Jun
                // fails because dtFrom (1 Mar) is not after the lock date.
                if (dtFrom > lockDate && dtTo > lockDate && dtTo > dtFrom)
                    btnCommit.Enabled = true;
                else
                    btnCommit.Enabled = false;
            }

            // One query feeds all six grids. Each populate method filters this same table by
            // TaxType, Disallow and isCurrent, so the table must carry all three columns.
            DataTable dt = CCGST.getGstDetailDT(dtFrom, dtTo);

            populateGrdOutput(dt);
            populateGrdInput(dt);
            populateGrdDisallowed(dt);

            // The net total is read back from the formatted text boxes that the populate calls
            // above have just set. It is output GST minus allowed input GST; disallowed input is
            // not counted. Example: 700.00 output and 250.00 input give 450.00.
            decimal dTotal = JALRABEXConvert.ToDecimal(txtOutput.Text) - JALRABEXConvert.ToDecimal(txtInput.Text);
            //Populate table 2
            if (tabGst.TabPages.Count == 1)
                tabGst.TabPages.Add(pgPrevious);
            populateGrdOutput2(dt);
            populateGrdInput2(dt);
            populateGrdDisallowed2(dt);

            // Earlier rows (isCurrent = 0) shift the total the same way. Continuing the example,
            // 30.00 previous output and 10.00 previous input raise 450.00 to 470.00. With no
            // earlier rows the tab is hidden again.
            if ((grdOutput2.RowCount + grdInput2.RowCount + grdDisallowed2.RowCount) != 0)
            {
                JALRABEXMessageBox.Show("Previous transaction found");
                dTotal += JALRABEXConvert.ToDecimal(txtOutput2.Text);
                dTotal -= JALRABEXConvert.ToDecimal(txtInput2.Text);
            }
            else
                tabGst.TabPages.Remove(pgPrevious);
            txtTotal.Text = dTotal.ToString(sFormat);
        }

        #region Populate Grid
        /// <summary>
        /// Binds output-tax rows from the current set to grdOutput and sums their GST into
        /// txtOutput. The five sibling methods differ only in grid, filter and target box.
        /// </summary>
        private void populateGrdOutput(DataTable dt)
        {
            DataView dv = new DataView(dt);
            // A view is used so the grid shows only matching rows while the table stays whole for
            // the other grids.
            dv.RowFilter = "TaxType = 'O' AND isCurrent = 1";

            // Formats go on the designer columns before binding, so values show with the company
            // date format and GST currency decimals.
            grdOutput.Columns["OutputDate"].DefaultCellStyle.Format = CurrentAccess.sDateFormat;
            grdOutput.Columns["OutputAmt"].DefaultCellStyle.Format = sFormat;
            grdOutput.Columns["OutputGst"].DefaultCellStyle.Format = sFormat;
            grdOutput.Columns["OutputTotal"].DefaultCellStyle.Format = sFormat;

            // Turning off auto columns keeps only the seven designer columns. Each one is then
            // tied to a table field by DataPropertyName, including the hidden Type column used by
            // the double-click handler.
            grdOutput.AutoGenerateColumns = false;
            grdOutput.DataSource = dv;
            grdOutput.Columns["OutputType"].DataPropertyName = "Type";
            grdOutput.Columns["OutputDate"].DataPropertyName = "Date";
            grdOutput.Columns["OutputDocu"].DataPropertyName = "Docu";
            grdOutput.Columns["OutputTax"].DataPropertyName = "Tax";
            grdOutput.Columns["OutputAmt"].DataPropertyName = "Amt";
            grdOutput.Columns["OutputGst"].DataPropertyName = "Gst";
            grdOutput.Columns["OutputTotal"].DataPropertyName = "Total";

            // Compute takes the same filter as the view, so the box total matches the rows shown.
            decimal dOutput = JALRABEXConvert.ToDecimal(dt.Compute("SUM(Gst)", "TaxType = 'O' AND isCurrent = 1"));
            txtOutput.Text = dOutput.ToString(sFormat);
        }
        /// <summary>
        /// Input tax that is allowed (Disallow = 0) from the current set. This sum is the one
        /// FormShow subtracts from output.
        /// </summary>
        private void populateGrdInput(DataTable dt)
        {
            DataView dv = new DataView(dt);
            dv.RowFilter = "TaxType = 'I' AND Disallow = 0 AND isCurrent = 1";

            grdInput.Columns["InputDate"].DefaultCellStyle.Format = CurrentAccess.sDateFormat;
            grdInput.Columns["InputAmt"].DefaultCellStyle.Format = sFormat;
            grdInput.Columns["InputGst"].DefaultCellStyle.Format = sFormat;
            grdInput.Columns["InputTotal"].DefaultCellStyle.Format = sFormat;

            grdInput.AutoGenerateColumns = false;
            grdInput.DataSource = dv;
            grdInput.Columns["InputType"].DataPropertyName = "Type";
            grdInput.Columns["InputDate"].DataPropertyName = "Date";
            grdInput.Columns["InputDocu"].DataPropertyName = "Docu";
            grdInput.Columns["InputTax"].DataPropertyName = "Tax";
            grdInput.Columns["InputAmt"].DataPropertyName = "Amt";
            grdInput.Columns["InputGst"].DataPropertyName = "Gst";
            grdInput.Columns["InputTotal"].DataPropertyName = "Total";

            decimal dInput = JALRABEXConvert.ToDecimal(dt.Compute("SUM(Gst)", "TaxType = 'I' AND Disallow = 0 AND isCurrent = 1"));
            txtInput.Text = dInput.ToString(sFormat);
        }
        /// <summary>
        /// Input tax with Disallow = 1 from the current set. It is shown with its own total but
        /// plays no part in txtTotal.
        /// </summary>
        private void populateGrdDisallowed(DataTable dt)
        {
            DataView dv = new DataView(dt);
            dv.RowFilter = "TaxType = 'I' AND Disallow = 1 AND isCurrent = 1";

            grdDisallowed.Columns["DisallowedDate"].DefaultCellStyle.Format = CurrentAccess.sDateFormat;
            grdDisallowed.Columns["DisallowedAmt"].DefaultCellStyle.Format = sFormat;
            grdDisallowed.Columns["DisallowedGst"].DefaultCellStyle.Format = sFormat;
            grdDisallowed.Columns["DisallowedTotal"].DefaultCellStyle.Format = sFormat;

            grdDisallowed.AutoGenerateColumns = false;
            grdDisallowed.DataSource = dv;
            grdDisallowed.Columns["DisallowedType"].DataPropertyName = "Type";
            grdDisallowed.Columns["DisallowedDate"].DataPropertyName = "Date";
            grdDisallowed.Columns["DisallowedDocu"].DataPropertyName = "Docu";
            grdDisallowed.Columns["DisallowedTax"].DataPropertyName = "Tax";
            grdDisallowed.Columns["DisallowedAmt"].DataPropertyName = "Amt";
            grdDisallowed.Columns["DisallowedGst"].DataPropertyName = "Gst";
            grdDisallowed.Columns["DisallowedTotal"].DataPropertyName = "Total";

            decimal dDisallowed = JALRABEXConvert.ToDecimal(dt.Compute("SUM(Gst)", "TaxType = 'I' AND Disallow = 1 AND isCurrent = 1"));
            txtDisallowed.Text = dDisallowed.ToString(sFormat);
        }
        // Table 2
        private void populateGrdOutput2(DataTable dt)
        {
            // Output tax rows with isCurrent = 0 go to the Previous tab. Their GST sum is added
            // into FormShow's total.
            DataView dv = new DataView(dt);
            dv.RowFilter = "TaxType = 'O' AND isCurrent = 0";

            grdOutput2.Columns["Output2Date"].DefaultCellStyle.Format = CurrentAccess.sDateFormat;
            grdOutput2.Columns["Output2Amt"].DefaultCellStyle.Format = sFormat;
            grdOutput2.Columns["Output2Gst"].DefaultCellStyle.Format = sFormat;
            grdOutput2.Columns["Output2Total"].DefaultCellStyle.Format = sFormat;

            grdOutput2.AutoGenerateColumns = false;
            grdOutput2.DataSource = dv;
            grdOutput2.Columns["Output2Type"].DataPropertyName = "Type";
            grdOutput2.Columns["Output2Date"].DataPropertyName = "Date";
            grdOutput2.Columns["Output2Docu"].DataPropertyName = "Docu";
            grdOutput2.Columns["Output2Tax"].DataPropertyName = "Tax";
            grdOutput2.Columns["Output2Amt"].DataPropertyName = "Amt";
            grdOutput2.Columns["Output2Gst"].DataPropertyName = "Gst";
            grdOutput2.Columns["Output2Total"].DataPropertyName = "Total";

            decimal dOutput = JALRABEXConvert.ToDecimal(dt.Compute("SUM(Gst)", "TaxType = 'O' AND isCurrent = 0"));
            txtOutput2.Text = dOutput.ToString(sFormat);
        }
        private void populateGrdInput2(DataTable dt)
        {
            // Allowed input rows with isCurrent = 0. Their sum is subtracted from FormShow's
            // total.
            DataView dv = new DataView(dt);
            dv.RowFilter = "TaxType = 'I' AND Disallow = 0 AND isCurrent = 0";

            grdInput2.Columns["Input2Date"].DefaultCellStyle.Format = CurrentAccess.sDateFormat;
            grdInput2.Columns["Input2Amt"].DefaultCellStyle.Format = sFormat;
            grdInput2.Columns["Input2Gst"].DefaultCellStyle.Format = sFormat;
            grdInput2.Columns["Input2Total"].DefaultCellStyle.Format = sFormat;

            grdInput2.AutoGenerateColumns = false;
            grdInput2.DataSource = dv;
            grdInput2.Columns["Input2Type"].DataPropertyName = "Type";
            grdInput2.Columns["Input2Date"].DataPropertyName = "Date";
            grdInput2.Columns["Input2Docu"].DataPropertyName = "Docu";
            grdInput2.Columns["Input2Tax"].DataPropertyName = "Tax";
            grdInput2.Columns["Input2Amt"].DataPropertyName = "Amt";
            grdInput2.Columns["Input2Gst"].DataPropertyName = "Gst";
            grdInput2.Columns["Input2Total"].DataPropertyName = "Total";

            decimal dInput = JALRABEXConvert.ToDecimal(dt.Compute("SUM(Gst)", "TaxType = 'I' AND Disallow = 0 AND isCurrent = 0"));
            txtInput2.Text = dInput.ToString(sFormat);
        }
        private void populateGrdDisallowed2(DataTable dt)
        {
            // Disallowed input rows with isCurrent = 0. Like the current disallowed grid, it is
            // shown only and not totalled into txtTotal.
            DataView dv = new DataView(dt);
            dv.RowFilter = "TaxType = 'I' AND Disallow = 1 AND isCurrent = 0";

            grdDisallowed2.Columns["Disallowed2Date"].DefaultCellStyle.Format = CurrentAccess.sDateFormat;
            grdDisallowed2.Columns["Disallowed2Amt"].DefaultCellStyle.Format = sFormat;
            grdDisallowed2.Columns["Disallowed2Gst"].DefaultCellStyle.Format = sFormat;
            grdDisallowed2.Columns["Disallowed2Total"].DefaultCellStyle.Format = sFormat;

            grdDisallowed2.AutoGenerateColumns = false;
            grdDisallowed2.DataSource = dv;
            grdDisallowed2.Columns["Disallowed2Type"].DataPropertyName = "Type";
            grdDisallowed2.Columns["Disallowed2Date"].DataPropertyName = "Date";
            grdDisallowed2.Columns["Disallowed2Docu"].DataPropertyName = "Docu";
            grdDisallowed2.Columns["Disallowed2Tax"].DataPropertyName = "Tax";
            grdDisallowed2.Columns["Disallowed2Amt"].DataPropertyName = "Amt";
            grdDisallowed2.Columns["Disallowed2Gst"].DataPropertyName = "Gst";
            grdDisallowed2.Columns["Disallowed2Total"].DataPropertyName = "Total";

            decimal dDisallowed = JALRABEXConvert.ToDecimal(dt.Compute("SUM(Gst)", "TaxType = 'I' AND Disallow = 1 AND isCurrent = 0"));
            txtDisallowed2.Text = dDisallowed.ToString(sFormat);
        }
        #endregion

        /// <summary>
        /// Prints in one of two ways. The report list path passes the range to a dialog; the combo
        /// path needs a filtered period and a chosen printout.
        /// </summary>
        protected override void ReportPrint()
        {
            if (CurrentAccess.UseReportListForm)
            {
                // This path skips the iSelect check, so before any filter it sends the month-start
                // defaults from FormInit.
                GSTFormInfo parameterObjectInfo = GetGSTFormInfo();
                frmRptReports frm = new frmRptReports();
                frm.ParameterObjectInfo = parameterObjectInfo;
                frm.FormName = "GST";
                frm.ShowDialog();
                return;
            }

            //Preview
            if (iSelect == 0) //nothing
            {
                JALRABEXMessageBox.Show("No Record", Text);
                return;
            }

            // An empty value means no printout was picked from cboPrint.
            if (JALRABEXCombobox.GetSelectedValueString(cboPrint) == "")
            {
                JALRABEXMessageBox.Show("Select a report to print", Text);
                return;
            }

            //Preview
            string sCboCode = JALRABEXCombobox.GetSelectedValueString(cboPrint);
            string sReportFile = string.Empty;
            string sNewReportCode = string.Empty;
            string sSubReportName = string.Empty;
            string sNewReportTitle = string.Empty;
            string sReportTitle = string.Empty;
            string sTypeTitle = string.Empty;
            string sOptionParameterString = string.Empty;
            string sCompanyTarget = string.Empty;
            bool bContinue = false;
            // For a report with children, each OK in the option dialog prints once and then shows
            // the dialog again, passing back the last company target and option string; Cancel
            // ends the loop. A report without children prints once, since bContinue stays false.
            do
            {
                List<JALRABEXListItemString> liChildList = mCCReportList.GetChildList(sCboCode, "GST");
                ReportInfo reportInfo = mCCReportList.GetReportInfo(sCboCode, "GST");
                if (reportInfo != null)
                {
                    if (liChildList.Count > 0)
                    {
                        frmRptPrintOption frmRptPrintOption = new frmRptPrintOption("GST", reportInfo.Code, reportInfo.Title, liChildList, sCompanyTarget, sOptionParameterString);
                        DialogResult diaResult = frmRptPrintOption.ShowDialog();
                        if (diaResult == DialogResult.OK)
                        {
                            bContinue = true;
                            sCompanyTarget = frmRptPrintOption.ComboCode;
                            sNewReportCode = frmRptPrintOption.SubReportCode;
                            sSubReportName = frmRptPrintOption.SubReportName;
                            sNewReportTitle = reportInfo.Title + " - " + frmRptPrintOption.SubReportTile;
                            sReportTitle = frmRptPrintOption.ReportTitle;
                            sTypeTitle = frmRptPrintOption.TypeTitle;
                            sOptionParameterString = frmRptPrintOption.ReportOptionParameterString;
                            sReportFile = CurrentAccess.sBinPath + "\\Reports\\" + sSubReportName + ".rdlc";
                        }
                        else
                        {
                            bContinue = false;
                            return;
                        }
                    }
                    else
                    {
                        // Builds the code and report name from the report code. Example: code "X"
                        // gives "GST_X01" and "rptGST_X01", whose .rdlc file is under the Reports
                        // folder of the bin path.
                        sNewReportCode = "GST_" + reportInfo.Code + "01";
                        sSubReportName = "rpt" + sNewReportCode;
                        sNewReportTitle = reportInfo.Title;
                        sReportTitle = reportInfo.ReportTitle;
                        sTypeTitle = reportInfo.TypeTitle;
                        sReportFile = CurrentAccess.sBinPath + "\\Reports\\" + sSubReportName + ".rdlc";
                    }
                }

                // Every print uses the dtFrom and dtTo set by FormShow, not the current combo
                // values.
                CCGST.PrintReport(sOptionParameterString, sNewReportCode, sSubReportName, sNewReportTitle, sReportTitle, sTypeTitle, dtFrom, dtTo);
            } while (bContinue);
        }

        #region Button and grid events

        /// <summary>
        /// After a yes to the warning, stores dtTo, the last day of the filtered range, as the
        /// company's GST lock date.
        /// </summary>
        private void btnCommit_Click(object sender, EventArgs e)
        {
            if (!JALRABEXMessageBox.MsgboxYesNo("Please note that this process is irreversible.\nConfirm Lock?", "Lock GST Date"))
                return;

            // Single quotes are doubled so the company code stays inside its SQL string literal.
            string sCompanyCode = (CurrentAccess.sCompanyCode ?? "").Replace("'", "''");
            // Deleting first keeps one lock row per company, so the insert replaces any earlier
            // lock.
            JALRABEXUtility.executeSqlQuery("DELETE FROM jalrabexGstLock WHERE sCompanyCode = '" + sCompanyCode + "'");
            JALRABEXUtility.executeSqlQuery("INSERT INTO jalrabexGstLock (sCompanyCode, dtGstDate) VALUES ('"
                + sCompanyCode + "', '" + dtTo.ToString("yyyy-MM-dd") + "')");

            JALRABEXMessageBox.Show("Post Commpleted", "GST Posting");
            // The lock is read back into the picker, which sets the rule FormShow uses for the
            // next period. FormNew then disables posting until a new period is filtered.
            dtpLock.Value = JALRABEXUtility.GetGstLockDate(CurrentAccess.sCompanyCode);
            FormNew();
        }
        private void btnRecommit_Click(object sender, EventArgs e)
        {
        }
        private void btnAnalysis_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Opens the source document when a document cell is double-clicked. Header clicks (row -1)
        /// and other columns do nothing.
        /// </summary>
        private void grd_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0)
                return;
            DataGridView dgv = (DataGridView)sender;
            string sColumnName = dgv.Columns[e.ColumnIndex].Name;
            string sType = "";
            string sCode = "";
            switch (sColumnName)
            {
                case "OutputDocu":
                    // The hidden Type cell of the same row supplies the document kind, and the
                    // Docu cell supplies its code. Both go to cUtility.openFormBase.
                    sType = dgv.Rows[e.RowIndex].Cells["OutputType"].Value.ToString();
                    sCode = dgv.Rows[e.RowIndex].Cells["OutputDocu"].Value.ToString();
                    break;
                case "InputDocu":
                    sType = dgv.Rows[e.RowIndex].Cells["InputType"].Value.ToString();
                    sCode = dgv.Rows[e.RowIndex].Cells["InputDocu"].Value.ToString();
                    break;
                case "DisallowedDocu":
                    sType = dgv.Rows[e.RowIndex].Cells["DisallowedType"].Value.ToString();
                    sCode = dgv.Rows[e.RowIndex].Cells["DisallowedDocu"].Value.ToString();
                    break;
                case "Output2Docu":
                    sType = dgv.Rows[e.RowIndex].Cells["Output2Type"].Value.ToString();
                    sCode = dgv.Rows[e.RowIndex].Cells["Output2Docu"].Value.ToString();
                    break;
                case "Input2Docu":
                    sType = dgv.Rows[e.RowIndex].Cells["Input2Type"].Value.ToString();
                    sCode = dgv.Rows[e.RowIndex].Cells["Input2Docu"].Value.ToString();
                    break;
                case "Disallowed2Docu":
                    sType = dgv.Rows[e.RowIndex].Cells["Disallowed2Type"].Value.ToString();
                    sCode = dgv.Rows[e.RowIndex].Cells["Disallowed2Docu"].Value.ToString();
                    break;
                default:
                    return;
            }

            cUtility.openFormBase(sType, sCode, this);
        }

        /// <summary>
        /// Shows a hand cursor only over document cells, which are the cells that respond to
        /// double-click.
        /// </summary>
        private void grd_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0)
                return;
            DataGridView dgv = (DataGridView)sender;
            string sColumnName = dgv.Columns[e.ColumnIndex].Name;
            if (sColumnName == "OutputDocu" || sColumnName == "InputDocu" || sColumnName == "DisallowedDocu" || sColumnName == "Output2Docu" ||
                sColumnName == "Input2Docu" || sColumnName == "Disallowed2Docu")
                dgv.Cursor = Cursors.Hand;
        }
        /// <summary>
        /// Resets on every cell exit, whatever the column, so the hand never lingers.
        /// </summary>
        private void grd_CellMouseLeave(object sender, DataGridViewCellEventArgs e)
        {
            DataGridView dgv = (DataGridView)sender;
            dgv.Cursor = Cursors.Default;
        }
        #endregion

        private void lblEFilling_MouseEnter(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Hand;
        }
        private void lblEFilling_MouseLeave(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Default;
        }
        /// <summary>
        /// Opens the e-filing web address in the system's default handler.
        /// </summary>
        private void lblEFilling_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start("https://mytax.iras.gov.sg/ESVWeb/default.aspx");
        }

        private void btnPostF8_Click(object sender, EventArgs e)
        {
        }

        #region GST Form related
        /// <summary>
        /// Packs the range for the report list dialog. Example: Apr to Jun gives "yyyy.04.01 -
        /// yyyy.06.30" in the range text, with the same dates set as the from and to values.
        /// </summary>
        private GSTFormInfo GetGSTFormInfo()
        {
            GSTFormInfo oGSTFormInfo = new GSTFormInfo();
            oGSTFormInfo.cboRangeValue = dtFrom.ToString("yyyy.MM.dd") + " - " + dtTo.ToString("yyyy.MM.dd");
            oGSTFormInfo.dtpFromValue = dtFrom;
            oGSTFormInfo.dtpToValue = dtTo;
            return oGSTFormInfo;
        }
        #endregion
    }
}
