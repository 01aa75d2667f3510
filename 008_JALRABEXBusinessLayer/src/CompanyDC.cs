using System;
using System.Data;
using System.Data.SqlClient;
using System.Xml;

namespace JALRABEX.BusinessLayer
{
	/// <summary>
	/// Class CompanyDC, Data Component object.
	/// </summary>
	/// <remarks>
	/// <para>Table(db object) [jalrabexCompany] is the DO object.</para> 
	/// <para>Date Created 20-Feb-2021 14:26</para> 
	/// </remarks>
	public class CompanyDC : ISCDDC
	{
		/// <summary>
		/// Enum SelectFilters,  data filter.
		/// </summary>
		/// <value>
		/// <list type="table">
		///    <item>
		///      <term>All</term>
		///      <description></description>
		///    </item>
		///    <item>
		///      <term>VALNOLIASelectCustom</term>
		///      <description>When filter is VALNOLIASelectCustom, this expose a protperty VALNOLIASelectCustom as custom data filter.</description>
		///    </item>
		///  </list>
		/// </value>
		public enum SelectFilters : int
		{
			/// <summary>
			/// Value 0 is the default for a new object, so SelectSQL builds a plain SELECT * with
			/// the where and order filters unless another value is set.
			/// </summary>
			All=0,
			/// <summary>
			/// With this value SelectSQL returns VALNOLIASelectCustom unchanged, and the where and
			/// order filters are ignored.
			/// </summary>
			VALNOLIASelectCustom = 0xff
		}
		private SelectFilters m_SelectFilter;

		/// <summary>
		/// Enum WhereFilters,  data filter.
		/// </summary>
		/// <value>
		/// <list type="table">
		///    <item>
		///      <term>sCompanyCode</term>
		///      <description>This exposes properties sCompanyCode</description>
		///    </item>
		///    <item>
		///      <term>FK_jalrabexCompanyAcc_jalrabexCurrency</term>
		///      <description></description>
		///    </item>
		///    <item>
		///      <term>FK_jalrabexCompanyAdjustment_jalrabexChart</term>
		///      <description></description>
		///    </item>
		///    <item>
		///      <term>FK_jalrabexCompanyExchange_jalrabexChart</term>
		///      <description></description>
		///    </item>
		///    <item>
		///      <term>FK_jalrabexCompanyGst_jalrabexCurrency</term>
		///      <description></description>
		///    </item>
		///    <item>
		///      <term>PK_jalrabexCompany</term>
		///      <description>This exposes properties iCompany_id</description>
		///    </item>
		///    <item>
		///      <term>IX_jalrabexCompany</term>
		///      <description>This exposes properties sCompanyCode</description>
		///    </item>
		///    <item>
		///      <term>None</term>
		///      <description></description>
		///    </item>
		///    <item>
		///      <term>VALNOLIAWhereCustom</term>
		///      <description>When filter is VALNOLIAWhereCustom, this expose a protperty VALNOLIAWhereCustom as custom data filter.</description>
		///    </item>
		///    <item>
		///      <term>PrimaryKey</term>
		///      <description>This exposes properties iCompany_id</description>
		///    </item>
		///  </list>
		/// </value>
		public enum WhereFilters : int
		{
			/// <summary>
			/// sCompanyCode and IX_jalrabexCompany build the same WHERE clause, and so do
			/// PK_jalrabexCompany and PrimaryKey.
			/// </summary>
			sCompanyCode=1,
			FK_jalrabexCompanyAcc_jalrabexCurrency=2,
			FK_jalrabexCompanyAdjustment_jalrabexChart=3,
			FK_jalrabexCompanyExchange_jalrabexChart=4,
			FK_jalrabexCompanyGst_jalrabexCurrency=5,
			PK_jalrabexCompany=6,
			IX_jalrabexCompany=7,
			/// <summary>
			/// None is 0 and so is the default, which means a new object's UpdateSQL and DeleteSQL
			/// carry no WHERE clause and reach every row of jalrabexCompany.
			/// </summary>
			None=0,
			VALNOLIAWhereCustom=0xff,
			/// <summary>
			/// 0x100 keeps PrimaryKey apart from the custom value 0xff. LoadByPK, UpdateByPK and
			/// DeleteByPK set this filter and leave it set afterwards.
			/// </summary>
			PrimaryKey = 0x100
		}
		private WhereFilters m_WhereFilter;

		/// <summary>
		/// Enum OrderByFilters,  data filter.
		/// </summary>
		/// <value>
		/// <list type="table">
		///    <item>
		///      <term>sCompanyCode</term>
		///      <description></description>
		///    </item>
		///    <item>
		///      <term>None</term>
		///      <description></description>
		///    </item>
		///    <item>
		///      <term>VALNOLIAOrderByCustom</term>
		///      <description>When filter is VALNOLIAOrderByCustom, this expose a protperty VALNOLIAOrderByCustom as custom data filter.</description>
		///    </item>
		///  </list>
		/// </value>
		public enum OrderByFilters : int
		{
			sCompanyCode=1,
			None=0,
			VALNOLIAOrderByCustom = 0xff
		}
		private OrderByFilters m_OrderByFilter;

		/// <summary>
		/// True by default, so InsertSQL replaces any iCompany_id the caller assigned with the
		/// generated key. Set it false to insert with the caller's own id.
		/// </summary>
		private bool m_PKGenerate = true;
		private int m_iCompany_id;
		private string m_sCompanyCode = "";
		private string m_sCompanyName = "";
		private string m_sCompanyAddr1 = "";
		private string m_sCompanyAddr2 = "";
		private string m_sCompanyAddr3 = "";
		private string m_sCompanyContact = "";
		private string m_sCompanyFax = "";
		private string m_sCompanyEmail = "";
		private string m_sCompanyWebsite = "";
		private string m_sCompanyRegNum = "";
		private bool m_isCompanyGstRegistered;
		private string m_sCompanyGstNum = "";
		private string m_sCurrencyAcc = "";
		private string m_sCurrencyGst = "";
		private string m_sChartExchange = "";
		private string m_sChartExchangeTax = "";
		private string m_sChartAdjustment = "";
		private string m_sCompanyDateFormat = "";
		/// <summary>
		/// Date columns are held as strings and stay null until loaded or assigned.
		/// DateTimeToSQLCMDValue and FieldToDateTime do the conversion.
		/// </summary>
		private string m_dtDateStart = null;
		private string m_dtDateEnd = null;
		private string m_sOtherProperties = "";
		/// <summary>
		/// Unlike most other text fields this starts null, not "".
		/// </summary>
		private string m_sInsert_id;
		private string m_dtInsert_dt = null;
		private string m_sLastUpdate_id;
		private string m_dtLastUpdate_dt = null;
		/// <summary>
		/// InsertSQL sets this to 1 and UpdateSQL adds one, each time that method is called.
		/// </summary>
		private short m_iConcurrency_id;

