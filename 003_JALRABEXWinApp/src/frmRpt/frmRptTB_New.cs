/*
 * Builds a trial balance from the chosen filter and shows it in an MDI preview window or sends it
 * to print. Form_Load runs FormInit, which sets default dates and fills the printout list from
 * ReportList.xml, and then BindTBFomInfoToControl, which replaces those defaults with a TBFormInfo
 * snapshot if one was assigned. FormShow and ReportPrint, overrides of the report base form, first
 * call LoadDataSet. LoadDataSet turns the radio choice into a mode number and refreshes dsRpt and
 * the column list, which OpenPreview or CCTB.PrintReport then read. PLInformation, JCInformation
 * and TBFormInfo are plain value holders.
 */
#region Using


using System;
using System.Collections.Generic;

using System.Drawing;
using System.Windows.Forms;
using System.Data;

using JALRABEX.Utility;

using System.IO;
using System.Xml;


using JALRABEX.WinApp.CommonClass;
#endregion


namespace JALRABEX.WinApp.frmRpt
{
    #region JOb/PL Information
    /// <summary>
    /// Holds a job value, a code flag and three dates, all filled by the constructor and stored
    /// unchecked.
    /// </summary>
    public class PLInformation
    {
        private string mJob;
        private bool mIsCode;
        private DateTime mStartDate;
        private DateTime mFromDate;
        private DateTime mToDate;

        public string Job
        {
            get
            {
                return this.mJob;
            }

            set
            {
                this.mJob = value;
            }
        }

        public bool IsCode
        {
            get
            {
                return this.mIsCode;
            }

            set
            {
                this.mIsCode = value;
            }
        }
        public DateTime StartDate
        {
            get
            {
                return this.mStartDate;
            }

            set
            {
                this.mStartDate = value;
            }
        }
        public DateTime FromDate
        {
            get
            {
                return this.mFromDate;
            }

            set
            {
                this.mFromDate = value;
            }
        }
        public DateTime ToDate
        {
            get
            {
                return this.mToDate;
            }

            set
            {
                this.mToDate = value;
            }
        }
        public PLInformation(string aJob, bool aIsCode, DateTime aStartDate, DateTime aFromDate, DateTime aToDate)
        {
            this.mJob = aJob;
            this.mIsCode = aIsCode;
            this.mStartDate = aStartDate;
            this.mFromDate = aFromDate;
            this.mToDate = aToDate;
        }
    }

    /// <summary>
    /// Pairs a job value with a code flag; both are stored as given.
    /// </summary>
    public class JCInformation
    {
        private string mJob;
        private bool mIsCode;
        public string Job
        {
            get
            {
                return this.mJob;
            }

            set
            {
                this.mJob = value;
            }
        }

        public bool IsCode
        {
            get
            {
                return this.mIsCode;
            }

            set
            {
                this.mIsCode = value;
            }
        }
        public JCInformation(string aJob, bool aIsCode)
        {
            this.mJob = aJob;
            this.mIsCode = aIsCode;
        }
    }



    #endregion

    public partial class frmRptTB_New : JALRABEXReportBase
    {
        #region data member
        /// <summary>
        /// Result of the most recent LoadDataSet; it stays null until that first call, so
        /// OpenPreview must run after it.
        /// </summary>
        private DataSet dsRpt;
        private DateTime dtFrom;
        private DateTime dtTo;
        private bool bExcludeUnrealise;
        private bool bInclude;

        /// <summary>
        /// Mode passed to CCTB: 0 after FormInit, then 1 for Balance, 2 for As At and 3 for Period
        /// once LoadDataSet has run.
        /// </summary>
        private int iSelect;

        private XmlDocument mXmlDocument;
        /// <summary>
        /// Column layout rebuilt on each LoadDataSet; it is left empty when the dataset has no
        /// tables.
        /// </summary>
        private List<CommonColumnInfo> mCommonColumnInfoList;

