/*
 * Maps rows of the jalrabexPC_Log table onto one in-memory record and builds SELECT, INSERT,
 * UPDATE and DELETE text by joining column values into strings, which run through VALNOLIAUtility
 * on the inherited Connection. The three filter properties steer the SQL builders: WhereFilterGet
 * and OrderByFilterGet turn their current enum values into clauses that SelectSQL, UpdateSQL and
 * DeleteSQL append. Reads go through the DataSet kept in m_DataSet: Open or LoadByPK fills it, and
 * Read or LoadByPK set iDataTableIndex before FillProperties pulls each column through the
 * inherited FieldTo helpers. Property setters pass each column name to FieldToNull or
 * FieldToNotNull, and SaveAsXML and LoadFromXML carry the same fields to and from XML.
 */
#region USING DIRECTIVES

using System;
using System.Data.SqlClient;
using System.Xml;

#endregion 

namespace JALRABEX.BusinessLayer 
{
	public class PC_LogDC : ISCDDC
	{
		#region Constructors
		/// <summary>
		/// Registers iPC_id as the only entry in the inherited PKFields array.
		/// </summary>
		public PC_LogDC() 
		{ 
			PKFields = new string[1]; PKFields[0] = "iPC_id"; 
		}
		
		/// <summary>
		/// Chains to the parameterless constructor so PKFields is set before the connection is
		/// stored; the methods below that take no transaction run on this Connection.
		/// </summary>
		public PC_LogDC(SqlConnection cn) : this() 
		{
			Connection = cn;
		}

		
		#endregion

		#region FiltersEnum
		/// <summary>
		/// Only ISCDSelectCustom changes SelectSQL; All, the default value 0, falls through to the
		/// generated SELECT.
		/// </summary>
		public enum SelectFilters 
		{
			All = 0, 
			ISCDSelectCustom = 255
		}
		
		/// <summary>
		/// Read by WhereFilterGet. The field default is None (0), so UpdateSQL and DeleteSQL
		/// produce no WHERE clause and touch every row unless a filter is set first;
		/// PK_jalrabexPC_Log and PrimaryKey give the same clause.
		/// </summary>
		public enum WhereFilters
		{
			sCompanyCode = 1, 
			PK_jalrabexPC_Log = 2, 
			None = 0, 
			ISCDWhereCustom = 255, 
			PrimaryKey = 256
		}
		
			/// <summary>
			/// Read by OrderByFilterGet; None, the default, adds no ORDER BY.
			/// </summary>
			public enum OrderByFilters
			{
				sCompanyCode = 1, 
				None = 0, 
				ISCDOrderByCustom = 255 
			}
		#endregion

		#region Properties
		private SelectFilters m_SelectFilter;

		public SelectFilters SelectFilter
		{
			get	{ return m_SelectFilter; }
			set	{ m_SelectFilter = value;	}
		}

		private WhereFilters m_WhereFilter;

		public WhereFilters WhereFilter
		{
			get	{ return m_WhereFilter;	}
			set	{ m_WhereFilter = value; }
		}

		private OrderByFilters m_OrderByFilter;

		public OrderByFilters OrderByFilter
		{
			get { return m_OrderByFilter; }
			set { m_OrderByFilter = value; }
		}
		
		/// <summary>
		/// Defaults to true, so InsertSQL(int) overwrites iPC_id with the generated key; when
		/// false, the key already set on the object is inserted as is.
		/// </summary>
		private bool m_PKGenerate = true;

		/// <summary>
		/// Set false for import data
		/// </summary>
		public bool PKGenerate
		{
			get { return m_PKGenerate; }
			set { m_PKGenerate = value; }
		}
		
		/// <summary>
		/// Also written by LoadByPK, UpdateByPK and DeleteByPK before they build SQL, so those
		/// calls replace any key set earlier.
		/// </summary>
		private int m_iPC_id;

		public int iPC_id 
		{ 
			get { return m_iPC_id; } 
			set { m_iPC_id = value;	}
		}
		
		/// <summary>
		/// Fixed table name; the SQL builders below write the same name into their text instead of
		/// reading this property.
		/// </summary>
		public string TableName
		{
			get { return "jalrabexPC_Log"; }
		}

		private string m_sCompanyCode = "";

		/// <summary>
		/// Required columns call FieldToNotNull on every assignment, even when the value is empty
		/// or null.
		/// </summary>
		public string sCompanyCode
		{
			get	{ return m_sCompanyCode; }
			set	{ m_sCompanyCode = value; FieldToNotNull("sCompanyCode"); }
		}

		private string m_sPCNum = "";

