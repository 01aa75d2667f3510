/*
 * Builds a general ledger report form that collects filters, fetches ledger data and shows or
 * prints it. The filters are a date mode (balance, as-at or period), accounts, jobs, document
 * types, document and remark search text, and display options. LoadDataSet reads every control
 * into fields and calls CommonClass.CCGL.getGeneralLedgerDS. FormShow hands the DataSet to a
 * frmRptGLPreview MDI child, while ReportPrint passes it to an .rdlc printout. Callers can preset
 * the form through GLFormInfo before it loads, or call the InitialiseVaraible overloads, which
 * fill the controls and run FormShow with ReportDisplay set to Yes, then No. Form_Load needs
 * mXmlDocument created before FormInit, and FormInit must run before SetGLFormInfo, which clears
 * and refills the lists FormInit seeds.
 */
#region " Imports "

using System;
using System.Data;
using System.Windows.Forms;
using JALRABEX.Utility;
using JALRABEX.BusinessLogic;
using System.Collections.Generic;
using JALRABEX.WinApp.Properties;
using System.Xml;

#endregion

namespace JALRABEX.WinApp.frmRpt
{
    /// <summary>
    /// Report form that also implements IFucGridPaging; the interface region below declares no
    /// members of its own.
    /// </summary>
    public class frmRptGL_New : JALRABEXReportBase, IFucGridPaging
    {

        /// <summary>
        /// Table behind the job browse dialog. It is passed by ref to ShowCommonBrowse, kept in
        /// lstViewJob.Tag, and may be replaced by the table carried in GLFormInfo.
        /// </summary>
        private DataTable mJobTable = new DataTable("Job");
        private DataTable mAccountTable = new DataTable("Account");
                                                                                    
        public String l_ReportCode = string.Empty;
        public String l_FormTitle = string.Empty;
        private String mReportName = String.Empty;
        /// <summary>
        /// Setting the name also pushes it into the style option control; ReportPrint builds the
        /// .rdlc file path from this value.
        /// </summary>
        public String l_ReportName
        {
            get { return mReportName; }
            set { mReportName = value; ucStyleOption.ReportName = value; }
        }
        public String l_ReportTitle = string.Empty;
        public String l_TypeTitle = String.Empty;
        public String l_ReportOptionParameter = String.Empty;
        private DataSet dsRpt;
        /// <summary>
        /// Snapshot of the date pickers taken by LoadDataSet and later used as the printed report's
        /// date range.
        /// </summary>
        private DateTime dtFrom, dtTo;
        /// <summary>
        /// Date mode sent to the ledger query: 1 balance, 2 as-at, 3 period. FormInit starts it at
        /// 0, and LoadDataSet always sets one of the three.
        /// </summary>
        int iSelect;
        int iDescType;
        string sGLAccount;
        string sJob;
        string sDocuType;
        string sSearchDoc;
        string sSearchRmk;
        bool isJob, isShowAuditDetail, isShowZero, isInclude, isDocu;
        /// <summary>
        /// Totals returned through out parameters by getGeneralLedgerDS. Only a newly created
        /// preview receives them; a reused preview is given the DataSet alone.
        /// </summary>
        decimal nDebit = 0, nCredit = 0, nValue = 0;
        /// <summary>
        /// Created in Form_Load and filled by FormInit from ReportList.xml.
        /// </summary>
        XmlDocument mXmlDocument;

        /// <summary>
        /// Created at the end of FormInit and attached to the document type context menu each time
        /// it is rebuilt.
        /// </summary>
        public EventHandler ehSelect;
        public EventHandler ehUnselect;

        /// <summary>
        /// Preset state that is applied once, in Form_Load, so it has an effect only when assigned
        /// before the form loads.
        /// </summary>
        private GLFormInfo mGLFormInfo;

        public GLFormInfo GLFormInfo
        {
            get { return mGLFormInfo; }
            set { mGLFormInfo = value; }
        }


        #region " Windows Form Designer generated code "

        /// <summary>
        /// Calls the base HideRefresh before the designer controls exist; InitializeComponent later
        /// overrides the size through ClientSize.
        /// </summary>
        public frmRptGL_New()
        {
            Size = new System.Drawing.Size(650, 730);
            HideRefresh();
            InitializeComponent();
        }

