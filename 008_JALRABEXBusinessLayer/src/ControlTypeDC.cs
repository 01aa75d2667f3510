/*
 * Maps one row of the jalrabexControlType table onto properties and builds the SQL text to read,
 * insert, update and delete it, running that text through VALNOLIAUtility on the held Connection.
 * The three filter properties choose the WHERE and ORDER BY pieces that SelectSQL, UpdateSQL and
 * DeleteSQL append, so set them before calling those methods. Reading works as a cursor: Open or
 * LoadByPK fills m_DataSet, and Read or FillProperties copies the row at iDataTableIndex into the
 * backing fields. SaveAsXML and LoadFromXML move the same fields to and from one XML element.
 */
using System;
using System.Data;
using System.Xml;
using System.Data.SqlClient;
namespace JALRABEX.BusinessLayer
{
    public class ControlTypeDC : ISCDDC
    {
        /// <summary>
        /// With VALNOLIASelectCustom, SelectSQL returns the VALNOLIASelectCustom text as the whole
        /// statement; All builds SELECT * with the WHERE and ORDER BY pieces.
        /// </summary>
        public enum SelectFilters { All = 0, VALNOLIASelectCustom = 255 }
        /// <summary>
        /// Each value picks a case in WhereFilterGet; PK_jalrabexControlType and PrimaryKey give
        /// the same iCtrl_id test, and a value with no case gives a clause that matches no rows.
        /// </summary>
        public enum WhereFilters { sCompanyCode = 1, PK_jalrabexControlType = 2, IX_jalrabexControlType = 3, None = 0, VALNOLIAWhereCustom = 255, PrimaryKey = 256 }
        public enum OrderByFilters { sCompanyCode = 1, None = 0, VALNOLIAOrderByCustom = 255 }

        private ControlTypeDC.SelectFilters m_SelectFilter;
        private ControlTypeDC.WhereFilters m_WhereFilter;
        private ControlTypeDC.OrderByFilters m_OrderByFilter;

        public ControlTypeDC()
        {
            // Names the key column for the base class; the key value itself is kept in m_iCtrl_id.
            PKFields = new string[1] { "iCtrl_id" };
        }

        public ControlTypeDC(SqlConnection cn)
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
        /// When true, InsertSQL overwrites m_iCtrl_id with the generated key; set it to false to
        /// insert with a key already placed in iCtrl_id.
        /// </summary>
        private bool m_PKGenerate = true;
        public bool PKGenerate
        {
            set { m_PKGenerate = value; }
            get { return m_PKGenerate; }
        }

        private int m_iCtrl_id;

        /// <summary>
        /// Unlike the column setters below, this setter does not call FieldToNotNull.
        /// </summary>
        public int iCtrl_id
        {
            set { m_iCtrl_id = value; }
            get { return m_iCtrl_id; }
        }

        public string TableName
        {
            get { return "jalrabexControlType"; }
        }

        private string m_sCompanyCode = "";
        private string m_sUserId = "";
        private string m_sDocuName = "";
        private string m_sCtrlName = "";
        private string m_sCtrlType = "";
        private string m_sInsert_id;

        public string sCompanyCode
        {
            // Each column setter also calls FieldToNotNull with its column name; FillProperties
            // writes the fields directly and skips these calls.
            set { m_sCompanyCode = value; FieldToNotNull("sCompanyCode"); }
            get { return m_sCompanyCode; }
        }
        public string sUserId
        {
            set { m_sUserId = value; FieldToNotNull("sUserId"); }
            get { return m_sUserId; }
        }
        public string sDocuName
        {
            set { m_sDocuName = value; FieldToNotNull("sDocuName"); }
            get { return m_sDocuName; }
        }
        public string sCtrlName
        {
            set { m_sCtrlName = value; FieldToNotNull("sCtrlName"); }
            get { return m_sCtrlName; }
        }
        public string sCtrlType
        {
            set { m_sCtrlType = value; FieldToNotNull("sCtrlType"); }
            get { return m_sCtrlType; }
        }
        public string sInsert_id
        {
            set { m_sInsert_id = value; FieldToNotNull("sInsert_id"); }
            get { return m_sInsert_id; }
        }

