/*
 * Maps rows of the jalrabexPC table to in-memory fields and turns those fields into SELECT,
 * INSERT, UPDATE and DELETE statements that VALNOLIAUtility runs on Connection. Reads go through
 * LoadByPK, or through Open followed by repeated Read calls. Both fill m_DataSet, and
 * FillProperties then copies the row at iDataTableIndex into the backing fields. Writes take the
 * current field values and add the clause chosen by the WhereFilter enum. That enum and the key
 * fields it quotes are shared state, so set them before building a statement. Rows can also be
 * written to and read back from XML.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Xml;
using JALRABEX.BusinessLayer;

namespace JALRABEX.BusinessLayer
{
    public class PCDC : ISCDDC
    {

		/// <summary>
		/// These three filters are read by SelectSQL, WhereFilterGet and OrderByFilterGet each time
		/// a statement is built. Their enum defaults are All, None and None. With WhereFilter left
		/// at None, WhereFilterGet returns an empty string and the statement covers every row of
		/// the table.
		/// </summary>
		private PCDC.SelectFilters m_SelectFilter;
        private PCDC.WhereFilters m_WhereFilter;
        private PCDC.OrderByFilters m_OrderByFilter;

        /// <summary>
        /// When true, InsertSQL(int) overwrites m_iPC_id with the key it is given. When false, the
        /// caller's iPC_id value is inserted unchanged.
        /// </summary>
        private bool m_PKGenerate = true;
        
        /// <summary>
        /// Holds the row key. The PrimaryKey and PK_jalrabexPC where clauses embed it as a bare
        /// number.
        /// </summary>
        private int m_iPC_id;
        private string m_sCompanyCode = "";
        private string m_sPCNum = "";
        /// <summary>
        /// Date columns are held as strings. They are converted only when SQL is built
        /// (DateTimeToSQLCMDValue) or a row is read (FieldToDateTime).
        /// </summary>
        private string m_dtPCDate;
        private string m_sPCName = "";
        private string m_sPCMode = "";
        private string m_sPCRef = "";
        private string m_sPCUEN = "";
        private string m_sPCRemark = "";
        private string m_sPCComment = "";
        private string m_sPCChartBank = "";
        private string m_sCurrencyCode = "";
        private decimal m_nPCExchange;
        private bool m_isPCVoid;
        private bool m_isPrintLH;
        private string m_sPCDocuProperties = "";
        private string m_sLayoutCode = "";
        private string m_sLayoutSize = "";
        private string m_sDocuTitle = "";
        private string m_sDocuRef1 = "";
        private string m_sDocuRef2 = "";
        private string m_sDocuRef3 = "";
        private string m_sDocuRef4 = "";
        private string m_sDocuRef5 = "";
        private string m_sPeppolData = "";
        private string m_dtPostDate;
        private string m_sInsert_id;
        private string m_dtInsert_dt;
        private string m_sLastUpdate_id;
        private string m_dtLastUpdate_dt;
        /// <summary>
        /// Set to 1 by InsertSQL(int) and raised by one on every UpdateSQL call.
        /// </summary>
        private Int16 m_iConcurrency_id;
        
        /// <summary>
        /// All (0) builds the generated SELECT. VALNOLIASelectCustom makes SelectSQL return the
        /// VALNOLIASelectCustom text as the whole statement.
        /// </summary>
        public enum SelectFilters
        { All
            , VALNOLIASelectCustom = 255
        }

        /// <summary>
        /// None (0) and any value not handled by OrderByFilterGet add no ORDER BY clause.
        /// </summary>
        public enum OrderByFilters
        { sCompanyCode = 1
            , None = 0
            , VALNOLIAOrderByCustom = 255
        }
        
        /// <summary>
        /// Each value selects one clause in WhereFilterGet. PK_jalrabexPC and PrimaryKey give the
        /// same clause, and so do sCompanyCode and FK_jalrabexPC_jalrabexCompany. A value cast from
        /// an unlisted number produces WHERE 0 = 1, which matches no row.
        /// </summary>
        public enum WhereFilters
        { sCompanyCode = 1
            , FK_jalrabexPC_jalrabexChart = 2
            , FK_jalrabexPC_jalrabexCompany = 3
            , FK_jalrabexPC_jalrabexCurrency = 4
            , FK_jalrabexPC_jalrabexMode = 5
            , PK_jalrabexPC = 6
            , IX_jalrabexPC = 7
            , None = 0
            , VALNOLIAWhereCustom = 255
            , PrimaryKey = 256
        }
		
        /// <summary>
        /// Registers iPC_id as the only key column name in PKFields.
        /// </summary>
        public PCDC()
        {
            PKFields = new String[1];
			PKFields[0] = "iPC_id";
        }

        /// <summary>
        /// Chains to the parameterless constructor so PKFields is filled before the connection is
        /// stored.
        /// </summary>
        public PCDC (SqlConnection cn) : this()
	    {
			Connection = cn;
		}

        public PCDC.SelectFilters SelectFilter
        {
            get { return m_SelectFilter; }
            set { m_SelectFilter = value; }
        }

        public PCDC.WhereFilters WhereFilter
        {
            get { return m_WhereFilter; }
            set { m_WhereFilter = value; }
        }

        public PCDC.OrderByFilters OrderByFilter
        {
            get { return m_OrderByFilter; }
            set { m_OrderByFilter = value; }
        }

        /// <summary>
        /// Read by InsertSQL(int) through its backing field.
        /// </summary>
        public bool PKGenerate
        {
            get { return m_PKGenerate; }
            set { m_PKGenerate = value; }
        }
        
        public int iPC_id
        {
            get { return m_iPC_id; }
            set { m_iPC_id = value; }
        }

        /// <summary>
        /// Fixed table name. The SQL builders in this class write jalrabexPC literally rather than
        /// reading this property.
        /// </summary>
        public string TableName
        {
            get { return "jalrabexPC"; }
        }

        /// <summary>
        /// This setter calls FieldToNotNull for every value, including null or empty strings. The
        /// optional text columns below behave differently.
        /// </summary>
        public string sCompanyCode
        {
            get { return m_sCompanyCode; }
            set
            {
                m_sCompanyCode = value;
                FieldToNotNull("sCompanyCode");
            }
        }

        /// <summary>
        /// Together with sCompanyCode, this value forms the IX_jalrabexPC where clause.
        /// </summary>
        public string sPCNum
        {
            get { return m_sPCNum; }
            set
            {
                m_sPCNum = value;
                FieldToNotNull("sPCNum");
            }
        }

        /// <summary>
        /// The string is passed through DateTimeToSQLCMDValue when SQL is built. This setter does
        /// no parsing.
        /// </summary>
        public string dtPCDate
        {
            get { return m_dtPCDate; }
            set
            {
                m_dtPCDate = value;
                FieldToNotNull("dtPCDate");
            }
        }

        /// <summary>
        /// The value is stored as given, but null or whitespace-only input calls FieldToNull. For
        /// example, "  " is kept in m_sPCName while the column is flagged through FieldToNull. Any
        /// other input calls FieldToNotNull.
        /// </summary>
        public string sPCName
        {
            get { return m_sPCName; }
            set
            {
                m_sPCName = value;
                if (value == null || value.Trim() == "")
                    FieldToNull("sPCName");
                else
                    FieldToNotNull("sPCName");
            }
        }

        /// <summary>
        /// Same null rule as sPCName. This value is also what the FK_jalrabexPC_jalrabexMode filter
        /// matches on.
        /// </summary>
        public string sPCMode
        {
            get { return m_sPCMode; }
            set
            {
                m_sPCMode = value;
                if (value == null || value.Trim() == "")
                    FieldToNull("sPCMode");
                else
                    FieldToNotNull("sPCMode");
            }
        }

        public string sPCRef
        {
            get { return m_sPCRef; }
            set
            {
                m_sPCRef = value;
                if (value == null || value.Trim() == "")
                    FieldToNull("sPCRef");
                else
                    FieldToNotNull("sPCRef");
            }
        }

        public string sPCUEN
        {
            get { return m_sPCUEN; }
            set
            {
                m_sPCUEN = value;
                if (value == null || value.Trim() == "")
                    FieldToNull("sPCUEN");
                else
                    FieldToNotNull("sPCUEN");
            }
        }

        public string sPCRemark
        {
            get { return m_sPCRemark; }
            set
            {
                m_sPCRemark = value;
                if (value == null || value.Trim() == "")
                    FieldToNull("sPCRemark");
                else
                    FieldToNotNull("sPCRemark");
            }
        }

        public string sPCComment
        {
            get { return m_sPCComment; }
            set
            {
                m_sPCComment = value;
                if (value == null || value.Trim() == "")
                    FieldToNull("sPCComment");
                else
                    FieldToNotNull("sPCComment");
            }
        }

        /// <summary>
        /// Same null rule as sPCName. The FK_jalrabexPC_jalrabexChart filter matches this column.
        /// </summary>
        public string sPCChartBank
        {
            get { return m_sPCChartBank; }
            set
            {
                m_sPCChartBank = value;
                if (value == null || value.Trim() == "")
                    FieldToNull("sPCChartBank");
                else
                    FieldToNotNull("sPCChartBank");
            }
        }

        /// <summary>
        /// Always calls FieldToNotNull. The FK_jalrabexPC_jalrabexCurrency filter quotes this
        /// value.
        /// </summary>
        public string sCurrencyCode
        {
            get { return m_sCurrencyCode; }
            set
            {
                m_sCurrencyCode = value;
                FieldToNotNull("sCurrencyCode");
            }
        }

        /// <summary>
        /// Stored as decimal, but it is written with DoubleToSQLCMDValue and read back with
        /// FieldToDouble.
        /// </summary>
        public decimal nPCExchange
        {
            get { return m_nPCExchange; }
            set
            {
                m_nPCExchange = value;
                FieldToNotNull("nPCExchange");
            }
        }

        public bool isPCVoid
        {
            get { return m_isPCVoid; }
            set
            {
                m_isPCVoid = value;
                FieldToNotNull("isPCVoid");
            }
        }

        public bool isPrintLH
        {
            get { return m_isPrintLH; }
            set
            {
                m_isPrintLH = value;
                FieldToNotNull("isPrintLH");
            }
        }

        /// <summary>
        /// Same null rule as sPCName, as are the layout, title, DocuRef and sPeppolData setters
        /// that follow.
        /// </summary>
        public string sPCDocuProperties
        {
            get { return m_sPCDocuProperties; }
            set
            {
                m_sPCDocuProperties = value;
                if (value == null || value.Trim() == "")
                    FieldToNull("sPCDocuProperties");
                else
                    FieldToNotNull("sPCDocuProperties");
            }
        }

        public string sLayoutCode
        {
            get { return m_sLayoutCode; }
            set
            {
                m_sLayoutCode = value;
                if (value == null || value.Trim() == "")
                    FieldToNull("sLayoutCode");
                else
                    FieldToNotNull("sLayoutCode");
            }
        }

        public string sLayoutSize
        {
            get { return m_sLayoutSize; }
            set
            {
                m_sLayoutSize = value;
                if (value == null || value.Trim() == "")
                    FieldToNull("sLayoutSize");
                else
                    FieldToNotNull("sLayoutSize");
            }
        }

        public string sDocuTitle
        {
            get { return m_sDocuTitle; }
            set
            {
                m_sDocuTitle = value;
                if (value == null || value.Trim() == "")
                    FieldToNull("sDocuTitle");
                else
                    FieldToNotNull("sDocuTitle");
            }
        }

        public string sDocuRef1
        {
            get { return m_sDocuRef1; }
            set
            {
                m_sDocuRef1 = value;
                if (value == null || value.Trim() == "")
                    FieldToNull("sDocuRef1");
                else
                    FieldToNotNull("sDocuRef1");
            }
        }

        public string sDocuRef2
        {
            get { return m_sDocuRef2; }
            set
            {
                m_sDocuRef2 = value;
                if (value == null || value.Trim() == "")
                    FieldToNull("sDocuRef2");
                else
                    FieldToNotNull("sDocuRef2");
            }
        }

        public string sDocuRef3
        {
            get { return m_sDocuRef3; }
            set
            {
                m_sDocuRef3 = value;
                if (value == null || value.Trim() == "")
                    FieldToNull("sDocuRef3");
                else
                    FieldToNotNull("sDocuRef3");
            }
        }

        public string sDocuRef4
        {
            get { return m_sDocuRef4; }
            set
            {
                m_sDocuRef4 = value;
                if (value == null || value.Trim() == "")
                    FieldToNull("sDocuRef4");
                else
                    FieldToNotNull("sDocuRef4");
            }
        }

        public string sDocuRef5
        {
            get { return m_sDocuRef5; }
            set
            {
                m_sDocuRef5 = value;
                if (value == null || value.Trim() == "")
                    FieldToNull("sDocuRef5");
                else
                    FieldToNotNull("sDocuRef5");
            }
        }

        public string sPeppolData
        {
            get { return m_sPeppolData; }
            set
            {
                m_sPeppolData = value;
                if (value == null || value.Trim() == "")
                    FieldToNull("sPeppolData");
                else
                    FieldToNotNull("sPeppolData");
            }
        }

        /// <summary>
        /// Always calls FieldToNotNull, like the other audit and date columns below.
        /// </summary>
        public string dtPostDate
        {
            get { return m_dtPostDate; }
            set
            {
                m_dtPostDate = value;
                FieldToNotNull("dtPostDate");
            }
        }

        /// <summary>
        /// Nothing in this class fills the audit fields. InsertSQL and UpdateSQL write whatever
        /// values are held at that moment.
        /// </summary>
        public string sInsert_id
        {
            get { return m_sInsert_id; }
            set
            {
                m_sInsert_id = value;
                FieldToNotNull("sInsert_id");
            }
        }

        public string dtInsert_dt
        {
            get { return m_dtInsert_dt; }
            set
            {
                m_dtInsert_dt = value;
                FieldToNotNull("dtInsert_dt");
            }
        }

        public string sLastUpdate_id
        {
            get { return m_sLastUpdate_id; }
            set
            {
                m_sLastUpdate_id = value;
                FieldToNotNull("sLastUpdate_id");
            }
        }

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
        /// The setter is also used by InsertSQL(int) and UpdateSQL, so changing the counter there
        /// calls FieldToNotNull as well.
        /// </summary>
        public Int16 iConcurrency_id
        {
            get { return m_iConcurrency_id; }
            set
            {
                m_iConcurrency_id = value;
                FieldToNotNull("iConcurrency_id");
            }
        }

        /// <summary>
        /// Sets WhereFilter to PrimaryKey and stores the key before SelectSQL runs, so the query
        /// becomes WHERE iPC_id = iPK. The index is 0 only when exactly one row comes back;
        /// otherwise it is -1, and FillProperties still runs. WhereFilter stays at PrimaryKey
        /// afterwards, so a later UpdateSQL or DeleteSQL targets the same row.
        /// </summary>
        public virtual void LoadByPK(int iPK)
        {
            WhereFilter = WhereFilters.PrimaryKey;
            iPC_id = iPK;
            m_DataSet = VALNOLIAUtility.getDataSet(SelectSQL(), Connection);
            m_TotalRows = m_DataSet.Tables[0].Rows.Count;

            if (m_TotalRows == 1)
                iDataTableIndex = 0;
            else
                iDataTableIndex = -1;

            FillProperties();
        }

        /// <summary>
        /// Delegates to InsertInOwnTransaction from the base class.
        /// </summary>
        public virtual void Insert()
        {
            InsertInOwnTransaction();
        }

        /// <summary>
        /// Overwrites iPC_id with iPK, then writes every current field value to that row. Load or
        /// set all fields first, because any field not set is written with whatever value it holds.
        /// </summary>
        public virtual void UpdateByPK(int iPK)
        {
            WhereFilter = WhereFilters.PrimaryKey;
            iPC_id = iPK;
            VALNOLIAUtility.ExecuteNonQuery(UpdateSQL(), Connection);
        }

        /// <summary>
        /// Points WhereFilter and iPC_id at the given key, then runs DELETE for that single id.
        /// </summary>
        public virtual void DeleteByPK(int iPK)
        {
            WhereFilter = WhereFilters.PrimaryKey;
            iPC_id = iPK;
            VALNOLIAUtility.ExecuteNonQuery(DeleteSQL(), Connection);
        }

        /// <summary>
        /// Runs DeleteSQL with whatever WhereFilter and field values are current. With WhereFilter
        /// None, the statement has no WHERE clause.
        /// </summary>
        public virtual void Delete(bool isZeroRowsOK)
        {            
            VALNOLIAUtility.ExecuteNonQuery(DeleteSQL(), Connection);
        }

        /// <summary>
        /// Resets the cursor to row 0 before querying, so a later Read starts from the first row of
        /// the new result. isUseBuffer chooses getDataSetBuffer instead of getDataSet.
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
        /// Fills the fields from the current row, then advances the index. For a two-row result
        /// after Open, the first two calls load rows 0 and 1 and return true. The third call sees
        /// index 2 &gt; 1 and returns false. Open must run first so that m_DataSet is set.
        /// </summary>
        public bool Read()
        {
            if (iDataTableIndex > m_DataSet.Tables[0].Rows.Count - 1)
                return false;
            else
            {
                FillProperties();
                iDataTableIndex++;
                return true;
            }
        }

        /// <summary>
        /// Replaces m_DataSet, but leaves iDataTableIndex and m_TotalRows as they were from the
        /// previous Open or LoadByPK.
        /// </summary>
        public DataSet GetDataSet()
        {
            m_DataSet = VALNOLIAUtility.getDataSet(SelectSQL(), Connection);
            return m_DataSet;
        }

        /// <summary>
        /// The custom select is returned verbatim, and the where and order filters are ignored.
        /// Otherwise, for example, WhereFilter sCompanyCode with company A1 and OrderByFilter
        /// sCompanyCode gives "SELECT * FROM jalrabexPC  WHERE sCompanyCode = 'A1' ORDER BY
        /// sCompanyCode".
        /// </summary>
        public override string SelectSQL()
        {
            switch (m_SelectFilter)
            {
                case SelectFilters.VALNOLIASelectCustom:
                    return VALNOLIASelectCustom;
                default:
                    return "SELECT * FROM jalrabexPC " + WhereFilterGet() + OrderByFilterGet();
            }
        }

        /// <summary>
        /// Takes the next key with a MAX query run on Connection, outside any transaction.
        /// </summary>
        public override string InsertSQL()
        {
            return InsertSQL(GetNewPrimaryKey());
        }

        /// <summary>
        /// Takes the next key through the locking query inside tr, so the read and the insert share
        /// the transaction.
        /// </summary>
        public override string InsertSQL(SqlTransaction tr)
        {
            return InsertSQL(GetNewPrimaryKey(tr));
        }

        /// <summary>
        /// Sets the counter to 1 and, when PKGenerate is on, the key to iNextID. It then lists the
        /// columns and their values in matching order. A new column must be added to both lists
        /// here, and also to UpdateSQL, FillProperties, SaveAsXML and LoadFromXML.
        /// </summary>
        public override string InsertSQL(int iNextID)
        {
            iConcurrency_id = 1;
            if (m_PKGenerate) m_iPC_id = iNextID;
            string SQL = "INSERT INTO jalrabexPC (iPC_id";
                SQL += ", sCompanyCode";
                SQL += ", sPCNum";
                SQL += ", dtPCDate";
                SQL += ", sPCName";
                SQL += ", sPCMode";
                SQL += ", sPCRef";
                SQL += ", sPCUEN";
                SQL += ", sPCRemark";
                SQL += ", sPCComment";
                SQL += ", sPCChartBank";
                SQL += ", sCurrencyCode";
                SQL += ", nPCExchange";
                SQL += ", isPCVoid";
                SQL += ", isPrintLH";
                SQL += ", sPCDocuProperties";
                SQL += ", sLayoutCode";
                SQL += ", sLayoutSize";
                SQL += ", sDocuTitle";
                SQL += ", sDocuRef1";
                SQL += ", sDocuRef2";
                SQL += ", sDocuRef3";
                SQL += ", sDocuRef4";
                SQL += ", sDocuRef5";
                SQL += ", sPeppolData";
                SQL += ", dtPostDate";
                SQL += ", sInsert_id";
                SQL += ", dtInsert_dt";
                SQL += ", sLastUpdate_id";
                SQL += ", dtLastUpdate_dt";
                SQL += ", iConcurrency_id";
                // The key is added as a bare integer. Every other value goes through a typed
                // SQLCMDValue helper that receives the column name.
                SQL += ") VALUES (" + m_iPC_id;
                SQL += ", " + StringToSQLCMDValue("sCompanyCode", sCompanyCode);
                SQL += ", " + StringToSQLCMDValue("sPCNum", sPCNum);
                SQL += ", " + DateTimeToSQLCMDValue("dtPCDate", dtPCDate);
                SQL += ", " + StringToSQLCMDValue("sPCName", sPCName);
                SQL += ", " + StringToSQLCMDValue("sPCMode", sPCMode);
                SQL += ", " + StringToSQLCMDValue("sPCRef", sPCRef);
                SQL += ", " + StringToSQLCMDValue("sPCUEN", sPCUEN);
                SQL += ", " + StringToSQLCMDValue("sPCRemark", sPCRemark);
                SQL += ", " + StringToSQLCMDValue("sPCComment", sPCComment);
                SQL += ", " + StringToSQLCMDValue("sPCChartBank", sPCChartBank);
                SQL += ", " + StringToSQLCMDValue("sCurrencyCode", sCurrencyCode);
                SQL += ", " + DoubleToSQLCMDValue("nPCExchange", nPCExchange);
                SQL += ", " + BoolToSQLCMDValue("isPCVoid", isPCVoid);
                SQL += ", " + BoolToSQLCMDValue("isPrintLH", isPrintLH);
                SQL += ", " + StringToSQLCMDValue("sPCDocuProperties", sPCDocuProperties);
                SQL += ", " + StringToSQLCMDValue("sLayoutCode", sLayoutCode);
                SQL += ", " + StringToSQLCMDValue("sLayoutSize", sLayoutSize);
                SQL += ", " + StringToSQLCMDValue("sDocuTitle", sDocuTitle);
                SQL += ", " + StringToSQLCMDValue("sDocuRef1", sDocuRef1);
                SQL += ", " + StringToSQLCMDValue("sDocuRef2", sDocuRef2);
                SQL += ", " + StringToSQLCMDValue("sDocuRef3", sDocuRef3);
                SQL += ", " + StringToSQLCMDValue("sDocuRef4", sDocuRef4);
                SQL += ", " + StringToSQLCMDValue("sDocuRef5", sDocuRef5);
                SQL += ", " + StringToSQLCMDValue("sPeppolData", sPeppolData);
                SQL += ", " + DateTimeToSQLCMDValue("dtPostDate", dtPostDate);
                SQL += ", " + StringToSQLCMDValue("sInsert_id", sInsert_id);
                SQL += ", " + DateTimeToSQLCMDValue("dtInsert_dt", dtInsert_dt);
                SQL += ", " + StringToSQLCMDValue("sLastUpdate_id", sLastUpdate_id);
                SQL += ", " + DateTimeToSQLCMDValue("dtLastUpdate_dt", dtLastUpdate_dt);
                SQL += ", " + Int16ToSQLCMDValue("iConcurrency_id", iConcurrency_id);
                SQL += ")";
            return SQL;
        }

        /// <summary>
        /// The counter is raised before the text is built, so a row loaded with 3 is written with
        /// 4. Each call raises it again. The SET list leaves out iPC_id, so the target row is
        /// decided only by WhereFilterGet.
        /// </summary>
        public override string UpdateSQL()
        {
            iConcurrency_id += 1;
            string SQL = "UPDATE jalrabexPC SET ";
            SQL += "sCompanyCode = " + StringToSQLCMDValue("sCompanyCode", sCompanyCode) + ", ";
            SQL += "sPCNum = " + StringToSQLCMDValue("sPCNum", sPCNum) + ", ";
            SQL += "dtPCDate = " + DateTimeToSQLCMDValue("dtPCDate", dtPCDate) + ", ";
            SQL += "sPCName = " + StringToSQLCMDValue("sPCName", sPCName) + ", ";
            SQL += "sPCMode = " + StringToSQLCMDValue("sPCMode", sPCMode) + ", ";
            SQL += "sPCRef = " + StringToSQLCMDValue("sPCRef", sPCRef) + ", ";
            SQL += "sPCUEN = " + StringToSQLCMDValue("sPCUEN", sPCUEN) + ", ";
            SQL += "sPCRemark = " + StringToSQLCMDValue("sPCRemark", sPCRemark) + ", ";
            SQL += "sPCComment = " + StringToSQLCMDValue("sPCComment", sPCComment) + ", ";
            SQL += "sPCChartBank = " + StringToSQLCMDValue("sPCChartBank", sPCChartBank) + ", ";
            SQL += "sCurrencyCode = " + StringToSQLCMDValue("sCurrencyCode", sCurrencyCode) + ", ";
            SQL += "nPCExchange = " + DoubleToSQLCMDValue("nPCExchange", nPCExchange) + ", ";
            SQL += "isPCVoid = " + BoolToSQLCMDValue("isPCVoid", isPCVoid) + ", ";
            SQL += "isPrintLH = " + BoolToSQLCMDValue("isPrintLH", isPrintLH) + ", ";
            SQL += "sPCDocuProperties = " + StringToSQLCMDValue("sPCDocuProperties", sPCDocuProperties) + ", ";
            SQL += "sLayoutCode = " + StringToSQLCMDValue("sLayoutCode", sLayoutCode) + ", ";
            SQL += "sLayoutSize = " + StringToSQLCMDValue("sLayoutSize", sLayoutSize) + ", ";
            SQL += "sDocuTitle = " + StringToSQLCMDValue("sDocuTitle", sDocuTitle) + ", ";
            SQL += "sDocuRef1 = " + StringToSQLCMDValue("sDocuRef1", sDocuRef1) + ", ";
            SQL += "sDocuRef2 = " + StringToSQLCMDValue("sDocuRef2", sDocuRef2) + ", ";
            SQL += "sDocuRef3 = " + StringToSQLCMDValue("sDocuRef3", sDocuRef3) + ", ";
            SQL += "sDocuRef4 = " + StringToSQLCMDValue("sDocuRef4", sDocuRef4) + ", ";
            SQL += "sDocuRef5 = " + StringToSQLCMDValue("sDocuRef5", sDocuRef5) + ", ";
            SQL += "sPeppolData = " + StringToSQLCMDValue("sPeppolData", sPeppolData) + ", ";
            SQL += "dtPostDate = " + DateTimeToSQLCMDValue("dtPostDate", dtPostDate) + ", ";
            SQL += "sInsert_id = " + StringToSQLCMDValue("sInsert_id", sInsert_id) + ", ";
            SQL += "dtInsert_dt = " + DateTimeToSQLCMDValue("dtInsert_dt", dtInsert_dt) + ", ";
            SQL += "sLastUpdate_id = " + StringToSQLCMDValue("sLastUpdate_id", sLastUpdate_id) + ", ";
            SQL += "dtLastUpdate_dt = " + DateTimeToSQLCMDValue("dtLastUpdate_dt", dtLastUpdate_dt) + ", ";
            SQL += "iConcurrency_id = " + Int16ToSQLCMDValue("iConcurrency_id", iConcurrency_id) + ", ";
            // Removes the final ", " left by the last SET item, because every item is added with a
            // trailing separator.
            SQL = SQL.Substring(0, SQL.Length - 2);
            // The where clause comes from the current filter. With None, the UPDATE applies to the
            // whole table.
            SQL += WhereFilterGet();
            return SQL;
        }

        /// <summary>
        /// Deletes whatever rows the current WhereFilter and field values select.
        /// </summary>
        public override string DeleteSQL()
        {
            string SQL = "DELETE FROM jalrabexPC ";
            SQL += WhereFilterGet();
            return SQL;
        }

        /// <summary>
        /// Builds the where clause from the current field values. Text values pass through
        /// ConvertStringForSQL inside single quotes, and the key is added as a number. Each clause
        /// starts with a space so that it can follow the table name or the SET list directly.
        /// </summary>
        public string WhereFilterGet()
        {
            switch (m_WhereFilter)
            {
                case WhereFilters.sCompanyCode:
                    return " WHERE sCompanyCode = '" + ConvertStringForSQL(sCompanyCode) + "'";
                case WhereFilters.FK_jalrabexPC_jalrabexChart:
                    return " WHERE sPCChartBank = '" + ConvertStringForSQL(sPCChartBank) + "'";
                case WhereFilters.FK_jalrabexPC_jalrabexCompany:
                    return " WHERE sCompanyCode = '" + ConvertStringForSQL(sCompanyCode) + "'";
                case WhereFilters.FK_jalrabexPC_jalrabexCurrency:
                    return " WHERE sCurrencyCode = '" + ConvertStringForSQL(sCurrencyCode) + "'";
                case WhereFilters.FK_jalrabexPC_jalrabexMode:
                    return " WHERE sPCMode = '" + ConvertStringForSQL(sPCMode) + "'";
                case WhereFilters.PK_jalrabexPC:
                    return " WHERE iPC_id = " + iPC_id + "";
                // Matches on the company and number pair. Both sCompanyCode and sPCNum must be set
                // before this filter is used.
                case WhereFilters.IX_jalrabexPC:
                    return " WHERE sCompanyCode = '" + ConvertStringForSQL(sCompanyCode) + "' AND sPCNum = '" + ConvertStringForSQL(sPCNum) + "'";
                // Only a space is added before the custom text, so VALNOLIAWhereCustom must
                // contain its own WHERE keyword.
                case WhereFilters.VALNOLIAWhereCustom:
                    return " " + VALNOLIAWhereCustom;
                case WhereFilters.PrimaryKey:
                    return " WHERE iPC_id = " + iPC_id + "";
                case WhereFilters.None:
                    return "";
                default:
                    return " WHERE 0 = 1";
            }
        }

        /// <summary>
        /// Unlike the custom where clause, this adds ORDER BY itself, so VALNOLIAOrderByCustom
        /// holds only the column list.
        /// </summary>
        public string OrderByFilterGet()
        {
            switch (m_OrderByFilter)
            {
                case OrderByFilters.sCompanyCode:
                    return " ORDER BY sCompanyCode";
                case OrderByFilters.VALNOLIAOrderByCustom:
                    return " ORDER BY " + VALNOLIAOrderByCustom;
                default:
                    return "";
            }
        }

        /// <summary>
        /// Returns the count stored by the last LoadByPK or Open. GetDataSet does not update it.
        /// </summary>
        public int RowCount()
        {
            return m_TotalRows;
        }

        /// <summary>
        /// Calls AllFieldToNull before reading the row, then assigns the backing fields directly.
        /// The setters are bypassed, so no per-field FieldToNull or FieldToNotNull calls happen
        /// here. Reads whichever row iDataTableIndex points at.
        /// </summary>
        private void FillProperties()
        {
            AllFieldToNull();
            m_iPC_id = FieldToInt32("iPC_id");
            m_sCompanyCode = FieldToString("sCompanyCode");
            m_sPCNum = FieldToString("sPCNum");
            m_dtPCDate = FieldToDateTime("dtPCDate");
            m_sPCName = FieldToString("sPCName");
            m_sPCMode = FieldToString("sPCMode");
            m_sPCRef = FieldToString("sPCRef");
            m_sPCUEN = FieldToString("sPCUEN");
            m_sPCRemark = FieldToString("sPCRemark");
            m_sPCComment = FieldToString("sPCComment");
            m_sPCChartBank = FieldToString("sPCChartBank");
            m_sCurrencyCode = FieldToString("sCurrencyCode");
            m_nPCExchange = FieldToDouble("nPCExchange");
            m_isPCVoid = FieldToBool("isPCVoid");
            m_isPrintLH = FieldToBool("isPrintLH");
            m_sPCDocuProperties = FieldToString("sPCDocuProperties");
            m_sLayoutCode = FieldToString("sLayoutCode");
            m_sLayoutSize = FieldToString("sLayoutSize");
            m_sDocuTitle = FieldToString("sDocuTitle");
            m_sDocuRef1 = FieldToString("sDocuRef1");
            m_sDocuRef2 = FieldToString("sDocuRef2");
            m_sDocuRef3 = FieldToString("sDocuRef3");
            m_sDocuRef4 = FieldToString("sDocuRef4");
            m_sDocuRef5 = FieldToString("sDocuRef5");
            m_sPeppolData = FieldToString("sPeppolData");
            m_dtPostDate = FieldToDateTime("dtPostDate");
            m_sInsert_id = FieldToString("sInsert_id");
            m_dtInsert_dt = FieldToDateTime("dtInsert_dt");
            m_sLastUpdate_id = FieldToString("sLastUpdate_id");
            m_dtLastUpdate_dt = FieldToDateTime("dtLastUpdate_dt");
            m_iConcurrency_id = FieldToInt16("iConcurrency_id");
        }

        /// <summary>
        /// Writes one PC element with the key as an attribute and every other field as a child
        /// element. Decimal and bool values go through ToString, which gives "True" or "False" for
        /// bools and uses the current culture for the rate.
        /// </summary>
        public void SaveAsXML(XmlWriter xmlw)
        {
            xmlw.WriteStartElement("PC");
            xmlw.WriteAttributeString("iPC_id", m_iPC_id.ToString());
            xmlw.WriteElementString("sCompanyCode", m_sCompanyCode);
            xmlw.WriteElementString("sPCNum", m_sPCNum);
            xmlw.WriteElementString("dtPCDate", m_dtPCDate);
            xmlw.WriteElementString("sPCName", m_sPCName);
            xmlw.WriteElementString("sPCMode", m_sPCMode);
            xmlw.WriteElementString("sPCRef", m_sPCRef);
            xmlw.WriteElementString("sPCUEN", m_sPCUEN);
            xmlw.WriteElementString("sPCRemark", m_sPCRemark);
            xmlw.WriteElementString("sPCComment", m_sPCComment);
            xmlw.WriteElementString("sPCChartBank", m_sPCChartBank);
            xmlw.WriteElementString("sCurrencyCode", m_sCurrencyCode);
            xmlw.WriteElementString("nPCExchange", m_nPCExchange.ToString());
            xmlw.WriteElementString("isPCVoid", m_isPCVoid.ToString());
            xmlw.WriteElementString("isPrintLH", m_isPrintLH.ToString());
            xmlw.WriteElementString("sPCDocuProperties", m_sPCDocuProperties);
            xmlw.WriteElementString("sLayoutCode", m_sLayoutCode);
            xmlw.WriteElementString("sLayoutSize", m_sLayoutSize);
            xmlw.WriteElementString("sDocuTitle", m_sDocuTitle);
            xmlw.WriteElementString("sDocuRef1", m_sDocuRef1);
            xmlw.WriteElementString("sDocuRef2", m_sDocuRef2);
            xmlw.WriteElementString("sDocuRef3", m_sDocuRef3);
            xmlw.WriteElementString("sDocuRef4", m_sDocuRef4);
            xmlw.WriteElementString("sDocuRef5", m_sDocuRef5);
            xmlw.WriteElementString("sPeppolData", m_sPeppolData);
            xmlw.WriteElementString("dtPostDate", m_dtPostDate);
            xmlw.WriteElementString("sInsert_id", m_sInsert_id);
            xmlw.WriteElementString("dtInsert_dt", m_dtInsert_dt);
            xmlw.WriteElementString("sLastUpdate_id", m_sLastUpdate_id);
            xmlw.WriteElementString("dtLastUpdate_dt", m_dtLastUpdate_dt);
            xmlw.WriteElementString("iConcurrency_id", m_iConcurrency_id.ToString());
            xmlw.WriteEndElement();
        }

        /// <summary>
        /// Expects the element layout written by SaveAsXML. If a child element is missing, the
        /// indexer returns null and the InnerText access throws. Unlike FillProperties, each value
        /// goes through its setter, so an empty optional element calls FieldToNull.
        /// </summary>
        public void LoadFromXML(XmlNode xmlData)
        {
            iPC_id = ConvertToInt32(xmlData.Attributes["iPC_id"].Value);
            sCompanyCode = xmlData["sCompanyCode"].InnerText;
            sPCNum = xmlData["sPCNum"].InnerText;
            dtPCDate = xmlData["dtPCDate"].InnerText;
            sPCName = xmlData["sPCName"].InnerText;
            sPCMode = xmlData["sPCMode"].InnerText;
            sPCRef = xmlData["sPCRef"].InnerText;
            sPCUEN = xmlData["sPCUEN"].InnerText;
            sPCRemark = xmlData["sPCRemark"].InnerText;
            sPCComment = xmlData["sPCComment"].InnerText;
            sPCChartBank = xmlData["sPCChartBank"].InnerText;
            sCurrencyCode = xmlData["sCurrencyCode"].InnerText;
            // Convert.ToDecimal parses with the current culture, matching the ToString used by
            // SaveAsXML when both run under the same culture.
            nPCExchange = Convert.ToDecimal(xmlData["nPCExchange"].InnerText);
            isPCVoid = Convert.ToBoolean(xmlData["isPCVoid"].InnerText);
            isPrintLH = Convert.ToBoolean(xmlData["isPrintLH"].InnerText);
            sPCDocuProperties = xmlData["sPCDocuProperties"].InnerText;
            sLayoutCode = xmlData["sLayoutCode"].InnerText;
            sLayoutSize = xmlData["sLayoutSize"].InnerText;
            sDocuTitle = xmlData["sDocuTitle"].InnerText;
            sDocuRef1 = xmlData["sDocuRef1"].InnerText;
            sDocuRef2 = xmlData["sDocuRef2"].InnerText;
            sDocuRef3 = xmlData["sDocuRef3"].InnerText;
            sDocuRef4 = xmlData["sDocuRef4"].InnerText;
            sDocuRef5 = xmlData["sDocuRef5"].InnerText;
            sPeppolData = xmlData["sPeppolData"].InnerText;
            dtPostDate = xmlData["dtPostDate"].InnerText;
            sInsert_id = xmlData["sInsert_id"].InnerText;
            dtInsert_dt = xmlData["dtInsert_dt"].InnerText;
            sLastUpdate_id = xmlData["sLastUpdate_id"].InnerText;
            dtLastUpdate_dt = xmlData["dtLastUpdate_dt"].InnerText;
            iConcurrency_id = Convert.ToInt16(xmlData["iConcurrency_id"].InnerText);
        }

        /// <summary>
        /// The next key is the current maximum plus one. For example, a highest iPC_id of 41 gives
        /// 42. The query runs on Connection with no lock hints.
        /// </summary>
        public int GetNewPrimaryKey()
        {
            string SQL = "SELECT MAX(iPC_id) FROM jalrabexPC";
            return ConvertToInt32(VALNOLIAUtility.ExecuteScalar(SQL, Connection)) + 1;
        }

        /// <summary>
        /// UPDLOCK and HOLDLOCK keep the rows read by the MAX query locked until tr ends, so the
        /// key stays reserved until the insert in the same transaction runs.
        /// </summary>
        private int GetNewPrimaryKey(SqlTransaction tr)
        {
            string SQL = "SELECT MAX(iPC_id) FROM jalrabexPC WITH (UPDLOCK, HOLDLOCK)";
            return ConvertToInt32(VALNOLIAUtility.ExecuteScalar(SQL, tr)) + 1;
        }
    }
}
