/*
 * Maps one SQL Server table of leads onto an in-memory record that builds and runs its own SELECT,
 * INSERT, UPDATE and DELETE text. LeadsDC holds one row's columns as properties and picks the
 * WHERE and ORDER BY clauses from three filter enums. FillProperties turns a fetched DataSet back
 * into properties, either for a single key (LoadByPK) or row by row (Open, then Read until it
 * returns false). Leads adds static helpers that create the table, and LeadsDCSchema names each
 * column with its character limit. The filter properties are shared state: a key-based call leaves
 * WhereFilter at PrimaryKey, and later UpdateSQL or DeleteSQL calls reuse whatever filter is set.
 */
using System;
using System.Xml;
using System.Data;
using System.Data.SqlClient;

namespace JALRABEX.BusinessLayer
{
    /// <summary>
    /// Adds static table-creation helpers to LeadsDC; all instance behaviour is inherited
    /// unchanged.
    /// </summary>
    public class Leads:LeadsDC
    {
        public Leads()
            : base()
        {
        }

        /// <summary>
        /// Passes the connection down, so LoadByPK, Open and the other SQL-running methods use it
        /// without further setup.
        /// </summary>
        public Leads(SqlConnection cn)
            : base(cn)
        {
        }

        /// <summary>
        /// Executes the CREATE TABLE text from CreateTableSQL on the given connection; the
        /// statement is issued directly, with no check for an existing table.
        /// </summary>
        public static void CreateTable(SqlConnection cn)
        {
            VALNOLIAUtility.ExecuteNonQuery(CreateTableSQL(), cn);
        }

        /// <summary>
        /// Builds the DDL by appending one column per line. iLeads_id is the single primary-key
        /// column, and the nvarchar sizes match the MaxLength values in LeadsDCSchema.
        /// </summary>
        public static string CreateTableSQL()
        {
            string l_Return;
            l_Return = "CREATE TABLE jalrabexLeads (";
            l_Return += "[iLeads_id] int NOT NULL, ";
            l_Return += "[sLeadsId] nvarchar(15) NOT NULL, ";
            l_Return += "[sCompanyCode] nvarchar(4) NOT NULL, ";
            l_Return += "[dtLeadsDate] datetime NOT NULL, ";
            l_Return += "[sLeadsName] nvarchar(100) NOT NULL, ";
            l_Return += "[sLeadsStatus] nvarchar(50) NOT NULL, ";
            l_Return += "[sBPCode] nvarchar(20) NULL, ";
            l_Return += "[sBPLocationCode] nvarchar(10) NULL, ";
            l_Return += "[sEmployeeCode] nvarchar(20) NULL, ";
            l_Return += "[sCampaignCode] nvarchar(50) NULL, ";
            l_Return += "[sLeadsRemark] nvarchar(4000) NULL, ";
            l_Return += "[nLeadsAmount] numeric(18, 6) NULL, ";
            l_Return += "[nLeadsPercent] int NULL, ";
            // Of the columns after sLeadsStatus, only dtLeadsClose and isLeadClosed are declared
            // NOT NULL.
            l_Return += "[dtLeadsClose] datetime NOT NULL, ";
            l_Return += "[isLeadClosed] bit NOT NULL, ";
            l_Return += "[sLeadsQuo] nvarchar(20) NULL, ";
            l_Return += "[sLeadsInv] nvarchar(20) NULL, ";
            l_Return += "[sInsert_id] nvarchar(50) NULL, ";
            l_Return += "[dtInsert_dt] datetime NULL, ";
            l_Return += "[sLastUpdate_id] nvarchar(50) NULL, ";
            l_Return += "[dtLastUpdate_dt] datetime NULL, ";
            // iConcurrency_id is a smallint, matching the short property that InsertSQL sets to 1
            // and UpdateSQL increments.
            l_Return += "[iConcurrency_id] smallint NULL ";
            l_Return += ", CONSTRAINT PK_jalrabexLeads PRIMARY KEY (";
            l_Return += "iLeads_id ";
            l_Return += ") ";
            l_Return += ")";
            return l_Return;
        }

        /// <summary>
        /// Runs each statement from CreateForeignKeySQL in list order; that list is empty, so no
        /// statement is executed.
        /// </summary>
        public static void CreateForeignKey(SqlConnection cn)
        {
            System.Collections.Generic.List<string> l_Fks = CreateForeignKeySQL();
            foreach (string l_Fk in l_Fks)
            {
                VALNOLIAUtility.ExecuteNonQuery(l_Fk, cn);
            }
        }

        public static System.Collections.Generic.List<string> CreateForeignKeySQL()
        {
            // No foreign keys are declared for this table, so the list returned is always empty.
            return new System.Collections.Generic.List<string>();
        }

    }

