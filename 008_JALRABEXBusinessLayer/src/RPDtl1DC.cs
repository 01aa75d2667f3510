using System;
using System.Data;
using System.Data.SqlClient;
using System.Xml;

namespace JALRABEX.BusinessLayer
{
	/// <summary>
	/// General Data Class for jalrabexRPDtl1
	/// </summary>
	public class RPDtl1DC:ISCDDC
	{

		#region Fields

		/// <summary>
		/// Left unset, the three filters are SelectFilters.All, WhereFilters.None and
		/// OrderByFilters.None (each enum's 0), so a fresh instance selects, updates or deletes
		/// across the whole table.
		/// </summary>
		private SelectFilters m_SelectFilter;
		private WhereFilters m_WhereFilter;
		private OrderByFilters m_OrderByFilter;
		public enum SelectFilters
		{
			/// <summary>
			/// SELECT * FROM jalrabexRPDtl1
			/// </summary>
			All = 0,
			VALNOLIASelectCustom = 255,
		}
		public enum WhereFilters
		{
			/// <summary>
			/// WHERE     (sCompanyCode = xx)
			/// </summary>
			sCompanyCode = 1,
			/// <summary>
			/// WHERE     (sChartCode = xx)
			/// </summary>
			FK_jalrabexRPDtl1_jalrabexChart = 2,
			/// <summary>
			/// WHERE     (sCurrencyCode = xx)
			/// </summary>
			FK_jalrabexRPDtl1_jalrabexCurrency = 3,
			/// <summary>
			/// WHERE     (sCompanyCode = xx) AND (sRPNum = xx)
			/// </summary>
			FK_jalrabexRPDtl1_jalrabexRP = 4,
			/// <summary>
			/// WHERE     (iRPDtl_id = xx)
			/// </summary>
			PK_jalrabexRPDtl1 = 5,
			/// <summary>
			/// NO WHERE CLAUSE
			/// </summary>
			None = 0,
			/// <summary>
			/// Make your own WHERE clause and set it to VALNOLIAWhereCustom property
			/// </summary>
			VALNOLIAWhereCustom = 255,
			/// <summary>
			/// WHERE     PRIMARY KEY
			/// </summary>
			PrimaryKey = 256,
		}
		public enum OrderByFilters
		{
			/// <summary>
			/// ORDER BY     sCompanyCode
			/// </summary>
			sCompanyCode = 1,
			/// <summary>
			/// NO ORDER BY CLAUSE
			/// </summary>
			None = 0,
			/// <summary>
			/// Make your own ORDER BY clause and set it to VALNOLIAOrderByCustom property
			/// </summary>
			VALNOLIAOrderByCustom = 255,
		}

		/// <summary>
		/// Select Filter
		/// </summary>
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

		/// <summary>
		/// Where Filter
		/// </summary>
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

		/// <summary>
		/// OrderBy Filter
		/// </summary>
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

		/// <summary>
		/// When true, Insert sets the primary key to the next free value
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

		/// <summary>
		/// Zero until set, loaded or assigned by InsertSQL; WHERE clauses built from the key embed
		/// whatever value it holds.
		/// </summary>
		private int m_iRPDtl_id = 0;
		private string m_sCompanyCode = "";
		private string m_sRPNum = "";
		private string m_sRPDtlRef = "";
		private string m_sRPDtlRefNum = "";
		private string m_sRPDtlType = "";
		private string m_sRPDtlDescription = "";
		private decimal m_nRPDtlExchange = 0;
		private string m_sCurrencyCode = "";
		private decimal m_nRPDtlTAmt = 0;
		private decimal m_nRPDtlAAmt = 0;
		private decimal m_nRPDtlBExch = 0;
		private decimal m_nRPDtlPayTAmt = 0;
		private decimal m_nRPDtlPayAAmt = 0;
		private string m_sJobCode = "";
		private string m_sCostCode = "";
		private bool m_isRPDtlDeposit = false;
		private string m_sChartCode = "";
		/// <summary>
		/// The four audit fields have no initial value and stay null until set, loaded from a row
		/// or read from XML; the two date columns are held as strings.
		/// </summary>
		private string m_sInsert_id;
		private string m_dtInsert_dt;
		private string m_sLastUpdate_id;
		private string m_dtLastUpdate_dt;
		private short m_iConcurrency_id = 0;

		/// <summary>
		/// jalrabexRPDtl1.iRPDtl_id (Primary Key)(Identity)
		/// </summary>
		public int iRPDtl_id
		{
			get
			{
				return m_iRPDtl_id;
			}
			set
			{
				m_iRPDtl_id = value;
			}
		}

		//Primary Key List
		//jalrabexRPDtl1.iRPDtl_id (Primary Key)(Identity)

