/*
 * Talks to the licensing web service over HTTP GET and keeps the outcome in the public database's
 * encrypted license records. Each query is a URL with a job code and parameters. getServerResponse
 * fetches it and returns the text of every span element, so callers read status and values by
 * index. CheckLicense and getLicenceStatus act on the first span. updateLicenceInfo writes a fresh
 * Online element with a timestamp and a Yes/No result to the LicenseInfo record, and
 * isCheckingRequired reads it back to decide whether another online check is due.
 * createLicenseData and convertTag2Text build and summarise license XML so that a change of terms
 * sent by the server can be shown and saved.
 */
using System;
using System.Xml;
using System.Net;
using System.IO;
using System.Text;
using System.Collections.Generic;

namespace JALRABEX.Utility
{
    /// <summary>
    /// All members are static, so isLicenseValid, once CheckLicense sets it, is shared by the whole
    /// process.
    /// </summary>
    public class JALRABEXLicenseServer
    {
        // Check License at Web Service
        public static bool isLicenseValid = false;
        public static string sErrorMessage = "";
        public static string sServerResponse = "";

        // Check if need to check license
        public static bool isCheckingRequired()
        {
            try
            {
                // A positive comparison of the running program version against the version
                // recorded in the database forces a check before the stored record is even read.
                if (JALRABEXVersion.CompareProductVersion(JALRABEXVersion.getProductVersion(), JALRABEXVersion.getProductVersionFromDataBase()) > 0) return true;

                XmlDocument xml1 = new XmlDocument();
                BusinessLayer.LicenseInfo license = new BusinessLayer.LicenseInfo(CurrentAccess.cnPublic);
                license.Open(false);
                license.Read();
                // The stored data must decrypt to well-formed XML; otherwise LoadXml throws and
                // the catch below answers true.
                string sXML1 = JALRABEXEncrypt.Decrypt(license.sLicenseData);
                xml1.LoadXml(sXML1);

                var onlineList = xml1.GetElementsByTagName("Online");
                foreach (XmlNode node in onlineList)
                {
                    // Only the first Online element counts, because of the break below. The first
                    // ten characters of its Date are compared with today's yyyy-MM-dd, so a result
                    // saved on any earlier day needs a new check, and a Date shorter than ten
                    // characters throws.
                    if (node.Attributes["Date"].Value.Trim().Substring(0, 10) != DateTime.Now.ToString("yyyy-MM-dd")) return true;
                    // Any stored result other than YES, after trimming and upper-casing, also
                    // forces a check, so an invalid license is rechecked on every call.
                    if (node.Attributes["LicenseValid"].Value.Trim().ToUpper() != "YES") return true;
                    break;
                }
            }
            catch
            {
                // A missing record, a decrypt or parse failure, or a missing Date or LicenseValid
                // attribute all end here and count as needing a check.
                return true;
            }

            // Reached when the first Online element is from today and valid, and also when the
            // stored XML has no Online element at all.
            return false;
        }

