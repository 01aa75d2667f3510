using System;
using System.Data ;
using System.Data.SqlClient;
using System.Xml;

namespace JALRABEX.BusinessLayer
{	
	/// <summary>
	/// Summary description for UserDefaultDC.
	/// </summary>
	public class UserDefaultDC : ISCDDC 
	{	
		#region ISCDDC Members
		private SelectFilters m_SelectFilter;
		/// <summary>
		/// Select Filter For jalrabexUserDefault
        /// 
		/// - All									: SELECT * FROM jalrabexUserDefault ...
		/// - ISCDSelectCustom						: [Custom Select]
		/// </summary>
		public SelectFilters SelectFilter 
		{
			get { return m_SelectFilter; }
			set {m_SelectFilter = value; }
		}

		#endregion
		#region ISCDUtilityDC Members

		
		private WhereFilters m_WhereFilter;
		/// <summary>
		/// Where Filter For jalrabexUserDefault
        /// 
		/// - sCompanyCode							: WHERE  sCompanyCode = @sCompanyCode
		/// - PK_jalrabexUserDefault					: WHERE  iUserDefault_id = @iUserDefault_id
		/// - IX_jalrabexUserDefault					: WHERE  sCompanyCode = @sCompanyCode AND  sUserId = @sUserId
		/// - None									: No Where
		/// - ISCDWhereCustom						: [Custom Where]
		/// </summary>
		public WhereFilters WhereFilter 
		{
			get { return m_WhereFilter; }
			set { m_WhereFilter = value; }
		}

		private OrderByFilters m_OrderByFilter;
		/// <summary>
		/// Order By Filter For jalrabexUserDefault
        /// 
		/// - sCompanyCode							: ORDER BY  sCompanyCode
		/// - None									: No Order By
		/// - ISCDOrderByCustom						: [Custom Order By]
		/// </summary>
		public OrderByFilters OrderByFilter 
		{
			get { return m_OrderByFilter; }
			set { m_OrderByFilter = value; }
		}

        private bool m_PKGenerate = true;
        /// <summary>
        /// Generate the primary key on insert
        /// </summary>
        public bool PKGenerate
        {
            get { return m_PKGenerate; }
            set { m_PKGenerate = value; }
        }
		private int m_iUserDefault_id;
		/// <summary>
		/// Gets/Sets the Primary Key to use when determining what data or operation to perform in the database.
		/// </summary>
		public int iUserDefault_id 
		{
			get { return m_iUserDefault_id; }
			set {m_iUserDefault_id = value; }
		}

		public string TableName 
		{
			get { return "jalrabexUserDefault"; }
		}

		private string m_sCompanyCode = "";
		/// <summary>
		/// Get/Set Value for sCompanyCode in table jalrabexUserDefault.
		/// </summary>
		public string sCompanyCode 
		{ 
			get { return m_sCompanyCode; } 
			set 
			{ 
				m_sCompanyCode = value;
				FieldToNotNull("sCompanyCode");
			} 
		}

		private string m_sUserId = "";
		/// <summary>
		/// Get/Set Value for sUserId in table jalrabexUserDefault.
		/// </summary>
		public string sUserId 
		{ 
			get { return m_sUserId; } 
			set 
			{ 
				m_sUserId = value;
				FieldToNotNull("sUserId");
			} 
		}

		private string m_sChartSort = "";
		/// <summary>
		/// Get/Set Value for sChartSort in table jalrabexUserDefault.
		/// </summary>
		public string sChartSort 
		{ 
			get { return m_sChartSort; } 
			set 
			{ 
				m_sChartSort = value;
				if (value == null || value.Trim() == "")
					FieldToNull("sChartSort");
				else
					FieldToNotNull("sChartSort");
			} 
		}

		private string m_sJobSort = "";
		/// <summary>
		/// Get/Set Value for sJobSort in table jalrabexUserDefault.
		/// </summary>
		public string sJobSort 
		{ 
			get { return m_sJobSort; } 
			set 
			{ 
				m_sJobSort = value;
				if (value == null || value.Trim() == "")
					FieldToNull("sJobSort");
				else
					FieldToNotNull("sJobSort");
			} 
		}

		private string m_sEmployeeSort = "";
		/// <summary>
		/// Get/Set Value for sEmployeeSort in table jalrabexUserDefault.
		/// </summary>
		public string sEmployeeSort 
		{ 
			get { return m_sEmployeeSort; } 
			set 
			{ 
				m_sEmployeeSort = value;
				if (value == null || value.Trim() == "")
					FieldToNull("sEmployeeSort");
				else
					FieldToNotNull("sEmployeeSort");
			} 
		}

