/*
 * Maps one row of table jalrabexPODtl_Log onto typed properties and builds the SELECT, INSERT,
 * UPDATE and DELETE text from the current filter settings and field values. Callers choose rows
 * with SelectFilter, WhereFilter and OrderByFilter, or use the ByPK methods, which set WhereFilter
 * to PrimaryKey and the key themselves. They then call LoadByPK, or Open followed by a Read loop,
 * and each row is copied into the fields through FillProperties. The write statements read the
 * same fields and the same WHERE text, so a filter or key left by one call carries over into the
 * next. New keys are MAX(iPODtl_id) plus one, and SaveAsXML and LoadFromXML move the same fields
 * to and from XML.
 */
using System;
using System.Xml;
using System.Data;
using System.Data.SqlClient;


namespace JALRABEX.BusinessLayer {
	
	/// <summary>
	/// Holds one row's values at a time. The filter enums decide which rows the generated
	/// statements touch.
	/// </summary>
	public class PODtl_LogDC : ISCDDC{
		/// <summary>
		/// Selects the WHERE clause that WhereFilterGet emits. iPO_id and
		/// FK_jalrabexPODtl_Log_jalrabexPO_Log produce the same clause on iPO_id, and
		/// PK_jalrabexPODtl_Log and PrimaryKey produce the same clause on iPODtl_id. None is the
		/// default field value, so a fresh object selects every row.
		/// </summary>
		public enum WhereFilters{
			iPO_id = 1,
			FK_jalrabexPODtl_Log_jalrabexPO_Log = 2,
			PK_jalrabexPODtl_Log = 3,
			None = 0,
			ISCDWhereCustom = 255,
			PrimaryKey = 256
		}
		/// <summary>
		/// Selects the ORDER BY text from OrderByFilterGet. None, the default, adds no ordering.
		/// </summary>
		public enum OrderByFilters{
			iPO_id = 1,
			None = 0,
			ISCDOrderByCustom = 255
		}
		/// <summary>
		/// All builds SELECT * with the WHERE and ORDER BY text. ISCDSelectCustom returns
		/// VALNOLIASelectCustom as it stands, and the other two filters are then ignored.
		/// </summary>
		public enum SelectFilters{
			All = 0,
			ISCDSelectCustom = 255
		}

		#region Constructors
		/// <summary>
		/// Names iPODtl_id as the single key column in PKFields.
		/// </summary>
		public PODtl_LogDC(){
			PKFields = new string[1];
			PKFields[0] = "iPODtl_id";
		}
		/// <summary>
		/// Chains to the parameterless constructor, so PKFields is filled before the connection is
		/// stored.
		/// </summary>
		public PODtl_LogDC(SqlConnection cn):this(){
			Connection = cn;
		}
		#endregion

		/// <summary>
		/// These three fields start at 0, which is All, None and None, until a caller sets them.
		/// </summary>
		private SelectFilters m_SelectFilter;
		private WhereFilters m_WhereFilter;
		private OrderByFilters m_OrderByFilter;

		public SelectFilters SelectFilter{
			get{
				return m_SelectFilter;
			}
			set{
				m_SelectFilter = value;
			}
		}
		public WhereFilters WhereFilter{
			get{
				return m_WhereFilter;
			}
			set{
				m_WhereFilter = value;
			}
		}
		public OrderByFilters OrderByFilter{
			get{
				return m_OrderByFilter;
			}
			set{
				m_OrderByFilter = value;
			}
		}
		/// <summary>
		/// When true, InsertSQL overwrites iPODtl_id with the new key. When false, the id already
		/// set on the object is inserted. InsertSQL() and InsertSQL(tr) query for a new key either
		/// way.
		/// </summary>
		private bool m_PKGenerate=true;
		public bool PKGenerate{
			get{
				return m_PKGenerate;
			}
			set{
				m_PKGenerate = value;
			}
		}