		public string sPCNum
		{
			get	{ return m_sPCNum; }
			set	{ m_sPCNum = value; FieldToNotNull("sPCNum"); }
		}

		/// <summary>
		/// Date columns are held as strings, handed to DateTimeToSQLCMDValue when SQL is built and
		/// filled by FieldToDateTime on load.
		/// </summary>
		private string m_dtPCDate;

		public string dtPCDate
		{
			get	{ return m_dtPCDate; }
			set	{ m_dtPCDate = value; FieldToNotNull("dtPCDate"); }
		}

		private string m_sPCName = "";

		public string sPCName
		{
			get	{ return m_sPCName; }
			set	{ m_sPCName = value;
				// Optional text columns call FieldToNull when the value is null or only
				// whitespace, e.g. "  ", while the field still keeps the value as given; any other
				// text calls FieldToNotNull.
				if (value == null || value.Trim() == "") FieldToNull("sPCName");
				else FieldToNotNull("sPCName");
			}
		}

		private string m_sPCMode = "";

		public string sPCMode
		{
			get	{ return m_sPCMode; }
			set	{ m_sPCMode = value;
				if (value == null || value.Trim() == "") FieldToNull("sPCMode");
				else FieldToNotNull("sPCMode");
			}
		}

		private string m_sPCRef = "";

		public string sPCRef
		{
			get	{ return m_sPCRef; }
			set	{ m_sPCRef = value;
				if (value == null || value.Trim() == "") FieldToNull("sPCRef");
				else FieldToNotNull("sPCRef");
			}
		}

		private string m_sPCUEN = "";

		public string sPCUEN
		{
			get	{ return m_sPCUEN; }
			set	{ m_sPCUEN = value;
				if (value == null || value.Trim() == "") FieldToNull("sPCUEN");
				else FieldToNotNull("sPCUEN");
			}
		}

		private string m_sPCRemark = "";

		public string sPCRemark
		{
			get	{ return m_sPCRemark; }
			set	{ m_sPCRemark = value;
				if (value == null || value.Trim() == "") FieldToNull("sPCRemark");
				else FieldToNotNull("sPCRemark");
			}
		}

		private string m_sPCComment = "";

		public string sPCComment
		{
			get	{ return m_sPCComment; }
			set	{ m_sPCComment = value;
				if (value == null || value.Trim() == "") FieldToNull("sPCComment");
				else FieldToNotNull("sPCComment");
			}
		}

		private string m_sPCChartBank = "";

		public string sPCChartBank
		{
			get	{ return m_sPCChartBank; }
			set	{ m_sPCChartBank = value;
				if (value == null || value.Trim() == "") FieldToNull("sPCChartBank");
				else FieldToNotNull("sPCChartBank");
			}
		}

		private string m_sCurrencyCode = "";

		public string sCurrencyCode
		{
			get	{ return m_sCurrencyCode; }
			set	{ m_sCurrencyCode = value; FieldToNotNull("sCurrencyCode"); }
		}

		private decimal m_nPCExchange;

		public decimal nPCExchange
		{
			get	{ return m_nPCExchange; }
			set	{ m_nPCExchange = value; FieldToNotNull("nPCExchange"); }
		}

		private bool m_isPCVoid;

		public bool isPCVoid
		{
			get	{ return m_isPCVoid; }
			set	{ m_isPCVoid = value; FieldToNotNull("isPCVoid"); }
		}

		private bool m_isPrintLH;

		public bool isPrintLH
		{
			get	{ return m_isPrintLH; }
			set	{ m_isPrintLH = value; FieldToNotNull("isPrintLH"); }
		}

		private string m_sPCDocuProperties = "";

		public string sPCDocuProperties
		{
			get	{ return m_sPCDocuProperties; }
			set	{ m_sPCDocuProperties = value;
				if (value == null || value.Trim() == "") FieldToNull("sPCDocuProperties");
				else FieldToNotNull("sPCDocuProperties");
			}
		}

		private string m_sLayoutCode = "";

		public string sLayoutCode
		{
			get	{ return m_sLayoutCode; }
			set	{ m_sLayoutCode = value;
				if (value == null || value.Trim() == "") FieldToNull("sLayoutCode");
				else FieldToNotNull("sLayoutCode");
			}
		}

		private string m_sLayoutSize = "";

		public string sLayoutSize
		{
			get	{ return m_sLayoutSize; }
			set	{ m_sLayoutSize = value;
				if (value == null || value.Trim() == "") FieldToNull("sLayoutSize");
				else FieldToNotNull("sLayoutSize");
			}
		}

		private string m_sDocuTitle = "";

