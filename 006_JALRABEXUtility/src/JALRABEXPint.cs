/*
 * Builds UBL 2.1 document fragments (invoice, credit note, order response, application response)
 * with System.Xml for subclasses to assemble, using Peppol PINT customization and profile
 * identifiers. Party data comes from three sources: the Company object, business-partner rows in
 * the CurrentAccess buffers, and SQL queries through JALRABEXUtility.getDataTable. Every builder
 * goes through the two AddElement overloads, which put aggregates in the cac namespace and values
 * in cbc, and drop any value that is an empty string. The class keeps no per-document state; the
 * shared prefix and namespace statics are all that the builders read. Each builder appends at the
 * end of the parent it is given, so the order in which a caller invokes them becomes the element
 * order in the output. GetPeppolData does the reverse job, reading a small stored Peppol XML
 * fragment back into reference strings and flags.
 */
#define TRACE

using System.Xml;
using JALRABEX.BusinessLayer;
using System.Data;
using JALRABEX.Utility;
using System;
using System.IO;

namespace JALRABEX.Utility
{
    public class JALRABEXPint
    {
        /// <summary>
        /// The builders that take a Company use their own parameter named c, which hides this field
        /// inside those methods.
        /// </summary>
        protected Company c;
        /// <summary>
        /// Prefix and namespace pairs used by both AddElement overloads and by SetTaxSubTotal; each
        /// prefix must stay matched with the declaration that SetDocument writes on the root.
        /// </summary>
        protected static string sPrefix_cac = "cac";
        protected static string sPrefix_cbc = "cbc";
        protected static string sNamespace_cac = "urn:oasis:names:specification:ubl:schema:xsd:CommonAggregateComponents-2";
        protected static string sNamespace_cbc = "urn:oasis:names:specification:ubl:schema:xsd:CommonBasicComponents-2";

        /// <summary>
        /// Returns the fixed item code "GENERAL" whatever the document.
        /// </summary>
        protected string getItemCode()
        {
            return "GENERAL";
        }

        /// <summary>
        /// Creates, but does not append, the root element for the document type code; the caller
        /// must attach it to the XmlDocument.
        /// </summary>
        protected XmlElement SetDocument(XmlDocument xml, string type)
        {
            if (type == "IV")
            {
                XmlElement invoice = xml.CreateElement("Invoice");
                // The root is created without a namespace URI, and the default and cac/cbc
                // declarations are written as ordinary attributes, so children created later with
                // the matching prefix and URI serialize under these prefixes.
                invoice.SetAttribute("xmlns", "urn:oasis:names:specification:ubl:schema:xsd:Invoice-2");
                invoice.SetAttribute("xmlns:cac", "urn:oasis:names:specification:ubl:schema:xsd:CommonAggregateComponents-2");
                invoice.SetAttribute("xmlns:cbc", "urn:oasis:names:specification:ubl:schema:xsd:CommonBasicComponents-2");
                return invoice;
            }
            else if (type == "CN")
            {
                XmlElement creditnote= xml.CreateElement("CreditNote");
                creditnote.SetAttribute("xmlns", "urn:oasis:names:specification:ubl:schema:xsd:CreditNote-2");
                creditnote.SetAttribute("xmlns:cac", "urn:oasis:names:specification:ubl:schema:xsd:CommonAggregateComponents-2");
                creditnote.SetAttribute("xmlns:cbc", "urn:oasis:names:specification:ubl:schema:xsd:CommonBasicComponents-2");
                return creditnote;
            }
            else if(type == "OR")
            {
                XmlElement orderresponse = xml.CreateElement("OrderResponse");
                orderresponse.SetAttribute("xmlns", "urn:oasis:names:specification:ubl:schema:xsd:OrderResponse-2");
                orderresponse.SetAttribute("xmlns:cac", "urn:oasis:names:specification:ubl:schema:xsd:CommonAggregateComponents-2");
                orderresponse.SetAttribute("xmlns:cbc", "urn:oasis:names:specification:ubl:schema:xsd:CommonBasicComponents-2");
                return orderresponse;
            }
            else if (type == "IR")
            {
                XmlElement invoiceresponse= xml.CreateElement("ApplicationResponse");
                invoiceresponse.SetAttribute("xmlns", "urn:oasis:names:specification:ubl:schema:xsd:ApplicationResponse-2");
                invoiceresponse.SetAttribute("xmlns:cac", "urn:oasis:names:specification:ubl:schema:xsd:CommonAggregateComponents-2");
                invoiceresponse.SetAttribute("xmlns:cbc", "urn:oasis:names:specification:ubl:schema:xsd:CommonBasicComponents-2");
                return invoiceresponse;
            }
            // Any other type code, including null, yields null, so the caller must check before
            // using the result as a parent.
            return null;
        }

        /// <summary>
        /// Writes the three header identifiers in their required order: UBLVersionID, then
        /// CustomizationID, then ProfileID.
        /// </summary>
        protected void SetDocument(XmlDocument xml,XmlElement xeInvoice,bool isPeppol, bool isInvoice)
        {
            // UBLVersionID
            AddElement(xml, xeInvoice, "UBLVersionID","2.1","","");

            // CustomizationID and ProfileID
            if (isPeppol)
            {
                // With isPeppol set, isInvoice is ignored and the billing profile is always used.
                AddElement(xml, xeInvoice, "CustomizationID","urn:peppol:pint:billing-1@sg-1","", "");
                AddElement(xml, xeInvoice, "ProfileID","urn:peppol:bis:billing","", "");
            }
            else
            {
                AddElement(xml, xeInvoice, "CustomizationID","urn:peppol:pint:billing-1@sg-1:LocalTaxInvoice:sg:1.0","", "");
                // Outside Peppol, the profile depends on the direction of the document: billing
                // for invoices, Payables for anything else.
                if (isInvoice)
                    AddElement(xml, xeInvoice, "ProfileID","urn:peppol:bis:billing","", "");
                else
                    AddElement(xml, xeInvoice, "ProfileID","urn:peppol:bis:Payables","", "");

            }
        }

