/*
 * Builds and runs the DDL for the jalrabexCD_Log table, and exposes each of its column names and
 * maximum lengths as static properties. CreateTableSQL assembles one CREATE TABLE statement by
 * string concatenation, and CreateTable passes it to VALNOLIAUtility.ExecuteNonQuery on the
 * caller's connection. CreateForeignKey runs, in order, every statement from CreateForeignKeySQL,
 * which currently yields none. CD_LogDCSchema is read-only: its name properties echo the column
 * names, and its length properties mirror the declared nvarchar sizes.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
/* 
 * 
 *  自動產生
 * 
 */
namespace JALRABEX.BusinessLayer
{
  public class CD_Log : CD_LogDC
  {
    public CD_Log() : base() { }
    /// <summary>
    /// The connection is handed unchanged to the base constructor; no member declared in this class
    /// stores it.
    /// </summary>
    public CD_Log(SqlConnection cn) : base(cn) { }

    /// <summary>
    /// Runs the statement built by CreateTableSQL on the given connection. SQL Server rejects
    /// CREATE TABLE when jalrabexCD_Log already exists, so call this only where the table is
    /// absent.
    /// </summary>
    public static void CreateTable(SqlConnection cn)
    {
      VALNOLIAUtility.ExecuteNonQuery(CreateTableSQL(), cn);
    }

    /// <summary>
    /// Returns the statement without running it, so callers can inspect it or run it elsewhere.
    /// Each column fragment ends in ", " so the next one appends directly; the column order here is
    /// the order the table gets.
    /// </summary>
    public static string CreateTableSQL()
    {
      // This opening parenthesis starts the column list, and only the final append closes it, so
      // the fragments in between must stay inside it.
      string sSql = "CREATE TABLE jalrabexCD_Log (";
      sSql += "[iCD_id] int NOT NULL, ";
      sSql += "[sCompanyCode] nvarchar(4) NOT NULL, ";
      sSql += "[sCDNum] nvarchar(20) NOT NULL, ";
      sSql += "[dtCDDate] datetime NOT NULL, ";
      sSql += "[dtCDDueDate] datetime NULL, ";
      sSql += "[sBPCode] nvarchar(20) NOT NULL, ";
      sSql += "[sBPLocationCode] nvarchar(10) NULL, ";
      sSql += "[sBPLocationCode2] nvarchar(10) NULL, ";
      sSql += "[sBPLocationCode3] nvarchar(10) NULL, ";
      sSql += "[sBPLocationCode4] nvarchar(10) NULL, ";
      sSql += "[sCDRef] nvarchar(50) NULL, ";
      sSql += "[sCDSubject] nvarchar(100) NULL, ";
      sSql += "[sEmployeeCode] nvarchar(20) NULL, ";
      // Both 4000-character columns match the 4000 returned by sCDRemarkMaxLength and
      // sCDCommentMaxLength in the schema class below.
      sSql += "[sCDRemark] nvarchar(4000) NULL, ";
      sSql += "[sCDComment] nvarchar(4000) NULL, ";
      sSql += "[sCurrencyCode] nvarchar(3) NOT NULL, ";
      // numeric(18, 6) keeps 6 digits after the point and 12 before it, so 123456789012.123456
      // fits, while a rate of 1e12 or more overflows.
      sSql += "[nCDExchange] numeric(18, 6) NOT NULL, ";
      sSql += "[sCDPayTerm] nvarchar(4) NULL, ";
      sSql += "[sCDTerms] nvarchar(50) NULL, ";
      sSql += "[isCDVoid] bit NOT NULL, ";
      sSql += "[isCDInclusive] bit NOT NULL, ";
      sSql += "[isCDDebit] bit NOT NULL, ";
      sSql += "[isCDCustomer] bit NOT NULL, ";
      sSql += "[isCDInventory] bit NULL, ";
      sSql += "[isPrintLH] bit NULL, ";
      // ntext is declared without a length, which is why sCDDocuPropertiesMaxLength reports -1
      // rather than a size.
      sSql += "[sCDDocuProperties] ntext NULL, ";
      sSql += "[sLayoutCode] nvarchar(10) NULL, ";
      sSql += "[sLayoutSize] nvarchar(10) NULL, ";
      sSql += "[sDocuTitle] nvarchar(50) NULL, ";
      sSql += "[sDocuRef1] nvarchar(50) NULL, ";
      sSql += "[sDocuRef2] nvarchar(50) NULL, ";
      sSql += "[sDocuRef3] nvarchar(50) NULL, ";
      sSql += "[sDocuRef4] nvarchar(50) NULL, ";
      sSql += "[sDocuRef5] nvarchar(50) NULL, ";
      sSql += "[dtPostDate] datetime NOT NULL, ";
      sSql += "[sInsert_id] nvarchar(50) NULL, ";
      sSql += "[dtInsert_dt] datetime NULL, ";
      sSql += "[sLastUpdate_id] nvarchar(50) NULL, ";
      sSql += "[dtLastUpdate_dt] datetime NULL, ";
      sSql += "[iConcurrency_id] smallint NULL, ";
      // The last column has no trailing comma because the constraint fragment that follows
      // supplies its own leading comma.
      sSql += "[iModify_id] smallint NOT NULL ";
      // The primary key covers iCD_id alone, so two rows with the same iCD_id are rejected even if
      // every other column differs.
      sSql += ", CONSTRAINT PK_jalrabexCD_Log PRIMARY KEY (";
      sSql += "iCD_id ";
      // This parenthesis closes the key column list, and the next append closes the column list
      // opened at the CREATE TABLE line.
      sSql += ") ";
      sSql += ")";
      return sSql;
    }

