/*
 * Builds a GST analysis screen. On load it fills the month and year pickers around the company's
 * GST lock date and sets column formats and headers from the company currency and the GST
 * currency. FormShow overrides the report base. It turns the picked months into a date range,
 * fetches a dataset from CCGSTAnalysis, binds its first table to grdAnalysis, fills the summary
 * grid grdInfo, and colours rows by a two-character status code. ReportPrint either passes the
 * range text and checkbox to the shared report list form or prints dsRpt through CCGSTAnalysis,
 * but only after a FormShow has set iSelect. Double-clicking a document cell opens that document
 * through cUtility.openFormBase.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Collections.Generic;

// Utility
using JALRABEX.Utility;
using JALRABEX.WinApp.Library;
using JALRABEX.WinApp.CommonClass;

namespace JALRABEX.WinApp.frmRpt
{
    public partial class frmRptGSTAnalysis : JALRABEXReportBase
    {
        #region Var

        /// <summary>
        /// Dataset from the last successful FormShow; ReportPrint prints it without fetching again.
        /// </summary>
        private DataSet dsRpt;
        /// <summary>
        /// Text of cboRange at FormShow time, passed to both CCGSTAnalysis queries and to
        /// PrintReport.
        /// </summary>
        private string sDate;
        /// <summary>
        /// First day of the From month and, after FormShow, the MonthEnd result of the To month.
        /// </summary>
        private DateTime dtFrom, dtTo;
        /// <summary>
        /// 0 until FormShow gets a non-null dataset, then 1; ReportPrint refuses to print while it
        /// is 0.
        /// </summary>
        private int iSelect;
        /// <summary>
        /// sFormat follows the company currency (GL amounts, summary grid); sLFormat follows the
        /// GST currency (F5 and converted amounts).
        /// </summary>
        private string sFormat, sLFormat;        // Decimal format
        CCReportList mCCReportList;
        #endregion

        #region Default
        public frmRptGSTAnalysis()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Shows the wait cursor while FormInit loads the lock date and the pickers.
        /// </summary>
        private void Form_Load(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            FormInit();
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Fills the period pickers and sets the grid columns once; FormShow relies on the Exch and
        /// Convert columns existing only when the two currencies differ.
        /// </summary>
        private void FormInit()
        {
            if (CurrentAccess.UseReportListForm) PrintButtonText = "Report";
            iSelect = 0;
            DateTime gstDateLock = JALRABEXUtility.GetGstLockDate(CurrentAccess.sCompanyCode);
            // Truncates the lock date to the first of its month, so later AddMonths steps and
            // picker values stay on whole months.
            gstDateLock = new DateTime(gstDateLock.Year, gstDateLock.Month, 1);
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
            // Years run from six before to the year of the month after the lock. A lock in month
            // 12 of year Y gives Y+1, so the list is Y-5 to Y+1. A lock in month 5 of year Y gives
            // Y-6 to Y.
            int year = gstDateLock.AddMonths(1).Year;
            for (int i = year - 6; i < year + 1; i++)
                yearList.Add(new JALRABEXListItem(i, i.ToString()));
            cboFromMonth.Items.AddRange(monthList.ToArray());
            cboToMonth.Items.AddRange(monthList.ToArray());
            cboFromYear.Items.AddRange(yearList.ToArray());
            cboToYear.Items.AddRange(yearList.ToArray());
            // The default range covers three months ending at the lock month. A lock in month 5
            // gives From month 3 and To month 5; a lock in month 1 gives From month 11 of the
            // previous year.
            dtFrom = gstDateLock.AddMonths(-2);
            dtTo = gstDateLock;
            cboFromMonth.SetSelectedValue(dtFrom.Month);
            cboToMonth.SetSelectedValue(dtTo.Month);
            cboFromYear.SetSelectedValue(dtFrom.Year);
            cboToYear.SetSelectedValue(dtTo.Year);
            // Decimal format
            sFormat = JALRABEXUtility.getDecimalFormat(CurrentAccess.sCompanyCurrency, true);
            sLFormat = JALRABEXUtility.getDecimalFormat(CurrentAccess.sCompanyGstCurrency, true);

            grdAnalysis.Columns["DtlPDate"].DefaultCellStyle.Format = CurrentAccess.sDateFormat;
            grdAnalysis.Columns["DtlF5Amt"].DefaultCellStyle.Format = sLFormat;
            grdAnalysis.Columns["DtlPostAmt"].DefaultCellStyle.Format = sFormat;
            grdAnalysis.Columns["DtlPostAmt"].HeaderText = "GL Amount (" + CurrentAccess.sCompanyCurrency + ")";
            grdAnalysis.Columns["DtlF5Amt"].HeaderText = "F5 Amount (" + CurrentAccess.sCompanyGstCurrency + ")";

            // With one currency there is nothing to convert, so the exchange-rate and
            // converted-amount columns are dropped from the grid entirely.
            if (CurrentAccess.sCompanyCurrency == CurrentAccess.sCompanyGstCurrency)
            {
                grdAnalysis.Columns.Remove("DtlExch");
                grdAnalysis.Columns.Remove("DtlConvert");
            }
            else
            {
                grdAnalysis.Columns["DtlConvert"].HeaderText = "GL Amount (" + CurrentAccess.sCompanyGstCurrency + ")";
                grdAnalysis.Columns["DtlConvert"].DefaultCellStyle.Format = sLFormat;
                // Shows at least two and up to six decimals for the rate.
                grdAnalysis.Columns["DtlExch"].DefaultCellStyle.Format = "0.00####";
            }

            mCCReportList = new CCReportList();
        }



        /// <summary>
        /// Clears the flag ReportPrint checks, so printing reports "No Record" until FormShow
        /// succeeds again.
        /// </summary>
        private void FormNew()
        {
            iSelect = 0;
        }

        /// <summary>
        /// Runs the analysis for the picked period and refreshes both grids.
        /// </summary>
        protected override void FormShow()
        {
            sDate = cboRange.Text;

            // Any exception while reading the four pickers or building the dates is caught, and
            // the method stops before querying.
            try {
                dtFrom = new DateTime(cboFromYear.GetSelectedValue(), cboFromMonth.GetSelectedValue(), 1);
                // dtTo starts on the first of the To month before MonthEnd adjusts it, so a To of
                // month 3 covers all of month 3.
                dtTo = new DateTime(cboToYear.GetSelectedValue(), cboToMonth.GetSelectedValue(), 1);
                dtTo = JALRABEXDate.MonthEnd(dtTo);
            } catch
            {
                JALRABEXMessageBox.Show("Invalid Period. Please make sure that you have selecet both the month and year for the period.", "GST Report");
                return;
            }

            // chkHide.Checked is passed as the filter flag that limits the list to records that
            // may have an issue.
            dsRpt = CCGSTAnalysis.getGstAnalysisDS(sDate, dtFrom, dtTo, chkHide.Checked);

            // A null dataset leaves the grids and iSelect as they were.
            if (dsRpt == null)
            {
                JALRABEXMessageBox.Show("There is no chart of account being set for tax.", "GST Analysis");
                return;
            }
            else
                iSelect = 1;
            // Autogeneration is off, so only the designer columns appear, each bound by the
            // property names below.
            grdAnalysis.AutoGenerateColumns = false;
            grdAnalysis.DataSource = dsRpt.Tables[0];
            grdAnalysis.Columns["DtlStatus"].DataPropertyName = "sStatus";
            grdAnalysis.Columns["DtlType"].DataPropertyName = "sDocuType";
            grdAnalysis.Columns["DtlPDate"].DataPropertyName = "dtGLPostDate";
            grdAnalysis.Columns["DtlDocument"].DataPropertyName = "sDocuNum";
            grdAnalysis.Columns["DtlAccount"].DataPropertyName = "schartCode";
            grdAnalysis.Columns["DtlTax"].DataPropertyName = "sTaxCode";
            grdAnalysis.Columns["DtlPostAmt"].DataPropertyName = "nPostAmt";
            grdAnalysis.Columns["DtlF5Amt"].DataPropertyName = "nF5Amt";
            // The Exch and Convert columns are bound only when FormInit kept them; indexing a
            // removed column by name would throw.
            if (CurrentAccess.sCompanyCurrency != CurrentAccess.sCompanyGstCurrency)
            {
                grdAnalysis.Columns["DtlExch"].DataPropertyName = "nExchangeRate";
                grdAnalysis.Columns["DtlConvert"].DataPropertyName = "nConvertAmt";
            }
            getAnalysisInfo();

            // update color
            foreach (DataGridViewRow r in grdAnalysis.Rows)
            {
                string s = r.Cells["DtlStatus"].Value + "";
                if (s == "12")
                    r.DefaultCellStyle.BackColor = System.Drawing.Color.LightSalmon;
                else if (s == "11")
                    r.DefaultCellStyle.BackColor = System.Drawing.Color.PaleGreen;
                else if (s == "10")
                    r.DefaultCellStyle.BackColor = System.Drawing.Color.PaleGoldenrod;
                else if (s == "00")
                    r.DefaultCellStyle.BackColor = System.Drawing.Color.PaleVioletRed;
                else if (s == "01")
                    r.DefaultCellStyle.BackColor = System.Drawing.Color.PaleTurquoise;
            }
        }

        #endregion

        #region Report

        /// <summary>
        /// Prints the GST analysis, either through the report list form or directly from dsRpt.
        /// </summary>
        protected override void ReportPrint()
        {
            if (CurrentAccess.UseReportListForm)
            {
                // This path passes only the range text and checkbox state, not dsRpt, so it does
                // not depend on FormShow having run.
                GSTAnalysisFormInfo tmpGSTAnalysisFormInfo = GetGSTAnalysisFormInfo();
                frmRptReports tmpForm = new frmRptReports();
                tmpForm.ParameterObjectInfo = tmpGSTAnalysisFormInfo;
                tmpForm.FormName = "GSTA";
                tmpForm.ShowDialog();
            }
            else
            {

                if (iSelect == 0)
                {
                    JALRABEXMessageBox.Show("No Record", this.Text);
                    return;
                }
                else
                {
                    string code = string.Empty;
                    string subrptname = string.Empty;
                    string title = string.Empty;
                    string subTitle = string.Empty;
                    string typeTitle = string.Empty;
                    string optionString = string.Empty;
                    string rppath = string.Empty;
                    string cboCode = string.Empty;
                    bool rpt = false;
                    // Repeats while the option dialog is confirmed. Each pass reopens the dialog
                    // with the previous combo code and option string, and Cancel returns. Without
                    // child reports, rpt stays false and the report prints once.
                    do
                    {
                        List<JALRABEXListItemString> cboitem = mCCReportList.GetChildList("S00", "GSTA");
                        ReportInfo reportInfo = mCCReportList.GetReportInfo("S00", "GSTA");
                        // If reportInfo is null, the titles and names from the previous pass go to
                        // PrintReport unchanged; on the first pass they are empty.
                        if (reportInfo != null)
                        {
                            if (cboitem.Count > 0)
                            {
                                frmRptPrintOption p = new frmRptPrintOption("GSTA", reportInfo.Code, reportInfo.Title, cboitem, cboCode, optionString);
                                if (p.ShowDialog() == DialogResult.OK)
                                {
                                    rpt = true;
                                    cboCode = p.ComboCode;
                                    code = p.SubReportCode;
                                    subrptname = p.SubReportName;
                                    title = reportInfo.Title + " - " + p.SubReportTile;
                                    subTitle = p.ReportTitle;
                                    typeTitle = p.TypeTitle;
                                    optionString = p.ReportOptionParameterString;
                                    rppath = CurrentAccess.sBinPath + @"\Reports\" + subrptname + ".rdlc";
                                }
                                else
                                {
                                    rpt = false;
                                    return;
                                }
                            }
                            else
                            {
                                // Builds the default report name from the report code. A code "X"
                                // gives "GSTA_X01" and the report name "rptGSTA_X01".
                                code = "GSTA_" + reportInfo.Code + "01";
                                subrptname = "rpt" + code;
                                title = reportInfo.Title;
                                subTitle = reportInfo.ReportTitle;
                                typeTitle = reportInfo.TypeTitle;
                                rppath = CurrentAccess.sBinPath + @"\Reports\" + subrptname + ".rdlc";
                            }
                        }

                        CCGSTAnalysis.PrintReport(subTitle, typeTitle, sDate, optionString, title, subrptname, dsRpt);
                    } while (rpt == true);
                }
            }
        }
        #endregion

        #region GridViewFormat
        /// <summary>
        /// Opens a document from a grid that has paired Type and Docu columns. The double-clicked
        /// Docu column chooses which Type cell supplies the link, and any other column does
        /// nothing.
        /// </summary>
        private void grd_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            #region RowIndex Check
            // Header clicks have row index -1 and are ignored before any row lookup.
            if (e.RowIndex < 0) return;
            #endregion

            DataGridView g = (DataGridView)sender;
            string sColName = g.Columns[e.ColumnIndex].Name;

            string sLink = "";
            string sDocu = "";
            switch (sColName)
            {
                case "OutputDocu":
                    sLink = g.Rows[e.RowIndex].Cells["OutputType"].Value.ToString();
                    sDocu = g.Rows[e.RowIndex].Cells["OutputDocu"].Value.ToString();
                    break;
                case "InputDocu":
                    sLink = g.Rows[e.RowIndex].Cells["InputType"].Value.ToString();
                    sDocu = g.Rows[e.RowIndex].Cells["InputDocu"].Value.ToString();
                    break;
                case "DisallowedDocu":
                    sLink = g.Rows[e.RowIndex].Cells["DisallowedType"].Value.ToString();
                    sDocu = g.Rows[e.RowIndex].Cells["DisallowedDocu"].Value.ToString();
                    break;

                case "Output2Docu":
                    sLink = g.Rows[e.RowIndex].Cells["Output2Type"].Value.ToString();
                    sDocu = g.Rows[e.RowIndex].Cells["Output2Docu"].Value.ToString();
                    break;
                case "Input2Docu":
                    sLink = g.Rows[e.RowIndex].Cells["Input2Type"].Value.ToString();
                    sDocu = g.Rows[e.RowIndex].Cells["Input2Docu"].Value.ToString();
                    break;
                case "Disallowed2Docu":
                    sLink = g.Rows[e.RowIndex].Cells["Disallowed2Type"].Value.ToString();
                    sDocu = g.Rows[e.RowIndex].Cells["Disallowed2Docu"].Value.ToString();
                    break;
                default:
                    return;
            }

            cUtility.openFormBase(sLink, sDocu, this);
        }


        /// <summary>
        /// Shows a hand cursor only over a column named sDocuNum, to mark it as clickable.
        /// </summary>
        private void grd_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0) return;

            DataGridView g = (DataGridView)sender;
            string sColName = g.Columns[e.ColumnIndex].Name;

            if (sColName == "sDocuNum")
                g.Cursor = Cursors.Hand;
        }

        /// <summary>
        /// Resets the cursor on every cell exit, undoing the hand cursor set on entry.
        /// </summary>
        private void grd_CellMouseLeave(object sender, DataGridViewCellEventArgs e)
        {
            ((DataGridView)sender).Cursor = Cursors.Default;
        }



        #endregion

        #region Methods

        /// <summary>
        /// Fills cboRange with a placeholder at index 0, then each GST period of the current
        /// company in sF5Date order, and selects the placeholder.
        /// </summary>
        private void LoadcboRange()
        {
            cboRange.Items.Clear();
            cboRange.Items.Add("---Select a period---");

            // Single quotes in the company code are doubled so the value stays inside the SQL
            // string literal.
            string sqlString = "SELECT sF5Date FROM jalrabexGstPeriod WHERE sCompanyCode = '" + (CurrentAccess.sCompanyCode + "").Replace("'", "''") +
                "' ORDER BY sF5Date";
            DataSet ds = JALRABEXUtility.getDataSet(sqlString, false);
            foreach (DataRow dr in ds.Tables[0].Rows)
                cboRange.Items.Add(dr["sF5Date"] + "");
            cboRange.SelectedIndex = 0;
        }

        /// <summary>
        /// Loads the summary table for the current range into grdInfo.
        /// </summary>
        private void getAnalysisInfo()
        {
            // update information

            DataTable dt = CCGSTAnalysis.GetGstAnalysisInfoTable(dtFrom, dtTo, sDate, sFormat);

            // A null table leaves whatever grdInfo showed before.
            if (dt == null)
                return;

            grdInfo.AutoGenerateColumns = true;
            grdInfo.DataSource = dt;
            // ColName is hidden but kept, because grdInfo_CellFormatting reads it to colour rows.
            grdInfo.Columns["ColName"].Visible = false;

            // Fixed row indices assume the summary table has at least nine rows; fewer would throw
            // here.
            grdInfo.Rows[1].DefaultCellStyle.BackColor = System.Drawing.Color.PaleGreen;
            grdInfo.Rows[3].DefaultCellStyle.BackColor = System.Drawing.Color.PaleGoldenrod;
            grdInfo.Rows[5].DefaultCellStyle.BackColor = System.Drawing.Color.LightSalmon;
            grdInfo.Rows[7].DefaultCellStyle.BackColor = System.Drawing.Color.PaleVioletRed;
            grdInfo.Rows[8].DefaultCellStyle.BackColor = System.Drawing.Color.PaleTurquoise;

            // Sorting is turned off so the summary rows stay in the order the table returns.
            foreach (DataGridViewColumn c in grdInfo.Columns)
                c.SortMode = DataGridViewColumnSortMode.NotSortable;

            grdInfo.InitialiseGrid(this.Name);
        }
        #endregion

        /// <summary>
        /// Opens the document in the clicked Document cell, using the hidden Type cell of the same
        /// row as the link.
        /// </summary>
        private void grdAnalysis_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            #region RowIndex Check
            if (e.RowIndex < 0) return;
            #endregion

            if (((DataGridView)sender).Columns[e.ColumnIndex].Name == "DtlDocument")
            {
                string sLink = ((DataGridView)sender).Rows[e.RowIndex].Cells["DtlType"].Value.ToString();
                string sDocu = ((DataGridView)sender).Rows[e.RowIndex].Cells["DtlDocument"].Value.ToString();

                cUtility.openFormBase(sLink, sDocu, this);
            }
        }

        /// <summary>
        /// Shows the hand cursor over Document cells, the only cells the double-click handler
        /// opens.
        /// </summary>
        private void grdAnalysis_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
        {
            #region RowIndex Check
            if (e.RowIndex < 0) return;
            #endregion

            if (((DataGridView)sender).Columns[e.ColumnIndex].Name == "DtlDocument")
                ((DataGridView)sender).Cursor = Cursors.Hand;
        }

        private void grdAnalysis_CellMouseLeave(object sender, DataGridViewCellEventArgs e)
        {
            ((DataGridView)sender).Cursor = Cursors.Default;
        }

        /// <summary>
        /// Runs for every painted cell and applies the status colours. Rows that scroll into view
        /// or are rebound keep the colour that FormShow's loop set.
        /// </summary>
        private void grdAnalysis_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // The column check matters because grids without a DtlStatus column would throw on the
            // name lookup.
            if (grdAnalysis.Rows.Count > 0 && grdAnalysis.Columns.Contains("DtlStatus"))
            {
                if (grdAnalysis.Rows[e.RowIndex].Cells["DtlStatus"].Value != null)
                {
                    if (grdAnalysis.Rows[e.RowIndex].Cells["DtlStatus"].Value.ToString() == "12")
                        e.CellStyle.BackColor = System.Drawing.Color.LightSalmon;
                    else if (grdAnalysis.Rows[e.RowIndex].Cells["DtlStatus"].Value.ToString() == "11")
                        e.CellStyle.BackColor = System.Drawing.Color.PaleGreen;
                    else if (grdAnalysis.Rows[e.RowIndex].Cells["DtlStatus"].Value.ToString() == "10")
                        e.CellStyle.BackColor = System.Drawing.Color.PaleGoldenrod;
                    else if (grdAnalysis.Rows[e.RowIndex].Cells["DtlStatus"].Value.ToString() == "00")
                        e.CellStyle.BackColor = System.Drawing.Color.PaleVioletRed;
                    else if (grdAnalysis.Rows[e.RowIndex].Cells["DtlStatus"].Value.ToString() == "01")
                        e.CellStyle.BackColor = System.Drawing.Color.PaleTurquoise;
                }
            }

        }

        /// <summary>
        /// Colours summary rows by their hidden ColName key, so the colour follows the row's name
        /// rather than its position.
        /// </summary>
        private void grdInfo_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (grdInfo.Rows.Count > 0 && grdInfo.Columns.Contains("ColName"))
            {
                if (grdInfo.Rows[e.RowIndex].Cells["ColName"].Value != null)
                {
                    if (grdInfo.Rows[e.RowIndex].Cells["ColName"].Value.ToString() == "nCol2")
                        e.CellStyle.BackColor = System.Drawing.Color.PaleGreen;
                    else if (grdInfo.Rows[e.RowIndex].Cells["ColName"].Value.ToString() == "nCol4")
                        e.CellStyle.BackColor = System.Drawing.Color.PaleGoldenrod;
                    else if (grdInfo.Rows[e.RowIndex].Cells["ColName"].Value.ToString() == "nCol6")
                        e.CellStyle.BackColor = System.Drawing.Color.LightSalmon;
                    else if (grdInfo.Rows[e.RowIndex].Cells["ColName"].Value.ToString() == "nCol8")
                        e.CellStyle.BackColor = System.Drawing.Color.PaleVioletRed;
                    else if (grdInfo.Rows[e.RowIndex].Cells["ColName"].Value.ToString() == "nCol9")
                        e.CellStyle.BackColor = System.Drawing.Color.PaleTurquoise;
                }
            }

        }

        /// <summary>
        /// Packs only the range text and checkbox into the parameter object for the report list
        /// form; the picked months are not included.
        /// </summary>
        private GSTAnalysisFormInfo GetGSTAnalysisFormInfo()
        {
            GSTAnalysisFormInfo tmpGSTAnalysisFormInfo = new GSTAnalysisFormInfo();
            tmpGSTAnalysisFormInfo.cboRangeValue = cboRange.Text;
            tmpGSTAnalysisFormInfo.chkHideValue = chkHide.Checked;
            return tmpGSTAnalysisFormInfo;
        }
    }
}