		#region "Selection Filters "
		/// <summary>
		/// The select filter property, value from <see cref="CompanyDC.SelectFilters"/>.
		/// </summary>
		/// <value>The select filters <see cref="CompanyDC.SelectFilters"/>.</value>
		public CompanyDC.SelectFilters SelectFilter
		{
			get { return m_SelectFilter; }
			set { m_SelectFilter = value; }
		}
		#endregion

		#region "Where Filters "
		/// <summary>
		/// The where filter property, value from <see cref="CompanyDC.WhereFilters"/>.
		/// </summary>
		/// <value>The where filters <see cref="CompanyDC.WhereFilters"/>.</value>
		public CompanyDC.WhereFilters WhereFilter
		{
			get { return m_WhereFilter; }
			set { m_WhereFilter = value; }
		}
		#endregion

		#region "OrderBy Filters "
		/// <summary>
		/// The order by filter property, value from <see cref="CompanyDC.OrderByFilters"/>.
		/// </summary>
		/// <value>The orey by filters <see cref="CompanyDC.OrderByFilters"/>.</value>
		public CompanyDC.OrderByFilters OrderByFilter
		{
			get { return m_OrderByFilter; }
			set { m_OrderByFilter = value; }
		}
		#endregion

        #region "Properties "
        /// <summary>
        /// Setting pk to generate new key for insert.
        /// </summary>
        public bool PKGenerate
        {
            get { return m_PKGenerate; }
            set { m_PKGenerate = value; }
        }

        /// <summary>
        /// iCompany_id property, db table [jalrabexCompany] field [iCompany_id] Company id.
        /// </summary>
        public int iCompany_id
        {
            get { return m_iCompany_id; }
            set { m_iCompany_id = value; }
        }

        /// <summary>
        /// TableName property, the db table name [jalrabexCompany].
        /// </summary>
        public string TableName
        {
            // The SQL built below hard-codes the same table name, so changing this value alone
            // does not move the queries.
            get { return "jalrabexCompany"; }
        }

        /// <summary>
        /// sCompanyCode property, db table [jalrabexCompany] field [sCompanyCode] Company code (SCD Code).
        /// </summary>
        public string sCompanyCode
        {
            get { return m_sCompanyCode; }
            // Required column: the setter always marks the field not null, even for a null or
            // empty value.
            set { m_sCompanyCode = value; FieldToNotNull("sCompanyCode"); }
        }

        /// <summary>
        /// sCompanyName property, db table [jalrabexCompany] field [sCompanyName] Company name.
        /// </summary>
        public string sCompanyName
        {
            get { return m_sCompanyName; }
            set { m_sCompanyName = value; FieldToNotNull("sCompanyName"); }
        }

        /// <summary>
        /// sCompanyAddr1 property, db table [jalrabexCompany] field [sCompanyAddr1] Company address line 1.
        /// </summary>
        public string sCompanyAddr1
        {
            get { return m_sCompanyAddr1; }
            // Optional column: a null, empty or whitespace-only value marks the field null, but
            // the value itself is still stored as given.
            set { m_sCompanyAddr1 = value; if (value == null || value.Trim() == "") FieldToNull("sCompanyAddr1"); else FieldToNotNull("sCompanyAddr1"); }
        }

        /// <summary>
        /// sCompanyAddr2 property, db table [jalrabexCompany] field [sCompanyAddr2] Company address line 2.
        /// </summary>
        public string sCompanyAddr2
        {
            get { return m_sCompanyAddr2; }
            set { m_sCompanyAddr2 = value; if (value == null || value.Trim() == "") FieldToNull("sCompanyAddr2"); else FieldToNotNull("sCompanyAddr2"); }
        }

        /// <summary>
        /// sCompanyAddr3 property, db table [jalrabexCompany] field [sCompanyAddr3] Company address line 3.
        /// </summary>
        public string sCompanyAddr3
        {
            get { return m_sCompanyAddr3; }
            set { m_sCompanyAddr3 = value; if (value == null || value.Trim() == "") FieldToNull("sCompanyAddr3"); else FieldToNotNull("sCompanyAddr3"); }
        }

        /// <summary>
        /// sCompanyContact property, db table [jalrabexCompany] field [sCompanyContact] Company contact no.
        /// </summary>
        public string sCompanyContact
        {
            get { return m_sCompanyContact; }
            set { m_sCompanyContact = value; if (value == null || value.Trim() == "") FieldToNull("sCompanyContact"); else FieldToNotNull("sCompanyContact"); }
        }

        /// <summary>
        /// sCompanyFax property, db table [jalrabexCompany] field [sCompanyFax] Company fax no.
        /// </summary>
        public string sCompanyFax
        {
            get { return m_sCompanyFax; }
            set { m_sCompanyFax = value; if (value == null || value.Trim() == "") FieldToNull("sCompanyFax"); else FieldToNotNull("sCompanyFax"); }
        }

        /// <summary>
        /// sCompanyEmail property, db table [jalrabexCompany] field [sCompanyEmail] Company email.
        /// </summary>
        public string sCompanyEmail
        {
            get { return m_sCompanyEmail; }
            set { m_sCompanyEmail = value; if (value == null || value.Trim() == "") FieldToNull("sCompanyEmail"); else FieldToNotNull("sCompanyEmail"); }
        }

