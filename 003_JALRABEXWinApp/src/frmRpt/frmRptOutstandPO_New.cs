/*
 * Runs the outstanding purchase order report: the user sets filters on this form, and the data
 * comes back as a data set shown in a shared preview window or printed from an RDLC report.
 * Form_Load first applies the defaults in FormInit and then overwrites them with any saved
 * OutPOFormInfo snapshot. LoadDataSet turns the control state into arguments for
 * CCOutstandPO.GetDataSet and keeps the result in dsRpt, mTotalDataTable and
 * mCommonColumnInfoList. FormShow and ReportPrint both call LoadDataSet first, so each preview or
 * print reflects the filters at that moment.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Reporting.WinForms;
using System.Collections.Generic;
using System.Data;
using JALRABEX.Utility;
using JALRABEX.WinApp.CommonClass;
namespace JALRABEX.WinApp.frmRpt
{
    public partial class frmRptOutstandPO_New : JALRABEXReportBase
    {
        /// <summary>
        /// Set to 0 by FormInit and to 1 by each LoadDataSet call; ReportPrint checks it before
        /// building the report.
        /// </summary>
        private int iSelect;
        private List<CommonColumnInfo> mCommonColumnInfoList;
        /// <summary>
        /// Saved filter state. When set before the form loads, BindOutPOFormToControl copies it
        /// onto the controls.
        /// </summary>
        private OutPOFormInfo mOutPOFormInfo;
        public OutPOFormInfo OutPOFormInfo
        {
            get { return mOutPOFormInfo; }
            set { mOutPOFormInfo = value; }
        }

        /// <summary>
        /// Starts with the named columns and is passed into GetDataSet, which returns the data set
        /// that replaces this one.
        /// </summary>
        DataSet dsRpt = JALRABEXUtility.createDataSet(new string[] { 
            "Date",
            "Document",
            "BPName",
            "Item",
            "Line",
            "Qty",
            "Amt",
            "Gst",
            "Total",
            "Qty2",
            "Amt2",
            "Gst2",
            "Total2",
            "Ref",
            "Type",
            "Currency",
            "Format"});
        DataTable mTotalDataTable = new DataTable();

        /// <summary>
        /// A '|'-separated list of report parameter names and values, read from the style option
        /// control on each print.
        /// </summary>
        public String l_ReportOptionParameter = String.Empty;
        public frmRptOutstandPO_New()
        {
            // Set before InitializeComponent, which assigns its own ClientSize afterwards.
            Size = new Size(575, 707);
            HideRefresh();

            InitializeComponent();
        }

        private void Form_Load(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;

            // Defaults must come first, so values from a saved OutPOFormInfo override them rather
            // than the reverse.
            FormInit();
            BindOutPOFormToControl();

            Cursor = Cursors.Default;
        }
        private void FormInit()
        {
            InitialiseVaraible();

            iSelect = 0;
            
            // Index 2 is "ALL" among "RO", "Invoice" and "ALL"; the other three combos start on
            // their first item.
            cboType.SelectedIndex = 2;
            cboContract.SelectedIndex = 0;
            cboApproved.SelectedIndex = 0;
            cboClosed.SelectedIndex = 0;

            JALRABEXLoadCombo.loadCboEmployee(cboEmployee);

            // Added here rather than in the designer; LoadDataSet passes only SelectedIndex, so 0
            // means Quantity and 1 means Amount.
            cboBase.Items.Add("Quantity");
            cboBase.Items.Add("Amount");
            cboBase.SelectedIndex = 0;
        }
        public void InitialiseVaraible()
        {
            // ReportDisplay stays Yes only while the controls are being set, and is set back to No
            // at the end.
            ReportDisplay = ReportDisplayEnum.Yes;
            radBalance.Checked = false;
            radPeriod.Checked = true;
            // Sets the date pickers directly, because setting Checked in code does not raise the
            // Click handlers.
            dtpFrom.Enabled = radPeriod.Checked;
            dtpTo.Enabled = radPeriod.Checked;
            // The default period is the current month, for example the 1st to the last day of the
            // month that Now falls in.
            dtpFrom.Value = JALRABEXDate.MonthStart(JALRABEXDate.Now());
            dtpTo.Value = JALRABEXDate.MonthEnd(JALRABEXDate.Now());
            ReportDisplay = ReportDisplayEnum.No;
        }
        /// <summary>
        /// Entry point for showing one document at once: switches to Balance mode, fills the
        /// document filter and runs FormShow before restoring ReportDisplay.
        /// </summary>
        public void InitialiseVaraible(String sText)
        {
            ReportDisplay = ReportDisplayEnum.Yes;
            radBalance.Checked = true;
            radPeriod.Checked = false;
            dtpFrom.Enabled = radPeriod.Checked;
            dtpTo.Enabled = radPeriod.Checked;
            dtpFrom.Value = JALRABEXDate.MonthStart(JALRABEXDate.Now());
            dtpTo.Value = JALRABEXDate.MonthEnd(JALRABEXDate.Now());

            txtDocument.Text = sText;
            FormShow();
            ReportDisplay = ReportDisplayEnum.No;
        }
        private void radBalance_Click(object sender, EventArgs e)
        {
            // The date range is used only in Period mode, so it is disabled when Balance is
            // chosen.
            if (radBalance.Checked)
            {
                dtpFrom.Enabled = false;
                dtpTo.Enabled = false;
            }
        }
        private void radPeriod_Click(object sender, EventArgs e)
        {
            if (radPeriod.Checked)
            {
                dtpFrom.Enabled = true;
                dtpTo.Enabled = true;
            }
        }

        protected override void FormShow()
        {
            LoadDataSet();
            OpenPreview();
        }

        private void LoadDataSet()
        {
            iSelect = 1;

            // Combo filters are passed as indices, not text, so reordering their items changes
            // what is queried. radPeriod.Checked tells the query whether the date range applies.
            dsRpt = CCOutstandPO.GetDataSet(
                cboType.SelectedIndex,
                txtDocument.Text,
                radPeriod.Checked,
                cboContract.SelectedIndex,
                cboApproved.SelectedIndex,
                cboBase.SelectedIndex,
                cboClosed.SelectedIndex,
                dtpFrom.Value,
                dtpTo.Value,
                JALRABEXCombobox.GetSelectedValueString(cboEmployee), 
                dsRpt);
            // The DataTableCollection string indexer returns null when no "Total" table exists, so
            // the preview and report can receive null.
            mTotalDataTable = dsRpt.Tables["Total"];

            mCommonColumnInfoList = new List<CommonColumnInfo>();
            if (dsRpt.Tables.Count > 0)
            {
                System.Data.DataTable dataTable = dsRpt.Tables[0];

                // Fixes the first ten column positions so the preview grid and the column info
                // list below line up.
                dataTable.Columns["Date"].SetOrdinal(0);
                // Each entry gives a column key, a header caption, and a width that is either a
                // pixel count or "Fill".
                mCommonColumnInfoList.Add(new CommonColumnInfo("Date", "Date", "70", ""));
                dataTable.Columns["Document"].SetOrdinal(1);
                mCommonColumnInfoList.Add(new CommonColumnInfo("Document", "Document", "Fill", ""));
                dataTable.Columns["BPName"].SetOrdinal(2);
                mCommonColumnInfoList.Add(new CommonColumnInfo("BPName", "Customer", "100", ""));
                dataTable.Columns["Item"].SetOrdinal(3);
                mCommonColumnInfoList.Add(new CommonColumnInfo("Item", "Item", "100", ""));
                dataTable.Columns["Qty"].SetOrdinal(4);
                mCommonColumnInfoList.Add(new CommonColumnInfo("Qty", "Qty", "70", ""));
                dataTable.Columns["Amt"].SetOrdinal(5);
                mCommonColumnInfoList.Add(new CommonColumnInfo("Total", "Amount", "100", ""));
                dataTable.Columns["Qty2"].SetOrdinal(6);
                mCommonColumnInfoList.Add(new CommonColumnInfo("Qty2", "Qty (Used)", "100", ""));
                dataTable.Columns["Amt2"].SetOrdinal(7);
                mCommonColumnInfoList.Add(new CommonColumnInfo("Total2", "Amount (Used).", "100", ""));
                dataTable.Columns["Ref"].SetOrdinal(8);
                mCommonColumnInfoList.Add(new CommonColumnInfo("Ref", "Reference", "100", ""));
                dataTable.Columns["Type"].SetOrdinal(9);
                mCommonColumnInfoList.Add(new CommonColumnInfo("Type", "Type", "100", ""));
            }
        }

        private void OpenPreview()
        {
            if (dsRpt.Tables.Count > 0)
            {
                bool bPreviewOpened = false;
                // MdiParent must be set, since its children are scanned for a preview window
                // already opened by this report.
                foreach (Form oForm in MdiParent.MdiChildren)
                {
                    if (oForm.GetType() == typeof(frmCommonPreview))
                    {
                        // Matches by window title, so two report forms with the same Text would
                        // share one preview.
                        if (oForm.Text == this.Text)
                        {
                            ((frmCommonPreview)oForm).PreviewDataTable = dsRpt.Tables[0];
                            ((frmCommonPreview)oForm).TotalDataTable = mTotalDataTable;
                            ((frmCommonPreview)oForm).RefreshPreview();
                            // Reuses the open preview: its tables are swapped and it is refreshed
                            // instead of opening a second window.
                            oForm.Activate();
                            bPreviewOpened = true;
                        }
                    }
                }

                if (!bPreviewOpened)
                {
                    frmCommonPreview frmPreview = new frmCommonPreview(dsRpt.Tables[0], mCommonColumnInfoList, "OPO");
                    frmPreview.Text = this.Text;
                    frmPreview.MdiParent = MdiParent;
                    frmPreview.TotalDataTable = mTotalDataTable;
                    // A new preview opens next to this form, with its left edge at this form's
                    // right edge.
                    frmPreview.Location = new Point(this.Location.X + this.Width, this.Location.Y);
                    frmPreview.Show();
                }
            }
        }

        protected override void ReportPrint()
        {
            l_ReportOptionParameter = ucStyleOption.ReportOptionParameterString;
            // A null option string is treated as empty, so no extra parameters are added.
            if (l_ReportOptionParameter == null) l_ReportOptionParameter = string.Empty;

            LoadDataSet();

            if (iSelect == 0)
            {
                JALRABEXMessageBox.Show("No Record", this.Text);
            }
            else
            {
                List<ReportParameter> oParaList = new List<ReportParameter>();
                // The third argument false keeps the Company parameter hidden from the report
                // viewer's parameter prompt.
                oParaList.Add(new ReportParameter("Company", CurrentAccess.sCompanyName, false));
                oParaList.Add(new ReportParameter("Title", "Purchase Order Outstanding"));

                if (l_ReportOptionParameter != string.Empty)
                {
                    String[] l_ParaString = l_ReportOptionParameter.Split('|');
                    // Reads the string as name and value pairs; "A|1|B|2" gives parameters A=1 and
                    // B=2.
                    for (var l_i = 0; l_i < l_ParaString.Length; l_i += 2)
                        oParaList.Add(new ReportParameter(l_ParaString[l_i], l_ParaString[l_i + 1], false));
                }

                // GST-registered companies get the S0002 layout; all others use S0001.
                string gst = CurrentAccess.sBinPath + @"\Reports\rptOUT_S0001.rdlc";

                if(CurrentAccess.isCompanyGstRegistered)
                    gst = CurrentAccess.sBinPath + @"\Reports\rptOUT_S0002.rdlc";

                JALRABEXPrint oPrint = new JALRABEXPrint(
                    gst,
                    "dtOutstand", dsRpt, oParaList.ToArray());
                oPrint.StartPosition = FormStartPosition.CenterScreen;
                oPrint.ShowDialog();
            }
        }

        private void BindOutPOFormToControl()
        {
            if (mOutPOFormInfo != null)
            {
                radBalance.Checked = mOutPOFormInfo.radBalanceValue;
                // Called by hand because setting Checked in code does not raise Click. Balance is
                // synced first, then Period, so if both saved values are true the date pickers end
                // up enabled.
                radBalance_Click(null, null);
                radPeriod.Checked = mOutPOFormInfo.radPeriodValue;
                radPeriod_Click(null, null);
                dtpFrom.Value = mOutPOFormInfo.dtpFromValue;
                dtpTo.Value = mOutPOFormInfo.dtpToValue;
                // The combos are restored by their display text, so saved strings must match item
                // text such as "ALL" or "Open".
                cboType.Text = mOutPOFormInfo.cboTypeValue;
                cboContract.Text = mOutPOFormInfo.cboContractValue;
                cboApproved.Text = mOutPOFormInfo.cboApprovedValue;
                cboClosed.Text = mOutPOFormInfo.cboClosedValue;
                txtDocument.Text = mOutPOFormInfo.txtDocumentValue;
                JALRABEXCombobox.SetSelectedValue(cboEmployee, mOutPOFormInfo.cboEmployeeValue);
                cboBase.Text = mOutPOFormInfo.cboBaseValue;

            }
        }
    }
    /// <summary>
    /// A snapshot of the filter controls' values: booleans for the radio buttons, dates for the
    /// pickers and display text for the combos and the document box.
    /// </summary>
    public class OutPOFormInfo
    {
        public Boolean radBalanceValue { get; set; }
        public Boolean radPeriodValue { get; set; }
        public DateTime dtpFromValue { get; set; }
        public DateTime dtpToValue { get; set; }
        public string cboTypeValue { get; set; }
        public string cboContractValue { get; set; }
        public string cboApprovedValue { get; set; }
        public string cboClosedValue { get; set; }
        public string txtDocumentValue { get; set; }
        public string cboEmployeeValue { get; set; }
        public string cboBaseValue { get; set; }
    }
}