    /// <summary>
    /// Static lookup of column names and character limits, so callers can refer to columns without
    /// literal strings. A MaxLength of 0 marks a non-character column, and each nonzero value
    /// equals the nvarchar size in CreateTableSQL.
    /// </summary>
    public class LeadsDCSchema
    {
        public static string iLeads_id { get { return "iLeads_id"; } }
        public static string sLeadsId { get { return "sLeadsId"; } }
        public static string sCompanyCode { get { return "sCompanyCode"; } }
        public static string dtLeadsDate { get { return "dtLeadsDate"; } }
        public static string sLeadsName { get { return "sLeadsName"; } }
        public static string sLeadsStatus { get { return "sLeadsStatus"; } }
        public static string sBPCode { get { return "sBPCode"; } }
        public static string sBPLocationCode { get { return "sBPLocationCode"; } }
        public static string sEmployeeCode { get { return "sEmployeeCode"; } }
        public static string sCampaignCode { get { return "sCampaignCode"; } }
        public static string sLeadsRemark { get { return "sLeadsRemark"; } }
        public static string nLeadsAmount { get { return "nLeadsAmount"; } }
        public static string nLeadsPercent { get { return "nLeadsPercent"; } }
        public static string dtLeadsClose { get { return "dtLeadsClose"; } }
        public static string isLeadClosed { get { return "isLeadClosed"; } }
        public static string sLeadsQuo { get { return "sLeadsQuo"; } }
        public static string sLeadsInv { get { return "sLeadsInv"; } }
        public static string sInsert_id { get { return "sInsert_id"; } }
        public static string dtInsert_dt { get { return "dtInsert_dt"; } }
        public static string sLastUpdate_id { get { return "sLastUpdate_id"; } }
        public static string dtLastUpdate_dt { get { return "dtLastUpdate_dt"; } }
        public static string iConcurrency_id { get { return "iConcurrency_id"; } }
        /// <summary>
        /// Integer, numeric, date and bit columns report 0 because they have no character length.
        /// </summary>
        public static int iLeads_idMaxLength { get { return 0; } }
        public static int sLeadsIdMaxLength { get { return 15; } }
        public static int sCompanyCodeMaxLength { get { return 4; } }
        public static int dtLeadsDateMaxLength { get { return 0; } }
        public static int sLeadsNameMaxLength { get { return 100; } }
        public static int sLeadsStatusMaxLength { get { return 50; } }
        public static int sBPCodeMaxLength { get { return 20; } }
        public static int sBPLocationCodeMaxLength { get { return 10; } }
        public static int sEmployeeCodeMaxLength { get { return 20; } }
        public static int sCampaignCodeMaxLength { get { return 50; } }
        public static int sLeadsRemarkMaxLength { get { return 4000; } }
        public static int nLeadsAmountMaxLength { get { return 0; } }
        public static int nLeadsPercentMaxLength { get { return 0; } }
        public static int dtLeadsCloseMaxLength { get { return 0; } }
        public static int isLeadClosedMaxLength { get { return 0; } }
        public static int sLeadsQuoMaxLength { get { return 20; } }
        public static int sLeadsInvMaxLength { get { return 20; } }
        public static int sInsert_idMaxLength { get { return 50; } }
        public static int dtInsert_dtMaxLength { get { return 0; } }
        public static int sLastUpdate_idMaxLength { get { return 50; } }
        public static int dtLastUpdate_dtMaxLength { get { return 0; } }
        public static int iConcurrency_idMaxLength { get { return 0; } }
    }

    /// <summary>
    /// Holds one leads row as properties, together with the DataSet it was read from. It builds the
    /// SQL text for this table from the current property values and filter settings.
    /// </summary>
    public class LeadsDC : ISCDDC
    {
        /// <summary>
        /// All selects every column and appends the filter-built clauses; ISCDSelectCustom makes
        /// SelectSQL return VALNOLIASelectCustom as it stands.
        /// </summary>
        public enum SelectFilters
        {
            All = 0,
            ISCDSelectCustom = 255            
        }

        /// <summary>
        /// sLeadsId filters on the current sLeadsId value. PK_jalrabexLeads and PrimaryKey produce
        /// the same clause on iLeads_id, and None adds no WHERE. Any value not listed makes
        /// WhereFilterGet return a clause that matches nothing.
        /// </summary>
        public enum WhereFilters
        {
            sLeadsId = 1,
            PK_jalrabexLeads = 2,
            None = 0,
            ISCDWhereCustom = 255,
            PrimaryKey = 256
        }

        /// <summary>
        /// Chooses the ORDER BY clause. ISCDOrderByCustom appends VALNOLIAOrderByCustom after ORDER
        /// BY, and None leaves the rows unsorted.
        /// </summary>
        public enum OrderByFilters
        {
            sLeadsId = 1,
            None = 0,
            ISCDOrderByCustom = 255
        }

        /// <summary>
        /// These start at 0, so a fresh instance selects all columns with no WHERE and no ORDER BY.
        /// </summary>
        private SelectFilters m_SelectFilter;
        private WhereFilters m_WhereFilter;
        private OrderByFilters m_OrderByFilter;