		public string sDocuTitle
		{
			get	{ return m_sDocuTitle; }
			set	{ m_sDocuTitle = value;
				if (value == null || value.Trim() == "") FieldToNull("sDocuTitle");
				else FieldToNotNull("sDocuTitle");
			}
		}

		private string m_sDocuRef1 = "";

		public string sDocuRef1
		{
			get	{ return m_sDocuRef1; }
			set	{ m_sDocuRef1 = value;
				if (value == null || value.Trim() == "") FieldToNull("sDocuRef1");
				else FieldToNotNull("sDocuRef1");
			}
		}

		private string m_sDocuRef2 = "";

		public string sDocuRef2
		{
			get	{ return m_sDocuRef2; }
			set	{ m_sDocuRef2 = value;
				if (value == null || value.Trim() == "") FieldToNull("sDocuRef2");
				else FieldToNotNull("sDocuRef2");
			}
		}

		private string m_sDocuRef3 = "";

		public string sDocuRef3
		{
			get	{ return m_sDocuRef3; }
			set	{ m_sDocuRef3 = value;
				if (value == null || value.Trim() == "") FieldToNull("sDocuRef3");
				else FieldToNotNull("sDocuRef3");
			}
		}

		private string m_sDocuRef4 = "";

		public string sDocuRef4
		{
			get	{ return m_sDocuRef4; }
			set	{ m_sDocuRef4 = value;
				if (value == null || value.Trim() == "") FieldToNull("sDocuRef4");
				else FieldToNotNull("sDocuRef4");
			}
		}

		private string m_sDocuRef5 = "";

		public string sDocuRef5
		{
			get	{ return m_sDocuRef5; }
			set	{ m_sDocuRef5 = value;
				if (value == null || value.Trim() == "") FieldToNull("sDocuRef5");
				else FieldToNotNull("sDocuRef5");
			}
		}

		private string m_dtPostDate;

		public string dtPostDate
		{
			get	{ return m_dtPostDate; }
			set	{ m_dtPostDate = value; FieldToNotNull("dtPostDate"); }
		}

		private string m_sInsert_id;

		public string sInsert_id
		{
			get	{ return m_sInsert_id; }
			set	{ m_sInsert_id = value; FieldToNotNull("sInsert_id"); }
		}

		private string m_dtInsert_dt;

		public string dtInsert_dt
		{
			get	{ return m_dtInsert_dt; }
			set	{ m_dtInsert_dt = value; FieldToNotNull("dtInsert_dt"); }
		}

		private string m_sLastUpdate_id;

		public string sLastUpdate_id
		{
			get	{ return m_sLastUpdate_id; }
			set	{ m_sLastUpdate_id = value; FieldToNotNull("sLastUpdate_id"); }
		}

		private string m_dtLastUpdate_dt;

		public string dtLastUpdate_dt
		{
			get	{ return m_dtLastUpdate_dt; }
			set	{ m_dtLastUpdate_dt = value; FieldToNotNull("dtLastUpdate_dt"); }
		}

		/// <summary>
		/// Set to 1 by InsertSQL(int) and raised by one in each UpdateSQL call, e.g. 4 becomes 5 in
		/// the SET list.
		/// </summary>
		private short m_iConcurrency_id;

		public short iConcurrency_id
		{
			get	{ return m_iConcurrency_id; }
			set	{ m_iConcurrency_id = value; FieldToNotNull("iConcurrency_id"); }
		}

		private short m_iModify_id;

		public short iModify_id
		{
			get	{ return m_iModify_id; }
			set	{ m_iModify_id = value; FieldToNotNull("iModify_id"); }
		}

		#endregion
		
		#region:SCD Method
		/// <summary>
		/// Switches WhereFilter to PrimaryKey and leaves it there, so later SelectSQL, UpdateSQL
		/// and DeleteSQL calls also target this key. The row index is 0 only when exactly one row
		/// comes back; with zero or several rows it is -1 before FillProperties runs.
		/// </summary>
		public virtual void LoadByPK(int iPK)
		{	
			WhereFilter = WhereFilters.PrimaryKey;
			iPC_id = iPK;
			m_DataSet = VALNOLIAUtility.getDataSet(SelectSQL(), Connection);
			m_TotalRows = m_DataSet.Tables[0].Rows.Count;
			if (m_TotalRows == 1) iDataTableIndex = 0;
			else					iDataTableIndex = -1;
			FillProperties();
		}

		/// <summary>
		/// InsertSQL() assigns the key and sets iConcurrency_id to 1 on this object while building
		/// the text, before the statement executes.
		/// </summary>
		public virtual void Insert()
		{
			VALNOLIAUtility.ExecuteNonQuery(InsertSQL(), Connection);
		}

