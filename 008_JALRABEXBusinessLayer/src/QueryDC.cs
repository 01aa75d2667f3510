using System; 
using System.Data; 
using System.Data.SqlClient;
using System.Xml;

namespace JALRABEX.BusinessLayer
{
	/// <summary>
	/// Represents a record in the jalrabexQuery Table.
	/// </summary>
	public class QueryDC : ISCDDC
	{
		#region  Constuctors and destructors

		public QueryDC()
		{
			// PKFields names the single key column for the base class. It must match the PRIMARY
			// KEY in Query.CreateTableSQL.
			PKFields = new string[]{"iQuery_id"};
		}

		public QueryDC(SqlConnection cn) : this()
		{
			Connection = cn;
		}

		/// <summary>
		/// When true, InsertSQL replaces iQuery_id with the generated key. Set it to false to
		/// insert with a key assigned beforehand.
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

		private SelectFilters m_SelectFilter;
		public SelectFilters SelectFilter
		{
			get
			{
				return this.m_SelectFilter;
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
				return this.m_WhereFilter;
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
				return this.m_OrderByFilter;
			}
			set
			{
				m_OrderByFilter = value;
			}
		}

		#endregion

		#region  Properties

		private int m_iQuery_id;
		public int iQuery_id
		{
			get
			{
				return m_iQuery_id;
			}
			set
			{
				m_iQuery_id = value;
			}
		}

		public string TableName
		{
			get
			{
				return "jalrabexQuery";
			}
		}


		private string m_sQueryType = "";
		public string sQueryType
		{
			get
			{
				return m_sQueryType;
			}
			set
			{
				// Assigning marks the column as not null for the base class, even when the value
				// is an empty string.
				m_sQueryType = value; FieldToNotNull("sQueryType");
			}
		}

		private string m_sQueryCode = "";
		public string sQueryCode
		{
			get
			{
				return m_sQueryCode;
			}
			set
			{
				m_sQueryCode = value; FieldToNotNull("sQueryCode");
			}
		}

		private string m_sQueryName = "";
		public string sQueryName
		{
			get
			{
				return m_sQueryName;
			}
			set
			{
				m_sQueryName = value; FieldToNotNull("sQueryName");
			}
		}

		private string m_sQuerySql = "";
		public string sQuerySql
		{
			get
			{
				return m_sQuerySql;
			}
			set
			{
				// Null, empty or whitespace-only text is marked as null, matching the NULL allowed
				// on this column. The field still keeps the value as assigned.
				m_sQuerySql = value; if (value == null || value.Trim()=="") FieldToNull("sQuerySql"); else FieldToNotNull("sQuerySql");
			}
		}

		private string m_sQuerySqlLog = "";
		public string sQuerySqlLog
		{
			get
			{
				return m_sQuerySqlLog;
			}
			set
			{
				m_sQuerySqlLog = value; if (value == null || value.Trim()=="") FieldToNull("sQuerySqlLog"); else FieldToNotNull("sQuerySqlLog");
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
				m_sInsert_id = value; FieldToNotNull("sInsert_id");
			}
		}

		/// <summary>
		/// Dates are held as strings and only converted by DateTimeToSQLCMDValue when the SQL is
		/// built.
		/// </summary>
		private string m_dtInsert_dt;
		public string dtInsert_dt
		{
			get
			{
				return m_dtInsert_dt;
			}
			set
			{
				m_dtInsert_dt = value; FieldToNotNull("dtInsert_dt");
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
				m_sLastUpdate_id = value; FieldToNotNull("sLastUpdate_id");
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
				m_dtLastUpdate_dt = value; FieldToNotNull("dtLastUpdate_dt");
			}
		}

		private Int16 m_iConcurrency_id;
		public Int16 iConcurrency_id
		{
			get
			{
				return m_iConcurrency_id;
			}
			set
			{
				m_iConcurrency_id = value; FieldToNotNull("iConcurrency_id");
			}
		}

		#endregion

		#region  Database access logic

