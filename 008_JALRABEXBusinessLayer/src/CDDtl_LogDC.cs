/*
 * Maps one row of the jalrabexCDDtl_Log table onto private fields and public properties, and
 * builds SELECT, INSERT, UPDATE and DELETE text for that table by string concatenation. The
 * SelectFilter, WhereFilter and OrderByFilter enums choose which WHERE and ORDER BY clauses the
 * builders append, and the key and iCD_id values are read at the moment the SQL is built. Callers
 * therefore set the filter and key values before calling a builder; the ByPK methods do both steps
 * themselves. To read rows, call Open, then call Read in a loop: each Read copies the current
 * dataset row into the fields and advances the index kept in the base class. SaveAsXML and
 * LoadFromXML write and read the same field set as an XML element.
 */
using System;

namespace JALRABEX.BusinessLayer {
	/// <summary>
	/// Uses members of ISCDDC that this class does not declare: Connection, m_DataSet, m_TotalRows,
	/// iDataTableIndex, PKFields, the Field* readers and markers, and the *ToSQLCMDValue
	/// formatters. Every SQL builder below reads the current field and filter values at the moment
	/// it is called.
	/// </summary>
	public class CDDtl_LogDC : ISCDDC {
		/// <summary>
		/// With ISCDSelectCustom, SelectSQL returns VALNOLIASelectCustom exactly as stored and adds
		/// no WHERE or ORDER BY from the filters below.
		/// </summary>
		public enum SelectFilters {
			All = 0,
			ISCDSelectCustom = 255
		}

		/// <summary>
		/// C# sets enum fields to 0 by default, so a new instance uses None and builds no WHERE
		/// clause. iCD_id and the FK value both filter on iCD_id. PK_jalrabexCDDtl_Log and
		/// PrimaryKey both filter on iCDDtl_id. Any value not listed here, for example
		/// (WhereFilters)7, produces " WHERE 0 = 1", which matches no rows.
		/// </summary>
		public enum WhereFilters {
			iCD_id = 1,
			FK_jalrabexCDDtl_Log_jalrabexCD_Log = 2,
			PK_jalrabexCDDtl_Log = 3,
			None = 0,
			ISCDWhereCustom = 255,
			PrimaryKey = 256
		}

		/// <summary>
		/// An OrderByFilters value not listed here falls to the default case and adds no ORDER BY,
		/// the same as None.
		/// </summary>
		public enum OrderByFilters {
			iCD_id = 1,
			None = 0,
			ISCDOrderByCustom = 255
		}

		/// <summary>
		/// These three fields start at 0, which means All, None and None. LoadByPK, UpdateByPK and
		/// DeleteByPK overwrite m_WhereFilter, and the new value stays in place for later calls.
		/// </summary>
		private SelectFilters m_SelectFilter;
		private WhereFilters m_WhereFilter;
		private OrderByFilters m_OrderByFilter;

		/// <summary>
		/// When true, InsertSQL(int) replaces m_iCDDtl_id with the key it is given. When false, the
		/// INSERT uses whatever iCDDtl_id the caller already set.
		/// </summary>
		private bool m_PKGenerate = true;

		private int m_iCDDtl_id;
		/// <summary>
		/// The key property is the one setter here that does not call FieldToNotNull. Both
		/// primary-key WHERE variants and the INSERT value list read it.
		/// </summary>
		public int iCDDtl_id {
			get { return m_iCDDtl_id; }
			set { m_iCDDtl_id = value; }
		}

		private int m_iCD_id;
		/// <summary>
		/// The string fields start as "", so SaveAsXML writes them as empty text until they are set
		/// or loaded.
		/// </summary>
		private string m_sCompanyCode = "";
		private string m_sCDNum = "";
		private string m_sCDDtlSN = "";
		private string m_sItemChart = "";
		private string m_sItemCode = "";
		private string m_sCDDtlDescription = "";
		private decimal m_nCDDtlQty;
		private decimal m_nCDDtlPrice;
		private decimal m_nCDDtlAmount;
		private string m_sCDDtlUOM = "";
		private string m_sUOMCode = "";
		private decimal m_nCDDtlDiscAmt;
		private decimal m_nCDDtlDiscPct;
		private string m_sTaxCode = "";
		private decimal m_nCDDtlTAmt;
		private decimal m_nCDDtlTGst;
		private decimal m_nCDDtlTTotal;
		private decimal m_nCDDtlAAmt;
		private decimal m_nCDDtlAGst;
		private decimal m_nCDDtlATotal;
		private decimal m_nCDDtlLAmt;
		private decimal m_nCDDtlLGst;
		private decimal m_nCDDtlLTotal;
		private decimal m_nCDDtlCost;
		private string m_sWarehouseCode = "";
		private string m_sStockLocation = "";
		private string m_sStockLot = "";
		private string m_sJobCode = "";
		private string m_sCostCode = "";
		private string m_sCDChartDebit = "";
		private string m_sCDChartCredit = "";
		private string m_sCDChartTax = "";
		private string m_sCDChartCost = "";
		private string m_sCDChartStock = "";
		private string m_sCDDtlPermit = "";
		private string m_sCDDtlRemark = "";
		private bool m_isCDItemInventory;
		private bool m_isCDItemRemark;
		/// <summary>
		/// The audit fields from here down have no initializer, so the four strings stay null until
		/// a setter, FillProperties or LoadFromXML assigns them.
		/// </summary>
		private string m_sInsert_id;
		/// <summary>
		/// The two date columns are held as strings: DateTimeToSQLCMDValue formats them for SQL,
		/// and FieldToDateTime reads them back.
		/// </summary>
		private string m_dtInsert_dt;
		private string m_sLastUpdate_id;
		private string m_dtLastUpdate_dt;
		private short m_iConcurrency_id;

		public CDDtl_LogDC() {
			// Names the single key column for the base class.
			PKFields = new string[1];
			PKFields[0] = "iCDDtl_id";
		}

		/// <summary>
		/// Chains to the parameterless constructor first, so PKFields is set before the connection
		/// is stored.
		/// </summary>
		public CDDtl_LogDC(System.Data.SqlClient.SqlConnection cn) : this() {
			Connection = cn;
		}

		public SelectFilters SelectFilter {
			get { return m_SelectFilter; }
			set { m_SelectFilter = value; }
		}

		public WhereFilters WhereFilter {
			get { return m_WhereFilter; }
			set { m_WhereFilter = value; }
		}

		public OrderByFilters OrderByFilter {
			get { return m_OrderByFilter; }
			set { m_OrderByFilter = value; }
		}

		public bool PKGenerate {
			get { return m_PKGenerate; }
			set { m_PKGenerate = value; }
		}

