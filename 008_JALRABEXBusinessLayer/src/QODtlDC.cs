/*
 * Maps one detail row of the jalrabexQODtl table to typed properties and builds the SQL text to
 * select, insert, update and delete it. Callers set WhereFilter, SelectFilter and OrderByFilter,
 * and the SQL builders combine these with the current property values when they assemble each
 * string; LoadByPK, UpdateByPK and DeleteByPK set the filter to PrimaryKey themselves. Reads cache
 * a DataSet in base-class state, and Open followed by repeated Read steps a row cursor whose
 * current row FillProperties copies into the backing fields. Property setters flag each column
 * through FieldToNotNull or FieldToNull, and the same record can be written to and reloaded from
 * XML.
 */
using System;
using System.Data.SqlClient;
using System.Data;
using System.Xml;
using JALRABEX.BusinessLayer;

namespace JALRABEX.BusinessLayer
{
    public class QODtlDC:ISCDDC
    {
        #region "Member variables"

        /// <summary>
        /// When true, which is the default, InsertSQL(int) overwrites m_iQODtl_id with the supplied
        /// next id; set it to false to insert with an id the caller has already assigned.
        /// </summary>
        private bool m_PKGenerate = true;
        /// <summary>
        /// The three filters start at enum value 0, that is All, None and None, so a fresh object's
        /// SelectSQL reads the whole table with no ordering.
        /// </summary>
        private QODtlDC.SelectFilters m_SelectFilter;
        private QODtlDC.WhereFilters m_WhereFilter;
        private QODtlDC.OrderByFilters m_OrderByFilter;
        private int m_iQODtl_id;
        private string m_sCompanyCode = "";
        private string m_sQONum = "";
        private int m_iQODtlLine;
        private string m_sQODtlSN = "";
        private string m_sItemCode = "";
        private string m_sQODtlDescription = "";
        private decimal m_nQODtlQty;
        private decimal m_nQODtlPrice;
        private decimal m_nQODtlAmount;
        private string m_sQODtlUOM = "";
        private string m_sUOMCode = "";
        private decimal m_nQODtlDiscPct;
        private decimal m_nQODtlDiscAmt;
        private string m_sTaxCode = "";
        private decimal m_nQODtlTAmt;
        private decimal m_nQODtlTGst;
        private decimal m_nQODtlTTotal;
        private string m_sJobCode = "";
        private string m_sCostCode = "";
        private string m_sQODtlRemark = "";
        private bool m_isQOItemRemark;
        private string m_sInsert_id;
        /// <summary>
        /// Date columns are held as strings: FillProperties fills them from FieldToDateTime, and
        /// LoadFromXML copies the element text unchanged.
        /// </summary>
        private string m_dtInsert_dt;
        private string m_sLastUpdate_id;
        private string m_dtLastUpdate_dt;
        /// <summary>
        /// Set to 1 by InsertSQL and raised by one on every UpdateSQL call.
        /// </summary>
        private short m_iConcurrency_id;

        #endregion 

        #region "Constructors/Disposer"
        /// <summary>
        /// PKFields tells the base class which column is the key; here it is the single column
        /// iQODtl_id.
        /// </summary>
        public QODtlDC() : base()
        {
            // Initialize primary key
            PKFields = new string[1];
            PKFields[0] = "iQODtl_id";
        }

        /// <summary>
        /// Chains to the parameterless constructor so PKFields is set before Connection is
        /// assigned.
        /// </summary>
        public QODtlDC(SqlConnection cn) : 
            this()
        {
            Connection = cn;
        }
        #endregion 

        #region "Public Properties"
        public QODtlDC.SelectFilters SelectFilter
        {
            get { return m_SelectFilter; } 
            set{ m_SelectFilter = value; }
        }

        public QODtlDC.WhereFilters WhereFilter
        {
            get { return m_WhereFilter; } 
            set{ m_WhereFilter = value; }
        }

        public QODtlDC.OrderByFilters OrderByFilter
        {
            get { return m_OrderByFilter; } 
            set{ m_OrderByFilter = value; }
        }
        public bool PKGenerate
        {
            get { return m_PKGenerate; } 
            set{ m_PKGenerate = value; }
        }

