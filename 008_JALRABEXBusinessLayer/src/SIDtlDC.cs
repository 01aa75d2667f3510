/*
 * Maps one row of the jalrabexSIDtl table onto typed properties and builds the SQL text to select,
 * insert, update and delete such rows. The caller sets WhereFilter, SelectFilter and
 * OrderByFilter, plus the properties a filter reads, before any method that builds SQL, because
 * WhereFilterGet and OrderByFilterGet read that object state when the statement is built. Open or
 * LoadByPK loads a DataSet into m_DataSet and sets m_TotalRows and iDataTableIndex. Read and
 * FillProperties then copy rows into the backing fields. Property setters report each column as
 * null or not null through FieldToNull and FieldToNotNull, and SaveAsXML and LoadFromXML copy the
 * same set of columns to and from an XML element.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Xml;
namespace JALRABEX.BusinessLayer
{
	/// <summary>
	/// SIDtlDC Data component.
	/// 
	/// A common problem that arises when you are building a multilayered 
	/// solution is how to pass data between the various tiers. You may be 
	/// tempted to try returning a SqlDataReader. This would keep you from 
	/// having to read the data twice, but it also would keep each of the child 
	/// objects open so that they could read the rows from the data reader. A 
	/// DataReader is locked to the connection that is creating it, and a better 
	/// solution is to use the data set as a means to pass the data from the 
	/// tiers. Despite some of the hype surrounding ADO.NET, you should be using a 
	/// data reader only when you have to: It is faster and lighter weight, but it 
	/// forces you to keep a connection open and the data reader locked until you 
	/// finish iterating through it. This can substantially hurt your application’s 
	/// performance.
	/// </summary>
	public class SIDtlDC : ISCDDC
	{
		// Data Members
		#region Class Constructor
		public SIDtlDC()
		{
			// Names iSIDtl_id as the only key column. The connection overload chains through
			// this(), so every instance gets this list whichever constructor is used.
			PKFields = new string []{"iSIDtl_id"};
		}
		/// <summary>
		/// Stores the connection. Every later SQL call here passes Connection, so it must be set
		/// this way or through the property before loading or saving.
		/// </summary>
		public SIDtlDC(SqlConnection cn):this()
		{
			this.Connection = cn;
		}
		#endregion

		#region Data Enum
		/// <summary>
		/// SelectSQL changes its output for VALNOLIASelectCustom only. All (0), the default, and
		/// any other value fall through to the generated SELECT * statement.
		/// </summary>
		public enum SelectFilters
		{
			All = 0,
			VALNOLIASelectCustom = 255
		}
		/// <summary>
		/// WhereFilterGet reads this value to choose a WHERE clause. PK_jalrabexSIDtl and
		/// PrimaryKey give the same clause. None is 0, which is the field's default, so a new
		/// object that never sets WhereFilter builds SELECT, UPDATE and DELETE text with no WHERE
		/// clause at all.
		/// </summary>
		public enum WhereFilters
		{
			sCompanyCode = 1,
			FK_jalrabexSIDtl_jalrabexItemDtl = 2,
			FK_jalrabexSIDtl_jalrabexJob = 3,
			FK_jalrabexSIDtl_jalrabexLocation = 4,
			FK_jalrabexSIDtl_jalrabexSI = 5,
			FK_jalrabexSIDtl_jalrabexTax = 6,
			FK_jalrabexSIDtl_jalrabexWarehouse = 7,
			FK_jalrabexSIDtlCredit_jalrabexChart = 8,
			FK_jalrabexSIDtlDebit_jalrabexChart = 9,
			FK_jalrabexSIDtlTax_jalrabexChart = 10,
			PK_jalrabexSIDtl = 11,
			None = 0,
			VALNOLIAWhereCustom = 255,
			PrimaryKey = 256
		}
		/// <summary>
		/// OrderByFilterGet reads this value to choose the ORDER BY clause. None (0) is the default
		/// and adds no ordering.
		/// </summary>
		public enum OrderByFilters
		{
			sCompanyCode = 1,
			None = 0,
			VALNOLIAOrderByCustom = 255
		}
		#endregion

		#region Data Members (Objects)
		/// <summary>
		/// These three fields start at 0, so a new instance means All, None and None until the
		/// caller changes them.
		/// </summary>
		SIDtlDC.SelectFilters m_SelectFilter;
		SIDtlDC.WhereFilters m_WhereFilter;
		SIDtlDC.OrderByFilters m_OrderByFilter;
		#endregion
		#region Set & Get Private Filters (Objects)
		public SelectFilters SelectFilter
		{
			get{return m_SelectFilter;}
			set{m_SelectFilter = value;}
		} // property: public SelectFilters SelectFilter
		public WhereFilters WhereFilter
		{
			get{return m_WhereFilter;}
			set{m_WhereFilter = value;}
		} // property: public WhereFilters WhereFilter
		public OrderByFilters OrderByFilter
		{
			get{return m_OrderByFilter;}
			set{m_OrderByFilter = value;}
		} // property: public OrderByFilters OrderByFilter
		#endregion
		#region Data Members
		/// <summary>
		/// True by default, so InsertSQL(int) overwrites m_iSIDtl_id with the generated key. When
		/// false, the id already in iSIDtl_id is inserted, but InsertSQL() and InsertSQL(tr) still
		/// run the MAX query first.
		/// </summary>
		private bool m_PKGenerate = true;
		public bool PKGenerate
		{
			get {return m_PKGenerate;}
			set {m_PKGenerate = value;}
		}
		/// <summary>
		/// Unlike the string fields below, the numeric and bool fields have no initializer, so they
		/// start at 0 or false until set or filled.
		/// </summary>
		private int m_iSIDtl_id ;
		private string m_sCompanyCode = "";
		private string m_sSINum = "";
		private string m_sSIDtlSN = "";
		private string m_sItemChart = "";
		private string m_sItemCode = "";
		private string m_sSIDtlDescription = "";
		private decimal m_nSIDtlQty ;
		private decimal m_nSIDtlPrice ;
		private decimal m_nSIDtlAmount ;
		private string m_sSIDtlUOM = "";
		private string m_sUOMCode = "";
		private string m_sTaxCode = "";
		private decimal m_nSIDtlTAmt ;
		private decimal m_nSIDtlTGst ;
		private decimal m_nSIDtlTTotal ;
		private decimal m_nSIDtlAAmt ;
		private decimal m_nSIDtlAGst ;
		private decimal m_nSIDtlATotal ;
		private decimal m_nSIDtlLAmt ;
		private decimal m_nSIDtlLGst ;
		private decimal m_nSIDtlLTotal ;
		private string m_sSIDtlRefNum = "";
		private int m_iSIDtlRefLine ;
		private string m_sDocuType = "";
		private string m_sSIDtlPermit = "";
		private string m_sWarehouseCode = "";
		private string m_sStockLocation = "";
		private string m_sStockLot = "";
		private string m_sJobCode = "";
		private string m_sCostCode = "";
		private bool m_isSIItemInventory ;
		private bool m_isSIItemRemark ;
		private string m_sSIChartDebit = "";
		private string m_sSIChartCredit = "";
		private string m_sSIChartTax = "";
		private string m_sSIDtlRemark = "";
		/// <summary>
		/// These four audit fields have no initializer and stay null until set or filled. The two
		/// date columns are held as strings here.
		/// </summary>
		private string m_sInsert_id;
		private string m_dtInsert_dt;
		private string m_sLastUpdate_id;
		private string m_dtLastUpdate_dt;
		private short m_iConcurrency_id;

		/// <summary>
		/// iSIDtl_id: no description available
		/// Database Type : Integer
		/// </summary>
		public int iSIDtl_id
		{
			// Unlike the other setters, this one does not call FieldToNotNull, so assigning the
			// key does not change any null flag.
			set {m_iSIDtl_id = value;}
			get {return m_iSIDtl_id;}
		}

		#region Miscellaneous Properties
		/// <summary>
		/// Gives the same table name that is written as a literal into every SQL statement below.
		/// </summary>
		public string TableName
		{
			get{return "jalrabexSIDtl";}
		}
		#endregion
		/// <summary>
		/// sCompanyCode: no description available
		/// Database Type : NVarChar
		/// </summary>
		public string sCompanyCode
		{
			set 
			{
				m_sCompanyCode = value;
				// Always flags the column as not null, even for an empty or null string. String
				// setters such as sSIDtlSN instead flag blank values as null.
				FieldToNotNull("sCompanyCode");
			}
			get {return m_sCompanyCode;}
		}

		/// <summary>
		/// sSINum: no description available
		/// Database Type : NVarChar
		/// </summary>
		public string sSINum
		{
			set 
			{
				m_sSINum = value;
				FieldToNotNull("sSINum");
			}
			get {return m_sSINum;}
		}

		/// <summary>
		/// sSIDtlSN: no description available
		/// Database Type : NVarChar
		/// </summary>
		public string sSIDtlSN
		{
			set 
			{
				m_sSIDtlSN = value;
				// A null, empty or whitespace-only value flags the column as null, yet the value
				// itself is stored unchanged. For example, "  " is kept in the field but flagged
				// null.
				if (value == null || value.Trim() == "") FieldToNull("sSIDtlSN"); else FieldToNotNull("sSIDtlSN");
			}
			get {return m_sSIDtlSN;}
		}

		/// <summary>
		/// sItemChart: no description available
		/// Database Type : NVarChar
		/// </summary>
		public string sItemChart
		{
			set 
			{
				m_sItemChart = value;
				// The same blank-to-null rule as sSIDtlSN applies here and to the other optional
				// string columns below.
				if (value == null || value.Trim() == "") FieldToNull("sItemChart"); else FieldToNotNull("sItemChart");
			}
			get {return m_sItemChart;}
		}

		/// <summary>
		/// sItemCode: no description available
		/// Database Type : NVarChar
		/// </summary>
		public string sItemCode
		{
			set 
			{
				m_sItemCode = value;
				// Whitespace counts as blank because of Trim, so " " flags the column as null just
				// as "" does.
				if (value == null || value.Trim() == "") FieldToNull("sItemCode"); else FieldToNotNull("sItemCode");
			}
			get {return m_sItemCode;}
		}

		/// <summary>
		/// sSIDtlDescription: no description available
		/// Database Type : NVarChar
		/// </summary>
		public string sSIDtlDescription
		{
			set 
			{
				m_sSIDtlDescription = value;
				if (value == null || value.Trim() == "") FieldToNull("sSIDtlDescription"); else FieldToNotNull("sSIDtlDescription");
			}
			get {return m_sSIDtlDescription;}
		}

		/// <summary>
		/// nSIDtlQty: no description available
		/// Database Type : Decimal
		/// </summary>
		public decimal nSIDtlQty
		{
			set 
			{
				m_nSIDtlQty = value;
				// Numeric setters always flag not null, so assigning 0 is recorded as a value, not
				// as a missing one.
				FieldToNotNull("nSIDtlQty");
			}
			get {return m_nSIDtlQty;}
		}

		/// <summary>
		/// nSIDtlPrice: no description available
		/// Database Type : Decimal
		/// </summary>
		public decimal nSIDtlPrice
		{
			set 
			{
				m_nSIDtlPrice = value;
				FieldToNotNull("nSIDtlPrice");
			}
			get {return m_nSIDtlPrice;}
		}

		/// <summary>
		/// nSIDtlAmount: no description available
		/// Database Type : Decimal
		/// </summary>
		public decimal nSIDtlAmount
		{
			set 
			{
				m_nSIDtlAmount = value;
				FieldToNotNull("nSIDtlAmount");
			}
			get {return m_nSIDtlAmount;}
		}

		/// <summary>
		/// sSIDtlUOM: no description available
		/// Database Type : NVarChar
		/// </summary>
		public string sSIDtlUOM
		{
			set 
			{
				m_sSIDtlUOM = value;
				// Applies the blank-to-null rule. The stored text is the caller's value as given,
				// with no trimming.
				if (value == null || value.Trim() == "") FieldToNull("sSIDtlUOM"); else FieldToNotNull("sSIDtlUOM");
			}
			get {return m_sSIDtlUOM;}
		}

		/// <summary>
		/// sUOMCode: no description available
		/// Database Type : NVarChar
		/// </summary>
		public string sUOMCode
		{
			set 
			{
				m_sUOMCode = value;
				if (value == null || value.Trim() == "") FieldToNull("sUOMCode"); else FieldToNotNull("sUOMCode");
			}
			get {return m_sUOMCode;}
		}

		/// <summary>
		/// sTaxCode: no description available
		/// Database Type : NVarChar
		/// </summary>
		public string sTaxCode
		{
			set 
			{
				m_sTaxCode = value;
				if (value == null || value.Trim() == "") FieldToNull("sTaxCode"); else FieldToNotNull("sTaxCode");
			}
			get {return m_sTaxCode;}
		}

		/// <summary>
		/// nSIDtlTAmt: no description available
		/// Database Type : Decimal
		/// </summary>
		public decimal nSIDtlTAmt
		{
			set 
			{
				m_nSIDtlTAmt = value;
				// Like the other decimal setters, this always marks the column not null, whatever
				// the value.
				FieldToNotNull("nSIDtlTAmt");
			}
			get {return m_nSIDtlTAmt;}
		}

		/// <summary>
		/// nSIDtlTGst: no description available
		/// Database Type : Decimal
		/// </summary>
		public decimal nSIDtlTGst
		{
			set 
			{
				m_nSIDtlTGst = value;
				FieldToNotNull("nSIDtlTGst");
			}
			get {return m_nSIDtlTGst;}
		}

		/// <summary>
		/// nSIDtlTTotal: no description available
		/// Database Type : Decimal
		/// </summary>
		public decimal nSIDtlTTotal
		{
			set 
			{
				m_nSIDtlTTotal = value;
				FieldToNotNull("nSIDtlTTotal");
			}
			get {return m_nSIDtlTTotal;}
		}

		/// <summary>
		/// nSIDtlAAmt: no description available
		/// Database Type : Decimal
		/// </summary>
		public decimal nSIDtlAAmt
		{
			set 
			{
				m_nSIDtlAAmt = value;
				FieldToNotNull("nSIDtlAAmt");
			}
			get {return m_nSIDtlAAmt;}
		}

		/// <summary>
		/// nSIDtlAGst: no description available
		/// Database Type : Decimal
		/// </summary>
		public decimal nSIDtlAGst
		{
			set 
			{
				m_nSIDtlAGst = value;
				FieldToNotNull("nSIDtlAGst");
			}
			get {return m_nSIDtlAGst;}
		}

		/// <summary>
		/// nSIDtlATotal: no description available
		/// Database Type : Decimal
		/// </summary>
		public decimal nSIDtlATotal
		{
			set 
			{
				m_nSIDtlATotal = value;
				FieldToNotNull("nSIDtlATotal");
			}
			get {return m_nSIDtlATotal;}
		}

		/// <summary>
		/// nSIDtlLAmt: no description available
		/// Database Type : Decimal
		/// </summary>
		public decimal nSIDtlLAmt
		{
			set 
			{
				m_nSIDtlLAmt = value;
				FieldToNotNull("nSIDtlLAmt");
			}
			get {return m_nSIDtlLAmt;}
		}

		/// <summary>
		/// nSIDtlLGst: no description available
		/// Database Type : Decimal
		/// </summary>
		public decimal nSIDtlLGst
		{
			set 
			{
				m_nSIDtlLGst = value;
				FieldToNotNull("nSIDtlLGst");
			}
			get {return m_nSIDtlLGst;}
		}

		/// <summary>
		/// nSIDtlLTotal: no description available
		/// Database Type : Decimal
		/// </summary>
		public decimal nSIDtlLTotal
		{
			set 
			{
				m_nSIDtlLTotal = value;
				FieldToNotNull("nSIDtlLTotal");
			}
			get {return m_nSIDtlLTotal;}
		}

		/// <summary>
		/// sSIDtlRefNum: no description available
		/// Database Type : NVarChar
		/// </summary>
		public string sSIDtlRefNum
		{
			set 
			{
				m_sSIDtlRefNum = value;
				// Applies the blank-to-null rule. It is stored as given, and only the flag depends
				// on whether the trimmed text is empty.
				if (value == null || value.Trim() == "") FieldToNull("sSIDtlRefNum"); else FieldToNotNull("sSIDtlRefNum");
			}
			get {return m_sSIDtlRefNum;}
		}

		/// <summary>
		/// iSIDtlRefLine: no description available
		/// Database Type : Integer
		/// </summary>
		public int iSIDtlRefLine
		{
			set 
			{
				m_iSIDtlRefLine = value;
				// An int setter with no null path. Any value, including 0, is flagged as present.
				FieldToNotNull("iSIDtlRefLine");
			}
			get {return m_iSIDtlRefLine;}
		}

		/// <summary>
		/// sDocuType: no description available
		/// Database Type : NVarChar
		/// </summary>
		public string sDocuType
		{
			set 
			{
				m_sDocuType = value;
				if (value == null || value.Trim() == "") FieldToNull("sDocuType"); else FieldToNotNull("sDocuType");
			}
			get {return m_sDocuType;}
		}

		/// <summary>
		/// sSIDtlPermit: no description available
		/// Database Type : NVarChar
		/// </summary>
		public string sSIDtlPermit
		{
			set 
			{
				m_sSIDtlPermit = value;
				if (value == null || value.Trim() == "") FieldToNull("sSIDtlPermit"); else FieldToNotNull("sSIDtlPermit");
			}
			get {return m_sSIDtlPermit;}
		}

		/// <summary>
		/// sWarehouseCode: no description available
		/// Database Type : NVarChar
		/// </summary>
		public string sWarehouseCode
		{
			set 
			{
				m_sWarehouseCode = value;
				if (value == null || value.Trim() == "") FieldToNull("sWarehouseCode"); else FieldToNotNull("sWarehouseCode");
			}
			get {return m_sWarehouseCode;}
		}

		/// <summary>
		/// sStockLocation: no description available
		/// Database Type : NVarChar
		/// </summary>
		public string sStockLocation
		{
			set 
			{
				m_sStockLocation = value;
				if (value == null || value.Trim() == "") FieldToNull("sStockLocation"); else FieldToNotNull("sStockLocation");
			}
			get {return m_sStockLocation;}
		}

		/// <summary>
		/// sStockLot: no description available
		/// Database Type : NVarChar
		/// </summary>
		public string sStockLot
		{
			set 
			{
				m_sStockLot = value;
				if (value == null || value.Trim() == "") FieldToNull("sStockLot"); else FieldToNotNull("sStockLot");
			}
			get {return m_sStockLot;}
		}

		/// <summary>
		/// sJobCode: no description available
		/// Database Type : NVarChar
		/// </summary>
		public string sJobCode
		{
			set 
			{
				m_sJobCode = value;
				if (value == null || value.Trim() == "") FieldToNull("sJobCode"); else FieldToNotNull("sJobCode");
			}
			get {return m_sJobCode;}
		}

		/// <summary>
		/// sCostCode: no description available
		/// Database Type : NVarChar
		/// </summary>
		public string sCostCode
		{
			set 
			{
				m_sCostCode = value;
				if (value == null || value.Trim() == "") FieldToNull("sCostCode"); else FieldToNotNull("sCostCode");
			}
			get {return m_sCostCode;}
		}

		/// <summary>
		/// isSIItemInventory: no description available
		/// Database Type : Boolean
		/// </summary>
		public bool isSIItemInventory
		{
			set 
			{
				m_isSIItemInventory = value;
				// Bool setters always flag not null, so false is written as a value.
				FieldToNotNull("isSIItemInventory");
			}
			get {return m_isSIItemInventory;}
		}

		/// <summary>
		/// isSIItemRemark: no description available
		/// Database Type : Boolean
		/// </summary>
		public bool isSIItemRemark
		{
			set 
			{
				m_isSIItemRemark = value;
				FieldToNotNull("isSIItemRemark");
			}
			get {return m_isSIItemRemark;}
		}

		/// <summary>
		/// sSIChartDebit: no description available
		/// Database Type : NVarChar
		/// </summary>
		public string sSIChartDebit
		{
			set 
			{
				m_sSIChartDebit = value;
				// This chart value is also one of the columns WhereFilterGet can filter on, under
				// FK_jalrabexSIDtlDebit_jalrabexChart.
				if (value == null || value.Trim() == "") FieldToNull("sSIChartDebit"); else FieldToNotNull("sSIChartDebit");
			}
			get {return m_sSIChartDebit;}
		}

		/// <summary>
		/// sSIChartCredit: no description available
		/// Database Type : NVarChar
		/// </summary>
		public string sSIChartCredit
		{
			set 
			{
				m_sSIChartCredit = value;
				if (value == null || value.Trim() == "") FieldToNull("sSIChartCredit"); else FieldToNotNull("sSIChartCredit");
			}
			get {return m_sSIChartCredit;}
		}

		/// <summary>
		/// sSIChartTax: no description available
		/// Database Type : NVarChar
		/// </summary>
		public string sSIChartTax
		{
			set 
			{
				m_sSIChartTax = value;
				if (value == null || value.Trim() == "") FieldToNull("sSIChartTax"); else FieldToNotNull("sSIChartTax");
			}
			get {return m_sSIChartTax;}
		}

		/// <summary>
		/// sSIDtlRemark: no description available
		/// Database Type : NVarChar
		/// </summary>
		public string sSIDtlRemark
		{
			set 
			{
				m_sSIDtlRemark = value;
				if (value == null || value.Trim() == "") FieldToNull("sSIDtlRemark"); else FieldToNotNull("sSIDtlRemark");
			}
			get {return m_sSIDtlRemark;}
		}

		/// <summary>
		/// sInsert_id: no description available
		/// Database Type : NVarChar
		/// </summary>
		public string sInsert_id
		{
			set 
			{
				m_sInsert_id = value;
				// Always flags not null, even when a null string is assigned, unlike the optional
				// string columns.
				FieldToNotNull("sInsert_id");
			}
			get {return m_sInsert_id;}
		}

		/// <summary>
		/// dtInsert_dt: no description available
		/// Database Type : SmallDateTime
		/// </summary>
		public string dtInsert_dt
		{
			set 
			{
				m_dtInsert_dt = value;
				// The date is held and passed as a string and handed to DateTimeToSQLCMDValue when
				// SQL is built.
				FieldToNotNull("dtInsert_dt");
			}
			get {return m_dtInsert_dt;}
		}

		/// <summary>
		/// sLastUpdate_id: no description available
		/// Database Type : NVarChar
		/// </summary>
		public string sLastUpdate_id
		{
			set 
			{
				m_sLastUpdate_id = value;
				FieldToNotNull("sLastUpdate_id");
			}
			get {return m_sLastUpdate_id;}
		}

		/// <summary>
		/// dtLastUpdate_dt: no description available
		/// Database Type : SmallDateTime
		/// </summary>
		public string dtLastUpdate_dt
		{
			set 
			{
				m_dtLastUpdate_dt = value;
				FieldToNotNull("dtLastUpdate_dt");
			}
			get {return m_dtLastUpdate_dt;}
		}

		/// <summary>
		/// iConcurrency_id: no description available
		/// Database Type : SmallInt
		/// </summary>
		public short iConcurrency_id
		{
			set 
			{
				// InsertSQL(int) and UpdateSQL both assign this through the property, so the flag
				// is set whenever SQL is built.
				m_iConcurrency_id = value;
				FieldToNotNull("iConcurrency_id");
			}
			get {return m_iConcurrency_id;}
		}
		#endregion
		#region Single Row Open & Transactional SQL
		/// <summary>
		/// Sets WhereFilter before assigning the key, because SelectSQL reads both. The filter
		/// stays PrimaryKey after the call, so later SelectSQL, UpdateSQL or DeleteSQL calls reuse
		/// the key clause until the caller changes it.
		/// </summary>
		public virtual void LoadByPK(int iPK)
		{
			this.WhereFilter = WhereFilters.PrimaryKey;
			iSIDtl_id = iPK;
			m_DataSet = VALNOLIAUtility.getDataSet(SelectSQL(),Connection);
			// The row count is kept for RowCount. A key lookup returns 0 or 1 rows here.
			m_TotalRows = m_DataSet.Tables[0].Rows.Count;
			// With exactly one row, the index points at row 0; otherwise it is set to -1.
			// FillProperties is called in both cases, right after AllFieldToNull.
			if (m_TotalRows == 1)
				iDataTableIndex = 0;
			else
				iDataTableIndex = -1;
			FillProperties();
		}
		/// <summary>
		/// InsertSQL() first runs a MAX query on Connection to get the key and then builds the
		/// text. The INSERT itself runs as a separate call.
		/// </summary>
		public virtual void Insert()
		{
			VALNOLIAUtility.ExecuteNonQuery(InsertSQL(), Connection);
		}
		/// <summary>
		/// UpdateSQL raises iConcurrency_id on this object before the statement runs, so the
		/// in-memory value changes even if the execution fails.
		/// </summary>
		public virtual void UpdateByPK(int iPK)
		{
			this.WhereFilter = WhereFilters.PrimaryKey;
			iSIDtl_id = iPK;
			VALNOLIAUtility.ExecuteNonQuery(UpdateSQL(), Connection);
		}
		/// <summary>
		/// Only the key is set here. The DELETE matches by iSIDtl_id regardless of the other
		/// property values.
		/// </summary>
		public virtual void DeleteByPK(int iPK)
		{
			this.WhereFilter = WhereFilters.PrimaryKey;
			iSIDtl_id = iPK;
			VALNOLIAUtility.ExecuteNonQuery(DeleteSQL(), Connection);
		}
		/// <summary>
		/// Runs DeleteSQL with whatever WhereFilter is currently set. With None, the statement has
		/// no WHERE clause.
		/// </summary>
		public virtual void Delete(bool isZeroRowsOK)
		{
			VALNOLIAUtility.ExecuteNonQuery(DeleteSQL(), Connection);
		}
		#endregion
		
		#region Multiple Rows Open & Transactional SQL
		#region This is new implementation via Open method

		/// <summary>
		/// Resets the index to 0 before loading so the first Read starts at the first row. Both
		/// branches build the query from SelectSQL, so the filters must be set before this call.
		/// </summary>
		public void Open(bool isUseBuffer)
		{
			iDataTableIndex = 0;
			if (isUseBuffer)
				m_DataSet = VALNOLIAUtility.getDataSetBuffer(SelectSQL(),Connection);
			else
				m_DataSet = VALNOLIAUtility.getDataSet(SelectSQL(),Connection);
			m_TotalRows = m_DataSet.Tables[0].Rows.Count;
		}
		/// <summary>
		/// Needs a prior Open. With 2 rows, calls see index 0 and 1, fill those rows and return
		/// true, then index 2 &gt; 1 returns false. FillProperties runs before the increment, so it
		/// sees the index the call started with.
		/// </summary>
		public bool Read()
		{
			if (iDataTableIndex > m_DataSet.Tables[0].Rows.Count-1)
				return false;
			FillProperties();
			iDataTableIndex++;
			return true;
		}
		/// <summary>
		/// Replaces m_DataSet but leaves m_TotalRows and iDataTableIndex unchanged, so RowCount and
		/// Read still reflect the earlier load.
		/// </summary>
		public DataSet GetDataSet()
		{
			m_DataSet = VALNOLIAUtility.getDataSet(SelectSQL(), Connection);
			return m_DataSet;
		}
		#endregion
		#endregion

		#region Primitive create, get sql statement
		/// <summary>
		/// Custom select text is returned on its own. WhereFilter and OrderByFilter are then not
		/// applied.
		/// </summary>
		public override string SelectSQL()
		{
			switch (this.m_SelectFilter)
			{
				case SelectFilters.VALNOLIASelectCustom:
					return VALNOLIASelectCustom;
				default:
					break;
			}
			// Example: with WhereFilter PrimaryKey, iSIDtl_id 42 and OrderByFilter None, this
			// gives "SELECT * FROM jalrabexSIDtl  WHERE iSIDtl_id = 42". The double space comes
			// from the trailing space plus the clause's leading space.
			return "SELECT * FROM jalrabexSIDtl " + WhereFilterGet() + OrderByFilterGet();
		}	
		/// <summary>
		/// Gets the next key from MAX(iSIDtl_id) + 1 on Connection, then builds the statement with
		/// it.
		/// </summary>
		public override string InsertSQL()
		{
			return InsertSQL(GetNewPrimaryKey());
		} // public virtual string InsertSQL()
		/// <summary>
		/// Same as the overload without a transaction, except the MAX query runs through the
		/// transaction.
		/// </summary>
		public override string InsertSQL(SqlTransaction tr)
		{
			return InsertSQL(GetNewPrimaryKey(tr));
		} // public virtual string InsertSQL(SqlTransaction tr)
		/// <summary>
		/// The column list and the VALUES list are built in the same order with 42 entries each.
		/// Adding or moving a column means changing both lists at the same position.
		/// </summary>
		public override string InsertSQL(int iNextID)
		{
			// A new row always starts with concurrency id 1. UpdateSQL then raises it by one on
			// each update.
			iConcurrency_id = 1;
			// iNextID is ignored when PKGenerate is false, and the key already held in m_iSIDtl_id
			// is inserted instead.
			if (m_PKGenerate) m_iSIDtl_id = iNextID;
			string sSQL = "INSERT INTO jalrabexSIDtl (iSIDtl_id";
			sSQL += ", sCompanyCode";
			sSQL += ", sSINum";
			sSQL += ", sSIDtlSN";
			sSQL += ", sItemChart";
			sSQL += ", sItemCode";
			sSQL += ", sSIDtlDescription";
			sSQL += ", nSIDtlQty";
			sSQL += ", nSIDtlPrice";
			sSQL += ", nSIDtlAmount";
			sSQL += ", sSIDtlUOM";
			sSQL += ", sUOMCode";
			sSQL += ", sTaxCode";
			sSQL += ", nSIDtlTAmt";
			sSQL += ", nSIDtlTGst";
			sSQL += ", nSIDtlTTotal";
			sSQL += ", nSIDtlAAmt";
			sSQL += ", nSIDtlAGst";
			sSQL += ", nSIDtlATotal";
			sSQL += ", nSIDtlLAmt";
			sSQL += ", nSIDtlLGst";
			sSQL += ", nSIDtlLTotal";
			sSQL += ", sSIDtlRefNum";
			sSQL += ", iSIDtlRefLine";
			sSQL += ", sDocuType";
			sSQL += ", sSIDtlPermit";
			sSQL += ", sWarehouseCode";
			sSQL += ", sStockLocation";
			sSQL += ", sStockLot";
			sSQL += ", sJobCode";
			sSQL += ", sCostCode";
			sSQL += ", isSIItemInventory";
			sSQL += ", isSIItemRemark";
			sSQL += ", sSIChartDebit";
			sSQL += ", sSIChartCredit";
			sSQL += ", sSIChartTax";
			sSQL += ", sSIDtlRemark";
			sSQL += ", sInsert_id";
			sSQL += ", dtInsert_dt";
			sSQL += ", sLastUpdate_id";
			sSQL += ", dtLastUpdate_dt";
			sSQL += ", iConcurrency_id";
			// The key is appended as a bare integer, without going through a CMDValue helper.
			sSQL += ") VALUES (" + m_iSIDtl_id;
			sSQL += ", " + StringToSQLCMDValue("sCompanyCode", sCompanyCode);
			sSQL += ", " + StringToSQLCMDValue("sSINum", sSINum);
			sSQL += ", " + StringToSQLCMDValue("sSIDtlSN", sSIDtlSN);
			sSQL += ", " + StringToSQLCMDValue("sItemChart", sItemChart);
			sSQL += ", " + StringToSQLCMDValue("sItemCode", sItemCode);
			sSQL += ", " + StringToSQLCMDValue("sSIDtlDescription", sSIDtlDescription);
			sSQL += ", " + DoubleToSQLCMDValue("nSIDtlQty", nSIDtlQty);
			sSQL += ", " + DoubleToSQLCMDValue("nSIDtlPrice", nSIDtlPrice);
			sSQL += ", " + DoubleToSQLCMDValue("nSIDtlAmount", nSIDtlAmount);
			sSQL += ", " + StringToSQLCMDValue("sSIDtlUOM", sSIDtlUOM);
			sSQL += ", " + StringToSQLCMDValue("sUOMCode", sUOMCode);
			sSQL += ", " + StringToSQLCMDValue("sTaxCode", sTaxCode);
			sSQL += ", " + DoubleToSQLCMDValue("nSIDtlTAmt", nSIDtlTAmt);
			sSQL += ", " + DoubleToSQLCMDValue("nSIDtlTGst", nSIDtlTGst);
			sSQL += ", " + DoubleToSQLCMDValue("nSIDtlTTotal", nSIDtlTTotal);
			sSQL += ", " + DoubleToSQLCMDValue("nSIDtlAAmt", nSIDtlAAmt);
			sSQL += ", " + DoubleToSQLCMDValue("nSIDtlAGst", nSIDtlAGst);
			sSQL += ", " + DoubleToSQLCMDValue("nSIDtlATotal", nSIDtlATotal);
			sSQL += ", " + DoubleToSQLCMDValue("nSIDtlLAmt", nSIDtlLAmt);
			sSQL += ", " + DoubleToSQLCMDValue("nSIDtlLGst", nSIDtlLGst);
			sSQL += ", " + DoubleToSQLCMDValue("nSIDtlLTotal", nSIDtlLTotal);
			sSQL += ", " + StringToSQLCMDValue("sSIDtlRefNum", sSIDtlRefNum);
			sSQL += ", " + Int32ToSQLCMDValue("iSIDtlRefLine", iSIDtlRefLine);
			sSQL += ", " + StringToSQLCMDValue("sDocuType", sDocuType);
			sSQL += ", " + StringToSQLCMDValue("sSIDtlPermit", sSIDtlPermit);
			sSQL += ", " + StringToSQLCMDValue("sWarehouseCode", sWarehouseCode);
			sSQL += ", " + StringToSQLCMDValue("sStockLocation", sStockLocation);
			sSQL += ", " + StringToSQLCMDValue("sStockLot", sStockLot);
			sSQL += ", " + StringToSQLCMDValue("sJobCode", sJobCode);
			sSQL += ", " + StringToSQLCMDValue("sCostCode", sCostCode);
			sSQL += ", " + BoolToSQLCMDValue("isSIItemInventory", isSIItemInventory);
			sSQL += ", " + BoolToSQLCMDValue("isSIItemRemark", isSIItemRemark);
			sSQL += ", " + StringToSQLCMDValue("sSIChartDebit", sSIChartDebit);
			sSQL += ", " + StringToSQLCMDValue("sSIChartCredit", sSIChartCredit);
			sSQL += ", " + StringToSQLCMDValue("sSIChartTax", sSIChartTax);
			sSQL += ", " + StringToSQLCMDValue("sSIDtlRemark", sSIDtlRemark);
			sSQL += ", " + StringToSQLCMDValue("sInsert_id", sInsert_id);
			sSQL += ", " + DateTimeToSQLCMDValue("dtInsert_dt", dtInsert_dt);
			sSQL += ", " + StringToSQLCMDValue("sLastUpdate_id", sLastUpdate_id);
			sSQL += ", " + DateTimeToSQLCMDValue("dtLastUpdate_dt", dtLastUpdate_dt);
			sSQL += ", " + Int16ToSQLCMDValue("iConcurrency_id", iConcurrency_id);
			sSQL += ")";
			return sSQL;
		} // public virtual string InsertSQL(int iNextID)
		/// <summary>
		/// Sets every non-key column from the current properties. The key appears only in the WHERE
		/// clause that follows.
		/// </summary>
		public override string UpdateSQL()
		{
			// Raises the value before it is written. For example, an object loaded with 3 writes 4
			// and holds 4 afterwards.
			iConcurrency_id += 1;
			string sSQL = "UPDATE jalrabexSIDtl SET ";
			// Each SET item ends in ", ", and the last one is removed below. Any column added here
			// must keep that ending.
			sSQL += "sCompanyCode = " + StringToSQLCMDValue("sCompanyCode", sCompanyCode) + ", ";
			sSQL += "sSINum = " + StringToSQLCMDValue("sSINum", sSINum) + ", ";
			sSQL += "sSIDtlSN = " + StringToSQLCMDValue("sSIDtlSN", sSIDtlSN) + ", ";
			sSQL += "sItemChart = " + StringToSQLCMDValue("sItemChart", sItemChart) + ", ";
			sSQL += "sItemCode = " + StringToSQLCMDValue("sItemCode", sItemCode) + ", ";
			sSQL += "sSIDtlDescription = " + StringToSQLCMDValue("sSIDtlDescription", sSIDtlDescription) + ", ";
			sSQL += "nSIDtlQty = " + DoubleToSQLCMDValue("nSIDtlQty", nSIDtlQty) + ", ";
			sSQL += "nSIDtlPrice = " + DoubleToSQLCMDValue("nSIDtlPrice", nSIDtlPrice) + ", ";
			sSQL += "nSIDtlAmount = " + DoubleToSQLCMDValue("nSIDtlAmount", nSIDtlAmount) + ", ";
			sSQL += "sSIDtlUOM = " + StringToSQLCMDValue("sSIDtlUOM", sSIDtlUOM) + ", ";
			sSQL += "sUOMCode = " + StringToSQLCMDValue("sUOMCode", sUOMCode) + ", ";
			sSQL += "sTaxCode = " + StringToSQLCMDValue("sTaxCode", sTaxCode) + ", ";
			sSQL += "nSIDtlTAmt = " + DoubleToSQLCMDValue("nSIDtlTAmt", nSIDtlTAmt) + ", ";
			sSQL += "nSIDtlTGst = " + DoubleToSQLCMDValue("nSIDtlTGst", nSIDtlTGst) + ", ";
			sSQL += "nSIDtlTTotal = " + DoubleToSQLCMDValue("nSIDtlTTotal", nSIDtlTTotal) + ", ";
			sSQL += "nSIDtlAAmt = " + DoubleToSQLCMDValue("nSIDtlAAmt", nSIDtlAAmt) + ", ";
			sSQL += "nSIDtlAGst = " + DoubleToSQLCMDValue("nSIDtlAGst", nSIDtlAGst) + ", ";
			sSQL += "nSIDtlATotal = " + DoubleToSQLCMDValue("nSIDtlATotal", nSIDtlATotal) + ", ";
			sSQL += "nSIDtlLAmt = " + DoubleToSQLCMDValue("nSIDtlLAmt", nSIDtlLAmt) + ", ";
			sSQL += "nSIDtlLGst = " + DoubleToSQLCMDValue("nSIDtlLGst", nSIDtlLGst) + ", ";
			sSQL += "nSIDtlLTotal = " + DoubleToSQLCMDValue("nSIDtlLTotal", nSIDtlLTotal) + ", ";
			sSQL += "sSIDtlRefNum = " + StringToSQLCMDValue("sSIDtlRefNum", sSIDtlRefNum) + ", ";
			sSQL += "iSIDtlRefLine = " + Int32ToSQLCMDValue("iSIDtlRefLine", iSIDtlRefLine) + ", ";
			sSQL += "sDocuType = " + StringToSQLCMDValue("sDocuType", sDocuType) + ", ";
			sSQL += "sSIDtlPermit = " + StringToSQLCMDValue("sSIDtlPermit", sSIDtlPermit) + ", ";
			sSQL += "sWarehouseCode = " + StringToSQLCMDValue("sWarehouseCode", sWarehouseCode) + ", ";
			sSQL += "sStockLocation = " + StringToSQLCMDValue("sStockLocation", sStockLocation) + ", ";
			sSQL += "sStockLot = " + StringToSQLCMDValue("sStockLot", sStockLot) + ", ";
			sSQL += "sJobCode = " + StringToSQLCMDValue("sJobCode", sJobCode) + ", ";
			sSQL += "sCostCode = " + StringToSQLCMDValue("sCostCode", sCostCode) + ", ";
			sSQL += "isSIItemInventory = " + BoolToSQLCMDValue("isSIItemInventory", isSIItemInventory) + ", ";
			sSQL += "isSIItemRemark = " + BoolToSQLCMDValue("isSIItemRemark", isSIItemRemark) + ", ";
			sSQL += "sSIChartDebit = " + StringToSQLCMDValue("sSIChartDebit", sSIChartDebit) + ", ";
			sSQL += "sSIChartCredit = " + StringToSQLCMDValue("sSIChartCredit", sSIChartCredit) + ", ";
			sSQL += "sSIChartTax = " + StringToSQLCMDValue("sSIChartTax", sSIChartTax) + ", ";
			sSQL += "sSIDtlRemark = " + StringToSQLCMDValue("sSIDtlRemark", sSIDtlRemark) + ", ";
			sSQL += "sInsert_id = " + StringToSQLCMDValue("sInsert_id", sInsert_id) + ", ";
			sSQL += "dtInsert_dt = " + DateTimeToSQLCMDValue("dtInsert_dt", dtInsert_dt) + ", ";
			sSQL += "sLastUpdate_id = " + StringToSQLCMDValue("sLastUpdate_id", sLastUpdate_id) + ", ";
			sSQL += "dtLastUpdate_dt = " + DateTimeToSQLCMDValue("dtLastUpdate_dt", dtLastUpdate_dt) + ", ";
			sSQL += "iConcurrency_id = " + Int16ToSQLCMDValue("iConcurrency_id", iConcurrency_id) + ", ";
			// chop the last ", "
			sSQL = sSQL.Substring(0, sSQL.Length-2);
			// The WHERE clause comes from the current filter. UpdateByPK sets PrimaryKey first,
			// but a direct call uses whatever filter is in place.
			sSQL +=  WhereFilterGet();
			return sSQL;
		} // public virtual string UpdateSQL()
		/// <summary>
		/// The scope of the delete is decided entirely by WhereFilterGet. With None, the statement
		/// reads "DELETE FROM jalrabexSIDtl " with no condition.
		/// </summary>
		public override string DeleteSQL()
		{
			string sSQL = "DELETE FROM jalrabexSIDtl ";
			sSQL += WhereFilterGet();
			return sSQL;
		} // public virtual string DeleteSQL()
		/// <summary>
		/// Each clause starts with a space so it can be appended straight after the table name or
		/// the UPDATE SET list. String values are passed through ConvertStringForSQL and put in
		/// single quotes, while the key is appended as a bare number.
		/// </summary>
		public string WhereFilterGet()
		{
			switch (this.m_WhereFilter)
			{
				case WhereFilters.sCompanyCode :
					return " WHERE sCompanyCode = '" + ConvertStringForSQL(sCompanyCode) + "'";
				case WhereFilters.FK_jalrabexSIDtl_jalrabexItemDtl :
					// This is the only case that puts an N prefix on the literal, and it does so
					// for sItemCode only. sCompanyCode keeps a plain quoted literal.
					return " WHERE sCompanyCode = '" + ConvertStringForSQL(sCompanyCode) + "' AND sItemCode = N'" + ConvertStringForSQL(sItemCode) + "'";
				case WhereFilters.FK_jalrabexSIDtl_jalrabexJob :
					return " WHERE sJobCode = '" + ConvertStringForSQL(sJobCode) + "'";
				case WhereFilters.FK_jalrabexSIDtl_jalrabexLocation :
					// Filters on two columns, so both sStockLocation and sWarehouseCode must be
					// set before the SQL is built.
					return " WHERE sStockLocation = '" + ConvertStringForSQL(sStockLocation) + "' AND sWarehouseCode = '" + ConvertStringForSQL(sWarehouseCode) + "'";
				case WhereFilters.FK_jalrabexSIDtl_jalrabexSI :
					// Matches every detail row of one document, selected by company code plus
					// sSINum.
					return " WHERE sCompanyCode = '" + ConvertStringForSQL(sCompanyCode) + "' AND sSINum = '" + ConvertStringForSQL(sSINum) + "'";
				case WhereFilters.FK_jalrabexSIDtl_jalrabexTax :
					return " WHERE sTaxCode = '" + ConvertStringForSQL(sTaxCode) + "'";
				case WhereFilters.FK_jalrabexSIDtl_jalrabexWarehouse :
					return " WHERE sWarehouseCode = '" + ConvertStringForSQL(sWarehouseCode) + "'";
				case WhereFilters.FK_jalrabexSIDtlCredit_jalrabexChart :
					return " WHERE sSIChartCredit = '" + ConvertStringForSQL(sSIChartCredit) + "'";
				case WhereFilters.FK_jalrabexSIDtlDebit_jalrabexChart :
					return " WHERE sSIChartDebit = '" + ConvertStringForSQL(sSIChartDebit) + "'";
				case WhereFilters.FK_jalrabexSIDtlTax_jalrabexChart :
					return " WHERE sSIChartTax = '" + ConvertStringForSQL(sSIChartTax) + "'";
				case WhereFilters.PK_jalrabexSIDtl :
					// Builds the same clause as the PrimaryKey case below. Either value gives a
					// key match.
					return " WHERE iSIDtl_id = " + iSIDtl_id;
				case WhereFilters.VALNOLIAWhereCustom:
					// Only a space is added before the custom text, so VALNOLIAWhereCustom must
					// include the WHERE keyword itself.
					return " " + VALNOLIAWhereCustom;
				case WhereFilters.PrimaryKey:
					return " WHERE iSIDtl_id = " + iSIDtl_id;
				case WhereFilters.None:
					return "";
			}
			// Reached only by an integer cast to WhereFilters that no case lists. "0 = 1" matches
			// no rows, so such a value selects, updates and deletes nothing.
			return " WHERE 0 = 1"; // should not return but for safety
		} // public string WhereFilterGet()
		/// <summary>
		/// Each non-empty result starts with a space so it can follow the WHERE clause directly.
		/// </summary>
		public string OrderByFilterGet()
		{
			switch (this.m_OrderByFilter)
			{
				case OrderByFilters.sCompanyCode :
					return " ORDER BY sCompanyCode";
				case OrderByFilters.VALNOLIAOrderByCustom:
					// ORDER BY is supplied here, so VALNOLIAOrderByCustom must hold only the
					// column list.
					return " ORDER BY " + VALNOLIAOrderByCustom;				
				case OrderByFilters.None:
					break;
			}
			// None and any unlisted value add no ordering.
			return "";
		} // public string OrderByFilterGet()
		/// <summary>
		/// Returns the count saved by the last Open or LoadByPK. GetDataSet does not update it.
		/// </summary>
		public int RowCount()
		{
			return m_TotalRows;
		} // public int RowCount()
		/// <summary>
		/// Clears all null flags first and then assigns the backing fields directly, skipping the
		/// property setters. Because of that, the FieldToNull and FieldToNotNull calls in the
		/// setters do not run for these assignments.
		/// </summary>
		private void FillProperties()
		{
			AllFieldToNull();
			// The key field is read from the row as well, so after Read or LoadByPK, iSIDtl_id
			// matches the loaded row.
			m_iSIDtl_id = FieldToInt32("iSIDtl_id");
			m_sCompanyCode = FieldToString("sCompanyCode");
			m_sSINum = FieldToString("sSINum");
			m_sSIDtlSN = FieldToString("sSIDtlSN");
			m_sItemChart = FieldToString("sItemChart");
			m_sItemCode = FieldToString("sItemCode");
			m_sSIDtlDescription = FieldToString("sSIDtlDescription");
			m_nSIDtlQty = FieldToDouble("nSIDtlQty");
			m_nSIDtlPrice = FieldToDouble("nSIDtlPrice");
			m_nSIDtlAmount = FieldToDouble("nSIDtlAmount");
			m_sSIDtlUOM = FieldToString("sSIDtlUOM");
			m_sUOMCode = FieldToString("sUOMCode");
			m_sTaxCode = FieldToString("sTaxCode");
			m_nSIDtlTAmt = FieldToDouble("nSIDtlTAmt");
			m_nSIDtlTGst = FieldToDouble("nSIDtlTGst");
			m_nSIDtlTTotal = FieldToDouble("nSIDtlTTotal");
			m_nSIDtlAAmt = FieldToDouble("nSIDtlAAmt");
			m_nSIDtlAGst = FieldToDouble("nSIDtlAGst");
			m_nSIDtlATotal = FieldToDouble("nSIDtlATotal");
			m_nSIDtlLAmt = FieldToDouble("nSIDtlLAmt");
			m_nSIDtlLGst = FieldToDouble("nSIDtlLGst");
			m_nSIDtlLTotal = FieldToDouble("nSIDtlLTotal");
			m_sSIDtlRefNum = FieldToString("sSIDtlRefNum");
			m_iSIDtlRefLine = FieldToInt32("iSIDtlRefLine");
			m_sDocuType = FieldToString("sDocuType");
			m_sSIDtlPermit = FieldToString("sSIDtlPermit");
			m_sWarehouseCode = FieldToString("sWarehouseCode");
			m_sStockLocation = FieldToString("sStockLocation");
			m_sStockLot = FieldToString("sStockLot");
			m_sJobCode = FieldToString("sJobCode");
			m_sCostCode = FieldToString("sCostCode");
			m_isSIItemInventory = FieldToBool("isSIItemInventory");
			m_isSIItemRemark = FieldToBool("isSIItemRemark");
			m_sSIChartDebit = FieldToString("sSIChartDebit");
			m_sSIChartCredit = FieldToString("sSIChartCredit");
			m_sSIChartTax = FieldToString("sSIChartTax");
			m_sSIDtlRemark = FieldToString("sSIDtlRemark");
			m_sInsert_id = FieldToString("sInsert_id");
			// Dates come back as strings, matching the string type of these fields.
			m_dtInsert_dt = FieldToDateTime("dtInsert_dt");
			m_sLastUpdate_id = FieldToString("sLastUpdate_id");
			m_dtLastUpdate_dt = FieldToDateTime("dtLastUpdate_dt");
			m_iConcurrency_id = FieldToInt16("iConcurrency_id");
		} // private void FillProperties()
		/// <summary>
		/// Writes one SIDtl element, with the key as an attribute and every other column as a child
		/// element named after its column. LoadFromXML expects exactly these names, so renaming one
		/// here means changing it there too.
		/// </summary>
		public void SaveAsXML(XmlWriter xmlw)
		{
			xmlw.WriteStartElement("SIDtl");
			// The key is an attribute, not a child element, and LoadFromXML reads it back from
			// Attributes.
			xmlw.WriteAttributeString("iSIDtl_id", m_iSIDtl_id.ToString());
			xmlw.WriteElementString("sCompanyCode", m_sCompanyCode);
			xmlw.WriteElementString("sSINum", m_sSINum);
			xmlw.WriteElementString("sSIDtlSN", m_sSIDtlSN);
			xmlw.WriteElementString("sItemChart", m_sItemChart);
			xmlw.WriteElementString("sItemCode", m_sItemCode);
			xmlw.WriteElementString("sSIDtlDescription", m_sSIDtlDescription);
			// Decimals are written with ToString under the current culture. LoadFromXML parses
			// them with Convert.ToDecimal, also culture-sensitive, so a round trip relies on both
			// sides using the same culture.
			xmlw.WriteElementString("nSIDtlQty", m_nSIDtlQty.ToString());
			xmlw.WriteElementString("nSIDtlPrice", m_nSIDtlPrice.ToString());
			xmlw.WriteElementString("nSIDtlAmount", m_nSIDtlAmount.ToString());
			xmlw.WriteElementString("sSIDtlUOM", m_sSIDtlUOM);
			xmlw.WriteElementString("sUOMCode", m_sUOMCode);
			xmlw.WriteElementString("sTaxCode", m_sTaxCode);
			xmlw.WriteElementString("nSIDtlTAmt", m_nSIDtlTAmt.ToString());
			xmlw.WriteElementString("nSIDtlTGst", m_nSIDtlTGst.ToString());
			xmlw.WriteElementString("nSIDtlTTotal", m_nSIDtlTTotal.ToString());
			xmlw.WriteElementString("nSIDtlAAmt", m_nSIDtlAAmt.ToString());
			xmlw.WriteElementString("nSIDtlAGst", m_nSIDtlAGst.ToString());
			xmlw.WriteElementString("nSIDtlATotal", m_nSIDtlATotal.ToString());
			xmlw.WriteElementString("nSIDtlLAmt", m_nSIDtlLAmt.ToString());
			xmlw.WriteElementString("nSIDtlLGst", m_nSIDtlLGst.ToString());
			xmlw.WriteElementString("nSIDtlLTotal", m_nSIDtlLTotal.ToString());
			xmlw.WriteElementString("sSIDtlRefNum", m_sSIDtlRefNum);
			xmlw.WriteElementString("iSIDtlRefLine", m_iSIDtlRefLine.ToString());
			xmlw.WriteElementString("sDocuType", m_sDocuType);
			xmlw.WriteElementString("sSIDtlPermit", m_sSIDtlPermit);
			xmlw.WriteElementString("sWarehouseCode", m_sWarehouseCode);
			xmlw.WriteElementString("sStockLocation", m_sStockLocation);
			xmlw.WriteElementString("sStockLot", m_sStockLot);
			xmlw.WriteElementString("sJobCode", m_sJobCode);
			xmlw.WriteElementString("sCostCode", m_sCostCode);
			// bool.ToString writes "True" or "False", which Convert.ToBoolean in LoadFromXML
			// parses back.
			xmlw.WriteElementString("isSIItemInventory", m_isSIItemInventory.ToString());
			xmlw.WriteElementString("isSIItemRemark", m_isSIItemRemark.ToString());
			xmlw.WriteElementString("sSIChartDebit", m_sSIChartDebit);
			xmlw.WriteElementString("sSIChartCredit", m_sSIChartCredit);
			xmlw.WriteElementString("sSIChartTax", m_sSIChartTax);
			xmlw.WriteElementString("sSIDtlRemark", m_sSIDtlRemark);
			xmlw.WriteElementString("sInsert_id", m_sInsert_id);
			xmlw.WriteElementString("dtInsert_dt", m_dtInsert_dt);
			xmlw.WriteElementString("sLastUpdate_id", m_sLastUpdate_id);
			xmlw.WriteElementString("dtLastUpdate_dt", m_dtLastUpdate_dt);
			xmlw.WriteElementString("iConcurrency_id", m_iConcurrency_id.ToString());
			xmlw.WriteEndElement();
		} // public void SaveAsXML()
		/// <summary>
		/// Assigns through the properties, so, unlike FillProperties, each setter updates its null
		/// flag. Every expected child element and the key attribute must be present, because a
		/// missing one makes the indexer return null and the InnerText or Value access throws.
		/// </summary>
		public void LoadFromXML(XmlNode xmlData)
		{
			// The key is read from the attribute written by SaveAsXML. It goes through the
			// iSIDtl_id setter, which changes no null flag.
			iSIDtl_id = ConvertToInt32(xmlData.Attributes["iSIDtl_id"].Value);
			sCompanyCode = xmlData["sCompanyCode"].InnerText;
			sSINum = xmlData["sSINum"].InnerText;
			// An empty element gives "" here, which the setter flags as null for this optional
			// column.
			sSIDtlSN = xmlData["sSIDtlSN"].InnerText;
			sItemChart = xmlData["sItemChart"].InnerText;
			sItemCode = xmlData["sItemCode"].InnerText;
			sSIDtlDescription = xmlData["sSIDtlDescription"].InnerText;
			nSIDtlQty = Convert.ToDecimal(xmlData["nSIDtlQty"].InnerText);
			nSIDtlPrice = Convert.ToDecimal(xmlData["nSIDtlPrice"].InnerText);
			nSIDtlAmount = Convert.ToDecimal(xmlData["nSIDtlAmount"].InnerText);
			sSIDtlUOM = xmlData["sSIDtlUOM"].InnerText;
			sUOMCode = xmlData["sUOMCode"].InnerText;
			sTaxCode = xmlData["sTaxCode"].InnerText;
			nSIDtlTAmt = Convert.ToDecimal(xmlData["nSIDtlTAmt"].InnerText);
			nSIDtlTGst = Convert.ToDecimal(xmlData["nSIDtlTGst"].InnerText);
			nSIDtlTTotal = Convert.ToDecimal(xmlData["nSIDtlTTotal"].InnerText);
			nSIDtlAAmt = Convert.ToDecimal(xmlData["nSIDtlAAmt"].InnerText);
			nSIDtlAGst = Convert.ToDecimal(xmlData["nSIDtlAGst"].InnerText);
			nSIDtlATotal = Convert.ToDecimal(xmlData["nSIDtlATotal"].InnerText);
			nSIDtlLAmt = Convert.ToDecimal(xmlData["nSIDtlLAmt"].InnerText);
			nSIDtlLGst = Convert.ToDecimal(xmlData["nSIDtlLGst"].InnerText);
			nSIDtlLTotal = Convert.ToDecimal(xmlData["nSIDtlLTotal"].InnerText);
			sSIDtlRefNum = xmlData["sSIDtlRefNum"].InnerText;
			iSIDtlRefLine = ConvertToInt32(xmlData["iSIDtlRefLine"].InnerText);
			sDocuType = xmlData["sDocuType"].InnerText;
			sSIDtlPermit = xmlData["sSIDtlPermit"].InnerText;
			sWarehouseCode = xmlData["sWarehouseCode"].InnerText;
			sStockLocation = xmlData["sStockLocation"].InnerText;
			sStockLot = xmlData["sStockLot"].InnerText;
			sJobCode = xmlData["sJobCode"].InnerText;
			sCostCode = xmlData["sCostCode"].InnerText;
			isSIItemInventory = Convert.ToBoolean(xmlData["isSIItemInventory"].InnerText);
			isSIItemRemark = Convert.ToBoolean(xmlData["isSIItemRemark"].InnerText);
			sSIChartDebit = xmlData["sSIChartDebit"].InnerText;
			sSIChartCredit = xmlData["sSIChartCredit"].InnerText;
			sSIChartTax = xmlData["sSIChartTax"].InnerText;
			sSIDtlRemark = xmlData["sSIDtlRemark"].InnerText;
			sInsert_id = xmlData["sInsert_id"].InnerText;
			dtInsert_dt = xmlData["dtInsert_dt"].InnerText;
			sLastUpdate_id = xmlData["sLastUpdate_id"].InnerText;
			dtLastUpdate_dt = xmlData["dtLastUpdate_dt"].InnerText;
			// Convert.ToInt16 throws for text outside the short range, such as "40000".
			iConcurrency_id = Convert.ToInt16(xmlData["iConcurrency_id"].InnerText);
		} // public void LoadFromXML(XmlNode xmlData)
		/// <summary>
		/// Returns one more than the largest existing key. For example, a maximum of 17 gives 18.
		/// The query and the later INSERT run as separate commands.
		/// </summary>
		public int GetNewPrimaryKey()
		{
			string sSQL = "SELECT MAX(iSIDtl_id) FROM jalrabexSIDtl";
			return ConvertToInt32(VALNOLIAUtility.ExecuteScalar(sSQL,Connection)) + 1;
		} // public int GetNewPrimaryKey()
		/// <summary>
		/// Used by InsertSQL(tr). It reads MAX through the same transaction, so rows that
		/// transaction has already inserted are counted. When each INSERT runs before the next is
		/// built, the keys keep rising: 18, then 19.
		/// </summary>
		private int GetNewPrimaryKey(SqlTransaction tr)
		{
			string sSQL = "SELECT MAX(iSIDtl_id) FROM jalrabexSIDtl";
			return ConvertToInt32(VALNOLIAUtility.ExecuteScalar(sSQL,(IDbTransaction)tr)) + 1;
		} // private int GetNewPrimaryKey(SqlTransaction tr)
		#endregion
	}
}