        /// <summary>
        /// When true, InsertSQL replaces iLeads_id with the key it computes; set it to false to
        /// insert with a key the caller has assigned.
        /// </summary>
        private bool m_PKGenerate = true;
        private int m_iLeads_id;
        private string m_sLeadsId = "";
        private string m_sCompanyCode = "";
        /// <summary>
        /// Date columns are held as strings. They are passed to DateTimeToSQLCMDValue when SQL is
        /// built and filled from FieldToDateTime when rows are read.
        /// </summary>
        private string m_dtLeadsDate;
        private string m_sLeadsName = "";
        private string m_sLeadsStatus = "";
        private string m_sBPCode = "";
        private string m_sBPLocationCode = "";
        private string m_sEmployeeCode = "";
        private string m_sCampaignCode = "";
        private string m_sLeadsRemark = "";
        private decimal m_nLeadsAmount;
        private int m_nLeadsPercent;
        private string m_dtLeadsClose;
        private bool m_isLeadClosed;
        private string m_sLeadsQuo = "";
        private string m_sLeadsInv = "";
        private string m_sInsert_id = "";
        private string m_dtInsert_dt;
        private string m_sLastUpdate_id = "";
        private string m_dtLastUpdate_dt;
        private short m_iConcurrency_id;

        /// <summary>
        /// Registers iLeads_id as the only entry in PKFields.
        /// </summary>
        public LeadsDC()
        {

            PKFields = new string[1];
            PKFields[0] = "iLeads_id";

        }

        /// <summary>
        /// Chains to the parameterless constructor first, so PKFields is set before the connection
        /// is stored.
        /// </summary>
        public LeadsDC(SqlConnection cn)
            : this()
        {
            Connection = cn;
        }



        /// <summary>
        /// Read by SelectSQL each time it builds a query.
        /// </summary>
        public SelectFilters SelectFilter
        {
            get { return m_SelectFilter; }
            set { m_SelectFilter = value; }
        }

        /// <summary>
        /// Read by WhereFilterGet, and so by SelectSQL, UpdateSQL and DeleteSQL. The ByPK methods
        /// set it to PrimaryKey and do not restore it.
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

        /// <summary>
        /// Read only by InsertSQL(int); see m_PKGenerate.
        /// </summary>
        public bool PKGenerate
        {
            get { return m_PKGenerate; }
            set { m_PKGenerate = value; }
        }

        /// <summary>
        /// Plain setter with no null tracking, unlike the column setters below. LoadByPK,
        /// UpdateByPK and DeleteByPK set it before their WHERE clause is built.
        /// </summary>
        public int iLeads_id
        {
            get { return m_iLeads_id; }
            set { m_iLeads_id = value; }
        }

        /// <summary>
        /// Fixed table name; the SQL builders below use the same literal rather than this property.
        /// </summary>
        public string TableName
        {
            get { return "jalrabexLeads";}
        }

        /// <summary>
        /// Required text columns call FieldToNotNull on every assignment, even when the value is
        /// empty or null.
        /// </summary>
        public string sLeadsId
        {
            get { return m_sLeadsId; }
            set 
            { 
                  m_sLeadsId = value;
                  FieldToNotNull ("sLeadsId");
            }
        }

        public string sCompanyCode
        {
            get { return m_sCompanyCode; }
            set 
            { 
                  m_sCompanyCode = value;
                  FieldToNotNull ("sCompanyCode");
            }
        }

        public string dtLeadsDate
        {
            get { return m_dtLeadsDate; }
            set 
            {
                m_dtLeadsDate = value; 
                  FieldToNotNull ("dtLeadsDate");
            }
        }

        public string sLeadsName
        {
            get { return m_sLeadsName; }
            set 
            { 
                  m_sLeadsName = value;
                  FieldToNotNull ("sLeadsName");
            }
        }

        public string sLeadsStatus
        {
            get { return m_sLeadsStatus; }
            set 
            { 
                  m_sLeadsStatus = value;
                  FieldToNotNull ("sLeadsStatus");
            }
        }

        /// <summary>
        /// For nullable text columns the setter calls FieldToNull when the value is null, empty or
        /// only whitespace, and FieldToNotNull otherwise. For example, "  " takes the FieldToNull
        /// branch while the stored string stays "  ".
        /// </summary>
        public string sBPCode
        {
            get { return m_sBPCode; }
            set 
            { 
                  m_sBPCode = value;
                  if(value == null || value.Trim() == "")  
                            FieldToNull ("sBPCode");
                         else 
                            FieldToNotNull ("sBPCode");
            }
        }

        public string sBPLocationCode
        {
            get { return m_sBPLocationCode; }
            set 
            { 
                  m_sBPLocationCode = value;
                  if(value == null || value.Trim() == "")  
                            FieldToNull ("sBPLocationCode");
                         else 
                            FieldToNotNull ("sBPLocationCode");
            }
        }

        public string sEmployeeCode
        {
            get { return m_sEmployeeCode; }
            set 
            { 
                  m_sEmployeeCode = value;
                  if(value == null || value.Trim() == "")  
                            FieldToNull ("sEmployeeCode");
                         else 
                            FieldToNotNull ("sEmployeeCode");
            }
        }

        public string sCampaignCode
        {
            get { return m_sCampaignCode; }
            set 
            { 
                  m_sCampaignCode = value;
                  if(value == null || value.Trim() == "")  
                            FieldToNull ("sCampaignCode");
                         else 
                            FieldToNotNull ("sCampaignCode");
            }
        }