        /// <summary>
        /// Unlike the column setters, this one calls neither FieldToNotNull nor FieldToNull; its
        /// value is what WhereFilterGet writes into the PrimaryKey clause.
        /// </summary>
        public int iQODtl_id
        {
            get{ return m_iQODtl_id; } 
            set{ m_iQODtl_id = value;}
        }

        /// <summary>
        /// The SQL builders below repeat this table name as a literal instead of reading the
        /// property, so a rename has to change every literal too.
        /// </summary>
        public string TableName
        {
            get {return "jalrabexQODtl";}
        }
        
        /// <summary>
        /// Required columns call FieldToNotNull unconditionally, so even an empty string is flagged
        /// as not null.
        /// </summary>
        public string sCompanyCode
        {
            get{ return m_sCompanyCode; }
            set
            {
                m_sCompanyCode = value;
                FieldToNotNull("sCompanyCode");
            }
        }

        public string sQONum
        {
            get{ return m_sQONum; }
            set
            {
                m_sQONum = value;
                FieldToNotNull("sQONum");
            }
        }

        public int iQODtlLine
        {
            get{ return m_iQODtlLine; }
            set
            {
                m_iQODtlLine = value;
                FieldToNotNull("iQODtlLine");
            }
        }

        /// <summary>
        /// Optional string columns are flagged null when the value is null, empty or only
        /// whitespace, such as "  ". The raw value is still stored either way.
        /// </summary>
        public string sQODtlSN
        {
            get{ return m_sQODtlSN; }
            set
            {
                m_sQODtlSN = value;
                if (value == null || value.Trim() == "")
                    FieldToNull("sQODtlSN");
                else
                    FieldToNotNull("sQODtlSN");
            }
        }

        public string sItemCode
        {
            get{ return m_sItemCode; }
            set
            {
                m_sItemCode = value;
                if (value == null || value.Trim() == "")
                    FieldToNull("sItemCode");
                else
                    FieldToNotNull("sItemCode");
            }
        }

        public string sQODtlDescription
        {
            get{ return m_sQODtlDescription; }
            set
            {
                m_sQODtlDescription = value;
                if (value == null || value.Trim() == "")
                    FieldToNull("sQODtlDescription");
                else
                    FieldToNotNull("sQODtlDescription");
            }
        }

        /// <summary>
        /// Decimal setters always flag the column as not null, including for a value of 0.
        /// </summary>
        public decimal nQODtlQty
        {
            get{ return m_nQODtlQty; }
            set
            {
                m_nQODtlQty = value;
                FieldToNotNull("nQODtlQty");
            }
        }

        public decimal nQODtlPrice
        {
            get{ return m_nQODtlPrice; }
            set
            {
                m_nQODtlPrice = value;
                FieldToNotNull("nQODtlPrice");
            }
        }

        public decimal nQODtlAmount
        {
            get{ return m_nQODtlAmount; }
            set
            {
                m_nQODtlAmount = value;
                FieldToNotNull("nQODtlAmount");
            }
        }

        public string sQODtlUOM
        {
            get{ return m_sQODtlUOM; }
            set
            {
                m_sQODtlUOM = value;
                if (value == null || value.Trim() == "")
                    FieldToNull("sQODtlUOM");
                else
                    FieldToNotNull("sQODtlUOM");
            }
        }

        public string sUOMCode
        {
            get{ return m_sUOMCode; }
            set
            {
                m_sUOMCode = value;
                if (value == null || value.Trim() == "")
                    FieldToNull("sUOMCode");
                else
                    FieldToNotNull("sUOMCode");
            }
        }

        public decimal nQODtlDiscPct
        {
            get{ return m_nQODtlDiscPct; }
            set
            {
                m_nQODtlDiscPct = value;
                FieldToNotNull("nQODtlDiscPct");
            }
        }

        public decimal nQODtlDiscAmt
        {
            get{ return m_nQODtlDiscAmt; }
            set
            {
                m_nQODtlDiscAmt = value;
                FieldToNotNull("nQODtlDiscAmt");
            }
        }

