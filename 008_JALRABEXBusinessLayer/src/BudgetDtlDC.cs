/*
 * Maps rows of table jalrabexBudgetDtl to one object and builds the SQL text to read, insert,
 * update and delete them. Each row holds a budget id, a chart code, twelve monthly amounts, audit
 * columns and a row-version column. Reads go through SelectSQL, which adds the clauses for the
 * current WhereFilter and OrderByFilter, into a DataSet that the object keeps. Open and then Read
 * walk that DataSet, and each Read copies the current row into the fields. Writes build one SQL
 * string from the current property values and run it on Connection, and the filters stay set
 * between calls, so the ByPK methods leave WhereFilter at PrimaryKey for whatever runs next.
 */
using System;
using System.Data;
using System.Xml;
using System.Data.SqlClient;
using JALRABEX.BusinessLayer;

namespace JALRABEX.BusinessLayer
{
    /// <summary>
    /// Summary description for BudgetDtlDC.
    /// </summary>
    public class BudgetDtlDC : ISCDDC
    {
        // SelectFilter Enum
        public enum SelectFilters
        {
            /// <summary>
            /// Default value, so a new object selects with the plain SELECT built in SelectSQL;
            /// only ISCDSelectCustom changes that.
            /// </summary>
            All = 0,
            /// <summary>
            /// Makes SelectSQL return VALNOLIASelectCustom as it stands, so the where and order-by
            /// clauses are not appended.
            /// </summary>
            ISCDSelectCustom = 255,
        }

        // WhereFilter Enum
        public enum WhereFilters
        {
            /// <summary>
            /// Filters on the current iBudget_id value and yields the same clause as
            /// FK_jalrabexBudgetDtl_jalrabexBudget.
            /// </summary>
            iBudget_id = 1,
            FK_jalrabexBudgetDtl_jalrabexBudget = 2,
            /// <summary>
            /// Same clause as PrimaryKey: it matches on the current iBudgetDtl_id.
            /// </summary>
            PK_jalrabexBudgetDtl = 3,
            /// <summary>
            /// Default for a new object: no WHERE clause at all, so SelectSQL returns every row,
            /// and DeleteSQL or UpdateSQL with this filter affect every row of the table.
            /// </summary>
            None = 0,
            /// <summary>
            /// WhereFilterGet puts VALNOLIAWhereCustom after a single space, so that text has to
            /// carry its own WHERE keyword.
            /// </summary>
            ISCDWhereCustom = 255,
            /// <summary>
            /// Set by LoadByPK, UpdateByPK and DeleteByPK and left in place after they return.
            /// </summary>
            PrimaryKey = 256,
        }

        // OrderByFilter Enum
        public enum OrderByFilters
        {
            iBudget_id = 1,
            None = 0,
            /// <summary>
            /// Unlike the custom where filter, OrderByFilterGet adds the ORDER BY keyword itself,
            /// so VALNOLIAOrderByCustom holds only the column list.
            /// </summary>
            ISCDOrderByCustom = 255,
        }

