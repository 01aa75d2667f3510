using System;
using System.Data;
using System.Data.SqlClient;
using System.Xml;

namespace JALRABEX.BusinessLayer
{
	///<summary>
	///<H3>Data class for SCD. This class is binded to the Data Source and it should not contain any 
	///business logic</H3>
	///</summary>
	public class StockTransDC : ISCDDC
	{
		///<summary>
		///<para>Select Filters</para> 
		///</summary>
		public enum SelectFilters
		{
			///<summary>
			///<para>All</para> 
			///</summary>
			All=0,
			///<summary>
			///<para>ISCDSelectCustom</para> 
			///</summary>
			ISCDSelectCustom=255
		}
		///<summary>
		///<para>Where Filters</para> 
		///</summary>
		public enum WhereFilters
		{
			///<summary>
			///<para>sCompanyCode</para> 
			///</summary>
			sCompanyCode=1,
			///<summary>
			///<para>FK_jalrabexStockTrans_jalrabexStock</para> 
			///</summary>
			FK_jalrabexStockTrans_jalrabexStock=2,
			///<summary>
			///<para>PK_jalrabexStockTrans</para> 
			///</summary>
			PK_jalrabexStockTrans=3,
			///<summary>
			///<para>None</para> 
			///</summary>
			None=0,
			///<summary>
			///<para>ISCDWhereCustom</para> 
			///</summary>
			ISCDWhereCustom=255,
			///<summary>
			///<para>PrimaryKey</para> 
			///</summary>
			PrimaryKey=256
		}
		///<summary>
		///<para>Order By Filters</para> 
		///</summary>
		public enum OrderByFilters
		{
			///<summary>
			///<para>sCompanyCode</para> 
			///</summary>
			sCompanyCode=1,
			///<summary>
			///<para>None</para> 
			///</summary>
			None=0,
			///<summary>
			///<para>ISCDOrderByCustom</para> 
			///</summary>
			ISCDOrderByCustom=255
		}
		///<summary>
		///<para>Select Filter</para> 
		///</summary>
		private SelectFilters m_SelectFilter; 
		///<summary>
		///<para>Where Filter</para> 
		///</summary>
		private WhereFilters m_WhereFilter;
		///<summary>
		///<para>Order By Filter</para>
		///</summary>
        private OrderByFilters m_OrderByFilter;
		///<summary>
		///<para>If true it will generate a new PK.</para>
		///<para>If false, the developer will inform manually.</para>
		///</summary>
		private bool m_PKGenerate = true;
		/// <summary>
		/// Class constructor
		/// </summary>
		public StockTransDC() 
		{
			// The key column list holds only iStockTrans_id, the same column that the PrimaryKey
			// and PK_jalrabexStockTrans where filters compare against.
			PKFields = new string[]{"iStockTrans_id"}; 
		}
		/// <summary>
		/// Class constructor with SQL Connection
		/// </summary>
		/// <param name="cn">SQLConnection</param>
		public StockTransDC(SqlConnection cn):this()
		{
			// Chaining to the parameterless constructor means instances built with a connection
			// also get PKFields set.
			this.Connection = cn;
		}		
		/// <summary>
		/// Set or Retrieve Select Filter. Make sure to clean it after use.
		/// </summary>
		/// <returns>SelectFilters</returns> 
		public SelectFilters SelectFilter
		{
			get {return m_SelectFilter;}
			set {m_SelectFilter = value;}
		}
		/// <summary>
		/// Set or Retrieve Where Filter. Make sure to clean it after use.
		/// </summary>
		/// <returns>WhereFilters</returns> 
		public WhereFilters WhereFilter
		{
			// The filter persists between calls. LoadByPK, UpdateByPK and DeleteByPK set it to
			// PrimaryKey and leave it there, so a later Open, GetDataSet or Delete on the same
			// instance targets that single key. A new instance starts at None, which gives an
			// unfiltered statement.
			get {return m_WhereFilter;}
			set {m_WhereFilter = value;}
		}
		/// <summary>
		/// Set or Retrieve Order By Filter. Make sure to clean it after use.
		/// </summary>
		/// <returns>OrderByFilters</returns> 
		public OrderByFilters OrderByFilter
		{
			get {return m_OrderByFilter;}
			set {m_OrderByFilter = value;}
		}
		/// <summary>
		/// Set if it will generate a new primary key. If true, a new PK is generated on insert; if false, the current value is used.
		/// Make sure to clean it after use.
		/// </summary>
		/// <returns>boolean</returns> 
		public bool PKGenerate
		{
			get {return m_PKGenerate;}
			set {m_PKGenerate = value;}
		}
		#region Table Properties
		///<summary>
		///<para>Get/Set iStockTrans_id</para> 
		///</summary>
		private int m_iStockTrans_id;
		public int iStockTrans_id
		{
			get {return m_iStockTrans_id;}
			set {m_iStockTrans_id = value;}
		}
		///<summary>
		///<para>Table name</para> 
		///</summary>
		public string TableName
		{
			get{return "jalrabexStockTrans";}
		}
		///<summary>
		///<para>Get/Set sCompanyCode</para> 
		///</summary>
		private string m_sCompanyCode = "";
		public string sCompanyCode
		{
			get {return m_sCompanyCode;}
			set 	
            { 				
				m_sCompanyCode = value;
				// Required columns are marked not null on every set, even when the value is empty
				// or null.
				FieldToNotNull("sCompanyCode");
            }
		}
		///<summary>
		///<para>Get/Set sItemCode</para> 
		///</summary>
		private string m_sItemCode = "";
		public string sItemCode
		{
			get {return m_sItemCode;}
			set 	
            { 				
				m_sItemCode = value;
				FieldToNotNull("sItemCode");
            }
		}
		///<summary>
		///<para>Get/Set nStockTransQty</para> 
		///</summary>
		private decimal m_nStockTransQty;
		public decimal nStockTransQty
		{
			get {return m_nStockTransQty;}
			set 	
            { 				
				m_nStockTransQty = value;
				FieldToNotNull("nStockTransQty");
            }
		}
		///<summary>
		///<para>Get/Set nStockDOQty</para> 
		///</summary>
		private decimal m_nStockDOQty;
		public decimal nStockDOQty
		{
			get {return m_nStockDOQty;}
			set 	
            { 				
				m_nStockDOQty = value;
				FieldToNotNull("nStockDOQty");
            }
		}
		///<summary>
		///<para>Get/Set nStockTransCost</para> 
		///</summary>
		private decimal m_nStockTransCost;
		public decimal nStockTransCost
		{
			get {return m_nStockTransCost;}
			set 	
            { 				
				m_nStockTransCost = value;
				FieldToNotNull("nStockTransCost");
            }
		}
		///<summary>
		///<para>Get/Set sWarehouseCode</para> 
		///</summary>
		private string m_sWarehouseCode = "";
		public string sWarehouseCode
		{
			get {return m_sWarehouseCode;}
			set 	
            { 				
				m_sWarehouseCode = value;
            	// A value that is null or only whitespace marks the column null. For example, "  "
            	// is stored in the field as it is, but the column is still flagged null.
            	if (value == null || value.Trim() == "")
					FieldToNull("sWarehouseCode");
				else
					FieldToNotNull("sWarehouseCode");
            }
		}
		///<summary>
		///<para>Get/Set sStockTransLocation</para> 
		///</summary>
		private string m_sStockTransLocation = "";
		public string sStockTransLocation
		{
			get {return m_sStockTransLocation;}
			set 	
            { 				
				m_sStockTransLocation = value;
            	if (value == null || value.Trim() == "")
					FieldToNull("sStockTransLocation");
				else
					FieldToNotNull("sStockTransLocation");
            }
		}
		///<summary>
		///<para>Get/Set sStockTransLot</para> 
		///</summary>
		private string m_sStockTransLot = "";
		public string sStockTransLot
		{
			get {return m_sStockTransLot;}
			set 	
            { 				
				m_sStockTransLot = value;
            	if (value == null || value.Trim() == "")
					FieldToNull("sStockTransLot");
				else
					FieldToNotNull("sStockTransLot");
            }
		}
		///<summary>
		///<para>Get/Set sBPCode</para> 
		///</summary>
		private string m_sBPCode = "";
		public string sBPCode
		{
			get {return m_sBPCode;}
			set 	
            { 				
				m_sBPCode = value;
            	if (value == null || value.Trim() == "")
					FieldToNull("sBPCode");
				else
					FieldToNotNull("sBPCode");
            }
		}
		///<summary>
		///<para>Get/Set sStockTransDocu</para> 
		///</summary>
		private string m_sStockTransDocu = "";
		public string sStockTransDocu
		{
			get {return m_sStockTransDocu;}
			set 	
            { 				
				m_sStockTransDocu = value;
            	if (value == null || value.Trim() == "")
					FieldToNull("sStockTransDocu");
				else
					FieldToNotNull("sStockTransDocu");
            }
		}
		///<summary>
		///<para>Get/Set dtStockTransDate</para> 
		///</summary>
		private string m_dtStockTransDate;
		/// <summary>
		/// Dates are held as strings and only converted when DateTimeToSQLCMDValue builds the
		/// statement.
		/// </summary>
		public string dtStockTransDate
		{
			get {return m_dtStockTransDate;}
			set 	
            { 				
				m_dtStockTransDate = value;
				FieldToNotNull("dtStockTransDate");
            }
		}
		///<summary>
		///<para>Get/Set dtStockPostDate</para> 
		///</summary>
		private string m_dtStockPostDate;
		public string dtStockPostDate
		{
			get {return m_dtStockPostDate;}
			set 	
            { 				
				m_dtStockPostDate = value;
				FieldToNotNull("dtStockPostDate");
            }
		}
		///<summary>
		///<para>Get/Set sStockTransRef</para> 
		///</summary>
		private string m_sStockTransRef = "";
		public string sStockTransRef
		{
			get {return m_sStockTransRef;}
			set 	
            { 				
				m_sStockTransRef = value;
            	if (value == null || value.Trim() == "")
					FieldToNull("sStockTransRef");
				else
					FieldToNotNull("sStockTransRef");
            }
		}
		///<summary>
		///<para>Get/Set sStockTransType</para> 
		///</summary>
		private string m_sStockTransType = "";
		public string sStockTransType
		{
			get {return m_sStockTransType;}
			set 	
            { 				
				m_sStockTransType = value;
            	if (value == null || value.Trim() == "")
					FieldToNull("sStockTransType");
				else
					FieldToNotNull("sStockTransType");
            }
		}
		///<summary>
		///<para>Get/Set iStockRevision</para> 
		///</summary>
		private short m_iStockRevision;
		public short iStockRevision
		{
			get {return m_iStockRevision;}
			set 	
            { 				
				m_iStockRevision = value;
				FieldToNotNull("iStockRevision");
            }
		}
		///<summary>
		///<para>Get/Set sInsert_id</para> 
		///</summary>
		private string m_sInsert_id;
		public string sInsert_id
		{
			get {return m_sInsert_id;}
			set 	
            { 				
				m_sInsert_id = value;
				FieldToNotNull("sInsert_id");
            }
		}
		///<summary>
		///<para>Get/Set dtInsert_dt</para> 
		///</summary>
		private string m_dtInsert_dt;
		public string dtInsert_dt
		{
			get {return m_dtInsert_dt;}
			set 	
            { 				
				m_dtInsert_dt = value;
				FieldToNotNull("dtInsert_dt");
            }
		}
		///<summary>
		///<para>Get/Set sLastUpdate_id</para> 
		///</summary>
		private string m_sLastUpdate_id;
		public string sLastUpdate_id
		{
			get {return m_sLastUpdate_id;}
			set 	
            { 				
				m_sLastUpdate_id = value;
				FieldToNotNull("sLastUpdate_id");
            }
		}
		///<summary>
		///<para>Get/Set dtLastUpdate_dt</para> 
		///</summary>
		private string m_dtLastUpdate_dt;
		public string dtLastUpdate_dt
		{
			get {return m_dtLastUpdate_dt;}
			set 	
            { 				
				m_dtLastUpdate_dt = value;
				FieldToNotNull("dtLastUpdate_dt");
            }
		}
		///<summary>
		///<para>Get/Set iConcurrency_id</para> 
		///</summary>
		private short m_iConcurrency_id;
		public short iConcurrency_id
		{
			get {return m_iConcurrency_id;}
			set 	
            { 				
				m_iConcurrency_id = value;
				FieldToNotNull("iConcurrency_id");
            }
		}
		#endregion
		#region Database Methods
		///<summary>
		///<para>Load data into current instance by filter</para> 
		///</summary>
		///<param name="iPK">int: Filter object with it's primary key and fill all the properties of this data class instance.</param>
		public virtual void LoadByPK(int iPK)
        {
			// The filter and the key must be set before SelectSQL runs, because WhereFilterGet
			// reads both of them.
			this.WhereFilter = WhereFilters.PrimaryKey;
			this.iStockTrans_id = iPK;
            m_DataSet = VALNOLIAUtility.getDataSet(SelectSQL(), Connection);
            m_TotalRows = m_DataSet.Tables[0].Rows.Count;
            // Only a result of exactly one row selects row 0. Zero rows or several rows leave the
            // index at -1.
            if (m_TotalRows == 1) iDataTableIndex = 0; else iDataTableIndex = -1;
            FillProperties();
        }
		///<summary>
		///<para>Save current data to database</para> 
		///</summary>
		public virtual void Insert()
        {
			// InsertSQL() always queries the next key first. When PKGenerate is false, that value
			// is read and then ignored.
			VALNOLIAUtility.ExecuteNonQuery(InsertSQL(), Connection);
		}
		///<summary>
		///<para>Update current instance with updated parameters and save to database by primary key</para> 
		///</summary>
		///<param name="iPK">Filter object with it's primary key and update current properties on this data class instance to database.</param>
		public virtual void UpdateByPK(int iPK)
        {
			this.WhereFilter = WhereFilters.PrimaryKey;
			this.iStockTrans_id = iPK;
            VALNOLIAUtility.ExecuteNonQuery(UpdateSQL(), Connection);
        }
		///<summary>
		///<para>Delete current instance by primary key</para> 
		///</summary>
		///<param name="iPK">Filter object with it's primary key and delete all the properties of this data class instance from database.</param>
		public virtual void DeleteByPK(int iPK)
        {
			this.WhereFilter = WhereFilters.PrimaryKey;
			this.iStockTrans_id = iPK;
            VALNOLIAUtility.ExecuteNonQuery(DeleteSQL(), Connection);
        }
		///<summary>
		///<para>Delete the rows matching the current where filter</para> 
		///</summary>
		///<param name="isZeroRowsOK">Not used.</param>
		public virtual void Delete(bool isZeroRowsOK){
			VALNOLIAUtility.ExecuteNonQuery(DeleteSQL(), Connection);
		}
		///<summary>
		///<para>Load the filtered data from the database</para> 
		///</summary> 
		///<param name="isUseBuffer">When true will load all data to a buffer, if false, it will load data for each iteration</param>
		public void Open(bool isUseBuffer)
		{
			// Resetting the index before loading makes the first Read return row 0, even when a
			// previous Open was only partly read.
			iDataTableIndex = 0;
			if (isUseBuffer)
				m_DataSet = VALNOLIAUtility.getDataSetBuffer(SelectSQL(), Connection);
			else
				m_DataSet = VALNOLIAUtility.getDataSet(SelectSQL(), Connection);
			m_TotalRows = m_DataSet.Tables[0].Rows.Count;
		}
		///<summary>
		///<para>Get the current row and set the data to the class instance</para> 
		///</summary> 
		public bool Read()
		{
			if(m_DataSet.Tables[0].Rows.Count <= iDataTableIndex)
				return false;
			else{
				// The current row is filled before the index advances. With 2 rows, Read fills
				// rows 0 and 1 and returns false on the third call.
				FillProperties();
				iDataTableIndex++;
				return true;
			}
		}
		#endregion
		#region Methods
		/// <summary>
		/// Get Data Set from filters the current Data Class instance.
		/// </summary>
		public DataSet GetDataSet(){
			// This replaces the data set used by Read but leaves m_TotalRows and the row index
			// unchanged.
			m_DataSet = VALNOLIAUtility.getDataSet(SelectSQL(), Connection);
			return m_DataSet;
		}
		/// <summary>
		/// Create a SELECT SQL.
		/// </summary>
		public override string SelectSQL()
        {
			switch(this.m_SelectFilter)
            {
				// A custom select is returned exactly as given, so the where and order-by filters
				// are not added to it.
				case SelectFilters.ISCDSelectCustom:
					return VALNOLIASelectCustom;
			}
            // Both fragments start with their own space or are empty. For example, WhereFilter
            // sCompanyCode with OrderByFilter None gives "SELECT * FROM jalrabexStockTrans  WHERE
            // sCompanyCode = '…'".
            return "SELECT * FROM jalrabexStockTrans " + this.WhereFilterGet() + this.OrderByFilterGet();
		}
		///<summary>
		///<para>Create a INSERT SQL.</para> 
		///</summary>
		public override string InsertSQL()
        {
			return InsertSQL(GetNewPrimaryKey());
		}
		///<summary>
		///<para>Create a INSERT SQL.</para> 
		///</summary>
		///<param name="tr">If a new primary key is need, search for the new key with filter for the sql transaction.</param>
		public override string InsertSQL(SqlTransaction tr)
        {
			// The MAX query runs on tr rather than on Connection.
			return InsertSQL(GetNewPrimaryKey(tr));
		}
		///<summary>
		///<para>Create a INSERT SQL.</para> 
		///</summary>
		public override string InsertSQL(int iNextID)
        {
			// Every insert writes concurrency 1, overwriting whatever value the instance held.
			iConcurrency_id = 1;
			// With PKGenerate false, iNextID is ignored and the key already set on the instance is
			// written.
			if (m_PKGenerate) m_iStockTrans_id = iNextID;
			string sSQL;
			// The column list and the VALUES list must stay in the same order; adding a field
			// means adding it at the same position in both.
			sSQL = "INSERT INTO jalrabexStockTrans (iStockTrans_id";
			sSQL += ", sCompanyCode";
			sSQL += ", sItemCode";
			sSQL += ", nStockTransQty";
			sSQL += ", nStockDOQty";
			sSQL += ", nStockTransCost";
			sSQL += ", sWarehouseCode";
			sSQL += ", sStockTransLocation";
			sSQL += ", sStockTransLot";
			sSQL += ", sBPCode";
			sSQL += ", sStockTransDocu";
			sSQL += ", dtStockTransDate";
			sSQL += ", dtStockPostDate";
			sSQL += ", sStockTransRef";
			sSQL += ", sStockTransType";
			sSQL += ", iStockRevision";
			sSQL += ", sInsert_id";
			sSQL += ", dtInsert_dt";
			sSQL += ", sLastUpdate_id";
			sSQL += ", dtLastUpdate_dt";
			sSQL += ", iConcurrency_id";
			sSQL += ") VALUES (" + m_iStockTrans_id + "";
			sSQL += ", " + StringToSQLCMDValue("sCompanyCode", this.sCompanyCode) + "";
			sSQL += ", " + StringToSQLCMDValue("sItemCode", this.sItemCode) + "";
			sSQL += ", " + DoubleToSQLCMDValue("nStockTransQty", this.nStockTransQty) + "";
			sSQL += ", " + DoubleToSQLCMDValue("nStockDOQty", this.nStockDOQty) + "";
			sSQL += ", " + DoubleToSQLCMDValue("nStockTransCost", this.nStockTransCost) + "";
			sSQL += ", " + StringToSQLCMDValue("sWarehouseCode", this.sWarehouseCode) + "";
			sSQL += ", " + StringToSQLCMDValue("sStockTransLocation", this.sStockTransLocation) + "";
			sSQL += ", " + StringToSQLCMDValue("sStockTransLot", this.sStockTransLot) + "";
			sSQL += ", " + StringToSQLCMDValue("sBPCode", this.sBPCode) + "";
			sSQL += ", " + StringToSQLCMDValue("sStockTransDocu", this.sStockTransDocu) + "";
			sSQL += ", " + DateTimeToSQLCMDValue("dtStockTransDate", this.dtStockTransDate) + "";
			sSQL += ", " + DateTimeToSQLCMDValue("dtStockPostDate", this.dtStockPostDate) + "";
			sSQL += ", " + StringToSQLCMDValue("sStockTransRef", this.sStockTransRef) + "";
			sSQL += ", " + StringToSQLCMDValue("sStockTransType", this.sStockTransType) + "";
			sSQL += ", " + Int16ToSQLCMDValue("iStockRevision", this.iStockRevision) + "";
			sSQL += ", " + StringToSQLCMDValue("sInsert_id", this.sInsert_id) + "";
			sSQL += ", " + DateTimeToSQLCMDValue("dtInsert_dt", this.dtInsert_dt) + "";
			sSQL += ", " + StringToSQLCMDValue("sLastUpdate_id", this.sLastUpdate_id) + "";
			sSQL += ", " + DateTimeToSQLCMDValue("dtLastUpdate_dt", this.dtLastUpdate_dt) + "";
			sSQL += ", " + Int16ToSQLCMDValue("iConcurrency_id", this.iConcurrency_id) + "";
			sSQL += ")";
            return sSQL;
        }
		///<summary>
		///<para>Create a UPDATE SQL.</para> 
		///</summary>
		public override string UpdateSQL()
        {
			string sSQL;
			// The instance keeps the incremented value whether or not the statement later
			// succeeds. In C#'s default unchecked context, 32767 becomes -32768.
			iConcurrency_id += 1;
			sSQL = "UPDATE jalrabexStockTrans SET ";
			sSQL += "sCompanyCode = " + StringToSQLCMDValue("sCompanyCode", this.sCompanyCode) + ", ";
			sSQL += "sItemCode = " + StringToSQLCMDValue("sItemCode", this.sItemCode) + ", ";
			sSQL += "nStockTransQty = " + DoubleToSQLCMDValue("nStockTransQty", this.nStockTransQty) + ", ";
			sSQL += "nStockDOQty = " + DoubleToSQLCMDValue("nStockDOQty", this.nStockDOQty) + ", ";
			sSQL += "nStockTransCost = " + DoubleToSQLCMDValue("nStockTransCost", this.nStockTransCost) + ", ";
			sSQL += "sWarehouseCode = " + StringToSQLCMDValue("sWarehouseCode", this.sWarehouseCode) + ", ";
			sSQL += "sStockTransLocation = " + StringToSQLCMDValue("sStockTransLocation", this.sStockTransLocation) + ", ";
			sSQL += "sStockTransLot = " + StringToSQLCMDValue("sStockTransLot", this.sStockTransLot) + ", ";
			sSQL += "sBPCode = " + StringToSQLCMDValue("sBPCode", this.sBPCode) + ", ";
			sSQL += "sStockTransDocu = " + StringToSQLCMDValue("sStockTransDocu", this.sStockTransDocu) + ", ";
			sSQL += "dtStockTransDate = " + DateTimeToSQLCMDValue("dtStockTransDate", this.dtStockTransDate) + ", ";
			sSQL += "dtStockPostDate = " + DateTimeToSQLCMDValue("dtStockPostDate", this.dtStockPostDate) + ", ";
			sSQL += "sStockTransRef = " + StringToSQLCMDValue("sStockTransRef", this.sStockTransRef) + ", ";
			sSQL += "sStockTransType = " + StringToSQLCMDValue("sStockTransType", this.sStockTransType) + ", ";
			sSQL += "iStockRevision = " + Int16ToSQLCMDValue("iStockRevision", this.iStockRevision) + ", ";
			sSQL += "sInsert_id = " + StringToSQLCMDValue("sInsert_id", this.sInsert_id) + ", ";
			sSQL += "dtInsert_dt = " + DateTimeToSQLCMDValue("dtInsert_dt", this.dtInsert_dt) + ", ";
			sSQL += "sLastUpdate_id = " + StringToSQLCMDValue("sLastUpdate_id", this.sLastUpdate_id) + ", ";
			sSQL += "dtLastUpdate_dt = " + DateTimeToSQLCMDValue("dtLastUpdate_dt", this.dtLastUpdate_dt) + ", ";
			sSQL += "iConcurrency_id = " + Int16ToSQLCMDValue("iConcurrency_id", this.iConcurrency_id) + ", ";
            // This drops the trailing ", " left by the last assignment. For example,
            // "iConcurrency_id = 2, " becomes "iConcurrency_id = 2" before the where clause is
            // added.
            sSQL = sSQL.Substring(0, sSQL.Length - 2) + this.WhereFilterGet();
            return sSQL;
        }
		///<summary>
		///<para>Create a DELETE SQL.</para> 
		///</summary>
		public override string DeleteSQL()
        {
			string sSQL;
			sSQL = "DELETE FROM jalrabexStockTrans ";
			// With WhereFilters.None there is no WHERE clause, so the statement covers every row
			// in the table.
			sSQL +=  this.WhereFilterGet();
            return sSQL;
        }
		///<summary>
		///<para>Get a string representation of a Where. </para> 
		///</summary>
		public string WhereFilterGet()
        {
            switch (m_WhereFilter)
            {
				case WhereFilters.sCompanyCode:
					return " WHERE sCompanyCode = '" + ConvertStringForSQL(this.sCompanyCode) + "'";
				case WhereFilters.FK_jalrabexStockTrans_jalrabexStock:
					// The match is on five columns, and only sItemCode is written as an N''
					// Unicode literal.
					return " WHERE sCompanyCode = '" + ConvertStringForSQL(this.sCompanyCode) + "' AND sItemCode = N'" + ConvertStringForSQL(this.sItemCode) + "' AND sStockTransLocation = '" + ConvertStringForSQL(this.sStockTransLocation) + "' AND sStockTransLot = '" + ConvertStringForSQL(this.sStockTransLot) + "' AND sWarehouseCode = '" + ConvertStringForSQL(this.sWarehouseCode) + "'";
				case WhereFilters.PK_jalrabexStockTrans:
					// This gives the same clause as PrimaryKey.
					return " WHERE iStockTrans_id = " + this.iStockTrans_id;
				case WhereFilters.ISCDWhereCustom:
					// Only a space is put in front of the custom text, so VALNOLIAWhereCustom must
					// supply its own WHERE keyword. The order-by case is different: ORDER BY is
					// added for it.
					return " " + VALNOLIAWhereCustom;
				case WhereFilters.PrimaryKey:
					return " WHERE iStockTrans_id = " + this.iStockTrans_id;
				case WhereFilters.None:
					return "";
			}
			// A value outside the enum produces a clause that matches no rows. For example,
			// (WhereFilters)4 reads nothing, updates nothing and deletes nothing.
			return " WHERE 0 = 1";
		}
		///<summary>
		///<para>Get a string representation of a Order By. </para> 
		///</summary>
		public string OrderByFilterGet()
        {
            switch (m_OrderByFilter)
            {
				case OrderByFilters.sCompanyCode:
					return " ORDER BY sCompanyCode";
				case OrderByFilters.ISCDOrderByCustom:
					// ORDER BY is added here, so VALNOLIAOrderByCustom must not contain that
					// keyword.
					return " ORDER BY " + VALNOLIAOrderByCustom;
				case OrderByFilters.None:
					return "";
			}
            // An undefined order-by value just leaves the order unspecified, unlike the where
            // case.
            return "";
		}
		///<summary>
		///<para>Get total rows filtered by the current data class instance.</para> 
		///</summary>
		public int RowCount()
		{ 
			// This reflects the last LoadByPK or Open; GetDataSet does not change it.
			return m_TotalRows;
		}		
		///<summary>
		///<para>Fill all the properties from the current row.</para> 
		///</summary>
		private void FillProperties()
        {
			// The values are written to the backing fields, so none of the setters' FieldToNotNull
			// or FieldToNull calls run after AllFieldToNull.
			AllFieldToNull();
			m_iStockTrans_id = this.FieldToInt32("iStockTrans_id");
			m_sCompanyCode = this.FieldToString("sCompanyCode");
			m_sItemCode = this.FieldToString("sItemCode");
			m_nStockTransQty = this.FieldToDouble("nStockTransQty");
			m_nStockDOQty = this.FieldToDouble("nStockDOQty");
			m_nStockTransCost = this.FieldToDouble("nStockTransCost");
			m_sWarehouseCode = this.FieldToString("sWarehouseCode");
			m_sStockTransLocation = this.FieldToString("sStockTransLocation");
			m_sStockTransLot = this.FieldToString("sStockTransLot");
			m_sBPCode = this.FieldToString("sBPCode");
			m_sStockTransDocu = this.FieldToString("sStockTransDocu");
			m_dtStockTransDate = this.FieldToDateTime("dtStockTransDate");
			m_dtStockPostDate = this.FieldToDateTime("dtStockPostDate");
			m_sStockTransRef = this.FieldToString("sStockTransRef");
			m_sStockTransType = this.FieldToString("sStockTransType");
			m_iStockRevision = this.FieldToInt16("iStockRevision");
			m_sInsert_id = this.FieldToString("sInsert_id");
			m_dtInsert_dt = this.FieldToDateTime("dtInsert_dt");
			m_sLastUpdate_id = this.FieldToString("sLastUpdate_id");
			m_dtLastUpdate_dt = this.FieldToDateTime("dtLastUpdate_dt");
			m_iConcurrency_id = this.FieldToInt16("iConcurrency_id");
        }
		///<summary>
		///<para>Save current data to XMLWriter</para> 
		///</summary>
		///<param name="xmlw">XMLWriter to export data.</param>
		public void SaveAsXML(XmlWriter xmlw)
		{
			xmlw.WriteStartElement("StockTrans");
			// The id is an attribute while every other value is a child element. LoadFromXML reads
			// it the same way, so both methods must change together.
			xmlw.WriteAttributeString("iStockTrans_id", m_iStockTrans_id.ToString());
			xmlw.WriteElementString("sCompanyCode", m_sCompanyCode);
			xmlw.WriteElementString("sItemCode", m_sItemCode);
			// decimal.ToString uses the current culture, and LoadFromXML parses with
			// Convert.ToDecimal under the current culture too. A round trip only matches under the
			// same culture; for example, 1.5 is written "1,5" under a comma culture.
			xmlw.WriteElementString("nStockTransQty", m_nStockTransQty.ToString());
			xmlw.WriteElementString("nStockDOQty", m_nStockDOQty.ToString());
			xmlw.WriteElementString("nStockTransCost", m_nStockTransCost.ToString());
			xmlw.WriteElementString("sWarehouseCode", m_sWarehouseCode);
			xmlw.WriteElementString("sStockTransLocation", m_sStockTransLocation);
			xmlw.WriteElementString("sStockTransLot", m_sStockTransLot);
			xmlw.WriteElementString("sBPCode", m_sBPCode);
			xmlw.WriteElementString("sStockTransDocu", m_sStockTransDocu);
			xmlw.WriteElementString("dtStockTransDate", m_dtStockTransDate);
			xmlw.WriteElementString("dtStockPostDate", m_dtStockPostDate);
			xmlw.WriteElementString("sStockTransRef", m_sStockTransRef);
			xmlw.WriteElementString("sStockTransType", m_sStockTransType);
			xmlw.WriteElementString("iStockRevision", m_iStockRevision.ToString());
			xmlw.WriteElementString("sInsert_id", m_sInsert_id);
			xmlw.WriteElementString("dtInsert_dt", m_dtInsert_dt);
			xmlw.WriteElementString("sLastUpdate_id", m_sLastUpdate_id);
			xmlw.WriteElementString("dtLastUpdate_dt", m_dtLastUpdate_dt);
			xmlw.WriteElementString("iConcurrency_id", m_iConcurrency_id.ToString());
			xmlw.WriteEndElement();
		}		
		///<summary>
		///<para>Load current data from an XmlNode</para> 
		///</summary>
		///<param name="xmlData">xmlNode to import data.</param>
		public void LoadFromXML(XmlNode xmlData)
		{
			// Every element must be present, because the XmlNode indexer returns null for a
			// missing child and InnerText then throws. Values go through the setters, so blank
			// optional strings are flagged null again.
			this.iStockTrans_id = ConvertToInt32(xmlData.Attributes["iStockTrans_id"].Value);
			this.sCompanyCode = xmlData["sCompanyCode"].InnerText;
			this.sItemCode = xmlData["sItemCode"].InnerText;
			this.nStockTransQty = Convert.ToDecimal(xmlData["nStockTransQty"].InnerText);
			this.nStockDOQty = Convert.ToDecimal(xmlData["nStockDOQty"].InnerText);
			this.nStockTransCost = Convert.ToDecimal(xmlData["nStockTransCost"].InnerText);
			this.sWarehouseCode = xmlData["sWarehouseCode"].InnerText;
			this.sStockTransLocation = xmlData["sStockTransLocation"].InnerText;
			this.sStockTransLot = xmlData["sStockTransLot"].InnerText;
			this.sBPCode = xmlData["sBPCode"].InnerText;
			this.sStockTransDocu = xmlData["sStockTransDocu"].InnerText;
			this.dtStockTransDate = xmlData["dtStockTransDate"].InnerText;
			this.dtStockPostDate = xmlData["dtStockPostDate"].InnerText;
			this.sStockTransRef = xmlData["sStockTransRef"].InnerText;
			this.sStockTransType = xmlData["sStockTransType"].InnerText;
			this.iStockRevision = Convert.ToInt16(xmlData["iStockRevision"].InnerText);
			this.sInsert_id = xmlData["sInsert_id"].InnerText;
			this.dtInsert_dt = xmlData["dtInsert_dt"].InnerText;
			this.sLastUpdate_id = xmlData["sLastUpdate_id"].InnerText;
			this.dtLastUpdate_dt = xmlData["dtLastUpdate_dt"].InnerText;
			this.iConcurrency_id = Convert.ToInt16(xmlData["iConcurrency_id"].InnerText);
		}
		///<summary>
		///<para>Get a new primary key using primary key.</para> 
		///</summary>
		public int GetNewPrimaryKey()
		{
			string sSQL;
			sSQL = "SELECT MAX(iStockTrans_id) FROM jalrabexStockTrans";
			// The next key is one above the largest existing id; for example, 41 follows 40.
			return ConvertToInt32(VALNOLIAUtility.ExecuteScalar(sSQL, Connection)) + 1;
		}
		///<summary>
		///<para>Get a new primary key using primary key. Using Sql Transaction.</para> 
		///</summary>
		/// <param name="tr">SQLTransaction for a filtered select</param>
		private int GetNewPrimaryKey(SqlTransaction tr)
		{
			string sSQL;
			sSQL = "SELECT MAX(iStockTrans_id) FROM jalrabexStockTrans";
			return ConvertToInt32(VALNOLIAUtility.ExecuteScalar(sSQL, tr)) + 1;
		}
		#endregion
	}
}
