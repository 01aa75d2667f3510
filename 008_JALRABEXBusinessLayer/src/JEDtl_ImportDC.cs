/*
 * Maps one row of the jalrabexJEDtl_Import table to typed properties and builds the SQL text that
 * reads, inserts, updates and deletes such rows. The Select, Where and OrderBy filter enums choose
 * which SQL fragments WhereFilterGet, OrderByFilterGet and SelectSQL return, so set a filter
 * before calling a method that builds SQL. Property setters record, through FieldToNull or
 * FieldToNotNull, whether each column holds a value, and the base-class helpers read those marks
 * when formatting values. Reads put results into m_DataSet and copy the row at iDataTableIndex
 * into the backing fields. Open then repeated Read walks every row, and SaveAsXML and LoadFromXML
 * move a loaded row to and from XML.
 */
using System;
using System.Data.SqlClient;
using System.Data;
using System.Xml;

namespace JALRABEX.BusinessLayer
{
    public class JEDtl_ImportDC : ISCDDC
    {
        /// <summary>
        /// Declares iJEDtl_id as the only primary-key column in PKFields.
        /// </summary>
        public JEDtl_ImportDC()
        {
            PKFields = new string[1];
            PKFields[0] = "iJEDtl_id";							
        }
    
        /// <summary>
        /// Chains to the parameterless constructor first, so PKFields is set before the connection
        /// is stored for later queries.
        /// </summary>
        public JEDtl_ImportDC(SqlConnection cn) : this()
        {
            Connection = cn;
        }

        /// <summary>
        /// Left unset, this holds SelectFilters.All (value 0), so SelectSQL builds its default
        /// SELECT.
        /// </summary>
        private SelectFilters m_SelectFilter;
        public SelectFilters SelectFilter
        {
            get { return m_SelectFilter; }
            set { m_SelectFilter = value; }
        }

        /// <summary>
        /// Left unset, this holds WhereFilters.None (value 0), so WhereFilterGet adds no WHERE
        /// clause and queries and deletes cover the whole table.
        /// </summary>
        private WhereFilters m_WhereFilter;
        public WhereFilters WhereFilter
        {
            get { return m_WhereFilter; }
            set { m_WhereFilter = value; }
        }

        private OrderByFilters m_OrderByFilter;
        public OrderByFilters OrderByFilter
        {
            get { return m_OrderByFilter; }
            set { m_OrderByFilter = value; }
        }

        /// <summary>
        /// When true, InsertSQL overwrites iJEDtl_id with the next key it is given. Set it to false
        /// to insert under an id the caller has already assigned.
        /// </summary>
        private bool m_PKGenerate = true;
        public bool PKGenerate
        {
            get { return m_PKGenerate; }
            set { m_PKGenerate = value; }
        }



        /// <summary>
        /// Unlike the column properties below, this setter records no null mark.
        /// </summary>
        private int m_iJEDtl_id;
        public int iJEDtl_id
        {
            get { return m_iJEDtl_id; }
            set { m_iJEDtl_id = value; }
        }

        public string TableName
        {
            get { return "jalrabexJEDtl_Import"; }
        }

        /// <summary>
        /// Required string column: its setter always calls FieldToNotNull, even for an empty or
        /// null value.
        /// </summary>
        private string m_sCompanyCode = "";
        public string sCompanyCode
        {
            get { return m_sCompanyCode; }
            set 
            { 
                m_sCompanyCode = value;
                FieldToNotNull("sCompanyCode");
            }
        }

        private string m_sJENum = "";
        public string sJENum
        {
            get { return m_sJENum; }
            set 
            { 
                m_sJENum = value;
                FieldToNotNull("sJENum");
            }
        }

        private string m_sChartCode = "";
        public string sChartCode
        {
            get { return m_sChartCode; }
            set 
            { 
                m_sChartCode = value;
                FieldToNotNull("sChartCode");
            }
        }

        /// <summary>
        /// Optional string column: a null, empty or all-blank value calls FieldToNull, and anything
        /// else calls FieldToNotNull. For example, "  " is marked null but " A1" is not.
        /// </summary>
        private string m_sBPCode = "";
        public string sBPCode
        {
            get { return m_sBPCode; }
            set 
            { 
                m_sBPCode = value; 
                if(value == null ||value.Trim() == "") 
                    FieldToNull("sBPCode");
                else
                    FieldToNotNull("sBPCode");
            }
        }