		/// <summary>
		/// Get TableName
		/// </summary>
		public string TableName
		{
			get
			{
				return "jalrabexRPDtl1";
			}
		}
		/// <summary>
		/// jalrabexRPDtl1.sCompanyCode (nvarchar,4) conflict check
		/// </summary>
		public string sCompanyCode
		{
			get
			{
				return m_sCompanyCode;
			}
			set
			{
				m_sCompanyCode = value;
				// Non-text setters flag the field not-null on every assignment, even for an empty
				// string.
				FieldToNotNull("sCompanyCode");
			}
		}

		/// <summary>
		/// jalrabexRPDtl1.sRPNum (nvarchar,20) conflict check
		/// </summary>
		public string sRPNum
		{
			get
			{
				return m_sRPNum;
			}
			set
			{
				m_sRPNum = value;
				FieldToNotNull("sRPNum");
			}
		}

		/// <summary>
		/// jalrabexRPDtl1.sRPDtlRef (nvarchar,20) conflict check
		/// </summary>
		public string sRPDtlRef
		{
			get
			{
				return m_sRPDtlRef;
			}
			set
			{
				// The string is stored exactly as given, while a null, empty or all-space value
				// flags the column null instead.
				m_sRPDtlRef = value;
				// Text can be set to null - Set Val Control Later on
				if (value == null || value.Trim()=="")
					FieldToNull("sRPDtlRef");
				else
					FieldToNotNull("sRPDtlRef");
			}
		}

		/// <summary>
		/// jalrabexRPDtl1.sRPDtlRefNum (nvarchar,50) conflict check
		/// </summary>
		public string sRPDtlRefNum
		{
			get
			{
				return m_sRPDtlRefNum;
			}
			set
			{
				m_sRPDtlRefNum = value;
				// Text can be set to null - Set Val Control Later on
				if (value == null || value.Trim()=="")
					FieldToNull("sRPDtlRefNum");
				else
					FieldToNotNull("sRPDtlRefNum");
			}
		}

		/// <summary>
		/// jalrabexRPDtl1.sRPDtlType (nvarchar,2) conflict check
		/// </summary>
		public string sRPDtlType
		{
			get
			{
				return m_sRPDtlType;
			}
			set
			{
				m_sRPDtlType = value;
				// Text can be set to null - Set Val Control Later on
				if (value == null || value.Trim()=="")
					FieldToNull("sRPDtlType");
				else
					FieldToNotNull("sRPDtlType");
			}
		}

		/// <summary>
		/// jalrabexRPDtl1.sRPDtlDescription (nvarchar,1000) conflict check
		/// </summary>
		public string sRPDtlDescription
		{
			get
			{
				return m_sRPDtlDescription;
			}
			set
			{
				m_sRPDtlDescription = value;
				// Text can be set to null - Set Val Control Later on
				if (value == null || value.Trim()=="")
					FieldToNull("sRPDtlDescription");
				else
					FieldToNotNull("sRPDtlDescription");
			}
		}

		/// <summary>
		/// jalrabexRPDtl1.nRPDtlExchange (Numeric,18,6)
		/// </summary>
		public decimal nRPDtlExchange
		{
			get
			{
				return m_nRPDtlExchange;
			}
			set
			{
				m_nRPDtlExchange = value;
				FieldToNotNull("nRPDtlExchange");
			}
		}

		/// <summary>
		/// jalrabexRPDtl1.sCurrencyCode (nvarchar,3) conflict check
		/// </summary>
		public string sCurrencyCode
		{
			get
			{
				return m_sCurrencyCode;
			}
			set
			{
				m_sCurrencyCode = value;
				// Text can be set to null - Set Val Control Later on
				if (value == null || value.Trim()=="")
					FieldToNull("sCurrencyCode");
				else
					FieldToNotNull("sCurrencyCode");
			}
		}

		/// <summary>
		/// jalrabexRPDtl1.nRPDtlTAmt (Numeric,14,2)
		/// </summary>
		public decimal nRPDtlTAmt
		{
			get
			{
				return m_nRPDtlTAmt;
			}
			set
			{
				m_nRPDtlTAmt = value;
				FieldToNotNull("nRPDtlTAmt");
			}
		}

		/// <summary>
		/// jalrabexRPDtl1.nRPDtlAAmt (Numeric,14,2)
		/// </summary>
		public decimal nRPDtlAAmt
		{
			get
			{
				return m_nRPDtlAAmt;
			}
			set
			{
				m_nRPDtlAAmt = value;
				FieldToNotNull("nRPDtlAAmt");
			}
		}