        public string sTaxCode
        {
            get{ return m_sTaxCode; }
            set
            {
                m_sTaxCode = value;
                if (value == null || value.Trim() == "")
                    FieldToNull("sTaxCode");
                else
                    FieldToNotNull("sTaxCode");
            }
        }

        public decimal nQODtlTAmt
        {
            get{ return m_nQODtlTAmt; }
            set
            {
                m_nQODtlTAmt = value;
                FieldToNotNull("nQODtlTAmt");
            }
        }

        public decimal nQODtlTGst
        {
            get{ return m_nQODtlTGst; }
            set
            {
                m_nQODtlTGst = value;
                FieldToNotNull("nQODtlTGst");
            }
        }

        public decimal nQODtlTTotal
        {
            get{ return m_nQODtlTTotal; }
            set
            {
                m_nQODtlTTotal = value;
                FieldToNotNull("nQODtlTTotal");
            }
        }

        public string sJobCode
        {
            get{ return m_sJobCode; }
            set
            {
                m_sJobCode = value;
                if (value == null || value.Trim() == "")
                    FieldToNull("sJobCode");
                else
                    FieldToNotNull("sJobCode");
            }
        }

        public string sCostCode
        {
            get{ return m_sCostCode; }
            set
            {
                m_sCostCode = value;
                if (value == null || value.Trim() == "")
                    FieldToNull("sCostCode");
                else
                    FieldToNotNull("sCostCode");
            }
        }

        public string sQODtlRemark
        {
            get{ return m_sQODtlRemark; }
            set
            {
                m_sQODtlRemark = value;
                if (value == null || value.Trim() == "")
                    FieldToNull("sQODtlRemark");
                else
                    FieldToNotNull("sQODtlRemark");
            }
        }

        /// <summary>
        /// The flag is marked not null for false as well as for true.
        /// </summary>
        public bool isQOItemRemark
        {
            get{ return m_isQOItemRemark; }
            set
            {
                m_isQOItemRemark = value;
                FieldToNotNull("isQOItemRemark");
            }
        }

        public string sInsert_id
        {
            get{ return m_sInsert_id; }
            set
            {
                m_sInsert_id = value;
                FieldToNotNull("sInsert_id");
            }
        }

        public string dtInsert_dt
        {
            get{ return m_dtInsert_dt; }
            set
            {
                m_dtInsert_dt = value;
                FieldToNotNull("dtInsert_dt");
            }
        }

        public string sLastUpdate_id
        {
            get{ return m_sLastUpdate_id; }
            set
            {
                m_sLastUpdate_id = value;
                FieldToNotNull("sLastUpdate_id");
            }
        }

        public string dtLastUpdate_dt
        {
            get{ return m_dtLastUpdate_dt; }
            set
            {
                m_dtLastUpdate_dt = value;
                FieldToNotNull("dtLastUpdate_dt");
            }
        }

        public short iConcurrency_id
        {
            get{ return m_iConcurrency_id; }
            set
            {
                m_iConcurrency_id = value;
                FieldToNotNull("iConcurrency_id");
            }
        }

        #endregion 

        #region "Basic ISCDDC interface functions"

        /// <summary>
        /// Points the filter at the given key, runs the select, and loads the result into the
        /// properties in one call.
        /// </summary>
        public virtual void LoadByPK(int iPK)
        {
            WhereFilter = WhereFilters.PrimaryKey;
            iQODtl_id = iPK;
            // Cache record set in m_DataSet
            m_DataSet = VALNOLIAUtility.getDataSet(SelectSQL(),Connection);            
            m_TotalRows = m_DataSet.Tables[0].Rows.Count;
            // Only a result of exactly one row sets the cursor to 0. Zero rows, or more than one,
            // sets it to -1, and FillProperties still runs afterwards.
            if (m_TotalRows == 1)
                iDataTableIndex = 0;
            else
                iDataTableIndex = -1;
            FillProperties();
        }

        /// <summary>
        /// InsertSQL() first queries this connection for a new key value and only then builds the
        /// INSERT text that is executed here.
        /// </summary>
        public virtual void Insert()
        {
            VALNOLIAUtility.ExecuteNonQuery(InsertSQL(),Connection);
        }