        private string m_sDocuType = "";
        public string sDocuType
        {
            get { return m_sDocuType; }
            set 
            { 
                m_sDocuType = value; 
                if(value == null ||value.Trim() == "") 
                    FieldToNull("sDocuType");
                else
                    FieldToNotNull("sDocuType");
            }
        }

        private string m_sDocuNum = "";
        public string sDocuNum
        {
            get { return m_sDocuNum; }
            set 
            { 
                m_sDocuNum = value; 
                if(value == null ||value.Trim() == "") 
                    FieldToNull("sDocuNum");
                else
                    FieldToNotNull("sDocuNum");
            }
        }

        /// <summary>
        /// Every write marks the column not null, so false is stored as a value and not as NULL.
        /// </summary>
        private bool m_isDebit;
        public bool isDebit
        {
            get { return m_isDebit; }
            set 
            { 
                m_isDebit = value;
                FieldToNotNull("isDebit");
            }
        }

        private string m_sJERef = "";
        public string sJERef
        {
            get { return m_sJERef; }
            set 
            { 
                m_sJERef = value; 
                if(value == null ||value.Trim() == "") 
                    FieldToNull("sJERef");
                else
                    FieldToNotNull("sJERef");
            }
        }

        private string m_sJEDescription = "";
        public string sJEDescription
        {
            get { return m_sJEDescription; }
            set 
            { 
                m_sJEDescription = value; 
                if(value == null ||value.Trim() == "") 
                    FieldToNull("sJEDescription");
                else
                    FieldToNotNull("sJEDescription");
            }
        }

        /// <summary>
        /// Each numeric column marks itself not null on every write, so 0 counts as a stored value.
        /// </summary>
        private decimal m_nJEDtlTAmt;
        public decimal nJEDtlTAmt
        {
            get { return m_nJEDtlTAmt; }
            set 
            { 
                m_nJEDtlTAmt = value;
                FieldToNotNull("nJEDtlTAmt");
            }
        }

        private string m_sCurrencyCode = "";
        public string sCurrencyCode
        {
            get { return m_sCurrencyCode; }
            set 
            { 
                m_sCurrencyCode = value;
                FieldToNotNull("sCurrencyCode");
            }
        }

        private decimal m_nJEDtlExchange;
        public decimal nJEDtlExchange
        {
            get { return m_nJEDtlExchange; }
            set 
            { 
                m_nJEDtlExchange = value;
                FieldToNotNull("nJEDtlExchange");
            }
        }

        private decimal m_nJEDtlAAmt;
        public decimal nJEDtlAAmt
        {
            get { return m_nJEDtlAAmt; }
            set 
            { 
                m_nJEDtlAAmt = value;
                FieldToNotNull("nJEDtlAAmt");
            }
        }

        private string m_sTaxCode = "";
        public string sTaxCode
        {
            get { return m_sTaxCode; }
            set 
            { 
                m_sTaxCode = value; 
                if(value == null ||value.Trim() == "") 
                    FieldToNull("sTaxCode");
                else
                    FieldToNotNull("sTaxCode");
            }
        }

        private string m_sJobCode = "";
        public string sJobCode
        {
            get { return m_sJobCode; }
            set 
            { 
                m_sJobCode = value; 
                if(value == null ||value.Trim() == "") 
                    FieldToNull("sJobCode");
                else
                    FieldToNotNull("sJobCode");
            }
        }

        private string m_sCostCode = "";
        public string sCostCode
        {
            get { return m_sCostCode; }
            set 
            { 
                m_sCostCode = value; 
                if(value == null ||value.Trim() == "") 
                    FieldToNull("sCostCode");
                else
                    FieldToNotNull("sCostCode");
            }
        }

        private decimal m_nJEDtlLAmt;
        public decimal nJEDtlLAmt
        {
            get { return m_nJEDtlLAmt; }
            set 
            { 
                m_nJEDtlLAmt = value;
                FieldToNotNull("nJEDtlLAmt");
            }
        }

        private decimal m_nTaxTAmt;
        public decimal nTaxTAmt
        {
            get { return m_nTaxTAmt; }
            set 
            { 
                m_nTaxTAmt = value;
                FieldToNotNull("nTaxTAmt");
            }
        }

