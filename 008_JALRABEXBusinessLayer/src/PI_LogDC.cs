/*
 * Maps one row of table jalrabexPI_Log onto typed properties and builds the SQL text that selects,
 * inserts, updates or deletes that row, running the text through VALNOLIAUtility on the held
 * Connection. SelectSQL, UpdateSQL and DeleteSQL all read the current WhereFilter when they build
 * their text, so the filter must be set before they are called; the ByPK helpers set it themselves
 * and leave it set. Reading works like a cursor: Open loads m_DataSet and resets the row index,
 * then each Read copies one row into the fields through FillProperties and moves on. Property
 * setters report each column to the base class as null or not null. SaveAsXML and LoadFromXML
 * carry the same fields through a PI_Log XML element.
 */
using System;
using System.Data;
using System.Xml;
using System.Data.SqlClient;

namespace JALRABEX.BusinessLayer
{
    /// <summary>
    /// Data record for one row of jalrabexPI_Log. The filter properties decide which WHERE and
    /// ORDER BY text the generated statements carry. The properties hold the column values, and the
    /// base class tracks which columns count as null.
    /// </summary>
    public class PI_LogDC : ISCDDC
    {
        /// <summary>
        /// The three filter fields start at enum value 0, so a new object uses All, None and None:
        /// it selects every row, with no WHERE and no ORDER BY.
        /// </summary>
        private SelectFilters m_SelectFilter;
        private WhereFilters m_WhereFilter;
        private OrderByFilters m_OrderByFilter;

        /// <summary>
        /// When true, InsertSQL(int) overwrites m_iPI_id with the key it is given. Set it to false
        /// to insert an iPI_id the caller has already assigned.
        /// </summary>
        private bool m_PKGenerate = true;
        #region "Public Properties"

        /// <summary>
        /// All builds the standard SELECT. VALNOLIASelectCustom returns the custom select text
        /// unchanged.
        /// </summary>
        public enum SelectFilters
        {
            All = 0,
            /// <summary>
            /// SelectSQL returns VALNOLIASelectCustom before it adds any filter text, so
            /// WhereFilter and OrderByFilter have no effect on a custom select.
            /// </summary>
            VALNOLIASelectCustom = 255
        }

        /// <summary>
        /// PK_jalrabexPI_Log and PrimaryKey produce the same clause. Any value not handled in
        /// WhereFilterGet gives a clause that matches no rows.
        /// </summary>
        public enum WhereFilters
        {
            sCompanyCode = 1,
            PK_jalrabexPI_Log = 2,
            /// <summary>
            /// None adds no WHERE text, so UpdateSQL and DeleteSQL built under it apply to every
            /// row of the table.
            /// </summary>
            None = 0,
            /// <summary>
            /// WhereFilterGet puts only a space before VALNOLIAWhereCustom, so the custom text must
            /// supply its own WHERE keyword.
            /// </summary>
            VALNOLIAWhereCustom = 255,
            PrimaryKey = 256
        }

        /// <summary>
        /// Unlike the custom WHERE, the custom ORDER BY text gets " ORDER BY " placed in front of
        /// it, so it should hold only the column list. None and any unhandled value add nothing.
        /// </summary>
        public enum OrderByFilters
        {
            sCompanyCode = 1,
            None = 0,
            VALNOLIAOrderByCustom = 255
        }

        public SelectFilters SelectFilter
        {
            get { return m_SelectFilter; }
            set { m_SelectFilter = value; }
        }

        /// <summary>
        /// The value is read when the SQL is built, not when it is set. LoadByPK, UpdateByPK and
        /// DeleteByPK switch it to PrimaryKey and do not restore the earlier filter.
        /// </summary>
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
        #endregion
        #region "Private Fields"

        /// <summary>
        /// The primary key. Its setter does not call FieldToNotNull, unlike every other column
        /// setter.
        /// </summary>
        private int m_iPI_id;
        private string m_sCompanyCode = "";
        private string m_sPINum = "";
        /// <summary>
        /// Date columns are kept as strings. They go out through DateTimeToSQLCMDValue and come
        /// back through FieldToDateTime. They start as null, while most string columns start as "".
        /// </summary>
        private string m_dtPIDate;
        private string m_dtPIDueDate;
        private string m_sBPCode = "";
        private string m_sBPLocationCode = "";
        private string m_sBPLocationCode2 = "";
        private string m_sBPLocationCode3 = "";
        private string m_sBPLocationCode4 = "";
        private string m_sPIRef = "";
        private string m_sPISubject = "";
        private string m_sEmployeeCode = "";
        private string m_sPIRemark = "";
        private string m_sPIComment = "";
        private string m_sCurrencyCode = "";
        private decimal m_nPIExchange;
        private string m_sPIPayTerm = "";
        private string m_sPITerms = "";
        private bool m_isPIVoid;
        private bool m_isPIInclusive;
        private bool m_isPrintLH;
        private string m_sPIDocuProperties = "";
        private string m_sLayoutCode = "";
        private string m_sLayoutSize = "";
        private string m_sDocuTitle = "";
        private string m_sDocuRef1 = "";
        private string m_sDocuRef2 = "";
        private string m_sDocuRef3 = "";
        private string m_sDocuRef4 = "";
        private string m_sDocuRef5 = "";
        /// <summary>
        /// The insert and last-update audit columns also start as null, and UpdateSQL writes all
        /// four of them on every update.
        /// </summary>
        private string m_sInsert_id;
        private string m_dtInsert_dt;
        private string m_sLastUpdate_id;
        private string m_dtLastUpdate_dt;
        /// <summary>
        /// Set to 1 when insert text is built and raised by one each time UpdateSQL runs.
        /// </summary>
        private short m_iConcurrency_id;
        private short m_iModify_id;
        #endregion
        #region "Public Properties"

