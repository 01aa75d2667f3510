/*
 * Maps one row of the jalrabexUnrealiseExchange table to properties and builds SELECT, INSERT,
 * UPDATE and DELETE text by joining the property values into SQL strings. The three filter enums
 * choose the WHERE and ORDER BY fragments that WhereFilterGet and OrderByFilterGet add. A caller
 * therefore sets WhereFilter, and the key or code properties it reads, before calling SelectSQL,
 * UpdateSQL, DeleteSQL or the methods that run them. Loaded rows are kept in m_DataSet: Open fills
 * it, and Read walks it one row at a time through FillProperties. SaveAsXML and LoadFromXML move
 * the same columns to and from one XML element.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Xml;

namespace JALRABEX.BusinessLayer
{
	public class UnrealiseExchangeDC : ISCDDC
	{
		/// <summary>
		/// All is the zero default and builds the generated SELECT; VALNOLIASelectCustom makes
		/// SelectSQL return the VALNOLIASelectCustom text unchanged, with no WHERE or ORDER BY
		/// fragment appended.
		/// </summary>
		public enum SelectFilters
		{
			All					= 0,
			VALNOLIASelectCustom	= 0xFF
		}
		//--- select filter ---

		public enum WhereFilters
		{
			/// <summary>
			/// PK_jalrabexUnrealiseExchange and PrimaryKey produce the same condition on
			/// iUnrealiseExchange_id, and the ByPK methods use PrimaryKey. The FK value matches on
			/// both sCompanyCode and sUnrealiseNum.
			/// </summary>
			sCompanyCode	= 0x01,
			FK_jalrabexUnrealiseExchange_jalrabexUnrealise	= 0x02,
			PK_jalrabexUnrealiseExchange	= 0x03,
			None			= 0x00,
			VALNOLIAWhereCustom	= 0xFF,
			PrimaryKey		= 0x100
		}
		//--- where filter ---

		public enum OrderByFilters
		{
			sCompanyCode = 0x01,
			None			= 0x00,
			VALNOLIAOrderByCustom	= 0xFF
		}
		//--- order by filter ---


		// where filter and other variables
		private SelectFilters m_SelectFilter;
		/// <summary>
		/// Left at its default None (0), WhereFilterGet adds no WHERE clause, so SelectSQL,
		/// UpdateSQL and DeleteSQL then cover every row of the table.
		/// </summary>
		private WhereFilters m_WhereFilter;
		private OrderByFilters m_OrderByFilter;

		public UnrealiseExchangeDC()
		{
			// The single entry names the primary key column for PKFields.
			PKFields = new string[1];
			PKFields[0] = "iUnrealiseExchange_id";
		}
		/// <summary>
		/// Chains to the parameterless constructor, so PKFields is set before Connection is stored.
		/// </summary>
		public UnrealiseExchangeDC(SqlConnection cn) : this()
		{
			Connection = cn;
		}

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

		/// <summary>
		/// When false, InsertSQL keeps whatever iUnrealiseExchange_id already holds instead of the
		/// number passed in. The parameterless and transaction overloads still run their MAX query
		/// first.
		/// </summary>
		private bool m_PKGenerate = true;
		public bool PKGenerate
		{
			get { return m_PKGenerate; }
			set { m_PKGenerate = value; }
		}


		//////////////////////////////////////////
		// properties
		//////////////////////////////////////////
		private int m_iUnrealiseExchange_id;
		private string m_sCompanyCode = "";
		private string m_sUnrealiseNum = "";
		private string m_sUnrealiseCurrency = "";
		private decimal m_nUnrealiseRate;
		private decimal m_nUnrealiseMultiply;
		private bool m_isUnrealiseDivision;
		private string m_sInsert_id;
		private string m_dtInsert_dt;
		private string m_sLastUpdate_id;
		private string m_dtLastUpdate_dt;
		private short m_iConcurrency_id;

		// primary key
		public int iUnrealiseExchange_id
		{
			get { return m_iUnrealiseExchange_id; }
			set { m_iUnrealiseExchange_id = value; }
		}

		public string TableName
		{
			get { return "jalrabexUnrealiseExchange"; }
		}

		public string sCompanyCode		
		{
			get { return m_sCompanyCode; }
			// Each public setter also calls FieldToNotNull with its column name. FillProperties
			// writes the backing fields directly, so it skips these calls.
			set 
			{
				m_sCompanyCode = value;
				FieldToNotNull("sCompanyCode");
			}
		}

		public string sUnrealiseNum		
		{
			get { return m_sUnrealiseNum; }
			set 
			{
				m_sUnrealiseNum = value;
				FieldToNotNull("sUnrealiseNum");
			}
		}

		public string sUnrealiseCurrency		
		{
			get { return m_sUnrealiseCurrency; }
			set 
			{
				m_sUnrealiseCurrency = value;
				FieldToNotNull("sUnrealiseCurrency");
			}
		}

		public decimal nUnrealiseRate		
		{
			get { return m_nUnrealiseRate; }
			set 
			{
				m_nUnrealiseRate = value;
				FieldToNotNull("nUnrealiseRate");
			}
		}

		public decimal nUnrealiseMultiply		
		{
			get { return m_nUnrealiseMultiply; }
			set 
			{
				m_nUnrealiseMultiply = value;
				FieldToNotNull("nUnrealiseMultiply");
			}
		}

		public bool isUnrealiseDivision		
		{
			get { return m_isUnrealiseDivision; }
			set 
			{
				m_isUnrealiseDivision = value;
				FieldToNotNull("isUnrealiseDivision");
			}
		}

		public string sInsert_id		
		{
			get { return m_sInsert_id; }
			set 
			{
				m_sInsert_id = value;
				FieldToNotNull("sInsert_id");
			}
		}

		public string dtInsert_dt		
		{
			get { return m_dtInsert_dt; }
			set 
			{
				m_dtInsert_dt = value;
				FieldToNotNull("dtInsert_dt");
			}
		}

		public string sLastUpdate_id		
		{
			get { return m_sLastUpdate_id; }
			set 
			{
				m_sLastUpdate_id = value;
				FieldToNotNull("sLastUpdate_id");
			}
		}

		public string dtLastUpdate_dt		
		{
			get { return m_dtLastUpdate_dt; }
			set 
			{
				m_dtLastUpdate_dt = value;
				FieldToNotNull("dtLastUpdate_dt");
			}
		}

		public short iConcurrency_id		
		{
			get { return m_iConcurrency_id; }
			set 
			{
				m_iConcurrency_id = value;
				FieldToNotNull("iConcurrency_id");
			}
		}


		//////////////////////////////////////////
		// main methods
		//////////////////////////////////////////
		public virtual void LoadByPK(int iPK)
		{
			// The filter and key are set first because SelectSQL reads both. If exactly one row
			// comes back, the index becomes 0; if zero or several come back, it becomes -1.
			// FillProperties runs in either case.
			WhereFilter = WhereFilters.PrimaryKey;
			iUnrealiseExchange_id = iPK;
			
			m_DataSet = VALNOLIAUtility.getDataSet(SelectSQL(), Connection);

			m_TotalRows = m_DataSet.Tables[0].Rows.Count;
			if (m_TotalRows == 1) iDataTableIndex = 0; else iDataTableIndex = -1;
			
			FillProperties();
		}

		public virtual void Insert()
		{
			InsertInOwnTransaction();
		}

		public virtual void UpdateByPK(int iPK)
		{
			// This leaves WhereFilter at PrimaryKey afterwards, so later calls on the same
			// instance keep filtering by this key until WhereFilter is changed. UpdateSQL also
			// increments iConcurrency_id before the statement runs.
			WhereFilter = WhereFilters.PrimaryKey;
			iUnrealiseExchange_id = iPK;
			VALNOLIAUtility.ExecuteNonQuery(UpdateSQL(), Connection);
		}
		public virtual void DeleteByPK(int iPK)
		{
			WhereFilter = WhereFilters.PrimaryKey;
			iUnrealiseExchange_id = iPK;
			VALNOLIAUtility.ExecuteNonQuery(DeleteSQL(), Connection);
		}
		/// <summary>
		/// Unlike DeleteByPK, this uses whatever WhereFilter and property values are already set.
		/// </summary>
		public virtual void Delete(bool isZeroRowsOK)
		{
			VALNOLIAUtility.ExecuteNonQuery(DeleteSQL(), Connection);
		}		
		
		public void Open(bool isUseBuffer)
		{
			// The index is reset to the first row, so a following Read loop starts at row 0.
			iDataTableIndex = 0;
			if (isUseBuffer)
				m_DataSet = VALNOLIAUtility.getDataSetBuffer(SelectSQL(), Connection);
			else
				m_DataSet = VALNOLIAUtility.getDataSet(SelectSQL(), Connection);

            m_TotalRows = m_DataSet.Tables[0].Rows.Count;
		}

        public bool Read()
        {
            // Example with three rows: Read fills from indices 0, 1 and 2 and returns true each
            // time. Once the index reaches 3, the test 3 > 2 holds and it returns false.
            // FillProperties runs before the increment, so it sees the index of the row being
            // returned.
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
			// This replaces m_DataSet but leaves m_TotalRows and iDataTableIndex unchanged.
			// RowCount and Read therefore still reflect the earlier Open or LoadByPK until one of
			// those runs again.
			m_DataSet = VALNOLIAUtility.getDataSet(SelectSQL(), Connection);
			return m_DataSet;
		}		

		//////////////////////////////////////////
		// SQL methods
		//////////////////////////////////////////
		public override string SelectSQL()
		{
			switch (m_SelectFilter)
			{
				case SelectFilters.VALNOLIASelectCustom:
					return VALNOLIASelectCustom;
				case SelectFilters.All:
					break;
			}

			// default is select all
			return "SELECT * FROM jalrabexUnrealiseExchange " + WhereFilterGet() + OrderByFilterGet();
		}

		public override string InsertSQL()
		{
			return InsertSQL(GetNewPrimaryKey());
		}
		public override string InsertSQL(SqlTransaction tr)
		{
			// The transaction overload reads the maximum with UPDLOCK and HOLDLOCK through tr, so
			// SQL Server keeps that lock until the transaction ends.
			return InsertSQL(GetNewPrimaryKey(tr));
		}
		public override string InsertSQL(int iNextID)	// nNextID primary key field
		{
			// Every insert writes a concurrency value of 1, overwriting the property. The key
			// comes from iNextID only when m_PKGenerate is true.
			iConcurrency_id = 1;
			if (m_PKGenerate) m_iUnrealiseExchange_id = iNextID;
			
			string sSQL =  "INSERT INTO jalrabexUnrealiseExchange (iUnrealiseExchange_id"
			+ ", sCompanyCode"
			+ ", sUnrealiseNum"
			+ ", sUnrealiseCurrency"
			+ ", nUnrealiseRate"
			+ ", nUnrealiseMultiply"
			+ ", isUnrealiseDivision"
			+ ", sInsert_id"
			+ ", dtInsert_dt"
			+ ", sLastUpdate_id"
			+ ", dtLastUpdate_dt"
			+ ", iConcurrency_id" 
			+ ") VALUES (" + m_iUnrealiseExchange_id 
			 + ", " + StringToSQLCMDValue("sCompanyCode", sCompanyCode) 
			 + ", " + StringToSQLCMDValue("sUnrealiseNum", sUnrealiseNum) 
			 + ", " + StringToSQLCMDValue("sUnrealiseCurrency", sUnrealiseCurrency) 
			 + ", " + DoubleToSQLCMDValue("nUnrealiseRate", nUnrealiseRate) 
			 + ", " + DoubleToSQLCMDValue("nUnrealiseMultiply", nUnrealiseMultiply) 
			 + ", " + BoolToSQLCMDValue("isUnrealiseDivision", isUnrealiseDivision) 
			 + ", " + StringToSQLCMDValue("sInsert_id", sInsert_id) 
			 + ", " + DateTimeToSQLCMDValue("dtInsert_dt", dtInsert_dt) 
			 + ", " + StringToSQLCMDValue("sLastUpdate_id", sLastUpdate_id) 
			 + ", " + DateTimeToSQLCMDValue("dtLastUpdate_dt", dtLastUpdate_dt) 
			 + ", " + Int16ToSQLCMDValue("iConcurrency_id", iConcurrency_id) 
			+ ")";

			return sSQL;
		}

		public override string UpdateSQL()
		{
			// The increment happens before the SQL is built, so a row loaded with 3 is written
			// back with 4, and the property keeps 4 whatever the statement's outcome. In the
			// default unchecked context, 32767 wraps to -32768.
			iConcurrency_id += 1;
			
			string sSQL =  "UPDATE jalrabexUnrealiseExchange SET ";
			sSQL += "sCompanyCode = " + StringToSQLCMDValue("sCompanyCode", sCompanyCode) + ", ";
			sSQL += "sUnrealiseNum = " + StringToSQLCMDValue("sUnrealiseNum", sUnrealiseNum) + ", ";
			sSQL += "sUnrealiseCurrency = " + StringToSQLCMDValue("sUnrealiseCurrency", sUnrealiseCurrency) + ", ";
			sSQL += "nUnrealiseRate = " + DoubleToSQLCMDValue("nUnrealiseRate", nUnrealiseRate) + ", ";
			sSQL += "nUnrealiseMultiply = " + DoubleToSQLCMDValue("nUnrealiseMultiply", nUnrealiseMultiply) + ", ";
			sSQL += "isUnrealiseDivision = " + BoolToSQLCMDValue("isUnrealiseDivision", isUnrealiseDivision) + ", ";
			sSQL += "sInsert_id = " + StringToSQLCMDValue("sInsert_id", sInsert_id) + ", ";
			sSQL += "dtInsert_dt = " + DateTimeToSQLCMDValue("dtInsert_dt", dtInsert_dt) + ", ";
			sSQL += "sLastUpdate_id = " + StringToSQLCMDValue("sLastUpdate_id", sLastUpdate_id) + ", ";
			sSQL += "dtLastUpdate_dt = " + DateTimeToSQLCMDValue("dtLastUpdate_dt", dtLastUpdate_dt) + ", ";
			sSQL += "iConcurrency_id = " + Int16ToSQLCMDValue("iConcurrency_id", iConcurrency_id) + ", ";

			// Every SET item ends with ", ", so cutting the last two characters removes only the
			// final separator before the WHERE fragment is appended.
			sSQL = sSQL.Substring(0, sSQL.Length - 2) + WhereFilterGet();
			
			return sSQL;
		}

		public override string DeleteSQL()
		{
			string sSQL =  "DELETE FROM jalrabexUnrealiseExchange ";
			sSQL += WhereFilterGet();
			return sSQL;
		}		

		public string WhereFilterGet()
		{
			switch (m_WhereFilter)
			{
				case WhereFilters.sCompanyCode:
					// String values pass through ConvertStringForSQL and are wrapped in single
					// quotes, while the integer key is appended bare.
					return " WHERE sCompanyCode = '" + ConvertStringForSQL(sCompanyCode) + "'";
				case WhereFilters.FK_jalrabexUnrealiseExchange_jalrabexUnrealise:
					return " WHERE sCompanyCode = '" + ConvertStringForSQL(sCompanyCode) + "'" + " AND sUnrealiseNum = '" + ConvertStringForSQL(sUnrealiseNum) + "'";
				case WhereFilters.PK_jalrabexUnrealiseExchange:
					return " WHERE iUnrealiseExchange_id = " + iUnrealiseExchange_id;
				case WhereFilters.VALNOLIAWhereCustom:
					// Only a leading space is added, so the custom text must carry its own WHERE
					// keyword. The custom ORDER BY case, by contrast, supplies ORDER BY itself.
					return " " + VALNOLIAWhereCustom;
				case WhereFilters.PrimaryKey:
					return " WHERE iUnrealiseExchange_id = " + iUnrealiseExchange_id;
				case WhereFilters.None:
					return "";
			}

			// default is WHERE 0 = 1
			return " WHERE 0 = 1";
		}

		public string OrderByFilterGet()
		{
			switch (m_OrderByFilter)
			{
				case OrderByFilters.sCompanyCode:
					return " ORDER BY sCompanyCode";
				case OrderByFilters.VALNOLIAOrderByCustom:
					return " ORDER BY " + VALNOLIAOrderByCustom;
				case OrderByFilters.None:
					break;
			}

			// default is No Order By
			return "";
		}

		/// <summary>
		/// Number of rows in datatable, -1 (not open), 0 (opened but empty DataTable)
		/// </summary>
		public int RowCount()
		{ 
			return m_TotalRows; 
		}  

		//////////////////////////////////////////
		// helper method
		//////////////////////////////////////////
		private void FillProperties() 
		{
			// AllFieldToNull runs first, and the fields are then written directly. The decimal
			// columns are read with FieldToDouble and the date columns are kept as strings.
			AllFieldToNull();
			
			m_iUnrealiseExchange_id = FieldToInt32("iUnrealiseExchange_id");
			m_sCompanyCode = FieldToString("sCompanyCode");
			m_sUnrealiseNum = FieldToString("sUnrealiseNum");
			m_sUnrealiseCurrency = FieldToString("sUnrealiseCurrency");
			m_nUnrealiseRate = FieldToDouble("nUnrealiseRate");
			m_nUnrealiseMultiply = FieldToDouble("nUnrealiseMultiply");
			m_isUnrealiseDivision = FieldToBool("isUnrealiseDivision");
			m_sInsert_id = FieldToString("sInsert_id");
			m_dtInsert_dt = FieldToDateTime("dtInsert_dt");
			m_sLastUpdate_id = FieldToString("sLastUpdate_id");
			m_dtLastUpdate_dt = FieldToDateTime("dtLastUpdate_dt");
			m_iConcurrency_id = FieldToInt16("iConcurrency_id");

		}

		public void SaveAsXML(XmlWriter xmlw)
		{
             xmlw.WriteStartElement("UnrealiseExchange");

			// The key is written as an attribute and every other column as a child element, the
			// layout LoadFromXML reads back. The numeric and boolean ToString calls use the
			// current culture, and so do the Convert calls that parse them.
			xmlw.WriteAttributeString("iUnrealiseExchange_id", m_iUnrealiseExchange_id.ToString());
			xmlw.WriteElementString("sCompanyCode", m_sCompanyCode);
			xmlw.WriteElementString("sUnrealiseNum", m_sUnrealiseNum);
			xmlw.WriteElementString("sUnrealiseCurrency", m_sUnrealiseCurrency);
			xmlw.WriteElementString("nUnrealiseRate", m_nUnrealiseRate.ToString());
			xmlw.WriteElementString("nUnrealiseMultiply", m_nUnrealiseMultiply.ToString());
			xmlw.WriteElementString("isUnrealiseDivision", m_isUnrealiseDivision.ToString());
			xmlw.WriteElementString("sInsert_id", m_sInsert_id);
			xmlw.WriteElementString("dtInsert_dt", m_dtInsert_dt);
			xmlw.WriteElementString("sLastUpdate_id", m_sLastUpdate_id);
			xmlw.WriteElementString("dtLastUpdate_dt", m_dtLastUpdate_dt);
			xmlw.WriteElementString("iConcurrency_id", m_iConcurrency_id.ToString());

            xmlw.WriteEndElement();
		}
		
		public void LoadFromXML(XmlNode xmlData) 
		{ 
			// A missing child element makes the XmlNode indexer return null, so the InnerText
			// access throws NullReferenceException. These assignments go through the setters, so
			// each column is passed to FieldToNotNull.
			iUnrealiseExchange_id = ConvertToInt32(xmlData.Attributes["iUnrealiseExchange_id"].Value);
			sCompanyCode = xmlData["sCompanyCode"].InnerText;
			sUnrealiseNum = xmlData["sUnrealiseNum"].InnerText;
			sUnrealiseCurrency = xmlData["sUnrealiseCurrency"].InnerText;
			nUnrealiseRate = Convert.ToDecimal(xmlData["nUnrealiseRate"].InnerText);
			nUnrealiseMultiply = Convert.ToDecimal(xmlData["nUnrealiseMultiply"].InnerText);
			isUnrealiseDivision = Convert.ToBoolean(xmlData["isUnrealiseDivision"].InnerText);
			sInsert_id = xmlData["sInsert_id"].InnerText;
			dtInsert_dt = xmlData["dtInsert_dt"].InnerText;
			sLastUpdate_id = xmlData["sLastUpdate_id"].InnerText;
			dtLastUpdate_dt = xmlData["dtLastUpdate_dt"].InnerText;
			iConcurrency_id = Convert.ToInt16(xmlData["iConcurrency_id"].InnerText);
			
		}

		public int GetNewPrimaryKey()
		{
			string sSQL = "SELECT MAX(iUnrealiseExchange_id) FROM jalrabexUnrealiseExchange";
			// Example: with a largest existing key of 17, this returns 18. This overload runs on
			// Connection without lock hints, unlike the transaction overload below.
			return ConvertToInt32(VALNOLIAUtility.ExecuteScalar(sSQL, Connection)) + 1; // add 1 for next number
		}
		private int GetNewPrimaryKey(SqlTransaction tr)
		{
			string sSQL = "SELECT MAX(iUnrealiseExchange_id) FROM jalrabexUnrealiseExchange WITH (UPDLOCK, HOLDLOCK)";
			return ConvertToInt32(VALNOLIAUtility.ExecuteScalar(sSQL, tr)) + 1; // add 1 for next number
		}
	}
}
