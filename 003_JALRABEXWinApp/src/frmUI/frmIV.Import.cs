/*
 * Fills an invoice being edited on this form from source documents: delivery orders, quotations,
 * proforma documents and UBL order XML held on an EO record. lstDocu_Click returns a source
 * document's detail lines with outstanding quantities and amounts. ImportHeader_Click copies
 * header values through a mapping table stored in the database. ImportHeader_Click2 hands an order
 * number to ImportOrder, which parses the order XML into header controls and rebuilds grdDetail
 * line by line. All of these read through CurrentAccess.cnPublic and write straight into the
 * form's controls, so their effects show in the UI at once.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using JALRABEX.BusinessLayer;
using JALRABEX.BusinessLogic;
using JALRABEX.Utility;
using JALRABEX.Utility.DataGridViewCustomColumn;
using JALRABEX.Utility.Resources;

namespace JALRABEX.WinApp.frmUI
{
    public partial class frmIV : JALRABEXFormBase, IFucDocuImportNew, IFupdateDetail, IFGridControl
    {
        /// <summary>
        /// Builds one SQL query for the given source type and returns its rows, all with the same
        /// Import* column aliases, so callers can read any source the same way. An unrecognised
        /// sType leaves the query empty.
        /// </summary>
        public DataTable lstDocu_Click(string sType, int iId)
        {
            string sSQL = "";
            // The plain type and its numbered variants (DO, DO1, DO2) share one query.
            if (sType == "DO" || sType == "DO1" || sType == "DO2")
            {
                // Reference columns (ImportRefDocu, ImportNum, ImportLine) are filled only for
                // item lines; remark lines get NULL, so only real items keep a link back to the
                // delivery order. Outstanding values subtract what other invoices have already
                // drawn from the same DO line. For example, a line of 10 with 4 already invoiced
                // elsewhere gives ImportOutstandQty 6. The current invoice number is excluded from
                // that sum, so reopening this invoice does not count its own lines against the
                // source. Appending "" turns a null number into an empty string, and doubling
                // single quotes keeps the literal intact.
                sSQL = "SELECT sDODtlSN AS ImportSN,"
                      + Environment.NewLine + "CASE WHEN isDOItemRemark = 0 THEN 'DO' ELSE NULL END AS ImportRefDocu,"
                      + Environment.NewLine + "CASE WHEN isDOItemRemark = 0 THEN p.sDONum ELSE NULL END AS ImportNum,"
                      + Environment.NewLine + "CASE WHEN isDOItemRemark = 0 THEN iDODtlLine ELSE NULL END AS ImportLine,"
                      + Environment.NewLine + "sItemCode AS ImportItem, sDODtlDescription AS ImportDescription,"
                      + Environment.NewLine + "nDODtlQty AS ImportQty, sDODtlUOM AS ImportUOM,"
                      + (JALRABEXLicenseClient.LicenseData.hasMultiUOM ? Environment.NewLine + "sUOMCode AS ImportUOMCode," : "")
                      + Environment.NewLine + "nDODtlPrice AS ImportPrice, nDODtlAmount AS ImportTPrice,"
                      + Environment.NewLine + "nDODtlDiscPct AS ImportDiscPct, nDODtlDiscAmt AS ImportDiscAmt,"
                      + Environment.NewLine + "sTaxCode AS ImportTax, sJobCode AS ImportJob,"
                      + Environment.NewLine + "nDODtlQty - ISNULL(nQty, 0) AS ImportOutstandQty,"
                      + Environment.NewLine + "nDODtlAmount - ISNULL(nPrice, 0) AS ImportOutstandTPrice,"
                      + Environment.NewLine + "nDODtlDiscAmt - ISNULL(nDiscAmt, 0) AS ImportOutstandDiscAmt,"
                      + Environment.NewLine + "sStockLot AS ImportLot, sWarehouseCode AS ImportWarehouse, sStockLocation AS ImportLocation,"
                      + Environment.NewLine + "isDOItemRemark AS ImportIsRemark, sDODtlRemark AS ImportRemark"
                      + Environment.NewLine + "FROM jalrabexDO p"
                      + Environment.NewLine + "LEFT OUTER JOIN jalrabexDOdtl dtl1 ON p.sCompanyCode = dtl1.sCompanyCode AND p.sDONum = dtl1.sDONum"
                      + Environment.NewLine + "LEFT OUTER JOIN ("
                      + Environment.NewLine + "  SELECT sCompanyCode, sIVDtlRefNum, iIVDtlRefLine, SUM(nIVDtlQty) AS nQty, SUM(nIVDtlAmount) AS nPrice, SUM(nIVDtlDiscAmt) AS nDiscAmt"
                      + Environment.NewLine + "  FROM jalrabexIVDtl WHERE sDocuType = 'DO' AND sIVNum <> '" + (BLdocu.sIVNum + "").Replace("'", "''") + "'"
                      + Environment.NewLine + "  GROUP BY sCompanyCode, sIVDtlRefNum, iIVDtlRefLine"
                      + Environment.NewLine + ") dtl2"
                      + Environment.NewLine + "ON dtl1.sCompanyCode = dtl2.sCompanyCode AND dtl1.sDONum = dtl2.sIVDtlRefNum AND dtl1.iDODtlLine = dtl2.iIVDtlRefLine"
                      + Environment.NewLine + "WHERE iDO_id = " + iId.ToString()
                      + Environment.NewLine + "ORDER BY iDODtl_id";
            }
            else if (sType == "QO" || sType == "QO1" || sType == "QO2")
            {
                // Same shape as the DO query, but reference columns are set only when the
                // quotation is a contract (isQOContract = 1) and the line is not a remark. Lot,
                // warehouse and location are always NULL here.
                sSQL = "SELECT sQODtlSN AS ImportSN,"
                      + Environment.NewLine + "CASE WHEN isQOContract = 1 AND isQOItemRemark = 0 THEN 'QO' ELSE NULL END AS ImportRefDocu,"
                      + Environment.NewLine + "CASE WHEN isQOContract = 1 AND isQOItemRemark = 0 THEN p.sQONum ELSE NULL END AS ImportNum,"
                      + Environment.NewLine + "CASE WHEN isQOContract = 1 AND isQOItemRemark = 0 THEN iQODtlLine ELSE NULL END AS ImportLine,"
                      + Environment.NewLine + "sItemCode AS ImportItem, sQODtlDescription AS ImportDescription,"
                      + Environment.NewLine + "nQODtlQty AS ImportQty, sQODtlUOM AS ImportUOM,"
                      + (JALRABEXLicenseClient.LicenseData.hasMultiUOM ? Environment.NewLine + "sUOMCode AS ImportUOMCode," : "")
                      + Environment.NewLine + "nQODtlPrice AS ImportPrice, nQODtlAmount AS ImportTPrice,"
                      + Environment.NewLine + "nQODtlDiscPct AS ImportDiscPct, nQODtlDiscAmt AS ImportDiscAmt,"
                      + Environment.NewLine + "sTaxCode AS ImportTax, sJobCode AS ImportJob,"
                      + Environment.NewLine + "nQODtlQty - ISNULL(nQty, 0) AS ImportOutstandQty,"
                      + Environment.NewLine + "nQODtlAmount - ISNULL(nPrice, 0) AS ImportOutstandTPrice,"
                      + Environment.NewLine + "nQODtlDiscAmt - ISNULL(nDiscAmt, 0) AS ImportOutstandDiscAmt,"
                      + Environment.NewLine + "NULL AS ImportLot, NULL AS ImportWarehouse, NULL AS ImportLocation,"
                      + Environment.NewLine + "isQOItemRemark AS ImportIsRemark, sQODtlRemark AS ImportRemark"
                      + Environment.NewLine + "FROM jalrabexQO p"
                      + Environment.NewLine + "LEFT OUTER JOIN jalrabexQOdtl dtl1 ON p.sCompanyCode = dtl1.sCompanyCode AND p.sQONum = dtl1.sQONum"
                      + Environment.NewLine + "LEFT OUTER JOIN ("
                      + Environment.NewLine + "  SELECT sCompanyCode, sIVDtlRefNum, iIVDtlRefLine, SUM(nIVDtlQty) AS nQty, SUM(nIVDtlAmount) AS nPrice, SUM(nIVDtlDiscAmt) AS nDiscAmt"
                      + Environment.NewLine + "  FROM jalrabexIVDtl WHERE sDocuType = 'QO' AND sIVNum <> '" + (BLdocu.sIVNum + "").Replace("'", "''") + "'"
                      + Environment.NewLine + "  GROUP BY sCompanyCode, sIVDtlRefNum, iIVDtlRefLine"
                      + Environment.NewLine + ") dtl2"
                      + Environment.NewLine + "ON dtl1.sCompanyCode = dtl2.sCompanyCode AND dtl1.sQONum = dtl2.sIVDtlRefNum AND dtl1.iQODtlLine = dtl2.iIVDtlRefLine"
                      + Environment.NewLine + "WHERE iQO_id = " + iId.ToString()
                      + Environment.NewLine + "ORDER BY iQODtl_id";
            }
            else if (sType == "PI")
            {
                // These documents carry no back-reference and no deduction for earlier invoices.
                // The outstanding columns simply repeat the full quantity, amount and discount.
                sSQL = "SELECT sPIDtlSN AS ImportSN, NULL AS ImportRefDocu, NULL AS ImportNum, NULL AS ImportLine,"
                      + Environment.NewLine + "sItemCode AS ImportItem, sPIDtlDescription AS ImportDescription,"
                      + Environment.NewLine + "nPIDtlQty AS ImportQty, sPIDtlUOM AS ImportUOM,"
                      + (JALRABEXLicenseClient.LicenseData.hasMultiUOM ? Environment.NewLine + "sUOMCode AS ImportUOMCode," : "")
                      + Environment.NewLine + "nPIDtlPrice AS ImportPrice, nPIDtlAmount AS ImportTPrice,"
                      + Environment.NewLine + "nPIDtlDiscPct AS ImportDiscPct, nPIDtlDiscAmt AS ImportDiscAmt,"
                      + Environment.NewLine + "sTaxCode AS ImportTax, sJobCode AS ImportJob,"
                      + Environment.NewLine + "nPIDtlQty AS ImportOutstandQty,"
                      + Environment.NewLine + "nPIDtlAmount AS ImportOutstandTPrice,"
                      + Environment.NewLine + "nPIDtlDiscAmt AS ImportOutstandDiscAmt,"
                      + Environment.NewLine + "NULL AS ImportLot, NULL AS ImportWarehouse, NULL AS ImportLocation,"
                      + Environment.NewLine + "isPIItemRemark AS ImportIsRemark, sPIDtlRemark AS ImportRemark"
                      + Environment.NewLine + "FROM jalrabexPI p"
                      + Environment.NewLine + "LEFT OUTER JOIN jalrabexPIDtl dtl1 ON p.sCompanyCode = dtl1.sCompanyCode AND p.sPINum = dtl1.sPINum"
                      + Environment.NewLine + "WHERE iPI_id = " + iId.ToString()
                      + Environment.NewLine + "ORDER BY iPIDtl_id";
            }

            // Shows the wait cursor only while the query runs. An exception from getDataTable
            // would leave the wait cursor showing, because nothing resets it on that path.
            Cursor = Cursors.WaitCursor;
            DataTable dt = JALRABEXUtility.getDataTable(sSQL, false); //Do not close cnPublic
            Cursor = Cursors.Default;

            return dt;
        }

        /// <summary>
        /// An id of 0 means no document is selected, so nothing is imported. When a document is
        /// chosen, bImport is passed as true, which skips the confirmation check inside
        /// ImportHeader.
        /// </summary>
        public void ImportHeader_Click(string sType, int iId)
        {
            if (iId == 0) return;
            ImportHeader(sType, iId, true);
        }

        /// <summary>
        /// An empty number means no order is selected. Otherwise the number goes to ImportOrder.
        /// </summary>
        public void ImportHeader_Click2(string sType, string sNum)
        {
            if (sNum == "") return;
            ImportOrder(sNum);
        }

        /// <summary>
        /// Copies header fields from the chosen source document into this form. Which fields go
        /// where comes from ImportDtl mapping rows for the matching document-type key.
        /// </summary>
        private void ImportHeader(string sType, int iId, bool bImport)
        {
            // The mapping key joins a source prefix to "_IV", e.g. "QO" + "_IV" gives "QO_IV". A
            // plain "DO" gets no prefix, and then matches none of the load branches below, so the
            // method returns without changes.
            string sDocuType = "_IV";
            if (sType == "DO1" || sType == "DO2") sDocuType = "DO" + sDocuType;
            else if (sType == "QO" || sType == "QO1" || sType == "QO2") sDocuType = "QO" + sDocuType;
            else if (sType == "PI") sDocuType = "PI" + sDocuType;

            // When not importing by choice, JALRABEXUtility.isImportHeader decides from the key
            // and the current grid whether to go on. A false result stops the method before any
            // header field changes.
            if (!bImport)
            {
                if (!JALRABEXUtility.isImportHeader(sDocuType, grdDetail)) return;
            }

            DataSet DS;

            // Loads the source header by primary key. Each value read below comes from the first
            // row of the first table in that DataSet.
            if (sType == "DO1" || sType == "DO2")
            {
                DO BLdocuImport = new DO(CurrentAccess.cnPublic);
                BLdocuImport.LoadByPK(iId);
                DS = BLdocuImport.DataSet;
            }
            else if (sType == "QO" || sType == "QO1" || sType == "QO2")
            {
                QO BLdocuImport = new QO(CurrentAccess.cnPublic);
                BLdocuImport.LoadByPK(iId);
                DS = BLdocuImport.DataSet;
            }
            else if (sType == "PI")
            {
                PI BLdocuImport = new PI(CurrentAccess.cnPublic);
                BLdocuImport.LoadByPK(iId);
                DS = BLdocuImport.DataSet;
            }
            else return;

            // Opens the mapping rows for this company and key. Each row names a source column
            // (sImportFieldFrom) and a target control name (sImportFieldTo).
            ImportDtl BLdetailOther = new ImportDtl(CurrentAccess.cnPublic);
            BLdetailOther.sCompanyCode = CurrentAccess.sCompanyCode;
            BLdetailOther.sDocuType = sDocuType;
            BLdetailOther.WhereFilter = ImportDtl.WhereFilters.FK_jalrabexImportDtl_jalrabexImport;
            BLdetailOther.Open(false);
            while (BLdetailOther.Read())
            {
                // Each mapping is tried on its own. A missing column, a missing control or an
                // empty source table shows a message and moves on to the next mapping, so one bad
                // row does not stop the rest.
                try
                {
                    // Document references, the comment and the address are not plain controls on
                    // pDocu. They are passed to ucDocuProperties to set.
                    if (BLdetailOther.sImportFieldTo == "txtDocuRef1" || BLdetailOther.sImportFieldTo == "txtDocuRef2" || BLdetailOther.sImportFieldTo == "txtDocuRef3" || BLdetailOther.sImportFieldTo == "txtDocuRef4" || BLdetailOther.sImportFieldTo == "txtDocuRef5" || 
                        BLdetailOther.sImportFieldTo == "txtComment" || BLdetailOther.sImportFieldTo == "cboAddr")
                        ucDocuProperties.ImportHeaderInfo(BLdetailOther.sImportFieldTo, DS.Tables[0].Rows[0][BLdetailOther.sImportFieldFrom].ToString());
                    else if (BLdetailOther.sImportFieldTo == "txtRemark")
                    {
                        // The remark box sits on the details page rather than on pDocu, so it is
                        // found by name in pgDetails.
                        pgDetails.Controls[BLdetailOther.sImportFieldTo].Text = DS.Tables[0].Rows[0][BLdetailOther.sImportFieldFrom].ToString();
                    }
                    else
                    {
                        // Combo boxes are set by value, so the stored code selects the matching
                        // entry instead of becoming free text. Any other control receives the
                        // value as its Text.
                        if (pDocu.Controls[BLdetailOther.sImportFieldTo] is ccComboBox)
                        {
                            if (BLdetailOther.sImportFieldTo == "cboTerm")
                            {
                                // While the term is being selected, FormDisplay is held at No. The
                                // earlier value is put back right after.
                                FormDisplayEnum prevDisplay = FormDisplay;
                                FormDisplay = FormDisplayEnum.No;
                                JALRABEXCombobox.SetSelectedValue((ccComboBox)pDocu.Controls[BLdetailOther.sImportFieldTo], DS.Tables[0].Rows[0][BLdetailOther.sImportFieldFrom].ToString());
                                FormDisplay = prevDisplay;
                            }
                            else
                                JALRABEXCombobox.SetSelectedValue((ccComboBox)pDocu.Controls[BLdetailOther.sImportFieldTo], DS.Tables[0].Rows[0][BLdetailOther.sImportFieldFrom].ToString());
                        }
                        else
                            pDocu.Controls[BLdetailOther.sImportFieldTo].Text = DS.Tables[0].Rows[0][BLdetailOther.sImportFieldFrom].ToString();
                    }
                }
                catch
                {
                    // The message names both ends of the mapping, so the failing row can be found
                    // in the mapping table.
                    JALRABEXMessageBox.Show("Unable to import header info from " + BLdetailOther.sImportFieldFrom + " to " + BLdetailOther.sImportFieldTo);
                }
            }
        }

        /// <summary>
        /// Fills the invoice from a UBL order held as XML text in the EO record's sPeppolData. Each
        /// header field and each line field is read in its own try block: SelectNodes(...)[0] is
        /// null when a node is absent, the resulting exception is swallowed, and only that one
        /// field stays unset.
        /// </summary>
        private void ImportOrder(int iId)
        {
            EO BLdocuImport = new EO(CurrentAccess.cnPublic);
            BLdocuImport.LoadByPK(iId);

            System.Xml.XmlDocument xmlDoc = new System.Xml.XmlDocument();
            // With no resolver, the document's external entities and DTD references are not
            // fetched while loading.
            xmlDoc.XmlResolver = null;
            string @orderPeppolData = BLdocuImport.sPeppolData;
            // The UTF-8 preamble decodes to a single byte-order-mark character. When the stored
            // text starts with it, the character is removed so LoadXml sees markup at the first
            // position.
            string byteOrderMarkUtf8 = Encoding.UTF8.GetString(Encoding.UTF8.GetPreamble());
            if (@orderPeppolData.StartsWith(byteOrderMarkUtf8, StringComparison.Ordinal))
                @orderPeppolData = @orderPeppolData.Remove(0, byteOrderMarkUtf8.Length);
            xmlDoc.LoadXml(@orderPeppolData);

            // Binds the cac and cbc prefixes to the UBL aggregate and basic component namespaces,
            // so the XPath strings below can use them.
            System.Xml.XmlNamespaceManager xmlNamespaceMgr = new System.Xml.XmlNamespaceManager(new System.Xml.NameTable());
            xmlNamespaceMgr.AddNamespace("cac", "urn:oasis:names:specification:ubl:schema:xsd:CommonAggregateComponents-2");
            xmlNamespaceMgr.AddNamespace("cbc", "urn:oasis:names:specification:ubl:schema:xsd:CommonBasicComponents-2");

            // Takes the first element whose name is "Order". Every lookup below is relative to it.
            System.Xml.XmlNode orderRoot = xmlDoc.GetElementsByTagName("Order")[0];

            try
            {
                System.Xml.XmlNode orderID = orderRoot.SelectNodes("cbc:ID", xmlNamespaceMgr)[0];
                txtRef.Text = orderID.InnerText;
            }
            catch { }

            try
            {
                // The buyer is found by joining the endpoint's schemeID and its text with a colon,
                // e.g. scheme "S" and id "X" give "S:X". That key is looked up in sBPInfoOthers
                // for the current company. On the first match the business partner is selected and
                // its address list is loaded; with no match both are left as they were.
                System.Xml.XmlNode orderEndpointRoot = orderRoot.SelectNodes("cac:BuyerCustomerParty/cac:Party/cbc:EndpointID", xmlNamespaceMgr)[0];
                string orderEndpoint = orderEndpointRoot.Attributes["schemeID"].Value + ":" + orderEndpointRoot.InnerText;
                string sSQL = "SELECT * FROM jalrabexBPInfo WHERE sCompanyCode = '" + CurrentAccess.sCompanyCode + "' AND sBPInfoOthers = '" + orderEndpoint.Replace("'", "''") + "'";
                DataTable dtBPInfo = JALRABEXUtility.getDataTable(sSQL, false);
                if (dtBPInfo.Rows.Count != 0)
                {
                    string fCode = dtBPInfo.Rows[0]["sBPCode"] + "";

                    JALRABEXCombobox.SetSelectedValue(cboBP, fCode);
                    JALRABEXLoadCombo.loadCboBPLocation(cboAddress, fCode);
                }
            }
            catch { }

            try
            {
                // The same order ID that went into txtRef is also stored as the order reference
                // for the outgoing data.
                System.Xml.XmlNode orderIdRoot = orderRoot.SelectNodes("cbc:ID", xmlNamespaceMgr)[0];
                ucPeppol1.SetData("OrderRef", orderIdRoot.InnerText);
            }
            catch { }

            try
            {
                // The payment-terms note is offered to the term combo as a value and also copied
                // verbatim into txtTerms, so the text survives even when no combo entry matches.
                System.Xml.XmlNode orderTermsRoot = orderRoot.SelectNodes("cac:PaymentTerms/cbc:Note", xmlNamespaceMgr)[0];
                JALRABEXCombobox.SetSelectedValue(cboTerm, orderTermsRoot.InnerText);
                txtTerms.Text = orderTermsRoot.InnerText;
            }
            catch { }

            try
            {
                System.Xml.XmlNode orderCurrencyRoot = orderRoot.SelectNodes("cbc:DocumentCurrencyCode", xmlNamespaceMgr)[0];
                JALRABEXCombobox.SetSelectedValue(cboCurrency, orderCurrencyRoot.InnerText);
                // The exchange rate field is editable only when the order's currency differs from
                // the company currency.
                if (orderCurrencyRoot.InnerText == CurrentAccess.sCompanyCurrency) txtExchange.Enabled = false;
                else txtExchange.Enabled = true;

                // The rate is looked up for the invoice date and shown with up to six decimals.
                txtExchange.Text = JALRABEXUtility.getExchangeRate(orderCurrencyRoot.InnerText, dtpDate.Value).ToString("#,##0.######");
            }
            catch { }

            try
            {
                System.Xml.XmlNode orderNoteRoot = orderRoot.SelectNodes("cbc:Note", xmlNamespaceMgr)[0];
                ucPeppol1.SetData("InvoiceNote", orderNoteRoot.InnerText);
            }
            catch { }

            try
            {
                System.Xml.XmlNode CustomerReferenceRoot = orderRoot.SelectNodes("cbc:CustomerReference", xmlNamespaceMgr)[0];
                ucPeppol1.SetData("BuyerRef", CustomerReferenceRoot.InnerText);
            }
            catch { }

            // Automatic row sizing is turned off before the grid is cleared and refilled, so rows
            // are not re-measured on each add. The clear means the order's lines replace any
            // existing detail lines.
            grdDetail.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.None;
            grdDetail.Rows.Clear();
            System.Xml.XmlNodeList xmlOrderLines = orderRoot.SelectNodes("cac:OrderLine", xmlNamespaceMgr);

            foreach (System.Xml.XmlNode xmlOrderLine in xmlOrderLines)
            {
                // The row is added before any field is read, so an order line whose fields all
                // fail still leaves an empty grid row.
                int x = grdDetail.Rows.Add();
                try
                {
                    System.Xml.XmlNode xmlLineNo = xmlOrderLine.SelectNodes("cac:LineItem/cbc:ID", xmlNamespaceMgr)[0];
                    grdDetail.Rows[x].Cells["DetailSN"].Value = xmlLineNo.InnerText;
                }
                catch { }

                try
                {
                    // The item code comes from NorsaVexPeppol.getItemCode(), not from the XML
                    // line. If the code cannot be selected in the cell, the item stays empty.
                    string code = NorsaVexPeppol.getItemCode();
                    JALRABEXCombobox.SetSelectedValue((ccComboBoxCell)grdDetail.Rows[x].Cells["DetailItem"], code);
                }
                catch { }

                try
                {
                    System.Xml.XmlNode desrciptRoot = xmlOrderLine.SelectNodes("cbc:Note", xmlNamespaceMgr)[0];
                    grdDetail.Rows[x].Cells["DetailDescription"].Value = desrciptRoot.InnerText;
                }
                catch { }

                try
                {
                    // Quantity is shown with up to six decimals. The UOM comes from the quantity's
                    // unitCode attribute; when that attribute is missing, the UOM is skipped but
                    // the quantity is already set.
                    System.Xml.XmlNode qtyRoot = xmlOrderLine.SelectNodes("cac:LineItem/cbc:Quantity", xmlNamespaceMgr)[0];
                    grdDetail.Rows[x].Cells["DetailQty"].Value = JALRABEXConvert.ToDecimal(qtyRoot.InnerText).ToString("#,##0.######");
                    grdDetail.Rows[x].Cells["DetailUOM"].Value = qtyRoot.Attributes["unitCode"].Value;
                }
                catch { }

                try
                {
                    System.Xml.XmlNode priceRoot = xmlOrderLine.SelectNodes("cac:LineItem/cac:Price/cbc:PriceAmount", xmlNamespaceMgr)[0];
                    // Price shows at least two and up to six decimals, while the line amounts
                    // below are fixed at two.
                    grdDetail.Rows[x].Cells["DetailPrice"].Value = JALRABEXConvert.ToDecimal(priceRoot.InnerText).ToString("#,##0.00####");
                }
                catch { }

                try
                {
                    System.Xml.XmlNode tPriceRoot = xmlOrderLine.SelectNodes("cac:LineItem/cbc:LineExtensionAmount", xmlNamespaceMgr)[0];
                    grdDetail.Rows[x].Cells["DetailTPrice"].Value = JALRABEXConvert.ToDecimal(tPriceRoot.InnerText).ToString("#,##0.00");
                }
                catch { }

                try
                {
                    System.Xml.XmlNode dAmountRoot = xmlOrderLine.SelectNodes("cac:LineItem/cbc:LineExtensionAmount", xmlNamespaceMgr)[0];
                    grdDetail.Rows[x].Cells["DetailTPrice"].Value = JALRABEXConvert.ToDecimal(dAmountRoot.InnerText).ToString("#,##0.00");
                }
                catch { }

                try
                {
                    System.Xml.XmlNode tAmountRoot = xmlOrderLine.SelectNodes("cac:LineItem/cbc:LineExtensionAmount", xmlNamespaceMgr)[0];
                    grdDetail.Rows[x].Cells["DetailTAmt"].Value = JALRABEXConvert.ToDecimal(tAmountRoot.InnerText).ToString("#,##0.00");
                }
                catch { }

                try
                {
                    // Tax is read only for a GST-registered company, otherwise the tax cells stay
                    // empty. The category ID is mapped to a local tax code.
                    if (CurrentAccess.isCompanyGstRegistered)
                    {
                        System.Xml.XmlNode taxRoot = xmlOrderLine.SelectNodes("cac:LineItem/cac:Item/cac:ClassifiedTaxCategory/cbc:ID", xmlNamespaceMgr)[0];
                        string taxCode = JALRABEXUtility.getTaxCodeFromPeppolOutput(taxRoot.InnerText);
                        JALRABEXCombobox.SetSelectedValue((ccComboBoxCell)grdDetail.Rows[x].Cells["DetailTax"], taxCode);
                    }
                }
                catch { }

                try
                {
                    if (CurrentAccess.isCompanyGstRegistered)
                    {
                        // Line GST is the line amount times the rate over 100, rounded to two
                        // places. For example, an amount of 250.00 at 9 percent gives 2.50 × 9 =
                        // 22.50. This needs DetailTAmt, which is filled from LineExtensionAmount
                        // above.
                        System.Xml.XmlNode taxRateRoot = xmlOrderLine.SelectNodes("cac:LineItem/cac:Item/cac:ClassifiedTaxCategory/cbc:Percent", xmlNamespaceMgr)[0];
                        decimal taxRate = JALRABEXConvert.ToDecimal(taxRateRoot.InnerText);
                        decimal tAmt = JALRABEXConvert.ToDecimal(grdDetail.Rows[x].Cells["DetailTAmt"].Value.ToString());
                        grdDetail.Rows[x].Cells["DetailTGst"].Value = JALRABEXMath.Round((tAmt / 100) * taxRate, 2).ToString("#,##0.00");
                    }
                }
                catch { }

                try
                {
                    // The line total adds the amount and the GST, e.g. 250.00 + 22.50 = 272.50. If
                    // either cell is empty, reading it throws and the total is not set.
                    decimal tAmt = JALRABEXConvert.ToDecimal(grdDetail.Rows[x].Cells["DetailTAmt"].Value.ToString());
                    decimal tGst = JALRABEXConvert.ToDecimal(grdDetail.Rows[x].Cells["DetailTGst"].Value.ToString());
                    grdDetail.Rows[x].Cells["DetailTTotal"].Value = (tAmt + tGst).ToString("#,##0.00");
                }
                catch { }

                try
                {
                    // Each row is linked back to the order: the order number from txtRef, the line
                    // ID, and "EO" as the source document type.
                    System.Xml.XmlNode orderLineRoot = xmlOrderLine.SelectNodes("cac:LineItem/cbc:ID", xmlNamespaceMgr)[0];
                    grdDetail.Rows[x].Cells["DetailRefNum"].Value = txtRef.Text;
                    grdDetail.Rows[x].Cells["DetailRefLine"].Value = orderLineRoot.InnerText;
                    grdDetail.Rows[x].Cells["DetailRefDocu"].Value = "EO";
                }
                catch { }
            }
            // Totals are recalculated once, after all rows are in place, rather than once per
            // line.
            CalculateTotal();
        }

    }
}
