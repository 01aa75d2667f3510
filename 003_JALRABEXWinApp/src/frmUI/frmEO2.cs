/*
 * Edits and displays orders received over the Peppol network. FormShow parses the stored UBL order
 * XML held by EOBL into the header controls and the detail grid, and the import and response
 * methods create orders from incoming documents and send order responses back. Detail-grid edits
 * go through grdDetail_CellEndEdit, which runs the shared price, amount and stock calculations on
 * the edited row and then CalculateTotal to rebuild the totals grid. The FormDisplay flag is the
 * shared guard: code that fills controls sets it to Yes so change handlers skip their
 * recalculation and defaulting, then sets it back to No. Imports from DO, QO and PI documents go
 * through the list, preview and ImportDetail methods, which compute outstanding quantities in SQL
 * and copy them into new grid rows.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using JALRABEX.Utility;
using JALRABEX.Utility.DataGridViewCustomColumn;
using JALRABEX.BusinessLayer;
using JALRABEX.BusinessLogic;
using System.Xml;
using System.IO;

namespace JALRABEX.WinApp.frmUI
{
    public partial class frmEO2 : JALRABEXFormBase, IFucDocuImportNew, IFupdateDetail, IFGridControl
    {
        #region " Private Variables "

        /// <summary>
        /// Business-layer object for the order being shown. FormInit creates it, FormShow fills it
        /// through LoadByPK, and most other methods read sEONum, sPeppolData, iEO_id and the audit
        /// fields from it, so it must exist before any of them run.
        /// </summary>
        private JALRABEX.BusinessLogic.EOBL BLdocu;
        private DataTable dtItem;
        private DataSet dsSimilarRef = new DataSet(); // First Dataset contains Similar References (eg. QU and QC with same Reference); Second Dataset contains Other transaction
        
        // Controls
        private JALRABEX.Utility.ccTabControl tabDocu;
        private System.Windows.Forms.TabPage pgDetails;
        private JALRABEX.Utility.ccDateTimePicker dtpDate;
        private System.Windows.Forms.Label lblSubject;
        private System.Windows.Forms.Label lblRef;
        private JALRABEX.Utility.ccTextBox txtRef;
        private JALRABEX.Utility.ccTextBox txtSubject;
        private System.Windows.Forms.Label lblDate;
        private JALRABEX.Utility.ccComboBox cboCurrency;
        private System.Windows.Forms.Label lblEmployee;
        private JALRABEX.Utility.ccTextBox txtNum;
        private JALRABEX.Utility.ccComboBox cboBP;
        private System.Windows.Forms.Label lblExchange;
        private JALRABEX.Utility.ccComboBox cboEmployee;
        private System.Windows.Forms.Label lblCustomer;
        private JALRABEX.Utility.ccTextBox txtExchange;
        private System.Windows.Forms.Label lblNum;
        private JALRABEX.Utility.ccComboBox cboAddress;
        private System.Windows.Forms.Label lblCurrency;
        private JALRABEX.Utility.ccDataGridView grdDetail;
        private System.Windows.Forms.TabPage pgProperties;
        private System.Windows.Forms.Label lblRemark;
        private JALRABEX.Utility.ccTextBox txtRemark;
        private JALRABEX.Utility.ccComboBox cboTerms;
        private System.Windows.Forms.Label lblTerms;
        private JALRABEX.Utility.ccTextBox txtTerms;
        private JALRABEX.Utility.ccComboBox cboTerm;
        private JALRABEX.Utility.ccDateTimePicker dtpDue;
        private System.Windows.Forms.Label lblDue;
        private System.Windows.Forms.Panel pDocu;
        private JALRABEX.Utility.ucDocuProperties ucDocuProperties;
        private JALRABEX.Utility.ucGridControl ucGridCtrl;
        private JALRABEX.Utility.ccTextBox txtCellDesc;
        private JALRABEX.Utility.ccCheckBox chkBPInfo;
        private System.Windows.Forms.DataGridView grdTotal;
        private System.Windows.Forms.DataGridViewTextBoxColumn cTitle;
        private System.Windows.Forms.DataGridViewTextBoxColumn cLAmount;
        private System.Windows.Forms.DataGridViewTextBoxColumn cAAmount;
        private System.Windows.Forms.DataGridViewTextBoxColumn cTAmount;
        private JALRABEX.Utility.Resources.ucPeppol ucPeppol1;
        private JALRABEX.Utility.ccCheckBox btnPeppolOrigin;
        private System.Windows.Forms.DataGridViewTextBoxColumn DetailSN;
        private JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxColumn DetailAccount;
        private JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxColumn DetailItem;
        private System.Windows.Forms.DataGridViewTextBoxColumn DetailLot;
        private System.Windows.Forms.DataGridViewTextBoxColumn DetailDescription;
        private System.Windows.Forms.DataGridViewTextBoxColumn DetailQty;
        private System.Windows.Forms.DataGridViewTextBoxColumn DetailPrice;
        private System.Windows.Forms.DataGridViewTextBoxColumn DetailTPrice;
        private System.Windows.Forms.DataGridViewTextBoxColumn DetailUOM;
        private System.Windows.Forms.DataGridViewTextBoxColumn DetailDiscPct;
        private System.Windows.Forms.DataGridViewTextBoxColumn DetailDiscAmt;
        private JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxColumn DetailTax;
        private System.Windows.Forms.DataGridViewTextBoxColumn DetailTAmt;
        private System.Windows.Forms.DataGridViewTextBoxColumn DetailTGst;
        private System.Windows.Forms.DataGridViewTextBoxColumn DetailTTotal;
        private JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxColumn DetailJob;
        private JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxColumn DetailWarehouse;
        private JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxColumn DetailLocation;
        private System.Windows.Forms.DataGridViewTextBoxColumn DetailRemark;
        private JALRABEX.Utility.ccTextBox txtResponse;
        private System.Windows.Forms.Label label1;
        private JALRABEX.Utility.ccButton btnUpdateResponse;
        private JALRABEX.Utility.ccReportViewer reportViewer;
        #endregion

        #region " Private Procedures "

        /// <summary>
        /// Holds an item code with its sell and cost prices already turned into strings. Both
        /// prices use the decimal format of the company currency as it stands when the instance is
        /// built; a later change of currency does not reformat an existing instance.
        /// </summary>
        public class ItemPrice
        {
            private string sItem;
            private string sSell;
            private string sCost;

            public string ItemCode { get { return sItem; } }
            public string SellPrice { get { return sSell; } }
            public string CostPrice { get { return sCost; } }

            public ItemPrice(string item, decimal nSell, decimal nCost)
            {
                string sFormat = JALRABEXUtility.getDecimalFormat(CurrentAccess.sCompanyCurrency);
                sItem = item;
                sSell = nSell.ToString(sFormat);
                sCost = nCost.ToString(sFormat);
            }
        }

        #endregion

        #region " Form Procedures "

        public frmEO2()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Sets the wait cursor, builds the business object and the side grid control through
        /// FormInit, then registers this form with the base class under the type code EO before
        /// adjusting the columns that depend on company settings and the licence.
        /// </summary>
        private void Form_Load(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            FormInit();

            sImportType = "EO";
            InitialiseFormBase("EO", "EO", FormReportTypeEnum.Custom, true, true, true, true, false, "EO");

            // Gird
            grdDetail.Columns["DetailTax"].Visible = CurrentAccess.isCompanyGstRegistered;
            // The tax code and GST columns appear only when the company is GST-registered. This
            // matches CalculateTotal, which adds the separate Amount and GST rows only in that
            // case.
            grdDetail.Columns["DetailTGst"].Visible = CurrentAccess.isCompanyGstRegistered;
            grdDetail.Columns["DetailUOM"].ReadOnly = JALRABEXLicenseClient.LicenseData.hasMultiUOM; // if has MultiUOM will ReadOnly = false.
            // DocuProperties
            ucDocuProperties.InitialiseControl(CurrentAccess.cnPublic, "EO", true);
            ucDocuProperties.ucAttachment.InitialiseControl((this.Name.ToString()), false);

            // The totals grid has three money columns. cTAmount follows the document currency and
            // is relabelled by CalculateTotal. cAAmount is fixed to the company currency and
            // cLAmount to the GST currency, and each uses that currency's decimal format.
            grdTotal.Columns["cAAmount"].HeaderText = CurrentAccess.sCompanyCurrency;
            grdTotal.Columns["cAAmount"].DefaultCellStyle.Format = JALRABEX.Utility.JALRABEXUtility.getDecimalFormat(CurrentAccess.sCompanyCurrency);
            grdTotal.Columns["cLAmount"].HeaderText = CurrentAccess.sCompanyGstCurrency;
            grdTotal.Columns["cLAmount"].DefaultCellStyle.Format = JALRABEX.Utility.JALRABEXUtility.getDecimalFormat(CurrentAccess.sCompanyGstCurrency);

            Cursor = Cursors.Default;
        }

        #endregion

        #region " Empty Form Procedures "

        private void FormInit()
        {
            // Each call replaces BLdocu with a fresh EOBL on the shared public connection, so any
            // order data loaded earlier is dropped.
            BLdocu = new EOBL(CurrentAccess.cnPublic);

            ucGridCtrl.InitaliseControl(this, "EO");
            // DisplayString appears in the un-void confirmation and in the access-denied message
            // of updateGridItem.
            DisplayString = "Invoice";
        }

        protected override void LoadTransationGridList()
        {
            // Define Default Query
            string sQuery = "";

            // A drill-down loads exactly the record in LastId, and only once. The flag is cleared
            // here, so the next refresh falls back to the user's search filter.
            if (bDrillDown)
            {
                sQuery = " WHERE Id = " + LastId.ToString();
                bDrillDown = false;
            }
            else
            {
                sQuery = getSearchWhere(sQuery);
            }

            bool hasAmount = hasAmountColumn();
            bool hasDtl = hasDetail();
            bool hasEO = hasEmployee();
            bool hasAddr = hasAddress();
            bool hasRef1 = hasRefAddr1();
            bool hasRef2 = hasRefAddr2();

            // loadDsGridList runs the where clause built above, and the list grid is then filled
            // from the business layer's dtGridList.
            BLdocu.loadDsGridList(sQuery);
            FillGrdList(BLdocu.dtGridList, false);
        }

        protected override void LoadHistroyGridList()
        {
        }

        protected override void ReportShow()
        {
        }

        protected override void SetProperties()
        {
        }

        /// <summary>
        /// Writes the document-properties XML straight to the header row. Single quotes are doubled
        /// so the XML fits inside the SQL string literal, and a null XML is stored as an empty
        /// string.
        /// </summary>
        protected override void UpdateProperties(string sXml)
        {
            string sSql;
            string sSafeXml = (sXml ?? "").Replace("'", "''");

            // In log mode the row is addressed by TranId; otherwise it is addressed by CurrentId.
            if (isLogMode())
                sSql = "Update jalrabexEO SET sEODocuProperties = '" + sSafeXml + "' WHERE iEO_id = " + TranId.ToString();
            else
                sSql = "Update jalrabexEO SET sEODocuProperties = '" + sSafeXml + "' WHERE iEO_id = " + CurrentId.ToString();
            JALRABEXUtility.executeSqlQuery(sSql);
        }

        /// <summary>
        /// Resets every header field to a new-document state. The date becomes today and the
        /// currency becomes the company currency with exchange rate 1. Partner, address, term and
        /// employee are emptied, as are the properties, audit info, post date and attachments.
        /// </summary>
        protected override void FormClear()
        {
            DataRow drDefault = CurrentAccess.drSystemDefault;

            dtpDate.Value = JALRABEXDate.Now();
            txtNum.Text = "";
            cboBP.NullValue();
            // The address list is reloaded for an empty partner code before it is cleared. This
            // leaves no address of a previous partner selectable.
            JALRABEXLoadCombo.loadCboBPLocation(cboAddress, "");
            cboAddress.NullValue();
            txtSubject.Text = "";
            txtRef.Text = "";
            cboTerm.NullValue();
            txtTerms.Text = "";
            // The due date starts equal to the document date until a term is chosen.
            // cboTerm_SelectedIndexChanged and dtpDate_Validated recompute it from the term later.
            dtpDue.Value = dtpDate.Value; // Temp.
            cboEmployee.NullValue();
            cboCurrency.SetSelectedValue(CurrentAccess.sCompanyCurrency);
            txtExchange.Text = "1";
            txtRemark.Text = "";           
            ucDocuProperties.newInfo(drDefault);
            ucDocuProperties.ucAuditInfo.fillInfo("", "", "", "");
            ucDocuProperties.setPostDate("");
            ucDocuProperties.ucAttachment.ShowAttachment("", true);

            //Peppol
            ucPeppol1.LoadData(false);
            
            // The grid is cleared before CalculateTotal runs, so the totals grid shows zeros for
            // the new document.
            grdDetail.Rows.Clear();
            CalculateTotal();

            CurrentApp.fMain.RefreshMainMenu();
        }

        #endregion

        #region " Form Transaction Methods "

        /// <summary>
        /// Builds the screen from the stored Peppol order XML rather than from detail tables. After
        /// the record is loaded, each header field and each order line is read by an XPath query in
        /// its own try block. A missing or malformed element leaves that field as it was while the
        /// rest still load. Every path that reaches the end returns true.
        /// </summary>
        protected override bool FormShow(FormShowTypeEnum FormShowType)
        {
            string sSupBPCode = "";

            // Load Values
            switch (FormShowType)
            {
                // Only a normal show reloads the record. For Log and Import the business object is
                // used as the caller has already filled it.
                case FormShowTypeEnum.Normal:
                    BLdocu.LoadByPK(CurrentId);
                    break;
                case FormShowTypeEnum.Log:
                    break;
                case FormShowTypeEnum.Import:
                    break;
            }

            XmlDocument xmlDoc = new XmlDocument();
            string sXML = BLdocu.sPeppolData;
            // GetPreamble gives the UTF-8 byte-order-mark bytes, and decoding them yields the
            // single byte-order-mark character. When the stored text begins with that character it
            // is stripped, so LoadXml sees the root element first.
            string byteOrderMarkUtf8 = Encoding.UTF8.GetString(Encoding.UTF8.GetPreamble());
            if (sXML.StartsWith(byteOrderMarkUtf8, StringComparison.Ordinal))
            {
                sXML = sXML.Remove(0, byteOrderMarkUtf8.Length);
            }
            xmlDoc.LoadXml(sXML);

            // The cac and cbc prefixes map to the UBL aggregate and basic component namespaces.
            // Every XPath below uses them, so elements in the document must be in these namespaces
            // to match.
            XmlNamespaceManager nsmgr = new XmlNamespaceManager(new NameTable());
            nsmgr.AddNamespace("cac", "urn:oasis:names:specification:ubl:schema:xsd:CommonAggregateComponents-2");
            nsmgr.AddNamespace("cbc", "urn:oasis:names:specification:ubl:schema:xsd:CommonBasicComponents-2");

            // GetElementsByTagName matches the element's qualified name. The first Order element
            // found is the root for all header and line queries below.
            XmlNode nodeOrder = xmlDoc.GetElementsByTagName("Order")[0];

            // Order No.
            try
            {
                // SelectNodes(...)[0] gives null when the element is absent, and reading InnerText
                // then throws. The empty catch turns that into leaving the field unchanged, and
                // every block below follows the same pattern.
                XmlNode result = nodeOrder.SelectNodes("cbc:ID", nsmgr)[0];
                txtNum.Text = result.InnerText;
            }
            catch
            {
            }

            // Issue Date
            try
            {
                XmlNode result = nodeOrder.SelectNodes("cbc:IssueDate", nsmgr)[0];
                // ToDateTime parses the IssueDate text. A parse failure is swallowed the same way,
                // and the date picker keeps its previous value.
                dtpDate.Value = result.InnerText.ToDateTime(); ;
            }
            catch
            {
            }

            // Customer
            try
            {
                // The buyer's endpoint becomes a lookup key of the form scheme:identifier. For
                // example, schemeID S1 with text 123 gives S1:123, which is matched against
                // sBPInfoOthers for the current company.
                XmlNode result = nodeOrder.SelectNodes("cac:BuyerCustomerParty/cac:Party/cbc:EndpointID", nsmgr)[0];
                sSupBPCode = result.Attributes["schemeID"].Value + ":" + result.InnerText;

                string sqlCmd = "SELECT * FROM jalrabexBPInfo WHERE sCompanyCode = '" + CurrentAccess.sCompanyCode + "' AND sBPInfoOthers = '" + sSupBPCode.Replace("'", "''") + "'";
                DataTable dt = JALRABEXUtility.getDataTable(sqlCmd, false);
                // When no partner has that key, the customer combo and the address list keep their
                // previous state.
                if (dt.Rows.Count != 0)
                {
                    // The sBPCode from the matched row, not the Peppol key, is the value that
                    // cboBP and the address list are keyed by.
                    string sSupplierCode = dt.Rows[0]["sBPCode"].ToString();
                    cboBP.SetSelectedValue(sSupplierCode);
                    JALRABEXLoadCombo.loadCboBPLocation(cboAddress, sSupplierCode);
                }

            }
            catch
            {
            }

            // Reference
            try
            {
                // The order's SalesOrderID goes into the reference box.
                XmlNode result = nodeOrder.SelectNodes("cbc:SalesOrderID", nsmgr)[0];
                txtRef.Text = result.InnerText;
            }
            catch
            {
            }

            // Due Date
            try
            {
                // The end date of the validity period is used as the due date.
                XmlNode result = nodeOrder.SelectNodes("cac:ValidityPeriod/cbc:EndDate", nsmgr)[0];
                dtpDue.Value = result.InnerText.ToDateTime();
            }
            catch
            {
            }

            // Currency
            try
            {
                XmlNode result = nodeOrder.SelectNodes("cbc:DocumentCurrencyCode", nsmgr)[0];
                // The exchange box is locked when the order currency is the company currency. The
                // rate is looked up for the order currency on the issue date already loaded, which
                // is why the IssueDate block must come before this one.
                cboCurrency.SetSelectedValue(result.InnerText);
                if (result.InnerText == JALRABEX.Utility.CurrentAccess.sCompanyCurrency)
                    txtExchange.Enabled = false;
                else
                    txtExchange.Enabled = true;
                txtExchange.Text = JALRABEXUtility.getExchangeRate(result.InnerText, dtpDate.Value).ToString("#,##0.######");
            }
            catch
            {
            }

            // Note
            try
            {
                XmlNode result = nodeOrder.SelectNodes("cbc:Note", nsmgr)[0];
                // The order note and the buyer reference go to the Peppol panel under the keys
                // InvoiceNote and BuyerRef, not to header controls.
                ucPeppol1.SetData("InvoiceNote", result.InnerText);
            }
            catch
            {
            }

            // Buyer Customer Reference
            try
            {
                XmlNode result = nodeOrder.SelectNodes("cbc:CustomerReference", nsmgr)[0];
                ucPeppol1.SetData("BuyerRef", result.InnerText);
            }
            catch
            {
            }

            // Audit information comes from the loaded database record, not from the XML.
            ucDocuProperties.ucAuditInfo.fillInfo(BLdocu.dtInsert_dt, BLdocu.sInsert_id, BLdocu.dtLastUpdate_dt, BLdocu.sLastUpdate_id);

            // Load Detail
            grdDetail.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.None;
            // Rows are cleared first so lines from a previously shown order do not remain. Each
            // cac:OrderLine then becomes one new grid row.
            grdDetail.Rows.Clear();

            XmlNodeList itemList = nodeOrder.SelectNodes("cac:OrderLine", nsmgr);
            // Rows.Add raises grdDetail_RowsAdded. Unless FormDisplay is Yes, that handler copies
            // job, warehouse, location and remark from an earlier row and sets a default tax code
            // before the XML values below are written over the row.
            foreach (XmlNode node in itemList)
            {
                // Create new
                int iDetailRowIndex = grdDetail.Rows.Add();

                // S/N
                try
                {
                    // The LineItem ID text is used as the serial number exactly as it appears.
                    XmlNode result = node.SelectNodes("cac:LineItem/cbc:ID", nsmgr)[0];
                    grdDetail.Rows[iDetailRowIndex].Cells["DetailSN"].Value = result.InnerText;
                }
                catch
                {
                }

                // Item
                try
                {
                    // The item cell takes the code returned by the helper. If the call or the
                    // selection throws, the item cell is left empty.
                    string itemCode = NorsaVexPeppol.getItemCode();
                    ((ccComboBoxCell)grdDetail.Rows[iDetailRowIndex].Cells["DetailItem"]).SetSelectedValue(itemCode);
                }
                catch
                { 
                }
                // Description
                try
                {
                    // The line-level cbc:Note fills the description.
                    XmlNode result = node.SelectNodes("cbc:Note", nsmgr)[0];
                    grdDetail.Rows[iDetailRowIndex].Cells["DetailDescription"].Value = result.InnerText;
                }
                catch
                {
                }

                // Qty
                try
                {
                    XmlNode result = node.SelectNodes("cac:LineItem/cbc:Quantity", nsmgr)[0];
                    // Quantity is reformatted with thousands separators and up to six decimals;
                    // for example, 1500.5 becomes 1,500.5.
                    grdDetail.Rows[iDetailRowIndex].Cells["DetailQty"].Value = result.InnerText.ToDecimal().ToString("#,##0.######");
                }
                catch
                {
                }

                // Price
                try
                {
                    XmlNode result = node.SelectNodes("cac:LineItem/cac:Price/cbc:PriceAmount", nsmgr)[0];
                    // Price and line extension amount are fixed to two decimals whatever the
                    // currency's own decimal format; for example, 12.5 becomes 12.50.
                    grdDetail.Rows[iDetailRowIndex].Cells["DetailPrice"].Value = result.InnerText.ToDecimal().ToString("#,##0.00");
                }
                catch
                {
                }

                // Amount
                try
                {
                    XmlNode result = node.SelectNodes("cac:LineItem/cbc:LineExtensionAmount", nsmgr)[0];
                    grdDetail.Rows[iDetailRowIndex].Cells["DetailTAmt"].Value = result.InnerText.ToDecimal().ToString("#,##0.00");
                }
                catch
                {
                }

                // Tax Code
                try
                {
                    XmlNode result = node.SelectNodes("cac:LineItem/cac:Item/cac:ClassifiedTaxCategory/cbc:ID", nsmgr)[0];
                    // The Peppol tax category ID is mapped to a local output tax code before it is
                    // selected in the row's tax cell.
                    string taxCode = JALRABEXUtility.getTaxCodeFromPeppolOutput(result.InnerText);
                    ((ccComboBoxCell)grdDetail.Rows[iDetailRowIndex].Cells["DetailTax"]).SetSelectedValue(taxCode);
                }
                catch
                {
                }

                // Tax Rate
                try
                {
                    XmlNode result = node.SelectNodes("cac:LineItem/cac:Item/cac:ClassifiedTaxCategory/cbc:Percent", nsmgr)[0];
                    decimal taxrate = result.InnerText.ToDecimal();
                    // GST is derived from the line amount already written to DetailTAmt, so this
                    // block depends on the Amount block running first. With 200.00 at 9 percent it
                    // stores 18.00. If the amount cell is empty, ToString throws and GST is left
                    // unset.
                    decimal amt = grdDetail.Rows[iDetailRowIndex].Cells["DetailTAmt"].Value.ToString().ToDecimal();

                    grdDetail.Rows[iDetailRowIndex].Cells["DetailTGst"].Value = JALRABEXMath.Round((amt / 100 * taxrate), 2).ToString("#,##0.00");
                }
                catch
                {
                }

                // Total
                try
                {
                    // The total is amount plus GST, read back from the two formatted cells. For
                    // the example above, 200.00 plus 18.00 gives 218.00. If the GST cell is empty,
                    // the total cell also stays empty.
                    decimal nTotal = grdDetail.Rows[iDetailRowIndex].Cells["DetailTAmt"].Value.ToString().ToDecimal();
                    decimal nGst = grdDetail.Rows[iDetailRowIndex].Cells["DetailTGst"].Value.ToString().ToDecimal();
                    grdDetail.Rows[iDetailRowIndex].Cells["DetailTTotal"].Value = (nTotal + nGst).ToString("#,##0.00");
                }
                catch
                {
                }
            }

            // The response is looked up by order number, so this call must come after txtNum has
            // been filled from the XML.
            ShowResponse(txtNum.Text);
            CalculateTotal();
            CurrentApp.fMain.RefreshMainMenu();

            return true;
        }

        /// <summary>
        /// Reloads lookup lists. An empty type loads every header combo and every grid-column list.
        /// A named type reloads only that list; header combos keep their selection because the
        /// value is read before the reload and selected again afterwards.
        /// </summary>
        public override void fillCombobox(string sType)
        {
            switch (sType)
            {
                case "":
                    JALRABEXLoadCombo.loadCboBP((JALRABEXFormBase)this, cboBP, "C");
                    JALRABEXLoadCombo.loadCboPayTerm((JALRABEXFormBase)this, cboTerm);
                    JALRABEXLoadCombo.loadCboEmployee((JALRABEXFormBase)this, cboEmployee);
                    JALRABEXLoadCombo.loadCboCurrency((JALRABEXFormBase)this, cboCurrency);
                    JALRABEXLoadCombo.loadCboTerms((JALRABEXFormBase)this, cboTerms);

                    // The account and tax columns are loaded with the filters StdExcludeBank and
                    // Output. The Chart and Tax cases below repeat the same filters, so a single
                    // reload gives the same lists.
                    JALRABEXLoadCombo.loadCboChart((JALRABEXFormBase)this, (ccComboBoxColumn)grdDetail.Columns["DetailAccount"], "StdExcludeBank");
                    JALRABEXLoadCombo.loadCboItem((JALRABEXFormBase)this, (ccComboBoxColumn)grdDetail.Columns["DetailItem"]);
                    JALRABEXLoadCombo.loadCboTax((JALRABEXFormBase)this, (ccComboBoxColumn)grdDetail.Columns["DetailTax"], "Output");
                    JALRABEXLoadCombo.loadCboJob((JALRABEXFormBase)this, (ccComboBoxColumn)grdDetail.Columns["DetailJob"]);
                    JALRABEXLoadCombo.loadCboWarehouse((JALRABEXFormBase)this, (ccComboBoxColumn)grdDetail.Columns["DetailWarehouse"]);
                    break;
                case "BP":
                    // SelectedIndex -1 means nothing is chosen, so there is no value to restore
                    // and the list is simply reloaded.
                    if (!(cboBP.SelectedIndex == -1))
                    {
                        string sValue = cboBP.GetSelectedValueString();
                        JALRABEXLoadCombo.loadCboBP((JALRABEXFormBase)this, cboBP, "C");
                        cboBP.SetSelectedValue(sValue);
                    }
                    else
                        JALRABEXLoadCombo.loadCboBP((JALRABEXFormBase)this, cboBP, "C");
                    break;
                case "PayTerm":
                    if (!(cboTerm.SelectedIndex == -1))
                    {
                        string sValue = cboTerm.GetSelectedValueString();
                        JALRABEXLoadCombo.loadCboPayTerm((JALRABEXFormBase)this, cboTerm);
                        cboTerm.SetSelectedValue(sValue);
                    }
                    else
                        JALRABEXLoadCombo.loadCboPayTerm((JALRABEXFormBase)this, cboTerm);
                    break;
                case "Employee":
                    if (!(cboEmployee.SelectedIndex == -1))
                    {
                        string sValue = cboEmployee.GetSelectedValueString();
                        JALRABEXLoadCombo.loadCboEmployee((JALRABEXFormBase)this, cboEmployee);
                        cboEmployee.SetSelectedValue(sValue);
                    }
                    else
                        JALRABEXLoadCombo.loadCboEmployee((JALRABEXFormBase)this, cboEmployee);
                    break;
                case "Currency":
                    if (!(cboCurrency.SelectedIndex == -1))
                    {
                        string sValue = cboCurrency.GetSelectedValueString();
                        JALRABEXLoadCombo.loadCboCurrency((JALRABEXFormBase)this, cboCurrency);
                        cboCurrency.SetSelectedValue(sValue);
                    }
                    else
                        JALRABEXLoadCombo.loadCboCurrency((JALRABEXFormBase)this, cboCurrency);
                    break;
                case "Terms":
                    if (!(cboTerms.SelectedIndex == -1))
                    {
                        string sValue = cboTerms.GetSelectedValueString();
                        JALRABEXLoadCombo.loadCboTerms((JALRABEXFormBase)this, cboTerms);
                        cboTerms.SetSelectedValue(sValue);
                    }
                    else
                        JALRABEXLoadCombo.loadCboTerms((JALRABEXFormBase)this, cboTerms);
                    break;

                // Grid-column lists are reloaded without the save-and-restore step used for the
                // header combos.
                case "Chart":
                    JALRABEXLoadCombo.loadCboChart((JALRABEXFormBase)this, (ccComboBoxColumn)grdDetail.Columns["DetailAccount"], "StdExcludeBank");
                    break;
                case "Item":
                    JALRABEXLoadCombo.loadCboItem((JALRABEXFormBase)this, (ccComboBoxColumn)grdDetail.Columns["DetailItem"]);
                    break;
                case "Tax":
                    JALRABEXLoadCombo.loadCboTax((JALRABEXFormBase)this, (ccComboBoxColumn)grdDetail.Columns["DetailTax"], "Output");
                    break;
                case "Job":
                    JALRABEXLoadCombo.loadCboJob((JALRABEXFormBase)this, (ccComboBoxColumn)grdDetail.Columns["DetailJob"]);
                    break;
                case "Warehouse":
                    JALRABEXLoadCombo.loadCboWarehouse((JALRABEXFormBase)this, (ccComboBoxColumn)grdDetail.Columns["DetailWarehouse"]);
                    break;
            }
        }
        #endregion

        #region " Transaction Session Methods "

        /// <summary>
        /// Accepts every document. No header or line checks are made before saving.
        /// </summary>
        protected override bool FormValidate()
        {
            return true;
        }

        /// <summary>
        /// Leaves the business object as loaded. Screen values are not copied into BLdocu before an
        /// insert or update.
        /// </summary>
        protected override void FormMoveToDataClass()
        {
        }

        /// <summary>
        /// After the base class picks a run number, the number box shows it only while adding. This
        /// means an existing order's number is never overwritten here.
        /// </summary>
        protected override void changeRunNumName()
        {
            base.changeRunNumName();
            if (FormState == FormStateEnum.Adding) txtNum.Text = RunName;
        }

        #endregion

        #region " Transaction Click Methods "

        /// <summary>
        /// Prepares a single import. Clearing sEONum changes the SQL exclusion sEONum &lt;&gt;
        /// '...' so that it only leaves out lines with an empty number. The header panel is also
        /// made visible.
        /// </summary>
        protected override void ItemImportSingle()
        {
            base.ItemImportSingle();
            BLdocu.sEONum = "";
            pDocu.Visible = true;

            dtpDate.Focus();
        }
        protected override void ItemImportStatusUpdate()
        {
        }

        /// <summary>
        /// Starts a new order showing the pending run number. Clearing sEONum matters because the
        /// outstanding-quantity queries and the partner info view both take it as input.
        /// </summary>
        protected override void ItemNew()
        {
            base.ItemNew();
            BLdocu.sEONum = "";
            txtNum.Text = RunName;
            dtpDate.Focus();
            // If the box was checked, unchecking it fires chkBPInfo_CheckedChanged, which closes
            // the partner info view.
            chkBPInfo.Checked = false;
        }

        /// <summary>
        /// A copy keeps its lines, partner and term but becomes a new order. It gets a new run
        /// number and today's date, with the due date recomputed from the copied term. Posting,
        /// audit info, attachments and the Peppol UUID are cleared.
        /// </summary>
        protected override void ItemCopy()
        {
            base.ItemCopy();
            BLdocu.sEONum = "";
            txtNum.Text = RunName;
            dtpDate.Value = JALRABEXDate.Now();
            string sTermCode = cboTerm.GetSelectedValueString();
            dtpDue.Value = JALRABEXUtility.getDueDate(dtpDate.Value, sTermCode);
            ucDocuProperties.clearPost();
            ucDocuProperties.ucAuditInfo.fillInfo("", "", "", "");
            ucDocuProperties.ucAttachment.ShowAttachment("", true);
            ucPeppol1.ClearUUID();
            dtpDate.Focus();
            chkBPInfo.Checked = false;
        }

        protected override void ItemEdit()
        {
            // LoadTransationGridList filters on LastId during a drill-down. It is set to the
            // record being edited before the base edit begins.
            LastId = CurrentId;
            base.ItemEdit();
            dtpDate.Focus();
            chkBPInfo.Checked = false;
        }

        /// <summary>
        /// Cancels the order after the user confirms. The record is reloaded first so tranCancel
        /// acts on current data. The database token is held only around tranCancel; if anything
        /// throws, the catch releases the token again and resets the connection.
        /// </summary>
        protected override void ItemDelete()
        {
            // deleting entry from sales order database table
            try
            {
                BLdocu.LoadByPK(CurrentId);
                // Delete record
                {
                    if (JALRABEXMessageBox.MsgboxYesNo2("Delete this Order?", "Delete"))
                    {
                        // Provide same time id
                        JALRABEXDataBaseToken.getDataBaseToken();
                        BLdocu.tranCancel();
                        JALRABEXDataBaseToken.releaseDataBaseToken();

                        // LastId keeps the cancelled record's id for the list refresh that
                        // base.ItemDelete performs.
                        LastId = BLdocu.iEO_id;
                        // Refresh List Grid
                        base.ItemDelete();
                    }
                }
            }
            catch (Exception ex)
            {
                JALRABEXDataBaseToken.releaseDataBaseToken();
                BLdocu.resetConnection();
                JALRABEXUtility.ShowMessage(ex.Message, "ItemDelete()");
            }
        }

        /// <summary>
        /// Follows the same shape as ItemDelete, except the token is taken before the reload.
        /// base.ItemDelete is reused to refresh the list after tranUnVoid.
        /// </summary>
        protected override void ItemUnVoid()
        {
            // cancel out an entry
            try
            {
                if (JALRABEXMessageBox.MsgboxYesNo("Un-Void this " + DisplayString + "?", "CANCEL"))
                {
                    // Provide same time id
                    JALRABEXDataBaseToken.getDataBaseToken();

                    BLdocu.LoadByPK(CurrentId);

                    BLdocu.tranUnVoid();
                    JALRABEXDataBaseToken.releaseDataBaseToken();

                    LastId = BLdocu.iEO_id;
                    // Refresh List Grid
                    base.ItemDelete();
                }
            }
            catch (Exception ex)
            {
                JALRABEXDataBaseToken.releaseDataBaseToken();
                BLdocu.resetConnection();
                JALRABEXUtility.ShowMessage(ex.Message, "ItemUnVoid()");
            }
        }

        /// <summary>
        /// Inserts under the database token using the pending run number. On failure the token is
        /// released, the connection is reset, the message is shown, and false is returned without
        /// calling base.ItemInsert.
        /// </summary>
        protected override bool ItemInsert()
        {
            // Insert Entry into database table
            try
            {
                // Provide same time id
                JALRABEXDataBaseToken.getDataBaseToken();
                BLdocu.tranInsert(RunName);
                JALRABEXDataBaseToken.releaseDataBaseToken();
                // LastId takes iEO_id from the business object after tranInsert has run.
                LastId = BLdocu.iEO_id;

                return base.ItemInsert();
            }
            catch (Exception ex)
            {
                JALRABEXDataBaseToken.releaseDataBaseToken();
                BLdocu.resetConnection();
                JALRABEXUtility.ShowMessage(ex.Message, "ItemInsert()");
                return false;
            }
        }

        /// <summary>
        /// Updates the loaded order under the database token. On failure the message is shown. If
        /// the message carries the marker [cx001], the form is reloaded from the database before
        /// false is returned.
        /// </summary>
        protected override bool ItemUpdate()
        {
            // Select from Database to update
            try
            {
                EO BLTemp = new EO(CurrentAccess.cnPublic);
                BLTemp.LoadByPK(BLdocu.iEO_id);

                // Provide same time id
                JALRABEXDataBaseToken.getDataBaseToken();
                BLdocu.tranUpdate();
                JALRABEXDataBaseToken.releaseDataBaseToken();
                LastId = BLdocu.iEO_id;

                return base.ItemUpdate();
            }
            catch (Exception ex)
            {
                JALRABEXDataBaseToken.releaseDataBaseToken();
                BLdocu.resetConnection();
                JALRABEXUtility.ShowMessage(ex.Message, "ItemUpdate()");
                if (ex.Message.Contains("[cx001]")) FormShow(FormShowTypeEnum.Normal); // [cx001] ensure record up-to-date
                return false;
            }
        }

        /// <summary>
        /// Loads the record and then tells the user the module cannot be printed. Nothing is sent
        /// to a printer.
        /// </summary>
        protected override void DocuPrint()
        {
            EO BLprint = new EO(CurrentAccess.cnPublic);
            BLprint.LoadByPK(CurrentId);
            
            JALRABEXMessageBox.Show("Unable to print document. Module is not printable.", "Print");
        }

        /// <summary>
        /// Creates an order from a received Peppol document. The dialog returns the raw content,
        /// which is parsed into a new EO business object, stamped with the current company and
        /// inserted. The list is then reloaded and an acknowledgement response with code AB is sent
        /// for the new id. Returns false when the dialog gives no content, or when parsing fails
        /// after the form has been cleared.
        /// </summary>
        protected override bool ImportPEPPOL(string sSupplierPEPPOL)
        {
            frmPeppolInvoice dlg = new frmPeppolInvoice("OR");
            dlg.StartPosition = FormStartPosition.CenterScreen;
            dlg.ShowDialog();

            if (dlg.sContent == "" ) return false;
            FormClear();
            
            JALRABEX.BusinessLayer.EO bl = new JALRABEX.BusinessLayer.EO( CurrentAccess.cnPublic ) ;
            JALRABEXPeppol_Order BLu = new JALRABEXPeppol_Order();
            bool tf = BLu.LoadXML(bl, dlg.sContent);
            if (!tf) return false;

            bl.sCompanyCode = CurrentAccess.sCompanyCode;
            bl.Insert();
            
            // Refresh List Grid
            LoadTransationGridList();
            UpdateResponse("AB", bl.iEO_id);

            return true;
        }

        #endregion

        #region " Transaction Grid Detail Methods "

        #region " Transaction Grid Detail Events "

        /// <summary>
        /// Marks the document as changed only for user edits. Values written while FormDisplay is
        /// Yes do not count as changes.
        /// </summary>
        private void grdDetail_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (FormDisplay == FormDisplayEnum.Yes) return;
            FormValueChange = FormValueChangeEnum.Yes;
        }

        /// <summary>
        /// Recalculates the row whose cell was just edited. It runs only when CellValueChanged has
        /// flagged a change since the last recalculation, so leaving a cell without changing it
        /// does nothing. FormDisplay is raised during the work so the values the calculations write
        /// are not taken as new edits. Both flags are reset at the end.
        /// </summary>
        private void grdDetail_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // To prevent recalculation is Locking is in progress.
            if (FormDisplay == FormDisplayEnum.Yes || FormValueChange == FormValueChangeEnum.No) return;

            // When the edit is on the new-row placeholder, the cell is marked dirty so the grid
            // commits that row as a real row.
            if (grdDetail.Rows[e.RowIndex].IsNewRow) grdDetail.NotifyCurrentCellDirty(true);

            string sBPCode = cboBP.GetSelectedValueString() ?? "";
            string sCurrency = cboCurrency.GetSelectedValueString();
            decimal nExch = txtExchange.Text.ToDecimal();
            string sColumnName = grdDetail.Columns[e.ColumnIndex].Name;

            FormDisplay = FormDisplayEnum.Yes;
            switch (sColumnName)
            {
                #region " Item "

                // An item change runs the full chain in order: validation, row remark, unit price,
                // transaction-currency amounts, local amounts, account cell lock, then stock
                // quantity, cost and margin.
                case "DetailItem":
                    JALRABEXUtility.validateDetailRow(grdDetail.Rows[e.RowIndex], sColumnName);
                    setGridRowRemark(grdDetail.Rows[e.RowIndex]);
                    JALRABEXUtility.calculateDetailPrice(grdDetail.Rows[e.RowIndex], sCurrency);
                    JALRABEXUtility.calculateDetailA(grdDetail.Rows[e.RowIndex], sCurrency, nExch, dtpDate.Value); // Compulsary to fire earlier than calculateDetailL
                    JALRABEXUtility.calculateDetailL(grdDetail.Rows[e.RowIndex], sCurrency, dtpDate.Value);
                    JALRABEXUtility.setGrdChartCellReadOnly(grdDetail.Rows[e.RowIndex].Cells["DetailItem"], grdDetail.Rows[e.RowIndex].Cells["DetailAccount"], false);
                    JALRABEXUtility.checkStockQuantity(grdDetail.Rows[e.RowIndex]);
                    JALRABEXUtility.calculateStockCost(grdDetail.Rows[e.RowIndex]);
                    JALRABEXUtility.calculateStockMargin(grdDetail.Rows[e.RowIndex]);
                    grdDetail.Rows[e.RowIndex].Cells["DetailCost"].Tag = null; // Force refresh
                    grdDetail.Rows[e.RowIndex].Cells["DetailUOMCode"].Value = null; // Cost 1 UOM only
                    break;

                #endregion
                #region " Quantity "

                // A quantity edit formats the cell, then repeats the pricing chain and the stock
                // checks. It leaves the row remark and the account lock alone.
                case "DetailQty":
                    JALRABEXUtility.formatDetailQtyCell(grdDetail.Rows[e.RowIndex]);
                    JALRABEXUtility.calculateDetailPrice(grdDetail.Rows[e.RowIndex], sCurrency);
                    JALRABEXUtility.calculateDetailA(grdDetail.Rows[e.RowIndex], sCurrency, nExch, dtpDate.Value); // Compulsary to fire earlier than calculateDetailL
                    JALRABEXUtility.calculateDetailL(grdDetail.Rows[e.RowIndex], sCurrency, dtpDate.Value);
                    JALRABEXUtility.checkStockQuantity(grdDetail.Rows[e.RowIndex]);
                    JALRABEXUtility.calculateStockCost(grdDetail.Rows[e.RowIndex]);
                    JALRABEXUtility.calculateStockMargin(grdDetail.Rows[e.RowIndex]);
                    grdDetail.Rows[e.RowIndex].Cells["DetailCost"].Tag = null; // Force refresh
                    break;

                #endregion
                #region " Price "

                case "DetailPrice":
                    JALRABEXUtility.formatDetailCell(grdDetail.Rows[e.RowIndex].Cells[sColumnName]);
                    JALRABEXUtility.calculateDetailPrice(grdDetail.Rows[e.RowIndex], sCurrency);
                    JALRABEXUtility.calculateDetailA(grdDetail.Rows[e.RowIndex], sCurrency, nExch, dtpDate.Value); // Compulsary to fire earlier than calculateDetailL
                    JALRABEXUtility.calculateDetailL(grdDetail.Rows[e.RowIndex], sCurrency, dtpDate.Value);
                    JALRABEXUtility.calculateStockMargin(grdDetail.Rows[e.RowIndex]);
                    break;

                // Editing the pre-discount price, or either discount below, starts from
                // calculateDetailA. calculateDetailPrice is left out here, unlike the unit-price
                // case above.
                case "DetailTPrice":
                    JALRABEXUtility.formatDetailCell(grdDetail.Rows[e.RowIndex].Cells[sColumnName], sCurrency);
                    JALRABEXUtility.calculateDetailA(grdDetail.Rows[e.RowIndex], sCurrency, nExch, dtpDate.Value); // Compulsary to fire earlier than calculateDetailL
                    JALRABEXUtility.calculateDetailL(grdDetail.Rows[e.RowIndex], sCurrency, dtpDate.Value);
                    JALRABEXUtility.calculateStockMargin(grdDetail.Rows[e.RowIndex]);
                    break;

                case "DetailDiscPct":
                    // The discount percent is formatted to two decimals; for example, 5 becomes
                    // 5.00.
                    JALRABEXUtility.formatDetailCell(grdDetail.Rows[e.RowIndex].Cells[sColumnName], 2, "#,##0.00");
                    JALRABEXUtility.calculateDetailA(grdDetail.Rows[e.RowIndex], sCurrency, nExch, dtpDate.Value); // Compulsary to fire earlier than calculateDetailL
                    JALRABEXUtility.calculateDetailL(grdDetail.Rows[e.RowIndex], sCurrency, dtpDate.Value);
                    JALRABEXUtility.calculateStockMargin(grdDetail.Rows[e.RowIndex]);
                    break;

                case "DetailDiscAmt":
                    JALRABEXUtility.formatDetailCell(grdDetail.Rows[e.RowIndex].Cells[sColumnName], sCurrency);
                    JALRABEXUtility.calculateDetailA(grdDetail.Rows[e.RowIndex], sCurrency, nExch, dtpDate.Value); // Compulsary to fire earlier than calculateDetailL
                    JALRABEXUtility.calculateDetailL(grdDetail.Rows[e.RowIndex], sCurrency, dtpDate.Value);
                    JALRABEXUtility.calculateStockMargin(grdDetail.Rows[e.RowIndex]);
                    break;

                #endregion
                #region " Tax "

                case "DetailTax":
                    JALRABEXUtility.validateDetailRow(grdDetail.Rows[e.RowIndex], sColumnName);
                    JALRABEXUtility.calculateDetailA(grdDetail.Rows[e.RowIndex], sCurrency, nExch, dtpDate.Value); // Only Tax will not fire A and followed by L
                    JALRABEXUtility.calculateDetailL(grdDetail.Rows[e.RowIndex], sCurrency, dtpDate.Value);
                    break;

                case "DetailTGst":
                    JALRABEXUtility.formatDetailCell(grdDetail.Rows[e.RowIndex].Cells[sColumnName], sCurrency);
                    JALRABEXUtility.calculateDetailA(grdDetail.Rows[e.RowIndex], sCurrency, nExch, dtpDate.Value); // Compulsary to fire earlier than calculateDetailL
                    JALRABEXUtility.calculateDetailL(grdDetail.Rows[e.RowIndex], sCurrency, dtpDate.Value);
                    break;

                // Edits to DetailLAmt or DetailLGst are formatted in the GST currency. They are
                // then handed to calculateDetailLManual and calculateDetailABack instead of the
                // A-then-L chain used above.
                case "DetailLAmt":
                case "DetailLGst":
                    JALRABEXUtility.formatDetailCell(grdDetail.Rows[e.RowIndex].Cells[sColumnName], CurrentAccess.sCompanyGstCurrency);
                    JALRABEXUtility.calculateDetailLManual(grdDetail.Rows[e.RowIndex]);
                    JALRABEXUtility.calculateDetailABack(grdDetail.Rows[e.RowIndex]);
                    break;

                #endregion
                #region " Stock "

                // Warehouse and location changes run only the stock steps; the amounts are not
                // recomputed.
                case "DetailWarehouse":
                case "DetailLocation":
                    JALRABEXUtility.validateDetailRow(grdDetail.Rows[e.RowIndex], sColumnName);
                    JALRABEXUtility.checkStockQuantity(grdDetail.Rows[e.RowIndex]);
                    JALRABEXUtility.calculateStockMargin(grdDetail.Rows[e.RowIndex]);
                    grdDetail.Rows[e.RowIndex].Cells["DetailCost"].Tag = null; // Force refresh
                    break;

                case "DetailLot":
                    grdDetail.Rows[e.RowIndex].Cells["DetailLot"].Value = Convert.ToString(grdDetail.Rows[e.RowIndex].Cells["DetailLot"].Value).Trim(); // No space
                    grdDetail.Rows[e.RowIndex].Cells["DetailCost"].Tag = null; // Force refresh
                    break;

                #endregion
                #region " Others "

                case "DetailJob":
                    JALRABEXUtility.validateDetailRow(grdDetail.Rows[e.RowIndex], sColumnName);
                    break;

                #endregion
            }
            // Whatever column was edited, the row's tax and GST cell locks are reapplied and the
            // totals are rebuilt.
            JALRABEXUtility.setGrdTaxCellReadOnly(grdDetail.Rows[e.RowIndex].Cells["DetailTax"], grdDetail.Rows[e.RowIndex].Cells["DetailTGst"]);

            CalculateTotal();
            FormValueChange = FormValueChangeEnum.No;
            FormDisplay = FormDisplayEnum.No;
        }

        /// <summary>
        /// Read-only cells are skipped. Entering a location cell reloads the location column list
        /// for the row's warehouse, using an empty code when no warehouse is chosen.
        /// </summary>
        private void grdDetail_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (grdDetail.Rows[e.RowIndex].Cells[e.ColumnIndex].ReadOnly) return;
            DataGridViewColumn dvc = grdDetail.Columns[e.ColumnIndex];
            switch (dvc.Name)
            {
                case "DetailLocation":
                    JALRABEXLoadCombo.loadCboWarehouseLocation(this, (ccComboBoxColumn)grdDetail.Columns["DetailLocation"], ((ccComboBoxCell)grdDetail.Rows[e.RowIndex].Cells["DetailWarehouse"]).GetSelectedValueString() ?? "");
                    break;
                case "DetailDescription":
                    // For Item to manually enter description
                    // If has double-click event, single-click might trigger as well.(Double-click will not trigger with 2 single-click event)
                    frmTextEditor frmDes = new frmTextEditor(Convert.ToString(grdDetail.Rows[e.RowIndex].Cells[e.ColumnIndex].Value));
                    frmDes.Size = new Size(dvc.Width, 200);
                    break;
            }
        }

        private void grdDetail_CellLeave(object sender, DataGridViewCellEventArgs e)
        {
        }

        /// <summary>
        /// Defaults a newly added row unless the grid is being filled by code. getRowsToCopy gives
        /// the new row's index and a source row index; a negative source index means there is no
        /// earlier row to copy from.
        /// </summary>
        private void grdDetail_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            if (FormDisplay == FormDisplayEnum.Yes) return;

            int iAddNewRowIndex, iFirstRowIndex;
            JALRABEXUtility.getRowsToCopy(grdDetail, e.RowIndex, out iAddNewRowIndex, out iFirstRowIndex);

            // Copy Job and Location
            if (!(iFirstRowIndex < 0))
                JALRABEXUtility.CopyGrdCell(grdDetail.Rows[iAddNewRowIndex], grdDetail.Rows[iFirstRowIndex], new string[] { "DetailJob", "DetailWarehouse", "DetailLocation" });

            // GST-Register Company
            if (CurrentAccess.isCompanyGstRegistered)
            {
                /// Default Tax
                /// 1) Sys M
                /// 2) Copy
                /// 3) BP
                /// --------------------------------
                // Sys M
                string sTaxCode = CurrentAccess.drSystemDefault["DefaultTax"].ToString();

                // Default tax is chosen by first match: the system default tax; if that is empty,
                // the partner's customer tax for the first row, or the source row's tax for later
                // rows. For example, with no system default and one row already present, the new
                // row takes that row's tax code.
                if (sTaxCode == "")
                {
                    // First Row
                    if (iFirstRowIndex < 0)
                        sTaxCode = JALRABEXUtility.getBPTax(cboBP.GetSelectedValueString(), "C");
                    // Other Rows
                    else
                        sTaxCode = ((ccComboBoxCell)grdDetail.Rows[iFirstRowIndex].Cells["DetailTax"]).GetSelectedValueString();
                }
                ((ccComboBoxCell)grdDetail.Rows[iAddNewRowIndex].Cells["DetailTax"]).SetSelectedValue(sTaxCode);
            }
            // The tax and account lock states are set for every new row, whether or not the
            // company is GST-registered.
            JALRABEXUtility.setGrdTaxCellReadOnly(grdDetail.Rows[iAddNewRowIndex].Cells["DetailTax"], grdDetail.Rows[iAddNewRowIndex].Cells["DetailTGst"]);

            JALRABEXUtility.setGrdChartCellReadOnly(grdDetail.Rows[iAddNewRowIndex].Cells["DetailItem"], grdDetail.Rows[iAddNewRowIndex].Cells["DetailAccount"], false);

            // Copy Remark
            if (!(iFirstRowIndex < 0))
                JALRABEXUtility.CopyGrdCell(grdDetail.Rows[iAddNewRowIndex], grdDetail.Rows[iFirstRowIndex], new string[] { "DetailRemark" });
        }

        /// <summary>
        /// Totals are rebuilt on every removal, whatever the FormDisplay state.
        /// </summary>
        private void grdDetail_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
        {
            CalculateTotal();
        }
        #endregion

        #region " IFGridControl Members "

        /// <summary>
        /// Insert and delete requests from the side grid control are forwarded to grdDetail.
        /// </summary>
        public void GridInsertLine()
        {
            grdDetail.InsertLine();
        }

        public void GridDeleteLine()
        {
            grdDetail.DeleteLine();
        }
        #endregion

        #endregion

        #region " Transaction Grid Others Methods "

        #region " IFupdateDetail Members "

        public void updateGrid()
        {
        }

        /// <summary>
        /// Replaces or adjusts the current row's item through the item dialog. Rows imported from a
        /// DO are refused with a message.
        /// </summary>
        public void updateGridItem()
        {
            if (grdDetail.CurrentCell == null) return;
            // Check for Current Row Position, exception thrown when no empty row available
            DataGridViewRow dr = grdDetail.CurrentCell.OwningRow;

            if (Convert.ToString(dr.Cells["DetailRefDocu"].Value) == "DO")
            {
                JALRABEXMessageBox.Show("Access Denied. No modification is allow for imported documents", DisplayString);
                return;
            }

            string sItemCode = ((ccComboBoxCell)dr.Cells["DetailItem"]).GetSelectedValueString();
            
            // if current item is non-inventory/service then will show all item
            if (!JALRABEXUtility.isItemInventory(sItemCode)) sItemCode = ""; 

            bool DoTransactionFilter = true;
            // Rows imported from a QO open the dialog with its transaction filter turned off.
            if (Convert.ToString(dr.Cells["DetailRefDocu"].Value) == "QO") DoTransactionFilter = false;
            
            frmItemDialog dlg = new frmItemDialog(sItemCode, DoTransactionFilter);
            if (dlg.ShowDialog() == DialogResult.Cancel) return;
            if (dlg.sItem == "") return; // Nothing is selected    

            string sNextItemCode = dlg.sItem;
            string sNextItemLot = dlg.sLot;
            string sNextWarehouse = dlg.sWarehouse;
            string sNextLocation = dlg.sLocation;

            // Picking the same item only updates lot, warehouse and location; price and quantity
            // stay as they were. A different item goes through validation, remark and the pricing
            // chain, as an item edit in CellEndEdit does, but without the stock steps.
            if (sItemCode == sNextItemCode)
            {
                // Allow update on Lot, Warehouse and Location
                dr.Cells["DetailLot"].Value = sNextItemLot;
                ((ccComboBoxCell)dr.Cells["DetailWarehouse"]).SetSelectedValue(sNextWarehouse);
                ((ccComboBoxCell)dr.Cells["DetailLocation"]).SetSelectedValue(sNextLocation, JALRABEXLoadCombo.getCboWHLocText(sNextWarehouse, sNextLocation));
            }
            else
            {
                ((ccComboBoxCell)dr.Cells["DetailItem"]).SetSelectedValue(sNextItemCode);
                dr.Cells["DetailLot"].Value = sNextItemLot;
                ((ccComboBoxCell)dr.Cells["DetailWarehouse"]).SetSelectedValue(sNextWarehouse);
                ((ccComboBoxCell)dr.Cells["DetailLocation"]).SetSelectedValue(sNextLocation, JALRABEXLoadCombo.getCboWHLocText(sNextWarehouse, sNextLocation));
                string sBPCode = cboBP.GetSelectedValueString() ?? "";
                string sCurrency = cboCurrency.GetSelectedValueString();
                decimal nExch = txtExchange.Text.ToDecimal();

                JALRABEXUtility.validateDetailRow(dr, "DetailItem");
                setGridRowRemark(dr);
                JALRABEXUtility.calculateDetailPrice(dr, sCurrency);
                JALRABEXUtility.calculateDetailA(dr, sCurrency, nExch, dtpDate.Value); // Compulsary to fire earlier than calculateDetailL
                JALRABEXUtility.calculateDetailL(dr, sCurrency, dtpDate.Value); 
                
            }
        }

        /// <summary>
        /// Sets the current row's unit price from the price dialog. It needs a current row, a
        /// selected partner and currency, and a non-empty item code; remark items are skipped.
        /// </summary>
        public void updateGridPrice()
        {
            // There is row?
            if (grdDetail.CurrentCell == null) return; // No current row yet
            
            // Need BP to set Cboitem or run follow select
            if (cboBP.SelectedIndex == -1 || cboCurrency.SelectedIndex == -1) return; // No BP selected, fucntion cannot be run
            
            // Check for Current Row Position
            DataGridViewRow dr = grdDetail.CurrentCell.OwningRow;

            string sItemCode = ((ccComboBoxCell)dr.Cells["DetailItem"]).GetSelectedValueString();
            if (sItemCode == "") return; // No Item Code
            if (JALRABEXUtility.isItemRemark(sItemCode)) return; // Item is No-Value Remark

            string sBPCode = cboBP.GetSelectedValueString();
            string sCurrency = cboCurrency.GetSelectedValueString();
            decimal nExch = txtExchange.Text.ToDecimal();
            frmPriceDialog dlg = new frmPriceDialog(sItemCode, sBPCode, "EO", sCurrency);
            
            // Canceled
            if (dlg.ShowDialog() == DialogResult.Cancel) return;
            if (dlg.sCurrency == "") return; // Nothing is selected    

            // If the dialog's price is in another currency, it is converted into the document
            // currency at the document date, using the dialog's rate and the form's rate.
            decimal nPrice = dlg.nPrice;

            // Caution: Need auto Exchange Rate
            if (sCurrency != dlg.sCurrency)
                nPrice = JALRABEX.Utility.JALRABEXUtility.convertAmountFromCurrencyToCurrency(dtpDate.Value, dlg.sCurrency, dlg.nExch, sCurrency, nExch, nPrice);

            // The price is stored with two to six decimals, so 12.3456 stays 12.3456 and 12
            // becomes 12.00. formatDetailCell then reformats it.
            dr.Cells["DetailPrice"].Value = nPrice.ToString("#,##0.00####");
            JALRABEXUtility.formatDetailCell(dr.Cells["DetailPrice"]);

            JALRABEXUtility.calculateDetailPrice(dr, sCurrency);
            JALRABEXUtility.calculateDetailA(dr, sCurrency, nExch, dtpDate.Value); // Compulsary to fire earlier than calculateDetailL
            JALRABEXUtility.calculateDetailL(dr, sCurrency, dtpDate.Value); 
            CalculateTotal();
        }

        public void moveUpGridRow()
        {
            grdDetail.moveRowUp();
        }
        
        public void moveDownGridRow()
        {
            grdDetail.moveRowDown();
        }
        #endregion

        #region " Transaction Grid Others Methods (public) "

        /// <summary>
        /// Reruns the pricing chain for one given row with the current currency, rate and date,
        /// then rebuilds the totals.
        /// </summary>
        public void RecalculateDetailRow(DataGridViewRow dr)
        {
            string sCurrency = cboCurrency.GetSelectedValueString();
            decimal nExch = txtExchange.Text.ToDecimal();

            JALRABEXUtility.calculateDetailPrice(dr, sCurrency);
            JALRABEXUtility.calculateDetailA(dr, sCurrency, nExch, dtpDate.Value);
            JALRABEXUtility.calculateDetailL(dr, sCurrency, dtpDate.Value);

            CalculateTotal();
        }
        #endregion

        #region " Transaction Grid Others Methods (private) "

        /// <summary>
        /// Rebuilds the totals grid from scratch. cTAmount is relabelled to the document currency.
        /// cAAmount shows only when the document currency differs from the company currency.
        /// cLAmount shows only for a GST-registered company whose document and company currencies
        /// both differ from the GST currency.
        /// </summary>
        private void CalculateTotal()
        {
            grdTotal.Rows.Clear();
            grdTotal.Columns["cTAmount"].HeaderText = JALRABEXCombobox.GetSelectedValueString(cboCurrency);
            grdTotal.Columns["cTAmount"].DefaultCellStyle.Format = JALRABEXUtility.getDecimalFormat(JALRABEXCombobox.GetSelectedValueString(cboCurrency));

            string sTranCurr = JALRABEXCombobox.GetSelectedValueString(cboCurrency);
            string sTranFormat = JALRABEXUtility.getDecimalFormat(sTranCurr);
            string sCompCurr = CurrentAccess.sCompanyCurrency;
            string sLocalCurr = CurrentAccess.sCompanyGstCurrency;

            // Handle Column Visible
            grdTotal.Columns["cAAmount"].Visible = (sTranCurr != sCompCurr);
            if (CurrentAccess.isCompanyGstRegistered)
            {
                if (sTranCurr != sLocalCurr && sCompCurr != sLocalCurr)
                    grdTotal.Columns["cLAmount"].Visible = true;
                else
                    grdTotal.Columns["cLAmount"].Visible = false; // Just in-case Admin
            }
            else
            {
                grdTotal.Columns["cLAmount"].Visible = false;
            }

            // The title column widens as money columns hide, so the total width stays 460: 70 with
            // both extra columns, 200 with one, 330 with none. For a document in the company
            // currency at a non-GST company, both columns are hidden and the title gets 330.
            if (grdTotal.Columns["cAAmount"].Visible && grdTotal.Columns["cLAmount"].Visible)
                grdTotal.Columns["cTitle"].Width = 70;
            else if (!grdTotal.Columns["cAAmount"].Visible && grdTotal.Columns["cLAmount"].Visible)
                grdTotal.Columns["cTitle"].Width = 200;
            else if (grdTotal.Columns["cAAmount"].Visible && !grdTotal.Columns["cLAmount"].Visible)
                grdTotal.Columns["cTitle"].Width = 200;
            else if (!grdTotal.Columns["cAAmount"].Visible && !grdTotal.Columns["cLAmount"].Visible)
                grdTotal.Columns["cTitle"].Width = 330;

            // caculateDetailTotal returns nine figures, read here in three groups. Indexes 0 to 2
            // are amount, GST and total in the document currency; 3 to 5 are the same in the
            // company currency; 6 to 8 are in the GST currency.
            decimal[] nTotal = JALRABEXUtility.caculateDetailTotal(grdDetail, false, false);

            int iRowIndex;
            // Only GST-registered companies get separate Amount and GST rows; every company gets
            // the Total row.
            if (CurrentAccess.isCompanyGstRegistered)
            {
                iRowIndex = grdTotal.Rows.Add();
                grdTotal["cTitle", iRowIndex].Value = "Amount :";
                grdTotal["cTAmount", iRowIndex].Value = nTotal[0];
                grdTotal["cAAmount", iRowIndex].Value = nTotal[3];
                grdTotal["cLAmount", iRowIndex].Value = nTotal[6];

                iRowIndex = grdTotal.Rows.Add();
                grdTotal["cTitle", iRowIndex].Value = "GST :";
                grdTotal["cTAmount", iRowIndex].Value = nTotal[1];
                grdTotal["cAAmount", iRowIndex].Value = nTotal[4];
                grdTotal["cLAmount", iRowIndex].Value = nTotal[7];
            }

            iRowIndex = grdTotal.Rows.Add();
            grdTotal["cTitle", iRowIndex].Value = "Total :";
            grdTotal["cTAmount", iRowIndex].Value = nTotal[2];
            grdTotal["cAAmount", iRowIndex].Value = nTotal[5];
            grdTotal["cLAmount", iRowIndex].Value = nTotal[8];
        }
        #endregion

        #endregion

        #region " Transaction Custom Methods "

        /// <summary>
        /// With more than one row, asks before recalculating; otherwise it returns at once. On yes
        /// it reruns calculateDetailPrice on each row except the new-row placeholder. It does not
        /// run the A and L steps or refresh the totals.
        /// </summary>
        private void chkInclusive_Click(object sender, EventArgs e)
        {
            if (grdDetail.RowCount > 1)
            {
                if (!JALRABEXMessageBox.MsgboxYesNo("System Re-calculate GST?", "RE-CALCULATE"))
                {
                    return;
                }
            }
            else return;
            string sCurrency = cboCurrency.GetSelectedValueString();
            foreach (DataGridViewRow dr in grdDetail.Rows)
            {
                if (dr.IsNewRow) { }
                else JALRABEXUtility.calculateDetailPrice(dr, sCurrency);
            }
        }

        /// <summary>
        /// The address list is refreshed on every selection change, including changes made while
        /// filling the form. The partner defaults after the FormDisplay check apply only to user
        /// changes.
        /// </summary>
        private void cboBP_SelectedIndexChanged(object sender, EventArgs e)
        {
            string sValue = "";

            if (cboBP.SelectedIndex == -1)
                JALRABEXLoadCombo.loadCboBPLocation(cboAddress, "");
            else
            {
                sValue = cboBP.GetSelectedValueString();
                JALRABEXLoadCombo.loadCboBPLocation(cboAddress, sValue);
                ucDocuProperties.refreshAddress(sValue);
            }

            if (FormDisplay == FormDisplayEnum.Yes) return;

            // Will execute Indexed First and then Text-Change. Cannot use txt -> set index
            if (!(cboBP.SelectedIndex == -1))
            {
                // The partner's default location is selected in cboAddress and copied into the
                // properties control's sAddr.
                JALRABEXUtility.getBPDefaultLocation(cboAddress, sValue, true);
                ucDocuProperties.sAddr = cboAddress.GetSelectedValueString();
            }

            // The term defaults from the partner; with nothing selected, the lookup gets an empty
            // code. Setting the term fires cboTerm_SelectedIndexChanged, which fills in the term
            // name and the due date.
            cboTerm.SetSelectedValue(JALRABEXUtility.getBPTerms(sValue, "C"));
            
            // to show BPinfo based on new cboBp value
            if (chkBPInfo.Checked) showBPInfo(cboBP.GetSelectedValueString(), "EO", BLdocu.sEONum); else closeBPInfo();

        }

        private void cboMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (FormDisplay == FormDisplayEnum.Yes)
            {
            }
        }

        /// <summary>
        /// Fills in the term name and recomputes the due date from the document date. It is skipped
        /// while the form is being filled.
        /// </summary>
        private void cboTerm_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (FormDisplay == FormDisplayEnum.Yes) return;

            string sValue = cboTerm.GetSelectedValueString();

            // Fill in for the name
            txtTerms.Text = JALRABEXUtility.getPayTermName(sValue);

            // Due Date
            dtpDue.Value = JALRABEXUtility.getDueDate(dtpDate.Value, sValue);
        }

        /// <summary>
        /// The exchange box is locked for the company currency even during fills. A user change of
        /// currency also loads that currency's rate for the document date and recalculates every
        /// line.
        /// </summary>
        private void cboCurrency_SelectedIndexChanged(object sender, EventArgs e)
        {
            string sValue = cboCurrency.GetSelectedValueString();
            if (sValue == JALRABEX.Utility.CurrentAccess.sCompanyCurrency) txtExchange.Enabled = false; else txtExchange.Enabled = true;
            if (FormDisplay == FormDisplayEnum.Yes || cboCurrency.SelectedIndex == -1) return;

            txtExchange.Text = JALRABEXUtility.getExchangeRate(sValue, dtpDate.Value).ToString("#,##0.######");
            recalcualteDetail();
        }

        /// <summary>
        /// Replaces the remark text with the value selected in cboTerms; any existing remark text
        /// is lost.
        /// </summary>
        private void cboTerms_SelectedIndexChanged(object sender, EventArgs e)
        {
            txtRemark.Text = cboTerms.GetSelectedValueString();
        }

        /// <summary>
        /// The rate text on entry is kept in Tag so Leave can compare the values as numbers. Both
        /// sides are parsed to decimal, so 1.50 and 1.5 count as equal and trigger no
        /// recalculation.
        /// </summary>
        private void txtExchange_Enter(object sender, EventArgs e)
        {
            txtExchange.Tag = txtExchange.Text;
        }

        private void txtExchange_Leave(object sender, EventArgs e)
        {
            decimal nOriExch = txtExchange.Tag.ToString().ToDecimal();
            decimal nCurExch = txtExchange.Text.ToString().ToDecimal();

            if (nOriExch == nCurExch) return; // No Changes
            
            recalcualteDetail();
        }

        /// <summary>
        /// Reruns A then L for each row with the current rate, stopping before the final row, and
        /// then rebuilds the totals. Unit prices are not recomputed.
        /// </summary>
        private void recalcualteDetail()
        {
            string sCurrency = cboCurrency.GetSelectedValueString();
            // Do Recalculate
            foreach (DataGridViewRow dr in grdDetail.Rows)
            {
                if (dr.Index >= grdDetail.RowCount - 1) break;
                
                JALRABEXUtility.calculateDetailA(dr, sCurrency, txtExchange.Text.ToDecimal(), dtpDate.Value); // Compulsary to fire earlier than calculateDetailL
                JALRABEXUtility.calculateDetailL(dr, sCurrency, dtpDate.Value);
            }
            CalculateTotal();
        }
        #endregion

        #region " Transaction TriState Methods "

        /// <summary>
        /// Lists source documents for the import dialog, filtered by the current partner, the
        /// currency and optional search text. DO1/DO2 and QO1/QO2 compare each document's total
        /// quantity with the quantity already on other EO lines. QO lists non-contract quotations
        /// without that comparison, and PI lists non-void PI records.
        /// </summary>
        public JALRABEXListItem[] lstType1_Click(string sType, string sSearch)
        {
            List<JALRABEXListItem> li = new List<JALRABEXListItem>();

            string sBPCode = (cboBP.GetSelectedValueString() ?? "").Replace("'", "''");
            string sCurrency = (cboCurrency.GetSelectedValueString() ?? "").Replace("'", "''");
            string sEONum = (BLdocu.sEONum ?? "").Replace("'", "''");
            // bInclusive is false, so only non-inclusive source documents match; Convert.ToByte
            // writes it into the SQL as 0.
            bool bInclusive = false;
            string sql = "";

            // DO Status
            // Import DO
            if (sType == "DO1" || sType == "DO2")
            {
                // DO
                sql = "SELECT iDO_id AS ID, sDONum AS Document";
                sql += Environment.NewLine + "FROM (";
                sql += Environment.NewLine + "  SELECT iDO_id, p.sDONum, p.sCompanyCode, SUM(nDODtlQty) AS nDOQty";
                sql += Environment.NewLine + "  FROM jalrabexDO p LEFT OUTER JOIN jalrabexDODtl dtl ON p.sCompanyCode = dtl.sCompanyCode AND p.sDONum = dtl.sDONum";
                sql += Environment.NewLine + "  WHERE p.sCompanyCode = '" + CurrentAccess.sCompanyCode + "' AND sBPCode = '" + sBPCode + "' AND sCurrencyCode = '" + sCurrency + "'";
                sql += Environment.NewLine + "  AND isDOVoid = 0 AND ISNULL(isPrintLH, 0) = 0 AND isDOInclusive = " + Convert.ToByte(bInclusive);
                // Lines with zero quantity are dropped before the quantities are summed.
                sql += Environment.NewLine + "  AND nDODtlQty <> 0 ";
                if (sSearch != "")
                    sql += Environment.NewLine + "  AND p.sDONum " + JALRABEXConvert.ToSQLLikeString(sSearch);
                sql += Environment.NewLine + "  GROUP BY iDO_id, p.sDONum, p.sCompanyCode";
                sql += Environment.NewLine + ") a";

                // Excluding Delivery Order with DO Qty = 0
                sql += Environment.NewLine + "LEFT OUTER JOIN (";
                // Subquery b sums EO line quantities per source number across every EO except this
                // one. The current document's own lines therefore do not reduce what it may
                // import.
                sql += Environment.NewLine + "  SELECT sCompanyCode, sEODtlRefNum, SUM(nEODtlQty) AS nEOQty";
                sql += Environment.NewLine + "  FROM jalrabexEODtl";
                sql += Environment.NewLine + "  WHERE sCompanyCode = '" + CurrentAccess.sCompanyCode + "' AND sEONum <> '" + sEONum + "'";
                sql += Environment.NewLine + "  GROUP BY sCompanyCode, sEODtlRefNum";
                sql += Environment.NewLine + ") b ON a.sCompanyCode = b.sCompanyCode AND a.sDONum = b.sEODtlRefNum";

                // DO1 keeps documents with quantity left, and DO2 keeps those fully used. For
                // example, a DO of 10 units with 4 already on other EOs leaves 6 and appears under
                // DO1.
                if (sType == "DO1")
                    sql += Environment.NewLine + "WHERE ISNULL(nDOQty, 0) - ISNULL(nEOQty, 0) <> 0";
                else if (sType == "DO2")
                    sql += Environment.NewLine + "WHERE ISNULL(nDOQty, 0) - ISNULL(nEOQty, 0) = 0";

                sql += Environment.NewLine + "ORDER BY sDONum DESC";
            }
            // Preview or Import QO
            else if (sType == "QO1" || sType == "QO2")
            {
                sql = "SELECT iQO_id AS ID, sQONum AS Document";
                sql += Environment.NewLine + "FROM (";
                sql += Environment.NewLine + "  SELECT iQO_id, p.sQONum, p.sCompanyCode, SUM(nQODtlQty) AS nQOQty";
                sql += Environment.NewLine + "  FROM jalrabexQO p";
                sql += Environment.NewLine + "  LEFT OUTER JOIN jalrabexQODtl dtl ON p.sCompanyCode = dtl.sCompanyCode AND p.sQONum = dtl.sQONum";
                sql += Environment.NewLine + "  WHERE p.sCompanyCode = '" + CurrentAccess.sCompanyCode + "' AND sBPCode = '" + sBPCode + "' AND sCurrencyCode = '" + sCurrency + "'";
                // Only contract quotations qualify, and they must be approved, not closed, not
                // void and have isQOInvoice set.
                sql += Environment.NewLine + "  AND isQOVoid = 0 AND isQOApproved = 1 AND isQOClose = 0 AND isQOInvoice = 1 AND isQOContract = 1";
                sql += Environment.NewLine + "  AND isQOInclusive = " + Convert.ToByte(bInclusive);
                if (sSearch != "")
                    sql += Environment.NewLine + "  AND p.sQONum " + JALRABEXConvert.ToSQLLikeString(sSearch);
                sql += Environment.NewLine + "  GROUP BY iQO_id, p.sQONum, p.sCompanyCode";
                sql += Environment.NewLine + ") a";

                // Excluding Delivery Order with DO Qty = 0
                sql += Environment.NewLine + "LEFT OUTER JOIN (";
                sql += Environment.NewLine + "  SELECT sCompanyCode, sEODtlRefNum, SUM(nEODtlQty) AS nEOQty";
                sql += Environment.NewLine + "  FROM jalrabexEODtl";
                sql += Environment.NewLine + "  WHERE sCompanyCode = '" + CurrentAccess.sCompanyCode + "' AND sEONum <> '" + sEONum + "'";
                sql += Environment.NewLine + "  GROUP BY sCompanyCode, sEODtlRefNum";
                sql += Environment.NewLine + ") b ON a.sCompanyCode = b.sCompanyCode AND a.sQONum = b.sEODtlRefNum";

                if (sType == "QO1")
                    sql += Environment.NewLine + "WHERE ISNULL(nQOQty, 0) - ISNULL(nEOQty, 0) <> 0";
                else if (sType == "QO2")
                    sql += Environment.NewLine + "WHERE ISNULL(nQOQty, 0) - ISNULL(nEOQty, 0) = 0";

                sql += Environment.NewLine + "ORDER BY sQONum DESC";
            }
            else if (sType == "QO")
            {
                // QO without a suffix lists non-contract quotations, with no outstanding-quantity
                // test.
                sql = "SELECT iQO_id AS ID, sQONum AS Document";
                sql += Environment.NewLine + "FROM jalrabexQO";
                sql += Environment.NewLine + "WHERE sCompanyCode = '" + CurrentAccess.sCompanyCode + "' AND sBPCode = '" + sBPCode + "' AND sCurrencyCode = '" + sCurrency + "'";
                sql += Environment.NewLine + "AND isQOVoid = 0 AND isQOApproved = 1 AND isQOClose = 0 AND isQOInvoice = 1 AND isQOContract = 0";
                sql += Environment.NewLine + "AND isQOInclusive = " + Convert.ToByte(bInclusive);
                if (sSearch != "") sql += Environment.NewLine + "AND sQONum " + JALRABEXConvert.ToSQLLikeString(sSearch);
                sql += Environment.NewLine + "ORDER BY sQONum DESC";
            }
            else if (sType == "PI")
            {
                sql = "SELECT iPI_id AS ID, sPINum AS Document";
                sql += Environment.NewLine + "FROM jalrabexPI";
                sql += Environment.NewLine + "WHERE sCompanyCode = '" + CurrentAccess.sCompanyCode + "' AND sBPCode = '" + sBPCode + "' AND sCurrencyCode = '" + sCurrency + "'";
                sql += Environment.NewLine + "AND isPIVoid = 0 AND isPIInclusive = " + Convert.ToByte(bInclusive);
                if (sSearch != "") sql += Environment.NewLine + "AND sPINum " + JALRABEXConvert.ToSQLLikeString(sSearch);
                sql += Environment.NewLine + "ORDER BY sPINum DESC";
            }

            this.Cursor = Cursors.WaitCursor;
            DataTable dt = JALRABEXUtility.getDataTable(sql, false);
            // Each result row becomes a list item made of its numeric id and its document number.
            foreach (DataRow dr in dt.Rows) li.Add(new JALRABEXListItem(JALRABEXConvert.ToInt32(dr["ID"]), dr["Document"].ToString()));
            this.Cursor = Cursors.Default;
            return li.ToArray();
        }

        public DataTable lstType2_Click(string sType, string sSearch)
        {
            return null;
        }

        /// <summary>
        /// Returns the lines of one source document, with columns named Import... that ImportDetail
        /// reads. Outstanding quantity, amount and discount are the source values minus the sums on
        /// other EO lines that have the same source type, number and line.
        /// </summary>
        public DataTable lstDocu_Click(string sType, int iId)
        {
            string sql = "";
            string sEONum = (BLdocu.sEONum ?? "").Replace("'", "''");
            if (sType == "DO" || sType == "DO1" || sType == "DO2")
            {
                sql = "SELECT sDODtlSN AS ImportSN,";
                // Remark lines get NULL reference columns, so they import as free rows with no
                // link back to the DO.
                sql += Environment.NewLine + "CASE WHEN isDOItemRemark = 0 THEN 'DO' ELSE NULL END AS ImportRefDocu,";
                sql += Environment.NewLine + "CASE WHEN isDOItemRemark = 0 THEN p.sDONum ELSE NULL END AS ImportNum,";
                sql += Environment.NewLine + "CASE WHEN isDOItemRemark = 0 THEN iDODtlLine ELSE NULL END AS ImportLine,";
                sql += Environment.NewLine + "sItemCode AS ImportItem, sDODtlDescription AS ImportDescription,";
                sql += Environment.NewLine + "nDODtlQty AS ImportQty, sDODtlUOM AS ImportUOM,";
                if (JALRABEXLicenseClient.LicenseData.hasMultiUOM) sql += Environment.NewLine + "sUOMCode AS ImportUOMCode,"; // Discontinue 20A
                sql += Environment.NewLine + "nDODtlPrice AS ImportPrice, nDODtlAmount AS ImportTPrice,";
                sql += Environment.NewLine + "nDODtlDiscPct AS ImportDiscPct, nDODtlDiscAmt AS ImportDiscAmt,";
                sql += Environment.NewLine + "sTaxCode AS ImportTax, sJobCode AS ImportJob,";
                sql += Environment.NewLine + "nDODtlQty - ISNULL(nQty, 0) AS ImportOutstandQty,";
                sql += Environment.NewLine + "nDODtlAmount - ISNULL(nPrice, 0) AS ImportOutstandTPrice,";
                sql += Environment.NewLine + "nDODtlDiscAmt - ISNULL(nDiscAmt, 0) AS ImportOutstandDiscAmt,";
                sql += Environment.NewLine + "sStockLot AS ImportLot, sWarehouseCode AS ImportWarehouse, sStockLocation AS ImportLocation,";
                sql += Environment.NewLine + "isDOItemRemark AS ImportIsRemark, sDODtlRemark AS ImportRemark";
                sql += Environment.NewLine + "FROM jalrabexDO p";
                sql += Environment.NewLine + "LEFT OUTER JOIN jalrabexDOdtl dtl1 ON p.sCompanyCode = dtl1.sCompanyCode AND p.sDONum = dtl1.sDONum";
                sql += Environment.NewLine + "LEFT OUTER JOIN (";
                sql += Environment.NewLine + "  SELECT sCompanyCode, sEODtlRefNum, iEODtlRefLine, SUM(nEODtlQty) AS nQty, SUM(nEODtlAmount) AS nPrice, SUM(nEODtlDiscAmt) AS nDiscAmt";
                sql += Environment.NewLine + "  FROM jalrabexEODtl WHERE sDocuType = 'DO' AND sEONum <> '" + sEONum + "'";
                sql += Environment.NewLine + "  GROUP BY sCompanyCode, sEODtlRefNum, iEODtlRefLine";
                sql += Environment.NewLine + ") dtl2";
                sql += Environment.NewLine + "ON dtl1.sCompanyCode = dtl2.sCompanyCode AND dtl1.sDONum = dtl2.sEODtlRefNum AND dtl1.iDODtlLine = dtl2.iEODtlRefLine";
                sql += Environment.NewLine + "WHERE iDO_id = " + iId.ToString();
                sql += Environment.NewLine + "ORDER BY iDODtl_id";
            }
            // Preview or Import QO
            else if (sType == "QO" || sType == "QO1" || sType == "QO2")
            {
                sql = "SELECT sQODtlSN AS ImportSN,";
                // Only contract quotation lines carry a reference. Non-contract lines import
                // without one, so ImportDetail does not check their outstanding quantity.
                sql += Environment.NewLine + "CASE WHEN isQOContract = 1 AND isQOItemRemark = 0 THEN 'QO' ELSE NULL END AS ImportRefDocu,";
                sql += Environment.NewLine + "CASE WHEN isQOContract = 1 AND isQOItemRemark = 0 THEN p.sQONum ELSE NULL END AS ImportNum,";
                sql += Environment.NewLine + "CASE WHEN isQOContract = 1 AND isQOItemRemark = 0 THEN iQODtlLine ELSE NULL END AS ImportLine,";
                sql += Environment.NewLine + "sItemCode AS ImportItem, sQODtlDescription AS ImportDescription,";
                sql += Environment.NewLine + "nQODtlQty AS ImportQty, sQODtlUOM AS ImportUOM,";
                if (JALRABEXLicenseClient.LicenseData.hasMultiUOM) sql += Environment.NewLine + "sUOMCode AS ImportUOMCode,"; // Discontinue 20A
                sql += Environment.NewLine + "nQODtlPrice AS ImportPrice, nQODtlAmount AS ImportTPrice,";
                sql += Environment.NewLine + "nQODtlDiscPct AS ImportDiscPct, nQODtlDiscAmt AS ImportDiscAmt,";
                sql += Environment.NewLine + "sTaxCode AS ImportTax, sJobCode AS ImportJob,";
                sql += Environment.NewLine + "nQODtlQty - ISNULL(nQty, 0) AS ImportOutstandQty,";
                sql += Environment.NewLine + "nQODtlAmount - ISNULL(nPrice, 0) AS ImportOutstandTPrice,";
                sql += Environment.NewLine + "nQODtlDiscAmt - ISNULL(nDiscAmt, 0) AS ImportOutstandDiscAmt,";
                sql += Environment.NewLine + "NULL AS ImportLot, NULL AS ImportWarehouse, NULL AS ImportLocation,";
                sql += Environment.NewLine + "isQOItemRemark AS ImportIsRemark, sQODtlRemark AS ImportRemark";
                sql += Environment.NewLine + "FROM jalrabexQO p";
                sql += Environment.NewLine + "LEFT OUTER JOIN jalrabexQOdtl dtl1 ON p.sCompanyCode = dtl1.sCompanyCode AND p.sQONum = dtl1.sQONum";
                sql += Environment.NewLine + "LEFT OUTER JOIN (";
                sql += Environment.NewLine + "  SELECT sCompanyCode, sEODtlRefNum, iEODtlRefLine, SUM(nEODtlQty) AS nQty, SUM(nEODtlAmount) AS nPrice, SUM(nEODtlDiscAmt) AS nDiscAmt";
                sql += Environment.NewLine + "  FROM jalrabexEODtl WHERE sDocuType = 'QO' AND sEONum <> '" + sEONum + "'";
                sql += Environment.NewLine + "  GROUP BY sCompanyCode, sEODtlRefNum, iEODtlRefLine";
                sql += Environment.NewLine + ") dtl2";
                sql += Environment.NewLine + "ON dtl1.sCompanyCode = dtl2.sCompanyCode AND dtl1.sQONum = dtl2.sEODtlRefNum AND dtl1.iQODtlLine = dtl2.iEODtlRefLine";
                sql += Environment.NewLine + "WHERE iQO_id = " + iId.ToString();
                sql += Environment.NewLine + "ORDER BY iQODtl_id";
            }
            else if (sType == "PI")
            {
                // PI lines never carry a reference, and their outstanding figures are the full
                // line values.
                sql = "SELECT sPIDtlSN AS ImportSN, NULL AS ImportRefDocu, NULL AS ImportNum, NULL AS ImportLine,";
                sql += Environment.NewLine + "sItemCode AS ImportItem, sPIDtlDescription AS ImportDescription,";
                sql += Environment.NewLine + "nPIDtlQty AS ImportQty, sPIDtlUOM AS ImportUOM,";
                if (JALRABEXLicenseClient.LicenseData.hasMultiUOM) sql += Environment.NewLine + "sUOMCode AS ImportUOMCode,"; // Discontinue 20A
                sql += Environment.NewLine + "nPIDtlPrice AS ImportPrice, nPIDtlAmount AS ImportTPrice,";
                sql += Environment.NewLine + "nPIDtlDiscPct AS ImportDiscPct, nPIDtlDiscAmt AS ImportDiscAmt,";
                sql += Environment.NewLine + "sTaxCode AS ImportTax, sJobCode AS ImportJob,";
                sql += Environment.NewLine + "nPIDtlQty AS ImportOutstandQty,";
                sql += Environment.NewLine + "nPIDtlAmount AS ImportOutstandTPrice,";
                sql += Environment.NewLine + "nPIDtlDiscAmt AS ImportOutstandDiscAmt,";
                sql += Environment.NewLine + "NULL AS ImportLot, NULL AS ImportWarehouse, NULL AS ImportLocation,";
                sql += Environment.NewLine + "isPIItemRemark AS ImportIsRemark, sPIDtlRemark AS ImportRemark";
                sql += Environment.NewLine + "FROM jalrabexPI p";
                sql += Environment.NewLine + "LEFT OUTER JOIN jalrabexPIDtl dtl1 ON p.sCompanyCode = dtl1.sCompanyCode AND p.sPINum = dtl1.sPINum";
                sql += Environment.NewLine + "WHERE iPI_id = " + iId.ToString();
                sql += Environment.NewLine + "ORDER BY iPIDtl_id";
            }

            this.Cursor = Cursors.WaitCursor;
            DataTable dt = JALRABEXUtility.getDataTable(sql, false);
            this.Cursor = Cursors.Default;
            return dt;
        }

        /// <summary>
        /// An id of 0 means nothing is chosen. Otherwise the header is imported with bImport true,
        /// which skips the isImportHeader check.
        /// </summary>
        public void ImportHeader_Click(string sType, int iId)
        {
            if (iId == 0) return; // No selected value
            ImportHeader(sType, iId, true);
        }

        public void ImportHeader_Click2(string sType, string sNum)
        {
        }

        /// <summary>
        /// Copies header fields from a source document using the ImportDtl mapping rows for the
        /// derived type code; for example, DO1 gives DO_EO. Each mapping row names a source column
        /// and a target control.
        /// </summary>
        private void ImportHeader(string sType, int iId, bool bImport)
        {
            // Check for import account
            string sDocuType = "_EO";
            if (sType == "DO1" || sType == "DO2") sDocuType = "DO" + sDocuType;
            else if (sType == "QO" || sType == "QO1" || sType == "QO2") sDocuType = "QO" + sDocuType;
            else if (sType == "PI") sDocuType = "PI" + sDocuType;
            // When called from a detail import, isImportHeader decides whether the header is
            // copied at all. A false result leaves the header untouched.
            if (!bImport)
            {
                if (!JALRABEXUtility.isImportHeader(sDocuType, grdDetail))
                    return;
            }

            DataSet ds;
            if (sType == "DO1" || sType == "DO2")
            {
                DO BL = new DO(CurrentAccess.cnPublic);
                BL.LoadByPK(iId);
                ds = BL.DataSet;
            }
            else if (sType == "QO" || sType == "QO1" || sType == "QO2")
            {
                QO BL = new QO(CurrentAccess.cnPublic);
                BL.LoadByPK(iId);
                ds = BL.DataSet;
            }
            else if (sType == "PI")
            {
                PI BL = new PI(CurrentAccess.cnPublic);
                BL.LoadByPK(iId);
                ds = BL.DataSet;
            }
            else
                return;
            ImportDtl BLImport = new ImportDtl(CurrentAccess.cnPublic);
            BLImport.sCompanyCode = CurrentAccess.sCompanyCode;
            BLImport.sDocuType = sDocuType;
            BLImport.WhereFilter = ImportDtl.WhereFilters.FK_jalrabexImportDtl_jalrabexImport;
            BLImport.Open(false);
            // Each mapping is applied on its own. A failure, such as a missing column or control,
            // shows a message naming both ends, and the loop goes on with the next mapping.
            while (BLImport.Read())
            {
                try
                {
                    // Reference, comment and address targets belong to the properties control, and
                    // txtRemark sits on pgDetails. Every other target is looked up by control name
                    // on the pDocu panel.
                    if (BLImport.sImportFieldTo == "txtDocuRef1" || BLImport.sImportFieldTo == "txtDocuRef2" ||
                        BLImport.sImportFieldTo == "txtDocuRef3" || BLImport.sImportFieldTo == "txtDocuRef4" || BLImport.sImportFieldTo == "txtDocuRef5" || BLImport.sImportFieldTo == "txtComment" || BLImport.sImportFieldTo == "cboAddr") //DO header
                        ucDocuProperties.ImportHeaderInfo(BLImport.sImportFieldTo, ds.Tables[0].Rows[0][BLImport.sImportFieldFrom].ToString());
                    else if (BLImport.sImportFieldTo == "txtRemark")
                    {
                        pgDetails.Controls[BLImport.sImportFieldTo].Text = ds.Tables[0].Rows[0][BLImport.sImportFieldFrom].ToString(); // Remark will not trigger textchanged event
                    }
                    else
                    {
                        // Combo targets are set by value so the matching list item is selected;
                        // other controls receive the text.
                        if (pDocu.Controls[BLImport.sImportFieldTo] is ccComboBox)
                        {
                            // Will not trigger index changed with FormDisplay = FormDisplayEnum.Yes
                            if (BLImport.sImportFieldTo == "cboTerm")
                            {
                                // cboTerm's handler returns early while FormDisplay is Yes. The
                                // flag is dropped around this one selection so the terms text and
                                // due date follow, then restored to its previous value.
                                FormDisplayEnum eDisplay = FormDisplay;
                                FormDisplay = FormDisplayEnum.No;
                                ((ccComboBox)(pDocu.Controls[BLImport.sImportFieldTo])).SetSelectedValue(ds.Tables[0].Rows[0][BLImport.sImportFieldFrom].ToString());
                                FormDisplay = eDisplay;
                            }
                            else
                                ((ccComboBox)(pDocu.Controls[BLImport.sImportFieldTo])).SetSelectedValue(ds.Tables[0].Rows[0][BLImport.sImportFieldFrom].ToString());
                        }
                        else pDocu.Controls[BLImport.sImportFieldTo].Text = ds.Tables[0].Rows[0][BLImport.sImportFieldFrom].ToString();
                    }
                }
                catch
                {
                    JALRABEXMessageBox.Show("Unable to import header info from " + BLImport.sImportFieldFrom + " to " + BLImport.sImportFieldTo);
                }
            }
        }

        /// <summary>
        /// Imports every line passed from one source. The first non-empty ImportNum is taken as the
        /// reference. If the grid already has rows with it, the user is asked whether to re-import,
        /// and a yes removes those rows before the new ones are added.
        /// </summary>
        public void ImportDetails_Click(string sType, int iId, DataGridViewRowCollection drc)
        {
            string sRefNum = "";
            foreach (DataGridViewRow dr in drc) // Limit only 1 reference only
            {
                if (Convert.ToString(dr.Cells["ImportNum"].Value) != "") sRefNum = Convert.ToString(dr.Cells["ImportNum"].Value);
                if (sRefNum != "")
                    break;
            }

            if (sRefNum != "")
            {
                foreach (DataGridViewRow dr in grdDetail.Rows)
                {
                    if (Convert.ToString(dr.Cells["DetailRefNum"].Value) == sRefNum)
                    {
                        if (JALRABEXMessageBox.MsgboxYesNo(sRefNum + " has already been imported. Do you want to re-import?", "CANCEL")) break;
                        else return;
                    }
                }

                // Removal runs from the last index down, so deleting a row does not shift rows
                // that have not been checked yet.
                for (int i = grdDetail.Rows.Count - 1; i > -1; i--)
                {
                    DataGridViewRow drDel = grdDetail.Rows[i];
                    if (Convert.ToString(drDel.Cells["DetailRefNum"].Value) == sRefNum) grdDetail.Rows.Remove(drDel);
                }
            }

            // FormDisplay stays Yes across the header and line import, so combo and row handlers
            // skip their defaulting. It is cleared only after the totals have been rebuilt.
            FormDisplay = FormDisplayEnum.Yes;

            ImportHeader(sType, iId, false);
            foreach (DataGridViewRow dr in drc)
                ImportDetail(dr, sType);

            CalculateTotal();
            FormDisplay = FormDisplayEnum.No;
        }

        /// <summary>
        /// Checks every referenced line before importing any. A line with no outstanding quantity,
        /// or one whose source number and line are already in the grid, stops the whole import with
        /// a message. Lines without a reference are not checked.
        /// </summary>
        public void ImportDetail_Click(string sType, int iId, List<DataGridViewRow> drc)
        {
            foreach (DataGridViewRow dr in drc)
            {
                if (Convert.ToString(dr.Cells["ImportNum"].Value) == "") { }
                else
                {
                    if (JALRABEXConvert.ToDecimal(dr.Cells["ImportOutstandQty"].Value) <= 0)
                    {
                        JALRABEXMessageBox.Show("Unable to import " + Convert.ToString(dr.Cells["ImportItem"].Value) + " from " + Convert.ToString(dr.Cells["ImportNum"].Value) + ". There is no outstanding quantity.");
                        return;
                    }
                    foreach (DataGridViewRow dd in grdDetail.Rows)
                    {
                        if (Convert.ToString(dd.Cells["DetailRefLine"].Value) == Convert.ToString(dr.Cells["ImportLine"].Value) && Convert.ToString(dd.Cells["DetailRefNum"].Value) == Convert.ToString(dr.Cells["ImportNum"].Value))
                        {
                            JALRABEXMessageBox.Show("Unable to import " + Convert.ToString(dr.Cells["ImportItem"].Value) + " from " + Convert.ToString(dr.Cells["ImportNum"].Value) + ". Item is already imported.");
                            return;
                        }
                    }
                }
            }

            FormDisplay = FormDisplayEnum.Yes;

            ImportHeader(sType, iId, false);
            foreach (DataGridViewRow dr in drc)
                ImportDetail(dr, sType);

            CalculateTotal();
            FormDisplay = FormDisplayEnum.No;
        }

        public void btnBatch_Click()
        {
        }

        public void btnDistribution_Click(DataGridViewRowCollection drc)
        {
        }

        /// <summary>
        /// Adds one grid row from a line returned by lstDocu_Click, skipping referenced lines with
        /// nothing outstanding. Quantity, discount amount and pre-discount price come from the
        /// outstanding columns, so a DO line of 10 with 4 already used imports as 6.
        /// </summary>
        public void ImportDetail(DataGridViewRow dr, string sType)
        {
            if (Convert.ToString(dr.Cells["ImportNum"].Value) != "" && JALRABEXConvert.ToDecimal(dr.Cells["ImportOutstandQty"].Value) <= 0) return;
            // Create new detail row
            int iDetailRowIndex = grdDetail.Rows.Add();

            grdDetail.Rows[iDetailRowIndex].Cells["DetailSN"].Value = dr.Cells["ImportSN"].Value;
            ((ccComboBoxCell)grdDetail.Rows[iDetailRowIndex].Cells["DetailItem"]).SetSelectedValue(Convert.ToString(dr.Cells["ImportItem"].Value));
            grdDetail.Rows[iDetailRowIndex].Cells["DetailLot"].Value = dr.Cells["ImportLot"].Value;
            grdDetail.Rows[iDetailRowIndex].Cells["DetailDescription"].Value = dr.Cells["ImportDescription"].Value;
            grdDetail.Rows[iDetailRowIndex].Cells["DetailPrice"].Value = dr.Cells["ImportPrice"].Value;
            if (JALRABEXLicenseClient.LicenseData.hasMultiUOM) grdDetail.Rows[iDetailRowIndex].Cells["DetailUOMCode"].Value = dr.Cells["ImportUOMCode"].Value; // Discontinue 20A
            grdDetail.Rows[iDetailRowIndex].Cells["DetailUOM"].Value = dr.Cells["ImportUOM"].Value;
            grdDetail.Rows[iDetailRowIndex].Cells["DetailDiscPct"].Value = dr.Cells["ImportDiscPct"].Value;
            ((ccComboBoxCell)grdDetail.Rows[iDetailRowIndex].Cells["DetailTax"]).SetSelectedValue(Convert.ToString(dr.Cells["ImportTax"].Value));
            ((ccComboBoxCell)grdDetail.Rows[iDetailRowIndex].Cells["DetailJob"]).SetSelectedValue(Convert.ToString(dr.Cells["ImportJob"].Value));
            ((ccComboBoxCell)grdDetail.Rows[iDetailRowIndex].Cells["DetailWarehouse"]).SetSelectedValue(Convert.ToString(dr.Cells["ImportWarehouse"].Value));
            ((ccComboBoxCell)grdDetail.Rows[iDetailRowIndex].Cells["DetailLocation"]).SetSelectedValue(Convert.ToString(dr.Cells["ImportLocation"].Value));
            grdDetail.Rows[iDetailRowIndex].Cells["DetailRemark"].Value = dr.Cells["ImportRemark"].Value;
            grdDetail.Rows[iDetailRowIndex].Cells["DetailQty"].Value = dr.Cells["ImportOutstandQty"].Value;
            grdDetail.Rows[iDetailRowIndex].Cells["DetailDiscAmt"].Value = dr.Cells["ImportOutstandDiscAmt"].Value;
            grdDetail.Rows[iDetailRowIndex].Cells["DetailTPrice"].Value = dr.Cells["ImportOutstandTPrice"].Value;
            grdDetail.Rows[iDetailRowIndex].Cells["DetailRefNum"].Value = dr.Cells["ImportNum"].Value;
            grdDetail.Rows[iDetailRowIndex].Cells["DetailRefLine"].Value = dr.Cells["ImportLine"].Value;
            grdDetail.Rows[iDetailRowIndex].Cells["DetailRefDocu"].Value = dr.Cells["ImportRefDocu"].Value;

            // Referenced rows get a locked item cell. Rows from a DO also get locked lot,
            // warehouse and location cells.
            if (Convert.ToString(grdDetail.Rows[iDetailRowIndex].Cells["DetailRefNum"].Value) != "")
            {
                JALRABEXUtility.setGrdCellReadOnly(grdDetail.Rows[iDetailRowIndex].Cells["DetailItem"], true);
                if (Convert.ToString(grdDetail.Rows[iDetailRowIndex].Cells["DetailRefDocu"].Value) == "DO")
                {
                    JALRABEXUtility.setGrdCellReadOnly(grdDetail.Rows[iDetailRowIndex].Cells["DetailLot"], true);
                    JALRABEXUtility.setGrdCellReadOnly(grdDetail.Rows[iDetailRowIndex].Cells["DetailWarehouse"], true);
                    JALRABEXUtility.setGrdCellReadOnly(grdDetail.Rows[iDetailRowIndex].Cells["DetailLocation"], true);
                }
            }

            string sCurrency = cboCurrency.GetSelectedValueString();
            decimal nExch = txtExchange.Text.ToDecimal();
            JALRABEXUtility.calculateDetailA(grdDetail.Rows[iDetailRowIndex], sCurrency, nExch, dtpDate.Value); // Compulsary to fire earlier than calculateDetailL
            JALRABEXUtility.calculateDetailL(grdDetail.Rows[iDetailRowIndex], sCurrency, dtpDate.Value);

            // The cells are formatted only after the amounts have been computed from their raw
            // values.
            JALRABEXUtility.formatDetailQtyCell(grdDetail.Rows[iDetailRowIndex]);
            JALRABEXUtility.formatDetailCell(grdDetail.Rows[iDetailRowIndex].Cells["DetailPrice"]);
            JALRABEXUtility.formatDetailCell(grdDetail.Rows[iDetailRowIndex].Cells["DetailTPrice"], sCurrency);
            JALRABEXUtility.formatDetailCell(grdDetail.Rows[iDetailRowIndex].Cells["DetailDiscPct"], 2, "#,##0.00");
            JALRABEXUtility.formatDetailCell(grdDetail.Rows[iDetailRowIndex].Cells["DetailDiscAmt"], sCurrency);

            setGridRowRemark(grdDetail.Rows[iDetailRowIndex]);
        }

        public void Back_Click()
        {
        }
        #endregion

        #region " Opengl Report Methods "

        protected override void OpenGLReport()
        {
            OpenGLReport(BLdocu.sEONum);
        }
        #endregion

        /// <summary>
        /// The date on entry is kept in Tag, so Validated recomputes the due date only when the
        /// date has actually changed.
        /// </summary>
        private void dtpDate_Enter(object sender, EventArgs e)
        {
            dtpDate.Tag = dtpDate.Value;
        }

        private void dtpDate_Validated(object sender, EventArgs e)
        {
            DateTime dt = ((DateTimePicker)dtpDate).Tag.ToDateTime();
            if (dt != dtpDate.Value)
                dtpDue.Value = JALRABEXUtility.getDueDate(dtpDate.Value, cboTerm.GetSelectedValueString());
        }

        /// <summary>
        /// Returns without printing when no partner is chosen.
        /// </summary>
        protected override void printEnvelope()
        {
            string sBPCode = cboBP.GetSelectedValueString();
            if (sBPCode == "") return;
            printEnvelope(sBPCode);
        }

        /// <summary>
        /// Checking the box shows the info view for the selected partner and this order number;
        /// unchecking it closes the view.
        /// </summary>
        private void chkBPInfo_CheckedChanged(object sender, EventArgs e)
        {
            if (chkBPInfo.Checked) showBPInfo(cboBP.GetSelectedValueString(), "EO", BLdocu.sEONum); else closeBPInfo();
        }

        /// <summary>
        /// Fills the grid from an Excel file through frmImportDetail, which returns a table whose
        /// column names match the grid column names. Cancelling the file dialog leaves sFileName
        /// empty, and the method returns.
        /// </summary>
        private void btnImportDetail_Click(object sender, EventArgs e)
        {
            string sFileName = "";
            OpenFileDialog fd = new OpenFileDialog();
            fd.Title = "Select File To Import...";
            fd.Multiselect = false;
            fd.CheckFileExists = true;
            fd.CheckPathExists = true;
            fd.Filter = "Excel File (*.xls, *.xlsx)|*.xls; *.xlsx";
            fd.FilterIndex = 1;
            DialogResult dlgRes = fd.ShowDialog();
            if (dlgRes == DialogResult.OK)
                sFileName = fd.FileName;
            fd.Dispose();

            sFileName.Trim();
            if (sFileName == "") return;
            if (!File.Exists(sFileName))
            {
                JALRABEXMessageBox.Show("File not found: " + sFileName, "File Not Found");
            }
            else
            {
                // Partner tax, currency and rate are read once before the loop and used for every
                // imported row.
                string sBPTax = JALRABEXUtility.getBPTax(cboBP.GetSelectedValueString(), "C");
                string sCurrency = cboCurrency.GetSelectedValueString();
                decimal nExch = txtExchange.Text.ToDecimal();
                frmImportDetail frm = new frmImportDetail("EO", sFileName, grdDetail.Columns);
                dlgRes = frm.ShowDialog();
                if (dlgRes == DialogResult.OK)
                {
                    // With DeleteExistingDetail set, the current lines are removed first;
                    // otherwise the new rows are appended.
                    if (frm.DeleteExistingDetail)
                        grdDetail.Rows.Clear();

                    List<string> lstKey = new List<string>();
                    foreach (DataColumn dc in frm.Data.Columns) lstKey.Add(dc.ColumnName);

                    foreach (DataRow dr in frm.Data.Rows)
                    {
                        // Rows with zero quantity are skipped only when ExcludeZeroQty is set.
                        if (frm.ExcludeZeroQty && JALRABEXConvert.ToDecimal(dr["DetailQty"]) == 0.0M){ }
                        else
                        {
                            int iDetailRowIndex = grdDetail.Rows.Add();
                            foreach (string st in lstKey)
                            {
                                // Combo cells are set by value; other cells take the raw value
                                // from the file.
                                if (grdDetail.Rows[iDetailRowIndex].Cells[st] is ccComboBoxCell) ((ccComboBoxCell)grdDetail.Rows[iDetailRowIndex].Cells[st]).SetSelectedValue(dr[st].ToString());
                                else grdDetail.Rows[iDetailRowIndex].Cells[st].Value = dr[st];
                            }
                            JALRABEXUtility.formatDetailQtyCell(grdDetail.Rows[iDetailRowIndex]);
                            JALRABEXUtility.formatDetailCell(grdDetail.Rows[iDetailRowIndex].Cells["DetailPrice"]);

                            // Tax
                            ((ccComboBoxCell)grdDetail.Rows[iDetailRowIndex].Cells["DetailTax"]).SetSelectedValue(sBPTax);

                            // The tax set just above is the partner's customer tax. It replaces
                            // any tax column from the file before the pricing chain runs.
                            JALRABEXUtility.calculateDetailPrice(grdDetail.Rows[iDetailRowIndex], sCurrency);
                            JALRABEXUtility.calculateDetailA(grdDetail.Rows[iDetailRowIndex], sCurrency, nExch, dtpDate.Value); // Compulsary to fire earlier than calculateDetailL
                            JALRABEXUtility.calculateDetailL(grdDetail.Rows[iDetailRowIndex], sCurrency, dtpDate.Value);
                            JALRABEXUtility.setGrdChartCellReadOnly(grdDetail.Rows[iDetailRowIndex].Cells["DetailItem"], grdDetail.Rows[iDetailRowIndex].Cells["DetailAccount"], false);
                            JALRABEXUtility.checkStockQuantity(grdDetail.Rows[iDetailRowIndex]);
                            JALRABEXUtility.calculateStockCost(grdDetail.Rows[iDetailRowIndex]);
                            JALRABEXUtility.calculateStockMargin(grdDetail.Rows[iDetailRowIndex]);
                            JALRABEXUtility.setGrdTaxCellReadOnly(grdDetail.Rows[iDetailRowIndex].Cells["DetailTax"], grdDetail.Rows[iDetailRowIndex].Cells["DetailTGst"]);

                            grdDetail.Rows[iDetailRowIndex].Cells["DetailLot"].Value = Convert.ToString(grdDetail.Rows[iDetailRowIndex].Cells["DetailLot"].Value).Trim(); // No space
                            grdDetail.Rows[iDetailRowIndex].Cells["DetailCost"].Tag = null; // Force refresh
                        }
                    }
                    CalculateTotal();
                }
                frm.Dispose();
            }
        }

        /// <summary>
        /// The totals grid enters edit mode on entry. Making the editor read-only lets cells be
        /// selected without changing the totals.
        /// </summary>
        private void grdTotal_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            if (e.Control is TextBox)
            {
                TextBox tb = e.Control as TextBox;
                tb.ReadOnly = true;
            }
        }

        /// <summary>
        /// Double-clicking a DetailUOMCode cell in a row that has an item opens the UOM selector.
        /// An OK result stores the chosen code and recalculates through setDetailUOM.
        /// </summary>
        private void grdDetail_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // To change datasource of UOM cell
            if (e.RowIndex < 0 || e.ColumnIndex < 0) return; // If click a header cell

            string sItemCode = ((ccComboBoxCell)grdDetail.Rows[e.RowIndex].Cells["DetailItem"]).GetSelectedValueString();
            string sColumnName = grdDetail.Columns[e.ColumnIndex].Name;
            if (sItemCode == "") return; // GUI problem
            if (sColumnName == "DetailUOMCode")
            {
                frmUOMSelector dlg = new frmUOMSelector(sItemCode);
                DialogResult dlgRes = dlg.ShowDialog();
                if (dlgRes == DialogResult.OK)
                {
                    // UOM - Intermideate                
                    grdDetail.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = dlg.sUOMCode;
                    setDetailUOM(e.RowIndex);
                }
            }
        }

        /// <summary>
        /// On a DetailUOMCode cell, Insert opens the UOM selector and Delete clears the code, and
        /// both end in setDetailUOM. The first selected cell decides the row and the column.
        /// </summary>
        private void grdDetail_KeyDown(object sender, KeyEventArgs e)
        {
            if (grdDetail.SelectedCells.Count == 0) return;
            int iColumnIndex = grdDetail.SelectedCells[0].ColumnIndex; // Detail Column Index
            int iRowIndex = grdDetail.SelectedCells[0].RowIndex; // Detail Row Index
            string sItemCode = ((ccComboBoxCell)grdDetail.Rows[iRowIndex].Cells["DetailItem"]).GetSelectedValueString();
            if (sItemCode == "") return; // Send No Row AWAY

            if (grdDetail.Columns[iColumnIndex].Name == "DetailUOMCode")
            {
                if (e.KeyData == Keys.Insert)
                {
                    frmUOMSelector dlg = new frmUOMSelector(sItemCode);
                    DialogResult dlgRes = dlg.ShowDialog();
                    if (dlgRes == DialogResult.OK)
                    {
                        // UOM - Intermideate
                        grdDetail.Rows[iRowIndex].Cells[iColumnIndex].Value = dlg.sUOMCode;
                        setDetailUOM(iRowIndex);
                    }
                }
                else if (e.KeyData == Keys.Delete)
                {
                    grdDetail.Rows[iRowIndex].Cells["DetailUOMCode"].Value = "";
                    setDetailUOM(iRowIndex);
                }
            }
        }

        /// <summary>
        /// Applies the row's UOM code through the shared helper. Only when the helper reports a
        /// change are the price, amounts and totals redone.
        /// </summary>
        private void setDetailUOM(int row)
        {
            string sBPCode = cboBP.GetSelectedValueString() ?? "";
            string sCurrency = cboCurrency.GetSelectedValueString();
            decimal nExch = txtExchange.Text.ToDecimal();

            bool tf = JALRABEXUtility.setDetailUOM(grdDetail.Rows[row]);
            if (!tf) return; // No change

            JALRABEXUtility.formatDetailCell(grdDetail.Rows[row].Cells["DetailPrice"]);
            JALRABEXUtility.calculateDetailPrice(grdDetail.Rows[row], sCurrency);
            JALRABEXUtility.calculateDetailA(grdDetail.Rows[row], sCurrency, nExch, dtpDate.Value); // Compulsary to fire earlier than calculateDetailL
            JALRABEXUtility.calculateDetailL(grdDetail.Rows[row], sCurrency, dtpDate.Value);
            CalculateTotal();
        }

        /// <summary>
        /// Shows the stored Peppol order text in a locked, resizable editor.
        /// </summary>
        private void btnPeppolOrigin_Click(object sender, EventArgs e)
        {
            frmTextEditor dlg = new frmTextEditor(BLdocu.sPeppolData, true);  // Lock the data
            dlg.Size = new Size(400, 200);
            dlg.FormBorderStyle = FormBorderStyle.Sizable;
            dlg.ShowDialog();
        }

        /// <summary>
        /// Sends the response code chosen in the dialog for the order in CurrentId.
        /// </summary>
        private void btnUpdateResponse_Click(object sender, EventArgs e)
        {
            frmPeppolResponse dlg = new frmPeppolResponse("OR");

            if (dlg.ShowDialog() == DialogResult.OK)
                UpdateResponse(dlg.sCode, CurrentId);
        }

        /// <summary>
        /// Builds and sends an order response for order currentid. It writes the response XML to
        /// the configured file path and sends it with the UUID from the stored order. It then
        /// records the send status with a timestamp and downloads the responses for the order
        /// number. Any exception shows one generic message and leaves txtResponse unchanged.
        /// </summary>
        private void UpdateResponse(string code, int currentid)
        {
            JALRABEXPeppol_OrderResponse BLu = new JALRABEXPeppol_OrderResponse();
            try
            {
                EO bl = new EO(JALRABEX.Utility.CurrentAccess.cnPublic);
                bl.LoadByPK(currentid);

                JALRABEXPeppolCredit bl2 = new JALRABEXPeppolCredit();
                bl2.Load();

                // The UUID comes from the stored order data of the order with id currentid.
                string uuid = JALRABEXUtility.getDocumentUUID(bl.sPeppolData);

                // The old response file is deleted first, so CreateXML writes a new one at the
                // same path.
                JALRABEXUtility.DeleteFile(CurrentAccess.sPeppolResponse);
                JALRABEXPeppolSetting ps = new JALRABEXPeppolSetting();
                ps.Load();
                NorsaVexDatapost oc = new NorsaVexDatapost(ps.ApiKey, ps.ApiSecret);

                BLu.CreateXML(CurrentAccess.sPeppolResponse, bl, code);
                string buyerDummyResOrd = oc.SentDocument(NorsaVexDatapostDocumentType.peppolorderresponse, uuid, CurrentAccess.sPeppolResponse);
                // The status timestamp is UTC shifted by eight hours, formatted as yyyy-MM-dd
                // HH:mm:ss.
                JALRABEXPeppolDocu.SaveStatus("OP", bl.sEONum, "OrderResponse", uuid, System.DateTime.UtcNow.AddHours(8).ToString("yyyy-MM-dd HH:mm:ss"), buyerDummyResOrd);

                // Only the codes AB, AP, RE and CA get a label here, and any other code clears the
                // box. getcodedesc also knows IP, UQ and PD.
                string sBuy = oc.DownloadDocument(NorsaVexDatapostDocumentType.peppolorderresponse, bl.sEONum, "", true, NorsaVexDatapostNonPeppolState.Include);

                //display the status message
                if (code == "AB") txtResponse.Text = "Message acknowledgement";
                else if (code == "AP") txtResponse.Text = "Accepted";
                else if (code == "RE") txtResponse.Text = "Rejected";
                else if (code == "CA") txtResponse.Text = "Conditionally accepted ";
                else txtResponse.Text = "";
            }
            catch (Exception)
            {
                JALRABEXMessageBox.Show("Unable to generate file", "Generate PEPPOL File");
            }
        }

        /// <summary>
        /// Fetches order responses from the service as JSON and shows the description of the first
        /// one whose referenceNo equals refnum. The query sits outside the try, so only parsing and
        /// matching failures are silenced; no match leaves the box empty.
        /// </summary>
        private void ShowResponse(string refnum)
        {
            txtResponse.Text = "";

            JALRABEXPeppolSetting ps = new JALRABEXPeppolSetting();
            ps.Load();
            NorsaVexDatapost oc = new NorsaVexDatapost(ps.ApiKey, ps.ApiSecret);
            string str = oc.QueryDocument(NorsaVexDatapostQueryType.Criteria, NorsaVexDatapostResponseType.JSON, NorsaVexDatapostDocumentType.peppolorderresponse, "type=1");

            try
            {
                System.Web.Script.Serialization.JavaScriptSerializer jsSerializer = new System.Web.Script.Serialization.JavaScriptSerializer();
                ReceivedInvoice objectGraph = (ReceivedInvoice)jsSerializer.Deserialize(str, typeof(ReceivedInvoice));
                foreach (ReceivedInvoiceInfo inv in objectGraph.info)
                {
                    // by using the code to compare get the responsecode
                    if (inv.referenceNo == refnum)
                    {
                        txtResponse.Text = getcodedesc(inv.responseCode);
                        break;
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Maps a response code to its label. Unknown or null codes give an empty string.
        /// </summary>
        private string getcodedesc(string code)
        {
            if (code == "AB") return "Message acknowledgement";
            else if (code == "AP") return "Accepted";
            else if (code == "RE") return "Rejected";
            else if (code == "IP") return "In process";
            else if (code == "UQ") return "Under query";
            else if (code == "CA") return "Conditionally accepted";
            else if (code == "PD") return "Paid";
            else return "";
        }

        private void pDocu_Paint(object sender, PaintEventArgs e)
        {

        }
    }
}
