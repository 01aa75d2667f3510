/*
 * Maps rows of the jalrabexError_Log table to an object and back, with a schema class of
 * column-name and length constants beside it. Callers set the Select, Where and OrderBy filters,
 * then either call LoadByPK or call Open and loop on Read, and each Read copies the current row of
 * the shared m_DataSet into the typed fields. Writes build INSERT, UPDATE and DELETE text from the
 * current property values. UPDATE and DELETE take their WHERE clause from WhereFilterGet, so the
 * filter must be set before they run. The object can also be written to and read back from an XML
 * element.
 */
namespace JALRABEX.BusinessLayer
{
   using System;
   using System.Data;
   using System.Data.SqlClient;
   using System.Xml;

   /// <summary>
   /// Column names as strings, so callers can name columns without literals; each property returns
   /// its own name.
   /// </summary>
   public class Error_LogDCSchema
   {
       public static string iError_id { get { return "iError_id"; } }
       public static string sErrorTitle { get { return "sErrorTitle"; } }
       public static string sErrorDescription { get { return "sErrorDescription"; } }
       public static string sInsert_id { get { return "sInsert_id"; } }
       public static string dtInsert_dt { get { return "dtInsert_dt"; } }
       public static string sLastUpdate_id { get { return "sLastUpdate_id"; } }
       public static string dtLastUpdate_dt { get { return "dtLastUpdate_dt"; } }
       public static string iConcurrency_id { get { return "iConcurrency_id"; } }

       /// <summary>
       /// Lengths pair with the names above: the three text id and title columns return 50, the
       /// integer and date columns return 0, and sErrorDescription returns -1.
       /// </summary>
       public static int iError_idMaxLength { get { return 0;} }
       public static int sErrorTitleMaxLength { get { return 50;} }
       public static int sErrorDescriptionMaxLength { get { return -1;} }
       public static int sInsert_idMaxLength { get { return 50;} }
       public static int dtInsert_dtMaxLength { get { return 0;} }
       public static int sLastUpdate_idMaxLength { get { return 50;} }
       public static int dtLastUpdate_dtMaxLength { get { return 0;} }
       public static int iConcurrency_idMaxLength { get { return 0;} }
   }

public class Error_LogDC : ISCDDC
{
   private SelectFilters m_SelectFilter;
   private WhereFilters m_WhereFilter;
   private OrderByFilters m_OrderByFilter;
 
   private int m_iError_id;
   /// <summary>
   /// When false, InsertSQL keeps whatever iError_id the caller set instead of the key it computed.
   /// </summary>
   private bool m_PKGenerate = true;
   public bool PKGenerate
   {
       get { return m_PKGenerate; }
       set { m_PKGenerate = value; }
   }
   private string m_sErrorTitle = "";
   private string m_sErrorDescription = "";
   private string m_sInsert_id;
   private string m_dtInsert_dt;
   private string m_sLastUpdate_id;
   private string m_dtLastUpdate_dt;
   private short m_iConcurrency_id;
   public SelectFilters SelectFilter
   {
      get{ return m_SelectFilter; }
      set{ m_SelectFilter = value; }
   }
   public WhereFilters WhereFilter
   {
      get{ return m_WhereFilter; }
      set{ m_WhereFilter = value; }
   }
   public OrderByFilters OrderByFilter
   {
      get{ return m_OrderByFilter; }
      set{ m_OrderByFilter = value; }
   }

   public int iError_id { get { return m_iError_id; } set { m_iError_id = value; } }
   public string TableName
   {
      get{ return "jalrabexError_Log"; }
   }

   /// <summary>
   /// Each column setter passes its column name to FieldToNotNull. The iError_id setter is the only
   /// one that does not.
   /// </summary>
   public string sErrorTitle { get { return m_sErrorTitle; } set { m_sErrorTitle = value; FieldToNotNull("sErrorTitle");} }
   public string sErrorDescription { get { return m_sErrorDescription; } set { m_sErrorDescription = value; FieldToNotNull("sErrorDescription");} }
   public string sInsert_id { get { return m_sInsert_id; } set { m_sInsert_id = value; FieldToNotNull("sInsert_id");} }
   public string dtInsert_dt { get { return m_dtInsert_dt; } set { m_dtInsert_dt = value; FieldToNotNull("dtInsert_dt");} }
   public string sLastUpdate_id { get { return m_sLastUpdate_id; } set { m_sLastUpdate_id = value; FieldToNotNull("sLastUpdate_id");} }
   public string dtLastUpdate_dt { get { return m_dtLastUpdate_dt; } set { m_dtLastUpdate_dt = value; FieldToNotNull("dtLastUpdate_dt");} }
   public short iConcurrency_id { get { return m_iConcurrency_id; } set { m_iConcurrency_id = value; FieldToNotNull("iConcurrency_id");} }