        private decimal m_nTaxAAmt;
        public decimal nTaxAAmt
        {
            get { return m_nTaxAAmt; }
            set 
            { 
                m_nTaxAAmt = value;
                FieldToNotNull("nTaxAAmt");
            }
        }

        private decimal m_nTaxLAmt;
        public decimal nTaxLAmt
        {
            get { return m_nTaxLAmt; }
            set 
            { 
                m_nTaxLAmt = value;
                FieldToNotNull("nTaxLAmt");
            }
        }

        /// <summary>
        /// Starts as null, not "", unlike the string columns above, and it is marked not null even
        /// when the value set is null.
        /// </summary>
        private string m_sInsert_id;
        public string sInsert_id
        {
            get { return m_sInsert_id; }
            set 
            { 
                m_sInsert_id = value;
                FieldToNotNull("sInsert_id");
            }
        }

        /// <summary>
        /// The date is held as text, and FillProperties assigns the result of FieldToDateTime to it
        /// directly.
        /// </summary>
        private string m_dtInsert_dt; 
        public string dtInsert_dt
        {
            get { return m_dtInsert_dt; }
            set 
            { 
                m_dtInsert_dt = value;
                FieldToNotNull("dtInsert_dt");
            }
        }

        private string m_sLastUpdate_id;
        public string sLastUpdate_id
        {
            get { return m_sLastUpdate_id; }
            set 
            { 
                m_sLastUpdate_id = value;
                FieldToNotNull("sLastUpdate_id");
            }
        }

        private string m_dtLastUpdate_dt; 
        public string dtLastUpdate_dt
        {
            get { return m_dtLastUpdate_dt; }
            set 
            { 
                m_dtLastUpdate_dt = value;                
                FieldToNotNull("dtLastUpdate_dt");
            }
        }

        /// <summary>
        /// Row version: InsertSQL resets it to 1, and each UpdateSQL call adds 1 before building
        /// the statement.
        /// </summary>
        private short m_iConcurrency_id;
        public short iConcurrency_id
        {
            get { return m_iConcurrency_id; }
            set 
            { 
                m_iConcurrency_id = value;
                FieldToNotNull("iConcurrency_id");
            }
        }


        /// <summary>
        /// Reads by key through a fresh select. Exactly one matching row sets the cursor to 0. Zero
        /// or several rows set it to -1. The fields are then filled from that position, and
        /// m_TotalRows keeps the count for RowCount.
        /// </summary>
        public virtual void LoadByPK(int iPK)
		{
            WhereFilter = WhereFilters.PrimaryKey;
			iJEDtl_id = iPK;
            m_DataSet = VALNOLIAUtility.getDataSet(SelectSQL(), Connection);
            m_TotalRows = m_DataSet.Tables[0].Rows.Count;
            if (m_TotalRows == 1)
                iDataTableIndex = 0;
            else
                iDataTableIndex = -1;
            FillProperties();
		}

        /// <summary>
        /// The key comes from GetNewPrimaryKey() on this connection unless PKGenerate is false.
        /// </summary>
        public virtual void Insert()
        {
            VALNOLIAUtility.ExecuteNonQuery(InsertSQL(), Connection);
        }

        /// <summary>
        /// Points the where filter at the primary key and stores iPK before building the statement,
        /// so the filter stays PrimaryKey afterwards.
        /// </summary>
        public virtual void UpdateByPK(int iPK)
        {
            WhereFilter = WhereFilters.PrimaryKey;
            iJEDtl_id = iPK;
            VALNOLIAUtility.ExecuteNonQuery(UpdateSQL(), Connection);
        }

        /// <summary>
        /// Same key-filter setup as UpdateByPK, with a DELETE statement.
        /// </summary>
        public virtual void DeleteByPK(int iPK)
        {
            WhereFilter = WhereFilters.PrimaryKey;
            iJEDtl_id = iPK;
            VALNOLIAUtility.ExecuteNonQuery(DeleteSQL(), Connection);
        }

        /// <summary>
        /// Deletes with whatever WhereFilter is currently set. With the default None, the statement
        /// has no WHERE clause.
        /// </summary>
        public virtual void Delete(bool isZeroRowsOK)
        {
            VALNOLIAUtility.ExecuteNonQuery(DeleteSQL(), Connection);
        }

