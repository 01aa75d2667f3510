using System;
using System.Data;
using System.Data.SqlClient;
using System.Xml;

namespace JALRABEX.BusinessLayer
{
	/// <summary>
	/// Defines the class that provides access to the jalrabexRecon table.
	/// </summary>
	public class ReconDC: ISCDDC
	{
		private ReconDC.SelectFilters m_SelectFilter;
		private ReconDC.WhereFilters m_WhereFilter;
		private ReconDC.OrderByFilters m_OrderByFilter;


		int m_iRecon_id;
		private string m_sCompanyCode = "";
		private string m_sReconNum = "";
		private string m_sReconBank = "";
		private string m_dtReconDate;
		decimal m_nReconBalance;
		private string m_sReconRemark = "";
		bool m_isReconVoid;
		private string m_sInsert_id;
		private string m_dtInsert_dt;
		private string m_sLastUpdate_id;
		private string m_dtLastUpdate_dt;
		Int16 m_iConcurrency_id;

		//we want to suppress the sql that pk won't be generate
		private bool m_PKGenerate = true;

		/// <summary>
		/// Initializes a new instance of the ReconDC class.
		/// </summary>
		public ReconDC()
		{
			PKFields = new string[] {"iRecon_id"};

		}


		/// <summary>
		/// Initializes a new instance of the ReconDC class
		/// </summary>
		/// <param name="cn">SqlConnection to be passed to this class instance</param>
		public ReconDC(System.Data.SqlClient.SqlConnection cn): this()
		{
			Connection = cn;
		}


		/// <summary>
		/// Gets or sets the type of Select SQL to be used by the SelectSQL method.
		/// </summary>
		public ReconDC.SelectFilters SelectFilter
        {
			get	{ return m_SelectFilter; }
			set	{ m_SelectFilter = value; }
		}


		/// <summary>
		/// Gets or sets the type of Where SQL to be used by the SelectSQL method.
		/// </summary>
		public ReconDC.WhereFilters WhereFilter
        {
			get	{ return m_WhereFilter; }
			set	{ m_WhereFilter = value; }
		}


		/// <summary>
		/// Gets or sets the type of Order By SQL to be used by the SelectSQL method.
		/// </summary>
		public ReconDC.OrderByFilters OrderByFilter
        {
			get	{ return m_OrderByFilter; }
			set	{ m_OrderByFilter = value; }
		}

		/// <summary>
		/// set if you do not want to generate a new id before inset
		/// </summary>
		public bool PKGenerate
        {
			get { return m_PKGenerate; }
			set { m_PKGenerate = value; }
		}


		/// <summary>
		/// Gets or sets the iRecon_id column value.
		/// </summary>
		public int iRecon_id
        {
			get	{ return m_iRecon_id; }
			set	{ m_iRecon_id = value; }
		}


		public string TableName
		{
			get { return "jalrabexRecon"; }
		}


		/// <summary>
		/// Gets or sets the sCompanyCode column value.
		/// </summary>
		public string sCompanyCode
        {
			get	{ return m_sCompanyCode; }
			set	
            { 
				m_sCompanyCode = value;
				FieldToNotNull("sCompanyCode");
			}
		}


		/// <summary>
		/// Gets or sets the sReconNum column value.
		/// </summary>
		public string sReconNum
        {
			get	{ return m_sReconNum; }
			set	
            { 
				m_sReconNum = value;
				FieldToNotNull("sReconNum");
			}
		}


		/// <summary>
		/// Gets or sets the sReconBank column value.
		/// </summary>
		public string sReconBank
        {
			get	{ return m_sReconBank; }
			set	
            { 
				m_sReconBank = value;
				FieldToNotNull("sReconBank");
			}
		}


		/// <summary>
		/// Gets or sets the dtReconDate column value.
		/// </summary>
		public string dtReconDate
        {
			get	{ return m_dtReconDate; }
			set	
            { 
				m_dtReconDate = value;
				FieldToNotNull("dtReconDate");
			}
		}


