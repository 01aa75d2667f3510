/*
 * Dialog that gathers a date range and report style options for the cash-flow report and passes
 * them to CCCashFlow.PrintReport when Print is clicked. Form_Load defaults the dates to the
 * current month and fills the bank and report lists. It then applies any CashFlowFormInfo assigned
 * beforehand, which overrides those defaults. The public l_ fields and l_ReportName are read only
 * at print time, so callers set them before showing the form.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Xml;
using JALRABEX.Utility;
using JALRABEX.WinApp.CommonClass;

namespace JALRABEX.WinApp.frmRpt
{
    public partial class frmRptCashFlow_New : ccForm
    {
        //form info
        public CashFlowFormInfo CashFlowFormInfo
        {
            get
            {
                return mCashFlowFormInfo;
            }
            // Read once, by BindCashFlowFormInfoToControl at the end of Form_Load, so it only
            // takes effect if assigned before the form loads.
            set
            {
                mCashFlowFormInfo = value;
            }
        }
        /// <summary>
        /// Also forwards the name to ucStyleOption; the control already exists because the
        /// constructor runs InitializeComponent.
        /// </summary>
        public string l_ReportName
        {
            get { return mReportName; }
            set
            {
                mReportName = value;
                ucStyleOption.ReportName = value;
            }
        }

		//report format setting
		public string l_ReportCode = string.Empty;
        private string mReportName = string.Empty;
        public string l_FormTitle = string.Empty;
        public string l_ReportTitle = string.Empty;
        public string l_TypeTitle = string.Empty;
        public string l_ReportOptionParameter = string.Empty;

        string sBank;
        string sDateFrom;
        string sDateTo;
        XmlDocument mXmlDocument;
        CashFlowFormInfo mCashFlowFormInfo;

        public frmRptCashFlow_New()
        {
            InitializeComponent();
        }

        private void Form_Load(object sender, EventArgs e)
        {
            ShowIcon = false;
            this.btnPrint.Initialise(JALRABEXScreenLayout.isSmallButton);
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;

            StartPosition = FormStartPosition.CenterScreen;
            CurrentApp.fMenu.MenuTextStatus("");
            // The current month is the default range; saved dates applied at the end of this
            // handler replace it.
            dtpFrom.Value = JALRABEXDate.MonthStart(DateTime.Now);
            dtpTo.Value = JALRABEXDate.MonthEnd(DateTime.Now);
            JALRABEXLoadCombo.loadCboChart(this.cboBank, "Bank");
            // Index 0 is an "All" entry with an empty value, so printing without another choice
            // passes an empty bank string.
            this.cboBank.Items.Insert(0, new JALRABEXListItemString("", "All"));
            cboBank.SelectedIndex = 0;

            //print style
            mXmlDocument = new XmlDocument();
            cboPrint.Items.Add(new JALRABEXListItemString("", "[Select your report here]"));
            //Xml
            XmlReaderSettings readerSettings = new XmlReaderSettings();
            readerSettings.IgnoreComments = true;
            XmlReader reader = XmlReader.Create(JALRABEX.Utility.CurrentAccess.sBinPath + @"\XML\ReportList.xml", readerSettings);
            mXmlDocument.Load(reader);
            // The second top-level node is taken as the report list root, for example the element
            // after an XML declaration.
            foreach (XmlNode node in mXmlDocument.ChildNodes[1].ChildNodes)
            {
                if (node.NodeType != XmlNodeType.Comment)  //comment line
                {
                    // Every non-comment child must carry IsApply and Type attributes, or the
                    // indexer yields null and .Value throws; only entries with IsApply "1" and
                    // Type "CF" are listed.
                    if (node.Attributes["IsApply"].Value.ToString() == "1" && node.Attributes["Type"].Value == "CF")
                    {
                        string nodeCode = node.Attributes["Code"].Value.ToString();
                        cboPrint.Items.Add(new JALRABEXListItemString(nodeCode, node.Attributes["Title"].Value.ToString()));
                    }
                }
            }
            cboPrint.refreshDropDownWidth();
            JALRABEXCombobox.SetSelectedValue(cboPrint, "");

            BindCashFlowFormInfoToControl();

            this.Cursor = System.Windows.Forms.Cursors.Default;
        }

        private void Form_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Load cleared the menu status text, and closing sets it to this form's Name.
            CurrentApp.fMenu.MenuTextStatus(this.Name);
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            sBank = JALRABEXCombobox.GetSelectedValueString(cboBank);
            // These database strings drive the query, while the sDateFormat strings passed below
            // are display text for the report.
            sDateFrom = JALRABEXDate.DateToDBString(dtpFrom.Value, true);
            sDateTo = JALRABEXDate.DateToDBString(dtpTo.Value, false);
            l_ReportOptionParameter = ucStyleOption.ReportOptionParameterString;
            // The style control may return null; an empty string is passed instead.
            if (l_ReportOptionParameter == null) l_ReportOptionParameter = string.Empty;

            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            CCCashFlow.PrintReport(l_ReportCode, sBank, sDateFrom, sDateTo, l_ReportName, l_ReportTitle,
                                      l_TypeTitle, dtpFrom.Value.ToString(CurrentAccess.sDateFormat), dtpTo.Value.ToString(CurrentAccess.sDateFormat),
                                      l_ReportOptionParameter, l_FormTitle);
            this.Cursor = System.Windows.Forms.Cursors.Default;
        }

        private void BindCashFlowFormInfoToControl()
        {
            if (mCashFlowFormInfo != null)
            {
                dtpFrom.Value = mCashFlowFormInfo.dtpFromValue;
                dtpTo.Value = mCashFlowFormInfo.dtpToValue;
            }
        }
    }

    public class CashFlowFormInfo
    {
        public DateTime dtpFromValue { get; set; }
        public DateTime dtpToValue { get; set; }
    }
}
