/*
 * Maps rows of the jalrabexPIDtl table onto typed properties and turns those properties into SQL
 * text. The SQL runs through VALNOLIAUtility on the inherited Connection. SelectSQL, UpdateSQL and
 * DeleteSQL take their WHERE and ORDER BY clauses from the current filter enum values, so callers
 * must set the filter and the key or match properties before building or running a statement.
 * Results land in a DataSet held in inherited state, with m_TotalRows and iDataTableIndex beside
 * it. Open or LoadByPK must run before Read or FillProperties, which copy the row at
 * iDataTableIndex into the backing fields. Setters also report each column's null or not-null
 * state to base helpers, and the record can be written to and read back from XML.
 */
using System.Data.SqlClient;
using System.Xml;
using System.Data;
using System;
namespace JALRABEX.BusinessLayer {
	/// <summary>
	/// DataClass for the table jalrabexPIDtl.
	/// Primary Key: iPIDtl_id
	/// </summary>
	public class PIDtlDC:ISCDDC {

		/// <summary>
		/// Select Filters for PIDtlDC.SelectSQL
		/// </summary>
		public enum SelectFilters{
			/// <summary>
			/// SELECT * FROM table
			/// </summary>
			All,
			/// <summary>
			/// Use value from VALNOLIASelectCustom
			/// </summary>
			VALNOLIASelectCustom = 0xFF
		}

		/// <summary>
		/// Where Filters for PIDtlDC.WhereSQL
		/// </summary>
		public enum WhereFilters {
			/// <summary>
			/// (No Where Clause) 
			/// </summary>
			None = 0,
			/// <summary>
			/// WHERE sCompanyCode = '{Property}'
			/// </summary>
			sCompanyCode = 1,
			/// <summary>
			/// WHERE sCompanyCode = '{Property}' AND sItemCode = N'{Property}'
			/// </summary>
			FK_jalrabexPIDtl_jalrabexItemDtl = 2,
			/// <summary>
			/// WHERE sJobCode = '{Property}'
			/// </summary>
			FK_jalrabexPIDtl_jalrabexJob = 3,
			/// <summary>
			/// WHERE sCompanyCode = '{Property}' AND sPINum = '{Property}'
			/// </summary>
			FK_jalrabexPIDtl_jalrabexPI = 4,
			/// <summary>
			/// WHERE sTaxCode = '{Property}'
			/// </summary>
			FK_jalrabexPIDtl_jalrabexTax = 5,
			/// <summary>
			/// WHERE iPIDtl_id = {Property}
			/// </summary>
			PK_jalrabexPIDtl = 6,
			/// <summary>
			/// Use value from VALNOLIAWhereCustom
			/// </summary>
			VALNOLIAWhereCustom = 0xFF,
			/// <summary>
			/// WHERE {primary key field} = {Property}
			/// </summary>
			PrimaryKey = 0x0100
		}
		
		/// <summary>
		/// OrderBy Filters for PIDtlDC.OrderBySQL
		/// </summary>
		public enum OrderByFilters {
			None = 0,
			/// <summary>
			/// ORDER BY sCompanyCode
			/// </summary>
			sCompanyCode = 1,
			/// <summary>
			/// Use value from VALNOLIAOrderByCustom
			/// </summary>
			VALNOLIAOrderByCustom = 0xFF
		}
		/// <summary>
		/// The three filter fields start at their zero members (All, None, None), so a new object
		/// selects every row with no WHERE or ORDER BY until a caller sets them.
		/// </summary>
		private SelectFilters m_SelectFilter;
		private WhereFilters m_WhereFilter;
		private OrderByFilters m_OrderByFilter;
		/// <summary>
		/// When true, InsertSQL(int) overwrites m_iPIDtl_id with the generated id; when false, the
		/// INSERT uses whatever id the caller already set.
		/// </summary>
		private bool m_PKGenerate = true;
		private int m_iPIDtl_id;
		/// <summary>
		/// String columns start as "" rather than null; the four audit fields further down start as
		/// null.
		/// </summary>
		private string m_sCompanyCode = "";
		private string m_sPINum = "";
		private string m_sPIDtlSN = "";
		private string m_sItemCode = "";
		private string m_sPIDtlDescription = "";
		private decimal m_nPIDtlQty;
		private decimal m_nPIDtlPrice;
		private decimal m_nPIDtlAmount;
		private string m_sPIDtlUOM = "";
		private string m_sUOMCode = "";
		private decimal m_nPIDtlDiscPct;
		private decimal m_nPIDtlDiscAmt;
		private string m_sTaxCode = "";
		private decimal m_nPIDtlTAmt;
		private decimal m_nPIDtlTGst;
		private decimal m_nPIDtlTTotal;
		private decimal m_nPIDtlLAmt;
		private decimal m_nPIDtlLGst;
		private decimal m_nPIDtlLTotal;
		private string m_sJobCode = "";
		private string m_sCostCode = "";
		private string m_sPIDtlRemark = "";
		private bool m_isPIItemRemark;
		/// <summary>
		/// The insert and update dates are kept as strings: FillProperties stores FieldToDateTime's
		/// result in them, and SaveAsXML writes them out unchanged.
		/// </summary>
		private string m_sInsert_id;
		private string m_dtInsert_dt;
		private string m_sLastUpdate_id;
		private string m_dtLastUpdate_dt;
		/// <summary>
		/// Set to 1 by InsertSQL(int) and raised by one in each UpdateSQL call.
		/// </summary>
		private short m_iConcurrency_id;

