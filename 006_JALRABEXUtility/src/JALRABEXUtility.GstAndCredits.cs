/*
 * Static helpers that mostly build SQL text and run it through getDataTable and executeSqlQuery.
 * They store cheque layouts, split text into up to three printed lines, keep table status and id
 * rows, and check stock levels and unposted documents. They also check a document's tax codes
 * against GST registration status looked up through a REST service, and count monthly email and
 * Peppol credits. The GST validators call getGstStatus once or twice and test the document's codes
 * with the small Contain scans. Each credit check and its matching Update method share one usage
 * row per calendar month: the check may create that row and the update adds one use to it.
 */
using Google.Apis.Auth.OAuth2;
using Google.Apis.Gmail.v1;
using Google.Apis.Gmail.v1.Data;
using Google.Apis.Services;
using Google.Apis.Util.Store;
using MimeKit;
using RestSharp;
using JALRABEX.BusinessLayer;
using System;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Net;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;

namespace JALRABEX.Utility
{
    public partial class JALRABEXUtility
    {
        #region Cheque
        /// <summary>
        /// Replaces the whole cheque wizard table with one row per Alignment element in sXml,
        /// numbering iCW_id from 1 in document order. Any exception returns false, including
        /// malformed XML or an Alignment element missing Country, Bank, Currency or Printer, where
        /// Attributes[...] is null. With no Alignment elements nothing is deleted or written, and
        /// the result is true.
        /// </summary>
        public static bool insertChequeSetting(string sXml)
        {
            try
            {
                Int32 iId = 1;
                // One timestamp is taken before the loop, so every row gets the same insert time
                // and last-update time.
                string sInsert_dt = JALRABEXDate.NowFormatted();
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.LoadXml(sXml);
                XmlNodeList alignNodes = xmlDoc.GetElementsByTagName("Alignment");

                if (alignNodes.Count > 0)
                {
                    // The delete runs only after at least one Alignment is found, so XML without
                    // layouts leaves the existing settings in place.
                    executeSqlQuery("DELETE FROM jalrabexChequeWizard");

                    foreach (XmlNode alignNode in alignNodes)
                    {
                        string sSql = "INSERT INTO jalrabexChequeWizard (iCW_id";
                        sSql += ", sCWCountry";
                        sSql += ", sCWBank";
                        sSql += ", sCWCurrency";
                        sSql += ", sCWDescription";
                        sSql += ", sChequeLayout";
                        sSql += ", sInsert_id";
                        sSql += ", dtInsert_dt";
                        sSql += ", sLastUpdate_id";
                        sSql += ", dtLastUpdate_dt";
                        sSql += ", iConcurrency_id";
                        sSql += ") VALUES (" + iId.ToString();
                        // Doubling each single quote keeps the value inside its N'...' literal,
                        // and the N prefix makes the literal a Unicode string.
                        sSql += ", N'" + alignNode.Attributes["Country"].Value.Replace("'", "''") + "'";
                        sSql += ", N'" + alignNode.Attributes["Bank"].Value.Replace("'", "''") + "'";
                        sSql += ", N'" + alignNode.Attributes["Currency"].Value.Replace("'", "''") + "'";
                        // The Printer attribute is stored in the description column.
                        sSql += ", N'" + alignNode.Attributes["Printer"].Value.Replace("'", "''") + "'";
                        // The element's inner XML, not its attributes, is kept as the layout text.
                        sSql += ", N'" + alignNode.InnerXml.Replace("'", "''") + "'";
                        sSql += ", N'" + CurrentAccess.sUserId.Replace("'", "''") + "'";
                        sSql += ", N'" + sInsert_dt + "'";
                        sSql += ", N'" + CurrentAccess.sUserId.Replace("'", "''") + "'";
                        sSql += ", N'" + sInsert_dt + "'";
                        // Every freshly inserted row starts with a concurrency id of 1.
                        sSql += ", 1";
                        sSql += ")";

                        executeSqlQuery(sSql);

                        // Ids increase by one per element, so three Alignment elements give ids 1,
                        // 2 and 3.
                        iId += 1;
                    }
                }

                return true;
            }
            catch
            {
                return false;
            }
        }
        #endregion

        #region Print
        /// <summary>
        /// Splits sText on single spaces into at most three lines that fit iWidth millimetres, with
        /// the first line narrowed by iIndent. Widths are turned into pixels at the display's
        /// horizontal DPI and compared with GDI+ measured widths of the text in sFont at iSize
        /// points. Example: at 96 DPI, width 50 and indent 10 give 40 × 96 / 25.4 ≈ 151.2 px for
        /// the first line and 50 × 96 / 25.4 ≈ 189.0 px for the other two. Unused slots stay as
        /// empty strings.
        /// </summary>
        public static string[] splitLine(string sText, string sFont, int iSize, int iWidth, int iIndent)
        {
            int iIndex = 0;
            float dpi = 96;
            // A form supplies a Graphics object, so DpiX and MeasureString reflect the current
            // display rather than a printer.
            Form f = new Form();
            Graphics g = f.CreateGraphics();
            dpi = g.DpiX;

            string[] arrayString = new string[] { "", "", "" };
            string[] splitChar = sText.Split(' ');
            Font objFont = new Font(sFont, iSize, System.Drawing.GraphicsUnit.Point);
            // Dividing by 25.4 converts millimetres to inches before scaling by dots per inch.
            decimal iFirstWidth = (decimal)(iWidth - iIndent) * (decimal)dpi / (decimal)25.4;
            decimal iRestWidth = (decimal)iWidth * (decimal)dpi / (decimal)25.4;

            foreach (string s in splitChar)
            {
                decimal iTestWidth;
                if (iIndex == 0) iTestWidth = iFirstWidth; else iTestWidth = iRestWidth;

                // The first word of a line is placed without measuring, so a word wider than the
                // limit still takes a line on its own.
                if (arrayString[iIndex] == "") arrayString[iIndex] = s;
                else
                {
                    string sample = arrayString[iIndex] + " " + s;
                    // The candidate is measured with its joining space, and that width decides
                    // whether the word fits on the current line.
                    if ((decimal)g.MeasureString(sample, objFont).Width > iTestWidth)
                    {
                        // Once the third line is reached, overflow words keep being appended
                        // there, so no text is dropped but the last line may be wider than the
                        // limit.
                        if (iIndex < 2) { iIndex += 1; arrayString[iIndex] = s; }
                        else arrayString[iIndex] += " " + s;
                    }
                    else arrayString[iIndex] += " " + s;
                }
            }

            return arrayString;
        }
        #endregion

