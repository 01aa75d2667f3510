/*
 * Report-base form for GST analysis, where the user picks a GST period read from jalrabexGstPeriod
 * and can limit output to records that may have issues. LoadDataSet splits the chosen period into
 * start and end dates, then fetches the analysis dataset and an info table from CCGSTAnalysis.
 * FormShow shows the result in a frmRptGSTAnalysis_Preview MDI child, reusing one with the same
 * title. ReportPrint reloads the data and sends it to CCGSTAnalysis.PrintReport. A
 * GSTAnalysisFormInfo assigned before load preselects the period and checkbox.
 */
using System;
using System.Windows.Forms;
using JALRABEX.Utility;
using System.Xml;
using System.Data;
using JALRABEX.WinApp.CommonClass;

namespace JALRABEX.WinApp.frmRpt
{
    public partial class frmRptGSTAnalysis_New : JALRABEXReportBase
    {
        /// <summary>
        /// Also forwards the name to ucStyleOption so the style control knows which report it
        /// serves.
        /// </summary>
        public string l_ReportName
        {
            get { return mReportName; }
            set
            {
                mReportName = value;
                ucStyleOption.ReportName = value;
            }
        }

        public GSTAnalysisFormInfo GSTAnalysisFormInfo
        {
            get
            {
                return mGSTAnalysisFormInfo;
            }
            // Read once by BindGSTAnalysisFormInfoToControl during Form_Load, so assign it before
            // the form loads.
            set
            {
                mGSTAnalysisFormInfo = value;
            }
        }
        //report format setting
        public string l_ReportCode = string.Empty;
        private string mReportName = string.Empty;
        public string l_FormTitle = string.Empty;
        public string l_ReportTitle = string.Empty;
        public string l_TypeTitle = string.Empty;
        public string l_ReportOptionParameter = string.Empty;

        DataSet dsRpt;
        string sDate;
        DateTime dtFrom;
        DateTime dtTo;
        string sFormat;
        string sLFormat;
        /// <summary>
        /// 0 until LoadDataSet succeeds, then 1; FormInit and FormNew set it back to 0.
        /// </summary>
        int iSelect;
        XmlDocument mXmlDocument;
        DataTable dtInfo;
        GSTAnalysisFormInfo mGSTAnalysisFormInfo;
        

        public frmRptGSTAnalysis_New()
        {
            Size = new System.Drawing.Size(446, 707);
            HideRefresh();
            InitializeComponent();
        }

        private void Form_Load(object sender, EventArgs e)
        {
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            FormInit();
            BindGSTAnalysisFormInfoToControl();
            this.Cursor = System.Windows.Forms.Cursors.Default;
        }

        private void FormInit()
        {
            iSelect = 0;
            LoadcboRange();
            // Company-currency number format, later passed to GetGstAnalysisInfoTable.
            sFormat = JALRABEXUtility.getDecimalFormat(CurrentAccess.sCompanyCurrency, true);
            sLFormat = JALRABEXUtility.getDecimalFormat(CurrentAccess.sCompanyGstCurrency, true);
            //Xml
            mXmlDocument = new XmlDocument();
            XmlReaderSettings readerSettings = new XmlReaderSettings();
            readerSettings.IgnoreComments = true;
            XmlReader reader = XmlReader.Create(JALRABEX.Utility.CurrentAccess.sBinPath + @"\XML\ReportList.xml", readerSettings);
            mXmlDocument.Load(reader);
        }

        private void FormNew()
        {
            iSelect = 0;
        }

        protected override void FormShow()
        {
            if (LoadDataSet())
                OpenPreview();
        }

