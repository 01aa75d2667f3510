using System.Collections.Generic;
using System.Data.SqlClient;

namespace JALRABEX.BusinessLayer
{
  /// <summary>
  /// The business and persistent logic for the jalrabexChart table
  /// </summary>
  public class Chart : ChartDC
  {      
    /// <summary>
    /// Constructor
    /// </summary>
    public Chart()
    {
    }

    /// <summary>
    /// Overloaded Constructor
    /// </summary>
    public Chart(SqlConnection cn) : base(cn)
    {
    }

    /// <summary>
    /// Creates the table
    /// </summary>
    public static void CreateTable(SqlConnection cn)
    {   
      // Only the table is created here. The foreign keys come from CreateForeignKey, which must
      // run after both this table and jalrabexCurrency exist.
      string cmd = CreateTableSQL();
      VALNOLIAUtility.ExecuteNonQuery(cmd, cn);

    }//CreateTable

    /// <summary>
    /// Returns a string with the Create Table SQL
    /// </summary>
    public static string CreateTableSQL()
    {   
      string cmd = "CREATE TABLE jalrabexChart (";

      cmd += "[iChart_id] int NOT NULL, ";
      cmd += "[sChartCode] nvarchar(20) NOT NULL, ";
      cmd += "[sCategoryCode] nvarchar(2) NOT NULL, ";
      cmd += "[sChartDescription] nvarchar(50) NULL, ";
      cmd += "[sChartDep] nvarchar(20) NULL, ";
      cmd += "[sCurrencyCode] nvarchar(3) NULL, ";
      cmd += "[sChartBank] nvarchar(20) NULL, ";
      cmd += "[isChartOpenItem] bit NULL, ";
      cmd += "[isChartInactive] bit NULL, ";
      cmd += "[sChartGrpCode] nvarchar(20) NULL, ";
      cmd += "[sInsert_id] nvarchar(50) NULL, ";
      cmd += "[dtInsert_dt] datetime NULL, ";
      cmd += "[sLastUpdate_id] nvarchar(50) NULL, ";
      cmd += "[dtLastUpdate_dt] datetime NULL, ";
      cmd += "[iConcurrency_id] smallint NULL ";


      // iChart_id has no identity, so the key value always comes from the inserting code.
      // ChartDC.InsertSQL normally supplies MAX(iChart_id) + 1.
      cmd += ", CONSTRAINT PK_jalrabexChart PRIMARY KEY (";

      cmd += "iChart_id ";

      cmd += ") ";


      // The self-referencing foreign key can point at sChartCode only because of this unique
      // constraint. SQL Server requires a referenced column to be a primary key or unique.
      cmd += ", CONSTRAINT IX_jalrabexChart UNIQUE (";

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
      List<string> cmds = new List<string>();
      string cmd;

      // A non-NULL sChartDep must equal the sChartCode of an existing row in the same table. SQL
      // Server does not check a NULL sChartDep.
      cmd = "ALTER TABLE jalrabexChart ADD CONSTRAINT FK_jalrabexChart_jalrabexChart FOREIGN KEY(";
      cmd += "sChartDep ";
      cmd += ") REFERENCES jalrabexChart (";
      cmd += "sChartCode ";
      cmd += ")";
      cmds.Add(cmd);

      // jalrabexCurrency must already exist with sCurrencyCode as its primary key or a unique
      // column.
      cmd = "ALTER TABLE jalrabexChart ADD CONSTRAINT FK_jalrabexChart_jalrabexCurrency FOREIGN KEY(";
      cmd += "sCurrencyCode ";
      cmd += ") REFERENCES jalrabexCurrency (";
      cmd += "sCurrencyCode ";
      cmd += ")";
      cmds.Add(cmd);

      return cmds;
    }//CreateForeignKeySQL

  }//Chart
}//JALRABEX.BusinessLayer
