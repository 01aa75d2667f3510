/*
 * Maps rows of the jalrabexReg_Log table to an object with one backing field per column, and
 * builds the SQL text that selects, inserts, updates and deletes them. Callers set SelectFilter,
 * WhereFilter, OrderByFilter and the key or column values first; SelectSQL, UpdateSQL and
 * DeleteSQL then read that state through WhereFilterGet and OrderByFilterGet. Reads go through the
 * VALNOLIAUtility helpers into the inherited m_DataSet, and FillProperties copies the row at
 * iDataTableIndex into the fields, either once after LoadByPK or row by row through Open followed
 * by Read. New keys are MAX(iReg_id) + 1, and the concurrency counter is set to 1 on insert and
 * raised by one on each update. SaveAsXML and LoadFromXML carry the same columns to and from one
 * XML element.
 */
using System.Data.SqlClient;
using System;
using System.Data;
using System.Xml;
using JALRABEX.BusinessLayer;

namespace JALRABEX.BusinessLayer
{
/// <summary>
/// Summary description for Reg_LogDC.
/// </summary>
public class Reg_LogDC : ISCDDC
{
  #region Variables, Constructors and Destructors

	/// <summary>
	/// Each filter starts at its enum's zero value (All, None, None), so an untouched object
	/// selects every row unordered, and UpdateSQL or DeleteSQL on it produce a statement with no
	/// WHERE clause.
	/// </summary>
	private SelectFilters m_SelectFilter;
	private WhereFilters m_WhereFilter;
	private OrderByFilters m_OrderByFilter;
	/// <summary>
	/// When true, InsertSQL(int) overwrites m_iReg_id with the generated next key; set it false to
	/// insert with a key the caller assigned to iReg_id.
	/// </summary>
	private bool m_PKGenerate = true;

  	/// <summary>
  	/// Column backing fields: the three text columns start as empty strings, while the audit
  	/// columns start null until they are set or filled from a row. Date columns are held as
  	/// strings.
  	/// </summary>
  	private int m_iReg_id;
	private string m_sRegTable = "";
	private string m_sRegKey = "";
	private string m_sRegXML = "";
	private string m_sInsert_id;
	private string m_dtInsert_dt;
	private string m_sLastUpdate_id;
	private string m_dtLastUpdate_dt;
	private short m_iConcurrency_id;

	public Reg_LogDC()
	{
        // Records iReg_id as the single key column.
        PKFields = new string[1];
        PKFields[0] = "iReg_id";
	}

	public Reg_LogDC(SqlConnection cn) : this()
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
  /// Unlike the column setters below, the key setter does not call FieldToNotNull.
  /// </summary>
  public int iReg_id
  {
    get { return m_iReg_id ; }
    set { m_iReg_id = value; }

  }

  public string TableName
  {
    get { return "jalrabexReg_Log"; }
  }

