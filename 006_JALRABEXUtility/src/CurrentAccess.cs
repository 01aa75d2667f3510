/*
 * Holds the running program's session state as public static fields on one class. The fields cover
 * the logged-in company and user, role flags, connection strings and a shared SqlConnection,
 * display and grid options, folder and config file paths, and two tax-code lists. Nothing is per
 * instance, so every part of the process reads and writes the same values. The class has no
 * methods that reset them, so code that logs in or switches company must overwrite each field it
 * relies on. The user id is the one value routed through a property, which mirrors it into
 * VALNOLIAUtility.
 */
using System;
using System.Data;
using System.IO;
using JALRABEX.BusinessLayer;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;

namespace JALRABEX.Utility
{
    /// <summary>
    /// Every member is static, so creating an instance gives access to nothing of its own.
    /// </summary>
    public class CurrentAccess
    {
        /// <summary>
        /// Setting the user id also pushes it to VALNOLIAUtility so both stay in step. Assign this
        /// property rather than the private field.
        /// </summary>
        public static int iUserId
        {
            set
            {
                // The private field is written before VALNOLIAUtility's copy, so the getter
                // already returns the new id by the time the second assignment runs.
                UserId = value;
                VALNOLIAUtility.iUserId = value;
            }
            get
            {
                return UserId;
            }
        }
        public static JALRABEXLicenseLogin jalrabexLicenseLogin;

        public static JALRABEXListItemString[] CategoryList;
        public static ComboCollectionString ccItemListCode;
        public static ComboCollectionString ccItemListName;
        public static string ConnectString;
        public static string ConnectStringTest;
        public static string sSystemStatus;
        /// <summary>
        /// One connection object reachable by all callers in the process; nothing in this class
        /// opens, closes or disposes it.
        /// </summary>
        public static SqlConnection cnPublic;
        public static string sMaintenanceDate;
        public static int iMaintenanceDay;
        public static Color SystemColor;

        #region System
        /// <summary>
        /// Static initializers run in the order written, so each path that builds on another must
        /// stay below it. sAppPath needs this field, sUpdaterPath needs sAppPath, and the config
        /// files need sConfigPath. Moved above its source, a path would concatenate onto null and
        /// come out as just its tail, such as \AC10. The base is LocalApplicationData, so these
        /// folders are per user.
        /// </summary>
        public static string sNorsaVexSystemPath = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + @"\NorsaVexSystem";
        public static string sTeamViewerPath = sNorsaVexSystemPath + @"\teamviewer";
        public static string sAppPath = sNorsaVexSystemPath + @"\AC10";
        /// <summary>
        /// Folder of the running executable, taken from Application.ExecutablePath, as opposed to
        /// the per-user data folders built around it.
        /// </summary>
        public static string sBinPath = (new FileInfo(Application.ExecutablePath)).DirectoryName;
        public static string sUpdaterPath = sAppPath + @"\updater";
        /// <summary>
        /// sConfigPath equals sAppPath, so the config and XML files sit directly in the application
        /// folder. Changing this value moves every file path built from it below.
        /// </summary>
        public static string sConfigPath = sAppPath;
        public static string sProfileArgs = "";
        public static string sStarterVersion = "";
        public static string sStarterLocation = "";

        public static string sWebServiceServerUrl = "http://webservice.vendor.example";
        /// <summary>
        /// Both service addresses are built once during type initialization, so assigning
        /// sWebServiceServerUrl later does not change them.
        /// </summary>
        public static string sWebServiceOnlineUrl = CurrentAccess.sWebServiceServerUrl + "/ocreg/Services/online.aspx";
        public static string sWebServiceACOnlineUrl = CurrentAccess.sWebServiceServerUrl + "/ocreg/Services/AConline.aspx";
        public static string sAppConfig =  sConfigPath + @"\App.config";
        public static string sPrinterConfig = sConfigPath + @"\Printer.config";
        public static string sConfigFile =  sConfigPath + @"\Config.xml";
        public static string sPeppolInvoice = sConfigPath + @"\Invoice.xml";
        public static string sPeppolCredit = sConfigPath + @"\CreditNote.xml";
        public static string sPeppolResponse = sConfigPath + @"\Response.xml";
        public static bool isUpdateNow = false;
        public static bool isAuditEnable = false;
        #endregion

        #region Company
        public static int iCompanyId = 0;
        public static string sCompanyCode = "";
        public static string sLoginCompanyCode = "";
        public static string sCompanyName = "";
        public static string sCompanyCurrency = "";
        public static string sCompanyGstCurrency = "";
        public static string sCompanyRegNum = "";
        public static bool isCompanyGstRegistered = false;
        public static string sGstCountry = "SG";
        public static string sCompanyGstNum = "";
        /// <summary>
        /// Format strings for DateTime and numeric ToString: dd/MM/yyyy puts the day first with a
        /// four-digit year, and #,##0.00 gives grouping and two decimals, so 1234.5 shows as
        /// 1,234.50.
        /// </summary>
        public static string sDateFormat = "dd/MM/yyyy";
        public static string sQuantityFormat = "#,##0.00";
        public static DataRow drCompany = null;
        public static DataRow drSystemDefault = null;
        public static bool bPreciseSearch = false;
        #endregion
        #region User
        /// <summary>
        /// Backing field for iUserId, starting at 0; VALNOLIAUtility receives a value only when the
        /// property setter runs, not from this initializer.
        /// </summary>
        private static int UserId = 0;
        public static string sUserId = "";
        public static string sUserName = "";
        public static string sUserSymbol = "";
        public static string sUserTemplate = "";
        public static bool isAllowInput = false;
        public static bool isTemplateUser = false;
        #endregion

