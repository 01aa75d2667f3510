#pragma warning disable 1591

using System;
using System.Data;

namespace JALRABEX.BusinessLayer
{
	/// <summary>
	/// Represents jalrabexMLChart DataTable.
	/// </summary>
	public class MLChartDC : ISCDDC
	{
        #region String Table Names and Column Names
        /// <summary>
        /// Provides constant for SelectFilter.
        /// </summary>
        public enum SelectFilters
        {
            /// <summary>
            /// [SelectFilter] to [SelectSQL()] is All ()
            /// </summary>
            All = 0,
            /// <summary>
            /// Represents jalrabexMLChart VALNOLIASelectCustom.
            /// </summary>
            VALNOLIASelectCustom = 255,
        }
        /// <summary>
        /// Provides constant for WhereFilter.
        /// </summary>
        public enum WhereFilters
        {
            /// <summary>
            /// Represents jalrabexMLChart sMLChartCode.
            /// </summary>
            sMLChartCode = 1,
            /// <summary>
            /// Represents jalrabexMLChart PK_jalrabexMLChart.
            /// </summary>
            PK_jalrabexMLChart = 2,
            /// <summary>
            /// Represents jalrabexMLChart IX_jalrabexMLChart.
            /// </summary>
            IX_jalrabexMLChart = 3,
            /// <summary>
            /// No filter.
            /// </summary>
            None = 0,
            /// <summary>
            /// Represents jalrabexMLChart VALNOLIAWhereCustom.
            /// </summary>
            VALNOLIAWhereCustom = 255,
            /// <summary>
            /// Represents jalrabexMLChart Primary Key.
            /// </summary>
            PrimaryKey = 256,
        }
        /// <summary>
        /// Provides constant for OrderByFilter.
        /// </summary>
        public enum OrderByFilters
        {
            /// <summary>
            /// [OrderByFilters] to [OrderBySQL()] is sMLChartCode.
            /// </summary>
            sMLChartCode = 1,
            /// <summary>
            /// No filter.
            /// </summary>
            None = 0,
            /// <summary>
            /// Represents jalrabexMLChart VALNOLIAOrderByCustom.
            /// </summary>
            VALNOLIAOrderByCustom = 255,
        }
		#endregion
        #region Member Variable Declarations
        private SelectFilters m_SelectFilter;
		private WhereFilters m_WhereFilter;
		private OrderByFilters m_OrderByFilter;
		private int m_iMLChart_id;
		private string m_sInsert_id;
		private string m_dtInsert_dt;
		private string m_sLastUpdate_id;
		private string m_dtLastUpdate_dt;
		private Int16 m_iConcurrency_id;
        private bool m_PKGenerate = true;
        private string m_sMLChartCode = "";
        private string m_sMLChartDescription = "";
        private string m_sMLChartXml = "";
		#endregion
		#region Constructors
		/// <summary>
		/// CTOR For MLChartDC
		/// </summary>
		public MLChartDC()
		{
            // Names the key column for the base class. It must match the column used in the
            // PrimaryKey WHERE clause.
            PKFields = new string[1];
            PKFields[0] = "iMLChart_id";
		}
        /// <summary>
        /// CTOR For MLChartDC With Connection
        /// </summary>
        /// <param name="cn">A Connection Class for DataAccess Methods</param>
        public MLChartDC(System.Data.SqlClient.SqlConnection cn)
            : this()
        {
            Connection = cn;
        }
		#endregion
		#region Public Properties
		/// <summary>
		/// Select Filter For SelectSQL Property
		/// </summary>
		public SelectFilters SelectFilter
		{
			get { return m_SelectFilter; }
			set { m_SelectFilter = value; }
		}
		/// <summary>
		/// Where Filter For WhereSQL Property
		/// </summary>
		public WhereFilters WhereFilter
		{
			get { return m_WhereFilter; }
			set { m_WhereFilter = value; }
		}
		/// <summary>
		/// Order By Filter For OrderBySQL Property
		/// </summary>
		public OrderByFilters OrderByFilter
		{
			get { return m_OrderByFilter; }
			set { m_OrderByFilter = value; }
		}
		/// <summary>
		/// Generate Primary Key In Insert Event If True
		/// </summary>
		public bool PKGenerate
		{
			get { return m_PKGenerate; }
			set { m_PKGenerate = value; }
		}
		/// <summary>
		/// Table Column iMLChart_id 
		/// </summary>
		public int iMLChart_id
		{
			get { return m_iMLChart_id; }
			set {m_iMLChart_id = value;}
		}
		/// <summary>
		/// Table Name
		/// </summary>
		public string TableName
		{
			get { return "jalrabexMLChart"; }
		}
		/// <summary>
		/// Table Column sMLChartCode 
		/// </summary>
		public string sMLChartCode
		{
			get { return m_sMLChartCode; }
            // The code is always marked not-null, even when the value is empty.
            set { m_sMLChartCode = value; FieldToNotNull("sMLChartCode"); }
        }