        /// <summary>
        /// Resets the cursor to the first row, so a Read loop after Open starts at row 0.
        /// isUseBuffer selects getDataSetBuffer in place of getDataSet.
        /// </summary>
        public void Open(bool isUseBuffer)
        {
            iDataTableIndex = 0;
            if (isUseBuffer)
                m_DataSet = VALNOLIAUtility.getDataSetBuffer(SelectSQL(), Connection);
            else
                m_DataSet = VALNOLIAUtility.getDataSet(SelectSQL(), Connection);
            m_TotalRows = m_DataSet.Tables[0].Rows.Count;
        }

        /// <summary>
        ///  Read the next row and fill all the properties.
        /// </summary>
        /// <returns> Returns false if there are no more rows otherwise returns true.</returns>
        public bool Read()
        {
            // The index runs past the last row only after every row has been read. With 3 rows,
            // Reads at indexes 0, 1 and 2 fill the properties, and the fourth Read sees 3 > 2 and
            // returns false.
            if (iDataTableIndex > m_DataSet.Tables[0].Rows.Count - 1)
            {
                return false;
            }
            FillProperties();
            iDataTableIndex = iDataTableIndex + 1;
            return true;
        }

        /// <summary>
        /// Replaces the cached data set but leaves iDataTableIndex and m_TotalRows unchanged, so
        /// RowCount still reports the count from the last Open or LoadByPK.
        /// </summary>
        public DataSet GetDataSet()
        {
            m_DataSet = VALNOLIAUtility.getDataSet(SelectSQL(), Connection);
            return m_DataSet;
        }

        /// <summary>
        /// The custom text is returned as is, and the where and order filters are not added to it.
        /// Any other value selects every column from the table with the current where and order
        /// fragments.
        /// </summary>
        public override string SelectSQL()
        {
            switch (m_SelectFilter)
            {
                case SelectFilters.ISCDSelectCustom :
                    return VALNOLIASelectCustom;
                default:
                    return "SELECT * " +
                           "FROM jalrabexJEDtl_Import " + WhereFilterGet() + OrderByFilterGet();
            }
        }

        /// <summary>
        /// Runs the MAX query on the object's connection to get the next key before building the
        /// insert.
        /// </summary>
        public override string InsertSQL()
        {
            return InsertSQL(GetNewPrimaryKey());
        }

        /// <summary>
        /// Uses the transaction overload of GetNewPrimaryKey, so the MAX query runs inside tr.
        /// </summary>
        public override string InsertSQL(SqlTransaction tr)
        {
            return InsertSQL(GetNewPrimaryKey(tr));
        }

