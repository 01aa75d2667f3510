/*
 * Maps one row of the jalrabexCurrency table to properties and builds the SQL text to select,
 * insert, update and delete it, running each statement through VALNOLIAUtility on the held
 * Connection. The select, where and order-by filter fields decide which clauses SelectSQL,
 * UpdateSQL and DeleteSQL append. The key-based methods set WhereFilter to PrimaryKey and
 * iCurrency_id before they build their statement. Reading works in two ways: LoadByPK loads a
 * single row, while Open fills m_DataSet and each Read call copies the next row into the fields.
 * SaveAsXML and LoadFromXML write and read the same XML layout.
 */
using System;
using System.Xml;
using System.Data;
using System.Data.SqlClient;
using JALRABEX.BusinessLayer;

namespace JALRABEX.BusinessLayer
{
	/// <summary>
	/// Represents a record in the jalrabexCurrency table, and can be used by itself or
	/// as part of the business objects in the BusinessLayer.
	/// </summary>
	public class CurrencyDC : ISCDDC
	{
		/// <summary>
		/// Selects which SELECT statement SelectSQL builds; VALNOLIASelectCustom returns the
		/// VALNOLIASelectCustom text as the whole statement and ignores the where and order filters.
		/// </summary>
		public enum SelectFilters
		{
			/// <summary>
			/// Any value other than ISCDSelectCustom, including this default, makes SelectSQL build
			/// SELECT * followed by the where and order-by clauses.
			/// </summary>
			All = 0,
			ISCDSelectCustom = 255
		}
		/// <summary>
		/// Chooses the WHERE clause from WhereFilterGet. sCurrencyCode and IX_jalrabexCurrency give
		/// the same clause, and so do PK_jalrabexCurrency and PrimaryKey.
		/// </summary>
		public enum WhereFilters
		{
			sCurrencyCode = 1,
			PK_jalrabexCurrency = 2,//PK
			IX_jalrabexCurrency = 3,//ix_jalrabexCurrency
			None = 0,
			ISCDWhereCustom = 255,
			PrimaryKey = 256
		}
		/// <summary>
		/// sCurrencyCode orders by that column, ISCDOrderByCustom puts VALNOLIAOrderByCustom after
		/// ORDER BY, and None or any unlisted value adds nothing.
		/// </summary>
		public enum OrderByFilters
		{
			sCurrencyCode = 1,
			None = 0,
			ISCDOrderByCustom = 255
		}
		/// <summary>
		/// These fields start at 0, which is All, None and None, so a new object selects every row
		/// in no set order until a filter is chosen.
		/// </summary>
		private SelectFilters m_SelectFilter;
		private WhereFilters m_WhereFilter;
		private OrderByFilters m_OrderByFilter;
		/// <summary>
		/// While true, InsertSQL overwrites m_iCurrency_id with the key it is given; set it to
		/// false to insert with an iCurrency_id the caller assigned.
		/// </summary>
		private bool m_PKGenerate = true;

		public CurrencyDC()
		{
			// Names iCurrency_id as the single key column.
			PKFields = new string[1];
			PKFields[0] = "iCurrency_id";
		}

		/// <summary>
		/// Chains to the parameterless constructor, so PKFields is set before the connection is
		/// stored.
		/// </summary>
		public CurrencyDC(SqlConnection cn) : this()
		{
			Connection = cn;
		}
		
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

		private int m_iCurrency_id;
		/// <summary>
		/// The setter only stores the value and makes no FieldToNull/FieldToNotNull call;
		/// WhereFilterGet reads this value for the key filters.
		/// </summary>
		public int iCurrency_id 
		{
			get 
			{
				return m_iCurrency_id;
			}
			set 
			{
				m_iCurrency_id = value;
			}
		}
		
		private string m_sCurrencyCode = "";
		private string m_sCurrencySymbol = "";
		private string m_sCurrencyISO = "";
		private string m_sCurrencyName = "";
		private string m_sCurrencyCent = "";
		private string m_sCurrencyCents = "";
		private int m_sCurrencyDecimals;
		private string m_sCurrencyProperties = "";
		/// <summary>
		/// The date columns are held as strings, written out with DateTimeToSQLCMDValue and read
		/// back with FieldToDateTime.
		/// </summary>
		private string m_sInsert_id;
		private string m_dtInsert_dt;
		private string m_sLastUpdate_id;
		private string m_dtLastUpdate_dt;
		/// <summary>
		/// InsertSQL resets this to 1, and every UpdateSQL call raises it by one before the
		/// statement is built.
		/// </summary>
		private short m_iConcurrency_id;
			
