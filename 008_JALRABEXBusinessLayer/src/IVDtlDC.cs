/*
 * Maps rows of the jalrabexIVDtl table onto one object that builds its own SQL text and runs it
 * through VALNOLIAUtility on the current Connection. A caller chooses a select, where and order-by
 * filter and sets the properties those filters read. It then calls Open and repeated Read, or
 * LoadByPK, Insert, UpdateByPK, DeleteByPK, Delete or GetDataSet. Each of these joins SelectSQL,
 * InsertSQL, UpdateSQL or DeleteSQL with WhereFilterGet and OrderByFilterGet. FillProperties
 * copies a loaded row into the backing fields, and each property setter reports its column's null
 * state, by column name, to the base class. SaveAsXML and LoadFromXML carry the same columns to
 * and from an IVDtl element.
 */
namespace JALRABEX.BusinessLayer {
    using System;
    using System.Data;
    using System.Data.SqlClient;
    using System.Xml;

    /// <summary>
    /// One instance holds the values of one row at a time, together with the filter choices that
    /// drive every generated WHERE and ORDER BY. The filters are instance state. LoadByPK,
    /// UpdateByPK and DeleteByPK set WhereFilter to PrimaryKey and leave it there, so a later Open,
    /// GetDataSet or Delete on the same object also targets that single key unless WhereFilter is
    /// reset.
    /// </summary>
    public class IVDtlDC : ISCDDC {
        /// <summary>
        /// All yields SELECT * plus the current where and order-by clauses. ISCDSelectCustom makes
        /// SelectSQL return VALNOLIASelectCustom as the whole statement, so WhereFilter and
        /// OrderByFilter have no effect while it is chosen.
        /// </summary>
        public enum SelectFilters {
            All = 0,
            ISCDSelectCustom = 255
        }
        /// <summary>
        /// Each value selects one fixed WHERE clause in WhereFilterGet, built from the properties
        /// its name mentions, so those properties must hold the wanted values before any SQL is
        /// generated. PK_jalrabexIVDtl and PrimaryKey produce the same clause on iIVDtl_id. An
        /// integer cast to this enum outside the listed values falls to WHERE 0 = 1, which matches
        /// no row.
        /// </summary>
        public enum WhereFilters {
            None = 0,
            sCompanyCode = 1,
            FK_jalrabexIVDtl_jalrabexItemDtl = 2,
            FK_jalrabexIVDtl_jalrabexIV = 3,
            FK_jalrabexIVDtl_jalrabexJob = 4,
            FK_jalrabexIVDtl_jalrabexLocation = 5,
            FK_jalrabexIVDtl_jalrabexTax = 6,
            FK_jalrabexIVDtl_jalrabexWarehouse = 7,
            FK_jalrabexIVDtlCost_jalrabexChart = 8,
            FK_jalrabexIVDtlCredit_jalrabexChart = 9,
            FK_jalrabexIVDtlDebit_jalrabexChart = 10,
            FK_jalrabexIVDtlStock_jalrabexChart = 11,
            FK_jalrabexIVDtlTax_jalrabexChart = 12,
            PK_jalrabexIVDtl = 13,
            ISCDWhereCustom = 255,
            PrimaryKey = 256
        }
        /// <summary>
        /// Only sCompanyCode and a custom column list are offered for sorting. None, and any
        /// unlisted integer cast to this enum, add no ORDER BY, so row order is whatever the
        /// database returns.
        /// </summary>
        public enum OrderByFilters {
            None = 0,
            sCompanyCode = 1,
            ISCDOrderByCustom = 255
        }
        /// <summary>
        /// Starts as All, the enum's zero value, so a new instance selects from the table with the
        /// where and order clauses.
        /// </summary>
        private SelectFilters m_SelectFilter;
        /// <summary>
        /// Starts as None, which adds no WHERE clause: SelectSQL then reads the whole table, and
        /// DeleteSQL and UpdateSQL apply to every row.
        /// </summary>
        private WhereFilters m_WhereFilter;
        private OrderByFilters m_OrderByFilter;
        /// <summary>
        /// While true, InsertSQL(int) overwrites the key with the number it is given. Set it to
        /// false to insert the iIVDtl_id already on the object; the parameterless and transaction
        /// InsertSQL overloads still query GetNewPrimaryKey, but the result is not used.
        /// </summary>
        private bool m_PKGenerate = true;
        /// <summary>
        /// Key column. It is written into SQL as a bare integer, never through a *ToSQLCMDValue
        /// helper.
        /// </summary>
        private int m_iIVDtl_id;
        /// <summary>
        /// The SQL built below names jalrabexIVDtl directly instead of reading this property, so
        /// renaming the table means changing both.
        /// </summary>
        public string TableName {
            get { return "jalrabexIVDtl"; }
        }
        /// <summary>
        /// String fields start as "" rather than null, so getters on a fresh object return empty
        /// text, and the SQL helpers receive "" unless a setter or FillProperties changes the
        /// value.
        /// </summary>
        private string m_sCompanyCode = "";
        private string m_sIVNum = "";
        private string m_sIVDtlSN = "";
        private string m_sItemChart = "";
        private string m_sItemCode = "";
        private string m_sIVDtlDescription = "";
        /// <summary>
        /// Decimal, int and bool fields start at 0 or false. Their setters always mark the column
        /// as not null, so a 0 that is set explicitly is written as 0.
        /// </summary>
        private decimal m_nIVDtlQty;
        private decimal m_nIVDtlPrice;
        private string m_sIVDtlUOM = "";
        private string m_sUOMCode = "";
        private decimal m_nIVDtlAmount;
        private decimal m_nIVDtlDiscPct;
        private decimal m_nIVDtlDiscAmt;
        private string m_sTaxCode = "";
        private decimal m_nIVDtlTAmt;
        private decimal m_nIVDtlTGst;
        private decimal m_nIVDtlTTotal;
        private decimal m_nIVDtlAAmt;
        private decimal m_nIVDtlAGst;
        private decimal m_nIVDtlATotal;
        private decimal m_nIVDtlLAmt;
        private decimal m_nIVDtlLGst;
        private decimal m_nIVDtlLTotal;
        private decimal m_nIVDtlCost;
        private string m_sIVDtlRefNum = "";
        private int m_iIVDtlRefLine;
        private string m_sDocuType = "";
        private string m_sWarehouseCode = "";
        private string m_sStockLocation = "";
        private string m_sStockLot = "";
        private string m_sJobCode = "";
        private string m_sCostCode = "";
        private bool m_isIVItemInventory;
        private bool m_isIVItemRemark;
        private string m_sIVChartDebit = "";
        private string m_sIVChartCredit = "";
        private string m_sIVChartTax = "";
        private string m_sIVChartCost = "";
        private string m_sIVChartStock = "";
        private string m_sIVDtlRemark = "";
        /// <summary>
        /// The four audit fields have no initializer and stay null until a load, a setter or
        /// LoadFromXML fills them.
        /// </summary>
        private string m_sInsert_id;
        /// <summary>
        /// Holds a date as text. FillProperties fills it from FieldToDateTime, and InsertSQL and
        /// UpdateSQL pass it to DateTimeToSQLCMDValue.
        /// </summary>
        private string m_dtInsert_dt;
        private string m_sLastUpdate_id;
        private string m_dtLastUpdate_dt;
        /// <summary>
        /// Concurrency counter. InsertSQL sets it to 1 and UpdateSQL raises it by one before each
        /// UPDATE is built.
        /// </summary>
        private Int16 m_iConcurrency_id;

