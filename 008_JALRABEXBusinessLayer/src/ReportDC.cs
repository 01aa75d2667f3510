/*
 * Maps rows of the jalrabexReport table to an object and builds the SQL that reads and writes
 * them, alongside ReportDCSchema, which gives each column's name and maximum length as static
 * properties. Callers choose filters and set the key or column values; SelectSQL, UpdateSQL and
 * DeleteSQL compose statements from that state through WhereFilterGet and OrderByFilterGet. Query
 * results land in the inherited m_DataSet, and FillProperties copies the row at iDataTableIndex
 * into the backing fields, after LoadByPK or on each Read following Open. Inserts take
 * MAX(iReport_id) + 1 as the key and start the concurrency counter at 1, and each update raises it
 * by one. SaveAsXML and LoadFromXML move the same columns to and from XML.
 */
using System.Data.SqlClient;
using System;
using System.Data;
using System.Xml;
using JALRABEX.BusinessLayer;

namespace JALRABEX.BusinessLayer
{
  /// <summary>
  /// Column names are returned as literal strings, so code can refer to columns without repeating
  /// the text.
  /// </summary>
  public class ReportDCSchema {

		public static string iReport_id { get { return "iReport_id"; } } 
		public static string sReportName { get { return "sReportName"; } } 
		public static string sReportCode { get { return "sReportCode"; } } 
		public static string sInsert_id { get { return "sInsert_id"; } } 
		public static string dtInsert_dt { get { return "dtInsert_dt"; } } 
		public static string sLastUpdate_id { get { return "sLastUpdate_id"; } } 
		public static string dtLastUpdate_dt { get { return "dtLastUpdate_dt"; } } 
		public static string iConcurrency_id { get { return "iConcurrency_id"; } } 

		/// <summary>
		/// Lengths are 0 for the non-text columns and -1 for the ntext sReportCode column; the
		/// others match the nvarchar sizes in ReportBO.CreateTableSQL.
		/// </summary>
		public static int iReport_idMaxLength{ get {return 0;} }
		public static int sReportNameMaxLength{ get {return 20;} }
		public static int sReportCodeMaxLength{ get {return -1;} }
		public static int sInsert_idMaxLength{ get {return 50;} }
		public static int dtInsert_dtMaxLength{ get {return 0;} }
		public static int sLastUpdate_idMaxLength{ get {return 50;} }
		public static int dtLastUpdate_dtMaxLength{ get {return 0;} }
		public static int iConcurrency_idMaxLength{ get {return 0;} }
	}

/// <summary>
/// Summary description for ReportDC.
/// </summary>
public class ReportDC : ISCDDC
{
  #region Variables, Constructors and Destructors

	/// <summary>
	/// Unset filters are All, None and None (their zero values), so a fresh object selects the
	/// whole table, and an update or delete built from it carries no WHERE clause.
	/// </summary>
	private SelectFilters m_SelectFilter;
	private WhereFilters m_WhereFilter;
	private OrderByFilters m_OrderByFilter;
	/// <summary>
	/// When true, InsertSQL(int) replaces m_iReport_id with the supplied next key; when false, the
	/// key the caller set on iReport_id is inserted.
	/// </summary>
	private bool m_PKGenerate = true;

  	/// <summary>
  	/// Name and code start as empty strings; the audit fields stay null until assigned or filled
  	/// from a row, and dates are kept as strings.
  	/// </summary>
  	private int m_iReport_id;
	private string m_sReportName = "";
	private string m_sReportCode = "";
	private string m_sInsert_id;
	private string m_dtInsert_dt;
	private string m_sLastUpdate_id;
	private string m_dtLastUpdate_dt;
	private short m_iConcurrency_id;

	public ReportDC()
	{
        // Names iReport_id as the only key column.
        PKFields = new string[1];
        PKFields[0] = "iReport_id";
	}

	public ReportDC(SqlConnection cn) : this()
	{
		    Connection = cn;
	}
  #endregion

