/*
 * Collects the parts of one invoice as strings in a set of holder objects, then writes them out as
 * a UBL Invoice XML document that carries fixed PEPPOL customization and profile identifiers.
 * Callers fill the header, the two parties, delivery, payment, allowance, tax and totals through
 * the public Set methods, or through SetTestingData, and append lines with AddItem. CreateXML then
 * builds an XmlDocument and creates each section's container itself. It hands each container to a
 * private overload of the same Set name, which reads one holder and appends a subtree, and finally
 * saves the file. The holder fields are the only state shared between the storing phase and the
 * writing phase, so values must be stored before CreateXML runs for them to appear. No value is
 * converted or checked: each string goes into the XML as element text or as an attribute exactly
 * as given.
 */
using TorreDex;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;
using System.Linq;

namespace TorreDex
{
    /// <summary>
    /// Holds one instance of each section holder plus a list of lines, so an instance describes one
    /// invoice at a time. Every public setter overwrites its section, while AddItem only appends.
    /// No member clears items, so lines added for an earlier invoice stay in the list if the
    /// instance is reused.
    /// </summary>
    public class NorsaVexPEPPOL
    {
        /// <summary>
        /// Works independently of the stored fields and of CreateXML. It starts a local XmlDocument
        /// the same way CreateXML does, with a version 1.0, UTF-8 declaration and an element named
        /// Invoice.
        /// </summary>
        public void CreteXML_NorsaVex()
        {          
            XmlDocument doc = new XmlDocument();
            //(1) the xml declaration is recommended, but not mandatory
            XmlNode xmldecl;
            // Passing null as the standalone argument leaves the standalone attribute out of the
            // declaration; only the version and the encoding are written.
            xmldecl = doc.CreateXmlDeclaration("1.0", "UTF-8", null);
            doc.AppendChild(xmldecl);
 
            XmlElement root = doc.CreateElement("Invoice");
        }

        /// <summary>
        /// Prefix strings passed to every child CreateElement call. cac is used for container
        /// elements and cbc for leaf elements that carry text, and each prefix is always passed
        /// together with its own namespace field below.
        /// </summary>
        private string sPrefix_cac = "cac";
        private string sPrefix_cbc = "cbc";

        /// <summary>
        /// These URIs are read both by the root's xmlns declarations in CreateXML and by every
        /// CreateElement call. Because both places use the same fields, editing a URI here changes
        /// them together and keeps each prefix bound to one URI across the tree.
        /// </summary>
        private string sNamespace_cac = "urn:oasis:names:specification:ubl:schema:xsd:CommonAggregateComponents-2";
        private string sNamespace_cbc = "urn:oasis:names:specification:ubl:schema:xsd:CommonBasicComponents-2";

        // Main objects
        private PEPPOLInvoice                   invoice         = new PEPPOLInvoice();
        /// <summary>
        /// Supplier and customer share the PEPPOLAccountingParty type but are filled by different
        /// setters. The supplier setter never writes the customer-only members (the identification
        /// and legal company scheme IDs and the contact fields), and the supplier writer never
        /// reads them.
        /// </summary>
        private PEPPOLAccountingParty           supplier        = new PEPPOLAccountingParty();
        private PEPPOLAccountingParty           customer        = new PEPPOLAccountingParty();
        /// <summary>
        /// Invoice lines in insertion order. AddItem and SetTestingData append to this list, and
        /// CreateXML reads it by index. No member removes entries, so the list only grows for the
        /// life of the instance.
        /// </summary>
        private List<PEPPOLItemLine>            items           = new List<PEPPOLItemLine>();        
        private PEPPOLDelivery                  delivery        = new PEPPOLDelivery();
        private PEPPOLPaymentMeans              means           = new PEPPOLPaymentMeans();
        private PEPPOLPaymentTerms              terms           = new PEPPOLPaymentTerms();
        /// <summary>
        /// Only one allowance or charge block is stored, so a second SetAllowanceCharge call
        /// replaces the first rather than adding a second block.
        /// </summary>
        private PEPPOLAllowanceCharge           allowance       = new PEPPOLAllowanceCharge();
        /// <summary>
        /// Holds a single tax total with a single subtotal. SetTaxTotal replaces both together.
        /// </summary>
        private PEPPOLTaxTotal                  tax             = new PEPPOLTaxTotal();
        private PEPPOLLegalMonetaryTotal        monetary        = new PEPPOLLegalMonetaryTotal();

        /// <summary>
        /// Does nothing beyond the field initializers, which have already created each holder and
        /// the empty item list by the time this body runs.
        /// </summary>
        public NorsaVexPEPPOL()
        {
        }






        /// <summary>
        /// Copies the header values into the invoice holder without parsing them. CreateXML later
        /// writes each value as element text exactly as passed, so the caller must get the date and
        /// code formats right. A repeat call overwrites all seven values, empty strings included.
        /// </summary>
        public void SetInvoice(string ID, 
                               string IssueDate, 
                               string DueDate, 
                               string InvoiceTypeCode, 
                               string DocumentCurrencyCode, 
                               string AccountingCost, 
                               string BuyerReference)
        {
            invoice.ID = ID;
            invoice.IssueDate = IssueDate;
            invoice.DueDate = DueDate;
            invoice.InvoiceTypeCode = InvoiceTypeCode;
            invoice.DocumentCurrencyCode = DocumentCurrencyCode;
            invoice.AccountingCost = AccountingCost;
            invoice.BuyerReference = BuyerReference;
        }

        /// <summary>
        /// Stores the seller's data, which SetAccountingSupplierParty(XmlDocument, XmlElement)
        /// later writes. Every argument replaces the previous value and none is skipped. A caller
        /// with no additional street name must still pass some string, and that text is written
        /// into AdditionalStreetName.
        /// </summary>
        public void SetAccountingSupplierParty(string EndpointID, 
                                               string EndpointID_SchemeID,
                                               string PartyIdentification_ID,
                                               string PartyName_Name,
                                               string PostalAddress_StreetName,
                                               string PostalAddress_AdditionalStreetName,
                                               string PostalAddress_CityName,
                                               string PostalAddress_PostalZone,
                                               string PostalAddress_Country_IdentificationCode,
                                               string PartyTaxScheme_CompanyID,
                                               string PartyTaxScheme_TaxScheme_ID,
                                               string PartyLegalEntity_RegistrationName,
                                               string PartyLegalEntity_CompanyID)
        {
            supplier.EndpointID = EndpointID;
            supplier.EndpointID_SchemeID = EndpointID_SchemeID;
            supplier.PartyIdentification_ID = PartyIdentification_ID;
            supplier.PartyName_Name = PartyName_Name;
            supplier.PostalAddress_StreetName = PostalAddress_StreetName;
            supplier.PostalAddress_AdditionalStreetName = PostalAddress_AdditionalStreetName;
            supplier.PostalAddress_CityName = PostalAddress_CityName;
            supplier.PostalAddress_PostalZone = PostalAddress_PostalZone;
            supplier.PostalAddress_Country_IdentificationCode = PostalAddress_Country_IdentificationCode;
            supplier.PartyTaxScheme_CompanyID = PartyTaxScheme_CompanyID;
            supplier.PartyTaxScheme_TaxScheme_ID = PartyTaxScheme_TaxScheme_ID;
            supplier.PartyLegalEntity_RegistrationName = PartyLegalEntity_RegistrationName;
            supplier.PartyLegalEntity_CompanyID = PartyLegalEntity_CompanyID;
        }

        /// <summary>
        /// Customer counterpart of the supplier setter, with five extra values: scheme IDs for the
        /// party identification and for the legal company ID, and three contact fields. The private
        /// writer turns the scheme IDs into schemeID attributes and the contact fields into a
        /// Contact block that the supplier side does not have.
        /// </summary>
        public void SetAccountingCustomerParty(string EndpointID,
                                               string EndpointID_SchemeID,
                                               string PartyIdentification_ID,
                                               string PartyIdentification_ID_SchemeID,
                                               string PartyName_Name,
                                               string PostalAddress_StreetName,
                                               string PostalAddress_AdditionalStreetName,
                                               string PostalAddress_CityName,
                                               string PostalAddress_PostalZone,
                                               string PostalAddress_Country_IdentificationCode,
                                               string PartyTaxScheme_CompanyID,
                                               string PartyTaxScheme_TaxScheme_ID,
                                               string PartyLegalEntity_RegistrationName,
                                               string PartyLegalEntity_CompanyID,
                                               string PartyLegalEntity_CompanyID_SchemeID,
                                               string Contact_Name,
                                               string Contact_Telephone,
                                               string Contact_ElectronicMail)
        {
            customer.EndpointID = EndpointID;
            customer.EndpointID_SchemeID = EndpointID_SchemeID;
            customer.PartyIdentification_ID = PartyIdentification_ID;
            customer.PartyIdentification_ID_SchemeID = PartyIdentification_ID_SchemeID;
            customer.PartyName_Name = PartyName_Name;
            customer.PostalAddress_StreetName = PostalAddress_StreetName;
            customer.PostalAddress_AdditionalStreetName = PostalAddress_AdditionalStreetName;
            customer.PostalAddress_CityName = PostalAddress_CityName;
            customer.PostalAddress_PostalZone = PostalAddress_PostalZone;
            customer.PostalAddress_Country_IdentificationCode = PostalAddress_Country_IdentificationCode;
            customer.PartyTaxScheme_CompanyID = PartyTaxScheme_CompanyID;
            customer.PartyTaxScheme_TaxScheme_ID = PartyTaxScheme_TaxScheme_ID;
            customer.PartyLegalEntity_RegistrationName = PartyLegalEntity_RegistrationName;
            customer.PartyLegalEntity_CompanyID = PartyLegalEntity_CompanyID;
            customer.PartyLegalEntity_CompanyID_SchemeID = PartyLegalEntity_CompanyID_SchemeID;
            customer.Contact_Name = Contact_Name;
            customer.Contact_Telephone = Contact_Telephone;
            customer.Contact_ElectronicMail = Contact_ElectronicMail;
        }