		/// <summary>
		/// The key setter, unlike the other setters, never calls FieldToNotNull or FieldToNull.
		/// </summary>
		private int m_iPODtl_id;
		public int iPODtl_id{
			get{
				return m_iPODtl_id;
			}
			set{
				m_iPODtl_id = value;
			}
		}
		/// <summary>
		/// The SQL strings below spell this table name out literally and do not read this property,
		/// so renaming the table means changing both.
		/// </summary>
		public string TableName{
			get{
				return "jalrabexPODtl_Log";
			}
		}
		/// <summary>
		/// Each numeric, bool and audit setter passes its column name to FieldToNotNull.
		/// FillProperties writes the backing fields directly and skips these calls.
		/// </summary>
		private int m_iPO_id;
		public int iPO_id{
			get{
				return m_iPO_id;
			}
			set{
				m_iPO_id = value;
				FieldToNotNull("iPO_id");
			}
		}
		private int m_iPODtlLine;
		public int iPODtlLine{
			get{
				return m_iPODtlLine;
			}
			set{
				m_iPODtlLine = value;
				FieldToNotNull("iPODtlLine");
			}
		}
		private string m_sCompanyCode="";
		public string sCompanyCode{
			get{
				return m_sCompanyCode;
			}
			set{
				m_sCompanyCode = value;
				FieldToNotNull("sCompanyCode");
			}
		}
		private string m_sPONum="";
		public string sPONum{
			get{
				return m_sPONum;
			}
			set{
				m_sPONum = value;
				FieldToNotNull("sPONum");
			}
		}
		/// <summary>
		/// For the optional text columns, null, empty or whitespace-only input goes to FieldToNull
		/// and anything else goes to FieldToNotNull. The raw value is stored either way, so "  " is
		/// kept as "  ".
		/// </summary>
		private string m_sPODtlSN="";
		public string sPODtlSN{
			get{
				return m_sPODtlSN;
			}
			set{
				m_sPODtlSN = value;
				if(value == null || value.Trim() == "")FieldToNull("sPODtlSN");
				else FieldToNotNull("sPODtlSN");
			}
		}
		private string m_sItemCode="";
		public string sItemCode{
			get{
				return m_sItemCode;
			}
			set{
				m_sItemCode = value;
				if(value == null || value.Trim() == "")FieldToNull("sItemCode");
				else FieldToNotNull("sItemCode");
			}
		}
		private string m_sPODtlDescription="";
		public string sPODtlDescription{
			get{
				return m_sPODtlDescription;
			}
			set{
				m_sPODtlDescription = value;
				if(value == null || value.Trim() == "")FieldToNull("sPODtlDescription");
				else FieldToNotNull("sPODtlDescription");
			}
		}
		private decimal m_nPODtlQty;
		public decimal nPODtlQty{
			get{
				return m_nPODtlQty;
			}
			set{
				m_nPODtlQty = value;
				FieldToNotNull("nPODtlQty");
			}
		}
		private decimal m_nPODtlPrice;
		public decimal nPODtlPrice{
			get{
				return m_nPODtlPrice;
			}
			set{
				m_nPODtlPrice = value;
				FieldToNotNull("nPODtlPrice");
			}
		}
		private decimal m_nPODtlAmount;
		public decimal nPODtlAmount{
			get{
				return m_nPODtlAmount;
			}
			set{
				m_nPODtlAmount = value;
				FieldToNotNull("nPODtlAmount");
			}
		}
		private string m_sPODtlUOM="";
		public string sPODtlUOM{
			get{
				return m_sPODtlUOM;
			}
			set{
				m_sPODtlUOM = value;
				if(value == null || value.Trim() == "")FieldToNull("sPODtlUOM");
				else FieldToNotNull("sPODtlUOM");
			}
		}
		private string m_sUOMCode="";
		public string sUOMCode{
			get{
				return m_sUOMCode;
			}
			set{
				m_sUOMCode = value;
				if(value == null || value.Trim() == "")FieldToNull("sUOMCode");
				else FieldToNotNull("sUOMCode");
			}
		}
		private string m_sTaxCode="";
		public string sTaxCode{
			get{
				return m_sTaxCode;
			}
			set{
				m_sTaxCode = value;
				if(value == null || value.Trim() == "")FieldToNull("sTaxCode");
				else FieldToNotNull("sTaxCode");
			}
		}
		private decimal m_nPODtlTAmt;
		public decimal nPODtlTAmt{
			get{
				return m_nPODtlTAmt;
			}
			set{
				m_nPODtlTAmt = value;
				FieldToNotNull("nPODtlTAmt");
			}
		}
		private decimal m_nPODtlTGst;
		public decimal nPODtlTGst{
			get{
				return m_nPODtlTGst;
			}
			set{
				m_nPODtlTGst = value;
				FieldToNotNull("nPODtlTGst");
			}
		}
		private decimal m_nPODtlTTotal;
		public decimal nPODtlTTotal{
			get{
				return m_nPODtlTTotal;
			}
			set{
				m_nPODtlTTotal = value;
				FieldToNotNull("nPODtlTTotal");
			}
		}
		private string m_sJobCode="";
		public string sJobCode{
			get{
				return m_sJobCode;
			}
			set{
				m_sJobCode = value;
				if(value == null || value.Trim() == "")FieldToNull("sJobCode");
				else FieldToNotNull("sJobCode");
			}
		}
		private string m_sCostCode="";
		public string sCostCode{
			get{
				return m_sCostCode;
			}
			set{
				m_sCostCode = value;
				if(value == null || value.Trim() == "")FieldToNull("sCostCode");
				else FieldToNotNull("sCostCode");
			}
		}
		private string m_sPODtlRemark="";
		public string sPODtlRemark{
			get{
				return m_sPODtlRemark;
			}
			set{
				m_sPODtlRemark = value;
				if(value == null || value.Trim() == "")FieldToNull("sPODtlRemark");
				else FieldToNotNull("sPODtlRemark");
			}
		}
		private bool m_isPOItemRemark;
		public bool isPOItemRemark{
			get{
				return m_isPOItemRemark;
			}
			set{
				m_isPOItemRemark = value;
				FieldToNotNull("isPOItemRemark");
			}
		}
		private string m_sInsert_id;
		public string sInsert_id{
			get{
				return m_sInsert_id;
			}
			set{
				m_sInsert_id = value;
				FieldToNotNull("sInsert_id");
			}
		}
		/// <summary>
		/// The date columns are held as strings here. InsertSQL and UpdateSQL pass them to
		/// DateTimeToSQLCMDValue, and FillProperties reads them back with FieldToDateTime.
		/// </summary>
		private string m_dtInsert_dt;
		public string dtInsert_dt{
			get{
				return m_dtInsert_dt;
			}
			set{
				m_dtInsert_dt = value;
				FieldToNotNull("dtInsert_dt");
			}
		}
		private string m_sLastUpdate_id;
		public string sLastUpdate_id{
			get{
				return m_sLastUpdate_id;
			}
			set{
				m_sLastUpdate_id = value;
				FieldToNotNull("sLastUpdate_id");
			}
		}
		private string m_dtLastUpdate_dt;
		public string dtLastUpdate_dt{
			get{
				return m_dtLastUpdate_dt;
			}
			set{
				m_dtLastUpdate_dt = value;
				FieldToNotNull("dtLastUpdate_dt");
			}
		}
		/// <summary>
		/// A short value. UpdateSQL adds 1 each time it builds a statement, so in the default
		/// unchecked context 32767 becomes -32768.
		/// </summary>
		private short m_iConcurrency_id;
		public short iConcurrency_id{
			get{
				return m_iConcurrency_id;
			}
			set{
				m_iConcurrency_id = value;
				FieldToNotNull("iConcurrency_id");
			}
		}