        public int iPI_id
        {
            get { return m_iPI_id; }
            set { m_iPI_id = value; }
        }


        /// <summary>
        /// Fixed table name. The SQL builders below spell the same name out literally rather than
        /// reading this property.
        /// </summary>
        public string TableName
        {
            get { return "jalrabexPI_Log"; }
        }

        public string sCompanyCode
        {
            get { return m_sCompanyCode; }
            // A required column: the setter marks it not null for any value, including null or an
            // empty string.
            set { m_sCompanyCode = value; FieldToNotNull("sCompanyCode"); }
        }

        public string sPINum
        {
            get { return m_sPINum; }
            set { m_sPINum = value; FieldToNotNull("sPINum"); }
        }

        public string dtPIDate
        {
            get { return m_dtPIDate; }
            set { m_dtPIDate = value; FieldToNotNull("dtPIDate"); }
        }

        public string dtPIDueDate
        {
            get { return m_dtPIDueDate; }
            set { m_dtPIDueDate = value; FieldToNotNull("dtPIDueDate"); }
        }

        public string sBPCode
        {
            get { return m_sBPCode; }
            set { m_sBPCode = value; FieldToNotNull("sBPCode"); }
        }

        public string sBPLocationCode
        {
            get { return m_sBPLocationCode; }
            // An optional column: a null or whitespace-only value is marked null, and anything
            // else is marked not null. For example, "  " is marked null and " A " is not. The raw
            // value is stored either way.
            set { m_sBPLocationCode = value; if (value == null || (value.Trim() == "")) FieldToNull("sBPLocationCode"); else FieldToNotNull("sBPLocationCode"); }
        }

        public string sBPLocationCode2
        {
            get { return m_sBPLocationCode2; }
            set { m_sBPLocationCode2 = value; if (value == null || (value.Trim() == "")) FieldToNull("sBPLocationCode2"); else FieldToNotNull("sBPLocationCode2"); }
        }

        public string sBPLocationCode3
        {
            get { return m_sBPLocationCode3; }
            set { m_sBPLocationCode3 = value; if (value == null || (value.Trim() == "")) FieldToNull("sBPLocationCode3"); else FieldToNotNull("sBPLocationCode3"); }
        }

        public string sBPLocationCode4
        {
            get { return m_sBPLocationCode4; }
            set { m_sBPLocationCode4 = value; if (value == null || (value.Trim() == "")) FieldToNull("sBPLocationCode4"); else FieldToNotNull("sBPLocationCode4"); }
        }

        public string sPIRef
        {
            get { return m_sPIRef; }
            set { m_sPIRef = value; if (value == null || (value.Trim() == "")) FieldToNull("sPIRef"); else FieldToNotNull("sPIRef"); }
        }

        public string sPISubject
        {
            get { return m_sPISubject; }
            set { m_sPISubject = value; if (value == null || (value.Trim() == "")) FieldToNull("sPISubject"); else FieldToNotNull("sPISubject"); }
        }

        public string sEmployeeCode
        {
            get { return m_sEmployeeCode; }
            set { m_sEmployeeCode = value; if (value == null || (value.Trim() == "")) FieldToNull("sEmployeeCode"); else FieldToNotNull("sEmployeeCode"); }
        }

        public string sPIRemark
        {
            get { return m_sPIRemark; }
            set { m_sPIRemark = value; if (value == null || (value.Trim() == "")) FieldToNull("sPIRemark"); else FieldToNotNull("sPIRemark"); }
        }

        public string sPIComment
        {
            get { return m_sPIComment; }
            set { m_sPIComment = value; if (value == null || (value.Trim() == "")) FieldToNull("sPIComment"); else FieldToNotNull("sPIComment"); }
        }

        public string sCurrencyCode
        {
            get { return m_sCurrencyCode; }
            set { m_sCurrencyCode = value; FieldToNotNull("sCurrencyCode"); }
        }

        public decimal nPIExchange
        {
            get { return m_nPIExchange; }
            // Value-type setters, like this one and the flag setters below, always mark the column
            // not null.
            set { m_nPIExchange = value; FieldToNotNull("nPIExchange"); }
        }

        public string sPIPayTerm
        {
            get { return m_sPIPayTerm; }
            set { m_sPIPayTerm = value; if (value == null || (value.Trim() == "")) FieldToNull("sPIPayTerm"); else FieldToNotNull("sPIPayTerm"); }
        }

        public string sPITerms
        {
            get { return m_sPITerms; }
            set { m_sPITerms = value; if (value == null || (value.Trim() == "")) FieldToNull("sPITerms"); else FieldToNotNull("sPITerms"); }
        }

