/*
 * Maps rows of the jalrabexChart table to a ChartDC object and back, building SELECT, INSERT,
 * UPDATE and DELETE statements as text from the object's properties. The three filter enums choose
 * the WHERE and ORDER BY clauses that SelectSQL, UpdateSQL and DeleteSQL append, so a caller sets
 * WhereFilter, and the key or code property that clause reads, before building a statement; the
 * ByPK methods do both steps themselves. Open fills a DataSet and Read then walks it one row per
 * call, copying each row into the fields through FillProperties. SaveAsXML and LoadFromXML write
 * and read the same fields as a Chart element, and ChartDCSchema supplies the column names used to
 * read values and to flag null fields.
 */
using System;
using System.Data;
using System.Xml;
using System.Data.SqlClient;

namespace JALRABEX.BusinessLayer
{
  /// <summary>
  /// Defines the table constants for the jalrabexChart schema
  /// </summary>
  public class ChartDCSchema
  {
    /// <summary>
    /// Each column name equals its property name, so the same string both looks up the row value in
    /// FillProperties and tags the field in the FieldToNull and FieldToNotNull calls.
    /// </summary>
    public static string iChart_id { get {return "iChart_id";}}
    public static string sChartCode { get {return "sChartCode";}}
    public static string sCategoryCode { get {return "sCategoryCode";}}
    public static string sChartDescription { get {return "sChartDescription";}}
    public static string sChartDep { get {return "sChartDep";}}
    public static string sCurrencyCode { get {return "sCurrencyCode";}}
    public static string sChartBank { get {return "sChartBank";}}
    public static string isChartOpenItem { get {return "isChartOpenItem";}}
    public static string isChartInactive { get {return "isChartInactive";}}
    public static string sChartGrpCode { get {return "sChartGrpCode";}}
    public static string sInsert_id { get {return "sInsert_id";}}
    public static string dtInsert_dt { get {return "dtInsert_dt";}}
    public static string sLastUpdate_id { get {return "sLastUpdate_id";}}
    public static string dtLastUpdate_dt { get {return "dtLastUpdate_dt";}}
    public static string iConcurrency_id { get {return "iConcurrency_id";}}

    /// <summary>
    /// Each MaxLength mirrors the nvarchar size in Chart.CreateTableSQL, for example sChartCode
    /// nvarchar(20) gives 20; int, bit, datetime and smallint columns return 0.
    /// </summary>
    public static int iChart_idMaxLength
    {
      get
      {
        return 0;
      }
    }//iChart_idMaxLength

    public static int sChartCodeMaxLength
    {
      get
      {
        return 20;
      }
    }//sChartCodeMaxLength

    public static int sCategoryCodeMaxLength
    {
      get
      {
        return 2;
      }
    }//sCategoryCodeMaxLength

    public static int sChartDescriptionMaxLength
    {
      get
      {
        return 50;
      }
    }//sChartDescriptionMaxLength

    public static int sChartDepMaxLength
    {
      get
      {
        return 20;
      }
    }//sChartDepMaxLength

    public static int sCurrencyCodeMaxLength
    {
      get
      {
        return 3;
      }
    }//sCurrencyCodeMaxLength

    public static int sChartBankMaxLength
    {
      get
      {
        return 20;
      }
    }//sChartBankMaxLength

    public static int isChartOpenItemMaxLength
    {
      get
      {
        return 0;
      }
    }//isChartOpenItemMaxLength

    public static int isChartInactiveMaxLength
    {
      get
      {
        return 0;
      }
    }//isChartInactiveMaxLength

    public static int sChartGrpCodeMaxLength
    {
      get
      {
        return 20;
      }
    }//sChartGrpCodeMaxLength

    public static int sInsert_idMaxLength
    {
      get
      {
        return 50;
      }
    }//sInsert_idMaxLength

    public static int dtInsert_dtMaxLength
    {
      get
      {
        return 0;
      }
    }//dtInsert_dtMaxLength

    public static int sLastUpdate_idMaxLength
    {
      get
      {
        return 50;
      }
    }//sLastUpdate_idMaxLength

    public static int dtLastUpdate_dtMaxLength
    {
      get
      {
        return 0;
      }
    }//dtLastUpdate_dtMaxLength

    public static int iConcurrency_idMaxLength
    {
      get
      {
        return 0;
      }
    }//iConcurrency_idMaxLength

  }//ChartDCSchema