        /// <summary>
        /// Adds OrderReference/ID only when sref is non-empty; an empty reference leaves the parent
        /// untouched.
        /// </summary>
        protected void SetOrderReference(XmlDocument xml,XmlElement xeParent,string sref)
        {
            // OrderReference
            if (sref == "") return;
            // Only an empty string short-circuits above, so the aggregate is created for any other
            // value, including null.
            XmlElement orderRef = AddElement(xml, xeParent, "OrderReference");
            AddElement(xml, orderRef, "ID",sref,"", "");
        }

        /// <summary>
        /// Nests the reference as BillingReference/InvoiceDocumentReference/ID and skips everything
        /// when sref is empty.
        /// </summary>
        protected void SetBillingReference(XmlDocument xml, XmlElement xeParent,string sref)
        {
            // BillingReference
            if (sref == "") return;
            XmlElement billingRef = AddElement(xml, xeParent, "BillingReference");
            XmlElement billingDocRef = AddElement(xml, billingRef, "InvoiceDocumentReference");
            AddElement(xml, billingDocRef, "ID",sref,"", "");
        }

        /// <summary>
        /// Writes two AdditionalDocumentReference blocks, one with the tax-exclusive total and one
        /// with the tax-inclusive total, each identified by the currency code.
        /// </summary>
        protected void SetAdditionalDocumentReference(XmlDocument xml,XmlElement xeParent,string currency,decimal nAmount, decimal nTotal)
        {
            // AdditionalDocumentReference
            XmlElement xeAd1 = AddElement(xml, xeParent, "AdditionalDocumentReference");
            AddElement(xml, xeAd1, "ID",currency,"", "");
            AddElement(xml, xeAd1, "DocumentTypeCode", "sgdtotal-excl-gst", "", "");
            // Plain ToString keeps the decimal's own scale, so 100.5m gives "100.5" and 100.50m
            // gives "100.50", unlike the fixed two decimals used by the total setters.
            AddElement(xml, xeAd1, "DocumentDescription",nAmount.ToString(),"", "");

            XmlElement xeAd2 = AddElement(xml, xeParent, "AdditionalDocumentReference");
            AddElement(xml, xeAd2, "ID",currency,"", "");
            AddElement(xml, xeAd2, "DocumentTypeCode","sgdtotal-incl-gst","", "");
            AddElement(xml, xeAd2, "DocumentDescription",nTotal.ToString(),"", "");
        }

        /// <summary>
        /// Builds the Party from the company record, using peppolid as "scheme:identifier". The
        /// company must be a CompanyDC, because every field is read through that cast.
        /// </summary>
        protected void SetAccountingSupplierParty(XmlDocument xml,XmlElement xeParent,Company c, string peppolid)
        {
            // AccountingSupplierParty
            XmlElement p = AddElement(xml, xeParent, "Party");
            // peppolid needs at least one colon. Part 0 becomes the schemeID and part 1 becomes
            // the upper-cased value, so "s:abc" gives schemeID "s" and value "ABC"; any further
            // parts are ignored.
            string[] ps = peppolid.Split(':');

            // EndpointID
            AddElement(xml, p, "EndpointID", ps[1].ToUpper(), "schemeID", ps[0]);

            // PartyIdentification
            XmlElement xePartyId = AddElement(xml, p, "PartyIdentification");
            // PartyIdentification reuses the endpoint's scheme but holds the company registration
            // number instead of the endpoint value.
            AddElement(xml, xePartyId, "ID", ((CompanyDC)c).sCompanyRegNum.ToUpper(), "schemeID", ps[0]);

            // PostalAddress
            XmlElement xeAddr = AddElement(xml, p, "PostalAddress");
            AddElement(xml, xeAddr, "StreetName", ((CompanyDC)c).sCompanyAddr1, "", "");
            AddElement(xml, xeAddr, "AdditionalStreetName", ((CompanyDC)c).sCompanyAddr2, "", "");
            AddElement(xml, xeAddr, "PostalZone", ((CompanyDC)c).sCompanyAddr3, "", "");
            XmlElement xeCountry = AddElement(xml, xeAddr, "Country");
            AddElement(xml, xeCountry, "IdentificationCode", "SG","", "");

            // PartyTaxScheme
            if (CurrentAccess.isCompanyGstRegistered)
            {
                // PartyTaxScheme is written only when the current company is flagged as
                // GST-registered.
                XmlElement xeTaxSch = AddElement(xml, p, "PartyTaxScheme");
                AddElement(xml, xeTaxSch, "CompanyID", ((CompanyDC)c).sCompanyGstNum.ToUpper(), "", "");
                XmlElement xeTax = AddElement(xml, xeTaxSch, "TaxScheme");
                AddElement(xml, xeTax, "ID","GST","", "");
            }

            // PartyLegalEntity
            XmlElement xeParty = AddElement(xml, p, "PartyLegalEntity");
            AddElement(xml, xeParty, "RegistrationName", ((CompanyDC)c).sCompanyName, "", "");
            AddElement(xml, xeParty, "CompanyID", ((CompanyDC)c).sCompanyRegNum.ToUpper(),"", "");

            // Contact
            if (((CompanyDC)c).sCompanyContact != "" || ((CompanyDC)c).sCompanyEmail != "")
            {
                // Written when either the phone or the email is present; AddElement then drops
                // whichever one is empty, so the Contact can hold a single child.
                XmlElement xeContact = AddElement(xml, p, "Contact");
                AddElement(xml, xeContact, "Telephone", ((CompanyDC)c).sCompanyContact, "", "");
                AddElement(xml, xeContact, "ElectronicMail", ((CompanyDC)c).sCompanyEmail, "", "");
            }
        }