        // Check license & notify if invalid
        public static void CheckLicense(string sErrorMessage)
        {
            try
            {
                string sInfo = JALRABEXLicenseClient.LicenseData.getLicenceInfo(true);
                // Sends a CHK job with the cleaned license info, this PC's ID and the caller's
                // error text as query parameters.
                List<string> sResults = getServerResponse(CurrentAccess.sWebServiceACOnlineUrl + "?pdt=AC10&job=CHK&info=" + JALRABEXUtility.RemoveUnwantedChar(sInfo) + "&pc=" + JALRABEXLicenseClient.PCInfo.ComputerID() + "&err=" + sErrorMessage);

                string sLicenseStatus = "";
                // A null list means the request or its parsing failed, so the status stays empty
                // and the cached result below decides. An empty list makes sResults[0] throw; the
                // outer catch swallows that without showing any message.
                if (sResults == null)
                    sLicenseStatus = "";
                else
                    sLicenseStatus = sResults[0].Replace("===", "").Replace("NORSAVEX-AC10-", "");

                // With no answer from the server, the last result saved by updateLicenceInfo
                // decides, so a machine that cannot reach the server keeps its previous status. A
                // missing or unreadable record, or one with no Online element, leaves
                // isLicenseValid as it was.
                if (sLicenseStatus == "")
                {
                    try
                    {
                        XmlDocument xml1 = new XmlDocument();
                        BusinessLayer.LicenseInfo license = new BusinessLayer.LicenseInfo(CurrentAccess.cnPublic);
                        license.Open(false);
                        license.Read();
                        string sXML1 = JALRABEXEncrypt.Decrypt(license.sLicenseData);
                        xml1.LoadXml(sXML1);

                        var onlineList = xml1.GetElementsByTagName("Online");
                        foreach (XmlNode node in onlineList)
                        {
                            if (node.Attributes["LicenseValid"].Value.Trim().ToUpper() == "YES")
                                isLicenseValid = true;
                            else
                                isLicenseValid = false;
                            break;
                        }
                    }
                    catch
                    {
                    }
                }
                else if (sLicenseStatus == "OK" || sLicenseStatus == "MAINTENANCE" || sLicenseStatus=="EXPIRE")
                {
                    // OK, MAINTENANCE and EXPIRE all count as valid. The result is saved with the
                    // current timestamp so that isCheckingRequired skips further checks for the
                    // rest of the day. If saving throws, the outer catch skips both the flag
                    // update and the message.
                    updateLicenceInfo(true);
                    isLicenseValid = true;
                }
                else
                {
                    // Any other non-empty status is saved as No, which keeps isCheckingRequired
                    // returning true on later calls.
                    updateLicenceInfo(false);
                    isLicenseValid = false;
                }

                // This method only shows the message; it closes nothing itself.
                if (isLicenseValid == false) JALRABEXMessageBox.Show("System Licence Invalid!!!\r\nSystem will be closed!!!", "Invalid Licence");
            }
            catch
            {
            }
        }

        // Get license status from Web for Launch Panel only
        public static string getLicenceStatus(bool isSpecific)
        {
            try
            {
                string sInfo = JALRABEXLicenseClient.LicenseData.getLicenceInfo(true);
                return getLicenceStatus(sInfo);
            }
            catch
            {
                // An empty string is also what the string overload returns when the server does
                // not answer.
                return "";
            }
        }

        public static string getLicenceStatus(string sInfo)
        {
            string sLicenseStatus = "";
            try
            {
                // Same CHK request as CheckLicense but without the err parameter.
                List<string> sResults = getServerResponse(CurrentAccess.sWebServiceACOnlineUrl + "?pdt=AC10&job=CHK&info=" + JALRABEXUtility.RemoveUnwantedChar(sInfo) + "&pc=" + JALRABEXLicenseClient.PCInfo.ComputerID());

                if (sResults != null)
                {
                    // The status is the first span with every === and the product prefix removed,
                    // so a first span made of that prefix and OK wrapped in === yields just OK.
                    sLicenseStatus = sResults[0].Replace("===", "").Replace("NORSAVEX-AC10-", "");

                    // Only OK leads to comparing the server's license terms with the stored ones.
                    // This uses the License record, not the LicenseInfo record that holds the
                    // online check result. Other statuses are returned without touching the
                    // database.
                    if (sLicenseStatus == "OK")
                    {
                        // read current license
                        BusinessLayer.License license = new BusinessLayer.License(CurrentAccess.cnPublic);
                        license.Open(false);
                        license.Read();
                        string sLicense = JALRABEXEncrypt.Decrypt(license.sLicenseData);
                        XmlDocument xml1 = new XmlDocument();
                        xml1.LoadXml(sLicense);

                        string sNewLicense = checkLicenseUpdate(sLicense, sResults);
                        if (sNewLicense != "")
                        {
                            // The new XML is encrypted again before saving, matching the form that
                            // is decrypted when the record is read.
                            license.sLicenseData = JALRABEXEncrypt.Encrypt(sNewLicense);
                            license.dtLastUpdate_dt = JALRABEXDate.NowFormatted();
                            license.sLastUpdate_id = "jalrabexDeveloper";
                            license.UpdateByPK(license.iLicense_id);
                        }
                    }
                }
            }
            catch
            {
            }
            // The parsed status is returned even when the update step threw, because it is
            // assigned before that step. It is empty only when there was no answer or the first
            // span could not be read.
            return sLicenseStatus;
        }

