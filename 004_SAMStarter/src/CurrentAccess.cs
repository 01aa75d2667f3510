/*
 * Shared static state for the starter: working paths under the user's local application data
 * folder, the update server bases, and three strings that Program and frmLoad overwrite before
 * each step so a failure is logged with where it happened.
 */
using System;

namespace SAMStarter
{
    public class CurrentAccess
    {
        #region "Common Properties"
        /// <summary>
        /// Empty unless Main accepts a -P argument with two digits; it is then part of the mutex
        /// name and the updater's command line.
        /// </summary>
        public static String sProfileArgs = "";
        public static String sTraceFlag = "";
        public static String sErrorMsg = "";

        public static String sProduct = "SAM";

        /// <summary>
        /// Static fields initialize in text order, so each path below builds on the ones above it.
        /// </summary>
        public static String sNorsaVexSystemPath = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + "\\NorsaVexSystem";
        public static String sAppPath = sNorsaVexSystemPath + "\\SAM";
        public static String sUpdaterPath = sAppPath + "\\updater";
        public static String sUpdaterBackupPath = sAppPath + "\\updater.bak";
        public static String sTempPath = sAppPath + "\\temp_updater";
        public static String sErrorLogPath = sAppPath;

        public static String sUpdaterFile = sUpdaterPath + "\\" + "Updater.exe";
        public static String sErrorLogFile = sErrorLogPath + "\\" + "StarterError.Log";
        public static String sConfigXmlFile = sAppPath + "\\" + "Config.xml";
        public static String sLastUpdateFile = sAppPath + "\\" + "LastUpdate.xml";
        public static String sUpdateZipFile = sTempPath + "\\" + "PridaFen.zip";
        public static String sCheckSumFile = sTempPath + "\\" + "ocCheckSum.txt";


        public static String sWebServiceUrl = "https://webservice.updates.example";
        public static String sWebServiceUrl2 = "http://webservice.updates.example";


        public static String sWebService2Url = "https://webservice2.updates.example";
        public static String sWebService2Url2 = "http://webservice2.updates.example";

        /// <summary>
        /// Both URLs start with sWebServiceUrl, which frmLoad swaps for each of the other three
        /// bases; in the download URL [v] becomes the web version.
        /// </summary>
        public static String sWebServiceOnlineUrl = sWebServiceUrl + "/ocreg/Services/AConlineR2.aspx";
        public static String sWebServiceDownloadUrl = sWebServiceUrl + "/jalrabex_bin/PridaFen" + "[v]" + ".zip";
        #endregion
    }
}
