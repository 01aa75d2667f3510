/*
 * Defines the schema for the jalrabexQO table and runs it against a SQL Server connection, on top
 * of the data access inherited from QODC. CreateTable executes the CREATE TABLE text from
 * CreateTableSQL. CreateForeignKey then executes the five ALTER TABLE statements from
 * CreateForeignKeySQL, one at a time, in list order. The table has to exist before
 * CreateForeignKey is called, and so do the referenced tables with matching key columns.
 */
using System.Data.SqlClient;

namespace JALRABEX.BusinessLayer
{
  /// <summary>
  ///   Business Layer class untuk jalrabexQO
  /// </summary>    
  public class QO : QODC
  {
    /// <summary>
    /// Adds nothing beyond the base QODC construction.
    /// </summary>
    public QO() : base()
    {
    }

    /// <summary>
    /// Hands the given connection straight to QODC.
    /// </summary>
    public QO(SqlConnection cn) : base(cn)
    {
    }
  /// <summary>
  /// Builds the CREATE TABLE text and runs it on cn. This fails if jalrabexQO already exists.
  /// </summary>
  public static void CreateTable(SqlConnection cn)
{
VALNOLIAUtility.ExecuteNonQuery(CreateTableSQL(), cn);
}

public static string CreateTableSQL()
{

  // iQO_id has no IDENTITY, so every insert must supply the id itself.
  string sSQLCommand = "CREATE TABLE jalrabexQO (";
  sSQLCommand += "[iQO_id] int NOT NULL, ";
  sSQLCommand += "[sCompanyCode] nvarchar(4) NOT NULL, ";
  sSQLCommand += "[sQONum] nvarchar(20) NOT NULL, ";
  sSQLCommand += "[sQORevise] nvarchar(2) NOT NULL, ";
  sSQLCommand += "[dtQODate] datetime NOT NULL, ";
  sSQLCommand += "[sBPCode] nvarchar(20) NOT NULL, ";
  sSQLCommand += "[sBPLocationCode] nvarchar(10) NULL, ";
  sSQLCommand += "[sBPLocationCode2] nvarchar(10) NULL, ";
  sSQLCommand += "[sBPLocationCode3] nvarchar(10) NULL, ";
  sSQLCommand += "[sBPLocationCode4] nvarchar(10) NULL, ";
  sSQLCommand += "[sQORef] nvarchar(50) NULL, ";
  sSQLCommand += "[sQOSubject] nvarchar(100) NULL, ";
  sSQLCommand += "[sEmployeeCode] nvarchar(20) NULL, ";
  sSQLCommand += "[sQORemark] nvarchar(4000) NULL, ";
  sSQLCommand += "[sQOComment] nvarchar(4000) NULL, ";
  sSQLCommand += "[sCurrencyCode] nvarchar(3) NOT NULL, ";
  sSQLCommand += "[nQOExchange] numeric(18, 6) NOT NULL, ";
  sSQLCommand += "[sQOPayTerm] nvarchar(4) NULL, ";
  sSQLCommand += "[sQOTerms] nvarchar(50) NULL, ";
  sSQLCommand += "[isQOApproved] bit NULL, ";
  sSQLCommand += "[isQOClose] bit NULL, ";
  sSQLCommand += "[isQOVoid] bit NULL, ";
  sSQLCommand += "[isQOInclusive] bit NULL, ";
  sSQLCommand += "[isQOContract] bit NULL, ";
  sSQLCommand += "[isQOInvoice] bit NULL, ";
  sSQLCommand += "[isPrintLH] bit NULL, ";
  sSQLCommand += "[sQODocuProperties] ntext NULL, ";
  sSQLCommand += "[sLayoutCode] nvarchar(10) NULL, ";
  sSQLCommand += "[sLayoutSize] nvarchar(10) NULL, ";
  sSQLCommand += "[sDocuTitle] nvarchar(50) NULL, ";
  sSQLCommand += "[sDocuRef1] nvarchar(50) NULL, ";
  sSQLCommand += "[sDocuRef2] nvarchar(50) NULL, ";
  sSQLCommand += "[sDocuRef3] nvarchar(50) NULL, ";
  sSQLCommand += "[sDocuRef4] nvarchar(50) NULL, ";
  sSQLCommand += "[sDocuRef5] nvarchar(50) NULL, ";
  sSQLCommand += "[sInsert_id] nvarchar(50) NULL, ";
  sSQLCommand += "[dtInsert_dt] datetime NULL, ";
  sSQLCommand += "[sLastUpdate_id] nvarchar(50) NULL, ";
  sSQLCommand += "[dtLastUpdate_dt] datetime NULL, ";
  sSQLCommand += "[iConcurrency_id] smallint NULL ";
  // iQO_id alone is the primary key.
  sSQLCommand += ", CONSTRAINT PK_jalrabexQO PRIMARY KEY (";
  sSQLCommand += "iQO_id ";
  sSQLCommand += ") ";
  // A QO number is unique within one company, but two companies can use the same one. sQORevise is
  // not part of this key, so two revisions with the same sQONum in one company collide.
  sSQLCommand += ", CONSTRAINT IX_jalrabexQO UNIQUE (";
  sSQLCommand += "sCompanyCode, ";
  sSQLCommand += "sQONum ";
  sSQLCommand += ") ";
  sSQLCommand += ")";
  return sSQLCommand;	
}
 /// <summary>
 /// Runs each statement on cn in order. A failure stops the loop, so constraints added before it
 /// stay in place.
 /// </summary>
 public static void CreateForeignKey(SqlConnection cn)
{
  System.Collections.Generic.List<string> lSQL = CreateForeignKeySQL();
  foreach (string sSQLCommand in lSQL)
  {
VALNOLIAUtility.ExecuteNonQuery(sSQLCommand, cn);
  }
}

/// <summary>
/// Returns the statements without running them, so callers can inspect or run them themselves.
/// </summary>
public static System.Collections.Generic.List<string> CreateForeignKeySQL()
{
    System.Collections.Generic.List<string> lSQL = new System.Collections.Generic.List<string>();
    // A composite key on business partner plus location. Under SQL Server rules, the check is
    // skipped for rows whose sBPLocationCode is NULL.
    var sSQLCommand = "ALTER TABLE jalrabexQO ADD CONSTRAINT FK_jalrabexQO_jalrabexBPLocation FOREIGN KEY(";
    sSQLCommand += "sBPCode, ";
    sSQLCommand += "sBPLocationCode ";
    sSQLCommand += ") REFERENCES jalrabexBPLocation (";
    sSQLCommand += "sBPCode, ";
    sSQLCommand += "sBPLocationCode ";
    sSQLCommand += ")";
   lSQL.Add(sSQLCommand);
   sSQLCommand = "ALTER TABLE jalrabexQO ADD CONSTRAINT FK_jalrabexQO_jalrabexCompany FOREIGN KEY(";
    sSQLCommand += "sCompanyCode ";
    sSQLCommand += ") REFERENCES jalrabexCompany (";
    sSQLCommand += "sCompanyCode ";
    sSQLCommand += ")";
    lSQL.Add(sSQLCommand);
    
    sSQLCommand = "ALTER TABLE jalrabexQO ADD CONSTRAINT FK_jalrabexQO_jalrabexCurrency FOREIGN KEY(";
    sSQLCommand += "sCurrencyCode ";
    sSQLCommand += ") REFERENCES jalrabexCurrency (";
    sSQLCommand += "sCurrencyCode ";
    sSQLCommand += ")";
    lSQL.Add(sSQLCommand);
    
    sSQLCommand = "ALTER TABLE jalrabexQO ADD CONSTRAINT FK_jalrabexQO_jalrabexEmployee FOREIGN KEY(";
    sSQLCommand += "sEmployeeCode ";
    sSQLCommand += ") REFERENCES jalrabexEmployee (";
    sSQLCommand += "sEmployeeCode ";
    sSQLCommand += ")";
    lSQL.Add(sSQLCommand);
    
    // The column names differ here: sQOPayTerm refers to sPayCode in jalrabexPayTerm.
    sSQLCommand = "ALTER TABLE jalrabexQO ADD CONSTRAINT FK_jalrabexQO_jalrabexPayTerm FOREIGN KEY(";
    sSQLCommand += "sQOPayTerm ";
    sSQLCommand += ") REFERENCES jalrabexPayTerm (";
    sSQLCommand += "sPayCode ";
    sSQLCommand += ")";
    lSQL.Add(sSQLCommand);
    
    return lSQL;
}
} // End of Class
} // End of Namespace