		public string TableName 
		{
			get 
			{
				return "jalrabexCurrency";
			}
		}

		public string sCurrencyCode 
		{
			get 
			{
				return m_sCurrencyCode;
			}
			set 
			{
				m_sCurrencyCode = value;
				// This column is flagged not-null on every set, even when the value is empty.
				FieldToNotNull("sCurrencyCode");
			}
		}

		public string sCurrencySymbol 
		{
			get 
			{
				return m_sCurrencySymbol;
			}
			set 
			{
				m_sCurrencySymbol = value;
				// A null or whitespace-only value such as "  " flags the column null, but the
				// value itself is still stored as given.
				if (value == null || value.Trim() == "")
					FieldToNull("sCurrencySymbol");
				else
					FieldToNotNull("sCurrencySymbol");
			}
		}

		public string sCurrencyISO 
		{
			get 
			{
				return m_sCurrencyISO;
			}
			set 
			{
				m_sCurrencyISO = value;
				FieldToNotNull("sCurrencyISO");
			}
		}

		public string sCurrencyName 
		{
			get 
			{
				return m_sCurrencyName;
			}
			set 
			{
				m_sCurrencyName = value;
				FieldToNotNull("sCurrencyName");
			}
		}

		public string sCurrencyCent 
		{
			get 
			{
				return m_sCurrencyCent;
			}
			set 
			{
				m_sCurrencyCent = value;
				if (value == null || value.Trim() == "")
					FieldToNull("sCurrencyCent");
				else
					FieldToNotNull("sCurrencyCent");
			}
		}

		public string sCurrencyCents 
		{
			get 
			{
				return m_sCurrencyCents;
			}
			set 
			{
				m_sCurrencyCents = value;
				if (value == null || value.Trim() == "")
					FieldToNull("sCurrencyCents");
				else
					FieldToNotNull("sCurrencyCents");
			}
		}

		public int sCurrencyDecimals 
		{
			get 
			{
				return m_sCurrencyDecimals;
			}
			set 
			{
				m_sCurrencyDecimals = value;
				FieldToNotNull("sCurrencyDecimals");
			}
		}

		public string sCurrencyProperties 
		{
			get 
			{
				return m_sCurrencyProperties;
			}
			set 
			{
				m_sCurrencyProperties = value;
				if (value == null || value.Trim() == "")
					FieldToNull("sCurrencyProperties");
				else
					FieldToNotNull("sCurrencyProperties");
			}
		}

		public string sInsert_id 
		{
			get 
			{
				return m_sInsert_id;
			}
			set 
			{
				m_sInsert_id = value;
				FieldToNotNull("sInsert_id");
			}
		}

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



		/// <summary>
		/// The WhereFilter stays on PrimaryKey afterwards, so later SelectSQL, UpdateSQL or
		/// DeleteSQL calls also filter on this key until the filter is changed.
		/// </summary>
		public virtual void LoadByPK(int iPK)
		{
			WhereFilter = WhereFilters.PrimaryKey;
			iCurrency_id = iPK;

			this.m_DataSet = VALNOLIAUtility.getDataSet(this.SelectSQL(), this.Connection);
			this.m_TotalRows = this.m_DataSet.Tables[0].Rows.Count;
			// The index is 0 only for exactly one match; with no rows, or more than one, it is -1
			// when FillProperties runs.
			iDataTableIndex = (this.m_TotalRows == 1 ? 0 : -1);
			FillProperties();

		}

		/// <summary>
		/// InsertSQL() first queries MAX(iCurrency_id) on the connection, so an insert takes two
		/// round trips.
		/// </summary>
		public virtual void Insert()
		{
			VALNOLIAUtility.ExecuteNonQuery(this.InsertSQL(), Connection);
		}

		/// <summary>
		/// UpdateSQL raises iConcurrency_id before the statement runs, so the object's counter
		/// moves on even if nothing is updated.
		/// </summary>
		public virtual void UpdateByPK(int iPK)
		{   
		    WhereFilter = WhereFilters.PrimaryKey;
		    iCurrency_id = iPK;
			VALNOLIAUtility.ExecuteNonQuery(UpdateSQL(), Connection);
		}
		
		public virtual void DeleteByPK(int iPK)
		{   
		    WhereFilter = WhereFilters.PrimaryKey;
		    iCurrency_id = iPK;
			VALNOLIAUtility.ExecuteNonQuery(DeleteSQL(), Connection);
		}
		
		/// <summary>
		/// The statement uses whatever WhereFilter is current; with None it has no WHERE clause and
		/// removes every row in the table.
		/// </summary>
		public virtual void Delete(bool isZeroRowsOK)
		{   
			VALNOLIAUtility.ExecuteNonQuery(this.DeleteSQL(), this.Connection);
		}
		