        /// <summary>
        /// sCompanyWebsite property, db table [jalrabexCompany] field [sCompanyWebsite] Company website.
        /// </summary>
        public string sCompanyWebsite
        {
            get { return m_sCompanyWebsite; }
            set { m_sCompanyWebsite = value; if (value == null || value.Trim() == "") FieldToNull("sCompanyWebsite"); else FieldToNotNull("sCompanyWebsite"); }
        }

        /// <summary>
        /// sCompanyRegNum property, db table [jalrabexCompany] field [sCompanyRegNum] Company co. registrion no.
        /// </summary>
        public string sCompanyRegNum
        {
            get { return m_sCompanyRegNum; }
            set { m_sCompanyRegNum = value; if (value == null || value.Trim() == "") FieldToNull("sCompanyRegNum"); else FieldToNotNull("sCompanyRegNum"); }
        }

        /// <summary>
        /// isCompanyGstRegistered property, db table [jalrabexCompany] field [isCompanyGstRegistered] Company is GST registered.
        /// </summary>
        /// <remarks>If true then GST will be enabled.</remarks>
        public bool isCompanyGstRegistered
        {
            get { return m_isCompanyGstRegistered; }
            set { m_isCompanyGstRegistered = value; FieldToNotNull("isCompanyGstRegistered"); }
        }

        /// <summary>
        /// sCompanyGstNum property, db table [jalrabexCompany] field [sCompanyGstNum] Company gst no.
        /// </summary>
        public string sCompanyGstNum
        {
            get { return m_sCompanyGstNum; }
            set { m_sCompanyGstNum = value; if (value == null || value.Trim() == "") FieldToNull("sCompanyGstNum"); else FieldToNotNull("sCompanyGstNum"); }
        }

        /// <summary>
        /// sCurrencyAcc property, db table [jalrabexCompany] field [sCurrencyAcc] Company accounting currency (recording & statement currency code).
        /// </summary>
        public string sCurrencyAcc
        {
            get { return m_sCurrencyAcc; }
            set { m_sCurrencyAcc = value; FieldToNotNull("sCurrencyAcc"); }
        }

        /// <summary>
        /// sCurrencyGst property, db table [jalrabexCompany] field [sCurrencyGst] Company GST currency (GST currency code).
        /// </summary>
        public string sCurrencyGst
        {
            get { return m_sCurrencyGst; }
            set { m_sCurrencyGst = value; if (value == null || value.Trim() == "") FieldToNull("sCurrencyGst"); else FieldToNotNull("sCurrencyGst"); }
        }

        /// <summary>
        /// sChartExchange property, db table [jalrabexCompany] field [sChartExchange] Company exchange gain/loss ledger code.
        /// </summary>
        public string sChartExchange
        {
            get { return m_sChartExchange; }
            set { m_sChartExchange = value; FieldToNotNull("sChartExchange"); }
        }

        /// <summary>
        /// sChartExchangeTax property, db table [jalrabexCompany] field [sChartExchangeTax] Company exchange gain/loss tax ledger code.
        /// </summary>
        public string sChartExchangeTax
        {
            get { return m_sChartExchangeTax; }
            set { m_sChartExchangeTax = value; if (value == null || value.Trim() == "") FieldToNull("sChartExchangeTax"); else FieldToNotNull("sChartExchangeTax"); }
        }

        /// <summary>
        /// sChartAdjustment property, db table [jalrabexCompany] field [sChartAdjustment] Company adjustment, write-off, forex gain/loss ledger code.
        /// </summary>
        public string sChartAdjustment
        {
            get { return m_sChartAdjustment; }
            set { m_sChartAdjustment = value; if (value == null || value.Trim() == "") FieldToNull("sChartAdjustment"); else FieldToNotNull("sChartAdjustment"); }
        }

        /// <summary>
        /// sCompanyDateFormat property, db table [jalrabexCompany] field [sCompanyDateFormat] Company date format.
        /// </summary>
        public string sCompanyDateFormat
        {
            get { return m_sCompanyDateFormat; }
            set { m_sCompanyDateFormat = value; if (value == null || value.Trim() == "") FieldToNull("sCompanyDateFormat"); else FieldToNotNull("sCompanyDateFormat"); }
        }

        /// <summary>
        /// dtDateStart property, db table [jalrabexCompany] field [dtDateStart] Company first available effective date for transaction / processing.
        /// </summary>
        public string dtDateStart
        {
            get { return m_dtDateStart; }
            // Required like sCompanyCode, so an empty string from LoadFromXML is still marked not
            // null.
            set { m_dtDateStart = value; FieldToNotNull("dtDateStart"); }
        }

        /// <summary>
        /// dtDateEnd property, db table [jalrabexCompany] field [dtDateEnd] Company last available effective date for transaction / processing.
        /// </summary>
        public string dtDateEnd
        {
            get { return m_dtDateEnd; }
            set { m_dtDateEnd = value; FieldToNotNull("dtDateEnd"); }
        }

        /// <summary>
        /// sOtherProperties property, db table [jalrabexCompany] field [sOtherProperties] Other properties in serialized array list.
        /// </summary>
        public string sOtherProperties
        {
            get { return m_sOtherProperties; }
            set { m_sOtherProperties = value; if (value == null || value.Trim() == "") FieldToNull("sOtherProperties"); else FieldToNotNull("sOtherProperties"); }
        }

        /// <summary>
        /// sInsert_id property, db table [jalrabexCompany] field [sInsert_id] Created by.
        /// </summary>
        public string sInsert_id
        {
            get { return m_sInsert_id; }
            set { m_sInsert_id = value; FieldToNotNull("sInsert_id"); }
        }

        /// <summary>
        /// dtInsert_dt property, db table [jalrabexCompany] field [dtInsert_dt] Created on.
        /// </summary>
        public string dtInsert_dt
        {
            get { return m_dtInsert_dt; }
            set { m_dtInsert_dt = value; FieldToNotNull("dtInsert_dt"); }
        }

