/*
 * Maps rows of the jalrabexSIDtl_Import table to one in-memory record and back. It builds SELECT,
 * INSERT, UPDATE and DELETE text by string concatenation and runs it through VALNOLIAUtility on
 * the inherited Connection. WhereFilterGet and OrderByFilterGet turn the current filter values,
 * plus the current iSIDtl_id or sCompanyCode, into clauses that SelectSQL, UpdateSQL and DeleteSQL
 * append. Query results land in the inherited m_DataSet, and FillProperties copies the row at
 * iDataTableIndex into the backing fields, so Open must run before Read, while LoadByPK fills the
 * fields at once. SaveAsXML and LoadFromXML carry the same fields through one XML element.
 */
using System;
using System.Xml;
using System.Data;
using System.Data.SqlClient;

namespace JALRABEX.BusinessLayer 
{
	#region SIDtl_ImportDC
	/// <summary>
	/// Holds one detail row's column values in private fields behind properties. Every SQL
	/// statement below names the table literally rather than reading TableName, so a table rename
	/// must change TableName and each SQL string together.
	/// </summary>
	public class SIDtl_ImportDC : ISCDDC 
	{    
		/// <summary>
		/// The three filters start as the enum default 0, which is SelectFilters.All,
		/// WhereFilters.None and OrderByFilters.None. A fresh instance therefore selects every row,
		/// with no ORDER BY, until a caller sets a filter.
		/// </summary>
		internal SelectFilters	m_SelectFilter = new SelectFilters();
		internal WhereFilters	m_WhereFilter	= new WhereFilters();
		internal OrderByFilters	m_OrderByFilter	= new OrderByFilters();
		/// <summary>
		/// Setting a filter only stores the value. The clause is built later, each time SelectSQL,
		/// UpdateSQL or DeleteSQL runs, from whatever iSIDtl_id or sCompanyCode holds at that
		/// moment.
		/// </summary>
		public	SelectFilters	SelectFilter
		{
			get{return m_SelectFilter;}
			set{m_SelectFilter = value;}
		} // SelectFilter
		public	WhereFilters	WhereFilter
		{
			get{return m_WhereFilter;}
			set{m_WhereFilter = value;}
		} // WhereFilter
		public	OrderByFilters	OrderByFilter
		{
			get{return m_OrderByFilter;}
			set{m_OrderByFilter = value;}
		} // OrderByFilter

        #region Constructors and Destructors

        /// <summary>
        /// Registers iSIDtl_id as the single key column in the inherited PKFields array. This name
        /// must match the column used by WhereFilterGet and by the MAX queries in GetNewPrimaryKey.
        /// </summary>
        public SIDtl_ImportDC()
        {
            PKFields = new string[1];
            PKFields[0] = "iSIDtl_id";
   
        }
        /// <summary>
        /// Chains to the parameterless constructor first so PKFields is set, then stores the
        /// connection that every query method in this class passes to VALNOLIAUtility.
        /// </summary>
        public SIDtl_ImportDC(SqlConnection cn)
            : this()
        {
            Connection = cn;
        }
        #endregion
		// non-mapped property
		internal bool 			m_PKGenerate		= true;
		/// <summary>
		/// The key field has no initializer, so it is 0 until it is set, filled from a row or read
		/// from XML.
		/// </summary>
		private int				m_iSIDtl_id;
		private string			m_sCompanyCode		= "";
		private string			m_sSINum		= "";
		private string			m_sSIDtlSN		= "";
		private string			m_sItemChart		= "";
		private string			m_sItemCode		= "";
		private string			m_sSIDtlDescription		= "";
		private decimal			m_nSIDtlQty		= 0;
		private decimal			m_nSIDtlPrice		= 0;
		private decimal			m_nSIDtlAmount		= 0;
		private string			m_sSIDtlUOM		= "";
		private string			m_sUOMCode		= "";
		private string			m_sTaxCode		= "";
		private decimal			m_nSIDtlTAmt		= 0;
		private decimal			m_nSIDtlTGst		= 0;
		private decimal			m_nSIDtlTTotal		= 0;
		private decimal			m_nSIDtlAAmt		= 0;
		private decimal			m_nSIDtlAGst		= 0;
		private decimal			m_nSIDtlATotal		= 0;
		private decimal			m_nSIDtlLAmt		= 0;
		private decimal			m_nSIDtlLGst		= 0;
		private decimal			m_nSIDtlLTotal		= 0;
		private string			m_sSIDtlRefNum		= "";
		private int				m_iSIDtlRefLine		= 0;
		private string			m_sDocuType		= "";
		private string			m_sSIDtlPermit		= "";
		private string			m_sWarehouseCode		= "";
		private string			m_sStockLocation		= "";
		private string			m_sStockLot		= "";
		private string			m_sJobCode		= "";
		private string			m_sCostCode		= "";
		private bool			m_isSIItemInventory		= false;
		private bool			m_isSIItemRemark		= false;
		private string			m_sSIChartDebit		= "";
		private string			m_sSIChartCredit		= "";
		private string			m_sSIChartTax		= "";
		private string			m_sSIDtlRemark		= "";
		private string			m_sInsert_id		= "";
		/// <summary>
		/// Both date columns are held as strings. Unlike the other string fields, they start as
		/// null rather than "" until they are set, filled from a row or read from XML.
		/// </summary>
		private string			m_dtInsert_dt;
		private string			m_sLastUpdate_id		= "";
		private string			m_dtLastUpdate_dt;
		/// <summary>
		/// Row version counter. InsertSQL resets it to 1 and UpdateSQL adds 1 before writing. After
		/// an insert and two updates through this class it reads 3.
		/// </summary>
		private short			m_iConcurrency_id		= 0;
		private int				m_iSI_id		= 0;
		// mapped property
		/// <summary>
		/// Allow to access PKGenerate property
		/// </summary>
		public bool PKGenerate
		{
			// m_PKGenerate defaults to true, so InsertSQL(int) overwrites iSIDtl_id with the
			// generated number. Setting this to false keeps the caller's key. InsertSQL() and
			// InsertSQL(SqlTransaction) still run the MAX query in that case, and the number is
			// discarded.
			get{return m_PKGenerate;}
			set{m_PKGenerate = value;}
		}

		/// <summary>
		/// Unlike the column setters, this one calls neither FieldToNull nor FieldToNotNull.
		/// InsertSQL and WhereFilterGet write the key as a bare number rather than through a value
		/// formatter.
		/// </summary>
		public	int				iSIDtl_id
		{
			get{return m_iSIDtl_id;}
			set{m_iSIDtl_id = value;}
		}
		/// <summary>
		/// Allow to acces TableName property
		/// </summary>
		public string TableName
		{
			// Returns the same literal table name that the SQL builders below embed directly; none
			// of them reads this property.
			get{return "jalrabexSIDtl_Import";}
		}
        
