/*
 * Maps one row of the jalrabexSIDtl_Log table to an object, and builds and runs the SELECT,
 * INSERT, UPDATE and DELETE statements for it as SQL text. The three filter enums decide which
 * WHERE and ORDER BY clauses those statements get. Setters record, through the base class, whether
 * each column counts as null; the SQL builders then turn every property into a literal. Rows come
 * back through LoadByPK, or through Open followed by repeated Read calls, and FillProperties
 * copies the current row into the fields. SaveAsXML and LoadFromXML carry the same values to and
 * from one XML element.
 */
using System;
using System.Xml;
using System.Data;
using System.Data.SqlClient;

namespace JALRABEX.BusinessLayer
{
	public class SIDtl_LogDC : ISCDDC
	{
		#region Fields and Properties

		/// <summary>
		/// Current SQL-shaping choices. They persist between calls, so a filter set by LoadByPK,
		/// UpdateByPK or DeleteByPK still applies to a later SelectSQL, UpdateSQL or DeleteSQL.
		/// </summary>
		private SelectFilters m_SelectFilter;
		private WhereFilters m_WhereFilter;
		private OrderByFilters m_OrderByFilter;

		/// <summary>
		/// When true, InsertSQL(int) overwrites m_iSIDtl_id with the generated key. When false, the
		/// key already set by the caller is inserted, but the overloads still run the MAX query to
		/// produce the argument.
		/// </summary>
		private bool m_PKGenerate = true;
		/// <summary>
		/// Primary key value, used by the PrimaryKey and PK_jalrabexSIDtl_Log WHERE clauses and
		/// written as the first INSERT value.
		/// </summary>
		private int m_iSIDtl_id;
		private int m_iSI_id;
		private string m_sCompanyCode = "";
		private string m_sSINum = "";
		private string m_sSIDtlSN = "";
		private string m_sItemChart = "";
		private string m_sItemCode = "";
		private string m_sSIDtlDescription = "";
		private decimal m_nSIDtlQty;
		private decimal m_nSIDtlPrice;
		private decimal m_nSIDtlAmount;
		private string m_sSIDtlUOM = "";
		private string m_sUOMCode = "";
		private string m_sTaxCode = "";
		private decimal m_nSIDtlTAmt;
		private decimal m_nSIDtlTGst;
		private decimal m_nSIDtlTTotal;
		private decimal m_nSIDtlAAmt;
		private decimal m_nSIDtlAGst;
		private decimal m_nSIDtlATotal;
		private decimal m_nSIDtlLAmt;
		private decimal m_nSIDtlLGst;
		private decimal m_nSIDtlLTotal;
		private string m_sSIDtlRefNum = "";
		private int m_iSIDtlRefLine;
		private string m_sDocuType = "";
		private string m_sSIDtlPermit = "";
		private string m_sWarehouseCode = "";
		private string m_sStockLocation = "";
		private string m_sStockLot = "";
		private string m_sJobCode = "";
		private string m_sCostCode = "";
		private bool m_isSIItemInventory;
		private bool m_isSIItemRemark;
		private string m_sSIChartDebit = "";
		private string m_sSIChartCredit = "";
		private string m_sSIChartTax = "";
		private string m_sSIDtlRemark = "";
		/// <summary>
		/// The audit fields have no initializer, unlike the other strings, so they stay null until
		/// set, filled from a row or loaded from XML. The two date columns are held as strings
		/// here.
		/// </summary>
		private string m_sInsert_id;
		private string m_dtInsert_dt;
		private string m_sLastUpdate_id;
		private string m_dtLastUpdate_dt;
		private short m_iConcurrency_id;

		public SIDtl_LogDC()
		{
			// Names the single key column for the base class. The overload taking a connection
			// chains here, so both constructors set it.
			PKFields = new string[1];
			PKFields[0] = "iSIDtl_id";
		}

