using System;
using System.Data;
using System.Data.SqlClient;
using System.Xml;
using JALRABEX.BusinessLayer;

namespace JALRABEX.BusinessLayer
{
	/// <summary>
	/// Receive, Provide and Maintain DocuNum information in the jalrabexDocuNum table.
	/// </summary>
	public class DocuNumDC : ISCDDC
	{
		#region Filters
		public enum SelectFilters
		{
			All         = 0,

			/// <summary>
			/// With this value SelectSQL returns VALNOLIASelectCustom as is, and the where and
			/// order by filters are not applied.
			/// </summary>
			VALNOLIASelectCustom = 255	// pragma: Custom Select Filter
		}

		public enum WhereFilters
		{
			// pragma: foreach index
			sCompanyCode = 1	,
			/// <summary>
			/// PK_jalrabexDocuNum and PrimaryKey build the same clause on iNum_id.
			/// </summary>
			PK_jalrabexDocuNum = 2	,
			IX_jalrabexDocuNum = 3	,
			/// <summary>
			/// None produces no WHERE at all, so UpdateSQL and DeleteSQL built under it cover every
			/// row in the table.
			/// </summary>
			None = 0	,
            
			VALNOLIAWhereCustom = 255	,	// pragma: Custom Where Filter
			PrimaryKey = 256	
		}

		public enum OrderByFilters
		{
			// pragma: foreach orderby clause
			sCompanyCode = 1	,
			None = 0	,
            
			VALNOLIAOrderByCustom = 255	// pragma: Custom Order By Filter
		}
		#endregion

		#region Private Member Variables
		private SelectFilters   m_SelectFilter = SelectFilters.All;
		private WhereFilters	m_WhereFilter = WhereFilters.None;
		private OrderByFilters	m_OrderByFilter = OrderByFilters.None;
		
		/// <summary>
		/// When true, InsertSQL overwrites m_iNum_id with the generated key. Set it false to insert
		/// with the id already assigned.
		/// </summary>
		private bool			m_PKGenerate = true;

		private int				m_iNum_id = 0;
		private string            m_sCompanyCode = "";
		private string            m_sNumType = "";
		private string            m_sNumName = "";
		private string            m_sNumFormat = "";
		private int				m_iNumNext = 0;
		private int				m_iNumReset = 0;
		private string            m_sNumLast = "";
		private bool				m_isDefault = false;
		private string            m_sDefaultXML = "";
		/// <summary>
		/// The audit fields have no initializer and start as null, unlike the other strings, which
		/// start as "".
		/// </summary>
		private string            m_sInsert_id;
		/// <summary>
		/// Dates are kept as strings and only pass through DateTimeToSQLCMDValue and
		/// FieldToDateTime.
		/// </summary>
		private string			m_dtInsert_dt;
		private string            m_sLastUpdate_id;
		private string			m_dtLastUpdate_dt;
		private short				m_iConcurrency_id = 0;
        
		#endregion

		#region Properties
		/// <summary>
		/// Override the default filter for the SQL Select statement.
		/// </summary>
		public SelectFilters SelectFilter { get { return m_SelectFilter; } set { m_SelectFilter = value; } }

		/// <summary>
		/// Override the default filter for the SQL Where clause.
		/// </summary>
		public WhereFilters WhereFilter { get { return m_WhereFilter; } set { m_WhereFilter = value; } }

		/// <summary>
		/// Override the default orderby for the SQL Select statement.
		/// </summary>
		public OrderByFilters OrderByFilter { get { return m_OrderByFilter; } set { m_OrderByFilter = value; } }
		
		
		/// <summary>
		/// On insert use a newly generated iNum_id.
		/// </summary>
		public bool PKGenerate { get { return m_PKGenerate; } set { m_PKGenerate = value; } }