        public bool isPIVoid
        {
            get { return m_isPIVoid; }
            set { m_isPIVoid = value; FieldToNotNull("isPIVoid"); }
        }

        public bool isPIInclusive
        {
            get { return m_isPIInclusive; }
            set { m_isPIInclusive = value; FieldToNotNull("isPIInclusive"); }
        }

        public bool isPrintLH
        {
            get { return m_isPrintLH; }
            set { m_isPrintLH = value; FieldToNotNull("isPrintLH"); }
        }

        public string sPIDocuProperties
        {
            get { return m_sPIDocuProperties; }
            set { m_sPIDocuProperties = value; if (value == null || (value.Trim() == "")) FieldToNull("sPIDocuProperties"); else FieldToNotNull("sPIDocuProperties"); }
        }

        public string sLayoutCode
        {
            get { return m_sLayoutCode; }
            set { m_sLayoutCode = value; if (value == null || (value.Trim() == "")) FieldToNull("sLayoutCode"); else FieldToNotNull("sLayoutCode"); }
        }

        public string sLayoutSize
        {
            get { return m_sLayoutSize; }
            set { m_sLayoutSize = value; if (value == null || (value.Trim() == "")) FieldToNull("sLayoutSize"); else FieldToNotNull("sLayoutSize"); }
        }

        public string sDocuTitle
        {
            get { return m_sDocuTitle; }
            set { m_sDocuTitle = value; if (value == null || (value.Trim() == "")) FieldToNull("sDocuTitle"); else FieldToNotNull("sDocuTitle"); }
        }

        public string sDocuRef1
        {
            get { return m_sDocuRef1; }
            set { m_sDocuRef1 = value; if (value == null || (value.Trim() == "")) FieldToNull("sDocuRef1"); else FieldToNotNull("sDocuRef1"); }
        }

        public string sDocuRef2
        {
            get { return m_sDocuRef2; }
            set { m_sDocuRef2 = value; if (value == null || (value.Trim() == "")) FieldToNull("sDocuRef2"); else FieldToNotNull("sDocuRef2"); }
        }

        public string sDocuRef3
        {
            get { return m_sDocuRef3; }
            set { m_sDocuRef3 = value; if (value == null || (value.Trim() == "")) FieldToNull("sDocuRef3"); else FieldToNotNull("sDocuRef3"); }
        }

        public string sDocuRef4
        {
            get { return m_sDocuRef4; }
            set { m_sDocuRef4 = value; if (value == null || (value.Trim() == "")) FieldToNull("sDocuRef4"); else FieldToNotNull("sDocuRef4"); }
        }

        public string sDocuRef5
        {
            get { return m_sDocuRef5; }
            set { m_sDocuRef5 = value; if (value == null || (value.Trim() == "")) FieldToNull("sDocuRef5"); else FieldToNotNull("sDocuRef5"); }
        }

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

        public short iModify_id
        {
            get { return m_iModify_id; }
            set { m_iModify_id = value; FieldToNotNull("iModify_id"); }
        }
        #endregion
        #region "Constructors"

        /// <summary>
        /// Tells the base class that iPI_id is the key column.
        /// </summary>
        public PI_LogDC()
        {
            PKFields = new string[] { "iPI_id" };
        }


        /// <summary>
        /// Chains to the parameterless constructor so PKFields is set before the connection is
        /// stored.
        /// </summary>
        public PI_LogDC(SqlConnection cn) : this()
        {
            Connection = cn;
        }
        #endregion
        #region "Helper methods"

        /// <summary>
        /// Builds a key lookup from the filter and iPI_id set here. The current OrderByFilter is
        /// still appended, so for key 5 with no order the text is "SELECT * FROM jalrabexPI_Log
        /// WHERE iPI_id = 5".
        /// </summary>
        public virtual void LoadByPK(int iPK)
        {
            WhereFilter = WhereFilters.PrimaryKey;
            iPI_id = iPK;

            m_DataSet = VALNOLIAUtility.getDataSet(SelectSQL(), Connection);
            m_TotalRows = m_DataSet.Tables[0].Rows.Count;
            // Only an exact single-row result selects row 0. Zero rows give -1, and FillProperties
            // still runs, first resetting every column to null.
            if (m_TotalRows == 1)
                iDataTableIndex = 0;
            else
                iDataTableIndex = -1;
            FillProperties();
        }

        /// <summary>
        /// InsertSQL() first queries MAX(iPI_id) on Connection to pick the next key, then resets
        /// iConcurrency_id to 1 before the statement runs.
        /// </summary>
        public virtual void Insert()
        {
            VALNOLIAUtility.ExecuteNonQuery(InsertSQL(), Connection);
        }

        public virtual void UpdateByPK(int iPK)
        {
            WhereFilter = WhereFilters.PrimaryKey;
            iPI_id = iPK;
            // UpdateSQL raises iConcurrency_id while building the text, so the in-memory value
            // goes up even if the statement then fails.
            VALNOLIAUtility.ExecuteNonQuery(UpdateSQL(), Connection);
        }

        public virtual void DeleteByPK(int iPK)
        {
            WhereFilter = WhereFilters.PrimaryKey;
            iPI_id = iPK;
            // Deletes by key only. The in-memory fields keep their values after the row is gone.
            VALNOLIAUtility.ExecuteNonQuery(DeleteSQL(), Connection);
        }

