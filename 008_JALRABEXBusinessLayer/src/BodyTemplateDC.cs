using System;
using System.Data;
using System.Data.SqlClient;
using System.Xml;


namespace JALRABEX.BusinessLayer
{
	/// <summary>
	/// Summary description for BodyTemplateDC.
	/// </summary>
	public class BodyTemplateDC : ISCDDC
	{
		public enum SelectFilters
		{
			All = 0
			,VALNOLIASelectCustom = 255				
		}
		public enum WhereFilters
		{
			/// <summary>
			///  " WHERE 0 = 1"
			/// </summary>
			sBodyCode = 1			
			
			,PK_jalrabexBodyTemplate = 2			
			
			,IX_jalrabexBodyTemplate = 3			
			
			,None = 0
			,VALNOLIAWhereCustom = 255			
			,PrimaryKey = 256
		}
		public enum OrderByFilters
		{
			/// <summary>
			/// ORDER BY sBodyCode
			/// </summary>
			sBodyCode = 1			
			
			,None = 0
			,VALNOLIAOrderByCustom = 255
		}

		private SelectFilters m_SelectFilter;
		private WhereFilters  m_WhereFilter;
		private OrderByFilters m_OrderByFilter;
		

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
		
		private bool m_PKGenerate = true;
		

		/// <summary>
		/// Description: 
		/// Data Type: Int
		/// Size: 
		/// Required: true
		/// Default Value: 
		/// </summary>
		private int m_iBody_id;
		
		private string m_sBodyCode = "";
		private string m_sBodyType = "";
		private string m_sBodyDocu = "";
		private string m_sBodyName = "";
		private string m_sInsert_id;
		private string m_dtInsert_dt;
		private string m_sLastUpdate_id;
		private string m_dtLastUpdate_dt;
		private Int16  m_iConcurrency_id;
		

		public BodyTemplateDC()
		{
			PKFields = new string[1];
			PKFields[0] = "iBody_id";
		}

		public BodyTemplateDC(SqlConnection cn): this()
		{
			Connection = cn;
		}

		public  bool PKGenerate
		{
			get { return m_PKGenerate; }
			set { m_PKGenerate = value; }
		}
		
		
		/// <summary>
		/// Description: 
		/// Data Type: Int
		/// Size: 
		/// Required: true
		/// Default Value: 
		/// </summary>
		public  int iBody_id
		{
			get { return m_iBody_id; }
			set 
			{ 
				
				m_iBody_id = value;
				
			}
		}
				
		public  string TableName
		{
			get { return "jalrabexBodyTemplate"; }
		}
				
		
		
		/// <summary>
		/// Description: 
		/// Data Type: String
		/// Size: 100
		/// Required: true
		/// Default Value: 
		/// </summary>		
		public string sBodyCode
		{
			get { return m_sBodyCode; }
			set
			{
				m_sBodyCode = value;
				FieldToNotNull("sBodyCode");
			}
		}
		/// <summary>
		/// Description: 
		/// Data Type: String
		/// Size: 20
		/// Required: false
		/// Default Value: 
		/// </summary>		
		public string sBodyType
		{
			get { return m_sBodyType; }
			set
			{
				m_sBodyType = value;
				if (value == null  ||  value.Trim() =="" )
					FieldToNull("sBodyType");
				else
					FieldToNotNull("sBodyType");
			}
		}
		/// <summary>
		/// Description: 
		/// Data Type: String
		/// Size: 20
		/// Required: false
		/// Default Value: 
		/// </summary>		
		public string sBodyDocu
		{
			get { return m_sBodyDocu; }
			set
			{
				m_sBodyDocu = value;
				if (value == null  ||  value.Trim() =="" )
					FieldToNull("sBodyDocu");
				else
					FieldToNotNull("sBodyDocu");
			}
		}
		/// <summary>
		/// Description: 
		/// Data Type: String
		/// Size: 100
		/// Required: true
		/// Default Value: 
		/// </summary>		
		public string sBodyName
		{
			get { return m_sBodyName; }
			set
			{
				m_sBodyName = value;
				FieldToNotNull("sBodyName");
			}
		}		
		/// <summary>
		/// Description: Standard
		/// Data Type: String
		/// Size: 50
		/// Required: true
		/// Default Value: 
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
		/// <summary>
		/// Description: Standard
		/// Data Type: DateTime
		/// Size: 0
		/// Required: true
		/// Default Value: 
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
		/// <summary>
		/// Description: Standard
		/// Data Type: String
		/// Size: 50
		/// Required: true
		/// Default Value: 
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
		/// <summary>
		/// Description: Standard
		/// Data Type: DateTime
		/// Size: 0
		/// Required: true
		/// Default Value: 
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
		/// <summary>
		/// Description: Standard
		/// Data Type: Int
		/// Size: 0
		/// Required: true
		/// Default Value: 
		/// </summary>		
		public Int16 iConcurrency_id
		{
			get { return m_iConcurrency_id; }
			set
			{
				m_iConcurrency_id = value;
				FieldToNotNull("iConcurrency_id");
			}
		}
		