		/// <summary>
		/// Unlike the other column setters, iNum_id does not call FieldToNotNull.
		/// </summary>
		public int iNum_id { get { return m_iNum_id; } set { m_iNum_id = value; } }
		public string TableName { get { return "jalrabexDocuNum"; } }
		public string sCompanyCode { get { return m_sCompanyCode; } set { m_sCompanyCode = value; FieldToNotNull("sCompanyCode"); } }
		public string sNumType { get { return m_sNumType; } set { m_sNumType = value; FieldToNotNull("sNumType"); } }
		public string sNumName { get { return m_sNumName; } set { m_sNumName = value; FieldToNotNull("sNumName"); } }
		public string sNumFormat { get { return m_sNumFormat; } set { m_sNumFormat = value; FieldToNotNull("sNumFormat"); } }
		public int iNumNext { get { return m_iNumNext; } set { m_iNumNext = value; FieldToNotNull("iNumNext"); } }
		public int iNumReset { get { return m_iNumReset; } set { m_iNumReset = value; FieldToNotNull("iNumReset"); } }
		/// <summary>
		/// Blank or whitespace-only text calls FieldToNull instead. sNumLast and sDefaultXML are
		/// the only properties whose null marking depends on the value.
		/// </summary>
		public string sNumLast { get { return m_sNumLast; } set { m_sNumLast = value; if (value == null || value.Trim() == "") FieldToNull("sNumLast"); else FieldToNotNull("sNumLast"); } }
		public bool isDefault { get { return m_isDefault; } set { m_isDefault = value; FieldToNotNull("isDefault"); } }
		public string sDefaultXML { get { return m_sDefaultXML; } set { m_sDefaultXML = value; if (value == null || value.Trim() == "") FieldToNull("sDefaultXML"); else FieldToNotNull("sDefaultXML"); } }
		public string sInsert_id { get { return m_sInsert_id; } set { m_sInsert_id = value; FieldToNotNull("sInsert_id"); } }
		public string dtInsert_dt {
			get { return m_dtInsert_dt; }
			set {
			    m_dtInsert_dt = value; FieldToNotNull("dtInsert_dt");
			} }
		public string sLastUpdate_id { get { return m_sLastUpdate_id; } set { m_sLastUpdate_id = value; FieldToNotNull("sLastUpdate_id"); } }
		public string dtLastUpdate_dt {
			get { return m_dtLastUpdate_dt; }
			set {
			    m_dtLastUpdate_dt = value; FieldToNotNull("dtLastUpdate_dt");
			} }
		public short iConcurrency_id { get { return m_iConcurrency_id; } set { m_iConcurrency_id = value; FieldToNotNull("iConcurrency_id"); } }

		#endregion

		#region Constructors
		public DocuNumDC ()
		{
			PKFields   = new string[1];
			PKFields[0]= "iNum_id";
		}

		/// <summary>
		/// Chaining to this() sets PKFields before the connection is stored.
		/// </summary>
		public DocuNumDC (SqlConnection cn) : this()
		{
			Connection = cn;
		}

		#endregion

		#region Load/Insert/Update/Delete
		
		/// <summary>
		/// Retrieves a record from jalrabexDocuNum, 
		/// using the PrimaryKey.  Use the PrimaryKey Property to load
		/// all the OM values.
		/// If 0 rows are returned, use the New() method to set the values.
		/// </summary>
		/// <param name="iPK">iNum_id</param>
		
		public virtual void LoadByPK(int iPK)
		{
			// The filter and key are set before SelectSQL, which reads both. WhereFilter stays
			// PrimaryKey afterwards, so a later Update or Delete without resetting it targets this
			// row.
			WhereFilter = WhereFilters.PrimaryKey;
			iNum_id = iPK;

			m_DataSet = VALNOLIAUtility.getDataSet(SelectSQL(), Connection);

			m_TotalRows = m_DataSet.Tables[0].Rows.Count;
			// Zero rows, or more than one, set the index to -1. FillProperties still runs.
			if (m_TotalRows == 1)
				iDataTableIndex = 0;
			else
				iDataTableIndex = -1;
			FillProperties();
		}

		/// <summary>
		/// Execute the InsertSQL statement in the database.
		/// </summary>
		public virtual void Insert( )
		{
			VALNOLIAUtility.ExecuteNonQuery(InsertSQL(), Connection);
		}

		/// <summary>
		/// Retrieves a record from jalrabexDocuNum, 
		/// using the PrimaryKey, and 
		/// Execute the UpdateSQL Store Procedure
		/// in the database.
		/// </summary>
		/// <param name="iPK">Update where iNum_id</param>
		public virtual void UpdateByPK(int iPK)
		{
			WhereFilter = WhereFilters.PrimaryKey;
			iNum_id = iPK;
			VALNOLIAUtility.ExecuteNonQuery(UpdateSQL(), Connection);
		}