        #endregion

        private GroupBox grpFilter;
        private Label lblDate;
        private ccDateTimePicker dtpTo;
        private Label lblTo;
        private ccDateTimePicker dtpFrom;
        private Label lblFrom;
        private RadioButton radPeriod;
        private RadioButton radTill;
        private RadioButton radBalance;
        private Utility.ccCheckBox chkExcludeUnrealise;
        private Utility.ccCheckBox chkIncludeClosing;
        private Panel panel3;
        private Label label9;
        private Utility.ccComboBox cboPrint;
        private Label label7;
        private Utility.ReportControls.StyleOption ucStyleOption;


        /// <summary>
        /// Read only from Form_Load, so it must be assigned before the form loads to affect the
        /// controls.
        /// </summary>
        private TBFormInfo mTBFormInfo;
        public TBFormInfo TBFormInfo
        {
            get { return mTBFormInfo; }
            set { mTBFormInfo = value; }
        }

        private string mReportName = String.Empty;
        public string l_ReportName
        {
            get
            {
                return this.mReportName;
            }
            set
            {
                this.mReportName = value;
                // Forwards the name so the style option control and the print call use the same
                // report name.
                this.ucStyleOption.ReportName = value;
            }
        }
        public string l_ReportCode = String.Empty;
        public string l_FormTitle = String.Empty;
        public string l_ReportTitle = String.Empty;
        public string l_TypeTitle = String.Empty;
        public string l_ReportOptionParameter = string.Empty;

        #region Construction

        /// <summary>
        /// InitializeComponent later sets ClientSize to 430x668, which resizes the form after this
        /// Size assignment.
        /// </summary>
        public frmRptTB_New()
        {
            this.Size = new Size(446, 707);
            HideRefresh();
            InitializeComponent();
        }
        #endregion



        #region Event

        private void Form_Load(object sender, EventArgs e)
        {
            #region [Initial Load]
            this.Cursor = Cursors.WaitCursor;

            // FormInit runs before the binding so that saved TBFormInfo values overwrite the
            // defaults rather than the reverse.
            FormInit();

            BindTBFomInfoToControl();
            this.Cursor = Cursors.Default;
            #endregion
        }

        #endregion



