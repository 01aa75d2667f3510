/*
 * Maps one row of the jalrabexIVDtl_Log table to a C# object: it builds SELECT, INSERT, UPDATE and
 * DELETE text from the object's own values, runs it through VALNOLIAUtility on the held
 * connection, and copies fetched rows back into the backing fields. Three filter enums pick which
 * SQL SelectSQL, UpdateSQL and DeleteSQL produce, and those choices stay on the instance between
 * calls. Property setters record a null or not-null mark per column through the base class, while
 * FillProperties writes the backing fields directly. Reading many rows follows Open, then repeated
 * Read; single-row work goes through LoadByPK, UpdateByPK and DeleteByPK. SaveAsXML and
 * LoadFromXML carry the same fields to and from an XML element.
 */
using System;
using System.Xml;
using System.Data;
using System.Data.SqlClient;

namespace JALRABEX.BusinessLayer
{
    #region IVDtl_LogDC
    /// <summary>
    /// Row object for jalrabexIVDtl_Log with key column iIVDtl_id; the SQL-building, null-marking
    /// and field-reading helpers it calls come from ISCDDC.
    /// </summary>
    public class IVDtl_LogDC : ISCDDC
    {
        /// <summary>
        /// Starts as All (value 0), so SelectSQL builds the generated statement unless this is set
        /// to VALNOLIASelectCustom.
        /// </summary>
        private SelectFilters m_SelectFilter;
        /// <summary>
        /// Starts as None (value 0), so WhereFilterGet adds no WHERE clause until a caller or a
        /// ByPK method sets another value; the choice then persists for later SelectSQL, UpdateSQL
        /// and DeleteSQL calls on the same instance.
        /// </summary>
        private WhereFilters m_WhereFilter;
        /// <summary>
        /// Starts as None (value 0), which OrderByFilterGet turns into no ORDER BY clause.
        /// </summary>
        private OrderByFilters m_OrderByFilter;
        /// <summary>
        /// All yields the generated SELECT; VALNOLIASelectCustom makes SelectSQL return the
        /// VALNOLIASelectCustom text unchanged, ignoring the WHERE and ORDER BY filters.
        /// </summary>
        public enum SelectFilters
        {
            All, 
            VALNOLIASelectCustom = 255
        }
        /// <summary>
        /// Each value selects one branch in WhereFilterGet; the numbers matter because any integer
        /// cast to this enum that matches none of them falls through to a clause that matches no
        /// rows.
        /// </summary>
        public enum WhereFilters
        {
            iIV_id = 1, 
            /// <summary>
            /// Produces the same iIV_id clause as the iIV_id member, so both select detail rows by
            /// their iIV_id value.
            /// </summary>
            FK_jalrabexIVDtl_Log_jalrabexIV_Log = 2, 
            /// <summary>
            /// Produces the same iIVDtl_id clause as PrimaryKey.
            /// </summary>
            PK_jalrabexIVDtl_Log = 3, 
            None = 0, 
            VALNOLIAWhereCustom = 255, 
            /// <summary>
            /// Set by LoadByPK, UpdateByPK and DeleteByPK to target one row by iIVDtl_id.
            /// </summary>
            PrimaryKey = 256
        }
        /// <summary>
        /// iIV_id sorts by that column, VALNOLIAOrderByCustom appends the custom text after ORDER
        /// BY, and None or any other value adds no ordering.
        /// </summary>
        public enum OrderByFilters
        {
            iIV_id = 1, 
            None = 0, 
            VALNOLIAOrderByCustom = 255
        }

        /// <summary>
        /// When true, InsertSQL(int) overwrites m_iIVDtl_id with the key passed in; when false the
        /// insert uses whatever iIVDtl_id the caller already set.
        /// </summary>
        private bool m_PKGenerate = true;

        /// <summary>
        /// Key value; read by WhereFilterGet for the PrimaryKey and PK_jalrabexIVDtl_Log filters
        /// and written as the first INSERT value.
        /// </summary>
        private int m_iIVDtl_id;
        private int m_iIV_id;
        /// <summary>
        /// String fields start as empty strings rather than null, so SaveAsXML and the setters'
        /// Trim checks see a value even before anything is assigned.
        /// </summary>
        private string m_sCompanyCode = "";
        private string m_sIVNum = "";
        private string m_sIVDtlSN = "";
        private string m_sItemChart = "";
        private string m_sItemCode = "";
        private string m_sIVDtlDescription = "";
        /// <summary>
        /// Decimal amount fields default to 0 and are written through DoubleToSQLCMDValue in
        /// InsertSQL and UpdateSQL.
        /// </summary>
        private decimal m_nIVDtlQty;
        private decimal m_nIVDtlPrice;
        private decimal m_nIVDtlAmount;
        private string m_sIVDtlUOM = "";
        private string m_sUOMCode = "";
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
        /// The insert and update audit fields start null, unlike the other string fields, until set
        /// or filled from a row; the two dt fields hold date text as strings, not DateTime values.
        /// </summary>
        private string m_sInsert_id;
        private string m_dtInsert_dt;
        private string m_sLastUpdate_id;
        private string m_dtLastUpdate_dt;
        /// <summary>
        /// Incremented by each UpdateSQL call and reset to 1 by InsertSQL(int).
        /// </summary>
        private Int16 m_iConcurrency_id;

