/*
 * Maps rows of the jalrabexRPDtl3_Log table onto typed properties and builds the SELECT, INSERT,
 * UPDATE and DELETE text for them by string concatenation, running it through VALNOLIAUtility on
 * the held Connection. The WhereFilter and OrderByFilter settings pick the clauses that
 * WhereFilterGet and OrderByFilterGet append, so they must be set before SelectSQL, UpdateSQL,
 * DeleteSQL or any method that uses them. Open or LoadByPK fills the inherited m_DataSet and row
 * count, and Read then walks the rows by iDataTableIndex, copying each one into the backing fields
 * through FillProperties. Rows can also be written to and rebuilt from XML, and new keys come from
 * the table's current maximum plus one.
 */
using System.Data;
using System.Data.SqlClient;
using System.Xml;

namespace JALRABEX.BusinessLayer
{
    public class RPDtl3_LogDC : ISCDDC
    {
        /// <summary>
        /// When true, InsertSQL overwrites iRPDtl_id with the key it is given; when false, the
        /// value already assigned to iRPDtl_id is inserted unchanged. Defaults to true.
        /// </summary>
        private bool m_PKGenerate = true;
        private SelectFilters m_SelectFilter; 
        private WhereFilters m_WhereFilter;
        private OrderByFilters m_OrderByFilter;

        public RPDtl3_LogDC()
        {
            // The key list holds only iRPDtl_id, the same column that the PrimaryKey filter and
            // the key queries use.
            PKFields = new string[1];
            PKFields[0] = "iRPDtl_id";
        }
        /// <summary>
        /// Sets the inherited Connection after the default constructor has filled PKFields; every
        /// SQL call in this class runs against that connection.
        /// </summary>
        public RPDtl3_LogDC(SqlConnection cn) 
            : this()
        {
            Connection = cn;
        }
        /// <summary>
        /// All and any unlisted value both build the plain SELECT; VALNOLIASelectCustom returns the
        /// inherited custom text in place of the whole statement.
        /// </summary>
        public enum SelectFilters
        {
            VALNOLIASelectCustom = 255,
            All = 0, 
        }
        public SelectFilters SelectFilter
        {
            get { return m_SelectFilter; }
            set { m_SelectFilter = value; }
        }
        /// <summary>
        /// iRP_id and FK_jalrabexRPDtl3_Log_jalrabexRP_Log produce the same clause on iRP_id, and
        /// PrimaryKey and PK_jalrabexRPDtl3_Log produce the same clause on iRPDtl_id; None adds no
        /// WHERE at all.
        /// </summary>
        public enum WhereFilters
        {
            VALNOLIAWhereCustom = 255,
            PrimaryKey = 256,
            iRP_id = 1,
            FK_jalrabexRPDtl3_Log_jalrabexRP_Log = 2,
            PK_jalrabexRPDtl3_Log = 3,
            None = 0,
        }

        public WhereFilters WhereFilter
        {
            get { return m_WhereFilter; }
            set { m_WhereFilter = value; }
        }
        public enum OrderByFilters
        {
            VALNOLIAOrderByCustom = 255,
            None = 0,
            iRP_id = 1,
        }

