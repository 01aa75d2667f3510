/*
 * Gathers the options for a balance sheet report and passes them to a preview window or to
 * printing: a target date, year-end closing and unrealised exchange flags, hiding zero amounts, a
 * chart group selection and a display style. Form_Load fills the combo boxes and then overlays any
 * saved BSFormInfo values. FormShow calls LoadDataSet, which copies the control values into fields
 * and fetches the balance sheet table, and then sends that table to a preview. ReportPrint reloads
 * the data the same way and passes the same fields, plus the style options, to the print routine.
 */
using System;
using System.Data;
using System.Xml;
using System.Windows.Forms;
using JALRABEX.Utility;
using JALRABEX.BusinessLayer;
using JALRABEX.WinApp.CommonClass;

namespace JALRABEX.WinApp.frmRpt
{
    /// <summary>
    /// Holds a range selection and a from/to date pair.
    /// </summary>
    public class GSTFormInfo
    {
        public string cboRangeValue { get; set; }
        public DateTime dtpFromValue { get; set; }
        public DateTime dtpToValue { get; set; }

    }
    public partial class frmRptBS_New : JALRABEXReportBase
    {

        #region Declaration

        /// <summary>
        /// Decimal format for the company currency, worked out once when the form is constructed.
        /// </summary>
        private string sFormat = JALRABEXUtility.getDecimalFormat(CurrentAccess.sCompanyCurrency, true);
        /// <summary>
        /// The fields below are set together by LoadDataSet, so the preview and the printout use
        /// the values the table was fetched with.
        /// </summary>
        private System.Data.DataTable dtBS;
        private DateTime dtTo;
        private bool bExcludeUnrealise;
        private bool bIncludeClosing;
        /// <summary>
        /// Set to 0 by FormInit and to 1 by LoadDataSet; ReportPrint shows "No Record" while it is
        /// 0.
        /// </summary>
        private int iSelect;

        public string l_ReportCode = string.Empty;
        private string mReportName = string.Empty;
        /// <summary>
        /// The setter also copies the name to the style option control, so the two always match.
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

        public string l_FormTitle = string.Empty;
        public string l_ReportTitle = string.Empty;
        public string l_TypeTitle = string.Empty;
        public string l_ReportOptionParameter = string.Empty;

        XmlDocument mXmlDocument;

        /// <summary>
        /// Assign before the form loads; BindBSFormInfoToControl copies its values into the
        /// controls, and null keeps the defaults.
        /// </summary>
        public BSFormInfo BSFormInfo
        {
            get { return mBSFormInfo; }
            set { mBSFormInfo = value; }
        }

        BSFormInfo mBSFormInfo = null;

        #endregion Declaration

        #region Initialisation

        public frmRptBS_New()
        {
            // The size is set before InitializeComponent, which then sets ClientSize separately.
            this.Size = new System.Drawing.Size(446, 707);
            HideRefresh();
            InitializeComponent();
        }

        private void Form_Load(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            // FormInit sets the defaults first, so any saved BSFormInfo values applied next
            // replace them.
            FormInit();
            BindBSFormInfoToControl();
            this.Cursor = Cursors.Default;

        }

