/*
 * Report form that collects a budget code, a month range, a period type, a document-date flag and
 * a job selection, then builds a budget DataSet through CCBudget. Form_Load checks the license,
 * fills the controls with defaults in FormInit, and then overwrites them from an optional
 * BudgetFormInfo. Both FormShow and ReportPrint call LoadDataSet first, which stores the chosen
 * values in fields. FormShow hands the resulting DataSet to an MDI preview window, while
 * ReportPrint passes the stored fields to CCBudget.PrintReport. Choosing a budget reloads the job
 * list from the database.
 */
using JALRABEX.Utility;
using JALRABEX.BusinessLogic;
using JALRABEX.WinApp.CommonClass;
using JALRABEX.WinApp.Library;
using System;
using System.Data;
using System.Windows.Forms;

namespace JALRABEX.WinApp.frmRpt
{
    /// <summary>
    /// Holds filter values as plain properties: strings for the selection fields and two flags. It
    /// has no behavior of its own.
    /// </summary>
    public class StockFormInfo
    {
        public string ucCTItemValue { get; set; }
        public string ucCTLotValue { get; set; }
        public string cboExcludeValue { get; set; }
        public string ucCTWarehouseValue { get; set; }
        public string ucCTLocationValue { get; set; }
        public string ucCTCat1Value { get; set; }
        public string ucCTCat2Value { get; set; }
        public string ucCTCat3Value { get; set; }
        public bool chkDateValue { get; set; }
        public bool chkDetailValue { get; set; }
    }

    /// <summary>
    /// Carries saved filter values that BindBudgetFormInfoToControl copies into the controls on
    /// load. clbJobValue is a whole CheckedListBox whose Items and CheckedItems are read, so it
    /// must be non-null whenever this holder is assigned to the form.
    /// </summary>
    public class BudgetFormInfo
    {
        public DateTime dtpFromValue { get; set; }
        public DateTime dtpToValue { get; set; }
        public int cboTypeValue { get; set; }
        public bool chkDocuValue { get; set; }
        public string cboBudgetValue { get; set; }
        public CheckedListBox clbJobValue { get; set; }
        public string ucMLSelection1Code { get; set; }
        public int ucMLSelection1Level { get; set; }
    }

    public class frmRptBudget_New : JALRABEXReportBase
    {
        /// <summary>
        /// LoadDataSet fills these selection fields, and ReportPrint passes them on to
        /// CCBudget.PrintReport after a successful load.
        /// </summary>
        private string sCode;
        private string sJob;
        private int iSelect, iMonth;
        private bool bDocu;
        private DateTime dtFrom, dtTo;
        /// <summary>
        /// Holds the DataSet returned by CCBudget.getBudgetDS, which OpenPreview hands to the
        /// preview window.
        /// </summary>
        DataSet mPreviewDataSet = null;
        private BudgetFormInfo mBudgetFormInfo = null;

        public BudgetFormInfo BudgetFormInfo
        {
            get { return mBudgetFormInfo; }
            set { mBudgetFormInfo = value; }
        }

        /// <summary>
        /// InitializeComponent later sets ClientSize to 504x421, which replaces the outer size set
        /// here.
        /// </summary>
        public frmRptBudget_New()
        {
            this.Size = new System.Drawing.Size(520, 460);
            HideRefresh();
            InitializeComponent();
        }

        private void Form_Load(System.Object sender, System.EventArgs e)
        {
            if (!JALRABEXLicenseClient.LicenseData.isEnhancedVersion)
            {
                MessageBox.Show("This is Enhanced Version module.");
                // The close is posted with BeginInvoke, so it runs only after this Load handler
                // returns. The initialisation below therefore still executes before the form
                // closes.
                this.BeginInvoke((MethodInvoker)delegate
                {
                    this.Close();
                });
            }
            ReportDisplay = ReportDisplayEnum.Yes;
            FormInit();
            BindBudgetFormInfoToControl();
            ReportDisplay = ReportDisplayEnum.No;
        }