        public OrderByFilters OrderByFilter
        {
            get { return m_OrderByFilter; }
            set { m_OrderByFilter = value; }
        }        public bool PKGenerate { get { return m_PKGenerate; } set { m_PKGenerate = value; } }
        private int m_iRPDtl_id;
        /// <summary>
        /// Plain setter with no FieldToNotNull call, unlike the column setters below; the by-key
        /// methods assign it before building their SQL.
        /// </summary>
        public int iRPDtl_id
        {
            get { return m_iRPDtl_id; }
            set { m_iRPDtl_id = value;
            }
        }
        #region Properties
        /// <summary>
        /// Constant table name; the SQL strings in this class spell the name out themselves rather
        /// than reading this property.
        /// </summary>
        public string TableName
        {
            get { return "jalrabexRPDtl3_Log"; }
        }
        private int m_iRP_id;
        public int iRP_id
        {
            get { return m_iRP_id; }
            set
            {
                m_iRP_id = value;
                // Every assignment, including zero, goes through FieldToNotNull, so this column is
                // never routed to FieldToNull from its setter.
                FieldToNotNull("iRP_id");
            }
        }
        private string m_sCompanyCode = "";
        public string sCompanyCode
        {
            get { return m_sCompanyCode; }
            set
            {
                m_sCompanyCode = value;
                FieldToNotNull("sCompanyCode");
            }
        }
        private string m_sRPNum = "";
        public string sRPNum
        {
            get { return m_sRPNum; }
            set
            {
                m_sRPNum = value;
                FieldToNotNull("sRPNum");
            }
        }
        private string m_sChartCode = "";
        public string sChartCode
        {
            get { return m_sChartCode; }
            set
            {
                m_sChartCode = value;
                // Null, empty and whitespace-only values such as "  " call FieldToNull instead of
                // FieldToNotNull, though the raw value is still stored first. sRPDtlDescription
                // and sCurrencyCode follow the same rule.
                if (value == null || value.Trim() == "")
                    FieldToNull("sChartCode");
                else
                    FieldToNotNull("sChartCode");
            }
        }
        private string m_sRPDtlDescription = "";
        public string sRPDtlDescription
        {
            get { return m_sRPDtlDescription; }
            set
            {
                m_sRPDtlDescription = value;
                if (value == null || value.Trim() == "")
                    FieldToNull("sRPDtlDescription");
                else
                    FieldToNotNull("sRPDtlDescription");
            }
        }
        private decimal m_nRPDtlExchange;
        public decimal nRPDtlExchange
        {
            get { return m_nRPDtlExchange; }
            set
            {
                m_nRPDtlExchange = value;
                FieldToNotNull("nRPDtlExchange");
            }
        }
        private string m_sCurrencyCode = "";
        public string sCurrencyCode
        {
            get { return m_sCurrencyCode; }
            set
            {
                m_sCurrencyCode = value;
                if (value == null || value.Trim() == "")
                    FieldToNull("sCurrencyCode");
                else
                    FieldToNotNull("sCurrencyCode");
            }
        }
        private decimal m_nRPDtlTAmt;
        public decimal nRPDtlTAmt
        {
            get { return m_nRPDtlTAmt; }
            set
            {
                m_nRPDtlTAmt = value;
                FieldToNotNull("nRPDtlTAmt");
            }
        }
        private decimal m_nRPDtlAAmt;
        public decimal nRPDtlAAmt
        {
            get { return m_nRPDtlAAmt; }
            set
            {
                m_nRPDtlAAmt = value;
                FieldToNotNull("nRPDtlAAmt");
            }
        }
        private decimal m_nRPDtlPayTAmt;
        public decimal nRPDtlPayTAmt
        {
            get { return m_nRPDtlPayTAmt; }
            set
            {
                m_nRPDtlPayTAmt = value;
                FieldToNotNull("nRPDtlPayTAmt");
            }
        }
        private decimal m_nRPDtlPayAAmt;
        public decimal nRPDtlPayAAmt
        {
            get { return m_nRPDtlPayAAmt; }
            set
            {
                m_nRPDtlPayAAmt = value;
                FieldToNotNull("nRPDtlPayAAmt");
            }
        }
        private string m_sInsert_id;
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
        /// The insert and update dates are held as strings; they are passed to
        /// DateTimeToSQLCMDValue, read back through FieldToDateTime, and written to XML as the text
        /// they contain.
        /// </summary>
        private string m_dtInsert_dt;
        public string dtInsert_dt
        {
            get { return m_dtInsert_dt; }
            set
        {
            m_dtInsert_dt = value;
            FieldToNotNull("dtInsert_dt");
        }
        }
        private string m_sLastUpdate_id;
        public string sLastUpdate_id
        {
            get { return m_sLastUpdate_id; }
            set
        {
            m_sLastUpdate_id = value;
            FieldToNotNull("sLastUpdate_id");
        }
        }
        private string m_dtLastUpdate_dt;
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
        /// Set to 1 by InsertSQL and raised by one each time UpdateSQL builds a statement.
        /// </summary>
        private short m_iConcurrency_id;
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
        #region PublicMethod
        /// <summary>
        /// Switches WhereFilter to PrimaryKey and leaves it there, so later SQL keeps filtering on
        /// this key until WhereFilter is changed. Exactly one matching row puts the cursor on row
        /// 0, while zero rows, for example, give iDataTableIndex -1. FillProperties runs in both
        /// cases.
        /// </summary>
        public virtual void LoadByPK(int iPK)
        {
            WhereFilter = WhereFilters.PrimaryKey;
            iRPDtl_id = iPK;
            m_DataSet = VALNOLIAUtility.getDataSet(
                this.SelectSQL(), Connection);
            m_TotalRows = m_DataSet.Tables[0].Rows.Count;
            if (m_TotalRows == 1)
                iDataTableIndex = 0;
            else
                iDataTableIndex = -1;

            FillProperties();
        }