		public override string InsertSQL(int iNextID)
		{
            // Set through the property, so the column is also marked not null before the values
            // are formatted.
            iConcurrency_id = 1;
            // The key field is written directly, so no null mark is recorded for it.
            if (m_PKGenerate)
                m_iJEDtl_id = iNextID;

            string sSQL = "INSERT INTO jalrabexJEDtl_Import (iJEDtl_id";
			sSQL+= ", sCompanyCode";
			sSQL+= ", sJENum";
			sSQL+= ", sChartCode";
			sSQL+= ", sBPCode";
			sSQL+= ", sDocuType";
			sSQL+= ", sDocuNum";
			sSQL+= ", isDebit";
			sSQL+= ", sJERef";
			sSQL+= ", sJEDescription";
			sSQL+= ", nJEDtlTAmt";
			sSQL+= ", sCurrencyCode";
			sSQL+= ", nJEDtlExchange";
			sSQL+= ", nJEDtlAAmt";
			sSQL+= ", sTaxCode";
			sSQL+= ", sJobCode";
			sSQL+= ", sCostCode";
			sSQL+= ", nJEDtlLAmt";
			sSQL+= ", nTaxTAmt";
			sSQL+= ", nTaxAAmt";
			sSQL+= ", nTaxLAmt";
			sSQL+= ", sInsert_id";
			sSQL+= ", dtInsert_dt";
			sSQL+= ", sLastUpdate_id";
			sSQL+= ", dtLastUpdate_dt";
			sSQL+= ", iConcurrency_id";
			// Values must follow the same order as the column list above. Each helper receives the
			// column name together with its value.
			sSQL+= ") VALUES (" + m_iJEDtl_id;
			sSQL+= ", " + StringToSQLCMDValue("sCompanyCode", sCompanyCode);
			sSQL+= ", " + StringToSQLCMDValue("sJENum", sJENum);
			sSQL+= ", " + StringToSQLCMDValue("sChartCode", sChartCode);
			sSQL+= ", " + StringToSQLCMDValue("sBPCode", sBPCode);
			sSQL+= ", " + StringToSQLCMDValue("sDocuType", sDocuType);
			sSQL+= ", " + StringToSQLCMDValue("sDocuNum", sDocuNum);
			sSQL+= ", " + BoolToSQLCMDValue("isDebit", isDebit);
			sSQL+= ", " + StringToSQLCMDValue("sJERef", sJERef);
			sSQL+= ", " + StringToSQLCMDValue("sJEDescription", sJEDescription);
			sSQL+= ", " + DoubleToSQLCMDValue("nJEDtlTAmt", nJEDtlTAmt);
			sSQL+= ", " + StringToSQLCMDValue("sCurrencyCode", sCurrencyCode);
			sSQL+= ", " + DoubleToSQLCMDValue("nJEDtlExchange", nJEDtlExchange);
			sSQL+= ", " + DoubleToSQLCMDValue("nJEDtlAAmt", nJEDtlAAmt);
			sSQL+= ", " + StringToSQLCMDValue("sTaxCode", sTaxCode);
			sSQL+= ", " + StringToSQLCMDValue("sJobCode", sJobCode);
			sSQL+= ", " + StringToSQLCMDValue("sCostCode", sCostCode);
			sSQL+= ", " + DoubleToSQLCMDValue("nJEDtlLAmt", nJEDtlLAmt);
			sSQL+= ", " + DoubleToSQLCMDValue("nTaxTAmt", nTaxTAmt);
			sSQL+= ", " + DoubleToSQLCMDValue("nTaxAAmt", nTaxAAmt);
			sSQL+= ", " + DoubleToSQLCMDValue("nTaxLAmt", nTaxLAmt);
			sSQL+= ", " + StringToSQLCMDValue("sInsert_id", sInsert_id);
			sSQL+= ", " + DateTimeToSQLCMDValue("dtInsert_dt", dtInsert_dt);
			sSQL+= ", " + StringToSQLCMDValue("sLastUpdate_id", sLastUpdate_id);
			sSQL+= ", " + DateTimeToSQLCMDValue("dtLastUpdate_dt", dtLastUpdate_dt);
			sSQL+= ", " + Int16ToSQLCMDValue("iConcurrency_id", iConcurrency_id);
            sSQL += ")";
            return sSQL;
		}