        /// <summary>
        /// Builds the Party for a business partner acting as supplier. The partner must exist in
        /// the bfBP buffer, because drbp is indexed without a null check.
        /// </summary>
        protected void SetAccountingSupplierParty(XmlDocument xml, XmlElement xeParent, string bpcode, string loccode, bool ispeppol)
        {
            // AccountingSupplierParty
            DataRow drbp = CurrentAccess.buffer.bfBP.getRowByPK(bpcode);
            // The location filter runs against the in-memory buffered table; zero matches just
            // leaves the street lines out below.
            DataRow[] bploc = (CurrentAccess.buffer.bfBPLocation.Data).Select("sBPCode = '" + bpcode + "' AND sBPLocationCode = '" + loccode + "'");
            XmlElement xSupplier = AddElement(xml, xeParent, "Party");

            // EndpointID
            if (ispeppol)
            {
                // Reads the partner's Peppol identifier from jalrabexBPInfo for the current
                // company, with single quotes doubled in both values.
                string cmd = "SELECT * FROM jalrabexBPInfo WHERE sCompanyCode = '"+(CurrentAccess.sCompanyCode + "").Replace("'", "''")+"' AND sBPCode = '"+(bpcode + "").Replace("'", "''")+"'";
                DataTable dt = JALRABEXUtility.getDataTable(cmd,false);
                // Needs at least one row, and the stored value must contain a colon, because it is
                // split the same way as the peppolid parameter in the Company overload.
                string peppolid = dt.Rows[0]["sBPInfoOthers"]+"";
                string[] ps = peppolid.Split(':');
                // The non-Peppol branch below instead builds the endpoint from the literal prefix
                // followed by the upper-cased UEN, under a fixed scheme.
                AddElement(xml, xSupplier, "EndpointID", ps[1].ToUpper(), "schemeID", ps[0]);
            }
            else
                AddElement(xml, xSupplier, "EndpointID", "C5UID" + drbp["sBPUEN"].ToString().ToUpper(), "schemeID", "0195");

            // PartyIdentification
            XmlElement xePartyId = AddElement(xml, xSupplier, "PartyIdentification");
            AddElement(xml, xePartyId, "ID", drbp["sBPUEN"].ToString().ToUpper(), "schemeID", "0195");

            // PostalAddress
            XmlElement xeAddr = AddElement(xml, xSupplier, "PostalAddress");
            // Street, additional street and postal zone come from the first matching location
            // only. The Country element is written whether or not a location was found.
            if (bploc.Length > 0)
            {
                AddElement(xml, xeAddr, "StreetName", string.Concat(bploc[0]["sBPLocationAddr1"]), "", "");
                AddElement(xml, xeAddr, "AdditionalStreetName", string.Concat(bploc[0]["sBPLocationAddr2"]), "", "");
                AddElement(xml, xeAddr, "PostalZone", string.Concat(bploc[0]["sBPLocationAddr3"]), "", "");
            }
            XmlElement xeCountry = AddElement(xml, xeAddr, "Country");
            AddElement(xml, xeCountry, "IdentificationCode", "SG", "", "");

            // PartyTaxScheme
            XmlElement xeTaxSch = AddElement(xml, xSupplier, "PartyTaxScheme");
            // PartyTaxScheme is written unconditionally here; if getBPGSTNo returns an empty
            // string, CompanyID is dropped but TaxScheme/ID "GST" is still written.
            AddElement(xml, xeTaxSch, "CompanyID", JALRABEXUtility.getBPGSTNo(bpcode), "", "");
            XmlElement xeTax = AddElement(xml, xeTaxSch, "TaxScheme");
            AddElement(xml, xeTax, "ID", "GST", "", "");

            // PartyLegalEntity
            XmlElement xeParty = AddElement(xml, xSupplier, "PartyLegalEntity");
            AddElement(xml, xeParty, "RegistrationName", string.Concat(drbp["sBPName"]), "", "");
            AddElement(xml, xeParty, "CompanyID", drbp["sBPUEN"].ToString().ToUpper(), "", "");
        }