		/// <summary>
		/// jalrabexRPDtl1.nRPDtlBExch (Numeric,18,6)
		/// </summary>
		public decimal nRPDtlBExch
		{
			get
			{
				return m_nRPDtlBExch;
			}
			set
			{
				m_nRPDtlBExch = value;
				FieldToNotNull("nRPDtlBExch");
			}
		}

		/// <summary>
		/// jalrabexRPDtl1.nRPDtlPayTAmt (Numeric,14,2)
		/// </summary>
		public decimal nRPDtlPayTAmt
		{
			get
			{
				return m_nRPDtlPayTAmt;
			}
			set
			{
				m_nRPDtlPayTAmt = value;
				FieldToNotNull("nRPDtlPayTAmt");
			}
		}

		/// <summary>
		/// jalrabexRPDtl1.nRPDtlPayAAmt (Numeric,14,2)
		/// </summary>
		public decimal nRPDtlPayAAmt
		{
			get
			{
				return m_nRPDtlPayAAmt;
			}
			set
			{
				m_nRPDtlPayAAmt = value;
				FieldToNotNull("nRPDtlPayAAmt");
			}
		}

		/// <summary>
		/// jalrabexRPDtl1.sJobCode (nvarchar,20) conflict check
		/// </summary>
		public string sJobCode
		{
			get
			{
				return m_sJobCode;
			}
			set
			{
				m_sJobCode = value;
				// Text can be set to null - Set Val Control Later on
				if (value == null || value.Trim()=="")
					FieldToNull("sJobCode");
				else
					FieldToNotNull("sJobCode");
			}
		}

		/// <summary>
		/// jalrabexRPDtl1.sCostCode (nvarchar,20) conflict check
		/// </summary>
		public string sCostCode
		{
			get
			{
				return m_sCostCode;
			}
			set
			{
				m_sCostCode = value;
				// Text can be set to null - Set Val Control Later on
				if (value == null || value.Trim()=="")
					FieldToNull("sCostCode");
				else
					FieldToNotNull("sCostCode");
			}
		}

		/// <summary>
		/// jalrabexRPDtl1.isRPDtlDeposit (bit)
		/// </summary>
		public bool isRPDtlDeposit
		{
			get
			{
				return m_isRPDtlDeposit;
			}
			set
			{
				m_isRPDtlDeposit = value;
				FieldToNotNull("isRPDtlDeposit");
			}
		}

		/// <summary>
		/// jalrabexRPDtl1.sChartCode (nvarchar,20) conflict check
		/// </summary>
		public string sChartCode
		{
			get
			{
				return m_sChartCode;
			}
			set
			{
				m_sChartCode = value;
				// Text can be set to null - Set Val Control Later on
				if (value == null || value.Trim()=="")
					FieldToNull("sChartCode");
				else
					FieldToNotNull("sChartCode");
			}
		}

		/// <summary>
		/// jalrabexRPDtl1.sInsert_id (nvarchar,50) conflict check
		/// </summary>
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

		/// <summary>
		/// jalrabexRPDtl1.dtInsert_dt (DateTime)
		/// </summary>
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

		/// <summary>
		/// jalrabexRPDtl1.sLastUpdate_id (nvarchar,50) conflict check
		/// </summary>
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

		/// <summary>
		/// jalrabexRPDtl1.dtLastUpdate_dt (DateTime) conflict check
		/// </summary>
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
		/// jalrabexRPDtl1.iConcurrency_id (smallint)
		/// </summary>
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


		#endregion

		#region Constructor

		/// <summary>
		/// Load default values
		/// </summary>
		public RPDtl1DC()
		{
			//Primary Key Fields
			PKFields = new String[1] {
				"iRPDtl_id"};
		}
		/// <summary>
		/// Constructor for setting Connection
		/// </summary>
		/// <param name="cn">SqlConnection</param>
		public RPDtl1DC(SqlConnection cn):this()
		{
			Connection = cn;
		}
		#endregion

		#region SqlCommands

		/// <summary>
		/// Load properties for given PK
		/// </summary>
		/// <param name="iPK"></param>
		public virtual void LoadByPK(int iPK)
		{
			// WhereFilter stays at PrimaryKey after this call, so a later UpdateSQL, DeleteSQL or
			// Delete on this instance targets the same key.
			WhereFilter = WhereFilters.PrimaryKey;
			iRPDtl_id = iPK;
			m_DataSet = VALNOLIAUtility.getDataSet(SelectSQL(), Connection);
			m_TotalRows = m_DataSet.Tables[0].Rows.Count;
			// With zero or several matching rows the index becomes -1 before FillProperties runs.
			if (m_TotalRows==1)
				iDataTableIndex = 0;
			else
				iDataTableIndex = -1;
			FillProperties();
		}
		/// <summary>
		/// Insert
		/// </summary>
		public virtual void Insert()
		{
			VALNOLIAUtility.ExecuteNonQuery(InsertSQL(), Connection);
		}

