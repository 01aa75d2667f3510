/*
 * Reads proxy settings from the first Proxy element of an XML config file and builds a WebProxy
 * from them. A missing file, a missing element, an empty address or any load error gives null,
 * which the HTTP helpers then set as the request proxy.
 */
using System.Xml;
using System.IO;
using System.Net;

namespace TorreDex
{
    public class NorsaVexProxy
    {
        public static WebProxy getProxyAC(string configfile)
        {
            if (!File.Exists(configfile)) return null;

            string proxyaddress = "";
            string username = "";
            string password = "";

            try
            {
                System.Xml.XmlDocument xmlDoc = new System.Xml.XmlDocument();
                xmlDoc.Load(configfile);
                System.Xml.XmlNodeList onNodes = xmlDoc.GetElementsByTagName("Proxy");

                if (onNodes.Count == 0) return null;

                // Only direct children of the first Proxy element are read, and a repeated child
                // name overwrites the earlier value.
                foreach (System.Xml.XmlNode updateNode in onNodes[0].ChildNodes)
                {
                    if (updateNode.Name == "ProxyAddress") proxyaddress = updateNode.InnerText;
                    else if (updateNode.Name == "Username") username = updateNode.InnerText;
                    else if (updateNode.Name == "Password") password = updateNode.InnerText;
                }

                if (proxyaddress == "") return null;

                WebProxy proxy = new WebProxy(proxyaddress);

                // Credentials are attached when either field is non-empty, so a username with no
                // password goes out with an empty password.
                if (username != "" || password != "") proxy.Credentials = new NetworkCredential(username, password);

                return proxy;
            }
            catch
            {
                // Malformed XML or an address that WebProxy rejects lands here and gives null.
                return null;
            }         
        }
    }
}