		public PIDtlDC() {
			// Registers the single key column name with the base class; the other constructor
			// chains here, so every instance has it.
			this.PKFields = new string[1]{"iPIDtl_id"};
		}

		public PIDtlDC(SqlConnection cn):this() {
			// Stores the connection that every load, insert, update and delete on this object
			// uses.
			this.Connection = cn;
		}
		public SelectFilters SelectFilter {
			set { m_SelectFilter = value; }
			get {return m_SelectFilter;}
		}
		
		public WhereFilters WhereFilter {
			set { m_WhereFilter = value; }
			get { return m_WhereFilter; }
		}
		
		public OrderByFilters OrderByFilter {
			set {m_OrderByFilter = value;}
			get {return m_OrderByFilter;}
		}		
		
		/// <summary>
		/// Determines how to generate new primary key
		/// </summary>
		public bool PKGenerate {
			set {m_PKGenerate = value;}
			get {return m_PKGenerate;}
		}

		public int iPIDtl_id {
			set {
				// Unlike the other column setters, this one reports no null or not-null state for
				// the key.
				m_iPIDtl_id = value;
			}
			get { 
				return m_iPIDtl_id;
			}
		}
        #region Public Properties
		public string TableName {
			get { return "jalrabexPIDtl"; }
		}
		public string sCompanyCode {
			set {
				// This column is always marked not null, even when set to "" or null.
				m_sCompanyCode = value;
				FieldToNotNull("sCompanyCode");
			}
			get { return m_sCompanyCode; }
		}
		public string sPINum {
			set {
				m_sPINum = value;
				FieldToNotNull("sPINum");
			}
			get { return m_sPINum; }
		}
		public string sPIDtlSN {	
			set {
				// Optional string columns are marked null when the value is null or only
				// whitespace, but the raw value is still stored; for example, "  " is kept as is
				// while the column is flagged null.
				m_sPIDtlSN = value;
				if(value == null || value.Trim() == "")
					FieldToNull("sPIDtlSN");
				else
					FieldToNotNull("sPIDtlSN");
			}
			get { return m_sPIDtlSN; }
		}
		public string sItemCode {	
			set {
				m_sItemCode = value;
				if(value == null || value.Trim() == "")
					FieldToNull("sItemCode");
				else
					FieldToNotNull("sItemCode");
			}
			get { return m_sItemCode; }
		}
		public string sPIDtlDescription {	
			set {
				m_sPIDtlDescription = value;
				if(value == null || value.Trim() == "")
					FieldToNull("sPIDtlDescription");
				else
					FieldToNotNull("sPIDtlDescription");
			}
			get { return m_sPIDtlDescription; }
		}
		public decimal nPIDtlQty {
			set {
				// Numeric columns are always marked not null, so zero is sent as a real value, not
				// as NULL.
				m_nPIDtlQty = value;
				FieldToNotNull("nPIDtlQty");
			}
			get { return m_nPIDtlQty; }
		}
		public decimal nPIDtlPrice {
			set {
				m_nPIDtlPrice = value;
				FieldToNotNull("nPIDtlPrice");
			}
			get { return m_nPIDtlPrice; }
		}
		public decimal nPIDtlAmount {
			set {
				m_nPIDtlAmount = value;
				FieldToNotNull("nPIDtlAmount");
			}
			get { return m_nPIDtlAmount; }
		}
		public string sPIDtlUOM {	
			set {
				m_sPIDtlUOM = value;
				if(value == null || value.Trim() == "")
					FieldToNull("sPIDtlUOM");
				else
					FieldToNotNull("sPIDtlUOM");
			}
			get { return m_sPIDtlUOM; }
		}
		public string sUOMCode {	
			set {
				m_sUOMCode = value;
				if(value == null || value.Trim() == "")
					FieldToNull("sUOMCode");
				else
					FieldToNotNull("sUOMCode");
			}
			get { return m_sUOMCode; }
		}
		public decimal nPIDtlDiscPct {
			set {
				m_nPIDtlDiscPct = value;
				FieldToNotNull("nPIDtlDiscPct");
			}
			get { return m_nPIDtlDiscPct; }
		}
		public decimal nPIDtlDiscAmt {
			set {
				m_nPIDtlDiscAmt = value;
				FieldToNotNull("nPIDtlDiscAmt");
			}
			get { return m_nPIDtlDiscAmt; }
		}
		public string sTaxCode {	
			set {
				m_sTaxCode = value;
				if(value == null || value.Trim() == "")
					FieldToNull("sTaxCode");
				else
					FieldToNotNull("sTaxCode");
			}
			get { return m_sTaxCode; }
		}
		public decimal nPIDtlTAmt {
			set {
				m_nPIDtlTAmt = value;
				FieldToNotNull("nPIDtlTAmt");
			}
			get { return m_nPIDtlTAmt; }
		}
		public decimal nPIDtlTGst {
			set {
				m_nPIDtlTGst = value;
				FieldToNotNull("nPIDtlTGst");
			}
			get { return m_nPIDtlTGst; }
		}
		public decimal nPIDtlTTotal {
			set {
				m_nPIDtlTTotal = value;
				FieldToNotNull("nPIDtlTTotal");
			}
			get { return m_nPIDtlTTotal; }
		}
		public decimal nPIDtlLAmt {
			set {
				m_nPIDtlLAmt = value;
				FieldToNotNull("nPIDtlLAmt");
			}
			get { return m_nPIDtlLAmt; }
		}
		public decimal nPIDtlLGst {
			set {
				m_nPIDtlLGst = value;
				FieldToNotNull("nPIDtlLGst");
			}
			get { return m_nPIDtlLGst; }
		}
		public decimal nPIDtlLTotal {
			set {
				m_nPIDtlLTotal = value;
				FieldToNotNull("nPIDtlLTotal");
			}
			get { return m_nPIDtlLTotal; }
		}
		public string sJobCode {	
			set {
				m_sJobCode = value;
				if(value == null || value.Trim() == "")
					FieldToNull("sJobCode");
				else
					FieldToNotNull("sJobCode");
			}
			get { return m_sJobCode; }
		}
		public string sCostCode {	
			set {
				m_sCostCode = value;
				if(value == null || value.Trim() == "")
					FieldToNull("sCostCode");
				else
					FieldToNotNull("sCostCode");
			}
			get { return m_sCostCode; }
		}
		public string sPIDtlRemark {	
			set {
				m_sPIDtlRemark = value;
				if(value == null || value.Trim() == "")
					FieldToNull("sPIDtlRemark");
				else
					FieldToNotNull("sPIDtlRemark");
			}
			get { return m_sPIDtlRemark; }
		}
		public bool isPIItemRemark {
			set {
				m_isPIItemRemark = value;
				FieldToNotNull("isPIItemRemark");
			}
			get { return m_isPIItemRemark; }
		}
		public string sInsert_id {
			set {
				// The audit columns are marked not null whatever they are set to, including null.
				m_sInsert_id = value;
				FieldToNotNull("sInsert_id");
			}
			get { return m_sInsert_id; }
		}
		public string dtInsert_dt {
			set {
				m_dtInsert_dt = value;
				FieldToNotNull("dtInsert_dt");
			}
			get { return m_dtInsert_dt; }
		}
		public string sLastUpdate_id {
			set {
				m_sLastUpdate_id = value;
				FieldToNotNull("sLastUpdate_id");
			}
			get { return m_sLastUpdate_id; }
		}
		public string dtLastUpdate_dt {
			set {
				m_dtLastUpdate_dt = value;
				FieldToNotNull("dtLastUpdate_dt");
			}
			get { return m_dtLastUpdate_dt; }
		}
		public short iConcurrency_id {
			set {
				m_iConcurrency_id = value;
				FieldToNotNull("iConcurrency_id");
			}
			get { return m_iConcurrency_id; }
		}
		#endregion
		#region Methods