		public SIDtl_LogDC(SqlConnection cn) : this()
		{
			// Every query method passes this connection on, so it must be set, either here or
			// through the property, before Open, LoadByPK, GetDataSet or an update or delete runs.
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

		public bool PKGenerate 
		{ 
			get{ return m_PKGenerate;}
			set{ m_PKGenerate = value;} 
		}
		/// <summary>
		/// Unlike the other setters, this one does no null tracking, so changing the key leaves the
		/// base class's null flags untouched.
		/// </summary>
		public int iSIDtl_id
		{
			get{ return m_iSIDtl_id;}
			set{ m_iSIDtl_id = value;}
		}

		/// <summary>
		/// Only returns the name. The SQL builders below write the table name as literal text and
		/// do not read this property.
		/// </summary>
		public string TableName
		{
			get{ return "jalrabexSIDtl_Log";}
		}

		public int iSI_id
		{
			get{ return m_iSI_id;}
			set
			{
				m_iSI_id = value;
				// iSI_id, sCompanyCode, sSINum and the audit setters always mark their column as
				// not null, even when given an empty string or null.
				FieldToNotNull ("iSI_id");
			}
		}

		public string sCompanyCode
		{
			get{ return m_sCompanyCode;}
			set
			{
				m_sCompanyCode = value;
				FieldToNotNull ("sCompanyCode");
			}
		}

		public string sSINum
		{
			get{ return m_sSINum;}
			set
			{
				m_sSINum = value;
				FieldToNotNull ("sSINum");
			}
		}

		public string sSIDtlSN
		{
			get{ return m_sSIDtlSN;}
			set
			{
				m_sSIDtlSN = value;
				// The whitespace test lets optional text count as null. For example, "  " is
				// stored as given, but the column is flagged null. Because the null check comes
				// first, a null value never reaches Trim.
				if (value == null || value.Trim() == "")
					FieldToNull ("sSIDtlSN");
				else
					FieldToNotNull ("sSIDtlSN");
			}
		}

		public string sItemChart
		{
			get{ return m_sItemChart;}
			set
			{
				m_sItemChart = value;
				if (value == null || value.Trim() == "")
					FieldToNull ("sItemChart");
				else
					FieldToNotNull ("sItemChart");
			}
		}

		public string sItemCode
		{
			get{ return m_sItemCode;}
			set
			{
				m_sItemCode = value;
				if (value == null || value.Trim() == "")
					FieldToNull ("sItemCode");
				else
					FieldToNotNull ("sItemCode");
			}
		}

		public string sSIDtlDescription
		{
			get{ return m_sSIDtlDescription;}
			set
			{
				m_sSIDtlDescription = value;
				if (value == null || value.Trim() == "")
					FieldToNull ("sSIDtlDescription");
				else
					FieldToNotNull ("sSIDtlDescription");
			}
		}

		public decimal nSIDtlQty
		{
			// Numeric and bool setters always flag their column as not null, so assigning 0 or
			// false still marks it as set.
			set{ m_nSIDtlQty = value;
			FieldToNotNull ("nSIDtlQty");
			}
			get{ return m_nSIDtlQty;}
		}

		public decimal nSIDtlPrice
		{
			set{ m_nSIDtlPrice = value;
			FieldToNotNull ("nSIDtlPrice");
			}
			get{ return m_nSIDtlPrice;}
		}

		public decimal nSIDtlAmount
		{
			set{ m_nSIDtlAmount = value;
			FieldToNotNull ("nSIDtlAmount");
			}
			get{ return m_nSIDtlAmount;}
		}

		public string sSIDtlUOM
		{
			get{ return m_sSIDtlUOM;}
			set
			{
				m_sSIDtlUOM = value;
				if (value == null || value.Trim() == "")
					FieldToNull ("sSIDtlUOM");
				else
					FieldToNotNull ("sSIDtlUOM");
			}
		}

		public string sUOMCode
		{
			get{ return m_sUOMCode;}
			set
			{
				m_sUOMCode = value;
				if (value == null || value.Trim() == "")
					FieldToNull ("sUOMCode");
				else
					FieldToNotNull ("sUOMCode");
			}
		}

		public string sTaxCode
		{
			get{ return m_sTaxCode;}
			set
			{
				m_sTaxCode = value;
				if (value == null || value.Trim() == "")
					FieldToNull ("sTaxCode");
				else
					FieldToNotNull ("sTaxCode");
			}
		}

		public decimal nSIDtlTAmt
		{
			set{ m_nSIDtlTAmt = value;
			FieldToNotNull ("nSIDtlTAmt");
			}
			get{ return m_nSIDtlTAmt;}
		}

		public decimal nSIDtlTGst
		{
			set{ m_nSIDtlTGst = value;
			FieldToNotNull ("nSIDtlTGst");
			}
			get{ return m_nSIDtlTGst;}
		}

		public decimal nSIDtlTTotal
		{
			set{ m_nSIDtlTTotal = value;
			FieldToNotNull ("nSIDtlTTotal");
			}
			get{ return m_nSIDtlTTotal;}
		}

		public decimal nSIDtlAAmt
		{
			set{ m_nSIDtlAAmt = value;
			FieldToNotNull ("nSIDtlAAmt");
			}
			get{ return m_nSIDtlAAmt;}
		}

		public decimal nSIDtlAGst
		{
			set{ m_nSIDtlAGst = value;
			FieldToNotNull ("nSIDtlAGst");
			}
			get{ return m_nSIDtlAGst;}
		}

		public decimal nSIDtlATotal
		{
			set{ m_nSIDtlATotal = value;
			FieldToNotNull ("nSIDtlATotal");
			}
			get{ return m_nSIDtlATotal;}
		}

		public decimal nSIDtlLAmt
		{
			set{ m_nSIDtlLAmt = value;
			FieldToNotNull ("nSIDtlLAmt");
			}
			get{ return m_nSIDtlLAmt;}
		}

		public decimal nSIDtlLGst
		{
			set{ m_nSIDtlLGst = value;
			FieldToNotNull ("nSIDtlLGst");
			}
			get{ return m_nSIDtlLGst;}
		}

		public decimal nSIDtlLTotal
		{
			set{ m_nSIDtlLTotal = value;
			FieldToNotNull ("nSIDtlLTotal");
			}
			get{ return m_nSIDtlLTotal;}
		}

		public string sSIDtlRefNum
		{
			get{ return m_sSIDtlRefNum;}
			set
			{
				m_sSIDtlRefNum = value;
				if (value == null || value.Trim() == "")
					FieldToNull ("sSIDtlRefNum");
				else
					FieldToNotNull ("sSIDtlRefNum");
			}
		}

		public int iSIDtlRefLine
		{
			set{ m_iSIDtlRefLine = value;
			FieldToNotNull ("iSIDtlRefLine");
			}
			get{ return m_iSIDtlRefLine;}
		}

		public string sDocuType
		{
			get{ return m_sDocuType;}
			set
			{
				m_sDocuType = value;
				if (value == null || value.Trim() == "")
					FieldToNull ("sDocuType");
				else
					FieldToNotNull ("sDocuType");
			}
		}

		public string sSIDtlPermit
		{
			get{ return m_sSIDtlPermit;}
			set
			{
				m_sSIDtlPermit = value;
				if (value == null || value.Trim() == "")
					FieldToNull ("sSIDtlPermit");
				else
					FieldToNotNull ("sSIDtlPermit");
			}
		}

		public string sWarehouseCode
		{
			get{ return m_sWarehouseCode;}
			set
			{
				m_sWarehouseCode = value;
				if (value == null || value.Trim() == "")
					FieldToNull ("sWarehouseCode");
				else
					FieldToNotNull ("sWarehouseCode");
			}
		}

		public string sStockLocation
		{
			get{ return m_sStockLocation;}
			set
			{
				m_sStockLocation = value;
				if (value == null || value.Trim() == "")
					FieldToNull ("sStockLocation");
				else
					FieldToNotNull ("sStockLocation");
			}
		}

		public string sStockLot
		{
			get{ return m_sStockLot;}
			set
			{
				m_sStockLot = value;
				if (value == null || value.Trim() == "")
					FieldToNull ("sStockLot");
				else
					FieldToNotNull ("sStockLot");
			}
		}

		public string sJobCode
		{
			get{ return m_sJobCode;}
			set
			{
				m_sJobCode = value;
				if (value == null || value.Trim() == "")
					FieldToNull ("sJobCode");
				else
					FieldToNotNull ("sJobCode");
			}
		}

		public string sCostCode
		{
			get{ return m_sCostCode;}
			set
			{
				m_sCostCode = value;
				if (value == null || value.Trim() == "")
					FieldToNull ("sCostCode");
				else
					FieldToNotNull ("sCostCode");
			}
		}

		public bool isSIItemInventory
		{
			set{ m_isSIItemInventory = value;
			FieldToNotNull ("isSIItemInventory");
			}
			get{ return m_isSIItemInventory;}
		}

		public bool isSIItemRemark
		{
			set{ m_isSIItemRemark = value;
			FieldToNotNull ("isSIItemRemark");
			}
			get{ return m_isSIItemRemark;}
		}

		public string sSIChartDebit
		{
			get{ return m_sSIChartDebit;}
			set
			{
				m_sSIChartDebit = value;
				if (value == null || value.Trim() == "")
					FieldToNull ("sSIChartDebit");
				else
					FieldToNotNull ("sSIChartDebit");
			}
		}

		public string sSIChartCredit
		{
			get{ return m_sSIChartCredit;}
			set
			{
				m_sSIChartCredit = value;
				if (value == null || value.Trim() == "")
					FieldToNull ("sSIChartCredit");
				else
					FieldToNotNull ("sSIChartCredit");
			}
		}

		public string sSIChartTax
		{
			get{ return m_sSIChartTax;}
			set
			{
				m_sSIChartTax = value;
				if (value == null || value.Trim() == "")
					FieldToNull ("sSIChartTax");
				else
					FieldToNotNull ("sSIChartTax");
			}
		}

		public string sSIDtlRemark
		{
			get{ return m_sSIDtlRemark;}
			set
			{
				m_sSIDtlRemark = value;
				if (value == null || value.Trim() == "")
					FieldToNull ("sSIDtlRemark");
				else
					FieldToNotNull ("sSIDtlRemark");
			}
		}

		public string sInsert_id
		{
			get{ return m_sInsert_id;}
			set
			{
				m_sInsert_id = value;
				FieldToNotNull ("sInsert_id");
			}
		}

		public string dtInsert_dt
		{
			get{ return m_dtInsert_dt;}
			set
			{
				m_dtInsert_dt = value;
				FieldToNotNull ("dtInsert_dt");
			}
		}

		public string sLastUpdate_id
		{
			get{ return m_sLastUpdate_id;}
			set
			{
				m_sLastUpdate_id = value;
				FieldToNotNull ("sLastUpdate_id");
			}
		}

		public string dtLastUpdate_dt
		{
			get{ return m_dtLastUpdate_dt;}
			set
			{
				m_dtLastUpdate_dt = value;
				FieldToNotNull ("dtLastUpdate_dt");
			}
		}

		public short iConcurrency_id
		{
			// UpdateSQL increments this property through the setter, so each generated UPDATE
			// writes the previous value plus one. InsertSQL(int) resets it to 1.
			set{ m_iConcurrency_id = value;
			FieldToNotNull ("iConcurrency_id");
			}
			get{ return m_iConcurrency_id;}
		}

		#endregion

		#region Enums

		/// <summary>
		/// Any member other than VALNOLIASelectCustom, All included, makes SelectSQL build the
		/// default SELECT * statement.
		/// </summary>
		public enum SelectFilters
		{
			All,
			/// <summary>
			/// 255 switches to the raw custom text held by the base class. The same value is used
			/// for the where and order-by custom members below.
			/// </summary>
			VALNOLIASelectCustom = 255
		}

		public enum WhereFilters
		{
			None,
			iSI_id,
			/// <summary>
			/// Both this member and iSI_id produce the same " WHERE iSI_id = n" clause, and
			/// PK_jalrabexSIDtl_Log and PrimaryKey both produce the key clause.
			/// </summary>
			FK_jalrabexSIDtl_Log_jalrabexSI_Log,
			PK_jalrabexSIDtl_Log,
			VALNOLIAWhereCustom = 255,
			/// <summary>
			/// 256 is what the ...ByPK methods set before they build SQL. It sits outside the 0–255
			/// range of the other members.
			/// </summary>
			PrimaryKey = 256
		}

		public enum OrderByFilters
		{
			None,
			iSI_id,
			VALNOLIAOrderByCustom = 255
		}

		#endregion

		#region CRUD Function Without Transaction

		/// <summary>
		/// Sets the key filter and key, runs the SELECT, and positions on the result. The key
		/// filter stays selected afterwards, so a later UpdateSQL or DeleteSQL targets the same row
		/// unless the filter is changed.
		/// </summary>
		public virtual void LoadByPK(int iPK) 
		{
			WhereFilter = WhereFilters.PrimaryKey;
			iSIDtl_id = iPK;

			m_DataSet = VALNOLIAUtility.getDataSet(SelectSQL(),Connection);
			m_TotalRows = m_DataSet.Tables[0].Rows.Count;
			// Only exactly one matching row puts the cursor on row 0. Zero rows set -1 before
			// FillProperties still runs.
			if ( m_TotalRows == 1 ) 
				iDataTableIndex = 0;
			else
				iDataTableIndex = -1;
			FillProperties();
		}

		public virtual void Insert() 
		{
			// The whole insert, including key generation, is handed to the base class's
			// own-transaction routine.
			InsertInOwnTransaction();
		}

		/// <summary>
		/// UpdateSQL increments iConcurrency_id before it runs, so after a successful call the
		/// object holds the value that was written.
		/// </summary>
		public virtual void UpdateByPK(int iPK)
		{
			WhereFilter = WhereFilters.PrimaryKey;
			iSIDtl_id = iPK;

			VALNOLIAUtility.ExecuteNonQuery(UpdateSQL(),Connection);
		}

		/// <summary>
		/// Deletes by key alone. Like UpdateByPK, it leaves WhereFilter set to PrimaryKey
		/// afterwards.
		/// </summary>
		public virtual void DeleteByPK(int iPK)
		{
			WhereFilter = WhereFilters.PrimaryKey;
			iSIDtl_id = iPK;

			VALNOLIAUtility.ExecuteNonQuery(DeleteSQL(),Connection);
		}

		/// <summary>
		/// Uses whatever WhereFilter is current. With WhereFilters.None, WhereFilterGet returns an
		/// empty string and the DELETE has no WHERE clause, so it applies to every row in the
		/// table.
		/// </summary>
		public virtual void Delete(bool isZeroRowsOK) 
		{
			VALNOLIAUtility.ExecuteNonQuery(DeleteSQL(),Connection);
		}
		#endregion

		#region Navigation Functions

		/// <summary>
		/// Must run before Read. It resets the cursor to 0 and loads the rows either through the
		/// buffered fetch or the plain one, and the count it stores is what RowCount returns.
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
		/// FillProperties runs before the index advances, so each call loads the current row and
		/// then moves on. With 2 rows: index 0 loads row 0 and becomes 1, index 1 loads row 1 and
		/// becomes 2, and then 2 &gt; 1 returns false.
		/// </summary>
		public bool Read()
		{
			if (iDataTableIndex > m_DataSet.Tables[0].Rows.Count-1)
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
			// Replaces the cached data set but does not reset iDataTableIndex or m_TotalRows, so
			// RowCount and Read still reflect the earlier Open until Open is called again.
			m_DataSet = VALNOLIAUtility.getDataSet(SelectSQL(),Connection);
			return m_DataSet;
		}
		#endregion

		#region SQL Generation

		public override string SelectSQL()
		{

			// The custom branch returns the stored text unchanged, so the where and order-by
			// filters do not apply to it.
			switch (m_SelectFilter)
			{
				case SelectFilters.VALNOLIASelectCustom : return VALNOLIASelectCustom;
			// For example, WhereFilter iSI_id with iSI_id 42 and OrderByFilter iSI_id give "SELECT
			// * FROM jalrabexSIDtl_Log  WHERE iSI_id = 42 ORDER BY iSI_id". The filter pieces
			// supply their own leading spaces.
			default: return "SELECT * FROM jalrabexSIDtl_Log " + WhereFilterGet() + OrderByFilterGet();
			}
		}

		public override string InsertSQL()
		{
			// Uses the lock-free MAX query. The transaction overload below is the one that holds a
			// lock while the key is read.
			return InsertSQL(GetNewPrimaryKey());
		}

		public override string InsertSQL(SqlTransaction tr)
		{
			// The locking key query runs inside tr, so the new key is read under the same
			// transaction that will run the INSERT.
			return InsertSQL(GetNewPrimaryKey(tr));
		}

		public override string InsertSQL(int iNextID)
		{
			// Auto generate primary key given by Intelligence DAL Generator (6.0)
			iConcurrency_id = 1;
			// The key is taken from iNextID only when PKGenerate is true. Either way,
			// iConcurrency_id has already been set to 1 through its setter, which also flags it as
			// not null.
			if (m_PKGenerate) 
			m_iSIDtl_id = iNextID;


			// Insert all the fields including primary key

string strSQL = "INSERT INTO jalrabexSIDtl_Log (" ;
			// The 43 column names must stay in the same order and number as the 43 values that
			// follow. Adding a column means adding it to both lists, to UpdateSQL, to
			// FillProperties and to the XML methods.
			strSQL = strSQL + "iSIDtl_id";
			strSQL = strSQL + ", iSI_id";
			strSQL = strSQL + ", sCompanyCode";
			strSQL = strSQL + ", sSINum";
			strSQL = strSQL + ", sSIDtlSN";
			strSQL = strSQL + ", sItemChart";
			strSQL = strSQL + ", sItemCode";
			strSQL = strSQL + ", sSIDtlDescription";
			strSQL = strSQL + ", nSIDtlQty";
			strSQL = strSQL + ", nSIDtlPrice";
			strSQL = strSQL + ", nSIDtlAmount";
			strSQL = strSQL + ", sSIDtlUOM";
			strSQL = strSQL + ", sUOMCode";
			strSQL = strSQL + ", sTaxCode";
			strSQL = strSQL + ", nSIDtlTAmt";
			strSQL = strSQL + ", nSIDtlTGst";
			strSQL = strSQL + ", nSIDtlTTotal";
			strSQL = strSQL + ", nSIDtlAAmt";
			strSQL = strSQL + ", nSIDtlAGst";
			strSQL = strSQL + ", nSIDtlATotal";
			strSQL = strSQL + ", nSIDtlLAmt";
			strSQL = strSQL + ", nSIDtlLGst";
			strSQL = strSQL + ", nSIDtlLTotal";
			strSQL = strSQL + ", sSIDtlRefNum";
			strSQL = strSQL + ", iSIDtlRefLine";
			strSQL = strSQL + ", sDocuType";
			strSQL = strSQL + ", sSIDtlPermit";
			strSQL = strSQL + ", sWarehouseCode";
			strSQL = strSQL + ", sStockLocation";
			strSQL = strSQL + ", sStockLot";
			strSQL = strSQL + ", sJobCode";
			strSQL = strSQL + ", sCostCode";
			strSQL = strSQL + ", isSIItemInventory";
			strSQL = strSQL + ", isSIItemRemark";
			strSQL = strSQL + ", sSIChartDebit";
			strSQL = strSQL + ", sSIChartCredit";
			strSQL = strSQL + ", sSIChartTax";
			strSQL = strSQL + ", sSIDtlRemark";
			strSQL = strSQL + ", sInsert_id";
			strSQL = strSQL + ", dtInsert_dt";
			strSQL = strSQL + ", sLastUpdate_id";
			strSQL = strSQL + ", dtLastUpdate_dt";
			strSQL = strSQL + ", iConcurrency_id";
			strSQL = strSQL + ") VALUES (";
			// The key is written straight from the field as a plain integer. Every other value
			// goes through the base class formatter, which is also given the column name.
			strSQL = strSQL + m_iSIDtl_id ;
			strSQL = strSQL + ", " + Int32ToSQLCMDValue("iSI_id", iSI_id);
			strSQL = strSQL + ", " +  StringToSQLCMDValue("sCompanyCode",sCompanyCode);
			strSQL = strSQL + ", " +  StringToSQLCMDValue("sSINum",sSINum);
			strSQL = strSQL + ", " +  StringToSQLCMDValue("sSIDtlSN",sSIDtlSN);
			strSQL = strSQL + ", " +  StringToSQLCMDValue("sItemChart",sItemChart);
			strSQL = strSQL + ", " +  StringToSQLCMDValue("sItemCode",sItemCode);
			strSQL = strSQL + ", " +  StringToSQLCMDValue("sSIDtlDescription",sSIDtlDescription);
			strSQL = strSQL + ", " + DoubleToSQLCMDValue("nSIDtlQty", nSIDtlQty);
			strSQL = strSQL + ", " + DoubleToSQLCMDValue("nSIDtlPrice", nSIDtlPrice);
			strSQL = strSQL + ", " + DoubleToSQLCMDValue("nSIDtlAmount", nSIDtlAmount);
			strSQL = strSQL + ", " +  StringToSQLCMDValue("sSIDtlUOM",sSIDtlUOM);
			strSQL = strSQL + ", " +  StringToSQLCMDValue("sUOMCode",sUOMCode);
			strSQL = strSQL + ", " +  StringToSQLCMDValue("sTaxCode",sTaxCode);
			strSQL = strSQL + ", " + DoubleToSQLCMDValue("nSIDtlTAmt", nSIDtlTAmt);
			strSQL = strSQL + ", " + DoubleToSQLCMDValue("nSIDtlTGst", nSIDtlTGst);
			strSQL = strSQL + ", " + DoubleToSQLCMDValue("nSIDtlTTotal", nSIDtlTTotal);
			strSQL = strSQL + ", " + DoubleToSQLCMDValue("nSIDtlAAmt", nSIDtlAAmt);
			strSQL = strSQL + ", " + DoubleToSQLCMDValue("nSIDtlAGst", nSIDtlAGst);
			strSQL = strSQL + ", " + DoubleToSQLCMDValue("nSIDtlATotal", nSIDtlATotal);
			strSQL = strSQL + ", " + DoubleToSQLCMDValue("nSIDtlLAmt", nSIDtlLAmt);
			strSQL = strSQL + ", " + DoubleToSQLCMDValue("nSIDtlLGst", nSIDtlLGst);
			strSQL = strSQL + ", " + DoubleToSQLCMDValue("nSIDtlLTotal", nSIDtlLTotal);
			strSQL = strSQL + ", " +  StringToSQLCMDValue("sSIDtlRefNum",sSIDtlRefNum);
			strSQL = strSQL + ", " + Int32ToSQLCMDValue("iSIDtlRefLine", iSIDtlRefLine);
			strSQL = strSQL + ", " +  StringToSQLCMDValue("sDocuType",sDocuType);
			strSQL = strSQL + ", " +  StringToSQLCMDValue("sSIDtlPermit",sSIDtlPermit);
			strSQL = strSQL + ", " +  StringToSQLCMDValue("sWarehouseCode",sWarehouseCode);
			strSQL = strSQL + ", " +  StringToSQLCMDValue("sStockLocation",sStockLocation);
			strSQL = strSQL + ", " +  StringToSQLCMDValue("sStockLot",sStockLot);
			strSQL = strSQL + ", " +  StringToSQLCMDValue("sJobCode",sJobCode);
			strSQL = strSQL + ", " +  StringToSQLCMDValue("sCostCode",sCostCode);
			strSQL = strSQL + ", " + BoolToSQLCMDValue("isSIItemInventory", isSIItemInventory);
			strSQL = strSQL + ", " + BoolToSQLCMDValue("isSIItemRemark", isSIItemRemark);
			strSQL = strSQL + ", " +  StringToSQLCMDValue("sSIChartDebit",sSIChartDebit);
			strSQL = strSQL + ", " +  StringToSQLCMDValue("sSIChartCredit",sSIChartCredit);
			strSQL = strSQL + ", " +  StringToSQLCMDValue("sSIChartTax",sSIChartTax);
			strSQL = strSQL + ", " +  StringToSQLCMDValue("sSIDtlRemark",sSIDtlRemark);
			strSQL = strSQL + ", " +  StringToSQLCMDValue("sInsert_id",sInsert_id);
			strSQL = strSQL + ", " +  DateTimeToSQLCMDValue("dtInsert_dt",dtInsert_dt);
			strSQL = strSQL + ", " +  StringToSQLCMDValue("sLastUpdate_id",sLastUpdate_id);
			strSQL = strSQL + ", " +  DateTimeToSQLCMDValue("dtLastUpdate_dt",dtLastUpdate_dt);
			strSQL = strSQL + ", " + Int16ToSQLCMDValue("iConcurrency_id",iConcurrency_id);

strSQL = strSQL + ")";
			return strSQL;
		}

		/// <summary>
		/// Writes every column except iSIDtl_id. The WHERE clause comes only from WhereFilterGet,
		/// so the row or rows changed depend entirely on the current WhereFilter.
		/// </summary>
		public override string UpdateSQL()
		{
			// Auto generate concurrency id given by Intelligence DAL Generator (6.0)
			iConcurrency_id++;

string strSQL = "UPDATE jalrabexSIDtl_Log SET " ;

strSQL = strSQL + "iSI_id = " + Int32ToSQLCMDValue("iSI_id", iSI_id) + ", ";
strSQL = strSQL + "sCompanyCode = " +  StringToSQLCMDValue("sCompanyCode",sCompanyCode) + ", ";
strSQL = strSQL + "sSINum = " +  StringToSQLCMDValue("sSINum",sSINum) + ", ";
strSQL = strSQL + "sSIDtlSN = " +  StringToSQLCMDValue("sSIDtlSN",sSIDtlSN) + ", ";
strSQL = strSQL + "sItemChart = " +  StringToSQLCMDValue("sItemChart",sItemChart) + ", ";
strSQL = strSQL + "sItemCode = " +  StringToSQLCMDValue("sItemCode",sItemCode) + ", ";
strSQL = strSQL + "sSIDtlDescription = " +  StringToSQLCMDValue("sSIDtlDescription",sSIDtlDescription) + ", ";
strSQL = strSQL + "nSIDtlQty = " + DoubleToSQLCMDValue("nSIDtlQty", nSIDtlQty) + ", ";
strSQL = strSQL + "nSIDtlPrice = " + DoubleToSQLCMDValue("nSIDtlPrice", nSIDtlPrice) + ", ";
strSQL = strSQL + "nSIDtlAmount = " + DoubleToSQLCMDValue("nSIDtlAmount", nSIDtlAmount) + ", ";
strSQL = strSQL + "sSIDtlUOM = " +  StringToSQLCMDValue("sSIDtlUOM",sSIDtlUOM) + ", ";
strSQL = strSQL + "sUOMCode = " +  StringToSQLCMDValue("sUOMCode",sUOMCode) + ", ";
strSQL = strSQL + "sTaxCode = " +  StringToSQLCMDValue("sTaxCode",sTaxCode) + ", ";
strSQL = strSQL + "nSIDtlTAmt = " + DoubleToSQLCMDValue("nSIDtlTAmt", nSIDtlTAmt) + ", ";
strSQL = strSQL + "nSIDtlTGst = " + DoubleToSQLCMDValue("nSIDtlTGst", nSIDtlTGst) + ", ";
strSQL = strSQL + "nSIDtlTTotal = " + DoubleToSQLCMDValue("nSIDtlTTotal", nSIDtlTTotal) + ", ";
strSQL = strSQL + "nSIDtlAAmt = " + DoubleToSQLCMDValue("nSIDtlAAmt", nSIDtlAAmt) + ", ";
strSQL = strSQL + "nSIDtlAGst = " + DoubleToSQLCMDValue("nSIDtlAGst", nSIDtlAGst) + ", ";
strSQL = strSQL + "nSIDtlATotal = " + DoubleToSQLCMDValue("nSIDtlATotal", nSIDtlATotal) + ", ";
strSQL = strSQL + "nSIDtlLAmt = " + DoubleToSQLCMDValue("nSIDtlLAmt", nSIDtlLAmt) + ", ";
strSQL = strSQL + "nSIDtlLGst = " + DoubleToSQLCMDValue("nSIDtlLGst", nSIDtlLGst) + ", ";
strSQL = strSQL + "nSIDtlLTotal = " + DoubleToSQLCMDValue("nSIDtlLTotal", nSIDtlLTotal) + ", ";
strSQL = strSQL + "sSIDtlRefNum = " +  StringToSQLCMDValue("sSIDtlRefNum",sSIDtlRefNum) + ", ";
strSQL = strSQL + "iSIDtlRefLine = " + Int32ToSQLCMDValue("iSIDtlRefLine", iSIDtlRefLine) + ", ";
strSQL = strSQL + "sDocuType = " +  StringToSQLCMDValue("sDocuType",sDocuType) + ", ";
strSQL = strSQL + "sSIDtlPermit = " +  StringToSQLCMDValue("sSIDtlPermit",sSIDtlPermit) + ", ";
strSQL = strSQL + "sWarehouseCode = " +  StringToSQLCMDValue("sWarehouseCode",sWarehouseCode) + ", ";
strSQL = strSQL + "sStockLocation = " +  StringToSQLCMDValue("sStockLocation",sStockLocation) + ", ";
strSQL = strSQL + "sStockLot = " +  StringToSQLCMDValue("sStockLot",sStockLot) + ", ";
strSQL = strSQL + "sJobCode = " +  StringToSQLCMDValue("sJobCode",sJobCode) + ", ";
strSQL = strSQL + "sCostCode = " +  StringToSQLCMDValue("sCostCode",sCostCode) + ", ";
strSQL = strSQL + "isSIItemInventory = " + BoolToSQLCMDValue("isSIItemInventory", isSIItemInventory) + ", ";
strSQL = strSQL + "isSIItemRemark = " + BoolToSQLCMDValue("isSIItemRemark", isSIItemRemark) + ", ";
strSQL = strSQL + "sSIChartDebit = " +  StringToSQLCMDValue("sSIChartDebit",sSIChartDebit) + ", ";
strSQL = strSQL + "sSIChartCredit = " +  StringToSQLCMDValue("sSIChartCredit",sSIChartCredit) + ", ";
strSQL = strSQL + "sSIChartTax = " +  StringToSQLCMDValue("sSIChartTax",sSIChartTax) + ", ";
strSQL = strSQL + "sSIDtlRemark = " +  StringToSQLCMDValue("sSIDtlRemark",sSIDtlRemark) + ", ";
strSQL = strSQL + "sInsert_id = " +  StringToSQLCMDValue("sInsert_id",sInsert_id) + ", ";
strSQL = strSQL + "dtInsert_dt = " +  DateTimeToSQLCMDValue("dtInsert_dt",dtInsert_dt) + ", ";
strSQL = strSQL + "sLastUpdate_id = " +  StringToSQLCMDValue("sLastUpdate_id",sLastUpdate_id) + ", ";
strSQL = strSQL + "dtLastUpdate_dt = " +  DateTimeToSQLCMDValue("dtLastUpdate_dt",dtLastUpdate_dt) + ", ";
strSQL = strSQL + "iConcurrency_id = " + Int16ToSQLCMDValue("iConcurrency_id", iConcurrency_id) + ", ";
// Each assignment ends with ", ", so the last two characters are cut off. For example, "...
// iConcurrency_id = 3, " becomes "... iConcurrency_id = 3" before the WHERE clause is added.
strSQL = strSQL.Substring(0, strSQL.Length - 2);

			strSQL = strSQL + WhereFilterGet();

			return strSQL;
		}

		public override string DeleteSQL()
		{
			string strSQL = "DELETE FROM jalrabexSIDtl_Log ";
			
			// With WhereFilters.None this yields just "DELETE FROM jalrabexSIDtl_Log ", which
			// covers the whole table.
			strSQL = strSQL + WhereFilterGet();
			return strSQL;
		}

		public string WhereFilterGet()
		{
			// The key values are integers concatenated directly, so they need no quoting. Each
			// non-empty result starts with a space so that it can be appended straight onto the
			// statement text.
			switch (m_WhereFilter)
			{
				case WhereFilters.iSI_id: return " WHERE iSI_id = " + iSI_id;
				case WhereFilters.FK_jalrabexSIDtl_Log_jalrabexSI_Log: return " WHERE iSI_id = " + iSI_id;
				case WhereFilters.PK_jalrabexSIDtl_Log: return " WHERE iSIDtl_id = " + iSIDtl_id;
				// Only a space is prefixed, so the custom text has to include its own WHERE
				// keyword. OrderByFilterGet, by contrast, adds ORDER BY itself.
				case WhereFilters.VALNOLIAWhereCustom: return " "  + VALNOLIAWhereCustom;
				case WhereFilters.PrimaryKey: return " WHERE iSIDtl_id = " + iSIDtl_id;
				case WhereFilters.None: return "";
				// Reached only by an enum value not listed above, for example one cast from an
				// int. "0 = 1" is never true, so the statement matches no rows.
				default: return " WHERE 0 = 1";
			}
		}

		public string OrderByFilterGet()
		{
			switch (m_OrderByFilter)
			{
				case OrderByFilters.iSI_id: return " ORDER BY iSI_id";
				// ORDER BY is supplied here, so the custom text holds just the column list, for
				// example "sItemCode DESC".
				case OrderByFilters.VALNOLIAOrderByCustom: return " ORDER BY "  + VALNOLIAOrderByCustom;
			default: return "";
			}
		}
		#endregion

		#region Public Functions

		/// <summary>
		/// Set only by LoadByPK and Open. It is not changed by Read, GetDataSet, or any insert,
		/// update or delete.
		/// </summary>
		public int RowCount()
		{
			return m_TotalRows;
		}
		#endregion

		#region Private Functions

		private void FillProperties()
		{
			// The base null flags are cleared first. The backing fields are then written directly
			// rather than through the setters, so the whitespace-based null tracking does not run
			// for loaded values.
			AllFieldToNull();
			// Each FieldTo call reads the named column. Read calls this before advancing
			// iDataTableIndex, so the values come from the current row.
			m_iSIDtl_id = FieldToInt32("iSIDtl_id");
			m_iSI_id = FieldToInt32("iSI_id");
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
			m_dtInsert_dt = FieldToDateTime("dtInsert_dt");
			m_sLastUpdate_id = FieldToString("sLastUpdate_id");
			m_dtLastUpdate_dt = FieldToDateTime("dtLastUpdate_dt");
			m_iConcurrency_id = FieldToInt16("iConcurrency_id");
		}

		public void SaveAsXML(XmlWriter xmlw)
		{
			// The key goes out as an attribute of the SIDtl_Log element and every other field as a
			// child element, the layout that LoadFromXML expects.
			xmlw.WriteStartElement("SIDtl_Log");

			xmlw.WriteAttributeString("iSIDtl_id", m_iSIDtl_id.ToString ());
					xmlw.WriteElementString("iSI_id", m_iSI_id.ToString ());
				xmlw.WriteElementString("sCompanyCode", m_sCompanyCode);
				xmlw.WriteElementString("sSINum", m_sSINum);
				xmlw.WriteElementString("sSIDtlSN", m_sSIDtlSN);
				xmlw.WriteElementString("sItemChart", m_sItemChart);
				xmlw.WriteElementString("sItemCode", m_sItemCode);
				xmlw.WriteElementString("sSIDtlDescription", m_sSIDtlDescription);
				// Decimal and bool values are written with ToString under the current culture.
				// LoadFromXML parses them back with Convert under the current culture, so both
				// sides need the same culture for the values to round-trip.
				xmlw.WriteElementString("nSIDtlQty", m_nSIDtlQty.ToString ());
				xmlw.WriteElementString("nSIDtlPrice", m_nSIDtlPrice.ToString ());
				xmlw.WriteElementString("nSIDtlAmount", m_nSIDtlAmount.ToString ());
				xmlw.WriteElementString("sSIDtlUOM", m_sSIDtlUOM);
				xmlw.WriteElementString("sUOMCode", m_sUOMCode);
				xmlw.WriteElementString("sTaxCode", m_sTaxCode);
				xmlw.WriteElementString("nSIDtlTAmt", m_nSIDtlTAmt.ToString ());
				xmlw.WriteElementString("nSIDtlTGst", m_nSIDtlTGst.ToString ());
				xmlw.WriteElementString("nSIDtlTTotal", m_nSIDtlTTotal.ToString ());
				xmlw.WriteElementString("nSIDtlAAmt", m_nSIDtlAAmt.ToString ());
				xmlw.WriteElementString("nSIDtlAGst", m_nSIDtlAGst.ToString ());
				xmlw.WriteElementString("nSIDtlATotal", m_nSIDtlATotal.ToString ());
				xmlw.WriteElementString("nSIDtlLAmt", m_nSIDtlLAmt.ToString ());
				xmlw.WriteElementString("nSIDtlLGst", m_nSIDtlLGst.ToString ());
				xmlw.WriteElementString("nSIDtlLTotal", m_nSIDtlLTotal.ToString ());
				xmlw.WriteElementString("sSIDtlRefNum", m_sSIDtlRefNum);
				xmlw.WriteElementString("iSIDtlRefLine", m_iSIDtlRefLine.ToString ());
				xmlw.WriteElementString("sDocuType", m_sDocuType);
				xmlw.WriteElementString("sSIDtlPermit", m_sSIDtlPermit);
				xmlw.WriteElementString("sWarehouseCode", m_sWarehouseCode);
				xmlw.WriteElementString("sStockLocation", m_sStockLocation);
				xmlw.WriteElementString("sStockLot", m_sStockLot);
				xmlw.WriteElementString("sJobCode", m_sJobCode);
				xmlw.WriteElementString("sCostCode", m_sCostCode);
				xmlw.WriteElementString("isSIItemInventory", m_isSIItemInventory.ToString ());
				xmlw.WriteElementString("isSIItemRemark", m_isSIItemRemark.ToString ());
				xmlw.WriteElementString("sSIChartDebit", m_sSIChartDebit);
				xmlw.WriteElementString("sSIChartCredit", m_sSIChartCredit);
				xmlw.WriteElementString("sSIChartTax", m_sSIChartTax);
				xmlw.WriteElementString("sSIDtlRemark", m_sSIDtlRemark);
				xmlw.WriteElementString("sInsert_id", m_sInsert_id);
				xmlw.WriteElementString("dtInsert_dt", m_dtInsert_dt);
				xmlw.WriteElementString("sLastUpdate_id", m_sLastUpdate_id);
				xmlw.WriteElementString("dtLastUpdate_dt", m_dtLastUpdate_dt);
				xmlw.WriteElementString("iConcurrency_id", m_iConcurrency_id.ToString ());
			xmlw.WriteEndElement();
		}

		public void LoadFromXML(XmlNode xmlData)
		{
			// Assigns through the setters, so the null flags are rebuilt: for example, an empty
			// sItemCode element flags sItemCode as null. The key attribute and every child element
			// must be present, because the XmlNode indexer returns null for a missing one and
			// InnerText then throws.
			iSIDtl_id = ConvertToInt32(xmlData.Attributes["iSIDtl_id"].Value);
			iSI_id = ConvertToInt32(xmlData["iSI_id"].InnerText);
			sCompanyCode = xmlData["sCompanyCode"].InnerText;
			sSINum = xmlData["sSINum"].InnerText;
			sSIDtlSN = xmlData["sSIDtlSN"].InnerText;
			sItemChart = xmlData["sItemChart"].InnerText;
			sItemCode = xmlData["sItemCode"].InnerText;
			sSIDtlDescription = xmlData["sSIDtlDescription"].InnerText;
			// Numeric elements must hold parseable text. An empty element makes Convert.ToDecimal
			// throw a FormatException.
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
			// The value must fit in a short. Text outside -32768..32767 makes Convert.ToInt16
			// throw an OverflowException.
			iConcurrency_id = Convert.ToInt16(xmlData["iConcurrency_id"].InnerText);
		}
		#endregion

		#region AutoGen
		// method to get next auto primary key
		public int GetNewPrimaryKey()
		{
			string strSQL = "SELECT MAX(iSIDtl_id) FROM jalrabexSIDtl_Log";
			// The next key is the current maximum plus one. For example, if MAX(iSIDtl_id) is 57,
			// the new key is 58. This query has no lock hints, so the value is not held between
			// reading it and inserting.
			return 1 + ConvertToInt32(VALNOLIAUtility.ExecuteScalar(strSQL, Connection));
		}

		// method to get next auto primary key
		private int GetNewPrimaryKey(SqlTransaction tr)
		{
			// UPDLOCK with HOLDLOCK keeps SQL Server's lock on the scanned range until tr ends.
			// Another transaction running the same query waits, and so reads the maximum only
			// after this insert commits.
			string strSQL = "SELECT MAX(iSIDtl_id) FROM jalrabexSIDtl_Log WITH (UPDLOCK, HOLDLOCK)";
			return 1 + ConvertToInt32(VALNOLIAUtility.ExecuteScalar(strSQL, tr));
		}

		#endregion
	}
}