		#region Public Methods
		/// <summary>
		/// Reads the row whose iPODtl_id equals iPK. For iPK = 42 with default filters, the SQL is
		/// "SELECT * FROM jalrabexPODtl_Log  WHERE iPODtl_id = 42".
		/// </summary>
		public virtual void LoadByPK( int iPK ){
			// WhereFilter and the key stay set after this call, so a later SelectSQL, UpdateSQL or
			// DeleteSQL targets the same row. An ISCDSelectCustom SelectFilter would replace this
			// query entirely.
			WhereFilter = WhereFilters.PrimaryKey;
			iPODtl_id = iPK;
			m_DataSet = VALNOLIAUtility.getDataSet(SelectSQL(),Connection);
			m_TotalRows = m_DataSet.Tables[0].Rows.Count;
			// Only an exact single match sets the row index to 0. Zero rows, or several rows under
			// a custom select, set it to -1 before FillProperties runs.
			if(m_TotalRows == 1)iDataTableIndex = 0;
			else iDataTableIndex = -1;
			FillProperties();
		}
		/// <summary>
		/// Delegates entirely to InsertInOwnTransaction.
		/// </summary>
		public virtual void Insert(){
			InsertInOwnTransaction();
			return;
		}
		/// <summary>
		/// Sets the key through the property and then builds the statement, so the WHERE clause
		/// picks up iPK. UpdateSQL also raises iConcurrency_id before the statement runs.
		/// </summary>
		public virtual void UpdateByPK(int iPK){
			WhereFilter = WhereFilters.PrimaryKey;
			iPODtl_id = iPK;
			VALNOLIAUtility.ExecuteNonQuery(UpdateSQL(),Connection);
		}
		/// <summary>
		/// Deletes by key and leaves WhereFilter as PrimaryKey afterward.
		/// </summary>
		public virtual void DeleteByPK(int iPK){
			WhereFilter = WhereFilters.PrimaryKey;
			iPODtl_id = iPK;
			VALNOLIAUtility.ExecuteNonQuery(DeleteSQL(),Connection);
		}
		public virtual void Delete(bool isZeroRowsOK){
			VALNOLIAUtility.ExecuteNonQuery(DeleteSQL(),Connection);
		}
		/// <summary>
		/// Starts a forward pass: the index is reset to 0 and the full result is loaded. Call Open
		/// before Read. When isUseBuffer is true, getDataSetBuffer loads the rows instead of
		/// getDataSet.
		/// </summary>
		public void Open(bool isUseBuffer){
			iDataTableIndex = 0;
			if(isUseBuffer)
				m_DataSet = VALNOLIAUtility.getDataSetBuffer(SelectSQL(),Connection);
			else
				m_DataSet = VALNOLIAUtility.getDataSet(SelectSQL(),Connection);
			m_TotalRows = m_DataSet.Tables[0].Rows.Count;
		}
		/// <summary>
		/// Copies the row at the current index into the fields and then advances. With 3 rows,
		/// indexes 0, 1 and 2 return true and index 3 returns false. With 0 rows, 0 &gt; -1 returns
		/// false at once.
		/// </summary>
		public bool Read(){
			if(iDataTableIndex > m_DataSet.Tables[0].Rows.Count - 1)return false;
			else{
				FillProperties();
				iDataTableIndex++;
				return true;
			}
		}
		/// <summary>
		/// Replaces the cached DataSet used by Read, but does not reset the row index or the stored
		/// row count.
		/// </summary>
		public DataSet GetDataSet(){
			m_DataSet = VALNOLIAUtility.getDataSet(SelectSQL(),Connection);
			return m_DataSet;
		}
		#endregion