   public Error_LogDC()
   {
       // The table has a single key column, iError_id.
       PKFields = new string[1] { "iError_id" };
   }

   public Error_LogDC(SqlConnection cn) : this()
   {
      Connection  = cn;
   }

   /// <summary>
   /// Points the filter at the primary key and sets iError_id, so SelectSQL yields "WHERE iError_id
   /// = iPK". It then fills the properties from the result.
   /// </summary>
   public virtual void LoadByPK(int iPK)
   {
      WhereFilter = WhereFilters.PrimaryKey;
      iError_id = iPK;
      m_DataSet = VALNOLIAUtility.getDataSet(SelectSQL(), Connection);
      m_TotalRows = m_DataSet.Tables[0].Rows.Count;
      // Zero or several matching rows set the index to -1. FillProperties still runs, reading at
      // that index.
      if (m_TotalRows == 1 ) iDataTableIndex = 0; else iDataTableIndex = -1;
      FillProperties();
   }

   public virtual void Insert()
   {
      InsertInOwnTransaction();
   }
   /// <summary>
   /// Sends the current property values as the new row content, and bumps iConcurrency_id by one
   /// through UpdateSQL.
   /// </summary>
   public virtual void UpdateByPK(int iPK)
   {
      WhereFilter = WhereFilters.PrimaryKey;
      iError_id = iPK;
      VALNOLIAUtility.ExecuteNonQuery(UpdateSQL(), Connection);
   }

   public virtual void DeleteByPK(int iPK)
   {
      WhereFilter = WhereFilters.PrimaryKey;
      iError_id = iPK;
      VALNOLIAUtility.ExecuteNonQuery(DeleteSQL(), Connection);
   }

   /// <summary>
   /// isZeroRowsOK is not read. The statement's scope comes entirely from the WhereFilter already
   /// set, and with None it has no WHERE clause at all.
   /// </summary>
   public virtual void Delete(bool isZeroRowsOK)
   {
       VALNOLIAUtility.ExecuteNonQuery(DeleteSQL(), Connection);
   }

   /// <summary>
   /// Resets the cursor to the first row so a following Read loop starts from the top.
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

   public bool Read()
   {
      // With 2 rows, Read fills from index 0 and then index 1, returning true each time. At index
      // 2 the check 2 > 1 returns false and leaves the properties as they were.
      if (iDataTableIndex > m_DataSet.Tables[0].Rows.Count - 1)
         return false;
      FillProperties();
      iDataTableIndex++;
      return true;
   }

   /// <summary>
   /// Replaces m_DataSet but leaves iDataTableIndex and m_TotalRows unchanged, so RowCount and Read
   /// may not match the new set.
   /// </summary>
   public DataSet GetDataSet()
   {
      m_DataSet = VALNOLIAUtility.getDataSet(SelectSQL(), Connection);
      return m_DataSet;
   }

   /// <summary>
   /// A custom select returns VALNOLIASelectCustom unchanged, without the where or order parts. All
   /// falls through to SELECT * with both filters appended.
   /// </summary>
   public override string SelectSQL()
   {
      switch (m_SelectFilter)
      {
      case SelectFilters.ISCDSelectCustom:
         return VALNOLIASelectCustom;
      case SelectFilters.All:
         break;
      }
      return "SELECT * FROM jalrabexError_Log " + WhereFilterGet() + OrderByFilterGet();
   }
   public override string InsertSQL()
   {
      return InsertSQL(GetNewPrimaryKey());
   }
   public override string InsertSQL(SqlTransaction tr)
   {
      return InsertSQL(GetNewPrimaryKey(tr));
   }
   