        /// <summary>
        /// Rebuilds license XML from the stored Name and Key plus spans 1 to 4 from the server:
        /// company count, PC count, login type and version type. It then compares plain-text
        /// summaries rather than raw XML, so only fields that convertTag2Text prints count as a
        /// change; a difference only in FormCS, which the summary omits, returns an empty string.
        /// When the summaries differ, the user sees both and the new XML is returned.
        /// </summary>
        private static string checkLicenseUpdate(string sLicense, List<string> sResults)
        {
            // convert to xml
            XmlDocument xml1 = new XmlDocument();
            xml1.LoadXml(sLicense);

            // convert to text
            string sText1 = convertTag2Text(xml1);

            // create new license
            string sName = xml1.GetElementsByTagName("Name")[0].InnerText;
            string sKey = xml1.GetElementsByTagName("Key")[0].InnerText;
            // Name and Key always come from the stored license, so the server's answer cannot
            // change them. sResults needs at least five entries, and a stored license without Name
            // or Key throws.
            string sNewLicense = createLicenseData(sName, sKey, sResults[1], sResults[2], sResults[3], sResults[4]);

            // convert to xml
            XmlDocument xml2 = new XmlDocument();
            xml2.LoadXml(sNewLicense); 

            // convert to text
            string sText2 = convertTag2Text(xml2);

            if (sText1 != sText2)
            {
                JALRABEXMessageBox.Show("The licence of the system has been changed from" + Environment.NewLine + Environment.NewLine + sText1 + Environment.NewLine + Environment.NewLine + "to" + Environment.NewLine + Environment.NewLine + sText2, "Update Licence");
                return sNewLicense;
            }

            return "";
        }

        /// <summary>
        /// Builds license XML as a string. Only the licensee name goes through convertStringtoXML;
        /// the key and counts are inserted as given.
        /// </summary>
        public static string createLicenseData(string LicensedTo, string ProductKey, string CompanyCount, string PCCount, string LoginType, string VersionType)
        {
            string sNode = @"<?xml version=""1.0"" encoding=""utf-8""?>";
            sNode += "<License><Company>";
            sNode += "<Name>" + JALRABEXUtility.convertStringtoXML(LicensedTo) + "</Name>";
            sNode += "<Key>" + ProductKey + "</Key>";
            sNode += "<CompanyLicense>" + CompanyCount + "</CompanyLicense>";
            sNode += "<PCLicense>" + PCCount + "</PCLicense>";

            // The defaults are login type P and country SG. LoginType may be type|country: C|MY
            // adds both Country MY and ConcurrentLogin Yes, while a plain C keeps SG.
            string sLicenseType = "P";
            string sLicenseCountry = "SG";
            if (LoginType.Contains("|"))
            {
                // Only the first two pipe-separated parts are used. An input such as C| gives an
                // empty country, which adds no Country tag.
                string[] sSplit = LoginType.Split(new char[] { '|' });

                sLicenseType = sSplit[0];
                sLicenseCountry = sSplit[1];
            }
            else
                sLicenseType = LoginType;

            // Only MY is written. SG and any other country leave the tag out, and convertTag2Text
            // reads a missing tag back as SG.
            if (sLicenseCountry == "MY") sNode += "<Country>MY</Country>";

            // Any type other than C adds nothing, so P and unknown types produce the same XML.
            if (sLicenseType == "C") sNode += "<ConcurrentLogin>Yes</ConcurrentLogin>";

            // standard
            if (VersionType.Contains("[Recur]"))
            {
                // Each bracketed flag that is found adds its tag and is removed, so what remains
                // is the bare edition name. For example, ENHANCED[GST][Recur] becomes ENHANCED and
                // gets RecurModule, GST and EnhancedVersion, with tags always written in this
                // fixed order whatever the input order.
                sNode += "<RecurModule>Yes</RecurModule>";
                VersionType = VersionType.Replace("[Recur]", "");
            }

            if (VersionType.Contains("[Batch]"))
            {
                sNode += "<BatchPrint>Yes</BatchPrint>";
                VersionType = VersionType.Replace("[Batch]", "");
            }

            if (VersionType.Contains("[Archive]"))
            {
                sNode += "<Archive>Yes</Archive>";
                VersionType = VersionType.Replace("[Archive]", "");
            }

            if (VersionType.Contains("[Import]"))
            {
                sNode += "<Import>Yes</Import>";
                VersionType = VersionType.Replace("[Import]", "");
            }

            if (VersionType.Contains("[Price]"))
            {
                sNode += "<Price>Yes</Price>";
                VersionType = VersionType.Replace("[Price]", "");
            }

            // add-ins
            if (VersionType.Contains("[CRM]"))
            {
                sNode += "<CRM>Yes</CRM>";
                VersionType = VersionType.Replace("[CRM]", "");
            }

            if (VersionType.Contains("[GST]"))
            {
                sNode += "<GST>Yes</GST>";
                VersionType = VersionType.Replace("[GST]", "");
            }

            if (VersionType.Contains("[Molino]"))
            {
                sNode += "<Molino>Yes</Molino>";
                VersionType = VersionType.Replace("[Molino]", "");
            }

            if (VersionType.Contains("[FormCS]"))
            {
                sNode += "<FormCS>Yes</FormCS>";
                VersionType = VersionType.Replace("[FormCS]", "");
            }

            if (VersionType.Contains("[UOM]"))
            {
                sNode += "<MultiUOM>Yes</MultiUOM>";
                VersionType = VersionType.Replace("[UOM]", "");
            }

            // The leftover must match exactly and case-sensitively. An unrecognised bracketed flag
            // left in the text, or any other leftover, adds no version tag.
            if (VersionType == "ENHANCED")
                sNode += "<EnhancedVersion>Yes</EnhancedVersion>";
            else if (VersionType == "CORPORATE")
                sNode += "<CorporateVersion>Yes</CorporateVersion>";

            sNode += "</Company></License>";

            return sNode;
        }