        public string sLeadsRemark
        {
            get { return m_sLeadsRemark; }
            set 
            { 
                  m_sLeadsRemark = value;
                  if(value == null || value.Trim() == "")  
                            FieldToNull ("sLeadsRemark");
                         else 
                            FieldToNotNull ("sLeadsRemark");
            }
        }

        /// <summary>
        /// Numeric, boolean and date setters always call FieldToNotNull, including nLeadsAmount and
        /// dtInsert_dt, whose columns allow NULL.
        /// </summary>
        public decimal nLeadsAmount
        {
            get { return m_nLeadsAmount; }
            set 
            { 
                m_nLeadsAmount = value;
                FieldToNotNull ("nLeadsAmount");
              }
        }

        public int nLeadsPercent
        {
            get { return m_nLeadsPercent; }
            set 
            { 
                m_nLeadsPercent = value;
                FieldToNotNull ("nLeadsPercent");
              }
        }

        public string dtLeadsClose
        {
            get { return m_dtLeadsClose; }
            set 
            {
                m_dtLeadsClose = value; 
                  FieldToNotNull ("dtLeadsClose");
            }
        }

        public bool isLeadClosed
        {
            get { return m_isLeadClosed; }
            set 
            { 
                m_isLeadClosed = value;
                FieldToNotNull ("isLeadClosed");
              }
        }

        public string sLeadsQuo
        {
            get { return m_sLeadsQuo; }
            set 
            { 
                  m_sLeadsQuo = value;
                  if(value == null || value.Trim() == "")  
                            FieldToNull ("sLeadsQuo");
                         else 
                            FieldToNotNull ("sLeadsQuo");
            }
        }

        public string sLeadsInv
        {
            get { return m_sLeadsInv; }
            set 
            { 
                  m_sLeadsInv = value;
                  if(value == null || value.Trim() == "")  
                            FieldToNull ("sLeadsInv");
                         else 
                            FieldToNotNull ("sLeadsInv");
            }
        }

        public string sInsert_id
        {
            get { return m_sInsert_id; }
            set 
            { 
                  m_sInsert_id = value;
                  if(value == null || value.Trim() == "")  
                            FieldToNull ("sInsert_id");
                         else 
                            FieldToNotNull ("sInsert_id");
            }
        }

        public string dtInsert_dt
        {
            get { return m_dtInsert_dt; }
            set 
            {
                m_dtInsert_dt = value; 
                  FieldToNotNull ("dtInsert_dt");
            }
        }

        public string sLastUpdate_id
        {
            get { return m_sLastUpdate_id; }
            set 
            { 
                  m_sLastUpdate_id = value;
                  if(value == null || value.Trim() == "")  
                            FieldToNull ("sLastUpdate_id");
                         else 
                            FieldToNotNull ("sLastUpdate_id");
            }
        }

        public string dtLastUpdate_dt
        {
            get { return m_dtLastUpdate_dt; }
            set 
            {
                m_dtLastUpdate_dt = value; 
                  FieldToNotNull ("dtLastUpdate_dt");
            }
        }

        /// <summary>
        /// Assigned by InsertSQL (set to 1) and by UpdateSQL (incremented), so callers usually
        /// leave it to those methods.
        /// </summary>
        public short iConcurrency_id
        {
            get { return m_iConcurrency_id; }
            set 
            {
                m_iConcurrency_id = value; 
                  FieldToNotNull ("iConcurrency_id");
            }
        }

        /// <summary>
        /// Fetches the row whose iLeads_id equals iPK and copies it into the properties. The read
        /// position becomes 0 only when exactly one row comes back, and -1 otherwise.
        /// </summary>
        public virtual void LoadByPK(int iPK)
        {
            // WhereFilter stays at PrimaryKey after this call, so a later UpdateSQL or DeleteSQL
            // targets the same row.
            this.WhereFilter = LeadsDC.WhereFilters.PrimaryKey;
            this.iLeads_id = iPK;
            // SelectSQL still honours SelectFilter, so a custom select set earlier replaces the
            // key query.
            m_DataSet = VALNOLIAUtility.getDataSet(this.SelectSQL(), this.Connection);
            m_TotalRows = m_DataSet.Tables[0].Rows.Count;
            if(m_TotalRows == 1)  
                        iDataTableIndex = 0;
                   else 
                        iDataTableIndex = -1;
            // FillProperties runs whether or not a row was found.
            FillProperties();
        }

        /// <summary>
        /// Delegates the insert to InsertInOwnTransaction on the base class.
        /// </summary>
        public virtual void Insert()
        {
            InsertInOwnTransaction();
        }

        /// <summary>
        /// Writes every current property value to the row with key iPK. Nothing is loaded first, so
        /// properties that were never set overwrite the stored columns. iConcurrency_id is also
        /// incremented on this instance through UpdateSQL.
        /// </summary>
        public virtual void UpdateByPK(int iPK)
        {
            this.WhereFilter = LeadsDC.WhereFilters.PrimaryKey;
            this.iLeads_id = iPK;
            VALNOLIAUtility.ExecuteNonQuery(UpdateSQL(), this.Connection);
        }