        /// <summary>
        /// Table Column sMLChartDescription 
        /// </summary>
        public string sMLChartDescription
        {
            get { return m_sMLChartDescription; }
            set { m_sMLChartDescription = value;
                // A null or whitespace-only description marks the column null. The stored string
                // is still the value given.
                if (value == null || value.Trim() == "")
                    FieldToNull("sMLChartDescription");
                else 
                    FieldToNotNull("sMLChartDescription");
            }
        }

        /// <summary>
        /// Table Column sMLChartXml 
        /// </summary>
        public string sMLChartXml
        {
            get { return m_sMLChartXml; }
            set { m_sMLChartXml = value;
                // Same null rule as sMLChartDescription: null or whitespace marks the column null.
                if (value == null || value.Trim() == "")
                    FieldToNull("sMLChartXml");
                else 
                    FieldToNotNull("sMLChartXml");
            }
        }

        /// <summary>
		/// Table Column sInsert_id 
		/// </summary>
		public string sInsert_id
		{
			get { return m_sInsert_id; }
            set { m_sInsert_id = value; FieldToNotNull("sInsert_id"); }
        }
		/// <summary>
		/// Table Column dtInsert_dt 
		/// </summary>
		public string dtInsert_dt
		{
			get { return m_dtInsert_dt; }
            set { m_dtInsert_dt = value; FieldToNotNull("dtInsert_dt"); }
        }
		/// <summary>
		/// Table Column sLastUpdate_id 
		/// </summary>
		public string sLastUpdate_id
		{
			get { return m_sLastUpdate_id; }
            set { m_sLastUpdate_id = value; FieldToNotNull("sLastUpdate_id"); }
        }
		/// <summary>
		/// Table Column dtLastUpdate_dt 
		/// </summary>
		public string dtLastUpdate_dt
		{
			get { return m_dtLastUpdate_dt; }
            set { m_dtLastUpdate_dt = value; FieldToNotNull("dtLastUpdate_dt"); }
        }
		/// <summary>
		/// Table Column iConcurrency_id 
		/// </summary>
		public Int16 iConcurrency_id
		{
			get { return m_iConcurrency_id; }
            set { m_iConcurrency_id = value; FieldToNotNull("iConcurrency_id"); }
        }

		#endregion
        #region DataAccess Methods
		/// <summary>
		/// Select based on primary key.
		/// </summary>
		/// <param name="iPK">A PK for this object.</param>
        public virtual void LoadByPK(int iPK)
		{
			// The filter stays PrimaryKey after this call, so later SelectSQL, UpdateSQL and
			// DeleteSQL calls also target this id.
			WhereFilter = WhereFilters.PrimaryKey;
			iMLChart_id = iPK;
            m_DataSet = VALNOLIAUtility.getDataSet(SelectSQL(), Connection);
            m_TotalRows = m_DataSet.Tables[0].Rows.Count;
            // Index -1 marks that the key did not match exactly one row. FillProperties is still
            // called afterwards.
            if (m_TotalRows == 1)
                iDataTableIndex = 0;
            else
                iDataTableIndex = -1;
            FillProperties();
		}
		/// <summary>
		/// Insert the object.
		/// </summary>
        public virtual void Insert()
        {
            VALNOLIAUtility.ExecuteNonQuery(InsertSQL(), Connection);
        }