		/// <summary>
		/// For Select using table primary key 
		/// </summary>
		/// <param iPK="iPK">Primary Key</param>
		public virtual void LoadByPK(int iPK)
		{
				WhereFilter = WhereFilters.PrimaryKey;				
				iBody_id = iPK;				
				m_DataSet = VALNOLIAUtility.getDataSet(SelectSQL(), Connection);
				m_TotalRows = m_DataSet.Tables[0].Rows.Count;
				if (m_TotalRows == 1)
					iDataTableIndex = 0;
				else
					iDataTableIndex = -1;
				FillProperties();
		}
		
	    
		/// <summary>
		/// For Insert
		/// </summary>
		public virtual void Insert()
		{
			InsertInOwnTransaction();
		}



	    /// <summary>
		/// For Update using table primary key 
		/// </summary>
		/// <param iPK="iPK">Primary Key</param>
		public virtual void UpdateByPK(int iPK)
		{
				WhereFilter = WhereFilters.PrimaryKey;				
				iBody_id = iPK;				
				VALNOLIAUtility.ExecuteNonQuery(UpdateSQL(), Connection);
		}
		

		/// <summary>
		/// For Delete using table primary key 
		/// </summary>
		/// <param iPK="iPK">Primary Key</param>
		public virtual void DeleteByPK(int iPK)
		{
				WhereFilter = WhereFilters.PrimaryKey;				
				iBody_id = iPK;				
				VALNOLIAUtility.ExecuteNonQuery(DeleteSQL(), Connection);
		}
		
		
		/// <summary>
		/// Delete Row/Rows
		/// </summary>
		/// <param isZeroRowsOK=False> False = Excecption if No Rows Exists; True = No Exception if no Rows Exists</param>
		public virtual void Delete(bool isZeroRowsOK)
		{
			VALNOLIAUtility.ExecuteNonQuery(DeleteSQL(), Connection);
		}
		
				
		
		/// <summary>
		/// Open Returns All Rows Of Table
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
		/// Read Moves the Rows Loop the next iDataTableIndex
		/// </summary>
		/// <returns>Returns A Boolean True=Read Success; False=Read End</returns>
		public bool Read()
		{
				if (iDataTableIndex > m_DataSet.Tables[0].Rows.Count - 1)
					return false;
				else
				{					
					FillProperties();
					iDataTableIndex += 1;
					return true;
				}
		}
		

		/// <summary>
		/// GetDataSet
		/// </summary>
		/// <returns>Returns DataSet Collections Of Table</returns>
		public DataSet GetDataSet()
		{
			m_DataSet = VALNOLIAUtility.getDataSet(SelectSQL(), Connection);
			return m_DataSet;
		}
		

		/// <summary>
		/// SelectSQL
		/// </summary>
		/// <returns>Returns string sql for SELECT</returns>
		public override string SelectSQL()
		{

				switch (m_SelectFilter)
				{
					case SelectFilters.VALNOLIASelectCustom: 
						return this.VALNOLIASelectCustom;

				} // switch

				string sql = "SELECT * FROM jalrabexBodyTemplate " ;

			sql = sql + WhereFilterGet() + OrderByFilterGet();
			return sql;
		}
		

		/// <summary>
		/// InsertSQL Automatic Generated Key
		/// </summary>
		/// <returns>Returns string sql for INSERT With Automatic Generated Key</returns>
		public override string InsertSQL()
		{
			return InsertSQL(GetNewPrimaryKey());
		}
		