        /// <summary>
        /// Produces the text summary shown in the change dialog and used by checkLicenseUpdate to
        /// detect a change. CompanyLicense and PCLicense must be present or the exception reaches
        /// the caller. Every other tag is optional, and a yes/no tag counts only when its text is
        /// exactly Yes.
        /// </summary>
        private static string convertTag2Text(XmlDocument xml)
        {
            // number of license
            string sText = "No. of Company Licence: " + xml.GetElementsByTagName("CompanyLicense")[0].InnerText;
            sText += Environment.NewLine + "No. of PC Licence: " + xml.GetElementsByTagName("PCLicense")[0].InnerText;

            // country
            try
            {
                // A missing Country tag makes this line throw, and the catch prints the default
                // SG, matching createLicenseData, which writes no tag for SG.
                sText += Environment.NewLine + "Country: " + xml.GetElementsByTagName("Country")[0].InnerText;
            }
            catch
            {
                sText += Environment.NewLine + "Country: SG";
            }

            // concurrent login
            try
            {
                // A missing tag, or any value but Yes, adds no line.
                string sConcurrentLogin = xml.GetElementsByTagName("ConcurrentLogin")[0].InnerText;
                if (sConcurrentLogin == "Yes")
                    sText += Environment.NewLine + "Concurrent Login: Yes";
            }
            catch
            {
            }


            // version type
            try
            {
                // A version line is added for each version tag set to Yes, in fixed order; no
                // Version line appears when none of them is Yes.
                string sVersionType01 = xml.GetElementsByTagName("EnhancedVersion")[0].InnerText;
                if (sVersionType01 == "Yes")
                    sText += Environment.NewLine + "Version: ENHANCED";
            }
            catch
            {
            }

            try
            {
                string sVersionType02 = xml.GetElementsByTagName("CorporateVersion")[0].InnerText;
                if (sVersionType02 == "Yes")
                    sText += Environment.NewLine + "Version: CORPORATE";
            }
            catch
            {
            }

            try
            {
                string sVersionType03 = xml.GetElementsByTagName("SuiteVersion")[0].InnerText;
                if (sVersionType03 == "Yes")
                    sText += Environment.NewLine + "Version: SUITE";
            }
            catch
            {
            }


            // add-ins
            string sAddIn = "";
            // Add-ins are collected in a fixed order, each followed by a space, so RecurModule and
            // GST set to Yes give "[Recur] [GST] ".
            try
            {
                string sAddInRecur = xml.GetElementsByTagName("RecurModule")[0].InnerText;
                if (sAddInRecur == "Yes") sAddIn += "[Recur] ";
            }
            catch
            {
            }

            try
            {
                string sAddInBatch = xml.GetElementsByTagName("BatchPrint")[0].InnerText;
                if (sAddInBatch == "Yes") sAddIn += "[Batch] ";
            }
            catch
            {
            }

            try
            {
                string sAddInArchive = xml.GetElementsByTagName("Archive")[0].InnerText;
                if (sAddInArchive == "Yes") sAddIn += "[Archive] ";
            }
            catch
            {
            }

            try
            {
                string sAddInImport = xml.GetElementsByTagName("Import")[0].InnerText;
                if (sAddInImport == "Yes") sAddIn += "[Import] ";
            }
            catch
            {
            }

            try
            {
                string sAddInPrice = xml.GetElementsByTagName("Price")[0].InnerText;
                if (sAddInPrice == "Yes") sAddIn += "[Price] ";
            }
            catch
            {
            }

            try
            {
                string sAddInBiztalk = xml.GetElementsByTagName("CRM")[0].InnerText;
                if (sAddInBiztalk == "Yes") sAddIn += "[CRM] ";
            }
            catch
            {
            }

            try
            {
                string sAddInGST = xml.GetElementsByTagName("GST")[0].InnerText;
                if (sAddInGST == "Yes") sAddIn += "[GST] ";
            }
            catch
            {
            }

            try
            {
                string sAddInMolino = xml.GetElementsByTagName("Molino")[0].InnerText;
                if (sAddInMolino == "Yes") sAddIn += "[Molino] ";
            }
            catch
            {
            }

            try
            {
                string sAddInMultiUOM = xml.GetElementsByTagName("MultiUOM")[0].InnerText;
                if (sAddInMultiUOM == "Yes") sAddIn += "[UOM] ";
            }
            catch
            {
            }

            // A dash stands in for an empty list, so the Add-ins line is always present.
            if (sAddIn == "")
                sText += Environment.NewLine + "Add-ins: -";
            else
                sText += Environment.NewLine + "Add-ins: " + sAddIn;

            return sText;
        }