		/// <summary>
		/// Gets or sets the nReconBalance column value.
		/// </summary>
		public decimal nReconBalance
        {
			get	{ return m_nReconBalance; }
			set	
            { 
				m_nReconBalance = value;
				FieldToNotNull("nReconBalance");
			}
		}


		/// <summary>
		/// Gets or sets the sReconRemark column value.
		/// </summary>
		public string sReconRemark
        {
			get	{ return m_sReconRemark; }
			set	
            { 
				m_sReconRemark = value;
				if (value == null || value.Trim() == "")
					FieldToNull("sReconRemark");
				else
				FieldToNotNull("sReconRemark");
			}
		}


		/// <summary>
		/// Gets or sets the isReconVoid column value.
		/// </summary>
		public bool isReconVoid
        {
			get	{ return m_isReconVoid; }
			set	
            { 
				m_isReconVoid = value;
				FieldToNotNull("isReconVoid");
			}
		}


		/// <summary>
		/// Gets or sets the sInsert_id column value.
		/// </summary>
		public string sInsert_id
        {
			get	{ return m_sInsert_id; }
			set	
            { 
				m_sInsert_id = value;
				FieldToNotNull("sInsert_id");
			}
		}


		/// <summary>
		/// Gets or sets the dtInsert_dt column value.
		/// </summary>
		public string dtInsert_dt
        {
			get	{ return m_dtInsert_dt; }
			set	
            { 
				m_dtInsert_dt = value;
				FieldToNotNull("dtInsert_dt");
			}
		}


		/// <summary>
		/// Gets or sets the sLastUpdate_id column value.
		/// </summary>
		public string sLastUpdate_id
        {
			get	{ return m_sLastUpdate_id; }
			set	
            { 
				m_sLastUpdate_id = value;
				FieldToNotNull("sLastUpdate_id");
			}
		}


		/// <summary>
		/// Gets or sets the dtLastUpdate_dt column value.
		/// </summary>
		public string dtLastUpdate_dt
        {
			get	{ return m_dtLastUpdate_dt; }
			set	
            { 
				m_dtLastUpdate_dt = value;
				FieldToNotNull("dtLastUpdate_dt");
			}
		}


		/// <summary>
		/// Gets or sets the iConcurrency_id column value.
		/// </summary>
		public Int16 iConcurrency_id
        {
			get	{ return m_iConcurrency_id; }
			set	
            { 
				m_iConcurrency_id = value;
				FieldToNotNull("iConcurrency_id");
			}
		}





		/// <summary>
		/// Loads one object based on primary key.
		/// </summary>
		/// <param name="iPK">iRecon_id column value to search for</param>
		public virtual void LoadByPK(int iPK)
		{
			WhereFilter = WhereFilters.PrimaryKey;
			iRecon_id = iPK;
			m_DataSet = VALNOLIAUtility.getDataSet(SelectSQL(), Connection);
			m_TotalRows = m_DataSet.Tables[0].Rows.Count;
			if (m_TotalRows == 1)
				iDataTableIndex = 0;
			else
				iDataTableIndex = -1;
			FillProperties();
		}


		/// <summary>
		///  Inserts a new row
		/// </summary>
		public virtual void Insert()
		{
			InsertInOwnTransaction();
		}

		/// <summary>
		/// Updates existing row
		/// </summary>
		/// <param name="iPK">Primary key value of the row to be updated</param>
		public virtual void UpdateByPK(int iPK)
		{
			WhereFilter = WhereFilters.PrimaryKey;
			iRecon_id = iPK;
			VALNOLIAUtility.ExecuteNonQuery(UpdateSQL(), Connection);
		}


