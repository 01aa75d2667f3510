/*
 * Builds a bank balance report from a date range, a bank account and three flags: use document
 * date, show audit detail and show voucher detail. On load it fills the account and printout
 * combos, then copies any values passed in through BankFormInfo over the defaults. FormShow and
 * ReportPrint each call LoadDataSet first, so both use the current control values. LoadDataSet
 * snapshots the controls into fields, fetches the DataSet through CCBank.getBankStatusDS and
 * builds the column layout list. OpenPreview then shows that table in a frmCommonPreview MDI
 * child, while ReportPrint passes the same snapshot to CCBank.PrintReport with an .rdlc path.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using JALRABEX.WinApp.CommonClass;
using JALRABEX.WinApp.Library;
using JALRABEX.Utility;
namespace JALRABEX.WinApp.frmRpt
{
    /// <summary>
    /// Overrides FormShow and ReportPrint from JALRABEXReportBase, which also supplies the
    /// tpgPreview and tpgDetail tab pages laid out in InitializeComponent.
    /// </summary>
    public class frmRptBank_New : JALRABEXReportBase
    {
        /// <summary>
        /// Holds the result of the last LoadDataSet and stays null until the first load, so
        /// OpenPreview must only run after LoadDataSet.
        /// </summary>
        DataSet dsRpt;
        DataTable mAccountTable = new DataTable("Account");
        DateTime dtFrom;
        DateTime dtTo;
        /// <summary>
        /// FormInit sets this to 0 and LoadDataSet sets it to 1; ReportPrint reads it to choose
        /// between the "No Record" message and printing.
        /// </summary>
        int iSelect;
        public string l_ReportCode = string.Empty;
        string sBankAccount;
        string sCurrency;
        bool bDocuDate;
        bool bAuditDetail;
        bool bVoucherDetail;
        string mReportName = string.Empty;
        XmlDocument mXmlDocument;
        /// <summary>
        /// The setter also passes the name to ucStyleOption, and ReportPrint uses the name as the
        /// report file name, so "X" resolves to bin\Reports\X.rdlc.
        /// </summary>
        public string l_ReportName
        {
            get { return mReportName; }
            set { mReportName = value; ucStyleOption.ReportName = value; }
        }
        public string l_FormTitle = string.Empty;
        public string l_ReportTitle = string.Empty;
        public string l_TypeTitle = string.Empty;
        public string l_ReportOptionParameter = string.Empty;
        /// <summary>
        /// Column captions, widths and formats for the preview, rebuilt on every LoadDataSet call.
        /// </summary>
        List<CommonColumnInfo> mCommonColumnInfoList;

        #region - Form Filter Method -
        /// <summary>
        /// Optional filter values set by the caller before the form loads; when it is null the
        /// month defaults from FormInit stay in place.
        /// </summary>
        public BankFormInfo BankFormInfo
        {
            get { return mBankFormInfo; }
            set { mBankFormInfo = value; }
        }
        BankFormInfo mBankFormInfo;
        #endregion

        #region - Constructor -
        private IContainer components = null;

        /// <summary>
        /// InitializeComponent later assigns ClientSize, which replaces the size set here.
        /// </summary>
        public frmRptBank_New()
        {

            this.Size = new System.Drawing.Size(446, 707);
            HideRefresh();
            InitializeComponent();
        }

        #endregion

        #region - Form Function -

        /// <summary>
        /// FormInit must run before BindBankFormInfoToControl, otherwise the account combo has no
        /// items to select from.
        /// </summary>
        private void Form_Load(object sender, System.EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            this.FormInit();
            BindBankFormInfoToControl();
            this.Cursor = Cursors.Default;
        }

        private void FormInit()
        {
            mXmlDocument = new XmlDocument();

            JALRABEXLoadCombo.loadCboChart(this.cboBankAccount, "Bank");

            // The default range is the current calendar month.
            dtpFrom.Value = JALRABEXDate.MonthStart(DateTime.Now);
            dtpTo.Value = JALRABEXDate.MonthEnd(DateTime.Now);
            // Setting index 0 throws ArgumentOutOfRangeException if loadCboChart added no
            // accounts.
            cboBankAccount.SelectedIndex = 0;
            iSelect = 0;

            cboPrint.Items.Add(new JALRABEXListItemString("", "[Select your report here]"));

            XmlReaderSettings settings = new XmlReaderSettings();
            settings.IgnoreComments = true;

            XmlReader reader = XmlReader.Create(CurrentAccess.sBinPath + "\\XML\\ReportList.xml", settings);

            mXmlDocument.Load(reader);
            // ChildNodes[1] is the root element only when the file starts with one other node,
            // such as an XML declaration.
            foreach (XmlNode x in mXmlDocument.ChildNodes[1].ChildNodes)
            {
                if (x.NodeType != XmlNodeType.Comment)
                {
                    // Only entries with IsApply "1" and Type "BB" are listed, using Code as the
                    // value and Title as the text. A missing attribute throws
                    // NullReferenceException.
                    if (x.Attributes["IsApply"].Value.ToString() == "1" && x.Attributes["Type"].Value == "BB")
                    {
                        string mCode = x.Attributes["Code"].Value.ToString();
                        cboPrint.Items.Add(new JALRABEXListItemString(mCode, x.Attributes["Title"].Value.ToString()));
                    }
                }
            }
            cboPrint.refreshDropDownWidth();

            sBankAccount = "";
            JALRABEXCombobox.SetSelectedValue(cboPrint, "");
        }

        protected override void FormShow()
        {
            LoadDataSet();
            OpenPreview();
        }

        /// <summary>
        /// Needs a non-null MdiParent. If no table came back, nothing opens.
        /// </summary>
        private void OpenPreview()
        {
            if (dsRpt.Tables.Count > 0)
            {
                Boolean isOpen = false;
                foreach (Form childForm in this.MdiParent.MdiChildren)
                {
                    if (childForm.GetType() == typeof(frmCommonPreview))
                    {
                        // Preview windows are matched by title, so each report form reuses its own
                        // preview. The loop does not stop at the first match, so every matching
                        // window is refreshed.
                        if (childForm.Text == this.Text)
                        {
                            ((frmCommonPreview)childForm).PreviewDataTable = dsRpt.Tables[0];
                            ((frmCommonPreview)childForm).BankAccount = JALRABEXCombobox.GetSelectedValueString(cboBankAccount);
                            ((frmCommonPreview)childForm).RefreshPreview();
                            childForm.Activate();
                            isOpen = true;
                        }
                    }
                }

                if (!isOpen)
                {
                    frmCommonPreview mfrmCommonPreview;
                    mfrmCommonPreview = new frmCommonPreview(dsRpt.Tables[0], mCommonColumnInfoList, "BB");

                    mfrmCommonPreview.Text = this.Text;
                    mfrmCommonPreview.MdiParent = this.MdiParent;
                    mfrmCommonPreview.BankAccount = JALRABEXCombobox.GetSelectedValueString(cboBankAccount);
                    // A new preview opens beside this form, aligned with its top edge.
                    mfrmCommonPreview.Location = new System.Drawing.Point(this.Location.X + this.Width, this.Location.Y);
                    mfrmCommonPreview.Show();
                }
            }
        }

        /// <summary>
        /// The fields set here are the snapshot that ReportPrint later passes to PrintReport, which
        /// is why it calls this method first.
        /// </summary>
        private void LoadDataSet()
        {
            iSelect = 1;
            sBankAccount = JALRABEXCombobox.GetSelectedValueString(cboBankAccount);
            dtFrom = dtpFrom.Value;
            dtTo = dtpTo.Value;
            bDocuDate = chkDocu.Checked;
            bAuditDetail = chkShowAuditDetail.Checked;
            bVoucherDetail = chkShowVoucherDetail.Checked;
            dsRpt = CCBank.getBankStatusDS(bDocuDate, dtFrom, dtTo, sBankAccount, bAuditDetail, bVoucherDetail);

            // The account's currency drives the Debit/Credit captions and formats. For example,
            // "USD" gives "Debit(USD)", while the Acc columns always use the company currency
            // format.
            sCurrency = JALRABEXUtility.getChartCurrency(sBankAccount);
            string sDecimalFormat = JALRABEXUtility.getDecimalFormat(sCurrency, true);
            string sCurrDecimalFormat = JALRABEXUtility.getDecimalFormat(CurrentAccess.sCompanyCurrency, true);


            mCommonColumnInfoList = new List<CommonColumnInfo>();

            if (dsRpt.Tables.Count > 0)
            {
                // SetOrdinal reorders the table in place, so each named column must exist or
                // Columns[name] returns null and throws. DocuType is moved to the front but gets
                // no CommonColumnInfo entry.
                DataTable dtGrid = dsRpt.Tables[0];

                dtGrid.Columns["DocuType"].SetOrdinal(0);

                dtGrid.Columns["PDate"].SetOrdinal(1);
                mCommonColumnInfoList.Add(new CommonColumnInfo("PDate", "Post Date", "70", CurrentAccess.sDateFormat));

                dtGrid.Columns["Date"].SetOrdinal(2);
                mCommonColumnInfoList.Add(new CommonColumnInfo("Date", "Date", "70", CurrentAccess.sDateFormat));

                dtGrid.Columns["Document"].SetOrdinal(3);
                // "Fill" lets Document take the remaining width, while the other columns use fixed
                // pixel widths.
                mCommonColumnInfoList.Add(new CommonColumnInfo("Document", "Document", "Fill", ""));

                dtGrid.Columns["Ref"].SetOrdinal(4);
                mCommonColumnInfoList.Add(new CommonColumnInfo("Ref", "Reference", "100", ""));

                dtGrid.Columns["BP"].SetOrdinal(5);
                mCommonColumnInfoList.Add(new CommonColumnInfo("BP", "Remark", "70", JALRABEXUtility.getDecimalFormat(CurrentAccess.sCompanyCurrency, true)));

                dtGrid.Columns["DtlDocument"].SetOrdinal(6);
                mCommonColumnInfoList.Add(new CommonColumnInfo("DtlDocument", "Detail Doc.", "100", JALRABEXUtility.getDecimalFormat(CurrentAccess.sCompanyCurrency, true)));

                dtGrid.Columns["DtlRef"].SetOrdinal(7);
                mCommonColumnInfoList.Add(new CommonColumnInfo("DtlRef", "Detail Ref.", "100", ""));

                dtGrid.Columns["Debit"].SetOrdinal(8);
                mCommonColumnInfoList.Add(new CommonColumnInfo("Debit", "Debit(" + sCurrency + ")", "100", sDecimalFormat));

                dtGrid.Columns["DebitAcc"].SetOrdinal(9);
                mCommonColumnInfoList.Add(new CommonColumnInfo("DebitAcc", "Debit (Acc)", "100", sCurrDecimalFormat));

                dtGrid.Columns["Credit"].SetOrdinal(10);
                mCommonColumnInfoList.Add(new CommonColumnInfo("Credit", "Credit (" + sCurrency + ")", "100", sDecimalFormat));

                dtGrid.Columns["CreditAcc"].SetOrdinal(11);
                mCommonColumnInfoList.Add(new CommonColumnInfo("CreditAcc", "Credit (Acc)", "100", sCurrDecimalFormat));


            }
        }
        /// <summary>
        /// A null option string from ucStyleOption becomes empty before it is passed on. The cursor
        /// is reset before the message box or print call so neither shows a wait cursor.
        /// </summary>
        protected override void ReportPrint()
        {
            this.Cursor = Cursors.WaitCursor;

            l_ReportOptionParameter = ucStyleOption.ReportOptionParameterString;
            if (l_ReportOptionParameter == null)
                l_ReportOptionParameter = string.Empty;

            LoadDataSet();
            string sReportPath = CurrentAccess.sBinPath + "\\Reports\\" + l_ReportName + ".rdlc";


            if (iSelect == 0)
            {
                this.Cursor = Cursors.Default;
                JALRABEXMessageBox.Show("No Record", this.Text);
            }
            else
            {
                this.Cursor = Cursors.Default;
                CCBank.PrintReport(l_ReportCode, sBankAccount, l_ReportTitle, l_TypeTitle, dtFrom, dtTo, sCurrency, l_ReportOptionParameter, sReportPath, dsRpt, l_FormTitle, l_ReportName,
                  bDocuDate, bAuditDetail, bVoucherDetail);
            }
        }
        #endregion

        #region - Grid Event -
        /// <summary>
        /// Header clicks (RowIndex -1) are ignored. Only BankDocument cells open a document, using
        /// the type and number from the same row. A null cell value throws in ToString.
        /// </summary>
        private void grdGL_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0) return;
            else
            {
                if (((DataGridView)sender).Columns[e.ColumnIndex].Name == "BankDocument")
                {
                    string sDocuType = ((DataGridView)sender).Rows[e.RowIndex].Cells["BankDocuType"].Value.ToString();
                    string sDocuNo = ((DataGridView)sender).Rows[e.RowIndex].Cells["BankDocument"].Value.ToString();
                    cUtility.openFormBase(sDocuType, sDocuNo, this);
                }
            }
        }
        /// <summary>
        /// Shows a hand cursor over BankDocument cells to mark them as clickable;
        /// grdBank_CellMouseLeave restores it on every cell exit.
        /// </summary>
        private void grdBank_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0) return;
            else
            {
                if (((DataGridView)sender).Columns[e.ColumnIndex].Name == "BankDocument")
                    ((DataGridView)sender).Cursor = Cursors.Hand;
            }
        }

        private void grdBank_CellMouseLeave(object sender, DataGridViewCellEventArgs e) { ((DataGridView)sender).Cursor = Cursors.Default; }

        #endregion

        /// <summary>
        /// The two detail options exclude each other: checking one disables the other until it is
        /// unchecked again.
        /// </summary>
        private void chkShowAuditDetail_CheckedChanged(object sender, System.EventArgs e)
        {
            if (chkShowAuditDetail.Checked) chkShowVoucherDetail.Enabled = false;
            else chkShowVoucherDetail.Enabled = true;
        }

        private void chkShowVoucherDetail_CheckedChanged(object sender, System.EventArgs e)
        {
            if (chkShowVoucherDetail.Checked) chkShowAuditDetail.Enabled = false;
            else chkShowAuditDetail.Enabled = true;
        }

        #region - Automatic Method -

        /// <summary>
        /// Setting Checked here fires the CheckedChanged handlers, so the enable states follow the
        /// restored values. If both detail flags are true, both boxes end up disabled.
        /// </summary>
        private void BindBankFormInfoToControl()
        {
            if (mBankFormInfo != null)
            {
                dtpFrom.Value = mBankFormInfo.dtpFromValue;
                dtpTo.Value = mBankFormInfo.dtpToValue;
                chkDocu.Checked = mBankFormInfo.chkDocuValue;
                JALRABEXCombobox.SetSelectedValue(cboBankAccount, mBankFormInfo.cboBankAccountValue);
                chkShowAuditDetail.Checked = mBankFormInfo.chkShowAuditDetailValue;
                chkShowVoucherDetail.Checked = mBankFormInfo.chkShowVoucherDetailValue;
            }
        }
        #endregion

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region - Windows Form Designer generated code -

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmRptBank_New));
            this.grpFilter = new System.Windows.Forms.GroupBox();
            this.chkDocu = new JALRABEX.Utility.ccCheckBox();
            this.lblDate = new System.Windows.Forms.Label();
            this.dtpTo = new JALRABEX.Utility.ccDateTimePicker();
            this.cboBankAccount = new JALRABEX.Utility.ccComboBox();
            this.lblAccount = new System.Windows.Forms.Label();
            this.lblTo = new System.Windows.Forms.Label();
            this.dtpFrom = new JALRABEX.Utility.ccDateTimePicker();
            this.lblFrom = new System.Windows.Forms.Label();
            this.chkShowAuditDetail = new JALRABEX.Utility.ccCheckBox();
            this.chkShowVoucherDetail = new JALRABEX.Utility.ccCheckBox();
            this.cboPrint = new JALRABEX.Utility.ccComboBox();
            this.label5 = new System.Windows.Forms.Label();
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
            this.tpgPreview.Controls.Add(this.label5);
            this.tpgPreview.Controls.Add(this.cboPrint);
            this.tpgPreview.Controls.Add(this.chkShowVoucherDetail);
            this.tpgPreview.Controls.Add(this.chkShowAuditDetail);
            this.tpgPreview.Controls.Add(this.grpFilter);
            this.tpgPreview.Controls.SetChildIndex(this.grpFilter, 0);
            this.tpgPreview.Controls.SetChildIndex(this.chkShowAuditDetail, 0);
            this.tpgPreview.Controls.SetChildIndex(this.chkShowVoucherDetail, 0);
            this.tpgPreview.Controls.SetChildIndex(this.cboPrint, 0);
            this.tpgPreview.Controls.SetChildIndex(this.label5, 0);
            this.tpgPreview.Controls.SetChildIndex(this.ucStyleOption, 0);
            // 
            // grpFilter
            // 
            this.grpFilter.BackColor = System.Drawing.Color.Transparent;
            this.grpFilter.Controls.Add(this.chkDocu);
            this.grpFilter.Controls.Add(this.lblDate);
            this.grpFilter.Controls.Add(this.dtpTo);
            this.grpFilter.Controls.Add(this.cboBankAccount);
            this.grpFilter.Controls.Add(this.lblAccount);
            this.grpFilter.Controls.Add(this.lblTo);
            this.grpFilter.Controls.Add(this.dtpFrom);
            this.grpFilter.Controls.Add(this.lblFrom);
            this.grpFilter.Location = new System.Drawing.Point(10, 15);
            this.grpFilter.Name = "grpFilter";
            this.grpFilter.Size = new System.Drawing.Size(307, 180);
            this.grpFilter.TabIndex = 0;
            this.grpFilter.TabStop = false;
            this.grpFilter.Text = "Filter";
            // 
            // chkDocu
            // 
            this.chkDocu.AutoSize = true;
            this.chkDocu.BackColor = System.Drawing.Color.Transparent;
            this.chkDocu.Location = new System.Drawing.Point(70, 108);
            this.chkDocu.Name = "chkDocu";
            this.chkDocu.Size = new System.Drawing.Size(114, 20);
            this.chkDocu.TabIndex = 3;
            this.chkDocu.Text = "Document Date";
            this.chkDocu.UseVisualStyleBackColor = false;
            // 
            // lblDate
            // 
            this.lblDate.AutoSize = true;
            this.lblDate.BackColor = System.Drawing.Color.Transparent;
            this.lblDate.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDate.Location = new System.Drawing.Point(20, 22);
            this.lblDate.Name = "lblDate";
            this.lblDate.Size = new System.Drawing.Size(34, 16);
            this.lblDate.TabIndex = 7;
            this.lblDate.Text = "Date";
            // 
            // dtpTo
            // 
            this.dtpTo.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtpTo.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpTo.Location = new System.Drawing.Point(70, 77);
            this.dtpTo.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.dtpTo.Name = "dtpTo";
            this.dtpTo.Size = new System.Drawing.Size(174, 23);
            this.dtpTo.TabIndex = 1;
            this.dtpTo.Value = new System.DateTime(2000, 1, 1, 0, 0, 0, 0);
            // 
            // cboBankAccount
            // 
            this.cboBankAccount.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboBankAccount.FormattingEnabled = true;
            this.cboBankAccount.Location = new System.Drawing.Point(70, 137);
            this.cboBankAccount.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cboBankAccount.Name = "cboBankAccount";
            this.cboBankAccount.Size = new System.Drawing.Size(214, 24);
            this.cboBankAccount.TabIndex = 2;
            // 
            // lblAccount
            // 
            this.lblAccount.AutoSize = true;
            this.lblAccount.BackColor = System.Drawing.Color.Transparent;
            this.lblAccount.Location = new System.Drawing.Point(5, 140);
            this.lblAccount.Name = "lblAccount";
            this.lblAccount.Size = new System.Drawing.Size(53, 16);
            this.lblAccount.TabIndex = 10;
            this.lblAccount.Text = "Account";
            // 
            // lblTo
            // 
            this.lblTo.AutoSize = true;
            this.lblTo.BackColor = System.Drawing.Color.Transparent;
            this.lblTo.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTo.Location = new System.Drawing.Point(20, 82);
            this.lblTo.Name = "lblTo";
            this.lblTo.Size = new System.Drawing.Size(25, 16);
            this.lblTo.TabIndex = 9;
            this.lblTo.Text = "Till";
            // 
            // dtpFrom
            // 
            this.dtpFrom.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtpFrom.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpFrom.Location = new System.Drawing.Point(70, 47);
            this.dtpFrom.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.dtpFrom.Name = "dtpFrom";
            this.dtpFrom.Size = new System.Drawing.Size(174, 23);
            this.dtpFrom.TabIndex = 0;
            this.dtpFrom.Value = new System.DateTime(2000, 1, 1, 0, 0, 0, 0);
            // 
            // lblFrom
            // 
            this.lblFrom.AutoSize = true;
            this.lblFrom.BackColor = System.Drawing.Color.Transparent;
            this.lblFrom.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFrom.Location = new System.Drawing.Point(20, 52);
            this.lblFrom.Name = "lblFrom";
            this.lblFrom.Size = new System.Drawing.Size(38, 16);
            this.lblFrom.TabIndex = 8;
            this.lblFrom.Text = "From";
            // 
            // chkShowAuditDetail
            // 
            this.chkShowAuditDetail.AutoSize = true;
            this.chkShowAuditDetail.Location = new System.Drawing.Point(10, 201);
            this.chkShowAuditDetail.Name = "chkShowAuditDetail";
            this.chkShowAuditDetail.Size = new System.Drawing.Size(128, 20);
            this.chkShowAuditDetail.TabIndex = 1008;
            this.chkShowAuditDetail.Text = "Show Audit Detail";
            this.chkShowAuditDetail.UseVisualStyleBackColor = true;
            this.chkShowAuditDetail.CheckedChanged += new System.EventHandler(this.chkShowAuditDetail_CheckedChanged);
            // 
            // chkShowVoucherDetail
            // 
            this.chkShowVoucherDetail.AutoSize = true;
            this.chkShowVoucherDetail.Location = new System.Drawing.Point(10, 227);
            this.chkShowVoucherDetail.Name = "chkShowVoucherDetail";
            this.chkShowVoucherDetail.Size = new System.Drawing.Size(146, 20);
            this.chkShowVoucherDetail.TabIndex = 1009;
            this.chkShowVoucherDetail.Text = "Show Voucher Detail";
            this.chkShowVoucherDetail.UseVisualStyleBackColor = true;
            this.chkShowVoucherDetail.CheckedChanged += new System.EventHandler(this.chkShowVoucherDetail_CheckedChanged);
            // 
            // cboPrint
            // 
            this.cboPrint.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboPrint.FormattingEnabled = true;
            this.cboPrint.Location = new System.Drawing.Point(80, 412);
            this.cboPrint.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cboPrint.Name = "cboPrint";
            this.cboPrint.Size = new System.Drawing.Size(258, 24);
            this.cboPrint.TabIndex = 1028;
            this.cboPrint.Visible = false;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(7, 415);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(61, 16);
            this.label5.TabIndex = 1034;
            this.label5.Text = "Printout :";
            this.label5.Visible = false;
            // 
            // ucStyleOption
            // 
            this.ucStyleOption.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.ucStyleOption.Location = new System.Drawing.Point(10, 254);
            this.ucStyleOption.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ucStyleOption.MinimumSize = new System.Drawing.Size(416, 150);
            this.ucStyleOption.Name = "ucStyleOption";
            this.ucStyleOption.ReportOptionParameterString = null;
            this.ucStyleOption.ReportOptionPath = null;
            this.ucStyleOption.Size = new System.Drawing.Size(416, 150);
            this.ucStyleOption.TabIndex = 1035;
            // 
            // frmRptBank_New
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(430, 668);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "frmRptBank_New";
            this.Text = "Bank Balance";
            this.Load += new System.EventHandler(this.Form_Load);
            this.tpgPreview.ResumeLayout(false);
            this.tpgPreview.PerformLayout();
            this.grpFilter.ResumeLayout(false);
            this.grpFilter.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.GroupBox grpFilter;
        private JALRABEX.Utility.ccCheckBox chkDocu;
        private System.Windows.Forms.Label lblDate;
        private JALRABEX.Utility.ccDateTimePicker dtpTo;
        private JALRABEX.Utility.ccComboBox cboBankAccount;
        private System.Windows.Forms.Label lblAccount;
        private System.Windows.Forms.Label lblTo;
        private JALRABEX.Utility.ccDateTimePicker dtpFrom;
        private System.Windows.Forms.Label lblFrom;
        private JALRABEX.Utility.ccCheckBox chkShowAuditDetail;
        private JALRABEX.Utility.ccCheckBox chkShowVoucherDetail;
        private JALRABEX.Utility.ccComboBox cboPrint;
        private System.Windows.Forms.Label label5;
        /// <summary>
        /// Supplies ReportOptionParameterString to ReportPrint and receives ReportName from the
        /// l_ReportName setter.
        /// </summary>
        private JALRABEX.Utility.ReportControls.StyleOption ucStyleOption;
        #endregion
    }

    #region - Class BankFormInfo -
    /// <summary>
    /// Carries filter values into the form. Each property fills the control it is named after in
    /// BindBankFormInfoToControl, and cboBankAccountValue must be a combo value, not display text.
    /// </summary>
    public class BankFormInfo
    {
        #region implement get & set property
        public DateTime dtpFromValue { set; get; }

        public DateTime dtpToValue { get; set; }

        public Boolean chkDocuValue { get; set; }

        public String cboBankAccountValue { get; set; }

        public Boolean chkShowAuditDetailValue { set; get; }

        public Boolean chkShowVoucherDetailValue { set; get; }
        #endregion
    }
    #endregion
}