		//Operations used as an object

		public void Open(bool isUseBuffer)
		{   
		    // Resets the cursor so the next Read starts at the first row; isUseBuffer chooses
		    // getDataSetBuffer instead of getDataSet.
		    iDataTableIndex = 0;
			if (isUseBuffer)
				m_DataSet = VALNOLIAUtility.getDataSetBuffer(this.SelectSQL(), this.Connection);
			else
				m_DataSet = VALNOLIAUtility.getDataSet(this.SelectSQL(), this.Connection);
			m_TotalRows = this.m_DataSet.Tables[0].Rows.Count;
		}
		/// <summary>
		/// Open must run first, because this reads m_DataSet. With 3 rows, calls at index 0, 1 and
		/// 2 fill the properties and return true, and the fourth call sees 3 &gt; 2 and returns
		/// false.
		/// </summary>
		public bool Read() 
		{
			if(iDataTableIndex > this.m_DataSet.Tables[0].Rows.Count - 1)
				return false;
				
			FillProperties();
			iDataTableIndex++;
			return true;
		}


		/// <summary>
		/// This replaces m_DataSet but leaves iDataTableIndex and m_TotalRows alone, so RowCount
		/// still reports the last Open or LoadByPK.
		/// </summary>
		public DataSet GetDataSet()
		{
			m_DataSet = VALNOLIAUtility.getDataSet(this.SelectSQL(), this.Connection);
			return m_DataSet;
		}
		
		/// <summary>
		/// Example: WhereFilter PrimaryKey with iCurrency_id 7 and OrderByFilter sCurrencyCode give
		/// "SELECT * FROM jalrabexCurrency  WHERE iCurrency_id = 7 ORDER BY sCurrencyCode".
		/// </summary>
		public override string SelectSQL()
		{
			switch (m_SelectFilter)
			{
				case SelectFilters.ISCDSelectCustom:
					return VALNOLIASelectCustom;
			}
			return "SELECT * FROM jalrabexCurrency " + WhereFilterGet() + OrderByFilterGet();
		}
		
		/// <summary>
		/// The next key is MAX(iCurrency_id) + 1, read on the connection; the overload below reads
		/// it inside the given transaction.
		/// </summary>
		public override string InsertSQL()
		{
			return InsertSQL(GetNewPrimaryKey());
		}

        public override string InsertSQL(SqlTransaction tr)
        {
            return InsertSQL(GetNewPrimaryKey(tr));
		}

		/// <summary>
		/// Setting iConcurrency_id goes through its setter, so that column is flagged not-null. The
		/// column list and the value list must stay in the same order.
		/// </summary>
		public override string InsertSQL(int iNextID)
		{
			iConcurrency_id = 1;
			if (this.m_PKGenerate)
				m_iCurrency_id = iNextID;

			string strSQL = "INSERT INTO jalrabexCurrency (" + 
				"iCurrency_id" +
				", sCurrencyCode" +
				", sCurrencySymbol" +
				", sCurrencyISO" +
				", sCurrencyName" +
				", sCurrencyCent" +
				", sCurrencyCents" +
				", sCurrencyDecimals" +
				", sCurrencyProperties" +
				", sInsert_id" +
				", dtInsert_dt" +
				", sLastUpdate_id" +
				", dtLastUpdate_dt" +
				", iConcurrency_id" +
				") VALUES (" + 
				m_iCurrency_id +
				", " + StringToSQLCMDValue("sCurrencyCode", sCurrencyCode) +
				", " + StringToSQLCMDValue("sCurrencySymbol", sCurrencySymbol) +
				", " + StringToSQLCMDValue("sCurrencyISO", sCurrencyISO) +
				", " + StringToSQLCMDValue("sCurrencyName", sCurrencyName) +
				", " + StringToSQLCMDValue("sCurrencyCent", sCurrencyCent) +
				", " + StringToSQLCMDValue("sCurrencyCents", sCurrencyCents) +
				", " + Int32ToSQLCMDValue("sCurrencyDecimals", sCurrencyDecimals) +
				", " + StringToSQLCMDValue("sCurrencyProperties", sCurrencyProperties) +
				", " + StringToSQLCMDValue("sInsert_id", sInsert_id) +
				", " + DateTimeToSQLCMDValue("dtInsert_dt", dtInsert_dt) +
				", " + StringToSQLCMDValue("sLastUpdate_id", sLastUpdate_id) +
				", " + DateTimeToSQLCMDValue("dtLastUpdate_dt", dtLastUpdate_dt) +
				", " + Int16ToSQLCMDValue("iConcurrency_id", iConcurrency_id) +
				")";
			return strSQL;
		}
		