        /// <summary>
        /// Stores one delivery. The private SetDelivery overload writes the date, then a location
        /// with its own identifier, scheme and address, then a delivery party name, in that order.
        /// </summary>
        public void SetDelivery(string ActualDeliveryDate,
                                string DeliveryLocation_ID,
                                string DeliveryLocation_ID_SchemeID,
                                string DeliveryLocation_Address_StreetName,
                                string DeliveryLocation_Address_AdditionalStreetName,
                                string DeliveryLocation_Address_CityName,
                                string DeliveryLocation_Address_PostalZone,
                                string DeliveryLocation_Address_Country_IdentificationCode,
                                string DeliveryParty_PartyName_Name)
        {
            delivery.ActualDeliveryDate = ActualDeliveryDate;
            delivery.DeliveryLocation_ID = DeliveryLocation_ID;
            delivery.DeliveryLocation_ID_SchemeID = DeliveryLocation_ID_SchemeID;
            delivery.DeliveryLocation_Address_StreetName = DeliveryLocation_Address_StreetName;
            delivery.DeliveryLocation_Address_AdditionalStreetName = DeliveryLocation_Address_AdditionalStreetName;
            delivery.DeliveryLocation_Address_CityName = DeliveryLocation_Address_CityName;
            delivery.DeliveryLocation_Address_PostalZone = DeliveryLocation_Address_PostalZone;
            delivery.DeliveryLocation_Address_Country_IdentificationCode = DeliveryLocation_Address_Country_IdentificationCode;
            delivery.DeliveryParty_PartyName_Name = DeliveryParty_PartyName_Name;
        }

        /// <summary>
        /// PaymentMeansCode_Name is kept apart from the code because the writer emits it as the
        /// name attribute on PaymentMeansCode, while the code itself becomes the element text.
        /// </summary>
        public void SetPaymentMeans(string PaymentMeansCode, 
                                    string PaymentMeansCode_Name,
                                    string PaymentID,
                                    string PayeeFinancialAccount_ID,
                                    string PayeeFinancialAccount_Name,
                                    string PayeeFinancialAccount_FinancialInstitutionBranch_ID)
        {
            means.PaymentMeansCode = PaymentMeansCode;
            means.PaymentMeansCode_Name = PaymentMeansCode_Name;
            means.PaymentID = PaymentID;
            means.PayeeFinancialAccount_ID = PayeeFinancialAccount_ID;
            means.PayeeFinancialAccount_Name = PayeeFinancialAccount_Name;
            means.PayeeFinancialAccount_FinancialInstitutionBranch_ID = PayeeFinancialAccount_FinancialInstitutionBranch_ID;
        }

        /// <summary>
        /// Payment terms carry only a free-text note, written as the single Note child of
        /// PaymentTerms.
        /// </summary>
        public void SetPaymentTerms(string Note)
        {
            terms.Note = Note;
        }

        /// <summary>
        /// ChargeIndicator is a string, not a bool, and is written as element text unchanged. The
        /// caller supplies the exact literal, as SetTestingData does with the lowercase true that
        /// XML Schema booleans accept.
        /// </summary>
        public void SetAllowanceCharge(string ChargeIndicator,
                                       string AllowanceChargeReason,
                                       string Amount,
                                       string Amount_CurrencyID,
                                       string TaxCategory_ID,
                                       string TaxCategory_Percent,
                                       string TaxCategory_TaxScheme_ID)
        {
            allowance.ChargeIndicator = ChargeIndicator;
            allowance.AllowanceChargeReason = AllowanceChargeReason;
            allowance.Amount = Amount;
            allowance.Amount_CurrencyID = Amount_CurrencyID;
            allowance.TaxCategory_ID = TaxCategory_ID;
            allowance.TaxCategory_Percent = TaxCategory_Percent;
            allowance.TaxCategory_TaxScheme_ID = TaxCategory_TaxScheme_ID;
        }

        /// <summary>
        /// Each amount travels with its own currency code, and each code becomes a currencyID
        /// attribute. Nothing compares the outer TaxAmount with the subtotal's TaxAmount, so the
        /// caller keeps the two consistent.
        /// </summary>
        public void SetTaxTotal(string TaxAmount,
                                string TaxAmount_CurrencyID,
                                string TaxSubtotal_TaxableAmount,
                                string TaxSubtotal_TaxableAmount_CurrencyID,
                                string TaxSubtotal_TaxAmount,
                                string TaxSubtotal_TaxAmount_CurrencyID,
                                string TaxSubtotal_TaxCategory_ID,
                                string TaxSubtotal_TaxCategory_Percent,
                                string TaxSubtotal_TaxCategory_TaxScheme_ID)
        {
            tax.TaxAmount = TaxAmount;
            tax.TaxAmount_CurrencyID = TaxAmount_CurrencyID;
            tax.TaxSubtotal_TaxableAmount = TaxSubtotal_TaxableAmount;
            tax.TaxSubtotal_TaxableAmount_CurrencyID = TaxSubtotal_TaxableAmount_CurrencyID;
            tax.TaxSubtotal_TaxAmount = TaxSubtotal_TaxAmount;
            tax.TaxSubtotal_TaxAmount_CurrencyID = TaxSubtotal_TaxAmount_CurrencyID;
            tax.TaxSubtotal_TaxCategory_ID = TaxSubtotal_TaxCategory_ID;
            tax.TaxSubtotal_TaxCategory_Percent = TaxSubtotal_TaxCategory_Percent;
            tax.TaxSubtotal_TaxCategory_TaxScheme_ID = TaxSubtotal_TaxCategory_TaxScheme_ID;
        }

        /// <summary>
        /// Stores five totals and their currency codes. The values are not derived from the lines,
        /// the allowance or the tax, so after changing any of those the caller recomputes these
        /// strings, as traced in SetTestingData.
        /// </summary>
        public void SetLegalMonetaryTotal(string LineExtensionAmount,
                                          string LineExtensionAmount_CurrencyID,
                                          string TaxExclusiveAmount,
                                          string TaxExclusiveAmount_CurrencyID,
                                          string TaxInclusiveAmount,
                                          string TaxInclusiveAmount_CurrencyID,
                                          string ChargeTotalAmount,
                                          string ChargeTotalAmount_CurrencyID,
                                          string PayableAmount,
                                          string PayableAmount_CurrencyID)
        {
            monetary.LineExtensionAmount = LineExtensionAmount;
            monetary.LineExtensionAmount_CurrencyID = LineExtensionAmount_CurrencyID;
            monetary.TaxExclusiveAmount = TaxExclusiveAmount;
            monetary.TaxExclusiveAmount_CurrencyID = TaxExclusiveAmount_CurrencyID;

            monetary.TaxInclusiveAmount = TaxInclusiveAmount;
            monetary.TaxInclusiveAmount_CurrencyID = TaxInclusiveAmount_CurrencyID;
            monetary.ChargeTotalAmount = ChargeTotalAmount;
            monetary.ChargeTotalAmount_CurrencyID = ChargeTotalAmount_CurrencyID;
            monetary.PayableAmount = PayableAmount;
            monetary.PayableAmount_CurrencyID = PayableAmount_CurrencyID;
        }

        /// <summary>
        /// Every argument is copied into a new line that is added at the end of items. Duplicate
        /// IDs are accepted and written as separate InvoiceLine elements. An empty AccountingCost
        /// makes SetInvoiceLine omit that element for this line, while every other argument is
        /// written even when empty.
        /// </summary>
        public void AddItem(string ID,
                            string InvoicedQuantity,
                            string InvoicedQuantity_UnitCode,
                            string InvoicedQuantity_UnitCodeListID,
                            string LineExtensionAmount,
                            string LineExtensionAmount_CurrencyID,
                            string AccountingCost,
                            string OrderLineReference_LineID,
                            string Item_Description,
                            string Item_Name,
                            string Item_StandardItemIdentification_ID,
                            string Item_StandardItemIdentification_ID_SchemeID,
                            string Item_OriginCountry_IdentificationCode,
                            string Item_CommodityClassification_ItemClassificationCode,
                            string Item_CommodityClassification_ItemClassificationCode_ListID,
                            string Item_ClassifiedTaxCategory_ID,
                            string Item_ClassifiedTaxCategory_Percent,
                            string Item_ClassifiedTaxCategory_TaxScheme_ID,
                            string Price_PriceAmount,
                            string Price_PriceAmount_CurrencyID)
        {
            // A new holder per call. Reusing one object across calls would make every list entry
            // refer to the same line, and all lines would show the last values set.
            PEPPOLItemLine item                                                     = new PEPPOLItemLine();
            item.ID                                                                 = ID;
            item.InvoicedQuantity                                                   = InvoicedQuantity;
            item.InvoicedQuantity_UnitCode                                          = InvoicedQuantity_UnitCode;
            item.InvoicedQuantity_UnitCodeListID                                    = InvoicedQuantity_UnitCodeListID;
            item.LineExtensionAmount                                                = LineExtensionAmount;
            item.LineExtensionAmount_CurrencyID                                     = LineExtensionAmount_CurrencyID;
            item.AccountingCost                                                     = AccountingCost;
            item.OrderLineReference_LineID                                          = OrderLineReference_LineID;
            item.Item_Description                                                   = Item_Description;
            item.Item_Name                                                          = Item_Name;
            item.Item_StandardItemIdentification_ID                                 = Item_StandardItemIdentification_ID;
            item.Item_StandardItemIdentification_ID_SchemeID                        = Item_StandardItemIdentification_ID_SchemeID;
            item.Item_OriginCountry_IdentificationCode                              = Item_OriginCountry_IdentificationCode;
            item.Item_CommodityClassification_ItemClassificationCode                = Item_CommodityClassification_ItemClassificationCode;
            item.Item_CommodityClassification_ItemClassificationCode_ListID        = Item_CommodityClassification_ItemClassificationCode_ListID;            
            item.Item_ClassifiedTaxCategory_ID                                      = Item_ClassifiedTaxCategory_ID;
            item.Item_ClassifiedTaxCategory_Percent                                 = Item_ClassifiedTaxCategory_Percent;
            item.Item_ClassifiedTaxCategory_TaxScheme_ID                            = Item_ClassifiedTaxCategory_TaxScheme_ID;
            item.Price_PriceAmount                                                  = Price_PriceAmount;
            item.Price_PriceAmount_CurrencyID                                       = Price_PriceAmount_CurrencyID;
            
            // Append order is output order: CreateXML walks items from index 0, so the first
            // AddItem call produces the first InvoiceLine.
            items.Add(item);            
        }





