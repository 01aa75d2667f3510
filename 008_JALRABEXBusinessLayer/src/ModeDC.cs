/*
 * Maps rows of the jalrabexMode table to fields and builds the SQL text that reads, inserts,
 * updates and deletes them, then runs that text through VALNOLIAUtility on the held connection.
 * The three filter enums choose the WHERE and ORDER BY clauses that SelectSQL, UpdateSQL and
 * DeleteSQL append, so a caller sets a filter and the fields it uses before running a command.
 * Reads set m_DataSet and iDataTableIndex, then FillProperties copies the columns into the fields.
 * LoadByPK loads one row, while Open followed by repeated Read calls walks every matched row.
 * Inserts take MAX(iMode_id)+1 as the key, and each UpdateSQL call raises the concurrency counter
 * by one.
 */
namespace JALRABEX.BusinessLayer
{
    #region AutoGen

    using System;
    using System.Data;
    using System.Data.SqlClient;
  using System.Xml;

    public class ModeDC : ISCDDC
    {
        #region Enumerators

        /// <summary>
        /// OrderByFilterGet reads this value; 255 switches it to the caller's VALNOLIAOrderByCustom
        /// text.
        /// </summary>
        public enum OrderByFilters
        {
            sModeCode = 1, 
            None = 0,
            VALNOLIAOrderByCustom = 255
        }

        public enum SelectFilters
        {
            All, 
            VALNOLIASelectCustom = 255
        }

        /// <summary>
        /// WhereFilterGet turns each value into a WHERE clause. PK_jalrabexMode and PrimaryKey give
        /// the same clause on iMode_id, and sModeCode and IX_jalrabexMode give the same clause on
        /// sModeCode.
        /// </summary>
        public enum WhereFilters
        {
            sModeCode = 1, 
            FK_jalrabexMode_jalrabexChart = 2, 
            FK_jalrabexModeCharges_jalrabexChart = 3, 
            PK_jalrabexMode = 4, 
            IX_jalrabexMode = 5, 
            None = 0,
            VALNOLIAWhereCustom = 255, 
            PrimaryKey = 256
        }

        #endregion

        #region Local Members

        /// <summary>
        /// When false, InsertSQL(int) keeps the iMode_id already set and does not use the generated
        /// key.
        /// </summary>
        private bool m_PKGenerate = true;
        private SelectFilters m_SelectFilter;
        private WhereFilters m_WhereFilter;
        private OrderByFilters m_OrderByFilter;

        private int m_iMode_id;
        private String m_sModeCode = "";
        private String m_sCompanyCode = "";
        private String m_sModeType = "";
        private String m_sModeDescription = "";
        private String m_sChartBank = "";
        private String m_sChartCharges = "";
        private bool m_isModeCheque;
        private String m_sInsert_id;
        private String m_dtInsert_dt;
        private String m_sLastUpdate_id;
        private String m_dtLastUpdate_dt;
        private short m_iConcurrency_id;

        #endregion

        #region Properties

        public ModeDC()
        {
            // Lists the single key column, iMode_id, in the PKFields array.
            PKFields = new String[1];

            PKFields[0] = "iMode_id";
        }

        public ModeDC(SqlConnection cn) : this()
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

        public int iMode_id
        {
            get { return m_iMode_id; }

            set { m_iMode_id = value; }
        }


        public String TableName
        {
            get { return "jalrabexMode"; }
        }

        /// <summary>
        /// This setter always calls FieldToNotNull, even for an empty or null value. sChartBank,
        /// isModeCheque and the audit fields below follow the same rule.
        /// </summary>
        public String sModeCode
        {
            get { return m_sModeCode; }
            set
            {
                m_sModeCode = value;

                FieldToNotNull("sModeCode");
            }
        }

        public String sCompanyCode
        {
            get { return m_sCompanyCode; }
            set
            {
                m_sCompanyCode = value;

                // A value that is null or only whitespace, such as "  ", goes to FieldToNull. Any
                // other value goes to FieldToNotNull. sModeType, sModeDescription and
                // sChartCharges use the same test.
                if (value == null || value.Trim() == "")
                    FieldToNull("sCompanyCode");
                else
                    FieldToNotNull("sCompanyCode");
            }
        }