        /// <summary>
        /// Runs DeleteSQL with whatever WhereFilter is current. Under None, this removes every row
        /// in the table.
        /// </summary>
        public virtual void Delete(bool isZeroRowsOK)
        {
            VALNOLIAUtility.ExecuteNonQuery(DeleteSQL(), Connection);
        }

        public void Open(bool isUseBuffer)
        {
            // The index is reset before loading, so a later Read starts at the first row. Open
            // does not fill the properties itself; Read must be called for that.
            iDataTableIndex = 0;
            if (isUseBuffer)
                m_DataSet = VALNOLIAUtility.getDataSetBuffer(SelectSQL(), Connection);
            else
                m_DataSet = VALNOLIAUtility.getDataSet(SelectSQL(), Connection);
            m_TotalRows = m_DataSet.Tables[0].Rows.Count;
        }

        /// <summary>
        /// Returns false once the index passes the last row. With two rows: index 0 fills row 0,
        /// index 1 fills row 1, and index 2 returns false. Open or LoadByPK must have set m_DataSet
        /// first.
        /// </summary>
        public bool Read()
        {
            if (iDataTableIndex > (m_DataSet.Tables[0].Rows.Count - 1))
                return false;
            else
            {
                FillProperties();
                iDataTableIndex = iDataTableIndex + 1;
                return true;
            }
        }

        public DataSet GetDataSet()
        {
            // Replaces m_DataSet but leaves iDataTableIndex and m_TotalRows unchanged, so RowCount
            // and Read may not match the new set.
            m_DataSet = VALNOLIAUtility.getDataSet(SelectSQL(), Connection);
            return m_DataSet;
        }
        #endregion
        #region "SQL Statement methods"

        public override string SelectSQL()
        {
            // All and any unlisted value fall through to the standard SELECT. For example, company
            // filter "A1" with company ordering gives "SELECT * FROM jalrabexPI_Log  WHERE
            // sCompanyCode = 'A1' ORDER BY sCompanyCode".
            switch (m_SelectFilter)
            {
                case SelectFilters.All:
                    break;
                case SelectFilters.VALNOLIASelectCustom:
                    return VALNOLIASelectCustom;
            }

            return "SELECT * FROM jalrabexPI_Log " + WhereFilterGet() + OrderByFilterGet();
        }

        public override string InsertSQL()
        {
            // Picks the next key on Connection. The overload below does the same inside the given
            // transaction.
            return InsertSQL(GetNewPrimaryKey());
        }

        public override string InsertSQL(SqlTransaction tr)
        {
            return InsertSQL(GetNewPrimaryKey(tr));
        }