		/// <summary>
		/// Returns the same table name that the SQL builders below write out literally.
		/// </summary>
		public string TableName {
			get { return "jalrabexCDDtl_Log"; }
		}

		public int iCD_id {
			get { return m_iCD_id; }
			// The non-string setters, and sCompanyCode and sCDNum, always call FieldToNotNull,
			// even for 0, false or an empty string.
			set { m_iCD_id = value; FieldToNotNull("iCD_id"); }
		}

		public string sCompanyCode {
			get { return m_sCompanyCode; }
			set { m_sCompanyCode = value; FieldToNotNull("sCompanyCode"); }
		}

		public string sCDNum {
			get { return m_sCDNum; }
			set { m_sCDNum = value; FieldToNotNull("sCDNum"); }
		}

		public string sCDDtlSN {
			get { return m_sCDDtlSN; }
			// The nullable-string setters call FieldToNull when the value is null or only
			// whitespace, and FieldToNotNull otherwise. For example, "  " trims to "" and goes to
			// FieldToNull, while " A1 " goes to FieldToNotNull. The field keeps the untrimmed
			// value in both cases.
			set { m_sCDDtlSN = value; if (value == null || value.Trim() == "") { FieldToNull("sCDDtlSN"); } else { FieldToNotNull("sCDDtlSN"); } }
		}

		public string sItemChart {
			get { return m_sItemChart; }
			set { m_sItemChart = value; if (value == null || value.Trim() == "") { FieldToNull("sItemChart"); } else { FieldToNotNull("sItemChart"); } }
		}

		public string sItemCode {
			get { return m_sItemCode; }
			set { m_sItemCode = value; if (value == null || value.Trim() == "") { FieldToNull("sItemCode"); } else { FieldToNotNull("sItemCode"); } }
		}

		public string sCDDtlDescription {
			get { return m_sCDDtlDescription; }
			set { m_sCDDtlDescription = value; if (value == null || value.Trim() == "") { FieldToNull("sCDDtlDescription"); } else { FieldToNotNull("sCDDtlDescription"); } }
		}

		public decimal nCDDtlQty {
			get { return m_nCDDtlQty; }
			// The decimal columns are passed to DoubleToSQLCMDValue in both INSERT and UPDATE, and
			// are read back with FieldToDouble.
			set { m_nCDDtlQty = value; FieldToNotNull("nCDDtlQty"); }
		}

		public decimal nCDDtlPrice {
			get { return m_nCDDtlPrice; }
			set { m_nCDDtlPrice = value; FieldToNotNull("nCDDtlPrice"); }
		}

		public decimal nCDDtlAmount {
			get { return m_nCDDtlAmount; }
			set { m_nCDDtlAmount = value; FieldToNotNull("nCDDtlAmount"); }
		}

		public string sCDDtlUOM {
			get { return m_sCDDtlUOM; }
			set { m_sCDDtlUOM = value; if (value == null || value.Trim() == "") { FieldToNull("sCDDtlUOM"); } else { FieldToNotNull("sCDDtlUOM"); } }
		}

		public string sUOMCode {
			get { return m_sUOMCode; }
			set { m_sUOMCode = value; if (value == null || value.Trim() == "") { FieldToNull("sUOMCode"); } else { FieldToNotNull("sUOMCode"); } }
		}

		public decimal nCDDtlDiscAmt {
			get { return m_nCDDtlDiscAmt; }
			set { m_nCDDtlDiscAmt = value; FieldToNotNull("nCDDtlDiscAmt"); }
		}

		public decimal nCDDtlDiscPct {
			get { return m_nCDDtlDiscPct; }
			set { m_nCDDtlDiscPct = value; FieldToNotNull("nCDDtlDiscPct"); }
		}

		public string sTaxCode {
			get { return m_sTaxCode; }
			set { m_sTaxCode = value; if (value == null || value.Trim() == "") { FieldToNull("sTaxCode"); } else { FieldToNotNull("sTaxCode"); } }
		}

		public decimal nCDDtlTAmt {
			get { return m_nCDDtlTAmt; }
			set { m_nCDDtlTAmt = value; FieldToNotNull("nCDDtlTAmt"); }
		}

		public decimal nCDDtlTGst {
			get { return m_nCDDtlTGst; }
			set { m_nCDDtlTGst = value; FieldToNotNull("nCDDtlTGst"); }
		}

		public decimal nCDDtlTTotal {
			get { return m_nCDDtlTTotal; }
			set { m_nCDDtlTTotal = value; FieldToNotNull("nCDDtlTTotal"); }
		}

		public decimal nCDDtlAAmt {
			get { return m_nCDDtlAAmt; }
			set { m_nCDDtlAAmt = value; FieldToNotNull("nCDDtlAAmt"); }
		}

		public decimal nCDDtlAGst {
			get { return m_nCDDtlAGst; }
			set { m_nCDDtlAGst = value; FieldToNotNull("nCDDtlAGst"); }
		}

		public decimal nCDDtlATotal {
			get { return m_nCDDtlATotal; }
			set { m_nCDDtlATotal = value; FieldToNotNull("nCDDtlATotal"); }
		}

		public decimal nCDDtlLAmt {
			get { return m_nCDDtlLAmt; }
			set { m_nCDDtlLAmt = value; FieldToNotNull("nCDDtlLAmt"); }
		}

		public decimal nCDDtlLGst {
			get { return m_nCDDtlLGst; }
			set { m_nCDDtlLGst = value; FieldToNotNull("nCDDtlLGst"); }
		}

		public decimal nCDDtlLTotal {
			get { return m_nCDDtlLTotal; }
			set { m_nCDDtlLTotal = value; FieldToNotNull("nCDDtlLTotal"); }
		}

		public decimal nCDDtlCost {
			get { return m_nCDDtlCost; }
			set { m_nCDDtlCost = value; FieldToNotNull("nCDDtlCost"); }
		}

		public string sWarehouseCode {
			get { return m_sWarehouseCode; }
			set { m_sWarehouseCode = value; if (value == null || value.Trim() == "") { FieldToNull("sWarehouseCode"); } else { FieldToNotNull("sWarehouseCode"); } }
		}

		public string sStockLocation {
			get { return m_sStockLocation; }
			set { m_sStockLocation = value; if (value == null || value.Trim() == "") { FieldToNull("sStockLocation"); } else { FieldToNotNull("sStockLocation"); } }
		}

		public string sStockLot {
			get { return m_sStockLot; }
			set { m_sStockLot = value; if (value == null || value.Trim() == "") { FieldToNull("sStockLot"); } else { FieldToNotNull("sStockLot"); } }
		}

		public string sJobCode {
			get { return m_sJobCode; }
			set { m_sJobCode = value; if (value == null || value.Trim() == "") { FieldToNull("sJobCode"); } else { FieldToNotNull("sJobCode"); } }
		}

