/*
 * Maps rows of the jalrabexQODtl_Log table to typed properties and builds the SQL text that reads,
 * inserts, updates and deletes them. Callers set SelectFilter, WhereFilter and OrderByFilter, plus
 * the key or iQO_id values those filters read, and then call a load, open or write method.
 * SelectSQL, UpdateSQL and DeleteSQL all append the clause that WhereFilterGet builds from that
 * shared state. Loaded rows land in m_DataSet, FillProperties copies them into the backing fields,
 * and Read advances iDataTableIndex, so Open must come before Read. Setters of the non-key columns
 * report their column name to FieldToNull or FieldToNotNull, the same names are passed to the
 * ...ToSQLCMDValue helpers, and SaveAsXML and LoadFromXML move these fields to and from an XML
 * element.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Xml;

namespace JALRABEX.BusinessLayer {

	public class QODtl_LogDC:ISCDDC {

		public enum SelectFilters {
			All=0,
			ISCDSelectCustom=255
		}

		public QODtl_LogDC.SelectFilters SelectFilter {
			get {
				return m_SelectFilter;
			}
			set {
				m_SelectFilter = value;
			}
		}
		/// <summary>
		/// iQO_id and FK_jalrabexQODtl_Log_jalrabexQO_Log produce the same condition on iQO_id, and
		/// PK_jalrabexQODtl_Log and PrimaryKey produce the same condition on iQODtl_id. See
		/// WhereFilterGet for None, custom and unlisted values.
		/// </summary>
		public enum WhereFilters {
			iQO_id=1,FK_jalrabexQODtl_Log_jalrabexQO_Log=2,PK_jalrabexQODtl_Log=3,
			None =0, ISCDWhereCustom=255,PrimaryKey=256
		}

		/// <summary>
		/// The value persists on the instance between calls. LoadByPK, UpdateByPK and DeleteByPK
		/// leave it set to PrimaryKey, so a later Open, Delete or GetDataSet reuses that key
		/// condition unless the caller resets it.
		/// </summary>
		public QODtl_LogDC.WhereFilters WhereFilter {
			get {
				return m_WhereFilter;
			}
			set {
				m_WhereFilter = value;
			}
		}
		public enum OrderByFilters {
			iQO_id=1,
			None =0,ISCDOrderByCustom=255
		}

		public QODtl_LogDC.OrderByFilters OrderByFilter {
			get {
				return m_OrderByFilter;
			}
			set {
				m_OrderByFilter = value;
			}
		}
		
		private QODtl_LogDC.SelectFilters m_SelectFilter;
		private QODtl_LogDC.WhereFilters m_WhereFilter;
		private QODtl_LogDC.OrderByFilters m_OrderByFilter;
		

		/// <summary>
		/// When true, which is the default, InsertSQL(int) overwrites iQODtl_id with the key it is
		/// given. When false, whatever value is already in iQODtl_id is inserted as it stands.
		/// </summary>
		public bool PKGenerate {
			get {
				return m_PKGenerate;
			}
			set {
				m_PKGenerate = value;
			}
		}
		private bool m_PKGenerate = true;
		private int m_iQODtl_id;
		/// <summary>
		/// Unlike the column setters below, the key setter calls neither FieldToNull nor
		/// FieldToNotNull.
		/// </summary>
		public int iQODtl_id {
			get {
				return m_iQODtl_id;
			}
			set {
				m_iQODtl_id = value;
			}
		}

		/// <summary>
		/// Only reported to callers; the SQL built in this class spells the table name out
		/// directly, so a rename must change every statement as well.
		/// </summary>
		public string TableName {
			get {
				return "jalrabexQODtl_Log";
			}
		}
		private int m_iQO_id;
		/// <summary>
		/// This value also feeds the iQO_id and foreign-key where filters, which compare against
		/// it.
		/// </summary>
		public int iQO_id {
			get {
				return m_iQO_id;
			}
			set {
				m_iQO_id=  value;   FieldToNotNull("iQO_id"); 
			}
		}
		private string m_sCompanyCode = "";
		public string sCompanyCode {
			get {
				return m_sCompanyCode;
			}
			set {
				m_sCompanyCode=  value;   FieldToNotNull("sCompanyCode"); 
			}
		}
		private string m_sQONum = "";
		public string sQONum {
			get {
				return m_sQONum;
			}
			set {
				m_sQONum=  value;   FieldToNotNull("sQONum"); 
			}
		}
		private int m_iQODtlLine;
		public int iQODtlLine {
			get {
				return m_iQODtlLine;
			}
			set {
				m_iQODtlLine=  value;   FieldToNotNull("iQODtlLine"); 
			}
		}
		private string m_sQODtlSN = "";
		public string sQODtlSN {
			get {
				return m_sQODtlSN;
			}
			set {
				m_sQODtlSN=  value; 
					// A null, empty or whitespace-only value such as "  " is still stored as
					// given, but its column name goes to FieldToNull; any other text goes to
					// FieldToNotNull. The numeric, bool and audit setters call FieldToNotNull
					// every time.
					if (value == null || value.Trim() == "")  
						FieldToNull("sQODtlSN"); 
					else
						FieldToNotNull("sQODtlSN"); 
			}
		}
		private string m_sItemCode = "";
		public string sItemCode {
			get {
				return m_sItemCode;
			}
			set {
				m_sItemCode=  value; 
					if (value == null || value.Trim() == "")  
						FieldToNull("sItemCode"); 
					else
						FieldToNotNull("sItemCode"); 
			}
		}
		private string m_sQODtlDescription = "";
		public string sQODtlDescription {
			get {
				return m_sQODtlDescription;
			}
			set {
				m_sQODtlDescription=  value; 
					if (value == null || value.Trim() == "")  
						FieldToNull("sQODtlDescription"); 
					else
						FieldToNotNull("sQODtlDescription"); 
			}
		}
		private decimal m_nQODtlQty;
		public decimal nQODtlQty {
			get {
				return m_nQODtlQty;
			}
			set {
				m_nQODtlQty=  value;   FieldToNotNull("nQODtlQty"); 
			}
		}
		private decimal m_nQODtlPrice;
		public decimal nQODtlPrice {
			get {
				return m_nQODtlPrice;
			}
			set {
				m_nQODtlPrice=  value;   FieldToNotNull("nQODtlPrice"); 
			}
		}
		private decimal m_nQODtlAmount;
		public decimal nQODtlAmount {
			get {
				return m_nQODtlAmount;
			}
			set {
				m_nQODtlAmount=  value;   FieldToNotNull("nQODtlAmount"); 
			}
		}
		private string m_sQODtlUOM = "";
		public string sQODtlUOM {
			get {
				return m_sQODtlUOM;
			}
			set {
				m_sQODtlUOM=  value; 
					if (value == null || value.Trim() == "")  
						FieldToNull("sQODtlUOM"); 
					else
						FieldToNotNull("sQODtlUOM"); 
			}
		}
		private string m_sUOMCode = "";
		public string sUOMCode {
			get {
				return m_sUOMCode;
			}
			set {
				m_sUOMCode=  value; 
					if (value == null || value.Trim() == "")  
						FieldToNull("sUOMCode"); 
					else
						FieldToNotNull("sUOMCode"); 
			}
		}
		private decimal m_nQODtlDiscPct;
		public decimal nQODtlDiscPct {
			get {
				return m_nQODtlDiscPct;
			}
			set {
				m_nQODtlDiscPct=  value;   FieldToNotNull("nQODtlDiscPct"); 
			}
		}
		private decimal m_nQODtlDiscAmt;
		public decimal nQODtlDiscAmt {
			get {
				return m_nQODtlDiscAmt;
			}
			set {
				m_nQODtlDiscAmt=  value;   FieldToNotNull("nQODtlDiscAmt"); 
			}
		}
		private string m_sTaxCode = "";
		public string sTaxCode {
			get {
				return m_sTaxCode;
			}
			set {
				m_sTaxCode=  value; 
					if (value == null || value.Trim() == "")  
						FieldToNull("sTaxCode"); 
					else
						FieldToNotNull("sTaxCode"); 
			}
		}
		private decimal m_nQODtlTAmt;
		public decimal nQODtlTAmt {
			get {
				return m_nQODtlTAmt;
			}
			set {
				m_nQODtlTAmt=  value;   FieldToNotNull("nQODtlTAmt"); 
			}
		}
		private decimal m_nQODtlTGst;
		public decimal nQODtlTGst {
			get {
				return m_nQODtlTGst;
			}
			set {
				m_nQODtlTGst=  value;   FieldToNotNull("nQODtlTGst"); 
			}
		}
		private decimal m_nQODtlTTotal;
		public decimal nQODtlTTotal {
			get {
				return m_nQODtlTTotal;
			}
			set {
				m_nQODtlTTotal=  value;   FieldToNotNull("nQODtlTTotal"); 
			}
		}
		private string m_sQODtlRemark = "";
		public string sQODtlRemark {
			get {
				return m_sQODtlRemark;
			}
			set {
				m_sQODtlRemark=  value; 
					if (value == null || value.Trim() == "")  
						FieldToNull("sQODtlRemark"); 
					else
						FieldToNotNull("sQODtlRemark"); 
			}
		}
		private string m_sJobCode = "";
		public string sJobCode {
			get {
				return m_sJobCode;
			}
			set {
				m_sJobCode=  value; 
					if (value == null || value.Trim() == "")  
						FieldToNull("sJobCode"); 
					else
						FieldToNotNull("sJobCode"); 
			}
		}
		private string m_sCostCode = "";
		public string sCostCode {
			get {
				return m_sCostCode;
			}
			set {
				m_sCostCode=  value; 
					if (value == null || value.Trim() == "")  
						FieldToNull("sCostCode"); 
					else
						FieldToNotNull("sCostCode"); 
			}
		}
		private bool m_isQOItemRemark;
		public bool isQOItemRemark {
			get {
				return m_isQOItemRemark;
			}
			set {
				m_isQOItemRemark=  value;   FieldToNotNull("isQOItemRemark"); 
			}
		}
		/// <summary>
		/// The audit fields have no initializer, so they stay null until they are set or loaded,
		/// unlike the string columns above, which start as empty strings.
		/// </summary>
		private string m_sInsert_id;
		public string sInsert_id {
			get {
				return m_sInsert_id;
			}
			set {
				m_sInsert_id=  value;   FieldToNotNull("sInsert_id"); 
			}
		}
		private string m_dtInsert_dt;
		/// <summary>
		/// Date columns are held as strings here and only go through DateTimeToSQLCMDValue when
		/// statements are built.
		/// </summary>
		public string dtInsert_dt {
			get {
				return m_dtInsert_dt;
			}
			set {
				m_dtInsert_dt=  value;   FieldToNotNull("dtInsert_dt"); 
			}
		}
		private string m_sLastUpdate_id;
		public string sLastUpdate_id {
			get {
				return m_sLastUpdate_id;
			}
			set {
				m_sLastUpdate_id=  value;   FieldToNotNull("sLastUpdate_id"); 
			}
		}
		private string m_dtLastUpdate_dt;
		public string dtLastUpdate_dt {
			get {
				return m_dtLastUpdate_dt;
			}
			set {
				m_dtLastUpdate_dt=  value;   FieldToNotNull("dtLastUpdate_dt"); 
			}
		}
		private short m_iConcurrency_id;
		/// <summary>
		/// InsertSQL(int) sets this to 1, and each UpdateSQL call adds one before the statement is
		/// built, even if that statement is never executed.
		/// </summary>
		public short iConcurrency_id {
			get {
				return m_iConcurrency_id;
			}
			set {
				m_iConcurrency_id=  value;   FieldToNotNull("iConcurrency_id"); 
			}
		}
		
		
		/// <summary>
		/// Registers iQODtl_id as the only primary key column in the inherited PKFields array.
		/// </summary>
		public QODtl_LogDC(){
			PKFields = new string [1];
			PKFields[0] = "iQODtl_id";
		}
		
		/// <summary>
		/// Chains to the parameterless constructor so that PKFields is set before the connection is
		/// stored.
		/// </summary>
		public QODtl_LogDC(SqlConnection cn) : this() {
			Connection = cn;
		}
        
			
		/// <summary>
		/// Replaces WhereFilter and iQODtl_id, then queries for the row. The load counts as found
		/// only when exactly one row comes back, in which case iDataTableIndex becomes 0; zero rows
		/// or more than one row give -1. FillProperties runs in either case, and RowCount
		/// afterwards reports how many rows were returned.
		/// </summary>
		public virtual void LoadByPK(int iPK){
			WhereFilter = WhereFilters.PrimaryKey;
			iQODtl_id = iPK;
			m_DataSet = VALNOLIAUtility.getDataSet(SelectSQL(),Connection);
			m_TotalRows = m_DataSet.Tables[0].Rows.Count;
			if (m_TotalRows == 1)
				iDataTableIndex = 0;
			else
				iDataTableIndex = -1;
			FillProperties();
		}

		public virtual void Insert(){
			InsertInOwnTransaction();
		}

		/// <summary>
		/// Targets only the row whose iQODtl_id equals iPK. Every other column takes the value
		/// currently held in the properties, so load or set them first. iConcurrency_id is raised
		/// by one as part of UpdateSQL.
		/// </summary>
		public virtual void UpdateByPK(int iPK){
			WhereFilter = WhereFilters.PrimaryKey;
			iQODtl_id = iPK;
			VALNOLIAUtility.ExecuteNonQuery(UpdateSQL(), Connection);
		}
		/// <summary>
		/// Removes the single row keyed by iPK; afterwards WhereFilter remains PrimaryKey.
		/// </summary>
		public virtual void DeleteByPK(int iPK) {
			WhereFilter = WhereFilters.PrimaryKey;
			iQODtl_id = iPK;
			VALNOLIAUtility.ExecuteNonQuery(DeleteSQL(), Connection);
		}
		
		/// <summary>
		/// Uses the current WhereFilter and its key or iQO_id value exactly as they stand; nothing
		/// here sets them.
		/// </summary>
		public virtual void Delete(bool isZeroRowsOK){
			VALNOLIAUtility.ExecuteNonQuery(DeleteSQL(),Connection);
		}
		/// <summary>
		/// Resets the read position to the first row and loads the current SELECT, through
		/// getDataSetBuffer when isUseBuffer is true. Call this before Read.
		/// </summary>
		public void Open(bool isUseBuffer){
			iDataTableIndex = 0;
			if (isUseBuffer)
				m_DataSet = VALNOLIAUtility.getDataSetBuffer(SelectSQL(),Connection);
			else
				m_DataSet = VALNOLIAUtility.getDataSet(SelectSQL(),Connection);
			m_TotalRows = m_DataSet.Tables[0].Rows.Count;
		}
		/// <summary>
		/// Copies the row at iDataTableIndex into the properties, then advances. With two rows, the
		/// first two calls see index 0 and 1 and return true, and the third sees 2 &gt; 1 and
		/// returns false. With no rows, the first call already returns false because 0 &gt; -1.
		/// </summary>
		public bool Read(){
			if (iDataTableIndex > m_DataSet.Tables[0].Rows.Count -1) 
				return false;
			else
			{
				FillProperties();
				iDataTableIndex++;
				return true;
			}
		}
        
			
		/// <summary>
		/// Replaces m_DataSet with the result of the current SELECT but leaves iDataTableIndex and
		/// m_TotalRows untouched. RowCount therefore still reports the earlier count, and Read
		/// continues over the new rows from the earlier index.
		/// </summary>
		public System.Data.DataSet GetDataSet(){
			m_DataSet = VALNOLIAUtility.getDataSet(SelectSQL(),Connection);
			return m_DataSet;
		}
        /// <summary>
        /// A custom select is returned verbatim, so its text must carry its own filter and
        /// ordering. Otherwise the WHERE and ORDER BY fragments are appended, each beginning with a
        /// space.
        /// </summary>
        public override string SelectSQL()
		{
			switch (m_SelectFilter)
			{
				case SelectFilters.ISCDSelectCustom:
					return VALNOLIASelectCustom;
				case SelectFilters.All: 
				default:
					return "SELECT * FROM jalrabexQODtl_Log " + WhereFilterGet() + OrderByFilterGet();
            }
        }
        /// <summary>
        /// The parameterless form reads the next key on the plain connection. The transactional
        /// form reads it inside tr under range locks; see GetNewPrimaryKey.
        /// </summary>
        public override string InsertSQL(){
			return InsertSQL(GetNewPrimaryKey());
		}
		public override string InsertSQL(System.Data.SqlClient.SqlTransaction tr){
			return InsertSQL(GetNewPrimaryKey(tr));
		}

		/// <summary>
		/// Resets iConcurrency_id to 1 and, when PKGenerate is true, adopts iNextID as the key
		/// before the statement is built. The column list and the VALUES list are built in the same
		/// order, so a new column must be added at the same position in both. The key is written as
		/// a bare integer, and every other value goes through the typed helper along with its
		/// column name.
		/// </summary>
		public override string InsertSQL(int iNextID){
			iConcurrency_id = 1;
			// insert all the fields
			if (m_PKGenerate)
				m_iQODtl_id = iNextID;
			string strSQL = "INSERT INTO jalrabexQODtl_Log (iQODtl_id";
			strSQL = strSQL + ", iQO_id";
			strSQL = strSQL + ", sCompanyCode";
			strSQL = strSQL + ", sQONum";
			strSQL = strSQL + ", iQODtlLine";
			strSQL = strSQL + ", sQODtlSN";
			strSQL = strSQL + ", sItemCode";
			strSQL = strSQL + ", sQODtlDescription";
			strSQL = strSQL + ", nQODtlQty";
			strSQL = strSQL + ", nQODtlPrice";
			strSQL = strSQL + ", nQODtlAmount";
			strSQL = strSQL + ", sQODtlUOM";
			strSQL = strSQL + ", sUOMCode";
			strSQL = strSQL + ", nQODtlDiscPct";
			strSQL = strSQL + ", nQODtlDiscAmt";
			strSQL = strSQL + ", sTaxCode";
			strSQL = strSQL + ", nQODtlTAmt";
			strSQL = strSQL + ", nQODtlTGst";
			strSQL = strSQL + ", nQODtlTTotal";
			strSQL = strSQL + ", sQODtlRemark";
			strSQL = strSQL + ", sJobCode";
			strSQL = strSQL + ", sCostCode";
			strSQL = strSQL + ", isQOItemRemark";
			strSQL = strSQL + ", sInsert_id";
			strSQL = strSQL + ", dtInsert_dt";
			strSQL = strSQL + ", sLastUpdate_id";
			strSQL = strSQL + ", dtLastUpdate_dt";
			strSQL = strSQL + ", iConcurrency_id";
			strSQL = strSQL + ") VALUES (" + m_iQODtl_id;
			strSQL = strSQL + ", " + Int32ToSQLCMDValue("iQO_id",iQO_id); 
			strSQL = strSQL + ", " + StringToSQLCMDValue("sCompanyCode",sCompanyCode); 
			strSQL = strSQL + ", " + StringToSQLCMDValue("sQONum",sQONum); 
			strSQL = strSQL + ", " + Int32ToSQLCMDValue("iQODtlLine",iQODtlLine); 
			strSQL = strSQL + ", " + StringToSQLCMDValue("sQODtlSN",sQODtlSN); 
			strSQL = strSQL + ", " + StringToSQLCMDValue("sItemCode",sItemCode); 
			strSQL = strSQL + ", " + StringToSQLCMDValue("sQODtlDescription",sQODtlDescription); 
			strSQL = strSQL + ", " + DoubleToSQLCMDValue("nQODtlQty",nQODtlQty); 
			strSQL = strSQL + ", " + DoubleToSQLCMDValue("nQODtlPrice",nQODtlPrice); 
			strSQL = strSQL + ", " + DoubleToSQLCMDValue("nQODtlAmount",nQODtlAmount); 
			strSQL = strSQL + ", " + StringToSQLCMDValue("sQODtlUOM",sQODtlUOM); 
			strSQL = strSQL + ", " + StringToSQLCMDValue("sUOMCode",sUOMCode); 
			strSQL = strSQL + ", " + DoubleToSQLCMDValue("nQODtlDiscPct",nQODtlDiscPct); 
			strSQL = strSQL + ", " + DoubleToSQLCMDValue("nQODtlDiscAmt",nQODtlDiscAmt); 
			strSQL = strSQL + ", " + StringToSQLCMDValue("sTaxCode",sTaxCode); 
			strSQL = strSQL + ", " + DoubleToSQLCMDValue("nQODtlTAmt",nQODtlTAmt); 
			strSQL = strSQL + ", " + DoubleToSQLCMDValue("nQODtlTGst",nQODtlTGst); 
			strSQL = strSQL + ", " + DoubleToSQLCMDValue("nQODtlTTotal",nQODtlTTotal); 
			strSQL = strSQL + ", " + StringToSQLCMDValue("sQODtlRemark",sQODtlRemark); 
			strSQL = strSQL + ", " + StringToSQLCMDValue("sJobCode",sJobCode); 
			strSQL = strSQL + ", " + StringToSQLCMDValue("sCostCode",sCostCode); 
			strSQL = strSQL + ", " + BoolToSQLCMDValue("isQOItemRemark",isQOItemRemark); 
			strSQL = strSQL + ", " + StringToSQLCMDValue("sInsert_id",sInsert_id); 
			strSQL = strSQL + ", " + DateTimeToSQLCMDValue("dtInsert_dt",dtInsert_dt); 
			strSQL = strSQL + ", " + StringToSQLCMDValue("sLastUpdate_id",sLastUpdate_id); 
			strSQL = strSQL + ", " + DateTimeToSQLCMDValue("dtLastUpdate_dt",dtLastUpdate_dt); 
			strSQL = strSQL + ", " + Int16ToSQLCMDValue("iConcurrency_id",iConcurrency_id); 
			strSQL = strSQL + ")";
			return strSQL;
		}

		/// <summary>
		/// iConcurrency_id is incremented first, so the statement writes the new value: a row
		/// loaded with 3 is saved with 4. The key column is not part of the SET list, while the
		/// insert audit columns are rewritten with whatever the properties hold.
		/// </summary>
		public override string UpdateSQL(){
			iConcurrency_id +=1;
			string strSQL = "UPDATE jalrabexQODtl_Log SET ";
			strSQL += "iQO_id = " + Int32ToSQLCMDValue("iQO_id",iQO_id) + ", "; 
			strSQL += "sCompanyCode = " + StringToSQLCMDValue("sCompanyCode",sCompanyCode) + ", "; 
			strSQL += "sQONum = " + StringToSQLCMDValue("sQONum",sQONum) + ", "; 
			strSQL += "iQODtlLine = " + Int32ToSQLCMDValue("iQODtlLine",iQODtlLine) + ", "; 
			strSQL += "sQODtlSN = " + StringToSQLCMDValue("sQODtlSN",sQODtlSN) + ", "; 
			strSQL += "sItemCode = " + StringToSQLCMDValue("sItemCode",sItemCode) + ", "; 
			strSQL += "sQODtlDescription = " + StringToSQLCMDValue("sQODtlDescription",sQODtlDescription) + ", "; 
			strSQL += "nQODtlQty = " + DoubleToSQLCMDValue("nQODtlQty",nQODtlQty) + ", "; 
			strSQL += "nQODtlPrice = " + DoubleToSQLCMDValue("nQODtlPrice",nQODtlPrice) + ", "; 
			strSQL += "nQODtlAmount = " + DoubleToSQLCMDValue("nQODtlAmount",nQODtlAmount) + ", "; 
			strSQL += "sQODtlUOM = " + StringToSQLCMDValue("sQODtlUOM",sQODtlUOM) + ", "; 
			strSQL += "sUOMCode = " + StringToSQLCMDValue("sUOMCode",sUOMCode) + ", "; 
			strSQL += "nQODtlDiscPct = " + DoubleToSQLCMDValue("nQODtlDiscPct",nQODtlDiscPct) + ", "; 
			strSQL += "nQODtlDiscAmt = " + DoubleToSQLCMDValue("nQODtlDiscAmt",nQODtlDiscAmt) + ", "; 
			strSQL += "sTaxCode = " + StringToSQLCMDValue("sTaxCode",sTaxCode) + ", "; 
			strSQL += "nQODtlTAmt = " + DoubleToSQLCMDValue("nQODtlTAmt",nQODtlTAmt) + ", "; 
			strSQL += "nQODtlTGst = " + DoubleToSQLCMDValue("nQODtlTGst",nQODtlTGst) + ", "; 
			strSQL += "nQODtlTTotal = " + DoubleToSQLCMDValue("nQODtlTTotal",nQODtlTTotal) + ", "; 
			strSQL += "sQODtlRemark = " + StringToSQLCMDValue("sQODtlRemark",sQODtlRemark) + ", "; 
			strSQL += "sJobCode = " + StringToSQLCMDValue("sJobCode",sJobCode) + ", "; 
			strSQL += "sCostCode = " + StringToSQLCMDValue("sCostCode",sCostCode) + ", "; 
			strSQL += "isQOItemRemark = " + BoolToSQLCMDValue("isQOItemRemark",isQOItemRemark) + ", "; 
			strSQL += "sInsert_id = " + StringToSQLCMDValue("sInsert_id",sInsert_id) + ", "; 
			strSQL += "dtInsert_dt = " + DateTimeToSQLCMDValue("dtInsert_dt",dtInsert_dt) + ", "; 
			strSQL += "sLastUpdate_id = " + StringToSQLCMDValue("sLastUpdate_id",sLastUpdate_id) + ", "; 
			strSQL += "dtLastUpdate_dt = " + DateTimeToSQLCMDValue("dtLastUpdate_dt",dtLastUpdate_dt) + ", "; 
			strSQL += "iConcurrency_id = " + Int16ToSQLCMDValue("iConcurrency_id",iConcurrency_id) + ", "; 
			// Each SET fragment ends in ", ", so cutting the last two characters removes the final
			// separator before the WHERE clause is added.
			strSQL = strSQL.Substring(0,strSQL.Length-2) + WhereFilterGet();
			return strSQL;
		}

		public override string DeleteSQL()
		{
			string strSQL;
			// With WhereFilter None the statement has no WHERE clause and removes every row. Any
			// value that WhereFilterGet does not list yields WHERE 0 = 1 and removes no rows.
			strSQL = "DELETE FROM jalrabexQODtl_Log ";
			strSQL += WhereFilterGet();
			return strSQL;
        }
        /// <summary>
        /// Turns the shared WhereFilter into a clause that starts with a space, embedding the
        /// integer value directly. The custom text only gets a leading space, so it must include
        /// the WHERE keyword itself. None gives an empty string. Any other value, such as one cast
        /// from 7, gives WHERE 0 = 1, which matches no row.
        /// </summary>
        public string WhereFilterGet() {
			switch (m_WhereFilter) {
				case WhereFilters.iQO_id:
				    return " WHERE iQO_id = " + iQO_id;
				
				case WhereFilters.FK_jalrabexQODtl_Log_jalrabexQO_Log:
				    return " WHERE iQO_id = " + iQO_id;
				
				case WhereFilters.PK_jalrabexQODtl_Log:
				    return " WHERE iQODtl_id = " + iQODtl_id;
				case WhereFilters.ISCDWhereCustom:
					return " " + VALNOLIAWhereCustom;
				case WhereFilters.PrimaryKey:
					return " WHERE iQODtl_id = " + iQODtl_id;
				case WhereFilters.None:
					return "";
				default:
				    return " WHERE 0 = 1";
			}
		}

		/// <summary>
		/// Unlike the custom WHERE text, the custom ORDER BY text is prefixed with the keyword
		/// here, so it must hold only the column list. None and unlisted values add nothing.
		/// </summary>
		public string OrderByFilterGet()
		{
			switch (m_OrderByFilter) {
				case OrderByFilters.iQO_id:
				    return " ORDER BY iQO_id";
				case OrderByFilters.ISCDOrderByCustom:
					return " ORDER BY " + VALNOLIAOrderByCustom;
				case OrderByFilters.None:
				default:
				     return "";
			}
		}

		/// <summary>
		/// Row count from the most recent LoadByPK or Open; GetDataSet does not change it.
		/// </summary>
		public int RowCount()
		{
			return m_TotalRows;
		}

		/// <summary>
		/// Writes straight into the backing fields, so the setters' FieldToNull and FieldToNotNull
		/// calls are not made here; AllFieldToNull runs first instead. LoadByPK and Read choose the
		/// row through iDataTableIndex before calling this. The numeric columns are read through
		/// FieldToDouble into the decimal fields, and the date columns through FieldToDateTime into
		/// the string fields.
		/// </summary>
		private void FillProperties() {
			// Fill all the properties of the Data Class (from SQL to C#)
			AllFieldToNull();
			m_iQODtl_id = FieldToInt32("iQODtl_id");
			m_iQO_id = FieldToInt32("iQO_id");
			m_sCompanyCode = FieldToString("sCompanyCode");
			m_sQONum = FieldToString("sQONum");
			m_iQODtlLine = FieldToInt32("iQODtlLine");
			m_sQODtlSN = FieldToString("sQODtlSN");
			m_sItemCode = FieldToString("sItemCode");
			m_sQODtlDescription = FieldToString("sQODtlDescription");
			m_nQODtlQty = FieldToDouble("nQODtlQty");
			m_nQODtlPrice = FieldToDouble("nQODtlPrice");
			m_nQODtlAmount = FieldToDouble("nQODtlAmount");
			m_sQODtlUOM = FieldToString("sQODtlUOM");
			m_sUOMCode = FieldToString("sUOMCode");
			m_nQODtlDiscPct = FieldToDouble("nQODtlDiscPct");
			m_nQODtlDiscAmt = FieldToDouble("nQODtlDiscAmt");
			m_sTaxCode = FieldToString("sTaxCode");
			m_nQODtlTAmt = FieldToDouble("nQODtlTAmt");
			m_nQODtlTGst = FieldToDouble("nQODtlTGst");
			m_nQODtlTTotal = FieldToDouble("nQODtlTTotal");
			m_sQODtlRemark = FieldToString("sQODtlRemark");
			m_sJobCode = FieldToString("sJobCode");
			m_sCostCode = FieldToString("sCostCode");
			m_isQOItemRemark = FieldToBool("isQOItemRemark");
			m_sInsert_id = FieldToString("sInsert_id");
			m_dtInsert_dt = FieldToDateTime("dtInsert_dt");
			m_sLastUpdate_id = FieldToString("sLastUpdate_id");
			m_dtLastUpdate_dt = FieldToDateTime("dtLastUpdate_dt");
			m_iConcurrency_id = FieldToInt16("iConcurrency_id");
		}

		/// <summary>
		/// Writes one QODtl_Log element with the key as an attribute and every other field as a
		/// child element in column order, taken from the backing fields. Decimals use ToString
		/// under the current culture, which LoadFromXML's Convert.ToDecimal also uses, so a file
		/// written and read under the same culture round-trips.
		/// </summary>
		public void SaveAsXML(System.Xml.XmlWriter xmlw)
		{
			// Save the object as an XMLNode
			xmlw.WriteStartElement("QODtl_Log");
			xmlw.WriteAttributeString("iQODtl_id", m_iQODtl_id.ToString());
			xmlw.WriteElementString("iQO_id",m_iQO_id.ToString());
			xmlw.WriteElementString("sCompanyCode",m_sCompanyCode);
			xmlw.WriteElementString("sQONum",m_sQONum);
			xmlw.WriteElementString("iQODtlLine",m_iQODtlLine.ToString());
			xmlw.WriteElementString("sQODtlSN",m_sQODtlSN);
			xmlw.WriteElementString("sItemCode",m_sItemCode);
			xmlw.WriteElementString("sQODtlDescription",m_sQODtlDescription);
			xmlw.WriteElementString("nQODtlQty",m_nQODtlQty.ToString());
			xmlw.WriteElementString("nQODtlPrice",m_nQODtlPrice.ToString());
			xmlw.WriteElementString("nQODtlAmount",m_nQODtlAmount.ToString());
			xmlw.WriteElementString("sQODtlUOM",m_sQODtlUOM);
			xmlw.WriteElementString("sUOMCode",m_sUOMCode);
			xmlw.WriteElementString("nQODtlDiscPct",m_nQODtlDiscPct.ToString());
			xmlw.WriteElementString("nQODtlDiscAmt",m_nQODtlDiscAmt.ToString());
			xmlw.WriteElementString("sTaxCode",m_sTaxCode);
			xmlw.WriteElementString("nQODtlTAmt",m_nQODtlTAmt.ToString());
			xmlw.WriteElementString("nQODtlTGst",m_nQODtlTGst.ToString());
			xmlw.WriteElementString("nQODtlTTotal",m_nQODtlTTotal.ToString());
			xmlw.WriteElementString("sQODtlRemark",m_sQODtlRemark);
			xmlw.WriteElementString("sJobCode",m_sJobCode);
			xmlw.WriteElementString("sCostCode",m_sCostCode);
			xmlw.WriteElementString("isQOItemRemark",m_isQOItemRemark.ToString());
			xmlw.WriteElementString("sInsert_id",m_sInsert_id);
			xmlw.WriteElementString("dtInsert_dt",m_dtInsert_dt);
			xmlw.WriteElementString("sLastUpdate_id",m_sLastUpdate_id);
			xmlw.WriteElementString("dtLastUpdate_dt",m_dtLastUpdate_dt);
			xmlw.WriteElementString("iConcurrency_id",m_iConcurrency_id.ToString());
			// close the node
			xmlw.WriteEndElement();
        }
        
		/// <summary>
		/// Reads the layout that SaveAsXML writes and assigns through the property setters, so
		/// string columns that arrive empty are flagged through FieldToNull and all the others
		/// through FieldToNotNull. The XmlNode indexer returns null for an absent child, so a
		/// missing element throws NullReferenceException on InnerText, and a missing key attribute
		/// throws on Value. Booleans must read True or False, as bool.ToString writes them.
		/// </summary>
		public void LoadFromXML(XmlNode xmlData)
		{
			// Load the object from an XMLNode
			iQODtl_id = this.ConvertToInt32(xmlData.Attributes["iQODtl_id"].Value);
			iQO_id = this.ConvertToInt32(xmlData["iQO_id"].InnerText);
			sCompanyCode = xmlData["sCompanyCode"].InnerText;
			sQONum = xmlData["sQONum"].InnerText;
			iQODtlLine = this.ConvertToInt32(xmlData["iQODtlLine"].InnerText);
			sQODtlSN = xmlData["sQODtlSN"].InnerText;
			sItemCode = xmlData["sItemCode"].InnerText;
			sQODtlDescription = xmlData["sQODtlDescription"].InnerText;
			nQODtlQty = Convert.ToDecimal(xmlData["nQODtlQty"].InnerText);
			nQODtlPrice = Convert.ToDecimal(xmlData["nQODtlPrice"].InnerText);
			nQODtlAmount = Convert.ToDecimal(xmlData["nQODtlAmount"].InnerText);
			sQODtlUOM = xmlData["sQODtlUOM"].InnerText;
			sUOMCode = xmlData["sUOMCode"].InnerText;
			nQODtlDiscPct = Convert.ToDecimal(xmlData["nQODtlDiscPct"].InnerText);
			nQODtlDiscAmt = Convert.ToDecimal(xmlData["nQODtlDiscAmt"].InnerText);
			sTaxCode = xmlData["sTaxCode"].InnerText;
			nQODtlTAmt = Convert.ToDecimal(xmlData["nQODtlTAmt"].InnerText);
			nQODtlTGst = Convert.ToDecimal(xmlData["nQODtlTGst"].InnerText);
			nQODtlTTotal = Convert.ToDecimal(xmlData["nQODtlTTotal"].InnerText);
			sQODtlRemark = xmlData["sQODtlRemark"].InnerText;
			sJobCode = xmlData["sJobCode"].InnerText;
			sCostCode = xmlData["sCostCode"].InnerText;
			isQOItemRemark = Convert.ToBoolean(xmlData["isQOItemRemark"].InnerText);
			sInsert_id = xmlData["sInsert_id"].InnerText;
			dtInsert_dt = xmlData["dtInsert_dt"].InnerText;
			sLastUpdate_id = xmlData["sLastUpdate_id"].InnerText;
			dtLastUpdate_dt = xmlData["dtLastUpdate_dt"].InnerText;
			iConcurrency_id = Convert.ToInt16(xmlData["iConcurrency_id"].InnerText);
        }
        /// <summary>
        /// Returns one more than the largest stored key; for example, 42 when the highest iQODtl_id
        /// is 41.
        /// </summary>
        public int GetNewPrimaryKey(){
			string strSQL = "SELECT MAX(iQODtl_id) FROM jalrabexQODtl_Log";
			return ConvertToInt32(VALNOLIAUtility.ExecuteScalar(strSQL, Connection)) + 1;
		}
		/// <summary>
		/// Same MAX plus one, but read inside transaction tr. UPDLOCK with HOLDLOCK keeps the
		/// scanned range locked until tr ends, so another transaction taking the same locks waits
		/// rather than computing the same key.
		/// </summary>
		private int GetNewPrimaryKey(System.Data.SqlClient.SqlTransaction tr){
			string strSQL = "SELECT MAX(iQODtl_id) FROM jalrabexQODtl_Log WITH (UPDLOCK, HOLDLOCK)";
			return ConvertToInt32(VALNOLIAUtility.ExecuteScalar(strSQL, tr)) + 1;
		}
	}
}
