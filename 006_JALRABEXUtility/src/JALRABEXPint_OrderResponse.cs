/*
 * Builds an order response from the order document stored in eo.sPeppolData and saves it to the
 * given file. Most values are copied from the order: references, currency, note, both parties, the
 * requested delivery period (written as the promised period) and each order line; the response
 * code comes from the caller. Optional values are read inside try blocks, where a missing node
 * makes SelectNodes(...)[0] null and the resulting exception skips only that element. Elements are
 * appended in call order, so the order of the blocks sets the order of elements in the output.
 */
using System;
using System.Text;
using System.Xml;
using System.Data;
using System.Collections.Generic;
using JALRABEX.BusinessLayer;

namespace JALRABEX.Utility
{
    public class JALRABEXPint_OrderResponse : JALRABEXPint
    {
        public JALRABEXPint_OrderResponse()
        { }

        public JALRABEXPint_OrderResponse(Company company)
        {
            c = company;
        }

        public void CreateXML(string filename, EO eo, string responsecode, string uuid)
        {
            // Load previous XML data
            XmlDocument _xml = new XmlDocument();
            // The byte-order mark kept by JALRABEXPint_Order.LoadXML is removed here before
            // parsing. An empty or malformed sPeppolData makes LoadXml throw out of the method.
            string s = eo.sPeppolData;
            string _BOM = Encoding.UTF8.GetString(Encoding.UTF8.GetPreamble());
            if (s.StartsWith(_BOM, StringComparison.Ordinal))
                s = s.Remove(0, _BOM.Length);
            _xml.LoadXml(s);
            XmlNamespaceManager _xmlns = new XmlNamespaceManager(new NameTable());
            _xmlns.AddNamespace("cac", @"urn:oasis:names:specification:ubl:schema:xsd:CommonAggregateComponents-2");
            _xmlns.AddNamespace("cbc", @"urn:oasis:names:specification:ubl:schema:xsd:CommonBasicComponents-2");
            // Takes the first unprefixed Order element. The cbc and cac prefixes in the paths
            // below resolve through _xmlns, not through whatever prefixes the stored file uses.
            XmlNode node = _xml.GetElementsByTagName("Order")[0];

            XmlDocument xml = new XmlDocument();
            XmlElement xmlElement = SetDocument(xml, "OR");
            xml.AppendChild(xmlElement);

            AddElement(xml, xmlElement, "CustomizationID", "urn:fdc:peppol.eu:poacc:trns:order_response_advanced:3", "", "");
            AddElement(xml, xmlElement, "ProfileID", "urn:fdc:peppol.eu:poacc:bis:advanced_ordering:3", "", "");

            try
            {
                // 'OR.' plus local time to the second, so responses made within the same second
                // get the same ID.
                AddElement(xml, xmlElement, "ID", "OR." + DateTime.Now.ToString("yyMMddHHmmss"), "", "");
            }
            catch 
            {
            }
            try
            {
                // This and the other header values below are copied only when the order has them.
                XmlNode ac = node.SelectNodes("cbc:SalesOrderID", _xmlns)[0];
                AddElement(xml, xmlElement, "SalesOrderID", ac.InnerText, "", "");
            }
            catch 
            {
            }
            try
            {
                AddElement(xml, xmlElement, "IssueDate", DateTime.Now.ToString("yyyy-MM-dd"), "", "");
            }
            catch
            {
            }
            try
            {
                AddElement(xml, xmlElement, "IssueTime", DateTime.Now.ToString("HH:mm:ss"), "", "");
            }
            catch
            {
            }
            try
            {
                AddElement(xml, xmlElement, "OrderResponseCode", responsecode, "", "");
            }
            catch
            {
            }
            try
            {
                XmlNode ac = node.SelectNodes("cbc:Note", _xmlns)[0];
                AddElement(xml, xmlElement, "Note", ac.InnerText, "", "");
            }
            catch
            {
            }
            try
            {
                XmlNode ac = node.SelectNodes("cbc:DocumentCurrencyCode", _xmlns)[0];
                AddElement(xml, xmlElement, "DocumentCurrencyCode", ac.InnerText, "", "");
            }
            catch 
            {
            }
            try
            {
                XmlNode ac = node.SelectNodes("cbc:CustomerReference", _xmlns)[0];
                AddElement(xml, xmlElement, "CustomerReference", ac.InnerText, "", "");
            }
            catch 
            {
            }
            try 
            {
                // The order's own ID is echoed back as OrderReference/ID, so the response names
                // the order it answers.
                XmlNode ac = node.SelectNodes("cbc:ID", _xmlns)[0];
                XmlElement element = AddElement(xml, xmlElement, "OrderReference");
                AddElement(xml, element, "ID", ac.InnerText, "", "");
            }
            catch 
            {
            }
            XmlElement elementSupplier = AddElement(xml, xmlElement, "SellerSupplierParty");
            XmlElement elementSupplierParty = AddElement(xml, elementSupplier, "Party");
            // The seller EndpointID and its schemeID are required here. Because they sit outside
            // any try, a missing node or attribute throws and no file is saved.
            XmlNode supplierendpointid = node.SelectNodes("cac:SellerSupplierParty/cac:Party/cbc:EndpointID", _xmlns)[0];
            AddElement(xml, elementSupplierParty, "EndpointID", supplierendpointid.InnerText, "schemeID", supplierendpointid.Attributes["schemeID"].Value);
            try
            {
                // PartyIdentification is copied only when both the ID and its schemeID attribute
                // exist. Otherwise the exception comes before AddElement runs, and nothing is
                // added.
                XmlNode supplierpartyid = node.SelectNodes("cac:SellerSupplierParty/cac:Party/cac:PartyIdentification/cbc:ID", _xmlns)[0];
                string supplierpartyscheme = supplierpartyid.Attributes["schemeID"].Value;
                XmlElement elementSupplierID = AddElement(xml, elementSupplierParty, "PartyIdentification");
                AddElement(xml, elementSupplierID, "ID", supplierpartyid.InnerText, "schemeID", supplierpartyscheme);
            }
            catch 
            {
            }
            try
            {
                XmlNode legalentity = node.SelectNodes("cac:SellerSupplierParty/cac:Party/cac:PartyLegalEntity/cbc:RegistrationName", _xmlns)[0];
                string registrationname = legalentity.InnerText;
                XmlElement element = AddElement(xml, elementSupplierParty, "PartyLegalEntity");
                AddElement(xml, element, "RegistrationName", registrationname, "", "");
            }
            catch 
            {
            }
            // The buyer block mirrors the seller block: EndpointID and schemeID are required,
            // while identification and legal name are optional.
            XmlElement elementCustomer = AddElement(xml, xmlElement, "BuyerCustomerParty");
            XmlElement elementCustomerParty = AddElement(xml, elementCustomer, "Party");
            XmlNode customerendpointid = node.SelectNodes("cac:BuyerCustomerParty/cac:Party/cbc:EndpointID", _xmlns)[0];
            AddElement(xml, elementCustomerParty, "EndpointID", customerendpointid.InnerText, "schemeID", customerendpointid.Attributes["schemeID"].Value);
            try 
            {
                XmlNode customerpartyid = node.SelectNodes("cac:BuyerCustomerParty/cac:Party/cac:PartyIdentification/cbc:ID", _xmlns)[0];
                string customerpartyscheme = customerpartyid.Attributes["schemeID"].Value;
                XmlElement elementCustomerID = AddElement(xml, elementCustomerParty, "PartyIdentification");
                AddElement(xml, elementCustomerID, "ID", customerpartyid.InnerText, "schemeID", customerpartyscheme);
            }
            catch { }
            try
            {
                XmlNode legalentity = node.SelectNodes("cac:BuyerCustomerParty/cac:Party/cac:PartyLegalEntity/cbc:RegistrationName", _xmlns)[0];
                string registrationname = legalentity.InnerText;
                XmlElement element = AddElement(xml, elementCustomerParty, "PartyLegalEntity");
                AddElement(xml, element, "RegistrationName", registrationname, "", "");
            }
            catch 
            {
            }

            // These four probes only decide whether a Delivery block is needed: any one of
            // StartDate, StartTime, EndDate or EndTime under RequestedDeliveryPeriod sets the
            // flag.
            bool deliveryfound = false;
            try
            {
                XmlNode sdate = node.SelectNodes("cac:Delivery/cac:RequestedDeliveryPeriod/cbc:StartDate", _xmlns)[0];
                if (sdate != null) deliveryfound = true;
            }
            catch 
            {
            }
            try
            {
                XmlNode sdate = node.SelectNodes("cac:Delivery/cac:RequestedDeliveryPeriod/cbc:StartTime", _xmlns)[0];
                if (sdate != null) deliveryfound = true;
            }
            catch 
            {

            }
            try
            {
                XmlNode sdate = node.SelectNodes("cac:Delivery/cac:RequestedDeliveryPeriod/cbc:EndDate", _xmlns)[0];
                if (sdate != null) deliveryfound = true;
            }
            catch 
            {
            }
            try
            {
                XmlNode sdate = node.SelectNodes("cac:Delivery/cac:RequestedDeliveryPeriod/cbc:EndTime", _xmlns)[0];
                if (sdate != null) deliveryfound = true;
            }
            catch 
            {
            }
            // Each requested value that is present is copied into PromisedDeliveryPeriod. For
            // example, an order with only EndDate gets a Delivery block holding just EndDate.
            if (deliveryfound)
            {
                XmlElement elementDelivery = AddElement(xml, xmlElement, "Delivery");
                XmlElement element = AddElement(xml, elementDelivery, "PromisedDeliveryPeriod");
                try 
                {
                    XmlNode sdate = node.SelectNodes("cac:Delivery/cac:RequestedDeliveryPeriod/cbc:StartDate", _xmlns)[0];
                    AddElement(xml, element, "StartDate", sdate.InnerText, "", "");
                }
                catch { }
                try
                {
                    XmlNode sdate = node.SelectNodes("cac:Delivery/cac:RequestedDeliveryPeriod/cbc:StartTime", _xmlns)[0];
                    AddElement(xml, element, "StartTime", sdate.InnerText, "", "");
                }
                catch 
                {
                }
                try
                {
                    XmlNode sdate = node.SelectNodes("cac:Delivery/cac:RequestedDeliveryPeriod/cbc:EndDate", _xmlns)[0];
                    AddElement(xml, element, "EndDate", sdate.InnerText, "", "");
                }
                catch 
                {
                }
                try
                {
                    XmlNode sdate = node.SelectNodes("cac:Delivery/cac:RequestedDeliveryPeriod/cbc:EndTime", _xmlns)[0];
                    AddElement(xml, element, "EndTime", sdate.InnerText, "", "");
                }
                catch 
                {
                }
            }
            // Lines are echoed in document order; an order with no OrderLine elements gives a
            // response with no lines.
            XmlNodeList orderlines = node.SelectNodes("cac:OrderLine", _xmlns);
            foreach (XmlNode n in orderlines)
            {
                // Each response line has a LineItem with ID, status, quantity and item name,
                // followed by an OrderLineReference pointing back to the order line.
                XmlElement elementLines = AddElement(xml, xmlElement, "OrderLine");
                XmlElement element = AddElement(xml, elementLines, "LineItem");
                try
                {
                    XmlNode a = n.SelectNodes("cac:LineItem/cbc:ID", _xmlns)[0];
                    AddElement(xml, element, "ID", a.InnerText, "", "");
                }
                catch 
                {
                }
                // Every line gets the fixed status code 5, whatever responsecode the caller
                // passed.
                AddElement(xml, element, "LineStatusCode", "5", "", "");
                try
                {
                    XmlNode a = n.SelectNodes("cac:LineItem/cbc:Quantity", _xmlns)[0];
                    // If unitCode is missing, the attribute lookup throws before AddElement runs.
                    // The whole Quantity element is then left out, rather than written without the
                    // attribute.
                    AddElement(xml, element, "Quantity", a.InnerText, "unitCode", a.Attributes["unitCode"].Value);
                }
                catch 
                {
                }
                XmlElement element1 = AddElement(xml, element, "Item");
                // Item Name is required: a line without it throws out of the method and no file is
                // saved.
                XmlNode b = n.SelectNodes("cac:LineItem/cac:Item/cbc:Name", _xmlns)[0];
                AddElement(xml, element1, "Name", b.InnerText, "", "");

                XmlElement element2 = AddElement(xml, elementLines, "OrderLineReference");
                try
                {
                    // The same line ID is written twice, once as LineItem/ID and once as
                    // OrderLineReference/LineID.
                    XmlNode a = n.SelectNodes("cac:LineItem/cbc:ID", _xmlns)[0];
                    AddElement(xml, element2, "LineID", a.InnerText, "", "");
                }
                catch
                {
                }
            }

            // Reached only when both EndpointIDs and every line's Item Name were found.
            xml.Save(filename);
            return;
        }
    }
}
