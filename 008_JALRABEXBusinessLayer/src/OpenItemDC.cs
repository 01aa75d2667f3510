/*
 * Maps rows of the jalrabexOpenItem table onto one object whose properties hold one row at a time,
 * and builds SELECT, INSERT, UPDATE and DELETE text for it by concatenating SQL. Three filter
 * fields choose the WHERE clause, the ORDER BY clause and whether a custom SELECT is used. Every
 * SQL builder therefore depends on the filters and field values set before it is called. Reads go
 * through Open followed by repeated Read calls, or through LoadByPK, and each copies the current
 * DataSet row into the fields through FillProperties. Writes send the built text through
 * VALNOLIAUtility on Connection, and the same fields can be written to and read back from XML.
 */
using System;
using System.Xml;
using System.Data.SqlClient;
using System.Data;

namespace JALRABEX.BusinessLayer
{
    /// <summary>
    /// Setters pass their column name to FieldToNotNull, or to FieldToNull for blank optional
    /// strings. FillProperties instead calls AllFieldToNull and then writes the backing fields
    /// directly, so loading a row never runs the setters.
    /// </summary>
    public class OpenItemDC : ISCDDC
    {
        /// <summary>
        /// The PrimaryKey and PK_jalrabexOpenItem values, and sCompanyCode and the company FK
        /// value, build identical clauses. 255 and 256 select the custom and key paths.
        /// </summary>
        public enum WhereFilters
        {
            sCompanyCode  = 1,
            FK_jalrabexOpenItem_jalrabexCompany = 2,
            FK_jalrabexOpenItem_jalrabexCurrency = 3,
            FK_jalrabexOpenItem_jalrabexJob = 4,
            FK_jalrabexOpenItem_jalrabexTax = 5,
            PK_jalrabexOpenItem = 6,
            /// <summary>
            /// None is the default enum value, so a new object has no WHERE clause. SelectSQL then
            /// returns every row, and UpdateSQL or DeleteSQL apply to every row, until a filter is
            /// set.
            /// </summary>
            None          = 0,
            /// <summary>
            /// WhereFilterGet puts the VALNOLIAWhereCustom string after a single space, so that
            /// string must include its own WHERE keyword.
            /// </summary>
            VALNOLIAWhereCustom = 255,
            PrimaryKey    = 256
        }

        /// <summary>
        /// For VALNOLIAOrderByCustom, OrderByFilterGet adds the ORDER BY keyword itself, which
        /// differs from the custom WHERE path.
        /// </summary>
        public enum OrderByFilters
        {
            sCompanyCode  = 1,
            None          = 0,
            VALNOLIAOrderByCustom = 255
        }

        public enum SelectFilters
        {
            /// <summary>
            /// All is 0 and is the default. Every value except VALNOLIASelectCustom gives SELECT *
            /// with the current WHERE and ORDER BY filters.
            /// </summary>
            All,
            VALNOLIASelectCustom = 255
        }

        private SelectFilters m_SelectFilter;
        private WhereFilters m_WhereFilter;
        private OrderByFilters m_OrderByFilter;

        /// <summary>
        /// When true, InsertSQL(int) replaces m_iOpenItem_id with the key it is passed. When false,
        /// the id already on the object is inserted and the passed key is ignored.
        /// </summary>
        private bool m_PKGenerate = true;

        // Primary Key(s)
        private int m_iOpenItem_id;

        // Fields
        private string m_sCompanyCode = "";
        private string m_sChartCode = "";
        private bool m_isDebit;
        /// <summary>
        /// Both date columns are kept as strings and start as null, unlike the string columns,
        /// which start empty. DateTimeToSQLCMDValue formats them only when SQL is built.
        /// </summary>
        private string m_dtGLPostDate;
        private string m_dtGLDate;
        private string m_sDocuType = "";
        private string m_sDocuNum = "";
        private string m_sDocuRef = "";
        private string m_sBPCode = "";
        private string m_sGLName = "";
        private string m_sGLDescription = "";
        private string m_sCurrencyCode = "";
        /// <summary>
        /// The amount and rate fields start at 0 until they are set or loaded.
        /// </summary>
        private decimal m_nExchange;
        private decimal m_nTAmt;
        private decimal m_nAAmt;
        private decimal m_nLAmt;
        private string m_sTaxCode = "";
        private decimal m_nTaxTAmt;
        private decimal m_nTaxAAmt;
        private decimal m_nTaxLAmt;
        private string m_sJobCode = "";
        private string m_sInsert_id;
        private string m_dtInsert_dt;
        private string m_sLastUpdate_id;
        private string m_dtLastUpdate_dt;
        /// <summary>
        /// InsertSQL(int) sets this to 1, and each UpdateSQL call raises it by one.
        /// </summary>
        private short m_iConcurrency_id;

