/*
 * Collects filters for an outstanding-quotation report, fetches the rows through
 * CCOutstandQO.GetDataSet, and either shows them in a shared MDI preview window or prints them as
 * an RDLC report. On load, FormInit sets defaults and BindOutQOFormToControl then overwrites them
 * with any saved OutQOFormInfo. FormShow runs LoadDataSet and then OpenPreview, while ReportPrint
 * calls LoadDataSet itself before printing. dsRpt, mTotalDataTable and mCommonColumnInfoList are
 * filled by LoadDataSet and read by the preview and print paths, so they always reflect the last
 * load.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using JALRABEX.Utility;
using System.Data;
using JALRABEX.BusinessLayer;
using JALRABEX.WinApp.CommonClass;
using System.Collections.Generic;
using Microsoft.Reporting.WinForms;

namespace JALRABEX.WinApp.frmRpt
{
    public partial class frmRptOutstandQO_New : JALRABEXReportBase
    {
        #region Specific Variable

        /// <summary>
        /// Set to 0 by FormInit and to 1 at the start of each LoadDataSet call; ReportPrint checks
        /// it right after loading.
        /// </summary>
        private int iSelect;
        /// <summary>
        /// Seeded with the report's column names, passed into GetDataSet as its last argument, and
        /// replaced by the set that call returns.
        /// </summary>
        private DataSet dsRpt = JALRABEX.Utility.JALRABEXUtility.createDataSet(new string[] { "Date", "Document", "BPName", "Item", "Line", "Qty", "Amt", "Gst", "Total", "Qty2", "Amt2", "Gst2", "Total2", "Ref", "Type", "Currency", "Format" });
        /// <summary>
        /// Taken from the loaded set's "Total" table; the DataTableCollection name indexer returns
        /// null when no such table exists, and the preview receives it either way.
        /// </summary>
        private DataTable mTotalDataTable = new DataTable();
        /// <summary>
        /// Rebuilt on every load; each entry pairs a field name with a header and a width, where
        /// "Fill" is used for Document and the rest are pixel strings.
        /// </summary>
        private List<CommonColumnInfo> mCommonColumnInfoList;
        /// <summary>
        /// Holds the style option's pipe-separated name/value string; null is turned into empty
        /// before use.
        /// </summary>
        public string l_ReportOptionParameter = string.Empty;
		private OutQOFormInfo mOutQOFormInfo;
        #endregion

        #region Constructor

        public frmRptOutstandQO_New()
        {
            this.Size = new System.Drawing.Size(575, 707);
            HideRefresh();
            InitializeComponent();
        }

		/// <summary>
		/// Must be assigned before the form loads for the saved filters to be applied; when null,
		/// the FormInit defaults stay.
		/// </summary>
		public OutQOFormInfo OutQOFormInfo
        {
            set { mOutQOFormInfo = value; }
            get { return mOutQOFormInfo; }
        }
		
        #endregion

        #region Initial Declaration / Form Prepare

        /// <summary>
        /// FormInit must run first because it adds the cboBase items and default selections that
        /// the binding step then overrides; in the other order the restored filters would be lost.
        /// </summary>
        private void Form_Load(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            FormInit();
			BindOutQOFormToControl();
            this.Cursor = Cursors.Default;
        }

        private void FormInit()
        {

            InitialiseVaraible();

            // Data //
            iSelect = 0;
            // Index 2 of cboType is "ALL"; index 0 of the next three combos is "Contract",
            // "Approved" and "Open". GetDataSet receives these indices, so the designer's item
            // order is part of its contract.
            cboType.SelectedIndex = 2;
            cboContract.SelectedIndex = 0;
            cboApproved.SelectedIndex = 0;
            cboClosed.SelectedIndex = 0;
            JALRABEXLoadCombo.loadCboEmployee(cboEmployee);
            // cboBase gets its items here rather than in the designer, so its Text can only be
            // restored after this runs.
            cboBase.Items.Add("Quantity");
            cboBase.Items.Add("Amount");
            cboBase.SelectedIndex = 0;
        }

        /// <summary>
        /// Overrides the designer's Balance default with Period mode over the current month, e.g.
        /// MonthStart and MonthEnd of today's date, with both pickers enabled.
        /// </summary>
        public void InitialiseVaraible()
        {
            ReportDisplay = ReportDisplayEnum.Yes;

            radBalance.Checked = false;
            radPeriod.Checked = true;
            dtpFrom.Enabled = radPeriod.Checked;
			dtpTo.Enabled = radPeriod.Checked;		
            dtpFrom.Value = JALRABEXDate.MonthStart(JALRABEXDate.Now());
            dtpTo.Value = JALRABEXDate.MonthEnd(JALRABEXDate.Now());

            ReportDisplay = ReportDisplayEnum.No;
        }

        /// <summary>
        /// Opens in Balance mode for the given document text and immediately loads and previews;
        /// the month dates are still filled in and passed to GetDataSet even though their pickers
        /// are disabled.
        /// </summary>
        public void InitialiseVaraible(string sText)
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

        /// <summary>
        /// Setting Checked in code does not raise Click, which is why BindOutQOFormToControl calls
        /// this handler and radPeriod_Click directly.
        /// </summary>
        private void radBalance_Click(object sender, EventArgs e)
        {
            if (radBalance.Checked)
            {
                this.dtpFrom.Enabled = false;
				this.dtpTo.Enabled = false;
            }
        }

        private void radPeriod_Click(object sender, EventArgs e)
        {
            if (radPeriod.Checked)
            {
                this.dtpFrom.Enabled = true;
				this.dtpTo.Enabled = true;
            }
        }

        #endregion

        #region Event
        protected override void FormShow()
        {
            LoadDataSet();
            OpenPreview();
        }

        private void LoadDataSet()
        {
            iSelect = 1;
            dsRpt = CCOutstandQO.GetDataSet(cboType.SelectedIndex, txtDocument.Text, radPeriod.Checked, dtpFrom.Value, dtpTo.Value, cboContract.SelectedIndex, cboApproved.SelectedIndex,cboBase.SelectedIndex,
                cboClosed.SelectedIndex, JALRABEXCombobox.GetSelectedValueString(cboEmployee), dsRpt);
            // Read before the Tables.Count check below, so it runs whatever the returned set
            // holds.
            mTotalDataTable = dsRpt.Tables["Total"];

            mCommonColumnInfoList = new List<CommonColumnInfo>();

            if (dsRpt.Tables.Count > 0)
            {
                // Columns are moved to fixed ordinals in the same order as the column-info
                // entries, so the preview grid shows them in this sequence.
                DataTable dt = dsRpt.Tables[0];
                dt.Columns["Date"].SetOrdinal(0);
                mCommonColumnInfoList.Add(new CommonColumnInfo("Date", "Date", "70", ""));
                dt.Columns["Document"].SetOrdinal(1);
                mCommonColumnInfoList.Add(new CommonColumnInfo("Document", "Document", "Fill", ""));
                dt.Columns["BPName"].SetOrdinal(2);
                mCommonColumnInfoList.Add(new CommonColumnInfo("BPName", "Customer", "100", ""));
                dt.Columns["Item"].SetOrdinal(3);
                mCommonColumnInfoList.Add(new CommonColumnInfo("Item", "Item", "100", ""));
                dt.Columns["Qty"].SetOrdinal(4);
                mCommonColumnInfoList.Add(new CommonColumnInfo("Qty", "Qty", "70", ""));
                dt.Columns["Amt"].SetOrdinal(5);
                mCommonColumnInfoList.Add(new CommonColumnInfo("Total", "Amount", "100", ""));
                dt.Columns["Qty2"].SetOrdinal(6);
                mCommonColumnInfoList.Add(new CommonColumnInfo("Qty2", "Qty (Used)", "100", ""));
                dt.Columns["Amt2"].SetOrdinal(7);
                mCommonColumnInfoList.Add(new CommonColumnInfo("Total2", "Amount (Used).", "100", ""));
                dt.Columns["Ref"].SetOrdinal(8);
                mCommonColumnInfoList.Add(new CommonColumnInfo("Ref", "Reference", "100", ""));
                dt.Columns["Type"].SetOrdinal(9);
                
            }
        }

        private void OpenPreview()
        {
            if (dsRpt.Tables.Count > 0)
            {
                bool isDataSource = false;

                // A preview whose caption matches this form's Text is reused, so each report title
                // keeps a single preview window that gets new tables and a refresh.
                foreach (Form frm in this.MdiParent.MdiChildren)
                {
                    if (frm.GetType() == typeof(frmCommonPreview))
                    {
                        if (frm.Text == this.Text)
                        {
                            ((frmCommonPreview)frm).PreviewDataTable = dsRpt.Tables[0];
                            ((frmCommonPreview)frm).TotalDataTable = mTotalDataTable;
                            ((frmCommonPreview)frm).RefreshPreview();
                            frm.Activate();
                            isDataSource = true;
                        }
                    }

                }

                if (isDataSource == false)
                {
					// No matching preview was found, so a new one is created and placed directly
					// to the right of this form, at X = this.Left + this.Width and the same top.
					frmCommonPreview oPreview = new frmCommonPreview(dsRpt.Tables[0], mCommonColumnInfoList, "OQO");
                    oPreview.Text = this.Text;
                    oPreview.MdiParent = this.MdiParent;
                    oPreview.TotalDataTable = mTotalDataTable;
                    oPreview.Location = new Point(this.Location.X + this.Width, this.Location.Y);
                    oPreview.Show();
                }
            }
        }

        protected override void ReportPrint()
        {
            l_ReportOptionParameter = this.ucStyleOption.ReportOptionParameterString;
            if (l_ReportOptionParameter == null)
                l_ReportOptionParameter = string.Empty;

            LoadDataSet();
            if (iSelect == 0)
            {
                JALRABEXMessageBox.Show("No Record", this.Text);
                return;
            }
            // Company and the style option parameters are added with visible set to false; Title
            // uses the constructor without that flag.
            List<ReportParameter> parameters = new List<ReportParameter>();
            parameters.Add(new ReportParameter("Company", CurrentAccess.sCompanyName, false));
            parameters.Add(new ReportParameter("Title", "Quotation Outstanding"));

            if (l_ReportOptionParameter != string.Empty)
            {
                string[] l_arrOptionReportParameter = l_ReportOptionParameter.Split('|');

                // The option string is read in name/value pairs: "A|1|B|2" yields parameters A=1
                // and B=2.
                for (int i = 0; i < l_arrOptionReportParameter.Length; i = i + 2)
                {
                    parameters.Add(new ReportParameter(l_arrOptionReportParameter[i], l_arrOptionReportParameter[i + 1], false));
                }
            }

            // GST-registered companies get rptOUT_S0002 and others get rptOUT_S0001; both are
            // passed the data under the name "dtOutstand".
            string l_reportPath = CurrentAccess.sBinPath + "\\Reports\\rptOUT_S0001.rdlc";
            if (CurrentAccess.isCompanyGstRegistered)
                l_reportPath = CurrentAccess.sBinPath + "\\Reports\\rptOUT_S0002.rdlc";


            JALRABEXPrint oPrint = new JALRABEXPrint(l_reportPath, "dtOutstand", dsRpt, parameters.ToArray());
            oPrint.StartPosition = FormStartPosition.CenterScreen;
            oPrint.ShowDialog();
        }

        #endregion

		#region OutQOFormInfo

        private void BindOutQOFormToControl()
        {
            if (mOutQOFormInfo != null)
            {
                // Each radio value is applied and then its click handler runs, so the date
                // pickers' enabled state follows the restored mode.
                this.radBalance.Checked = mOutQOFormInfo.radBalanceValue;
                radBalance_Click(null, null);
                this.radPeriod.Checked = mOutQOFormInfo.radPeriodValue;
                radPeriod_Click(null, null);
                this.dtpFrom.Value = mOutQOFormInfo.dtpFromValue;
                this.dtpTo.Value = mOutQOFormInfo.dtpToValue;
                this.cboType.Text = mOutQOFormInfo.cboTypeValue;
                this.cboContract.Text = mOutQOFormInfo.cboContractValue;
                this.cboApproved.Text = mOutQOFormInfo.cboApprovedValue;
                this.cboClosed.Text = mOutQOFormInfo.cboClosedValue;
                this.txtDocument.Text = mOutQOFormInfo.txtDocumentValue;
                // Employee is restored by value through the helper, while the other combos are
                // restored by their display text.
                JALRABEXCombobox.SetSelectedValue(cboEmployee, mOutQOFormInfo.cboEmployeeValue);
                this.cboBase.Text = mOutQOFormInfo.cboBaseValue;
            }
        }
		#endregion
    }

	#region Outstand Quo Form Info
	/// <summary>
	/// Snapshot of the filter controls that BindOutQOFormToControl reads: display texts for most
	/// combos, a value string for the employee, and the radio states and dates.
	/// </summary>
	public class OutQOFormInfo     
    {
        public bool radBalanceValue { get; set; }
        public bool radPeriodValue { get; set; }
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
	#endregion
}
