/*
 * Maps one row of the jalrabexCDDtl table onto a set of typed properties, and builds and runs the
 * SQL text to read, insert, update and delete those rows over the connection it holds. Three
 * filter enums (select, where and order-by) are stored on the instance and shared by SelectSQL,
 * UpdateSQL and DeleteSQL, so the filter must be set before the SQL is built. The by-key methods
 * set WhereFilter to PrimaryKey and the key value themselves, and that setting stays in place for
 * later calls. Rows are read either one key at a time through LoadByPK or as a set through Open
 * followed by repeated Read calls; either way FillProperties copies the current row into the
 * backing fields. SaveAsXML and LoadFromXML move the same fields to and from an XML element named
 * CDDtl.
 */
namespace JALRABEX.BusinessLayer
{
	using System;
	using System.Xml;
	using System.Data;
	using System.Data.SqlClient;

	/// <summary>
	/// jalrabexCDDtl data component
	/// </summary>
	public class CDDtlDC : ISCDDC
	{
		/// <summary>Class constructor</summary>
		public CDDtlDC()
		{
			// Names iCDDtl_id as the key column in the inherited PKFields array; the other
			// constructor chains here, so every instance gets it.
			PKFields = new string[]{"iCDDtl_id"};
		}

		/// <summary>Class constructor</summary>
		/// <param name="cn">SqlConnection for this object to use</param>
		public CDDtlDC(SqlConnection cn)  : this()
		{
			// The connection is only stored; each later query passes it to VALNOLIAUtility, and
			// the class does not open it.
			Connection = cn;
		}

		#region Filter Enumerations

		/// <summary>Select filters for this class</summary>
		public enum SelectFilters : int
		{
			/// <summary>
			/// All is the default value of m_SelectFilter, so a new instance builds the plain
			/// SELECT * query.
			/// </summary>
			All = 0,
			/// <summary>
			/// With this value SelectSQL returns the VALNOLIASelectCustom text as the whole
			/// statement, so the where and order-by filters are not applied to it.
			/// </summary>
			VALNOLIASelectCustom = 255,
		}

		/// <summary>Where filters for this class</summary>
		public enum WhereFilters : int
		{
			/// <summary>
			/// None is the default for m_WhereFilter and makes WhereFilterGet return an empty
			/// string, so the statement then covers every row of the table.
			/// </summary>
			None = 0,
			/// <summary>
			/// Matches on the company code only, using the current sCompanyCode property value.
			/// </summary>
			sCompanyCode = 1,
			FK_jalrabexCDDtl_jalrabexCD = 2,
			FK_jalrabexCDDtl_jalrabexItemDtl = 3,
			FK_jalrabexCDDtl_jalrabexJob = 4,
			FK_jalrabexCDDtl_jalrabexTax = 5,
			PK_jalrabexCDDtl = 6,
			/// <summary>
			/// Selects the VALNOLIAWhereCustom text, which is appended after a single space; that
			/// text therefore has to carry its own WHERE keyword.
			/// </summary>
			VALNOLIAWhereCustom = 255,
			/// <summary>
			/// Set by LoadByPK, UpdateByPK and DeleteByPK; it yields the same clause as
			/// PK_jalrabexCDDtl.
			/// </summary>
			PrimaryKey = 256,
		}

		/// <summary>Order By filters for this class</summary>
		public enum OrderByFilters : int
		{
			None = 0,
			sCompanyCode = 1,
			/// <summary>
			/// Appends " ORDER BY " followed by the VALNOLIAOrderByCustom text, so that text holds
			/// only the column list.
			/// </summary>
			VALNOLIAOrderByCustom = 255,
		}

		#endregion

		#region Public Properties (in addition to those defined in ISCDDC)

		/// <summary>Select filter for this class</summary>
		public SelectFilters SelectFilter 
		{
			get{return m_SelectFilter;} 
			set{m_SelectFilter = value;} 
		}

		/// <summary>Where filter for this class</summary>
		public WhereFilters WhereFilter 
		{
			// Read by SelectSQL, UpdateSQL and DeleteSQL at build time, so changing it between
			// calls changes which rows the next statement touches.
			get{return m_WhereFilter;} 
			set{m_WhereFilter = value;} 
		}

		/// <summary>Order By filter for this class</summary>
		public OrderByFilters OrderByFilter 
		{
			get{return m_OrderByFilter;} 
			set{m_OrderByFilter = value;} 
		}

		/// <summary>Class member</summary>
		public bool PKGenerate
		{
			// When true (the field default), InsertSQL(int) overwrites iCDDtl_id with the
			// generated key; when false the value already set on iCDDtl_id is inserted.
			get{return m_PKGenerate;}
			set{m_PKGenerate = value;}
		}