        // Constructors ///////////////////////////////////
        public OpenItemDC()
        {
            // PKFields lists the key column names. The connection constructor chains to this one,
            // so both constructors set it.
            PKFields = new string[]{
                "iOpenItem_id"
            };
        }

        public OpenItemDC(SqlConnection cn) : this()
        {
            // Every SQL helper below runs against this connection. LoadByPK, Open and the write
            // methods need it set first.
            this.Connection = cn;
        }

        // Accessors //////////////////////////////////////
        public SelectFilters SelectFilter
        {
            set
            {
                m_SelectFilter = value;
            }
            get
            {
                return m_SelectFilter;
            }
        }

        public WhereFilters WhereFilter
        {
            set
            {
                m_WhereFilter = value;
            }
            get
            {
                return m_WhereFilter;
            }
        }

        public OrderByFilters OrderByFilter
        {
            set
            {
                m_OrderByFilter = value;
            }
            get
            {
                return m_OrderByFilter;
            }
        }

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

        // Primary Key(s) Accessors ///////////////////////
        public int iOpenItem_id
        {
            set
            {
                m_iOpenItem_id = value;
            }
            get
            {
                return m_iOpenItem_id;
            }
        }

        // Table Name /////////////////////////////////////
        public string TableName
        {
            get
            {
                return "jalrabexOpenItem";
            }
        }

        // Fields Accessors ///////////////////////////////
        public string sCompanyCode
        {
            set
            {
                m_sCompanyCode = value;
                // Required columns always call FieldToNotNull, even when the new value is an empty
                // string.
                FieldToNotNull("sCompanyCode");
            }
            get
            {
                return m_sCompanyCode;
            }
        }

        public string sChartCode
        {
            set
            {
                m_sChartCode = value;
                FieldToNotNull("sChartCode");
            }
            get
            {
                return m_sChartCode;
            }
        }

        public bool isDebit
        {
            set
            {
                m_isDebit = value;
                FieldToNotNull("isDebit");
            }
            get
            {
                return m_isDebit;
            }
        }

        public string dtGLPostDate
        {
            set
            {
                m_dtGLPostDate = value;
                FieldToNotNull("dtGLPostDate");
            }
            get
            {
                return m_dtGLPostDate;
            }
        }

        public string dtGLDate
        {
            set
            {
                m_dtGLDate = value;
                FieldToNotNull("dtGLDate");
            }
            get
            {
                return m_dtGLDate;
            }
        }

        public string sDocuType
        {
            set
            {
                m_sDocuType = value;
                FieldToNotNull("sDocuType");
            }
            get
            {
                return m_sDocuType;
            }
        }

        public string sDocuNum
        {
            set
            {
                m_sDocuNum = value;
                // A null or whitespace-only value such as "  " calls FieldToNull instead. The
                // backing field still keeps exactly what was passed.
                if (value == null || value.Trim() == "")
                    FieldToNull("sDocuNum");
                else
                    FieldToNotNull("sDocuNum");
            }
            get
            {
                return m_sDocuNum;
            }
        }

        public string sDocuRef
        {
            set
            {
                m_sDocuRef = value;
                if (value == null || value.Trim() == "")
                    FieldToNull("sDocuRef");
                else
                    FieldToNotNull("sDocuRef");
            }
            get
            {
                return m_sDocuRef;
            }
        }

        public string sBPCode
        {
            set
            {
                m_sBPCode = value;
                if (value == null || value.Trim() == "")
                    FieldToNull("sBPCode");
                else
                    FieldToNotNull("sBPCode");
            }
            get
            {
                return m_sBPCode;
            }
        }

        public string sGLName
        {
            set
            {
                m_sGLName = value;
                if (value == null || value.Trim() == "")
                    FieldToNull("sGLName");
                else
                    FieldToNotNull("sGLName");
            }
            get
            {
                return m_sGLName;
            }
        }

        public string sGLDescription
        {
            set
            {
                m_sGLDescription = value;
                if (value == null || value.Trim() == "")
                    FieldToNull("sGLDescription");
                else
                    FieldToNotNull("sGLDescription");
            }
            get
            {
                return m_sGLDescription;
            }
        }