        // Internal variables
        private BudgetDtlDC.SelectFilters m_SelectFilter;//SELECT variable
        private BudgetDtlDC.WhereFilters m_WhereFilter;//WHERE variable
        private BudgetDtlDC.OrderByFilters m_OrderByFilter;//ORDERBY variable
        /// <summary>
        /// When false, InsertSQL keeps whatever iBudgetDtl_id already holds instead of the computed
        /// next key; InsertSQL() still runs the MAX query either way.
        /// </summary>
        private bool m_PKGenerate = true;//Turns on/off PKGeneration - GetNextPrimaryKey on Insert method
        private int m_iBudgetDtl_id;//Budget Dtl Id
        private int m_iBudget_id;//Budget Id
        /// <summary>
        /// Starts as an empty string, while the other string fields start null.
        /// </summary>
        private string m_sChartCode = "";//Chart Code
        private decimal m_nBudgetAmt01;//Budget Amount Month 01
        private decimal m_nBudgetAmt02;//Budget Amount Month 02
        private decimal m_nBudgetAmt03;//Budget Amount Month 03
        private decimal m_nBudgetAmt04;//Budget Amount Month 04
        private decimal m_nBudgetAmt05;//Budget Amount Month 05
        private decimal m_nBudgetAmt06;//Budget Amount Month 06
        private decimal m_nBudgetAmt07;//Budget Amount Month 07
        private decimal m_nBudgetAmt08;//Budget Amount Month 08
        private decimal m_nBudgetAmt09;//Budget Amount Month 09
        private decimal m_nBudgetAmt10;//Budget Amount Month 10
        private decimal m_nBudgetAmt11;//Budget Amount Month 11
        private decimal m_nBudgetAmt12;//Budget Amount Month 12
        private string m_sInsert_id;//Insert User Id
        /// <summary>
        /// Timestamps are held as strings: they are read through FieldToDateTime, written through
        /// DateTimeToSQLCMDValue and saved to XML as they stand.
        /// </summary>
        private string m_dtInsert_dt;//Insert Timestamp
        private string m_sLastUpdate_id;//Update User Id
        private string m_dtLastUpdate_dt;//Update Timestamp
        /// <summary>
        /// InsertSQL sets this to 1, and each UpdateSQL call raises it by one.
        /// </summary>
        private short m_iConcurrency_id;//Concurrency Control - Row Version

        // Properties
        public BudgetDtlDC() { PKFields = new string[1] {"iBudgetDtl_id"}; }//Constructor
        /// <summary>
        /// Chains to the parameterless constructor, so PKFields is set to the single key column
        /// iBudgetDtl_id before Connection is assigned.
        /// </summary>
        public BudgetDtlDC(SqlConnection cn) : this() { Connection = cn; }