		/// <summary>
		/// UpdateSQL raises iConcurrency_id on this object before the statement runs; the WHERE
		/// clause matches on iPC_id alone.
		/// </summary>
		public virtual void UpdateByPK(int iPK) 
		{	
			WhereFilter = WhereFilters.PrimaryKey;
			iPC_id = iPK;
			VALNOLIAUtility.ExecuteNonQuery(UpdateSQL(), Connection);
		}

		public virtual void DeleteByPK(int iPK) 
		{
			WhereFilter = WhereFilters.PrimaryKey;
			iPC_id = iPK;
			VALNOLIAUtility.ExecuteNonQuery(DeleteSQL(), Connection);
		}

		/// <summary>
		/// Deletes by whatever WhereFilter is current, so with None every row in the table is
		/// removed.
		/// </summary>
		public virtual void Delete(bool isZeroRowsOK) 
		{
			// its your option to use this or use DeleteSQL();
			VALNOLIAUtility.ExecuteNonQuery(DeleteSQL(), Connection);
		}

		/// <summary>
		/// Resets the cursor to row 0 and caches the row count for RowCount; Read must follow to
		/// copy rows into the properties.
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
		
		/// <summary>
		/// Fills the properties from the current index, then advances. With 3 rows, calls at index
		/// 0, 1 and 2 return true, and the fourth, at index 3 &gt; 2, returns false.
		/// </summary>
		public bool Read()
		{
			if (iDataTableIndex > m_DataSet.Tables[0].Rows.Count-1)
			{
				return false;
			}
			else
			{
				FillProperties();
				iDataTableIndex = iDataTableIndex + 1;
				return true;
			}
		}
		
		/// <summary>
		/// Replaces m_DataSet without touching m_TotalRows or iDataTableIndex, so RowCount still
		/// reports the previous count and a later Read resumes at the old index.
		/// </summary>
		public System.Data.DataSet GetDataSet()
		{
			// Untuk UI Read Only
			m_DataSet = VALNOLIAUtility.getDataSet(SelectSQL(), Connection);
			return m_DataSet;
		}
		#endregion
		#region:SQL Method
		/// <summary>
		/// A custom select returns VALNOLIASelectCustom as given and ignores the where and order
		/// filters; any other value builds SELECT * with both clauses appended.
		/// </summary>
		public override string SelectSQL()
		{
			switch (m_SelectFilter)
			{
				case SelectFilters.ISCDSelectCustom:
					return VALNOLIASelectCustom;
				default:
					break;
			}
			
			return "SELECT * FROM jalrabexPC_Log " +
				WhereFilterGet() + OrderByFilterGet();
		}
		/// <summary>
		/// Runs the MAX query on Connection to pick the next key, then builds the text.
		/// </summary>
		public override string InsertSQL()
		{
			return InsertSQL(GetNewPrimaryKey());
		}
		
		/// <summary>
		/// Same as the overload above, but the MAX lookup runs inside the given transaction.
		/// </summary>
		public override string InsertSQL(SqlTransaction tr)
		{
			return InsertSQL(GetNewPrimaryKey(tr));
		}
		