        /// <summary>
        /// sLastUpdate_id property, db table [jalrabexCompany] field [sLastUpdate_id] Updated by.
        /// </summary>
        public string sLastUpdate_id
        {
            get { return m_sLastUpdate_id; }
            set { m_sLastUpdate_id = value; FieldToNotNull("sLastUpdate_id"); }
        }

        /// <summary>
        /// dtLastUpdate_dt property, db table [jalrabexCompany] field [dtLastUpdate_dt] Updated on.
        /// </summary>
        public string dtLastUpdate_dt
        {
            get { return m_dtLastUpdate_dt; }
            set { m_dtLastUpdate_dt = value; FieldToNotNull("dtLastUpdate_dt"); }
        }

        /// <summary>
        /// iConcurrency_id property, db table [jalrabexCompany] field [iConcurrency_id] Concurrency control.
        /// </summary>
        public short iConcurrency_id
        {
            get { return m_iConcurrency_id; }
            set { m_iConcurrency_id = value; FieldToNotNull("iConcurrency_id"); }
        }
        #endregion

		#region "Constructors "
		/// <summary>
		/// Constructor.
		/// </summary>
		public CompanyDC()
		{
			// PKFields lists the key columns, here only iCompany_id.
			PKFields = new string[1];
			PKFields[0] = "iCompany_id";
		}

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="cn">Connection. <see cref="ISCDDC.Connection"/> </param>
		public CompanyDC(SqlConnection cn) : this()
		{
			// this() runs first, so PKFields is already set when the connection is assigned.
			Connection = cn;
		}
		#endregion

		/// <summary>
		/// LoadByPK() method, loads object by primary key .
		/// </summary>
		/// <param name="iPK">Lookup key: iCompany_id.</param>
		/// <remarks>This method loads the information stored in the data object into object public properties. The information is loaded by primary key of the record.</remarks>
		public virtual void LoadByPK(int iPK)
		{
			// The filter stays PrimaryKey after this call, so a later UpdateSQL or DeleteSQL on
			// this object targets the same id.
			WhereFilter = WhereFilters.PrimaryKey;
			iCompany_id = iPK;
		    this.m_DataSet = VALNOLIAUtility.getDataSet(SelectSQL(), this.Connection);
            m_TotalRows = m_DataSet.Tables[0].Rows.Count;
			// Only exactly one row gives index 0. Zero rows, or more than one, give -1 before
			// FillProperties runs.
			if (m_TotalRows == 1)
				iDataTableIndex = 0;
			else
				iDataTableIndex = -1;
			FillProperties();
		} 

		/// <summary>
		/// Insert() method, attempts to insert a new record in the database.
		/// </summary>
		/// <remarks>This method creates and excutes an SQL command to insert a new record in the database. The new record insterted properties position is generated by the <see cref="CompanyDC.InsertSQL()"/> pk SELECT MAX + 1 statement. The properties of the object contains the information to insert and execute.</remarks>
		public virtual void Insert()
		{
            // InsertSQL() first runs SELECT MAX on the connection as its own statement, then this
            // executes the INSERT, so fetching the key and inserting are two separate round trips.
            VALNOLIAUtility.ExecuteNonQuery(InsertSQL(), this.Connection);
		} 

		/// <summary>
		/// UpdateByPK() method, executes an update SQRL command.
		/// </summary>
		/// <remarks>The UPDATE sql command updates the record represented by the primary key. The properties of the object are the fields to be updated.</remarks>
		/// <param name="iPK">Lookup key: iCompany_id.</param>		
		public virtual void UpdateByPK(int iPK)
		{
			// Both the filter and iCompany_id are overwritten, so iPK decides the row whatever was
			// loaded before. UpdateSQL also increments iConcurrency_id on this object.
			WhereFilter = WhereFilters.PrimaryKey;
			iCompany_id = iPK;
            VALNOLIAUtility.ExecuteNonQuery(UpdateSQL(), this.Connection);
		} 

		/// <summary>
		/// DeleteByPK() method, executes a delete SQRL command.
		/// </summary>
		/// <remarks>The DELETE sql command deletes the record represented by the primary key.</remarks>
		/// <param name="iPK">Lookup key: iCompany_id.</param>		
		public virtual void DeleteByPK(int iPK)
		{
			WhereFilter = WhereFilters.PrimaryKey;
			iCompany_id = iPK;
            VALNOLIAUtility.ExecuteNonQuery(DeleteSQL(), this.Connection);
		} 

		/// <summary>
		/// Delete() method, executes a delete SQRL command.
		/// </summary>
		/// <param name="isZeroRowsOK">Not used.</param>
		/// <remarks>The DELETE sql command deletes the record represented by the object properties and selection filter.</remarks>		
		public virtual void Delete(bool isZeroRowsOK)
		{
            // isZeroRowsOK is ignored. The rows removed are whatever the current WhereFilter
            // selects, which is every row when it is None.
            VALNOLIAUtility.ExecuteNonQuery(DeleteSQL(), this.Connection);
		} 

		#region "RowSet 'like' methods "
		/// <summary>
		/// Open(bool isUseBuffer) method, loads the properites of the object do emulate 'Read' behavoir.
		/// </summary>
		/// <remarks>
		/// The object reads the database query into a DataSet object. Each read shifts the properites of the class to the next index till last row of the database SQL query.
		/// </remarks>
		/// <param name="isUseBuffer">Use data buffer for query</param>
		public void Open(bool isUseBuffer)
		{
			// Open only positions the cursor. The properties keep their old values until the first
			// Read.
			iDataTableIndex = 0;
			if (isUseBuffer)
                this.m_DataSet = VALNOLIAUtility.getDataSetBuffer(SelectSQL(), this.Connection);
			else
                this.m_DataSet = VALNOLIAUtility.getDataSet(SelectSQL(), this.Connection);
			m_TotalRows = m_DataSet.Tables[0].Rows.Count;
		}
		
