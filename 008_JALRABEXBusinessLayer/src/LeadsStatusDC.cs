/*
 * Maps rows of the jalrabexLeadsStatus table to an object that holds one row's column values in
 * private fields. It builds SELECT, INSERT, UPDATE and DELETE text from those fields and the
 * chosen filter enums, and runs that text through VALNOLIAUtility on the inherited Connection.
 * Reading works like a cursor: Open fills m_DataSet and sets the row index to 0, then each Read
 * copies the current row into the fields through FillProperties and advances. New keys are
 * MAX(iLeadsStatus_id)+1. The concurrency counter is set to 1 when insert text is built and rises
 * by one each time update text is built.
 */
using System;
using System.Data.SqlClient;
using System.Data;

namespace JALRABEX.BusinessLayer
{
	public class LeadsStatusDC :ISCDDC
	{
		/// <summary>
		/// Every value other than VALNOLIASelectCustom, All included, takes the generated SELECT
		/// path.
		/// </summary>
		public enum SelectFilters
		{
			All = 0,
			VALNOLIASelectCustom = 255
		}
		/// <summary>
		/// PrimaryKey and PK_LeadsStatus produce the same clause. Any value not listed here gives "
		/// WHERE 0 = 1", which matches no rows.
		/// </summary>
		public enum WhereFilters
		{
			sCompanyCode = 1,
			PK_LeadsStatus = 2,
			None = 0,
			VALNOLIAWhereCustom = 255,
			PrimaryKey = 256
		}
		public enum OrderByFilters
		{
			sCompanyCode = 1,
			None = 0,
			VALNOLIAOrderByCustom = 255
		}
		private SelectFilters m_SelectFilter;
		private WhereFilters m_WhereFilter;
		private OrderByFilters m_OrderByFilter;
		/// <summary>
		/// When true, the default, InsertSQL replaces the id with the generated key. When false,
		/// the caller's iLeadsStatus_id is written unchanged.
		/// </summary>
		private bool m_PKGenerate = true;
		/// <summary>
		/// Records the single key column name in PKFields.
		/// </summary>
		public LeadsStatusDC()
		{
			PKFields = new string[1];
			PKFields[0] = "iLeadsStatus_id";
		}
		/// <summary>
		/// Chains to the parameterless constructor, so PKFields is set before the connection is
		/// stored.
		/// </summary>
		public LeadsStatusDC(SqlConnection cn):this()
		{
			Connection = cn;
		}
		public SelectFilters SelectFilter
		{
			set{m_SelectFilter = value;}
			get{return m_SelectFilter;}
		}
		public WhereFilters WhereFilter
		{
			set{m_WhereFilter = value;}
			get{return m_WhereFilter;}
		}
		public OrderByFilters OrderByFilter
		{
			set{m_OrderByFilter = value;}
			get{return m_OrderByFilter;}
		}
		public bool PKGenerate
		{
			set{m_PKGenerate = value;}
			get{return m_PKGenerate;}
		}
		private int m_iLeadsStatus_id ;
		private string m_sCompanyCode =  "";
		private string m_sLeadsStatus =  "";
		private int m_iLeadsOrder ;
		private string m_sInsert_id =  "";
		private string m_dtInsert_dt ;
		private string m_sLastUpdate_id =  "";
		private string m_dtLastUpdate_dt ;
		private short m_iConcurrency_id ;
		public int iLeadsStatus_id
		{
			set{m_iLeadsStatus_id = value;}
			get{return m_iLeadsStatus_id;}
		}
		public String TableName 
		{
			get{return "jalrabexLeadsStatus";}
		}
		public string sCompanyCode
		{
			// Each of these setters also passes its column name to FieldToNotNull. FillProperties
			// writes the fields directly and skips these calls.
			set{m_sCompanyCode = value;FieldToNotNull("sCompanyCode");}
			get{return m_sCompanyCode;}
		}
		public string sLeadsStatus
		{
			set{m_sLeadsStatus = value;FieldToNotNull("sLeadsStatus");}
			get{return m_sLeadsStatus;}
		}
		public int iLeadsOrder
		{
			set{m_iLeadsOrder = value;FieldToNotNull("iLeadsOrder");}
			get{return m_iLeadsOrder;}
		}
		public string sInsert_id
		{
			set{
				m_sInsert_id = value;
				// An empty or whitespace-only value, such as "  ", calls FieldToNull instead,
				// while the field still keeps the raw value.
				if (value==null || value.Trim()=="")
					FieldToNull("sInsert_id");
				else
					FieldToNotNull("sInsert_id");
			}
			get{return m_sInsert_id;}
		}
		public string dtInsert_dt
		{
			set{m_dtInsert_dt = value;FieldToNotNull("dtInsert_dt");}
			get{return m_dtInsert_dt;}
		}
		public string sLastUpdate_id
		{
			set{
				m_sLastUpdate_id = value;
				if (value==null || value.Trim()=="")
					FieldToNull("sLastUpdate_id");
				else
					FieldToNotNull("sLastUpdate_id");
			}
			get{return m_sLastUpdate_id;}
		}
		public string dtLastUpdate_dt
		{
			set{m_dtLastUpdate_dt = value;FieldToNotNull("dtLastUpdate_dt");}
			get{return m_dtLastUpdate_dt;}
		}
		public short iConcurrency_id
		{
			set{m_iConcurrency_id = value;FieldToNotNull("iConcurrency_id");}
			get{return m_iConcurrency_id;}
		}
		public virtual void LoadByPK(int iPK)
		{
			// The filter and the id must both be set before SelectSQL runs, because WhereFilterGet
			// reads iLeadsStatus_id when it builds the text.
			WhereFilter = LeadsStatusDC.WhereFilters.PrimaryKey;
			iLeadsStatus_id = iPK;
			m_DataSet = VALNOLIAUtility.getDataSet(SelectSQL(),Connection);
			m_TotalRows = m_DataSet.Tables[0].Rows.Count;
			// The row index is 0 only when exactly one row is found. Zero or several rows set it
			// to -1 before FillProperties runs.
			if (m_TotalRows == 1)
				iDataTableIndex = 0;
			else
				iDataTableIndex = -1;
			FillProperties();
		}
		public virtual void Insert()
		{
			InsertInOwnTransaction();
		}
		public virtual void UpdateByPK(int iPK)
		{
			WhereFilter = LeadsStatusDC.WhereFilters.PrimaryKey;
			iLeadsStatus_id = iPK;
			// UpdateSQL raises iConcurrency_id by one in memory as a side effect of building the
			// statement.
			VALNOLIAUtility.ExecuteNonQuery(UpdateSQL(),Connection);
		}
		public virtual void DeleteByPK(int iPK)
		{
			WhereFilter = LeadsStatusDC.WhereFilters.PrimaryKey;
			iLeadsStatus_id = iPK;
			VALNOLIAUtility.ExecuteNonQuery(DeleteSQL(),Connection);
		}
		public virtual void Delete(bool isZeroRowsOK)
		{
			// Uses whatever WhereFilter is current. With None, the DELETE carries no WHERE clause.
			VALNOLIAUtility.ExecuteNonQuery(DeleteSQL(),Connection);
		}
		public void Open(bool isUseBuffer)
		{
			// Resets the cursor so the next Read starts at the first row. isUseBuffer chooses
			// getDataSetBuffer over getDataSet.
			iDataTableIndex = 0;
			if( isUseBuffer )
				m_DataSet = VALNOLIAUtility.getDataSetBuffer(SelectSQL(),Connection) ;
			else
				m_DataSet = VALNOLIAUtility.getDataSet(SelectSQL(),Connection);
			m_TotalRows = m_DataSet.Tables[0].Rows.Count;
		}
		public bool Read()
		{
			// With 3 rows, Read fills from indexes 0, 1 and 2 and returns true. The fourth call
			// sees 3 > 2 and returns false.
			if( iDataTableIndex > m_DataSet.Tables[0].Rows.Count-1)
				return false;
			else
			{
				// Fills the fields before incrementing the index, so the row loaded is the one at
				// the old index.
				FillProperties();
				iDataTableIndex++;
				return true;
			}
		}
		public DataSet GetDataSet()
		{
			// Replaces m_DataSet but leaves iDataTableIndex and m_TotalRows unchanged.
			m_DataSet = VALNOLIAUtility.getDataSet(SelectSQL(),Connection);
			return m_DataSet;
		}
		public  override string SelectSQL()
		{
			switch (m_SelectFilter)
			{
				case SelectFilters.VALNOLIASelectCustom:
					return VALNOLIASelectCustom;
				default:
					return "SELECT * FROM jalrabexLeadsStatus "+WhereFilterGet()+OrderByFilterGet();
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

		public override string InsertSQL(int iNextID)
		{
			// Goes through the setter, so iConcurrency_id is also passed to FieldToNotNull.
			iConcurrency_id = 1;
			if(m_PKGenerate)
				m_iLeadsStatus_id = iNextID;
			
			// The key is written as a bare number, and every other value is formatted by a base
			// helper that receives its column name.
			string tempSQL = "INSERT INTO jalrabexLeadsStatus " +
						"(iLeadsStatus_id" +
						", sCompanyCode" +
						", sLeadsStatus" +
						", iLeadsOrder" +
						", sInsert_id" +
						", dtInsert_dt" +
						", sLastUpdate_id" +
						", dtLastUpdate_dt" +
						", iConcurrency_id" +
						") VALUES ("+m_iLeadsStatus_id;
			
			tempSQL += ", "+StringToSQLCMDValue("sCompanyCode",sCompanyCode);
			tempSQL += ", "+StringToSQLCMDValue("sLeadsStatus",sLeadsStatus);
			tempSQL += ", "+Int32ToSQLCMDValue("iLeadsOrder",iLeadsOrder);
			tempSQL += ", "+StringToSQLCMDValue("sInsert_id",sInsert_id);
			tempSQL += ", "+DateTimeToSQLCMDValue("dtInsert_dt",dtInsert_dt);
			tempSQL += ", "+StringToSQLCMDValue("sLastUpdate_id",sLastUpdate_id);
			tempSQL += ", "+DateTimeToSQLCMDValue("dtLastUpdate_dt",dtLastUpdate_dt);
			tempSQL += ", "+Int16ToSQLCMDValue("iConcurrency_id",iConcurrency_id);
			tempSQL += ")";
			return tempSQL;

		}

		public override string UpdateSQL()
		{
			iConcurrency_id += 1;
			string tempSQL = "UPDATE jalrabexLeadsStatus SET ";
			tempSQL += "sCompanyCode = "+StringToSQLCMDValue("sCompanyCode",sCompanyCode) + ", ";
			tempSQL += "sLeadsStatus = "+StringToSQLCMDValue("sLeadsStatus",sLeadsStatus) + ", ";
			tempSQL += "iLeadsOrder = "+Int32ToSQLCMDValue("iLeadsOrder",iLeadsOrder) + ", ";
			tempSQL += "sInsert_id = "+StringToSQLCMDValue("sInsert_id",sInsert_id) + ", ";
			tempSQL += "dtInsert_dt = "+DateTimeToSQLCMDValue("dtInsert_dt",dtInsert_dt) + ", ";
			tempSQL += "sLastUpdate_id = "+StringToSQLCMDValue("sLastUpdate_id",sLastUpdate_id) + ", ";
			tempSQL += "dtLastUpdate_dt = "+DateTimeToSQLCMDValue("dtLastUpdate_dt",dtLastUpdate_dt) + ", ";
			tempSQL += "iConcurrency_id = "+Int16ToSQLCMDValue("iConcurrency_id",iConcurrency_id) + ", ";
			// Every SET item ends with ", ", so the last two characters are removed before the
			// WHERE clause is appended.
			tempSQL = tempSQL.Substring(0,tempSQL.Length-2) + WhereFilterGet();
			return tempSQL;
		}
		public override string DeleteSQL()
		{
			string tempSQL = "DELETE FROM jalrabexLeadsStatus ";
			tempSQL += WhereFilterGet();
			return tempSQL;
		}
		public string WhereFilterGet()
		{
			switch (m_WhereFilter)
			{
				case (WhereFilters.sCompanyCode):
					// Only the company code passes through ConvertStringForSQL and quotes. The
					// integer id is concatenated directly.
					return " WHERE sCompanyCode = '"+ConvertStringForSQL(sCompanyCode)+"'";
				case (WhereFilters.PK_LeadsStatus):
					return " WHERE iLeadsStatus_id = "+iLeadsStatus_id;
				case WhereFilters.VALNOLIAWhereCustom:
					return " "+ VALNOLIAWhereCustom;
				case (WhereFilters.PrimaryKey):
					return " WHERE iLeadsStatus_id = "+iLeadsStatus_id;
				case (WhereFilters.None) :
					return "";
				default:
					return " WHERE 0 = 1";
			}
		}
		public string OrderByFilterGet()
		{
			switch (m_OrderByFilter)
			{
				case (OrderByFilters.sCompanyCode) :
					return " ORDER BY sCompanyCode";
				case OrderByFilters.VALNOLIAOrderByCustom:
					return " ORDER BY "+ VALNOLIAOrderByCustom;
				case (OrderByFilters.None) :
					return "";
				// Unknown order values produce no ORDER BY clause, unlike unknown where values.
				default:	
					return "";
			}
		}
		public int RowCount()
		{
			return m_TotalRows;
		}
		private void FillProperties()
		{
			// Clears the null marks first, then assigns the private fields directly, so no setter
			// re-marks any column.
			AllFieldToNull();
			m_iLeadsStatus_id = FieldToInt32("iLeadsStatus_id");
			m_sCompanyCode = FieldToString("sCompanyCode");
			m_sLeadsStatus = FieldToString("sLeadsStatus");
			m_iLeadsOrder = FieldToInt32("iLeadsOrder");
			m_sInsert_id = FieldToString("sInsert_id");
			m_dtInsert_dt = FieldToDateTime("dtInsert_dt");
			m_sLastUpdate_id = FieldToString("sLastUpdate_id");
			m_dtLastUpdate_dt = FieldToDateTime("dtLastUpdate_dt");
			m_iConcurrency_id = FieldToInt16("iConcurrency_id");
		}

		public void SaveAsXML(System.Xml.XmlWriter xmlw)
		{
			// The id is written as an attribute, and all other columns as child elements holding
			// their in-memory strings.
			xmlw.WriteStartElement("LeadsStatus"); 
			xmlw.WriteAttributeString("iLeadsStatus_id", m_iLeadsStatus_id.ToString());
			xmlw.WriteElementString("sCompanyCode",m_sCompanyCode);
			xmlw.WriteElementString("sLeadsStatus",m_sLeadsStatus);
			xmlw.WriteElementString("iLeadsOrder",m_iLeadsOrder.ToString());
			xmlw.WriteElementString("sInsert_id",m_sInsert_id);
			xmlw.WriteElementString("dtInsert_dt",m_dtInsert_dt);
			xmlw.WriteElementString("sLastUpdate_id",m_sLastUpdate_id);
			xmlw.WriteElementString("dtLastUpdate_dt",m_dtLastUpdate_dt);
			xmlw.WriteElementString("iConcurrency_id",m_iConcurrency_id.ToString());
			xmlw.WriteEndElement();
		}

		public void LoadFromXML(System.Xml.XmlNode xmlData)
		{
			// Assigns through the setters, so each column is marked again. The XmlNode indexer
			// returns null for a missing element, so every element must be present.
			iLeadsStatus_id = ConvertToInt32(xmlData.Attributes["iLeadsStatus_id"].Value);
			sCompanyCode = (xmlData["sCompanyCode"].InnerText);
			sLeadsStatus = (xmlData["sLeadsStatus"].InnerText);
			iLeadsOrder = ConvertToInt32(xmlData["iLeadsOrder"].InnerText);
			sInsert_id = (xmlData["sInsert_id"].InnerText);
			dtInsert_dt = (xmlData["dtInsert_dt"].InnerText);
			sLastUpdate_id = (xmlData["sLastUpdate_id"].InnerText);
			dtLastUpdate_dt = (xmlData["dtLastUpdate_dt"].InnerText);
			// Convert.ToInt16 throws when the text lies outside the short range, so "40000" fails.
			iConcurrency_id = Convert.ToInt16(xmlData["iConcurrency_id"].InnerText);
		}

		public int GetNewPrimaryKey()
		{
			string tempSQL = "SELECT MAX(iLeadsStatus_id) FROM jalrabexLeadsStatus";
			// If the current maximum is 7, the method returns 8. Nothing here locks the table
			// between reading the key and inserting the row.
			return ConvertToInt32(VALNOLIAUtility.ExecuteScalar(tempSQL, Connection))+1;
		}

		private int GetNewPrimaryKey(SqlTransaction tr)
		{
			// Under SQL Server, UPDLOCK with HOLDLOCK keeps the range locked until the transaction
			// ends. A second transaction reading the maximum then waits instead of getting the
			// same next key.
			string tempSQL = "SELECT MAX(iLeadsStatus_id) FROM jalrabexLeadsStatus WITH (UPDLOCK, HOLDLOCK)";
			return ConvertToInt32(VALNOLIAUtility.ExecuteScalar(tempSQL, (IDbTransaction)tr))+1;
		}
	}
}