		public string sCostCode {
			get { return m_sCostCode; }
			set { m_sCostCode = value; if (value == null || value.Trim() == "") { FieldToNull("sCostCode"); } else { FieldToNotNull("sCostCode"); } }
		}

		public string sCDChartDebit {
			get { return m_sCDChartDebit; }
			set { m_sCDChartDebit = value; if (value == null || value.Trim() == "") { FieldToNull("sCDChartDebit"); } else { FieldToNotNull("sCDChartDebit"); } }
		}

		public string sCDChartCredit {
			get { return m_sCDChartCredit; }
			set { m_sCDChartCredit = value; if (value == null || value.Trim() == "") { FieldToNull("sCDChartCredit"); } else { FieldToNotNull("sCDChartCredit"); } }
		}

		public string sCDChartTax {
			get { return m_sCDChartTax; }
			set { m_sCDChartTax = value; if (value == null || value.Trim() == "") { FieldToNull("sCDChartTax"); } else { FieldToNotNull("sCDChartTax"); } }
		}

		public string sCDChartCost {
			get { return m_sCDChartCost; }
			set { m_sCDChartCost = value; if (value == null || value.Trim() == "") { FieldToNull("sCDChartCost"); } else { FieldToNotNull("sCDChartCost"); } }
		}

		public string sCDChartStock {
			get { return m_sCDChartStock; }
			set { m_sCDChartStock = value; if (value == null || value.Trim() == "") { FieldToNull("sCDChartStock"); } else { FieldToNotNull("sCDChartStock"); } }
		}

		public string sCDDtlPermit {
			get { return m_sCDDtlPermit; }
			set { m_sCDDtlPermit = value; if (value == null || value.Trim() == "") { FieldToNull("sCDDtlPermit"); } else { FieldToNotNull("sCDDtlPermit"); } }
		}

		public string sCDDtlRemark {
			get { return m_sCDDtlRemark; }
			set { m_sCDDtlRemark = value; if (value == null || value.Trim() == "") { FieldToNull("sCDDtlRemark"); } else { FieldToNotNull("sCDDtlRemark"); } }
		}

		public bool isCDItemInventory {
			get { return m_isCDItemInventory; }
			set { m_isCDItemInventory = value; FieldToNotNull("isCDItemInventory"); }
		}

		public bool isCDItemRemark {
			get { return m_isCDItemRemark; }
			set { m_isCDItemRemark = value; FieldToNotNull("isCDItemRemark"); }
		}

		public string sInsert_id {
			get { return m_sInsert_id; }
			// The audit setters call FieldToNotNull even when given null, unlike the
			// nullable-string setters above.
			set { m_sInsert_id = value; FieldToNotNull("sInsert_id"); }
		}

		public string dtInsert_dt {
			get { return m_dtInsert_dt; }
			set { m_dtInsert_dt = value; FieldToNotNull("dtInsert_dt"); }
		}

		public string sLastUpdate_id {
			get { return m_sLastUpdate_id; }
			set { m_sLastUpdate_id = value; FieldToNotNull("sLastUpdate_id"); }
		}

		public string dtLastUpdate_dt {
			get { return m_dtLastUpdate_dt; }
			set { m_dtLastUpdate_dt = value; FieldToNotNull("dtLastUpdate_dt"); }
		}

		public short iConcurrency_id {
			get { return m_iConcurrency_id; }
			// InsertSQL(int) sets this to 1, and every UpdateSQL call adds 1 before the value is
			// written.
			set { m_iConcurrency_id = value; FieldToNotNull("iConcurrency_id"); }
		}

		#region Class Methods

		/// <summary>
		/// Sets the filter to PrimaryKey and stores the key before SelectSQL runs, because
		/// SelectSQL reads both. The filter stays PrimaryKey afterwards, so a later Delete or
		/// GetDataSet also targets this key unless WhereFilter is changed.
		/// </summary>
		public virtual void LoadByPK(int iPK) {
			this.WhereFilter = WhereFilters.PrimaryKey;
			this.iCDDtl_id = iPK;
			// Builds the query from SelectSQL, so a SelectFilter of ISCDSelectCustom replaces the
			// key query with the custom text.
			m_DataSet = VALNOLIAUtility.getDataSet(this.SelectSQL(), this.Connection);
			m_TotalRows = m_DataSet.Tables[0].Rows.Count;
			// Exactly one row sets the index to 0. Zero rows, or more than one, set it to -1.
			// FillProperties runs in either case.
			if (m_TotalRows == 1) {
				iDataTableIndex = 0;
			}
			else {
				iDataTableIndex = -1;
			}

			FillProperties();
		}

		/// <summary>
		/// InsertSQL() reads MAX(iCDDtl_id) as a separate statement before the INSERT runs. With
		/// PKGenerate true and a current maximum of 41, the new row gets key 42.
		/// </summary>
		public virtual void Insert() {
			VALNOLIAUtility.ExecuteNonQuery(InsertSQL(), Connection);
		}

		/// <summary>
		/// Stores the key and filter first, because UpdateSQL reads both. UpdateSQL also raises
		/// iConcurrency_id by 1 on this object.
		/// </summary>
		public virtual void UpdateByPK(int iPK) {
			this.WhereFilter = WhereFilters.PrimaryKey;
			this.iCDDtl_id = iPK;
			VALNOLIAUtility.ExecuteNonQuery(UpdateSQL(), Connection);
		}

		/// <summary>
		/// Like UpdateByPK, this leaves WhereFilter set to PrimaryKey after the call.
		/// </summary>
		public virtual void DeleteByPK(int iPK) {
			this.WhereFilter = WhereFilters.PrimaryKey;
			this.iCDDtl_id = iPK;
			VALNOLIAUtility.ExecuteNonQuery(DeleteSQL(), Connection);
		}

		/// <summary>
		/// Deletes whatever the current WhereFilter selects. With None, which is the default, the
		/// statement has no WHERE clause and removes every row in the table.
		/// </summary>
		public virtual void Delete(bool isZeroRowsOK) {
			VALNOLIAUtility.ExecuteNonQuery(DeleteSQL(), Connection);
		}

		/// <summary>
		/// Resets the read index to 0 before loading, so a Read loop always starts at the first row
		/// of the new result. isUseBuffer only chooses between getDataSetBuffer and getDataSet.
		/// </summary>
		public void Open(bool isUseBuffer) {
			iDataTableIndex = 0;
			if (isUseBuffer) {
				m_DataSet = VALNOLIAUtility.getDataSetBuffer(this.SelectSQL(), this.Connection);
			}
			else {
				m_DataSet = VALNOLIAUtility.getDataSet(this.SelectSQL(), this.Connection);
			}

			// RowCount returns this stored count. It does not change until the next Open or
			// LoadByPK.
			m_TotalRows = m_DataSet.Tables[0].Rows.Count;
		}