        /// <summary>
        /// Builds the INSERT through InsertSQL(), which first queries MAX(iRPDtl_id) on the
        /// connection, and runs it with no transaction.
        /// </summary>
        public virtual void Insert()
        {
            VALNOLIAUtility.ExecuteNonQuery(
                this.InsertSQL(), Connection);
        }

        /// <summary>
        /// Like LoadByPK, this leaves WhereFilter set to PrimaryKey. UpdateSQL also bumps
        /// iConcurrency_id on this object before the statement runs.
        /// </summary>
        public virtual void UpdateByPK(int iPK)
        {
            WhereFilter = WhereFilters.PrimaryKey;
            iRPDtl_id = iPK;
            VALNOLIAUtility.ExecuteNonQuery(
                this.UpdateSQL(), Connection);
        }

        public virtual void DeleteByPK(int iPK)
        {
            WhereFilter = WhereFilters.PrimaryKey;
            iRPDtl_id = iPK;
            VALNOLIAUtility.ExecuteNonQuery(
                this.DeleteSQL(), Connection);
        }

        /// <summary>
        /// Deletes whatever the current WhereFilter selects. With WhereFilter None, WhereFilterGet
        /// returns an empty string, so the statement carries no WHERE clause and covers every row
        /// of the table.
        /// </summary>
        public virtual void Delete(bool isZeroRowsOK)
        {
            VALNOLIAUtility.ExecuteNonQuery(
                this.DeleteSQL(), Connection);
        }
        /// <summary>
        /// Resets the cursor to row 0 before loading, so Read starts from the first row.
        /// isUseBuffer picks getDataSetBuffer over getDataSet for the same SELECT text.
        /// </summary>
        public void Open(bool isUseBuffer)
        {
            iDataTableIndex = 0;
            if (isUseBuffer)
                m_DataSet = VALNOLIAUtility.getDataSetBuffer(
                    this.SelectSQL(), Connection);
            else
                m_DataSet = VALNOLIAUtility.getDataSet(
                    this.SelectSQL(), Connection);

            m_TotalRows = m_DataSet.Tables[0].Rows.Count;
        }
        /// <summary>
        /// Returns false once the index passes the last row; otherwise it fills the properties at
        /// the current index and then advances. With 3 rows, the calls at index 0, 1 and 2 return
        /// true and the fourth call returns false.
        /// </summary>
        public bool Read()
        {
            if (iDataTableIndex > m_DataSet.Tables[0].Rows.Count-1)
                return false;
            FillProperties();
            iDataTableIndex++;
            return true;
        }
        /// <summary>
        /// Replaces m_DataSet with a fresh query result but leaves m_TotalRows and iDataTableIndex
        /// as they were, so RowCount still reflects the last Open or LoadByPK.
        /// </summary>
        public DataSet GetDataSet()
        {
            m_DataSet = VALNOLIAUtility.getDataSet(
                this.SelectSQL(), Connection);
            return m_DataSet;
        }
        #endregion
        #region SQL
        /// <summary>
        /// The custom case returns VALNOLIASelectCustom as it is, with no filter or ordering
        /// appended. All and the fallback both build the same statement from the current where and
        /// order settings.
        /// </summary>
        public override string SelectSQL()
        {
            switch (m_SelectFilter)
            {
                case SelectFilters.VALNOLIASelectCustom:
                    return VALNOLIASelectCustom;
                case SelectFilters.All:
                    return "SELECT * FROM jalrabexRPDtl3_Log " +
                    this.WhereFilterGet() + this.OrderByFilterGet();
            }
            return "SELECT * FROM jalrabexRPDtl3_Log " +
                this.WhereFilterGet() + this.OrderByFilterGet();
        }

