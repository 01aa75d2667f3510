/*
 * Maps rows of the jalrabexRODtl_Log table to one object. Each column has a private field and a
 * public property, and the class builds its own SELECT, INSERT, UPDATE and DELETE text by joining
 * column names with values from inherited formatting helpers. The current SelectFilter,
 * WhereFilter and OrderByFilter settings decide which rows a statement reads or changes, and the
 * key-based methods set the where filter and key before they build any SQL. Loaded rows sit in
 * m_DataSet: Open fills it, Read copies one row into the fields through FillProperties and then
 * advances the row index, and LoadByPK does the same for a single key. SaveAsXML and LoadFromXML
 * write and read one record as an XML element.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Xml;


namespace JALRABEX.BusinessLayer
{
    /// <summary>
    /// None of Connection, m_DataSet, m_TotalRows, iDataTableIndex, PKFields, the VALNOLIA custom
    /// strings, the FieldTo and ToSQLCMDValue helpers or InsertInOwnTransaction are declared here,
    /// so all of them come from ISCDDC.
    /// </summary>
    public class RODtl_LogDC : ISCDDC
    {
        /// <summary>
        /// All produces SELECT * followed by the current where and order clauses.
        /// VALNOLIASelectCustom makes SelectSQL return the inherited VALNOLIASelectCustom text
        /// unchanged, so that text must be a complete statement.
        /// </summary>
        public enum SelectFilters  { All = 0, VALNOLIASelectCustom = 255 };
        /// <summary>
        /// iRO_id and FK_jalrabexRODtl_Log_jalrabexRO_Log both give WHERE iRO_id = value, and
        /// PK_jalrabexRODtl_Log and PrimaryKey both give WHERE iRODtl_id = value. None gives no
        /// clause at all, so SELECT, UPDATE and DELETE then cover every row. VALNOLIAWhereCustom
        /// must carry its own WHERE keyword.
        /// </summary>
        public enum WhereFilters   { iRO_id = 1, FK_jalrabexRODtl_Log_jalrabexRO_Log = 2, PK_jalrabexRODtl_Log = 3
                                                 , PrimaryKey = 256, None = 0, VALNOLIAWhereCustom = 255 };
        /// <summary>
        /// VALNOLIAOrderByCustom gets ORDER BY added in front of it, so its custom text holds only
        /// the column list. This differs from the custom where text.
        /// </summary>
        public enum OrderByFilters { iRO_id = 1, None = 0, VALNOLIAOrderByCustom = 255 };

        /// <summary>
        /// Left unset, this is All (value 0), so SelectSQL builds SELECT * with the where and order
        /// clauses.
        /// </summary>
        private SelectFilters m_SelectFilter;
        /// <summary>
        /// Left unset, this is None (value 0). Until a caller sets it, SELECT reads the whole table
        /// and DeleteSQL or UpdateSQL would touch every row.
        /// </summary>
        private WhereFilters m_WhereFilter;
        /// <summary>
        /// Left unset, this is None, so no ORDER BY is added.
        /// </summary>
        private OrderByFilters m_OrderByFilter;
        /// <summary>
        /// Holds the primary key. WhereFilterGet reads it for the PrimaryKey and
        /// PK_jalrabexRODtl_Log filters, and InsertSQL may overwrite it with a generated value.
        /// </summary>
        private int m_iRODtl_id;
        /// <summary>
        /// When true, InsertSQL replaces the key with the next id it is given. When false, the key
        /// already in iRODtl_id is inserted and that id is ignored.
        /// </summary>
        private bool m_PKGenerate = true;

        private int m_iRO_id;
        /// <summary>
        /// The column strings start as empty strings, not null, so a new object reads back "" for
        /// any column that was never set.
        /// </summary>
        private string m_sCompanyCode = "";
        private string m_sRONum = "";
        private int m_iRODtlLine;
        private string m_sRODtlSN = "";
        private string m_sItemCode = "";
        private string m_sRODtlDescription = "";
        private decimal m_nRODtlQty;
        private decimal m_nRODtlPrice;
        private decimal m_nRODtlAmount;
        private string m_sRODtlUOM = "";
        private string m_sUOMCode = "";
        private string m_sTaxCode = "";
        private decimal m_nRODtlTAmt;
        private decimal m_nRODtlTGst;
        private decimal m_nRODtlTTotal;
        private decimal m_nRODtlAAmt;
        private decimal m_nRODtlAGst;
        private decimal m_nRODtlATotal;
        private string m_sRODtlRefNum = "";
        private int m_iRODtlRefLine;
        private string m_sWarehouseCode = "";
        private string m_sStockLocation = "";
        private string m_sStockLot = "";
        private string m_sJobCode = "";
        private string m_sCostCode = "";
        private bool m_isROItemInventory;
        private bool m_isROItemRemark;
        private string m_sROChartDebit = "";
        private string m_sROChartCredit = "";
        private string m_sRODtlRemark = "";
        /// <summary>
        /// The four audit fields have no initializer and start as null.
        /// </summary>
        private string m_sInsert_id;
        /// <summary>
        /// Dates are held as strings. FillProperties stores FieldToDateTime's result here directly,
        /// and the INSERT, UPDATE and XML code passes this text on unchanged.
        /// </summary>
        private string m_dtInsert_dt;
        private string m_sLastUpdate_id;
        private string m_dtLastUpdate_dt;
        /// <summary>
        /// Set to 1 by InsertSQL and raised by one each time UpdateSQL builds a statement.
        /// </summary>
        private short m_iConcurrency_id;

        /// <summary>
        /// PKFields tells the inherited code which column is the key. Both constructors depend on
        /// it, which is why the other constructor chains to this one.
        /// </summary>
        public RODtl_LogDC()
        {
            // Set primary key to increament
            PKFields = new string[] {"iRODtl_id"};
        }

        /// <summary>
        /// Chains to this() first, so PKFields is set before the connection is stored.
        /// </summary>
        public RODtl_LogDC(SqlConnection cn)  : this()
        {
            Connection = cn;
        }

        public SelectFilters SelectFilter    // property
        {
            get { return m_SelectFilter; }
            set { m_SelectFilter = value; }
        }

        public WhereFilters WhereFilter    // property
        {
            get { return m_WhereFilter; }
            set { m_WhereFilter = value; }
        }

        public OrderByFilters OrderByFilter    // property
        {
            get { return m_OrderByFilter; }
            set { m_OrderByFilter = value; }
        }

        /// <summary>
        /// Read by InsertSQL(int) only, to decide whether the key supplied for a new row is used.
        /// </summary>
        public bool PKGenerate
        {
            get { return m_PKGenerate; }
            set { m_PKGenerate = value; }
        }

        /// <summary>
        /// Unlike the column setters below, this setter records no null state. The key is written
        /// straight into INSERT and WHERE text as a raw integer.
        /// </summary>
        public int iRODtl_id    // property
        {
            get { return m_iRODtl_id; }
            set { m_iRODtl_id = value; }
        }

        // table name
        public string TableName
        {
            // The same literal name is repeated inside every SQL string and GetNewPrimaryKey, so
            // renaming the table means editing each of them as well.
            get { return "jalrabexRODtl_Log"; }
        }

        /// <summary>
        /// Number, boolean and audit setters always mark their column as not null, so any assigned
        /// value, including 0 or false, counts as present.
        /// </summary>
        public int iRO_id    // property
        {
            get { return m_iRO_id; }
            set 
            { 
                m_iRO_id = value;
                FieldToNotNull("iRO_id");
            }
        }

        public string sCompanyCode    // property
        {
            get { return m_sCompanyCode; }
            set 
            { 
                m_sCompanyCode = value;
                FieldToNotNull("sCompanyCode");
            }
        }

        public string sRONum    // property
        {
            get { return m_sRONum; }
            set 
            { 
                m_sRONum = value;
                FieldToNotNull("sRONum");
            }
        }

        public int iRODtlLine    // property
        {
            get { return m_iRODtlLine; }
            set 
            { 
                m_iRODtlLine = value;
                FieldToNotNull("iRODtlLine");
            }
        }

        /// <summary>
        /// String setters mark the column null when the value is null, empty or only whitespace,
        /// while the field keeps the raw value. For example, "  " is stored as "  " but the column
        /// is marked null.
        /// </summary>
        public string sRODtlSN    // property
        {
            get { return m_sRODtlSN; }
            set 
            { 
                m_sRODtlSN = value;
                if(value == null || value.Trim() == "")
                    FieldToNull("sRODtlSN");
                else
                    FieldToNotNull("sRODtlSN");
            }
        }

        public string sItemCode    // property
        {
            get { return m_sItemCode; }
            set 
            { 
                m_sItemCode = value;
                if(value == null || value.Trim() == "")
                    FieldToNull("sItemCode");
                else
                    FieldToNotNull("sItemCode");
            }
        }

        public string sRODtlDescription    // property
        {
            get { return m_sRODtlDescription; }
            set 
            { 
                m_sRODtlDescription = value;
                if(value == null || value.Trim() == "")
                    FieldToNull("sRODtlDescription");
                else
                    FieldToNotNull("sRODtlDescription");
            }
        }

        /// <summary>
        /// Decimal setters behave like the integer ones: any value, including 0m, marks the column
        /// not null.
        /// </summary>
        public decimal nRODtlQty    // property
        {
            get { return m_nRODtlQty; }
            set 
            { 
                m_nRODtlQty = value;
                FieldToNotNull("nRODtlQty");
            }
        }

        public decimal nRODtlPrice    // property
        {
            get { return m_nRODtlPrice; }
            set 
            { 
                m_nRODtlPrice = value;
                FieldToNotNull("nRODtlPrice");
            }
        }

        public decimal nRODtlAmount    // property
        {
            get { return m_nRODtlAmount; }
            set 
            { 
                m_nRODtlAmount = value;
                FieldToNotNull("nRODtlAmount");
            }
        }

        public string sRODtlUOM    // property
        {
            get { return m_sRODtlUOM; }
            set 
            { 
                m_sRODtlUOM = value;
                if(value == null || value.Trim() == "")
                    FieldToNull("sRODtlUOM");
                else
                    FieldToNotNull("sRODtlUOM");
            }
        }

        public string sUOMCode    // property
        {
            get { return m_sUOMCode; }
            set 
            { 
                m_sUOMCode = value;
                if(value == null || value.Trim() == "")
                    FieldToNull("sUOMCode");
                else
                    FieldToNotNull("sUOMCode");
            }
        }

        public string sTaxCode    // property
        {
            get { return m_sTaxCode; }
            set 
            { 
                m_sTaxCode = value;
                if(value == null || value.Trim() == "")
                    FieldToNull("sTaxCode");
                else
                    FieldToNotNull("sTaxCode");
            }
        }

        public decimal nRODtlTAmt    // property
        {
            get { return m_nRODtlTAmt; }
            set 
            { 
                m_nRODtlTAmt = value;
                FieldToNotNull("nRODtlTAmt");
            }
        }

        public decimal nRODtlTGst    // property
        {
            get { return m_nRODtlTGst; }
            set 
            { 
                m_nRODtlTGst = value;
                FieldToNotNull("nRODtlTGst");
            }
        }

        public decimal nRODtlTTotal    // property
        {
            get { return m_nRODtlTTotal; }
            set 
            { 
                m_nRODtlTTotal = value;
                FieldToNotNull("nRODtlTTotal");
            }
        }

        public decimal nRODtlAAmt    // property
        {
            get { return m_nRODtlAAmt; }
            set 
            { 
                m_nRODtlAAmt = value;
                FieldToNotNull("nRODtlAAmt");
            }
        }

        public decimal nRODtlAGst    // property
        {
            get { return m_nRODtlAGst; }
            set 
            { 
                m_nRODtlAGst = value;
                FieldToNotNull("nRODtlAGst");
            }
        }

        public decimal nRODtlATotal    // property
        {
            get { return m_nRODtlATotal; }
            set 
            { 
                m_nRODtlATotal = value;
                FieldToNotNull("nRODtlATotal");
            }
        }

        public string sRODtlRefNum    // property
        {
            get { return m_sRODtlRefNum; }
            set 
            { 
                m_sRODtlRefNum = value;
                if(value == null || value.Trim() == "")
                    FieldToNull("sRODtlRefNum");
                else
                    FieldToNotNull("sRODtlRefNum");
            }
        }

        public int iRODtlRefLine    // property
        {
            get { return m_iRODtlRefLine; }
            set 
            { 
                m_iRODtlRefLine = value;
                FieldToNotNull("iRODtlRefLine");
            }
        }

        public string sWarehouseCode    // property
        {
            get { return m_sWarehouseCode; }
            set 
            { 
                m_sWarehouseCode = value;
                if(value == null || value.Trim() == "")
                    FieldToNull("sWarehouseCode");
                else
                    FieldToNotNull("sWarehouseCode");
            }
        }

        public string sStockLocation    // property
        {
            get { return m_sStockLocation; }
            set 
            { 
                m_sStockLocation = value;
                if(value == null || value.Trim() == "")
                    FieldToNull("sStockLocation");
                else
                    FieldToNotNull("sStockLocation");
            }
        }

        public string sStockLot    // property
        {
            get { return m_sStockLot; }
            set 
            { 
                m_sStockLot = value;
                if(value == null || value.Trim() == "")
                    FieldToNull("sStockLot");
                else
                    FieldToNotNull("sStockLot");
            }
        }

        public string sJobCode    // property
        {
            get { return m_sJobCode; }
            set 
            { 
                m_sJobCode = value;
                if(value == null || value.Trim() == "")
                    FieldToNull("sJobCode");
                else
                    FieldToNotNull("sJobCode");
            }
        }

        public string sCostCode    // property
        {
            get { return m_sCostCode; }
            set 
            { 
                m_sCostCode = value;
                if(value == null || value.Trim() == "")
                    FieldToNull("sCostCode");
                else
                    FieldToNotNull("sCostCode");
            }
        }

        public bool isROItemInventory    // property
        {
            get { return m_isROItemInventory; }
            set 
            { 
                m_isROItemInventory = value;
                FieldToNotNull("isROItemInventory");
            }
        }

        public bool isROItemRemark    // property
        {
            get { return m_isROItemRemark; }
            set 
            { 
                m_isROItemRemark = value;
                FieldToNotNull("isROItemRemark");
            }
        }

        public string sROChartDebit    // property
        {
            get { return m_sROChartDebit; }
            set 
            { 
                m_sROChartDebit = value;
                if(value == null || value.Trim() == "")
                    FieldToNull("sROChartDebit");
                else
                    FieldToNotNull("sROChartDebit");
            }
        }

        public string sROChartCredit    // property
        {
            get { return m_sROChartCredit; }
            set 
            { 
                m_sROChartCredit = value;
                if(value == null || value.Trim() == "")
                    FieldToNull("sROChartCredit");
                else
                    FieldToNotNull("sROChartCredit");
            }
        }

        public string sRODtlRemark    // property
        {
            get { return m_sRODtlRemark; }
            set 
            { 
                m_sRODtlRemark = value;
                if(value == null || value.Trim() == "")
                    FieldToNull("sRODtlRemark");
                else
                    FieldToNotNull("sRODtlRemark");
            }
        }

        /// <summary>
        /// Unlike the other string setters, this one marks the column not null even for null or
        /// blank text.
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

        /// <summary>
        /// Takes date text as is; nothing here parses or checks the format.
        /// </summary>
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
        /// Assigning through this property, as InsertSQL and UpdateSQL do, also marks the column
        /// not null.
        /// </summary>
        public short iConcurrency_id
        {
            get { return m_iConcurrency_id; }
            set 
            { 
                m_iConcurrency_id = value;
                FieldToNotNull("iConcurrency_id");
            }
        }

        // method for load a record by primary key
        public virtual void LoadByPK(int iPK)
        {
            // set select filter to primary key
            WhereFilter = WhereFilters.PrimaryKey;
            // The key must be set before SelectSQL runs, because WhereFilterGet reads iRODtl_id
            // while building the text. WhereFilter stays PrimaryKey afterwards, so later UpdateSQL
            // or DeleteSQL calls target the same key.
            iRODtl_id = iPK;
            m_DataSet = VALNOLIAUtility.getDataSet(SelectSQL(), Connection);
            m_TotalRows = m_DataSet.Tables[0].Rows.Count;
            // The row index is 0 only when exactly one row came back. Zero rows, or more than one,
            // leave it at -1.
            if (m_TotalRows == 1)
                iDataTableIndex = 0;
            else
                iDataTableIndex = -1;
            // Runs whatever the row count was, so what the fields hold after a miss depends on how
            // the inherited FieldTo helpers treat index -1.
            FillProperties();
        }

        // method for insert a record
        public virtual void Insert()
        {
            // Which InsertSQL overload runs, and within what transaction, is decided by the
            // inherited InsertInOwnTransaction.
            InsertInOwnTransaction();
        }

        // method for update a record
        public virtual void UpdateByPK(int iPK)
        {
            // UPDATE writes every column from the current fields, so load or set all of them
            // before calling. Only the filter and the key are set here.
            WhereFilter = WhereFilters.PrimaryKey;
            iRODtl_id = iPK;            
            // UpdateSQL also raises iConcurrency_id by one as a side effect of building the
            // statement.
            VALNOLIAUtility.ExecuteNonQuery(UpdateSQL(), Connection);
        }

        // method for delete a record
        public virtual void DeleteByPK(int iPK)
        {
            // The filter and key are set before DeleteSQL so its WHERE clause targets just this
            // key.
            WhereFilter = WhereFilters.PrimaryKey;
            iRODtl_id = iPK;
            VALNOLIAUtility.ExecuteNonQuery(DeleteSQL(), Connection);
        }

        /// <summary>
        /// Uses whatever WhereFilter and field values are current. If the filter is None, the
        /// DELETE has no WHERE clause.
        /// </summary>
        public virtual void Delete(bool isZeroRowsOK)
        {
            VALNOLIAUtility.ExecuteNonQuery(DeleteSQL(), Connection);
        }

        public void Open(bool isUseBuffer)
        {
            // The index is reset before loading so the first Read starts at row 0. Open itself
            // copies no row into the fields; the first Read does that.
            iDataTableIndex = 0;
            // isUseBuffer chooses getDataSetBuffer over getDataSet. Both receive the same SELECT
            // text.
            if (isUseBuffer)
                m_DataSet = VALNOLIAUtility.getDataSetBuffer(SelectSQL(), Connection);
            else
                m_DataSet = VALNOLIAUtility.getDataSet(SelectSQL(), Connection);
            m_TotalRows = m_DataSet.Tables[0].Rows.Count;
        }

        // a direct access function, just like datareader.
        public bool Read()
        {
            // Returns false once the index is past the last row. With 3 rows, successive calls
            // read indexes 0, 1 and 2, then index 3 > 2 ends the loop. m_DataSet must already be
            // loaded by Open, LoadByPK or GetDataSet.
            if (iDataTableIndex > m_DataSet.Tables[0].Rows.Count - 1)
            {
                return false;
            }
            else
            {
                // The fields are filled before the index moves, so any use of iDataTableIndex
                // inside FillProperties sees the row being read.
                FillProperties();
                iDataTableIndex++;
                return true;
            }
        }

        public DataSet GetDataSet()
        {
            // Replaces m_DataSet but changes neither m_TotalRows nor iDataTableIndex. RowCount
            // keeps the count from the last Open or LoadByPK.
            m_DataSet = VALNOLIAUtility.getDataSet(SelectSQL(), Connection);
            return m_DataSet;
        }

        // method used to generate SELECT sql statement
        public override string SelectSQL()
        {
            // Example: with WhereFilter iRO_id, iRO_id 42 and OrderByFilter iRO_id, the result is
            // "SELECT * FROM jalrabexRODtl_Log  WHERE iRO_id = 42 ORDER BY iRO_id". The doubled
            // space comes from the table name's trailing space plus the clause's leading one.
            switch (m_SelectFilter)
            {
                case SelectFilters.VALNOLIASelectCustom:
                    return VALNOLIASelectCustom;
                case SelectFilters.All:
                default:
                    return "SELECT * FROM jalrabexRODtl_Log " + WhereFilterGet() + OrderByFilterGet();
            }
        }

        // method used to generate INSERT sql statement
        public override string InsertSQL()
        {
           // Gets the next key with a plain, unlocked MAX query on Connection.
           return InsertSQL(GetNewPrimaryKey());
        }

        // Insert SQL with SQL transaction control
        public override string InsertSQL(SqlTransaction tr)
        {
            // Gets the next key through the transaction, using the locked query in the private
            // GetNewPrimaryKey overload.
            return InsertSQL(GetNewPrimaryKey(tr));
        }

        // method used to generate INSERT sql statement
        public override string InsertSQL(int iNextID)
        {
            // A new row always starts at concurrency 1, whatever value the object held before.
            iConcurrency_id = 1;
            // When PKGenerate is false, iNextID is discarded and the key already in m_iRODtl_id is
            // inserted.
            if(m_PKGenerate)
                m_iRODtl_id = iNextID;

            // The column list and the VALUES list are built in the same order. Adding or moving a
            // column means changing both at the same position.
            string strSql = "INSERT INTO jalrabexRODtl_Log (iRODtl_id";
            strSql += ", iRO_id";
            strSql += ", sCompanyCode";
            strSql += ", sRONum";
            strSql += ", iRODtlLine";
            strSql += ", sRODtlSN";
            strSql += ", sItemCode";
            strSql += ", sRODtlDescription";
            strSql += ", nRODtlQty";
            strSql += ", nRODtlPrice";
            strSql += ", nRODtlAmount";
            strSql += ", sRODtlUOM";
            strSql += ", sUOMCode";
            strSql += ", sTaxCode";
            strSql += ", nRODtlTAmt";
            strSql += ", nRODtlTGst";
            strSql += ", nRODtlTTotal";
            strSql += ", nRODtlAAmt";
            strSql += ", nRODtlAGst";
            strSql += ", nRODtlATotal";
            strSql += ", sRODtlRefNum";
            strSql += ", iRODtlRefLine";
            strSql += ", sWarehouseCode";
            strSql += ", sStockLocation";
            strSql += ", sStockLot";
            strSql += ", sJobCode";
            strSql += ", sCostCode";
            strSql += ", isROItemInventory";
            strSql += ", isROItemRemark";
            strSql += ", sROChartDebit";
            strSql += ", sROChartCredit";
            strSql += ", sRODtlRemark";
            strSql += ", sInsert_id";
            strSql += ", dtInsert_dt";
            strSql += ", sLastUpdate_id";
            strSql += ", dtLastUpdate_dt";
            strSql += ", iConcurrency_id";
            // The key goes in as a raw integer without a helper, so it is never written as NULL.
            strSql += ") VALUES (" + m_iRODtl_id;
            strSql += ", " + Int32ToSQLCMDValue("iRO_id", iRO_id);
            strSql += ", " + StringToSQLCMDValue("sCompanyCode", sCompanyCode);
            strSql += ", " + StringToSQLCMDValue("sRONum", sRONum);
            strSql += ", " + Int32ToSQLCMDValue("iRODtlLine", iRODtlLine);
            strSql += ", " + StringToSQLCMDValue("sRODtlSN", sRODtlSN);
            strSql += ", " + StringToSQLCMDValue("sItemCode", sItemCode);
            strSql += ", " + StringToSQLCMDValue("sRODtlDescription", sRODtlDescription);
            // Decimal properties are handed to DoubleToSQLCMDValue. Each helper receives the
            // column name as well as the value.
            strSql += ", " + DoubleToSQLCMDValue("nRODtlQty", nRODtlQty);
            strSql += ", " + DoubleToSQLCMDValue("nRODtlPrice", nRODtlPrice);
            strSql += ", " + DoubleToSQLCMDValue("nRODtlAmount", nRODtlAmount);
            strSql += ", " + StringToSQLCMDValue("sRODtlUOM", sRODtlUOM);
            strSql += ", " + StringToSQLCMDValue("sUOMCode", sUOMCode);
            strSql += ", " + StringToSQLCMDValue("sTaxCode", sTaxCode);
            strSql += ", " + DoubleToSQLCMDValue("nRODtlTAmt", nRODtlTAmt);
            strSql += ", " + DoubleToSQLCMDValue("nRODtlTGst", nRODtlTGst);
            strSql += ", " + DoubleToSQLCMDValue("nRODtlTTotal", nRODtlTTotal);
            strSql += ", " + DoubleToSQLCMDValue("nRODtlAAmt", nRODtlAAmt);
            strSql += ", " + DoubleToSQLCMDValue("nRODtlAGst", nRODtlAGst);
            strSql += ", " + DoubleToSQLCMDValue("nRODtlATotal", nRODtlATotal);
            strSql += ", " + StringToSQLCMDValue("sRODtlRefNum", sRODtlRefNum);
            strSql += ", " + Int32ToSQLCMDValue("iRODtlRefLine", iRODtlRefLine);
            strSql += ", " + StringToSQLCMDValue("sWarehouseCode", sWarehouseCode);
            strSql += ", " + StringToSQLCMDValue("sStockLocation", sStockLocation);
            strSql += ", " + StringToSQLCMDValue("sStockLot", sStockLot);
            strSql += ", " + StringToSQLCMDValue("sJobCode", sJobCode);
            strSql += ", " + StringToSQLCMDValue("sCostCode", sCostCode);
            strSql += ", " + BoolToSQLCMDValue("isROItemInventory", isROItemInventory);
            strSql += ", " + BoolToSQLCMDValue("isROItemRemark", isROItemRemark);
            strSql += ", " + StringToSQLCMDValue("sROChartDebit", sROChartDebit);
            strSql += ", " + StringToSQLCMDValue("sROChartCredit", sROChartCredit);
            strSql += ", " + StringToSQLCMDValue("sRODtlRemark", sRODtlRemark);
            strSql += ", " + StringToSQLCMDValue("sInsert_id", sInsert_id);
            // The date columns pass their stored text to DateTimeToSQLCMDValue.
            strSql += ", " + DateTimeToSQLCMDValue("dtInsert_dt", dtInsert_dt);
            strSql += ", " + StringToSQLCMDValue("sLastUpdate_id", sLastUpdate_id);
            strSql += ", " + DateTimeToSQLCMDValue("dtLastUpdate_dt", dtLastUpdate_dt);
            // Writes the 1 set at the top of this method.
            strSql += ", " + Int16ToSQLCMDValue("iConcurrency_id", iConcurrency_id);
            strSql += ")";
            return strSql;
        }

        // method used to generate UPDATE sql statement
        public override string UpdateSQL()
        {
            // The increment happens whenever the text is built, even if the statement is never
            // run. For example, a row loaded with 3 produces an UPDATE writing 4, and building
            // twice would write 5.
            iConcurrency_id += 1;
            // Every column except iRODtl_id is set, each followed by ", ". The key is left out of
            // the SET list.
            string strSql = "UPDATE jalrabexRODtl_Log SET ";
            strSql += "iRO_id = " + Int32ToSQLCMDValue("iRO_id", iRO_id) + ", ";
            strSql += "sCompanyCode = " + StringToSQLCMDValue("sCompanyCode", sCompanyCode) + ", ";
            strSql += "sRONum = " + StringToSQLCMDValue("sRONum", sRONum) + ", ";
            strSql += "iRODtlLine = " + Int32ToSQLCMDValue("iRODtlLine", iRODtlLine) + ", ";
            strSql += "sRODtlSN = " + StringToSQLCMDValue("sRODtlSN", sRODtlSN) + ", ";
            strSql += "sItemCode = " + StringToSQLCMDValue("sItemCode", sItemCode) + ", ";
            strSql += "sRODtlDescription = " + StringToSQLCMDValue("sRODtlDescription", sRODtlDescription) + ", ";
            strSql += "nRODtlQty = " + DoubleToSQLCMDValue("nRODtlQty", nRODtlQty) + ", ";
            strSql += "nRODtlPrice = " + DoubleToSQLCMDValue("nRODtlPrice", nRODtlPrice) + ", ";
            strSql += "nRODtlAmount = " + DoubleToSQLCMDValue("nRODtlAmount", nRODtlAmount) + ", ";
            strSql += "sRODtlUOM = " + StringToSQLCMDValue("sRODtlUOM", sRODtlUOM) + ", ";
            strSql += "sUOMCode = " + StringToSQLCMDValue("sUOMCode", sUOMCode) + ", ";
            strSql += "sTaxCode = " + StringToSQLCMDValue("sTaxCode", sTaxCode) + ", ";
            strSql += "nRODtlTAmt = " + DoubleToSQLCMDValue("nRODtlTAmt", nRODtlTAmt) + ", ";
            strSql += "nRODtlTGst = " + DoubleToSQLCMDValue("nRODtlTGst", nRODtlTGst) + ", ";
            strSql += "nRODtlTTotal = " + DoubleToSQLCMDValue("nRODtlTTotal", nRODtlTTotal) + ", ";
            strSql += "nRODtlAAmt = " + DoubleToSQLCMDValue("nRODtlAAmt", nRODtlAAmt) + ", ";
            strSql += "nRODtlAGst = " + DoubleToSQLCMDValue("nRODtlAGst", nRODtlAGst) + ", ";
            strSql += "nRODtlATotal = " + DoubleToSQLCMDValue("nRODtlATotal", nRODtlATotal) + ", ";
            strSql += "sRODtlRefNum = " + StringToSQLCMDValue("sRODtlRefNum", sRODtlRefNum) + ", ";
            strSql += "iRODtlRefLine = " + Int32ToSQLCMDValue("iRODtlRefLine", iRODtlRefLine) + ", ";
            strSql += "sWarehouseCode = " + StringToSQLCMDValue("sWarehouseCode", sWarehouseCode) + ", ";
            strSql += "sStockLocation = " + StringToSQLCMDValue("sStockLocation", sStockLocation) + ", ";
            strSql += "sStockLot = " + StringToSQLCMDValue("sStockLot", sStockLot) + ", ";
            strSql += "sJobCode = " + StringToSQLCMDValue("sJobCode", sJobCode) + ", ";
            strSql += "sCostCode = " + StringToSQLCMDValue("sCostCode", sCostCode) + ", ";
            strSql += "isROItemInventory = " + BoolToSQLCMDValue("isROItemInventory", isROItemInventory) + ", ";
            strSql += "isROItemRemark = " + BoolToSQLCMDValue("isROItemRemark", isROItemRemark) + ", ";
            strSql += "sROChartDebit = " + StringToSQLCMDValue("sROChartDebit", sROChartDebit) + ", ";
            strSql += "sROChartCredit = " + StringToSQLCMDValue("sROChartCredit", sROChartCredit) + ", ";
            strSql += "sRODtlRemark = " + StringToSQLCMDValue("sRODtlRemark", sRODtlRemark) + ", ";
            strSql += "sInsert_id = " + StringToSQLCMDValue("sInsert_id", sInsert_id) + ", ";
            strSql += "dtInsert_dt = " + DateTimeToSQLCMDValue("dtInsert_dt", dtInsert_dt) + ", ";
            strSql += "sLastUpdate_id = " + StringToSQLCMDValue("sLastUpdate_id", sLastUpdate_id) + ", ";
            strSql += "dtLastUpdate_dt = " + DateTimeToSQLCMDValue("dtLastUpdate_dt", dtLastUpdate_dt) + ", ";
            strSql += "iConcurrency_id = " + Int16ToSQLCMDValue("iConcurrency_id", iConcurrency_id) + ", ";
            // Cuts the 2-character ", " after the last assignment, then appends the WHERE text.
            // For example, "... iConcurrency_id = 4, " becomes "... iConcurrency_id = 4 WHERE
            // iRODtl_id = 7" when the filter is PrimaryKey.
            strSql = strSql.Substring(0, strSql.Length - 2) + WhereFilterGet();
            return strSql;
        }

        // method used to generate DELETE sql statement
        public override string DeleteSQL()
        {
            string strSql;
            strSql = "DELETE FROM jalrabexRODtl_Log ";
            // The DELETE scope comes wholly from the current WhereFilter.
            strSql += WhereFilterGet();
            return strSql;
        }

        public string WhereFilterGet()
        {
            // Integer values are joined in as plain numbers.
            switch (m_WhereFilter)
            {
                case WhereFilters.iRO_id:
                    return " WHERE iRO_id = " + iRO_id;
                case WhereFilters.FK_jalrabexRODtl_Log_jalrabexRO_Log:
                    return " WHERE iRO_id = " + iRO_id;
                case WhereFilters.PK_jalrabexRODtl_Log:
                    return " WHERE iRODtl_id = " + iRODtl_id;
                case WhereFilters.VALNOLIAWhereCustom:
                    // Only a space is added before the custom text, so it must include WHERE
                    // itself.
                    return " " + VALNOLIAWhereCustom;
                case WhereFilters.PrimaryKey:
                    return " WHERE iRODtl_id = " + iRODtl_id;
                case WhereFilters.None:
                    return "";
                default:
                    // Reached only by a WhereFilters value not named in the enum, such as one cast
                    // from 7. "WHERE 0 = 1" then matches no rows.
                    return " WHERE 0 = 1";
            }
        }

        public string OrderByFilterGet()
        {
            // The custom text goes after "ORDER BY", so VALNOLIAOrderByCustom holds only column
            // names.
            switch (m_OrderByFilter)
            {
                case OrderByFilters.iRO_id:
                    return " ORDER BY iRO_id";
                case OrderByFilters.VALNOLIAOrderByCustom:
                    return " ORDER BY " + VALNOLIAOrderByCustom;
                case OrderByFilters.None:
                default:
                    return "";
            }
        }

        /// <summary>
        /// Returns the count saved by Open or LoadByPK.
        /// </summary>
        public int RowCount()
        {
            return m_TotalRows;
        }

        // fills the properties from the current row of the data set
        private void FillProperties()
        {
            // Clears the null state of every column first; the FieldTo readers then take over.
            // Values go straight into the backing fields, bypassing the setters, so the setters'
            // null and blank checks do not run here.
            AllFieldToNull();
            // The key is read along with the other columns, so after Read or LoadByPK, iRODtl_id
            // names the loaded row.
            m_iRODtl_id = FieldToInt32("iRODtl_id");
            m_iRO_id = FieldToInt32("iRO_id");
            m_sCompanyCode = FieldToString("sCompanyCode");
            m_sRONum = FieldToString("sRONum");
            m_iRODtlLine = FieldToInt32("iRODtlLine");
            m_sRODtlSN = FieldToString("sRODtlSN");
            m_sItemCode = FieldToString("sItemCode");
            m_sRODtlDescription = FieldToString("sRODtlDescription");
            // FieldToDouble results are stored into the decimal fields.
            m_nRODtlQty = FieldToDouble("nRODtlQty");
            m_nRODtlPrice = FieldToDouble("nRODtlPrice");
            m_nRODtlAmount = FieldToDouble("nRODtlAmount");
            m_sRODtlUOM = FieldToString("sRODtlUOM");
            m_sUOMCode = FieldToString("sUOMCode");
            m_sTaxCode = FieldToString("sTaxCode");
            m_nRODtlTAmt = FieldToDouble("nRODtlTAmt");
            m_nRODtlTGst = FieldToDouble("nRODtlTGst");
            m_nRODtlTTotal = FieldToDouble("nRODtlTTotal");
            m_nRODtlAAmt = FieldToDouble("nRODtlAAmt");
            m_nRODtlAGst = FieldToDouble("nRODtlAGst");
            m_nRODtlATotal = FieldToDouble("nRODtlATotal");
            m_sRODtlRefNum = FieldToString("sRODtlRefNum");
            m_iRODtlRefLine = FieldToInt32("iRODtlRefLine");
            m_sWarehouseCode = FieldToString("sWarehouseCode");
            m_sStockLocation = FieldToString("sStockLocation");
            m_sStockLot = FieldToString("sStockLot");
            m_sJobCode = FieldToString("sJobCode");
            m_sCostCode = FieldToString("sCostCode");
            m_isROItemInventory = FieldToBool("isROItemInventory");
            m_isROItemRemark = FieldToBool("isROItemRemark");
            m_sROChartDebit = FieldToString("sROChartDebit");
            m_sROChartCredit = FieldToString("sROChartCredit");
            m_sRODtlRemark = FieldToString("sRODtlRemark");
            m_sInsert_id = FieldToString("sInsert_id");
            // FieldToDateTime's result is kept as text, matching the string type of the date
            // fields.
            m_dtInsert_dt = FieldToDateTime("dtInsert_dt");
            m_sLastUpdate_id = FieldToString("sLastUpdate_id");
            m_dtLastUpdate_dt = FieldToDateTime("dtLastUpdate_dt");
            m_iConcurrency_id = FieldToInt16("iConcurrency_id");
        }

        public void SaveAsXML(XmlWriter xmlw)
        {
            // Writes the key as an attribute of a RODtl_Log element and every other column as a
            // child element, in the order LoadFromXML reads them back.
            xmlw.WriteStartElement("RODtl_Log");
            xmlw.WriteAttributeString("iRODtl_id", m_iRODtl_id.ToString());
            xmlw.WriteElementString("iRO_id", m_iRO_id.ToString());
            xmlw.WriteElementString("sCompanyCode", m_sCompanyCode);
            xmlw.WriteElementString("sRONum", m_sRONum);
            xmlw.WriteElementString("iRODtlLine", m_iRODtlLine.ToString());
            xmlw.WriteElementString("sRODtlSN", m_sRODtlSN);
            xmlw.WriteElementString("sItemCode", m_sItemCode);
            xmlw.WriteElementString("sRODtlDescription", m_sRODtlDescription);
            // decimal.ToString() uses the current culture. Convert.ToDecimal in LoadFromXML parses
            // with the current culture too, so the round trip holds only when both sides use the
            // same culture.
            xmlw.WriteElementString("nRODtlQty", m_nRODtlQty.ToString());
            xmlw.WriteElementString("nRODtlPrice", m_nRODtlPrice.ToString());
            xmlw.WriteElementString("nRODtlAmount", m_nRODtlAmount.ToString());
            xmlw.WriteElementString("sRODtlUOM", m_sRODtlUOM);
            xmlw.WriteElementString("sUOMCode", m_sUOMCode);
            xmlw.WriteElementString("sTaxCode", m_sTaxCode);
            xmlw.WriteElementString("nRODtlTAmt", m_nRODtlTAmt.ToString());
            xmlw.WriteElementString("nRODtlTGst", m_nRODtlTGst.ToString());
            xmlw.WriteElementString("nRODtlTTotal", m_nRODtlTTotal.ToString());
            xmlw.WriteElementString("nRODtlAAmt", m_nRODtlAAmt.ToString());
            xmlw.WriteElementString("nRODtlAGst", m_nRODtlAGst.ToString());
            xmlw.WriteElementString("nRODtlATotal", m_nRODtlATotal.ToString());
            xmlw.WriteElementString("sRODtlRefNum", m_sRODtlRefNum);
            xmlw.WriteElementString("iRODtlRefLine", m_iRODtlRefLine.ToString());
            xmlw.WriteElementString("sWarehouseCode", m_sWarehouseCode);
            xmlw.WriteElementString("sStockLocation", m_sStockLocation);
            xmlw.WriteElementString("sStockLot", m_sStockLot);
            xmlw.WriteElementString("sJobCode", m_sJobCode);
            xmlw.WriteElementString("sCostCode", m_sCostCode);
            // bool.ToString() writes "True" or "False", which Convert.ToBoolean accepts when
            // reading back.
            xmlw.WriteElementString("isROItemInventory", m_isROItemInventory.ToString());
            xmlw.WriteElementString("isROItemRemark", m_isROItemRemark.ToString());
            xmlw.WriteElementString("sROChartDebit", m_sROChartDebit);
            xmlw.WriteElementString("sROChartCredit", m_sROChartCredit);
            xmlw.WriteElementString("sRODtlRemark", m_sRODtlRemark);
            // The audit strings may still be null if never set, unlike the column strings, which
            // start as "".
            xmlw.WriteElementString("sInsert_id", m_sInsert_id);
            xmlw.WriteElementString("dtInsert_dt", m_dtInsert_dt);
            xmlw.WriteElementString("sLastUpdate_id", m_sLastUpdate_id);
            xmlw.WriteElementString("dtLastUpdate_dt", m_dtLastUpdate_dt);
            xmlw.WriteElementString("iConcurrency_id", m_iConcurrency_id.ToString());
            xmlw.WriteEndElement();
        }

        /// <summary>
        /// Assigns through the public setters, unlike FillProperties, so blank strings mark their
        /// columns null again. If an expected child element is absent, the indexer returns null and
        /// reading InnerText throws NullReferenceException.
        /// </summary>
        public void LoadFromXML(XmlNode xmlData)
        {
            // The key comes from the iRODtl_id attribute written by SaveAsXML, not from a child
            // element.
            iRODtl_id = ConvertToInt32(xmlData.Attributes["iRODtl_id"].Value);
            iRO_id = ConvertToInt32(xmlData["iRO_id"].InnerText);
            sCompanyCode = xmlData["sCompanyCode"].InnerText;
            sRONum = xmlData["sRONum"].InnerText;
            iRODtlLine = ConvertToInt32(xmlData["iRODtlLine"].InnerText);
            sRODtlSN = xmlData["sRODtlSN"].InnerText;
            sItemCode = xmlData["sItemCode"].InnerText;
            sRODtlDescription = xmlData["sRODtlDescription"].InnerText;
            // Convert.ToDecimal throws FormatException on text that is not a number, including "",
            // so a written 0 must stay "0".
            nRODtlQty = Convert.ToDecimal(xmlData["nRODtlQty"].InnerText);
            nRODtlPrice = Convert.ToDecimal(xmlData["nRODtlPrice"].InnerText);
            nRODtlAmount = Convert.ToDecimal(xmlData["nRODtlAmount"].InnerText);
            sRODtlUOM = xmlData["sRODtlUOM"].InnerText;
            sUOMCode = xmlData["sUOMCode"].InnerText;
            sTaxCode = xmlData["sTaxCode"].InnerText;
            nRODtlTAmt = Convert.ToDecimal(xmlData["nRODtlTAmt"].InnerText);
            nRODtlTGst = Convert.ToDecimal(xmlData["nRODtlTGst"].InnerText);
            nRODtlTTotal = Convert.ToDecimal(xmlData["nRODtlTTotal"].InnerText);
            nRODtlAAmt = Convert.ToDecimal(xmlData["nRODtlAAmt"].InnerText);
            nRODtlAGst = Convert.ToDecimal(xmlData["nRODtlAGst"].InnerText);
            nRODtlATotal = Convert.ToDecimal(xmlData["nRODtlATotal"].InnerText);
            sRODtlRefNum = xmlData["sRODtlRefNum"].InnerText;
            iRODtlRefLine = ConvertToInt32(xmlData["iRODtlRefLine"].InnerText);
            sWarehouseCode = xmlData["sWarehouseCode"].InnerText;
            sStockLocation = xmlData["sStockLocation"].InnerText;
            sStockLot = xmlData["sStockLot"].InnerText;
            sJobCode = xmlData["sJobCode"].InnerText;
            sCostCode = xmlData["sCostCode"].InnerText;
            // Convert.ToBoolean accepts only "True" or "False" in any letter case. Anything else
            // throws FormatException.
            isROItemInventory = Convert.ToBoolean(xmlData["isROItemInventory"].InnerText);
            isROItemRemark = Convert.ToBoolean(xmlData["isROItemRemark"].InnerText);
            sROChartDebit = xmlData["sROChartDebit"].InnerText;
            sROChartCredit = xmlData["sROChartCredit"].InnerText;
            sRODtlRemark = xmlData["sRODtlRemark"].InnerText;
            sInsert_id = xmlData["sInsert_id"].InnerText;
            // Date text is taken as written, with no parsing.
            dtInsert_dt = xmlData["dtInsert_dt"].InnerText;
            sLastUpdate_id = xmlData["sLastUpdate_id"].InnerText;
            dtLastUpdate_dt = xmlData["dtLastUpdate_dt"].InnerText;
            // Convert.ToInt16 throws OverflowException for values outside -32768 to 32767.
            iConcurrency_id = Convert.ToInt16(xmlData["iConcurrency_id"].InnerText);
        }

        /// <summary>
        /// Returns one more than the largest key in the table. For example, a largest key of 41
        /// gives 42. The read takes no lock, so two callers in the same moment can get the same
        /// value.
        /// </summary>
        public int GetNewPrimaryKey()
        {
            // How an empty table's NULL maximum becomes a number is decided by the inherited
            // ConvertToInt32.
            string strSql = "SELECT MAX(iRODtl_id) FROM jalrabexRODtl_Log";
            return ConvertToInt32(VALNOLIAUtility.ExecuteScalar(strSql, Connection)) + 1;
        }

        /// <summary>
        /// Used by InsertSQL(SqlTransaction). UPDLOCK with HOLDLOCK holds the read lock until the
        /// transaction ends, so a second caller using this overload waits rather than reading the
        /// same maximum.
        /// </summary>
        private int GetNewPrimaryKey(SqlTransaction tr)
        {
            string strSql = "SELECT MAX(iRODtl_id) FROM jalrabexRODtl_Log WITH (UPDLOCK, HOLDLOCK)";
            // Runs on the transaction itself, so the lock belongs to that transaction and is
            // released when it commits or rolls back.
            return ConvertToInt32(VALNOLIAUtility.ExecuteScalar(strSql, tr)) + 1;
        }
    }
}