		/// <summary>
		/// Fills the fields from the row at the current index, then advances the index. With 3
		/// rows, calls at index 0, 1 and 2 return true, and the fourth call, at index 3, returns
		/// false without changing any field.
		/// </summary>
		public bool Read() {
			if (iDataTableIndex > (this.m_DataSet.Tables[0].Rows.Count - 1)) {
				return false;
			}
			else {
				FillProperties();
				iDataTableIndex++;
				return true;
			}
		}

		/// <summary>
		/// Replaces m_DataSet but leaves m_TotalRows and iDataTableIndex as they were. Read then
		/// works on the new dataset from the old index, and RowCount still reports the earlier
		/// count.
		/// </summary>
		public System.Data.DataSet GetDataSet() {
			m_DataSet = VALNOLIAUtility.getDataSet(this.SelectSQL(), this.Connection);
			return m_DataSet;
		}
		#endregion

		#region SELECT
		/// <summary>
		/// Only ISCDSelectCustom returns early. All, and any other value, fall through to the
		/// generated query.
		/// </summary>
		public override string SelectSQL() {
			switch(m_SelectFilter) {
				case SelectFilters.ISCDSelectCustom:
					return VALNOLIASelectCustom;
				case SelectFilters.All:
				default:
					break;
			}

			// The WHERE and ORDER BY pieces each start with a space or are empty. That lets them
			// be joined directly, giving for example "SELECT * FROM jalrabexCDDtl_Log  WHERE
			// iCD_id = 7 ORDER BY iCD_id".
			string returnSQL = "SELECT * FROM jalrabexCDDtl_Log " +
					this.WhereFilterGet() +
					this.OrderByFilterGet();

			return returnSQL;
		}
		#endregion

		#region INSERT
		/// <summary>
		/// Gets the next key on the plain connection, so the lookup runs outside any transaction.
		/// </summary>
		public override string InsertSQL() {
			return this.InsertSQL(this.GetNewPrimaryKey());
		}

		/// <summary>
		/// Gets the next key through the given transaction, so the MAX lookup runs inside that
		/// transaction.
		/// </summary>
		public override string InsertSQL(System.Data.SqlClient.SqlTransaction tr) {
			return this.InsertSQL(this.GetNewPrimaryKey(tr));
		}

		/// <summary>
		/// Has side effects on this object: it sets iConcurrency_id to 1 through its setter, and
		/// with PKGenerate on it overwrites the key field. Calling it only to look at the SQL still
		/// changes both values.
		/// </summary>
		public override string InsertSQL(int iNextID) {
			this.iConcurrency_id = 1;
			if (m_PKGenerate) {
				this.m_iCDDtl_id = iNextID;
			}

			// The column list and the VALUES list further down are matched by position. A column
			// added, removed or moved in one list must be changed at the same position in the
			// other.
			string sqlInsert = "INSERT INTO jalrabexCDDtl_Log (iCDDtl_id" ;
				sqlInsert += ", iCD_id"
				+ ", sCompanyCode"
				+ ", sCDNum"
				+ ", sCDDtlSN"
				+ ", sItemChart"
				+ ", sItemCode"
				+ ", sCDDtlDescription"
				+ ", nCDDtlQty"
				+ ", nCDDtlPrice"
				+ ", nCDDtlAmount"
				+ ", sCDDtlUOM"
				+ ", sUOMCode"
				+ ", nCDDtlDiscAmt"
				+ ", nCDDtlDiscPct"
				+ ", sTaxCode"
				+ ", nCDDtlTAmt"
				+ ", nCDDtlTGst"
				+ ", nCDDtlTTotal"
				+ ", nCDDtlAAmt"
				+ ", nCDDtlAGst"
				+ ", nCDDtlATotal"
				+ ", nCDDtlLAmt"
				+ ", nCDDtlLGst"
				+ ", nCDDtlLTotal"
				+ ", nCDDtlCost"
				+ ", sWarehouseCode"
				+ ", sStockLocation"
				+ ", sStockLot"
				+ ", sJobCode"
				+ ", sCostCode"
				+ ", sCDChartDebit"
				+ ", sCDChartCredit"
				+ ", sCDChartTax"
				+ ", sCDChartCost"
				+ ", sCDChartStock"
				+ ", sCDDtlPermit"
				+ ", sCDDtlRemark"
				+ ", isCDItemInventory"
				+ ", isCDItemRemark"
				+ ", sInsert_id"
				+ ", dtInsert_dt"
				+ ", sLastUpdate_id"
				+ ", dtLastUpdate_dt"
				+ ", iConcurrency_id";
			// The key is appended as a plain integer, without a formatter, so it is never written
			// as NULL.
			sqlInsert += ") VALUES (" + this.m_iCDDtl_id ;
			sqlInsert += ", " + Int32ToSQLCMDValue("iCD_id", this.iCD_id);
			sqlInsert += ", " + StringToSQLCMDValue("sCompanyCode", this.sCompanyCode);
			sqlInsert += ", " + StringToSQLCMDValue("sCDNum", this.sCDNum);
			sqlInsert += ", " + StringToSQLCMDValue("sCDDtlSN", this.sCDDtlSN);
			sqlInsert += ", " + StringToSQLCMDValue("sItemChart", this.sItemChart);
			sqlInsert += ", " + StringToSQLCMDValue("sItemCode", this.sItemCode);
			sqlInsert += ", " + StringToSQLCMDValue("sCDDtlDescription", this.sCDDtlDescription);
			sqlInsert += ", " + DoubleToSQLCMDValue("nCDDtlQty", this.nCDDtlQty);
			sqlInsert += ", " + DoubleToSQLCMDValue("nCDDtlPrice", this.nCDDtlPrice);
			sqlInsert += ", " + DoubleToSQLCMDValue("nCDDtlAmount", this.nCDDtlAmount);
			sqlInsert += ", " + StringToSQLCMDValue("sCDDtlUOM", this.sCDDtlUOM);
			sqlInsert += ", " + StringToSQLCMDValue("sUOMCode", this.sUOMCode);
			sqlInsert += ", " + DoubleToSQLCMDValue("nCDDtlDiscAmt", this.nCDDtlDiscAmt);
			sqlInsert += ", " + DoubleToSQLCMDValue("nCDDtlDiscPct", this.nCDDtlDiscPct);
			sqlInsert += ", " + StringToSQLCMDValue("sTaxCode", this.sTaxCode);
			sqlInsert += ", " + DoubleToSQLCMDValue("nCDDtlTAmt", this.nCDDtlTAmt);
			sqlInsert += ", " + DoubleToSQLCMDValue("nCDDtlTGst", this.nCDDtlTGst);
			sqlInsert += ", " + DoubleToSQLCMDValue("nCDDtlTTotal", this.nCDDtlTTotal);
			sqlInsert += ", " + DoubleToSQLCMDValue("nCDDtlAAmt", this.nCDDtlAAmt);
			sqlInsert += ", " + DoubleToSQLCMDValue("nCDDtlAGst", this.nCDDtlAGst);
			sqlInsert += ", " + DoubleToSQLCMDValue("nCDDtlATotal", this.nCDDtlATotal);
			sqlInsert += ", " + DoubleToSQLCMDValue("nCDDtlLAmt", this.nCDDtlLAmt);
			sqlInsert += ", " + DoubleToSQLCMDValue("nCDDtlLGst", this.nCDDtlLGst);
			sqlInsert += ", " + DoubleToSQLCMDValue("nCDDtlLTotal", this.nCDDtlLTotal);
			sqlInsert += ", " + DoubleToSQLCMDValue("nCDDtlCost", this.nCDDtlCost);
			sqlInsert += ", " + StringToSQLCMDValue("sWarehouseCode", this.sWarehouseCode);
			sqlInsert += ", " + StringToSQLCMDValue("sStockLocation", this.sStockLocation);
			sqlInsert += ", " + StringToSQLCMDValue("sStockLot", this.sStockLot);
			sqlInsert += ", " + StringToSQLCMDValue("sJobCode", this.sJobCode);
			sqlInsert += ", " + StringToSQLCMDValue("sCostCode", this.sCostCode);
			sqlInsert += ", " + StringToSQLCMDValue("sCDChartDebit", this.sCDChartDebit);
			sqlInsert += ", " + StringToSQLCMDValue("sCDChartCredit", this.sCDChartCredit);
			sqlInsert += ", " + StringToSQLCMDValue("sCDChartTax", this.sCDChartTax);
			sqlInsert += ", " + StringToSQLCMDValue("sCDChartCost", this.sCDChartCost);
			sqlInsert += ", " + StringToSQLCMDValue("sCDChartStock", this.sCDChartStock);
			sqlInsert += ", " + StringToSQLCMDValue("sCDDtlPermit", this.sCDDtlPermit);
			sqlInsert += ", " + StringToSQLCMDValue("sCDDtlRemark", this.sCDDtlRemark);
			sqlInsert += ", " + BoolToSQLCMDValue("isCDItemInventory", this.isCDItemInventory);
			sqlInsert += ", " + BoolToSQLCMDValue("isCDItemRemark", this.isCDItemRemark);
			sqlInsert += ", " + StringToSQLCMDValue("sInsert_id", this.sInsert_id);
			sqlInsert += ", " + DateTimeToSQLCMDValue("dtInsert_dt", this.dtInsert_dt);
			sqlInsert += ", " + StringToSQLCMDValue("sLastUpdate_id", this.sLastUpdate_id);
			sqlInsert += ", " + DateTimeToSQLCMDValue("dtLastUpdate_dt", this.dtLastUpdate_dt);
			sqlInsert += ", " + Int16ToSQLCMDValue("iConcurrency_id", this.iConcurrency_id);
			sqlInsert += ")";

			return sqlInsert;
		}
		#endregion