        /// <summary>
        /// Records iIVDtl_id as the only key column name in PKFields.
        /// </summary>
        public IVDtl_LogDC()
        {
            PKFields = new string[1];
            PKFields[0] = "iIVDtl_id";
        }
        /// <summary>
        /// Chains to the parameterless constructor so PKFields is set before the connection is
        /// stored.
        /// </summary>
        public IVDtl_LogDC(SqlConnection cn)
            : this()
        {
            this.Connection = cn;
        }
        public SelectFilters SelectFilter
        {
            get
            {
                return m_SelectFilter;
            }
            set
            {
                m_SelectFilter = value;
            }
        }
        public WhereFilters WhereFilter
        {
            get
            {
                return m_WhereFilter;
            }
            set
            {
                m_WhereFilter = value;
            }
        }
        public OrderByFilters OrderByFilter
        {
            get
            {
                return m_OrderByFilter;
            }
            set
            {
                m_OrderByFilter = value;
            }
        }
        /// <summary>
        /// Read by InsertSQL(int) to decide whether the supplied key replaces m_iIVDtl_id.
        /// </summary>
        public bool PKGenerate
        {
            get
            {
                return m_PKGenerate;
            }
            set
            {
                m_PKGenerate = value;
            }
        }
        /// <summary>
        /// Unlike the other column setters this one records no null mark, so the key column's mark
        /// is left as it was.
        /// </summary>
        public int iIVDtl_id
        {
            get
            {
                return m_iIVDtl_id;
            }
            set
            {
                this.m_iIVDtl_id = value;
            }
        }
        /// <summary>
        /// Declared with new, so it hides rather than overrides the base member; code holding this
        /// object through an ISCDDC reference reads the base TableName, not this constant.
        /// </summary>
        public new string TableName
        {
            get
            {
                return "jalrabexIVDtl_Log";
            }
        }
        /// <summary>
        /// Setters of non-string columns always mark the column not-null, even for a default value
        /// such as 0 or false.
        /// </summary>
        public int iIV_id
        {
            get
            {
                return m_iIV_id;
            }
            set
            {
                m_iIV_id = value;
                // The column name passed here must match the one given to Int32ToSQLCMDValue in
                // InsertSQL and UpdateSQL, since both refer to the column by that same string.
                this.FieldToNotNull("iIV_id");
            }
        }
        /// <summary>
        /// Unlike most string columns, sCompanyCode and sIVNum are marked not-null whatever the
        /// value, including null or blank.
        /// </summary>
        public string sCompanyCode
        {
            get { return m_sCompanyCode; }
            set {
                m_sCompanyCode = value;
                this.FieldToNotNull("sCompanyCode");
            }
        }
        public string sIVNum
        {
            get { return m_sIVNum; }
            set {
                m_sIVNum = value;
                this.FieldToNotNull("sIVNum");
            }
        }
        /// <summary>
        /// The value is stored as given, but a null, empty or whitespace-only string marks the
        /// column null; for example "  " is kept as "  " while sIVDtlSN is marked null.
        /// </summary>
        public string sIVDtlSN
        {
            get { return m_sIVDtlSN; }
            set {
                m_sIVDtlSN = value;
                // The null test comes first so that Trim is never called on a null reference.
                if (value == null || value.Trim() == "")
                    this.FieldToNull("sIVDtlSN");
                else
                    this.FieldToNotNull("sIVDtlSN");
            }
        }
        public string sItemChart
        {
            get { return m_sItemChart; }
            set {
                m_sItemChart = value;
                if (value == null || value.Trim() == "")
                    this.FieldToNull("sItemChart");
                else
                    this.FieldToNotNull("sItemChart");
            }
        }
        public string sItemCode
        {
            get { return m_sItemCode; }
            set {
                m_sItemCode = value;
                if (value == null || value.Trim() == "")
                    this.FieldToNull("sItemCode");
                else
                    this.FieldToNotNull("sItemCode");
            }
        }
        public string sIVDtlDescription
        {
            get { return m_sIVDtlDescription; }
            set {
                m_sIVDtlDescription = value;
                if (value == null || value.Trim() == "")
                    this.FieldToNull("sIVDtlDescription");
                else
                    this.FieldToNotNull("sIVDtlDescription");
            }
        }
        public decimal nIVDtlQty
        {
            get { return m_nIVDtlQty; }
            set {
                m_nIVDtlQty = value;
                this.FieldToNotNull("nIVDtlQty");
            }
        }
        public decimal nIVDtlPrice
        {
            get { return m_nIVDtlPrice; }
            set {
                m_nIVDtlPrice = value;
                this.FieldToNotNull("nIVDtlPrice");
            }
        }
        public decimal nIVDtlAmount
        {
            get { return m_nIVDtlAmount; }
            set {
                m_nIVDtlAmount = value;
                this.FieldToNotNull("nIVDtlAmount");
            }
        }
        public string sIVDtlUOM
        {
            get { return m_sIVDtlUOM; }
            set {
                m_sIVDtlUOM = value;
                if (value == null || value.Trim() == "")
                    this.FieldToNull("sIVDtlUOM");
                else
                    this.FieldToNotNull("sIVDtlUOM");
            }
        }
        public string sUOMCode
        {
            get { return m_sUOMCode; }
            set {
                m_sUOMCode = value;
                if (value == null || value.Trim() == "")
                    this.FieldToNull("sUOMCode");
                else
                    this.FieldToNotNull("sUOMCode");
            }
        }
        public decimal nIVDtlDiscPct
        {
            get { return m_nIVDtlDiscPct; }
            set {
                m_nIVDtlDiscPct = value;
                this.FieldToNotNull("nIVDtlDiscPct");
            }
        }
        public decimal nIVDtlDiscAmt
        {
            get { return m_nIVDtlDiscAmt; }
            set {
                m_nIVDtlDiscAmt = value;
                this.FieldToNotNull("nIVDtlDiscAmt");
            }
        }
        public string sTaxCode
        {
            get { return m_sTaxCode; }
            set {
                m_sTaxCode = value;
                if (value == null || value.Trim() == "")
                    this.FieldToNull("sTaxCode");
                else
                    this.FieldToNotNull("sTaxCode");
            }
        }
        public decimal nIVDtlTAmt
        {
            get { return m_nIVDtlTAmt; }
            set {
                m_nIVDtlTAmt = value;
                this.FieldToNotNull("nIVDtlTAmt");
            }
        }
        public decimal nIVDtlTGst
        {
            get { return m_nIVDtlTGst; }
            set {
                m_nIVDtlTGst = value;
                this.FieldToNotNull("nIVDtlTGst");
            }
        }
        public decimal nIVDtlTTotal
        {
            get { return m_nIVDtlTTotal; }
            set {
                m_nIVDtlTTotal = value;
                this.FieldToNotNull("nIVDtlTTotal");
            }
        }
        public decimal nIVDtlAAmt
        {
            get { return m_nIVDtlAAmt; }
            set {
                m_nIVDtlAAmt = value;
                this.FieldToNotNull("nIVDtlAAmt");
            }
        }
        public decimal nIVDtlAGst
        {
            get { return m_nIVDtlAGst; }
            set {
                m_nIVDtlAGst = value;
                this.FieldToNotNull("nIVDtlAGst");
            }
        }
        public decimal nIVDtlATotal
        {
            get { return m_nIVDtlATotal; }
            set {
                m_nIVDtlATotal = value;
                this.FieldToNotNull("nIVDtlATotal");
            }
        }
        public decimal nIVDtlLAmt
        {
            get { return m_nIVDtlLAmt; }
            set {
                m_nIVDtlLAmt = value;
                this.FieldToNotNull("nIVDtlLAmt");
            }
        }
        public decimal nIVDtlLGst
        {
            get { return m_nIVDtlLGst; }
            set {
                m_nIVDtlLGst = value;
                this.FieldToNotNull("nIVDtlLGst");
            }
        }
        public decimal nIVDtlLTotal
        {
            get { return m_nIVDtlLTotal; }
            set {
                m_nIVDtlLTotal = value;
                this.FieldToNotNull("nIVDtlLTotal");
            }
        }
        public decimal nIVDtlCost
        {
            get { return m_nIVDtlCost; }
            set {
                m_nIVDtlCost = value;
                this.FieldToNotNull("nIVDtlCost");
            }
        }
        public string sIVDtlRefNum
        {
            get { return m_sIVDtlRefNum; }
            set {
                m_sIVDtlRefNum = value;
                if (value == null || value.Trim() == "")
                    this.FieldToNull("sIVDtlRefNum");
                else
                    this.FieldToNotNull("sIVDtlRefNum");
            }
        }
        public int iIVDtlRefLine
        {
            get { return m_iIVDtlRefLine; }
            set {
                m_iIVDtlRefLine = value;
                this.FieldToNotNull("iIVDtlRefLine");
            }
        }
        public string sDocuType
        {
            get { return m_sDocuType; }
            set {
                m_sDocuType = value;
                if (value == null || value.Trim() == "")
                    this.FieldToNull("sDocuType");
                else
                    this.FieldToNotNull("sDocuType");
            }
        }
        public string sWarehouseCode
        {
            get { return m_sWarehouseCode; }
            set {
                m_sWarehouseCode = value;
                if (value == null || value.Trim() == "")
                    this.FieldToNull("sWarehouseCode");
                else
                    this.FieldToNotNull("sWarehouseCode");
            }
        }
        public string sStockLocation
        {
            get { return m_sStockLocation; }
            set {
                m_sStockLocation = value;
                if (value == null || value.Trim() == "")
                    this.FieldToNull("sStockLocation");
                else
                    this.FieldToNotNull("sStockLocation");
            }
        }
        public string sStockLot
        {
            get { return m_sStockLot; }
            set {
                m_sStockLot = value;
                if (value == null || value.Trim() == "")
                    this.FieldToNull("sStockLot");
                else
                    this.FieldToNotNull("sStockLot");
            }
        }
        public string sJobCode
        {
            get { return m_sJobCode; }
            set {
                m_sJobCode = value;
                if (value == null || value.Trim() == "")
                    this.FieldToNull("sJobCode");
                else
                    this.FieldToNotNull("sJobCode");
            }
        }
        public string sCostCode
        {
            get { return m_sCostCode; }
            set {
                m_sCostCode = value;
                if (value == null || value.Trim() == "")
                    this.FieldToNull("sCostCode");
                else
                    this.FieldToNotNull("sCostCode");
            }
        }
        /// <summary>
        /// Bool columns are always marked not-null, so false is stored as a real value and not as a
        /// missing one.
        /// </summary>
        public bool isIVItemInventory
        {
            get { return m_isIVItemInventory; }
            set {
                m_isIVItemInventory = value;
                this.FieldToNotNull("isIVItemInventory");
            }
        }
        public bool isIVItemRemark
        {
            get { return m_isIVItemRemark; }
            set {
                m_isIVItemRemark = value;
                this.FieldToNotNull("isIVItemRemark");
            }
        }
        public string sIVChartDebit
        {
            get { return m_sIVChartDebit; }
            set {
                m_sIVChartDebit = value;
                if (value == null || value.Trim() == "")
                    this.FieldToNull("sIVChartDebit");
                else
                    this.FieldToNotNull("sIVChartDebit");
            }
        }
        public string sIVChartCredit
        {
            get { return m_sIVChartCredit; }
            set {
                m_sIVChartCredit = value;
                if (value == null || value.Trim() == "")
                    this.FieldToNull("sIVChartCredit");
                else
                    this.FieldToNotNull("sIVChartCredit");
            }
        }
        public string sIVChartTax
        {
            get { return m_sIVChartTax; }
            set {
                m_sIVChartTax = value;
                if (value == null || value.Trim() == "")
                    this.FieldToNull("sIVChartTax");
                else
                    this.FieldToNotNull("sIVChartTax");
            }
        }
        public string sIVChartCost
        {
            get { return m_sIVChartCost; }
            set {
                m_sIVChartCost = value;
                if (value == null || value.Trim() == "")
                    this.FieldToNull("sIVChartCost");
                else
                    this.FieldToNotNull("sIVChartCost");
            }
        }
        public string sIVChartStock
        {
            get { return m_sIVChartStock; }
            set {
                m_sIVChartStock = value;
                if (value == null || value.Trim() == "")
                    this.FieldToNull("sIVChartStock");
                else
                    this.FieldToNotNull("sIVChartStock");
            }
        }
        public string sIVDtlRemark
        {
            get { return m_sIVDtlRemark; }
            set {
                m_sIVDtlRemark = value;
                if (value == null || value.Trim() == "")
                    this.FieldToNull("sIVDtlRemark");
                else
                    this.FieldToNotNull("sIVDtlRemark");
            }
        }
        /// <summary>
        /// The four audit setters mark their column not-null even when given null or an empty
        /// string.
        /// </summary>
        public string sInsert_id
        {
            get { return m_sInsert_id; }
            set {
                m_sInsert_id = value;
                this.FieldToNotNull("sInsert_id");
            }
        }
        /// <summary>
        /// Holds date text as a string and passes it unchanged to DateTimeToSQLCMDValue and to the
        /// XML writer.
        /// </summary>
        public string dtInsert_dt
        {
            get { return m_dtInsert_dt; }
            set {
                m_dtInsert_dt = value;
                this.FieldToNotNull("dtInsert_dt");
            }
        }
        public string sLastUpdate_id
        {
            get { return m_sLastUpdate_id; }
            set {
                m_sLastUpdate_id = value;
                this.FieldToNotNull("sLastUpdate_id");
            }
        }
        public string dtLastUpdate_dt
        {
            get { return m_dtLastUpdate_dt; }
            set {
                m_dtLastUpdate_dt = value;
                this.FieldToNotNull("dtLastUpdate_dt");
            }
        }
        /// <summary>
        /// Int16 column; UpdateSQL and InsertSQL assign it through this setter, so each of them
        /// also marks it not-null.
        /// </summary>
        public Int16 iConcurrency_id
        {
            get { return m_iConcurrency_id; }
            set {
                m_iConcurrency_id = value;
                this.FieldToNotNull("iConcurrency_id");
            }
        }

