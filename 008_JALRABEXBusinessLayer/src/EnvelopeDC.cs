/*
 * Maps one row of jalrabexEnvelope to an object and builds the SQL text to select, insert, update
 * and delete it, running that text through VALNOLIAUtility on the object's Connection. The filter
 * properties choose the WHERE and ORDER BY clauses. The key-based methods set WhereFilter
 * themselves, so the filter they leave behind also applies to later SelectSQL and DeleteSQL calls.
 * Query results are held in m_DataSet, and FillProperties copies the row at iDataTableIndex into
 * the fields. LoadByPK picks a single row, while Open followed by repeated Read walks all rows.
 * SaveAsXML and LoadFromXML write and read the same element layout.
 */
namespace JALRABEX.BusinessLayer
{
   using System;
   using System.Data;
   using System.Data.SqlClient;
   using System.Xml;

   /// <summary>
   /// Column names and maximum lengths for jalrabexEnvelope: the string lengths match
   /// CreateTableSQL, the ntext column reports -1, and the int, datetime and smallint columns
   /// report 0.
   /// </summary>
   public class EnvelopeDCSchema
   {
       public static string iEnvelope_id { get { return "iEnvelope_id"; } }
       public static string sEnvelopeCode { get { return "sEnvelopeCode"; } }
       public static string sEnvelopeProperties { get { return "sEnvelopeProperties"; } }
       public static string sInsert_id { get { return "sInsert_id"; } }
       public static string dtInsert_dt { get { return "dtInsert_dt"; } }
       public static string sLastUpdate_id { get { return "sLastUpdate_id"; } }
       public static string dtLastUpdate_dt { get { return "dtLastUpdate_dt"; } }
       public static string iConcurrency_id { get { return "iConcurrency_id"; } }

       public static int iEnvelope_idMaxLength { get { return 0;} }
       public static int sEnvelopeCodeMaxLength { get { return 20;} }
       public static int sEnvelopePropertiesMaxLength { get { return -1;} }
       public static int sInsert_idMaxLength { get { return 50;} }
       public static int dtInsert_dtMaxLength { get { return 0;} }
       public static int sLastUpdate_idMaxLength { get { return 50;} }
       public static int dtLastUpdate_dtMaxLength { get { return 0;} }
       public static int iConcurrency_idMaxLength { get { return 0;} }
   }

public class EnvelopeDC : ISCDDC
{
   private SelectFilters m_SelectFilter;
   private WhereFilters m_WhereFilter;
   private OrderByFilters m_OrderByFilter;
 
   private int m_iEnvelope_id;
   /// <summary>
   /// When true, InsertSQL replaces iEnvelope_id with the generated MAX+1 key; when false, the id
   /// already set by the caller is inserted.
   /// </summary>
   private bool m_PKGenerate = true;
   public bool PKGenerate
   {
       get { return m_PKGenerate; }
       set { m_PKGenerate = value; }
   }
   /// <summary>
   /// These initial values are stored directly rather than through the setters, so no
   /// FieldToNotNull call is made for them.
   /// </summary>
   private string m_sEnvelopeCode = "";
   private string m_sEnvelopeProperties = "";
   private string m_sInsert_id;
   /// <summary>
   /// Dates are kept as strings, filled by FieldToDateTime and passed to DateTimeToSQLCMDValue when
   /// SQL is built.
   /// </summary>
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

   public int iEnvelope_id { get { return m_iEnvelope_id; } set { m_iEnvelope_id = value; } }
   public string TableName
   {
      get{ return "jalrabexEnvelope"; }
   }

   /// <summary>
   /// Only the sEnvelopeProperties setter can call FieldToNull: a null, empty or whitespace-only
   /// value goes to FieldToNull and anything else to FieldToNotNull. The other setters always call
   /// FieldToNotNull, and the iEnvelope_id setter calls neither.
   /// </summary>
   public string sEnvelopeCode { get { return m_sEnvelopeCode; } set { m_sEnvelopeCode = value; FieldToNotNull("sEnvelopeCode");} }
   public string sEnvelopeProperties { get { return m_sEnvelopeProperties; } set { m_sEnvelopeProperties = value; if (value == null || value.Trim() == "") FieldToNull("sEnvelopeProperties"); else FieldToNotNull("sEnvelopeProperties"); } }
   public string sInsert_id { get { return m_sInsert_id; } set { m_sInsert_id = value; FieldToNotNull("sInsert_id");} }
   public string dtInsert_dt { get { return m_dtInsert_dt; } set { m_dtInsert_dt = value; FieldToNotNull("dtInsert_dt");} }
   public string sLastUpdate_id { get { return m_sLastUpdate_id; } set { m_sLastUpdate_id = value; FieldToNotNull("sLastUpdate_id");} }
   public string dtLastUpdate_dt { get { return m_dtLastUpdate_dt; } set { m_dtLastUpdate_dt = value; FieldToNotNull("dtLastUpdate_dt");} }
   public short iConcurrency_id { get { return m_iConcurrency_id; } set { m_iConcurrency_id = value; FieldToNotNull("iConcurrency_id");} }