        private void FormInit()
        {
            #region bind data into combobox in the form load
            mXmlDocument = new XmlDocument();
            // The placeholder has an empty code, so SetSelectedValue(cboPrint, "") below selects
            // it.
            cboPrint.Items.Add(new JALRABEXListItemString(string.Empty, "[Select your report here]"));
            XmlReaderSettings settings = new XmlReaderSettings();
            settings.IgnoreComments = true;
            // Reads XML\ReportList.xml under the application bin path; ChildNodes[1] assumes the
            // root element comes right after an XML declaration.
            XmlReader reader = XmlReader.Create(CurrentAccess.sBinPath + @"\XML\ReportList.xml", settings);
            mXmlDocument.Load(reader);
            foreach (XmlNode node in mXmlDocument.ChildNodes[1].ChildNodes)
            {
                // Each entry needs IsApply, Type, Code and Title attributes, or reading them
                // throws; only entries with IsApply "1" and Type "BS" are listed.
                if (node.NodeType != XmlNodeType.Comment && node.Attributes["IsApply"].Value.ToString() == "1" && node.Attributes["Type"].Value == "BS")
                {
                    string sCode = node.Attributes["Code"].Value.ToString();
                    cboPrint.Items.Add(new JALRABEXListItemString(sCode,
                    node.Attributes["Title"].Value.ToString()));
                }
            }

            // The numbers 0 to 2 are the values that ReportPrint passes on as the display style.
            cboDisplay.Items.Add(new JALRABEXListItem(0, "Description Only"));
            cboDisplay.Items.Add(new JALRABEXListItem(1, "Description (Code)"));
            cboDisplay.Items.Add(new JALRABEXListItem(2, "Code - Description"));
            #endregion bind data into combobox in the form load

            // The date defaults to the month end of the current date.
            dtpTo.Value = JALRABEXDate.MonthEnd(DateTime.Now);
            ucMLSelection1.initialise();
            iSelect = 0;
            JALRABEXCombobox.SetSelectedValue(cboPrint, "");
            JALRABEXCombobox.SetSelectedValue(cboDisplay, 0);
        }

        /// <summary>
        /// Fetches fresh data from the current control values before showing the preview.
        /// </summary>
        protected override void FormShow()
        {
            LoadDataSet();
            OpenPreview();
        }

        #endregion Initialisation

        #region Events

        #region Screen

        private void LoadDataSet()
        {
            iSelect = 1;
            dtTo = dtpTo.Value;
            bExcludeUnrealise = chkExcludeUnrealise.Checked;
            bIncludeClosing = chkIncludeClosing.Checked;

            // The chart group, display style and hide-zero options don't filter this query; they
            // are applied later by the preview or the print routine.
            dtBS = JALRABEX.WinApp.CommonClass.CCBS.getBalanceSheetDT(dtTo, bIncludeClosing, bExcludeUnrealise);
        }

        private void OpenPreview()
        {
            bool bFormExist = false;

            // Needs MdiParent to be set. Every open preview with the same title gets the new table
            // and options and is refreshed, so there is one preview for each report title.
            foreach (Form form in MdiParent.MdiChildren)
            {
                if (form.GetType() == typeof(frmRptBS_Preview) && form.Text == this.Text)
                {
                    ((frmRptBS_Preview)form).PreviewDataTable = dtBS;
                    ((frmRptBS_Preview)form).BSInfo = new BSInformation(chkHide.Checked, dtTo, bIncludeClosing, bExcludeUnrealise);
                    ((frmRptBS_Preview)form).RefreshPreview();
                    form.Activate();
                    bFormExist = true;
                }
            }
            if (bFormExist == false)
            {
                frmRptBS_Preview frmBS = new frmRptBS_Preview(dtBS, "BS");
                frmBS.StartPosition = FormStartPosition.Manual;
                frmBS.Text = this.Text;
                frmBS.MdiParent = MdiParent;
                frmBS.BSInfo = new BSInformation(chkHide.Checked, dtTo, bIncludeClosing, bExcludeUnrealise);
                // Opens the new preview just to the right of this form: for a form at (100, 50)
                // that is 446 wide, the preview opens at (546, 50).
                frmBS.Location = new System.Drawing.Point(this.Location.X + this.Width, this.Location.Y);
                frmBS.Show();
            }

        }




        #endregion Screen

        #region Report

        protected override void ReportPrint()
        {

            l_ReportOptionParameter = ucStyleOption.ReportOptionParameterString;

            // The style control may return null; an empty string is passed on instead.
            if (l_ReportOptionParameter == null) l_ReportOptionParameter = string.Empty;

            LoadDataSet();

            if (iSelect == 0)
            {
                JALRABEXMessageBox.Show("No Record", this.Text);
            }
            else
            {
                // Passes the snapshot taken by LoadDataSet, the chart group code and level, and
                // the display value 0, 1 or 2.
                CommonClass.CCBS.PrintReport(l_ReportCode, dtTo,
                 l_ReportTitle, l_TypeTitle, l_ReportOptionParameter, ucMLSelection1.Code, ucMLSelection1.Level,
                  JALRABEXCombobox.GetSelectedValue(cboDisplay), bIncludeClosing, bExcludeUnrealise, l_ReportName, l_FormTitle);
            }

        }
        #endregion Report