		/// <summary>
		/// Read() method, the method loads the properites of the object do emulate 'Read' behavoir.
		/// </summary>
		/// <returns>Returns true if not EOF.</returns>
		/// <remarks>
		/// The object reads the database query into a DataSet object. Each read shifts the properites of the class to the next index till last row of the database SQL query.
		/// </remarks>
		public bool Read()
		{
			// Read fills from the current index and then advances, so after a true return the
			// properties hold the row just read. With zero rows the first call returns false.
			if (iDataTableIndex > this.m_DataSet.Tables[0].Rows.Count - 1)
			{
				return false;
			}
			else
			{
				FillProperties();
				iDataTableIndex ++;
			}
			return true;  
		}
		/// <summary>
		/// GetDataSet() method, returns the query results (as dataset).
		/// </summary>
		/// <returns>The query results are returned in DataSet.</returns>
		/// <remarks>
		/// Unlike the 'Read()' and 'Open()' emulated methods the GetDataSet() method returns the query request in a dataset ignoring any open recordsets.
		/// </remarks>
		public DataSet GetDataSet()
		{
            // This replaces m_DataSet but leaves iDataTableIndex and m_TotalRows alone. RowCount
            // therefore keeps the count from the last Open or LoadByPK, and a following Read walks
            // this new set from the old index.
            this.m_DataSet = VALNOLIAUtility.getDataSet(SelectSQL(), this.Connection);
			return this.m_DataSet;
		}
		#endregion
		
		#region "SQL Methods"
		/// <summary>
		/// SelectSQL() method, builds and returns the select SQL command.
		/// </summary>
		/// <remarks>The sql command will select based on selection filter, where filter and order filter.</remarks>
		public override string SelectSQL()
		{
			switch (this.m_SelectFilter)
			{
				case SelectFilters.All:
					return "SELECT * FROM jalrabexCompany " + WhereFilterGet() + OrderByFilterGet();
				case SelectFilters.VALNOLIASelectCustom:
					// The custom SQL is returned verbatim, with no where or order text appended.
					return VALNOLIASelectCustom;
		   }
		   // Reached only for values outside the enum, such as one cast from an int, and behaves
		   // the same as All.
		   return "SELECT * FROM jalrabexCompany " + WhereFilterGet() + OrderByFilterGet();
		} 

		/// <summary>
		/// InsertSQL() method, builds and returns the insert SQL command with a pk SELECT MAX + 1 query.
		/// </summary>
		public override string InsertSQL()
		{
			// Fetches the key with SELECT MAX on the connection, outside any transaction.
			return InsertSQL(GetNewPrimaryKey());
		} 

		/// <summary>
		/// InsertSQL(SqlTransaction tr) method, builds and returns the insert SQL command with a pk SELECT MAX + 1 query using a transaction.
		/// </summary>
		public override string InsertSQL(SqlTransaction tr)
		{
			// Reads MAX through tr, so rows inserted earlier in the same transaction are counted.
			// Each insert must run before the next key is fetched, or two inserts get the same id.
			return InsertSQL(GetNewPrimaryKey(tr));
		} 

		/// <summary>
		/// InsertSQL(int iNextID) method, builds and returns the insert SQL command.
		/// </summary>
		/// <remarks>If <see cref="CompanyDC.PKGenerate"/> is true then the properties PK is overriden by the iNextID parameter.</remarks>
		/// <param name="iNextID">pk field value.</param>
		public override string InsertSQL(int iNextID)
		{
			// Goes through the setter so the field is marked not null, and a new row always starts
			// at concurrency 1. Building the string therefore changes this object's state.
			iConcurrency_id = 1;
			if(m_PKGenerate) m_iCompany_id = iNextID;

			string str;
			str = "INSERT INTO jalrabexCompany (iCompany_id";
			str = str + ", sCompanyCode";
			str = str + ", sCompanyName";
			str = str + ", sCompanyAddr1";
			str = str + ", sCompanyAddr2";
			str = str + ", sCompanyAddr3";
			str = str + ", sCompanyContact";
			str = str + ", sCompanyFax";
			str = str + ", sCompanyEmail";
			str = str + ", sCompanyWebsite";
			str = str + ", sCompanyRegNum";
			str = str + ", isCompanyGstRegistered";
			str = str + ", sCompanyGstNum";
			str = str + ", sCurrencyAcc";
			str = str + ", sCurrencyGst";
			str = str + ", sChartExchange";
			str = str + ", sChartExchangeTax";
			str = str + ", sChartAdjustment";
			str = str + ", sCompanyDateFormat";
			str = str + ", dtDateStart";
			str = str + ", dtDateEnd";
			str = str + ", sOtherProperties";
			str = str + ", sInsert_id";
			str = str + ", dtInsert_dt";
			str = str + ", sLastUpdate_id";
			str = str + ", dtLastUpdate_dt";
			str = str + ", iConcurrency_id";
			// The column list above and the VALUES list below must stay in the same order, one for
			// one. Adding a column means adding a line to each list.
			str = str + ") VALUES (" + m_iCompany_id + "";
			str = str + ", " + StringToSQLCMDValue("sCompanyCode", sCompanyCode);
			str = str + ", " + StringToSQLCMDValue("sCompanyName", sCompanyName);
			str = str + ", " + StringToSQLCMDValue("sCompanyAddr1", sCompanyAddr1);
			str = str + ", " + StringToSQLCMDValue("sCompanyAddr2", sCompanyAddr2);
			str = str + ", " + StringToSQLCMDValue("sCompanyAddr3", sCompanyAddr3);
			str = str + ", " + StringToSQLCMDValue("sCompanyContact", sCompanyContact);
			str = str + ", " + StringToSQLCMDValue("sCompanyFax", sCompanyFax);
			str = str + ", " + StringToSQLCMDValue("sCompanyEmail", sCompanyEmail);
			str = str + ", " + StringToSQLCMDValue("sCompanyWebsite", sCompanyWebsite);
			str = str + ", " + StringToSQLCMDValue("sCompanyRegNum", sCompanyRegNum);
			str = str + ", " + BoolToSQLCMDValue("isCompanyGstRegistered", isCompanyGstRegistered);
			str = str + ", " + StringToSQLCMDValue("sCompanyGstNum", sCompanyGstNum);
			str = str + ", " + StringToSQLCMDValue("sCurrencyAcc", sCurrencyAcc);
			str = str + ", " + StringToSQLCMDValue("sCurrencyGst", sCurrencyGst);
			str = str + ", " + StringToSQLCMDValue("sChartExchange", sChartExchange);
			str = str + ", " + StringToSQLCMDValue("sChartExchangeTax", sChartExchangeTax);
			str = str + ", " + StringToSQLCMDValue("sChartAdjustment", sChartAdjustment);
			str = str + ", " + StringToSQLCMDValue("sCompanyDateFormat", sCompanyDateFormat);
			str = str + ", " + DateTimeToSQLCMDValue("dtDateStart", dtDateStart);
			str = str + ", " + DateTimeToSQLCMDValue("dtDateEnd", dtDateEnd);
			str = str + ", " + StringToSQLCMDValue("sOtherProperties", sOtherProperties);
			str = str + ", " + StringToSQLCMDValue("sInsert_id", sInsert_id);
			str = str + ", " + DateTimeToSQLCMDValue("dtInsert_dt", dtInsert_dt);
			str = str + ", " + StringToSQLCMDValue("sLastUpdate_id", sLastUpdate_id);
			str = str + ", " + DateTimeToSQLCMDValue("dtLastUpdate_dt", dtLastUpdate_dt);
			str = str + ", " + Int16ToSQLCMDValue("iConcurrency_id", iConcurrency_id);
			str = str + ")";
			return str; 
		} 