  #region Properties

  public SelectFilters SelectFilter
  {
    get { return m_SelectFilter; }
    set { m_SelectFilter = value; }
  }
  public WhereFilters WhereFilter
  {
    get { return m_WhereFilter; }
    set { m_WhereFilter = value; }
  }
  public OrderByFilters OrderByFilter
  {
    get { return m_OrderByFilter; }
    set { m_OrderByFilter = value; }
  }
  public bool PKGenerate
  {
    get { return m_PKGenerate; }
    set { m_PKGenerate = value; }
  }
  /// <summary>
  /// This setter, unlike the column setters, makes no FieldToNotNull call.
  /// </summary>
  public int iReport_id
  {
    get { return m_iReport_id ; }
    set { m_iReport_id = value; }

  }

  public string TableName
  {
    get { return "jalrabexReport"; }
  }

	/// <summary>
	/// Column setters store the value and then call FieldToNotNull with the column name; loading a
	/// row through FillProperties does not go through them.
	/// </summary>
	public string sReportName
	{
		get { return m_sReportName ; }
		set { m_sReportName = value; FieldToNotNull("sReportName"); }

	}
	public string sReportCode
	{
		get { return m_sReportCode ; }
		set { m_sReportCode = value; FieldToNotNull("sReportCode"); }

	}
	public string sInsert_id
	{
		get { return m_sInsert_id ; }
		set { m_sInsert_id = value; FieldToNotNull("sInsert_id"); }

	}
	public string dtInsert_dt
	{
		get { return m_dtInsert_dt ; }
		set { m_dtInsert_dt = value; FieldToNotNull("dtInsert_dt"); }

	}
	public string sLastUpdate_id
	{
		get { return m_sLastUpdate_id ; }
		set { m_sLastUpdate_id = value; FieldToNotNull("sLastUpdate_id"); }

	}
	public string dtLastUpdate_dt
	{
		get { return m_dtLastUpdate_dt ; }
		set { m_dtLastUpdate_dt = value; FieldToNotNull("dtLastUpdate_dt"); }

	}
	public short iConcurrency_id
	{
		get { return m_iConcurrency_id ; }
		set { m_iConcurrency_id = value; FieldToNotNull("iConcurrency_id"); }

	}

  #endregion

  #region Tiered Data Access

  /// <summary>
  /// Sets the key filter and key, then queries; exactly one row puts the index at 0, while zero or
  /// several rows leave it at -1 before FillProperties reads. The key filter stays in place for a
  /// following UpdateSQL or DeleteSQL.
  /// </summary>
  public virtual void LoadByPK(int iPK) 
  {
    WhereFilter = WhereFilters.PrimaryKey;
    iReport_id = iPK;
    m_DataSet = VALNOLIAUtility.getDataSet(SelectSQL(),Connection);
    m_TotalRows = m_DataSet.Tables[0].Rows.Count; 
    if(m_TotalRows == 1)
      iDataTableIndex = 0;
    else
      iDataTableIndex = -1;

    FillProperties(); 
  }
  
  /// <summary>
  /// Building the statement first queries MAX(iReport_id) on this connection, and only then is the
  /// INSERT executed.
  /// </summary>
  public virtual void Insert()
  {
    VALNOLIAUtility.ExecuteNonQuery(InsertSQL(),Connection);
  }

  public virtual void UpdateByPK(int iPK)
  {
    WhereFilter = WhereFilters.PrimaryKey;
    iReport_id = iPK;
    VALNOLIAUtility.ExecuteNonQuery(UpdateSQL(), Connection);
  }

  public virtual void DeleteByPK(int iPK)
  {
    WhereFilter = WhereFilters.PrimaryKey;
    iReport_id = iPK;
    VALNOLIAUtility.ExecuteNonQuery(DeleteSQL(), Connection);
  }