        /// <summary>
        /// The key is fetched even when PKGenerate is false; in that case the overload below keeps
        /// the existing iRPDtl_id and does not use it.
        /// </summary>
        public override string InsertSQL()
        {
            return this.InsertSQL(GetNewPrimaryKey());
        }
        /// <summary>
        /// Same as the parameterless form, except that the MAX query runs on the given transaction
        /// through the private GetNewPrimaryKey overload.
        /// </summary>
        public override string InsertSQL(SqlTransaction tr)
        {
            return this.InsertSQL(GetNewPrimaryKey(tr));
        }
        /// <summary>
        /// Resets iConcurrency_id to 1 through its setter before building the text, so every new
        /// row starts at version 1. The key is concatenated directly, while the other values go
        /// through the typed *ToSQLCMDValue helpers along with their column names. With PKGenerate
        /// true and iNextID 42, the VALUES list starts with 42.
        /// </summary>
        public override string InsertSQL(int iNextID)
        {
            iConcurrency_id = 1;
            if (m_PKGenerate)
                m_iRPDtl_id = iNextID;
            string insSql = "INSERT INTO jalrabexRPDtl3_Log (" + 
            "iRPDtl_id" + 
            ", iRP_id" + 
            ", sCompanyCode" + 
            ", sRPNum" + 
            ", sChartCode" + 
            ", sRPDtlDescription" + 
            ", nRPDtlExchange" + 
            ", sCurrencyCode" + 
            ", nRPDtlTAmt" + 
            ", nRPDtlAAmt" + 
            ", nRPDtlPayTAmt" + 
            ", nRPDtlPayAAmt" + 
            ", sInsert_id" + 
            ", dtInsert_dt" + 
            ", sLastUpdate_id" + 
            ", dtLastUpdate_dt" + 
            ", iConcurrency_id" + 
            ") VALUES (" +
            m_iRPDtl_id + 
            ", " + Int32ToSQLCMDValue("iRP_id",iRP_id) + 
            ", " + StringToSQLCMDValue("sCompanyCode",sCompanyCode) + 
            ", " + StringToSQLCMDValue("sRPNum",sRPNum) + 
            ", " + StringToSQLCMDValue("sChartCode",sChartCode) + 
            ", " + StringToSQLCMDValue("sRPDtlDescription",sRPDtlDescription) + 
            ", " + DoubleToSQLCMDValue("nRPDtlExchange",nRPDtlExchange) + 
            ", " + StringToSQLCMDValue("sCurrencyCode",sCurrencyCode) + 
            ", " + DoubleToSQLCMDValue("nRPDtlTAmt",nRPDtlTAmt) + 
            ", " + DoubleToSQLCMDValue("nRPDtlAAmt",nRPDtlAAmt) + 
            ", " + DoubleToSQLCMDValue("nRPDtlPayTAmt",nRPDtlPayTAmt) + 
            ", " + DoubleToSQLCMDValue("nRPDtlPayAAmt",nRPDtlPayAAmt) + 
            ", " + StringToSQLCMDValue("sInsert_id",sInsert_id) + 
            ", " + DateTimeToSQLCMDValue("dtInsert_dt",dtInsert_dt) + 
            ", " + StringToSQLCMDValue("sLastUpdate_id",sLastUpdate_id) + 
            ", " + DateTimeToSQLCMDValue("dtLastUpdate_dt",dtLastUpdate_dt) + 
            ", " + Int16ToSQLCMDValue("iConcurrency_id",iConcurrency_id) + 
            ")";
            return insSql;
        }

