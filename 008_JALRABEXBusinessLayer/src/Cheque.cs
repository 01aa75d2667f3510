using System.Collections.Generic;
using System.Data.SqlClient;

namespace JALRABEX.BusinessLayer
{
  /// <summary>
  /// The business and persistent logic for the jalrabexCheque table
  /// </summary>
  public class Cheque : ChequeDC
  {      
    /// <summary>
    /// Constructor
    /// </summary>
    public Cheque()
    {
    }

    /// <summary>
    /// Overloaded Constructor
    /// </summary>
    public Cheque(SqlConnection cn) : base(cn)
    {
    }

    /// <summary>
    /// Creates the table
    /// </summary>
    public static void CreateTable(SqlConnection cn)
    {   
      // Only the table is created. CreateForeignKey adds no constraints for this table.
      string cmd = CreateTableSQL();
      VALNOLIAUtility.ExecuteNonQuery(cmd, cn);

    }//CreateTable

    /// <summary>
    /// Returns a string with the Create Table SQL
    /// </summary>
    public static string CreateTableSQL()
    {   
      string cmd = "CREATE TABLE jalrabexCheque (";

      cmd += "[iCheque_id] int NOT NULL, ";
      cmd += "[sCompanyCode] nvarchar(4) NOT NULL, ";
      cmd += "[sChartCode] nvarchar(20) NOT NULL, ";
      cmd += "[sDescription] nvarchar(50) NULL, ";
      cmd += "[isOpenItem] bit NULL, ";
      cmd += "[isInactive] bit NULL, ";
      cmd += "[sChequePrefix] nvarchar(5) NULL, ";
      // iChequeNum is NOT NULL and has no default, so every insert must supply a value.
      cmd += "[iChequeNum] int NOT NULL, ";
      cmd += "[sInsert_id] nvarchar(50) NULL, ";
      cmd += "[dtInsert_dt] datetime NULL, ";
      cmd += "[sLastUpdate_id] nvarchar(50) NULL, ";
      cmd += "[dtLastUpdate_dt] datetime NULL, ";
      cmd += "[iConcurrency_id] smallint NULL ";


      // iCheque_id has no identity, so the key value always comes from the inserting code.
      cmd += ", CONSTRAINT PK_jalrabexCheque PRIMARY KEY (";

      cmd += "iCheque_id ";

      cmd += ") ";


      // Uniqueness applies to the pair. One sChartCode may appear under several company codes, but
      // only once per company.
      cmd += ", CONSTRAINT IX_jalrabexCheque UNIQUE (";

      cmd += "sCompanyCode, ";
      cmd += "sChartCode ";

      cmd += ") ";

      cmd += ")";

      return cmd;
    }//CreateTableSQL

    /// <summary>
    /// Creates the foriegn keys
    /// </summary>
    public static void CreateForeignKey(SqlConnection cn)
    {
      List<string> cmds = CreateForeignKeySQL();

      foreach (string cmd in cmds)
      {
        VALNOLIAUtility.ExecuteNonQuery(cmd, cn);
      }//foreach
    }//CreateForeignKey

    /// <summary>
    /// Returns a string array containing the foriegn key SQL statements
    /// </summary>
    public static List<string> CreateForeignKeySQL()
    {
      // The list is empty, so CreateForeignKey executes nothing, and sChartCode is not tied to
      // jalrabexChart by any constraint.
      return new List<string>();
    }//CreateForeignKeySQL

  }//Cheque
}//JALRABEX.BusinessLayer