		/// <summary>
		/// Deletes any row matched by Primary key.
		/// </summary>
		/// <param name="iPK">Primary key value to be matched</param>
		public virtual void DeleteByPK(int iPK)
		{
			WhereFilter = WhereFilters.PrimaryKey;
			iRecon_id = iPK;
			VALNOLIAUtility.ExecuteNonQuery(DeleteSQL(), Connection);
		}


		/// <summary>
		///  Deletes rows based on query
		/// </summary>
		/// <param name="isZeroRowsOK">true if zero rows deleted is valid</param>
		public virtual void Delete(bool isZeroRowsOK)
		{
			VALNOLIAUtility.ExecuteNonQuery(DeleteSQL(), Connection);
		}


		/// <summary>
		/// Open a dataset based on the current settings.
		/// </summary>
		/// <param name="isUseBuffer">Set to true to use a persistent buffer.  Use a buffer in Windows app.</param>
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
		///  Fetches the current row and increment the internal index.
		/// </summary>
		/// <returns>True if the read is successful</returns>
		public bool Read()
		{
			if ( iDataTableIndex > m_DataSet.Tables[0].Rows.Count-1 )
				return false;	// index past the last row, no more rows to read

			FillProperties();
			iDataTableIndex++;
			return true;
		}


		/// <summary>
		///  Get the data set
		/// </summary>
		/// <returns>Dataset object (System.Data.DataSet)</returns>
		public System.Data.DataSet GetDataSet()
		{
			m_DataSet = VALNOLIAUtility.getDataSet(SelectSQL(), Connection);
			return m_DataSet;
		}


		/// <summary>
		/// Returns a SELECT SQL statement 
		/// </summary>
		/// <returns>SELECT SQL statement based on table properties and SelectFilter and WhereFilter</returns>
		public override string SelectSQL()
		{
			switch(m_SelectFilter)
            {
			case SelectFilters.VALNOLIASelectCustom:
				return VALNOLIASelectCustom;
			case SelectFilters.All:
				break;
			}

			// all column selection
			return "SELECT * FROM jalrabexRecon " + WhereFilterGet() + OrderByFilterGet();
		}


		/// <summary>
		/// Returns an INSERT SQL statement
		/// </summary>
		/// <returns>INSERT SQL statement based on table properties</returns>
		public override string InsertSQL()
		{
			return InsertSQL(GetNewPrimaryKey());
		}
		public override string InsertSQL(SqlTransaction tr)
		{
			return InsertSQL(GetNewPrimaryKey(tr));
		}
		/// <summary>
		/// Returns an INSERT SQL statement
		/// </summary>
		/// <param name="iNextID">Primary key to be used inserted</param>
		/// <returns>INSERT SQL statement based on table properties</returns>
		public override string InsertSQL(int iNextID)
		{
			iConcurrency_id = 1;

			if (m_PKGenerate)
				m_iRecon_id = iNextID;

			string s;
			s = "INSERT INTO jalrabexRecon (" +
				"iRecon_id" + 
				", sCompanyCode" +
				", sReconNum" +
				", sReconBank" +
				", dtReconDate" +
				", nReconBalance" +
				", sReconRemark" +
				", isReconVoid" +
				", sInsert_id" +
				", dtInsert_dt" +
				", sLastUpdate_id" +
				", dtLastUpdate_dt" +
				", iConcurrency_id";
			s = s + ") VALUES (";

			s = s + m_iRecon_id;
			s = s + ", " + StringToSQLCMDValue("sCompanyCode", sCompanyCode);
			s = s + ", " + StringToSQLCMDValue("sReconNum", sReconNum);
			s = s + ", " + StringToSQLCMDValue("sReconBank", sReconBank);
			s = s + ", " + DateTimeToSQLCMDValue("dtReconDate", dtReconDate);
			s = s + ", " + DoubleToSQLCMDValue("nReconBalance", nReconBalance);
			s = s + ", " + StringToSQLCMDValue("sReconRemark", sReconRemark);
			s = s + ", " + BoolToSQLCMDValue("isReconVoid", isReconVoid);
			s = s + ", " + StringToSQLCMDValue("sInsert_id", sInsert_id);
			s = s + ", " + DateTimeToSQLCMDValue("dtInsert_dt", dtInsert_dt);
			s = s + ", " + StringToSQLCMDValue("sLastUpdate_id", sLastUpdate_id);
			s = s + ", " + DateTimeToSQLCMDValue("dtLastUpdate_dt", dtLastUpdate_dt);
			s = s + ", " + Int16ToSQLCMDValue("iConcurrency_id", iConcurrency_id);
			s = s + ")";

			return s;
		}