        /// <summary>
        /// Writes a supplier Party made entirely of literal placeholder values, with no lookups,
        /// and with no PartyIdentification or Contact.
        /// </summary>
        protected void SetAccountingSupplierParty(XmlDocument xml, XmlElement xeParent)
        {
            // AccountingSupplierParty
            XmlElement xeAccSuppPty = AddElement(xml, xeParent, "Party");
  
            // EndpointID
            AddElement(xml, xeAccSuppPty, "EndpointID", "PCP", "schemeID", "0195");
            
            // PostalAddress
            XmlElement xeAddr = AddElement(xml, xeAccSuppPty, "PostalAddress");
            AddElement(xml, xeAddr, "StreetName", "NA", "", "");
            AddElement(xml, xeAddr, "AdditionalStreetName", "Singapore", "", "");
            AddElement(xml, xeAddr, "PostalZone", "NA", "", "");
            XmlElement xeCountry = AddElement(xml, xeAddr, "Country");
            AddElement(xml, xeCountry, "IdentificationCode", "SG", "", "");
            
            // PartyTaxScheme
            XmlElement xeTaxSch = AddElement(xml, xeAccSuppPty, "PartyTaxScheme");
            AddElement(xml, xeTaxSch, "CompanyID", "PCP", "", "");
            XmlElement xeTax = AddElement(xml, xeTaxSch, "TaxScheme");
            AddElement(xml, xeTax, "ID", "GST", "", "");
            
            // PartyLegalEntity
            XmlElement xeParty = AddElement(xml, xeAccSuppPty, "PartyLegalEntity");
            AddElement(xml, xeParty, "RegistrationName", "PCP", "", "");
            AddElement(xml, xeParty, "CompanyID", "PCP", "schemeID", "0195");

        }

        /// <summary>
        /// Builds the customer Party for a business partner whose endpoint is given as
        /// "scheme:identifier", split exactly as in the supplier overloads.
        /// </summary>
        protected void SetAccountingCustomerParty(XmlDocument xml, XmlElement xeParent,string bpcode,string loccode, string peppolid)
        {
            // AccountingCustomerParty
            DataRow drbp = CurrentAccess.buffer.bfBP.getRowByPK(bpcode);
            DataRow[] bploc = (CurrentAccess.buffer.bfBPLocation.Data).Select("sBPCode = '" + bpcode + "' AND sBPLocationCode = '" + loccode + "'");
            XmlElement xx = AddElement(xml, xeParent, "Party");
            // As with the other split overloads, a peppolid without a colon cannot supply part 1.
            string[] ps = peppolid.Split(':');

            // EndpointID
            AddElement(xml, xx, "EndpointID", ps[1].ToUpper(),"schemeID", ps[0]);

            // PostalAddress
            XmlElement xeAddr = AddElement(xml, xx, "PostalAddress");
            // With no matching location, PostalAddress contains only Country, and the Contact
            // block below is skipped.
            if (bploc.Length > 0)
            {
                AddElement(xml, xeAddr, "StreetName", string.Concat(bploc[0]["sBPLocationAddr1"]), "", "");
                AddElement(xml, xeAddr, "AdditionalStreetName", string.Concat(bploc[0]["sBPLocationAddr2"]), "", "");
                AddElement(xml, xeAddr, "PostalZone", string.Concat(bploc[0]["sBPLocationAddr3"]), "","");
            }
            XmlElement xeCountry = AddElement(xml, xeAddr, "Country");
            AddElement(xml, xeCountry, "IdentificationCode", "SG","", "");

            // PartyLegalEntity
            XmlElement xeParty = AddElement(xml, xx, "PartyLegalEntity");
            AddElement(xml, xeParty, "RegistrationName", string.Concat(drbp["sBPName"]),"", "");
            AddElement(xml, xeParty, "CompanyID", drbp["sBPUEN"].ToString().ToUpper()??"","", "");

            // Contact
            if (bploc.Length > 0 && ((string.Concat(bploc[0]["sBPLocationAttn"]) != "") || (string.Concat(bploc[0]["sBPLocationContact"]) != "") || string.Concat(bploc[0]["sBPLocationEmail"]) != ""))
            {
                // The location must be present and at least one of attention, phone or email must
                // be non-empty; AddElement still drops the empty fields individually.
                XmlElement xeContact = AddElement(xml, xx, "Contact");
                AddElement(xml, xeContact, "Name", string.Concat(bploc[0]["sBPLocationAttn"]),"", "");
                AddElement(xml, xeContact, "Telephone", string.Concat(bploc[0]["sBPLocationContact"]),"", "");
                AddElement(xml, xeContact, "ElectronicMail", string.Concat(bploc[0]["sBPLocationEmail"]),"", "");
            }
        }
        /// <summary>
        /// Builds the customer Party without a Peppol id, treating a partner with no UEN as a B2C
        /// consumer.
        /// </summary>
        protected void SetAccountingCustomerParty(XmlDocument xml, XmlElement xeParent, string bpcode, string loccode)
        {
            // AccountingCustomerParty
            DataRow drbp = CurrentAccess.buffer.bfBP.getRowByPK(bpcode);
            DataRow[] bploc = (CurrentAccess.buffer.bfBPLocation.Data).Select("sBPCode = '" + bpcode + "' AND sBPLocationCode = '" + loccode + "'");
            XmlElement xx = AddElement(xml, xeParent, "Party");

            // EndpointID
            bool isB2C = false;
            // string.Concat turns DBNull or null into "", so a missing UEN and an empty UEN both
            // count as B2C.
            if (string.Concat(drbp["sBPUEN"]) == "")
                isB2C = true;

            // B2C uses the literal "B2C" as the endpoint; otherwise the endpoint is built from the
            // same literal prefix plus upper-cased UEN that the supplier overload uses.
            if (isB2C)
                AddElement(xml, xx, "EndpointID", "B2C", "schemeID", "0195");
            else
                AddElement(xml, xx, "EndpointID", "C5UID" + drbp["sBPUEN"].ToString().ToUpper(), "schemeID", "0195");

            // PostalAddress
            XmlElement xeAddr = AddElement(xml, xx, "PostalAddress");
            if (bploc.Length > 0)
            {
                AddElement(xml, xeAddr, "StreetName", string.Concat(bploc[0]["sBPLocationAddr1"]), "", "");
                AddElement(xml, xeAddr, "AdditionalStreetName", string.Concat(bploc[0]["sBPLocationAddr2"]), "", "");
                AddElement(xml, xeAddr, "PostalZone", string.Concat(bploc[0]["sBPLocationAddr3"]), "", "");
            }
            XmlElement xeCountry = AddElement(xml, xeAddr, "Country");
            AddElement(xml, xeCountry, "IdentificationCode", "SG", "", "");

            // PartyLegalEntity
            if (isB2C)
            {
                // For B2C the legal entity also carries the literal "B2C" in place of both the
                // name and the registration number.
                XmlElement xeParty = AddElement(xml, xx, "PartyLegalEntity");
                AddElement(xml, xeParty, "RegistrationName", "B2C", "", "");
                AddElement(xml, xeParty, "CompanyID", "B2C", "", "");
            }
            else
            {

                XmlElement xeParty = AddElement(xml, xx, "PartyLegalEntity");
                AddElement(xml, xeParty, "RegistrationName", string.Concat(drbp["sBPName"]), "", "");
                AddElement(xml, xeParty, "CompanyID", drbp["sBPUEN"].ToString().ToUpper() ?? "", "", "");
            }

            // Contact
            if (bploc.Length > 0 && ((string.Concat(bploc[0]["sBPLocationAttn"]) != "") || (string.Concat(bploc[0]["sBPLocationContact"]) != "") || string.Concat(bploc[0]["sBPLocationEmail"]) != ""))
            {
                XmlElement xeContact = AddElement(xml, xx, "Contact");
                AddElement(xml, xeContact, "Name", string.Concat(bploc[0]["sBPLocationAttn"]), "", "");
                AddElement(xml, xeContact, "Telephone", string.Concat(bploc[0]["sBPLocationContact"]), "", "");
                AddElement(xml, xeContact, "ElectronicMail", string.Concat(bploc[0]["sBPLocationEmail"]), "", "");
            }
        }