		/// <summary>
		/// Allow to access sCompanyCode property
		/// </summary>
		public	string			sCompanyCode
		{
			get{return m_sCompanyCode;}
			// This setter always calls FieldToNotNull, even for an empty string, so a blank
			// company code stays marked not-null. The sSINum, sInsert_id, sLastUpdate_id and both
			// date setters follow the same rule.
			set{m_sCompanyCode = value; FieldToNotNull("sCompanyCode");}
		}
		/// <summary>
		/// Allow to access sSINum property
		/// </summary>
		public	string			sSINum
		{
			get{return m_sSINum;}
			set{m_sSINum = value; FieldToNotNull("sSINum");}
		}
		/// <summary>
		/// Allow to access sSIDtlSN property
		/// </summary>
		public	string			sSIDtlSN
		{
			get{return m_sSIDtlSN;}
			set
			{
				m_sSIDtlSN = value;
				// Checking null before Trim avoids a NullReferenceException. Null, "" or
				// whitespace such as "   " go to FieldToNull, and anything else goes to
				// FieldToNotNull. The raw value, spaces included, is stored either way. Every
				// optional string setter below repeats this rule.
				if( value == null || value.Trim() == "" )
					FieldToNull("sSIDtlSN"); 
				else
					FieldToNotNull("sSIDtlSN");
			}
		}
		/// <summary>
		/// Allow to access sItemChart property
		/// </summary>
		public	string			sItemChart
		{
			get{return m_sItemChart;}
			set
			{
				m_sItemChart = value;
				if( value == null || value.Trim() == "" )
					FieldToNull("sItemChart"); 
				else
					FieldToNotNull("sItemChart");
			}
		}
		/// <summary>
		/// Allow to access sItemCode property
		/// </summary>
		public	string			sItemCode
		{
			get{return m_sItemCode;}
			set
			{
				m_sItemCode = value;
				if( value == null || value.Trim() == "" )
					FieldToNull("sItemCode"); 
				else
					FieldToNotNull("sItemCode");
			}
		}
		/// <summary>
		/// Allow to access sSIDtlDescription property
		/// </summary>
		public	string			sSIDtlDescription
		{
			get{return m_sSIDtlDescription;}
			set
			{
				m_sSIDtlDescription = value;
				if( value == null || value.Trim() == "" )
					FieldToNull("sSIDtlDescription"); 
				else
					FieldToNotNull("sSIDtlDescription");
			}
		}
		/// <summary>
		/// Allow to access nSIDtlQty property
		/// </summary>
		public	decimal			nSIDtlQty
		{
			get{return m_nSIDtlQty;}
			// Numeric and boolean setters mark the column not-null for any value, so setting 0 or
			// false still counts as an assigned value.
			set{m_nSIDtlQty = value; FieldToNotNull("nSIDtlQty");}
		}
		/// <summary>
		/// Allow to access nSIDtlPrice property
		/// </summary>
		public	decimal			nSIDtlPrice
		{
			get{return m_nSIDtlPrice;}
			set{m_nSIDtlPrice = value; FieldToNotNull("nSIDtlPrice");}
		}
		/// <summary>
		/// Allow to access nSIDtlAmount property
		/// </summary>
		public	decimal			nSIDtlAmount
		{
			get{return m_nSIDtlAmount;}
			set{m_nSIDtlAmount = value; FieldToNotNull("nSIDtlAmount");}
		}
		/// <summary>
		/// Allow to access sSIDtlUOM property
		/// </summary>
		public	string			sSIDtlUOM
		{
			get{return m_sSIDtlUOM;}
			set
			{
				m_sSIDtlUOM = value;
				if( value == null || value.Trim() == "" )
					FieldToNull("sSIDtlUOM"); 
				else
					FieldToNotNull("sSIDtlUOM");
			}
		}
		/// <summary>
		/// Allow to access sUOMCode property
		/// </summary>
		public	string			sUOMCode
		{
			get{return m_sUOMCode;}
			set
			{
				m_sUOMCode = value;
				if( value == null || value.Trim() == "" )
					FieldToNull("sUOMCode"); 
				else
					FieldToNotNull("sUOMCode");
			}
		}
		/// <summary>
		/// Allow to access sTaxCode property
		/// </summary>
		public	string			sTaxCode
		{
			get{return m_sTaxCode;}
			set
			{
				m_sTaxCode = value;
				if( value == null || value.Trim() == "" )
					FieldToNull("sTaxCode"); 
				else
					FieldToNotNull("sTaxCode");
			}
		}
		/// <summary>
		/// Allow to access nSIDtlTAmt property
		/// </summary>
		public	decimal			nSIDtlTAmt
		{
			get{return m_nSIDtlTAmt;}
			set{m_nSIDtlTAmt = value; FieldToNotNull("nSIDtlTAmt");}
		}
		/// <summary>
		/// Allow to access nSIDtlTGst property
		/// </summary>
		public	decimal			nSIDtlTGst
		{
			get{return m_nSIDtlTGst;}
			set{m_nSIDtlTGst = value; FieldToNotNull("nSIDtlTGst");}
		}
		/// <summary>
		/// Allow to access nSIDtlTTotal property
		/// </summary>
		public	decimal			nSIDtlTTotal
		{
			get{return m_nSIDtlTTotal;}
			set{m_nSIDtlTTotal = value; FieldToNotNull("nSIDtlTTotal");}
		}
		/// <summary>
		/// Allow to access nSIDtlAAmt property
		/// </summary>
		public	decimal			nSIDtlAAmt
		{
			get{return m_nSIDtlAAmt;}
			set{m_nSIDtlAAmt = value; FieldToNotNull("nSIDtlAAmt");}
		}
		/// <summary>
		/// Allow to access nSIDtlAGst property
		/// </summary>
		public	decimal			nSIDtlAGst
		{
			get{return m_nSIDtlAGst;}
			set{m_nSIDtlAGst = value; FieldToNotNull("nSIDtlAGst");}
		}
		/// <summary>
		/// Allow to access nSIDtlATotal property
		/// </summary>
		public	decimal			nSIDtlATotal
		{
			get{return m_nSIDtlATotal;}
			set{m_nSIDtlATotal = value; FieldToNotNull("nSIDtlATotal");}
		}
		/// <summary>
		/// Allow to access nSIDtlLAmt property
		/// </summary>
		public	decimal			nSIDtlLAmt
		{
			get{return m_nSIDtlLAmt;}
			set{m_nSIDtlLAmt = value; FieldToNotNull("nSIDtlLAmt");}
		}
		/// <summary>
		/// Allow to access nSIDtlLGst property
		/// </summary>
		public	decimal			nSIDtlLGst
		{
			get{return m_nSIDtlLGst;}
			set{m_nSIDtlLGst = value; FieldToNotNull("nSIDtlLGst");}
		}
		/// <summary>
		/// Allow to access nSIDtlLTotal property
		/// </summary>
		public	decimal			nSIDtlLTotal
		{
			get{return m_nSIDtlLTotal;}
			set{m_nSIDtlLTotal = value; FieldToNotNull("nSIDtlLTotal");}
		}
		/// <summary>
		/// Allow to access sSIDtlRefNum property
		/// </summary>
		public	string			sSIDtlRefNum
		{
			get{return m_sSIDtlRefNum;}
			set
			{
				m_sSIDtlRefNum = value;
				if( value == null || value.Trim() == "" )
					FieldToNull("sSIDtlRefNum"); 
				else
					FieldToNotNull("sSIDtlRefNum");
			}
		}
		/// <summary>
		/// Allow to access iSIDtlRefLine property
		/// </summary>
		public	int				iSIDtlRefLine
		{
			get{return m_iSIDtlRefLine;}
			set{m_iSIDtlRefLine = value; FieldToNotNull("iSIDtlRefLine");}
		}
		/// <summary>
		/// Allow to access sDocuType property
		/// </summary>
		public	string			sDocuType
		{
			get{return m_sDocuType;}
			set
			{
				m_sDocuType = value;
				if( value == null || value.Trim() == "" )
					FieldToNull("sDocuType"); 
				else
					FieldToNotNull("sDocuType");
			}
		}
		/// <summary>
		/// Allow to access sSIDtlPermit property
		/// </summary>
		public	string			sSIDtlPermit
		{
			get{return m_sSIDtlPermit;}
			set
			{
				m_sSIDtlPermit = value;
				if( value == null || value.Trim() == "" )
					FieldToNull("sSIDtlPermit"); 
				else
					FieldToNotNull("sSIDtlPermit");
			}
		}
		/// <summary>
		/// Allow to access sWarehouseCode property
		/// </summary>
		public	string			sWarehouseCode
		{
			get{return m_sWarehouseCode;}
			set
			{
				m_sWarehouseCode = value;
				if( value == null || value.Trim() == "" )
					FieldToNull("sWarehouseCode"); 
				else
					FieldToNotNull("sWarehouseCode");
			}
		}
		/// <summary>
		/// Allow to access sStockLocation property
		/// </summary>
		public	string			sStockLocation
		{
			get{return m_sStockLocation;}
			set
			{
				m_sStockLocation = value;
				if( value == null || value.Trim() == "" )
					FieldToNull("sStockLocation"); 
				else
					FieldToNotNull("sStockLocation");
			}
		}
		/// <summary>
		/// Allow to access sStockLot property
		/// </summary>
		public	string			sStockLot
		{
			get{return m_sStockLot;}
			set
			{
				m_sStockLot = value;
				if( value == null || value.Trim() == "" )
					FieldToNull("sStockLot"); 
				else
					FieldToNotNull("sStockLot");
			}
		}
		/// <summary>
		/// Allow to access sJobCode property
		/// </summary>
		public	string			sJobCode
		{
			get{return m_sJobCode;}
			set
			{
				m_sJobCode = value;
				if( value == null || value.Trim() == "" )
					FieldToNull("sJobCode"); 
				else
					FieldToNotNull("sJobCode");
			}
		}
		/// <summary>
		/// Allow to access sCostCode property
		/// </summary>
		public	string			sCostCode
		{
			get{return m_sCostCode;}
			set
			{
				m_sCostCode = value;
				if( value == null || value.Trim() == "" )
					FieldToNull("sCostCode"); 
				else
					FieldToNotNull("sCostCode");
			}
		}
		/// <summary>
		/// Allow to access isSIItemInventory property
		/// </summary>
		public	bool			isSIItemInventory
		{
			get{return m_isSIItemInventory;}
			set{m_isSIItemInventory = value; FieldToNotNull("isSIItemInventory");}
		}
		/// <summary>
		/// Allow to access isSIItemRemark property
		/// </summary>
		public	bool			isSIItemRemark
		{
			get{return m_isSIItemRemark;}
			set{m_isSIItemRemark = value; FieldToNotNull("isSIItemRemark");}
		}
		/// <summary>
		/// Allow to access sSIChartDebit property
		/// </summary>
		public	string			sSIChartDebit
		{
			get{return m_sSIChartDebit;}
			set
			{
				m_sSIChartDebit = value;
				if( value == null || value.Trim() == "" )
					FieldToNull("sSIChartDebit"); 
				else
					FieldToNotNull("sSIChartDebit");
			}
		}
		/// <summary>
		/// Allow to access sSIChartCredit property
		/// </summary>
		public	string			sSIChartCredit
		{
			get{return m_sSIChartCredit;}
			set
			{
				m_sSIChartCredit = value;
				if( value == null || value.Trim() == "" )
					FieldToNull("sSIChartCredit"); 
				else
					FieldToNotNull("sSIChartCredit");
			}
		}
		/// <summary>
		/// Allow to access sSIChartTax property
		/// </summary>
		public	string			sSIChartTax
		{
			get{return m_sSIChartTax;}
			set
			{
				m_sSIChartTax = value;
				if( value == null || value.Trim() == "" )
					FieldToNull("sSIChartTax"); 
				else
					FieldToNotNull("sSIChartTax");
			}
		}
		/// <summary>
		/// Allow to access sSIDtlRemark property
		/// </summary>
		public	string			sSIDtlRemark
		{
			get{return m_sSIDtlRemark;}
			set
			{
				m_sSIDtlRemark = value;
				if( value == null || value.Trim() == "" )
					FieldToNull("sSIDtlRemark"); 
				else
					FieldToNotNull("sSIDtlRemark");
			}
		}
		/// <summary>
		/// Allow to access sInsert_id property
		/// </summary>
		public	string			sInsert_id
		{
			get{return m_sInsert_id;}
			set{m_sInsert_id = value; FieldToNotNull("sInsert_id");}
		}
		/// <summary>
		/// Allow to access dtInsert_dt property
		/// </summary>
		public	string			dtInsert_dt
		{
			get{return m_dtInsert_dt;}
			// The date arrives as plain text and is marked not-null even when empty. This setter
			// does no parsing or checking; the text is handed unchanged to DateTimeToSQLCMDValue
			// in InsertSQL and UpdateSQL.
			set{m_dtInsert_dt = value; FieldToNotNull("dtInsert_dt");}
		}
		/// <summary>
		/// Allow to access sLastUpdate_id property
		/// </summary>
		public	string			sLastUpdate_id
		{
			get{return m_sLastUpdate_id;}
			set{m_sLastUpdate_id = value; FieldToNotNull("sLastUpdate_id");}
		}
		/// <summary>
		/// Allow to access dtLastUpdate_dt property
		/// </summary>
		public	string			dtLastUpdate_dt
		{
			get{return m_dtLastUpdate_dt;}
			set{m_dtLastUpdate_dt = value; FieldToNotNull("dtLastUpdate_dt");}
		}
		/// <summary>
		/// Allow to access iConcurrency_id property
		/// </summary>
		public	short			iConcurrency_id
		{
			get{return m_iConcurrency_id;}
			// A value set here does not survive a save as given: InsertSQL forces it to 1, and
			// UpdateSQL adds 1 to whatever it holds.
			set{m_iConcurrency_id = value; FieldToNotNull("iConcurrency_id");}
		}
		/// <summary>
		/// Allow to access iSI_id property
		/// </summary>
		public	int				iSI_id
		{
			get{return m_iSI_id;}
			// Stored as an int and written through Int32ToSQLCMDValue. Like the other numeric
			// columns, it is marked not-null even when it is 0.
			set{m_iSI_id = value; FieldToNotNull("iSI_id");}
		}

