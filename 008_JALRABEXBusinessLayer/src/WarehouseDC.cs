/*
 * Maps rows of the jalrabexWarehouse table onto properties and builds the SELECT, INSERT, UPDATE
 * and DELETE text for that table from the filter enums and the current property values. SelectSQL,
 * UpdateSQL and DeleteSQL read the filters and key properties when they are called, so callers set
 * those first. Open loads a result into m_DataSet, and Read then walks it with iDataTableIndex,
 * copying each row into the fields through FillProperties. Property setters pass their column name
 * to FieldToNotNull or FieldToNull. SaveAsXML and LoadFromXML write and read one row as an XML
 * element.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Xml;

namespace JALRABEX.BusinessLayer {
    public class WarehouseDC : ISCDDC {
        #region Filter Enums
        /// <summary>
        /// All lets SelectSQL build SELECT * with the where and order clauses; VALNOLIASelectCustom
        /// makes it return the VALNOLIASelectCustom text as it stands, with no clauses added.
        /// </summary>
        public enum SelectFilters {
            All = 0,
            VALNOLIASelectCustom = 255
        }
        /// <summary>
        /// Picks the clause WhereFilterGet returns. sWarehouseCode and IX_jalrabexWarehouse both
        /// match on the code, and PK_jalrabexWarehouse and PrimaryKey both match on iWarehouse_id.
        /// The default is None, which adds no WHERE clause, so a DELETE or UPDATE built with it
        /// carries no row condition.
        /// </summary>
        public enum WhereFilters {
            sWarehouseCode = 1,
            PK_jalrabexWarehouse = 2,
            IX_jalrabexWarehouse = 3,
            None = 0,
            VALNOLIAWhereCustom = 255,
            PrimaryKey = 256
        }
        /// <summary>
        /// Picks the clause OrderByFilterGet returns; None adds no ORDER BY.
        /// </summary>
        public enum OrderByFilters {
            sWarehouseCode = 1,
            None = 0,
            VALNOLIAOrderByCustom = 255
        }
        #endregion

        #region Private Members
        private SelectFilters m_SelectFilter;
        private WhereFilters m_WhereFilter;
        private OrderByFilters m_OrderByFilter;
        /// <summary>
        /// When true, InsertSQL(int) overwrites m_iWarehouse_id with the key it is given; when
        /// false, the id already set is the one inserted.
        /// </summary>
        private Boolean m_PKGenerate = true;
        private int m_iWarehouse_id;
        private String m_sInsert_id;
        /// <summary>
        /// Dates are kept as strings: FillProperties stores the FieldToDateTime result, and the SQL
        /// builders pass them to DateTimeToSQLCMDValue.
        /// </summary>
        private String m_dtInsert_dt;
        private String m_sLastUpdate_id;
        private String m_dtLastUpdate_dt;
        /// <summary>
        /// InsertSQL sets this to 1 and each UpdateSQL raises it by one before writing it.
        /// </summary>
        private Int16 m_iConcurrency_id;
        private String m_sWarehouseCode = "";
        private String m_sWarehouseDescription = "";
        #endregion

        #region Constructors
        public WarehouseDC() // constructor
        {
            // Holds the key column name; the parameterless constructor fills it, so every instance
            // has it.
            PKFields = new String[1];
            PKFields[0] = "iWarehouse_id";
        }
        /// <summary>
        /// Chains to the parameterless constructor so PKFields is filled before Connection is set.
        /// </summary>
        public WarehouseDC(SqlConnection cn) : this()
        {
            Connection = cn;
        }
        #endregion

        #region Public Properties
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
        public Boolean PKGenerate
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
        public int iWarehouse_id
        {
            get
            {
                return m_iWarehouse_id;
            }
            set
            {
                m_iWarehouse_id = value;
            }
        }

        public string TableName {
            get {
                return "jalrabexWarehouse";
            }
        }
        public String sWarehouseCode
        {
            get
            {
                return m_sWarehouseCode;
            }
            set
            {
                m_sWarehouseCode = value;
                // The code is marked not null on every set, even when the new value is empty.
                FieldToNotNull("sWarehouseCode");
            }
        }
        public String sWarehouseDescription
        {
            get
            {
                return m_sWarehouseDescription;
            }
            set
            {
                m_sWarehouseDescription = value;
                // A null, empty or whitespace-only description such as "  " marks the column null,
                // while the field keeps the value as given.
                if (value == null || value.Trim() == "")
                    FieldToNull("sWarehouseDescription");
                else
                    FieldToNotNull("sWarehouseDescription");
            }
        }
        public String sInsert_id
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
        public String dtInsert_dt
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
        public String sLastUpdate_id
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
        public String dtLastUpdate_dt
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
        public Int16 iConcurrency_id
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
        #endregion

        #region CRUD Methods
        /// <summary>
        /// Leaves WhereFilter at PrimaryKey, which later UpdateSQL or DeleteSQL calls will reuse.
        /// Only a result of exactly one row selects index 0; zero rows or several rows set -1, and
        /// FillProperties still runs afterward.
        /// </summary>
        public virtual void LoadByPK(int iPK)
        {
            WhereFilter = WarehouseDC.WhereFilters.PrimaryKey;
            iWarehouse_id = iPK;
            m_DataSet = VALNOLIAUtility.getDataSet(SelectSQL(), Connection);
            m_TotalRows = m_DataSet.Tables[0].Rows.Count;
            if (m_TotalRows == 1)
                iDataTableIndex = 0;
            else
                iDataTableIndex = -1;
            FillProperties();
        }
        /// <summary>
        /// Inserts through InsertInOwnTransaction.
        /// </summary>
        public virtual void Insert()
        {
            InsertInOwnTransaction();
        }
        /// <summary>
        /// UpdateSQL raises iConcurrency_id and writes every column from the current properties;
        /// the WHERE clause matches only iWarehouse_id.
        /// </summary>
        public virtual void UpdateByPK(int iPK)
        {
            WhereFilter = WarehouseDC.WhereFilters.PrimaryKey;
            iWarehouse_id = iPK;
            VALNOLIAUtility.ExecuteNonQuery(UpdateSQL(), Connection);
        }
        public virtual void DeleteByPK(int iPK) {
            WhereFilter = WarehouseDC.WhereFilters.PrimaryKey;
            iWarehouse_id = iPK;
            VALNOLIAUtility.ExecuteNonQuery(DeleteSQL(), Connection);
        }
        /// <summary>
        /// Deletes whatever rows the current WhereFilter selects.
        /// </summary>
        public virtual void Delete(bool isZeroRowsOK) {
            VALNOLIAUtility.ExecuteNonQuery(DeleteSQL(), Connection);
        }
        /// <summary>
        /// The index is reset to 0 before loading so that Read starts at the first row. isUseBuffer
        /// chooses getDataSetBuffer over getDataSet.
        /// </summary>
        public void Open(bool isUseBuffer) {
            iDataTableIndex = 0;
            if (isUseBuffer)
                m_DataSet = VALNOLIAUtility.getDataSetBuffer(SelectSQL(), Connection);
            else
                m_DataSet = VALNOLIAUtility.getDataSet(SelectSQL(), Connection);
            m_TotalRows = m_DataSet.Tables[0].Rows.Count;
        }
        /// <summary>
        /// Needs Open first, because it reads m_DataSet. With 2 rows, index 0 fills row 0 and moves
        /// to 1; index 1 fills row 1 and moves to 2; then 2 &gt; 1 returns false.
        /// </summary>
        public bool Read()
        {
            if (iDataTableIndex > m_DataSet.Tables[0].Rows.Count - 1)
                return false;
            else
            {
                FillProperties();
                iDataTableIndex = iDataTableIndex + 1;
                return true;
            }
        }
        #endregion

        #region Public Methods

        /// <summary>
        /// Replaces m_DataSet but leaves m_TotalRows and iDataTableIndex as they were.
        /// </summary>
        public DataSet GetDataSet() {
            m_DataSet = VALNOLIAUtility.getDataSet(SelectSQL(), Connection);
            return m_DataSet;
        }
        #endregion

        #region SQL Methods
        public override String SelectSQL()
        {
            switch (m_SelectFilter)
            {
                case SelectFilters.VALNOLIASelectCustom:
                    return VALNOLIASelectCustom;
                case SelectFilters.All:
                    break;
            }
            // The where and order clauses each begin with a space, so they join directly after the
            // table name.
            return "SELECT * FROM jalrabexWarehouse " + WhereFilterGet() + OrderByFilterGet();
        }
        public override String InsertSQL()
        {
            // Gets the next key without a transaction and builds the INSERT with it.
            return InsertSQL(GetNewPrimaryKey());
        }
        public override String InsertSQL(SqlTransaction tr)
        {
            // Gets the next key inside the given transaction, under the locking read below.
            return InsertSQL(GetNewPrimaryKey(tr));
        }

        public override String InsertSQL(int iNextID)
        {
            String strSQLCMD;
            // Set through the property so that the column is marked not null before the value is
            // formatted.
            iConcurrency_id = 1;
            if (m_PKGenerate)
                m_iWarehouse_id = iNextID;
            strSQLCMD = "INSERT INTO jalrabexWarehouse (iWarehouse_id";
                strSQLCMD += ", sWarehouseCode";
                strSQLCMD += ", sWarehouseDescription";
                strSQLCMD += ", sInsert_id";
                strSQLCMD += ", dtInsert_dt";
                strSQLCMD += ", sLastUpdate_id";
                strSQLCMD += ", dtLastUpdate_dt";
                strSQLCMD += ", iConcurrency_id";
            // The id is written as a bare number. The other values go through the typed helpers,
            // which are given each column name along with its value.
            strSQLCMD += ") VALUES (" + m_iWarehouse_id + ""
                + ", " + StringToSQLCMDValue("sWarehouseCode", sWarehouseCode)
                + ", " + StringToSQLCMDValue("sWarehouseDescription", sWarehouseDescription)
                + ", " + StringToSQLCMDValue("sInsert_id", sInsert_id)
                + ", " + DateTimeToSQLCMDValue("dtInsert_dt", dtInsert_dt)
                + ", " + StringToSQLCMDValue("sLastUpdate_id", sLastUpdate_id)
                + ", " + DateTimeToSQLCMDValue("dtLastUpdate_dt", dtLastUpdate_dt)
                + ", " + Int16ToSQLCMDValue("iConcurrency_id", iConcurrency_id);
            strSQLCMD += ")";
           
            return strSQLCMD;
        }
        public override String UpdateSQL()
        {
            String strSQLCMD;
            // Raised before the text is built so the new value is written, for example 3 becomes
            // 4. In an unchecked context 32767 wraps to -32768.
            iConcurrency_id = (short)(iConcurrency_id + 1);
            strSQLCMD = "UPDATE jalrabexWarehouse SET ";
            strSQLCMD += "sWarehouseCode = " + StringToSQLCMDValue("sWarehouseCode", sWarehouseCode) + ", ";
            strSQLCMD += "sWarehouseDescription = " + StringToSQLCMDValue("sWarehouseDescription", sWarehouseDescription) + ", ";
            strSQLCMD += "sInsert_id = " + StringToSQLCMDValue("sInsert_id", sInsert_id) + ", ";
            strSQLCMD += "dtInsert_dt = " + DateTimeToSQLCMDValue("dtInsert_dt", dtInsert_dt) + ", ";
            strSQLCMD += "sLastUpdate_id = " + StringToSQLCMDValue("sLastUpdate_id", sLastUpdate_id) + ", ";
            strSQLCMD += "dtLastUpdate_dt = " + DateTimeToSQLCMDValue("dtLastUpdate_dt", dtLastUpdate_dt) + ", ";
            strSQLCMD += "iConcurrency_id = " + Int16ToSQLCMDValue("iConcurrency_id", iConcurrency_id) + ", ";
            // Each SET item ends in ", ", so the last two characters are cut before the WHERE
            // clause is appended.
            strSQLCMD = strSQLCMD.Substring(0, strSQLCMD.Length - 2) + WhereFilterGet();
           
            return strSQLCMD;
        }
        public override String DeleteSQL()
        {
            String strSQLCMD;
            strSQLCMD = "DELETE FROM jalrabexWarehouse ";
            strSQLCMD += WhereFilterGet();
           
            return strSQLCMD;
        }

        #region where filter
        public String WhereFilterGet() {
            switch (m_WhereFilter)
            {
                case WhereFilters.sWarehouseCode:
                    // String matches go through ConvertStringForSQL inside quotes; id matches
                    // insert the number directly.
                    return " WHERE sWarehouseCode = '" + ConvertStringForSQL(sWarehouseCode) + "'";
                case WhereFilters.PK_jalrabexWarehouse:
                    return " WHERE iWarehouse_id = " + iWarehouse_id;
                case WhereFilters.IX_jalrabexWarehouse:
                    return " WHERE sWarehouseCode = '" + ConvertStringForSQL(sWarehouseCode) + "'";
                case WhereFilters.VALNOLIAWhereCustom:
                    // The custom text must carry its own WHERE keyword, since only a space is
                    // prefixed.
                    return " " + VALNOLIAWhereCustom;
                case WhereFilters.PrimaryKey:
                    return " WHERE iWarehouse_id = " + iWarehouse_id;
                case WhereFilters.None:
                    return "";
            }
            // Reached only for a value outside the listed members, and yields a condition that
            // matches no row.
            return " WHERE 0 = 1";
        }

        #endregion

        #region order by filter
        public String OrderByFilterGet() {
            switch (m_OrderByFilter)
            {
                case OrderByFilters.sWarehouseCode:
                    return " ORDER BY sWarehouseCode";
                case OrderByFilters.VALNOLIAOrderByCustom:
                    // The custom text supplies only the columns after ORDER BY.
                    return " ORDER BY " + VALNOLIAOrderByCustom;
                case OrderByFilters.None:
                    return "";
            }
            // Unlisted values add no ordering.
            return "";
        }
        #endregion
        #endregion

        #region Data Methods
        /// <summary>
        /// Holds the count set by the last LoadByPK or Open; GetDataSet does not change it.
        /// </summary>
        public int RowCount() {
            return m_TotalRows;
        }
        /// <summary>
        /// Writes the fields directly and bypasses the setters, so no FieldToNotNull calls are made
        /// here. AllFieldToNull runs first, before any column is read.
        /// </summary>
        private void FillProperties()
        {
            AllFieldToNull();
            m_iWarehouse_id = FieldToInt32("iWarehouse_id");
            m_sWarehouseCode = FieldToString("sWarehouseCode");
            m_sWarehouseDescription = FieldToString("sWarehouseDescription");
            m_sInsert_id = FieldToString("sInsert_id");
            m_dtInsert_dt = FieldToDateTime("dtInsert_dt");
            m_sLastUpdate_id = FieldToString("sLastUpdate_id");
            m_dtLastUpdate_dt = FieldToDateTime("dtLastUpdate_dt");
            m_iConcurrency_id = FieldToInt16("iConcurrency_id");
        }

        #endregion

        #region XMLization
        /// <summary>
        /// Writes a Warehouse element with the id as an attribute and one child per column; dates
        /// are written as the stored strings.
        /// </summary>
        public void SaveAsXML(XmlWriter xmlw)
        {
            xmlw.WriteStartElement("Warehouse");
            xmlw.WriteAttributeString("iWarehouse_id", m_iWarehouse_id.ToString());
            xmlw.WriteElementString("sWarehouseCode", sWarehouseCode);
            xmlw.WriteElementString("sWarehouseDescription", sWarehouseDescription);
            xmlw.WriteElementString("sInsert_id", sInsert_id);
            xmlw.WriteElementString("dtInsert_dt", m_dtInsert_dt);
            xmlw.WriteElementString("sLastUpdate_id", sLastUpdate_id);
            xmlw.WriteElementString("dtLastUpdate_dt", m_dtLastUpdate_dt);
            xmlw.WriteElementString("iConcurrency_id", m_iConcurrency_id.ToString());
            xmlw.WriteEndElement();
        }
        /// <summary>
        /// Goes through the setters, so null-state marking happens as if each value were assigned
        /// by hand. If a child element is absent, the XmlNode indexer returns null and reading
        /// InnerText throws.
        /// </summary>
        public void LoadFromXML(XmlNode xmlData)
        {
            iWarehouse_id = ConvertToInt32(xmlData.Attributes["iWarehouse_id"].Value);
            sWarehouseCode = xmlData["sWarehouseCode"].InnerText;
            sWarehouseDescription = xmlData["sWarehouseDescription"].InnerText;
            sInsert_id = xmlData["sInsert_id"].InnerText;
            dtInsert_dt = xmlData["dtInsert_dt"].InnerText;
            sLastUpdate_id = xmlData["sLastUpdate_id"].InnerText;
            dtLastUpdate_dt = xmlData["dtLastUpdate_dt"].InnerText;
            iConcurrency_id = Convert.ToInt16(xmlData["iConcurrency_id"].InnerText);
        }
        #endregion

        #region Utility
        /// <summary>
        /// Returns the largest stored id plus one; for example, a maximum of 7 gives 8.
        /// </summary>
        public int GetNewPrimaryKey() {
            String strSQLCMD;
            strSQLCMD = "SELECT MAX(iWarehouse_id) FROM jalrabexWarehouse";
            return ConvertToInt32(VALNOLIAUtility.ExecuteScalar(strSQLCMD, Connection)) + 1;
        }

        private int GetNewPrimaryKey(SqlTransaction tr)
        {
            String strSQLCMD;
            // UPDLOCK with HOLDLOCK keeps the range locked until the transaction ends, so another
            // transaction running the same read waits rather than getting the same maximum.
            strSQLCMD = "SELECT MAX(iWarehouse_id) FROM jalrabexWarehouse WITH (UPDLOCK, HOLDLOCK)";
            return ConvertToInt32(VALNOLIAUtility.ExecuteScalar(strSQLCMD, tr)) + 1;
        }
        #endregion
    }
}