	/// <summary>
	/// Each column setter stores the value and then passes the column name to FieldToNotNull;
	/// FillProperties writes the backing fields directly and skips that call.
	/// </summary>
	public string sRegTable
	{
		get { return m_sRegTable ; }
		set { m_sRegTable = value; FieldToNotNull("sRegTable"); }

	}
	public string sRegKey
	{
		get { return m_sRegKey ; }
		set { m_sRegKey = value; FieldToNotNull("sRegKey"); }

	}
	public string sRegXML
	{
		get { return m_sRegXML ; }
		set { m_sRegXML = value; FieldToNotNull("sRegXML"); }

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
  /// Points the WHERE filter at the key and runs the query; iDataTableIndex is 0 only when exactly
  /// one row comes back and -1 otherwise, and FillProperties then reads from that index. The filter
  /// and key stay set afterwards, so a later UpdateSQL or DeleteSQL targets the same row.
  /// </summary>
  public virtual void LoadByPK(int iPK) 
  {
    WhereFilter = WhereFilters.PrimaryKey;
    iReg_id = iPK;
    m_DataSet = VALNOLIAUtility.getDataSet(SelectSQL(),Connection);
    m_TotalRows = m_DataSet.Tables[0].Rows.Count; 
    if(m_TotalRows == 1)
      iDataTableIndex = 0;
    else
      iDataTableIndex = -1;

    FillProperties(); 
  }
  
  /// <summary>
  /// InsertSQL() runs the MAX query on this connection before the INSERT is executed, so each call
  /// sends two statements.
  /// </summary>
  public virtual void Insert()
  {
    VALNOLIAUtility.ExecuteNonQuery(InsertSQL(),Connection);
  }

  public virtual void UpdateByPK(int iPK)
  {
    WhereFilter = WhereFilters.PrimaryKey;
    iReg_id = iPK;
    VALNOLIAUtility.ExecuteNonQuery(UpdateSQL(), Connection);
  }

  public virtual void DeleteByPK(int iPK)
  {
    WhereFilter = WhereFilters.PrimaryKey;
    iReg_id = iPK;
    VALNOLIAUtility.ExecuteNonQuery(DeleteSQL(), Connection);
  }

  /// <summary>
  /// Uses whatever WhereFilter and values are already set; with WhereFilters.None the DELETE has no
  /// WHERE clause.
  /// </summary>
  public virtual void Delete(bool isZeroRowsOK)
  {
    VALNOLIAUtility.ExecuteNonQuery(DeleteSQL(), Connection);
  }

  /// <summary>
  /// Must run before Read, because Read indexes m_DataSet. It resets the cursor to the first row
  /// and caches the row count that RowCount returns; isUseBuffer picks getDataSetBuffer over
  /// getDataSet.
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
  /// Copies the current row into the fields and then advances, returning false once the index
  /// passes the last row. With 3 rows, the calls at index 0, 1 and 2 return true, and the fourth
  /// sees 3 &gt; 2 and returns false.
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
  /// Replaces m_DataSet but leaves m_TotalRows and iDataTableIndex as they were.
  /// </summary>
  public DataSet GetDataSet()
  {
    m_DataSet = VALNOLIAUtility.getDataSet(SelectSQL(),Connection);
    return(m_DataSet);
  }

  #endregion

  #region VALNOLIA Generic Interface

  /// <summary>
  /// A custom select returns VALNOLIASelectCustom verbatim and ignores the WHERE and ORDER BY
  /// filters. Otherwise, for example, WhereFilter PrimaryKey with iReg_id 7 and no ordering gives
  /// "SELECT * FROM jalrabexReg_Log  WHERE iReg_id = 7".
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

    return "SELECT * FROM jalrabexReg_Log "
           + WhereFilterGet()
           + OrderByFilterGet()
           ;
	}

