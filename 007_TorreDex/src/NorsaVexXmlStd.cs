/*
 * Static helpers for small fixed-layout XML. One pulls the text of every span element out of a
 * string. Three writers each build a fresh document and replace the target file with a
 * declaration, a root and one or two children. One reader returns the ConnectString value from an
 * AppConfig file's key/value children.
 */
using System;
using System.Collections.Generic;
using System.Xml;
namespace TorreDex
{
    public class NorsaVexXmlStd
    {
        //因為所有App_Config的XML寫法，都是AppConfig > ? > key, value，
        //所以基本上可以共用同一隻套件
        public static string[] getResponseXml(string xmlstring)
        {
            List<string> list = new List<string>();
            try
            {
                // A parse failure is caught before any node is read, so malformed input returns an
                // empty array.
                XmlDocument xd = new XmlDocument();
                xd.XmlResolver = null;
                xd.LoadXml(xmlstring);
                XmlNodeList nodelist = xd.GetElementsByTagName("span");

                foreach (XmlNode node in nodelist)
                    list.Add(node.InnerText);
            }
            catch { }
            return list.ToArray();
        }

        public static void saveXML_AppConfig(string file, string info)
        {
            XmlDocument xd = new XmlDocument();
            XmlNode xmlnode = xd.CreateXmlDeclaration("1.0", "utf-8", null);
            xd.AppendChild(xmlnode);

            XmlElement root = xd.CreateElement("AppConfig");
            xd.AppendChild(root);

            XmlElement node1 = xd.CreateElement("ServerInfo");
            // The value is stored as an attribute, so characters such as quotes or ampersands are
            // escaped when saved.
            node1.SetAttribute("Info", info);
            root.AppendChild(node1);

            xd.Save(file);
        }

        public static void saveXML_LoginLog(string file)
        {
            XmlDocument xd = new XmlDocument();
            XmlNode xmlnode = xd.CreateXmlDeclaration("1.0", "utf-8", null);
            xd.AppendChild(xmlnode);

            XmlElement root = xd.CreateElement("LoginTimes");
            xd.AppendChild(root);

            XmlElement node1 = xd.CreateElement("LoginInfo");
            // DateTime.Now.ToString() follows the current culture, so the stored text format
            // depends on the machine's settings. Only this single entry is kept.
            node1.SetAttribute("Info", DateTime.Now.ToString());
            root.AppendChild(node1);
            xd.Save(file);
        }

        public static void saveXML_LastUpdate(string file)
        {
            XmlDocument xd = new XmlDocument();
            XmlNode xmlnode = xd.CreateXmlDeclaration("1.0", "utf-8", null);
            xd.AppendChild(xmlnode);

            XmlElement root = xd.CreateElement("LastCheck");
            xd.AppendChild(root);

            XmlElement date = xd.CreateElement("Date");
            // Written in the fixed yyyy-MM-dd pattern, and Frequency below is always the literal
            // "1".
            date.InnerText = DateTime.Now.ToString("yyyy-MM-dd");
            root.AppendChild(date);

            XmlElement freq = xd.CreateElement("Frequency");
            freq.InnerText = "1";
            root.AppendChild(freq);

            xd.Save(file);
        }

        public static string getAC10ConnectionString(string file)
        {

            // Unlike getResponseXml, a missing file or bad XML throws here.
            XmlDocument xmldoc = new XmlDocument();
            xmldoc.XmlResolver = null;
            xmldoc.Load(file);
            XmlNodeList nodelist = xmldoc.GetElementsByTagName("AppConfig");

            if (nodelist.Count > 0)
            {
                // Only the first AppConfig's direct children are scanned, in document order. Every
                // child before the match must carry a key attribute, or the lookup throws.
                foreach (XmlNode node in nodelist[0].ChildNodes)
                {
                    // The first match wins. Every brace is removed, so "{Data Source=x}" becomes
                    // "Data Source=x". With no AppConfig or no match the method returns "".
                    if (node.Attributes["key"].Value == "ConnectString")
                        return node.Attributes["value"].Value.Replace("{", "").Replace("}", "");
                }
            }
            return "";
        }
    }
}