		/// <summary>
		/// Update for given PK
		/// </summary>
		/// <param name="iPK"></param>
		public virtual void UpdateByPK(int iPK)
		{
			WhereFilter = WhereFilters.PrimaryKey;
			iRPDtl_id = iPK;
			VALNOLIAUtility.ExecuteNonQuery(UpdateSQL(), Connection);
		}

		/// <summary>
		/// Delete for given PK
		/// </summary>
		/// <param name="iPK"></param>
		public virtual void DeleteByPK(int iPK)
		{
			WhereFilter = WhereFilters.PrimaryKey;
			iRPDtl_id = iPK;
			VALNOLIAUtility.ExecuteNonQuery(DeleteSQL(), Connection);
		}

		/// <summary>
		/// Delete with filter
		/// </summary>
		/// <param name="isZeroRowsOK">not used</param>
		public virtual void Delete(bool isZeroRowsOK)
		{
			// isZeroRowsOK is ignored; the delete removes whatever the current WhereFilter
			// selects, which with None is every row.
			VALNOLIAUtility.ExecuteNonQuery(DeleteSQL(), Connection);
		}

		/// <summary>
		/// Open DataReader 
		/// </summary>
		/// <param name="isUseBuffer">true is to use Dataset instead of DataReader - better performance but more memory</param>
		public void Open(Boolean isUseBuffer)
		{
			// Resetting the index makes Read start again at the first row of the newly fetched
			// data.
			iDataTableIndex = 0;
			if (isUseBuffer)
				m_DataSet = VALNOLIAUtility.getDataSetBuffer(SelectSQL(), Connection);
			else
				m_DataSet = VALNOLIAUtility.getDataSet(SelectSQL(), Connection);
			m_TotalRows = m_DataSet.Tables[0].Rows.Count;
		}

		/// <summary>
		/// DataReader Read - must Open before calling Read
		/// </summary>
		/// <returns>true if there is a next row</returns>
		public bool Read()
		{
			// Read fills from the current row, then advances; with 3 rows it returns true at
			// indexes 0, 1 and 2 and false at 3.
			if (iDataTableIndex > m_DataSet.Tables[0].Rows.Count-1)
				return false;
			else
			{
				FillProperties();
				iDataTableIndex++;
				return true;
			}
		}

		/// <summary>
		/// Fills and returns the DataSet for the select command
		/// </summary>
		/// <returns>DataSet</returns>
		public DataSet GetDataSet()
		{
			// Only m_DataSet is replaced here; m_TotalRows and the row index keep their values
			// from the last Open or LoadByPK.
			m_DataSet = VALNOLIAUtility.getDataSet(SelectSQL(), Connection);
			return m_DataSet;
		}

		#endregion

		#region SqlCommandText

		/// <summary>
		/// Select Command
		/// </summary>
		/// <returns></returns>
		public override string SelectSQL()
		{
			switch(m_SelectFilter)
			{
				// The custom text is returned verbatim, so the WhereFilter and OrderByFilter
				// settings are not applied.
				case SelectFilters.VALNOLIASelectCustom:
					return VALNOLIASelectCustom;
				case SelectFilters.All:
					return "SELECT * FROM jalrabexRPDtl1 " + WhereFilterGet() + OrderByFilterGet();
				default:
					return "SELECT * FROM jalrabexRPDtl1 " + WhereFilterGet() + OrderByFilterGet();
			}
		}

		/// <summary>
		/// Insert command
		/// </summary>
		/// <returns></returns>
		public override string InsertSQL()
		{
			// The MAX query runs before every insert even when PKGenerate is false; its result is
			// then discarded.
			return InsertSQL(GetNewPrimaryKey());
		}
		/// <summary>
		/// Insert command with transaction
		/// </summary>
		/// <returns></returns>
		public override String InsertSQL(SqlTransaction tr)
		{
			// The next key is read through the transaction, so the MAX sees rows already inserted
			// in that transaction.
			return InsertSQL(GetNewPrimaryKey(tr));
		}
		