        public string sCurrencyCode
        {
            set
            {
                m_sCurrencyCode = value;
                FieldToNotNull("sCurrencyCode");
            }
            get
            {
                return m_sCurrencyCode;
            }
        }

        public decimal nExchange
        {
            set
            {
                m_nExchange = value;
                FieldToNotNull("nExchange");
            }
            get
            {
                return m_nExchange;
            }
        }

        public decimal nTAmt
        {
            set
            {
                m_nTAmt = value;
                FieldToNotNull("nTAmt");
            }
            get
            {
                return m_nTAmt;
            }
        }

        public decimal nAAmt
        {
            set
            {
                m_nAAmt = value;
                FieldToNotNull("nAAmt");
            }
            get
            {
                return m_nAAmt;
            }
        }

        public decimal nLAmt
        {
            set
            {
                m_nLAmt = value;
                FieldToNotNull("nLAmt");
            }
            get
            {
                return m_nLAmt;
            }
        }

        public string sTaxCode
        {
            set
            {
                m_sTaxCode = value;
                if (value == null || value.Trim() == "")
                    FieldToNull("sTaxCode");
                else
                    FieldToNotNull("sTaxCode");
            }
            get
            {
                return m_sTaxCode;
            }
        }

        public decimal nTaxTAmt
        {
            set
            {
                m_nTaxTAmt = value;
                FieldToNotNull("nTaxTAmt");
            }
            get
            {
                return m_nTaxTAmt;
            }
        }

        public decimal nTaxAAmt
        {
            set
            {
                m_nTaxAAmt = value;
                FieldToNotNull("nTaxAAmt");
            }
            get
            {
                return m_nTaxAAmt;
            }
        }

        public decimal nTaxLAmt
        {
            set
            {
                m_nTaxLAmt = value;
                FieldToNotNull("nTaxLAmt");
            }
            get
            {
                return m_nTaxLAmt;
            }
        }

        public string sJobCode
        {
            set
            {
                m_sJobCode = value;
                if (value == null || value.Trim() == "")
                    FieldToNull("sJobCode");
                else
                    FieldToNotNull("sJobCode");
            }
            get
            {
                return m_sJobCode;
            }
        }

        public string sInsert_id
        {
            set
            {
                m_sInsert_id = value;
                FieldToNotNull("sInsert_id");
            }
            get
            {
                return m_sInsert_id;
            }
        }

        public string dtInsert_dt
        {
            set
            {
                m_dtInsert_dt = value;
                FieldToNotNull("dtInsert_dt");
            }
            get
            {
                return m_dtInsert_dt;
            }
        }

        public string sLastUpdate_id
        {
            set
            {
                m_sLastUpdate_id = value;
                FieldToNotNull("sLastUpdate_id");
            }
            get
            {
                return m_sLastUpdate_id;
            }
        }

        public string dtLastUpdate_dt
        {
            set
            {
                m_dtLastUpdate_dt = value;
                FieldToNotNull("dtLastUpdate_dt");
            }
            get
            {
                return m_dtLastUpdate_dt;
            }
        }

        public short iConcurrency_id
        {
            set
            {
                m_iConcurrency_id = value;
                FieldToNotNull("iConcurrency_id");
            }
            get
            {
                return m_iConcurrency_id;
            }
        }

        /// <summary>
        /// Sets the filter and the key, then queries. Exactly one row points the read index at row
        /// 0. Any other count, including zero, leaves it at -1 before FillProperties runs.
        /// WhereFilter stays PrimaryKey afterwards, so later SelectSQL, UpdateSQL or DeleteSQL
        /// calls still target this id.
        /// </summary>
        public virtual void LoadByPK(int iPK)
        {
            WhereFilter = WhereFilters.PrimaryKey;
            iOpenItem_id = iPK;
            m_DataSet = VALNOLIAUtility.getDataSet(SelectSQL(), Connection);
            m_TotalRows = m_DataSet.Tables[0].Rows.Count;
            if (m_TotalRows == 1)
                iDataTableIndex = 0;
            else
                iDataTableIndex = -1;
            FillProperties();
        }

        public virtual void Insert()
        {
            // InsertSQL() first reads MAX(iOpenItem_id) on Connection outside any transaction. It
            // then writes the new id and an iConcurrency_id of 1 onto this object before the
            // INSERT runs.
            VALNOLIAUtility.ExecuteNonQuery(InsertSQL(), Connection);
        }