                /// <summary>
                /// Replaces the where filter with PrimaryKey and the key with iPK. Both stay
                /// changed after the call and affect later SelectSQL, UpdateSQL or DeleteSQL calls.
                /// Any order filter already set is still appended to the SELECT.
                /// </summary>
                public virtual void LoadByPK(int iPK)
        {
            
            // select where within PK
            this.WhereFilter = WhereFilters.PrimaryKey;
            this.iSIDtl_id = iPK;
            this.m_DataSet = VALNOLIAUtility.getDataSet(this.SelectSQL(), Connection);
            // because it's supposed to be a PK we don't want 
            // more than one row but still test
            this.m_TotalRows = m_DataSet.Tables[0].Rows.Count;
            // Exactly one row points the index at row 0, while zero rows or duplicates set it to
            // -1. FillProperties runs in both cases, so callers should test RowCount() == 1 to
            // know a row was found. For example, an iPK of 7 with no match gives m_TotalRows 0 and
            // index -1.
            if(m_TotalRows == 1)
                iDataTableIndex = 0;
            else
                iDataTableIndex = -1;

            // fill the properties
            this.FillProperties();
        }//LoadByPK
        public virtual void Insert()
        {
            
            InsertInOwnTransaction();
        }//Insert
        /// <summary>
        /// Points the WHERE clause at iPK, then writes every non-key property over that row.
        /// UpdateSQL raises iConcurrency_id in memory as it builds the text. An object loaded with
        /// version 3 holds 4 afterwards, and the statement sets the row to 4.
        /// </summary>
        public virtual void UpdateByPK(int iPK)
        {
            
            this.WhereFilter = WhereFilters.PrimaryKey;
            this.iSIDtl_id = iPK;

            VALNOLIAUtility.ExecuteNonQuery(this.UpdateSQL(), Connection);
        }//UpdateByPK
        /// <summary>
        /// Changes WhereFilter and iSIDtl_id exactly as LoadByPK does, so the object still points
        /// at the deleted key afterwards.
        /// </summary>
        public virtual void DeleteByPK(int iPK)
        {
            
            this.WhereFilter = WhereFilters.PrimaryKey;
            this.iSIDtl_id = iPK;

            VALNOLIAUtility.ExecuteNonQuery(this.DeleteSQL(), Connection);
        }//DeleteByPK
        /// <summary>
        /// Uses whatever WhereFilter is current. With the default None, WhereFilterGet returns an
        /// empty string, the DELETE has no WHERE clause, and every row of the table is affected.
        /// </summary>
        public virtual void Delete(bool isZeroRowsOK)
        {
            VALNOLIAUtility.ExecuteNonQuery(this.DeleteSQL(), Connection);
        }//Delete

