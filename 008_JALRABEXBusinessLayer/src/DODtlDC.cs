/*
 * Maps one row of the jalrabexDODtl table onto typed fields and builds the SQL text to select,
 * insert, update and delete those rows, running it through VALNOLIAUtility on the inherited
 * Connection. Reads go through SelectSQL, which joins the current WhereFilter and OrderByFilter
 * clauses. LoadByPK or Open fill the inherited m_DataSet, and FillProperties copies the row at
 * iDataTableIndex into the fields. Writes are built from the current property values, so callers
 * set properties and filters before calling Insert, UpdateByPK or DeleteByPK. SaveAsXML and
 * LoadFromXML carry the same columns through a DODtl element.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Xml;

namespace JALRABEX.BusinessLayer
{
	/// <summary>
	/// Data access for the jalrabexDODtl table.
	/// </summary>
	public class DODtlDC : ISCDDC
	{
		/// <summary>
		/// Starts at All (enum value 0), so SelectSQL builds a SELECT * statement until the filter
		/// is set to ISCDSelectCustom.
		/// </summary>
		private SelectFilters m_SelectFilter;
		/// <summary>
		/// Starts at None (enum value 0), so WhereFilterGet returns an empty string on a fresh
		/// instance. LoadByPK, UpdateByPK and DeleteByPK switch it to PrimaryKey, and it stays that
		/// way after they return.
		/// </summary>
		private WhereFilters m_WhereFilter;
		private OrderByFilters m_OrderByFilter;
		/// <summary>
		/// Primary key value. It is used by the PrimaryKey and PK_jalrabexDODtl filters, and
		/// InsertSQL overwrites it with a generated id when m_PKGenerate is true.
		/// </summary>
		private int m_iDODtl_id;
		private int m_iDODtlLine;
		/// <summary>
		/// Money and quantity columns are held as decimal. They are written through
		/// DoubleToSQLCMDValue and read back through FieldToDouble.
		/// </summary>
		private decimal m_nDODtlQty;
		private decimal m_nDODtlPrice;
		private decimal m_nDODtlAmount;
		private decimal m_nDODtlDiscPct;
		private decimal m_nDODtlDiscAmt;
		private decimal m_nDODtlTAmt;
		private decimal m_nDODtlTGst;
		private decimal m_nDODtlTTotal;
		private decimal m_nDODtlAAmt;
		private decimal m_nDODtlAGst;
		private decimal m_nDODtlATotal;
		private int m_iDODtlRefLine;
		private bool m_isDOItemInventory;
		private bool m_isDOItemRemark;
		private string m_sInsert_id;
		/// <summary>
		/// Date column held as text. It is handed to DateTimeToSQLCMDValue for SQL, read back
		/// through FieldToDateTime, and written to XML unchanged.
		/// </summary>
		private string m_dtInsert_dt;
		private string m_sLastUpdate_id;
		private string m_dtLastUpdate_dt;
		/// <summary>
		/// Row version counter. InsertSQL sets it to 1, and each call to UpdateSQL adds one before
		/// building the statement.
		/// </summary>
		private short m_iConcurrency_id;
		/// <summary>
		/// With the default true, InsertSQL replaces m_iDODtl_id with the next computed id. Set it
		/// to false to insert a row with an id the caller assigned through iDODtl_id.
		/// </summary>
		private bool m_PKGenerate = true;
		/// <summary>
		/// String columns start as "" rather than null, so their getters return an empty string on
		/// a fresh instance. Field initializers skip the setters, so no FieldToNull or
		/// FieldToNotNull call happens for these defaults.
		/// </summary>
		private string m_sCompanyCode = "";
		private string m_sDONum = "";
		private string m_sDODtlSN = "";
		private string m_sItemCode = "";
		private string m_sDODtlDescription = "";
		private string m_sDODtlUOM = "";
		private string m_sUOMCode = "";
		private string m_sTaxCode = "";
		private string m_sDODtlRefNum = "";
		private string m_sWarehouseCode = "";
		private string m_sStockLocation = "";
		private string m_sStockLot = "";
		private string m_sJobCode = "";
		private string m_sCostCode = "";
		private string m_sDODtlRemark = "";

		#region Constructors

		/// <summary>
		/// Registers iDODtl_id as the single primary key column in the inherited PKFields array.
		/// </summary>
		public DODtlDC()
		{
			PKFields = new string[1];
			PKFields[0] = "iDODtl_id";
		}

		/// <summary>
		/// Chains to the parameterless constructor first, so PKFields is already set when the
		/// connection is stored.
		/// </summary>
		public DODtlDC(SqlConnection cn) : this()
		{
			Connection = cn;
		}

		#endregion

		#region Properties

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
		/// Read by InsertSQL only. It decides whether the key passed in as iNextID is used at all.
		/// </summary>
		public bool PKGenerate
		{
			get { return m_PKGenerate; }
			set { m_PKGenerate = value; }
		}

		/// <summary>
		/// Unlike the other column setters, this one makes no FieldToNotNull call. The value goes
		/// into INSERT and WHERE text as a raw integer.
		/// </summary>
		public int iDODtl_id
		{
			get { return m_iDODtl_id; }
			set { m_iDODtl_id = value; }
		}

		/// <summary>
		/// Fixed table name. The SQL builders below write the same name literally rather than
		/// reading this property.
		/// </summary>
		public string TableName
		{
			get { return "jalrabexDODtl"; }
		}

		/// <summary>
		/// Required-column pattern: the setter always calls FieldToNotNull, even for an empty or
		/// null string. The same pattern applies to sDONum, the numeric, bool and audit columns.
		/// </summary>
		public string sCompanyCode
		{
			get { return m_sCompanyCode; }
			set
			{
				m_sCompanyCode = value;
				FieldToNotNull("sCompanyCode");
			}
		}

		public string sDONum
		{
			get { return m_sDONum; }
			set
			{
				m_sDONum = value;
				FieldToNotNull("sDONum");
			}
		}

		public int iDODtlLine
		{
			get { return m_iDODtlLine; }
			set
			{
				m_iDODtlLine = value;
				FieldToNotNull("iDODtlLine");
			}
		}

		/// <summary>
		/// Optional-column pattern: null, "" or whitespace-only input such as "  " calls
		/// FieldToNull, and anything else calls FieldToNotNull. The backing field still keeps the
		/// raw value, so the getter returns "  " in that example.
		/// </summary>
		public string sDODtlSN
		{
			get { return m_sDODtlSN; }
			set
			{
				m_sDODtlSN = value;
				if (value == null || value.Trim() == "")
					FieldToNull("sDODtlSN");
				else
					FieldToNotNull("sDODtlSN");
			}
		}

		public string sItemCode
		{
			get { return m_sItemCode; }
			set
			{
				m_sItemCode = value;
				if (value == null || value.Trim() == "")
					FieldToNull("sItemCode");
				else
					FieldToNotNull("sItemCode");
			}
		}

		public string sDODtlDescription
		{
			get { return m_sDODtlDescription; }
			set
			{
				m_sDODtlDescription = value;
				if (value == null || value.Trim() == "")
					FieldToNull("sDODtlDescription");
				else
					FieldToNotNull("sDODtlDescription");
			}
		}

		/// <summary>
		/// Value-type setters always call FieldToNotNull, so assigning 0 is recorded as a real
		/// zero, not as a missing value.
		/// </summary>
		public decimal nDODtlQty
		{
			get { return m_nDODtlQty; }
			set
			{
				m_nDODtlQty = value;
				FieldToNotNull("nDODtlQty");
			}
		}

		public decimal nDODtlPrice
		{
			get { return m_nDODtlPrice; }
			set
			{
				m_nDODtlPrice = value;
				FieldToNotNull("nDODtlPrice");
			}
		}

		public decimal nDODtlAmount
		{
			get { return m_nDODtlAmount; }
			set
			{
				m_nDODtlAmount = value;
				FieldToNotNull("nDODtlAmount");
			}
		}

		public string sDODtlUOM
		{
			get { return m_sDODtlUOM; }
			set
			{
				m_sDODtlUOM = value;
				if (value == null || value.Trim() == "")
					FieldToNull("sDODtlUOM");
				else
					FieldToNotNull("sDODtlUOM");
			}
		}

		public string sUOMCode
		{
			get { return m_sUOMCode; }
			set
			{
				m_sUOMCode = value;
				if (value == null || value.Trim() == "")
					FieldToNull("sUOMCode");
				else
					FieldToNotNull("sUOMCode");
			}
		}

		public decimal nDODtlDiscPct
		{
			get { return m_nDODtlDiscPct; }
			set
			{
				m_nDODtlDiscPct = value;
				FieldToNotNull("nDODtlDiscPct");
			}
		}

		public decimal nDODtlDiscAmt
		{
			get { return m_nDODtlDiscAmt; }
			set
			{
				m_nDODtlDiscAmt = value;
				FieldToNotNull("nDODtlDiscAmt");
			}
		}

		public string sTaxCode
		{
			get { return m_sTaxCode; }
			set
			{
				m_sTaxCode = value;
				if (value == null || value.Trim() == "")
					FieldToNull("sTaxCode");
				else
					FieldToNotNull("sTaxCode");
			}
		}

		public decimal nDODtlTAmt
		{
			get { return m_nDODtlTAmt; }
			set
			{
				m_nDODtlTAmt = value;
				FieldToNotNull("nDODtlTAmt");
			}
		}

		public decimal nDODtlTGst
		{
			get { return m_nDODtlTGst; }
			set
			{
				m_nDODtlTGst = value;
				FieldToNotNull("nDODtlTGst");
			}
		}

		public decimal nDODtlTTotal
		{
			get { return m_nDODtlTTotal; }
			set
			{
				m_nDODtlTTotal = value;
				FieldToNotNull("nDODtlTTotal");
			}
		}

		public decimal nDODtlAAmt
		{
			get { return m_nDODtlAAmt; }
			set
			{
				m_nDODtlAAmt = value;
				FieldToNotNull("nDODtlAAmt");
			}
		}

		public decimal nDODtlAGst
		{
			get { return m_nDODtlAGst; }
			set
			{
				m_nDODtlAGst = value;
				FieldToNotNull("nDODtlAGst");
			}
		}

		public decimal nDODtlATotal
		{
			get { return m_nDODtlATotal; }
			set
			{
				m_nDODtlATotal = value;
				FieldToNotNull("nDODtlATotal");
			}
		}

		public string sDODtlRefNum
		{
			get { return m_sDODtlRefNum; }
			set
			{
				m_sDODtlRefNum = value;
				if (value == null || value.Trim() == "")
					FieldToNull("sDODtlRefNum");
				else
					FieldToNotNull("sDODtlRefNum");
			}
		}

		public int iDODtlRefLine
		{
			get { return m_iDODtlRefLine; }
			set
			{
				m_iDODtlRefLine = value;
				FieldToNotNull("iDODtlRefLine");
			}
		}

		public string sWarehouseCode
		{
			get { return m_sWarehouseCode; }
			set
			{
				m_sWarehouseCode = value;
				if (value == null || value.Trim() == "")
					FieldToNull("sWarehouseCode");
				else
					FieldToNotNull("sWarehouseCode");
			}
		}

		public string sStockLocation
		{
			get { return m_sStockLocation; }
			set
			{
				m_sStockLocation = value;
				if (value == null || value.Trim() == "")
					FieldToNull("sStockLocation");
				else
					FieldToNotNull("sStockLocation");
			}
		}

		public string sStockLot
		{
			get { return m_sStockLot; }
			set
			{
				m_sStockLot = value;
				if (value == null || value.Trim() == "")
					FieldToNull("sStockLot");
				else
					FieldToNotNull("sStockLot");
			}
		}

		public string sJobCode
		{
			get { return m_sJobCode; }
			set
			{
				m_sJobCode = value;
				if (value == null || value.Trim() == "")
					FieldToNull("sJobCode");
				else
					FieldToNotNull("sJobCode");
			}
		}

		public string sCostCode
		{
			get { return m_sCostCode; }
			set
			{
				m_sCostCode = value;
				if (value == null || value.Trim() == "")
					FieldToNull("sCostCode");
				else
					FieldToNotNull("sCostCode");
			}
		}

		/// <summary>
		/// Flag column. It is always marked not null and rendered through BoolToSQLCMDValue.
		/// </summary>
		public bool isDOItemInventory
		{
			get { return m_isDOItemInventory; }
			set
			{
				m_isDOItemInventory = value;
				FieldToNotNull("isDOItemInventory");
			}
		}

		public bool isDOItemRemark
		{
			get { return m_isDOItemRemark; }
			set
			{
				m_isDOItemRemark = value;
				FieldToNotNull("isDOItemRemark");
			}
		}

		public string sDODtlRemark
		{
			get { return m_sDODtlRemark; }
			set
			{
				m_sDODtlRemark = value;
				if (value == null || value.Trim() == "")
					FieldToNull("sDODtlRemark");
				else
					FieldToNotNull("sDODtlRemark");
			}
		}

		/// <summary>
		/// Audit columns use the required-column pattern, so assigning null still calls
		/// FieldToNotNull.
		/// </summary>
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

		/// <summary>
		/// Also assigned inside InsertSQL and UpdateSQL. Going through this setter there marks the
		/// column not null on every write.
		/// </summary>
		public short iConcurrency_id
		{
			get { return m_iConcurrency_id; }
			set
			{
				m_iConcurrency_id = value;
				FieldToNotNull("iConcurrency_id");
			}
		}

		#endregion

		#region Data operations

		/// <summary>
		/// Points the WHERE clause at the primary key and fetches the matching rows. The index
		/// becomes 0 only when exactly one row comes back; zero or several rows give -1.
		/// FillProperties runs either way. If SelectFilter is ISCDSelectCustom, the custom text
		/// runs instead and the key is ignored.
		/// </summary>
		public virtual void LoadByPK(int iPK)
		{
			WhereFilter = WhereFilters.PrimaryKey;
			iDODtl_id = iPK;
			m_DataSet = VALNOLIAUtility.getDataSet(SelectSQL(), Connection);
			m_TotalRows = m_DataSet.Tables[0].Rows.Count;
			if (m_TotalRows == 1)
				iDataTableIndex = 0;
			else
				iDataTableIndex = -1;
			FillProperties();
		}

		/// <summary>
		/// InsertSQL() works out the next key over the plain Connection and then executes the
		/// statement. Afterwards the object holds the key that was written and an iConcurrency_id
		/// of 1.
		/// </summary>
		public virtual void Insert()
		{
			VALNOLIAUtility.ExecuteNonQuery(InsertSQL(), Connection);
		}

		/// <summary>
		/// UpdateSQL adds one to iConcurrency_id while it builds the statement, so after this call
		/// the object holds the new version number. It stays incremented even if the execute
		/// throws.
		/// </summary>
		public virtual void UpdateByPK(int iPK)
		{
			WhereFilter = WhereFilters.PrimaryKey;
			iDODtl_id = iPK;
			VALNOLIAUtility.ExecuteNonQuery(UpdateSQL(), Connection);
		}

		/// <summary>
		/// Removes the row with the given key. Afterwards WhereFilter is left on PrimaryKey and
		/// iDODtl_id holds iPK.
		/// </summary>
		public virtual void DeleteByPK(int iPK)
		{
			WhereFilter = WhereFilters.PrimaryKey;
			iDODtl_id = iPK;
			VALNOLIAUtility.ExecuteNonQuery(DeleteSQL(), Connection);
		}

		/// <summary>
		/// Deletes whatever rows the current WhereFilter selects. For example, with
		/// FK_jalrabexDODtl_jalrabexDO it removes every line of one DO for one company.
		/// </summary>
		public virtual void Delete(bool isZeroRowsOK)
		{
			VALNOLIAUtility.ExecuteNonQuery(DeleteSQL(), Connection);
		}

		/// <summary>
		/// Resets the cursor to the first row and loads the result set, from
		/// VALNOLIAUtility.getDataSetBuffer when isUseBuffer is true. The fields are not filled
		/// here; call Read to move to each row.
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
		/// Cursor step: fills the fields from the current row, then advances. With two rows, index
		/// 0 fills row 0, index 1 fills row 1, and at index 2 the test 2 &gt; 1 returns false.
		/// m_DataSet must already be loaded by Open or LoadByPK.
		/// </summary>
		public bool Read()
		{
			if (iDataTableIndex > m_DataSet.Tables[0].Rows.Count - 1)
				return false;

			FillProperties();
			iDataTableIndex++;
			return true;
		}

		/// <summary>
		/// Replaces m_DataSet with a fresh query result. m_TotalRows and iDataTableIndex are left
		/// alone, so RowCount still reports the previous Open or LoadByPK.
		/// </summary>
		public DataSet GetDataSet()
		{
			m_DataSet = VALNOLIAUtility.getDataSet(SelectSQL(), Connection);
			return m_DataSet;
		}

		/// <summary>
		/// Count recorded by the last Open or LoadByPK, not by GetDataSet.
		/// </summary>
		public int RowCount()
		{
			return m_TotalRows;
		}

		#endregion

		#region SQL

		/// <summary>
		/// ISCDSelectCustom returns VALNOLIASelectCustom verbatim, with no WHERE or ORDER BY added.
		/// Otherwise both clauses are appended. Example: the sCompanyCode where and order filters
		/// with company A give "SELECT * FROM jalrabexDODtl  WHERE sCompanyCode = 'A' ORDER BY
		/// sCompanyCode".
		/// </summary>
		public override string SelectSQL()
		{
			switch (m_SelectFilter)
			{
				case SelectFilters.ISCDSelectCustom:
					return VALNOLIASelectCustom;
				case SelectFilters.All:
					break;
			}
			return "SELECT * FROM jalrabexDODtl " + WhereFilterGet() + OrderByFilterGet();
		}

		/// <summary>
		/// Computes the next key on the plain connection. The transaction overload below runs the
		/// same MAX query inside the given transaction instead.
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
		/// Side effects come before any SQL is built: iConcurrency_id becomes 1, and the key is
		/// replaced by iNextID when m_PKGenerate is true; otherwise iNextID is ignored. The column
		/// list and the value list must stay in the same order, so a new column has to be added to
		/// both.
		/// </summary>
		public override string InsertSQL(int iNextID)
		{
			iConcurrency_id = 1;
			if (m_PKGenerate)
				m_iDODtl_id = iNextID;

			string sql = "INSERT INTO jalrabexDODtl (iDODtl_id";
			sql += ", sCompanyCode";
			sql += ", sDONum";
			sql += ", iDODtlLine";
			sql += ", sDODtlSN";
			sql += ", sItemCode";
			sql += ", sDODtlDescription";
			sql += ", nDODtlQty";
			sql += ", nDODtlPrice";
			sql += ", nDODtlAmount";
			sql += ", sDODtlUOM";
			sql += ", sUOMCode";
			sql += ", nDODtlDiscPct";
			sql += ", nDODtlDiscAmt";
			sql += ", sTaxCode";
			sql += ", nDODtlTAmt";
			sql += ", nDODtlTGst";
			sql += ", nDODtlTTotal";
			sql += ", nDODtlAAmt";
			sql += ", nDODtlAGst";
			sql += ", nDODtlATotal";
			sql += ", sDODtlRefNum";
			sql += ", iDODtlRefLine";
			sql += ", sWarehouseCode";
			sql += ", sStockLocation";
			sql += ", sStockLot";
			sql += ", sJobCode";
			sql += ", sCostCode";
			sql += ", isDOItemInventory";
			sql += ", isDOItemRemark";
			sql += ", sDODtlRemark";
			sql += ", sInsert_id";
			sql += ", dtInsert_dt";
			sql += ", sLastUpdate_id";
			sql += ", dtLastUpdate_dt";
			sql += ", iConcurrency_id";
			// The key is written as a bare integer. Every other value goes through a helper that
			// also receives its column name.
			sql += ") VALUES (" + m_iDODtl_id;
			sql += ", " + StringToSQLCMDValue("sCompanyCode", sCompanyCode);
			sql += ", " + StringToSQLCMDValue("sDONum", sDONum);
			sql += ", " + Int32ToSQLCMDValue("iDODtlLine", iDODtlLine);
			sql += ", " + StringToSQLCMDValue("sDODtlSN", sDODtlSN);
			sql += ", " + StringToSQLCMDValue("sItemCode", sItemCode);
			sql += ", " + StringToSQLCMDValue("sDODtlDescription", sDODtlDescription);
			sql += ", " + DoubleToSQLCMDValue("nDODtlQty", nDODtlQty);
			sql += ", " + DoubleToSQLCMDValue("nDODtlPrice", nDODtlPrice);
			sql += ", " + DoubleToSQLCMDValue("nDODtlAmount", nDODtlAmount);
			sql += ", " + StringToSQLCMDValue("sDODtlUOM", sDODtlUOM);
			sql += ", " + StringToSQLCMDValue("sUOMCode", sUOMCode);
			sql += ", " + DoubleToSQLCMDValue("nDODtlDiscPct", nDODtlDiscPct);
			sql += ", " + DoubleToSQLCMDValue("nDODtlDiscAmt", nDODtlDiscAmt);
			sql += ", " + StringToSQLCMDValue("sTaxCode", sTaxCode);
			sql += ", " + DoubleToSQLCMDValue("nDODtlTAmt", nDODtlTAmt);
			sql += ", " + DoubleToSQLCMDValue("nDODtlTGst", nDODtlTGst);
			sql += ", " + DoubleToSQLCMDValue("nDODtlTTotal", nDODtlTTotal);
			sql += ", " + DoubleToSQLCMDValue("nDODtlAAmt", nDODtlAAmt);
			sql += ", " + DoubleToSQLCMDValue("nDODtlAGst", nDODtlAGst);
			sql += ", " + DoubleToSQLCMDValue("nDODtlATotal", nDODtlATotal);
			sql += ", " + StringToSQLCMDValue("sDODtlRefNum", sDODtlRefNum);
			sql += ", " + Int32ToSQLCMDValue("iDODtlRefLine", iDODtlRefLine);
			sql += ", " + StringToSQLCMDValue("sWarehouseCode", sWarehouseCode);
			sql += ", " + StringToSQLCMDValue("sStockLocation", sStockLocation);
			sql += ", " + StringToSQLCMDValue("sStockLot", sStockLot);
			sql += ", " + StringToSQLCMDValue("sJobCode", sJobCode);
			sql += ", " + StringToSQLCMDValue("sCostCode", sCostCode);
			sql += ", " + BoolToSQLCMDValue("isDOItemInventory", isDOItemInventory);
			sql += ", " + BoolToSQLCMDValue("isDOItemRemark", isDOItemRemark);
			sql += ", " + StringToSQLCMDValue("sDODtlRemark", sDODtlRemark);
			sql += ", " + StringToSQLCMDValue("sInsert_id", sInsert_id);
			sql += ", " + DateTimeToSQLCMDValue("dtInsert_dt", dtInsert_dt);
			sql += ", " + StringToSQLCMDValue("sLastUpdate_id", sLastUpdate_id);
			sql += ", " + DateTimeToSQLCMDValue("dtLastUpdate_dt", dtLastUpdate_dt);
			sql += ", " + Int16ToSQLCMDValue("iConcurrency_id", iConcurrency_id);
			sql += ")";
			return sql;
		}

		/// <summary>
		/// iConcurrency_id is incremented each time this method runs, even if the SQL is never
		/// executed, so building it twice adds two. Because short arithmetic here is unchecked by
		/// default, 32767 wraps to -32768.
		/// </summary>
		public override string UpdateSQL()
		{
			iConcurrency_id += 1;

			// Every column except the key is rewritten, including the insert audit columns, so
			// those properties must hold their loaded values before updating.
			string sql = "UPDATE jalrabexDODtl SET ";
			sql += "sCompanyCode = " + StringToSQLCMDValue("sCompanyCode", sCompanyCode) + ", ";
			sql += "sDONum = " + StringToSQLCMDValue("sDONum", sDONum) + ", ";
			sql += "iDODtlLine = " + Int32ToSQLCMDValue("iDODtlLine", iDODtlLine) + ", ";
			sql += "sDODtlSN = " + StringToSQLCMDValue("sDODtlSN", sDODtlSN) + ", ";
			sql += "sItemCode = " + StringToSQLCMDValue("sItemCode", sItemCode) + ", ";
			sql += "sDODtlDescription = " + StringToSQLCMDValue("sDODtlDescription", sDODtlDescription) + ", ";
			sql += "nDODtlQty = " + DoubleToSQLCMDValue("nDODtlQty", nDODtlQty) + ", ";
			sql += "nDODtlPrice = " + DoubleToSQLCMDValue("nDODtlPrice", nDODtlPrice) + ", ";
			sql += "nDODtlAmount = " + DoubleToSQLCMDValue("nDODtlAmount", nDODtlAmount) + ", ";
			sql += "sDODtlUOM = " + StringToSQLCMDValue("sDODtlUOM", sDODtlUOM) + ", ";
			sql += "sUOMCode = " + StringToSQLCMDValue("sUOMCode", sUOMCode) + ", ";
			sql += "nDODtlDiscPct = " + DoubleToSQLCMDValue("nDODtlDiscPct", nDODtlDiscPct) + ", ";
			sql += "nDODtlDiscAmt = " + DoubleToSQLCMDValue("nDODtlDiscAmt", nDODtlDiscAmt) + ", ";
			sql += "sTaxCode = " + StringToSQLCMDValue("sTaxCode", sTaxCode) + ", ";
			sql += "nDODtlTAmt = " + DoubleToSQLCMDValue("nDODtlTAmt", nDODtlTAmt) + ", ";
			sql += "nDODtlTGst = " + DoubleToSQLCMDValue("nDODtlTGst", nDODtlTGst) + ", ";
			sql += "nDODtlTTotal = " + DoubleToSQLCMDValue("nDODtlTTotal", nDODtlTTotal) + ", ";
			sql += "nDODtlAAmt = " + DoubleToSQLCMDValue("nDODtlAAmt", nDODtlAAmt) + ", ";
			sql += "nDODtlAGst = " + DoubleToSQLCMDValue("nDODtlAGst", nDODtlAGst) + ", ";
			sql += "nDODtlATotal = " + DoubleToSQLCMDValue("nDODtlATotal", nDODtlATotal) + ", ";
			sql += "sDODtlRefNum = " + StringToSQLCMDValue("sDODtlRefNum", sDODtlRefNum) + ", ";
			sql += "iDODtlRefLine = " + Int32ToSQLCMDValue("iDODtlRefLine", iDODtlRefLine) + ", ";
			sql += "sWarehouseCode = " + StringToSQLCMDValue("sWarehouseCode", sWarehouseCode) + ", ";
			sql += "sStockLocation = " + StringToSQLCMDValue("sStockLocation", sStockLocation) + ", ";
			sql += "sStockLot = " + StringToSQLCMDValue("sStockLot", sStockLot) + ", ";
			sql += "sJobCode = " + StringToSQLCMDValue("sJobCode", sJobCode) + ", ";
			sql += "sCostCode = " + StringToSQLCMDValue("sCostCode", sCostCode) + ", ";
			sql += "isDOItemInventory = " + BoolToSQLCMDValue("isDOItemInventory", isDOItemInventory) + ", ";
			sql += "isDOItemRemark = " + BoolToSQLCMDValue("isDOItemRemark", isDOItemRemark) + ", ";
			sql += "sDODtlRemark = " + StringToSQLCMDValue("sDODtlRemark", sDODtlRemark) + ", ";
			sql += "sInsert_id = " + StringToSQLCMDValue("sInsert_id", sInsert_id) + ", ";
			sql += "dtInsert_dt = " + DateTimeToSQLCMDValue("dtInsert_dt", dtInsert_dt) + ", ";
			sql += "sLastUpdate_id = " + StringToSQLCMDValue("sLastUpdate_id", sLastUpdate_id) + ", ";
			sql += "dtLastUpdate_dt = " + DateTimeToSQLCMDValue("dtLastUpdate_dt", dtLastUpdate_dt) + ", ";
			sql += "iConcurrency_id = " + Int16ToSQLCMDValue("iConcurrency_id", iConcurrency_id) + ", ";
			// Each assignment ends with ", ", so the last two characters are cut before the WHERE
			// is added. Example: "... iConcurrency_id = 2, " becomes "... iConcurrency_id = 2
			// WHERE iDODtl_id = 5".
			sql = sql.Substring(0, sql.Length - 2) + WhereFilterGet();
			return sql;
		}

		/// <summary>
		/// The rows removed are decided entirely by the current WhereFilter.
		/// </summary>
		public override string DeleteSQL()
		{
			string sql = "DELETE FROM jalrabexDODtl ";
			sql += WhereFilterGet();
			return sql;
		}

		public string WhereFilterGet()
		{
			switch (m_WhereFilter)
			{
				case WhereFilters.sCompanyCode:
					return " WHERE sCompanyCode = '" + ConvertStringForSQL(sCompanyCode) + "'";
				case WhereFilters.FK_jalrabexDODtl_jalrabexDO:
					return " WHERE sCompanyCode = '" + ConvertStringForSQL(sCompanyCode) + "' AND sDONum = '" + ConvertStringForSQL(sDONum) + "'";
				case WhereFilters.FK_jalrabexDODtl_jalrabexItemDtl:
					return " WHERE sCompanyCode = '" + ConvertStringForSQL(sCompanyCode) + "' AND sItemCode = N'" + ConvertStringForSQL(sItemCode) + "'";
				case WhereFilters.FK_jalrabexDODtl_jalrabexJob:
					return " WHERE sJobCode = '" + ConvertStringForSQL(sJobCode) + "'";
				case WhereFilters.FK_jalrabexDODtl_jalrabexLocation:
					return " WHERE sStockLocation = '" + ConvertStringForSQL(sStockLocation) + "' AND sWarehouseCode = '" + ConvertStringForSQL(sWarehouseCode) + "'";
				case WhereFilters.FK_jalrabexDODtl_jalrabexTax:
					return " WHERE sTaxCode = '" + ConvertStringForSQL(sTaxCode) + "'";
				case WhereFilters.FK_jalrabexDODtl_jalrabexWarehouse:
					return " WHERE sWarehouseCode = '" + ConvertStringForSQL(sWarehouseCode) + "'";
				case WhereFilters.PK_jalrabexDODtl:
					return " WHERE iDODtl_id = " + iDODtl_id;
				case WhereFilters.IX_jalrabexDODtl:
					return " WHERE iDODtlLine = " + iDODtlLine + " AND sCompanyCode = '" + ConvertStringForSQL(sCompanyCode) + "' AND sDONum = '" + ConvertStringForSQL(sDONum) + "'";
				case WhereFilters.ISCDWhereCustom:
					return " " + VALNOLIAWhereCustom;
				case WhereFilters.PrimaryKey:
					return " WHERE iDODtl_id = " + iDODtl_id;
				case WhereFilters.None:
					return "";
			}
			// Reached only by an enum value with no case above, such as a cast integer. The clause
			// matches no rows.
			return " WHERE 0 = 1";
		}

		/// <summary>
		/// The custom case adds ORDER BY itself, so VALNOLIAOrderByCustom holds only the column
		/// list. None and unknown values give no ordering.
		/// </summary>
		public string OrderByFilterGet()
		{
			switch (m_OrderByFilter)
			{
				case OrderByFilters.sCompanyCode:
					return " ORDER BY sCompanyCode";
				case OrderByFilters.ISCDOrderByCustom:
					return " ORDER BY " + VALNOLIAOrderByCustom;
				case OrderByFilters.None:
					break;
			}
			return "";
		}

		#endregion

		/// <summary>
		/// AllFieldToNull runs first. The values then go straight into the backing fields, so no
		/// setter's FieldToNull or FieldToNotNull runs here. Callers set iDataTableIndex to the
		/// wanted row before calling.
		/// </summary>
		private void FillProperties()
		{
			AllFieldToNull();
			m_iDODtl_id = FieldToInt32("iDODtl_id");
			m_sCompanyCode = FieldToString("sCompanyCode");
			m_sDONum = FieldToString("sDONum");
			m_iDODtlLine = FieldToInt32("iDODtlLine");
			m_sDODtlSN = FieldToString("sDODtlSN");
			m_sItemCode = FieldToString("sItemCode");
			m_sDODtlDescription = FieldToString("sDODtlDescription");
			m_nDODtlQty = FieldToDouble("nDODtlQty");
			m_nDODtlPrice = FieldToDouble("nDODtlPrice");
			m_nDODtlAmount = FieldToDouble("nDODtlAmount");
			m_sDODtlUOM = FieldToString("sDODtlUOM");
			m_sUOMCode = FieldToString("sUOMCode");
			m_nDODtlDiscPct = FieldToDouble("nDODtlDiscPct");
			m_nDODtlDiscAmt = FieldToDouble("nDODtlDiscAmt");
			m_sTaxCode = FieldToString("sTaxCode");
			m_nDODtlTAmt = FieldToDouble("nDODtlTAmt");
			m_nDODtlTGst = FieldToDouble("nDODtlTGst");
			m_nDODtlTTotal = FieldToDouble("nDODtlTTotal");
			m_nDODtlAAmt = FieldToDouble("nDODtlAAmt");
			m_nDODtlAGst = FieldToDouble("nDODtlAGst");
			m_nDODtlATotal = FieldToDouble("nDODtlATotal");
			m_sDODtlRefNum = FieldToString("sDODtlRefNum");
			m_iDODtlRefLine = FieldToInt32("iDODtlRefLine");
			m_sWarehouseCode = FieldToString("sWarehouseCode");
			m_sStockLocation = FieldToString("sStockLocation");
			m_sStockLot = FieldToString("sStockLot");
			m_sJobCode = FieldToString("sJobCode");
			m_sCostCode = FieldToString("sCostCode");
			m_isDOItemInventory = FieldToBool("isDOItemInventory");
			m_isDOItemRemark = FieldToBool("isDOItemRemark");
			m_sDODtlRemark = FieldToString("sDODtlRemark");
			m_sInsert_id = FieldToString("sInsert_id");
			m_dtInsert_dt = FieldToDateTime("dtInsert_dt");
			m_sLastUpdate_id = FieldToString("sLastUpdate_id");
			m_dtLastUpdate_dt = FieldToDateTime("dtLastUpdate_dt");
			m_iConcurrency_id = FieldToInt16("iConcurrency_id");
		}

		#region XML

		/// <summary>
		/// Writes the key as an attribute and every other column as a child element, in table
		/// column order. Decimals and bools use ToString(), which follows the current culture,
		/// matching the Convert calls in LoadFromXML on the same culture.
		/// </summary>
		public void SaveAsXML(XmlWriter xmlw)
		{
			xmlw.WriteStartElement("DODtl");
			xmlw.WriteAttributeString("iDODtl_id", m_iDODtl_id.ToString());
			xmlw.WriteElementString("sCompanyCode", m_sCompanyCode);
			xmlw.WriteElementString("sDONum", m_sDONum);
			xmlw.WriteElementString("iDODtlLine", m_iDODtlLine.ToString());
			xmlw.WriteElementString("sDODtlSN", m_sDODtlSN);
			xmlw.WriteElementString("sItemCode", m_sItemCode);
			xmlw.WriteElementString("sDODtlDescription", m_sDODtlDescription);
			xmlw.WriteElementString("nDODtlQty", m_nDODtlQty.ToString());
			xmlw.WriteElementString("nDODtlPrice", m_nDODtlPrice.ToString());
			xmlw.WriteElementString("nDODtlAmount", m_nDODtlAmount.ToString());
			xmlw.WriteElementString("sDODtlUOM", m_sDODtlUOM);
			xmlw.WriteElementString("sUOMCode", m_sUOMCode);
			xmlw.WriteElementString("nDODtlDiscPct", m_nDODtlDiscPct.ToString());
			xmlw.WriteElementString("nDODtlDiscAmt", m_nDODtlDiscAmt.ToString());
			xmlw.WriteElementString("sTaxCode", m_sTaxCode);
			xmlw.WriteElementString("nDODtlTAmt", m_nDODtlTAmt.ToString());
			xmlw.WriteElementString("nDODtlTGst", m_nDODtlTGst.ToString());
			xmlw.WriteElementString("nDODtlTTotal", m_nDODtlTTotal.ToString());
			xmlw.WriteElementString("nDODtlAAmt", m_nDODtlAAmt.ToString());
			xmlw.WriteElementString("nDODtlAGst", m_nDODtlAGst.ToString());
			xmlw.WriteElementString("nDODtlATotal", m_nDODtlATotal.ToString());
			xmlw.WriteElementString("sDODtlRefNum", m_sDODtlRefNum);
			xmlw.WriteElementString("iDODtlRefLine", m_iDODtlRefLine.ToString());
			xmlw.WriteElementString("sWarehouseCode", m_sWarehouseCode);
			xmlw.WriteElementString("sStockLocation", m_sStockLocation);
			xmlw.WriteElementString("sStockLot", m_sStockLot);
			xmlw.WriteElementString("sJobCode", m_sJobCode);
			xmlw.WriteElementString("sCostCode", m_sCostCode);
			xmlw.WriteElementString("isDOItemInventory", m_isDOItemInventory.ToString());
			xmlw.WriteElementString("isDOItemRemark", m_isDOItemRemark.ToString());
			xmlw.WriteElementString("sDODtlRemark", m_sDODtlRemark);
			xmlw.WriteElementString("sInsert_id", m_sInsert_id);
			xmlw.WriteElementString("dtInsert_dt", m_dtInsert_dt);
			xmlw.WriteElementString("sLastUpdate_id", m_sLastUpdate_id);
			xmlw.WriteElementString("dtLastUpdate_dt", m_dtLastUpdate_dt);
			xmlw.WriteElementString("iConcurrency_id", m_iConcurrency_id.ToString());
			xmlw.WriteEndElement();
		}

		/// <summary>
		/// Assigns through the setters, so null marks follow the setter rules; for example, an
		/// empty sStockLot element marks that column null. Every child element must be present: a
		/// missing one makes the indexer return null, and reading InnerText then throws
		/// NullReferenceException.
		/// </summary>
		public void LoadFromXML(XmlNode xmlData)
		{
			iDODtl_id = ConvertToInt32(xmlData.Attributes["iDODtl_id"].Value);
			sCompanyCode = xmlData["sCompanyCode"].InnerText;
			sDONum = xmlData["sDONum"].InnerText;
			iDODtlLine = ConvertToInt32(xmlData["iDODtlLine"].InnerText);
			sDODtlSN = xmlData["sDODtlSN"].InnerText;
			sItemCode = xmlData["sItemCode"].InnerText;
			sDODtlDescription = xmlData["sDODtlDescription"].InnerText;
			nDODtlQty = Convert.ToDecimal(xmlData["nDODtlQty"].InnerText);
			nDODtlPrice = Convert.ToDecimal(xmlData["nDODtlPrice"].InnerText);
			nDODtlAmount = Convert.ToDecimal(xmlData["nDODtlAmount"].InnerText);
			sDODtlUOM = xmlData["sDODtlUOM"].InnerText;
			sUOMCode = xmlData["sUOMCode"].InnerText;
			nDODtlDiscPct = Convert.ToDecimal(xmlData["nDODtlDiscPct"].InnerText);
			nDODtlDiscAmt = Convert.ToDecimal(xmlData["nDODtlDiscAmt"].InnerText);
			sTaxCode = xmlData["sTaxCode"].InnerText;
			nDODtlTAmt = Convert.ToDecimal(xmlData["nDODtlTAmt"].InnerText);
			nDODtlTGst = Convert.ToDecimal(xmlData["nDODtlTGst"].InnerText);
			nDODtlTTotal = Convert.ToDecimal(xmlData["nDODtlTTotal"].InnerText);
			nDODtlAAmt = Convert.ToDecimal(xmlData["nDODtlAAmt"].InnerText);
			nDODtlAGst = Convert.ToDecimal(xmlData["nDODtlAGst"].InnerText);
			nDODtlATotal = Convert.ToDecimal(xmlData["nDODtlATotal"].InnerText);
			sDODtlRefNum = xmlData["sDODtlRefNum"].InnerText;
			iDODtlRefLine = ConvertToInt32(xmlData["iDODtlRefLine"].InnerText);
			sWarehouseCode = xmlData["sWarehouseCode"].InnerText;
			sStockLocation = xmlData["sStockLocation"].InnerText;
			sStockLot = xmlData["sStockLot"].InnerText;
			sJobCode = xmlData["sJobCode"].InnerText;
			sCostCode = xmlData["sCostCode"].InnerText;
			isDOItemInventory = Convert.ToBoolean(xmlData["isDOItemInventory"].InnerText);
			isDOItemRemark = Convert.ToBoolean(xmlData["isDOItemRemark"].InnerText);
			sDODtlRemark = xmlData["sDODtlRemark"].InnerText;
			sInsert_id = xmlData["sInsert_id"].InnerText;
			dtInsert_dt = xmlData["dtInsert_dt"].InnerText;
			sLastUpdate_id = xmlData["sLastUpdate_id"].InnerText;
			dtLastUpdate_dt = xmlData["dtLastUpdate_dt"].InnerText;
			iConcurrency_id = Convert.ToInt16(xmlData["iConcurrency_id"].InnerText);
		}

		#endregion

		#region Primary key

		/// <summary>
		/// Next key is the current maximum plus one. Example: a highest iDODtl_id of 41 gives 42.
		/// </summary>
		public int GetNewPrimaryKey()
		{
			string sql = "SELECT MAX(iDODtl_id) FROM jalrabexDODtl";
			return ConvertToInt32(VALNOLIAUtility.ExecuteScalar(sql, Connection)) + 1;
		}

		/// <summary>
		/// Assigning to IDbTransaction makes the compiler pick the ExecuteScalar overload that
		/// takes a transaction, so the MAX is read inside that transaction.
		/// </summary>
		private int GetNewPrimaryKey(SqlTransaction tr)
		{
			string sql = "SELECT MAX(iDODtl_id) FROM jalrabexDODtl";
			IDbTransaction transaction = tr;
			return ConvertToInt32(VALNOLIAUtility.ExecuteScalar(sql, transaction)) + 1;
		}

		#endregion

		#region Filters

		/// <summary>
		/// ISCDOrderByCustom makes OrderByFilterGet prepend ORDER BY to VALNOLIAOrderByCustom.
		/// </summary>
		public enum OrderByFilters
		{
			None = 0,
			sCompanyCode = 1,
			ISCDOrderByCustom = 255
		}

		/// <summary>
		/// Only ISCDSelectCustom changes SelectSQL; All uses the generated SELECT * statement.
		/// </summary>
		public enum SelectFilters
		{
			All = 0,
			ISCDSelectCustom = 255
		}

		/// <summary>
		/// PK_jalrabexDODtl and PrimaryKey produce the same clause; the PK methods use PrimaryKey.
		/// Each value drives one case in WhereFilterGet, and an unlisted value falls through to the
		/// match-nothing clause.
		/// </summary>
		public enum WhereFilters
		{
			None = 0,
			sCompanyCode = 1,
			FK_jalrabexDODtl_jalrabexDO = 2,
			FK_jalrabexDODtl_jalrabexItemDtl = 3,
			FK_jalrabexDODtl_jalrabexJob = 4,
			FK_jalrabexDODtl_jalrabexLocation = 5,
			FK_jalrabexDODtl_jalrabexTax = 6,
			FK_jalrabexDODtl_jalrabexWarehouse = 7,
			PK_jalrabexDODtl = 8,
			IX_jalrabexDODtl = 9,
			ISCDWhereCustom = 255,
			PrimaryKey = 256
		}

		#endregion
	}
}