        /// <summary>
        /// Builds the document from the values passed earlier through the public setters; lines
        /// added through AddItem are written in the order they were added.
        /// </summary>
        public void CreateXML()
        {
   
            // A new document on each call, so calling CreateXML twice rebuilds everything from the
            // current fields. The only carry-over between calls is items, which may have grown in
            // the meantime.
            XmlDocument doc = new XmlDocument();
            //(1) the xml declaration is recommended, but not mandatory
            XmlNode xmldecl;
            xmldecl = doc.CreateXmlDeclaration("1.0", "UTF-8", null);
            // The declaration is appended before the root because XmlDocument accepts a
            // declaration only as the document's first node.
            doc.AppendChild(xmldecl);

            // The root is created from its name alone. Its three namespace declarations are
            // attached as attributes right after.
            XmlElement root = doc.CreateElement("Invoice");

            // Declaring xmlns:cac and xmlns:cbc on the root puts both prefixes in scope for the
            // whole tree. The children below are created with the same prefix and URI pairs, which
            // match these declarations because both read the same fields.
            root.SetAttribute("xmlns:cac", sNamespace_cac);
            root.SetAttribute("xmlns:cbc", sNamespace_cbc);
            root.SetAttribute("xmlns", "urn:oasis:names:specification:ubl:schema:xsd:Invoice-2");
            // The root is attached once its attributes are set but before any children. The
            // children are then attached one by one below, and their order of attachment is their
            // order in the saved file.
            doc.AppendChild(root);

            
            // CustomizationID
            XmlElement child_CustomizationID = doc.CreateElement(sPrefix_cbc, "CustomizationID", sNamespace_cbc);
            // The customization and profile identifiers are fixed literals, not fields, so no
            // setter can change them. Every document this method writes carries these two values
            // ahead of the invoice ID.
            child_CustomizationID.InnerText = "urn:cen.eu:en16931:2017#conformant#urn:fdc:peppol.eu:2017:poacc:billing:international:sg:3.0";
            root.AppendChild(child_CustomizationID);

            XmlElement child_ProfileID = doc.CreateElement(sPrefix_cbc, "ProfileID", sNamespace_cbc);
            child_ProfileID.InnerText = "urn:fdc:peppol.eu:2017:poacc:billing:01:1.0";
            root.AppendChild(child_ProfileID);

            XmlElement child_ID = doc.CreateElement(sPrefix_cbc, "ID", sNamespace_cbc);
            // Header elements from ID to BuyerReference are written unconditionally. A value never
            // set, or set to an empty string, still produces its element with whatever text the
            // holder contains.
            child_ID.InnerText = invoice.ID;
            root.AppendChild(child_ID);

            XmlElement child_IssueDate = doc.CreateElement(sPrefix_cbc, "IssueDate", sNamespace_cbc);
            child_IssueDate.InnerText = invoice.IssueDate;
            root.AppendChild(child_IssueDate);

            XmlElement child_DueDate = doc.CreateElement(sPrefix_cbc, "DueDate", sNamespace_cbc);
            child_DueDate.InnerText = invoice.DueDate;
            root.AppendChild(child_DueDate);

            XmlElement child_InvoiceTypeCode = doc.CreateElement(sPrefix_cbc, "InvoiceTypeCode", sNamespace_cbc);
            child_InvoiceTypeCode.InnerText = invoice.InvoiceTypeCode;
            root.AppendChild(child_InvoiceTypeCode);

            XmlElement child_DocumentCurrencyCode = doc.CreateElement(sPrefix_cbc, "DocumentCurrencyCode", sNamespace_cbc);
            child_DocumentCurrencyCode.InnerText = invoice.DocumentCurrencyCode;
            root.AppendChild(child_DocumentCurrencyCode);

            XmlElement child_AccountingCost = doc.CreateElement(sPrefix_cbc, "AccountingCost", sNamespace_cbc);
            child_AccountingCost.InnerText = invoice.AccountingCost;
            // Unlike the line-level AccountingCost in SetInvoiceLine, this header element has no
            // empty-string check and is always written.
            root.AppendChild(child_AccountingCost);

            XmlElement child_BuyerReference = doc.CreateElement(sPrefix_cbc, "BuyerReference", sNamespace_cbc);
            child_BuyerReference.InnerText = invoice.BuyerReference;
            root.AppendChild(child_BuyerReference);

            // Each aggregate section follows the same three steps: create the container, attach it
            // to the root, then pass it to a private overload that fills it. Attaching first fixes
            // the container's position among the root's children, so the filling step only adds
            // descendants inside it.
            XmlElement child_AccountingSupplierParty = doc.CreateElement(sPrefix_cac, "AccountingSupplierParty", sNamespace_cac);
            root.AppendChild(child_AccountingSupplierParty);
            // Overload resolution picks the private (XmlDocument, XmlElement) version rather than
            // the public string setter of the same name. That version reads the supplier holder,
            // which the public setter filled earlier.
            SetAccountingSupplierParty(doc, child_AccountingSupplierParty);

            XmlElement child_AccountingCustomerParty = doc.CreateElement(sPrefix_cac, "AccountingCustomerParty", sNamespace_cac);
            root.AppendChild(child_AccountingCustomerParty);
            SetAccountingCustomerParty(doc, child_AccountingCustomerParty);

            XmlElement child_Delivery = doc.CreateElement(sPrefix_cac, "Delivery", sNamespace_cac);
            root.AppendChild(child_Delivery);
            // Delivery, PaymentMeans, PaymentTerms, AllowanceCharge, TaxTotal and
            // LegalMonetaryTotal follow in that order, and each is written even if its public
            // setter was never called.
            SetDelivery(doc, child_Delivery);

            XmlElement child_PaymentMeans = doc.CreateElement(sPrefix_cac, "PaymentMeans", sNamespace_cac);
            root.AppendChild(child_PaymentMeans);
            SetPaymentMeans(doc, child_PaymentMeans);

            XmlElement child_PaymentTerms = doc.CreateElement(sPrefix_cac, "PaymentTerms", sNamespace_cac);
            root.AppendChild(child_PaymentTerms);
            // Exactly one PaymentTerms and one AllowanceCharge element are written, matching the
            // single holders behind them.
            SetPaymentTerms(doc, child_PaymentTerms);

            XmlElement child_AllowanceCharge = doc.CreateElement(sPrefix_cac, "AllowanceCharge", sNamespace_cac);
            root.AppendChild(child_AllowanceCharge);
            SetAllowanceCharge(doc, child_AllowanceCharge);

            XmlElement child_TaxTotal = doc.CreateElement(sPrefix_cac, "TaxTotal", sNamespace_cac);
            root.AppendChild(child_TaxTotal);
            // TaxTotal comes before LegalMonetaryTotal, and both come before every InvoiceLine
            // because the lines are appended only after this block.
            SetTaxTotal(doc, child_TaxTotal);

            XmlElement child_LegalMonetaryTotal = doc.CreateElement(sPrefix_cac, "LegalMonetaryTotal", sNamespace_cac);
            root.AppendChild(child_LegalMonetaryTotal);
            SetLegalMonetaryTotal(doc, child_LegalMonetaryTotal);
            
            // Count() here comes from System.Linq and gives the list's element count. With no
            // AddItem calls it is 0: the array is empty, the loop does not run, and the document
            // has no InvoiceLine elements.
            int rowCount = items.Count();

            // The array only keeps the created line elements for the loop. Each element belongs to
            // the root once appended, so nothing reads the array afterwards.
            XmlElement[] child_InvoiceLine = new XmlElement[rowCount];

            for (int i = 0; i < rowCount; i++)
            {
                child_InvoiceLine[i] = doc.CreateElement(sPrefix_cac, "InvoiceLine", sNamespace_cac);
                root.AppendChild(child_InvoiceLine[i]);
                // Each line element is attached to the root before SetInvoiceLine fills it, so
                // lines land after LegalMonetaryTotal and in list order. With the two test lines,
                // indexes 0 and 1 produce line IDs 1 and 2.
                SetInvoiceLine(doc, child_InvoiceLine[i], items[i]);
            }

            // Writes to a fixed absolute path that no parameter can change. XmlDocument.Save
            // overwrites an existing file there and throws if the folder is missing or not
            // writable. The method returns nothing, so callers learn of a failure only through
            // that exception.
            doc.Save("C:\\Users\\demouser\\Downloads\\Test.xml");
        }