        public BudgetDtlDC.SelectFilters SelectFilter { get { return m_SelectFilter; } set { m_SelectFilter = value; } }//Select Filter
        public BudgetDtlDC.WhereFilters WhereFilter { get { return m_WhereFilter; } set { m_WhereFilter = value; } }//Where Filter
        public BudgetDtlDC.OrderByFilters OrderByFilter { get { return m_OrderByFilter; } set { m_OrderByFilter = value; } }//Order By Filter
        public bool PKGenerate { get { return m_PKGenerate; } set { m_PKGenerate = value; } }//Generate PK in Insert Method
        /// <summary>
        /// Unlike the column setters below, the key setter does not call FieldToNotNull; the ByPK
        /// methods set it before they build their SQL.
        /// </summary>
        public int iBudgetDtl_id { get { return m_iBudgetDtl_id; } set { m_iBudgetDtl_id = value; } }//Budget Dtl Id
        /// <summary>
        /// Fixed table name, the same one written literally in every SQL string in this class.
        /// </summary>
        public string TableName { get { return "jalrabexBudgetDtl"; } }//Table Name
        /// <summary>
        /// Each column setter stores the value and then passes the column name to FieldToNotNull;
        /// FillProperties writes the backing fields directly and skips these calls.
        /// </summary>
        public int iBudget_id { get { return m_iBudget_id; } set {m_iBudget_id = value; FieldToNotNull("iBudget_id");
} }//Budget Id
        public string sChartCode { get { return m_sChartCode; } set {m_sChartCode = value; FieldToNotNull("sChartCode");
} }//Chart Code
        public decimal nBudgetAmt01 { get { return m_nBudgetAmt01; } set {m_nBudgetAmt01 = value; FieldToNotNull("nBudgetAmt01");
} }//Budget Amount Month 01
        public decimal nBudgetAmt02 { get { return m_nBudgetAmt02; } set {m_nBudgetAmt02 = value; FieldToNotNull("nBudgetAmt02");
} }//Budget Amount Month 02
        public decimal nBudgetAmt03 { get { return m_nBudgetAmt03; } set {m_nBudgetAmt03 = value; FieldToNotNull("nBudgetAmt03");
} }//Budget Amount Month 03
        public decimal nBudgetAmt04 { get { return m_nBudgetAmt04; } set {m_nBudgetAmt04 = value; FieldToNotNull("nBudgetAmt04");
} }//Budget Amount Month 04
        public decimal nBudgetAmt05 { get { return m_nBudgetAmt05; } set {m_nBudgetAmt05 = value; FieldToNotNull("nBudgetAmt05");
} }//Budget Amount Month 05
        public decimal nBudgetAmt06 { get { return m_nBudgetAmt06; } set {m_nBudgetAmt06 = value; FieldToNotNull("nBudgetAmt06");
} }//Budget Amount Month 06
        public decimal nBudgetAmt07 { get { return m_nBudgetAmt07; } set {m_nBudgetAmt07 = value; FieldToNotNull("nBudgetAmt07");
} }//Budget Amount Month 07
        public decimal nBudgetAmt08 { get { return m_nBudgetAmt08; } set {m_nBudgetAmt08 = value; FieldToNotNull("nBudgetAmt08");
} }//Budget Amount Month 08
        public decimal nBudgetAmt09 { get { return m_nBudgetAmt09; } set {m_nBudgetAmt09 = value; FieldToNotNull("nBudgetAmt09");
} }//Budget Amount Month 09
        public decimal nBudgetAmt10 { get { return m_nBudgetAmt10; } set {m_nBudgetAmt10 = value; FieldToNotNull("nBudgetAmt10");
} }//Budget Amount Month 10
        public decimal nBudgetAmt11 { get { return m_nBudgetAmt11; } set {m_nBudgetAmt11 = value; FieldToNotNull("nBudgetAmt11");
} }//Budget Amount Month 11
        public decimal nBudgetAmt12 { get { return m_nBudgetAmt12; } set {m_nBudgetAmt12 = value; FieldToNotNull("nBudgetAmt12");
} }//Budget Amount Month 12
        public string sInsert_id { get { return m_sInsert_id; } set {m_sInsert_id = value; FieldToNotNull("sInsert_id");
} }//Insert User Id
        public string dtInsert_dt { get { return m_dtInsert_dt; } set {m_dtInsert_dt = value; FieldToNotNull("dtInsert_dt");
} }//Insert Timestamp
        public string sLastUpdate_id { get { return m_sLastUpdate_id; } set {m_sLastUpdate_id = value; FieldToNotNull("sLastUpdate_id");
} }//Update User Id
        public string dtLastUpdate_dt { get { return m_dtLastUpdate_dt; } set {m_dtLastUpdate_dt = value; FieldToNotNull("dtLastUpdate_dt");
} }//Update Timestamp
        /// <summary>
        /// The setter is public, but InsertSQL replaces the value with 1 and UpdateSQL with the old
        /// value plus one.
        /// </summary>
        public short iConcurrency_id { get { return m_iConcurrency_id; } set {m_iConcurrency_id = value; FieldToNotNull("iConcurrency_id");
} }//Concurrency Control - Row Version

        // Public methods
        public virtual void LoadByPK(int iPK)
        {
            // The filter stays at PrimaryKey after this call, so a later SelectSQL, DeleteSQL or
            // UpdateSQL that does not reset it also targets this key.
            WhereFilter = BudgetDtlDC.WhereFilters.PrimaryKey;
            iBudgetDtl_id = iPK; 
            m_DataSet = VALNOLIAUtility.getDataSet(SelectSQL(), Connection);
            m_TotalRows = m_DataSet.Tables[0].Rows.Count;
            // Only a result of exactly one row puts the cursor at row 0; zero rows or several rows
            // leave the index at -1 before FillProperties runs.
            if (m_TotalRows == 1) iDataTableIndex = 0;
            else iDataTableIndex = -1;
            FillProperties();
        }

        public virtual void Insert()
        {
            // InsertSQL() first queries MAX(iBudgetDtl_id) on Connection, so reading the key and
            // inserting the row are two separate statements.
            VALNOLIAUtility.ExecuteNonQuery(InsertSQL(), Connection);
        }

        public virtual void UpdateByPK(int iPK)
        {
            WhereFilter = BudgetDtlDC.WhereFilters.PrimaryKey;
            iBudgetDtl_id = iPK; 
            // Writes every current property value to the row with key iPK and raises
            // iConcurrency_id by one, so load the row first if only some columns should change.
            VALNOLIAUtility.ExecuteNonQuery(UpdateSQL(), Connection);
        }

