/*
 * Maps one row of jalrabexExchange onto an object and builds the SQL text to read, insert, update
 * and delete that row. ExchangeDCSchema only exposes column names and lengths. ExchangeDC keeps
 * the column values in private fields, plus three filter enums that choose the SELECT text, WHERE
 * clause and ORDER BY clause the builders append. Reading is Open followed by Read in a loop, and
 * each Read copies the current DataSet row into the fields through FillProperties; LoadByPK does
 * one fetch and one copy. Writes set the filter and key first, because UpdateSQL and DeleteSQL
 * take their WHERE clause from the current WhereFilter.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Xml;

namespace JALRABEX.BusinessLayer
{
    /// <summary>
    /// Column names and lengths for jalrabexExchange; a MaxLength of 0 marks a column with no
    /// character limit.
    /// </summary>
    public class ExchangeDCSchema
    {
        /// <summary>
        /// Each name property returns its own name, which is the column name used in
        /// jalrabexExchange.
        /// </summary>
        public static string iExchange_id { get { return "iExchange_id"; } }
        public static string sCompanyCode { get { return "sCompanyCode"; } }
        public static string sCurrencyCode { get { return "sCurrencyCode"; } }
        public static string dtExchangeFrom { get { return "dtExchangeFrom"; } }
        public static string dtExchangeTo { get { return "dtExchangeTo"; } }
        public static string nExchangeRate { get { return "nExchangeRate"; } }
        public static string nExchangeMultiply { get { return "nExchangeMultiply"; } }
        public static string isExchangeDivision { get { return "isExchangeDivision"; } }
        public static string sInsert_id { get { return "sInsert_id"; } }
        public static string dtInsert_dt { get { return "dtInsert_dt"; } }
        public static string sLastUpdate_id { get { return "sLastUpdate_id"; } }
        public static string dtLastUpdate_dt { get { return "dtLastUpdate_dt"; } }
        public static string iConcurrency_id { get { return "iConcurrency_id"; } }

        public static int iExchange_idMaxLength 
        { 
          get { return 0; } 
        }

        /// <summary>
        /// The values 4 and 3 match the nvarchar(4) and nvarchar(3) columns in
        /// Exchange.CreateTableSQL, and the 50 below matches the nvarchar(50) audit id columns.
        /// </summary>
        public static int sCompanyCodeMaxLength 
        { 
          get { return 4; } 
        }

        public static int sCurrencyCodeMaxLength 
        { 
          get { return 3; } 
        }

        public static int dtExchangeFromMaxLength 
        { 
          get { return 0; } 
        }

        public static int dtExchangeToMaxLength 
        { 
          get { return 0; } 
        }

        public static int nExchangeRateMaxLength 
        { 
          get { return 0; } 
        }

        public static int nExchangeMultiplyMaxLength 
        { 
          get { return 0; } 
        }

        public static int isExchangeDivisionMaxLength 
        { 
          get { return 0; } 
        }

        public static int sInsert_idMaxLength 
        { 
          get { return 50; } 
        }

        public static int dtInsert_dtMaxLength 
        { 
          get { return 0; } 
        }

        public static int sLastUpdate_idMaxLength 
        { 
          get { return 50; } 
        }

        public static int dtLastUpdate_dtMaxLength 
        { 
          get { return 0; } 
        }

        public static int iConcurrency_idMaxLength 
        { 
          get { return 0; } 
        }

    }

    /// <summary>
    /// Holds one jalrabexExchange row at a time. The filter fields persist between calls, so a
    /// WhereFilter set for one statement also applies to the next statement built.
    /// </summary>
    public class ExchangeDC : ISCDDC
    {
        #region ================= Private Members =======================

        /// <summary>
        /// Enum fields start at 0, so a new object uses All with no WHERE and no ORDER BY until a
        /// filter is set.
        /// </summary>
        private SelectFilters m_SelectFilter;
        private WhereFilters m_WhereFilter;
        private OrderByFilters m_OrderByFilter;

        /// <summary>
        /// True by default, and InsertSQL(int) then overwrites m_iExchange_id with the generated
        /// key. When it is false, the id already assigned is inserted.
        /// </summary>
        bool m_PKGenerate = true;
        int m_iExchange_id;
        /// <summary>
        /// Only the two code fields start as empty strings; the other string fields start null. The
        /// date fields hold text that DateTimeToSQLCMDValue and FieldToDateTime convert.
        /// </summary>
        string m_sCompanyCode = "";
        string m_sCurrencyCode = "";
        string m_dtExchangeFrom;
        string m_dtExchangeTo;
        decimal m_nExchangeRate;
        decimal m_nExchangeMultiply;
        bool m_isExchangeDivision;
        string m_sInsert_id;
        string m_dtInsert_dt;
        string m_sLastUpdate_id;
        string m_dtLastUpdate_dt;
        short m_iConcurrency_id;

        #endregion

        #region =========================== Constructor ============================

        public ExchangeDC ()
        {
            // PKFields is inherited; here it names iExchange_id as the only key column.
            PKFields = new string[1];
            PKFields[0] = "iExchange_id";
        }

        /// <summary>
        /// Chaining to the parameterless constructor sets PKFields on this path too, before
        /// Connection is assigned.
        /// </summary>
        public ExchangeDC (SqlConnection cn) : this ()
        {
            Connection = cn;
        }
        #endregion

        #region ================== Filters ==========================

        public enum WhereFilters
        {
            /// <summary>
            /// Four of these values reach only two clauses: sCompanyCode and
            /// FK_jalrabexExchange_jalrabexCompany both filter on sCompanyCode, and
            /// PK_jalrabexExchange and PrimaryKey both filter on iExchange_id.
            /// FK_jalrabexExchange_jalrabexCurrency filters on sCurrencyCode.
            /// </summary>
            None = 0
           , sCompanyCode = 1
           , FK_jalrabexExchange_jalrabexCompany = 2
           , FK_jalrabexExchange_jalrabexCurrency = 3
           , PK_jalrabexExchange = 4
           , ISCDWhereCustom = 255
           , PrimaryKey = 256
        } // End enum WhereFilters=============

        public enum OrderByFilters
        {
            None = 0
           , sCompanyCode = 1
           , ISCDOrderByCustom = 255
        } // End enum OrderByFilters=============

        public enum SelectFilters
        {
            All = 0
           , ISCDSelectCustom = 255
        } // End enum SelectFilters=============

        #endregion

        #region ================== Public Methods =======================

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

        public int iExchange_id
        {
          get { return m_iExchange_id; }
          // Unlike the other column setters, this one makes no FieldToNotNull call.
          set  { m_iExchange_id = value; }
        }

        public string TableName
        {
            get { return "jalrabexExchange"; }
        }

        public string sCompanyCode
        {
          get { return m_sCompanyCode; }
          // Each column setter passes its column name to FieldToNotNull after storing the value.
          // LoadFromXML goes through these setters, so those calls happen there as well.
          set  {  m_sCompanyCode = value;
            FieldToNotNull("sCompanyCode");
          }
        }

        public string sCurrencyCode
        {
          get { return m_sCurrencyCode; }
          set  {  m_sCurrencyCode = value;
            FieldToNotNull("sCurrencyCode");
          }
        }

        public string dtExchangeFrom
        {
          get { return m_dtExchangeFrom; }
          set  {  m_dtExchangeFrom = value;
            FieldToNotNull("dtExchangeFrom");
          }
        }

        public string dtExchangeTo
        {
          get { return m_dtExchangeTo; }
          set  {  m_dtExchangeTo = value;
            FieldToNotNull("dtExchangeTo");
          }
        }

        public decimal nExchangeRate
        {
          get { return m_nExchangeRate; }
          set  {  m_nExchangeRate = value;
            FieldToNotNull("nExchangeRate");
          }
        }

        public decimal nExchangeMultiply
        {
          get { return m_nExchangeMultiply; }
          set  {  m_nExchangeMultiply = value;
            FieldToNotNull("nExchangeMultiply");
          }
        }

        public bool isExchangeDivision
        {
          get { return m_isExchangeDivision; }
          set  {  m_isExchangeDivision = value;
            FieldToNotNull("isExchangeDivision");
          }
        }

        public string sInsert_id
        {
          get { return m_sInsert_id; }
          set  {  m_sInsert_id = value;
            FieldToNotNull("sInsert_id");
          }
        }

        public string dtInsert_dt
        {
          get { return m_dtInsert_dt; }
          set  {  m_dtInsert_dt = value;
            FieldToNotNull("dtInsert_dt");
          }
        }

        public string sLastUpdate_id
        {
          get { return m_sLastUpdate_id; }
          set  {  m_sLastUpdate_id = value;
            FieldToNotNull("sLastUpdate_id");
          }
        }

        public string dtLastUpdate_dt
        {
          get { return m_dtLastUpdate_dt; }
          set  {  m_dtLastUpdate_dt = value;
            FieldToNotNull("dtLastUpdate_dt");
          }
        }

        public short iConcurrency_id
        {
          get { return m_iConcurrency_id; }
          set  {  m_iConcurrency_id = value;
            FieldToNotNull("iConcurrency_id");
          }
        }

        #endregion

        #region =============== Sql Command & Queries ===============

        #region ===================== LoadBy =============================

        /// <summary>
        /// Replaces any WhereFilter with PrimaryKey, and the filter stays PrimaryKey afterwards.
        /// The row index is 0 only when exactly one row comes back; for zero rows it is -1 when
        /// FillProperties runs. A custom SelectFilter returns VALNOLIASelectCustom unchanged, so in
        /// that case the key filter is not applied.
        /// </summary>
        public virtual void LoadByPK (int iPK)
        {
            WhereFilter = WhereFilters.PrimaryKey;
            iExchange_id = iPK;


            m_DataSet = VALNOLIAUtility.getDataSet (SelectSQL (), Connection);
            m_TotalRows = m_DataSet.Tables[0].Rows.Count;

            if (m_TotalRows == 1) iDataTableIndex = 0;
            else iDataTableIndex = -1;

            FillProperties ();

        }
        #endregion

        #region ================== Insert / Update / Delete =====================

        public virtual void Insert ()
        {
            VALNOLIAUtility.ExecuteNonQuery (InsertSQL (), Connection);
        }

        /// <summary>
        /// UpdateSQL also raises iConcurrency_id by one on this object before the statement runs.
        /// </summary>
        public virtual void UpdateByPK (int iPK)
        {
            WhereFilter = WhereFilters.PrimaryKey;
            iExchange_id = iPK;
            VALNOLIAUtility.ExecuteNonQuery (UpdateSQL (), Connection);
        }

        public virtual void DeleteByPK (int iPK)
        {
            WhereFilter = WhereFilters.PrimaryKey;
            iExchange_id = iPK;
            VALNOLIAUtility.ExecuteNonQuery (DeleteSQL (), Connection);
        }

        /// <summary>
        /// Deletes whatever rows the current WhereFilter selects; with WhereFilter None the
        /// statement has no WHERE clause at all.
        /// </summary>
        public virtual void Delete (bool isZeroRowsOK)
        {
            VALNOLIAUtility.ExecuteNonQuery (DeleteSQL (), Connection);
        }

        #endregion

        #region =================== Read Methods ======================

        /// <summary>
        /// Must run before Read, because Read indexes m_DataSet. The flag only chooses between
        /// VALNOLIAUtility.getDataSetBuffer and getDataSet, and both results are read the same way.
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

        public bool Read()
        {
            // With 3 rows, indexes 0, 1 and 2 fill the fields and return true. At index 3 the test
            // 3 > 2 returns false, and the fields keep the values of the last row.
            if (iDataTableIndex > m_DataSet.Tables[0].Rows.Count - 1)
            {
                return false;
            }
            else
            {
                FillProperties();
                iDataTableIndex++;
                return true;
            }
        }

        public DataSet GetDataSet()
        {
            // Stores a fresh DataSet in m_DataSet but leaves iDataTableIndex and m_TotalRows
            // unchanged.
            m_DataSet = VALNOLIAUtility.getDataSet(SelectSQL(), Connection);
            return m_DataSet;
        }

        public override string SelectSQL()
        {
            switch (m_SelectFilter)
            {
                case SelectFilters.ISCDSelectCustom:
                    // The custom text is returned as it stands, so WhereFilter and OrderByFilter
                    // are not appended to it.
                    return this.VALNOLIASelectCustom;

                case SelectFilters.All: break;
            }

            // Example: WhereFilter PrimaryKey with iExchange_id 7 and no ordering gives SELECT *
            // FROM jalrabexExchange followed by WHERE iExchange_id = 7.
            return "SELECT * FROM jalrabexExchange " + WhereFilterGet() + OrderByFilterGet();
        }

        public override string InsertSQL()
        {
            // Looks up the next key even when PKGenerate is false; InsertSQL(int) then ignores the
            // value.
            return InsertSQL(GetNewPrimaryKey());
        }

        public override string InsertSQL(SqlTransaction tr)
        {
            // Same as above, but the MAX lookup goes through the transaction tr.
            return InsertSQL(GetNewPrimaryKey(tr));
        }

        public override string InsertSQL(int iNextID)
        {
            // A new row always starts at concurrency 1. The value is set through the property, so
            // FieldToNotNull runs for it too.
            iConcurrency_id = 1;
            if (m_PKGenerate) m_iExchange_id = iNextID;

            string strSQL = "INSERT INTO " + "jalrabexExchange" + " (" + "iExchange_id";
            strSQL += ", " + "sCompanyCode";
            strSQL += ", " + "sCurrencyCode";
            strSQL += ", " + "dtExchangeFrom";
            strSQL += ", " + "dtExchangeTo";
            strSQL += ", " + "nExchangeRate";
            strSQL += ", " + "nExchangeMultiply";
            strSQL += ", " + "isExchangeDivision";
            strSQL += ", " + "sInsert_id";
            strSQL += ", " + "dtInsert_dt";
            strSQL += ", " + "sLastUpdate_id";
            strSQL += ", " + "dtLastUpdate_dt";
            strSQL += ", " + "iConcurrency_id";
            // The key is an int and is appended as bare text. Every other value goes through a
            // typed SQLCMDValue helper that is given its column name.
            strSQL += ") VALUES (" + m_iExchange_id;
            strSQL += ", " + StringToSQLCMDValue("sCompanyCode", sCompanyCode);
            strSQL += ", " + StringToSQLCMDValue("sCurrencyCode", sCurrencyCode);
            strSQL += ", " + DateTimeToSQLCMDValue("dtExchangeFrom", dtExchangeFrom);
            strSQL += ", " + DateTimeToSQLCMDValue("dtExchangeTo", dtExchangeTo);
            strSQL += ", " + DoubleToSQLCMDValue("nExchangeRate", nExchangeRate);
            strSQL += ", " + DoubleToSQLCMDValue("nExchangeMultiply", nExchangeMultiply);
            strSQL += ", " + BoolToSQLCMDValue("isExchangeDivision", isExchangeDivision);
            strSQL += ", " + StringToSQLCMDValue("sInsert_id", sInsert_id);
            strSQL += ", " + DateTimeToSQLCMDValue("dtInsert_dt", dtInsert_dt);
            strSQL += ", " + StringToSQLCMDValue("sLastUpdate_id", sLastUpdate_id);
            strSQL += ", " + DateTimeToSQLCMDValue("dtLastUpdate_dt", dtLastUpdate_dt);
            strSQL += ", " + Int16ToSQLCMDValue("iConcurrency_id", iConcurrency_id);
            strSQL += ")";

            return strSQL;
        }

        public override string UpdateSQL()
        {
            // Raised before the text is built, so a row loaded with 3 is written as 4, and the
            // object also holds 4 afterwards.
            iConcurrency_id += 1;

            string strSQL =
                "UPDATE " + "jalrabexExchange" + " SET " +
                "sCompanyCode = " + StringToSQLCMDValue("sCompanyCode", sCompanyCode) + ", " +
                "sCurrencyCode = " + StringToSQLCMDValue("sCurrencyCode", sCurrencyCode) + ", " +
                "dtExchangeFrom = " + DateTimeToSQLCMDValue("dtExchangeFrom", dtExchangeFrom) + ", " +
                "dtExchangeTo = " + DateTimeToSQLCMDValue("dtExchangeTo", dtExchangeTo) + ", " +
                "nExchangeRate = " + DoubleToSQLCMDValue("nExchangeRate", nExchangeRate) + ", " +
                "nExchangeMultiply = " + DoubleToSQLCMDValue("nExchangeMultiply", nExchangeMultiply) + ", " +
                "isExchangeDivision = " + BoolToSQLCMDValue("isExchangeDivision", isExchangeDivision) + ", " +
                "sInsert_id = " + StringToSQLCMDValue("sInsert_id", sInsert_id) + ", " +
                "dtInsert_dt = " + DateTimeToSQLCMDValue("dtInsert_dt", dtInsert_dt) + ", " +
                "sLastUpdate_id = " + StringToSQLCMDValue("sLastUpdate_id", sLastUpdate_id) + ", " +
                "dtLastUpdate_dt = " + DateTimeToSQLCMDValue("dtLastUpdate_dt", dtLastUpdate_dt) + ", " +
                "iConcurrency_id = " + Int16ToSQLCMDValue("iConcurrency_id", iConcurrency_id) + ", ";

            // Cuts the comma and space left after the last SET item, then appends the current
            // WHERE clause. WhereFilter None gives an empty clause, so the update then reaches
            // every row.
            strSQL = strSQL.Substring(0, strSQL.Length - 2) + WhereFilterGet();

            return strSQL;

        }

        public override string DeleteSQL()
        {
            string strSQL = "DELETE FROM " + "jalrabexExchange" + " ";
            strSQL += WhereFilterGet();

            return strSQL;
        }

        public string WhereFilterGet()
        {
            // Text values go through ConvertStringForSQL and are wrapped in single quotes; integer
            // ids are appended without quotes.
            switch (m_WhereFilter)
            {
                case WhereFilters.sCompanyCode:
                    return " WHERE " + "sCompanyCode" + " = '" + ConvertStringForSQL(sCompanyCode) + "'";
            
                case WhereFilters.FK_jalrabexExchange_jalrabexCompany:
                    return " WHERE " + "sCompanyCode" + " = '" + ConvertStringForSQL(sCompanyCode) + "'";
            
                case WhereFilters.FK_jalrabexExchange_jalrabexCurrency:
                    return " WHERE " + "sCurrencyCode" + " = '" + ConvertStringForSQL(sCurrencyCode) + "'";            
                case WhereFilters.PK_jalrabexExchange:
                    return " WHERE " + "iExchange_id" + " = " + iExchange_id;            
                case WhereFilters.ISCDWhereCustom:
                    // Only a space is put in front, so VALNOLIAWhereCustom has to carry its own
                    // WHERE keyword, unlike the custom ORDER BY text.
                    return " " + this.VALNOLIAWhereCustom;

                case WhereFilters.PrimaryKey:
                    return " WHERE " + "iExchange_id" + " = " + iExchange_id;

                case WhereFilters.None: return "";

            }

            // Reached only for a value outside the listed cases, such as (WhereFilters)5. WHERE 0
            // = 1 then matches no row, so a select returns nothing and an update or delete changes
            // nothing.
            return " WHERE 0 = 1";
        }

        public string OrderByFilterGet()
        {

            switch (m_OrderByFilter)
            {
                case OrderByFilters.sCompanyCode:
                    return " ORDER BY " + "sCompanyCode";
            
                case OrderByFilters.ISCDOrderByCustom:
                    // Here the keyword is added by the code, so VALNOLIAOrderByCustom holds only
                    // the column list, for example sCurrencyCode DESC.
                    return " ORDER BY " + this.VALNOLIAOrderByCustom;

                case OrderByFilters.None: break;
            }

            // None and any unlisted value give no ORDER BY.
            return "";
        }

        public int RowCount()
        {
            // Holds the count from the last Open or LoadByPK; GetDataSet does not update it.
            return m_TotalRows;
        }
        private void FillProperties ()
        {

          // AllFieldToNull runs before the copy. The copy then writes the private fields directly
          // rather than the properties, so no setter's FieldToNotNull call runs here.
          AllFieldToNull ();

          m_iExchange_id = FieldToInt32("iExchange_id");
          m_sCompanyCode = FieldToString("sCompanyCode");
          m_sCurrencyCode = FieldToString("sCurrencyCode");
          m_dtExchangeFrom = FieldToDateTime("dtExchangeFrom");
          m_dtExchangeTo = FieldToDateTime("dtExchangeTo");
          m_nExchangeRate = FieldToDouble("nExchangeRate");
          m_nExchangeMultiply = FieldToDouble("nExchangeMultiply");
          m_isExchangeDivision = FieldToBool("isExchangeDivision");
          m_sInsert_id = FieldToString("sInsert_id");
          m_dtInsert_dt = FieldToDateTime("dtInsert_dt");
          m_sLastUpdate_id = FieldToString("sLastUpdate_id");
          m_dtLastUpdate_dt = FieldToDateTime("dtLastUpdate_dt");
          m_iConcurrency_id = FieldToInt16("iConcurrency_id");



        }

        public void SaveAsXML (XmlWriter xmlw)
        {

            // The key goes out as an attribute and each other column as a child element of the
            // same name, which is the layout LoadFromXML reads. Numbers and booleans use ToString,
            // so the decimal separator follows the current culture.
            xmlw.WriteStartElement("Exchange");

            xmlw.WriteAttributeString("iExchange_id", m_iExchange_id.ToString());

            xmlw.WriteElementString("sCompanyCode", m_sCompanyCode);

            xmlw.WriteElementString("sCurrencyCode", m_sCurrencyCode);

            xmlw.WriteElementString("dtExchangeFrom", m_dtExchangeFrom);

            xmlw.WriteElementString("dtExchangeTo", m_dtExchangeTo);

            xmlw.WriteElementString("nExchangeRate", m_nExchangeRate.ToString());

            xmlw.WriteElementString("nExchangeMultiply", m_nExchangeMultiply.ToString());

            xmlw.WriteElementString("isExchangeDivision", m_isExchangeDivision.ToString());

            xmlw.WriteElementString("sInsert_id", m_sInsert_id);

            xmlw.WriteElementString("dtInsert_dt", m_dtInsert_dt);

            xmlw.WriteElementString("sLastUpdate_id", m_sLastUpdate_id);

            xmlw.WriteElementString("dtLastUpdate_dt", m_dtLastUpdate_dt);

            xmlw.WriteElementString("iConcurrency_id", m_iConcurrency_id.ToString());


            xmlw.WriteEndElement();

        }

        public void LoadFromXML (XmlNode xmlData)
        {
          // A missing element makes the indexer return null, and the InnerText access then throws.
          // A string field that was saved as null comes back as an empty string. Convert uses the
          // current culture, so loading needs the same culture as saving.
          iExchange_id = ConvertToInt32 (xmlData.Attributes["iExchange_id"].Value);
          sCompanyCode = xmlData["sCompanyCode"].InnerText;
          sCurrencyCode = xmlData["sCurrencyCode"].InnerText;
          dtExchangeFrom = xmlData["dtExchangeFrom"].InnerText;
          dtExchangeTo = xmlData["dtExchangeTo"].InnerText;
          nExchangeRate = Convert.ToDecimal (xmlData["nExchangeRate"].InnerText);
          nExchangeMultiply = Convert.ToDecimal (xmlData["nExchangeMultiply"].InnerText);
          isExchangeDivision = Convert.ToBoolean (xmlData["isExchangeDivision"].InnerText);
          sInsert_id = xmlData["sInsert_id"].InnerText;
          dtInsert_dt = xmlData["dtInsert_dt"].InnerText;
          sLastUpdate_id = xmlData["sLastUpdate_id"].InnerText;
          dtLastUpdate_dt = xmlData["dtLastUpdate_dt"].InnerText;
          iConcurrency_id = Convert.ToInt16 (xmlData["iConcurrency_id"].InnerText);

        }

        public int GetNewPrimaryKey()
        {
            // Returns the current maximum plus one, for example 42 when the highest id is 41.
            string strSQL = "SELECT MAX(" + "iExchange_id" + ") FROM " + "jalrabexExchange"; 
            return ConvertToInt32(VALNOLIAUtility.ExecuteScalar(strSQL, Connection)) + 1;
        }

        private int GetNewPrimaryKey(SqlTransaction tr)
        {
            // Private overload used by InsertSQL(SqlTransaction); the same query runs through the
            // transaction.
            string strSQL = "SELECT MAX(" + "iExchange_id" + ") FROM " + "jalrabexExchange"; 
            return ConvertToInt32(VALNOLIAUtility.ExecuteScalar(strSQL, tr)) + 1;
        }
        #endregion

        #endregion

    }
}