		#region UPDATE
		public override string UpdateSQL() {
			// The increment runs every time this method is called, not only when the statement is
			// executed. The cast back to short wraps in the default unchecked context: 32767 + 1
			// becomes -32768.
			this.iConcurrency_id = (short) (this.iConcurrency_id + 1);
			// Every column except iCDDtl_id is written back, including the insert audit columns,
			// so all fields should be loaded or set before an update.
			string sqlUpdate = "UPDATE jalrabexCDDtl_Log SET ";
			sqlUpdate += "iCD_id = " + Int32ToSQLCMDValue("iCD_id", this.iCD_id) + ", ";
			sqlUpdate += "sCompanyCode = " + StringToSQLCMDValue("sCompanyCode", this.sCompanyCode) + ", ";
			sqlUpdate += "sCDNum = " + StringToSQLCMDValue("sCDNum", this.sCDNum) + ", ";
			sqlUpdate += "sCDDtlSN = " + StringToSQLCMDValue("sCDDtlSN", this.sCDDtlSN) + ", ";
			sqlUpdate += "sItemChart = " + StringToSQLCMDValue("sItemChart", this.sItemChart) + ", ";
			sqlUpdate += "sItemCode = " + StringToSQLCMDValue("sItemCode", this.sItemCode) + ", ";
			sqlUpdate += "sCDDtlDescription = " + StringToSQLCMDValue("sCDDtlDescription", this.sCDDtlDescription) + ", ";
			sqlUpdate += "nCDDtlQty = " + DoubleToSQLCMDValue("nCDDtlQty", this.nCDDtlQty) + ", ";
			sqlUpdate += "nCDDtlPrice = " + DoubleToSQLCMDValue("nCDDtlPrice", this.nCDDtlPrice) + ", ";
			sqlUpdate += "nCDDtlAmount = " + DoubleToSQLCMDValue("nCDDtlAmount", this.nCDDtlAmount) + ", ";
			sqlUpdate += "sCDDtlUOM = " + StringToSQLCMDValue("sCDDtlUOM", this.sCDDtlUOM) + ", ";
			sqlUpdate += "sUOMCode = " + StringToSQLCMDValue("sUOMCode", this.sUOMCode) + ", ";
			sqlUpdate += "nCDDtlDiscAmt = " + DoubleToSQLCMDValue("nCDDtlDiscAmt", this.nCDDtlDiscAmt) + ", ";
			sqlUpdate += "nCDDtlDiscPct = " + DoubleToSQLCMDValue("nCDDtlDiscPct", this.nCDDtlDiscPct) + ", ";
			sqlUpdate += "sTaxCode = " + StringToSQLCMDValue("sTaxCode", this.sTaxCode) + ", ";
			sqlUpdate += "nCDDtlTAmt = " + DoubleToSQLCMDValue("nCDDtlTAmt", this.nCDDtlTAmt) + ", ";
			sqlUpdate += "nCDDtlTGst = " + DoubleToSQLCMDValue("nCDDtlTGst", this.nCDDtlTGst) + ", ";
			sqlUpdate += "nCDDtlTTotal = " + DoubleToSQLCMDValue("nCDDtlTTotal", this.nCDDtlTTotal) + ", ";
			sqlUpdate += "nCDDtlAAmt = " + DoubleToSQLCMDValue("nCDDtlAAmt", this.nCDDtlAAmt) + ", ";
			sqlUpdate += "nCDDtlAGst = " + DoubleToSQLCMDValue("nCDDtlAGst", this.nCDDtlAGst) + ", ";
			sqlUpdate += "nCDDtlATotal = " + DoubleToSQLCMDValue("nCDDtlATotal", this.nCDDtlATotal) + ", ";
			sqlUpdate += "nCDDtlLAmt = " + DoubleToSQLCMDValue("nCDDtlLAmt", this.nCDDtlLAmt) + ", ";
			sqlUpdate += "nCDDtlLGst = " + DoubleToSQLCMDValue("nCDDtlLGst", this.nCDDtlLGst) + ", ";
			sqlUpdate += "nCDDtlLTotal = " + DoubleToSQLCMDValue("nCDDtlLTotal", this.nCDDtlLTotal) + ", ";
			sqlUpdate += "nCDDtlCost = " + DoubleToSQLCMDValue("nCDDtlCost", this.nCDDtlCost) + ", ";
			sqlUpdate += "sWarehouseCode = " + StringToSQLCMDValue("sWarehouseCode", this.sWarehouseCode) + ", ";
			sqlUpdate += "sStockLocation = " + StringToSQLCMDValue("sStockLocation", this.sStockLocation) + ", ";
			sqlUpdate += "sStockLot = " + StringToSQLCMDValue("sStockLot", this.sStockLot) + ", ";
			sqlUpdate += "sJobCode = " + StringToSQLCMDValue("sJobCode", this.sJobCode) + ", ";
			sqlUpdate += "sCostCode = " + StringToSQLCMDValue("sCostCode", this.sCostCode) + ", ";
			sqlUpdate += "sCDChartDebit = " + StringToSQLCMDValue("sCDChartDebit", this.sCDChartDebit) + ", ";
			sqlUpdate += "sCDChartCredit = " + StringToSQLCMDValue("sCDChartCredit", this.sCDChartCredit) + ", ";
			sqlUpdate += "sCDChartTax = " + StringToSQLCMDValue("sCDChartTax", this.sCDChartTax) + ", ";
			sqlUpdate += "sCDChartCost = " + StringToSQLCMDValue("sCDChartCost", this.sCDChartCost) + ", ";
			sqlUpdate += "sCDChartStock = " + StringToSQLCMDValue("sCDChartStock", this.sCDChartStock) + ", ";
			sqlUpdate += "sCDDtlPermit = " + StringToSQLCMDValue("sCDDtlPermit", this.sCDDtlPermit) + ", ";
			sqlUpdate += "sCDDtlRemark = " + StringToSQLCMDValue("sCDDtlRemark", this.sCDDtlRemark) + ", ";
			sqlUpdate += "isCDItemInventory = " + BoolToSQLCMDValue("isCDItemInventory", this.isCDItemInventory) + ", ";
			sqlUpdate += "isCDItemRemark = " + BoolToSQLCMDValue("isCDItemRemark", this.isCDItemRemark) + ", ";
			sqlUpdate += "sInsert_id = " + StringToSQLCMDValue("sInsert_id", this.sInsert_id) + ", ";
			sqlUpdate += "dtInsert_dt = " + DateTimeToSQLCMDValue("dtInsert_dt", this.dtInsert_dt) + ", ";
			sqlUpdate += "sLastUpdate_id = " + StringToSQLCMDValue("sLastUpdate_id", this.sLastUpdate_id) + ", ";
			sqlUpdate += "dtLastUpdate_dt = " + DateTimeToSQLCMDValue("dtLastUpdate_dt", this.dtLastUpdate_dt) + ", ";
			sqlUpdate += "iConcurrency_id = " + Int16ToSQLCMDValue("iConcurrency_id", this.iConcurrency_id) + ", ";
			// Removes the trailing ", " left by the last assignment, then appends the WHERE
			// clause. With WhereFilter None, the UPDATE applies to every row.
			sqlUpdate = sqlUpdate.Substring(0, sqlUpdate.Length - 2) + this.WhereFilterGet();

			return sqlUpdate;
		}
		#endregion