        /// <summary>
        /// Removes the row with key iPK and leaves the filter at PrimaryKey.
        /// </summary>
        public virtual void DeleteByPK(int iPK)
        {
            this.WhereFilter = LeadsDC.WhereFilters.PrimaryKey;
            this.iLeads_id = iPK;
            VALNOLIAUtility.ExecuteNonQuery(DeleteSQL(), this.Connection);
        }

        /// <summary>
        /// Runs DeleteSQL with the current WhereFilter; with None there is no WHERE and every row
        /// is removed.
        /// </summary>
        public virtual void Delete(bool isZeroRowsOK)
        {
              VALNOLIAUtility.ExecuteNonQuery(DeleteSQL(), this.Connection);
        }

        /// <summary>
        /// Loads the rows for the current filters and rewinds the read position, so call it before
        /// Read. isUseBuffer chooses getDataSetBuffer over getDataSet.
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
        /// Copies the row at the read position into the properties, then advances. For example,
        /// after Open returns 2 rows, Read returns true (row 0), true (row 1), then false, and the
        /// properties keep row 1's values.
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
        /// Replaces the held DataSet but leaves m_TotalRows and the read position unchanged.
        /// </summary>
        public DataSet GetDataSet()
        {
            m_DataSet = VALNOLIAUtility.getDataSet(SelectSQL(), Connection);
            return m_DataSet;
        }

        /// <summary>
        /// For example, WhereFilter and OrderByFilter both at sLeadsId give SELECT * FROM
        /// jalrabexLeads, then a WHERE on sLeadsId, then ORDER BY sLeadsId. With both at None, the
        /// whole table is returned unsorted.
        /// </summary>
        public override string SelectSQL()
        {
            switch (m_SelectFilter)
            {
                case SelectFilters.ISCDSelectCustom:
                    return VALNOLIASelectCustom;
                case SelectFilters.All:
                    break;
            }
            return "SELECT * FROM jalrabexLeads " + WhereFilterGet() + OrderByFilterGet();
        }
        /// <summary>
        /// Takes MAX(iLeads_id) + 1 as the new key without a transaction.
        /// </summary>
        public override string InsertSQL()
        {
            return InsertSQL(GetNewPrimaryKey());
        }

        /// <summary>
        /// Uses the locking key query inside the given transaction, so the key read and the insert
        /// share that transaction.
        /// </summary>
        public override string InsertSQL(SqlTransaction tr)
        {
            return InsertSQL(GetNewPrimaryKey(tr));
        }

        /// <summary>
        /// Sets iConcurrency_id to 1 and, when PKGenerate is true, replaces the key with iNextID.
        /// The column list and the value list must stay in the same order. Example: iNextID 42 with
        /// PKGenerate true inserts key 42 with iConcurrency_id 1.
        /// </summary>
        public override string InsertSQL(int iNextID)
        {
            // Goes through the property, so FieldToNotNull is called for the column.
            this.iConcurrency_id = 1;
            // The key's backing field is written directly, bypassing the iLeads_id setter.
            if (m_PKGenerate)
                this.m_iLeads_id = iNextID;

            string sInsertSQL = "INSERT INTO jalrabexLeads (iLeads_id";
            sInsertSQL += ", sLeadsId";
            sInsertSQL += ", sCompanyCode";
            sInsertSQL += ", dtLeadsDate";
            sInsertSQL += ", sLeadsName";
            sInsertSQL += ", sLeadsStatus";
            sInsertSQL += ", sBPCode";
            sInsertSQL += ", sBPLocationCode";
            sInsertSQL += ", sEmployeeCode";
            sInsertSQL += ", sCampaignCode";
            sInsertSQL += ", sLeadsRemark";
            sInsertSQL += ", nLeadsAmount";
            sInsertSQL += ", nLeadsPercent";
            sInsertSQL += ", dtLeadsClose";
            sInsertSQL += ", isLeadClosed";
            sInsertSQL += ", sLeadsQuo";
            sInsertSQL += ", sLeadsInv";
            sInsertSQL += ", sInsert_id";
            sInsertSQL += ", dtInsert_dt";
            sInsertSQL += ", sLastUpdate_id";
            sInsertSQL += ", dtLastUpdate_dt";
            sInsertSQL += ", iConcurrency_id";

            // The key is written as a bare integer. Every other value is formatted by the
            // ToSQLCMDValue helper for its type, which also receives the column name.
            sInsertSQL += ") VALUES (" + m_iLeads_id;
            sInsertSQL += ", " + StringToSQLCMDValue("sLeadsId", this.sLeadsId);
            sInsertSQL += ", " + StringToSQLCMDValue("sCompanyCode", this.sCompanyCode);
            sInsertSQL += ", " + DateTimeToSQLCMDValue("dtLeadsDate", this.dtLeadsDate);
            sInsertSQL += ", " + StringToSQLCMDValue("sLeadsName", this.sLeadsName);
            sInsertSQL += ", " + StringToSQLCMDValue("sLeadsStatus", this.sLeadsStatus);
            sInsertSQL += ", " + StringToSQLCMDValue("sBPCode", this.sBPCode);
            sInsertSQL += ", " + StringToSQLCMDValue("sBPLocationCode", this.sBPLocationCode);
            sInsertSQL += ", " + StringToSQLCMDValue("sEmployeeCode", this.sEmployeeCode);
            sInsertSQL += ", " + StringToSQLCMDValue("sCampaignCode", this.sCampaignCode);
            sInsertSQL += ", " + StringToSQLCMDValue("sLeadsRemark", this.sLeadsRemark);
            sInsertSQL += ", " + DoubleToSQLCMDValue("nLeadsAmount", this.nLeadsAmount);
            sInsertSQL += ", " + Int32ToSQLCMDValue("nLeadsPercent", this.nLeadsPercent);
            sInsertSQL += ", " + DateTimeToSQLCMDValue("dtLeadsClose", this.dtLeadsClose);
            sInsertSQL += ", " + BoolToSQLCMDValue("isLeadClosed", this.isLeadClosed);
            sInsertSQL += ", " + StringToSQLCMDValue("sLeadsQuo", this.sLeadsQuo);
            sInsertSQL += ", " + StringToSQLCMDValue("sLeadsInv", this.sLeadsInv);
            sInsertSQL += ", " + StringToSQLCMDValue("sInsert_id", this.sInsert_id);
            sInsertSQL += ", " + DateTimeToSQLCMDValue("dtInsert_dt", this.dtInsert_dt);
            sInsertSQL += ", " + StringToSQLCMDValue("sLastUpdate_id", this.sLastUpdate_id);
            sInsertSQL += ", " + DateTimeToSQLCMDValue("dtLastUpdate_dt", this.dtLastUpdate_dt);
            sInsertSQL += ", " + Int16ToSQLCMDValue("iConcurrency_id", this.iConcurrency_id);

            sInsertSQL += ")";

            return sInsertSQL;
        }

