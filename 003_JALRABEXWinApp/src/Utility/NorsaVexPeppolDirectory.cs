using System;
using System.IO;
using System.Net;
using Newtonsoft.Json.Linq;

namespace JALRABEX.Utility
{
    /// <summary>
    /// Looks Singapore participants up in the public PEPPOL directory. A Singapore business is
    /// registered under scheme 0195 with the identifier "SGUEN" + its UEN, e.g.
    /// "0195:SGUEN201912345A".
    /// </summary>
    public static class NorsaVexPeppolDirectory
    {
        public static string sDirectoryUrl = "https://directory.peppol.eu/search/1.0/json";

        public static string getPeppolIdSG(string sUEN)
        {
            return "0195:SGUEN" + (sUEN ?? "").Trim().ToUpper();
        }

        /// <summary>
        /// True when the directory lists the UEN's participant. An unreachable directory counts as
        /// not listed.
        /// </summary>
        public static bool PeppolDirectorySG_SearchExist(string sUEN)
        {
            try
            {
                string sUrl = sDirectoryUrl + "?participant=" + Uri.EscapeDataString("iso6523-actorid-upis::" + getPeppolIdSG(sUEN));
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(sUrl);
                request.Proxy = JALRABEXLicenseServer.getProxyInfo();
                request.Timeout = 15000;
                using (WebResponse response = request.GetResponse())
                using (StreamReader reader = new StreamReader(response.GetResponseStream()))
                {
                    JObject json = JObject.Parse(reader.ReadToEnd());
                    return json.Value<int?>("total-result-count") > 0;
                }
            }
            catch
            {
                return false;
            }
        }
    }
}