        /// <summary>
        /// Update based on primary key.
        /// </summary>
        /// <param name="iPK">A PK for this object.</param>
        public virtual void UpdateByPK(int iPK)
        {
			WhereFilter = WhereFilters.PrimaryKey;
			iMLChart_id = iPK;
            VALNOLIAUtility.ExecuteNonQuery(UpdateSQL(), Connection);
        }
        /// <summary>
        /// Delete based on primary key.
        /// </summary>
        /// <param name="iPK">A PK for this object.</param>
        public virtual void DeleteByPK(int iPK)
        {
			WhereFilter = WhereFilters.PrimaryKey;
			iMLChart_id = iPK;
            VALNOLIAUtility.ExecuteNonQuery(DeleteSQL(), Connection);
        }
        /// <summary>
        /// Delete Current Filter.
        /// </summary>
        public virtual void Delete(bool isZeroRowsOK)
        {
            VALNOLIAUtility.ExecuteNonQuery(DeleteSQL(), Connection);
        }
        /// <summary>
        /// Open sets m_DataSet and iDataTableIndex = 0 for Read() Function. isUseBuffer true is a read-only fast, but 
        /// contains outdated data if you have updated items.
        /// </summary>
        /// <param name="isUseBuffer">If true data will NOT be refreshed using the SQL Server buffer.</param>
        public void Open(bool isUseBuffer)
        {
            // Each Open restarts reading at the first row of the new result.
            iDataTableIndex = 0;
            if (isUseBuffer)
                m_DataSet = VALNOLIAUtility.getDataSetBuffer(SelectSQL(), Connection);
            else
                m_DataSet = VALNOLIAUtility.getDataSet(SelectSQL(), Connection);
            m_TotalRows = m_DataSet.Tables[0].Rows.Count;
        }
        /// <summary>
        /// Read Calls FillProperties().
        /// </summary>
        /// <returns>Returns false when (iDataTableIndex > m_DataSet.Tables[0].Rows.Count - 1).</returns>
        public bool Read()
        {
            if (iDataTableIndex > m_DataSet.Tables[0].Rows.Count - 1)
                return false;
            else
            {
                // Fills from the current row and then advances. With 3 rows, Read returns true
                // three times and then false.
                FillProperties();
                iDataTableIndex++;
                return true;
            }
        }
        /// <summary>
        /// Get DataSet for this the current object what set up in the Filters.
        /// </summary>
        /// <returns>A DataSet for Current Properties.</returns>
        public DataSet GetDataSet()
        {
            // Replaces m_DataSet but leaves m_TotalRows and iDataTableIndex as the last Open or
            // LoadByPK set them.
            m_DataSet = VALNOLIAUtility.getDataSet(SelectSQL(), Connection);
            return m_DataSet;
        }
        #endregion
        #region GetSQLString Methods
        /// <summary>
        /// Get Select SQL String based on SelectFilter.
        /// </summary>
        /// <returns>Select SQL String</returns>
        public override string SelectSQL()
        {
            switch (m_SelectFilter)
            {
                case SelectFilters.VALNOLIASelectCustom:
                    // The custom text is returned whole, so WhereFilter and OrderByFilter are
                    // ignored for this filter.
                    return VALNOLIASelectCustom;
                case SelectFilters.All:
                    break;
            }
            // WhereFilterGet and OrderByFilterGet each return text that starts with a space or is
            // empty, so they join directly.
            return "SELECT * FROM jalrabexMLChart " + WhereFilterGet() + OrderByFilterGet();
        }
        /// <summary>
        /// InsertSQL
        /// </summary>
        /// <returns>Insert SQL String</returns>
        public override string InsertSQL()
        {
            // The MAX query runs even when PKGenerate is false. InsertSQL(int) then ignores the
            // result.
            return InsertSQL(GetNewPrimaryKey());
        }
        /// <summary>
        /// InsertSQL with Transaction Specified
        /// </summary>
        /// <param name="tr">The transaction to be used.</param>
        /// <returns>Insert SQL String</returns>
        public override string InsertSQL(System.Data.SqlClient.SqlTransaction tr)
        {
            return InsertSQL(GetNewPrimaryKey(tr));
        }
        /// <summary>
        /// InsertSQL with specified Primary Key.
        /// </summary>
        /// <param name="iNextID">The Primary Key to be used.</param>
        public override string InsertSQL(int iNextID)
        {
            // Set through the property so the column is marked not-null before it is written. A
            // new row always starts at 1.
            iConcurrency_id = 1;
            // When PKGenerate is false, the caller's iMLChart_id is written unchanged.
            if (m_PKGenerate) m_iMLChart_id = iNextID;
            string str = "INSERT INTO jalrabexMLChart (iMLChart_id" 
	            + ", sMLChartCode" 
	            + ", sMLChartDescription" 
	            + ", sMLChartXml" 
	            + ", sInsert_id" 
	            + ", dtInsert_dt" 
	            + ", sLastUpdate_id" 
	            + ", dtLastUpdate_dt" 
	            + ", iConcurrency_id" 
		        + ") VALUES (" + m_iMLChart_id;
            // Each helper gets the column name together with the value. These are the same names
            // the setters mark as null or not-null.
            str = str + ", " + StringToSQLCMDValue("sMLChartCode", sMLChartCode);
            str = str + ", " + StringToSQLCMDValue("sMLChartDescription", sMLChartDescription);
            str = str + ", " + StringToSQLCMDValue("sMLChartXml", sMLChartXml);
            str = str + ", " + StringToSQLCMDValue("sInsert_id", sInsert_id);
            // The date columns are held as strings in this class and go through
            // DateTimeToSQLCMDValue to become SQL values.
            str = str + ", " + DateTimeToSQLCMDValue("dtInsert_dt", dtInsert_dt);
            str = str + ", " + StringToSQLCMDValue("sLastUpdate_id", sLastUpdate_id);
            str = str + ", " + DateTimeToSQLCMDValue("dtLastUpdate_dt", dtLastUpdate_dt);
            str = str + ", " + Int16ToSQLCMDValue("iConcurrency_id", iConcurrency_id);
            str += ")";
            return str;
        }
        /// <summary>
        /// UpdateSQL based on WhereFilter with Optimistic Concurrency.
        /// </summary>
        /// <returns>Update SQL String</returns>
        public override string UpdateSQL()
        {
            // The in-memory value goes up on every call, before any statement runs. For a row
            // loaded with 3, the statement writes 4, and a second call writes 5. The WHERE clause
            // comes only from WhereFilter and does not compare the old value.
            iConcurrency_id++;
            string str = "UPDATE jalrabexMLChart SET ";
            str = str + "sMLChartCode = " + StringToSQLCMDValue("sMLChartCode", sMLChartCode) + ", ";
            str = str + "sMLChartDescription = " + StringToSQLCMDValue("sMLChartDescription", sMLChartDescription) + ", ";
            str = str + "sMLChartXml = " + StringToSQLCMDValue("sMLChartXml", sMLChartXml) + ", ";
            str = str + "sInsert_id = " + StringToSQLCMDValue("sInsert_id", sInsert_id) + ", ";
            str = str + "dtInsert_dt = " + DateTimeToSQLCMDValue("dtInsert_dt", dtInsert_dt) + ", ";
            str = str + "sLastUpdate_id = " + StringToSQLCMDValue("sLastUpdate_id", sLastUpdate_id) + ", ";
            str = str + "dtLastUpdate_dt = " + DateTimeToSQLCMDValue("dtLastUpdate_dt", dtLastUpdate_dt) + ", ";
            str = str + "iConcurrency_id = " + Int16ToSQLCMDValue("iConcurrency_id", iConcurrency_id) + ", ";
            // Trims the trailing ", " left by the last SET item before the WHERE clause is
            // appended.
            str = str.Substring(0, str.Length - 2) + WhereFilterGet();
            return str;
        }
        /// <summary>
        /// DeleteSQL based on WhereFilter.
        /// </summary>
        /// <returns>Delete SQL String</returns>
        public override string DeleteSQL()
        {
            string str = "DELETE FROM jalrabexMLChart ";
            str += WhereFilterGet();
            return str;
        }
        /// <summary>
        /// Get WHERE SQL String based on WhereFilter
        /// </summary>
        /// <returns>WHERE SQL String</returns>
        public string WhereFilterGet()
        {
            switch (m_WhereFilter)
            {
                case WhereFilters.sMLChartCode:
                    // The string is passed through ConvertStringForSQL before it goes inside the
                    // single quotes.
                    return " WHERE sMLChartCode = '" + ConvertStringForSQL(sMLChartCode) + "'";
                case WhereFilters.PK_jalrabexMLChart:
                    return " WHERE iMLChart_id = " + iMLChart_id;
                case WhereFilters.IX_jalrabexMLChart:
                    // Builds the same clause as the sMLChartCode filter, keyed on the unique code.
                    return " WHERE sMLChartCode = '" + ConvertStringForSQL(sMLChartCode) + "'";
                case WhereFilters.VALNOLIAWhereCustom:
                    // Only a space is added, so VALNOLIAWhereCustom must carry its own WHERE
                    // keyword.
                    return " " + VALNOLIAWhereCustom;
                case WhereFilters.PrimaryKey:
                    // Builds the same clause as PK_jalrabexMLChart.
                    return " WHERE iMLChart_id = " + iMLChart_id;
                case WhereFilters.None:
                    // With None, UPDATE and DELETE get no WHERE clause and apply to every row in
                    // the table.
                    return "";
            }
            // Reached only by an enum value not listed above, such as a cast integer. The
            // statement then matches nothing, so a DELETE or UPDATE changes no rows.
            return " WHERE 0 = 1"; // matches no rows
        }
        /// <summary>
        /// Get ORDER BY SQL String based on OrderByFilter
        /// </summary>
        /// <returns>ORDER BY SQL String</returns>
        public string OrderByFilterGet()
        {
            switch (m_OrderByFilter)
            {
                case OrderByFilters.sMLChartCode:
                    return " ORDER BY sMLChartCode";
                case OrderByFilters.VALNOLIAOrderByCustom:
                    // ORDER BY is added here, so VALNOLIAOrderByCustom must hold only the column
                    // list.
                    return " ORDER BY " + VALNOLIAOrderByCustom;
                case OrderByFilters.None:
                    break;
            }
            return "";
		}
		#endregion
        #region SQL and Misc. Utility Methods.
        /// <summary>
        /// Get Row Count in m_DataSet object.
        /// </summary>
        /// <returns>Returns count if Open() method has been called.</returns>
        public int RowCount()
        {
            return m_TotalRows;
        }
        private void FillProperties()
        {
            // Null markings from the previous row are cleared first. The backing fields are then
            // assigned directly, so the setters do not mark them again.
            AllFieldToNull();
            m_iMLChart_id = FieldToInt32("iMLChart_id");
            m_sMLChartCode = FieldToString("sMLChartCode");
            m_sMLChartDescription = FieldToString("sMLChartDescription");
            m_sMLChartXml = FieldToString("sMLChartXml");
            m_sInsert_id = FieldToString("sInsert_id");
            m_dtInsert_dt = FieldToDateTime("dtInsert_dt");
            m_sLastUpdate_id = FieldToString("sLastUpdate_id");
            m_dtLastUpdate_dt = FieldToDateTime("dtLastUpdate_dt");
            m_iConcurrency_id = FieldToInt16("iConcurrency_id");
        }
        /// <summary>
        /// Save this object as XML.
        /// </summary>
        /// <param name="xmlw">System.Xml.XmlWriter Object</param>
        public void SaveAsXML(System.Xml.XmlWriter xmlw)
        {
            xmlw.WriteStartElement("MLChart");
            // The id is written as an attribute and all other columns as child elements.
            // LoadFromXML reads this same shape.
            xmlw.WriteAttributeString("iMLChart_id", m_iMLChart_id.ToString());
            xmlw.WriteElementString("sMLChartCode", m_sMLChartCode);
            xmlw.WriteElementString("sMLChartDescription", m_sMLChartDescription);
            xmlw.WriteElementString("sMLChartXml", m_sMLChartXml);
            xmlw.WriteElementString("sInsert_id", m_sInsert_id);
            xmlw.WriteElementString("dtInsert_dt", m_dtInsert_dt);
            xmlw.WriteElementString("sLastUpdate_id", m_sLastUpdate_id);
            xmlw.WriteElementString("dtLastUpdate_dt", m_dtLastUpdate_dt);
            xmlw.WriteElementString("iConcurrency_id", m_iConcurrency_id.ToString());
            xmlw.WriteEndElement();
        }
        /// <summary>
        /// Load this object from XML.
        /// </summary>
        /// <param name="xmlData">System.Xml.XmlNode Object</param>
        public void LoadFromXML(System.Xml.XmlNode xmlData)
        {
            // Throws if the iMLChart_id attribute or any element read below is missing. This
            // layout must match what SaveAsXML writes.
            iMLChart_id = ConvertToInt32(xmlData.Attributes["iMLChart_id"].Value);
            // Assigned through the setters, so null markings follow the setter rules. An empty
            // description or XML element becomes null.
            sMLChartCode = xmlData["sMLChartCode"].InnerText;
            sMLChartDescription = xmlData["sMLChartDescription"].InnerText;
            sMLChartXml = xmlData["sMLChartXml"].InnerText;
            sInsert_id = xmlData["sInsert_id"].InnerText;
            dtInsert_dt = xmlData["dtInsert_dt"].InnerText;
            sLastUpdate_id = xmlData["sLastUpdate_id"].InnerText;
            dtLastUpdate_dt = xmlData["dtLastUpdate_dt"].InnerText;
            // Convert.ToInt16 throws on text that is not a number or is outside -32768..32767.
            iConcurrency_id = Convert.ToInt16(xmlData["iConcurrency_id"].InnerText);
        }
        #endregion
        #region Internal Methods
        /// <summary>
        /// Get new Primary Key for Insert Method.
        /// </summary>
        /// <returns>A new Pk.</returns>
        public int GetNewPrimaryKey()
        {
            string sql = "SELECT MAX(iMLChart_id) FROM jalrabexMLChart";
            // The new key is one more than the largest existing id. If the highest id is 41, this
            // returns 42.
            return ConvertToInt32(VALNOLIAUtility.ExecuteScalar(sql, Connection)) + 1;
        }
        /// <summary>
        /// Get new Primary Key for Insert Method with Transaction.
        /// </summary>
        /// <param name="tr">A Transaction for Database Access.</param>
        /// <returns>A new Pk.</returns>
        private int GetNewPrimaryKey(System.Data.SqlClient.SqlTransaction tr)
        {
            string sql = "SELECT MAX(iMLChart_id) FROM jalrabexMLChart";
            // Runs the MAX query inside the given transaction, so it is issued as part of that
            // transaction.
            return ConvertToInt32(VALNOLIAUtility.ExecuteScalar(sql, (System.Data.IDbTransaction)tr)) + 1;
        }
		#endregion
	}
}
#pragma warning restore 1591