        /// <summary>
        /// Builds the customer Party for our own company, for documents where the company is the
        /// buyer; the endpoint comes from the saved Peppol settings rather than from a parameter.
        /// </summary>
        protected void SetAccountingCustomerParty(XmlDocument xml,XmlElement xeParent,Company c)
        {
            // AccountingCustomerParty
            XmlElement xeAccCust = AddElement(xml, xeParent, "Party");

            // EndpointID
            JALRABEXPeppolSetting ps = new JALRABEXPeppolSetting();
            // The settings are loaded afresh on every call; nothing is cached between documents.
            ps.Load();
            // PeppolId has the same "scheme:identifier" shape and the same need for a colon as the
            // peppolid parameters above.
            string[] p = ps.PeppolId.Split(':');
            AddElement(xml, xeAccCust, "EndpointID", p[1].ToUpper(), "schemeID", p[0]);
            
            // PostalAddress
            XmlElement xeAddr = AddElement(xml, xeAccCust, "PostalAddress");
            AddElement(xml, xeAddr, "StreetName", ((CompanyDC)c).sCompanyAddr1, "", "");
            AddElement(xml, xeAddr, "AdditionalStreetName", ((CompanyDC)c).sCompanyAddr2, "", "");
            AddElement(xml, xeAddr, "PostalZone", ((CompanyDC)c).sCompanyAddr3, "", "");
            XmlElement xeCountry = AddElement(xml, xeAddr, "Country");
            AddElement(xml, xeCountry, "IdentificationCode", "SG", "", "");

            // PartyLegalEntity
            XmlElement xeParty = AddElement(xml, xeAccCust, "PartyLegalEntity");
            AddElement(xml, xeParty, "RegistrationName", ((CompanyDC)c).sCompanyName, "","");
            AddElement(xml, xeParty, "CompanyID", ((CompanyDC)c).sCompanyRegNum.ToUpper(), "", "");
        }

        /// <summary>
        /// Adds Delivery/DeliveryLocation/Address for a partner location and does nothing when
        /// loccode is empty.
        /// </summary>
        protected void SetDelivery(XmlDocument xml, XmlElement xeParent,string bpcode,string loccode)
        {
            // Delivery
            if (loccode == "")
                return;

            // Unlike the party builders, this reads bploc[0] with no length check, so a non-empty
            // loccode must match a buffered location row.
            DataRow[] bploc = (CurrentAccess.buffer.bfBPLocation.Data).Select("sBPCode = '" + bpcode + "' AND sBPLocationCode = '" + loccode + "'");
            XmlElement xeDelivery = AddElement(xml, xeParent, "Delivery");
            XmlElement xeDeliLoc = AddElement(xml, xeDelivery, "DeliveryLocation");
            XmlElement xeAddr = AddElement(xml, xeDeliLoc, "Address");
            // The same three address columns are used as in PostalAddress, so the delivery address
            // mirrors the party address layout.
            AddElement(xml, xeAddr, "StreetName", string.Concat(bploc[0]["sBPLocationAddr1"]), "", "");
            AddElement(xml, xeAddr, "AdditionalStreetName", string.Concat(bploc[0]["sBPLocationAddr2"]), "", "");
            AddElement(xml, xeAddr, "PostalZone", string.Concat(bploc[0]["sBPLocationAddr3"]), "","");
            XmlElement xeCountry = AddElement(xml, xeAddr, "Country");
            AddElement(xml, xeCountry, "IdentificationCode", "SG", "", "");
        }

