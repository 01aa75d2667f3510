/*
 * Maps one row of the jalrabexRPDtl2_Log table to private fields and builds the SELECT, INSERT,
 * UPDATE and DELETE text for it, which VALNOLIAUtility runs on the inherited Connection. Three
 * filter enums choose the SELECT source, the WHERE clause and the ORDER BY clause, and every SQL
 * builder reads them, so set them before building SQL. Reads share m_DataSet, m_TotalRows and
 * iDataTableIndex: Open or LoadByPK fill the data set, and Read or LoadByPK copy the current row
 * into the fields through FillProperties. Property setters record each column's null state with
 * FieldToNull or FieldToNotNull. SaveAsXML and LoadFromXML move the same fields to and from one
 * XML element.
 */
using System;
using System.Xml;
using System.Data;
using System.Data.SqlClient;
namespace JALRABEX.BusinessLayer
{
#region ISCDDC
    /// <summary>
    /// Data-access class for the log table, kept alongside the ISCDDC base whose helpers (PKFields,
    /// FieldTo..., ...ToSQLCMDValue, m_DataSet) it relies on.
    /// </summary>
    public class RPDtl2_LogDC : ISCDDC
    {
        #region Declaration
        /// <summary>
        /// Fields default to 0, which is SelectFilters.All, WhereFilters.None and
        /// OrderByFilters.None, so a new object selects the whole table in no set order.
        /// </summary>
        SelectFilters   m_SelectFilter                  = 0;
        /// <summary>
        /// With None the WHERE clause is empty, and that holds for UpdateSQL and DeleteSQL as well
        /// as SelectSQL, so those statements reach every row unless a filter is set first.
        /// </summary>
        WhereFilters    m_WhereFilter                   = 0;
        OrderByFilters  m_OrderByFilter                 = 0;
        /// <summary>
        /// Primary key value; WhereFilterGet reads it for the PrimaryKey and PK_jalrabexRPDtl2_Log
        /// filters.
        /// </summary>
        private int     m_iRPDtl_id                     = 0;
        /// <summary>
        /// While true, InsertSQL(int) overwrites m_iRPDtl_id with the generated key; set it to
        /// false to insert with a key the caller assigned.
        /// </summary>
        private bool    m_PKGenerate                     = true;
        private int     m_iRP_id                        = 0;
        private string  m_sCompanyCode                  = "";
        private string  m_sRPNum                        = "";
        /// <summary>
        /// Dates are held as strings: DateTimeToSQLCMDValue formats them for SQL and
        /// FieldToDateTime fills them from a row.
        /// </summary>
        private string  m_dtRPDtlDate                   = "";
        private string  m_sRPDtlInvoice                 = "";
        private string  m_sRPDtlPermit                  = "";
        private string  m_sRPDtlDescription             = "";
        /// <summary>
        /// Amounts come in three groups (T, A, L), each with Amt, Gst and Total. Nothing in this
        /// class derives a Total from its Amt and Gst, so callers set all three.
        /// </summary>
        private decimal m_nRPDtlTAmt                    = 0;
        private decimal m_nRPDtlTGst                    = 0;
        private decimal m_nRPDtlTTotal                  = 0;
        private decimal m_nRPDtlAAmt                    = 0;
        private decimal m_nRPDtlAGst                    = 0;
        private decimal m_nRPDtlATotal                  = 0;
        private decimal m_nRPDtlLAmt                    = 0;
        private decimal m_nRPDtlLGst                    = 0;
        private decimal m_nRPDtlLTotal                  = 0;
        private string  m_sChartCode                    = "";
        private string  m_sJobCode                      = "";
        private string  m_sCostCode                     = "";
        private string  m_sTaxCode                      = "";
        private string  m_sRPChartTax                   = "";
        private string  m_sInsert_id                    = "";
        private string  m_dtInsert_dt                   = "";
        private string  m_sLastUpdate_id                = "";
        private string  m_dtLastUpdate_dt               = "";
        /// <summary>
        /// Row version counter: InsertSQL sets it to 1 and UpdateSQL adds 1 before writing it.
        /// </summary>
        private Int16   m_iConcurrency_id               = 0;
        #endregion
        #region Constructor
        public RPDtl2_LogDC()
        {
            #region Primary Key Declaration
            // One key column, named exactly as in the table, for the base class's key handling.
            PKFields    = new string[1];
            PKFields[0] = "iRPDtl_id";
            #endregion
            
            #region Foreign Key Declaration
            #endregion
            
            #region Declaration for Not Null
            #endregion
        }
        /// <summary>
        /// Chains to the parameterless constructor so PKFields is set up before the connection is
        /// stored.
        /// </summary>
        public RPDtl2_LogDC(SqlConnection cn) : this()
        {
            Connection = cn;
        }
        #endregion        
        #region Filter
        // Select
        public enum SelectFilters
        {
            All                         = 0, 
            /// <summary>
            /// Makes SelectSQL return VALNOLIASelectCustom verbatim, so WhereFilter and
            /// OrderByFilter have no effect on it.
            /// </summary>
            ISCDSelectCustom            = 255       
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
        
        
        // Where
        public enum WhereFilters
        {
            /// <summary>
            /// iRP_id and FK_jalrabexRPDtl2_Log_jalrabexRP_Log produce the same clause, and so do
            /// PK_jalrabexRPDtl2_Log and PrimaryKey.
            /// </summary>
            iRP_id                          = 1, 
            FK_jalrabexRPDtl2_Log_jalrabexRP_Log    = 2, 
            PK_jalrabexRPDtl2_Log               = 3, 
            None                            = 0, 
            /// <summary>
            /// The custom value puts only a space before VALNOLIAWhereCustom, so the custom text
            /// must include the WHERE keyword itself.
            /// </summary>
            ISCDWhereCustom                 = 255,
            /// <summary>
            /// LoadByPK, UpdateByPK and DeleteByPK set this value themselves.
            /// </summary>
            PrimaryKey                      = 256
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
        
        
        // OrderBy
        public enum OrderByFilters
        {
            iRP_id              = 1,
            None                = 0,
            /// <summary>
            /// Unlike the WHERE custom value, this one adds " ORDER BY " before
            /// VALNOLIAOrderByCustom, so the custom text holds only the column list.
            /// </summary>
            ISCDOrderByCustom   = 255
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
        #endregion
        #region Properties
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
        public int iRPDtl_id
        {
            get
            {
                return m_iRPDtl_id;
            }
            set
            {
                m_iRPDtl_id = value;
            }
        }
        /// <summary>
        /// Fixed table name, the same one the SQL builders write as a literal.
        /// </summary>
        public string TableName
        {
            get
            {
                return "jalrabexRPDtl2_Log";
            }
        }
        public int iRP_id
        {
            get
            {
                return m_iRP_id;
            }
            set
            {
                m_iRP_id = value;
                // Marks the column not null for any value, 0 included.
                FieldToNotNull("iRP_id");
            }
        }
        public string sCompanyCode
        {
            get
            {
                return m_sCompanyCode;
            }
            set
            {
                m_sCompanyCode = value;
                FieldToNotNull("sCompanyCode");
            }
        }
        public string sRPNum
        {
            get
            {
                return m_sRPNum;
            }
            set
            {
                m_sRPNum = value;
                FieldToNotNull("sRPNum");
            }
        }
        public string dtRPDtlDate
        {
            get
            {
                return m_dtRPDtlDate;
            }
            set
            {
                m_dtRPDtlDate = value;
                FieldToNotNull("dtRPDtlDate");
            }
        }
        public string sRPDtlInvoice
        {
            get
            {
                return m_sRPDtlInvoice;
            }
            set
            {
                m_sRPDtlInvoice = value;
                // Null, empty or whitespace-only text calls FieldToNull, and any other text calls
                // FieldToNotNull. The value is stored unchanged, untrimmed: "  " is stored as "  "
                // but takes the FieldToNull branch. The other optional string setters below follow
                // the same rule.
                if(value == null || value.Trim() == "")
                    FieldToNull("sRPDtlInvoice");
                else
                    FieldToNotNull("sRPDtlInvoice");
            }
        }
        public string sRPDtlPermit
        {
            get
            {
                return m_sRPDtlPermit;
            }
            set
            {
                m_sRPDtlPermit = value;
                if(value == null || value.Trim() == "")
                    FieldToNull("sRPDtlPermit");
                else
                    FieldToNotNull("sRPDtlPermit");
            }
        }
        public string sRPDtlDescription
        {
            get
            {
                return m_sRPDtlDescription;
            }
            set
            {
                m_sRPDtlDescription = value;
                if(value == null || value.Trim() == "")
                    FieldToNull("sRPDtlDescription");
                else
                    FieldToNotNull("sRPDtlDescription");
            }
        }
        public decimal nRPDtlTAmt
        {
            get
            {
                return m_nRPDtlTAmt;
            }
            set
            {
                m_nRPDtlTAmt = value;
                // Decimal setters call FieldToNotNull for every value, zero included.
                FieldToNotNull("nRPDtlTAmt");
            }
        }
        public decimal nRPDtlTGst
        {
            get
            {
                return m_nRPDtlTGst;
            }
            set
            {
                m_nRPDtlTGst = value;
                FieldToNotNull("nRPDtlTGst");
            }
        }
        public decimal nRPDtlTTotal
        {
            get
            {
                return m_nRPDtlTTotal;
            }
            set
            {
                m_nRPDtlTTotal = value;
                FieldToNotNull("nRPDtlTTotal");
            }
        }
        public decimal nRPDtlAAmt
        {
            get
            {
                return m_nRPDtlAAmt;
            }
            set
            {
                m_nRPDtlAAmt = value;
                FieldToNotNull("nRPDtlAAmt");
            }
        }
        public decimal nRPDtlAGst
        {
            get
            {
                return m_nRPDtlAGst;
            }
            set
            {
                m_nRPDtlAGst = value;
                FieldToNotNull("nRPDtlAGst");
            }
        }
        public decimal nRPDtlATotal
        {
            get
            {
                return m_nRPDtlATotal;
            }
            set
            {
                m_nRPDtlATotal = value;
                FieldToNotNull("nRPDtlATotal");
            }
        }
        public decimal nRPDtlLAmt
        {
            get
            {
                return m_nRPDtlLAmt;
            }
            set
            {
                m_nRPDtlLAmt = value;
                FieldToNotNull("nRPDtlLAmt");
            }
        }
        public decimal nRPDtlLGst
        {
            get
            {
                return m_nRPDtlLGst;
            }
            set
            {
                m_nRPDtlLGst = value;
                FieldToNotNull("nRPDtlLGst");
            }
        }
        public decimal nRPDtlLTotal
        {
            get
            {
                return m_nRPDtlLTotal;
            }
            set
            {
                m_nRPDtlLTotal = value;
                FieldToNotNull("nRPDtlLTotal");
            }
        }
        public string sChartCode
        {
            get
            {
                return m_sChartCode;
            }
            set
            {
                m_sChartCode = value;
                if(value == null || value.Trim() == "")
                    FieldToNull("sChartCode");
                else
                    FieldToNotNull("sChartCode");
            }
        }
        public string sJobCode
        {
            get
            {
                return m_sJobCode;
            }
            set
            {
                m_sJobCode = value;
                if(value == null || value.Trim() == "")
                    FieldToNull("sJobCode");
                else
                    FieldToNotNull("sJobCode");
            }
        }
        public string sCostCode
        {
            get
            {
                return m_sCostCode;
            }
            set
            {
                m_sCostCode = value;
                if(value == null || value.Trim() == "")
                    FieldToNull("sCostCode");
                else
                    FieldToNotNull("sCostCode");
            }
        }
        public string sTaxCode
        {
            get
            {
                return m_sTaxCode;
            }
            set
            {
                m_sTaxCode = value;
                if(value == null || value.Trim() == "")
                    FieldToNull("sTaxCode");
                else
                    FieldToNotNull("sTaxCode");
            }
        }
        public string sRPChartTax
        {
            get
            {
                return m_sRPChartTax;
            }
            set
            {
                m_sRPChartTax = value;
                if(value == null || value.Trim() == "")
                    FieldToNull("sRPChartTax");
                else
                    FieldToNotNull("sRPChartTax");
            }
        }
        public string sInsert_id
        {
            get
            {
                return m_sInsert_id;
            }
            set
            {
                m_sInsert_id = value;
                // Audit fields call FieldToNotNull without checking the value, so an empty string
                // takes the not-null branch too, unlike the optional code and text columns.
                FieldToNotNull("sInsert_id");
            }
        }
        public string dtInsert_dt
        {
            get
            {
                return m_dtInsert_dt;
            }
            set
            {
                m_dtInsert_dt = value;
                FieldToNotNull("dtInsert_dt");
            }
        }
        public string sLastUpdate_id
        {
            get
            {
                return m_sLastUpdate_id;
            }
            set
            {
                m_sLastUpdate_id = value;
                FieldToNotNull("sLastUpdate_id");
            }
        }
        public string dtLastUpdate_dt
        {
            get
            {
                return m_dtLastUpdate_dt;
            }
            set
            {
                m_dtLastUpdate_dt = value;
                FieldToNotNull("dtLastUpdate_dt");
            }
        }
        public Int16 iConcurrency_id
        {
            get
            {
                return m_iConcurrency_id;
            }
            set
            {
                m_iConcurrency_id = value;
                // InsertSQL and UpdateSQL assign through this setter, so building either statement
                // also marks the column not null.
                FieldToNotNull("iConcurrency_id");
            }
        }
        #endregion
        #region Methods
        /// <summary>
        /// Loads one row by key. WhereFilter stays at PrimaryKey afterwards, so a later UpdateSQL
        /// or DeleteSQL targets the same row. If SelectFilter is ISCDSelectCustom, the custom
        /// SELECT runs and the key is not applied.
        /// </summary>
        public virtual void LoadByPK(int iPK)
        {
            this.WhereFilter    = WhereFilters.PrimaryKey;
            this.iRPDtl_id      = iPK;
            m_DataSet           = VALNOLIAUtility.getDataSet(this.SelectSQL(), Connection);
            m_TotalRows         = m_DataSet.Tables[0].Rows.Count;
            // Only an exact match of one row points the index at row 0. Zero rows, or several,
            // leave it at -1.
            if(m_TotalRows == 1)
                iDataTableIndex = 0;
            else
                iDataTableIndex = -1;       
            FillProperties();
        }
        /// <summary>
        /// InsertSQL() first queries MAX(iRPDtl_id), so an insert makes two database round trips on
        /// the same Connection.
        /// </summary>
        public virtual void Insert()
        {
            VALNOLIAUtility.ExecuteNonQuery(this.InsertSQL(), Connection);
        }
        /// <summary>
        /// Saves whatever the fields hold now, so load or set them before calling. UpdateSQL also
        /// advances iConcurrency_id.
        /// </summary>
        public virtual void UpdateByPK(int iPK)
        {
            this.WhereFilter    = WhereFilters.PrimaryKey;
            this.iRPDtl_id      = iPK;
            VALNOLIAUtility.ExecuteNonQuery(this.UpdateSQL(), Connection);
        }
        public virtual void DeleteByPK(int iPK)
        {
            this.WhereFilter    = WhereFilters.PrimaryKey;
            this.iRPDtl_id      = iPK;
            VALNOLIAUtility.ExecuteNonQuery(this.DeleteSQL(), Connection);
        }   
        /// <summary>
        /// Deletes whatever the current WhereFilter selects; with WhereFilters.None the statement
        /// has no WHERE clause.
        /// </summary>
        public virtual void Delete(bool isZeroRowsOK)
        {
            VALNOLIAUtility.ExecuteNonQuery(this.DeleteSQL(), Connection);
        }
        /// <summary>
        /// Resets the cursor to row 0 and runs SelectSQL through the buffered or plain fetch. No
        /// row is copied to the fields until Read is called.
        /// </summary>
        public void Open(bool isUseBuffer)
        {
            iDataTableIndex = 0;
            if(isUseBuffer)
                m_DataSet   = VALNOLIAUtility.getDataSetBuffer(this.SelectSQL(), Connection);
            else
                m_DataSet   = VALNOLIAUtility.getDataSet(this.SelectSQL(), Connection);
            m_TotalRows     = m_DataSet.Tables[0].Rows.Count;
        }
        /// <summary>
        /// Copies the row at the cursor, then moves on. With 2 rows, indexes 0 and 1 fill rows 0
        /// and 1 and return true; at index 2 the test 2 &gt; 1 returns false.
        /// </summary>
        public bool Read()
        {
            if(iDataTableIndex > m_DataSet.Tables[0].Rows.Count -1)
                return false;
            FillProperties();
            iDataTableIndex ++; 
            return true;
        }
        /// <summary>
        /// Replaces m_DataSet but leaves m_TotalRows and iDataTableIndex alone, so RowCount still
        /// reports the last Open or LoadByPK.
        /// </summary>
        public DataSet GetDataSet()
        {
            m_DataSet = VALNOLIAUtility.getDataSet(this.SelectSQL(), Connection);
            return m_DataSet;
        }         
        public override string SelectSQL()
        {
            // The custom SELECT skips the WHERE and ORDER BY builders.
            switch(m_SelectFilter)
            {
                case SelectFilters.ISCDSelectCustom:
                    return VALNOLIASelectCustom;
                default:
                    // Example: WhereFilter iRP_id with iRP_id 7 and OrderByFilter iRP_id gives
                    // "SELECT * FROM jalrabexRPDtl2_Log  WHERE iRP_id = 7 ORDER BY iRP_id".
                    return "SELECT * FROM jalrabexRPDtl2_Log " +
                            this.WhereFilterGet() +
                            this.OrderByFilterGet();
            }
        }
        /// <summary>
        /// Takes the next key from MAX + 1 outside any transaction, then builds the INSERT.
        /// </summary>
        public override string InsertSQL()
        {
            return InsertSQL(GetNewPrimaryKey());
        }        
        /// <summary>
        /// Same as above, but the MAX query runs on the given transaction.
        /// </summary>
        public override string InsertSQL(SqlTransaction tr)
        {
            return InsertSQL(GetNewPrimaryKey(tr));
        }
        