        public virtual void DeleteByPK(int iPK)
        {
            WhereFilter = BudgetDtlDC.WhereFilters.PrimaryKey;
            iBudgetDtl_id = iPK; 
            // Deletes only the row whose iBudgetDtl_id equals iPK, through the PrimaryKey filter.
            VALNOLIAUtility.ExecuteNonQuery(DeleteSQL(), Connection);
        }

        public virtual void Delete(bool isZeroRowsOK)
        {
            // Uses whatever WhereFilter is current; with the default None the statement has no
            // WHERE clause and removes every row.
            VALNOLIAUtility.ExecuteNonQuery(DeleteSQL(), Connection);
        }

        public void Open(bool isUseBuffer)
        {
            // Moves the cursor back to the first row before reloading; Read then advances it.
            iDataTableIndex = 0;
            // isUseBuffer only chooses getDataSetBuffer over getDataSet; both run the same
            // SelectSQL text.
            if (isUseBuffer)
                m_DataSet = VALNOLIAUtility.getDataSetBuffer(SelectSQL(), Connection);
            else
                m_DataSet = VALNOLIAUtility.getDataSet(SelectSQL(), Connection);

            // RowCount reports this value until the next Open or LoadByPK.
            m_TotalRows = m_DataSet.Tables[0].Rows.Count;
        }

        public bool Read()
        {
            // Stops once the index passes the last row: with 2 rows, the calls at index 0 and 1
            // fill the fields and return true, and the third call sees 2 > 1 and returns false.
            if (iDataTableIndex > m_DataSet.Tables[0].Rows.Count - 1)
                return false;

            FillProperties();
            // The index moves after filling, so after a true return the fields hold the row just
            // read.
            iDataTableIndex ++;
            return true;
        }

        public DataSet GetDataSet()
        {
            // Replaces the stored DataSet but leaves m_TotalRows and iDataTableIndex as they were,
            // so RowCount and Read still follow the previous load.
            m_DataSet = VALNOLIAUtility.getDataSet(SelectSQL(), Connection);
            return m_DataSet;
        }

        public override string SelectSQL()
        {
            switch (m_SelectFilter)
            {
                case BudgetDtlDC.SelectFilters.ISCDSelectCustom:
                    return VALNOLIASelectCustom;
                default:
                    // Example: WhereFilter iBudget_id with iBudget_id 7 and OrderByFilter
                    // iBudget_id give SELECT * FROM jalrabexBudgetDtl  WHERE iBudget_id = 7 ORDER
                    // BY iBudget_id.
                    return "SELECT * FROM jalrabexBudgetDtl " + WhereFilterGet() + OrderByFilterGet();
            }
        }

        public override string InsertSQL()
        {
            // Computes the next key on Connection; the transaction overload below reads it through
            // tr instead.
            return InsertSQL(GetNewPrimaryKey());
        }

        public override string InsertSQL(SqlTransaction tr)
        {
            return InsertSQL(GetNewPrimaryKey(tr));
        }