		/// <summary>Class member</summary>
		public int iCDDtl_id
		{
			// Plain field access with no null flagging, unlike most other setters; WhereFilterGet
			// reads this value for the key clauses.
			get{return m_iCDDtl_id;}
			set{m_iCDDtl_id = value;}
		}
		/// <summary>Returns table name</summary>
		public string TableName
		{
			// Fixed table name; the SQL builders below write the same name into their strings
			// themselves rather than reading this property.
			get{return "jalrabexCDDtl";}
		}
		/// <summary>Class member</summary>
		public string sCompanyCode
		{
			get{return m_sCompanyCode;}
			// This setter and the other non-trimming ones (sCDNum, the numeric, bool and audit
			// properties) always call FieldToNotNull, even when the value is null or empty.
			set{m_sCompanyCode = value; FieldToNotNull("sCompanyCode");}
		}
		/// <summary>Class member</summary>
		public string sCDNum
		{
			get{return m_sCDNum;}
			set{m_sCDNum = value; FieldToNotNull("sCDNum");}
		}
		/// <summary>Class member</summary>
		public string sCDDtlSN
		{
			get{return m_sCDDtlSN;}
			set
			{
				m_sCDDtlSN = value; 
				// A null, empty or whitespace-only value is flagged through FieldToNull, yet the
				// raw value is still kept in the field; for example "  " is stored as is but
				// flagged null. The other optional string setters below follow the same pattern.
				if(value == null || value.Trim() == "") FieldToNull("sCDDtlSN");
				else FieldToNotNull("sCDDtlSN");
			}
		}
		/// <summary>Class member</summary>
		public string sItemChart
		{
			get{return m_sItemChart;}
			set
			{
				m_sItemChart = value; 
				if(value == null || value.Trim() == "") FieldToNull("sItemChart");
				else FieldToNotNull("sItemChart");
			}
		}
		/// <summary>Class member</summary>
		public string sItemCode
		{
			get{return m_sItemCode;}
			set
			{
				m_sItemCode = value; 
				if(value == null || value.Trim() == "") FieldToNull("sItemCode");
				else FieldToNotNull("sItemCode");
			}
		}
		/// <summary>Class member</summary>
		public string sCDDtlDescription
		{
			get{return m_sCDDtlDescription;}
			set
			{
				m_sCDDtlDescription = value; 
				if(value == null || value.Trim() == "") FieldToNull("sCDDtlDescription");
				else FieldToNotNull("sCDDtlDescription");
			}
		}
		/// <summary>Class member</summary>
		public decimal nCDDtlQty
		{
			get{return m_nCDDtlQty;}
			// Decimal and bool properties can't be null, so assigning any value, zero included,
			// flags the column through FieldToNotNull.
			set{m_nCDDtlQty = value; FieldToNotNull("nCDDtlQty");}
		}
		/// <summary>Class member</summary>
		public decimal nCDDtlPrice
		{
			get{return m_nCDDtlPrice;}
			set{m_nCDDtlPrice = value; FieldToNotNull("nCDDtlPrice");}
		}
		/// <summary>Class member</summary>
		public decimal nCDDtlAmount
		{
			get{return m_nCDDtlAmount;}
			set{m_nCDDtlAmount = value; FieldToNotNull("nCDDtlAmount");}
		}
		/// <summary>Class member</summary>
		public string sCDDtlUOM
		{
			get{return m_sCDDtlUOM;}
			set
			{
				m_sCDDtlUOM = value; 
				if(value == null || value.Trim() == "") FieldToNull("sCDDtlUOM");
				else FieldToNotNull("sCDDtlUOM");
			}
		}
		/// <summary>Class member</summary>
		public string sUOMCode
		{
			get{return m_sUOMCode;}
			set
			{
				m_sUOMCode = value; 
				if(value == null || value.Trim() == "") FieldToNull("sUOMCode");
				else FieldToNotNull("sUOMCode");
			}
		}
		/// <summary>Class member</summary>
		public decimal nCDDtlDiscAmt
		{
			get{return m_nCDDtlDiscAmt;}
			set{m_nCDDtlDiscAmt = value; FieldToNotNull("nCDDtlDiscAmt");}
		}
		/// <summary>Class member</summary>
		public decimal nCDDtlDiscPct
		{
			get{return m_nCDDtlDiscPct;}
			set{m_nCDDtlDiscPct = value; FieldToNotNull("nCDDtlDiscPct");}
		}
		/// <summary>Class member</summary>
		public string sTaxCode
		{
			get{return m_sTaxCode;}
			set
			{
				m_sTaxCode = value; 
				if(value == null || value.Trim() == "") FieldToNull("sTaxCode");
				else FieldToNotNull("sTaxCode");
			}
		}
		/// <summary>Class member</summary>
		public decimal nCDDtlTAmt
		{
			get{return m_nCDDtlTAmt;}
			set{m_nCDDtlTAmt = value; FieldToNotNull("nCDDtlTAmt");}
		}
		/// <summary>Class member</summary>
		public decimal nCDDtlTGst
		{
			get{return m_nCDDtlTGst;}
			set{m_nCDDtlTGst = value; FieldToNotNull("nCDDtlTGst");}
		}
		/// <summary>Class member</summary>
		public decimal nCDDtlTTotal
		{
			get{return m_nCDDtlTTotal;}
			set{m_nCDDtlTTotal = value; FieldToNotNull("nCDDtlTTotal");}
		}
		/// <summary>Class member</summary>
		public decimal nCDDtlAAmt
		{
			get{return m_nCDDtlAAmt;}
			set{m_nCDDtlAAmt = value; FieldToNotNull("nCDDtlAAmt");}
		}
		/// <summary>Class member</summary>
		public decimal nCDDtlAGst
		{
			get{return m_nCDDtlAGst;}
			set{m_nCDDtlAGst = value; FieldToNotNull("nCDDtlAGst");}
		}
		/// <summary>Class member</summary>
		public decimal nCDDtlATotal
		{
			get{return m_nCDDtlATotal;}
			set{m_nCDDtlATotal = value; FieldToNotNull("nCDDtlATotal");}
		}
		/// <summary>Class member</summary>
		public decimal nCDDtlLAmt
		{
			get{return m_nCDDtlLAmt;}
			set{m_nCDDtlLAmt = value; FieldToNotNull("nCDDtlLAmt");}
		}
		/// <summary>Class member</summary>
		public decimal nCDDtlLGst
		{
			get{return m_nCDDtlLGst;}
			set{m_nCDDtlLGst = value; FieldToNotNull("nCDDtlLGst");}
		}
		/// <summary>Class member</summary>
		public decimal nCDDtlLTotal
		{
			get{return m_nCDDtlLTotal;}
			set{m_nCDDtlLTotal = value; FieldToNotNull("nCDDtlLTotal");}
		}
		/// <summary>Class member</summary>
		public decimal nCDDtlCost
		{
			get{return m_nCDDtlCost;}
			set{m_nCDDtlCost = value; FieldToNotNull("nCDDtlCost");}
		}
		/// <summary>Class member</summary>
		public string sWarehouseCode
		{
			get{return m_sWarehouseCode;}
			set
			{
				m_sWarehouseCode = value; 
				if(value == null || value.Trim() == "") FieldToNull("sWarehouseCode");
				else FieldToNotNull("sWarehouseCode");
			}
		}
		/// <summary>Class member</summary>
		public string sStockLocation
		{
			get{return m_sStockLocation;}
			set
			{
				m_sStockLocation = value; 
				if(value == null || value.Trim() == "") FieldToNull("sStockLocation");
				else FieldToNotNull("sStockLocation");
			}
		}
		/// <summary>Class member</summary>
		public string sStockLot
		{
			get{return m_sStockLot;}
			set
			{
				m_sStockLot = value; 
				if(value == null || value.Trim() == "") FieldToNull("sStockLot");
				else FieldToNotNull("sStockLot");
			}
		}
		/// <summary>Class member</summary>
		public string sJobCode
		{
			get{return m_sJobCode;}
			set
			{
				m_sJobCode = value; 
				if(value == null || value.Trim() == "") FieldToNull("sJobCode");
				else FieldToNotNull("sJobCode");
			}
		}
		/// <summary>Class member</summary>
		public string sCostCode
		{
			get{return m_sCostCode;}
			set
			{
				m_sCostCode = value; 
				if(value == null || value.Trim() == "") FieldToNull("sCostCode");
				else FieldToNotNull("sCostCode");
			}
		}
		/// <summary>Class member</summary>
		public string sCDChartDebit
		{
			get{return m_sCDChartDebit;}
			set
			{
				m_sCDChartDebit = value; 
				if(value == null || value.Trim() == "") FieldToNull("sCDChartDebit");
				else FieldToNotNull("sCDChartDebit");
			}
		}
		/// <summary>Class member</summary>
		public string sCDChartCredit
		{
			get{return m_sCDChartCredit;}
			set
			{
				m_sCDChartCredit = value; 
				if(value == null || value.Trim() == "") FieldToNull("sCDChartCredit");
				else FieldToNotNull("sCDChartCredit");
			}
		}
		/// <summary>Class member</summary>
		public string sCDChartTax
		{
			get{return m_sCDChartTax;}
			set
			{
				m_sCDChartTax = value; 
				if(value == null || value.Trim() == "") FieldToNull("sCDChartTax");
				else FieldToNotNull("sCDChartTax");
			}
		}
		/// <summary>Class member</summary>
		public string sCDChartCost
		{
			get{return m_sCDChartCost;}
			set
			{
				m_sCDChartCost = value; 
				if(value == null || value.Trim() == "") FieldToNull("sCDChartCost");
				else FieldToNotNull("sCDChartCost");
			}
		}
		/// <summary>Class member</summary>
		public string sCDChartStock
		{
			get{return m_sCDChartStock;}
			set
			{
				m_sCDChartStock = value; 
				if(value == null || value.Trim() == "") FieldToNull("sCDChartStock");
				else FieldToNotNull("sCDChartStock");
			}
		}
		/// <summary>Class member</summary>
		public string sCDDtlPermit
		{
			get{return m_sCDDtlPermit;}
			set
			{
				m_sCDDtlPermit = value; 
				if(value == null || value.Trim() == "") FieldToNull("sCDDtlPermit");
				else FieldToNotNull("sCDDtlPermit");
			}
		}
		/// <summary>Class member</summary>
		public string sCDDtlRemark
		{
			get{return m_sCDDtlRemark;}
			set
			{
				m_sCDDtlRemark = value; 
				if(value == null || value.Trim() == "") FieldToNull("sCDDtlRemark");
				else FieldToNotNull("sCDDtlRemark");
			}
		}
		/// <summary>Class member</summary>
		public bool isCDItemInventory
		{
			get{return m_isCDItemInventory;}
			set{m_isCDItemInventory = value; FieldToNotNull("isCDItemInventory");}
		}
		/// <summary>Class member</summary>
		public bool isCDItemRemark
		{
			get{return m_isCDItemRemark;}
			set{m_isCDItemRemark = value; FieldToNotNull("isCDItemRemark");}
		}
		/// <summary>Class member</summary>
		public string sInsert_id
		{
			get{return m_sInsert_id;}
			// The audit properties sInsert_id, dtInsert_dt, sLastUpdate_id and dtLastUpdate_dt
			// start as null in their backing fields, not "", until they are set or loaded.
			set{m_sInsert_id = value; FieldToNotNull("sInsert_id");}
		}
		/// <summary>Class member</summary>
		public string dtInsert_dt
		{
			get{return m_dtInsert_dt;}
			// Dates are held as strings here and are passed to DateTimeToSQLCMDValue when SQL is
			// built.
			set{m_dtInsert_dt = value; FieldToNotNull("dtInsert_dt");}
		}
		/// <summary>Class member</summary>
		public string sLastUpdate_id
		{
			get{return m_sLastUpdate_id;}
			set{m_sLastUpdate_id = value; FieldToNotNull("sLastUpdate_id");}
		}
		/// <summary>Class member</summary>
		public string dtLastUpdate_dt
		{
			get{return m_dtLastUpdate_dt;}
			set{m_dtLastUpdate_dt = value; FieldToNotNull("dtLastUpdate_dt");}
		}
		/// <summary>Class member</summary>
		public short iConcurrency_id
		{
			get{return m_iConcurrency_id;}
			// InsertSQL(int) resets this to 1 and UpdateSQL adds one to it, so a value set by hand
			// is only carried into SQL until one of those runs.
			set{m_iConcurrency_id = value; FieldToNotNull("iConcurrency_id");}
		}