        /// <summary>
        /// Shows a wait cursor while the report list XML is read and the lists are built, then
        /// applies any preset GLFormInfo.
        /// </summary>
        private void Form_Load(System.Object sender, System.EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            mXmlDocument = new XmlDocument();
            FormInit();

            SetGLFormInfo();

            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Copies a saved GLFormInfo onto the controls. Each radio button is set and its click
        /// handler is called directly, because the handlers only change enabled states when their
        /// radio is checked. As a result, the last checked mode among Balance, As At and Period
        /// decides which controls stay enabled. Dates are assigned after the handlers run.
        /// </summary>
        private void SetGLFormInfo()
        {
            if (mGLFormInfo != null)
            {
                radBalance.Checked = mGLFormInfo.bBalance;
                radBalance_Click(null, null);
                radTill.Checked = mGLFormInfo.bAsAt;
                radTill_Click(null, null);
                radPeriod.Checked = mGLFormInfo.bPeriod;
                radPeriod_Click(null, null);
                chkInclude.Checked = mGLFormInfo.bBalanceBF;
                chkDocu.Checked = mGLFormInfo.bDocumentDate;
                dtFrom = mGLFormInfo.dtFrom;
                dtpFrom.Value = dtFrom;
                dtTo = mGLFormInfo.dtTo;
                dtpTo.Value = dtTo;

                lstViewAccount.Items.Clear();
                // Clones each saved item and copies its Name, which carries the account code while
                // the text holds the code plus description.
                foreach (ListViewItem item in mGLFormInfo.listviewAccount.Items)
                    lstViewAccount.Items.Add((ListViewItem)item.Clone()).Name = item.Name;

                // The Tag holds the DataTable used by the browse dialog, so restoring it keeps
                // mAccountTable in step with the restored list.
                if (mGLFormInfo.listviewAccount.Tag != null)
                    mAccountTable = (DataTable)mGLFormInfo.listviewAccount.Tag;

                lstViewJob.Items.Clear();
                foreach (ListViewItem item in mGLFormInfo.listviewJob.Items)
                    lstViewJob.Items.Add((ListViewItem)item.Clone()).Name = item.Name;

                if (mGLFormInfo.listviewJob.Tag != null)
                    mJobTable = (DataTable)mGLFormInfo.listviewJob.Tag;

                ucCT.Txt = mGLFormInfo.sDocument;
                ucCTRemark.Txt = mGLFormInfo.sRemark;

                clbType.Items.Clear();
                // Rebuilds the document types by position and keeps each check state by testing
                // whether its index is in CheckedIndices.
                for (int pos = 0; pos < mGLFormInfo.chklistboxDocumentType.Items.Count; pos++)
                    clbType.Items.Add(mGLFormInfo.chklistboxDocumentType.Items[pos], mGLFormInfo.chklistboxDocumentType.CheckedIndices.Contains(pos));

                chkShowAuditDetail.Checked = mGLFormInfo.bShowAuditDetail;
                chkShowZero.Checked = mGLFormInfo.bShowZeroAmount;
                chkShowJob.Checked = mGLFormInfo.bShowJob;
                // Description values are -1 (none), 0 (short) and 1 (full), as added in FormInit.
                JALRABEXCombobox.SetSelectedValue(cboDescription, mGLFormInfo.iDescription);
            }
        }

        /// <summary>
        /// Fills the combo boxes, seeds both filter lists with All, hooks the lazy drop-down
        /// loaders, selects the current month in period mode and checks every document type.
        /// </summary>
        private void FormInit()
        {
            // Placeholder entry with an empty value; it is selected later so the printout combo
            // starts with no report chosen.
            cboPrint.Items.Add(new JALRABEXListItemString(""                                , "[Select your report here]"));

            XmlReaderSettings settings = new XmlReaderSettings();
            settings.IgnoreComments = true;
            // Reads the report list from the XML folder under the bin path, skipping comments. The
            // second top-level node is taken as the list root, so the file must have one node,
            // such as a declaration, ahead of the root element.
            XmlReader reader = XmlReader.Create(CurrentAccess.sBinPath + @"\XML\ReportList.xml", settings);
            mXmlDocument.Load(reader);
            foreach (XmlNode xmlNode in mXmlDocument.ChildNodes[1].ChildNodes)
            {
                // Keeps only GL entries with IsApply set to 1. Every non-comment entry needs
                // IsApply and Type attributes; if one is missing, the indexer returns null and the
                // load throws.
                if (xmlNode.NodeType != XmlNodeType.Comment && xmlNode.Attributes["IsApply"].Value.ToString() == "1" && xmlNode.Attributes["Type"].Value == "GL")
                {
                    String sCode = xmlNode.Attributes["Code"].Value.ToString();
                    cboPrint.Items.Add(new JALRABEXListItemString(sCode, xmlNode.Attributes["Title"].Value.ToString()));
                }
            }
            cboPrint.refreshDropDownWidth();

            // These values reach the ledger query as iDescType.
            cboDescription.Items.Add(new JALRABEXListItem(-1, "No Description"));
            cboDescription.Items.Add(new JALRABEXListItem(0, "Short Description"));
            cboDescription.Items.Add(new JALRABEXListItem(1, "Full Description"));
            cboDescription.refreshDropDownWidth();

            CommonUtility.InitializeListView(lstViewAccount);            
            // The All item has the Name All, so an untouched list filters on every account;
            // ReportPrint omits the account header when the filter string is 'All'.
            ListViewItem item = new ListViewItem("All");
            item.Name = "All";
            lstViewAccount.Items.Add(item);


            CommonUtility.InitializeListView(lstViewJob);
            ListViewItem item2 = new ListViewItem("All");
            item2.Name = "All";
            lstViewJob.Items.Add(item2);

            // Both search boxes load their suggestions only on first drop-down rather than at form
            // load.
            ucCT.cbo.DropDown += this.cbo_DropDownDocument;
            ucCTRemark.cbo.DropDown += this.cbo_DropDownRemark;

            // Defaults to period mode (3) from the first to the last day of the current month.
            // iSelect is then reset to 0 because this overload does not set it.
            this.InitialiseSelection(JALRABEXDate.MonthStart(DateTime.Now), JALRABEXDate.MonthEnd(DateTime.Now), 3);
            this.iSelect = 0;
            this.sGLAccount = "";
            this.sJob = "";
            JALRABEXCombobox.SetSelectedValue(cboPrint, "");
            JALRABEXCombobox.SetSelectedValue(cboDescription, 0);

            // Every type starts checked. Each two-letter value is what LoadDataSet quotes into the
            // document type filter.
            clbType.Items.Add(new JALRABEXListItemString("IV", "Invoice"), true);
            clbType.Items.Add(new JALRABEXListItemString("DN", "Debit Note"), true);
            clbType.Items.Add(new JALRABEXListItemString("CN", "Credit Note"), true);
            clbType.Items.Add(new JALRABEXListItemString("RV", "Receipt"), true);
            clbType.Items.Add(new JALRABEXListItemString("RO", "Receive Order"), true);
            clbType.Items.Add(new JALRABEXListItemString("SI", "Supplier Invoice"), true);
            clbType.Items.Add(new JALRABEXListItemString("SD", "Supplier Debit Note"), true);
            clbType.Items.Add(new JALRABEXListItemString("SC", "Supplier Credit Note"), true);
            clbType.Items.Add(new JALRABEXListItemString("PV", "Payment"), true);
            clbType.Items.Add(new JALRABEXListItemString("PC", "Petty Cash"), true);
            clbType.Items.Add(new JALRABEXListItemString("JE", "Journal Entry"), true);
            clbType.Items.Add(new JALRABEXListItemString("SA", "Stock Adjustment"), true);
            clbType.Items.Add(new JALRABEXListItemString("OJ", "Opening Balance"), true);
            clbType.Items.Add(new JALRABEXListItemString("OI", "Opening Invoice"), true);
            clbType.Items.Add(new JALRABEXListItemString("OS", "Opening Supplier Invoice"), true);
            clbType.Items.Add(new JALRABEXListItemString("OA", "Opening Stock Adjustment"), true);
            clbType.Items.Add(new JALRABEXListItemString("AO", "Advance"), true);
            clbType.Items.Add(new JALRABEXListItemString("YE", "Closing"), true);
            clbType.Items.Add(new JALRABEXListItemString("UB", "Unbill"), true);
            clbType.Items.Add(new JALRABEXListItemString("UR", "Unrealise Exchange"), true);

            ehSelect = new EventHandler(Select_Click);
            ehUnselect = new EventHandler(Unselect_Click);
        }

        /// <summary>
        /// Recursively suspends or resumes layout on a control and all of its descendants; a true
        /// call needs a matching false call to resume drawing.
        /// </summary>
        private void SuspendAllControlLayout(Control aControl, Boolean aIsSuspend)
        {
            if (aIsSuspend)
                aControl.SuspendLayout();
            else
                aControl.ResumeLayout();

            foreach (Control subControl in aControl.Controls)
                SuspendAllControlLayout(subControl, aIsSuspend);
        }

        /// <summary>
        /// Loads document numbers only while the combo is empty, so later drop-downs reuse the
        /// loaded list.
        /// </summary>
        private void cbo_DropDownDocument(object sender, System.EventArgs e)
        {
            if (ucCT.cbo.Items.Count == 0)
            {
                this.Cursor = Cursors.WaitCursor;
                JALRABEXLoadCombo.loadCTDocument(ucCT.cbo);
                this.Cursor = Cursors.Default;
            }
        }

        private void cbo_DropDownRemark(object sender, System.EventArgs e)
        {
            if (ucCTRemark.cbo.Items.Count == 0)
            {
                this.Cursor = Cursors.WaitCursor;
                JALRABEXLoadCombo.loadCTRemark(ucCTRemark.cbo);
                this.Cursor = Cursors.Default;
            }
        }
        /// <summary>
        /// INTERFACE FUNCTION
        /// </summary>
        public void InitialiseVaraibleDocument(String sDocu)
        {
            // Runs the report for one document in balance mode (1), keeping the pickers' current
            // dates. The account list becomes a single entry built from an empty chart code.
            this.ReportDisplay = ReportDisplayEnum.Yes;
            this.InitialiseSelection("", sDocu, dtpFrom.Value, dtpTo.Value, 1);
            this.FormShow();
            this.ReportDisplay = ReportDisplayEnum.No;
        }
        public void InitialiseVaraibleChart(String sChart)
        {
            // Balance mode (1) for one account, using the pickers' current dates.
            this.InitialiseVaraibleChart(sChart, dtpFrom.Value, dtpTo.Value, 1);
        }
        public void InitialiseVaraibleChart(String sChart, DateTime dtTo)
        {
            // As-at mode (2). If the picker's From date is later than dtTo, both ends become dtTo
            // so that From never passes To.
            if (dtpFrom.Value > dtTo)
                this.InitialiseVaraibleChart(sChart, dtTo, dtTo, 2);
            else
                this.InitialiseVaraibleChart(sChart, dtpFrom.Value, dtTo, 2);
        }
        public void InitialiseVaraibleChart(String sChart, DateTime dtFrom, DateTime dtTo)
        {
            // Period mode (3) for one account over the given range.
            this.InitialiseVaraibleChart(sChart, dtFrom, dtTo, 3);
        }
        public void InitialiseVaraibleChart(String sChart, DateTime dtFrom, DateTime dtTo, int iSelect)
        {
            // ReportDisplay is Yes only while FormShow runs and is reset to No afterwards.
            this.ReportDisplay = ReportDisplayEnum.Yes;
            this.InitialiseSelection(sChart, "", dtFrom, dtTo, iSelect);
            this.FormShow();
            this.ReportDisplay = ReportDisplayEnum.No;
        }
        public void InitialiseVaraibleChartJob(String sChart, String sJob, Boolean isCode)
        {
            // Balance mode (1) for an account and job list, using the pickers' current dates.
            this.InitialiseVaraibleChartJob(sChart, sJob, isCode, dtpFrom.Value, dtpTo.Value, 1);
        }
        public void InitialiseVaraibleChartJob(String sChart, String sJob, Boolean isCode, DateTime dtFrom, DateTime dtTo)
        {
            // Period mode (3) for an account and job list.
            this.InitialiseVaraibleChartJob(sChart, sJob, isCode, dtFrom, dtTo, 3);
        }
        public void InitialiseVaraibleChartJob(String sChart, String sJob, Boolean isCode, DateTime dtFrom, DateTime dtTo, int iSelect)
        {
            this.ReportDisplay = ReportDisplayEnum.Yes;
            this.InitialiseSelection(sChart, sJob, isCode, dtFrom, dtTo, iSelect);
            this.FormShow();
            this.ReportDisplay = ReportDisplayEnum.No;
        }

        /// <summary>
        /// Sets the dates and the mode switch without touching the account or job lists. The value
        /// 3 selects period, 2 selects as-at, and any other value selects balance. In every case
        /// Balance B/F and Document Date end up unchecked.
        /// </summary>
        private void InitialiseSelection(DateTime dtFrom, DateTime dtTo, int iSelect)
        {
            dtpFrom.Value = dtFrom;
            dtpTo.Value = dtTo;
            ucCT.Txt = "";
            switch (iSelect)
            {
                case 3: //period type
                    radBalance.Checked = false; radTill.Checked = false; radPeriod.Checked = true;
                    dtpFrom.Enabled = true; dtpTo.Enabled = true;
                    chkInclude.Enabled = true; chkInclude.Checked = false;
                    chkDocu.Enabled = true;
                    break;
                case 2: //till type
                    radBalance.Checked = false; radTill.Checked = true; radPeriod.Checked = false;
                    dtpFrom.Enabled = false; dtpTo.Enabled = true;
                    chkInclude.Enabled = false; chkInclude.Checked = false;
                    chkDocu.Enabled = true;
                    break;
                default:
                    radBalance.Checked = true; radTill.Checked = false; radPeriod.Checked = false;
                    dtpFrom.Enabled = false; dtpTo.Enabled = false;
                    chkInclude.Enabled = false; chkInclude.Checked = false;
                    chkDocu.Enabled = false;
                    break;
            }
            chkDocu.Checked = false;
        }
        /// <summary>
        /// Same mode handling as above, but first replaces the account list with a single entry
        /// whose Name is the chart code, and puts sDocu in the document search box.
        /// </summary>
        private void InitialiseSelection(String sChart, String sDocu, DateTime dtFrom, DateTime dtTo, int iSelect)
        {
            String stitle = JALRABEXUtility.getChartDescription(sChart);

            ListViewItem item = new ListViewItem(sChart + " - " + stitle);
            item.Name = sChart;
            lstViewAccount.Items.Clear();
            lstViewAccount.Items.Add(item);

            dtpFrom.Value = dtFrom;
            dtpTo.Value = dtTo;
            ucCT.Txt = sDocu;
            switch (iSelect)
            {
                case 3: //period type
                    radBalance.Checked = false; radTill.Checked = false; radPeriod.Checked = true;
                    dtpFrom.Enabled = true; dtpTo.Enabled = true;
                    chkInclude.Enabled = true; chkInclude.Checked = false;
                    chkDocu.Enabled = true;
                    break;
                case 2: //till type
                    radBalance.Checked = false; radTill.Checked = true; radPeriod.Checked = false;
                    dtpFrom.Enabled = false; dtpTo.Enabled = true;
                    chkInclude.Enabled = false; chkInclude.Checked = false;
                    chkDocu.Enabled = true;
                    break;
                default:
                    radBalance.Checked = true; radTill.Checked = false; radPeriod.Checked = false;
                    dtpFrom.Enabled = false; dtpTo.Enabled = false;
                    chkInclude.Enabled = false; chkInclude.Checked = false;
                    chkDocu.Enabled = false;
                    break;
            }
            chkDocu.Checked = false;
        }
        private void InitialiseSelection(String sChart, String sJob, Boolean isCode, DateTime dtFrom, DateTime dtTo, int iSelect)
        {
            // Replaces the account list with one chart entry, then rebuilds the job list from
            // sJob.
            String stitle = JALRABEXUtility.getChartDescription(sChart);
            ListViewItem itemChart = new ListViewItem(sChart + " - " + stitle);
            itemChart.Name = sChart;
            lstViewAccount.Items.Clear();
            lstViewAccount.Items.Add(itemChart);

            dtpFrom.Value = dtFrom;
            dtpTo.Value = dtTo;
            ucCT.Txt = "";

            // sJob may be a quoted comma list; quotes are stripped before splitting, so 'J1','All'
            // becomes J1 and All.
            string[] arrJobs = sJob.Replace("'", "").Split(',');

            lstViewJob.Items.Clear();

            foreach (string item in arrJobs)
            {
                // Every code except All gets its description looked up; All gets the same plain
                // entry as FormInit.
                if (item != "All")
                {
                    string sTitle = JALRABEXUtility.getJobDescription(item);
			
                    ListViewItem itemJob = new ListViewItem(item + " - " + sTitle);
                    itemJob.Name = item;
                    lstViewJob.Items.Add(itemJob);
                }
                else
                {
                    ListViewItem item2 = new ListViewItem("All");
                    item2.Name = "All";
                    lstViewJob.Items.Add(item2);
                }
            }

            switch (iSelect)
            {
                case 3: //period type
                    radBalance.Checked = false; radTill.Checked = false; radPeriod.Checked = true;
                    dtpFrom.Enabled = true; dtpTo.Enabled = true;
                    chkInclude.Enabled = true; chkInclude.Checked = false;
                    chkDocu.Enabled = true;
                    break;
                case 2: //till type
                    radBalance.Checked = false; radTill.Checked = true; radPeriod.Checked = false;
                    dtpFrom.Enabled = false; dtpTo.Enabled = true;
                    chkInclude.Enabled = false; chkInclude.Checked = false;
                    chkDocu.Enabled = true;
                    break;
                default:
                    radBalance.Checked = true; radTill.Checked = false; radPeriod.Checked = false;
                    dtpFrom.Enabled = false; dtpTo.Enabled = false;
                    chkInclude.Enabled = false; chkInclude.Checked = false;
                    chkDocu.Enabled = false;
                    break;
            }
            chkDocu.Checked = false;
        }

        /// <summary>
        /// Balance needs no dates, so both pickers and both date options are disabled and Balance
        /// B/F is cleared.
        /// </summary>
        private void radBalance_Click(object sender, EventArgs e)
        {
            if (radBalance.Checked)
            {
                dtpFrom.Enabled = false; dtpTo.Enabled = false;
                chkInclude.Enabled = false; chkInclude.Checked = false;
                chkDocu.Enabled = false;
            }
        }

        /// <summary>
        /// As-at uses only the To date; Balance B/F is cleared and disabled.
        /// </summary>
        private void radTill_Click(object sender, EventArgs e)
        {
            if (radTill.Checked)
            {
                dtpFrom.Enabled = false; dtpTo.Enabled = true;
                chkInclude.Enabled = false; chkInclude.Checked = false;
                chkDocu.Enabled = true;
            }
        }

        /// <summary>
        /// Period enables everything but, unlike the other modes, keeps Balance B/F's current check
        /// state.
        /// </summary>
        private void radPeriod_Click(object sender, EventArgs e)
        {
            if (radPeriod.Checked)
            {
                dtpFrom.Enabled = true; dtpTo.Enabled = true;
                chkInclude.Enabled = true;
                chkDocu.Enabled = true;
            }
        }

        /// <summary>
        /// Fetches fresh data with the current filters, then shows it in the preview window.
        /// </summary>
        protected override void FormShow()
        {
            LoadDataSet();
            OpenPreview(this.dsRpt, this.Name);
        }

        /// <summary>
        /// Reads every filter control into fields, then queries the ledger with the date mode taken
        /// from the checked radio button.
        /// </summary>
        private void LoadDataSet()
        {
            dtFrom = dtpFrom.Value; dtTo = dtpTo.Value;
            sGLAccount = CommonUtility.GetFilterString(lstViewAccount);
            sJob = CommonUtility.GetFilterString(lstViewJob);

            isJob = chkShowJob.Checked;
            isShowAuditDetail = chkShowAuditDetail.Checked;
            isShowZero = chkShowZero.Checked;
            iDescType = JALRABEXCombobox.GetSelectedValue(cboDescription);
            
            sSearchDoc = ucCT.Txt;
            sSearchRmk = ucCTRemark.Txt;

            // Document type filter: an empty string when all types are checked, '-' when none are,
            // and otherwise a quoted list, so checking IV and CN gives 'IV', 'CN'. The '-' value
            // matches none of the listed codes.
            if (clbType.CheckedItems.Count == clbType.Items.Count)
                sDocuType = "";
            else if (clbType.CheckedItems.Count == 0)
                sDocuType = "'-'";
            else
            {
                sDocuType = "";
                foreach (var item in clbType.CheckedItems)
                {
                    if (sDocuType == "")
                        sDocuType = "'" + ((JALRABEXListItemString)item).Value + "'";
                    else
                        sDocuType = sDocuType + ", '" + ((JALRABEXListItemString)item).Value + "'";
                }
            }
            // Both flags are reset first so that only period mode passes Balance B/F, and only
            // period and as-at pass Document Date.
            isInclude = false; isDocu = false;
            if (radPeriod.Checked)
            {
                iSelect = 3;
                isInclude = chkInclude.Checked; isDocu = chkDocu.Checked;
                dsRpt = CommonClass.CCGL.getGeneralLedgerDS(iSelect, dtFrom, dtTo, out nDebit, out nCredit, out nValue, isDocu, sGLAccount, sJob, sSearchDoc, sSearchRmk, sDocuType, isInclude, isJob, iDescType, isShowAuditDetail, isShowZero);    
            }
            else if (radTill.Checked)
            {
                iSelect = 2;
                isDocu = chkDocu.Checked;
                dsRpt = CommonClass.CCGL.getGeneralLedgerDS(iSelect, dtFrom, dtTo, out nDebit, out nCredit, out nValue, isDocu, sGLAccount, sJob, sSearchDoc, sSearchRmk, sDocuType, isInclude, isJob, iDescType, isShowAuditDetail, isShowZero);   
            }
            else
            {
                iSelect = 1;
                dsRpt = CommonClass.CCGL.getGeneralLedgerDS(iSelect, dtFrom, dtTo, out nDebit, out nCredit, out nValue, isDocu, sGLAccount, sJob, sSearchDoc, sSearchRmk, sDocuType, isInclude, isJob, iDescType, isShowAuditDetail, isShowZero);     
            }
        }

        /// <summary>
        /// Reuses an open preview whose caption matches this form's caption by giving it the new
        /// DataSet and refreshing it. Otherwise it opens a new preview with the totals and places
        /// it to the right of this form. This form must have an MdiParent.
        /// </summary>
        private void OpenPreview(DataSet dsRpt, String sName)
        {
            bool isOpened = false;
            foreach (Form f in this.MdiParent.MdiChildren)
            {
                if (f.GetType() == typeof(frmRptGLPreview) && f.Text == this.Text)
                {
                ((frmRptGLPreview)f).ResultDataSet = dsRpt;
                ((frmRptGLPreview)f).RefreshPreview();
                f.Activate();
                isOpened = true;
            }
            }
            if (!isOpened)
            {
                frmRptGLPreview theChild = new frmRptGLPreview(dsRpt, sName, nCredit, nDebit, nValue);
                theChild.Text = this.Text;
                theChild.MdiParent = this.MdiParent;
                theChild.Location = new System.Drawing.Point(this.Location.X + this.Width, this.Location.Y);
                theChild.Show();
            }
        }

        /// <summary>
        /// Reloads the data with the current filters before printing, then builds the header lines
        /// and the .rdlc path for CCGL.PrintReport.
        /// </summary>
        protected override void ReportPrint()
        {
            // A null style option string becomes empty before it is passed on.
            l_ReportOptionParameter = ucStyleOption.ReportOptionParameterString;
            if (l_ReportOptionParameter == null)
                l_ReportOptionParameter = String.Empty;

            LoadDataSet();
            if (iSelect == 0)
            {
                JALRABEXMessageBox.Show("No Record", base.Text);
            }
            else
            {
                // The report file is Reports\<l_ReportName>.rdlc under the bin path.
                String sRpt = CurrentAccess.sBinPath + @"\Reports\" + l_ReportName + ".rdlc";
                DataSet dsRpt = this.dsRpt;

                String sGL = "";
                // Header fragments carry bold markup with quotes removed, so 'A1','A2' prints as
                // ACCOUNT : A1,A2. They are empty when the filter is blank or 'All'.
                if (sGLAccount != "" && sGLAccount != "'All'")
                {
                    sGL = "<b>ACCOUNT : </b>" + sGLAccount.Replace("'", "") + "";
                }

                // This local shadows the sJob field, so the field is read through this.sJob.
                String sJob = "";
                if (this.sJob != "" && this.sJob != "'All'")
                    sJob = "<b>JOB : </b>" + this.sJob.Replace("'", "") + "";

                CommonClass.CCGL.PrintReport(l_ReportTitle, iSelect, l_TypeTitle, dtFrom, dtTo, sGL, sJob, l_ReportOptionParameter, sRpt, dsRpt, l_FormTitle, l_ReportName);
            }

        }

        /// <summary>
        /// Passes the request and this form to the shared opener.
        /// </summary>
        public void openFormBase(String sType, String sDocu)
        {
            Library.cUtility.openFormBase(sType, sDocu, this);
        }

        /// <summary>
        /// Lets other forms set this form's cursor.
        /// </summary>
        public void CursorType(Cursor cursor)
        {
            this.Cursor = cursor;
        }

        /// <summary>
        /// On a right click, builds a new context menu with Select All and Unselect All, replacing
        /// the designer's cms for later clicks.
        /// </summary>
        private void clbType_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                clbType.ContextMenuStrip = new System.Windows.Forms.ContextMenuStrip();
                clbType.ContextMenuStrip.Items.Add("Select All", null, this.ehSelect);
                clbType.ContextMenuStrip.Items.Add("Unselect All", null, this.ehUnselect);
            }
        }

