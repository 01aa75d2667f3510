/*
 * A filter form for the Delivery Order Outstanding report. It loads the filtered rows into a
 * shared DataSet, then shows them either in an on-screen preview window or in a printed RDLC
 * report. On load it sets default filter values, then copies in any saved OutDOFormInfo snapshot.
 * FormShow and ReportPrint both call LoadDataSet first, because OpenPreview and the print path
 * read dsRpt, mTotalDataTable and mCommonColumnInfoList, which LoadDataSet fills.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Resources;
using JALRABEX.WinApp.CommonClass;
using JALRABEX.Utility;
using Microsoft.Reporting.WinForms;

namespace JALRABEX.WinApp.frmRpt {

    public class frmRptOutstandDO_New : JALRABEXReportBase {

        #region "Private Variable"
        /// <summary>
        /// Set to 0 by FormInit and to 1 at the start of each LoadDataSet call; ReportPrint checks
        /// it after loading.
        /// </summary>
        private int iSelect;
        /// <summary>
        /// Preview column layout, rebuilt on every LoadDataSet; each entry's width is either pixels
        /// or "Fill".
        /// </summary>
        private List<CommonColumnInfo> mCommonColumnInfoList;
        private OutDOFormInfo mOutDOFormInfo;
   
        /// <summary>
        /// Starts as an empty schema with the report columns. It is passed into
        /// CCOutstandDO.GetDataSet and then replaced by whatever that call returns.
        /// </summary>
        private System.Data.DataSet dsRpt = JALRABEXUtility.createDataSet(new string[] { "Date", "Document", "BPName", "Item", "Line", "Qty", "Amt", "Gst", "Total",
                                                                                    "Qty2", "Amt2", "Gst2", "Total2", "Ref", "Currency", "Format" });
        /// <summary>
        /// Taken from the "Total" table of the loaded DataSet; a DataTableCollection lookup by a
        /// missing name yields null.
        /// </summary>
        private System.Data.DataTable mTotalDataTable = new System.Data.DataTable();
        
        //2020/01/03 - For Option Parameter
        public string l_ReportOptionParameter = string.Empty;
        
        #endregion

        /// <summary>
        /// Optional snapshot of filter values; when set before the form loads,
        /// BindOutDOFormInfoToControl copies it into the controls.
        /// </summary>
        public OutDOFormInfo OutDOFormInfo {
            get { return mOutDOFormInfo; }
            set { mOutDOFormInfo = value; }
        }

        private GroupBox grpFilter;
        private JALRABEX.Utility.ccTextBox txtDocument;
        private Label lblDocument;
        private Label lblDate;
        private JALRABEX.Utility.ccDateTimePicker dtpTo;
        private Label lblTo;
        private JALRABEX.Utility.ccDateTimePicker dtpFrom;
        private Label lblFrom;
        private RadioButton radPeriod;
        private RadioButton radBalance;
        private ccComboBox cboCompleted;
        private Label lblEmployee;
        private ccComboBox cboEmployee;
        private System.ComponentModel.IContainer components = null;
        private ccComboBox cboBase;
        private Label lblBase;
        private Utility.ReportControls.StyleOption ucStyleOption;


        /// <summary>
        /// Size is set before InitializeComponent, which later assigns ClientSize itself.
        /// </summary>
        public frmRptOutstandDO_New() {

            Size = new System.Drawing.Size(445, 707);

            HideRefresh();
            InitializeComponent();
        }

        /// <summary>
        /// The defaults from FormInit must come first so that a saved OutDOFormInfo can then
        /// overwrite them.
        /// </summary>
        private void Form_Load(object sender, EventArgs e) {
            Cursor = System.Windows.Forms.Cursors.WaitCursor;
            FormInit();
            BindOutDOFormInfoToControl();
            Cursor = System.Windows.Forms.Cursors.Default;
        }

        /// <summary>
        /// cboBase gets its items here rather than in the designer: index 0 is Quantity and 1 is
        /// Amount, and LoadDataSet passes that index on.
        /// </summary>
        private void FormInit() {
            InitialiseVaraible();
            iSelect = 0;
            cboCompleted.SelectedIndex = 0;
            JALRABEXLoadCombo.loadCboEmployee(cboEmployee);

            ((ComboBox)cboBase).Items.Add("Quantity");
            ((ComboBox)cboBase).Items.Add("Amount");
            cboBase.SelectedIndex = 0;
        }

        /// <summary>
        /// Switches the form to Period mode for the current month (for example 1 to 31 of a 31-day
        /// month), with ReportDisplay held at Yes only while the controls change.
        /// </summary>
        public void InitialiseVaraible() {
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
        /// Same reset but in Balance mode with the given document text, and it runs FormShow
        /// straight away, so the preview opens for that document without user input.
        /// </summary>
        public void InitialiseVaraible(string sText) {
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
        /// Balance mode ignores dates, so the pickers are disabled; the handler only enables or
        /// disables and never changes the dates.
        /// </summary>
        private void radBalance_Click(object sender, EventArgs e) {
            if (radBalance.Checked == true) {
                dtpFrom.Enabled = false;
                dtpTo.Enabled = false;
            }
        }

        private void radPeriod_Click(object sender, EventArgs e) {
            if (radPeriod.Checked == true) {
                dtpFrom.Enabled = true;
                dtpTo.Enabled = true;
            }
        }

        protected override void FormShow() {
            LoadDataSet();
            OpenPreview();
        }

        /// <summary>
        /// The filter arguments are the document text, whether Period mode is on, the cboBase
        /// index, the date range, the cboCompleted index (0 Open, 1 Completed, 2 ALL) and the
        /// selected employee value. After loading, the first table's columns are moved to positions
        /// 0–8 in report order, and a matching column entry is added for each.
        /// </summary>
        private void LoadDataSet() {
            iSelect = 1;
            dsRpt = CCOutstandDO.GetDataSet(txtDocument.Text, radPeriod.Checked,
                        cboBase.SelectedIndex, dtpFrom.Value, dtpTo.Value, cboCompleted.SelectedIndex, JALRABEXCombobox.GetSelectedValueString(cboEmployee), dsRpt);
            mTotalDataTable = dsRpt.Tables["Total"];

            mCommonColumnInfoList = new List<CommonColumnInfo>();

            // The reorder and column list run only if the returned DataSet has tables, so an empty
            // result leaves mCommonColumnInfoList empty.
            if (dsRpt.Tables.Count > 0) {
                System.Data.DataTable dtRpt = dsRpt.Tables[0];
                dtRpt.Columns["Date"].SetOrdinal(0); mCommonColumnInfoList.Add(new CommonColumnInfo("Date", "Date", "70", "")); 
                dtRpt.Columns["Document"].SetOrdinal(1); mCommonColumnInfoList.Add(new CommonColumnInfo("Document", "Document", "Fill", ""));
                dtRpt.Columns["BPName"].SetOrdinal(2); mCommonColumnInfoList.Add(new CommonColumnInfo("BPName", "Customer", "100", ""));
                dtRpt.Columns["Item"].SetOrdinal(3); mCommonColumnInfoList.Add(new CommonColumnInfo("Item", "Item", "100", ""));
                dtRpt.Columns["Qty"].SetOrdinal(4); mCommonColumnInfoList.Add(new CommonColumnInfo("Qty", "Qty", "70", ""));
                dtRpt.Columns["Amt"].SetOrdinal(5); mCommonColumnInfoList.Add(new CommonColumnInfo("Total", "Amount", "100", ""));
                dtRpt.Columns["Qty2"].SetOrdinal(6); mCommonColumnInfoList.Add(new CommonColumnInfo("Qty2", "Qty (Used)", "100", ""));
                dtRpt.Columns["Amt2"].SetOrdinal(7); mCommonColumnInfoList.Add(new CommonColumnInfo("Total2", "Amount (Used).", "100", ""));
                dtRpt.Columns["Ref"].SetOrdinal(8); mCommonColumnInfoList.Add(new CommonColumnInfo("Ref", "Reference", "100", ""));
            }
        }

        /// <summary>
        /// Looks among the MDI siblings for a preview window whose title equals this form's title.
        /// Every match gets the new data, a refresh and focus. If none exists, a new preview opens
        /// just to the right of this form.
        /// </summary>
        private void OpenPreview() {
            if (dsRpt.Tables.Count > 0) {
                bool foundForm = false;

                foreach (System.Windows.Forms.Form frm in MdiParent.MdiChildren) {


                    // Matching uses both the preview type and the window title, so two report
                    // forms with different titles keep separate previews.
                    if (frm.GetType() == typeof(frmCommonPreview) && frm.Text == Text) {

                        ((frmCommonPreview)frm).PreviewDataTable = dsRpt.Tables[0];
                        ((frmCommonPreview)frm).TotalDataTable = mTotalDataTable;
                        ((frmCommonPreview)frm).RefreshPreview();
                        frm.Activate();
                        foundForm = true;
                    }
                }

                if (foundForm == false) {
                    frmCommonPreview newForm = new frmCommonPreview(dsRpt.Tables[0], mCommonColumnInfoList, "ODO");
                    newForm.Text = Text;
                    newForm.MdiParent = base.MdiParent; ;
                    newForm.TotalDataTable = mTotalDataTable;
                    newForm.Location = new System.Drawing.Point(Location.X + Width, Location.Y);
                    newForm.Show();
                }
            }
        }

        /// <summary>
        /// Reads the style option string, treating null as empty, and reloads the data so the
        /// printout matches the current filters.
        /// </summary>
        protected override void ReportPrint() {

            //2020/01/03 - For Option Parameters
            l_ReportOptionParameter = this.ucStyleOption.ReportOptionParameterString;
            if (l_ReportOptionParameter == null) l_ReportOptionParameter = string.Empty;
            
            LoadDataSet();
            if (iSelect == 0) {
                JALRABEXMessageBox.Show("No Record", Text);
            } else {
                System.Collections.Generic.List<ReportParameter> l_Paramaters = new System.Collections.Generic.List<ReportParameter>();

                l_Paramaters.Add(new ReportParameter("Company", CurrentAccess.sCompanyName, false));
                l_Paramaters.Add(new ReportParameter("Title", "Delivery Order Outstanding"));

                //2020/01/03 - For Option Parameters
                if (l_ReportOptionParameter != string.Empty)
                {
                    // The option string holds alternating name and value entries separated by '|',
                    // so "A|1|B|2" adds parameters A=1 and B=2.
                    string[] opts = l_ReportOptionParameter.Split('|');
                    for (int i = 0; i < opts.Length; i += 2)
                    {
                        l_Paramaters.Add(new ReportParameter(opts[i], opts[i + 1], false));
                    }
                }

                // The default layout is used unless the company is GST-registered, in which case
                // the second RDLC file replaces it.
                string l_ReportPath = CurrentAccess.sBinPath + "\\Reports\\rptOUT_S0001.rdlc";

                if (CurrentAccess.isCompanyGstRegistered) l_ReportPath = CurrentAccess.sBinPath + "\\Reports\\rptOUT_S0002.rdlc";

                // "dtOutstand" is the data source name passed to the print form together with
                // dsRpt; the dialog is modal.
                JALRABEXPrint newForm = new JALRABEXPrint(
                    l_ReportPath,
                    "dtOutstand", dsRpt, l_Paramaters.ToArray());
                newForm.StartPosition = FormStartPosition.CenterScreen;
                newForm.ShowDialog();
            }
        }

        /// <summary>
        /// Setting Checked in code does not raise Click, so each radio's Click handler is called by
        /// hand to bring the date pickers' enabled state in line. The two combos are matched by
        /// display text, while the employee is matched by its value.
        /// </summary>
        private void BindOutDOFormInfoToControl() {

            if (OutDOFormInfo != null) { 
                radBalance.Checked = OutDOFormInfo.radBalanceValue;
                radBalance_Click(null, null);
                radPeriod.Checked = OutDOFormInfo.radPeriodValue;
                radPeriod_Click(null, null);
                dtpFrom.Value = OutDOFormInfo.dtpFromValue;
                dtpTo.Value = OutDOFormInfo.dtpToValue;
                cboCompleted.Text = OutDOFormInfo.cboCompletedValue;
                txtDocument.Text = OutDOFormInfo.txtDocumentValue;
                JALRABEXCombobox.SetSelectedValue(cboEmployee, OutDOFormInfo.cboEmployeeValue);
                cboBase.Text = OutDOFormInfo.cboBaseValue;


            }
        }

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Designer layout. The radBalance.Checked set here is overwritten on load by
        /// InitialiseVaraible, which selects Period.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmRptOutstandDO_New));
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
            this.cboBase = new JALRABEX.Utility.ccComboBox();
            this.lblBase = new System.Windows.Forms.Label();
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
            this.grpFilter.Size = new System.Drawing.Size(411, 231);
            this.grpFilter.TabIndex = 0;
            this.grpFilter.TabStop = false;
            this.grpFilter.Text = "Filter";
            // 
            // cboEmployee
            // 
            this.cboEmployee.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboEmployee.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboEmployee.FormattingEnabled = true;
            this.cboEmployee.Location = new System.Drawing.Point(137, 190);
            this.cboEmployee.Name = "cboEmployee";
            this.cboEmployee.Size = new System.Drawing.Size(258, 24);
            this.cboEmployee.TabIndex = 8;
            // 
            // lblEmployee
            // 
            this.lblEmployee.AutoSize = true;
            this.lblEmployee.BackColor = System.Drawing.Color.Transparent;
            this.lblEmployee.Location = new System.Drawing.Point(66, 193);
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
            this.cboCompleted.Location = new System.Drawing.Point(137, 121);
            this.cboCompleted.Name = "cboCompleted";
            this.cboCompleted.Size = new System.Drawing.Size(121, 24);
            this.cboCompleted.TabIndex = 4;
            // 
            // txtDocument
            // 
            this.txtDocument.Location = new System.Drawing.Point(137, 161);
            this.txtDocument.Name = "txtDocument";
            this.txtDocument.Size = new System.Drawing.Size(258, 23);
            this.txtDocument.TabIndex = 5;
            this.txtDocument.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Normal;
            // 
            // lblDocument
            // 
            this.lblDocument.AutoSize = true;
            this.lblDocument.BackColor = System.Drawing.Color.Transparent;
            this.lblDocument.Location = new System.Drawing.Point(66, 164);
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
            // cboBase
            // 
            this.cboBase.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboBase.FormattingEnabled = true;
            this.cboBase.Location = new System.Drawing.Point(228, 255);
            this.cboBase.Name = "cboBase";
            this.cboBase.Size = new System.Drawing.Size(107, 24);
            this.cboBase.TabIndex = 1011;
            // 
            // lblBase
            // 
            this.lblBase.AutoSize = true;
            this.lblBase.BackColor = System.Drawing.Color.Transparent;
            this.lblBase.Location = new System.Drawing.Point(11, 258);
            this.lblBase.Name = "lblBase";
            this.lblBase.Size = new System.Drawing.Size(211, 16);
            this.lblBase.TabIndex = 1010;
            this.lblBase.Text = "Oustanding Documents are base on";
            // 
            // ucStyleOption
            // 
            this.ucStyleOption.Location = new System.Drawing.Point(10, 286);
            this.ucStyleOption.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ucStyleOption.MaximumSize = new System.Drawing.Size(416, 150);
            this.ucStyleOption.MinimumSize = new System.Drawing.Size(416, 150);
            this.ucStyleOption.Name = "ucStyleOption";
            this.ucStyleOption.ReportOptionParameterString = null;
            this.ucStyleOption.ReportOptionPath = null;
            this.ucStyleOption.Size = new System.Drawing.Size(416, 150);
            this.ucStyleOption.TabIndex = 1012;
            // 
            // frmRptOutstandDO_New
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(429, 668);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "frmRptOutstandDO_New";
            this.Text = "Delivery Order Outstanding";
            this.Load += new System.EventHandler(this.Form_Load);
            this.tpgPreview.ResumeLayout(false);
            this.tpgPreview.PerformLayout();
            this.grpFilter.ResumeLayout(false);
            this.grpFilter.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }

    /// <summary>
    /// Plain holder for a filter snapshot that BindOutDOFormInfoToControl applies; the combo fields
    /// hold display text, except cboEmployeeValue, which holds the selected value.
    /// </summary>
    public class OutDOFormInfo
    {
        public bool radBalanceValue { get; set; }
        public bool radPeriodValue { get; set; }
        public DateTime dtpFromValue { get; set; }
        public DateTime dtpToValue { get; set; }
        public string cboCompletedValue { get; set; }
        public string txtDocumentValue { get; set; }
        public string cboEmployeeValue { get; set; }
        public string cboBaseValue { get; set; }

        public OutDOFormInfo() { }

    }
}