        public override string UpdateSQL()
        {
            // Incremented before the text is built, so the new value is the one written: a row
            // loaded with 3 is written back as 4. The cast to short wraps in the default unchecked
            // context, so 32767 becomes -32768.
            iConcurrency_id = (short)(iConcurrency_id + 1);
            string updSql = "UPDATE jalrabexRPDtl3_Log SET " + 
                "iRP_id = " + Int32ToSQLCMDValue("iRP_id",iRP_id) + ", " + 
                "sCompanyCode = " + StringToSQLCMDValue("sCompanyCode",sCompanyCode) + ", " + 
                "sRPNum = " + StringToSQLCMDValue("sRPNum",sRPNum) + ", " + 
                "sChartCode = " + StringToSQLCMDValue("sChartCode",sChartCode) + ", " + 
                "sRPDtlDescription = " + StringToSQLCMDValue("sRPDtlDescription",sRPDtlDescription) + ", " + 
                "nRPDtlExchange = " + DoubleToSQLCMDValue("nRPDtlExchange",nRPDtlExchange) + ", " + 
                "sCurrencyCode = " + StringToSQLCMDValue("sCurrencyCode",sCurrencyCode) + ", " + 
                "nRPDtlTAmt = " + DoubleToSQLCMDValue("nRPDtlTAmt",nRPDtlTAmt) + ", " + 
                "nRPDtlAAmt = " + DoubleToSQLCMDValue("nRPDtlAAmt",nRPDtlAAmt) + ", " + 
                "nRPDtlPayTAmt = " + DoubleToSQLCMDValue("nRPDtlPayTAmt",nRPDtlPayTAmt) + ", " + 
                "nRPDtlPayAAmt = " + DoubleToSQLCMDValue("nRPDtlPayAAmt",nRPDtlPayAAmt) + ", " + 
                "sInsert_id = " + StringToSQLCMDValue("sInsert_id",sInsert_id) + ", " + 
                "dtInsert_dt = " + DateTimeToSQLCMDValue("dtInsert_dt",dtInsert_dt) + ", " + 
                "sLastUpdate_id = " + StringToSQLCMDValue("sLastUpdate_id",sLastUpdate_id) + ", " + 
                "dtLastUpdate_dt = " + DateTimeToSQLCMDValue("dtLastUpdate_dt",dtLastUpdate_dt) + ", " + 
                "iConcurrency_id = " + Int16ToSQLCMDValue("iConcurrency_id",iConcurrency_id) + ", ";
            // Every SET item ends with ", ", so cutting the last two characters drops the final
            // separator before the WHERE clause is added. For example, "iConcurrency_id = 4, "
            // becomes "iConcurrency_id = 4".
            updSql = updSql.Substring(0,updSql.Length-2) + this.WhereFilterGet();
            return updSql;
        }

        public override string DeleteSQL()
        {
            string delSql = "DELETE FROM jalrabexRPDtl3_Log ";
            delSql += this.WhereFilterGet();
            return delSql;
        }
        /// <summary>
        /// Each clause starts with a space so it can be appended straight after the table name or
        /// the SET list. Key values are numbers concatenated into the text; with iRPDtl_id 42, the
        /// PrimaryKey case gives " WHERE iRPDtl_id = 42".
        /// </summary>
        public string WhereFilterGet()
        {
            switch (m_WhereFilter)
            {
                case WhereFilters.iRP_id:
                    return " WHERE " +
                     "iRP_id = " + iRP_id;
                case WhereFilters.FK_jalrabexRPDtl3_Log_jalrabexRP_Log:
                    return " WHERE " +
                     "iRP_id = " + iRP_id;
                case WhereFilters.PK_jalrabexRPDtl3_Log:
                    return " WHERE " +
                     "iRPDtl_id = " + iRPDtl_id;
                case WhereFilters.VALNOLIAWhereCustom:
                    // The custom text is used as given after a single space, so it must carry its
                    // own WHERE keyword.
                    return " " + VALNOLIAWhereCustom;

                case WhereFilters.PrimaryKey:
                    return " WHERE iRPDtl_id = " + iRPDtl_id + "";

                case WhereFilters.None:
                    return "";
            }
            // Any value not listed, such as a cast integer 99, yields a condition that matches no
            // rows. A select then returns nothing, and an update or delete changes nothing.
            return " WHERE 0 = 1";
        }