        public virtual void UpdateByPK(int iPK)
        {
            // The key must be assigned before UpdateSQL, because WhereFilterGet reads
            // m_iOpenItem_id while the statement is built. UpdateSQL also raises iConcurrency_id
            // on this object.
            WhereFilter = WhereFilters.PrimaryKey;
            iOpenItem_id = iPK;
            VALNOLIAUtility.ExecuteNonQuery(UpdateSQL(), Connection);
        }

        public virtual void DeleteByPK(int iPK)
        {
            // Like UpdateByPK, this leaves WhereFilter set to PrimaryKey for any later calls.
            WhereFilter = WhereFilters.PrimaryKey;
            iOpenItem_id = iPK;
            VALNOLIAUtility.ExecuteNonQuery(DeleteSQL(), Connection);
        }

        public virtual void Delete(bool isZeroRowsOK)
        {
            // Deletes whatever the current WhereFilter selects. With None, DeleteSQL has no WHERE
            // clause.
            VALNOLIAUtility.ExecuteNonQuery(DeleteSQL(), Connection);
        }

        public void Open(bool isUseBuffer)
        {
            // Resets the cursor so the first Read after Open fills from row 0.
            iDataTableIndex = 0;
            // The buffered path uses getDataSetBuffer and the other uses getDataSet. Both pass the
            // same SelectSQL text and connection.
            if (isUseBuffer)
                m_DataSet = VALNOLIAUtility.getDataSetBuffer(SelectSQL(), Connection);
            else
                m_DataSet = VALNOLIAUtility.getDataSet(SelectSQL(), Connection);
            m_TotalRows = m_DataSet.Tables[0].Rows.Count;
        }

        public bool Read()
        {
            // Open must run first. With 2 rows: index 0 fills row 0 and moves to 1; index 1 fills
            // row 1 and moves to 2; then 2 > 1 returns false. An empty table returns false on the
            // first call.
            if (iDataTableIndex > m_DataSet.Tables[0].Rows.Count - 1)
                return false;
            else
            {
                FillProperties();
                iDataTableIndex++;
                return true;
            }
        }

        public DataSet GetDataSet()
        {
            // Replaces m_DataSet only. iDataTableIndex and m_TotalRows keep their earlier values,
            // so RowCount and Read do not reflect this new set.
            m_DataSet = VALNOLIAUtility.getDataSet(SelectSQL(), Connection);
            return m_DataSet;
        }

        // SQL ////////////////////////////////////////////

        public override string SelectSQL()
        {
            switch (m_SelectFilter)
            {
                case SelectFilters.VALNOLIASelectCustom:
                    // The custom SELECT text is returned as is, and the WHERE and ORDER BY filters
                    // are not appended.
                    return VALNOLIASelectCustom;
            }
            // With both filters set to sCompanyCode and sCompanyCode "AB", this gives "SELECT *
            // FROM jalrabexOpenItem  WHERE sCompanyCode = 'AB' ORDER BY sCompanyCode".
            return "SELECT * FROM jalrabexOpenItem " + WhereFilterGet() + OrderByFilterGet();
        }

        public override string InsertSQL()
        {
            // Runs the MAX query even when PKGenerate is false, although its result is then
            // ignored.
            return InsertSQL(GetNewPrimaryKey());
        }

        public override string InsertSQL(SqlTransaction tr)
        {
            // Reads MAX on tr, so the key read is part of the same transaction as the insert that
            // uses it.
            return InsertSQL(GetNewPrimaryKey(tr));
        }