        /// <summary>
        /// Increments iConcurrency_id on this instance before building the statement, so 3 becomes
        /// 4 and 4 is written; calling it twice adds 2. Every column except iLeads_id is set.
        /// </summary>
        public override string UpdateSQL()
        {
            this.iConcurrency_id = (short)(this.iConcurrency_id + 1);
            string sUpdateSQL = "UPDATE jalrabexLeads SET ";
            sUpdateSQL += "sLeadsId = " + StringToSQLCMDValue("sLeadsId", this.sLeadsId) + ", ";
            sUpdateSQL += "sCompanyCode = " + StringToSQLCMDValue("sCompanyCode", this.sCompanyCode) + ", ";
            sUpdateSQL += "dtLeadsDate = " + DateTimeToSQLCMDValue("dtLeadsDate", this.dtLeadsDate) + ", ";
            sUpdateSQL += "sLeadsName = " + StringToSQLCMDValue("sLeadsName", this.sLeadsName) + ", ";
            sUpdateSQL += "sLeadsStatus = " + StringToSQLCMDValue("sLeadsStatus", this.sLeadsStatus) + ", ";
            sUpdateSQL += "sBPCode = " + StringToSQLCMDValue("sBPCode", this.sBPCode) + ", ";
            sUpdateSQL += "sBPLocationCode = " + StringToSQLCMDValue("sBPLocationCode", this.sBPLocationCode) + ", ";
            sUpdateSQL += "sEmployeeCode = " + StringToSQLCMDValue("sEmployeeCode", this.sEmployeeCode) + ", ";
            sUpdateSQL += "sCampaignCode = " + StringToSQLCMDValue("sCampaignCode", this.sCampaignCode) + ", ";
            sUpdateSQL += "sLeadsRemark = " + StringToSQLCMDValue("sLeadsRemark", this.sLeadsRemark) + ", ";
            sUpdateSQL += "nLeadsAmount = " + DoubleToSQLCMDValue("nLeadsAmount", this.nLeadsAmount) + ", ";
            sUpdateSQL += "nLeadsPercent = " + Int32ToSQLCMDValue("nLeadsPercent", this.nLeadsPercent) + ", ";
            sUpdateSQL += "dtLeadsClose = " + DateTimeToSQLCMDValue("dtLeadsClose", this.dtLeadsClose) + ", ";
            sUpdateSQL += "isLeadClosed = " + BoolToSQLCMDValue("isLeadClosed", this.isLeadClosed) + ", ";
            sUpdateSQL += "sLeadsQuo = " + StringToSQLCMDValue("sLeadsQuo", this.sLeadsQuo) + ", ";
            sUpdateSQL += "sLeadsInv = " + StringToSQLCMDValue("sLeadsInv", this.sLeadsInv) + ", ";
            sUpdateSQL += "sInsert_id = " + StringToSQLCMDValue("sInsert_id", this.sInsert_id) + ", ";
            sUpdateSQL += "dtInsert_dt = " + DateTimeToSQLCMDValue("dtInsert_dt", this.dtInsert_dt) + ", ";
            sUpdateSQL += "sLastUpdate_id = " + StringToSQLCMDValue("sLastUpdate_id", this.sLastUpdate_id) + ", ";
            sUpdateSQL += "dtLastUpdate_dt = " + DateTimeToSQLCMDValue("dtLastUpdate_dt", this.dtLastUpdate_dt) + ", ";
            sUpdateSQL += "iConcurrency_id = " + Int16ToSQLCMDValue("iConcurrency_id", this.iConcurrency_id) + ", ";

            // Drops the trailing ", " left by the last assignment, then appends the WHERE clause.
            // With WhereFilter None the update applies to every row.
            sUpdateSQL = sUpdateSQL.Substring(0, sUpdateSQL.Length - 2) + this.WhereFilterGet();
            return sUpdateSQL;
        }