		#region Public SQL Methods
		/// <summary>
		/// Builds the SELECT from SelectFilter. The custom case bypasses WhereFilterGet and
		/// OrderByFilterGet.
		/// </summary>
		public override string SelectSQL(){
			switch(m_SelectFilter){
				case SelectFilters.ISCDSelectCustom:
					return VALNOLIASelectCustom;
				case SelectFilters.All:
				default:
					string sSelect;
					sSelect = "SELECT * FROM jalrabexPODtl_Log ";
					sSelect += WhereFilterGet();
					sSelect += OrderByFilterGet();
					return sSelect;
			}	
		}
		/// <summary>
		/// Both of these overloads query for the next key before building the INSERT. The
		/// transactional overload uses the locking query in GetNewPrimaryKey(tr).
		/// </summary>
		public override string InsertSQL(){
			return InsertSQL(GetNewPrimaryKey());
		}
		public override string InsertSQL(SqlTransaction tr){
			return InsertSQL(GetNewPrimaryKey(tr));
		}
		/// <summary>
		/// Every insert starts iConcurrency_id at 1 through its setter. If the table's largest
		/// iPODtl_id is 57, the row is written with id 58 when PKGenerate is true.
		/// </summary>
		public override string InsertSQL(int iNextID){
			iConcurrency_id = 1;
			if(m_PKGenerate)
				m_iPODtl_id = iNextID;
			string sInsert;
			sInsert = "INSERT INTO jalrabexPODtl_Log (iPODtl_id";
			sInsert += ", iPO_id";
			sInsert += ", iPODtlLine";
			sInsert += ", sCompanyCode";
			sInsert += ", sPONum";
			sInsert += ", sPODtlSN";
			sInsert += ", sItemCode";
			sInsert += ", sPODtlDescription";
			sInsert += ", nPODtlQty";
			sInsert += ", nPODtlPrice";
			sInsert += ", nPODtlAmount";
			sInsert += ", sPODtlUOM";
			sInsert += ", sUOMCode";
			sInsert += ", sTaxCode";
			sInsert += ", nPODtlTAmt";
			sInsert += ", nPODtlTGst";
			sInsert += ", nPODtlTTotal";
			sInsert += ", sJobCode";
			sInsert += ", sCostCode";
			sInsert += ", sPODtlRemark";
			sInsert += ", isPOItemRemark";
			sInsert += ", sInsert_id";
			sInsert += ", dtInsert_dt";
			sInsert += ", sLastUpdate_id";
			sInsert += ", dtLastUpdate_dt";
			sInsert += ", iConcurrency_id";
			// The key is concatenated directly as an int, while every other value passes through a
			// typed helper that also receives the column name.
			sInsert += ") VALUES ("+m_iPODtl_id;
			sInsert += ", " + Int32ToSQLCMDValue("iPO_id", iPO_id);
			sInsert += ", " + Int32ToSQLCMDValue("iPODtlLine", iPODtlLine);
			sInsert += ", " + StringToSQLCMDValue("sCompanyCode", sCompanyCode);
			sInsert += ", " + StringToSQLCMDValue("sPONum", sPONum);
			sInsert += ", " + StringToSQLCMDValue("sPODtlSN", sPODtlSN);
			sInsert += ", " + StringToSQLCMDValue("sItemCode", sItemCode);
			sInsert += ", " + StringToSQLCMDValue("sPODtlDescription", sPODtlDescription);
			sInsert += ", " + DoubleToSQLCMDValue("nPODtlQty", nPODtlQty);
			sInsert += ", " + DoubleToSQLCMDValue("nPODtlPrice", nPODtlPrice);
			sInsert += ", " + DoubleToSQLCMDValue("nPODtlAmount", nPODtlAmount);
			sInsert += ", " + StringToSQLCMDValue("sPODtlUOM", sPODtlUOM);
			sInsert += ", " + StringToSQLCMDValue("sUOMCode", sUOMCode);
			sInsert += ", " + StringToSQLCMDValue("sTaxCode", sTaxCode);
			sInsert += ", " + DoubleToSQLCMDValue("nPODtlTAmt", nPODtlTAmt);
			sInsert += ", " + DoubleToSQLCMDValue("nPODtlTGst", nPODtlTGst);
			sInsert += ", " + DoubleToSQLCMDValue("nPODtlTTotal", nPODtlTTotal);
			sInsert += ", " + StringToSQLCMDValue("sJobCode", sJobCode);
			sInsert += ", " + StringToSQLCMDValue("sCostCode", sCostCode);
			sInsert += ", " + StringToSQLCMDValue("sPODtlRemark", sPODtlRemark);
			sInsert += ", " + BoolToSQLCMDValue("isPOItemRemark", isPOItemRemark);
			sInsert += ", " + StringToSQLCMDValue("sInsert_id", sInsert_id);
			sInsert += ", " + DateTimeToSQLCMDValue("dtInsert_dt", dtInsert_dt);
			sInsert += ", " + StringToSQLCMDValue("sLastUpdate_id", sLastUpdate_id);
			sInsert += ", " + DateTimeToSQLCMDValue("dtLastUpdate_dt", dtLastUpdate_dt);
			sInsert += ", " + Int16ToSQLCMDValue("iConcurrency_id", iConcurrency_id);
			sInsert += ")";
			return sInsert;
		}
		/// <summary>
		/// Builds one SET entry per non-key column, each ending in ", ". Before that,
		/// iConcurrency_id is raised by 1, so a row loaded at 3 is written as 4. Building the
		/// statement twice without reloading writes 5.
		/// </summary>
		public override string UpdateSQL(){
			iConcurrency_id += 1;
			string sUpdate;
			sUpdate = "UPDATE jalrabexPODtl_Log SET ";
			sUpdate += "iPO_id = " + Int32ToSQLCMDValue("iPO_id", iPO_id) + ", ";
			sUpdate += "iPODtlLine = " + Int32ToSQLCMDValue("iPODtlLine", iPODtlLine) + ", ";
			sUpdate += "sCompanyCode = " + StringToSQLCMDValue("sCompanyCode", sCompanyCode) + ", ";
			sUpdate += "sPONum = " + StringToSQLCMDValue("sPONum", sPONum) + ", ";
			sUpdate += "sPODtlSN = " + StringToSQLCMDValue("sPODtlSN", sPODtlSN) + ", ";
			sUpdate += "sItemCode = " + StringToSQLCMDValue("sItemCode", sItemCode) + ", ";
			sUpdate += "sPODtlDescription = " + StringToSQLCMDValue("sPODtlDescription", sPODtlDescription) + ", ";
			sUpdate += "nPODtlQty = " + DoubleToSQLCMDValue("nPODtlQty", nPODtlQty) + ", ";
			sUpdate += "nPODtlPrice = " + DoubleToSQLCMDValue("nPODtlPrice", nPODtlPrice) + ", ";
			sUpdate += "nPODtlAmount = " + DoubleToSQLCMDValue("nPODtlAmount", nPODtlAmount) + ", ";
			sUpdate += "sPODtlUOM = " + StringToSQLCMDValue("sPODtlUOM", sPODtlUOM) + ", ";
			sUpdate += "sUOMCode = " + StringToSQLCMDValue("sUOMCode", sUOMCode) + ", ";
			sUpdate += "sTaxCode = " + StringToSQLCMDValue("sTaxCode", sTaxCode) + ", ";
			sUpdate += "nPODtlTAmt = " + DoubleToSQLCMDValue("nPODtlTAmt", nPODtlTAmt) + ", ";
			sUpdate += "nPODtlTGst = " + DoubleToSQLCMDValue("nPODtlTGst", nPODtlTGst) + ", ";
			sUpdate += "nPODtlTTotal = " + DoubleToSQLCMDValue("nPODtlTTotal", nPODtlTTotal) + ", ";
			sUpdate += "sJobCode = " + StringToSQLCMDValue("sJobCode", sJobCode) + ", ";
			sUpdate += "sCostCode = " + StringToSQLCMDValue("sCostCode", sCostCode) + ", ";
			sUpdate += "sPODtlRemark = " + StringToSQLCMDValue("sPODtlRemark", sPODtlRemark) + ", ";
			sUpdate += "isPOItemRemark = " + BoolToSQLCMDValue("isPOItemRemark", isPOItemRemark) + ", ";
			sUpdate += "sInsert_id = " + StringToSQLCMDValue("sInsert_id", sInsert_id) + ", ";
			sUpdate += "dtInsert_dt = " + DateTimeToSQLCMDValue("dtInsert_dt", dtInsert_dt) + ", ";
			sUpdate += "sLastUpdate_id = " + StringToSQLCMDValue("sLastUpdate_id", sLastUpdate_id) + ", ";
			sUpdate += "dtLastUpdate_dt = " + DateTimeToSQLCMDValue("dtLastUpdate_dt", dtLastUpdate_dt) + ", ";
			sUpdate += "iConcurrency_id = " + Int16ToSQLCMDValue("iConcurrency_id", iConcurrency_id) + ", ";
			// Removes the final ", " so the last SET entry is followed directly by the WHERE text.
			// With WhereFilter None, the statement has no WHERE clause.
			sUpdate = sUpdate.Substring(0,sUpdate.Length - 2) + WhereFilterGet();
			return sUpdate;
		}
		/// <summary>
		/// The rows removed are exactly those the current WhereFilter selects. With None, there is
		/// no WHERE clause.
		/// </summary>
		public override string DeleteSQL(){
			string sDelete;
			sDelete = "DELETE FROM jalrabexPODtl_Log ";
			sDelete += WhereFilterGet();
			return sDelete;
		}
		/// <summary>
		/// Turns WhereFilter and the current key fields into clause text with a leading space, so
		/// it can be appended straight after the table name.
		/// </summary>
		public string WhereFilterGet(){
			switch(m_WhereFilter){
				// Only a space is added here, so VALNOLIAWhereCustom must supply the WHERE keyword
				// itself. This differs from the custom ORDER BY case, where the keyword is added.
				case WhereFilters.ISCDWhereCustom:
					return " " + VALNOLIAWhereCustom;
				// Uses iPO_id as it is currently held, so this field must be set before the SQL is
				// built.
				case WhereFilters.iPO_id:
					return " WHERE iPO_id = " + iPO_id;
				case WhereFilters.FK_jalrabexPODtl_Log_jalrabexPO_Log:
					return " WHERE iPO_id = " + iPO_id;
				case WhereFilters.PK_jalrabexPODtl_Log:
					return " WHERE iPODtl_id = " + iPODtl_id;
				case WhereFilters.PrimaryKey:
					return " WHERE iPODtl_id = " + iPODtl_id;
				case WhereFilters.None:
					return "";
				// Any other value, such as an integer cast to the enum, yields a condition no row
				// meets, so the statement affects or returns nothing.
				default:
					return " WHERE 0 = 1";
			}
		}
		/// <summary>
		/// VALNOLIAOrderByCustom supplies only the column list, because " ORDER BY " is added here.
		/// </summary>
		public string OrderByFilterGet(){
			switch(m_OrderByFilter){
				case OrderByFilters.ISCDOrderByCustom:
					return " ORDER BY " + VALNOLIAOrderByCustom;
				case OrderByFilters.iPO_id:
					return " ORDER BY iPO_id";
				case OrderByFilters.None:
				default:
					return "";
			}
		}
		#endregion