		#endregion
	 

		#region Public Methods (in addition to those defined in ISCDDC)

		/// <summary>Loads one row</summary>
		public virtual void LoadByPK(int iPK)
		{
			// Setting the filter and key first is needed because SelectSQL reads both when it
			// builds the WHERE clause.
			WhereFilter = CDDtlDC.WhereFilters.PrimaryKey;
			iCDDtl_id = iPK;
			
			// Make dataset available to entire class
			m_DataSet = VALNOLIAUtility.getDataSet(SelectSQL(), Connection);
			// m_TotalRows holds the number of rows returned, and RowCount reports this number.
			m_TotalRows = m_DataSet.Tables[0].Rows.Count;
			// Only an exact match of one row gets index 0; zero rows, or several from a duplicate
			// key, leave the index at -1.
			if(m_TotalRows == 1)
				iDataTableIndex = 0;
			else 
				iDataTableIndex = -1;
			// FillProperties runs whatever the row count turned out to be, after the index has
			// been chosen.
			FillProperties();
		}

		/// <summary>Insert one row</summary>
		public virtual void Insert()
		{
			// InsertSQL() queries for the next key on the same connection before the INSERT runs,
			// so the two are separate round trips.
			VALNOLIAUtility.ExecuteNonQuery(InsertSQL(), Connection);
		}

		/// <summary>Updates one row in the database</summary>
		public virtual void UpdateByPK(int iPK)
		{
			// After this call WhereFilter stays PrimaryKey, so a later Open, Delete or UpdateSQL
			// on this instance is also limited to this key unless the filter is reset.
			WhereFilter = CDDtlDC.WhereFilters.PrimaryKey;
			iCDDtl_id = iPK;

			// UpdateSQL increments iConcurrency_id while building the text, so the in-memory value
			// moves ahead even if the statement changes no row.
			VALNOLIAUtility.ExecuteNonQuery(UpdateSQL(), Connection);
		}

		/// <summary>Deletes one row in the database</summary>
		public virtual void DeleteByPK(int iPK)
		{
			// The filter and key are set before DeleteSQL so the DELETE is limited to this one
			// key.
			WhereFilter = CDDtlDC.WhereFilters.PrimaryKey;
			iCDDtl_id = iPK;

			VALNOLIAUtility.ExecuteNonQuery(DeleteSQL(), Connection);
		}

		/// <summary>Capable of deleting one or more rows in the database</summary>
		public virtual void Delete(bool isZeroRowsOK)
		{
			// Deletes whatever rows the current WhereFilter selects; with WhereFilter None the
			// statement has no WHERE clause.
			VALNOLIAUtility.ExecuteNonQuery(DeleteSQL(), Connection);
		}

		/// <summary>Loads the entire dataset</summary>
		public void Open(bool isUseBuffer)
		{
			// Resets the cursor so the first Read call after Open fills the properties from row 0.
			iDataTableIndex = 0;
			// The flag only chooses between getDataSetBuffer and getDataSet; both take the same
			// SELECT text.
			if(isUseBuffer) m_DataSet = VALNOLIAUtility.getDataSetBuffer(SelectSQL(), Connection);
			else m_DataSet = VALNOLIAUtility.getDataSet(SelectSQL(), Connection);
			m_TotalRows = m_DataSet.Tables[0].Rows.Count;
		}

		/// <summary>Loads one row in to the data members of this object</summary>
		public bool Read()
		{
			// Open or LoadByPK must have run first because m_DataSet is dereferenced here. With 3
			// rows, calls at index 0, 1 and 2 fill the properties and return true, and the call at
			// index 3 returns false.
			if(iDataTableIndex > m_DataSet.Tables[0].Rows.Count - 1)
				return false;
			else
			{
				// Filling happens before the increment, so FillProperties sees the row this call
				// is meant to return.
				FillProperties();
				// After the last row the index equals the row count, and every further Read
				// returns false until Open resets it.
				iDataTableIndex++;
				return true;
			}
		}

		/// <summary>Sends back a dataset</summary>
		public DataSet GetDataSet()
		{
			// Replaces the stored dataset but leaves iDataTableIndex and m_TotalRows as they were,
			// so RowCount and Read still reflect the earlier load counts.
			m_DataSet = VALNOLIAUtility.getDataSet(SelectSQL(), Connection);
			return m_DataSet;
		}
		#endregion