        /// <summary>
        /// Fetches one row by key into this object and leaves WhereFilter set to PrimaryKey for
        /// later calls on the same instance.
        /// </summary>
        public virtual void LoadByPK(int iPK)
        {
            // Both the filter and the key must be set before SelectSQL runs, because
            // WhereFilterGet reads them when building the WHERE clause.
            this.WhereFilter = WhereFilters.PrimaryKey;
            this.iIVDtl_id = iPK;
            // If SelectFilter is VALNOLIASelectCustom, the custom SELECT runs here instead of the
            // key lookup.
            m_DataSet = VALNOLIAUtility.getDataSet(this.SelectSQL(), this.Connection);
            m_TotalRows = m_DataSet.Tables[0].Rows.Count;
            // Only a result of exactly one row makes row 0 current; zero rows, or more than one
            // from a custom query, set the index to -1.
            if (m_TotalRows == 1)
                this.iDataTableIndex = 0;
            else
                this.iDataTableIndex = -1;
            // Runs whatever the row count was, so fields are reloaded from the current index,
            // which is -1 when the key was not found.
            this.FillProperties();
        }

        /// <summary>
        /// Builds and runs the insert through the base class's InsertInOwnTransaction.
        /// </summary>
        public virtual void Insert()
        {
            InsertInOwnTransaction();
        }