        /// <summary>
        /// Writes the seller subtree in the order EndpointID, PartyIdentification, PartyName,
        /// PostalAddress, PartyTaxScheme, PartyLegalEntity. All of them sit under one Party
        /// element, which is attached to the container first.
        /// </summary>
        private void SetAccountingSupplierParty(XmlDocument xml, XmlElement element)
        {
            XmlElement child_Party = xml.CreateElement(sPrefix_cac, "Party", sNamespace_cac);
            element.AppendChild(child_Party);

            XmlElement child_EndpointID = xml.CreateElement(sPrefix_cbc, "EndpointID", sNamespace_cbc);
            // schemeID is set even when its stored string is empty, which produces an empty
            // attribute rather than leaving the attribute out.
            child_EndpointID.SetAttribute("schemeID", supplier.EndpointID_SchemeID);
            child_EndpointID.InnerText = supplier.EndpointID;
            child_Party.AppendChild(child_EndpointID);

            // Unlike the customer writer, the supplier's PartyIdentification ID gets no schemeID
            // attribute, which matches the supplier setter taking no scheme for it.
            XmlElement child_PartyIdentification = xml.CreateElement(sPrefix_cac, "PartyIdentification", sNamespace_cac);
            child_Party.AppendChild(child_PartyIdentification);

            XmlElement child_PartyIdentification_ID = xml.CreateElement(sPrefix_cbc, "ID", sNamespace_cbc);
            child_PartyIdentification_ID.InnerText = supplier.PartyIdentification_ID;
            child_PartyIdentification.AppendChild(child_PartyIdentification_ID);

            XmlElement child_PartyName = xml.CreateElement(sPrefix_cac, "PartyName", sNamespace_cac);
            child_Party.AppendChild(child_PartyName);

            XmlElement child_PartyName_Name = xml.CreateElement(sPrefix_cbc, "Name", sNamespace_cbc);
            child_PartyName_Name.InnerText = supplier.PartyName_Name;
            child_PartyName.AppendChild(child_PartyName_Name);

            XmlElement child_PostalAddress = xml.CreateElement(sPrefix_cac, "PostalAddress", sNamespace_cac);
            child_Party.AppendChild(child_PostalAddress);

            XmlElement child_PostalAddress_StreetName = xml.CreateElement(sPrefix_cbc, "StreetName", sNamespace_cbc);
            child_PostalAddress_StreetName.InnerText = supplier.PostalAddress_StreetName;
            child_PostalAddress.AppendChild(child_PostalAddress_StreetName);

            XmlElement child_PostalAddress_AdditionalStreetName = xml.CreateElement(sPrefix_cbc, "AdditionalStreetName", sNamespace_cbc);
            child_PostalAddress_AdditionalStreetName.InnerText = supplier.PostalAddress_AdditionalStreetName;
            child_PostalAddress.AppendChild(child_PostalAddress_AdditionalStreetName);

            XmlElement child_PostalAddress_CityName = xml.CreateElement(sPrefix_cbc, "CityName", sNamespace_cbc);
            child_PostalAddress_CityName.InnerText = supplier.PostalAddress_CityName;
            child_PostalAddress.AppendChild(child_PostalAddress_CityName);

            XmlElement child_PostalAddress_PostalZone = xml.CreateElement(sPrefix_cbc, "PostalZone", sNamespace_cbc);
            child_PostalAddress_PostalZone.InnerText = supplier.PostalAddress_PostalZone;
            child_PostalAddress.AppendChild(child_PostalAddress_PostalZone);

            // Country is a cac container whose only child is the cbc IdentificationCode text. The
            // same two-level pattern repeats for the delivery address and the item origin country.
            XmlElement child_PostalAddress_Country = xml.CreateElement(sPrefix_cac, "Country", sNamespace_cac);
            child_PostalAddress.AppendChild(child_PostalAddress_Country);

            XmlElement child_PostalAddress_Country_IdentificationCode = xml.CreateElement(sPrefix_cbc, "IdentificationCode", sNamespace_cbc);
            child_PostalAddress_Country_IdentificationCode.InnerText = supplier.PostalAddress_Country_IdentificationCode;
            child_PostalAddress_Country.AppendChild(child_PostalAddress_Country_IdentificationCode);

            XmlElement child_PartyTaxScheme = xml.CreateElement(sPrefix_cac, "PartyTaxScheme", sNamespace_cac);
            child_Party.AppendChild(child_PartyTaxScheme);

            XmlElement child_PartyTaxScheme_CompanyID = xml.CreateElement(sPrefix_cbc, "CompanyID", sNamespace_cbc);
            child_PartyTaxScheme_CompanyID.InnerText = supplier.PartyTaxScheme_CompanyID;
            child_PartyTaxScheme.AppendChild(child_PartyTaxScheme_CompanyID);

            XmlElement child_PartyTaxScheme_TaxScheme = xml.CreateElement(sPrefix_cac, "TaxScheme", sNamespace_cac);
            child_PartyTaxScheme.AppendChild(child_PartyTaxScheme_TaxScheme);

            // This ID and the PartyIdentification ID share the local name ID, so the parent
            // element decides which one a reader sees. A new field must be appended to the right
            // parent, not just given the right name.
            XmlElement child_PartyTaxScheme_TaxScheme_ID = xml.CreateElement(sPrefix_cbc, "ID", sNamespace_cbc);
            child_PartyTaxScheme_TaxScheme_ID.InnerText = supplier.PartyTaxScheme_TaxScheme_ID;
            child_PartyTaxScheme_TaxScheme.AppendChild(child_PartyTaxScheme_TaxScheme_ID);

            XmlElement child_PartyLegalEntity = xml.CreateElement(sPrefix_cac, "PartyLegalEntity", sNamespace_cac);
            child_Party.AppendChild(child_PartyLegalEntity);

            XmlElement child_PartyLegalEntity_RegistrationName = xml.CreateElement(sPrefix_cbc, "RegistrationName", sNamespace_cbc);
            child_PartyLegalEntity_RegistrationName.InnerText = supplier.PartyLegalEntity_RegistrationName;
            child_PartyLegalEntity.AppendChild(child_PartyLegalEntity_RegistrationName);

            // The supplier's legal CompanyID carries no schemeID attribute, while the customer
            // writer adds one.
            XmlElement child_PartyLegalEntity_CompanyID = xml.CreateElement(sPrefix_cbc, "CompanyID", sNamespace_cbc);
            child_PartyLegalEntity_CompanyID.InnerText = supplier.PartyLegalEntity_CompanyID;
            child_PartyLegalEntity.AppendChild(child_PartyLegalEntity_CompanyID);
        }