  /// <summary>
  /// Deletes whatever the current WhereFilter selects; WhereFilters.None gives an unfiltered
  /// DELETE.
  /// </summary>
  public virtual void Delete(bool isZeroRowsOK)
  {
    VALNOLIAUtility.ExecuteNonQuery(DeleteSQL(), Connection);
  }

  /// <summary>
  /// Call before Read so m_DataSet holds rows; sets the cursor to row 0 and stores the count
  /// RowCount reports.
  /// </summary>
  public void Open(bool isUseBuffer)
  {
      iDataTableIndex = 0;
      if (isUseBuffer)
          m_DataSet = VALNOLIAUtility.getDataSetBuffer(SelectSQL(), Connection);
      else
          m_DataSet = VALNOLIAUtility.getDataSet(SelectSQL(), Connection);
      m_TotalRows = m_DataSet.Tables[0].Rows.Count;    
  }

  /// <summary>
  /// Fills the fields from the current row and then advances. For 2 rows, the calls at index 0 and
  /// 1 return true, and the third finds 2 &gt; 1 and returns false without touching the fields.
  /// </summary>
  public bool Read()
  {
    if(iDataTableIndex > (m_DataSet.Tables[0].Rows.Count - 1))
      return false;

    FillProperties();
    iDataTableIndex++;
    return true;
  }

  /// <summary>
  /// Re-queries into m_DataSet without updating m_TotalRows or the cursor.
  /// </summary>
  public DataSet GetDataSet()
  {
    m_DataSet = VALNOLIAUtility.getDataSet(SelectSQL(),Connection);
    return(m_DataSet);
  }

  #endregion

  #region VALNOLIA Generic Interface

  /// <summary>
  /// VALNOLIASelectCustom is returned unchanged and bypasses both filters; otherwise, for example,
  /// WhereFilter sReportName with OrderByFilter sReportName yields a SELECT with " WHERE
  /// sReportName = '...'" followed by " ORDER BY sReportName".
  /// </summary>
  public  override string SelectSQL()
  {
    switch (m_SelectFilter)
    {
    case SelectFilters.VALNOLIASelectCustom:
      return VALNOLIASelectCustom;
    default:
      break;
    }

    return "SELECT * FROM jalrabexReport "
           + WhereFilterGet()
           + OrderByFilterGet()
           ;
	}

  /// <summary>
  /// Both the connection and the transaction overloads compute a new key before building the
  /// statement, whether or not PKGenerate will use it.
  /// </summary>
  public override string InsertSQL()
  {
	  return(InsertSQL(GetNewPrimaryKey())); 
  }	
  
  public override string InsertSQL(SqlTransaction tr)
  {
	  return(InsertSQL(GetNewPrimaryKey(tr))); 
  }
  
  /// <summary>
  /// Resets iConcurrency_id to 1 first, so inserted rows start at version 1. Columns and values are
  /// appended in matching order, and that order must be kept when columns change.
  /// </summary>
  public override string InsertSQL(int iNextID) 
  {
	  iConcurrency_id = 1;
	  if(m_PKGenerate)
		  m_iReport_id = iNextID;  
	  string sSQL;
	  sSQL = "INSERT INTO jalrabexReport (iReport_id";
		sSQL += ", sReportName";
		sSQL += ", sReportCode";
		sSQL += ", sInsert_id";
		sSQL += ", dtInsert_dt";
		sSQL += ", sLastUpdate_id";
		sSQL += ", dtLastUpdate_dt";
		sSQL += ", iConcurrency_id";
		sSQL += ") VALUES (" +m_iReport_id;
		sSQL += ", " + StringToSQLCMDValue("sReportName",sReportName);
		sSQL += ", " + StringToSQLCMDValue("sReportCode",sReportCode);
		sSQL += ", " + StringToSQLCMDValue("sInsert_id",sInsert_id);
		sSQL += ", " + DateTimeToSQLCMDValue("dtInsert_dt",dtInsert_dt);
		sSQL += ", " + StringToSQLCMDValue("sLastUpdate_id",sLastUpdate_id);
		sSQL += ", " + DateTimeToSQLCMDValue("dtLastUpdate_dt",dtLastUpdate_dt);
		sSQL += ", " + Int16ToSQLCMDValue("iConcurrency_id",iConcurrency_id);
	  sSQL += ")";
   return sSQL;
  }