		/// <summary>
		/// Insert command with a Primary Key
		/// </summary>
		/// <returns></returns>
		public override string InsertSQL(int iNextID)
		{
			// Each built INSERT resets the concurrency counter to 1 on this object.
			iConcurrency_id =1;
			// When PKGenerate is false the caller's iRPDtl_id goes into the INSERT unchanged.
			if (m_PKGenerate)
				m_iRPDtl_id = iNextID;

			// The column list and the VALUES list must stay in the same order and count; adding a
			// column means adding it in both.
			string sqlcmd = "INSERT INTO jalrabexRPDtl1 (";
			sqlcmd += "iRPDtl_id" ;
			sqlcmd += ", sCompanyCode" ;
			sqlcmd += ", sRPNum" ;
			sqlcmd += ", sRPDtlRef" ;
			sqlcmd += ", sRPDtlRefNum" ;
			sqlcmd += ", sRPDtlType" ;
			sqlcmd += ", sRPDtlDescription" ;
			sqlcmd += ", nRPDtlExchange" ;
			sqlcmd += ", sCurrencyCode" ;
			sqlcmd += ", nRPDtlTAmt" ;
			sqlcmd += ", nRPDtlAAmt" ;
			sqlcmd += ", nRPDtlBExch" ;
			sqlcmd += ", nRPDtlPayTAmt" ;
			sqlcmd += ", nRPDtlPayAAmt" ;
			sqlcmd += ", sJobCode" ;
			sqlcmd += ", sCostCode" ;
			sqlcmd += ", isRPDtlDeposit" ;
			sqlcmd += ", sChartCode" ;
			sqlcmd += ", sInsert_id" ;
			sqlcmd += ", dtInsert_dt" ;
			sqlcmd += ", sLastUpdate_id" ;
			sqlcmd += ", dtLastUpdate_dt" ;
			sqlcmd += ", iConcurrency_id" ;
			sqlcmd += ") VALUES (";
			// The key is embedded unquoted as a number.
			sqlcmd += "" + iRPDtl_id + "";
			
			sqlcmd += ", " + StringToSQLCMDValue("sCompanyCode", sCompanyCode) + "";
			sqlcmd += ", " + StringToSQLCMDValue("sRPNum", sRPNum) + "";
			sqlcmd += ", " + StringToSQLCMDValue("sRPDtlRef", sRPDtlRef) + "";
			sqlcmd += ", " + StringToSQLCMDValue("sRPDtlRefNum", sRPDtlRefNum) + "";
			sqlcmd += ", " + StringToSQLCMDValue("sRPDtlType", sRPDtlType) + "";
			sqlcmd += ", " + StringToSQLCMDValue("sRPDtlDescription", sRPDtlDescription) + "";
			sqlcmd += ", " + DoubleToSQLCMDValue("nRPDtlExchange", nRPDtlExchange) + "";
			sqlcmd += ", " + StringToSQLCMDValue("sCurrencyCode", sCurrencyCode) + "";
			sqlcmd += ", " + DoubleToSQLCMDValue("nRPDtlTAmt", nRPDtlTAmt) + "";
			sqlcmd += ", " + DoubleToSQLCMDValue("nRPDtlAAmt", nRPDtlAAmt) + "";
			sqlcmd += ", " + DoubleToSQLCMDValue("nRPDtlBExch", nRPDtlBExch) + "";
			sqlcmd += ", " + DoubleToSQLCMDValue("nRPDtlPayTAmt", nRPDtlPayTAmt) + "";
			sqlcmd += ", " + DoubleToSQLCMDValue("nRPDtlPayAAmt", nRPDtlPayAAmt) + "";
			sqlcmd += ", " + StringToSQLCMDValue("sJobCode", sJobCode) + "";
			sqlcmd += ", " + StringToSQLCMDValue("sCostCode", sCostCode) + "";
			sqlcmd += ", " + BoolToSQLCMDValue("isRPDtlDeposit", isRPDtlDeposit) + "";
			sqlcmd += ", " + StringToSQLCMDValue("sChartCode", sChartCode) + "";
			sqlcmd += ", " + StringToSQLCMDValue("sInsert_id", sInsert_id) + "";
			sqlcmd += ", " + DateTimeToSQLCMDValue("dtInsert_dt", dtInsert_dt) + "";
			sqlcmd += ", " + StringToSQLCMDValue("sLastUpdate_id", sLastUpdate_id) + "";
			sqlcmd += ", " + DateTimeToSQLCMDValue("dtLastUpdate_dt", dtLastUpdate_dt) + "";
			sqlcmd += ", " + Int16ToSQLCMDValue("iConcurrency_id", iConcurrency_id) + "";
			
			sqlcmd +=")";

			return sqlcmd;
		}

