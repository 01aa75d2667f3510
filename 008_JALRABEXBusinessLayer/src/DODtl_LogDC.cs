/*
 * Maps one row of the jalrabexDODtl_Log table to properties and builds SELECT, INSERT, UPDATE and
 * DELETE statements by concatenating property values into SQL text. Three filter enums are kept in
 * fields that persist across calls, and they choose the WHERE and ORDER BY fragments that
 * SelectSQL, UpdateSQL and DeleteSQL append. Reading works by calling Open or LoadByPK, then Read
 * repeatedly; each Read copies the current DataSet row into the backing fields through
 * FillProperties. Property setters report each column's null state through FieldToNull and
 * FieldToNotNull, and the value formatters receive the column name along with the value. A row can
 * also be written to XML and restored from it.
 */
using System;
using System.Xml;
using System.Data;
using System.Data.SqlClient;

namespace JALRABEX.BusinessLayer
{
    /// <summary>
    /// Connection, PKFields, m_DataSet, m_TotalRows, iDataTableIndex and the Field/Convert helpers
    /// are not declared in this class and come from the ISCDDC base.
    /// </summary>
    public class DODtl_LogDC:ISCDDC
    {
        /// <summary>
        /// With All, the statement is SELECT * plus the current WHERE and ORDER BY fragments. With
        /// VALNOLIASelectCustom, the base's VALNOLIASelectCustom text is returned verbatim, and
        /// both filter fields are ignored.
        /// </summary>
        public enum SelectFilters
        {
            All = 0,
            VALNOLIASelectCustom = 255
        }
        /// <summary>
        /// Each pair of names, iDO_id with the FK name and PK_ with PrimaryKey, yields the same
        /// clause. A new object's field holds 0, which is None, so SELECT and DELETE run without
        /// any WHERE until a filter is set.
        /// </summary>
        public enum WhereFilters
        {  
            iDO_id = 1,
            FK_jalrabexDODtl_Log_jalrabexDO_Log = 2,
            PK_jalrabexDODtl_Log = 3,
            None = 0,
            VALNOLIAWhereCustom = 255,
            PrimaryKey = 256
        }
		/// <summary>
		/// The ORDER BY choice is used only by SelectSQL. UPDATE and DELETE statements never
		/// include it.
		/// </summary>
		public enum OrderByFilters
        {  
            iDO_id = 1,
            None = 0,
            VALNOLIAOrderByCustom = 255
        }
       
        #region Constructors
        /// <summary>
        /// Declares iDODtl_id as the single key column in PKFields.
        /// </summary>
        public DODtl_LogDC():base()
	        {
                PKFields = new string[1];
                PKFields[0]="iDODtl_id";

	        }
        /// <summary>
        /// Chains to the parameterless constructor, so PKFields is filled before the connection is
        /// stored.
        /// </summary>
        public DODtl_LogDC(SqlConnection cn):this()
	        {
            Connection=cn;

	        }
        #endregion

        #region Public Filter
        /// <summary>
        /// Starts as All (0) because enum fields default to zero.
        /// </summary>
        private SelectFilters m_SelectFilter;
        public SelectFilters SelectFilter
        {
            get { return m_SelectFilter; }
            set { m_SelectFilter = value; }
        }
        /// <summary>
        /// LoadByPK, UpdateByPK and DeleteByPK overwrite this with PrimaryKey and never restore it.
        /// A later Open, GetDataSet or Delete therefore still filters by the last key unless the
        /// caller resets it.
        /// </summary>
        private WhereFilters m_WhereFilter;
        public WhereFilters WhereFilter
        {
            get { return m_WhereFilter; }
            set { m_WhereFilter = value; }
        }
        private OrderByFilters m_OrderByFilter;
        public OrderByFilters OrderByFilter
        {
            get { return m_OrderByFilter; }
            set { m_OrderByFilter = value; }
        }
        #endregion

        
        #region Numeric properties
        /// <summary>
        /// Primary key value. It is written by InsertSQL when PKGenerate is true, by the ByPK
        /// methods, and by FillProperties.
        /// </summary>
        private int m_iDODtl_id;
        /// <summary>
        /// True by default, so InsertSQL replaces the key with MAX+1. Set it to false to insert
        /// with a key the caller assigned.
        /// </summary>
        private bool m_PKGenerate = true;
        private int m_iDODtlLine;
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
        private int m_iDO_id;
        private bool m_isDOItemInventory;
        private bool m_isDOItemRemark;
        /// <summary>
        /// Held as a short. InsertSQL sets it to 1, and every UpdateSQL call raises it by one.
        /// </summary>
        private short m_iConcurrency_id;
        #endregion

		#region String properties
        /// <summary>
        /// String columns start as empty strings, so their getters return "" rather than null
        /// before any load. The four audit fields below start as null.
        /// </summary>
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
        private string m_sCompanyCode = "";
        private string m_sDONum = "";
        private string m_sInsert_id;
        /// <summary>
        /// Both audit timestamps are kept as strings. They pass unchanged to DateTimeToSQLCMDValue
        /// and to the XML writer.
        /// </summary>
        private string m_dtInsert_dt;
        private string m_sLastUpdate_id;
        private string m_dtLastUpdate_dt;
        #endregion