        private bool LoadDataSet()
        {
            // Index 0 is the placeholder added by LoadcboRange, so no real period has been chosen.
            if (cboRange.SelectedIndex == 0)
            {
                JALRABEXMessageBox.Show("Please select a period.", "GST Analysis");
                return false;
            }
            sDate = cboRange.Text;
            // The text is read as "X-Y", with X becoming dtFrom and Y becoming dtTo. Text without
            // a '-' leaves one element, so sPeriod[1] throws, and any extra '-' inside the dates
            // shifts the pieces.
            string[] sPeriod = sDate.Split('-');
            dtFrom = JALRABEXConvert.ToDateTime(sPeriod[0]);
            dtTo = JALRABEXConvert.ToDateTime(sPeriod[1]);

            dsRpt = CCGSTAnalysis.getGstAnalysisDS(sDate, dtFrom, dtTo, chkHide.Checked);
            // A null dataset is reported as missing tax chart-of-account setup, not as an empty
            // period.
            if (dsRpt == null)
            {
                JALRABEXMessageBox.Show("There is no chart of account being set for tax.", "GST Analysis");
                return false;
            }
            else
            {
                iSelect = 1;
                // Must follow the assignments above, because the info table is built from dtFrom,
                // dtTo and sDate.
                getAnalysisInfo();
                return true;
            }
        }

        private void OpenPreview()
        {
            bool found = false;
            // MdiParent must be set; every open preview with this type and title gets the new data
            // and is activated.
            foreach (Form r in MdiParent.MdiChildren)
            {
                if (r.GetType() == typeof(frmRptGSTAnalysis_Preview) && r.Text == this.Text)
                {
                    ((frmRptGSTAnalysis_Preview)r).PreviewDataSet = dsRpt;
                    ((frmRptGSTAnalysis_Preview)r).PreviewDataTable = dtInfo;
                    ((frmRptGSTAnalysis_Preview)r).RefreshPreview();
                    r.Activate();
                    found = true;
                }
            }

            if (!found)
            {
                frmRptGSTAnalysis_Preview frmrpt = new frmRptGSTAnalysis_Preview(dsRpt, dtInfo);
                frmrpt.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
                frmrpt.Text = this.Text;
                frmrpt.MdiParent = MdiParent;
                frmrpt.Location = new System.Drawing.Point(Location.X + Width, Location.Y);
                frmrpt.Show();
            }
        }

        protected override void ReportPrint()
        {
            l_ReportOptionParameter = ucStyleOption.ReportOptionParameterString;
            if (l_ReportOptionParameter == null) l_ReportOptionParameter = string.Empty;

            // Reloads from the current selection so printing works without a preview first; a
            // failed load has already shown its message.
            if (!LoadDataSet()) return;

            if (iSelect == 0)
            {
                JALRABEXMessageBox.Show("No Record", this.Text);
            }
            else
            {
                CCGSTAnalysis.PrintReport(l_ReportTitle, l_TypeTitle, sDate, l_ReportOptionParameter, l_FormTitle, l_ReportName, dsRpt);
            }
        }

        private void LoadcboRange()
        {
            cboRange.Items.Clear();
            cboRange.Items.Add("---Select a period---");
            // Single quotes are doubled before the code goes into the SQL literal, and a null code
            // becomes an empty string.
            string companyCode = (CurrentAccess.sCompanyCode ?? string.Empty).Replace("'", "''");
            string sql = "SELECT sF5Date FROM jalrabexGstPeriod WHERE sCompanyCode = '" + companyCode + "' ORDER BY sF5Date DESC";
            DataSet ds = JALRABEXUtility.getDataSet(sql, false);
            // Periods follow the placeholder in descending sF5Date order.
            foreach (DataRow drRpt in ds.Tables[0].Rows) cboRange.Items.Add(drRpt["sF5Date"].ToString());
            cboRange.SelectedIndex = 0;
        }

        private void getAnalysisInfo()
        {
            dtInfo = CCGSTAnalysis.GetGstAnalysisInfoTable(dtFrom, dtTo, sDate, sFormat);
        }

        private void BindGSTAnalysisFormInfoToControl()
        {
            if (mGSTAnalysisFormInfo != null)
            {
                // Runs after FormInit, so the range items exist for the saved text to match.
                cboRange.Text = mGSTAnalysisFormInfo.cboRangeValue;
                chkHide.Checked = mGSTAnalysisFormInfo.chkHideValue;
            }
        }

    }

    public class GSTAnalysisFormInfo
    {
        public string cboRangeValue { get; set; }
        public bool chkHideValue { get; set; }
    }
}
