using System;
using System.Data;
using System.Data.SqlClient;
using System.Xml;
namespace JALRABEX.BusinessLayer
{
	/// <summary>
	/// Creates a object of 'jalrabexFavourite' table
	/// </summary>
	public class FavouriteDC:ISCDDC
	{
		#region Enums
		/// <summary>
		/// Select records from 'jalrabexFavourite' table
		/// </summary>
		public enum SelectFilters
		{
			/// <summary>
			/// All: get rows from the table
			/// </summary>
			All = 0,
			/// <summary>
			/// VALNOLIASelectCustom: Custom select from the table
			/// </summary>
			VALNOLIASelectCustom = 255
		}
		/// <summary>
		/// Set 'WHERE' condition
		/// </summary>
		public enum WhereFilters
		{
			/// <summary>
			/// None: without any 'WHERE' condition
			/// </summary>
			None = 0,
			/// <summary>
			/// sCompanyCode: WHERE sCompanyCode = @sCompanyCode
			/// </summary>
			sCompanyCode = 1,
			/// <summary>
			/// FK_jalrabexFavourite_jalrabexCompany: WHERE sCompanyCode = @sCompanyCode
			/// </summary>
			FK_jalrabexFavourite_jalrabexCompany = 2,
			/// <summary>
			/// FK_jalrabexFavourite_jalrabexUser: WHERE sUserId = @sUserId
			/// </summary>
			FK_jalrabexFavourite_jalrabexUser = 3,
			/// <summary>
			/// PK_jalrabexFavourite: WHERE iFavourite_id = @iFavourite_id
			/// </summary>
			PK_jalrabexFavourite = 4,
			/// <summary>
			/// IX_jalrabexFavourite: WHERE sCompanyCode = @sCompanyCode AND sMenuCode = @sMenuCode AND sUserId = @sUserId
			/// </summary>
			IX_jalrabexFavourite = 5,
			/// <summary>
			/// VALNOLIAWhereCustom: Costom 'WHERE' codition
			/// </summary>
			VALNOLIAWhereCustom = 255,
			/// <summary>
			/// Primary key: WHERE iFavourite_id = @iFavourite_id
			/// </summary>
			PrimaryKey = 256
		}
		/// <summary>
		/// OrderBy filters
		/// </summary>
		public enum OrderByFilters
		{
			/// <summary>
			/// None: without any 'ORDER BY' condition
			/// </summary>
			None = 0,
			/// <summary>
			/// sCompanyCode: ORDER BY sCompanyCode
			/// </summary>
			sCompanyCode = 1,
			/// <summary>
			/// VALNOLIAOrderByCustom: ORDER BY table field naming
			/// </summary>
			VALNOLIAOrderByCustom = 255
		}
		#endregion
		#region Variables
		SelectFilters m_SelectFilter;
		WhereFilters m_WhereFilter;
		OrderByFilters m_OrderByFilter;
		bool m_PKGenerate = true;
		int m_iFavourite_id;
		string m_sCompanyCode = "";
		string m_sUserId = "";
		string m_sMenuCode = "";
		string m_sInsert_id;
		string m_dtInsert_dt;
		string m_sLastUpdate_id;
		string m_dtLastUpdate_dt;
		short m_iConcurrency_id;
		#endregion
		#region Constructors
		/// <summary>
		/// Constructor with no parameter
		/// </summary>
		public FavouriteDC()
		{
			PKFields = new string[1] {"iFavourite_id"};
		}
		/// <summary>
		/// Constructor with connection
		/// </summary>
		public FavouriteDC(SqlConnection cn):this()
		{
			Connection = cn;
		}
		#endregion
		#region Properties
		/// <summary>
		/// Get/set 'SelectFilter' for 'SelectSQL()'
		/// </summary>
		public SelectFilters SelectFilter
		{
			get{return m_SelectFilter;}
			set{m_SelectFilter = value;}
		}
		/// <summary>
		/// Get/ set 'WhereFilter' for 'SelectSQL(), UpdateSQL(), DeleteSQL()
		/// </summary>
		public WhereFilters WhereFilter
		{
			get{return m_WhereFilter;}
			set{m_WhereFilter = value;}
		}
		/// <summary>
		/// Get/set 'OrderByFilter' for 'SelectSQL()'
		/// </summary>
		public OrderByFilters OrderByFilter
		{
			get{return m_OrderByFilter;}
			set{m_OrderByFilter = value;}
		}
		/// <summary>
		/// 'iFavourite_id' will be get a new generated number when INSERT if PKGenerate set to true (default value)
		/// </summary>
		public bool PKGenerate
		{
			get{return m_PKGenerate;}
			set{m_PKGenerate = value;}
		}