		/// <summary>
		/// UpdateSQL() method, builds and returns the update SQL command.
		/// </summary>
		/// <remarks>The where clause is built from the where filter.</remarks>
		public override string UpdateSQL()
		{
			// Incremented before the SET text is built, so the row is written with the new value.
			// Each call adds one, even if the command is never run. Being a short, 32767 wraps to
			// -32768 in the default unchecked context.
			iConcurrency_id += 1;

			string str;
			str = "UPDATE jalrabexCompany SET ";
			str = str + "sCompanyCode = " + StringToSQLCMDValue("sCompanyCode", sCompanyCode) + ", ";
			str = str + "sCompanyName = " + StringToSQLCMDValue("sCompanyName", sCompanyName) + ", ";
			str = str + "sCompanyAddr1 = " + StringToSQLCMDValue("sCompanyAddr1", sCompanyAddr1) + ", ";
			str = str + "sCompanyAddr2 = " + StringToSQLCMDValue("sCompanyAddr2", sCompanyAddr2) + ", ";
			str = str + "sCompanyAddr3 = " + StringToSQLCMDValue("sCompanyAddr3", sCompanyAddr3) + ", ";
			str = str + "sCompanyContact = " + StringToSQLCMDValue("sCompanyContact", sCompanyContact) + ", ";
			str = str + "sCompanyFax = " + StringToSQLCMDValue("sCompanyFax", sCompanyFax) + ", ";
			str = str + "sCompanyEmail = " + StringToSQLCMDValue("sCompanyEmail", sCompanyEmail) + ", ";
			str = str + "sCompanyWebsite = " + StringToSQLCMDValue("sCompanyWebsite", sCompanyWebsite) + ", ";
			str = str + "sCompanyRegNum = " + StringToSQLCMDValue("sCompanyRegNum", sCompanyRegNum) + ", ";
			str = str + "isCompanyGstRegistered = " + BoolToSQLCMDValue("isCompanyGstRegistered", isCompanyGstRegistered) + ", ";
			str = str + "sCompanyGstNum = " + StringToSQLCMDValue("sCompanyGstNum", sCompanyGstNum) + ", ";
			str = str + "sCurrencyAcc = " + StringToSQLCMDValue("sCurrencyAcc", sCurrencyAcc) + ", ";
			str = str + "sCurrencyGst = " + StringToSQLCMDValue("sCurrencyGst", sCurrencyGst) + ", ";
			str = str + "sChartExchange = " + StringToSQLCMDValue("sChartExchange", sChartExchange) + ", ";
			str = str + "sChartExchangeTax = " + StringToSQLCMDValue("sChartExchangeTax", sChartExchangeTax) + ", ";
			str = str + "sChartAdjustment = " + StringToSQLCMDValue("sChartAdjustment", sChartAdjustment) + ", ";
			str = str + "sCompanyDateFormat = " + StringToSQLCMDValue("sCompanyDateFormat", sCompanyDateFormat) + ", ";
			str = str + "dtDateStart = " + DateTimeToSQLCMDValue("dtDateStart", dtDateStart) + ", ";
			str = str + "dtDateEnd = " + DateTimeToSQLCMDValue("dtDateEnd", dtDateEnd) + ", ";
			str = str + "sOtherProperties = " + StringToSQLCMDValue("sOtherProperties", sOtherProperties) + ", ";
			str = str + "sInsert_id = " + StringToSQLCMDValue("sInsert_id", sInsert_id) + ", ";
			str = str + "dtInsert_dt = " + DateTimeToSQLCMDValue("dtInsert_dt", dtInsert_dt) + ", ";
			str = str + "sLastUpdate_id = " + StringToSQLCMDValue("sLastUpdate_id", sLastUpdate_id) + ", ";
			str = str + "dtLastUpdate_dt = " + DateTimeToSQLCMDValue("dtLastUpdate_dt", dtLastUpdate_dt) + ", ";
			str = str + "iConcurrency_id = " + Int16ToSQLCMDValue("iConcurrency_id", iConcurrency_id) + ", ";
			// Drops the trailing ", " after the last assignment before appending the WHERE text.
			str = str.Substring(0, str.Length - 2) + WhereFilterGet();
			return str; 
		} 

		/// <summary>
		/// DeleteSQL() method, builds and returns the delete SQL command.
		/// </summary>
		/// <remarks>The where clause is built from the where filter.</remarks>
		public override string DeleteSQL()
		{
			string str;
			str = "DELETE FROM jalrabexCompany ";
			str = str + WhereFilterGet();
			return str; 
		} 