		public override string UpdateSQL()
		{
            // The new version goes into this UPDATE. The short plus 1 yields an int, and the cast
            // brings it back to short. In the default unchecked context, 32767 becomes -32768.
            iConcurrency_id = (Int16)(iConcurrency_id + 1);
            string sSQL = "UPDATE jalrabexJEDtl_Import " +
				 "SET ";
			sSQL+= "sCompanyCode = " + StringToSQLCMDValue("sCompanyCode", sCompanyCode) + ", ";
			sSQL+= "sJENum = " + StringToSQLCMDValue("sJENum", sJENum) + ", ";
			sSQL+= "sChartCode = " + StringToSQLCMDValue("sChartCode", sChartCode) + ", ";
			sSQL+= "sBPCode = " + StringToSQLCMDValue("sBPCode", sBPCode) + ", ";
			sSQL+= "sDocuType = " + StringToSQLCMDValue("sDocuType", sDocuType) + ", ";
			sSQL+= "sDocuNum = " + StringToSQLCMDValue("sDocuNum", sDocuNum) + ", ";
			sSQL+= "isDebit = " + BoolToSQLCMDValue("isDebit", isDebit) + ", ";
			sSQL+= "sJERef = " + StringToSQLCMDValue("sJERef", sJERef) + ", ";
			sSQL+= "sJEDescription = " + StringToSQLCMDValue("sJEDescription", sJEDescription) + ", ";
			sSQL+= "nJEDtlTAmt = " + DoubleToSQLCMDValue("nJEDtlTAmt", nJEDtlTAmt) + ", ";
			sSQL+= "sCurrencyCode = " + StringToSQLCMDValue("sCurrencyCode", sCurrencyCode) + ", ";
			sSQL+= "nJEDtlExchange = " + DoubleToSQLCMDValue("nJEDtlExchange", nJEDtlExchange) + ", ";
			sSQL+= "nJEDtlAAmt = " + DoubleToSQLCMDValue("nJEDtlAAmt", nJEDtlAAmt) + ", ";
			sSQL+= "sTaxCode = " + StringToSQLCMDValue("sTaxCode", sTaxCode) + ", ";
			sSQL+= "sJobCode = " + StringToSQLCMDValue("sJobCode", sJobCode) + ", ";
			sSQL+= "sCostCode = " + StringToSQLCMDValue("sCostCode", sCostCode) + ", ";
			sSQL+= "nJEDtlLAmt = " + DoubleToSQLCMDValue("nJEDtlLAmt", nJEDtlLAmt) + ", ";
			sSQL+= "nTaxTAmt = " + DoubleToSQLCMDValue("nTaxTAmt", nTaxTAmt) + ", ";
			sSQL+= "nTaxAAmt = " + DoubleToSQLCMDValue("nTaxAAmt", nTaxAAmt) + ", ";
			sSQL+= "nTaxLAmt = " + DoubleToSQLCMDValue("nTaxLAmt", nTaxLAmt) + ", ";
			sSQL+= "sInsert_id = " + StringToSQLCMDValue("sInsert_id", sInsert_id) + ", ";
			sSQL+= "dtInsert_dt = " + DateTimeToSQLCMDValue("dtInsert_dt", dtInsert_dt) + ", ";
			sSQL+= "sLastUpdate_id = " + StringToSQLCMDValue("sLastUpdate_id", sLastUpdate_id) + ", ";
			sSQL+= "dtLastUpdate_dt = " + DateTimeToSQLCMDValue("dtLastUpdate_dt", dtLastUpdate_dt) + ", ";
			sSQL+= "iConcurrency_id = " + Int16ToSQLCMDValue("iConcurrency_id", iConcurrency_id) + ", ";
            // Drops the two characters ", " left after the last assignment. For example, "...
            // iConcurrency_id = 3, " becomes "... iConcurrency_id = 3" before the WHERE text is
            // appended.
            sSQL = sSQL.Substring(0, sSQL.Length -2) + WhereFilterGet();
            return sSQL;
		}

        public override string DeleteSQL()
		{
			string sSQL = "DELETE FROM jalrabexJEDtl_Import ";
            sSQL += WhereFilterGet();
            return sSQL;
		}

        /// <summary>
        /// Returns a leading-space WHERE fragment that SelectSQL, UpdateSQL and DeleteSQL append to
        /// their statements.
        /// </summary>
        public string WhereFilterGet()
        {
            switch (m_WhereFilter)
            {
                case WhereFilters.sCompanyCode:
                    // The company code is passed through ConvertStringForSQL and placed between
                    // single quotes inside the statement text.
                    return " WHERE sCompanyCode = '" + ConvertStringForSQL(sCompanyCode) + "'";
                    
                case WhereFilters.PK_jalrabexJEDtl_Import:
                    // PK_jalrabexJEDtl_Import and PrimaryKey produce the same clause, built from
                    // the current iJEDtl_id.
                    return " WHERE iJEDtl_id = " + iJEDtl_id;
                case WhereFilters.ISCDWhereCustom :
                    // The custom text follows only a space, so it must carry its own WHERE
                    // keyword.
                    return " " + VALNOLIAWhereCustom;
                case WhereFilters.PrimaryKey :
                    return " WHERE iJEDtl_id = " + iJEDtl_id;
                case WhereFilters.None :
                    return "";
                default :
                    // An unlisted filter value yields a clause that matches no rows.
                    return " WHERE 0 = 1";
            }
        }

        /// <summary>
        /// Unlike the where filter, the custom case adds the ORDER BY keyword itself, so the custom
        /// text holds only the column list.
        /// </summary>
        public string OrderByFilterGet()
        {
            switch (m_OrderByFilter)
            {
                case OrderByFilters.sCompanyCode:
                    return " ORDER BY sCompanyCode";
                    
                case OrderByFilters.ISCDOrderByCustom :
                    return " ORDER BY " + VALNOLIAOrderByCustom;
                case OrderByFilters.None :
                    return "";
                default:
                    return ""; 
            }
        }


        public int RowCount()
        {
            return m_TotalRows;
        }

