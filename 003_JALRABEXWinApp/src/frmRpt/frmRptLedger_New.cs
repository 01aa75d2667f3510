/*
 * Runs a debtor or creditor ledger report for a date range and a business-partner filter.
 * Form_Load sets defaults, then overwrites them with any LedgerFormInfo assigned before the form
 * loads. LoadDataSet reads the controls into fields, fetches the dataset through
 * CCLedger.getLedgerDS and builds the preview column list. FormShow then shows that data in an MDI
 * preview window, while ReportPrint reloads the data and passes it with an .rdlc path to
 * CCLedger.PrintReport.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;

using JALRABEX.Utility;
using JALRABEX.Utility.ReportControls;

namespace JALRABEX.WinApp.frmRpt
{
    public partial class frmRptLedger_New : JALRABEXReportBase
    {
        DataSet dsRpt;
        DateTime dtFrom;
        DateTime dtTo;
        bool bDebtor;
        /// <summary>
        /// FormInit resets this to 0 and each LoadDataSet call sets it to 1.
        /// </summary>
        int iSelect = 0;
        List<CommonColumnInfo> mCommonColumnInfoList;
        /// <summary>
        /// This table is passed by ref to the browse dialog and then stored in the list view's Tag.
        /// </summary>
        DataTable mBPTable = new DataTable("BP");      
        string sBP = string.Empty;
        string mReportName = string.Empty;

        public LedgerFormInfo LedgerFormInfo { get { return mLedgerFormInfo; } set { mLedgerFormInfo = value; } }
        /// <summary>
        /// The setter also pushes the name into ucStyleOption, so the style options follow the
        /// chosen report.
        /// </summary>
        public string l_ReportName { get { return mReportName; } set { mReportName = value; ucStyleOption.ReportName = value; } }

        public string l_ReportCode = string.Empty;
        public string l_ReportTitle = string.Empty;
        public string l_ReportOptionParameter = string.Empty;

        public frmRptLedger_New()
        {
            Size = new Size(446, 707);
            HideRefresh();
            InitializeComponent();
        }

        private void Form_Load(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;

            FormInit();
            // The order matters: defaults are set first so that saved form info, when present,
            // overrides them.
            BindLedgerFormInfoToControl();

            this.Cursor = Cursors.Default;
        }

        private void FormInit()
        {           
            dtpFrom.Value = JALRABEXDate.MonthStart(DateTime.Now);
            dtpTo.Value = JALRABEXDate.Now();
            radDebtor.Checked = true;
            iSelect = 0;
            sBP = string.Empty;

            CommonUtility.InitializeListView(lstViewBP);

            // The list starts with one item named All; BindLedgerFormInfoToControl clears it when
            // saved info supplies its own items.
            ListViewItem item = new ListViewItem("All");
            item.Name = "All";
            lstViewBP.Items.Add(item);
        }

        protected override void FormShow()
        {
            LoadDataSet();
            OpenPreview();
        }

        private void LoadDataSet()
        {
            iSelect = 1;

            dtFrom = dtpFrom.Value;
            dtTo = dtpTo.Value;
            bDebtor = radDebtor.Checked;
            sBP = CommonUtility.GetFilterString(lstViewBP);

            dsRpt = JALRABEX.WinApp.CommonClass.CCLedger.getLedgerDS(dtFrom, dtTo, bDebtor, sBP);

            mCommonColumnInfoList = new List<CommonColumnInfo>();

            // The first table must contain all six named columns, because the Columns indexer
            // returns null for a missing name and SetOrdinal would then throw.
            if (dsRpt.Tables.Count > 0)
            {
                DataTable dtRpt = dsRpt.Tables[0];

                // Each column is moved to a fixed index from 0 to 5 in turn, so the preview shows
                // post date, document date, document, partner, debit and credit. Widths are
                // strings, and the document column uses Fill.
                dtRpt.Columns["dtPostDate"].SetOrdinal(0); mCommonColumnInfoList.Add(new CommonColumnInfo("dtPostDate", "Post Date", "70", "dd/MM/yyyy"));
                dtRpt.Columns["dtDocuDate"].SetOrdinal(1); mCommonColumnInfoList.Add(new CommonColumnInfo("dtDocuDate", "Document Date", "70", "dd/MM/yyyy"));
                dtRpt.Columns["sDocuNum"].SetOrdinal(2); mCommonColumnInfoList.Add(new CommonColumnInfo("sDocuNum", "Document", "Fill", ""));
                dtRpt.Columns["sBPName"].SetOrdinal(3); mCommonColumnInfoList.Add(new CommonColumnInfo("sBPName", "Business Partner", "200", ""));
                // Debit and Credit use a decimal format derived from the company currency.
                dtRpt.Columns["nDebit"].SetOrdinal(4); mCommonColumnInfoList.Add(new CommonColumnInfo("nDebit", "Debit", "100", JALRABEXUtility.getDecimalFormat(CurrentAccess.sCompanyCurrency, true)));
                dtRpt.Columns["nCredit"].SetOrdinal(5); mCommonColumnInfoList.Add(new CommonColumnInfo("nCredit", "Credit", "100", JALRABEXUtility.getDecimalFormat(CurrentAccess.sCompanyCurrency, true)));
            }
        }

        private void OpenPreview()
        {
            if (dsRpt.Tables.Count > 0)
            {
                bool blnPreviewExists = false;

                // This needs a non-null MdiParent. Every open preview of the same type and title
                // is refreshed, so a report's window is reused rather than duplicated.
                foreach (Form frm in this.MdiParent.MdiChildren)
                {
                    if (frm.GetType() == typeof(frmCommonPreview) && frm.Text == this.Text)
                    {
                        ((frmCommonPreview)frm).PreviewDataTable = dsRpt.Tables[0];
                        ((frmCommonPreview)frm).RefreshPreview();
                        frm.Activate();
                        blnPreviewExists = true;
                    }
                }

                if (!blnPreviewExists)
                {
                    frmCommonPreview mCommonPreview = new frmCommonPreview(dsRpt.Tables[0], mCommonColumnInfoList, "DCLedger");
                    mCommonPreview.Text = this.Text;
                    mCommonPreview.MdiParent = this.MdiParent;
                    // The new preview opens just to the right of this form; a form at (100, 50)
                    // with width 446 puts it at (546, 50).
                    mCommonPreview.Location = new Point(this.Location.X + this.Width, this.Location.Y);
                    mCommonPreview.Show();
                }
            }
        }

        protected override void ReportPrint()
        {
            this.Cursor = Cursors.WaitCursor;

            l_ReportOptionParameter = ucStyleOption.ReportOptionParameterString;
            // A null option string from the style control becomes empty before it is passed on.
            if (l_ReportOptionParameter == null) l_ReportOptionParameter = string.Empty;

            LoadDataSet();
            if (iSelect == 0)
            {
                this.Cursor = Cursors.Default;
                JALRABEXMessageBox.Show("No Record", this.Text);
                return;
            }

            // For a report name of Ledger this gives sBinPath followed by \Reports\Ledger.rdlc.
            string l_ReportDefination = CurrentAccess.sBinPath + @"\Reports\" + l_ReportName + ".rdlc";
            JALRABEX.WinApp.CommonClass.CCLedger.PrintReport(bDebtor, dtTo, l_ReportOptionParameter, l_ReportDefination, dsRpt, l_ReportTitle, l_ReportName, sBP);            
        }

        private void btnBBP_Click(object sender, EventArgs e)
        {
            CommonUtility.ShowCommonBrowse(lstViewBP, "BP", ref mBPTable);
            lstViewBP.Tag = mBPTable;

        }

        #region Form Info

        LedgerFormInfo mLedgerFormInfo = null;

        private void BindLedgerFormInfoToControl()
        {
            if (mLedgerFormInfo != null)
            {
                dtpFrom.Value = mLedgerFormInfo.dtpFromValue;
                dtpTo.Value = mLedgerFormInfo.dtpToValue;
                radDebtor.Checked = mLedgerFormInfo.radDebtorValue;
                radCreditor.Checked = mLedgerFormInfo.radCreditorValue;

                lstViewBP.Items.Clear();
                // A ListViewItem cannot belong to two list views at once, so each saved item is
                // cloned, and the Name returned by Add is then set to the source item's Name.
                foreach (ListViewItem item in mLedgerFormInfo.lstViewBPValue.Items) lstViewBP.Items.Add((ListViewItem)item.Clone()).Name = item.Name;
            }
        }

        #endregion Form Info
    }

    /// <summary>
    /// Holds saved filter values for the ledger form. lstViewBPValue must be non-null whenever an
    /// instance is bound, because its Items are enumerated.
    /// </summary>
    public class LedgerFormInfo
    {
        public DateTime dtpFromValue { get; set; }
        public DateTime dtpToValue { get; set; }
        public bool radDebtorValue { get; set; }
        public bool radCreditorValue { get; set; }
        public ListView lstViewBPValue { get; set; }

        public LedgerFormInfo()
        {
        }
    }
}