        /// <summary>
        /// Date columns are kept as strings, both when read through FieldToDateTime and when
        /// written through DateTimeToSQLCMDValue.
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
            // The filter and key are set first because SelectSQL reads both; WhereFilter stays at
            // PrimaryKey for later calls on this object.
            WhereFilter = WhereFilters.PrimaryKey;
            iCtrl_id = iPK;
            m_DataSet = VALNOLIAUtility.getDataSet(SelectSQL(), Connection);
            m_TotalRows = m_DataSet.Tables[0].Rows.Count;
            // Exactly one matching row points the index at row 0 for FillProperties; zero rows or
            // more than one leave it at -1.
            if (m_TotalRows == 1)
                iDataTableIndex = 0;
            else
                iDataTableIndex = -1;
            FillProperties();
        }

        public virtual void Insert()
        {
            // InsertSQL runs a MAX(iCtrl_id) query on the same connection before this insert
            // executes, so two database calls are made.
            VALNOLIAUtility.ExecuteNonQuery(InsertSQL(), Connection);
        }

        public virtual void UpdateByPK(int iPK)
        {
            WhereFilter = WhereFilters.PrimaryKey;
            iCtrl_id = iPK;
            // UpdateSQL raises iConcurrency_id as a side effect, so afterwards the object holds
            // the value that was just written.
            VALNOLIAUtility.ExecuteNonQuery(UpdateSQL(), Connection);
        }

        public virtual void DeleteByPK(int iPK)
        {
            WhereFilter = WhereFilters.PrimaryKey;
            iCtrl_id = iPK;
            VALNOLIAUtility.ExecuteNonQuery(DeleteSQL(), Connection);
        }

        /// <summary>
        /// Deletes whatever the current WhereFilter selects; with WhereFilters.None the statement
        /// has no WHERE and covers the whole table.
        /// </summary>
        public virtual void Delete(bool isZeroRowsOK)
        {
            VALNOLIAUtility.ExecuteNonQuery(DeleteSQL(), Connection);
        }
        
        public void Open(bool isUseBuffer)
        {
            // Resets the cursor so that the next Read returns the first row of the new result.
            iDataTableIndex = 0;
            if (isUseBuffer)
                m_DataSet = VALNOLIAUtility.getDataSetBuffer(SelectSQL(), Connection);
            else
                m_DataSet = VALNOLIAUtility.getDataSet(SelectSQL(), Connection);
            m_TotalRows = m_DataSet.Tables[0].Rows.Count;
        }
        