        /// <summary>
        /// Checks every document type.
        /// </summary>
        private void Select_Click(System.Object sender, System.EventArgs e)
        {
            for (int i = 0; i < clbType.Items.Count; i++)
                clbType.SetItemChecked(i, true);
        }

        /// <summary>
        /// Unchecks every document type.
        /// </summary>
        private void Unselect_Click(System.Object sender, System.EventArgs e)
        {
            for (int i = 0; i < clbType.Items.Count; i++)
                clbType.SetItemChecked(i, false);
        }

        /// <summary>
        /// The browse dialog edits the list and the table by ref; the table is stored in Tag so it
        /// stays with the list.
        /// </summary>
        private void btnBAccount_Click(object sender, EventArgs e)
        {
            CommonUtility.ShowCommonBrowse(lstViewAccount, "Account", ref mAccountTable);
            lstViewAccount.Tag = mAccountTable;
        }

        private void btnBJob_Click(object sender, EventArgs e)
        {
            CommonUtility.ShowCommonBrowse(lstViewJob, "Job", ref mJobTable);
            lstViewJob.Tag = mJobTable;
        }

        #region IFucGridPaging Members


        #endregion

        #endregion

        /// <summary>
        /// Holds designer components such as cms so that Dispose can release them.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.GroupBox grpFilter;
        private JALRABEX.Utility.ccCheckBox chkInclude;
        private System.Windows.Forms.Label lblDate;
        private JALRABEX.Utility.ccCheckBox chkDocu;
        private JALRABEX.Utility.ccDateTimePicker dtpTo;
        private System.Windows.Forms.Label lblTo;
        private JALRABEX.Utility.ccDateTimePicker dtpFrom;
        private System.Windows.Forms.Label lblFrom;
        private System.Windows.Forms.RadioButton radPeriod;
        private System.Windows.Forms.RadioButton radTill;
        private System.Windows.Forms.RadioButton radBalance;
        private JALRABEX.Utility.ccCheckBox chkShowZero;
        private JALRABEX.Utility.ccCheckBox chkShowAuditDetail;
        private JALRABEX.Utility.ccComboBox cboPrint;
        private System.Windows.Forms.Label label4;
        private Microsoft.VisualBasic.PowerPacks.LineShape lineShape1;
        private System.Windows.Forms.Label label3;
        private JALRABEX.Utility.ucComboTextbox ucCT;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.CheckedListBox clbType;
        private System.Windows.Forms.ContextMenuStrip cms;
        private JALRABEX.Utility.ucComboTextbox ucCTRemark;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private JALRABEX.Utility.ccCheckBox chkShowJob;
        private System.Windows.Forms.Label lblDescription;
        private JALRABEX.Utility.ccComboBox cboDescription;
        private JALRABEX.Utility.ccButton btnBJob;
        private JALRABEX.Utility.ccButton btnBAccount;
        private System.Windows.Forms.ListView lstViewAccount;
        private System.Windows.Forms.ColumnHeader colAccount;
        private System.Windows.Forms.ListView lstViewJob;
        private System.Windows.Forms.ColumnHeader colJob;
        private JALRABEX.Utility.ReportControls.StyleOption ucStyleOption;
        private Microsoft.VisualBasic.PowerPacks.ShapeContainer shapeContainer1;