        public static string getMaintenanceDate()
        {
            // Unlike the request below, this call sits outside the try, so its exceptions reach
            // the caller.
            string sInfo = JALRABEXLicenseClient.LicenseData.getLicenceInfo(true);
            if (sInfo == "")
                return "";
            else
            {
                string sDate = "";
                try
                {
                    // MTN job. The date is the second span; a reply with fewer than two spans
                    // throws into the catch and leaves the result empty.
                    List<string> sResults = getServerResponse(CurrentAccess.sWebServiceACOnlineUrl + "?pdt=AC10&job=MTN&info=" + JALRABEXUtility.RemoveUnwantedChar(sInfo) + "&pc=" + JALRABEXLicenseClient.PCInfo.ComputerID());
                    if (sResults != null)
                        sDate = sResults[1];
                }
                catch
                {
                }
                return sDate;
            }
        }

        // update licence status in company database
        private static void updateLicenceInfo(bool isValid)
        {
            // After Read, an id below 1 is taken to mean there is no stored record yet, which
            // decides between insert and update below.
            BusinessLayer.LicenseInfo license = new BusinessLayer.LicenseInfo(CurrentAccess.cnPublic);
            license.Open(false);
            license.Read();

            XmlDocument xml = new XmlDocument();
            // The document is built from scratch, so any earlier content of the record is replaced
            // and exactly one Online element is left for isCheckingRequired to read.
            xml.LoadXml(@"<?xml version=""1.0"" encoding=""utf-8""?><License></License>");

            XmlElement xmlNode = xml.CreateElement("Online", "");
            // The timestamp includes the time of day, but isCheckingRequired compares only its
            // first ten characters, the date part.
            xmlNode.SetAttribute("Date", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));

            if (isValid)
                xmlNode.SetAttribute("LicenseValid", "Yes");
            else
                xmlNode.SetAttribute("LicenseValid", "No");
            // License is still empty, so LastChild is null, and InsertAfter with a null reference
            // inserts the node as the first child.
            xml.GetElementsByTagName("License")[0].InsertAfter(xmlNode, xml.GetElementsByTagName("License")[0].LastChild);

            // save to current license
            StringWriter sw = new StringWriter();
            // Indented output is written to a string, and the trimmed text is encrypted so that
            // CheckLicense and isCheckingRequired can decrypt and parse it back.
            XmlTextWriter xw = new XmlTextWriter(sw);
            xw.Formatting = System.Xml.Formatting.Indented;
            xml.WriteTo(xw);