        /// <summary>
        /// Names iIVDtl_id as the only primary-key field in the base class's PKFields before any
        /// SQL can be built.
        /// </summary>
        public IVDtlDC() {
            this.PKFields = new string[] {
            "iIVDtl_id"
        };
        }

        /// <summary>
        /// Chains to the parameterless constructor so PKFields is set before the connection is
        /// stored.
        /// </summary>
        public IVDtlDC(SqlConnection cn)
            : this() {
            this.Connection = cn;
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
        /// Unlike the other setters, this one makes no FieldToNull or FieldToNotNull call, because
        /// the key is never formatted through the null-aware SQL helpers.
        /// </summary>
        public int iIVDtl_id {
            get { return m_iIVDtl_id; }
            set {
                m_iIVDtl_id = value;
            }
        }

        /// <summary>
        /// Always reports not-null, even for an empty string, unlike optional text columns such as
        /// sIVDtlSN that switch on blank input.
        /// </summary>
        public string sCompanyCode {
            get { return m_sCompanyCode; }
            set {
                m_sCompanyCode = value;
                FieldToNotNull("sCompanyCode");
            }
        }

        public string sIVNum {
            get { return m_sIVNum; }
            set {
                m_sIVNum = value;
                FieldToNotNull("sIVNum");
            }
        }

        /// <summary>
        /// Blank means null, "" or only whitespace. For example, "  " is stored as given but passed
        /// to FieldToNull, while "A1" is passed to FieldToNotNull. The same column name is later
        /// given to StringToSQLCMDValue.
        /// </summary>
        public string sIVDtlSN {
            get { return m_sIVDtlSN; }
            set {
                m_sIVDtlSN = value;
                if (value == null || value.Trim() == "")
                    FieldToNull("sIVDtlSN");
                else
                    FieldToNotNull("sIVDtlSN");
            }
        }

        /// <summary>
        /// Follows the same blank-to-null rule as sIVDtlSN. The other optional code, chart and
        /// remark columns below do the same.
        /// </summary>
        public string sItemChart {
            get { return m_sItemChart; }
            set {
                m_sItemChart = value;
                if (value == null || value.Trim() == "")
                    FieldToNull("sItemChart");
                else
                    FieldToNotNull("sItemChart");
            }
        }

        public string sItemCode {
            get { return m_sItemCode; }
            set {
                m_sItemCode = value;
                if (value == null || value.Trim() == "")
                    FieldToNull("sItemCode");
                else
                    FieldToNotNull("sItemCode");
            }
        }

        public string sIVDtlDescription {
            get { return m_sIVDtlDescription; }
            set {
                m_sIVDtlDescription = value;
                if (value == null || value.Trim() == "")
                    FieldToNull("sIVDtlDescription");
                else
                    FieldToNotNull("sIVDtlDescription");
            }
        }

        /// <summary>
        /// Numeric setters call FieldToNotNull for every value, including 0, because a decimal
        /// cannot be blank.
        /// </summary>
        public decimal nIVDtlQty {
            get { return m_nIVDtlQty; }
            set {
                m_nIVDtlQty = value;
                FieldToNotNull("nIVDtlQty");
            }
        }

        public decimal nIVDtlPrice {
            get { return m_nIVDtlPrice; }
            set {
                m_nIVDtlPrice = value;
                FieldToNotNull("nIVDtlPrice");
            }
        }

        /// <summary>
        /// LoadFromXML only sets this column when its element exists, so a document without it
        /// keeps the previous value and null state.
        /// </summary>
        public string sIVDtlUOM {
            get { return m_sIVDtlUOM; }
            set {
                m_sIVDtlUOM = value;
                if (value == null || value.Trim() == "")
                    FieldToNull("sIVDtlUOM");
                else
                    FieldToNotNull("sIVDtlUOM");
            }
        }

        public string sUOMCode {
            get { return m_sUOMCode; }
            set {
                m_sUOMCode = value;
                if (value == null || value.Trim() == "")
                    FieldToNull("sUOMCode");
                else
                    FieldToNotNull("sUOMCode");
            }
        }

        /// <summary>
        /// The line amount and the discount, tax and total columns that follow are stored exactly
        /// as given. Nothing here derives one from another, so callers must keep them consistent.
        /// </summary>
        public decimal nIVDtlAmount {
            get { return m_nIVDtlAmount; }
            set {
                m_nIVDtlAmount = value;
                FieldToNotNull("nIVDtlAmount");
            }
        }

        public decimal nIVDtlDiscPct {
            get { return m_nIVDtlDiscPct; }
            set {
                m_nIVDtlDiscPct = value;
                FieldToNotNull("nIVDtlDiscPct");
            }
        }

        public decimal nIVDtlDiscAmt {
            get { return m_nIVDtlDiscAmt; }
            set {
                m_nIVDtlDiscAmt = value;
                FieldToNotNull("nIVDtlDiscAmt");
            }
        }

        public string sTaxCode {
            get { return m_sTaxCode; }
            set {
                m_sTaxCode = value;
                if (value == null || value.Trim() == "")
                    FieldToNull("sTaxCode");
                else
                    FieldToNotNull("sTaxCode");
            }
        }

        public decimal nIVDtlTAmt {
            get { return m_nIVDtlTAmt; }
            set {
                m_nIVDtlTAmt = value;
                FieldToNotNull("nIVDtlTAmt");
            }
        }

        public decimal nIVDtlTGst {
            get { return m_nIVDtlTGst; }
            set {
                m_nIVDtlTGst = value;
                FieldToNotNull("nIVDtlTGst");
            }
        }

        public decimal nIVDtlTTotal {
            get { return m_nIVDtlTTotal; }
            set {
                m_nIVDtlTTotal = value;
                FieldToNotNull("nIVDtlTTotal");
            }
        }

        public decimal nIVDtlAAmt {
            get { return m_nIVDtlAAmt; }
            set {
                m_nIVDtlAAmt = value;
                FieldToNotNull("nIVDtlAAmt");
            }
        }

        public decimal nIVDtlAGst {
            get { return m_nIVDtlAGst; }
            set {
                m_nIVDtlAGst = value;
                FieldToNotNull("nIVDtlAGst");
            }
        }

        public decimal nIVDtlATotal {
            get { return m_nIVDtlATotal; }
            set {
                m_nIVDtlATotal = value;
                FieldToNotNull("nIVDtlATotal");
            }
        }

        public decimal nIVDtlLAmt {
            get { return m_nIVDtlLAmt; }
            set {
                m_nIVDtlLAmt = value;
                FieldToNotNull("nIVDtlLAmt");
            }
        }

        public decimal nIVDtlLGst {
            get { return m_nIVDtlLGst; }
            set {
                m_nIVDtlLGst = value;
                FieldToNotNull("nIVDtlLGst");
            }
        }

        public decimal nIVDtlLTotal {
            get { return m_nIVDtlLTotal; }
            set {
                m_nIVDtlLTotal = value;
                FieldToNotNull("nIVDtlLTotal");
            }
        }

        public decimal nIVDtlCost {
            get { return m_nIVDtlCost; }
            set {
                m_nIVDtlCost = value;
                FieldToNotNull("nIVDtlCost");
            }
        }

        public string sIVDtlRefNum {
            get { return m_sIVDtlRefNum; }
            set {
                m_sIVDtlRefNum = value;
                if (value == null || value.Trim() == "")
                    FieldToNull("sIVDtlRefNum");
                else
                    FieldToNotNull("sIVDtlRefNum");
            }
        }

        /// <summary>
        /// Int reference line, written through Int32ToSQLCMDValue. Like the numeric columns, it
        /// always counts as not null.
        /// </summary>
        public int iIVDtlRefLine {
            get { return m_iIVDtlRefLine; }
            set {
                m_iIVDtlRefLine = value;
                FieldToNotNull("iIVDtlRefLine");
            }
        }

        public string sDocuType {
            get { return m_sDocuType; }
            set {
                m_sDocuType = value;
                if (value == null || value.Trim() == "")
                    FieldToNull("sDocuType");
                else
                    FieldToNotNull("sDocuType");
            }
        }

        public string sWarehouseCode {
            get { return m_sWarehouseCode; }
            set {
                m_sWarehouseCode = value;
                if (value == null || value.Trim() == "")
                    FieldToNull("sWarehouseCode");
                else
                    FieldToNotNull("sWarehouseCode");
            }
        }

        public string sStockLocation {
            get { return m_sStockLocation; }
            set {
                m_sStockLocation = value;
                if (value == null || value.Trim() == "")
                    FieldToNull("sStockLocation");
                else
                    FieldToNotNull("sStockLocation");
            }
        }

        public string sStockLot {
            get { return m_sStockLot; }
            set {
                m_sStockLot = value;
                if (value == null || value.Trim() == "")
                    FieldToNull("sStockLot");
                else
                    FieldToNotNull("sStockLot");
            }
        }

        public string sJobCode {
            get { return m_sJobCode; }
            set {
                m_sJobCode = value;
                if (value == null || value.Trim() == "")
                    FieldToNull("sJobCode");
                else
                    FieldToNotNull("sJobCode");
            }
        }

        public string sCostCode {
            get { return m_sCostCode; }
            set {
                m_sCostCode = value;
                if (value == null || value.Trim() == "")
                    FieldToNull("sCostCode");
                else
                    FieldToNotNull("sCostCode");
            }
        }

        /// <summary>
        /// Bool flags are always not null and go into SQL through BoolToSQLCMDValue.
        /// </summary>
        public bool isIVItemInventory {
            get { return m_isIVItemInventory; }
            set {
                m_isIVItemInventory = value;
                FieldToNotNull("isIVItemInventory");
            }
        }

        public bool isIVItemRemark {
            get { return m_isIVItemRemark; }
            set {
                m_isIVItemRemark = value;
                FieldToNotNull("isIVItemRemark");
            }
        }

        public string sIVChartDebit {
            get { return m_sIVChartDebit; }
            set {
                m_sIVChartDebit = value;
                if (value == null || value.Trim() == "")
                    FieldToNull("sIVChartDebit");
                else
                    FieldToNotNull("sIVChartDebit");
            }
        }

        public string sIVChartCredit {
            get { return m_sIVChartCredit; }
            set {
                m_sIVChartCredit = value;
                if (value == null || value.Trim() == "")
                    FieldToNull("sIVChartCredit");
                else
                    FieldToNotNull("sIVChartCredit");
            }
        }

        public string sIVChartTax {
            get { return m_sIVChartTax; }
            set {
                m_sIVChartTax = value;
                if (value == null || value.Trim() == "")
                    FieldToNull("sIVChartTax");
                else
                    FieldToNotNull("sIVChartTax");
            }
        }

        public string sIVChartCost {
            get { return m_sIVChartCost; }
            set {
                m_sIVChartCost = value;
                if (value == null || value.Trim() == "")
                    FieldToNull("sIVChartCost");
                else
                    FieldToNotNull("sIVChartCost");
            }
        }

        public string sIVChartStock {
            get { return m_sIVChartStock; }
            set {
                m_sIVChartStock = value;
                if (value == null || value.Trim() == "")
                    FieldToNull("sIVChartStock");
                else
                    FieldToNotNull("sIVChartStock");
            }
        }

        public string sIVDtlRemark {
            get { return m_sIVDtlRemark; }
            set {
                m_sIVDtlRemark = value;
                if (value == null || value.Trim() == "")
                    FieldToNull("sIVDtlRemark");
                else
                    FieldToNotNull("sIVDtlRemark");
            }
        }

        /// <summary>
        /// Audit columns always report not-null, even when given null or blank text.
        /// </summary>
        public string sInsert_id {
            get { return m_sInsert_id; }
            set {
                m_sInsert_id = value;
                FieldToNotNull("sInsert_id");
            }
        }

        public string dtInsert_dt {
            get { return m_dtInsert_dt; }
            set {
                m_dtInsert_dt = value;
                FieldToNotNull("dtInsert_dt");
            }
        }

        public string sLastUpdate_id {
            get { return m_sLastUpdate_id; }
            set {
                m_sLastUpdate_id = value;
                FieldToNotNull("sLastUpdate_id");
            }
        }

        public string dtLastUpdate_dt {
            get { return m_dtLastUpdate_dt; }
            set {
                m_dtLastUpdate_dt = value;
                FieldToNotNull("dtLastUpdate_dt");
            }
        }

        /// <summary>
        /// Written by InsertSQL and UpdateSQL through this setter as well as by callers, so the
        /// value on the object after building SQL is the one sent to the database.
        /// </summary>
        public Int16 iConcurrency_id {
            get { return m_iConcurrency_id; }
            set {
                m_iConcurrency_id = value;
                FieldToNotNull("iConcurrency_id");
            }
        }

        /// <summary>
        /// Sets the key filter and key, then runs SelectSQL. If SelectFilter is ISCDSelectCustom,
        /// the custom text runs instead of the key query. Exactly one returned row sets the read
        /// index to 0. Zero or several rows set it to -1, and FillProperties then runs with that
        /// index. RowCount reports the number of rows returned.
        /// </summary>
        public virtual void LoadByPK(int iPK) {
            this.WhereFilter = WhereFilters.PrimaryKey;
            this.iIVDtl_id = iPK;
            m_DataSet = VALNOLIAUtility.getDataSet(SelectSQL(), this.Connection);
            m_TotalRows = m_DataSet.Tables[0].Rows.Count;
            if (m_TotalRows == 1)
                iDataTableIndex = 0;
            else
                iDataTableIndex = -1;
            FillProperties();
        }

        /// <summary>
        /// Hands insertion to the base class's InsertInOwnTransaction.
        /// </summary>
        public virtual void Insert() {
            InsertInOwnTransaction();
        }

        /// <summary>
        /// UpdateSQL writes every column from the current property values and increments
        /// iConcurrency_id before the statement runs. Load the row or set every property first, or
        /// defaults such as "" and 0 overwrite the stored data. Only iIVDtl_id is tested in the
        /// WHERE clause.
        /// </summary>
        public virtual void UpdateByPK(int iPK) {
            this.WhereFilter = WhereFilters.PrimaryKey;
            this.iIVDtl_id = iPK;
            VALNOLIAUtility.ExecuteNonQuery(UpdateSQL(), this.Connection);
        }

        /// <summary>
        /// Deletes the row whose key matches iPK by pointing the where filter at the primary key
        /// before DeleteSQL is built.
        /// </summary>
        public virtual void DeleteByPK(int iPK) {
            this.WhereFilter = WhereFilters.PrimaryKey;
            this.iIVDtl_id = iPK;
            VALNOLIAUtility.ExecuteNonQuery(DeleteSQL(), this.Connection);
        }

        /// <summary>
        /// Uses whatever WhereFilter is already set. For example, with FK_jalrabexIVDtl_jalrabexIV
        /// it removes every line of the given company and IV number, and with None it removes every
        /// row in the table.
        /// </summary>
        public virtual void Delete(bool isZeroRowsOK) {
            VALNOLIAUtility.ExecuteNonQuery(DeleteSQL(), this.Connection);
        }

        /// <summary>
        /// Resets the read index to 0 before querying, so the following Read calls start at the
        /// first row. isUseBuffer chooses between getDataSetBuffer and getDataSet for the same
        /// SelectSQL text.
        /// </summary>
        public void Open(bool isUseBuffer) {
            iDataTableIndex = 0;
            if (isUseBuffer)
                m_DataSet = VALNOLIAUtility.getDataSetBuffer(SelectSQL(), this.Connection);
            else
                m_DataSet = VALNOLIAUtility.getDataSet(SelectSQL(), this.Connection);
            m_TotalRows = m_DataSet.Tables[0].Rows.Count;
        }
        /// <summary>
        /// Requires a prior Open or LoadByPK, because m_DataSet must be set. With two rows, index 0
        /// fills row 0 and becomes 1, index 1 fills row 1 and becomes 2, and index 2 exceeds the
        /// last index 1, so Read returns false. After LoadByPK finds one row, the first Read fills
        /// that row again.
        /// </summary>
        public bool Read() {
            if (iDataTableIndex > m_DataSet.Tables[0].Rows.Count - 1)
                return false;
            else {
                FillProperties();
                iDataTableIndex++;
                return true;
            }
        }

        /// <summary>
        /// Replaces m_DataSet but leaves m_TotalRows and iDataTableIndex as they were, so RowCount
        /// and Read can disagree with the returned set until Open is called.
        /// </summary>
        public DataSet GetDataSet() {
            m_DataSet = VALNOLIAUtility.getDataSet(SelectSQL(), this.Connection);
            return m_DataSet;
        }

        /// <summary>
        /// Text is built from the table name plus WhereFilterGet and OrderByFilterGet. Both supply
        /// their own leading space, so the clauses can be appended directly.
        /// </summary>
        public override string SelectSQL() {
            switch (m_SelectFilter) {
                case SelectFilters.All:
                    return "SELECT * FROM jalrabexIVDtl " + WhereFilterGet() + OrderByFilterGet();
                case SelectFilters.ISCDSelectCustom:
                    return VALNOLIASelectCustom;
                // An unlisted select value builds the same statement as All.
                default:
                    return "SELECT * FROM jalrabexIVDtl " + WhereFilterGet() + OrderByFilterGet();
            }
        }

        /// <summary>
        /// Takes the next key with a plain MAX query, outside any transaction.
        /// </summary>
        public override string InsertSQL()
        {
            return InsertSQL(GetNewPrimaryKey());
        }

        /// <summary>
        /// Takes the next key inside tr using the locking query, so the key read and the INSERT
        /// share one transaction.
        /// </summary>
        public override string InsertSQL(SqlTransaction tr)
        {
            return InsertSQL(GetNewPrimaryKey(tr));
        }

        /// <summary>
        /// Building the statement has side effects: iConcurrency_id becomes 1 and, while PKGenerate
        /// is true, the key becomes iNextID. With iNextID 42 the text starts "INSERT INTO
        /// jalrabexIVDtl (iIVDtl_id, sCompanyCode, ..." and its values start "VALUES (42, ...". The
        /// column list and the value list must keep the same order and length when a column is
        /// added or removed.
        /// </summary>
        public override string InsertSQL(int iNextID)
        {
            iConcurrency_id = 1;
            if (m_PKGenerate) m_iIVDtl_id = iNextID;
            string strSQL = "INSERT INTO jalrabexIVDtl (iIVDtl_id" ;
            strSQL += ", sCompanyCode" ;
            strSQL += ", sIVNum" ;
            strSQL += ", sIVDtlSN" ;
            strSQL += ", sItemChart" ;
            strSQL += ", sItemCode" ;
            strSQL += ", sIVDtlDescription" ;
            strSQL += ", nIVDtlQty" ;
            strSQL += ", nIVDtlPrice" ;
            strSQL += ", sIVDtlUOM" ;
            strSQL += ", sUOMCode" ;
            strSQL += ", nIVDtlAmount" ;
            strSQL += ", nIVDtlDiscPct" ;
            strSQL += ", nIVDtlDiscAmt" ;
            strSQL += ", sTaxCode" ;
            strSQL += ", nIVDtlTAmt" ;
            strSQL += ", nIVDtlTGst" ;
            strSQL += ", nIVDtlTTotal" ;
            strSQL += ", nIVDtlAAmt" ;
            strSQL += ", nIVDtlAGst" ;
            strSQL += ", nIVDtlATotal" ;
            strSQL += ", nIVDtlLAmt" ;
            strSQL += ", nIVDtlLGst" ;
            strSQL += ", nIVDtlLTotal" ;
            strSQL += ", nIVDtlCost" ;
            strSQL += ", sIVDtlRefNum" ;
            strSQL += ", iIVDtlRefLine" ;
            strSQL += ", sDocuType" ;
            strSQL += ", sWarehouseCode" ;
            strSQL += ", sStockLocation" ;
            strSQL += ", sStockLot" ;
            strSQL += ", sJobCode" ;
            strSQL += ", sCostCode" ;
            strSQL += ", isIVItemInventory" ;
            strSQL += ", isIVItemRemark" ;
            strSQL += ", sIVChartDebit" ;
            strSQL += ", sIVChartCredit" ;
            strSQL += ", sIVChartTax" ;
            strSQL += ", sIVChartCost" ;
            strSQL += ", sIVChartStock" ;
            strSQL += ", sIVDtlRemark" ;
            strSQL += ", sInsert_id" ;
            strSQL += ", dtInsert_dt" ;
            strSQL += ", sLastUpdate_id" ;
            strSQL += ", dtLastUpdate_dt" ;
            strSQL += ", iConcurrency_id" ;
            // The key closes the column list's parenthesis and opens VALUES as a bare number, so
            // it needs no quoting.
            strSQL += ") VALUES (" + m_iIVDtl_id;
            // Each value is formatted by a helper chosen for its type and given the column name,
            // the same name the setters pass to FieldToNull and FieldToNotNull.
            strSQL += ", " + StringToSQLCMDValue("sCompanyCode", sCompanyCode);
            strSQL += ", " + StringToSQLCMDValue("sIVNum", sIVNum);
            strSQL += ", " + StringToSQLCMDValue("sIVDtlSN", sIVDtlSN);
            strSQL += ", " + StringToSQLCMDValue("sItemChart", sItemChart);
            strSQL += ", " + StringToSQLCMDValue("sItemCode", sItemCode);
            strSQL += ", " + StringToSQLCMDValue("sIVDtlDescription", sIVDtlDescription);
            // Decimal columns are formatted by DoubleToSQLCMDValue, here and in UpdateSQL.
            strSQL += ", " + DoubleToSQLCMDValue("nIVDtlQty", nIVDtlQty);
            strSQL += ", " + DoubleToSQLCMDValue("nIVDtlPrice", nIVDtlPrice);
            strSQL += ", " + StringToSQLCMDValue("sIVDtlUOM", sIVDtlUOM);
            strSQL += ", " + StringToSQLCMDValue("sUOMCode", sUOMCode);
            strSQL += ", " + DoubleToSQLCMDValue("nIVDtlAmount", nIVDtlAmount);
            strSQL += ", " + DoubleToSQLCMDValue("nIVDtlDiscPct", nIVDtlDiscPct);
            strSQL += ", " + DoubleToSQLCMDValue("nIVDtlDiscAmt", nIVDtlDiscAmt);
            strSQL += ", " + StringToSQLCMDValue("sTaxCode", sTaxCode);
            strSQL += ", " + DoubleToSQLCMDValue("nIVDtlTAmt", nIVDtlTAmt);
            strSQL += ", " + DoubleToSQLCMDValue("nIVDtlTGst", nIVDtlTGst);
            strSQL += ", " + DoubleToSQLCMDValue("nIVDtlTTotal", nIVDtlTTotal);
            strSQL += ", " + DoubleToSQLCMDValue("nIVDtlAAmt", nIVDtlAAmt);
            strSQL += ", " + DoubleToSQLCMDValue("nIVDtlAGst", nIVDtlAGst);
            strSQL += ", " + DoubleToSQLCMDValue("nIVDtlATotal", nIVDtlATotal);
            strSQL += ", " + DoubleToSQLCMDValue("nIVDtlLAmt", nIVDtlLAmt);
            strSQL += ", " + DoubleToSQLCMDValue("nIVDtlLGst", nIVDtlLGst);
            strSQL += ", " + DoubleToSQLCMDValue("nIVDtlLTotal", nIVDtlLTotal);
            strSQL += ", " + DoubleToSQLCMDValue("nIVDtlCost", nIVDtlCost);
            strSQL += ", " + StringToSQLCMDValue("sIVDtlRefNum", sIVDtlRefNum);
            strSQL += ", " + Int32ToSQLCMDValue("iIVDtlRefLine", iIVDtlRefLine);
            strSQL += ", " + StringToSQLCMDValue("sDocuType", sDocuType);
            strSQL += ", " + StringToSQLCMDValue("sWarehouseCode", sWarehouseCode);
            strSQL += ", " + StringToSQLCMDValue("sStockLocation", sStockLocation);
            strSQL += ", " + StringToSQLCMDValue("sStockLot", sStockLot);
            strSQL += ", " + StringToSQLCMDValue("sJobCode", sJobCode);
            strSQL += ", " + StringToSQLCMDValue("sCostCode", sCostCode);
            strSQL += ", " + BoolToSQLCMDValue("isIVItemInventory", isIVItemInventory);
            strSQL += ", " + BoolToSQLCMDValue("isIVItemRemark", isIVItemRemark);
            strSQL += ", " + StringToSQLCMDValue("sIVChartDebit", sIVChartDebit);
            strSQL += ", " + StringToSQLCMDValue("sIVChartCredit", sIVChartCredit);
            strSQL += ", " + StringToSQLCMDValue("sIVChartTax", sIVChartTax);
            strSQL += ", " + StringToSQLCMDValue("sIVChartCost", sIVChartCost);
            strSQL += ", " + StringToSQLCMDValue("sIVChartStock", sIVChartStock);
            strSQL += ", " + StringToSQLCMDValue("sIVDtlRemark", sIVDtlRemark);
            strSQL += ", " + StringToSQLCMDValue("sInsert_id", sInsert_id);
            // Date columns are kept as strings and formatted by DateTimeToSQLCMDValue.
            strSQL += ", " + DateTimeToSQLCMDValue("dtInsert_dt", dtInsert_dt);
            strSQL += ", " + StringToSQLCMDValue("sLastUpdate_id", sLastUpdate_id);
            strSQL += ", " + DateTimeToSQLCMDValue("dtLastUpdate_dt", dtLastUpdate_dt);
            strSQL += ", " + Int16ToSQLCMDValue("iConcurrency_id", iConcurrency_id);
            strSQL += ")";
            return strSQL;
        }

        /// <summary>
        /// Increments iConcurrency_id first, so the new value is written. For example, a row loaded
        /// with 3 is saved with 4. Each call increments again, even if the returned text is never
        /// executed. The key is never in the SET list, and the insert audit columns are written
        /// back from whatever the object holds.
        /// </summary>
        public override string UpdateSQL()
        {
            iConcurrency_id = (short)(iConcurrency_id + 1);
            string strSQL = "UPDATE jalrabexIVDtl SET " ;
            strSQL += "sCompanyCode = " + StringToSQLCMDValue("sCompanyCode", sCompanyCode) + ", ";
            strSQL += "sIVNum = " + StringToSQLCMDValue("sIVNum", sIVNum) + ", ";
            strSQL += "sIVDtlSN = " + StringToSQLCMDValue("sIVDtlSN", sIVDtlSN) + ", ";
            strSQL += "sItemChart = " + StringToSQLCMDValue("sItemChart", sItemChart) + ", ";
            strSQL += "sItemCode = " + StringToSQLCMDValue("sItemCode", sItemCode) + ", ";
            strSQL += "sIVDtlDescription = " + StringToSQLCMDValue("sIVDtlDescription", sIVDtlDescription) + ", ";
            strSQL += "nIVDtlQty = " + DoubleToSQLCMDValue("nIVDtlQty", nIVDtlQty) + ", ";
            strSQL += "nIVDtlPrice = " + DoubleToSQLCMDValue("nIVDtlPrice", nIVDtlPrice) + ", ";
            strSQL += "sIVDtlUOM = " + StringToSQLCMDValue("sIVDtlUOM", sIVDtlUOM) + ", ";
            strSQL += "sUOMCode = " + StringToSQLCMDValue("sUOMCode", sUOMCode) + ", ";
            strSQL += "nIVDtlAmount = " + DoubleToSQLCMDValue("nIVDtlAmount", nIVDtlAmount) + ", ";
            strSQL += "nIVDtlDiscPct = " + DoubleToSQLCMDValue("nIVDtlDiscPct", nIVDtlDiscPct) + ", ";
            strSQL += "nIVDtlDiscAmt = " + DoubleToSQLCMDValue("nIVDtlDiscAmt", nIVDtlDiscAmt) + ", ";
            strSQL += "sTaxCode = " + StringToSQLCMDValue("sTaxCode", sTaxCode) + ", ";
            strSQL += "nIVDtlTAmt = " + DoubleToSQLCMDValue("nIVDtlTAmt", nIVDtlTAmt) + ", ";
            strSQL += "nIVDtlTGst = " + DoubleToSQLCMDValue("nIVDtlTGst", nIVDtlTGst) + ", ";
            strSQL += "nIVDtlTTotal = " + DoubleToSQLCMDValue("nIVDtlTTotal", nIVDtlTTotal) + ", ";
            strSQL += "nIVDtlAAmt = " + DoubleToSQLCMDValue("nIVDtlAAmt", nIVDtlAAmt) + ", ";
            strSQL += "nIVDtlAGst = " + DoubleToSQLCMDValue("nIVDtlAGst", nIVDtlAGst) + ", ";
            strSQL += "nIVDtlATotal = " + DoubleToSQLCMDValue("nIVDtlATotal", nIVDtlATotal) + ", ";
            strSQL += "nIVDtlLAmt = " + DoubleToSQLCMDValue("nIVDtlLAmt", nIVDtlLAmt) + ", ";
            strSQL += "nIVDtlLGst = " + DoubleToSQLCMDValue("nIVDtlLGst", nIVDtlLGst) + ", ";
            strSQL += "nIVDtlLTotal = " + DoubleToSQLCMDValue("nIVDtlLTotal", nIVDtlLTotal) + ", ";
            strSQL += "nIVDtlCost = " + DoubleToSQLCMDValue("nIVDtlCost", nIVDtlCost) + ", ";
            strSQL += "sIVDtlRefNum = " + StringToSQLCMDValue("sIVDtlRefNum", sIVDtlRefNum) + ", ";
            strSQL += "iIVDtlRefLine = " + Int32ToSQLCMDValue("iIVDtlRefLine", iIVDtlRefLine) + ", ";
            strSQL += "sDocuType = " + StringToSQLCMDValue("sDocuType", sDocuType) + ", ";
            strSQL += "sWarehouseCode = " + StringToSQLCMDValue("sWarehouseCode", sWarehouseCode) + ", ";
            strSQL += "sStockLocation = " + StringToSQLCMDValue("sStockLocation", sStockLocation) + ", ";
            strSQL += "sStockLot = " + StringToSQLCMDValue("sStockLot", sStockLot) + ", ";
            strSQL += "sJobCode = " + StringToSQLCMDValue("sJobCode", sJobCode) + ", ";
            strSQL += "sCostCode = " + StringToSQLCMDValue("sCostCode", sCostCode) + ", ";
            strSQL += "isIVItemInventory = " + BoolToSQLCMDValue("isIVItemInventory", isIVItemInventory) + ", ";
            strSQL += "isIVItemRemark = " + BoolToSQLCMDValue("isIVItemRemark", isIVItemRemark) + ", ";
            strSQL += "sIVChartDebit = " + StringToSQLCMDValue("sIVChartDebit", sIVChartDebit) + ", ";
            strSQL += "sIVChartCredit = " + StringToSQLCMDValue("sIVChartCredit", sIVChartCredit) + ", ";
            strSQL += "sIVChartTax = " + StringToSQLCMDValue("sIVChartTax", sIVChartTax) + ", ";
            strSQL += "sIVChartCost = " + StringToSQLCMDValue("sIVChartCost", sIVChartCost) + ", ";
            strSQL += "sIVChartStock = " + StringToSQLCMDValue("sIVChartStock", sIVChartStock) + ", ";
            strSQL += "sIVDtlRemark = " + StringToSQLCMDValue("sIVDtlRemark", sIVDtlRemark) + ", ";
            strSQL += "sInsert_id = " + StringToSQLCMDValue("sInsert_id", sInsert_id) + ", ";
            strSQL += "dtInsert_dt = " + DateTimeToSQLCMDValue("dtInsert_dt", dtInsert_dt) + ", ";
            strSQL += "sLastUpdate_id = " + StringToSQLCMDValue("sLastUpdate_id", sLastUpdate_id) + ", ";
            strSQL += "dtLastUpdate_dt = " + DateTimeToSQLCMDValue("dtLastUpdate_dt", dtLastUpdate_dt) + ", ";
            strSQL += "iConcurrency_id = " + Int16ToSQLCMDValue("iConcurrency_id", iConcurrency_id) + ", ";
            // Removes the final ", " (two characters) left by the last SET item. For example,
            // "iConcurrency_id = 4, " becomes "iConcurrency_id = 4" before the WHERE clause is
            // appended.
            strSQL = strSQL.Substring(0, strSQL.Length - 2);
            // The clause comes from the current WhereFilter. With None there is no WHERE, and the
            // SET applies to every row.
            strSQL += WhereFilterGet();
            return strSQL;
        }

        public override string DeleteSQL()
        {
            // The trailing space before the WHERE clause is harmless, because each clause also
            // starts with a space.
            string strSQL = "DELETE FROM jalrabexIVDtl ";
            strSQL += WhereFilterGet();
            return strSQL;
        }

        /// <summary>
        /// Text values go through ConvertStringForSQL and are wrapped in single quotes. For
        /// example, with sCompanyCode "A1" and sIVNum "IV001", FK_jalrabexIVDtl_jalrabexIV gives "
        /// WHERE sCompanyCode = 'A1' AND sIVNum = 'IV001'". None returns "", which removes
        /// filtering entirely.
        /// </summary>
        public string WhereFilterGet() {
            switch (m_WhereFilter) {
                case WhereFilters.None:
                    return "";
                case WhereFilters.sCompanyCode:
                    return " WHERE sCompanyCode = '" + ConvertStringForSQL(sCompanyCode) + "'";
                case WhereFilters.FK_jalrabexIVDtl_jalrabexItemDtl:
                    // The item code is compared as an N'' Unicode literal, unlike the other text
                    // columns here.
                    return " WHERE sCompanyCode = '" + ConvertStringForSQL(sCompanyCode) + "' AND sItemCode = N'" + ConvertStringForSQL(sItemCode) + "'";
                case WhereFilters.FK_jalrabexIVDtl_jalrabexIV:
                    return " WHERE sCompanyCode = '" + ConvertStringForSQL(sCompanyCode) + "' AND sIVNum = '" + ConvertStringForSQL(sIVNum) + "'";
                case WhereFilters.FK_jalrabexIVDtl_jalrabexJob:
                    // This filter and the tax, warehouse and chart filters below match across all
                    // companies, because they do not test sCompanyCode.
                    return " WHERE sJobCode = '" + ConvertStringForSQL(sJobCode) + "'";
                case WhereFilters.FK_jalrabexIVDtl_jalrabexLocation:
                    // The location filter needs both sStockLocation and sWarehouseCode set,
                    // because it tests both.
                    return " WHERE sStockLocation = '" + ConvertStringForSQL(sStockLocation) + "' AND sWarehouseCode = '" + ConvertStringForSQL(sWarehouseCode) + "'";
                case WhereFilters.FK_jalrabexIVDtl_jalrabexTax:
                    return " WHERE sTaxCode = '" + ConvertStringForSQL(sTaxCode) + "'";
                case WhereFilters.FK_jalrabexIVDtl_jalrabexWarehouse:
                    return " WHERE sWarehouseCode = '" + ConvertStringForSQL(sWarehouseCode) + "'";
                case WhereFilters.FK_jalrabexIVDtlCost_jalrabexChart:
                    return " WHERE sIVChartCost = '" + ConvertStringForSQL(sIVChartCost) + "'";
                case WhereFilters.FK_jalrabexIVDtlCredit_jalrabexChart:
                    return " WHERE sIVChartCredit = '" + ConvertStringForSQL(sIVChartCredit) + "'";
                case WhereFilters.FK_jalrabexIVDtlDebit_jalrabexChart:
                    return " WHERE sIVChartDebit = '" + ConvertStringForSQL(sIVChartDebit) + "'";
                case WhereFilters.FK_jalrabexIVDtlStock_jalrabexChart:
                    return " WHERE sIVChartStock = '" + ConvertStringForSQL(sIVChartStock) + "'";
                case WhereFilters.FK_jalrabexIVDtlTax_jalrabexChart:
                    return " WHERE sIVChartTax = '" + ConvertStringForSQL(sIVChartTax) + "'";
                case WhereFilters.PK_jalrabexIVDtl:
                    return " WHERE iIVDtl_id = " + iIVDtl_id;
                // Only a space is prepended, so VALNOLIAWhereCustom must contain its own WHERE
                // keyword.
                case WhereFilters.ISCDWhereCustom:
                    return " " + VALNOLIAWhereCustom;
                case WhereFilters.PrimaryKey:
                    return " WHERE " + "iIVDtl_id" + " = " + iIVDtl_id;
                default:
                    // Reached only for integers outside the enum, and returns a condition that is
                    // always false, so select, update and delete touch no rows.
                    return " WHERE 0 = 1";
            }
        }

        /// <summary>
        /// The custom branch adds the ORDER BY keyword itself, so VALNOLIAOrderByCustom holds only
        /// the column list. This differs from the custom where text.
        /// </summary>
        public string OrderByFilterGet() {
            switch (m_OrderByFilter) {
                case OrderByFilters.None:
                    return "";
                case OrderByFilters.sCompanyCode:
                    return " ORDER BY sCompanyCode";
                case OrderByFilters.ISCDOrderByCustom:
                    return " ORDER BY " + VALNOLIAOrderByCustom;
                default:
                    return "";
            }
        }

        /// <summary>
        /// Returns the count stored by the latest Open or LoadByPK. GetDataSet does not change it.
        /// </summary>
        public int RowCount() {
            return m_TotalRows;
        }

        /// <summary>
        /// Calls AllFieldToNull and then assigns backing fields directly, so the property setters
        /// and their FieldToNull and FieldToNotNull calls are skipped for loaded values. Read calls
        /// it before advancing iDataTableIndex, and LoadByPK calls it after choosing the index.
        /// </summary>
        void FillProperties() {
            AllFieldToNull();
            m_iIVDtl_id = FieldToInt32("iIVDtl_id");
            m_sCompanyCode = FieldToString("sCompanyCode");
            m_sIVNum = FieldToString("sIVNum");
            m_sIVDtlSN = FieldToString("sIVDtlSN");
            m_sItemChart = FieldToString("sItemChart");
            m_sItemCode = FieldToString("sItemCode");
            m_sIVDtlDescription = FieldToString("sIVDtlDescription");
            // Decimal columns are read through FieldToDouble and stored in the decimal fields.
            m_nIVDtlQty = FieldToDouble("nIVDtlQty");
            m_nIVDtlPrice = FieldToDouble("nIVDtlPrice");
            m_sIVDtlUOM = FieldToString("sIVDtlUOM");
            m_sUOMCode = FieldToString("sUOMCode");
            m_nIVDtlAmount = FieldToDouble("nIVDtlAmount");
            m_nIVDtlDiscPct = FieldToDouble("nIVDtlDiscPct");
            m_nIVDtlDiscAmt = FieldToDouble("nIVDtlDiscAmt");
            m_sTaxCode = FieldToString("sTaxCode");
            m_nIVDtlTAmt = FieldToDouble("nIVDtlTAmt");
            m_nIVDtlTGst = FieldToDouble("nIVDtlTGst");
            m_nIVDtlTTotal = FieldToDouble("nIVDtlTTotal");
            m_nIVDtlAAmt = FieldToDouble("nIVDtlAAmt");
            m_nIVDtlAGst = FieldToDouble("nIVDtlAGst");
            m_nIVDtlATotal = FieldToDouble("nIVDtlATotal");
            m_nIVDtlLAmt = FieldToDouble("nIVDtlLAmt");
            m_nIVDtlLGst = FieldToDouble("nIVDtlLGst");
            m_nIVDtlLTotal = FieldToDouble("nIVDtlLTotal");
            m_nIVDtlCost = FieldToDouble("nIVDtlCost");
            m_sIVDtlRefNum = FieldToString("sIVDtlRefNum");
            m_iIVDtlRefLine = FieldToInt32("iIVDtlRefLine");
            m_sDocuType = FieldToString("sDocuType");
            m_sWarehouseCode = FieldToString("sWarehouseCode");
            m_sStockLocation = FieldToString("sStockLocation");
            m_sStockLot = FieldToString("sStockLot");
            m_sJobCode = FieldToString("sJobCode");
            m_sCostCode = FieldToString("sCostCode");
            m_isIVItemInventory = FieldToBool("isIVItemInventory");
            m_isIVItemRemark = FieldToBool("isIVItemRemark");
            m_sIVChartDebit = FieldToString("sIVChartDebit");
            m_sIVChartCredit = FieldToString("sIVChartCredit");
            m_sIVChartTax = FieldToString("sIVChartTax");
            m_sIVChartCost = FieldToString("sIVChartCost");
            m_sIVChartStock = FieldToString("sIVChartStock");
            m_sIVDtlRemark = FieldToString("sIVDtlRemark");
            m_sInsert_id = FieldToString("sInsert_id");
            // Date columns are read back as strings through FieldToDateTime, which matches the
            // string-typed date fields.
            m_dtInsert_dt = FieldToDateTime("dtInsert_dt");
            m_sLastUpdate_id = FieldToString("sLastUpdate_id");
            m_dtLastUpdate_dt = FieldToDateTime("dtLastUpdate_dt");
            m_iConcurrency_id = FieldToInt16("iConcurrency_id");
        }

        /// <summary>
        /// Writes one IVDtl element with the key as an attribute and every other column as a child
        /// element, in the same order as the fields. Numbers and bools use ToString(), which
        /// follows the current culture, so LoadFromXML must parse under the same culture to read
        /// the decimals back.
        /// </summary>
        public void SaveAsXML(XmlWriter xmlw) {
            xmlw.WriteStartElement("IVDtl");
            // The key is the only value stored as an attribute, and LoadFromXML reads it from the
            // attributes.
            xmlw.WriteAttributeString("iIVDtl_id", m_iIVDtl_id.ToString());
            xmlw.WriteElementString("sCompanyCode", m_sCompanyCode);
            xmlw.WriteElementString("sIVNum", m_sIVNum);
            xmlw.WriteElementString("sIVDtlSN", m_sIVDtlSN);
            xmlw.WriteElementString("sItemChart", m_sItemChart);
            xmlw.WriteElementString("sItemCode", m_sItemCode);
            xmlw.WriteElementString("sIVDtlDescription", m_sIVDtlDescription);
            xmlw.WriteElementString("nIVDtlQty", m_nIVDtlQty.ToString());
            xmlw.WriteElementString("nIVDtlPrice", m_nIVDtlPrice.ToString());
            xmlw.WriteElementString("sIVDtlUOM", m_sIVDtlUOM);
            xmlw.WriteElementString("sUOMCode", m_sUOMCode);
            xmlw.WriteElementString("nIVDtlAmount", m_nIVDtlAmount.ToString());
            xmlw.WriteElementString("nIVDtlDiscPct", m_nIVDtlDiscPct.ToString());
            xmlw.WriteElementString("nIVDtlDiscAmt", m_nIVDtlDiscAmt.ToString());
            xmlw.WriteElementString("sTaxCode", m_sTaxCode);
            xmlw.WriteElementString("nIVDtlTAmt", m_nIVDtlTAmt.ToString());
            xmlw.WriteElementString("nIVDtlTGst", m_nIVDtlTGst.ToString());
            xmlw.WriteElementString("nIVDtlTTotal", m_nIVDtlTTotal.ToString());
            xmlw.WriteElementString("nIVDtlAAmt", m_nIVDtlAAmt.ToString());
            xmlw.WriteElementString("nIVDtlAGst", m_nIVDtlAGst.ToString());
            xmlw.WriteElementString("nIVDtlATotal", m_nIVDtlATotal.ToString());
            xmlw.WriteElementString("nIVDtlLAmt", m_nIVDtlLAmt.ToString());
            xmlw.WriteElementString("nIVDtlLGst", m_nIVDtlLGst.ToString());
            xmlw.WriteElementString("nIVDtlLTotal", m_nIVDtlLTotal.ToString());
            xmlw.WriteElementString("nIVDtlCost", m_nIVDtlCost.ToString());
            xmlw.WriteElementString("sIVDtlRefNum", m_sIVDtlRefNum);
            xmlw.WriteElementString("iIVDtlRefLine", m_iIVDtlRefLine.ToString());
            xmlw.WriteElementString("sDocuType", m_sDocuType);
            xmlw.WriteElementString("sWarehouseCode", m_sWarehouseCode);
            xmlw.WriteElementString("sStockLocation", m_sStockLocation);
            xmlw.WriteElementString("sStockLot", m_sStockLot);
            xmlw.WriteElementString("sJobCode", m_sJobCode);
            xmlw.WriteElementString("sCostCode", m_sCostCode);
            xmlw.WriteElementString("isIVItemInventory", m_isIVItemInventory.ToString());
            xmlw.WriteElementString("isIVItemRemark", m_isIVItemRemark.ToString());
            xmlw.WriteElementString("sIVChartDebit", m_sIVChartDebit);
            xmlw.WriteElementString("sIVChartCredit", m_sIVChartCredit);
            xmlw.WriteElementString("sIVChartTax", m_sIVChartTax);
            xmlw.WriteElementString("sIVChartCost", m_sIVChartCost);
            xmlw.WriteElementString("sIVChartStock", m_sIVChartStock);
            xmlw.WriteElementString("sIVDtlRemark", m_sIVDtlRemark);
            xmlw.WriteElementString("sInsert_id", m_sInsert_id);
            xmlw.WriteElementString("dtInsert_dt", m_dtInsert_dt);
            xmlw.WriteElementString("sLastUpdate_id", m_sLastUpdate_id);
            xmlw.WriteElementString("dtLastUpdate_dt", m_dtLastUpdate_dt);
            xmlw.WriteElementString("iConcurrency_id", m_iConcurrency_id.ToString());
            xmlw.WriteEndElement();
        }

        /// <summary>
        /// Assigns through the public setters, so null state is updated the way a caller's
        /// assignments would update it, unlike FillProperties. Every child element except sIVDtlUOM
        /// must be present, because a missing one makes the indexer return null and InnerText
        /// throws NullReferenceException.
        /// </summary>
        public void LoadFromXML(XmlNode xmlData) {
            // A missing iIVDtl_id attribute also makes the lookup return null, and reading Value
            // throws.
            iIVDtl_id = ConvertToInt32(xmlData.Attributes["iIVDtl_id"].Value);
            sCompanyCode = xmlData["sCompanyCode"].InnerText;
            sIVNum = xmlData["sIVNum"].InnerText;
            sIVDtlSN = xmlData["sIVDtlSN"].InnerText;
            sItemChart = xmlData["sItemChart"].InnerText;
            sItemCode = xmlData["sItemCode"].InnerText;
            sIVDtlDescription = xmlData["sIVDtlDescription"].InnerText;
            // Convert.ToDecimal parses with the current culture, matching the decimal ToString()
            // used in SaveAsXML.
            nIVDtlQty = Convert.ToDecimal(xmlData["nIVDtlQty"].InnerText);
            nIVDtlPrice = Convert.ToDecimal(xmlData["nIVDtlPrice"].InnerText);
            // The only optional element. When it is absent, sIVDtlUOM keeps its prior value.
            if (xmlData["sIVDtlUOM"] != null)
                sIVDtlUOM = xmlData["sIVDtlUOM"].InnerText;
            sUOMCode = xmlData["sUOMCode"].InnerText;
            nIVDtlAmount = Convert.ToDecimal(xmlData["nIVDtlAmount"].InnerText);
            nIVDtlDiscPct = Convert.ToDecimal(xmlData["nIVDtlDiscPct"].InnerText);
            nIVDtlDiscAmt = Convert.ToDecimal(xmlData["nIVDtlDiscAmt"].InnerText);
            sTaxCode = xmlData["sTaxCode"].InnerText;
            nIVDtlTAmt = Convert.ToDecimal(xmlData["nIVDtlTAmt"].InnerText);
            nIVDtlTGst = Convert.ToDecimal(xmlData["nIVDtlTGst"].InnerText);
            nIVDtlTTotal = Convert.ToDecimal(xmlData["nIVDtlTTotal"].InnerText);
            nIVDtlAAmt = Convert.ToDecimal(xmlData["nIVDtlAAmt"].InnerText);
            nIVDtlAGst = Convert.ToDecimal(xmlData["nIVDtlAGst"].InnerText);
            nIVDtlATotal = Convert.ToDecimal(xmlData["nIVDtlATotal"].InnerText);
            nIVDtlLAmt = Convert.ToDecimal(xmlData["nIVDtlLAmt"].InnerText);
            nIVDtlLGst = Convert.ToDecimal(xmlData["nIVDtlLGst"].InnerText);
            nIVDtlLTotal = Convert.ToDecimal(xmlData["nIVDtlLTotal"].InnerText);
            nIVDtlCost = Convert.ToDecimal(xmlData["nIVDtlCost"].InnerText);
            sIVDtlRefNum = xmlData["sIVDtlRefNum"].InnerText;
            iIVDtlRefLine = ConvertToInt32(xmlData["iIVDtlRefLine"].InnerText);
            sDocuType = xmlData["sDocuType"].InnerText;
            sWarehouseCode = xmlData["sWarehouseCode"].InnerText;
            sStockLocation = xmlData["sStockLocation"].InnerText;
            sStockLot = xmlData["sStockLot"].InnerText;
            sJobCode = xmlData["sJobCode"].InnerText;
            sCostCode = xmlData["sCostCode"].InnerText;
            // Convert.ToBoolean accepts the "True" and "False" text that SaveAsXML writes.
            isIVItemInventory = Convert.ToBoolean(xmlData["isIVItemInventory"].InnerText);
            isIVItemRemark = Convert.ToBoolean(xmlData["isIVItemRemark"].InnerText);
            sIVChartDebit = xmlData["sIVChartDebit"].InnerText;
            sIVChartCredit = xmlData["sIVChartCredit"].InnerText;
            sIVChartTax = xmlData["sIVChartTax"].InnerText;
            sIVChartCost = xmlData["sIVChartCost"].InnerText;
            sIVChartStock = xmlData["sIVChartStock"].InnerText;
            sIVDtlRemark = xmlData["sIVDtlRemark"].InnerText;
            sInsert_id = xmlData["sInsert_id"].InnerText;   
            dtInsert_dt = xmlData["dtInsert_dt"].InnerText;
            sLastUpdate_id = xmlData["sLastUpdate_id"].InnerText;
            dtLastUpdate_dt = xmlData["dtLastUpdate_dt"].InnerText;
            // Convert.ToInt16 throws on text outside the Int16 range.
            iConcurrency_id = Convert.ToInt16(xmlData["iConcurrency_id"].InnerText);
        }

        /// <summary>
        /// Returns the largest stored key plus one. For example, a maximum of 41 gives 42. Nothing
        /// reserves that number, so two callers reading before either inserts get the same value.
        /// </summary>
        public Int32 GetNewPrimaryKey() {
            string strSQL = "SELECT MAX(" + "iIVDtl_id" + ") FROM jalrabexIVDtl";
            return ConvertToInt32(VALNOLIAUtility.ExecuteScalar(strSQL, this.Connection)) + 1;
        }

        /// <summary>
        /// The SQL Server UPDLOCK and HOLDLOCK hints keep the scanned range locked until tr ends. A
        /// second transaction running the same query waits instead of reading the same maximum, so
        /// the key read and the INSERT that uses it stay one unit.
        /// </summary>
        Int32 GetNewPrimaryKey(SqlTransaction tr) {
            string strSQL = "SELECT MAX(" + "iIVDtl_id" + ") FROM jalrabexIVDtl WITH (UPDLOCK, HOLDLOCK)";
            return ConvertToInt32(VALNOLIAUtility.ExecuteScalar(strSQL, (IDbTransaction)tr)) + 1;
        }
    }
}
