/*
 * Holds one jalrabexBudget row in private fields and turns them into SELECT, INSERT, UPDATE and
 * DELETE text, whose WHERE and ORDER BY parts come from the filter enums set on the instance.
 * Reads go through the base-class dataset: LoadByPK or Open fills m_DataSet and m_TotalRows, and
 * FillProperties copies the row at iDataTableIndex into the fields. Read steps that index forward
 * one row per call. Writes send the generated text through VALNOLIAUtility on Connection. The same
 * fields can also be written to and read from XML.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Xml;

namespace JALRABEX.BusinessLayer
{
    /// <summary>
    /// Data-access object for one jalrabexBudget header row. It builds SQL for the filter it is set
    /// to, and FillProperties loads its fields from the row at iDataTableIndex.
    /// </summary>
    public class BudgetDC : ISCDDC
    {
        // Filters
        private SelectFilters m_SelectFilter;
        /// <summary>
        /// Left unset, these three filters hold their zero values: WhereFilters.None gives no WHERE
        /// clause, SelectFilters.All selects the whole table, and OrderByFilters.None gives no
        /// ORDER BY.
        /// </summary>
        private WhereFilters m_WhereFilter ;
        private OrderByFilters m_OrderByFilter;

        private int m_iBudget_id;
        private int m_iBudgetMonth;
        private string m_sInsert_id;
        /// <summary>
        /// The date columns are held as strings here and passed to DateTimeToSQLCMDValue when SQL
        /// is built.
        /// </summary>
        private string m_dtInsert_dt;
        private string m_sLastUpdate_id;
        private string m_dtLastUpdate_dt;
        /// <summary>
        /// InsertSQL sets this to 1, and each UpdateSQL call raises it by one.
        /// </summary>
        private short m_iConcurrency_id;

        /// <summary>
        /// When true, InsertSQL replaces m_iBudget_id with the key it is given. When false, the id
        /// already set on the object is inserted.
        /// </summary>
        private bool m_PKGenerate = true;

        private string m_sCompanyCode = "";
        private string m_sBudgetCode = "";
        private string m_sBudgetPeriod = "";
        private string m_sJobCode = "";

        public BudgetDC()
        {
            // Registers iBudget_id as the single key column with the base class.
            PKFields = new string[1];
            PKFields[0] = "iBudget_id";
        }

        public BudgetDC(SqlConnection cn):this()
        {
            Connection = cn;
        }

        public SelectFilters SelectFilter
        {
            get { return m_SelectFilter; }
            set { m_SelectFilter = value; }
        }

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

        public int iBudget_id
        {
            get { return m_iBudget_id; }
            set { m_iBudget_id = value; }
        }

        public string TableName
        {
            get { return "jalrabexBudget"; }
        }

        public string sCompanyCode
        {
            get { return m_sCompanyCode; }
            set 
            { 
                m_sCompanyCode = value;
                // Every setter except sJobCode marks its field not-null on each assignment,
                // including assignments of null or empty strings.
                FieldToNotNull("sCompanyCode");
            }
        }

        public string sBudgetCode
        {
            get { return m_sBudgetCode; }
            set 
            { 
                m_sBudgetCode = value;
                FieldToNotNull("sBudgetCode");
            }
        }

        public string sBudgetPeriod
        {
            get { return m_sBudgetPeriod; }
            set 
            { 
                m_sBudgetPeriod = value;
                FieldToNotNull("sBudgetPeriod");
            }
        }

        public int iBudgetMonth
        {
            get { return m_iBudgetMonth; }
            set 
            { 
                m_iBudgetMonth = value;
                FieldToNotNull("iBudgetMonth");
            }
        }

        public string sJobCode
        {
            get { return m_sJobCode; }
            set 
            { 
                m_sJobCode = value;
                // A null, empty or all-whitespace job code marks the field null. Any other value
                // marks it not-null, so "  " and "" are treated the same.
                if (value == null || value.Trim() == "")
                    FieldToNull("sJobCode");
                else 
                    FieldToNotNull("sJobCode");
            }
        }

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

        public short iConcurrency_id
        {
            get { return m_iConcurrency_id; }
            set 
            { 
                m_iConcurrency_id = value;
                FieldToNotNull("iConcurrency_id");
            }
        }

        public virtual void LoadByPK(int iPK)
        {
            // Setting the filter and the id before SelectSQL is needed, because WhereFilterGet
            // reads both to build " WHERE iBudget_id = n".
            WhereFilter = WhereFilters.PrimaryKey;
            iBudget_id = iPK;

            m_DataSet = VALNOLIAUtility.getDataSet(SelectSQL(), Connection);
            m_TotalRows = m_DataSet.Tables[0].Rows.Count;

            // Only an exact single-row match points the index at row 0. No match gives -1, and
            // FillProperties still runs with that index.
            if (m_TotalRows == 1)
                iDataTableIndex = 0;
            else
                iDataTableIndex = -1;

            // Fill the Properties
            FillProperties();

        }
        
        public virtual void Insert()
        {
            // InsertSQL() first queries MAX(iBudget_id) on the same connection, so two database
            // round trips happen here.
            VALNOLIAUtility.ExecuteNonQuery(InsertSQL(),Connection);
        }

        public virtual void UpdateByPK(int iPK)
        {
            WhereFilter = WhereFilters.PrimaryKey;
            // This overwrites the object's id before UpdateSQL runs, so the statement updates row
            // iPK with whatever the other fields currently hold.
            iBudget_id = iPK;


            VALNOLIAUtility.ExecuteNonQuery(UpdateSQL(),Connection);
        }

        public virtual void DeleteByPK(int iPK)
        {
            WhereFilter = WhereFilters.PrimaryKey;
            iBudget_id = iPK;

            VALNOLIAUtility.ExecuteNonQuery(DeleteSQL(),Connection);
        }

        public virtual void Delete(bool isZeroRowsOK)
        {
            // The WHERE part comes from the current WhereFilter. With the default None, DeleteSQL
            // has no WHERE clause and covers the whole table.
            VALNOLIAUtility.ExecuteNonQuery(DeleteSQL(),Connection);
        }

        public void Open(bool isUseBuffer)
        {
            // The cursor is reset before loading, so a later Read starts at the first row.
            iDataTableIndex = 0;
            if (isUseBuffer)
                m_DataSet = VALNOLIAUtility.getDataSetBuffer(SelectSQL(),Connection);
            else
                m_DataSet = VALNOLIAUtility.getDataSet(SelectSQL(), Connection);


            m_TotalRows = m_DataSet.Tables[0].Rows.Count;
        }

        public bool Read()
        {
            // Example: with 3 rows, Read succeeds while the index is 0, 1 or 2, then fails at 3.
            // With 0 rows the limit is -1, so the first call already returns false.
            if (iDataTableIndex > m_DataSet.Tables[0].Rows.Count - 1)
                return false;

            FillProperties();

            // The fields are filled before the index moves on, so after Read returns true they
            // hold the row just read.
            iDataTableIndex++;
            return true;
        }

        public DataSet GetDataSet()
        {
            // This replaces the cached dataset but does not reset m_TotalRows or iDataTableIndex.
            m_DataSet = VALNOLIAUtility.getDataSet(SelectSQL(),Connection);
            return m_DataSet;
        }

        public override string SelectSQL()
        {
            switch(m_SelectFilter)
            {
                case SelectFilters.All:
                    return ("SELECT * FROM jalrabexBudget " + WhereFilterGet() + OrderByFilterGet());
                case SelectFilters.ISCDSelectCustom:
                    // The custom text is returned as it is, so the where and order-by filters are
                    // ignored in this case.
                    return (VALNOLIASelectCustom);
                default:
                    // Any value other than the two listed falls back to the same statement as All.
                    return ("SELECT * FROM jalrabexBudget " + WhereFilterGet() + OrderByFilterGet());
            }
        }

        public override string InsertSQL()
        {
            return InsertSQL(GetNewPrimaryKey());
        }

        public override string InsertSQL(SqlTransaction tr)
        {
            return InsertSQL(GetNewPrimaryKey(tr));
        }

        public override string InsertSQL(int iNextID)
        {

            // Sets the property rather than the field, so the concurrency column is marked
            // not-null as well.
            iConcurrency_id = 1;

            if (m_PKGenerate)
                m_iBudget_id = iNextID;

            string strSQL = "INSERT INTO jalrabexBudget (iBudget_id";
            strSQL += ", sCompanyCode";
            strSQL += ", sBudgetCode";
            strSQL += ", sBudgetPeriod";
            strSQL += ", iBudgetMonth";
            strSQL += ", sJobCode";
            strSQL += ", sInsert_id";
            strSQL += ", dtInsert_dt";
            strSQL += ", sLastUpdate_id";
            strSQL += ", dtLastUpdate_dt";
            strSQL += ", iConcurrency_id";

            // The key goes in as a bare number. Every other value goes through a typed
            // ...ToSQLCMDValue helper that is given its column name.
            strSQL += ") VALUES (" + m_iBudget_id;
            strSQL = strSQL + ", " + StringToSQLCMDValue("sCompanyCode",sCompanyCode);
            strSQL = strSQL + ", " + StringToSQLCMDValue("sBudgetCode",sBudgetCode);
            strSQL = strSQL + ", " + StringToSQLCMDValue("sBudgetPeriod",sBudgetPeriod);
            strSQL = strSQL + ", " + Int32ToSQLCMDValue("iBudgetMonth",iBudgetMonth);
            strSQL = strSQL + ", " + StringToSQLCMDValue("sJobCode",sJobCode);
            strSQL = strSQL + ", " + StringToSQLCMDValue("sInsert_id",sInsert_id);
            strSQL = strSQL + ", " + DateTimeToSQLCMDValue("dtInsert_dt",dtInsert_dt);
            strSQL = strSQL + ", " + StringToSQLCMDValue("sLastUpdate_id",sLastUpdate_id);
            strSQL = strSQL + ", " + DateTimeToSQLCMDValue("dtLastUpdate_dt",dtLastUpdate_dt);
            strSQL = strSQL + ", " + Int16ToSQLCMDValue("iConcurrency_id",iConcurrency_id);
            strSQL += ")";

            return strSQL;
        }

        public override string UpdateSQL()
        {
            // The value written is one more than the loaded one. For example, a row read with 3 is
            // written as 4. Building the statement twice raises it by two.
            iConcurrency_id += 1;

            string strSQL = "UPDATE jalrabexBudget SET ";
            strSQL = strSQL + "sCompanyCode = " + StringToSQLCMDValue("sCompanyCode",sCompanyCode) + ", ";
            strSQL = strSQL + "sBudgetCode = " + StringToSQLCMDValue("sBudgetCode",sBudgetCode) + ", ";
            strSQL = strSQL + "sBudgetPeriod = " + StringToSQLCMDValue("sBudgetPeriod",sBudgetPeriod) + ", ";
            strSQL = strSQL + "iBudgetMonth = " + Int32ToSQLCMDValue("iBudgetMonth",iBudgetMonth) + ", ";
            strSQL = strSQL + "sJobCode = " + StringToSQLCMDValue("sJobCode",sJobCode) + ", ";
            strSQL = strSQL + "sInsert_id = " + StringToSQLCMDValue("sInsert_id",sInsert_id) + ", ";
            strSQL = strSQL + "dtInsert_dt = " + DateTimeToSQLCMDValue("dtInsert_dt",dtInsert_dt) + ", ";
            strSQL = strSQL + "sLastUpdate_id = " + StringToSQLCMDValue("sLastUpdate_id",sLastUpdate_id) + ", ";
            strSQL = strSQL + "dtLastUpdate_dt = " + DateTimeToSQLCMDValue("dtLastUpdate_dt",dtLastUpdate_dt) + ", ";
            strSQL = strSQL + "iConcurrency_id = " + Int16ToSQLCMDValue("iConcurrency_id",iConcurrency_id) + ", ";

            // Drops the trailing ", " left by the last column before the WHERE clause is appended.
            strSQL = strSQL.Substring(0, strSQL.Length - 2) + WhereFilterGet();
            return strSQL;
        }

        public override string DeleteSQL()
        {
            string strSQL = "DELETE FROM jalrabexBudget ";
            strSQL = strSQL + WhereFilterGet();
            return strSQL;
        }

        public string WhereFilterGet()
        {
            switch(m_WhereFilter)
            {
                case WhereFilters.sCompanyCode:
                    // Each clause begins with a space because the callers append it directly after
                    // the table name or the SET list.
                    return (" WHERE sCompanyCode = '" + ConvertStringForSQL(sCompanyCode) + "'");

                case WhereFilters.FK_jalrabexBudget_jalrabexBudgetGrp:
                    return (" WHERE sBudgetCode = '" + ConvertStringForSQL(sBudgetCode) + "' AND sCompanyCode = '" + ConvertStringForSQL(sCompanyCode) + "'");

                case WhereFilters.PK_jalrabexBudget:
                    return (" WHERE iBudget_id = " + iBudget_id);

                case WhereFilters.IX_jalrabexBudget:
                    // All four values are compared with equality, so an empty sJobCode matches
                    // only rows whose job code is the empty string.
                    return (" WHERE sBudgetCode = '" + ConvertStringForSQL(sBudgetCode) + "' AND sBudgetPeriod = '" + ConvertStringForSQL(sBudgetPeriod) + "' AND sCompanyCode = '" + ConvertStringForSQL(sCompanyCode) + "' AND sJobCode = '" + ConvertStringForSQL(sJobCode) + "'");

                case WhereFilters.PrimaryKey:
                    return (" WHERE iBudget_id = " + iBudget_id);

                case WhereFilters.None:
                    return ("");

                case WhereFilters.ISCDWhereCustom:
                    // Only a single space is added here, so the custom text must supply its own
                    // WHERE keyword.
                    return (" " + VALNOLIAWhereCustom);

                default:
                    // An unlisted filter value yields a condition that is never true. Selects then
                    // return no rows, and updates and deletes change nothing.
                    return (" WHERE 0 = 1");

            }
        }

        public string OrderByFilterGet()
        {
            switch (m_OrderByFilter)
            {
                case OrderByFilters.sCompanyCode:
                    return (" ORDER BY sCompanyCode");

                case OrderByFilters.None:
                    return ("");

                case OrderByFilters.ISCDOrderByCustom:
                    // Unlike the where case, ORDER BY is supplied here, so the custom text holds
                    // only the column list.
                    return (" ORDER BY " + VALNOLIAOrderByCustom);

                default:
                    return ("");

            }
        }

        public int RowCount()
        {
            // This is the row count from the last LoadByPK or Open. It stays unchanged by Read or
            // GetDataSet.
            return m_TotalRows;
        }

        private void FillProperties()
        {
            // Null them all
            AllFieldToNull();

            // Load the Properties

            m_iBudget_id = FieldToInt32("iBudget_id");
            // The backing fields are assigned directly, so none of the property setters'
            // FieldToNotNull or FieldToNull calls run during a load.
            m_sCompanyCode = FieldToString("sCompanyCode");
            m_sBudgetCode = FieldToString("sBudgetCode");
            m_sBudgetPeriod = FieldToString("sBudgetPeriod");
            m_iBudgetMonth = FieldToInt32("iBudgetMonth");
            m_sJobCode = FieldToString("sJobCode");
            m_sInsert_id = FieldToString("sInsert_id");
            m_dtInsert_dt = FieldToDateTime("dtInsert_dt");
            m_sLastUpdate_id = FieldToString("sLastUpdate_id");
            m_dtLastUpdate_dt = FieldToDateTime("dtLastUpdate_dt");
            m_iConcurrency_id = FieldToInt16("iConcurrency_id");

        }
        
        public void SaveAsXML(XmlWriter xmlw) 
        {

            xmlw.WriteStartElement("Budget");

            // The key is written as an attribute of the Budget element, and every other field as a
            // child element. LoadFromXML expects exactly this layout.
            xmlw.WriteAttributeString("iBudget_id", m_iBudget_id.ToString());
            xmlw.WriteElementString("sCompanyCode", m_sCompanyCode);
            xmlw.WriteElementString("sBudgetCode", m_sBudgetCode);
            xmlw.WriteElementString("sBudgetPeriod", m_sBudgetPeriod);
            xmlw.WriteElementString("iBudgetMonth", m_iBudgetMonth.ToString());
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
            // The XmlNode indexer returns null for a missing child element, so each field read
            // here throws if its element is absent.
            iBudget_id = ConvertToInt32(xmlData.Attributes["iBudget_id"].Value);
            sCompanyCode = xmlData["sCompanyCode"].InnerText;
            sBudgetCode = xmlData["sBudgetCode"].InnerText;
            sBudgetPeriod = xmlData["sBudgetPeriod"].InnerText;
            iBudgetMonth = ConvertToInt32(xmlData["iBudgetMonth"].InnerText);
            // Assigning through the setters restores the null flags. An empty sJobCode element
            // marks the field null.
            sJobCode = xmlData["sJobCode"].InnerText;
            sInsert_id = xmlData["sInsert_id"].InnerText;
            dtInsert_dt = xmlData["dtInsert_dt"].InnerText;
            sLastUpdate_id = xmlData["sLastUpdate_id"].InnerText;
            dtLastUpdate_dt = xmlData["dtLastUpdate_dt"].InnerText;
            // Convert.ToInt16 throws for text that is not a number or is outside the short range.
            iConcurrency_id = Convert.ToInt16(xmlData["iConcurrency_id"].InnerText);
        }

        public int GetNewPrimaryKey()
        {
            string strSQL = "SELECT MAX(iBudget_id) FROM jalrabexBudget";

            // The next key is the current maximum plus one. For example, if the highest iBudget_id
            // is 41, the new row gets 42.
            return ConvertToInt32(VALNOLIAUtility.ExecuteScalar(strSQL,Connection)) + 1;
        }

        private int GetNewPrimaryKey(SqlTransaction tr)
        {
            string strSQL = "SELECT MAX(iBudget_id) FROM jalrabexBudget";

            // Runs the MAX query inside the caller's transaction rather than on Connection.
            return ConvertToInt32(VALNOLIAUtility.ExecuteScalar(strSQL, tr)) + 1;
        }

        public enum OrderByFilters
        {
            None = 0,
            /// <summary>
            /// Custom members use 255, which keeps them clear of the column-based values 1 to 4.
            /// </summary>
            ISCDOrderByCustom = 255,
            sCompanyCode = 1
        }


        public enum SelectFilters
        {
            All,
            ISCDSelectCustom = 255
        }

        /// <summary>
        /// PrimaryKey and PK_jalrabexBudget yield the same clause. The ByPK methods set PrimaryKey.
        /// </summary>
        public enum WhereFilters
        {
            None = 0,
            ISCDWhereCustom = 255,
            /// <summary>
            /// This is 256, outside the range used by the other members. It produces the same
            /// clause as PK_jalrabexBudget.
            /// </summary>
            PrimaryKey = 256,
            sCompanyCode = 1,
            FK_jalrabexBudget_jalrabexBudgetGrp = 2,
            PK_jalrabexBudget = 3,
            IX_jalrabexBudget = 4
        }
    }
}