        /// <summary>
        /// Adds PaymentTerms/Note only for a non-empty note.
        /// </summary>
        protected void SetPaymentTerms(XmlDocument xml,XmlElement xeParent,string note)
        {
            if (note == "")
                return;
            // PaymentTerms
            XmlElement xePayTerm = AddElement(xml, xeParent, "PaymentTerms");
            AddElement(xml, xePayTerm, "Note", note,"", "");
        }

        /// <summary>
        /// Writes only the TaxAmount value; the caller supplies the TaxTotal aggregate as the
        /// parent. The format "0.00" fixes two decimals, so 12.5m gives "12.50".
        /// </summary>
        protected void SetTaxTotal(XmlDocument xml,XmlElement xeParent,decimal amt, string currency)
        {
            // TaxTotal
            AddElement(xml, xeParent, "TaxAmount",amt.ToString("0.00"),"currencyID", currency);
        }

        /// <summary>
        /// Appends one TaxSubtotal with taxable amount, tax amount and the category with its
        /// percent under the GST scheme.
        /// </summary>
        protected void SetTaxSubTotal(XmlDocument xml,XmlElement xeParent,TaxTotalObject tto, string currency)
        {
            // TaxSubTotal
            XmlElement xeSubTax = xml.CreateElement(sPrefix_cac, "TaxSubtotal", sNamespace_cac);
            // These elements are created directly instead of through AddElement, so the
            // empty-value skip does not apply and an empty tax code still produces an empty ID
            // element.
            xeParent.AppendChild(xeSubTax);

            XmlElement xeTaxable = xml.CreateElement(sPrefix_cbc, "TaxableAmount", sNamespace_cbc);
            xeTaxable.SetAttribute("currencyID",currency);
            xeTaxable.InnerText = tto.TaxableAmount.ToString("0.00");
            xeSubTax.AppendChild(xeTaxable);

            XmlElement xeTaxAmt = xml.CreateElement(sPrefix_cbc, "TaxAmount", sNamespace_cbc);
            xeTaxAmt.SetAttribute("currencyID", currency);
            xeTaxAmt.InnerText = tto.TaxAmount.ToString("0.00");
            xeSubTax.AppendChild(xeTaxAmt);

            // TaxCategory
            XmlElement xeTaxCat = xml.CreateElement(sPrefix_cac, "TaxCategory", sNamespace_cac);
            xeSubTax.AppendChild(xeTaxCat);

            XmlElement xeTaxCode = xml.CreateElement(sPrefix_cbc, "ID", sNamespace_cbc);
            // The category ID comes from the object's Peppol tax code, while the scheme ID below
            // is fixed to "GST".
            xeTaxCode.InnerText = tto.PeppolTaxCode;
            xeTaxCat.AppendChild(xeTaxCode);

            XmlElement xeTaxPer = xml.CreateElement(sPrefix_cbc, "Percent", sNamespace_cbc);
            // The percent uses default ToString formatting, not the two-decimal format used for
            // the amounts.
            xeTaxPer.InnerText = tto.TaxPercent.ToString();
            xeTaxCat.AppendChild(xeTaxPer);

            // TaxScheme
            XmlElement xeTaxSch = xml.CreateElement(sPrefix_cac, "TaxScheme", sNamespace_cac);
            xeTaxCat.AppendChild(xeTaxSch);

            XmlElement xeTaxID = xml.CreateElement(sPrefix_cbc, "ID", sNamespace_cbc);
            xeTaxID.InnerText = "GST";
            xeTaxSch.AppendChild(xeTaxID);
        }


        /// <summary>
        /// Fills a caller-supplied LegalMonetaryTotal with four amounts formatted to two decimals
        /// and tagged with the currency.
        /// </summary>
        protected void SetLegalMonetaryTotal(XmlDocument xml,XmlElement xeParent,decimal amt, decimal total, string currency)
        {
            // The line extension amount and the tax-exclusive amount both come from amt; no
            // allowances or charges are expressed.
            AddElement(xml, xeParent, "LineExtensionAmount",amt.ToString("0.00"),"currencyID", currency);
            AddElement(xml, xeParent, "TaxExclusiveAmount",amt.ToString("0.00"), "currencyID", currency);
            // The tax-inclusive amount and the payable amount both come from total, so amt 100 and
            // total 109 give 100.00, 100.00, 109.00 and 109.00.
            AddElement(xml, xeParent, "TaxInclusiveAmount",total.ToString("0.00"), "currencyID", currency);
            AddElement(xml, xeParent, "PayableAmount",total.ToString("0.00"), "currencyID", currency);
        }

        // Aggregtate
        protected XmlElement AddElement(XmlDocument xml,XmlElement xeParent,string name)
        {
            // The aggregate overload always creates and appends a cac element, even when it ends
            // up with no children.
            XmlElement xe = xml.CreateElement(sPrefix_cac, name, sNamespace_cac);
            xeParent.AppendChild(xe);
            return xe;
        }