        #region Function
        private void FormInit()
        {
            // Defaults give a range from the first day of the current month to today, e.g. a run
            // on 17 May yields 1 May to 17 May.
            dtpFrom.Value = JALRABEXDate.MonthStart(DateTime.Now);
            dtpTo.Value = JALRABEXDate.Now();

            radBalance.Checked = true;
            dtpFrom.Enabled = false;
            dtpTo.Enabled = false;
            chkExcludeUnrealise.Enabled = false;
            iSelect = 0;

            cboPrint.Items.Add(new JALRABEXListItemString("", "[Select your report here]"));

            mXmlDocument = new XmlDocument();
            XmlReaderSettings mXmlReaderSetting = new XmlReaderSettings();
            mXmlReaderSetting.IgnoreComments = true;
            // Reads the report list from the XML folder under the bin path, skipping comments, and
            // takes the second top-level node as the list of entries.
            XmlReader xmlReader = XmlReader.Create(CurrentAccess.sBinPath + "\\XML\\ReportList.xml", mXmlReaderSetting);
            mXmlDocument.Load(xmlReader);
            foreach (XmlNode xn in mXmlDocument.ChildNodes[1].ChildNodes)
            {
                // Only entries with IsApply "1" and Type "TB" are listed, so each element must
                // carry the IsApply, Type, Code and Title attributes.
                if ((xn.NodeType != XmlNodeType.Comment) && (xn.Attributes["IsApply"].Value.ToString() == "1") && (xn.Attributes["Type"].Value == "TB"))
                {
                    string fieldCode = xn.Attributes["Code"].Value.ToString();

                    cboPrint.Items.Add(new JALRABEXListItemString(fieldCode, xn.Attributes["Title"].Value.ToString()));
                }
            }
            // Selects the empty-code placeholder so no printout is chosen at start.
            JALRABEXCombobox.SetSelectedValue(cboPrint, "");
        }
        /// <summary>
        /// Wired to Click, not CheckedChanged, so it runs only on a click or a direct call; it acts
        /// only when Balance is checked, disabling both dates and clearing the exclude flag.
        /// </summary>
        private void radBalance_CheckedChanged(object sender, EventArgs e)
        {

            if (radBalance.Checked)
            {
                dtpFrom.Enabled = false;
                dtpTo.Enabled = false;
                chkExcludeUnrealise.Enabled = false;
                chkExcludeUnrealise.Checked = false;
            }
        }
        /// <summary>
        /// As At needs only the end date, so From stays disabled; the exclude checkbox keeps
        /// whatever state it had.
        /// </summary>
        private void radTill_CheckedChanged(object sender, EventArgs e)
        {

            if (radTill.Checked)
            {
                dtpFrom.Enabled = false;
                dtpTo.Enabled = true;
                chkExcludeUnrealise.Enabled = true;
            }
        }
        /// <summary>
        /// Period enables both dates and the exclude checkbox.
        /// </summary>
        private void radPeriod_CheckedChanged(object sender, EventArgs e)
        {

            if (radPeriod.Checked)
            {
                dtpFrom.Enabled = true;
                dtpTo.Enabled = true;
                chkExcludeUnrealise.Enabled = true;
            }
        }
        protected override void FormShow()
        {
            LoadDataSet();
            OpenPreview();
        }
        /// <summary>
        /// Disabled pickers still supply their values, e.g. As At with To set to 31 March gives
        /// iSelect 2 and dtFrom the untouched start date.
        /// </summary>
        private void LoadDataSet()
        {
            dtFrom = dtpFrom.Value;
            dtTo = dtpTo.Value;
            bExcludeUnrealise = chkExcludeUnrealise.Checked;
            bInclude = chkIncludeClosing.Checked;
            if (radPeriod.Checked)
                iSelect = 3;
            else if (radTill.Checked)
                iSelect = 2;
            else iSelect = 1;

            // Format for the company currency, applied only to the Debit and Credit columns.
            string sDecimalFormat = JALRABEXUtility.getDecimalFormat(CurrentAccess.sCompanyCurrency, true);

            dsRpt = CCTB.getTrialBalanceDS(dtFrom, dtTo, iSelect, bInclude, bExcludeUnrealise);

            mCommonColumnInfoList = new List<CommonColumnInfo>();
            // The first table must contain Account, Description, Debit and Credit; they are moved
            // to positions 0 to 3 and any other columns follow.
            if (dsRpt.Tables.Count > 0)
            {
                DataTable dt = dsRpt.Tables[0];

                dt.Columns["Account"].SetOrdinal(0);
                mCommonColumnInfoList.Add(new CommonColumnInfo("Account", "Account", "150", ""));

                dt.Columns["Description"].SetOrdinal(1);
                mCommonColumnInfoList.Add(new CommonColumnInfo("Description", "Description", "Fill", ""));

                dt.Columns["Debit"].SetOrdinal(2);
                mCommonColumnInfoList.Add(new CommonColumnInfo("Debit", "Debit", "100", sDecimalFormat));

                dt.Columns["Credit"].SetOrdinal(3);
                mCommonColumnInfoList.Add(new CommonColumnInfo("Credit", "Credit", "100", sDecimalFormat));
            }
        }
        /// <summary>
        /// Does nothing when the dataset has no tables; requires MdiParent to be set.
        /// </summary>
        private void OpenPreview()
        {
            if (dsRpt.Tables.Count > 0)
            {
                Boolean bNew = false;
                foreach (var frm in MdiParent.MdiChildren)
                {
                    if (frm.GetType() == typeof(frmCommonPreview))
                    {
                        // A preview counts as a match when its caption equals this form's; every
                        // match gets the new table and filter info and is refreshed.
                        if (frm.Text == this.Text)
                        {
                            (frm as frmCommonPreview).TBInfo = new TBInfo(this.radPeriod.Checked, this.radTill.Checked, this.dtpFrom.Value, this.dtpTo.Value);
                            (frm as frmCommonPreview).PreviewDataTable = dsRpt.Tables[0];
                            (frm as frmCommonPreview).RefreshPreview();
                            frm.Activate();
                            bNew = true;
                        }
                    }
                }
                if (!bNew)
                {

                    // Only a newly created preview receives the column list; reused previews keep
                    // the layout they were built with.
                    frmCommonPreview frmCommonPreview = new frmCommonPreview(dsRpt.Tables[0], mCommonColumnInfoList, "TB");
                    frmCommonPreview.TBInfo = new TBInfo(this.radPeriod.Checked, this.radTill.Checked, this.dtpFrom.Value, this.dtpTo.Value);
                    frmCommonPreview.Text = this.Text;
                    frmCommonPreview.MdiParent = MdiParent;
                    // Places the preview against this form's right edge at the same top.
                    frmCommonPreview.Location = new Point(this.Location.X + this.Width, this.Location.Y);
                    frmCommonPreview.Show();
                }
            }
        }
        protected override void ReportPrint()
        {
            this.l_ReportOptionParameter = ucStyleOption.ReportOptionParameterString;
            // Keeps the value passed to PrintReport from being null.
            if (l_ReportOptionParameter == null)
                l_ReportOptionParameter = String.Empty;

            LoadDataSet();
            if (iSelect == 0)
            {
                JALRABEXMessageBox.Show("No Record", Text);
                return;
            }

            CCTB.PrintReport(l_ReportCode, dsRpt, dtFrom, dtTo, bExcludeUnrealise, l_ReportTitle, l_TypeTitle, l_ReportOptionParameter, l_FormTitle, l_ReportName, iSelect);
        }


