/*
 * Maps one jalrabexLicensePC row to an object and produces the SQL text to read and write it, run
 * through VALNOLIAUtility on the instance's Connection. LicensePCDCSchema supplies the column
 * names for the INSERT, UPDATE and WHERE text. The filter properties and the key or sLicenseData
 * value are read at call time by SelectSQL, UpdateSQL and DeleteSQL through WhereFilterGet and
 * OrderByFilterGet. Rows are read with Open and then repeated Read calls, and FillProperties
 * copies each row into the fields; LicensePC adds table creation on top.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Xml;
#pragma warning disable 1591

namespace JALRABEX.BusinessLayer
{
	/// <summary>
	/// Column-name constants for jalrabexLicensePC. 0 marks a non-text column and -1 an unbounded
	/// text column.
	/// </summary>
	public class LicensePCDCSchema
	{
		/// <summary>
		/// The SQL builders read these names, but FillProperties, the XML methods and the ORDER BY
		/// text spell the columns out literally, so both sets of names must be kept in step.
		/// </summary>
		public static string iLicensePC_id{ get{ return "iLicensePC_id";}}
		public static string sLicenseData{ get{ return "sLicenseData";}}
		public static string sInsert_id{ get{ return "sInsert_id";}}
		public static string dtInsert_dt{ get{ return "dtInsert_dt";}}
		public static string sLastUpdate_id{ get{ return "sLastUpdate_id";}}
		public static string dtLastUpdate_dt{ get{ return "dtLastUpdate_dt";}}
		public static string iConcurrency_id{ get{ return "iConcurrency_id";}}


		public static int iLicensePC_idMaxLength{ get{ return 0;}}
		public static int sLicenseDataMaxLength{ get{ return -1;}}
		public static int sInsert_idMaxLength{ get{ return 50;}}
		public static int dtInsert_dtMaxLength{ get{ return 0;}}
		public static int sLastUpdate_idMaxLength{ get{ return 50;}}
		public static int dtLastUpdate_dtMaxLength{ get{ return 0;}}
		public static int iConcurrency_idMaxLength{ get{ return 0;}}
	}

	/// <summary>
	/// Record for one jalrabexLicensePC row. It has the same filter rules as LicenseInfoDC but no
	/// sMessage column.
	/// </summary>
	public class LicensePCDC : ISCDDC
	{
		public enum SelectFilters:int
		{
			All = 0,
			VALNOLIASelectCustom = 255
		}

		/// <summary>
		/// VALNOLIAWhereCustom is returned after one space with nothing added, so that text must
		/// begin with its own WHERE.
		/// </summary>
		public enum WhereFilters:int
		{
			sLicenseData = 1,
			PK_jalrabexLicensePC = 2,
			None = 0,
			VALNOLIAWhereCustom = 255,
			PrimaryKey = 256
		}

		/// <summary>
		/// For VALNOLIAOrderByCustom, ORDER BY is prefixed by OrderByFilterGet, so the custom text
		/// names only the columns.
		/// </summary>
		public enum OrderByFilters:int
		{
			sLicenseData = 1,
			None = 0,
			VALNOLIAOrderByCustom = 255
		}
		/// <summary>
		/// All three filter fields default to 0, which means All, None and None, so a fresh
		/// instance selects the whole table unsorted.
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


		private int m_iLicensePC_id;
		/// <summary>
		/// When true, InsertSQL(int) replaces iLicensePC_id with the supplied next key; when false,
		/// the caller's id is written as is.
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
		
		public int iLicensePC_id
		{
			get
			{ 
				return m_iLicensePC_id;
			}
			set
			{
				m_iLicensePC_id = value;
			}
		}

		
		public string TableName
		{
			get
			{ 
				return "jalrabexLicensePC";
			}
		}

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
				// Null, "" or whitespace such as "   " calls FieldToNull, while the text itself is
				// kept as given.
				if (value == null || value.Trim() == "")
					FieldToNull("sLicenseData");
				else
					FieldToNotNull("sLicenseData");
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
				// FieldToNotNull is called here whatever the value, even null.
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
		/// InsertSQL resets this to 1 and UpdateSQL increments it before writing.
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

		public LicensePCDC()
		{
			// The single key column is iLicensePC_id; the SqlConnection constructor chains to this
			// one, so both set it.
			PKFields = new string[1];
			PKFields[0] = LicensePCDCSchema.iLicensePC_id;
		}

		public LicensePCDC(SqlConnection cn):this()
		{
			Connection = cn;
		}

		public virtual void LoadByPK(int iPK)
		{
			// These must precede SelectSQL, which reads them; the PrimaryKey filter remains set
			// after loading, so a later UpdateSQL or DeleteSQL also targets this id.
			WhereFilter = LicensePCDC.WhereFilters.PrimaryKey;
			iLicensePC_id = iPK;

			m_DataSet = VALNOLIAUtility.getDataSet(SelectSQL(),Connection);
			m_TotalRows = m_DataSet.Tables[0].Rows.Count;
			
			// One matching row gives index 0; no match gives -1 before FillProperties runs.
			if (m_TotalRows == 1)
				iDataTableIndex = 0;
			else
				iDataTableIndex = -1;

			FillProperties();
		}
		
		public virtual void Insert()
		{
			// Two round trips: the MAX query inside InsertSQL() and then the INSERT, and the MAX
			// query runs even with PKGenerate off.
			VALNOLIAUtility.ExecuteNonQuery(InsertSQL(), Connection);
		}

		public virtual void UpdateByPK(int iPK)
		{
			WhereFilter = LicensePCDC.WhereFilters.PrimaryKey;
			iLicensePC_id = iPK;

			VALNOLIAUtility.ExecuteNonQuery(UpdateSQL(), Connection);
		}

		public virtual void DeleteByPK(int iPK)
		{
			WhereFilter = LicensePCDC.WhereFilters.PrimaryKey;
			iLicensePC_id = iPK;

			VALNOLIAUtility.ExecuteNonQuery(DeleteSQL(), Connection);
		}

		/// <summary>
		/// Uses the current WhereFilter; if it is None, DELETE FROM jalrabexLicensePC runs with no
		/// WHERE and empties the table.
		/// </summary>
		public virtual void Delete(bool isZeroRowsOK)
		{
			VALNOLIAUtility.ExecuteNonQuery(DeleteSQL(), Connection);
		}

		public void Open(bool isUseBuffer)
		{
			// Rewinds to the first row and replaces any previous result; call it before the first
			// Read.
			iDataTableIndex = 0;
			if (isUseBuffer)
				m_DataSet = VALNOLIAUtility.getDataSetBuffer(SelectSQL(),Connection);
			else
				m_DataSet = VALNOLIAUtility.getDataSet(SelectSQL(),Connection);

			m_TotalRows = m_DataSet.Tables[0].Rows.Count;
		}

		public bool Read()
		{
			
			// Returns false once the index passes the last row: one row gives true at index 0 and
			// false at index 1, and no rows give false at once.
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
			// m_TotalRows and iDataTableIndex are not updated, so RowCount and Read still reflect
			// the last Open or LoadByPK.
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
			
			return "SELECT * FROM " + "jalrabexLicensePC" + " " + WhereFilterGet() + OrderByFilterGet();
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
			// Set through the property before formatting, so the new row is written as version 1.
			iConcurrency_id = 1;

			if (m_PKGenerate) m_iLicensePC_id = iNextID;

			string strInsertSQL = "INSERT INTO jalrabexLicensePC "; 
			strInsertSQL += "(" + 
LicensePCDCSchema.iLicensePC_id + ", " + 
LicensePCDCSchema.sLicenseData + ", " + 
LicensePCDCSchema.sInsert_id + ", " + 
LicensePCDCSchema.dtInsert_dt + ", " + 
LicensePCDCSchema.sLastUpdate_id + ", " + 
LicensePCDCSchema.dtLastUpdate_dt + ", " + 
LicensePCDCSchema.iConcurrency_id + ")";
			// The value order here must match the column list above, with the key first as an
			// unquoted integer.
			strInsertSQL += " VALUES("+m_iLicensePC_id;
			strInsertSQL +=  ", " + StringToSQLCMDValue(LicensePCDCSchema.sLicenseData, sLicenseData);
			strInsertSQL +=  ", " + StringToSQLCMDValue(LicensePCDCSchema.sInsert_id, sInsert_id);
			strInsertSQL +=  ", " + DateTimeToSQLCMDValue(LicensePCDCSchema.dtInsert_dt, dtInsert_dt);
			strInsertSQL +=  ", " + StringToSQLCMDValue(LicensePCDCSchema.sLastUpdate_id, sLastUpdate_id);
			strInsertSQL +=  ", " + DateTimeToSQLCMDValue(LicensePCDCSchema.dtLastUpdate_dt, dtLastUpdate_dt);
			strInsertSQL +=  ", " + Int16ToSQLCMDValue(LicensePCDCSchema.iConcurrency_id, iConcurrency_id);
			strInsertSQL += ")";
		
			
			return strInsertSQL;
		}
		public override string UpdateSQL()
		{ 
			// Each build raises the in-memory counter, for example 5 becomes 6 in the SET text, so
			// build it once per intended write.
			iConcurrency_id += 1;

			string strUpdateSQL = "UPDATE " + "jalrabexLicensePC" + " SET ";
			strUpdateSQL += LicensePCDCSchema.sLicenseData + " = " + StringToSQLCMDValue(LicensePCDCSchema.sLicenseData, sLicenseData) + ", ";
			strUpdateSQL += LicensePCDCSchema.sInsert_id + " = " + StringToSQLCMDValue(LicensePCDCSchema.sInsert_id, sInsert_id) + ", ";
			strUpdateSQL += LicensePCDCSchema.dtInsert_dt + " = " + DateTimeToSQLCMDValue(LicensePCDCSchema.dtInsert_dt, dtInsert_dt) + ", ";
			strUpdateSQL += LicensePCDCSchema.sLastUpdate_id + " = " + StringToSQLCMDValue(LicensePCDCSchema.sLastUpdate_id, sLastUpdate_id) + ", ";
			strUpdateSQL += LicensePCDCSchema.dtLastUpdate_dt + " = " + DateTimeToSQLCMDValue(LicensePCDCSchema.dtLastUpdate_dt, dtLastUpdate_dt) + ", ";
			strUpdateSQL += LicensePCDCSchema.iConcurrency_id + " = " + Int16ToSQLCMDValue(LicensePCDCSchema.iConcurrency_id, iConcurrency_id) + ", ";

			// Strips the trailing comma and space after the concurrency entry; the key column is
			// never updated.
			strUpdateSQL = strUpdateSQL.Substring(0,strUpdateSQL.Length - 2) + WhereFilterGet();
			return strUpdateSQL;
		}

		public override string DeleteSQL()
		{
			string strDeleteSQL = "DELETE FROM " + "jalrabexLicensePC" + " ";
			strDeleteSQL+=WhereFilterGet();
			return strDeleteSQL;
		}

		public string WhereFilterGet()
		{
			switch(m_WhereFilter)
			{
				case WhereFilters.sLicenseData:
					// The only quoted case: ConvertStringForSQL runs on the value first, and both
					// key cases append the integer without quotes.
					return " WHERE " + LicensePCDCSchema.sLicenseData + " = '" + ConvertStringForSQL(sLicenseData) + "'";

				case WhereFilters.PK_jalrabexLicensePC:
					return " WHERE " + LicensePCDCSchema.iLicensePC_id + " = " + iLicensePC_id;

				case WhereFilters.VALNOLIAWhereCustom:
					return " " + VALNOLIAWhereCustom;

				case WhereFilters.PrimaryKey:
					return " WHERE " + LicensePCDCSchema.iLicensePC_id + " = " + iLicensePC_id;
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
					// The literal column name is used here, and values not listed give an empty
					// string.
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
			// Assigns the fields directly, bypassing the setters and their FieldToNull and
			// FieldToNotNull calls.
			AllFieldToNull();	// Start with all properties as null

			m_iLicensePC_id = FieldToInt32("iLicensePC_id");
			m_sLicenseData = FieldToString("sLicenseData");
			m_sInsert_id = FieldToString("sInsert_id");
			m_dtInsert_dt = FieldToDateTime("dtInsert_dt");
			m_sLastUpdate_id = FieldToString("sLastUpdate_id");
			m_dtLastUpdate_dt = FieldToDateTime("dtLastUpdate_dt");
			m_iConcurrency_id = FieldToInt16("iConcurrency_id");
		}
		
		public void SaveAsXML(XmlWriter xmlw)
		{
			// The key goes into an attribute and the other columns into child elements whose names
			// LoadFromXML reads back.
			xmlw.WriteStartElement("LicensePC");
			xmlw.WriteAttributeString("iLicensePC_id", m_iLicensePC_id.ToString());
						
			xmlw.WriteElementString("sLicenseData", m_sLicenseData);
			xmlw.WriteElementString("sInsert_id", m_sInsert_id);
			xmlw.WriteElementString("dtInsert_dt", m_dtInsert_dt);
			xmlw.WriteElementString("sLastUpdate_id", m_sLastUpdate_id);
			xmlw.WriteElementString("dtLastUpdate_dt", m_dtLastUpdate_dt);
			xmlw.WriteElementString("iConcurrency_id", m_iConcurrency_id.ToString());
			xmlw.WriteEndElement();
		}

		public void LoadFromXML(XmlNode xmlData)
		{
			// If the attribute or an element is missing, the indexer returns null and the access
			// throws NullReferenceException; the setters run as for normal assignments.
			iLicensePC_id = ConvertToInt32(xmlData.Attributes["iLicensePC_id"].Value);

			sLicenseData = xmlData["sLicenseData"].InnerText;
			sInsert_id = xmlData["sInsert_id"].InnerText;
			dtInsert_dt = xmlData["dtInsert_dt"].InnerText;
			sLastUpdate_id = xmlData["sLastUpdate_id"].InnerText;
			dtLastUpdate_dt = xmlData["dtLastUpdate_dt"].InnerText;
			// Non-numeric text makes Convert.ToInt16 throw FormatException, and values beyond
			// 32767 throw OverflowException.
			iConcurrency_id = Convert.ToInt16(xmlData["iConcurrency_id"].InnerText);
		}


		/// <summary>
		/// Maximum plus one, read without a lock. Concurrent inserts can compute the same key and
		/// then clash on PK_jalrabexLicensePC.
		/// </summary>
		public int GetNewPrimaryKey()
		{
			string strSQL = "SELECT MAX(" + LicensePCDCSchema.iLicensePC_id + ") FROM " + "jalrabexLicensePC";
			return ConvertToInt32(VALNOLIAUtility.ExecuteScalar(strSQL, Connection)) + 1;
		}
		
		private int GetNewPrimaryKey(SqlTransaction tr)
		{
			// Reads the maximum on the given transaction, so with ids 1, 2 and 5 an insert in that
			// transaction gets 6.
			string strSQL = "SELECT MAX(" + LicensePCDCSchema.iLicensePC_id + ") FROM " + "jalrabexLicensePC";
			return ConvertToInt32(VALNOLIAUtility.ExecuteScalar(strSQL, tr)) + 1;
		}
	}
}
#pragma warning restore 1591