   /// <summary>
   /// Starts the row version at 1. For example, with a current MAX(iError_id) of 41 and PKGenerate
   /// true, the row is written with key 42.
   /// </summary>
   public override string InsertSQL(int iNextID)
   {
      iConcurrency_id = 1;
      if (m_PKGenerate)
         m_iError_id = iNextID;
      string strSQL = "INSERT INTO jalrabexError_Log (iError_id";
               strSQL += ", sErrorTitle";
               strSQL += ", sErrorDescription";
               strSQL += ", sInsert_id";
               strSQL += ", dtInsert_dt";
               strSQL += ", sLastUpdate_id";
               strSQL += ", dtLastUpdate_dt";
               strSQL += ", iConcurrency_id";
         // The key is concatenated directly as a number. Every other value goes through the typed
         // ...ToSQLCMDValue helpers along with its column name.
         strSQL += ") VALUES (" + m_iError_id;
         strSQL += ", " + StringToSQLCMDValue("sErrorTitle", sErrorTitle);
         strSQL += ", " + StringToSQLCMDValue("sErrorDescription", sErrorDescription);
         strSQL += ", " + StringToSQLCMDValue("sInsert_id", sInsert_id);
         strSQL += ", " + DateTimeToSQLCMDValue("dtInsert_dt", dtInsert_dt);
         strSQL += ", " + StringToSQLCMDValue("sLastUpdate_id", sLastUpdate_id);
         strSQL += ", " + DateTimeToSQLCMDValue("dtLastUpdate_dt", dtLastUpdate_dt);
         strSQL += ", " + Int16ToSQLCMDValue("iConcurrency_id", iConcurrency_id);
      strSQL += ")";
      return strSQL;
   }

   public override string UpdateSQL()
   {
      // Raises the in-memory version before the text is built, so 3 becomes 4 in the statement and
      // stays 4 on this object.
      iConcurrency_id += 1;
      string strSQL = "UPDATE jalrabexError_Log SET ";
         strSQL += "sErrorTitle = " + StringToSQLCMDValue("sErrorTitle", sErrorTitle) + ", ";
         strSQL += "sErrorDescription = " + StringToSQLCMDValue("sErrorDescription", sErrorDescription) + ", ";
         strSQL += "sInsert_id = " + StringToSQLCMDValue("sInsert_id", sInsert_id) + ", ";
         strSQL += "dtInsert_dt = " + DateTimeToSQLCMDValue("dtInsert_dt", dtInsert_dt) + ", ";
         strSQL += "sLastUpdate_id = " + StringToSQLCMDValue("sLastUpdate_id", sLastUpdate_id) + ", ";
         strSQL += "dtLastUpdate_dt = " + DateTimeToSQLCMDValue("dtLastUpdate_dt", dtLastUpdate_dt) + ", ";
         strSQL += "iConcurrency_id = " + Int16ToSQLCMDValue("iConcurrency_id", iConcurrency_id) + ", ";
         // Removes the trailing ", " from the last assignment before the WHERE clause is appended.
         strSQL = strSQL.Substring(0, strSQL.Length -2) + WhereFilterGet();
      return strSQL;
   }

   public override string DeleteSQL()
   {
      string strSQL = "DELETE FROM jalrabexError_Log ";
      strSQL += WhereFilterGet();
      return strSQL;
   }

   /// <summary>
   /// Builds the clause from current property values, so sErrorTitle or iError_id must be set
   /// before calling.
   /// </summary>
   public string WhereFilterGet()
   {
      switch (m_WhereFilter)
      {
      case WhereFilters.sErrorTitle:
         // The title passes through ConvertStringForSQL and is then wrapped in single quotes.
         return " WHERE sErrorTitle = '" + ConvertStringForSQL(sErrorTitle) + "'";
      case WhereFilters.PK_jalrabexError_Log:
         return " WHERE iError_id = " + iError_id;
      case WhereFilters.ISCDWhereCustom:
         return " " + VALNOLIAWhereCustom;
      case WhereFilters.PrimaryKey:
         return " WHERE iError_id = " + iError_id;
      case WhereFilters.None:
         return "";
      }
      // Any WhereFilters value without a case, such as an undefined number cast to the enum,
      // yields a condition that matches no rows.
      return " WHERE 0 = 1";
   }

   public string OrderByFilterGet()
   {
      switch (m_OrderByFilter)
      {
      case OrderByFilters.sErrorTitle:
         return " ORDER BY sErrorTitle";
      case OrderByFilters.ISCDOrderByCustom:
         // The custom text follows ORDER BY as is, so it must hold only the column list.
         return " ORDER BY " + VALNOLIAOrderByCustom;
      case OrderByFilters.None:
         break;
      }
      return "";
   }
   public int RowCount()
   {
      return m_TotalRows ;
   }