        public override string InsertSQL(int iNextID)
        {
            // A new row always starts at row version 1, whatever the property held before.
            iConcurrency_id = 1;
            // Example: if GetNewPrimaryKey returned 42 (table maximum 41), both the row and this
            // object's key become 42; with PKGenerate false, iNextID is ignored.
            if (m_PKGenerate) m_iBudgetDtl_id = iNextID;
            // The column list and the VALUES list below must stay in the same order; a column
            // added to only one list shifts the values into the wrong columns.
            string strInsertSQL = "INSERT INTO jalrabexBudgetDtl (iBudgetDtl_id";
            strInsertSQL += ", iBudget_id";
            strInsertSQL += ", sChartCode";
            strInsertSQL += ", nBudgetAmt01";
            strInsertSQL += ", nBudgetAmt02";
            strInsertSQL += ", nBudgetAmt03";
            strInsertSQL += ", nBudgetAmt04";
            strInsertSQL += ", nBudgetAmt05";
            strInsertSQL += ", nBudgetAmt06";
            strInsertSQL += ", nBudgetAmt07";
            strInsertSQL += ", nBudgetAmt08";
            strInsertSQL += ", nBudgetAmt09";
            strInsertSQL += ", nBudgetAmt10";
            strInsertSQL += ", nBudgetAmt11";
            strInsertSQL += ", nBudgetAmt12";
            strInsertSQL += ", sInsert_id";
            strInsertSQL += ", dtInsert_dt";
            strInsertSQL += ", sLastUpdate_id";
            strInsertSQL += ", dtLastUpdate_dt";
            strInsertSQL += ", iConcurrency_id";
            // The key is joined in as a plain number, not passed through a ToSQLCMDValue helper
            // like the other columns.
            strInsertSQL += ") VALUES (" + m_iBudgetDtl_id;
            strInsertSQL += ", " + Int32ToSQLCMDValue("iBudget_id", iBudget_id);
            strInsertSQL += ", " + StringToSQLCMDValue("sChartCode", sChartCode);
            strInsertSQL += ", " + DoubleToSQLCMDValue("nBudgetAmt01", nBudgetAmt01);
            strInsertSQL += ", " + DoubleToSQLCMDValue("nBudgetAmt02", nBudgetAmt02);
            strInsertSQL += ", " + DoubleToSQLCMDValue("nBudgetAmt03", nBudgetAmt03);
            strInsertSQL += ", " + DoubleToSQLCMDValue("nBudgetAmt04", nBudgetAmt04);
            strInsertSQL += ", " + DoubleToSQLCMDValue("nBudgetAmt05", nBudgetAmt05);
            strInsertSQL += ", " + DoubleToSQLCMDValue("nBudgetAmt06", nBudgetAmt06);
            strInsertSQL += ", " + DoubleToSQLCMDValue("nBudgetAmt07", nBudgetAmt07);
            strInsertSQL += ", " + DoubleToSQLCMDValue("nBudgetAmt08", nBudgetAmt08);
            strInsertSQL += ", " + DoubleToSQLCMDValue("nBudgetAmt09", nBudgetAmt09);
            strInsertSQL += ", " + DoubleToSQLCMDValue("nBudgetAmt10", nBudgetAmt10);
            strInsertSQL += ", " + DoubleToSQLCMDValue("nBudgetAmt11", nBudgetAmt11);
            strInsertSQL += ", " + DoubleToSQLCMDValue("nBudgetAmt12", nBudgetAmt12);
            strInsertSQL += ", " + StringToSQLCMDValue("sInsert_id", sInsert_id);
            strInsertSQL += ", " + DateTimeToSQLCMDValue("dtInsert_dt", dtInsert_dt);
            strInsertSQL += ", " + StringToSQLCMDValue("sLastUpdate_id", sLastUpdate_id);
            strInsertSQL += ", " + DateTimeToSQLCMDValue("dtLastUpdate_dt", dtLastUpdate_dt);
            strInsertSQL += ", " + Int16ToSQLCMDValue("iConcurrency_id", iConcurrency_id);
            strInsertSQL += ")";
            return strInsertSQL ;
        }

