/*
 * Base for per-table data classes that read one row of a DataSet into typed values and build SQL
 * statements as text. The FieldTo* readers take a column from row iDataTableIndex of table 0 of
 * m_DataSet and record in NotNullFieldNames whether it held a value. The *ToSQLCMDValue writers
 * check that same list and emit the literal NULL for any field not in it. Subclasses override the
 * SQL hooks, which return an empty string here, and must load m_DataSet and set iDataTableIndex
 * before reading fields. A field's null state therefore comes from the last row read or property
 * set before the INSERT or UPDATE text is built.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace JALRABEX.BusinessLayer {
    public class ISCDDC {

        #region Members

        private SqlConnection m_Connection;
        /// <summary>
        /// Index of the current row in table 0 of m_DataSet; -1 means no row, and then every
        /// FieldTo* reader treats the field as null and returns its default.
        /// </summary>
        protected int iDataTableIndex = -1;
        private bool m_isCompactDatabase;
        /// <summary>
        /// Row count of the last result a subclass loaded; subclasses assign it after each query.
        /// </summary>
        protected int m_TotalRows;
        protected DataSet m_DataSet;
        /// <summary>
        /// Names of the fields that currently hold a value; a field absent from this list is
        /// written as SQL NULL. FieldToNotNull checks Contains before adding, so each name appears
        /// at most once.
        /// </summary>
        private List<string> NotNullFieldNames = new List<string>();
        private string[] m_PKFields;
        private VALNOLIATransTypeEnum m_TransType;
        private string m_VALNOLIASelectCustom;
        private string m_VALNOLIAWhereCustom;
        private string m_VALNOLIAOrderByCustom;

        #endregion Members

        #region Constructor

        public ISCDDC() {
        }

        #endregion Constructor

        #region Properties

        public SqlConnection Connection {
            get { return this.m_Connection; }
            set { this.m_Connection = value; }
        }

        public bool isCompactDatabase {
            get { return this.m_isCompactDatabase; }
        }

        public string[] PKFields {
            get { return this.m_PKFields; }
            set { this.m_PKFields = value; }
        }

        public int TotalRows {
            get { return this.m_TotalRows; }
        }

        public DataSet DataSet {
            get { return this.m_DataSet; }
        }

        public VALNOLIATransTypeEnum TransType {
            get { return this.m_TransType; }
            set { this.m_TransType = value; }
        }

        public string VALNOLIASelectCustom {
            get { return this.m_VALNOLIASelectCustom; }
            set { this.m_VALNOLIASelectCustom = value; }
        }

        public string VALNOLIAWhereCustom {
            get { return this.m_VALNOLIAWhereCustom; }
            set { this.m_VALNOLIAWhereCustom = value; }
        }

        public string VALNOLIAOrderByCustom {
            get { return this.m_VALNOLIAOrderByCustom; }
            set { this.m_VALNOLIAOrderByCustom = value; }
        }

        #endregion Properties

        #region Methods

        /// <summary>
        /// Per-table hooks; a subclass that does not override one gets an empty statement.
        /// </summary>
        public virtual string SelectSQL() { return ""; }
        public virtual string InsertSQL() { return ""; }
        public virtual string InsertSQL(SqlTransaction tr) { return ""; }
        public virtual string InsertSQL(int iNextID) { return ""; }
        public virtual string UpdateSQL() { return ""; }
        public virtual string DeleteSQL() { return ""; }

        /// <summary>
        /// Runs InsertSQL(tr) in a transaction of its own, so the new key it reads (WITH (UPDLOCK, HOLDLOCK)) is
        /// held until the row is inserted and a second user inserting at once waits for the next key.
        /// </summary>
        protected void InsertInOwnTransaction() {
            // BeginTransaction needs an open connection, so the connection is checked first.
            VALNOLIAUtility.checkConnection(this.Connection);
            SqlTransaction tr = this.Connection.BeginTransaction();
            try {
                // The command is given tr because a command on a connection with a pending local
                // transaction must be enlisted in it; InsertSQL(tr) also reads the new key inside
                // that same transaction.
                new SqlCommand(this.InsertSQL(tr), this.Connection, tr).ExecuteNonQuery();
                tr.Commit();
            } catch {
                // Rolling back releases the key lock; the bare throw keeps the original exception
                // and stack trace.
                tr.Rollback();
                throw;
            }
        }

        public object getFieldValue(string sFieldName) {
            // The || short-circuits, so with iDataTableIndex at -1 the row indexer is never
            // reached; no row and DBNull both give null and mark the field null.
            if(iDataTableIndex < 0 || this.m_DataSet.Tables[0].Rows[this.iDataTableIndex][sFieldName] is System.DBNull) {
                this.FieldToNull(sFieldName);
                return null;
            }
            this.FieldToNotNull(sFieldName);
            return this.m_DataSet.Tables[0].Rows[this.iDataTableIndex][sFieldName];
         }

        /// <summary>
        /// Only reports the flag list: a field never read or set reports IsNull, not IsNA.
        /// </summary>
        public VALNOLIANullFlagsEnum NullFlagGet(string sFieldName) {
            try {
                if(NotNullFieldNames.Contains(sFieldName))
                    return VALNOLIANullFlagsEnum.IsNotNull;
                else
                    return VALNOLIANullFlagsEnum.IsNull;
            }
            catch {
                return VALNOLIANullFlagsEnum.IsNA;
            }
        }

        public void FieldToNull(string sFieldName) {
            try {
                // List.Remove returns false when the name is absent, so clearing an unknown field
                // does nothing.
                NotNullFieldNames.Remove(sFieldName);
            }
            catch {
            }
        }

        protected void FieldToNotNull(string sFieldName) {
            try {
                if(!NotNullFieldNames.Contains(sFieldName))
                    NotNullFieldNames.Add(sFieldName);
            }
            catch {
            }
        }

        /// <summary>
        /// Called before a row is read so the flags describe only that row.
        /// </summary>
        protected void AllFieldToNull() {
            try {
                NotNullFieldNames.Clear();
            }
            catch {
            }
        }

        /// <summary>
        /// A null column gives false and is flagged null, so a later write emits NULL rather than
        /// 0.
        /// </summary>
        protected bool FieldToBool(string sFieldName) {
            if(iDataTableIndex < 0 || this.m_DataSet.Tables[0].Rows[this.iDataTableIndex][sFieldName] is System.DBNull) {
                this.FieldToNull(sFieldName);
                return false;
            }
            this.FieldToNotNull(sFieldName);
            return System.Convert.ToBoolean(this.m_DataSet.Tables[0].Rows[this.iDataTableIndex][sFieldName]);
        }

        protected string FieldToDateTime(string sFieldName) {
            if(iDataTableIndex < 0 || this.m_DataSet.Tables[0].Rows[this.iDataTableIndex][sFieldName] is System.DBNull) {
                this.FieldToNull(sFieldName);
                return "";
            }
            this.FieldToNotNull(sFieldName);
            // Dates become text in a fixed culture-independent format without fractional seconds;
            // the string is later quoted into SQL by DateTimeToSQLCMDValue.
            return System.Convert.ToDateTime(this.m_DataSet.Tables[0].Rows[this.iDataTableIndex][sFieldName]).ToString("yyyy-MM-dd HH:mm:ss");
        }

        protected string FieldToString(string sFieldName) {
            if(iDataTableIndex < 0 || this.m_DataSet.Tables[0].Rows[this.iDataTableIndex][sFieldName] is System.DBNull) {
                this.FieldToNull(sFieldName);
                return "";
            }
            this.FieldToNotNull(sFieldName);
            return this.m_DataSet.Tables[0].Rows[this.iDataTableIndex][sFieldName].ToString();
        }

        protected Int16 FieldToInt16(string sFieldName) {
            if(iDataTableIndex < 0 || this.m_DataSet.Tables[0].Rows[this.iDataTableIndex][sFieldName] is System.DBNull) {
                this.FieldToNull(sFieldName);
                return 0;
            }
            // If conversion fails, for example 40000 overflowing Int16 or non-numeric text, the
            // result is 0 but the field stays flagged not null, so a write emits 0 rather than
            // NULL.
            try {
                this.FieldToNotNull(sFieldName);
                return System.Convert.ToInt16(this.m_DataSet.Tables[0].Rows[this.iDataTableIndex][sFieldName]);
            }
            catch {
                this.FieldToNotNull(sFieldName);
                return 0;
            }
        }

        protected Int32 FieldToInt32(string sFieldName) {
            if(iDataTableIndex < 0 || this.m_DataSet.Tables[0].Rows[this.iDataTableIndex][sFieldName] is System.DBNull) {
                this.FieldToNull(sFieldName);
                return 0;
            }
            try {
                this.FieldToNotNull(sFieldName);
                return System.Convert.ToInt32(this.m_DataSet.Tables[0].Rows[this.iDataTableIndex][sFieldName]);
            }
            catch {
                this.FieldToNotNull(sFieldName);
                return 0;
            }
        }

        /// <summary>
        /// Converts through Convert.ToDecimal and returns a decimal; the same 0-on-failure rule
        /// applies.
        /// </summary>
        protected Decimal FieldToDouble(string sFieldName) {
            if(iDataTableIndex < 0 || this.m_DataSet.Tables[0].Rows[this.iDataTableIndex][sFieldName] is System.DBNull) {
                this.FieldToNull(sFieldName);
                return 0;
            }
            try {
                this.FieldToNotNull(sFieldName);
                return System.Convert.ToDecimal(this.m_DataSet.Tables[0].Rows[this.iDataTableIndex][sFieldName]);
            }
            catch {
                this.FieldToNotNull(sFieldName);
                return 0;
            }
        }

        /// <summary>
        /// Each writer returns NULL for an unflagged field whatever the value passed, e.g.
        /// BoolToSQLCMDValue("x", true) yields NULL until "x" is flagged.
        /// </summary>
        protected string BoolToSQLCMDValue(string sFieldName, bool value) {
            if(!NotNullFieldNames.Contains(sFieldName))
                return "NULL";
            return ConvertBoolForSQL(value);
        }

        protected string DateTimeToSQLCMDValue(string sFieldName, string value) {
            if(!NotNullFieldNames.Contains(sFieldName))
                return "NULL";
            // A null value becomes the empty literal '' here, while StringToSQLCMDValue needs a
            // non-null value because ConvertStringForSQL calls Replace on it.
            return "'" + ConvertStringForSQL(value ?? "") + "'";
        }

        protected string StringToSQLCMDValue(string sFieldName, String value) {
            if(!NotNullFieldNames.Contains(sFieldName))
                 return "NULL";
            // The N prefix makes a Unicode string literal.
            return "N'" + ConvertStringForSQL(value) + "'";

        }

        protected string Int16ToSQLCMDValue(string sFieldName, Int16 value) {
            if(!NotNullFieldNames.Contains(sFieldName))
                return "NULL";
            return value.ToString();
        }

        protected string Int32ToSQLCMDValue(string sFieldName, Int32 value) {
            if(!NotNullFieldNames.Contains(sFieldName))
                return "NULL";
            return value.ToString();
        }

        protected string DoubleToSQLCMDValue(string sFieldName, Decimal value) {
            if(!NotNullFieldNames.Contains(sFieldName))
                return "NULL";
            // Invariant culture keeps '.' as the decimal separator, so 1234.5 is written as 1234.5
            // and not 1234,5 under a comma culture.
            return value.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        protected string ConvertStringForSQL(string sInput) {
            string strOutput = sInput;
            // Doubling each single quote keeps the literal intact, e.g. it's becomes it''s inside
            // '...'.
            strOutput = strOutput.Replace("'", "''");
            return strOutput;
        }

        protected string ConvertBoolForSQL(bool bInput) {
            if(bInput)
                return "1";
            return "0";
        }

        /// <summary>
        /// Any conversion failure gives 0; Convert.ToInt32 returns 0 for null and throws for
        /// DBNull, which is caught, so both end up as 0.
        /// </summary>
        protected int ConvertToInt32(object value) {
            int iRet;
            try { iRet = Convert.ToInt32(value); }
            catch { iRet = 0; }
            return iRet;
        }

        #endregion //Methods
    }
}