   private void FillProperties()
   {
      // Writes the backing fields directly, so the FieldToNotNull calls in the setters do not run
      // here. Those fields are reset through AllFieldToNull first.
      AllFieldToNull();
      m_iError_id = FieldToInt32("iError_id");
      m_sErrorTitle = FieldToString("sErrorTitle");
      m_sErrorDescription = FieldToString("sErrorDescription");
      m_sInsert_id = FieldToString("sInsert_id");
      m_dtInsert_dt = FieldToDateTime("dtInsert_dt");
      m_sLastUpdate_id = FieldToString("sLastUpdate_id");
      m_dtLastUpdate_dt = FieldToDateTime("dtLastUpdate_dt");
      m_iConcurrency_id = FieldToInt16("iConcurrency_id");
   }
   public enum SelectFilters
   {
      All = 0,
      ISCDSelectCustom = 0xFF 
   }
   /// <summary>
   /// PK_jalrabexError_Log and PrimaryKey produce the same iError_id clause.
   /// </summary>
   public enum WhereFilters
   {
      sErrorTitle = 0x001,
      PK_jalrabexError_Log = 0x002,
      None            = 0x000,
      ISCDWhereCustom = 0xFF,
      PrimaryKey      = 0x100,
   }
   public enum OrderByFilters
   {
      sErrorTitle = 0x001,
      None            = 0x000,
      ISCDOrderByCustom = 0xFF 
   }

   public void SaveAsXML(XmlWriter xmlw)
   {
      xmlw.WriteStartElement("Error_Log");
      xmlw.WriteAttributeString("iError_id", m_iError_id.ToString());
      xmlw.WriteElementString("sErrorTitle", m_sErrorTitle);
      xmlw.WriteElementString("sErrorDescription", m_sErrorDescription);
      xmlw.WriteElementString("sInsert_id", m_sInsert_id);
      xmlw.WriteElementString("dtInsert_dt", m_dtInsert_dt);
      xmlw.WriteElementString("sLastUpdate_id", m_sLastUpdate_id);
      xmlw.WriteElementString("dtLastUpdate_dt", m_dtLastUpdate_dt);
      xmlw.WriteElementString("iConcurrency_id", m_iConcurrency_id.ToString());
      xmlw.WriteEndElement();
   }

   /// <summary>
   /// Expects the shape that SaveAsXML writes: iError_id as an attribute and the other columns as
   /// child elements. A missing element makes the indexer return null and the InnerText read throw.
   /// Values go through the setters, so FieldToNotNull runs for each column.
   /// </summary>
   public void LoadFromXML(XmlNode xmlData)
   {
      iError_id = ConvertToInt32(xmlData.Attributes["iError_id"].Value);
      sErrorTitle = xmlData["sErrorTitle"].InnerText;
      sErrorDescription = xmlData["sErrorDescription"].InnerText;
      sInsert_id = xmlData["sInsert_id"].InnerText;
      dtInsert_dt = xmlData["dtInsert_dt"].InnerText;
      sLastUpdate_id = xmlData["sLastUpdate_id"].InnerText;
      dtLastUpdate_dt = xmlData["dtLastUpdate_dt"].InnerText;
      iConcurrency_id = Convert.ToInt16(xmlData["iConcurrency_id"].InnerText);
   }

   /// <summary>
   /// The next key is the current maximum plus one, read outside any transaction.
   /// </summary>
   public int GetNewPrimaryKey()
   {
      string strSQL = "SELECT MAX(iError_id) FROM jalrabexError_Log";
      return ConvertToInt32(VALNOLIAUtility.ExecuteScalar(strSQL, Connection)) + 1;
   }

   private int GetNewPrimaryKey(SqlTransaction tr)
   {
      // UPDLOCK with HOLDLOCK keeps the read range locked until the transaction ends. Two inserts
      // in separate transactions therefore cannot both read the same maximum.
      string strSQL = "SELECT MAX(iError_id) FROM jalrabexError_Log WITH (UPDLOCK, HOLDLOCK)";
      return ConvertToInt32(VALNOLIAUtility.ExecuteScalar(strSQL, tr)) + 1;
   }
}
}