		/// <summary>
		/// Update command - only updates fields that were set and sets the others as DEFAULT
		/// </summary>
		/// <returns></returns>
		public override string UpdateSQL()
		{
			// The counter is bumped each time the command text is built, so building it twice
			// without executing skips a value; as a short it passes 32767 and, in the default
			// unchecked context, wraps to -32768.
			iConcurrency_id+=1;
			
 			string sqlcmd = "UPDATE jalrabexRPDtl1 SET ";
			sqlcmd += "sCompanyCode = " + StringToSQLCMDValue("sCompanyCode", sCompanyCode) + ", ";
			sqlcmd += "sRPNum = " + StringToSQLCMDValue("sRPNum", sRPNum) + ", ";
			sqlcmd += "sRPDtlRef = " + StringToSQLCMDValue("sRPDtlRef", sRPDtlRef) + ", ";
			sqlcmd += "sRPDtlRefNum = " + StringToSQLCMDValue("sRPDtlRefNum", sRPDtlRefNum) + ", ";
			sqlcmd += "sRPDtlType = " + StringToSQLCMDValue("sRPDtlType", sRPDtlType) + ", ";
			sqlcmd += "sRPDtlDescription = " + StringToSQLCMDValue("sRPDtlDescription", sRPDtlDescription) + ", ";
			sqlcmd += "nRPDtlExchange = " + DoubleToSQLCMDValue("nRPDtlExchange", nRPDtlExchange) + ", ";
			sqlcmd += "sCurrencyCode = " + StringToSQLCMDValue("sCurrencyCode", sCurrencyCode) + ", ";
			sqlcmd += "nRPDtlTAmt = " + DoubleToSQLCMDValue("nRPDtlTAmt", nRPDtlTAmt) + ", ";
			sqlcmd += "nRPDtlAAmt = " + DoubleToSQLCMDValue("nRPDtlAAmt", nRPDtlAAmt) + ", ";
			sqlcmd += "nRPDtlBExch = " + DoubleToSQLCMDValue("nRPDtlBExch", nRPDtlBExch) + ", ";
			sqlcmd += "nRPDtlPayTAmt = " + DoubleToSQLCMDValue("nRPDtlPayTAmt", nRPDtlPayTAmt) + ", ";
			sqlcmd += "nRPDtlPayAAmt = " + DoubleToSQLCMDValue("nRPDtlPayAAmt", nRPDtlPayAAmt) + ", ";
			sqlcmd += "sJobCode = " + StringToSQLCMDValue("sJobCode", sJobCode) + ", ";
			sqlcmd += "sCostCode = " + StringToSQLCMDValue("sCostCode", sCostCode) + ", ";
			sqlcmd += "isRPDtlDeposit = " + BoolToSQLCMDValue("isRPDtlDeposit", isRPDtlDeposit) + ", ";
			sqlcmd += "sChartCode = " + StringToSQLCMDValue("sChartCode", sChartCode) + ", ";
			sqlcmd += "sInsert_id = " + StringToSQLCMDValue("sInsert_id", sInsert_id) + ", ";
			sqlcmd += "dtInsert_dt = " + DateTimeToSQLCMDValue("dtInsert_dt", dtInsert_dt) + ", ";
			sqlcmd += "sLastUpdate_id = " + StringToSQLCMDValue("sLastUpdate_id", sLastUpdate_id) + ", ";
			sqlcmd += "dtLastUpdate_dt = " + DateTimeToSQLCMDValue("dtLastUpdate_dt", dtLastUpdate_dt) + ", ";
			sqlcmd += "iConcurrency_id = " + Int16ToSQLCMDValue("iConcurrency_id", iConcurrency_id) + ", ";
			
			// Every SET entry ends in ", ", so the final two characters are cut before the WHERE
			// clause is appended.
			sqlcmd = sqlcmd.Substring(0, sqlcmd.Length - 2) + WhereFilterGet();

			return sqlcmd;
		}

		/// <summary>
		/// Delete command with Where Filter
		/// </summary>
		/// <returns></returns>
		public override string DeleteSQL()
		{
			// With WhereFilter at None no WHERE clause is added and the statement deletes every
			// row.
			string sqlcmd = "DELETE FROM jalrabexRPDtl1 ";
			sqlcmd += WhereFilterGet();
			return sqlcmd;
		}

