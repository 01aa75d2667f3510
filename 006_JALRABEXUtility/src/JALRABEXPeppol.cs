/*
 * Builds PEPPOL UBL response files and keeps per-company PEPPOL settings and credit in SQL tables.
 * JALRABEXPeppol_OrderResponse parses a received Order XML string and copies selected header,
 * party, delivery and line values into a new Order Response document rooted through
 * NorsaVexPeppol. JALRABEXPeppol_InvoiceResponse builds an Invoice Response from an SIDC record.
 * Its sender endpoint comes from JALRABEXPeppolSetting.Load and its buyer endpoint from
 * jalrabexBPInfo. The setting and credit classes each keep one encrypted, '|'-separated row per
 * CurrentAccess.sCompanyCode, creating their table on the first Save and replacing the row on
 * later saves. Both response builders call Save only as their last step, so an uncaught exception
 * or an early return leaves no file written.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml;
using System.Data;
using JALRABEX.BusinessLayer;

namespace JALRABEX.Utility
{
    /// <summary>
    /// Turns a received UBL Order into an Order Response. Apart from the generated ID, the issue
    /// date and time, the response code and the fixed line status, every value is copied from the
    /// order, so the response echoes the order's references, parties, delivery period and lines.
    /// </summary>
    public class JALRABEXPeppol_OrderResponse
    {
        private Company c;
        private string sPrefix_cac = "cac";
        /// <summary>
        /// AddElement creates every leaf with this prefix and sNamespace_cbc, so any element
        /// written through the local AddElement comes out as a cbc element.
        /// </summary>
        private string sPrefix_cbc = "cbc";
        private string sNamespace_cac = "urn:oasis:names:specification:ubl:schema:xsd:CommonAggregateComponents-2";
        private string sNamespace_cbc = "urn:oasis:names:specification:ubl:schema:xsd:CommonBasicComponents-2";

        public JALRABEXPeppol_OrderResponse()
        {

        }

        public JALRABEXPeppol_OrderResponse(Company company)
        {
            c = company;
        }

        /// <summary>
        /// Reads the order text from (eo as EODC).sPeppolData, so eo must be an EODC: any other
        /// type makes the as-cast null and the next line throws. responsecode is written unchanged
        /// as OrderResponseCode. Unlike the string overload, this one also copies each party's
        /// PartyIdentification and always writes the order lines.
        /// </summary>
        public void CreateXML(string filename, EO eo, string responsecode)
        {
            XmlDocument xmlDoc = new XmlDocument();
            string xml = (eo as EODC).sPeppolData;
            // Decoding the UTF-8 preamble gives the single byte-order-mark character. Text stored
            // with that mark in front is trimmed, so LoadXml sees the XML declaration or root
            // element first.
            string s = Encoding.UTF8.GetString(Encoding.UTF8.GetPreamble());
            if (xml.StartsWith(s, StringComparison.Ordinal))
                xml = xml.Remove(0, s.Length);
            // Malformed order text makes LoadXml throw an XmlException. Nothing here catches it,
            // so no file is written.
            xmlDoc.LoadXml(xml);
            // SelectNodes needs these bindings to resolve the cac: and cbc: steps in the paths
            // below. Only the URIs must match the order's namespaces; the order itself may use any
            // prefixes.
            XmlNamespaceManager nsMgr = new XmlNamespaceManager(new NameTable());
            nsMgr.AddNamespace("cac", "urn:oasis:names:specification:ubl:schema:xsd:CommonAggregateComponents-2");
            nsMgr.AddNamespace("cbc", "urn:oasis:names:specification:ubl:schema:xsd:CommonBasicComponents-2");
            // GetElementsByTagName matches the qualified name, so this finds an Order element
            // written without a prefix. If there is none, xmlNode is null: every guarded lookup
            // below then drops its element silently, and the first unguarded lookup throws.
            XmlNode xmlNode = xmlDoc.GetElementsByTagName("Order")[0];

            XmlDocument xml2 = new XmlDocument();
            // SetDocument returns the root for the "OR" kind. Appending it makes it the document
            // element, and every later element is appended beneath it in call order, so reordering
            // these calls reorders the output.
            XmlElement xmlOrderResponse = NorsaVexPeppol.SetDocument(xml2, "OR");
            xml2.AppendChild(xmlOrderResponse);

            AddElement(xml2, xmlOrderResponse, "CustomizationID", "urn:fdc:peppol.eu:poacc:trns:order_response_advanced:3", "", "");
            AddElement(xml2, xmlOrderResponse, "ProfileID", "urn:fdc:peppol.eu:poacc:bis:advanced_ordering:3", "", "");

            try
            {
                 // The ID is "OR." followed by twelve digits: two each for year, month, day, hour,
                 // minute and second of the local clock. Responses made within the same second
                 // therefore get the same ID.
                 NorsaVexPeppol.AddElement(xml2, xmlOrderResponse, "ID", "OR." + DateTime.Now.ToString("yyMMddHHmmss"), "", "");
            }
            catch { }

            try
            {
                // SelectNodes(...)[0] is null when the path matches nothing. Reading InnerText
                // then throws, and the empty catch drops just this element; every optional field
                // below is skipped this way.
                XmlNode sellingOrderID = xmlNode.SelectNodes("cbc:SalesOrderID", nsMgr)[0];
                NorsaVexPeppol.AddElement(xml2, xmlOrderResponse, "SalesOrderID", sellingOrderID.InnerText, "", "");
            }
            catch { }
            
            try
            {
                // DateTime.Now is local time, and IssueTime carries no zone offset.
                NorsaVexPeppol.AddElement(xml2, xmlOrderResponse, "IssueDate", DateTime.Now.ToString("yyyy-MM-dd"), "", "");
            }
            catch { }

            try
            {
                NorsaVexPeppol.AddElement(xml2, xmlOrderResponse, "IssueTime", DateTime.Now.ToString("HH:mm:ss"), "", "");
            }
            catch { }

            try
            {
                // The code is passed through as given. An empty string still goes to
                // NorsaVexPeppol.AddElement, and this method does not check it.
                NorsaVexPeppol.AddElement(xml2, xmlOrderResponse, "OrderResponseCode", responsecode, "", "");
            }
            catch { }

            try
            {
                XmlNode note = xmlNode.SelectNodes("cbc:Note", nsMgr)[0];
                NorsaVexPeppol.AddElement(xml2, xmlOrderResponse, "Note", note.InnerText, "", "");
            }
            catch { }

            try
            {
                XmlNode currencyCode = xmlNode.SelectNodes("cbc:DocumentCurrencyCode", nsMgr)[0];
                NorsaVexPeppol.AddElement(xml2, xmlOrderResponse, "DocumentCurrencyCode", currencyCode.InnerText, "", "");
            }
            catch { }

            try
            {
                XmlNode customerRef = xmlNode.SelectNodes("cbc:CustomerReference", nsMgr)[0];
                NorsaVexPeppol.AddElement(xml2, xmlOrderResponse, "CustomerReference", customerRef.InnerText, "", "");
            }
            catch { }
            
            try
            {
                XmlNode orderId = xmlNode.SelectNodes("cbc:ID", nsMgr)[0];
                // OrderReference is appended before orderId.InnerText is read. An order without
                // cbc:ID therefore leaves an empty OrderReference element, not no element.
                XmlElement xmlOrdRef = NorsaVexPeppol.AddElement(xml2, xmlOrderResponse, "OrderReference");
                NorsaVexPeppol.AddElement(xml2, xmlOrdRef, "ID", orderId.InnerText, "", "");
            }
            catch { }

            XmlElement xmlSeller = NorsaVexPeppol.AddElement(xml2, xmlOrderResponse, "SellerSupplierParty");
            XmlElement xmlSellerParty = NorsaVexPeppol.AddElement(xml2, xmlSeller, "Party");
            // The seller EndpointID is not guarded. An order without this element, or with one
            // lacking a schemeID attribute, throws out of CreateXML and no file is saved.
            XmlNode endPointID = xmlNode.SelectNodes("cac:SellerSupplierParty/cac:Party/cbc:EndpointID", nsMgr)[0];
            AddElement(xml2, xmlSellerParty, "EndpointID", endPointID.InnerText, "schemeID", endPointID.Attributes["schemeID"].Value);

            try
            {
                // Both the ID and its schemeID are read before PartyIdentification is appended. A
                // missing value therefore leaves the Party without this element, not with an empty
                // one.
                XmlNode partyIdentification = xmlNode.SelectNodes("cac:SellerSupplierParty/cac:Party/cac:PartyIdentification/cbc:ID", nsMgr)[0];
                string partyScheme = partyIdentification.Attributes["schemeID"].Value;
                XmlElement xmlSellerPartyIdentif = NorsaVexPeppol.AddElement(xml2, xmlSellerParty, "PartyIdentification");
                AddElement(xml2, xmlSellerPartyIdentif, "ID", partyIdentification.InnerText, "schemeID", partyScheme);
            }
            catch { }

            try
            {
                XmlNode sellerName = xmlNode.SelectNodes("cac:SellerSupplierParty/cac:Party/cac:PartyLegalEntity/cbc:RegistrationName", nsMgr)[0];
                // The name is read before PartyLegalEntity is created, so a missing
                // RegistrationName adds nothing.
                string sellerNameText = sellerName.InnerText;
                XmlElement xmlSellerPartyLegalEntity = NorsaVexPeppol.AddElement(xml2, xmlSellerParty, "PartyLegalEntity");
                AddElement(xml2, xmlSellerPartyLegalEntity, "RegistrationName", sellerNameText, "", "");
            }
            catch { }
            
            XmlElement xmlBuyer = NorsaVexPeppol.AddElement(xml2, xmlOrderResponse, "BuyerCustomerParty");
            XmlElement xmlBuyerParty = NorsaVexPeppol.AddElement(xml2, xmlBuyer, "Party");
            // Same rule as the seller: the buyer EndpointID and its schemeID attribute are
            // required, or the whole response fails.
            XmlNode buyerEndpointID = xmlNode.SelectNodes("cac:BuyerCustomerParty/cac:Party/cbc:EndpointID", nsMgr)[0];
            AddElement(xml2, xmlBuyerParty, "EndpointID", buyerEndpointID.InnerText, "schemeID", buyerEndpointID.Attributes["schemeID"].Value);

            try
            {
                XmlNode partyIdentification = xmlNode.SelectNodes("cac:BuyerCustomerParty/cac:Party/cac:PartyIdentification/cbc:ID", nsMgr)[0];
                string partyScheme = partyIdentification.Attributes["schemeID"].Value;
                XmlElement xmlBuyerPartyIdentif = NorsaVexPeppol.AddElement(xml2, xmlBuyerParty, "PartyIdentification");
                AddElement(xml2, xmlBuyerPartyIdentif, "ID", partyIdentification.InnerText, "schemeID", partyScheme);
            }
            catch { }

            try
            {
                XmlNode buyerName = xmlNode.SelectNodes("cac:BuyerCustomerParty/cac:Party/cac:PartyLegalEntity/cbc:RegistrationName", nsMgr)[0];
                string buyerNameText = buyerName.InnerText;
                XmlElement xmlBuyerPartyLegalEntity = NorsaVexPeppol.AddElement(xml2, xmlBuyerParty, "PartyLegalEntity");
                AddElement(xml2, xmlBuyerPartyLegalEntity, "RegistrationName", buyerNameText, "", "");
            }
            catch { }

            // hasDiliveryDate becomes true when any of StartDate, StartTime, EndDate or EndTime
            // exists under RequestedDeliveryPeriod. Here the null test, not the catch, handles a
            // missing node, because indexing an empty XmlNodeList returns null.
            bool hasDiliveryDate = false;
            try
            {
                XmlNode startDate = xmlNode.SelectNodes("cac:Delivery/cac:RequestedDeliveryPeriod/cbc:StartDate", nsMgr)[0];
                if (startDate != null) hasDiliveryDate = true;
            } catch { }

            try
            {
                XmlNode startTime = xmlNode.SelectNodes("cac:Delivery/cac:RequestedDeliveryPeriod/cbc:StartTime", nsMgr)[0];
                if (startTime != null) hasDiliveryDate = true;
            } catch { }

            try
            {
                XmlNode endDate = xmlNode.SelectNodes("cac:Delivery/cac:RequestedDeliveryPeriod/cbc:EndDate", nsMgr)[0];
                if (endDate != null) hasDiliveryDate = true;
            } catch { }

            try
            {
                XmlNode endTime = xmlNode.SelectNodes("cac:Delivery/cac:RequestedDeliveryPeriod/cbc:EndTime", nsMgr)[0];
                if (endTime != null) hasDiliveryDate = true;
            } catch { }

            // The requested period is echoed back as the promised period. An order holding only
            // StartDate and EndDate, for example, gets a PromisedDeliveryPeriod with just those
            // two children, in the order start date, start time, end date, end time.
            if (hasDiliveryDate)
            {
                XmlElement xmlDlv = NorsaVexPeppol.AddElement(xml2, xmlOrderResponse, "Delivery");
                XmlElement xmlDlvPromisedPeriod = NorsaVexPeppol.AddElement(xml2, xmlDlv, "PromisedDeliveryPeriod");

                try
                {
                    XmlNode startDate = xmlNode.SelectNodes("cac:Delivery/cac:RequestedDeliveryPeriod/cbc:StartDate", nsMgr)[0];
                    AddElement(xml2, xmlDlvPromisedPeriod, "StartDate", startDate.InnerText, "", "");
                }
                catch { }
                try
                {
                    XmlNode startTime = xmlNode.SelectNodes("cac:Delivery/cac:RequestedDeliveryPeriod/cbc:StartTime", nsMgr)[0];
                    AddElement(xml2, xmlDlvPromisedPeriod, "StartTime", startTime.InnerText, "", "");
                }
                catch { }
                try
                {
                    XmlNode endDate = xmlNode.SelectNodes("cac:Delivery/cac:RequestedDeliveryPeriod/cbc:EndDate", nsMgr)[0];
                    AddElement(xml2, xmlDlvPromisedPeriod, "EndDate", endDate.InnerText, "", "");
                }
                catch { }
                try
                {
                    XmlNode endTime = xmlNode.SelectNodes("cac:Delivery/cac:RequestedDeliveryPeriod/cbc:EndTime", nsMgr)[0];
                    AddElement(xml2, xmlDlvPromisedPeriod, "EndTime", endTime.InnerText, "", "");
                }
                catch { }
            }
            
            // The path is relative to the Order element, so only direct OrderLine children are
            // copied. Each one yields one OrderLine in the response, in document order; an order
            // without lines gives none.
            XmlNodeList xmlLineItems = xmlNode.SelectNodes("cac:OrderLine", nsMgr);

            foreach (XmlNode line in xmlLineItems)
            {
                XmlElement xmlOrderLine = NorsaVexPeppol.AddElement(xml2, xmlOrderResponse, "OrderLine");
                XmlElement xmlLineItem = NorsaVexPeppol.AddElement(xml2, xmlOrderLine, "LineItem");
                try
                {
                    XmlNode id = line.SelectNodes("cac:LineItem/cbc:ID", nsMgr)[0];
                    AddElement(xml2, xmlLineItem, "ID", id.InnerText, "", "");
                }
                catch { }
                // Every line gets the fixed status "5", written between the line ID and the
                // quantity.
                AddElement(xml2, xmlLineItem, "LineStatusCode", "5", "", "");
                try
                {
                    XmlNode qty = line.SelectNodes("cac:LineItem/cbc:Quantity", nsMgr)[0];
                    // A quantity without a unitCode attribute throws on .Value and is dropped
                    // whole, not written without the attribute.
                    AddElement(xml2, xmlLineItem, "Quantity", qty.InnerText, "unitCode", qty.Attributes["unitCode"].Value);
                }
                catch { }

                XmlElement xmlItem = NorsaVexPeppol.AddElement(xml2, xmlLineItem, "Item");
                // The item name is not guarded. A line without cac:Item/cbc:Name throws out of
                // CreateXML and stops the file for the whole order.
                XmlNode itemName = line.SelectNodes("cac:LineItem/cac:Item/cbc:Name", nsMgr)[0];
                AddElement(xml2, xmlItem, "Name", itemName.InnerText, "", "");

                XmlElement xmlOrdLineRef = NorsaVexPeppol.AddElement(xml2, xmlOrderLine, "OrderLineReference");
                try
                {
                    // LineID repeats the same LineItem/cbc:ID read above, so the line reference
                    // always matches the line's own ID or is left empty with it.
                    XmlNode lineId = line.SelectNodes("cac:LineItem/cbc:ID", nsMgr)[0];
                    AddElement(xml2, xmlOrdLineRef, "LineID", lineId.InnerText, "", "");
                }
                catch { }
            }

            // XmlDocument.Save writes to filename, creating or replacing the file. It is reached
            // only when no unguarded step above threw.
            xml2.Save(filename);
        }

        /// <summary>
        /// Works like the EODC overload but takes the order text directly, so data must not be null
        /// because StartsWith is called on it. It leaves out both parties' PartyIdentification and
        /// writes no order lines when responsecode is "AB".
        /// </summary>
        public void CreateXML(string filename, string data, string responsecode)
        {
            XmlDocument xmlDoc = new XmlDocument();
            string xml = data;
            string s = Encoding.UTF8.GetString(Encoding.UTF8.GetPreamble());
            if (xml.StartsWith(s, StringComparison.Ordinal))
                xml = xml.Remove(0, s.Length);
            xmlDoc.LoadXml(xml);
            XmlNamespaceManager nsMgr = new XmlNamespaceManager(new NameTable());
            nsMgr.AddNamespace("cac", "urn:oasis:names:specification:ubl:schema:xsd:CommonAggregateComponents-2");
            nsMgr.AddNamespace("cbc", "urn:oasis:names:specification:ubl:schema:xsd:CommonBasicComponents-2");
            XmlNode xmlNode = xmlDoc.GetElementsByTagName("Order")[0];

            XmlDocument xml2 = new XmlDocument();
            // Same root and element order as the EODC overload, so both overloads produce
            // identical headers for the same order and code.
            XmlElement xmlOrderResponse = NorsaVexPeppol.SetDocument(xml2, "OR");
            xml2.AppendChild(xmlOrderResponse);

            AddElement(xml2, xmlOrderResponse, "CustomizationID", "urn:fdc:peppol.eu:poacc:trns:order_response_advanced:3", "", "");
            AddElement(xml2, xmlOrderResponse, "ProfileID", "urn:fdc:peppol.eu:poacc:bis:advanced_ordering:3", "", "");

            try
            {
                NorsaVexPeppol.AddElement(xml2, xmlOrderResponse, "ID", "OR." + DateTime.Now.ToString("yyMMddHHmmss"), "", "");
            }
            catch { }

            try
            {
                XmlNode sellingOrderID = xmlNode.SelectNodes("cbc:SalesOrderID", nsMgr)[0];
                NorsaVexPeppol.AddElement(xml2, xmlOrderResponse, "SalesOrderID", sellingOrderID.InnerText, "", "");
            }
            catch { }

            try
            {
                NorsaVexPeppol.AddElement(xml2, xmlOrderResponse, "IssueDate", DateTime.Now.ToString("yyyy-MM-dd"), "", "");
            }
            catch { }

            try
            {
                NorsaVexPeppol.AddElement(xml2, xmlOrderResponse, "IssueTime", DateTime.Now.ToString("HH:mm:ss"), "", "");
            }
            catch { }

            try
            {
                NorsaVexPeppol.AddElement(xml2, xmlOrderResponse, "OrderResponseCode", responsecode, "", "");
            }
            catch { }

            try
            {
                XmlNode note = xmlNode.SelectNodes("cbc:Note", nsMgr)[0];
                NorsaVexPeppol.AddElement(xml2, xmlOrderResponse, "Note", note.InnerText, "", "");
            }
            catch { }

            try
            {
                XmlNode currencyCode = xmlNode.SelectNodes("cbc:DocumentCurrencyCode", nsMgr)[0];
                NorsaVexPeppol.AddElement(xml2, xmlOrderResponse, "DocumentCurrencyCode", currencyCode.InnerText, "", "");
            }
            catch { }

            try
            {
                XmlNode customerRef = xmlNode.SelectNodes("cbc:CustomerReference", nsMgr)[0];
                NorsaVexPeppol.AddElement(xml2, xmlOrderResponse, "CustomerReference", customerRef.InnerText, "", "");
            }
            catch { }

            try
            {
                XmlNode orderId = xmlNode.SelectNodes("cbc:ID", nsMgr)[0];
                XmlElement xmlOrdRef = NorsaVexPeppol.AddElement(xml2, xmlOrderResponse, "OrderReference");
                NorsaVexPeppol.AddElement(xml2, xmlOrdRef, "ID", orderId.InnerText, "", "");
            }
            catch { }

            XmlElement xmlSeller = NorsaVexPeppol.AddElement(xml2, xmlOrderResponse, "SellerSupplierParty");
            XmlElement xmlSellerParty = NorsaVexPeppol.AddElement(xml2, xmlSeller, "Party");
            // Unguarded as in the other overload: a seller EndpointID without schemeID aborts the
            // response before any file is written.
            XmlNode endPointID = xmlNode.SelectNodes("cac:SellerSupplierParty/cac:Party/cbc:EndpointID", nsMgr)[0];
            AddElement(xml2, xmlSellerParty, "EndpointID", endPointID.InnerText, "schemeID", endPointID.Attributes["schemeID"].Value);

            try
            {
                XmlNode sellerName = xmlNode.SelectNodes("cac:SellerSupplierParty/cac:Party/cac:PartyLegalEntity/cbc:RegistrationName", nsMgr)[0];
                string sellerNameText = sellerName.InnerText;
                XmlElement xmlSellerPartyLegalEntity = NorsaVexPeppol.AddElement(xml2, xmlSellerParty, "PartyLegalEntity");
                AddElement(xml2, xmlSellerPartyLegalEntity, "RegistrationName", sellerNameText, "", "");
            }
            catch { }

            XmlElement xmlBuyer = NorsaVexPeppol.AddElement(xml2, xmlOrderResponse, "BuyerCustomerParty");
            XmlElement xmlBuyerParty = NorsaVexPeppol.AddElement(xml2, xmlBuyer, "Party");
            // The buyer EndpointID and its schemeID attribute are likewise required here.
            XmlNode buyerEndpointID = xmlNode.SelectNodes("cac:BuyerCustomerParty/cac:Party/cbc:EndpointID", nsMgr)[0];
            AddElement(xml2, xmlBuyerParty, "EndpointID", buyerEndpointID.InnerText, "schemeID", buyerEndpointID.Attributes["schemeID"].Value);

            try
            {
                XmlNode buyerName = xmlNode.SelectNodes("cac:BuyerCustomerParty/cac:Party/cac:PartyLegalEntity/cbc:RegistrationName", nsMgr)[0];
                string buyerNameText = buyerName.InnerText;
                XmlElement xmlBuyerPartyLegalEntity = NorsaVexPeppol.AddElement(xml2, xmlBuyerParty, "PartyLegalEntity");
                AddElement(xml2, xmlBuyerPartyLegalEntity, "RegistrationName", buyerNameText, "", "");
            }
            catch { }

            bool hasDiliveryDate = false;
            try
            {
                XmlNode startDate = xmlNode.SelectNodes("cac:Delivery/cac:RequestedDeliveryPeriod/cbc:StartDate", nsMgr)[0];
                if (startDate != null) hasDiliveryDate = true;
            }
            catch { }

            try
            {
                XmlNode startTime = xmlNode.SelectNodes("cac:Delivery/cac:RequestedDeliveryPeriod/cbc:StartTime", nsMgr)[0];
                if (startTime != null) hasDiliveryDate = true;
            }
            catch { }

            try
            {
                XmlNode endDate = xmlNode.SelectNodes("cac:Delivery/cac:RequestedDeliveryPeriod/cbc:EndDate", nsMgr)[0];
                if (endDate != null) hasDiliveryDate = true;
            }
            catch { }

            try
            {
                XmlNode endTime = xmlNode.SelectNodes("cac:Delivery/cac:RequestedDeliveryPeriod/cbc:EndTime", nsMgr)[0];
                if (endTime != null) hasDiliveryDate = true;
            }
            catch { }

            if (hasDiliveryDate)
            {
                XmlElement xmlDlv = NorsaVexPeppol.AddElement(xml2, xmlOrderResponse, "Delivery");
                XmlElement xmlDlvPromisedPeriod = NorsaVexPeppol.AddElement(xml2, xmlDlv, "PromisedDeliveryPeriod");

                try
                {
                    XmlNode startDate = xmlNode.SelectNodes("cac:Delivery/cac:RequestedDeliveryPeriod/cbc:StartDate", nsMgr)[0];
                    AddElement(xml2, xmlDlvPromisedPeriod, "StartDate", startDate.InnerText, "", "");
                }
                catch { }
                try
                {
                    XmlNode startTime = xmlNode.SelectNodes("cac:Delivery/cac:RequestedDeliveryPeriod/cbc:StartTime", nsMgr)[0];
                    AddElement(xml2, xmlDlvPromisedPeriod, "StartTime", startTime.InnerText, "", "");
                }
                catch { }
                try
                {
                    XmlNode endDate = xmlNode.SelectNodes("cac:Delivery/cac:RequestedDeliveryPeriod/cbc:EndDate", nsMgr)[0];
                    AddElement(xml2, xmlDlvPromisedPeriod, "EndDate", endDate.InnerText, "", "");
                }
                catch { }
                try
                {
                    XmlNode endTime = xmlNode.SelectNodes("cac:Delivery/cac:RequestedDeliveryPeriod/cbc:EndTime", nsMgr)[0];
                    AddElement(xml2, xmlDlvPromisedPeriod, "EndTime", endTime.InnerText, "", "");
                }
                catch { }
            }

            // With "AB" the response ends after the header, parties and delivery period. Any other
            // value, including an empty string, copies every OrderLine exactly as the EODC
            // overload does.
            if (responsecode != "AB")
            {
                XmlNodeList xmlLineItems = xmlNode.SelectNodes("cac:OrderLine", nsMgr);

                foreach (XmlNode line in xmlLineItems)
                {
                    XmlElement xmlOrderLine = NorsaVexPeppol.AddElement(xml2, xmlOrderResponse, "OrderLine");
                    XmlElement xmlLineItem = NorsaVexPeppol.AddElement(xml2, xmlOrderLine, "LineItem");
                    try
                    {
                        XmlNode id = line.SelectNodes("cac:LineItem/cbc:ID", nsMgr)[0];
                        AddElement(xml2, xmlLineItem, "ID", id.InnerText, "", "");
                    }
                    catch { }
                    AddElement(xml2, xmlLineItem, "LineStatusCode", "5", "", "");
                    try
                    {
                        XmlNode qty = line.SelectNodes("cac:LineItem/cbc:Quantity", nsMgr)[0];
                        AddElement(xml2, xmlLineItem, "Quantity", qty.InnerText, "unitCode", qty.Attributes["unitCode"].Value);
                    }
                    catch { }

                    XmlElement xmlItem = NorsaVexPeppol.AddElement(xml2, xmlLineItem, "Item");
                    // As in the other overload, a line without an item name throws and no file is
                    // saved.
                    XmlNode itemName = line.SelectNodes("cac:LineItem/cac:Item/cbc:Name", nsMgr)[0];
                    AddElement(xml2, xmlItem, "Name", itemName.InnerText, "", "");

                    XmlElement xmlOrdLineRef = NorsaVexPeppol.AddElement(xml2, xmlOrderLine, "OrderLineReference");
                    try
                    {
                        XmlNode lineId = line.SelectNodes("cac:LineItem/cbc:ID", nsMgr)[0];
                        AddElement(xml2, xmlOrdLineRef, "LineID", lineId.InnerText, "", "");
                    }
                    catch { }
                }
            }

            xml2.Save(filename);
        }

        /// <summary>
        /// Appends &lt;cbc:name&gt;value&lt;/cbc:name&gt; to xmlParent. For example, ("EndpointID",
        /// "123", "schemeID", "0000") gives a cbc:EndpointID with schemeID "0000" and text 123. An
        /// empty value adds nothing, which lets callers pass optional values straight in; an empty
        /// attName means no attribute.
        /// </summary>
        public void AddElement(XmlDocument xml, XmlElement xmlParent, string name, string value, string attName, string attValue)
        {
            if (value == "") return;

            XmlElement xmlChild = xml.CreateElement(this.sPrefix_cbc, name, this.sNamespace_cbc);

            // SetAttribute without a namespace URI, so schemeID, unitCode and listID are written
            // as plain, unprefixed attributes.
            if (attName != "") xmlChild.SetAttribute(attName, attValue);
            xmlChild.InnerText = value;
            xmlParent.AppendChild(xmlChild);
        }
    }

    /// <summary>
    /// Builds a UBL Invoice Response for a received invoice. Party data comes from the company's
    /// PEPPOL setting and the business partner tables, not from the invoice XML.
    /// </summary>
    public class JALRABEXPeppol_InvoiceResponse
    {
        private Company c;
        private string sPrefix_cac = "cac";
        private string sPrefix_cbc = "cbc";
        private string sNamespace_cac = "urn:oasis:names:specification:ubl:schema:xsd:CommonAggregateComponents-2";
        private string sNamespace_cbc = "urn:oasis:names:specification:ubl:schema:xsd:CommonBasicComponents-2";

        public JALRABEXPeppol_InvoiceResponse()
        {

        }

        public JALRABEXPeppol_InvoiceResponse(Company company)
        {
            c = company;
        }

        /// <summary>
        /// si is cast straight to SIDC, so any other type throws InvalidCastException. code becomes
        /// ResponseCode; action, reason and desc are used only when code is UQ, RE or CA. If the
        /// partner has no PEPPOL id, a message box is shown and the method returns without a file.
        /// </summary>
        public void CreateXML(string filename, SI si, string code, string action, string reason, string desc)
        {
            XmlDocument xmlDoc = new XmlDocument();
            XmlNamespaceManager nsMgr = new XmlNamespaceManager(new NameTable());
            nsMgr.AddNamespace("cac", "urn:oasis:names:specification:ubl:schema:xsd:CommonAggregateComponents-2");
            nsMgr.AddNamespace("cbc", "urn:oasis:names:specification:ubl:schema:xsd:CommonBasicComponents-2");
            XmlNode xmlNode = xmlDoc.GetElementsByTagName("Order")[0];

            XmlDocument xml2 = new XmlDocument();
            XmlElement xmlInvoiceResponse = NorsaVexPeppol.SetDocument(xml2, "IR");
            xml2.AppendChild(xmlInvoiceResponse);

            // Written through the local AddElement, so these fixed identifiers come out as cbc
            // elements directly under the root that SetDocument creates for "IR".
            AddElement(xml2, xmlInvoiceResponse, "CustomizationID", "urn:fdc:peppol.eu:poacc:trns:invoice_response:3", "", "");
            AddElement(xml2, xmlInvoiceResponse, "ProfileID", "urn:fdc:peppol.eu:poacc:bis:invoice_response:3", "", "");

            try
            {
                // Same scheme as the order response ID: "IR." plus the local time as yyMMddHHmmss,
                // unique only to the second.
                NorsaVexPeppol.AddElement(xml2, xmlInvoiceResponse, "ID", "IR." + DateTime.Now.ToString("yyMMddHHmmss"), "", "");
            }
            catch { }

            try
            {
                NorsaVexPeppol.AddElement(xml2, xmlInvoiceResponse, "IssueDate", DateTime.Now.ToString("yyyy-MM-dd"), "", "");
            }
            catch { }

            try
            {
                NorsaVexPeppol.AddElement(xml2, xmlInvoiceResponse, "IssueTime", DateTime.Now.ToString("HH:mm:ss"), "", "");
            }
            catch { }

            // A fresh setting object is loaded each time. Every response built re-queries the
            // database, calls GetToken and GetC5Activation, and updates the CurrentAccess PEPPOL
            // flags as a side effect.
            JALRABEXPeppolSetting endpoint = new JALRABEXPeppolSetting();
            endpoint.Load();

            // PeppolId is split as scheme:id, so _supplier[0] becomes schemeID and _supplier[1]
            // the endpoint text. If Load found nothing, PeppolId is empty, Split returns one
            // element, and _supplier[1] throws out of CreateXML with no file written.
            string[] _supplier = endpoint.PeppolId.Split(':');

            XmlElement xmlSender = NorsaVexPeppol.AddElement(xml2, xmlInvoiceResponse, "SenderParty");
            AddElement(xml2, xmlSender, "EndpointID", _supplier[1], "schemeID", _supplier[0]);
            XmlElement xmlSenderParty = NorsaVexPeppol.AddElement(xml2, xmlSender, "PartyLegalEntity");
            // An empty company name makes AddElement skip RegistrationName, leaving
            // PartyLegalEntity empty.
            AddElement(xml2, xmlSenderParty, "RegistrationName", CurrentAccess.sCompanyName, "", "");

            // Single quotes in both codes are doubled so that they stay inside the SQL string
            // literals.
            string sqlBpInfo = @"SELECT * FROM jalrabexBPInfo WHERE sCompanyCode = '" + (CurrentAccess.sCompanyCode + "").Replace("'", "''") +
                                "' AND sBPCode = '" + (((SIDC)si).sBPCode + "").Replace("'", "''") + "'";
            DataTable dtBP = JALRABEXUtility.getDataTable(sqlBpInfo, false);

            // Rows[0] is read outside the try. If the partner has no jalrabexBPInfo row, the
            // value is empty and the message below is shown.
            string buyerPeppol = dtBP.Rows.Count > 0 ? dtBP.Rows[0]["sBPInfoOthers"] + "" : "";
            try
            {
                // Returning here skips xml2.Save, so nothing is written for this invoice.
                if (buyerPeppol == "") {
                    JALRABEXMessageBox.Show("Unable to create file. Business Partner is not or has yet to check for PEPPOL ready.");
                    return;
                }
            }
            catch {
                JALRABEXMessageBox.Show("Unable to create file. Business Partner is not or has yet to check for PEPPOL ready.");
                return;
            }

            // The partner value uses the same scheme:id form; text without a colon makes _buyer[1]
            // throw, and that is not caught here.
            string[] _buyer = buyerPeppol.Split(':');

            XmlElement xmlReceiver = NorsaVexPeppol.AddElement(xml2, xmlInvoiceResponse, "ReceiverParty");
            AddElement(xml2, xmlReceiver, "EndpointID", _buyer[1], "schemeID", _buyer[0]);
            XmlElement xmlReceiverParty = NorsaVexPeppol.AddElement(xml2, xmlReceiver, "PartyLegalEntity");
            // The receiver's legal name is looked up by BP code through JALRABEXUtility.getBPName,
            // not taken from jalrabexBPInfo.
            AddElement(xml2, xmlReceiverParty, "RegistrationName", JALRABEXUtility.getBPName(((SIDC)si).sBPCode), "", "");

            XmlElement xmlDocResponse = NorsaVexPeppol.AddElement(xml2, xmlInvoiceResponse, "DocumentResponse");
            XmlElement xmlResponse = NorsaVexPeppol.AddElement(xml2, xmlDocResponse, "Response");
            AddElement(xml2, xmlResponse, "ResponseCode", code, "", "");
            // EffectiveDate is today's local date, not the invoice date.
            AddElement(xml2, xmlResponse, "EffectiveDate", DateTime.Now.ToString("yyyy-MM-dd"), "", "");
            // Only these three codes get a Status block. For "RE" with reason "X", action "Y" and
            // desc "Z", the output is Status holding StatusReasonCode X with listID Y, followed by
            // StatusReason Z.
            if ((code == "UQ") || (code == "RE") || (code == "CA"))
            {
                XmlElement xmlStatus = NorsaVexPeppol.AddElement(xml2, xmlResponse, "Status");
                // An empty reason makes AddElement skip StatusReasonCode, leaving Status with at
                // most a StatusReason.
                AddElement(xml2, xmlStatus, "StatusReasonCode", reason, "listID", action);
                if (desc != "")
                    AddElement(xml2, xmlStatus, "StatusReason", desc, "", "");
            }

            XmlElement xmlDocRef = NorsaVexPeppol.AddElement(xml2, xmlDocResponse, "DocumentReference");
            // An empty sSIRef omits the referenced ID, because AddElement skips empty values.
            AddElement(xml2, xmlDocRef, "ID", ((SIDC)si).sSIRef, "", "");
            // The invoice date is normalised through JALRABEXConvert.ToDateTime and written as
            // yyyy-MM-dd.
            AddElement(xml2, xmlDocRef, "IssueDate", JALRABEXConvert.ToDateTime(((SIDC)si).dtSIDate).ToString("yyyy-MM-dd"), "", "");
            // The document type code is fixed as "380" for every response.
            AddElement(xml2, xmlDocRef, "DocumentTypeCode", "380", "", "");

            xml2.Save(filename);
        }

        /// <summary>
        /// Same behaviour as the order response's AddElement: cbc prefix and namespace, skipped
        /// when value is empty, unprefixed attribute when attName is given.
        /// </summary>
        public void AddElement(XmlDocument xml, XmlElement xmlParent, string name, string value, string attName, string attValue)
        {
            if (value == "") return;

            XmlElement xmlChild = xml.CreateElement(this.sPrefix_cbc, name, this.sNamespace_cbc);

            if (attName != "") xmlChild.SetAttribute(attName, attValue);
            xmlChild.InnerText = value;
            xmlParent.AppendChild(xmlChild);
        }
    }

    public class PeppolTaxCode
    {
        public static string ConvertToPeppolTax(string tax)
        {
            return "";
        }
    }

    /// <summary>
    /// Per-company PEPPOL access-point settings, kept encrypted in one row of
    /// jalrabexPeppolSetting.
    /// </summary>
    public class JALRABEXPeppolSetting
    {
        private string api_key = "";
        private string api_secret = "";
        /// <summary>
        /// Holds the company's own id in scheme:id form; JALRABEXPeppol_InvoiceResponse splits it
        /// on ':' for the sender EndpointID.
        /// </summary>
        private string peppol_id = "";
        private bool peppol_c5 = false;
        //C5 State
        private string c5_state = "";

        public string ApiKey
        {
            get { return api_key; }
            set { api_key = value; }
        }

        public string ApiSecret
        {
            get { return api_secret; }
            set { api_secret = value; }
        }

        public string PeppolId
        {
            get { return peppol_id; }
            set { peppol_id = value; }
        }

        public bool PeppolC5
        {
            get { return peppol_c5; }
            set { peppol_c5 = value; }
        }

        public string C5State
        {
            get { return c5_state; }
            set { c5_state = value; }
        }

        public JALRABEXPeppolSetting()
        {

        }

        /// <summary>
        /// Fills the key, secret and id from the company's row if the table and row exist. Any
        /// failure is swallowed, so the fields keep their previous values, which are empty strings
        /// on a new object. Callers learn about success only through CurrentAccess.isPeppolReady
        /// and isC5Ready.
        /// </summary>
        public void Load()
        {
            try
            {
                //check wheter the table exists or not
                string sqlExistTable = "SELECT * FROM sys.tables where name = 'jalrabexPeppolSetting' AND schema_id IN (SELECT SCHEMA_ID())";
                // SCHEMA_ID() with no argument returns the caller's default schema, so only a
                // table in that schema counts as existing.
                DataTable dtExistTable = JALRABEXUtility.getDataTable(sqlExistTable, false);
                if (dtExistTable.Rows.Count != 0)
                {
                    //the table exists, check the data
                    string sqlPeppolID = "SELECT * FROM [jalrabexPeppolSetting] WHERE sCompanyCode = '" + (CurrentAccess.sCompanyCode + "").Replace("'", "''") + "'";
                    DataTable dtPeppolID = JALRABEXUtility.getDataTable(sqlPeppolID, false);
                    if (dtPeppolID.Rows.Count != 0)
                    {
                        try
                        {
                            string strPeppolSetting = dtPeppolID.Rows[0]["sPeppolSetting"].ToString();
                            // The decrypted text is expected as key|secret|id with an optional
                            // fourth part. Fewer than three parts throws IndexOutOfRangeException
                            // inside the inner try and stops the load at that point.
                            string[] peppolParam = JALRABEXEncrypt.Decrypt(strPeppolSetting).Split('|');

                            api_key = peppolParam[0];
                            api_secret = peppolParam[1];
                            peppol_id = peppolParam[2];

                            // Set once the three parts are read and before the network calls, so a
                            // failure in GetToken or GetC5Activation leaves isPeppolReady true and
                            // isC5Ready unchanged.
                            CurrentAccess.isPeppolReady = true;

                            NorsaVexDatapost datapost = new NorsaVexDatapost(api_key, api_secret);

                            datapost.GetToken();
                            // The C5 status comes from the remote service for peppol_id, not from
                            // the flag saved in the row.
                            bool c5_ready = datapost.GetC5Activation(peppol_id);
                            CurrentAccess.isC5Ready = c5_ready;
                        }
                        catch { }
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Creates the table on first use or deletes the company's existing row, then inserts one
        /// new row. Each company therefore has at most one row, and Load always reads Rows[0].
        /// </summary>
        public void Save()
        {
            //check wheter the table exists or not
            string sqlExistTable = "SELECT * FROM sys.tables where name = 'jalrabexPeppolSetting' AND schema_id IN (SELECT SCHEMA_ID())";
            DataTable dtExistTable = JALRABEXUtility.getDataTable(sqlExistTable, false);
            if (dtExistTable.Rows.Count == 0)
            {
                //the table does not exists, create the table
                sqlExistTable = "CREATE TABLE [jalrabexPeppolSetting] ([sCompanyCode] [nvarchar](4) NOT NULL, [sPeppolSetting] [nvarchar](max) NOT NULL)";
                JALRABEXUtility.executeSqlQuery(sqlExistTable);
            }
            else
                JALRABEXUtility.executeSqlQuery("DELETE FROM [jalrabexPeppolSetting] WHERE sCompanyCode = '" + (CurrentAccess.sCompanyCode + "").Replace("'", "''") + "'");

            // then add the data
            string strSetting = api_key + "|" + api_secret + "|" + peppol_id;
            // The flag is appended as a fourth part. For example, key "k", secret "s", id
            // "0000:123" and peppol_c5 true give "k|s|0000:123|1" before encryption. A '|' inside
            // any value would shift the parts that Load reads.
            if (peppol_c5)
                strSetting += "|1";
            else
                strSetting += "|0";

            strSetting = JALRABEXEncrypt.Encrypt(strSetting);
            System.Data.SqlClient.SqlParameter[] spSetting = new System.Data.SqlClient.SqlParameter[1];
            // Only the encrypted setting goes in as a SqlParameter; the company code is embedded
            // with its quotes doubled.
            spSetting[0] = new System.Data.SqlClient.SqlParameter("setting", strSetting);
            JALRABEXUtility.executeSqlQuery("INSERT INTO [jalrabexPeppolSetting] VALUES('" + (CurrentAccess.sCompanyCode + "").Replace("'", "''") + "', @setting)",
                                        spSetting);
        }

        public bool Valid()
        {
            return true;
        }
    }

    /// <summary>
    /// Prepaid credit balance and its expiry for the current company, stored encrypted in
    /// jalrabexPeppolCredit.
    /// </summary>
    public class JALRABEXPeppolCredit
    {
        /// <summary>
        /// 0 together with the year-1900 expiry is the default returned whenever no credit can be
        /// read.
        /// </summary>
        private int iCredit = 0;
        private DateTime dtExpire = new DateTime(1900, 1, 1);

        public int Credit
        {
            get { return iCredit; }
            set { iCredit = value; }
        }

        public DateTime ExpireDate
        {
            get { return dtExpire; }
            set { dtExpire = value; }
        }

        public JALRABEXPeppolCredit()
        {

        }

        /// <summary>
        /// Any missing table, missing row, decrypt failure or parse failure ends with 0 credit and
        /// the year-1900 expiry, so callers always get a usable value and never an exception.
        /// </summary>
        public void Load()
        {
            try
            {
                //check for existing table
                string sqlExistTable = "SELECT * FROM sys.tables where name = 'jalrabexPeppolCredit' AND schema_id IN (SELECT SCHEMA_ID())";
                // Checks the caller's default schema, as in the setting class.
                DataTable dtExistTable = JALRABEXUtility.getDataTable(sqlExistTable, false);
                if (dtExistTable.Rows.Count == 0)
                {
                    //the table does not exist yet, return default setting that is 0 credit.
                    iCredit = 0;
                    dtExpire = new DateTime(1900, 1, 1);
                    return;
                }

                //the table exists, check the data
                string sqlPeppolCredit = "SELECT * FROM [jalrabexPeppolCredit] WHERE sCompanyCode = '" + (CurrentAccess.sCompanyCode + "").Replace("'", "''") + "'";
                DataTable dtPeppolCredit = JALRABEXUtility.getDataTable(sqlPeppolCredit, false);
                if (dtPeppolCredit.Rows.Count == 0)
                {
                    //the data does not exist yet, retrn default setting that is 0 credit.
                    iCredit = 0;
                    dtExpire = new DateTime(1900, 1, 1);
                    return;
                }

                string strPeppolCredit = dtPeppolCredit.Rows[0]["sPeppolCredit"].ToString();
                // The decrypted text is expected as credit|date; a missing second part throws and
                // drops to the catch defaults.
                string[] peppolParam = JALRABEXEncrypt.Decrypt(strPeppolCredit).Split('|');

                iCredit = Convert.ToInt32(peppolParam[0]);
                // Convert.ToDateTime parses with the current culture. Save writes yyyy-MM-dd,
                // which that parse reads back.
                dtExpire = Convert.ToDateTime(peppolParam[1]);
            }
            catch
            {
                iCredit = 0;
                dtExpire = new DateTime(1900, 1, 1);
            }
        }

        /// <summary>
        /// Same replace-by-company pattern as JALRABEXPeppolSetting.Save: create the table on first
        /// use, otherwise delete this company's row, then insert the new one.
        /// </summary>
        public void Save()
        {
            //check wheter the table exists or not
            string sqlExistTable = "SELECT * FROM sys.tables where name = 'jalrabexPeppolCredit' AND schema_id IN (SELECT SCHEMA_ID())";
            DataTable dtExistTable = JALRABEXUtility.getDataTable(sqlExistTable, false);
            if (dtExistTable.Rows.Count == 0)
            {
                //the table does not exists, create the table
                sqlExistTable = "CREATE TABLE [jalrabexPeppolCredit] ([sCompanyCode] [nvarchar](4) NOT NULL, [sPeppolCredit] [nvarchar](max) NOT NULL)";
                JALRABEXUtility.executeSqlQuery(sqlExistTable);
            }
            else
                JALRABEXUtility.executeSqlQuery("DELETE FROM [jalrabexPeppolCredit] WHERE sCompanyCode = '" + (CurrentAccess.sCompanyCode + "").Replace("'", "''") + "'");

            // then add the data
            string strSetting = iCredit.ToString() + "|" + dtExpire.ToString("yyyy-MM-dd");

            // Before encryption the text is the credit and the date; for example, 25 credits give
            // "25|" followed by the expiry as yyyy-MM-dd. The time of day is dropped, so Load
            // always gets the expiry at midnight.
            strSetting = JALRABEXEncrypt.Encrypt(strSetting);
            System.Data.SqlClient.SqlParameter[] spSetting = new System.Data.SqlClient.SqlParameter[1];
            spSetting[0] = new System.Data.SqlClient.SqlParameter("setting", strSetting);
            JALRABEXUtility.executeSqlQuery("INSERT INTO [jalrabexPeppolCredit] VALUES('" + (CurrentAccess.sCompanyCode + "").Replace("'", "''") + "', @setting)",
                                        spSetting);
        }
    }

    /// <summary>
    /// Public-field holder for one tax line: a code, a whole-number percent, and the taxable and
    /// tax amounts as decimals. It has no logic of its own.
    /// </summary>
    public class JALRABEXPeppolTaxTotal
    {
        public string sCode;
        public int iPercent;
        public decimal nTaxableAmount;
        public decimal nTaxAmount;
        public JALRABEXPeppolTaxTotal() { }
    }

    /// <summary>
    /// Tax totals keyed by PeppolTaxCode. Unlike JALRABEXPeppolTaxTotal, TaxPercent is decimal, so
    /// fractional rates fit.
    /// </summary>
    public class TaxTotalObject
    {
        public decimal TaxableAmount;
        public decimal TaxAmount;
        public string PeppolTaxCode;
        public decimal TaxPercent;
    }
}