        /// <summary>
        /// WhereFilter is left set to PrimaryKey after this returns, so later SelectSQL or
        /// DeleteSQL calls on this instance also target this id.
        /// </summary>
        public virtual void UpdateByPK(int iPK)
        {
            WhereFilter = WhereFilters.PrimaryKey;
            iQODtl_id = iPK;
            VALNOLIAUtility.ExecuteNonQuery(UpdateSQL(),Connection);
        }
        public virtual void DeleteByPK(int iPK)
        {
            WhereFilter = WhereFilters.PrimaryKey;
            iQODtl_id = iPK;
            VALNOLIAUtility.ExecuteNonQuery(DeleteSQL(),Connection);
        }

        /// <summary>
        /// Uses whatever WhereFilter is current. With None the statement has no WHERE and affects
        /// every row, and with an unlisted filter value it gets WHERE 0 = 1 and deletes nothing.
        /// </summary>
        public virtual void Delete(bool isZeroRowsOK)
        {
            VALNOLIAUtility.ExecuteNonQuery(DeleteSQL(),Connection);
        }

        /// <summary>
        /// Resets the cursor to the first row and refreshes m_TotalRows, so call this before the
        /// first Read. The flag only chooses between the two utility loaders.
        /// </summary>
        public void Open(bool isUseBuffer)
        {
            iDataTableIndex = 0;
            if (isUseBuffer)
                m_DataSet = VALNOLIAUtility.getDataSetBuffer(SelectSQL(),Connection);
            else
                m_DataSet = VALNOLIAUtility.getDataSet(SelectSQL(),Connection);
            m_TotalRows = m_DataSet.Tables[0].Rows.Count;
        }

        /// <summary>
        /// Fills the properties from the current row, then advances the cursor. With 2 rows, the
        /// calls at index 0 and 1 return true and leave the index at 2, and the next call sees 2
        /// &gt; 1 and returns false.
        /// </summary>
        public bool Read()
        {
            if (iDataTableIndex > m_DataSet.Tables[0].Rows.Count-1)
                return false;
            FillProperties();
            iDataTableIndex = iDataTableIndex + 1;
            return true;
        }

        /// <summary>
        /// Replaces the cached DataSet but leaves iDataTableIndex and m_TotalRows as they were, so
        /// RowCount and Read still reflect the last Open or LoadByPK.
        /// </summary>
        public DataSet GetDataSet()
        {
            m_DataSet=VALNOLIAUtility.getDataSet(SelectSQL(),Connection);
            return m_DataSet;
        }
        #endregion 

        #region "ISCDDC overrides"

        /// <summary>
        /// Any SelectFilter other than ISCDSelectCustom falls through to the generated SELECT.
        /// </summary>
        public override string SelectSQL()
        {
            switch(m_SelectFilter)
            {
                case SelectFilters.ISCDSelectCustom:
                    // The custom text is returned as it stands, so the where and order-by filters
                    // are not appended to it.
                    return VALNOLIASelectCustom;
                case SelectFilters.All:
                default:
                    return "SELECT * FROM jalrabexQODtl " +
                        WhereFilterGet() + OrderByFilterGet();
            }
        }

        /// <summary>
        /// The key query runs even when PKGenerate is false; in that case InsertSQL(int) ignores
        /// its result.
        /// </summary>
        public override string InsertSQL()
        {
            return InsertSQL(GetNewPrimaryKey());
        }