        #region Properties
        /// <summary>
        /// Read by InsertSQL(int) only.
        /// </summary>
        public bool PKGenerate
        {
            get { return m_PKGenerate; }
            set { m_PKGenerate = value; }
        }

     	/// <summary>
     	/// Unlike most setters, this one makes no null-state call. The key is placed into INSERT
     	/// and WHERE text directly, without a formatter.
     	/// </summary>
     	public int iDODtl_id
		{
			get
			{
				return m_iDODtl_id;
			}
			set
			{
				m_iDODtl_id=value;
			}

		}


        /// <summary>
        /// The SQL builders below hard-code the same table name instead of reading this property.
        /// </summary>
        public string TableName
		{
            get{return "jalrabexDODtl_Log";}
		}

 	    /// <summary>
 	    /// Numeric setters always call FieldToNotNull, so setting 0 still counts as a real value.
 	    /// No setter can mark a numeric column null again. This value also feeds the iDO_id and FK
 	    /// WHERE clauses.
 	    /// </summary>
 	    public int iDO_id
		{
			get
			{
				return m_iDO_id;
			}
			set
			{
				m_iDO_id=value;

                FieldToNotNull("iDO_id");
			}

		}
        /// <summary>
        /// Unlike the trimmed string setters below, this setter marks the column not null even when
        /// the value is "" or null.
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
			get
			{
				return m_iDODtlLine;
			}
			set
			{
				m_iDODtlLine=value;

                FieldToNotNull("iDODtlLine");
			}

		}

    	/// <summary>
    	/// A null or whitespace-only value marks the column null, while the field keeps the value
    	/// as given. For example, "  " is stored as "  " but reported through FieldToNull. The null
    	/// test runs first, so Trim is never called on null.
    	/// </summary>
    	public string sDODtlSN
		{
			get
			{
				return m_sDODtlSN;
			}
			set
			{
				m_sDODtlSN=value;
				if (value==null || value.Trim()=="")
					FieldToNull("sDODtlSN");
				else
					FieldToNotNull("sDODtlSN");
			}

		}

     	public string sItemCode
		{
			get
			{
				return m_sItemCode;
			}
			set
			{
				m_sItemCode=value;
				if (value==null || value.Trim()=="")
					FieldToNull("sItemCode");
				else
					FieldToNotNull("sItemCode");
			}

		}

     	public string sDODtlDescription
		{
			get
			{
				return m_sDODtlDescription;
			}
			set
			{
				m_sDODtlDescription=value;
				if (value==null || value.Trim()=="")
					FieldToNull("sDODtlDescription");
				else
					FieldToNotNull("sDODtlDescription");
			}

		}

     	/// <summary>
     	/// Decimal columns are written through DoubleToSQLCMDValue and read back through
     	/// FieldToDouble, under the same column name.
     	/// </summary>
     	public decimal nDODtlQty
		{
			get
			{
				return m_nDODtlQty;
			}
			set
			{
				m_nDODtlQty=value;

                FieldToNotNull("nDODtlQty");
			}

		}

     	public decimal nDODtlPrice
		{
			get
			{
				return m_nDODtlPrice;
			}
			set
			{
				m_nDODtlPrice=value;

                FieldToNotNull("nDODtlPrice");
			}

		}

     	public decimal nDODtlAmount
		{
			get
			{
				return m_nDODtlAmount;
			}
			set
			{
				m_nDODtlAmount=value;

                FieldToNotNull("nDODtlAmount");
			}

		}

     	public string sDODtlUOM
		{
			get
			{
				return m_sDODtlUOM;
			}
			set
			{
				m_sDODtlUOM=value;
				if (value==null || value.Trim()=="")
					FieldToNull("sDODtlUOM");
				else
					FieldToNotNull("sDODtlUOM");
			}

		}

     	public string sUOMCode
		{
			get
			{
				return m_sUOMCode;
			}
			set
			{
				m_sUOMCode=value;
				if (value==null || value.Trim()=="")
					FieldToNull("sUOMCode");
				else
					FieldToNotNull("sUOMCode");
			}

		}

     	public decimal nDODtlDiscPct
		{
			get
			{
				return m_nDODtlDiscPct;
			}
			set
			{
				m_nDODtlDiscPct=value;

                FieldToNotNull("nDODtlDiscPct");
			}

		}

     	public decimal nDODtlDiscAmt
		{
			get
			{
				return m_nDODtlDiscAmt;
			}
			set
			{
				m_nDODtlDiscAmt=value;

                FieldToNotNull("nDODtlDiscAmt");
			}

		}

     	public string sTaxCode
		{
			get
			{
				return m_sTaxCode;
			}
			set
			{
				m_sTaxCode=value;
				if (value==null || value.Trim()=="")
					FieldToNull("sTaxCode");
				else
					FieldToNotNull("sTaxCode");
			}

		}

     	public decimal nDODtlTAmt
		{
			get
			{
				return m_nDODtlTAmt;
			}
			set
			{
				m_nDODtlTAmt=value;

                FieldToNotNull("nDODtlTAmt");
			}

		}

     	public decimal nDODtlTGst
		{
			get
			{
				return m_nDODtlTGst;
			}
			set
			{
				m_nDODtlTGst=value;

                FieldToNotNull("nDODtlTGst");
			}

		}