		#region Other Public Methods
		/// <summary>
		/// Returns the row count stored by Open or LoadByPK, not a count taken from the database at
		/// call time.
		/// </summary>
		public int RowCount(){
			return m_TotalRows;
		}
		/// <summary>
		/// Copies each column of the current row into the backing fields, bypassing the setters.
		/// </summary>
		private void FillProperties(){
			// Runs first, so a column the field readers leave untouched does not keep a null or
			// not-null mark from an earlier row.
			AllFieldToNull();
			m_iPODtl_id = FieldToInt32("iPODtl_id");
			m_iPO_id = FieldToInt32("iPO_id");
			m_iPODtlLine = FieldToInt32("iPODtlLine");
			m_sCompanyCode = FieldToString("sCompanyCode");
			m_sPONum = FieldToString("sPONum");
			m_sPODtlSN = FieldToString("sPODtlSN");
			m_sItemCode = FieldToString("sItemCode");
			m_sPODtlDescription = FieldToString("sPODtlDescription");
			m_nPODtlQty = FieldToDouble("nPODtlQty");
			m_nPODtlPrice = FieldToDouble("nPODtlPrice");
			m_nPODtlAmount = FieldToDouble("nPODtlAmount");
			m_sPODtlUOM = FieldToString("sPODtlUOM");
			m_sUOMCode = FieldToString("sUOMCode");
			m_sTaxCode = FieldToString("sTaxCode");
			m_nPODtlTAmt = FieldToDouble("nPODtlTAmt");
			m_nPODtlTGst = FieldToDouble("nPODtlTGst");
			m_nPODtlTTotal = FieldToDouble("nPODtlTTotal");
			m_sJobCode = FieldToString("sJobCode");
			m_sCostCode = FieldToString("sCostCode");
			m_sPODtlRemark = FieldToString("sPODtlRemark");
			m_isPOItemRemark = FieldToBool("isPOItemRemark");
			m_sInsert_id = FieldToString("sInsert_id");
			m_dtInsert_dt = FieldToDateTime("dtInsert_dt");
			m_sLastUpdate_id = FieldToString("sLastUpdate_id");
			m_dtLastUpdate_dt = FieldToDateTime("dtLastUpdate_dt");
			m_iConcurrency_id = FieldToInt16("iConcurrency_id");
		}
		#endregion
		#region XML Methods
		/// <summary>
		/// Writes one PODtl_Log element. The key goes in an attribute and every other column goes
		/// in a child element, in the order that LoadFromXML reads them. Numbers are written with
		/// the current culture's ToString.
		/// </summary>
		public void SaveAsXML( XmlWriter xmlw ){
			xmlw.WriteStartElement("PODtl_Log");
			xmlw.WriteAttributeString ("iPODtl_id",m_iPODtl_id.ToString());
			xmlw.WriteElementString ("iPO_id" , m_iPO_id.ToString());
			xmlw.WriteElementString ("iPODtlLine" , m_iPODtlLine.ToString());
			xmlw.WriteElementString ("sCompanyCode" , m_sCompanyCode);
			xmlw.WriteElementString ("sPONum" , m_sPONum);
			xmlw.WriteElementString ("sPODtlSN" , m_sPODtlSN);
			xmlw.WriteElementString ("sItemCode" , m_sItemCode);
			xmlw.WriteElementString ("sPODtlDescription" , m_sPODtlDescription);
			xmlw.WriteElementString ("nPODtlQty" , m_nPODtlQty.ToString());
			xmlw.WriteElementString ("nPODtlPrice" , m_nPODtlPrice.ToString());
			xmlw.WriteElementString ("nPODtlAmount" , m_nPODtlAmount.ToString());
			xmlw.WriteElementString ("sPODtlUOM" , m_sPODtlUOM);
			xmlw.WriteElementString ("sUOMCode" , m_sUOMCode);
			xmlw.WriteElementString ("sTaxCode" , m_sTaxCode);
			xmlw.WriteElementString ("nPODtlTAmt" , m_nPODtlTAmt.ToString());
			xmlw.WriteElementString ("nPODtlTGst" , m_nPODtlTGst.ToString());
			xmlw.WriteElementString ("nPODtlTTotal" , m_nPODtlTTotal.ToString());
			xmlw.WriteElementString ("sJobCode" , m_sJobCode);
			xmlw.WriteElementString ("sCostCode" , m_sCostCode);
			xmlw.WriteElementString ("sPODtlRemark" , m_sPODtlRemark);
			xmlw.WriteElementString ("isPOItemRemark" , m_isPOItemRemark.ToString());
			xmlw.WriteElementString ("sInsert_id" , m_sInsert_id);
			xmlw.WriteElementString ("dtInsert_dt" , m_dtInsert_dt);
			xmlw.WriteElementString ("sLastUpdate_id" , m_sLastUpdate_id);
			xmlw.WriteElementString ("dtLastUpdate_dt" , m_dtLastUpdate_dt);
			xmlw.WriteElementString ("iConcurrency_id" , m_iConcurrency_id.ToString());
			xmlw.WriteEndElement();
		}
		/// <summary>
		/// Reverses SaveAsXML through the setters, so each column gets its FieldToNull or
		/// FieldToNotNull mark. A missing element or attribute makes the indexer return null, so
		/// .InnerText or .Value throws.
		/// </summary>
		public void LoadFromXML(XmlNode xmlData){
			this.iPODtl_id = ConvertToInt32(xmlData.Attributes["iPODtl_id"].Value);
			this.iPO_id = ConvertToInt32(xmlData["iPO_id"].InnerText);
			this.iPODtlLine = ConvertToInt32(xmlData["iPODtlLine"].InnerText);
			this.sCompanyCode = xmlData["sCompanyCode"].InnerText;
			this.sPONum = xmlData["sPONum"].InnerText;
			this.sPODtlSN = xmlData["sPODtlSN"].InnerText;
			this.sItemCode = xmlData["sItemCode"].InnerText;
			this.sPODtlDescription = xmlData["sPODtlDescription"].InnerText;
			// Convert.ToDecimal and Convert.ToBoolean parse with the current culture and accept
			// "True" and "False". They read back what SaveAsXML wrote under the same culture.
			this.nPODtlQty = Convert.ToDecimal(xmlData["nPODtlQty"].InnerText);
			this.nPODtlPrice = Convert.ToDecimal(xmlData["nPODtlPrice"].InnerText);
			this.nPODtlAmount = Convert.ToDecimal(xmlData["nPODtlAmount"].InnerText);
			this.sPODtlUOM = xmlData["sPODtlUOM"].InnerText;
			this.sUOMCode = xmlData["sUOMCode"].InnerText;
			this.sTaxCode = xmlData["sTaxCode"].InnerText;
			this.nPODtlTAmt = Convert.ToDecimal(xmlData["nPODtlTAmt"].InnerText);
			this.nPODtlTGst = Convert.ToDecimal(xmlData["nPODtlTGst"].InnerText);
			this.nPODtlTTotal = Convert.ToDecimal(xmlData["nPODtlTTotal"].InnerText);
			this.sJobCode = xmlData["sJobCode"].InnerText;
			this.sCostCode = xmlData["sCostCode"].InnerText;
			this.sPODtlRemark = xmlData["sPODtlRemark"].InnerText;
			this.isPOItemRemark = Convert.ToBoolean(xmlData["isPOItemRemark"].InnerText);
			this.sInsert_id = xmlData["sInsert_id"].InnerText;
			this.dtInsert_dt = xmlData["dtInsert_dt"].InnerText;
			this.sLastUpdate_id = xmlData["sLastUpdate_id"].InnerText;
			this.dtLastUpdate_dt = xmlData["dtLastUpdate_dt"].InnerText;
			this.iConcurrency_id = Convert.ToInt16(xmlData["iConcurrency_id"].InnerText);
		}
		#endregion
		#region New Keys
		/// <summary>
		/// Returns one more than the largest stored id: a table whose largest id is 57 gives 58.
		/// Two callers running this without a transaction can read the same maximum.
		/// </summary>
		public int GetNewPrimaryKey(){
			string sSQL = "SELECT MAX(iPODtl_id) FROM jalrabexPODtl_Log";
			return ConvertToInt32(VALNOLIAUtility.ExecuteScalar(sSQL,Connection)) + 1;
		}
		/// <summary>
		/// UPDLOCK with HOLDLOCK keeps the range locked until tr ends. Another transaction doing
		/// the same read waits until then, so two transactions do not get the same next key.
		/// </summary>
		private int GetNewPrimaryKey(SqlTransaction tr){
			string sSQL = "SELECT MAX(iPODtl_id) FROM jalrabexPODtl_Log WITH (UPDLOCK, HOLDLOCK)";
			return ConvertToInt32(VALNOLIAUtility.ExecuteScalar(sSQL,(IDbTransaction)tr)) + 1;
		}
		#endregion
	}
}