        /// <summary>
        /// Unlike the custom WHERE, the custom ORDER BY text gets the keyword prepended, so
        /// VALNOLIAOrderByCustom holds only the column list. Any unlisted value adds no ordering.
        /// </summary>
        public string OrderByFilterGet()
        {
            switch (m_OrderByFilter)
            {
                case OrderByFilters.iRP_id:
                    return " ORDER BY iRP_id";
                case OrderByFilters.VALNOLIAOrderByCustom:
                    return " ORDER BY " + VALNOLIAOrderByCustom;
                case OrderByFilters.None:
                    return "";
            }
            return "";
        }
        #endregion
        #region Other
        /// <summary>
        /// Returns the count stored by the last Open or LoadByPK, not a fresh query.
        /// </summary>
        public int RowCount()
        {
            return m_TotalRows;
        }
        #endregion
        #region Fill Properties
        /// <summary>
        /// Writes the backing fields directly, so the FieldToNull and FieldToNotNull calls in the
        /// setters do not run; AllFieldToNull is called first instead. Read calls this before
        /// advancing its index.
        /// </summary>
        private void FillProperties()
        {
            this.AllFieldToNull();

            m_iRPDtl_id = FieldToInt32("iRPDtl_id");
            m_iRP_id = FieldToInt32("iRP_id");
            m_sCompanyCode = FieldToString("sCompanyCode");
            m_sRPNum = FieldToString("sRPNum");
            m_sChartCode = FieldToString("sChartCode");
            m_sRPDtlDescription = FieldToString("sRPDtlDescription");
            m_nRPDtlExchange = FieldToDouble("nRPDtlExchange");
            m_sCurrencyCode = FieldToString("sCurrencyCode");
            m_nRPDtlTAmt = FieldToDouble("nRPDtlTAmt");
            m_nRPDtlAAmt = FieldToDouble("nRPDtlAAmt");
            m_nRPDtlPayTAmt = FieldToDouble("nRPDtlPayTAmt");
            m_nRPDtlPayAAmt = FieldToDouble("nRPDtlPayAAmt");
            m_sInsert_id = FieldToString("sInsert_id");
            m_dtInsert_dt = FieldToDateTime("dtInsert_dt");
            m_sLastUpdate_id = FieldToString("sLastUpdate_id");
            m_dtLastUpdate_dt = FieldToDateTime("dtLastUpdate_dt");
            m_iConcurrency_id = FieldToInt16("iConcurrency_id");
        }
        #endregion
        #region Xml Method
        /// <summary>
        /// Writes one RPDtl3_Log element with the key as an attribute and each other column as a
        /// child element of the same name. Numbers are formatted with ToString, which follows the
        /// current culture.
        /// </summary>
        public void SaveAsXML(XmlWriter xmlw)
        {
            xmlw.WriteStartElement("RPDtl3_Log");
            xmlw.WriteAttributeString("iRPDtl_id", m_iRPDtl_id.ToString());
            xmlw.WriteElementString("iRP_id",m_iRP_id.ToString());
            xmlw.WriteElementString("sCompanyCode",m_sCompanyCode);
            xmlw.WriteElementString("sRPNum",m_sRPNum);
            xmlw.WriteElementString("sChartCode",m_sChartCode);
            xmlw.WriteElementString("sRPDtlDescription",m_sRPDtlDescription);
            xmlw.WriteElementString("nRPDtlExchange",m_nRPDtlExchange.ToString());
            xmlw.WriteElementString("sCurrencyCode",m_sCurrencyCode);
            xmlw.WriteElementString("nRPDtlTAmt",m_nRPDtlTAmt.ToString());
            xmlw.WriteElementString("nRPDtlAAmt",m_nRPDtlAAmt.ToString());
            xmlw.WriteElementString("nRPDtlPayTAmt",m_nRPDtlPayTAmt.ToString());
            xmlw.WriteElementString("nRPDtlPayAAmt",m_nRPDtlPayAAmt.ToString());
            xmlw.WriteElementString("sInsert_id",m_sInsert_id);
            xmlw.WriteElementString("dtInsert_dt",m_dtInsert_dt);
            xmlw.WriteElementString("sLastUpdate_id",m_sLastUpdate_id);
            xmlw.WriteElementString("dtLastUpdate_dt",m_dtLastUpdate_dt);
            xmlw.WriteElementString("iConcurrency_id",m_iConcurrency_id.ToString());
            xmlw.WriteEndElement();
        }
        /// <summary>
        /// Reverses SaveAsXML through the public setters, so each value goes through FieldToNotNull
        /// or FieldToNull as it is assigned. If a child element is missing, the indexer returns
        /// null and the InnerText read throws. Decimal and short parsing use the current culture,
        /// so text written under a different culture may fail to parse.
        /// </summary>
        public void LoadFromXML(XmlNode xmlData)
        {
            iRPDtl_id = ConvertToInt32(xmlData.Attributes["iRPDtl_id"].Value);
            iRP_id = ConvertToInt32(xmlData["iRP_id"].InnerText);
            sCompanyCode = xmlData["sCompanyCode"].InnerText;
            sRPNum = xmlData["sRPNum"].InnerText;
            sChartCode = xmlData["sChartCode"].InnerText;
            sRPDtlDescription = xmlData["sRPDtlDescription"].InnerText;
            nRPDtlExchange = System.Convert.ToDecimal(xmlData["nRPDtlExchange"].InnerText);
            sCurrencyCode = xmlData["sCurrencyCode"].InnerText;
            nRPDtlTAmt = System.Convert.ToDecimal(xmlData["nRPDtlTAmt"].InnerText);
            nRPDtlAAmt = System.Convert.ToDecimal(xmlData["nRPDtlAAmt"].InnerText);
            nRPDtlPayTAmt = System.Convert.ToDecimal(xmlData["nRPDtlPayTAmt"].InnerText);
            nRPDtlPayAAmt = System.Convert.ToDecimal(xmlData["nRPDtlPayAAmt"].InnerText);
            sInsert_id = xmlData["sInsert_id"].InnerText;
            dtInsert_dt = xmlData["dtInsert_dt"].InnerText;
            sLastUpdate_id = xmlData["sLastUpdate_id"].InnerText;
            dtLastUpdate_dt = xmlData["dtLastUpdate_dt"].InnerText;
            iConcurrency_id = System.Convert.ToInt16(xmlData["iConcurrency_id"].InnerText);
        }
        #endregion
        #region Key
        /// <summary>
        /// Returns one more than the largest existing key, so a maximum of 41 gives a next key of
        /// 42. The scalar result is read through ConvertToInt32.
        /// </summary>
        public int GetNewPrimaryKey()
        {
            string sSQL = "SELECT MAX(iRPDtl_id) FROM jalrabexRPDtl3_Log";
            return this.ConvertToInt32(VALNOLIAUtility.ExecuteScalar(sSQL, Connection)) + 1;
        }

        /// <summary>
        /// Runs the same query on the given transaction; InsertSQL(SqlTransaction) uses it.
        /// </summary>
        private int GetNewPrimaryKey(SqlTransaction tr)
        {
            string sSQL = "SELECT MAX(iRPDtl_id) FROM jalrabexRPDtl3_Log";
            return this.ConvertToInt32(VALNOLIAUtility.ExecuteScalar(sSQL, tr)) + 1;
        }
        #endregion
    }
}