        public override string UpdateSQL() 
        { 
            // Increments before the string is built, so each call raises the version again; a row
            // loaded with 3 is written as 4.
            iConcurrency_id += 1;
            string strUpdateSQL = "UPDATE jalrabexBudgetDtl SET ";
            // iBudgetDtl_id is not in the SET list; the key appears only in the WHERE clause.
            strUpdateSQL += "iBudget_id = " + Int32ToSQLCMDValue("iBudget_id", iBudget_id) + ", ";
            strUpdateSQL += "sChartCode = " + StringToSQLCMDValue("sChartCode", sChartCode) + ", ";
            strUpdateSQL += "nBudgetAmt01 = " + DoubleToSQLCMDValue("nBudgetAmt01", nBudgetAmt01) + ", ";
            strUpdateSQL += "nBudgetAmt02 = " + DoubleToSQLCMDValue("nBudgetAmt02", nBudgetAmt02) + ", ";
            strUpdateSQL += "nBudgetAmt03 = " + DoubleToSQLCMDValue("nBudgetAmt03", nBudgetAmt03) + ", ";
            strUpdateSQL += "nBudgetAmt04 = " + DoubleToSQLCMDValue("nBudgetAmt04", nBudgetAmt04) + ", ";
            strUpdateSQL += "nBudgetAmt05 = " + DoubleToSQLCMDValue("nBudgetAmt05", nBudgetAmt05) + ", ";
            strUpdateSQL += "nBudgetAmt06 = " + DoubleToSQLCMDValue("nBudgetAmt06", nBudgetAmt06) + ", ";
            strUpdateSQL += "nBudgetAmt07 = " + DoubleToSQLCMDValue("nBudgetAmt07", nBudgetAmt07) + ", ";
            strUpdateSQL += "nBudgetAmt08 = " + DoubleToSQLCMDValue("nBudgetAmt08", nBudgetAmt08) + ", ";
            strUpdateSQL += "nBudgetAmt09 = " + DoubleToSQLCMDValue("nBudgetAmt09", nBudgetAmt09) + ", ";
            strUpdateSQL += "nBudgetAmt10 = " + DoubleToSQLCMDValue("nBudgetAmt10", nBudgetAmt10) + ", ";
            strUpdateSQL += "nBudgetAmt11 = " + DoubleToSQLCMDValue("nBudgetAmt11", nBudgetAmt11) + ", ";
            strUpdateSQL += "nBudgetAmt12 = " + DoubleToSQLCMDValue("nBudgetAmt12", nBudgetAmt12) + ", ";
            strUpdateSQL += "sInsert_id = " + StringToSQLCMDValue("sInsert_id", sInsert_id) + ", ";
            strUpdateSQL += "dtInsert_dt = " + DateTimeToSQLCMDValue("dtInsert_dt", dtInsert_dt) + ", ";
            strUpdateSQL += "sLastUpdate_id = " + StringToSQLCMDValue("sLastUpdate_id", sLastUpdate_id) + ", ";
            strUpdateSQL += "dtLastUpdate_dt = " + DateTimeToSQLCMDValue("dtLastUpdate_dt", dtLastUpdate_dt) + ", ";
            strUpdateSQL += "iConcurrency_id = " + Int16ToSQLCMDValue("iConcurrency_id", iConcurrency_id) + ", ";
            // Cuts the trailing comma and space left by the last assignment, so "iConcurrency_id =
            // 4, " becomes "iConcurrency_id = 4", and then appends the WHERE clause.
            strUpdateSQL = strUpdateSQL.Substring(0, strUpdateSQL.Length-2) + WhereFilterGet();
             return strUpdateSQL; 
        }
            
        public override string DeleteSQL()
        {
            string strDeleteSQL = "DELETE FROM jalrabexBudgetDtl ";
            // No ORDER BY here; only the where filter decides which rows are deleted.
            strDeleteSQL += WhereFilterGet();
            return strDeleteSQL;
        }

        public string WhereFilterGet()
        {
            switch (m_WhereFilter)
            {
                case BudgetDtlDC.WhereFilters.iBudget_id:
                    // Uses the current property value, so set iBudget_id before building SQL with
                    // this filter.
                    return " WHERE iBudget_id = " + iBudget_id;
                case BudgetDtlDC.WhereFilters.FK_jalrabexBudgetDtl_jalrabexBudget:
                    return " WHERE iBudget_id = " + iBudget_id;
                case BudgetDtlDC.WhereFilters.PK_jalrabexBudgetDtl:
                    return " WHERE iBudgetDtl_id = " + iBudgetDtl_id;
                case BudgetDtlDC.WhereFilters.ISCDWhereCustom:
                    // The custom text follows a single space, with no keyword added.
                    return " " + VALNOLIAWhereCustom;
                case BudgetDtlDC.WhereFilters.PrimaryKey:
                    return " WHERE iBudgetDtl_id = " + iBudgetDtl_id;
                case BudgetDtlDC.WhereFilters.None:
                    // Empty clause: every row qualifies.
                    return "";
                default:
                    // Any other number cast to WhereFilters produces a condition that is never
                    // true, so such a select returns nothing and such a delete or update affects
                    // nothing.
                    return " WHERE 0 = 1";
            }
        }