		#region DELETE
		/// <summary>
		/// The scope depends entirely on WhereFilterGet. None gives "DELETE FROM jalrabexCDDtl_Log
		/// " with no condition.
		/// </summary>
		public override string DeleteSQL() {

			string sqlDelete = "DELETE FROM jalrabexCDDtl_Log ";
			sqlDelete += this.WhereFilterGet();

			return sqlDelete;
		}
		#endregion

		#region FILTER
		/// <summary>
		/// Numeric keys are appended directly as integers. For example, iCD_id 7 gives " WHERE
		/// iCD_id = 7".
		/// </summary>
		public string WhereFilterGet() {
			switch(m_WhereFilter) {
				case WhereFilters.iCD_id:
					return " WHERE iCD_id = " + this.iCD_id;
				case WhereFilters.FK_jalrabexCDDtl_Log_jalrabexCD_Log:
					return " WHERE iCD_id = " + this.iCD_id;
				case WhereFilters.PK_jalrabexCDDtl_Log:
					return " WHERE iCDDtl_id = " + this.iCDDtl_id;
				case WhereFilters.ISCDWhereCustom:
					// The custom text only gets a leading space, so it must contain the WHERE
					// keyword itself.
					return " " + VALNOLIAWhereCustom;
				case WhereFilters.PrimaryKey:
					return " WHERE iCDDtl_id = " + this.iCDDtl_id;
				case WhereFilters.None:
					return "";
				default:
					// Reached only for values outside the declared set. The clause matches
					// nothing, so SELECT, UPDATE and DELETE touch no rows.
					return " WHERE 0 = 1";
			}
		}

		public string OrderByFilterGet() {
			switch(m_OrderByFilter) {
				case OrderByFilters.iCD_id:
					return " ORDER BY iCD_id";
				case OrderByFilters.ISCDOrderByCustom:
					// The custom text is placed after " ORDER BY ", so it should hold only the
					// column list, for example "sCDNum DESC".
					return " ORDER BY " + VALNOLIAOrderByCustom;
				case OrderByFilters.None:
					return "";
				default:
					return "";
			}
		}
		#endregion

		#region Helper Methods
		/// <summary>
		/// Returns the count stored by Open or LoadByPK, not a fresh count from the database.
		/// </summary>
		public int RowCount() {
			return m_TotalRows;
		}

