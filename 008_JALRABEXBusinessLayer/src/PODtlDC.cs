/*
 * Maps one row of jalrabexPODtl to fields and turns them into SQL text, reading rows through a
 * DataSet and writing through VALNOLIAUtility. Callers choose the WHERE and ORDER BY clauses by
 * setting WhereFilter and OrderByFilter before calling SelectSQL, UpdateSQL or DeleteSQL. The
 * ...ByPK methods set WhereFilter to PrimaryKey themselves and leave it set afterwards. Reading
 * runs Open and then Read repeatedly, and each Read copies the current row into the fields through
 * FillProperties; LoadByPK does the same for a single row. Inserts take a new key of
 * MAX(iPODtl_id) + 1 and start iConcurrency_id at 1, and each UpdateSQL call raises it by one.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Xml;

namespace JALRABEX.BusinessLayer
{
    /// <summary>
    /// Data-access class for one purchase-order line in jalrabexPODtl. It holds one row's values in
    /// fields and builds SELECT, INSERT, UPDATE and DELETE text from the current filters and field
    /// values.
    /// </summary>
    public class PODtlDC : ISCDDC
    {
        /// <summary>
        /// None is 0, so a new instance adds no ORDER BY until a filter is set. The value 255 makes
        /// OrderByFilterGet append VALNOLIAOrderByCustom after ORDER BY.
        /// </summary>
        public enum OrderByFilters { iPODtlLine = 1, None = 0, VALNOLIAOrderByCustom = 255 };
        /// <summary>
        /// All is 0 and is the default. Every value other than VALNOLIASelectCustom builds the same
        /// SELECT * statement.
        /// </summary>
        public enum SelectFilters { All, VALNOLIASelectCustom = 255 };
        /// <summary>
        /// Members after iPODtlLine take 2 to 7 in declared order. PrimaryKey (256) and
        /// PK_jalrabexPODtl build the same WHERE clause.
        /// </summary>
        public enum WhereFilters { iPODtlLine = 1, FK_jalrabexPODtl_jalrabexItemDtl, FK_jalrabexPODtl_jalrabexJob, FK_jalrabexPODtl_jalrabexPO, FK_jalrabexPODtl_jalrabexTax, PK_jalrabexPODtl, IX_jalrabexPODtl, None = 0, VALNOLIAWhereCustom = 255, PrimaryKey = 256 };

        /// <summary>
        /// These three start at their enums' zero values: SelectFilters.All, WhereFilters.None and
        /// OrderByFilters.None. A new instance therefore selects every row unordered until a filter
        /// is set.
        /// </summary>
        private SelectFilters m_SelectFilter;
        private WhereFilters m_WhereFilter;
        private OrderByFilters m_OrderByFilter;

        /// <summary>
        /// While true, InsertSQL overwrites m_iPODtl_id with the generated key. Set it false to
        /// insert with the id already assigned to the instance.
        /// </summary>
        private bool m_PKGenerate = true;

        /// <summary>
        /// This is the key column. Its setter, unlike the other column setters, does not call
        /// FieldToNotNull.
        /// </summary>
        private int m_iPODtl_id;
        private int m_iPODtlLine;
        /// <summary>
        /// String columns start as empty strings rather than null. The audit strings and date
        /// strings below start as null.
        /// </summary>
        private string m_sCompanyCode = "";
        private string m_sPONum = "";
        private string m_sPODtlSN = "";
        private string m_sItemCode = "";
        private string m_sPODtlDescription = "";
        private decimal m_nPODtlQty;
        private decimal m_nPODtlPrice;
        private decimal m_nPODtlAmount;
        private string m_sPODtlUOM = "";
        private string m_sUOMCode = "";
        private string m_sTaxCode = "";
        private decimal m_nPODtlTAmt;
        private decimal m_nPODtlTGst;
        private decimal m_nPODtlTTotal;
        private string m_sJobCode = "";
        private string m_sCostCode = "";
        private string m_sPODtlRemark = "";
        private bool m_isPOItemRemark;
        /// <summary>
        /// Dates are kept as strings, both as returned by FieldToDateTime and as passed to
        /// DateTimeToSQLCMDValue.
        /// </summary>
        private string m_sInsert_id;
        private string m_dtInsert_dt;
        private string m_sLastUpdate_id;
        private string m_dtLastUpdate_dt;
        private short m_iConcurrency_id;

        public PODtlDC()
        {
            // Both constructors register iPODtl_id as the only key column, because the connection
            // constructor chains to this one.
            PKFields = new string[] { "iPODtl_id" };
        }
        public PODtlDC(SqlConnection cn)
            : this()
        {
            Connection = cn;
        }
        public SelectFilters SelectFilter
        {
            get { return m_SelectFilter; }
            set { m_SelectFilter = value; }
        }
        public WhereFilters WhereFilter
        {
            get { return m_WhereFilter; }
            set { m_WhereFilter = value; }
        }
        public OrderByFilters OrderByFilter
        {
            get { return m_OrderByFilter; }
            set { m_OrderByFilter = value; }
        }
        public bool PKGenerate
        {
            get { return m_PKGenerate; }
            set { m_PKGenerate = value; }
        }
        public int iPODtl_id
        {
            get { return m_iPODtl_id; }
            set { m_iPODtl_id = value; }
        }
        public string TableName
        {
            get { return "jalrabexPODtl"; }
        }
        public int iPODtlLine
        {
            get { return m_iPODtlLine; }
            // Setters record a mark under the column name, the same name later passed to the
            // ...ToSQLCMDValue helpers. Non-string setters always mark the column not null, so
            // assigning 0 still counts as a value.
            set { m_iPODtlLine = value; FieldToNotNull("iPODtlLine"); }
        }
        public string sCompanyCode
        {
            get { return m_sCompanyCode; }
            set { m_sCompanyCode = value; FieldToNotNull("sCompanyCode"); }
        }
        public string sPONum
        {
            get { return m_sPONum; }
            set { m_sPONum = value; FieldToNotNull("sPONum"); }
        }
        public string sPODtlSN
        {
            get { return m_sPODtlSN; }
            // String setters mark the column null for null, empty or whitespace-only input and not
            // null otherwise. For example, "  " marks sPODtlSN null even though the field keeps
            // the spaces.
            set { m_sPODtlSN = value; if (value == null || value.Trim() == "") FieldToNull("sPODtlSN"); else FieldToNotNull("sPODtlSN"); }
        }
        public string sItemCode
        {
            get { return m_sItemCode; }
            set { m_sItemCode = value; if (value == null || value.Trim() == "") FieldToNull("sItemCode"); else FieldToNotNull("sItemCode"); }
        }
        public string sPODtlDescription
        {
            get { return m_sPODtlDescription; }
            set { m_sPODtlDescription = value; if (value == null || value.Trim() == "") FieldToNull("sPODtlDescription"); else FieldToNotNull("sPODtlDescription"); }
        }
        public decimal nPODtlQty
        {
            get { return m_nPODtlQty; }
            set { m_nPODtlQty = value; FieldToNotNull("nPODtlQty"); }
        }
        public decimal nPODtlPrice
        {
            get { return m_nPODtlPrice; }
            set { m_nPODtlPrice = value; FieldToNotNull("nPODtlPrice"); }
        }
        public decimal nPODtlAmount
        {
            get { return m_nPODtlAmount; }
            set { m_nPODtlAmount = value; FieldToNotNull("nPODtlAmount"); }
        }
        public string sPODtlUOM
        {
            get { return m_sPODtlUOM; }
            set { m_sPODtlUOM = value; if (value == null || value.Trim() == "") FieldToNull("sPODtlUOM"); else FieldToNotNull("sPODtlUOM"); }
        }
        public string sUOMCode
        {
            get { return m_sUOMCode; }
            set { m_sUOMCode = value; if (value == null || value.Trim() == "") FieldToNull("sUOMCode"); else FieldToNotNull("sUOMCode"); }
        }
        public string sTaxCode
        {
            get { return m_sTaxCode; }
            set { m_sTaxCode = value; if (value == null || value.Trim() == "") FieldToNull("sTaxCode"); else FieldToNotNull("sTaxCode"); }
        }
        public decimal nPODtlTAmt
        {
            get { return m_nPODtlTAmt; }
            set { m_nPODtlTAmt = value; FieldToNotNull("nPODtlTAmt"); }
        }
        public decimal nPODtlTGst
        {
            get { return m_nPODtlTGst; }
            set { m_nPODtlTGst = value; FieldToNotNull("nPODtlTGst"); }
        }
        public decimal nPODtlTTotal
        {
            get { return m_nPODtlTTotal; }
            set { m_nPODtlTTotal = value; FieldToNotNull("nPODtlTTotal"); }
        }
        public string sJobCode
        {
            get { return m_sJobCode; }
            set { m_sJobCode = value; if (value == null || value.Trim() == "") FieldToNull("sJobCode"); else FieldToNotNull("sJobCode"); }
        }
        public string sCostCode
        {
            get { return m_sCostCode; }
            set { m_sCostCode = value; if (value == null || value.Trim() == "") FieldToNull("sCostCode"); else FieldToNotNull("sCostCode"); }
        }
        public string sPODtlRemark
        {
            get { return m_sPODtlRemark; }
            set { m_sPODtlRemark = value; if (value == null || value.Trim() == "") FieldToNull("sPODtlRemark"); else FieldToNotNull("sPODtlRemark"); }
        }
        public bool isPOItemRemark
        {
            get { return m_isPOItemRemark; }
            set { m_isPOItemRemark = value; FieldToNotNull("isPOItemRemark"); }
        }
        /// <summary>
        /// Unlike the column setters above, the audit setters mark the column not null even for a
        /// null or blank value.
        /// </summary>
        public string sInsert_id
        {
            get { return m_sInsert_id; }
            set { m_sInsert_id = value; FieldToNotNull("sInsert_id"); }
        }
        public string dtInsert_dt
        {
            get { return m_dtInsert_dt; }
            set { m_dtInsert_dt = value; FieldToNotNull("dtInsert_dt"); }
        }
        public string sLastUpdate_id
        {
            get { return m_sLastUpdate_id; }
            set { m_sLastUpdate_id = value; FieldToNotNull("sLastUpdate_id"); }
        }
        public string dtLastUpdate_dt
        {
            get { return m_dtLastUpdate_dt; }
            set { m_dtLastUpdate_dt = value; FieldToNotNull("dtLastUpdate_dt"); }
        }
        public short iConcurrency_id
        {
            get { return m_iConcurrency_id; }
            set { m_iConcurrency_id = value; FieldToNotNull("iConcurrency_id"); }
        }

        /// <summary>
        /// Leaves WhereFilter set to PrimaryKey after returning. Later SelectSQL, UpdateSQL or
        /// DeleteSQL calls on this instance also target this key unless the filter is changed.
        /// </summary>
        public virtual void LoadByPK(int iPK)
        {
            WhereFilter = WhereFilters.PrimaryKey;
            iPODtl_id = iPK;
            m_DataSet = VALNOLIAUtility.getDataSet(SelectSQL(), Connection);
            m_TotalRows = m_DataSet.Tables[0].Rows.Count;
            // Only exactly one matching row selects index 0. Zero rows, or more than one, set the
            // index to -1 before FillProperties runs.
            if (m_TotalRows == 1) iDataTableIndex = 0; else iDataTableIndex = -1;
            FillProperties();
        }
        /// <summary>
        /// InsertSQL() queries MAX(iPODtl_id) on the connection before building the statement. The
        /// new key and iConcurrency_id are therefore already set on this instance when the insert
        /// runs.
        /// </summary>
        public virtual void Insert()
        {
            VALNOLIAUtility.ExecuteNonQuery(InsertSQL(), Connection);
        }
        /// <summary>
        /// Writes the field values already on the instance over the row with this key. UpdateSQL
        /// also raises iConcurrency_id by one on the instance.
        /// </summary>
        public virtual void UpdateByPK(int iPK)
        {
            WhereFilter = WhereFilters.PrimaryKey;
            iPODtl_id = iPK;
            VALNOLIAUtility.ExecuteNonQuery(UpdateSQL(), Connection);
        }
        public virtual void DeleteByPK(int iPK)
        {
            WhereFilter = WhereFilters.PrimaryKey;
            iPODtl_id = iPK;
            VALNOLIAUtility.ExecuteNonQuery(DeleteSQL(), Connection);
        }
        /// <summary>
        /// Runs DeleteSQL with whatever WhereFilter and key fields are currently set. DeleteByPK,
        /// by contrast, sets both itself.
        /// </summary>
        public virtual void Delete(bool isZeroRowsOK)
        {
            VALNOLIAUtility.ExecuteNonQuery(DeleteSQL(), Connection);
        }
        public void Open(bool isUseBuffer)
        {
            // Resets the cursor so that the first Read returns the first row of the new result.
            iDataTableIndex = 0;
            if (isUseBuffer) m_DataSet = VALNOLIAUtility.getDataSetBuffer(SelectSQL(), Connection);
            else m_DataSet = VALNOLIAUtility.getDataSet(SelectSQL(), Connection);
            m_TotalRows = m_DataSet.Tables[0].Rows.Count;
        }
        /// <summary>
        /// Needs a DataSet from Open, LoadByPK or GetDataSet first. Each true return copies the row
        /// at the cursor into the fields, then advances the cursor. With 3 rows, calls return true
        /// at indexes 0, 1 and 2 and false on the fourth call.
        /// </summary>
        public Boolean Read()
        {
            if (iDataTableIndex > (m_DataSet.Tables[0].Rows.Count - 1)) return false;
            else
            {
                FillProperties();
                iDataTableIndex++;
                return true;
            }
        }
        /// <summary>
        /// Replaces the held DataSet but leaves the Read cursor and RowCount unchanged.
        /// </summary>
        public DataSet GetDataSet()
        {
            m_DataSet = VALNOLIAUtility.getDataSet(SelectSQL(), Connection);
            return m_DataSet;
        }
        /// <summary>
        /// A custom select filter returns VALNOLIASelectCustom as the whole statement, so the where
        /// and order filters are ignored.
        /// </summary>
        public override string SelectSQL()
        {
            switch (m_SelectFilter)
            {
                case SelectFilters.VALNOLIASelectCustom: return VALNOLIASelectCustom;
            }

            // WhereFilterGet and OrderByFilterGet each return text starting with a space, or an
            // empty string. Their results can therefore be appended directly after the table name.
            string sSQL = "";

            switch (m_SelectFilter)
            {
                default:
                    sSQL += "SELECT * " +
                            "FROM jalrabexPODtl " +
                            WhereFilterGet() +
                            OrderByFilterGet();
                    break;
            }

            return sSQL;
        }
        public override string InsertSQL()
        {
            return InsertSQL(GetNewPrimaryKey());
        }
        /// <summary>
        /// Only the key lookup runs inside tr. The returned text is executed separately by the
        /// caller.
        /// </summary>
        public override string InsertSQL(SqlTransaction tr)
        {
            return InsertSQL(GetNewPrimaryKey(tr));
        }
        /// <summary>
        /// Takes the key from the caller. InsertSQL() and InsertSQL(tr) supply MAX(iPODtl_id) + 1
        /// through GetNewPrimaryKey.
        /// </summary>
        public override string InsertSQL(int iNextID)
        {
            string sSQL;

            // A new row always starts at concurrency 1. It is set through the property so the
            // column is marked not null.
            iConcurrency_id = 1;

            // When PKGenerate is false, iNextID is not used and the iPODtl_id already on the
            // instance is inserted.
            if (m_PKGenerate) m_iPODtl_id = iNextID;

            // The column list and the VALUES list are in the same order and must stay paired entry
            // for entry.
            sSQL = "INSERT INTO jalrabexPODtl (";
            sSQL += "iPODtl_id";
            sSQL += ", iPODtlLine";
            sSQL += ", sCompanyCode";
            sSQL += ", sPONum";
            sSQL += ", sPODtlSN";
            sSQL += ", sItemCode";
            sSQL += ", sPODtlDescription";
            sSQL += ", nPODtlQty";
            sSQL += ", nPODtlPrice";
            sSQL += ", nPODtlAmount";
            sSQL += ", sPODtlUOM";
            sSQL += ", sUOMCode";
            sSQL += ", sTaxCode";
            sSQL += ", nPODtlTAmt";
            sSQL += ", nPODtlTGst";
            sSQL += ", nPODtlTTotal";
            sSQL += ", sJobCode";
            sSQL += ", sCostCode";
            sSQL += ", sPODtlRemark";
            sSQL += ", isPOItemRemark";
            sSQL += ", sInsert_id";
            sSQL += ", dtInsert_dt";
            sSQL += ", sLastUpdate_id";
            sSQL += ", dtLastUpdate_dt";
            sSQL += ", iConcurrency_id";
            sSQL += ") VALUES (";
            // The key is appended as a plain integer rather than through a SQLCMDValue helper.
            sSQL += m_iPODtl_id;
            sSQL += ", " + Int32ToSQLCMDValue("iPODtlLine", iPODtlLine);
            sSQL += ", " + StringToSQLCMDValue("sCompanyCode", sCompanyCode);
            sSQL += ", " + StringToSQLCMDValue("sPONum", sPONum);
            sSQL += ", " + StringToSQLCMDValue("sPODtlSN", sPODtlSN);
            sSQL += ", " + StringToSQLCMDValue("sItemCode", sItemCode);
            sSQL += ", " + StringToSQLCMDValue("sPODtlDescription", sPODtlDescription);
            sSQL += ", " + DoubleToSQLCMDValue("nPODtlQty", nPODtlQty);
            sSQL += ", " + DoubleToSQLCMDValue("nPODtlPrice", nPODtlPrice);
            sSQL += ", " + DoubleToSQLCMDValue("nPODtlAmount", nPODtlAmount);
            sSQL += ", " + StringToSQLCMDValue("sPODtlUOM", sPODtlUOM);
            sSQL += ", " + StringToSQLCMDValue("sUOMCode", sUOMCode);
            sSQL += ", " + StringToSQLCMDValue("sTaxCode", sTaxCode);
            sSQL += ", " + DoubleToSQLCMDValue("nPODtlTAmt", nPODtlTAmt);
            sSQL += ", " + DoubleToSQLCMDValue("nPODtlTGst", nPODtlTGst);
            sSQL += ", " + DoubleToSQLCMDValue("nPODtlTTotal", nPODtlTTotal);
            sSQL += ", " + StringToSQLCMDValue("sJobCode", sJobCode);
            sSQL += ", " + StringToSQLCMDValue("sCostCode", sCostCode);
            sSQL += ", " + StringToSQLCMDValue("sPODtlRemark", sPODtlRemark);
            sSQL += ", " + BoolToSQLCMDValue("isPOItemRemark", isPOItemRemark);
            sSQL += ", " + StringToSQLCMDValue("sInsert_id", sInsert_id);
            sSQL += ", " + DateTimeToSQLCMDValue("dtInsert_dt", dtInsert_dt);
            sSQL += ", " + StringToSQLCMDValue("sLastUpdate_id", sLastUpdate_id);
            sSQL += ", " + DateTimeToSQLCMDValue("dtLastUpdate_dt", dtLastUpdate_dt);
            sSQL += ", " + Int16ToSQLCMDValue("iConcurrency_id", iConcurrency_id);
            sSQL += ")";

            return sSQL;
        }
        public override string UpdateSQL()
        {
            string sSQL;

            // Raised before the text is built, so a row loaded with 3 is written with 4. Every
            // call raises it, even if the returned statement is never run.
            iConcurrency_id += 1;

            // iPODtl_id is not in the SET list. The row to change comes only from WhereFilterGet.
            sSQL = "UPDATE jalrabexPODtl SET ";
            sSQL += "iPODtlLine = " + Int32ToSQLCMDValue("iPODtlLine", iPODtlLine) + ", ";
            sSQL += "sCompanyCode = " + StringToSQLCMDValue("sCompanyCode", sCompanyCode) + ", ";
            sSQL += "sPONum = " + StringToSQLCMDValue("sPONum", sPONum) + ", ";
            sSQL += "sPODtlSN = " + StringToSQLCMDValue("sPODtlSN", sPODtlSN) + ", ";
            sSQL += "sItemCode = " + StringToSQLCMDValue("sItemCode", sItemCode) + ", ";
            sSQL += "sPODtlDescription = " + StringToSQLCMDValue("sPODtlDescription", sPODtlDescription) + ", ";
            sSQL += "nPODtlQty = " + DoubleToSQLCMDValue("nPODtlQty", nPODtlQty) + ", ";
            sSQL += "nPODtlPrice = " + DoubleToSQLCMDValue("nPODtlPrice", nPODtlPrice) + ", ";
            sSQL += "nPODtlAmount = " + DoubleToSQLCMDValue("nPODtlAmount", nPODtlAmount) + ", ";
            sSQL += "sPODtlUOM = " + StringToSQLCMDValue("sPODtlUOM", sPODtlUOM) + ", ";
            sSQL += "sUOMCode = " + StringToSQLCMDValue("sUOMCode", sUOMCode) + ", ";
            sSQL += "sTaxCode = " + StringToSQLCMDValue("sTaxCode", sTaxCode) + ", ";
            sSQL += "nPODtlTAmt = " + DoubleToSQLCMDValue("nPODtlTAmt", nPODtlTAmt) + ", ";
            sSQL += "nPODtlTGst = " + DoubleToSQLCMDValue("nPODtlTGst", nPODtlTGst) + ", ";
            sSQL += "nPODtlTTotal = " + DoubleToSQLCMDValue("nPODtlTTotal", nPODtlTTotal) + ", ";
            sSQL += "sJobCode = " + StringToSQLCMDValue("sJobCode", sJobCode) + ", ";
            sSQL += "sCostCode = " + StringToSQLCMDValue("sCostCode", sCostCode) + ", ";
            sSQL += "sPODtlRemark = " + StringToSQLCMDValue("sPODtlRemark", sPODtlRemark) + ", ";
            sSQL += "isPOItemRemark = " + BoolToSQLCMDValue("isPOItemRemark", isPOItemRemark) + ", ";
            sSQL += "sInsert_id = " + StringToSQLCMDValue("sInsert_id", sInsert_id) + ", ";
            sSQL += "dtInsert_dt = " + DateTimeToSQLCMDValue("dtInsert_dt", dtInsert_dt) + ", ";
            sSQL += "sLastUpdate_id = " + StringToSQLCMDValue("sLastUpdate_id", sLastUpdate_id) + ", ";
            sSQL += "dtLastUpdate_dt = " + DateTimeToSQLCMDValue("dtLastUpdate_dt", dtLastUpdate_dt) + ", ";
            sSQL += "iConcurrency_id = " + Int16ToSQLCMDValue("iConcurrency_id", iConcurrency_id) + ", ";
            sSQL = sSQL.Substring(0, sSQL.Length - 2) + // delete ", " on the last field
                   WhereFilterGet();

            return sSQL;
        }
        public override string DeleteSQL()
        {
            string sSQL;

            // With WhereFilters.None the WHERE part is empty, so the statement deletes every row
            // of the table.
            sSQL = "DELETE FROM jalrabexPODtl ";
            sSQL += WhereFilterGet();

            return sSQL;
        }
        /// <summary>
        /// Builds the clause from the field values at call time, so the fields a filter reads must
        /// be set first. For example, FK_jalrabexPODtl_jalrabexPO with sCompanyCode X and sPONum Y
        /// gives WHERE sCompanyCode = 'X' AND sPONum = 'Y'.
        /// </summary>
        public string WhereFilterGet()
        {
            switch (m_WhereFilter)
            {
                // Numeric filters concatenate the int directly. String values pass through
                // ConvertStringForSQL and are wrapped in quotes.
                case WhereFilters.iPODtlLine: return " WHERE iPODtlLine = " + iPODtlLine;
                // Only sItemCode here is written as an N'' Unicode literal; the other string
                // filters use plain quotes.
                case WhereFilters.FK_jalrabexPODtl_jalrabexItemDtl: return " WHERE sCompanyCode = '" + ConvertStringForSQL(sCompanyCode) + "' AND sItemCode = N'" + ConvertStringForSQL(sItemCode) + "'";
                case WhereFilters.FK_jalrabexPODtl_jalrabexJob: return " WHERE sJobCode = '" + ConvertStringForSQL(sJobCode) + "'";
                case WhereFilters.FK_jalrabexPODtl_jalrabexPO: return " WHERE sCompanyCode = '" + ConvertStringForSQL(sCompanyCode) + "' AND sPONum = '" + ConvertStringForSQL(sPONum) + "'";
                case WhereFilters.FK_jalrabexPODtl_jalrabexTax: return " WHERE sTaxCode = '" + ConvertStringForSQL(sTaxCode) + "'";
                case WhereFilters.PK_jalrabexPODtl: return " WHERE iPODtl_id = " + iPODtl_id;
                case WhereFilters.IX_jalrabexPODtl: return " WHERE iPODtlLine = " + iPODtlLine + " AND sCompanyCode = '" + ConvertStringForSQL(sCompanyCode) + "' AND sPONum = '" + ConvertStringForSQL(sPONum) + "'";
                // The custom text follows a single space, so it must carry its own WHERE keyword.
                case WhereFilters.VALNOLIAWhereCustom: return " " + VALNOLIAWhereCustom;
                case WhereFilters.PrimaryKey: return " WHERE iPODtl_id = " + iPODtl_id;
                case WhereFilters.None: return "";
                // Any value not listed above, such as a cast integer, yields a clause that matches
                // no row.
                default: return " WHERE 0 = 1";
            }
        }
        public string OrderByFilterGet()
        {
            switch (m_OrderByFilter)
            {
                case OrderByFilters.iPODtlLine: return " ORDER BY iPODtlLine";
                // Here the custom text follows ORDER BY, so it holds only the column list, unlike
                // the custom WHERE text.
                case OrderByFilters.VALNOLIAOrderByCustom: return " ORDER BY " + VALNOLIAOrderByCustom;

                default: return "";
            }
        }
        /// <summary>
        /// Counts the rows from the last LoadByPK or Open, not from GetDataSet.
        /// </summary>
        public int RowCount()
        {
            return m_TotalRows;
        }
        private void FillProperties()
        {
            // Calls AllFieldToNull first. The fields below are then assigned directly and bypass
            // the setters, so FieldToNull and FieldToNotNull are not called for them.
            AllFieldToNull();
            m_iPODtl_id = FieldToInt32("iPODtl_id");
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
        public void SaveAsXML(XmlWriter xmlw)
        {
            // Writes the key as an attribute and every other field as a child element. LoadFromXML
            // reads the same names back.
            xmlw.WriteStartElement("PODtl");

            xmlw.WriteAttributeString("iPODtl_id", m_iPODtl_id.ToString());
            xmlw.WriteElementString("iPODtlLine", m_iPODtlLine.ToString());
            xmlw.WriteElementString("sCompanyCode", m_sCompanyCode);
            xmlw.WriteElementString("sPONum", m_sPONum);
            xmlw.WriteElementString("sPODtlSN", m_sPODtlSN);
            xmlw.WriteElementString("sItemCode", m_sItemCode);
            xmlw.WriteElementString("sPODtlDescription", m_sPODtlDescription);
            // Numbers are written with ToString in the current culture, which Convert.ToDecimal in
            // LoadFromXML also uses. Both ends therefore need the same culture.
            xmlw.WriteElementString("nPODtlQty", m_nPODtlQty.ToString());
            xmlw.WriteElementString("nPODtlPrice", m_nPODtlPrice.ToString());
            xmlw.WriteElementString("nPODtlAmount", m_nPODtlAmount.ToString());
            xmlw.WriteElementString("sPODtlUOM", m_sPODtlUOM);
            xmlw.WriteElementString("sUOMCode", m_sUOMCode);
            xmlw.WriteElementString("sTaxCode", m_sTaxCode);
            xmlw.WriteElementString("nPODtlTAmt", m_nPODtlTAmt.ToString());
            xmlw.WriteElementString("nPODtlTGst", m_nPODtlTGst.ToString());
            xmlw.WriteElementString("nPODtlTTotal", m_nPODtlTTotal.ToString());
            xmlw.WriteElementString("sJobCode", m_sJobCode);
            xmlw.WriteElementString("sCostCode", m_sCostCode);
            xmlw.WriteElementString("sPODtlRemark", m_sPODtlRemark);
            xmlw.WriteElementString("isPOItemRemark", m_isPOItemRemark.ToString());
            xmlw.WriteElementString("sInsert_id", m_sInsert_id);
            xmlw.WriteElementString("dtInsert_dt", m_dtInsert_dt);
            xmlw.WriteElementString("sLastUpdate_id", m_sLastUpdate_id);
            xmlw.WriteElementString("dtLastUpdate_dt", m_dtLastUpdate_dt);
            xmlw.WriteElementString("iConcurrency_id", m_iConcurrency_id.ToString());

            xmlw.WriteEndElement();
        }
        /// <summary>
        /// Assigns through the property setters, so the null marks follow the text: an empty
        /// element marks a string column null. XmlNode's indexer returns null for a missing child
        /// element, so any absent element throws NullReferenceException.
        /// </summary>
        public void LoadFromXML(XmlNode xmlData)
        {
            // With PKGenerate true, a later InsertSQL replaces this id with a new key.
            iPODtl_id = ConvertToInt32(xmlData.Attributes["iPODtl_id"].Value);
            iPODtlLine = ConvertToInt32(xmlData["iPODtlLine"].InnerText);
            sCompanyCode = xmlData["sCompanyCode"].InnerText;
            sPONum = xmlData["sPONum"].InnerText;
            sPODtlSN = xmlData["sPODtlSN"].InnerText;
            sItemCode = xmlData["sItemCode"].InnerText;
            sPODtlDescription = xmlData["sPODtlDescription"].InnerText;
            nPODtlQty = Convert.ToDecimal(xmlData["nPODtlQty"].InnerText);
            nPODtlPrice = Convert.ToDecimal(xmlData["nPODtlPrice"].InnerText);
            nPODtlAmount = Convert.ToDecimal(xmlData["nPODtlAmount"].InnerText);
            sPODtlUOM = xmlData["sPODtlUOM"].InnerText;
            sUOMCode = xmlData["sUOMCode"].InnerText;
            sTaxCode = xmlData["sTaxCode"].InnerText;
            nPODtlTAmt = Convert.ToDecimal(xmlData["nPODtlTAmt"].InnerText);
            nPODtlTGst = Convert.ToDecimal(xmlData["nPODtlTGst"].InnerText);
            nPODtlTTotal = Convert.ToDecimal(xmlData["nPODtlTTotal"].InnerText);
            sJobCode = xmlData["sJobCode"].InnerText;
            sCostCode = xmlData["sCostCode"].InnerText;
            sPODtlRemark = xmlData["sPODtlRemark"].InnerText;
            isPOItemRemark = Convert.ToBoolean(xmlData["isPOItemRemark"].InnerText);
            sInsert_id = xmlData["sInsert_id"].InnerText;
            dtInsert_dt = xmlData["dtInsert_dt"].InnerText;
            sLastUpdate_id = xmlData["sLastUpdate_id"].InnerText;
            dtLastUpdate_dt = xmlData["dtLastUpdate_dt"].InnerText;
            iConcurrency_id = Convert.ToInt16(xmlData["iConcurrency_id"].InnerText);
        }
        /// <summary>
        /// Returns one more than the largest key; for example, it returns 42 when MAX(iPODtl_id) is
        /// 41.
        /// </summary>
        public Int32 GetNewPrimaryKey()
        {
            string sSQL = "SELECT MAX(iPODtl_id) FROM jalrabexPODtl";
            return ConvertToInt32(VALNOLIAUtility.ExecuteScalar(sSQL, Connection)) + 1;
        }
        /// <summary>
        /// Runs the same query through the transaction, so the MAX read is part of that
        /// transaction.
        /// </summary>
        private Int32 GetNewPrimaryKey(SqlTransaction tr)
        {
            string sSQL = "SELECT MAX(iPODtl_id) FROM jalrabexPODtl";
            return ConvertToInt32(VALNOLIAUtility.ExecuteScalar(sSQL, tr)) + 1;
        }
    }
}