        /// <summary>
        /// Mirrors the supplier writer element for element, adds schemeID attributes on the
        /// PartyIdentification ID and the legal CompanyID, and finishes with a Contact block.
        /// Keeping the shared part in the same order gives both parties the same child sequence.
        /// </summary>
        private void SetAccountingCustomerParty(XmlDocument xml, XmlElement element)
        {
            XmlElement child_Party = xml.CreateElement(sPrefix_cac, "Party", sNamespace_cac);
            element.AppendChild(child_Party);

            XmlElement child_EndpointID = xml.CreateElement(sPrefix_cbc, "EndpointID", sNamespace_cbc);
            child_EndpointID.SetAttribute("schemeID", customer.EndpointID_SchemeID);
            child_EndpointID.InnerText = customer.EndpointID;
            child_Party.AppendChild(child_EndpointID);
            
            XmlElement child_PartyIdentification = xml.CreateElement(sPrefix_cac, "PartyIdentification", sNamespace_cac);
            child_Party.AppendChild(child_PartyIdentification);

            XmlElement child_PartyIdentification_ID = xml.CreateElement(sPrefix_cbc, "ID", sNamespace_cbc);
            // This schemeID reads PartyIdentification_ID_SchemeID, a member separate from the
            // EndpointID scheme written above.
            child_PartyIdentification_ID.SetAttribute("schemeID", customer.PartyIdentification_ID_SchemeID);
            child_PartyIdentification_ID.InnerText = customer.PartyIdentification_ID;
            child_PartyIdentification.AppendChild(child_PartyIdentification_ID);

            XmlElement child_PartyName = xml.CreateElement(sPrefix_cac, "PartyName", sNamespace_cac);
            child_Party.AppendChild(child_PartyName);

            XmlElement child_PartyName_Name = xml.CreateElement(sPrefix_cbc, "Name", sNamespace_cbc);
            child_PartyName_Name.InnerText = customer.PartyName_Name;
            child_PartyName.AppendChild(child_PartyName_Name);

            XmlElement child_PostalAddress = xml.CreateElement(sPrefix_cac, "PostalAddress", sNamespace_cac);
            child_Party.AppendChild(child_PostalAddress);

            XmlElement child_PostalAddress_StreetName = xml.CreateElement(sPrefix_cbc, "StreetName", sNamespace_cbc);
            child_PostalAddress_StreetName.InnerText = customer.PostalAddress_StreetName;
            child_PostalAddress.AppendChild(child_PostalAddress_StreetName);

            XmlElement child_PostalAddress_AdditionalStreetName = xml.CreateElement(sPrefix_cbc, "AdditionalStreetName", sNamespace_cbc);
            child_PostalAddress_AdditionalStreetName.InnerText = customer.PostalAddress_AdditionalStreetName;
            child_PostalAddress.AppendChild(child_PostalAddress_AdditionalStreetName);

            XmlElement child_PostalAddress_CityName = xml.CreateElement(sPrefix_cbc, "CityName", sNamespace_cbc);
            child_PostalAddress_CityName.InnerText = customer.PostalAddress_CityName;
            child_PostalAddress.AppendChild(child_PostalAddress_CityName);

            XmlElement child_PostalAddress_PostalZone = xml.CreateElement(sPrefix_cbc, "PostalZone", sNamespace_cbc);
            child_PostalAddress_PostalZone.InnerText = customer.PostalAddress_PostalZone;
            child_PostalAddress.AppendChild(child_PostalAddress_PostalZone);

            XmlElement child_PostalAddress_Country = xml.CreateElement(sPrefix_cac, "Country", sNamespace_cac);
            child_PostalAddress.AppendChild(child_PostalAddress_Country);

            XmlElement child_PostalAddress_Country_IdentificationCode = xml.CreateElement(sPrefix_cbc, "IdentificationCode", sNamespace_cbc);
            child_PostalAddress_Country_IdentificationCode.InnerText = customer.PostalAddress_Country_IdentificationCode;
            child_PostalAddress_Country.AppendChild(child_PostalAddress_Country_IdentificationCode);

            XmlElement child_PartyTaxScheme = xml.CreateElement(sPrefix_cac, "PartyTaxScheme", sNamespace_cac);
            child_Party.AppendChild(child_PartyTaxScheme);

            XmlElement child_PartyTaxScheme_CompanyID = xml.CreateElement(sPrefix_cbc, "CompanyID", sNamespace_cbc);
            child_PartyTaxScheme_CompanyID.InnerText = customer.PartyTaxScheme_CompanyID;
            child_PartyTaxScheme.AppendChild(child_PartyTaxScheme_CompanyID);

            XmlElement child_PartyTaxScheme_TaxScheme = xml.CreateElement(sPrefix_cac, "TaxScheme", sNamespace_cac);
            child_PartyTaxScheme.AppendChild(child_PartyTaxScheme_TaxScheme);

            XmlElement child_PartyTaxScheme_TaxScheme_ID = xml.CreateElement(sPrefix_cbc, "ID", sNamespace_cbc);
            child_PartyTaxScheme_TaxScheme_ID.InnerText = customer.PartyTaxScheme_TaxScheme_ID;
            child_PartyTaxScheme_TaxScheme.AppendChild(child_PartyTaxScheme_TaxScheme_ID);

            XmlElement child_PartyLegalEntity = xml.CreateElement(sPrefix_cac, "PartyLegalEntity", sNamespace_cac);
            child_Party.AppendChild(child_PartyLegalEntity);

            XmlElement child_PartyLegalEntity_RegistrationName = xml.CreateElement(sPrefix_cbc, "RegistrationName", sNamespace_cbc);
            child_PartyLegalEntity_RegistrationName.InnerText = customer.PartyLegalEntity_RegistrationName;
            child_PartyLegalEntity.AppendChild(child_PartyLegalEntity_RegistrationName);

            XmlElement child_PartyLegalEntity_CompanyID = xml.CreateElement(sPrefix_cbc, "CompanyID", sNamespace_cbc);
            child_PartyLegalEntity_CompanyID.SetAttribute("schemeID", customer.PartyLegalEntity_CompanyID_SchemeID);
            child_PartyLegalEntity_CompanyID.InnerText = customer.PartyLegalEntity_CompanyID;
            child_PartyLegalEntity.AppendChild(child_PartyLegalEntity_CompanyID);

            // Contact
            XmlElement child_Contact = xml.CreateElement(sPrefix_cac, "Contact", sNamespace_cac);
            // Contact is appended last to Party, after PartyLegalEntity, and holds name, telephone
            // and mail in that order. All three are written even when empty.
            child_Party.AppendChild(child_Contact);

            XmlElement child_Contact_Name = xml.CreateElement(sPrefix_cbc, "Name", sNamespace_cbc);
            child_Contact_Name.InnerText = customer.Contact_Name;
            child_Contact.AppendChild(child_Contact_Name);

            XmlElement child_Contact_Telephone = xml.CreateElement(sPrefix_cbc, "Telephone", sNamespace_cbc);
            child_Contact_Telephone.InnerText = customer.Contact_Telephone;
            child_Contact.AppendChild(child_Contact_Telephone);

            XmlElement child_Contact_ElectronicMail = xml.CreateElement(sPrefix_cbc, "ElectronicMail", sNamespace_cbc);
            child_Contact_ElectronicMail.InnerText = customer.Contact_ElectronicMail;
            child_Contact.AppendChild(child_Contact_ElectronicMail);
        }

        /// <summary>
        /// Fills the Delivery container with ActualDeliveryDate, then DeliveryLocation, then
        /// DeliveryParty. DeliveryLocation holds an ID with a schemeID and a cac Address, which
        /// uses the same child layout as the parties' PostalAddress under a different element name.
        /// </summary>
        private void SetDelivery(XmlDocument xml, XmlElement element)
        {
            XmlElement child_ActualDeliveryDate = xml.CreateElement(sPrefix_cbc, "ActualDeliveryDate", sNamespace_cbc);
            child_ActualDeliveryDate.InnerText = delivery.ActualDeliveryDate;
            element.AppendChild(child_ActualDeliveryDate);

            XmlElement child_DeliveryLocation = xml.CreateElement(sPrefix_cac, "DeliveryLocation", sNamespace_cac);
            element.AppendChild(child_DeliveryLocation);

            XmlElement child_DeliveryLocation_ID = xml.CreateElement(sPrefix_cbc, "ID", sNamespace_cbc);
            child_DeliveryLocation_ID.SetAttribute("schemeID", delivery.DeliveryLocation_ID_SchemeID);
            child_DeliveryLocation_ID.InnerText = delivery.DeliveryLocation_ID;
            child_DeliveryLocation.AppendChild(child_DeliveryLocation_ID);

            XmlElement child_DeliveryLocation_Address = xml.CreateElement(sPrefix_cac, "Address", sNamespace_cac);
            child_DeliveryLocation.AppendChild(child_DeliveryLocation_Address);

            XmlElement child_DeliveryLocation_Address_StreetName = xml.CreateElement(sPrefix_cbc, "StreetName", sNamespace_cbc);
            child_DeliveryLocation_Address_StreetName.InnerText = delivery.DeliveryLocation_Address_StreetName;
            child_DeliveryLocation_Address.AppendChild(child_DeliveryLocation_Address_StreetName);

            XmlElement child_DeliveryLocation_Address_AdditionalStreetName = xml.CreateElement(sPrefix_cbc, "AdditionalStreetName", sNamespace_cbc);
            child_DeliveryLocation_Address_AdditionalStreetName.InnerText = delivery.DeliveryLocation_Address_AdditionalStreetName;
            child_DeliveryLocation_Address.AppendChild(child_DeliveryLocation_Address_AdditionalStreetName);

            XmlElement child_DeliveryLocation_Address_CityName = xml.CreateElement(sPrefix_cbc, "CityName", sNamespace_cbc);
            child_DeliveryLocation_Address_CityName.InnerText = delivery.DeliveryLocation_Address_CityName;
            child_DeliveryLocation_Address.AppendChild(child_DeliveryLocation_Address_CityName);

            XmlElement child_DeliveryLocation_Address_PostalZone = xml.CreateElement(sPrefix_cbc, "PostalZone", sNamespace_cbc);
            child_DeliveryLocation_Address_PostalZone.InnerText = delivery.DeliveryLocation_Address_PostalZone;
            child_DeliveryLocation_Address.AppendChild(child_DeliveryLocation_Address_PostalZone);

            XmlElement child_DeliveryLocation_Address_Country = xml.CreateElement(sPrefix_cac, "Country", sNamespace_cac);
            child_DeliveryLocation_Address.AppendChild(child_DeliveryLocation_Address_Country);

            XmlElement child_DeliveryLocation_Address_Country_IdentificationCode = xml.CreateElement(sPrefix_cbc, "IdentificationCode", sNamespace_cbc);
            child_DeliveryLocation_Address_Country_IdentificationCode.InnerText = delivery.DeliveryLocation_Address_Country_IdentificationCode;
            child_DeliveryLocation_Address_Country.AppendChild(child_DeliveryLocation_Address_Country_IdentificationCode);

            // DeliveryParty nests its name two levels deep, in PartyName then Name, so only the
            // innermost element carries text.
            XmlElement child_DeliveryParty = xml.CreateElement(sPrefix_cac, "DeliveryParty", sNamespace_cac);
            element.AppendChild(child_DeliveryParty);

            XmlElement child_DeliveryParty_PartyName = xml.CreateElement(sPrefix_cac, "PartyName", sNamespace_cac);
            child_DeliveryParty.AppendChild(child_DeliveryParty_PartyName);

            XmlElement child_DeliveryParty_PartyName_Name = xml.CreateElement(sPrefix_cbc, "Name", sNamespace_cbc);
            child_DeliveryParty_PartyName_Name.InnerText = delivery.DeliveryParty_PartyName_Name;
            child_DeliveryParty_PartyName.AppendChild(child_DeliveryParty_PartyName_Name);
        }

