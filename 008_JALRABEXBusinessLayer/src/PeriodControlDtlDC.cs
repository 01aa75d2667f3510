/*
 * Holds the fields of one jalrabexPeriodControlDtl row and turns them into SQL text. SelectSQL,
 * InsertSQL, UpdateSQL and DeleteSQL embed the property values as literals and add the clauses
 * picked by WhereFilter and OrderByFilter, then VALNOLIAUtility runs the text on Connection.
 * Reading uses m_DataSet and iDataTableIndex: Open or LoadByPK loads the rows, FillProperties
 * copies the row at the index into the backing fields, and Read steps forward. The filter and key
 * fields must be set before a SQL builder is called, since each builder reads them at that moment.
 * New keys are computed as MAX(id) + 1.
 */
using System;
using System.Xml;
using System.Data;
using System.Data.SqlClient;
#region VALNOLIA
#endregion
namespace JALRABEX.BusinessLayer
{
	/// <summary>
	/// Data access for one accounting-period row in jalrabexPeriodControlDtl. It builds SQL text
	/// from its filters and properties, and keeps the loaded DataSet plus a row cursor for
	/// Open/Read.
	/// </summary>
	public class PeriodControlDtlDC : ISCDDC
	{
		public PeriodControlDtlDC()
		{
			PKFields = new string[]{"iPeriodControlDtl_id"};
		}
		/// <summary>
		/// Chains to the parameterless constructor, so PKFields is set whichever constructor is
		/// used.
		/// </summary>
		public PeriodControlDtlDC(SqlConnection cn) : this()
		{
			Connection = cn;
		}
		public enum SelectFilters
		{
			#region select filters
			/// <summary>
			/// All is 0, the default value of m_SelectFilter. It takes SelectSQL's default branch,
			/// which is built from the where and order filters.
			/// </summary>
			All,
			#region VALNOLIA
			/// <summary>
			/// Picks SelectSQL's custom branch, which returns VALNOLIASelectCustom verbatim,
			/// ignoring the where and order filters.
			/// </summary>
			VALNOLIASelectCustom = 0xFF,
			#endregion
			#endregion
			#region VALNOLIA
			#endregion
		}
		private SelectFilters m_SelectFilter;
		public SelectFilters SelectFilter
		{
			set{m_SelectFilter = value;}
			get{return m_SelectFilter;}
		}
		/// <summary>
		/// m_WhereFilter starts at None (0), which gives no WHERE clause at all. In that state
		/// UpdateSQL and DeleteSQL act on every row in the table. sCompanyCode and the FK filter
		/// build the same clause, and so do PK_jalrabexPeriodControlDtl and PrimaryKey. Any value
		/// not listed here falls to " WHERE 0 = 1", which matches no row.
		/// </summary>
		public enum WhereFilters
		{
			#region where filters
			sCompanyCode = 1,
			FK_jalrabexPeriodControlDtl_jalrabexCompany,
			PK_jalrabexPeriodControlDtl,
			None = 0,
			#region VALNOLIA
			VALNOLIAWhereCustom = 0xFF,
			#endregion
			#endregion
			#region VALNOLIA
			PrimaryKey = 0x100,
			#endregion
		}
		private WhereFilters m_WhereFilter;
		public WhereFilters WhereFilter
		{
			set{m_WhereFilter = value;}
			get{return m_WhereFilter;}
		}
		public enum OrderByFilters
		{
			#region orderby filters
			sCompanyCode = 1,
			None = 0,
			#region VALNOLIA
			VALNOLIAOrderByCustom = 0xFF,
			#endregion
			#endregion
		}
		private OrderByFilters m_OrderByFilter;
		public OrderByFilters OrderByFilter
		{
			set{m_OrderByFilter = value;}
			get{return m_OrderByFilter;}
		}
		/// <summary>
		/// When PKGenerate is true, InsertSQL overwrites the id with the generated value. When it
		/// is false, the insert keeps whatever id the caller set.
		/// </summary>
		private bool m_PKGenerate = true;
		public bool PKGenerate 
		{
			get { return m_PKGenerate; } 
			set { m_PKGenerate = value; }
		}
		private int m_iPeriodControlDtl_id;
		public int iPeriodControlDtl_id 
		{
			get { return m_iPeriodControlDtl_id; } 
			set { m_iPeriodControlDtl_id = value; }
		}
		/// <summary>
		/// sCompanyCode and sStatus start as "", while the other strings start as null. The date
		/// columns are held as strings and converted by DateTimeToSQLCMDValue and FieldToDateTime.
		/// </summary>
		private string m_sCompanyCode = "";
		public string sCompanyCode 
		{
			get { return m_sCompanyCode; } 
			set 
			{
				m_sCompanyCode = value;
				FieldToNotNull("sCompanyCode");
			}
		}
		private string m_dtStartDate;
		public string dtStartDate
		{
			get { return m_dtStartDate; }
			set
			{
				m_dtStartDate = value;
				FieldToNotNull("dtStartDate");
			}
		}
		private string m_dtEndDate;
		public string dtEndDate
		{
			get { return m_dtEndDate; }
			set
			{
				m_dtEndDate = value;
				FieldToNotNull("dtEndDate");
			}
		}
		private string m_sStatus = "";
		public string sStatus 
		{
			get { return m_sStatus; } 
			set 
			{
				m_sStatus = value;
				FieldToNotNull("sStatus");
			}
		}
		private string m_sInsert_id;
		public string sInsert_id
		{
			get { return m_sInsert_id; }
			set
			{
				m_sInsert_id = value;
				FieldToNotNull("sInsert_id");
			}
		}
		private string m_dtInsert_dt;
		public string dtInsert_dt
		{
			get { return m_dtInsert_dt; }
			set
			{
				m_dtInsert_dt = value;
				FieldToNotNull("dtInsert_dt");
			}
		}
		private string m_sLastUpdate_id;
		public string sLastUpdate_id
		{
			get { return m_sLastUpdate_id; }
			set
			{
				m_sLastUpdate_id = value;
				FieldToNotNull("sLastUpdate_id");
			}
		}
		private string m_dtLastUpdate_dt;
		public string dtLastUpdate_dt
		{
			get { return m_dtLastUpdate_dt; }
			set
			{
				m_dtLastUpdate_dt = value;
				FieldToNotNull("dtLastUpdate_dt");
			}
		}
		private Int16 m_iConcurrency_id;
		public Int16 iConcurrency_id
		{
			get { return m_iConcurrency_id; }
			set
			{
				m_iConcurrency_id = value;
				FieldToNotNull("iConcurrency_id");
			}
		}
		#region Behavioural
		/// <summary>
		/// Sets the filter before the id, so with id 5 SelectSQL yields the table select ending in
		/// "WHERE iPeriodControlDtl_id = 5". The index becomes 0 only when exactly one row comes
		/// back, otherwise -1. WhereFilter stays PrimaryKey afterwards, so a later Delete uses the
		/// same key.
		/// </summary>
		public virtual void LoadByPK(int iPK)
		{
			WhereFilter = WhereFilters.PrimaryKey;
			iPeriodControlDtl_id = iPK;
			m_DataSet = VALNOLIAUtility.getDataSet(SelectSQL(), Connection);
			m_TotalRows = m_DataSet.Tables[0].Rows.Count;
			if (m_TotalRows == 1) iDataTableIndex = 0;
				else iDataTableIndex = -1;
			FillProperties();
		}
		/// <summary>
		/// InsertSQL() takes its new key from a MAX query on Connection, outside any transaction.
		/// </summary>
		public virtual void Insert()
		{
			VALNOLIAUtility.ExecuteNonQuery(InsertSQL(), Connection);
		}
		/// <summary>
		/// Writes every column from the current properties and bumps iConcurrency_id. The WHERE
		/// clause matches only the id; the stored concurrency value is not compared.
		/// </summary>
		public virtual void UpdateByPK(int iPK)
		{
			WhereFilter = WhereFilters.PrimaryKey;
			iPeriodControlDtl_id = iPK;
			VALNOLIAUtility.ExecuteNonQuery(UpdateSQL(), Connection);
		}
		public virtual void DeleteByPK(int iPK)
		{
			WhereFilter = WhereFilters.PrimaryKey;
			iPeriodControlDtl_id = iPK;
			VALNOLIAUtility.ExecuteNonQuery(DeleteSQL(), Connection);
		}
		/// <summary>
		/// Uses whatever WhereFilter is currently set. isZeroRowsOK is not read here.
		/// </summary>
		public virtual void Delete(bool isZeroRowsOK)
		{
			VALNOLIAUtility.ExecuteNonQuery(DeleteSQL(), Connection);
		}
		private string m_sTableName = "jalrabexPeriodControlDtl";
		public string TableName
		{
			get{return m_sTableName;}
		}
		public void Open(
			#region VALNOLIA
			bool isUseBuffer
			#endregion
		)
		{
			// The index is reset before loading so the first Read returns row 0. isUseBuffer picks
			// getDataSetBuffer instead of getDataSet.
			iDataTableIndex = 0;
			#region VALNOLIA
			if (isUseBuffer)
				m_DataSet = VALNOLIAUtility.getDataSetBuffer(SelectSQL(), Connection);
			else
				m_DataSet = VALNOLIAUtility.getDataSet(SelectSQL(), Connection);
			#endregion
			m_TotalRows = m_DataSet.Tables[0].Rows.Count;
		}
		/// <summary>
		/// Fills the properties from the current row, then advances. With 3 rows, the indexes 0, 1
		/// and 2 succeed and index 3 returns false. With 0 rows, the first call returns false.
		/// </summary>
		public bool Read()
		{
			if (iDataTableIndex > m_DataSet.Tables[0].Rows.Count - 1) return false;
			FillProperties();
			iDataTableIndex++;
			return true;
		}
		/// <summary>
		/// Replaces m_DataSet but leaves m_TotalRows and iDataTableIndex as they were, so RowCount
		/// still reports the earlier load.
		/// </summary>
		public DataSet GetDataSet()
		{
			m_DataSet = VALNOLIAUtility.getDataSet(SelectSQL(), Connection);
			return m_DataSet;
		}
		/// <summary>
		/// With both filters set to sCompanyCode, the default branch gives "SELECT * FROM
		/// jalrabexPeriodControlDtl  WHERE sCompanyCode = '…' ORDER BY sCompanyCode".
		/// </summary>
		public override string SelectSQL()
		{
			switch (m_SelectFilter)
			{
				#region select filters sql
				default:
					return "SELECT * FROM " + m_sTableName + " " + WhereFilterGet() + OrderByFilterGet();
				#region VALNOLIA
				case SelectFilters.VALNOLIASelectCustom:
					return VALNOLIASelectCustom;
				#endregion
				#endregion
			}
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
		/// Every insert starts iConcurrency_id at 1. The id is written as an unquoted number and
		/// the other values as converted literals.
		/// </summary>
		public override string InsertSQL(int iNextID)
		{
			iConcurrency_id = 1;
			if (m_PKGenerate) m_iPeriodControlDtl_id = iNextID;
			string sInsert = "INSERT INTO jalrabexPeriodControlDtl " +
				"(iPeriodControlDtl_id" +
				", sCompanyCode" +
				", dtStartDate" +
				", dtEndDate" +
				", sStatus" +
				", sInsert_id" +
				", dtInsert_dt" +
				", sLastUpdate_id" +
				", dtLastUpdate_dt" +
				", iConcurrency_id" +
				") VALUES (" + m_iPeriodControlDtl_id + 
					", " + StringToSQLCMDValue("sCompanyCode", sCompanyCode) +
					", " + DateTimeToSQLCMDValue("dtStartDate", dtStartDate) +
					", " + DateTimeToSQLCMDValue("dtEndDate", dtEndDate) +
					", " + StringToSQLCMDValue("sStatus", sStatus) +
					", " + StringToSQLCMDValue("sInsert_id", sInsert_id) +
					", " + DateTimeToSQLCMDValue("dtInsert_dt", dtInsert_dt) +
					", " + StringToSQLCMDValue("sLastUpdate_id", sLastUpdate_id) +
					", " + DateTimeToSQLCMDValue("dtLastUpdate_dt", dtLastUpdate_dt) +
					", " + Int16ToSQLCMDValue("iConcurrency_id", iConcurrency_id) +
				")";
			return sInsert;
		}
		public override string UpdateSQL()
		{
			// The increment happens on every call, even when the text is only being built. A row
			// loaded with 3 is written as 4, and calling this twice adds 2.
			iConcurrency_id += 1;
			string sUpdate = "UPDATE jalrabexPeriodControlDtl SET " +
				"sCompanyCode = " + StringToSQLCMDValue("sCompanyCode", sCompanyCode) + ", " +
				"dtStartDate = " + DateTimeToSQLCMDValue("dtStartDate", dtStartDate) + ", " +
				"dtEndDate = " + DateTimeToSQLCMDValue("dtEndDate", dtEndDate) + ", " +
				"sStatus = " + StringToSQLCMDValue("sStatus", sStatus) + ", " +
				"sInsert_id = " + StringToSQLCMDValue("sInsert_id", sInsert_id) + ", " +
				"dtInsert_dt = " + DateTimeToSQLCMDValue("dtInsert_dt", dtInsert_dt) + ", " +
				"sLastUpdate_id = " + StringToSQLCMDValue("sLastUpdate_id", sLastUpdate_id) + ", " +
				"dtLastUpdate_dt = " + DateTimeToSQLCMDValue("dtLastUpdate_dt", dtLastUpdate_dt) + ", " +
				"iConcurrency_id = " + Int16ToSQLCMDValue("iConcurrency_id", iConcurrency_id) + ", " +
				"";
			// Removes the trailing ", " (two characters) left by the last SET item, then appends
			// the WHERE clause.
			sUpdate = sUpdate.Substring(0, sUpdate.Length - 2);
			sUpdate += WhereFilterGet();
			return sUpdate;
		}
		public override string DeleteSQL()
		{
			// With WhereFilter None, this deletes every row.
			string sDelete = "DELETE FROM jalrabexPeriodControlDtl ";
			sDelete += WhereFilterGet();
			return sDelete;
		}
		public string WhereFilterGet()
		{
			switch (m_WhereFilter)
			{
				#region where filters sql
				case WhereFilters.sCompanyCode:
					return " WHERE sCompanyCode = '" + 
						ConvertStringForSQL(sCompanyCode) +
						"'";
				case WhereFilters.FK_jalrabexPeriodControlDtl_jalrabexCompany:
					return " WHERE sCompanyCode = '" + 
						ConvertStringForSQL(sCompanyCode) +
						"'";
				case WhereFilters.PK_jalrabexPeriodControlDtl:
					return " WHERE iPeriodControlDtl_id = " + 
						iPeriodControlDtl_id + 
						"";
				#region VALNOLIA
				case WhereFilters.VALNOLIAWhereCustom:
					// Inserted as given after one space, so VALNOLIAWhereCustom must include its
					// own WHERE keyword.
					return " " + VALNOLIAWhereCustom;
				#endregion
				#region VALNOLIA
				case WhereFilters.PrimaryKey:
					return " WHERE iPeriodControlDtl_id = " + 
						iPeriodControlDtl_id + 
						"";
				#endregion
				case WhereFilters.None:
					return "";
				#endregion
				// An unknown filter value yields a clause that matches nothing, so an update or
				// delete built with it changes no row.
				default:
					return " WHERE 0 = 1";
			}
		}
		public string OrderByFilterGet()
		{
			switch (m_OrderByFilter)
			{
				#region orderby filter sql
				case OrderByFilters.sCompanyCode:
					return " ORDER BY sCompanyCode";
				#region VALNOLIA
				case OrderByFilters.VALNOLIAOrderByCustom:
					// Unlike the custom where filter, the ORDER BY keyword is added here, so
					// VALNOLIAOrderByCustom holds only the column list.
					return " ORDER BY " + VALNOLIAOrderByCustom;
				#endregion
				case OrderByFilters.None:
					return "";
				#endregion
				// An unknown order value adds no ORDER BY, so row order is left to the server.
				default:
					return "";
			}
		}
		#endregion
		#region Custom
		#endregion
		/// <summary>
		/// Returns the count from the last Open or LoadByPK call.
		/// </summary>
		public int RowCount()
		{
			return m_TotalRows;
		}
		/// <summary>
		/// Reads the row at iDataTableIndex and writes the backing fields directly. Values loaded
		/// this way go through AllFieldToNull and the Field readers rather than the setters'
		/// FieldToNotNull calls.
		/// </summary>
		private void FillProperties()
		{
			AllFieldToNull();
			m_iPeriodControlDtl_id = FieldToInt32("iPeriodControlDtl_id");
			m_sCompanyCode = FieldToString("sCompanyCode");
			m_dtStartDate = FieldToDateTime("dtStartDate");
			m_dtEndDate = FieldToDateTime("dtEndDate");
			m_sStatus = FieldToString("sStatus");
			m_sInsert_id = FieldToString("sInsert_id");
			m_dtInsert_dt = FieldToDateTime("dtInsert_dt");
			m_sLastUpdate_id = FieldToString("sLastUpdate_id");
			m_dtLastUpdate_dt = FieldToDateTime("dtLastUpdate_dt");
			m_iConcurrency_id = FieldToInt16("iConcurrency_id");
		}
		/// <summary>
		/// The id is written as an attribute and every other field as a child element. LoadFromXML
		/// reads them back by the same names.
		/// </summary>
		public void SaveAsXML(XmlWriter xmlw)
		{
			xmlw.WriteStartElement("PeriodControlDtl");
			xmlw.WriteAttributeString("iPeriodControlDtl_id", m_iPeriodControlDtl_id.ToString());
			xmlw.WriteElementString("sCompanyCode", m_sCompanyCode);
			xmlw.WriteElementString("dtStartDate", m_dtStartDate);
			xmlw.WriteElementString("dtEndDate", m_dtEndDate);
			xmlw.WriteElementString("sStatus", m_sStatus);
			xmlw.WriteElementString("sInsert_id", m_sInsert_id);
			xmlw.WriteElementString("dtInsert_dt", m_dtInsert_dt);
			xmlw.WriteElementString("sLastUpdate_id", m_sLastUpdate_id);
			xmlw.WriteElementString("dtLastUpdate_dt", m_dtLastUpdate_dt);
			xmlw.WriteElementString("iConcurrency_id", m_iConcurrency_id.ToString());
			xmlw.WriteEndElement();
		}
		/// <summary>
		/// Goes through the setters, so every field is passed to FieldToNotNull. If a child element
		/// is missing, the XmlNode indexer returns null and reading InnerText throws.
		/// </summary>
		public void LoadFromXML(System.Xml.XmlNode xmlData)
		{
			iPeriodControlDtl_id = ConvertToInt32(xmlData.Attributes["iPeriodControlDtl_id"].Value);
			sCompanyCode = xmlData["sCompanyCode"].InnerText;
			dtStartDate = xmlData["dtStartDate"].InnerText;
			dtEndDate = xmlData["dtEndDate"].InnerText;
			sStatus = xmlData["sStatus"].InnerText;
			sInsert_id = xmlData["sInsert_id"].InnerText;
			dtInsert_dt = xmlData["dtInsert_dt"].InnerText;
			sLastUpdate_id = xmlData["sLastUpdate_id"].InnerText;
			dtLastUpdate_dt = xmlData["dtLastUpdate_dt"].InnerText;
			iConcurrency_id = Convert.ToInt16(xmlData["iConcurrency_id"].InnerText);
		}
		#region User Code
		#endregion
		#region VALNOLIA
		/// <summary>
		/// For example, if the current maximum is 41, the new key is 42. The value is read
		/// separately from the later INSERT.
		/// </summary>
		public int GetNewPrimaryKey()
		{
			string strSQL = "SELECT MAX(iPeriodControlDtl_id) FROM jalrabexPeriodControlDtl";
			return ConvertToInt32(VALNOLIAUtility.ExecuteScalar(strSQL, Connection)) + 1;
		}
		/// <summary>
		/// Runs the MAX query inside tr, so it sees rows inserted earlier in that transaction. It
		/// is used by InsertSQL(SqlTransaction).
		/// </summary>
		private int GetNewPrimaryKey(SqlTransaction tr)
		{
			string strSQL = "SELECT MAX(iPeriodControlDtl_id) FROM jalrabexPeriodControlDtl";
			return ConvertToInt32(VALNOLIAUtility.ExecuteScalar(strSQL, tr)) + 1;
		}
		#endregion
	}
}