		private string m_sItemSort = "";
		/// <summary>
		/// Get/Set Value for sItemSort in table jalrabexUserDefault.
		/// </summary>
		public string sItemSort 
		{ 
			get { return m_sItemSort; } 
			set 
			{ 
				m_sItemSort = value;
				if (value == null || value.Trim() == "")
					FieldToNull("sItemSort");
				else
					FieldToNotNull("sItemSort");
			} 
		}

		private int m_iButtonSize;
		/// <summary>
		/// Get/Set Value for iButtonSize in table jalrabexUserDefault.
		/// </summary>
		public int iButtonSize 
		{ 
			get { return m_iButtonSize; } 
			set 
			{ 
				m_iButtonSize = value;
				FieldToNotNull("iButtonSize");
			} 
		}

		private string m_sUserDefaultXML = "";
		/// <summary>
		/// Get/Set Value for sUserDefaultXML in table jalrabexUserDefault.
		/// </summary>
		public string sUserDefaultXML 
		{ 
			get { return m_sUserDefaultXML; } 
			set 
			{ 
				m_sUserDefaultXML = value;
				if (value == null || value.Trim() == "")
					FieldToNull("sUserDefaultXML");
				else
					FieldToNotNull("sUserDefaultXML");
			} 
		}

		private string m_sInsert_id;
		/// <summary>
		/// Get/Set Value for sInsert_id in table jalrabexUserDefault.
		/// </summary>
		public string sInsert_id 
		{ 
			get { return m_sInsert_id; } 
			set 
			{ 
				m_sInsert_id = value;
				FieldToNotNull("sInsert_id");
			} 
		}

		private string m_dtInsert_dt;
		/// <summary>
		/// Get/Set Value for dtInsert_dt in table jalrabexUserDefault.
		/// </summary>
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
		/// <summary>
		/// Get/Set Value for sLastUpdate_id in table jalrabexUserDefault.
		/// </summary>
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
		/// <summary>
		/// Get/Set Value for dtLastUpdate_dt in table jalrabexUserDefault.
		/// </summary>
		public string dtLastUpdate_dt 
		{ 
			get { return m_dtLastUpdate_dt; } 
			set 
			{ 
				m_dtLastUpdate_dt = value;
				FieldToNotNull("dtLastUpdate_dt");
			} 
		}

		private short m_iConcurrency_id;
		/// <summary>
		/// Get/Set Value for iConcurrency_id in table jalrabexUserDefault.
		/// </summary>
		public short iConcurrency_id 
		{ 
			get { return m_iConcurrency_id; } 
			set 
			{ 
				m_iConcurrency_id = value;
				FieldToNotNull("iConcurrency_id");
			} 
		}

		/// <summary>
		/// Loads all data for the Primary Key specified.
		/// </summary>
		public virtual void LoadByPK(int iPK)  
		{  
			WhereFilter = WhereFilters.PrimaryKey;
			this.iUserDefault_id = iPK;
            m_DataSet = VALNOLIAUtility.getDataSet(SelectSQL(), Connection);
			m_TotalRows = m_DataSet.Tables[0].Rows.Count;
			if (m_TotalRows == 1) 
				iDataTableIndex = 0;
			else
				iDataTableIndex = -1; 

			FillProperties();
		}

		/// <summary>
		/// Inserts the record into the database.
		/// </summary>
		public virtual void Insert()  
		{  
			InsertInOwnTransaction();
		}

		/// <summary>
		/// Updates record in the database based on the Primary Key.
		/// </summary>
		public virtual void UpdateByPK(int iPK)  
		{  
			this.WhereFilter = WhereFilters.PrimaryKey;
			this.iUserDefault_id = iPK;
			VALNOLIAUtility.ExecuteNonQuery(UpdateSQL(), Connection);
		}

		/// <summary>
		/// Deletes record from database based on Primary Key.
		/// </summary>
		public virtual void DeleteByPK(int iPK)  
		{  
			this.WhereFilter = WhereFilters.PrimaryKey;
			this.iUserDefault_id = iPK;
			VALNOLIAUtility.ExecuteNonQuery(DeleteSQL(), Connection);
		}

		/// <summary>
		/// Deletes record(s) from the database based on the search criteria.
		/// </summary>
		public virtual void Delete(bool isZeroRowsOK)  
		{  
			VALNOLIAUtility.ExecuteNonQuery(DeleteSQL(), Connection);
		}