		/// <summary>
		/// WhereFilterGet() method, process the properties into a SQL WHERE.
		/// </summary>
		public string WhereFilterGet()
		{
			switch (this.m_WhereFilter)
			{
				case WhereFilters.None :
					// No clause, so an UPDATE or DELETE built with None affects every row.
					return "";
				case WhereFilters.sCompanyCode:
					// Text values pass through ConvertStringForSQL and are wrapped in quotes,
					// while the integer key cases below are appended as they are.
					return " WHERE sCompanyCode = '" + ConvertStringForSQL(sCompanyCode) + "'";
				case WhereFilters.FK_jalrabexCompanyAcc_jalrabexCurrency:
					return " WHERE sCurrencyAcc = '" + ConvertStringForSQL(sCurrencyAcc) + "'";
				case WhereFilters.FK_jalrabexCompanyAdjustment_jalrabexChart:
					return " WHERE sChartAdjustment = '" + ConvertStringForSQL(sChartAdjustment) + "'";
				case WhereFilters.FK_jalrabexCompanyExchange_jalrabexChart:
					return " WHERE sChartExchange = '" + ConvertStringForSQL(sChartExchange) + "'";
				case WhereFilters.FK_jalrabexCompanyGst_jalrabexCurrency:
					return " WHERE sCurrencyGst = '" + ConvertStringForSQL(sCurrencyGst) + "'";
				case WhereFilters.PK_jalrabexCompany:
					return " WHERE iCompany_id = " + iCompany_id + "";
				case WhereFilters.IX_jalrabexCompany:
					return " WHERE sCompanyCode = '" + ConvertStringForSQL(sCompanyCode) + "'";
				case WhereFilters.VALNOLIAWhereCustom:
					// The custom text is appended after a single space, so it must carry its own
					// WHERE keyword.
					return " " + VALNOLIAWhereCustom;
				case WhereFilters.PrimaryKey:
					return " WHERE iCompany_id = " + iCompany_id + "";
		   } 
		   // Any unlisted value yields a condition that matches no row.
		   return " WHERE 0 = 1";
		} 
		
		/// <summary>
		/// OrderByFilterGet() method, process the properties into a SQL ORDER BY.
		/// </summary>
		public string OrderByFilterGet()
		{
			switch(this.m_OrderByFilter)
			{
				case OrderByFilters.None:
					return "";
				case OrderByFilters.sCompanyCode:
					return " ORDER BY sCompanyCode";
				case OrderByFilters.VALNOLIAOrderByCustom:
					// Only the column list is expected in the custom value, because ORDER BY is
					// added in front.
					return " ORDER BY " + VALNOLIAOrderByCustom;
		   } 
		   return "";
		} 
		#endregion
		
		/// <summary>
		/// RowCount() method returns the count of the number of rows in recordset, ie: the query results.
		/// </summary>
		public int RowCount()
		{
			// This is the count from the last Open or LoadByPK, not from GetDataSet.
			return m_TotalRows;
		} 
		
		/// <summary>
		/// FillProperties() method, assigns the record data to the properties.
		/// </summary>
		/// <remarks>On completion the object properties are all set to the recordsource fields indexed by iDataTableIndex. The properties can then be used to read the databse.</remarks>
		private void FillProperties()
		{
			// All fields are reset to null first. The assignments below write the backing fields
			// directly and bypass the setters, so they do not mark fields not null.
			AllFieldToNull();
			m_iCompany_id = FieldToInt32("iCompany_id");
			m_sCompanyCode = FieldToString("sCompanyCode");
			m_sCompanyName = FieldToString("sCompanyName");
			m_sCompanyAddr1 = FieldToString("sCompanyAddr1");
			m_sCompanyAddr2 = FieldToString("sCompanyAddr2");
			m_sCompanyAddr3 = FieldToString("sCompanyAddr3");
			m_sCompanyContact = FieldToString("sCompanyContact");
			m_sCompanyFax = FieldToString("sCompanyFax");
			m_sCompanyEmail = FieldToString("sCompanyEmail");
			m_sCompanyWebsite = FieldToString("sCompanyWebsite");
			m_sCompanyRegNum = FieldToString("sCompanyRegNum");
			m_isCompanyGstRegistered = FieldToBool("isCompanyGstRegistered");
			m_sCompanyGstNum = FieldToString("sCompanyGstNum");
			m_sCurrencyAcc = FieldToString("sCurrencyAcc");
			m_sCurrencyGst = FieldToString("sCurrencyGst");
			m_sChartExchange = FieldToString("sChartExchange");
			m_sChartExchangeTax = FieldToString("sChartExchangeTax");
			m_sChartAdjustment = FieldToString("sChartAdjustment");
			m_sCompanyDateFormat = FieldToString("sCompanyDateFormat");
			m_dtDateStart = FieldToDateTime("dtDateStart");
			m_dtDateEnd = FieldToDateTime("dtDateEnd");
			m_sOtherProperties = FieldToString("sOtherProperties");
			m_sInsert_id = FieldToString("sInsert_id");
			m_dtInsert_dt = FieldToDateTime("dtInsert_dt");
			m_sLastUpdate_id = FieldToString("sLastUpdate_id");
			m_dtLastUpdate_dt = FieldToDateTime("dtLastUpdate_dt");
			m_iConcurrency_id = FieldToInt16("iConcurrency_id");
		}