        /// <summary>
        /// Overwrites iIVDtl_id with iPK and writes every column from this object's current values
        /// to that row, so unset properties overwrite the stored ones with their defaults.
        /// </summary>
        public virtual void UpdateByPK(int iPK)
        {
            this.WhereFilter = WhereFilters.PrimaryKey;
            this.iIVDtl_id = iPK;
            // UpdateSQL bumps iConcurrency_id before building the statement, so the object carries
            // the new value after this returns.
            VALNOLIAUtility.ExecuteNonQuery(this.UpdateSQL(), this.Connection);
        }

        /// <summary>
        /// Also sets iIVDtl_id to iPK and leaves WhereFilter at PrimaryKey on this object.
        /// </summary>
        public virtual void DeleteByPK(int iPK)
        {
            this.WhereFilter = WhereFilters.PrimaryKey;
            this.iIVDtl_id = iPK;
            VALNOLIAUtility.ExecuteNonQuery(this.DeleteSQL(), this.Connection);
        }

        /// <summary>
        /// Deletes whatever rows the current WhereFilter selects; with WhereFilter still None the
        /// DELETE has no WHERE clause and applies to the whole table.
        /// </summary>
        public virtual void Delete(bool isZeroRowsOK)
        {
            VALNOLIAUtility.ExecuteNonQuery(this.DeleteSQL(), this.Connection);
        }