		/// <summary>
		/// Opens select result set for accessing records using Read method.
		/// </summary>
		public void Open( bool isUseBuffer)  
		{  
			this.iDataTableIndex = 0;
			if (isUseBuffer)
                m_DataSet = VALNOLIAUtility.getDataSetBuffer(SelectSQL(), Connection);
			else  
                m_DataSet = VALNOLIAUtility.getDataSet(SelectSQL(), Connection);
			m_TotalRows = m_DataSet.Tables[0].Rows.Count;

		}

		/// <summary>
		/// Reads the next record selected from the Open method.
        /// 
		/// Returns false if no next record.
		/// </summary>
		public bool Read() 
		{  
			if (this.iDataTableIndex > m_DataSet.Tables[0].Rows.Count-1)
				return false;
			else
			{
				FillProperties();
				this.iDataTableIndex += 1;
				return true;
			}
		}

		/// <summary>
        /// Returns the data set of the last database hit.
		/// </summary>
		public DataSet GetDataSet() 
		{  
            m_DataSet = VALNOLIAUtility.getDataSet(SelectSQL(), Connection);
			return m_DataSet;
		}

		public override string SelectSQL()  
		{  
			switch (m_SelectFilter) 
			{
				case SelectFilters.ISCDSelectCustom:
					return VALNOLIASelectCustom;

				case SelectFilters.All:
				default:
					return "SELECT * FROM jalrabexUserDefault " + WhereFilterGet() + OrderByFilterGet();
			}
		}

		public override string InsertSQL() 
		{
			return InsertSQL(GetNewPrimaryKey());
		}

		public override string InsertSQL(SqlTransaction tr) 
		{
			return InsertSQL(GetNewPrimaryKey(tr));
		}

		public override string InsertSQL(int iNextID)  
		{
			this.iConcurrency_id = 1;
			if (this.m_PKGenerate)
				this.m_iUserDefault_id = iNextID;
			string cSQL = "INSERT INTO jalrabexUserDefault (iUserDefault_id";
			cSQL += ", sCompanyCode";
			cSQL += ", sUserId";
			cSQL += ", sChartSort";
			cSQL += ", sJobSort";
			cSQL += ", sEmployeeSort";
			cSQL += ", sItemSort";
			cSQL += ", iButtonSize";
			cSQL += ", sUserDefaultXML";
			cSQL += ", sInsert_id";
			cSQL += ", dtInsert_dt";
			cSQL += ", sLastUpdate_id";
			cSQL += ", dtLastUpdate_dt";
			cSQL += ", iConcurrency_id";
			cSQL += ") VALUES (" + this.m_iUserDefault_id;
			cSQL += ", " + StringToSQLCMDValue("sCompanyCode", sCompanyCode);
			cSQL += ", " + StringToSQLCMDValue("sUserId", sUserId);
			cSQL += ", " + StringToSQLCMDValue("sChartSort", sChartSort);
			cSQL += ", " + StringToSQLCMDValue("sJobSort", sJobSort);
			cSQL += ", " + StringToSQLCMDValue("sEmployeeSort", sEmployeeSort);
			cSQL += ", " + StringToSQLCMDValue("sItemSort", sItemSort);
			cSQL += ", " + Int32ToSQLCMDValue("iButtonSize", iButtonSize);
			cSQL += ", " + StringToSQLCMDValue("sUserDefaultXML", sUserDefaultXML);
			cSQL += ", " + StringToSQLCMDValue("sInsert_id", sInsert_id);
			cSQL += ", " + DateTimeToSQLCMDValue("dtInsert_dt", dtInsert_dt);
			cSQL += ", " + StringToSQLCMDValue("sLastUpdate_id", sLastUpdate_id);
			cSQL += ", " + DateTimeToSQLCMDValue("dtLastUpdate_dt", dtLastUpdate_dt);
			cSQL += ", " + Int16ToSQLCMDValue("iConcurrency_id", iConcurrency_id);
			cSQL += ")";
			return cSQL;
		}

