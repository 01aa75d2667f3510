/*
 * Builds a job costing report from filter controls and either previews or prints it. On load,
 * FormInit fills the printout list from ReportList.xml, the "All" job entry and the document
 * types, and BindJobFormInfoToControl then overwrites those defaults with any saved JobFormInfo.
 * When the base form calls FormShow or ReportPrint, LoadDataSet reads the controls into the fields
 * and fetches mJobTable through CCJob.getJobCostingDT. OpenPreview hands that table to an MDI
 * preview window, while ReportPrint passes the same filter fields to CCJob.PrintReport. The filter
 * fields are shared state, so each output path calls LoadDataSet first.
 */
using JALRABEX.Utility;
using JALRABEX.WinApp.CommonClass;
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

namespace JALRABEX.WinApp.frmRpt
{
    public partial class frmRptJob_New : JALRABEXReportBase
    {
        /// <summary>
        /// Set to 0 by FormInit and to 1 by LoadDataSet; ReportPrint tests it for 0 before
        /// printing.
        /// </summary>
        private int iSelect;
        private string sJob = "";
        /// <summary>
        /// Document-type filter built by LoadDataSet: empty when every type is checked, "-" when
        /// none is, otherwise a quoted list such as 'IV', 'RV'.
        /// </summary>
        private string sDocuType;
        private string sFormat;
        private Boolean isExcludeExch;
        private DateTime dtTo;
        private XmlDocument mXmlDocument;
        private DataTable mJobTable;
        private DataTable mJobListTable = new DataTable("Job");
        private JobFormInfo mJobFormInfo;
        public string l_ReportCode = String.Empty;
        private String mReportName = String.Empty;
        public String l_FormTitle = String.Empty;
        public String l_ReportTitle = String.Empty;
        public String l_TypeTitle = String.Empty;
        public String l_ReportOptionParameter = String.Empty;
        /// <summary>
        /// Passed to JCInformation and PrintReport; nothing in this class sets it to true.
        /// </summary>
        Boolean isCode = false;
        public JobFormInfo JobFormInfo
        {
            get
            {
                return this.mJobFormInfo;
            }
            set
            {
                this.mJobFormInfo = value;
            }
        }
        /// <summary>
        /// The setter also gives the name to ucStyleOption, so the style option control works on
        /// the same report.
        /// </summary>
        public String l_ReportName
        {
            get
            {
                return this.mReportName;
            }
            set
            {
                mReportName = value;
                this.ucStyleOption.ReportName = value;
            }
        }

        public frmRptJob_New()
        {
            this.HideRefresh();
            InitializeComponent();
        }

        /// <summary>
        /// Defaults come first and saved state second, so a JobFormInfo set before load wins over
        /// FormInit's values.
        /// </summary>
        private void Form_Load(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            FormInit();
            this.BindJobFormInfoToControl();
            this.Cursor = Cursors.Default;
        }

