/*
 * Maps one row of the jalrabexItemDtl table onto properties and builds the SQL text to select,
 * insert, update and delete such rows. Callers set the filter enums and property values first,
 * then call an operation; SelectSQL, UpdateSQL and DeleteSQL append the WHERE text from
 * WhereFilterGet, which reads the current property values, so keys and codes must be set before
 * the SQL is built. Reading goes through Open, then repeated Read calls, each successful one
 * copying the current data-set row into the fields through FillProperties. New keys come from
 * MAX(iItemDtl_id) + 1, and iConcurrency_id is set to 1 on insert and raised by one each time
 * UpdateSQL runs.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Xml;

namespace JALRABEX.BusinessLayer
{
  
  public class ItemDtlDC : ISCDDC
  {
    /// <summary>
    /// When true, InsertSQL(int) overwrites m_iItemDtl_id with the generated key; when false,
    /// whatever key was already set through iItemDtl_id is inserted unchanged.
    /// </summary>
    private bool m_PKGenerate						= true;
    
    /// <summary>
    /// Backing fields start as empty strings, zero or false for a new object; FillProperties and
    /// LoadFromXML overwrite them.
    /// </summary>
    private string m_sCompanyCode					= "";
    private string m_sItemCode						= "";
    private string m_sItemGroupCode					= "";
    private string m_sItemCategory1					= "";
    private string m_sItemCategory2					= "";
    private string m_sItemCategory3					= "";
    private string m_sItemDtlUOM					= "";
    private int m_iItemQtyDecimal					= 0;
    private decimal m_nItemDtlCost					= 0;
    private decimal m_nItemDtlPrice					= 0;
    private decimal m_nItemDtlPriceTax				= 0;
    private bool m_isItemDtlInactive				= false;
    private string m_sItemRefCode					= "";
    private decimal m_nReOrderQty1					= 0;
    private decimal m_nReOrderQty2					= 0;
    private decimal m_nReOrderQty3					= 0;
    
    private string m_sInsert_id						= "";
    /// <summary>
    /// Both date columns are held as strings: FieldToDateTime results are stored here, and the same
    /// strings go to DateTimeToSQLCMDValue and into the XML.
    /// </summary>
    private string m_dtInsert_dt					= "";
    private string m_sLastUpdate_id					= "";
    private string m_dtLastUpdate_dt				= "";
    /// <summary>
    /// InsertSQL sets this to 1 and UpdateSQL raises it before writing it out, so a row inserted
    /// once and then updated twice carries 3.
    /// </summary>
    private short m_iConcurrency_id					= 0;
    
    private int m_iItemDtl_id						= 0;
    
    public ItemDtlDC()
    {
      // PKFields holds one entry, naming the key column that the base class works with.
      PKFields = new string[] {"iItemDtl_id"};
    }

    /// <summary>
    /// Chains to the parameterless constructor so PKFields is set before Connection is assigned.
    /// </summary>
    public ItemDtlDC(SqlConnection cn) : this()
    {
      Connection = cn;
    }
    
    /// <summary>
    /// All and any value missing from the switch in SelectSQL give the same default SELECT;
    /// ISCDSelectCustom returns VALNOLIASelectCustom as it stands, with no WHERE or ORDER BY text
    /// added.
    /// </summary>
    public enum SelectFilters : int
    {
      All									= 0,  

      ISCDSelectCustom                      = 0xFF
    }    

    private SelectFilters m_SelectFilter;
    public SelectFilters SelectFilter
    {
      get
      {
        return m_SelectFilter;
      }
      set
      {
        m_SelectFilter					= value;
      }
    }

    /// <summary>
    /// Read only by WhereFilterGet. PK_jalrabexItemDtl and PrimaryKey produce the same clause, and
    /// so do sCompanyCode and FK_jalrabexItemDtl_jalrabexCompany. A new object starts at None (0),
    /// which yields no WHERE clause at all for SELECT, UPDATE and DELETE.
    /// </summary>
    public enum WhereFilters : int
    {
      sCompanyCode						= 1,
      FK_jalrabexItemDtl_jalrabexCompany		= 2,
      FK_jalrabexItemDtl_jalrabexItem			= 3,
      FK_jalrabexItemDtl_jalrabexItemGroup		= 4,
      PK_jalrabexItemDtl					= 5,
      IX_jalrabexItemDtl					= 6,
      None								= 0,
      ISCDWhereCustom					= 0xFF,
      PrimaryKey						= 0x100
    }
    
    /// <summary>
    ///   untuk select test (where ala SQL khusus)
    /// </summary>      	
    private WhereFilters m_WhereFilter;
    public WhereFilters WhereFilter
    {
      get
      {
        return m_WhereFilter;
      }
      set
      {
        m_WhereFilter					= value;
      }
    }

    /// <summary>
    /// Any value missing from the switch in OrderByFilterGet yields no ORDER BY clause, the same as
    /// None.
    /// </summary>
    public enum OrderByFilters : int
    {
      sCompanyCode					= 1,
      ISCDOrderByCustom				= 0xFF,
      None							= 0,
    }
    /// <summary>
    ///   untuk Orderby Text
    /// </summary>      	
    private OrderByFilters m_OrderByFilter;
    public OrderByFilters OrderByFilter
    {
      get
      {
        return m_OrderByFilter;
      }
      set
      {
        m_OrderByFilter					= value;
      }
    }
    
    /// <summary>
    /// Read by InsertSQL(int) to decide whether the supplied key replaces the current iItemDtl_id.
    /// </summary>
    public bool PKGenerate
    {
      get
      {
        return m_PKGenerate;
      }
      set
      {
        m_PKGenerate					= value;
      }
    }

    /// <summary>
    ///   untuk  iItemDtl_id 
    /// </summary>      	
    public int iItemDtl_id
    {
      get
      {
        return m_iItemDtl_id;
      }
      set
      {
        m_iItemDtl_id					= value;
      }
    }
    
    /// <summary>
    /// The SQL builders below spell the table name out directly rather than reading this property,
    /// so a rename has to change both.
    /// </summary>
    public string TableName
    {
      get
      {
        return "jalrabexItemDtl";
      }
    }        

    /// <summary>
    ///   untuk sCompanyCode  char 4
    /// </summary>      	
    public string sCompanyCode
    {
      get
      {
        return m_sCompanyCode;
      }
      set
      {
        m_sCompanyCode					= value;
        // Required columns are always marked as holding a value, even when the assigned string is
        // empty.
        FieldToNotNull("sCompanyCode");
      }
    }

    /// <summary>
    ///   untuk sItemCode  varchar 20
    /// </summary>      	
    public string sItemCode
    {
      get
      {
        return m_sItemCode;
      }
      set
      {
        m_sItemCode						= value;
        FieldToNotNull("sItemCode");
      }
    }

    /// <summary>
    ///   untuk sItemGroupCode  varchar 20
    /// </summary>      	
    public string sItemGroupCode
    {
      get
      {
        return m_sItemGroupCode;
      }
      set
      {
        m_sItemGroupCode				= value;
        FieldToNotNull("sItemGroupCode");
      }
    }

    /// <summary>
    ///   untuk sItemCategory1  char 2
    /// </summary>      	
    public string sItemCategory1
    {
      get
      {
        return m_sItemCategory1;
      }
      set
      {
        m_sItemCategory1				= value;
        // A null, empty or whitespace-only value marks the column as null; the field still keeps
        // the value as given, so assigning "  " leaves the getter returning "  ".
        if (value == null || value.Trim() == "")
          FieldToNull("sItemCategory1");
        else
          FieldToNotNull("sItemCategory1");
      }
    }

    /// <summary>
    ///   untuk sItemCategory2  char 2
    /// </summary>      	
    public string sItemCategory2
    {
      get
      {
        return m_sItemCategory2;
      }
      set
      {
        m_sItemCategory2				= value;
        if (value == null || value.Trim() == "")
          FieldToNull("sItemCategory2");
        else
          FieldToNotNull("sItemCategory2");
      }
    }

    /// <summary>
    ///   untuk sItemCategory3  char 2
    /// </summary>      	
    public string sItemCategory3
    {
      get
      {
        return m_sItemCategory3;
      }
      set
      {
        m_sItemCategory3				= value;
        if (value == null || value.Trim() == "")
          FieldToNull("sItemCategory3");
        else
          FieldToNotNull("sItemCategory3");
      }
    }

    /// <summary>
    ///   untuk sItemDtlUOM  char 2
    /// </summary>      	
    public string sItemDtlUOM
    {
      get
      {
        return m_sItemDtlUOM;
      }
      set
      {
        m_sItemDtlUOM					= value;
        if (value == null || value.Trim() == "")
          FieldToNull("sItemDtlUOM");
        else
          FieldToNotNull("sItemDtlUOM");
      }
    }

    /// <summary>
    ///   untuk iItemQtyDecimal  int
    /// </summary>      	
    public int iItemQtyDecimal
    {
      get
      {
        return m_iItemQtyDecimal;
      }
      set
      {
        m_iItemQtyDecimal				= value;
        // Numeric setters always mark the column as holding a value, including zero.
        FieldToNotNull("iItemQtyDecimal");
      }
    }

    /// <summary>
    ///   untuk nItemDtlCost  
    /// </summary>      	
    public decimal nItemDtlCost
    {
      get
      {
        return m_nItemDtlCost;
      }
      set
      {
        m_nItemDtlCost					= value;
        FieldToNotNull("nItemDtlCost");
      }
    }

    /// <summary>
    ///   untuk nItemDtlPrice  
    /// </summary>      	
    public decimal nItemDtlPrice
    {
      get
      {
        return m_nItemDtlPrice;
      }
      set
      {
        m_nItemDtlPrice					= value;
        FieldToNotNull("nItemDtlPrice");
      }
    }

    /// <summary>
    ///   untuk nItemDtlPriceTax  
    /// </summary>      	
    public decimal nItemDtlPriceTax
    {
      get
      {
        return m_nItemDtlPriceTax;
      }
      set
      {
        m_nItemDtlPriceTax				= value;
        FieldToNotNull("nItemDtlPriceTax");
      }
    }

    /// <summary>
    ///   untuk isItemDtlInactive  bit
    /// </summary>      	
    public bool isItemDtlInactive
    {
      get
      {
        return m_isItemDtlInactive;
      }
      set
      {
        m_isItemDtlInactive				= value;
        FieldToNotNull("isItemDtlInactive");
      }
    }

    /// <summary>
    ///   untuk sItemRefCode  char 20
    /// </summary>      	
    public string sItemRefCode
    {
      get
      {
        return m_sItemRefCode;
      }
      set
      {
        m_sItemRefCode					= value;
        if (value == null || value.Trim() == "")
          FieldToNull("sItemRefCode");
        else
          FieldToNotNull("sItemRefCode");
      }
    }

    /// <summary>
    ///   untuk nReOrderQty1  
    /// </summary>      	
    public decimal nReOrderQty1
    {
      get
      {
        return m_nReOrderQty1;
      }
      set
      {
        m_nReOrderQty1					= value;
        FieldToNotNull("nReOrderQty1");
      }
    }

    /// <summary>
    ///   untuk nReOrderQty2  
    /// </summary>      	
    public decimal nReOrderQty2
    {
      get
      {
        return m_nReOrderQty2;
      }
      set
      {
        m_nReOrderQty2					= value;
        FieldToNotNull("nReOrderQty2");
      }
    }

    /// <summary>
    ///   untuk nReOrderQty3  
    /// </summary>      	
    public decimal nReOrderQty3
    {
      get
      {
        return m_nReOrderQty3;
      }
      set
      {
        m_nReOrderQty3					= value;
        FieldToNotNull("nReOrderQty3");
      }
    }

    /// <summary>
    ///   untuk sInsert_id  nvarchar 50
    /// </summary>      	
    public string sInsert_id
    {
      get
      {
        return m_sInsert_id;
      }
      set
      {
        m_sInsert_id					= value;
        FieldToNotNull("sInsert_id");
      }
    }

    /// <summary>
    ///   untuk dtInsert_dt  datetime
    /// </summary>      	
    public string dtInsert_dt
    {
      get
      {
        return m_dtInsert_dt;
      }
      set
      {
        m_dtInsert_dt					= value;
        FieldToNotNull("dtInsert_dt");
      }
    }

    /// <summary>
    ///   untuk sLastUpdate_id  nvarchar 50
    /// </summary>      	
    public string sLastUpdate_id
    {
      get
      {
        return m_sLastUpdate_id;
      }
      set
      {
        m_sLastUpdate_id				= value;
        FieldToNotNull("sLastUpdate_id");
      }
    }

    /// <summary>
    ///   untuk dtLastUpdate_dt  datetime
    /// </summary>      	
    public string dtLastUpdate_dt
    {
      get
      {
        return m_dtLastUpdate_dt;
      }
      set
      {
        m_dtLastUpdate_dt				= value;
        FieldToNotNull("dtLastUpdate_dt");
      }
    }

    /// <summary>
    ///   untuk iConcurrency_id  smallint
    /// </summary>      	
    public short iConcurrency_id
    {
      get
      {
        return m_iConcurrency_id;
      }
      set
      {
        m_iConcurrency_id				= value;
        FieldToNotNull("iConcurrency_id");
      }
    }
    
    // Operational Methods
    public virtual void LoadByPK(int iPK)
    {
      // The filter and key are set before SelectSQL because WhereFilterGet reads both; WhereFilter
      // stays at PrimaryKey afterwards and affects later SQL built from this object.
      WhereFilter					= WhereFilters.PrimaryKey;
      iItemDtl_id					= iPK;
      m_DataSet						= VALNOLIAUtility.getDataSet(SelectSQL(), Connection);
      m_TotalRows					= m_DataSet.Tables[0].Rows.Count;
      // Only exactly one matching row selects index 0; zero rows give -1, and FillProperties is
      // still called with that index.
      if (m_TotalRows == 1)
        iDataTableIndex				= 0;
      else
        iDataTableIndex				= -1;
      FillProperties();
    }

    public virtual void Insert()
    {
      // Key generation and execution are left to InsertInOwnTransaction in the base class.
      InsertInOwnTransaction();
    }

    /// <summary>
    /// UpdateSQL writes every column from the current property values, so those must already hold
    /// the wanted values; building the statement also raises iConcurrency_id.
    /// </summary>
    public virtual void UpdateByPK(int iPK)
    {
      WhereFilter					= WhereFilters.PrimaryKey;
      iItemDtl_id					= iPK;
      VALNOLIAUtility.ExecuteNonQuery(UpdateSQL(), Connection);
    }

    public virtual void DeleteByPK(int iPK)
    {
      WhereFilter					= WhereFilters.PrimaryKey;
      iItemDtl_id					= iPK;
      // The key is set first because DeleteSQL takes its WHERE clause from WhereFilterGet, which
      // reads iItemDtl_id.
      VALNOLIAUtility.ExecuteNonQuery(DeleteSQL(), Connection);
    }

    public virtual void Delete(bool isZeroRowsOK)
    {
      // The rows affected are those matched by whatever WhereFilter and property values are
      // current; with None the DELETE has no WHERE clause.
      VALNOLIAUtility.ExecuteNonQuery(DeleteSQL(), Connection);
    }
    
    public void Open(bool isUseBuffer)
    {
      // The index is reset before loading so the first Read starts at row 0 even after an earlier
      // pass.
      iDataTableIndex				= 0;
      // isUseBuffer only chooses between getDataSetBuffer and getDataSet; both use the same SELECT
      // text.
      if (isUseBuffer)
        m_DataSet					= VALNOLIAUtility.getDataSetBuffer(SelectSQL(), Connection);
      else
        m_DataSet					= VALNOLIAUtility.getDataSet(SelectSQL(), Connection);
      m_TotalRows					= m_DataSet.Tables[0].Rows.Count;
    }

    public bool Read()
    {
      // Stops once the index passes the last row: with 2 rows, calls at index 0 and 1 fill and
      // return true, and the third sees 2 > 1 and returns false without touching the fields.
      if (iDataTableIndex > m_DataSet.Tables[0].Rows.Count - 1)
        return false;
      else
        {
          // The row is filled before the index moves, so the properties show the row just read.
          FillProperties();
          iDataTableIndex++;
          return true;
        }
    }       
    
    public DataSet GetDataSet()
    {
      // Replaces m_DataSet but leaves m_TotalRows and iDataTableIndex alone, so RowCount still
      // reports the count from the last Open or LoadByPK.
      m_DataSet						= VALNOLIAUtility.getDataSet(SelectSQL(), Connection);
      return m_DataSet;
    }
    
    public override string SelectSQL()
    {
        // The switch and the fallback line build the same default query, so unlisted filter values
        // behave like All.
        switch(m_SelectFilter)
        {
          case SelectFilters.ISCDSelectCustom :
            return VALNOLIASelectCustom;
          case SelectFilters.All :
            return "SELECT * FROM jalrabexItemDtl " + WhereFilterGet() + OrderByFilterGet();
        }      
      return "SELECT * FROM jalrabexItemDtl " + WhereFilterGet() + OrderByFilterGet();
    }
    
    public override string InsertSQL()
    {
      // Reads the next key through Connection without a transaction, unlike the SqlTransaction
      // overload.
      return InsertSQL(GetNewPrimaryKey());
    }

    public override string InsertSQL(SqlTransaction tr)
    {
      // Goes through the locking key query, so the MAX read is held under the caller's
      // transaction.
      return InsertSQL(GetNewPrimaryKey(tr));
    }    
    
    public override string InsertSQL(int iNextID)
    {
      // Set before the text is built so the inserted row and this object both start at 1.
      iConcurrency_id				= 1; //iCuncurency (untuk locking)
      if (m_PKGenerate)
        m_iItemDtl_id				= iNextID;
      // The column list and the VALUES list must stay in the same order; a column added here needs
      // its value at the matching place below.
      string sSQLCommand			= "INSERT INTO jalrabexItemDtl (iItemDtl_id";
      sSQLCommand					= sSQLCommand + ", sCompanyCode";
      sSQLCommand					= sSQLCommand + ", sItemCode";
      sSQLCommand					= sSQLCommand + ", sItemGroupCode";
      sSQLCommand					= sSQLCommand + ", sItemCategory1";
      sSQLCommand					= sSQLCommand + ", sItemCategory2";
      sSQLCommand					= sSQLCommand + ", sItemCategory3";
      sSQLCommand					= sSQLCommand + ", sItemDtlUOM";
      sSQLCommand					= sSQLCommand + ", iItemQtyDecimal";
      sSQLCommand					= sSQLCommand + ", nItemDtlCost";
      sSQLCommand					= sSQLCommand + ", nItemDtlPrice";
      sSQLCommand					= sSQLCommand + ", nItemDtlPriceTax";
      sSQLCommand					= sSQLCommand + ", isItemDtlInactive";
      sSQLCommand					= sSQLCommand + ", sItemRefCode";
      sSQLCommand					= sSQLCommand + ", nReOrderQty1";
      sSQLCommand					= sSQLCommand + ", nReOrderQty2";
      sSQLCommand					= sSQLCommand + ", nReOrderQty3";
      sSQLCommand					= sSQLCommand + ", sInsert_id";
      sSQLCommand					= sSQLCommand + ", dtInsert_dt";
      sSQLCommand					= sSQLCommand + ", sLastUpdate_id";
      sSQLCommand					= sSQLCommand + ", dtLastUpdate_dt";
      sSQLCommand					= sSQLCommand + ", iConcurrency_id";

      // The key is written as a bare integer, so it needs no quoting or helper.
      sSQLCommand					= sSQLCommand + ") VALUES (" + m_iItemDtl_id;
      // Each helper gets the column name as well as the value, the same name that the setters pass
      // to FieldToNotNull and FieldToNull.
      sSQLCommand					= sSQLCommand + ", " + StringToSQLCMDValue			("sCompanyCode"		, sCompanyCode);
      sSQLCommand					= sSQLCommand + ", " + StringToSQLCMDValue			("sItemCode"		, sItemCode);
      sSQLCommand					= sSQLCommand + ", " + StringToSQLCMDValue			("sItemGroupCode"	, sItemGroupCode);
      sSQLCommand					= sSQLCommand + ", " + StringToSQLCMDValue			("sItemCategory1"	, sItemCategory1);
      sSQLCommand					= sSQLCommand + ", " + StringToSQLCMDValue			("sItemCategory2"	, sItemCategory2);
      sSQLCommand					= sSQLCommand + ", " + StringToSQLCMDValue			("sItemCategory3"	, sItemCategory3);
      sSQLCommand					= sSQLCommand + ", " + StringToSQLCMDValue			("sItemDtlUOM"		, sItemDtlUOM);
      sSQLCommand					= sSQLCommand + ", " + Int32ToSQLCMDValue				("iItemQtyDecimal"		, iItemQtyDecimal);
      sSQLCommand					= sSQLCommand + ", " + DoubleToSQLCMDValue			("nItemDtlCost"		, nItemDtlCost);
      sSQLCommand					= sSQLCommand + ", " + DoubleToSQLCMDValue			("nItemDtlPrice"		, nItemDtlPrice);
      sSQLCommand					= sSQLCommand + ", " + DoubleToSQLCMDValue			("nItemDtlPriceTax"		, nItemDtlPriceTax);
      sSQLCommand					= sSQLCommand + ", " + BoolToSQLCMDValue				("isItemDtlInactive"		, isItemDtlInactive);
      sSQLCommand					= sSQLCommand + ", " + StringToSQLCMDValue			("sItemRefCode"	, sItemRefCode);
      sSQLCommand					= sSQLCommand + ", " + DoubleToSQLCMDValue			("nReOrderQty1"	, nReOrderQty1);
      sSQLCommand					= sSQLCommand + ", " + DoubleToSQLCMDValue			("nReOrderQty2"	, nReOrderQty2);
      sSQLCommand					= sSQLCommand + ", " + DoubleToSQLCMDValue			("nReOrderQty3"	, nReOrderQty3);
      sSQLCommand					= sSQLCommand + ", " + StringToSQLCMDValue			("sInsert_id"		, sInsert_id);
      sSQLCommand					= sSQLCommand + ", " + DateTimeToSQLCMDValue			("dtInsert_dt"		, dtInsert_dt);
      sSQLCommand					= sSQLCommand + ", " + StringToSQLCMDValue			("sLastUpdate_id"	, sLastUpdate_id);
      sSQLCommand					= sSQLCommand + ", " + DateTimeToSQLCMDValue			("dtLastUpdate_dt"		, dtLastUpdate_dt);
      sSQLCommand					= sSQLCommand + ", " + Int16ToSQLCMDValue				("iConcurrency_id"		, iConcurrency_id);
      
      sSQLCommand					= sSQLCommand + ")";
      return sSQLCommand;
    }

    public override string UpdateSQL()
    {
      // The increment happens on every call, so building the statement twice without executing it
      // raises the value by two.
      iConcurrency_id++; //iCuncurency (untuk locking)
      string sSQLCommand			= "UPDATE jalrabexItemDtl SET ";
      // Every column is written, including sInsert_id and dtInsert_dt, so an update sends back
      // whatever insert values this object currently holds.
      sSQLCommand					= sSQLCommand + "sCompanyCode = "				+ StringToSQLCMDValue("sCompanyCode"	, sCompanyCode) + ", ";
      sSQLCommand					= sSQLCommand + "sItemCode = "					+ StringToSQLCMDValue("sItemCode"	, sItemCode) + ", ";
      sSQLCommand					= sSQLCommand + "sItemGroupCode = "				+ StringToSQLCMDValue("sItemGroupCode"	, sItemGroupCode) + ", ";
      sSQLCommand					= sSQLCommand + "sItemCategory1 = "				+ StringToSQLCMDValue("sItemCategory1"	, sItemCategory1) + ", ";
      sSQLCommand					= sSQLCommand + "sItemCategory2 = "				+ StringToSQLCMDValue("sItemCategory2"	, sItemCategory2) + ", ";
      sSQLCommand					= sSQLCommand + "sItemCategory3 = "				+ StringToSQLCMDValue("sItemCategory3"	, sItemCategory3) + ", ";
      sSQLCommand					= sSQLCommand + "sItemDtlUOM = "				+ StringToSQLCMDValue("sItemDtlUOM"	, sItemDtlUOM) + ", ";
      sSQLCommand					= sSQLCommand + "iItemQtyDecimal = "			+ Int32ToSQLCMDValue("iItemQtyDecimal"	, iItemQtyDecimal) + ", ";
      sSQLCommand					= sSQLCommand + "nItemDtlCost = "				+ DoubleToSQLCMDValue("nItemDtlCost"	, nItemDtlCost) + ", ";
      sSQLCommand					= sSQLCommand + "nItemDtlPrice = "				+ DoubleToSQLCMDValue("nItemDtlPrice"	, nItemDtlPrice) + ", ";
      sSQLCommand					= sSQLCommand + "nItemDtlPriceTax = "			+ DoubleToSQLCMDValue("nItemDtlPriceTax"	, nItemDtlPriceTax) + ", ";
      sSQLCommand					= sSQLCommand + "isItemDtlInactive = "			+ BoolToSQLCMDValue("isItemDtlInactive"	, isItemDtlInactive) + ", ";
      sSQLCommand					= sSQLCommand + "sItemRefCode = "				+ StringToSQLCMDValue("sItemRefCode"	, sItemRefCode) + ", ";
      sSQLCommand					= sSQLCommand + "nReOrderQty1 = "				+ DoubleToSQLCMDValue("nReOrderQty1"	, nReOrderQty1) + ", ";
      sSQLCommand					= sSQLCommand + "nReOrderQty2 = "				+ DoubleToSQLCMDValue("nReOrderQty2"	, nReOrderQty2) + ", ";
      sSQLCommand					= sSQLCommand + "nReOrderQty3 = "				+ DoubleToSQLCMDValue("nReOrderQty3"	, nReOrderQty3) + ", ";
      sSQLCommand					= sSQLCommand + "sInsert_id = "					+ StringToSQLCMDValue("sInsert_id"	, sInsert_id) + ", ";
      sSQLCommand					= sSQLCommand + "dtInsert_dt = "				+ DateTimeToSQLCMDValue("dtInsert_dt"	, dtInsert_dt) + ", ";
      sSQLCommand					= sSQLCommand + "sLastUpdate_id = "				+ StringToSQLCMDValue("sLastUpdate_id"	, sLastUpdate_id) + ", ";
      sSQLCommand					= sSQLCommand + "dtLastUpdate_dt = "			+ DateTimeToSQLCMDValue("dtLastUpdate_dt"	, dtLastUpdate_dt) + ", ";
      sSQLCommand					= sSQLCommand + "iConcurrency_id = "			+ Int16ToSQLCMDValue("iConcurrency_id"	, iConcurrency_id) + ", ";

      // Removes the trailing ", " left by the last assignment: "... iConcurrency_id = 3, " becomes
      // "... iConcurrency_id = 3".
      sSQLCommand					= sSQLCommand.Substring(0, sSQLCommand.Length - 2);  //isi buat delete coma di belakang
      // The WHERE text starts with its own space, so it can be appended directly.
      sSQLCommand					= sSQLCommand + WhereFilterGet();
      return sSQLCommand;
    }

    public override string DeleteSQL()
    {
      string sSQLCommand			= "DELETE FROM jalrabexItemDtl ";
      // The matched rows depend entirely on the current WhereFilter and the property values it
      // reads.
      sSQLCommand					= sSQLCommand + WhereFilterGet();
      return sSQLCommand;
    }
    
    /// <summary>
    /// Each clause begins with a space so it can follow the table name or SET list. String values
    /// go through ConvertStringForSQL and are wrapped in quotes; sItemCode uses an N'' literal
    /// while the other codes use plain quotes. With PrimaryKey and iItemDtl_id 42 the result is "
    /// WHERE iItemDtl_id = 42".
    /// </summary>
    public string WhereFilterGet()
    {
      switch(m_WhereFilter)
      {
        case WhereFilters.sCompanyCode :
          return " WHERE sCompanyCode = '" + ConvertStringForSQL(sCompanyCode) + "'";
        case WhereFilters.FK_jalrabexItemDtl_jalrabexCompany :
          return " WHERE sCompanyCode = '" + ConvertStringForSQL(sCompanyCode) + "'";
        case WhereFilters.FK_jalrabexItemDtl_jalrabexItem :
          return " WHERE sItemCode = N'" + ConvertStringForSQL(sItemCode) + "'";
        case WhereFilters.FK_jalrabexItemDtl_jalrabexItemGroup :
          return " WHERE sItemGroupCode = '" + ConvertStringForSQL(sItemGroupCode) + "'";
        case WhereFilters.PK_jalrabexItemDtl :
          return " WHERE iItemDtl_id = " + iItemDtl_id;
        case WhereFilters.IX_jalrabexItemDtl :
          return " WHERE sCompanyCode = '" + ConvertStringForSQL(sCompanyCode) + "' AND sItemCode = N'" + ConvertStringForSQL(sItemCode) + "'";
        case WhereFilters.ISCDWhereCustom :
            // Only a space is added, so VALNOLIAWhereCustom must contain the WHERE keyword itself.
            return " " + VALNOLIAWhereCustom;
        case WhereFilters.PrimaryKey :
            return " WHERE iItemDtl_id = " + iItemDtl_id;
        case WhereFilters.None :
          return "";
      }      
      // Values missing from the switch give a condition that matches no rows.
      return " WHERE 0 = 1";
    }

    /// <summary>
    /// Appended after the WHERE text by SelectSQL only; UPDATE and DELETE take no ORDER BY.
    /// </summary>
    public string OrderByFilterGet()
    {
      switch(m_OrderByFilter)
      {
        case OrderByFilters.sCompanyCode :
          return " ORDER BY sCompanyCode";
        case OrderByFilters.ISCDOrderByCustom :
          // Unlike the custom WHERE, " ORDER BY " is supplied here, so VALNOLIAOrderByCustom holds
          // only the column list.
          return " ORDER BY " + VALNOLIAOrderByCustom;          
        case OrderByFilters.None :
          return "";
      }      
      return "";
    }
    
    public int RowCount()
    {
      // Set only by Open and LoadByPK; GetDataSet does not change it.
      return m_TotalRows;
    }

    private void FillProperties()
    {
      // Resets the null marks first, then assigns the backing fields directly, so the setters'
      // null marking is not run for the loaded values.
      AllFieldToNull();
      // Each helper reads the named column of the row selected by iDataTableIndex, which Read
      // advances only after this method returns.
      m_iItemDtl_id					= FieldToInt32("iItemDtl_id");
      m_sCompanyCode				= FieldToString("sCompanyCode");
      m_sItemCode					= FieldToString("sItemCode");
      m_sItemGroupCode				= FieldToString("sItemGroupCode");
      m_sItemCategory1				= FieldToString("sItemCategory1");
      m_sItemCategory2				= FieldToString("sItemCategory2");
      m_sItemCategory3				= FieldToString("sItemCategory3");
      m_sItemDtlUOM					= FieldToString("sItemDtlUOM");
      m_iItemQtyDecimal				= FieldToInt32("iItemQtyDecimal");
      m_nItemDtlCost				= FieldToDouble("nItemDtlCost");
      m_nItemDtlPrice				= FieldToDouble("nItemDtlPrice");
      m_nItemDtlPriceTax			= FieldToDouble("nItemDtlPriceTax");
      m_isItemDtlInactive			= FieldToBool("isItemDtlInactive");
      m_sItemRefCode				= FieldToString("sItemRefCode");
      m_nReOrderQty1				= FieldToDouble("nReOrderQty1");
      m_nReOrderQty2				= FieldToDouble("nReOrderQty2");
      m_nReOrderQty3				= FieldToDouble("nReOrderQty3");
      m_sInsert_id					= FieldToString("sInsert_id");
      m_dtInsert_dt					= FieldToDateTime("dtInsert_dt");
      m_sLastUpdate_id				= FieldToString("sLastUpdate_id");
      m_dtLastUpdate_dt				= FieldToDateTime("dtLastUpdate_dt");
      m_iConcurrency_id				= FieldToInt16("iConcurrency_id");
    }
    
    public void SaveAsXML(XmlWriter xmlw)
    {
      // The key goes in as an attribute of ItemDtl and every other column as a child element;
      // LoadFromXML expects this same shape.
      xmlw.WriteStartElement("ItemDtl");
      xmlw.WriteAttributeString("iItemDtl_id", m_iItemDtl_id.ToString());
      xmlw.WriteElementString("sCompanyCode", m_sCompanyCode);
      xmlw.WriteElementString("sItemCode", m_sItemCode);
      xmlw.WriteElementString("sItemGroupCode", m_sItemGroupCode);
      xmlw.WriteElementString("sItemCategory1", m_sItemCategory1);
      xmlw.WriteElementString("sItemCategory2", m_sItemCategory2);
      xmlw.WriteElementString("sItemCategory3", m_sItemCategory3);
      xmlw.WriteElementString("sItemDtlUOM", m_sItemDtlUOM);
      // ToString() without a format uses the current culture, so decimals can come out as "1,5" or
      // "1.5"; LoadFromXML's Convert calls also use the current culture, so the values read back
      // as written only under the same culture.
      xmlw.WriteElementString("iItemQtyDecimal", m_iItemQtyDecimal.ToString());
      xmlw.WriteElementString("nItemDtlCost", m_nItemDtlCost.ToString());
      xmlw.WriteElementString("nItemDtlPrice", m_nItemDtlPrice.ToString());
      xmlw.WriteElementString("nItemDtlPriceTax", m_nItemDtlPriceTax.ToString());
      xmlw.WriteElementString("isItemDtlInactive", m_isItemDtlInactive.ToString());
      xmlw.WriteElementString("sItemRefCode", m_sItemRefCode);
      xmlw.WriteElementString("nReOrderQty1", m_nReOrderQty1.ToString());
      xmlw.WriteElementString("nReOrderQty2", m_nReOrderQty2.ToString());
      xmlw.WriteElementString("nReOrderQty3", m_nReOrderQty3.ToString());
      xmlw.WriteElementString("sInsert_id", m_sInsert_id);
      xmlw.WriteElementString("dtInsert_dt", m_dtInsert_dt);
      xmlw.WriteElementString("sLastUpdate_id", m_sLastUpdate_id);
      xmlw.WriteElementString("dtLastUpdate_dt", m_dtLastUpdate_dt);
      xmlw.WriteElementString("iConcurrency_id", m_iConcurrency_id.ToString());
      xmlw.WriteEndElement();
    }

    public void LoadFromXML(XmlNode xmlData)
    {
      // Values pass through the setters, so null marks are worked out again: a blank
      // sItemCategory1 element marks that column null. A missing element or attribute makes the
      // indexer return null and the InnerText or Value access throws.
      iItemDtl_id					= ConvertToInt32(xmlData.Attributes["iItemDtl_id"].Value);
      sCompanyCode					= xmlData["sCompanyCode"].InnerText;
      sItemCode						= xmlData["sItemCode"].InnerText;
      sItemGroupCode				= xmlData["sItemGroupCode"].InnerText;
      sItemCategory1				= xmlData["sItemCategory1"].InnerText;
      sItemCategory2				= xmlData["sItemCategory2"].InnerText;
      sItemCategory3				= xmlData["sItemCategory3"].InnerText;
      sItemDtlUOM					= xmlData["sItemDtlUOM"].InnerText;
      iItemQtyDecimal				= ConvertToInt32(xmlData["iItemQtyDecimal"].InnerText);
      nItemDtlCost					= Convert.ToDecimal(xmlData["nItemDtlCost"].InnerText);
      nItemDtlPrice					= Convert.ToDecimal(xmlData["nItemDtlPrice"].InnerText);
      nItemDtlPriceTax				= Convert.ToDecimal(xmlData["nItemDtlPriceTax"].InnerText);
      isItemDtlInactive				= Convert.ToBoolean(xmlData["isItemDtlInactive"].InnerText);
      sItemRefCode					= xmlData["sItemRefCode"].InnerText;
      nReOrderQty1					= Convert.ToDecimal(xmlData["nReOrderQty1"].InnerText);
      nReOrderQty2					= Convert.ToDecimal(xmlData["nReOrderQty2"].InnerText);
      nReOrderQty3					= Convert.ToDecimal(xmlData["nReOrderQty3"].InnerText);
      sInsert_id					= xmlData["sInsert_id"].InnerText;
      dtInsert_dt					= xmlData["dtInsert_dt"].InnerText;
      sLastUpdate_id				= xmlData["sLastUpdate_id"].InnerText;
      dtLastUpdate_dt				= xmlData["dtLastUpdate_dt"].InnerText;
      // Restores the saved counter, so a later UpdateSQL continues from the saved number.
      iConcurrency_id				= Convert.ToInt16(xmlData["iConcurrency_id"].InnerText);
    }

    public int GetNewPrimaryKey()
    {
      // A table whose highest key is 41 gives 42.
      string sSQLCommand			= "SELECT MAX(iItemDtl_id) FROM " + "jalrabexItemDtl";
      return ConvertToInt32(VALNOLIAUtility.ExecuteScalar(sSQLCommand	, Connection)) + 1;
    }

    private int GetNewPrimaryKey(SqlTransaction tr)
    {
      // UPDLOCK with HOLDLOCK keeps the range read by MAX locked until the transaction ends, so
      // another transaction running the same query waits instead of reading the same maximum.
      string sSQLCommand			= "SELECT MAX(iItemDtl_id) FROM " + "jalrabexItemDtl" + " WITH (UPDLOCK, HOLDLOCK)";
      return ConvertToInt32(VALNOLIAUtility.ExecuteScalar(sSQLCommand	, tr)) + 1;
    }
    
} // End of Class
} // End of Namespace
