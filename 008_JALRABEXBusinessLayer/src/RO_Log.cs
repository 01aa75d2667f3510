/*
 * Creates and describes the SQL Server table jalrabexRO_Log. CreateTable runs the single CREATE
 * TABLE statement built by CreateTableSQL on the caller's connection. CreateForeignKey runs each
 * statement from CreateForeignKeySQL in list order; any foreign key statement needs the table to
 * exist, so CreateTable has to run first. RO_LogDCSchema repeats the column names and their sizes
 * from that DDL as static properties, so the DDL text and the schema class have to be changed
 * together.
 */
using System.Collections.Generic;
using System.Data.SqlClient;

namespace JALRABEX.BusinessLayer
{
/// <summary>
/// Table-level helpers for jalrabexRO_Log; RO_LogDC supplies the per-row behaviour.
/// </summary>
public class RO_Log : RO_LogDC
{
    /// <summary>
    /// Both constructors only pass through to RO_LogDC; the overload taking a connection hands cn
    /// on unchanged.
    /// </summary>
    public RO_Log() : base()
    {
    }
    public RO_Log(SqlConnection cn) : base(cn)
    {
    }
    /// <summary>
    /// SQL Server refuses CREATE TABLE when a table of that name already exists, so this is meant
    /// to run once against a database that does not yet have jalrabexRO_Log.
    /// </summary>
    public static void CreateTable(SqlConnection cn)
    {
        VALNOLIAUtility.ExecuteNonQuery(CreateTableSQL(), cn);
    }
    /// <summary>
    /// Builds one string by appending clauses in order. Every column clause except the last ends
    /// with ", ", and the constraint clause supplies its own leading comma, so a column added after
    /// iModify_id must also add a comma before the constraint.
    /// </summary>
    public static string CreateTableSQL()
    {
        string sSQLCommand = "CREATE TABLE jalrabexRO_Log (";
        sSQLCommand += "[iRO_id] int NOT NULL, ";
        sSQLCommand += "[sCompanyCode] nvarchar(4) NOT NULL, ";
        sSQLCommand += "[sRONum] nvarchar(20) NOT NULL, ";
        sSQLCommand += "[dtRODate] datetime NOT NULL, ";
        sSQLCommand += "[sBPCode] nvarchar(20) NOT NULL, ";
        sSQLCommand += "[sBPLocationCode] nvarchar(10) NULL, ";
        sSQLCommand += "[sBPLocationCode2] nvarchar(10) NULL, ";
        sSQLCommand += "[sBPLocationCode3] nvarchar(10) NULL, ";
        sSQLCommand += "[sBPLocationCode4] nvarchar(10) NULL, ";
        sSQLCommand += "[sRORef] nvarchar(50) NULL, ";
        sSQLCommand += "[sROSubject] nvarchar(100) NULL, ";
        sSQLCommand += "[sEmployeeCode] nvarchar(20) NULL, ";
        // Both 4000-character columns use the largest fixed nvarchar length SQL Server accepts,
        // and RO_LogDCSchema reports 4000 for them.
        sSQLCommand += "[sRORemark] nvarchar(4000) NULL, ";
        sSQLCommand += "[sROComment] nvarchar(4000) NULL, ";
        sSQLCommand += "[sCurrencyCode] nvarchar(3) NOT NULL, ";
        // numeric(18, 6) keeps 18 digits in total with 6 after the point, so the largest stored
        // value has 12 integer digits, e.g. 123456789012.123456.
        sSQLCommand += "[nROExchange] numeric(18, 6) NOT NULL, ";
        sSQLCommand += "[sROPayTerm] nvarchar(4) NULL, ";
        sSQLCommand += "[sROTerms] nvarchar(50) NULL, ";
        sSQLCommand += "[isROVoid] bit NOT NULL, ";
        sSQLCommand += "[isROInclusive] bit NOT NULL, ";
        sSQLCommand += "[isPrintLH] bit NULL, ";
        // ntext has no declared length, which is why sRODocuPropertiesMaxLength returns -1 and not
        // a size.
        sSQLCommand += "[sRODocuProperties] ntext NULL, ";
        sSQLCommand += "[sLayoutCode] nvarchar(10) NULL, ";
        sSQLCommand += "[sLayoutSize] nvarchar(10) NULL, ";
        sSQLCommand += "[sDocuTitle] nvarchar(50) NULL, ";
        sSQLCommand += "[sDocuRef1] nvarchar(50) NULL, ";
        sSQLCommand += "[sDocuRef2] nvarchar(50) NULL, ";
        sSQLCommand += "[sDocuRef3] nvarchar(50) NULL, ";
        sSQLCommand += "[sDocuRef4] nvarchar(50) NULL, ";
        sSQLCommand += "[sDocuRef5] nvarchar(50) NULL, ";
        sSQLCommand += "[dtPostDate] datetime NOT NULL, ";
        sSQLCommand += "[sInsert_id] nvarchar(50) NULL, ";
        sSQLCommand += "[dtInsert_dt] datetime NULL, ";
        sSQLCommand += "[sLastUpdate_id] nvarchar(50) NULL, ";
        sSQLCommand += "[dtLastUpdate_dt] datetime NULL, ";
        sSQLCommand += "[iConcurrency_id] smallint NULL, ";
        // Last column, so it has no trailing comma; the comma comes from the CONSTRAINT clause
        // below.
        sSQLCommand += "[iModify_id] smallint NOT NULL ";
        // The primary key covers iRO_id alone and the column has no IDENTITY, so every insert must
        // supply a distinct iRO_id itself. No unique constraint is declared on sRONum.
        sSQLCommand += ", CONSTRAINT PK_jalrabexRO_Log PRIMARY KEY (";
        sSQLCommand += "iRO_id ";
        sSQLCommand += ") ";
        sSQLCommand += ")";
        return sSQLCommand;
    }
    /// <summary>
    /// Runs the statements one by one on cn in list order; with an empty list nothing is executed.
    /// </summary>
    public static void CreateForeignKey(SqlConnection cn)
    {
        List<string> ListFK = CreateForeignKeySQL();
        foreach (string sFK in ListFK)
            VALNOLIAUtility.ExecuteNonQuery(sFK, cn);
    }
    /// <summary>
    /// Returns an empty list, so CreateForeignKey executes no statements for this table.
    /// </summary>
    public static List<string> CreateForeignKeySQL()
    {
        return new List<string>();
    }

}

/// <summary>
/// Column names and maximum lengths for jalrabexRO_Log. 0 marks columns without a character limit
/// and -1 marks the ntext column.
/// </summary>
public class RO_LogDCSchema
{
    /// <summary>
    /// Each name property returns a literal equal to its own name, and that literal matches the
    /// bracketed column name in CreateTableSQL; renaming a column means changing the DDL string,
    /// this literal and the matching MaxLength property.
    /// </summary>
    public static string iRO_id { get { return "iRO_id"; } }
    public static string sCompanyCode { get { return "sCompanyCode"; } }
    public static string sRONum { get { return "sRONum"; } }
    public static string dtRODate { get { return "dtRODate"; } }
    public static string sBPCode { get { return "sBPCode"; } }
    public static string sBPLocationCode { get { return "sBPLocationCode"; } }
    public static string sBPLocationCode2 { get { return "sBPLocationCode2"; } }
    public static string sBPLocationCode3 { get { return "sBPLocationCode3"; } }
    public static string sBPLocationCode4 { get { return "sBPLocationCode4"; } }
    public static string sRORef { get { return "sRORef"; } }
    public static string sROSubject { get { return "sROSubject"; } }
    public static string sEmployeeCode { get { return "sEmployeeCode"; } }
    public static string sRORemark { get { return "sRORemark"; } }
    public static string sROComment { get { return "sROComment"; } }
    public static string sCurrencyCode { get { return "sCurrencyCode"; } }
    public static string nROExchange { get { return "nROExchange"; } }
    public static string sROPayTerm { get { return "sROPayTerm"; } }
    public static string sROTerms { get { return "sROTerms"; } }
    public static string isROVoid { get { return "isROVoid"; } }
    public static string isROInclusive { get { return "isROInclusive"; } }
    public static string isPrintLH { get { return "isPrintLH"; } }
    public static string sRODocuProperties { get { return "sRODocuProperties"; } }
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
    public static string iModify_id { get { return "iModify_id"; } }