        public string OrderByFilterGet()
        {
            switch (m_OrderByFilter)
            {
                case BudgetDtlDC.OrderByFilters.iBudget_id:
                    return " ORDER BY iBudget_id";
                case BudgetDtlDC.OrderByFilters.ISCDOrderByCustom:
                    // ORDER BY is supplied here, unlike in the custom where filter.
                    return " ORDER BY " + VALNOLIAOrderByCustom;
                default:
                    // None and any other value add no ordering.
                    return "";
            }

        }

        public int RowCount()
        {
            // Count from the last Open or LoadByPK; GetDataSet does not refresh it.
            return m_TotalRows;
        }

        private void FillProperties()
        {
            // Runs before the reads, and the reads assign the backing fields rather than the
            // properties, so no FieldToNotNull call follows for the loaded columns.
            AllFieldToNull();
            m_iBudgetDtl_id = FieldToInt32("iBudgetDtl_id");
            m_iBudget_id = FieldToInt32("iBudget_id");
            m_sChartCode = FieldToString("sChartCode");
            m_nBudgetAmt01 = FieldToDouble("nBudgetAmt01");
            m_nBudgetAmt02 = FieldToDouble("nBudgetAmt02");
            m_nBudgetAmt03 = FieldToDouble("nBudgetAmt03");
            m_nBudgetAmt04 = FieldToDouble("nBudgetAmt04");
            m_nBudgetAmt05 = FieldToDouble("nBudgetAmt05");
            m_nBudgetAmt06 = FieldToDouble("nBudgetAmt06");
            m_nBudgetAmt07 = FieldToDouble("nBudgetAmt07");
            m_nBudgetAmt08 = FieldToDouble("nBudgetAmt08");
            m_nBudgetAmt09 = FieldToDouble("nBudgetAmt09");
            m_nBudgetAmt10 = FieldToDouble("nBudgetAmt10");
            m_nBudgetAmt11 = FieldToDouble("nBudgetAmt11");
            m_nBudgetAmt12 = FieldToDouble("nBudgetAmt12");
            m_sInsert_id = FieldToString("sInsert_id");
            m_dtInsert_dt = FieldToDateTime("dtInsert_dt");
            m_sLastUpdate_id = FieldToString("sLastUpdate_id");
            m_dtLastUpdate_dt = FieldToDateTime("dtLastUpdate_dt");
            m_iConcurrency_id = FieldToInt16("iConcurrency_id");
        }

        public void SaveAsXML(XmlWriter xmlw)
        {
            xmlw.WriteStartElement("BudgetDtl");
            // The key goes into an attribute and every other column into a child element;
            // LoadFromXML reads exactly this shape.
            xmlw.WriteAttributeString("iBudgetDtl_id", m_iBudgetDtl_id.ToString());
            xmlw.WriteElementString("iBudget_id", m_iBudget_id.ToString());
            xmlw.WriteElementString("sChartCode", m_sChartCode);
            // The decimal text uses the current culture, so reading it back with Convert.ToDecimal
            // needs the same culture.
            xmlw.WriteElementString("nBudgetAmt01", m_nBudgetAmt01.ToString());
            xmlw.WriteElementString("nBudgetAmt02", m_nBudgetAmt02.ToString());
            xmlw.WriteElementString("nBudgetAmt03", m_nBudgetAmt03.ToString());
            xmlw.WriteElementString("nBudgetAmt04", m_nBudgetAmt04.ToString());
            xmlw.WriteElementString("nBudgetAmt05", m_nBudgetAmt05.ToString());
            xmlw.WriteElementString("nBudgetAmt06", m_nBudgetAmt06.ToString());
            xmlw.WriteElementString("nBudgetAmt07", m_nBudgetAmt07.ToString());
            xmlw.WriteElementString("nBudgetAmt08", m_nBudgetAmt08.ToString());
            xmlw.WriteElementString("nBudgetAmt09", m_nBudgetAmt09.ToString());
            xmlw.WriteElementString("nBudgetAmt10", m_nBudgetAmt10.ToString());
            xmlw.WriteElementString("nBudgetAmt11", m_nBudgetAmt11.ToString());
            xmlw.WriteElementString("nBudgetAmt12", m_nBudgetAmt12.ToString());
            xmlw.WriteElementString("sInsert_id", m_sInsert_id);
            // Timestamps are written as the stored strings, with no formatting.
            xmlw.WriteElementString("dtInsert_dt", m_dtInsert_dt);
            xmlw.WriteElementString("sLastUpdate_id", m_sLastUpdate_id);
            xmlw.WriteElementString("dtLastUpdate_dt", m_dtLastUpdate_dt);
            xmlw.WriteElementString("iConcurrency_id", m_iConcurrency_id.ToString());
            xmlw.WriteEndElement();
        }

