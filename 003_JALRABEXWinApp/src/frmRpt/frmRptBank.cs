/*
 * Shows the debit and credit movements of one bank account over a date range, with totals, and
 * prints them as reports. FormInit fills the combos and defaults on load. FormShow copies the
 * filter controls into fields, loads the data set, binds the grid and sums the totals. ReportPrint
 * prints from those copied fields and that data set, so a preview has to run before printing
 * unless the report-list form is in use. The remaining handlers open the source document from the
 * grid and keep the two detail check boxes from both being on.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using JALRABEX.Utility;
using JALRABEX.WinApp.CommonClass;
using JALRABEX.WinApp.Library;

namespace JALRABEX.WinApp.frmRpt
{
    public class frmRptBank : JALRABEXReportBase
    {
        /// <summary>
        /// Data set from the last FormShow. It is both the grid's data source and the data handed
        /// to CCBank.PrintReport, so a printout reflects the last preview, not the current filter
        /// controls.
        /// </summary>
        System.Data.DataSet dsRpt;

        DateTime dtFrom;
        DateTime dtTo;
        /// <summary>
        /// 0 until FormShow has run at least once. ReportPrint checks it and refuses to print with
        /// "No Record" while it is 0.
        /// </summary>
        int iSelect;
        /// <summary>
        /// Snapshot of the selected bank account code, taken in FormShow. FormInit resets it to an
        /// empty string.
        /// </summary>
        string sBankAccount;
        /// <summary>
        /// Currency of the selected bank account, looked up in FormShow. It sets the
        /// document-currency formats and column headers and is passed to PrintReport.
        /// </summary>
        string sCurrency;
        bool bDocuDate;
        bool bAuditDetail;
        bool bVoucherDetail;
        CCReportList mCCReportList;

        #region " Windows Form Designer generated code "

        private ccDateTimePicker dtpFrom;
        private Label lblFrom;
        private System.ComponentModel.IContainer components = null;
        private GroupBox grpFilter;
        private ccCheckBox chkDocu;
        private Label lblDate;
        private ccDateTimePicker dtpTo;
        private ccComboBox cboBankAccount;
        private Label lblAccount;
        private Label lblTo;
        private ccDataGridView grdBank;
        private Label label1;
        private ccTextBox txtDebit;
        private ccTextBox txtCredit;
        private Label label2;
        private ccTextBox txtTotal;
        private ccCheckBox chkShowAuditDetail;
        private ccCheckBox chkShowVoucherDetail;
        private DataGridViewTextBoxColumn BankDocuType;
        private DataGridViewTextBoxColumn BankPostDate;
        private DataGridViewTextBoxColumn BankDate;
        private DataGridViewTextBoxColumn BankDocument;
        private DataGridViewTextBoxColumn BankRef;
        private DataGridViewTextBoxColumn BankBP;
        private DataGridViewTextBoxColumn BankDtlDoc;
        private DataGridViewTextBoxColumn BankDtlRef;
        private DataGridViewTextBoxColumn BankDebit;
        private DataGridViewTextBoxColumn BankDebitAcc;
        private DataGridViewTextBoxColumn BankCredit;
        private DataGridViewTextBoxColumn BankCreditAcc;
        private ccComboBox cboPrint;
        private Label label3;
        private ccTextBox txtADebit;
        private ccTextBox txtACredit;
        private Label label4;
        private ccTextBox txtATotal;
        private Label label5;

        public frmRptBank()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Wired to Load in InitializeComponent. Shows the wait cursor while FormInit loads the
        /// combo lists.
        /// </summary>
        private void Form_Load(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            FormInit();
            Cursor = Cursors.Default;
        }

        private void FormInit()
        {
            // In report-list mode the printout picker and its label are hidden, and ReportPrint
            // opens frmRptReports instead of reading cboPrint.
            if (CurrentAccess.UseReportListForm)
            {
                label5.Visible = false;
                cboPrint.Visible = false;
                PrintButtonText = "Report";
            }

            mCCReportList = new CCReportList();

            //cboBankAccount
            JALRABEXLoadCombo.loadCboChart(cboBankAccount, "Bank");

            // The default range is the current calendar month, from its first to its last day.
            dtpFrom.Value = JALRABEXDate.MonthStart(DateTime.Now);
            dtpTo.Value = JALRABEXDate.MonthEnd(DateTime.Now);
            // Index 0 only exists if loadCboChart added at least one bank account; on an empty
            // list WinForms throws ArgumentOutOfRangeException here.
            cboBankAccount.SelectedIndex = 0;
            // Marks that no preview has run yet, which blocks printing in the non-report-list
            // path.
            iSelect = 0;

            // Report List
            mCCReportList.LoadParentCboPrint(cboPrint, "BB"); //Bank

            sBankAccount = "";
            // Leaves the printout combo on the empty value. ReportPrint treats an empty selected
            // value as no report chosen and asks the user to pick one.
            JALRABEXCombobox.SetSelectedValue(cboPrint, "");
        }

        /// <summary>
        /// Fields are captured before the query so that ReportPrint later uses exactly the filters
        /// this preview used, even if the controls change afterwards.
        /// </summary>
        protected override void FormShow()
        {
            iSelect = 1;
            sBankAccount = JALRABEXCombobox.GetSelectedValueString(cboBankAccount);
            dtFrom = dtpFrom.Value;
            dtTo = dtpTo.Value;
            bDocuDate = chkDocu.Checked;
            bAuditDetail = chkShowAuditDetail.Checked;
            bVoucherDetail = chkShowVoucherDetail.Checked;

            dsRpt = CCBank.getBankStatusDS(bDocuDate, dtFrom, dtTo, sBankAccount, bAuditDetail, bVoucherDetail);

            sCurrency = JALRABEXUtility.getChartCurrency(sBankAccount);

            string sDecimalFormatDoc = JALRABEXUtility.getDecimalFormat(sCurrency, true);
            // Document amounts use the bank account's currency format, while the Acc columns and
            // totals use the company currency format.
            string sDecimalFormatAcc = JALRABEXUtility.getDecimalFormat(CurrentAccess.sCompanyCurrency, true);

            // Headers carry the account currency code; with sCurrency "USD" the header reads
            // "Debit (USD)".
            grdBank.Columns["BankDebit"].HeaderText = "Debit (" + sCurrency + ")";
            grdBank.Columns["BankCredit"].HeaderText = "Credit (" + sCurrency + ")";

            grdBank.Columns["BankPostDate"].DefaultCellStyle.Format = CurrentAccess.sDateFormat;
            grdBank.Columns["BankDate"].DefaultCellStyle.Format = CurrentAccess.sDateFormat;
            grdBank.Columns["BankDebit"].DefaultCellStyle.Format = sDecimalFormatDoc;
            grdBank.Columns["BankCredit"].DefaultCellStyle.Format = sDecimalFormatDoc;
            grdBank.Columns["BankDebitAcc"].DefaultCellStyle.Format = sDecimalFormatAcc;
            grdBank.Columns["BankCreditAcc"].DefaultCellStyle.Format = sDecimalFormatAcc;

            // With automatic column generation off, only the twelve designer columns appear, each
            // bound below by DataPropertyName to a column of table 0.
            grdBank.AutoGenerateColumns = false;
            grdBank.DataSource = dsRpt;
            grdBank.DataMember = dsRpt.Tables[0].TableName;

            grdBank.Columns["BankPostDate"].DataPropertyName = "PDate";
            grdBank.Columns["BankDate"].DataPropertyName = "Date";
            grdBank.Columns["BankDocument"].DataPropertyName = "Document";
            grdBank.Columns["BankRef"].DataPropertyName = "Ref";
            grdBank.Columns["BankBP"].DataPropertyName = "BP";
            grdBank.Columns["BankDtlDoc"].DataPropertyName = "DtlDocument";
            grdBank.Columns["BankDtlRef"].DataPropertyName = "DtlRef";
            grdBank.Columns["BankDebit"].DataPropertyName = "Debit";
            grdBank.Columns["BankDebitAcc"].DataPropertyName = "DebitAcc";
            grdBank.Columns["BankCredit"].DataPropertyName = "Credit";
            grdBank.Columns["BankCreditAcc"].DataPropertyName = "CreditAcc";
            grdBank.Columns["BankDocuType"].DataPropertyName = "DocuType";

            // If the table has no rows, Compute returns DBNull, and that goes through
            // JALRABEXConvert.ToDecimal.
            decimal dTotalDebit = JALRABEXConvert.ToDecimal(dsRpt.Tables[0].Compute("SUM(Debit)", string.Empty));
            txtDebit.Text = dTotalDebit.ToString(sDecimalFormatDoc);

            decimal dTotalCredit = JALRABEXConvert.ToDecimal(dsRpt.Tables[0].Compute("SUM(Credit)", string.Empty));
            txtCredit.Text = dTotalCredit.ToString(sDecimalFormatDoc);

            // The balance is the sum of the data set's Value column, not Debit minus Credit worked
            // out here. With Debit 100 and Credit 30, the first two boxes show 100 and 30, and the
            // third shows whatever the Value column adds up to.
            decimal dTotal = JALRABEXConvert.ToDecimal(dsRpt.Tables[0].Compute("SUM(Value)", string.Empty));
            txtTotal.Text = dTotal.ToString(sDecimalFormatDoc);

            // The same three sums repeated for the Acc columns, formatted in company currency.
            decimal dTotalADebit = JALRABEXConvert.ToDecimal(dsRpt.Tables[0].Compute("SUM(DebitAcc)", string.Empty));
            txtADebit.Text = dTotalADebit.ToString(sDecimalFormatAcc);

            decimal dTotalACredit = JALRABEXConvert.ToDecimal(dsRpt.Tables[0].Compute("SUM(CreditAcc)", string.Empty));
            txtACredit.Text = dTotalACredit.ToString(sDecimalFormatAcc);

            decimal dTotalA = JALRABEXConvert.ToDecimal(dsRpt.Tables[0].Compute("SUM(ValueAcc)", string.Empty));
            txtATotal.Text = dTotalA.ToString(sDecimalFormatAcc);
        }

        /// <summary>
        /// Two paths: the report-list form, or the cboPrint picker with the print-option dialog.
        /// </summary>
        protected override void ReportPrint()
        {
            if (CurrentAccess.UseReportListForm)
            {
                // This path skips the iSelect check and reads the live controls through
                // GetBankFormInfo, not the FormShow snapshot.
                BankFormInfo objBankFormInfo = GetBankFormInfo();

                frmRptReports frm = new frmRptReports();
                frm.ParameterObjectInfo = objBankFormInfo;
                frm.FormName = "BB";
                frm.ShowDialog();
            }
            else
            {
                if (iSelect == 0)
                {
                    JALRABEXMessageBox.Show("No Record", Text);
                }
                else
                {
                    string sReportCode = JALRABEXCombobox.GetSelectedValueString(cboPrint);
                    string sReportTitle = JALRABEXCombobox.GetSelectedText(cboPrint);
                    string sReportFileName = "";

                    if (sReportCode == "")
                    {
                        JALRABEXMessageBox.Show("Select a report to print", Text);
                    }
                    else
                    {
                        string sSubReportCode = string.Empty;
                        string sSubReportName = string.Empty;
                        string sSubReportTitle = string.Empty;
                        string sParentReportTitle = string.Empty;
                        string sParentReportFilePath = string.Empty;
                        string sTypeTitle = string.Empty;
                        string sOption = string.Empty;
                        // bLoop stays false when the report has no child reports, so the do-while
                        // prints once. When the option dialog is confirmed, bLoop is set and the
                        // dialog reopens after each print until the user cancels.
                        bool bLoop = false;

                        do
                        {
                            // The child list and the report info are fetched again on each pass,
                            // keyed by the chosen code and the "BB" form code.
                            List<JALRABEXListItemString> objReportList = mCCReportList.GetChildList(sReportCode, "BB");
                            ReportInfo info = mCCReportList.GetReportInfo(sReportCode, "BB");

                            // When info is null, neither branch runs and PrintReport below
                            // receives the strings as they stand, which are empty on the first
                            // pass.
                            if (info != null)
                            {
                                if (objReportList.Count > 0)
                                {
                                    // The previous option and parameter string are passed back in,
                                    // so a repeated dialog opens with the last choice.
                                    frmRptPrintOption frmOption = new frmRptPrintOption(
                                        "BB",
                                        info.Code, info.Title,
                                        objReportList,
                                        sOption,
                                        sParentReportFilePath);

                                    if (frmOption.ShowDialog() == DialogResult.OK)
                                    {
                                        bLoop = true;
                                        sOption = frmOption.ComboCode;
                                        sSubReportCode = frmOption.SubReportCode;
                                        sSubReportName = frmOption.SubReportName;
                                        sSubReportTitle = info.Title + " - " + frmOption.SubReportTile;
                                        sParentReportTitle = frmOption.ReportTitle;
                                        sTypeTitle = frmOption.TypeTitle;
                                        sParentReportFilePath = frmOption.ReportOptionParameterString;
                                        sReportFileName = CurrentAccess.sBinPath + "\\Reports\\" + sSubReportName + ".rdlc";
                                    }
                                    else
                                    {
                                        bLoop = false;
                                        // Cancel leaves ReportPrint entirely, so nothing more is
                                        // printed.
                                        return;
                                    }
                                }
                                else
                                {
                                    // Builds the names from the report code. For a code "X" this
                                    // gives sub-report "BB_X01", name "rptBB_X01" and file
                                    // "<sBinPath>\Reports\rptBB_X01.rdlc".
                                    sSubReportCode = "BB_" + info.Code + "01";
                                    sSubReportName = "rpt" + sSubReportCode;
                                    sSubReportTitle = info.Title;
                                    sParentReportTitle = info.ReportTitle;
                                    sTypeTitle = info.TypeTitle;
                                    sReportFileName = CurrentAccess.sBinPath + "\\Reports\\" + sSubReportName + ".rdlc";
                                }
                            }

                            // All filter values come from the FormShow snapshot, together with
                            // dsRpt, so the printout matches the last preview.
                            CCBank.PrintReport(sSubReportCode, sBankAccount,
                                sParentReportTitle, sTypeTitle, dtFrom, dtTo, sCurrency, sParentReportFilePath,
                                sReportFileName, dsRpt, sSubReportTitle, sSubReportName, bDocuDate, bAuditDetail, bVoucherDetail);
                        }
                        while (bLoop);
                    }
                }
            }
        }

        /// <summary>
        /// Double-clicking a Document cell opens that document, using the hidden BankDocuType
        /// column of the same row as its type. Header clicks have RowIndex -1 and are ignored.
        /// </summary>
        private void grdGL_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0)
                return;

            if (((ccDataGridView)sender).Columns[e.ColumnIndex].Name == "BankDocument")
            {
                string sDocuType = ((ccDataGridView)sender).Rows[e.RowIndex].Cells["BankDocuType"].Value.ToString();
                string sDocuNo = ((ccDataGridView)sender).Rows[e.RowIndex].Cells["BankDocument"].Value.ToString();

                cUtility.openFormBase(sDocuType, sDocuNo, this);
            }
        }

        /// <summary>
        /// A hand cursor over Document cells hints that they open on double-click. The leave
        /// handler resets the cursor for every cell.
        /// </summary>
        private void grdBank_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0)
                return;

            if (((ccDataGridView)sender).Columns[e.ColumnIndex].Name == "BankDocument")
                ((ccDataGridView)sender).Cursor = Cursors.Hand;
        }

        private void grdBank_CellMouseLeave(object sender, DataGridViewCellEventArgs e)
        {
            ((ccDataGridView)sender).Cursor = Cursors.Default;
        }

        /// <summary>
        /// Checking one detail option disables the other, so at most one can be turned on from the
        /// UI. FormShow reads both, so a change only takes effect on the next preview.
        /// </summary>
        private void chkShowAuditDetail_CheckedChanged(object sender, EventArgs e)
        {
            if (chkShowAuditDetail.Checked)
                chkShowVoucherDetail.Enabled = false;
            else
                chkShowVoucherDetail.Enabled = true;
        }

        private void chkShowVoucherDetail_CheckedChanged(object sender, EventArgs e)
        {
            if (chkShowVoucherDetail.Checked)
                chkShowAuditDetail.Enabled = false;
            else
                chkShowAuditDetail.Enabled = true;
        }

        /// <summary>
        /// Reads the current control values, not the FormShow snapshot, for the report-list form.
        /// </summary>
        private BankFormInfo GetBankFormInfo()
        {
            BankFormInfo objBankFormInfo = new BankFormInfo();

            objBankFormInfo.dtpFromValue = dtpFrom.Value;
            objBankFormInfo.dtpToValue = dtpTo.Value;
            objBankFormInfo.chkDocuValue = chkDocu.Checked;
            objBankFormInfo.cboBankAccountValue = JALRABEXCombobox.GetSelectedValueString(cboBankAccount);
            objBankFormInfo.chkShowAuditDetailValue = chkShowAuditDetail.Checked;
            objBankFormInfo.chkShowVoucherDetailValue = chkShowVoucherDetail.Checked;

            return objBankFormInfo;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout; FormShow later replaces the Debit and Credit headers and all the column
        /// formats and bindings. The grid's three mouse events and the two check-box events are
        /// wired here.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmRptBank));
            txtTotal = new ccTextBox();
            label2 = new Label();
            txtCredit = new ccTextBox();
            txtDebit = new ccTextBox();
            label1 = new Label();
            grdBank = new ccDataGridView();
            BankDocuType = new DataGridViewTextBoxColumn();
            BankPostDate = new DataGridViewTextBoxColumn();
            BankDate = new DataGridViewTextBoxColumn();
            BankDocument = new DataGridViewTextBoxColumn();
            BankRef = new DataGridViewTextBoxColumn();
            BankBP = new DataGridViewTextBoxColumn();
            BankDtlDoc = new DataGridViewTextBoxColumn();
            BankDtlRef = new DataGridViewTextBoxColumn();
            BankDebit = new DataGridViewTextBoxColumn();
            BankDebitAcc = new DataGridViewTextBoxColumn();
            BankCredit = new DataGridViewTextBoxColumn();
            BankCreditAcc = new DataGridViewTextBoxColumn();
            grpFilter = new GroupBox();
            chkDocu = new ccCheckBox();
            lblDate = new Label();
            dtpTo = new ccDateTimePicker();
            cboBankAccount = new ccComboBox();
            lblAccount = new Label();
            lblTo = new Label();
            dtpFrom = new ccDateTimePicker();
            lblFrom = new Label();
            chkShowAuditDetail = new ccCheckBox();
            chkShowVoucherDetail = new ccCheckBox();
            cboPrint = new ccComboBox();
            label3 = new Label();
            txtADebit = new ccTextBox();
            txtACredit = new ccTextBox();
            label4 = new Label();
            txtATotal = new ccTextBox();
            label5 = new Label();
            tpgPreview.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)grdBank).BeginInit();
            grpFilter.SuspendLayout();
            SuspendLayout();
            // 
            // tpgDetail
            // 
            tpgDetail.Location = new System.Drawing.Point(4, 28);
            tpgDetail.Size = new System.Drawing.Size(984, 715);
            // 
            // tpgPreview
            // 
            tpgPreview.Controls.Add(label5);
            tpgPreview.Controls.Add(label3);
            tpgPreview.Controls.Add(txtADebit);
            tpgPreview.Controls.Add(txtACredit);
            tpgPreview.Controls.Add(label4);
            tpgPreview.Controls.Add(txtATotal);
            tpgPreview.Controls.Add(cboPrint);
            tpgPreview.Controls.Add(chkShowVoucherDetail);
            tpgPreview.Controls.Add(chkShowAuditDetail);
            tpgPreview.Controls.Add(grpFilter);
            tpgPreview.Controls.Add(grdBank);
            tpgPreview.Controls.Add(label1);
            tpgPreview.Controls.Add(txtDebit);
            tpgPreview.Controls.Add(txtCredit);
            tpgPreview.Controls.Add(label2);
            tpgPreview.Controls.Add(txtTotal);
            tpgPreview.Controls.SetChildIndex(txtTotal, 0);
            tpgPreview.Controls.SetChildIndex(label2, 0);
            tpgPreview.Controls.SetChildIndex(txtCredit, 0);
            tpgPreview.Controls.SetChildIndex(txtDebit, 0);
            tpgPreview.Controls.SetChildIndex(label1, 0);
            tpgPreview.Controls.SetChildIndex(grdBank, 0);
            tpgPreview.Controls.SetChildIndex(grpFilter, 0);
            tpgPreview.Controls.SetChildIndex(chkShowAuditDetail, 0);
            tpgPreview.Controls.SetChildIndex(chkShowVoucherDetail, 0);
            tpgPreview.Controls.SetChildIndex(cboPrint, 0);
            tpgPreview.Controls.SetChildIndex(txtATotal, 0);
            tpgPreview.Controls.SetChildIndex(label4, 0);
            tpgPreview.Controls.SetChildIndex(txtACredit, 0);
            tpgPreview.Controls.SetChildIndex(txtADebit, 0);
            tpgPreview.Controls.SetChildIndex(label3, 0);
            tpgPreview.Controls.SetChildIndex(label5, 0);
            // 
            // txtTotal
            // 
            txtTotal.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            txtTotal.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            txtTotal.Location = new System.Drawing.Point(271, 539);
            txtTotal.Margin = new Padding(3, 4, 3, 4);
            txtTotal.Name = "txtTotal";
            txtTotal.ReadOnly = true;
            txtTotal.Size = new System.Drawing.Size(300, 23);
            txtTotal.TabIndex = 4;
            txtTotal.TextAlign = HorizontalAlignment.Center;
            txtTotal.TextBoxType = ccTextBox.TextBoxTypeEnum.Normal;
            // 
            // label2
            // 
            label2.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            label2.AutoSize = true;
            label2.BackColor = Color.Transparent;
            label2.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label2.Location = new System.Drawing.Point(204, 542);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(61, 16);
            label2.TabIndex = 1003;
            label2.Text = "Balance :";
            // 
            // txtCredit
            // 
            txtCredit.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            txtCredit.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            txtCredit.Location = new System.Drawing.Point(421, 508);
            txtCredit.Margin = new Padding(3, 4, 3, 4);
            txtCredit.Name = "txtCredit";
            txtCredit.ReadOnly = true;
            txtCredit.Size = new System.Drawing.Size(150, 23);
            txtCredit.TabIndex = 3;
            txtCredit.TextAlign = HorizontalAlignment.Right;
            txtCredit.TextBoxType = ccTextBox.TextBoxTypeEnum.Normal;
            // 
            // txtDebit
            // 
            txtDebit.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            txtDebit.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            txtDebit.Location = new System.Drawing.Point(271, 508);
            txtDebit.Margin = new Padding(3, 4, 3, 4);
            txtDebit.Name = "txtDebit";
            txtDebit.ReadOnly = true;
            txtDebit.Size = new System.Drawing.Size(150, 23);
            txtDebit.TabIndex = 2;
            txtDebit.TextAlign = HorizontalAlignment.Right;
            txtDebit.TextBoxType = ccTextBox.TextBoxTypeEnum.Normal;
            // 
            // label1
            // 
            label1.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            label1.AutoSize = true;
            label1.BackColor = Color.Transparent;
            label1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label1.Location = new System.Drawing.Point(219, 511);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(46, 16);
            label1.TabIndex = 1006;
            label1.Text = "Total :";
            // 
            // grdBank
            // 
            grdBank.AllowUserToAddRows = false;
            grdBank.AllowUserToDeleteRows = false;
            grdBank.AllowUserToResizeColumns = false;
            grdBank.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            grdBank.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCellsExceptHeaders;
            grdBank.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            grdBank.Columns.AddRange(new DataGridViewColumn[] { BankDocuType, BankPostDate, BankDate, BankDocument, BankRef, BankBP, BankDtlDoc, BankDtlRef, BankDebit, BankDebitAcc, BankCredit, BankCreditAcc });
            grdBank.DataGridViewMode = ccDataGridView.DataGridViewModeEnum.Lock;
            grdBank.Location = new System.Drawing.Point(10, 140);
            grdBank.Margin = new Padding(3, 4, 3, 4);
            grdBank.Name = "grdBank";
            grdBank.ReadOnly = true;
            grdBank.RowHeadersVisible = false;
            grdBank.RowHeadersWidth = 30;
            grdBank.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            grdBank.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            grdBank.Size = new System.Drawing.Size(960, 363);
            grdBank.TabIndex = 1;
            grdBank.CellDoubleClick += grdGL_CellDoubleClick;
            grdBank.CellMouseEnter += grdBank_CellMouseEnter;
            grdBank.CellMouseLeave += grdBank_CellMouseLeave;
            // 
            // BankDocuType
            // 
            dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.TopLeft;
            BankDocuType.DefaultCellStyle = dataGridViewCellStyle1;
            BankDocuType.HeaderText = "Type";
            BankDocuType.Name = "BankDocuType";
            BankDocuType.ReadOnly = true;
            BankDocuType.Visible = false;
            // 
            // BankPostDate
            // 
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.TopCenter;
            BankPostDate.DefaultCellStyle = dataGridViewCellStyle2;
            BankPostDate.HeaderText = "Post Date";
            BankPostDate.Name = "BankPostDate";
            BankPostDate.ReadOnly = true;
            // 
            // BankDate
            // 
            dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.TopCenter;
            BankDate.DefaultCellStyle = dataGridViewCellStyle3;
            BankDate.HeaderText = "Date";
            BankDate.Name = "BankDate";
            BankDate.ReadOnly = true;
            // 
            // BankDocument
            // 
            dataGridViewCellStyle4.Alignment = DataGridViewContentAlignment.TopLeft;
            BankDocument.DefaultCellStyle = dataGridViewCellStyle4;
            BankDocument.HeaderText = "Document";
            BankDocument.Name = "BankDocument";
            BankDocument.ReadOnly = true;
            // 
            // BankRef
            // 
            dataGridViewCellStyle5.Alignment = DataGridViewContentAlignment.TopLeft;
            BankRef.DefaultCellStyle = dataGridViewCellStyle5;
            BankRef.HeaderText = "Reference";
            BankRef.Name = "BankRef";
            BankRef.ReadOnly = true;
            // 
            // BankBP
            // 
            dataGridViewCellStyle6.Alignment = DataGridViewContentAlignment.TopLeft;
            BankBP.DefaultCellStyle = dataGridViewCellStyle6;
            BankBP.HeaderText = "Remark";
            BankBP.Name = "BankBP";
            BankBP.ReadOnly = true;
            // 
            // BankDtlDoc
            // 
            BankDtlDoc.HeaderText = "Detail Doc.";
            BankDtlDoc.Name = "BankDtlDoc";
            BankDtlDoc.ReadOnly = true;
            // 
            // BankDtlRef
            // 
            BankDtlRef.HeaderText = "Detail Ref.";
            BankDtlRef.Name = "BankDtlRef";
            BankDtlRef.ReadOnly = true;
            // 
            // BankDebit
            // 
            dataGridViewCellStyle7.Alignment = DataGridViewContentAlignment.TopRight;
            BankDebit.DefaultCellStyle = dataGridViewCellStyle7;
            BankDebit.HeaderText = "Debit";
            BankDebit.Name = "BankDebit";
            BankDebit.ReadOnly = true;
            // 
            // BankDebitAcc
            // 
            dataGridViewCellStyle8.Alignment = DataGridViewContentAlignment.TopRight;
            BankDebitAcc.DefaultCellStyle = dataGridViewCellStyle8;
            BankDebitAcc.HeaderText = "Debit (Acc)";
            BankDebitAcc.Name = "BankDebitAcc";
            BankDebitAcc.ReadOnly = true;
            // 
            // BankCredit
            // 
            dataGridViewCellStyle9.Alignment = DataGridViewContentAlignment.TopRight;
            BankCredit.DefaultCellStyle = dataGridViewCellStyle9;
            BankCredit.HeaderText = "Credit";
            BankCredit.Name = "BankCredit";
            BankCredit.ReadOnly = true;
            // 
            // BankCreditAcc
            // 
            dataGridViewCellStyle10.Alignment = DataGridViewContentAlignment.TopRight;
            BankCreditAcc.DefaultCellStyle = dataGridViewCellStyle10;
            BankCreditAcc.HeaderText = "Credit (Acc)";
            BankCreditAcc.Name = "BankCreditAcc";
            BankCreditAcc.ReadOnly = true;
            // 
            // grpFilter
            // 
            grpFilter.BackColor = Color.Transparent;
            grpFilter.Controls.Add(chkDocu);
            grpFilter.Controls.Add(lblDate);
            grpFilter.Controls.Add(dtpTo);
            grpFilter.Controls.Add(cboBankAccount);
            grpFilter.Controls.Add(lblAccount);
            grpFilter.Controls.Add(lblTo);
            grpFilter.Controls.Add(dtpFrom);
            grpFilter.Controls.Add(lblFrom);
            grpFilter.Location = new System.Drawing.Point(10, 15);
            grpFilter.Name = "grpFilter";
            grpFilter.Size = new System.Drawing.Size(960, 115);
            grpFilter.TabIndex = 0;
            grpFilter.TabStop = false;
            grpFilter.Text = "Filter";
            // 
            // chkDocu
            // 
            chkDocu.AutoSize = true;
            chkDocu.BackColor = Color.Transparent;
            chkDocu.Location = new System.Drawing.Point(283, 82);
            chkDocu.Name = "chkDocu";
            chkDocu.Size = new System.Drawing.Size(114, 20);
            chkDocu.TabIndex = 3;
            chkDocu.Text = "Document Date";
            chkDocu.UseVisualStyleBackColor = false;
            // 
            // lblDate
            // 
            lblDate.AutoSize = true;
            lblDate.BackColor = Color.Transparent;
            lblDate.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblDate.Location = new System.Drawing.Point(20, 22);
            lblDate.Name = "lblDate";
            lblDate.Size = new System.Drawing.Size(34, 16);
            lblDate.TabIndex = 7;
            lblDate.Text = "Date";
            // 
            // dtpTo
            // 
            dtpTo.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dtpTo.Format = DateTimePickerFormat.Custom;
            dtpTo.Location = new System.Drawing.Point(70, 77);
            dtpTo.Margin = new Padding(3, 5, 3, 5);
            dtpTo.Name = "dtpTo";
            dtpTo.Size = new System.Drawing.Size(174, 23);
            dtpTo.TabIndex = 1;
            dtpTo.Value = new System.DateTime(2000, 1, 1, 0, 0, 0, 0);
            // 
            // cboBankAccount
            // 
            cboBankAccount.DropDownStyle = ComboBoxStyle.DropDownList;
            cboBankAccount.FormattingEnabled = true;
            cboBankAccount.Location = new System.Drawing.Point(350, 19);
            cboBankAccount.Margin = new Padding(3, 4, 3, 4);
            cboBankAccount.Name = "cboBankAccount";
            cboBankAccount.Size = new System.Drawing.Size(400, 24);
            cboBankAccount.TabIndex = 2;
            // 
            // lblAccount
            // 
            lblAccount.AutoSize = true;
            lblAccount.BackColor = Color.Transparent;
            lblAccount.Location = new System.Drawing.Point(280, 22);
            lblAccount.Name = "lblAccount";
            lblAccount.Size = new System.Drawing.Size(53, 16);
            lblAccount.TabIndex = 10;
            lblAccount.Text = "Account";
            // 
            // lblTo
            // 
            lblTo.AutoSize = true;
            lblTo.BackColor = Color.Transparent;
            lblTo.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblTo.Location = new System.Drawing.Point(20, 82);
            lblTo.Name = "lblTo";
            lblTo.Size = new System.Drawing.Size(25, 16);
            lblTo.TabIndex = 9;
            lblTo.Text = "Till";
            // 
            // dtpFrom
            // 
            dtpFrom.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dtpFrom.Format = DateTimePickerFormat.Custom;
            dtpFrom.Location = new System.Drawing.Point(70, 47);
            dtpFrom.Margin = new Padding(3, 5, 3, 5);
            dtpFrom.Name = "dtpFrom";
            dtpFrom.Size = new System.Drawing.Size(174, 23);
            dtpFrom.TabIndex = 0;
            dtpFrom.Value = new System.DateTime(2000, 1, 1, 0, 0, 0, 0);
            // 
            // lblFrom
            // 
            lblFrom.AutoSize = true;
            lblFrom.BackColor = Color.Transparent;
            lblFrom.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblFrom.Location = new System.Drawing.Point(20, 52);
            lblFrom.Name = "lblFrom";
            lblFrom.Size = new System.Drawing.Size(38, 16);
            lblFrom.TabIndex = 8;
            lblFrom.Text = "From";
            // 
            // chkShowAuditDetail
            // 
            chkShowAuditDetail.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            chkShowAuditDetail.AutoSize = true;
            chkShowAuditDetail.Location = new System.Drawing.Point(10, 510);
            chkShowAuditDetail.Name = "chkShowAuditDetail";
            chkShowAuditDetail.Size = new System.Drawing.Size(128, 20);
            chkShowAuditDetail.TabIndex = 1008;
            chkShowAuditDetail.Text = "Show Audit Detail";
            chkShowAuditDetail.UseVisualStyleBackColor = true;
            chkShowAuditDetail.CheckedChanged += chkShowAuditDetail_CheckedChanged;
            // 
            // chkShowVoucherDetail
            // 
            chkShowVoucherDetail.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            chkShowVoucherDetail.AutoSize = true;
            chkShowVoucherDetail.Location = new System.Drawing.Point(10, 536);
            chkShowVoucherDetail.Name = "chkShowVoucherDetail";
            chkShowVoucherDetail.Size = new System.Drawing.Size(146, 20);
            chkShowVoucherDetail.TabIndex = 1009;
            chkShowVoucherDetail.Text = "Show Voucher Detail";
            chkShowVoucherDetail.UseVisualStyleBackColor = true;
            chkShowVoucherDetail.CheckedChanged += chkShowVoucherDetail_CheckedChanged;
            // 
            // cboPrint
            // 
            cboPrint.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            cboPrint.DropDownStyle = ComboBoxStyle.DropDownList;
            cboPrint.FormattingEnabled = true;
            cboPrint.Location = new System.Drawing.Point(533, 574);
            cboPrint.Margin = new Padding(3, 4, 3, 4);
            cboPrint.Name = "cboPrint";
            cboPrint.Size = new System.Drawing.Size(258, 24);
            cboPrint.TabIndex = 1028;
            // 
            // label3
            // 
            label3.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            label3.AutoSize = true;
            label3.BackColor = Color.Transparent;
            label3.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label3.Location = new System.Drawing.Point(594, 511);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(70, 16);
            label3.TabIndex = 1033;
            label3.Text = "Total Acc :";
            // 
            // txtADebit
            // 
            txtADebit.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            txtADebit.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            txtADebit.Location = new System.Drawing.Point(670, 508);
            txtADebit.Margin = new Padding(3, 4, 3, 4);
            txtADebit.Name = "txtADebit";
            txtADebit.ReadOnly = true;
            txtADebit.Size = new System.Drawing.Size(150, 23);
            txtADebit.TabIndex = 1029;
            txtADebit.TextAlign = HorizontalAlignment.Right;
            txtADebit.TextBoxType = ccTextBox.TextBoxTypeEnum.Normal;
            // 
            // txtACredit
            // 
            txtACredit.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            txtACredit.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            txtACredit.Location = new System.Drawing.Point(820, 508);
            txtACredit.Margin = new Padding(3, 4, 3, 4);
            txtACredit.Name = "txtACredit";
            txtACredit.ReadOnly = true;
            txtACredit.Size = new System.Drawing.Size(150, 23);
            txtACredit.TabIndex = 1030;
            txtACredit.TextAlign = HorizontalAlignment.Right;
            txtACredit.TextBoxType = ccTextBox.TextBoxTypeEnum.Normal;
            // 
            // label4
            // 
            label4.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            label4.AutoSize = true;
            label4.BackColor = Color.Transparent;
            label4.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label4.Location = new System.Drawing.Point(579, 542);
            label4.Name = "label4";
            label4.Size = new System.Drawing.Size(85, 16);
            label4.TabIndex = 1032;
            label4.Text = "Balance Acc :";
            // 
            // txtATotal
            // 
            txtATotal.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            txtATotal.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            txtATotal.Location = new System.Drawing.Point(670, 539);
            txtATotal.Margin = new Padding(3, 4, 3, 4);
            txtATotal.Name = "txtATotal";
            txtATotal.ReadOnly = true;
            txtATotal.Size = new System.Drawing.Size(300, 23);
            txtATotal.TabIndex = 1031;
            txtATotal.TextAlign = HorizontalAlignment.Center;
            txtATotal.TextBoxType = ccTextBox.TextBoxTypeEnum.Normal;
            // 
            // label5
            // 
            label5.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            label5.AutoSize = true;
            label5.BackColor = Color.Transparent;
            label5.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label5.Location = new System.Drawing.Point(448, 577);
            label5.Name = "label5";
            label5.Size = new System.Drawing.Size(61, 16);
            label5.TabIndex = 1034;
            label5.Text = "Printout :";
            // 
            // frmRptBank
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(984, 662);
            Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            Name = "frmRptBank";
            Text = "Bank Balance";
            Load += Form_Load;
            tpgPreview.ResumeLayout(false);
            tpgPreview.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)grdBank).EndInit();
            grpFilter.ResumeLayout(false);
            grpFilter.PerformLayout();
            ResumeLayout(false);
        }

        #endregion

    }
}