        /// <summary>
        /// Deletes whatever WhereFilterGet selects; None yields no WHERE.
        /// </summary>
        public override string DeleteSQL()
        {
            string sDeleteSQL = "DELETE FROM jalrabexLeads ";
            sDeleteSQL += this.WhereFilterGet();
            return sDeleteSQL;
        }

        /// <summary>
        /// Builds the WHERE clause from WhereFilter and the current property values. Each non-empty
        /// result starts with a space so it can follow the table name directly.
        /// </summary>
        public string WhereFilterGet()
        {
            switch (m_WhereFilter)
            {
                case WhereFilters.sLeadsId:
                    // The sLeadsId value passes through ConvertStringForSQL before it is quoted.
                    return " WHERE sLeadsId = '" + ConvertStringForSQL(sLeadsId) + "'";
                case WhereFilters.PK_jalrabexLeads:
                    return " WHERE iLeads_id = " + iLeads_id;
                case WhereFilters.ISCDWhereCustom:
                    // No WHERE keyword is added here, so the custom text supplies its own.
                    return " " + VALNOLIAWhereCustom;
                case WhereFilters.PrimaryKey:
                    return " WHERE iLeads_id = " + iLeads_id;
                case WhereFilters.None:
                    return "";
            }
            // Reached for enum values outside the cases above, such as a cast number. The
            // condition is false, so selects return no rows and updates or deletes touch none.
            return " WHERE 0 = 1";
        }

        /// <summary>
        /// Returns the ORDER BY clause with a leading space, or an empty string for None and
        /// unlisted values.
        /// </summary>
        public string OrderByFilterGet()
        {
            switch (m_OrderByFilter)
            {
                case OrderByFilters.sLeadsId:
                    return " ORDER BY sLeadsId";
                case OrderByFilters.ISCDOrderByCustom:
                    return " ORDER BY " + VALNOLIAOrderByCustom;
                case OrderByFilters.None:
                    break;
            }
            return "";
        }

        /// <summary>
        /// Row count from the last LoadByPK or Open; GetDataSet does not change it.
        /// </summary>
        public int RowCount()
        {
            return m_TotalRows;
        }

        /// <summary>
        /// Reads the row at the current read position through the base FieldTo helpers.
        /// AllFieldToNull runs first, and values then go straight to the backing fields, so the
        /// setters' FieldToNull and FieldToNotNull calls are skipped.
        /// </summary>
        private void FillProperties()
        {
            AllFieldToNull();
            m_iLeads_id = this.FieldToInt32 ("iLeads_id");
            m_sLeadsId = this.FieldToString ("sLeadsId");
            m_sCompanyCode = this.FieldToString ("sCompanyCode");
            m_dtLeadsDate = this.FieldToDateTime ("dtLeadsDate");
            m_sLeadsName = this.FieldToString ("sLeadsName");
            m_sLeadsStatus = this.FieldToString ("sLeadsStatus");
            m_sBPCode = this.FieldToString ("sBPCode");
            m_sBPLocationCode = this.FieldToString ("sBPLocationCode");
            m_sEmployeeCode = this.FieldToString ("sEmployeeCode");
            m_sCampaignCode = this.FieldToString ("sCampaignCode");
            m_sLeadsRemark = this.FieldToString ("sLeadsRemark");
            m_nLeadsAmount = this.FieldToDouble ("nLeadsAmount");
            m_nLeadsPercent = this.FieldToInt32 ("nLeadsPercent");
            m_dtLeadsClose = this.FieldToDateTime ("dtLeadsClose");
            m_isLeadClosed = this.FieldToBool ("isLeadClosed");
            m_sLeadsQuo = this.FieldToString ("sLeadsQuo");
            m_sLeadsInv = this.FieldToString ("sLeadsInv");
            m_sInsert_id = this.FieldToString ("sInsert_id");
            m_dtInsert_dt = this.FieldToDateTime ("dtInsert_dt");
            m_sLastUpdate_id = this.FieldToString ("sLastUpdate_id");
            m_dtLastUpdate_dt = this.FieldToDateTime ("dtLastUpdate_dt");
            m_iConcurrency_id = this.FieldToInt16 ("iConcurrency_id");
        }