        public void LoadFromXML(XmlNode xmlData)
        {
            // A missing attribute or child element gives null and then a NullReferenceException on
            // .Value or .InnerText, so every element written by SaveAsXML is required.
            iBudgetDtl_id = ConvertToInt32(xmlData.Attributes["iBudgetDtl_id"].Value);
            // Unlike FillProperties, this assigns through the property setters, so each column
            // except the key is passed to FieldToNotNull.
            iBudget_id = ConvertToInt32(xmlData["iBudget_id" ].InnerText);
            sChartCode = xmlData["sChartCode" ].InnerText;
            nBudgetAmt01 = Convert.ToDecimal(xmlData["nBudgetAmt01" ].InnerText);
            nBudgetAmt02 = Convert.ToDecimal(xmlData["nBudgetAmt02" ].InnerText);
            nBudgetAmt03 = Convert.ToDecimal(xmlData["nBudgetAmt03" ].InnerText);
            nBudgetAmt04 = Convert.ToDecimal(xmlData["nBudgetAmt04" ].InnerText);
            nBudgetAmt05 = Convert.ToDecimal(xmlData["nBudgetAmt05" ].InnerText);
            nBudgetAmt06 = Convert.ToDecimal(xmlData["nBudgetAmt06" ].InnerText);
            nBudgetAmt07 = Convert.ToDecimal(xmlData["nBudgetAmt07" ].InnerText);
            nBudgetAmt08 = Convert.ToDecimal(xmlData["nBudgetAmt08" ].InnerText);
            nBudgetAmt09 = Convert.ToDecimal(xmlData["nBudgetAmt09" ].InnerText);
            nBudgetAmt10 = Convert.ToDecimal(xmlData["nBudgetAmt10" ].InnerText);
            nBudgetAmt11 = Convert.ToDecimal(xmlData["nBudgetAmt11" ].InnerText);
            nBudgetAmt12 = Convert.ToDecimal(xmlData["nBudgetAmt12" ].InnerText);
            sInsert_id = xmlData["sInsert_id" ].InnerText;
            dtInsert_dt = xmlData["dtInsert_dt" ].InnerText;
            sLastUpdate_id = xmlData["sLastUpdate_id" ].InnerText;
            dtLastUpdate_dt = xmlData["dtLastUpdate_dt" ].InnerText;
            // The stored row version is taken as it stands; a later UpdateSQL raises it by one.
            iConcurrency_id = Convert.ToInt16(xmlData["iConcurrency_id" ].InnerText);
        }

        /// <summary>
        /// The next key is the table maximum plus one, so 41 gives 42; the value comes from its own
        /// query, separate from the insert.
        /// </summary>
        public int GetNewPrimaryKey()
        {
            string strSelect = "SELECT MAX(iBudgetDtl_id) FROM jalrabexBudgetDtl";
            return ConvertToInt32(VALNOLIAUtility.ExecuteScalar(strSelect, Connection)) + 1;
        }

        private int GetNewPrimaryKey(SqlTransaction tr)
        {
            string strSelect = "SELECT MAX(iBudgetDtl_id) FROM jalrabexBudgetDtl";
            // Same query run through tr, for InsertSQL(SqlTransaction).
            return ConvertToInt32(VALNOLIAUtility.ExecuteScalar(strSelect, tr)) + 1;
        }
    }
}