  public override string UpdateSQL()
  {
	  // The counter is raised on the object before it is written, so a row read with version 5 is
	  // written as 6; each call raises it again.
	  iConcurrency_id += 1;
	  string sSQL = "UPDATE jalrabexReport SET ";
		sSQL +=  "sReportName = " + StringToSQLCMDValue("sReportName",sReportName) + ", ";
		sSQL +=  "sReportCode = " + StringToSQLCMDValue("sReportCode",sReportCode) + ", ";
		sSQL +=  "sInsert_id = " + StringToSQLCMDValue("sInsert_id",sInsert_id) + ", ";
		sSQL +=  "dtInsert_dt = " + DateTimeToSQLCMDValue("dtInsert_dt",dtInsert_dt) + ", ";
		sSQL +=  "sLastUpdate_id = " + StringToSQLCMDValue("sLastUpdate_id",sLastUpdate_id) + ", ";
		sSQL +=  "dtLastUpdate_dt = " + DateTimeToSQLCMDValue("dtLastUpdate_dt",dtLastUpdate_dt) + ", ";
		sSQL +=  "iConcurrency_id = " + Int16ToSQLCMDValue("iConcurrency_id",iConcurrency_id) + ", ";
	  // Removes the ", " left after the last SET item so the WHERE text follows "iConcurrency_id =
	  // 6" directly.
	  sSQL = sSQL.Substring(0, sSQL.Length-2) 
		 + WhereFilterGet();
    return sSQL;
  }

  public  override string DeleteSQL()
  {
    string sSQL = "DELETE FROM jalrabexReport ";
    sSQL += WhereFilterGet();
    return sSQL;  
  }

 
  /// <summary>
  /// PK_jalrabexReport and PrimaryKey produce identical clauses. The custom text is prefixed with a
  /// space only, so it must contain WHERE itself. An unlisted value falls to WHERE 0 = 1, which
  /// selects, updates or deletes nothing.
  /// </summary>
  public string WhereFilterGet()
  {
    switch (m_WhereFilter)
    {
    case WhereFilters.sReportName: 
      // The report name is converted with ConvertStringForSQL and then enclosed in single quotes.
      return " WHERE sReportName = '" + ConvertStringForSQL(sReportName) + "'";
    case WhereFilters.PK_jalrabexReport: 
      return " WHERE iReport_id = " + iReport_id;
    case WhereFilters.VALNOLIAWhereCustom:
      return " " + VALNOLIAWhereCustom;
    case WhereFilters.PrimaryKey:
      return " WHERE iReport_id = " + iReport_id;
    case WhereFilters.None:
      return "";
    default:
        return " WHERE 0 = 1";
    }
  }

  public string OrderByFilterGet()
  {
    switch (m_OrderByFilter)
    {
    // Custom ordering gets " ORDER BY " prepended, so VALNOLIAOrderByCustom holds only the column
    // list.
    case OrderByFilters.sReportName: 
      return " ORDER BY sReportName";
    case OrderByFilters.VALNOLIAOrderByCustom:
      return " ORDER BY " + VALNOLIAOrderByCustom;
    case OrderByFilters.None:
      return "";
    default:
        return "";
    }
  }

  #endregion

  #region Public Methods

  public int RowCount()
  {
    return(m_TotalRows);
  }