        public override string InsertSQL(int iNextID)
        {
            // Assigned through the property, so the column is marked not null before the values
            // are formatted.
            iConcurrency_id = 1;

            // use new key
            if (m_PKGenerate)
                // db record
                m_iOpenItem_id = iNextID;

            // The column list and the VALUES list must stay in the same order; adding a column
            // means extending both at the same position.
            string sSQL = "INSERT INTO jalrabexOpenItem (iOpenItem_id";
            sSQL += ", sCompanyCode";
            sSQL += ", sChartCode";
            sSQL += ", isDebit";
            sSQL += ", dtGLPostDate";
            sSQL += ", dtGLDate";
            sSQL += ", sDocuType";
            sSQL += ", sDocuNum";
            sSQL += ", sDocuRef";
            sSQL += ", sBPCode";
            sSQL += ", sGLName";
            sSQL += ", sGLDescription";
            sSQL += ", sCurrencyCode";
            sSQL += ", nExchange";
            sSQL += ", nTAmt";
            sSQL += ", nAAmt";
            sSQL += ", nLAmt";
            sSQL += ", sTaxCode";
            sSQL += ", nTaxTAmt";
            sSQL += ", nTaxAAmt";
            sSQL += ", nTaxLAmt";
            sSQL += ", sJobCode";
            sSQL += ", sInsert_id";
            sSQL += ", dtInsert_dt";
            sSQL += ", sLastUpdate_id";
            sSQL += ", dtLastUpdate_dt";
            sSQL += ", iConcurrency_id";
            // The integer key is written as a bare number. The other values go through the typed
            // SQLCMDValue helpers, which are given both the column name and the value.
            sSQL += ") VALUES (" + m_iOpenItem_id;
            sSQL += ", " + StringToSQLCMDValue("sCompanyCode", sCompanyCode);
            sSQL += ", " + StringToSQLCMDValue("sChartCode", sChartCode);
            sSQL += ", " + BoolToSQLCMDValue("isDebit", isDebit);
            sSQL += ", " + DateTimeToSQLCMDValue("dtGLPostDate", dtGLPostDate);
            sSQL += ", " + DateTimeToSQLCMDValue("dtGLDate", dtGLDate);
            sSQL += ", " + StringToSQLCMDValue("sDocuType", sDocuType);
            sSQL += ", " + StringToSQLCMDValue("sDocuNum", sDocuNum);
            sSQL += ", " + StringToSQLCMDValue("sDocuRef", sDocuRef);
            sSQL += ", " + StringToSQLCMDValue("sBPCode", sBPCode);
            sSQL += ", " + StringToSQLCMDValue("sGLName", sGLName);
            sSQL += ", " + StringToSQLCMDValue("sGLDescription", sGLDescription);
            sSQL += ", " + StringToSQLCMDValue("sCurrencyCode", sCurrencyCode);
            sSQL += ", " + DoubleToSQLCMDValue("nExchange", nExchange);
            sSQL += ", " + DoubleToSQLCMDValue("nTAmt", nTAmt);
            sSQL += ", " + DoubleToSQLCMDValue("nAAmt", nAAmt);
            sSQL += ", " + DoubleToSQLCMDValue("nLAmt", nLAmt);
            sSQL += ", " + StringToSQLCMDValue("sTaxCode", sTaxCode);
            sSQL += ", " + DoubleToSQLCMDValue("nTaxTAmt", nTaxTAmt);
            sSQL += ", " + DoubleToSQLCMDValue("nTaxAAmt", nTaxAAmt);
            sSQL += ", " + DoubleToSQLCMDValue("nTaxLAmt", nTaxLAmt);
            sSQL += ", " + StringToSQLCMDValue("sJobCode", sJobCode);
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
            // Raised on every call, even if the text is never executed, so building the statement
            // twice adds 2. A short in the default unchecked context wraps from 32767 to -32768.
            iConcurrency_id += 1; // iConcurrency_id increment
            string sSQL = "UPDATE jalrabexOpenItem SET ";

            sSQL += "sCompanyCode = " + StringToSQLCMDValue("sCompanyCode", sCompanyCode) + ", ";
            sSQL += "sChartCode = " + StringToSQLCMDValue("sChartCode", sChartCode) + ", ";
            sSQL += "isDebit = " + BoolToSQLCMDValue("isDebit", isDebit) + ", ";
            sSQL += "dtGLPostDate = " + DateTimeToSQLCMDValue("dtGLPostDate", dtGLPostDate) + ", ";
            sSQL += "dtGLDate = " + DateTimeToSQLCMDValue("dtGLDate", dtGLDate) + ", ";
            sSQL += "sDocuType = " + StringToSQLCMDValue("sDocuType", sDocuType) + ", ";
            sSQL += "sDocuNum = " + StringToSQLCMDValue("sDocuNum", sDocuNum) + ", ";
            sSQL += "sDocuRef = " + StringToSQLCMDValue("sDocuRef", sDocuRef) + ", ";
            sSQL += "sBPCode = " + StringToSQLCMDValue("sBPCode", sBPCode) + ", ";
            sSQL += "sGLName = " + StringToSQLCMDValue("sGLName", sGLName) + ", ";
            sSQL += "sGLDescription = " + StringToSQLCMDValue("sGLDescription", sGLDescription) + ", ";
            sSQL += "sCurrencyCode = " + StringToSQLCMDValue("sCurrencyCode", sCurrencyCode) + ", ";
            sSQL += "nExchange = " + DoubleToSQLCMDValue("nExchange", nExchange) + ", ";
            sSQL += "nTAmt = " + DoubleToSQLCMDValue("nTAmt", nTAmt) + ", ";
            sSQL += "nAAmt = " + DoubleToSQLCMDValue("nAAmt", nAAmt) + ", ";
            sSQL += "nLAmt = " + DoubleToSQLCMDValue("nLAmt", nLAmt) + ", ";
            sSQL += "sTaxCode = " + StringToSQLCMDValue("sTaxCode", sTaxCode) + ", ";
            sSQL += "nTaxTAmt = " + DoubleToSQLCMDValue("nTaxTAmt", nTaxTAmt) + ", ";
            sSQL += "nTaxAAmt = " + DoubleToSQLCMDValue("nTaxAAmt", nTaxAAmt) + ", ";
            sSQL += "nTaxLAmt = " + DoubleToSQLCMDValue("nTaxLAmt", nTaxLAmt) + ", ";
            sSQL += "sJobCode = " + StringToSQLCMDValue("sJobCode", sJobCode) + ", ";
            sSQL += "sInsert_id = " + StringToSQLCMDValue("sInsert_id", sInsert_id) + ", ";
            sSQL += "dtInsert_dt = " + DateTimeToSQLCMDValue("dtInsert_dt", dtInsert_dt) + ", ";
            sSQL += "sLastUpdate_id = " + StringToSQLCMDValue("sLastUpdate_id", sLastUpdate_id) + ", ";
            sSQL += "dtLastUpdate_dt = " + DateTimeToSQLCMDValue("dtLastUpdate_dt", dtLastUpdate_dt) + ", ";
            sSQL += "iConcurrency_id = " + Int16ToSQLCMDValue("iConcurrency_id", iConcurrency_id) + ", ";
            // Drops the trailing ", " left by the last SET item before appending the WHERE clause.
            // The key column is never in the SET list.
            sSQL = sSQL.Substring(0, sSQL.Length - 2) + WhereFilterGet();

            return sSQL;
        }

