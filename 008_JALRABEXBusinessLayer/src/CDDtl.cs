using System;
using System.Collections.Generic;

using System.Data.SqlClient;


namespace JALRABEX.BusinessLayer
{
  /// <summary> 
  /// CDDtl Business Layer Logic
  /// </summary>
  public class CDDtl : CDDtlDC
  {
    #region Constructors
    /// <summary>
    /// Default Constructor
    /// </summary>
    public CDDtl() : base()
    {
    }
    /// <summary>
    /// This Constructor will initialize the CDDtl object with the input connection parameter
    /// </summary>
    /// <param name="cn">
    /// Type:System.Data.SqlClient.SqlConnection <br />
    /// Database connection to be used for this object to communicate with Database<br />
    /// </param>
    public CDDtl(SqlConnection cn) : base(cn)
    {
    }
    #endregion

    #region Static Methods
    /// <summary>
    /// This method can be used to create database table based on structure defined in this class
    /// </summary>
    public static void CreateTable(SqlConnection cn)
    {
      // The statement fails if jalrabexCDDtl already exists, so call this once per database and
      // before CreateForeignKey.
      VALNOLIAUtility.ExecuteNonQuery(CreateTableSQL(), cn);
    }

    /// <summary>
    /// CREATE TABLE script for SQLServer database of CDDtl
    /// </summary>
    public static String CreateTableSQL()
    {
      // The script is built as one string and sent as a single batch, so each column clause must
      // end in ", " except the last.
      String sql;
      // The table name here must match the one used in CreateForeignKeySQL, or the ALTER TABLE
      // statements there will not find it.
      sql = "CREATE TABLE jalrabexCDDtl (";
      // The key column has no IDENTITY, so every insert must supply a unique iCDDtl_id itself. A
      // duplicate value is rejected by the primary key.
      sql += "[iCDDtl_id] int NOT NULL, ";
      // Company codes longer than 4 characters are rejected on insert. sCompanyCodeMaxLength
      // returns the same 4 and must be changed along with this line.
      sql += "[sCompanyCode] nvarchar(4) NOT NULL, ";
      sql += "[sCDNum] nvarchar(20) NOT NULL, ";
      // Holds at most 5 characters, so a line number such as "00001" fits but "100000" does not.
      sql += "[sCDDtlSN] nvarchar(5) NULL, ";
      sql += "[sItemChart] nvarchar(20) NULL, ";
      sql += "[sItemCode] nvarchar(50) NULL, ";
      sql += "[sCDDtlDescription] nvarchar(1000) NULL, ";
      // numeric(18, 6) keeps 12 digits before the point and 6 after, so the largest quantity is
      // 999999999999.999999. Quantity, price and amount share this scale, which lets fractional
      // unit prices keep their precision.
      sql += "[nCDDtlQty] numeric(18, 6) NULL, ";
      sql += "[nCDDtlPrice] numeric(18, 6) NULL, ";
      sql += "[nCDDtlAmount] numeric(18, 6) NULL, ";
      sql += "[sCDDtlUOM] nvarchar(20) NULL, ";
      sql += "[sUOMCode] nvarchar(20) NULL, ";
      // numeric(14, 2) keeps 12 digits before the point and 2 after. SQL Server rounds extra
      // decimals when storing, so 12.345 is stored as 12.35.
      sql += "[nCDDtlDiscAmt] numeric(14, 2) NULL, ";
      // numeric(5, 2) allows at most 999.99, so 100.00 fits. A value of 1000 or more fails with an
      // arithmetic overflow error.
      sql += "[nCDDtlDiscPct] numeric(5, 2) NULL, ";
      // The length of 10 must stay compatible with jalrabexTax.sTaxCode, because the foreign key
      // in CreateForeignKeySQL links the two columns.
      sql += "[sTaxCode] nvarchar(10) NULL, ";
      // The T, A and L groups each hold an amount, a GST figure and a total, all at two decimals.
      // Values that come from the six-decimal columns above are rounded when stored here.
      sql += "[nCDDtlTAmt] numeric(14, 2) NULL, ";
      sql += "[nCDDtlTGst] numeric(14, 2) NULL, ";
      sql += "[nCDDtlTTotal] numeric(14, 2) NULL, ";
      sql += "[nCDDtlAAmt] numeric(14, 2) NULL, ";
      sql += "[nCDDtlAGst] numeric(14, 2) NULL, ";
      sql += "[nCDDtlATotal] numeric(14, 2) NULL, ";
      sql += "[nCDDtlLAmt] numeric(14, 2) NULL, ";
      sql += "[nCDDtlLGst] numeric(14, 2) NULL, ";
      sql += "[nCDDtlLTotal] numeric(14, 2) NULL, ";
      sql += "[nCDDtlCost] numeric(14, 2) NULL, ";
      sql += "[sWarehouseCode] nvarchar(10) NULL, ";
      sql += "[sStockLocation] nvarchar(10) NULL, ";
      sql += "[sStockLot] nvarchar(10) NULL, ";
      // This column is nullable, so a line with no job code passes the jalrabexJob foreign key
      // without any check.
      sql += "[sJobCode] nvarchar(20) NULL, ";
      sql += "[sCostCode] nvarchar(20) NULL, ";
      sql += "[sCDChartDebit] nvarchar(20) NULL, ";
      sql += "[sCDChartCredit] nvarchar(20) NULL, ";
      sql += "[sCDChartTax] nvarchar(20) NULL, ";
      sql += "[sCDChartCost] nvarchar(20) NULL, ";
      sql += "[sCDChartStock] nvarchar(20) NULL, ";
      sql += "[sCDDtlPermit] nvarchar(20) NULL, ";
      // ntext has no length limit, so sCDDtlRemarkMaxLength returns -1 rather than a character
      // count.
      sql += "[sCDDtlRemark] ntext NULL, ";
      sql += "[isCDItemInventory] bit NULL, ";
      sql += "[isCDItemRemark] bit NULL, ";
      sql += "[sInsert_id] nvarchar(50) NULL, ";
      // SQL Server datetime starts at the year 1753 and is stored to about 3 milliseconds, so
      // earlier dates or finer times cannot be kept.
      sql += "[dtInsert_dt] datetime NULL, ";
      sql += "[sLastUpdate_id] nvarchar(50) NULL, ";
      sql += "[dtLastUpdate_dt] datetime NULL, ";
      // smallint holds values only up to 32767. This is the last column, so it has no trailing
      // comma; the constraint clause below supplies its own leading comma.
      sql += "[iConcurrency_id] smallint NULL ";

      // The primary key covers iCDDtl_id only. sCompanyCode and sCDNum are therefore not part of
      // the key and do not make a line unique on their own.
      sql += ", CONSTRAINT PK_jalrabexCDDtl PRIMARY KEY (";
      sql += "iCDDtl_id ";
      sql += ") ";
      // This closes the column list opened after the table name.
      sql += ")";

      return sql;
    }