        /// <summary>
        /// Writes PaymentMeansCode with the stored name as its name attribute, then PaymentID, then
        /// a PayeeFinancialAccount holding an ID, a Name, and a FinancialInstitutionBranch with its
        /// own ID.
        /// </summary>
        private void SetPaymentMeans(XmlDocument xml, XmlElement element)
        {
            XmlElement child_PaymentMeansCode = xml.CreateElement(sPrefix_cbc, "PaymentMeansCode", sNamespace_cbc);
            // SetAttribute with a plain name puts name in no namespace, unlike the prefixed
            // element it sits on. The schemeID, currencyID, unitCode and listID attributes
            // elsewhere are written the same way.
            child_PaymentMeansCode.SetAttribute("name", means.PaymentMeansCode_Name);
            child_PaymentMeansCode.InnerText = means.PaymentMeansCode;
            element.AppendChild(child_PaymentMeansCode);

            XmlElement child_PaymentID = xml.CreateElement(sPrefix_cbc, "PaymentID", sNamespace_cbc);
            child_PaymentID.InnerText = means.PaymentID;
            element.AppendChild(child_PaymentID);

            XmlElement child_PayeeFinancialAccount = xml.CreateElement(sPrefix_cac, "PayeeFinancialAccount", sNamespace_cac);
            element.AppendChild(child_PayeeFinancialAccount);

            XmlElement child_PayeeFinancialAccount_ID = xml.CreateElement(sPrefix_cbc, "ID", sNamespace_cbc);
            child_PayeeFinancialAccount_ID.InnerText = means.PayeeFinancialAccount_ID;
            child_PayeeFinancialAccount.AppendChild(child_PayeeFinancialAccount_ID);

            XmlElement child_PayeeFinancialAccount_Name = xml.CreateElement(sPrefix_cbc, "Name", sNamespace_cbc);
            child_PayeeFinancialAccount_Name.InnerText = means.PayeeFinancialAccount_Name;
            child_PayeeFinancialAccount.AppendChild(child_PayeeFinancialAccount_Name);

            // The branch ID sits inside its own cac container rather than directly in the account,
            // which makes it a grandchild of PayeeFinancialAccount.
            XmlElement child_PayeeFinancialAccount_FinancialInstitutionBranch = xml.CreateElement(sPrefix_cac, "FinancialInstitutionBranch", sNamespace_cac);
            child_PayeeFinancialAccount.AppendChild(child_PayeeFinancialAccount_FinancialInstitutionBranch);

            XmlElement child_PayeeFinancialAccount_FinancialInstitutionBranch_ID = xml.CreateElement(sPrefix_cbc, "ID", sNamespace_cbc);
            child_PayeeFinancialAccount_FinancialInstitutionBranch_ID.InnerText = means.PayeeFinancialAccount_FinancialInstitutionBranch_ID;
            child_PayeeFinancialAccount_FinancialInstitutionBranch.AppendChild(child_PayeeFinancialAccount_FinancialInstitutionBranch_ID);
        }

        /// <summary>
        /// Writes one Note. CreateXML has already attached the PaymentTerms container, so an empty
        /// note still yields PaymentTerms with an empty Note.
        /// </summary>
        private void SetPaymentTerms(XmlDocument xml, XmlElement element)
        {
            XmlElement child_Note = xml.CreateElement(sPrefix_cbc, "Note", sNamespace_cbc);
            child_Note.InnerText = terms.Note;
            element.AppendChild(child_Note);
        }

        /// <summary>
        /// Writes the single allowance or charge block: the ChargeIndicator text, the reason, an
        /// Amount with currencyID, and a TaxCategory carrying ID, Percent and a TaxScheme ID. In
        /// the test data the indicator is true with amount 25, and the totals give that same 25 as
        /// ChargeTotalAmount.
        /// </summary>
        private void SetAllowanceCharge(XmlDocument xml, XmlElement element)
        {
            XmlElement child_ChargeIndicator = xml.CreateElement(sPrefix_cbc, "ChargeIndicator", sNamespace_cbc);
            child_ChargeIndicator.InnerText = allowance.ChargeIndicator;
            element.AppendChild(child_ChargeIndicator);

            XmlElement child_AllowanceChargeReason = xml.CreateElement(sPrefix_cbc, "AllowanceChargeReason", sNamespace_cbc);
            child_AllowanceChargeReason.InnerText = allowance.AllowanceChargeReason;
            element.AppendChild(child_AllowanceChargeReason);

            XmlElement child_Amount = xml.CreateElement(sPrefix_cbc, "Amount", sNamespace_cbc);
            // currencyID comes from Amount_CurrencyID, which is independent of the invoice's
            // DocumentCurrencyCode. No code compares the two.
            child_Amount.SetAttribute("currencyID", allowance.Amount_CurrencyID);
            child_Amount.InnerText = allowance.Amount;
            element.AppendChild(child_Amount);

            XmlElement child_TaxCategory = xml.CreateElement(sPrefix_cac, "TaxCategory", sNamespace_cac);
            element.AppendChild(child_TaxCategory);

            XmlElement child_TaxCategory_ID = xml.CreateElement(sPrefix_cbc, "ID", sNamespace_cbc);
            child_TaxCategory_ID.InnerText = allowance.TaxCategory_ID;
            child_TaxCategory.AppendChild(child_TaxCategory_ID);

            XmlElement child_TaxCategory_Percent = xml.CreateElement(sPrefix_cbc, "Percent", sNamespace_cbc);
            child_TaxCategory_Percent.InnerText = allowance.TaxCategory_Percent;
            child_TaxCategory.AppendChild(child_TaxCategory_Percent);

            XmlElement child_TaxCategory_TaxScheme = xml.CreateElement(sPrefix_cac, "TaxScheme", sNamespace_cac);
            child_TaxCategory.AppendChild(child_TaxCategory_TaxScheme);

            XmlElement child_TaxCategory_TaxScheme_ID = xml.CreateElement(sPrefix_cbc, "ID", sNamespace_cbc);
            child_TaxCategory_TaxScheme_ID.InnerText = allowance.TaxCategory_TaxScheme_ID;
            child_TaxCategory_TaxScheme.AppendChild(child_TaxCategory_TaxScheme_ID);
        }

        /// <summary>
        /// Writes the outer TaxAmount, followed by one TaxSubtotal containing TaxableAmount,
        /// TaxAmount and a TaxCategory. With the test data, the taxable 1325 at 25.0 percent gives
        /// 331.25, which is stored in both TaxAmount elements.
        /// </summary>
        private void SetTaxTotal(XmlDocument xml, XmlElement element)
        {
            XmlElement child_TaxAmount = xml.CreateElement(sPrefix_cbc, "TaxAmount", sNamespace_cbc);
            child_TaxAmount.SetAttribute("currencyID", tax.TaxAmount_CurrencyID);
            child_TaxAmount.InnerText = tax.TaxAmount;
            element.AppendChild(child_TaxAmount);

            XmlElement child_TaxSubtotal = xml.CreateElement(sPrefix_cac, "TaxSubtotal", sNamespace_cac);
            element.AppendChild(child_TaxSubtotal);

            XmlElement child_TaxSubtotal_TaxableAmount = xml.CreateElement(sPrefix_cbc, "TaxableAmount", sNamespace_cbc);
            child_TaxSubtotal_TaxableAmount.SetAttribute("currencyID", tax.TaxSubtotal_TaxableAmount_CurrencyID);
            child_TaxSubtotal_TaxableAmount.InnerText = tax.TaxSubtotal_TaxableAmount;
            child_TaxSubtotal.AppendChild(child_TaxSubtotal_TaxableAmount);

            XmlElement child_TaxSubtotal_TaxAmount = xml.CreateElement(sPrefix_cbc, "TaxAmount", sNamespace_cbc);
            child_TaxSubtotal_TaxAmount.SetAttribute("currencyID", tax.TaxSubtotal_TaxAmount_CurrencyID);
            child_TaxSubtotal_TaxAmount.InnerText = tax.TaxSubtotal_TaxAmount;
            child_TaxSubtotal.AppendChild(child_TaxSubtotal_TaxAmount);

            XmlElement child_TaxSubtotal_TaxCategory = xml.CreateElement(sPrefix_cac, "TaxCategory", sNamespace_cac);
            child_TaxSubtotal.AppendChild(child_TaxSubtotal_TaxCategory);

            XmlElement child_TaxSubtotal_TaxCategory_ID = xml.CreateElement(sPrefix_cbc, "ID", sNamespace_cbc);
            child_TaxSubtotal_TaxCategory_ID.InnerText = tax.TaxSubtotal_TaxCategory_ID;
            child_TaxSubtotal_TaxCategory.AppendChild(child_TaxSubtotal_TaxCategory_ID);

            XmlElement child_TaxSubtotal_TaxCategory_Percent = xml.CreateElement(sPrefix_cbc, "Percent", sNamespace_cbc);
            child_TaxSubtotal_TaxCategory_Percent.InnerText = tax.TaxSubtotal_TaxCategory_Percent;
            child_TaxSubtotal_TaxCategory.AppendChild(child_TaxSubtotal_TaxCategory_Percent);

            XmlElement child_TaxSubtotal_TaxCategory_TaxScheme = xml.CreateElement(sPrefix_cac, "TaxScheme", sNamespace_cac);
            child_TaxSubtotal_TaxCategory.AppendChild(child_TaxSubtotal_TaxCategory_TaxScheme);

            XmlElement child_TaxSubtotal_TaxCategory_TaxScheme_ID = xml.CreateElement(sPrefix_cbc, "ID", sNamespace_cbc);
            child_TaxSubtotal_TaxCategory_TaxScheme_ID.InnerText = tax.TaxSubtotal_TaxCategory_TaxScheme_ID;
            child_TaxSubtotal_TaxCategory_TaxScheme.AppendChild(child_TaxSubtotal_TaxCategory_TaxScheme_ID);
        }