		/// <summary>
		/// Returns an UPDATE SQL statement
		/// </summary>
		/// <returns>UPDATE SQL statement based on table properties</returns>
		public override string UpdateSQL()
		{
			iConcurrency_id++;
			string s = "UPDATE jalrabexRecon SET ";
			s = s + "sCompanyCode = " + StringToSQLCMDValue("sCompanyCode", sCompanyCode) + ", ";
			s = s + "sReconNum = " + StringToSQLCMDValue("sReconNum", sReconNum) + ", ";
			s = s + "sReconBank = " + StringToSQLCMDValue("sReconBank", sReconBank) + ", ";
			s = s + "dtReconDate = " + DateTimeToSQLCMDValue("dtReconDate", dtReconDate) + ", ";
			s = s + "nReconBalance = " + DoubleToSQLCMDValue("nReconBalance", nReconBalance) + ", ";
			s = s + "sReconRemark = " + StringToSQLCMDValue("sReconRemark", sReconRemark) + ", ";
			s = s + "isReconVoid = " + BoolToSQLCMDValue("isReconVoid", isReconVoid) + ", ";
			s = s + "sInsert_id = " + StringToSQLCMDValue("sInsert_id", sInsert_id) + ", ";
			s = s + "dtInsert_dt = " + DateTimeToSQLCMDValue("dtInsert_dt", dtInsert_dt) + ", ";
			s = s + "sLastUpdate_id = " + StringToSQLCMDValue("sLastUpdate_id", sLastUpdate_id) + ", ";
			s = s + "dtLastUpdate_dt = " + DateTimeToSQLCMDValue("dtLastUpdate_dt", dtLastUpdate_dt) + ", ";
			s = s + "iConcurrency_id = " + Int16ToSQLCMDValue("iConcurrency_id", iConcurrency_id) + ", ";

			s = s.Substring(0, s.Length - 2) + WhereFilterGet();

			return s;
		}


		/// <summary>
		/// Returns a DELETE SQL statement, contructed based on the object properties and WhereFilter.
		/// </summary>
		/// <returns>DELETE SQL statement</returns>
		/// <remarks>ALWAYS use the WhereFilter property to build more specific DELETE statements.</remarks>
		public override string DeleteSQL()
		{
			string s = "DELETE FROM jalrabexRecon ";
			s = s + WhereFilterGet();
			return s;
		}

		/// <summary>
		/// Returns the WHERE CLAUSE SQL statement construct based on the current property
		/// settings.  If no "where" data is available, the WHERE CLAUSE is not included in the result string.
		/// </summary>
		/// <returns>WHERE CLAUSE SQL statement (includes the word WHERE)</returns>
		/// <remarks>Based on the WhereFilters enum.</remarks>
		public string WhereFilterGet()
		{
			switch(m_WhereFilter)
            {
			case WhereFilters.sCompanyCode:
				return " WHERE sCompanyCode = '" + ConvertStringForSQL(sCompanyCode) + "'";
			case WhereFilters.FK_jalrabexRecon_jalrabexCompany:
				return " WHERE sCompanyCode = '" + ConvertStringForSQL(sCompanyCode) + "'";		
			case WhereFilters.PK_jalrabexRecon:
				return " WHERE iRecon_id = " + iRecon_id;		
			case WhereFilters.IX_jalrabexRecon:
				return " WHERE sCompanyCode = '" + ConvertStringForSQL(sCompanyCode) + "' AND sReconNum = '" + ConvertStringForSQL(sReconNum) + "'";		
			case WhereFilters.VALNOLIAWhereCustom:
				return " " + VALNOLIAWhereCustom;
			case WhereFilters.PrimaryKey:
				return " WHERE iRecon_id = " + iRecon_id;
			case WhereFilters.None:
				return "";
			}
			return " WHERE 0 = 1";  // force no record to be selected
		}