		/// <summary>
		/// InsertSQL
		/// </summary>
		/// <param tr="tr">SqlTransaction</param>
		/// <returns>Returns string sql for INSERT With Generated Key From Tables</returns>
		public override string InsertSQL(SqlTransaction tr)
		{
			return InsertSQL(GetNewPrimaryKey(tr));
		}
		
		
		/// <summary>
		/// InsertSQL
		/// </summary>
		/// <param iNextID="iNextID">Int Primary Key</param>
		/// <returns>Returns string sql for INSERT With Generated Key From Tables</returns>
		public override string InsertSQL(int iNextID)
		{
								iConcurrency_id = 1 ;
								if (m_PKGenerate)
					m_iBody_id = iNextID ;
				string sql = "INSERT INTO jalrabexBodyTemplate ("	 ;
		        sql += "iBody_id";
		        sql += ", sBodyCode"; 
		        sql += ", sBodyType"; 
		        sql += ", sBodyDocu"; 
		        sql += ", sBodyName"; 
		        sql += ", sInsert_id"; 
		        sql += ", dtInsert_dt"; 
		        sql += ", sLastUpdate_id"; 
		        sql += ", dtLastUpdate_dt"; 
		        sql += ", iConcurrency_id";
		        
		        sql += ") VALUES (" ;
				sql += m_iBody_id ;
				sql +=
					", " + StringToSQLCMDValue("sBodyCode", sBodyCode)
					 + ", " + StringToSQLCMDValue("sBodyType", sBodyType)
					 + ", " + StringToSQLCMDValue("sBodyDocu", sBodyDocu)
					 + ", " + StringToSQLCMDValue("sBodyName", sBodyName)
					 + ", " + StringToSQLCMDValue("sInsert_id", sInsert_id)
					 + ", " + DateTimeToSQLCMDValue("dtInsert_dt", dtInsert_dt)
					 + ", " + StringToSQLCMDValue("sLastUpdate_id", sLastUpdate_id)
					 + ", " + DateTimeToSQLCMDValue("dtLastUpdate_dt", dtLastUpdate_dt)
					 + ", " + Int16ToSQLCMDValue("iConcurrency_id", iConcurrency_id)
					;
				sql +=	")";
				
				return sql;
		}
		
		
		/// <summary>
		/// UpdateSQL
		/// </summary>
		/// <returns>Returns string sql for UPDATE</returns>
		public override string UpdateSQL()
		{ 
								
				iConcurrency_id += 1 ;
								
				string sql = "UPDATE jalrabexBodyTemplate SET "  ;
		        sql += 
		        	"sBodyCode = " + StringToSQLCMDValue("sBodyCode", sBodyCode) + ", "
		        	+ "sBodyType = " + StringToSQLCMDValue("sBodyType", sBodyType) + ", "
		        	+ "sBodyDocu = " + StringToSQLCMDValue("sBodyDocu", sBodyDocu) + ", "
		        	+ "sBodyName = " + StringToSQLCMDValue("sBodyName", sBodyName) + ", "
		        	+ "sInsert_id = " + StringToSQLCMDValue("sInsert_id", sInsert_id) + ", "
		        	+ "dtInsert_dt = " + DateTimeToSQLCMDValue("dtInsert_dt", dtInsert_dt) + ", "
		        	+ "sLastUpdate_id = " + StringToSQLCMDValue("sLastUpdate_id", sLastUpdate_id) + ", "
		        	+ "dtLastUpdate_dt = " + DateTimeToSQLCMDValue("dtLastUpdate_dt", dtLastUpdate_dt) + ", "
		        	+ "iConcurrency_id = " + Int16ToSQLCMDValue("iConcurrency_id", iConcurrency_id) + ", ";
									
										
				sql = sql.Substring(0, sql.Length - 2);	
								
				sql = sql + WhereFilterGet(); 
								
				return sql;
		}
		
		
		/// <summary>
		/// DeleteSQL
		/// </summary>
		/// <returns>Returns string sql for DELETE</returns>
		public override string DeleteSQL()
		{
				string sql = "DELETE FROM jalrabexBodyTemplate " ;
				sql = sql + WhereFilterGet();
				return sql;
		}
		
		