    /// <summary>
    /// This method will create all the predefined foreign key constraints
    /// </summary>
    public static void CreateForeignKey(SqlConnection cn)
    {
      // The table from CreateTable and all referenced tables (jalrabexCD, jalrabexItemDtl,
      // jalrabexJob, jalrabexTax) must exist before these statements run.
      List<String> sckSQL = CreateForeignKeySQL();
      // Each constraint is executed on its own in list order, and no transaction is opened here.
      // If one statement fails, the constraints added before it stay in place, and running the
      // method again fails on those that already exist.
      foreach (String sql in sckSQL)
        VALNOLIAUtility.ExecuteNonQuery(sql, cn);
    }

    /// <summary>
    /// This method will return predefined foreign key constraint for SQL Server database
    /// </summary>
    public static List<String> CreateForeignKeySQL()
    {
      // Each entry in the list is one complete ALTER TABLE statement that can be run separately.
      List<String> sql = new List<string>();
      String data;

      // Each referenced column list must match a primary key or unique constraint on the target
      // table. The columns are paired by position, not by name.
      data = "ALTER TABLE jalrabexCDDtl ADD CONSTRAINT FK_jalrabexCDDtl_jalrabexCD FOREIGN KEY(";
      data += "sCompanyCode, ";
      data += "sCDNum ";
      data += ") REFERENCES jalrabexCD (";
      data += "sCompanyCode, ";
      data += "sCDNum ";
      data += ")";
      sql.Add(data);
      // This is a composite key. When sItemCode is NULL, SQL Server skips the check, so lines
      // without an item are allowed.
      data = "ALTER TABLE jalrabexCDDtl ADD CONSTRAINT FK_jalrabexCDDtl_jalrabexItemDtl FOREIGN KEY(";
      // sCompanyCode must match jalrabexItemDtl as well, so an item code is only accepted for the
      // same company.
      data += "sCompanyCode, ";
      data += "sItemCode ";
      data += ") REFERENCES jalrabexItemDtl (";
      data += "sCompanyCode, ";
      data += "sItemCode ";
      data += ")";
      sql.Add(data);
      // A single-column key. Every non-null sJobCode must already exist in jalrabexJob, and
      // deleting a job row that is still in use fails.
      data = "ALTER TABLE jalrabexCDDtl ADD CONSTRAINT FK_jalrabexCDDtl_jalrabexJob FOREIGN KEY(";
      data += "sJobCode ";
      data += ") REFERENCES jalrabexJob (";
      data += "sJobCode ";
      data += ")";
      sql.Add(data);
      // Every non-null sTaxCode must already exist in jalrabexTax. A tax row cannot be deleted
      // while detail lines still use it.
      data = "ALTER TABLE jalrabexCDDtl ADD CONSTRAINT FK_jalrabexCDDtl_jalrabexTax FOREIGN KEY(";
      data += "sTaxCode ";
      data += ") REFERENCES jalrabexTax (";
      data += "sTaxCode ";
      data += ")";
      sql.Add(data);
      // The returned list always holds four statements, in the order they were added.
      return sql;
    }
    #endregion

  }


