/*
 * Defines the SQL Server table jalrabexIV_Import, whose rows hold document header fields plus the
 * import columns sImportStatus and sImportResult. IV_Import builds the CREATE TABLE text and runs
 * it over a caller-supplied open connection, then offers a separate foreign-key step that runs its
 * statements in list order. IV_ImportDCSchema holds no state and repeats each column name and size
 * from the DDL as static properties. The DDL and the schema class are not generated from one
 * another, so a column change must be made in both places.
 */
using System.Collections.Generic;
using System.Data.SqlClient;

namespace JALRABEX.BusinessLayer
{
    /// <summary>
    /// Adds static table-creation helpers to IV_ImportDC; both constructors do nothing beyond
    /// passing to the base, the second forwarding the connection cn.
    /// </summary>
    public class IV_Import : IV_ImportDC
    {
        public IV_Import() { }
        public IV_Import(SqlConnection cn): base(cn) { }

        /// <summary>
        /// Runs a plain CREATE TABLE with no existence check, so calling it when jalrabexIV_Import
        /// already exists fails.
        /// </summary>
        public static void CreateTable(SqlConnection cn)
        {
            VALNOLIAUtility.ExecuteNonQuery(CreateTableSQL(), cn);
        }

        /// <summary>
        /// Takes no input and returns the same text on every call, built by plain concatenation of
        /// fixed fragments. Each column fragment ends with a comma except the last one,
        /// sImportResult, whose separator comes from the CONSTRAINT fragment, so a new column
        /// appended after it needs its own leading comma.
        /// </summary>
        public static string CreateTableSQL()
        {
            string sb = "CREATE TABLE jalrabexIV_Import (";
            sb += "[iIV_id] int NOT NULL, ";
            // The nvarchar sizes here count characters, not bytes; sCompanyCode accepts at most 4,
            // so a fifth character fails the insert under default settings.
            sb += "[sCompanyCode] nvarchar(4) NOT NULL, ";
            sb += "[sIVNum] nvarchar(20) NOT NULL, ";
            sb += "[dtIVDate] datetime NOT NULL, ";
            sb += "[dtIVDueDate] datetime NULL, ";
            sb += "[sBPCode] nvarchar(20) NOT NULL, ";
            sb += "[sBPLocationCode] nvarchar(10) NULL, ";
            sb += "[sBPLocationCode2] nvarchar(10) NULL, ";
            sb += "[sBPLocationCode3] nvarchar(10) NULL, ";
            sb += "[sBPLocationCode4] nvarchar(10) NULL, ";
            sb += "[sIVRef] nvarchar(50) NULL, ";
            sb += "[sIVSubject] nvarchar(100) NULL, ";
            sb += "[sEmployeeCode] nvarchar(20) NULL, ";
            sb += "[sIVRemark] nvarchar(4000) NULL, ";
            sb += "[sIVComment] nvarchar(4000) NULL, ";
            sb += "[sCurrencyCode] nvarchar(3) NOT NULL, ";
            // numeric(18, 6) allows 12 digits before the point and 6 after, so 123456789012.123456
            // fits, while a seventh decimal place is rounded when SQL Server converts the value.
            sb += "[nIVExchange] numeric(18, 6) NOT NULL, ";
            sb += "[sIVPayTerm] nvarchar(4) NULL, ";
            sb += "[sIVTerms] nvarchar(50) NULL, ";
            // isIVVoid and isIVInclusive are NOT NULL with no default, so every insert must give
            // them a value; the other bit columns may be left null.
            sb += "[isIVVoid] bit NOT NULL, ";
            sb += "[isIVInclusive] bit NOT NULL, ";
            sb += "[isIVOpen] bit NULL, ";
            sb += "[sIVChartDebit] nvarchar(20) NULL, ";
            sb += "[sIVChartDebitBank] nvarchar(20) NULL, ";
            sb += "[sIVChartCredit] nvarchar(20) NULL, ";
            sb += "[isIVCashSale] bit NULL, ";
            sb += "[nIVCashAmount] numeric(18, 6) NULL, ";
            sb += "[sIVCashMode] nvarchar(10) NULL, ";
            sb += "[sIVChartBank] nvarchar(10) NULL, ";
            sb += "[isPrintLH] bit NULL, ";
            // ntext carries no declared length, which is why the schema class reports -1 for this
            // column instead of a size.
            sb += "[sIVDocuProperties] ntext NULL, ";
            sb += "[sLayoutCode] nvarchar(10) NULL, ";
            sb += "[sLayoutSize] nvarchar(10) NULL, ";
            sb += "[sDocuTitle] nvarchar(50) NULL, ";
            sb += "[sDocuRef1] nvarchar(50) NULL, ";
            sb += "[sDocuRef2] nvarchar(50) NULL, ";
            sb += "[sDocuRef3] nvarchar(50) NULL, ";
            sb += "[sDocuRef4] nvarchar(50) NULL, ";
            sb += "[sDocuRef5] nvarchar(50) NULL, ";
            // dtPostDate is the only NOT NULL column after the document fields, so an insert that
            // fills just the header basics still has to supply it.
            sb += "[dtPostDate] datetime NOT NULL, ";
            sb += "[sInsert_id] nvarchar(50) NULL, ";
            sb += "[dtInsert_dt] datetime NULL, ";
            sb += "[sLastUpdate_id] nvarchar(50) NULL, ";
            sb += "[dtLastUpdate_dt] datetime NULL, ";
            sb += "[iConcurrency_id] smallint NULL, ";
            sb += "[sImportStatus] nvarchar(1) NULL, ";
            sb += "[sImportResult] nvarchar(100) NULL ";
            // The key covers iIV_id alone and the column has no IDENTITY, so each caller must
            // supply a fresh id; inserting a repeated iIV_id fails with a key violation.
            sb += ", CONSTRAINT PK_jalrabexIV_Import PRIMARY KEY (";
            sb += "iIV_id ";
            sb += ") ";
            sb += ")";

            return sb;
        }