        public override string DeleteSQL()
        {
            string sSQL = "DELETE FROM jalrabexOpenItem ";
            sSQL += WhereFilterGet();

            return sSQL;
        }

        // Filters ////////////////////////////////////////

        public string WhereFilterGet()
        {
            // The foreign-key cases read the current field values. A caller sets, for example,
            // sCurrencyCode first and then WhereFilter = FK_jalrabexOpenItem_jalrabexCurrency.
            switch(m_WhereFilter)
            {
                case WhereFilters.sCompanyCode:
                    // String filters pass the value through ConvertStringForSQL and wrap it in
                    // single quotes.
                    return " WHERE sCompanyCode = '" + ConvertStringForSQL(sCompanyCode) + "'";

                case WhereFilters.FK_jalrabexOpenItem_jalrabexCompany:
                    return " WHERE sCompanyCode = '" + ConvertStringForSQL(sCompanyCode) + "'";

                case WhereFilters.FK_jalrabexOpenItem_jalrabexCurrency:
                    return " WHERE sCurrencyCode = '" + ConvertStringForSQL(sCurrencyCode) + "'";

                case WhereFilters.FK_jalrabexOpenItem_jalrabexJob:
                    return " WHERE sJobCode = '" + ConvertStringForSQL(sJobCode) + "'";

                case WhereFilters.FK_jalrabexOpenItem_jalrabexTax:
                    return " WHERE sTaxCode = '" + ConvertStringForSQL(sTaxCode) + "'";

                case WhereFilters.PK_jalrabexOpenItem:
                    // The integer id is concatenated directly without quotes.
                    return " WHERE iOpenItem_id = " + m_iOpenItem_id;

                case WhereFilters.VALNOLIAWhereCustom:
                    return " " + VALNOLIAWhereCustom;

                // Same clause as PK_jalrabexOpenItem. Both compare the id using the field value.
                case WhereFilters.PrimaryKey:
                    return " WHERE iOpenItem_id = " + m_iOpenItem_id;

                case WhereFilters.None:
                    return "";
            }

            // Only a value outside the enum reaches this line, such as (WhereFilters)7. The clause
            // is always false, so no row is selected, updated or deleted.
            return " WHERE 0 = 1";
        }