		/// <summary>
		/// SaveAsXML() method, writes the object out as XML.
		/// </summary>
		public void SaveAsXML(XmlWriter xmlw)
		{
			xmlw.WriteStartElement("Company");
			// The id is written as an attribute and every other field as a child element, and
			// LoadFromXML reads them back the same way.
			xmlw.WriteAttributeString("iCompany_id", m_iCompany_id.ToString());
			xmlw.WriteElementString("sCompanyCode", m_sCompanyCode);
			xmlw.WriteElementString("sCompanyName", m_sCompanyName);
			xmlw.WriteElementString("sCompanyAddr1", m_sCompanyAddr1);
			xmlw.WriteElementString("sCompanyAddr2", m_sCompanyAddr2);
			xmlw.WriteElementString("sCompanyAddr3", m_sCompanyAddr3);
			xmlw.WriteElementString("sCompanyContact", m_sCompanyContact);
			xmlw.WriteElementString("sCompanyFax", m_sCompanyFax);
			xmlw.WriteElementString("sCompanyEmail", m_sCompanyEmail);
			xmlw.WriteElementString("sCompanyWebsite", m_sCompanyWebsite);
			xmlw.WriteElementString("sCompanyRegNum", m_sCompanyRegNum);
			xmlw.WriteElementString("isCompanyGstRegistered", m_isCompanyGstRegistered.ToString());
			xmlw.WriteElementString("sCompanyGstNum", m_sCompanyGstNum);
			xmlw.WriteElementString("sCurrencyAcc", m_sCurrencyAcc);
			xmlw.WriteElementString("sCurrencyGst", m_sCurrencyGst);
			xmlw.WriteElementString("sChartExchange", m_sChartExchange);
			xmlw.WriteElementString("sChartExchangeTax", m_sChartExchangeTax);
			xmlw.WriteElementString("sChartAdjustment", m_sChartAdjustment);
			xmlw.WriteElementString("sCompanyDateFormat", m_sCompanyDateFormat);
			// Null values, such as dates never loaded, are written as empty elements and read back
			// by LoadFromXML as empty strings.
			xmlw.WriteElementString("dtDateStart", m_dtDateStart);
			xmlw.WriteElementString("dtDateEnd", m_dtDateEnd);
			xmlw.WriteElementString("sOtherProperties", m_sOtherProperties);
			xmlw.WriteElementString("sInsert_id", m_sInsert_id);
			xmlw.WriteElementString("dtInsert_dt", m_dtInsert_dt);
			xmlw.WriteElementString("sLastUpdate_id", m_sLastUpdate_id);
			xmlw.WriteElementString("dtLastUpdate_dt", m_dtLastUpdate_dt);
			xmlw.WriteElementString("iConcurrency_id", m_iConcurrency_id.ToString());
			xmlw.WriteEndElement();
		} 


		/// <summary>
		/// LoadFromXML() object method, loads the object from a XMLnode object.
		/// </summary>
		/// <param name="xmlData">XML node passed by caller.</param>
		public void LoadFromXML(XmlNode xmlData)
		{
			// Uses the setters, so the null marks are rebuilt from the text: empty optional fields
			// become null and required ones become not null. A missing attribute or element makes
			// the indexer return null, and the access then throws NullReferenceException.
			iCompany_id = ConvertToInt32(xmlData.Attributes["iCompany_id"].Value);
			sCompanyCode = xmlData["sCompanyCode"].InnerText;
			sCompanyName = xmlData["sCompanyName"].InnerText;
			sCompanyAddr1 = xmlData["sCompanyAddr1"].InnerText;
			sCompanyAddr2 = xmlData["sCompanyAddr2"].InnerText;
			sCompanyAddr3 = xmlData["sCompanyAddr3"].InnerText;
			sCompanyContact = xmlData["sCompanyContact"].InnerText;
			sCompanyFax = xmlData["sCompanyFax"].InnerText;
			sCompanyEmail = xmlData["sCompanyEmail"].InnerText;
			sCompanyWebsite = xmlData["sCompanyWebsite"].InnerText;
			sCompanyRegNum = xmlData["sCompanyRegNum"].InnerText;
			// Convert.ToBoolean accepts the "True"/"False" text written by SaveAsXML. Any other
			// text throws FormatException.
			isCompanyGstRegistered = Convert.ToBoolean(xmlData["isCompanyGstRegistered"].InnerText);
			sCompanyGstNum = xmlData["sCompanyGstNum"].InnerText;
			sCurrencyAcc = xmlData["sCurrencyAcc"].InnerText;
			sCurrencyGst = xmlData["sCurrencyGst"].InnerText;
			sChartExchange = xmlData["sChartExchange"].InnerText;
			sChartExchangeTax = xmlData["sChartExchangeTax"].InnerText;
			sChartAdjustment = xmlData["sChartAdjustment"].InnerText;
			sCompanyDateFormat = xmlData["sCompanyDateFormat"].InnerText;
			dtDateStart = xmlData["dtDateStart"].InnerText;
			dtDateEnd = xmlData["dtDateEnd"].InnerText;
			sOtherProperties = xmlData["sOtherProperties"].InnerText;
			sInsert_id = xmlData["sInsert_id"].InnerText;
			dtInsert_dt = xmlData["dtInsert_dt"].InnerText;
			sLastUpdate_id = xmlData["sLastUpdate_id"].InnerText;
			dtLastUpdate_dt = xmlData["dtLastUpdate_dt"].InnerText;
			// Convert.ToInt16 throws on text that is not numeric or lies outside -32768..32767.
			iConcurrency_id = Convert.ToInt16(xmlData["iConcurrency_id"].InnerText);
		}
		#region "Primary Key "
		/// <summary>
		/// GetNewPrimaryKey() method, calculates and returns a new key.
		/// </summary>
		/// <remarks>The method executes an SQL command "SELECT MAX(iCompany_id) + 1 ...".</remarks>
		public int GetNewPrimaryKey()
		{
			string sqlNEWID;
			sqlNEWID = "SELECT MAX(iCompany_id) FROM jalrabexCompany";
            // The key is one more than the highest existing id, so a highest id of 41 gives 42.
            // Ids freed by deleted rows below the maximum are never handed out again.
            return ConvertToInt32(VALNOLIAUtility.ExecuteScalar(sqlNEWID, this.Connection)) + 1;
		}
		
		/// <summary>
		/// GetNewPrimaryKey() method, calculates and returns a new key by transaction.
		/// </summary>
		/// <remarks>The method executes an SQL command "SELECT MAX(iCompany_id) + 1 ...".</remarks>
		private int GetNewPrimaryKey(SqlTransaction tr)
		{
			string sqlNEWID;
			sqlNEWID = "SELECT MAX(iCompany_id) FROM jalrabexCompany";
            // Same rule as above, but the query runs inside tr and sees its uncommitted rows.
            return ConvertToInt32(VALNOLIAUtility.ExecuteScalar(sqlNEWID, tr)) + 1;
		}
		#endregion
	}
}