            license.sLicenseData = JALRABEXEncrypt.Encrypt(sw.ToString().Trim());
            license.dtLastUpdate_dt = JALRABEXDate.NowFormatted();
            license.sLastUpdate_id = CurrentAccess.sUserId;
            // Only a new record gets the insert audit fields.
            if (license.iLicenseInfo_id < 1)
            {
                license.dtInsert_dt = JALRABEXDate.NowFormatted();
                license.sInsert_id = CurrentAccess.sUserId;
                license.Insert();
            }
            else
                license.UpdateByPK(license.iLicenseInfo_id);
        }

        /******************** Web Service ***********************/

        // to get license
        public static List<string> getLicense(string sLicensedTo, string sProductKey)
        {
            List<string> sResult = new List<string>();
            try
            {
                // The REG job info joins program version, database version, licensee and key with
                // |, including a trailing |.
                string sInfo = JALRABEXVersion.getProductVersion() + "|" + JALRABEXVersion.getDataBaseVersion() + "|" + sLicensedTo + "|" + sProductKey + "|";
                sResult = getServerResponse(CurrentAccess.sWebServiceACOnlineUrl + "?pdt=AC10&job=REG&info=" + JALRABEXUtility.RemoveUnwantedChar(sInfo) + "&pc=" + JALRABEXLicenseClient.PCInfo.ComputerID());
            }
            catch
            {
                // Callers can get three results: the span list, an empty list when building the
                // request throws, or null passed through when getServerResponse fails.
                sResult = new List<string>();
            }

            return sResult;
        }

        // proxy setting
        public static WebProxy getProxyInfo()
        {
            // proxy setting
            string sConfigFileName = CurrentAccess.sConfigFile;

            try
            {
                XmlDocument xml = new XmlDocument();
                xml.Load(sConfigFileName);

                string sProxyAddress = "";
                string sUsername = "";
                string sPassword = "";

                // Only the first Proxy element is read. Among its children, a later element with
                // the same name overwrites an earlier one.
                XmlNodeList xmlProxy = xml.GetElementsByTagName("Proxy");
                if (xmlProxy.Count == 0) return null;
                foreach (XmlNode node in xmlProxy[0].ChildNodes)
                {
                    if (node.Name == "ProxyAddress") sProxyAddress = node.InnerText;
                    if (node.Name == "Username") sUsername = node.InnerText;
                    if (node.Name == "Password") sPassword = node.InnerText;
                }
                // A null result is assigned to request.Proxy by getServerResponse, which makes the
                // request connect directly.
                if (sProxyAddress == "") return null;

                WebProxy proxyObject = new WebProxy(sProxyAddress);
                // Credentials are attached when either the username or the password is non-empty.
                if (sUsername == "" && sPassword == "") return proxyObject;

                proxyObject.Credentials = new NetworkCredential(sUsername, sPassword);

                return proxyObject;
            }
            catch
            {
            }

            // A missing or malformed config file also ends here with null.
            return null;
        }

