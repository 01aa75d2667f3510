/*
 * Lets a user pick a month range, loads GST detail rows for it through CCGST.getGstDetailDT and
 * shows them in six read-only grids, split by TaxType 'O' or 'I', by the Disallow flag and by
 * isCurrent, with a net total below. FormInit fills the period combos from the stored GST lock
 * date. FormShow reads the combos back into dtFrom and dtTo, binds the grids and decides whether
 * the lock button is enabled. ReportPrint and btnCommit_Click then reuse those same two dates, and
 * iSelect records whether FormShow has loaded a period, which the combo-driven print path checks
 * first. Double-clicking a document cell in any grid opens that document through
 * Library.cUtility.openFormBase.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using JALRABEX.Utility;
using JALRABEX.WinApp.CommonClass;

namespace JALRABEX.WinApp.frmRpt
{
    /// <summary>
    /// Report form built on JALRABEXReportBase, which supplies tpgPreview, tpgDetail,
    /// PrintButtonText and the FormShow and ReportPrint hooks overridden here.
    /// </summary>
    public class frmRptGST_MY : JALRABEXReportBase
    {
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        /// <summary>
        /// Grids without a suffix show rows with isCurrent = 1 on pgCurrent. The grids and text
        /// boxes ending in 2 show isCurrent = 0 rows on pgPrevious, and their columns carry
        /// matching name prefixes so the shared cell handlers can tell them apart.
        /// </summary>
        private ccDataGridView grdOutput;
        private ccTextBox txtOutput;
        private ccDataGridView grdInput;
        private ccTextBox txtInput;
        private ccDataGridView grdDisallowed;
        private System.Windows.Forms.Button btnCommit;
        private ccTextBox txtDisallowed;
        private ccTextBox txtTotal;
        private ccComboBox cboPrint;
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
        private ccTabControl tabGst;
        /// <summary>
        /// pgPrevious is detached from tabGst whenever there are no previous-period rows, and
        /// FormShow reattaches it when it needs to bind them.
        /// </summary>
        private System.Windows.Forms.TabPage pgCurrent;
        private System.Windows.Forms.TabPage pgPrevious;
        private System.Windows.Forms.Label label4;
        private ccTextBox txtDisallowed2;
        private ccDataGridView grdDisallowed2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Disallowed2Type;
        private System.Windows.Forms.DataGridViewTextBoxColumn Disallowed2PDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn Disallowed2Date;
        private System.Windows.Forms.DataGridViewTextBoxColumn Disallowed2Docu;
        private System.Windows.Forms.DataGridViewTextBoxColumn Disallowed2Tax;
        private System.Windows.Forms.DataGridViewTextBoxColumn Disallowed2Amt;
        private System.Windows.Forms.DataGridViewTextBoxColumn Disallowed2Gst;
        private System.Windows.Forms.DataGridViewTextBoxColumn Disallowed2Total;
        private ccTextBox txtInput2;
        private ccDataGridView grdInput2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Input2Type;
        private System.Windows.Forms.DataGridViewTextBoxColumn Input2PDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn Input2Date;
        private System.Windows.Forms.DataGridViewTextBoxColumn Input2Docu;
        private System.Windows.Forms.DataGridViewTextBoxColumn Input2Tax;
        private System.Windows.Forms.DataGridViewTextBoxColumn Input2Amt;
        private System.Windows.Forms.DataGridViewTextBoxColumn Input2Gst;
        private System.Windows.Forms.DataGridViewTextBoxColumn Input2Total;
        private ccTextBox txtOutput2;
        private ccDataGridView grdOutput2;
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
        /// <summary>
        /// Disabled picker that only displays the company's GST lock date; FormShow reads its Value
        /// as the lock date when checking whether committing is allowed, and btnCommit_Click
        /// reloads it after writing a new lock.
        /// </summary>
        private ccDateTimePicker dtpLock;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label lblFrom;
        private System.Windows.Forms.Label lblTo;
        private ccComboBox cboToYear;
        private ccComboBox cboFromYear;
        private ccComboBox cboToMonth;
        private ccComboBox cboFromMonth;

        /// <summary>
        /// Reporting period shared by FormShow, printing and committing; FormShow sets dtFrom to
        /// day 1 of the From month and dtTo to the result of MonthEnd on the To month.
        /// </summary>
        private DateTime dtFrom;
        private DateTime dtTo;
        /// <summary>
        /// 0 until FormShow has built a valid period, 1 afterwards; the combo-driven print path
        /// refuses to print while it is 0.
        /// </summary>
        private int iSelect;
        /// <summary>
        /// Report tree loaded for the "GSTM" form; FormInit fills cboPrint from it and ReportPrint
        /// looks reports and their children up by code in it.
        /// </summary>
        private JALRABEX.WinApp.CommonClass.CCReportList mCCReportList;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// InitializeComponent also wires Load to Form_Load, so the period combos are filled when
        /// the form loads, not here.
        /// </summary>
        public frmRptGST_MY()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }
        private void Form_Load(object sender, System.EventArgs e)
        {
            // The wait cursor covers FormInit, which reads the lock date twice and loads the
            // report list.
            this.Cursor = Cursors.WaitCursor;
            FormInit();
            this.Cursor = Cursors.Default;
        }

        private void FormInit() 
        {
            // With the separate report list form, the print combo and its label are hidden and
            // ReportPrint hands the period to frmRptReports instead.
            if (CurrentAccess.UseReportListForm)
            {
                label9.Visible = false;
                cboPrint.Visible = false;
                PrintButtonText = "Report";
            }
            mCCReportList = new CCReportList();
            mCCReportList.LoadParentCboPrint(cboPrint, "GSTM");
            // The picker keeps the full lock date; the copy below is cut back to the first of its
            // month for building the default period.
            dtpLock.Value = JALRABEXUtility.GetGstLockDate(CurrentAccess.sCompanyCode);

            // Only GST admins see the lock button; for others it stays hidden even when FormShow
            // enables it.
            if (!CurrentAccess.isGstAdmin) btnCommit.Visible = false;

            btnCommit.Enabled = false;
            btnAnalysis.Enabled = false;
            btnRecommit.Enabled = false;

            var dtLock = JALRABEXUtility.GetGstLockDate(CurrentAccess.sCompanyCode);
            // Moving to day 1 makes the AddMonths calls below land on month starts, e.g. a lock on
            // 31 March becomes 1 March, and +1 month then gives 1 April.
            dtLock = new DateTime(dtLock.Year, dtLock.Month, 1);
            List<JALRABEXListItem> jalrabexMonth = new List<JALRABEXListItem>();
            jalrabexMonth.Add(new JALRABEXListItem(1, "Jan"));
            jalrabexMonth.Add(new JALRABEXListItem(2, "Feb"));
            jalrabexMonth.Add(new JALRABEXListItem(3, "Mar"));
            jalrabexMonth.Add(new JALRABEXListItem(4, "Apr"));
            jalrabexMonth.Add(new JALRABEXListItem(5, "May"));
            jalrabexMonth.Add(new JALRABEXListItem(6, "Jun"));
            jalrabexMonth.Add(new JALRABEXListItem(7, "Jul"));
            jalrabexMonth.Add(new JALRABEXListItem(8, "Aug"));
            jalrabexMonth.Add(new JALRABEXListItem(9, "Sep"));
            jalrabexMonth.Add(new JALRABEXListItem(10, "Oct"));
            jalrabexMonth.Add(new JALRABEXListItem(11, "Nov"));
            jalrabexMonth.Add(new JALRABEXListItem(12, "Dec"));

            List<JALRABEXListItem> jalrabexYear = new List<JALRABEXListItem>();
            // 1900-01-01 is the value both branches here and FormShow treat as no lock recorded,
            // so the year list is built around the current year instead.
            if (dtLock == new DateTime(1900, 1, 1))
            {
                int iMaxYear = DateTime.Now.Year;
                // Seven years, iMaxYear - 5 through iMaxYear + 1; for an iMaxYear of Y the list
                // runs from Y-5 to Y+1.
                for (int iLoop = iMaxYear - 5; iLoop < iMaxYear + 2; iLoop++)
                    jalrabexYear.Add(new JALRABEXListItem(iLoop, iLoop.ToString()));
            }
            else
            {
                // Uses the year of the month after the lock, so a December lock moves the whole
                // list forward by one year.
                int iMaxYear = dtLock.AddMonths(1).Year;
                for (int iLoop = iMaxYear - 5; iLoop < iMaxYear + 2; iLoop++)
                    jalrabexYear.Add(new JALRABEXListItem(iLoop, iLoop.ToString()));
            }
            cboFromMonth.Items.AddRange(jalrabexMonth.ToArray());
            cboToMonth.Items.AddRange(jalrabexMonth.ToArray());
            cboFromYear.Items.AddRange(jalrabexYear.ToArray());
            cboToYear.Items.AddRange(jalrabexYear.ToArray());

            if (dtLock == new DateTime(1900, 1, 1))
            {
                dtFrom = dtLock.AddMonths(-3);
                dtTo = dtLock.AddMonths(-1);
            }
            else
            {
                // Default period is the three months after the lock month: with dtLock at 1 March,
                // dtFrom is 1 April and dtTo 1 June.
                dtFrom = dtLock.AddMonths(1);
                dtTo = dtLock.AddMonths(3);
            }            

            // Only the combos carry the period forward; FormShow reads them again rather than
            // using the dtFrom and dtTo set here.
            JALRABEXCombobox.SetSelectedValue(cboFromMonth, dtFrom.Month);
            JALRABEXCombobox.SetSelectedValue(cboToMonth, dtTo.Month);
            JALRABEXCombobox.SetSelectedValue(cboFromYear, dtFrom.Year);
            JALRABEXCombobox.SetSelectedValue(cboToYear, dtTo.Year);
            // Nothing is loaded yet, so the combo print path answers No Record until FormShow
            // runs.
            iSelect = 0;
            // The previous-period tab starts hidden; FormShow adds it back only when such rows
            // exist.
            tabGst.TabPages.Remove(pgPrevious);
            JALRABEXCombobox.SetSelectedValue(cboPrint, "");
            txtOutput.Text = JALRABEXUtility.convertAmountToCurrencyFormat(CurrentAccess.sCompanyGstCurrency, 0);
        }
        /// <summary>
        /// Returns the form to its unloaded state: buttons off, all six grids unbound, every total
        /// zero in the GST currency, the previous tab removed and iSelect back to 0.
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
        /// <summary>
        /// Loads the selected period. Any exception while reading the combos or building the dates
        /// shows a warning, leaves iSelect at 0 and returns before the grids or the lock button are
        /// touched.
        /// </summary>
        protected override void FormShow()
        {
            try
            {
                iSelect = 1;
                dtFrom = new DateTime(JALRABEXCombobox.GetSelectedValue(cboFromYear), JALRABEXCombobox.GetSelectedValue(cboFromMonth), 1);
                dtTo = new DateTime(JALRABEXCombobox.GetSelectedValue(cboToYear), JALRABEXCombobox.GetSelectedValue(cboToMonth), 1);
                dtTo = JALRABEXDate.MonthEnd(dtTo);            
            }
            catch
            {
                JALRABEXMessageBox.Show("Invalid Period. Please make sure that you have selecet both the month and year for the period.", "GST Report");
                iSelect = 0;
                return;
            }

            //display button for full commit only
            DateTime dtLock = dtpLock.Value;
            // With no lock recorded, commit only needs a forward range whose start and end both
            // lie before JALRABEXDate.Now().
            if (dtLock == new DateTime(1900, 1, 1))
            {
                if (dtTo > dtFrom && dtFrom < JALRABEXDate.Now() && dtTo < JALRABEXDate.Now())
                    btnCommit.Enabled = true;
                else
                    btnCommit.Enabled = false;
            }
            else
            {
                // With a lock, the period must start on the day right after it, so a lock on 31
                // March allows a From of 1 April only. The To date must also be after From and in
                // the past; any gap or overlap with the lock leaves the button disabled.
                if (dtFrom > dtLock && dtTo > dtLock && dtTo > dtFrom && dtLock.AddDays(1) == dtFrom && dtFrom < JALRABEXDate.Now() && dtTo < JALRABEXDate.Now())
                    btnCommit.Enabled = true;
                else
                    btnCommit.Enabled = false;
            }

            // One query returns every row for the period, and the six populate methods below only
            // filter this same table, so they all read one snapshot.
            var dt = CCGST.getGstDetailDT(dtFrom, dtTo);
            populateGrdOutput(dt);
            populateGrdInput(dt);
            populateGrdDisallowed(dt);

            // Net starts as current output GST minus current allowed input GST, read back from the
            // text boxes just filled, and disallowed input never enters it. For example, output
            // 100 and input 60 give 40.
            decimal decAmt = JALRABEXConvert.ToDecimal(txtOutput.Text) - JALRABEXConvert.ToDecimal(txtInput.Text);
            // The previous tab is reattached before its grids are bound, because their RowCount is
            // checked right after.
            if (tabGst.TabPages.Count == 1) tabGst.TabPages.Add(pgPrevious);
            populateGrdOutput2(dt);
            populateGrdInput2(dt);
            populateGrdDisallowed2(dt);
            // If any of the three previous-period views has rows, their output minus allowed input
            // is added to the net: 40 plus previous output 10 minus previous input 5 gives 45.
            // Otherwise the tab is detached again.
            if (grdOutput2.RowCount + grdInput2.RowCount + grdDisallowed2.RowCount != 0)
            {
                JALRABEXMessageBox.Show("Previous uncommited transaction found");
                decAmt += JALRABEXConvert.ToDecimal(txtOutput2.Text);
                decAmt -= JALRABEXConvert.ToDecimal(txtInput2.Text);
            }
            else
            {
                tabGst.TabPages.Remove(pgPrevious);
            }
            txtTotal.Text = JALRABEXUtility.convertAmountToCurrencyFormat(CurrentAccess.sCompanyCurrency, decAmt);
        }
        /// <summary>
        /// Binds current output rows (TaxType 'O', isCurrent = 1) to grdOutput through a DataView,
        /// so the DataTable itself stays unfiltered for the other grids.
        /// </summary>
        private void populateGrdOutput(DataTable dt)
		{
            DataView dtView = new DataView(dt);
            dtView.RowFilter = "TaxType = 'O' AND isCurrent = 1";

            // Formats are set before binding. AutoGenerateColumns is off, so only the designer
            // columns appear, each mapped to a table column by DataPropertyName.
            string decFormat = JALRABEXUtility.getDecimalFormat(CurrentAccess.sCompanyCurrency, true);
            grdOutput.Columns["OutputPDate"].DefaultCellStyle.Format = CurrentAccess.sDateFormat;
            grdOutput.Columns["OutputDate"].DefaultCellStyle.Format = CurrentAccess.sDateFormat;
            grdOutput.Columns["OutputAmt"].DefaultCellStyle.Format = decFormat;
            grdOutput.Columns["OutputGst"].DefaultCellStyle.Format = decFormat;
            grdOutput.Columns["OutputTotal"].DefaultCellStyle.Format = decFormat;

            grdOutput.AutoGenerateColumns = false;
            grdOutput.DataSource = dtView;
            grdOutput.Columns["OutputType"].DataPropertyName = "Type";
            grdOutput.Columns["OutputPDate"].DataPropertyName = "PDate";
            grdOutput.Columns["OutputDate"].DataPropertyName = "Date";
            grdOutput.Columns["OutputDocu"].DataPropertyName = "Docu";
            grdOutput.Columns["OutputTax"].DataPropertyName = "Tax";
            grdOutput.Columns["OutputAmt"].DataPropertyName = "Amt";
            grdOutput.Columns["OutputGst"].DataPropertyName = "Gst";
            grdOutput.Columns["OutputTotal"].DataPropertyName = "Total";

            // total output gst            
            decimal decAmt = JALRABEXConvert.ToDecimal(dt.Compute("SUM(Gst)", "TaxType = 'O' AND isCurrent = 1"));
            // The GST sum uses the same filter string as the view, so the box totals the rows the
            // grid shows; FormShow reads this text back to compute the net.
            txtOutput.Text = JALRABEXUtility.convertAmountToCurrencyFormat(CurrentAccess.sCompanyCurrency, decAmt);
        }
        /// <summary>
        /// Same binding as populateGrdOutput, for current input rows with Disallow = 0; of the
        /// three current boxes, only this one and txtOutput enter the net in FormShow.
        /// </summary>
        private void populateGrdInput(DataTable dt)
        {
            DataView dtView = new DataView(dt);
            dtView.RowFilter = "TaxType = 'I' AND Disallow = 0 AND isCurrent = 1";

            string decFormat = JALRABEXUtility.getDecimalFormat(CurrentAccess.sCompanyCurrency, true);
            grdInput.Columns["InputPDate"].DefaultCellStyle.Format = CurrentAccess.sDateFormat;
            grdInput.Columns["InputDate"].DefaultCellStyle.Format = CurrentAccess.sDateFormat;
            grdInput.Columns["InputAmt"].DefaultCellStyle.Format = decFormat;
            grdInput.Columns["InputGst"].DefaultCellStyle.Format = decFormat;
            grdInput.Columns["InputTotal"].DefaultCellStyle.Format = decFormat;

            grdInput.AutoGenerateColumns = false;
            grdInput.DataSource = dtView;
            grdInput.Columns["InputType"].DataPropertyName = "Type";
            grdInput.Columns["InputPDate"].DataPropertyName = "PDate";
            grdInput.Columns["InputDate"].DataPropertyName = "Date";
            grdInput.Columns["InputDocu"].DataPropertyName = "Docu";
            grdInput.Columns["InputTax"].DataPropertyName = "Tax";
            grdInput.Columns["InputAmt"].DataPropertyName = "Amt";
            grdInput.Columns["InputGst"].DataPropertyName = "Gst";
            grdInput.Columns["InputTotal"].DataPropertyName = "Total";

            // total input gst
            decimal decAmt = JALRABEXConvert.ToDecimal(dt.Compute("SUM(Gst)", "TaxType = 'I' AND Disallow = 0 AND isCurrent = 1"));
            txtInput.Text = JALRABEXUtility.convertAmountToCurrencyFormat(CurrentAccess.sCompanyCurrency, decAmt);
        }
        /// <summary>
        /// Current input rows with Disallow = 1; their sum fills txtDisallowed, but FormShow leaves
        /// it out of txtTotal.
        /// </summary>
        private void populateGrdDisallowed(DataTable dt)
        {
            DataView dtView = new DataView(dt);
            dtView.RowFilter = "TaxType = 'I' AND Disallow = 1 AND isCurrent = 1";

            string decFormat = JALRABEXUtility.getDecimalFormat(CurrentAccess.sCompanyCurrency, true);
            grdDisallowed.Columns["DisallowedPDate"].DefaultCellStyle.Format = CurrentAccess.sDateFormat;
            grdDisallowed.Columns["DisallowedDate"].DefaultCellStyle.Format = CurrentAccess.sDateFormat;
            grdDisallowed.Columns["DisallowedAmt"].DefaultCellStyle.Format = decFormat;
            grdDisallowed.Columns["DisallowedGst"].DefaultCellStyle.Format = decFormat;
            grdDisallowed.Columns["DisallowedTotal"].DefaultCellStyle.Format = decFormat;

            grdDisallowed.AutoGenerateColumns = false;
            grdDisallowed.DataSource = dtView;
            grdDisallowed.Columns["DisallowedType"].DataPropertyName = "Type";
            grdDisallowed.Columns["DisallowedPDate"].DataPropertyName = "PDate";
            grdDisallowed.Columns["DisallowedDate"].DataPropertyName = "Date";
            grdDisallowed.Columns["DisallowedDocu"].DataPropertyName = "Docu";
            grdDisallowed.Columns["DisallowedTax"].DataPropertyName = "Tax";
            grdDisallowed.Columns["DisallowedAmt"].DataPropertyName = "Amt";
            grdDisallowed.Columns["DisallowedGst"].DataPropertyName = "Gst";
            grdDisallowed.Columns["DisallowedTotal"].DataPropertyName = "Total";

            // total disallowed gst
            decimal decAmt = JALRABEXConvert.ToDecimal(dt.Compute("SUM(Gst)", "TaxType = 'I' AND Disallow = 1 AND isCurrent = 1"));
            txtDisallowed.Text = JALRABEXUtility.convertAmountToCurrencyFormat(CurrentAccess.sCompanyCurrency, decAmt);
        }
        /// <summary>
        /// Previous-period counterpart of populateGrdOutput, for output rows with isCurrent = 0;
        /// FormShow adds this total to the net only when previous rows exist.
        /// </summary>
        private void populateGrdOutput2(DataTable dt)
        {
            DataView dtView = new DataView(dt);
            dtView.RowFilter = "TaxType = 'O' AND isCurrent = 0";

            string decFormat = JALRABEXUtility.getDecimalFormat(CurrentAccess.sCompanyCurrency, true);
            grdOutput2.Columns["Output2PDate"].DefaultCellStyle.Format = CurrentAccess.sDateFormat;
            grdOutput2.Columns["Output2Date"].DefaultCellStyle.Format = CurrentAccess.sDateFormat;
            grdOutput2.Columns["Output2Amt"].DefaultCellStyle.Format = decFormat;
            grdOutput2.Columns["Output2Gst"].DefaultCellStyle.Format = decFormat;
            grdOutput2.Columns["Output2Total"].DefaultCellStyle.Format = decFormat;

            grdOutput2.AutoGenerateColumns = false;
            grdOutput2.DataSource = dtView;
            grdOutput2.Columns["Output2Type"].DataPropertyName = "Type";
            grdOutput2.Columns["Output2PDate"].DataPropertyName = "PDate";
            grdOutput2.Columns["Output2Date"].DataPropertyName = "Date";
            grdOutput2.Columns["Output2Docu"].DataPropertyName = "Docu";
            grdOutput2.Columns["Output2Tax"].DataPropertyName = "Tax";
            grdOutput2.Columns["Output2Amt"].DataPropertyName = "Amt";
            grdOutput2.Columns["Output2Gst"].DataPropertyName = "Gst";
            grdOutput2.Columns["Output2Total"].DataPropertyName = "Total";

            // total Output2 gst            
            decimal decAmt = JALRABEXConvert.ToDecimal(dt.Compute("SUM(Gst)", "TaxType = 'O' AND isCurrent = 0"));
            txtOutput2.Text = JALRABEXUtility.convertAmountToCurrencyFormat(CurrentAccess.sCompanyCurrency, decAmt);
        }
        /// <summary>
        /// Input rows with isCurrent = 0 and Disallow = 0; FormShow subtracts their sum from the
        /// net when it keeps the previous tab.
        /// </summary>
        private void populateGrdInput2(DataTable dt)
        {
            DataView dtView = new DataView(dt);
            dtView.RowFilter = "TaxType = 'I' AND Disallow = 0 AND isCurrent = 0";

            string decFormat = JALRABEXUtility.getDecimalFormat(CurrentAccess.sCompanyCurrency, true);
            grdInput2.Columns["Input2PDate"].DefaultCellStyle.Format = CurrentAccess.sDateFormat;
            grdInput2.Columns["Input2Date"].DefaultCellStyle.Format = CurrentAccess.sDateFormat;
            grdInput2.Columns["Input2Amt"].DefaultCellStyle.Format = decFormat;
            grdInput2.Columns["Input2Gst"].DefaultCellStyle.Format = decFormat;
            grdInput2.Columns["Input2Total"].DefaultCellStyle.Format = decFormat;

            grdInput2.AutoGenerateColumns = false;
            grdInput2.DataSource = dtView;
            grdInput2.Columns["Input2Type"].DataPropertyName = "Type";
            grdInput2.Columns["Input2PDate"].DataPropertyName = "PDate";
            grdInput2.Columns["Input2Date"].DataPropertyName = "Date";
            grdInput2.Columns["Input2Docu"].DataPropertyName = "Docu";
            grdInput2.Columns["Input2Tax"].DataPropertyName = "Tax";
            grdInput2.Columns["Input2Amt"].DataPropertyName = "Amt";
            grdInput2.Columns["Input2Gst"].DataPropertyName = "Gst";
            grdInput2.Columns["Input2Total"].DataPropertyName = "Total";

            // total input2 gst
            decimal decAmt = JALRABEXConvert.ToDecimal(dt.Compute("SUM(Gst)", "TaxType = 'I' AND Disallow = 0 AND isCurrent = 0"));
            txtInput2.Text = JALRABEXUtility.convertAmountToCurrencyFormat(CurrentAccess.sCompanyCurrency, decAmt);
        }
        /// <summary>
        /// Input rows with isCurrent = 0 and Disallow = 1; like the current disallowed rows, they
        /// are shown and totalled but are not part of txtTotal.
        /// </summary>
        private void populateGrdDisallowed2(DataTable dt)
        {
            DataView dtView = new DataView(dt);
            dtView.RowFilter = "TaxType = 'I' AND Disallow = 1 AND isCurrent = 0";

            string decFormat = JALRABEXUtility.getDecimalFormat(CurrentAccess.sCompanyCurrency, true);
            grdDisallowed2.Columns["Disallowed2PDate"].DefaultCellStyle.Format = CurrentAccess.sDateFormat;
            grdDisallowed2.Columns["Disallowed2Date"].DefaultCellStyle.Format = CurrentAccess.sDateFormat;
            grdDisallowed2.Columns["Disallowed2Amt"].DefaultCellStyle.Format = decFormat;
            grdDisallowed2.Columns["Disallowed2Gst"].DefaultCellStyle.Format = decFormat;
            grdDisallowed2.Columns["Disallowed2Total"].DefaultCellStyle.Format = decFormat;

            grdDisallowed2.AutoGenerateColumns = false;
            grdDisallowed2.DataSource = dtView;
            grdDisallowed2.Columns["Disallowed2Type"].DataPropertyName = "Type";
            grdDisallowed2.Columns["Disallowed2PDate"].DataPropertyName = "PDate";
            grdDisallowed2.Columns["Disallowed2Date"].DataPropertyName = "Date";
            grdDisallowed2.Columns["Disallowed2Docu"].DataPropertyName = "Docu";
            grdDisallowed2.Columns["Disallowed2Tax"].DataPropertyName = "Tax";
            grdDisallowed2.Columns["Disallowed2Amt"].DataPropertyName = "Amt";
            grdDisallowed2.Columns["Disallowed2Gst"].DataPropertyName = "Gst";
            grdDisallowed2.Columns["Disallowed2Total"].DataPropertyName = "Total";

            // total disallowed2 gst
            decimal decAmt = JALRABEXConvert.ToDecimal(dt.Compute("SUM(Gst)", "TaxType = 'I' AND Disallow = 1 AND isCurrent = 0"));
            txtDisallowed2.Text = JALRABEXUtility.convertAmountToCurrencyFormat(CurrentAccess.sCompanyCurrency, decAmt);
        }
        /// <summary>
        /// There are two print paths. With the report list form, the period goes to frmRptReports
        /// as a GSTFormInfo without checking iSelect; otherwise a loaded period and a report chosen
        /// in cboPrint are required first.
        /// </summary>
        protected override void ReportPrint()
        {
            if (CurrentAccess.UseReportListForm)
            {
                GSTFormInfo objInfo = GetGSTFormInfo();
                frmRptReports frm = new frmRptReports();
                frm.ParameterObjectInfo = objInfo;
                frm.FormName = "GSTM";
                frm.ShowDialog();
            }
            else
            {
                if (iSelect == 0)
                {
                    JALRABEXMessageBox.Show("No Record", this.Text);
                }
                else if (JALRABEXCombobox.GetSelectedValueString(cboPrint) == "")
                {
                    JALRABEXMessageBox.Show("Select a report to print", this.Text);
                }
                else
                {
                    string searchCode = JALRABEXCombobox.GetSelectedValueString(cboPrint);
                    string subReportCode = string.Empty;
                    string subReportName = string.Empty;
                    string subReportTile = string.Empty;
                    string reportTitle = string.Empty;
                    string typeTitle = string.Empty;
                    string reportOpt = string.Empty;
                    string comboCode = string.Empty;
                    string rdlcPath = string.Empty;
                    bool showRecursive = false;
                    // A report without children prints once. For a report with children, the
                    // option dialog reopens after each print, prefilled with the last comboCode
                    // and reportOpt, until the user cancels it, which returns without printing
                    // again.
                    do
                    {
                        List<JALRABEXListItemString> childList = mCCReportList.GetChildList(searchCode, "GSTM");
                        ReportInfo objParentInfo = mCCReportList.GetReportInfo(searchCode, "GSTM");
                        if (objParentInfo != null)
                        {
                            if (childList.Count > 0)
                            {
                                frmRptPrintOption frm = new frmRptPrintOption("GSTM", objParentInfo.Code, objParentInfo.Title, childList, comboCode, reportOpt);
                                if (frm.ShowDialog() == DialogResult.OK)
                                {
                                    showRecursive = true;
                                    comboCode = frm.ComboCode;
                                    subReportCode = frm.SubReportCode;
                                    subReportName = frm.SubReportName;
                                    // The child title is prefixed with the parent title, e.g.
                                    // parent "Summary" and child "Detail" give "Summary - Detail".
                                    subReportTile = objParentInfo.Title + " - " + frm.SubReportTile;
                                    reportTitle = frm.ReportTitle;
                                    typeTitle = frm.TypeTitle;
                                    reportOpt = frm.ReportOptionParameterString;
                                    rdlcPath = CurrentAccess.sBinPath + "\\Reports\\" + subReportName + ".rdlc";
                                }
                                else
                                {
                                    showRecursive = false;
                                    return;
                                }
                            }
                            else
                            {
                                // A report without children derives its codes from the parent
                                // code: a Code of "X" gives subReportCode "GSTM_X01" and
                                // subReportName "rptGSTM_X01", and reportOpt stays empty.
                                subReportCode = "GSTM_" + objParentInfo.Code + "01";
                                subReportName = "rpt" + subReportCode;
                                subReportTile = objParentInfo.Title;
                                reportTitle = objParentInfo.ReportTitle;
                                typeTitle = objParentInfo.TypeTitle;
                                rdlcPath = CurrentAccess.sBinPath + "\\Reports\\" + subReportName + ".rdlc";
                            }
                        }
                        // Printing uses the dtFrom and dtTo of the last FormShow, not whatever the
                        // combos show now.
                        CommonClass.CCGST.PrintReport(reportOpt, subReportCode, subReportName, subReportTile, reportTitle, typeTitle, dtFrom, dtTo);
                    } while (showRecursive);
                }
            }
		}        
        /// <summary>
        /// After a yes/no confirmation, replaces the company's lock row with one dated dtTo, the
        /// period end that FormShow computed. The next commit FormShow allows must then start on
        /// the day after that date.
        /// </summary>
        private void btnCommit_Click(object sender, System.EventArgs e)
        {
            if (!JALRABEXMessageBox.MsgboxYesNo("Please note that this process is irreversible.\nConfirm Lock?", "GST Data Commit")) return;
            // Deleting before inserting keeps one lock row per company code; the two statements
            // are sent as separate calls.
            JALRABEXUtility.executeSqlQuery("DELETE FROM jalrabexGstLock WHERE sCompanyCode = '" + SqlText(CurrentAccess.sCompanyCode) + "'");
            // The date is written as yyyy-MM-dd text, so only the date part of dtTo is stored.
            JALRABEXUtility.executeSqlQuery("INSERT INTO jalrabexGstLock (sCompanyCode, dtGstDate) VALUES ('" + SqlText(CurrentAccess.sCompanyCode) + "', '" + dtTo.ToString("yyyy-MM-dd") + "')");
            // Reloading the picker from storage makes the next FormShow compare against the new
            // lock.
            dtpLock.Value = JALRABEXUtility.GetGstLockDate(CurrentAccess.sCompanyCode);
        }
        /// <summary>
        /// Doubles each single quote so the value can sit inside a quoted SQL literal, e.g. a'b
        /// becomes a''b; null is treated as an empty string.
        /// </summary>
        private static string SqlText(string sValue)
        {
            return (sValue ?? "").Replace("'", "''");
        }
        private void btnRecommit_Click(object sender, System.EventArgs e)
        {
        }
        private void btnAnalysis_Click(object sender, System.EventArgs e)
        {
        }
        /// <summary>
        /// Shared by all six grids, and only document columns react. The switch on column name
        /// identifies the grid, and the hidden Type column of the same row supplies the document
        /// type passed to openFormBase with the document number.
        /// </summary>
        private void grd_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Header cells report RowIndex -1 and are ignored.
            if (e.RowIndex < 0) return;
            DataGridView grid = (DataGridView)sender;
            string sColName = grid.Columns[e.ColumnIndex].Name;
            string sType = "";
            string sDocu = "";
            switch (sColName)
            {
                case "OutputDocu":
                    sType = grid.Rows[e.RowIndex].Cells["OutputType"].Value.ToString();
                    sDocu = grid.Rows[e.RowIndex].Cells["OutputDocu"].Value.ToString();
                    break;
                case "InputDocu":
                    sType = grid.Rows[e.RowIndex].Cells["InputType"].Value.ToString();
                    sDocu = grid.Rows[e.RowIndex].Cells["InputDocu"].Value.ToString();
                    break;
                case "DisallowedDocu":
                    sType = grid.Rows[e.RowIndex].Cells["DisallowedType"].Value.ToString();
                    sDocu = grid.Rows[e.RowIndex].Cells["DisallowedDocu"].Value.ToString();
                    break;
                case "Output2Docu":
                    sType = grid.Rows[e.RowIndex].Cells["Output2Type"].Value.ToString();
                    sDocu = grid.Rows[e.RowIndex].Cells["Output2Docu"].Value.ToString();
                    break;
                case "Input2Docu":
                    sType = grid.Rows[e.RowIndex].Cells["Input2Type"].Value.ToString();
                    sDocu = grid.Rows[e.RowIndex].Cells["Input2Docu"].Value.ToString();
                    break;
                case "Disallowed2Docu":
                    sType = grid.Rows[e.RowIndex].Cells["Disallowed2Type"].Value.ToString();
                    sDocu = grid.Rows[e.RowIndex].Cells["Disallowed2Docu"].Value.ToString();
                    break;
                default:
                    return;
            }
            Library.cUtility.openFormBase(sType, sDocu, this);
        }
        private void grd_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
        {
            // Shows a hand cursor over document cells only, marking the cells that respond to
            // double-click.
            if (e.RowIndex < 0) return;
            DataGridView grid = (DataGridView)sender;
            string sColName = grid.Columns[e.ColumnIndex].Name;
            if (sColName == "OutputDocu" || sColName == "InputDocu" || sColName == "DisallowedDocu" || sColName == "Output2Docu" || sColName == "Input2Docu" || sColName == "Disallowed2Docu")
                grid.Cursor = Cursors.Hand;
        }
        /// <summary>
        /// Runs on every cell exit, so the cursor resets when moving between cells, and
        /// CellMouseEnter sets the hand again for the next document cell.
        /// </summary>
        private void grd_CellMouseLeave(object sender, DataGridViewCellEventArgs e)
        {
            DataGridView grid = (DataGridView)sender;
            grid.Cursor = Cursors.Default;
        }
        /// <summary>
        /// Packs the period for frmRptReports; cboRangeValue is the two dates in yyyy.MM.dd form
        /// joined by " - ". Before any FormShow, the dates are the defaults set in FormInit.
        /// </summary>
        private GSTFormInfo GetGSTFormInfo()
        {
            GSTFormInfo objInfo = new GSTFormInfo();
            objInfo.cboRangeValue = dtFrom.ToString("yyyy.MM.dd") + " - " + dtTo.ToString("yyyy.MM.dd");
            objInfo.dtpFromValue = dtFrom;
            objInfo.dtpToValue = dtTo;
            return objInfo;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Releases the designer components container before the base class disposes the rest.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmRptGST_MY));
            this.txtTotal = new ccTextBox();
            this.txtDisallowed = new ccTextBox();
            this.btnCommit = new System.Windows.Forms.Button();
            this.grdDisallowed = new ccDataGridView();
            this.DisallowedType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DisallowedPDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DisallowedDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DisallowedDocu = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DisallowedTax = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DisallowedAmt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DisallowedGst = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DisallowedTotal = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.txtInput = new ccTextBox();
            this.grdInput = new ccDataGridView();
            this.InputType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.InputPDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.InputDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.InputDocu = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.InputTax = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.InputAmt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.InputGst = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.InputTotal = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.txtOutput = new ccTextBox();
            this.grdOutput = new ccDataGridView();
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
            this.cboPrint = new ccComboBox();
            this.btnAnalysis = new System.Windows.Forms.Button();
            this.btnRecommit = new System.Windows.Forms.Button();
            this.tabGst = new ccTabControl();
            this.pgCurrent = new System.Windows.Forms.TabPage();
            this.pgPrevious = new System.Windows.Forms.TabPage();
            this.label4 = new System.Windows.Forms.Label();
            this.txtDisallowed2 = new ccTextBox();
            this.grdDisallowed2 = new ccDataGridView();
            this.Disallowed2Type = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Disallowed2PDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Disallowed2Date = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Disallowed2Docu = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Disallowed2Tax = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Disallowed2Amt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Disallowed2Gst = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Disallowed2Total = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.txtInput2 = new ccTextBox();
            this.grdInput2 = new ccDataGridView();
            this.Input2Type = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Input2PDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Input2Date = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Input2Docu = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Input2Tax = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Input2Amt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Input2Gst = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Input2Total = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.txtOutput2 = new ccTextBox();
            this.grdOutput2 = new ccDataGridView();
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
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.dtpLock = new ccDateTimePicker();
            this.label10 = new System.Windows.Forms.Label();
            this.lblFrom = new System.Windows.Forms.Label();
            this.lblTo = new System.Windows.Forms.Label();
            this.cboToYear = new ccComboBox();
            this.cboFromYear = new ccComboBox();
            this.cboToMonth = new ccComboBox();
            this.cboFromMonth = new ccComboBox();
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
            this.tpgPreview.Controls.Add(this.cboToYear);
            this.tpgPreview.Controls.Add(this.cboFromYear);
            this.tpgPreview.Controls.Add(this.cboToMonth);
            this.tpgPreview.Controls.Add(this.cboFromMonth);
            this.tpgPreview.Controls.Add(this.lblFrom);
            this.tpgPreview.Controls.Add(this.lblTo);
            this.tpgPreview.Controls.Add(this.dtpLock);
            this.tpgPreview.Controls.Add(this.label10);
            this.tpgPreview.Controls.Add(this.label9);
            this.tpgPreview.Controls.Add(this.label8);
            this.tpgPreview.Controls.Add(this.label7);
            this.tpgPreview.Controls.Add(this.btnRecommit);
            this.tpgPreview.Controls.Add(this.btnAnalysis);
            this.tpgPreview.Controls.Add(this.tabGst);
            this.tpgPreview.Controls.Add(this.cboPrint);
            this.tpgPreview.Controls.Add(this.btnCommit);
            this.tpgPreview.Controls.Add(this.txtTotal);
            this.tpgPreview.Controls.SetChildIndex(this.txtTotal, 0);
            this.tpgPreview.Controls.SetChildIndex(this.btnCommit, 0);
            this.tpgPreview.Controls.SetChildIndex(this.cboPrint, 0);
            this.tpgPreview.Controls.SetChildIndex(this.tabGst, 0);
            this.tpgPreview.Controls.SetChildIndex(this.btnAnalysis, 0);
            this.tpgPreview.Controls.SetChildIndex(this.btnRecommit, 0);
            this.tpgPreview.Controls.SetChildIndex(this.label7, 0);
            this.tpgPreview.Controls.SetChildIndex(this.label8, 0);
            this.tpgPreview.Controls.SetChildIndex(this.label9, 0);
            this.tpgPreview.Controls.SetChildIndex(this.label10, 0);
            this.tpgPreview.Controls.SetChildIndex(this.dtpLock, 0);
            this.tpgPreview.Controls.SetChildIndex(this.lblTo, 0);
            this.tpgPreview.Controls.SetChildIndex(this.lblFrom, 0);
            this.tpgPreview.Controls.SetChildIndex(this.cboFromMonth, 0);
            this.tpgPreview.Controls.SetChildIndex(this.cboToMonth, 0);
            this.tpgPreview.Controls.SetChildIndex(this.cboFromYear, 0);
            this.tpgPreview.Controls.SetChildIndex(this.cboToYear, 0);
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
            this.txtTotal.TextBoxType = ccTextBox.TextBoxTypeEnum.Normal;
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
            this.txtDisallowed.TextBoxType = ccTextBox.TextBoxTypeEnum.Normal;
            this.txtDisallowed.TextForeColor = System.Drawing.Color.Empty;
            this.txtDisallowed.WaterMarkForeColor = System.Drawing.Color.LightGray;
            this.txtDisallowed.WaterMarkText = "";
            // 
            // btnCommit
            // 
            this.btnCommit.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCommit.Location = new System.Drawing.Point(10, 574);
            this.btnCommit.Name = "btnCommit";
            this.btnCommit.Size = new System.Drawing.Size(80, 80);
            this.btnCommit.TabIndex = 10;
            this.btnCommit.Text = "Lock GST Date";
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
            this.grdDisallowed.DataGridViewMode = ccDataGridView.DataGridViewModeEnum.Lock;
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
            this.txtInput.TextBoxType = ccTextBox.TextBoxTypeEnum.Normal;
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
            this.grdInput.DataGridViewMode = ccDataGridView.DataGridViewModeEnum.Lock;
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
            this.txtOutput.TextBoxType = ccTextBox.TextBoxTypeEnum.Normal;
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
            this.grdOutput.DataGridViewMode = ccDataGridView.DataGridViewModeEnum.Lock;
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
            this.btnAnalysis.Location = new System.Drawing.Point(724, 574);
            this.btnAnalysis.Name = "btnAnalysis";
            this.btnAnalysis.Size = new System.Drawing.Size(80, 80);
            this.btnAnalysis.TabIndex = 1027;
            this.btnAnalysis.Text = "GST-03 Change Analysis";
            this.btnAnalysis.UseVisualStyleBackColor = true;
            this.btnAnalysis.Visible = false;
            this.btnAnalysis.Click += new System.EventHandler(this.btnAnalysis_Click);
            // 
            // btnRecommit
            // 
            this.btnRecommit.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnRecommit.Location = new System.Drawing.Point(110, 574);
            this.btnRecommit.Name = "btnRecommit";
            this.btnRecommit.Size = new System.Drawing.Size(80, 80);
            this.btnRecommit.TabIndex = 1028;
            this.btnRecommit.Text = "Update\r\nGAF";
            this.btnRecommit.UseVisualStyleBackColor = true;
            this.btnRecommit.Visible = false;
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
            this.txtDisallowed2.TextBoxType = ccTextBox.TextBoxTypeEnum.Normal;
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
            this.grdDisallowed2.DataGridViewMode = ccDataGridView.DataGridViewModeEnum.Lock;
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
            this.txtInput2.TextBoxType = ccTextBox.TextBoxTypeEnum.Normal;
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
            this.grdInput2.DataGridViewMode = ccDataGridView.DataGridViewModeEnum.Lock;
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
            this.txtOutput2.TextBoxType = ccTextBox.TextBoxTypeEnum.Normal;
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
            this.grdOutput2.DataGridViewMode = ccDataGridView.DataGridViewModeEnum.Lock;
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
            this.label8.Location = new System.Drawing.Point(196, 589);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(275, 64);
            this.label8.TabIndex = 1031;
            this.label8.Text = "Note:\r\nUpdate GAF will NOT affect\r\nCommitted GST-03 Total Amount.\r\nIt will only u" +
    "pdate reference details in GAF file.";
            this.label8.Visible = false;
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
            // dtpLock
            // 
            this.dtpLock.Enabled = false;
            this.dtpLock.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtpLock.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpLock.Location = new System.Drawing.Point(125, 10);
            this.dtpLock.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.dtpLock.Name = "dtpLock";
            this.dtpLock.Size = new System.Drawing.Size(120, 23);
            this.dtpLock.TabIndex = 1036;
            this.dtpLock.Value = new System.DateTime(2000, 1, 1, 0, 0, 0, 0);
            // 
            // label10
            // 
            this.label10.BackColor = System.Drawing.Color.Transparent;
            this.label10.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label10.Location = new System.Drawing.Point(15, 10);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(105, 23);
            this.label10.TabIndex = 1035;
            this.label10.Text = "GST Lock Date : ";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblFrom
            // 
            this.lblFrom.BackColor = System.Drawing.Color.Transparent;
            this.lblFrom.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFrom.Location = new System.Drawing.Point(595, 10);
            this.lblFrom.Name = "lblFrom";
            this.lblFrom.Size = new System.Drawing.Size(90, 23);
            this.lblFrom.TabIndex = 1040;
            this.lblFrom.Text = "Period : From";
            this.lblFrom.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblTo
            // 
            this.lblTo.BackColor = System.Drawing.Color.Transparent;
            this.lblTo.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTo.Location = new System.Drawing.Point(815, 10);
            this.lblTo.Name = "lblTo";
            this.lblTo.Size = new System.Drawing.Size(30, 23);
            this.lblTo.TabIndex = 1039;
            this.lblTo.Text = "To";
            this.lblTo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // cboToYear
            // 
            this.cboToYear.FormattingEnabled = true;
            this.cboToYear.Location = new System.Drawing.Point(910, 10);
            this.cboToYear.Name = "cboToYear";
            this.cboToYear.Size = new System.Drawing.Size(60, 24);
            this.cboToYear.TabIndex = 1047;
            // 
            // cboFromYear
            // 
            this.cboFromYear.FormattingEnabled = true;
            this.cboFromYear.Location = new System.Drawing.Point(750, 10);
            this.cboFromYear.Name = "cboFromYear";
            this.cboFromYear.Size = new System.Drawing.Size(60, 24);
            this.cboFromYear.TabIndex = 1046;
            // 
            // cboToMonth
            // 
            this.cboToMonth.FormattingEnabled = true;
            this.cboToMonth.Location = new System.Drawing.Point(845, 10);
            this.cboToMonth.Name = "cboToMonth";
            this.cboToMonth.Size = new System.Drawing.Size(60, 24);
            this.cboToMonth.TabIndex = 1045;
            // 
            // cboFromMonth
            // 
            this.cboFromMonth.FormattingEnabled = true;
            this.cboFromMonth.Location = new System.Drawing.Point(685, 10);
            this.cboFromMonth.Name = "cboFromMonth";
            this.cboFromMonth.Size = new System.Drawing.Size(60, 24);
            this.cboFromMonth.TabIndex = 1044;
            // 
            // frmRptGST_MY
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(984, 662);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.Name = "frmRptGST_MY";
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
		#endregion
    }
}