		public override string UpdateSQL()  
		{  
			this.iConcurrency_id += 1;
			string cSQL = "UPDATE jalrabexUserDefault SET ";
			cSQL += "sCompanyCode = " + StringToSQLCMDValue("sCompanyCode", sCompanyCode) + ", ";
			cSQL += "sUserId = " + StringToSQLCMDValue("sUserId", sUserId) + ", ";
			cSQL += "sChartSort = " + StringToSQLCMDValue("sChartSort", sChartSort) + ", ";
			cSQL += "sJobSort = " + StringToSQLCMDValue("sJobSort", sJobSort) + ", ";
			cSQL += "sEmployeeSort = " + StringToSQLCMDValue("sEmployeeSort", sEmployeeSort) + ", ";
			cSQL += "sItemSort = " + StringToSQLCMDValue("sItemSort", sItemSort) + ", ";
			cSQL += "iButtonSize = " + Int32ToSQLCMDValue("iButtonSize", iButtonSize) + ", ";
			cSQL += "sUserDefaultXML = " + StringToSQLCMDValue("sUserDefaultXML", sUserDefaultXML) + ", ";
			cSQL += "sInsert_id = " + StringToSQLCMDValue("sInsert_id", sInsert_id) + ", ";
			cSQL += "dtInsert_dt = " + DateTimeToSQLCMDValue("dtInsert_dt", dtInsert_dt) + ", ";
			cSQL += "sLastUpdate_id = " + StringToSQLCMDValue("sLastUpdate_id", sLastUpdate_id) + ", ";
			cSQL += "dtLastUpdate_dt = " + DateTimeToSQLCMDValue("dtLastUpdate_dt", dtLastUpdate_dt) + ", ";
			cSQL += "iConcurrency_id = " + Int16ToSQLCMDValue("iConcurrency_id", iConcurrency_id) + ", ";
			cSQL = cSQL.Substring(0, cSQL.Length - 2) + WhereFilterGet();
			return cSQL;
		}

		public override string DeleteSQL()  
		{  
			string cSQL = "DELETE FROM jalrabexUserDefault ";
			cSQL += WhereFilterGet();
			return cSQL;
		}

		public string WhereFilterGet()  
		{  
			switch (m_WhereFilter) 
			{
				case WhereFilters.sCompanyCode:
					return " WHERE sCompanyCode = '" + ConvertStringForSQL(sCompanyCode) + "'";

				case WhereFilters.PK_jalrabexUserDefault:
					return " WHERE iUserDefault_id = " + this.iUserDefault_id;

				case WhereFilters.IX_jalrabexUserDefault:
					return " WHERE sCompanyCode = '" + ConvertStringForSQL(sCompanyCode) + "' AND sUserId = '" + ConvertStringForSQL(sUserId) + "'";

				case WhereFilters.ISCDWhereCustom:
					return " " + VALNOLIAWhereCustom;

				case WhereFilters.PrimaryKey:
					return " WHERE iUserDefault_id = " + this.iUserDefault_id;

				case WhereFilters.None:
					return "";

				default:
					return " WHERE 0 = 1";
			}
		}

		public string OrderByFilterGet()  
		{  
			switch (m_OrderByFilter) 
			{
				case OrderByFilters.sCompanyCode:
					return " ORDER BY sCompanyCode";

				case OrderByFilters.ISCDOrderByCustom:
					return " ORDER BY " + VALNOLIAOrderByCustom;

				default:
					return "";
			}
		}

		/// <summary>
        /// Call after Open method.
		/// </summary>
        /// <returns>Total number of rows in the result set.</returns>
		public int RowCount()  
		{  
			return this.m_TotalRows;
		}

		private void FillProperties()  
		{  

			AllFieldToNull();
            m_iUserDefault_id = FieldToInt32("iUserDefault_id");
			m_sCompanyCode = FieldToString("sCompanyCode");
			m_sUserId = FieldToString("sUserId");
			m_sChartSort = FieldToString("sChartSort");
			m_sJobSort = FieldToString("sJobSort");
			m_sEmployeeSort = FieldToString("sEmployeeSort");
			m_sItemSort = FieldToString("sItemSort");
			m_iButtonSize = FieldToInt32("iButtonSize");
			m_sUserDefaultXML = FieldToString("sUserDefaultXML");
			m_sInsert_id = FieldToString("sInsert_id");
			m_dtInsert_dt = FieldToDateTime("dtInsert_dt");
			m_sLastUpdate_id = FieldToString("sLastUpdate_id");
			m_dtLastUpdate_dt = FieldToDateTime("dtLastUpdate_dt");
			m_iConcurrency_id = FieldToInt16("iConcurrency_id");
		}