		/// <summary>
		/// Where filter clause
		/// </summary>
		public string WhereFilterGet()
		{

			switch(m_WhereFilter)
			{
				case WhereFilters.sCompanyCode:
					// Text values go inside single quotes after passing through
					// ConvertStringForSQL.
					return " WHERE sCompanyCode = '" + ConvertStringForSQL(sCompanyCode) + "'";
				case WhereFilters.FK_jalrabexRPDtl1_jalrabexChart:
					return " WHERE sChartCode = '" + ConvertStringForSQL(sChartCode) + "'";
				case WhereFilters.FK_jalrabexRPDtl1_jalrabexCurrency:
					return " WHERE sCurrencyCode = '" + ConvertStringForSQL(sCurrencyCode) + "'";
				case WhereFilters.FK_jalrabexRPDtl1_jalrabexRP:
					return " WHERE sCompanyCode = '" + ConvertStringForSQL(sCompanyCode) + "' AND sRPNum = '" + ConvertStringForSQL(sRPNum) + "'";
				case WhereFilters.PK_jalrabexRPDtl1:
					// PK_jalrabexRPDtl1 and PrimaryKey yield the same clause.
					return " WHERE iRPDtl_id = " + iRPDtl_id + "";
				case WhereFilters.VALNOLIAWhereCustom:
					// The custom text follows a single space and nothing more, so it has to carry
					// its own WHERE keyword.
					return " " + VALNOLIAWhereCustom;
				case WhereFilters.PrimaryKey:
					return " WHERE iRPDtl_id = " + iRPDtl_id + "";
				case WhereFilters.None:
					return "";
				default:
					// Any unlisted enum value yields a clause that matches no row.
					return " WHERE 0 = 1";
			}

		}
		/// <summary>
		/// OrderBy filter clause
		/// </summary>
		public string OrderByFilterGet()
		{

			switch(m_OrderByFilter)
			{
				case OrderByFilters.sCompanyCode:
					return " ORDER BY sCompanyCode";
				case OrderByFilters.VALNOLIAOrderByCustom:
					// Unlike the custom WHERE, the ORDER BY keyword is added here, so the custom
					// value must omit it.
					return " ORDER BY " + VALNOLIAOrderByCustom;
				case OrderByFilters.None:
					return "";
				default:
					return "";
			}

		}

		/// <summary>
		/// Query RowCount
		/// </summary>
		/// <returns>int</returns>
		public int RowCount()
		{
			// This is the count cached by the last Open or LoadByPK, not a new query.
			return m_TotalRows;
		}
		#endregion

		#region Misc

		/// <summary>
		/// Fills Properties from Dataset
		/// </summary>
		private void FillProperties()
		{
			// Null flags are cleared first; the backing fields are then assigned directly, so the
			// setters' null/not-null flagging does not run for loaded values.
			AllFieldToNull();
			m_iRPDtl_id = FieldToInt32("iRPDtl_id");
			m_sCompanyCode = FieldToString("sCompanyCode");
			m_sRPNum = FieldToString("sRPNum");
			m_sRPDtlRef = FieldToString("sRPDtlRef");
			m_sRPDtlRefNum = FieldToString("sRPDtlRefNum");
			m_sRPDtlType = FieldToString("sRPDtlType");
			m_sRPDtlDescription = FieldToString("sRPDtlDescription");
			m_nRPDtlExchange = FieldToDouble("nRPDtlExchange");
			m_sCurrencyCode = FieldToString("sCurrencyCode");
			m_nRPDtlTAmt = FieldToDouble("nRPDtlTAmt");
			m_nRPDtlAAmt = FieldToDouble("nRPDtlAAmt");
			m_nRPDtlBExch = FieldToDouble("nRPDtlBExch");
			m_nRPDtlPayTAmt = FieldToDouble("nRPDtlPayTAmt");
			m_nRPDtlPayAAmt = FieldToDouble("nRPDtlPayAAmt");
			m_sJobCode = FieldToString("sJobCode");
			m_sCostCode = FieldToString("sCostCode");
			m_isRPDtlDeposit = FieldToBool("isRPDtlDeposit");
			m_sChartCode = FieldToString("sChartCode");
			m_sInsert_id = FieldToString("sInsert_id");
			m_dtInsert_dt = FieldToDateTime("dtInsert_dt");
			m_sLastUpdate_id = FieldToString("sLastUpdate_id");
			m_dtLastUpdate_dt = FieldToDateTime("dtLastUpdate_dt");
			m_iConcurrency_id = FieldToInt16("iConcurrency_id");

		}