		/// <summary>
		/// Retrieves a record from jalrabexDocuNum, 
		/// using the PrimaryKey, and 
		/// Execute the DeleteSQL Store Procedure
		/// in the database.
		/// </summary>
		/// <param name="iPK"></param>
		public virtual void DeleteByPK(int iPK)
		{
			WhereFilter = WhereFilters.PrimaryKey;
			iNum_id = iPK;
			VALNOLIAUtility.ExecuteNonQuery(DeleteSQL(), Connection);

		}

		/// <summary>
		/// Execute the DeleteSQL in the database, 
		/// using the filters that have been set.
		/// </summary>
		/// <param name="isZeroRowsOK">Is it ok if 0 rows are deleted, return false</param>
		public virtual void Delete (bool isZeroRowsOK)
		{
			// Uses whatever WhereFilter is current; under None every row is deleted.
			VALNOLIAUtility.ExecuteNonQuery(DeleteSQL(), Connection);
		}


		// pragma: start of collection code
		/// <summary>
		/// Use the filters to retrieve information from the database.
		/// </summary>
		/// <param name="isUseBuffer">Cache results in CacheBuffer</param>
		public void Open(bool	isUseBuffer)
		{
			// Resets the row index so Read starts from the first row.
			iDataTableIndex = 0;
			if (isUseBuffer)
				m_DataSet = VALNOLIAUtility.getDataSetBuffer(SelectSQL(), Connection);
			else
				m_DataSet = VALNOLIAUtility.getDataSet(SelectSQL(), Connection);

			m_TotalRows = m_DataSet.Tables[0].Rows.Count;
		}

		/// <summary>
		/// Move to the next record.
		/// Call after Open..
		/// </summary>
		/// <returns>true if there is data; false is EOF</returns>
		public bool Read()
		{
			// Fill, then advance. With 3 rows, indexes 0, 1 and 2 fill the properties; at index 3
			// Read returns false.
			if (iDataTableIndex > m_DataSet.Tables[0].Rows.Count - 1)
				return false;
			else						// current row exist
			{
				FillProperties();
				iDataTableIndex++;
				return true;
			}
		}

		/// <summary>
		/// Use the filters to retrieve information from the database.
		/// </summary>
		/// <returns>DataSet</returns>
		public DataSet GetDataSet()
		{
			// Does not touch iDataTableIndex or m_TotalRows, so RowCount and Read still reflect
			// the last Open.
			m_DataSet = VALNOLIAUtility.getDataSet(SelectSQL(), Connection);
			return m_DataSet;
		}
		// pragma: end of collection code


		#endregion

		#region Utility Methods
        
		/// <summary>
		/// Override the default Where filter and
		/// create the SQL Select SQL string to retrieve information from the jalrabexDocuNum table.
		/// </summary>
		/// <returns>SQL string to perform a select.</returns>
		public override string SelectSQL ()
		{
			switch (m_SelectFilter)
			{
				case SelectFilters.VALNOLIASelectCustom:		// pragma: Custom Select Filter
					return VALNOLIASelectCustom;
				case SelectFilters.All:
				default:
					break;
			}

			// Example with the sCompanyCode filters: SELECT * FROM jalrabexDocuNum  WHERE
			// sCompanyCode = 'X' ORDER BY sCompanyCode.
			return "SELECT * "
				+ "FROM jalrabexDocuNum "
				+ WhereFilterGet() + OrderByFilterGet();
		}

		/// <summary>
		/// Create the SQL Insert SQL string to insert information from the jalrabexDocuNum table.
		/// Insert will use: iNum_id.
		/// </summary>
		/// <returns>SQL string to perform a insert.</returns>
		public override string InsertSQL()
		{
			// The MAX query runs even when PKGenerate is false. Its result is then ignored.
			return InsertSQL(GetNewPrimaryKey());
		}

		/// <summary>
		/// Create the SQL Insert SQL string to insert information from the jalrabexDocuNum table.
		/// </summary>
		/// <param name="tr">Use the transaction</param>
		/// <returns>SQL string to perform a insert.</returns>
		public override string InsertSQL( SqlTransaction tr)
		{
			return InsertSQL(GetNewPrimaryKey(tr));
		}
        
