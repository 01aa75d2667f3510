/*
 * Maps the table jalrabexRPDtl1_Log onto an object whose properties hold one row, and builds the
 * SELECT, INSERT, UPDATE and DELETE text for it by splicing property values into SQL strings.
 * Filter enums set by the caller decide the WHERE and ORDER BY clauses that SelectSQL, UpdateSQL
 * and DeleteSQL append. The filter, and any iRPDtl_id or iRP_id value it reads, must therefore be
 * set before the SQL is built. Rows are read either by Open followed by repeated Read calls, or by
 * LoadByPK for one row, and FillProperties copies each row into the backing fields. SaveAsXML and
 * LoadFromXML carry the same fields to and from XML.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Xml;

namespace JALRABEX.BusinessLayer
{
	/// <summary>
	/// Adds the columns, filters and SQL text for one table on top of ISCDDC, which supplies
	/// Connection, m_DataSet, m_TotalRows, iDataTableIndex, the custom filter strings, the
	/// FieldToNull/FieldToNotNull markers and the value helpers used below.
	/// </summary>
	public class RPDtl1_LogDC : ISCDDC
	{
		#region "Constructors"
		public RPDtl1_LogDC(): base()
		{
			// PKFields tells the base which column is the key; iRPDtl_id is its single entry.
			PKFields = new String[1];
			PKFields[0] = "iRPDtl_id";
		}
	
		/// <summary>
		/// Chains to the parameterless constructor first, so PKFields is set before Connection is
		/// stored.
		/// </summary>
		public RPDtl1_LogDC(SqlConnection cn): this()
		{
			Connection = cn;
		}
		
		#endregion
		#region "Enum Properties"
		/// <summary>
		/// Only iRP_id and ISCDOrderByCustom produce an ORDER BY; None and any other value add
		/// nothing (see OrderByFilterGet).
		/// </summary>
		public enum OrderByFilters
		{
			iRP_id = 1,
			None = 0, // no filter
			ISCDOrderByCustom = 255,
		}
	
		public enum SelectFilters
		{
			All = 0, // Default = *
			ISCDSelectCustom = 255, // Custom Select
		}
	
		/// <summary>
		/// iRP_id and FK_jalrabexRPDtl1_Log_jalrabexRP_Log build the same clause, as do
		/// PK_jalrabexRPDtl1_Log_1 and PrimaryKey. A new instance starts at None (value 0), which
		/// yields no WHERE clause at all.
		/// </summary>
		public enum WhereFilters
		{
			iRP_id = 1,
			FK_jalrabexRPDtl1_Log_jalrabexRP_Log = 2,
			PK_jalrabexRPDtl1_Log_1 = 3,
			None = 0,
			ISCDWhereCustom = 255,
			PrimaryKey = 256,
		}
		
		#endregion
		#region "Filter Properties"

		private RPDtl1_LogDC.SelectFilters m_SelectFilter;
		public RPDtl1_LogDC.SelectFilters SelectFilter
		{
			get { return m_SelectFilter; }
			set { m_SelectFilter = value; }
		}

		private RPDtl1_LogDC.WhereFilters m_WhereFilter;
		public  RPDtl1_LogDC.WhereFilters WhereFilter
		{
			get { return m_WhereFilter; }
			set { m_WhereFilter = value; }
		}

		private RPDtl1_LogDC.OrderByFilters m_OrderByFilter;
		public RPDtl1_LogDC.OrderByFilters OrderByFilter
		{
			get { return m_OrderByFilter; }
			set { m_OrderByFilter = value; }
		}
		
		/// <summary>
		/// When true, InsertSQL(int) overwrites iRPDtl_id with the id it is given; when false,
		/// whatever iRPDtl_id already holds is inserted.
		/// </summary>
		private bool m_PKGenerate = true; 

		public bool PKGenerate
		{
			get { return m_PKGenerate; }
			set { m_PKGenerate = value; }
		}
		#endregion
		#region "Individual Properties - All Fields"
		/* Key Fields */
		private int m_iRPDtl_id;
		/// <summary>
		/// Unlike the other setters, this one leaves the null markers alone. LoadByPK, UpdateByPK
		/// and DeleteByPK assign the key through it before building their SQL.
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
		
		/// <summary>
		/// The SQL methods spell the table name out themselves instead of reading this property, so
		/// a rename must change both places.
		/// </summary>
		public string TableName
		{
			get
			{
				return "jalrabexRPDtl1_Log";
			}
		}
		
		/* Fields */
		private int m_iRP_id;
		/// <summary>
		/// Numeric, bool and required-string setters always mark the field not null, so assigning 0
		/// still counts as a supplied value.
		/// </summary>
		public int iRP_id 
		{
			get
			{
				return m_iRP_id;
			}
			set
			{
				m_iRP_id = value;
				FieldToNotNull("iRP_id");
			}
		}
		
		private string m_sCompanyCode = "";
		public string sCompanyCode 
		{
			get
			{
				return m_sCompanyCode;
			}
			set
			{
				m_sCompanyCode = value;
				FieldToNotNull("sCompanyCode");
			}
		}
		
		private string m_sRPNum = "";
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
		
		private string m_sRPDtlRef = "";
		public string sRPDtlRef 
		{
			get
			{
				return m_sRPDtlRef;
			}
			set
			{
				m_sRPDtlRef = value;
				// Null or whitespace-only text marks the column null, but the backing field keeps
				// the value as given; for example "  " is stored as "  ".
				if (value == null || value.Trim() == "")
					FieldToNull("sRPDtlRef");
				else
					FieldToNotNull("sRPDtlRef");
			}
		}
		
		private string m_sRPDtlRefNum = "";
		public string sRPDtlRefNum 
		{
			get
			{
				return m_sRPDtlRefNum;
			}
			set
			{
				m_sRPDtlRefNum = value;
				if (value == null || value.Trim() == "")
					FieldToNull("sRPDtlRefNum");
				else
					FieldToNotNull("sRPDtlRefNum");
			}
		}
		
		private string m_sRPDtlType = "";
		public string sRPDtlType 
		{
			get
			{
				return m_sRPDtlType;
			}
			set
			{
				m_sRPDtlType = value;
				if (value == null || value.Trim() == "")
					FieldToNull("sRPDtlType");
				else
					FieldToNotNull("sRPDtlType");
			}
		}
		
		private string m_sRPDtlDescription = "";
		public string sRPDtlDescription 
		{
			get
			{
				return m_sRPDtlDescription;
			}
			set
			{
				m_sRPDtlDescription = value;
				if (value == null || value.Trim() == "")
					FieldToNull("sRPDtlDescription");
				else
					FieldToNotNull("sRPDtlDescription");
			}
		}
		
		private decimal m_nRPDtlExchange;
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
		
		private string m_sCurrencyCode = "";
		public string sCurrencyCode 
		{
			get
			{
				return m_sCurrencyCode;
			}
			set
			{
				m_sCurrencyCode = value;
				if (value == null || value.Trim() == "")
					FieldToNull("sCurrencyCode");
				else
					FieldToNotNull("sCurrencyCode");
			}
		}
		
		private decimal m_nRPDtlTAmt;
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
		
		private decimal m_nRPDtlAAmt;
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
		
		private decimal m_nRPDtlBExch;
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
		
		private decimal m_nRPDtlPayTAmt;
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
		
		private decimal m_nRPDtlPayAAmt;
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
		
		private string m_sJobCode = "";
		public string sJobCode 
		{
			get
			{
				return m_sJobCode;
			}
			set
			{
				m_sJobCode = value;
				if (value == null || value.Trim() == "")
					FieldToNull("sJobCode");
				else
					FieldToNotNull("sJobCode");
			}
		}
		
		private string m_sCostCode = "";
		public string sCostCode 
		{
			get
			{
				return m_sCostCode;
			}
			set
			{
				m_sCostCode = value;
				if (value == null || value.Trim() == "")
					FieldToNull("sCostCode");
				else
					FieldToNotNull("sCostCode");
			}
		}
		
		private bool m_isRPDtlDeposit;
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
		
		private string m_sChartCode = "";
		public string sChartCode 
		{
			get
			{
				return m_sChartCode;
			}
			set
			{
				m_sChartCode = value;
				if (value == null || value.Trim() == "")
					FieldToNull("sChartCode");
				else
					FieldToNotNull("sChartCode");
			}
		}
		
		/// <summary>
		/// Has no initializer, so it stays null until it is set or loaded, unlike the string fields
		/// above, which start as "".
		/// </summary>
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
				FieldToNotNull("sInsert_id");
			}
		}
		
		/// <summary>
		/// Held as a string, not a DateTime; the XML methods copy it as plain text, and only the
		/// SQL helper and FieldToDateTime deal with it as a date.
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
		/// Row version counter: InsertSQL(int) sets it to 1, and each UpdateSQL call adds one
		/// before writing it.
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
	
		#endregion
		#region "Methods"
		/// <summary>
		/// Points the WHERE filter at the key and queries with the current SelectFilter. Exactly
		/// one matching row sets the index to 0, and FillProperties then loads it. The PrimaryKey
		/// filter stays set afterwards, so a later Delete or UpdateSQL targets this key.
		/// </summary>
		public virtual void LoadByPK (int iPK)
		{
			WhereFilter = RPDtl1_LogDC.WhereFilters.PrimaryKey;
			iRPDtl_id = iPK;
			// If SelectFilter is ISCDSelectCustom, SelectSQL returns the custom text as it stands,
			// and the key filter set above is not applied.
			m_DataSet=VALNOLIAUtility.getDataSet(SelectSQL(), Connection);
			m_TotalRows=m_DataSet.Tables[0].Rows.Count;
			// Zero rows, or more than one, leave the index at -1, and FillProperties runs anyway.
			if (m_TotalRows == 1)
				iDataTableIndex = 0;
			else
				iDataTableIndex = -1;
			FillProperties();
		}
		
		/// <summary>
		/// The base's InsertInOwnTransaction carries out the insert; the text comes from the
		/// InsertSQL overloads below.
		/// </summary>
		public virtual void Insert ()
		{
			InsertInOwnTransaction();
		}		
		
		/// <summary>
		/// Writes every column from the current property values. Load or set all of them first,
		/// because fields left at their defaults overwrite the stored row. The version counter also
		/// rises by one in memory.
		/// </summary>
		public virtual void UpdateByPK(int iPK)
		{
			WhereFilter = RPDtl1_LogDC.WhereFilters.PrimaryKey;
			iRPDtl_id = iPK;
			VALNOLIAUtility.ExecuteNonQuery(UpdateSQL(), Connection);
		}		
		
		/// <summary>
		/// Leaves WhereFilter at PrimaryKey afterwards, like LoadByPK and UpdateByPK.
		/// </summary>
		public virtual void DeleteByPK(int iPK)
		{
			WhereFilter = RPDtl1_LogDC.WhereFilters.PrimaryKey;
			iRPDtl_id = iPK;
			VALNOLIAUtility.ExecuteNonQuery(DeleteSQL(), Connection);
		}				

		/// <summary>
		/// Uses whichever WhereFilter is current. With None, the statement has no WHERE clause and
		/// reaches every row of the table.
		/// </summary>
		public virtual void Delete(bool isZeroRowsOK)
		{
			VALNOLIAUtility.ExecuteNonQuery(DeleteSQL(), Connection);
		}	
		
		/// <summary>
		/// Resets the cursor to the first row before fetching. isUseBuffer chooses between the two
		/// VALNOLIAUtility fetch calls, and m_TotalRows records the row count for RowCount.
		/// </summary>
		public void Open(bool isUseBuffer)
		{
			iDataTableIndex = 0;
			if (isUseBuffer)
				m_DataSet=VALNOLIAUtility.getDataSetBuffer(SelectSQL(), Connection);
			else
				m_DataSet=VALNOLIAUtility.getDataSet(SelectSQL(), Connection);
			
			m_TotalRows=m_DataSet.Tables[0].Rows.Count;
		}
		
		/// <summary>
		/// Fills the properties from the row at the cursor, then advances it. For example, with two
		/// rows: index 0 loads row 0 and returns true, index 1 loads row 1 and returns true, and
		/// index 2 is greater than 1, so it returns false. Open must run first so m_DataSet exists.
		/// </summary>
		public bool Read()
		{
			if (iDataTableIndex > m_DataSet.Tables[0].Rows.Count - 1)
				return false;
			else
			{
				FillProperties();
				iDataTableIndex += 1;
				return true;
			}
		}
	
		/// <summary>
		/// Replaces m_DataSet but does not reset iDataTableIndex or m_TotalRows, so RowCount and
		/// the next Read still use the earlier count and position.
		/// </summary>
		public DataSet GetDataSet()
		{
			m_DataSet=VALNOLIAUtility.getDataSet(SelectSQL(), Connection);
			return m_DataSet;
		}	
		
		/// <summary>
		/// A custom select is returned verbatim, so the WHERE and ORDER BY filters are not appended
		/// to it; every other value selects all columns with both filters added.
		/// </summary>
		public override String SelectSQL()
		{
			switch (m_SelectFilter)
			{
				case RPDtl1_LogDC.SelectFilters.ISCDSelectCustom:
					return VALNOLIASelectCustom;
				case RPDtl1_LogDC.SelectFilters.All:  //No SELECT Filter option set so use All as default
				default:
					return "SELECT * FROM jalrabexRPDtl1_Log " + WhereFilterGet() + OrderByFilterGet();
			}
		}
		
		/// <summary>
		/// Outside a transaction, the next key comes from the unlocked MAX query in
		/// GetNewPrimaryKey().
		/// </summary>
		public override String InsertSQL()
		{
			return InsertSQL(GetNewPrimaryKey());
		}		

		/// <summary>
		/// Inside a transaction, the next key comes from the locking query, so the read maximum
		/// stays held until the transaction ends.
		/// </summary>
		public override String InsertSQL(SqlTransaction tr)
		{
			return InsertSQL(GetNewPrimaryKey(tr));
		}	

		/// <summary>
		/// Starts the version counter at 1 through its setter, then takes iNextID as the key only
		/// when PKGenerate is true. The column list and the value list must stay in the same order.
		/// </summary>
		public override String InsertSQL(int iNextID)
		{
			iConcurrency_id = 1;
			if (m_PKGenerate) m_iRPDtl_id = iNextID;
			string strInsert = "INSERT INTO jalrabexRPDtl1_Log (iRPDtl_id";
		strInsert += ", iRP_id";
		strInsert += ", sCompanyCode";
		strInsert += ", sRPNum";
		strInsert += ", sRPDtlRef";
		strInsert += ", sRPDtlRefNum";
		strInsert += ", sRPDtlType";
		strInsert += ", sRPDtlDescription";
		strInsert += ", nRPDtlExchange";
		strInsert += ", sCurrencyCode";
		strInsert += ", nRPDtlTAmt";
		strInsert += ", nRPDtlAAmt";
		strInsert += ", nRPDtlBExch";
		strInsert += ", nRPDtlPayTAmt";
		strInsert += ", nRPDtlPayAAmt";
		strInsert += ", sJobCode";
		strInsert += ", sCostCode";
		strInsert += ", isRPDtlDeposit";
		strInsert += ", sChartCode";
		strInsert += ", sInsert_id";
		strInsert += ", dtInsert_dt";
		strInsert += ", sLastUpdate_id";
		strInsert += ", dtLastUpdate_dt";
		strInsert += ", iConcurrency_id";
			// The key is concatenated as a raw int. Each of the other 23 values passes through a
			// helper that also gets the column name, in the same order as the column list, giving
			// 24 columns in all.
			strInsert = strInsert + ") VALUES (" + m_iRPDtl_id;
			strInsert = strInsert + ", " + Int32ToSQLCMDValue("iRP_id", iRP_id);
			strInsert = strInsert + ", " + StringToSQLCMDValue("sCompanyCode", sCompanyCode);
			strInsert = strInsert + ", " + StringToSQLCMDValue("sRPNum", sRPNum);
			strInsert = strInsert + ", " + StringToSQLCMDValue("sRPDtlRef", sRPDtlRef);
			strInsert = strInsert + ", " + StringToSQLCMDValue("sRPDtlRefNum", sRPDtlRefNum);
			strInsert = strInsert + ", " + StringToSQLCMDValue("sRPDtlType", sRPDtlType);
			strInsert = strInsert + ", " + StringToSQLCMDValue("sRPDtlDescription", sRPDtlDescription);
			strInsert = strInsert + ", " + DoubleToSQLCMDValue("nRPDtlExchange", nRPDtlExchange);
			strInsert = strInsert + ", " + StringToSQLCMDValue("sCurrencyCode", sCurrencyCode);
			strInsert = strInsert + ", " + DoubleToSQLCMDValue("nRPDtlTAmt", nRPDtlTAmt);
			strInsert = strInsert + ", " + DoubleToSQLCMDValue("nRPDtlAAmt", nRPDtlAAmt);
			strInsert = strInsert + ", " + DoubleToSQLCMDValue("nRPDtlBExch", nRPDtlBExch);
			strInsert = strInsert + ", " + DoubleToSQLCMDValue("nRPDtlPayTAmt", nRPDtlPayTAmt);
			strInsert = strInsert + ", " + DoubleToSQLCMDValue("nRPDtlPayAAmt", nRPDtlPayAAmt);
			strInsert = strInsert + ", " + StringToSQLCMDValue("sJobCode", sJobCode);
			strInsert = strInsert + ", " + StringToSQLCMDValue("sCostCode", sCostCode);
			strInsert = strInsert + ", " + BoolToSQLCMDValue("isRPDtlDeposit", isRPDtlDeposit);
			strInsert = strInsert + ", " + StringToSQLCMDValue("sChartCode", sChartCode);
			strInsert = strInsert + ", " + StringToSQLCMDValue("sInsert_id", sInsert_id);
			strInsert = strInsert + ", " + DateTimeToSQLCMDValue("dtInsert_dt", dtInsert_dt);
			strInsert = strInsert + ", " + StringToSQLCMDValue("sLastUpdate_id", sLastUpdate_id);
			strInsert = strInsert + ", " + DateTimeToSQLCMDValue("dtLastUpdate_dt", dtLastUpdate_dt);
			strInsert = strInsert + ", " + Int16ToSQLCMDValue("iConcurrency_id", iConcurrency_id);
			strInsert = strInsert + ")";
			return strInsert;
		}
	
		/// <summary>
		/// The counter rises before the SET list is built, so the new value is the one written;
		/// calling this twice raises it by two. The key column is not part of the SET list.
		/// </summary>
		public override String UpdateSQL()
		{
			iConcurrency_id += 1;
			string strUpdate = "UPDATE jalrabexRPDtl1_Log SET ";
			strUpdate = strUpdate + "iRP_id = " + Int32ToSQLCMDValue("iRP_id", iRP_id) + ", ";
			strUpdate = strUpdate + "sCompanyCode = " + StringToSQLCMDValue("sCompanyCode", sCompanyCode) + ", ";
			strUpdate = strUpdate + "sRPNum = " + StringToSQLCMDValue("sRPNum", sRPNum) + ", ";
			strUpdate = strUpdate + "sRPDtlRef = " + StringToSQLCMDValue("sRPDtlRef", sRPDtlRef) + ", ";
			strUpdate = strUpdate + "sRPDtlRefNum = " + StringToSQLCMDValue("sRPDtlRefNum", sRPDtlRefNum) + ", ";
			strUpdate = strUpdate + "sRPDtlType = " + StringToSQLCMDValue("sRPDtlType", sRPDtlType) + ", ";
			strUpdate = strUpdate + "sRPDtlDescription = " + StringToSQLCMDValue("sRPDtlDescription", sRPDtlDescription) + ", ";
			strUpdate = strUpdate + "nRPDtlExchange = " + DoubleToSQLCMDValue("nRPDtlExchange", nRPDtlExchange) + ", ";
			strUpdate = strUpdate + "sCurrencyCode = " + StringToSQLCMDValue("sCurrencyCode", sCurrencyCode) + ", ";
			strUpdate = strUpdate + "nRPDtlTAmt = " + DoubleToSQLCMDValue("nRPDtlTAmt", nRPDtlTAmt) + ", ";
			strUpdate = strUpdate + "nRPDtlAAmt = " + DoubleToSQLCMDValue("nRPDtlAAmt", nRPDtlAAmt) + ", ";
			strUpdate = strUpdate + "nRPDtlBExch = " + DoubleToSQLCMDValue("nRPDtlBExch", nRPDtlBExch) + ", ";
			strUpdate = strUpdate + "nRPDtlPayTAmt = " + DoubleToSQLCMDValue("nRPDtlPayTAmt", nRPDtlPayTAmt) + ", ";
			strUpdate = strUpdate + "nRPDtlPayAAmt = " + DoubleToSQLCMDValue("nRPDtlPayAAmt", nRPDtlPayAAmt) + ", ";
			strUpdate = strUpdate + "sJobCode = " + StringToSQLCMDValue("sJobCode", sJobCode) + ", ";
			strUpdate = strUpdate + "sCostCode = " + StringToSQLCMDValue("sCostCode", sCostCode) + ", ";
			strUpdate = strUpdate + "isRPDtlDeposit = " + BoolToSQLCMDValue("isRPDtlDeposit", isRPDtlDeposit) + ", ";
			strUpdate = strUpdate + "sChartCode = " + StringToSQLCMDValue("sChartCode", sChartCode) + ", ";
			strUpdate = strUpdate + "sInsert_id = " + StringToSQLCMDValue("sInsert_id", sInsert_id) + ", ";
			strUpdate = strUpdate + "dtInsert_dt = " + DateTimeToSQLCMDValue("dtInsert_dt", dtInsert_dt) + ", ";
			strUpdate = strUpdate + "sLastUpdate_id = " + StringToSQLCMDValue("sLastUpdate_id", sLastUpdate_id) + ", ";
			strUpdate = strUpdate + "dtLastUpdate_dt = " + DateTimeToSQLCMDValue("dtLastUpdate_dt", dtLastUpdate_dt) + ", ";
			strUpdate = strUpdate + "iConcurrency_id = " + Int16ToSQLCMDValue("iConcurrency_id", iConcurrency_id) + ", ";
			// Each assignment ends in ", ", and the last two characters are cut before the WHERE
			// is appended. For example, "...iConcurrency_id = 4, " becomes "...iConcurrency_id =
			// 4" followed by " WHERE iRPDtl_id = 7".
			strUpdate = strUpdate.Substring(0,strUpdate.Length-2) + WhereFilterGet();
			return strUpdate;
		}		

		/// <summary>
		/// Has no WHERE of its own; the filter text decides which rows are removed, and None
		/// removes them all.
		/// </summary>
		public override String DeleteSQL()
		{
			string strDelete = "DELETE FROM jalrabexRPDtl1_Log ";
			strDelete += WhereFilterGet();
			return strDelete;
		}		
			
		/// <summary>
		/// Builds the clause from the current iRP_id or iRPDtl_id, concatenated as an int; for
		/// example, iRP_id 12 gives " WHERE iRP_id = 12".
		/// </summary>
		public String WhereFilterGet()
		{
			switch (m_WhereFilter)
			{
				case RPDtl1_LogDC.WhereFilters.iRP_id:
					return " WHERE iRP_id = " + iRP_id;
				case RPDtl1_LogDC.WhereFilters.FK_jalrabexRPDtl1_Log_jalrabexRP_Log:
					return " WHERE iRP_id = " + iRP_id;
				case RPDtl1_LogDC.WhereFilters.PK_jalrabexRPDtl1_Log_1:
					return " WHERE iRPDtl_id = " + iRPDtl_id;
				// The custom text only gets a leading space, so it must contain the WHERE keyword
				// itself.
				case RPDtl1_LogDC.WhereFilters.ISCDWhereCustom:
					return " " + VALNOLIAWhereCustom;
				case RPDtl1_LogDC.WhereFilters.PrimaryKey: // call this from LoadByPK()
					return " WHERE iRPDtl_id = " + iRPDtl_id;
				case RPDtl1_LogDC.WhereFilters.None:
					return "";
				// Reached only for a value that is not a declared member, because a fresh instance
				// holds None, not an unset value.
				default: // WhereFilters not set so return WHERE 0=1 to protect table
					return " WHERE 0 = 1";
			}
		}
	
		/// <summary>
		/// Unlike the custom WHERE, the custom order text gets "ORDER BY" added in front, so it
		/// should hold only the column list.
		/// </summary>
		public String OrderByFilterGet()
		{
			switch (m_OrderByFilter)
			{
				case RPDtl1_LogDC.OrderByFilters.iRP_id:
					return " ORDER BY iRP_id";
				case RPDtl1_LogDC.OrderByFilters.ISCDOrderByCustom:
					return " ORDER BY " + VALNOLIAOrderByCustom;
				case RPDtl1_LogDC.OrderByFilters.None:
				default:
					return "";
			}
		}	
	
		/// <summary>
		/// Returns the count stored by Open or LoadByPK, not a fresh query.
		/// </summary>
		public int RowCount()
		{
			return m_TotalRows;
		}
		
		/// <summary>
		/// Calls AllFieldToNull, then reads each column of the current row straight into the
		/// backing fields. Because the public setters are bypassed, their
		/// FieldToNull/FieldToNotNull calls do not run here.
		/// </summary>
		private void FillProperties()
		{
			AllFieldToNull();
			m_iRPDtl_id = FieldToInt32("iRPDtl_id");
			m_iRP_id = FieldToInt32("iRP_id");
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
		/// Writes the key as an attribute and the other fields as child elements, with names
		/// matching those LoadFromXML looks up. A null string, such as an unset sInsert_id, is
		/// written as an empty element.
		/// </summary>
		public void SaveAsXML(XmlWriter xmlw)
		{
			xmlw.WriteStartElement("RPDtl1_Log");
			xmlw.WriteAttributeString("iRPDtl_id", m_iRPDtl_id.ToString());
			xmlw.WriteElementString("iRP_id", m_iRP_id.ToString());
			xmlw.WriteElementString("sCompanyCode", m_sCompanyCode);
			xmlw.WriteElementString("sRPNum", m_sRPNum);
			xmlw.WriteElementString("sRPDtlRef", m_sRPDtlRef);
			xmlw.WriteElementString("sRPDtlRefNum", m_sRPDtlRefNum);
			xmlw.WriteElementString("sRPDtlType", m_sRPDtlType);
			xmlw.WriteElementString("sRPDtlDescription", m_sRPDtlDescription);
			// decimal.ToString uses the current culture, and LoadFromXML's Convert.ToDecimal
			// parses with it too, so a round trip needs the same culture on both sides.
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
		/// Goes through the public setters, so the null markers are updated, unlike in
		/// FillProperties. Every element and the key attribute must be present, because a missing
		/// one makes the indexer return null and the .Value or .InnerText access fails.
		/// </summary>
		public void LoadFromXML(System.Xml.XmlNode xmlData)
		{
			iRPDtl_id = ConvertToInt32(xmlData.Attributes["iRPDtl_id"].Value);
			iRP_id = ConvertToInt32(xmlData["iRP_id"].InnerText);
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
			// Convert.ToBoolean accepts the "True"/"False" text that bool.ToString wrote.
			isRPDtlDeposit = Convert.ToBoolean(xmlData["isRPDtlDeposit"].InnerText);
			sChartCode = xmlData["sChartCode"].InnerText;
			sInsert_id = xmlData["sInsert_id"].InnerText;
			dtInsert_dt = xmlData["dtInsert_dt"].InnerText;
			sLastUpdate_id = xmlData["sLastUpdate_id"].InnerText;
			dtLastUpdate_dt = xmlData["dtLastUpdate_dt"].InnerText;
			iConcurrency_id = Convert.ToInt16(xmlData["iConcurrency_id"].InnerText);
		}
	
		/// <summary>
		/// Next key is the largest existing iRPDtl_id plus one; for example, a maximum of 41 gives
		/// 42. The query takes no lock, so the value is not reserved.
		/// </summary>
		public int GetNewPrimaryKey()
		{
			string strSelect = "SELECT MAX(iRPDtl_id) FROM jalrabexRPDtl1_Log";
			return ConvertToInt32(VALNOLIAUtility.ExecuteScalar(strSelect, Connection)) + 1;
		}

		private int GetNewPrimaryKey(SqlTransaction tr)
		{
			// UPDLOCK with HOLDLOCK keeps the lock on the read range until the transaction ends,
			// so another transaction running the same query waits instead of reading the same
			// maximum.
			string strSelect = "SELECT MAX(iRPDtl_id) FROM jalrabexRPDtl1_Log WITH (UPDLOCK, HOLDLOCK)";
			return ConvertToInt32(VALNOLIAUtility.ExecuteScalar(strSelect, tr)) + 1;
		}
		
		#endregion
		
	}
}