        /// <summary>
        /// Resets the selection fields and sets the default month range from the company accounting
        /// period. The To date is kept at a month start, matching what dtpTo_Validated enforces.
        /// </summary>
        private void FormInit()
        {
            sCode = "";
            iMonth = 0;
            iSelect = 0;
            dtpFrom.Value = JALRABEXUtility.getCompanyStartAccPeriod(DateTime.Now);
            dtpTo.Value = JALRABEXDate.MonthStart(JALRABEXUtility.getCompanyEndAccPeriod(DateTime.Now));
            JALRABEXLoadCombo.loadCboBudget(cboBudget);
            // Each item's value equals the number of months per period named in its label (1, 2,
            // 3, 6, 12). LoadDataSet reads it into iMonth for getBudgetDS.
            cboType.Items.Add(new JALRABEXListItem(1, "Monthly"));
            cboType.Items.Add(new JALRABEXListItem(2, "Bi-Monthly"));
            cboType.Items.Add(new JALRABEXListItem(3, "Quarterly"));
            cboType.Items.Add(new JALRABEXListItem(6, "Half-Yearly"));
            cboType.Items.Add(new JALRABEXListItem(12, "Yearly"));
            JALRABEXCombobox.SetSelectedValue(cboType, 1);
            ucMLSelection1.initialise();
        }

        protected override void FormShow()
        {
            if (!LoadDataSet())
                return;
            OpenPreview();
        }

        /// <summary>
        /// Returns false without loading when no budget is chosen, or when the budget has jobs but
        /// none is checked. FormShow and ReportPrint both stop on false.
        /// </summary>
        private bool LoadDataSet()
        {
            if (cboBudget.SelectedIndex == -1)
            {
                JALRABEXMessageBox.Show("No Budget Code Selected");
                return false;
            }

            // Widens the range to whole months: any From day becomes the first of its month, and
            // the To value is pushed to the end of its month.
            dtFrom = JALRABEXDate.MonthStart(dtpFrom.Value);
            dtTo = JALRABEXDate.MonthEnd(dtpTo.Value);
            iMonth = JALRABEXCombobox.GetSelectedValue(cboType);
            sCode = JALRABEXCombobox.GetSelectedValueString(cboBudget);
            bDocu = chkDocu.Checked;

            // An empty job list means the budget has no job codes, so an empty job filter is
            // passed. Otherwise the checked jobs become a quoted, comma-separated list: checking A
            // and B gives 'A', 'B'.
            if (clbJob.Items.Count == 0)
            {
                mPreviewDataSet = CCBudget.getBudgetDS("", sCode, dtFrom, dtTo, bDocu, iMonth);
            }
            else
            {
                sJob = "";
                foreach (object item in clbJob.CheckedItems)
                {
                    if (sJob != "")
                        sJob += ", ";
                    sJob += "'" + EscapeSql(item.ToString()) + "'";
                }

                if (sJob == "")
                {
                    JALRABEXMessageBox.Show("No Job Selected");
                    return false;
                }
                else
                {
                    mPreviewDataSet = CCBudget.getBudgetDS(sJob, sCode, dtFrom, dtTo, bDocu, iMonth);
                }
            }

            // Marks that the fields above hold a loaded selection. ReportPrint checks this before
            // printing.
            iSelect = 1;
            return true;
        }

        /// <summary>
        /// Expects the form to be an MDI child, because a null MdiParent would throw when
        /// MdiChildren is read. An open preview with the same title is reused by replacing its
        /// DataSet and refreshing it; otherwise a new one is created.
        /// </summary>
        private void OpenPreview()
        {
            bool isOpen = false;
            foreach (Form f in this.MdiParent.MdiChildren)
            {
                if (f.GetType() == typeof(frmCommonPreview) && f.Text == Text)
                {
                    ((frmCommonPreview)f).PreviewDataSet = mPreviewDataSet;
                    ((frmCommonPreview)f).BudgetInfo = new BudgetInformation("frmRptBudget");
                    ((frmCommonPreview)f).RefreshPreview();
                    f.Activate();
                    isOpen = true;
                }
            }

            if (!isOpen)
            {
                frmCommonPreview frmPreview = new frmCommonPreview(mPreviewDataSet, "Budget");
                frmPreview.Text = Text;
                frmPreview.MdiParent = MdiParent;
                frmPreview.BudgetInfo = new BudgetInformation("frmRptBudget");
                // Places the new preview against the right edge of this form, at the same top.
                frmPreview.Location = new System.Drawing.Point(Location.X + Width, Location.Y);
                frmPreview.Show();
            }
        }

        /// <summary>
        /// Reloads through LoadDataSet so the fields reflect the current controls. It then adds the
        /// multi-level selection's code and level, the job count and the period label for the
        /// printout.
        /// </summary>
        protected override void ReportPrint()
        {
            if (!LoadDataSet())
                return;
            if (iSelect == 0)
            {
                JALRABEXMessageBox.Show("No Record", Text);
                return;
            }

            CCBudget.PrintReport(ucMLSelection1.Code, ucMLSelection1.Level, clbJob.Items.Count, sJob, sCode, dtFrom, dtTo, bDocu, iMonth, JALRABEXCombobox.GetSelectedText(cboType));
        }

