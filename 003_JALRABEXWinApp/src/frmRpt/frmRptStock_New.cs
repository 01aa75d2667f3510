/*
 * Collects stock-report filters, loads the matching stock data, and either previews it in a shared
 * grid window or prints it through an .rdlc report. Form_Load runs FormInit to fill the combo
 * boxes and read ReportList.xml, then BindStockFormInfoToControl restores any saved filter values.
 * The base class calls FormShow for a preview and ReportPrint for printing. Both run LoadDataSet
 * first, which stores the filters, dsRpt1 and mCommonColumnInfoList in fields that OpenPreview and
 * printStock then read.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

using JALRABEX.Utility;
using JALRABEX.WinApp.CommonClass;

namespace JALRABEX.WinApp.frmRpt
{
    public partial class frmRptStock_New : JALRABEXReportBase
    {
        #region Variable Declaration

        public string l_ReportCode = string.Empty;
        string m_ReportName = string.Empty;
        /// <summary>
        /// Setting the name also copies it to ucStyleOption.ReportName, so the style control and
        /// the .rdlc path built in ReportPrint use the same name.
        /// </summary>
        public string l_ReportName
        {
            get { return m_ReportName; }
            set
            {
                m_ReportName = value;
                ucStyleOption.ReportName = value;
            }
        }

        public string l_FormTitle = string.Empty;
        public string l_ReportTitle = string.Empty;
        public string l_TypeTitle = string.Empty;
        public string l_ReportOptionParameter = string.Empty;

        /// <summary>
        /// Null until LoadDataSet first runs; after that, OpenPreview and ReportPrint read its
        /// first table.
        /// </summary>
        DataSet dsRpt1;

        string sItem;
        string sLot;
        string sWarehouse;
        string sLocation;
        string sCat1;
        string sCat2;
        string sCat3;
        /// <summary>
        /// 0 after FormInit and 1 once LoadDataSet has run; ReportPrint checks it before printing.
        /// </summary>
        int iSelect;
        /// <summary>
        /// The value of the chosen cboExclude item, from 0 to 3 as listed in FormInit, passed
        /// unchanged to getStockDS.
        /// </summary>
        int iExclude;

        XmlDocument mXmlDocument;
        System.Collections.Generic.List<CommonColumnInfo> mCommonColumnInfoList;

        #endregion

        #region New Block

        /// <summary>
        /// Size and the hidden refresh button are set before InitializeComponent, which then sets
        /// ClientSize to 430x668 itself.
        /// </summary>
        public frmRptStock_New()
        {
            this.Size = new Size(446, 707);
            //  Hide Refresh Button
            HideRefresh();

            InitializeComponent();
        }

        #endregion

        #region Form Events

        private void Form_Load(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;

            //  Form Init
            FormInit();
            // Must follow FormInit, because setting cboExclude.Text only selects an item once the
            // list has been filled. It also overrides the default index 3 chosen there.
            BindStockFormInfoToControl();

            this.Cursor = Cursors.Default;
        }

        #endregion

        #region Form Function

        private void FormInit()
        {
            // Each dependent box is paired with its parent before its list is loaded: Lot with
            // Item, Location with Warehouse, Cat2 with Cat1 and Cat3 with Cat2.
            ucCTLot.Initilise(ucCTItem);
            JALRABEXLoadCombo.loadCTItem(ucCTItem.cbo);
            JALRABEXLoadCombo.loadCTLot(ucCTLot.cbo);

            ucCTLocation.Initilise(ucCTWarehouse);
            JALRABEXLoadCombo.loadCTWarehouse(ucCTWarehouse.cbo);
            JALRABEXLoadCombo.loadCTLocation(ucCTLocation.cbo);

            ucCTCat2.Initilise(ucCTCat1);
            ucCTCat3.Initilise(ucCTCat2);
            JALRABEXLoadCombo.loadCboItemCat1(ucCTCat1.cbo);
            JALRABEXLoadCombo.loadCTCat2(ucCTCat2.cbo);
            JALRABEXLoadCombo.loadCTCat3(ucCTCat3.cbo);

            // The list values 0 to 3 become iExclude; index 3, set below, makes "Zero Stock &
            // Cost" the default.
            cboExclude.Items.Add(new JALRABEXListItem(0, "-----"));
            cboExclude.Items.Add(new JALRABEXListItem(1, "Zero Stock"));
            cboExclude.Items.Add(new JALRABEXListItem(2, "Zero Cost"));
            cboExclude.Items.Add(new JALRABEXListItem(3, "Zero Stock & Cost"));

            // This entry has an empty code, and SetSelectedValue(cboPrint, "") at the end of
            // FormInit selects it.
            cboPrint.Items.Add(new JALRABEXListItemString("", "[Select your report here]"));

            mXmlDocument = new XmlDocument();
            XmlReaderSettings xmlReaderSettings = new XmlReaderSettings();
            xmlReaderSettings.IgnoreComments = true;
            // ChildNodes[1] below takes the second top-level node, which is the root element when
            // the file starts with an XML declaration.
            XmlReader reader = XmlReader.Create(CurrentAccess.sBinPath + "\\XML\\ReportList.xml", xmlReaderSettings);
            mXmlDocument.Load(reader);

            foreach (XmlNode xNode in mXmlDocument.ChildNodes[1].ChildNodes)
            {
                // Only entries with IsApply "1" and Type "STK" are listed, keyed by Code and shown
                // by Title. An entry missing any of these attributes makes Attributes[...] return
                // null, and reading .Value then throws.
                if (xNode.NodeType != XmlNodeType.Comment)
                {
                    if (xNode.Attributes["IsApply"].Value.ToString() == "1" && xNode.Attributes["Type"].Value == "STK")
                    {
                        string sCode = xNode.Attributes["Code"].Value.ToString();
                        cboPrint.Items.Add(new JALRABEXListItemString(sCode, xNode.Attributes["Title"].Value.ToString()));
                    }
                }
            }

            cboPrint.refreshDropDownWidth();
            cboExclude.SelectedIndex = 3;
            iSelect = 0;

            JALRABEXCombobox.SetSelectedValue(cboPrint, "");

        }

        //For Preview - Call from JALRABEXReportBase
        protected override void FormShow()
        {
            // Data must be loaded before OpenPreview, which reads dsRpt1 and
            // mCommonColumnInfoList.
            LoadDataSet();
            OpenPreview();
        }

        private void LoadDataSet()
        {
            // ReportDisplay is Yes only while the data loads and is set back to No at the end. An
            // exception from getStockDS leaves it Yes.
            ReportDisplay = ReportDisplayEnum.Yes;

            iSelect = 1;

            // The filters are kept in fields so that ReportPrint passes the same values to
            // printStock that selected the data.
            sItem = ucCTItem.Txt;
            sLot = ucCTLot.Txt;
            sWarehouse = ucCTWarehouse.Txt;
            sLocation = ucCTLocation.Txt;
            sCat1 = ucCTCat1.Txt;
            sCat2 = ucCTCat2.Txt;
            sCat3 = ucCTCat3.Txt;
            iExclude = JALRABEXCombobox.GetSelectedValue(cboExclude);

            dsRpt1 = CCStock.getStockDS(sItem, sLot, sWarehouse, sLocation, sCat1, sCat2, sCat3, iExclude);

            // This currency-based format applies only to the Cost column; quantities and unit cost
            // use a fixed format with up to six decimals.
            string l_CostFormat = JALRABEXUtility.getDecimalFormat(CurrentAccess.sCompanyCurrency, true);
            mCommonColumnInfoList = new System.Collections.Generic.List<CommonColumnInfo>();
            // With no table returned, the column list stays empty and OpenPreview shows nothing.
            if (dsRpt1.Tables.Count > 0)
            {
                DataTable dtStock = dsRpt1.Tables[0];
                // SetOrdinal moves each named column to positions 0–11 in turn, and any other
                // columns follow after them. Each named column must exist: Columns[name] returns
                // null otherwise, and SetOrdinal then throws.
                dtStock.Columns["Item"].SetOrdinal(0);
                mCommonColumnInfoList.Add(new CommonColumnInfo("Item", "Item", "70", string.Empty));
                dtStock.Columns["Description"].SetOrdinal(1);
                mCommonColumnInfoList.Add(new CommonColumnInfo("Description", "Description", "70", string.Empty));
                dtStock.Columns["Lot"].SetOrdinal(2);
                mCommonColumnInfoList.Add(new CommonColumnInfo("Lot", "Lot No.", "70", string.Empty));
                dtStock.Columns["Qty"].SetOrdinal(3);
                mCommonColumnInfoList.Add(new CommonColumnInfo("Qty", "Quantity", "Fill", "#,##0.######"));
                dtStock.Columns["DOQty"].SetOrdinal(4);
                mCommonColumnInfoList.Add(new CommonColumnInfo("DOQty", "DO Quantity", "100", "#,##0.######"));
                dtStock.Columns["Unit"].SetOrdinal(5);
                mCommonColumnInfoList.Add(new CommonColumnInfo("Unit", "Unit Cost", "70", "#,##0.######"));
                dtStock.Columns["Cost"].SetOrdinal(6);
                mCommonColumnInfoList.Add(new CommonColumnInfo("Cost", "Cost", "100", l_CostFormat));
                dtStock.Columns["Warehouse"].SetOrdinal(7);
                mCommonColumnInfoList.Add(new CommonColumnInfo("Warehouse", "Warehouse", "100", string.Empty));
                dtStock.Columns["Location"].SetOrdinal(8);
                mCommonColumnInfoList.Add(new CommonColumnInfo("Location", "Location", "100", string.Empty));
                dtStock.Columns["Cat1"].SetOrdinal(9);
                mCommonColumnInfoList.Add(new CommonColumnInfo("Cat1", "Category1", "100", string.Empty));
                dtStock.Columns["Cat2"].SetOrdinal(10);
                mCommonColumnInfoList.Add(new CommonColumnInfo("Cat2", "Category2", "100", string.Empty));
                dtStock.Columns["Cat3"].SetOrdinal(11);
                mCommonColumnInfoList.Add(new CommonColumnInfo("Cat3", "Category3", "100", string.Empty));
            }

            ReportDisplay = ReportDisplayEnum.No;
        }

        private void OpenPreview()
        {
            // Reuses an open frmCommonPreview whose title matches this form by swapping in the new
            // table and refreshing it. Only a newly created preview receives
            // mCommonColumnInfoList. MdiParent must be set, or the loop throws.
            if (dsRpt1.Tables.Count > 0)
            {
                bool isopen = false;
                foreach (Form f in this.MdiParent.MdiChildren)
                {
                    if (f.GetType() == typeof(frmCommonPreview))
                    {
                        if (f.Text == this.Text)
                        {
                            ((frmCommonPreview)f).PreviewDataTable = dsRpt1.Tables[0];
                            ((frmCommonPreview)f).RefreshPreview();
                            f.Activate();
                            isopen = true;
                        }
                    }
                }

                if (!isopen)
                {
                    frmCommonPreview frm = new frmCommonPreview(dsRpt1.Tables[0], mCommonColumnInfoList, "Stock");
                    frm.Text = this.Text;
                    frm.MdiParent = this.MdiParent;

                    // The new preview opens against this form's right edge; for example, a form at
                    // X=20 and 446 wide puts it at X=466.
                    frm.Location = new Point(this.Location.X + this.Width, this.Location.Y);
                    frm.Show();
                }
            }
        }

        // For Print Report -Call from JALRABEXReportBase
        protected override void ReportPrint()
        {
            // Get user selected report optional parameters.
            l_ReportOptionParameter = ucStyleOption.ReportOptionParameterString;

            // Null is turned into an empty string before the value goes to printStock.
            if (l_ReportOptionParameter == null) l_ReportOptionParameter = string.Empty;

            LoadDataSet();
            // The report file is Reports\<l_ReportName>.rdlc under sBinPath; a name of "Stock"
            // resolves to ...\Reports\Stock.rdlc.
            if (iSelect == 0)
            {
                JALRABEXMessageBox.Show("No Record", this.Text);
            }
            else
                CCStock.printStock(CurrentAccess.sBinPath + "\\Reports\\" + l_ReportName + ".rdlc",
                                    this.l_ReportName,
                                    this.l_FormTitle,
                                    this.l_ReportTitle,
                                    l_TypeTitle,
                                    sItem,
                                    sLot,
                                    sWarehouse,
                                    sLocation,
                                    this.l_ReportOptionParameter,
                                    dsRpt1);
        }

        #endregion

        #region GridView Event

        private void grdTrans_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
        {
            // A negative RowIndex means the header row, which keeps the default cursor.
            if (e.RowIndex < 0) return;
            ((DataGridView)sender).Cursor = Cursors.Hand;
        }

        private void grdTrans_CellMouseLeave(object sender, DataGridViewCellEventArgs e)
        {
            ((DataGridView)sender).Cursor = Cursors.Default;
        }

        #endregion

        #region Others Event

        /// <summary>
        /// Every change of printout disables both checkboxes; nothing in this form enables them
        /// again.
        /// </summary>
        private void cboPrint_SelectedIndexChanged(object sender, EventArgs e)
        {
            chkDate.Enabled = false;
            chkDetail.Enabled = false;
        }

        #endregion

        #region Bind StockFormInfo to Form Control

        // Bind StockFormInfo to form control
        StockFormInfo mStockFormInfo;
        /// <summary>
        /// The caller sets this before the form loads, so BindStockFormInfoToControl can restore
        /// earlier filter values.
        /// </summary>
        public StockFormInfo StockFormInfo { get { return mStockFormInfo; } set { mStockFormInfo = value; } }
        private void BindStockFormInfoToControl()
        {
            // When it is null, the controls keep the defaults set by FormInit.
            if (mStockFormInfo != null)
            {
                ucCTItem.Txt = mStockFormInfo.ucCTItemValue;
                ucCTLot.Txt = mStockFormInfo.ucCTLotValue;
                cboExclude.Text = mStockFormInfo.cboExcludeValue;
                ucCTWarehouse.Txt = mStockFormInfo.ucCTWarehouseValue;
                ucCTLocation.Txt = mStockFormInfo.ucCTLocationValue;
                ucCTCat1.Txt = mStockFormInfo.ucCTCat1Value;
                ucCTCat2.Txt = mStockFormInfo.ucCTCat2Value;
                ucCTCat3.Txt = mStockFormInfo.ucCTCat3Value;
                chkDate.Checked = mStockFormInfo.chkDateValue;
                chkDetail.Checked = mStockFormInfo.chkDetailValue;
            }
        }

        #endregion
    }
}