     	public decimal nDODtlTTotal
		{
			get
			{
				return m_nDODtlTTotal;
			}
			set
			{
				m_nDODtlTTotal=value;

                FieldToNotNull("nDODtlTTotal");
			}

		}

     	public decimal nDODtlAAmt
		{
			get
			{
				return m_nDODtlAAmt;
			}
			set
			{
				m_nDODtlAAmt=value;

                FieldToNotNull("nDODtlAAmt");
			}

		}

     	public decimal nDODtlAGst
		{
			get
			{
				return m_nDODtlAGst;
			}
			set
			{
				m_nDODtlAGst=value;

                FieldToNotNull("nDODtlAGst");
			}

		}

     	public decimal nDODtlATotal
		{
			get
			{
				return m_nDODtlATotal;
			}
			set
			{
				m_nDODtlATotal=value;

                FieldToNotNull("nDODtlATotal");
			}

		}

     	public string sDODtlRefNum
		{
			get
			{
				return m_sDODtlRefNum;
			}
			set
			{
				m_sDODtlRefNum=value;
				if (value==null || value.Trim()=="")
					FieldToNull("sDODtlRefNum");
				else
					FieldToNotNull("sDODtlRefNum");
			}

		}

     	public int iDODtlRefLine
		{
			get
			{
				return m_iDODtlRefLine;
			}
			set
			{
				m_iDODtlRefLine=value;

                FieldToNotNull("iDODtlRefLine");
			}

		}

     	public string sWarehouseCode
		{
			get
			{
				return m_sWarehouseCode;
			}
			set
			{
				m_sWarehouseCode=value;
				if (value==null || value.Trim()=="")
					FieldToNull("sWarehouseCode");
				else
					FieldToNotNull("sWarehouseCode");
			}

		}

     	public string sStockLocation
		{
			get
			{
				return m_sStockLocation;
			}
			set
			{
				m_sStockLocation=value;
				if (value==null || value.Trim()=="")
					FieldToNull("sStockLocation");
				else
					FieldToNotNull("sStockLocation");
			}

		}

     	public string sStockLot
		{
			get
			{
				return m_sStockLot;
			}
			set
			{
				m_sStockLot=value;
				if (value==null || value.Trim()=="")
					FieldToNull("sStockLot");
				else
					FieldToNotNull("sStockLot");
			}

		}

     	public string sJobCode
		{
			get
			{
				return m_sJobCode;
			}
			set
			{
				m_sJobCode=value;
				if (value==null || value.Trim()=="")
					FieldToNull("sJobCode");
				else
					FieldToNotNull("sJobCode");
			}

		}

     	public string sCostCode
		{
			get
			{
				return m_sCostCode;
			}
			set
			{
				m_sCostCode=value;
				if (value==null || value.Trim()=="")
					FieldToNull("sCostCode");
				else
					FieldToNotNull("sCostCode");
			}

		}

     	/// <summary>
     	/// A bool always has a value, so FieldToNotNull is called for both true and false.
     	/// </summary>
     	public bool isDOItemInventory
		{
			get
			{
				return m_isDOItemInventory;
			}
			set
			{
				m_isDOItemInventory=value;

                FieldToNotNull("isDOItemInventory");
			}

		}

     	public bool isDOItemRemark
		{
			get
			{
				return m_isDOItemRemark;
			}
			set
			{
				m_isDOItemRemark=value;

                FieldToNotNull("isDOItemRemark");
			}

		}

     	public string sDODtlRemark
		{
			get
			{
				return m_sDODtlRemark;
			}
			set
			{
				m_sDODtlRemark=value;
				if (value==null || value.Trim()=="")
					FieldToNull("sDODtlRemark");
				else
					FieldToNotNull("sDODtlRemark");
			}

		}

        /// <summary>
        /// The audit setters behave like sCompanyCode: they report not null whatever the value,
        /// including null.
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
     	/// Goes through the property, so both InsertSQL and UpdateSQL mark this column not null
     	/// when they change it.
     	/// </summary>
     	public short iConcurrency_id
		{
			get
			{
				return m_iConcurrency_id;
			}
			set
			{
				m_iConcurrency_id=value;

                FieldToNotNull("iConcurrency_id");
			}

		}
	#endregion 

        #region Public CRUD Methods


        /// <summary>
        /// Sets the key filter and the key, then selects. Exactly one row sets the cursor to 0;
        /// zero or several rows set it to -1. FillProperties runs in every case. If SelectFilter is
        /// VALNOLIASelectCustom, the custom text runs and iPK has no effect on which rows are
        /// returned.
        /// </summary>
        public virtual void LoadByPK(int iPK)
        {
            WhereFilter = WhereFilters.PrimaryKey;
            iDODtl_id = iPK;
            m_DataSet = VALNOLIAUtility.getDataSet(this.SelectSQL(), Connection);
            // Updates the count that RowCount returns.
            m_TotalRows = m_DataSet.Tables[0].Rows.Count;
            if (m_TotalRows == 1) iDataTableIndex = 0; else iDataTableIndex = -1;
            FillProperties();

       } 