        /// <summary>
        /// Ignores the header row (RowIndex -1) and every column except SOADocument. It opens the
        /// document named by the row's type and reference cells, and a null cell value would throw
        /// on ToString.
        /// </summary>
        private void grdSOA_CellDoubleClick(System.Object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0)
                return;
            if ((((DataGridView)sender).Columns[e.ColumnIndex].Name == "SOADocument"))
            {
                string sType = ((DataGridView)sender).Rows[e.RowIndex].Cells["SOADocuType"].Value.ToString();
                string sDocNo = ((DataGridView)sender).Rows[e.RowIndex].Cells["SOADocuRef"].Value.ToString();
                cUtility.openFormBase(sType, sDocNo, this);
            }
        }

        private void grdSOA_CellMouseEnter(System.Object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0)
                return;
            // Shows a hand cursor only over the document link column.
            if ((((DataGridView)sender).Columns[e.ColumnIndex].Name == "SOADocument"))
                ((DataGridView)sender).Cursor = Cursors.Hand;
        }

        private void cboType_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            int iMonth = JALRABEXCombobox.GetSelectedValue(cboType);
        }

        private void dtpFrom_Validated(System.Object sender, System.EventArgs e)
        {
            // Snaps the chosen date to the first of its month.
            dtpFrom.Value = JALRABEXDate.MonthStart(dtpFrom.Value);
        }

        private void dtpTo_Validated(System.Object sender, System.EventArgs e)
        {
            // The To date is also kept at a month start; LoadDataSet extends it to the month end
            // only when loading.
            dtpTo.Value = JALRABEXDate.MonthStart(dtpTo.Value);
        }

        private void cboBudget_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Clearing first keeps jobs from the previous budget out of the list, and leaves it
            // empty when no budget is selected.
            clbJob.Items.Clear();
            if (cboBudget.SelectedIndex == -1)
                return;
            string sCode = JALRABEXCombobox.GetSelectedValueString(cboBudget);

            // Reads the distinct non-null job codes for the current company and budget in sorted
            // order. Both values are quote-escaped before being placed in the SQL text.
            string sqlS = "SELECT DISTINCT sJobCode FROM jalrabexBudget " +
                          "WHERE sCompanyCode = '" + EscapeSql(CurrentAccess.sCompanyCode) + "' " +
                          "AND sBudgetCode = '" + EscapeSql(sCode) + "' " +
                          "AND sJobCode IS NOT NULL " +
                          "ORDER by sJobCode";
            DataTable dt = JALRABEXUtility.getDataTable(sqlS, false);
            foreach (DataRow dr in dt.Rows)
                clbJob.Items.Add(dr["sJobCode"] + "", false);
        }

        /// <summary>
        /// Doubles single quotes so a value stays inside a quoted SQL literal, and treats null as
        /// empty: a'b becomes a''b.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return (value ?? "").Replace("'", "''");
        }

        /// <summary>
        /// Runs after FormInit, so saved values replace the defaults; nothing changes when no
        /// BudgetFormInfo was assigned.
        /// </summary>
        private void BindBudgetFormInfoToControl()
        {
            if (mBudgetFormInfo == null)
                return;

            dtpFrom.Value = mBudgetFormInfo.dtpFromValue;
            dtpTo.Value = mBudgetFormInfo.dtpToValue;
            JALRABEXCombobox.SetSelectedValue(cboType, mBudgetFormInfo.cboTypeValue);
            chkDocu.Checked = mBudgetFormInfo.chkDocuValue;
            JALRABEXCombobox.SetSelectedValue(cboBudget, mBudgetFormInfo.cboBudgetValue);
            // Setting cboBudget above can fire cboBudget_SelectedIndexChanged and refill the job
            // list, so the list is cleared and rebuilt from the saved items with their check
            // states.
            clbJob.Items.Clear();
            foreach (string c in mBudgetFormInfo.clbJobValue.Items)
            {
                if (mBudgetFormInfo.clbJobValue.CheckedItems.Contains(c))
                    clbJob.Items.Add(c, CheckState.Checked);
                else
                    clbJob.Items.Add(c, CheckState.Unchecked);
            }
            ucMLSelection1.Code = mBudgetFormInfo.ucMLSelection1Code;
            ucMLSelection1.Level = mBudgetFormInfo.ucMLSelection1Level;
        }

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The date pickers use a month-year format with up-down arrows, so only a month and year
        /// are chosen. All inputs are placed on the base form's tpgPreview page.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmRptBudget_New));
            this.cboBudget = new JALRABEX.Utility.ccComboBox();
            this.lblBP = new System.Windows.Forms.Label();
            this.dtpTo = new JALRABEX.Utility.ccDateTimePicker();
            this.lblTo = new System.Windows.Forms.Label();
            this.dtpFrom = new JALRABEX.Utility.ccDateTimePicker();
            this.lblFrom = new System.Windows.Forms.Label();
            this.cboType = new JALRABEX.Utility.ccComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.clbJob = new System.Windows.Forms.CheckedListBox();
            this.chkDocu = new JALRABEX.Utility.ccCheckBox();
            this.ucMLSelection1 = new JALRABEX.Utility.ucMLSelection();
            this.tpgPreview.SuspendLayout();
            this.SuspendLayout();
            // 
            // tpgDetail
            // 
            this.tpgDetail.Location = new System.Drawing.Point(4, 28);
            this.tpgDetail.Size = new System.Drawing.Size(984, 715);
            // 
            // tpgPreview
            // 
            this.tpgPreview.Controls.Add(this.ucMLSelection1);
            this.tpgPreview.Controls.Add(this.chkDocu);
            this.tpgPreview.Controls.Add(this.clbJob);
            this.tpgPreview.Controls.Add(this.label1);
            this.tpgPreview.Controls.Add(this.cboType);
            this.tpgPreview.Controls.Add(this.lblFrom);
            this.tpgPreview.Controls.Add(this.dtpFrom);
            this.tpgPreview.Controls.Add(this.lblTo);
            this.tpgPreview.Controls.Add(this.dtpTo);
            this.tpgPreview.Controls.Add(this.lblBP);
            this.tpgPreview.Controls.Add(this.cboBudget);
            this.tpgPreview.Controls.SetChildIndex(this.cboBudget, 0);
            this.tpgPreview.Controls.SetChildIndex(this.lblBP, 0);
            this.tpgPreview.Controls.SetChildIndex(this.dtpTo, 0);
            this.tpgPreview.Controls.SetChildIndex(this.lblTo, 0);
            this.tpgPreview.Controls.SetChildIndex(this.dtpFrom, 0);
            this.tpgPreview.Controls.SetChildIndex(this.lblFrom, 0);
            this.tpgPreview.Controls.SetChildIndex(this.cboType, 0);
            this.tpgPreview.Controls.SetChildIndex(this.label1, 0);
            this.tpgPreview.Controls.SetChildIndex(this.clbJob, 0);
            this.tpgPreview.Controls.SetChildIndex(this.chkDocu, 0);
            this.tpgPreview.Controls.SetChildIndex(this.ucMLSelection1, 0);
            // 
            // cboBudget
            // 
            this.cboBudget.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboBudget.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboBudget.FormattingEnabled = true;
            this.cboBudget.Location = new System.Drawing.Point(101, 78);
            this.cboBudget.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cboBudget.Name = "cboBudget";
            this.cboBudget.Size = new System.Drawing.Size(258, 24);
            this.cboBudget.TabIndex = 2;
            this.cboBudget.SelectedIndexChanged += new System.EventHandler(this.cboBudget_SelectedIndexChanged);
            // 
            // lblBP
            // 
            this.lblBP.AutoSize = true;
            this.lblBP.BackColor = System.Drawing.Color.Transparent;
            this.lblBP.Location = new System.Drawing.Point(10, 81);
            this.lblBP.Name = "lblBP";
            this.lblBP.Size = new System.Drawing.Size(85, 16);
            this.lblBP.TabIndex = 1004;
            this.lblBP.Text = "Budget Group";
            // 
            // dtpTo
            // 
            this.dtpTo.CustomFormat = "MMMM, yyyy";
            this.dtpTo.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpTo.Location = new System.Drawing.Point(324, 14);
            this.dtpTo.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.dtpTo.Name = "dtpTo";
            this.dtpTo.ShowUpDown = true;
            this.dtpTo.Size = new System.Drawing.Size(174, 23);
            this.dtpTo.TabIndex = 1;
            this.dtpTo.Value = new System.DateTime(2000, 1, 1, 0, 0, 0, 0);
            this.dtpTo.Validated += new System.EventHandler(this.dtpTo_Validated);
            // 
            // lblTo
            // 
            this.lblTo.AutoSize = true;
            this.lblTo.BackColor = System.Drawing.Color.Transparent;
            this.lblTo.Location = new System.Drawing.Point(290, 19);
            this.lblTo.Name = "lblTo";
            this.lblTo.Size = new System.Drawing.Size(23, 16);
            this.lblTo.TabIndex = 1009;
            this.lblTo.Text = "To";
            // 
            // dtpFrom
            // 
            this.dtpFrom.CustomFormat = "MMMM, yyyy";
            this.dtpFrom.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpFrom.Location = new System.Drawing.Point(101, 14);
            this.dtpFrom.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.dtpFrom.Name = "dtpFrom";
            this.dtpFrom.ShowUpDown = true;
            this.dtpFrom.Size = new System.Drawing.Size(174, 23);
            this.dtpFrom.TabIndex = 0;
            this.dtpFrom.Value = new System.DateTime(2000, 1, 1, 0, 0, 0, 0);
            this.dtpFrom.Validated += new System.EventHandler(this.dtpFrom_Validated);
            // 
            // lblFrom
            // 
            this.lblFrom.AutoSize = true;
            this.lblFrom.BackColor = System.Drawing.Color.Transparent;
            this.lblFrom.Location = new System.Drawing.Point(10, 19);
            this.lblFrom.Name = "lblFrom";
            this.lblFrom.Size = new System.Drawing.Size(38, 16);
            this.lblFrom.TabIndex = 1011;
            this.lblFrom.Text = "From";
            // 
            // cboType
            // 
            this.cboType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboType.FormattingEnabled = true;
            this.cboType.Location = new System.Drawing.Point(101, 46);
            this.cboType.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cboType.Name = "cboType";
            this.cboType.Size = new System.Drawing.Size(174, 24);
            this.cboType.TabIndex = 1012;
            this.cboType.SelectedIndexChanged += new System.EventHandler(this.cboType_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Location = new System.Drawing.Point(10, 49);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(36, 16);
            this.label1.TabIndex = 1013;
            this.label1.Text = "Type";
            // 
            // clbJob
            // 
            this.clbJob.CheckOnClick = true;
            this.clbJob.FormattingEnabled = true;
            this.clbJob.Location = new System.Drawing.Point(101, 110);
            this.clbJob.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.clbJob.Name = "clbJob";
            this.clbJob.Size = new System.Drawing.Size(258, 184);
            this.clbJob.TabIndex = 1014;
            // 
            // chkDocu
            // 
            this.chkDocu.AutoSize = true;
            this.chkDocu.BackColor = System.Drawing.Color.Transparent;
            this.chkDocu.Location = new System.Drawing.Point(293, 48);
            this.chkDocu.Name = "chkDocu";
            this.chkDocu.Size = new System.Drawing.Size(114, 20);
            this.chkDocu.TabIndex = 1015;
            this.chkDocu.Text = "Document Date";
            this.chkDocu.UseVisualStyleBackColor = false;
            // 
            // ucMLSelection1
            // 
            this.ucMLSelection1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ucMLSelection1.Location = new System.Drawing.Point(9, 301);
            this.ucMLSelection1.Name = "ucMLSelection1";
            this.ucMLSelection1.Size = new System.Drawing.Size(350, 85);
            this.ucMLSelection1.TabIndex = 1016;
            // 
            // frmRptBudget_New
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(504, 421);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "frmRptBudget_New";
            this.Text = "Budgeting Report (Enhanced Version)";
            this.Load += new System.EventHandler(this.Form_Load);
            this.tpgPreview.ResumeLayout(false);
            this.tpgPreview.PerformLayout();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Input controls created and laid out in InitializeComponent.
        /// </summary>
        private System.Windows.Forms.Label lblFrom;
        private JALRABEX.Utility.ccDateTimePicker dtpFrom;
        private System.Windows.Forms.Label lblTo;
        private JALRABEX.Utility.ccDateTimePicker dtpTo;
        private System.Windows.Forms.Label lblBP;
        private JALRABEX.Utility.ccComboBox cboBudget;
        private System.Windows.Forms.Label label1;
        private JALRABEX.Utility.ccComboBox cboType;
        private System.Windows.Forms.CheckedListBox clbJob;
        private JALRABEX.Utility.ccCheckBox chkDocu;
        private JALRABEX.Utility.ucMLSelection ucMLSelection1;
    }
}
