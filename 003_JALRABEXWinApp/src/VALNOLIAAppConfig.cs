/*
 * Holds the connection settings read from an XML config file in static fields. XMLConfigFile must
 * be set first, and Init reads that file. SaveAppConfig writes a new file and calls Init again, so
 * the fields match what was saved. A number marked with braces in the stored connect string gives
 * a second, search form of the string.
 */
namespace JALRABEX.WinApp
{
    using System;

    using System.Xml;
    using System.Data.SqlClient;

    public class VALNOLIAAppConfig
    {
        private static string m_XMLConfigFile;
        public static string XMLConfigFile
        {
            get { return VALNOLIAAppConfig.m_XMLConfigFile; }
            set { VALNOLIAAppConfig.m_XMLConfigFile = value; }
        }

        private static bool m_ConfigFound;
        public static bool ConfigFound
        {
            get { return VALNOLIAAppConfig.m_ConfigFound; }
        }

        private static string m_ConnectString;
        public static string ConnectString
        {
            get { return VALNOLIAAppConfig.m_ConnectString; }
            set { VALNOLIAAppConfig.m_ConnectString = value; }
        }

        private static string m_AutoSearchConnectString;
        public static string AutoSearchConnectString
        {
            get { return VALNOLIAAppConfig.m_AutoSearchConnectString; }
        }

        private static int m_AutoSearchInitIP;
        public static int AutoSearchInitIP
        {
            get { return VALNOLIAAppConfig.m_AutoSearchInitIP; }
        }

        /// <summary>
        /// Only the first AppConfig element is searched, and the first child keyed ConnectString
        /// wins. Any exception, such as a missing file, a child with no key attribute or a
        /// non-numeric value in the braces, falls through to the defaults below, even after
        /// ConfigFound was set.
        /// </summary>
        public static void Init()
        {
            try
            {
                XmlDocument XmlDoc = new XmlDocument();
                // Keeps the loader from resolving external resources named in the file.
                XmlDoc.XmlResolver = null;
                XmlDoc.Load(m_XMLConfigFile);
                XmlNodeList AppConfigs = XmlDoc.GetElementsByTagName("AppConfig");

                if (AppConfigs.Count > 0)
                {
                    foreach (XmlNode Node in AppConfigs[0].ChildNodes)
                    {
                        if (Node.Attributes["key"].Value == "ConnectString")
                        {
                            m_ConfigFound = true;                            
                           
                            m_ConnectString = Node.Attributes["value"].Value;
                            int iPos1 = m_ConnectString.IndexOf("{");
                            int iPos2 = m_ConnectString.IndexOf("}");

                            // A brace at index 0 takes the else branch. Example: "a{12}b" gives
                            // the search string "a{0}b", AutoSearchInitIP 12 and ConnectString
                            // "a12b".
                            if (iPos1 > 0 && iPos2 > iPos1)
                            {
                                m_AutoSearchConnectString = m_ConnectString.Substring(0, iPos1 + 1) + "0" + m_ConnectString.Substring(iPos2);
                                m_AutoSearchInitIP = Convert.ToInt32(m_ConnectString.Substring(iPos1 + 1, iPos2 - iPos1 - 1));
                            }
                            else
                            {
                                m_AutoSearchConnectString = "";
                                m_AutoSearchInitIP = -1;
                            }

                            m_ConnectString = m_ConnectString.Replace("{", "").Replace("}", "");

                            return;
                        }
                    }
                }

            }
            catch { }

            // Reached only when no ConnectString entry was found or reading failed.
            m_ConfigFound = false;
            m_ConnectString = "";
            m_AutoSearchConnectString = "";
            m_AutoSearchInitIP = -1;
        }

        public static void SaveAppConfig(string sConnectString)
        {
            string sXML = "<?xml version=\"1.0\" encoding=\"utf-8\"?>";
            sXML += "<AppConfig>";
            sXML += "<add key=\"ConnectString\" value=\"[InsertConnectionStringHere]\" />";
            sXML += "</AppConfig>";

            // Escaping keeps quotes, ampersands and angle brackets in the connect string from
            // breaking the value attribute.
            sXML = sXML.Replace("[InsertConnectionStringHere]", System.Security.SecurityElement.Escape(sConnectString));

            System.Xml.XmlDocument XmlDoc = new System.Xml.XmlDocument();
            XmlDoc.LoadXml(sXML);
            XmlDoc.Save(m_XMLConfigFile);

            VALNOLIAAppConfig.Init();
        }
    }
}
