/*
 * Builds a profit and loss screen and its printouts from one fetched table. FormShow copies the
 * date range and check boxes into fields, loads a single DataTable through CCPL.getProfitLossDT,
 * splits it by category code into revenue, cost and expense grids with period and YTD totals, and
 * then derives the net totals from those boxes. ReportPrint either passes the live control values
 * to frmRptReports, or resolves the printout picked in cboPrint (optionally through a sub-report
 * dialog), builds report parameters and dispatches on the report code to a CCPL print method.
 * Outside the report-list mode, printing needs FormShow to have run first, because it reuses the
 * fields FormShow fills. Double-clicking a grid row opens the GL report for that account.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.Web.UI;

using Microsoft.Reporting.WinForms;
using JALRABEX.Utility;
using JALRABEX.WinApp.CommonClass;
using System.Drawing.Imaging;

namespace JALRABEX.WinApp.frmRpt
{
    public partial class frmRptPL : JALRABEXReportBase
    {
        #region 1. Initial

        /// <summary>
        /// Result of the last FormShow and the single source for all three grids; some print
        /// methods also receive it. It stays null until FormShow runs.
        /// </summary>
        private DataTable dtPL;

        /// <summary>
        /// These three dates are copies taken at FormShow, so printing and YTD drill-down use the
        /// range of the data on screen even if the pickers have changed since.
        /// </summary>
        DateTime dtFrom;
        DateTime dtTo;
        /// <summary>
        /// Start of the company accounting period that contains dtpTo, not dtpFrom; it is the lower
        /// bound for every YTD figure.
        /// </summary>
        DateTime dtStart;

        /// <summary>
        /// Check box states copied at FormShow and passed unchanged to the CCPL fetch and print
        /// calls.
        /// </summary>
        bool bExcludeUnrealise;
        bool bIncludeClosing;

        /// <summary>
        /// 0 means nothing has been shown yet; FormShow sets it to 1 and ReportPrint refuses to
        /// print while it is 0.
        /// </summary>
        int iSelect    = 0;
        /// <summary>
        /// One DataSet created with the form and handed to many CCPL print methods; nothing in this
        /// class fills it.
        /// </summary>
        DataSet dsRpt  = new DataSet();
        /// <summary>
        /// Job filter text taken from ucmfJob.WhereString at FormShow ("'All'" by default), or
        /// empty when unrealised exchange is excluded.
        /// </summary>
        string sJob    = "";
        /// <summary>
        /// Number format for the company currency; it must be set before the grids are populated
        /// because their amount columns use it.
        /// </summary>
        string sFormat = "";
        
        /// <summary>
        /// Passed with sJob to the fetch, print and GL calls; this class only ever assigns it
        /// false.
        /// </summary>
        bool isCode = false;

        /// <summary>
        /// Report catalogue helper created in FormInit; ReportPrint uses it for the child list and
        /// report info of each printout.
        /// </summary>
        CCReportList mCCReportList;

        public frmRptPL()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Shows the wait cursor only while the combos and defaults are being set up.
        /// </summary>
        private void Form_Load(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            FormInit();
            Cursor = Cursors.Default;
        }

        private void FormInit()
        {
            // In report-list mode the level selector and printout panel are hidden and the print
            // button says "Report"; ReportPrint then takes the frmRptReports path.
            if (CurrentAccess.UseReportListForm)
            {
                this.ucMLSelection1.Visible = false;
                panel3.Visible              = false;
                PrintButtonText             = "Report";
            }

            mCCReportList = new CCReportList();

            // Fills cboPrint with the parent printouts registered under "PL".
            mCCReportList.LoadParentCboPrint(cboPrint, "PL");

            // The selected value (0, 1 or 2) is passed as the display mode to most print methods.
            cboDisplay.Items.Add(new JALRABEXListItem(0, "Description Only"));
            cboDisplay.Items.Add(new JALRABEXListItem(1, "Description (Code)"));
            cboDisplay.Items.Add(new JALRABEXListItem(2, "Code - Description"));

            // The default range is the current calendar month, from first to last day.
            dtpFrom.Value = JALRABEXDate.MonthStart(DateTime.Now);
            dtpTo.Value   = JALRABEXDate.MonthEnd(DateTime.Now);

            ucMLSelection1.initialise();

            sJob    = "";
            iSelect = 0;

            // An empty selection means no printout is chosen, which ReportPrint checks for.
            JALRABEXCombobox.SetSelectedValue(cboPrint  , "");
            JALRABEXCombobox.SetSelectedValue(cboDisplay, 0);
        }

        #endregion

        /// <summary>
        /// The steps must keep this order: the fields are copied first, sFormat is set before the
        /// grids use it, and the net totals come last because they read back the section text
        /// boxes. Example: income 1,000.00, cost 400.00, expense 250.00 give a total of 350.00, and
        /// the YTD boxes are combined the same way.
        /// </summary>
        protected override void FormShow()
        {
            iSelect = 1;

            sFormat = JALRABEXUtility.getDecimalFormat(CurrentAccess.sCompanyCurrency, true);

            dtStart              = JALRABEXUtility.getCompanyStartAccPeriod(dtpTo.Value);
            dtFrom               = dtpFrom.Value;
            dtTo                 = dtpTo.Value;
            bExcludeUnrealise    = chkExcludeUnrealise.Checked;
            bIncludeClosing      = chkIncludeClosing.Checked;
            // Excluding unrealised exchange drops the job filter entirely, which matches
            // chkUnrealise_Click hiding the job control.
            if (bExcludeUnrealise)
            {
                sJob    = "";
                isCode  = false;
            }
            else
            {
                sJob    = ucmfJob.WhereString;
            }

            // A single fetch feeds all three grids; each grid later filters its own copy of this
            // table.
            dtPL = CCPL.getProfitLossDT(sJob, isCode, dtStart, dtFrom, dtTo, bIncludeClosing, bExcludeUnrealise);

            populateGrdIncome();
            populateGrdCost();
            populateGrdExpense();

            // The total is worked out from the formatted box text, so it depends on
            // JALRABEXConvert.ToDecimal reading back what ToString(sFormat) wrote.
            decimal total     = JALRABEXConvert.ToDecimal(txtIncome.Text) - JALRABEXConvert.ToDecimal(txtCost.Text) - JALRABEXConvert.ToDecimal(txtExpense.Text);
            txtTotal.Text     = total.ToString(sFormat);

            total             = JALRABEXConvert.ToDecimal(txtIncomeYTD.Text) - JALRABEXConvert.ToDecimal(txtCostYTD.Text) - JALRABEXConvert.ToDecimal(txtExpenseYTD.Text);
            txtTotalYTD.Text  = total.ToString(sFormat);
        }

        #region populate DataGridViews

        /// <summary>
        /// Only category codes 50 and 51 are kept, and both amounts are negated on the copy. For
        /// example, an Amount of -1,200 is shown as 1,200, and txtIncome sums the negated values.
        /// Cost and expense keep their signs.
        /// </summary>
        private void populateGrdIncome()
        {
            DataView dvPL = new DataView(dtPL);
            // The codes are compared as strings, so the category column has to hold text such as
            // '50'.
            dvPL.RowFilter = "sCategoryCode = '50' OR sCategoryCode = '51'";
            // ToTable makes an independent copy, so the sign flip below never reaches dtPL, which
            // is later passed to the print methods.
            DataTable dtPositive = dvPL.ToTable();

            foreach (DataRow dr in dtPositive.Rows)
            {
                dr["Amount"]  = -JALRABEXConvert.ToDecimal(dr["Amount"]);
                dr["Amount2"] = -JALRABEXConvert.ToDecimal(dr["Amount2"]);
            }

            // The formats are applied to the designer columns before binding, so the bound values
            // are shown in the company currency format.
            grdIncome.Columns["IncomeAmount"   ].DefaultCellStyle.Format = sFormat;
            grdIncome.Columns["IncomeAmountYTD"].DefaultCellStyle.Format = sFormat;

            // Automatic columns are turned off, so only the four designer columns appear. Each is
            // then mapped to its source field: code, description, period Amount and YTD Amount2.
            grdIncome.AutoGenerateColumns = false;
            grdIncome.DataSource          = dtPositive;
   
            grdIncome.Columns["IncomeAccount"   ].DataPropertyName = "sChartCode";
            grdIncome.Columns["IncomeName"      ].DataPropertyName = "sChartDescription";
            grdIncome.Columns["IncomeAmount"    ].DataPropertyName = "Amount";
            grdIncome.Columns["IncomeAmountYTD" ].DataPropertyName = "Amount2";

            // Both sums are taken over the filtered copy, so they always agree with the rows shown
            // in the grid.
            decimal totalAmount = JALRABEXConvert.ToDecimal(dtPositive.Compute("SUM(Amount)", string.Empty));
            txtIncome.Text      = totalAmount.ToString(sFormat);

            totalAmount         = JALRABEXConvert.ToDecimal(dtPositive.Compute("SUM(Amount2)", string.Empty));
            txtIncomeYTD.Text   = totalAmount.ToString(sFormat);
        }

        /// <summary>
        /// Same steps as populateGrdIncome for categories 40 and 41, without the sign change.
        /// </summary>
        private void populateGrdCost()
        {
            DataView dvPL = new DataView(dtPL);
            dvPL.RowFilter = "sCategoryCode = '40' OR sCategoryCode = '41'";
            DataTable dtPositive = dvPL.ToTable();

            grdCost.Columns["CostAmount"   ].DefaultCellStyle.Format = sFormat;
            grdCost.Columns["CostAmountYTD"].DefaultCellStyle.Format = sFormat;

            grdCost.AutoGenerateColumns = false;
            grdCost.DataSource          = dtPositive;

            grdCost.Columns["CostAccount"   ].DataPropertyName = "sChartCode";
            grdCost.Columns["CostName"      ].DataPropertyName = "sChartDescription";
            grdCost.Columns["CostAmount"    ].DataPropertyName = "Amount";
            grdCost.Columns["CostAmountYTD" ].DataPropertyName = "Amount2";

            decimal totalAmount = JALRABEXConvert.ToDecimal(dtPositive.Compute("SUM(Amount)", string.Empty));
            txtCost.Text        = totalAmount.ToString(sFormat);

            totalAmount         = JALRABEXConvert.ToDecimal(dtPositive.Compute("SUM(Amount2)", string.Empty));
            txtCostYTD.Text     = totalAmount.ToString(sFormat);
        }

        /// <summary>
        /// Same steps for categories 30 and 31, also unsigned. Rows of dtPL in any other category
        /// appear in no grid and no total.
        /// </summary>
        private void populateGrdExpense()
        {
            DataView dvPL = new DataView(dtPL);
            dvPL.RowFilter = "sCategoryCode = '30' OR sCategoryCode = '31'";
            DataTable dtPositive = dvPL.ToTable();            

            grdExpense.Columns["ExpenseAmount"   ].DefaultCellStyle.Format = sFormat;
            grdExpense.Columns["ExpenseAmountYTD"].DefaultCellStyle.Format = sFormat;

            grdExpense.AutoGenerateColumns = false;
            grdExpense.DataSource          = dtPositive;

            grdExpense.Columns["ExpenseAccount"   ].DataPropertyName = "sChartCode";
            grdExpense.Columns["ExpenseName"      ].DataPropertyName = "sChartDescription";
            grdExpense.Columns["ExpenseAmount"    ].DataPropertyName = "Amount";
            grdExpense.Columns["ExpenseAmountYTD" ].DataPropertyName = "Amount2";

            decimal totalAmount   = JALRABEXConvert.ToDecimal(dtPositive.Compute("SUM(Amount)", string.Empty));
            txtExpense.Text       = totalAmount.ToString(sFormat);

            totalAmount           = JALRABEXConvert.ToDecimal(dtPositive.Compute("SUM(Amount2)", string.Empty));
            txtExpenseYTD.Text    = totalAmount.ToString(sFormat);
        }
        #endregion

        /// <summary>
        /// Report-list mode needs no prior FormShow. Otherwise the printout from cboPrint is
        /// resolved to a report code, and the branch for that code does the printing.
        /// </summary>
        protected override void ReportPrint()
        {
            if(CurrentAccess.UseReportListForm)
            {
                // GetPLFormInfo reads the live control values, not the values copied at FormShow.
                PLFormInfo form = GetPLFormInfo();

                frmRptReports f = new frmRptReports();
                f.ParameterObjectInfo = form;
                f.FormName            = "PL";
                f.ShowDialog();
            }
            else
            {
                // Stops with "No Record" until FormShow has run at least once.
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

                // The job caption is filled only for a real job filter. For example, sJob
                // "'A','B'" becomes "<b>JOB : </b>A,B", while an empty sJob or "'All'" leaves it
                // empty.
                string sSelectJob = "";
                if(!string.IsNullOrEmpty(sJob))
                {
                    if (sJob != "'All'")
                    {
                        sSelectJob = "<b>JOB : </b>" + sJob.Replace("'", "");
                    }
                }

                string sPrintCode;
                string sPrintText;
                sPrintCode = JALRABEXCombobox.GetSelectedValueString(cboPrint);
                sPrintText = JALRABEXCombobox.GetSelectedText(cboPrint);

                if (sPrintCode == "")
                {
                    JALRABEXMessageBox.Show("Select a report to print", this.Text);
                    return;
                }
                else
                {

                    string sReportCode = string.Empty;
                    string sSubRptName = string.Empty;
                    string sTitle = string.Empty;
                    string sReportTitle = string.Empty;
                    string sTypeTitle = string.Empty;
                    string sOptionParameter = string.Empty;

                    string sSubCode = string.Empty;
                    string sSubTitle = string.Empty;

                    bool IsPrintCancel = false;

                    // The loop runs once when the printout has no children. With children, every
                    // OK on the dialog prints and then shows the dialog again, pre-filled with the
                    // previous sSubCode and sTitle, and Cancel leaves the method.
                    do
                    {
                        List<JALRABEXListItemString> lstSubChild = mCCReportList.GetChildList(sPrintCode, "PL");
                        ReportInfo sRpt = mCCReportList.GetReportInfo(sPrintCode, "PL");

                        // An unknown printout code ends the method with no message.
                        if (sRpt == null)
                            return;


                        if (lstSubChild.Count > 0)
                        {
                            // The dialog returns the sub-report code and name, the titles, and an
                            // option string that is parsed below.
                            frmRptPrintOption f = new frmRptPrintOption("PL", sRpt.Code, sRpt.Title, lstSubChild, sSubCode, sTitle);
                            if (f.ShowDialog() == DialogResult.OK)
                            {
                                IsPrintCancel = true;
                                sSubCode = f.ComboCode;
                                sReportCode = f.SubReportCode;
                                sSubRptName = f.SubReportName;
                                sPrintText = sRpt.Title + " - " + f.SubReportTile;
                                sReportTitle = f.ReportTitle;
                                sTypeTitle = f.TypeTitle;
                                sTitle = f.ReportOptionParameterString;
                                // The .rdlc path is built from the sub-report name under the
                                // Reports folder of sBinPath.
                                sOptionParameter = CurrentAccess.sBinPath + "\\Reports\\" + sSubRptName + ".rdlc";


                            }
                            else
                            {
                                IsPrintCancel = false;
                                return;
                            }
                        }
                        else
                        {
                            // Without a sub-report the code is composed directly. For example,
                            // sRpt.Code "S00" gives "PL_S0001" and the file name "rptPL_S0001".
                            sReportCode = "PL_" + sRpt.Code + "01";
                            sSubRptName = "rpt" + sReportCode;
                            sPrintText = sRpt.Title;
                            sReportTitle = sRpt.ReportTitle;
                            sTypeTitle = sRpt.TypeTitle;
                            sOptionParameter = CurrentAccess.sBinPath + "\\Reports\\" + sSubRptName + ".rdlc";
                        }

                        // The " ( Filtered )" suffix is kept only when a job caption exists,
                        // unless the option string asks to show the filter instead.
                        string sCriteria = string.Empty;
                        string param = " ( Filtered )";
                        if (string.IsNullOrEmpty(sSelectJob))
                        {
                            param = string.Empty;
                            sCriteria = string.Empty;
                        }

                        List<ReportParameter> parameters = new List<ReportParameter>();
                        List<ReportParameter> pList = new List<ReportParameter>();
                        if (sTitle != string.Empty)
                        {
                            // sTitle holds pipe-separated name|value pairs and must have an even
                            // count. For example, "IsShowFilter|True|X|Y" adds FilterString set to
                            // the job caption (clearing the suffix) and a parameter X set to Y.
                            // The pairs go into both lists.
                            String[] sTitle1 = sTitle.Split('|');
                            for (int k = 0; k < sTitle1.Length; k += 2)
                            {
                                if (sTitle1[k] == "IsShowFilter")
                                {
                                    if (sTitle1[k + 1].ToUpper() == "TRUE")
                                    {
                                        param = string.Empty;
                                        sCriteria = sSelectJob;
                                    }

                                    parameters.Add(new ReportParameter("FilterString", sCriteria, false));
                                    pList.Add(new ReportParameter("FilterString", sCriteria, false));
                                }
                                else
                                {
                                    parameters.Add(new ReportParameter(sTitle1[k], sTitle1[k + 1], false));
                                    pList.Add(new ReportParameter(sTitle1[k], sTitle1[k + 1], false));
                                }
                            }
                        }

                        // The company, dates and value format are added to parameters only, not to
                        // pList; the methods that receive only pList (the S02xx codes) do not get
                        // them.
                        parameters.Add(new ReportParameter("Company", CurrentAccess.sCompanyName, false));
                        parameters.Add(new ReportParameter("FromDate", dtFrom.ToString(CurrentAccess.sDateFormat), false));
                        parameters.Add(new ReportParameter("ToDate", dtTo.ToString(CurrentAccess.sDateFormat), false));
                        parameters.Add(new ReportParameter("StartDate", dtStart.ToString(CurrentAccess.sDateFormat), false));
                        parameters.Add(new ReportParameter("ValueFormat", JALRABEXUtility.getDecimalFormat(CurrentAccess.sCompanyCurrency, true), false));

                        // Dispatch on the report code; a code that matches no branch prints
                        // nothing. Some yearly variants use the accounting period that contains
                        // dtTo, and S0106/S0110 run from the period start of dtFrom to the period
                        // end of dtTo.
                        if (sReportCode == "PL_S0001") CCPL.printSummary(sSubRptName, sPrintText, parameters, pList, param, sReportTitle, sTypeTitle, dtFrom, dtTo, dtStart, ucMLSelection1.Code, ucMLSelection1.Level, JALRABEXCombobox.GetSelectedValue(cboDisplay), dtPL);
                        else if (sReportCode == "PL_S0002") CCPL.printSummaryStock(sSubRptName, sPrintText, parameters, param, sReportTitle, sTypeTitle, ucMLSelection1.Code, ucMLSelection1.Level, JALRABEXCombobox.GetSelectedValue(cboDisplay), dsRpt, dtPL, dtFrom, dtTo, dtStart);
                        if (sReportCode == "PL_S0003") CCPL.printSummary(sSubRptName, sPrintText, parameters, pList, param, sReportTitle, sTypeTitle, dtFrom, dtTo, dtStart, ucMLSelection1.Code, ucMLSelection1.Level, JALRABEXCombobox.GetSelectedValue(cboDisplay), dtPL);
                        else if (sReportCode == "PL_S0101") CCPL.printMonthly(sSubRptName, sPrintText, parameters, param, false, dtFrom, dtTo, sReportTitle, sTypeTitle, ucMLSelection1.Code, ucMLSelection1.Level, JALRABEXCombobox.GetSelectedValue(cboDisplay), dsRpt, sJob, isCode, bIncludeClosing, bExcludeUnrealise);
                        else if (sReportCode == "PL_S0102") CCPL.printMonthly(sSubRptName, sPrintText, parameters, param, true, JALRABEXUtility.getCompanyStartAccPeriod(dtTo), JALRABEXUtility.getCompanyEndAccPeriod(dtTo), sReportTitle, sTypeTitle, ucMLSelection1.Code, ucMLSelection1.Level, JALRABEXCombobox.GetSelectedValue(cboDisplay), dsRpt, sJob, isCode, bIncludeClosing, bExcludeUnrealise);
                        else if (sReportCode == "PL_S0105") CCPL.printMonthQuarterly(sSubRptName, sPrintText, parameters, param, true, JALRABEXUtility.getCompanyStartAccPeriod(dtTo), JALRABEXUtility.getCompanyEndAccPeriod(dtTo), sReportTitle, sTypeTitle, ucMLSelection1.Code, ucMLSelection1.Level, JALRABEXCombobox.GetSelectedValue(cboDisplay), dsRpt, sJob, isCode, bIncludeClosing, bExcludeUnrealise);
                        else if (sReportCode == "PL_S0106") CCPL.printFinancialYearly(sSubRptName, sPrintText, parameters, param, true, JALRABEXUtility.getCompanyStartAccPeriod(dtFrom), JALRABEXUtility.getCompanyEndAccPeriod(dtTo), sReportTitle, sTypeTitle, ucMLSelection1.Code, ucMLSelection1.Level, JALRABEXCombobox.GetSelectedValue(cboDisplay), dsRpt, sJob, isCode, bIncludeClosing, bExcludeUnrealise);
                        else if (sReportCode == "PL_S0107") CCPL.printMonthly(sSubRptName, sPrintText, parameters, param, false, dtFrom, dtTo, sReportTitle, sTypeTitle, ucMLSelection1.Code, ucMLSelection1.Level, JALRABEXCombobox.GetSelectedValue(cboDisplay), dsRpt, sJob, isCode, bIncludeClosing, bExcludeUnrealise);
                        else if (sReportCode == "PL_S0108") CCPL.printMonthQuarterly(sSubRptName, sPrintText, parameters, param, true, JALRABEXUtility.getCompanyStartAccPeriod(dtTo), JALRABEXUtility.getCompanyEndAccPeriod(dtTo), sReportTitle, sTypeTitle, ucMLSelection1.Code, ucMLSelection1.Level, JALRABEXCombobox.GetSelectedValue(cboDisplay), dsRpt, sJob, isCode, bIncludeClosing, bExcludeUnrealise);
                        else if (sReportCode == "PL_S0109") CCPL.printMonthly(sSubRptName, sPrintText, parameters, param, true, JALRABEXUtility.getCompanyStartAccPeriod(dtTo), JALRABEXUtility.getCompanyEndAccPeriod(dtTo), sReportTitle, sTypeTitle, ucMLSelection1.Code, ucMLSelection1.Level, JALRABEXCombobox.GetSelectedValue(cboDisplay), dsRpt, sJob, isCode, bIncludeClosing, bExcludeUnrealise);
                        else if (sReportCode == "PL_S0110") CCPL.printFinancialYearly(sSubRptName, sPrintText, parameters, param, true, JALRABEXUtility.getCompanyStartAccPeriod(dtFrom), JALRABEXUtility.getCompanyEndAccPeriod(dtTo), sReportTitle, sTypeTitle, ucMLSelection1.Code, ucMLSelection1.Level, JALRABEXCombobox.GetSelectedValue(cboDisplay), dsRpt, sJob, isCode, bIncludeClosing, bExcludeUnrealise); 
                        else if (sReportCode == "PL_S0005") JALRABEXMessageBox.Show("Work In Progress");
                        else if (sReportCode == "PL_S0006") JALRABEXMessageBox.Show("Work In Progress");


                        else if (sReportCode == "PL_S0103") CCPL.printJob(sSubRptName, sPrintText, parameters, param, sReportTitle, sTypeTitle, ucMLSelection1.Code, ucMLSelection1.Level, JALRABEXCombobox.GetSelectedValue(cboDisplay), dsRpt, dtFrom, dtTo, sJob, isCode, bIncludeClosing, bExcludeUnrealise);
                        else if (sReportCode == "PL_S0111") CCPL.printJob(sSubRptName, sPrintText, parameters, param, sReportTitle, sTypeTitle, ucMLSelection1.Code, ucMLSelection1.Level, JALRABEXCombobox.GetSelectedValue(cboDisplay), dsRpt, dtFrom, dtTo, sJob, isCode, bIncludeClosing, bExcludeUnrealise);
                        else if (sReportCode == "PL_S0104") CCPL.printMonthlyJob(sSubRptName, sPrintText, parameters, param, JALRABEXUtility.getCompanyStartAccPeriod(dtpTo.Value), dtFrom, dtTo, sReportTitle, sTypeTitle, ucMLSelection1.Code, ucMLSelection1.Level, JALRABEXCombobox.GetSelectedValue(cboDisplay), dsRpt, dtFrom, dtTo, dtStart, sJob, isCode, bIncludeClosing, bExcludeUnrealise);
                        else if (sReportCode == "PL_S0112") CCPL.printMonthlyJobPercentage(sSubRptName, sPrintText, parameters, param, JALRABEXUtility.getCompanyStartAccPeriod(dtpTo.Value), dtFrom, dtTo, sReportTitle, sTypeTitle, ucMLSelection1.Code, ucMLSelection1.Level, JALRABEXCombobox.GetSelectedValue(cboDisplay), dsRpt, dtFrom, dtTo, dtStart, sJob, isCode, bIncludeClosing, bExcludeUnrealise);

                        else if (sReportCode == "PL_S0201") CCPL.printJobSummary(sSubRptName, sPrintText, pList, param, false, sReportTitle, sTypeTitle, dsRpt, dtFrom, dtTo, JALRABEXCombobox.GetSelectedValue(cboDisplay), bIncludeClosing, bExcludeUnrealise, sJob);
                        else if (sReportCode == "PL_S0202") CCPL.printJobSummary(sSubRptName, sPrintText, pList, param, true, sReportTitle, sTypeTitle, dsRpt, dtFrom, dtTo, JALRABEXCombobox.GetSelectedValue(cboDisplay), bIncludeClosing, bExcludeUnrealise, sJob);
                        else if (sReportCode == "PL_S0203") CCPL.printJobDetail(sSubRptName, sPrintText, pList, param, sReportTitle, sTypeTitle, dtFrom, dtTo, sJob, isCode, bExcludeUnrealise);
                        else if (sReportCode == "PL_S0204") CCPL.printJobPercentage(sSubRptName, sPrintText, pList, param, sReportTitle, sTypeTitle, dtTo, sJob, isCode, sFormat);

                        else if (sReportCode == "PL_S0301") CCPL.printPLCompare(sSubRptName, sPrintText, parameters, pList, param, 2, sReportTitle, sTypeTitle, dtFrom, dtTo, ucMLSelection1.Code, ucMLSelection1.Level, JALRABEXCombobox.GetSelectedValue(cboDisplay), bIncludeClosing, bExcludeUnrealise, sJob, isCode);
                        else if (sReportCode == "PL_S0302") CCPL.printPLCompare(sSubRptName, sPrintText, parameters, pList, param, 1, sReportTitle, sTypeTitle, dtFrom, dtTo, ucMLSelection1.Code, ucMLSelection1.Level, JALRABEXCombobox.GetSelectedValue(cboDisplay), bIncludeClosing, bExcludeUnrealise, sJob, isCode);
                        else if (sReportCode == "PL_S0303") CCPL.printPLCompare(sSubRptName, sPrintText, parameters, pList, param, 3, sReportTitle, sTypeTitle, dtFrom, dtTo, ucMLSelection1.Code, ucMLSelection1.Level, JALRABEXCombobox.GetSelectedValue(cboDisplay), bIncludeClosing, bExcludeUnrealise, sJob, isCode);
                        else if (sReportCode == "PL_S0304") CCPL.printPLCompare(sSubRptName, sPrintText, parameters, pList, param, 4, sReportTitle, sTypeTitle, dtFrom, dtTo, ucMLSelection1.Code, ucMLSelection1.Level, JALRABEXCombobox.GetSelectedValue(cboDisplay), bIncludeClosing, bExcludeUnrealise, sJob, isCode);
                    }
                    while (IsPrintCancel);
                }
            }
        }

        #region Double Click on Row for Report

        /// <summary>
        /// Header clicks (row -1) are ignored. A double-click in the YTD column opens the GL for
        /// dtStart..dtTo as copied at FormShow; any other column uses the current picker values.
        /// </summary>
        private void grdIncome_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0)
                return;
            string sCode = ((DataGridView)sender).Rows[e.RowIndex].Cells["IncomeAccount"].Value.ToString();

            if (((DataGridView)sender).Columns[e.ColumnIndex].Name == "IncomeAmountYTD")
                OpenGLReport(sCode, sJob, isCode, dtStart, dtTo);
            else
                OpenGLReport(sCode, sJob, isCode, dtpFrom.Value, dtpTo.Value);
        }

        /// <summary>
        /// The hand cursor appears only over data rows and hints that a double-click opens the GL.
        /// </summary>
        private void grdIncome_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0)
                return;
            ((DataGridView)sender).Cursor = Cursors.Hand;
        }

        /// <summary>
        /// Fires on every cell exit, so the cursor is restored even when it leaves through the
        /// header.
        /// </summary>
        private void grdIncome_CellMouseLeave(object sender, DataGridViewCellEventArgs e)
        {
            ((DataGridView)sender).Cursor = Cursors.Default;
        }

        /// <summary>
        /// Same drill-down as the income grid, keyed on the CostAccount cell.
        /// </summary>
        private void grdCost_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0)
                return;
            string sCode = ((DataGridView)sender).Rows[e.RowIndex].Cells["CostAccount"].Value.ToString();

            if (((DataGridView)sender).Columns[e.ColumnIndex].Name == "CostAmountYTD")
                OpenGLReport(sCode, sJob, isCode, dtStart, dtTo);
            else
                OpenGLReport(sCode, sJob, isCode, dtpFrom.Value, dtpTo.Value);
        }

        private void grdCost_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0)
                return;
            ((DataGridView)sender).Cursor = Cursors.Hand;
        }

        private void grdCost_CellMouseLeave(object sender, DataGridViewCellEventArgs e)
        {
            ((DataGridView)sender).Cursor = Cursors.Default;
        }

        /// <summary>
        /// Same drill-down as the income grid, keyed on the ExpenseAccount cell.
        /// </summary>
        private void grdExpense_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0)
                return;
            string sCode = ((DataGridView)sender).Rows[e.RowIndex].Cells["ExpenseAccount"].Value.ToString();

            if (((DataGridView)sender).Columns[e.ColumnIndex].Name == "ExpenseAmountYTD")
                OpenGLReport(sCode, sJob, isCode, dtStart, dtTo);
            else
                OpenGLReport(sCode, sJob, isCode, dtpFrom.Value, dtpTo.Value);
        }

        private void grdExpense_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0)
                return;
            ((DataGridView)sender).Cursor = Cursors.Hand;
        }

        private void grdExpense_CellMouseLeave(object sender, DataGridViewCellEventArgs e)
        {
            ((DataGridView)sender).Cursor = Cursors.Default;
        }
        #endregion

        #region Extra Methods

        /// <summary>
        /// Hides the job filter while unrealised exchange is excluded, because FormShow ignores the
        /// job filter in that case.
        /// </summary>
        private void chkUnrealise_Click(object sender, EventArgs e)
        {            
            ucmfJob.Visible = !chkExcludeUnrealise.Checked;
        }

        /// <summary>
        /// Packs the current control states for frmRptReports. The display option is passed as its
        /// shown text, and the job filter is passed as the list view control itself.
        /// </summary>
        private PLFormInfo GetPLFormInfo()
        {
            PLFormInfo form          = new PLFormInfo();
            form.cboDisplayValue     = cboDisplay.Text;
            form.ucMLSelection1CodeValue = ucMLSelection1.Code;
            form.ucMLSelection1LevelValue = ucMLSelection1.Level;
            form.chkIncludeClosingValue = chkIncludeClosing.Checked;
            form.lstViewJobValue     = ucmfJob.ListViewControl;
            form.chkExcludeUnrealiseValue = chkExcludeUnrealise.Checked;
            form.dtpFromValue        = dtpFrom.Value;
            form.dtpToValue          = dtpTo.Value;
            return form;
        }
        #endregion
    }
}