		/// <summary>
		/// Writes the backing fields directly, so none of the setter null-marking runs.
		/// AllFieldToNull is called first and is the only marking that happens here.
		/// </summary>
		private void FillProperties() {
			this.AllFieldToNull();

			// Each reader is given the column name, and the names match the table's column names.
			// Renaming a column means changing this string as well as the SQL builders.
			m_iCDDtl_id = FieldToInt32("iCDDtl_id");
			m_iCD_id = FieldToInt32("iCD_id");
			m_sCompanyCode = FieldToString("sCompanyCode");
			m_sCDNum = FieldToString("sCDNum");
			m_sCDDtlSN = FieldToString("sCDDtlSN");
			m_sItemChart = FieldToString("sItemChart");
			m_sItemCode = FieldToString("sItemCode");
			m_sCDDtlDescription = FieldToString("sCDDtlDescription");
			m_nCDDtlQty = FieldToDouble("nCDDtlQty");
			m_nCDDtlPrice = FieldToDouble("nCDDtlPrice");
			m_nCDDtlAmount = FieldToDouble("nCDDtlAmount");
			m_sCDDtlUOM = FieldToString("sCDDtlUOM");
			m_sUOMCode = FieldToString("sUOMCode");
			m_nCDDtlDiscAmt = FieldToDouble("nCDDtlDiscAmt");
			m_nCDDtlDiscPct = FieldToDouble("nCDDtlDiscPct");
			m_sTaxCode = FieldToString("sTaxCode");
			m_nCDDtlTAmt = FieldToDouble("nCDDtlTAmt");
			m_nCDDtlTGst = FieldToDouble("nCDDtlTGst");
			m_nCDDtlTTotal = FieldToDouble("nCDDtlTTotal");
			m_nCDDtlAAmt = FieldToDouble("nCDDtlAAmt");
			m_nCDDtlAGst = FieldToDouble("nCDDtlAGst");
			m_nCDDtlATotal = FieldToDouble("nCDDtlATotal");
			m_nCDDtlLAmt = FieldToDouble("nCDDtlLAmt");
			m_nCDDtlLGst = FieldToDouble("nCDDtlLGst");
			m_nCDDtlLTotal = FieldToDouble("nCDDtlLTotal");
			m_nCDDtlCost = FieldToDouble("nCDDtlCost");
			m_sWarehouseCode = FieldToString("sWarehouseCode");
			m_sStockLocation = FieldToString("sStockLocation");
			m_sStockLot = FieldToString("sStockLot");
			m_sJobCode = FieldToString("sJobCode");
			m_sCostCode = FieldToString("sCostCode");
			m_sCDChartDebit = FieldToString("sCDChartDebit");
			m_sCDChartCredit = FieldToString("sCDChartCredit");
			m_sCDChartTax = FieldToString("sCDChartTax");
			m_sCDChartCost = FieldToString("sCDChartCost");
			m_sCDChartStock = FieldToString("sCDChartStock");
			m_sCDDtlPermit = FieldToString("sCDDtlPermit");
			m_sCDDtlRemark = FieldToString("sCDDtlRemark");
			m_isCDItemInventory = FieldToBool("isCDItemInventory");
			m_isCDItemRemark = FieldToBool("isCDItemRemark");
			m_sInsert_id = FieldToString("sInsert_id");
			m_dtInsert_dt = FieldToDateTime("dtInsert_dt");
			m_sLastUpdate_id = FieldToString("sLastUpdate_id");
			m_dtLastUpdate_dt = FieldToDateTime("dtLastUpdate_dt");
			m_iConcurrency_id = FieldToInt16("iConcurrency_id");
		}

		/// <summary>
		/// Writes one CDDtl_Log element, with the key as an attribute and every other field as a
		/// child element of the same name that LoadFromXML expects.
		/// </summary>
		public void SaveAsXML(System.Xml.XmlWriter xmlw) {
			xmlw.WriteStartElement("CDDtl_Log");

			xmlw.WriteAttributeString("iCDDtl_id", m_iCDDtl_id.ToString());

			xmlw.WriteElementString("iCD_id", m_iCD_id.ToString());
			xmlw.WriteElementString("sCompanyCode", m_sCompanyCode);
			xmlw.WriteElementString("sCDNum", m_sCDNum);
			xmlw.WriteElementString("sCDDtlSN", m_sCDDtlSN);
			xmlw.WriteElementString("sItemChart", m_sItemChart);
			xmlw.WriteElementString("sItemCode", m_sItemCode);
			xmlw.WriteElementString("sCDDtlDescription", m_sCDDtlDescription);
			// decimal.ToString() and bool.ToString() use the current culture and "True"/"False".
			// LoadFromXML parses them with Convert, which also uses the current culture, so a file
			// reads back reliably under the same culture it was written in.
			xmlw.WriteElementString("nCDDtlQty", m_nCDDtlQty.ToString());
			xmlw.WriteElementString("nCDDtlPrice", m_nCDDtlPrice.ToString());
			xmlw.WriteElementString("nCDDtlAmount", m_nCDDtlAmount.ToString());
			xmlw.WriteElementString("sCDDtlUOM", m_sCDDtlUOM);
			xmlw.WriteElementString("sUOMCode", m_sUOMCode);
			xmlw.WriteElementString("nCDDtlDiscAmt", m_nCDDtlDiscAmt.ToString());
			xmlw.WriteElementString("nCDDtlDiscPct", m_nCDDtlDiscPct.ToString());
			xmlw.WriteElementString("sTaxCode", m_sTaxCode);
			xmlw.WriteElementString("nCDDtlTAmt", m_nCDDtlTAmt.ToString());
			xmlw.WriteElementString("nCDDtlTGst", m_nCDDtlTGst.ToString());
			xmlw.WriteElementString("nCDDtlTTotal", m_nCDDtlTTotal.ToString());
			xmlw.WriteElementString("nCDDtlAAmt", m_nCDDtlAAmt.ToString());
			xmlw.WriteElementString("nCDDtlAGst", m_nCDDtlAGst.ToString());
			xmlw.WriteElementString("nCDDtlATotal", m_nCDDtlATotal.ToString());
			xmlw.WriteElementString("nCDDtlLAmt", m_nCDDtlLAmt.ToString());
			xmlw.WriteElementString("nCDDtlLGst", m_nCDDtlLGst.ToString());
			xmlw.WriteElementString("nCDDtlLTotal", m_nCDDtlLTotal.ToString());
			xmlw.WriteElementString("nCDDtlCost", m_nCDDtlCost.ToString());
			xmlw.WriteElementString("sWarehouseCode", m_sWarehouseCode);
			xmlw.WriteElementString("sStockLocation", m_sStockLocation);
			xmlw.WriteElementString("sStockLot", m_sStockLot);
			xmlw.WriteElementString("sJobCode", m_sJobCode);
			xmlw.WriteElementString("sCostCode", m_sCostCode);
			xmlw.WriteElementString("sCDChartDebit", m_sCDChartDebit);
			xmlw.WriteElementString("sCDChartCredit", m_sCDChartCredit);
			xmlw.WriteElementString("sCDChartTax", m_sCDChartTax);
			xmlw.WriteElementString("sCDChartCost", m_sCDChartCost);
			xmlw.WriteElementString("sCDChartStock", m_sCDChartStock);
			xmlw.WriteElementString("sCDDtlPermit", m_sCDDtlPermit);
			xmlw.WriteElementString("sCDDtlRemark", m_sCDDtlRemark);
			xmlw.WriteElementString("isCDItemInventory", m_isCDItemInventory.ToString());
			xmlw.WriteElementString("isCDItemRemark", m_isCDItemRemark.ToString());
			xmlw.WriteElementString("sInsert_id", m_sInsert_id);
			xmlw.WriteElementString("dtInsert_dt", m_dtInsert_dt);
			xmlw.WriteElementString("sLastUpdate_id", m_sLastUpdate_id);
			xmlw.WriteElementString("dtLastUpdate_dt", m_dtLastUpdate_dt);
			xmlw.WriteElementString("iConcurrency_id", m_iConcurrency_id.ToString());
			xmlw.WriteEndElement();
		}

