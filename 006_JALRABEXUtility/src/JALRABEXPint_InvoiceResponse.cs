/*
 * Builds an invoice response document that answers a received invoice and saves it to the given
 * file. The sender comes from the company's stored participant ID, loaded through
 * JALRABEXPintSetting. The receiver comes from the business partner's row in jalrabexBPInfo, and
 * both IDs are split on ':' into scheme and endpoint. The response code decides whether a Status
 * block with a reason is written, and the answered invoice is referenced by its reference number
 * and date.
 */
using System;
using System.Xml;
using System.Data;
using JALRABEX.BusinessLayer;

namespace JALRABEX.Utility
{
    public class JALRABEXPint_InvoiceResponse : JALRABEXPint
    {
        public JALRABEXPint_InvoiceResponse() { }

        public JALRABEXPint_InvoiceResponse(Company company)
        {
            c = company;
        }

        public void CreateXML(string filename, SI si, string code, string action, string reason, string desc, string uuid)
        {
            XmlDocument _xml = new XmlDocument();
            XmlNamespaceManager _xmlns = new XmlNamespaceManager(new NameTable());
            _xmlns.AddNamespace("cac", @"urn:oasis:names:specification:ubl:schema:xsd:CommonAggregateComponents-2");
            _xmlns.AddNamespace("cbc", @"urn:oasis:names:specification:ubl:schema:xsd:CommonBasicComponents-2");
            XmlNode node = _xml.GetElementsByTagName("Order")[0];

            XmlDocument xml = new XmlDocument();

            XmlElement xmlElement = SetDocument(xml, "IR");
            xml.AppendChild(xmlElement);

            AddElement(xml, xmlElement, "CustomizationID", "urn:fdc:peppol.eu:poacc:trns:invoice_response:3", "", "");
            AddElement(xml, xmlElement, "ProfileID", "urn:fdc:peppol.eu:poacc:bis:invoice_response:3", "", "");

            try
            {
                // The ID is 'IR.' followed by twelve digits of local time down to the second, so
                // two responses made within one second share an ID.
                AddElement(xml, xmlElement, "ID", "IR." + DateTime.Now.ToString("yyMMddHHmmss"), "", "");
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
            // Load also contacts the remote service and resets PeppolId to empty on any failure.
            // With no ':' in the ID, arrsender[1] throws and the exception leaves the method
            // before any file is saved.
            JALRABEXPintSetting setting = new JALRABEXPintSetting();
            setting.Load();
            string[] arrsender = setting.PeppolId.Split(':');

            XmlElement senderparty = AddElement(xml, xmlElement, "SenderParty");
            // Example: an ID "9999:AB" gives schemeID "9999" and EndpointID "AB"; any part after a
            // second ':' is dropped.
            AddElement(xml, senderparty, "EndpointID", arrsender[1], "schemeID", arrsender[0]);
            XmlElement element4 = AddElement(xml, senderparty, "PartyLegalEntity");
            AddElement(xml, element4, "RegistrationName", CurrentAccess.sCompanyName, "", "");

            string sSql = "SELECT * FROM jalrabexBPInfo WHERE sCompanyCode = '" + ("" + CurrentAccess.sCompanyCode).Replace("'", "''") + "' AND sBPCode = '" + ("" + si.sBPCode).Replace("'", "''") + "'";
            DataTable dt = JALRABEXUtility.getDataTable(sSql, false);
            // A missing row for the business partner or an empty network ID stops
            // creation with a message before any file is written.
            string bppeppolid = "";
            try
            {
                bppeppolid = "" + dt.Rows[0]["sBPInfoOthers"];
                if (bppeppolid == "")
                {
                    JALRABEXMessageBox.Show("Unable to create file. Business Partner is not or has yet to check for PEPPOL ready.");
                    return;
                }
            }
            catch 
            {
                JALRABEXMessageBox.Show("Unable to create file. Business Partner is not or has yet to check for PEPPOL ready.");
                return;
            }
            // The partner's stored value is split in the same scheme:endpoint form as the sender
            // ID, with the same failure if it has no ':'.
            string[] arrreceiver = bppeppolid.Split(':');
            XmlElement recparty = AddElement(xml, xmlElement, "ReceiverParty");
            AddElement(xml, recparty, "EndpointID", arrreceiver[1], "schemeID", arrreceiver[0]);
            XmlElement element5 = AddElement(xml, recparty, "PartyLegalEntity");
            AddElement(xml, element5, "RegistrationName", JALRABEXUtility.getBPName(si.sBPCode), "", "");


            XmlElement elementDResp = AddElement(xml, xmlElement, "DocumentResponse");
            XmlElement elementResp = AddElement(xml, elementDResp, "Response");
            AddElement(xml, elementResp, "ResponseCode", code, "", "");
            AddElement(xml, elementResp, "EffectiveDate", DateTime.Now.ToString("yyyy-MM-dd"), "", "");
            // Only the codes UQ, RE and CA get a Status block. The action is written as the listID
            // attribute of the reason code, and the free-text reason only when desc is non-empty.
            if (code == "UQ" || code == "RE" || code == "CA")
            {
                XmlElement elementStatus = AddElement(xml, elementResp, "Status");
                AddElement(xml, elementStatus, "StatusReasonCode", reason, "listID", action);
                if (desc != "")
                    AddElement(xml, elementStatus, "StatusReason", desc, "", "");
            }

            XmlElement elementDRef = AddElement(xml, elementDResp, "DocumentReference");
            AddElement(xml, elementDRef, "ID", si.sSIRef, "", "");
            AddElement(xml, elementDRef, "IssueDate", JALRABEXConvert.ToDateTime(si.dtSIDate).ToString("yyyy-MM-dd"), "", "");
            // Type code 380 matches the InvoiceTypeCode that JALRABEXPint_Order.CreateXML writes
            // for outgoing invoices.
            AddElement(xml, elementDRef, "DocumentTypeCode", "380", "", "");

            // Reached only when the receiver lookup succeeded; the early returns above leave no
            // file behind.
            xml.Save(filename);
            return;
        }

    }
}