		/// <summary>
		/// Create the SQL Insert SQL string to insert information from the jalrabexDocuNum table
		/// using a new Primary Key.
		/// Insert will use: iNum_id.
		/// </summary>
		/// <param name="iNextID">Primary Key Value to be used.</param>
		/// <returns>SQL string to perform a insert.</returns>
		public override string InsertSQL(int iNextID)
		{
			// New rows always start with concurrency 1.
			iConcurrency_id = 1;
			if (m_PKGenerate) m_iNum_id = iNextID;

			// pragma: end of handling of New Primary Keys

			string s = "INSERT INTO jalrabexDocuNum (iNum_id";
			s += ", sCompanyCode";
			s += ", sNumType";
			s += ", sNumName";
			s += ", sNumFormat";
			s += ", iNumNext";
			s += ", iNumReset";
			s += ", sNumLast";
			s += ", isDefault";
			s += ", sDefaultXML";
			s += ", sInsert_id";
			s += ", dtInsert_dt";
			s += ", sLastUpdate_id";
			s += ", dtLastUpdate_dt";
			s += ", iConcurrency_id";
			s += ") VALUES (" + m_iNum_id;
			s += ", " + StringToSQLCMDValue("sCompanyCode",sCompanyCode);
			s += ", " + StringToSQLCMDValue("sNumType",sNumType);
			s += ", " + StringToSQLCMDValue("sNumName",sNumName);
			s += ", " + StringToSQLCMDValue("sNumFormat",sNumFormat);
			s += ", " + Int32ToSQLCMDValue("iNumNext",iNumNext);
			s += ", " + Int32ToSQLCMDValue("iNumReset",iNumReset);
			s += ", " + StringToSQLCMDValue("sNumLast",sNumLast);
			s += ", " + BoolToSQLCMDValue("isDefault",isDefault);
			s += ", " + StringToSQLCMDValue("sDefaultXML",sDefaultXML);
			s += ", " + StringToSQLCMDValue("sInsert_id",sInsert_id);
			s += ", " + DateTimeToSQLCMDValue("dtInsert_dt",dtInsert_dt);
			s += ", " + StringToSQLCMDValue("sLastUpdate_id",sLastUpdate_id);
			s += ", " + DateTimeToSQLCMDValue("dtLastUpdate_dt",dtLastUpdate_dt);
			s += ", " + Int16ToSQLCMDValue("iConcurrency_id",iConcurrency_id);
			s += ")";

			return s;
		}

		/// <summary>
		/// Create the SQL Update SQL string to update information in the jalrabexDocuNum table.
		/// Update will use: iNum_id.
		/// </summary>
		/// <returns>SQL string to perform a update.</returns>
		public override string UpdateSQL()
		{
			// Incremented in memory before the SET is built, so each call to UpdateSQL adds one.
			// At 32767 the short wraps to -32768 in the default unchecked context.
			iConcurrency_id += 1;

			string s = "UPDATE jalrabexDocuNum SET ";
			s += "sCompanyCode = " + StringToSQLCMDValue("sCompanyCode",sCompanyCode) + ", ";
			s += "sNumType = " + StringToSQLCMDValue("sNumType",sNumType) + ", ";
			s += "sNumName = " + StringToSQLCMDValue("sNumName",sNumName) + ", ";
			s += "sNumFormat = " + StringToSQLCMDValue("sNumFormat",sNumFormat) + ", ";
			s += "iNumNext = " + Int32ToSQLCMDValue("iNumNext",iNumNext) + ", ";
			s += "iNumReset = " + Int32ToSQLCMDValue("iNumReset",iNumReset) + ", ";
			s += "sNumLast = " + StringToSQLCMDValue("sNumLast",sNumLast) + ", ";
			s += "isDefault = " + BoolToSQLCMDValue("isDefault",isDefault) + ", ";
			s += "sDefaultXML = " + StringToSQLCMDValue("sDefaultXML",sDefaultXML) + ", ";
			s += "sInsert_id = " + StringToSQLCMDValue("sInsert_id",sInsert_id) + ", ";
			s += "dtInsert_dt = " + DateTimeToSQLCMDValue("dtInsert_dt",dtInsert_dt) + ", ";
			s += "sLastUpdate_id = " + StringToSQLCMDValue("sLastUpdate_id",sLastUpdate_id) + ", ";
			s += "dtLastUpdate_dt = " + DateTimeToSQLCMDValue("dtLastUpdate_dt",dtLastUpdate_dt) + ", ";
			s += "iConcurrency_id = " + Int16ToSQLCMDValue("iConcurrency_id",iConcurrency_id) + ", ";
			
			// Every SET item ends with ", ". Cutting the last two characters drops the final
			// separator before the WHERE is appended.
			s = s.Substring(0,s.Length-2) + WhereFilterGet(); // pragma: primary key and fix comma both

			return s;
		}