		public void SaveAsXML(XmlWriter xmlw) 
		{  
			xmlw.WriteStartElement("UserDefault");
			xmlw.WriteAttributeString("iUserDefault_id", m_iUserDefault_id.ToString());
			xmlw.WriteElementString("sCompanyCode", m_sCompanyCode);
			xmlw.WriteElementString("sUserId", m_sUserId);
			xmlw.WriteElementString("sChartSort", m_sChartSort);
			xmlw.WriteElementString("sJobSort", m_sJobSort);
			xmlw.WriteElementString("sEmployeeSort", m_sEmployeeSort);
			xmlw.WriteElementString("sItemSort", m_sItemSort);
			xmlw.WriteElementString("iButtonSize", m_iButtonSize.ToString());
			xmlw.WriteElementString("sUserDefaultXML", m_sUserDefaultXML);
			xmlw.WriteElementString("sInsert_id", m_sInsert_id);
			xmlw.WriteElementString("dtInsert_dt", m_dtInsert_dt);
			xmlw.WriteElementString("sLastUpdate_id", m_sLastUpdate_id);
			xmlw.WriteElementString("dtLastUpdate_dt", m_dtLastUpdate_dt);
			xmlw.WriteElementString("iConcurrency_id", m_iConcurrency_id.ToString());
			xmlw.WriteEndElement();
		}

		public void LoadFromXML(XmlNode xmlData)  
		{  
            iUserDefault_id = ConvertToInt32(xmlData.Attributes["iUserDefault_id"].Value);
			sCompanyCode = xmlData["sCompanyCode"].InnerText;
			sUserId = xmlData["sUserId"].InnerText;
			sChartSort = xmlData["sChartSort"].InnerText;
			sJobSort = xmlData["sJobSort"].InnerText;
			sEmployeeSort = xmlData["sEmployeeSort"].InnerText;
			sItemSort = xmlData["sItemSort"].InnerText;
			iButtonSize = ConvertToInt32(xmlData["iButtonSize"].InnerText);
			sUserDefaultXML = xmlData["sUserDefaultXML"].InnerText;
			sInsert_id = xmlData["sInsert_id"].InnerText;
			dtInsert_dt = xmlData["dtInsert_dt"].InnerText;
			sLastUpdate_id = xmlData["sLastUpdate_id"].InnerText;
			dtLastUpdate_dt = xmlData["dtLastUpdate_dt"].InnerText;
			iConcurrency_id = Convert.ToInt16(xmlData["iConcurrency_id"].InnerText);
		}

		public int GetNewPrimaryKey() 
		{  
			string cSQL = "SELECT MAX(iUserDefault_id) FROM jalrabexUserDefault";
			return ConvertToInt32(VALNOLIAUtility.ExecuteScalar(cSQL, Connection)) + 1;
		}

		private int GetNewPrimaryKey(SqlTransaction tr) 
		{  
			string cSQL = "SELECT MAX(iUserDefault_id) FROM jalrabexUserDefault WITH (UPDLOCK, HOLDLOCK)";
			return ConvertToInt32(VALNOLIAUtility.ExecuteScalar(cSQL, tr)) + 1;
		}

        #endregion

		#region Constructors and Destructors

		public UserDefaultDC() : base()
		{
            PKFields = new string[] { "iUserDefault_id" };
		}

        public UserDefaultDC(SqlConnection cn)
            : this()
        {
            this.Connection = cn;
		}

		#endregion

        #region WhereFilters

        public enum WhereFilters
		{
            /// <summary>
            /// WHERE  sCompanyCode = @sCompanyCode
            /// </summary>
			sCompanyCode = 1,
            /// <summary>
            /// WHERE  iUserDefault_id = @iUserDefault_id
            /// </summary>
			PK_jalrabexUserDefault = 2,
            /// <summary>
            /// WHERE  sCompanyCode = @sCompanyCode AND  sUserId = @sUserId
            /// </summary>
			IX_jalrabexUserDefault = 3,
			/// <summary>
			/// No Where
			/// </summary>
			None = 0,
            /// <summary>
			/// [Custom Where]
			/// </summary>
			ISCDWhereCustom = 255,
            /// <summary>
			/// WHERE  iUserDefault_id = @iUserDefault_id
			/// </summary>
			PrimaryKey = 256
		}		
        #endregion
        #region SelectFilters

        public enum SelectFilters
		{
            /// <summary>
			/// SELECT * FROM jalrabexUserDefault
			/// </summary>
			All = 0,
			/// <summary>
			/// [Custom Select]
			/// </summary>
			ISCDSelectCustom = 255
		}		
        #endregion
        #region OrderByFilters

        public enum OrderByFilters
		{
            /// <summary>
			/// ORDER BY  sCompanyCode 
			/// </summary>
			sCompanyCode = 1,
			/// <summary>
			/// No Order By
			/// </summary>
			None = 0,
			/// <summary>
			/// [Custom Order By]
			/// </summary>
			ISCDOrderByCustom = 255
		}		
        #endregion
	}
}