        #region Miscellaneous
        /// <summary>
        /// Prepares a value for a single-quoted SQL literal: null becomes an empty string and each
        /// ' becomes ''. Example: O'Neil becomes O''Neil.
        /// </summary>
        private static string SqlText(string sValue)
        {
            return sValue == null ? "" : sValue.Replace("'", "''");
        }

        /// <summary>
        /// Records that sTable changed for the current company by setting dtLastUpdate to the
        /// database server's GETDATE(). The preceding SELECT chooses between creating the company
        /// and table row and updating the existing one.
        /// </summary>
        public static void updateTableLastUpdate(string sTable)
        {
            string sSql = "SELECT * FROM jalrabexTableStatus WHERE sCompanyCode = '" + SqlText(CurrentAccess.sCompanyCode) + "' AND sTableName = '" + SqlText(sTable) + "'";
            DataTable dt = getDataTable(sSql,false);
            if (dt.Rows.Count == 0)
                sSql = "INSERT INTO jalrabexTableStatus(sCompanyCode, sTableName, dtLastUpdate) VALUES('" + SqlText(CurrentAccess.sCompanyCode) + "', '" + SqlText(sTable) + "', GETDATE())";
            else
                sSql = "UPDATE jalrabexTableStatus SET dtLastUpdate = GETDATE() WHERE sCompanyCode = '" + SqlText(CurrentAccess.sCompanyCode) + "' AND sTableName = '" + SqlText(sTable) + "'";

            executeSqlQuery(sSql);
        }