        /// <summary>
        /// Disposes the designer components container, then lets the base form dispose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Designer layout. The filter controls sit on the base class's tpgPreview page, Balance
        /// starts checked, and the style option starts with AlternateColor|LightGrey.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmRptGL_New));
            this.grpFilter = new System.Windows.Forms.GroupBox();
            this.ucCTRemark = new JALRABEX.Utility.ucComboTextbox();
            this.ucCT = new JALRABEX.Utility.ucComboTextbox();
            this.lstViewJob = new System.Windows.Forms.ListView();
            this.colJob = new System.Windows.Forms.ColumnHeader();
            this.btnBJob = new JALRABEX.Utility.ccButton();
            this.btnBAccount = new JALRABEX.Utility.ccButton();
            this.lstViewAccount = new System.Windows.Forms.ListView();
            this.colAccount = new System.Windows.Forms.ColumnHeader();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.clbType = new System.Windows.Forms.CheckedListBox();
            this.cms = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.label3 = new System.Windows.Forms.Label();
            this.chkInclude = new JALRABEX.Utility.ccCheckBox();
            this.lblDate = new System.Windows.Forms.Label();
            this.chkDocu = new JALRABEX.Utility.ccCheckBox();
            this.dtpTo = new JALRABEX.Utility.ccDateTimePicker();
            this.lblTo = new System.Windows.Forms.Label();
            this.dtpFrom = new JALRABEX.Utility.ccDateTimePicker();
            this.lblFrom = new System.Windows.Forms.Label();
            this.radPeriod = new System.Windows.Forms.RadioButton();
            this.radTill = new System.Windows.Forms.RadioButton();
            this.radBalance = new System.Windows.Forms.RadioButton();
            this.chkShowZero = new JALRABEX.Utility.ccCheckBox();
            this.chkShowAuditDetail = new JALRABEX.Utility.ccCheckBox();
            this.cboPrint = new JALRABEX.Utility.ccComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.lineShape1 = new Microsoft.VisualBasic.PowerPacks.LineShape();
            this.chkShowJob = new JALRABEX.Utility.ccCheckBox();
            this.cboDescription = new JALRABEX.Utility.ccComboBox();
            this.lblDescription = new System.Windows.Forms.Label();
            this.ucStyleOption = new JALRABEX.Utility.ReportControls.StyleOption();
            this.shapeContainer1 = new Microsoft.VisualBasic.PowerPacks.ShapeContainer();
            this.tpgPreview.SuspendLayout();
            this.grpFilter.SuspendLayout();
            this.SuspendLayout();
            // 
            // tpgDetail
            // 
            this.tpgDetail.Location = new System.Drawing.Point(4, 28);
            this.tpgDetail.Size = new System.Drawing.Size(984, 715);
            // 
            // tpgPreview
            // 
            this.tpgPreview.Controls.Add(this.ucStyleOption);
            this.tpgPreview.Controls.Add(this.lblDescription);
            this.tpgPreview.Controls.Add(this.cboDescription);
            this.tpgPreview.Controls.Add(this.chkShowJob);
            this.tpgPreview.Controls.Add(this.label4);
            this.tpgPreview.Controls.Add(this.cboPrint);
            this.tpgPreview.Controls.Add(this.chkShowZero);
            this.tpgPreview.Controls.Add(this.chkShowAuditDetail);
            this.tpgPreview.Controls.Add(this.grpFilter);
            this.tpgPreview.Controls.Add(this.shapeContainer1);
            this.tpgPreview.Controls.SetChildIndex(this.shapeContainer1, 0);
            this.tpgPreview.Controls.SetChildIndex(this.grpFilter, 0);
            this.tpgPreview.Controls.SetChildIndex(this.chkShowAuditDetail, 0);
            this.tpgPreview.Controls.SetChildIndex(this.chkShowZero, 0);
            this.tpgPreview.Controls.SetChildIndex(this.cboPrint, 0);
            this.tpgPreview.Controls.SetChildIndex(this.label4, 0);
            this.tpgPreview.Controls.SetChildIndex(this.chkShowJob, 0);
            this.tpgPreview.Controls.SetChildIndex(this.cboDescription, 0);
            this.tpgPreview.Controls.SetChildIndex(this.lblDescription, 0);
            this.tpgPreview.Controls.SetChildIndex(this.ucStyleOption, 0);
            // 
            // grpFilter
            // 
            this.grpFilter.BackColor = System.Drawing.Color.Transparent;
            this.grpFilter.Controls.Add(this.ucCTRemark);
            this.grpFilter.Controls.Add(this.ucCT);
            this.grpFilter.Controls.Add(this.lstViewJob);
            this.grpFilter.Controls.Add(this.btnBJob);
            this.grpFilter.Controls.Add(this.btnBAccount);
            this.grpFilter.Controls.Add(this.lstViewAccount);
            this.grpFilter.Controls.Add(this.label8);
            this.grpFilter.Controls.Add(this.label7);
            this.grpFilter.Controls.Add(this.label6);
            this.grpFilter.Controls.Add(this.clbType);
            this.grpFilter.Controls.Add(this.label3);
            this.grpFilter.Controls.Add(this.chkInclude);
            this.grpFilter.Controls.Add(this.lblDate);
            this.grpFilter.Controls.Add(this.chkDocu);
            this.grpFilter.Controls.Add(this.dtpTo);
            this.grpFilter.Controls.Add(this.lblTo);
            this.grpFilter.Controls.Add(this.dtpFrom);
            this.grpFilter.Controls.Add(this.lblFrom);
            this.grpFilter.Controls.Add(this.radPeriod);
            this.grpFilter.Controls.Add(this.radTill);
            this.grpFilter.Controls.Add(this.radBalance);
            this.grpFilter.Location = new System.Drawing.Point(10, 0);
            this.grpFilter.Name = "grpFilter";
            this.grpFilter.Size = new System.Drawing.Size(619, 374);
            this.grpFilter.TabIndex = 0;
            this.grpFilter.TabStop = false;
            this.grpFilter.Text = "Filter";
            // 
            // ucCTRemark
            // 
            this.ucCTRemark.BackColor = System.Drawing.Color.Transparent;
            this.ucCTRemark.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ucCTRemark.Location = new System.Drawing.Point(321, 287);
            this.ucCTRemark.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ucCTRemark.Name = "ucCTRemark";
            this.ucCTRemark.Size = new System.Drawing.Size(294, 24);
            this.ucCTRemark.TabIndex = 15;
            this.ucCTRemark.Txt = "";
            // 
            // ucCT
            // 
            this.ucCT.BackColor = System.Drawing.Color.Transparent;
            this.ucCT.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ucCT.Location = new System.Drawing.Point(321, 255);
            this.ucCT.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ucCT.Name = "ucCT";
            this.ucCT.Size = new System.Drawing.Size(294, 24);
            this.ucCT.TabIndex = 13;
            this.ucCT.Txt = "";
            // 
            // lstViewJob
            // 
            this.lstViewJob.AllowColumnReorder = true;
            this.lstViewJob.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colJob});
            this.lstViewJob.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lstViewJob.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lstViewJob.Location = new System.Drawing.Point(321, 110);
            this.lstViewJob.Name = "lstViewJob";
            this.lstViewJob.ShowItemToolTips = true;
            this.lstViewJob.Size = new System.Drawing.Size(257, 138);
            this.lstViewJob.TabIndex = 25;
            this.lstViewJob.UseCompatibleStateImageBehavior = false;
            this.lstViewJob.View = System.Windows.Forms.View.Details;
            // 
            // colJob
            // 
            this.colJob.Text = "Job";
            this.colJob.Width = 253;
            // 
            // btnBJob
            // 
            this.btnBJob.ImageDisabled = "";
            this.btnBJob.ImageMouseEnter = "";
            this.btnBJob.ImageMouseLeave = "";
            this.btnBJob.Location = new System.Drawing.Point(584, 220);
            this.btnBJob.Name = "btnBJob";
            this.btnBJob.Size = new System.Drawing.Size(31, 28);
            this.btnBJob.TabIndex = 24;
            this.btnBJob.Text = "...";
            this.btnBJob.UseVisualStyleBackColor = true;
            this.btnBJob.Click += new System.EventHandler(this.btnBJob_Click);
            // 
            // btnBAccount
            // 
            this.btnBAccount.ImageDisabled = "";
            this.btnBAccount.ImageMouseEnter = "";
            this.btnBAccount.ImageMouseLeave = "";
            this.btnBAccount.Location = new System.Drawing.Point(274, 220);
            this.btnBAccount.Name = "btnBAccount";
            this.btnBAccount.Size = new System.Drawing.Size(31, 28);
            this.btnBAccount.TabIndex = 22;
            this.btnBAccount.Text = "...";
            this.btnBAccount.UseVisualStyleBackColor = true;
            this.btnBAccount.Click += new System.EventHandler(this.btnBAccount_Click);
            // 
            // lstViewAccount
            // 
            this.lstViewAccount.AllowColumnReorder = true;
            this.lstViewAccount.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colAccount});
            this.lstViewAccount.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lstViewAccount.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lstViewAccount.Location = new System.Drawing.Point(11, 110);
            this.lstViewAccount.Name = "lstViewAccount";
            this.lstViewAccount.ShowItemToolTips = true;
            this.lstViewAccount.Size = new System.Drawing.Size(257, 138);
            this.lstViewAccount.TabIndex = 21;
            this.lstViewAccount.UseCompatibleStateImageBehavior = false;
            this.lstViewAccount.View = System.Windows.Forms.View.Details;
            // 
            // colAccount
            // 
            this.colAccount.Text = "Account";
            this.colAccount.Width = 253;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.BackColor = System.Drawing.Color.Transparent;
            this.label8.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.Location = new System.Drawing.Point(8, 354);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(314, 13);
            this.label8.TabIndex = 20;
            this.label8.Text = "Note: Not applicable for Debtor Receipts and Creditor Payments";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label7
            // 
            this.label7.BackColor = System.Drawing.Color.Transparent;
            this.label7.Location = new System.Drawing.Point(253, 288);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(69, 23);
            this.label7.TabIndex = 14;
            this.label7.Text = "Remark";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.label6.Location = new System.Drawing.Point(8, 255);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(97, 16);
            this.label6.TabIndex = 18;
            this.label6.Text = "Document Type";
            // 
            // clbType
            // 
            this.clbType.CheckOnClick = true;
            this.clbType.ContextMenuStrip = this.cms;
            this.clbType.FormattingEnabled = true;
            this.clbType.Location = new System.Drawing.Point(110, 255);
            this.clbType.Name = "clbType";
            this.clbType.Size = new System.Drawing.Size(137, 94);
            this.clbType.TabIndex = 19;
            this.clbType.MouseDown += new System.Windows.Forms.MouseEventHandler(this.clbType_MouseDown);
            // 
            // cms
            // 
            this.cms.Name = "cms";
            this.cms.Size = new System.Drawing.Size(61, 4);
            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Location = new System.Drawing.Point(253, 256);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(69, 23);
            this.label3.TabIndex = 12;
            this.label3.Text = "Document";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // chkInclude
            // 
            this.chkInclude.AutoSize = true;
            this.chkInclude.BackColor = System.Drawing.Color.Transparent;
            this.chkInclude.Location = new System.Drawing.Point(97, 75);
            this.chkInclude.Name = "chkInclude";
            this.chkInclude.Size = new System.Drawing.Size(94, 20);
            this.chkInclude.TabIndex = 3;
            this.chkInclude.Text = "Balance B/F";
            this.chkInclude.UseVisualStyleBackColor = false;
            // 
            // lblDate
            // 
            this.lblDate.AutoSize = true;
            this.lblDate.BackColor = System.Drawing.Color.Transparent;
            this.lblDate.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDate.Location = new System.Drawing.Point(216, 17);
            this.lblDate.Name = "lblDate";
            this.lblDate.Size = new System.Drawing.Size(34, 16);
            this.lblDate.TabIndex = 4;
            this.lblDate.Text = "Date";
            // 
            // chkDocu
            // 
            this.chkDocu.AutoSize = true;
            this.chkDocu.BackColor = System.Drawing.Color.Transparent;
            this.chkDocu.Location = new System.Drawing.Point(266, 15);
            this.chkDocu.Name = "chkDocu";
            this.chkDocu.Size = new System.Drawing.Size(114, 20);
            this.chkDocu.TabIndex = 5;
            this.chkDocu.Text = "Document Date";
            this.chkDocu.UseVisualStyleBackColor = false;
            // 
            // dtpTo
            // 
            this.dtpTo.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.dtpTo.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpTo.Location = new System.Drawing.Point(266, 74);
            this.dtpTo.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.dtpTo.Name = "dtpTo";
            this.dtpTo.Size = new System.Drawing.Size(114, 23);
            this.dtpTo.TabIndex = 9;
            this.dtpTo.Value = new System.DateTime(2000, 1, 1, 0, 0, 0, 0);
            // 
            // lblTo
            // 
            this.lblTo.AutoSize = true;
            this.lblTo.BackColor = System.Drawing.Color.Transparent;
            this.lblTo.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.lblTo.Location = new System.Drawing.Point(216, 77);
            this.lblTo.Name = "lblTo";
            this.lblTo.Size = new System.Drawing.Size(25, 16);
            this.lblTo.TabIndex = 8;
            this.lblTo.Text = "Till";
            // 
            // dtpFrom
            // 
            this.dtpFrom.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.dtpFrom.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpFrom.Location = new System.Drawing.Point(266, 44);
            this.dtpFrom.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.dtpFrom.Name = "dtpFrom";
            this.dtpFrom.Size = new System.Drawing.Size(114, 23);
            this.dtpFrom.TabIndex = 7;
            this.dtpFrom.Value = new System.DateTime(2000, 1, 1, 0, 0, 0, 0);
            // 
            // lblFrom
            // 
            this.lblFrom.AutoSize = true;
            this.lblFrom.BackColor = System.Drawing.Color.Transparent;
            this.lblFrom.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.lblFrom.Location = new System.Drawing.Point(216, 47);
            this.lblFrom.Name = "lblFrom";
            this.lblFrom.Size = new System.Drawing.Size(38, 16);
            this.lblFrom.TabIndex = 6;
            this.lblFrom.Text = "From";
            // 
            // radPeriod
            // 
            this.radPeriod.AutoSize = true;
            this.radPeriod.BackColor = System.Drawing.Color.Transparent;
            this.radPeriod.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.radPeriod.Location = new System.Drawing.Point(20, 75);
            this.radPeriod.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.radPeriod.Name = "radPeriod";
            this.radPeriod.Size = new System.Drawing.Size(71, 20);
            this.radPeriod.TabIndex = 2;
            this.radPeriod.Text = "Period :";
            this.radPeriod.UseVisualStyleBackColor = false;
            this.radPeriod.Click += new System.EventHandler(this.radPeriod_Click);
            // 
            // radTill
            // 
            this.radTill.AutoSize = true;
            this.radTill.BackColor = System.Drawing.Color.Transparent;
            this.radTill.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.radTill.Location = new System.Drawing.Point(20, 45);
            this.radTill.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.radTill.Name = "radTill";
            this.radTill.Size = new System.Drawing.Size(56, 20);
            this.radTill.TabIndex = 1;
            this.radTill.Text = "As At";
            this.radTill.UseVisualStyleBackColor = false;
            this.radTill.Click += new System.EventHandler(this.radTill_Click);
            // 
            // radBalance
            // 
            this.radBalance.AutoSize = true;
            this.radBalance.BackColor = System.Drawing.Color.Transparent;
            this.radBalance.Checked = true;
            this.radBalance.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.radBalance.Location = new System.Drawing.Point(20, 15);
            this.radBalance.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.radBalance.Name = "radBalance";
            this.radBalance.Size = new System.Drawing.Size(70, 20);
            this.radBalance.TabIndex = 0;
            this.radBalance.TabStop = true;
            this.radBalance.Text = "Balance";
            this.radBalance.UseVisualStyleBackColor = false;
            this.radBalance.Click += new System.EventHandler(this.radBalance_Click);
            // 
            // chkShowZero
            // 
            this.chkShowZero.AutoSize = true;
            this.chkShowZero.Location = new System.Drawing.Point(12, 410);
            this.chkShowZero.Name = "chkShowZero";
            this.chkShowZero.Size = new System.Drawing.Size(137, 20);
            this.chkShowZero.TabIndex = 1008;
            this.chkShowZero.Text = "Show Zero Amount";
            this.chkShowZero.UseVisualStyleBackColor = true;
            // 
            // chkShowAuditDetail
            // 
            this.chkShowAuditDetail.AutoSize = true;
            this.chkShowAuditDetail.Location = new System.Drawing.Point(12, 385);
            this.chkShowAuditDetail.Name = "chkShowAuditDetail";
            this.chkShowAuditDetail.Size = new System.Drawing.Size(128, 20);
            this.chkShowAuditDetail.TabIndex = 1007;
            this.chkShowAuditDetail.Text = "Show Audit Detail";
            this.chkShowAuditDetail.UseVisualStyleBackColor = true;
            this.chkShowAuditDetail.Visible = false;
            // 
            // cboPrint
            // 
            this.cboPrint.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboPrint.DropDownWidth = 400;
            this.cboPrint.FormattingEnabled = true;
            this.cboPrint.Location = new System.Drawing.Point(251, 413);
            this.cboPrint.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cboPrint.Name = "cboPrint";
            this.cboPrint.Size = new System.Drawing.Size(188, 24);
            this.cboPrint.TabIndex = 1027;
            this.cboPrint.Visible = false;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.label4.Location = new System.Drawing.Point(184, 416);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(61, 16);
            this.label4.TabIndex = 1029;
            this.label4.Text = "Printout :";
            this.label4.Visible = false;
            // 
            // lineShape1
            // 
            this.lineShape1.Name = "lineShape1";
            this.lineShape1.X1 = 7;
            this.lineShape1.X2 = 622;
            this.lineShape1.Y1 = 373;
            this.lineShape1.Y2 = 373;
            // 
            // chkShowJob
            // 
            this.chkShowJob.AutoSize = true;
            this.chkShowJob.Location = new System.Drawing.Point(12, 435);
            this.chkShowJob.Name = "chkShowJob";
            this.chkShowJob.Size = new System.Drawing.Size(82, 20);
            this.chkShowJob.TabIndex = 1031;
            this.chkShowJob.Text = "Show Job";
            this.chkShowJob.UseVisualStyleBackColor = true;
            // 
            // cboDescription
            // 
            this.cboDescription.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboDescription.DropDownWidth = 400;
            this.cboDescription.FormattingEnabled = true;
            this.cboDescription.Location = new System.Drawing.Point(251, 383);
            this.cboDescription.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cboDescription.Name = "cboDescription";
            this.cboDescription.Size = new System.Drawing.Size(188, 24);
            this.cboDescription.TabIndex = 1033;
            // 
            // lblDescription
            // 
            this.lblDescription.AutoSize = true;
            this.lblDescription.BackColor = System.Drawing.Color.Transparent;
            this.lblDescription.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.lblDescription.Location = new System.Drawing.Point(169, 386);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new System.Drawing.Size(76, 16);
            this.lblDescription.TabIndex = 1034;
            this.lblDescription.Text = "Description:";            
            // 
            // ucStyleOption
            // 
            this.ucStyleOption.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.ucStyleOption.Location = new System.Drawing.Point(10, 456);
            this.ucStyleOption.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ucStyleOption.MaximumSize = new System.Drawing.Size(416, 150);
            this.ucStyleOption.MinimumSize = new System.Drawing.Size(416, 150);
            this.ucStyleOption.Name = "ucStyleOption";
            this.ucStyleOption.ReportName = null;
            this.ucStyleOption.ReportOptionParameterString = "AlternateColor|LightGrey";
            this.ucStyleOption.ReportOptionPath = null;
            this.ucStyleOption.Size = new System.Drawing.Size(416, 150);
            this.ucStyleOption.TabIndex = 1035;
            // 
            // shapeContainer1
            // 
            this.shapeContainer1.Location = new System.Drawing.Point(3, 3);
            this.shapeContainer1.Margin = new System.Windows.Forms.Padding(0);
            this.shapeContainer1.Name = "shapeContainer1";
            this.shapeContainer1.Shapes.AddRange(new Microsoft.VisualBasic.PowerPacks.Shape[] {
            this.lineShape1});
            this.shapeContainer1.Size = new System.Drawing.Size(978, 709);
            this.shapeContainer1.TabIndex = 1030;
            this.shapeContainer1.TabStop = false;
            // 
            // frmRptGL_New
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(634, 691);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "frmRptGL_New";
            this.Text = "General Ledger";
            this.Load += new System.EventHandler(this.Form_Load);
            this.tpgPreview.ResumeLayout(false);
            this.tpgPreview.PerformLayout();
            this.grpFilter.ResumeLayout(false);
            this.grpFilter.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
