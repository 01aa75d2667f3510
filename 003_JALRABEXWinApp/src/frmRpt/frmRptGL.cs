/*
 * Runs a general-ledger report screen. The filter controls hold a date mode, accounts, jobs,
 * document and remark search text, and the document types to include. FormShow reads them into
 * fields, passes them to CCGL.getGeneralLedgerDS, and hands the returned data set and debit,
 * credit and balance totals to the paging grid and the total boxes. FormInit must run first, from
 * Load, to fill the combos and the type list. The public InitialiseVaraible* entry points preset
 * the filters and then run FormShow. ReportPrint reuses what the last FormShow captured, either
 * through a separate report-list form or by printing an .rdlc report chosen in cboPrint.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using System.Data.SqlClient;

using JALRABEX.WinApp.CommonClass;
using JALRABEX.WinApp.Library;
using JALRABEX.BusinessLayer;
using JALRABEX.BusinessLogic;

using JALRABEX.Utility;

namespace JALRABEX.WinApp.frmRpt
{
    public partial class frmRptGL : JALRABEXReportBase, IFucGridPaging
    {

        #region "Variable Declaration"

        /// <summary>
        /// Data set from the most recent FormShow. ReportPrint prints this one as it stands and
        /// does not query again.
        /// </summary>
        private DataSet dsRpt;

        //Var
        private DateTime dtFrom;
        /// <summary>
        /// dtFrom and dtTo are taken from the pickers inside FormShow. Moving the pickers
        /// afterwards does not change the range a later print uses.
        /// </summary>
        private DateTime dtTo;
        /// <summary>
        /// Date mode of the last FormShow: 3 for a period, 2 for as-at, 1 for balance. FormInit
        /// sets it to 0, and ReportPrint treats 0 as "nothing shown yet".
        /// </summary>
        private int iSelect;
        /// <summary>
        /// Value of the selected cboDescription item: -1, 0 or 1, as added in FormInit.
        /// </summary>
        private int iDescType;
        /// <summary>
        /// sGLAccount and sJob hold the WhereString of the multi-filter controls, whose designer
        /// default is "'All'" with the quotes included. ReportPrint checks for that exact text.
        /// </summary>
        private string sGLAccount;
        private string sJob;
        /// <summary>
        /// Empty when every type is checked, "'-'" when none is checked, otherwise a
        /// comma-separated list of quoted type codes; FormShow builds it.
        /// </summary>
        private string sDocuType;
        private string sSearchDoc;
        private string sSearchRmk;
        private bool isJob;
        private bool isShowAuditDetail;
        private bool isShowZero;
        private bool isInclude;
        private bool isDocu;

        /// <summary>
        /// Filled through out parameters of getGeneralLedgerDS and shown in txtDebit, txtCredit and
        /// txtTotal.
        /// </summary>
        private decimal nDebit;
        private decimal nCredit;
        private decimal nValue;

        /// <summary>
        /// Supplies the cboPrint entries and, in ReportPrint, the report info and child options for
        /// the "GL" form name.
        /// </summary>
        CCReportList mCCReportList;

        /// <summary>
        /// Created once in FormInit and reused each time clbType_MouseDown rebuilds the context
        /// menu.
        /// </summary>
        public EventHandler ehSelect;
        public EventHandler ehUnselect;


        #endregion

        #region "Form"

        public frmRptGL()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Shows a wait cursor while FormInit fills combos and lists. The cursor is not reset if
        /// FormInit throws.
        /// </summary>
        private void Form_Load(System.Object sender, System.EventArgs e)
        {

            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;

            FormInit();

            this.Cursor = System.Windows.Forms.Cursors.Default;

        }

        private void FormInit()
        {

            // With the report-list form in use, printing goes through frmRptReports. The local
            // printout combo and the balance box are hidden, and the print button is relabelled.
            if (CurrentAccess.UseReportListForm)
            {
                label4.Visible = false;
                cboPrint.Visible = false;

                label2.Visible = false;
                txtTotal.Visible = false;

                this.PrintButtonText = "Report";
            }

            // Column map for the paging control, which receives the data set in FormShow. Each
            // entry has three pipe-separated parts, and the last part repeats the header text used
            // by the designer grid columns.
            ucGridPaging1.Initialize(this, new string[] { 
			     "PDate|GLPostDate|Post Date"
			    ,"Date|GLDate|Date"
			    ,"Group|GLGroup|Group"
			    ,"Account|GLAccount|Account"
                , "Document|GLDocument|Document"
                , "Job|GLJob|Job"
                , "BP|GLBP|Remark"
			    ,"Currency|GLCurrency|Currency"
			    ,"DebitF|GLDebitF|Debit (Transaction Currency)"
			    ,"Debit|GLDebit|Debit (Accounting Currency)"
			    ,"CreditF|GLCreditF|Credit (Transaction Currency)"
			    ,"Credit|GLCredit|Credit (Accounting Currency)"
			    ,"DocuType|GLDocuType|Type"
			    ,"DocuRef|GLDocuRef|Ref"
			});

            // Fills cboPrint with the parent reports for "GL". ReportPrint later looks up the
            // chosen code's children through the same instance.
            mCCReportList = new CCReportList();
            mCCReportList.LoadParentCboPrint(cboPrint, "GL");

            // The numeric values are what FormShow passes to the query as iDescType and what
            // GetGLFormInfo stores as iDescription.
            cboDescription.Items.Add(new JALRABEXListItem(-1, "No Description"));
            cboDescription.Items.Add(new JALRABEXListItem(0, "Short Description"));
            cboDescription.Items.Add(new JALRABEXListItem(1, "Full Description"));
            cboDescription.refreshDropDownWidth();

            ((ComboBox)ucCT.cbo).DropDown += this.cbo_DropDownDocument;
            ((ComboBox)ucCTRemark.cbo).DropDown += this.cbo_DropDownRemark;

            // Opens in period mode for the current month. For example, on 14 March both pickers
            // are enabled and show 1 March to 31 March.
            InitialiseSelection(JALRABEXDate.MonthStart(DateTime.Now), JALRABEXDate.MonthEnd(DateTime.Now), 3);

            // Set after InitialiseSelection, whose iSelect parameter hides this field. The field
            // therefore stays 0 until the first FormShow.
            iSelect = 0;
            sGLAccount = "";
            sJob = "";

            // Leaves no report chosen, so ReportPrint asks the user to select one before printing.
            JALRABEXCombobox.SetSelectedValue(cboPrint, "");

            JALRABEXCombobox.SetSelectedValue(cboDescription, 0);

            // Every type starts checked. FormShow treats an all-checked list as no type filter, so
            // sDocuType is empty by default.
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
            clbType.Items.Add(new JALRABEXListItemString("YE", "Closing"), true);
            clbType.Items.Add(new JALRABEXListItemString("UB", "Unbill"), true);
            clbType.Items.Add(new JALRABEXListItemString("UR", "Unrealise Exchange"), true);

            // Created once here and held in public fields. clbType_MouseDown attaches these same
            // handlers to each new context menu it builds.
            ehSelect = new EventHandler(Select_Click);
            ehUnselect = new EventHandler(Unselect_Click);
        }

        /// <summary>
        /// Fills the document suggestions only on the first drop-down, while the list is empty.
        /// Later drop-downs reuse the loaded items.
        /// </summary>
        private void cbo_DropDownDocument(object sender, System.EventArgs e)
        {
            if (ucCT.cbo.Items.Count == 0)
            {
                this.Cursor = System.Windows.Forms.Cursors.WaitCursor;

                JALRABEXLoadCombo.loadCTDocument(ucCT.cbo);

                this.Cursor = System.Windows.Forms.Cursors.Default;
            }
        }

        /// <summary>
        /// Same lazy load as the document combo, for the remark combo.
        /// </summary>
        private void cbo_DropDownRemark(object sender, System.EventArgs e)
        {
            if (ucCTRemark.cbo.Items.Count == 0)
            {
                this.Cursor = System.Windows.Forms.Cursors.WaitCursor;

                JALRABEXLoadCombo.loadCTRemark(ucCTRemark.cbo);

                this.Cursor = System.Windows.Forms.Cursors.Default;
            }
        }


        /// <summary>
        /// Shows ledger lines for one document in balance mode, keeping the current picker dates.
        /// ReportDisplay is Yes only for the duration of the FormShow call.
        /// </summary>
        public void InitialiseVaraibleDocument(string sDocu)
        {
            this.ReportDisplay = ReportDisplayEnum.Yes;
            InitialiseSelection("", sDocu, this.dtpFrom.Value, this.dtpTo.Value, 1);
            FormShow();
            this.ReportDisplay = ReportDisplayEnum.No;
        }

        /// <summary>
        /// Shows one account in balance mode with the current picker dates.
        /// </summary>
        public void InitialiseVaraibleChart(string sChart)
        {
            InitialiseVaraibleChart(sChart, this.dtpFrom.Value, this.dtpTo.Value, 1);
        }

        /// <summary>
        /// Shows one account as at dtTo. If the current From date is later, From is also set to
        /// dtTo so the range never runs backwards. For example, From 1 March with dtTo 15 February
        /// gives 15 February to 15 February.
        /// </summary>
        public void InitialiseVaraibleChart(string sChart, DateTime dtTo)
        {
            if (this.dtpFrom.Value > dtTo)
                InitialiseVaraibleChart(sChart, dtTo, dtTo, 2);
            else
                InitialiseVaraibleChart(sChart, this.dtpFrom.Value, dtTo, 2);
        }


        /// <summary>
        /// Shows one account for the given period (mode 3).
        /// </summary>
        public void InitialiseVaraibleChart(string sChart, DateTime dtFrom, DateTime dtTo)
        {
            InitialiseVaraibleChart(sChart, dtFrom, dtTo, 3);
        }

        /// <summary>
        /// Common path for the account entry points: preset the filters, then run FormShow with
        /// ReportDisplay set to Yes only around that call.
        /// </summary>
        public void InitialiseVaraibleChart(string sChart, DateTime dtFrom, DateTime dtTo, int iSelect)
        {
            this.ReportDisplay = ReportDisplayEnum.Yes;
            InitialiseSelection(sChart, "", dtFrom, dtTo, iSelect);
            FormShow();
            this.ReportDisplay = ReportDisplayEnum.No;
        }

        /// <summary>
        /// Shows one account and one job in balance mode with the current picker dates.
        /// </summary>
        public void InitialiseVaraibleChartJob(string sChart, string sJob, bool isCode)
        {
            InitialiseVaraibleChartJob(sChart, sJob, isCode, this.dtpFrom.Value, this.dtpTo.Value, 1);
        }


        public void InitialiseVaraibleChartJob(string sChart, string sJob, bool isCode, DateTime dtFrom, DateTime dtTo)
        {
            InitialiseVaraibleChartJob(sChart, sJob, isCode, dtFrom, dtTo, 3);
        }

        /// <summary>
        /// Common path for the account-and-job entry points, using the same ReportDisplay
        /// bracketing as the chart-only path.
        /// </summary>
        public void InitialiseVaraibleChartJob(string sChart, string sJob, bool isCode, DateTime dtFrom, DateTime dtTo, int iSelect)
        {
            this.ReportDisplay = ReportDisplayEnum.Yes;
            InitialiseSelection(sChart, sJob, isCode, dtFrom, dtTo, iSelect);
            FormShow();
            this.ReportDisplay = ReportDisplayEnum.No;
        }

        /// <summary>
        /// Resets dates, document text and date mode, but leaves the account and job filters
        /// untouched. The three InitialiseSelection overloads apply the same mode rules as the
        /// radio click handlers.
        /// </summary>
        private void InitialiseSelection(DateTime dtFrom, DateTime dtTo, int iSelect)
        {
            this.dtpFrom.Value = dtFrom;
            this.dtpTo.Value = dtTo;
            ucCT.Txt = "";

            // Any mode other than 3 or 2 falls into balance mode, where both pickers and both
            // check boxes are disabled.
            switch (iSelect)
            {
                case 3:
                    radBalance.Checked = false;
                    radTill.Checked = false;
                    radPeriod.Checked = true;
                    dtpFrom.Enabled = true;
                    dtpTo.Enabled = true;
                    chkInclude.Enabled = true;
                    chkInclude.Checked = false;
                    chkDocu.Enabled = true;
                    break;
                // As-at mode uses only the Till date. Balance B/F is cleared and disabled because
                // it applies only to a period.
                case 2:
                    radBalance.Checked = false;
                    radTill.Checked = true;
                    radPeriod.Checked = false;
                    dtpFrom.Enabled = false;
                    dtpTo.Enabled = true;
                    chkInclude.Enabled = false;
                    chkInclude.Checked = false;
                    chkDocu.Enabled = true;
                    break;
                default:
                    radBalance.Checked = true;
                    radTill.Checked = false;
                    radPeriod.Checked = false;
                    dtpFrom.Enabled = false;
                    dtpTo.Enabled = false;
                    chkInclude.Enabled = false;
                    chkInclude.Checked = false;
                    chkDocu.Enabled = false;
                    break;
            }
            // Document-date filtering always starts unchecked, whatever mode was chosen.
            chkDocu.Checked = false;
        }

        /// <summary>
        /// An empty sChart resets the account filter to a single "All" item named "All". Otherwise
        /// the filter holds just that account, labelled with its chart description.
        /// </summary>
        private void InitialiseSelection(string sChart, string sDocu, DateTime dtFrom, DateTime dtTo, int iSelect)
        {
            this.dtpFrom.Value = dtFrom;
            this.dtpTo.Value = dtTo;
            ucCT.Txt = sDocu;

            if (sChart != "")
            {
                string strGLAccDesc = JALRABEXUtility.getChartDescription(sChart);
                ListViewItem item1 = new ListViewItem(sChart + " - " + strGLAccDesc);
                item1.Name = sChart;
                List<ListViewItem> items = new List<ListViewItem>();
                items.Add(item1);
                ucmfAccount.DefaultList = items;
            }
            else
            {
                ListViewItem item1 = new ListViewItem("All");
                item1.Name = "All";
                List<ListViewItem> items = new List<ListViewItem>();
                items.Add(item1);
                ucmfAccount.DefaultList = items;
            }

            switch (iSelect)
            {
                case 3:
                    radBalance.Checked = false;
                    radTill.Checked = false;
                    radPeriod.Checked = true;
                    dtpFrom.Enabled = true;
                    dtpTo.Enabled = true;
                    chkInclude.Enabled = true;
                    chkInclude.Checked = false;
                    chkDocu.Enabled = true;
                    break;
                case 2:
                    radBalance.Checked = false;
                    radTill.Checked = true;
                    radPeriod.Checked = false;
                    dtpFrom.Enabled = false;
                    dtpTo.Enabled = true;
                    chkInclude.Enabled = false;
                    chkInclude.Checked = false;
                    chkDocu.Enabled = true;
                    break;
                default:
                    radBalance.Checked = true;
                    radTill.Checked = false;
                    radPeriod.Checked = false;
                    dtpFrom.Enabled = false;
                    dtpTo.Enabled = false;
                    chkInclude.Enabled = false;
                    chkInclude.Checked = false;
                    chkDocu.Enabled = false;
                    break;
            }
            chkDocu.Checked = false;
        }

        /// <summary>
        /// Sets both the account and the job filters to a single item each. The job code has every
        /// single quote removed before it is looked up and used as the item name and label, so a
        /// quoted value such as "'J1'" becomes "J1".
        /// </summary>
        private void InitialiseSelection(string sChart, string sJob, bool isCode, DateTime dtFrom, DateTime dtTo, int iSelect)
        {
            string strGLAccDesc = JALRABEXUtility.getChartDescription(sChart);
            ListViewItem item1 = new ListViewItem(sChart + " - " + strGLAccDesc);
            item1.Name = sChart;
            List<ListViewItem> items = new List<ListViewItem>();
            items.Add(item1);
            ucmfAccount.DefaultList = items;

            this.dtpFrom.Value = dtFrom;
            this.dtpTo.Value = dtTo;
            ucCT.Txt = "";

            string strJobDesc = JALRABEXUtility.getJobDescription(sJob.Replace("'", ""));
            ListViewItem item2 = new ListViewItem(sJob.Replace("'", "") + " - " + strJobDesc);
            item2.Name = sJob.Replace("'", "");
            List<ListViewItem> items2 = new List<ListViewItem>();
            items2.Add(item2);
            ucmfJob.DefaultList = items2;

            switch (iSelect)
            {
                case 3:
                    radBalance.Checked = false;
                    radTill.Checked = false;
                    radPeriod.Checked = true;
                    dtpFrom.Enabled = true;
                    dtpTo.Enabled = true;
                    chkInclude.Enabled = true;
                    chkInclude.Checked = false;
                    chkDocu.Enabled = true;
                    break;
                case 2:
                    radBalance.Checked = false;
                    radTill.Checked = true;
                    radPeriod.Checked = false;
                    dtpFrom.Enabled = false;
                    dtpTo.Enabled = true;
                    chkInclude.Enabled = false;
                    chkInclude.Checked = false;
                    chkDocu.Enabled = true;
                    break;
                default:
                    radBalance.Checked = true;
                    radTill.Checked = false;
                    radPeriod.Checked = false;
                    dtpFrom.Enabled = false;
                    dtpTo.Enabled = false;
                    chkInclude.Enabled = false;
                    chkInclude.Checked = false;
                    chkDocu.Enabled = false;
                    break;
            }
            chkDocu.Checked = false;
        }


        /// <summary>
        /// Balance mode disables both dates and both check boxes, and clears Balance B/F.
        /// </summary>
        private void radBalance_Click(object sender, System.EventArgs e)
        {
            if (radBalance.Checked)
            {
                dtpFrom.Enabled = false;
                dtpTo.Enabled = false;
                chkInclude.Enabled = false;
                chkInclude.Checked = false;
                chkDocu.Enabled = false;
            }
        }

        /// <summary>
        /// As-at mode enables only the Till date and the document-date option.
        /// </summary>
        private void radTill_Click(object sender, System.EventArgs e)
        {
            if (radTill.Checked)
            {
                dtpFrom.Enabled = false;
                dtpTo.Enabled = true;
                chkInclude.Enabled = false;
                chkInclude.Checked = false;
                chkDocu.Enabled = true;
            }
        }

        /// <summary>
        /// Period mode re-enables both dates and both check boxes. It leaves their checked states
        /// as they are.
        /// </summary>
        private void radPeriod_Click(object sender, System.EventArgs e)
        {
            if (radPeriod.Checked)
            {
                dtpFrom.Enabled = true;
                dtpTo.Enabled = true;
                chkInclude.Enabled = true;
                chkDocu.Enabled = true;
            }
        }

        /// <summary>
        /// Captures every filter into fields, runs the ledger query and shows the result. The
        /// captured fields are what ReportPrint later uses, so printing matches the last display
        /// rather than the current controls.
        /// </summary>
        protected override void FormShow()
        {
            this.dtFrom = dtpFrom.Value;
            this.dtTo = dtpTo.Value;
            this.sGLAccount = ucmfAccount.WhereString;
            this.sJob = ucmfJob.WhereString;
            this.isJob = chkShowJob.Checked;
            this.isShowAuditDetail = chkShowAuditDetail.Checked;
            this.isShowZero = chkShowZero.Checked;
            // The value comes from the description combo items -1, 0 or 1. FormInit preselects 0.
            this.iDescType = JALRABEXCombobox.GetSelectedValue(cboDescription);
            this.sSearchDoc = ucCT.Txt;
            this.sSearchRmk = ucCTRemark.Txt;

            // Three cases are handled. With every item checked, no type filter is sent. With
            // nothing checked, "'-'" is sent. Otherwise the checked codes are quoted and joined.
            if (clbType.CheckedItems.Count == clbType.Items.Count) //All
                sDocuType = "";
            else if (clbType.CheckedItems.Count == 0) //None
                sDocuType = "'-'";
            else
            {
                // Joins checked codes in list order. For example, Invoice and Payment checked
                // gives "'IV', 'PV'". Each checked item is cast to JALRABEXListItemString, which
                // is the type of every item FormInit adds.
                sDocuType = "";
                foreach (object item in clbType.CheckedItems)
                {
                    if (sDocuType == "")
                        sDocuType = "'" + ((JALRABEXListItemString)item).Value + "'";
                    else
                        sDocuType = sDocuType + ", '" + ((JALRABEXListItemString)item).Value + "'";
                }
            }


            // Reset before choosing the mode, so balance mode sends false for both flags and as-at
            // mode sends false for Balance B/F.
            isInclude = false;
            isDocu = false;

            // Each branch calls getGeneralLedgerDS with the same argument list. Only iSelect and
            // the two flags differ.
            if (radPeriod.Checked)
            {
                iSelect = 3;
                isInclude = chkInclude.Checked;
                isDocu = chkDocu.Checked;

                dsRpt = CCGL.getGeneralLedgerDS(iSelect, dtFrom, dtTo, out nDebit, out nCredit, out nValue, isDocu, sGLAccount, sJob, sSearchDoc, sSearchRmk, sDocuType, isInclude, isJob, iDescType, isShowAuditDetail, isShowZero);
            }
            else if (radTill.Checked)
            {
                // As-at passes dtFrom as well, even though its picker is disabled in this mode.
                iSelect = 2;
                isDocu = chkDocu.Checked;

                dsRpt = CCGL.getGeneralLedgerDS(iSelect, dtFrom, dtTo, out nDebit, out nCredit, out nValue, isDocu, sGLAccount, sJob, sSearchDoc, sSearchRmk, sDocuType, isInclude, isJob, iDescType, isShowAuditDetail, isShowZero);
            }
            else
            {
                // Any state with neither Period nor As At checked is treated as balance mode.
                iSelect = 1;

                dsRpt = CCGL.getGeneralLedgerDS(iSelect, dtFrom, dtTo, out nDebit, out nCredit, out nValue, isDocu, sGLAccount, sJob, sSearchDoc, sSearchRmk, sDocuType, isInclude, isJob, iDescType, isShowAuditDetail, isShowZero);
            }

            // The form's Name is passed along with the data set to the paging control.
            ucGridPaging1.setDataSet(dsRpt, ((Form)this).Name);
            // All three totals are formatted in the company currency, matching the
            // accounting-currency debit and credit columns.
            txtDebit.Text = JALRABEXUtility.convertAmountToCurrencyFormat(CurrentAccess.sCompanyCurrency, this.nDebit);
            txtCredit.Text = JALRABEXUtility.convertAmountToCurrencyFormat(CurrentAccess.sCompanyCurrency, this.nCredit);
            txtTotal.Text = JALRABEXUtility.convertAmountToCurrencyFormat(CurrentAccess.sCompanyCurrency, this.nValue);
        }

        /// <summary>
        /// With the report-list form, the current control states are packed into a GLFormInfo and
        /// shown in a modal frmRptReports. Otherwise the chosen .rdlc report is printed from the
        /// data and filters captured by the last FormShow.
        /// </summary>
        protected override void ReportPrint()
        {
            if (CurrentAccess.UseReportListForm)
            {
                GLFormInfo obj = this.GetGLFormInfo();

                frmRptReports frm = new frmRptReports();
                frm.ParameterObjectInfo = obj;
                frm.FormName = "GL";
                frm.ShowDialog();
            }
            else
            {
                // iSelect is 0 only before the first FormShow, so at that point there is no data
                // set to print.
                if (iSelect == 0)
                {
                    JALRABEXMessageBox.Show("No Record", this.Text);
                }
                else
                {
                    string strComboCode = JALRABEXCombobox.GetSelectedValueString(cboPrint);
                    string strComboText = JALRABEXCombobox.GetSelectedText(cboPrint);

                    string strReportPath = "";

                    if (strComboCode == "")
                    {
                        JALRABEXMessageBox.Show("Select a report to print", this.Text);
                    }
                    else
                    {
                        // dsRpt is assigned by reference, so the print uses the same data set the
                        // grid was given.
                        DataSet ds = dsRpt;

                        string strSubReportCode = string.Empty;
                        string strReportName = string.Empty;
                        string strReportTitle = string.Empty;

                        string strCurrentParentCode = string.Empty;
                        string strSubReportTitle = string.Empty;


                        string strParentTitle = string.Empty;
                        string strPrintTypeTitle = string.Empty;
                        string strPrintOption = string.Empty;

                        bool isGetOption = false;

                        // When the chosen report has child options, the option dialog reopens
                        // after each print. It is given the previous parent code and option
                        // string, and the loop continues until the dialog is not confirmed, which
                        // returns at once. A report without children leaves isGetOption false and
                        // prints once.
                        do
                        {
                            List<JALRABEXListItemString> objChild = mCCReportList.GetChildList(strComboCode, "GL");

                            ReportInfo objInfo = mCCReportList.GetReportInfo(strComboCode, "GL");
                            // If no report info is found, the print still runs with the empty
                            // titles and path set above.
                            if (objInfo != null)
                            {
                                if (objChild.Count > 0)
                                {
                                    frmRptPrintOption frm = new frmRptPrintOption("GL", objInfo.Code, objInfo.Title, objChild, strCurrentParentCode, strPrintOption);
                                    // Values from the dialog set the sub-report, titles, option
                                    // parameters and path. The path is the bin path, a Reports
                                    // folder, the report name and ".rdlc".
                                    if (frm.ShowDialog() == DialogResult.OK)
                                    {
                                        isGetOption = true;
                                        strCurrentParentCode = frm.ComboCode;
                                        strSubReportCode = frm.SubReportCode;
                                        strReportName = frm.SubReportName;
                                        strSubReportTitle = objInfo.Title + " - " + frm.SubReportTile;
                                        strParentTitle = frm.ReportTitle;
                                        strPrintTypeTitle = frm.TypeTitle;
                                        strPrintOption = frm.ReportOptionParameterString;
                                        strReportPath = CurrentAccess.sBinPath + "\\Reports\\" + strReportName + ".rdlc";
                                    }
                                    else
                                    {
                                        isGetOption = false;
                                        return;
                                    }
                                }
                                else
                                {
                                    // Name is derived from the parent code. For example, a code
                                    // "X" gives sub-report "GL_X01", report "rptGL_X01" and file
                                    // "Reports\rptGL_X01.rdlc".
                                    strSubReportCode = "GL_" + objInfo.Code + "01";
                                    strReportName = "rpt" + strSubReportCode;
                                    strSubReportTitle = objInfo.Title;
                                    strParentTitle = objInfo.ReportTitle;
                                    strPrintTypeTitle = objInfo.TypeTitle;
                                    strReportPath = CurrentAccess.sBinPath + "\\Reports\\" + strReportName + ".rdlc";
                                }
                            }

                            // A filter line is added only when a real selection was made, not for
                            // empty or "'All'", and any quotes are stripped. For example, "'X'"
                            // prints as "X" after the bold ACCOUNT heading.
                            string strAccFilter = "";
                            if (this.sGLAccount != "" && this.sGLAccount != "'All'") strAccFilter = "<b>ACCOUNT : </b>" + this.sGLAccount.Replace("'", "");

                            string strJobFilter = "";
                            if (sJob != "" && this.sJob != "'All'") strJobFilter = "<b>JOB : </b>" + this.sJob.Replace("'", "");

                            // Passes the mode and dates captured by FormShow, not the current
                            // pickers. The title shows the same period the data set was built for.
                            CCGL.PrintReport(strParentTitle, this.iSelect, strPrintTypeTitle, this.dtFrom, this.dtTo, strAccFilter, strJobFilter, strPrintOption, strReportPath, ds, strSubReportTitle, strReportName);
                        }
                        while (isGetOption);
                    }
                }
            }
        }

        /// <summary>
        /// Copies current control states, not the values captured by FormShow. The list-view and
        /// checked-list controls themselves are stored, so the receiver reads their live state.
        /// </summary>
        private GLFormInfo GetGLFormInfo()
        {
            GLFormInfo obj = new GLFormInfo();

            obj.bBalance = this.radBalance.Checked;
            obj.bAsAt = this.radTill.Checked;
            obj.bPeriod = this.radPeriod.Checked;

            obj.bBalanceBF = this.chkInclude.Checked;
            obj.iDescription = JALRABEXCombobox.GetSelectedValue(cboDescription);
            obj.bShowAuditDetail = this.chkShowAuditDetail.Checked;
            obj.bShowZeroAmount = this.chkShowZero.Checked;
            obj.bShowJob = this.chkShowJob.Checked;
            obj.bDocumentDate = this.chkDocu.Checked;

            // Each picker value goes through its string form and is converted back with
            // JALRABEXConvert.ToDateTime.
            obj.dtFrom = JALRABEXConvert.ToDateTime(this.dtpFrom.Value.ToString());
            obj.dtTo = JALRABEXConvert.ToDateTime(this.dtpTo.Value.ToString());

            obj.listviewAccount = this.ucmfAccount.ListViewControl;
            obj.listviewJob = this.ucmfJob.ListViewControl;

            obj.sDocument = this.ucCT.Txt;
            obj.sRemark = this.ucCTRemark.Txt;

            obj.chklistboxDocumentType = this.clbType;
            return obj;
        }
        #endregion

        /// <summary>
        /// Header clicks have a negative row index and are ignored. Only the Document column opens
        /// anything.
        /// </summary>
        private void grdGL_CellDoubleClick(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0)
                return;

            // Uses the hidden Type and Ref columns of the same row to pick the document to open
            // through cUtility.openFormBase.
            if (((DataGridView)sender).Columns[e.ColumnIndex].Name == "GLDocument")
            {
                string strDocuType = ((DataGridView)sender).Rows[e.RowIndex].Cells["GLDocuType"].Value.ToString();
                string strDocuRef = ((DataGridView)sender).Rows[e.RowIndex].Cells["GLDocuRef"].Value.ToString();
                cUtility.openFormBase(strDocuType, strDocuRef, this);
            }
        }

        /// <summary>
        /// The hand cursor appears only over Document cells, the only cells that open something on
        /// double-click.
        /// </summary>
        private void grdGL_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0)
                return;

            if (((DataGridView)sender).Columns[e.ColumnIndex].Name == "GLDocument")
                ((DataGridView)sender).Cursor = System.Windows.Forms.Cursors.Hand;
        }

        /// <summary>
        /// Resets on leaving any cell, so the hand cursor does not persist after leaving a Document
        /// cell.
        /// </summary>
        private void grdGL_CellMouseLeave(object sender, DataGridViewCellEventArgs e)
        {
            ((DataGridView)sender).Cursor = System.Windows.Forms.Cursors.Default;
        }

        /// <summary>
        /// Forwards to the same document opener the grid double-click uses, passing this form as
        /// the third argument.
        /// </summary>
        public void openFormBase(string sType, string sDocu)
        {
            cUtility.openFormBase(sType, sDocu, this);
        }

        /// <summary>
        /// Lets a caller set this form's cursor, for example a wait cursor during paging work.
        /// </summary>
        public void CursorType(Cursor cursor)
        {
            this.Cursor = cursor;
        }

        /// <summary>
        /// A right-click replaces clbType's context menu, first the designer's cms, with a new
        /// strip offering Select All and Unselect All. The strip is rebuilt on every right-click.
        /// </summary>
        private void clbType_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                this.clbType.ContextMenuStrip = new ContextMenuStrip();
                this.clbType.ContextMenuStrip.Items.Add("Select All", null, ehSelect);
                this.clbType.ContextMenuStrip.Items.Add("Unselect All", null, ehUnselect);
            }
        }
        #region "ContextMenu Claim Line"
        /// <summary>
        /// Checks every type. FormShow then sends no type filter at all.
        /// </summary>
        private void Select_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < clbType.Items.Count; i++)
                clbType.SetItemChecked(i, true);
        }

        /// <summary>
        /// Unchecks every type. FormShow then sends "'-'" as the type filter.
        /// </summary>
        private void Unselect_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < clbType.Items.Count; i++)
                clbType.SetItemChecked(i, false);
        }
        #endregion


    }
}