		/// <summary>
		/// Selects the record with the primary key to fill the
		/// properties of an instance of this class.
		/// </summary>
		/// <param name="iPK">Primary key</param>
		public virtual void LoadByPK(Int32 iPK)
		{
			// The filter and key must be set before SelectSQL runs, because SelectSQL reads both
			// to build the WHERE clause.
			WhereFilter = WhereFilters.PrimaryKey;
			this.iQuery_id = iPK;
			m_DataSet = VALNOLIAUtility.getDataSet(SelectSQL(), Connection);
			m_TotalRows = m_DataSet.Tables[0].Rows.Count;
			// Zero rows, or more than one, set the index to -1 before FillProperties runs.
			if (m_TotalRows == 1)
				iDataTableIndex = 0;
			else
				iDataTableIndex = -1;
			FillProperties();

		}

		/// <summary>
		/// Executes the SQL statement in the InsertSQL() method to insert the record
		/// into the jalrabexQuery table.
		/// </summary>
		public virtual void Insert()
		{
			VALNOLIAUtility.ExecuteNonQuery(InsertSQL(), Connection);
		}

		/// <summary>
		/// Executes the SQL statement in the UpdateSQL() method to save the record to the
		/// jalrabexQuery table.
		/// </summary>
		/// <param name="iPK">Primary key</param>
		public virtual void UpdateByPK(Int32 iPK)
		{
			WhereFilter = WhereFilters.PrimaryKey;
			this.iQuery_id = iPK;
			VALNOLIAUtility.ExecuteNonQuery(UpdateSQL(), Connection);
		}

		/// <summary>
		/// Deletes by the primary key(s) specified.
		/// </summary>
		/// <param name="iPK">Primary key</param>
		public virtual void DeleteByPK(Int32 iPK)
		{
			WhereFilter = WhereFilters.PrimaryKey;
			this.iQuery_id = iPK;
			VALNOLIAUtility.ExecuteNonQuery(DeleteSQL(), Connection);
		}

		/// <summary>
		/// Executes the SQL statement in the DeleteSQL() method.
		/// </summary>
		public virtual void Delete(bool isZeroRowsOK)
		{
			VALNOLIAUtility.ExecuteNonQuery(DeleteSQL(), Connection);
		}

		/// <summary>
		/// Loads the dataset for the Read() to get an array of QueryDC objects.
		/// Call the Read() method to update the properties and get the record.
		/// </summary>
		public void Open(bool isUseBuffer)
		{
			// Open puts the cursor on the first row. Each Read then fills one row and moves to the
			// next.
			iDataTableIndex = 0;

			if (isUseBuffer)
				m_DataSet = VALNOLIAUtility.getDataSetBuffer(SelectSQL(), Connection);
			else
				m_DataSet = VALNOLIAUtility.getDataSet(SelectSQL(), Connection);
			m_TotalRows = m_DataSet.Tables[0].Rows.Count;
		}

		/// <summary>
		/// For use with the Open() method and updates the properties of this object
		/// with the current (next) record.
		/// </summary>
		/// <returns>If there is the current (next) record exists or not.</returns>
		public bool Read()
		{
			// For an empty result Count - 1 is -1, so the first Read returns false.
			if (iDataTableIndex > (m_DataSet.Tables[0].Rows.Count - 1)) 
			{
				return false;
			}
			else
			{
				FillProperties();
				iDataTableIndex++;
				return true;
			}
		}

		/// <summary>
		/// Returns the dataset.
		/// </summary>
		public DataSet GetDataSet()
		{
			m_DataSet = VALNOLIAUtility.getDataSet(SelectSQL(), Connection);
			return m_DataSet;
		}

		/// <summary>
		/// Builds the SQL "SELECT" command for this class.
		/// </summary>
		public override string SelectSQL()
		{
			// A custom select returns VALNOLIASelectCustom unchanged, so no WHERE or ORDER BY filter
			// is appended to it.
			switch (m_SelectFilter) 
			{
				case SelectFilters.ISCDSelectCustom:
					return this.VALNOLIASelectCustom;
				case SelectFilters.All:
					break;
			}

			return "SELECT * FROM jalrabexQuery " + WhereFilterGet() + OrderByFilterGet();
		}

		/// <summary>
		/// Builds the SQL "INSERT" command for this class.
		/// </summary>
		public override string InsertSQL()
		{
			return InsertSQL(GetNewPrimaryKey());
		}