        //Basic
        protected XmlElement AddElement(XmlDocument xml,XmlElement xeParent,string name,string value,string attName = "",string attValue = "")
        {
            // An empty value means no element at all and a null return, which is why optional
            // fields can be passed unconditionally; the returned value must not be used as a
            // parent.
            if (value == "") return null;
            XmlElement xe = xml.CreateElement(sPrefix_cbc, name, sNamespace_cbc);
            // The attribute is set only when a name is given; the value may be empty and is then
            // written as an empty attribute.
            if (attName != "")
                xe.SetAttribute(attName,attValue);
            xe.InnerText = value;
            xeParent.AppendChild(xe);
            return xe;
        }

        /// <summary>
        /// Keeps only ASCII letters, digits and underscores in their original order, so "INV-00/12
        /// A" becomes "INV0012A"; empty input returns "", and num must not be null.
        /// </summary>
        protected string FormatDocumentNumber(string num)
        {
            string rs = "";
            string str = num;
            for (int ii = 0; ii < str.Length; ii++)
            {
                char c = str[ii];
                // Explicit ranges rather than char.IsLetterOrDigit, so accented or other non-ASCII
                // letters and digits are removed too.
                if ((c >= '0' && c <= '9') || (c >= 'A' && c <= 'Z') || (c >= 'a' && c <= 'z') || (c == '_'))
                    rs += c;
            }
            return rs;
        }

        /// <summary>
        /// Reads the first element named Peppol anywhere in the string, and assigns each recognised
        /// direct child to the matching output by exact, case-sensitive name.
        /// </summary>
        protected void GetPeppolData(string peppoldata, out string txtBuyerRef, out string txtNote, out string txtOrderRef, out string txtBillingRef, out string txtPartyIdentification)
        {
            txtBuyerRef = "";
            txtNote = "";
            txtOrderRef = "";
            txtBillingRef = "";
            txtPartyIdentification = "";
            try
            {
                XmlDocument x = new XmlDocument();
                // All outputs were set to their defaults above, so if loading throws on malformed
                // or null input, the exception is swallowed and the caller gets those defaults.
                x.LoadXml(peppoldata);
                // The indexer returns null when there is no Peppol element; the ChildNodes access
                // then throws, and the catch turns this into the defaults.
                XmlNode xnParent = x.GetElementsByTagName("Peppol")[0];
                // Unknown child names are ignored, and if a name repeats, the last occurrence
                // wins; for example, BuyerRef B1 and OrderRef PO7 fill those two outputs and leave
                // the rest "".
                foreach (XmlNode xn in xnParent.ChildNodes)
                {
                    if (xn.Name == "BuyerRef")
                        txtBuyerRef = xn.InnerText;
                    else if (xn.Name == "InvoiceNote")
                        txtNote = xn.InnerText;
                    else if (xn.Name == "OrderRef")
                        txtOrderRef = xn.InnerText;
                    else if (xn.Name == "BillingRef")
                        txtBillingRef = xn.InnerText;
                    else if (xn.Name == "PartyIdentification")
                        txtPartyIdentification = xn.InnerText;
                }
            } catch {}
        }

        /// <summary>
        /// Same parsing as the five-output overload, with an extra UUID child read into uuid.
        /// </summary>
        protected void GetPeppolData(string peppoldata, out string txtBuyerRef, out string txtNote, out string txtOrderRef, out string txtBillingRef,out string txtPartyIdentification,out string uuid)
        {
            txtBuyerRef = "";
            txtNote = "";
            txtOrderRef = "";
            txtBillingRef = "";
            txtPartyIdentification = "";
            uuid = "";
            try
            {
                XmlDocument x = new XmlDocument();
                x.LoadXml(peppoldata);
                XmlNode xnParent = x.GetElementsByTagName("Peppol")[0];
                foreach (XmlNode xn in xnParent.ChildNodes)
                {
                    if (xn.Name == "BuyerRef")
                        txtBuyerRef = xn.InnerText;
                    else if (xn.Name == "InvoiceNote")
                        txtNote = xn.InnerText;
                    else if (xn.Name == "OrderRef")
                        txtOrderRef = xn.InnerText;
                    else if (xn.Name == "BillingRef")
                        txtBillingRef = xn.InnerText;
                    else if (xn.Name == "PartyIdentification")
                        txtPartyIdentification = xn.InnerText;
                    else if (xn.Name == "UUID")
                        uuid = xn.InnerText;
                }
            }
            catch { }
        }

        /// <summary>
        /// Same parsing, with an IsPeppol child converted by JALRABEXConvert.ToBoolean; without
        /// that child isPeppol stays false.
        /// </summary>
        protected void GetPeppolData(string peppoldata, out string txtBuyerRef, out string txtNote, out string txtOrderRef, out string txtBillingRef, out string txtPartyIdentification,out bool isPeppol)
        {
            txtBuyerRef = "";
            txtNote = "";
            txtOrderRef = "";
            txtBillingRef = "";
            txtPartyIdentification = "";
            isPeppol = false;
            try
            {
                XmlDocument x = new XmlDocument();
                x.LoadXml(peppoldata);
                XmlNode xnParent = x.GetElementsByTagName("Peppol")[0];
                foreach (XmlNode xn in xnParent.ChildNodes)
                {
                    if (xn.Name == "BuyerRef")
                        txtBuyerRef = xn.InnerText;
                    else if (xn.Name == "InvoiceNote")
                        txtNote = xn.InnerText;
                    else if (xn.Name == "OrderRef")
                        txtOrderRef = xn.InnerText;
                    else if (xn.Name == "BillingRef")
                        txtBillingRef = xn.InnerText;
                    else if (xn.Name == "PartyIdentification")
                        txtPartyIdentification = xn.InnerText;
                    else if (xn.Name == "IsPeppol")
                        isPeppol = JALRABEXConvert.ToBoolean(xn.InnerText);
                }
            }
            catch { }
        }

