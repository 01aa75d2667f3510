/*
 * Holds process-wide static settings: argument strings, a connection string, a trace field, and
 * the folder, file and service locations the updater works with. The paths are built once, when
 * the type is initialized, in textual order from the user's LocalApplicationData folder, so each
 * field may only use fields declared above it.
 */
using System;
using System.Windows.Forms;
using System.IO;

namespace SolleLia
{
    /// <summary>
    /// Current Access Class
    /// </summary>
    public class CurrentAccess
    {
        public CurrentAccess()
        {
        }

        public static string sProfileArgs = "";
        /// <summary>
        /// frmLoading writes a new code here before each update step, so the field holds the code
        /// of the last step reached.
        /// </summary>
        public static string sTraceFlag = "";

        public static string sAppArgsStarterVersion = "";
        public static string sAppArgsStarterLocation = "";

        /// <summary>
        /// Use to get Connecstring
        /// </summary>
        public static string ConnectString = "";

        public static string sNorsaVexSystemPath = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + @"\NorsaVexSystem";
        public static string sAppPath = sNorsaVexSystemPath + @"\AC10R2";
        public static string sBinPath = sAppPath + @"\bin";
        public static string sBinBackupPath = sAppPath + @"\bin.bak";
        public static string sTempPath = sAppPath + @"\temp_bin";
        /// <summary>
        /// Folder of the running updater executable, independent of the LocalApplicationData paths
        /// above.
        /// </summary>
        public static string sUpdaterPath = new FileInfo(Application.ExecutablePath).DirectoryName;

        public static string sConfigPath = sAppPath;
        public static string sErrorLogPath = sAppPath;

        public static string sAppFile = sBinPath + @"\JALRABEX.exe";
        public static string sErrorLogFile = sErrorLogPath + @"\UpdaterError.Log";
        public static string sConfigXmlFile = sAppPath + @"\Config.xml";
        public static string sAppConfig = sConfigPath + @"\App.config";
        
        

        /// <summary>
        /// Base address of the web service; frmLoading switches its scheme to https for the package
        /// download.
        /// </summary>
        public static string sWebServiceServerUrl = "http://webservice.example";
        public static string sWebServiceOnlineUrl = sWebServiceServerUrl + @"/ocreg/Services/AConline.aspx";
    }
}