		/// <summary>
		/// Changes the object: iConcurrency_id becomes 1 and, when PKGenerate is true, iPC_id
		/// becomes iNextID. The column list and the VALUES list must stay in the same order, with
		/// one value per column.
		/// </summary>
		public override string InsertSQL(int iNextID)
		{
			iConcurrency_id = 1;
			if (m_PKGenerate) m_iPC_id = iNextID;
			
			string SQLCmd = "INSERT INTO jalrabexPC_Log ("
				+ "iPC_id"
				+ ", sCompanyCode"
				+ ", sPCNum"
				+ ", dtPCDate"
				+ ", sPCName"
				+ ", sPCMode"
				+ ", sPCRef"
				+ ", sPCUEN"
				+ ", sPCRemark"
				+ ", sPCComment"
				+ ", sPCChartBank"
				+ ", sCurrencyCode"
				+ ", nPCExchange"
				+ ", isPCVoid"
				+ ", isPrintLH"
				+ ", sPCDocuProperties"
				+ ", sLayoutCode"
				+ ", sLayoutSize"
				+ ", sDocuTitle"
				+ ", sDocuRef1"
				+ ", sDocuRef2"
				+ ", sDocuRef3"
				+ ", sDocuRef4"
				+ ", sDocuRef5"
				+ ", dtPostDate"
				+ ", sInsert_id"
				+ ", dtInsert_dt"
				+ ", sLastUpdate_id"
				+ ", dtLastUpdate_dt"
				+ ", iConcurrency_id"
				+ ", iModify_id";
			// Each value goes through a typed helper that receives the column name along with the
			// value.
			SQLCmd = SQLCmd + ") VALUES (" + m_iPC_id
				+ ", " + StringToSQLCMDValue("sCompanyCode", sCompanyCode)
				+ ", " + StringToSQLCMDValue("sPCNum", sPCNum)
				+ ", " + DateTimeToSQLCMDValue("dtPCDate", dtPCDate)
				+ ", " + StringToSQLCMDValue("sPCName", sPCName)
				+ ", " + StringToSQLCMDValue("sPCMode", sPCMode)
				+ ", " + StringToSQLCMDValue("sPCRef", sPCRef)
				+ ", " + StringToSQLCMDValue("sPCUEN", sPCUEN)
				+ ", " + StringToSQLCMDValue("sPCRemark", sPCRemark)
				+ ", " + StringToSQLCMDValue("sPCComment", sPCComment)
				+ ", " + StringToSQLCMDValue("sPCChartBank", sPCChartBank)
				+ ", " + StringToSQLCMDValue("sCurrencyCode", sCurrencyCode)
				+ ", " + DoubleToSQLCMDValue("nPCExchange", nPCExchange)
				+ ", " + BoolToSQLCMDValue("isPCVoid", isPCVoid)
				+ ", " + BoolToSQLCMDValue("isPrintLH", isPrintLH)
				+ ", " + StringToSQLCMDValue("sPCDocuProperties", sPCDocuProperties)
				+ ", " + StringToSQLCMDValue("sLayoutCode", sLayoutCode)
				+ ", " + StringToSQLCMDValue("sLayoutSize", sLayoutSize)
				+ ", " + StringToSQLCMDValue("sDocuTitle", sDocuTitle)
				+ ", " + StringToSQLCMDValue("sDocuRef1", sDocuRef1)
				+ ", " + StringToSQLCMDValue("sDocuRef2", sDocuRef2)
				+ ", " + StringToSQLCMDValue("sDocuRef3", sDocuRef3)
				+ ", " + StringToSQLCMDValue("sDocuRef4", sDocuRef4)
				+ ", " + StringToSQLCMDValue("sDocuRef5", sDocuRef5)
				+ ", " + DateTimeToSQLCMDValue("dtPostDate", dtPostDate)
				+ ", " + StringToSQLCMDValue("sInsert_id", sInsert_id)
				+ ", " + DateTimeToSQLCMDValue("dtInsert_dt", dtInsert_dt)
				+ ", " + StringToSQLCMDValue("sLastUpdate_id", sLastUpdate_id)
				+ ", " + DateTimeToSQLCMDValue("dtLastUpdate_dt", dtLastUpdate_dt)
				+ ", " + Int16ToSQLCMDValue("iConcurrency_id", iConcurrency_id)
				+ ", " + Int16ToSQLCMDValue("iModify_id", iModify_id)
				+ ")";
			
			return SQLCmd;
		}