        private void FormInit()
        {
            dtpTo.Value = JALRABEXDate.Now();

            // Placeholder item with an empty code, which is selected again at the end of FormInit.
            cboPrint.Items.Add(new JALRABEXListItemString("", "[Select your report here]"));

            mXmlDocument = new XmlDocument();
            XmlReaderSettings settings = new XmlReaderSettings();
            settings.IgnoreComments = true;
            // Comments are skipped by the reader settings, but the loop below still checks each
            // node's type.
            XmlReader reader = XmlReader.Create(CurrentAccess.sBinPath + "\\XML\\ReportList.xml", settings);
            mXmlDocument.Load(reader);

            // ChildNodes[1] is the document's second child, the element after the XML declaration.
            // Only entries with IsApply "1" and Type "JOB" are listed; an entry without those
            // attributes throws on the Value access.
            foreach (XmlNode xn in mXmlDocument.ChildNodes[1].ChildNodes)
            {
                if (xn.NodeType != XmlNodeType.Comment && xn.Attributes["IsApply"].Value.ToString() == "1" && xn.Attributes["Type"].Value == "JOB")
                {
                    String sCode = xn.Attributes["Code"].Value.ToString();
                    cboPrint.Items.Add(new JALRABEXListItemString(sCode, xn.Attributes["Title"].Value.ToString()));
                }
            }

            this.cboPrint.refreshDropDownWidth();

            // The job list starts with one "All" item named "All", which GetFilterString reads
            // when no jobs are browsed.
            sJob = "";
            CommonUtility.InitializeListView(this.lstViewJob);
            ListViewItem item = new ListViewItem("All");
            item.Name = "All";
            lstViewJob.Items.Add(item);
            iSelect = 0;
            // All 19 document types start checked, so LoadDataSet sends an empty type filter by
            // default.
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
            // Built once here and reused each time the right-click menu is rebuilt in
            // clbType_MouseDown.
            this.ehSelect = new System.EventHandler(this.Select_Click);
            this.ehUnselect = new System.EventHandler(this.Unselect_Click);
            JALRABEXCombobox.SetSelectedValue(this.cboPrint, "");

            this.ucMLSelection1.initialise();
        }

        /// <summary>
        /// Called by the base form: data is loaded from the current filters before the preview is
        /// opened or refreshed.
        /// </summary>
        protected override void FormShow()
        {
            LoadDataSet();
            OpenPreview();
        }

        private void LoadDataSet()
        {
            iSelect = 1;
            sJob = CommonUtility.GetFilterString(lstViewJob);
            dtTo = dtpTo.Value;
            isExcludeExch = chkExclude.Checked;
            sFormat = JALRABEXUtility.getDecimalFormat(CurrentAccess.sCompanyCurrency, true);

            // Example: with only Invoice and Receipt checked, the loop gives 'IV', then 'IV',
            // 'RV'.
            if (clbType.CheckedItems.Count == clbType.Items.Count)
                sDocuType = "";
            else if (clbType.CheckedItems.Count == 0)
                sDocuType = "-";
            else
            {
                sDocuType = "";
                foreach (JALRABEXListItemString item in clbType.CheckedItems)
                {
                    if (sDocuType == "")
                        sDocuType = "'" + item.Value + "'";
                    else
                        sDocuType = sDocuType + ", " + "'" + item.Value + "'";
                }
            }

            // Stored in a field because OpenPreview reads it after this method returns.
            mJobTable = CCJob.getJobCostingDT(dtTo, sJob, sDocuType, isExcludeExch);
        }

        private void OpenPreview()
        {
            Boolean isExist = false;

            // Needs MdiParent to be set. Every preview child whose caption matches this form is
            // refreshed in place instead of a new window being opened.
            foreach (Form childForm in this.MdiParent.MdiChildren)
            {
                if (childForm.GetType() == typeof(FrmRptPL_Preview) && childForm.Text == this.Text)
                {
                    ((FrmRptPL_Preview)childForm).PreviewDataTable = mJobTable;
                    ((FrmRptPL_Preview)childForm).JCInfo = new JCInformation(sJob, isCode);
                    ((FrmRptPL_Preview)childForm).RefreshPreview();
                    childForm.Activate();
                    isExist = true;
                }
            }
            if (!isExist)
            {
                FrmRptPL_Preview frm = new FrmRptPL_Preview(mJobTable, "JC");
                frm.StartPosition = FormStartPosition.Manual;
                frm.Text = this.Text;
                frm.MdiParent = this.MdiParent;
                frm.JCInfo = new JCInformation(sJob, isCode);
                // Opens the new preview just right of this form; at X=100 with width 984 it
                // appears at X=1084, same Y.
                frm.Location = new Point(this.Location.X + this.Width, this.Location.Y);
                frm.Show();
            }
        }