		/// <summary>
		/// Create the SQL Insert SQL string to delete information in the jalrabexDocuNum table.
		/// Delete will use: iNum_id.
		/// </summary>
		/// <returns>SQL string to perform a delete.</returns>
		public override string DeleteSQL()
		{
			string s = "DELETE FROM jalrabexDocuNum ";
			s += WhereFilterGet();
			return s;
		}

		/// <summary>
		/// Create the current where clause, 
		/// based on the WhereFilter.
		/// </summary>
		/// <returns>Where clause with filter value.</returns>
		public string WhereFilterGet()
		{
			switch (m_WhereFilter)
			{
				case WhereFilters.sCompanyCode:		// pragma: WhereClause
					// Text values go through ConvertStringForSQL inside quotes. The int key is
					// appended as a bare number.
					return " WHERE sCompanyCode = '" + ConvertStringForSQL(sCompanyCode) + "'";
				case WhereFilters.PK_jalrabexDocuNum:	// pragma: PrimaryKey
					return " WHERE iNum_id = " + iNum_id;
				case WhereFilters.IX_jalrabexDocuNum:	// pragma: WhereClause
					// AND order differs from the index definition, which makes no difference to
					// the match.
					return " WHERE sCompanyCode = '" + ConvertStringForSQL(sCompanyCode) + "' AND sNumName = '" + ConvertStringForSQL(sNumName) + "' AND sNumType = '" + ConvertStringForSQL(sNumType) + "'";
				case WhereFilters.VALNOLIAWhereCustom:
					// The custom where is prefixed only with a space, so VALNOLIAWhereCustom must
					// carry its own WHERE keyword.
					return " " + VALNOLIAWhereCustom;
				case WhereFilters.PrimaryKey:	// pragma: PrimaryKey
					return " WHERE iNum_id = " + iNum_id;
				case WhereFilters.None:
					return "";
			}
			// Values not listed above, such as an int cast to WhereFilters, give a clause that
			// matches no rows.
			return " WHERE 0 = 1";
		}

		/// <summary>
		/// Create the current orderby clause, 
		/// based on the OrderByFilter.
		/// </summary>
		/// <returns>Order By clause, with no filter.</returns>
		public string OrderByFilterGet()
		{
			switch (m_OrderByFilter)
			{
				case OrderByFilters.sCompanyCode:		// pragma: OrderByClause
					return " ORDER BY sCompanyCode";
				case OrderByFilters.VALNOLIAOrderByCustom:
					// Here ORDER BY is added by the code, so VALNOLIAOrderByCustom must hold only
					// the column list.
					return " ORDER BY " + VALNOLIAOrderByCustom;
				case OrderByFilters.None:
					break;
				}
			return "";
		}

		/// <summary>
		/// After calling Open, RowCount returns the number of records retrieved
		/// </summary>
		/// <returns>Number of records retrieved.</returns>
		public int RowCount()
		{
			// Set by Open and LoadByPK only.
			return m_TotalRows;
		}

		/// <summary>
		/// Read column data into the Properties
		/// </summary>
		private void FillProperties()
		{
			// Backing fields are assigned directly below, bypassing the setters and their
			// FieldToNotNull and FieldToNull calls.
			AllFieldToNull();

			m_iNum_id = FieldToInt32("iNum_id");
			m_sCompanyCode = FieldToString("sCompanyCode");
			m_sNumType = FieldToString("sNumType");
			m_sNumName = FieldToString("sNumName");
			m_sNumFormat = FieldToString("sNumFormat");
			m_iNumNext = FieldToInt32("iNumNext");
			m_iNumReset = FieldToInt32("iNumReset");
			m_sNumLast = FieldToString("sNumLast");
			m_isDefault = FieldToBool("isDefault");
			m_sDefaultXML = FieldToString("sDefaultXML");
			m_sInsert_id = FieldToString("sInsert_id");
			m_dtInsert_dt = FieldToDateTime("dtInsert_dt");
			m_sLastUpdate_id = FieldToString("sLastUpdate_id");
			m_dtLastUpdate_dt = FieldToDateTime("dtLastUpdate_dt");
			m_iConcurrency_id = FieldToInt16("iConcurrency_id");
		}

