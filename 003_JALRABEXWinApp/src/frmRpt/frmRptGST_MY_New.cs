/*
 * Lets the user pick a GST period by month and year, loads that period's GST detail rows and shows
 * them in a preview window or sends them to print. Form_Load fills the report list and period
 * pickers from an XML file and the stored GST lock date. Any period passed in through GSTFormInfo
 * then replaces those defaults. LoadDataSet turns the combo choices into dtFrom/dtTo, decides
 * whether the lock button may be used, and splits the fetched rows into current and previous
 * tables. Those tables feed OpenPreview. Locking writes dtTo as the company's new GST lock date.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using JALRABEX.WinApp.CommonClass;
using JALRABEX.Utility;
using JALRABEX.WinApp.frmRpt;

namespace JALRABEX.WinApp.frmRpt
{
    public partial class frmRptGST_MY_New : JALRABEXReportBase
    {
        /// <summary>
        /// First day of the chosen From month, set by FormInit and again on each LoadDataSet.
        /// </summary>
        private DateTime dtFrom;
        /// <summary>
        /// In FormInit this holds the first day of the To month. After LoadDataSet it holds that
        /// month's last day, and it is the value btnCommit stores.
        /// </summary>
        private DateTime dtTo;
        /// <summary>
        /// 1 after LoadDataSet has built a valid period, 0 otherwise. FormShow and ReportPrint
        /// check it before going on.
        /// </summary>
        private int iSelect;
        public string l_ReportCode = string.Empty;
        private string mReportName = string.Empty;
        public string l_FormTitle = string.Empty;
        public string l_ReportTitle = string.Empty;
        public string l_TypeTitle = string.Empty;
        
        private XmlDocument mXmlDocument;
        
        /// <summary>
        /// Rows of the period's GST detail whose isCurrent column is 1, rebuilt on every
        /// LoadDataSet.
        /// </summary>
        DataTable dtCurrent;
        /// <summary>
        /// Rows with isCurrent 0, passed to the preview beside dtCurrent.
        /// </summary>
        DataTable dtPrevious;

        private GSTFormInfo mGSTFormInfo;

        public GSTFormInfo GSTFormInfo
        {
            get { return mGSTFormInfo; }
            set { mGSTFormInfo = value; }
        }
        
        public string l_ReportName { 
            get 
            { 
                return mReportName; 
            } 
            // Also passes the name to the style option control, so its saved options follow the
            // chosen report.
            set {
                mReportName = value;
                ucStyleOption.ReportName = value;
            }
        }

        public string l_ReportOptionParameter = string.Empty;

        public frmRptGST_MY_New()
        {
            this.Size = new Size(505, 707);
            HideRefresh();
            InitializeComponent();
        }

        private void Form_Load(object sender, EventArgs e)
        {
            // Runs FormInit before BindGSTFormInfoToControl, so any period supplied through
            // GSTFormInfo replaces the lock-based default.
            this.Cursor = Cursors.WaitCursor;            
            FormInit();
            BindGSTFormInfoToControl();
            this.Cursor = Cursors.Default;
        }

        private void FormInit()
        {
            cboPrint.Items.Add(new JALRABEXListItemString("", "[Select your report here]"));
            mXmlDocument = new XmlDocument();
            XmlReaderSettings mXmlSetting = new XmlReaderSettings();
            mXmlSetting.IgnoreComments = true;
            // Reads ReportList.xml under the XML folder of the bin path, with comments skipped.
            XmlReader mXMLFile = XmlReader.Create(CurrentAccess.sBinPath + "\\XML\\ReportList.xml", mXmlSetting);
            mXmlDocument.Load(mXMLFile);
            // Uses the document's second top-level node as the list root. Each entry under it
            // needs IsApply and Type attributes, or reading .Value throws.
            foreach (XmlNode xNode in mXmlDocument.ChildNodes[1].ChildNodes)
            {
                if (xNode.NodeType != XmlNodeType.Comment)
                {
                    // Only entries with IsApply "1" and Type "GSTM" are offered. The blank-code
                    // item added first acts as the "[Select your report here]" choice.
                    if (xNode.Attributes["IsApply"].Value.ToString() == "1" && xNode.Attributes["Type"].Value == "GSTM")
                    {
                        String sCode = xNode.Attributes["Code"].Value.ToString();
                        cboPrint.Items.Add(new JALRABEXListItemString(sCode, xNode.Attributes["Title"].Value.ToString()));
                    }
                }
            }
            cboPrint.refreshDropDownWidth();


            //LOCK GST DATE
            dtpLock.Value = JALRABEXUtility.GetGstLockDate(CurrentAccess.sCompanyCode);

            // Non-admins never see the lock button. For everyone it starts disabled, and only
            // LoadDataSet can enable it.
            if (!CurrentAccess.isGstAdmin) btnCommit.Visible = false;
            btnCommit.Enabled = false;
            btnAnalysis.Enabled = false;
            btnRecommit.Enabled = false;

            DateTime ld = JALRABEXUtility.GetGstLockDate(CurrentAccess.sCompanyCode);
            // Truncates the lock date to the first of its month, so the default period moves in
            // whole months.
            ld = new DateTime(ld.Year, ld.Month, 1);
            List<JALRABEXListItem> months = new List<JALRABEXListItem>();
            months.Add(new JALRABEXListItem(1, "Jan"));
            months.Add(new JALRABEXListItem(2, "Feb"));
            months.Add(new JALRABEXListItem(3, "Mar"));
            months.Add(new JALRABEXListItem(4, "Apr"));
            months.Add(new JALRABEXListItem(5, "May"));
            months.Add(new JALRABEXListItem(6, "Jun"));
            months.Add(new JALRABEXListItem(7, "Jul"));
            months.Add(new JALRABEXListItem(8, "Aug"));
            months.Add(new JALRABEXListItem(9, "Sep"));
            months.Add(new JALRABEXListItem(10, "Oct"));
            months.Add(new JALRABEXListItem(11, "Nov"));
            months.Add(new JALRABEXListItem(12, "Dec"));

            List<JALRABEXListItem> years = new List<JALRABEXListItem>();
            if (ld == new DateTime(1900, 1, 1))
            {
                int cunrl_yr = DateTime.Now.Year;
                for (int i = (cunrl_yr - 5); i < (cunrl_yr + 2); i++)
                    years.Add(new JALRABEXListItem(i, i.ToString()));
            }
            else
            {
                // The year list is built around the year of the month after the lock. For year Y
                // it holds Y-5 through Y+1, seven entries.
                int cunrl_yr = ld.AddMonths(1).Year;
                for (int i = (cunrl_yr - 5); i < (cunrl_yr + 2); i++)
                    years.Add(new JALRABEXListItem(i, i.ToString()));
            }

            cboFromMonth.Items.AddRange(months.ToArray());
            cboToMonth.Items.AddRange(months.ToArray());       
     
            cboFromYear.Items.AddRange(years.ToArray());
            cboToYear.Items.AddRange(years.ToArray());


            if (ld == new DateTime(1900, 1, 1))
            {
                dtFrom = ld.AddMonths(-3);
                dtTo = ld.AddMonths(-1);
            }
            else
            {
                // With a lock in March, the default From is April and the default To is June of
                // the same year: the quarter right after the lock.
                dtFrom = ld.AddMonths(1);
                dtTo = ld.AddMonths(3);
            }

            cboFromMonth.SetSelectedValue(dtFrom.Month);
            cboToMonth.SetSelectedValue(dtTo.Month);

            cboFromYear.SetSelectedValue(dtFrom.Year);
            cboToYear.SetSelectedValue(dtTo.Year);

            iSelect = 0;

            // Selects the placeholder item, so no report is chosen at start.
            cboPrint.SetSelectedValue("");
        }

        private void FormNew()
        {
            btnCommit.Enabled = false;
            btnAnalysis.Enabled = false;
            btnRecommit.Enabled = false;
            iSelect = 0;
        }

        protected override void FormShow()
        {    
            LoadDataSet();
            // Opens the preview only if LoadDataSet could build the period.
            if (iSelect == 0) return;
            OpenPreview();
        }

        private void LoadDataSet()
        {
            try
            {
                iSelect = 1;

                // If a month or year is not selected, or the values make no valid date, this
                // throws. The catch then reports it and leaves iSelect at 0.
                dtFrom = new DateTime(cboFromYear.GetSelectedValue(), cboFromMonth.GetSelectedValue(), 1);
                dtTo = new DateTime(cboToYear.GetSelectedValue(), cboToMonth.GetSelectedValue(), 1);
                dtTo = dtTo.MonthEnd();               

            }
            catch 
            {
                JALRABEXMessageBox.Show("Invalid Period. Please make sure that you have selecet both the month and year for the period.", "GST Report");
                iSelect = 0;
                return;
            }            

           
            

            DateTime gstLock = dtpLock.Value;
            // When the lock date is 1 Jan 1900, the period only needs To after From, with both
            // before now.
            if (gstLock == new DateTime(1900, 1, 1))
            {
                if (dtTo > dtFrom && dtFrom < JALRABEXDate.Now() && dtTo < JALRABEXDate.Now()) btnCommit.Enabled = true;
                else btnCommit.Enabled = false;
            }
            else
            {
                // Otherwise the period must start exactly the day after the lock. For example,
                // with a lock on the last day of March, From must be 1 April, and To must also be
                // past before the button is enabled.
                if (dtFrom > gstLock && dtTo > gstLock &&
                    dtTo > dtFrom && gstLock.AddDays(1) == dtFrom && (dtFrom < JALRABEXDate.Now()) && (dtTo < JALRABEXDate.Now())) btnCommit.Enabled = true;
                else btnCommit.Enabled = false;
            }

            // Fetches both current and previous rows in one call, then splits them with two
            // filtered views over the same table.
            DataTable dtGstAll = CCGST.getGstDetailDT(dtFrom, dtTo);

            DataView dView_current = new DataView(dtGstAll);
            dView_current.RowFilter = "isCurrent = 1";
            dtCurrent = dView_current.ToTable();

            DataView dView_previous = new DataView(dtGstAll);
            dView_previous.RowFilter = "isCurrent = 0";
            dtPrevious = dView_previous.ToTable();
        }

        private void OpenPreview()
        {
            bool opened = false;
            // Needs this form to be an MDI child, since MdiParent is read without a null check. A
            // preview already open under the same title is refilled and brought forward instead of
            // opening a second one.
            foreach (Form f in MdiParent.MdiChildren)
            {
                if (f.GetType() == typeof(frmRptGST_Preview) && f.Text == this.Text)
                {
                    ((frmRptGST_Preview)f).CurrentPreviewTable = dtCurrent;
                    ((frmRptGST_Preview)f).PreviousPreviewTable = dtPrevious;
                    ((frmRptGST_Preview)f).GSTInfo = new GSTInformation();
                    ((frmRptGST_Preview)f).RefreshPreview();
                    f.Activate();
                    opened = true;
                }
            }

            if (!opened)
            {
                frmRptGST_Preview f = new frmRptGST_Preview(dtCurrent, dtPrevious);
                f.StartPosition = FormStartPosition.Manual;
                f.Text = this.Text;
                f.MdiParent = this.MdiParent;
                f.GSTInfo = new GSTInformation();
                // A new preview opens just to the right of this form, at the same top edge.
                f.Location = new Point(this.Location.X + this.Width, this.Location.Y);
                f.Show();
            }
        }
        
        protected override void ReportPrint()
        {
            l_ReportOptionParameter = ucStyleOption.ReportOptionParameterString;
            // A null option string becomes empty before it goes to CCGST.PrintReport.
            if (l_ReportOptionParameter == null) l_ReportOptionParameter = string.Empty;
            // Reloads from the combos so the printout uses the period shown now, not the one from
            // the last preview.
            LoadDataSet();
            if (iSelect == 0)
            {
                JALRABEXMessageBox.Show("No Record", this.Text);
                return;
            }
            CCGST.PrintReport(l_ReportOptionParameter, l_ReportCode, l_ReportName, l_FormTitle, l_ReportTitle, l_TypeTitle, dtFrom, dtTo);
        }

        private void btnCommit_Click(object sender, EventArgs e)
        {
            if (!JALRABEXMessageBox.MsgboxYesNo("Please note that this process is irreversible.\nConfirm Lock?", "GST Data Commit")) return;
            // Doubles any single quote so the company code fits inside the quoted SQL literal
            // built below.
            string companyCode = (CurrentAccess.sCompanyCode ?? string.Empty).Replace("'", "''");
            // Deletes the company's existing lock row before inserting, so the new date replaces
            // any earlier lock instead of sitting beside it.
            JALRABEXUtility.executeSqlQuery("DELETE FROM jalrabexGstLock WHERE sCompanyCode = '" + companyCode + "'");
            // Stores dtTo, the month-end from the last LoadDataSet, in yyyy-MM-dd form.
            JALRABEXUtility.executeSqlQuery("INSERT INTO jalrabexGstLock (sCompanyCode, dtGstDate) VALUES ('" + companyCode + "', '" + dtTo.ToString("yyyy-MM-dd") + "')");
            // Reads the lock date back from storage so the picker shows what was actually saved.
            dtpLock.Value = JALRABEXUtility.GetGstLockDate(CurrentAccess.sCompanyCode);
        }

        private void btnRecommit_Click(object sender, EventArgs e)
        {

        }

        private void btnAnalysis_Click(object sender, EventArgs e)
        {

        }

        private void BindGSTFormInfoToControl()
        {
            // Runs only when the caller set GSTFormInfo before the form loaded. Only the month and
            // year of each date are used.
            if (mGSTFormInfo != null)
            {
                cboFromMonth.SetSelectedValue(mGSTFormInfo.dtpFromValue.Month);
                cboToMonth.SetSelectedValue(mGSTFormInfo.dtpToValue.Month);
                cboFromYear.SetSelectedValue(mGSTFormInfo.dtpFromValue.Year);
                cboToYear.SetSelectedValue(mGSTFormInfo.dtpToValue.Year); 
            }
        }
    }
}