		/// <summary>
		/// The key column is not in the SET list; it appears only through WhereFilterGet.
		/// </summary>
		public override string UpdateSQL()
		{
			// Incremented on every call, so building the text twice raises it twice.
			iConcurrency_id += 1;
			
			string SQLCmd = "UPDATE jalrabexPC_Log SET " +
				 "" +
				 "" + "sCompanyCode = " + StringToSQLCMDValue("sCompanyCode", sCompanyCode) + ", " +
				 "" + "sPCNum = " + StringToSQLCMDValue("sPCNum", sPCNum) + ", " +
				 "" + "dtPCDate = " + DateTimeToSQLCMDValue("dtPCDate", dtPCDate) + ", " +
				 "" + "sPCName = " + StringToSQLCMDValue("sPCName", sPCName) + ", " +
				 "" + "sPCMode = " + StringToSQLCMDValue("sPCMode", sPCMode) + ", " +
				 "" + "sPCRef = " + StringToSQLCMDValue("sPCRef", sPCRef) + ", " +
				 "" + "sPCUEN = " + StringToSQLCMDValue("sPCUEN", sPCUEN) + ", " +
				 "" + "sPCRemark = " + StringToSQLCMDValue("sPCRemark", sPCRemark) + ", " +
				 "" + "sPCComment = " + StringToSQLCMDValue("sPCComment", sPCComment) + ", " +
				 "" + "sPCChartBank = " + StringToSQLCMDValue("sPCChartBank", sPCChartBank) + ", " +
				 "" + "sCurrencyCode = " + StringToSQLCMDValue("sCurrencyCode", sCurrencyCode) + ", " +
				 "" + "nPCExchange = " + DoubleToSQLCMDValue("nPCExchange", nPCExchange) + ", " +
				 "" + "isPCVoid = " + BoolToSQLCMDValue("isPCVoid", isPCVoid) + ", " +
				 "" + "isPrintLH = " + BoolToSQLCMDValue("isPrintLH", isPrintLH) + ", " +
				 "" + "sPCDocuProperties = " + StringToSQLCMDValue("sPCDocuProperties", sPCDocuProperties) + ", " +
				 "" + "sLayoutCode = " + StringToSQLCMDValue("sLayoutCode", sLayoutCode) + ", " +
				 "" + "sLayoutSize = " + StringToSQLCMDValue("sLayoutSize", sLayoutSize) + ", " +
				 "" + "sDocuTitle = " + StringToSQLCMDValue("sDocuTitle", sDocuTitle) + ", " +
				 "" + "sDocuRef1 = " + StringToSQLCMDValue("sDocuRef1", sDocuRef1) + ", " +
				 "" + "sDocuRef2 = " + StringToSQLCMDValue("sDocuRef2", sDocuRef2) + ", " +
				 "" + "sDocuRef3 = " + StringToSQLCMDValue("sDocuRef3", sDocuRef3) + ", " +
				 "" + "sDocuRef4 = " + StringToSQLCMDValue("sDocuRef4", sDocuRef4) + ", " +
				 "" + "sDocuRef5 = " + StringToSQLCMDValue("sDocuRef5", sDocuRef5) + ", " +
				 "" + "dtPostDate = " + DateTimeToSQLCMDValue("dtPostDate", dtPostDate) + ", " +
				 "" + "sInsert_id = " + StringToSQLCMDValue("sInsert_id", sInsert_id) + ", " +
				 "" + "dtInsert_dt = " + DateTimeToSQLCMDValue("dtInsert_dt", dtInsert_dt) + ", " +
				 "" + "sLastUpdate_id = " + StringToSQLCMDValue("sLastUpdate_id", sLastUpdate_id) + ", " +
				 "" + "dtLastUpdate_dt = " + DateTimeToSQLCMDValue("dtLastUpdate_dt", dtLastUpdate_dt) + ", " +
				 "" + "iConcurrency_id = " + Int16ToSQLCMDValue("iConcurrency_id", iConcurrency_id) + ", " +
				 "" + "iModify_id = " + Int16ToSQLCMDValue("iModify_id", iModify_id) + ", ";

			// Cuts the trailing ", " left by the last assignment, e.g. "iModify_id = 2, " becomes
			// "iModify_id = 2", before the WHERE clause is added.
			SQLCmd = SQLCmd.Substring(0, SQLCmd.Length - 2) + WhereFilterGet();
			return SQLCmd;
		}

		/// <summary>
		/// With WhereFilter None the result is "DELETE FROM jalrabexPC_Log " with no condition.
		/// </summary>
		public override string DeleteSQL()
		{
			string SQLCmd = "DELETE FROM jalrabexPC_Log ";
			SQLCmd = SQLCmd + WhereFilterGet();
			return SQLCmd;
		}		
		#endregion

		#region:Filters 
		public string WhereFilterGet() 
		{
			switch (m_WhereFilter)
			{
				case WhereFilters.sCompanyCode:
					// sCompanyCode goes through ConvertStringForSQL and is quoted; iPC_id below is
					// an int and is written unquoted, e.g. " WHERE iPC_id = 7".
					return " WHERE sCompanyCode = '" + ConvertStringForSQL(sCompanyCode) + "'" ;
				case WhereFilters.PK_jalrabexPC_Log:
					return " WHERE iPC_id = " + iPC_id;
				// The custom text must carry its own WHERE keyword; only a leading space is added.
				case WhereFilters.ISCDWhereCustom:
					return " " + VALNOLIAWhereCustom;
				case WhereFilters.PrimaryKey:
					return " WHERE iPC_id = " + iPC_id;
				case WhereFilters.None:
					return "";
			}		
			// Any value not listed, such as a combination of enum values, yields a condition no
			// row meets, so selects return nothing and updates or deletes change nothing.
			return " WHERE 0 = 1";
		}
		
		public string OrderByFilterGet() 
		{		
			switch (m_OrderByFilter)
			{
				case OrderByFilters.sCompanyCode:
					return " ORDER BY sCompanyCode";
				case OrderByFilters.ISCDOrderByCustom:
					// Unlike the custom where, the ORDER BY keyword is added here, so the custom
					// text holds only the sort list.
					return " ORDER BY " + VALNOLIAOrderByCustom;
				case OrderByFilters.None:
					break;
			}		
			return "";
		}
		#endregion