        #endregion Events

        #region Custom Method

        /// <summary>
        /// The header row has RowIndex -1 and is ignored. The general ledger opens for the account
        /// in the row's AssetsAccount cell, using the live date picker value rather than the dtTo
        /// snapshot.
        /// </summary>
        private void grdAssets_CellContentDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0) return;
            string l_AssetsAccount = ((DataGridView)sender).Rows[e.RowIndex].Cells["AssetsAccount"].Value.ToString();
            OpenGLReport(l_AssetsAccount, dtpTo.Value);

        }

        /// <summary>
        /// The hand cursor is shown only over data rows, and any cell's leave event restores the
        /// default cursor.
        /// </summary>
        private void grdAssets_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0) return;
            ((DataGridView)sender).Cursor = Cursors.Hand;
        }

        private void grdAssets_CellMouseLeave(object sender, DataGridViewCellEventArgs e)
        {
            ((DataGridView)sender).Cursor = Cursors.Default;
        }

        private void grdEquity_CellContentDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0) return;
            // Reads the account from the EquityAccount column; a null cell value would throw on
            // ToString.
            string l_EquityAccount = ((DataGridView)sender).Rows[e.RowIndex].Cells["EquityAccount"].Value.ToString();
            OpenGLReport(l_EquityAccount, dtpTo.Value);
        }

        private void grdEquity_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0) return;
            ((DataGridView)sender).Cursor = Cursors.Hand;
        }

        private void grdEquity_CellMouseLeave(object sender, DataGridViewCellEventArgs e)
        {
            ((DataGridView)sender).Cursor = Cursors.Default;
        }

        private void grdLiabilities_CellContentDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0) return;
            // Reads the account from the LiabilitiesAccount column, with the same header-row
            // guard.
            string l_LiabilitiesAccount = ((DataGridView)sender).Rows[e.RowIndex].Cells["LiabilitiesAccount"].Value.ToString();
            OpenGLReport(l_LiabilitiesAccount, dtpTo.Value);
        }

        private void grdLiabilities_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0) return;
            ((DataGridView)sender).Cursor = Cursors.Hand;
        }

        private void grdLiabilities_CellMouseLeave(object sender, DataGridViewCellEventArgs e)
        {
            ((DataGridView)sender).Cursor = Cursors.Default;
        }
        #region Form Info

        private void BindBSFormInfoToControl()
        {
            if (mBSFormInfo != null)
            {

                dtpTo.Value = mBSFormInfo.dtpToValue;
                chkExcludeUnrealise.Checked = mBSFormInfo.chkExcludeUnrealiseValue;
                chkIncludeClosing.Checked = mBSFormInfo.chkIncludeClosingValue;
                chkHide.Checked = mBSFormInfo.chkHideValue;
                ucMLSelection1.Code = mBSFormInfo.cboChartGroupValue;
                ucMLSelection1.Level = mBSFormInfo.cboChartLevelValue;
                // The display style is restored by caption text, so the saved string must match
                // one of the three captions exactly.
                cboDisplay.Text = mBSFormInfo.cboDisplayValue;
            }
        }

        #endregion

        #endregion Custom Method
    }
    /// <summary>
    /// Saved control values for this form, one property per option, which BindBSFormInfoToControl
    /// applies on load.
    /// </summary>
    public class BSFormInfo
    {

        public DateTime dtpToValue { get; set; }
        public bool chkIncludeClosingValue { get; set; }
        public bool chkExcludeUnrealiseValue { get; set; }
        public bool chkHideValue { get; set; }
        public string cboChartGroupValue { get; set; }
        public int cboChartLevelValue { get; set; }
        public string cboDisplayValue { get; set; }

    }
}