        #endregion

        /// <summary>
        /// Code "S01" forces Period mode. The handler is called directly because setting Checked in
        /// code raises no Click event, and the handlers are wired to Click.
        /// </summary>
        private void cboPrint_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (JALRABEXCombobox.GetSelectedValueString(cboPrint) == "S01")
            {
                radPeriod.Checked = true;
                radPeriod_CheckedChanged((object)null, (EventArgs)null);

                radBalance.Enabled = false;
                radTill.Enabled = false;

                // The include-closing checkbox keeps its checked state while disabled, so that
                // value is still read by LoadDataSet.
                chkIncludeClosing.Enabled = false;
            }
            else
            {
                // Any other selection, including the placeholder, unlocks the other modes and the
                // closing option.
                radBalance.Enabled = true;
                radTill.Enabled = true;

                chkIncludeClosing.Enabled = true;
            }
        }
        /// <summary>
        /// Each radio is set and its handler called in turn; since a handler acts only when its
        /// button is checked, the checked mode's enable state is what remains. Dates are set after
        /// the handlers so the handlers' enabling does not touch them.
        /// </summary>
        private void BindTBFomInfoToControl()
        {
            if (mTBFormInfo != null)
            {
                radBalance.Checked = mTBFormInfo.radBalanceValue;
                radBalance_CheckedChanged(null, null);

                radTill.Checked = mTBFormInfo.radTillValue;
                radTill_CheckedChanged(null, null);

                radPeriod.Checked = mTBFormInfo.radPeriodValue;
                radPeriod_CheckedChanged(null, null);

                dtpFrom.Value = mTBFormInfo.dtpFromValue;
                dtpTo.Value = mTBFormInfo.dtpToValue;

                chkIncludeClosing.Checked = mTBFormInfo.chkIncludeClosingValue;
                chkExcludeUnrealise.Checked = mTBFormInfo.chkExcludeUnrealiseValue;
            }
        }
    }

    public partial class frmRptTB_New
    {

        #region "Windows Form Designer generated code "

        //Form overrides dispose to clean up the component list.
        protected override void Dispose(bool disposing)
        {
            // Releases designer components only on an explicit dispose, then lets the base form
            // clean up.
            if (disposing)
            {
                if ((components != null))
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        //Required by the Windows Form Designer
        private System.ComponentModel.IContainer components = null;


        /// <summary>
        /// Lays out the filter group and the style options on tpgPreview. panel3, which holds
        /// cboPrint, starts hidden, and the radio handlers are attached to Click. ucStyleOption
        /// starts with the option string AlternateColor|LightGrey.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmRptTB_New));
            this.grpFilter = new System.Windows.Forms.GroupBox();
            this.chkIncludeClosing = new JALRABEX.Utility.ccCheckBox();
            this.chkExcludeUnrealise = new JALRABEX.Utility.ccCheckBox();
            this.lblDate = new System.Windows.Forms.Label();
            this.dtpTo = new JALRABEX.Utility.ccDateTimePicker();
            this.lblTo = new System.Windows.Forms.Label();
            this.dtpFrom = new JALRABEX.Utility.ccDateTimePicker();
            this.lblFrom = new System.Windows.Forms.Label();
            this.radPeriod = new System.Windows.Forms.RadioButton();
            this.radTill = new System.Windows.Forms.RadioButton();
            this.radBalance = new System.Windows.Forms.RadioButton();
            this.panel3 = new System.Windows.Forms.Panel();
            this.label9 = new System.Windows.Forms.Label();
            this.cboPrint = new JALRABEX.Utility.ccComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.ucStyleOption = new JALRABEX.Utility.ReportControls.StyleOption();
            this.tpgPreview.SuspendLayout();
            this.grpFilter.SuspendLayout();
            this.panel3.SuspendLayout();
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
            this.tpgPreview.Controls.Add(this.panel3);
            this.tpgPreview.Controls.Add(this.grpFilter);
            this.tpgPreview.Controls.SetChildIndex(this.grpFilter, 0);
            this.tpgPreview.Controls.SetChildIndex(this.panel3, 0);
            this.tpgPreview.Controls.SetChildIndex(this.ucStyleOption, 0);
            // 
            // grpFilter
            // 
            this.grpFilter.BackColor = System.Drawing.Color.Transparent;
            this.grpFilter.Controls.Add(this.chkIncludeClosing);
            this.grpFilter.Controls.Add(this.chkExcludeUnrealise);
            this.grpFilter.Controls.Add(this.lblDate);
            this.grpFilter.Controls.Add(this.dtpTo);
            this.grpFilter.Controls.Add(this.lblTo);
            this.grpFilter.Controls.Add(this.dtpFrom);
            this.grpFilter.Controls.Add(this.lblFrom);
            this.grpFilter.Controls.Add(this.radPeriod);
            this.grpFilter.Controls.Add(this.radTill);
            this.grpFilter.Controls.Add(this.radBalance);
            this.grpFilter.Location = new System.Drawing.Point(10, 15);
            this.grpFilter.Name = "grpFilter";
            this.grpFilter.Size = new System.Drawing.Size(377, 191);
            this.grpFilter.TabIndex = 0;
            this.grpFilter.TabStop = false;
            this.grpFilter.Text = "Filter";
            // 
            // chkIncludeClosing
            // 
            this.chkIncludeClosing.AutoSize = true;
            this.chkIncludeClosing.Location = new System.Drawing.Point(20, 125);
            this.chkIncludeClosing.Name = "chkIncludeClosing";
            this.chkIncludeClosing.Size = new System.Drawing.Size(215, 20);
            this.chkIncludeClosing.TabIndex = 8;
            this.chkIncludeClosing.Text = "Include Current Year End Closing";
            this.chkIncludeClosing.UseVisualStyleBackColor = true;
            // 
            // chkExcludeUnrealise
            // 
            this.chkExcludeUnrealise.AutoSize = true;
            this.chkExcludeUnrealise.Location = new System.Drawing.Point(20, 154);
            this.chkExcludeUnrealise.Name = "chkExcludeUnrealise";
            this.chkExcludeUnrealise.Size = new System.Drawing.Size(192, 20);
            this.chkExcludeUnrealise.TabIndex = 9;
            this.chkExcludeUnrealise.Text = "Exclude Unrealised Exchange";
            this.chkExcludeUnrealise.UseVisualStyleBackColor = true;
            // 
            // lblDate
            // 
            this.lblDate.AutoSize = true;
            this.lblDate.BackColor = System.Drawing.Color.Transparent;
            this.lblDate.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDate.Location = new System.Drawing.Point(140, 22);
            this.lblDate.Name = "lblDate";
            this.lblDate.Size = new System.Drawing.Size(34, 16);
            this.lblDate.TabIndex = 3;
            this.lblDate.Text = "Date";
            // 
            // dtpTo
            // 
            this.dtpTo.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtpTo.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpTo.Location = new System.Drawing.Point(190, 77);
            this.dtpTo.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.dtpTo.Name = "dtpTo";
            this.dtpTo.Size = new System.Drawing.Size(174, 23);
            this.dtpTo.TabIndex = 7;
            this.dtpTo.Value = new System.DateTime(2000, 1, 1, 0, 0, 0, 0);
            // 
            // lblTo
            // 
            this.lblTo.AutoSize = true;
            this.lblTo.BackColor = System.Drawing.Color.Transparent;
            this.lblTo.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTo.Location = new System.Drawing.Point(140, 82);
            this.lblTo.Name = "lblTo";
            this.lblTo.Size = new System.Drawing.Size(25, 16);
            this.lblTo.TabIndex = 6;
            this.lblTo.Text = "Till";
            // 
            // dtpFrom
            // 
            this.dtpFrom.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtpFrom.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpFrom.Location = new System.Drawing.Point(190, 47);
            this.dtpFrom.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.dtpFrom.Name = "dtpFrom";
            this.dtpFrom.Size = new System.Drawing.Size(174, 23);
            this.dtpFrom.TabIndex = 5;
            this.dtpFrom.Value = new System.DateTime(2000, 1, 1, 0, 0, 0, 0);
            // 
            // lblFrom
            // 
            this.lblFrom.AutoSize = true;
            this.lblFrom.BackColor = System.Drawing.Color.Transparent;
            this.lblFrom.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFrom.Location = new System.Drawing.Point(140, 52);
            this.lblFrom.Name = "lblFrom";
            this.lblFrom.Size = new System.Drawing.Size(38, 16);
            this.lblFrom.TabIndex = 4;
            this.lblFrom.Text = "From";
            // 
            // radPeriod
            // 
            this.radPeriod.AutoSize = true;
            this.radPeriod.BackColor = System.Drawing.Color.Transparent;
            this.radPeriod.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radPeriod.Location = new System.Drawing.Point(20, 80);
            this.radPeriod.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.radPeriod.Name = "radPeriod";
            this.radPeriod.Size = new System.Drawing.Size(71, 20);
            this.radPeriod.TabIndex = 2;
            this.radPeriod.Text = "Period :";
            this.radPeriod.UseVisualStyleBackColor = false;
            this.radPeriod.Click += new System.EventHandler(this.radPeriod_CheckedChanged);
            // 
            // radTill
            // 
            this.radTill.AutoSize = true;
            this.radTill.BackColor = System.Drawing.Color.Transparent;
            this.radTill.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radTill.Location = new System.Drawing.Point(20, 50);
            this.radTill.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.radTill.Name = "radTill";
            this.radTill.Size = new System.Drawing.Size(56, 20);
            this.radTill.TabIndex = 1;
            this.radTill.Text = "As At";
            this.radTill.UseVisualStyleBackColor = false;
            this.radTill.Click += new System.EventHandler(this.radTill_CheckedChanged);
            // 
            // radBalance
            // 
            this.radBalance.AutoSize = true;
            this.radBalance.BackColor = System.Drawing.Color.Transparent;
            this.radBalance.Checked = true;
            this.radBalance.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radBalance.Location = new System.Drawing.Point(20, 20);
            this.radBalance.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.radBalance.Name = "radBalance";
            this.radBalance.Size = new System.Drawing.Size(70, 20);
            this.radBalance.TabIndex = 0;
            this.radBalance.TabStop = true;
            this.radBalance.Text = "Balance";
            this.radBalance.UseVisualStyleBackColor = false;
            this.radBalance.Click += new System.EventHandler(this.radBalance_CheckedChanged);
            // 
            // panel3
            // 
            this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel3.Controls.Add(this.label9);
            this.panel3.Controls.Add(this.cboPrint);
            this.panel3.Controls.Add(this.label7);
            this.panel3.Location = new System.Drawing.Point(10, 370);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(377, 80);
            this.panel3.TabIndex = 1007;
            this.panel3.Visible = false;
            // 
            // label9
            // 
            this.label9.BackColor = System.Drawing.Color.Transparent;
            this.label9.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label9.Location = new System.Drawing.Point(5, 0);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(200, 23);
            this.label9.TabIndex = 0;
            this.label9.Text = "Printout Options";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cboPrint
            // 
            this.cboPrint.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboPrint.DropDownWidth = 400;
            this.cboPrint.FormattingEnabled = true;
            this.cboPrint.Location = new System.Drawing.Point(105, 28);
            this.cboPrint.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cboPrint.Name = "cboPrint";
            this.cboPrint.Size = new System.Drawing.Size(240, 24);
            this.cboPrint.TabIndex = 2;
            this.cboPrint.SelectedIndexChanged += new System.EventHandler(this.cboPrint_SelectedIndexChanged);
            // 
            // label7
            // 
            this.label7.BackColor = System.Drawing.Color.Transparent;
            this.label7.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.Location = new System.Drawing.Point(10, 28);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(90, 23);
            this.label7.TabIndex = 1;
            this.label7.Text = "Printout :";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ucStyleOption
            // 
            this.ucStyleOption.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.ucStyleOption.Location = new System.Drawing.Point(10, 213);
            this.ucStyleOption.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ucStyleOption.MinimumSize = new System.Drawing.Size(416, 150);
            this.ucStyleOption.Name = "ucStyleOption";
            this.ucStyleOption.ReportName = null;
            this.ucStyleOption.ReportOptionParameterString = "AlternateColor|LightGrey";
            this.ucStyleOption.ReportOptionPath = null;
            this.ucStyleOption.Size = new System.Drawing.Size(416, 150);
            this.ucStyleOption.TabIndex = 1008;
            // 
            // frmRptTB_New
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(430, 668);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.MaximizeBox = false;
            this.Name = "frmRptTB_New";
            this.Text = "Trial Balance";
            this.Load += new System.EventHandler(this.Form_Load);
            this.tpgPreview.ResumeLayout(false);
            this.grpFilter.ResumeLayout(false);
            this.grpFilter.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }


    /// <summary>
    /// Snapshot of the filter controls, applied by BindTBFomInfoToControl in the order of its
    /// fields: radios first, then dates, then checkboxes.
    /// </summary>
    public class TBFormInfo
    {
        public bool radBalanceValue { get; set; }
        public bool radTillValue { get; set; }
        public bool radPeriodValue { get; set; }
        
        public DateTime dtpFromValue { get; set; }
        public DateTime dtpToValue { get; set; }
        public bool chkIncludeClosingValue { get; set; }
        public bool chkExcludeUnrealiseValue { get; set; }
    }
}