		/// <summary>
		/// Load record from PrimaryKey value.
		/// </summary>
		/// <param name="iPK">iPIDtl_id</param>
		public virtual void LoadByPK(int iPK){
			// The filter must be switched before SelectSQL runs; any custom SelectFilter would
			// still bypass it, and the current OrderByFilter is appended as well.
			this.WhereFilter = WhereFilters.PrimaryKey;
			iPIDtl_id = iPK;
			m_DataSet = VALNOLIAUtility.getDataSet(SelectSQL(),Connection);
			m_TotalRows = m_DataSet.Tables[0].Rows.Count;
			// Zero rows, or more than one row for the key, set the index to -1 before
			// FillProperties reads fields at that index.
			if(m_TotalRows == 1) iDataTableIndex = 0; else iDataTableIndex = -1;
			FillProperties();
		}
		
		/// <summary>
		/// Execute SQL statement from InsertSQL method
		/// </summary>
		public virtual void Insert() {
			// Delegates to the base class InsertInOwnTransaction.
			InsertInOwnTransaction();
		}
		
		/// <summary>
		/// Execute SQL statement from UpdateSQL method
		/// </summary>
		public virtual void UpdateByPK(int iPK){
			// WhereFilter remains PrimaryKey after this call, so later SelectSQL or DeleteSQL
			// calls on the same object also target this key.
			this.WhereFilter = WhereFilters.PrimaryKey;
			iPIDtl_id = iPK;
			// UpdateSQL raises iConcurrency_id on this object before the statement runs.
			VALNOLIAUtility.ExecuteNonQuery(UpdateSQL(),Connection);
		}
		
		/// <summary>
		/// Delete record specified by primary key value.
		/// </summary>
		/// <param name="iPK">iPIDtl_id</param>
		public virtual void DeleteByPK(int iPK){
			// As in UpdateByPK, the key filter stays in place after the delete.
			this.WhereFilter = WhereFilters.PrimaryKey;
			iPIDtl_id = iPK;
			VALNOLIAUtility.ExecuteNonQuery(DeleteSQL(),Connection);
		}

		/// <summary>
		/// Execute SQL statement from DeleteSQL method
		/// </summary>
		/// <param name="isZeroRowsOK">Determines if zero row affected is considered and error.</param>
		public virtual void Delete(bool isZeroRowsOK) {
			// Runs whatever the current WhereFilter yields; with None, DeleteSQL has no WHERE
			// clause.
			VALNOLIAUtility.ExecuteNonQuery(DeleteSQL(),Connection);
		}
		