   public EnvelopeDC()
   {
       // Marks iEnvelope_id as the single key column.
       PKFields = new string[1] { "iEnvelope_id" };
   }

   public EnvelopeDC(SqlConnection cn) : this()
   {
      Connection  = cn;
   }

   /// <summary>
   /// Sets the PrimaryKey filter and the id so SelectSQL ends in WHERE iEnvelope_id = iPK. With
   /// exactly one row the index is 0 and the fields take that row's values; otherwise the index is
   /// -1 before FillProperties runs. The PrimaryKey filter stays set after the call.
   /// </summary>
   public virtual void LoadByPK(int iPK)
   {
      WhereFilter = WhereFilters.PrimaryKey;
      iEnvelope_id = iPK;
      m_DataSet = VALNOLIAUtility.getDataSet(SelectSQL(), Connection);
      m_TotalRows = m_DataSet.Tables[0].Rows.Count;
      if (m_TotalRows == 1 ) iDataTableIndex = 0; else iDataTableIndex = -1;
      FillProperties();
   }

   /// <summary>
   /// InsertSQL() first queries MAX(iEnvelope_id), so the key lookup and the insert run as two
   /// separate commands.
   /// </summary>
   public virtual void Insert()
   {
      VALNOLIAUtility.ExecuteNonQuery(InsertSQL(), Connection);
   }
   /// <summary>
   /// Updates the row with id iPK using the current field values; UpdateSQL raises iConcurrency_id
   /// by one before the statement runs.
   /// </summary>
   public virtual void UpdateByPK(int iPK)
   {
      WhereFilter = WhereFilters.PrimaryKey;
      iEnvelope_id = iPK;
      VALNOLIAUtility.ExecuteNonQuery(UpdateSQL(), Connection);
   }

   public virtual void DeleteByPK(int iPK)
   {
      WhereFilter = WhereFilters.PrimaryKey;
      iEnvelope_id = iPK;
      VALNOLIAUtility.ExecuteNonQuery(DeleteSQL(), Connection);
   }

   /// <summary>
   /// Deletes whatever rows the current WhereFilter selects; with None the statement has no WHERE
   /// clause and applies to every row of the table.
   /// </summary>
   public virtual void Delete(bool isZeroRowsOK)
   {
       VALNOLIAUtility.ExecuteNonQuery(DeleteSQL(), Connection);
   }

   /// <summary>
   /// Runs the current select and rewinds to the first row; Read must be called before the fields
   /// hold any row's values. isUseBuffer chooses getDataSetBuffer over getDataSet.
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
      // Stops once the index passes the last row: with two rows, calls return true (row 0), true
      // (row 1), then false. Fields are filled before the index advances, so after a true result
      // they hold the row just read.
      if (iDataTableIndex > m_DataSet.Tables[0].Rows.Count - 1)
         return false;
      FillProperties();
      iDataTableIndex++;
      return true;
   }

   /// <summary>
   /// Replaces m_DataSet but leaves iDataTableIndex and m_TotalRows unchanged, so RowCount still
   /// reports the earlier total and Read continues from the earlier index over the new rows.
   /// </summary>
   public DataSet GetDataSet()
   {
      m_DataSet = VALNOLIAUtility.getDataSet(SelectSQL(), Connection);
      return m_DataSet;
   }

   public override string SelectSQL()
   {
      // Custom select text is returned as is, without WHERE or ORDER BY clauses; All, the default
      // value 0, uses SELECT * with both clauses appended.
      switch (m_SelectFilter)
      {
      case SelectFilters.ISCDSelectCustom:
         return VALNOLIASelectCustom;
      case SelectFilters.All:
         break;
      }
      return "SELECT * FROM jalrabexEnvelope " + WhereFilterGet() + OrderByFilterGet();
   }
   public override string InsertSQL()
   {
      return InsertSQL(GetNewPrimaryKey());
   }
   public override string InsertSQL(SqlTransaction tr)
   {
      return InsertSQL(GetNewPrimaryKey(tr));
   }
   