		/// <summary>
		/// Builds the SQL "INSERT" command for this class.  Uses the database's 
		/// transaction processing so the PK will return properly.
		/// </summary>
		public override string InsertSQL(SqlTransaction tr)
		{
			return InsertSQL(GetNewPrimaryKey(tr));
		}

		/// <summary>
		/// Builds the SQL "INSERT" command for this class.
		/// </summary>
		public override string InsertSQL(Int32 iNextID) 
		{

			// Every inserted row starts with a concurrency value of 1.
			iConcurrency_id = 1;

			// When PKGenerate is false the key is not replaced, but GetNewPrimaryKey has still
			// been queried by the calling overload.
			if (PKGenerate) 
				m_iQuery_id = iNextID;
			
			// Build the first part of the string
			string strSQL = "INSERT INTO jalrabexQuery (iQuery_id";
			strSQL += ", sQueryType";
			strSQL += ", sQueryCode";
			strSQL += ", sQueryName";
			strSQL += ", sQuerySql";
			strSQL += ", sQuerySqlLog";
			strSQL += ", sInsert_id";
			strSQL += ", dtInsert_dt";
			strSQL += ", sLastUpdate_id";
			strSQL += ", dtLastUpdate_dt";
			strSQL += ", iConcurrency_id";

			// The key is written as a bare number. The other values go through the typed
			// converters, which also receive the column name.
			strSQL = strSQL + ") VALUES (" + m_iQuery_id;
			strSQL = strSQL + ", " + StringToSQLCMDValue("sQueryType", sQueryType);
			strSQL = strSQL + ", " + StringToSQLCMDValue("sQueryCode", sQueryCode);
			strSQL = strSQL + ", " + StringToSQLCMDValue("sQueryName", sQueryName);
			strSQL = strSQL + ", " + StringToSQLCMDValue("sQuerySql", sQuerySql);
			strSQL = strSQL + ", " + StringToSQLCMDValue("sQuerySqlLog", sQuerySqlLog);
			strSQL = strSQL + ", " + StringToSQLCMDValue("sInsert_id", sInsert_id);
			strSQL = strSQL + ", " + DateTimeToSQLCMDValue("dtInsert_dt", dtInsert_dt);
			strSQL = strSQL + ", " + StringToSQLCMDValue("sLastUpdate_id", sLastUpdate_id);
			strSQL = strSQL + ", " + DateTimeToSQLCMDValue("dtLastUpdate_dt", dtLastUpdate_dt);
			strSQL = strSQL + ", " + Int16ToSQLCMDValue("iConcurrency_id", iConcurrency_id);

			strSQL = strSQL + ")";
			return strSQL;
		}

		/// <summary>
		/// Builds the SQL "UPDATE" command for this class.
		/// </summary>
		public override string UpdateSQL() 
		{

			// Each generated UPDATE raises the counter by one, e.g. 1 becomes 2. Int16 arithmetic
			// here is unchecked, so 32767 wraps to -32768.
			iConcurrency_id = (short) (iConcurrency_id + 1);

			// Build the first part of the string
			string strSQL = "UPDATE jalrabexQuery SET ";
			strSQL = strSQL + "sQueryType = " + StringToSQLCMDValue("sQueryType", sQueryType) + ", ";
			strSQL = strSQL + "sQueryCode = " + StringToSQLCMDValue("sQueryCode", sQueryCode) + ", ";
			strSQL = strSQL + "sQueryName = " + StringToSQLCMDValue("sQueryName", sQueryName) + ", ";
			strSQL = strSQL + "sQuerySql = " + StringToSQLCMDValue("sQuerySql", sQuerySql) + ", ";
			strSQL = strSQL + "sQuerySqlLog = " + StringToSQLCMDValue("sQuerySqlLog", sQuerySqlLog) + ", ";
			strSQL = strSQL + "sInsert_id = " + StringToSQLCMDValue("sInsert_id", sInsert_id) + ", ";
			strSQL = strSQL + "dtInsert_dt = " + DateTimeToSQLCMDValue("dtInsert_dt", dtInsert_dt) + ", ";
			strSQL = strSQL + "sLastUpdate_id = " + StringToSQLCMDValue("sLastUpdate_id", sLastUpdate_id) + ", ";
			strSQL = strSQL + "dtLastUpdate_dt = " + DateTimeToSQLCMDValue("dtLastUpdate_dt", dtLastUpdate_dt) + ", ";
			strSQL = strSQL + "iConcurrency_id = " + Int16ToSQLCMDValue("iConcurrency_id", iConcurrency_id) + ", ";
			// Removes the trailing ", " left by the last SET item.
			strSQL = strSQL.Substring(0, strSQL.Length - 2);

			strSQL = strSQL + WhereFilterGet();

			return strSQL;
		}