        public static bool isHosting = false;
        public static string sTablePrefix = "";
        public static string sEncryptConnection = "";
        public static bool isGstOptimise = false;

        #region Combo
        public static JALRABEXCombobox.ComboSortTypeEnum eBPSort = JALRABEXCombobox.ComboSortTypeEnum.Name;
        public static JALRABEXCombobox.ComboSortTypeEnum eChartSort = JALRABEXCombobox.ComboSortTypeEnum.Code;
        public static JALRABEXCombobox.ComboSortTypeEnum eItemSort = JALRABEXCombobox.ComboSortTypeEnum.Code;
        #endregion

        public static int iButtonSize = 32;


        /// <summary>
        /// Members carry explicit numbers, so a stored or compared numeric value keeps its meaning
        /// even if members are reordered or added.
        /// </summary>
        public enum NorsaVexAccountType
        {
            Customer = 0,
            Support = 1,
            Admin = 2,
            Developer = 3,
            SupportL2 = 4,
            // Account kinds the WinApp tells apart; nothing in the program sets them yet.
            BASIC = 5,
            TEST = 6,
            Auditor = 7,
            LimitedAuditor = 8,
            Incomplete = 9,
            Single = 10,
            Local = 11,
            OnlinePlatform = 12,
        }

        /// <summary>
        /// Starts as Customer (0) until other code assigns a different account type.
        /// </summary>
        public static NorsaVexAccountType norsavexAccType = NorsaVexAccountType.Customer;

        #region Management
        public static bool isSysAdmin = false;
        public static bool isDocAdmin = false;
        public static bool isMgtDash = false;
        public static bool isSaleDash = false;
        public static bool isF5Submit = false;
        public static bool isGstAdmin = false;
        public static bool isCSSubmit = false;
        public static bool isC5Admin = false;
        public static bool isC5User = false;
        #endregion

        /// <summary>
        /// Two distinct DataBaseToken instances; assigning or changing one never affects the other
        /// through this class.
        /// </summary>
        public static DataBaseToken DataBaseToken = new DataBaseToken();
        public static DataBaseToken SystemLockToken = new DataBaseToken();
        public static bool bAutoItemRefresh = true;

        #region Cheque
        public static string sChequePayeeName = "Payee Name Payee Name Payee Name Payee Name Payee Name Payee Name Payee Name";
        public static decimal nChequeAmount = 88888888.88m;
        #endregion

        public static bool isConnectionRunning = false;
        public static string sDBSchema = "";
        public static bool isDocumentPreviewDisabled = false;
        public static bool isClearSearchDisabled = false;
        public static bool isPromptPosting = false;
        public static bool hideARCost = false;
        public static bool hideDOPrice = false;

        public static JALRABEXBuffer buffer = new JALRABEXBuffer();



        public static bool isTestingMode = false;

        /// <summary>
        /// Fixed RGB colours. SystemColor has no initializer, so it stays Color.Empty until some
        /// code copies one of these, or another value, into it.
        /// </summary>
        public static Color StandardColor = Color.FromArgb(255,203,55);
        public static Color TestingColor = Color.FromArgb(122,197, 205);

        /// <summary>
        /// Kept as a colour name string rather than a Color, so any consumer has to turn the name
        /// into a colour itself.
        /// </summary>
        public static string AlternateColor = "LightGray";

        public static bool IsBandedRow = true;
        public static bool IsDrawRowLine = true;
        public static bool IsShowFilter = false;

        public static bool UseReportListForm = false;

        /// <summary>
        /// CommonApplicationData is shared by all users of the machine, unlike the per-user base
        /// above, so PCID.config is one file per machine. sRegConfig must stay below this field for
        /// the same initialization-order reason.
        /// </summary>
        public static string sProgramDataPath = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "\\NorsaVexSystem\\AC10";
        public static string sRegConfig = CurrentAccess.sProgramDataPath + @"\PCID.config";
        public static bool hasTableId = false;

        public static int iCommandTimeout = 0;

        public static bool isSAM = false;
        public static bool isPeppolRegSend = false;
        public static bool isPeppolReady = true;
        public static bool isC5Ready = true;
        public static string sC5State = "";
        public static bool isEmailReady = true;

        /// <summary>
        /// Fixed code lists whose order matters to any caller that indexes into them. The two
        /// overlap but neither contains the other; for example, NG appears only in the Peppol list
        /// and TX only in this one.
        /// </summary>
        public static string[] _IrasTaxCode = new string[] 
        {
            "SR", "SRCA-S", "SRCA-C", "SRRC", 
            "SROVR", "SROVR-RS", "SROVR-LVG", "SRLVG", "ZR", "ES33", "ESN33", 
            "DS", "OS", "TX", "TXCA", "ZP", "IM", "ME", "IGDS", "BL", "NR", "EP", "OP",
            "TXRC-TS",
            "NA",
            "TX-ESS", "TXRC-ESS", "IM-ESS",
            "TX-N33", "TXRC-N33", "IM-N33",
            "TX-NSS", "TXRC-NSS", "IM-NSS",
            "TX-RE", "TXRC-RE", "IM-RE",
            "TXNA",
        };
        public static string[] _PeppolTaxCode = new string[]
        {
            "", "SR", "SRCA-S", "SRCA-C", 
             "ZR", "ES33", "ESN33", 
            "DS", "OS", "NG",
            "SROVR", "SRRC", "NA",
            "TXNA"
        };

        public static bool enablePeppolNotification = true;
        public static string L_Username = "";
        public static string L_Password = "";
    }
}