  /// <summary>
  /// Both this overload and the transaction overload fetch a new key first even when PKGenerate is
  /// false; InsertSQL(int) then discards it.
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
  /// Sets iConcurrency_id to 1 before building the values, so every inserted row starts at version
  /// 1. The column list and the value list must stay in the same order, and a new column also has
  /// to be added to UpdateSQL, FillProperties and both XML methods.
  /// </summary>
  public override string InsertSQL(int iNextID) 
  {
	  iConcurrency_id = 1;
	  if(m_PKGenerate)
		  m_iReg_id = iNextID;  
	  string sSQL;
	  sSQL = "INSERT INTO jalrabexReg_Log (iReg_id";
		sSQL += ", sRegTable";
		sSQL += ", sRegKey";
		sSQL += ", sRegXML";
		sSQL += ", sInsert_id";
		sSQL += ", dtInsert_dt";
		sSQL += ", sLastUpdate_id";
		sSQL += ", dtLastUpdate_dt";
		sSQL += ", iConcurrency_id";
		sSQL += ") VALUES (" +m_iReg_id;
		sSQL += ", " + StringToSQLCMDValue("sRegTable",sRegTable);
		sSQL += ", " + StringToSQLCMDValue("sRegKey",sRegKey);
		sSQL += ", " + StringToSQLCMDValue("sRegXML",sRegXML);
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
	  // Raises the in-memory counter before writing it, so a row loaded with 3 is saved as 4;
	  // calling UpdateSQL twice without executing it raises the counter twice.
	  iConcurrency_id += 1;
	  string sSQL = "UPDATE jalrabexReg_Log SET ";
		sSQL +=  "sRegTable = " + StringToSQLCMDValue("sRegTable",sRegTable) + ", ";
		sSQL +=  "sRegKey = " + StringToSQLCMDValue("sRegKey",sRegKey) + ", ";
		sSQL +=  "sRegXML = " + StringToSQLCMDValue("sRegXML",sRegXML) + ", ";
		sSQL +=  "sInsert_id = " + StringToSQLCMDValue("sInsert_id",sInsert_id) + ", ";
		sSQL +=  "dtInsert_dt = " + DateTimeToSQLCMDValue("dtInsert_dt",dtInsert_dt) + ", ";
		sSQL +=  "sLastUpdate_id = " + StringToSQLCMDValue("sLastUpdate_id",sLastUpdate_id) + ", ";
		sSQL +=  "dtLastUpdate_dt = " + DateTimeToSQLCMDValue("dtLastUpdate_dt",dtLastUpdate_dt) + ", ";
		sSQL +=  "iConcurrency_id = " + Int16ToSQLCMDValue("iConcurrency_id",iConcurrency_id) + ", ";
	  // Every SET item ends with ", "; cutting the last two characters removes the trailing
	  // separator before the WHERE clause is appended, so "... iConcurrency_id = 4, " becomes "...
	  // iConcurrency_id = 4".
	  sSQL = sSQL.Substring(0, sSQL.Length-2) 
		 + WhereFilterGet();
    return sSQL;
  }