        /// <summary>
        /// Resets the row pointer to 0 before querying, so a second Open starts over. It fills no
        /// properties, and the fields keep their old values until the first Read.
        /// </summary>
        public void Open(bool isUseBuffer)
        {
            // always start at the first row. 
            iDataTableIndex = 0;
            // run the query on the data source
            if(isUseBuffer)
                m_DataSet = VALNOLIAUtility.getDataSetBuffer(this.SelectSQL(), Connection);
            else
                m_DataSet = VALNOLIAUtility.getDataSet(this.SelectSQL(), Connection);

            // how many records to retrieve
            m_TotalRows  = m_DataSet.Tables[0].Rows.Count;

        }//Open
        /// <summary>
        /// Loads the row at the pointer, then advances it. With 3 rows the pointer goes 0, 1, 2,
        /// and the fourth call sees 3 &gt; 2 and returns false. With 0 rows the first call sees 0
        /// &gt; -1 and returns false. The limit comes from m_DataSet directly, not from
        /// m_TotalRows.
        /// </summary>
        public bool Read()
        {
            // no more rows past the total rows
            if(iDataTableIndex > m_DataSet.Tables[0].Rows.Count - 1)
                return false;
            else
            {
                // set the properties to the row in the row set
                FillProperties();
                // to be ready for the next get, move the record pointer down
                iDataTableIndex++;
                // Because the pointer is advanced after filling, the properties describe the row
                // just returned until the next Read.
                return true;
            }
        }//Read
        /// <summary>
        /// Reruns the current SELECT and replaces m_DataSet, but leaves m_TotalRows and
        /// iDataTableIndex unchanged. RowCount() then still reports the previous query, and the
        /// next Read continues from the old pointer over the new rows.
        /// </summary>
        public DataSet GetDataSet()
        {
            this.m_DataSet = VALNOLIAUtility.getDataSet(this.SelectSQL(), Connection);
            return this.m_DataSet;
        }

        /// <summary>
        /// The custom select returns VALNOLIASelectCustom as the whole statement, so no where or
        /// order clause is appended. Any other value, including All, builds SELECT * with both
        /// clauses. With both filters set to sCompanyCode, the result is the SELECT, then WHERE
        /// sCompanyCode = '…', then ORDER BY sCompanyCode.
        /// </summary>
        public override string SelectSQL()
        {
            // pull in any custom where filter and load it in the new string
            switch (m_SelectFilter)
            {
                
                case SelectFilters.ISCDSelectCustom:
                    return VALNOLIASelectCustom;
                    
                default:
                    // this is generally the "all" option.
                    return "SELECT * FROM jalrabexSIDtl_Import " + this.WhereFilterGet() 
                        + this.OrderByFilterGet();
            }

        }//SelectSQL

        public override string InsertSQL()
        {
            // Always runs the MAX query for a fresh number, even when PKGenerate is false and
            // InsertSQL(int) ignores it.
            return InsertSQL(this.GetNewPrimaryKey());
        }
        
        /// <summary>
        /// Gets the key inside the caller's transaction through the locking overload of
        /// GetNewPrimaryKey. Another transaction running the same query waits instead of computing
        /// the same number.
        /// </summary>
        public override string InsertSQL(SqlTransaction tr)
        {
            return InsertSQL(this.GetNewPrimaryKey(tr));
        }