		/// <summary>
		/// Returns the ORDER BY CLAUSE SQL statement construct based on the current property
		/// settings.  If no order by data is available, the ORDER BY CLAUSE is not included 
		/// in the result string.
		/// </summary>
		/// <returns>ORDER BY CLAUSE SQL statement (includes the words ORDER BY)</returns>
		/// <remarks>Based on the OrderByFilters enum.</remarks>
		public string OrderByFilterGet()
		{
			switch(m_OrderByFilter)
			{
				case OrderByFilters.sCompanyCode:
				return " ORDER BY sCompanyCode";

				case OrderByFilters.VALNOLIAOrderByCustom:
				return " ORDER BY " + VALNOLIAOrderByCustom;

				case OrderByFilters.None:
				break;
			}
			return "";
		}

		/// <summary>
		/// Returns the number of rows retrieved by the last query that is 
		/// affected by a SELECT SQL statement.
		/// </summary>
		public int RowCount()
		{
			return m_TotalRows;
		}


		/// <summary>
		/// Takes the current data set row and loads it into the properties.
		/// </summary>
		private void FillProperties()
		{
			// load data from row to properties
			AllFieldToNull();
			m_iRecon_id = FieldToInt32("iRecon_id");
			m_sCompanyCode = FieldToString("sCompanyCode");
			m_sReconNum = FieldToString("sReconNum");
			m_sReconBank = FieldToString("sReconBank");
			m_dtReconDate = FieldToDateTime("dtReconDate");
			m_nReconBalance = FieldToDouble("nReconBalance");
			m_sReconRemark = FieldToString("sReconRemark");
			m_isReconVoid = FieldToBool("isReconVoid");
			m_sInsert_id = FieldToString("sInsert_id");
			m_dtInsert_dt = FieldToDateTime("dtInsert_dt");
			m_sLastUpdate_id = FieldToString("sLastUpdate_id");
			m_dtLastUpdate_dt = FieldToDateTime("dtLastUpdate_dt");
			m_iConcurrency_id = FieldToInt16("iConcurrency_id");

		}


		/// <summary>
		/// Save the current properties as XML.
		/// </summary>
		/// <param name="xmlw">XMLWriter to be used for XML serialization of the object properties</param>
		public void SaveAsXML(System.Xml.XmlWriter xmlw)
		{
			xmlw.WriteStartElement("Recon");

			xmlw.WriteAttributeString("iRecon_id", m_iRecon_id.ToString());


			xmlw.WriteElementString("sCompanyCode", m_sCompanyCode);
			xmlw.WriteElementString("sReconNum", m_sReconNum);
			xmlw.WriteElementString("sReconBank", m_sReconBank);
			xmlw.WriteElementString("dtReconDate", m_dtReconDate);
			xmlw.WriteElementString("nReconBalance", m_nReconBalance.ToString());
			xmlw.WriteElementString("sReconRemark", m_sReconRemark);
			xmlw.WriteElementString("isReconVoid", m_isReconVoid.ToString());
			xmlw.WriteElementString("sInsert_id", m_sInsert_id);
			xmlw.WriteElementString("dtInsert_dt", m_dtInsert_dt);
			xmlw.WriteElementString("sLastUpdate_id", m_sLastUpdate_id);
			xmlw.WriteElementString("dtLastUpdate_dt", m_dtLastUpdate_dt);
			xmlw.WriteElementString("iConcurrency_id", m_iConcurrency_id.ToString());

			xmlw.WriteEndElement();
		}