		/// <summary>
		/// Execute SQL statement from SelectSQL method and fills the dataset
		/// </summary>
		/// <param name="isUseBuffer">Determines if dataset is buffered</param>
		public void Open(bool isUseBuffer) {
			// Rewinds the cursor so the first Read returns row 0; the buffered and plain loads
			// differ only in which VALNOLIAUtility method fetches the data.
			iDataTableIndex = 0;
			if(isUseBuffer)
				m_DataSet = VALNOLIAUtility.getDataSetBuffer(SelectSQL(),Connection);
			else
				m_DataSet = VALNOLIAUtility.getDataSet(SelectSQL(),Connection);
			m_TotalRows = m_DataSet.Tables[0].Rows.Count;
		}
		
		/// <summary>
		/// Move to the next record. Fills properties when not EOF.
		/// </summary>
		/// <returns>Returns <c>true</c> if not EOF; otherwise, returns <c>false</c></returns>
		public bool Read() {
			// Returns false once the index passes the last row. With two rows, index 0 fills row
			// 0, index 1 fills row 1, and index 2 returns false. A prior Open, LoadByPK or
			// GetDataSet is required, or m_DataSet is null.
			if (iDataTableIndex > m_DataSet.Tables[0].Rows.Count-1)
				return false;
			else {
				FillProperties();
				// Advancing after filling means the properties always hold the row just returned.
				iDataTableIndex += 1;
				return true;
			}
		}

		/// <summary>
		/// Returns the DataSet from the SelectSQL
		/// </summary>
		public DataSet GetDataSet(){
			// Replaces the DataSet but leaves m_TotalRows and iDataTableIndex as they were, so
			// RowCount and Read still reflect the earlier load.
			m_DataSet = VALNOLIAUtility.getDataSet(SelectSQL(),Connection);
			return m_DataSet;
		}
		
		/// <summary>
		/// Build the SQL statement from the select filter properties.
		/// </summary>
		public override string SelectSQL() {
			switch(m_SelectFilter) {
				case SelectFilters.VALNOLIASelectCustom:
				// The custom text is returned verbatim, so WhereFilter and OrderByFilter are
				// ignored in this mode.
				return VALNOLIASelectCustom;
			}
			// Example: with WhereFilter PrimaryKey, iPIDtl_id 42 and no ordering, this yields
			// "SELECT * FROM jalrabexPIDtl  WHERE iPIDtl_id = 42". There are two spaces because
			// both pieces carry one.
			return "SELECT * FROM jalrabexPIDtl " + WhereFilterGet() + OrderByFilterGet();
		}