		#region:Utility Methods
		/// <summary>
		/// Set only by Open and LoadByPK.
		/// </summary>
		public int RowCount()
		{
			return m_TotalRows;
		}
		
		/// <summary>
		/// Calls AllFieldToNull, then writes the backing fields directly, so the setters'
		/// FieldToNull and FieldToNotNull calls do not run for loaded values. The row that is read
		/// depends on iDataTableIndex as the caller set it.
		/// </summary>
		private void FillProperties()
		{
			AllFieldToNull(); // Reset all fields

			m_iPC_id = FieldToInt32("iPC_id");
			m_sCompanyCode = FieldToString("sCompanyCode");
			m_sPCNum = FieldToString("sPCNum");
			m_dtPCDate = FieldToDateTime("dtPCDate");
			m_sPCName = FieldToString("sPCName");
			m_sPCMode = FieldToString("sPCMode");
			m_sPCRef = FieldToString("sPCRef");
			m_sPCUEN = FieldToString("sPCUEN");
			m_sPCRemark = FieldToString("sPCRemark");
			m_sPCComment = FieldToString("sPCComment");
			m_sPCChartBank = FieldToString("sPCChartBank");
			m_sCurrencyCode = FieldToString("sCurrencyCode");
			m_nPCExchange = FieldToDouble("nPCExchange");
			m_isPCVoid = FieldToBool("isPCVoid");
			m_isPrintLH = FieldToBool("isPrintLH");
			m_sPCDocuProperties = FieldToString("sPCDocuProperties");
			m_sLayoutCode = FieldToString("sLayoutCode");
			m_sLayoutSize = FieldToString("sLayoutSize");
			m_sDocuTitle = FieldToString("sDocuTitle");
			m_sDocuRef1 = FieldToString("sDocuRef1");
			m_sDocuRef2 = FieldToString("sDocuRef2");
			m_sDocuRef3 = FieldToString("sDocuRef3");
			m_sDocuRef4 = FieldToString("sDocuRef4");
			m_sDocuRef5 = FieldToString("sDocuRef5");
			m_dtPostDate = FieldToDateTime("dtPostDate");
			m_sInsert_id = FieldToString("sInsert_id");
			m_dtInsert_dt = FieldToDateTime("dtInsert_dt");
			m_sLastUpdate_id = FieldToString("sLastUpdate_id");
			m_dtLastUpdate_dt = FieldToDateTime("dtLastUpdate_dt");
			m_iConcurrency_id = FieldToInt16("iConcurrency_id");
			m_iModify_id = FieldToInt16("iModify_id");

		}