		/// <summary>
		/// Create an XML representation of the Properties and values.
		/// Opening and Closing node tag DocuNum
		/// </summary>
		/// <param name="xmlw">XmlWriter</param>
		public void SaveAsXML(XmlWriter xmlw)
		{
			// The id goes out as an attribute and the rest as child elements. LoadFromXML reads
			// exactly this layout, so the two must change together.
			xmlw.WriteStartElement("DocuNum");

			xmlw.WriteAttributeString("iNum_id", m_iNum_id.ToString());
			xmlw.WriteElementString("sCompanyCode", m_sCompanyCode);
			xmlw.WriteElementString("sNumType", m_sNumType);
			xmlw.WriteElementString("sNumName", m_sNumName);
			xmlw.WriteElementString("sNumFormat", m_sNumFormat);
			xmlw.WriteElementString("iNumNext", m_iNumNext.ToString());
			xmlw.WriteElementString("iNumReset", m_iNumReset.ToString());
			xmlw.WriteElementString("sNumLast", m_sNumLast);
			// bool.ToString gives "True" or "False", which Convert.ToBoolean reads back.
			xmlw.WriteElementString("isDefault", m_isDefault.ToString());
			xmlw.WriteElementString("sDefaultXML", m_sDefaultXML);
			xmlw.WriteElementString("sInsert_id", m_sInsert_id);
			xmlw.WriteElementString("dtInsert_dt", m_dtInsert_dt);
			xmlw.WriteElementString("sLastUpdate_id", m_sLastUpdate_id);
			xmlw.WriteElementString("dtLastUpdate_dt", m_dtLastUpdate_dt);
			xmlw.WriteElementString("iConcurrency_id", m_iConcurrency_id.ToString());
			
			xmlw.WriteEndElement();
		}

		public void LoadFromXML(XmlNode xmlData)
		{
			// A missing element makes the indexer return null and throws a NullReferenceException.
			// Values go through the setters, so an empty sNumLast or sDefaultXML is marked null.
			iNum_id = ConvertToInt32(xmlData.Attributes["iNum_id"].Value);
			sCompanyCode = xmlData["sCompanyCode"].InnerText;
			sNumType = xmlData["sNumType"].InnerText;
			sNumName = xmlData["sNumName"].InnerText;
			sNumFormat = xmlData["sNumFormat"].InnerText;
			iNumNext = ConvertToInt32(xmlData["iNumNext"].InnerText);
			iNumReset = ConvertToInt32(xmlData["iNumReset"].InnerText);
			sNumLast = xmlData["sNumLast"].InnerText;
			isDefault = Convert.ToBoolean(xmlData["isDefault"].InnerText);
			sDefaultXML = xmlData["sDefaultXML"].InnerText;
			sInsert_id = xmlData["sInsert_id"].InnerText;
			dtInsert_dt = xmlData["dtInsert_dt"].InnerText;
			sLastUpdate_id = xmlData["sLastUpdate_id"].InnerText;
			dtLastUpdate_dt = xmlData["dtLastUpdate_dt"].InnerText;
			// Convert.ToInt16 throws on text outside -32768..32767 or on an empty string.
			iConcurrency_id = Convert.ToInt16(xmlData["iConcurrency_id"].InnerText);
		}

		/// <summary>
		/// Generate a new value for iNum_id.
		/// </summary>
		/// <returns>New Primary Key Value.</returns>
		public int GetNewPrimaryKey()
		{
			// Example: if the highest iNum_id is 41, this returns 42.
			string	s = "SELECT MAX(iNum_id) FROM jalrabexDocuNum";
			return ConvertToInt32(VALNOLIAUtility.ExecuteScalar(s, Connection)) + 1;
		}

		/// <summary>
		/// Generate a new value for iNum_id.
		/// </summary>
		/// <param name="tr">Use the transaction.</param>
		/// <returns>New Primary Key Value.</returns>
		private int GetNewPrimaryKey(SqlTransaction tr)
		{
			// Same query as the overload above, but it runs within tr.
			string	s = "SELECT MAX(iNum_id) FROM jalrabexDocuNum";
			return ConvertToInt32(VALNOLIAUtility.ExecuteScalar(s, tr)) + 1;
		}
		#endregion

	} // end of DocuNum collection class
}