        public override string InsertSQL(int iNextID)
        {
            // Assigns through the property, so the column is marked not-null and every inserted
            // row starts at version 1, whatever the field held before.
            iConcurrency_id = 1;
            // if PKGenerate, load the next PK id
            if (m_PKGenerate)
                m_iSIDtl_id = iNextID;

            
            // The column list and the VALUES list must match in order and count. Adding a column
            // means adding it to both lists and also to UpdateSQL, FillProperties, SaveAsXML and
            // LoadFromXML.
            string sSQL = "INSERT INTO jalrabexSIDtl_Import (iSIDtl_id";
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
            sSQL += ", iSI_id";
            // The key is concatenated as a bare integer, while every other value goes through a
            // formatter that also receives its column name.
            sSQL += ") VALUES (" + m_iSIDtl_id;
            sSQL += ", " + this.StringToSQLCMDValue("sCompanyCode", sCompanyCode);
            sSQL += ", " + this.StringToSQLCMDValue("sSINum", sSINum);
            sSQL += ", " + this.StringToSQLCMDValue("sSIDtlSN", sSIDtlSN);
            sSQL += ", " + this.StringToSQLCMDValue("sItemChart", sItemChart);
            sSQL += ", " + this.StringToSQLCMDValue("sItemCode", sItemCode);
            sSQL += ", " + this.StringToSQLCMDValue("sSIDtlDescription", sSIDtlDescription);
            // Decimal columns are formatted by DoubleToSQLCMDValue here and in UpdateSQL, so both
            // statements encode these amounts the same way.
            sSQL += ", " + this.DoubleToSQLCMDValue("nSIDtlQty", nSIDtlQty);
            sSQL += ", " + this.DoubleToSQLCMDValue("nSIDtlPrice", nSIDtlPrice);
            sSQL += ", " + this.DoubleToSQLCMDValue("nSIDtlAmount", nSIDtlAmount);
            sSQL += ", " + this.StringToSQLCMDValue("sSIDtlUOM", sSIDtlUOM);
            sSQL += ", " + this.StringToSQLCMDValue("sUOMCode", sUOMCode);
            sSQL += ", " + this.StringToSQLCMDValue("sTaxCode", sTaxCode);
            sSQL += ", " + this.DoubleToSQLCMDValue("nSIDtlTAmt", nSIDtlTAmt);
            sSQL += ", " + this.DoubleToSQLCMDValue("nSIDtlTGst", nSIDtlTGst);
            sSQL += ", " + this.DoubleToSQLCMDValue("nSIDtlTTotal", nSIDtlTTotal);
            sSQL += ", " + this.DoubleToSQLCMDValue("nSIDtlAAmt", nSIDtlAAmt);
            sSQL += ", " + this.DoubleToSQLCMDValue("nSIDtlAGst", nSIDtlAGst);
            sSQL += ", " + this.DoubleToSQLCMDValue("nSIDtlATotal", nSIDtlATotal);
            sSQL += ", " + this.DoubleToSQLCMDValue("nSIDtlLAmt", nSIDtlLAmt);
            sSQL += ", " + this.DoubleToSQLCMDValue("nSIDtlLGst", nSIDtlLGst);
            sSQL += ", " + this.DoubleToSQLCMDValue("nSIDtlLTotal", nSIDtlLTotal);
            sSQL += ", " + this.StringToSQLCMDValue("sSIDtlRefNum", sSIDtlRefNum);
            sSQL += ", " + this.Int32ToSQLCMDValue("iSIDtlRefLine", iSIDtlRefLine);
            sSQL += ", " + this.StringToSQLCMDValue("sDocuType", sDocuType);
            sSQL += ", " + this.StringToSQLCMDValue("sSIDtlPermit", sSIDtlPermit);
            sSQL += ", " + this.StringToSQLCMDValue("sWarehouseCode", sWarehouseCode);
            sSQL += ", " + this.StringToSQLCMDValue("sStockLocation", sStockLocation);
            sSQL += ", " + this.StringToSQLCMDValue("sStockLot", sStockLot);
            sSQL += ", " + this.StringToSQLCMDValue("sJobCode", sJobCode);
            sSQL += ", " + this.StringToSQLCMDValue("sCostCode", sCostCode);
            sSQL += ", " + this.BoolToSQLCMDValue("isSIItemInventory", isSIItemInventory);
            sSQL += ", " + this.BoolToSQLCMDValue("isSIItemRemark", isSIItemRemark);
            sSQL += ", " + this.StringToSQLCMDValue("sSIChartDebit", sSIChartDebit);
            sSQL += ", " + this.StringToSQLCMDValue("sSIChartCredit", sSIChartCredit);
            sSQL += ", " + this.StringToSQLCMDValue("sSIChartTax", sSIChartTax);
            sSQL += ", " + this.StringToSQLCMDValue("sSIDtlRemark", sSIDtlRemark);
            sSQL += ", " + this.StringToSQLCMDValue("sInsert_id", sInsert_id);
            // The stored date string is passed as is. It may still be null if the field was never
            // set, filled or read from XML.
            sSQL += ", " + this.DateTimeToSQLCMDValue("dtInsert_dt", dtInsert_dt);
            sSQL += ", " + this.StringToSQLCMDValue("sLastUpdate_id", sLastUpdate_id);
            sSQL += ", " + this.DateTimeToSQLCMDValue("dtLastUpdate_dt", dtLastUpdate_dt);
            sSQL += ", " + this.Int16ToSQLCMDValue("iConcurrency_id", iConcurrency_id);
            sSQL += ", " + this.Int32ToSQLCMDValue("iSI_id", iSI_id);
            sSQL += ")";
            return sSQL;

        }//InsertSQL
        public override string UpdateSQL()
        {
            // Incremented before the SET list is built so the statement writes the new value.
            // Calling UpdateSQL twice without reloading raises it twice. Because it is a short,
            // 32767 + 1 becomes -32768 in C#'s default unchecked context.
            iConcurrency_id += 1;
            // update the incremented
            string sRetVal ="UPDATE jalrabexSIDtl_Import SET ";
            // The key column is left out of the SET list and appears only in the WHERE clause, so
            // UpdateSQL never changes a row's key.
            sRetVal += "sCompanyCode = " + this.StringToSQLCMDValue("sCompanyCode", sCompanyCode) + ", ";
            sRetVal += "sSINum = " + this.StringToSQLCMDValue("sSINum", sSINum) + ", ";
            sRetVal += "sSIDtlSN = " + this.StringToSQLCMDValue("sSIDtlSN", sSIDtlSN) + ", ";
            sRetVal += "sItemChart = " + this.StringToSQLCMDValue("sItemChart", sItemChart) + ", ";
            sRetVal += "sItemCode = " + this.StringToSQLCMDValue("sItemCode", sItemCode) + ", ";
            sRetVal += "sSIDtlDescription = " + this.StringToSQLCMDValue("sSIDtlDescription", sSIDtlDescription) + ", ";
            sRetVal += "nSIDtlQty = " + this.DoubleToSQLCMDValue("nSIDtlQty", nSIDtlQty) + ", ";
            sRetVal += "nSIDtlPrice = " + this.DoubleToSQLCMDValue("nSIDtlPrice", nSIDtlPrice) + ", ";
            sRetVal += "nSIDtlAmount = " + this.DoubleToSQLCMDValue("nSIDtlAmount", nSIDtlAmount) + ", ";
            sRetVal += "sSIDtlUOM = " + this.StringToSQLCMDValue("sSIDtlUOM", sSIDtlUOM) + ", ";
            sRetVal += "sUOMCode = " + this.StringToSQLCMDValue("sUOMCode", sUOMCode) + ", ";
            sRetVal += "sTaxCode = " + this.StringToSQLCMDValue("sTaxCode", sTaxCode) + ", ";
            sRetVal += "nSIDtlTAmt = " + this.DoubleToSQLCMDValue("nSIDtlTAmt", nSIDtlTAmt) + ", ";
            sRetVal += "nSIDtlTGst = " + this.DoubleToSQLCMDValue("nSIDtlTGst", nSIDtlTGst) + ", ";
            sRetVal += "nSIDtlTTotal = " + this.DoubleToSQLCMDValue("nSIDtlTTotal", nSIDtlTTotal) + ", ";
            sRetVal += "nSIDtlAAmt = " + this.DoubleToSQLCMDValue("nSIDtlAAmt", nSIDtlAAmt) + ", ";
            sRetVal += "nSIDtlAGst = " + this.DoubleToSQLCMDValue("nSIDtlAGst", nSIDtlAGst) + ", ";
            sRetVal += "nSIDtlATotal = " + this.DoubleToSQLCMDValue("nSIDtlATotal", nSIDtlATotal) + ", ";
            sRetVal += "nSIDtlLAmt = " + this.DoubleToSQLCMDValue("nSIDtlLAmt", nSIDtlLAmt) + ", ";
            sRetVal += "nSIDtlLGst = " + this.DoubleToSQLCMDValue("nSIDtlLGst", nSIDtlLGst) + ", ";
            sRetVal += "nSIDtlLTotal = " + this.DoubleToSQLCMDValue("nSIDtlLTotal", nSIDtlLTotal) + ", ";
            sRetVal += "sSIDtlRefNum = " + this.StringToSQLCMDValue("sSIDtlRefNum", sSIDtlRefNum) + ", ";
            sRetVal += "iSIDtlRefLine = " + this.Int32ToSQLCMDValue("iSIDtlRefLine", iSIDtlRefLine) + ", ";
            sRetVal += "sDocuType = " + this.StringToSQLCMDValue("sDocuType", sDocuType) + ", ";
            sRetVal += "sSIDtlPermit = " + this.StringToSQLCMDValue("sSIDtlPermit", sSIDtlPermit) + ", ";
            sRetVal += "sWarehouseCode = " + this.StringToSQLCMDValue("sWarehouseCode", sWarehouseCode) + ", ";
            sRetVal += "sStockLocation = " + this.StringToSQLCMDValue("sStockLocation", sStockLocation) + ", ";
            sRetVal += "sStockLot = " + this.StringToSQLCMDValue("sStockLot", sStockLot) + ", ";
            sRetVal += "sJobCode = " + this.StringToSQLCMDValue("sJobCode", sJobCode) + ", ";
            sRetVal += "sCostCode = " + this.StringToSQLCMDValue("sCostCode", sCostCode) + ", ";
            sRetVal += "isSIItemInventory = " + this.BoolToSQLCMDValue("isSIItemInventory", isSIItemInventory) + ", ";
            sRetVal += "isSIItemRemark = " + this.BoolToSQLCMDValue("isSIItemRemark", isSIItemRemark) + ", ";
            sRetVal += "sSIChartDebit = " + this.StringToSQLCMDValue("sSIChartDebit", sSIChartDebit) + ", ";
            sRetVal += "sSIChartCredit = " + this.StringToSQLCMDValue("sSIChartCredit", sSIChartCredit) + ", ";
            sRetVal += "sSIChartTax = " + this.StringToSQLCMDValue("sSIChartTax", sSIChartTax) + ", ";
            sRetVal += "sSIDtlRemark = " + this.StringToSQLCMDValue("sSIDtlRemark", sSIDtlRemark) + ", ";
            sRetVal += "sInsert_id = " + this.StringToSQLCMDValue("sInsert_id", sInsert_id) + ", ";
            sRetVal += "dtInsert_dt = " + this.DateTimeToSQLCMDValue("dtInsert_dt", dtInsert_dt) + ", ";
            sRetVal += "sLastUpdate_id = " + this.StringToSQLCMDValue("sLastUpdate_id", sLastUpdate_id) + ", ";
            sRetVal += "dtLastUpdate_dt = " + this.DateTimeToSQLCMDValue("dtLastUpdate_dt", dtLastUpdate_dt) + ", ";
            sRetVal += "iConcurrency_id = " + this.Int16ToSQLCMDValue("iConcurrency_id", iConcurrency_id) + ", ";
            sRetVal += "iSI_id = " + this.Int32ToSQLCMDValue("iSI_id", iSI_id) + ", ";
            // Every SET item ends with ", ", so dropping the last two characters removes the
            // trailing separator before the WHERE clause is appended. With filter None nothing is
            // appended, and the UPDATE covers every row.
            sRetVal = sRetVal.Substring(0, sRetVal.Length-2) + this.WhereFilterGet();
            return sRetVal;
        }

