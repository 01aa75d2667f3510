/*
 * Collects filters for outstanding receive orders, loads matching rows through
 * CCOutstandRO.GetDataSet, and either shows them in an MDI preview window or prints them through
 * an RDLC report. Form_Load applies defaults first and then any saved OutROFormInfo values, so the
 * saved values win. LoadDataSet fills dsRpt, mTotalDataTable and the column layout, which
 * OpenPreview and ReportPrint read afterwards.
 */
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using JALRABEX.Utility;
using JALRABEX.WinApp.CommonClass;

using Microsoft.Reporting.WinForms;

namespace JALRABEX.WinApp.frmRpt {
    public class frmRptOutstandRO_New : JALRABEXReportBase {
        /// <summary>
        /// Set to 0 by FormInit and to 1 by each LoadDataSet call; ReportPrint shows "No Record"
        /// while it is 0.
        /// </summary>
        private int iSelect;
        /// <summary>
        /// Preview column layout of key, caption, width and a trailing string. LoadDataSet rebuilds
        /// it from scratch on each call.
        /// </summary>
        private List<CommonColumnInfo> mCommonColumnInfoList;
        /// <summary>
        /// Saved filter values, applied by BindOutROFormInfoToControl only when not null.
        /// </summary>
        private OutROFormInfo mOutROFormInfo;
        private GroupBox grpFilter;
        private ccTextBox txtDocument;
        private Label lblDocument;
        private Label lblDate;
        private ccDateTimePicker dtpTo;
        private Label lblTo;
        private ccDateTimePicker dtpFrom;
        private Label lblFrom;
        private RadioButton radPeriod;
        private RadioButton radBalance;
        private ccComboBox cboCompleted;
        private Label lblEmployee;
        private ccComboBox cboEmployee;
        private Label lblBase;
        private ccComboBox cboBase;
        private JALRABEX.Utility.ReportControls.StyleOption ucStyleOption;

        public OutROFormInfo OutROFormInfo {
            get { return mOutROFormInfo; }
            set { mOutROFormInfo = value; }
        }

        /// <summary>
        /// Starts with the listed columns and is handed to GetDataSet, whose return value replaces
        /// it.
        /// </summary>
        private DataSet dsRpt = JALRABEX.Utility.JALRABEXUtility.createDataSet(
                                    new string[] {"Date","Document","BPName","Item","Line","Qty","Amt","Gst","Total"
                                    , "Qty2", "Amt2", "Gst2", "Total2","Ref","Currency","Format" });

        /// <summary>
        /// Holds the "Total" table of the loaded set; the name indexer yields null when that table
        /// is absent.
        /// </summary>
        private System.Data.DataTable mTotalDataTable = new System.Data.DataTable();
        /// <summary>
        /// Pipe-separated name and value pairs taken from ucStyleOption in ReportPrint.
        /// </summary>
        public string l_ReportOptionParameter = string.Empty;
        
        private System.ComponentModel.IContainer components = null;

        public frmRptOutstandRO_New() {
            this.Size = new Size(445, 707);
            HideRefresh();
            InitializeComponent();
        }