        public bool Read()
        {
            // With 3 rows the index goes 0, 1, 2 and each call fills the fields and returns true;
            // at index 3 the test 3 > 2 returns false. Open must run first, since m_DataSet is
            // read here.
            if (iDataTableIndex > m_DataSet.Tables[0].Rows.Count - 1)
                return false;
            else
            {
                FillProperties();
                // The index advances after filling, so the fields describe the row just passed.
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
            // A custom select is returned as it is, without the WHERE or ORDER BY pieces.
            switch (m_SelectFilter)
            {
                case SelectFilters.VALNOLIASelectCustom:
                    return VALNOLIASelectCustom;
                case SelectFilters.All:
                    break;
            }
            // Example: WhereFilter sCompanyCode with value A and OrderByFilter sCompanyCode give
            // SELECT * FROM jalrabexControlType  WHERE sCompanyCode = 'A' ORDER BY sCompanyCode.
            return "SELECT * FROM jalrabexControlType " + WhereFilterGet() + OrderByFilterGet();
        }
        public override string InsertSQL()
        {
            return InsertSQL(GetNewPrimaryKey());
        }
        public override string InsertSQL(SqlTransaction tr)
        {
            // The next key is read through the transaction, so the MAX query runs inside the same
            // transaction as the caller's insert.
            return InsertSQL(GetNewPrimaryKey(tr));
        }
        public override string InsertSQL(int iNextID)
        {
            // Every new row starts at concurrency 1; UpdateSQL counts up from there.
            iConcurrency_id = 1;
            // Example: with PKGenerate true and a current MAX of 41, iNextID is 42, and it stays
            // in iCtrl_id after the call.
            if (m_PKGenerate)
                m_iCtrl_id = iNextID;
            string sSQL = "INSERT INTO jalrabexControlType (iCtrl_id";
            sSQL += ", sCompanyCode";
            sSQL += ", sUserId";
            sSQL += ", sDocuName";
            sSQL += ", sCtrlName";
            sSQL += ", sCtrlType";
            sSQL += ", sInsert_id";
            sSQL += ", dtInsert_dt";
            sSQL += ", sLastUpdate_id";
            sSQL += ", dtLastUpdate_dt";
            sSQL += ", iConcurrency_id";
            // The key is appended as a bare number; the other values go through the typed
            // ToSQLCMDValue helpers, which receive the column name as well as the value.
            sSQL += ") VALUES (" + m_iCtrl_id;
            sSQL += ", " + StringToSQLCMDValue("sCompanyCode", sCompanyCode);
            sSQL += ", " + StringToSQLCMDValue("sUserId", sUserId);
            sSQL += ", " + StringToSQLCMDValue("sDocuName", sDocuName);
            sSQL += ", " + StringToSQLCMDValue("sCtrlName", sCtrlName);
            sSQL += ", " + StringToSQLCMDValue("sCtrlType", sCtrlType);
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
            // Raised before the SET list is built, so a row read with 3 is written with 4; each
            // call raises it again, even if the statement is never run.
            iConcurrency_id += 1;
            string sSQL = "UPDATE jalrabexControlType SET ";
            sSQL += "sCompanyCode = " + StringToSQLCMDValue("sCompanyCode", sCompanyCode) + ", ";
            sSQL += "sUserId = " + StringToSQLCMDValue("sUserId", sUserId) + ", ";
            sSQL += "sDocuName = " + StringToSQLCMDValue("sDocuName", sDocuName) + ", ";
            sSQL += "sCtrlName = " + StringToSQLCMDValue("sCtrlName", sCtrlName) + ", ";
            sSQL += "sCtrlType = " + StringToSQLCMDValue("sCtrlType", sCtrlType) + ", ";
            sSQL += "sInsert_id = " + StringToSQLCMDValue("sInsert_id", sInsert_id) + ", ";
            sSQL += "dtInsert_dt = " + DateTimeToSQLCMDValue("dtInsert_dt", dtInsert_dt) + ", ";
            sSQL += "sLastUpdate_id = " + StringToSQLCMDValue("sLastUpdate_id", sLastUpdate_id) + ", ";
            sSQL += "dtLastUpdate_dt = " + DateTimeToSQLCMDValue("dtLastUpdate_dt", dtLastUpdate_dt) + ", ";
            sSQL += "iConcurrency_id = " + Int16ToSQLCMDValue("iConcurrency_id", iConcurrency_id) + ", ";
            // Cuts the trailing comma and space left by the last SET item, then appends the WHERE
            // clause.
            sSQL = sSQL.Substring(0, sSQL.Length - 2) + WhereFilterGet();
            return sSQL;
        }
        public override string DeleteSQL()
        {
            string sSQL = "DELETE FROM jalrabexControlType ";
            // Only the WHERE piece applies here; there is no ORDER BY.
            sSQL += WhereFilterGet();
            return sSQL;
        }
        public string WhereFilterGet()
        {
            switch (m_WhereFilter)
            {
                case WhereFilters.sCompanyCode:
                    // String values pass through ConvertStringForSQL and are wrapped in single
                    // quotes; numeric keys are appended directly.
                    return " WHERE sCompanyCode = '" + ConvertStringForSQL(sCompanyCode) + "'";
                case WhereFilters.PK_jalrabexControlType:
                    return " WHERE iCtrl_id = " + iCtrl_id;
                case WhereFilters.IX_jalrabexControlType:
                    // Matches the four columns sCompanyCode, sCtrlName, sDocuName and sUserId
                    // together, each taken from the current property value.
                    return " WHERE sCompanyCode = '" + ConvertStringForSQL(sCompanyCode) + "' AND sCtrlName = '" + ConvertStringForSQL(sCtrlName) + "' AND sDocuName = '" + ConvertStringForSQL(sDocuName) + "' AND sUserId = '" + ConvertStringForSQL(sUserId) + "'";
                case WhereFilters.VALNOLIAWhereCustom:
                    // The custom text is appended after one space and must carry its own WHERE
                    // keyword.
                    return " " + VALNOLIAWhereCustom;
                case WhereFilters.PrimaryKey:
                    return " WHERE iCtrl_id = " + iCtrl_id;
                case WhereFilters.None:
                    return "";
            }
            // Reached only for enum values without a case; the false test keeps a select, update
            // or delete from touching any row.
            return " WHERE 0 = 1";
        }
        public string OrderByFilterGet()
        {
            switch (m_OrderByFilter)
            {
                case OrderByFilters.sCompanyCode:
                    return " ORDER BY sCompanyCode";
                case OrderByFilters.VALNOLIAOrderByCustom:
                    // The custom text supplies only the column list, since ORDER BY is added here,
                    // unlike the custom WHERE.
                    return " ORDER BY " + VALNOLIAOrderByCustom;
                case OrderByFilters.None:
                    break;
            }
            return "";
        }
        public int RowCount()
        {
            // Row count from the last LoadByPK or Open; GetDataSet does not change it.
            return m_TotalRows;
        }
        private void FillProperties()
        {
            // AllFieldToNull runs first, then the backing fields are written directly, so the
            // setters' FieldToNotNull calls do not run.
            AllFieldToNull();
            m_iCtrl_id = FieldToInt32("iCtrl_id");
            m_sCompanyCode = FieldToString("sCompanyCode");
            m_sUserId = FieldToString("sUserId");
            m_sDocuName = FieldToString("sDocuName");
            m_sCtrlName = FieldToString("sCtrlName");
            m_sCtrlType = FieldToString("sCtrlType");
            m_sInsert_id = FieldToString("sInsert_id");
            m_dtInsert_dt = FieldToDateTime("dtInsert_dt");
            m_sLastUpdate_id = FieldToString("sLastUpdate_id");
            m_dtLastUpdate_dt = FieldToDateTime("dtLastUpdate_dt");
            m_iConcurrency_id = FieldToInt16("iConcurrency_id");
        }
        public void SaveAsXML(XmlWriter xmlw)
        {
            xmlw.WriteStartElement("ControlType");
            // The key is written as an attribute and every other column as a child element, the
            // shape that LoadFromXML reads back.
            xmlw.WriteAttributeString("iCtrl_id", m_iCtrl_id.ToString());
            xmlw.WriteElementString("sCompanyCode", m_sCompanyCode);
            xmlw.WriteElementString("sUserId", m_sUserId);
            xmlw.WriteElementString("sDocuName", m_sDocuName);
            xmlw.WriteElementString("sCtrlName", m_sCtrlName);
            xmlw.WriteElementString("sCtrlType", m_sCtrlType);
            xmlw.WriteElementString("sInsert_id", m_sInsert_id);
            xmlw.WriteElementString("dtInsert_dt", m_dtInsert_dt);
            xmlw.WriteElementString("sLastUpdate_id", m_sLastUpdate_id);
            xmlw.WriteElementString("dtLastUpdate_dt", m_dtLastUpdate_dt);
            xmlw.WriteElementString("iConcurrency_id", m_iConcurrency_id.ToString());
            xmlw.WriteEndElement();
        }
        public void LoadFromXML(XmlNode xmlData)
        {
            // Assigns through the properties, so each column setter runs; a missing child element
            // makes the indexer return null and the InnerText read throw, and non-numeric
            // concurrency text makes Convert.ToInt16 throw.
            iCtrl_id = ConvertToInt32(xmlData.Attributes["iCtrl_id"].Value);
            sCompanyCode = xmlData["sCompanyCode"].InnerText;
            sUserId = xmlData["sUserId"].InnerText;
            sDocuName = xmlData["sDocuName"].InnerText;
            sCtrlName = xmlData["sCtrlName"].InnerText;
            sCtrlType = xmlData["sCtrlType"].InnerText;
            sInsert_id = xmlData["sInsert_id"].InnerText;
            dtInsert_dt = xmlData["dtInsert_dt"].InnerText;
            sLastUpdate_id = xmlData["sLastUpdate_id"].InnerText;
            dtLastUpdate_dt = xmlData["dtLastUpdate_dt"].InnerText;
            iConcurrency_id = Convert.ToInt16(xmlData["iConcurrency_id"].InnerText);
        }
        public int GetNewPrimaryKey()
        {
            string sSQL = "SELECT MAX(iCtrl_id) FROM jalrabexControlType";
            // The next key is the current maximum plus one, so a MAX of 41 gives 42; on an empty
            // table MAX returns NULL, and the result then depends on ConvertToInt32.
            return ConvertToInt32(VALNOLIAUtility.ExecuteScalar(sSQL, Connection)) + 1;
        }
        private int GetNewPrimaryKey(SqlTransaction tr)
        {
            string sSQL = "SELECT MAX(iCtrl_id) FROM jalrabexControlType";
            return ConvertToInt32(VALNOLIAUtility.ExecuteScalar(sSQL, tr)) + 1;
        }
    }
}
