/*
 * Extends ReportDC with static helpers that create the jalrabexReport table and its foreign keys
 * on a given connection. Each helper builds the SQL in a companion method, and the matching
 * execute method passes that text to VALNOLIAUtility.ExecuteNonQuery.
 */
using System.Data.SqlClient;
using JALRABEX.BusinessLayer;

namespace JALRABEX.BusinessLayer
{
/// <summary>
/// Summary description for ReportBO.
/// </summary>
public class ReportBO : ReportDC
{
  public ReportBO()
	{
	}

	public ReportBO(SqlConnection cn): base(cn)
	{
	}

  #region Create Table

  public static void CreateTable(SqlConnection cn)
  {
    VALNOLIAUtility.ExecuteNonQuery(CreateTableSQL(), cn);
  }
  /// <summary>
  /// Column sizes match ReportDCSchema: 20 for sReportName, 50 for the two user-id columns, and
  /// ntext for sReportCode, whose max length is reported as -1. The key and both name and code
  /// columns are NOT NULL; the audit columns allow NULL.
  /// </summary>
  public static string CreateTableSQL()
  {
	  string s = "CREATE TABLE jalrabexReport (";
    s += "[iReport_id] int NOT NULL, ";
    s += "[sReportName] nvarchar(20) NOT NULL, ";
    s += "[sReportCode] ntext NOT NULL, ";
    s += "[sInsert_id] nvarchar(50) NULL, ";
    s += "[dtInsert_dt] datetime NULL, ";
    s += "[sLastUpdate_id] nvarchar(50) NULL, ";
    s += "[dtLastUpdate_dt] datetime NULL, ";
    s += "[iConcurrency_id] smallint NULL " ;
    s += ", CONSTRAINT PK_jalrabexReport PRIMARY KEY (";
    s += "iReport_id " ;
    s += ") " ;
    s += ")";
    return s;
  }
  #endregion

  #region Create Foreign Keys
  public static void CreateForeignKey(SqlConnection cn)
  {
    System.Collections.Generic.List<string> sSQL = CreateForeignKeySQL();
    
    foreach(string s in sSQL)
    {
      VALNOLIAUtility.ExecuteNonQuery(s, cn);
    }
  }

  /// <summary>
  /// The list comes back empty, so CreateForeignKey runs no statements.
  /// </summary>
  public static System.Collections.Generic.List<string> CreateForeignKeySQL()
  {
    System.Collections.Generic.List<string> s = new System.Collections.Generic.List<string>();

    return(s);
  }
  #endregion


}
}