		/// <summary>
		/// Build the SQL statement from the data class properties.
		/// </summary>
		public override string InsertSQL() {
		   // This overload reads MAX(iPIDtl_id) without any lock hint.
		   return InsertSQL(GetNewPrimaryKey());
		}
		public override string InsertSQL(SqlTransaction tr) {
		   // This overload reads the next id inside the given transaction with UPDLOCK and
		   // HOLDLOCK.
		   return InsertSQL(GetNewPrimaryKey(tr));
		}
		public override string InsertSQL(int iNextID) {
			 // Goes through the property so the column is also marked not null; a new row always
			 // starts at concurrency 1.
			 iConcurrency_id = 1;
			if(m_PKGenerate)
				m_iPIDtl_id = iNextID;
			string strSQL;
			// The column list and the VALUES list must stay in the same order. A new column also
			// has to be added to UpdateSQL, FillProperties, SaveAsXML and LoadFromXML.
			strSQL = "INSERT INTO jalrabexPIDtl (iPIDtl_id";
			strSQL += ", sCompanyCode";
			strSQL += ", sPINum";
			strSQL += ", sPIDtlSN";
			strSQL += ", sItemCode";
			strSQL += ", sPIDtlDescription";
			strSQL += ", nPIDtlQty";
			strSQL += ", nPIDtlPrice";
			strSQL += ", nPIDtlAmount";
			strSQL += ", sPIDtlUOM";
			strSQL += ", sUOMCode";
			strSQL += ", nPIDtlDiscPct";
			strSQL += ", nPIDtlDiscAmt";
			strSQL += ", sTaxCode";
			strSQL += ", nPIDtlTAmt";
			strSQL += ", nPIDtlTGst";
			strSQL += ", nPIDtlTTotal";
			strSQL += ", nPIDtlLAmt";
			strSQL += ", nPIDtlLGst";
			strSQL += ", nPIDtlLTotal";
			strSQL += ", sJobCode";
			strSQL += ", sCostCode";
			strSQL += ", sPIDtlRemark";
			strSQL += ", isPIItemRemark";
			strSQL += ", sInsert_id";
			strSQL += ", dtInsert_dt";
			strSQL += ", sLastUpdate_id";
			strSQL += ", dtLastUpdate_dt";
			strSQL += ", iConcurrency_id";
			// The key is concatenated as a plain integer, while every other value goes through a
			// typed helper that receives the column name along with the value.
			strSQL += ") VALUES (" + m_iPIDtl_id ;
			strSQL += ", " + StringToSQLCMDValue("sCompanyCode",sCompanyCode) ;
			strSQL += ", " + StringToSQLCMDValue("sPINum",sPINum) ;
			strSQL += ", " + StringToSQLCMDValue("sPIDtlSN",sPIDtlSN) ;
			strSQL += ", " + StringToSQLCMDValue("sItemCode",sItemCode) ;
			strSQL += ", " + StringToSQLCMDValue("sPIDtlDescription",sPIDtlDescription) ;
			strSQL += ", " + DoubleToSQLCMDValue("nPIDtlQty",nPIDtlQty) ;
			strSQL += ", " + DoubleToSQLCMDValue("nPIDtlPrice",nPIDtlPrice) ;
			strSQL += ", " + DoubleToSQLCMDValue("nPIDtlAmount",nPIDtlAmount) ;
			strSQL += ", " + StringToSQLCMDValue("sPIDtlUOM",sPIDtlUOM) ;
			strSQL += ", " + StringToSQLCMDValue("sUOMCode",sUOMCode) ;
			strSQL += ", " + DoubleToSQLCMDValue("nPIDtlDiscPct",nPIDtlDiscPct) ;
			strSQL += ", " + DoubleToSQLCMDValue("nPIDtlDiscAmt",nPIDtlDiscAmt) ;
			strSQL += ", " + StringToSQLCMDValue("sTaxCode",sTaxCode) ;
			strSQL += ", " + DoubleToSQLCMDValue("nPIDtlTAmt",nPIDtlTAmt) ;
			strSQL += ", " + DoubleToSQLCMDValue("nPIDtlTGst",nPIDtlTGst) ;
			strSQL += ", " + DoubleToSQLCMDValue("nPIDtlTTotal",nPIDtlTTotal) ;
			strSQL += ", " + DoubleToSQLCMDValue("nPIDtlLAmt",nPIDtlLAmt) ;
			strSQL += ", " + DoubleToSQLCMDValue("nPIDtlLGst",nPIDtlLGst) ;
			strSQL += ", " + DoubleToSQLCMDValue("nPIDtlLTotal",nPIDtlLTotal) ;
			strSQL += ", " + StringToSQLCMDValue("sJobCode",sJobCode) ;
			strSQL += ", " + StringToSQLCMDValue("sCostCode",sCostCode) ;
			strSQL += ", " + StringToSQLCMDValue("sPIDtlRemark",sPIDtlRemark) ;
			strSQL += ", " + BoolToSQLCMDValue("isPIItemRemark",isPIItemRemark) ;
			strSQL += ", " + StringToSQLCMDValue("sInsert_id",sInsert_id) ;
			strSQL += ", " + DateTimeToSQLCMDValue("dtInsert_dt",dtInsert_dt) ;
			strSQL += ", " + StringToSQLCMDValue("sLastUpdate_id",sLastUpdate_id) ;
			strSQL += ", " + DateTimeToSQLCMDValue("dtLastUpdate_dt",dtLastUpdate_dt) ;
			strSQL += ", " + Int16ToSQLCMDValue("iConcurrency_id",iConcurrency_id) ;
			strSQL += ")";
			return strSQL;
		}
		