		#region Public Methods for SQL Commands
		/// <summary>
		/// Builds the SELECT statement from m_SelectFilter, then the where and order-by filters.
		/// </summary>
		public override string SelectSQL()
		{
			// A SelectFilters value outside the listed cases also falls through to the SELECT *
			// statement.
			switch(m_SelectFilter)
			{
				case CDDtlDC.SelectFilters.VALNOLIASelectCustom:
					// The custom text is returned untouched, with no WHERE or ORDER BY added.
					return VALNOLIASelectCustom;
				case CDDtlDC.SelectFilters.All:
					break;
			}
			// For example, with WhereFilter sCompanyCode and OrderByFilter None this gives "SELECT
			// * FROM jalrabexCDDtl  WHERE sCompanyCode = '...'", with two spaces because both
			// pieces supply one.
			return "SELECT * FROM jalrabexCDDtl " + WhereFilterGet() + OrderByFilterGet();
		}

		/// <summary>Insert one row from the component fields</summary>
		public override string InsertSQL()
		{	
			// GetNewPrimaryKey is queried even when PKGenerate is false; InsertSQL(int) then
			// ignores the number.
			return InsertSQL(GetNewPrimaryKey());
		}

		/// <summary>
		/// Same as InsertSQL() except that the next key is read inside the given transaction.
		/// </summary>
		public override string InsertSQL(SqlTransaction tr)
		{	
			// Reading MAX within the transaction lets the key query see rows inserted earlier in
			// the same transaction.
			return InsertSQL(GetNewPrimaryKey(tr));
		}

		/// <summary>Insert one row from the component fields</summary>
		public override string InsertSQL(int iNextID) 
		{
			// A new row always starts at concurrency value 1, whatever the property held before.
			iConcurrency_id = 1;
			// Only when generation is on is the generated key written into the backing field,
			// which also makes it visible through iCDDtl_id after the call.
			if(m_PKGenerate)
				m_iCDDtl_id = iNextID;

			// The column list here and the VALUES list below must stay in the same order; adding a
			// column means adding it in both places.
			string sSQL = "INSERT INTO jalrabexCDDtl (iCDDtl_id";
			sSQL += ", sCompanyCode";
			sSQL += ", sCDNum";
			sSQL += ", sCDDtlSN";
			sSQL += ", sItemChart";
			sSQL += ", sItemCode";
			sSQL += ", sCDDtlDescription";
			sSQL += ", nCDDtlQty";
			sSQL += ", nCDDtlPrice";
			sSQL += ", nCDDtlAmount";
			sSQL += ", sCDDtlUOM";
			sSQL += ", sUOMCode";
			sSQL += ", nCDDtlDiscAmt";
			sSQL += ", nCDDtlDiscPct";
			sSQL += ", sTaxCode";
			sSQL += ", nCDDtlTAmt";
			sSQL += ", nCDDtlTGst";
			sSQL += ", nCDDtlTTotal";
			sSQL += ", nCDDtlAAmt";
			sSQL += ", nCDDtlAGst";
			sSQL += ", nCDDtlATotal";
			sSQL += ", nCDDtlLAmt";
			sSQL += ", nCDDtlLGst";
			sSQL += ", nCDDtlLTotal";
			sSQL += ", nCDDtlCost";
			sSQL += ", sWarehouseCode";
			sSQL += ", sStockLocation";
			sSQL += ", sStockLot";
			sSQL += ", sJobCode";
			sSQL += ", sCostCode";
			sSQL += ", sCDChartDebit";
			sSQL += ", sCDChartCredit";
			sSQL += ", sCDChartTax";
			sSQL += ", sCDChartCost";
			sSQL += ", sCDChartStock";
			sSQL += ", sCDDtlPermit";
			sSQL += ", sCDDtlRemark";
			sSQL += ", isCDItemInventory";
			sSQL += ", isCDItemRemark";
			sSQL += ", sInsert_id";
			sSQL += ", dtInsert_dt";
			sSQL += ", sLastUpdate_id";
			sSQL += ", dtLastUpdate_dt";
			sSQL += ", iConcurrency_id";
				// The key is concatenated as a bare integer, without going through a SQLCMDValue
				// helper.
				sSQL += ") VALUES (" + m_iCDDtl_id;
			// Each helper receives the column name along with the value, so it can use the
			// inherited null flags set by the property setters when it renders the value.
			sSQL += ", " + StringToSQLCMDValue("sCompanyCode", sCompanyCode);
			sSQL += ", " + StringToSQLCMDValue("sCDNum", sCDNum);
			sSQL += ", " + StringToSQLCMDValue("sCDDtlSN", sCDDtlSN);
			sSQL += ", " + StringToSQLCMDValue("sItemChart", sItemChart);
			sSQL += ", " + StringToSQLCMDValue("sItemCode", sItemCode);
			sSQL += ", " + StringToSQLCMDValue("sCDDtlDescription", sCDDtlDescription);
			sSQL += ", " + DoubleToSQLCMDValue("nCDDtlQty", nCDDtlQty);
			sSQL += ", " + DoubleToSQLCMDValue("nCDDtlPrice", nCDDtlPrice);
			sSQL += ", " + DoubleToSQLCMDValue("nCDDtlAmount", nCDDtlAmount);
			sSQL += ", " + StringToSQLCMDValue("sCDDtlUOM", sCDDtlUOM);
			sSQL += ", " + StringToSQLCMDValue("sUOMCode", sUOMCode);
			sSQL += ", " + DoubleToSQLCMDValue("nCDDtlDiscAmt", nCDDtlDiscAmt);
			sSQL += ", " + DoubleToSQLCMDValue("nCDDtlDiscPct", nCDDtlDiscPct);
			sSQL += ", " + StringToSQLCMDValue("sTaxCode", sTaxCode);
			sSQL += ", " + DoubleToSQLCMDValue("nCDDtlTAmt", nCDDtlTAmt);
			sSQL += ", " + DoubleToSQLCMDValue("nCDDtlTGst", nCDDtlTGst);
			sSQL += ", " + DoubleToSQLCMDValue("nCDDtlTTotal", nCDDtlTTotal);
			sSQL += ", " + DoubleToSQLCMDValue("nCDDtlAAmt", nCDDtlAAmt);
			sSQL += ", " + DoubleToSQLCMDValue("nCDDtlAGst", nCDDtlAGst);
			sSQL += ", " + DoubleToSQLCMDValue("nCDDtlATotal", nCDDtlATotal);
			sSQL += ", " + DoubleToSQLCMDValue("nCDDtlLAmt", nCDDtlLAmt);
			sSQL += ", " + DoubleToSQLCMDValue("nCDDtlLGst", nCDDtlLGst);
			sSQL += ", " + DoubleToSQLCMDValue("nCDDtlLTotal", nCDDtlLTotal);
			sSQL += ", " + DoubleToSQLCMDValue("nCDDtlCost", nCDDtlCost);
			sSQL += ", " + StringToSQLCMDValue("sWarehouseCode", sWarehouseCode);
			sSQL += ", " + StringToSQLCMDValue("sStockLocation", sStockLocation);
			sSQL += ", " + StringToSQLCMDValue("sStockLot", sStockLot);
			sSQL += ", " + StringToSQLCMDValue("sJobCode", sJobCode);
			sSQL += ", " + StringToSQLCMDValue("sCostCode", sCostCode);
			sSQL += ", " + StringToSQLCMDValue("sCDChartDebit", sCDChartDebit);
			sSQL += ", " + StringToSQLCMDValue("sCDChartCredit", sCDChartCredit);
			sSQL += ", " + StringToSQLCMDValue("sCDChartTax", sCDChartTax);
			sSQL += ", " + StringToSQLCMDValue("sCDChartCost", sCDChartCost);
			sSQL += ", " + StringToSQLCMDValue("sCDChartStock", sCDChartStock);
			sSQL += ", " + StringToSQLCMDValue("sCDDtlPermit", sCDDtlPermit);
			sSQL += ", " + StringToSQLCMDValue("sCDDtlRemark", sCDDtlRemark);
			sSQL += ", " + BoolToSQLCMDValue("isCDItemInventory",isCDItemInventory);
			sSQL += ", " + BoolToSQLCMDValue("isCDItemRemark",isCDItemRemark);
			sSQL += ", " + StringToSQLCMDValue("sInsert_id", sInsert_id);
			// dtInsert_dt is a string property, so the text is handed to DateTimeToSQLCMDValue to
			// render.
			sSQL += ", " + DateTimeToSQLCMDValue("dtInsert_dt", dtInsert_dt);
			sSQL += ", " + StringToSQLCMDValue("sLastUpdate_id", sLastUpdate_id);
			sSQL += ", " + DateTimeToSQLCMDValue("dtLastUpdate_dt", dtLastUpdate_dt);
			sSQL += ", " + Int16ToSQLCMDValue("iConcurrency_id", iConcurrency_id);
				// Closes the VALUES list; the finished statement is returned, not executed here.
				sSQL += ")";
			return sSQL;
		}

