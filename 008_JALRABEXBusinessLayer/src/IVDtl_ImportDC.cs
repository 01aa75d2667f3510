/*
 * Maps rows of the table jalrabexIVDtl_Import onto one object, with a backing field and property
 * for each column, so that an instance acts both as a single record and as a cursor over a fetched
 * result set. The SelectFilter, WhereFilter and OrderByFilter values decide the SQL text that
 * SelectSQL, UpdateSQL and DeleteSQL build, so set them, together with the key or company code
 * those clauses read, before calling those methods. Open fills m_DataSet and m_TotalRows, and each
 * later Read copies the row at iDataTableIndex into the fields through FillProperties. Insert
 * takes the next key as MAX(iIVDtl_id) + 1 and starts the concurrency counter at 1, and each
 * UpdateSQL call raises that counter by one. SaveAsXML and LoadFromXML write and read the same
 * element names, so a saved record can be read back.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Xml;

namespace JALRABEX.BusinessLayer
{
	// This DataClass provides all data handling methods for the table IVDtl_Import.

	public class IVDtl_ImportDC : ISCDDC
	{
		/// <summary>
		/// Chooses the SELECT text. All builds "SELECT * FROM" plus the WHERE and ORDER BY parts.
		/// ISCDSelectCustom returns VALNOLIASelectCustom unchanged, so WhereFilter and
		/// OrderByFilter have no effect in that case.
		/// </summary>
		public enum SelectFilters
		{
			All = 0,
			ISCDSelectCustom = 255
		};
		/// <summary>
		/// Chooses the WHERE clause for SELECT, UPDATE and DELETE. PK_jalrabexIVDtl_Import and
		/// PrimaryKey produce the same clause. Any value not listed here gives " WHERE 0 = 1",
		/// which matches no rows.
		/// </summary>
		public enum WhereFilters
		{
			sCompanyCode = 1,
			PK_jalrabexIVDtl_Import = 2,
			None = 0,
			ISCDWhereCustom = 255,
			PrimaryKey = 256
		};
		/// <summary>
		/// Chooses the ORDER BY part of SelectSQL. None and any value not listed here add no sort
		/// clause.
		/// </summary>
		public enum OrderByFilters
		{
			sCompanyCode = 1,
			None = 0,
			ISCDOrderByCustom = 255
		};

		/// <summary>
		/// Starts at 0 (All), so a new instance selects with the plain SELECT * form.
		/// </summary>
		private SelectFilters m_SelectFilter;
		/// <summary>
		/// Starts at 0 (None), so WhereFilterGet adds no WHERE. Until a filter is set, DeleteSQL
		/// and UpdateSQL target every row of the table.
		/// </summary>
		private WhereFilters m_WhereFilter;
		/// <summary>
		/// Starts at 0 (None), so SelectSQL adds no ORDER BY.
		/// </summary>
		private OrderByFilters m_OrderByFilter;
		
		/// <summary>
		/// Records the single key column name in the inherited PKFields array.
		/// </summary>
		public IVDtl_ImportDC()
		{
			PKFields = new string[1];
			PKFields[0] = "iIVDtl_id";
		}
		/// <summary>
		/// Every database call in this class uses Connection. With the parameterless constructor,
		/// Connection must be assigned before LoadByPK, Open, Insert and the other database methods
		/// are called.
		/// </summary>
		public IVDtl_ImportDC(SqlConnection cn) : this() 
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
		/// When true, InsertSQL(int) overwrites m_iIVDtl_id with the generated ID. When false, the
		/// caller's iIVDtl_id is inserted as it stands, but InsertSQL() and InsertSQL(tr) still run
		/// the MAX query.
		/// </summary>
		private bool m_PKGenerate = true;
		public bool PKGenerate
		{
			get { return m_PKGenerate; }
			set { m_PKGenerate = value; }
		}
		
		private int m_iIVDtl_id;
		/// <summary>
		/// Unlike the other column setters, this one does not call FieldToNotNull. WhereFilterGet
		/// reads the value for both key filters, and InsertSQL writes it as a bare number.
		/// </summary>
		public int iIVDtl_id
		{
			get { return m_iIVDtl_id; }
			set { m_iIVDtl_id = value; }
		}
		/// <summary>
		/// The SQL builders in this class repeat the table name as a literal and do not read this
		/// property, so renaming the table means changing each statement.
		/// </summary>
		public string TableName
		{
			get { return "jalrabexIVDtl_Import"; }
		}

		private string m_sCompanyCode = "";
		public string sCompanyCode
		{
			get { return m_sCompanyCode; }
			// The setter always marks the column not null, even for "". WhereFilters.sCompanyCode
			// also reads this value to build its clause.
			set { m_sCompanyCode = value; FieldToNotNull("sCompanyCode"); }
		}
		private string m_sIVNum = "";
		public string sIVNum
		{
			get { return m_sIVNum; }
			set { m_sIVNum = value; FieldToNotNull("sIVNum"); }
		}
		private string m_sIVDtlSN = "";
		public string sIVDtlSN
		{
			get { return m_sIVDtlSN; }
			// Blank values are marked null. For example, null, "" or "  " calls
			// FieldToNull("sIVDtlSN"), while "A1" calls FieldToNotNull. The raw value is still
			// kept in the field. The other string columns that use this block follow the same
			// rule, keyed by the column name that the SQL converters also receive.
			set { m_sIVDtlSN = value;
				if (value == null || value.Trim() == "") {
					FieldToNull("sIVDtlSN");
				} else {
					FieldToNotNull("sIVDtlSN");
				}
			}
		}
		private string m_sItemChart = "";
		public string sItemChart
		{
			get { return m_sItemChart; }
			set { m_sItemChart = value;
				if (value == null || value.Trim() == "") {
					FieldToNull("sItemChart");
				} else {
					FieldToNotNull("sItemChart");
				}
			}
		}
		private string m_sItemCode = "";
		public string sItemCode
		{
			get { return m_sItemCode; }
			set { m_sItemCode = value;
				if (value == null || value.Trim() == "") {
					FieldToNull("sItemCode");
				} else {
					FieldToNotNull("sItemCode");
				}
			}
		}
		private string m_sIVDtlDescription = "";
		public string sIVDtlDescription
		{
			get { return m_sIVDtlDescription; }
			set { m_sIVDtlDescription = value;
				if (value == null || value.Trim() == "") {
					FieldToNull("sIVDtlDescription");
				} else {
					FieldToNotNull("sIVDtlDescription");
				}
			}
		}
		/// <summary>
		/// Decimal columns are always marked not null when set, so 0 counts as a value. They reach
		/// SQL through DoubleToSQLCMDValue and are read back through FieldToDouble.
		/// </summary>
		private decimal m_nIVDtlQty;
		public decimal nIVDtlQty
		{
			get { return m_nIVDtlQty; }
			set { m_nIVDtlQty = value; FieldToNotNull("nIVDtlQty"); }
		}
		private decimal m_nIVDtlPrice;
		public decimal nIVDtlPrice
		{
			get { return m_nIVDtlPrice; }
			set { m_nIVDtlPrice = value; FieldToNotNull("nIVDtlPrice"); }
		}
		private string m_sIVDtlUOM = "";
		public string sIVDtlUOM
		{
			get { return m_sIVDtlUOM; }
			set { m_sIVDtlUOM = value;
				if (value == null || value.Trim() == "") {
					FieldToNull("sIVDtlUOM");
				} else {
					FieldToNotNull("sIVDtlUOM");
				}
			}
		}
		private string m_sUOMCode = "";
		public string sUOMCode
		{
			get { return m_sUOMCode; }
			set { m_sUOMCode = value;
				if (value == null || value.Trim() == "") {
					FieldToNull("sUOMCode");
				} else {
					FieldToNotNull("sUOMCode");
				}
			}
		}
		private decimal m_nIVDtlAmount;
		public decimal nIVDtlAmount
		{
			get { return m_nIVDtlAmount; }
			set { m_nIVDtlAmount = value; FieldToNotNull("nIVDtlAmount"); }
		}
		private decimal m_nIVDtlDiscPct;
		public decimal nIVDtlDiscPct
		{
			get { return m_nIVDtlDiscPct; }
			set { m_nIVDtlDiscPct = value; FieldToNotNull("nIVDtlDiscPct"); }
		}
		private decimal m_nIVDtlDiscAmt;
		public decimal nIVDtlDiscAmt
		{
			get { return m_nIVDtlDiscAmt; }
			set { m_nIVDtlDiscAmt = value; FieldToNotNull("nIVDtlDiscAmt"); }
		}
		private string m_sTaxCode = "";
		public string sTaxCode
		{
			get { return m_sTaxCode; }
			set { m_sTaxCode = value;
				if (value == null || value.Trim() == "") {
					FieldToNull("sTaxCode");
				} else {
					FieldToNotNull("sTaxCode");
				}
			}
		}
		private decimal m_nIVDtlTAmt;
		public decimal nIVDtlTAmt
		{
			get { return m_nIVDtlTAmt; }
			set { m_nIVDtlTAmt = value; FieldToNotNull("nIVDtlTAmt"); }
		}
		private decimal m_nIVDtlTGst;
		public decimal nIVDtlTGst
		{
			get { return m_nIVDtlTGst; }
			set { m_nIVDtlTGst = value; FieldToNotNull("nIVDtlTGst"); }
		}
		private decimal m_nIVDtlTTotal;
		public decimal nIVDtlTTotal
		{
			get { return m_nIVDtlTTotal; }
			set { m_nIVDtlTTotal = value; FieldToNotNull("nIVDtlTTotal"); }
		}
		private decimal m_nIVDtlAAmt;
		public decimal nIVDtlAAmt
		{
			get { return m_nIVDtlAAmt; }
			set { m_nIVDtlAAmt = value; FieldToNotNull("nIVDtlAAmt"); }
		}
		private decimal m_nIVDtlAGst;
		public decimal nIVDtlAGst
		{
			get { return m_nIVDtlAGst; }
			set { m_nIVDtlAGst = value; FieldToNotNull("nIVDtlAGst"); }
		}
		private decimal m_nIVDtlATotal;
		public decimal nIVDtlATotal
		{
			get { return m_nIVDtlATotal; }
			set { m_nIVDtlATotal = value; FieldToNotNull("nIVDtlATotal"); }
		}
		private decimal m_nIVDtlLAmt;
		public decimal nIVDtlLAmt
		{
			get { return m_nIVDtlLAmt; }
			set { m_nIVDtlLAmt = value; FieldToNotNull("nIVDtlLAmt"); }
		}
		private decimal m_nIVDtlLGst;
		public decimal nIVDtlLGst
		{
			get { return m_nIVDtlLGst; }
			set { m_nIVDtlLGst = value; FieldToNotNull("nIVDtlLGst"); }
		}
		private decimal m_nIVDtlLTotal;
		public decimal nIVDtlLTotal
		{
			get { return m_nIVDtlLTotal; }
			set { m_nIVDtlLTotal = value; FieldToNotNull("nIVDtlLTotal"); }
		}
		private decimal m_nIVDtlCost;
		public decimal nIVDtlCost
		{
			get { return m_nIVDtlCost; }
			set { m_nIVDtlCost = value; FieldToNotNull("nIVDtlCost"); }
		}
		private string m_sIVDtlRefNum = "";
		public string sIVDtlRefNum
		{
			get { return m_sIVDtlRefNum; }
			set { m_sIVDtlRefNum = value;
				if (value == null || value.Trim() == "") {
					FieldToNull("sIVDtlRefNum");
				} else {
					FieldToNotNull("sIVDtlRefNum");
				}
			}
		}
		/// <summary>
		/// The setter always marks the column not null. The value reaches SQL through
		/// Int32ToSQLCMDValue.
		/// </summary>
		private int m_iIVDtlRefLine;
		public int iIVDtlRefLine
		{
			get { return m_iIVDtlRefLine; }
			set { m_iIVDtlRefLine = value; FieldToNotNull("iIVDtlRefLine"); }
		}
		private string m_sDocuType = "";
		public string sDocuType
		{
			get { return m_sDocuType; }
			set { m_sDocuType = value;
				if (value == null || value.Trim() == "") {
					FieldToNull("sDocuType");
				} else {
					FieldToNotNull("sDocuType");
				}
			}
		}
		private string m_sWarehouseCode = "";
		public string sWarehouseCode
		{
			get { return m_sWarehouseCode; }
			set { m_sWarehouseCode = value;
				if (value == null || value.Trim() == "") {
					FieldToNull("sWarehouseCode");
				} else {
					FieldToNotNull("sWarehouseCode");
				}
			}
		}
		private string m_sStockLocation = "";
		public string sStockLocation
		{
			get { return m_sStockLocation; }
			set { m_sStockLocation = value;
				if (value == null || value.Trim() == "") {
					FieldToNull("sStockLocation");
				} else {
					FieldToNotNull("sStockLocation");
				}
			}
		}
		private string m_sStockLot = "";
		public string sStockLot
		{
			get { return m_sStockLot; }
			set { m_sStockLot = value;
				if (value == null || value.Trim() == "") {
					FieldToNull("sStockLot");
				} else {
					FieldToNotNull("sStockLot");
				}
			}
		}
		private string m_sJobCode = "";
		public string sJobCode
		{
			get { return m_sJobCode; }
			set { m_sJobCode = value;
				if (value == null || value.Trim() == "") {
					FieldToNull("sJobCode");
				} else {
					FieldToNotNull("sJobCode");
				}
			}
		}
		private string m_sCostCode = "";
		public string sCostCode
		{
			get { return m_sCostCode; }
			set { m_sCostCode = value;
				if (value == null || value.Trim() == "") {
					FieldToNull("sCostCode");
				} else {
					FieldToNotNull("sCostCode");
				}
			}
		}
		/// <summary>
		/// Boolean columns are always marked not null when set, so false counts as a value.
		/// </summary>
		private bool m_isIVItemInventory;
		public bool isIVItemInventory
		{
			get { return m_isIVItemInventory; }
			set { m_isIVItemInventory = value; FieldToNotNull("isIVItemInventory"); }
		}
		private bool m_isIVItemRemark;
		public bool isIVItemRemark
		{
			get { return m_isIVItemRemark; }
			set { m_isIVItemRemark = value; FieldToNotNull("isIVItemRemark"); }
		}
		private string m_sIVChartDebit = "";
		public string sIVChartDebit
		{
			get { return m_sIVChartDebit; }
			set { m_sIVChartDebit = value;
				if (value == null || value.Trim() == "") {
					FieldToNull("sIVChartDebit");
				} else {
					FieldToNotNull("sIVChartDebit");
				}
			}
		}
		private string m_sIVChartCredit = "";
		public string sIVChartCredit
		{
			get { return m_sIVChartCredit; }
			set { m_sIVChartCredit = value;
				if (value == null || value.Trim() == "") {
					FieldToNull("sIVChartCredit");
				} else {
					FieldToNotNull("sIVChartCredit");
				}
			}
		}
		private string m_sIVChartTax = "";
		public string sIVChartTax
		{
			get { return m_sIVChartTax; }
			set { m_sIVChartTax = value;
				if (value == null || value.Trim() == "") {
					FieldToNull("sIVChartTax");
				} else {
					FieldToNotNull("sIVChartTax");
				}
			}
		}
		private string m_sIVChartCost = "";
		public string sIVChartCost
		{
			get { return m_sIVChartCost; }
			set { m_sIVChartCost = value;
				if (value == null || value.Trim() == "") {
					FieldToNull("sIVChartCost");
				} else {
					FieldToNotNull("sIVChartCost");
				}
			}
		}
		private string m_sIVChartStock = "";
		public string sIVChartStock
		{
			get { return m_sIVChartStock; }
			set { m_sIVChartStock = value;
				if (value == null || value.Trim() == "") {
					FieldToNull("sIVChartStock");
				} else {
					FieldToNotNull("sIVChartStock");
				}
			}
		}
		private string m_sIVDtlRemark = "";
		public string sIVDtlRemark
		{
			get { return m_sIVDtlRemark; }
			set { m_sIVDtlRemark = value;
				if (value == null || value.Trim() == "") {
					FieldToNull("sIVDtlRemark");
				} else {
					FieldToNotNull("sIVDtlRemark");
				}
			}
		}
		/// <summary>
		/// This field and the three that follow have no "" initializer, so they start as null.
		/// Their setters mark the column not null even when they are given an empty string.
		/// </summary>
		private string m_sInsert_id;
		public string sInsert_id
		{
			get { return m_sInsert_id; }
			set { m_sInsert_id = value; FieldToNotNull("sInsert_id"); }
		}
		/// <summary>
		/// The date is held as a string. DateTimeToSQLCMDValue converts it when SQL is built,
		/// FillProperties fills it through FieldToDateTime, and the XML methods pass the text
		/// through unchanged.
		/// </summary>
		private string m_dtInsert_dt;
		public string dtInsert_dt
		{
			get { return m_dtInsert_dt; }
			set { m_dtInsert_dt = value; FieldToNotNull("dtInsert_dt"); }
		}
		private string m_sLastUpdate_id;
		public string sLastUpdate_id
		{
			get { return m_sLastUpdate_id; }
			set { m_sLastUpdate_id = value; FieldToNotNull("sLastUpdate_id"); }
		}
		private string m_dtLastUpdate_dt;
		public string dtLastUpdate_dt
		{
			get { return m_dtLastUpdate_dt; }
			set { m_dtLastUpdate_dt = value; FieldToNotNull("dtLastUpdate_dt"); }
		}
		/// <summary>
		/// Optimistic-concurrency counter. InsertSQL(int) resets it to 1 and each UpdateSQL call
		/// adds 1. The UPDATE WHERE clause filters only on iIVDtl_id, not on this value.
		/// </summary>
		private short m_iConcurrency_id;
		public short iConcurrency_id
		{
			get { return m_iConcurrency_id; }
			set { m_iConcurrency_id = value; FieldToNotNull("iConcurrency_id"); }
		}
		private int m_iIV_id;
		public int iIV_id
		{
			get { return m_iIV_id; }
			set { m_iIV_id = value; FieldToNotNull("iIV_id"); }
		}

		// LoadByPK loads data into the class by filtering the SELECT statement with WHERE filter PrimaryKey.
		// The method then reads the first found table row into the properties of this instance.
		public virtual void LoadByPK(int iPK)
		{
			// The WHERE filter is primary key based.
			WhereFilter = WhereFilters.PrimaryKey;
			// Set the parameter values for in the WHERE filter so that the SELECT returns the desired rows.
			// Primary key based selection means to set the primary key field values to the PK instance variables.
			iIVDtl_id = iPK;
			// Fetch the rows from the database.
			m_DataSet = VALNOLIAUtility.getDataSet(SelectSQL(), Connection);
			// Counts rows from this fetch. RowCount returns this value.
			m_TotalRows = m_DataSet.Tables[0].Rows.Count;
			// If the result is exactly one row then the row can be loaded into the instance, otherwise the instance cannot be loaded.
			if (m_TotalRows == 1) iDataTableIndex = 0; else iDataTableIndex = -1;
			// FillProperties runs even when the index is -1, for example when the key matches zero
			// rows or more than one. Check RowCount() == 1 to know whether a row was actually
			// loaded.
			FillProperties();
		}
		
		// The method inserts a new row into the database. The INSERT statement is generated automatically by calling InsertSQL.
		public virtual void Insert()
		{
			// InsertSQL() looks up the next key on Connection with a separate query before the
			// INSERT runs. Neither step is inside a transaction here.
			VALNOLIAUtility.ExecuteNonQuery(InsertSQL(), Connection);
		}

		// UpdateByPK changes a table row. The UPDATE statement effects the row with the filter PrimaryKey.
		public virtual void UpdateByPK(int iPK)
		{
			// Set the parameter value for the update statement. This case the table primary key.
			WhereFilter = WhereFilters.PrimaryKey;
			// The primary key based filtering requires to set the PrimaryKey fields.
			iIVDtl_id = iPK;
			// Building the statement already raises iConcurrency_id by one, so the instance holds
			// the new counter before the UPDATE executes. WhereFilter stays PrimaryKey after the
			// call.
			VALNOLIAUtility.ExecuteNonQuery(UpdateSQL(), Connection);
		}

		// DeleteByPK removes a table row. The DELETE statement effects the row with the filter PrimaryKey.
		public virtual void DeleteByPK(int iPK)
		{
			// Set the parameter value for the delete statement. The WHERE filter key value is used in the delete statement to select rows (in this case 1 row) to be deleted. Primary key based filtering requires to set the PrimaryKey fields.
			WhereFilter = WhereFilters.PrimaryKey;
			// Like LoadByPK and UpdateByPK, this leaves WhereFilter set to PrimaryKey and
			// overwrites iIVDtl_id. Later SelectSQL, UpdateSQL or DeleteSQL calls on this instance
			// keep filtering by that key until WhereFilter is changed.
			iIVDtl_id = iPK;
			VALNOLIAUtility.ExecuteNonQuery(DeleteSQL(), Connection);
		}
		
		// The Delete method deletes table rows by the WHERE filter given. 
		public virtual void Delete(bool isZeroRowsOK)
		{
			// Uses whatever WhereFilter is current. With None the DELETE has no WHERE and removes
			// every row. With a value not listed in WhereFilters it matches nothing.
			VALNOLIAUtility.ExecuteNonQuery(DeleteSQL(), Connection);
		}	

		// The method Open fetches all rows that apply with the SELECT SQL statement.
		public void Open(bool isUseBuffer)
		{
			// Resets the cursor so that the first Read returns row 0.
			iDataTableIndex = 0;
			if (isUseBuffer) {
				// isUseBuffer only chooses between getDataSetBuffer and getDataSet. Both run the
				// same SelectSQL text.
				m_DataSet = VALNOLIAUtility.getDataSetBuffer(SelectSQL(), Connection );
			} else {
				m_DataSet = VALNOLIAUtility.getDataSet(SelectSQL(), Connection );
			}
			// Read checks Rows.Count directly, but RowCount reports this stored value.
			m_TotalRows = m_DataSet.Tables[0].Rows.Count;
		}
		
		// The method Read loads the next table row into the instance. Open needs to be called first.
		public bool Read()
		{
			// With 3 rows, Read loads indexes 0, 1 and 2 and returns true each time. The fourth
			// call finds index 3 > 2 and returns false without changing the fields.
			if (iDataTableIndex > m_DataSet.Tables[0].Rows.Count-1) {
				return false;
			} else {
				// The fields are filled from the row at the current index before the index
				// advances.
				FillProperties();
				iDataTableIndex++;
				return true;
			}
		}
		
		/// <summary>
		/// Replaces m_DataSet but leaves m_TotalRows and iDataTableIndex unchanged, so RowCount
		/// still reports the previous fetch and Read continues from the old position over the new
		/// rows.
		/// </summary>
		public System.Data.DataSet GetDataSet()
		{	
			m_DataSet = VALNOLIAUtility.getDataSet(SelectSQL(), Connection);	
			return m_DataSet;
		}

		// SelectSQL generates a SQL SELECT statement with the given filter and sort.
		public override string SelectSQL()
		{
			switch (m_SelectFilter)
			{
				case SelectFilters.ISCDSelectCustom:
					// The custom text is returned unchanged. It must be a complete statement,
					// because no WHERE or ORDER BY is added.
					return VALNOLIASelectCustom;
				case SelectFilters.All:
					break;
			}
			// Example: WhereFilter sCompanyCode, OrderByFilter sCompanyCode and sCompanyCode "C1"
			// give "SELECT * FROM jalrabexIVDtl_Import  WHERE sCompanyCode = 'C1' ORDER BY
			// sCompanyCode". The double space comes from the leading space of the WHERE part.
			return "SELECT * FROM jalrabexIVDtl_Import " + WhereFilterGet() + OrderByFilterGet();
		}
		
		public override string InsertSQL()
		{
			// Queries the current maximum key on Connection even when m_PKGenerate is false. In
			// that case the result is ignored.
			return InsertSQL(GetNewPrimaryKey());
		}
		public override string InsertSQL(SqlTransaction tr)
		{
			// Runs the MAX query on the given transaction instead of on Connection.
			return InsertSQL(GetNewPrimaryKey(tr));
		}

		public override string InsertSQL(int iNextID)
		{
			// Each new row starts with concurrency 1. The setter is used, so the column is also
			// marked not null.
			iConcurrency_id = 1;
			// Writes the field directly, which bypasses the iIVDtl_id property.
			if (m_PKGenerate) m_iIVDtl_id = iNextID; //Sets the PrimaryKey of the record if the auto generated PK option is set on.
			// The column list and the VALUES list below match by position. A new column has to be
			// added to both lists at the same position, as well as to UpdateSQL, FillProperties,
			// SaveAsXML and LoadFromXML.
			string sSQL = "INSERT INTO jalrabexIVDtl_Import (iIVDtl_id";

			sSQL += ", sCompanyCode";
			sSQL += ", sIVNum";
			sSQL += ", sIVDtlSN";
			sSQL += ", sItemChart";
			sSQL += ", sItemCode";
			sSQL += ", sIVDtlDescription";
			sSQL += ", nIVDtlQty";
			sSQL += ", nIVDtlPrice";
			sSQL += ", sIVDtlUOM";
			sSQL += ", sUOMCode";
			sSQL += ", nIVDtlAmount";
			sSQL += ", nIVDtlDiscPct";
			sSQL += ", nIVDtlDiscAmt";
			sSQL += ", sTaxCode";
			sSQL += ", nIVDtlTAmt";
			sSQL += ", nIVDtlTGst";
			sSQL += ", nIVDtlTTotal";
			sSQL += ", nIVDtlAAmt";
			sSQL += ", nIVDtlAGst";
			sSQL += ", nIVDtlATotal";
			sSQL += ", nIVDtlLAmt";
			sSQL += ", nIVDtlLGst";
			sSQL += ", nIVDtlLTotal";
			sSQL += ", nIVDtlCost";
			sSQL += ", sIVDtlRefNum";
			sSQL += ", iIVDtlRefLine";
			sSQL += ", sDocuType";
			sSQL += ", sWarehouseCode";
			sSQL += ", sStockLocation";
			sSQL += ", sStockLot";
			sSQL += ", sJobCode";
			sSQL += ", sCostCode";
			sSQL += ", isIVItemInventory";
			sSQL += ", isIVItemRemark";
			sSQL += ", sIVChartDebit";
			sSQL += ", sIVChartCredit";
			sSQL += ", sIVChartTax";
			sSQL += ", sIVChartCost";
			sSQL += ", sIVChartStock";
			sSQL += ", sIVDtlRemark";
			sSQL += ", sInsert_id";
			sSQL += ", dtInsert_dt";
			sSQL += ", sLastUpdate_id";
			sSQL += ", dtLastUpdate_dt";
			sSQL += ", iConcurrency_id";
			sSQL += ", iIV_id";
			// The key is appended as a plain integer without a converter, so it is never written
			// as NULL.
			sSQL += ") VALUES (" + m_iIVDtl_id;
			// Each converter receives the column name along with the value. That name is the same
			// one the setters pass to FieldToNull and FieldToNotNull.
			sSQL += ", " + StringToSQLCMDValue("sCompanyCode", sCompanyCode);
			sSQL += ", " + StringToSQLCMDValue("sIVNum", sIVNum);
			sSQL += ", " + StringToSQLCMDValue("sIVDtlSN", sIVDtlSN);
			sSQL += ", " + StringToSQLCMDValue("sItemChart", sItemChart);
			sSQL += ", " + StringToSQLCMDValue("sItemCode", sItemCode);
			sSQL += ", " + StringToSQLCMDValue("sIVDtlDescription", sIVDtlDescription);
			sSQL += ", " + DoubleToSQLCMDValue("nIVDtlQty", nIVDtlQty);
			sSQL += ", " + DoubleToSQLCMDValue("nIVDtlPrice", nIVDtlPrice);
			sSQL += ", " + StringToSQLCMDValue("sIVDtlUOM", sIVDtlUOM);
			sSQL += ", " + StringToSQLCMDValue("sUOMCode", sUOMCode);
			sSQL += ", " + DoubleToSQLCMDValue("nIVDtlAmount", nIVDtlAmount);
			sSQL += ", " + DoubleToSQLCMDValue("nIVDtlDiscPct", nIVDtlDiscPct);
			sSQL += ", " + DoubleToSQLCMDValue("nIVDtlDiscAmt", nIVDtlDiscAmt);
			sSQL += ", " + StringToSQLCMDValue("sTaxCode", sTaxCode);
			sSQL += ", " + DoubleToSQLCMDValue("nIVDtlTAmt", nIVDtlTAmt);
			sSQL += ", " + DoubleToSQLCMDValue("nIVDtlTGst", nIVDtlTGst);
			sSQL += ", " + DoubleToSQLCMDValue("nIVDtlTTotal", nIVDtlTTotal);
			sSQL += ", " + DoubleToSQLCMDValue("nIVDtlAAmt", nIVDtlAAmt);
			sSQL += ", " + DoubleToSQLCMDValue("nIVDtlAGst", nIVDtlAGst);
			sSQL += ", " + DoubleToSQLCMDValue("nIVDtlATotal", nIVDtlATotal);
			sSQL += ", " + DoubleToSQLCMDValue("nIVDtlLAmt", nIVDtlLAmt);
			sSQL += ", " + DoubleToSQLCMDValue("nIVDtlLGst", nIVDtlLGst);
			sSQL += ", " + DoubleToSQLCMDValue("nIVDtlLTotal", nIVDtlLTotal);
			sSQL += ", " + DoubleToSQLCMDValue("nIVDtlCost", nIVDtlCost);
			sSQL += ", " + StringToSQLCMDValue("sIVDtlRefNum", sIVDtlRefNum);
			sSQL += ", " + Int32ToSQLCMDValue("iIVDtlRefLine", iIVDtlRefLine);
			sSQL += ", " + StringToSQLCMDValue("sDocuType", sDocuType);
			sSQL += ", " + StringToSQLCMDValue("sWarehouseCode", sWarehouseCode);
			sSQL += ", " + StringToSQLCMDValue("sStockLocation", sStockLocation);
			sSQL += ", " + StringToSQLCMDValue("sStockLot", sStockLot);
			sSQL += ", " + StringToSQLCMDValue("sJobCode", sJobCode);
			sSQL += ", " + StringToSQLCMDValue("sCostCode", sCostCode);
			sSQL += ", " + BoolToSQLCMDValue("isIVItemInventory", isIVItemInventory);
			sSQL += ", " + BoolToSQLCMDValue("isIVItemRemark", isIVItemRemark);
			sSQL += ", " + StringToSQLCMDValue("sIVChartDebit", sIVChartDebit);
			sSQL += ", " + StringToSQLCMDValue("sIVChartCredit", sIVChartCredit);
			sSQL += ", " + StringToSQLCMDValue("sIVChartTax", sIVChartTax);
			sSQL += ", " + StringToSQLCMDValue("sIVChartCost", sIVChartCost);
			sSQL += ", " + StringToSQLCMDValue("sIVChartStock", sIVChartStock);
			sSQL += ", " + StringToSQLCMDValue("sIVDtlRemark", sIVDtlRemark);
			sSQL += ", " + StringToSQLCMDValue("sInsert_id", sInsert_id);
			sSQL += ", " + DateTimeToSQLCMDValue("dtInsert_dt", dtInsert_dt);
			sSQL += ", " + StringToSQLCMDValue("sLastUpdate_id", sLastUpdate_id);
			sSQL += ", " + DateTimeToSQLCMDValue("dtLastUpdate_dt", dtLastUpdate_dt);
			sSQL += ", " + Int16ToSQLCMDValue("iConcurrency_id", iConcurrency_id);
			sSQL += ", " + Int32ToSQLCMDValue("iIV_id", iIV_id);
			sSQL += ")";
			return sSQL;
		}

		public override string UpdateSQL()
		{
			// Example: a row loaded with iConcurrency_id 3 is written back with 4. The increment
			// stays in the instance even if the returned statement is never executed, and calling
			// UpdateSQL twice raises the counter by 2.
			iConcurrency_id += 1; //Add one to the previous value to find the new concurrency value.
			string sSQL = "UPDATE jalrabexIVDtl_Import SET ";

			// The key column is not in the SET list. It is only used in the WHERE clause.
			sSQL += "sCompanyCode = " + StringToSQLCMDValue("sCompanyCode", sCompanyCode) + ", ";
			sSQL += "sIVNum = " + StringToSQLCMDValue("sIVNum", sIVNum) + ", ";
			sSQL += "sIVDtlSN = " + StringToSQLCMDValue("sIVDtlSN", sIVDtlSN) + ", ";
			sSQL += "sItemChart = " + StringToSQLCMDValue("sItemChart", sItemChart) + ", ";
			sSQL += "sItemCode = " + StringToSQLCMDValue("sItemCode", sItemCode) + ", ";
			sSQL += "sIVDtlDescription = " + StringToSQLCMDValue("sIVDtlDescription", sIVDtlDescription) + ", ";
			sSQL += "nIVDtlQty = " + DoubleToSQLCMDValue("nIVDtlQty", nIVDtlQty) + ", ";
			sSQL += "nIVDtlPrice = " + DoubleToSQLCMDValue("nIVDtlPrice", nIVDtlPrice) + ", ";
			sSQL += "sIVDtlUOM = " + StringToSQLCMDValue("sIVDtlUOM", sIVDtlUOM) + ", ";
			sSQL += "sUOMCode = " + StringToSQLCMDValue("sUOMCode", sUOMCode) + ", ";
			sSQL += "nIVDtlAmount = " + DoubleToSQLCMDValue("nIVDtlAmount", nIVDtlAmount) + ", ";
			sSQL += "nIVDtlDiscPct = " + DoubleToSQLCMDValue("nIVDtlDiscPct", nIVDtlDiscPct) + ", ";
			sSQL += "nIVDtlDiscAmt = " + DoubleToSQLCMDValue("nIVDtlDiscAmt", nIVDtlDiscAmt) + ", ";
			sSQL += "sTaxCode = " + StringToSQLCMDValue("sTaxCode", sTaxCode) + ", ";
			sSQL += "nIVDtlTAmt = " + DoubleToSQLCMDValue("nIVDtlTAmt", nIVDtlTAmt) + ", ";
			sSQL += "nIVDtlTGst = " + DoubleToSQLCMDValue("nIVDtlTGst", nIVDtlTGst) + ", ";
			sSQL += "nIVDtlTTotal = " + DoubleToSQLCMDValue("nIVDtlTTotal", nIVDtlTTotal) + ", ";
			sSQL += "nIVDtlAAmt = " + DoubleToSQLCMDValue("nIVDtlAAmt", nIVDtlAAmt) + ", ";
			sSQL += "nIVDtlAGst = " + DoubleToSQLCMDValue("nIVDtlAGst", nIVDtlAGst) + ", ";
			sSQL += "nIVDtlATotal = " + DoubleToSQLCMDValue("nIVDtlATotal", nIVDtlATotal) + ", ";
			sSQL += "nIVDtlLAmt = " + DoubleToSQLCMDValue("nIVDtlLAmt", nIVDtlLAmt) + ", ";
			sSQL += "nIVDtlLGst = " + DoubleToSQLCMDValue("nIVDtlLGst", nIVDtlLGst) + ", ";
			sSQL += "nIVDtlLTotal = " + DoubleToSQLCMDValue("nIVDtlLTotal", nIVDtlLTotal) + ", ";
			sSQL += "nIVDtlCost = " + DoubleToSQLCMDValue("nIVDtlCost", nIVDtlCost) + ", ";
			sSQL += "sIVDtlRefNum = " + StringToSQLCMDValue("sIVDtlRefNum", sIVDtlRefNum) + ", ";
			sSQL += "iIVDtlRefLine = " + Int32ToSQLCMDValue("iIVDtlRefLine", iIVDtlRefLine) + ", ";
			sSQL += "sDocuType = " + StringToSQLCMDValue("sDocuType", sDocuType) + ", ";
			sSQL += "sWarehouseCode = " + StringToSQLCMDValue("sWarehouseCode", sWarehouseCode) + ", ";
			sSQL += "sStockLocation = " + StringToSQLCMDValue("sStockLocation", sStockLocation) + ", ";
			sSQL += "sStockLot = " + StringToSQLCMDValue("sStockLot", sStockLot) + ", ";
			sSQL += "sJobCode = " + StringToSQLCMDValue("sJobCode", sJobCode) + ", ";
			sSQL += "sCostCode = " + StringToSQLCMDValue("sCostCode", sCostCode) + ", ";
			sSQL += "isIVItemInventory = " + BoolToSQLCMDValue("isIVItemInventory", isIVItemInventory) + ", ";
			sSQL += "isIVItemRemark = " + BoolToSQLCMDValue("isIVItemRemark", isIVItemRemark) + ", ";
			sSQL += "sIVChartDebit = " + StringToSQLCMDValue("sIVChartDebit", sIVChartDebit) + ", ";
			sSQL += "sIVChartCredit = " + StringToSQLCMDValue("sIVChartCredit", sIVChartCredit) + ", ";
			sSQL += "sIVChartTax = " + StringToSQLCMDValue("sIVChartTax", sIVChartTax) + ", ";
			sSQL += "sIVChartCost = " + StringToSQLCMDValue("sIVChartCost", sIVChartCost) + ", ";
			sSQL += "sIVChartStock = " + StringToSQLCMDValue("sIVChartStock", sIVChartStock) + ", ";
			sSQL += "sIVDtlRemark = " + StringToSQLCMDValue("sIVDtlRemark", sIVDtlRemark) + ", ";
			sSQL += "sInsert_id = " + StringToSQLCMDValue("sInsert_id", sInsert_id) + ", ";
			sSQL += "dtInsert_dt = " + DateTimeToSQLCMDValue("dtInsert_dt", dtInsert_dt) + ", ";
			sSQL += "sLastUpdate_id = " + StringToSQLCMDValue("sLastUpdate_id", sLastUpdate_id) + ", ";
			sSQL += "dtLastUpdate_dt = " + DateTimeToSQLCMDValue("dtLastUpdate_dt", dtLastUpdate_dt) + ", ";
			sSQL += "iConcurrency_id = " + Int16ToSQLCMDValue("iConcurrency_id", iConcurrency_id) + ", ";
			sSQL += "iIV_id = " + Int32ToSQLCMDValue("iIV_id", iIV_id) + ", ";
			// Removes the trailing ", " (two characters) left after the last column, then appends
			// the WHERE clause. For example "... iIV_id = 7, " becomes "... iIV_id = 7 WHERE
			// iIVDtl_id = 12".
			sSQL = sSQL.Substring(0, sSQL.Length-2) + WhereFilterGet();
			return sSQL;
		}
		
		public override string DeleteSQL()
		{
			string sSQL = "DELETE FROM jalrabexIVDtl_Import ";
			// The DELETE affects exactly the rows the current WhereFilter selects. None selects
			// all rows, and an unlisted value selects none.
			sSQL += WhereFilterGet();
			return sSQL;
		}

		// The WhereFilterGet method generates the WHERE part for the SQL SELECT, DELETE and UPDATE statements.
		public string WhereFilterGet()
		{
			switch(m_WhereFilter)
			{
				case WhereFilters.sCompanyCode:
					// The company code passes through ConvertStringForSQL before it is wrapped in
					// single quotes.
					return " WHERE sCompanyCode = '" + ConvertStringForSQL(sCompanyCode) + "'";
				case WhereFilters.PK_jalrabexIVDtl_Import:
					// Uses the value currently in iIVDtl_id. LoadByPK, UpdateByPK and DeleteByPK
					// set it just before the SQL is built.
					return " WHERE iIVDtl_id = " + iIVDtl_id;
				case WhereFilters.ISCDWhereCustom:
					// Only a space is prepended here, so VALNOLIAWhereCustom must include the
					// WHERE keyword itself.
					return " " + VALNOLIAWhereCustom;
				case WhereFilters.PrimaryKey:
					return " WHERE iIVDtl_id = " + iIVDtl_id;
				case WhereFilters.None:
					return "";
			}
			// Reached by enum values not listed in the switch, such as (WhereFilters)3. The
			// always-false condition makes the statement affect no rows.
			return " WHERE 0 = 1";
		}

		// The OrderByFilterGet method generates the sort part in the SQL SELECT statement.
		public string OrderByFilterGet()
		{
			switch(m_OrderByFilter)				
			{
				case OrderByFilters.sCompanyCode:
					return " ORDER BY sCompanyCode";
				case OrderByFilters.ISCDOrderByCustom:
					// Here " ORDER BY " is prepended, so VALNOLIAOrderByCustom holds only the
					// column list. This differs from the custom WHERE text, which includes its
					// keyword.
					return " ORDER BY " + VALNOLIAOrderByCustom;
				case OrderByFilters.None:
					break;
			}
			return "";
		}
		
		// RowCount returns the number of returned data rows
		public int RowCount()
		{
			// Reflects the last Open or LoadByPK, not GetDataSet.
			return m_TotalRows;
		}

		// The FillProperties method is called by Load and Read methods. FillProperties moves the current table row
		// values to this class instance properties.
		private void FillProperties()
		{
			// Resets the inherited null markers first. The assignments below write the fields
			// directly and bypass the setters, so they make no FieldToNotNull or FieldToNull
			// calls.
			AllFieldToNull();

			// Each FieldTo call reads the named column from the row at iDataTableIndex, which
			// LoadByPK and Read set before calling this method.
			m_iIVDtl_id = FieldToInt32("iIVDtl_id");
			m_sCompanyCode = FieldToString("sCompanyCode");
			m_sIVNum = FieldToString("sIVNum");
			m_sIVDtlSN = FieldToString("sIVDtlSN");
			m_sItemChart = FieldToString("sItemChart");
			m_sItemCode = FieldToString("sItemCode");
			m_sIVDtlDescription = FieldToString("sIVDtlDescription");
			m_nIVDtlQty = FieldToDouble("nIVDtlQty");
			m_nIVDtlPrice = FieldToDouble("nIVDtlPrice");
			m_sIVDtlUOM = FieldToString("sIVDtlUOM");
			m_sUOMCode = FieldToString("sUOMCode");
			m_nIVDtlAmount = FieldToDouble("nIVDtlAmount");
			m_nIVDtlDiscPct = FieldToDouble("nIVDtlDiscPct");
			m_nIVDtlDiscAmt = FieldToDouble("nIVDtlDiscAmt");
			m_sTaxCode = FieldToString("sTaxCode");
			m_nIVDtlTAmt = FieldToDouble("nIVDtlTAmt");
			m_nIVDtlTGst = FieldToDouble("nIVDtlTGst");
			m_nIVDtlTTotal = FieldToDouble("nIVDtlTTotal");
			m_nIVDtlAAmt = FieldToDouble("nIVDtlAAmt");
			m_nIVDtlAGst = FieldToDouble("nIVDtlAGst");
			m_nIVDtlATotal = FieldToDouble("nIVDtlATotal");
			m_nIVDtlLAmt = FieldToDouble("nIVDtlLAmt");
			m_nIVDtlLGst = FieldToDouble("nIVDtlLGst");
			m_nIVDtlLTotal = FieldToDouble("nIVDtlLTotal");
			m_nIVDtlCost = FieldToDouble("nIVDtlCost");
			m_sIVDtlRefNum = FieldToString("sIVDtlRefNum");
			m_iIVDtlRefLine = FieldToInt32("iIVDtlRefLine");
			m_sDocuType = FieldToString("sDocuType");
			m_sWarehouseCode = FieldToString("sWarehouseCode");
			m_sStockLocation = FieldToString("sStockLocation");
			m_sStockLot = FieldToString("sStockLot");
			m_sJobCode = FieldToString("sJobCode");
			m_sCostCode = FieldToString("sCostCode");
			m_isIVItemInventory = FieldToBool("isIVItemInventory");
			m_isIVItemRemark = FieldToBool("isIVItemRemark");
			m_sIVChartDebit = FieldToString("sIVChartDebit");
			m_sIVChartCredit = FieldToString("sIVChartCredit");
			m_sIVChartTax = FieldToString("sIVChartTax");
			m_sIVChartCost = FieldToString("sIVChartCost");
			m_sIVChartStock = FieldToString("sIVChartStock");
			m_sIVDtlRemark = FieldToString("sIVDtlRemark");
			m_sInsert_id = FieldToString("sInsert_id");
			m_dtInsert_dt = FieldToDateTime("dtInsert_dt");
			m_sLastUpdate_id = FieldToString("sLastUpdate_id");
			m_dtLastUpdate_dt = FieldToDateTime("dtLastUpdate_dt");
			// iConcurrency_id is filled from the row here, so a later UpdateSQL increments from
			// the stored database value.
			m_iConcurrency_id = FieldToInt16("iConcurrency_id");
			m_iIV_id = FieldToInt32("iIV_id");
		}

		// SaveAsXML serializes a single DataClass data object.
		public void SaveAsXML(XmlWriter xmlw)
		{
			// Writes one IVDtl_Import element. The key is an attribute and each other column is a
			// child element, and LoadFromXML expects the same layout.
			xmlw.WriteStartElement("IVDtl_Import");
			
			xmlw.WriteAttributeString("iIVDtl_id", m_iIVDtl_id.ToString());
			xmlw.WriteElementString("sCompanyCode", m_sCompanyCode);
			xmlw.WriteElementString("sIVNum", m_sIVNum);
			xmlw.WriteElementString("sIVDtlSN", m_sIVDtlSN);
			xmlw.WriteElementString("sItemChart", m_sItemChart);
			xmlw.WriteElementString("sItemCode", m_sItemCode);
			xmlw.WriteElementString("sIVDtlDescription", m_sIVDtlDescription);
			// decimal.ToString uses the current culture. LoadFromXML parses with Convert.ToDecimal
			// in the current culture as well, so the round trip holds when both run under the same
			// culture settings.
			xmlw.WriteElementString("nIVDtlQty", m_nIVDtlQty.ToString());
			xmlw.WriteElementString("nIVDtlPrice", m_nIVDtlPrice.ToString());
			xmlw.WriteElementString("sIVDtlUOM", m_sIVDtlUOM);
			xmlw.WriteElementString("sUOMCode", m_sUOMCode);
			xmlw.WriteElementString("nIVDtlAmount", m_nIVDtlAmount.ToString());
			xmlw.WriteElementString("nIVDtlDiscPct", m_nIVDtlDiscPct.ToString());
			xmlw.WriteElementString("nIVDtlDiscAmt", m_nIVDtlDiscAmt.ToString());
			xmlw.WriteElementString("sTaxCode", m_sTaxCode);
			xmlw.WriteElementString("nIVDtlTAmt", m_nIVDtlTAmt.ToString());
			xmlw.WriteElementString("nIVDtlTGst", m_nIVDtlTGst.ToString());
			xmlw.WriteElementString("nIVDtlTTotal", m_nIVDtlTTotal.ToString());
			xmlw.WriteElementString("nIVDtlAAmt", m_nIVDtlAAmt.ToString());
			xmlw.WriteElementString("nIVDtlAGst", m_nIVDtlAGst.ToString());
			xmlw.WriteElementString("nIVDtlATotal", m_nIVDtlATotal.ToString());
			xmlw.WriteElementString("nIVDtlLAmt", m_nIVDtlLAmt.ToString());
			xmlw.WriteElementString("nIVDtlLGst", m_nIVDtlLGst.ToString());
			xmlw.WriteElementString("nIVDtlLTotal", m_nIVDtlLTotal.ToString());
			xmlw.WriteElementString("nIVDtlCost", m_nIVDtlCost.ToString());
			xmlw.WriteElementString("sIVDtlRefNum", m_sIVDtlRefNum);
			xmlw.WriteElementString("iIVDtlRefLine", m_iIVDtlRefLine.ToString());
			xmlw.WriteElementString("sDocuType", m_sDocuType);
			xmlw.WriteElementString("sWarehouseCode", m_sWarehouseCode);
			xmlw.WriteElementString("sStockLocation", m_sStockLocation);
			xmlw.WriteElementString("sStockLot", m_sStockLot);
			xmlw.WriteElementString("sJobCode", m_sJobCode);
			xmlw.WriteElementString("sCostCode", m_sCostCode);
			// bool.ToString writes "True" or "False", which Convert.ToBoolean reads back.
			xmlw.WriteElementString("isIVItemInventory", m_isIVItemInventory.ToString());
			xmlw.WriteElementString("isIVItemRemark", m_isIVItemRemark.ToString());
			xmlw.WriteElementString("sIVChartDebit", m_sIVChartDebit);
			xmlw.WriteElementString("sIVChartCredit", m_sIVChartCredit);
			xmlw.WriteElementString("sIVChartTax", m_sIVChartTax);
			xmlw.WriteElementString("sIVChartCost", m_sIVChartCost);
			xmlw.WriteElementString("sIVChartStock", m_sIVChartStock);
			xmlw.WriteElementString("sIVDtlRemark", m_sIVDtlRemark);
			xmlw.WriteElementString("sInsert_id", m_sInsert_id);
			xmlw.WriteElementString("dtInsert_dt", m_dtInsert_dt);
			xmlw.WriteElementString("sLastUpdate_id", m_sLastUpdate_id);
			xmlw.WriteElementString("dtLastUpdate_dt", m_dtLastUpdate_dt);
			xmlw.WriteElementString("iConcurrency_id", m_iConcurrency_id.ToString());
			xmlw.WriteElementString("iIV_id", m_iIV_id.ToString());
			xmlw.WriteEndElement();
		}

		// LoadFromXML deserializes a DataClass object.
		public void LoadFromXML(XmlNode xmlData)
		{
			// The values go through the property setters, so the null markers are updated, unlike
			// in FillProperties. If an element is missing, the XmlNode indexer returns null and
			// reading InnerText throws a NullReferenceException.
			iIVDtl_id = ConvertToInt32(xmlData.Attributes["iIVDtl_id"].Value);
			sCompanyCode = xmlData["sCompanyCode"].InnerText;
			sIVNum = xmlData["sIVNum"].InnerText;
			// An empty element gives "", which the setter marks null for this column and for the
			// other string columns with the blank check.
			sIVDtlSN = xmlData["sIVDtlSN"].InnerText;
			sItemChart = xmlData["sItemChart"].InnerText;
			sItemCode = xmlData["sItemCode"].InnerText;
			sIVDtlDescription = xmlData["sIVDtlDescription"].InnerText;
			nIVDtlQty = Convert.ToDecimal(xmlData["nIVDtlQty"].InnerText);
			nIVDtlPrice = Convert.ToDecimal(xmlData["nIVDtlPrice"].InnerText);
			sIVDtlUOM = xmlData["sIVDtlUOM"].InnerText;
			sUOMCode = xmlData["sUOMCode"].InnerText;
			nIVDtlAmount = Convert.ToDecimal(xmlData["nIVDtlAmount"].InnerText);
			nIVDtlDiscPct = Convert.ToDecimal(xmlData["nIVDtlDiscPct"].InnerText);
			nIVDtlDiscAmt = Convert.ToDecimal(xmlData["nIVDtlDiscAmt"].InnerText);
			sTaxCode = xmlData["sTaxCode"].InnerText;
			nIVDtlTAmt = Convert.ToDecimal(xmlData["nIVDtlTAmt"].InnerText);
			nIVDtlTGst = Convert.ToDecimal(xmlData["nIVDtlTGst"].InnerText);
			nIVDtlTTotal = Convert.ToDecimal(xmlData["nIVDtlTTotal"].InnerText);
			nIVDtlAAmt = Convert.ToDecimal(xmlData["nIVDtlAAmt"].InnerText);
			nIVDtlAGst = Convert.ToDecimal(xmlData["nIVDtlAGst"].InnerText);
			nIVDtlATotal = Convert.ToDecimal(xmlData["nIVDtlATotal"].InnerText);
			nIVDtlLAmt = Convert.ToDecimal(xmlData["nIVDtlLAmt"].InnerText);
			nIVDtlLGst = Convert.ToDecimal(xmlData["nIVDtlLGst"].InnerText);
			nIVDtlLTotal = Convert.ToDecimal(xmlData["nIVDtlLTotal"].InnerText);
			nIVDtlCost = Convert.ToDecimal(xmlData["nIVDtlCost"].InnerText);
			sIVDtlRefNum = xmlData["sIVDtlRefNum"].InnerText;
			iIVDtlRefLine = ConvertToInt32(xmlData["iIVDtlRefLine"].InnerText);
			sDocuType = xmlData["sDocuType"].InnerText;
			sWarehouseCode = xmlData["sWarehouseCode"].InnerText;
			sStockLocation = xmlData["sStockLocation"].InnerText;
			sStockLot = xmlData["sStockLot"].InnerText;
			sJobCode = xmlData["sJobCode"].InnerText;
			sCostCode = xmlData["sCostCode"].InnerText;
			isIVItemInventory = Convert.ToBoolean(xmlData["isIVItemInventory"].InnerText);
			isIVItemRemark = Convert.ToBoolean(xmlData["isIVItemRemark"].InnerText);
			sIVChartDebit = xmlData["sIVChartDebit"].InnerText;
			sIVChartCredit = xmlData["sIVChartCredit"].InnerText;
			sIVChartTax = xmlData["sIVChartTax"].InnerText;
			sIVChartCost = xmlData["sIVChartCost"].InnerText;
			sIVChartStock = xmlData["sIVChartStock"].InnerText;
			sIVDtlRemark = xmlData["sIVDtlRemark"].InnerText;
			sInsert_id = xmlData["sInsert_id"].InnerText;
			dtInsert_dt = xmlData["dtInsert_dt"].InnerText;
			sLastUpdate_id = xmlData["sLastUpdate_id"].InnerText;
			dtLastUpdate_dt = xmlData["dtLastUpdate_dt"].InnerText;
			// The concurrency value is restored as saved. A later UpdateSQL call increments from
			// it.
			iConcurrency_id = Convert.ToInt16(xmlData["iConcurrency_id"].InnerText);
			iIV_id = ConvertToInt32(xmlData["iIV_id"].InnerText);
		}
		
		/// <summary>
		/// Example: if the highest stored key is 41, this returns 42. The key comes from the
		/// current table contents rather than from a database sequence.
		/// </summary>
		public int GetNewPrimaryKey()
		{
			string sSQL = "SELECT MAX(iIVDtl_id) FROM jalrabexIVDtl_Import";
			return ConvertToInt32(VALNOLIAUtility.ExecuteScalar(sSQL, Connection)) + 1;
		}
		private int GetNewPrimaryKey(SqlTransaction tr)
		{
			string sSQL = "SELECT MAX(iIVDtl_id) FROM jalrabexIVDtl_Import";
			// The MAX query runs inside the caller's transaction, so rows that transaction has
			// already inserted are counted.
			return ConvertToInt32(VALNOLIAUtility.ExecuteScalar(sSQL, tr)) + 1;
		}
	}
}