  #region Schema
  /// <summary>
  /// This class represent the table schema of CDDtl
  /// </summary>
  public class CDDtlDCSchema
  {
    /// <summary>
    /// No description available in database
    /// </summary>
    public static String iCDDtl_id { get { return "iCDDtl_id"; } }
    /// <summary>
    /// Type: nvarchar, Max-length: 4
    /// </summary>
    public static String sCompanyCode { get { return "sCompanyCode"; } }
    /// <summary>
    /// No description available in database
    /// </summary>
    public static String sCDNum { get { return "sCDNum"; } }
    /// <summary>
    /// No description available in database
    /// </summary>
    public static String sCDDtlSN { get { return "sCDDtlSN"; } }
    /// <summary>
    /// No description available in database
    /// </summary>
    public static String sItemChart { get { return "sItemChart"; } }
    /// <summary>
    /// Type: nvarchar, Max-length: 50
    /// </summary>
    public static String sItemCode { get { return "sItemCode"; } }
    /// <summary>
    /// No description available in database
    /// </summary>
    public static String sCDDtlDescription { get { return "sCDDtlDescription"; } }
    /// <summary>
    /// No description available in database
    /// </summary>
    public static String nCDDtlQty { get { return "nCDDtlQty"; } }
    /// <summary>
    /// No description available in database
    /// </summary>
    public static String nCDDtlPrice { get { return "nCDDtlPrice"; } }
    /// <summary>
    /// No description available in database
    /// </summary>
    public static String nCDDtlAmount { get { return "nCDDtlAmount"; } }
    /// <summary>
    /// No description available in database
    /// </summary>
    public static String sCDDtlUOM { get { return "sCDDtlUOM"; } }
    /// <summary>
    /// No description available in database
    /// </summary>
    public static String sUOMCode { get { return "sUOMCode"; } }
    /// <summary>
    /// No description available in database
    /// </summary>
    public static String nCDDtlDiscAmt { get { return "nCDDtlDiscAmt"; } }
    /// <summary>
    /// No description available in database
    /// </summary>
    public static String nCDDtlDiscPct { get { return "nCDDtlDiscPct"; } }
    /// <summary>
    /// No description available in database
    /// </summary>
    public static String sTaxCode { get { return "sTaxCode"; } }
    /// <summary>
    /// No description available in database
    /// </summary>
    public static String nCDDtlTAmt { get { return "nCDDtlTAmt"; } }
    /// <summary>
    /// No description available in database
    /// </summary>
    public static String nCDDtlTGst { get { return "nCDDtlTGst"; } }
    /// <summary>
    /// No description available in database
    /// </summary>
    public static String nCDDtlTTotal { get { return "nCDDtlTTotal"; } }
    /// <summary>
    /// No description available in database
    /// </summary>
    public static String nCDDtlAAmt { get { return "nCDDtlAAmt"; } }
    /// <summary>
    /// No description available in database
    /// </summary>
    public static String nCDDtlAGst { get { return "nCDDtlAGst"; } }
    /// <summary>
    /// No description available in database
    /// </summary>
    public static String nCDDtlATotal { get { return "nCDDtlATotal"; } }
    /// <summary>
    /// No description available in database
    /// </summary>
    public static String nCDDtlLAmt { get { return "nCDDtlLAmt"; } }
    /// <summary>
    /// No description available in database
    /// </summary>
    public static String nCDDtlLGst { get { return "nCDDtlLGst"; } }
    /// <summary>
    /// No description available in database
    /// </summary>
    public static String nCDDtlLTotal { get { return "nCDDtlLTotal"; } }
    /// <summary>
    /// No description available in database
    /// </summary>
    public static String nCDDtlCost { get { return "nCDDtlCost"; } }
    /// <summary>
    /// No description available in database
    /// </summary>
    public static String sWarehouseCode { get { return "sWarehouseCode"; } }
    /// <summary>
    /// No description available in database
    /// </summary>
    public static String sStockLocation { get { return "sStockLocation"; } }
    /// <summary>
    /// No description available in database
    /// </summary>
    public static String sStockLot { get { return "sStockLot"; } }
    /// <summary>
    /// No description available in database
    /// </summary>
    public static String sJobCode { get { return "sJobCode"; } }
    /// <summary>
    /// No description available in database
    /// </summary>
    public static String sCostCode { get { return "sCostCode"; } }
    /// <summary>
    /// No description available in database
    /// </summary>
    public static String sCDChartDebit { get { return "sCDChartDebit"; } }
    /// <summary>
    /// No description available in database
    /// </summary>
    public static String sCDChartCredit { get { return "sCDChartCredit"; } }
    /// <summary>
    /// No description available in database
    /// </summary>
    public static String sCDChartTax { get { return "sCDChartTax"; } }
    /// <summary>
    /// No description available in database
    /// </summary>
    public static String sCDChartCost { get { return "sCDChartCost"; } }
    /// <summary>
    /// No description available in database
    /// </summary>
    public static String sCDChartStock { get { return "sCDChartStock"; } }
    /// <summary>
    /// No description available in database
    /// </summary>
    public static String sCDDtlPermit { get { return "sCDDtlPermit"; } }
    /// <summary>
    /// No description available in database
    /// </summary>
    public static String sCDDtlRemark { get { return "sCDDtlRemark"; } }
    /// <summary>
    /// No description available in database
    /// </summary>
    public static String isCDItemInventory { get { return "isCDItemInventory"; } }
    /// <summary>
    /// No description available in database
    /// </summary>
    public static String isCDItemRemark { get { return "isCDItemRemark"; } }
    /// <summary>
    /// No description available in database
    /// </summary>
    public static String sInsert_id { get { return "sInsert_id"; } }
    /// <summary>
    /// No description available in database
    /// </summary>
    public static String dtInsert_dt { get { return "dtInsert_dt"; } }
    /// <summary>
    /// No description available in database
    /// </summary>
    public static String sLastUpdate_id { get { return "sLastUpdate_id"; } }
    /// <summary>
    /// No description available in database
    /// </summary>
    public static String dtLastUpdate_dt { get { return "dtLastUpdate_dt"; } }
    /// <summary>
    /// No description available in database
    /// </summary>
    public static String iConcurrency_id { get { return "iConcurrency_id"; } }

