/*
 * Static fields hold the process-wide settings the updater shares: the last trace flag, an error
 * message, the hosting flags, product folders, derived paths and file names, and the web service
 * addresses. Static initializers run in textual order, so every field built from another field
 * must stay below that field.
 */
using System;

namespace PridaFen
{
    public class CurrentAccess
    {
        #region "Common Properties"
        /// <summary>
        /// Each string starts empty rather than null, so callers can compare or append without a
        /// null check.
        /// </summary>
        public static String sProfileArgs = "";
        public static String sTraceFlag = "";
        public static String sErrorMsg = "";
        public static String sStarterLocation = "";

        public static Boolean isHosting = false;
        public static Boolean isSAM = false;

        /// <summary>
        /// The per-user local application data folder holds the program, while the machine-wide
        /// common application data folder below holds data.
        /// </summary>
        public static String sNorsaVexSystemPath = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + "\\NorsaVexSystem";
        public static String sNorsaVexProgramData = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "\\NorsaVexSystem";

        // Neither -A nor -H: Program.cs keeps these AC10 defaults.
        public static String sProduct = "AC10";
        /// <summary>
        /// This depends on sNorsaVexSystemPath above being initialized first; moving it above would
        /// leave the prefix null, and concatenation would turn that into an empty string, giving
        /// "\AC10".
        /// </summary>
        public static String sAppPath = sNorsaVexSystemPath + "\\AC10";
        public static String sDataPath = sNorsaVexProgramData + "\\AC10";

        // Set by Program.cs from sAppPath, sDataPath and the profile.
        public static String sBinPath = "";
        public static String sBinBackupPath = "";
        public static String sTempPath = "";
        public static String sErrorLogPath = "";
        public static String sConfigPath = "";

        public static String sBinFile = "";
        public static String sErrorLogFile = "";
        public static String sConfigXmlFile = "";
        public static String sLastUpdateFile = "";
        public static String sAppZipFile = "";
        public static String sCheckSumFile = "";
        public static String sAppConfigFile = "";
        public static String sLoginTimeLogFile = "";
        public static String sPCConfigFile = "";


        public static String sWebServiceUrl = "https://webservice.updates.example";
        /// <summary>
        /// Each address pair differs only in scheme: the second uses plain http.
        /// </summary>
        public static String sWebServiceUrl2 = "http://webservice.updates.example";


        public static String sWebService2Url = "https://webservice2.updates.example";
        public static String sWebService2Url2 = "http://webservice2.updates.example";

        /// <summary>
        /// Both URLs are fixed from the value sWebServiceUrl has when the class is first
        /// initialized; later assignments to sWebServiceUrl do not change them.
        /// </summary>
        public static String sWebServiceOnlineUrl = sWebServiceUrl + "/ocreg/Services/AConlineR2.aspx";
        /// <summary>
        /// The literal "[v]" marker stays in the string between the name and ".zip".
        /// </summary>
        public static String sWebServiceDownloadUrl = sWebServiceUrl + "/jalrabex_bin/JALRABEX" + "[v]" + ".zip";
        #endregion
    }
}