        public String sModeType
        {
            get { return m_sModeType; }
            set
            {
                m_sModeType = value;

                if (value == null || value.Trim() == "")
                    FieldToNull("sModeType");
                else
                    FieldToNotNull("sModeType");
            }
        }

        public String sModeDescription
        {
            get { return m_sModeDescription; }
            set
            {
                m_sModeDescription = value;

                if (value == null || value.Trim() == "")
                    FieldToNull("sModeDescription");
                else
                    FieldToNotNull("sModeDescription");
            }
        }

        public String sChartBank
        {
            get { return m_sChartBank; }
            set
            {
                m_sChartBank = value;

                FieldToNotNull("sChartBank");
            }
        }

        public String sChartCharges
        {
            get { return m_sChartCharges; }
            set
            {
                m_sChartCharges = value;

                if (value == null || value.Trim() == "")
                    FieldToNull("sChartCharges");
                else
                    FieldToNotNull("sChartCharges");
            }
        }

        public bool isModeCheque
        {
            get { return m_isModeCheque; }
            set
            {
                m_isModeCheque = value;

                FieldToNotNull("isModeCheque");
            }
        }

        public String sInsert_id
        {
            get { return m_sInsert_id; }
            set
            {
                m_sInsert_id = value;

                FieldToNotNull("sInsert_id");
            }
        }

        public String dtInsert_dt
        {
            get { return m_dtInsert_dt; }
            set
            {
                m_dtInsert_dt = value;

                FieldToNotNull("dtInsert_dt");
            }
        }

        public String sLastUpdate_id
        {
            get { return m_sLastUpdate_id; }
            set
            {
                m_sLastUpdate_id = value;

                FieldToNotNull("sLastUpdate_id");
            }
        }

        public String dtLastUpdate_dt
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

        #endregion

        #region Methods

        /// <summary>
        /// Sets WhereFilter to PrimaryKey and overwrites iMode_id, so any filter set earlier is
        /// lost after this call.
        /// </summary>
        public virtual void LoadByPK(int iPK)
        {
            WhereFilter = WhereFilters.PrimaryKey;
            iMode_id = iPK;

            m_DataSet = VALNOLIAUtility.getDataSet(SelectSQL(), Connection);

            m_TotalRows = m_DataSet.Tables[0].Rows.Count;

            // The index is 0 only when exactly one row matched. With zero rows, or with several,
            // it is -1, and FillProperties still runs below.
            if (m_TotalRows == 1)
                iDataTableIndex = 0;
            else
                iDataTableIndex = -1;

            FillProperties();
        }

        public virtual void Insert()
        {
            VALNOLIAUtility.ExecuteNonQuery(InsertSQL(), Connection);
        }

        /// <summary>
        /// Changes WhereFilter and iMode_id in the same way as LoadByPK. The other fields must
        /// already hold the values to write, since UpdateSQL copies every column from them.
        /// </summary>
        public virtual void UpdateByPK(int iPK)
        {
            WhereFilter = WhereFilters.PrimaryKey;
            iMode_id = iPK;

            VALNOLIAUtility.ExecuteNonQuery(UpdateSQL(), Connection);
        }

        public virtual void DeleteByPK(int iPK)
        {
            WhereFilter = WhereFilters.PrimaryKey;
            iMode_id = iPK;

            VALNOLIAUtility.ExecuteNonQuery(DeleteSQL(), Connection);
        }

        /// <summary>
        /// Uses whatever WhereFilter is current. With None the statement has no WHERE clause and
        /// applies to every row.
        /// </summary>
        public virtual void Delete(bool isZeroRowsOK)
        {
            VALNOLIAUtility.ExecuteNonQuery(DeleteSQL(), Connection);
        }

        /// <summary>
        /// Starts a row walk: after this, each Read call moves forward by one row. isUseBuffer
        /// chooses getDataSetBuffer instead of getDataSet.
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
        /// Needs m_DataSet to have been set first by Open, LoadByPK or GetDataSet.
        /// </summary>
        public Boolean Read()
        {
            // Stops once the index passes the last row. With 3 rows, indexes 0, 1 and 2 fill the
            // fields; at 3 the test 3 <= 2 fails and Read returns false.
            if (! (iDataTableIndex <= m_DataSet.Tables[0].Rows.Count - 1))
                return false;

            FillProperties();
            iDataTableIndex++;
            return true;
        }