        /// <summary>
        /// Copies the current row of m_DataSet into the backing fields rather than the properties,
        /// so the setters' null marking is skipped. Callers set iDataTableIndex before calling it.
        /// </summary>
        private void FillProperties()
        {
            // Clears the null marks first, so the field readers below start from an all-null
            // state.
            AllFieldToNull();         
			m_iJEDtl_id = FieldToInt32("iJEDtl_id");
			m_sCompanyCode = FieldToString("sCompanyCode");
			m_sJENum = FieldToString("sJENum");
			m_sChartCode = FieldToString("sChartCode");
			m_sBPCode = FieldToString("sBPCode");
			m_sDocuType = FieldToString("sDocuType");
			m_sDocuNum = FieldToString("sDocuNum");
			m_isDebit = FieldToBool("isDebit");
			m_sJERef = FieldToString("sJERef");
			m_sJEDescription = FieldToString("sJEDescription");
			m_nJEDtlTAmt = FieldToDouble("nJEDtlTAmt");
			m_sCurrencyCode = FieldToString("sCurrencyCode");
			m_nJEDtlExchange = FieldToDouble("nJEDtlExchange");
			m_nJEDtlAAmt = FieldToDouble("nJEDtlAAmt");
			m_sTaxCode = FieldToString("sTaxCode");
			m_sJobCode = FieldToString("sJobCode");
			m_sCostCode = FieldToString("sCostCode");
			m_nJEDtlLAmt = FieldToDouble("nJEDtlLAmt");
			m_nTaxTAmt = FieldToDouble("nTaxTAmt");
			m_nTaxAAmt = FieldToDouble("nTaxAAmt");
			m_nTaxLAmt = FieldToDouble("nTaxLAmt");
			m_sInsert_id = FieldToString("sInsert_id");
			m_dtInsert_dt = FieldToDateTime("dtInsert_dt");
			m_sLastUpdate_id = FieldToString("sLastUpdate_id");
			m_dtLastUpdate_dt = FieldToDateTime("dtLastUpdate_dt");
			m_iConcurrency_id = FieldToInt16("iConcurrency_id");
        }

        /// <summary>
        /// Writes one JEDtl_Import element, with the key as an attribute and every other column as
        /// a child element. The numbers use ToString with the current culture, which is the same
        /// culture Convert.ToDecimal uses in LoadFromXML.
        /// </summary>
        public void SaveAsXML(XmlWriter xmlw)
        {
            xmlw.WriteStartElement("JEDtl_Import");
            xmlw.WriteAttributeString("iJEDtl_id", m_iJEDtl_id.ToString());
            xmlw.WriteElementString("sCompanyCode", m_sCompanyCode);
            xmlw.WriteElementString("sJENum", m_sJENum);
            xmlw.WriteElementString("sChartCode", m_sChartCode);
            xmlw.WriteElementString("sBPCode", m_sBPCode);
            xmlw.WriteElementString("sDocuType", m_sDocuType);
            xmlw.WriteElementString("sDocuNum", m_sDocuNum);
            xmlw.WriteElementString("isDebit", m_isDebit.ToString());
            xmlw.WriteElementString("sJERef", m_sJERef);
            xmlw.WriteElementString("sJEDescription", m_sJEDescription);
            xmlw.WriteElementString("nJEDtlTAmt", m_nJEDtlTAmt.ToString());
            xmlw.WriteElementString("sCurrencyCode", m_sCurrencyCode);
            xmlw.WriteElementString("nJEDtlExchange", m_nJEDtlExchange.ToString());
            xmlw.WriteElementString("nJEDtlAAmt", m_nJEDtlAAmt.ToString());
            xmlw.WriteElementString("sTaxCode", m_sTaxCode);
            xmlw.WriteElementString("sJobCode", m_sJobCode);
            xmlw.WriteElementString("sCostCode", m_sCostCode);
            xmlw.WriteElementString("nJEDtlLAmt", m_nJEDtlLAmt.ToString());
            xmlw.WriteElementString("nTaxTAmt", m_nTaxTAmt.ToString());
            xmlw.WriteElementString("nTaxAAmt", m_nTaxAAmt.ToString());
            xmlw.WriteElementString("nTaxLAmt", m_nTaxLAmt.ToString());
            xmlw.WriteElementString("sInsert_id", m_sInsert_id);
            xmlw.WriteElementString("dtInsert_dt", m_dtInsert_dt);
            xmlw.WriteElementString("sLastUpdate_id", m_sLastUpdate_id);
            xmlw.WriteElementString("dtLastUpdate_dt", m_dtLastUpdate_dt);
            xmlw.WriteElementString("iConcurrency_id", m_iConcurrency_id.ToString());
            xmlw.WriteEndElement();
        }