		#region:XML 
		/// <summary>
		/// Writes one PC_Log element with iPC_id as an attribute and each other field as a child
		/// element; numbers and booleans use ToString, and LoadFromXML reads them back with Convert
		/// under the same culture.
		/// </summary>
		public void SaveAsXML(XmlWriter xmlw)
		{
			xmlw.WriteStartElement("PC_Log");
			xmlw.WriteAttributeString("iPC_id", m_iPC_id.ToString());
			xmlw.WriteElementString("sCompanyCode", m_sCompanyCode);
			xmlw.WriteElementString("sPCNum", m_sPCNum);
			xmlw.WriteElementString("dtPCDate", m_dtPCDate);
			xmlw.WriteElementString("sPCName", m_sPCName);
			xmlw.WriteElementString("sPCMode", m_sPCMode);
			xmlw.WriteElementString("sPCRef", m_sPCRef);
			xmlw.WriteElementString("sPCUEN", m_sPCUEN);
			xmlw.WriteElementString("sPCRemark", m_sPCRemark);
			xmlw.WriteElementString("sPCComment", m_sPCComment);
			xmlw.WriteElementString("sPCChartBank", m_sPCChartBank);
			xmlw.WriteElementString("sCurrencyCode", m_sCurrencyCode);
			xmlw.WriteElementString("nPCExchange", m_nPCExchange.ToString());
			xmlw.WriteElementString("isPCVoid", m_isPCVoid.ToString());
			xmlw.WriteElementString("isPrintLH", m_isPrintLH.ToString());
			xmlw.WriteElementString("sPCDocuProperties", m_sPCDocuProperties);
			xmlw.WriteElementString("sLayoutCode", m_sLayoutCode);
			xmlw.WriteElementString("sLayoutSize", m_sLayoutSize);
			xmlw.WriteElementString("sDocuTitle", m_sDocuTitle);
			xmlw.WriteElementString("sDocuRef1", m_sDocuRef1);
			xmlw.WriteElementString("sDocuRef2", m_sDocuRef2);
			xmlw.WriteElementString("sDocuRef3", m_sDocuRef3);
			xmlw.WriteElementString("sDocuRef4", m_sDocuRef4);
			xmlw.WriteElementString("sDocuRef5", m_sDocuRef5);
			xmlw.WriteElementString("dtPostDate", m_dtPostDate);
			xmlw.WriteElementString("sInsert_id", m_sInsert_id);
			xmlw.WriteElementString("dtInsert_dt", m_dtInsert_dt);
			xmlw.WriteElementString("sLastUpdate_id", m_sLastUpdate_id);
			xmlw.WriteElementString("dtLastUpdate_dt", m_dtLastUpdate_dt);
			xmlw.WriteElementString("iConcurrency_id", m_iConcurrency_id.ToString());
			xmlw.WriteElementString("iModify_id", m_iModify_id.ToString());
			xmlw.WriteEndElement();
		}
		/// <summary>
		/// Assigns through the public setters, so each column's FieldToNull or FieldToNotNull call
		/// runs as it would for a manual edit. A missing child element makes the indexer return
		/// null, and the InnerText access then throws. To insert with the loaded key, set
		/// PKGenerate to false first, or InsertSQL replaces iPC_id.
		/// </summary>
		public void LoadFromXML(XmlNode xmlData)
		{
			iPC_id = ConvertToInt32(xmlData.Attributes["iPC_id"].Value);
			sCompanyCode = xmlData["sCompanyCode"].InnerText;
			sPCNum = xmlData["sPCNum"].InnerText;
			dtPCDate = xmlData["dtPCDate"].InnerText;
			sPCName = xmlData["sPCName"].InnerText;
			sPCMode = xmlData["sPCMode"].InnerText;
			sPCRef = xmlData["sPCRef"].InnerText;
			sPCUEN = xmlData["sPCUEN"].InnerText;
			sPCRemark = xmlData["sPCRemark"].InnerText;
			sPCComment = xmlData["sPCComment"].InnerText;
			sPCChartBank = xmlData["sPCChartBank"].InnerText;
			sCurrencyCode = xmlData["sCurrencyCode"].InnerText;
			nPCExchange = Convert.ToDecimal(xmlData["nPCExchange"].InnerText);
			isPCVoid = Convert.ToBoolean(xmlData["isPCVoid"].InnerText);
			isPrintLH = Convert.ToBoolean(xmlData["isPrintLH"].InnerText);
			sPCDocuProperties = xmlData["sPCDocuProperties"].InnerText;
			sLayoutCode = xmlData["sLayoutCode"].InnerText;
			sLayoutSize = xmlData["sLayoutSize"].InnerText;
			sDocuTitle = xmlData["sDocuTitle"].InnerText;
			sDocuRef1 = xmlData["sDocuRef1"].InnerText;
			sDocuRef2 = xmlData["sDocuRef2"].InnerText;
			sDocuRef3 = xmlData["sDocuRef3"].InnerText;
			sDocuRef4 = xmlData["sDocuRef4"].InnerText;
			sDocuRef5 = xmlData["sDocuRef5"].InnerText;
			dtPostDate = xmlData["dtPostDate"].InnerText;
			sInsert_id = xmlData["sInsert_id"].InnerText;
			dtInsert_dt = xmlData["dtInsert_dt"].InnerText;
			sLastUpdate_id = xmlData["sLastUpdate_id"].InnerText;
			dtLastUpdate_dt = xmlData["dtLastUpdate_dt"].InnerText;
			iConcurrency_id = Convert.ToInt16(xmlData["iConcurrency_id"].InnerText);
			iModify_id = Convert.ToInt16(xmlData["iModify_id"].InnerText);
		}
		#endregion

		/// <summary>
		/// The next key is the current maximum plus one, e.g. MAX 41 gives 42.
		/// </summary>
		public int GetNewPrimaryKey()
		{
			string SQLCmd = "SELECT MAX(iPC_id) FROM jalrabexPC_Log";
			return ConvertToInt32(VALNOLIAUtility.ExecuteScalar(SQLCmd, 
				Connection)) + 1;
        }

        /// <summary>
        /// Same maximum-plus-one rule, run on the transaction so the lookup sees rows written
        /// earlier within it.
        /// </summary>
        private int GetNewPrimaryKey(SqlTransaction tr)
        {
            string SQLCmd = "SELECT MAX(iPC_id) FROM jalrabexPC_Log";
            return ConvertToInt32(VALNOLIAUtility.ExecuteScalar(SQLCmd,
                tr)) + 1;
        }
        #endregion
    }
}