namespace JALRABEX.BusinessLayer
{
    /// <summary>
	/// Represents jalrabexMode DataTable.
	/// </summary>
    public class Mode : ModeDC
	{
        /// <summary>
        /// CTOR DataTable Mode.
        /// </summary>
        public Mode()
		{
        }
        /// <summary>
        /// CTOR DataTable Mode With Connection.
        /// </summary>
        /// <param name="cn">A Connection Class for DataAccess Methods</param>
        public Mode(System.Data.SqlClient.SqlConnection cn)
            : base(cn)
        {
        }
        /// <summary>
        /// CreateTable
        /// </summary>
        /// <param name="cn">A Connection Class for DataAccess Methods</param>
        public static void CreateTable(System.Data.SqlClient.SqlConnection cn)
        {
            VALNOLIAUtility.ExecuteNonQuery(Mode.CreateTableSQL(), cn);
        }
        /// <summary>
        /// CreateTableSQL
        /// </summary>
        public static string CreateTableSQL()
        {
            string str = "CREATE TABLE jalrabexMode (";
            str += "[iMode_id] int NOT NULL, ";
            // The string lengths here match the MaxLength values in ModeDCSchema (10, 4, 1, 200,
            // 20, 20, 50, 50). Change both together.
            str += "[sModeCode] nvarchar(10) NOT NULL, ";
            str += "[sCompanyCode] nvarchar(4) NULL, ";
            str += "[sModeType] nvarchar(1) NULL, ";
            str += "[sModeDescription] nvarchar(200) NULL, ";
            // sChartBank is required. sChartCharges may be null, and a null value is not checked
            // by its foreign key.
            str += "[sChartBank] nvarchar(20) NOT NULL, ";
            str += "[sChartCharges] nvarchar(20) NULL, ";
            str += "[isModeCheque] bit NULL, ";
            str += "[sInsert_id] nvarchar(50) NULL, ";
            str += "[dtInsert_dt] datetime NULL, ";
            str += "[sLastUpdate_id] nvarchar(50) NULL, ";
            str += "[dtLastUpdate_dt] datetime NULL, ";
            str += "[iConcurrency_id] smallint NULL ";
            str += ", CONSTRAINT PK_jalrabexMode PRIMARY KEY (";
            str += "iMode_id ";
            str += ") ";
            str += ", CONSTRAINT IX_jalrabexMode UNIQUE (";
            str += "sModeCode ";
            str += ") ";
            str += ")";
            return str;
        }
        /// <summary>
        /// CreateForeignKey
        /// </summary>
        /// <param name="cn">A Connection Class for DataAccess Methods</param>
        public static void CreateForeignKey(System.Data.SqlClient.SqlConnection cn)
        {
            // Run this after CreateTable and after jalrabexChart exists. Statements run one at a
            // time, so if one fails, the earlier constraints stay in place.
            System.Collections.Generic.List<string> list = Mode.CreateForeignKeySQL();
            foreach (string str in list)
                VALNOLIAUtility.ExecuteNonQuery(str, cn);
        }
        /// <summary>
        /// Create Foreign Key SQL command.
        /// </summary>
        public static System.Collections.Generic.List<string> CreateForeignKeySQL()
        {
            System.Collections.Generic.List<string> list = new System.Collections.Generic.List<string>();
            // Both foreign keys point at jalrabexChart.sChartCode. That column must be a primary
            // key or unique and must be type-compatible with nvarchar(20).
            string str = "ALTER TABLE jalrabexMode ADD CONSTRAINT FK_jalrabexMode_jalrabexChart FOREIGN KEY(";
            str += "sChartBank ";
            str += ") REFERENCES jalrabexChart (";
            str += "sChartCode ";
            str += ")";
            list.Add(str);
            str = "ALTER TABLE jalrabexMode ADD CONSTRAINT FK_jalrabexModeCharges_jalrabexChart FOREIGN KEY(";
            str += "sChartCharges ";
            str += ") REFERENCES jalrabexChart (";
            str += "sChartCode ";
            str += ")";
            list.Add(str);
            return list;
        }
    }
    #region jalrabexMode Schema Info
    /// <summary>
    /// Accesses ModeDCSchema static metadata about ModeDC DataTable.
    /// </summary>
    public class ModeDCSchema
    {
        public static string iMode_id								{get{return "iMode_id";}}
        public static string sModeCode								{get{return "sModeCode";}}
        public static string sCompanyCode							{get{return "sCompanyCode";}}
        public static string sModeType								{get{return "sModeType";}}
        public static string sModeDescription						{get{return "sModeDescription";}}
        public static string sChartBank								{get{return "sChartBank";}}
        public static string sChartCharges							{get{return "sChartCharges";}}
        public static string isModeCheque							{get{return "isModeCheque";}}
        public static string sInsert_id								{get{return "sInsert_id";}}
        public static string dtInsert_dt							{get{return "dtInsert_dt";}}
        public static string sLastUpdate_id							{get{return "sLastUpdate_id";}}
        public static string dtLastUpdate_dt						{get{return "dtLastUpdate_dt";}}
		public static string iConcurrency_id						{get{return "iConcurrency_id";}}
		/// <summary>
		/// Non-string columns report 0 because no length limit applies to them.
		/// </summary>
		public static int iMode_idMaxLength							{get{return 0;}}
		public static int sModeCodeMaxLength						{get{return 10;}}
		public static int sCompanyCodeMaxLength						{get{return 4;}}
		public static int sModeTypeMaxLength						{get{return 1;}}
		public static int sModeDescriptionMaxLength					{get{return 200;}}
		public static int sChartBankMaxLength						{get{return 20;}}
		public static int sChartChargesMaxLength					{get{return 20;}}
		public static int isModeChequeMaxLength						{get{return 0;}}
		public static int sInsert_idMaxLength						{get{return 50;}}
		public static int dtInsert_dtMaxLength						{get{return 0;}}
		public static int sLastUpdate_idMaxLength					{get{return 50;}}
		public static int dtLastUpdate_dtMaxLength					{get{return 0;}}
		public static int iConcurrency_idMaxLength					{get{return 0;}}
    }
	#endregion
}