        public override string InsertSQL(int iNextID)
        {
            // Goes through the property, so the column is also marked not null.
            iConcurrency_id = 1;
            // When PKGenerate is false, iNextID is ignored and the existing m_iPI_id is written.
            if (m_PKGenerate)
                m_iPI_id = iNextID;

            // The column list and the VALUES list below must stay in the same order, one value per
            // column.
            string strSQL = "INSERT INTO jalrabexPI_Log (iPI_id";
            strSQL += ", sCompanyCode";
            strSQL += ", sPINum";
            strSQL += ", dtPIDate";
            strSQL += ", dtPIDueDate";
            strSQL += ", sBPCode";
            strSQL += ", sBPLocationCode";
            strSQL += ", sBPLocationCode2";
            strSQL += ", sBPLocationCode3";
            strSQL += ", sBPLocationCode4";
            strSQL += ", sPIRef";
            strSQL += ", sPISubject";
            strSQL += ", sEmployeeCode";
            strSQL += ", sPIRemark";
            strSQL += ", sPIComment";
            strSQL += ", sCurrencyCode";
            strSQL += ", nPIExchange";
            strSQL += ", sPIPayTerm";
            strSQL += ", sPITerms";
            strSQL += ", isPIVoid";
            strSQL += ", isPIInclusive";
            strSQL += ", isPrintLH";
            strSQL += ", sPIDocuProperties";
            strSQL += ", sLayoutCode";
            strSQL += ", sLayoutSize";
            strSQL += ", sDocuTitle";
            strSQL += ", sDocuRef1";
            strSQL += ", sDocuRef2";
            strSQL += ", sDocuRef3";
            strSQL += ", sDocuRef4";
            strSQL += ", sDocuRef5";
            strSQL += ", sInsert_id";
            strSQL += ", dtInsert_dt";
            strSQL += ", sLastUpdate_id";
            strSQL += ", dtLastUpdate_dt";
            strSQL += ", iConcurrency_id";
            strSQL += ", iModify_id";

            strSQL += ") VALUES (";

            // The key is written as plain integer text, with none of the *ToSQLCMDValue helpers
            // the other columns use.
            strSQL += m_iPI_id;
            strSQL += ", " + StringToSQLCMDValue("sCompanyCode", sCompanyCode);
            strSQL += ", " + StringToSQLCMDValue("sPINum", sPINum);
            strSQL += ", " + DateTimeToSQLCMDValue("dtPIDate", dtPIDate);
            strSQL += ", " + DateTimeToSQLCMDValue("dtPIDueDate", dtPIDueDate);
            strSQL += ", " + StringToSQLCMDValue("sBPCode", sBPCode);
            strSQL += ", " + StringToSQLCMDValue("sBPLocationCode", sBPLocationCode);
            strSQL += ", " + StringToSQLCMDValue("sBPLocationCode2", sBPLocationCode2);
            strSQL += ", " + StringToSQLCMDValue("sBPLocationCode3", sBPLocationCode3);
            strSQL += ", " + StringToSQLCMDValue("sBPLocationCode4", sBPLocationCode4);
            strSQL += ", " + StringToSQLCMDValue("sPIRef", sPIRef);
            strSQL += ", " + StringToSQLCMDValue("sPISubject", sPISubject);
            strSQL += ", " + StringToSQLCMDValue("sEmployeeCode", sEmployeeCode);
            strSQL += ", " + StringToSQLCMDValue("sPIRemark", sPIRemark);
            strSQL += ", " + StringToSQLCMDValue("sPIComment", sPIComment);
            strSQL += ", " + StringToSQLCMDValue("sCurrencyCode", sCurrencyCode);
            strSQL += ", " + DoubleToSQLCMDValue("nPIExchange", nPIExchange);
            strSQL += ", " + StringToSQLCMDValue("sPIPayTerm", sPIPayTerm);
            strSQL += ", " + StringToSQLCMDValue("sPITerms", sPITerms);
            strSQL += ", " + BoolToSQLCMDValue("isPIVoid", isPIVoid);
            strSQL += ", " + BoolToSQLCMDValue("isPIInclusive", isPIInclusive);
            strSQL += ", " + BoolToSQLCMDValue("isPrintLH", isPrintLH);
            strSQL += ", " + StringToSQLCMDValue("sPIDocuProperties", sPIDocuProperties);
            strSQL += ", " + StringToSQLCMDValue("sLayoutCode", sLayoutCode);
            strSQL += ", " + StringToSQLCMDValue("sLayoutSize", sLayoutSize);
            strSQL += ", " + StringToSQLCMDValue("sDocuTitle", sDocuTitle);
            strSQL += ", " + StringToSQLCMDValue("sDocuRef1", sDocuRef1);
            strSQL += ", " + StringToSQLCMDValue("sDocuRef2", sDocuRef2);
            strSQL += ", " + StringToSQLCMDValue("sDocuRef3", sDocuRef3);
            strSQL += ", " + StringToSQLCMDValue("sDocuRef4", sDocuRef4);
            strSQL += ", " + StringToSQLCMDValue("sDocuRef5", sDocuRef5);
            strSQL += ", " + StringToSQLCMDValue("sInsert_id", sInsert_id);
            strSQL += ", " + DateTimeToSQLCMDValue("dtInsert_dt", dtInsert_dt);
            strSQL += ", " + StringToSQLCMDValue("sLastUpdate_id", sLastUpdate_id);
            strSQL += ", " + DateTimeToSQLCMDValue("dtLastUpdate_dt", dtLastUpdate_dt);
            strSQL += ", " + Int16ToSQLCMDValue("iConcurrency_id", iConcurrency_id);
            strSQL += ", " + Int16ToSQLCMDValue("iModify_id", iModify_id);

            strSQL += ")";
            return strSQL;
        }

