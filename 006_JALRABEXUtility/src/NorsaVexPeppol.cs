/*
 * Builds UBL 2.1 XML documents for Peppol one block at a time. The one-argument SetDocument
 * creates the root element for one of four document types. The other Set methods append header,
 * reference, party, delivery, payment and total blocks under parent elements that the caller
 * supplies, so the order of the caller's calls becomes the element order. Every child goes through
 * AddElement: the form without a value creates a cac aggregate and returns it for nesting, and the
 * form with a value writes a cbc leaf and skips empty values, which is how optional fields drop
 * out. Party data comes either from a Company object or from business-partner and location rows
 * held in CurrentAccess.buffer.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using JALRABEX.BusinessLayer;
using System.Xml;
using System.Data;
using System.Globalization;
using Newtonsoft.Json;

namespace JALRABEX.Utility
{
    /// <summary>
    /// Per-code tax summary with an integer percent and its taxable and tax amounts.
    /// </summary>
    public class JALRABEXPintTaxTotal
    {
        public string sCode;
        public int iPercent;
        public decimal nTaxableAmount;
        public decimal nTaxAmount;
    }

    /// <summary>
    /// The same tax figures, with a decimal percent and a Peppol tax code.
    /// </summary>
    public class PintTaxTotalObject
    {
        public decimal TaxableAmount;
        public decimal TaxAmount;
        public string PeppolTaxCode;
        public decimal TaxPercent;
    }

    public class NorsaVexPeppol
    {
        /// <summary>
        /// Prefixes and namespaces used by AddElement; every element below the root is created in
        /// one of these two namespaces.
        /// </summary>
        static string sPrefix_cac = "cac";
        static string sPrefix_cbc = "cbc";
        static string sNamespace_cac = "urn:oasis:names:specification:ubl:schema:xsd:CommonAggregateComponents-2";
        static string sNamespace_cbc = "urn:oasis:names:specification:ubl:schema:xsd:CommonBasicComponents-2";

        public static string getItemCode()
        {
            // Returns the same fixed item code for every call.
            return "GENERAL";
        }

        // Set document
        public static XmlElement SetDocument(XmlDocument xml, string type)
        {
            // IV/CN/OR/IR

            if (type == "IV") // Invoice
            {
                // The root gets its default namespace only as an xmlns attribute, so in memory its
                // NamespaceURI stays empty while the written XML carries the declaration. The cac
                // and cbc declarations on the root cover the prefixed children that AddElement
                // creates. The element is created but not attached, so the caller must append it.
                XmlElement xeInvoice;
                xeInvoice = xml.CreateElement("Invoice");
                xeInvoice.SetAttribute("xmlns", "urn:oasis:names:specification:ubl:schema:xsd:Invoice-2");
                xeInvoice.SetAttribute("xmlns:cac", "urn:oasis:names:specification:ubl:schema:xsd:CommonAggregateComponents-2");
                xeInvoice.SetAttribute("xmlns:cbc", "urn:oasis:names:specification:ubl:schema:xsd:CommonBasicComponents-2");
                return xeInvoice;
            }
            else if (type == "CN")
            {
                XmlElement xeInvoice;
                xeInvoice = xml.CreateElement("CreditNote");
                xeInvoice.SetAttribute("xmlns", "urn:oasis:names:specification:ubl:schema:xsd:CreditNote-2");
                xeInvoice.SetAttribute("xmlns:cac", "urn:oasis:names:specification:ubl:schema:xsd:CommonAggregateComponents-2");
                xeInvoice.SetAttribute("xmlns:cbc", "urn:oasis:names:specification:ubl:schema:xsd:CommonBasicComponents-2");
                return xeInvoice;
            }
            else if (type == "OR")
            {
                XmlElement xeInvoice;
                xeInvoice = xml.CreateElement("OrderResponse");
                xeInvoice.SetAttribute("xmlns", "urn:oasis:names:specification:ubl:schema:xsd:OrderResponse-2");
                xeInvoice.SetAttribute("xmlns:cac", "urn:oasis:names:specification:ubl:schema:xsd:CommonAggregateComponents-2");
                xeInvoice.SetAttribute("xmlns:cbc", "urn:oasis:names:specification:ubl:schema:xsd:CommonBasicComponents-2");
                return xeInvoice;
            }
            else if (type == "IR")
            {
                XmlElement xeInvoice;
                xeInvoice = xml.CreateElement("ApplicationResponse");
                xeInvoice.SetAttribute("xmlns", "urn:oasis:names:specification:ubl:schema:xsd:ApplicationResponse-2");
                xeInvoice.SetAttribute("xmlns:cac", "urn:oasis:names:specification:ubl:schema:xsd:CommonAggregateComponents-2");
                xeInvoice.SetAttribute("xmlns:cbc", "urn:oasis:names:specification:ubl:schema:xsd:CommonBasicComponents-2");
                return xeInvoice;
            }

            // Any other code, including lower-case "iv", gives null.
            return null;
        }

        // Set UBL Version
        public static void SetDocument(XmlDocument xml, XmlElement xeInvoice, bool isPeppol, bool isInvoice)
        {
            // UBLVersionID is written first, followed by the customization and profile IDs.
            AddElement(xml, xeInvoice, "UBLVersionID", "2.1", "", "");
            // Peppol always gets the international customization and the billing profile.
            // Otherwise the local tax invoice customization is used, with the billing profile when
            // isInvoice is true and the payables profile when it is false.
            if (isPeppol)
            {
                AddElement(xml, xeInvoice, "CustomizationID", "urn:cen.eu:en16931:2017#conformant#urn:fdc:peppol.eu:2017:poacc:billing:international:sg:3.0", "", "");
                AddElement(xml, xeInvoice, "ProfileID", "urn:fdc:peppol.eu:2017:poacc:billing:01:1.0", "", "");
            }
            else
            {
                AddElement(xml, xeInvoice, "CustomizationID", "urn:cen.eu:en16931:2017#conformant#urn:fdc:peppol.eu:2017:poacc:billing:LocalTaxInvoice:sg:1.0", "", "");
                if (isInvoice)
                    AddElement(xml, xeInvoice, "ProfileID", "urn:fdc:peppol.eu:2017:poacc:billing:01:1.0", "", "");
                else
                    AddElement(xml, xeInvoice, "ProfileID", "urn:fdc:peppol.eu:2017:poacc:Payables:01:1.0", "", "");
            }
        }

        // Set Order Reference
        public static void SetOrderReference(XmlDocument xml, XmlElement xeParent, string sref)
        {
            // An empty reference leaves the document without any OrderReference block.
            if (sref == "") return;
            XmlElement xeRef = NorsaVexPeppol.AddElement(xml, xeParent, "OrderReference");
            AddElement(xml, xeRef, "ID", sref, "", "");
        }


        // Set Billing Reference
        public static void SetBillingReference(XmlDocument xml, XmlElement xeParent, string sref)
        {
            if (sref == "") return;
            // The ID sits two aggregates deep, under BillingReference and then
            // InvoiceDocumentReference.
            XmlElement xeRef = NorsaVexPeppol.AddElement(xml, xeParent, "BillingReference");
            XmlElement xeRefDoc = NorsaVexPeppol.AddElement(xml, xeRef, "InvoiceDocumentReference");
            AddElement(xml, xeRefDoc, "ID", sref, "", "");
        }

        // Set Company Supplier Party
        public static void SetAccountingSupplierParty(XmlDocument xml, XmlElement xeParent, Company c, string peppolid)
        {
            // The Party is appended directly under xeParent; this method creates no wrapper of its
            // own.
            XmlElement xeSupplier = NorsaVexPeppol.AddElement(xml, xeParent, "Party");

            // EndPointID = Peppol Code (refer to Peppol Code List)
            string[] split = peppolid.Split(':');
            // peppolid is read as scheme:identifier, so "0195:abc1" gives EndpointID ABC1 with
            // schemeID 0195. Parts after a second colon are ignored, and a value without a colon
            // makes split[1] throw.
            AddElement(xml, xeSupplier, "EndpointID", split[1].ToUpper(), "schemeID", split[0]);

            // PartyIdentification
            XmlElement xePartyIdentification = AddElement(xml, xeSupplier, "PartyIdentification");
            // The registration number is tagged with the same scheme taken from peppolid.
            AddElement(xml, xePartyIdentification, "ID", c.sCompanyRegNum.ToUpper(), "schemeID", split[0]);

            XmlElement xePostalAddress = NorsaVexPeppol.AddElement(xml, xeSupplier, "PostalAddress");
            NorsaVexPeppol.AddElement(xml, xePostalAddress, "StreetName", c.sCompanyAddr1, "", "");
            NorsaVexPeppol.AddElement(xml, xePostalAddress, "AdditionalStreetName", c.sCompanyAddr2, "", "");
            // This overload puts the third address line in PostalZone, while most other overloads
            // here use AddressLine/Line.
            NorsaVexPeppol.AddElement(xml, xePostalAddress, "PostalZone", c.sCompanyAddr3, "", "");
            XmlElement xeCountry = NorsaVexPeppol.AddElement(xml, xePostalAddress, "Country");
            NorsaVexPeppol.AddElement(xml, xeCountry, "IdentificationCode", "SG", "", "");

            // The GST block depends on the signed-in company's flag in CurrentAccess, not on
            // anything in c.
            if (CurrentAccess.isCompanyGstRegistered)
            {
                XmlElement xePartyTax = NorsaVexPeppol.AddElement(xml, xeSupplier, "PartyTaxScheme");
                NorsaVexPeppol.AddElement(xml, xePartyTax, "CompanyID", c.sCompanyGstNum.ToUpper(), "", "");
                XmlElement xeTaxScheme = NorsaVexPeppol.AddElement(xml, xePartyTax, "TaxScheme");
                NorsaVexPeppol.AddElement(xml, xeTaxScheme, "ID", "GST", "", "");
            }

            // PartyLegalEntity - Mandatory
            XmlElement xeLegalEntity = NorsaVexPeppol.AddElement(xml, xeSupplier, "PartyLegalEntity");
            NorsaVexPeppol.AddElement(xml, xeLegalEntity, "RegistrationName", c.sCompanyName, "", "");
            NorsaVexPeppol.AddElement(xml, xeLegalEntity, "CompanyID", c.sCompanyRegNum.ToUpper(), "", "");

            // Contact is added when either phone or email is non-empty; the empty one is then
            // skipped by AddElement, so Contact can hold a single child.
            if (c.sCompanyContact != "" || c.sCompanyEmail != "")
            {
                XmlElement xeContact = NorsaVexPeppol.AddElement(xml, xeSupplier, "Contact");
                NorsaVexPeppol.AddElement(xml, xeContact, "Telephone", c.sCompanyContact, "", "");
                NorsaVexPeppol.AddElement(xml, xeContact, "ElectronicMail", c.sCompanyEmail, "", "");
            }
        }

        // Local Peppol Supplier
        public static void SetAccountingSupplierParty(XmlDocument xml, XmlElement xeParent, Company c)
        {
            XmlElement xeSupplier = NorsaVexPeppol.AddElement(xml, xeParent, "Party");

            // EndPointID = Peppol Code (refer to Peppol Code List)
            AddElement(xml, xeSupplier, "EndpointID", "PPUNR" + c.sCompanyRegNum.ToUpper(), "schemeID", "NPD");
            XmlElement xePartyIdentification = AddElement(xml, xeSupplier, "PartyIdentification");
            AddElement(xml, xePartyIdentification, "ID", c.sCompanyRegNum.ToUpper(), "schemeID", "0088");

            XmlElement xePostalAddress = NorsaVexPeppol.AddElement(xml, xeSupplier, "PostalAddress");
            NorsaVexPeppol.AddElement(xml, xePostalAddress, "StreetName", c.sCompanyAddr1, "", "");
            NorsaVexPeppol.AddElement(xml, xePostalAddress, "AdditionalStreetName", c.sCompanyAddr2, "", "");
            // The aggregate-only AddElement never checks for content, so AddressLine is created
            // only when there is a third line to put in it.
            if (c.sCompanyAddr3 != "")
            {
                XmlElement xeAddressLines = NorsaVexPeppol.AddElement(xml, xePostalAddress, "AddressLine");
                NorsaVexPeppol.AddElement(xml, xeAddressLines, "Line", c.sCompanyAddr3, "", "");
            }

            XmlElement xeCountry = NorsaVexPeppol.AddElement(xml, xePostalAddress, "Country");
            NorsaVexPeppol.AddElement(xml, xeCountry, "IdentificationCode", "SG", "", "");

            if (CurrentAccess.isCompanyGstRegistered)
            {
                XmlElement xePartyTax = NorsaVexPeppol.AddElement(xml, xeSupplier, "PartyTaxScheme");
                NorsaVexPeppol.AddElement(xml, xePartyTax, "CompanyID", c.sCompanyGstNum.ToUpper(), "", "");
                XmlElement xeTaxScheme = NorsaVexPeppol.AddElement(xml, xePartyTax, "TaxScheme");
                NorsaVexPeppol.AddElement(xml, xeTaxScheme, "ID", "GST", "", "");
            }

            // PartyLegalEntity - Mandatory
            XmlElement xeLegalEntity = NorsaVexPeppol.AddElement(xml, xeSupplier, "PartyLegalEntity");
            NorsaVexPeppol.AddElement(xml, xeLegalEntity, "RegistrationName", c.sCompanyName, "", "");
            NorsaVexPeppol.AddElement(xml, xeLegalEntity, "CompanyID", c.sCompanyRegNum.ToUpper(), "", "");

            if (c.sCompanyContact != "" || c.sCompanyEmail != "")
            {
                XmlElement xeContact = NorsaVexPeppol.AddElement(xml, xeSupplier, "Contact");
                NorsaVexPeppol.AddElement(xml, xeContact, "Telephone", c.sCompanyContact, "", "");
                NorsaVexPeppol.AddElement(xml, xeContact, "ElectronicMail", c.sCompanyEmail, "", "");
            }
        }

        // Set Supplier Party
        public static void SetAccountingSupplierParty(XmlDocument xml, XmlElement xeParent, string bpcode, string loccode)
        {
            DataRow row = CurrentAccess.buffer.bfBP.getRowByPK(bpcode);
            // The location is found through a DataTable.Select filter on partner code and location
            // code, and only the first match is used.
            DataRow[] row2 = CurrentAccess.buffer.bfBPLocation.Data.Select("sBPCode = '" + bpcode + "' AND sBPLocationCode = '" + loccode + "'");

            XmlElement xeSupplier = NorsaVexPeppol.AddElement(xml, xeParent, "Party");

            // EndPointID = Peppol Code (refer to Peppol Code List)
            if (row["sBPUEN"] + "" == "")
                AddElement(xml, xeSupplier, "EndpointID", "NA", "schemeID", "0195");
            else
                AddElement(xml, xeSupplier, "EndpointID", "C5UID" + row["sBPUEN"].ToString().ToUpper(), "schemeID", "0195");

            // PartyIdentification - PeppolCode
            XmlElement xePartyIdentification = AddElement(xml, xeSupplier, "PartyIdentification");
            // A blank UEN gives the fixed ID PCP under scheme 0088.
            if (row["sBPUEN"] + "" == "")
                AddElement(xml, xePartyIdentification, "ID", "PCP", "schemeID", "0088");
            else
                AddElement(xml, xePartyIdentification, "ID", row["sBPUEN"].ToString().ToUpper(), "schemeID", "0088");

            XmlElement xePostalAddress = NorsaVexPeppol.AddElement(xml, xeSupplier, "PostalAddress");
            // With no matching location, PostalAddress still gets Country SG but no street lines.
            if (row2.Length > 0)
            {
                NorsaVexPeppol.AddElement(xml, xePostalAddress, "StreetName", row2[0]["sBPLocationAddr1"] + "", "", "");
                NorsaVexPeppol.AddElement(xml, xePostalAddress, "AdditionalStreetName", row2[0]["sBPLocationAddr2"] + "", "", "");
                if (row2[0]["sBPLocationAddr3"] + "" != "")
                {
                    XmlElement xeAddressLines = NorsaVexPeppol.AddElement(xml, xePostalAddress, "AddressLine");
                    NorsaVexPeppol.AddElement(xml, xeAddressLines, "Line", row2[0]["sBPLocationAddr3"] + "", "", "");
                }
            }
            XmlElement xeCountry = NorsaVexPeppol.AddElement(xml, xePostalAddress, "Country");
            NorsaVexPeppol.AddElement(xml, xeCountry, "IdentificationCode", "SG", "", "");

            // PartyLegalEntity - Mandatory
            XmlElement xeLegalEntity = NorsaVexPeppol.AddElement(xml, xeSupplier, "PartyLegalEntity");
            NorsaVexPeppol.AddElement(xml, xeLegalEntity, "RegistrationName", row["sBPName"] + "", "", "");
            // CompanyID follows the same rule as PartyIdentification above; this overload writes
            // no tax scheme or contact.
            if (row["sBPUEN"] + "" == "")
                NorsaVexPeppol.AddElement(xml, xeLegalEntity, "CompanyID", "PCP", "", "");
            else
                NorsaVexPeppol.AddElement(xml, xeLegalEntity, "CompanyID", row["sBPUEN"].ToString().ToUpper(), "", "");


        }

        // Default Supplier Party
        public static void SetAccountingSupplierParty(XmlDocument xml, XmlElement xeParent)
        {
            // Builds a supplier Party from fixed values only and reads no company or partner data.
            XmlElement xeSupplier = NorsaVexPeppol.AddElement(xml, xeParent, "Party");

            AddElement(xml, xeSupplier, "EndpointID", "PCP", "schemeID", "0195");

            // PartyIdentification - PeppolCode
            XmlElement xePartyIdentification = AddElement(xml, xeSupplier, "PartyIdentification");
            AddElement(xml, xePartyIdentification, "ID", "PCP", "schemeID", "0088");

            XmlElement xePostalAddress = NorsaVexPeppol.AddElement(xml, xeSupplier, "PostalAddress");
            XmlElement xeCountry = NorsaVexPeppol.AddElement(xml, xePostalAddress, "Country");
            NorsaVexPeppol.AddElement(xml, xeCountry, "IdentificationCode", "SG", "", "");

            // PartyLegalEntity - Mandatory
            XmlElement xeLegalEntity = NorsaVexPeppol.AddElement(xml, xeSupplier, "PartyLegalEntity");
            NorsaVexPeppol.AddElement(xml, xeLegalEntity, "RegistrationName", "PCP", "", "");
            NorsaVexPeppol.AddElement(xml, xeLegalEntity, "CompanyID", "PCP", "", "");
        }

        // Set Customer Party
        public static void SetAccountingCustomerParty(XmlDocument xml, XmlElement xeParent, string bpcode, string loccode, string peppolid)
        {
            DataRow row = CurrentAccess.buffer.bfBP.getRowByPK(bpcode);
            DataRow[] row2 = CurrentAccess.buffer.bfBPLocation.Data.Select("sBPCode = '" + bpcode + "' AND sBPLocationCode = '" + loccode + "'");

            XmlElement xeCustomer = NorsaVexPeppol.AddElement(xml, xeParent, "Party");
            // EndPointID = Peppol Code (refer to Peppol Code List)
            string[] split = peppolid.Split(':');
            // The endpoint comes from peppolid by the same scheme:identifier split as the supplier
            // overload; this overload writes no PartyIdentification.
            AddElement(xml, xeCustomer, "EndpointID", split[1].ToUpper(), "schemeID", split[0]);

            XmlElement xePostalAddress = NorsaVexPeppol.AddElement(xml, xeCustomer, "PostalAddress");
            if (row2.Length > 0)
            {
                NorsaVexPeppol.AddElement(xml, xePostalAddress, "StreetName", row2[0]["sBPLocationAddr1"] + "", "", "");
                NorsaVexPeppol.AddElement(xml, xePostalAddress, "AdditionalStreetName", row2[0]["sBPLocationAddr2"] + "", "", "");
                // Here the third location line goes into PostalZone rather than AddressLine.
                NorsaVexPeppol.AddElement(xml, xePostalAddress, "PostalZone", row2[0]["sBPLocationAddr3"] + "", "", "");
            }
            XmlElement xeCountry = NorsaVexPeppol.AddElement(xml, xePostalAddress, "Country");
            NorsaVexPeppol.AddElement(xml, xeCountry, "IdentificationCode", "SG", "", "");

            // PartyLegalEntity - Mandatory 
            XmlElement xeLegalEntity = NorsaVexPeppol.AddElement(xml, xeCustomer, "PartyLegalEntity");
            NorsaVexPeppol.AddElement(xml, xeLegalEntity, "RegistrationName", row["sBPName"] + "", "", "");
            // DBNull.ToString() gives "", so a blank UEN makes AddElement leave CompanyID out.
            NorsaVexPeppol.AddElement(xml, xeLegalEntity, "CompanyID", row["sBPUEN"].ToString().ToUpper() ?? "", "", "");

            // Contact needs a location row and at least one of attention, phone or email; each
            // empty one is skipped individually.
            if (row2.Length > 0 && (row2[0]["sBPLocationAttn"] + "" != "" || row2[0]["sBPLocationContact"] + "" != "" || row2[0]["sBPLocationEmail"] + "" != ""))
            {
                XmlElement xeContact = NorsaVexPeppol.AddElement(xml, xeCustomer, "Contact");
                NorsaVexPeppol.AddElement(xml, xeContact, "Name", row2[0]["sBPLocationAttn"] + "", "", "");
                NorsaVexPeppol.AddElement(xml, xeContact, "Telephone", row2[0]["sBPLocationContact"] + "", "", "");
                NorsaVexPeppol.AddElement(xml, xeContact, "ElectronicMail", row2[0]["sBPLocationEmail"] + "", "", "");
            }
        }

        // Set Customer Party
        public static void SetAccountingCustomerParty(XmlDocument xml, XmlElement xeParent, string bpcode, string loccode)
        {
            DataRow row = CurrentAccess.buffer.bfBP.getRowByPK(bpcode);
            DataRow[] row2 = CurrentAccess.buffer.bfBPLocation.Data.Select("sBPCode = '" + bpcode + "' AND sBPLocationCode = '" + loccode + "'");

            XmlElement xeCustomer = NorsaVexPeppol.AddElement(xml, xeParent, "Party");
            // EndPointID = Peppol Code (refer to Peppol Code List)
            if (row["sBPUEN"] + "" == "")
                AddElement(xml, xeCustomer, "EndpointID", "NA", "schemeID", "0195");
            else
                AddElement(xml, xeCustomer, "EndpointID", "C5UID" + row["sBPUEN"].ToString().ToUpper(), "schemeID", "0195");

            XmlElement xePostalAddress = NorsaVexPeppol.AddElement(xml, xeCustomer, "PostalAddress");
            if (row2.Length > 0)
            {
                NorsaVexPeppol.AddElement(xml, xePostalAddress, "StreetName", row2[0]["sBPLocationAddr1"] + "", "", "");
                NorsaVexPeppol.AddElement(xml, xePostalAddress, "AdditionalStreetName", row2[0]["sBPLocationAddr2"] + "", "", "");
                if (row2[0]["sBPLocationAddr3"] + "" != "")
                {
                    XmlElement xeAddressLines = NorsaVexPeppol.AddElement(xml, xePostalAddress, "AddressLine");
                    NorsaVexPeppol.AddElement(xml, xeAddressLines, "Line", row2[0]["sBPLocationAddr3"] + "", "", "");
                }
            }
            XmlElement xeCountry = NorsaVexPeppol.AddElement(xml, xePostalAddress, "Country");
            NorsaVexPeppol.AddElement(xml, xeCountry, "IdentificationCode", "SG", "", "");

            // PartyLegalEntity - Mandatory 
            XmlElement xeLegalEntity = NorsaVexPeppol.AddElement(xml, xeCustomer, "PartyLegalEntity");
            NorsaVexPeppol.AddElement(xml, xeLegalEntity, "RegistrationName", row["sBPName"] + "", "", "");
            // Unlike the supplier overload's PCP, a blank UEN here gives CompanyID B2C.
            if (row["sBPUEN"] + "" == "")
                NorsaVexPeppol.AddElement(xml, xeLegalEntity, "CompanyID", "B2C", "", "");
            else
                NorsaVexPeppol.AddElement(xml, xeLegalEntity, "CompanyID", row["sBPUEN"].ToString().ToUpper(), "", "");

            if (row2.Length > 0 && (row2[0]["sBPLocationAttn"] + "" != "" || row2[0]["sBPLocationContact"] + "" != "" || row2[0]["sBPLocationEmail"] + "" != ""))
            {
                XmlElement xeContact = NorsaVexPeppol.AddElement(xml, xeCustomer, "Contact");
                NorsaVexPeppol.AddElement(xml, xeContact, "Name", row2[0]["sBPLocationAttn"] + "", "", "");
                NorsaVexPeppol.AddElement(xml, xeContact, "Telephone", row2[0]["sBPLocationContact"] + "", "", "");
                NorsaVexPeppol.AddElement(xml, xeContact, "ElectronicMail", row2[0]["sBPLocationEmail"] + "", "", "");
            }
        }

        // Company Customer Party
        public static void SetAccountingCustomerParty(XmlDocument xml, XmlElement xeParent, Company c)
        {
            // Uses the company's registration number as a 0195 endpoint; no tax scheme or contact
            // is written for this party.
            XmlElement xeCustomer = NorsaVexPeppol.AddElement(xml, xeParent, "Party");
            // EndPointID = Peppol Code (refer to Peppol Code List)
            AddElement(xml, xeCustomer, "EndpointID", "C5UID" + c.sCompanyRegNum.ToString().ToUpper(), "schemeID", "0195");

            XmlElement xePostalAddress = NorsaVexPeppol.AddElement(xml, xeCustomer, "PostalAddress");
            NorsaVexPeppol.AddElement(xml, xePostalAddress, "StreetName", c.sCompanyAddr1, "", "");
            NorsaVexPeppol.AddElement(xml, xePostalAddress, "AdditionalStreetName", c.sCompanyAddr2, "", "");
            if (c.sCompanyAddr3 != "")
            {
                XmlElement xeAddressLines = NorsaVexPeppol.AddElement(xml, xePostalAddress, "AddressLine");
                NorsaVexPeppol.AddElement(xml, xeAddressLines, "Line", c.sCompanyAddr3, "", "");
            }
            XmlElement xeCountry = NorsaVexPeppol.AddElement(xml, xePostalAddress, "Country");
            NorsaVexPeppol.AddElement(xml, xeCountry, "IdentificationCode", "SG", "", "");

            // PartyLegalEntity - Mandatory 
            XmlElement xeLegalEntity = NorsaVexPeppol.AddElement(xml, xeCustomer, "PartyLegalEntity");
            NorsaVexPeppol.AddElement(xml, xeLegalEntity, "RegistrationName", c.sCompanyName, "", "");
            NorsaVexPeppol.AddElement(xml, xeLegalEntity, "CompanyID", c.sCompanyRegNum.ToUpper(), "", "");
        }

        // Set Delivery
        public static void SetDelivery(XmlDocument xml, XmlElement xeParent, string bpcode, string loccode)
        {
            // An empty location code skips the Delivery block. A non-empty code with no matching
            // row also skips it.
            if (loccode == "") return;

            DataRow[] row2 = CurrentAccess.buffer.bfBPLocation.Data.Select("sBPCode = '" + bpcode + "' AND sBPLocationCode = '" + loccode + "'");
            if (row2.Length == 0) return;

            // Builds Delivery, DeliveryLocation and Address as nested aggregates, with the country
            // fixed to SG like every address in this class.
            XmlElement xe = NorsaVexPeppol.AddElement(xml, xeParent, "Delivery");
            XmlElement xeLoc = NorsaVexPeppol.AddElement(xml, xe, "DeliveryLocation");
            XmlElement xeAddr = NorsaVexPeppol.AddElement(xml, xeLoc, "Address");

            NorsaVexPeppol.AddElement(xml, xeAddr, "StreetName", row2[0]["sBPLocationAddr1"] + "", "", "");
            NorsaVexPeppol.AddElement(xml, xeAddr, "AdditionalStreetName", row2[0]["sBPLocationAddr2"] + "", "", "");
            if (row2[0]["sBPLocationAddr3"] + "" != "")
            {
                XmlElement xeAddressLines = NorsaVexPeppol.AddElement(xml, xeAddr, "AddressLine");
                NorsaVexPeppol.AddElement(xml, xeAddressLines, "Line", row2[0]["sBPLocationAddr3"] + "", "", "");
            }
            XmlElement xeCountry = NorsaVexPeppol.AddElement(xml, xeAddr, "Country");
            NorsaVexPeppol.AddElement(xml, xeCountry, "IdentificationCode", "SG", "", "");
        }

        // Set Payment Terms
        public static void SetPaymentTerms(XmlDocument xml, XmlElement xeParent, string note)
        {
            // An empty note leaves out the whole PaymentTerms block.
            if (note == "") return;
            XmlElement xePaymentTerms = NorsaVexPeppol.AddElement(xml, xeParent, "PaymentTerms");
            NorsaVexPeppol.AddElement(xml, xePaymentTerms, "Note", note, "", "");
        }

        // Set Tax Total
        public static void SetTaxTotal(XmlDocument xml, XmlElement xeParent, decimal amt, string currency)
        {
            // Amounts are written with two decimals in the invariant culture, for example 1234.5
            // becomes "1234.50".
            NorsaVexPeppol.AddElement(xml, xeParent, "TaxAmount", amt.ToString("0.00", CultureInfo.InvariantCulture), "currencyID", currency);
        }

        // Set Legal Monetary
        public static void SetLegalMonetaryTotal(XmlDocument xml, XmlElement xeParent, decimal amt, decimal total, string currency)
        {
            // amt feeds both the line-extension and tax-exclusive amounts, and total feeds the
            // tax-inclusive and payable amounts; amt 100 and total 109 give 100.00, 100.00, 109.00
            // and 109.00.
            NorsaVexPeppol.AddElement(xml, xeParent, "LineExtensionAmount", amt.ToString("0.00", CultureInfo.InvariantCulture), "currencyID", currency);
            NorsaVexPeppol.AddElement(xml, xeParent, "TaxExclusiveAmount", amt.ToString("0.00", CultureInfo.InvariantCulture), "currencyID", currency);
            NorsaVexPeppol.AddElement(xml, xeParent, "TaxInclusiveAmount", total.ToString("0.00", CultureInfo.InvariantCulture), "currencyID", currency);
            NorsaVexPeppol.AddElement(xml, xeParent, "PayableAmount", total.ToString("0.00", CultureInfo.InvariantCulture), "currencyID", currency);
        }


        #region Helper Functions

        /// <summary>
        /// Creates a cac aggregate, appends it even if it will stay empty, and returns it so
        /// callers can nest further elements under it.
        /// </summary>
        public static XmlElement AddElement(XmlDocument xml, XmlElement xmlParent, string name)
        {
            XmlElement xmlNew;
            xmlNew = xml.CreateElement(sPrefix_cac, name, sNamespace_cac);
            xmlParent.AppendChild(xmlNew);
            return xmlNew;
        }

        /// <summary>
        /// Creates a cbc leaf only for a non-empty value, and sets the attribute only when attName
        /// is non-empty. ("ID", "X", "schemeID", "0088") gives &lt;cbc:ID
        /// schemeID="0088"&gt;X&lt;/cbc:ID&gt;. A whitespace-only value is not empty and is
        /// written.
        /// </summary>
        public static void AddElement(XmlDocument xml, XmlElement xmlParent, string name, string value, string attName = "", string attValue = "")
        {
            if (value == "") return;
            XmlElement xmlNew;
            xmlNew = xml.CreateElement(sPrefix_cbc, name, sNamespace_cbc);
            if (attName != "") xmlNew.SetAttribute(attName, attValue);
            xmlNew.InnerText = value;
            xmlParent.AppendChild(xmlNew);
        }

        /// <summary>
        /// Keeps only ASCII letters, digits and underscores and keeps their case, so "INV-00/12 a"
        /// gives "INV0012a"; input with none of these returns "".
        /// </summary>
        public static string FormatDocumentNumber(string num)
        {
            string newnum = "";
            
            string s = num;
            for (int i = 0; i < s.Length;++i)
            {
                char c = s[i];
                if ((c >= '0' && c <= '9') || (c >= 'A' && c <= 'Z') || (c >= 'a' && c <= 'z') || c == '_')
                    newnum += c;
            }


            return newnum;
        }


        #endregion
    }
}