        /// <summary>
        /// Runs the statements from CreateForeignKeySQL one by one in list order. With the list as
        /// built now the loop body never executes, so this method makes no database call.
        /// </summary>
        public static void CreateForeignKey(SqlConnection cn)
        {
            List<string> sList = CreateForeignKeySQL();
            foreach (string s in sList)
            {
                VALNOLIAUtility.ExecuteNonQuery(s, cn);
            }
        }

        /// <summary>
        /// A new empty list is created on each call, so nothing a caller adds to it carries over to
        /// later calls.
        /// </summary>
        public static List<string> CreateForeignKeySQL()
        {
            return new List<string>();
        }
    }

    /// <summary>
    /// Static name and size lookups for jalrabexIV_Import; each name property returns exactly the
    /// column name written in the DDL, so the strings can be used directly as column names in code.
    /// </summary>
    public class IV_ImportDCSchema
    {
        /// <summary>
        /// iIV_id is the primary key column, so it is the one name here that identifies a single
        /// row.
        /// </summary>
        public static string iIV_id { get { return "iIV_id"; } }
        public static string sCompanyCode { get { return "sCompanyCode"; } }
        public static string sIVNum { get { return "sIVNum"; } }
        public static string dtIVDate { get { return "dtIVDate"; } }
        public static string dtIVDueDate { get { return "dtIVDueDate"; } }
        public static string sBPCode { get { return "sBPCode"; } }
        public static string sBPLocationCode { get { return "sBPLocationCode"; } }
        public static string sBPLocationCode2 { get { return "sBPLocationCode2"; } }
        public static string sBPLocationCode3 { get { return "sBPLocationCode3"; } }
        public static string sBPLocationCode4 { get { return "sBPLocationCode4"; } }
        public static string sIVRef { get { return "sIVRef"; } }
        public static string sIVSubject { get { return "sIVSubject"; } }
        public static string sEmployeeCode { get { return "sEmployeeCode"; } }
        public static string sIVRemark { get { return "sIVRemark"; } }
        public static string sIVComment { get { return "sIVComment"; } }
        public static string sCurrencyCode { get { return "sCurrencyCode"; } }
        public static string nIVExchange { get { return "nIVExchange"; } }
        public static string sIVPayTerm { get { return "sIVPayTerm"; } }
        public static string sIVTerms { get { return "sIVTerms"; } }
        public static string isIVVoid { get { return "isIVVoid"; } }
        public static string isIVInclusive { get { return "isIVInclusive"; } }
        public static string isIVOpen { get { return "isIVOpen"; } }
        public static string sIVChartDebit { get { return "sIVChartDebit"; } }
        public static string sIVChartDebitBank { get { return "sIVChartDebitBank"; } }
        public static string sIVChartCredit { get { return "sIVChartCredit"; } }
        public static string isIVCashSale { get { return "isIVCashSale"; } }
        public static string nIVCashAmount { get { return "nIVCashAmount"; } }
        public static string sIVCashMode { get { return "sIVCashMode"; } }
        public static string sIVChartBank { get { return "sIVChartBank"; } }
        public static string isPrintLH { get { return "isPrintLH"; } }
        public static string sIVDocuProperties { get { return "sIVDocuProperties"; } }
        public static string sLayoutCode { get { return "sLayoutCode"; } }
        public static string sLayoutSize { get { return "sLayoutSize"; } }
        public static string sDocuTitle { get { return "sDocuTitle"; } }
        public static string sDocuRef1 { get { return "sDocuRef1"; } }
        public static string sDocuRef2 { get { return "sDocuRef2"; } }
        public static string sDocuRef3 { get { return "sDocuRef3"; } }
        public static string sDocuRef4 { get { return "sDocuRef4"; } }
        public static string sDocuRef5 { get { return "sDocuRef5"; } }
        public static string dtPostDate { get { return "dtPostDate"; } }
        public static string sInsert_id { get { return "sInsert_id"; } }
        public static string dtInsert_dt { get { return "dtInsert_dt"; } }
        public static string sLastUpdate_id { get { return "sLastUpdate_id"; } }
        public static string dtLastUpdate_dt { get { return "dtLastUpdate_dt"; } }
        public static string iConcurrency_id { get { return "iConcurrency_id"; } }
        public static string sImportStatus { get { return "sImportStatus"; } }
        public static string sImportResult { get { return "sImportResult"; } }
        /// <summary>
        /// MaxLength values follow one rule: 0 for int, smallint, datetime, bit and numeric
        /// columns, which have no character limit, and the nvarchar size for text columns.
        /// </summary>
        public static int iIV_idMaxLength { get { return 0; } }
        public static int sCompanyCodeMaxLength { get { return 4; } }
        public static int sIVNumMaxLength { get { return 20; } }
        public static int dtIVDateMaxLength { get { return 0; } }
        public static int dtIVDueDateMaxLength { get { return 0; } }
        public static int sBPCodeMaxLength { get { return 20; } }
        public static int sBPLocationCodeMaxLength { get { return 10; } }
        public static int sBPLocationCode2MaxLength { get { return 10; } }
        public static int sBPLocationCode3MaxLength { get { return 10; } }
        public static int sBPLocationCode4MaxLength { get { return 10; } }
        public static int sIVRefMaxLength { get { return 50; } }
        public static int sIVSubjectMaxLength { get { return 100; } }
        public static int sEmployeeCodeMaxLength { get { return 20; } }
        /// <summary>
        /// sIVRemark and sIVComment allow 4000 characters, the largest fixed nvarchar size SQL
        /// Server accepts.
        /// </summary>
        public static int sIVRemarkMaxLength { get { return 4000; } }
        public static int sIVCommentMaxLength { get { return 4000; } }
        /// <summary>
        /// sCurrencyCode holds at most 3 characters and is NOT NULL in the table, so it must always
        /// be filled.
        /// </summary>
        public static int sCurrencyCodeMaxLength { get { return 3; } }
        public static int nIVExchangeMaxLength { get { return 0; } }
        public static int sIVPayTermMaxLength { get { return 4; } }
        public static int sIVTermsMaxLength { get { return 50; } }
        public static int isIVVoidMaxLength { get { return 0; } }
        public static int isIVInclusiveMaxLength { get { return 0; } }
        public static int isIVOpenMaxLength { get { return 0; } }
        public static int sIVChartDebitMaxLength { get { return 20; } }
        public static int sIVChartDebitBankMaxLength { get { return 20; } }
        public static int sIVChartCreditMaxLength { get { return 20; } }
        public static int isIVCashSaleMaxLength { get { return 0; } }
        public static int nIVCashAmountMaxLength { get { return 0; } }
        public static int sIVCashModeMaxLength { get { return 10; } }
        public static int sIVChartBankMaxLength { get { return 10; } }
        public static int isPrintLHMaxLength { get { return 0; } }
        /// <summary>
        /// -1 marks sIVDocuProperties, the ntext column, as having no fixed length; code that
        /// checks lengths against these values must handle -1 as well as 0.
        /// </summary>
        public static int sIVDocuPropertiesMaxLength { get { return -1; } }
        public static int sLayoutCodeMaxLength { get { return 10; } }
        public static int sLayoutSizeMaxLength { get { return 10; } }
        public static int sDocuTitleMaxLength { get { return 50; } }
        public static int sDocuRef1MaxLength { get { return 50; } }
        public static int sDocuRef2MaxLength { get { return 50; } }
        public static int sDocuRef3MaxLength { get { return 50; } }
        public static int sDocuRef4MaxLength { get { return 50; } }
        public static int sDocuRef5MaxLength { get { return 50; } }
        public static int dtPostDateMaxLength { get { return 0; } }
        public static int sInsert_idMaxLength { get { return 50; } }
        public static int dtInsert_dtMaxLength { get { return 0; } }
        public static int sLastUpdate_idMaxLength { get { return 50; } }
        public static int dtLastUpdate_dtMaxLength { get { return 0; } }
        public static int iConcurrency_idMaxLength { get { return 0; } }
        /// <summary>
        /// sImportStatus holds a single character, matching nvarchar(1) in the DDL.
        /// </summary>
        public static int sImportStatusMaxLength { get { return 1; } }
        /// <summary>
        /// sImportResult allows 100 characters, so longer result text must be cut before it is
        /// stored.
        /// </summary>
        public static int sImportResultMaxLength { get { return 100; } }

    }

}