        /// <summary>
        /// Assigns through the properties, so each setter's null marking runs as if the values had
        /// been set by hand. Any missing child element makes the indexer return null, and reading
        /// InnerText then throws a NullReferenceException.
        /// </summary>
        public void LoadFromXML(XmlNode xmlData)
        {
            // The key is read from an attribute, matching how SaveAsXML writes it.
            iJEDtl_id = ConvertToInt32(xmlData.Attributes["iJEDtl_id"].Value);
            sCompanyCode = xmlData["sCompanyCode"].InnerText;
            sJENum = xmlData["sJENum"].InnerText;
            sChartCode = xmlData["sChartCode"].InnerText;
            sBPCode = xmlData["sBPCode"].InnerText;
            sDocuType = xmlData["sDocuType"].InnerText;
            sDocuNum = xmlData["sDocuNum"].InnerText;
            isDebit = Convert.ToBoolean(xmlData["isDebit"].InnerText);
            sJERef = xmlData["sJERef"].InnerText;
            sJEDescription = xmlData["sJEDescription"].InnerText;
            nJEDtlTAmt = Convert.ToDecimal(xmlData["nJEDtlTAmt"].InnerText);
            sCurrencyCode = xmlData["sCurrencyCode"].InnerText;
            nJEDtlExchange = Convert.ToDecimal(xmlData["nJEDtlExchange"].InnerText);
            nJEDtlAAmt = Convert.ToDecimal(xmlData["nJEDtlAAmt"].InnerText);
            sTaxCode = xmlData["sTaxCode"].InnerText;
            sJobCode = xmlData["sJobCode"].InnerText;
            sCostCode = xmlData["sCostCode"].InnerText;
            nJEDtlLAmt = Convert.ToDecimal(xmlData["nJEDtlLAmt"].InnerText);
            nTaxTAmt = Convert.ToDecimal(xmlData["nTaxTAmt"].InnerText);
            nTaxAAmt = Convert.ToDecimal(xmlData["nTaxAAmt"].InnerText);
            nTaxLAmt = Convert.ToDecimal(xmlData["nTaxLAmt"].InnerText);
            sInsert_id = xmlData["sInsert_id"].InnerText;
            dtInsert_dt = xmlData["dtInsert_dt"].InnerText;
            sLastUpdate_id = xmlData["sLastUpdate_id"].InnerText;
            dtLastUpdate_dt = xmlData["dtLastUpdate_dt"].InnerText;
            iConcurrency_id = Convert.ToInt16(xmlData["iConcurrency_id"].InnerText);
        }

        /// <summary>
        /// The next key is the current maximum plus one. For example, if MAX is 41, the new key is
        /// 42.
        /// </summary>
        public int GetNewPrimaryKey()
        {
            string sSQL = "SELECT MAX(iJEDtl_id)"+
                          " FROM jalrabexJEDtl_Import";
            return ConvertToInt32(VALNOLIAUtility.ExecuteScalar(sSQL, Connection)) + 1;
        }

        /// <summary>
        /// Same query as the public overload, run on the transaction, for
        /// InsertSQL(SqlTransaction).
        /// </summary>
        private int GetNewPrimaryKey(SqlTransaction tr)
        {
            string sSQL = "SELECT MAX(iJEDtl_id)" +
                          " FROM jalrabexJEDtl_Import";
            return ConvertToInt32(VALNOLIAUtility.ExecuteScalar(sSQL, tr)) + 1;
        }

        /// <summary>
        /// PK_jalrabexJEDtl_Import and PrimaryKey differ only in name, and both make WhereFilterGet
        /// filter on iJEDtl_id.
        /// </summary>
        public enum WhereFilters : int
        {
            None  = 0,
            sCompanyCode = 1,
            PK_jalrabexJEDtl_Import = 2,
            ISCDWhereCustom = 255,
            PrimaryKey = 256
        }

        public enum OrderByFilters : int
        {
            None  = 0,
            sCompanyCode = 1,
            ISCDOrderByCustom = 255
        }

        /// <summary>
        /// All is 0, which is the default value of an unset field, so a new object selects with the
        /// standard query.
        /// </summary>
        public enum SelectFilters : int
        {
            ISCDSelectCustom = 255,
            All = 0
        }

    }
}
