/*
 * Maps rows of table jalrabexImportDtl to properties and back, on top of the base class's null
 * tracking. Callers choose SelectFilter, WhereFilter and OrderByFilter. SelectSQL, UpdateSQL and
 * DeleteSQL then build statements from the current property values. LoadByPK, Open with Read, and
 * GetDataSet fetch rows into the shared m_DataSet, and FillProperties copies the current row into
 * the fields. New keys are MAX(iImportDtl_id)+1, taken either inside a locking transaction or with
 * a plain query, and SaveAsXML and LoadFromXML move one row to and from an XML element.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Xml;

namespace JALRABEX.BusinessLayer {
    public class ImportDtlDC : ISCDDC {
        public ImportDtlDC() {
            // The single key column of this table.
            this.PKFields = new string[] {"iImportDtl_id"};
        }

        public ImportDtlDC(SqlConnection cn) : this() {
            this.Connection = cn;
        }

        private SelectFilters m_SelectFilter;
        public SelectFilters SelectFilter {
            get { return m_SelectFilter; }
            set { m_SelectFilter = value; }
        }

        /// <summary>
        /// The field defaults to None (0), so until a filter is set DeleteSQL and UpdateSQL have no
        /// WHERE clause and affect every row.
        /// </summary>
        private WhereFilters m_WhereFilter;
        public WhereFilters WhereFilter {
            get { return m_WhereFilter; }
            set { m_WhereFilter = value; }
        }

        private OrderByFilters m_OrderByFilter;
        public OrderByFilters OrderByFilter {
            get { return m_OrderByFilter; }
            set { m_OrderByFilter = value; }
        }

        private int m_iImportDtl_id;
        /// <summary>
        /// When true, InsertSQL overwrites iImportDtl_id with the generated key; when false the
        /// caller's id is inserted as is.
        /// </summary>
        private bool m_PKGenerate = true;
        public bool PKGenerate {
            get { return m_PKGenerate; }
            set { m_PKGenerate = value;}
        }
        /// <summary>
        /// The key setter does not touch the null list; the key is concatenated straight into
        /// INSERT and WHERE text and is never written as NULL.
        /// </summary>
        public int iImportDtl_id {
            get { return m_iImportDtl_id; }
            set { m_iImportDtl_id = value;}
        }

        public string TableName {
            get { return "jalrabexImportDtl";}
        }

        private string m_sCompanyCode = "";
        public string sCompanyCode {
            get { return m_sCompanyCode; }
            set {
                m_sCompanyCode = value;
                // Any assignment, even an empty string, flags the field, so "" is written as N''
                // rather than NULL.
                this.FieldToNotNull("sCompanyCode");
            }
        }

        private string m_sDocuType = "";
        public string sDocuType {
            get { return m_sDocuType; }
            set {
                m_sDocuType = value;
                this.FieldToNotNull("sDocuType");
            }
        }

        private string m_sImportFieldFrom = "";
        public string sImportFieldFrom {
            get { return m_sImportFieldFrom; }
            set {
                m_sImportFieldFrom = value;
                // These two fields treat null or whitespace as null: "  " is written as NULL,
                // though the property still returns "  ".
                if(value == null || value.Trim() == "")
                    this.FieldToNull("sImportFieldFrom");
                else
                    this.FieldToNotNull("sImportFieldFrom");
            }
        }

        private string m_sImportFieldTo = "";
        public string sImportFieldTo {
            get { return m_sImportFieldTo; }
            set {
                m_sImportFieldTo = value;
                if(value == null || value.Trim() == "")
                    this.FieldToNull("sImportFieldTo");
                else
                    this.FieldToNotNull("sImportFieldTo");
            }
        }

        /// <summary>
        /// Unlike the fields initialised to "", this one starts null and unflagged, so it is
        /// written as NULL until set or loaded.
        /// </summary>
        private string m_sInsert_id;
        public string sInsert_id {
            get { return m_sInsert_id; }
            set {
                m_sInsert_id = value;
                this.FieldToNotNull("sInsert_id");
            }
        }

        private string m_dtInsert_dt;
        public string dtInsert_dt {
            get { return m_dtInsert_dt; }
            set {
                m_dtInsert_dt = value;
                this.FieldToNotNull("dtInsert_dt");
            }
        }

        private string m_sLastUpdate_id;
        public string sLastUpdate_id {
            get { return m_sLastUpdate_id; }
            set {
                m_sLastUpdate_id = value;
                this.FieldToNotNull("sLastUpdate_id");
            }
        }

        private string m_dtLastUpdate_dt;
        public string dtLastUpdate_dt {
            get { return m_dtLastUpdate_dt; }
            set {
                m_dtLastUpdate_dt = value;
                this.FieldToNotNull("dtLastUpdate_dt");
            }
        }

        private short m_iConcurrency_id;
        public short iConcurrency_id {
            get { return m_iConcurrency_id; }
            set {
                m_iConcurrency_id = value;
                this.FieldToNotNull("iConcurrency_id");
            }
        }

        public virtual void LoadByPK(int iPK) {
            // Filter and key are set first because SelectSQL reads both; the filter stays
            // PrimaryKey for later calls on this object.
            this.WhereFilter = WhereFilters.PrimaryKey;
            this.iImportDtl_id = iPK;
            this.m_DataSet = VALNOLIAUtility.getDataSet(this.SelectSQL(), this.Connection);
            this.m_TotalRows = this.m_DataSet.Tables[0].Rows.Count;
            // Only exactly one row counts as found; zero rows leave index -1, so FillProperties
            // resets every field to its default and flags it null.
            if(this.m_TotalRows == 1)
                this.iDataTableIndex = 0;
            else
                this.iDataTableIndex = -1;
            this.FillProperties();
        }

        public virtual void Insert() {
            // Inserts through the base helper, which wraps InsertSQL(tr) and the locked key read
            // in one transaction.
            InsertInOwnTransaction();
        }

        public virtual void UpdateByPK(int iPK) {
            this.WhereFilter = WhereFilters.PrimaryKey;
            this.iImportDtl_id = iPK;
            // UpdateSQL increments iConcurrency_id in memory while building the text, so the
            // object holds the new value even if the command then fails.
            VALNOLIAUtility.ExecuteNonQuery(this.UpdateSQL(), this.Connection);
        }

        public virtual void DeleteByPK(int iPK) {
            this.WhereFilter = WhereFilters.PrimaryKey;
            this.iImportDtl_id = iPK;
            VALNOLIAUtility.ExecuteNonQuery(this.DeleteSQL(), this.Connection);
        }

        public virtual void Delete(bool isZeroRowsOK) {
            // Uses whatever WhereFilter is set now.
            VALNOLIAUtility.ExecuteNonQuery(this.DeleteSQL(), this.Connection);
        }

        public void Open(bool isUseBuffer) {
            // Open only loads rows and resets the cursor to the first row; the properties are
            // filled by each Read.
            this.iDataTableIndex = 0;
            if(isUseBuffer)
                this.m_DataSet = VALNOLIAUtility.getDataSetBuffer(this.SelectSQL(), this.Connection);
            else
                this.m_DataSet = VALNOLIAUtility.getDataSet(this.SelectSQL(), this.Connection);
            this.m_TotalRows = this.m_DataSet.Tables[0].Rows.Count;
        }

        public bool Read() {
            // Fills from the current row, then advances: with 3 rows, Read fills rows 0, 1 and 2
            // and the fourth call returns false; with 0 rows the first call returns false. After
            // that iDataTableIndex equals the row count, so the field readers must not be used
            // until the next Open.
            if(this.iDataTableIndex > (this.m_DataSet.Tables[0].Rows.Count -1))
                return false;
            this.FillProperties();
            this.iDataTableIndex ++;
            return true;
        }

        public DataSet GetDataSet() {
            // Replaces m_DataSet but leaves iDataTableIndex and m_TotalRows unchanged.
            this.m_DataSet = VALNOLIAUtility.getDataSet(this.SelectSQL(), this.Connection);
            return this.m_DataSet;
        }

        public override string SelectSQL() {
            switch(this.m_SelectFilter) {
                case SelectFilters.VALNOLIASelectCustom:
                    // The custom text is returned verbatim; no WHERE or ORDER BY is appended.
                    return this.VALNOLIASelectCustom;
                case SelectFilters.All:
                default:
                    return "SELECT * FROM jalrabexImportDtl " + this.WhereFilterGet() + this.OrderByFilterGet();
            }
        }

        public override string InsertSQL() {
            // Takes the key with a plain query, outside any transaction.
            return this.InsertSQL(this.GetNewPrimaryKey());
        }

        public override string InsertSQL(SqlTransaction tr) {
            return this.InsertSQL(this.GetNewPrimaryKey(tr));
        }

        public override string InsertSQL(int iNextID) {
            // Set through the property so iConcurrency_id is flagged and written as 1.
            this.iConcurrency_id = 1;
            if(this.m_PKGenerate)
                this.m_iImportDtl_id = iNextID;
            string strSQL = "INSERT INTO jalrabexImportDtl (iImportDtl_id";
                strSQL += ", sCompanyCode";
                strSQL += ", sDocuType";
                strSQL += ", sImportFieldFrom";
                strSQL += ", sImportFieldTo";
                strSQL += ", sInsert_id";
                strSQL += ", dtInsert_dt";
                strSQL += ", sLastUpdate_id";
                strSQL += ", dtLastUpdate_dt";
                strSQL += ", iConcurrency_id";
            // The key is concatenated as a number and is never NULL.
            strSQL += ") VALUES (" + this.m_iImportDtl_id;
            strSQL += ", " + this.StringToSQLCMDValue("sCompanyCode", sCompanyCode);
            strSQL += ", " + this.StringToSQLCMDValue("sDocuType", sDocuType);
            strSQL += ", " + this.StringToSQLCMDValue("sImportFieldFrom", sImportFieldFrom);
            strSQL += ", " + this.StringToSQLCMDValue("sImportFieldTo", sImportFieldTo);
            strSQL += ", " + this.StringToSQLCMDValue("sInsert_id", sInsert_id);
            strSQL += ", " + this.DateTimeToSQLCMDValue("dtInsert_dt", dtInsert_dt);
            strSQL += ", " + this.StringToSQLCMDValue("sLastUpdate_id", sLastUpdate_id);
            strSQL += ", " + this.DateTimeToSQLCMDValue("dtLastUpdate_dt", dtLastUpdate_dt);
            strSQL += ", " + this.Int16ToSQLCMDValue("iConcurrency_id", iConcurrency_id);
            strSQL += ")";
            return strSQL;
        }

        public override string UpdateSQL() {
            // A loaded value of 3 is written as 4; in the default unchecked context a short at
            // 32767 wraps to -32768.
            this.iConcurrency_id = (short)(this.iConcurrency_id + 1);
            string strSQL = "UPDATE jalrabexImportDtl SET ";
                strSQL += "sCompanyCode = " + this.StringToSQLCMDValue("sCompanyCode", sCompanyCode) + ", ";
                strSQL += "sDocuType = " + this.StringToSQLCMDValue("sDocuType", sDocuType) + ", ";
                strSQL += "sImportFieldFrom = " + this.StringToSQLCMDValue("sImportFieldFrom", sImportFieldFrom) + ", ";
                strSQL += "sImportFieldTo = " + this.StringToSQLCMDValue("sImportFieldTo", sImportFieldTo) + ", ";
                strSQL += "sInsert_id = " + this.StringToSQLCMDValue("sInsert_id", sInsert_id) + ", ";
                strSQL += "dtInsert_dt = " + this.DateTimeToSQLCMDValue("dtInsert_dt", dtInsert_dt) + ", ";
                strSQL += "sLastUpdate_id = " + this.StringToSQLCMDValue("sLastUpdate_id", sLastUpdate_id) + ", ";
                strSQL += "dtLastUpdate_dt = " + this.DateTimeToSQLCMDValue("dtLastUpdate_dt", dtLastUpdate_dt) + ", ";
                strSQL += "iConcurrency_id = " + this.Int16ToSQLCMDValue("iConcurrency_id", iConcurrency_id) + ", ";
                // Removes the trailing ", " (two characters) left by the last column before the
                // WHERE clause is appended.
                strSQL = strSQL.Substring(0, strSQL.Length-2) + this.WhereFilterGet();
            return strSQL;
        }

        public override string DeleteSQL() {
            string strSQL = "DELETE FROM jalrabexImportDtl ";
            strSQL += this.WhereFilterGet();
            return strSQL;
        }

        public string WhereFilterGet() {
            // Values are embedded with quotes doubled, not as parameters.
            switch(this.m_WhereFilter) {
                case WhereFilters.sCompanyCode:
                    return " WHERE sCompanyCode = '" + this.ConvertStringForSQL(sCompanyCode) + "'";
                case WhereFilters.FK_jalrabexImportDtl_jalrabexImport:
                    return " WHERE sCompanyCode = '" + this.ConvertStringForSQL(sCompanyCode) + "' AND sDocuType = '" + this.ConvertStringForSQL(sDocuType) + "'";
                case WhereFilters.PK_jalrabexImportDtl:
                    return " WHERE iImportDtl_id = " + this.iImportDtl_id;
                case WhereFilters.IX_jalrabexImportDtl:
                    return " WHERE sCompanyCode = '" + this.ConvertStringForSQL(sCompanyCode) + "' AND sDocuType = '" + this.ConvertStringForSQL(sDocuType) + "' AND sImportFieldFrom = '" + this.ConvertStringForSQL(sImportFieldFrom) + "' AND sImportFieldTo = '" + this.ConvertStringForSQL(sImportFieldTo) + "'";
                case WhereFilters.VALNOLIAWhereCustom:
                    // Only a space is prepended, so the custom text must include the WHERE keyword
                    // itself.
                    return " " + this.VALNOLIAWhereCustom;
                case WhereFilters.PrimaryKey:
                    // PrimaryKey and PK_jalrabexImportDtl produce the same clause.
                    return " WHERE iImportDtl_id = " + this.iImportDtl_id;
                case WhereFilters.None:
                    return "";
            }
            // Any value not listed, e.g. (WhereFilters)7, gives a condition that matches no row.
            return " WHERE 0 = 1";
        }

        public string OrderByFilterGet() {
            switch(this.m_OrderByFilter) {
                case OrderByFilters.sCompanyCode:
                    return " ORDER BY sCompanyCode";
                case OrderByFilters.VALNOLIAOrderByCustom:
                    // Unlike the custom WHERE, ORDER BY is prepended here, so the custom text is
                    // only the column list.
                    return " ORDER BY " + this.VALNOLIAOrderByCustom;
                case OrderByFilters.None:
                default:
                    return "";
            }
        }

        public int RowCount() {
            // Reflects the last LoadByPK or Open; GetDataSet does not update it.
            return this.m_TotalRows;
        }

        private void FillProperties() {
            // Flags are cleared first so each FieldTo* call re-adds only non-null columns; backing
            // fields are assigned directly because the setters would flag every field regardless
            // of the column value.
            this.AllFieldToNull();
            this.m_iImportDtl_id = this.FieldToInt32("iImportDtl_id");
            this.m_sCompanyCode = this.FieldToString("sCompanyCode");
            this.m_sDocuType = this.FieldToString("sDocuType");
            this.m_sImportFieldFrom = this.FieldToString("sImportFieldFrom");
            this.m_sImportFieldTo = this.FieldToString("sImportFieldTo");
            this.m_sInsert_id = this.FieldToString("sInsert_id");
            this.m_dtInsert_dt = this.FieldToDateTime("dtInsert_dt");
            this.m_sLastUpdate_id = this.FieldToString("sLastUpdate_id");
            this.m_dtLastUpdate_dt = this.FieldToDateTime("dtLastUpdate_dt");
            this.m_iConcurrency_id = this.FieldToInt16("iConcurrency_id");
        }

        public void SaveAsXML(XmlWriter xmlw) {
            xmlw.WriteStartElement("ImportDtl");
                // The key is written as an attribute and the other values as elements; a null
                // string field is written as an empty element and reads back as "".
                xmlw.WriteAttributeString("iImportDtl_id", this.m_iImportDtl_id.ToString());
                xmlw.WriteElementString("sCompanyCode", this.m_sCompanyCode);
                xmlw.WriteElementString("sDocuType", this.m_sDocuType);
                xmlw.WriteElementString("sImportFieldFrom", this.m_sImportFieldFrom);
                xmlw.WriteElementString("sImportFieldTo", this.m_sImportFieldTo);
                xmlw.WriteElementString("sInsert_id", this.m_sInsert_id);
                xmlw.WriteElementString("dtInsert_dt", this.m_dtInsert_dt);
                xmlw.WriteElementString("sLastUpdate_id", this.m_sLastUpdate_id);
                xmlw.WriteElementString("dtLastUpdate_dt", this.m_dtLastUpdate_dt);
                xmlw.WriteElementString("iConcurrency_id", this.m_iConcurrency_id.ToString());
            xmlw.WriteEndElement();
        }

        public void LoadFromXML(XmlNode xmlData) {
            // Values go through the setters, so every field except the blank sImportFieldFrom/To
            // ends up flagged, and empty date text is written as '' rather than NULL. The
            // attribute and every element must be present. A bad key becomes 0, while bad
            // iConcurrency_id text throws from Convert.ToInt16.
            this.iImportDtl_id = this.ConvertToInt32(xmlData.Attributes["iImportDtl_id"].Value);
            this.sCompanyCode = xmlData["sCompanyCode"].InnerText;
            this.sDocuType = xmlData["sDocuType"].InnerText;
            this.sImportFieldFrom = xmlData["sImportFieldFrom"].InnerText;
            this.sImportFieldTo = xmlData["sImportFieldTo"].InnerText;
            this.sInsert_id = xmlData["sInsert_id"].InnerText;
            this.dtInsert_dt = xmlData["dtInsert_dt"].InnerText;
            this.sLastUpdate_id = xmlData["sLastUpdate_id"].InnerText;
            this.dtLastUpdate_dt = xmlData["dtLastUpdate_dt"].InnerText;
            this.iConcurrency_id = System.Convert.ToInt16(xmlData["iConcurrency_id"].InnerText);
        }

        public int GetNewPrimaryKey() {
            string cmd = "SELECT MAX(iImportDtl_id) FROM jalrabexImportDtl";
            // With MAX 41 the new key is 42; on an empty table MAX is NULL, ConvertToInt32 gives
            // 0, and the key is 1.
            return this.ConvertToInt32(VALNOLIAUtility.ExecuteScalar(cmd, this.Connection)) + 1;
        }

        private int GetNewPrimaryKey(SqlTransaction tr) {
            // Must run on the same transaction as the following INSERT, which is why this overload
            // passes tr to ExecuteScalar.
            string cmd = "SELECT MAX(iImportDtl_id) FROM jalrabexImportDtl WITH (UPDLOCK, HOLDLOCK)";
            return this.ConvertToInt32(VALNOLIAUtility.ExecuteScalar(cmd, tr)) + 1;
        }


        /// <summary>
        /// Custom choices use 255 and default values use 0.
        /// </summary>
        public enum OrderByFilters {
           sCompanyCode = 1,
           None = 0,
           VALNOLIAOrderByCustom = 255
        } 

        public enum SelectFilters {
           All = 0,
           VALNOLIASelectCustom = 255
        } 

        public enum WhereFilters {
           sCompanyCode = 1,
           FK_jalrabexImportDtl_jalrabexImport = 2,
           PK_jalrabexImportDtl = 3,
           IX_jalrabexImportDtl = 4,
           None = 0,
           VALNOLIAWhereCustom = 255,
           /// <summary>
           /// A separate value that yields the same clause as PK_jalrabexImportDtl; LoadByPK,
           /// UpdateByPK and DeleteByPK set this one.
           /// </summary>
           PrimaryKey = 256
        } 

    }

}