		public override string UpdateSQL()
		{
			// The counter is a short, so in the default unchecked context 32767 wraps to -32768.
			iConcurrency_id++;
			string strSQL = "UPDATE jalrabexCurrency SET " +
				"sCurrencyCode = " + StringToSQLCMDValue("sCurrencyCode", sCurrencyCode) + ", "+
				"sCurrencySymbol = " + StringToSQLCMDValue("sCurrencySymbol", sCurrencySymbol) + ", "+
				"sCurrencyISO = " + StringToSQLCMDValue("sCurrencyISO", sCurrencyISO) + ", "+
				"sCurrencyName = " + StringToSQLCMDValue("sCurrencyName", sCurrencyName) + ", "+
				"sCurrencyCent = " + StringToSQLCMDValue("sCurrencyCent", sCurrencyCent) + ", "+
				"sCurrencyCents = " + StringToSQLCMDValue("sCurrencyCents", sCurrencyCents) + ", "+
				"sCurrencyDecimals = " + Int32ToSQLCMDValue("sCurrencyDecimals", sCurrencyDecimals) + ", "+
				"sCurrencyProperties = " + StringToSQLCMDValue("sCurrencyProperties", sCurrencyProperties) + ", "+
				"sInsert_id = " + StringToSQLCMDValue("sInsert_id", sInsert_id) + ", "+
				"dtInsert_dt = " + DateTimeToSQLCMDValue("dtInsert_dt", dtInsert_dt) + ", "+
				"sLastUpdate_id = " + StringToSQLCMDValue("sLastUpdate_id", sLastUpdate_id) + ", "+
				"dtLastUpdate_dt = " + DateTimeToSQLCMDValue("dtLastUpdate_dt", dtLastUpdate_dt) + ", "+
				"iConcurrency_id = " + Int16ToSQLCMDValue("iConcurrency_id", iConcurrency_id) + ", "+
				"";
			// Remove last ', '
			strSQL = strSQL.Substring(0, strSQL.Length - 2) + this.WhereFilterGet();
			return strSQL;
		}
		
		public override string DeleteSQL()
		{
			string strSQL = "DELETE FROM jalrabexCurrency ";
			strSQL += this.WhereFilterGet();
			return strSQL;
		}