		/// <summary>
		/// Build the SQL statement from field properties.
		/// </summary>
		public override string UpdateSQL() {
			string strSQL;
			// Incremented before the SET list is built, so the row gets the new value; for
			// example, a record loaded with 3 is written with 4. Being a short, 32767 wraps to
			// -32768 in the default unchecked context.
			iConcurrency_id += 1;
			strSQL =  "UPDATE jalrabexPIDtl SET ";
			strSQL = strSQL + "sCompanyCode = " + StringToSQLCMDValue("sCompanyCode",sCompanyCode) + ", ";
			strSQL = strSQL + "sPINum = " + StringToSQLCMDValue("sPINum",sPINum) + ", ";
			strSQL = strSQL + "sPIDtlSN = " + StringToSQLCMDValue("sPIDtlSN",sPIDtlSN) + ", ";
			strSQL = strSQL + "sItemCode = " + StringToSQLCMDValue("sItemCode",sItemCode) + ", ";
			strSQL = strSQL + "sPIDtlDescription = " + StringToSQLCMDValue("sPIDtlDescription",sPIDtlDescription) + ", ";
			strSQL = strSQL + "nPIDtlQty = " + DoubleToSQLCMDValue("nPIDtlQty",nPIDtlQty) + ", ";
			strSQL = strSQL + "nPIDtlPrice = " + DoubleToSQLCMDValue("nPIDtlPrice",nPIDtlPrice) + ", ";
			strSQL = strSQL + "nPIDtlAmount = " + DoubleToSQLCMDValue("nPIDtlAmount",nPIDtlAmount) + ", ";
			strSQL = strSQL + "sPIDtlUOM = " + StringToSQLCMDValue("sPIDtlUOM",sPIDtlUOM) + ", ";
			strSQL = strSQL + "sUOMCode = " + StringToSQLCMDValue("sUOMCode",sUOMCode) + ", ";
			strSQL = strSQL + "nPIDtlDiscPct = " + DoubleToSQLCMDValue("nPIDtlDiscPct",nPIDtlDiscPct) + ", ";
			strSQL = strSQL + "nPIDtlDiscAmt = " + DoubleToSQLCMDValue("nPIDtlDiscAmt",nPIDtlDiscAmt) + ", ";
			strSQL = strSQL + "sTaxCode = " + StringToSQLCMDValue("sTaxCode",sTaxCode) + ", ";
			strSQL = strSQL + "nPIDtlTAmt = " + DoubleToSQLCMDValue("nPIDtlTAmt",nPIDtlTAmt) + ", ";
			strSQL = strSQL + "nPIDtlTGst = " + DoubleToSQLCMDValue("nPIDtlTGst",nPIDtlTGst) + ", ";
			strSQL = strSQL + "nPIDtlTTotal = " + DoubleToSQLCMDValue("nPIDtlTTotal",nPIDtlTTotal) + ", ";
			strSQL = strSQL + "nPIDtlLAmt = " + DoubleToSQLCMDValue("nPIDtlLAmt",nPIDtlLAmt) + ", ";
			strSQL = strSQL + "nPIDtlLGst = " + DoubleToSQLCMDValue("nPIDtlLGst",nPIDtlLGst) + ", ";
			strSQL = strSQL + "nPIDtlLTotal = " + DoubleToSQLCMDValue("nPIDtlLTotal",nPIDtlLTotal) + ", ";
			strSQL = strSQL + "sJobCode = " + StringToSQLCMDValue("sJobCode",sJobCode) + ", ";
			strSQL = strSQL + "sCostCode = " + StringToSQLCMDValue("sCostCode",sCostCode) + ", ";
			strSQL = strSQL + "sPIDtlRemark = " + StringToSQLCMDValue("sPIDtlRemark",sPIDtlRemark) + ", ";
			strSQL = strSQL + "isPIItemRemark = " + BoolToSQLCMDValue("isPIItemRemark",isPIItemRemark) + ", ";
			strSQL = strSQL + "sInsert_id = " + StringToSQLCMDValue("sInsert_id",sInsert_id) + ", ";
			strSQL = strSQL + "dtInsert_dt = " + DateTimeToSQLCMDValue("dtInsert_dt",dtInsert_dt) + ", ";
			strSQL = strSQL + "sLastUpdate_id = " + StringToSQLCMDValue("sLastUpdate_id",sLastUpdate_id) + ", ";
			strSQL = strSQL + "dtLastUpdate_dt = " + DateTimeToSQLCMDValue("dtLastUpdate_dt",dtLastUpdate_dt) + ", ";
			strSQL = strSQL + "iConcurrency_id = " + Int16ToSQLCMDValue("iConcurrency_id",iConcurrency_id) + ", ";
			// Drops the trailing ", " left by the last assignment before appending the WHERE
			// clause; the PrimaryKey filter matches on iPIDtl_id alone.
			strSQL = strSQL.Substring(0,strSQL.Length-2) + WhereFilterGet();
			return strSQL;
		}
		
		/// <summary>
		/// Build the SQL statement from field properties.
		/// </summary>
		public override string DeleteSQL() {
			string  strSQL;
			// With WhereFilter None, WhereFilterGet returns "" and the statement deletes every
			// row.
			strSQL = "DELETE FROM jalrabexPIDtl ";
			strSQL += WhereFilterGet();
			return strSQL;
		}

		/// <summary>
		/// Build the SQL WHERE clause
		/// </summary>
		public string WhereFilterGet() {
			// Each case reads the current property values, so they must be set before the SQL is
			// built. The ItemDtl case prefixes sItemCode with N for a Unicode literal, and
			// PK_jalrabexPIDtl and PrimaryKey produce the same clause.
			switch(m_WhereFilter) {
				case WhereFilters.sCompanyCode:
				return " WHERE sCompanyCode = '" + ConvertStringForSQL(sCompanyCode) + "'";
				case WhereFilters.FK_jalrabexPIDtl_jalrabexItemDtl:
				return " WHERE sCompanyCode = '" + ConvertStringForSQL(sCompanyCode) + "' AND sItemCode = N'" + ConvertStringForSQL(sItemCode) + "'";
				case WhereFilters.FK_jalrabexPIDtl_jalrabexJob:
				return " WHERE sJobCode = '" + ConvertStringForSQL(sJobCode) + "'";
				case WhereFilters.FK_jalrabexPIDtl_jalrabexPI:
				return " WHERE sCompanyCode = '" + ConvertStringForSQL(sCompanyCode) + "' AND sPINum = '" + ConvertStringForSQL(sPINum) + "'";
				case WhereFilters.FK_jalrabexPIDtl_jalrabexTax:
				return " WHERE sTaxCode = '" + ConvertStringForSQL(sTaxCode) + "'";
				case WhereFilters.PK_jalrabexPIDtl:
				return " WHERE iPIDtl_id = " + iPIDtl_id;
				case WhereFilters.VALNOLIAWhereCustom:
				// Only a space is prepended, so VALNOLIAWhereCustom must contain the WHERE keyword
				// itself.
				return " " + VALNOLIAWhereCustom;
				case WhereFilters.PrimaryKey:
				return " WHERE iPIDtl_id = " + this.iPIDtl_id;
				case WhereFilters.None:
				return "";
			}
			// Any value not listed, such as an integer cast to the enum, yields a condition that
			// matches no rows. SELECT then returns nothing, and UPDATE or DELETE affect nothing.
			return " WHERE 0 = 1";
		}