        /// <summary>
        /// Loads the whole result of SelectSQL and rewinds to row 0, so a following Read loop
        /// starts from the first row.
        /// </summary>
        public void Open(bool isUseBuffer)
        {
            // Reset before loading so that reopening a used instance starts at the top again.
            this.iDataTableIndex = 0;
            // Chooses getDataSetBuffer or getDataSet from VALNOLIAUtility; both receive the same
            // SQL and connection.
            if (isUseBuffer)
                this.m_DataSet = VALNOLIAUtility.getDataSetBuffer(this.SelectSQL(), this.Connection);
            else
                this.m_DataSet = VALNOLIAUtility.getDataSet(this.SelectSQL(), this.Connection);
            // Only the first table of the DataSet is counted and read by this class.
            this.m_TotalRows = m_DataSet.Tables[0].Rows.Count;
        }
        /// <summary>
        /// Cursor step: copies the current row into the fields, then advances, returning false once
        /// the index passes the last row; with 3 rows it returns true for indexes 0, 1 and 2, then
        /// false at 3.
        /// </summary>
        public bool Read()
        {
            // An empty result gives Count - 1 = -1, so the first call returns false and the fields
            // are left unchanged.
            if (iDataTableIndex > (m_DataSet.Tables[0].Rows.Count - 1))
                return false;
            else
            {
                this.FillProperties();
                // Advancing after filling means fields always hold the row just returned, while
                // iDataTableIndex already points at the next one.
                this.iDataTableIndex++;
                return true;
            }
        }
        /// <summary>
        /// Runs SelectSQL and replaces m_DataSet, but leaves m_TotalRows and iDataTableIndex
        /// unchanged, so RowCount still reports the previous Open or LoadByPK result.
        /// </summary>
        public DataSet GetDataSet()
        {
            m_DataSet = VALNOLIAUtility.getDataSet(this.SelectSQL(), this.Connection);
            return m_DataSet;
        }
        /// <summary>
        /// Builds the SELECT text from SelectFilter, WhereFilter and OrderByFilter; with the
        /// defaults it returns every row of jalrabexIVDtl_Log in no set order.
        /// </summary>
        public override string SelectSQL()
        {
            switch (m_SelectFilter)
            {
                case SelectFilters.VALNOLIASelectCustom:
                    {
                        return VALNOLIASelectCustom;
                    }
            }
            // WhereFilterGet and OrderByFilterGet each return text that begins with a space or is
            // empty, so the pieces join without extra separators.
            return "SELECT * FROM jalrabexIVDtl_Log " + 
                   this.WhereFilterGet() + 
                   this.OrderByFilterGet();
        }
        /// <summary>
        /// Asks the database for MAX(iIVDtl_id) + 1 and builds the insert with that key.
        /// </summary>
        public override string InsertSQL()
        {
            return this.InsertSQL(GetNewPrimaryKey());
        }
        /// <summary>
        /// Same as the parameterless overload, but reads the next key inside the given transaction
        /// with locking hints.
        /// </summary>
        public override string InsertSQL(SqlTransaction tr)
        {
            return this.InsertSQL(GetNewPrimaryKey(tr));
        }
        /// <summary>
        /// Builds the INSERT text for every column; also resets iConcurrency_id to 1 and, when
        /// PKGenerate is true, adopts iNextID as this object's key, so both changes stay on the
        /// object even if the statement is never run.
        /// </summary>
        public override string InsertSQL(int iNextID)
        {
            // A new row always starts at version 1, whatever value the object held before.
            iConcurrency_id = 1;

            // With PKGenerate true and iNextID 42, m_iIVDtl_id becomes 42 and appears as the first
            // value; with PKGenerate false the existing key is written instead.
            if (m_PKGenerate) 
                m_iIVDtl_id = iNextID;

            // The column list and the VALUES list are in the same order, so a column added or
            // moved must change in both lists or values land in the wrong columns.
            string l_sSQL = "INSERT INTO jalrabexIVDtl_Log (" + 
                  "iIVDtl_id"
              + ", iIV_id"
              + ", sCompanyCode"
              + ", sIVNum"
              + ", sIVDtlSN"
              + ", sItemChart"
              + ", sItemCode"
              + ", sIVDtlDescription"
              + ", nIVDtlQty"
              + ", nIVDtlPrice"
              + ", nIVDtlAmount"
              + ", sIVDtlUOM"
              + ", sUOMCode"
              + ", nIVDtlDiscPct"
              + ", nIVDtlDiscAmt"
              + ", sTaxCode"
              + ", nIVDtlTAmt"
              + ", nIVDtlTGst"
              + ", nIVDtlTTotal"
              + ", nIVDtlAAmt"
              + ", nIVDtlAGst"
              + ", nIVDtlATotal"
              + ", nIVDtlLAmt"
              + ", nIVDtlLGst"
              + ", nIVDtlLTotal"
              + ", nIVDtlCost"
              + ", sIVDtlRefNum"
              + ", iIVDtlRefLine"
              + ", sDocuType"
              + ", sWarehouseCode"
              + ", sStockLocation"
              + ", sStockLot"
              + ", sJobCode"
              + ", sCostCode"
              + ", isIVItemInventory"
              + ", isIVItemRemark"
              + ", sIVChartDebit"
              + ", sIVChartCredit"
              + ", sIVChartTax"
              + ", sIVChartCost"
              + ", sIVChartStock"
              + ", sIVDtlRemark"
              + ", sInsert_id"
              + ", dtInsert_dt"
              + ", sLastUpdate_id"
              + ", dtLastUpdate_dt"
              + ", iConcurrency_id"
              + ") VALUES (" + m_iIVDtl_id
              + ", " + Int32ToSQLCMDValue("iIV_id", iIV_id)
              + ", " + StringToSQLCMDValue("sCompanyCode", sCompanyCode)
              + ", " + StringToSQLCMDValue("sIVNum", sIVNum)
              + ", " + StringToSQLCMDValue("sIVDtlSN", sIVDtlSN)
              + ", " + StringToSQLCMDValue("sItemChart", sItemChart)
              + ", " + StringToSQLCMDValue("sItemCode", sItemCode)
              + ", " + StringToSQLCMDValue("sIVDtlDescription", sIVDtlDescription)
              + ", " + DoubleToSQLCMDValue("nIVDtlQty", nIVDtlQty)
              + ", " + DoubleToSQLCMDValue("nIVDtlPrice", nIVDtlPrice)
              + ", " + DoubleToSQLCMDValue("nIVDtlAmount", nIVDtlAmount)
              + ", " + StringToSQLCMDValue("sIVDtlUOM", sIVDtlUOM)
              + ", " + StringToSQLCMDValue("sUOMCode", sUOMCode)
              + ", " + DoubleToSQLCMDValue("nIVDtlDiscPct", nIVDtlDiscPct)
              + ", " + DoubleToSQLCMDValue("nIVDtlDiscAmt", nIVDtlDiscAmt)
              + ", " + StringToSQLCMDValue("sTaxCode", sTaxCode)
              + ", " + DoubleToSQLCMDValue("nIVDtlTAmt", nIVDtlTAmt)
              + ", " + DoubleToSQLCMDValue("nIVDtlTGst", nIVDtlTGst)
              + ", " + DoubleToSQLCMDValue("nIVDtlTTotal", nIVDtlTTotal)
              + ", " + DoubleToSQLCMDValue("nIVDtlAAmt", nIVDtlAAmt)
              + ", " + DoubleToSQLCMDValue("nIVDtlAGst", nIVDtlAGst)
              + ", " + DoubleToSQLCMDValue("nIVDtlATotal", nIVDtlATotal)
              + ", " + DoubleToSQLCMDValue("nIVDtlLAmt", nIVDtlLAmt)
              + ", " + DoubleToSQLCMDValue("nIVDtlLGst", nIVDtlLGst)
              + ", " + DoubleToSQLCMDValue("nIVDtlLTotal", nIVDtlLTotal)
              + ", " + DoubleToSQLCMDValue("nIVDtlCost", nIVDtlCost)
              + ", " + StringToSQLCMDValue("sIVDtlRefNum", sIVDtlRefNum)
              + ", " + Int32ToSQLCMDValue("iIVDtlRefLine", iIVDtlRefLine)
              + ", " + StringToSQLCMDValue("sDocuType", sDocuType)
              + ", " + StringToSQLCMDValue("sWarehouseCode", sWarehouseCode)
              + ", " + StringToSQLCMDValue("sStockLocation", sStockLocation)
              + ", " + StringToSQLCMDValue("sStockLot", sStockLot)
              + ", " + StringToSQLCMDValue("sJobCode", sJobCode)
              + ", " + StringToSQLCMDValue("sCostCode", sCostCode)
              + ", " + BoolToSQLCMDValue("isIVItemInventory", isIVItemInventory)
              + ", " + BoolToSQLCMDValue("isIVItemRemark", isIVItemRemark)
              + ", " + StringToSQLCMDValue("sIVChartDebit", sIVChartDebit)
              + ", " + StringToSQLCMDValue("sIVChartCredit", sIVChartCredit)
              + ", " + StringToSQLCMDValue("sIVChartTax", sIVChartTax)
              + ", " + StringToSQLCMDValue("sIVChartCost", sIVChartCost)
              + ", " + StringToSQLCMDValue("sIVChartStock", sIVChartStock)
              + ", " + StringToSQLCMDValue("sIVDtlRemark", sIVDtlRemark)
              + ", " + StringToSQLCMDValue("sInsert_id", sInsert_id)
              + ", " + DateTimeToSQLCMDValue("dtInsert_dt", dtInsert_dt)
              + ", " + StringToSQLCMDValue("sLastUpdate_id", sLastUpdate_id)
              + ", " + DateTimeToSQLCMDValue("dtLastUpdate_dt", dtLastUpdate_dt)
              + ", " + Int16ToSQLCMDValue("iConcurrency_id", iConcurrency_id)
              + ")";
            return l_sSQL;
        }
        /// <summary>
        /// Builds an UPDATE that sets every column except iIVDtl_id, restricted by the current
        /// WhereFilter; with WhereFilter None the statement has no WHERE clause and applies to
        /// every row.
        /// </summary>
        public override string UpdateSQL()
        {
            // Each call adds one, so building UpdateSQL twice without running it moves the version
            // by two; a value loaded as 3 is written as 4, and 32767 wraps to -32768 in the
            // default unchecked context.
            iConcurrency_id = (short)(iConcurrency_id + 1);

            string l_sSQL = "UPDATE jalrabexIVDtl_Log SET ";
            // Each assignment ends in ", " so the columns can be appended in any order; the
            // separator after the last one is removed below.
            l_sSQL = l_sSQL + "iIV_id = " + Int32ToSQLCMDValue("iIV_id", iIV_id) + ", ";
            l_sSQL = l_sSQL + "sCompanyCode = " + StringToSQLCMDValue("sCompanyCode", sCompanyCode) + ", ";
            l_sSQL = l_sSQL + "sIVNum = " + StringToSQLCMDValue("sIVNum", sIVNum) + ", ";
            l_sSQL = l_sSQL + "sIVDtlSN = " + StringToSQLCMDValue("sIVDtlSN", sIVDtlSN) + ", ";
            l_sSQL = l_sSQL + "sItemChart = " + StringToSQLCMDValue("sItemChart", sItemChart) + ", ";
            l_sSQL = l_sSQL + "sItemCode = " + StringToSQLCMDValue("sItemCode", sItemCode) + ", ";
            l_sSQL = l_sSQL + "sIVDtlDescription = " + StringToSQLCMDValue("sIVDtlDescription", sIVDtlDescription) + ", ";
            l_sSQL = l_sSQL + "nIVDtlQty = " + DoubleToSQLCMDValue("nIVDtlQty", nIVDtlQty) + ", ";
            l_sSQL = l_sSQL + "nIVDtlPrice = " + DoubleToSQLCMDValue("nIVDtlPrice", nIVDtlPrice) + ", ";
            l_sSQL = l_sSQL + "nIVDtlAmount = " + DoubleToSQLCMDValue("nIVDtlAmount", nIVDtlAmount) + ", ";
            l_sSQL = l_sSQL + "sIVDtlUOM = " + StringToSQLCMDValue("sIVDtlUOM", sIVDtlUOM) + ", ";
            l_sSQL = l_sSQL + "sUOMCode = " + StringToSQLCMDValue("sUOMCode", sUOMCode) + ", ";
            l_sSQL = l_sSQL + "nIVDtlDiscPct = " + DoubleToSQLCMDValue("nIVDtlDiscPct", nIVDtlDiscPct) + ", ";
            l_sSQL = l_sSQL + "nIVDtlDiscAmt = " + DoubleToSQLCMDValue("nIVDtlDiscAmt", nIVDtlDiscAmt) + ", ";
            l_sSQL = l_sSQL + "sTaxCode = " + StringToSQLCMDValue("sTaxCode", sTaxCode) + ", ";
            l_sSQL = l_sSQL + "nIVDtlTAmt = " + DoubleToSQLCMDValue("nIVDtlTAmt", nIVDtlTAmt) + ", ";
            l_sSQL = l_sSQL + "nIVDtlTGst = " + DoubleToSQLCMDValue("nIVDtlTGst", nIVDtlTGst) + ", ";
            l_sSQL = l_sSQL + "nIVDtlTTotal = " + DoubleToSQLCMDValue("nIVDtlTTotal", nIVDtlTTotal) + ", ";
            l_sSQL = l_sSQL + "nIVDtlAAmt = " + DoubleToSQLCMDValue("nIVDtlAAmt", nIVDtlAAmt) + ", ";
            l_sSQL = l_sSQL + "nIVDtlAGst = " + DoubleToSQLCMDValue("nIVDtlAGst", nIVDtlAGst) + ", ";
            l_sSQL = l_sSQL + "nIVDtlATotal = " + DoubleToSQLCMDValue("nIVDtlATotal", nIVDtlATotal) + ", ";
            l_sSQL = l_sSQL + "nIVDtlLAmt = " + DoubleToSQLCMDValue("nIVDtlLAmt", nIVDtlLAmt) + ", ";
            l_sSQL = l_sSQL + "nIVDtlLGst = " + DoubleToSQLCMDValue("nIVDtlLGst", nIVDtlLGst) + ", ";
            l_sSQL = l_sSQL + "nIVDtlLTotal = " + DoubleToSQLCMDValue("nIVDtlLTotal", nIVDtlLTotal) + ", ";
            l_sSQL = l_sSQL + "nIVDtlCost = " + DoubleToSQLCMDValue("nIVDtlCost", nIVDtlCost) + ", ";
            l_sSQL = l_sSQL + "sIVDtlRefNum = " + StringToSQLCMDValue("sIVDtlRefNum", sIVDtlRefNum) + ", ";
            l_sSQL = l_sSQL + "iIVDtlRefLine = " + Int32ToSQLCMDValue("iIVDtlRefLine", iIVDtlRefLine) + ", ";
            l_sSQL = l_sSQL + "sDocuType = " + StringToSQLCMDValue("sDocuType", sDocuType) + ", ";
            l_sSQL = l_sSQL + "sWarehouseCode = " + StringToSQLCMDValue("sWarehouseCode", sWarehouseCode) + ", ";
            l_sSQL = l_sSQL + "sStockLocation = " + StringToSQLCMDValue("sStockLocation", sStockLocation) + ", ";
            l_sSQL = l_sSQL + "sStockLot = " + StringToSQLCMDValue("sStockLot", sStockLot) + ", ";
            l_sSQL = l_sSQL + "sJobCode = " + StringToSQLCMDValue("sJobCode", sJobCode) + ", ";
            l_sSQL = l_sSQL + "sCostCode = " + StringToSQLCMDValue("sCostCode", sCostCode) + ", ";
            l_sSQL = l_sSQL + "isIVItemInventory = " + BoolToSQLCMDValue("isIVItemInventory", isIVItemInventory) + ", ";
            l_sSQL = l_sSQL + "isIVItemRemark = " + BoolToSQLCMDValue("isIVItemRemark", isIVItemRemark) + ", ";
            l_sSQL = l_sSQL + "sIVChartDebit = " + StringToSQLCMDValue("sIVChartDebit", sIVChartDebit) + ", ";
            l_sSQL = l_sSQL + "sIVChartCredit = " + StringToSQLCMDValue("sIVChartCredit", sIVChartCredit) + ", ";
            l_sSQL = l_sSQL + "sIVChartTax = " + StringToSQLCMDValue("sIVChartTax", sIVChartTax) + ", ";
            l_sSQL = l_sSQL + "sIVChartCost = " + StringToSQLCMDValue("sIVChartCost", sIVChartCost) + ", ";
            l_sSQL = l_sSQL + "sIVChartStock = " + StringToSQLCMDValue("sIVChartStock", sIVChartStock) + ", ";
            l_sSQL = l_sSQL + "sIVDtlRemark = " + StringToSQLCMDValue("sIVDtlRemark", sIVDtlRemark) + ", ";
            l_sSQL = l_sSQL + "sInsert_id = " + StringToSQLCMDValue("sInsert_id", sInsert_id) + ", ";
            l_sSQL = l_sSQL + "dtInsert_dt = " + DateTimeToSQLCMDValue("dtInsert_dt", dtInsert_dt) + ", ";
            l_sSQL = l_sSQL + "sLastUpdate_id = " + StringToSQLCMDValue("sLastUpdate_id", sLastUpdate_id) + ", ";
            l_sSQL = l_sSQL + "dtLastUpdate_dt = " + DateTimeToSQLCMDValue("dtLastUpdate_dt", dtLastUpdate_dt) + ", ";
            l_sSQL = l_sSQL + "iConcurrency_id = " + Int16ToSQLCMDValue("iConcurrency_id", iConcurrency_id) + ", ";
            // Cuts the final two characters, the trailing ", ", before appending the WHERE text,
            // which itself begins with a space.
            l_sSQL = l_sSQL.Substring(0, l_sSQL.Length - 2) +
                     this.WhereFilterGet();
            return l_sSQL;
        }
        /// <summary>
        /// Deletes the rows chosen by WhereFilter; with the default None filter the WHERE text is
        /// empty and every row in the table is removed.
        /// </summary>
        public override string DeleteSQL()
        {
            string l_sSQL = "DELETE FROM jalrabexIVDtl_Log ";
            l_sSQL = l_sSQL + this.WhereFilterGet();
            return l_sSQL;
        }
        /// <summary>
        /// Turns WhereFilter into a WHERE clause, reading the current iIV_id or iIVDtl_id value at
        /// call time, so those properties must be set before SQL is built.
        /// </summary>
        public string WhereFilterGet()
        {
            switch (m_WhereFilter)
            {
                case WhereFilters.iIV_id:
                {
                    return " WHERE iIV_id = " + iIV_id;
                }
                // Shares the iIV_id clause with the iIV_id filter; with iIV_id = 7 both give "
                // WHERE iIV_id = 7".
                case WhereFilters.FK_jalrabexIVDtl_Log_jalrabexIV_Log:
                {
                    return " WHERE iIV_id = " + iIV_id;
                }
                case WhereFilters.PK_jalrabexIVDtl_Log:
                {
                    return " WHERE iIVDtl_id = " + iIVDtl_id;
                }
                // Custom text goes in as-is after a space, so it must contain the WHERE keyword
                // itself.
                case WhereFilters.VALNOLIAWhereCustom:
                {
                    return " " + VALNOLIAWhereCustom;
                }
                // With iIVDtl_id = 15 this gives " WHERE iIVDtl_id = 15", the same as
                // PK_jalrabexIVDtl_Log.
                case WhereFilters.PrimaryKey:
                {
                    return " WHERE iIVDtl_id = " + iIVDtl_id;
                }
                // None returns an empty string, so callers get a statement with no row
                // restriction.
                case WhereFilters.None:
                {
                    return "";
                }
            }
            // Only values outside the enum reach here; "0 = 1" is false for every row, so the
            // SELECT returns nothing and UPDATE or DELETE changes nothing.
            return " WHERE 0 = 1";
        }
        /// <summary>
        /// Turns OrderByFilter into an ORDER BY clause, or an empty string for None and for any
        /// value with no case.
        /// </summary>
        public string OrderByFilterGet()
        {
            switch (m_OrderByFilter)
            {
                case OrderByFilters.iIV_id:
                {
                    return " ORDER BY iIV_id";
                }
                case OrderByFilters.VALNOLIAOrderByCustom:
                {
                    // Custom text follows the ORDER BY keyword, so it must contain only the column
                    // list.
                    return " ORDER BY " + VALNOLIAOrderByCustom;
                }
            }
            // Without an ORDER BY the database returns rows in no set order, so Read loops may see
            // them in any sequence.
            return "";
        }
        /// <summary>
        /// Reports the row count stored by the last Open or LoadByPK, not by GetDataSet.
        /// </summary>
        public int RowCount()
        {
            return m_TotalRows;
        }
        /// <summary>
        /// Copies the columns of the row at iDataTableIndex into the backing fields, bypassing the
        /// setters, after first marking every column null.
        /// </summary>
        private void FillProperties()
        {
            // Clears all null marks first; because the fields are assigned directly below, no
            // per-column marks are set again here.
            this.AllFieldToNull();

            // Column names here must match the table's column names, since each value is looked up
            // by that string.
            m_iIVDtl_id = FieldToInt32("iIVDtl_id");
            m_iIV_id = FieldToInt32("iIV_id");
            m_sCompanyCode = FieldToString("sCompanyCode");
            m_sIVNum = FieldToString("sIVNum");
            m_sIVDtlSN = FieldToString("sIVDtlSN");
            m_sItemChart = FieldToString("sItemChart");
            m_sItemCode = FieldToString("sItemCode");
            m_sIVDtlDescription = FieldToString("sIVDtlDescription");
            m_nIVDtlQty = FieldToDouble("nIVDtlQty");
            m_nIVDtlPrice = FieldToDouble("nIVDtlPrice");
            m_nIVDtlAmount = FieldToDouble("nIVDtlAmount");
            m_sIVDtlUOM = FieldToString("sIVDtlUOM");
            m_sUOMCode = FieldToString("sUOMCode");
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
            m_dtInsert_dt = FieldToDateTime("dtInsert_dt");
            m_sLastUpdate_id = FieldToString("sLastUpdate_id");
            m_dtLastUpdate_dt = FieldToDateTime("dtLastUpdate_dt");
            m_iConcurrency_id = FieldToInt16("iConcurrency_id");
        }