    /// <summary>
    /// Retrieve maximum length of column. This will retrieve zero if no maximum length
    /// </summary>
    public static int iCDDtl_idMaxLength { get { return 0; } }
    /// <summary>
    /// Retrieve maximum length of column. This will retrieve zero if no maximum length
    /// </summary>
    public static int sCompanyCodeMaxLength { get { return 4; } }
    /// <summary>
    /// Retrieve maximum length of column. This will retrieve zero if no maximum length
    /// </summary>
    public static int sCDNumMaxLength { get { return 20; } }
    /// <summary>
    /// Retrieve maximum length of column. This will retrieve zero if no maximum length
    /// </summary>
    public static int sCDDtlSNMaxLength { get { return 5; } }
    /// <summary>
    /// Retrieve maximum length of column. This will retrieve zero if no maximum length
    /// </summary>
    public static int sItemChartMaxLength { get { return 20; } }
    /// <summary>
    /// Retrieve maximum length of column. This will retrieve zero if no maximum length
    /// </summary>
    public static int sItemCodeMaxLength { get { return 50; } }
    /// <summary>
    /// Retrieve maximum length of column. This will retrieve zero if no maximum length
    /// </summary>
    public static int sCDDtlDescriptionMaxLength { get { return 1000; } }
    /// <summary>
    /// Retrieve maximum length of column. This will retrieve zero if no maximum length
    /// </summary>
    public static int nCDDtlQtyMaxLength { get { return 0; } }
    /// <summary>
    /// Retrieve maximum length of column. This will retrieve zero if no maximum length
    /// </summary>
    public static int nCDDtlPriceMaxLength { get { return 0; } }
    /// <summary>
    /// Retrieve maximum length of column. This will retrieve zero if no maximum length
    /// </summary>
    public static int nCDDtlAmountMaxLength { get { return 0; } }
    /// <summary>
    /// Retrieve maximum length of column. This will retrieve zero if no maximum length
    /// </summary>
    public static int sCDDtlUOMMaxLength { get { return 20; } }
    /// <summary>
    /// Retrieve maximum length of column. This will retrieve zero if no maximum length
    /// </summary>
    public static int sUOMCodeMaxLength { get { return 20; } }
    /// <summary>
    /// Retrieve maximum length of column. This will retrieve zero if no maximum length
    /// </summary>
    public static int nCDDtlDiscAmtMaxLength { get { return 0; } }
    /// <summary>
    /// Retrieve maximum length of column. This will retrieve zero if no maximum length
    /// </summary>
    public static int nCDDtlDiscPctMaxLength { get { return 0; } }
    /// <summary>
    /// Retrieve maximum length of column. This will retrieve zero if no maximum length
    /// </summary>
    public static int sTaxCodeMaxLength { get { return 10; } }
    /// <summary>
    /// Retrieve maximum length of column. This will retrieve zero if no maximum length
    /// </summary>
    public static int nCDDtlTAmtMaxLength { get { return 0; } }
    /// <summary>
    /// Retrieve maximum length of column. This will retrieve zero if no maximum length
    /// </summary>
    public static int nCDDtlTGstMaxLength { get { return 0; } }
    /// <summary>
    /// Retrieve maximum length of column. This will retrieve zero if no maximum length
    /// </summary>
    public static int nCDDtlTTotalMaxLength { get { return 0; } }
    /// <summary>
    /// Retrieve maximum length of column. This will retrieve zero if no maximum length
    /// </summary>
    public static int nCDDtlAAmtMaxLength { get { return 0; } }
    /// <summary>
    /// Retrieve maximum length of column. This will retrieve zero if no maximum length
    /// </summary>
    public static int nCDDtlAGstMaxLength { get { return 0; } }
    /// <summary>
    /// Retrieve maximum length of column. This will retrieve zero if no maximum length
    /// </summary>
    public static int nCDDtlATotalMaxLength { get { return 0; } }
    /// <summary>
    /// Retrieve maximum length of column. This will retrieve zero if no maximum length
    /// </summary>
    public static int nCDDtlLAmtMaxLength { get { return 0; } }
    /// <summary>
    /// Retrieve maximum length of column. This will retrieve zero if no maximum length
    /// </summary>
    public static int nCDDtlLGstMaxLength { get { return 0; } }
    /// <summary>
    /// Retrieve maximum length of column. This will retrieve zero if no maximum length
    /// </summary>
    public static int nCDDtlLTotalMaxLength { get { return 0; } }
    /// <summary>
    /// Retrieve maximum length of column. This will retrieve zero if no maximum length
    /// </summary>
    public static int nCDDtlCostMaxLength { get { return 0; } }
    /// <summary>
    /// Retrieve maximum length of column. This will retrieve zero if no maximum length
    /// </summary>
    public static int sWarehouseCodeMaxLength { get { return 10; } }
    /// <summary>
    /// Retrieve maximum length of column. This will retrieve zero if no maximum length
    /// </summary>
    public static int sStockLocationMaxLength { get { return 10; } }
    /// <summary>
    /// Retrieve maximum length of column. This will retrieve zero if no maximum length
    /// </summary>
    public static int sStockLotMaxLength { get { return 10; } }
    /// <summary>
    /// Retrieve maximum length of column. This will retrieve zero if no maximum length
    /// </summary>
    public static int sJobCodeMaxLength { get { return 20; } }
    /// <summary>
    /// Retrieve maximum length of column. This will retrieve zero if no maximum length
    /// </summary>
    public static int sCostCodeMaxLength { get { return 20; } }
    /// <summary>
    /// Retrieve maximum length of column. This will retrieve zero if no maximum length
    /// </summary>
    public static int sCDChartDebitMaxLength { get { return 20; } }
    /// <summary>
    /// Retrieve maximum length of column. This will retrieve zero if no maximum length
    /// </summary>
    public static int sCDChartCreditMaxLength { get { return 20; } }
    /// <summary>
    /// Retrieve maximum length of column. This will retrieve zero if no maximum length
    /// </summary>
    public static int sCDChartTaxMaxLength { get { return 20; } }
    /// <summary>
    /// Retrieve maximum length of column. This will retrieve zero if no maximum length
    /// </summary>
    public static int sCDChartCostMaxLength { get { return 20; } }
    /// <summary>
    /// Retrieve maximum length of column. This will retrieve zero if no maximum length
    /// </summary>
    public static int sCDChartStockMaxLength { get { return 20; } }
    /// <summary>
    /// Retrieve maximum length of column. This will retrieve zero if no maximum length
    /// </summary>
    public static int sCDDtlPermitMaxLength { get { return 20; } }
    /// <summary>
    /// Retrieve maximum length of column. This will retrieve zero if no maximum length
    /// </summary>
    public static int sCDDtlRemarkMaxLength { get { return -1; } }
    /// <summary>
    /// Retrieve maximum length of column. This will retrieve zero if no maximum length
    /// </summary>
    public static int isCDItemInventoryMaxLength { get { return 0; } }
    /// <summary>
    /// Retrieve maximum length of column. This will retrieve zero if no maximum length
    /// </summary>
    public static int isCDItemRemarkMaxLength { get { return 0; } }
    /// <summary>
    /// Retrieve maximum length of column. This will retrieve zero if no maximum length
    /// </summary>
    public static int sInsert_idMaxLength { get { return 50; } }
    /// <summary>
    /// Retrieve maximum length of column. This will retrieve zero if no maximum length
    /// </summary>
    public static int dtInsert_dtMaxLength { get { return 0; } }
    /// <summary>
    /// Retrieve maximum length of column. This will retrieve zero if no maximum length
    /// </summary>
    public static int sLastUpdate_idMaxLength { get { return 50; } }
    /// <summary>
    /// Retrieve maximum length of column. This will retrieve zero if no maximum length
    /// </summary>
    public static int dtLastUpdate_dtMaxLength { get { return 0; } }
    /// <summary>
    /// Retrieve maximum length of column. This will retrieve zero if no maximum length
    /// </summary>
    public static int iConcurrency_idMaxLength { get { return 0; } }

  }
  #endregion
}