        /// <summary>
        /// True when any item of the current company has total stock at or below its first reorder
        /// quantity. A reorder quantity of -1 turns the check off for that item. Items without a
        /// matching jalrabexItemDtl row have a NULL limit and are never reported. Any error returns
        /// false.
        /// </summary>
        public static bool hasLowStock()
        {
            try
            {
                // Stock is summed per item in the subquery first, so an item held in several
                // jalrabexStock rows is compared by its total. Example: rows of 3 and 2 against a
                // limit of 5 give 5 >= 5, which counts as low.
                string sSql = "SELECT s.sItemCode AS Code, sItemDescription AS Item, nQty AS Quantity, nReOrderQty1 AS Limit";
                sSql += Environment.NewLine + "FROM (";
                sSql += Environment.NewLine + "    SELECT sCompanyCode, sItemCode, SUM(nStockQty) AS nQty";
                sSql += Environment.NewLine + "    FROM jalrabexStock";
                sSql += Environment.NewLine + "    WHERE sCompanyCode = '" + SqlText(CurrentAccess.sCompanyCode) + "'";
                sSql += Environment.NewLine + "    GROUP BY sCompanyCode, sItemCode";
                sSql += Environment.NewLine + ") s";
                // The join to jalrabexItem only supplies the description, so an item missing there
                // can still be reported.
                sSql += Environment.NewLine + "LEFT OUTER JOIN jalrabexItem i ON s.sItemCode = i.sItemCode";
                sSql += Environment.NewLine + "LEFT OUTER JOIN jalrabexItemDtl d ON s.sCompanyCode = d.sCompanyCode AND s.sItemCode = d.sItemCode";
                sSql += Environment.NewLine + "WHERE nReOrderQty1 >= nQty AND nReOrderQty1 <> -1";

                DataTable dt = getDataTable(sSql, false);
                // Only whether any row exists matters; the selected columns are not read here.
                if (dt.Rows.Count == 0) return false;

                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// True when the current company has at least one non-void document of any of seven kinds
        /// whose isPrintLH flag is 1. False when there are none or the query fails. Each UNION ALL
        /// branch maps its own date and number columns to the shared names dtDate and sDocument.
        /// </summary>
        public static bool hasUnpostDocument()
        {
            try
            {
                // The same company and isPrintLH filter is appended to every branch.
                string sWhere = "sCompanyCode = '" + SqlText(CurrentAccess.sCompanyCode) + "' AND isPrintLH = 1";

                string sSql;
                sSql = "SELECT * FROM (";
                sSql += Environment.NewLine + "  SELECT 'DO' AS sType, dtDODate AS dtDate, sDONum AS sDocument FROM jalrabexDO WHERE isDOVoid = 0 AND " + sWhere;
                sSql += Environment.NewLine + "  UNION ALL";
                sSql += Environment.NewLine + "  SELECT 'IV' AS sType, dtIVDate AS dtDate, sIVNum AS sDocument FROM jalrabexIV WHERE isIVVoid = 0 AND " + sWhere;
                sSql += Environment.NewLine + "  UNION ALL";
                sSql += Environment.NewLine + "  SELECT 'RO' AS sType, dtRODate AS dtDate, sRONum AS sDocument FROM jalrabexRO WHERE isROVoid = 0 AND " + sWhere;
                sSql += Environment.NewLine + "  UNION ALL";
                sSql += Environment.NewLine + "  SELECT 'SI' AS sType, dtSIDate AS dtDate, sSINum AS sDocument FROM jalrabexSI WHERE isSIVoid = 0 AND " + sWhere;
                sSql += Environment.NewLine + "  UNION ALL";
                // Two flags give credit and debit notes one of four type codes: customer and debit
                // gives DN, customer and credit gives CN, and the non-customer cases give SD or
                // SC.
                sSql += Environment.NewLine + "  SELECT (CASE WHEN isCDCustomer = 1 THEN (CASE WHEN isCDDebit = 1 THEN 'DN' ELSE 'CN' END) ELSE (CASE WHEN isCDDebit = 1 THEN 'SD' ELSE 'SC' END) END) AS sType, dtCDDate AS dtDate, sCDNum AS sDocument FROM jalrabexCD WHERE isCDVoid = 0 AND " + sWhere;
                sSql += Environment.NewLine + "  UNION ALL";
                // Receipts are tagged RV and the rest PV, and journal entries below are tagged OJ
                // when isJEOpen is 1 and JE otherwise.
                sSql += Environment.NewLine + "  SELECT (CASE WHEN isRPReceipt = 1 THEN 'RV' ELSE 'PV' END) AS sType, dtRPDate AS dtDate, sRPNum AS sDocument FROM jalrabexRP WHERE isRPVoid = 0 AND " + sWhere;
                sSql += Environment.NewLine + "  UNION ALL";
                sSql += Environment.NewLine + "  SELECT (CASE WHEN isJEOpen = 1 THEN 'OJ' ELSE 'JE' END) AS sType, dtJEDate AS dtDate, sJENum AS sDocument FROM jalrabexJE WHERE isJEVoid = 0 AND " + sWhere;
                sSql += Environment.NewLine + ") a ORDER BY dtDate, sDocument";

                DataTable dt = getDataTable(sSql, false);
                if (dt.Rows.Count == 0) return false;
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Stores the current id for a company/table pair. It does nothing when jalrabexTableId
        /// does not exist in the caller's default schema, so older databases without that table are
        /// tolerated.
        /// </summary>
        public static void updateTableId(string sCompanyCode, string sTableName, Int32 iId)
        {
            string sSql = "SELECT * FROM sys.tables where name = 'jalrabexTableId' AND schema_id IN (SELECT SCHEMA_ID())";
            DataTable dtTableExist = getDataTable(sSql, false);
            if (dtTableExist.Rows.Count == 0) return;

            // Checking first, then updating or inserting, keeps one row per company and table
            // name. The stored id is replaced by iId, not incremented.
            sSql = "SELECT iTableId FROM jalrabexTableId WHERE sCompanyCode = '" + SqlText(sCompanyCode) + "' AND sTableName = '" + SqlText(sTableName) + "'";
            DataTable dt = getDataTable(sSql,false);
            if (dt.Rows.Count > 0)
                executeSqlQuery("UPDATE jalrabexTableId set iTableId = " + iId.ToString() + " WHERE sCompanyCode = '" + SqlText(sCompanyCode) + "' AND sTableName = '" + SqlText(sTableName) + "'");
            else
                executeSqlQuery("INSERT INTO jalrabexTableId (sCompanyCode, sTableName, iTableId) VALUES ( '" + SqlText(sCompanyCode) + "', '" + SqlText(sTableName) + "', " + iId.ToString() +")");
        }
        #endregion

        #region Gst
        /// <summary>
        /// Looks up the registration status of sRegId through the GST listing REST service and
        /// deserialises the JSON reply into CheckGstRegisterPayload. isUAT selects the sandbox
        /// endpoint and its credentials; otherwise the production ones are used. Any non-200 status
        /// shows response.ErrorMessage in a message box and returns null, which the validators
        /// treat as not registered.
        /// </summary>
        public static CheckGstRegisterPayload getGstStatus(string sRegId, Boolean isUAT)
        {
            // Both settings are process-wide ServicePointManager state. The callback accepts a
            // server certificate only when there are no SSL policy errors, and SecurityProtocol is
            // set to TLS 1.2 for later connections as well.
            ServicePointManager.ServerCertificateValidationCallback = (object sender1, X509Certificate certificate, X509Chain chain, System.Net.Security.SslPolicyErrors errors) =>
            {
                return errors == System.Net.Security.SslPolicyErrors.None;
            };

            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;

            RestClient client;

            if (isUAT)
                client = new RestClient("https://apisandbox.iras.gov.sg/iras/sb/GSTListing/SearchGSTRegistered");//uat
            else
                client = new RestClient("https://apiservices.iras.gov.sg/iras/prod/GSTListing/SearchGSTRegistered");//production

            client.Timeout = -1;
            // A single POST whose JSON body carries the number to look up in its message field.
            var request = new RestRequest(Method.POST);

            if (isUAT)
            {
                //uat
                request.AddHeader("X-IBM-Client-Id", "<UAT_CLIENT_ID>");
                request.AddHeader("X-IBM-Client-Secret", "<UAT_CLIENT_SECRET>");
                request.AddHeader("Content-Type", "application/json");
                request.AddHeader("Accept", "application/json");
                request.AddJsonBody(new { entityId = "<UAT_CLIENT_ID>", message = sRegId });
            }
            else
            {
                //production
                request.AddHeader("X-IBM-Client-Id", "<PROD_CLIENT_ID>");
                request.AddHeader("X-IBM-Client-Secret", "<PROD_CLIENT_SECRET>");
                request.AddHeader("Content-Type", "application/json");
                request.AddHeader("Accept", "application/json");
                request.AddJsonBody(new { entityId = "<PROD_CLIENT_ID>", message = sRegId });
            }

            IRestResponse response = client.Execute(request);
            // Only a 200 OK reply is parsed; the payload's own returnCode is checked by the
            // callers.
            if (response.StatusCode == System.Net.HttpStatusCode.OK)
            {
                string s = response.Content;
                System.Web.Script.Serialization.JavaScriptSerializer js = new System.Web.Script.Serialization.JavaScriptSerializer();

                return (CheckGstRegisterPayload)js.Deserialize(response.Content, typeof(CheckGstRegisterPayload));
            }
            else
            {
                JALRABEXMessageBox.Show(response.ErrorMessage, "Check GST Register");
                return null;
            }
        }

        /// <summary>
        /// True when any code is an empty string, meaning some line has no tax code; an empty array
        /// gives false.
        /// </summary>
        private static Boolean ContainBlankCode(string[] sCodes)
        {
            foreach (string c in sCodes)
            {
                if (c == "") return true;
            }
            return false;
        }

        /// <summary>
        /// True when any code is non-empty; an empty array gives false.
        /// </summary>
        private static Boolean ContainCode(string[] sCodes)
        {
            foreach (string c in sCodes)
            {
                if (c != "") return true;
            }
            return false;
        }

        /// <summary>
        /// True when any code is exactly "NR", compared case-sensitively.
        /// </summary>
        private static Boolean ContainNRCode(string[] sCodes)
        {
            foreach (string c in sCodes)
            {
                if (c == "NR") return true;
            }
            return false;
        }

        /// <summary>
        /// True when any code differs from "NR", including an empty code.
        /// </summary>
        private static Boolean ContainNotNRCode(string[] sCodes)
        {
            foreach (string c in sCodes)
            {
                if (c != "NR") return true;
            }
            return false;
        }

        /// <summary>
        /// Checks a document's tax codes, one per entry in sCodes, against GST registration on
        /// dtDocu, and shows an alert and returns false at the first broken rule. Without a
        /// customer UEN the supplier's status decides: registered needs every code filled, and not
        /// registered needs every code blank. With a customer UEN the customer is checked the same
        /// way. The supplier is then checked only when the customer is registered and a supplier
        /// UEN is given: registered forbids "NR", and not registered requires every code to be
        /// "NR". isPeppol changes only the alert's wording and caption.
        /// </summary>
        public static Boolean ValidateGST(bool isPeppol, string sSupplierUEN, string sCustomerUEN, DateTime dtDocu, string[] sCodes)
        {
            if (sCustomerUEN == "")
            {
                DateTime dtCompanyRegister = new DateTime(1900, 01, 01);
                DateTime dtCompanyDeregister = new DateTime(1900, 01, 01);
                // 1 means registered, -1 deregistered, and 0 a failed lookup or any other status,
                // which is treated as not registered.
                int iCompanyStatus = 0;

                CheckGstRegisterPayload res01;
                res01 = getGstStatus(sSupplierUEN, false);
                // Only a reply whose returnCode is 10 is read. Status is compared after ToUpper,
                // so its case does not matter.
                if (res01 != null && res01.returnCode == 10)
                {
                    if (res01.data.Status.ToUpper() == "REGISTERED")
                    {
                        iCompanyStatus = 1;
                        // Only the first ten characters of RegisteredFrom are passed to
                        // ToDateTime.
                        dtCompanyRegister = JALRABEXConvert.ToDateTime(res01.data.RegisteredFrom.Substring(0, 10));
                    }
                    else if (res01.data.Status.ToUpper() == "DEREGISTERED")
                    {
                        iCompanyStatus = -1;
                        dtCompanyRegister = JALRABEXConvert.ToDateTime(res01.data.RegisteredFrom.Substring(0, 10));
                        dtCompanyDeregister = JALRABEXConvert.ToDateTime(res01.data.RegisteredTo.Substring(0, 10));
                    }
                }

                // A registered company counts from its registration date onward; a deregistered
                // one counts only within the inclusive span between its two dates. Example: with a
                // deregistration date T, a document dated T still needs tax codes, while one dated
                // after T must have none.
                if ((iCompanyStatus == 1 && dtDocu >= dtCompanyRegister) || (iCompanyStatus == -1 && (dtDocu >= dtCompanyRegister) && (dtDocu <= dtCompanyDeregister)))
                {
                    if (ContainBlankCode(sCodes))
                    {
                        if (isPeppol)
                            JALRABEXMessageBox.Show("Unable to send document to peppol. Company is GST registered. Document should contain tax code", "Peppol");
                        else
                            JALRABEXMessageBox.Show("Company is GST registered. Document should contain tax code", "Alert!");
                        return false;
                    }
                }
                else
                {
                    if (ContainCode(sCodes))
                    {
                        if (isPeppol)
                            JALRABEXMessageBox.Show("Unable to send document to peppol. Company is not GST registered. Document should not contain tax code", "Peppol");
                        else
                            JALRABEXMessageBox.Show("Company is not GST registered. Document should not contain tax code", "Alert!");
                        return false;
                    }
                }

                return true;
            }
            else
            {
                // Set only when the customer is registered and every code is filled; it gates the
                // supplier check below.
                Boolean bCompanyIsRegisterGST = false;

                DateTime dtCompanyRegister = new DateTime(1900, 01, 01);
                DateTime dtCompanyDeregister = new DateTime(1900, 01, 01);
                int iCompanyStatus = 0;

                CheckGstRegisterPayload res01;
                // The customer lookup, like the supplier lookups, always uses the production
                // endpoint.
                res01 = getGstStatus(sCustomerUEN, false);
                if (res01 != null && res01.returnCode == 10)
                {
                    if (res01.data.Status.ToUpper() == "REGISTERED")
                    {
                        iCompanyStatus = 1;
                        dtCompanyRegister = JALRABEXConvert.ToDateTime(res01.data.RegisteredFrom.Substring(0, 10));
                    }
                    else if (res01.data.Status.ToUpper() == "DEREGISTERED")
                    {
                        iCompanyStatus = -1;
                        dtCompanyRegister = JALRABEXConvert.ToDateTime(res01.data.RegisteredFrom.Substring(0, 10));
                        dtCompanyDeregister = JALRABEXConvert.ToDateTime(res01.data.RegisteredTo.Substring(0, 10));
                    }
                }

                if ((iCompanyStatus == 1 && dtDocu >= dtCompanyRegister) || (iCompanyStatus == -1 && (dtDocu >= dtCompanyRegister) && (dtDocu <= dtCompanyDeregister)))
                {
                    if (ContainBlankCode(sCodes))
                    {
                        if (isPeppol)
                            JALRABEXMessageBox.Show("Unable to send document to peppol. Company is GST registered. Document should contain tax code", "Peppol");
                        else
                            JALRABEXMessageBox.Show("Company is GST registered. Document should contain tax code", "Alert!");
                        return false;
                    }
                    else
                        bCompanyIsRegisterGST = true;
                }
                else
                {
                    if (ContainCode(sCodes))
                    {
                        if (isPeppol)
                            JALRABEXMessageBox.Show("Unable to send document to peppol. Company is not GST registered. Document should not contain tax code", "Peppol");
                        else
                            JALRABEXMessageBox.Show("Company is not GST registered. Document should not contain tax code", "Alert!");
                        return false;
                    }
                }

                // The supplier check runs only after the customer passed as registered.
                // iCompanyStatus is reset, so a failed supplier lookup counts as not registered;
                // the dates left from the customer are read only when the supplier's reply sets
                // the status.
                if (sSupplierUEN != "" & bCompanyIsRegisterGST)
                {
                    iCompanyStatus = 0;
                    res01 = getGstStatus(sSupplierUEN, false);
                    if (res01 != null && res01.returnCode == 10)
                    {
                        if (res01.data.Status.ToUpper() == "REGISTERED")
                        {
                            iCompanyStatus = 1;
                            dtCompanyRegister = JALRABEXConvert.ToDateTime(res01.data.RegisteredFrom.Substring(0, 10));
                        }
                        else if (res01.data.Status.ToUpper() == "DEREGISTERED")
                        {
                            iCompanyStatus = -1;
                            dtCompanyRegister = JALRABEXConvert.ToDateTime(res01.data.RegisteredFrom.Substring(0, 10));
                            dtCompanyDeregister = JALRABEXConvert.ToDateTime(res01.data.RegisteredTo.Substring(0, 10));
                        }
                    }

                    if ((iCompanyStatus == 1 && dtDocu >= dtCompanyRegister) || (iCompanyStatus == -1 && (dtDocu >= dtCompanyRegister) && (dtDocu <= dtCompanyDeregister)))
                    {
                        // A registered supplier may not have any line marked NR.
                        if (ContainNRCode(sCodes))
                        {
                            if (isPeppol)
                                JALRABEXMessageBox.Show("Unable to send document to peppol. Supplier is GST registered. Document should contain tax code", "Peppol");
                            else
                                JALRABEXMessageBox.Show("Supplier is GST registered. Document should contain tax code", "Alert!");
                            return false;
                        }
                    }
                    else
                    {
                        // An unregistered supplier needs every line to be NR, so a blank code or
                        // any other code rejects the document.
                        if (ContainNotNRCode(sCodes))
                        {
                            if (isPeppol)
                                JALRABEXMessageBox.Show("Unable to send document to peppol. Supplier is not GST registered. Document should not contain tax code", "Peppol");
                            else
                                JALRABEXMessageBox.Show("Supplier is not GST registered. Document should not contain tax code", "Alert!");
                            return false;
                        }
                    }
                }

                return true;
            }
        }

        /// <summary>
        /// Applies the same rules as ValidateGST, but each broken rule asks the user whether to
        /// keep saving and returns that answer, so Yes lets the save continue. A prompt on the
        /// customer side returns at once, which skips the supplier check. The supplier is checked
        /// only when the customer passed as registered and a supplier UEN is given.
        /// </summary>
        public static Boolean ValidateGSTC5(string sSupplierUEN, string sCustomerUEN, DateTime dtDocu, string[] sCodes)
        {
            if (sCustomerUEN == "")
            {
                DateTime dtCompanyRegister = new DateTime(1900, 01, 01);
                DateTime dtCompanyDeregister = new DateTime(1900, 01, 01);
                int iCompanyStatus = 0;

                CheckGstRegisterPayload res01;
                res01 = getGstStatus(sSupplierUEN, false);
                if (res01 != null && res01.returnCode == 10)
                {
                    if (res01.data.Status.ToUpper() == "REGISTERED")
                    {
                        iCompanyStatus = 1;
                        dtCompanyRegister = JALRABEXConvert.ToDateTime(res01.data.RegisteredFrom.Substring(0, 10));
                    }
                    else if (res01.data.Status.ToUpper() == "DEREGISTERED")
                    {
                        iCompanyStatus = -1;
                        dtCompanyRegister = JALRABEXConvert.ToDateTime(res01.data.RegisteredFrom.Substring(0, 10));
                        dtCompanyDeregister = JALRABEXConvert.ToDateTime(res01.data.RegisteredTo.Substring(0, 10));
                    }
                }

                if ((iCompanyStatus == 1 && dtDocu >= dtCompanyRegister) || (iCompanyStatus == -1 && (dtDocu >= dtCompanyRegister) && (dtDocu <= dtCompanyDeregister)))
                {
                    // The two (char)10 line feeds put a blank line between the rule and the
                    // question.
                    if (ContainBlankCode(sCodes))
                        return JALRABEXMessageBox.MsgboxYesNo("Company is GST registered. Document should contain tax code" + (char)10 + (char)10 + "Do you wish to continue saving?", "Alert!");
                }
                else
                {
                    if (ContainCode(sCodes))
                        return JALRABEXMessageBox.MsgboxYesNo("Company is not GST registered. Document should not contain tax code" + (char)10 + (char)10 + "Do you wish to continue saving?", "Alert!");
                }

                return true;
            }
            else
            {
                Boolean bCompanyIsRegisterGST = false;

                DateTime dtCompanyRegister = new DateTime(1900, 01, 01);
                DateTime dtCompanyDeregister = new DateTime(1900, 01, 01);
                int iCompanyStatus = 0;

                CheckGstRegisterPayload res01;
                res01 = getGstStatus(sCustomerUEN, false);
                if (res01 != null && res01.returnCode == 10)
                {
                    if (res01.data.Status.ToUpper() == "REGISTERED")
                    {
                        iCompanyStatus = 1;
                        dtCompanyRegister = JALRABEXConvert.ToDateTime(res01.data.RegisteredFrom.Substring(0, 10));
                    }
                    else if (res01.data.Status.ToUpper() == "DEREGISTERED")
                    {
                        iCompanyStatus = -1;
                        dtCompanyRegister = JALRABEXConvert.ToDateTime(res01.data.RegisteredFrom.Substring(0, 10));
                        dtCompanyDeregister = JALRABEXConvert.ToDateTime(res01.data.RegisteredTo.Substring(0, 10));
                    }
                }

                if ((iCompanyStatus == 1 && dtDocu >= dtCompanyRegister) || (iCompanyStatus == -1 && (dtDocu >= dtCompanyRegister) && (dtDocu <= dtCompanyDeregister)))
                {
                    if (ContainBlankCode(sCodes))
                    {
                        return JALRABEXMessageBox.MsgboxYesNo("Company is GST registered. Document should contain tax code" + (char)10 + (char)10 + "Do you wish to continue saving?", "Alert!");
                    }
                    else
                        bCompanyIsRegisterGST = true;
                }
                else
                {
                    if (ContainCode(sCodes))
                    {
                        return JALRABEXMessageBox.MsgboxYesNo("Company is not GST registered. Document should not contain tax code" + (char)10 + (char)10 + "Do you wish to continue saving?", "Alert!");
                    }
                }

                if (sSupplierUEN != "" & bCompanyIsRegisterGST)
                {
                    iCompanyStatus = 0;
                    res01 = getGstStatus(sSupplierUEN, false);
                    if (res01 != null && res01.returnCode == 10)
                    {
                        if (res01.data.Status.ToUpper() == "REGISTERED")
                        {
                            iCompanyStatus = 1;
                            dtCompanyRegister = JALRABEXConvert.ToDateTime(res01.data.RegisteredFrom.Substring(0, 10));
                        }
                        else if (res01.data.Status.ToUpper() == "DEREGISTERED")
                        {
                            iCompanyStatus = -1;
                            dtCompanyRegister = JALRABEXConvert.ToDateTime(res01.data.RegisteredFrom.Substring(0, 10));
                            dtCompanyDeregister = JALRABEXConvert.ToDateTime(res01.data.RegisteredTo.Substring(0, 10));
                        }
                    }

                    if ((iCompanyStatus == 1 && dtDocu >= dtCompanyRegister) || (iCompanyStatus == -1 && (dtDocu >= dtCompanyRegister) && (dtDocu <= dtCompanyDeregister)))
                    {
                        if (ContainNRCode(sCodes))
                        {
                            return JALRABEXMessageBox.MsgboxYesNo("Supplier is GST registered. Document should contain tax code" + (char)10 + (char)10 + "Do you wish to continue saving?", "Alert!");
                        }
                    }
                    else
                    {
                        if (ContainNotNRCode(sCodes))
                        {
                            return JALRABEXMessageBox.MsgboxYesNo("Supplier is not GST registered. Document should not contain tax code" + (char)10 + (char)10 + "Do you wish to continue saving?", "Alert!");
                        }
                    }
                }

                return true;
            }
        }

        /// <summary>
        /// An add-on is enabled when jalrabexAddon, in the caller's default schema, has a column
        /// named code. Query errors count as disabled.
        /// </summary>
        public static Boolean ValidateAddon(string code)
        {
            try
            {
                // The code is matched against column names of jalrabexAddon, not against row
                // values.
                string sSql = "SELECT * FROM sys.columns WHERE name = '" + SqlText(code) + "' AND object_id IN (SELECT object_id FROM sys.tables where name = 'jalrabexAddon' AND schema_id IN (SELECT SCHEMA_ID()))";
                DataTable dtColExist = getDataTable(sSql, false);
                if (dtColExist.Rows.Count > 0) return true;
            }
            catch
            {
            }

            return false;
        }
        #endregion

        #region Email
        /// <summary>
        /// Serialises the setting to JSON with JavaScriptSerializer; ConvertFromJson below reads
        /// such text back into a NorsaVexTaxSetting.
        /// </summary>
        public static string ConvertToJson(NorsaVexTaxSetting setting)
        {
            System.Web.Script.Serialization.JavaScriptSerializer js = new System.Web.Script.Serialization.JavaScriptSerializer();
            return js.Serialize(setting);
        }

        public static NorsaVexTaxSetting ConvertFromJson(string json)
        {
            System.Web.Script.Serialization.JavaScriptSerializer js = new System.Web.Script.Serialization.JavaScriptSerializer();
            return js.Deserialize<NorsaVexTaxSetting>(json);
        }

        /// <summary>
        /// Prompts about e-invoicing for business partner bpcode and reports the user's choice. It
        /// returns 1 when the partner has a Peppol id in sBPInfoOthers and the user answers Yes,
        /// and 2 when it has none and the user answers Yes. It returns 0 when notifications are
        /// off, the company is not Peppol-ready, or the user answers No.
        /// </summary>
        public static int PeppolNotification(string bpcode)
        {
            if (!CurrentAccess.enablePeppolNotification) return 0;
            if (CurrentAccess.isPeppolReady)
            {
                string Peppolid = "";
                DataTable dtPeppol = getDataTable("SELECT * FROM jalrabexBPInfo WHERE sCompanyCode = '" + SqlText(CurrentAccess.sCompanyCode) + "' AND sBPCode = '" + SqlText(bpcode) + "'", false);
                // A partner with no jalrabexBPInfo row throws on Rows[0]. The exception is
                // swallowed, leaving the ID empty.
                try
                {
                    Peppolid = dtPeppol.Rows[0]["sBPInfoOthers"].ToString();
                }
                catch { }

                // An empty sBPInfoOthers value and a missing partner row both lead to the second
                // prompt.
                if (Peppolid != "")
                {
                    if (JALRABEXMessageBox.MsgboxYesNo("The system detected the recipient PEPPOL ID is checked.\n[System Suggestion] Maximize your invoicing efficiency with InvoiceNow! You can start sending e-invoice today."))
                        return 1;
                }
                else
                {
                    if (JALRABEXMessageBox.MsgboxYesNo("The system detected the recipient PEPPOL ID not checked.\n[System Suggestion] Maximize your invoicing efficiency with InvoiceNow! Complete your setup today."))
                        return 2;
                }
            }
            return 0;
        }
        #endregion
        #region Email
        /// <summary>
        /// Checks whether i emails fit in this month's credit, then asks the user to confirm; it
        /// does not use up any credit. The remaining credit is the current month's
        /// jalrabexEmailUsage row read as recurring plus add-on minus used. When that row is
        /// missing it is created, and the recurring allowance from jalrabexRecurCredit is taken as
        /// the balance. Example: 20 recurring, 5 add-on and 23 used leave 2, so i = 2 prompts and i
        /// = 3 shows the shortfall and returns false.
        /// </summary>
        public static bool CheckEmailCredit(int i)
        {
            // With no 'Email' row in jalrabexRecurCredit the allowance stays 0.
            int iEmailCredit = 0;
            string sSql = "SELECT * FROM [jalrabexRecurCredit] WHERE sCreditName = 'Email'";
            DataTable dt = getDataTable(sSql, false);
            if (dt.Rows.Count != 0)
                iEmailCredit = JALRABEXConvert.ToInt32(dt.Rows[0]["iCreditValue"]);

            // DATEADD(month, DATEDIFF(month, 0, GETDATE()), 0) truncates the server's current time
            // to midnight on the first day of its month, so every call within one month finds the
            // same row.
            sSql = "SELECT iRecurValue + iAddonValue - iUsageValue AS iValue FROM [jalrabexEmailUsage] WHERE dtUsageDate = DATEADD(month, DATEDIFF(month, 0, GETDATE()), 0)";
            DataTable dt2 = getDataTable(sSql, false);

            int iTotalCredit = iEmailCredit;
            if (dt2.Rows.Count == 0)
            {
                // The values have no column list, so they follow the table's column order; this
                // creates the month's row holding the allowance followed by two zeros.
                sSql = "INSERT INTO [jalrabexEmailUsage] VALUES (DATEADD(month, DATEDIFF(month, 0, GETDATE()), 0), " + iEmailCredit.ToString() + ", 0, 0)";
                executeSqlQuery(sSql);
            }
            else
                iTotalCredit = JALRABEXConvert.ToInt32(dt2.Rows[0]["iValue"]);

            // Using exactly the remaining credit is allowed; only a negative result blocks
            // sending.
            if ((iTotalCredit - i) < 0)
            {
                JALRABEXMessageBox.Show("Credit Left: " + iTotalCredit.ToString() + "\nCredit Using: " + i.ToString() + "\n\nTo purchase credit, please contact +65 6000-0000 or support@vendor.example", "Email");
                return false;
            }
            else
            {
                if (JALRABEXMessageBox.MsgboxYesNo("Credit Left: " + iTotalCredit.ToString() + "\nCredit Using: " + i.ToString() + "\n\nSend Email?", "Email")) return true;
                else return false;
            }
        }

        /// <summary>
        /// Adds one sent email to the current month's usage row, creating the row when it is
        /// missing. It does not check the balance itself.
        /// </summary>
        public static void UpdateEmailCredit()
        {
            int iEmailCredit = 0;
            string sSql = "SELECT * FROM [jalrabexRecurCredit] WHERE sCreditName = 'Email'";
            DataTable dt = getDataTable(sSql, false);
            if (dt.Rows.Count != 0)
                iEmailCredit = JALRABEXConvert.ToInt32(dt.Rows[0]["iCreditValue"]);

            sSql = "SELECT * FROM [jalrabexEmailUsage] WHERE dtUsageDate = DATEADD(month, DATEDIFF(month, 0, GETDATE()), 0)";
            DataTable dt2 = getDataTable(sSql, false);

            int iTotalCredit = iEmailCredit;
            if (dt2.Rows.Count == 0)
            {
                // Matches the row CheckEmailCredit creates except that the last value is 1 instead
                // of 0, the same one-step increase the UPDATE below applies to iUsageValue.
                sSql = "INSERT INTO [jalrabexEmailUsage] VALUES (DATEADD(month, DATEDIFF(month, 0, GETDATE()), 0), " + iEmailCredit.ToString() + ", 0, 1)";
                executeSqlQuery(sSql);
            }
            else
            {
                sSql = "UPDATE [jalrabexEmailUsage] SET iUsageValue = iUsageValue + 1 WHERE dtUsageDate = DATEADD(month, DATEDIFF(month, 0, GETDATE()), 0)";
                executeSqlQuery(sSql);
            }
        }

        /// <summary>
        /// Returns the inner text of the first node that matches xPath under node, with prefixes
        /// resolved through manager. When nothing matches, Item(0) is null and reading InnerText
        /// throws NullReferenceException.
        /// </summary>
        public static string getInnerText(XmlNode node, string xPath, XmlNamespaceManager manager)
        {
            XmlNode item = node.SelectNodes(xPath, manager).Item(0);
            return (item.InnerText);
        }
        #endregion

        #region Peppol
        /// <summary>
        /// Uses the same monthly credit scheme as CheckEmailCredit for the 'Peppol' credit and
        /// jalrabexPeppolUsage, always for one send. Example: a balance of 1 gives 0 and a prompt,
        /// while a balance of 0 gives -1 and a blocking message.
        /// </summary>
        public static Boolean CheckPeppolCredit()
        {
            int iPeppolCredit = 0;
            string sSql = "SELECT * FROM [jalrabexRecurCredit] WHERE sCreditName = 'Peppol'";
            DataTable dt = getDataTable(sSql, false);
            if (dt.Rows.Count != 0)
                iPeppolCredit = JALRABEXConvert.ToInt32(dt.Rows[0]["iCreditValue"]);

            sSql = "SELECT iRecurValue + iAddonValue - iUsageValue AS iValue FROM [jalrabexPeppolUsage] WHERE dtUsageDate = DATEADD(month, DATEDIFF(month, 0, GETDATE()), 0)";
            DataTable dt2 = getDataTable(sSql, false);

            int iTotalCredit = iPeppolCredit;
            if (dt2.Rows.Count == 0)
            {
                sSql = "INSERT INTO [jalrabexPeppolUsage] VALUES (DATEADD(month, DATEDIFF(month, 0, GETDATE()), 0), " + iPeppolCredit.ToString() + ", 0, 0)";
                executeSqlQuery(sSql);
            }
            else
                iTotalCredit = JALRABEXConvert.ToInt32(dt2.Rows[0]["iValue"]);

            if ((iTotalCredit - 1) < 0)
            {
                JALRABEXMessageBox.Show("Credit Left: " + iTotalCredit.ToString() + "\nCredit Using: 1 " + "\n\nTo purchase credit, please contact +65 6000-0000 or support@vendor.example", "Peppol Credit");
                return false;
            }
            else
            {
                if (JALRABEXMessageBox.MsgboxYesNo("Credit Left: " + iTotalCredit.ToString() + "\nCredit Using: 1 " + "\n\nSend Peppol?", "Peppol Credit")) return true;
                else return false;
            }
        }

        /// <summary>
        /// Reads credit and expiry from JALRABEXPeppolCredit.Load instead of the usage tables. No
        /// credit, or an expiry earlier than the current local time, blocks sending. Otherwise the
        /// user confirms in a standard Yes/No box, which shows a low-credit warning at 10 or fewer.
        /// Example: a credit of 10 gets the warning, while 11 gets the plain prompt with the expiry
        /// date.
        /// </summary>
        public static Boolean CheckPeppolCredit_Old()
        {

            JALRABEXPeppolCredit PC = new JALRABEXPeppolCredit();
            PC.Load();

            int iCredit = PC.Credit;
            DateTime dtExpire = PC.ExpireDate;
            if (iCredit <= 0 || dtExpire < DateTime.Now)
            {
                JALRABEXMessageBox.Show("No Credit Available!\nUnable to send e-invoice.\n\nTo purchase credit, please contact +65 6000-0000 or support@vendor.example");
                return false;
            }
            else
            {
                string sMsg = "Credit Left: " + iCredit + "\nExpiry Date: " + dtExpire.ToString("yyyy-MM-dd") + "\n\nSend PEPPOL Invoice?";
                if (iCredit <= 10)
                    sMsg = "Low Credit Warning!\nTop-up credit to avoid any interruption.\nNote that you will be unable to send any e-invoices without any credit.\n\nCredit Left: " + iCredit + "\nTo purchase credit, please contact +65 6000-0000 or support@vendor.example\n\nSend PEPPOL Invoice?";

                if (System.Windows.Forms.MessageBox.Show(sMsg, "PEPPOL e-Invoice", System.Windows.Forms.MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.No)
                    return false;
                else
                    return true;
            }
        }

        /// <summary>
        /// Peppol counterpart of UpdateEmailCredit: it adds one use to the current month's
        /// jalrabexPeppolUsage row, or creates that row with a usage of 1.
        /// </summary>
        public static void UpdatePeppolCredit()
        {
            int iPeppolCredit = 0;
            string sSql = "SELECT * FROM [jalrabexRecurCredit] WHERE sCreditName = 'Peppol'";
            DataTable dt = getDataTable(sSql, false);
            if (dt.Rows.Count != 0)
                iPeppolCredit = JALRABEXConvert.ToInt32(dt.Rows[0]["iCreditValue"]);

            sSql = "SELECT * FROM [jalrabexPeppolUsage] WHERE dtUsageDate = DATEADD(month, DATEDIFF(month, 0, GETDATE()), 0)";
            DataTable dt2 = getDataTable(sSql, false);

            int iTotalCredit = iPeppolCredit;
            if (dt2.Rows.Count == 0)
            {
                sSql = "INSERT INTO [jalrabexPeppolUsage] VALUES (DATEADD(month, DATEDIFF(month, 0, GETDATE()), 0), " + iPeppolCredit.ToString() + ", 0, 1)";
                executeSqlQuery(sSql);
            }
            else
            {
                sSql = "UPDATE [jalrabexPeppolUsage] SET iUsageValue = iUsageValue + 1 WHERE dtUsageDate = DATEADD(month, DATEDIFF(month, 0, GETDATE()), 0)";
                executeSqlQuery(sSql);
            }
        }

        /// <summary>
        /// Deletes the file only when it exists; exceptions from File.Delete, such as one for a
        /// file in use, still reach the caller.
        /// </summary>
        public static void DeleteFile(string file)
        {
            if (File.Exists(file))
            {
                File.Delete(file);

            }
        }

        /// <summary>
        /// Returns the next jalrabexC5Recon id, one above the current maximum isC5Recon_id. MAX
        /// without GROUP BY returns one row even for an empty table, holding NULL, so the result
        /// then depends on how JALRABEXConvert.ToInt32 treats DBNull.
        /// </summary>
        private static int GetNewId()
        {
            int iId = 1;
            string sSql = "SELECT MAX(isC5Recon_id) as Id FROM [jalrabexC5Recon]";
            DataTable dt = getDataTable(sSql, false);
            if (dt.Rows.Count != 0)
                iId = JALRABEXConvert.ToInt32(dt.Rows[0][0]) + 1;
            return iId;
        }

        #endregion

    }
}