  /// <summary>
  /// Business and persistent logic for table (Chart)
  /// </summary>
  public class ChartDC : ISCDDC
  {

    #region Private Data Members

    // Filters
    private ChartDC.SelectFilters m_SelectFilter;
    /// <summary>
    /// The enum defaults of 0 mean a new object selects with All, has WhereFilter None and
    /// OrderByFilter None, so the generated SQL carries no WHERE or ORDER BY clause until these are
    /// set.
    /// </summary>
    private ChartDC.WhereFilters m_WhereFilter;
    private ChartDC.OrderByFilters m_OrderByFilter;

    // The Table's Fields
    private int m_iChart_id;
    private string m_sChartCode = "";
    private string m_sCategoryCode = "";
    private string m_sChartDescription = "";
    private string m_sChartDep = "";
    private string m_sCurrencyCode = "";
    private string m_sChartBank = "";
    private bool m_isChartOpenItem;
    private bool m_isChartInactive;
    private string m_sChartGrpCode = "";
    private string m_sInsert_id;
    /// <summary>
    /// Date columns are held as strings here: FieldToDateTime fills them, DateTimeToSQLCMDValue
    /// writes them back, and the XML methods copy the text unchanged.
    /// </summary>
    private string m_dtInsert_dt;
    private string m_sLastUpdate_id;
    private string m_dtLastUpdate_dt;
    /// <summary>
    /// Set to 1 by InsertSQL(int) and raised by one in each UpdateSQL call.
    /// </summary>
    private short m_iConcurrency_id;

    // Generate PK during Insert
    private bool m_PKGenerate = true;

    #endregion //Private Data Members

    #region Constructors

    /// <summary>
    /// Constructor
    /// </summary>
    public ChartDC()
    {
      // Set the Primary Key(s)
      PKFields = new string[1];
      // The key list has a single entry, iChart_id, matching PK_jalrabexChart in the table
      // definition.
      PKFields[0] = ChartDCSchema.iChart_id;

    }//Constructor()

    /// <summary>
    /// Constructor that takes an SqlConnection
    /// </summary>
    public ChartDC(SqlConnection cn) : this()
    {
      // The chained this() runs first, so PKFields is already set when the connection is stored.
      Connection = cn;

    }//Constructor(cn)

    #endregion //Constructors

    #region Public Properties

    /// <summary>
    /// Select filter
    /// </summary>
    public ChartDC.SelectFilters SelectFilter
    {
      get {return m_SelectFilter;}
      set {m_SelectFilter = value;}

    }//SelectFilter

    /// <summary>
    /// Where filter
    /// </summary>
    public ChartDC.WhereFilters WhereFilter
    {
      get {return m_WhereFilter;}
      set {m_WhereFilter = value;}

    }//WhereFilter

    /// <summary>
    /// Order By filter
    /// </summary>
    public ChartDC.OrderByFilters OrderByFilter
    {
      get {return m_OrderByFilter;}
      set {m_OrderByFilter = value;}

    }//OrderByFilter

    /// <summary>
    /// Generate the primary key during Insert
    /// </summary>
    public bool PKGenerate
    {
      // When false, InsertSQL(int) keeps the iChart_id already set on the object instead of taking
      // the generated key.
      get {return m_PKGenerate;}
      set {m_PKGenerate = value;}

    }//PKGenerate

    #endregion //Public Properties

    #region Accessors

    public int iChart_id
    {
      get {return m_iChart_id;}
      set {m_iChart_id = value;}
    }//iChart_id

    public string TableName
    {
      get {return "jalrabexChart";}
    }//TableName

    /// <summary>
    /// sChartCode and sCategoryCode are NOT NULL columns, so their setters flag the field as not
    /// null even for an empty string.
    /// </summary>
    public string sChartCode
    {
      get {return m_sChartCode;}
      set
      {
        m_sChartCode = value;
        FieldToNotNull(ChartDCSchema.sChartCode);
      }
    }//sChartCode

    public string sCategoryCode
    {
      get {return m_sCategoryCode;}
      set
      {
        m_sCategoryCode = value;
        FieldToNotNull(ChartDCSchema.sCategoryCode);
      }
    }//sCategoryCode

    /// <summary>
    /// For the optional text columns a null or blank value flags the field as null; "  " is stored
    /// as is but flagged null, while "A" is flagged not null.
    /// </summary>
    public string sChartDescription
    {
      get {return m_sChartDescription;}
      set
      {
        m_sChartDescription = value;
        if ((value == null) || (value.Trim() == ""))
          FieldToNull(ChartDCSchema.sChartDescription);
        else
          FieldToNotNull(ChartDCSchema.sChartDescription);
      }
    }//sChartDescription