        /// <summary>
        /// Also replaces m_DataSet, which resets the data that a later Read will use.
        /// </summary>
        public DataSet GetDataSet()
        {
            m_DataSet = VALNOLIAUtility.getDataSet(SelectSQL(), Connection);
            return m_DataSet;
        }

        /// <summary>
        /// The custom select text is returned as it is, without the WHERE or ORDER BY clause.
        /// </summary>
        public override string SelectSQL()
        {
            switch (m_SelectFilter)
            {
                case SelectFilters.VALNOLIASelectCustom:
                    return VALNOLIASelectCustom;
            }

            // Example: with WhereFilter PrimaryKey, iMode_id 5 and OrderByFilter None, the result
            // is "SELECT * FROM jalrabexMode  WHERE iMode_id = 5".
            return "SELECT * FROM jalrabexMode " + WhereFilterGet() + OrderByFilterGet();
        }

        /// <summary>
        /// Queries for a new key even when PKGenerate is false; in that case InsertSQL(int)
        /// discards the key.
        /// </summary>
        public override string InsertSQL()
        {
            return InsertSQL(GetNewPrimaryKey());
        }

        /// <summary>
        /// Reads the next key inside the given transaction instead of on the plain connection.
        /// </summary>
        public override string InsertSQL(SqlTransaction tr)
        {
            return InsertSQL(GetNewPrimaryKey(tr));
        }

        /// <summary>
        /// Order matters here: iConcurrency_id and the key are set before the VALUES list reads
        /// them. A new row therefore always stores concurrency 1.
        /// </summary>
        public override string InsertSQL(int iNextID)
        {
            iConcurrency_id = 1;

            if (m_PKGenerate)
                m_iMode_id = iNextID;

            string strSQL = "INSERT INTO jalrabexMode (iMode_id";
            strSQL += ", sModeCode";
            strSQL += ", sCompanyCode";
            strSQL += ", sModeType";
            strSQL += ", sModeDescription";
            strSQL += ", sChartBank";
            strSQL += ", sChartCharges";
            strSQL += ", isModeCheque";
            strSQL += ", sInsert_id";
            strSQL += ", dtInsert_dt";
            strSQL += ", sLastUpdate_id";
            strSQL += ", dtLastUpdate_dt";
            strSQL += ", iConcurrency_id";

            strSQL += ") VALUES (" + m_iMode_id;
            strSQL += ", " + StringToSQLCMDValue("sModeCode", sModeCode);
            strSQL += ", " + StringToSQLCMDValue("sCompanyCode", sCompanyCode);
            strSQL += ", " + StringToSQLCMDValue("sModeType", sModeType);
            strSQL += ", " + StringToSQLCMDValue("sModeDescription", sModeDescription);
            strSQL += ", " + StringToSQLCMDValue("sChartBank", sChartBank);
            strSQL += ", " + StringToSQLCMDValue("sChartCharges", sChartCharges);
            strSQL += ", " + BoolToSQLCMDValue("isModeCheque", isModeCheque);
            strSQL += ", " + StringToSQLCMDValue("sInsert_id", sInsert_id);
            strSQL += ", " + DateTimeToSQLCMDValue("dtInsert_dt", dtInsert_dt);
            strSQL += ", " + StringToSQLCMDValue("sLastUpdate_id", sLastUpdate_id);
            strSQL += ", " + DateTimeToSQLCMDValue("dtLastUpdate_dt", dtLastUpdate_dt);
            strSQL += ", " + Int16ToSQLCMDValue("iConcurrency_id", iConcurrency_id);

            strSQL += ")";

            return strSQL;
        }