  /// <summary>
  /// Resets field state with AllFieldToNull, then copies each column from the row at
  /// iDataTableIndex straight into the backing fields.
  /// </summary>
  private void FillProperties()
  {
		AllFieldToNull();
		m_iReport_id = FieldToInt32("iReport_id");
		m_sReportName = FieldToString("sReportName");   
		m_sReportCode = FieldToString("sReportCode");   
		m_sInsert_id = FieldToString("sInsert_id");   
		m_dtInsert_dt = FieldToDateTime("dtInsert_dt");   
		m_sLastUpdate_id = FieldToString("sLastUpdate_id");   
		m_dtLastUpdate_dt = FieldToDateTime("dtLastUpdate_dt");   
		m_iConcurrency_id = FieldToInt16("iConcurrency_id");   
  }

  /// <summary>
  /// The element is named ReportBO; LoadFromXML never checks the element name and reads only the
  /// iReport_id attribute and the child elements.
  /// </summary>
  public void SaveAsXML(XmlWriter xmlw)
  {
	  xmlw.WriteStartElement("ReportBO");
	  xmlw.WriteAttributeString("iReport_id", m_iReport_id.ToString());
	  xmlw.WriteElementString("sReportName", m_sReportName);
	  xmlw.WriteElementString("sReportCode", m_sReportCode);
	  xmlw.WriteElementString("sInsert_id", m_sInsert_id);
	  xmlw.WriteElementString("dtInsert_dt", m_dtInsert_dt);
	  xmlw.WriteElementString("sLastUpdate_id", m_sLastUpdate_id);
	  xmlw.WriteElementString("dtLastUpdate_dt", m_dtLastUpdate_dt);
	  xmlw.WriteElementString("iConcurrency_id", m_iConcurrency_id.ToString());
	  xmlw.WriteEndElement();
	}

  /// <summary>
  /// Goes through the setters, so each column is passed to FieldToNotNull. An absent child element
  /// makes the indexer return null and InnerText then throws; Convert.ToInt16 throws on text that
  /// is not a number in the short range.
  /// </summary>
  public void LoadFromXML(XmlNode xmlData)
  {
	  iReport_id = ConvertToInt32(xmlData.Attributes["iReport_id"].Value);
        sReportName = xmlData["sReportName"].InnerText;
        sReportCode = xmlData["sReportCode"].InnerText;
        sInsert_id = xmlData["sInsert_id"].InnerText;
        dtInsert_dt = xmlData["dtInsert_dt"].InnerText;
        sLastUpdate_id = xmlData["sLastUpdate_id"].InnerText;
        dtLastUpdate_dt = xmlData["dtLastUpdate_dt"].InnerText;
        iConcurrency_id = Convert.ToInt16(xmlData["iConcurrency_id"].InnerText);
  }

  /// <summary>
  /// Returns the largest existing iReport_id plus one; with keys 1, 2 and 5 the result is 6.
  /// </summary>
  public int GetNewPrimaryKey()
  {
    string s = "SELECT MAX(iReport_id) FROM jalrabexReport";
    return(ConvertToInt32(VALNOLIAUtility.ExecuteScalar(s,Connection)) + 1);
  }

  private int GetNewPrimaryKey(SqlTransaction tr)
  {
	  // For Transactions
	  string s = "SELECT MAX(iReport_id) FROM jalrabexReport";
	  // Reads the maximum through the given transaction instead of the object's connection.
	  return(ConvertToInt32(VALNOLIAUtility.ExecuteScalar(s,tr)) + 1);
  }

  #endregion

  #region Filter Enums

  /// <summary>
  /// Custom options are 255 in each enum; PrimaryKey is 256, the value set by LoadByPK, UpdateByPK
  /// and DeleteByPK.
  /// </summary>
  public enum SelectFilters
  {
    All = 0,
    VALNOLIASelectCustom = 255,
  }
  public enum WhereFilters
  {
    sReportName = 1,
    PK_jalrabexReport = 2,
    None = 0,
    VALNOLIAWhereCustom = 255,
    PrimaryKey = 256,
  }
  public enum OrderByFilters
  {
    sReportName = 1,
    None = 0,
    VALNOLIAOrderByCustom = 255
  }

  #endregion


}
}