  public  override string DeleteSQL()
  {
    string sSQL = "DELETE FROM jalrabexReg_Log ";
    sSQL += WhereFilterGet();
    return sSQL;  
  }

 
  /// <summary>
  /// PK_jalrabexReg_Log and PrimaryKey yield the same clause. Custom text gets only a leading
  /// space, so it must carry its own WHERE keyword, unlike the custom ORDER BY, which has the
  /// keyword added. A value not listed, such as a cast integer, yields WHERE 0 = 1, which matches
  /// no rows.
  /// </summary>
  public string WhereFilterGet()
  {
    switch (m_WhereFilter)
    {
    case WhereFilters.sRegTable: 
      // The value goes through ConvertStringForSQL before it is placed inside the single quotes.
      return " WHERE sRegTable = '" + ConvertStringForSQL(sRegTable) + "'";
    case WhereFilters.PK_jalrabexReg_Log: 
      return " WHERE iReg_id = " + iReg_id;
    case WhereFilters.VALNOLIAWhereCustom:
      return " " + VALNOLIAWhereCustom;
    case WhereFilters.PrimaryKey:
      return " WHERE iReg_id = " + iReg_id;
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
    case OrderByFilters.sRegTable: 
      return " ORDER BY sRegTable";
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
  /// Calls AllFieldToNull first, then reads every column of the row at iDataTableIndex into the
  /// backing fields, bypassing the setters.
  /// </summary>
  private void FillProperties()
  {
		AllFieldToNull();
		m_iReg_id = FieldToInt32("iReg_id");
		m_sRegTable = FieldToString("sRegTable");   
		m_sRegKey = FieldToString("sRegKey");   
		m_sRegXML = FieldToString("sRegXML");   
		m_sInsert_id = FieldToString("sInsert_id");   
		m_dtInsert_dt = FieldToDateTime("dtInsert_dt");   
		m_sLastUpdate_id = FieldToString("sLastUpdate_id");   
		m_dtLastUpdate_dt = FieldToDateTime("dtLastUpdate_dt");   
		m_iConcurrency_id = FieldToInt16("iConcurrency_id");   
  }

  /// <summary>
  /// Writes a Reg_Log element with the key as an attribute and each other column as a child
  /// element; LoadFromXML reads back the same names.
  /// </summary>
  public void SaveAsXML(XmlWriter xmlw)
  {
	  xmlw.WriteStartElement("Reg_Log");
	  xmlw.WriteAttributeString("iReg_id", m_iReg_id.ToString());
	  xmlw.WriteElementString("sRegTable", m_sRegTable);
	  xmlw.WriteElementString("sRegKey", m_sRegKey);
	  xmlw.WriteElementString("sRegXML", m_sRegXML);
	  xmlw.WriteElementString("sInsert_id", m_sInsert_id);
	  xmlw.WriteElementString("dtInsert_dt", m_dtInsert_dt);
	  xmlw.WriteElementString("sLastUpdate_id", m_sLastUpdate_id);
	  xmlw.WriteElementString("dtLastUpdate_dt", m_dtLastUpdate_dt);
	  xmlw.WriteElementString("iConcurrency_id", m_iConcurrency_id.ToString());
	  xmlw.WriteEndElement();
	}

  /// <summary>
  /// Assigns through the property setters, so, unlike FillProperties, each column is passed to
  /// FieldToNotNull. A missing child element makes the indexer return null, and the InnerText
  /// access then throws; a non-numeric or out-of-range iConcurrency_id makes Convert.ToInt16 throw.
  /// </summary>
  public void LoadFromXML(XmlNode xmlData)
  {
	  iReg_id = ConvertToInt32(xmlData.Attributes["iReg_id"].Value);
        sRegTable = xmlData["sRegTable"].InnerText;
        sRegKey = xmlData["sRegKey"].InnerText;
        sRegXML = xmlData["sRegXML"].InnerText;
        sInsert_id = xmlData["sInsert_id"].InnerText;
        dtInsert_dt = xmlData["dtInsert_dt"].InnerText;
        sLastUpdate_id = xmlData["sLastUpdate_id"].InnerText;
        dtLastUpdate_dt = xmlData["dtLastUpdate_dt"].InnerText;
        iConcurrency_id = Convert.ToInt16(xmlData["iConcurrency_id"].InnerText);
  }

  /// <summary>
  /// The next key is the current maximum plus one; a table whose largest iReg_id is 41 gives 42.
  /// </summary>
  public int GetNewPrimaryKey()
  {
    string s = "SELECT MAX(iReg_id) FROM jalrabexReg_Log";
    return(ConvertToInt32(VALNOLIAUtility.ExecuteScalar(s,Connection)) + 1);
  }

  private int GetNewPrimaryKey(SqlTransaction tr)
  {
	  // For Transactions
	  string s = "SELECT MAX(iReg_id) FROM jalrabexReg_Log";
	  // Runs the same MAX query through the given transaction rather than the object's connection.
	  return(ConvertToInt32(VALNOLIAUtility.ExecuteScalar(s,tr)) + 1);
  }

  #endregion

  #region Filter Enums

  /// <summary>
  /// In all three enums, 255 selects the custom text; WhereFilters.PrimaryKey, 256, is the value
  /// the ByPK methods set.
  /// </summary>
  public enum SelectFilters
  {
    All = 0,
    VALNOLIASelectCustom = 255,
  }
  public enum WhereFilters
  {
		sRegTable = 1,
		PK_jalrabexReg_Log = 2,
    None = 0,
    VALNOLIAWhereCustom = 255,
    PrimaryKey = 256,
  }
  public enum OrderByFilters
  {
		sRegTable = 1,
    None = 0,
    VALNOLIAOrderByCustom = 255
  }

  #endregion


}
}
