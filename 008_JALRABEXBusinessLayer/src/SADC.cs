/*
 * Maps one row of the jalrabexSA table onto properties and turns those properties into SELECT,
 * INSERT, UPDATE and DELETE text that runs through VALNOLIAUtility on Connection. WhereFilter,
 * OrderByFilter and SelectFilter are shared state read by every statement builder. A caller sets
 * the filter and the properties that filter reads before calling Open, GetDataSet, UpdateSQL or
 * DeleteSQL. Open loads a DataSet, and Read then copies one row at a time into the backing fields
 * through FillProperties. Setters report each column to FieldToNull or FieldToNotNull, and
 * SaveAsXML and LoadFromXML carry the same values through an XML element named SA.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Xml;
using System.Data.SqlClient;

namespace JALRABEX.BusinessLayer
{
    /// <summary>
    /// Keeps one row's values in m_-prefixed fields. Connection, m_DataSet, m_TotalRows,
    /// iDataTableIndex, PKFields and the FieldTo*, ...ToSQLCMDValue and Convert* helpers are not
    /// declared here and come from the base type ISCDDC, whose members this class overrides.
    /// </summary>
    public class SADC : ISCDDC
    {

        /// <summary>
        /// Each value selects one clause in WhereFilterGet. The FK_ and IX_ values test the columns
        /// listed in their case there, and PK_jalrabexSA and PrimaryKey both produce the same
        /// iSA_id test. A numeric value with no case, for example (WhereFilters)99, falls to "
        /// WHERE 0 = 1" and matches no row.
        /// </summary>
        public enum WhereFilters
        {
            /// sCompanyCode -- Character string column of data type varchar
            sCompanyCode = 1,
            
            /// FK_jalrabexSA_jalrabexAdjustment -- FK
            FK_jalrabexSA_jalrabexAdjustment = 2,
            
            /// FK_jalrabexSA_jalrabexCompany -- FK
            FK_jalrabexSA_jalrabexCompany = 3,
            
            /// FK_jalrabexSA_jalrabexJob -- FK
            FK_jalrabexSA_jalrabexJob = 4,
            
            /// FK_jalrabexSAAdj_jalrabexChart -- FK
            FK_jalrabexSAAdj_jalrabexChart = 5,
            
            /// FK_jalrabexSAIvyNew_jalrabexChart -- FK
            FK_jalrabexSAIvyNew_jalrabexChart = 6,
            
            /// FK_jalrabexSAIvyOld_jalrabexChart -- FK
            FK_jalrabexSAIvyOld_jalrabexChart = 7,
            
            /// FK_jalrabexSANew_jalrabexItemDtl -- FK
            FK_jalrabexSANew_jalrabexItemDtl = 8,
            
            /// FK_jalrabexSANew_jalrabexLocation -- FK
            FK_jalrabexSANew_jalrabexLocation = 9,
            
            /// FK_jalrabexSANew_jalrabexWarehouse -- FK
            FK_jalrabexSANew_jalrabexWarehouse = 10,
            
            /// FK_jalrabexSAOld_jalrabexItemDtl -- FK
            FK_jalrabexSAOld_jalrabexItemDtl = 11,
            
            /// FK_jalrabexSAOld_jalrabexLocation -- FK
            FK_jalrabexSAOld_jalrabexLocation = 12,
            
            /// FK_jalrabexSAOld_jalrabexWarehouse -- FK
            FK_jalrabexSAOld_jalrabexWarehouse = 13,
            
            /// PK_jalrabexSA -- PK
            PK_jalrabexSA = 14,
            
            /// IX_jalrabexSA -- IX List
            IX_jalrabexSA = 15,
            
            /// No Filter
            None = 0,
            
            /// Custom Filter
            VALNOLIAWhereCustom = 255,

            /// <summary>
            /// LoadByPK, UpdateByPK and DeleteByPK set this value before they build their
            /// statements, and it stays set afterwards.
            /// </summary>
            PrimaryKey = 256,
        }
                
        /// <summary>
        /// None, and any value without a case in OrderByFilterGet, adds no ORDER BY clause.
        /// VALNOLIAOrderByCustom adds " ORDER BY " followed by the VALNOLIAOrderByCustom text.
        /// </summary>
        public enum OrderByFilters
        {
            /// sCompanyCode -- Character string column of data type varchar
            sCompanyCode = 1,
            
            /// No Order By Clause
            None = 0,
            
            /// Custom Order By Clause
            VALNOLIAOrderByCustom = 255,
        }

        /// <summary>
        /// All builds "SELECT * FROM jalrabexSA" followed by the where and order clauses.
        /// VALNOLIASelectCustom returns the VALNOLIASelectCustom text as the whole statement, and
        /// neither filter is appended to it.
        /// </summary>
        public enum SelectFilters
        {
            /// Select All columns
            All = 0,
            
            /// Custom Select Clause
            VALNOLIASelectCustom = 255,
        }

        /// <summary>
        /// Starts as All (0), the enum default, so SelectSQL builds the SELECT * form until a
        /// caller changes it.
        /// </summary>
        SelectFilters m_SelectFilter;
        public SelectFilters SelectFilter
        {
            get { return m_SelectFilter; }
            set { m_SelectFilter = value; }
        }

        /// <summary>
        /// Starts as None (0). With None, Open and GetDataSet return every row, and UpdateSQL and
        /// DeleteSQL carry no WHERE clause, so they apply to the whole table.
        /// </summary>
        WhereFilters m_WhereFilter;
        public WhereFilters WhereFilter
        {
            get { return m_WhereFilter; }
            set { m_WhereFilter = value; }
        }

        /// <summary>
        /// Starts as None (0), which adds no ORDER BY clause.
        /// </summary>
        OrderByFilters m_OrderByFilter;
        public OrderByFilters OrderByFilter
        {
            get { return m_OrderByFilter; }
            set { m_OrderByFilter = value; }
        }

        /// <summary>
        /// When true, InsertSQL(int) replaces m_iSA_id with the number passed in. Set it to false
        /// to insert with the iSA_id the caller already assigned.
        /// </summary>
        bool m_PKGenerate = true;
        public bool PKGenerate
        {
            get { return m_PKGenerate; }
            set { m_PKGenerate = value; }
        }

        /// <summary>
        /// Key column read by the PK_jalrabexSA and PrimaryKey clauses. Unlike the other column
        /// setters, its setter makes no FieldToNull or FieldToNotNull call.
        /// </summary>
        int m_iSA_id;
        public int iSA_id
        {
            get { return m_iSA_id; }
            set
            {
                m_iSA_id = value;
            }
        }

        /// <summary>
        /// Returns the same table name that the SQL strings below spell out literally, so a rename
        /// has to touch both places.
        /// </summary>
        public string TableName
        {
            get { return "jalrabexSA"; }
        }

        /// <summary>
        /// String backing fields start as "" unless shown otherwise. The date and audit strings
        /// further down start as null.
        /// </summary>
        string m_sCompanyCode = "";
        public string sCompanyCode
        {
            get { return m_sCompanyCode; }
            set
            {
                // The setter always calls FieldToNotNull, even when it receives "" or null.
                m_sCompanyCode = value; FieldToNotNull("sCompanyCode");
            }
        }

        string m_sSANum = "";
        public string sSANum
        {
            get { return m_sSANum; }
            set
            {
                m_sSANum = value; FieldToNotNull("sSANum");
            }
        }

        /// <summary>
        /// Stored as a string and converted for SQL by DateTimeToSQLCMDValue. It is null until set
        /// or loaded.
        /// </summary>
        string m_dtSADate;
        public string dtSADate
        {
            get { return m_dtSADate; }
            set
            {
                m_dtSADate = value; FieldToNotNull("dtSADate");
            }
        }

        string m_sAdjCode = "";
        public string sAdjCode
        {
            get { return m_sAdjCode; }
            set
            {
                m_sAdjCode = value;
                // A null, empty or whitespace-only value marks the column null, and anything else
                // marks it not null. The value itself is stored unchanged, so "  " stays in the
                // field while the column is marked null.
                if (value == null || value.Trim() == "" )
                    FieldToNull("sAdjCode");
                else
                    FieldToNotNull("sAdjCode");
            }
        }

        string m_sJobCode = "";
        public string sJobCode
        {
            get { return m_sJobCode; }
            set
            {
                m_sJobCode = value;
                // Same null rule as sAdjCode: null, empty or whitespace-only marks the column
                // null.
                if (value == null || value.Trim() == "" )
                    FieldToNull("sJobCode");
                else
                    FieldToNotNull("sJobCode");
            }
        }

        string m_sCostCode = "";
        public string sCostCode
        {
            get { return m_sCostCode; }
            set
            {
                m_sCostCode = value;
                // Same null rule as sAdjCode.
                if (value == null || value.Trim() == "" )
                    FieldToNull("sCostCode");
                else
                    FieldToNotNull("sCostCode");
            }
        }

        string m_sItemCodeOld = "";
        public string sItemCodeOld
        {
            get { return m_sItemCodeOld; }
            set
            {
                m_sItemCodeOld = value;
                // Same null rule as sAdjCode. This value is paired with sCompanyCode in the
                // FK_jalrabexSAOld_jalrabexItemDtl clause.
                if (value == null || value.Trim() == "" )
                    FieldToNull("sItemCodeOld");
                else
                    FieldToNotNull("sItemCodeOld");
            }
        }

        /// <summary>
        /// Written into SQL by DoubleToSQLCMDValue and read back by FieldToDouble. The setter
        /// always marks the column not null, so 0 counts as a value.
        /// </summary>
        decimal m_nSAQtyOld;
        public decimal nSAQtyOld
        {
            get { return m_nSAQtyOld; }
            set
            {
                m_nSAQtyOld = value; FieldToNotNull("nSAQtyOld");
            }
        }

        /// <summary>
        /// Same handling as nSAQtyOld: the setter always marks the column not null.
        /// </summary>
        decimal m_nSAUnitOld;
        public decimal nSAUnitOld
        {
            get { return m_nSAUnitOld; }
            set
            {
                m_nSAUnitOld = value; FieldToNotNull("nSAUnitOld");
            }
        }

        /// <summary>
        /// Same handling as nSAQtyOld.
        /// </summary>
        decimal m_nSACostOld;
        public decimal nSACostOld
        {
            get { return m_nSACostOld; }
            set
            {
                m_nSACostOld = value; FieldToNotNull("nSACostOld");
            }
        }

        string m_sWarehouseCodeOld = "";
        public string sWarehouseCodeOld
        {
            get { return m_sWarehouseCodeOld; }
            set
            {
                m_sWarehouseCodeOld = value;
                // Same null rule as sAdjCode. This value is used alone in
                // FK_jalrabexSAOld_jalrabexWarehouse and paired with sSALocationOld in
                // FK_jalrabexSAOld_jalrabexLocation.
                if (value == null || value.Trim() == "" )
                    FieldToNull("sWarehouseCodeOld");
                else
                    FieldToNotNull("sWarehouseCodeOld");
            }
        }

        string m_sSALocationOld = "";
        public string sSALocationOld
        {
            get { return m_sSALocationOld; }
            set
            {
                m_sSALocationOld = value;
                // Same null rule as sAdjCode.
                if (value == null || value.Trim() == "" )
                    FieldToNull("sSALocationOld");
                else
                    FieldToNotNull("sSALocationOld");
            }
        }

        string m_sSALotOld = "";
        public string sSALotOld
        {
            get { return m_sSALotOld; }
            set
            {
                m_sSALotOld = value;
                // Same null rule as sAdjCode.
                if (value == null || value.Trim() == "" )
                    FieldToNull("sSALotOld");
                else
                    FieldToNotNull("sSALotOld");
            }
        }

        string m_sItemCodeNew = "";
        public string sItemCodeNew
        {
            get { return m_sItemCodeNew; }
            set
            {
                m_sItemCodeNew = value;
                // Same null rule as sAdjCode. This value is paired with sCompanyCode in
                // FK_jalrabexSANew_jalrabexItemDtl.
                if (value == null || value.Trim() == "" )
                    FieldToNull("sItemCodeNew");
                else
                    FieldToNotNull("sItemCodeNew");
            }
        }

        /// <summary>
        /// Same handling as nSAQtyOld, for the New set of columns.
        /// </summary>
        decimal m_nSAQtyNew;
        public decimal nSAQtyNew
        {
            get { return m_nSAQtyNew; }
            set
            {
                m_nSAQtyNew = value; FieldToNotNull("nSAQtyNew");
            }
        }

        /// <summary>
        /// Same handling as nSAQtyOld.
        /// </summary>
        decimal m_nSAUnitNew;
        public decimal nSAUnitNew
        {
            get { return m_nSAUnitNew; }
            set
            {
                m_nSAUnitNew = value; FieldToNotNull("nSAUnitNew");
            }
        }

        /// <summary>
        /// Same handling as nSAQtyOld.
        /// </summary>
        decimal m_nSACostNew;
        public decimal nSACostNew
        {
            get { return m_nSACostNew; }
            set
            {
                m_nSACostNew = value; FieldToNotNull("nSACostNew");
            }
        }

        string m_sWarehouseCodeNew = "";
        public string sWarehouseCodeNew
        {
            get { return m_sWarehouseCodeNew; }
            set
            {
                m_sWarehouseCodeNew = value;
                // Same null rule as sAdjCode. This value is used alone in
                // FK_jalrabexSANew_jalrabexWarehouse and paired with sSALocationNew in
                // FK_jalrabexSANew_jalrabexLocation.
                if (value == null || value.Trim() == "" )
                    FieldToNull("sWarehouseCodeNew");
                else
                    FieldToNotNull("sWarehouseCodeNew");
            }
        }

        string m_sSALocationNew = "";
        public string sSALocationNew
        {
            get { return m_sSALocationNew; }
            set
            {
                m_sSALocationNew = value;
                // Same null rule as sAdjCode.
                if (value == null || value.Trim() == "" )
                    FieldToNull("sSALocationNew");
                else
                    FieldToNotNull("sSALocationNew");
            }
        }

        string m_sSALotNew = "";
        public string sSALotNew
        {
            get { return m_sSALotNew; }
            set
            {
                m_sSALotNew = value;
                // Same null rule as sAdjCode.
                if (value == null || value.Trim() == "" )
                    FieldToNull("sSALotNew");
                else
                    FieldToNotNull("sSALotNew");
            }
        }

        string m_sSARemark = "";
        public string sSARemark
        {
            get { return m_sSARemark; }
            set
            {
                m_sSARemark = value;
                // Same null rule as sAdjCode.
                if (value == null || value.Trim() == "" )
                    FieldToNull("sSARemark");
                else
                    FieldToNotNull("sSARemark");
            }
        }

        string m_sSAComment = "";
        public string sSAComment
        {
            get { return m_sSAComment; }
            set
            {
                m_sSAComment = value;
                // Same null rule as sAdjCode.
                if (value == null || value.Trim() == "" )
                    FieldToNull("sSAComment");
                else
                    FieldToNotNull("sSAComment");
            }
        }

        string m_sSAChartIvyOld = "";
        public string sSAChartIvyOld
        {
            get { return m_sSAChartIvyOld; }
            set
            {
                m_sSAChartIvyOld = value;
                // Same null rule as sAdjCode. This is the column tested by
                // FK_jalrabexSAIvyOld_jalrabexChart.
                if (value == null || value.Trim() == "" )
                    FieldToNull("sSAChartIvyOld");
                else
                    FieldToNotNull("sSAChartIvyOld");
            }
        }

        string m_sSAChartIvyNew = "";
        public string sSAChartIvyNew
        {
            get { return m_sSAChartIvyNew; }
            set
            {
                m_sSAChartIvyNew = value;
                // Same null rule as sAdjCode. This is the column tested by
                // FK_jalrabexSAIvyNew_jalrabexChart.
                if (value == null || value.Trim() == "" )
                    FieldToNull("sSAChartIvyNew");
                else
                    FieldToNotNull("sSAChartIvyNew");
            }
        }

        string m_sSAChartAdj = "";
        public string sSAChartAdj
        {
            get { return m_sSAChartAdj; }
            set
            {
                m_sSAChartAdj = value;
                // Same null rule as sAdjCode. This is the column tested by
                // FK_jalrabexSAAdj_jalrabexChart.
                if (value == null || value.Trim() == "" )
                    FieldToNull("sSAChartAdj");
                else
                    FieldToNotNull("sSAChartAdj");
            }
        }

        /// <summary>
        /// Written by BoolToSQLCMDValue. The setter always marks the column not null, so false
        /// counts as a value.
        /// </summary>
        bool m_isSAOpen;
        public bool isSAOpen
        {
            get { return m_isSAOpen; }
            set
            {
                m_isSAOpen = value; FieldToNotNull("isSAOpen");
            }
        }

        /// <summary>
        /// Same handling as isSAOpen.
        /// </summary>
        bool m_isSAVoid;
        public bool isSAVoid
        {
            get { return m_isSAVoid; }
            set
            {
                m_isSAVoid = value; FieldToNotNull("isSAVoid");
            }
        }

        string m_sDocuTitle = "";
        public string sDocuTitle
        {
            get { return m_sDocuTitle; }
            set
            {
                m_sDocuTitle = value;
                // Same null rule as sAdjCode.
                if (value == null || value.Trim() == "" )
                    FieldToNull("sDocuTitle");
                else
                    FieldToNotNull("sDocuTitle");
            }
        }

        string m_sDocuRef1 = "";
        public string sDocuRef1
        {
            get { return m_sDocuRef1; }
            set
            {
                m_sDocuRef1 = value;
                // Same null rule as sAdjCode, repeated for sDocuRef1 through sDocuRef5.
                if (value == null || value.Trim() == "" )
                    FieldToNull("sDocuRef1");
                else
                    FieldToNotNull("sDocuRef1");
            }
        }

        string m_sDocuRef2 = "";
        public string sDocuRef2
        {
            get { return m_sDocuRef2; }
            set
            {
                m_sDocuRef2 = value;
                if (value == null || value.Trim() == "" )
                    FieldToNull("sDocuRef2");
                else
                    FieldToNotNull("sDocuRef2");
            }
        }

        string m_sDocuRef3 = "";
        public string sDocuRef3
        {
            get { return m_sDocuRef3; }
            set
            {
                m_sDocuRef3 = value;
                if (value == null || value.Trim() == "" )
                    FieldToNull("sDocuRef3");
                else
                    FieldToNotNull("sDocuRef3");
            }
        }

        string m_sDocuRef4 = "";
        public string sDocuRef4
        {
            get { return m_sDocuRef4; }
            set
            {
                m_sDocuRef4 = value;
                if (value == null || value.Trim() == "" )
                    FieldToNull("sDocuRef4");
                else
                    FieldToNotNull("sDocuRef4");
            }
        }

        string m_sDocuRef5 = "";
        public string sDocuRef5
        {
            get { return m_sDocuRef5; }
            set
            {
                m_sDocuRef5 = value;
                if (value == null || value.Trim() == "" )
                    FieldToNull("sDocuRef5");
                else
                    FieldToNotNull("sDocuRef5");
            }
        }

        /// <summary>
        /// Date kept as a string, like dtSADate. Its setter always marks the column not null.
        /// </summary>
        string m_dtPostDate;
        public string dtPostDate
        {
            get { return m_dtPostDate; }
            set
            {
                m_dtPostDate = value; FieldToNotNull("dtPostDate");
            }
        }

        /// <summary>
        /// Starts as null, and its setter always marks the column not null.
        /// </summary>
        string m_sInsert_id;
        public string sInsert_id
        {
            get { return m_sInsert_id; }
            set
            {
                m_sInsert_id = value; FieldToNotNull("sInsert_id");
            }
        }

        /// <summary>
        /// Date string that starts as null and goes through DateTimeToSQLCMDValue.
        /// </summary>
        string m_dtInsert_dt;
        public string dtInsert_dt
        {
            get { return m_dtInsert_dt; }
            set
            {
                m_dtInsert_dt = value; FieldToNotNull("dtInsert_dt");
            }
        }

        string m_sLastUpdate_id;
        public string sLastUpdate_id
        {
            get { return m_sLastUpdate_id; }
            set
            {
                m_sLastUpdate_id = value; FieldToNotNull("sLastUpdate_id");
            }
        }

        string m_dtLastUpdate_dt;
        public string dtLastUpdate_dt
        {
            get { return m_dtLastUpdate_dt; }
            set
            {
                m_dtLastUpdate_dt = value; FieldToNotNull("dtLastUpdate_dt");
            }
        }

        /// <summary>
        /// InsertSQL sets this to 1, and each UpdateSQL call adds one before writing it, so a row
        /// loaded with 3 is written back with 4. In C#'s default unchecked context, the short cast
        /// turns 32767 + 1 into -32768.
        /// </summary>
        short m_iConcurrency_id;
        public short iConcurrency_id
        {
            get { return m_iConcurrency_id; }
            set
            {
                m_iConcurrency_id = value; FieldToNotNull("iConcurrency_id");
            }
        }

        /// <summary>
        /// Records iSA_id as the only entry in PKFields. Connection is left unset here, so a caller
        /// must assign it before any method that runs SQL.
        /// </summary>
        public SADC()
        {
            PKFields = new String[1];
            PKFields[0] = "iSA_id";
        }

        /// <summary>
        /// Chains to the parameterless constructor so PKFields is filled before Connection is
        /// stored.
        /// </summary>
        public SADC(SqlConnection cn)
            : this()
        {
            Connection = cn;
        }

        /// <summary>
        /// Loads the row with key iPK into the properties. WhereFilter stays at PrimaryKey and
        /// iSA_id keeps iPK, so a later UpdateSQL or DeleteSQL targets the same key.
        /// </summary>
        public virtual void LoadByPK(int iPK)
        {
            WhereFilter = WhereFilters.PrimaryKey;
            this.iSA_id = iPK;
            // The key has to be assigned before SelectSQL runs, because WhereFilterGet reads
            // iSA_id while it builds the clause.
            m_DataSet = VALNOLIAUtility.getDataSet(SelectSQL(), Connection);
            m_TotalRows = m_DataSet.Tables[0].Rows.Count;
            // Only an exact single match points the index at row 0. Zero rows (and, in principle,
            // more than one) set it to -1, and FillProperties is still called afterwards.
            if (m_TotalRows == 1)
                iDataTableIndex = 0;
            else
                iDataTableIndex = -1;
            this.FillProperties();
        }

        /// <summary>
        /// Passes the work to InsertInOwnTransaction, which is inherited rather than declared here.
        /// </summary>
        public virtual void Insert()
        {
            InsertInOwnTransaction();
        }
        
        /// <summary>
        /// Overwrites iSA_id with iPK and writes every column of the current object to that row.
        /// WhereFilter is left at PrimaryKey afterwards, and iConcurrency_id has already been
        /// incremented by UpdateSQL.
        /// </summary>
        public virtual void UpdateByPK(int iPK)
        {
            WhereFilter = WhereFilters.PrimaryKey;
            this.iSA_id = iPK;
            VALNOLIAUtility.ExecuteNonQuery(UpdateSQL(), Connection);
        }
        
        /// <summary>
        /// Sets WhereFilter to PrimaryKey and iSA_id to iPK, then deletes the rows matching that
        /// key.
        /// </summary>
        public virtual void DeleteByPK(int iPK)
        {
            WhereFilter = WhereFilters.PrimaryKey;
            this.iSA_id = iPK;
            VALNOLIAUtility.ExecuteNonQuery(DeleteSQL(), Connection);
        }

        /// <summary>
        /// Deletes whatever rows the current WhereFilter selects, using the properties that filter
        /// reads. With None, the statement has no WHERE clause.
        /// </summary>
        public virtual void Delete(bool isZeroRowsOK)
        {
            VALNOLIAUtility.ExecuteNonQuery(DeleteSQL(), Connection);
        }

        /// <summary>
        /// Resets the row index to 0 so Read starts at the first row, then loads the DataSet
        /// through either the buffered or the plain utility call. Open has to run before Read,
        /// because Read dereferences m_DataSet.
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
        /// Cursor-style walk over the loaded rows. With 2 rows: index 0 fills row 0 and moves to 1;
        /// index 1 fills row 1 and moves to 2; then 2 &gt; 1 returns false. After false, the
        /// properties still hold the last row.
        /// </summary>
        public bool Read()
        {
            if (iDataTableIndex > m_DataSet.Tables[0].Rows.Count - 1)
            {
                return false;
            }
            else
            {
                this.FillProperties();
                iDataTableIndex++;
                return true;
            }
        }

        /// <summary>
        /// Replaces m_DataSet with a fresh query result and returns it. It leaves iDataTableIndex
        /// and m_TotalRows as they were, so RowCount and Read keep the values from the previous
        /// load.
        /// </summary>
        public DataSet GetDataSet()
        {
            m_DataSet = VALNOLIAUtility.getDataSet(SelectSQL(), Connection);
            return m_DataSet;
        }
        
        /// <summary>
        /// The custom branch returns its text with no WHERE or ORDER BY added. Every other
        /// SelectFilters value gets the table query followed by both filter clauses.
        /// </summary>
        public override string SelectSQL()
        {
            switch (m_SelectFilter)
            {
                case SelectFilters.VALNOLIASelectCustom:
                    return VALNOLIASelectCustom;
                default:
                    return "SELECT * FROM jalrabexSA " + WhereFilterGet() + OrderByFilterGet();
            }
        }

        /// <summary>
        /// Gets the next key from the plain MAX query, without a transaction, and builds the INSERT
        /// with it.
        /// </summary>
        public override string InsertSQL()
        {
            return InsertSQL(GetNewPrimaryKey());
        }

        /// <summary>
        /// Gets the next key inside transaction tr, using the locking MAX query, and builds the
        /// INSERT with it.
        /// </summary>
        public override string InsertSQL(System.Data.SqlClient.SqlTransaction tr)
        {
            return InsertSQL(GetNewPrimaryKey(tr));
        }        

        /// <summary>
        /// Forces iConcurrency_id to 1 through its property, then takes iNextID as the key when
        /// m_PKGenerate is true. Each name in the column list pairs by position with a value in the
        /// VALUES list, so a column added or moved must change in both lists together.
        /// </summary>
        public override string InsertSQL(int iNextID)
        {
            iConcurrency_id = 1;
            if (m_PKGenerate) // If true generate the PK
                m_iSA_id = iNextID;
            string sSQL = "INSERT INTO jalrabexSA (iSA_id";
            sSQL = sSQL + ", sCompanyCode";
            sSQL = sSQL + ", sSANum";
            sSQL = sSQL + ", dtSADate";
            sSQL = sSQL + ", sAdjCode";
            sSQL = sSQL + ", sJobCode";
            sSQL = sSQL + ", sCostCode";
            sSQL = sSQL + ", sItemCodeOld";
            sSQL = sSQL + ", nSAQtyOld";
            sSQL = sSQL + ", nSAUnitOld";
            sSQL = sSQL + ", nSACostOld";
            sSQL = sSQL + ", sWarehouseCodeOld";
            sSQL = sSQL + ", sSALocationOld";
            sSQL = sSQL + ", sSALotOld";
            sSQL = sSQL + ", sItemCodeNew";
            sSQL = sSQL + ", nSAQtyNew";
            sSQL = sSQL + ", nSAUnitNew";
            sSQL = sSQL + ", nSACostNew";
            sSQL = sSQL + ", sWarehouseCodeNew";
            sSQL = sSQL + ", sSALocationNew";
            sSQL = sSQL + ", sSALotNew";
            sSQL = sSQL + ", sSARemark";
            sSQL = sSQL + ", sSAComment";
            sSQL = sSQL + ", sSAChartIvyOld";
            sSQL = sSQL + ", sSAChartIvyNew";
            sSQL = sSQL + ", sSAChartAdj";
            sSQL = sSQL + ", isSAOpen";
            sSQL = sSQL + ", isSAVoid";
            sSQL = sSQL + ", sDocuTitle";
            sSQL = sSQL + ", sDocuRef1";
            sSQL = sSQL + ", sDocuRef2";
            sSQL = sSQL + ", sDocuRef3";
            sSQL = sSQL + ", sDocuRef4";
            sSQL = sSQL + ", sDocuRef5";
            sSQL = sSQL + ", dtPostDate";
            sSQL = sSQL + ", sInsert_id";
            sSQL = sSQL + ", dtInsert_dt";
            sSQL = sSQL + ", sLastUpdate_id";
            sSQL = sSQL + ", dtLastUpdate_dt";
            sSQL = sSQL + ", iConcurrency_id";
            // The key goes into VALUES as a bare integer literal, with no helper or quoting.
            sSQL = sSQL + ") VALUES (" + m_iSA_id;
            // Each value helper receives the column name as well as the value, in the same order
            // as the column list above.
            sSQL = sSQL + ", " + StringToSQLCMDValue("sCompanyCode", sCompanyCode);
            sSQL = sSQL + ", " + StringToSQLCMDValue("sSANum", sSANum);
            sSQL = sSQL + ", " + DateTimeToSQLCMDValue("dtSADate", dtSADate);
            sSQL = sSQL + ", " + StringToSQLCMDValue("sAdjCode", sAdjCode);
            sSQL = sSQL + ", " + StringToSQLCMDValue("sJobCode", sJobCode);
            sSQL = sSQL + ", " + StringToSQLCMDValue("sCostCode", sCostCode);
            sSQL = sSQL + ", " + StringToSQLCMDValue("sItemCodeOld", sItemCodeOld);
            sSQL = sSQL + ", " + DoubleToSQLCMDValue("nSAQtyOld", nSAQtyOld);
            sSQL = sSQL + ", " + DoubleToSQLCMDValue("nSAUnitOld", nSAUnitOld);
            sSQL = sSQL + ", " + DoubleToSQLCMDValue("nSACostOld", nSACostOld);
            sSQL = sSQL + ", " + StringToSQLCMDValue("sWarehouseCodeOld", sWarehouseCodeOld);
            sSQL = sSQL + ", " + StringToSQLCMDValue("sSALocationOld", sSALocationOld);
            sSQL = sSQL + ", " + StringToSQLCMDValue("sSALotOld", sSALotOld);
            sSQL = sSQL + ", " + StringToSQLCMDValue("sItemCodeNew", sItemCodeNew);
            sSQL = sSQL + ", " + DoubleToSQLCMDValue("nSAQtyNew", nSAQtyNew);
            sSQL = sSQL + ", " + DoubleToSQLCMDValue("nSAUnitNew", nSAUnitNew);
            sSQL = sSQL + ", " + DoubleToSQLCMDValue("nSACostNew", nSACostNew);
            sSQL = sSQL + ", " + StringToSQLCMDValue("sWarehouseCodeNew", sWarehouseCodeNew);
            sSQL = sSQL + ", " + StringToSQLCMDValue("sSALocationNew", sSALocationNew);
            sSQL = sSQL + ", " + StringToSQLCMDValue("sSALotNew", sSALotNew);
            sSQL = sSQL + ", " + StringToSQLCMDValue("sSARemark", sSARemark);
            sSQL = sSQL + ", " + StringToSQLCMDValue("sSAComment", sSAComment);
            sSQL = sSQL + ", " + StringToSQLCMDValue("sSAChartIvyOld", sSAChartIvyOld);
            sSQL = sSQL + ", " + StringToSQLCMDValue("sSAChartIvyNew", sSAChartIvyNew);
            sSQL = sSQL + ", " + StringToSQLCMDValue("sSAChartAdj", sSAChartAdj);
            sSQL = sSQL + ", " + BoolToSQLCMDValue("isSAOpen", isSAOpen);
            sSQL = sSQL + ", " + BoolToSQLCMDValue("isSAVoid", isSAVoid);
            sSQL = sSQL + ", " + StringToSQLCMDValue("sDocuTitle", sDocuTitle);
            sSQL = sSQL + ", " + StringToSQLCMDValue("sDocuRef1", sDocuRef1);
            sSQL = sSQL + ", " + StringToSQLCMDValue("sDocuRef2", sDocuRef2);
            sSQL = sSQL + ", " + StringToSQLCMDValue("sDocuRef3", sDocuRef3);
            sSQL = sSQL + ", " + StringToSQLCMDValue("sDocuRef4", sDocuRef4);
            sSQL = sSQL + ", " + StringToSQLCMDValue("sDocuRef5", sDocuRef5);
            sSQL = sSQL + ", " + DateTimeToSQLCMDValue("dtPostDate", dtPostDate);
            sSQL = sSQL + ", " + StringToSQLCMDValue("sInsert_id", sInsert_id);
            sSQL = sSQL + ", " + DateTimeToSQLCMDValue("dtInsert_dt", dtInsert_dt);
            sSQL = sSQL + ", " + StringToSQLCMDValue("sLastUpdate_id", sLastUpdate_id);
            sSQL = sSQL + ", " + DateTimeToSQLCMDValue("dtLastUpdate_dt", dtLastUpdate_dt);
            sSQL = sSQL + ", " + Int16ToSQLCMDValue("iConcurrency_id", iConcurrency_id);
            sSQL = sSQL + ")";
            return sSQL;
        }

        /// <summary>
        /// Writes every column, the audit fields included, from the current properties. Each call
        /// increments iConcurrency_id once, so building the statement twice adds two even if only
        /// one statement runs.
        /// </summary>
        public override string UpdateSQL()
        {
            iConcurrency_id = (short)(iConcurrency_id + 1);
            string sSQL = "UPDATE jalrabexSA SET ";
            sSQL = sSQL + "sCompanyCode = " + StringToSQLCMDValue("sCompanyCode", sCompanyCode) + ", ";
            sSQL = sSQL + "sSANum = " + StringToSQLCMDValue("sSANum", sSANum) + ", ";
            sSQL = sSQL + "dtSADate = " + DateTimeToSQLCMDValue("dtSADate", dtSADate) + ", ";
            sSQL = sSQL + "sAdjCode = " + StringToSQLCMDValue("sAdjCode", sAdjCode) + ", ";
            sSQL = sSQL + "sJobCode = " + StringToSQLCMDValue("sJobCode", sJobCode) + ", ";
            sSQL = sSQL + "sCostCode = " + StringToSQLCMDValue("sCostCode", sCostCode) + ", ";
            sSQL = sSQL + "sItemCodeOld = " + StringToSQLCMDValue("sItemCodeOld", sItemCodeOld) + ", ";
            sSQL = sSQL + "nSAQtyOld = " + DoubleToSQLCMDValue("nSAQtyOld", nSAQtyOld) + ", ";
            sSQL = sSQL + "nSAUnitOld = " + DoubleToSQLCMDValue("nSAUnitOld", nSAUnitOld) + ", ";
            sSQL = sSQL + "nSACostOld = " + DoubleToSQLCMDValue("nSACostOld", nSACostOld) + ", ";
            sSQL = sSQL + "sWarehouseCodeOld = " + StringToSQLCMDValue("sWarehouseCodeOld", sWarehouseCodeOld) + ", ";
            sSQL = sSQL + "sSALocationOld = " + StringToSQLCMDValue("sSALocationOld", sSALocationOld) + ", ";
            sSQL = sSQL + "sSALotOld = " + StringToSQLCMDValue("sSALotOld", sSALotOld) + ", ";
            sSQL = sSQL + "sItemCodeNew = " + StringToSQLCMDValue("sItemCodeNew", sItemCodeNew) + ", ";
            sSQL = sSQL + "nSAQtyNew = " + DoubleToSQLCMDValue("nSAQtyNew", nSAQtyNew) + ", ";
            sSQL = sSQL + "nSAUnitNew = " + DoubleToSQLCMDValue("nSAUnitNew", nSAUnitNew) + ", ";
            sSQL = sSQL + "nSACostNew = " + DoubleToSQLCMDValue("nSACostNew", nSACostNew) + ", ";
            sSQL = sSQL + "sWarehouseCodeNew = " + StringToSQLCMDValue("sWarehouseCodeNew", sWarehouseCodeNew) + ", ";
            sSQL = sSQL + "sSALocationNew = " + StringToSQLCMDValue("sSALocationNew", sSALocationNew) + ", ";
            sSQL = sSQL + "sSALotNew = " + StringToSQLCMDValue("sSALotNew", sSALotNew) + ", ";
            sSQL = sSQL + "sSARemark = " + StringToSQLCMDValue("sSARemark", sSARemark) + ", ";
            sSQL = sSQL + "sSAComment = " + StringToSQLCMDValue("sSAComment", sSAComment) + ", ";
            sSQL = sSQL + "sSAChartIvyOld = " + StringToSQLCMDValue("sSAChartIvyOld", sSAChartIvyOld) + ", ";
            sSQL = sSQL + "sSAChartIvyNew = " + StringToSQLCMDValue("sSAChartIvyNew", sSAChartIvyNew) + ", ";
            sSQL = sSQL + "sSAChartAdj = " + StringToSQLCMDValue("sSAChartAdj", sSAChartAdj) + ", ";
            sSQL = sSQL + "isSAOpen = " + BoolToSQLCMDValue("isSAOpen", isSAOpen) + ", ";
            sSQL = sSQL + "isSAVoid = " + BoolToSQLCMDValue("isSAVoid", isSAVoid) + ", ";
            sSQL = sSQL + "sDocuTitle = " + StringToSQLCMDValue("sDocuTitle", sDocuTitle) + ", ";
            sSQL = sSQL + "sDocuRef1 = " + StringToSQLCMDValue("sDocuRef1", sDocuRef1) + ", ";
            sSQL = sSQL + "sDocuRef2 = " + StringToSQLCMDValue("sDocuRef2", sDocuRef2) + ", ";
            sSQL = sSQL + "sDocuRef3 = " + StringToSQLCMDValue("sDocuRef3", sDocuRef3) + ", ";
            sSQL = sSQL + "sDocuRef4 = " + StringToSQLCMDValue("sDocuRef4", sDocuRef4) + ", ";
            sSQL = sSQL + "sDocuRef5 = " + StringToSQLCMDValue("sDocuRef5", sDocuRef5) + ", ";
            sSQL = sSQL + "dtPostDate = " + DateTimeToSQLCMDValue("dtPostDate", dtPostDate) + ", ";
            sSQL = sSQL + "sInsert_id = " + StringToSQLCMDValue("sInsert_id", sInsert_id) + ", ";
            sSQL = sSQL + "dtInsert_dt = " + DateTimeToSQLCMDValue("dtInsert_dt", dtInsert_dt) + ", ";
            sSQL = sSQL + "sLastUpdate_id = " + StringToSQLCMDValue("sLastUpdate_id", sLastUpdate_id) + ", ";
            sSQL = sSQL + "dtLastUpdate_dt = " + DateTimeToSQLCMDValue("dtLastUpdate_dt", dtLastUpdate_dt) + ", ";
            sSQL = sSQL + "iConcurrency_id = " + Int16ToSQLCMDValue("iConcurrency_id", iConcurrency_id) + ", ";

            // Drops the trailing ", " left by the last assignment, so "... iConcurrency_id = 4, "
            // becomes "... iConcurrency_id = 4".
            sSQL = sSQL.Substring(0, sSQL.Length - 2);
            // The clause comes from the current WhereFilter. With None, no WHERE clause is
            // appended and every row is updated.
            sSQL = sSQL + WhereFilterGet();
            return sSQL;
        }

        /// <summary>
        /// Builds the DELETE from the current WhereFilter alone. With None, no WHERE clause is
        /// appended.
        /// </summary>
        public override string DeleteSQL()
        {
            string sSQL = "DELETE FROM jalrabexSA ";
            sSQL = sSQL + WhereFilterGet();
            return sSQL;
        }

        /// <summary>
        /// Every clause begins with a space so it can follow the table name directly. String values
        /// pass through ConvertStringForSQL and are wrapped in single quotes, while iSA_id is
        /// concatenated as a number. Each case reads the current property values, so those must be
        /// set before the call.
        /// </summary>
        public string WhereFilterGet()
        {
            switch (m_WhereFilter)
            {
                case (WhereFilters.sCompanyCode):
                    {
                        return " WHERE sCompanyCode = '" + ConvertStringForSQL(sCompanyCode) + "'";
                    }
                case (WhereFilters.FK_jalrabexSA_jalrabexAdjustment):
                    {
                        return " WHERE sAdjCode = '" + ConvertStringForSQL(sAdjCode) + "'";
                    }
                case (WhereFilters.FK_jalrabexSA_jalrabexCompany):
                    {
                        return " WHERE sCompanyCode = '" + ConvertStringForSQL(sCompanyCode) + "'";
                    }
                case (WhereFilters.FK_jalrabexSA_jalrabexJob):
                    {
                        return " WHERE sJobCode = '" + ConvertStringForSQL(sJobCode) + "'";
                    }
                case (WhereFilters.FK_jalrabexSAAdj_jalrabexChart):
                    {
                        return " WHERE sSAChartAdj = '" + ConvertStringForSQL(sSAChartAdj) + "'";
                    }
                case (WhereFilters.FK_jalrabexSAIvyNew_jalrabexChart):
                    {
                        return " WHERE sSAChartIvyNew = '" + ConvertStringForSQL(sSAChartIvyNew) + "'";
                    }
                case (WhereFilters.FK_jalrabexSAIvyOld_jalrabexChart):
                    {
                        return " WHERE sSAChartIvyOld = '" + ConvertStringForSQL(sSAChartIvyOld) + "'";
                    }
                // Composite match: sCompanyCode and sItemCodeNew must both equal their property
                // values.
                case (WhereFilters.FK_jalrabexSANew_jalrabexItemDtl):
                    {
                        return " WHERE sCompanyCode = '" + ConvertStringForSQL(sCompanyCode) + "' AND sItemCodeNew = '" + ConvertStringForSQL(sItemCodeNew) + "'";
                    }
                // Composite match on the location and the warehouse of the New set of columns.
                case (WhereFilters.FK_jalrabexSANew_jalrabexLocation):
                    {
                        return " WHERE sSALocationNew = '" + ConvertStringForSQL(sSALocationNew) + "' AND sWarehouseCodeNew = '" + ConvertStringForSQL(sWarehouseCodeNew) + "'";
                    }
                case (WhereFilters.FK_jalrabexSANew_jalrabexWarehouse):
                    {
                        return " WHERE sWarehouseCodeNew = '" + ConvertStringForSQL(sWarehouseCodeNew) + "'";
                    }
                case (WhereFilters.FK_jalrabexSAOld_jalrabexItemDtl):
                    {
                        return " WHERE sCompanyCode = '" + ConvertStringForSQL(sCompanyCode) + "' AND sItemCodeOld = '" + ConvertStringForSQL(sItemCodeOld) + "'";
                    }
                // Composite match on the location and the warehouse of the Old set of columns.
                case (WhereFilters.FK_jalrabexSAOld_jalrabexLocation):
                    {
                        return " WHERE sSALocationOld = '" + ConvertStringForSQL(sSALocationOld) + "' AND sWarehouseCodeOld = '" + ConvertStringForSQL(sWarehouseCodeOld) + "'";
                    }
                case (WhereFilters.FK_jalrabexSAOld_jalrabexWarehouse):
                    {
                        return " WHERE sWarehouseCodeOld = '" + ConvertStringForSQL(sWarehouseCodeOld) + "'";
                    }
                case (WhereFilters.PK_jalrabexSA):
                    {
                        return " WHERE iSA_id = " + iSA_id + "";
                    }
                // Matches on the pair sCompanyCode and sSANum.
                case (WhereFilters.IX_jalrabexSA):
                    {
                        return " WHERE sCompanyCode = '" + ConvertStringForSQL(sCompanyCode) + "' AND sSANum = '" + ConvertStringForSQL(sSANum) + "'";
                    }
                // Only a space is prefixed here, so the VALNOLIAWhereCustom text has to include
                // the WHERE keyword itself, unlike the custom ORDER BY text.
                case (WhereFilters.VALNOLIAWhereCustom):
                    {
                        return " " + VALNOLIAWhereCustom;
                    }
                case (WhereFilters.PrimaryKey):
                    {
                        return " WHERE iSA_id = " + iSA_id + "";
                    }
                case (WhereFilters.None):
                    {
                        return "";
                    }
                // Any value with no case, for example (WhereFilters)99, yields a condition that is
                // never true, so SELECT returns nothing and UPDATE or DELETE changes nothing.
                default:
                    {
                        return " WHERE 0 = 1";
                    }
            }
        }

        /// <summary>
        /// The custom branch adds the ORDER BY keyword itself, so VALNOLIAOrderByCustom holds only
        /// the column list.
        /// </summary>
        public string OrderByFilterGet()
        {
            switch (m_OrderByFilter)
            {

                case (OrderByFilters.sCompanyCode):
                    {
                        return " ORDER BY sCompanyCode";
                    }
                case (OrderByFilters.VALNOLIAOrderByCustom):
                    {
                        return " ORDER BY " + VALNOLIAOrderByCustom;
                    }
                default:
                    {
                        return "";
                    }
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
        /// Calls AllFieldToNull first, then writes the backing fields directly instead of going
        /// through the setters, so none of the setters' FieldToNull or FieldToNotNull calls happen
        /// for loaded values. The FieldTo* helpers receive only column names, so callers set
        /// iDataTableIndex before this runs, as LoadByPK and Read do.
        /// </summary>
        private void FillProperties()
        {
            AllFieldToNull();
            m_iSA_id = FieldToInt32("iSA_id");
            m_sCompanyCode = FieldToString("sCompanyCode");
            m_sSANum = FieldToString("sSANum");
            m_dtSADate = FieldToDateTime("dtSADate");
            m_sAdjCode = FieldToString("sAdjCode");
            m_sJobCode = FieldToString("sJobCode");
            m_sCostCode = FieldToString("sCostCode");
            m_sItemCodeOld = FieldToString("sItemCodeOld");
            m_nSAQtyOld = FieldToDouble("nSAQtyOld");
            m_nSAUnitOld = FieldToDouble("nSAUnitOld");
            m_nSACostOld = FieldToDouble("nSACostOld");
            m_sWarehouseCodeOld = FieldToString("sWarehouseCodeOld");
            m_sSALocationOld = FieldToString("sSALocationOld");
            m_sSALotOld = FieldToString("sSALotOld");
            m_sItemCodeNew = FieldToString("sItemCodeNew");
            m_nSAQtyNew = FieldToDouble("nSAQtyNew");
            m_nSAUnitNew = FieldToDouble("nSAUnitNew");
            m_nSACostNew = FieldToDouble("nSACostNew");
            m_sWarehouseCodeNew = FieldToString("sWarehouseCodeNew");
            m_sSALocationNew = FieldToString("sSALocationNew");
            m_sSALotNew = FieldToString("sSALotNew");
            m_sSARemark = FieldToString("sSARemark");
            m_sSAComment = FieldToString("sSAComment");
            m_sSAChartIvyOld = FieldToString("sSAChartIvyOld");
            m_sSAChartIvyNew = FieldToString("sSAChartIvyNew");
            m_sSAChartAdj = FieldToString("sSAChartAdj");
            m_isSAOpen = FieldToBool("isSAOpen");
            m_isSAVoid = FieldToBool("isSAVoid");
            m_sDocuTitle = FieldToString("sDocuTitle");
            m_sDocuRef1 = FieldToString("sDocuRef1");
            m_sDocuRef2 = FieldToString("sDocuRef2");
            m_sDocuRef3 = FieldToString("sDocuRef3");
            m_sDocuRef4 = FieldToString("sDocuRef4");
            m_sDocuRef5 = FieldToString("sDocuRef5");
            m_dtPostDate = FieldToDateTime("dtPostDate");
            m_sInsert_id = FieldToString("sInsert_id");
            m_dtInsert_dt = FieldToDateTime("dtInsert_dt");
            m_sLastUpdate_id = FieldToString("sLastUpdate_id");
            m_dtLastUpdate_dt = FieldToDateTime("dtLastUpdate_dt");
            m_iConcurrency_id = FieldToInt16("iConcurrency_id");
        }
        
        /// <summary>
        /// Writes one SA element with iSA_id as an attribute and every other column as a child
        /// element. Decimals and bools go through ToString, which for decimals follows the current
        /// culture, and LoadFromXML parses them the same way, so round-trips should use the same
        /// culture.
        /// </summary>
        public void SaveAsXML(XmlWriter xmlw)
        {
            xmlw.WriteStartElement("SA");
            xmlw.WriteAttributeString("iSA_id", m_iSA_id.ToString());
            xmlw.WriteElementString("sCompanyCode", m_sCompanyCode);
            xmlw.WriteElementString("sSANum", m_sSANum);
            xmlw.WriteElementString("dtSADate", m_dtSADate);
            xmlw.WriteElementString("sAdjCode", m_sAdjCode);
            xmlw.WriteElementString("sJobCode", m_sJobCode);
            xmlw.WriteElementString("sCostCode", m_sCostCode);
            xmlw.WriteElementString("sItemCodeOld", m_sItemCodeOld);
            xmlw.WriteElementString("nSAQtyOld", m_nSAQtyOld.ToString());
            xmlw.WriteElementString("nSAUnitOld", m_nSAUnitOld.ToString());
            xmlw.WriteElementString("nSACostOld", m_nSACostOld.ToString());
            xmlw.WriteElementString("sWarehouseCodeOld", m_sWarehouseCodeOld);
            xmlw.WriteElementString("sSALocationOld", m_sSALocationOld);
            xmlw.WriteElementString("sSALotOld", m_sSALotOld);
            xmlw.WriteElementString("sItemCodeNew", m_sItemCodeNew);
            xmlw.WriteElementString("nSAQtyNew", m_nSAQtyNew.ToString());
            xmlw.WriteElementString("nSAUnitNew", m_nSAUnitNew.ToString());
            xmlw.WriteElementString("nSACostNew", m_nSACostNew.ToString());
            xmlw.WriteElementString("sWarehouseCodeNew", m_sWarehouseCodeNew);
            xmlw.WriteElementString("sSALocationNew", m_sSALocationNew);
            xmlw.WriteElementString("sSALotNew", m_sSALotNew);
            xmlw.WriteElementString("sSARemark", m_sSARemark);
            xmlw.WriteElementString("sSAComment", m_sSAComment);
            xmlw.WriteElementString("sSAChartIvyOld", m_sSAChartIvyOld);
            xmlw.WriteElementString("sSAChartIvyNew", m_sSAChartIvyNew);
            xmlw.WriteElementString("sSAChartAdj", m_sSAChartAdj);
            xmlw.WriteElementString("isSAOpen", m_isSAOpen.ToString());
            xmlw.WriteElementString("isSAVoid", m_isSAVoid.ToString());
            xmlw.WriteElementString("sDocuTitle", m_sDocuTitle);
            xmlw.WriteElementString("sDocuRef1", m_sDocuRef1);
            xmlw.WriteElementString("sDocuRef2", m_sDocuRef2);
            xmlw.WriteElementString("sDocuRef3", m_sDocuRef3);
            xmlw.WriteElementString("sDocuRef4", m_sDocuRef4);
            xmlw.WriteElementString("sDocuRef5", m_sDocuRef5);
            xmlw.WriteElementString("dtPostDate", m_dtPostDate);
            xmlw.WriteElementString("sInsert_id", m_sInsert_id);
            xmlw.WriteElementString("dtInsert_dt", m_dtInsert_dt);
            xmlw.WriteElementString("sLastUpdate_id", m_sLastUpdate_id);
            xmlw.WriteElementString("dtLastUpdate_dt", m_dtLastUpdate_dt);
            xmlw.WriteElementString("iConcurrency_id", m_iConcurrency_id.ToString());
            xmlw.WriteEndElement();
        }

        /// <summary>
        /// Reads back the layout SaveAsXML writes, but through the setters, so each setter's null
        /// rule runs again; an empty sAdjCode element, for example, marks that column null. The
        /// XmlNode indexer returns null for a missing child element, so a missing element throws
        /// NullReferenceException. WhereFilter and the other filters are not touched.
        /// </summary>
        public void LoadFromXML(XmlNode xmlData)
        {
            // iSA_id comes from an attribute rather than a child element, matching the
            // WriteAttributeString call in SaveAsXML.
            this.iSA_id = ConvertToInt32(xmlData.Attributes["iSA_id"].Value);
            this.sCompanyCode = xmlData["sCompanyCode"].InnerText;
            this.sSANum = xmlData["sSANum"].InnerText;
            this.dtSADate = xmlData["dtSADate"].InnerText;
            this.sAdjCode = xmlData["sAdjCode"].InnerText;
            this.sJobCode = xmlData["sJobCode"].InnerText;
            this.sCostCode = xmlData["sCostCode"].InnerText;
            this.sItemCodeOld = xmlData["sItemCodeOld"].InnerText;
            this.nSAQtyOld = Convert.ToDecimal(xmlData["nSAQtyOld"].InnerText);
            this.nSAUnitOld = Convert.ToDecimal(xmlData["nSAUnitOld"].InnerText);
            this.nSACostOld = Convert.ToDecimal(xmlData["nSACostOld"].InnerText);
            this.sWarehouseCodeOld = xmlData["sWarehouseCodeOld"].InnerText;
            this.sSALocationOld = xmlData["sSALocationOld"].InnerText;
            this.sSALotOld = xmlData["sSALotOld"].InnerText;
            this.sItemCodeNew = xmlData["sItemCodeNew"].InnerText;
            this.nSAQtyNew = Convert.ToDecimal(xmlData["nSAQtyNew"].InnerText);
            this.nSAUnitNew = Convert.ToDecimal(xmlData["nSAUnitNew"].InnerText);
            this.nSACostNew = Convert.ToDecimal(xmlData["nSACostNew"].InnerText);
            this.sWarehouseCodeNew = xmlData["sWarehouseCodeNew"].InnerText;
            this.sSALocationNew = xmlData["sSALocationNew"].InnerText;
            this.sSALotNew = xmlData["sSALotNew"].InnerText;
            this.sSARemark = xmlData["sSARemark"].InnerText;
            this.sSAComment = xmlData["sSAComment"].InnerText;
            this.sSAChartIvyOld = xmlData["sSAChartIvyOld"].InnerText;
            this.sSAChartIvyNew = xmlData["sSAChartIvyNew"].InnerText;
            this.sSAChartAdj = xmlData["sSAChartAdj"].InnerText;
            // Convert.ToBoolean accepts the "True" and "False" text that bool.ToString produced in
            // SaveAsXML.
            this.isSAOpen = Convert.ToBoolean(xmlData["isSAOpen"].InnerText);
            this.isSAVoid = Convert.ToBoolean(xmlData["isSAVoid"].InnerText);
            this.sDocuTitle = xmlData["sDocuTitle"].InnerText;
            this.sDocuRef1 = xmlData["sDocuRef1"].InnerText;
            this.sDocuRef2 = xmlData["sDocuRef2"].InnerText;
            this.sDocuRef3 = xmlData["sDocuRef3"].InnerText;
            this.sDocuRef4 = xmlData["sDocuRef4"].InnerText;
            this.sDocuRef5 = xmlData["sDocuRef5"].InnerText;
            this.dtPostDate = xmlData["dtPostDate"].InnerText;
            this.sInsert_id = xmlData["sInsert_id"].InnerText;
            this.dtInsert_dt = xmlData["dtInsert_dt"].InnerText;
            this.sLastUpdate_id = xmlData["sLastUpdate_id"].InnerText;
            this.dtLastUpdate_dt = xmlData["dtLastUpdate_dt"].InnerText;
            this.iConcurrency_id = Convert.ToInt16(xmlData["iConcurrency_id"].InnerText);
        }

        /// <summary>
        /// The next key is one past the largest existing iSA_id, so a maximum of 41 gives 42. This
        /// query takes no lock and runs outside any transaction.
        /// </summary>
        public int GetNewPrimaryKey()
        {
            string sSQL;
            sSQL = "SELECT MAX(iSA_id) FROM jalrabexSA";
            return (ConvertToInt32(VALNOLIAUtility.ExecuteScalar(sSQL, Connection)) + 1);
        }        

        /// <summary>
        /// UPDLOCK with HOLDLOCK keeps SQL Server's locks on the scanned range until transaction tr
        /// ends. As a result, other transactions running the same query wait instead of reading the
        /// same maximum.
        /// </summary>
        private int GetNewPrimaryKey(System.Data.SqlClient.SqlTransaction tr)
        {
            string sSQL = "SELECT MAX(iSA_id) FROM jalrabexSA WITH (UPDLOCK, HOLDLOCK)";
            return (ConvertToInt32(VALNOLIAUtility.ExecuteScalar(sSQL, (IDbTransaction)tr)) + 1);
        }
    }
}