        public override string DeleteSQL()
        {
            // The table name ends with a space and WhereFilterGet adds its own leading space,
            // giving two spaces, which SQL accepts.
            string sSQL = "DELETE FROM jalrabexSIDtl_Import ";
            sSQL += this.WhereFilterGet();
            return sSQL;
        }
                /// <summary>
        /// Evaluate the WhereFilter value and translate it to a proper SQL WHERE
        /// </summary>

        public string WhereFilterGet()
        {
            switch (m_WhereFilter)
            {
                
                // The company code passes through ConvertStringForSQL and is then wrapped in
                // single quotes. The key cases below write the integer unquoted.
                case WhereFilters.sCompanyCode:
                    return " WHERE sCompanyCode = '" + ConvertStringForSQL(sCompanyCode) + "'";
                    
                // Both key filters produce the same clause against iSIDtl_id.
                case WhereFilters.PK_jalrabexSIDtl_Import:
                    return " WHERE iSIDtl_id = " + iSIDtl_id;
                    
                // Only a space is prefixed, so any filtering VALNOLIAWhereCustom text must start
                // with the WHERE keyword itself. The custom ORDER BY case, by contrast, supplies
                // its keyword for the caller.
                case WhereFilters.ISCDWhereCustom:
                    // build a custom where clause
                    return " " + VALNOLIAWhereCustom;
                    
                case WhereFilters.PrimaryKey:
                    return " WHERE iSIDtl_id = " + iSIDtl_id;
                    
                case WhereFilters.None:
                    return "";
                    
                // A value outside the named members, such as (WhereFilters)3, yields a condition
                // no row meets. A SELECT then returns nothing, and an UPDATE or DELETE changes
                // nothing.
                default:    // unknown filter, select nothing
                    return " WHERE 0 = 1";
            }

        }//WhereFilterGet
        /// <summary>
        /// Evaluate the OrderByFilter value and translate it to a proper SQL ORDER BY
        /// </summary>
        public string OrderByFilterGet()
        {
            switch (m_OrderByFilter)
            {
                
                case OrderByFilters.sCompanyCode:
                    return " ORDER BY sCompanyCode";
                    
                // The custom text is placed after " ORDER BY ", so it must hold only the column
                // list. An empty custom string leaves a bare ORDER BY.
                case OrderByFilters.ISCDOrderByCustom:
                    // build a custom order by clause
                    return " ORDER BY " + VALNOLIAOrderByCustom;
                    
                case OrderByFilters.None:    // no order by clause
                    return "";
                    
                // Unknown order filters add no clause, unlike unknown where filters, which match
                // no rows.
                default:
                    return "";
            }

        }//OrderByFilterGet
        /// <summary>
        /// Reports the count stored by the last LoadByPK or Open; GetDataSet does not update it.
        /// </summary>
        public int RowCount()
        {
            return this.m_TotalRows;
        }//RowCount
        /// <summary>
        /// Fill the class properties from the dataset record pointed to by the DataTableIndex
        /// </summary>
        private void FillProperties()
        {
            // AllFieldToNull runs before any column is read. Values are then written to the
            // backing fields directly, bypassing the property setters and their FieldToNull or
            // FieldToNotNull calls.
            this.AllFieldToNull();
            // get each buffer from the master buffer list, 
            // convert to its type, and fill the DC
            m_iSIDtl_id = this.FieldToInt32("iSIDtl_id");
            m_sCompanyCode = this.FieldToString("sCompanyCode");
            m_sSINum = this.FieldToString("sSINum");
            m_sSIDtlSN = this.FieldToString("sSIDtlSN");
            m_sItemChart = this.FieldToString("sItemChart");
            m_sItemCode = this.FieldToString("sItemCode");
            m_sSIDtlDescription = this.FieldToString("sSIDtlDescription");
            m_nSIDtlQty = this.FieldToDouble("nSIDtlQty");
            m_nSIDtlPrice = this.FieldToDouble("nSIDtlPrice");
            m_nSIDtlAmount = this.FieldToDouble("nSIDtlAmount");
            m_sSIDtlUOM = this.FieldToString("sSIDtlUOM");
            m_sUOMCode = this.FieldToString("sUOMCode");
            m_sTaxCode = this.FieldToString("sTaxCode");
            m_nSIDtlTAmt = this.FieldToDouble("nSIDtlTAmt");
            m_nSIDtlTGst = this.FieldToDouble("nSIDtlTGst");
            m_nSIDtlTTotal = this.FieldToDouble("nSIDtlTTotal");
            m_nSIDtlAAmt = this.FieldToDouble("nSIDtlAAmt");
            m_nSIDtlAGst = this.FieldToDouble("nSIDtlAGst");
            m_nSIDtlATotal = this.FieldToDouble("nSIDtlATotal");
            m_nSIDtlLAmt = this.FieldToDouble("nSIDtlLAmt");
            m_nSIDtlLGst = this.FieldToDouble("nSIDtlLGst");
            m_nSIDtlLTotal = this.FieldToDouble("nSIDtlLTotal");
            m_sSIDtlRefNum = this.FieldToString("sSIDtlRefNum");
            m_iSIDtlRefLine = this.FieldToInt32("iSIDtlRefLine");
            m_sDocuType = this.FieldToString("sDocuType");
            m_sSIDtlPermit = this.FieldToString("sSIDtlPermit");
            m_sWarehouseCode = this.FieldToString("sWarehouseCode");
            m_sStockLocation = this.FieldToString("sStockLocation");
            m_sStockLot = this.FieldToString("sStockLot");
            m_sJobCode = this.FieldToString("sJobCode");
            m_sCostCode = this.FieldToString("sCostCode");
            m_isSIItemInventory = this.FieldToBool("isSIItemInventory");
            m_isSIItemRemark = this.FieldToBool("isSIItemRemark");
            m_sSIChartDebit = this.FieldToString("sSIChartDebit");
            m_sSIChartCredit = this.FieldToString("sSIChartCredit");
            m_sSIChartTax = this.FieldToString("sSIChartTax");
            m_sSIDtlRemark = this.FieldToString("sSIDtlRemark");
            m_sInsert_id = this.FieldToString("sInsert_id");
            // Date columns come back through FieldToDateTime into the string fields, so the
            // in-memory dates stay as text.
            m_dtInsert_dt = this.FieldToDateTime("dtInsert_dt");
            m_sLastUpdate_id = this.FieldToString("sLastUpdate_id");
            
            m_dtLastUpdate_dt = this.FieldToDateTime("dtLastUpdate_dt");

            
            m_iConcurrency_id = this.FieldToInt16("iConcurrency_id");
            m_iSI_id = this.FieldToInt32("iSI_id");

        }