        public override string UpdateSQL()
        {
            // In the default unchecked context, the short cast wraps at the top of its range:
            // 32767 + 1 becomes -32768.
            iConcurrency_id = (short)(iConcurrency_id + 1);

            // Every column except iPI_id is written, including the insert audit columns, so the
            // fields must hold the loaded values or the stored ones are overwritten.
            string strSQL = "UPDATE jalrabexPI_Log SET ";
            strSQL += "sCompanyCode = " + StringToSQLCMDValue("sCompanyCode", sCompanyCode) + ", ";
            strSQL += "sPINum = " + StringToSQLCMDValue("sPINum", sPINum) + ", ";
            strSQL += "dtPIDate = " + DateTimeToSQLCMDValue("dtPIDate", dtPIDate) + ", ";
            strSQL += "dtPIDueDate = " + DateTimeToSQLCMDValue("dtPIDueDate", dtPIDueDate) + ", ";
            strSQL += "sBPCode = " + StringToSQLCMDValue("sBPCode", sBPCode) + ", ";
            strSQL += "sBPLocationCode = " + StringToSQLCMDValue("sBPLocationCode", sBPLocationCode) + ", ";
            strSQL += "sBPLocationCode2 = " + StringToSQLCMDValue("sBPLocationCode2", sBPLocationCode2) + ", ";
            strSQL += "sBPLocationCode3 = " + StringToSQLCMDValue("sBPLocationCode3", sBPLocationCode3) + ", ";
            strSQL += "sBPLocationCode4 = " + StringToSQLCMDValue("sBPLocationCode4", sBPLocationCode4) + ", ";
            strSQL += "sPIRef = " + StringToSQLCMDValue("sPIRef", sPIRef) + ", ";
            strSQL += "sPISubject = " + StringToSQLCMDValue("sPISubject", sPISubject) + ", ";
            strSQL += "sEmployeeCode = " + StringToSQLCMDValue("sEmployeeCode", sEmployeeCode) + ", ";
            strSQL += "sPIRemark = " + StringToSQLCMDValue("sPIRemark", sPIRemark) + ", ";
            strSQL += "sPIComment = " + StringToSQLCMDValue("sPIComment", sPIComment) + ", ";
            strSQL += "sCurrencyCode = " + StringToSQLCMDValue("sCurrencyCode", sCurrencyCode) + ", ";
            strSQL += "nPIExchange = " + DoubleToSQLCMDValue("nPIExchange", nPIExchange) + ", ";
            strSQL += "sPIPayTerm = " + StringToSQLCMDValue("sPIPayTerm", sPIPayTerm) + ", ";
            strSQL += "sPITerms = " + StringToSQLCMDValue("sPITerms", sPITerms) + ", ";
            strSQL += "isPIVoid = " + BoolToSQLCMDValue("isPIVoid", isPIVoid) + ", ";
            strSQL += "isPIInclusive = " + BoolToSQLCMDValue("isPIInclusive", isPIInclusive) + ", ";
            strSQL += "isPrintLH = " + BoolToSQLCMDValue("isPrintLH", isPrintLH) + ", ";
            strSQL += "sPIDocuProperties = " + StringToSQLCMDValue("sPIDocuProperties", sPIDocuProperties) + ", ";
            strSQL += "sLayoutCode = " + StringToSQLCMDValue("sLayoutCode", sLayoutCode) + ", ";
            strSQL += "sLayoutSize = " + StringToSQLCMDValue("sLayoutSize", sLayoutSize) + ", ";
            strSQL += "sDocuTitle = " + StringToSQLCMDValue("sDocuTitle", sDocuTitle) + ", ";
            strSQL += "sDocuRef1 = " + StringToSQLCMDValue("sDocuRef1", sDocuRef1) + ", ";
            strSQL += "sDocuRef2 = " + StringToSQLCMDValue("sDocuRef2", sDocuRef2) + ", ";
            strSQL += "sDocuRef3 = " + StringToSQLCMDValue("sDocuRef3", sDocuRef3) + ", ";
            strSQL += "sDocuRef4 = " + StringToSQLCMDValue("sDocuRef4", sDocuRef4) + ", ";
            strSQL += "sDocuRef5 = " + StringToSQLCMDValue("sDocuRef5", sDocuRef5) + ", ";
            strSQL += "sInsert_id = " + StringToSQLCMDValue("sInsert_id", sInsert_id) + ", ";
            strSQL += "dtInsert_dt = " + DateTimeToSQLCMDValue("dtInsert_dt", dtInsert_dt) + ", ";
            strSQL += "sLastUpdate_id = " + StringToSQLCMDValue("sLastUpdate_id", sLastUpdate_id) + ", ";
            strSQL += "dtLastUpdate_dt = " + DateTimeToSQLCMDValue("dtLastUpdate_dt", dtLastUpdate_dt) + ", ";
            strSQL += "iConcurrency_id = " + Int16ToSQLCMDValue("iConcurrency_id", iConcurrency_id) + ", ";
            strSQL += "iModify_id = " + Int16ToSQLCMDValue("iModify_id", iModify_id) + ", ";

            // Cuts the trailing ", " (two characters) before adding the WHERE text. For example,
            // "... iModify_id = 0, " becomes "... iModify_id = 0" followed by " WHERE iPI_id = 7".
            strSQL = strSQL.Substring(0, (strSQL.Length - 2)) + WhereFilterGet();
            return strSQL;
        }

        public override string DeleteSQL()
        {
            string strSQL = "DELETE FROM jalrabexPI_Log ";

            strSQL += WhereFilterGet();

            return strSQL;
        }

        /// <summary>
        /// Each clause starts with a space so it can be appended directly after the table name.
        /// PK_jalrabexPI_Log and PrimaryKey both use the current iPI_id.
        /// </summary>
        public string WhereFilterGet()
        {
            switch (m_WhereFilter)
            {
                case WhereFilters.sCompanyCode:
                    // The company code is passed through ConvertStringForSQL and then wrapped in
                    // single quotes.
                    return " WHERE sCompanyCode = '" + ConvertStringForSQL(sCompanyCode) + "'";
                case WhereFilters.PK_jalrabexPI_Log:
                    return " WHERE iPI_id = " + iPI_id ?? "";
                case WhereFilters.VALNOLIAWhereCustom:
                    return " " + VALNOLIAWhereCustom;
                case WhereFilters.PrimaryKey:
                    return " WHERE iPI_id = " + iPI_id ?? "";
                case WhereFilters.None:
                    return "";
                default:
                    // A false condition, so an unknown filter selects, updates or deletes nothing
                    // rather than every row.
                    return " WHERE 0 = 1";
            }
        }

        public string OrderByFilterGet()
        {
            switch (m_OrderByFilter)
            {
                case OrderByFilters.sCompanyCode:
                    return " ORDER BY sCompanyCode";
                case OrderByFilters.VALNOLIAOrderByCustom:
                    return " ORDER BY " + VALNOLIAOrderByCustom;
                case OrderByFilters.None:
                    break;
            }

            return "";
        }
        #endregion
        #region "Private and friend methods"

        /// <summary>
        /// Reports the count stored by the last Open or LoadByPK. GetDataSet does not change it.
        /// </summary>
        public int RowCount()
        {
            return m_TotalRows;
        }