    public string sChartDep
    {
      get {return m_sChartDep;}
      set
      {
        m_sChartDep = value;
        if ((value == null) || (value.Trim() == ""))
          FieldToNull(ChartDCSchema.sChartDep);
        else
          FieldToNotNull(ChartDCSchema.sChartDep);
      }
    }//sChartDep

    public string sCurrencyCode
    {
      get {return m_sCurrencyCode;}
      set
      {
        m_sCurrencyCode = value;
        if ((value == null) || (value.Trim() == ""))
          FieldToNull(ChartDCSchema.sCurrencyCode);
        else
          FieldToNotNull(ChartDCSchema.sCurrencyCode);
      }
    }//sCurrencyCode

    public string sChartBank
    {
      get {return m_sChartBank;}
      set
      {
        m_sChartBank = value;
        if ((value == null) || (value.Trim() == ""))
          FieldToNull(ChartDCSchema.sChartBank);
        else
          FieldToNotNull(ChartDCSchema.sChartBank);
      }
    }//sChartBank

    /// <summary>
    /// A bool always has a value, so any assignment flags the field as not null.
    /// </summary>
    public bool isChartOpenItem
    {
      get {return m_isChartOpenItem;}
      set
      {
        m_isChartOpenItem = value;
        FieldToNotNull(ChartDCSchema.isChartOpenItem);
      }
    }//isChartOpenItem

    public bool isChartInactive
    {
      get {return m_isChartInactive;}
      set
      {
        m_isChartInactive = value;
        FieldToNotNull(ChartDCSchema.isChartInactive);
      }
    }//isChartInactive

    public string sChartGrpCode
    {
      get {return m_sChartGrpCode;}
      set
      {
        m_sChartGrpCode = value;
        if ((value == null) || (value.Trim() == ""))
          FieldToNull(ChartDCSchema.sChartGrpCode);
        else
          FieldToNotNull(ChartDCSchema.sChartGrpCode);
      }
    }//sChartGrpCode

    /// <summary>
    /// The audit setters flag the field as not null whatever the value, including null or "".
    /// </summary>
    public string sInsert_id
    {
      get {return m_sInsert_id;}
      set
      {
        m_sInsert_id = value;
        FieldToNotNull(ChartDCSchema.sInsert_id);
      }
    }//sInsert_id

    public string dtInsert_dt
    {
      get {return m_dtInsert_dt;}
      set
      {
        m_dtInsert_dt = value;
        FieldToNotNull(ChartDCSchema.dtInsert_dt);
      }
    }//dtInsert_dt

    public string sLastUpdate_id
    {
      get {return m_sLastUpdate_id;}
      set
      {
        m_sLastUpdate_id = value;
        FieldToNotNull(ChartDCSchema.sLastUpdate_id);
      }
    }//sLastUpdate_id

    public string dtLastUpdate_dt
    {
      get {return m_dtLastUpdate_dt;}
      set
      {
        m_dtLastUpdate_dt = value;
        FieldToNotNull(ChartDCSchema.dtLastUpdate_dt);
      }
    }//dtLastUpdate_dt

    public short iConcurrency_id
    {
      get {return m_iConcurrency_id;}
      set
      {
        m_iConcurrency_id = value;
        FieldToNotNull(ChartDCSchema.iConcurrency_id);
      }
    }//iConcurrency_id

#endregion //Accessors

    #region Enumerations

    /// <summary>
    /// Any value other than VALNOLIASelectCustom makes SelectSQL build the generated SELECT.
    /// </summary>
    public enum SelectFilters : int
    {
      All = 0,
      VALNOLIASelectCustom = 255
    }//SelectFilters

    /// <summary>
    /// PK_jalrabexChart and PrimaryKey give the same iChart_id clause, and sChartCode and
    /// IX_jalrabexChart give the same sChartCode clause; values outside this list give " WHERE 0 =
    /// 1".
    /// </summary>
    public enum WhereFilters : int
    {
      sChartCode = 1,
      FK_jalrabexChart_jalrabexChart = 2,
      FK_jalrabexChart_jalrabexCurrency = 3,
      PK_jalrabexChart = 4,
      IX_jalrabexChart = 5,
      None = 0,
      VALNOLIAWhereCustom = 255,
      PrimaryKey = 256
    }