        /// <summary>
        /// Writes one IVDtl_Log element with the key as an attribute and each other field as a
        /// child element; LoadFromXML reads the same names, so both methods must change together.
        /// </summary>
        public void SaveAsXML(XmlWriter xmlw)
        {
            xmlw.WriteStartElement("IVDtl_Log");
            // The key is an attribute while every other value is a child element, and LoadFromXML
            // looks for it in Attributes.
            xmlw.WriteAttributeString("iIVDtl_id", m_iIVDtl_id.ToString());
            xmlw.WriteElementString("iIV_id", m_iIV_id.ToString());
            xmlw.WriteElementString("sCompanyCode", m_sCompanyCode);
            xmlw.WriteElementString("sIVNum", m_sIVNum);
            xmlw.WriteElementString("sIVDtlSN", m_sIVDtlSN);
            xmlw.WriteElementString("sItemChart", m_sItemChart);
            xmlw.WriteElementString("sItemCode", m_sItemCode);
            xmlw.WriteElementString("sIVDtlDescription", m_sIVDtlDescription);
            // Decimal ToString uses the current culture, as does Convert.ToDecimal in LoadFromXML,
            // so a value such as 1.5 round-trips only when writing and reading use the same
            // decimal separator.
            xmlw.WriteElementString("nIVDtlQty", m_nIVDtlQty.ToString());
            xmlw.WriteElementString("nIVDtlPrice", m_nIVDtlPrice.ToString());
            xmlw.WriteElementString("nIVDtlAmount", m_nIVDtlAmount.ToString());
            xmlw.WriteElementString("sIVDtlUOM", m_sIVDtlUOM);
            xmlw.WriteElementString("sUOMCode", m_sUOMCode);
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
            // Bool ToString writes "True" or "False", which Convert.ToBoolean in LoadFromXML
            // parses back.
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
        /// Fills this object from an element written by SaveAsXML, going through the property
        /// setters so null marks are applied per column; for example an empty sIVDtlRemark element
        /// marks that column null.
        /// </summary>
        public void LoadFromXML(XmlNode xmlData)
        {
            // A missing attribute makes the indexer return null and the Value access throws, so
            // the iIVDtl_id attribute is required.
            this.iIVDtl_id = ConvertToInt32(xmlData.Attributes["iIVDtl_id"].Value);
            // Each child element must be present; a missing one makes the indexer return null and
            // InnerText throws a NullReferenceException.
            this.iIV_id = ConvertToInt32(xmlData["iIV_id"].InnerText);
            this.sCompanyCode = xmlData["sCompanyCode"].InnerText;
            this.sIVNum = xmlData["sIVNum"].InnerText;
            this.sIVDtlSN = xmlData["sIVDtlSN"].InnerText;
            this.sItemChart = xmlData["sItemChart"].InnerText;
            this.sItemCode = xmlData["sItemCode"].InnerText;
            this.sIVDtlDescription = xmlData["sIVDtlDescription"].InnerText;
            // Parses with the current culture; text such as "abc" makes Convert.ToDecimal throw a
            // FormatException.
            this.nIVDtlQty = Convert.ToDecimal(xmlData["nIVDtlQty"].InnerText);
            this.nIVDtlPrice = Convert.ToDecimal(xmlData["nIVDtlPrice"].InnerText);
            this.nIVDtlAmount = Convert.ToDecimal(xmlData["nIVDtlAmount"].InnerText);
            this.sIVDtlUOM = xmlData["sIVDtlUOM"].InnerText;
            this.sUOMCode = xmlData["sUOMCode"].InnerText;
            this.nIVDtlDiscPct = Convert.ToDecimal(xmlData["nIVDtlDiscPct"].InnerText);
            this.nIVDtlDiscAmt = Convert.ToDecimal(xmlData["nIVDtlDiscAmt"].InnerText);
            this.sTaxCode = xmlData["sTaxCode"].InnerText;
            this.nIVDtlTAmt = Convert.ToDecimal(xmlData["nIVDtlTAmt"].InnerText);
            this.nIVDtlTGst = Convert.ToDecimal(xmlData["nIVDtlTGst"].InnerText);
            this.nIVDtlTTotal = Convert.ToDecimal(xmlData["nIVDtlTTotal"].InnerText);
            this.nIVDtlAAmt = Convert.ToDecimal(xmlData["nIVDtlAAmt"].InnerText);
            this.nIVDtlAGst = Convert.ToDecimal(xmlData["nIVDtlAGst"].InnerText);
            this.nIVDtlATotal = Convert.ToDecimal(xmlData["nIVDtlATotal"].InnerText);
            this.nIVDtlLAmt = Convert.ToDecimal(xmlData["nIVDtlLAmt"].InnerText);
            this.nIVDtlLGst = Convert.ToDecimal(xmlData["nIVDtlLGst"].InnerText);
            this.nIVDtlLTotal = Convert.ToDecimal(xmlData["nIVDtlLTotal"].InnerText);
            this.nIVDtlCost = Convert.ToDecimal(xmlData["nIVDtlCost"].InnerText);
            this.sIVDtlRefNum = xmlData["sIVDtlRefNum"].InnerText;
            this.iIVDtlRefLine = ConvertToInt32(xmlData["iIVDtlRefLine"].InnerText);
            this.sDocuType = xmlData["sDocuType"].InnerText;
            this.sWarehouseCode = xmlData["sWarehouseCode"].InnerText;
            this.sStockLocation = xmlData["sStockLocation"].InnerText;
            this.sStockLot = xmlData["sStockLot"].InnerText;
            this.sJobCode = xmlData["sJobCode"].InnerText;
            this.sCostCode = xmlData["sCostCode"].InnerText;
            // Accepts "True" or "False" in any letter case, as written by SaveAsXML; other text
            // makes Convert.ToBoolean throw.
            this.isIVItemInventory = Convert.ToBoolean(xmlData["isIVItemInventory"].InnerText);
            this.isIVItemRemark = Convert.ToBoolean(xmlData["isIVItemRemark"].InnerText);
            this.sIVChartDebit = xmlData["sIVChartDebit"].InnerText;
            this.sIVChartCredit = xmlData["sIVChartCredit"].InnerText;
            this.sIVChartTax = xmlData["sIVChartTax"].InnerText;
            this.sIVChartCost = xmlData["sIVChartCost"].InnerText;
            this.sIVChartStock = xmlData["sIVChartStock"].InnerText;
            this.sIVDtlRemark = xmlData["sIVDtlRemark"].InnerText;
            this.sInsert_id = xmlData["sInsert_id"].InnerText;
            this.dtInsert_dt = xmlData["dtInsert_dt"].InnerText;
            this.sLastUpdate_id = xmlData["sLastUpdate_id"].InnerText;
            this.dtLastUpdate_dt = xmlData["dtLastUpdate_dt"].InnerText;
            // Convert.ToInt16 throws an OverflowException for text outside -32768 to 32767.
            this.iConcurrency_id = Convert.ToInt16(xmlData["iConcurrency_id"].InnerText);
        }

        /// <summary>
        /// Returns one more than the largest key in the table, for example 42 when the largest
        /// existing iIVDtl_id is 41.
        /// </summary>
        public int GetNewPrimaryKey()
        {
            // Runs outside any transaction with no locking hints, so two callers reading at the
            // same moment can both get the same next key.
            string l_sSQL = "SELECT MAX(iIVDtl_id) FROM jalrabexIVDtl_Log";
            // The scalar result goes through ConvertToInt32 before the increment.
            return ConvertToInt32(VALNOLIAUtility.ExecuteScalar(l_sSQL, this.Connection)) + 1;
        }

        /// <summary>
        /// Transaction version of the next-key lookup, used by InsertSQL(SqlTransaction).
        /// </summary>
        private int GetNewPrimaryKey(SqlTransaction tr)
        {
            // UPDLOCK with HOLDLOCK keeps a lock on the range read until the transaction ends, so
            // a second transaction running the same query waits until the first commits or rolls
            // back.
            string l_sSQL = "SELECT MAX(iIVDtl_id) FROM jalrabexIVDtl_Log WITH (UPDLOCK, HOLDLOCK)";
            return ConvertToInt32(VALNOLIAUtility.ExecuteScalar(l_sSQL, tr)) + 1;
        }
    }
    #endregion //IVDtl_LogDC
}