        public override string InsertSQL(int iNextID)
        {
            // Every new row starts at version 1, whatever the field held before.
            iConcurrency_id = 1;
            // With PKGenerate false, iNextID is ignored and the current m_iRPDtl_id goes into the
            // INSERT.
            if(this.m_PKGenerate == true)
                this.m_iRPDtl_id = iNextID;

            // Columns are listed in the same order as the VALUES below, so a new column must be
            // added at the same position in both lists.
            string sql = "INSERT INTO jalrabexRPDtl2_Log (iRPDtl_id";
            sql += ", iRP_id";
            sql += ", sCompanyCode";
            sql += ", sRPNum";
            sql += ", dtRPDtlDate";
            sql += ", sRPDtlInvoice";
            sql += ", sRPDtlPermit";
            sql += ", sRPDtlDescription";
            sql += ", nRPDtlTAmt";
            sql += ", nRPDtlTGst";
            sql += ", nRPDtlTTotal";
            sql += ", nRPDtlAAmt";
            sql += ", nRPDtlAGst";
            sql += ", nRPDtlATotal";
            sql += ", nRPDtlLAmt";
            sql += ", nRPDtlLGst";
            sql += ", nRPDtlLTotal";
            sql += ", sChartCode";
            sql += ", sJobCode";
            sql += ", sCostCode";
            sql += ", sTaxCode";
            sql += ", sRPChartTax";
            sql += ", sInsert_id";
            sql += ", dtInsert_dt";
            sql += ", sLastUpdate_id";
            sql += ", dtLastUpdate_dt";
            sql += ", iConcurrency_id";
            // The key is written as a bare integer, without a ...ToSQLCMDValue helper.
            sql += ") VALUES (" + m_iRPDtl_id;
            sql += ", " + this.Int32ToSQLCMDValue("iRP_id", iRP_id);
            sql += ", " + this.StringToSQLCMDValue("sCompanyCode", sCompanyCode);
            sql += ", " + this.StringToSQLCMDValue("sRPNum", sRPNum);
            sql += ", " + this.DateTimeToSQLCMDValue("dtRPDtlDate", dtRPDtlDate);
            sql += ", " + this.StringToSQLCMDValue("sRPDtlInvoice", sRPDtlInvoice);
            sql += ", " + this.StringToSQLCMDValue("sRPDtlPermit", sRPDtlPermit);
            sql += ", " + this.StringToSQLCMDValue("sRPDtlDescription", sRPDtlDescription);
            // Decimal amounts go through DoubleToSQLCMDValue along with their column names.
            sql += ", " + this.DoubleToSQLCMDValue("nRPDtlTAmt", nRPDtlTAmt);
            sql += ", " + this.DoubleToSQLCMDValue("nRPDtlTGst", nRPDtlTGst);
            sql += ", " + this.DoubleToSQLCMDValue("nRPDtlTTotal", nRPDtlTTotal);
            sql += ", " + this.DoubleToSQLCMDValue("nRPDtlAAmt", nRPDtlAAmt);
            sql += ", " + this.DoubleToSQLCMDValue("nRPDtlAGst", nRPDtlAGst);
            sql += ", " + this.DoubleToSQLCMDValue("nRPDtlATotal", nRPDtlATotal);
            sql += ", " + this.DoubleToSQLCMDValue("nRPDtlLAmt", nRPDtlLAmt);
            sql += ", " + this.DoubleToSQLCMDValue("nRPDtlLGst", nRPDtlLGst);
            sql += ", " + this.DoubleToSQLCMDValue("nRPDtlLTotal", nRPDtlLTotal);
            sql += ", " + this.StringToSQLCMDValue("sChartCode", sChartCode);
            sql += ", " + this.StringToSQLCMDValue("sJobCode", sJobCode);
            sql += ", " + this.StringToSQLCMDValue("sCostCode", sCostCode);
            sql += ", " + this.StringToSQLCMDValue("sTaxCode", sTaxCode);
            sql += ", " + this.StringToSQLCMDValue("sRPChartTax", sRPChartTax);
            sql += ", " + this.StringToSQLCMDValue("sInsert_id", sInsert_id);
            sql += ", " + this.DateTimeToSQLCMDValue("dtInsert_dt", dtInsert_dt);
            sql += ", " + this.StringToSQLCMDValue("sLastUpdate_id", sLastUpdate_id);
            sql += ", " + this.DateTimeToSQLCMDValue("dtLastUpdate_dt", dtLastUpdate_dt);
            sql += ", " + this.Int16ToSQLCMDValue("iConcurrency_id", iConcurrency_id);
            sql += ")"; 
            return sql; 
        }
        /// <summary>
        /// Every column except the key is rewritten, including the insert audit fields.
        /// </summary>
        public override string UpdateSQL()
        {
            // The counter goes up in memory before the text exists, so each call adds 1 even if
            // the statement never runs. At 32767 it wraps to -32768 in C#'s default unchecked
            // context.
            this.iConcurrency_id++;
            
            string sql = "UPDATE jalrabexRPDtl2_Log SET ";
            sql += "iRP_id = " + this.Int32ToSQLCMDValue("iRP_id", iRP_id) + ", ";
            sql += "sCompanyCode = " + this.StringToSQLCMDValue("sCompanyCode", sCompanyCode) + ", ";
            sql += "sRPNum = " + this.StringToSQLCMDValue("sRPNum", sRPNum) + ", ";
            sql += "dtRPDtlDate = " + this.DateTimeToSQLCMDValue("dtRPDtlDate", dtRPDtlDate) + ", ";
            sql += "sRPDtlInvoice = " + this.StringToSQLCMDValue("sRPDtlInvoice", sRPDtlInvoice) + ", ";
            sql += "sRPDtlPermit = " + this.StringToSQLCMDValue("sRPDtlPermit", sRPDtlPermit) + ", ";
            sql += "sRPDtlDescription = " + this.StringToSQLCMDValue("sRPDtlDescription", sRPDtlDescription) + ", ";
            sql += "nRPDtlTAmt = " + this.DoubleToSQLCMDValue("nRPDtlTAmt", nRPDtlTAmt) + ", ";
            sql += "nRPDtlTGst = " + this.DoubleToSQLCMDValue("nRPDtlTGst", nRPDtlTGst) + ", ";
            sql += "nRPDtlTTotal = " + this.DoubleToSQLCMDValue("nRPDtlTTotal", nRPDtlTTotal) + ", ";
            sql += "nRPDtlAAmt = " + this.DoubleToSQLCMDValue("nRPDtlAAmt", nRPDtlAAmt) + ", ";
            sql += "nRPDtlAGst = " + this.DoubleToSQLCMDValue("nRPDtlAGst", nRPDtlAGst) + ", ";
            sql += "nRPDtlATotal = " + this.DoubleToSQLCMDValue("nRPDtlATotal", nRPDtlATotal) + ", ";
            sql += "nRPDtlLAmt = " + this.DoubleToSQLCMDValue("nRPDtlLAmt", nRPDtlLAmt) + ", ";
            sql += "nRPDtlLGst = " + this.DoubleToSQLCMDValue("nRPDtlLGst", nRPDtlLGst) + ", ";
            sql += "nRPDtlLTotal = " + this.DoubleToSQLCMDValue("nRPDtlLTotal", nRPDtlLTotal) + ", ";
            sql += "sChartCode = " + this.StringToSQLCMDValue("sChartCode", sChartCode) + ", ";
            sql += "sJobCode = " + this.StringToSQLCMDValue("sJobCode", sJobCode) + ", ";
            sql += "sCostCode = " + this.StringToSQLCMDValue("sCostCode", sCostCode) + ", ";
            sql += "sTaxCode = " + this.StringToSQLCMDValue("sTaxCode", sTaxCode) + ", ";
            sql += "sRPChartTax = " + this.StringToSQLCMDValue("sRPChartTax", sRPChartTax) + ", ";
            sql += "sInsert_id = " + this.StringToSQLCMDValue("sInsert_id", sInsert_id) + ", ";
            sql += "dtInsert_dt = " + this.DateTimeToSQLCMDValue("dtInsert_dt", dtInsert_dt) + ", ";
            sql += "sLastUpdate_id = " + this.StringToSQLCMDValue("sLastUpdate_id", sLastUpdate_id) + ", ";
            sql += "dtLastUpdate_dt = " + this.DateTimeToSQLCMDValue("dtLastUpdate_dt", dtLastUpdate_dt) + ", ";
            sql += "iConcurrency_id = " + this.Int16ToSQLCMDValue("iConcurrency_id", iConcurrency_id) + ", ";
            // Cuts the trailing ", " (two characters) left by the last SET item, then appends the
            // WHERE clause. Example: "... iConcurrency_id = 3, " becomes "... iConcurrency_id = 3
            // WHERE iRPDtl_id = 12" under PrimaryKey.
            sql = sql.Substring(0, sql.Length-2) + this.WhereFilterGet(); 
            return sql; 
        }
        /// <summary>
        /// The scope is decided only by WhereFilterGet; see the None case there.
        /// </summary>
        public override string DeleteSQL()
        {
            string sql = "DELETE FROM jalrabexRPDtl2_Log ";
            sql += this.WhereFilterGet();
            return sql; 
        }
        /// <summary>
        /// Integer keys are concatenated straight into the clause. Any value outside the listed
        /// cases gives " WHERE 0 = 1", which matches no row.
        /// </summary>
        public string WhereFilterGet()
        {
            switch(m_WhereFilter)
            {
                case WhereFilters.iRP_id:
                    return " WHERE iRP_id = " + this.iRP_id;
                case WhereFilters.FK_jalrabexRPDtl2_Log_jalrabexRP_Log:
                    return " WHERE iRP_id = " + this.iRP_id;
                case WhereFilters.PK_jalrabexRPDtl2_Log:
                    return " WHERE iRPDtl_id = " + this.iRPDtl_id;
                case WhereFilters.ISCDWhereCustom:
                    return " " + VALNOLIAWhereCustom;
                case WhereFilters.PrimaryKey:            
                    return " WHERE iRPDtl_id = " + this.iRPDtl_id;
                case WhereFilters.None:
                    return "";
                default:
                    return " WHERE 0 = 1";
            }
        }
        public string OrderByFilterGet()
        {
            // None, and any unlisted value, return no ORDER BY.
            switch(m_OrderByFilter)
            {
                case OrderByFilters.iRP_id:
                    return " ORDER BY iRP_id";
                case OrderByFilters.ISCDOrderByCustom:
                    return " ORDER BY " + VALNOLIAOrderByCustom;
                default:
                    return "";
            }
        }
        /// <summary>
        /// Row count saved by the last Open or LoadByPK.
        /// </summary>
        public int RowCount()
        {
            return m_TotalRows;
        }
        /// <summary>
        /// Reads the row at iDataTableIndex. AllFieldToNull runs first, and the assignments go to
        /// the private fields, not the setters, so no FieldToNull or FieldToNotNull calls run per
        /// column here.
        /// </summary>
        private void FillProperties()
        {
            this.AllFieldToNull();
            m_iRPDtl_id                      = FieldToInt32("iRPDtl_id");
            m_iRP_id                         = FieldToInt32("iRP_id");
            m_sCompanyCode                   = FieldToString("sCompanyCode");
            m_sRPNum                         = FieldToString("sRPNum");
            m_dtRPDtlDate                    = FieldToDateTime("dtRPDtlDate");
            m_sRPDtlInvoice                  = FieldToString("sRPDtlInvoice");
            m_sRPDtlPermit                   = FieldToString("sRPDtlPermit");
            m_sRPDtlDescription              = FieldToString("sRPDtlDescription");
            m_nRPDtlTAmt                     = FieldToDouble("nRPDtlTAmt");
            m_nRPDtlTGst                     = FieldToDouble("nRPDtlTGst");
            m_nRPDtlTTotal                   = FieldToDouble("nRPDtlTTotal");
            m_nRPDtlAAmt                     = FieldToDouble("nRPDtlAAmt");
            m_nRPDtlAGst                     = FieldToDouble("nRPDtlAGst");
            m_nRPDtlATotal                   = FieldToDouble("nRPDtlATotal");
            m_nRPDtlLAmt                     = FieldToDouble("nRPDtlLAmt");
            m_nRPDtlLGst                     = FieldToDouble("nRPDtlLGst");
            m_nRPDtlLTotal                   = FieldToDouble("nRPDtlLTotal");
            m_sChartCode                     = FieldToString("sChartCode");
            m_sJobCode                       = FieldToString("sJobCode");
            m_sCostCode                      = FieldToString("sCostCode");
            m_sTaxCode                       = FieldToString("sTaxCode");
            m_sRPChartTax                    = FieldToString("sRPChartTax");
            m_sInsert_id                     = FieldToString("sInsert_id");
            m_dtInsert_dt                    = FieldToDateTime("dtInsert_dt");
            m_sLastUpdate_id                 = FieldToString("sLastUpdate_id");
            m_dtLastUpdate_dt                = FieldToDateTime("dtLastUpdate_dt");
            m_iConcurrency_id                = FieldToInt16("iConcurrency_id");
        }
        /// <summary>
        /// The key is written as an attribute and every other field as a child element; decimals
        /// and integers use ToString under the current culture.
        /// </summary>
        public void SaveAsXML(XmlWriter xmlw)
        {
            xmlw.WriteStartElement("RPDtl2_Log");
                xmlw.WriteAttributeString("iRPDtl_id", this.m_iRPDtl_id.ToString());
                xmlw.WriteElementString("iRP_id", this.m_iRP_id.ToString());
                xmlw.WriteElementString("sCompanyCode", this.m_sCompanyCode);
                xmlw.WriteElementString("sRPNum", this.m_sRPNum);
                xmlw.WriteElementString("dtRPDtlDate", this.m_dtRPDtlDate);
                xmlw.WriteElementString("sRPDtlInvoice", this.m_sRPDtlInvoice);
                xmlw.WriteElementString("sRPDtlPermit", this.m_sRPDtlPermit);
                xmlw.WriteElementString("sRPDtlDescription", this.m_sRPDtlDescription);
                xmlw.WriteElementString("nRPDtlTAmt", this.m_nRPDtlTAmt.ToString());
                xmlw.WriteElementString("nRPDtlTGst", this.m_nRPDtlTGst.ToString());
                xmlw.WriteElementString("nRPDtlTTotal", this.m_nRPDtlTTotal.ToString());
                xmlw.WriteElementString("nRPDtlAAmt", this.m_nRPDtlAAmt.ToString());
                xmlw.WriteElementString("nRPDtlAGst", this.m_nRPDtlAGst.ToString());
                xmlw.WriteElementString("nRPDtlATotal", this.m_nRPDtlATotal.ToString());
                xmlw.WriteElementString("nRPDtlLAmt", this.m_nRPDtlLAmt.ToString());
                xmlw.WriteElementString("nRPDtlLGst", this.m_nRPDtlLGst.ToString());
                xmlw.WriteElementString("nRPDtlLTotal", this.m_nRPDtlLTotal.ToString());
                xmlw.WriteElementString("sChartCode", this.m_sChartCode);
                xmlw.WriteElementString("sJobCode", this.m_sJobCode);
                xmlw.WriteElementString("sCostCode", this.m_sCostCode);
                xmlw.WriteElementString("sTaxCode", this.m_sTaxCode);
                xmlw.WriteElementString("sRPChartTax", this.m_sRPChartTax);
                xmlw.WriteElementString("sInsert_id", this.m_sInsert_id);
                xmlw.WriteElementString("dtInsert_dt", this.m_dtInsert_dt);
                xmlw.WriteElementString("sLastUpdate_id", this.m_sLastUpdate_id);
                xmlw.WriteElementString("dtLastUpdate_dt", this.m_dtLastUpdate_dt);
                xmlw.WriteElementString("iConcurrency_id", this.m_iConcurrency_id.ToString());
            xmlw.WriteEndElement();
        }
        /// <summary>
        /// Assigns through the setters, so each column's null state is set again. A missing child
        /// element makes the indexer return null, and reading InnerText then throws
        /// NullReferenceException.
        /// </summary>
        public void LoadFromXML(System.Xml.XmlNode xmlData)
        {
            this.iRPDtl_id = this.ConvertToInt32(xmlData.Attributes["iRPDtl_id"].Value);
            this.iRP_id = this.ConvertToInt32(xmlData["iRP_id"].InnerText);
            this.sCompanyCode = xmlData["sCompanyCode"].InnerText;
            this.sRPNum = xmlData["sRPNum"].InnerText;
            this.dtRPDtlDate = xmlData["dtRPDtlDate"].InnerText;
            this.sRPDtlInvoice = xmlData["sRPDtlInvoice"].InnerText;
            this.sRPDtlPermit = xmlData["sRPDtlPermit"].InnerText;
            this.sRPDtlDescription = xmlData["sRPDtlDescription"].InnerText;
            // Convert.ToDecimal parses with the current culture, matching the ToString in
            // SaveAsXML only when both run under the same culture.
            this.nRPDtlTAmt = Convert.ToDecimal(xmlData["nRPDtlTAmt"].InnerText);
            this.nRPDtlTGst = Convert.ToDecimal(xmlData["nRPDtlTGst"].InnerText);
            this.nRPDtlTTotal = Convert.ToDecimal(xmlData["nRPDtlTTotal"].InnerText);
            this.nRPDtlAAmt = Convert.ToDecimal(xmlData["nRPDtlAAmt"].InnerText);
            this.nRPDtlAGst = Convert.ToDecimal(xmlData["nRPDtlAGst"].InnerText);
            this.nRPDtlATotal = Convert.ToDecimal(xmlData["nRPDtlATotal"].InnerText);
            this.nRPDtlLAmt = Convert.ToDecimal(xmlData["nRPDtlLAmt"].InnerText);
            this.nRPDtlLGst = Convert.ToDecimal(xmlData["nRPDtlLGst"].InnerText);
            this.nRPDtlLTotal = Convert.ToDecimal(xmlData["nRPDtlLTotal"].InnerText);
            this.sChartCode = xmlData["sChartCode"].InnerText;
            this.sJobCode = xmlData["sJobCode"].InnerText;
            this.sCostCode = xmlData["sCostCode"].InnerText;
            this.sTaxCode = xmlData["sTaxCode"].InnerText;
            this.sRPChartTax = xmlData["sRPChartTax"].InnerText;
            this.sInsert_id = xmlData["sInsert_id"].InnerText;
            this.dtInsert_dt = xmlData["dtInsert_dt"].InnerText;
            this.sLastUpdate_id = xmlData["sLastUpdate_id"].InnerText;
            this.dtLastUpdate_dt = xmlData["dtLastUpdate_dt"].InnerText;
            this.iConcurrency_id = Convert.ToInt16(xmlData["iConcurrency_id"].InnerText);
        }
        /// <summary>
        /// The next key is the table's highest iRPDtl_id plus 1: with a maximum of 41 the new key
        /// is 42.
        /// </summary>
        public int GetNewPrimaryKey()
        {
            string sql = "SELECT MAX(iRPDtl_id) FROM jalrabexRPDtl2_Log";
            return ConvertToInt32(VALNOLIAUtility.ExecuteScalar(sql, Connection)) + 1;
        }        
        /// <summary>
        /// Private overload that runs the same MAX query on the given transaction;
        /// InsertSQL(SqlTransaction) uses it.
        /// </summary>
        private int GetNewPrimaryKey(SqlTransaction tr)
        {
            string sql = "SELECT MAX(iRPDtl_id) FROM jalrabexRPDtl2_Log";
            return ConvertToInt32(VALNOLIAUtility.ExecuteScalar(sql, tr)) + 1;
        }
        #endregion
    }
#endregion ISCDDC
}