        /// <summary>
        /// Writes the five totals in the fixed order LineExtension, TaxExclusive, TaxInclusive,
        /// ChargeTotal, Payable, each with its own currencyID. Reordering these statements reorders
        /// the output elements.
        /// </summary>
        private void SetLegalMonetaryTotal(XmlDocument xml, XmlElement element)
        {
            XmlElement child_LineExtensionAmount = xml.CreateElement(sPrefix_cbc, "LineExtensionAmount", sNamespace_cbc);
            child_LineExtensionAmount.SetAttribute("currencyID", monetary.LineExtensionAmount_CurrencyID);
            child_LineExtensionAmount.InnerText = monetary.LineExtensionAmount;
            element.AppendChild(child_LineExtensionAmount);

            XmlElement child_TaxExclusiveAmount = xml.CreateElement(sPrefix_cbc, "TaxExclusiveAmount", sNamespace_cbc);
            child_TaxExclusiveAmount.SetAttribute("currencyID", monetary.TaxExclusiveAmount_CurrencyID);
            child_TaxExclusiveAmount.InnerText = monetary.TaxExclusiveAmount;
            element.AppendChild(child_TaxExclusiveAmount);

            XmlElement child_TaxInclusiveAmount = xml.CreateElement(sPrefix_cbc, "TaxInclusiveAmount", sNamespace_cbc);
            child_TaxInclusiveAmount.SetAttribute("currencyID", monetary.TaxInclusiveAmount_CurrencyID);
            child_TaxInclusiveAmount.InnerText = monetary.TaxInclusiveAmount;
            element.AppendChild(child_TaxInclusiveAmount);

            XmlElement child_ChargeTotalAmount = xml.CreateElement(sPrefix_cbc, "ChargeTotalAmount", sNamespace_cbc);
            child_ChargeTotalAmount.SetAttribute("currencyID", monetary.ChargeTotalAmount_CurrencyID);
            child_ChargeTotalAmount.InnerText = monetary.ChargeTotalAmount;
            element.AppendChild(child_ChargeTotalAmount);

            XmlElement child_PayableAmount = xml.CreateElement(sPrefix_cbc, "PayableAmount", sNamespace_cbc);
            child_PayableAmount.SetAttribute("currencyID", monetary.PayableAmount_CurrencyID);
            child_PayableAmount.InnerText = monetary.PayableAmount;
            element.AppendChild(child_PayableAmount);
        }

        /// <summary>
        /// Fills one InvoiceLine from a single stored line, in this order: ID, quantity, line
        /// amount, the optional AccountingCost, OrderLineReference, Item and Price. It reads only
        /// the item argument and never the class fields, so it behaves the same for every index
        /// CreateXML passes.
        /// </summary>
        private void SetInvoiceLine(XmlDocument xml, XmlElement element, PEPPOLItemLine item)
        {
            XmlElement child_Line_ID = xml.CreateElement(sPrefix_cbc, "ID", sNamespace_cbc);
            child_Line_ID.InnerText = item.ID;
            element.AppendChild(child_Line_ID);

            XmlElement child_Line_InvoicedQuantity = xml.CreateElement(sPrefix_cbc, "InvoicedQuantity", sNamespace_cbc);
            // The quantity carries two attributes, unitCode and unitCodeListID, taken from
            // separate members. The quantity itself is element text and may be negative, as it is
            // in the second test line.
            child_Line_InvoicedQuantity.SetAttribute("unitCode", item.InvoicedQuantity_UnitCode);
            child_Line_InvoicedQuantity.SetAttribute("unitCodeListID", item.InvoicedQuantity_UnitCodeListID);
            child_Line_InvoicedQuantity.InnerText = item.InvoicedQuantity;
            element.AppendChild(child_Line_InvoicedQuantity);

            XmlElement child_Line_LineExtensionAmount = xml.CreateElement(sPrefix_cbc, "LineExtensionAmount", sNamespace_cbc);
            child_Line_LineExtensionAmount.SetAttribute("currencyID", item.LineExtensionAmount_CurrencyID);
            child_Line_LineExtensionAmount.InnerText = item.LineExtensionAmount;
            element.AppendChild(child_Line_LineExtensionAmount);

            // Only this element is optional, and the test is against the empty string exactly. A
            // value of one space still writes an element, while the second test line, whose value
            // is empty, gets no AccountingCost at all.
            if (item.AccountingCost != "")
            {
                XmlElement child_Line_AccountingCost = xml.CreateElement(sPrefix_cbc, "AccountingCost", sNamespace_cbc);
                child_Line_AccountingCost.InnerText = item.AccountingCost;
                element.AppendChild(child_Line_AccountingCost);
            }

            // OrderLineReference is always written, even with an empty LineID.
            XmlElement child_OrderLineReference = xml.CreateElement(sPrefix_cac, "OrderLineReference", sNamespace_cac);
            element.AppendChild(child_OrderLineReference);

            XmlElement child_OrderLineReference_LineID = xml.CreateElement(sPrefix_cbc, "LineID", sNamespace_cbc);
            child_OrderLineReference_LineID.InnerText = item.OrderLineReference_LineID;
            child_OrderLineReference.AppendChild(child_OrderLineReference_LineID);

            // Item groups description, name, standard identification, origin country, commodity
            // classification and tax category. Each nested container is attached to Item before
            // its text child is attached to it.
            XmlElement child_Item = xml.CreateElement(sPrefix_cac, "Item", sNamespace_cac);
            element.AppendChild(child_Item);

            XmlElement child_Item_Description = xml.CreateElement(sPrefix_cbc, "Description", sNamespace_cbc);
            child_Item_Description.InnerText = item.Item_Description;
            child_Item.AppendChild(child_Item_Description);

            XmlElement child_Item_Name = xml.CreateElement(sPrefix_cbc, "Name", sNamespace_cbc);
            child_Item_Name.InnerText = item.Item_Name;
            child_Item.AppendChild(child_Item_Name);

            XmlElement child_Item_StandardItemIdentification = xml.CreateElement(sPrefix_cac, "StandardItemIdentification", sNamespace_cac);
            child_Item.AppendChild(child_Item_StandardItemIdentification);

            XmlElement child_Item_StandardItemIdentification_ID = xml.CreateElement(sPrefix_cbc, "ID", sNamespace_cbc);
            child_Item_StandardItemIdentification_ID.SetAttribute("schemeID", item.Item_StandardItemIdentification_ID_SchemeID);
            child_Item_StandardItemIdentification_ID.InnerText = item.Item_StandardItemIdentification_ID;
            child_Item_StandardItemIdentification.AppendChild(child_Item_StandardItemIdentification_ID);

            XmlElement child_Item_OriginCountry = xml.CreateElement(sPrefix_cac, "OriginCountry", sNamespace_cac);
            child_Item.AppendChild(child_Item_OriginCountry);

            XmlElement child_Item_OriginCountry_IdentificationCode = xml.CreateElement(sPrefix_cbc, "IdentificationCode", sNamespace_cbc);
            child_Item_OriginCountry_IdentificationCode.InnerText = item.Item_OriginCountry_IdentificationCode;
            child_Item_OriginCountry.AppendChild(child_Item_OriginCountry_IdentificationCode);

            XmlElement child_Item_CommodityClassification = xml.CreateElement(sPrefix_cac, "CommodityClassification", sNamespace_cac);
            child_Item.AppendChild(child_Item_CommodityClassification);

            XmlElement child_Item_CommodityClassification_ItemClassificationCode = xml.CreateElement(sPrefix_cbc, "ItemClassificationCode", sNamespace_cbc);
            // listID comes from its own member and sits on ItemClassificationCode, not on the
            // CommodityClassification container.
            child_Item_CommodityClassification_ItemClassificationCode.SetAttribute("listID", item.Item_CommodityClassification_ItemClassificationCode_ListID);
            child_Item_CommodityClassification_ItemClassificationCode.InnerText = item.Item_CommodityClassification_ItemClassificationCode;
            child_Item_CommodityClassification.AppendChild(child_Item_CommodityClassification_ItemClassificationCode);

            // The line's tax category is written under Item as ClassifiedTaxCategory, separately
            // from the invoice-level TaxSubtotal category. Nothing matches the two, so a line
            // percent that differs from the subtotal percent is written as given.
            XmlElement child_Item_ClassifiedTaxCategory = xml.CreateElement(sPrefix_cac, "ClassifiedTaxCategory", sNamespace_cac);
            child_Item.AppendChild(child_Item_ClassifiedTaxCategory);

            XmlElement child_Item_ClassifiedTaxCategory_ID = xml.CreateElement(sPrefix_cbc, "ID", sNamespace_cbc);
            child_Item_ClassifiedTaxCategory_ID.InnerText = item.Item_ClassifiedTaxCategory_ID;
            child_Item_ClassifiedTaxCategory.AppendChild(child_Item_ClassifiedTaxCategory_ID);

            XmlElement child_Item_ClassifiedTaxCategory_Percent = xml.CreateElement(sPrefix_cbc, "Percent", sNamespace_cbc);
            child_Item_ClassifiedTaxCategory_Percent.InnerText = item.Item_ClassifiedTaxCategory_Percent;
            child_Item_ClassifiedTaxCategory.AppendChild(child_Item_ClassifiedTaxCategory_Percent);

            XmlElement child_Item_ClassifiedTaxCategory_TaxScheme = xml.CreateElement(sPrefix_cac, "TaxScheme", sNamespace_cac);
            child_Item_ClassifiedTaxCategory.AppendChild(child_Item_ClassifiedTaxCategory_TaxScheme);

            XmlElement child_Item_ClassifiedTaxCategory_TaxScheme_ID = xml.CreateElement(sPrefix_cbc, "ID", sNamespace_cbc);
            child_Item_ClassifiedTaxCategory_TaxScheme_ID.InnerText = item.Item_ClassifiedTaxCategory_TaxScheme_ID;
            child_Item_ClassifiedTaxCategory_TaxScheme.AppendChild(child_Item_ClassifiedTaxCategory_TaxScheme_ID);            

            // Price is a sibling of Item, attached to the line element after Item, so it comes
            // last in the InvoiceLine.
            XmlElement child_Price = xml.CreateElement(sPrefix_cac, "Price", sNamespace_cac);
            element.AppendChild(child_Price);

            XmlElement child_Price_PriceAmount = xml.CreateElement(sPrefix_cbc, "PriceAmount", sNamespace_cbc);
            child_Price_PriceAmount.SetAttribute("currencyID", item.Price_PriceAmount_CurrencyID);
            // With the first test line, a price of 400 times the quantity of 7 equals that line's
            // stored amount of 2800.
            child_Price_PriceAmount.InnerText = item.Price_PriceAmount;
            child_Price.AppendChild(child_Price_PriceAmount);
        }