		/// <summary>
		/// Property 'iFavourite_id' type is int, maps to database table field 'iFavourite_id'
		/// Primary Key
		/// Identity (or AutoNumber) Integer
		/// iFavourite_id is unique
		/// </summary>
		public int iFavourite_id
		{
			get{return m_iFavourite_id;}
			set{m_iFavourite_id = value;}
		}
		public string TableName
		{
			get
			{
				return "jalrabexFavourite";
			}
		}

		/// <summary>
		/// Property 'sCompanyCode' type is string, maps to database table field 'sCompanyCode'
		/// NOT Null
		/// </summary>
		public string sCompanyCode
		{
			get{return m_sCompanyCode;}
			set
			{
				m_sCompanyCode = value;
				FieldToNotNull("sCompanyCode");
			}
		}

		/// <summary>
		/// Property 'sUserId' type is string, maps to database table field 'sUserId'
		/// NOT Null
		/// </summary>
		public string sUserId
		{
			get{return m_sUserId;}
			set
			{
				m_sUserId = value;
				FieldToNotNull("sUserId");
			}
		}

		/// <summary>
		/// Property 'sMenuCode' type is string, maps to database table field 'sMenuCode'
		/// NOT Null
		/// </summary>
		public string sMenuCode
		{
			get{return m_sMenuCode;}
			set
			{
				m_sMenuCode = value;
				FieldToNotNull("sMenuCode");
			}
		}

		/// <summary>
		/// Property 'sInsert_id' type is string, maps to database table field 'sInsert_id'
		/// NOT Null
		/// </summary>
		public string sInsert_id
		{
			get{return m_sInsert_id;}
			set
			{
				m_sInsert_id = value;
				FieldToNotNull("sInsert_id");
			}
		}

		/// <summary>
		/// Property 'dtInsert_dt' type is DateTime, maps to database table field 'dtInsert_dt'
		/// NOT Null
		/// </summary>
		public string dtInsert_dt
		{
			get{return m_dtInsert_dt;}
			set
			{
				m_dtInsert_dt = value;
				FieldToNotNull("dtInsert_dt");
			}
		}

		/// <summary>
		/// Property 'sLastUpdate_id' type is string, maps to database table field 'sLastUpdate_id'
		/// NOT Null
		/// </summary>
		public string sLastUpdate_id
		{
			get{return m_sLastUpdate_id;}
			set
			{
				m_sLastUpdate_id = value;
				FieldToNotNull("sLastUpdate_id");
			}
		}

		/// <summary>
		/// Property 'dtLastUpdate_dt' type is DateTime, maps to database table field 'dtLastUpdate_dt'
		/// NOT Null
		/// </summary>
		public string dtLastUpdate_dt
		{
			get{return m_dtLastUpdate_dt;}
			set
			{
				m_dtLastUpdate_dt = value;
				FieldToNotNull("dtLastUpdate_dt");
			}
		}