        /// <summary>
        /// Serialize the DC properties to an open XmlWriter
        /// </summary>
        public void SaveAsXML(XmlWriter xmlw)
        {
            // Writes the key as an attribute of the SIDtl_Import element and every other field as
            // a child element in a fixed order. LoadFromXML looks elements up by name, so their
            // order does not matter when reading.
            xmlw.WriteStartElement("SIDtl_Import");
            xmlw.WriteAttributeString("iSIDtl_id", m_iSIDtl_id.ToString());
            xmlw.WriteElementString("sCompanyCode", 	m_sCompanyCode); 	// string
            xmlw.WriteElementString("sSINum", 	m_sSINum); 	// string
            xmlw.WriteElementString("sSIDtlSN", 	m_sSIDtlSN); 	// string
            xmlw.WriteElementString("sItemChart", 	m_sItemChart); 	// string
            xmlw.WriteElementString("sItemCode", 	m_sItemCode); 	// string
            xmlw.WriteElementString("sSIDtlDescription", 	m_sSIDtlDescription); 	// string
            // decimal.ToString() with no arguments uses the current culture, so the decimal
            // separator in the XML follows the writing thread's culture.
            xmlw.WriteElementString("nSIDtlQty", 	m_nSIDtlQty.ToString()); 	// decimal
            xmlw.WriteElementString("nSIDtlPrice", 	m_nSIDtlPrice.ToString()); 	// decimal
            xmlw.WriteElementString("nSIDtlAmount", 	m_nSIDtlAmount.ToString()); 	// decimal
            xmlw.WriteElementString("sSIDtlUOM", 	m_sSIDtlUOM); 	// string
            xmlw.WriteElementString("sUOMCode", 	m_sUOMCode); 	// string
            xmlw.WriteElementString("sTaxCode", 	m_sTaxCode); 	// string
            xmlw.WriteElementString("nSIDtlTAmt", 	m_nSIDtlTAmt.ToString()); 	// decimal
            xmlw.WriteElementString("nSIDtlTGst", 	m_nSIDtlTGst.ToString()); 	// decimal
            xmlw.WriteElementString("nSIDtlTTotal", 	m_nSIDtlTTotal.ToString()); 	// decimal
            xmlw.WriteElementString("nSIDtlAAmt", 	m_nSIDtlAAmt.ToString()); 	// decimal
            xmlw.WriteElementString("nSIDtlAGst", 	m_nSIDtlAGst.ToString()); 	// decimal
            xmlw.WriteElementString("nSIDtlATotal", 	m_nSIDtlATotal.ToString()); 	// decimal
            xmlw.WriteElementString("nSIDtlLAmt", 	m_nSIDtlLAmt.ToString()); 	// decimal
            xmlw.WriteElementString("nSIDtlLGst", 	m_nSIDtlLGst.ToString()); 	// decimal
            xmlw.WriteElementString("nSIDtlLTotal", 	m_nSIDtlLTotal.ToString()); 	// decimal
            xmlw.WriteElementString("sSIDtlRefNum", 	m_sSIDtlRefNum); 	// string
            xmlw.WriteElementString("iSIDtlRefLine", 	m_iSIDtlRefLine.ToString()); 	// int
            xmlw.WriteElementString("sDocuType", 	m_sDocuType); 	// string
            xmlw.WriteElementString("sSIDtlPermit", 	m_sSIDtlPermit); 	// string
            xmlw.WriteElementString("sWarehouseCode", 	m_sWarehouseCode); 	// string
            xmlw.WriteElementString("sStockLocation", 	m_sStockLocation); 	// string
            xmlw.WriteElementString("sStockLot", 	m_sStockLot); 	// string
            xmlw.WriteElementString("sJobCode", 	m_sJobCode); 	// string
            xmlw.WriteElementString("sCostCode", 	m_sCostCode); 	// string
            // bool.ToString() writes "True" or "False", which Convert.ToBoolean in LoadFromXML
            // parses back.
            xmlw.WriteElementString("isSIItemInventory", 	m_isSIItemInventory.ToString()); 	// bool
            xmlw.WriteElementString("isSIItemRemark", 	m_isSIItemRemark.ToString()); 	// bool
            xmlw.WriteElementString("sSIChartDebit", 	m_sSIChartDebit); 	// string
            xmlw.WriteElementString("sSIChartCredit", 	m_sSIChartCredit); 	// string
            xmlw.WriteElementString("sSIChartTax", 	m_sSIChartTax); 	// string
            xmlw.WriteElementString("sSIDtlRemark", 	m_sSIDtlRemark); 	// string
            xmlw.WriteElementString("sInsert_id", 	m_sInsert_id); 	// string
            // Date strings are written as stored; a field never set or filled is null at this
            // point.
            xmlw.WriteElementString("dtInsert_dt", 	m_dtInsert_dt); 	// datetime
            xmlw.WriteElementString("sLastUpdate_id", 	m_sLastUpdate_id); 	// string
            xmlw.WriteElementString("dtLastUpdate_dt", 	m_dtLastUpdate_dt); 	// datetime
            xmlw.WriteElementString("iConcurrency_id", 	m_iConcurrency_id.ToString()); 	// short
            xmlw.WriteElementString("iSI_id", 	m_iSI_id.ToString()); 	// int

            xmlw.WriteEndElement();
        }//SaveAsXML
        /// <summary>
        /// load the class properties from the XmlNode.
        /// </summary>
        public void LoadFromXML(XmlNode xmlData)        
        {

            // The key goes straight into its field, while the other values go through the setters.
            // Blank optional strings are therefore marked null again, just as when they are set in
            // code. If an element is absent, the XmlNode indexer returns null and the InnerText
            // access throws NullReferenceException. The input must carry every element that
            // SaveAsXML writes.
            m_iSIDtl_id = ConvertToInt32(xmlData.Attributes["iSIDtl_id"].Value);
            sCompanyCode = xmlData["sCompanyCode"].InnerText;	// string
            sSINum = xmlData["sSINum"].InnerText;	// string
            sSIDtlSN = xmlData["sSIDtlSN"].InnerText;	// string
            sItemChart = xmlData["sItemChart"].InnerText;	// string
            sItemCode = xmlData["sItemCode"].InnerText;	// string
            sSIDtlDescription = xmlData["sSIDtlDescription"].InnerText;	// string
            // Convert.ToDecimal parses with the current culture, so both sides need the same
            // culture. For example, "1,5" written under a comma-decimal culture parses as 15 under
            // a culture that treats the comma as a group separator.
            nSIDtlQty = Convert.ToDecimal(xmlData["nSIDtlQty"].InnerText);	// decimal
            nSIDtlPrice = Convert.ToDecimal(xmlData["nSIDtlPrice"].InnerText);	// decimal
            nSIDtlAmount = Convert.ToDecimal(xmlData["nSIDtlAmount"].InnerText);	// decimal
            sSIDtlUOM = xmlData["sSIDtlUOM"].InnerText;	// string
            sUOMCode = xmlData["sUOMCode"].InnerText;	// string
            sTaxCode = xmlData["sTaxCode"].InnerText;	// string
            nSIDtlTAmt = Convert.ToDecimal(xmlData["nSIDtlTAmt"].InnerText);	// decimal
            nSIDtlTGst = Convert.ToDecimal(xmlData["nSIDtlTGst"].InnerText);	// decimal
            nSIDtlTTotal = Convert.ToDecimal(xmlData["nSIDtlTTotal"].InnerText);	// decimal
            nSIDtlAAmt = Convert.ToDecimal(xmlData["nSIDtlAAmt"].InnerText);	// decimal
            nSIDtlAGst = Convert.ToDecimal(xmlData["nSIDtlAGst"].InnerText);	// decimal
            nSIDtlATotal = Convert.ToDecimal(xmlData["nSIDtlATotal"].InnerText);	// decimal
            nSIDtlLAmt = Convert.ToDecimal(xmlData["nSIDtlLAmt"].InnerText);	// decimal
            nSIDtlLGst = Convert.ToDecimal(xmlData["nSIDtlLGst"].InnerText);	// decimal
            nSIDtlLTotal = Convert.ToDecimal(xmlData["nSIDtlLTotal"].InnerText);	// decimal
            sSIDtlRefNum = xmlData["sSIDtlRefNum"].InnerText;	// string
            iSIDtlRefLine = ConvertToInt32(xmlData["iSIDtlRefLine"].InnerText);	// int
            sDocuType = xmlData["sDocuType"].InnerText;	// string
            sSIDtlPermit = xmlData["sSIDtlPermit"].InnerText;	// string
            sWarehouseCode = xmlData["sWarehouseCode"].InnerText;	// string
            sStockLocation = xmlData["sStockLocation"].InnerText;	// string
            sStockLot = xmlData["sStockLot"].InnerText;	// string
            sJobCode = xmlData["sJobCode"].InnerText;	// string
            sCostCode = xmlData["sCostCode"].InnerText;	// string
            isSIItemInventory = Convert.ToBoolean(xmlData["isSIItemInventory"].InnerText);	// bool
            isSIItemRemark = Convert.ToBoolean(xmlData["isSIItemRemark"].InnerText);	// bool
            sSIChartDebit = xmlData["sSIChartDebit"].InnerText;	// string
            sSIChartCredit = xmlData["sSIChartCredit"].InnerText;	// string
            sSIChartTax = xmlData["sSIChartTax"].InnerText;	// string
            sSIDtlRemark = xmlData["sSIDtlRemark"].InnerText;	// string
            sInsert_id = xmlData["sInsert_id"].InnerText;	// string
            // Date text from XML goes through the setter unchanged, with no parsing, and is marked
            // not-null even when the element is empty.
            dtInsert_dt = xmlData["dtInsert_dt"].InnerText;	// datetime
            sLastUpdate_id = xmlData["sLastUpdate_id"].InnerText;	// string
            dtLastUpdate_dt = xmlData["dtLastUpdate_dt"].InnerText;	// datetime
            // Convert.ToInt16 throws OverflowException for text outside -32768 to 32767 and
            // FormatException for non-numeric text.
            iConcurrency_id = Convert.ToInt16(xmlData["iConcurrency_id"].InnerText);	// short
            iSI_id = ConvertToInt32(xmlData["iSI_id"].InnerText);	// int
        }