		/// <summary>
		/// Builds the SQL "DELETE" command for this class.
		/// </summary>
		public override string DeleteSQL() 
		{
			// Build the first part of the string
			string strSQL = "DELETE FROM jalrabexQuery ";

			strSQL += WhereFilterGet();

			return strSQL;
		}

		/// <summary>
		/// Gets the WHERE clause of the SELECT, UPDATE and DELETE SQL statements.
		/// </summary>
		public string WhereFilterGet()
		{
			switch (m_WhereFilter) 
			{
				case WhereFilters.sQueryType:
					return " WHERE sQueryType = '" + ConvertStringForSQL(sQueryType) + "'"; 
				case WhereFilters.PK_jalrabexQuery:
					return " WHERE iQuery_id = " + iQuery_id; 
				case WhereFilters.IX_jalrabexQuery:
					return " WHERE sQueryCode = '" + ConvertStringForSQL(sQueryCode) + "' AND sQueryType = '" + ConvertStringForSQL(sQueryType) + "'"; 
				case WhereFilters.ISCDWhereCustom:
					return " " + this.VALNOLIAWhereCustom;
				case WhereFilters.None:
					return "";
				// PrimaryKey and PK_jalrabexQuery produce the same clause.
				case WhereFilters.PrimaryKey:
					return " WHERE iQuery_id = " + iQuery_id; 
			}
			// An unmatched filter value yields a WHERE that matches no rows, so an UPDATE or
			// DELETE built with it changes nothing.
			return " WHERE 0 = 1";
		}

		/// <summary>
		/// Gets the ORDER BY clause of the SELECT SQL statements.
		/// </summary>
		public string OrderByFilterGet()
		{
			switch (m_OrderByFilter) 
			{
				case OrderByFilters.sQueryType:
					return " ORDER BY sQueryType"; 
				case OrderByFilters.ISCDOrderByCustom:
					return " ORDER BY " + VALNOLIAOrderByCustom;
				case OrderByFilters.None:
					break;
			}
			// None and unmatched values add no ORDER BY, so row order is left to the server.
			return "";
		}

		/// <summary>
		/// Returns the number of rows when you use the Read() method of this class.
		/// </summary>
		public Int32 RowCount()
		{
			return m_TotalRows;
		}

		/// <summary>
		/// Fills the properties in this class with the current row in the m_DataSet variable.
		/// </summary>
		private void FillProperties()
		{
			// Set the value of each variable with the
			// data from the record
			AllFieldToNull();
			// Values go straight into the backing fields, bypassing the setters' null marking.
			// AllFieldToNull above resets those flags first.
			m_iQuery_id = FieldToInt32("iQuery_id");
			m_sQueryType = FieldToString("sQueryType");
			m_sQueryCode = FieldToString("sQueryCode");
			m_sQueryName = FieldToString("sQueryName");
			m_sQuerySql = FieldToString("sQuerySql");
			m_sQuerySqlLog = FieldToString("sQuerySqlLog");
			m_sInsert_id = FieldToString("sInsert_id");
			m_dtInsert_dt = FieldToDateTime("dtInsert_dt");
			m_sLastUpdate_id = FieldToString("sLastUpdate_id");
			m_dtLastUpdate_dt = FieldToDateTime("dtLastUpdate_dt");
			m_iConcurrency_id = FieldToInt16("iConcurrency_id");
		}