        /// <summary>
        /// Runs two round trips on Connection: the MAX query inside InsertSQL, then the INSERT. The
        /// SqlTransaction overload of InsertSQL reads MAX through a transaction instead.
        /// </summary>
        public virtual void Insert()
        {

            VALNOLIAUtility.ExecuteNonQuery(this.InsertSQL(), Connection);

        }

        /// <summary>
        /// The SET list covers every column, so all values come from the current properties. Load
        /// the row first, or the unloaded columns are written with their defaults. UpdateSQL also
        /// raises iConcurrency_id.
        /// </summary>
        public virtual void UpdateByPK(int iPK)
        {
            WhereFilter = WhereFilters.PrimaryKey;
            iDODtl_id = iPK;
            VALNOLIAUtility.ExecuteNonQuery(this.UpdateSQL(), Connection);

        }


        /// <summary>
        /// Leaves WhereFilter at PrimaryKey and iDODtl_id at iPK after the delete.
        /// </summary>
        public virtual void DeleteByPK(int iPK)
        {
            WhereFilter = WhereFilters.PrimaryKey;
            iDODtl_id = iPK;
            VALNOLIAUtility.ExecuteNonQuery(this.DeleteSQL(), Connection);

        }

        /// <summary>
        /// Uses whatever WhereFilter is currently set. With None, the DELETE has no WHERE clause
        /// and applies to every row. With an undefined value, it matches nothing.
        /// </summary>
        public virtual void Delete(bool isZeroRowsOK)
        {
            VALNOLIAUtility.ExecuteNonQuery(this.DeleteSQL(), Connection);
        }


        /// <summary>
        /// The cursor is reset to 0 before fetching, so the next Read starts at the first row.
        /// isUseBuffer only decides which utility call fills m_DataSet.
        /// </summary>
        public void Open(bool isUseBuffer)
        {
            iDataTableIndex = 0;
            if (isUseBuffer)
                m_DataSet = VALNOLIAUtility.getDataSetBuffer(this.SelectSQL(), Connection);
            else
                m_DataSet = VALNOLIAUtility.getDataSet(this.SelectSQL(), Connection);

            m_TotalRows = m_DataSet.Tables[0].Rows.Count;

        } 



        /// <summary>
        /// Fills from the current index, then advances. With 2 rows: index 0 fills row 0 and
        /// returns true; index 1 fills row 1 and returns true; at index 2, 2 &gt; 1 so it returns
        /// false. Open or LoadByPK must have run first so m_DataSet exists.
        /// </summary>
        public  bool Read()
        {
            if (iDataTableIndex > m_DataSet.Tables[0].Rows.Count - 1)
                return false;
            else
            {
                FillProperties();
                iDataTableIndex++;
                return true;
            }

        } 


        /// <summary>
        /// Replaces m_DataSet but leaves m_TotalRows and iDataTableIndex untouched. A following
        /// Read walks the new data starting from the old cursor position.
        /// </summary>
        public DataSet GetDataSet()
        {
            m_DataSet = VALNOLIAUtility.getDataSet(this.SelectSQL(), Connection);
            return m_DataSet;
        }
 
        #endregion
                


        #region Public SQL Methods
        /// <summary>
        /// Returns the statement text only. Executing it is the caller's job.
        /// </summary>
        public override string SelectSQL()
        {

            string strSQL;

            switch (this.m_SelectFilter)
            {
                case SelectFilters.VALNOLIASelectCustom:
                    return this.VALNOLIASelectCustom;
                case SelectFilters.All:
                default:
                    // For example, WhereFilter PrimaryKey with key 7 and OrderByFilter None gives
                    // "SELECT * FROM jalrabexDODtl_Log  WHERE iDODtl_id = 7" (two spaces, since
                    // each fragment carries its own leading space).
                    strSQL = "SELECT * FROM jalrabexDODtl_Log " +
                    WhereFilterGet() + OrderByFilterGet();
                    break;
            }
            
            return strSQL;
        } // end select

        /// <summary>
        /// Building the text has side effects. It runs the MAX query, may overwrite m_iDODtl_id,
        /// and resets iConcurrency_id to 1.
        /// </summary>
        public override string InsertSQL()
        {
            int iNextID = GetNewPrimaryKey();
            return InsertSQL(iNextID);
        }

        /// <summary>
        /// Same as the overload above, but the MAX query runs through tr, so it sees that
        /// transaction's uncommitted rows.
        /// </summary>
        public override string InsertSQL(SqlTransaction tr)
        {
            int iNextID = GetNewPrimaryKey(tr);
            return InsertSQL(iNextID);
        }