        /// <summary>
        /// Raises iConcurrency_id before writing it, so a counter of 3 is stored as 4. Building the
        /// text twice raises it twice.
        /// </summary>
        public override string UpdateSQL()
        {
            iConcurrency_id += 1;

            string strSQL = "UPDATE jalrabexMode SET ";
            strSQL += "sModeCode = " + StringToSQLCMDValue("sModeCode", sModeCode) + ", ";
            strSQL += "sCompanyCode = " + StringToSQLCMDValue("sCompanyCode", sCompanyCode) + ", ";
            strSQL += "sModeType = " + StringToSQLCMDValue("sModeType", sModeType) + ", ";
            strSQL += "sModeDescription = " + StringToSQLCMDValue("sModeDescription", sModeDescription) + ", ";
            strSQL += "sChartBank = " + StringToSQLCMDValue("sChartBank", sChartBank) + ", ";
            strSQL += "sChartCharges = " + StringToSQLCMDValue("sChartCharges", sChartCharges) + ", ";
            strSQL += "isModeCheque = " + BoolToSQLCMDValue("isModeCheque", isModeCheque) + ", ";
            strSQL += "sInsert_id = " + StringToSQLCMDValue("sInsert_id", sInsert_id) + ", ";
            strSQL += "dtInsert_dt = " + DateTimeToSQLCMDValue("dtInsert_dt", dtInsert_dt) + ", ";
            strSQL += "sLastUpdate_id = " + StringToSQLCMDValue("sLastUpdate_id", sLastUpdate_id) + ", ";
            strSQL += "dtLastUpdate_dt = " + DateTimeToSQLCMDValue("dtLastUpdate_dt", dtLastUpdate_dt) + ", ";
            strSQL += "iConcurrency_id = " + Int16ToSQLCMDValue("iConcurrency_id", iConcurrency_id) + ", ";

            // Drops the trailing ", " left by the last SET entry, then appends the WHERE clause
            // from the current filter.
            strSQL = strSQL.Substring(0, strSQL.Length - 2) + WhereFilterGet();

            return strSQL;
        }

        public override string DeleteSQL()
        {
            string strSQL = "DELETE FROM jalrabexMode ";
            strSQL += WhereFilterGet();

            return strSQL;
        }

        /// <summary>
        /// Foreign-key filters compare the matching chart column with the current sChartBank or
        /// sChartCharges value.
        /// </summary>
        public string WhereFilterGet()
        {
            switch (m_WhereFilter)
            {
                case WhereFilters.sModeCode:
                    return " WHERE sModeCode = '" + ConvertStringForSQL(sModeCode) + "'";
                case WhereFilters.FK_jalrabexMode_jalrabexChart:
                    return " WHERE sChartBank = '" + ConvertStringForSQL(sChartBank) + "'";
                case WhereFilters.FK_jalrabexModeCharges_jalrabexChart:
                    return " WHERE sChartCharges = '" + ConvertStringForSQL(sChartCharges) + "'";
                case WhereFilters.PK_jalrabexMode:
                    return " WHERE iMode_id = " + iMode_id;
                case WhereFilters.IX_jalrabexMode:
                    return " WHERE sModeCode = '" + ConvertStringForSQL(sModeCode) + "'";
                // Only a space is added in front, so the custom text must include its own WHERE
                // keyword.
                case WhereFilters.VALNOLIAWhereCustom:
                    return " " + VALNOLIAWhereCustom;
                case WhereFilters.PrimaryKey:
                    return " WHERE iMode_id = " + iMode_id;
                case WhereFilters.None:
                    return "";
            }

            // Reached only for a filter value with no case above. " WHERE 0 = 1" matches no rows,
            // so the command reads or changes nothing.
            return " WHERE 0 = 1";
        }

        public string OrderByFilterGet()
        {
            switch (m_OrderByFilter)
            {
                case OrderByFilters.sModeCode:
                    return " ORDER BY sModeCode";
                // Here " ORDER BY " is added in front, so, unlike the custom WHERE text, the
                // custom ORDER BY text must leave that keyword out.
                case OrderByFilters.VALNOLIAOrderByCustom:
                    return " ORDER BY " + VALNOLIAOrderByCustom;
                case OrderByFilters.None:
                    return "";
            }

            return "";
        }

        public int RowCount()
        {
            return m_TotalRows;
        }