    /// <summary>
    /// Statements run one at a time in list order on the same connection. With the current empty
    /// list the loop body never executes and the connection is not used.
    /// </summary>
    public static void CreateForeignKey(SqlConnection cn)
    {
      List<String> pList = CreateForeignKeySQL();
      foreach (String sSql in pList)
      {
        VALNOLIAUtility.ExecuteNonQuery(sSql, cn);
      }
    }

    /// <summary>
    /// A new empty list is built on each call, so a caller that adds to it does not change what
    /// later calls return.
    /// </summary>
    public static List<String> CreateForeignKeySQL()
    {
      return new List<string>();
    }
  }
  /// <summary>
  /// Holds column names and their maximum lengths for jalrabexCD_Log. Each name property returns
  /// the column's exact name as written in CreateTableSQL.
  /// </summary>
  public class CD_LogDCSchema
  {
    /// <summary>
    /// Each name property returns a literal identical to its own property name. Renaming a column
    /// means editing both the property and the CREATE TABLE fragment so that they agree.
    /// </summary>
    public static string iCD_id
    {
      get { return "iCD_id"; }
    }
    public static string sCompanyCode
    {
      get { return "sCompanyCode"; }
    }
    public static string sCDNum
    {
      get { return "sCDNum"; }
    }
    public static string dtCDDate
    {
      get { return "dtCDDate"; }
    }
    public static string dtCDDueDate
    {
      get { return "dtCDDueDate"; }
    }
    public static string sBPCode
    {
      get { return "sBPCode"; }
    }
    public static string sBPLocationCode
    {
      get { return "sBPLocationCode"; }
    }
    public static string sBPLocationCode2
    {
      get { return "sBPLocationCode2"; }
    }
    public static string sBPLocationCode3
    {
      get { return "sBPLocationCode3"; }
    }
    public static string sBPLocationCode4
    {
      get { return "sBPLocationCode4"; }
    }
    public static string sCDRef
    {
      get { return "sCDRef"; }
    }
    public static string sCDSubject
    {
      get { return "sCDSubject"; }
    }
    public static string sEmployeeCode
    {
      get { return "sEmployeeCode"; }
    }
    public static string sCDRemark
    {
      get { return "sCDRemark"; }
    }
    public static string sCDComment
    {
      get { return "sCDComment"; }
    }
    public static string sCurrencyCode
    {
      get { return "sCurrencyCode"; }
    }
    public static string nCDExchange
    {
      get { return "nCDExchange"; }
    }
    public static string sCDPayTerm
    {
      get { return "sCDPayTerm"; }
    }
    public static string sCDTerms
    {
      get { return "sCDTerms"; }
    }
    public static string isCDVoid
    {
      get { return "isCDVoid"; }
    }
    public static string isCDInclusive
    {
      get { return "isCDInclusive"; }
    }
    public static string isCDDebit
    {
      get { return "isCDDebit"; }
    }
    public static string isCDCustomer
    {
      get { return "isCDCustomer"; }
    }
    public static string isCDInventory
    {
      get { return "isCDInventory"; }
    }
    public static string isPrintLH
    {
      get { return "isPrintLH"; }
    }
    public static string sCDDocuProperties
    {
      get { return "sCDDocuProperties"; }
    }
    public static string sLayoutCode
    {
      get { return "sLayoutCode"; }
    }
    public static string sLayoutSize
    {
      get { return "sLayoutSize"; }
    }
    public static string sDocuTitle
    {
      get { return "sDocuTitle"; }
    }
    public static string sDocuRef1
    {
      get { return "sDocuRef1"; }
    }
    public static string sDocuRef2
    {
      get { return "sDocuRef2"; }
    }
    public static string sDocuRef3
    {
      get { return "sDocuRef3"; }
    }
    public static string sDocuRef4
    {
      get { return "sDocuRef4"; }
    }
    public static string sDocuRef5
    {
      get { return "sDocuRef5"; }
    }
    public static string dtPostDate
    {
      get { return "dtPostDate"; }
    }
    public static string sInsert_id
    {
      get { return "sInsert_id"; }
    }
    public static string dtInsert_dt
    {
      get { return "dtInsert_dt"; }
    }
    public static string sLastUpdate_id
    {
      get { return "sLastUpdate_id"; }
    }
    public static string dtLastUpdate_dt
    {
      get { return "dtLastUpdate_dt"; }
    }
    public static string iConcurrency_id
    {
      get { return "iConcurrency_id"; }
    }
    public static string iModify_id
    {
      get { return "iModify_id"; }
    }
    /// <summary>
    /// Length properties return 0 for columns with no character length (int, datetime, numeric,
    /// bit, smallint), -1 for the ntext column, and the declared nvarchar size otherwise. For
    /// example, sCompanyCode is nvarchar(4), so it returns 4.
    /// </summary>
    public static int iCD_idMaxLength
    {
      get { return 0; }
    }
    public static int sCompanyCodeMaxLength
    {
      get { return 4; }
    }
    public static int sCDNumMaxLength
    {
      get { return 20; }
    }
    public static int dtCDDateMaxLength
    {
      get { return 0; }
    }
    public static int dtCDDueDateMaxLength
    {
      get { return 0; }
    }
    public static int sBPCodeMaxLength
    {
      get { return 20; }
    }
    public static int sBPLocationCodeMaxLength
    {
      get { return 10; }
    }
    public static int sBPLocationCode2MaxLength
    {
      get { return 10; }
    }
    public static int sBPLocationCode3MaxLength
    {
      get { return 10; }
    }
    public static int sBPLocationCode4MaxLength
    {
      get { return 10; }
    }
    public static int sCDRefMaxLength
    {
      get { return 50; }
    }
    public static int sCDSubjectMaxLength
    {
      get { return 100; }
    }
    public static int sEmployeeCodeMaxLength
    {
      get { return 20; }
    }
    public static int sCDRemarkMaxLength
    {
      get { return 4000; }
    }
    public static int sCDCommentMaxLength
    {
      get { return 4000; }
    }
    /// <summary>
    /// Matches nvarchar(3): a three-letter currency code fits, and a fourth character exceeds the
    /// column.
    /// </summary>
    public static int sCurrencyCodeMaxLength
    {
      get { return 3; }
    }
    public static int nCDExchangeMaxLength
    {
      get { return 0; }
    }
    public static int sCDPayTermMaxLength
    {
      get { return 4; }
    }
    public static int sCDTermsMaxLength
    {
      get { return 50; }
    }
    public static int isCDVoidMaxLength
    {
      get { return 0; }
    }
    public static int isCDInclusiveMaxLength
    {
      get { return 0; }
    }
    public static int isCDDebitMaxLength
    {
      get { return 0; }
    }
    public static int isCDCustomerMaxLength
    {
      get { return 0; }
    }
    public static int isCDInventoryMaxLength
    {
      get { return 0; }
    }
    public static int isPrintLHMaxLength
    {
      get { return 0; }
    }
    /// <summary>
    /// This is the only negative length here, and it sets the ntext column apart from the 0 used
    /// for non-text columns.
    /// </summary>
    public static int sCDDocuPropertiesMaxLength
    {
      get { return -1; }
    }
    public static int sLayoutCodeMaxLength
    {
      get { return 10; }
    }
    public static int sLayoutSizeMaxLength
    {
      get { return 10; }
    }
    public static int sDocuTitleMaxLength
    {
      get { return 50; }
    }
    public static int sDocuRef1MaxLength
    {
      get { return 50; }
    }
    public static int sDocuRef2MaxLength
    {
      get { return 50; }
    }
    public static int sDocuRef3MaxLength
    {
      get { return 50; }
    }
    public static int sDocuRef4MaxLength
    {
      get { return 50; }
    }
    public static int sDocuRef5MaxLength
    {
      get { return 50; }
    }
    public static int dtPostDateMaxLength
    {
      get { return 0; }
    }
    /// <summary>
    /// The two user-id columns, sInsert_id and sLastUpdate_id, are both nvarchar(50) and report 50.
    /// </summary>
    public static int sInsert_idMaxLength
    {
      get { return 50; }
    }
    public static int dtInsert_dtMaxLength
    {
      get { return 0; }
    }
    public static int sLastUpdate_idMaxLength
    {
      get { return 50; }
    }
    public static int dtLastUpdate_dtMaxLength
    {
      get { return 0; }
    }
    /// <summary>
    /// 0 because iConcurrency_id is smallint, a numeric type whose range runs from -32768 to 32767
    /// rather than having a character length.
    /// </summary>
    public static int iConcurrency_idMaxLength
    {
      get { return 0; }
    }
    /// <summary>
    /// iModify_id is the only smallint column declared NOT NULL, while iConcurrency_id allows NULL;
    /// both report 0.
    /// </summary>
    public static int iModify_idMaxLength
    {
      get { return 0; }
    }
  }
}