		/// <summary>
		/// Load the properties from XML
		/// </summary>
		/// <param name="xmlData">XmlNode containing the data</param>
		public void LoadFromXML(System.Xml.XmlNode xmlData)
		{
			iRecon_id = ConvertToInt32(xmlData.Attributes["iRecon_id"].Value);
			sCompanyCode = xmlData["sCompanyCode"].InnerText;
			sReconNum = xmlData["sReconNum"].InnerText;
			sReconBank = xmlData["sReconBank"].InnerText;
			dtReconDate = xmlData["dtReconDate"].InnerText;
			nReconBalance = Convert.ToDecimal(xmlData["nReconBalance"].InnerText);
			sReconRemark = xmlData["sReconRemark"].InnerText;
			isReconVoid = Convert.ToBoolean(xmlData["isReconVoid"].InnerText);
			sInsert_id = xmlData["sInsert_id"].InnerText;
			dtInsert_dt = xmlData["dtInsert_dt"].InnerText;
			sLastUpdate_id = xmlData["sLastUpdate_id"].InnerText;
			dtLastUpdate_dt = xmlData["dtLastUpdate_dt"].InnerText;
			iConcurrency_id = Convert.ToInt16(xmlData["iConcurrency_id"].InnerText);
		}


		/// <summary>
		/// Retrieves the maximum value of the primary key in the table.  Usually used to generate
		/// the next primary key value for the next row.
		/// </summary>
		/// <returns>Integer value containing the maximum primary key value in the table plus one</returns>
		public int GetNewPrimaryKey()
		{
			string s = "SELECT MAX(iRecon_id) FROM jalrabexRecon";
			return ConvertToInt32(VALNOLIAUtility.ExecuteScalar(s, Connection)) +1;
		}

		private int GetNewPrimaryKey(SqlTransaction tr)
		{
			string s = "SELECT MAX(iRecon_id) FROM jalrabexRecon WITH (UPDLOCK, HOLDLOCK)";
			return ConvertToInt32(VALNOLIAUtility.ExecuteScalar(s, tr)) +1;
		}

		/// <summary>
		/// Defines how the SelectSQL method contructs the SQL SELECT statement.
		/// </summary>
		public enum SelectFilters : int
        {
			All = 0,
			/// <summary>
			/// A string in the VALNOLIASelectCustom property will be used for the SELECT portion of the statement
			/// </summary>
			VALNOLIASelectCustom = 255,
		}


		/// <summary>
		/// Defines how the SelectSQL method contructs the SQL WHERE CLAUSE
		/// </summary>
		public enum WhereFilters : int
        {
			/// <summary>
			/// Columns = sCompanyCode
			/// </summary>
			sCompanyCode = 1,
			/// <summary>
			/// Columns = sCompanyCode
			/// </summary>
			FK_jalrabexRecon_jalrabexCompany = 2,
			/// <summary>
			/// Columns = iRecon_id
			/// </summary>
			PK_jalrabexRecon = 3,
			/// <summary>
			/// Columns = sCompanyCode, sReconNum
			/// </summary>
			IX_jalrabexRecon = 4,
			None = 0,
			VALNOLIAWhereCustom = 255,
			/// <summary>
			/// The where clause will be built with primary key
			/// </summary>
			PrimaryKey = 256,
		}

		/// <summary>
		/// Defines how the SelectSQL method contructs the SQL ORDER BY CLAUSE
		/// </summary>
		public enum OrderByFilters : int
        {
			/// <summary>
			/// Orders by sCompanyCode
			/// </summary>
			sCompanyCode = 1,
			None = 0,
			VALNOLIAOrderByCustom = 255,
		}


	}
}