        public string OrderByFilterGet()
        {
            // None, and any value outside the enum, give an empty string, so no ORDER BY is added.
            switch(m_OrderByFilter)
            {
                case OrderByFilters.sCompanyCode:
                    return " ORDER BY sCompanyCode";

                case OrderByFilters.VALNOLIAOrderByCustom:
                    return " ORDER BY " + VALNOLIAOrderByCustom;
            }

            return "";
        }

        public int RowCount()
        {
            // Only LoadByPK and Open set this value. It is the number of rows in the last DataSet
            // they fetched.
            return m_TotalRows;
        }

        // internal ///////////////////////////////////////
        private void FillProperties()
        {
            // Resets the null tracking first, then reads every column from the row at
            // iDataTableIndex straight into the backing fields.
            AllFieldToNull();
            m_iOpenItem_id = FieldToInt32("iOpenItem_id");
            m_sCompanyCode = FieldToString("sCompanyCode");
            m_sChartCode = FieldToString("sChartCode");
            m_isDebit = FieldToBool("isDebit");
            m_dtGLPostDate = FieldToDateTime("dtGLPostDate");
            m_dtGLDate = FieldToDateTime("dtGLDate");
            m_sDocuType = FieldToString("sDocuType");
            m_sDocuNum = FieldToString("sDocuNum");
            m_sDocuRef = FieldToString("sDocuRef");
            m_sBPCode = FieldToString("sBPCode");
            m_sGLName = FieldToString("sGLName");
            m_sGLDescription = FieldToString("sGLDescription");
            m_sCurrencyCode = FieldToString("sCurrencyCode");
            m_nExchange = FieldToDouble("nExchange");
            m_nTAmt = FieldToDouble("nTAmt");
            m_nAAmt = FieldToDouble("nAAmt");
            m_nLAmt = FieldToDouble("nLAmt");
            m_sTaxCode = FieldToString("sTaxCode");
            m_nTaxTAmt = FieldToDouble("nTaxTAmt");
            m_nTaxAAmt = FieldToDouble("nTaxAAmt");
            m_nTaxLAmt = FieldToDouble("nTaxLAmt");
            m_sJobCode = FieldToString("sJobCode");
            m_sInsert_id = FieldToString("sInsert_id");
            m_dtInsert_dt = FieldToDateTime("dtInsert_dt");
            m_sLastUpdate_id = FieldToString("sLastUpdate_id");
            m_dtLastUpdate_dt = FieldToDateTime("dtLastUpdate_dt");
            m_iConcurrency_id = FieldToInt16("iConcurrency_id");
        }

        // XML ////////////////////////////////////////////

        public void SaveAsXML(XmlWriter xmlw)
        {
            // Writes one OpenItem element with the id as an attribute and each other field as a
            // child element named after its column, matching the names LoadFromXML reads.
            xmlw.WriteStartElement("OpenItem");

            xmlw.WriteAttributeString("iOpenItem_id", m_iOpenItem_id.ToString());
            xmlw.WriteElementString("sCompanyCode", m_sCompanyCode);
            xmlw.WriteElementString("sChartCode", m_sChartCode);
            xmlw.WriteElementString("isDebit", m_isDebit.ToString());
            xmlw.WriteElementString("dtGLPostDate", m_dtGLPostDate);
            xmlw.WriteElementString("dtGLDate", m_dtGLDate);
            xmlw.WriteElementString("sDocuType", m_sDocuType);
            xmlw.WriteElementString("sDocuNum", m_sDocuNum);
            xmlw.WriteElementString("sDocuRef", m_sDocuRef);
            xmlw.WriteElementString("sBPCode", m_sBPCode);
            xmlw.WriteElementString("sGLName", m_sGLName);
            xmlw.WriteElementString("sGLDescription", m_sGLDescription);
            xmlw.WriteElementString("sCurrencyCode", m_sCurrencyCode);
            // Decimal.ToString uses the current culture, and LoadFromXML parses with
            // Convert.ToDecimal in the current culture, so both must run under the same culture:
            // 1.5 is "1.5" in one culture and "1,5" in another.
            xmlw.WriteElementString("nExchange", m_nExchange.ToString());
            xmlw.WriteElementString("nTAmt", m_nTAmt.ToString());
            xmlw.WriteElementString("nAAmt", m_nAAmt.ToString());
            xmlw.WriteElementString("nLAmt", m_nLAmt.ToString());
            xmlw.WriteElementString("sTaxCode", m_sTaxCode);
            xmlw.WriteElementString("nTaxTAmt", m_nTaxTAmt.ToString());
            xmlw.WriteElementString("nTaxAAmt", m_nTaxAAmt.ToString());
            xmlw.WriteElementString("nTaxLAmt", m_nTaxLAmt.ToString());
            xmlw.WriteElementString("sJobCode", m_sJobCode);
            xmlw.WriteElementString("sInsert_id", m_sInsert_id);
            xmlw.WriteElementString("dtInsert_dt", m_dtInsert_dt);
            xmlw.WriteElementString("sLastUpdate_id", m_sLastUpdate_id);
            xmlw.WriteElementString("dtLastUpdate_dt", m_dtLastUpdate_dt);
            xmlw.WriteElementString("iConcurrency_id", m_iConcurrency_id.ToString());

            xmlw.WriteEndElement();
        }