		/// <summary>
		/// Property 'iConcurrency_id' type is short, maps to database table field 'iConcurrency_id'
		/// NOT Null
		/// </summary>
		public short iConcurrency_id
		{
			get{return m_iConcurrency_id;}
			set
			{
				m_iConcurrency_id = value;
				FieldToNotNull("iConcurrency_id");
			}
		}
		#endregion
		#region Methods
		/// <summary>
		/// Get filling 'Favourite' object by primary key
		/// </summary>
		virtual public void LoadByPK(int iPK)
		{
			WhereFilter = FavouriteDC.WhereFilters.PrimaryKey;
			iFavourite_id = iPK;
			m_DataSet = VALNOLIAUtility.getDataSet(SelectSQL(), Connection);
			m_TotalRows = m_DataSet.Tables[0].Rows.Count;
			if (m_TotalRows == 1)
				iDataTableIndex = 0;
			else
				iDataTableIndex = -1;
			FillProperties();
		}

		/// <summary>
		/// Insert 'Favourite' object into 'jalrabexFavourite' table
		/// </summary>
		virtual public void Insert()
		{
			InsertInOwnTransaction();
		}

		/// <summary>
		/// Update to 'jalrabexFavourite' table by primary key
		/// </summary>
		virtual public void UpdateByPK(int iPK)
		{
			WhereFilter = FavouriteDC.WhereFilters.PrimaryKey;
			iFavourite_id = iPK;
			VALNOLIAUtility.ExecuteNonQuery(UpdateSQL(), Connection);
		}

		/// <summary>
		/// Delete to 'jalrabexFavourite' table by primary key
		/// </summary>
		virtual public void DeleteByPK(int iPK)
		{
			WhereFilter = FavouriteDC.WhereFilters.PrimaryKey;
			iFavourite_id = iPK;
			VALNOLIAUtility.ExecuteNonQuery(DeleteSQL(), Connection);
		}

		/// <summary>
		/// Delete to 'jalrabexFavourite' table (zeroRowsOK = true, if this function might delete zero row) 
		/// </summary>
		virtual public void Delete(bool isZeroRowsOK)
		{
			VALNOLIAUtility.ExecuteNonQuery(DeleteSQL(), Connection);
		}

		/// <summary>
		/// Open for 'jalrabexFavourite' table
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
		/// Read the next row of 'jalrabexFavourite' table
		/// </summary>
		public bool Read()
		{
			if (iDataTableIndex > m_DataSet.Tables[0].Rows.Count - 1)
				return false;
			FillProperties();
			iDataTableIndex++;
			return true;
		}

		public DataSet GetDataSet()
		{
			m_DataSet = VALNOLIAUtility.getDataSet(SelectSQL(), Connection);
			return m_DataSet;
		}

		/// <summary>
		/// Get full select SQL string from 'jalrabexFavourite' table
		/// </summary>
		public override string SelectSQL()
		{
			switch (m_SelectFilter)
			{
				case SelectFilters.All: break;
                case SelectFilters.VALNOLIASelectCustom: return VALNOLIASelectCustom;
			}
			return "SELECT * FROM jalrabexFavourite " + WhereFilterGet() + OrderByFilterGet();
		}
		/// <summary>
		/// Get full SQL INSERT string for 'jalrabexFavourite' table.
		/// </summary>
		public override string InsertSQL()
		{
			return InsertSQL(GetNewPrimaryKey());
		}
		/// <summary>
		/// Get full SQL INSERT string for 'jalrabexFavourite' table.
		/// </summary>
		public override string InsertSQL(SqlTransaction tr)
		{
			return InsertSQL(GetNewPrimaryKey(tr));
		}

