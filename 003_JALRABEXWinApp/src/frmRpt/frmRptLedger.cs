/*
 * Shows a ledger report form: the user picks a date range, debtor or creditor side and business
 * partners, the rows load into a grid, and they are then printed. Form_Load calls FormInit, which
 * sets the defaults. The overridden FormShow copies the filter controls into fields, fetches the
 * DataSet through CCLedger.getLedgerDS and binds it to the grid. ReportPrint either passes the
 * current control values to a report-list form, or prints dsRpt using the filter values saved by
 * the last FormShow.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using JALRABEX.Utility;
using JALRABEX.WinApp.CommonClass;

namespace JALRABEX.WinApp.frmRpt
{
    public class frmRptLedger : JALRABEX.WinApp.JALRABEXReportBase
    {
        #region "class level objects declaration area"

        /// <summary>
        /// DataSet from the last FormShow; it is null until FormShow runs and is passed as-is to
        /// CCLedger.PrintReport.
        /// </summary>
        DataSet dsRpt;
        DateTime dtFrom;
        DateTime dtTo;
        bool bDebtor;
        /// <summary>
        /// FormInit sets this to 0 and FormShow sets it to 1; the direct print path refuses to
        /// print while it is still 0.
        /// </summary>
        int iSelect;
        /// <summary>
        /// Filter string built from lstViewBP in FormShow and passed to both the query and the
        /// print call.
        /// </summary>
        string sBP;
        JALRABEX.WinApp.CommonClass.CCReportList mCCReportList;

        #endregion
        private JALRABEX.Utility.ccDataGridView grdLedger;
        private System.Windows.Forms.GroupBox grpFilter;
        private JALRABEX.Utility.ccDateTimePicker dtpTo;
        private System.Windows.Forms.Label lblTo;
        private JALRABEX.Utility.ccDateTimePicker dtpFrom;
        private System.Windows.Forms.Label lblFrom;
        private System.Windows.Forms.RadioButton radCreditor;
        private System.Windows.Forms.RadioButton radDebtor;
        private System.Windows.Forms.DataGridViewTextBoxColumn cPostDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn cDocuDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn cDocuNum;
        private System.Windows.Forms.DataGridViewTextBoxColumn cBP;
        private System.Windows.Forms.DataGridViewTextBoxColumn cDebit;
        private System.Windows.Forms.DataGridViewTextBoxColumn cCredit;
        private JALRABEX.Utility.ccButton btnBBP;
        private System.Windows.Forms.ListView lstViewBP;
        /// <summary>
        /// Browse result, filled by reference in btnBBP_Click and also stored in lstViewBP.Tag.
        /// </summary>
        private System.Windows.Forms.ColumnHeader colBP; private System.Data.DataTable mBPTable = new DataTable("BP");
        private System.ComponentModel.IContainer components = null;

        public frmRptLedger()
        {
            InitializeComponent();
        }
        private void Form_Load(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            FormInit();
            Cursor = Cursors.Default;
        }
        private void FormInit()
        {
            // This matches ReportPrint, which takes the report-list branch under the same flag.
            if (CurrentAccess.UseReportListForm) PrintButtonText = "Report";

            // The default range runs from the first of the current month to now.
            dtpFrom.Value = JALRABEXDate.MonthStart(DateTime.Now);
            dtpTo.Value = JALRABEXDate.Now();
            radDebtor.Checked = true;
            iSelect = 0;

            sBP = String.Empty;

            // The list starts with a single item whose text and key are both "All", before any
            // browse.
            CommonUtility.InitializeListView(lstViewBP);
            ListViewItem item = new ListViewItem("All");
            item.Name = "All";
            lstViewBP.Items.Add(item);

            mCCReportList = new JALRABEX.WinApp.CommonClass.CCReportList();
        }

        protected override void FormShow()
        {
            iSelect = 1;

            // Saves the filters in fields so ReportPrint uses the values that loaded dsRpt, even
            // if the controls are changed afterwards.
            dtFrom = dtpFrom.Value; dtTo = dtpTo.Value;
            bDebtor = radDebtor.Checked; sBP = JALRABEX.Utility.CommonUtility.GetFilterString(lstViewBP);
            dsRpt = CCLedger.getLedgerDS(dtFrom, dtTo, bDebtor, sBP);

            // Formats go on the designer columns by name; they stay in place when the DataSource
            // is bound below.
            grdLedger.Columns["cPostDate"].DefaultCellStyle.Format = "dd/MM/yyyy";
            grdLedger.Columns["cDocuDate"].DefaultCellStyle.Format = "dd/MM/yyyy";

            grdLedger.Columns["cDebit"].DefaultCellStyle.Format = JALRABEXUtility.getDecimalFormat(CurrentAccess.sCompanyCurrency, true);
            grdLedger.Columns["cCredit"].DefaultCellStyle.Format = JALRABEXUtility.getDecimalFormat(CurrentAccess.sCompanyCurrency, true);

            // Turned off before binding so only the six designer columns appear, each mapped by
            // DataPropertyName to a table column such as dtPostDate.
            grdLedger.AutoGenerateColumns = false;
            grdLedger.DataSource = dsRpt.Tables[0];
            grdLedger.Columns["cPostDate"].DataPropertyName = "dtPostDate";
            grdLedger.Columns["cDocuDate"].DataPropertyName = "dtDocuDate";
            grdLedger.Columns["cDocuNum"].DataPropertyName = "sDocuNum";
            grdLedger.Columns["cBP"].DataPropertyName = "sBPName";
            grdLedger.Columns["cDebit"].DataPropertyName = "nDebit";
            grdLedger.Columns["cCredit"].DataPropertyName = "nCredit";
        }

        protected override void ReportPrint()
        {
            // This branch reads the live control values through GetLedgerFormInfo and skips the
            // iSelect check, so it works even before FormShow has run.
            if (CurrentAccess.UseReportListForm)
            {
                LedgerFormInfo objInfo = GetLedgerFormInfo();
                frmRptReports f = new frmRptReports();
                f.ParameterObjectInfo = objInfo;
                f.FormName = "DCL";
                f.ShowDialog();
                return;
            }

            // Without this check the direct print path would pass a null dsRpt.
            if (iSelect == 0)
            {
                JALRABEX.Utility.JALRABEXMessageBox.Show("No Record", Text);
                return;
            }

            const string S = "S00";
            string sRptPath = String.Empty;
            string sRptCode = String.Empty;
            string sRptName = String.Empty;
            string sRptTitle = String.Empty;
            string sRegisterTitle = String.Empty;
            string sReportOptionParameterString = String.Empty;
            string sComboSelectedIndex = String.Empty;
            bool ReportControlMultiple = false;

            // The loop runs at least once. It repeats only while the option dialog returns OK, so
            // several sub-reports can be printed in a row; Cancel leaves the method. With no child
            // list the flag stays false and the loop prints once. If rInfo is null, it prints with
            // empty path and title strings.
            do
            {
                List<JALRABEXListItemString> mList = mCCReportList.GetChildList(S, "DCL");
                JALRABEX.WinApp.CommonClass.ReportInfo rInfo = mCCReportList.GetReportInfo(S, "DCL");
                if (rInfo != null)
                {
                    if (mList.Count > 0)
                    {
                        // The previous combo choice and option parameters go back in, so the
                        // dialog reopens with the last selection.
                        frmRptPrintOption f = new frmRptPrintOption("DCL", rInfo.Code, rInfo.Title, mList, sComboSelectedIndex, sReportOptionParameterString);
                        if (f.ShowDialog() == DialogResult.OK)
                        {
                            ReportControlMultiple = true;
                            sComboSelectedIndex = f.ComboCode;
                            sRptCode = f.SubReportCode;
                            sRptName = f.SubReportName;
                            sRptTitle = f.ReportTitle;
                            sReportOptionParameterString = f.ReportOptionParameterString;
                            sRptPath = CurrentAccess.sBinPath + "\\Reports\\" + sRptName + ".rdlc";
                        }
                        else
                        {
                            ReportControlMultiple = false;
                            return;
                        }
                    }
                    else
                    {
                        // For example, a rInfo.Code of "A" gives code "DCL_A01", name "rptDCL_A01"
                        // and the path sBinPath\Reports\rptDCL_A01.rdlc.
                        sRptCode = "DCL" + "_" + rInfo.Code + "01";
                        sRptName = "rpt" + sRptCode;
                        sRptTitle = rInfo.ReportTitle;
                        sRptPath = CurrentAccess.sBinPath + "\\Reports\\" + sRptName + ".rdlc";
                    }
                }

                // Uses the values saved by FormShow; dtTo is passed but dtFrom is not.
                CCLedger.PrintReport(bDebtor, dtTo, sReportOptionParameterString, sRptPath, dsRpt, sRptTitle, sRptName, sBP);
            } while (ReportControlMultiple);
        }

        private void btnBBP_Click(object sender, EventArgs e)
        {
            // The browse updates lstViewBP and mBPTable; storing the table in Tag keeps it with
            // the list view.
            JALRABEX.Utility.CommonUtility.ShowCommonBrowse(lstViewBP, "BP", ref mBPTable);
            lstViewBP.Tag = mBPTable;
        }
        /// <summary>
        /// Passes the ListView control itself, not its items, so the receiving form sees its
        /// current contents.
        /// </summary>
        private LedgerFormInfo GetLedgerFormInfo()
        {
            LedgerFormInfo objInfo = new LedgerFormInfo();
            objInfo.dtpFromValue = dtpFrom.Value;
            objInfo.dtpToValue = dtpTo.Value;
            objInfo.radDebtorValue = radDebtor.Checked;
            objInfo.radCreditorValue = radCreditor.Checked;
            objInfo.lstViewBPValue = lstViewBP;
            return objInfo;
        }

        /// <summary>
        /// Disposes the designer container before the base form cleans up.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Designer layout: a read-only grid with full-row selection and six columns, plus a filter
        /// group with the date pickers, radio buttons and partner list. FormInit replaces the
        /// pickers' designer values on Load.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmRptLedger));
            this.grdLedger = new JALRABEX.Utility.ccDataGridView();
            this.cPostDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cDocuDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cDocuNum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cBP = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cDebit = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cCredit = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.grpFilter = new System.Windows.Forms.GroupBox();
            this.btnBBP = new JALRABEX.Utility.ccButton();
            this.lstViewBP = new System.Windows.Forms.ListView();
            this.colBP = new System.Windows.Forms.ColumnHeader();
            this.dtpTo = new JALRABEX.Utility.ccDateTimePicker();
            this.lblTo = new System.Windows.Forms.Label();
            this.dtpFrom = new JALRABEX.Utility.ccDateTimePicker();
            this.lblFrom = new System.Windows.Forms.Label();
            this.radCreditor = new System.Windows.Forms.RadioButton();
            this.radDebtor = new System.Windows.Forms.RadioButton();
            this.tpgPreview.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdLedger)).BeginInit();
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
            this.tpgPreview.Controls.Add(this.grpFilter);
            this.tpgPreview.Controls.Add(this.grdLedger);
            this.tpgPreview.Controls.SetChildIndex(this.grdLedger, 0);
            this.tpgPreview.Controls.SetChildIndex(this.grpFilter, 0);
            // 
            // grdLedger
            // 
            this.grdLedger.AllowUserToAddRows = false;
            this.grdLedger.AllowUserToDeleteRows = false;
            this.grdLedger.AllowUserToResizeColumns = false;
            this.grdLedger.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.grdLedger.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCellsExceptHeaders;
            this.grdLedger.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.cPostDate,
            this.cDocuDate,
            this.cDocuNum,
            this.cBP,
            this.cDebit,
            this.cCredit});
            this.grdLedger.DataGridViewMode = default(JALRABEX.Utility.ccDataGridView.DataGridViewModeEnum);
            this.grdLedger.Location = new System.Drawing.Point(10, 137);
            this.grdLedger.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.grdLedger.Name = "grdLedger";
            this.grdLedger.ReadOnly = true;
            this.grdLedger.RowHeadersVisible = false;
            this.grdLedger.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.grdLedger.Size = new System.Drawing.Size(960, 428);
            this.grdLedger.TabIndex = 1;
            // 
            // cPostDate
            // 
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            this.cPostDate.DefaultCellStyle = dataGridViewCellStyle1;
            this.cPostDate.HeaderText = "Post Date";
            this.cPostDate.Name = "cPostDate";
            this.cPostDate.ReadOnly = true;
            // 
            // cDocuDate
            // 
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            this.cDocuDate.DefaultCellStyle = dataGridViewCellStyle2;
            this.cDocuDate.HeaderText = "Document Date";
            this.cDocuDate.Name = "cDocuDate";
            this.cDocuDate.ReadOnly = true;
            // 
            // cDocuNum
            // 
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            this.cDocuNum.DefaultCellStyle = dataGridViewCellStyle3;
            this.cDocuNum.HeaderText = "Document";
            this.cDocuNum.Name = "cDocuNum";
            this.cDocuNum.ReadOnly = true;
            // 
            // cBP
            // 
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            this.cBP.DefaultCellStyle = dataGridViewCellStyle4;
            this.cBP.HeaderText = "Business Partner";
            this.cBP.Name = "cBP";
            this.cBP.ReadOnly = true;
            // 
            // cDebit
            // 
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
            this.cDebit.DefaultCellStyle = dataGridViewCellStyle5;
            this.cDebit.HeaderText = "Debit";
            this.cDebit.Name = "cDebit";
            this.cDebit.ReadOnly = true;
            // 
            // cCredit
            // 
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
            this.cCredit.DefaultCellStyle = dataGridViewCellStyle6;
            this.cCredit.HeaderText = "Credit";
            this.cCredit.Name = "cCredit";
            this.cCredit.ReadOnly = true;
            // 
            // grpFilter
            // 
            this.grpFilter.BackColor = System.Drawing.Color.Transparent;
            this.grpFilter.Controls.Add(this.btnBBP);
            this.grpFilter.Controls.Add(this.lstViewBP);
            this.grpFilter.Controls.Add(this.dtpTo);
            this.grpFilter.Controls.Add(this.lblTo);
            this.grpFilter.Controls.Add(this.dtpFrom);
            this.grpFilter.Controls.Add(this.lblFrom);
            this.grpFilter.Controls.Add(this.radCreditor);
            this.grpFilter.Controls.Add(this.radDebtor);
            this.grpFilter.Location = new System.Drawing.Point(10, 0);
            this.grpFilter.Name = "grpFilter";
            this.grpFilter.Size = new System.Drawing.Size(960, 130);
            this.grpFilter.TabIndex = 0;
            this.grpFilter.TabStop = false;
            this.grpFilter.Text = "Filter";
            // 
            // btnBBP
            // 
            this.btnBBP.ImageDisabled = "";
            this.btnBBP.ImageMouseEnter = "";
            this.btnBBP.ImageMouseLeave = "";
            this.btnBBP.Location = new System.Drawing.Point(646, 96);
            this.btnBBP.Name = "btnBBP";
            this.btnBBP.Size = new System.Drawing.Size(31, 28);
            this.btnBBP.TabIndex = 1029;
            this.btnBBP.Text = "...";
            this.btnBBP.UseVisualStyleBackColor = true;
            this.btnBBP.Click += new System.EventHandler(this.btnBBP_Click);
            // 
            // lstViewBP
            // 
            this.lstViewBP.AllowColumnReorder = true;
            this.lstViewBP.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colBP});
            this.lstViewBP.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lstViewBP.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lstViewBP.Location = new System.Drawing.Point(383, 13);
            this.lstViewBP.Name = "lstViewBP";
            this.lstViewBP.ShowItemToolTips = true;
            this.lstViewBP.Size = new System.Drawing.Size(257, 111);
            this.lstViewBP.TabIndex = 1028;
            this.lstViewBP.UseCompatibleStateImageBehavior = false;
            this.lstViewBP.View = System.Windows.Forms.View.Details;
            // 
            // colBP
            // 
            this.colBP.Text = "Business Partner";
            this.colBP.Width = 253;
            // 
            // dtpTo
            // 
            this.dtpTo.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtpTo.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpTo.Location = new System.Drawing.Point(71, 54);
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
            this.lblTo.Location = new System.Drawing.Point(21, 59);
            this.lblTo.Name = "lblTo";
            this.lblTo.Size = new System.Drawing.Size(25, 16);
            this.lblTo.TabIndex = 6;
            this.lblTo.Text = "Till";
            // 
            // dtpFrom
            // 
            this.dtpFrom.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtpFrom.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpFrom.Location = new System.Drawing.Point(71, 24);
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
            this.lblFrom.Location = new System.Drawing.Point(21, 29);
            this.lblFrom.Name = "lblFrom";
            this.lblFrom.Size = new System.Drawing.Size(38, 16);
            this.lblFrom.TabIndex = 4;
            this.lblFrom.Text = "From";
            // 
            // radCreditor
            // 
            this.radCreditor.AutoSize = true;
            this.radCreditor.BackColor = System.Drawing.Color.Transparent;
            this.radCreditor.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radCreditor.Location = new System.Drawing.Point(276, 53);
            this.radCreditor.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.radCreditor.Name = "radCreditor";
            this.radCreditor.Size = new System.Drawing.Size(72, 20);
            this.radCreditor.TabIndex = 1;
            this.radCreditor.Text = "Creditor";
            this.radCreditor.UseVisualStyleBackColor = false;
            // 
            // radDebtor
            // 
            this.radDebtor.AutoSize = true;
            this.radDebtor.BackColor = System.Drawing.Color.Transparent;
            this.radDebtor.Checked = true;
            this.radDebtor.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radDebtor.Location = new System.Drawing.Point(276, 23);
            this.radDebtor.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.radDebtor.Name = "radDebtor";
            this.radDebtor.Size = new System.Drawing.Size(64, 20);
            this.radDebtor.TabIndex = 0;
            this.radDebtor.TabStop = true;
            this.radDebtor.Text = "Debtor";
            this.radDebtor.UseVisualStyleBackColor = false;
            // 
            // frmRptLedger
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(984, 662);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.Name = "frmRptLedger";
            this.Text = "Debtor/Creditor Ledger";
            this.Load += new System.EventHandler(this.Form_Load);
            this.tpgPreview.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdLedger)).EndInit();
            this.grpFilter.ResumeLayout(false);
            this.grpFilter.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
