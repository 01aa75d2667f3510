/*
 * Reads and writes rows of jalrabexCost by building SQL text from its properties and filter
 * settings and running it through VALNOLIAUtility on the held Connection. WhereFilter and
 * OrderByFilter decide the clauses that SelectSQL, UpdateSQL and DeleteSQL append, so they are set
 * before those calls, and the ByPK methods set them for you. Open or LoadByPK loads m_DataSet, and
 * Read then steps iDataTableIndex through it, copying each row into the fields. Blank description
 * and remark values are reported to the base class through FieldToNull rather than FieldToNotNull.
 */
using System;
using System.Data;
using System.Xml;
using System.Data.SqlClient;
namespace JALRABEX.BusinessLayer
{
    public class CostDC : ISCDDC
    {
        public enum SelectFilters { All = 0, VALNOLIASelectCustom = 255 }
        /// <summary>
        /// sCostCode and IX_jalrabexCost produce the same clause, as do PK_jalrabexCost and
        /// PrimaryKey; a value with no case in WhereFilterGet matches no rows.
        /// </summary>
        public enum WhereFilters { sCostCode = 1, PK_jalrabexCost = 2, IX_jalrabexCost = 3, None = 0, VALNOLIAWhereCustom = 255, PrimaryKey = 256 }
        public enum OrderByFilters { sCostCode = 1, None = 0, VALNOLIAOrderByCustom = 255 }

        private CostDC.SelectFilters m_SelectFilter;
        private CostDC.WhereFilters m_WhereFilter;
        private CostDC.OrderByFilters m_OrderByFilter;

        public CostDC()
        {
            // Registers iCost_id as the key column with the base class.
            PKFields = new string[1] { "iCost_id" };
        }

        public CostDC(SqlConnection cn)
            : this()
        {
            Connection = cn;
        }

        public SelectFilters SelectFilter
        { 
            set { m_SelectFilter = value; } 
            get { return m_SelectFilter; }
        }
        public WhereFilters WhereFilter
        { 
            set { m_WhereFilter = value; } 
            get { return m_WhereFilter; }
        }
        public OrderByFilters OrderByFilter
        { 
            set { m_OrderByFilter = value; } 
            get { return m_OrderByFilter; }
        }


        /// <summary>
        /// On insert, true replaces m_iCost_id with MAX plus one; false keeps the key the caller
        /// set in iCost_id.
        /// </summary>
        private bool m_PKGenerate = true;
        public bool PKGenerate
        {
            set { m_PKGenerate = value; }
            get { return m_PKGenerate; }
        }

        private int m_iCost_id;

        public int iCost_id
        {
            // This plain setter does not call FieldToNotNull, unlike the column setters.
            set { m_iCost_id = value; }
            get { return m_iCost_id; }
        }

        public string TableName
        {
            get { return "jalrabexCost"; }
        }

        private string m_sCostCode = "";
        private string m_sCostDescription = "";
        private string m_sCostRemark = "";
        private string m_sInsert_id;

        public string sCostCode
        {
            set { m_sCostCode = value; FieldToNotNull("sCostCode"); }
            get { return m_sCostCode; }
        }
        public string sCostDescription
        {
            // A null, empty or all-space value calls FieldToNull, so "  " takes that path after
            // Trim; other text calls FieldToNotNull. The raw value is stored either way.
            set { m_sCostDescription = value; if (value == null || value.Trim() == "") FieldToNull("sCostDescription"); else FieldToNotNull("sCostDescription"); }
            get { return m_sCostDescription; }
        }
        public string sCostRemark
        {
            set { m_sCostRemark = value; if (value == null || value.Trim() == "") FieldToNull("sCostRemark"); else FieldToNotNull("sCostRemark"); }
            get { return m_sCostRemark; }
        }
        public string sInsert_id
        {
            set { m_sInsert_id = value; FieldToNotNull("sInsert_id"); }
            get { return m_sInsert_id; }
        }

        /// <summary>
        /// Dates stay as strings throughout: FieldToDateTime returns them and DateTimeToSQLCMDValue
        /// writes them.
        /// </summary>
        private string m_dtInsert_dt;
        private string m_sLastUpdate_id;
        private string m_dtLastUpdate_dt;
        private short m_iConcurrency_id;