		/// <summary>
		/// Get full SQL INSERT string for 'jalrabexFavourite' table.
		/// </summary>
   		public override string InsertSQL(int iNextID)
		{
			iConcurrency_id = 1;

			if (m_PKGenerate)
				m_iFavourite_id = iNextID;

			string sSQL = "INSERT INTO jalrabexFavourite (iFavourite_id";
			sSQL += ", sCompanyCode";
			sSQL += ", sUserId";
			sSQL += ", sMenuCode";
			sSQL += ", sInsert_id";
			sSQL += ", dtInsert_dt";
			sSQL += ", sLastUpdate_id";
			sSQL += ", dtLastUpdate_dt";
			sSQL += ", iConcurrency_id";
			sSQL += ") VALUES (" + m_iFavourite_id;
			sSQL += ", " + StringToSQLCMDValue("sCompanyCode", sCompanyCode);
			sSQL += ", " + StringToSQLCMDValue("sUserId", sUserId);
			sSQL += ", " + StringToSQLCMDValue("sMenuCode", sMenuCode);
			sSQL += ", " + StringToSQLCMDValue("sInsert_id", sInsert_id);
			sSQL += ", " + DateTimeToSQLCMDValue("dtInsert_dt", dtInsert_dt);
			sSQL += ", " + StringToSQLCMDValue("sLastUpdate_id", sLastUpdate_id);
			sSQL += ", " + DateTimeToSQLCMDValue("dtLastUpdate_dt", dtLastUpdate_dt);
			sSQL += ", " + Int16ToSQLCMDValue("iConcurrency_id", iConcurrency_id);
			sSQL += ")";

			return sSQL;
		}

		/// <summary>
		/// Get full SQL UPDATE string for 'jalrabexFavourite' table.
		/// </summary>
		public override string UpdateSQL()
		{
			iConcurrency_id +=1;

			string sSQL = "UPDATE jalrabexFavourite SET ";
			sSQL += "sCompanyCode = " + StringToSQLCMDValue("sCompanyCode", sCompanyCode) + ", ";
			sSQL += "sUserId = " + StringToSQLCMDValue("sUserId", sUserId) + ", ";
			sSQL += "sMenuCode = " + StringToSQLCMDValue("sMenuCode", sMenuCode) + ", ";
			sSQL += "sInsert_id = " + StringToSQLCMDValue("sInsert_id", sInsert_id) + ", ";
			sSQL += "dtInsert_dt = " + DateTimeToSQLCMDValue("dtInsert_dt", dtInsert_dt) + ", ";
			sSQL += "sLastUpdate_id = " + StringToSQLCMDValue("sLastUpdate_id", sLastUpdate_id) + ", ";
			sSQL += "dtLastUpdate_dt = " + DateTimeToSQLCMDValue("dtLastUpdate_dt", dtLastUpdate_dt) + ", ";
			sSQL += "iConcurrency_id = " + Int16ToSQLCMDValue("iConcurrency_id", iConcurrency_id) + ", ";
			sSQL = sSQL.Substring(0, sSQL.Length -2) +
				WhereFilterGet();
			return sSQL;
		}