   public override string InsertSQL(int iNextID)
   {
      // Every insert starts the row at concurrency 1, set through the property so FieldToNotNull
      // is also called.
      iConcurrency_id = 1;
      if (m_PKGenerate)
         m_iEnvelope_id = iNextID;
      string strSQL = "INSERT INTO jalrabexEnvelope (iEnvelope_id";
               strSQL += ", sEnvelopeCode";
               strSQL += ", sEnvelopeProperties";
               strSQL += ", sInsert_id";
               strSQL += ", dtInsert_dt";
               strSQL += ", sLastUpdate_id";
               strSQL += ", dtLastUpdate_dt";
               strSQL += ", iConcurrency_id";
         // The id is concatenated as a number, while every other value goes through the typed
         // SQLCMDValue helpers together with its column name.
         strSQL += ") VALUES (" + m_iEnvelope_id;
         strSQL += ", " + StringToSQLCMDValue("sEnvelopeCode", sEnvelopeCode);
         strSQL += ", " + StringToSQLCMDValue("sEnvelopeProperties", sEnvelopeProperties);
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
      // Incremented before the SQL is built, so each call raises the value by one (3 becomes 4)
      // even if the statement never executes. The WHERE clause filters only by the chosen filter,
      // not by this value.
      iConcurrency_id += 1;
      string strSQL = "UPDATE jalrabexEnvelope SET ";
         strSQL += "sEnvelopeCode = " + StringToSQLCMDValue("sEnvelopeCode", sEnvelopeCode) + ", ";
         strSQL += "sEnvelopeProperties = " + StringToSQLCMDValue("sEnvelopeProperties", sEnvelopeProperties) + ", ";
         strSQL += "sInsert_id = " + StringToSQLCMDValue("sInsert_id", sInsert_id) + ", ";
         strSQL += "dtInsert_dt = " + DateTimeToSQLCMDValue("dtInsert_dt", dtInsert_dt) + ", ";
         strSQL += "sLastUpdate_id = " + StringToSQLCMDValue("sLastUpdate_id", sLastUpdate_id) + ", ";
         strSQL += "dtLastUpdate_dt = " + DateTimeToSQLCMDValue("dtLastUpdate_dt", dtLastUpdate_dt) + ", ";
         strSQL += "iConcurrency_id = " + Int16ToSQLCMDValue("iConcurrency_id", iConcurrency_id) + ", ";
         // Drops the trailing comma and space left by the last SET item before the WHERE clause is
         // appended.
         strSQL = strSQL.Substring(0, strSQL.Length -2) + WhereFilterGet();
      return strSQL;
   }

   public override string DeleteSQL()
   {
      string strSQL = "DELETE FROM jalrabexEnvelope ";
      strSQL += WhereFilterGet();
      return strSQL;
   }

   public string WhereFilterGet()
   {
      // A new object has WhereFilter 0, which is None, so its statements have no WHERE clause.
      // sEnvelopeCode and IX_jalrabexEnvelope both match on the code, and PK_jalrabexEnvelope and
      // PrimaryKey both match on the id. Custom text is prefixed only by a space, so it must carry
      // its own WHERE keyword.
      switch (m_WhereFilter)
      {
      case WhereFilters.sEnvelopeCode:
         return " WHERE sEnvelopeCode = '" + ConvertStringForSQL(sEnvelopeCode) + "'";
      case WhereFilters.PK_jalrabexEnvelope:
         return " WHERE iEnvelope_id = " + iEnvelope_id;
      case WhereFilters.IX_jalrabexEnvelope:
         return " WHERE sEnvelopeCode = '" + ConvertStringForSQL(sEnvelopeCode) + "'";
      case WhereFilters.ISCDWhereCustom:
         return " " + VALNOLIAWhereCustom;
      case WhereFilters.PrimaryKey:
         return " WHERE iEnvelope_id = " + iEnvelope_id;
      case WhereFilters.None:
         return "";
      }
      // Any value not listed above yields a condition that matches no rows.
      return " WHERE 0 = 1";
   }