        /// <summary>
        /// Callers can pass their own next key. It is used only when PKGenerate is true.
        /// </summary>
        public override string InsertSQL(int iNextID)
        {

            // Any loaded concurrency value is discarded. A new row always starts at version 1.
            iConcurrency_id = 1;

            // When PKGenerate is false, iNextID is ignored and the key already in m_iDODtl_id is
            // inserted.
            if (m_PKGenerate) m_iDODtl_id = iNextID;
            string strSQL;

          
            // The column list and the VALUES list must stay in the same order. Adding a column
            // means adding it to both, and also to UpdateSQL, FillProperties, SaveAsXML and
            // LoadFromXML.
            strSQL="INSERT INTO jalrabexDODtl_Log ("  +  
            "iDODtl_id" +
            ", iDO_id" +
            ", sCompanyCode" +
            ", sDONum" +
            ", iDODtlLine" +
            ", sDODtlSN" +
            ", sItemCode" +
            ", sDODtlDescription" +
            ", nDODtlQty" +
            ", nDODtlPrice" +
            ", nDODtlAmount" +
            ", sDODtlUOM" +
            ", sUOMCode" +
            ", nDODtlDiscPct" +
            ", nDODtlDiscAmt" +
            ", sTaxCode" +
            ", nDODtlTAmt" +
            ", nDODtlTGst" +
            ", nDODtlTTotal" +
            ", nDODtlAAmt" +
            ", nDODtlAGst" +
            ", nDODtlATotal" +
            ", sDODtlRefNum" +
            ", iDODtlRefLine" +
            ", sWarehouseCode" +
            ", sStockLocation" +
            ", sStockLot" +
            ", sJobCode" +
            ", sCostCode" +
            ", isDOItemInventory" +
            ", isDOItemRemark" +
            ", sDODtlRemark" +
            ", sInsert_id" +
            ", dtInsert_dt" +
            ", sLastUpdate_id" +
            ", dtLastUpdate_dt" +
            ", iConcurrency_id" +

 			 ") VALUES (" + 
            m_iDODtl_id +   
            ", " + Int32ToSQLCMDValue("iDO_id", iDO_id) +   
            ", " + StringToSQLCMDValue("sCompanyCode", sCompanyCode) +
            ", " + StringToSQLCMDValue("sDONum", sDONum) +
            ", " + Int32ToSQLCMDValue("iDODtlLine", iDODtlLine) +   
            ", " + StringToSQLCMDValue("sDODtlSN", sDODtlSN) +   
            ", " + StringToSQLCMDValue("sItemCode", sItemCode) +   
            ", " + StringToSQLCMDValue("sDODtlDescription", sDODtlDescription) +   
            ", " + DoubleToSQLCMDValue("nDODtlQty", nDODtlQty) +   
            ", " + DoubleToSQLCMDValue("nDODtlPrice", nDODtlPrice) +   
            ", " + DoubleToSQLCMDValue("nDODtlAmount", nDODtlAmount) +   
            ", " + StringToSQLCMDValue("sDODtlUOM", sDODtlUOM) +   
            ", " + StringToSQLCMDValue("sUOMCode", sUOMCode) +   
            ", " + DoubleToSQLCMDValue("nDODtlDiscPct", nDODtlDiscPct) +   
            ", " + DoubleToSQLCMDValue("nDODtlDiscAmt", nDODtlDiscAmt) +   
            ", " + StringToSQLCMDValue("sTaxCode", sTaxCode) +   
            ", " + DoubleToSQLCMDValue("nDODtlTAmt", nDODtlTAmt) +   
            ", " + DoubleToSQLCMDValue("nDODtlTGst", nDODtlTGst) +   
            ", " + DoubleToSQLCMDValue("nDODtlTTotal", nDODtlTTotal) +   
            ", " + DoubleToSQLCMDValue("nDODtlAAmt", nDODtlAAmt) +   
            ", " + DoubleToSQLCMDValue("nDODtlAGst", nDODtlAGst) +   
            ", " + DoubleToSQLCMDValue("nDODtlATotal", nDODtlATotal) +   
            ", " + StringToSQLCMDValue("sDODtlRefNum", sDODtlRefNum) +   
            ", " + Int32ToSQLCMDValue("iDODtlRefLine", iDODtlRefLine) +   
            ", " + StringToSQLCMDValue("sWarehouseCode", sWarehouseCode) +   
            ", " + StringToSQLCMDValue("sStockLocation", sStockLocation) +   
            ", " + StringToSQLCMDValue("sStockLot", sStockLot) +   
            ", " + StringToSQLCMDValue("sJobCode", sJobCode) +   
            ", " + StringToSQLCMDValue("sCostCode", sCostCode) +   
            ", " + BoolToSQLCMDValue("isDOItemInventory", isDOItemInventory) +   
            ", " + BoolToSQLCMDValue("isDOItemRemark", isDOItemRemark) +   
            ", " + StringToSQLCMDValue("sDODtlRemark", sDODtlRemark) +   
         ", " + StringToSQLCMDValue("sInsert_id", sInsert_id) +   
         ", " + DateTimeToSQLCMDValue("dtInsert_dt", dtInsert_dt) +   
         ", " + StringToSQLCMDValue("sLastUpdate_id", sLastUpdate_id) +   
         ", " + DateTimeToSQLCMDValue("dtLastUpdate_dt", dtLastUpdate_dt) +   
            ", " + Int16ToSQLCMDValue("iConcurrency_id", iConcurrency_id) +   
         ")";
            return strSQL;

        } // end insert

	    
        /// <summary>
        /// Each call raises the version before formatting. A row loaded with version 3 is written
        /// with 4, and calling UpdateSQL twice without executing it moves the value to 5.
        /// </summary>
        public override string UpdateSQL()
        {
            // The property is a short. In C#'s default unchecked context, 32767 + 1 stores -32768.
            iConcurrency_id += 1;
            string strSQL;

            strSQL="UPDATE jalrabexDODtl_Log SET " +  
            "iDO_id = " + Int32ToSQLCMDValue("iDO_id",iDO_id) + ", " +
            "sCompanyCode = " + StringToSQLCMDValue("sCompanyCode", sCompanyCode) + ", " +
            "sDONum = " + StringToSQLCMDValue("sDONum", sDONum) + ", " +
            "iDODtlLine = " + Int32ToSQLCMDValue("iDODtlLine",iDODtlLine) + ", " +
            "sDODtlSN = " + StringToSQLCMDValue("sDODtlSN",sDODtlSN) + ", " +
            "sItemCode = " + StringToSQLCMDValue("sItemCode",sItemCode) + ", " +
            "sDODtlDescription = " + StringToSQLCMDValue("sDODtlDescription",sDODtlDescription) + ", " +
            "nDODtlQty = " + DoubleToSQLCMDValue("nDODtlQty",nDODtlQty) + ", " +
            "nDODtlPrice = " + DoubleToSQLCMDValue("nDODtlPrice",nDODtlPrice) + ", " +
            "nDODtlAmount = " + DoubleToSQLCMDValue("nDODtlAmount",nDODtlAmount) + ", " +
            "sDODtlUOM = " + StringToSQLCMDValue("sDODtlUOM",sDODtlUOM) + ", " +
            "sUOMCode = " + StringToSQLCMDValue("sUOMCode",sUOMCode) + ", " +
            "nDODtlDiscPct = " + DoubleToSQLCMDValue("nDODtlDiscPct",nDODtlDiscPct) + ", " +
            "nDODtlDiscAmt = " + DoubleToSQLCMDValue("nDODtlDiscAmt",nDODtlDiscAmt) + ", " +
            "sTaxCode = " + StringToSQLCMDValue("sTaxCode",sTaxCode) + ", " +
            "nDODtlTAmt = " + DoubleToSQLCMDValue("nDODtlTAmt",nDODtlTAmt) + ", " +
            "nDODtlTGst = " + DoubleToSQLCMDValue("nDODtlTGst",nDODtlTGst) + ", " +
            "nDODtlTTotal = " + DoubleToSQLCMDValue("nDODtlTTotal",nDODtlTTotal) + ", " +
            "nDODtlAAmt = " + DoubleToSQLCMDValue("nDODtlAAmt",nDODtlAAmt) + ", " +
            "nDODtlAGst = " + DoubleToSQLCMDValue("nDODtlAGst",nDODtlAGst) + ", " +
            "nDODtlATotal = " + DoubleToSQLCMDValue("nDODtlATotal",nDODtlATotal) + ", " +
            "sDODtlRefNum = " + StringToSQLCMDValue("sDODtlRefNum",sDODtlRefNum) + ", " +
            "iDODtlRefLine = " + Int32ToSQLCMDValue("iDODtlRefLine",iDODtlRefLine) + ", " +
            "sWarehouseCode = " + StringToSQLCMDValue("sWarehouseCode",sWarehouseCode) + ", " +
            "sStockLocation = " + StringToSQLCMDValue("sStockLocation",sStockLocation) + ", " +
            "sStockLot = " + StringToSQLCMDValue("sStockLot",sStockLot) + ", " +
            "sJobCode = " + StringToSQLCMDValue("sJobCode",sJobCode) + ", " +
            "sCostCode = " + StringToSQLCMDValue("sCostCode",sCostCode) + ", " +
            "isDOItemInventory = " + BoolToSQLCMDValue("isDOItemInventory",isDOItemInventory) + ", " +
            "isDOItemRemark = " + BoolToSQLCMDValue("isDOItemRemark",isDOItemRemark) + ", " +
            "sDODtlRemark = " + StringToSQLCMDValue("sDODtlRemark",sDODtlRemark) + ", " +
         "sInsert_id = " + StringToSQLCMDValue("sInsert_id", sInsert_id) + ", " +
         "dtInsert_dt = " + DateTimeToSQLCMDValue("dtInsert_dt", dtInsert_dt) + ", " +
         "sLastUpdate_id = " + StringToSQLCMDValue("sLastUpdate_id", sLastUpdate_id) + ", " +
         "dtLastUpdate_dt = " + DateTimeToSQLCMDValue("dtLastUpdate_dt", dtLastUpdate_dt) + ", " +
            "iConcurrency_id = " + Int16ToSQLCMDValue("iConcurrency_id",iConcurrency_id) + ", " +

            "";

            // Every SET item ends with ", ", including the last one. Cutting two characters
            // removes that trailing separator. For example, "iConcurrency_id = 4, " becomes
            // "iConcurrency_id = 4", and then the WHERE fragment is appended.
            strSQL = strSQL.Substring(0, strSQL.Length - 2) + WhereFilterGet();

            return strSQL;

        } // end update

	    
        /// <summary>
        /// There is no ORDER BY here. The rows affected depend entirely on WhereFilter.
        /// </summary>
        public override string DeleteSQL()
        {
            string strSQL;

            strSQL="DELETE FROM jalrabexDODtl_Log ";
            
            strSQL += WhereFilterGet();

            return strSQL;
        } // end DELETE
       