		/// <summary>
		/// Get full SQL DELETE string for jalrabexFavourite table.
		/// </summary>
		public override string DeleteSQL()
		{
			string sSQL = "DELETE FROM jalrabexFavourite ";
			sSQL += WhereFilterGet();
			return sSQL;
		}
		/// <summary>
		/// Get 'WHERE' filter as SQL
		/// </summary>
		public string WhereFilterGet()
		{
			switch (m_WhereFilter)
			{
				case WhereFilters.sCompanyCode: return " WHERE sCompanyCode = '" + ConvertStringForSQL(sCompanyCode) + "'";
				case WhereFilters.FK_jalrabexFavourite_jalrabexCompany: return " WHERE sCompanyCode = '" + ConvertStringForSQL(sCompanyCode) + "'";
				case WhereFilters.FK_jalrabexFavourite_jalrabexUser: return " WHERE sUserId = '" + ConvertStringForSQL(sUserId) + "'";
				case WhereFilters.PK_jalrabexFavourite: return " WHERE iFavourite_id = " + iFavourite_id;
				case WhereFilters.IX_jalrabexFavourite: return " WHERE sCompanyCode = '" + ConvertStringForSQL(sCompanyCode) + "' AND sMenuCode = '" + ConvertStringForSQL(sMenuCode) + "' AND sUserId = '" + ConvertStringForSQL(sUserId) + "'";
				case WhereFilters.VALNOLIAWhereCustom: return " " + VALNOLIAWhereCustom;
                case WhereFilters.PrimaryKey: return " WHERE iFavourite_id = " + iFavourite_id;
			 	case WhereFilters.None: return ""; 
			}
			return " WHERE 0 = 1"; 
				
		}
		/// <summary>
		/// Get 'ORDER BY' clause as SQL
		/// </summary>
		public string OrderByFilterGet()
		{
			switch (m_OrderByFilter)
			{
				case OrderByFilters.sCompanyCode: return " ORDER BY sCompanyCode";
                case OrderByFilters.VALNOLIAOrderByCustom: return " ORDER BY " + VALNOLIAOrderByCustom;
                case OrderByFilters.None: return "";
			}
			return "";
		}
		/// <summary>
		/// Count total rows
		/// </summary>
		public int RowCount()
		{
			return m_TotalRows;
		}
		/// <summary>
		/// Fill the internal properties
		/// </summary>
		private void FillProperties()
		{
			AllFieldToNull();
			m_iFavourite_id = FieldToInt32("iFavourite_id");
			m_sCompanyCode = FieldToString("sCompanyCode");
			m_sUserId = FieldToString("sUserId");
			m_sMenuCode = FieldToString("sMenuCode");
			m_sInsert_id = FieldToString("sInsert_id");
			m_dtInsert_dt = FieldToDateTime("dtInsert_dt");
			m_sLastUpdate_id = FieldToString("sLastUpdate_id");
			m_dtLastUpdate_dt = FieldToDateTime("dtLastUpdate_dt");
			m_iConcurrency_id = FieldToInt16("iConcurrency_id");
		}
		/// <summary>
		/// Save properties to XML writer
		/// </summary>
		public void SaveAsXML(XmlWriter xmlw)
		{
			xmlw.WriteStartElement("Favourite");

			xmlw.WriteAttributeString("iFavourite_id", m_iFavourite_id.ToString());
			xmlw.WriteElementString("sCompanyCode", m_sCompanyCode);
			xmlw.WriteElementString("sUserId", m_sUserId);
			xmlw.WriteElementString("sMenuCode", m_sMenuCode);
			xmlw.WriteElementString("sInsert_id", m_sInsert_id);
			xmlw.WriteElementString("dtInsert_dt", m_dtInsert_dt);
			xmlw.WriteElementString("sLastUpdate_id", m_sLastUpdate_id);
			xmlw.WriteElementString("dtLastUpdate_dt", m_dtLastUpdate_dt);
			xmlw.WriteElementString("iConcurrency_id", m_iConcurrency_id.ToString());
			xmlw.WriteEndElement();
		}
		/// <summary>
		/// Load properties' value from XML node
		/// </summary>
		public void LoadFromXML(XmlNode xmlData)
		{
			iFavourite_id = ConvertToInt32(xmlData.Attributes["iFavourite_id"].Value);
			sCompanyCode = xmlData["sCompanyCode"].InnerText;
			sUserId = xmlData["sUserId"].InnerText;
			sMenuCode = xmlData["sMenuCode"].InnerText;
			sInsert_id = xmlData["sInsert_id"].InnerText;
			dtInsert_dt = xmlData["dtInsert_dt"].InnerText;
			sLastUpdate_id = xmlData["sLastUpdate_id"].InnerText;
			dtLastUpdate_dt = xmlData["dtLastUpdate_dt"].InnerText;
			iConcurrency_id = Convert.ToInt16(xmlData["iConcurrency_id"].InnerText);
		}


		public int GetNewPrimaryKey()
		{
			string sSQL = "SELECT MAX(" + "iFavourite_id" + ") FROM jalrabexFavourite";
			return ConvertToInt32(VALNOLIAUtility.ExecuteScalar(sSQL, Connection)) + 1;
		}
		private int GetNewPrimaryKey(SqlTransaction tr)
		{
			string sSQL = "SELECT MAX(" + "iFavourite_id" + ") FROM jalrabexFavourite WITH (UPDLOCK, HOLDLOCK)";
			return ConvertToInt32(VALNOLIAUtility.ExecuteScalar(sSQL, (IDbTransaction)tr)) + 1;
		}

		#endregion
	}
}