        /// <summary>
        /// Generate an integer that represents the next usable PK
        /// then this PK can be used in an insert.
        /// works with a table that identifies a single field PK
        /// doesn't work with multiple field PK 
        /// Or conversion PKs
        /// </summary>
        public int GetNewPrimaryKey()
        {
            // The next key is the largest stored key plus one; MAX 41 gives 42. If rows 40 and 41
            // exist and 41 is deleted, the next key is 41 again. This overload runs outside any
            // transaction and takes no locks.
            string sSQL = "SELECT MAX(iSIDtl_id) FROM jalrabexSIDtl_Import";
            return ConvertToInt32( VALNOLIAUtility.ExecuteScalar(sSQL, Connection)) + 1;
        }       

        /// <summary>
        /// Generate an integer that represents the next usable PK               
        /// </summary>
        private int GetNewPrimaryKey(SqlTransaction tr)
        {
            // UPDLOCK with HOLDLOCK keeps a lock on the scanned range until the transaction ends.
            // A second transaction running this query waits rather than reading the same MAX, and
            // the lock is released only when tr commits or rolls back.
            string sSQL = "SELECT MAX(iSIDtl_id) FROM jalrabexSIDtl_Import WITH (UPDLOCK, HOLDLOCK)";
            return ConvertToInt32( VALNOLIAUtility.ExecuteScalar(sSQL, tr)) + 1;
        }

        #region Filters (enum)
        /// <summary>
        /// None is 0, so it is the value of a newly created filter field. PrimaryKey and
        /// PK_jalrabexSIDtl_Import are separate values that WhereFilterGet maps to the same key
        /// clause.
        /// </summary>
        public enum WhereFilters
        {
            sCompanyCode = 1,
            PK_jalrabexSIDtl_Import = 2,
            None = 0,
            ISCDWhereCustom = 255,
            PrimaryKey = 256
        };

        public enum OrderByFilters
        {
            sCompanyCode = 1,
            None = 0,
            ISCDOrderByCustom = 255
        };
        /// <summary>
        /// All takes the implicit value 0 and is handled by SelectSQL's default branch, which
        /// appends the where and order clauses.
        /// </summary>
        public enum SelectFilters
        {
            All,
            ISCDSelectCustom = 255
        };
        #endregion
    }//SIDtl_ImportDC class
    #endregion
}//namespace