		/// <summary>
		/// Expects the CDDtl_Log element itself, with the key attribute and every child element
		/// present. A missing child makes the indexer return null, and reading its InnerText then
		/// throws NullReferenceException.
		/// </summary>
		public void LoadFromXML(System.Xml.XmlNode xmlData) {
			// Unlike FillProperties, this path assigns through the properties, so each setter's
			// FieldToNull or FieldToNotNull runs. An empty nullable-string element is marked null.
			iCDDtl_id = this.ConvertToInt32(xmlData.Attributes["iCDDtl_id"].Value);

			iCD_id = this.ConvertToInt32(xmlData["iCD_id"].InnerText);
			sCompanyCode = xmlData["sCompanyCode"].InnerText;
			sCDNum = xmlData["sCDNum"].InnerText;
			sCDDtlSN = xmlData["sCDDtlSN"].InnerText;
			sItemChart = xmlData["sItemChart"].InnerText;
			sItemCode = xmlData["sItemCode"].InnerText;
			sCDDtlDescription = xmlData["sCDDtlDescription"].InnerText;
			// Convert.ToDecimal throws FormatException on empty or non-numeric text, so numeric
			// elements cannot be left blank.
			nCDDtlQty = Convert.ToDecimal(xmlData["nCDDtlQty"].InnerText);
			nCDDtlPrice = Convert.ToDecimal(xmlData["nCDDtlPrice"].InnerText);
			nCDDtlAmount = Convert.ToDecimal(xmlData["nCDDtlAmount"].InnerText);
			sCDDtlUOM = xmlData["sCDDtlUOM"].InnerText;
			sUOMCode = xmlData["sUOMCode"].InnerText;
			nCDDtlDiscAmt = Convert.ToDecimal(xmlData["nCDDtlDiscAmt"].InnerText);
			nCDDtlDiscPct = Convert.ToDecimal(xmlData["nCDDtlDiscPct"].InnerText);
			sTaxCode = xmlData["sTaxCode"].InnerText;
			nCDDtlTAmt = Convert.ToDecimal(xmlData["nCDDtlTAmt"].InnerText);
			nCDDtlTGst = Convert.ToDecimal(xmlData["nCDDtlTGst"].InnerText);
			nCDDtlTTotal = Convert.ToDecimal(xmlData["nCDDtlTTotal"].InnerText);
			nCDDtlAAmt = Convert.ToDecimal(xmlData["nCDDtlAAmt"].InnerText);
			nCDDtlAGst = Convert.ToDecimal(xmlData["nCDDtlAGst"].InnerText);
			nCDDtlATotal = Convert.ToDecimal(xmlData["nCDDtlATotal"].InnerText);
			nCDDtlLAmt = Convert.ToDecimal(xmlData["nCDDtlLAmt"].InnerText);
			nCDDtlLGst = Convert.ToDecimal(xmlData["nCDDtlLGst"].InnerText);
			nCDDtlLTotal = Convert.ToDecimal(xmlData["nCDDtlLTotal"].InnerText);
			nCDDtlCost = Convert.ToDecimal(xmlData["nCDDtlCost"].InnerText);
			sWarehouseCode = xmlData["sWarehouseCode"].InnerText;
			sStockLocation = xmlData["sStockLocation"].InnerText;
			sStockLot = xmlData["sStockLot"].InnerText;
			sJobCode = xmlData["sJobCode"].InnerText;
			sCostCode = xmlData["sCostCode"].InnerText;
			sCDChartDebit = xmlData["sCDChartDebit"].InnerText;
			sCDChartCredit = xmlData["sCDChartCredit"].InnerText;
			sCDChartTax = xmlData["sCDChartTax"].InnerText;
			sCDChartCost = xmlData["sCDChartCost"].InnerText;
			sCDChartStock = xmlData["sCDChartStock"].InnerText;
			sCDDtlPermit = xmlData["sCDDtlPermit"].InnerText;
			sCDDtlRemark = xmlData["sCDDtlRemark"].InnerText;
			isCDItemInventory = Convert.ToBoolean(xmlData["isCDItemInventory"].InnerText);
			isCDItemRemark = Convert.ToBoolean(xmlData["isCDItemRemark"].InnerText);
			sInsert_id = xmlData["sInsert_id"].InnerText;
			dtInsert_dt = xmlData["dtInsert_dt"].InnerText;
			sLastUpdate_id = xmlData["sLastUpdate_id"].InnerText;
			dtLastUpdate_dt = xmlData["dtLastUpdate_dt"].InnerText;
			// Convert.ToInt16 throws OverflowException for text outside -32768..32767.
			iConcurrency_id = Convert.ToInt16(xmlData["iConcurrency_id"].InnerText);
		}

		/// <summary>
		/// The next key is the current maximum plus 1. For example, a maximum of 41 gives 42. The
		/// lookup is a separate statement, so two callers that read the same maximum before either
		/// inserts will get the same key.
		/// </summary>
		public int GetNewPrimaryKey() {
			string sqlMaxPK = "SELECT MAX(iCDDtl_id) FROM jalrabexCDDtl_Log";
			return (ConvertToInt32(VALNOLIAUtility.ExecuteScalar(sqlMaxPK, this.Connection)) + 1);
		}

		private int GetNewPrimaryKey(System.Data.SqlClient.SqlTransaction tr) {
			string sqlMaxPK = "SELECT MAX(iCDDtl_id) FROM jalrabexCDDtl_Log";
			// The transaction is passed as IDbTransaction to match the ExecuteScalar overload, so
			// the lookup runs on the transaction's connection rather than on this.Connection.
			System.Data.IDbTransaction idbTr = (System.Data.IDbTransaction)tr;
			return (ConvertToInt32(VALNOLIAUtility.ExecuteScalar(sqlMaxPK, idbTr)) + 1);
		}
		#endregion
	}
}
