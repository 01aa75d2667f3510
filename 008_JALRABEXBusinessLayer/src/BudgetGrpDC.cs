/*
 * Builds SQL text for the jalrabexBudgetGrp table from one object's field values and its three
 * filter settings, runs it through VALNOLIAUtility, and copies result rows back into the fields.
 * SelectSQL, UpdateSQL and DeleteSQL append the WHERE clause that WhereFilter picks, and SelectSQL
 * also appends the ORDER BY that OrderByFilter picks, so the filter and the fields it reads must
 * be set first; the ByPK methods set both themselves. Open fills m_DataSet and counts its rows,
 * then each Read copies the current row into the fields and moves iDataTableIndex on. InsertSQL
 * sets the concurrency value to 1 and, when PKGenerate is on, uses MAX(iBudgetGrp_id)+1 as the
 * key. UpdateSQL adds one to the concurrency value.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Xml;

namespace JALRABEX.BusinessLayer
{
	/// <summary>
	/// Data class for one budget group row in jalrabexBudgetGrp. It holds the filter choices that
	/// shape every generated statement, so set the filters before building any SQL.
	/// </summary>
	public class BudgetGrpDC : ISCDDC
	{	
		/// <summary>
		/// Only ISCDSelectCustom changes SelectSQL; any other value, All included, gives SELECT *
		/// followed by the where and order-by text.
		/// </summary>
		public enum SelectFilters
		{ 
			All = 0,
			     			ISCDSelectCustom = 255
		}
		
		/// <summary>
		/// Each value picks the clause in WhereFilterGet. PK_jalrabexBudgetGrp and PrimaryKey give
		/// the same key comparison. A number that matches no member reaches the default branch,
		/// WHERE 0 = 1, which matches no row.
		/// </summary>
		public enum WhereFilters
		{
			None = 0,
			sCompanyCode = 1,
			PK_jalrabexBudgetGrp = 2,
			IX_jalrabexBudgetGrp = 3,
			     			ISCDWhereCustom = 255,
			PrimaryKey = 256
		}
		
		public enum OrderByFilters
		{
			None = 0,
			sCompanyCode = 1,
			     			ISCDOrderByCustom = 255
		}
		
		/// <summary>
		/// All three start at 0 (All, None, None), so a new object selects the whole table with no
		/// WHERE and no ORDER BY.
		/// </summary>
		private SelectFilters m_SelectFilter;
		private WhereFilters m_WhereFilter; 
		private OrderByFilters m_OrderByFilter;
		
		private int m_iBudgetGrp_id;
		private string m_sCompanyCode = "";
		private string m_sBudgetCode = "";
		private string m_sBudgetDescription = "";
		private string m_sInsert_id;
		/// <summary>
		/// Dates are held as strings, written through DateTimeToSQLCMDValue and read back through
		/// FieldToDateTime.
		/// </summary>
		private string m_dtInsert_dt;
		private string m_sLastUpdate_id;
		private string m_dtLastUpdate_dt;
		private short m_iConcurrency_id;
		
		/// <summary>
		/// When true, InsertSQL overwrites iBudgetGrp_id with the generated key; when false, the
		/// key the caller set is inserted.
		/// </summary>
		private bool m_PKGenerate = true;
		
		
		public BudgetGrpDC()
		{
			// PKFields, inherited from ISCDDC, names the table's single key column.
			PKFields = new string[1] {"iBudgetGrp_id"};			
		}
		
		public BudgetGrpDC(SqlConnection cn): this()
		{
			this.Connection = cn;
		}
		
		public SelectFilters SelectFilter 
		{
			get{ return m_SelectFilter;}
			set{ m_SelectFilter = value;}
		}
		
		public WhereFilters WhereFilter
		{
			get{ return m_WhereFilter;}
			set{ m_WhereFilter = value;}
		}
		
		public OrderByFilters OrderByFilter
		{
			get{ return m_OrderByFilter;}
			set{ m_OrderByFilter = value;}
		}
		
		public bool PKGenerate
		{
			set
			{
				m_PKGenerate = value;
			}
			get
			{
				return m_PKGenerate ;
			}
		}
		
		public int iBudgetGrp_id
		{
			set
			{
				m_iBudgetGrp_id = value;
			}
			get
			{
				return m_iBudgetGrp_id ;
			}
		}
		
		public string TableName
		{
			get
			{
				return "jalrabexBudgetGrp"  ;
			}
		}
		
		public string sCompanyCode
		{
			set
			{
				m_sCompanyCode = value;
				// Each column setter except sBudgetDescription's calls FieldToNotNull, even when
				// the value is null or empty. The iBudgetGrp_id setter calls neither helper.
				FieldToNotNull("sCompanyCode");
			}
			get { return m_sCompanyCode ; }
		}
		
		public string sBudgetCode
		{
			set
			{
				m_sBudgetCode = value;
				FieldToNotNull("sBudgetCode");
			}
			get { return m_sBudgetCode ; }
		}
		
		public string sBudgetDescription
		{
			set
			{
				m_sBudgetDescription = value;
				// Null, empty or whitespace-only text such as "  " calls FieldToNull; any other
				// text calls FieldToNotNull.
				if ( value == null || value.Trim() == "")
					FieldToNull("sBudgetDescription");
				else
					FieldToNotNull("sBudgetDescription");
			}
			get { return m_sBudgetDescription ; }
		}
		
		public string sInsert_id
		{
			set
			{
				m_sInsert_id = value;
				FieldToNotNull("sInsert_id");
			}
			get { return m_sInsert_id ; }
		}
		
		public string dtInsert_dt
		{
			set
			{
				m_dtInsert_dt = value;
				FieldToNotNull("dtInsert_dt");
			}
			get { return m_dtInsert_dt ; }
		}
		
		public string sLastUpdate_id
		{
			set
			{
				m_sLastUpdate_id = value;
				FieldToNotNull("sLastUpdate_id");
			}
			get { return m_sLastUpdate_id ; }
		}
		
		public string dtLastUpdate_dt
		{
			set
			{
				m_dtLastUpdate_dt = value;
				FieldToNotNull("dtLastUpdate_dt");
			}
			get { return m_dtLastUpdate_dt ; }
		}
		
		public short iConcurrency_id
		{
			set
			{
				m_iConcurrency_id = value;
				FieldToNotNull("iConcurrency_id");
			}
			get { return m_iConcurrency_id ; }
		}
		
		/// <summary>
		/// WhereFilter stays PrimaryKey after this call, so later SelectSQL, UpdateSQL or DeleteSQL
		/// calls target the same key. Exactly one row sets the index to 0; zero or several rows set
		/// it to -1 before FillProperties runs.
		/// </summary>
		public virtual void LoadByPK(int iPK)  
		{
			WhereFilter = WhereFilters.PrimaryKey;
			this.iBudgetGrp_id = iPK;
			m_DataSet = VALNOLIAUtility.getDataSet(SelectSQL(), Connection);
			m_TotalRows = m_DataSet.Tables[0].Rows.Count;
			if ( m_TotalRows == 1 )
				iDataTableIndex = 0 ;
			else
				iDataTableIndex = -1;
			FillProperties();
			
		}
		
		/// <summary>
		/// InsertSQL() first queries MAX on the connection for the new key, and only then is the
		/// INSERT executed.
		/// </summary>
		public virtual void Insert()
		{
			VALNOLIAUtility.ExecuteNonQuery(InsertSQL(), Connection);
		}
		
		/// <summary>
		/// UpdateSQL raises iConcurrency_id in memory before the statement runs. The WHERE clause
		/// compares only the key.
		/// </summary>
		public virtual void UpdateByPK(int iPK)
		{	
			WhereFilter = WhereFilters.PrimaryKey;
			this.iBudgetGrp_id = iPK;
			VALNOLIAUtility.ExecuteNonQuery(UpdateSQL(), Connection);
		}
		
		public virtual void DeleteByPK(int iPK)
		{
			WhereFilter = WhereFilters.PrimaryKey;
			this.iBudgetGrp_id = iPK;
			VALNOLIAUtility.ExecuteNonQuery(DeleteSQL(), Connection);
		}

		/// <summary>
		/// Runs DeleteSQL with whatever WhereFilter is set. With None, the statement has no WHERE
		/// and covers the whole table.
		/// </summary>
		public virtual void Delete(bool isZeroRowsOK)
		{
			VALNOLIAUtility.ExecuteNonQuery(DeleteSQL(), Connection);
		}
		
		/// <summary>
		/// The index is reset to 0 first, so the next Read starts at the first row. isUseBuffer
		/// chooses getDataSetBuffer instead of getDataSet.
		/// </summary>
		public void Open(bool isUseBuffer)
		{
			iDataTableIndex = 0;
			if ( isUseBuffer )
				m_DataSet = VALNOLIAUtility.getDataSetBuffer(SelectSQL(), Connection);
			else
				m_DataSet = VALNOLIAUtility.getDataSet(SelectSQL(), Connection);
			m_TotalRows = m_DataSet.Tables[0].Rows.Count;
		}
		
		/// <summary>
		/// m_DataSet must already be filled by Open. With 2 rows, the calls at index 0 and 1 fill
		/// the fields and return true; the third finds 2 &gt; 1 and returns false.
		/// </summary>
		public bool Read()
		{
			if ( iDataTableIndex > ( m_DataSet.Tables[0].Rows.Count - 1))
				return false;
			FillProperties();
			iDataTableIndex = iDataTableIndex + 1;
			return true;
		}
		
		/// <summary>
		/// Replaces m_DataSet but leaves iDataTableIndex and m_TotalRows unchanged.
		/// </summary>
		public System.Data.DataSet GetDataSet()
		{
			m_DataSet = VALNOLIAUtility.getDataSet(SelectSQL(), Connection);
			return m_DataSet;
		}
		public override string SelectSQL()
		{
			switch (m_SelectFilter)
			{
				// The custom text is returned as given; the where and order-by filters are not
				// added to it.
				case SelectFilters.ISCDSelectCustom:
					return VALNOLIASelectCustom;
			}
			
			return "SELECT *" +
					" FROM jalrabexBudgetGrp " +
					WhereFilterGet() + OrderByFilterGet();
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
		/// Setting iConcurrency_id through its property also calls FieldToNotNull. If
		/// MAX(iBudgetGrp_id) is 41, iNextID is 42 and the statement begins VALUES (42, ....
		/// </summary>
		public override string InsertSQL(int iNextID)
		{
			iConcurrency_id = 1;
			if (m_PKGenerate)
				m_iBudgetGrp_id = iNextID;
			string strSQL = "INSERT INTO jalrabexBudgetGrp (iBudgetGrp_id";
			strSQL += ", sCompanyCode";
			strSQL += ", sBudgetCode";
			strSQL += ", sBudgetDescription";
			strSQL += ", sInsert_id";
			strSQL += ", dtInsert_dt";
			strSQL += ", sLastUpdate_id";
			strSQL += ", dtLastUpdate_dt";
			strSQL += ", iConcurrency_id";
			strSQL += ") VALUES (" + m_iBudgetGrp_id ;
			strSQL = strSQL + ", " + this.StringToSQLCMDValue("sCompanyCode", sCompanyCode);
			strSQL = strSQL + ", " + this.StringToSQLCMDValue("sBudgetCode", sBudgetCode);
			strSQL = strSQL + ", " + this.StringToSQLCMDValue("sBudgetDescription", sBudgetDescription);
			strSQL = strSQL + ", " + this.StringToSQLCMDValue("sInsert_id", sInsert_id);
			strSQL = strSQL + ", " + this.DateTimeToSQLCMDValue("dtInsert_dt", dtInsert_dt);
			strSQL = strSQL + ", " + this.StringToSQLCMDValue("sLastUpdate_id", sLastUpdate_id);
			strSQL = strSQL + ", " + this.DateTimeToSQLCMDValue("dtLastUpdate_dt", dtLastUpdate_dt);
			strSQL = strSQL + ", " + this.Int16ToSQLCMDValue("iConcurrency_id", iConcurrency_id);
			strSQL = strSQL + ")";
			return strSQL;
		}
		
		public override string UpdateSQL()
		{
			// The value is raised before the text is built. For example, 3 becomes 4 and 4 is
			// written; calling UpdateSQL twice raises it twice.
			iConcurrency_id += 1;
			string strSQL = "UPDATE jalrabexBudgetGrp SET ";
			strSQL = strSQL + "sCompanyCode = " + StringToSQLCMDValue("sCompanyCode", sCompanyCode) + ", ";
			strSQL = strSQL + "sBudgetCode = " + StringToSQLCMDValue("sBudgetCode", sBudgetCode) + ", ";
			strSQL = strSQL + "sBudgetDescription = " + StringToSQLCMDValue("sBudgetDescription", sBudgetDescription) + ", ";
			strSQL = strSQL + "sInsert_id = " + StringToSQLCMDValue("sInsert_id", sInsert_id) + ", ";
			strSQL = strSQL + "dtInsert_dt = " + DateTimeToSQLCMDValue("dtInsert_dt", dtInsert_dt) + ", ";
			strSQL = strSQL + "sLastUpdate_id = " + StringToSQLCMDValue("sLastUpdate_id", sLastUpdate_id) + ", ";
			strSQL = strSQL + "dtLastUpdate_dt = " + DateTimeToSQLCMDValue("dtLastUpdate_dt", dtLastUpdate_dt) + ", ";
			strSQL = strSQL + "iConcurrency_id = " + Int16ToSQLCMDValue("iConcurrency_id", iConcurrency_id) + ", ";
			// Substring drops the trailing ", " left by the last column before the WHERE text is
			// appended.
			strSQL = strSQL.Substring(0, strSQL.Length - 2) + WhereFilterGet();
			return strSQL;
		}
		public override string DeleteSQL()
		{
			string strSQL = "DELETE FROM jalrabexBudgetGrp ";
			strSQL += WhereFilterGet();
			return strSQL;
		}

		/// <summary>
		/// String values go through ConvertStringForSQL inside single quotes; iBudgetGrp_id is
		/// written as a bare number.
		/// </summary>
		public string WhereFilterGet()
		{
			switch(m_WhereFilter)
			{
				case WhereFilters.sCompanyCode:
					return " WHERE sCompanyCode = '" + ConvertStringForSQL(sCompanyCode) + "'";
				case WhereFilters.PK_jalrabexBudgetGrp:
					return " WHERE iBudgetGrp_id = " + iBudgetGrp_id;
				case WhereFilters.IX_jalrabexBudgetGrp:
					return " WHERE sBudgetCode = '" + ConvertStringForSQL(sBudgetCode) + "' AND sCompanyCode = '" + ConvertStringForSQL(sCompanyCode) + "'";
				case WhereFilters.ISCDWhereCustom:
					// Only a leading space is added, so VALNOLIAWhereCustom must contain the WHERE
					// keyword itself.
					return " " + VALNOLIAWhereCustom;
				case WhereFilters.PrimaryKey:
					return " WHERE iBudgetGrp_id = " + iBudgetGrp_id;
				case WhereFilters.None:
					return "";
				default:
					return " WHERE 0 = 1";
			}
		}
		
		public string OrderByFilterGet()
		{
			switch(m_OrderByFilter)
			{
				case OrderByFilters.sCompanyCode:
					return " ORDER BY sCompanyCode";
				case OrderByFilters.ISCDOrderByCustom:
					// ORDER BY is added here, so VALNOLIAOrderByCustom holds only the column list.
					return " ORDER BY " + VALNOLIAOrderByCustom;
				default:
					return "";
			}
		}

		/// <summary>
		/// Holds the count from the last Open or LoadByPK; GetDataSet does not update it.
		/// </summary>
		public int RowCount()
		{
			return m_TotalRows;
		}
	
		/// <summary>
		/// AllFieldToNull runs first. The backing fields are then assigned directly, so the
		/// setters' FieldToNotNull and FieldToNull calls do not run here.
		/// </summary>
		private void FillProperties()
		{
			this.AllFieldToNull();
			m_iBudgetGrp_id = FieldToInt32("iBudgetGrp_id");
			m_sCompanyCode = FieldToString("sCompanyCode");
			m_sBudgetCode = FieldToString("sBudgetCode");
			m_sBudgetDescription = FieldToString("sBudgetDescription");
			m_sInsert_id = FieldToString("sInsert_id");
			m_dtInsert_dt = FieldToDateTime("dtInsert_dt");
			m_sLastUpdate_id = FieldToString("sLastUpdate_id");
			m_dtLastUpdate_dt = FieldToDateTime("dtLastUpdate_dt");
			m_iConcurrency_id = FieldToInt16("iConcurrency_id");
		}
		
		/// <summary>
		/// Writes one BudgetGrp element, with the key as an attribute and the other columns as
		/// child elements. The caller owns the writer and closes it.
		/// </summary>
		public void SaveAsXML(XmlWriter xmlw)
		{
			xmlw.WriteStartElement("BudgetGrp");
			xmlw.WriteAttributeString("iBudgetGrp_id", m_iBudgetGrp_id.ToString()); 
			xmlw.WriteElementString("sCompanyCode", m_sCompanyCode);
			xmlw.WriteElementString("sBudgetCode", m_sBudgetCode);
			xmlw.WriteElementString("sBudgetDescription", m_sBudgetDescription);
			xmlw.WriteElementString("sInsert_id", m_sInsert_id);
			xmlw.WriteElementString("dtInsert_dt", m_dtInsert_dt);
			xmlw.WriteElementString("sLastUpdate_id", m_sLastUpdate_id);
			xmlw.WriteElementString("dtLastUpdate_dt", m_dtLastUpdate_dt);
			xmlw.WriteElementString("iConcurrency_id", m_iConcurrency_id.ToString()); 
			xmlw.WriteEndElement();
		}
		
		/// <summary>
		/// Reverses SaveAsXML but goes through the setters, so each column's null flag is set as in
		/// the setters. A missing child element makes the indexer return null, and InnerText then
		/// throws. Non-numeric concurrency text makes Convert.ToInt16 throw.
		/// </summary>
		public void LoadFromXML(XmlNode xmlData)
		{
			this.iBudgetGrp_id = ConvertToInt32(xmlData.Attributes["iBudgetGrp_id"].Value);
			this.sCompanyCode = xmlData["sCompanyCode"].InnerText;
			this.sBudgetCode = xmlData["sBudgetCode"].InnerText;
			this.sBudgetDescription = xmlData["sBudgetDescription"].InnerText;
			this.sInsert_id = xmlData["sInsert_id"].InnerText;
			this.dtInsert_dt = xmlData["dtInsert_dt"].InnerText;
			this.sLastUpdate_id = xmlData["sLastUpdate_id"].InnerText;
			this.dtLastUpdate_dt = xmlData["dtLastUpdate_dt"].InnerText;
			this.iConcurrency_id = Convert.ToInt16(xmlData["iConcurrency_id"].InnerText);
		}
		
		/// <summary>
		/// If MAX is 41, this returns 42. Nothing reserves the number between this query and the
		/// INSERT.
		/// </summary>
		public int GetNewPrimaryKey()
		{
			string strSQL = "SELECT MAX(iBudgetGrp_id) FROM jalrabexBudgetGrp";
			return ConvertToInt32(VALNOLIAUtility.ExecuteScalar(strSQL, this.Connection)) + 1;	
		}
		
		/// <summary>
		/// Same query as GetNewPrimaryKey, but run on the transaction tr, so it reads inside that
		/// transaction.
		/// </summary>
		private int GetNewPrimaryKey(SqlTransaction tr)
		{
			string strSQL = "SELECT MAX(iBudgetGrp_id) FROM jalrabexBudgetGrp";
			return ConvertToInt32(VALNOLIAUtility.ExecuteScalar(strSQL, tr)) + 1;	
		}

	}
}