		/// <summary>
		/// Save as XML
		/// </summary>
		/// <param name="xmlw">XmlWriter</param>
		public void SaveAsXML(XmlWriter xmlw)
		{
			xmlw.WriteStartElement("RPDtl1");
			// The key is written as an attribute and every other field as a child element;
			// LoadFromXML expects this exact layout.
			xmlw.WriteAttributeString("iRPDtl_id", m_iRPDtl_id.ToString());
			xmlw.WriteElementString("sCompanyCode", m_sCompanyCode);
			xmlw.WriteElementString("sRPNum", m_sRPNum);
			xmlw.WriteElementString("sRPDtlRef", m_sRPDtlRef);
			xmlw.WriteElementString("sRPDtlRefNum", m_sRPDtlRefNum);
			xmlw.WriteElementString("sRPDtlType", m_sRPDtlType);
			xmlw.WriteElementString("sRPDtlDescription", m_sRPDtlDescription);
			// Decimals and the boolean are written in the current culture, and LoadFromXML parses
			// them the same way, so a file only round-trips under a matching culture.
			xmlw.WriteElementString("nRPDtlExchange", m_nRPDtlExchange.ToString());
			xmlw.WriteElementString("sCurrencyCode", m_sCurrencyCode);
			xmlw.WriteElementString("nRPDtlTAmt", m_nRPDtlTAmt.ToString());
			xmlw.WriteElementString("nRPDtlAAmt", m_nRPDtlAAmt.ToString());
			xmlw.WriteElementString("nRPDtlBExch", m_nRPDtlBExch.ToString());
			xmlw.WriteElementString("nRPDtlPayTAmt", m_nRPDtlPayTAmt.ToString());
			xmlw.WriteElementString("nRPDtlPayAAmt", m_nRPDtlPayAAmt.ToString());
			xmlw.WriteElementString("sJobCode", m_sJobCode);
			xmlw.WriteElementString("sCostCode", m_sCostCode);
			xmlw.WriteElementString("isRPDtlDeposit", m_isRPDtlDeposit.ToString());
			xmlw.WriteElementString("sChartCode", m_sChartCode);
			xmlw.WriteElementString("sInsert_id", m_sInsert_id);
			xmlw.WriteElementString("dtInsert_dt", m_dtInsert_dt);
			xmlw.WriteElementString("sLastUpdate_id", m_sLastUpdate_id);
			xmlw.WriteElementString("dtLastUpdate_dt", m_dtLastUpdate_dt);
			xmlw.WriteElementString("iConcurrency_id", m_iConcurrency_id.ToString());
			xmlw.WriteEndElement();
		}

		/// <summary>
		/// Load properties from XML
		/// </summary>
		public void LoadFromXML(XmlNode xmlData)
		{
			// Values go through the public setters, so every field is flagged again and blank text
			// fields are flagged null; a missing element makes the indexer return null and the
			// InnerText read throw.
			iRPDtl_id = ConvertToInt32(xmlData.Attributes["iRPDtl_id"].Value);
			sCompanyCode = xmlData["sCompanyCode"].InnerText;
			sRPNum = xmlData["sRPNum"].InnerText;
			sRPDtlRef = xmlData["sRPDtlRef"].InnerText;
			sRPDtlRefNum = xmlData["sRPDtlRefNum"].InnerText;
			sRPDtlType = xmlData["sRPDtlType"].InnerText;
			sRPDtlDescription = xmlData["sRPDtlDescription"].InnerText;
			nRPDtlExchange = Convert.ToDecimal(xmlData["nRPDtlExchange"].InnerText);
			sCurrencyCode = xmlData["sCurrencyCode"].InnerText;
			nRPDtlTAmt = Convert.ToDecimal(xmlData["nRPDtlTAmt"].InnerText);
			nRPDtlAAmt = Convert.ToDecimal(xmlData["nRPDtlAAmt"].InnerText);
			nRPDtlBExch = Convert.ToDecimal(xmlData["nRPDtlBExch"].InnerText);
			nRPDtlPayTAmt = Convert.ToDecimal(xmlData["nRPDtlPayTAmt"].InnerText);
			nRPDtlPayAAmt = Convert.ToDecimal(xmlData["nRPDtlPayAAmt"].InnerText);
			sJobCode = xmlData["sJobCode"].InnerText;
			sCostCode = xmlData["sCostCode"].InnerText;
			isRPDtlDeposit = Convert.ToBoolean(xmlData["isRPDtlDeposit"].InnerText);
			sChartCode = xmlData["sChartCode"].InnerText;
			sInsert_id = xmlData["sInsert_id"].InnerText;
			dtInsert_dt = xmlData["dtInsert_dt"].InnerText;
			sLastUpdate_id = xmlData["sLastUpdate_id"].InnerText;
			dtLastUpdate_dt = xmlData["dtLastUpdate_dt"].InnerText;
			iConcurrency_id = Convert.ToInt16(xmlData["iConcurrency_id"].InnerText);

		}

		/// <summary>
		/// Generate command to get a New PrimaryKey
		/// </summary>
		/// <returns></returns>
		public int GetNewPrimaryKey()
		{
			// The next key is the current maximum plus one, e.g. a largest iRPDtl_id of 41 gives
			// 42.
			string sqlcmd = "SELECT MAX(iRPDtl_id) FROM jalrabexRPDtl1";
			return ConvertToInt32(VALNOLIAUtility.ExecuteScalar(sqlcmd, Connection))+1;
		}
		private int GetNewPrimaryKey(SqlTransaction tr)
		{
			string sqlcmd = "SELECT MAX(iRPDtl_id) FROM jalrabexRPDtl1";
			// Same query as the overload above, run on the transaction's connection.
			return ConvertToInt32(VALNOLIAUtility.ExecuteScalar(sqlcmd, (IDbTransaction)tr))+1;
		}

		#endregion
	}

}