        /// <summary>
        /// Writes one Leads element with iLeads_id as an attribute and every other column as a
        /// child element, in the layout LoadFromXML reads back. Numbers and booleans are written
        /// with ToString.
        /// </summary>
        public void SaveAsXML(XmlWriter xmlw) 
		{ 
			xmlw.WriteStartElement("Leads");
			xmlw.WriteAttributeString("iLeads_id", m_iLeads_id.ToString());
            xmlw.WriteElementString("sLeadsId", this.m_sLeadsId);
            xmlw.WriteElementString("sCompanyCode", this.m_sCompanyCode);
            xmlw.WriteElementString("dtLeadsDate", this.m_dtLeadsDate);
            xmlw.WriteElementString("sLeadsName", this.m_sLeadsName);
            xmlw.WriteElementString("sLeadsStatus", this.m_sLeadsStatus);
            xmlw.WriteElementString("sBPCode", this.m_sBPCode);
            xmlw.WriteElementString("sBPLocationCode", this.m_sBPLocationCode);
            xmlw.WriteElementString("sEmployeeCode", this.m_sEmployeeCode);
            xmlw.WriteElementString("sCampaignCode", this.m_sCampaignCode);
            xmlw.WriteElementString("sLeadsRemark", this.m_sLeadsRemark);
            xmlw.WriteElementString("nLeadsAmount", this.m_nLeadsAmount.ToString());
            xmlw.WriteElementString("nLeadsPercent", this.m_nLeadsPercent.ToString());
            xmlw.WriteElementString("dtLeadsClose", this.m_dtLeadsClose);
            xmlw.WriteElementString("isLeadClosed", this.m_isLeadClosed.ToString());
            xmlw.WriteElementString("sLeadsQuo", this.m_sLeadsQuo);
            xmlw.WriteElementString("sLeadsInv", this.m_sLeadsInv);
            xmlw.WriteElementString("sInsert_id", this.m_sInsert_id);
            xmlw.WriteElementString("dtInsert_dt", this.m_dtInsert_dt);
            xmlw.WriteElementString("sLastUpdate_id", this.m_sLastUpdate_id);
            xmlw.WriteElementString("dtLastUpdate_dt", this.m_dtLastUpdate_dt);
            xmlw.WriteElementString("iConcurrency_id", this.m_iConcurrency_id.ToString());
			xmlw.WriteEndElement(); 
		} 
		/// <summary>
		/// Reads the layout written by SaveAsXML through the property setters, so null tracking
		/// runs as if each value were set by hand. A missing child element makes the indexer return
		/// null, and reading InnerText then throws.
		/// </summary>
		public void LoadFromXML(XmlNode xmlData) 
		{ 
			// The key is read from the attribute, matching where SaveAsXML writes it.
			iLeads_id = ConvertToInt32(xmlData.Attributes["iLeads_id"].Value);
			sLeadsId = xmlData["sLeadsId"].InnerText;
			sCompanyCode = xmlData["sCompanyCode"].InnerText;
			dtLeadsDate = xmlData["dtLeadsDate"].InnerText;
			sLeadsName = xmlData["sLeadsName"].InnerText;
			sLeadsStatus = xmlData["sLeadsStatus"].InnerText;
			sBPCode = xmlData["sBPCode"].InnerText;
			sBPLocationCode = xmlData["sBPLocationCode"].InnerText;
			sEmployeeCode = xmlData["sEmployeeCode"].InnerText;
			sCampaignCode = xmlData["sCampaignCode"].InnerText;
			sLeadsRemark = xmlData["sLeadsRemark"].InnerText;
			// Convert.ToDecimal parses with the current culture, matching the decimal ToString in
			// SaveAsXML. Convert.ToBoolean accepts the True or False text that bool.ToString
			// writes.
			nLeadsAmount = Convert.ToDecimal(xmlData["nLeadsAmount"].InnerText);
			nLeadsPercent = ConvertToInt32(xmlData["nLeadsPercent"].InnerText);
			dtLeadsClose = xmlData["dtLeadsClose"].InnerText;
			isLeadClosed = Convert.ToBoolean(xmlData["isLeadClosed"].InnerText);
			sLeadsQuo = xmlData["sLeadsQuo"].InnerText;
			sLeadsInv = xmlData["sLeadsInv"].InnerText;
			sInsert_id = xmlData["sInsert_id"].InnerText;
			dtInsert_dt = xmlData["dtInsert_dt"].InnerText;
			sLastUpdate_id = xmlData["sLastUpdate_id"].InnerText;
			dtLastUpdate_dt = xmlData["dtLastUpdate_dt"].InnerText;
			iConcurrency_id = Convert.ToInt16(xmlData["iConcurrency_id"].InnerText); 
		}

        /// <summary>
        /// Returns one more than the largest stored key; for example, a maximum of 41 yields 42. No
        /// lock is taken, so the value reflects only the moment of the query.
        /// </summary>
        public int GetNewPrimaryKey()
        {
            string lsql = "SELECT MAX(iLeads_id) FROM jalrabexLeads";
            return ConvertToInt32(VALNOLIAUtility.ExecuteScalar(lsql, Connection)) + 1;
        }

        private int GetNewPrimaryKey(SqlTransaction tr)
        {
            // UPDLOCK with HOLDLOCK keeps the range locked until the transaction ends, so two
            // transactions using this query cannot both read the same maximum.
            string lsql = "SELECT MAX(iLeads_id) FROM jalrabexLeads WITH (UPDLOCK, HOLDLOCK)";
            return ConvertToInt32(VALNOLIAUtility.ExecuteScalar(lsql, tr)) + 1;
        }
    }
}
