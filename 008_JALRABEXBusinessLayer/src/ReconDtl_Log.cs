/*
 * Builds and runs the SQL Server DDL for the jalrabexReconDtl_Log table. CreateTableSQL yields one
 * CREATE TABLE statement keyed on iReconDtl_id, and CreateForeignKeySQL yields the statement that
 * links iRecon_id to jalrabexRecon_Log. CreateTable and CreateForeignKey pass that SQL to
 * VALNOLIAUtility.ExecuteNonQuery on the caller's open connection. The foreign key step can only
 * succeed after this table and jalrabexRecon_Log both exist.
 */
using System.Data.SqlClient;
using System.Collections.Generic;

namespace JALRABEX.BusinessLayer
{
  public class ReconDtl_Log : ReconDtl_LogDC
  {

    public ReconDtl_Log()
      : base()
    {

    }

    public ReconDtl_Log(SqlConnection cn)
      : base(cn)
    {

    }

    static public void CreateTable(SqlConnection cn)
    {
      VALNOLIAUtility.ExecuteNonQuery(CreateTableSQL(), cn);
    }

    static public string CreateTableSQL()
    {
      string SQL = "CREATE TABLE jalrabexReconDtl_Log (";
			SQL += "[iReconDtl_id] int NOT NULL, ";
			SQL += "[iRecon_id] int NOT NULL, ";
			SQL += "[sCompanyCode] nvarchar(4) NOT NULL, ";
			SQL += "[sReconNum] nvarchar(20) NOT NULL, ";
			SQL += "[sDocuType] nvarchar(2) NOT NULL, ";
			SQL += "[sDocuNum] nvarchar(20) NOT NULL, ";
			// numeric(14, 2) keeps 2 decimal places and 12 integer digits, so the largest amount
			// it stores is 999999999999.99.
			SQL += "[nAmt] numeric(14, 2) NOT NULL, ";
			SQL += "[sInsert_id] nvarchar(50) NULL, ";
			SQL += "[dtInsert_dt] datetime NULL, ";
			SQL += "[sLastUpdate_id] nvarchar(50) NULL, ";
			SQL += "[dtLastUpdate_dt] datetime NULL, ";
			SQL += "[iConcurrency_id] smallint NULL ";
			// The leading comma closes the column list, so the primary key clause becomes one more
			// element of the table definition.
			SQL += ", CONSTRAINT PK_jalrabexReconDtl_Log PRIMARY KEY (";
      SQL += "iReconDtl_id ";
			SQL += ") ";
      SQL += ")";
      return SQL;
    }

    static public void CreateForeignKey(SqlConnection cn)
    {
      List<string> SQL = CreateForeignKeySQL();
      // Statements run one at a time in list order; a failing statement stops the loop and the
      // remaining ones are not run.
      foreach(string eachSQL in SQL)
      {
        VALNOLIAUtility.ExecuteNonQuery(eachSQL, cn);
      }
    }

    /// <summary>
    /// Returns a list so that each constraint can be executed as its own statement; it currently
    /// holds a single entry.
    /// </summary>
    static public List<string> CreateForeignKeySQL()
    {
      List<string> arrList = new List<string>();
      string SQL;

      SQL = "ALTER TABLE jalrabexReconDtl_Log ADD CONSTRAINT FK_jalrabexReconDtl_Log_jalrabexRecon_Log FOREIGN KEY(";
      SQL += "iRecon_id ";
      SQL += ") REFERENCES jalrabexRecon_Log (";
      SQL += "iRecon_id ";
      SQL += ")";
      arrList.Add(SQL);

      return arrList;
    }

   }

}