        /// <summary>
        /// The overload that reads both UUID and IsPeppol; otherwise its parsing and its failure
        /// defaults are the same as in the other three.
        /// </summary>
        protected void GetPeppolData(string peppoldata, out string txtBuyerRef, out string txtNote, out string txtOrderRef, out string txtBillingRef, out string txtPartyIdentification,out string uuid,out bool isPeppol)
        {
            txtBuyerRef = "";
            txtNote = "";
            txtOrderRef = "";
            txtBillingRef = "";
            txtPartyIdentification = "";
            uuid = "";
            isPeppol = false;
            try
            {
                XmlDocument x = new XmlDocument();
                x.LoadXml(peppoldata);
                XmlNode xnParent = x.GetElementsByTagName("Peppol")[0];
                foreach (XmlNode xn in xnParent.ChildNodes)
                {
                    if (xn.Name == "BuyerRef")
                        txtBuyerRef = xn.InnerText;
                    else if (xn.Name == "InvoiceNote")
                        txtNote = xn.InnerText;
                    else if (xn.Name == "OrderRef")
                        txtOrderRef = xn.InnerText;
                    else if (xn.Name == "BillingRef")
                        txtBillingRef = xn.InnerText;
                    else if (xn.Name == "PartyIdentification")
                        txtPartyIdentification = xn.InnerText;
                    else if (xn.Name == "UUID")
                        uuid = xn.InnerText;
                    else if (xn.Name == "IsPeppol")
                        isPeppol = JALRABEXConvert.ToBoolean(xn.InnerText);
                }
            }
            catch { }
        }

        /// <summary>
        /// Embeds each stored attachment of the given form, document number and company as an
        /// AdditionalDocumentReference with its base64 content.
        /// </summary>
        protected void SetAttachment(XmlDocument xml,XmlElement xeParent,string frmtype,string docunum,string company)
        {
            // Single quotes in all three values are doubled before being placed in the SQL string.
            string cmd = "SELECT * FROM [jalrabexAttachment] WHERE sFormName = '" + (frmtype + "").Replace("'", "''") + "' AND sFormDocNum = '" + (docunum + "").Replace("'", "''") + "' AND sCompanyCode = '"+(company + "").Replace("'", "''")+"'";
            DataTable dt = JALRABEXUtility.getDataTable(cmd, false);
            // With no rows nothing is appended to the parent.
            if (dt.Rows.Count <= 0)
                return;

            foreach (DataRow dr in dt.Rows)
            {
                string filename = dr["sFileName"] + "";
                // Only the extension of the stored file name matters here; it is compared in upper
                // case, so case differences do not matter.
                string extension = Path.GetExtension(@"C:\"+filename);
                string mimetype = "";
                // Only the listed extensions are embedded, and anything else is skipped by the
                // continue; ".jpeg" is listed but ".jpg" is not, and all four spreadsheet
                // extensions map to the same xlsx MIME type.
                if (extension.ToUpper() == ".PDF")
                    mimetype = "application/pdf";
                else if (extension.ToUpper() == ".PNG")
                    mimetype = "image/png";
                else if(extension.ToUpper() == ".JPEG")
                    mimetype = "image/jpeg";
                else if (extension.ToUpper() == ".CSV")
                    mimetype = "text/csv";
                else if (extension.ToUpper() == ".XML")
                    mimetype = "application/xml";
                else if (extension.ToUpper() == ".XLS" || extension.ToUpper() == ".XLSX" || extension.ToUpper() == ".XLSM" || extension.ToUpper() == ".XLSB")
                    mimetype = "application/vnd.openxmlformats-officedocument.spreadsheetml.sheet";
                else if (extension.ToUpper() == ".ODS" || extension.ToUpper() == ".FODS")
                    mimetype = "application/vnd.oasis.opendocument.spreadsheet";
                else
                    continue;

                // Each accepted file gets its own AdditionalDocumentReference.
                XmlElement add = AddElement(xml, xeParent, "AdditionalDocumentReference");
                // Replace removes every occurrence of the extension text, so "report.pdf" gives
                // the ID "report".
                AddElement(xml, add, "ID", filename.Replace(extension, ""), "", "");

                XmlElement ext = AddElement(xml, add, "Attachment");
                // An empty value makes AddElement add nothing, so Attachment ends up holding only
                // the binary object.
                AddElement(xml, ext, "ID", "", "", "");
                // The column must hold bytes; the cast is unchecked against DBNull.
                byte[] drobj = (byte[])dr["fileAttachment"];
                string binObj = System.Convert.ToBase64String(drobj);
                // Built with CreateElement rather than AddElement so that both the mimeCode and
                // filename attributes can be set.
                XmlElement objbinel = xml.CreateElement(sPrefix_cbc, "EmbeddedDocumentBinaryObject", sNamespace_cbc);
                objbinel.InnerText = binObj;
                objbinel.SetAttribute("mimeCode", mimetype);
                objbinel.SetAttribute("filename", filename);

                ext.AppendChild(objbinel);
            }
        }
    }
}