		/// <summary>
		/// Build the SQL ORDER BY clause
		/// </summary>
		public string OrderByFilterGet() {
			// Unlike the custom WHERE, the custom ORDER BY gets the keyword prepended, so
			// VALNOLIAOrderByCustom holds only the column list.
			switch(m_OrderByFilter) {
				case OrderByFilters.sCompanyCode:
				return " ORDER BY sCompanyCode";
				case OrderByFilters.VALNOLIAOrderByCustom:
				return " ORDER BY " + VALNOLIAOrderByCustom;
			}
			return "";
		}

		/// <summary>
		/// Returns the number of rows fetched by the SelectSQL.
		/// </summary>
		public int RowCount() {
			// Set only by LoadByPK and Open, not by GetDataSet or Read.
			return m_TotalRows;
		}
		
		/// <summary>
		/// Fill the properties based on the DataTable row number (iDataTableIndex).
		/// </summary>
		private void  FillProperties() {
			// Null tracking is reset first, then each backing field is read from the row at
			// iDataTableIndex. The setters are bypassed, so their null and not-null marking does
			// not run here.
			AllFieldToNull();
			m_iPIDtl_id = FieldToInt32("iPIDtl_id");
			m_sCompanyCode = FieldToString("sCompanyCode");
			m_sPINum = FieldToString("sPINum");
			m_sPIDtlSN = FieldToString("sPIDtlSN");
			m_sItemCode = FieldToString("sItemCode");
			m_sPIDtlDescription = FieldToString("sPIDtlDescription");
			m_nPIDtlQty = FieldToDouble("nPIDtlQty");
			m_nPIDtlPrice = FieldToDouble("nPIDtlPrice");
			m_nPIDtlAmount = FieldToDouble("nPIDtlAmount");
			m_sPIDtlUOM = FieldToString("sPIDtlUOM");
			m_sUOMCode = FieldToString("sUOMCode");
			m_nPIDtlDiscPct = FieldToDouble("nPIDtlDiscPct");
			m_nPIDtlDiscAmt = FieldToDouble("nPIDtlDiscAmt");
			m_sTaxCode = FieldToString("sTaxCode");
			m_nPIDtlTAmt = FieldToDouble("nPIDtlTAmt");
			m_nPIDtlTGst = FieldToDouble("nPIDtlTGst");
			m_nPIDtlTTotal = FieldToDouble("nPIDtlTTotal");
			m_nPIDtlLAmt = FieldToDouble("nPIDtlLAmt");
			m_nPIDtlLGst = FieldToDouble("nPIDtlLGst");
			m_nPIDtlLTotal = FieldToDouble("nPIDtlLTotal");
			m_sJobCode = FieldToString("sJobCode");
			m_sCostCode = FieldToString("sCostCode");
			m_sPIDtlRemark = FieldToString("sPIDtlRemark");
			m_isPIItemRemark = FieldToBool("isPIItemRemark");
			m_sInsert_id = FieldToString("sInsert_id");
			m_dtInsert_dt = FieldToDateTime("dtInsert_dt");
			m_sLastUpdate_id = FieldToString("sLastUpdate_id");
			m_dtLastUpdate_dt = FieldToDateTime("dtLastUpdate_dt");
			m_iConcurrency_id = FieldToInt16("iConcurrency_id");
		}

		/// <summary>
		/// Saves the record to XMLNode.
		/// </summary>
		/// <param name="xmlw">The XML writer to write the record to.</param>
		public void SaveAsXML(System.Xml.XmlWriter xmlw) {
			// The key goes out as an attribute and every other column as a child element, matching
			// what LoadFromXML expects.
			xmlw.WriteStartElement("PIDtl");
			xmlw.WriteAttributeString("iPIDtl_id",m_iPIDtl_id.ToString());
			xmlw.WriteElementString("sCompanyCode",m_sCompanyCode);
			xmlw.WriteElementString("sPINum",m_sPINum);
			xmlw.WriteElementString("sPIDtlSN",m_sPIDtlSN);
			xmlw.WriteElementString("sItemCode",m_sItemCode);
			xmlw.WriteElementString("sPIDtlDescription",m_sPIDtlDescription);
			// Decimal ToString uses the current culture, and LoadFromXML parses with
			// Convert.ToDecimal under the current culture, so saving and loading need the same
			// culture.
			xmlw.WriteElementString("nPIDtlQty",m_nPIDtlQty.ToString());
			xmlw.WriteElementString("nPIDtlPrice",m_nPIDtlPrice.ToString());
			xmlw.WriteElementString("nPIDtlAmount",m_nPIDtlAmount.ToString());
			xmlw.WriteElementString("sPIDtlUOM",m_sPIDtlUOM);
			xmlw.WriteElementString("sUOMCode",m_sUOMCode);
			xmlw.WriteElementString("nPIDtlDiscPct",m_nPIDtlDiscPct.ToString());
			xmlw.WriteElementString("nPIDtlDiscAmt",m_nPIDtlDiscAmt.ToString());
			xmlw.WriteElementString("sTaxCode",m_sTaxCode);
			xmlw.WriteElementString("nPIDtlTAmt",m_nPIDtlTAmt.ToString());
			xmlw.WriteElementString("nPIDtlTGst",m_nPIDtlTGst.ToString());
			xmlw.WriteElementString("nPIDtlTTotal",m_nPIDtlTTotal.ToString());
			xmlw.WriteElementString("nPIDtlLAmt",m_nPIDtlLAmt.ToString());
			xmlw.WriteElementString("nPIDtlLGst",m_nPIDtlLGst.ToString());
			xmlw.WriteElementString("nPIDtlLTotal",m_nPIDtlLTotal.ToString());
			xmlw.WriteElementString("sJobCode",m_sJobCode);
			xmlw.WriteElementString("sCostCode",m_sCostCode);
			xmlw.WriteElementString("sPIDtlRemark",m_sPIDtlRemark);
			// Boolean ToString writes "True" or "False", which Convert.ToBoolean accepts on load.
			xmlw.WriteElementString("isPIItemRemark",m_isPIItemRemark.ToString());
			xmlw.WriteElementString("sInsert_id",m_sInsert_id);
			xmlw.WriteElementString("dtInsert_dt",m_dtInsert_dt);
			xmlw.WriteElementString("sLastUpdate_id",m_sLastUpdate_id);
			xmlw.WriteElementString("dtLastUpdate_dt",m_dtLastUpdate_dt);
			xmlw.WriteElementString("iConcurrency_id",m_iConcurrency_id.ToString());
			xmlw.WriteEndElement();
		}