        // get the xml answer from web service
        public static List<string> getServerResponse(string sQuestion)
        {
            List<string> allspan = new List<string>();
            try
            {
                HttpWebRequest request; HttpWebResponse objResponse; Stream dataStream;
                try
                {
                    // The first attempt changes every http: in the URL, including any inside query
                    // values, to https:. If it throws, the catch retries the URL exactly as given.
                    string sSecureQuestion = sQuestion.Replace("http:", "https:");

                    request = (HttpWebRequest)WebRequest.Create(sSecureQuestion);

                    request.Proxy = getProxyInfo();

                    // NoCacheNoStore makes each call reach the server instead of reusing a cached
                    // reply.
                    request.CachePolicy = new System.Net.Cache.HttpRequestCachePolicy(System.Net.Cache.HttpRequestCacheLevel.NoCacheNoStore);

                    objResponse = (HttpWebResponse)request.GetResponse();

                    dataStream = objResponse.GetResponseStream();
                }
                catch
                {
                    request = (HttpWebRequest)WebRequest.Create(sQuestion);

                    request.Proxy = getProxyInfo();

                    request.CachePolicy = new System.Net.Cache.HttpRequestCachePolicy(System.Net.Cache.HttpRequestCacheLevel.NoCacheNoStore);

                    objResponse = (HttpWebResponse)request.GetResponse();

                    dataStream = objResponse.GetResponseStream();
                }

                StringBuilder pageContent = new StringBuilder();
                // The body is read in 8192-byte chunks until Read returns 0. Each chunk is decoded
                // as ASCII, so any byte above 127 becomes ?.
                byte[] buf = new byte[8192];
                string tmpString = null;
                int count=0;
                do
                {
                    count = dataStream.Read(buf, 0, buf.Length);
                    if (count != 0)
                    {
                        tmpString = Encoding.ASCII.GetString(buf, 0, count);
                        pageContent.Append(tmpString);
                    }
                } while (count > 0);
                objResponse.Close();

                XmlDocument xml = new XmlDocument();
                xml.XmlResolver = null;
                // Wrapping the body in one root element lets a reply made of sibling spans parse
                // as a single document. For example, <span>A</span><span>5</span> yields ["A",
                // "5"]. A reply that is not well-formed throws, and null is returned.
                xml.LoadXml("<head>" + pageContent.ToString() + "</head>");

                // Spans are found at any depth in document order, so list indexes follow their
                // order in the reply.
                XmlNodeList spans = xml.GetElementsByTagName("span");
                foreach (XmlNode node in spans) allspan.Add(node.InnerText);
            }
            catch
            {
                // Null, not an empty list, signals failure, and callers either test for it or let
                // indexing throw into their own catch.
                allspan = null;
            }
            return allspan;
        }

        public static string getChequeAlignment()
        {
            string sResult;
            try
            {
                // Uses the general online URL rather than the license URL; a null or short reply
                // yields an empty string.
                string sQuestion = CurrentAccess.sWebServiceOnlineUrl + "?pdt=AC10&job=CHQ";
                sResult = getServerResponse(sQuestion)[1];
            }
            catch
            {
                sResult = "";
            }
            return sResult;
        }

        public static string updatePrinter(string printer, string type, string x, string y, string remark, string remark2)
        {
            string sResult;
            try
            {
                // PTR job. Values are appended as given, and the first span is the result.
                string sQuestion = CurrentAccess.sWebServiceOnlineUrl + "?pdt=AC10&job=PTR&ptr=" + printer + "&type=" + type + "&displacex=" + x + "&displacey=" + y + "&remark=" + remark + "&internal=" + remark2;
                sResult = getServerResponse(sQuestion)[0];
            }
            catch
            {
                sResult = "";
            }
            return sResult;
        }

        public static string updateCheque(string sCountry, string sCurrency, string sBank, string cheque, string ac, string bearer, string date, string payee, string text, string amount, string remark)
        {
            string sResult;
            try
            {
                // CQU job. Values are appended as given, and the first span is the result, or an
                // empty string on any failure.
                string sQuestion = CurrentAccess.sWebServiceOnlineUrl + "?pdt=AC10&job=CQU&country=" + sCountry + "&currency=" + sCurrency + "&bank=" + sBank + "&cheque=" + cheque + "&ac=" + ac + "&bearer=" + bearer + "&date=" + date + "&payee=" + payee + "&text=" + text + "&amount=" + amount + "&remark=" + remark;
                sResult = getServerResponse(sQuestion)[0];
            }
            catch
            {
                sResult = "";
            }
            return sResult;
        }

        public static string getDMLimit()
        {
            // There is no try here, so a null reply or one with fewer than two spans throws to the
            // caller.
            string sQuestion = CurrentAccess.sWebServiceOnlineUrl + "?pdt=AC10&job=DM1&key=" + JALRABEXLicenseClient.LicenseData.sProductKey;
            return getServerResponse(sQuestion)[1];
        }

        public static void updateDM(int i)
        {
            // Sends the quantity with the product key; a failed request or a reply with fewer than
            // two spans throws to the caller.
            string sQuestion = CurrentAccess.sWebServiceOnlineUrl + "?pdt=AC10&job=DM2&qty=" + i.ToString() + "&key=" + JALRABEXLicenseClient.LicenseData.sProductKey;
            string sResponse = getServerResponse(sQuestion)[1];
        }
    }
}