		/// <summary>Update one row with the Concurrency ID</summary>
		public override string UpdateSQL()
		{
			// The increment happens before the SET list is built, so the new value is the one
			// written; for example 3 in memory becomes 4 in both the object and the row.
			iConcurrency_id++;
			// The key column iCDDtl_id is not in the SET list; the row is chosen only through
			// WhereFilterGet.
			string sSQL = "UPDATE jalrabexCDDtl SET ";
			sSQL += "sCompanyCode = " + StringToSQLCMDValue("sCompanyCode", sCompanyCode) + ", ";
			sSQL += "sCDNum = " + StringToSQLCMDValue("sCDNum", sCDNum) + ", ";
			sSQL += "sCDDtlSN = " + StringToSQLCMDValue("sCDDtlSN", sCDDtlSN) + ", ";
			sSQL += "sItemChart = " + StringToSQLCMDValue("sItemChart", sItemChart) + ", ";
			sSQL += "sItemCode = " + StringToSQLCMDValue("sItemCode", sItemCode) + ", ";
			sSQL += "sCDDtlDescription = " + StringToSQLCMDValue("sCDDtlDescription", sCDDtlDescription) + ", ";
			sSQL += "nCDDtlQty = " + DoubleToSQLCMDValue("nCDDtlQty", nCDDtlQty) + ", ";
			sSQL += "nCDDtlPrice = " + DoubleToSQLCMDValue("nCDDtlPrice", nCDDtlPrice) + ", ";
			sSQL += "nCDDtlAmount = " + DoubleToSQLCMDValue("nCDDtlAmount", nCDDtlAmount) + ", ";
			sSQL += "sCDDtlUOM = " + StringToSQLCMDValue("sCDDtlUOM", sCDDtlUOM) + ", ";
			sSQL += "sUOMCode = " + StringToSQLCMDValue("sUOMCode", sUOMCode) + ", ";
			sSQL += "nCDDtlDiscAmt = " + DoubleToSQLCMDValue("nCDDtlDiscAmt", nCDDtlDiscAmt) + ", ";
			sSQL += "nCDDtlDiscPct = " + DoubleToSQLCMDValue("nCDDtlDiscPct", nCDDtlDiscPct) + ", ";
			sSQL += "sTaxCode = " + StringToSQLCMDValue("sTaxCode", sTaxCode) + ", ";
			sSQL += "nCDDtlTAmt = " + DoubleToSQLCMDValue("nCDDtlTAmt", nCDDtlTAmt) + ", ";
			sSQL += "nCDDtlTGst = " + DoubleToSQLCMDValue("nCDDtlTGst", nCDDtlTGst) + ", ";
			sSQL += "nCDDtlTTotal = " + DoubleToSQLCMDValue("nCDDtlTTotal", nCDDtlTTotal) + ", ";
			sSQL += "nCDDtlAAmt = " + DoubleToSQLCMDValue("nCDDtlAAmt", nCDDtlAAmt) + ", ";
			sSQL += "nCDDtlAGst = " + DoubleToSQLCMDValue("nCDDtlAGst", nCDDtlAGst) + ", ";
			sSQL += "nCDDtlATotal = " + DoubleToSQLCMDValue("nCDDtlATotal", nCDDtlATotal) + ", ";
			sSQL += "nCDDtlLAmt = " + DoubleToSQLCMDValue("nCDDtlLAmt", nCDDtlLAmt) + ", ";
			sSQL += "nCDDtlLGst = " + DoubleToSQLCMDValue("nCDDtlLGst", nCDDtlLGst) + ", ";
			sSQL += "nCDDtlLTotal = " + DoubleToSQLCMDValue("nCDDtlLTotal", nCDDtlLTotal) + ", ";
			sSQL += "nCDDtlCost = " + DoubleToSQLCMDValue("nCDDtlCost", nCDDtlCost) + ", ";
			sSQL += "sWarehouseCode = " + StringToSQLCMDValue("sWarehouseCode", sWarehouseCode) + ", ";
			sSQL += "sStockLocation = " + StringToSQLCMDValue("sStockLocation", sStockLocation) + ", ";
			sSQL += "sStockLot = " + StringToSQLCMDValue("sStockLot", sStockLot) + ", ";
			sSQL += "sJobCode = " + StringToSQLCMDValue("sJobCode", sJobCode) + ", ";
			sSQL += "sCostCode = " + StringToSQLCMDValue("sCostCode", sCostCode) + ", ";
			sSQL += "sCDChartDebit = " + StringToSQLCMDValue("sCDChartDebit", sCDChartDebit) + ", ";
			sSQL += "sCDChartCredit = " + StringToSQLCMDValue("sCDChartCredit", sCDChartCredit) + ", ";
			sSQL += "sCDChartTax = " + StringToSQLCMDValue("sCDChartTax", sCDChartTax) + ", ";
			sSQL += "sCDChartCost = " + StringToSQLCMDValue("sCDChartCost", sCDChartCost) + ", ";
			sSQL += "sCDChartStock = " + StringToSQLCMDValue("sCDChartStock", sCDChartStock) + ", ";
			sSQL += "sCDDtlPermit = " + StringToSQLCMDValue("sCDDtlPermit", sCDDtlPermit) + ", ";
			sSQL += "sCDDtlRemark = " + StringToSQLCMDValue("sCDDtlRemark", sCDDtlRemark) + ", ";
			sSQL += "isCDItemInventory = " + BoolToSQLCMDValue("isCDItemInventory",isCDItemInventory) + ", ";
			sSQL += "isCDItemRemark = " + BoolToSQLCMDValue("isCDItemRemark",isCDItemRemark) + ", ";
			sSQL += "sInsert_id = " + StringToSQLCMDValue("sInsert_id", sInsert_id) + ", ";
			sSQL += "dtInsert_dt = " + DateTimeToSQLCMDValue("dtInsert_dt", dtInsert_dt) + ", ";
			sSQL += "sLastUpdate_id = " + StringToSQLCMDValue("sLastUpdate_id", sLastUpdate_id) + ", ";
			sSQL += "dtLastUpdate_dt = " + DateTimeToSQLCMDValue("dtLastUpdate_dt", dtLastUpdate_dt) + ", ";
			sSQL += "iConcurrency_id = " + Int16ToSQLCMDValue("iConcurrency_id", iConcurrency_id) + ", ";
			// Each assignment ends with ", ", so the last two characters are cut before the WHERE
			// text is added; for example "... iConcurrency_id = 4, " becomes "... iConcurrency_id
			// = 4 WHERE iCDDtl_id = 42".
			sSQL = sSQL.Substring(0,sSQL.Length-2) + WhereFilterGet();
			return sSQL;
		}