        public string dtInsert_dt
        {
            set { m_dtInsert_dt = value; FieldToNotNull("dtInsert_dt"); }
            get { return m_dtInsert_dt; }
        }
        public string sLastUpdate_id
        {
            set { m_sLastUpdate_id = value; FieldToNotNull("sLastUpdate_id"); }
            get { return m_sLastUpdate_id; }
        }
        public string dtLastUpdate_dt
        {
            set { m_dtLastUpdate_dt = value; FieldToNotNull("dtLastUpdate_dt"); }
            get { return m_dtLastUpdate_dt; }
        }
        public short iConcurrency_id
        {
            set { m_iConcurrency_id = value; FieldToNotNull("iConcurrency_id"); }
            get { return m_iConcurrency_id; }
        }

        public virtual void LoadByPK(int iPK)
        {
            // SelectSQL reads both the filter and the key, so both are set before it runs; the
            // filter remains PrimaryKey afterwards.
            WhereFilter = WhereFilters.PrimaryKey;
            iCost_id = iPK;
            m_DataSet = VALNOLIAUtility.getDataSet(SelectSQL(), Connection);
            m_TotalRows = m_DataSet.Tables[0].Rows.Count;
            // Only a single match places the cursor on row 0; zero or several matches set it to -1
            // before FillProperties runs.
            if (m_TotalRows == 1)
                iDataTableIndex = 0;
            else
                iDataTableIndex = -1;
            FillProperties();
        }

        public virtual void Insert()
        {
            // InsertSQL fetches the next key with its own query on Connection before this
            // statement executes.
            VALNOLIAUtility.ExecuteNonQuery(InsertSQL(), Connection);
        }

        public virtual void UpdateByPK(int iPK)
        {
            WhereFilter = WhereFilters.PrimaryKey;
            iCost_id = iPK;
            // The update writes iConcurrency_id one higher than before this call, and the object
            // keeps that new value.
            VALNOLIAUtility.ExecuteNonQuery(UpdateSQL(), Connection);
        }

        public virtual void DeleteByPK(int iPK)
        {
            WhereFilter = WhereFilters.PrimaryKey;
            iCost_id = iPK;
            VALNOLIAUtility.ExecuteNonQuery(DeleteSQL(), Connection);
        }

        /// <summary>
        /// Removes the rows the current WhereFilter selects, so with None every row in jalrabexCost
        /// is deleted.
        /// </summary>
        public virtual void Delete(bool isZeroRowsOK)
        {
            VALNOLIAUtility.ExecuteNonQuery(DeleteSQL(), Connection);
        }
        
        public void Open(bool isUseBuffer)
        {
            // Starting at 0 lets the following Read calls walk the new result from its first row.
            iDataTableIndex = 0;
            if (isUseBuffer)
                m_DataSet = VALNOLIAUtility.getDataSetBuffer(SelectSQL(), Connection);
            else
                m_DataSet = VALNOLIAUtility.getDataSet(SelectSQL(), Connection);
            m_TotalRows = m_DataSet.Tables[0].Rows.Count;
        }
        
