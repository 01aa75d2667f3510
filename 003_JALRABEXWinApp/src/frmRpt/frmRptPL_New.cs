/*
 * Collects profit and loss report criteria, turns them into a date range, a job filter and option
 * flags, and then either previews the result in an MDI child window or prints one of many report
 * layouts. The value of l_ReportCode drives three matching switches: InitDateFilter picks which
 * date controls are visible, bindDateFilter reads the visible ones into dtFrom and dtTo, and
 * ReportPrint picks the CCPL print method. Form_Load builds the lists and then applies any saved
 * PLFormInfo. FormShow and ReportPrint both call bindDateFilter before LoadDataSet, which fills
 * the shared fields (dtStart, sJob, the flags and dtPL) that OpenPreview and the print calls read
 * afterward.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.Globalization;
using JALRABEX.Utility;
using JALRABEX.BusinessLayer;
using JALRABEX.WinApp.CommonClass;
using JALRABEX.BusinessLogic;
using System.Xml;
using Microsoft.Reporting.WinForms;

namespace JALRABEX.WinApp.frmRpt
{
    public partial class frmRptPL_New : JALRABEXReportBase
    {
        /// <summary>
        /// Passed to several print methods alongside dtPL; nothing in this form's code fills it.
        /// </summary>
        private DataSet dsRpt = new DataSet();
        /// <summary>
        /// Result of CCPL.getProfitLossDT. It is rebuilt on every LoadDataSet and handed to the
        /// preview window and the summary print calls.
        /// </summary>
        private DataTable dtPL;
        /// <summary>
        /// Range bounds written only by bindDateFilter. Loading and printing read them, so they
        /// hold the previous range until that method returns true.
        /// </summary>
        private DateTime dtFrom;
        private DateTime dtTo;
        /// <summary>
        /// Start of the company accounting period that contains dtTo. LoadDataSet sets it once dtTo
        /// is known.
        /// </summary>
        private DateTime dtStart;
        /// <summary>
        /// Filled by the job browse through a ref argument, kept on the form across browses and
        /// also stored in lstViewJob.Tag.
        /// </summary>
        private DataTable mJobTable = new DataTable("Job");

        /// <summary>
        /// The caller must set this before the form loads, because Form_Load's InitDateFilter reads
        /// it once to lay out the date controls.
        /// </summary>
        public String l_ReportCode = string.Empty;
        private String mReportName = string.Empty;
        public String l_FormTitle = string.Empty;
        public String l_ReportTitle = string.Empty;
        public String l_TypeTitle = string.Empty;
        public String l_ReportOptionParameter = string.Empty;

        /// <summary>
        /// Snapshots of the two check boxes, taken in LoadDataSet so that the preview and print
        /// calls use the same values as the data load.
        /// </summary>
        bool bExcludeUnrealise;
        bool bIncludeClosing;
        /// <summary>
        /// Holds 0 after FormInit and is set to 1 by every LoadDataSet; ReportPrint checks it after
        /// loading.
        /// </summary>
        int iSelect;
        /// <summary>
        /// Job filter string taken from the list view, or empty when unrealised exchange is
        /// excluded.
        /// </summary>
        string sJob;
        string sFormat;
        /// <summary>
        /// Passed with sJob to the data and print calls; LoadDataSet resets it to false when
        /// unrealised exchange is excluded.
        /// </summary>
        Boolean isCode = false;
        System.Xml.XmlDocument mXmlDocument;

        private PLFormInfo mPLFormInfo;

        public PLFormInfo PLFormInfo
        {
            get { return mPLFormInfo; }
            set { mPLFormInfo = value; }
        }

        /// <summary>
        /// The setter also pushes the name into the style option control, so that control must
        /// already exist; InitializeComponent creates it during construction.
        /// </summary>
        public String l_ReportName
        {
            get { return mReportName; }
            set
            {
                mReportName = value;
                ucStyleOption.ReportName = value;
            }
        }

        public frmRptPL_New()
        {
            // This size is set before InitializeComponent, which then assigns ClientSize and
            // resizes the form again.
            this.Size = new System.Drawing.Size(500, 707);
            HideRefresh();
            InitializeComponent();
        }

        private void Form_Load(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            // The document must exist before FormInit loads the report list into it.
            this.mXmlDocument = new System.Xml.XmlDocument();
            // FormInit sets the defaults first, so BindPLFormInfoToControl can overwrite them with
            // saved values.
            FormInit();
            BindPLFormInfoToControl();
            this.Cursor = Cursors.Default;
        }

        private void FormInit()
        {
            // The empty-code entry at index 0 is what SetSelectedValue(cboPrint, "") selects at
            // the end of this method.
            cboPrint.Items.Add(new JALRABEX.Utility.JALRABEXListItemString("", "[Select your report here]"));
            System.Xml.XmlReaderSettings settings = new System.Xml.XmlReaderSettings();
            settings.IgnoreComments = true;
            System.Xml.XmlReader xmlReader = System.Xml.XmlReader.Create(CurrentAccess.sBinPath + "\\XML\\ReportList.xml", settings);
            this.mXmlDocument.Load(xmlReader);
            // ChildNodes[1] is the second top-level node, so this expects the root element to
            // follow exactly one leading node, such as the XML declaration.
            foreach (System.Xml.XmlNode childNode in this.mXmlDocument.ChildNodes[1].ChildNodes)
            {
                // Only entries with IsApply "1" and Type "PL" are listed. Each child element must
                // carry the IsApply and Type attributes, because a missing one makes the indexer
                // return null and the loop throw.
                if (childNode.NodeType != XmlNodeType.Comment && childNode.Attributes["IsApply"].Value.ToString() == "1" && childNode.Attributes["Type"].Value == "PL")
                {
                    string vCode = childNode.Attributes["Code"].Value.ToString();
                    cboPrint.Items.Add(new JALRABEXListItemString(vCode, childNode.Attributes["Title"].Value.ToString()));
                }
            }
            // Display style values 0 to 2 are read back through GetSelectedValue(cboDisplay) and
            // passed to the print calls.
            cboDisplay.Items.Add(new JALRABEXListItem(0, "Description Only"));
            cboDisplay.Items.Add(new JALRABEXListItem(1, "Description (Code)"));
            cboDisplay.Items.Add(new JALRABEXListItem(2, "Code - Description"));

            // The defaults cover the current month: from its first day to its last, with the as-at
            // date on its last day.
            dtpFrom.Value = JALRABEXDate.MonthStart(System.DateTime.Now);
            dtpTo.Value = JALRABEXDate.MonthEnd(System.DateTime.Now);
            dtpAsAt.Value = JALRABEXDate.MonthEnd(System.DateTime.Now);

            // The period lists are loaded before InitDateFilter, which only toggles visibility and
            // sets formats.
            LoadcboFinancial();
            InitDateFilter();
            ucMLSelection1.initialise();

            //Job
            CommonUtility.InitializeListView(lstViewJob);
            // The single "All" item is the default job filter until the browse replaces the list.
            ListViewItem item = new ListViewItem("All");
            item.Name = "All";
            lstViewJob.Items.Add(item);
            iSelect = 0;

            JALRABEXCombobox.SetSelectedValue(cboPrint, "");
            JALRABEXCombobox.SetSelectedValue(cboDisplay, 0);
        }

        #region Form Event
        public void InitDateFilter()
        {
            // All date controls are hidden first, so each case below only has to show its own set.
            lblFrom.Visible = false;
            dtpFrom.Visible = false;
            cboFromFinancial.Visible = false;
            lblTo.Visible = false;
            dtpTo.Visible = false;
            cboToFinancial.Visible = false;
            lblFinancial.Visible = false;
            cboFinancial.Visible = false;
            lblAsAt.Visible = false;
            dtpAsAt.Visible = false;

            // Default full-date format; the monthly case overrides it below.
            dtpFrom.CustomFormat = CurrentAccess.sDateFormat;
            dtpFrom.Format = DateTimePickerFormat.Custom;
            dtpFrom.ShowUpDown = false;

            dtpTo.CustomFormat = CurrentAccess.sDateFormat;
            dtpTo.Format = DateTimePickerFormat.Custom;
            dtpTo.ShowUpDown = false;


            switch (l_ReportCode)
            {
                // Monthly codes use month-only pickers. dtpTo is moved to the first of its month
                // (for example, the 31st becomes the 1st), and bindDateFilter later applies
                // MonthEnd to restore the last day.
                case "PL_S0101":
                case "PL_S0107":
                case "PL_S0104":
                case "PL_S0112":
                    dtpTo.Value = JALRABEXDate.MonthStart(dtpTo.Value);
                    lblFrom.Visible = true;
                    dtpFrom.Visible = true;
                    lblTo.Visible = true;
                    dtpTo.Visible = true;
                    
                    dtpFrom.Format = DateTimePickerFormat.Custom;
                    dtpFrom.CustomFormat = "MM/yyyy";
                    dtpFrom.ShowUpDown = true;
                    dtpTo.Format = DateTimePickerFormat.Custom;    
                    dtpTo.CustomFormat = "MM/yyyy";
                    dtpTo.ShowUpDown = true;
                    break;
                // These codes pick a single financial period from cboFinancial.
                case "PL_S0102":
                case "PL_S0109":
                case "PL_S0303":
                case "PL_S0105":
                case "PL_S0108":
                    lblFinancial.Visible = true;
                    cboFinancial.Visible = true;
                    break;
                // As-at codes show one date; bindDateFilter pairs it with a fixed early start.
                case "PL_S0201":
                case "PL_S0202":
                     lblAsAt.Visible = true;
                    dtpAsAt.Visible = true;
                    break;
                // Range of financial periods: the from combo supplies the start date and the to
                // combo supplies the end date.
                case "PL_S0106":
                case "PL_S0110":
                    lblFrom.Visible = true;
                    cboFromFinancial.Visible = true;
                    lblTo.Visible = true;
                    cboToFinancial.Visible = true;
                    break;
                // Any code not listed above uses plain from/to date pickers.
                default:
                    lblFrom.Visible = true;
                    dtpFrom.Visible = true;
                    lblTo.Visible = true;
                    dtpTo.Visible = true;
                    break;
            }
        }

        /// <summary>
        /// Sets dtFrom and dtTo for the current l_ReportCode. When a required period is not chosen,
        /// it tells the user and returns false, and callers then stop before loading any data.
        /// </summary>
        private bool bindDateFilter()
        {
            switch (l_ReportCode)
            {
                case "PL_S0101":
                case "PL_S0107":
                case "PL_S0104":
                case "PL_S0112":
                    // dtFrom keeps the picker's day (the first of the month by default). dtTo is
                    // pushed to month end so the whole last month is included.
                    dtFrom = dtpFrom.Value;
                    dtTo = JALRABEXDate.MonthEnd(dtpTo.Value);
                    break;
                case "PL_S0102":
                case "PL_S0109":
                case "PL_S0303":
                case "PL_S0105":
                case "PL_S0108":
                    // The period text is "start - end" in dd/MM/yyyy, as built by CONVERT style
                    // 103 in LoadcboFinancial, so splitting on " - " gives [start, end].
                    String[] sArrayFinancial_S0102 = cboFinancial.Text.Split(new[] { " - " }, StringSplitOptions.RemoveEmptyEntries);
                    // Index 0 is the placeholder, which has no " - " separator and would split
                    // into a single part.
                    if (cboFinancial.SelectedIndex > 0)
                    {
                        // If parsing fails, TryParseExact sets the out value to DateTime.MinValue
                        // rather than keeping the old date.
                        DateTime.TryParseExact(sArrayFinancial_S0102[0], "dd/MM/yyyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out dtFrom);
                        DateTime.TryParseExact(sArrayFinancial_S0102[1], "dd/MM/yyyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out dtTo);
                    }
                    else
                    {
                        MessageBox.Show("Please select financial period", "Report", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }

                    break;
                case "PL_S0201":
                case "PL_S0202":
                    // Cumulative from a fixed early start up to the as-at date.
                    dtFrom = new DateTime(1900, 1, 1);
                    dtTo = dtpAsAt.Value;
                    break;
                case "PL_S0106":
                case "PL_S0110":
                    String[] sArrayFromFinancial_S0106 = cboFromFinancial.Text.Split(new[] { " - " }, StringSplitOptions.RemoveEmptyEntries);
                    if (cboFromFinancial.SelectedIndex > 0)
                    {
                        // Only the start date of the from-period is used here.
                        DateTime.TryParseExact(sArrayFromFinancial_S0106[0], "dd/MM/yyyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out dtFrom);
                    }
                    else
                    {
                       MessageBox.Show("Please select from_financial period", "Report", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }

                    String[] sArrayToFinancial_S0106 = cboToFinancial.Text.Split(new[] { " - " }, StringSplitOptions.RemoveEmptyEntries);
                    if (cboToFinancial.SelectedIndex > 0)
                    {
                        // Takes the end date of the to-period, so the range runs from the first
                        // chosen period's start to the second period's end.
                        DateTime.TryParseExact(sArrayToFinancial_S0106[1], "dd/MM/yyyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out dtTo);
                    }
                    else
                    {
                        MessageBox.Show("Please select to_financial period", "Report", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }

                    break;
                default:
                    // Raw picker values, with no month rounding.
                    dtFrom = dtpFrom.Value;
                    dtTo = dtpTo.Value;
                    break;
            }

            return true;
        }
        #endregion

        #region Load Data
        private void LoadcboFinancial()
        {
            // Only cboFinancial is cleared here; the from and to combos get the placeholder added
            // on top of whatever they already hold.
            cboFinancial.Items.Clear();
            cboFinancial.Items.Add("---Select a period---");
            cboFromFinancial.Items.Add("---Select a period---");
            cboToFinancial.Items.Add("---Select a period---");

            // Single quotes in the company code are doubled so it stays inside the SQL string
            // literal. Rows come back ordered by start date.
            String SQL = "SELECT CONVERT(varchar(10),dtStartDate,103) + ' - ' + CONVERT(varchar(10),dtEndDate,103) AS FinancialPeriod "
                 + " FROM jalrabexPeriodControlDtl"
                 + " WHERE sCompanyCode = '" + (CurrentAccess.sCompanyCode ?? string.Empty).Replace("'", "''") + "' ORDER BY dtStartDate";
            DataSet ds=  JALRABEXUtility.getDataSet(SQL, false);
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                // The same rows go to all three combos, so equal indexes refer to the same period.
                cboFinancial.Items.Add(dr["FinancialPeriod"] + "");
                cboFromFinancial.Items.Add(dr["FinancialPeriod"] + "");
                cboToFinancial.Items.Add(dr["FinancialPeriod"] + "");
            }

            // Index 0 leaves each combo on its placeholder, which bindDateFilter rejects until the
            // user picks a period.
            cboFinancial.SelectedIndex = 0;
            cboFromFinancial.SelectedIndex = 0;
            cboToFinancial.SelectedIndex = 0;
        }
        #endregion

        #region Command
        protected override void FormShow()
        {
            // Preview path: after bindDateFilter has shown its message, an invalid range just
            // returns; otherwise the data is loaded and shown.
            if (!bindDateFilter())
                return;
            LoadDataSet();
            OpenPreview();
        }

        void LoadDataSet()
        {
            // Marks that data has been loaded, however many rows come back.
            iSelect = 1;
            sFormat = JALRABEXUtility.getDecimalFormat(CurrentAccess.sCompanyCurrency, true);
            // Needs dtTo, so bindDateFilter must have run first.
            dtStart = JALRABEXUtility.getCompanyStartAccPeriod(dtTo);
            bExcludeUnrealise = chkExcludeUnrealise.Checked;
            bIncludeClosing = chkIncludeClosing.Checked;
            // Excluding unrealised exchange drops the job filter entirely, which matches
            // chkUnrealise_Click hiding the job list.
            if (bExcludeUnrealise)
            {
                sJob = ""; isCode = false;
            }
            else
                sJob = CommonUtility.GetFilterString(lstViewJob);
            // The preview and the summary print calls both use this one table, built from the
            // values captured above.
            dtPL = CCPL.getProfitLossDT(sJob, isCode, dtStart, dtFrom, dtTo, bIncludeClosing, bExcludeUnrealise);
        }

        void OpenPreview()
        {
            bool bFound = false;
            // Reuses any open preview of the same type whose caption equals this form's, pushing
            // the new table and parameters into it and refreshing it. MdiParent must be set,
            // because its children are enumerated here.
            foreach (Form frm in MdiParent.MdiChildren)
            {
                if (frm.GetType() == typeof(FrmRptPL_Preview) && frm.Text == this.Text)
                {
                    ((FrmRptPL_Preview)frm).PreviewDataTable = dtPL;
                    ((FrmRptPL_Preview)frm).PLInfo = new PLInformation(sJob, isCode, dtStart, dtFrom, dtTo);
                    ((FrmRptPL_Preview)frm).RefreshPreview();
                    // Every matching preview is updated; the loop does not stop at the first one.
                    frm.Activate();
                    bFound = true;
                }
            }

            if (!bFound)
            {
                // Otherwise opens a new preview in the same MDI parent, placed against this form's
                // right edge.
                FrmRptPL_Preview frm = new FrmRptPL_Preview(dtPL, "PL");
                frm.StartPosition = FormStartPosition.Manual;
                frm.Text = this.Text;
                frm.MdiParent = this.MdiParent;
                frm.PLInfo = new PLInformation(sJob, isCode, dtStart, dtFrom, dtTo);
                frm.Location = new System.Drawing.Point(this.Location.X + this.Width, this.Location.Y);
                frm.Show();
            }
        }

        protected override void ReportPrint()
        {
            this.Cursor = Cursors.WaitCursor;

            // The option string comes from the style control; null is treated as no options.
            l_ReportOptionParameter = ucStyleOption.ReportOptionParameterString;
            if (l_ReportOptionParameter == null) l_ReportOptionParameter = string.Empty;

            // The cursor is restored before returning, because bindDateFilter has already shown
            // its message.
            if (!bindDateFilter())
            {
                this.Cursor = Cursors.Default;
                return;
            }
 
            LoadDataSet();
            if (iSelect == 0)
            {
                this.Cursor = Cursors.Default;
                JALRABEXMessageBox.Show("No Record", this.Text);
            }
            else
            {
                string sWhere = "";
                // The filter label is built only for a real job filter: an empty filter or the
                // "All" choice leaves it blank. Single quotes are stripped for display.
                if (sJob != "" && sJob != "'All'") sWhere = "<b>JOB : </b>" + sJob.Replace("'", "");

                String filterDes = string.Empty;
                // With a job filter, the default is a " ( Filtered )" suffix on the title and no
                // filter description.
                string filterString = " ( Filtered )";
                if (String.IsNullOrEmpty(sWhere))
                {
                    filterString = string.Empty; filterDes = string.Empty;
                }

                // parms gets the option pairs plus the company and date values, while parmsSum
                // gets only the option pairs; the job summary, detail and percentage codes receive
                // parmsSum.
                List<ReportParameter> parms = new List<ReportParameter>();
                List<ReportParameter> parmsSum = new List<ReportParameter>();

                if (l_ReportOptionParameter != string.Empty)
                {
                    // Options are name|value pairs; for example, the designer default
                    // "AlternateColor|LightGrey" becomes parameter AlternateColor = LightGrey. An
                    // odd number of tokens makes options[i + 1] run past the end and throw.
                    string[] options = l_ReportOptionParameter.Split(new char[] { '|' });
                    for (int i = 0; i < options.Length; i++)
                    {
                        if (options[i] == "IsShowFilter")
                        {
                            // An IsShowFilter value of TRUE moves the filter text from the title
                            // suffix into the FilterString parameter. Any other value sends
                            // FilterString empty and keeps the suffix.
                            if (options[i + 1].ToUpper() == "TRUE")
                            {
                                filterString = string.Empty;
                                filterDes = sWhere;
                            }
                            parms.Add(new ReportParameter("FilterString", filterDes, false));
                            parmsSum.Add(new ReportParameter("FilterString", filterDes, false));
                        }
                        else
                        {
                            parms.Add(new ReportParameter(options[i], options[i + 1], false));
                            parmsSum.Add(new ReportParameter(options[i], options[i + 1], false));
                        }
                        // Skips the value token, so together with the loop step, i advances by two
                        // per pair.
                        i++;
                    }
                }

                parms.Add(new ReportParameter("Company", CurrentAccess.sCompanyName, false));
                parms.Add(new ReportParameter("FromDate", dtFrom.ToString(CurrentAccess.sDateFormat), false));
                parms.Add(new ReportParameter("ToDate", dtTo.ToString(CurrentAccess.sDateFormat), false));
                parms.Add(new ReportParameter("StartDate", dtStart.ToString(CurrentAccess.sDateFormat), false));
                // ValueFormat repeats the call that set sFormat in LoadDataSet.
                parms.Add(new ReportParameter("ValueFormat", JALRABEXUtility.getDecimalFormat(CurrentAccess.sCompanyCurrency, true), false));

                // The cursor is reset before dispatching to the print call.
                this.Cursor = Cursors.Default;

                #region summary
                // Each code maps to one CCPL call, and a code with no match prints nothing.
                // PL_S0001 and PL_S0003 share printSummary; PL_S0002 uses the stock variant with
                // dsRpt.
                if (l_ReportCode == "PL_S0001")
                    CCPL.printSummary(l_ReportName, l_FormTitle, parms, parmsSum, filterString, l_ReportTitle, l_TypeTitle, dtFrom, dtTo, dtStart, ucMLSelection1.Code, ucMLSelection1.Level, JALRABEXCombobox.GetSelectedValue(cboDisplay), dtPL);
                else if (l_ReportCode == "PL_S0002")
                    CCPL.printSummaryStock(l_ReportName, l_FormTitle, parms, filterString, l_ReportTitle, l_TypeTitle, ucMLSelection1.Code, ucMLSelection1.Level, JALRABEXCombobox.GetSelectedValue(cboDisplay), dsRpt, dtPL, dtFrom, dtTo, dtStart);
                // This test starts a second if chain, and every later branch is an else of it, so
                // PL_S0001 and PL_S0002 also pass through this chain without a match. Period codes
                // such as PL_S0102 pass the accounting period around dtTo rather than dtFrom and
                // dtTo; PL_S0106 and PL_S0110 span from the start of dtFrom's period to the end of
                // dtTo's period.
                if (l_ReportCode == "PL_S0003")
                    CCPL.printSummary(l_ReportName, l_FormTitle, parms, parmsSum, filterString, l_ReportTitle, l_TypeTitle, dtFrom, dtTo, dtStart, ucMLSelection1.Code, ucMLSelection1.Level, JALRABEXCombobox.GetSelectedValue(cboDisplay), dtPL);
                
                #endregion
                #region monthly
                else if (l_ReportCode == "PL_S0101")
                    CCPL.printMonthly(l_ReportName, l_FormTitle, parms, filterString, false, dtFrom, dtTo, l_ReportTitle, l_TypeTitle, ucMLSelection1.Code, ucMLSelection1.Level, JALRABEXCombobox.GetSelectedValue(cboDisplay), dsRpt, sJob, isCode, bIncludeClosing, bExcludeUnrealise);
                else if (l_ReportCode == "PL_S0102")
                    CCPL.printMonthly(l_ReportName, l_FormTitle, parms, filterString, true, JALRABEXUtility.getCompanyStartAccPeriod(dtTo), JALRABEXUtility.getCompanyEndAccPeriod(dtTo), l_ReportTitle, l_TypeTitle, ucMLSelection1.Code, ucMLSelection1.Level, JALRABEXCombobox.GetSelectedValue(cboDisplay), dsRpt, sJob, isCode, bIncludeClosing, bExcludeUnrealise);
                else if (l_ReportCode == "PL_S0105")
                    CCPL.printMonthQuarterly(l_ReportName, l_FormTitle, parms, filterString, true, JALRABEXUtility.getCompanyStartAccPeriod(dtTo), JALRABEXUtility.getCompanyEndAccPeriod(dtTo), l_ReportTitle, l_TypeTitle, ucMLSelection1.Code, ucMLSelection1.Level, JALRABEXCombobox.GetSelectedValue(cboDisplay), dsRpt, sJob, isCode, bIncludeClosing, bExcludeUnrealise);
                else if (l_ReportCode == "PL_S0106")
                    CCPL.printFinancialYearly(l_ReportName, l_FormTitle, parms, filterString, true, JALRABEXUtility.getCompanyStartAccPeriod(dtFrom), JALRABEXUtility.getCompanyEndAccPeriod(dtTo), l_ReportTitle, l_TypeTitle, ucMLSelection1.Code, ucMLSelection1.Level, JALRABEXCombobox.GetSelectedValue(cboDisplay), dsRpt, sJob, isCode, bIncludeClosing, bExcludeUnrealise);
                else if (l_ReportCode == "PL_S0107")
                    CCPL.printMonthly(l_ReportName, l_FormTitle, parms, filterString, false, dtFrom, dtTo, l_ReportTitle, l_TypeTitle, ucMLSelection1.Code, ucMLSelection1.Level, JALRABEXCombobox.GetSelectedValue(cboDisplay), dsRpt, sJob, isCode, bIncludeClosing, bExcludeUnrealise);
                else if (l_ReportCode == "PL_S0108")
                    CCPL.printMonthQuarterly(l_ReportName, l_FormTitle, parms, filterString, true, JALRABEXUtility.getCompanyStartAccPeriod(dtTo), JALRABEXUtility.getCompanyEndAccPeriod(dtTo), l_ReportTitle, l_TypeTitle, ucMLSelection1.Code, ucMLSelection1.Level, JALRABEXCombobox.GetSelectedValue(cboDisplay), dsRpt, sJob, isCode, bIncludeClosing, bExcludeUnrealise);
                else if (l_ReportCode == "PL_S0109")
                    CCPL.printMonthly(l_ReportName, l_FormTitle, parms, filterString, true, JALRABEXUtility.getCompanyStartAccPeriod(dtTo), JALRABEXUtility.getCompanyEndAccPeriod(dtTo), l_ReportTitle, l_TypeTitle, ucMLSelection1.Code, ucMLSelection1.Level, JALRABEXCombobox.GetSelectedValue(cboDisplay), dsRpt, sJob, isCode, bIncludeClosing, bExcludeUnrealise);
                else if (l_ReportCode == "PL_S0110")
                    CCPL.printFinancialYearly(l_ReportName, l_FormTitle, parms, filterString, true, JALRABEXUtility.getCompanyStartAccPeriod(dtFrom), JALRABEXUtility.getCompanyEndAccPeriod(dtTo), l_ReportTitle, l_TypeTitle, ucMLSelection1.Code, ucMLSelection1.Level, JALRABEXCombobox.GetSelectedValue(cboDisplay), dsRpt, sJob, isCode, bIncludeClosing, bExcludeUnrealise);
                
                #endregion
                #region comparison
                else if (l_ReportCode == "PL_S0005")
                    JALRABEXMessageBox.Show("Work In Progress");
                else if (l_ReportCode == "PL_S0006")
                    JALRABEXMessageBox.Show("Work In Progress");
                #endregion
                #region Job
                else if (l_ReportCode == "PL_S0103")
                    CCPL.printJob(l_ReportName, l_FormTitle, parms, filterString, l_ReportTitle, l_TypeTitle, ucMLSelection1.Code, ucMLSelection1.Level, JALRABEXCombobox.GetSelectedValue(cboDisplay), dsRpt, dtFrom, dtTo, sJob, isCode, bIncludeClosing, bExcludeUnrealise);
                else if (l_ReportCode == "PL_S0111")
                    CCPL.printJob(l_ReportName, l_FormTitle, parms, filterString, l_ReportTitle, l_TypeTitle, ucMLSelection1.Code, ucMLSelection1.Level, JALRABEXCombobox.GetSelectedValue(cboDisplay), dsRpt, dtFrom, dtTo, sJob, isCode, bIncludeClosing, bExcludeUnrealise);
                else if (l_ReportCode == "PL_S0104")
                    CCPL.printMonthlyJob(l_ReportName, l_FormTitle, parms, filterString, JALRABEXUtility.getCompanyStartAccPeriod(dtTo), dtFrom, dtTo, l_ReportTitle, l_TypeTitle, ucMLSelection1.Code, ucMLSelection1.Level, JALRABEXCombobox.GetSelectedValue(cboDisplay), dsRpt, dtFrom, dtTo, dtStart, sJob, isCode, bIncludeClosing, bExcludeUnrealise);
                else if (l_ReportCode == "PL_S0112")
                    CCPL.printMonthlyJobPercentage(l_ReportName, l_FormTitle, parms, filterString, JALRABEXUtility.getCompanyStartAccPeriod(dtTo), dtFrom, dtTo, l_ReportTitle, l_TypeTitle, ucMLSelection1.Code, ucMLSelection1.Level, JALRABEXCombobox.GetSelectedValue(cboDisplay), dsRpt, dtFrom, dtTo, dtStart, sJob, isCode, bIncludeClosing, bExcludeUnrealise);

                else if (l_ReportCode == "PL_S0201")
                    CCPL.printJobSummary(l_ReportName, l_FormTitle, parmsSum, filterString, false, l_ReportTitle, l_TypeTitle, dsRpt, dtFrom, dtTo, JALRABEXCombobox.GetSelectedValue(cboDisplay), bIncludeClosing, bExcludeUnrealise, sJob);
                else if (l_ReportCode == "PL_S0202")
                    CCPL.printJobSummary(l_ReportName, l_FormTitle, parmsSum, filterString, true, l_ReportTitle, l_TypeTitle, dsRpt, dtFrom, dtTo, JALRABEXCombobox.GetSelectedValue(cboDisplay), bIncludeClosing, bExcludeUnrealise, sJob);
                else if (l_ReportCode == "PL_S0203")
                    CCPL.printJobDetail(l_ReportName, l_FormTitle, parmsSum, filterString, l_ReportTitle, l_TypeTitle, dtFrom, dtTo, sJob, isCode, bExcludeUnrealise);
                else if (l_ReportCode == "PL_S0204")
                    CCPL.printJobPercentage(l_ReportName, l_FormTitle, parmsSum, filterString, l_ReportTitle, l_TypeTitle, dtTo, sJob, isCode, sFormat);
                #endregion
                #region comparison
                else if (l_ReportCode == "PL_S0301")
                    CCPL.printPLCompare(l_ReportName, l_FormTitle, parms, parmsSum, filterString, 2, l_ReportTitle, l_TypeTitle, dtFrom, dtTo, ucMLSelection1.Code, ucMLSelection1.Level, JALRABEXCombobox.GetSelectedValue(cboDisplay), bIncludeClosing, bExcludeUnrealise, sJob, isCode);
                else if (l_ReportCode == "PL_S0302")
                    CCPL.printPLCompare(l_ReportName, l_FormTitle, parms, parmsSum, filterString, 1, l_ReportTitle, l_TypeTitle, dtFrom, dtTo, ucMLSelection1.Code, ucMLSelection1.Level, JALRABEXCombobox.GetSelectedValue(cboDisplay), bIncludeClosing, bExcludeUnrealise, sJob, isCode);
                else if (l_ReportCode == "PL_S0303")
                    CCPL.printPLCompare(l_ReportName, l_FormTitle, parms, parmsSum, filterString, 3, l_ReportTitle, l_TypeTitle, dtFrom, dtTo, ucMLSelection1.Code, ucMLSelection1.Level, JALRABEXCombobox.GetSelectedValue(cboDisplay), bIncludeClosing, bExcludeUnrealise, sJob, isCode);
                else if (l_ReportCode == "PL_S0304")
                    CCPL.printPLCompare(l_ReportName, l_FormTitle, parms, parmsSum, filterString, 4, l_ReportTitle, l_TypeTitle, dtFrom, dtTo, ucMLSelection1.Code, ucMLSelection1.Level, JALRABEXCombobox.GetSelectedValue(cboDisplay), bIncludeClosing, bExcludeUnrealise, sJob, isCode);
                #endregion
                #region Client Specific
                else if (l_ReportCode == "PL_C00V1")
                    CCPL.printJobVico(l_ReportName, l_FormTitle, parms, filterString, l_ReportTitle, l_TypeTitle, ucMLSelection1.Code, ucMLSelection1.Level, JALRABEXCombobox.GetSelectedValue(cboDisplay), dsRpt, dtFrom, dtTo, sJob, isCode, bIncludeClosing, bExcludeUnrealise);
                #endregion

            }    
        }
        #endregion

        void chkUnrealise_Click(object sender, EventArgs e)
        {
            // Hides the job list and browse button while unrealised exchange is excluded, because
            // LoadDataSet ignores the job filter in that case.
            lstViewJob.Visible = !chkExcludeUnrealise.Checked;
            btnBJob.Visible = !chkExcludeUnrealise.Checked;
        }

        private void btnBJob_Click(object sender, EventArgs e)
        {
            // The browse fills lstViewJob and updates the table through ref; the table is then
            // also kept in the list view's Tag.
            CommonUtility.ShowCommonBrowse(lstViewJob, "Job", ref mJobTable);
            lstViewJob.Tag = mJobTable;
        }

        private void BindPLFormInfoToControl()
        {
            // Runs after FormInit, so saved values replace the defaults; with no PLFormInfo, the
            // defaults stay.
            if (mPLFormInfo != null)
            {
                // The display style is matched by its visible text.
                cboDisplay.Text = mPLFormInfo.cboDisplayValue;
                ucMLSelection1.Code = mPLFormInfo.ucMLSelection1CodeValue;
                ucMLSelection1.Level = mPLFormInfo.ucMLSelection1LevelValue;
                chkIncludeClosing.Checked = mPLFormInfo.chkIncludeClosingValue;
                lstViewJob.Items.Clear();
                // Items are cloned so this list view does not take over the source's items, and
                // each copy is given the source item's Name.
                foreach( ListViewItem item in mPLFormInfo.lstViewJobValue.Items)
                {
                    ListViewItem newItem = (ListViewItem)item.Clone();
                    lstViewJob.Items.Add(newItem).Name = item.Name;    
                }
                chkExcludeUnrealise.Checked = mPLFormInfo.chkExcludeUnrealiseValue;
                // Called directly so the job controls' visibility follows the restored check
                // state.
                chkUnrealise_Click(null, null);
                // These values are set after InitDateFilter, so a restored dtpTo is not moved to
                // its month start. For monthly codes, bindDateFilter's MonthEnd still yields the
                // end of that month.
                dtpFrom.Value = mPLFormInfo.dtpFromValue;
                dtpTo.Value = mPLFormInfo.dtpToValue;
            }
        }
    }
}