		/// <summary>
		/// Save the properties of the class in XML format.
		/// </summary>
		/// <param name="xmlw">Defines where the XML data is written.</param>
		public void SaveAsXML(XmlWriter xmlw)
		{
			xmlw.WriteStartElement("Query");
			// The key is an attribute and every other column a child element. LoadFromXML expects
			// exactly this shape.
			xmlw.WriteAttributeString("iQuery_id", this.m_iQuery_id.ToString());
			xmlw.WriteElementString("sQueryType", m_sQueryType);
			xmlw.WriteElementString("sQueryCode", m_sQueryCode);
			xmlw.WriteElementString("sQueryName", m_sQueryName);
			xmlw.WriteElementString("sQuerySql", m_sQuerySql);
			xmlw.WriteElementString("sQuerySqlLog", m_sQuerySqlLog);
			xmlw.WriteElementString("sInsert_id", m_sInsert_id);
			xmlw.WriteElementString("dtInsert_dt", m_dtInsert_dt);
			xmlw.WriteElementString("sLastUpdate_id", m_sLastUpdate_id);
			xmlw.WriteElementString("dtLastUpdate_dt", m_dtLastUpdate_dt);
			xmlw.WriteElementString("iConcurrency_id", this.m_iConcurrency_id.ToString());

			xmlw.WriteEndElement();
		}

		/// <summary>
		/// Loads the properties of this class from an XML node.
		/// </summary>
		/// <param name="xmlData">The XML data node to be loaded.</param>
		public void LoadFromXML(XmlNode xmlData)
		{
			// Each named element must be present. A missing one makes the indexer return null, and
			// reading InnerText then throws.
			iQuery_id = ConvertToInt32(xmlData.Attributes["iQuery_id"].Value);
			sQueryType = xmlData["sQueryType"].InnerText;
			sQueryCode = xmlData["sQueryCode"].InnerText;
			sQueryName = xmlData["sQueryName"].InnerText;
			sQuerySql = xmlData["sQuerySql"].InnerText;
			sQuerySqlLog = xmlData["sQuerySqlLog"].InnerText;
			sInsert_id = xmlData["sInsert_id"].InnerText;
			// Loading through the setters marks every column as not null, except sQuerySql and
			// sQuerySqlLog when their text is blank.
			dtInsert_dt = xmlData["dtInsert_dt"].InnerText;
			sLastUpdate_id = xmlData["sLastUpdate_id"].InnerText;
			dtLastUpdate_dt = xmlData["dtLastUpdate_dt"].InnerText;
			iConcurrency_id = Convert.ToInt16(xmlData["iConcurrency_id"].InnerText);
		}

		/// <summary>
		/// Gets the next highest primary key from the database not previously used.
		/// </summary>
		public Int32 GetNewPrimaryKey()
		{
			string strSQL =  "SELECT MAX(iQuery_id) FROM jalrabexQuery";

			// The new key is one above the current highest, e.g. keys 1 to 7 give 8.
			return ConvertToInt32(VALNOLIAUtility.ExecuteScalar(strSQL, Connection)) + 1;
		}

		/// <summary>
		/// Gets the next highest primary key from the database not previously used.
		/// Uses the database's transaction processing mechanism so the primary key
		/// will be returned properly.
		/// </summary>
		private Int32 GetNewPrimaryKey(SqlTransaction tr)
		{
			string strSQL = "SELECT MAX(iQuery_id) FROM jalrabexQuery";

			// This is the same query as above, run inside the given transaction.
			return ConvertToInt32(VALNOLIAUtility.ExecuteScalar(strSQL, (IDbTransaction)tr)) + 1;
		}
		#endregion

		#region  SubClasses

		public enum OrderByFilters
		{
			sQueryType = 1,
			None = 0,
			ISCDOrderByCustom = 255
        }
		public enum SelectFilters
		{
			All = 0,
			ISCDSelectCustom = 255
		}
		/// <summary>
		/// The values 255 and 256 sit apart from the column-based filters and select the custom and
		/// primary-key branches of WhereFilterGet.
		/// </summary>
		public enum WhereFilters
		{
			sQueryType = 1,
			PK_jalrabexQuery = 2,
			IX_jalrabexQuery = 3,
			None = 0,
			ISCDWhereCustom = 255,
			PrimaryKey = 256
        }
		#endregion
	}
}