    /// <summary>
    /// Each value must match the size in CreateTableSQL: an nvarchar(n) column gives n
    /// (sCompanyCode nvarchar(4) gives 4), while int, datetime, bit, smallint and numeric columns
    /// give 0.
    /// </summary>
    public static int iRO_idMaxLength { get { return 0; } }
    public static int sCompanyCodeMaxLength { get { return 4; } }
    public static int sRONumMaxLength { get { return 20; } }
    public static int dtRODateMaxLength { get { return 0; } }
    public static int sBPCodeMaxLength { get { return 20; } }
    public static int sBPLocationCodeMaxLength { get { return 10; } }
    public static int sBPLocationCode2MaxLength { get { return 10; } }
    public static int sBPLocationCode3MaxLength { get { return 10; } }
    public static int sBPLocationCode4MaxLength { get { return 10; } }
    public static int sRORefMaxLength { get { return 50; } }
    public static int sROSubjectMaxLength { get { return 100; } }
    public static int sEmployeeCodeMaxLength { get { return 20; } }
    public static int sRORemarkMaxLength { get { return 4000; } }
    public static int sROCommentMaxLength { get { return 4000; } }
    public static int sCurrencyCodeMaxLength { get { return 3; } }
    public static int nROExchangeMaxLength { get { return 0; } }
    public static int sROPayTermMaxLength { get { return 4; } }
    public static int sROTermsMaxLength { get { return 50; } }
    public static int isROVoidMaxLength { get { return 0; } }
    public static int isROInclusiveMaxLength { get { return 0; } }
    public static int isPrintLHMaxLength { get { return 0; } }
    public static int sRODocuPropertiesMaxLength { get { return -1; } }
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
    public static int iModify_idMaxLength { get { return 0; } }

    /// <summary>
    /// All members are static, so an instance holds no state.
    /// </summary>
    public RO_LogDCSchema()
    {
    }
}
}
