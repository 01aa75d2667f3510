/*
 * Maps one row of the jalrabexRODtl table onto typed properties and turns those properties into
 * SELECT, INSERT, UPDATE and DELETE text that is run through VALNOLIAUtility on the held
 * connection. Reads go through SelectSQL: Open fills the DataSet and each Read copies the row at
 * iDataTableIndex into the backing fields, while LoadByPK does the same for a single key. Writes
 * build their statement from the current property values plus whichever WhereFilter and
 * OrderByFilter are set, so the filter state set before a call decides which rows it touches.
 * SaveAsXML and LoadFromXML carry the same columns to and from an XML element named RODtl.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Xml;

namespace JALRABEX.BusinessLayer
{
	/// <summary>
	/// Holds one jalrabexRODtl row at a time. The filter enums below select which SQL text the
	/// statement builders produce.
	/// </summary>
	public class RODtlDC : ISCDDC
	{
		/// <summary>
		/// Picks the SELECT shape. All uses the generated SELECT * with the where and order
		/// clauses; VALNOLIASelectCustom returns the VALNOLIASelectCustom text as the whole
		/// statement.
		/// </summary>
		public enum SelectFilters
		{
			All = 0,
			VALNOLIASelectCustom = 255
		}

		/// <summary>
		/// Each value maps to one WHERE clause in WhereFilterGet, built from the current property
		/// values. PK_jalrabexRODtl and PrimaryKey produce the same clause; any value outside this
		/// list yields a clause that matches no rows.
		/// </summary>
		public enum WhereFilters
		{
			/// <summary>No where filter.</summary>
			None = 0,
			sCompanyCode = 1,
			FK_jalrabexRODtl_jalrabexItemDtl = 2,
			FK_jalrabexRODtl_jalrabexJob = 3,
			FK_jalrabexRODtl_jalrabexLocation = 4,
			FK_jalrabexRODtl_jalrabexRO = 5,
			FK_jalrabexRODtl_jalrabexTax = 6,
			FK_jalrabexRODtl_jalrabexWarehouse = 7,
			FK_jalrabexRODtlCredit_jalrabexChart = 8,
			FK_jalrabexRODtlDebit_jalrabexChart = 9,
			PK_jalrabexRODtl = 10,
			IX_jalrabexRODtl = 11,
			VALNOLIAWhereCustom = 255,
			PrimaryKey = 256
		}

		/// <summary>
		/// Only sCompanyCode has a fixed ordering; VALNOLIAOrderByCustom supplies its own column
		/// list, and every other value adds no ORDER BY.
		/// </summary>
		public enum OrderByFilters
		{
			/// <summary>No order by filter.</summary>
			None = 0,
			sCompanyCode = 1,
			VALNOLIAOrderByCustom = 255
		}

        /// <summary>
        /// These start at 0, which is All, None and None, so a new object selects every row of the
        /// table unordered until a filter is set.
        /// </summary>
        private OrderByFilters m_OrderByFilter;
        private SelectFilters m_SelectFilter;
		private WhereFilters m_WhereFilter;

		/// <summary>
		/// Declares iRODtl_id as the only primary key field through the PKFields list.
		/// </summary>
		public RODtlDC()
		{
            this.PKFields = new String[] { "iRODtl_id" };
        }

		/// <summary>
		/// Chains to the parameterless constructor first, so PKFields is set before the connection
		/// is stored.
		/// </summary>
		public RODtlDC( SqlConnection cn ): this()
		{
			Connection = cn;
		}

        public SelectFilters SelectFilter
        {
            get { return this.m_SelectFilter; }
            set { this.m_SelectFilter = value; }
        }

		public WhereFilters WhereFilter
		{
			get { return this.m_WhereFilter; }
			set { this.m_WhereFilter = value; }
		}

		public OrderByFilters OrderByFilter
		{
			get { return this.m_OrderByFilter; }
			set { this.m_OrderByFilter = value; }
		}

		/// <summary>
		/// When true, InsertSQL overwrites iRODtl_id with the next generated key; when false, the
		/// value already in iRODtl_id is inserted as it stands.
		/// </summary>
		private bool m_PKGenerate = true;
		public bool PKGenerate
		{
			get { return this.m_PKGenerate; }
			set { this.m_PKGenerate = value; }
		}

		#region Fields

		private int m_iRODtl_id;
		public int iRODtl_id
		{
			get { return this.m_iRODtl_id; }
			set { this.m_iRODtl_id = value; }
		}

		public String TableName
		{
			get { return "jalrabexRODtl"; }
		}

		/// <summary>
		/// Unlike the optional text columns further down, this setter calls FieldToNotNull even for
		/// an empty or null value; sRONum behaves the same way.
		/// </summary>
		private String m_sCompanyCode = "";
		public String sCompanyCode
		{
			get { return this.m_sCompanyCode; }
			set
				{
					this.m_sCompanyCode = value;
					this.FieldToNotNull( "sCompanyCode" );
				}
		}

		private String m_sRONum = "";
		public String sRONum
		{
			get { return this.m_sRONum; }
			set
				{
					this.m_sRONum = value;
					this.FieldToNotNull( "sRONum" );
				}
		}

		private int m_iRODtlLine;
		public int iRODtlLine
		{
			get { return this.m_iRODtlLine; }
			set
				{
					this.m_iRODtlLine = value;
					this.FieldToNotNull( "iRODtlLine" );
				}
		}

		private String m_sRODtlSN = "";
		/// <summary>
		/// This is the pattern for the optional text columns: a null or all-whitespace value goes
		/// to FieldToNull, any other value to FieldToNotNull. For example, "  " takes the
		/// FieldToNull path, while "A1" takes the FieldToNotNull path.
		/// </summary>
		public String sRODtlSN
		{
			get { return this.m_sRODtlSN; }
			set
			{
				this.m_sRODtlSN = value;
				if ( value == null || value.Trim() == "" )
					this.FieldToNull( "sRODtlSN" );
				else
					this.FieldToNotNull( "sRODtlSN" );
			}
		}

		private String m_sItemCode = "";
		public String sItemCode
		{
			get { return this.m_sItemCode; }
			set
			{
				this.m_sItemCode = value;
				if ( value == null || value.Trim() == "" )
					this.FieldToNull( "sItemCode" );
				else
					this.FieldToNotNull( "sItemCode" );
			}
		}

		private String m_sRODtlDescription = "";
		public String sRODtlDescription
		{
			get { return this.m_sRODtlDescription; }
			set
			{
				this.m_sRODtlDescription = value;
				if ( value == null || value.Trim() == "" )
					this.FieldToNull( "sRODtlDescription" );
				else
					this.FieldToNotNull( "sRODtlDescription" );
			}
		}

		/// <summary>
		/// The numeric, boolean and audit setters have no empty case and always call
		/// FieldToNotNull, including when they are assigned 0 or false.
		/// </summary>
		private decimal m_nRODtlQty;
		public decimal nRODtlQty
		{
			get { return this.m_nRODtlQty; }
			set
				{
					this.m_nRODtlQty = value;
					this.FieldToNotNull( "nRODtlQty" );
				}
		}

		private decimal m_nRODtlPrice;
		public decimal nRODtlPrice
		{
			get { return this.m_nRODtlPrice; }
			set
				{
					this.m_nRODtlPrice = value;
					this.FieldToNotNull( "nRODtlPrice" );
				}
		}

		private decimal m_nRODtlAmount;
		public decimal nRODtlAmount
		{
			get { return this.m_nRODtlAmount; }
			set
				{
					this.m_nRODtlAmount = value;
					this.FieldToNotNull( "nRODtlAmount" );
				}
		}

		private String m_sRODtlUOM = "";
		public String sRODtlUOM
		{
			get { return this.m_sRODtlUOM; }
			set
			{
				this.m_sRODtlUOM = value;
				if ( value == null || value.Trim() == "" )
					this.FieldToNull( "sRODtlUOM" );
				else
					this.FieldToNotNull( "sRODtlUOM" );
			}
		}

		private String m_sUOMCode = "";
		public String sUOMCode
		{
			get { return this.m_sUOMCode; }
			set
			{
				this.m_sUOMCode = value;
				if ( value == null || value.Trim() == "" )
					this.FieldToNull( "sUOMCode" );
				else
					this.FieldToNotNull( "sUOMCode" );
			}
		}

		private String m_sTaxCode = "";
		public String sTaxCode
		{
			get { return this.m_sTaxCode; }
			set
			{
				this.m_sTaxCode = value;
				if ( value == null || value.Trim() == "" )
					this.FieldToNull( "sTaxCode" );
				else
					this.FieldToNotNull( "sTaxCode" );
			}
		}

		private decimal m_nRODtlTAmt;
		public decimal nRODtlTAmt
		{
			get { return this.m_nRODtlTAmt; }
			set
				{
					this.m_nRODtlTAmt = value;
					this.FieldToNotNull( "nRODtlTAmt" );
				}
		}

		private decimal m_nRODtlTGst;
		public decimal nRODtlTGst
		{
			get { return this.m_nRODtlTGst; }
			set
				{
					this.m_nRODtlTGst = value;
					this.FieldToNotNull( "nRODtlTGst" );
				}
		}

		private decimal m_nRODtlTTotal;
		public decimal nRODtlTTotal
		{
			get { return this.m_nRODtlTTotal; }
			set
				{
					this.m_nRODtlTTotal = value;
					this.FieldToNotNull( "nRODtlTTotal" );
				}
		}

		private decimal m_nRODtlAAmt;
		public decimal nRODtlAAmt
		{
			get { return this.m_nRODtlAAmt; }
			set
				{
					this.m_nRODtlAAmt = value;
					this.FieldToNotNull( "nRODtlAAmt" );
				}
		}

		private decimal m_nRODtlAGst;
		public decimal nRODtlAGst
		{
			get { return this.m_nRODtlAGst; }
			set
				{
					this.m_nRODtlAGst = value;
					this.FieldToNotNull( "nRODtlAGst" );
				}
		}

		private decimal m_nRODtlATotal;
		public decimal nRODtlATotal
		{
			get { return this.m_nRODtlATotal; }
			set
				{
					this.m_nRODtlATotal = value;
					this.FieldToNotNull( "nRODtlATotal" );
				}
		}

		private String m_sRODtlRefNum = "";
		public String sRODtlRefNum
		{
			get { return this.m_sRODtlRefNum; }
			set
			{
				this.m_sRODtlRefNum = value;
				if ( value == null || value.Trim() == "" )
					this.FieldToNull( "sRODtlRefNum" );
				else
					this.FieldToNotNull( "sRODtlRefNum" );
			}
		}

		private int m_iRODtlRefLine;
		public int iRODtlRefLine
		{
			get { return this.m_iRODtlRefLine; }
			set
				{
					this.m_iRODtlRefLine = value;
					this.FieldToNotNull( "iRODtlRefLine" );
				}
		}

		private String m_sWarehouseCode = "";
		public String sWarehouseCode
		{
			get { return this.m_sWarehouseCode; }
			set
			{
				this.m_sWarehouseCode = value;
				if ( value == null || value.Trim() == "" )
					this.FieldToNull( "sWarehouseCode" );
				else
					this.FieldToNotNull( "sWarehouseCode" );
			}
		}

		private String m_sStockLocation = "";
		public String sStockLocation
		{
			get { return this.m_sStockLocation; }
			set
			{
				this.m_sStockLocation = value;
				if ( value == null || value.Trim() == "" )
					this.FieldToNull( "sStockLocation" );
				else
					this.FieldToNotNull( "sStockLocation" );
			}
		}

		private String m_sStockLot = "";
		public String sStockLot
		{
			get { return this.m_sStockLot; }
			set
			{
				this.m_sStockLot = value;
				if ( value == null || value.Trim() == "" )
					this.FieldToNull( "sStockLot" );
				else
					this.FieldToNotNull( "sStockLot" );
			}
		}

		private String m_sJobCode = "";
		public String sJobCode
		{
			get { return this.m_sJobCode; }
			set
			{
				this.m_sJobCode = value;
				if ( value == null || value.Trim() == "" )
					this.FieldToNull( "sJobCode" );
				else
					this.FieldToNotNull( "sJobCode" );
			}
		}

		private String m_sCostCode = "";
		public String sCostCode
		{
			get { return this.m_sCostCode; }
			set
			{
				this.m_sCostCode = value;
				if ( value == null || value.Trim() == "" )
					this.FieldToNull( "sCostCode" );
				else
					this.FieldToNotNull( "sCostCode" );
			}
		}

		/// <summary>
		/// isROItemInventory and isROItemRemark are written through BoolToSQLCMDValue and saved to
		/// XML as bool.ToString text, which is "True" or "False".
		/// </summary>
		private bool m_isROItemInventory;
		public bool isROItemInventory
		{
			get { return this.m_isROItemInventory; }
			set
				{
					this.m_isROItemInventory = value;
					this.FieldToNotNull( "isROItemInventory" );
				}
		}

		private bool m_isROItemRemark;
		public bool isROItemRemark
		{
			get { return this.m_isROItemRemark; }
			set
				{
					this.m_isROItemRemark = value;
					this.FieldToNotNull( "isROItemRemark" );
				}
		}

		private String m_sROChartDebit = "";
		public String sROChartDebit
		{
			get { return this.m_sROChartDebit; }
			set
			{
				this.m_sROChartDebit = value;
				if ( value == null || value.Trim() == "" )
					this.FieldToNull( "sROChartDebit" );
				else
					this.FieldToNotNull( "sROChartDebit" );
			}
		}

		private String m_sROChartCredit = "";
		public String sROChartCredit
		{
			get { return this.m_sROChartCredit; }
			set
			{
				this.m_sROChartCredit = value;
				if ( value == null || value.Trim() == "" )
					this.FieldToNull( "sROChartCredit" );
				else
					this.FieldToNotNull( "sROChartCredit" );
			}
		}

		private String m_sRODtlRemark = "";
		public String sRODtlRemark
		{
			get { return this.m_sRODtlRemark; }
			set
			{
				this.m_sRODtlRemark = value;
				if ( value == null || value.Trim() == "" )
					this.FieldToNull( "sRODtlRemark" );
				else
					this.FieldToNotNull( "sRODtlRemark" );
			}
		}

		/// <summary>
		/// The four audit fields start as null, while the other text fields start as "". A new
		/// object that has never been loaded therefore carries null here until a value is assigned.
		/// </summary>
		private String m_sInsert_id;
		public String sInsert_id
		{
			get { return this.m_sInsert_id; }
			set
				{
					this.m_sInsert_id = value;
					this.FieldToNotNull( "sInsert_id" );
				}
		}

		/// <summary>
		/// Date columns are held as strings. They are read through FieldToDateTime and written
		/// through DateTimeToSQLCMDValue, so no DateTime parsing happens in this class.
		/// </summary>
		private String m_dtInsert_dt;
		public String dtInsert_dt
		{
			get { return this.m_dtInsert_dt; }
			set
				{
					this.m_dtInsert_dt = value;
					this.FieldToNotNull( "dtInsert_dt" );
				}
		}

		private String m_sLastUpdate_id;
		public String sLastUpdate_id
		{
			get { return this.m_sLastUpdate_id; }
			set
				{
					this.m_sLastUpdate_id = value;
					this.FieldToNotNull( "sLastUpdate_id" );
				}
		}

		private String m_dtLastUpdate_dt;
		public String dtLastUpdate_dt
		{
			get { return this.m_dtLastUpdate_dt; }
			set
				{
					this.m_dtLastUpdate_dt = value;
					this.FieldToNotNull( "dtLastUpdate_dt" );
				}
		}

		/// <summary>
		/// Version counter for the row. InsertSQL resets it to 1 and each UpdateSQL call raises it
		/// by 1 before the statement text is built.
		/// </summary>
		private short m_iConcurrency_id;
		public short iConcurrency_id
		{
			get { return this.m_iConcurrency_id; }
			set
				{
					this.m_iConcurrency_id = value;
					this.FieldToNotNull( "iConcurrency_id" );
				}
		}

		#endregion Fields
        
		#region Methods

		/// <summary>
		/// Sets WhereFilter to PrimaryKey and stores the key, then fetches, so the generated SELECT
		/// reads WHERE iRODtl_id = iPK. The WhereFilter stays PrimaryKey after the call, which
		/// later Update, Delete or Open calls will reuse. If SelectFilter is VALNOLIASelectCustom,
		/// the custom text runs and the key is not used.
		/// </summary>
		public virtual void LoadByPK( int iPK )
		{
			this.WhereFilter = WhereFilters.PrimaryKey;
			this.iRODtl_id = iPK;
			this.m_DataSet = VALNOLIAUtility.getDataSet( this.SelectSQL(), this.Connection );
			this.m_TotalRows = this.m_DataSet.Tables[ 0 ].Rows.Count;
			// Only an exact single match points the row index at row 0. Zero rows or more than one
			// row set it to -1, and FillProperties is still called afterwards.
			if ( this.m_TotalRows == 1 )
				this.iDataTableIndex = 0;
			else
				this.iDataTableIndex = -1;
			this.FillProperties();
		}

		/// <summary>
		/// Runs the insert through InsertInOwnTransaction, which lives outside this class; no SQL
		/// text is built here.
		/// </summary>
		public virtual void Insert()
		{
			InsertInOwnTransaction();
		}

		/// <summary>
		/// Targets the row by key through the PrimaryKey filter and writes every column from the
		/// current properties. UpdateSQL raises iConcurrency_id as a side effect, so the object's
		/// counter reflects the value just written.
		/// </summary>
		public virtual void UpdateByPK( int iPK )
		{
			this.WhereFilter = WhereFilters.PrimaryKey;
			this.iRODtl_id = iPK;
			VALNOLIAUtility.ExecuteNonQuery( UpdateSQL(), this.Connection );
		}

		/// <summary>
		/// Sets the PrimaryKey filter and key so that DeleteSQL ends in WHERE iRODtl_id = iPK. The
		/// filter remains PrimaryKey after the call.
		/// </summary>
		public virtual void DeleteByPK( int iPK )
		{
			this.WhereFilter = WhereFilters.PrimaryKey;
			this.iRODtl_id = iPK;
			VALNOLIAUtility.ExecuteNonQuery( DeleteSQL(), this.Connection );
		}

		/// <summary>
		/// Uses whatever WhereFilter is currently set. With None the statement has no WHERE clause
		/// and removes every row in the table; with an unknown filter value it removes none.
		/// </summary>
		public virtual void Delete( bool isZeroRowsOK )
		{
			VALNOLIAUtility.ExecuteNonQuery( DeleteSQL(), this.Connection );
		}

		/// <summary>
		/// Resets the cursor to row 0, then loads the rows for SelectSQL. The cache-backed
		/// getDataSetBuffer is used only when isUseBuffer is true. RowCount reports the number of
		/// rows fetched here.
		/// </summary>
		public void Open( bool isUseBuffer )
		{
			this.iDataTableIndex = 0;
			if ( isUseBuffer )
				this.m_DataSet = VALNOLIAUtility.getDataSetBuffer( this.SelectSQL(), this.Connection );
			else
				this.m_DataSet = VALNOLIAUtility.getDataSet( this.SelectSQL(), this.Connection );
			this.m_TotalRows = this.m_DataSet.Tables[ 0 ].Rows.Count;
		}

		/// <summary>
		/// Cursor step: it copies the row at iDataTableIndex into the properties, then advances, so
		/// it is called in a loop after Open.
		/// </summary>
		public bool Read()
		{
			// With 2 rows, index 0 fills row 0 and returns true, index 1 fills row 1 and returns
			// true, and index 2 is greater than 1, so the call returns false. After LoadByPK the
			// index is 0 or -1, so the next Read moves on from there.
			if ( this.iDataTableIndex > this.m_DataSet.Tables[ 0 ].Rows.Count - 1 )
				return false;
			else
			{
				FillProperties();
				this.iDataTableIndex ++;
				return true;
			}
		}

		/// <summary>
		/// Replaces the held DataSet but leaves iDataTableIndex and m_TotalRows as the last Open or
		/// LoadByPK set them.
		/// </summary>
		public DataSet GetDataSet()
		{
			this.m_DataSet = VALNOLIAUtility.getDataSet( this.SelectSQL(), this.Connection );
			return this.m_DataSet;
		}

		/// <summary>
		/// Builds the SELECT from TableName, WhereFilterGet and OrderByFilterGet in that order. The
		/// custom branch bypasses both filters entirely.
		/// </summary>
		public override String SelectSQL()
		{
            switch (this.m_SelectFilter)
            {
                case SelectFilters.VALNOLIASelectCustom:
                    return VALNOLIASelectCustom;
                default :
				    // For example, with WhereFilter PrimaryKey and iRODtl_id 42 this yields
				    // "SELECT * FROM jalrabexRODtl  WHERE iRODtl_id = 42"; the double space comes
				    // from the trailing space here and the leading space of the clause.
				    return "SELECT * FROM " + TableName + " " + WhereFilterGet() + OrderByFilterGet();
            }
		}

		/// <summary>
		/// The key comes from a plain MAX query that is not part of any transaction; the query also
		/// runs when PKGenerate is false, and its result is then ignored.
		/// </summary>
		public override String InsertSQL()
		{
			return InsertSQL( GetNewPrimaryKey() );
		}

        /// <summary>
        /// The transaction overload uses the locking key query, so the key read and the insert can
        /// run in one transaction.
        /// </summary>
        public override String InsertSQL(SqlTransaction tr)
        {
            return InsertSQL(GetNewPrimaryKey(tr));
        }

		/// <summary>
		/// The INSERT always writes iConcurrency_id as 1. iRODtl_id is replaced by iNextID only
		/// when PKGenerate is true, so with PKGenerate false the caller must set the key
		/// beforehand.
		/// </summary>
		public override String InsertSQL( int iNextID )
		{
			String sRetVal;

			this.iConcurrency_id = 1; 
			if (this.m_PKGenerate)
				this.m_iRODtl_id = iNextID; 
			// The column list and the VALUES list are paired by position. Adding or moving a
			// column means changing both lists in the same place, and also FillProperties and the
			// XML methods.
			sRetVal = "INSERT INTO jalrabexRODtl (" +
				"iRODtl_id" + 
				", sCompanyCode" + 
				", sRONum" + 
				", iRODtlLine" + 
				", sRODtlSN" + 
				", sItemCode" + 
				", sRODtlDescription" + 
				", nRODtlQty" + 
				", nRODtlPrice" + 
				", nRODtlAmount" + 
				", sRODtlUOM" + 
				", sUOMCode" + 
				", sTaxCode" + 
				", nRODtlTAmt" + 
				", nRODtlTGst" + 
				", nRODtlTTotal" + 
				", nRODtlAAmt" + 
				", nRODtlAGst" + 
				", nRODtlATotal" + 
				", sRODtlRefNum" + 
				", iRODtlRefLine" + 
				", sWarehouseCode" + 
				", sStockLocation" + 
				", sStockLot" + 
				", sJobCode" + 
				", sCostCode" + 
				", isROItemInventory" + 
				", isROItemRemark" + 
				", sROChartDebit" + 
				", sROChartCredit" + 
				", sRODtlRemark" + 
				", sInsert_id" + 
				", dtInsert_dt" + 
				", sLastUpdate_id" + 
				", dtLastUpdate_dt" + 
				", iConcurrency_id" +
				") VALUES (" +this.m_iRODtl_id +
				", " + StringToSQLCMDValue("sCompanyCode",this.sCompanyCode) +
				", " + StringToSQLCMDValue("sRONum",this.sRONum) +
				", " + Int32ToSQLCMDValue("iRODtlLine",this.iRODtlLine) +
				", " + StringToSQLCMDValue("sRODtlSN",this.sRODtlSN) +
				", " + StringToSQLCMDValue("sItemCode",this.sItemCode) +
				", " + StringToSQLCMDValue("sRODtlDescription",this.sRODtlDescription) +
				", " + DoubleToSQLCMDValue("nRODtlQty",this.nRODtlQty) +
				", " + DoubleToSQLCMDValue("nRODtlPrice",this.nRODtlPrice) +
				", " + DoubleToSQLCMDValue("nRODtlAmount",this.nRODtlAmount) +
				", " + StringToSQLCMDValue("sRODtlUOM",this.sRODtlUOM) +
				", " + StringToSQLCMDValue("sUOMCode",this.sUOMCode) +
				", " + StringToSQLCMDValue("sTaxCode",this.sTaxCode) +
				", " + DoubleToSQLCMDValue("nRODtlTAmt",this.nRODtlTAmt) +
				", " + DoubleToSQLCMDValue("nRODtlTGst",this.nRODtlTGst) +
				", " + DoubleToSQLCMDValue("nRODtlTTotal",this.nRODtlTTotal) +
				", " + DoubleToSQLCMDValue("nRODtlAAmt",this.nRODtlAAmt) +
				", " + DoubleToSQLCMDValue("nRODtlAGst",this.nRODtlAGst) +
				", " + DoubleToSQLCMDValue("nRODtlATotal",this.nRODtlATotal) +
				", " + StringToSQLCMDValue("sRODtlRefNum",this.sRODtlRefNum) +
				", " + Int32ToSQLCMDValue("iRODtlRefLine",this.iRODtlRefLine) +
				", " + StringToSQLCMDValue("sWarehouseCode",this.sWarehouseCode) +
				", " + StringToSQLCMDValue("sStockLocation",this.sStockLocation) +
				", " + StringToSQLCMDValue("sStockLot",this.sStockLot) +
				", " + StringToSQLCMDValue("sJobCode",this.sJobCode) +
				", " + StringToSQLCMDValue("sCostCode",this.sCostCode) +
				", " + BoolToSQLCMDValue("isROItemInventory",this.isROItemInventory) +
				", " + BoolToSQLCMDValue("isROItemRemark",this.isROItemRemark) +
				", " + StringToSQLCMDValue("sROChartDebit",this.sROChartDebit) +
				", " + StringToSQLCMDValue("sROChartCredit",this.sROChartCredit) +
				", " + StringToSQLCMDValue("sRODtlRemark",this.sRODtlRemark) +
				", " + StringToSQLCMDValue("sInsert_id",this.sInsert_id) +
				", " + DateTimeToSQLCMDValue("dtInsert_dt",this.dtInsert_dt) +
				", " + StringToSQLCMDValue("sLastUpdate_id",this.sLastUpdate_id) +
				", " + DateTimeToSQLCMDValue("dtLastUpdate_dt",this.dtLastUpdate_dt) +
				", " + Int16ToSQLCMDValue("iConcurrency_id",this.iConcurrency_id) +
				")";
			return sRetVal;
		}

		/// <summary>
		/// Writes every non-key column from the current properties, then appends the current WHERE
		/// clause.
		/// </summary>
		public override String UpdateSQL()
		{
			String sRetVal;

			// The increment happens each time this method is called, even if the statement is
			// never executed. For example, a row loaded with 3 is written as 4. Because the field
			// is a short, 32767 wraps to -32768 in an unchecked context.
			this.iConcurrency_id += 1; 
			sRetVal = "UPDATE " + TableName + " SET " +
				"sCompanyCode = " + StringToSQLCMDValue("sCompanyCode",this.sCompanyCode) + ", " +
				"sRONum = " + StringToSQLCMDValue("sRONum",this.sRONum) + ", " +
				"iRODtlLine = " + Int32ToSQLCMDValue("iRODtlLine",this.iRODtlLine) + ", " +
				"sRODtlSN = " + StringToSQLCMDValue("sRODtlSN",this.sRODtlSN) + ", " +
				"sItemCode = " + StringToSQLCMDValue("sItemCode",this.sItemCode) + ", " +
				"sRODtlDescription = " + StringToSQLCMDValue("sRODtlDescription",this.sRODtlDescription) + ", " +
				"nRODtlQty = " + DoubleToSQLCMDValue("nRODtlQty",this.nRODtlQty) + ", " +
				"nRODtlPrice = " + DoubleToSQLCMDValue("nRODtlPrice",this.nRODtlPrice) + ", " +
				"nRODtlAmount = " + DoubleToSQLCMDValue("nRODtlAmount",this.nRODtlAmount) + ", " +
				"sRODtlUOM = " + StringToSQLCMDValue("sRODtlUOM",this.sRODtlUOM) + ", " +
				"sUOMCode = " + StringToSQLCMDValue("sUOMCode",this.sUOMCode) + ", " +
				"sTaxCode = " + StringToSQLCMDValue("sTaxCode",this.sTaxCode) + ", " +
				"nRODtlTAmt = " + DoubleToSQLCMDValue("nRODtlTAmt",this.nRODtlTAmt) + ", " +
				"nRODtlTGst = " + DoubleToSQLCMDValue("nRODtlTGst",this.nRODtlTGst) + ", " +
				"nRODtlTTotal = " + DoubleToSQLCMDValue("nRODtlTTotal",this.nRODtlTTotal) + ", " +
				"nRODtlAAmt = " + DoubleToSQLCMDValue("nRODtlAAmt",this.nRODtlAAmt) + ", " +
				"nRODtlAGst = " + DoubleToSQLCMDValue("nRODtlAGst",this.nRODtlAGst) + ", " +
				"nRODtlATotal = " + DoubleToSQLCMDValue("nRODtlATotal",this.nRODtlATotal) + ", " +
				"sRODtlRefNum = " + StringToSQLCMDValue("sRODtlRefNum",this.sRODtlRefNum) + ", " +
				"iRODtlRefLine = " + Int32ToSQLCMDValue("iRODtlRefLine",this.iRODtlRefLine) + ", " +
				"sWarehouseCode = " + StringToSQLCMDValue("sWarehouseCode",this.sWarehouseCode) + ", " +
				"sStockLocation = " + StringToSQLCMDValue("sStockLocation",this.sStockLocation) + ", " +
				"sStockLot = " + StringToSQLCMDValue("sStockLot",this.sStockLot) + ", " +
				"sJobCode = " + StringToSQLCMDValue("sJobCode",this.sJobCode) + ", " +
				"sCostCode = " + StringToSQLCMDValue("sCostCode",this.sCostCode) + ", " +
				"isROItemInventory = " + BoolToSQLCMDValue("isROItemInventory",this.isROItemInventory) + ", " +
				"isROItemRemark = " + BoolToSQLCMDValue("isROItemRemark",this.isROItemRemark) + ", " +
				"sROChartDebit = " + StringToSQLCMDValue("sROChartDebit",this.sROChartDebit) + ", " +
				"sROChartCredit = " + StringToSQLCMDValue("sROChartCredit",this.sROChartCredit) + ", " +
				"sRODtlRemark = " + StringToSQLCMDValue("sRODtlRemark",this.sRODtlRemark) + ", " +
				"sInsert_id = " + StringToSQLCMDValue("sInsert_id",this.sInsert_id) + ", " +
				"dtInsert_dt = " + DateTimeToSQLCMDValue("dtInsert_dt",this.dtInsert_dt) + ", " +
				"sLastUpdate_id = " + StringToSQLCMDValue("sLastUpdate_id",this.sLastUpdate_id) + ", " +
				"dtLastUpdate_dt = " + DateTimeToSQLCMDValue("dtLastUpdate_dt",this.dtLastUpdate_dt) + ", " +
				"iConcurrency_id = " + Int16ToSQLCMDValue("iConcurrency_id",this.iConcurrency_id) + ", " +
				"";
			// Cuts the ", " left after the last column, then appends the filter, for example "...
			// iConcurrency_id = 4 WHERE iRODtl_id = 42". With filter None there is no WHERE, and
			// the update applies to every row in the table.
			sRetVal = sRetVal.Substring( 0, sRetVal.Length - 2 ) + WhereFilterGet();
			return sRetVal;
		}

		/// <summary>
		/// Built from the table name and the current WHERE clause only. No property values are used
		/// except those the filter reads.
		/// </summary>
		public override String DeleteSQL()
		{
			String sRetVal;

			sRetVal = "DELETE FROM " + TableName + " ";
			sRetVal += WhereFilterGet();
			return sRetVal;
		}

		/// <summary>
		/// Turns the current WhereFilter into a clause that starts with a space, so callers can
		/// append it directly. Each branch reads only the properties named in its clause, so those
		/// properties must be set before the SQL is built.
		/// </summary>
		public String WhereFilterGet()
		{
            switch( this.m_WhereFilter )
            {
				case WhereFilters.sCompanyCode:
					return " WHERE sCompanyCode = '" + ConvertStringForSQL( this.sCompanyCode ) + "'";
				case WhereFilters.FK_jalrabexRODtl_jalrabexItemDtl:
					// Only the sItemCode literal carries the N prefix, which makes SQL Server
					// treat it as a Unicode string; the other literals in this method are plain
					// quoted strings.
					return " WHERE sCompanyCode = '" + ConvertStringForSQL( this.sCompanyCode ) + "' AND sItemCode = N'" + ConvertStringForSQL( this.sItemCode ) + "'";
				case WhereFilters.FK_jalrabexRODtl_jalrabexJob:
					return " WHERE sJobCode = '" + ConvertStringForSQL( this.sJobCode ) + "'";
				case WhereFilters.FK_jalrabexRODtl_jalrabexLocation:
					return " WHERE sStockLocation = '" + ConvertStringForSQL( this.sStockLocation ) + "' AND sWarehouseCode = '" + ConvertStringForSQL( this.sWarehouseCode ) + "'";
				case WhereFilters.FK_jalrabexRODtl_jalrabexRO:
					return " WHERE sCompanyCode = '" + ConvertStringForSQL( this.sCompanyCode ) + "' AND sRONum = '" + ConvertStringForSQL( this.sRONum ) + "'";
				case WhereFilters.FK_jalrabexRODtl_jalrabexTax:
					return " WHERE sTaxCode = '" + ConvertStringForSQL( this.sTaxCode ) + "'";
				case WhereFilters.FK_jalrabexRODtl_jalrabexWarehouse:
					return " WHERE sWarehouseCode = '" + ConvertStringForSQL( this.sWarehouseCode ) + "'";
				case WhereFilters.FK_jalrabexRODtlCredit_jalrabexChart:
					return " WHERE sROChartCredit = '" + ConvertStringForSQL( this.sROChartCredit ) + "'";
				case WhereFilters.FK_jalrabexRODtlDebit_jalrabexChart:
					return " WHERE sROChartDebit = '" + ConvertStringForSQL( this.sROChartDebit ) + "'";
				case WhereFilters.PK_jalrabexRODtl:
					// Numeric key, so the value is concatenated without quotes. This gives the
					// same text as the PrimaryKey case below.
					return " WHERE iRODtl_id = " + "" + this.iRODtl_id + "";
				case WhereFilters.IX_jalrabexRODtl:
					return " WHERE iRODtlLine = " + this.iRODtlLine + " AND sCompanyCode = '" + ConvertStringForSQL( this.sCompanyCode ) + "' AND sRONum = '" + ConvertStringForSQL( this.sRONum ) + "'";
                // The custom text is placed after a single space with nothing added, so it must
                // include the WHERE keyword itself. The ORDER BY custom branch supplies its
                // keyword for you.
                case WhereFilters.VALNOLIAWhereCustom:
                    return " " + VALNOLIAWhereCustom;
                case WhereFilters.PrimaryKey:
				    return " WHERE iRODtl_id = " + "" + this.iRODtl_id + "";
                // An empty clause means no WHERE at all, so SELECT returns every row and UPDATE or
                // DELETE affect every row.
                case WhereFilters.None:
                    return "";
                // The WHERE 0 = 1 clause can never be true, so an unrecognised filter value
                // selects, updates or deletes nothing.
                default: //No valid where filter applied
                    return " WHERE 0 = 1";
            }
		}

		/// <summary>
		/// Builds the ORDER BY clause. The custom value is appended after "ORDER BY", so it holds
		/// only the column list.
		/// </summary>
		public String OrderByFilterGet()
		{
            switch( this.m_OrderByFilter )
            {
				case OrderByFilters.sCompanyCode:
					return " ORDER BY sCompanyCode";
                case OrderByFilters.VALNOLIAOrderByCustom:
                    return " ORDER BY " + VALNOLIAOrderByCustom;
                default:
                    return "";
            }
		}

		/// <summary>
		/// Returns the count stored by the last Open or LoadByPK, not a fresh count from the
		/// database; GetDataSet does not change it.
		/// </summary>
		public int RowCount()
		{
			return m_TotalRows;
		}

		/// <summary>
		/// Copies every column of the current row into the backing fields directly, so the property
		/// setters and their FieldToNull and FieldToNotNull calls are skipped. AllFieldToNull runs
		/// first to reset the base class's per-field state before the columns are read.
		/// </summary>
		private void FillProperties()
		{
			AllFieldToNull();

			this.m_iRODtl_id = this.FieldToInt32( "iRODtl_id" );
			this.m_sCompanyCode = this.FieldToString( "sCompanyCode" );
			this.m_sRONum = this.FieldToString( "sRONum" );
			this.m_iRODtlLine = this.FieldToInt32( "iRODtlLine" );
			this.m_sRODtlSN = this.FieldToString( "sRODtlSN" );
			this.m_sItemCode = this.FieldToString( "sItemCode" );
			this.m_sRODtlDescription = this.FieldToString( "sRODtlDescription" );
			this.m_nRODtlQty = this.FieldToDouble( "nRODtlQty" );
			this.m_nRODtlPrice = this.FieldToDouble( "nRODtlPrice" );
			this.m_nRODtlAmount = this.FieldToDouble( "nRODtlAmount" );
			this.m_sRODtlUOM = this.FieldToString( "sRODtlUOM" );
			this.m_sUOMCode = this.FieldToString( "sUOMCode" );
			this.m_sTaxCode = this.FieldToString( "sTaxCode" );
			this.m_nRODtlTAmt = this.FieldToDouble( "nRODtlTAmt" );
			this.m_nRODtlTGst = this.FieldToDouble( "nRODtlTGst" );
			this.m_nRODtlTTotal = this.FieldToDouble( "nRODtlTTotal" );
			this.m_nRODtlAAmt = this.FieldToDouble( "nRODtlAAmt" );
			this.m_nRODtlAGst = this.FieldToDouble( "nRODtlAGst" );
			this.m_nRODtlATotal = this.FieldToDouble( "nRODtlATotal" );
			this.m_sRODtlRefNum = this.FieldToString( "sRODtlRefNum" );
			this.m_iRODtlRefLine = this.FieldToInt32( "iRODtlRefLine" );
			this.m_sWarehouseCode = this.FieldToString( "sWarehouseCode" );
			this.m_sStockLocation = this.FieldToString( "sStockLocation" );
			this.m_sStockLot = this.FieldToString( "sStockLot" );
			this.m_sJobCode = this.FieldToString( "sJobCode" );
			this.m_sCostCode = this.FieldToString( "sCostCode" );
			this.m_isROItemInventory = this.FieldToBool( "isROItemInventory" );
			this.m_isROItemRemark = this.FieldToBool( "isROItemRemark" );
			this.m_sROChartDebit = this.FieldToString( "sROChartDebit" );
			this.m_sROChartCredit = this.FieldToString( "sROChartCredit" );
			this.m_sRODtlRemark = this.FieldToString( "sRODtlRemark" );
			this.m_sInsert_id = this.FieldToString( "sInsert_id" );
			this.m_dtInsert_dt = this.FieldToDateTime( "dtInsert_dt" );
			this.m_sLastUpdate_id = this.FieldToString( "sLastUpdate_id" );
			this.m_dtLastUpdate_dt = this.FieldToDateTime( "dtLastUpdate_dt" );
			this.m_iConcurrency_id = this.FieldToInt16( "iConcurrency_id" );
		}

		/// <summary>
		/// Writes the key as an attribute and each other column as a child element, in the element
		/// shape that LoadFromXML reads back.
		/// </summary>
		public void SaveAsXML( XmlWriter xmlw )
		{
            xmlw.WriteStartElement("RODtl");
			// The key lives in an attribute, so LoadFromXML reads it from Attributes and not from
			// a child element.
			xmlw.WriteAttributeString( "iRODtl_id", this.m_iRODtl_id.ToString() );
			xmlw.WriteElementString( "sCompanyCode", this.m_sCompanyCode );
			xmlw.WriteElementString( "sRONum", this.m_sRONum );
			xmlw.WriteElementString( "iRODtlLine", this.m_iRODtlLine.ToString() );
			xmlw.WriteElementString( "sRODtlSN", this.m_sRODtlSN );
			xmlw.WriteElementString( "sItemCode", this.m_sItemCode );
			xmlw.WriteElementString( "sRODtlDescription", this.m_sRODtlDescription );
			// Decimal and boolean values use ToString with the current culture. The matching
			// Convert calls in LoadFromXML read them back reliably when both run under the same
			// culture.
			xmlw.WriteElementString( "nRODtlQty", this.m_nRODtlQty.ToString() );
			xmlw.WriteElementString( "nRODtlPrice", this.m_nRODtlPrice.ToString() );
			xmlw.WriteElementString( "nRODtlAmount", this.m_nRODtlAmount.ToString() );
			xmlw.WriteElementString( "sRODtlUOM", this.m_sRODtlUOM );
			xmlw.WriteElementString( "sUOMCode", this.m_sUOMCode );
			xmlw.WriteElementString( "sTaxCode", this.m_sTaxCode );
			xmlw.WriteElementString( "nRODtlTAmt", this.m_nRODtlTAmt.ToString() );
			xmlw.WriteElementString( "nRODtlTGst", this.m_nRODtlTGst.ToString() );
			xmlw.WriteElementString( "nRODtlTTotal", this.m_nRODtlTTotal.ToString() );
			xmlw.WriteElementString( "nRODtlAAmt", this.m_nRODtlAAmt.ToString() );
			xmlw.WriteElementString( "nRODtlAGst", this.m_nRODtlAGst.ToString() );
			xmlw.WriteElementString( "nRODtlATotal", this.m_nRODtlATotal.ToString() );
			xmlw.WriteElementString( "sRODtlRefNum", this.m_sRODtlRefNum );
			xmlw.WriteElementString( "iRODtlRefLine", this.m_iRODtlRefLine.ToString() );
			xmlw.WriteElementString( "sWarehouseCode", this.m_sWarehouseCode );
			xmlw.WriteElementString( "sStockLocation", this.m_sStockLocation );
			xmlw.WriteElementString( "sStockLot", this.m_sStockLot );
			xmlw.WriteElementString( "sJobCode", this.m_sJobCode );
			xmlw.WriteElementString( "sCostCode", this.m_sCostCode );
			xmlw.WriteElementString( "isROItemInventory", this.m_isROItemInventory.ToString() );
			xmlw.WriteElementString( "isROItemRemark", this.m_isROItemRemark.ToString() );
			xmlw.WriteElementString( "sROChartDebit", this.m_sROChartDebit );
			xmlw.WriteElementString( "sROChartCredit", this.m_sROChartCredit );
			xmlw.WriteElementString( "sRODtlRemark", this.m_sRODtlRemark );
			xmlw.WriteElementString( "sInsert_id", this.m_sInsert_id );
			xmlw.WriteElementString( "dtInsert_dt", this.m_dtInsert_dt );
			xmlw.WriteElementString( "sLastUpdate_id", this.m_sLastUpdate_id );
			xmlw.WriteElementString( "dtLastUpdate_dt", this.m_dtLastUpdate_dt );
			xmlw.WriteElementString( "iConcurrency_id", this.m_iConcurrency_id.ToString() );
			xmlw.WriteEndElement();
		}

		/// <summary>
		/// Reads the shape SaveAsXML writes. Unlike FillProperties, it assigns through the property
		/// setters, so each column gets its FieldToNull or FieldToNotNull call; an empty text
		/// element therefore marks an optional column null.
		/// </summary>
		public void LoadFromXML( XmlNode xmlData )
		{
			// Every attribute and element must be present. XmlNode's indexer returns null for a
			// missing child, and the following .Value or .InnerText access then throws.
			this.iRODtl_id = this.ConvertToInt32( xmlData.Attributes[ "iRODtl_id"].Value );
			this.sCompanyCode = xmlData[ "sCompanyCode" ].InnerText;
			this.sRONum = xmlData[ "sRONum" ].InnerText;
			this.iRODtlLine = this.ConvertToInt32( xmlData[ "iRODtlLine" ].InnerText );
			this.sRODtlSN = xmlData[ "sRODtlSN" ].InnerText;
			this.sItemCode = xmlData[ "sItemCode" ].InnerText;
			this.sRODtlDescription = xmlData[ "sRODtlDescription" ].InnerText;
			// Convert.ToDecimal, ToBoolean and ToInt16 throw on empty or malformed text, so the
			// numeric and flag elements cannot be blank.
			this.nRODtlQty = Convert.ToDecimal( xmlData[ "nRODtlQty" ].InnerText );
			this.nRODtlPrice = Convert.ToDecimal( xmlData[ "nRODtlPrice" ].InnerText );
			this.nRODtlAmount = Convert.ToDecimal( xmlData[ "nRODtlAmount" ].InnerText );
			this.sRODtlUOM = xmlData[ "sRODtlUOM" ].InnerText;
			this.sUOMCode = xmlData[ "sUOMCode" ].InnerText;
			this.sTaxCode = xmlData[ "sTaxCode" ].InnerText;
			this.nRODtlTAmt = Convert.ToDecimal( xmlData[ "nRODtlTAmt" ].InnerText );
			this.nRODtlTGst = Convert.ToDecimal( xmlData[ "nRODtlTGst" ].InnerText );
			this.nRODtlTTotal = Convert.ToDecimal( xmlData[ "nRODtlTTotal" ].InnerText );
			this.nRODtlAAmt = Convert.ToDecimal( xmlData[ "nRODtlAAmt" ].InnerText );
			this.nRODtlAGst = Convert.ToDecimal( xmlData[ "nRODtlAGst" ].InnerText );
			this.nRODtlATotal = Convert.ToDecimal( xmlData[ "nRODtlATotal" ].InnerText );
			this.sRODtlRefNum = xmlData[ "sRODtlRefNum" ].InnerText;
			this.iRODtlRefLine = this.ConvertToInt32( xmlData[ "iRODtlRefLine" ].InnerText );
			this.sWarehouseCode = xmlData[ "sWarehouseCode" ].InnerText;
			this.sStockLocation = xmlData[ "sStockLocation" ].InnerText;
			this.sStockLot = xmlData[ "sStockLot" ].InnerText;
			this.sJobCode = xmlData[ "sJobCode" ].InnerText;
			this.sCostCode = xmlData[ "sCostCode" ].InnerText;
			this.isROItemInventory = Convert.ToBoolean( xmlData[ "isROItemInventory" ].InnerText );
			this.isROItemRemark = Convert.ToBoolean( xmlData[ "isROItemRemark" ].InnerText );
			this.sROChartDebit = xmlData[ "sROChartDebit" ].InnerText;
			this.sROChartCredit = xmlData[ "sROChartCredit" ].InnerText;
			this.sRODtlRemark = xmlData[ "sRODtlRemark" ].InnerText;
			this.sInsert_id = xmlData[ "sInsert_id" ].InnerText;
			this.dtInsert_dt = xmlData[ "dtInsert_dt" ].InnerText;
			this.sLastUpdate_id = xmlData[ "sLastUpdate_id" ].InnerText;
			this.dtLastUpdate_dt = xmlData[ "dtLastUpdate_dt" ].InnerText;
			this.iConcurrency_id = Convert.ToInt16( xmlData[ "iConcurrency_id" ].InnerText );
		}

		/// <summary>
		/// Next key as the current maximum plus one; for example, a highest stored id of 41 gives
		/// 42. This query holds no lock, so two callers running it at the same time can receive the
		/// same value.
		/// </summary>
		public int GetNewPrimaryKey()
		{
			String sSQL;
			sSQL = "SELECT MAX(iRODtl_id) FROM jalrabexRODtl";
			return ConvertToInt32(VALNOLIAUtility.ExecuteScalar(sSQL, this.Connection)) + 1;
		}

		/// <summary>
		/// Same calculation as above, run on the given transaction. It is private and reached
		/// through InsertSQL(SqlTransaction).
		/// </summary>
		private int GetNewPrimaryKey( SqlTransaction tr )
		{
			String sSQL;
			// UPDLOCK with HOLDLOCK keeps the range lock until the transaction ends. Another
			// transaction running this same query waits, so it cannot read the same maximum before
			// this insert commits.
			sSQL = "SELECT MAX(iRODtl_id) FROM jalrabexRODtl WITH (UPDLOCK, HOLDLOCK)";
			return ConvertToInt32(VALNOLIAUtility.ExecuteScalar(sSQL, tr)) + 1;
		}

		#endregion Methods
	}
}