        /// <summary>
        /// A null option string from the style control becomes empty before it is passed on. The
        /// data reload also refreshes the filter fields that PrintReport receives.
        /// </summary>
        protected override void ReportPrint()
        {
            l_ReportOptionParameter = ucStyleOption.ReportOptionParameterString;
            if (l_ReportOptionParameter == null) l_ReportOptionParameter = string.Empty;
            LoadDataSet();

            if (iSelect == 0)
            {
                JALRABEXMessageBox.Show("No Record", this.Text);
                return;
            }

            CCJob.PrintReport(sFormat, sJob, isCode, l_ReportOptionParameter, l_ReportCode, l_ReportName, l_FormTitle, l_ReportTitle, l_TypeTitle, ucMLSelection1.Code, ucMLSelection1.Level,
                dtTo, sDocuType, isExcludeExch);
        }

        /// <summary>
        /// Each right-click replaces the list's menu with a fresh one holding Select All and
        /// Unselect All, wired to the handlers made in FormInit.
        /// </summary>
        private void clbType_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                clbType.ContextMenuStrip = new ContextMenuStrip();
                clbType.ContextMenuStrip.Items.Add("Select All", null, ehSelect);
                clbType.ContextMenuStrip.Items.Add("Unselect All", null, ehUnselect);
            }
        }

        private void Select_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < this.clbType.Items.Count; i++)
                clbType.SetItemChecked(i, true);
        }

        private void Unselect_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < this.clbType.Items.Count; i++)
                clbType.SetItemChecked(i, false);
        }

        /// <summary>
        /// The browse dialog fills the list view and mJobListTable, passed by ref; the table is
        /// kept in the list's Tag.
        /// </summary>
        private void btnBJob_Click(object sender, EventArgs e)
        {
            CommonUtility.ShowCommonBrowse(lstViewJob, "Job", ref mJobListTable);
            lstViewJob.Tag = mJobListTable;
        }

        public System.EventHandler ehSelect;
        public System.EventHandler ehUnselect;

        /// <summary>
        /// Does nothing when no JobFormInfo was given, leaving FormInit's defaults.
        /// </summary>
        private void BindJobFormInfoToControl()
        {
            if (this.mJobFormInfo != null)
            {
                this.dtpTo.Value = this.mJobFormInfo.dtpToValue;

                // The type list is rebuilt from the saved control's items, keeping each item's
                // checked state through CheckedItems.Contains.
                this.clbType.Items.Clear();
                foreach (JALRABEXListItemString item in mJobFormInfo.clbTypeValue.Items)
                {
                    if (this.mJobFormInfo.clbTypeValue.CheckedItems.Contains(item))
                        this.clbType.Items.Add(item, CheckState.Checked);
                    else
                        this.clbType.Items.Add(item, CheckState.Unchecked);
                }

                this.chkExclude.Checked = this.mJobFormInfo.chkExcludeValue;

                this.lstViewJob.Items.Clear();
                // Items are cloned because a ListViewItem can belong to only one ListView at a
                // time; the Name is then set on each clone.
                foreach (ListViewItem item in this.mJobFormInfo.lstViewJobValue.Items)
                {
                    this.lstViewJob.Items.Add((ListViewItem)item.Clone()).Name = item.Name;
                }

                this.ucMLSelection1.Code = mJobFormInfo.ucMLSelection1Code;
                this.ucMLSelection1.Level = mJobFormInfo.ucMLSelection1Level;
            }
        }
    }

    /// <summary>
    /// Holds the filter state that BindJobFormInfoToControl restores. The type list and job list
    /// are kept as whole control references, and their items are copied out of them.
    /// </summary>
    public class JobFormInfo
    {
        public DateTime dtpToValue { get; set; }

        public CheckedListBox clbTypeValue { get; set; }

        public Boolean chkExcludeValue { get; set; }

        public ListView lstViewJobValue { get; set; }

        public string ucMLSelection1Code
        {
            get;
            set;
        }

        public int ucMLSelection1Level
        {
            get;
            set;
        }
    }
}