		/// <summary>Delete one or more rows from the database</summary>
		public override string DeleteSQL()
		{
			// The WHERE text comes entirely from the current WhereFilter, so this can remove one
			// row, many rows or, with None, all of them.
			string sSQL = "DELETE FROM jalrabexCDDtl ";
			sSQL += WhereFilterGet();
			return sSQL;
		}

		/// <summary>Returns a where command</summary>
		public string WhereFilterGet()
		{
			// Each clause is built from the current property values, so the matching properties
			// must be set before the SQL is built.
			switch(m_WhereFilter)
			{
				case WhereFilters.sCompanyCode:
					// String values are placed between single quotes after passing through
					// ConvertStringForSQL.
					return " WHERE sCompanyCode = '" + ConvertStringForSQL(sCompanyCode) + "'";
				case WhereFilters.FK_jalrabexCDDtl_jalrabexCD:
					// This filter matches on two columns, sCDNum together with sCompanyCode.
					return " WHERE sCDNum = '" + ConvertStringForSQL(sCDNum) + "' AND sCompanyCode = '" + ConvertStringForSQL(sCompanyCode) + "'";
				case WhereFilters.FK_jalrabexCDDtl_jalrabexItemDtl:
					// Only sItemCode is written as a Unicode literal with the N prefix;
					// sCompanyCode in the same clause is not.
					return " WHERE sCompanyCode = '" + ConvertStringForSQL(sCompanyCode) + "' AND sItemCode = N'" + ConvertStringForSQL(sItemCode) + "'";
				case WhereFilters.FK_jalrabexCDDtl_jalrabexJob:
					return " WHERE sJobCode = '" + ConvertStringForSQL(sJobCode) + "'";
				case WhereFilters.FK_jalrabexCDDtl_jalrabexTax:
					return " WHERE sTaxCode = '" + ConvertStringForSQL(sTaxCode) + "'";
				case WhereFilters.PK_jalrabexCDDtl:
					// The integer key is concatenated directly with no quotes.
					return " WHERE iCDDtl_id = " + iCDDtl_id;
				case WhereFilters.VALNOLIAWhereCustom:
					// Only a space is added in front, so the custom text has to begin with WHERE
					// or another valid continuation.
					return " " + VALNOLIAWhereCustom;
				case WhereFilters.PrimaryKey:
					// Produces the same text as PK_jalrabexCDDtl.
					return " WHERE iCDDtl_id = " + iCDDtl_id;
				// An empty return means no WHERE clause at all.
				case WhereFilters.None:
					return "";
			}
			// This should not happen.  Clearly it will be wrong if it does.
			return " WHERE 0 = 1";
		}

		/// <summary>Returns a string for the ORDER BY command</summary>
		public string OrderByFilterGet()
		{
			// Builds the ORDER BY text from m_OrderByFilter.
			switch(m_OrderByFilter)
			{
				case OrderByFilters.sCompanyCode:
					return " ORDER BY sCompanyCode";
				case CDDtlDC.OrderByFilters.VALNOLIAOrderByCustom:
					// The custom text is appended after ORDER BY with nothing added or checked.
					return " ORDER BY " + VALNOLIAOrderByCustom;
				case OrderByFilters.None:
					break;
			}
			
			// None and any unlisted value both give an empty string, so the SELECT has no ORDER
			// BY.
			return "";
		}
		#endregion


		#region Public Methods for data acces

		/// <summary>Returns the number of rows in the database</summary>
		public int RowCount()
		{
			// Returns the count stored by the last LoadByPK or Open, not a fresh count query; it
			// is 0 before either has run.
			return m_TotalRows;
		}

		/// <summary>
		/// Copies the current dataset row into every backing field.
		/// </summary>
		private void FillProperties()
		{
			// AllFieldToNull runs first, and the backing fields are then set directly, so the
			// property setters' FieldToNull and FieldToNotNull calls do not run here.
			AllFieldToNull();
			// The FieldTo* helpers are given only a column name; both callers, Read and LoadByPK,
			// set iDataTableIndex before calling this.
			m_iCDDtl_id = FieldToInt32("iCDDtl_id");
			m_sCompanyCode = FieldToString("sCompanyCode");
			m_sCDNum = FieldToString("sCDNum");
			m_sCDDtlSN = FieldToString("sCDDtlSN");
			m_sItemChart = FieldToString("sItemChart");
			m_sItemCode = FieldToString("sItemCode");
			m_sCDDtlDescription = FieldToString("sCDDtlDescription");
			// Decimal fields are read with FieldToDouble, matching the DoubleToSQLCMDValue helper
			// used when writing.
			m_nCDDtlQty = FieldToDouble("nCDDtlQty");
			m_nCDDtlPrice = FieldToDouble("nCDDtlPrice");
			m_nCDDtlAmount = FieldToDouble("nCDDtlAmount");
			m_sCDDtlUOM = FieldToString("sCDDtlUOM");
			m_sUOMCode = FieldToString("sUOMCode");
			m_nCDDtlDiscAmt = FieldToDouble("nCDDtlDiscAmt");
			m_nCDDtlDiscPct = FieldToDouble("nCDDtlDiscPct");
			m_sTaxCode = FieldToString("sTaxCode");
			m_nCDDtlTAmt = FieldToDouble("nCDDtlTAmt");
			m_nCDDtlTGst = FieldToDouble("nCDDtlTGst");
			m_nCDDtlTTotal = FieldToDouble("nCDDtlTTotal");
			m_nCDDtlAAmt = FieldToDouble("nCDDtlAAmt");
			m_nCDDtlAGst = FieldToDouble("nCDDtlAGst");
			m_nCDDtlATotal = FieldToDouble("nCDDtlATotal");
			m_nCDDtlLAmt = FieldToDouble("nCDDtlLAmt");
			m_nCDDtlLGst = FieldToDouble("nCDDtlLGst");
			m_nCDDtlLTotal = FieldToDouble("nCDDtlLTotal");
			m_nCDDtlCost = FieldToDouble("nCDDtlCost");
			m_sWarehouseCode = FieldToString("sWarehouseCode");
			m_sStockLocation = FieldToString("sStockLocation");
			m_sStockLot = FieldToString("sStockLot");
			m_sJobCode = FieldToString("sJobCode");
			m_sCostCode = FieldToString("sCostCode");
			m_sCDChartDebit = FieldToString("sCDChartDebit");
			m_sCDChartCredit = FieldToString("sCDChartCredit");
			m_sCDChartTax = FieldToString("sCDChartTax");
			m_sCDChartCost = FieldToString("sCDChartCost");
			m_sCDChartStock = FieldToString("sCDChartStock");
			m_sCDDtlPermit = FieldToString("sCDDtlPermit");
			m_sCDDtlRemark = FieldToString("sCDDtlRemark");
			m_isCDItemInventory = FieldToBool("isCDItemInventory");
			m_isCDItemRemark = FieldToBool("isCDItemRemark");
			m_sInsert_id = FieldToString("sInsert_id");
			m_dtInsert_dt = FieldToDateTime("dtInsert_dt");
			m_sLastUpdate_id = FieldToString("sLastUpdate_id");
			m_dtLastUpdate_dt = FieldToDateTime("dtLastUpdate_dt");
			m_iConcurrency_id = FieldToInt16("iConcurrency_id");
		}
		#endregion
	