    public enum OrderByFilters : int
    {
       sChartCode = 1,
       None = 0,
       VALNOLIAOrderByCustom = 255
    }

    #endregion //Enumerations

    #region Public Interface

public virtual void LoadByPK( int iPK )
{
   // WhereFilter is left as PrimaryKey after the load, so later SelectSQL, UpdateSQL and DeleteSQL
   // calls on this object also target this key.
   WhereFilter = ChartDC.WhereFilters.PrimaryKey;

   this.iChart_id = iPK;
      
   m_DataSet = VALNOLIAUtility.getDataSet(SelectSQL(), Connection);

   m_TotalRows = m_DataSet.Tables[0].Rows.Count;

   // The current row index is 0 only when exactly one row is found; with zero rows it is -1 before
   // FillProperties runs.
   if (m_TotalRows == 1)
      iDataTableIndex = 0;
   else
      iDataTableIndex = -1;

   //Load the fields from the database into the properties
   FillProperties();
}

public virtual void Insert()
{
   // InsertSQL() queries Connection for a new key each time, even when PKGenerate is false and
   // that key is then ignored.
   VALNOLIAUtility.ExecuteNonQuery(InsertSQL(), Connection);

}

public virtual void UpdateByPK( int iPK )
{
   WhereFilter = ChartDC.WhereFilters.PrimaryKey;

   this.iChart_id = iPK;

   // UpdateSQL raises iConcurrency_id on this object before the statement runs, so the object
   // holds the value written to the row.
   VALNOLIAUtility.ExecuteNonQuery(UpdateSQL(), Connection);

}

public virtual void DeleteByPK( int iPK )
{
   WhereFilter = ChartDC.WhereFilters.PrimaryKey;

   this.iChart_id = iPK;

   VALNOLIAUtility.ExecuteNonQuery(DeleteSQL(), Connection);

}

/// <summary>
/// Deletes whatever rows the current WhereFilter selects; with WhereFilter None the statement has
/// no WHERE clause.
/// </summary>
public virtual void Delete( bool isZeroRowsOK )
{
   VALNOLIAUtility.ExecuteNonQuery(DeleteSQL(), Connection);

}

public void Open(bool isUseBuffer)
{
   // Resetting the index to 0 lets Read start again from the first row of the new result.
   iDataTableIndex = 0;

   if (isUseBuffer)
     m_DataSet = VALNOLIAUtility.getDataSetBuffer(SelectSQL(), Connection);
   else
     m_DataSet = VALNOLIAUtility.getDataSet(SelectSQL(), Connection);

   // Cached for RowCount; GetDataSet replaces m_DataSet without updating this count or the row
   // index.
   m_TotalRows = m_DataSet.Tables[0].Rows.Count;

}//Open()

/// <summary>
/// Requires a prior Open or LoadByPK so m_DataSet exists. With 2 rows: index 0 fills row 0 and
/// moves to 1, index 1 fills row 1 and moves to 2, then 2 &gt; 1 returns false.
/// </summary>
public bool Read()
{
   if (iDataTableIndex > (m_DataSet.Tables[0].Rows.Count - 1) )
       return false;
   else
   {
      //Load the fields from the database into the properties
      FillProperties();

      iDataTableIndex++;
      return true;
   }

}//Read()

public DataSet GetDataSet()
{
   m_DataSet = VALNOLIAUtility.getDataSet(SelectSQL(), Connection);

   return m_DataSet;

}//GetDataSet()

/// <summary>
/// The custom SELECT is returned as is, so WhereFilter and OrderByFilter are not applied to it.
/// </summary>
public override string SelectSQL()
{
   switch (m_SelectFilter)
   {
      case ChartDC.SelectFilters.VALNOLIASelectCustom :
      {
         return VALNOLIASelectCustom;
      }
      default:
      {
         // With WhereFilter sChartCode, code A1 and OrderByFilter sChartCode this gives "SELECT *
         // FROM jalrabexChart  WHERE sChartCode = 'A1' ORDER BY sChartCode".
         return "SELECT * FROM jalrabexChart " + WhereFilterGet() + OrderByFilterGet();
      }
   }//switch
}

public override string InsertSQL()
{
	// The new key is MAX(iChart_id) + 1 read over Connection; the transaction overload below reads
	// it inside that transaction.
	return InsertSQL(GetNewPrimaryKey());

}//Insert()

public override string InsertSQL(SqlTransaction tr)
{
   return InsertSQL(GetNewPrimaryKey(tr));

}//Insert()

public override string InsertSQL(int iNextID)
{
   // The concurrency value is reset to 1 on the object as soon as the SQL is built, whether or not
   // it is run.
   iConcurrency_id = 1;

   if (m_PKGenerate)
      this.m_iChart_id = iNextID;

   // The column list and the VALUES list must stay in the same order; adding a column means adding
   // it to both.
   string command = "INSERT INTO jalrabexChart (" ;
   command += @"iChart_id";
   command += @", sChartCode";
   command += @", sCategoryCode";
   command += @", sChartDescription";
   command += @", sChartDep";
   command += @", sCurrencyCode";
   command += @", sChartBank";
   command += @", isChartOpenItem";
   command += @", isChartInactive";
   command += @", sChartGrpCode";
   command += @", sInsert_id";
   command += @", dtInsert_dt";
   command += @", sLastUpdate_id";
   command += @", dtLastUpdate_dt";
   command += @", iConcurrency_id";
   // The key is written as a bare number, with no quoting or null handling.
   command += ") VALUES (" + m_iChart_id + "" ;
   command += @", " + StringToSQLCMDValue("sChartCode", sChartCode);
   command += @", " + StringToSQLCMDValue("sCategoryCode", sCategoryCode);
   command += @", " + StringToSQLCMDValue("sChartDescription", sChartDescription);
   command += @", " + StringToSQLCMDValue("sChartDep", sChartDep);
   command += @", " + StringToSQLCMDValue("sCurrencyCode", sCurrencyCode);
   command += @", " + StringToSQLCMDValue("sChartBank", sChartBank);
   command += @", " + BoolToSQLCMDValue("isChartOpenItem", isChartOpenItem);
   command += @", " + BoolToSQLCMDValue("isChartInactive", isChartInactive);
   command += @", " + StringToSQLCMDValue("sChartGrpCode", sChartGrpCode);
   command += @", " + StringToSQLCMDValue("sInsert_id", sInsert_id);
   command += @", " + DateTimeToSQLCMDValue("dtInsert_dt", dtInsert_dt);
   command += @", " + StringToSQLCMDValue("sLastUpdate_id", sLastUpdate_id);
   command += @", " + DateTimeToSQLCMDValue("dtLastUpdate_dt", dtLastUpdate_dt);
   command += @", " + Int16ToSQLCMDValue("iConcurrency_id", iConcurrency_id);
   command += ")";

   return command;
}//Insert()

public override string UpdateSQL()
{
   // On a short, the increment wraps from 32767 to -32768 in C#'s default unchecked context.
   iConcurrency_id++;

   // Every column except iChart_id is rewritten, so the key itself never changes through this
   // statement.
   string command = "UPDATE jalrabexChart SET ";
   command += @"sChartCode = " + StringToSQLCMDValue("sChartCode", sChartCode) + ", ";
   command += @"sCategoryCode = " + StringToSQLCMDValue("sCategoryCode", sCategoryCode) + ", ";
   command += @"sChartDescription = " + StringToSQLCMDValue("sChartDescription", sChartDescription) + ", ";
   command += @"sChartDep = " + StringToSQLCMDValue("sChartDep", sChartDep) + ", ";
   command += @"sCurrencyCode = " + StringToSQLCMDValue("sCurrencyCode", sCurrencyCode) + ", ";
   command += @"sChartBank = " + StringToSQLCMDValue("sChartBank", sChartBank) + ", ";
   command += @"isChartOpenItem = " + BoolToSQLCMDValue("isChartOpenItem", isChartOpenItem) + ", ";
   command += @"isChartInactive = " + BoolToSQLCMDValue("isChartInactive", isChartInactive) + ", ";
   command += @"sChartGrpCode = " + StringToSQLCMDValue("sChartGrpCode", sChartGrpCode) + ", ";
   command += @"sInsert_id = " + StringToSQLCMDValue("sInsert_id", sInsert_id) + ", ";
   command += @"dtInsert_dt = " + DateTimeToSQLCMDValue("dtInsert_dt", dtInsert_dt) + ", ";
   command += @"sLastUpdate_id = " + StringToSQLCMDValue("sLastUpdate_id", sLastUpdate_id) + ", ";
   command += @"dtLastUpdate_dt = " + DateTimeToSQLCMDValue("dtLastUpdate_dt", dtLastUpdate_dt) + ", ";
   command += @"iConcurrency_id = " + Int16ToSQLCMDValue("iConcurrency_id", iConcurrency_id) + ", ";

   // Cuts the trailing ", " (two characters) left after the last column, so "... iConcurrency_id =
   // 3, " becomes "... iConcurrency_id = 3" followed by " WHERE iChart_id = 7".
   command = command.Substring(0, command.Length - 2) + WhereFilterGet();

   return command;

}//UpdateSQL()

public override string DeleteSQL()
{
   string command = "DELETE FROM jalrabexChart ";
   command += WhereFilterGet();

   return command;
}

public string WhereFilterGet()
{
   // Text filters wrap the ConvertStringForSQL output in single quotes, while the integer key goes
   // in unquoted: iChart_id 7 gives " WHERE iChart_id = 7".
   switch (m_WhereFilter)
   {
      case ChartDC.WhereFilters.sChartCode :
      {
         return " WHERE sChartCode = '" + ConvertStringForSQL(this.sChartCode) + "'";
      }
      case ChartDC.WhereFilters.FK_jalrabexChart_jalrabexChart :
      {
         return " WHERE sChartDep = '" + ConvertStringForSQL(this.sChartDep) + "'";
      }
      case ChartDC.WhereFilters.FK_jalrabexChart_jalrabexCurrency :
      {
         return " WHERE sCurrencyCode = '" + ConvertStringForSQL(this.sCurrencyCode) + "'";
      }
      case ChartDC.WhereFilters.PK_jalrabexChart :
      {
         return " WHERE iChart_id = " + this.iChart_id + "";
      }
      case ChartDC.WhereFilters.IX_jalrabexChart :
      {
         return " WHERE sChartCode = '" + ConvertStringForSQL(this.sChartCode) + "'";
      }
      case ChartDC.WhereFilters.VALNOLIAWhereCustom:
      {
         // Only a space is added here, so VALNOLIAWhereCustom must hold its own WHERE keyword,
         // unlike the custom ORDER BY below.
         return " " + VALNOLIAWhereCustom;
      }
      case ChartDC.WhereFilters.PrimaryKey :
      {
         return " WHERE iChart_id = " + this.iChart_id + "";
      }
      case ChartDC.WhereFilters.None :
      {
         return "";
      }
      default:
      {
         // A condition that is never true, so any filter value not handled above matches no rows.
         return " WHERE 0 = 1";
      }
   }//switch
}//WhereFilter

public string OrderByFilterGet()
{
   switch (m_OrderByFilter)
   {
      case ChartDC.OrderByFilters.sChartCode :
      {
         return " ORDER BY sChartCode";
      }
      case ChartDC.OrderByFilters.VALNOLIAOrderByCustom:
      {
        // " ORDER BY " is added here, so VALNOLIAOrderByCustom holds only the column list.
        return " ORDER BY " + VALNOLIAOrderByCustom;
      }
      case ChartDC.OrderByFilters.None :
      {
         return "";
      }
      default:
      {
         return "";
      }
   }//switch
}//OrderByFilter

public int RowCount()
{
   // Reflects the last Open or LoadByPK; GetDataSet does not change it.
   return m_TotalRows;

}//RowCount()

private void FillProperties()
{
   // The null flags are cleared first, and the backing fields are then assigned directly,
   // bypassing the setters, so reading a row does not mark every field as set.
   AllFieldToNull();

   m_iChart_id = FieldToInt32(ChartDCSchema.iChart_id);
   m_sChartCode = FieldToString(ChartDCSchema.sChartCode);
   m_sCategoryCode = FieldToString(ChartDCSchema.sCategoryCode);
   m_sChartDescription = FieldToString(ChartDCSchema.sChartDescription);
   m_sChartDep = FieldToString(ChartDCSchema.sChartDep);
   m_sCurrencyCode = FieldToString(ChartDCSchema.sCurrencyCode);
   m_sChartBank = FieldToString(ChartDCSchema.sChartBank);
   m_isChartOpenItem = FieldToBool(ChartDCSchema.isChartOpenItem);
   m_isChartInactive = FieldToBool(ChartDCSchema.isChartInactive);
   m_sChartGrpCode = FieldToString(ChartDCSchema.sChartGrpCode);
   m_sInsert_id = FieldToString(ChartDCSchema.sInsert_id);
   m_dtInsert_dt = FieldToDateTime(ChartDCSchema.dtInsert_dt);
   m_sLastUpdate_id = FieldToString(ChartDCSchema.sLastUpdate_id);
   m_dtLastUpdate_dt = FieldToDateTime(ChartDCSchema.dtLastUpdate_dt);
   m_iConcurrency_id = FieldToInt16(ChartDCSchema.iConcurrency_id);

}//FillProperties()

#endregion

#region XML

public void SaveAsXML(XmlWriter xmlw)
{
  // iChart_id is written as an attribute and the other fields as child elements; the bools are
  // written as "True" or "False", which Convert.ToBoolean in LoadFromXML reads back.
  xmlw.WriteStartElement("Chart");

  xmlw.WriteAttributeString("iChart_id", m_iChart_id.ToString());

  xmlw.WriteElementString("sChartCode", m_sChartCode);
  xmlw.WriteElementString("sCategoryCode", m_sCategoryCode);
  xmlw.WriteElementString("sChartDescription", m_sChartDescription);
  xmlw.WriteElementString("sChartDep", m_sChartDep);
  xmlw.WriteElementString("sCurrencyCode", m_sCurrencyCode);
  xmlw.WriteElementString("sChartBank", m_sChartBank);
  xmlw.WriteElementString("isChartOpenItem", m_isChartOpenItem.ToString());
  xmlw.WriteElementString("isChartInactive", m_isChartInactive.ToString());
  xmlw.WriteElementString("sChartGrpCode", m_sChartGrpCode);
  xmlw.WriteElementString("sInsert_id", m_sInsert_id);
  xmlw.WriteElementString("dtInsert_dt", m_dtInsert_dt);
  xmlw.WriteElementString("sLastUpdate_id", m_sLastUpdate_id);
  xmlw.WriteElementString("dtLastUpdate_dt", m_dtLastUpdate_dt);
  xmlw.WriteElementString("iConcurrency_id", m_iConcurrency_id.ToString());

  xmlw.WriteEndElement();
}//SaveAsXML

/// <summary>
/// Unlike FillProperties, this goes through the property setters, so blank optional strings are
/// flagged null. A missing child element makes the indexer return null, and reading InnerText then
/// throws NullReferenceException.
/// </summary>
public void LoadFromXML(XmlNode xmlData)
{
  iChart_id = ConvertToInt32(xmlData.Attributes["iChart_id"].Value);

  sChartCode = xmlData["sChartCode"].InnerText;
  sCategoryCode = xmlData["sCategoryCode"].InnerText;
  sChartDescription = xmlData["sChartDescription"].InnerText;
  sChartDep = xmlData["sChartDep"].InnerText;
  sCurrencyCode = xmlData["sCurrencyCode"].InnerText;
  sChartBank = xmlData["sChartBank"].InnerText;
  isChartOpenItem = Convert.ToBoolean(xmlData["isChartOpenItem"].InnerText);
  isChartInactive = Convert.ToBoolean(xmlData["isChartInactive"].InnerText);
  sChartGrpCode = xmlData["sChartGrpCode"].InnerText;
  sInsert_id = xmlData["sInsert_id"].InnerText;
  dtInsert_dt = xmlData["dtInsert_dt"].InnerText;
  sLastUpdate_id = xmlData["sLastUpdate_id"].InnerText;
  dtLastUpdate_dt = xmlData["dtLastUpdate_dt"].InnerText;
  iConcurrency_id = Convert.ToInt16(xmlData["iConcurrency_id"].InnerText);

}//LoadFromXML

#endregion

public int GetNewPrimaryKey()
{
	// The new key is one above the current maximum: a highest iChart_id of 41 gives 42.
	string command = @"SELECT MAX(iChart_id) FROM jalrabexChart";

   return (ConvertToInt32(VALNOLIAUtility.ExecuteScalar(command, Connection)) + 1);

}//GetNewPrimaryKey()

private int GetNewPrimaryKey(SqlTransaction tr)
{
	string command = @"SELECT MAX(iChart_id) FROM jalrabexChart";

   // The cast to IDbTransaction runs the MAX query inside the caller's transaction instead of on
   // Connection.
   return (ConvertToInt32(VALNOLIAUtility.ExecuteScalar(command, (IDbTransaction)tr)) + 1);

}//GetNewPrimaryKey()

  }//class ChartDC

}//JALRABEX.BusinessLayer