        private void Form_Load(object sender, System.EventArgs e) {
            this.Cursor = Cursors.WaitCursor;
            FormInit();
            BindOutROFormInfoToControl();
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// cboBase items are added here, so index 0 is "Quantity" and 1 is "Amount"; GetDataSet
        /// receives that index.
        /// </summary>
        private void FormInit() {
            InitialiseVaraible();
            iSelect = 0;
            // Index 0 is "Open" among the designer items Open, Completed and ALL.
            cboCompleted.SelectedIndex = 0;
            JALRABEXLoadCombo.loadCboEmployee(cboEmployee);
            cboBase.Items.Add("Quantity");
            cboBase.Items.Add("Amount");
            cboBase.SelectedIndex = 0;
        }

        /// <summary>
        /// Selects period mode with the current month, for example from the 1st to the 30th of a
        /// 30-day month. ReportDisplay is set to Yes before these changes and to No after them.
        /// </summary>
        public void InitialiseVaraible() {
            this.ReportDisplay = ReportDisplayEnum.Yes;
            radBalance.Checked = false;
            radPeriod.Checked = true;
            dtpFrom.Enabled = radPeriod.Checked; dtpTo.Enabled = radPeriod.Checked;
            dtpFrom.Value = JALRABEX.Utility.JALRABEXDate.MonthStart(JALRABEX.Utility.JALRABEXDate.Now());
            dtpTo.Value = JALRABEX.Utility.JALRABEXDate.MonthEnd(JALRABEX.Utility.JALRABEXDate.Now());
            this.ReportDisplay = ReportDisplayEnum.No;
        }

        /// <summary>
        /// Selects balance mode for the given document text, then loads and previews at once
        /// through FormShow.
        /// </summary>
        public void InitialiseVaraible(string sText) {
            this.ReportDisplay = ReportDisplayEnum.Yes;
            radBalance.Checked = true;
            radPeriod.Checked = false;
            dtpFrom.Enabled = radPeriod.Checked; dtpTo.Enabled = radPeriod.Checked;
            dtpFrom.Value = JALRABEX.Utility.JALRABEXDate.MonthStart(JALRABEX.Utility.JALRABEXDate.Now());
            dtpTo.Value = JALRABEX.Utility.JALRABEXDate.MonthEnd(JALRABEX.Utility.JALRABEXDate.Now());
            txtDocument.Text = sText;
            FormShow();
            this.ReportDisplay = ReportDisplayEnum.No;
        }

        /// <summary>
        /// The two click handlers ignore sender and e, because BindOutROFormInfoToControl calls
        /// them directly with nulls.
        /// </summary>
        private void radBalance_Click(object sender, System.EventArgs e) {
            if (radBalance.Checked==true){
                dtpFrom.Enabled = false;
                dtpTo.Enabled = false;
            }
        }

        private void radPeriod_Click(object sender, System.EventArgs e) {
            if (radPeriod.Checked==true){
                dtpFrom.Enabled = true;
                dtpTo.Enabled = true;
            }
        }

        protected override void FormShow() {
            LoadDataSet();
            OpenPreview();
        }

        private void LoadDataSet() {
            iSelect = 1;
            // The dates are passed even in balance mode. The completed index is 0 to 2 and the
            // employee filter is the selected value as a string.
            dsRpt = CCOutstandRO.GetDataSet(txtDocument.Text, radPeriod.Checked, dtpFrom.Value, dtpTo.Value, cboBase.SelectedIndex,cboCompleted.SelectedIndex,JALRABEX.Utility.JALRABEXCombobox.GetSelectedValueString(cboEmployee),dsRpt);
            mTotalDataTable = dsRpt.Tables["Total"];
            mCommonColumnInfoList = new List<CommonColumnInfo>();
            // The steps below move the nine shown columns to ordinals 0 to 8 to match the layout
            // list. If a column is missing, the indexer returns null and the SetOrdinal call
            // throws.
            if (dsRpt.Tables.Count > 0) {
                DataTable lDataTable;
                lDataTable = dsRpt.Tables[0];
                lDataTable.Columns["Date"].SetOrdinal(0);
                mCommonColumnInfoList.Add(new CommonColumnInfo("Date", "Date", "70", ""));
                lDataTable.Columns["Document"].SetOrdinal(1);
                mCommonColumnInfoList.Add(new CommonColumnInfo("Document", "Document", "Fill", ""));
                lDataTable.Columns["BPName"].SetOrdinal(2);
                mCommonColumnInfoList.Add(new CommonColumnInfo("BPName", "Customer", "100", ""));
                lDataTable.Columns["Item"].SetOrdinal(3);
                mCommonColumnInfoList.Add(new CommonColumnInfo("Item", "Item", "100", ""));
                lDataTable.Columns["Qty"].SetOrdinal(4);
                mCommonColumnInfoList.Add(new CommonColumnInfo("Qty", "Qty", "70", ""));
                lDataTable.Columns["Amt"].SetOrdinal(5);
                mCommonColumnInfoList.Add(new CommonColumnInfo("Total", "Amount", "100", ""));
                lDataTable.Columns["Qty2"].SetOrdinal(6);
                mCommonColumnInfoList.Add(new CommonColumnInfo("Qty2", "Qty (Used)", "100", ""));
                lDataTable.Columns["Amt2"].SetOrdinal(7);
                mCommonColumnInfoList.Add(new CommonColumnInfo("Total2", "Amount (Used).", "100", ""));
                lDataTable.Columns["Ref"].SetOrdinal(8);
                mCommonColumnInfoList.Add(new CommonColumnInfo("Ref", "Reference", "100", ""));
            }
        }

        /// <summary>
        /// Reuses an open frmCommonPreview whose caption equals this form's Text by swapping in the
        /// new tables and refreshing it. Otherwise it opens a new one. MdiParent must be set, and
        /// nothing happens when dsRpt has no tables.
        /// </summary>
        private void OpenPreview() {
            if (dsRpt.Tables.Count > 0) {
                bool bAlreadyOpen = false;
                foreach (Form mdiChild in MdiParent.MdiChildren) {
                    if (mdiChild.GetType() == typeof(frmCommonPreview))
                        if (mdiChild.Text == this.Text) {
                            ((frmCommonPreview)mdiChild).PreviewDataTable = dsRpt.Tables[0];
                            ((frmCommonPreview)mdiChild).TotalDataTable = mTotalDataTable;
                            ((frmCommonPreview)mdiChild).RefreshPreview();
                            mdiChild.Activate();
                            bAlreadyOpen = true;
                        }
                }
                if (bAlreadyOpen == false) {
                    frmCommonPreview lFrmCommonPreview;
                    lFrmCommonPreview = new frmCommonPreview(dsRpt.Tables[0], mCommonColumnInfoList, "ORO");
                    lFrmCommonPreview.Text = this.Text;
                    lFrmCommonPreview.MdiParent = this.MdiParent;
                    lFrmCommonPreview.TotalDataTable = mTotalDataTable;
                    // Places the new preview at this form's right edge; for example, X 100 and
                    // Width 445 give X 545.
                    lFrmCommonPreview.Location = new Point(this.Location.X + this.Width, Location.Y);
                    lFrmCommonPreview.Show();
                }
            }
        }

        /// <summary>
        /// Reads the style options, reloads the data, then builds the report parameters and shows
        /// the print dialog modally.
        /// </summary>
        protected override void ReportPrint() {
            l_ReportOptionParameter = ucStyleOption.ReportOptionParameterString;
            if (l_ReportOptionParameter == null)
                l_ReportOptionParameter = string.Empty;
            LoadDataSet();
            if (iSelect == 0) {
                JALRABEXMessageBox.Show("No Record", this.Text);
            } else {
                List<ReportParameter> ReportParameterList = new List<ReportParameter>();
                ReportParameterList.Add(new ReportParameter("Company", CurrentAccess.sCompanyName, false));
                ReportParameterList.Add(new ReportParameter("Title", "Receive Order Outstanding"));
                if (l_ReportOptionParameter != string.Empty) {
                    string[] ReportOption = l_ReportOptionParameter.Split('|');
                    // Reads the options in pairs, so "A|1|B|2" yields A=1 and B=2. An odd number
                    // of parts indexes past the end and throws.
                    for (int i = 0; i < ReportOption.Length; i += 2) {
                        ReportParameterList.Add(new ReportParameter(ReportOption[i], ReportOption[i + 1], false));
                    }
                }
                // GST-registered companies get the second template. "dtOutstand" is the data
                // source name that dsRpt is bound under.
                string lReportPath = CurrentAccess.sBinPath + @"\Reports\rptOUT_S0001.rdlc";
                if (CurrentAccess.isCompanyGstRegistered)
                    lReportPath = CurrentAccess.sBinPath + @"\Reports\rptOUT_S0002.rdlc";
                JALRABEXPrint PReport = new JALRABEXPrint(lReportPath, "dtOutstand", dsRpt, ReportParameterList.ToArray());
                PReport.StartPosition = FormStartPosition.CenterScreen;
                PReport.ShowDialog();
            }
        }

        /// <summary>
        /// Each radio button is set and then its handler is run, so the date pickers end up enabled
        /// to match whichever button was set last. The Text assignments only select an entry whose
        /// text matches exactly.
        /// </summary>
        private void BindOutROFormInfoToControl() {
            if (mOutROFormInfo != null) {
                radBalance.Checked = mOutROFormInfo.radBalanceValue;
                radBalance_Click(null, null);
                radPeriod.Checked = mOutROFormInfo.radPeriodValue;
                radPeriod_Click(null, null);
                dtpFrom.Value = mOutROFormInfo.dtpFromValue;
                dtpTo.Value = mOutROFormInfo.dtpToValue;
                cboCompleted.Text = mOutROFormInfo.cboCompletedValue;
                txtDocument.Text = mOutROFormInfo.txtDocumentValue;
                JALRABEXCombobox.SetSelectedValue(cboEmployee, mOutROFormInfo.cboEmployeeValue);
                cboBase.Text = mOutROFormInfo.cboBaseValue;
            }
        }
        #region Windows Form Designer generated code
        /// <summary>
        /// Disposes the designer components container, then lets the base form dispose.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. radBalance starts checked here, but InitialiseVaraible switches to
        /// period mode during Form_Load.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmRptOutstandRO_New));
            this.grpFilter = new System.Windows.Forms.GroupBox();
            this.cboEmployee = new JALRABEX.Utility.ccComboBox();
            this.lblEmployee = new System.Windows.Forms.Label();
            this.cboCompleted = new JALRABEX.Utility.ccComboBox();
            this.txtDocument = new JALRABEX.Utility.ccTextBox();
            this.lblDocument = new System.Windows.Forms.Label();
            this.lblDate = new System.Windows.Forms.Label();
            this.dtpTo = new JALRABEX.Utility.ccDateTimePicker();
            this.lblTo = new System.Windows.Forms.Label();
            this.dtpFrom = new JALRABEX.Utility.ccDateTimePicker();
            this.lblFrom = new System.Windows.Forms.Label();
            this.radPeriod = new System.Windows.Forms.RadioButton();
            this.radBalance = new System.Windows.Forms.RadioButton();
            this.lblBase = new System.Windows.Forms.Label();
            this.cboBase = new JALRABEX.Utility.ccComboBox();
            this.ucStyleOption = new JALRABEX.Utility.ReportControls.StyleOption();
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
            this.tpgPreview.Controls.Add(this.cboBase);
            this.tpgPreview.Controls.Add(this.lblBase);
            this.tpgPreview.Controls.Add(this.grpFilter);
            this.tpgPreview.Controls.SetChildIndex(this.grpFilter, 0);
            this.tpgPreview.Controls.SetChildIndex(this.lblBase, 0);
            this.tpgPreview.Controls.SetChildIndex(this.cboBase, 0);
            this.tpgPreview.Controls.SetChildIndex(this.ucStyleOption, 0);
            // 
            // grpFilter
            // 
            this.grpFilter.BackColor = System.Drawing.Color.Transparent;
            this.grpFilter.Controls.Add(this.cboEmployee);
            this.grpFilter.Controls.Add(this.lblEmployee);
            this.grpFilter.Controls.Add(this.cboCompleted);
            this.grpFilter.Controls.Add(this.txtDocument);
            this.grpFilter.Controls.Add(this.lblDocument);
            this.grpFilter.Controls.Add(this.lblDate);
            this.grpFilter.Controls.Add(this.dtpTo);
            this.grpFilter.Controls.Add(this.lblTo);
            this.grpFilter.Controls.Add(this.dtpFrom);
            this.grpFilter.Controls.Add(this.lblFrom);
            this.grpFilter.Controls.Add(this.radPeriod);
            this.grpFilter.Controls.Add(this.radBalance);
            this.grpFilter.Location = new System.Drawing.Point(10, 15);
            this.grpFilter.Name = "grpFilter";
            this.grpFilter.Size = new System.Drawing.Size(416, 226);
            this.grpFilter.TabIndex = 0;
            this.grpFilter.TabStop = false;
            this.grpFilter.Text = "Filter";
            // 
            // cboEmployee
            // 
            this.cboEmployee.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboEmployee.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboEmployee.FormattingEnabled = true;
            this.cboEmployee.Location = new System.Drawing.Point(137, 180);
            this.cboEmployee.Name = "cboEmployee";
            this.cboEmployee.Size = new System.Drawing.Size(258, 24);
            this.cboEmployee.TabIndex = 8;
            // 
            // lblEmployee
            // 
            this.lblEmployee.AutoSize = true;
            this.lblEmployee.BackColor = System.Drawing.Color.Transparent;
            this.lblEmployee.Location = new System.Drawing.Point(66, 183);
            this.lblEmployee.Name = "lblEmployee";
            this.lblEmployee.Size = new System.Drawing.Size(63, 16);
            this.lblEmployee.TabIndex = 16;
            this.lblEmployee.Text = "Employee";
            // 
            // cboCompleted
            // 
            this.cboCompleted.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboCompleted.FormattingEnabled = true;
            this.cboCompleted.Items.AddRange(new object[] {
            "Open",
            "Completed",
            "ALL"});
            this.cboCompleted.Location = new System.Drawing.Point(137, 112);
            this.cboCompleted.Name = "cboCompleted";
            this.cboCompleted.Size = new System.Drawing.Size(121, 24);
            this.cboCompleted.TabIndex = 4;
            // 
            // txtDocument
            // 
            this.txtDocument.Location = new System.Drawing.Point(137, 151);
            this.txtDocument.Name = "txtDocument";
            this.txtDocument.Size = new System.Drawing.Size(258, 23);
            this.txtDocument.TabIndex = 5;
            this.txtDocument.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Normal;
            // 
            // lblDocument
            // 
            this.lblDocument.AutoSize = true;
            this.lblDocument.BackColor = System.Drawing.Color.Transparent;
            this.lblDocument.Location = new System.Drawing.Point(66, 154);
            this.lblDocument.Name = "lblDocument";
            this.lblDocument.Size = new System.Drawing.Size(65, 16);
            this.lblDocument.TabIndex = 13;
            this.lblDocument.Text = "Document";
            // 
            // lblDate
            // 
            this.lblDate.AutoSize = true;
            this.lblDate.BackColor = System.Drawing.Color.Transparent;
            this.lblDate.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDate.Location = new System.Drawing.Point(134, 22);
            this.lblDate.Name = "lblDate";
            this.lblDate.Size = new System.Drawing.Size(34, 16);
            this.lblDate.TabIndex = 9;
            this.lblDate.Text = "Date";
            // 
            // dtpTo
            // 
            this.dtpTo.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtpTo.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpTo.Location = new System.Drawing.Point(184, 77);
            this.dtpTo.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.dtpTo.Name = "dtpTo";
            this.dtpTo.Size = new System.Drawing.Size(174, 23);
            this.dtpTo.TabIndex = 3;
            this.dtpTo.Value = new System.DateTime(2000, 1, 1, 0, 0, 0, 0);
            // 
            // lblTo
            // 
            this.lblTo.AutoSize = true;
            this.lblTo.BackColor = System.Drawing.Color.Transparent;
            this.lblTo.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTo.Location = new System.Drawing.Point(134, 82);
            this.lblTo.Name = "lblTo";
            this.lblTo.Size = new System.Drawing.Size(25, 16);
            this.lblTo.TabIndex = 11;
            this.lblTo.Text = "Till";
            // 
            // dtpFrom
            // 
            this.dtpFrom.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtpFrom.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpFrom.Location = new System.Drawing.Point(184, 47);
            this.dtpFrom.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.dtpFrom.Name = "dtpFrom";
            this.dtpFrom.Size = new System.Drawing.Size(174, 23);
            this.dtpFrom.TabIndex = 2;
            this.dtpFrom.Value = new System.DateTime(2000, 1, 1, 0, 0, 0, 0);
            // 
            // lblFrom
            // 
            this.lblFrom.AutoSize = true;
            this.lblFrom.BackColor = System.Drawing.Color.Transparent;
            this.lblFrom.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFrom.Location = new System.Drawing.Point(134, 52);
            this.lblFrom.Name = "lblFrom";
            this.lblFrom.Size = new System.Drawing.Size(38, 16);
            this.lblFrom.TabIndex = 10;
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
            this.radPeriod.TabIndex = 1;
            this.radPeriod.Text = "Period :";
            this.radPeriod.UseVisualStyleBackColor = false;
            this.radPeriod.Click += new System.EventHandler(this.radPeriod_Click);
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
            this.radBalance.Click += new System.EventHandler(this.radBalance_Click);
            // 
            // lblBase
            // 
            this.lblBase.AutoSize = true;
            this.lblBase.BackColor = System.Drawing.Color.Transparent;
            this.lblBase.Location = new System.Drawing.Point(7, 254);
            this.lblBase.Name = "lblBase";
            this.lblBase.Size = new System.Drawing.Size(211, 16);
            this.lblBase.TabIndex = 1008;
            this.lblBase.Text = "Oustanding Documents are base on";
            // 
            // cboBase
            // 
            this.cboBase.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboBase.FormattingEnabled = true;
            this.cboBase.Location = new System.Drawing.Point(224, 251);
            this.cboBase.Name = "cboBase";
            this.cboBase.Size = new System.Drawing.Size(107, 24);
            this.cboBase.TabIndex = 1009;
            // 
            // ucStyleOption
            // 
            this.ucStyleOption.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.ucStyleOption.Location = new System.Drawing.Point(10, 282);
            this.ucStyleOption.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ucStyleOption.MaximumSize = new System.Drawing.Size(416, 150);
            this.ucStyleOption.MinimumSize = new System.Drawing.Size(416, 150);
            this.ucStyleOption.Name = "ucStyleOption";
            this.ucStyleOption.ReportOptionParameterString = null;
            this.ucStyleOption.ReportOptionPath = null;
            this.ucStyleOption.Size = new System.Drawing.Size(416, 150);
            this.ucStyleOption.TabIndex = 1010;
            // 
            // frmRptOutstandRO_New
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(429, 668);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "frmRptOutstandRO_New";
            this.Text = "Receive Order Outstanding";
            this.Load += new System.EventHandler(this.Form_Load);
            this.tpgPreview.ResumeLayout(false);
            this.tpgPreview.PerformLayout();
            this.grpFilter.ResumeLayout(false);
            this.grpFilter.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