		/// <summary>
		/// Loads the record from XMLNode. Current Data will be lost.
		/// </summary>
		/// <param name="xmlData"></param>
		public void LoadFromXML(System.Xml.XmlNode xmlData) {
			// Each value goes through the public setters, so null and not-null states are
			// recomputed; an empty optional string is flagged null again. A missing element makes
			// the XmlNode indexer return null, and reading InnerText then throws.
			iPIDtl_id = ConvertToInt32(xmlData.Attributes["iPIDtl_id"].Value);
			sCompanyCode = xmlData["sCompanyCode"].InnerText;
			sPINum = xmlData["sPINum"].InnerText;
			sPIDtlSN = xmlData["sPIDtlSN"].InnerText;
			sItemCode = xmlData["sItemCode"].InnerText;
			sPIDtlDescription = xmlData["sPIDtlDescription"].InnerText;
			nPIDtlQty = Convert.ToDecimal(xmlData["nPIDtlQty"].InnerText);
			nPIDtlPrice = Convert.ToDecimal(xmlData["nPIDtlPrice"].InnerText);
			nPIDtlAmount = Convert.ToDecimal(xmlData["nPIDtlAmount"].InnerText);
			sPIDtlUOM = xmlData["sPIDtlUOM"].InnerText;
			sUOMCode = xmlData["sUOMCode"].InnerText;
			nPIDtlDiscPct = Convert.ToDecimal(xmlData["nPIDtlDiscPct"].InnerText);
			nPIDtlDiscAmt = Convert.ToDecimal(xmlData["nPIDtlDiscAmt"].InnerText);
			sTaxCode = xmlData["sTaxCode"].InnerText;
			nPIDtlTAmt = Convert.ToDecimal(xmlData["nPIDtlTAmt"].InnerText);
			nPIDtlTGst = Convert.ToDecimal(xmlData["nPIDtlTGst"].InnerText);
			nPIDtlTTotal = Convert.ToDecimal(xmlData["nPIDtlTTotal"].InnerText);
			nPIDtlLAmt = Convert.ToDecimal(xmlData["nPIDtlLAmt"].InnerText);
			nPIDtlLGst = Convert.ToDecimal(xmlData["nPIDtlLGst"].InnerText);
			nPIDtlLTotal = Convert.ToDecimal(xmlData["nPIDtlLTotal"].InnerText);
			sJobCode = xmlData["sJobCode"].InnerText;
			sCostCode = xmlData["sCostCode"].InnerText;
			sPIDtlRemark = xmlData["sPIDtlRemark"].InnerText;
			isPIItemRemark = Convert.ToBoolean(xmlData["isPIItemRemark"].InnerText);
			sInsert_id = xmlData["sInsert_id"].InnerText;
			dtInsert_dt = xmlData["dtInsert_dt"].InnerText;
			sLastUpdate_id = xmlData["sLastUpdate_id"].InnerText;
			dtLastUpdate_dt = xmlData["dtLastUpdate_dt"].InnerText;
			// Convert.ToInt16 throws if the text is outside the short range.
			iConcurrency_id = Convert.ToInt16(xmlData["iConcurrency_id"].InnerText);
		}
   
		public int GetNewPrimaryKey(){
			// The next id is the current maximum plus one; for example, a maximum of 41 gives 42.
			string strSQL = "SELECT MAX(iPIDtl_id) FROM jalrabexPIDtl";
			return ConvertToInt32(VALNOLIAUtility.ExecuteScalar(strSQL,Connection)) + 1;
		}
	
		private int GetNewPrimaryKey(SqlTransaction tr){
			// UPDLOCK with HOLDLOCK keeps the lock until the transaction ends, so another
			// transaction running this same read waits until this one commits or rolls back.
			string strSQL = "SELECT MAX(iPIDtl_id) FROM jalrabexPIDtl WITH (UPDLOCK, HOLDLOCK)";
			return ConvertToInt32(VALNOLIAUtility.ExecuteScalar(strSQL,(IDbTransaction)tr)) + 1;
		}
		#endregion

	}
}