        public void LoadFromXML(XmlNode xmlData)
        {
            // Every child element must be present, because XmlNode's indexer returns null for a
            // missing child and .InnerText then throws. Values go through the setters, so blank
            // optional strings are marked null again.
            iOpenItem_id = ConvertToInt32(xmlData.Attributes["iOpenItem_id"].Value);
            sCompanyCode = xmlData["sCompanyCode"].InnerText;
            sChartCode = xmlData["sChartCode"].InnerText;
            // Boolean.ToString writes "True" or "False", which Convert.ToBoolean parses back.
            isDebit = Convert.ToBoolean(xmlData["isDebit"].InnerText);
            dtGLPostDate = xmlData["dtGLPostDate"].InnerText;
            dtGLDate = xmlData["dtGLDate"].InnerText;
            sDocuType = xmlData["sDocuType"].InnerText;
            sDocuNum = xmlData["sDocuNum"].InnerText;
            sDocuRef = xmlData["sDocuRef"].InnerText;
            sBPCode = xmlData["sBPCode"].InnerText;
            sGLName = xmlData["sGLName"].InnerText;
            sGLDescription = xmlData["sGLDescription"].InnerText;
            sCurrencyCode = xmlData["sCurrencyCode"].InnerText;
            nExchange = Convert.ToDecimal(xmlData["nExchange"].InnerText);
            nTAmt = Convert.ToDecimal(xmlData["nTAmt"].InnerText);
            nAAmt = Convert.ToDecimal(xmlData["nAAmt"].InnerText);
            nLAmt = Convert.ToDecimal(xmlData["nLAmt"].InnerText);
            sTaxCode = xmlData["sTaxCode"].InnerText;
            nTaxTAmt = Convert.ToDecimal(xmlData["nTaxTAmt"].InnerText);
            nTaxAAmt = Convert.ToDecimal(xmlData["nTaxAAmt"].InnerText);
            nTaxLAmt = Convert.ToDecimal(xmlData["nTaxLAmt"].InnerText);
            sJobCode = xmlData["sJobCode"].InnerText;
            sInsert_id = xmlData["sInsert_id"].InnerText;
            dtInsert_dt = xmlData["dtInsert_dt"].InnerText;
            sLastUpdate_id = xmlData["sLastUpdate_id"].InnerText;
            dtLastUpdate_dt = xmlData["dtLastUpdate_dt"].InnerText;
            iConcurrency_id = Convert.ToInt16(xmlData["iConcurrency_id"].InnerText);
        }

        // new key ////////////////////////////////////////
        public int GetNewPrimaryKey()
        {
            // The next key is the largest existing id plus one; with a maximum of 41 it returns
            // 42.
            string sSQL = "SELECT MAX(iOpenItem_id) FROM jalrabexOpenItem";
            return ConvertToInt32(VALNOLIAUtility.ExecuteScalar(sSQL, Connection)) + 1;
        }

        // use transaction
        int GetNewPrimaryKey(SqlTransaction tr)
        {
            // Same calculation as the public overload, but the scalar query runs on tr instead of
            // on Connection.
            string sSQL = "SELECT MAX(iOpenItem_id) FROM jalrabexOpenItem";
            return ConvertToInt32(VALNOLIAUtility.ExecuteScalar(sSQL, tr)) + 1;
        }
    }

}