        /// <summary>
        /// Writes to the fields directly instead of through the setters, so the FieldToNull and
        /// FieldToNotNull calls in the setters do not run here. AllFieldToNull runs first, before
        /// each column is read.
        /// </summary>
        private void FillProperties()
        {

            AllFieldToNull();

            m_iMode_id = FieldToInt32("iMode_id");

            m_sModeCode = FieldToString("sModeCode");

            m_sCompanyCode = FieldToString("sCompanyCode");

            m_sModeType = FieldToString("sModeType");

            m_sModeDescription = FieldToString("sModeDescription");

            m_sChartBank = FieldToString("sChartBank");

            m_sChartCharges = FieldToString("sChartCharges");

            m_isModeCheque = FieldToBool("isModeCheque");

            m_sInsert_id = FieldToString("sInsert_id");

            m_dtInsert_dt = FieldToDateTime("dtInsert_dt");

            m_sLastUpdate_id = FieldToString("sLastUpdate_id");

            m_dtLastUpdate_dt = FieldToDateTime("dtLastUpdate_dt");

            m_iConcurrency_id = FieldToInt16("iConcurrency_id");

        }

      /// <summary>
      /// Writes iMode_id as an attribute and each other field as a child element of "Mode", which
      /// is the shape LoadFromXML expects. isModeCheque is written as "True" or "False".
      /// </summary>
      public void SaveAsXML(XmlWriter xmlw)
      {
        xmlw.WriteStartElement("Mode");
        xmlw.WriteAttributeString("iMode_id", m_iMode_id.ToString());
        xmlw.WriteElementString("sModeCode", m_sModeCode);
        xmlw.WriteElementString("sCompanyCode", m_sCompanyCode);
        xmlw.WriteElementString("sModeType", m_sModeType);
        xmlw.WriteElementString("sModeDescription", m_sModeDescription);
        xmlw.WriteElementString("sChartBank", m_sChartBank);
        xmlw.WriteElementString("sChartCharges", m_sChartCharges);
        xmlw.WriteElementString("isModeCheque", m_isModeCheque.ToString());
        xmlw.WriteElementString("sInsert_id", m_sInsert_id);
        xmlw.WriteElementString("dtInsert_dt", m_dtInsert_dt);
        xmlw.WriteElementString("sLastUpdate_id", m_sLastUpdate_id);
        xmlw.WriteElementString("dtLastUpdate_dt", m_dtLastUpdate_dt);
        xmlw.WriteElementString("iConcurrency_id", m_iConcurrency_id.ToString());
        xmlw.WriteEndElement();
      }

      /// <summary>
      /// Assigns through the setters, so empty or whitespace text for an optional field goes
      /// through FieldToNull. If a child element is missing, the indexer returns null and reading
      /// InnerText throws.
      /// </summary>
      public void LoadFromXML(XmlNode xmlData)
      {
        iMode_id = ConvertToInt32(xmlData.Attributes["iMode_id"].Value);
        sModeCode = xmlData["sModeCode"].InnerText;
        sCompanyCode = xmlData["sCompanyCode"].InnerText;
        sModeType = xmlData["sModeType"].InnerText;
        sModeDescription = xmlData["sModeDescription"].InnerText;
        sChartBank = xmlData["sChartBank"].InnerText;
        sChartCharges = xmlData["sChartCharges"].InnerText;
        // Convert.ToBoolean accepts the "True" and "False" text that SaveAsXML writes.
        isModeCheque = Convert.ToBoolean(xmlData["isModeCheque"].InnerText);
        sInsert_id = xmlData["sInsert_id"].InnerText;
        dtInsert_dt = xmlData["dtInsert_dt"].InnerText;
        sLastUpdate_id = xmlData["sLastUpdate_id"].InnerText;
        dtLastUpdate_dt = xmlData["dtLastUpdate_dt"].InnerText;
        iConcurrency_id = Convert.ToInt16(xmlData["iConcurrency_id"].InnerText);
      }

      /// <summary>
      /// Returns one more than the largest stored key; a largest key of 7 gives 8.
      /// </summary>
      public int GetNewPrimaryKey()
        {
            string strSQLMax = "SELECT MAX(iMode_id) FROM jalrabexMode";

            return ConvertToInt32(VALNOLIAUtility.ExecuteScalar(strSQLMax, Connection)) + 1;
        }

        private int GetNewPrimaryKey(SqlTransaction tr)
        {
            string strSQLMax = "SELECT MAX(iMode_id) FROM jalrabexMode";

            return ConvertToInt32(VALNOLIAUtility.ExecuteScalar(strSQLMax, tr)) + 1;
        }

        #endregion
    }
}
    #endregion