		/// <summary>
		/// WhereFilterGet
		/// </summary>
		/// <returns>Return Filter WHERE</returns>
		public string WhereFilterGet()
		{ 
				switch (m_WhereFilter)
				{				
					case WhereFilters.sBodyCode: 
						return " WHERE sBodyCode = '" + ConvertStringForSQL(sBodyCode) + "'";
						
					case WhereFilters.PK_jalrabexBodyTemplate: 
						return " WHERE iBody_id = " + iBody_id;
						
					case WhereFilters.IX_jalrabexBodyTemplate: 
						return " WHERE sBodyCode = '" + ConvertStringForSQL(sBodyCode) + "'";
						
					case WhereFilters.VALNOLIAWhereCustom:
						return  " " + VALNOLIAWhereCustom;

					case WhereFilters.PrimaryKey: 
						return " WHERE iBody_id = " + iBody_id;
						
					case WhereFilters.None:
						return "" ;

				} // switch

				return " WHERE 0 = 1"; // desire result WhereFilter not defined
		}
		
		
		/// <summary>
		/// OrderByFilterGet
		/// </summary>
		/// <returns>Return Filter ORDER BY</returns>
		public string OrderByFilterGet()
		{
				switch (m_OrderByFilter)
				{					
					case OrderByFilters.sBodyCode: 
						return " ORDER BY sBodyCode";
					
					case OrderByFilters.VALNOLIAOrderByCustom:
						return " ORDER BY " + VALNOLIAOrderByCustom;
					
					case OrderByFilters.None:
						return "";

				} // switch

				return ""; // desire result OrderByFilter not defined
		}
	      
	
		/// <summary>
		/// RowCount Of Table
		/// </summary>
		/// <returns>int Number Of Rows</returns>
		public int RowCount()
		{
				return m_TotalRows;
		}
		
		

		/// <summary>
		/// Fill Properties With Data
		/// </summary>
		private void FillProperties()
		{
				AllFieldToNull();
				m_iBody_id = FieldToInt32("iBody_id");
				m_sBodyCode = FieldToString("sBodyCode");
				m_sBodyType = FieldToString("sBodyType");
				m_sBodyDocu = FieldToString("sBodyDocu");
				m_sBodyName = FieldToString("sBodyName");
				m_sInsert_id = FieldToString("sInsert_id");
				m_dtInsert_dt = FieldToDateTime("dtInsert_dt");
				m_sLastUpdate_id = FieldToString("sLastUpdate_id");
				m_dtLastUpdate_dt = FieldToDateTime("dtLastUpdate_dt");
				m_iConcurrency_id = FieldToInt16("iConcurrency_id");
		}
		
		
		public void SaveAsXML(XmlWriter xmlw) {
			xmlw.WriteStartElement("BodyTemplate");
			xmlw.WriteAttributeString("iBody_id", m_iBody_id.ToString());
			xmlw.WriteElementString("sBodyCode", m_sBodyCode);
			xmlw.WriteElementString("sBodyType", m_sBodyType);
			xmlw.WriteElementString("sBodyDocu", m_sBodyDocu);
			xmlw.WriteElementString("sBodyName", m_sBodyName);
			xmlw.WriteElementString("sInsert_id", m_sInsert_id);
			xmlw.WriteElementString("dtInsert_dt", m_dtInsert_dt);
			xmlw.WriteElementString("sLastUpdate_id", m_sLastUpdate_id);
			xmlw.WriteElementString("dtLastUpdate_dt", m_dtLastUpdate_dt);
			xmlw.WriteElementString("iConcurrency_id", m_iConcurrency_id.ToString());
			xmlw.WriteEndElement();
		}
		
		public void LoadFromXML(XmlNode xmlData) {
			iBody_id = ConvertToInt32(xmlData.Attributes["iBody_id"].Value);
			sBodyCode = xmlData["sBodyCode"].InnerText;
			sBodyType = xmlData["sBodyType"].InnerText;
			sBodyDocu = xmlData["sBodyDocu"].InnerText;
			sBodyName = xmlData["sBodyName"].InnerText;
			sInsert_id = xmlData["sInsert_id"].InnerText;
			dtInsert_dt = xmlData["dtInsert_dt"].InnerText;
			sLastUpdate_id = xmlData["sLastUpdate_id"].InnerText;
			dtLastUpdate_dt = xmlData["dtLastUpdate_dt"].InnerText;
			iConcurrency_id = Convert.ToInt16(xmlData["iConcurrency_id"].InnerText);
		}

		/// <summary>
		/// GetNewPrimaryKey
		/// </summary>
		/// <returns>Returns Integer With Generated Key</returns>
		public int GetNewPrimaryKey() 
		{
			string sql = "SELECT MAX(iBody_id) FROM jalrabexBodyTemplate";
			return ConvertToInt32(VALNOLIAUtility.ExecuteScalar(sql, Connection))+1;
		}

		private int GetNewPrimaryKey(SqlTransaction tr) 
		{
			string sql = "SELECT MAX(iBody_id) FROM jalrabexBodyTemplate WITH (UPDLOCK, HOLDLOCK)";
			return ConvertToInt32(VALNOLIAUtility.ExecuteScalar(sql, tr))+1;
		}
	}
}