        /// <summary>
        /// Each non-empty result starts with a space, so it can be appended directly to the
        /// statement text.
        /// </summary>
        public string WhereFilterGet()
        {

            switch(m_WhereFilter)
            {
                case WhereFilters.iDO_id :
                    // This branch and the FK branch below produce identical text, filtering by the
                    // parent's iDO_id.
                    return " WHERE iDO_id = " + iDO_id + "";
                case WhereFilters.FK_jalrabexDODtl_Log_jalrabexDO_Log :
                    return " WHERE iDO_id = " + iDO_id + "";
                case WhereFilters.PK_jalrabexDODtl_Log :
                    return " WHERE iDODtl_id = " + iDODtl_id;
                case WhereFilters.VALNOLIAWhereCustom:
                    // The custom text is appended after one space with nothing added. It must
                    // include the WHERE keyword itself, unlike the custom ORDER BY, which gets its
                    // keyword added.
                    return " " + this.VALNOLIAWhereCustom;
                case WhereFilters.PrimaryKey:
                    return " WHERE iDODtl_id = " + iDODtl_id;
                case WhereFilters.None:
                    return "";
                default:
                    // A value outside the declared names, for example (WhereFilters)5, produces a
                    // condition that is never true. SELECT, UPDATE and DELETE then touch no rows.
                    return " WHERE 0 = 1";
            }
        } // end where
        /// <summary>
        /// Each non-empty result carries a leading space and is appended last in SelectSQL.
        /// </summary>
        public string OrderByFilterGet()
	    {
            switch(m_OrderByFilter)
            {
                case OrderByFilters.iDO_id :
                    return " ORDER BY iDO_id";
                case OrderByFilters.VALNOLIAOrderByCustom:
                    // Only the column list is expected here, because "ORDER BY" is added in front
                    // of it.
                    return " ORDER BY " + this.VALNOLIAOrderByCustom;
                case OrderByFilters.None:
                default:
                    return "";
            }

        }
 	        