   public string OrderByFilterGet()
   {
      switch (m_OrderByFilter)
      {
      case OrderByFilters.sEnvelopeCode:
         return " ORDER BY sEnvelopeCode";
      case OrderByFilters.ISCDOrderByCustom:
         // Unlike the custom WHERE text, custom order text gets ORDER BY added in front of it.
         return " ORDER BY " + VALNOLIAOrderByCustom;
      case OrderByFilters.None:
         break;
      }
      return "";
   }
   /// <summary>
   /// Returns the count saved by the last Open or LoadByPK.
   /// </summary>
   public int RowCount()
   {
      return m_TotalRows ;
   }

   private void FillProperties()
   {
      // Values are written to the backing fields directly, so no property setter, and none of
      // their FieldToNotNull calls, runs while filling from a row.
      AllFieldToNull();
      m_iEnvelope_id = FieldToInt32("iEnvelope_id");
      m_sEnvelopeCode = FieldToString("sEnvelopeCode");
      m_sEnvelopeProperties = FieldToString("sEnvelopeProperties");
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
   public enum WhereFilters
   {
      sEnvelopeCode = 0x001,
      PK_jalrabexEnvelope = 0x002,
      IX_jalrabexEnvelope = 0x003,
      None            = 0x000,
      ISCDWhereCustom = 0xFF,
      PrimaryKey      = 0x100,
   }
   public enum OrderByFilters
   {
      sEnvelopeCode = 0x001,
      None            = 0x000,
      ISCDOrderByCustom = 0xFF 
   }

   /// <summary>
   /// Writes one Envelope element with the id as an attribute and the other fields as child
   /// elements, the layout LoadFromXML reads back.
   /// </summary>
   public void SaveAsXML(XmlWriter xmlw)
   {
      xmlw.WriteStartElement("Envelope");
      xmlw.WriteAttributeString("iEnvelope_id", m_iEnvelope_id.ToString());
      xmlw.WriteElementString("sEnvelopeCode", m_sEnvelopeCode);
      xmlw.WriteElementString("sEnvelopeProperties", m_sEnvelopeProperties);
      xmlw.WriteElementString("sInsert_id", m_sInsert_id);
      xmlw.WriteElementString("dtInsert_dt", m_dtInsert_dt);
      xmlw.WriteElementString("sLastUpdate_id", m_sLastUpdate_id);
      xmlw.WriteElementString("dtLastUpdate_dt", m_dtLastUpdate_dt);
      xmlw.WriteElementString("iConcurrency_id", m_iConcurrency_id.ToString());
      xmlw.WriteEndElement();
   }

   /// <summary>
   /// Assigns through the property setters, so FieldToNotNull and FieldToNull run as for any other
   /// change. A missing child element yields a null node and a NullReferenceException. Non-numeric
   /// iConcurrency_id text makes Convert.ToInt16 throw a FormatException.
   /// </summary>
   public void LoadFromXML(XmlNode xmlData)
   {
      iEnvelope_id = ConvertToInt32(xmlData.Attributes["iEnvelope_id"].Value);
      sEnvelopeCode = xmlData["sEnvelopeCode"].InnerText;
      sEnvelopeProperties = xmlData["sEnvelopeProperties"].InnerText;
      sInsert_id = xmlData["sInsert_id"].InnerText;
      dtInsert_dt = xmlData["dtInsert_dt"].InnerText;
      sLastUpdate_id = xmlData["sLastUpdate_id"].InnerText;
      dtLastUpdate_dt = xmlData["dtLastUpdate_dt"].InnerText;
      iConcurrency_id = Convert.ToInt16(xmlData["iConcurrency_id"].InnerText);
   }

   /// <summary>
   /// Returns the current largest id plus one, so a maximum of 41 gives 42.
   /// </summary>
   public int GetNewPrimaryKey()
   {
      string strSQL = "SELECT MAX(iEnvelope_id) FROM jalrabexEnvelope";
      return ConvertToInt32(VALNOLIAUtility.ExecuteScalar(strSQL, Connection)) + 1;
   }

   /// <summary>
   /// Runs the same query on the transaction tr, so the maximum is read inside that transaction;
   /// used by InsertSQL(SqlTransaction).
   /// </summary>
   private int GetNewPrimaryKey(SqlTransaction tr)
   {
      string strSQL = "SELECT MAX(iEnvelope_id) FROM jalrabexEnvelope";
      return ConvertToInt32(VALNOLIAUtility.ExecuteScalar(strSQL, tr)) + 1;
   }
}
}