        /// <summary>
        /// Reads the current maximum key inside the given transaction rather than on the plain
        /// connection.
        /// </summary>
        public override string InsertSQL(SqlTransaction tr)
        {
            return InsertSQL(GetNewPrimaryKey(tr));
        }
        /// <summary>
        /// Builds the INSERT text from the current property values. When PKGenerate is true,
        /// iNextID becomes this object's key as a side effect.
        /// </summary>
        public override string InsertSQL(int iNextID)
        {
            // Set through the property so the column is flagged not null before the values are
            // built.
            iConcurrency_id = 1;
            if (m_PKGenerate) m_iQODtl_id = iNextID;

            // The column list and the VALUES list must stay in the same order. Adding a column
            // means adding it to both lists, and also to UpdateSQL, FillProperties, SaveAsXML and
            // LoadFromXML.
            string strSQL = "INSERT INTO jalrabexQODtl ("
                + "iQODtl_id";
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
            strSQL = strSQL + ", sJobCode";
            strSQL = strSQL + ", sCostCode";
            strSQL = strSQL + ", sQODtlRemark";
            strSQL = strSQL + ", isQOItemRemark";
            strSQL = strSQL + ", sInsert_id" ;
            strSQL = strSQL + ", dtInsert_dt";
            strSQL = strSQL + ", sLastUpdate_id";
            strSQL = strSQL + ", dtLastUpdate_dt";
            strSQL = strSQL + ", iConcurrency_id";


            // The key is written as a bare integer, not through a conversion helper.
            strSQL = strSQL + ") VALUES ("  + m_iQODtl_id;
            strSQL = strSQL + ", " + StringToSQLCMDValue("sCompanyCode",sCompanyCode);
            strSQL = strSQL + ", " + StringToSQLCMDValue("sQONum",sQONum);
            strSQL = strSQL + ", " + Int32ToSQLCMDValue("iQODtlLine",iQODtlLine);
            strSQL = strSQL + ", " + StringToSQLCMDValue("sQODtlSN",sQODtlSN);
            strSQL = strSQL + ", " + StringToSQLCMDValue("sItemCode",sItemCode);
            strSQL = strSQL + ", " + StringToSQLCMDValue("sQODtlDescription",sQODtlDescription);
            // Each conversion helper receives the column name together with the value; decimal
            // columns go through the Double helper.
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
            strSQL = strSQL + ", " + StringToSQLCMDValue("sJobCode",sJobCode);
            strSQL = strSQL + ", " + StringToSQLCMDValue("sCostCode",sCostCode);
            strSQL = strSQL + ", " + StringToSQLCMDValue("sQODtlRemark",sQODtlRemark);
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
        /// Builds an UPDATE that sets every column except the key. The row it touches is chosen by
        /// the current WhereFilter, not automatically by the key.
        /// </summary>
        public override string UpdateSQL()
        {
            // This runs on every call, so building the text twice raises the id twice, for example
            // from 3 to 5. At 32767 the short cast wraps it to -32768.
            iConcurrency_id = (short) (iConcurrency_id + 1);
            string strSQL = "UPDATE jalrabexQODtl" + " SET ";
            strSQL = strSQL + "sCompanyCode = " + StringToSQLCMDValue("sCompanyCode",sCompanyCode) + ", ";
            strSQL = strSQL + "sQONum = " + StringToSQLCMDValue("sQONum",sQONum) + ", ";
            strSQL = strSQL + "iQODtlLine = " + Int32ToSQLCMDValue("iQODtlLine",iQODtlLine) + ", ";
            strSQL = strSQL + "sQODtlSN = " + StringToSQLCMDValue("sQODtlSN",sQODtlSN) + ", ";
            strSQL = strSQL + "sItemCode = " + StringToSQLCMDValue("sItemCode",sItemCode) + ", ";
            strSQL = strSQL + "sQODtlDescription = " + StringToSQLCMDValue("sQODtlDescription",sQODtlDescription) + ", ";
            strSQL = strSQL + "nQODtlQty = " + DoubleToSQLCMDValue("nQODtlQty",nQODtlQty) + ", ";
            strSQL = strSQL + "nQODtlPrice = " + DoubleToSQLCMDValue("nQODtlPrice",nQODtlPrice) + ", ";
            strSQL = strSQL + "nQODtlAmount = " + DoubleToSQLCMDValue("nQODtlAmount",nQODtlAmount) + ", ";
            strSQL = strSQL + "sQODtlUOM = " + StringToSQLCMDValue("sQODtlUOM",sQODtlUOM) + ", ";
            strSQL = strSQL + "sUOMCode = " + StringToSQLCMDValue("sUOMCode",sUOMCode) + ", ";
            strSQL = strSQL + "nQODtlDiscPct = " + DoubleToSQLCMDValue("nQODtlDiscPct",nQODtlDiscPct) + ", ";
            strSQL = strSQL + "nQODtlDiscAmt = " + DoubleToSQLCMDValue("nQODtlDiscAmt",nQODtlDiscAmt) + ", ";
            strSQL = strSQL + "sTaxCode = " + StringToSQLCMDValue("sTaxCode",sTaxCode) + ", ";
            strSQL = strSQL + "nQODtlTAmt = " + DoubleToSQLCMDValue("nQODtlTAmt",nQODtlTAmt) + ", ";
            strSQL = strSQL + "nQODtlTGst = " + DoubleToSQLCMDValue("nQODtlTGst",nQODtlTGst) + ", ";
            strSQL = strSQL + "nQODtlTTotal = " + DoubleToSQLCMDValue("nQODtlTTotal",nQODtlTTotal) + ", ";
            strSQL = strSQL + "sJobCode = " + StringToSQLCMDValue("sJobCode",sJobCode) + ", ";
            strSQL = strSQL + "sCostCode = " + StringToSQLCMDValue("sCostCode",sCostCode) + ", ";
            strSQL = strSQL + "sQODtlRemark = " + StringToSQLCMDValue("sQODtlRemark",sQODtlRemark) + ", ";
            strSQL = strSQL + "isQOItemRemark = " + BoolToSQLCMDValue("isQOItemRemark",isQOItemRemark) + ", ";
            strSQL = strSQL + "sInsert_id = " + StringToSQLCMDValue("sInsert_id",sInsert_id) + ", ";
            strSQL = strSQL + "dtInsert_dt = " + DateTimeToSQLCMDValue("dtInsert_dt",dtInsert_dt) + ", ";
            strSQL = strSQL + "sLastUpdate_id = " + StringToSQLCMDValue("sLastUpdate_id",sLastUpdate_id) + ", ";
            strSQL = strSQL + "dtLastUpdate_dt = " + DateTimeToSQLCMDValue("dtLastUpdate_dt",dtLastUpdate_dt) + ", ";
            strSQL = strSQL + "iConcurrency_id = " + Int16ToSQLCMDValue("iConcurrency_id",iConcurrency_id) + ", ";
            // Drops the trailing ", " left by the last SET item. For example "...iConcurrency_id =
            // 4, " becomes "...iConcurrency_id = 4", and the WHERE clause is then appended.
            strSQL = strSQL.Substring(0,strSQL.Length-2) + WhereFilterGet();
            return strSQL;
        }

        /// <summary>
        /// The scope of the delete comes entirely from WhereFilterGet, so with the None filter the
        /// statement targets the whole table.
        /// </summary>
        public override string DeleteSQL()
        {
            string strSQL = "DELETE FROM jalrabexQODtl ";
            strSQL = strSQL + WhereFilterGet();
            return strSQL;
        }        
        #endregion

        #region "WhereFilter and OrderByFilter"
        
        /// <summary>
        /// Each clause begins with a space so it can be appended directly after the table name.
        /// </summary>
        public string WhereFilterGet()
        {
            switch(m_WhereFilter)
            {
                case WhereFilters.sCompanyCode:
                    return " WHERE sCompanyCode = '" 
                        + ConvertStringForSQL(sCompanyCode) +  "'";
                // Only sItemCode is written with an N'' literal prefix; the other string
                // comparisons use plain quotes.
                case WhereFilters.FK_jalrabexQODtl_jalrabexItemDtl:
                    return " WHERE sCompanyCode = '" 
                        + ConvertStringForSQL(sCompanyCode) +  "' AND "
                            + "sItemCode = N'" + ConvertStringForSQL(sItemCode) + "'";
                case WhereFilters.FK_jalrabexQODtl_jalrabexJob:
                    return " WHERE sJobCode = '" 
                        + ConvertStringForSQL(sJobCode) +  "'";
                case WhereFilters.FK_jalrabexQODtl_jalrabexQO:
                    return " WHERE sCompanyCode = '" 
                        + ConvertStringForSQL(sCompanyCode) +  "' AND "
                            + "sQONum = '" + ConvertStringForSQL(sQONum) + "'";
                case WhereFilters.FK_jalrabexQODtl_jalrabexTax:
                    return " WHERE sTaxCode = '" 
                        + ConvertStringForSQL(sTaxCode) +  "'";
                // PK_jalrabexQODtl and PrimaryKey produce identical clauses.
                case WhereFilters.PK_jalrabexQODtl:
                    return " WHERE iQODtl_id = " + iQODtl_id;
                // Matches on the line number plus sCompanyCode and sQONum together.
                case WhereFilters.IX_jalrabexQODtl:
                    return " WHERE iQODtlLine = " 
                        + iQODtlLine +  " AND "
                            + "sCompanyCode = '" + ConvertStringForSQL(sCompanyCode) + "' AND "
                            + "sQONum = '" + ConvertStringForSQL(sQONum) + "'";
                case WhereFilters.ISCDWhereCustom:
                    // Only a leading space is added, so VALNOLIAWhereCustom has to include its own
                    // WHERE keyword.
                    return " " + VALNOLIAWhereCustom;
                case WhereFilters.PrimaryKey:
                    return " WHERE iQODtl_id = " + iQODtl_id;
                 // No clause at all, so the statement covers every row.
                 case WhereFilters.None:
                    return "";
                // Reached only by an int value cast to WhereFilters that is not listed above;
                // WHERE 0 = 1 matches no rows.
                default:
                    return " WHERE 0 = 1";
            }
        }
        
        /// <summary>
        /// None, and any value not listed, falls to the default branch and adds no ORDER BY.
        /// </summary>
        public string OrderByFilterGet()
        {
            switch(m_OrderByFilter)
            {
                case OrderByFilters.sCompanyCode:
                    return " ORDER BY sCompanyCode";
                case OrderByFilters.ISCDOrderByCustom:
                    // The ORDER BY keyword is supplied here, so VALNOLIAOrderByCustom should hold
                    // only the sort list.
                    return " ORDER BY " + VALNOLIAOrderByCustom;
                default:
                    return "" ;
            }
        }
        #endregion

        #region "Other methods"
        
        /// <summary>
        /// Reflects the last Open or LoadByPK, not a later GetDataSet call.
        /// </summary>
        public int RowCount()
        {
            return m_TotalRows;
        }

        /// <summary>
        /// Copies the row at iDataTableIndex into the backing fields after clearing all flags with
        /// AllFieldToNull.
        /// </summary>
        private void FillProperties()
        {
            AllFieldToNull();
            // Assigns the backing fields directly, so the property setters and their null flagging
            // are bypassed and the flags stay as AllFieldToNull left them.
            m_iQODtl_id = FieldToInt32("iQODtl_id");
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
            m_sJobCode = FieldToString("sJobCode");
            m_sCostCode = FieldToString("sCostCode");
            m_sQODtlRemark = FieldToString("sQODtlRemark");
            m_isQOItemRemark = FieldToBool("isQOItemRemark");
            m_sInsert_id = FieldToString("sInsert_id");
            m_dtInsert_dt = FieldToDateTime("dtInsert_dt");
            m_sLastUpdate_id = FieldToString("sLastUpdate_id");
            m_dtLastUpdate_dt = FieldToDateTime("dtLastUpdate_dt");
            m_iConcurrency_id = FieldToInt16("iConcurrency_id");
        }

        /// <summary>
        /// Writes one QODtl element with the key as an attribute and every other column as a child
        /// element, which is the layout LoadFromXML reads back.
        /// </summary>
        public void SaveAsXML(XmlWriter xmlw)
        {
            xmlw.WriteStartElement("QODtl");
            xmlw.WriteAttributeString("iQODtl_id",m_iQODtl_id.ToString());
            xmlw.WriteElementString("sCompanyCode",m_sCompanyCode);
            xmlw.WriteElementString("sQONum",m_sQONum);
            xmlw.WriteElementString("iQODtlLine",m_iQODtlLine.ToString());
            xmlw.WriteElementString("sQODtlSN",m_sQODtlSN);
            xmlw.WriteElementString("sItemCode",m_sItemCode);
            xmlw.WriteElementString("sQODtlDescription",m_sQODtlDescription);
            // Decimal.ToString uses the current culture, and LoadFromXML parses with
            // Convert.ToDecimal under the current culture, so a round trip expects the same
            // culture on both sides.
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
            xmlw.WriteElementString("sJobCode",m_sJobCode);
            xmlw.WriteElementString("sCostCode",m_sCostCode);
            xmlw.WriteElementString("sQODtlRemark",m_sQODtlRemark);
            xmlw.WriteElementString("isQOItemRemark",m_isQOItemRemark.ToString());
            xmlw.WriteElementString("sInsert_id",m_sInsert_id);
            xmlw.WriteElementString("dtInsert_dt",m_dtInsert_dt);
            xmlw.WriteElementString("sLastUpdate_id",m_sLastUpdate_id);
            xmlw.WriteElementString("dtLastUpdate_dt",m_dtLastUpdate_dt);
            xmlw.WriteElementString("iConcurrency_id",m_iConcurrency_id.ToString());
            xmlw.WriteEndElement();
        }

        /// <summary>
        /// Assigns through the properties, so the null and not-null flags are set exactly as they
        /// would be by a caller.
        /// </summary>
        public void LoadFromXML(XmlNode xmlData)
        {
            // If any expected attribute or child element is missing, the indexer returns null and
            // the access throws a NullReferenceException.
            iQODtl_id = ConvertToInt32(xmlData.Attributes["iQODtl_id"].Value);
            // An empty element for an optional string column is stored as an empty string and
            // flagged null.
            sCompanyCode = xmlData["sCompanyCode"].InnerText;
            sQONum = xmlData["sQONum"].InnerText;
            iQODtlLine = ConvertToInt32(xmlData["iQODtlLine"].InnerText);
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
            sJobCode = xmlData["sJobCode"].InnerText;
            sCostCode = xmlData["sCostCode"].InnerText;
            sQODtlRemark = xmlData["sQODtlRemark"].InnerText;
            isQOItemRemark = Convert.ToBoolean(xmlData["isQOItemRemark"].InnerText);
            sInsert_id = xmlData["sInsert_id"].InnerText;
            dtInsert_dt = xmlData["dtInsert_dt"].InnerText;
            sLastUpdate_id = xmlData["sLastUpdate_id"].InnerText;
            dtLastUpdate_dt = xmlData["dtLastUpdate_dt"].InnerText;
            iConcurrency_id = Convert.ToInt16(xmlData["iConcurrency_id"].InnerText);
        }
        
        #endregion 
        #region "Get New Primary Key method"
        /// <summary>
        /// Returns one more than the current maximum key; for example, if MAX(iQODtl_id) is 41, the
        /// result is 42.
        /// </summary>
        public int GetNewPrimaryKey()
        {
			
            string strSQL = "SELECT MAX(iQODtl_id) FROM jalrabexQODtl";
            return ConvertToInt32(VALNOLIAUtility.ExecuteScalar(strSQL,Connection)) + 1;
        }

        /// <summary>
        /// Same computation as above, but the query runs within the given transaction.
        /// </summary>
        private int GetNewPrimaryKey(SqlTransaction tr)
        {
            string strSQL = "SELECT MAX(iQODtl_id) FROM jalrabexQODtl";
            return ConvertToInt32(VALNOLIAUtility.ExecuteScalar(strSQL,tr)) + 1;
        }
        #endregion 
        #region "Filter enums"
        public enum OrderByFilters : int
        {
            sCompanyCode = 1,
            None = 0,
            ISCDOrderByCustom = 255,
        }

        public enum SelectFilters : int
        {
            All = 0,
            ISCDSelectCustom = 255,
        }

        /// <summary>
        /// Values 1 to 7 each pick a column-based clause in WhereFilterGet. None adds no clause,
        /// ISCDWhereCustom uses the custom text, and PrimaryKey matches on iQODtl_id.
        /// </summary>
        public enum WhereFilters : int
        {
            sCompanyCode = 1,
            FK_jalrabexQODtl_jalrabexItemDtl = 2,
            FK_jalrabexQODtl_jalrabexJob = 3,
            FK_jalrabexQODtl_jalrabexQO = 4,
            FK_jalrabexQODtl_jalrabexTax = 5,
            PK_jalrabexQODtl = 6,
            IX_jalrabexQODtl = 7,
            None = 0,
            ISCDWhereCustom = 255,
            PrimaryKey = 256,
        }
        #endregion
    }
}
