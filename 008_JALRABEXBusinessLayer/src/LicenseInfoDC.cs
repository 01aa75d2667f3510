/*
 * Maps one jalrabexLicenseInfo row to an object and produces the SQL text that reads, inserts,
 * updates and deletes it, run through VALNOLIAUtility on the instance's Connection.
 * LicenseInfoDCSchema supplies the column names for the INSERT, UPDATE and WHERE text.
 * SelectFilter, WhereFilter and OrderByFilter, plus the key or sLicenseData value, must be set
 * before a builder runs, because SelectSQL, UpdateSQL and DeleteSQL read them at call time. Rows
 * are read by calling Open and then Read repeatedly, and FillProperties copies each row into the
 * fields. Inserts take MAX plus one as the key and set iConcurrency_id to 1, and updates raise it
 * by one.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Xml;
#pragma warning disable 1591

namespace JALRABEX.BusinessLayer
{
	/// <summary>
	/// Column-name constants for jalrabexLicenseInfo. The SQL builders, FillProperties and the XML
	/// element names all depend on these strings matching the table's columns.
	/// </summary>
	public class LicenseInfoDCSchema
	{
		/// <summary>
		/// The INSERT, UPDATE and WHERE builders read these names, but FillProperties, SaveAsXML,
		/// LoadFromXML and the sLicenseData ORDER BY use literal strings, so a column rename must
		/// be made in both places.
		/// </summary>
		public static string iLicenseInfo_id{ get{ return "iLicenseInfo_id";}}
		public static string sLicenseData{ get{ return "sLicenseData";}}
		public static string sMessage{ get{ return "sMessage";}}
		public static string sInsert_id{ get{ return "sInsert_id";}}
		public static string dtInsert_dt{ get{ return "dtInsert_dt";}}
		public static string sLastUpdate_id{ get{ return "sLastUpdate_id";}}
		public static string dtLastUpdate_dt{ get{ return "dtLastUpdate_dt";}}
		public static string iConcurrency_id{ get{ return "iConcurrency_id";}}


		/// <summary>
		/// Here 50 belongs to the two user-id text columns, -1 to the free-text columns
		/// sLicenseData and sMessage, and 0 to the key, the dates and the counter.
		/// </summary>
		public static int iLicenseInfo_idMaxLength{ get{ return 0;}}
		public static int sLicenseDataMaxLength{ get{ return -1;}}
		public static int sMessageMaxLength{ get{ return -1;}}
		public static int sInsert_idMaxLength{ get{ return 50;}}
		public static int dtInsert_dtMaxLength{ get{ return 0;}}
		public static int sLastUpdate_idMaxLength{ get{ return 50;}}
		public static int dtLastUpdate_dtMaxLength{ get{ return 0;}}
		public static int iConcurrency_idMaxLength{ get{ return 0;}}
	}

	/// <summary>
	/// Record for one jalrabexLicenseInfo row. Its SQL is built as strings, and the Where and
	/// OrderBy filters set on the instance decide which rows each statement touches.
	/// </summary>
	public class LicenseInfoDC : ISCDDC
	{
		/// <summary>
		/// With VALNOLIASelectCustom, SelectSQL returns the VALNOLIASelectCustom member unchanged
		/// and ignores both the where and the order settings.
		/// </summary>
		public enum SelectFilters:int
		{
			All = 0,
			VALNOLIASelectCustom = 255
		}

		/// <summary>
		/// PK_jalrabexLicenseInfo and PrimaryKey build the same WHERE clause. Any value not handled
		/// in WhereFilterGet falls back to a clause that matches no rows.
		/// </summary>
		public enum WhereFilters:int
		{
			/// <summary>
			/// VALNOLIAWhereCustom is inserted after a single space with nothing added, so that
			/// text must carry its own WHERE keyword.
			/// </summary>
			sLicenseData = 1,
			PK_jalrabexLicenseInfo = 2,
			None = 0,
			VALNOLIAWhereCustom = 255,
			PrimaryKey = 256
		}

		/// <summary>
		/// Unlike the where case, OrderByFilterGet adds ORDER BY itself, so the custom order text
		/// holds only the column list, such as sMessage DESC.
		/// </summary>
		public enum OrderByFilters:int
		{
			sLicenseData = 1,
			None = 0,
			VALNOLIAOrderByCustom = 255
		}
		/// <summary>
		/// Starts at 0, which is All, and the where and order fields start at None, so a new
		/// instance selects every row unsorted.
		/// </summary>
		private SelectFilters m_SelectFilter;
				
		public SelectFilters SelectFilter
		{
			get
			{ 
				return m_SelectFilter;
			}
			set
			{
				m_SelectFilter = value;
			}
		}


		private WhereFilters m_WhereFilter;
				
		public WhereFilters WhereFilter
		{
			get
			{ 
				return m_WhereFilter;
			}
			set
			{
				m_WhereFilter = value;
			}
		}


		private OrderByFilters m_OrderByFilter;
				
		public OrderByFilters OrderByFilter
		{
			get
			{ 
				return m_OrderByFilter;
			}
			set
			{
				m_OrderByFilter = value;
			}
		}


		private int m_iLicenseInfo_id;
		/// <summary>
		/// True by default, so InsertSQL(int) overwrites iLicenseInfo_id with the computed key; set
		/// it to false to insert the id the caller assigned.
		/// </summary>
		private bool m_PKGenerate = true;
				
		public bool PKGenerate
		{
			get
			{ 
				return m_PKGenerate;
			}
			set
			{
				m_PKGenerate = value;
			}
		}
		
		public int iLicenseInfo_id
		{
			get
			{ 
				return m_iLicenseInfo_id;
			}
			set
			{
				m_iLicenseInfo_id = value;
			}
		}

		
		public string TableName
		{
			get
			{ 
				return "jalrabexLicenseInfo";
			}
		}

		/// <summary>
		/// Starts as an empty string rather than null, unlike the audit fields below.
		/// </summary>
		private string m_sLicenseData = "";
				
		public string sLicenseData
		{
			get
			{ 
				return m_sLicenseData;
			}
			set
			{
				m_sLicenseData = value;
				// Whitespace-only text counts as empty: "  " is stored as given, but FieldToNull
				// is called for the column.
				if (value == null || value.Trim() == "")
					FieldToNull("sLicenseData");
				else
					FieldToNotNull("sLicenseData");
			}
		}

		private string m_sMessage = "";
				
		public string sMessage
		{
			get
			{ 
				return m_sMessage;
			}
			set
			{
				m_sMessage = value;
				if (value == null || value.Trim() == "")
					FieldToNull("sMessage");
				else
					FieldToNotNull("sMessage");
			}
		}

		private string m_sInsert_id;
				
		public string sInsert_id
		{
			get
			{ 
				return m_sInsert_id;
			}
			set
			{
				m_sInsert_id = value;
				// The audit setters call FieldToNotNull even for null or empty text, unlike the
				// two text setters above.
				FieldToNotNull("sInsert_id");
			}
		}

		private string m_dtInsert_dt;
				
		public string dtInsert_dt
		{
			get
			{ 
				return m_dtInsert_dt;
			}
			set
			{
				m_dtInsert_dt = value;
				FieldToNotNull("dtInsert_dt");
			}
		}

		private string m_sLastUpdate_id;
				
		public string sLastUpdate_id
		{
			get
			{ 
				return m_sLastUpdate_id;
			}
			set
			{
				m_sLastUpdate_id = value;
				FieldToNotNull("sLastUpdate_id");
			}
		}

		private string m_dtLastUpdate_dt;
				
		public string dtLastUpdate_dt
		{
			get
			{ 
				return m_dtLastUpdate_dt;
			}
			set
			{
				m_dtLastUpdate_dt = value;
				FieldToNotNull("dtLastUpdate_dt");
			}
		}

		/// <summary>
		/// A smallint-sized counter: InsertSQL sets it to 1 and UpdateSQL adds 1; in an unchecked
		/// context 32767 wraps to -32768.
		/// </summary>
		private short m_iConcurrency_id;
				
		public short iConcurrency_id
		{
			get
			{ 
				return m_iConcurrency_id;
			}
			set
			{
				m_iConcurrency_id = value;
				FieldToNotNull("iConcurrency_id");
			}
		}

		public LicenseInfoDC()
		{
			// Registers iLicenseInfo_id as the only key column; the connection constructor chains
			// here, so both constructors set it.
			PKFields = new string[1];
			PKFields[0] = LicenseInfoDCSchema.iLicenseInfo_id;
		}

		public LicenseInfoDC(SqlConnection cn):this()
		{
			Connection = cn;
		}

		public virtual void LoadByPK(int iPK)
		{
			// The filter and the id must be set before SelectSQL reads them; the filter stays
			// PrimaryKey afterwards, so later update or delete statements on this instance also
			// target this key.
			WhereFilter = LicenseInfoDC.WhereFilters.PrimaryKey;
			iLicenseInfo_id = iPK;

			m_DataSet = VALNOLIAUtility.getDataSet(SelectSQL(),Connection);
			m_TotalRows = m_DataSet.Tables[0].Rows.Count;
			
			// Only an exact single match gets index 0; zero rows leave -1, and FillProperties then
			// runs with that index.
			if (m_TotalRows == 1)
				iDataTableIndex = 0;
			else
				iDataTableIndex = -1;

			FillProperties();
		}
		
		/// <summary>
		/// InsertSQL() first queries MAX(iLicenseInfo_id) on Connection, so one call makes two
		/// round trips, and the query runs even when PKGenerate is off and its result is ignored.
		/// </summary>
		public virtual void Insert()
		{
			VALNOLIAUtility.ExecuteNonQuery(InsertSQL(), Connection);
		}

		public virtual void UpdateByPK(int iPK)
		{
			WhereFilter = LicenseInfoDC.WhereFilters.PrimaryKey;
			iLicenseInfo_id = iPK;

			VALNOLIAUtility.ExecuteNonQuery(UpdateSQL(), Connection);
		}

		public virtual void DeleteByPK(int iPK)
		{
			WhereFilter = LicenseInfoDC.WhereFilters.PrimaryKey;
			iLicenseInfo_id = iPK;

			VALNOLIAUtility.ExecuteNonQuery(DeleteSQL(), Connection);
		}

		/// <summary>
		/// Deletes whatever the current WhereFilter selects; with None the statement has no WHERE
		/// and removes every row.
		/// </summary>
		public virtual void Delete(bool isZeroRowsOK)
		{
			VALNOLIAUtility.ExecuteNonQuery(DeleteSQL(), Connection);
		}

		/// <summary>
		/// Resets the read position and replaces any earlier result, so it must come before Read;
		/// isUseBuffer chooses getDataSetBuffer over getDataSet.
		/// </summary>
		public void Open(bool isUseBuffer)
		{
			iDataTableIndex = 0;
			if (isUseBuffer)
				m_DataSet = VALNOLIAUtility.getDataSetBuffer(SelectSQL(),Connection);
			else
				m_DataSet = VALNOLIAUtility.getDataSet(SelectSQL(),Connection);

			m_TotalRows = m_DataSet.Tables[0].Rows.Count;
		}

		public bool Read()
		{
			
			// Copies first and advances afterwards: with 2 rows, the calls see index 0 and then 1
			// and return true, and the third sees 2 > 1 and returns false; an empty result fails
			// at once, since 0 > -1.
			if (iDataTableIndex > m_DataSet.Tables[0].Rows.Count - 1)
				return false;
			else
			{
				FillProperties();
				iDataTableIndex++;
				return true;
			}
		}

		public DataSet GetDataSet()
		{
			// Replaces m_DataSet but leaves m_TotalRows and iDataTableIndex unchanged, so RowCount
			// still reports the last Open or LoadByPK.
			m_DataSet = VALNOLIAUtility.getDataSet(SelectSQL(),Connection);
			return m_DataSet;
		}
		public override string SelectSQL()
		{
			switch(m_SelectFilter)
			{
				case SelectFilters.VALNOLIASelectCustom:
					return VALNOLIASelectCustom;
			}
			
			return "SELECT * FROM " + "jalrabexLicenseInfo" + " " + WhereFilterGet() + OrderByFilterGet();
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
			// Assigned through the property before the values are formatted, so every inserted row
			// starts at version 1.
			iConcurrency_id = 1;

			if (m_PKGenerate) m_iLicenseInfo_id = iNextID;

			string strInsertSQL = "INSERT INTO jalrabexLicenseInfo "; 
			strInsertSQL += "(" + 
LicenseInfoDCSchema.iLicenseInfo_id + ", " + 
LicenseInfoDCSchema.sLicenseData + ", " + 
LicenseInfoDCSchema.sMessage + ", " + 
LicenseInfoDCSchema.sInsert_id + ", " + 
LicenseInfoDCSchema.dtInsert_dt + ", " + 
LicenseInfoDCSchema.sLastUpdate_id + ", " + 
LicenseInfoDCSchema.dtLastUpdate_dt + ", " + 
LicenseInfoDCSchema.iConcurrency_id + ")";
			// The key goes in as a bare integer, so 42 gives VALUES(42, ...); the value order
			// below must stay in step with the column list above.
			strInsertSQL += " VALUES("+m_iLicenseInfo_id;
			strInsertSQL +=  ", " + StringToSQLCMDValue(LicenseInfoDCSchema.sLicenseData, sLicenseData);
			strInsertSQL +=  ", " + StringToSQLCMDValue(LicenseInfoDCSchema.sMessage, sMessage);
			strInsertSQL +=  ", " + StringToSQLCMDValue(LicenseInfoDCSchema.sInsert_id, sInsert_id);
			strInsertSQL +=  ", " + DateTimeToSQLCMDValue(LicenseInfoDCSchema.dtInsert_dt, dtInsert_dt);
			strInsertSQL +=  ", " + StringToSQLCMDValue(LicenseInfoDCSchema.sLastUpdate_id, sLastUpdate_id);
			strInsertSQL +=  ", " + DateTimeToSQLCMDValue(LicenseInfoDCSchema.dtLastUpdate_dt, dtLastUpdate_dt);
			strInsertSQL +=  ", " + Int16ToSQLCMDValue(LicenseInfoDCSchema.iConcurrency_id, iConcurrency_id);
			strInsertSQL += ")";
		
			
			return strInsertSQL;
		}
		public override string UpdateSQL()
		{ 
			// Raised in memory each time the text is built, so a row read at 3 is written as 4,
			// and building twice without running the statement adds 2.
			iConcurrency_id += 1;

			string strUpdateSQL = "UPDATE " + "jalrabexLicenseInfo" + " SET ";
			strUpdateSQL += LicenseInfoDCSchema.sLicenseData + " = " + StringToSQLCMDValue(LicenseInfoDCSchema.sLicenseData, sLicenseData) + ", ";
			strUpdateSQL += LicenseInfoDCSchema.sMessage + " = " + StringToSQLCMDValue(LicenseInfoDCSchema.sMessage, sMessage) + ", ";
			strUpdateSQL += LicenseInfoDCSchema.sInsert_id + " = " + StringToSQLCMDValue(LicenseInfoDCSchema.sInsert_id, sInsert_id) + ", ";
			strUpdateSQL += LicenseInfoDCSchema.dtInsert_dt + " = " + DateTimeToSQLCMDValue(LicenseInfoDCSchema.dtInsert_dt, dtInsert_dt) + ", ";
			strUpdateSQL += LicenseInfoDCSchema.sLastUpdate_id + " = " + StringToSQLCMDValue(LicenseInfoDCSchema.sLastUpdate_id, sLastUpdate_id) + ", ";
			strUpdateSQL += LicenseInfoDCSchema.dtLastUpdate_dt + " = " + DateTimeToSQLCMDValue(LicenseInfoDCSchema.dtLastUpdate_dt, dtLastUpdate_dt) + ", ";
			strUpdateSQL += LicenseInfoDCSchema.iConcurrency_id + " = " + Int16ToSQLCMDValue(LicenseInfoDCSchema.iConcurrency_id, iConcurrency_id) + ", ";

			// Each SET entry ends with a comma and a space, and dropping the last two characters
			// ends the list at the concurrency value; the key column is never in the SET list.
			strUpdateSQL = strUpdateSQL.Substring(0,strUpdateSQL.Length - 2) + WhereFilterGet();
			return strUpdateSQL;
		}

		public override string DeleteSQL()
		{
			string strDeleteSQL = "DELETE FROM " + "jalrabexLicenseInfo" + " ";
			strDeleteSQL+=WhereFilterGet();
			return strDeleteSQL;
		}

		public string WhereFilterGet()
		{
			switch(m_WhereFilter)
			{
				case WhereFilters.sLicenseData:
					// The text passes through ConvertStringForSQL and is then wrapped in single
					// quotes, while the key cases below append the integer unquoted.
					return " WHERE " + LicenseInfoDCSchema.sLicenseData + " = '" + ConvertStringForSQL(sLicenseData) + "'";

				case WhereFilters.PK_jalrabexLicenseInfo:
					return " WHERE " + LicenseInfoDCSchema.iLicenseInfo_id + " = " + iLicenseInfo_id;

				case WhereFilters.VALNOLIAWhereCustom:
					return " " + VALNOLIAWhereCustom;

				case WhereFilters.PrimaryKey:
					return " WHERE " + LicenseInfoDCSchema.iLicenseInfo_id + " = " + iLicenseInfo_id;
				case WhereFilters.None:
					return "";
			}
			return " WHERE 0 = 1";
		}
		public string OrderByFilterGet()
		{
			switch(m_OrderByFilter)
			{
				case OrderByFilters.sLicenseData:
					// Uses a literal column name, not LicenseInfoDCSchema; any unhandled value
					// falls through to no ORDER BY at all.
					return " ORDER BY sLicenseData";

				case OrderByFilters.VALNOLIAOrderByCustom:
					return " ORDER BY " + VALNOLIAOrderByCustom;
				case OrderByFilters.None:
					return "";
			}
			return "";
		}

		public int RowCount()
		{
			return m_TotalRows;
		}

		private void FillProperties()
		{
			// Writes the backing fields directly, so the setters' FieldToNull and FieldToNotNull
			// calls do not run here; the dates come back as text from FieldToDateTime.
			AllFieldToNull();	// Start with all properties as null

			m_iLicenseInfo_id = FieldToInt32("iLicenseInfo_id");
			m_sLicenseData = FieldToString("sLicenseData");
			m_sMessage = FieldToString("sMessage");
			m_sInsert_id = FieldToString("sInsert_id");
			m_dtInsert_dt = FieldToDateTime("dtInsert_dt");
			m_sLastUpdate_id = FieldToString("sLastUpdate_id");
			m_dtLastUpdate_dt = FieldToDateTime("dtLastUpdate_dt");
			m_iConcurrency_id = FieldToInt16("iConcurrency_id");
		}
		
		public void SaveAsXML(XmlWriter xmlw)
		{
			// Writes the key as an attribute and each other column as a child element, using the
			// names LoadFromXML looks up.
			xmlw.WriteStartElement("LicenseInfo");
			xmlw.WriteAttributeString("iLicenseInfo_id", m_iLicenseInfo_id.ToString());
						
			xmlw.WriteElementString("sLicenseData", m_sLicenseData);
			xmlw.WriteElementString("sMessage", m_sMessage);
			xmlw.WriteElementString("sInsert_id", m_sInsert_id);
			xmlw.WriteElementString("dtInsert_dt", m_dtInsert_dt);
			xmlw.WriteElementString("sLastUpdate_id", m_sLastUpdate_id);
			xmlw.WriteElementString("dtLastUpdate_dt", m_dtLastUpdate_dt);
			xmlw.WriteElementString("iConcurrency_id", m_iConcurrency_id.ToString());
			xmlw.WriteEndElement();
		}

		public void LoadFromXML(XmlNode xmlData)
		{
			// Values pass through the property setters, so the null and not-null calls run as for
			// a normal assignment. A missing attribute or child makes the indexer return null, and
			// the .Value or .InnerText access then throws NullReferenceException.
			iLicenseInfo_id = ConvertToInt32(xmlData.Attributes["iLicenseInfo_id"].Value);

			sLicenseData = xmlData["sLicenseData"].InnerText;
			sMessage = xmlData["sMessage"].InnerText;
			sInsert_id = xmlData["sInsert_id"].InnerText;
			dtInsert_dt = xmlData["dtInsert_dt"].InnerText;
			sLastUpdate_id = xmlData["sLastUpdate_id"].InnerText;
			dtLastUpdate_dt = xmlData["dtLastUpdate_dt"].InnerText;
			// Convert.ToInt16 throws FormatException on non-numeric text and OverflowException
			// outside -32768..32767.
			iConcurrency_id = Convert.ToInt16(xmlData["iConcurrency_id"].InnerText);
		}


		public int GetNewPrimaryKey()
		{
			// The highest stored id plus one: with ids 3, 7 and 41 the result is 42, and gaps
			// below the maximum are never reused.
			string strSQL = "SELECT MAX(" + LicenseInfoDCSchema.iLicenseInfo_id + ") FROM " + "jalrabexLicenseInfo";
			return ConvertToInt32(VALNOLIAUtility.ExecuteScalar(strSQL, Connection)) + 1;
		}
		
		private int GetNewPrimaryKey(SqlTransaction tr)
		{
			// Same query, but run on the caller's transaction, so the maximum is read inside that
			// transaction.
			string strSQL = "SELECT MAX(" + LicenseInfoDCSchema.iLicenseInfo_id + ") FROM " + "jalrabexLicenseInfo";
			return ConvertToInt32(VALNOLIAUtility.ExecuteScalar(strSQL, tr)) + 1;
		}
	}
}
#pragma warning restore 1591
