using System.Data.SqlClient;

namespace JALRABEX.BusinessLayer
{
  /// <summary>
  /// Represents the jalrabexDODtl_Log business logic layer.
  /// </summary>
  public class DODtl_Log : DODtl_LogDC
  {
    /// <summary>
    /// Basic constructor
    /// </summary>
    public DODtl_Log() : base()
    {
    }
    /// <summary>
    /// Overload that passes the given connection to the base class instead of creating the object
    /// without one.
    /// </summary>
    public DODtl_Log(SqlConnection cn) : base(cn)
    {
    }

    /// <summary>
    /// Creates the jalrabexDODtl_Log table
    /// </summary>
    public static void CreateTable(SqlConnection cn)
    {
      // Runs the generated CREATE TABLE text as a single statement on the given connection; it
      // fails if the table already exists.
      VALNOLIAUtility.ExecuteNonQuery(CreateTableSQL(), cn);
    }

    /// <summary>
    /// Create the SQL for creating the jalrabexDODtl_Log table.
    /// </summary>
    public static string CreateTableSQL()
    {
      // The column list must stay in step with the names and lengths in DODtl_LogDCSchema, or
      // values sized by that class will be truncated or rejected here.
      string sSQL;
      sSQL = "CREATE TABLE jalrabexDODtl_Log (";
      sSQL += "[iDODtl_id] int NOT NULL, ";
      sSQL += "[iDO_id] int NOT NULL, ";
      sSQL += "[sCompanyCode] nvarchar(4) NOT NULL, ";
      sSQL += "[sDONum] nvarchar(20) NOT NULL, ";
      sSQL += "[iDODtlLine] int NOT NULL, ";
      sSQL += "[sDODtlSN] nvarchar(5) NULL, ";
      sSQL += "[sItemCode] nvarchar(50) NULL, ";
      sSQL += "[sDODtlDescription] nvarchar(1000) NULL, ";
      // Quantity, price and amount keep six decimal places; the discount, tax and total columns
      // below keep only two, so values copied between them are rounded.
      sSQL += "[nDODtlQty] numeric(18, 6) NULL, ";
      sSQL += "[nDODtlPrice] numeric(18, 6) NULL, ";
      sSQL += "[nDODtlAmount] numeric(18, 6) NULL, ";
      sSQL += "[sDODtlUOM] nvarchar(20) NULL, ";
      sSQL += "[sUOMCode] nvarchar(20) NULL, ";
      // numeric(5, 2) holds at most 999.99, so a percentage must fit three integer digits.
      sSQL += "[nDODtlDiscPct] numeric(5, 2) NULL, ";
      sSQL += "[nDODtlDiscAmt] numeric(14, 2) NULL, ";
      sSQL += "[sTaxCode] nvarchar(10) NULL, ";
      sSQL += "[nDODtlTAmt] numeric(14, 2) NULL, ";
      sSQL += "[nDODtlTGst] numeric(14, 2) NULL, ";
      sSQL += "[nDODtlTTotal] numeric(14, 2) NULL, ";
      sSQL += "[nDODtlAAmt] numeric(14, 2) NULL, ";
      sSQL += "[nDODtlAGst] numeric(14, 2) NULL, ";
      sSQL += "[nDODtlATotal] numeric(14, 2) NULL, ";
      sSQL += "[sDODtlRefNum] nvarchar(20) NULL, ";
      sSQL += "[iDODtlRefLine] int NULL, ";
      sSQL += "[sWarehouseCode] nvarchar(10) NULL, ";
      sSQL += "[sStockLocation] nvarchar(10) NULL, ";
      sSQL += "[sStockLot] nvarchar(10) NULL, ";
      sSQL += "[sJobCode] nvarchar(20) NULL, ";
      sSQL += "[sCostCode] nvarchar(20) NULL, ";
      sSQL += "[isDOItemInventory] bit NULL, ";
      sSQL += "[isDOItemRemark] bit NULL, ";
      sSQL += "[sDODtlRemark] ntext NULL, ";
      sSQL += "[sInsert_id] nvarchar(50) NULL, ";
      sSQL += "[dtInsert_dt] datetime NULL, ";
      sSQL += "[sLastUpdate_id] nvarchar(50) NULL, ";
      sSQL += "[dtLastUpdate_dt] datetime NULL, ";
      sSQL += "[iConcurrency_id] smallint NULL ";
      // The primary key is iDODtl_id alone, so each detail id can appear only once in this history
      // table.
      sSQL += ", CONSTRAINT PK_jalrabexDODtl_Log PRIMARY KEY (";
      sSQL += "iDODtl_id ";
      sSQL += ") ";
      sSQL += ")";
      return (sSQL);
    }

    /// <summary>
    /// Create the jalrabexDODtl_Log foreign key constriants
    /// </summary>
    public static void CreateForeignKey(SqlConnection cn)
    {
      // Statements run in list order, and a failure stops the loop with any earlier constraints
      // already created.
      System.Collections.Generic.List<string> coSQL = CreateForeignKeySQL();
      foreach (string sSQL in coSQL){VALNOLIAUtility.ExecuteNonQuery(sSQL, cn);};
    }

    /// <summary>
    /// Create the SQL for creating the jalrabexDODtl_Log foreign key constriant.
    /// </summary>
    public static System.Collections.Generic.List<string> CreateForeignKeySQL()
    {
      System.Collections.Generic.List<string> coSQL = new System.Collections.Generic.List<string>();
      string sSQL;
      // The referenced table jalrabexDO_Log must already exist with iDO_id as a key, so this runs
      // after both tables are created.
      sSQL = "ALTER TABLE jalrabexDODtl_Log ADD CONSTRAINT FK_jalrabexDODtl_Log_jalrabexDO_Log FOREIGN KEY(";
      sSQL += "iDO_id ";
      sSQL += ") REFERENCES jalrabexDO_Log (";
      sSQL += "iDO_id ";
      sSQL += ")";
      // Only one constraint is returned, but the list form lets callers run every statement the
      // same way.
      coSQL.Add(sSQL);
      return (coSQL);
    }

  } // end class DODtl_Log
} // end namespace