        /// <summary>
        /// Reads from the row chosen by iDataTableIndex, which Read and LoadByPK set before
        /// calling. Fields are assigned directly rather than through the setters, so the setters'
        /// FieldToNull and FieldToNotNull calls do not run here.
        /// </summary>
        private void FillProperties()
        {
            // Clears all null marks first, so nothing carries over from the previous row.
            AllFieldToNull();
            m_iPI_id = FieldToInt32("iPI_id");
            m_sCompanyCode = FieldToString("sCompanyCode");
            m_sPINum = FieldToString("sPINum");
            m_dtPIDate = FieldToDateTime("dtPIDate");
            m_dtPIDueDate = FieldToDateTime("dtPIDueDate");
            m_sBPCode = FieldToString("sBPCode");
            m_sBPLocationCode = FieldToString("sBPLocationCode");
            m_sBPLocationCode2 = FieldToString("sBPLocationCode2");
            m_sBPLocationCode3 = FieldToString("sBPLocationCode3");
            m_sBPLocationCode4 = FieldToString("sBPLocationCode4");
            m_sPIRef = FieldToString("sPIRef");
            m_sPISubject = FieldToString("sPISubject");
            m_sEmployeeCode = FieldToString("sEmployeeCode");
            m_sPIRemark = FieldToString("sPIRemark");
            m_sPIComment = FieldToString("sPIComment");
            m_sCurrencyCode = FieldToString("sCurrencyCode");
            m_nPIExchange = FieldToDouble("nPIExchange");
            m_sPIPayTerm = FieldToString("sPIPayTerm");
            m_sPITerms = FieldToString("sPITerms");
            m_isPIVoid = FieldToBool("isPIVoid");
            m_isPIInclusive = FieldToBool("isPIInclusive");
            m_isPrintLH = FieldToBool("isPrintLH");
            m_sPIDocuProperties = FieldToString("sPIDocuProperties");
            m_sLayoutCode = FieldToString("sLayoutCode");
            m_sLayoutSize = FieldToString("sLayoutSize");
            m_sDocuTitle = FieldToString("sDocuTitle");
            m_sDocuRef1 = FieldToString("sDocuRef1");
            m_sDocuRef2 = FieldToString("sDocuRef2");
            m_sDocuRef3 = FieldToString("sDocuRef3");
            m_sDocuRef4 = FieldToString("sDocuRef4");
            m_sDocuRef5 = FieldToString("sDocuRef5");
            m_sInsert_id = FieldToString("sInsert_id");
            m_dtInsert_dt = FieldToDateTime("dtInsert_dt");
            m_sLastUpdate_id = FieldToString("sLastUpdate_id");
            m_dtLastUpdate_dt = FieldToDateTime("dtLastUpdate_dt");
            m_iConcurrency_id = FieldToInt16("iConcurrency_id");
            m_iModify_id = FieldToInt16("iModify_id");
        }

        /// <summary>
        /// Writes one PI_Log element with iPI_id as an attribute and every other column as a child
        /// element. Booleans are written as "True" or "False", and the decimal uses the current
        /// culture's number format.
        /// </summary>
        public void SaveAsXML(XmlWriter xmlw)
        {
            xmlw.WriteStartElement("PI_Log");
            xmlw.WriteAttributeString("iPI_id", m_iPI_id.ToString());
            xmlw.WriteElementString("sCompanyCode", m_sCompanyCode);
            xmlw.WriteElementString("sPINum", m_sPINum);
            xmlw.WriteElementString("dtPIDate", m_dtPIDate);
            xmlw.WriteElementString("dtPIDueDate", m_dtPIDueDate);
            xmlw.WriteElementString("sBPCode", m_sBPCode);
            xmlw.WriteElementString("sBPLocationCode", m_sBPLocationCode);
            xmlw.WriteElementString("sBPLocationCode2", m_sBPLocationCode2);
            xmlw.WriteElementString("sBPLocationCode3", m_sBPLocationCode3);
            xmlw.WriteElementString("sBPLocationCode4", m_sBPLocationCode4);
            xmlw.WriteElementString("sPIRef", m_sPIRef);
            xmlw.WriteElementString("sPISubject", m_sPISubject);
            xmlw.WriteElementString("sEmployeeCode", m_sEmployeeCode);
            xmlw.WriteElementString("sPIRemark", m_sPIRemark);
            xmlw.WriteElementString("sPIComment", m_sPIComment);
            xmlw.WriteElementString("sCurrencyCode", m_sCurrencyCode);
            xmlw.WriteElementString("nPIExchange", m_nPIExchange.ToString());
            xmlw.WriteElementString("sPIPayTerm", m_sPIPayTerm);
            xmlw.WriteElementString("sPITerms", m_sPITerms);
            xmlw.WriteElementString("isPIVoid", m_isPIVoid.ToString());
            xmlw.WriteElementString("isPIInclusive", m_isPIInclusive.ToString());
            xmlw.WriteElementString("isPrintLH", m_isPrintLH.ToString());
            xmlw.WriteElementString("sPIDocuProperties", m_sPIDocuProperties);
            xmlw.WriteElementString("sLayoutCode", m_sLayoutCode);
            xmlw.WriteElementString("sLayoutSize", m_sLayoutSize);
            xmlw.WriteElementString("sDocuTitle", m_sDocuTitle);
            xmlw.WriteElementString("sDocuRef1", m_sDocuRef1);
            xmlw.WriteElementString("sDocuRef2", m_sDocuRef2);
            xmlw.WriteElementString("sDocuRef3", m_sDocuRef3);
            xmlw.WriteElementString("sDocuRef4", m_sDocuRef4);
            xmlw.WriteElementString("sDocuRef5", m_sDocuRef5);
            xmlw.WriteElementString("sInsert_id", m_sInsert_id);
            xmlw.WriteElementString("dtInsert_dt", m_dtInsert_dt);
            xmlw.WriteElementString("sLastUpdate_id", m_sLastUpdate_id);
            xmlw.WriteElementString("dtLastUpdate_dt", m_dtLastUpdate_dt);
            xmlw.WriteElementString("iConcurrency_id", m_iConcurrency_id.ToString());
            xmlw.WriteElementString("iModify_id", m_iModify_id.ToString());
            xmlw.WriteEndElement();
        }


