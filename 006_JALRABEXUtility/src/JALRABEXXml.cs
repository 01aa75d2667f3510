/*
 * Static XML helpers: tag search over a detached copy of a node, an attribute read that returns an
 * empty string in place of failing, and parsing a markup fragment into a node.
 */
using System.Xml;
using System.Xml.Schema;
using System.Xml.XPath;

namespace JALRABEX.Utility
{
    public class JALRABEXXml
    {
        #region XML
        public static XmlNodeList GetElementsByTagName(XmlNode node, string sTagName)
        {
            XmlDocument doc = new XmlDocument();
            // The returned nodes belong to a new document, so changing them does not touch the
            // original node.
            doc.LoadXml(node.OuterXml);
            return doc.GetElementsByTagName(sTagName);
        }
        public static string GetAttributes(XmlNode node, string sAttributesName)
        {
            string s;
            try
            {
                s = node.Attributes[sAttributesName].Value;
            }
            catch
            {
                s = "";
            }
            return s;
        }
        public static XmlNode CreateXmlNode(string sValue)
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml("<Control>" + sValue + "</Control>");
            // Wrapping in Control lets a bare fragment parse; only its first child is returned.
            return doc.ChildNodes[0].ChildNodes[0];
        }
        #endregion
    }
}