		#region Public Methods for XML
		/// <summary>Save the data in this data component as XML format</summary>
		/// <param name="xmlw">XMLWriter</param>
		public void SaveAsXML(XmlWriter xmlw)
		{
			// Writes straight from the backing fields, so XML output holds exactly what is in
			// memory, including any null-flagged strings.
			xmlw.WriteStartElement("CDDtl");
			// The key goes out as an attribute while every other column becomes a child element;
			// LoadFromXML reads it back from the attribute.
			xmlw.WriteAttributeString("iCDDtl_id", m_iCDDtl_id.ToString());
			xmlw.WriteElementString("sCompanyCode", m_sCompanyCode);
			xmlw.WriteElementString("sCDNum", m_sCDNum);
			xmlw.WriteElementString("sCDDtlSN", m_sCDDtlSN);
			xmlw.WriteElementString("sItemChart", m_sItemChart);
			xmlw.WriteElementString("sItemCode", m_sItemCode);
			xmlw.WriteElementString("sCDDtlDescription", m_sCDDtlDescription);
			// Numbers and bools use default ToString, which follows the current culture;
			// LoadFromXML parses them back with Convert, so a round trip assumes the same culture
			// on both sides.
			xmlw.WriteElementString("nCDDtlQty", m_nCDDtlQty.ToString());
			xmlw.WriteElementString("nCDDtlPrice", m_nCDDtlPrice.ToString());
			xmlw.WriteElementString("nCDDtlAmount", m_nCDDtlAmount.ToString());
			xmlw.WriteElementString("sCDDtlUOM", m_sCDDtlUOM);
			xmlw.WriteElementString("sUOMCode", m_sUOMCode);
			xmlw.WriteElementString("nCDDtlDiscAmt", m_nCDDtlDiscAmt.ToString());
			xmlw.WriteElementString("nCDDtlDiscPct", m_nCDDtlDiscPct.ToString());
			xmlw.WriteElementString("sTaxCode", m_sTaxCode);
			xmlw.WriteElementString("nCDDtlTAmt", m_nCDDtlTAmt.ToString());
			xmlw.WriteElementString("nCDDtlTGst", m_nCDDtlTGst.ToString());
			xmlw.WriteElementString("nCDDtlTTotal", m_nCDDtlTTotal.ToString());
			xmlw.WriteElementString("nCDDtlAAmt", m_nCDDtlAAmt.ToString());
			xmlw.WriteElementString("nCDDtlAGst", m_nCDDtlAGst.ToString());
			xmlw.WriteElementString("nCDDtlATotal", m_nCDDtlATotal.ToString());
			xmlw.WriteElementString("nCDDtlLAmt", m_nCDDtlLAmt.ToString());
			xmlw.WriteElementString("nCDDtlLGst", m_nCDDtlLGst.ToString());
			xmlw.WriteElementString("nCDDtlLTotal", m_nCDDtlLTotal.ToString());
			xmlw.WriteElementString("nCDDtlCost", m_nCDDtlCost.ToString());
			xmlw.WriteElementString("sWarehouseCode", m_sWarehouseCode);
			xmlw.WriteElementString("sStockLocation", m_sStockLocation);
			xmlw.WriteElementString("sStockLot", m_sStockLot);
			xmlw.WriteElementString("sJobCode", m_sJobCode);
			xmlw.WriteElementString("sCostCode", m_sCostCode);
			xmlw.WriteElementString("sCDChartDebit", m_sCDChartDebit);
			xmlw.WriteElementString("sCDChartCredit", m_sCDChartCredit);
			xmlw.WriteElementString("sCDChartTax", m_sCDChartTax);
			xmlw.WriteElementString("sCDChartCost", m_sCDChartCost);
			xmlw.WriteElementString("sCDChartStock", m_sCDChartStock);
			xmlw.WriteElementString("sCDDtlPermit", m_sCDDtlPermit);
			xmlw.WriteElementString("sCDDtlRemark", m_sCDDtlRemark);
			xmlw.WriteElementString("isCDItemInventory", m_isCDItemInventory.ToString());
			xmlw.WriteElementString("isCDItemRemark", m_isCDItemRemark.ToString());
			xmlw.WriteElementString("sInsert_id",m_sInsert_id);
			xmlw.WriteElementString("dtInsert_dt",m_dtInsert_dt);
			xmlw.WriteElementString("sLastUpdate_id",m_sLastUpdate_id);
			xmlw.WriteElementString("dtLastUpdate_dt",m_dtLastUpdate_dt);
			// Concurrency is saved too, so a reload through LoadFromXML brings back the value
			// UpdateSQL will increment.
			xmlw.WriteElementString("iConcurrency_id",m_iConcurrency_id.ToString());
			xmlw.WriteEndElement();
		}