        /// <summary>
        /// Any value not listed, for example a cast 99, gives " WHERE 0 = 1", which matches no row.
        /// None gives an empty string, so UpdateSQL and DeleteSQL then act on the whole table.
        /// </summary>
        public string WhereFilterGet()
		{
			switch (m_WhereFilter)
			{
				case WhereFilters.sCurrencyCode:
					return " WHERE sCurrencyCode = '" + ConvertStringForSQL(this.sCurrencyCode) +"'";
				case WhereFilters.PK_jalrabexCurrency:
					return " WHERE iCurrency_id = " + iCurrency_id;
				case WhereFilters.IX_jalrabexCurrency:
					return " WHERE sCurrencyCode = '" + ConvertStringForSQL(this.sCurrencyCode) +"'";
				// Only a space is put in front, so VALNOLIAWhereCustom must carry the WHERE
				// keyword itself.
				case WhereFilters.ISCDWhereCustom:
					return " " + VALNOLIAWhereCustom;
				case WhereFilters.PrimaryKey:
					return " WHERE iCurrency_id = " + iCurrency_id;
				case WhereFilters.None:
					return "";
			}
			return " WHERE 0 = 1";
		}
        public string OrderByFilterGet()
		{
			switch (m_OrderByFilter)
			{
				case OrderByFilters.sCurrencyCode:
					return " ORDER BY sCurrencyCode";
				case OrderByFilters.ISCDOrderByCustom:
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
		
		/// <summary>
		/// Calls AllFieldToNull first and then assigns the backing fields directly, bypassing the
		/// setters and their FieldToNull/FieldToNotNull calls.
		/// </summary>
		private void FillProperties()
		{
			AllFieldToNull();
			m_iCurrency_id = FieldToInt32("iCurrency_id");
			m_sCurrencyCode = FieldToString("sCurrencyCode");
			m_sCurrencySymbol = FieldToString("sCurrencySymbol");
			m_sCurrencyISO = FieldToString("sCurrencyISO");
			m_sCurrencyName = FieldToString("sCurrencyName");
			m_sCurrencyCent = FieldToString("sCurrencyCent");
			m_sCurrencyCents = FieldToString("sCurrencyCents");
			m_sCurrencyDecimals = FieldToInt32("sCurrencyDecimals");
			m_sCurrencyProperties = FieldToString("sCurrencyProperties");
			m_sInsert_id = FieldToString("sInsert_id");
			m_dtInsert_dt = FieldToDateTime("dtInsert_dt");
			m_sLastUpdate_id = FieldToString("sLastUpdate_id");
			m_dtLastUpdate_dt = FieldToDateTime("dtLastUpdate_dt");
			m_iConcurrency_id = FieldToInt16("iConcurrency_id");
		}

		//Serialize jalrabexCurrency table data
		public void SaveAsXML(XmlWriter xmlw)
		{
			// The key is written as an attribute of the Currency element and every other column as
			// a child element, which is the layout LoadFromXML reads.
			xmlw.WriteStartElement("Currency");			
			xmlw.WriteAttributeString("iCurrency_id", m_iCurrency_id.ToString());
			xmlw.WriteElementString("sCurrencyCode", System.Convert.ToString(m_sCurrencyCode));
			xmlw.WriteElementString("sCurrencySymbol", System.Convert.ToString(m_sCurrencySymbol));
			xmlw.WriteElementString("sCurrencyISO", System.Convert.ToString(m_sCurrencyISO));
			xmlw.WriteElementString("sCurrencyName", System.Convert.ToString(m_sCurrencyName));
			xmlw.WriteElementString("sCurrencyCent", System.Convert.ToString(m_sCurrencyCent));
			xmlw.WriteElementString("sCurrencyCents", System.Convert.ToString(m_sCurrencyCents));
			xmlw.WriteElementString("sCurrencyDecimals", m_sCurrencyDecimals.ToString());
			xmlw.WriteElementString("sCurrencyProperties", System.Convert.ToString(m_sCurrencyProperties));

			xmlw.WriteElementString("sInsert_id", System.Convert.ToString(m_sInsert_id));
			xmlw.WriteElementString("dtInsert_dt", System.Convert.ToString(m_dtInsert_dt));
			xmlw.WriteElementString("sLastUpdate_id", System.Convert.ToString(m_sLastUpdate_id));
			xmlw.WriteElementString("dtLastUpdate_dt", System.Convert.ToString(m_dtLastUpdate_dt));
			xmlw.WriteElementString("iConcurrency_id", m_iConcurrency_id.ToString());
			xmlw.WriteEndElement();
		}
		//load from XML
		public void LoadFromXML(XmlNode xmlData)
		{
			
			// Values go through the setters, so each column is flagged again. A missing child
			// element makes the indexer return null, and reading InnerText then throws.
			iCurrency_id = ConvertToInt32(xmlData.Attributes["iCurrency_id"].Value);
			sCurrencyCode = xmlData["sCurrencyCode"].InnerText;
			sCurrencySymbol = xmlData["sCurrencySymbol"].InnerText;
			sCurrencyISO = xmlData["sCurrencyISO"].InnerText;
			sCurrencyName = xmlData["sCurrencyName"].InnerText;
			sCurrencyCent = xmlData["sCurrencyCent"].InnerText;
			sCurrencyCents = xmlData["sCurrencyCents"].InnerText;
			sCurrencyDecimals = ConvertToInt32(xmlData["sCurrencyDecimals"].InnerText);
			sCurrencyProperties = xmlData["sCurrencyProperties"].InnerText;
			
			sInsert_id = xmlData["sInsert_id"].InnerText;
			dtInsert_dt = xmlData["dtInsert_dt"].InnerText;
			sLastUpdate_id = xmlData["sLastUpdate_id"].InnerText;
			dtLastUpdate_dt = xmlData["dtLastUpdate_dt"].InnerText;
			// Convert.ToInt16 throws on empty or non-numeric text.
			iConcurrency_id = System.Convert.ToInt16(xmlData["iConcurrency_id"].InnerText);
		}
		
		/// <summary>
		/// Example: if the largest stored key is 12, the new key is 13.
		/// </summary>
		public int GetNewPrimaryKey()
		{ 
			string strSQL = "SELECT MAX(iCurrency_id) FROM jalrabexCurrency";
			object Result = VALNOLIAUtility.ExecuteScalar(strSQL, Connection);
			return ConvertToInt32(Result) + 1;
		}

		/// <summary>
		/// Runs the MAX query inside tr, so it also sees rows that transaction has inserted but not
		/// yet committed.
		/// </summary>
		private int GetNewPrimaryKey(SqlTransaction tr) 
		{
			string strSQL = "SELECT MAX(iCurrency_id) FROM jalrabexCurrency";
			object Result = VALNOLIAUtility.ExecuteScalar(strSQL, tr);
			return ConvertToInt32(Result) + 1;
		}
		
    }
}