        #endregion
        /// <summary>
        /// Returns the count from the last Open or LoadByPK. GetDataSet does not refresh it.
        /// </summary>
        public int RowCount()
        {
            return m_TotalRows;
        }


        /// <summary>
        /// Read calls this before advancing iDataTableIndex, and LoadByPK calls it after setting
        /// the cursor. Each column is read by name into the matching backing field.
        /// </summary>
        private void FillProperties()
        {
            // The assignments below write backing fields instead of properties, so none of the
            // setters' FieldToNull/FieldToNotNull calls run here. This call is the only null-state
            // step in the method.
            AllFieldToNull();

            m_iDODtl_id=FieldToInt32("iDODtl_id");
            m_iDO_id=FieldToInt32("iDO_id");
            m_sCompanyCode = FieldToString("sCompanyCode");
            m_sDONum = FieldToString("sDONum");
            m_iDODtlLine=FieldToInt32("iDODtlLine");
            m_sDODtlSN=FieldToString("sDODtlSN");
            m_sItemCode=FieldToString("sItemCode");
            m_sDODtlDescription=FieldToString("sDODtlDescription");
            m_nDODtlQty=FieldToDouble("nDODtlQty");
            m_nDODtlPrice=FieldToDouble("nDODtlPrice");
            m_nDODtlAmount=FieldToDouble("nDODtlAmount");
            m_sDODtlUOM=FieldToString("sDODtlUOM");
            m_sUOMCode=FieldToString("sUOMCode");
            m_nDODtlDiscPct=FieldToDouble("nDODtlDiscPct");
            m_nDODtlDiscAmt=FieldToDouble("nDODtlDiscAmt");
            m_sTaxCode=FieldToString("sTaxCode");
            m_nDODtlTAmt=FieldToDouble("nDODtlTAmt");
            m_nDODtlTGst=FieldToDouble("nDODtlTGst");
            m_nDODtlTTotal=FieldToDouble("nDODtlTTotal");
            m_nDODtlAAmt=FieldToDouble("nDODtlAAmt");
            m_nDODtlAGst=FieldToDouble("nDODtlAGst");
            m_nDODtlATotal=FieldToDouble("nDODtlATotal");
            m_sDODtlRefNum=FieldToString("sDODtlRefNum");
            m_iDODtlRefLine=FieldToInt32("iDODtlRefLine");
            m_sWarehouseCode=FieldToString("sWarehouseCode");
            m_sStockLocation=FieldToString("sStockLocation");
            m_sStockLot=FieldToString("sStockLot");
            m_sJobCode=FieldToString("sJobCode");
            m_sCostCode=FieldToString("sCostCode");
            m_isDOItemInventory=FieldToBool("isDOItemInventory");
            m_isDOItemRemark=FieldToBool("isDOItemRemark");
            m_sDODtlRemark = FieldToString("sDODtlRemark");
            m_sInsert_id = FieldToString("sInsert_id");
            m_dtInsert_dt = FieldToDateTime("dtInsert_dt");
            m_sLastUpdate_id = FieldToString("sLastUpdate_id");
            m_dtLastUpdate_dt = FieldToDateTime("dtLastUpdate_dt");
            m_iConcurrency_id=FieldToInt16("iConcurrency_id");

        }
        /// <summary>
        /// Writes one DODtl_Log element with the key as an attribute and every other column as a
        /// child element. Numbers and bools use ToString, which formats with the current culture;
        /// bools become "True" or "False".
        /// </summary>
        public void SaveAsXML(XmlWriter xmlw)
        {
            xmlw.WriteStartElement("DODtl_Log");

            xmlw.WriteAttributeString("iDODtl_id", m_iDODtl_id.ToString());
            xmlw.WriteElementString("iDO_id", m_iDO_id.ToString());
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
        /// Expects the layout SaveAsXML writes. If the key attribute or any child element is
        /// missing, the indexer yields null and the .Value or .InnerText access throws
        /// NullReferenceException. Values go through the property setters, so null state is
        /// recomputed; for example, an empty sItemCode is reported through FieldToNull.
        /// </summary>
        public void LoadFromXML(XmlNode xmlData)
        {

            iDODtl_id =ConvertToInt32(xmlData.Attributes["iDODtl_id"].Value);
            iDO_id=ConvertToInt32(xmlData["iDO_id"].InnerText);
            sCompanyCode = xmlData["sCompanyCode"].InnerText;
            sDONum = xmlData["sDONum"].InnerText;
            iDODtlLine=ConvertToInt32(xmlData["iDODtlLine"].InnerText);
            sDODtlSN=xmlData["sDODtlSN"].InnerText;
            sItemCode=xmlData["sItemCode"].InnerText;
            sDODtlDescription=xmlData["sDODtlDescription"].InnerText;
            // Convert.ToDecimal parses with the current culture, so XML written under a culture
            // with a different decimal separator may fail to parse or read back a different value.
            nDODtlQty=System.Convert.ToDecimal(xmlData["nDODtlQty"].InnerText);
            nDODtlPrice=System.Convert.ToDecimal(xmlData["nDODtlPrice"].InnerText);
            nDODtlAmount=System.Convert.ToDecimal(xmlData["nDODtlAmount"].InnerText);
            sDODtlUOM=xmlData["sDODtlUOM"].InnerText;
            sUOMCode=xmlData["sUOMCode"].InnerText;
            nDODtlDiscPct=System.Convert.ToDecimal(xmlData["nDODtlDiscPct"].InnerText);
            nDODtlDiscAmt=System.Convert.ToDecimal(xmlData["nDODtlDiscAmt"].InnerText);
            sTaxCode=xmlData["sTaxCode"].InnerText;
            nDODtlTAmt=System.Convert.ToDecimal(xmlData["nDODtlTAmt"].InnerText);
            nDODtlTGst=System.Convert.ToDecimal(xmlData["nDODtlTGst"].InnerText);
            nDODtlTTotal=System.Convert.ToDecimal(xmlData["nDODtlTTotal"].InnerText);
            nDODtlAAmt=System.Convert.ToDecimal(xmlData["nDODtlAAmt"].InnerText);
            nDODtlAGst=System.Convert.ToDecimal(xmlData["nDODtlAGst"].InnerText);
            nDODtlATotal=System.Convert.ToDecimal(xmlData["nDODtlATotal"].InnerText);
            sDODtlRefNum=xmlData["sDODtlRefNum"].InnerText;
            iDODtlRefLine=ConvertToInt32(xmlData["iDODtlRefLine"].InnerText);
            sWarehouseCode=xmlData["sWarehouseCode"].InnerText;
            sStockLocation=xmlData["sStockLocation"].InnerText;
            sStockLot=xmlData["sStockLot"].InnerText;
            sJobCode=xmlData["sJobCode"].InnerText;
            sCostCode=xmlData["sCostCode"].InnerText;
            // Convert.ToBoolean accepts the "True" or "False" text that bool.ToString produced in
            // SaveAsXML.
            isDOItemInventory=System.Convert.ToBoolean(xmlData["isDOItemInventory"].InnerText);
            isDOItemRemark=System.Convert.ToBoolean(xmlData["isDOItemRemark"].InnerText);
            sDODtlRemark=xmlData["sDODtlRemark"].InnerText;
            sInsert_id = xmlData["sInsert_id"].InnerText;
            dtInsert_dt = xmlData["dtInsert_dt"].InnerText;
            sLastUpdate_id = xmlData["sLastUpdate_id"].InnerText;
            dtLastUpdate_dt = xmlData["dtLastUpdate_dt"].InnerText;
            iConcurrency_id=System.Convert.ToInt16(xmlData["iConcurrency_id"].InnerText);
        }

        /// <summary>
        /// Takes the highest existing key and adds one. For example, if MAX returns 41, the next
        /// key is 42. The query runs on Connection outside any transaction.
        /// </summary>
        public int GetNewPrimaryKey()
        {
            string strSQL;
            strSQL = "SELECT MAX(iDODtl_id) FROM jalrabexDODtl_Log";
            return ConvertToInt32(VALNOLIAUtility.ExecuteScalar(strSQL, Connection)) + 1; 
        }

        /// <summary>
        /// Same computation, but the scalar query runs through tr. It is reachable only through
        /// InsertSQL(SqlTransaction).
        /// </summary>
        private int GetNewPrimaryKey(SqlTransaction tr)
        {
            string strSQL;
            strSQL = "SELECT MAX(iDODtl_id) FROM jalrabexDODtl_Log";
            return ConvertToInt32(VALNOLIAUtility.ExecuteScalar(strSQL,tr)) + 1; 
        }

    } // end class
} // end namespace