        public bool Read()
        {
            // Returns false once the index passes the last row, e.g. index 2 with 2 rows (2 > 1);
            // otherwise it fills the fields and then advances. m_DataSet must already be loaded by
            // Open, LoadByPK or GetDataSet.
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
        /// Gets the dataset for calling SelectSQL method. Sets the dataset to this object, and returns the dataset.
        /// </summary>
        /// <returns></returns>
        public DataSet GetDataSet()
        {
            m_DataSet = VALNOLIAUtility.getDataSet(SelectSQL(), Connection);
            return m_DataSet;
        }

        public override string SelectSQL()
        {
            // A custom select bypasses WhereFilterGet and OrderByFilterGet entirely.
            switch (m_SelectFilter)
            {
                case SelectFilters.VALNOLIASelectCustom:
                    return VALNOLIASelectCustom;
                case SelectFilters.All:
                    break;
            }
            // Example: WhereFilter PrimaryKey with iCost_id 7 and no order gives SELECT * FROM
            // jalrabexCost  WHERE iCost_id = 7.
            return "SELECT * FROM jalrabexCost " + WhereFilterGet() + OrderByFilterGet();
        }
        public override string InsertSQL()
        {
            return InsertSQL(GetNewPrimaryKey());
        }
        public override string InsertSQL(SqlTransaction tr)
        {
            // The MAX query runs on the given transaction, so it sees that transaction's
            // uncommitted rows.
            return InsertSQL(GetNewPrimaryKey(tr));
        }
        public override string InsertSQL(int iNextID)
        {
            // New rows always start at 1, overwriting any value set earlier.
            iConcurrency_id = 1;
            if (m_PKGenerate)
                m_iCost_id = iNextID;
            string sSQL = "INSERT INTO jalrabexCost (iCost_id";
            sSQL += ", sCostCode";
            sSQL += ", sCostDescription";
            sSQL += ", sCostRemark";
            sSQL += ", sInsert_id";
            sSQL += ", dtInsert_dt";
            sSQL += ", sLastUpdate_id";
            sSQL += ", dtLastUpdate_dt";
            sSQL += ", iConcurrency_id";
            // The key is concatenated as a number; every other column goes through a typed helper
            // that also receives the column name.
            sSQL += ") VALUES (" + m_iCost_id;
            sSQL += ", " + StringToSQLCMDValue("sCostCode", sCostCode);
            sSQL += ", " + StringToSQLCMDValue("sCostDescription", sCostDescription);
            sSQL += ", " + StringToSQLCMDValue("sCostRemark", sCostRemark);
            sSQL += ", " + StringToSQLCMDValue("sInsert_id", sInsert_id);
            sSQL += ", " + DateTimeToSQLCMDValue("dtInsert_dt", dtInsert_dt);
            sSQL += ", " + StringToSQLCMDValue("sLastUpdate_id", sLastUpdate_id);
            sSQL += ", " + DateTimeToSQLCMDValue("dtLastUpdate_dt", dtLastUpdate_dt);
            sSQL += ", " + Int16ToSQLCMDValue("iConcurrency_id", iConcurrency_id);
            sSQL += ")";
            return sSQL;
        }
        public override string UpdateSQL()
        {
            // Raised before building the SET list, so a row loaded with 5 is written as 6; calling
            // UpdateSQL twice raises it twice.
            iConcurrency_id += 1;
            string sSQL = "UPDATE jalrabexCost SET ";
            sSQL += "sCostCode = " + StringToSQLCMDValue("sCostCode", sCostCode) + ", ";
            sSQL += "sCostDescription = " + StringToSQLCMDValue("sCostDescription", sCostDescription) + ", ";
            sSQL += "sCostRemark = " + StringToSQLCMDValue("sCostRemark", sCostRemark) + ", ";
            sSQL += "sInsert_id = " + StringToSQLCMDValue("sInsert_id", sInsert_id) + ", ";
            sSQL += "dtInsert_dt = " + DateTimeToSQLCMDValue("dtInsert_dt", dtInsert_dt) + ", ";
            sSQL += "sLastUpdate_id = " + StringToSQLCMDValue("sLastUpdate_id", sLastUpdate_id) + ", ";
            sSQL += "dtLastUpdate_dt = " + DateTimeToSQLCMDValue("dtLastUpdate_dt", dtLastUpdate_dt) + ", ";
            sSQL += "iConcurrency_id = " + Int16ToSQLCMDValue("iConcurrency_id", iConcurrency_id) + ", ";
            // Removes the final ", " left by the last SET item, then adds the WHERE clause chosen
            // by WhereFilter.
            sSQL = sSQL.Substring(0, sSQL.Length - 2) + WhereFilterGet();
            return sSQL;
        }
        public override string DeleteSQL()
        {
            string sSQL = "DELETE FROM jalrabexCost ";
            // Ordering does not apply to a delete, so only the WHERE piece is added.
            sSQL += WhereFilterGet();
            return sSQL;
        }
        public string WhereFilterGet()
        {
            switch (m_WhereFilter)
            {
                case WhereFilters.sCostCode:
                    // The code is escaped with ConvertStringForSQL and quoted, e.g. code C1 gives
                    // WHERE sCostCode = 'C1'.
                    return " WHERE sCostCode = '" + ConvertStringForSQL(sCostCode) + "'";
                case WhereFilters.PK_jalrabexCost:
                    return " WHERE iCost_id = " + iCost_id;
                case WhereFilters.IX_jalrabexCost:
                    return " WHERE sCostCode = '" + ConvertStringForSQL(sCostCode) + "'";
                case WhereFilters.VALNOLIAWhereCustom:
                    // The custom text follows one space and must include its own WHERE keyword.
                    return " " + VALNOLIAWhereCustom;
                case WhereFilters.PrimaryKey:
                    return " WHERE iCost_id = " + iCost_id;
                case WhereFilters.None:
                    return "";
            }
            // The fallback keeps select, update and delete from touching any row when the filter
            // has no case.
            return " WHERE 0 = 1";
        }
        public string OrderByFilterGet()
        {
            switch (m_OrderByFilter)
            {
                case OrderByFilters.sCostCode:
                    return " ORDER BY sCostCode";
                case OrderByFilters.VALNOLIAOrderByCustom:
                    // Only the ordering columns come from the custom text, and ORDER BY is
                    // prefixed here.
                    return " ORDER BY " + VALNOLIAOrderByCustom;
                case OrderByFilters.None:
                    break;
            }
            return "";
        }
        public int RowCount()
        {
            // Reflects the last LoadByPK or Open; GetDataSet does not update it.
            return m_TotalRows;
        }
        private void FillProperties()
        {
            // After AllFieldToNull the fields are assigned directly, so none of the setters'
            // FieldToNull or FieldToNotNull calls happen here.
            AllFieldToNull();
            m_iCost_id = FieldToInt32("iCost_id");
            m_sCostCode = FieldToString("sCostCode");
            m_sCostDescription = FieldToString("sCostDescription");
            m_sCostRemark = FieldToString("sCostRemark");
            m_sInsert_id = FieldToString("sInsert_id");
            m_dtInsert_dt = FieldToDateTime("dtInsert_dt");
            m_sLastUpdate_id = FieldToString("sLastUpdate_id");
            m_dtLastUpdate_dt = FieldToDateTime("dtLastUpdate_dt");
            m_iConcurrency_id = FieldToInt16("iConcurrency_id");
        }
        public void SaveAsXML(XmlWriter xmlw)
        {
            xmlw.WriteStartElement("Cost");
            // The key becomes an attribute and the other columns become child elements, matching
            // what LoadFromXML reads.
            xmlw.WriteAttributeString("iCost_id", m_iCost_id.ToString());
            xmlw.WriteElementString("sCostCode", m_sCostCode);
            xmlw.WriteElementString("sCostDescription", m_sCostDescription);
            xmlw.WriteElementString("sCostRemark", m_sCostRemark);
            xmlw.WriteElementString("sInsert_id", m_sInsert_id);
            xmlw.WriteElementString("dtInsert_dt", m_dtInsert_dt);
            xmlw.WriteElementString("sLastUpdate_id", m_sLastUpdate_id);
            xmlw.WriteElementString("dtLastUpdate_dt", m_dtLastUpdate_dt);
            xmlw.WriteElementString("iConcurrency_id", m_iConcurrency_id.ToString());
            xmlw.WriteEndElement();
        }
        public void LoadFromXML(XmlNode xmlData)
        {
            // Values go through the setters, so an empty description or remark element calls
            // FieldToNull; a missing element makes the indexer return null and the InnerText read
            // throw.
            iCost_id = ConvertToInt32(xmlData.Attributes["iCost_id"].Value);
            sCostCode = xmlData["sCostCode"].InnerText;
            sCostDescription = xmlData["sCostDescription"].InnerText;
            sCostRemark = xmlData["sCostRemark"].InnerText;
            sInsert_id = xmlData["sInsert_id"].InnerText;
            dtInsert_dt = xmlData["dtInsert_dt"].InnerText;
            sLastUpdate_id = xmlData["sLastUpdate_id"].InnerText;
            dtLastUpdate_dt = xmlData["dtLastUpdate_dt"].InnerText;
            iConcurrency_id = Convert.ToInt16(xmlData["iConcurrency_id"].InnerText);
        }
        public int GetNewPrimaryKey()
        {
            string sSQL = "SELECT MAX(iCost_id) FROM jalrabexCost";
            // Returns the largest key plus one, e.g. 12 gives 13; for an empty table MAX gives
            // NULL, and the result then rests on ConvertToInt32.
            return ConvertToInt32(VALNOLIAUtility.ExecuteScalar(sSQL, Connection)) + 1;
        }
        private int GetNewPrimaryKey(SqlTransaction tr)
        {
            string sSQL = "SELECT MAX(iCost_id) FROM jalrabexCost";
            return ConvertToInt32(VALNOLIAUtility.ExecuteScalar(sSQL, tr)) + 1;
        }
    }
}