		/// <summary>Loads the given XML node data into this data component</summary>
		/// <param name="xmlData">XmlNode</param>
		public void LoadFromXML(XmlNode xmlData)
		{
			// Every element read below must be present: the XmlNode indexer returns null for a
			// missing child, and reading InnerText from it throws.
			iCDDtl_id = ConvertToInt32(xmlData.Attributes["iCDDtl_id"].Value);
			// Values go through the property setters, so unlike FillProperties each assignment
			// updates the null flags; an empty element makes an optional string flagged null.
			sCompanyCode = xmlData["sCompanyCode"].InnerText;
			sCDNum = xmlData["sCDNum"].InnerText;
			sCDDtlSN = xmlData["sCDDtlSN"].InnerText;
			sItemChart = xmlData["sItemChart"].InnerText;
			sItemCode = xmlData["sItemCode"].InnerText;
			sCDDtlDescription = xmlData["sCDDtlDescription"].InnerText;
			// Convert.ToDecimal throws a FormatException on an empty or non-numeric element.
			nCDDtlQty = Convert.ToDecimal(xmlData["nCDDtlQty"].InnerText);
			nCDDtlPrice = Convert.ToDecimal(xmlData["nCDDtlPrice"].InnerText);
			nCDDtlAmount = Convert.ToDecimal(xmlData["nCDDtlAmount"].InnerText);
			sCDDtlUOM = xmlData["sCDDtlUOM"].InnerText;
			sUOMCode = xmlData["sUOMCode"].InnerText;
			nCDDtlDiscAmt = Convert.ToDecimal(xmlData["nCDDtlDiscAmt"].InnerText);
			nCDDtlDiscPct = Convert.ToDecimal(xmlData["nCDDtlDiscPct"].InnerText);
			sTaxCode = xmlData["sTaxCode"].InnerText;
			nCDDtlTAmt = Convert.ToDecimal(xmlData["nCDDtlTAmt"].InnerText);
			nCDDtlTGst = Convert.ToDecimal(xmlData["nCDDtlTGst"].InnerText);
			nCDDtlTTotal = Convert.ToDecimal(xmlData["nCDDtlTTotal"].InnerText);
			nCDDtlAAmt = Convert.ToDecimal(xmlData["nCDDtlAAmt"].InnerText);
			nCDDtlAGst = Convert.ToDecimal(xmlData["nCDDtlAGst"].InnerText);
			nCDDtlATotal = Convert.ToDecimal(xmlData["nCDDtlATotal"].InnerText);
			nCDDtlLAmt = Convert.ToDecimal(xmlData["nCDDtlLAmt"].InnerText);
			nCDDtlLGst = Convert.ToDecimal(xmlData["nCDDtlLGst"].InnerText);
			nCDDtlLTotal = Convert.ToDecimal(xmlData["nCDDtlLTotal"].InnerText);
			nCDDtlCost = Convert.ToDecimal(xmlData["nCDDtlCost"].InnerText);
			sWarehouseCode = xmlData["sWarehouseCode"].InnerText;
			sStockLocation = xmlData["sStockLocation"].InnerText;
			sStockLot = xmlData["sStockLot"].InnerText;
			sJobCode = xmlData["sJobCode"].InnerText;
			sCostCode = xmlData["sCostCode"].InnerText;
			sCDChartDebit = xmlData["sCDChartDebit"].InnerText;
			sCDChartCredit = xmlData["sCDChartCredit"].InnerText;
			sCDChartTax = xmlData["sCDChartTax"].InnerText;
			sCDChartCost = xmlData["sCDChartCost"].InnerText;
			sCDChartStock = xmlData["sCDChartStock"].InnerText;
			sCDDtlPermit = xmlData["sCDDtlPermit"].InnerText;
			sCDDtlRemark = xmlData["sCDDtlRemark"].InnerText;
			// Convert.ToBoolean accepts the "True"/"False" text that SaveAsXML writes for these
			// fields.
			isCDItemInventory = Convert.ToBoolean(xmlData["isCDItemInventory"].InnerText);
			isCDItemRemark = Convert.ToBoolean(xmlData["isCDItemRemark"].InnerText);
			sInsert_id = xmlData["sInsert_id"].InnerText;
			dtInsert_dt = xmlData["dtInsert_dt"].InnerText;
			sLastUpdate_id = xmlData["sLastUpdate_id"].InnerText;
			dtLastUpdate_dt = xmlData["dtLastUpdate_dt"].InnerText;
			// Restores the saved concurrency value as is, without the reset to 1 that
			// InsertSQL(int) applies.
			iConcurrency_id = Convert.ToInt16(xmlData["iConcurrency_id"].InnerText);
		}
		#endregion

		
		#region Public Methods for Concurrency
		/// <summary>
		/// Returns one more than the highest key currently in the table, read over the stored
		/// connection.
		/// </summary>
		public int GetNewPrimaryKey()
		{
			// The next key comes from the highest existing value, not from a database sequence or
			// identity.
			string sSQL = "SELECT MAX(iCDDtl_id) FROM jalrabexCDDtl";
			object oMaxID = VALNOLIAUtility.ExecuteScalar(sSQL, Connection);
			// For example, if the largest iCDDtl_id is 41 the result is 42.
			return ConvertToInt32(oMaxID) + 1;
		}

		/// <summary>
		/// Same key calculation as the public overload, but run inside the given transaction; only
		/// InsertSQL(SqlTransaction) calls it.
		/// </summary>
		private int GetNewPrimaryKey(SqlTransaction tr)
		{
			string sSQL = "SELECT MAX(iCDDtl_id) FROM jalrabexCDDtl";
			// The query runs on the transaction instead of the stored connection.
			object oMaxID = VALNOLIAUtility.ExecuteScalar(sSQL, tr);
			return ConvertToInt32(oMaxID) + 1;
		}

		#endregion

		/// <summary>
		/// The three filter fields start at value 0 (All, None, None), so a new instance selects
		/// every row with no ordering.
		/// </summary>
		private SelectFilters m_SelectFilter;
		private WhereFilters m_WhereFilter;
		private OrderByFilters m_OrderByFilter;
		private int m_iCDDtl_id;
		/// <summary>
		/// Most string fields start as "", but the four audit strings further down start as null.
		/// </summary>
		private string m_sCompanyCode = "";
		private string m_sCDNum = "";
		private string m_sCDDtlSN = "";
		private string m_sItemChart = "";
		private string m_sItemCode = "";
		private string m_sCDDtlDescription = "";
		private decimal m_nCDDtlQty;
		private decimal m_nCDDtlPrice;
		private decimal m_nCDDtlAmount;
		private string m_sCDDtlUOM = "";
		private string m_sUOMCode = "";
		private decimal m_nCDDtlDiscAmt;
		private decimal m_nCDDtlDiscPct;
		private string m_sTaxCode = "";
		private decimal m_nCDDtlTAmt;
		private decimal m_nCDDtlTGst;
		private decimal m_nCDDtlTTotal;
		private decimal m_nCDDtlAAmt;
		private decimal m_nCDDtlAGst;
		private decimal m_nCDDtlATotal;
		private decimal m_nCDDtlLAmt;
		private decimal m_nCDDtlLGst;
		private decimal m_nCDDtlLTotal;
		private decimal m_nCDDtlCost;
		private string m_sWarehouseCode = "";
		private string m_sStockLocation = "";
		private string m_sStockLot = "";
		private string m_sJobCode = "";
		private string m_sCostCode = "";
		private string m_sCDChartDebit = "";
		private string m_sCDChartCredit = "";
		private string m_sCDChartTax = "";
		private string m_sCDChartCost = "";
		private string m_sCDChartStock = "";
		private string m_sCDDtlPermit = "";
		private string m_sCDDtlRemark = "";
		private bool m_isCDItemInventory;
		private bool m_isCDItemRemark;
		/// <summary>
		/// These audit strings have no initialiser, so they are null until set by a property,
		/// FillProperties or LoadFromXML.
		/// </summary>
		private string m_sInsert_id;
		private string m_dtInsert_dt;
		private string m_sLastUpdate_id;
		private string m_dtLastUpdate_dt;
		private short m_iConcurrency_id;
		/// <summary>
		/// True by default, so InsertSQL(int) replaces iCDDtl_id with the generated key unless this
		/// is set to false first.
		/// </summary>
		private bool m_PKGenerate=true;
	}
}
