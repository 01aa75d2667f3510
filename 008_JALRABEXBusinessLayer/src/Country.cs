/*
 * Maps the jalrabexCountry table onto objects that build SQL text and run it through
 * VALNOLIAUtility. Country adds static helpers that build and run the CREATE TABLE statement and a
 * foreign-key step whose list is empty. CountryDCSchema returns column names and sizes that match
 * that statement. CountryDC holds one row's values and builds SELECT, INSERT, UPDATE and DELETE
 * strings from them and from the filter enums, so the filter and the key or code fields must be
 * set before a SQL method runs. Query results stay in the inherited m_DataSet, and Read walks them
 * row by row through FillProperties.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Data;
using System.Data.SqlClient;

namespace JALRABEX.BusinessLayer
{
    /// <summary>
    /// Table-level helpers for jalrabexCountry; per-record reading and writing comes from
    /// CountryDC.
    /// </summary>
    public class Country : CountryDC
    {
        public Country()
        {
        }

        /// <summary>
        /// Passes the connection to the CountryDC constructor, which sets PKFields first and then
        /// Connection.
        /// </summary>
        public Country(SqlConnection cn)
            : base(cn)
        {
        }

        /// <summary>
        /// Builds the DDL through CreateTableSQL and hands it straight to
        /// VALNOLIAUtility.ExecuteNonQuery on the caller's connection.
        /// </summary>
        public static void CreateTable(SqlConnection cn)
        {
            VALNOLIAUtility.ExecuteNonQuery(CreateTableSQL(), cn);

        }

        /// <summary>
        /// The primary key is iCountry_id and a unique constraint covers sCountryCode, which is why
        /// WhereFilterGet can match a single row either by id or by code. Column sizes here mirror
        /// the MaxLength getters in CountryDCSchema (nvarchar(2) here, sCountryCodeMaxLength 2
        /// there), so a change must be made in both places.
        /// </summary>
        public static string CreateTableSQL()
        {
            var strSQL = "CREATE TABLE jalrabexCountry (";
            strSQL = strSQL + "[iCountry_id] int NOT NULL, ";
            strSQL = strSQL + "[sCountryCode] nvarchar(2) NOT NULL, ";
            strSQL = strSQL + "[sCountryName] nvarchar(50) NOT NULL, ";
            strSQL = strSQL + "[sInsert_id] nvarchar(50) NULL, ";
            strSQL = strSQL + "[dtInsert_dt] datetime NULL, ";
            strSQL = strSQL + "[sLastUpdate_id] nvarchar(50) NULL, ";
            strSQL = strSQL + "[dtLastUpdate_dt] datetime NULL, ";
            strSQL = strSQL + "[iConcurrency_id] smallint NULL ";
            // The last column has no trailing comma because each constraint clause brings its own
            // leading comma.
            strSQL = strSQL + ", CONSTRAINT PK_jalrabexCountry PRIMARY KEY (";
            strSQL = strSQL + "iCountry_id ";
            strSQL = strSQL + ") ";
            strSQL = strSQL + ", CONSTRAINT IX_jalrabexCountry UNIQUE (";
            strSQL = strSQL + "sCountryCode ";
            strSQL = strSQL + ") ";
            strSQL = strSQL + ")";
            return strSQL;

        }

        /// <summary>
        /// Runs each statement from CreateForeignKeySQL in list order; with the current empty list
        /// nothing is executed.
        /// </summary>
        public static void CreateForeignKey(SqlConnection cn)
        {
            List<string> strSQLList = CreateForeignKeySQL();
            foreach (var strSQL in strSQLList)
            {
                VALNOLIAUtility.ExecuteNonQuery(strSQL, cn);
            }

        }

        /// <summary>
        /// Returns a new empty list, so jalrabexCountry gets no foreign keys.
        /// </summary>
        public static List<string> CreateForeignKeySQL()
        {
            return new List<string>();

        }
    }
    /// <summary>
    /// The MaxLength getters return the nvarchar length of a column and 0 for the int, datetime and
    /// smallint columns, which have no length.
    /// </summary>
    public class CountryDCSchema
    {

        public static string iCountry_id
        {
            get
            {
                return "iCountry_id";
            }
        }
        public static string sCountryCode
        {
            get
            {
                return "sCountryCode";
            }
        }
        public static string sCountryName
        {
            get
            {
                return "sCountryName";
            }
        }
        public static string sInsert_id
        {
            get
            {
                return "sInsert_id";
            }
        }
        public static string dtInsert_dt
        {
            get
            {
                return "dtInsert_dt";
            }
        }
        public static string sLastUpdate_id
        {
            get
            {
                return "sLastUpdate_id";
            }
        }
        public static string dtLastUpdate_dt
        {
            get
            {
                return "dtLastUpdate_dt";
            }
        }
        public static string iConcurrency_id
        {
            get
            {
                return "iConcurrency_id";
            }
        }

        public static int iCountry_idMaxLength
        {
            get
            {
                return 0;
            }
        }


        public static int sCountryCodeMaxLength
        {
            get
            {
                return 2;
            }
        }


        public static int sCountryNameMaxLength
        {
            get
            {
                return 50;
            }
        }


        public static int sInsert_idMaxLength
        {
            get
            {
                return 50;
            }
        }


        public static int dtInsert_dtMaxLength
        {
            get
            {
                return 0;
            }
        }


        public static int sLastUpdate_idMaxLength
        {
            get
            {
                return 50;
            }
        }


        public static int dtLastUpdate_dtMaxLength
        {
            get
            {
                return 0;
            }
        }


        public static int iConcurrency_idMaxLength
        {
            get
            {
                return 0;
            }
        }


    }
    /// <summary>
    /// Holds one jalrabexCountry row in private fields and builds its SQL from them; the
    /// connection, dataset, row index, total row count and custom SQL text come from ISCDDC.
    /// </summary>
    public class CountryDC : ISCDDC
    {

        private SelectFilters m_SelectFilter;

        private WhereFilters m_WhereFilter;

        private OrderByFilters m_OrderByFilter;

        private int m_iCountry_id;

        private string m_sInsert_id;
        /// <summary>
        /// Dates are kept as strings: FillProperties and LoadFromXML store them as text, and they
        /// are passed to DateTimeToSQLCMDValue when SQL is built.
        /// </summary>
        private string m_dtInsert_dt;
        private string m_sLastUpdate_id;
        private string m_dtLastUpdate_dt;
        /// <summary>
        /// Row version: InsertSQL sets it to 1 and UpdateSQL adds 1 before writing it.
        /// </summary>
        private System.Int16 m_iConcurrency_id;
        /// <summary>
        /// When true, InsertSQL replaces m_iCountry_id with the key it is given; set it to false to
        /// insert with an id already assigned.
        /// </summary>
        private bool m_PKGenerate = true;
        /// <summary>
        /// Code and name start as empty strings, whereas the audit fields above start as null.
        /// </summary>
        private string m_sCountryCode = "";
        private string m_sCountryName = "";

        /// <summary>
        /// Any value other than ISCDSelectCustom, All included, takes the default SELECT * branch
        /// of SelectSQL.
        /// </summary>
        public enum SelectFilters : int
        {
            All = 0,
            ISCDSelectCustom = 255
        }

        /// <summary>
        /// Picks the clause returned by WhereFilterGet; a value outside this list yields " WHERE 0
        /// = 1", which matches no rows.
        /// </summary>
        public enum WhereFilters : int
        {
            sCountryCode = 1,
            PK_jalrabexCountry = 2,
            IX_jalrabexCountry = 3,
            None = 0,
            ISCDWhereCustom = 255,
            /// <summary>
            /// PrimaryKey and PK_jalrabexCountry build the same WHERE clause on iCountry_id.
            /// </summary>
            PrimaryKey = 256
        }

        /// <summary>
        /// None and any unlisted value produce no ORDER BY text.
        /// </summary>
        public enum OrderByFilters : int
        {
            sCountryCode = 1,
            None = 0,
            ISCDOrderByCustom = 255
        }
        public CountryDC()
            : base()
        {
            // The key column list is always the single name iCountry_id, and the connection
            // constructor chains here so it gets the same list.
            PKFields = new string[] { "iCountry_id" };
        }

        public CountryDC(SqlConnection cn)
            : this()
        {
            this.Connection = cn;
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



        /// <summary>
        /// Unlike the other column setters this one does not call FieldToNotNull; the key value is
        /// used directly by WhereFilterGet and InsertSQL.
        /// </summary>
        public int iCountry_id
        {
            get
            {
                return m_iCountry_id;
            }
            set
            {
                m_iCountry_id = value;
            }
        }

        public string TableName
        {
            get
            {
                return "jalrabexCountry";
            }
        }

        public string sCountryCode
        {
            get
            {
                return m_sCountryCode;
            }
            set
            {
                m_sCountryCode = value;
                // Each column setter stores the value and then passes its column name to
                // FieldToNotNull; the same names go to the SQLCMDValue helpers when INSERT and
                // UPDATE text is built.
                FieldToNotNull("sCountryCode");
            }
        }

        public string sCountryName
        {
            get
            {
                return m_sCountryName;
            }
            set
            {
                m_sCountryName = value;
                FieldToNotNull("sCountryName");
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

        public System.Int16 iConcurrency_id
        {
            get
            {
                return m_iConcurrency_id;
            }
            set
            {
                m_iConcurrency_id = value;
                FieldToNotNull("iConcurrency_id");
            }
        }


        /// <summary>
        /// Sets the PrimaryKey filter and the id, so the query ends in WHERE iCountry_id = iPK plus
        /// any ORDER BY already chosen. If SelectFilter is ISCDSelectCustom, SelectSQL ignores both
        /// and returns the custom text.
        /// </summary>
        public virtual void LoadByPK(int iPK)
        {
            WhereFilter = WhereFilters.PrimaryKey;
            this.iCountry_id = iPK;
            this.m_DataSet = VALNOLIAUtility.getDataSet(this.SelectSQL(), Connection);
            this.m_TotalRows = this.m_DataSet.Tables[0].Rows.Count;
            // Because iCountry_id is the primary key the count is 0 or 1; with 0 the index becomes
            // -1 and FillProperties is still called.
            if (this.m_TotalRows == 1)
                iDataTableIndex = 0;
            else
                iDataTableIndex = -1;
            FillProperties();
        }

        /// <summary>
        /// InsertSQL() first queries MAX(iCountry_id) on the same connection, so the key lookup and
        /// the insert are two separate statements.
        /// </summary>
        public virtual void Insert()
        {
            VALNOLIAUtility.ExecuteNonQuery(this.InsertSQL(), Connection);
        }

        /// <summary>
        /// Overwrites the filter and iCountry_id, so the UPDATE targets only row iPK and writes
        /// every non-key column from the current fields; UpdateSQL also raises iConcurrency_id in
        /// memory.
        /// </summary>
        public virtual void UpdateByPK(int iPK)
        {
            WhereFilter = WhereFilters.PrimaryKey;
            this.iCountry_id = iPK;
            VALNOLIAUtility.ExecuteNonQuery(this.UpdateSQL(), this.Connection);
        }

        /// <summary>
        /// Overwrites the filter and iCountry_id, so the DELETE text ends in WHERE iCountry_id =
        /// iPK.
        /// </summary>
        public virtual void DeleteByPK(int iPK)
        {
            WhereFilter = WhereFilters.PrimaryKey;
            this.iCountry_id = iPK;
            VALNOLIAUtility.ExecuteNonQuery(this.DeleteSQL(), this.Connection);
        }

        /// <summary>
        /// Uses whatever WhereFilter is already set; with None the DELETE has no WHERE clause and
        /// removes every row.
        /// </summary>
        public virtual void Delete(bool isZeroRowsOK)
        {
            VALNOLIAUtility.ExecuteNonQuery(this.DeleteSQL(), Connection);
        }

        /// <summary>
        /// Resets the row index to 0 before loading so that Read starts at the first row;
        /// isUseBuffer selects getDataSetBuffer instead of getDataSet.
        /// </summary>
        public void Open(bool isUseBuffer)
        {
            iDataTableIndex = 0;
            if (isUseBuffer)
                this.m_DataSet = VALNOLIAUtility.getDataSetBuffer(this.SelectSQL(), Connection);
            else
                this.m_DataSet = VALNOLIAUtility.getDataSet(this.SelectSQL(), Connection);
            this.m_TotalRows = this.m_DataSet.Tables[0].Rows.Count;
        }

        /// <summary>
        /// Each call copies the row at iDataTableIndex into the fields and then advances. With 3
        /// rows, indexes 0, 1 and 2 return true and the fourth call sees 3 &gt; 2 and returns
        /// false; an empty result returns false at once. Open must run first so that m_DataSet is
        /// set.
        /// </summary>
        public bool Read()
        {
            if (iDataTableIndex > (this.m_DataSet.Tables[0].Rows.Count - 1))
                return false;
            else
            {
                this.FillProperties();
                iDataTableIndex = iDataTableIndex + 1;
                return true;
            }
        }

        /// <summary>
        /// Replaces m_DataSet but leaves m_TotalRows and the row index as they were.
        /// </summary>
        public DataSet GetDataSet()
        {
            this.m_DataSet = VALNOLIAUtility.getDataSet(this.SelectSQL(), Connection);
            return this.m_DataSet;
        }

        /// <summary>
        /// With the custom select filter, VALNOLIASelectCustom is returned whole and the WHERE and
        /// ORDER BY filters are not added.
        /// </summary>
        public override string SelectSQL()
        {

            switch (m_SelectFilter)
            {
                case SelectFilters.ISCDSelectCustom:
                    return VALNOLIASelectCustom;
                default:
                    // Example: with WhereFilter PrimaryKey, id 7 and OrderByFilter None the text
                    // is "SELECT * FROM jalrabexCountry  WHERE iCountry_id = 7".
                    return "SELECT * FROM jalrabexCountry " + WhereFilterGet() + this.OrderByFilterGet();

            }
        }

        public override string InsertSQL()
        {
            // The key is MAX(iCountry_id) + 1, read on the object's own connection.
            return InsertSQL(GetNewPrimaryKey());
        }


        public override string InsertSQL(SqlTransaction tr)
        {

            // Reads MAX inside the transaction, so it counts rows that this transaction has
            // already inserted.
            return InsertSQL(GetNewPrimaryKey(tr));
        }

        public override string InsertSQL(int iNextID)
        {
            // Goes through the setter, so every new row is written with version 1.
            iConcurrency_id = 1;
            // With PKGenerate true and iNextID 5 the row is written with iCountry_id 5 and the
            // field keeps 5 afterwards; with PKGenerate false the current id is used and iNextID
            // is ignored.
            if (m_PKGenerate == true)
                m_iCountry_id = iNextID;
            var strSQL = "INSERT INTO jalrabexCountry (";
            strSQL = strSQL + "iCountry_id";
            strSQL = strSQL + ", sCountryCode";
            strSQL = strSQL + ", sCountryName";
            strSQL = strSQL + ", sInsert_id";
            strSQL = strSQL + ", dtInsert_dt";
            strSQL = strSQL + ", sLastUpdate_id";
            strSQL = strSQL + ", dtLastUpdate_dt";
            strSQL = strSQL + ", iConcurrency_id";
            // The id is appended as a bare number, while every other value goes through a typed
            // helper that also receives the column name.
            strSQL = strSQL + ") VALUES (" + m_iCountry_id;
            strSQL = strSQL + ", " + this.StringToSQLCMDValue("sCountryCode", this.sCountryCode);
            strSQL = strSQL + ", " + this.StringToSQLCMDValue("sCountryName", this.sCountryName);
            strSQL = strSQL + ", " + this.StringToSQLCMDValue("sInsert_id", this.sInsert_id);
            strSQL = strSQL + ", " + this.DateTimeToSQLCMDValue("dtInsert_dt", this.dtInsert_dt);
            strSQL = strSQL + ", " + this.StringToSQLCMDValue("sLastUpdate_id", this.sLastUpdate_id);
            strSQL = strSQL + ", " + this.DateTimeToSQLCMDValue("dtLastUpdate_dt", this.dtLastUpdate_dt);
            strSQL = strSQL + ", " + this.Int16ToSQLCMDValue("iConcurrency_id", this.iConcurrency_id);
            strSQL = strSQL + ")";
            return strSQL;

        }

        public override string UpdateSQL()
        {
            // Raises the version in memory each time the text is built, so building it twice
            // without running it adds 2; short arithmetic wraps, so 32767 becomes -32768.
            iConcurrency_id = (short)(iConcurrency_id + 1);
            var strSQL = "UPDATE jalrabexCountry SET ";
            strSQL = strSQL + "sCountryCode = " + this.StringToSQLCMDValue("sCountryCode", this.sCountryCode) + ", ";
            strSQL = strSQL + "sCountryName = " + this.StringToSQLCMDValue("sCountryName", this.sCountryName) + ", ";
            strSQL = strSQL + "sInsert_id = " + this.StringToSQLCMDValue("sInsert_id", this.sInsert_id) + ", ";
            strSQL = strSQL + "dtInsert_dt = " + this.DateTimeToSQLCMDValue("dtInsert_dt", this.dtInsert_dt) + ", ";
            strSQL = strSQL + "sLastUpdate_id = " + this.StringToSQLCMDValue("sLastUpdate_id", this.sLastUpdate_id) + ", ";
            strSQL = strSQL + "dtLastUpdate_dt = " + this.DateTimeToSQLCMDValue("dtLastUpdate_dt", this.dtLastUpdate_dt) + ", ";
            strSQL = strSQL + "iConcurrency_id = " + this.Int16ToSQLCMDValue("iConcurrency_id", this.iConcurrency_id) + ", ";
            // Every SET item ends with ", ", and cutting the last two characters removes the final
            // one before the WHERE text is appended.
            strSQL = strSQL.Substring(0, strSQL.Length - 2) + WhereFilterGet();
            return strSQL;

        }

        public override string DeleteSQL()
        {
            var strSQL = "DELETE FROM jalrabexCountry ";
            // With WhereFilter None no WHERE clause is appended.
            strSQL = strSQL + this.WhereFilterGet();
            return strSQL;

        }

        /// <summary>
        /// Each clause starts with a space so it can follow the table name or SET list directly.
        /// The custom branch returns VALNOLIAWhereCustom after a space, so that text must contain
        /// its own WHERE keyword.
        /// </summary>
        public string WhereFilterGet()
        {

            switch (m_WhereFilter)
            {
                // sCountryCode and IX_jalrabexCountry produce the same clause, both matching the
                // unique code.
                case WhereFilters.sCountryCode:
                    return " WHERE sCountryCode = '" + this.ConvertStringForSQL(sCountryCode) + "'";
                case WhereFilters.PK_jalrabexCountry:
                    return " WHERE iCountry_id = " + this.iCountry_id;
                case WhereFilters.IX_jalrabexCountry:
                    return " WHERE sCountryCode = '" + this.ConvertStringForSQL(sCountryCode) + "'";
                case WhereFilters.ISCDWhereCustom:
                    return " " + VALNOLIAWhereCustom;
                case WhereFilters.PrimaryKey:
                    return " WHERE iCountry_id = " + iCountry_id;
                case WhereFilters.None:
                    return "";
                default:
                    // A condition that is never true, so a SELECT returns nothing and an UPDATE or
                    // DELETE changes nothing.
                    return " WHERE 0 = 1";
            }
        }

        public string OrderByFilterGet()
        {

            switch (this.m_OrderByFilter)
            {
                case OrderByFilters.sCountryCode:
                    return " ORDER BY sCountryCode";
                case OrderByFilters.ISCDOrderByCustom:
                    // Unlike the custom WHERE, the ORDER BY keyword is added here, so
                    // VALNOLIAOrderByCustom must hold only the column list.
                    return " ORDER BY " + VALNOLIAOrderByCustom;
                default:
                    return "";
            }
        }

        /// <summary>
        /// Returns the count stored by the last LoadByPK or Open; GetDataSet and Read leave it
        /// unchanged.
        /// </summary>
        public int RowCount()
        {
            return m_TotalRows;
        }



        /// <summary>
        /// Writes the backing fields directly and skips the setters, so FieldToNotNull is not
        /// called here; AllFieldToNull runs before any column is read.
        /// </summary>
        private void FillProperties()
        {
            this.AllFieldToNull();
            m_iCountry_id = this.FieldToInt32("iCountry_id");
            m_sCountryCode = this.FieldToString("sCountryCode");
            m_sCountryName = this.FieldToString("sCountryName");
            m_sInsert_id = this.FieldToString("sInsert_id");
            m_dtInsert_dt = this.FieldToDateTime("dtInsert_dt");
            m_sLastUpdate_id = this.FieldToString("sLastUpdate_id");
            m_dtLastUpdate_dt = this.FieldToDateTime("dtLastUpdate_dt");
            m_iConcurrency_id = this.FieldToInt16("iConcurrency_id");
        }

        /// <summary>
        /// The id goes into an attribute and every other column into a child element, the same
        /// layout that LoadFromXML reads back.
        /// </summary>
        public void SaveAsXML(XmlWriter xmlw)
        {

            xmlw.WriteStartElement("Country");
            xmlw.WriteAttributeString("iCountry_id", m_iCountry_id.ToString());
            xmlw.WriteElementString("sCountryCode", m_sCountryCode);
            xmlw.WriteElementString("sCountryName", m_sCountryName);
            xmlw.WriteElementString("sInsert_id", m_sInsert_id);
            xmlw.WriteElementString("dtInsert_dt", m_dtInsert_dt);
            xmlw.WriteElementString("sLastUpdate_id", m_sLastUpdate_id);
            xmlw.WriteElementString("dtLastUpdate_dt", m_dtLastUpdate_dt);
            xmlw.WriteElementString("iConcurrency_id", m_iConcurrency_id.ToString());
            xmlw.WriteEndElement();
        }

        /// <summary>
        /// Uses the public setters, so every column except the key is passed to FieldToNotNull,
        /// unlike in FillProperties. If a child element is missing the indexer returns null and the
        /// call throws, and Convert.ToInt16 throws on text that is not numeric.
        /// </summary>
        public void LoadFromXML(XmlNode xmlData)
        {
            iCountry_id = ConvertToInt32(xmlData.Attributes["iCountry_id"].Value);
            sCountryCode = xmlData["sCountryCode"].InnerText;
            sCountryName = xmlData["sCountryName"].InnerText;
            sInsert_id = xmlData["sInsert_id"].InnerText;
            dtInsert_dt = xmlData["dtInsert_dt"].InnerText;
            sLastUpdate_id = xmlData["sLastUpdate_id"].InnerText;
            dtLastUpdate_dt = xmlData["dtLastUpdate_dt"].InnerText;
            iConcurrency_id = Convert.ToInt16(xmlData["iConcurrency_id"].InnerText);
        }


        /// <summary>
        /// With ids 3, 8 and 41 present the next key is 42; gaps are not filled.
        /// </summary>
        public int GetNewPrimaryKey()
        {
            var strSQL = "SELECT MAX(iCountry_id) FROM jalrabexCountry";
            return ConvertToInt32(VALNOLIAUtility.ExecuteScalar(strSQL, Connection)) + 1;
        }



        /// <summary>
        /// Runs the same query through the transaction; InsertSQL(SqlTransaction) is its caller.
        /// </summary>
        private int GetNewPrimaryKey(SqlTransaction tr)
        {
            var strSQL = "SELECT MAX(iCountry_id) FROM jalrabexCountry";
            return ConvertToInt32(VALNOLIAUtility.ExecuteScalar(strSQL, tr)) + 1;
        }

    }
}