        /// <summary>
        /// Goes through the setters, so null marks are rebuilt: a blank optional string becomes
        /// null, and required columns become not null. Each child element must exist, because a
        /// missing one makes the indexer return null and InnerText then throws. Convert.ToBoolean
        /// and Convert.ToDecimal read back the text that SaveAsXML wrote under the same culture.
        /// </summary>
        public void LoadFromXML(XmlNode xmlData)
        {
            iPI_id = ConvertToInt32(xmlData.Attributes["iPI_id"].Value);
            sCompanyCode = xmlData["sCompanyCode"].InnerText;
            sPINum = xmlData["sPINum"].InnerText;
            dtPIDate = xmlData["dtPIDate"].InnerText;
            dtPIDueDate = xmlData["dtPIDueDate"].InnerText;
            sBPCode = xmlData["sBPCode"].InnerText;
            sBPLocationCode = xmlData["sBPLocationCode"].InnerText;
            sBPLocationCode2 = xmlData["sBPLocationCode2"].InnerText;
            sBPLocationCode3 = xmlData["sBPLocationCode3"].InnerText;
            sBPLocationCode4 = xmlData["sBPLocationCode4"].InnerText;
            sPIRef = xmlData["sPIRef"].InnerText;
            sPISubject = xmlData["sPISubject"].InnerText;
            sEmployeeCode = xmlData["sEmployeeCode"].InnerText;
            sPIRemark = xmlData["sPIRemark"].InnerText;
            sPIComment = xmlData["sPIComment"].InnerText;
            sCurrencyCode = xmlData["sCurrencyCode"].InnerText;
            nPIExchange = Convert.ToDecimal(xmlData["nPIExchange"].InnerText);
            sPIPayTerm = xmlData["sPIPayTerm"].InnerText;
            sPITerms = xmlData["sPITerms"].InnerText;
            isPIVoid = Convert.ToBoolean(xmlData["isPIVoid"].InnerText);
            isPIInclusive = Convert.ToBoolean(xmlData["isPIInclusive"].InnerText);
            isPrintLH = Convert.ToBoolean(xmlData["isPrintLH"].InnerText);
            sPIDocuProperties = xmlData["sPIDocuProperties"].InnerText;
            sLayoutCode = xmlData["sLayoutCode"].InnerText;
            sLayoutSize = xmlData["sLayoutSize"].InnerText;
            sDocuTitle = xmlData["sDocuTitle"].InnerText;
            sDocuRef1 = xmlData["sDocuRef1"].InnerText;
            sDocuRef2 = xmlData["sDocuRef2"].InnerText;
            sDocuRef3 = xmlData["sDocuRef3"].InnerText;
            sDocuRef4 = xmlData["sDocuRef4"].InnerText;
            sDocuRef5 = xmlData["sDocuRef5"].InnerText;
            sInsert_id = xmlData["sInsert_id"].InnerText;
            dtInsert_dt = xmlData["dtInsert_dt"].InnerText;
            sLastUpdate_id = xmlData["sLastUpdate_id"].InnerText;
            dtLastUpdate_dt = xmlData["dtLastUpdate_dt"].InnerText;
            iConcurrency_id = Convert.ToInt16(xmlData["iConcurrency_id"].InnerText);
            iModify_id = Convert.ToInt16(xmlData["iModify_id"].InnerText);
        }

        /// <summary>
        /// The next key is the largest stored iPI_id plus one; for example, a maximum of 41 gives
        /// 42.
        /// </summary>
        public int GetNewPrimaryKey()
        {
            string strSQL;
            strSQL = "SELECT MAX(iPI_id) FROM jalrabexPI_Log";
            return ConvertToInt32(VALNOLIAUtility.ExecuteScalar(strSQL, Connection)) + 1;
        }

        /// <summary>
        /// Runs the query inside the transaction, so it also sees rows that transaction has
        /// inserted but not yet committed.
        /// </summary>
        private int GetNewPrimaryKey(SqlTransaction tr)
        {
            string strSQL;
            strSQL = "SELECT MAX(iPI_id) FROM jalrabexPI_Log";
            return ConvertToInt32(VALNOLIAUtility.ExecuteScalar(strSQL, tr)) + 1;
        }
        #endregion
    }
}