        /// <summary>
        /// Fills every holder directly, bypassing the public setters with the same effect, and
        /// appends two lines. Calling it twice leaves four lines because items is never cleared.
        /// The amounts are chosen so that the totals add up, as traced below, but no code here
        /// checks that.
        /// </summary>
        public void SetTestingData()
        {
            // Invoice
            invoice.ID = "Snippet1";
            invoice.IssueDate = "2017-11-13";
            invoice.DueDate = "2017-12-01";
            invoice.InvoiceTypeCode = "380";
            invoice.DocumentCurrencyCode = "SGD";
            invoice.AccountingCost = "4025:123:4343";
            invoice.BuyerReference = "0150abc";

            // Supplier
            supplier.EndpointID = "9482348239847239874";
            // The supplier's endpoint value and its scheme become the EndpointID text and its
            // schemeID attribute. No PartyIdentification scheme is set for the supplier, which
            // matches its writer.
            supplier.EndpointID_SchemeID = "0088";
            supplier.PartyIdentification_ID = "99887766";
            supplier.PartyName_Name = "SupplierTradingName Ltd.";
            supplier.PostalAddress_StreetName = "Main street 1";
            supplier.PostalAddress_AdditionalStreetName = "Postbox 123";
            supplier.PostalAddress_CityName = "London";
            supplier.PostalAddress_PostalZone = "GB 123 EW";
            supplier.PostalAddress_Country_IdentificationCode = "GB";
            supplier.PartyTaxScheme_CompanyID = "GB1232434";
            supplier.PartyTaxScheme_TaxScheme_ID = "GST";
            supplier.PartyLegalEntity_RegistrationName = "SupplierOfficialName Ltd";
            supplier.PartyLegalEntity_CompanyID = "GB983294";

            // Customer
            customer.EndpointID = "FR23342";
            customer.EndpointID_SchemeID = "0002";
            customer.PartyIdentification_ID = "FR23342";
            customer.PartyIdentification_ID_SchemeID = "0002";
            customer.PartyName_Name = "BuyerTradingName AS";
            customer.PostalAddress_StreetName = "Hovedgatan 32";
            customer.PostalAddress_AdditionalStreetName = "Po box 878";
            customer.PostalAddress_CityName = "Stockholm";
            customer.PostalAddress_PostalZone = "456 34";
            customer.PostalAddress_Country_IdentificationCode = "SE";
            customer.PartyTaxScheme_CompanyID = "SE4598375937";
            customer.PartyTaxScheme_TaxScheme_ID = "GST";
            customer.PartyLegalEntity_RegistrationName = "Buyer Official Name";
            customer.PartyLegalEntity_CompanyID = "39937423947";
            // Only the customer has a scheme for its legal company ID, and it becomes the schemeID
            // attribute in SetAccountingCustomerParty.
            customer.PartyLegalEntity_CompanyID_SchemeID = "0183";
            customer.Contact_Name = "Sample Contact";
            customer.Contact_Telephone = "00000000";
            customer.Contact_ElectronicMail = "contact@buyer.example";

            // Delivery
            delivery.ActualDeliveryDate = "2017-11-01";
            delivery.DeliveryLocation_ID = "9483759475923478";
            delivery.DeliveryLocation_ID_SchemeID = "0088";
            delivery.DeliveryLocation_Address_StreetName = "Delivery street 2";
            delivery.DeliveryLocation_Address_AdditionalStreetName = "Building 56";
            delivery.DeliveryLocation_Address_CityName = "Stockholm";
            delivery.DeliveryLocation_Address_PostalZone = "21234";
            delivery.DeliveryLocation_Address_Country_IdentificationCode = "SE";
            delivery.DeliveryParty_PartyName_Name = "Delivery party Name";

            // Means
            means.PaymentMeansCode = "30";
            // Stored as the name attribute of PaymentMeansCode, beside the code that is written as
            // element text.
            means.PaymentMeansCode_Name = "Credit transfer";
            means.PaymentID = "Snippet1";
            means.PayeeFinancialAccount_ID = "IBAN32423940";
            means.PayeeFinancialAccount_Name = "AccountName";
            means.PayeeFinancialAccount_FinancialInstitutionBranch_ID = "BIC324098";

            // Terms
            terms.Note = "Payment within 10 days, 2% discount";

            // Allowance
            allowance.ChargeIndicator = "true";
            allowance.AllowanceChargeReason = "Insurance";
            allowance.Amount = "25";
            allowance.Amount_CurrencyID = "SGD";
            allowance.TaxCategory_ID = "S";
            allowance.TaxCategory_Percent = "25.0";
            allowance.TaxCategory_TaxScheme_ID = "GST";

            // Tax
            tax.TaxAmount = "331.25";
            tax.TaxAmount_CurrencyID = "SGD";
            tax.TaxSubtotal_TaxableAmount = "1325";
            tax.TaxSubtotal_TaxableAmount_CurrencyID = "SGD";
            tax.TaxSubtotal_TaxAmount = "331.25";
            tax.TaxSubtotal_TaxAmount_CurrencyID = "SGD";
            tax.TaxSubtotal_TaxCategory_ID = "S";
            tax.TaxSubtotal_TaxCategory_Percent = "25.0";
            tax.TaxSubtotal_TaxCategory_TaxScheme_ID = "GST";

            // The line total 1300 is the sum of the two line amounts, 2800 plus minus 1500. Adding
            // the 25 charge gives TaxExclusiveAmount 1325, and adding the 331.25 tax gives
            // TaxInclusiveAmount 1656.25, which is also the payable amount.
            monetary.LineExtensionAmount = "1300";
            monetary.LineExtensionAmount_CurrencyID = "SGD";
            monetary.TaxExclusiveAmount = "1325";
            monetary.TaxExclusiveAmount_CurrencyID = "SGD";
            monetary.TaxInclusiveAmount = "1656.25";
            monetary.TaxInclusiveAmount_CurrencyID = "SGD";
            monetary.ChargeTotalAmount = "25";
            monetary.ChargeTotalAmount_CurrencyID = "SGD";
            monetary.PayableAmount = "1656.25";
            monetary.PayableAmount_CurrencyID = "SGD";

            PEPPOLItemLine item                                                 = new PEPPOLItemLine();
            item.ID                                                             = "1";
            // Seven units at a price of 400 give the line amount of 2800 stored below. The class
            // does not multiply, so quantity, price and line amount must be kept consistent by
            // hand.
            item.InvoicedQuantity                                               = "7";
            item.InvoicedQuantity_UnitCode                                      = "DAY";
            item.InvoicedQuantity_UnitCodeListID                                = "UNECERec20";
            item.LineExtensionAmount                                            = "2800";
            item.LineExtensionAmount_CurrencyID                                 = "SGD";
            // This AccountingCost is non-empty, so the first InvoiceLine includes that element.
            item.AccountingCost                                                 = "Konteringsstreng";
            item.OrderLineReference_LineID                                      = "123";
            item.Item_Description                                               = "Description of item";
            item.Item_Name                                                      = "item name";
            item.Item_StandardItemIdentification_ID                             = "21382183120983";
            item.Item_StandardItemIdentification_ID_SchemeID                    = "0088";
            item.Item_OriginCountry_IdentificationCode                          = "NO";
            item.Item_CommodityClassification_ItemClassificationCode            = "09348023";
            item.Item_CommodityClassification_ItemClassificationCode_ListID     = "SRV";
            item.Item_ClassifiedTaxCategory_ID                                  = "S";
            item.Item_ClassifiedTaxCategory_Percent                             = "25.0";
            item.Item_ClassifiedTaxCategory_TaxScheme_ID                        = "GST";
            item.Price_PriceAmount                                              = "400";
            item.Price_PriceAmount_CurrencyID                                   = "SGD";
            
            // First append, so this line becomes the first InvoiceLine.
            items.Add(item);

            PEPPOLItemLine item2                                                 = new PEPPOLItemLine();
            item2.ID                                                             = "2";
            // A quantity of minus 3 at a price of 500 gives the line amount of minus 1500, which
            // brings the line total down to 1300.
            item2.InvoicedQuantity                                               = "-3";
            item2.InvoicedQuantity_UnitCode                                      = "DAY";
            item2.InvoicedQuantity_UnitCodeListID                                = "UNECERec20";
            item2.LineExtensionAmount                                            = "-1500";
            item2.LineExtensionAmount_CurrencyID                                 = "SGD";
            // This value is empty, so SetInvoiceLine skips AccountingCost for this line only.
            item2.AccountingCost                                                 = "";
            item2.OrderLineReference_LineID                                      = "123";
            item2.Item_Description                                               = "Description 2";
            item2.Item_Name                                                      = "item name 2";
            // Same standard item ID and classification as the first test line. Duplicates are
            // allowed because nothing compares lines with each other.
            item2.Item_StandardItemIdentification_ID                             = "21382183120983";
            item2.Item_StandardItemIdentification_ID_SchemeID                    = "0088";
            item2.Item_OriginCountry_IdentificationCode                          = "NO";
            item2.Item_CommodityClassification_ItemClassificationCode            = "09348023";
            item2.Item_CommodityClassification_ItemClassificationCode_ListID     = "SRV";
            item2.Item_ClassifiedTaxCategory_ID                                  = "S";
            item2.Item_ClassifiedTaxCategory_Percent                             = "25.0";
            item2.Item_ClassifiedTaxCategory_TaxScheme_ID                        = "GST";
            item2.Price_PriceAmount                                              = "500";
            item2.Price_PriceAmount_CurrencyID                                   = "SGD";
            
            // Second append, so CreateXML writes this line after the first one.
            items.Add(item2);
        }
    }
}
