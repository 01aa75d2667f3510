using System;
using System.Data;
using System.Data.SqlClient;
using System.Xml;


namespace JALRABEX.BusinessLayer
{
	/// <summary>
	/// Summary description for AttachmentDC.
	/// </summary>
	public class AttachmentDC : ISCDDC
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
			sCompanyCode = 1			
			
			,FK_jalrabexAttachment_jalrabexCompany = 2			
			
			,PK_jalrabexAttachment = 3			
			
			,None = 0
			,VALNOLIAWhereCustom = 255			
			,PrimaryKey = 256
		}
		public enum OrderByFilters
		{
			/// <summary>
			/// ORDER BY sCompanyCode
			/// </summary>
			sCompanyCode = 1			
			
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
		private int m_iAttachment_id;
		
		private string m_sCompanyCode = "";
		private string m_sFormName = "";
		private string m_sFormDocNum = "";
		private string m_sFileName = "";
		private string m_sInsert_id;
		private string m_dtInsert_dt;
		private string m_sLastUpdate_id;
		private string m_dtLastUpdate_dt;
		private Int16  m_iConcurrency_id;
		

		public AttachmentDC()
		{
			PKFields = new string[1];
			PKFields[0] = "iAttachment_id";
		}

		public AttachmentDC(SqlConnection cn): this()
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
		public  int iAttachment_id
		{
			get { return m_iAttachment_id; }
			set 
			{ 
				
				m_iAttachment_id = value;
				
			}
		}
				
		public  string TableName
		{
			get { return "jalrabexAttachment"; }
		}
				
		
		
		/// <summary>
		/// Description: 
		/// Data Type: String
		/// Size: 50
		/// Required: false
		/// Default Value: 
		/// </summary>		
		public string sCompanyCode
		{
			get { return m_sCompanyCode; }
			set
			{
				m_sCompanyCode = value;
				if (value == null  ||  value.Trim() =="" )
					FieldToNull("sCompanyCode");
				else
					FieldToNotNull("sCompanyCode");
			}
		}
		/// <summary>
		/// Description: 
		/// Data Type: String
		/// Size: 500
		/// Required: true
		/// Default Value: 
		/// </summary>		
		public string sFormName
		{
			get { return m_sFormName; }
			set
			{
				m_sFormName = value;
				FieldToNotNull("sFormName");
			}
		}
		/// <summary>
		/// Description: 
		/// Data Type: String
		/// Size: 500
		/// Required: true
		/// Default Value: 
		/// </summary>		
		public string sFormDocNum
		{
			get { return m_sFormDocNum; }
			set
			{
				m_sFormDocNum = value;
				FieldToNotNull("sFormDocNum");
			}
		}
		/// <summary>
		/// Description: 
		/// Data Type: String
		/// Size: 500
		/// Required: true
		/// Default Value: 
		/// </summary>		
		public string sFileName
		{
			get { return m_sFileName; }
			set
			{
				m_sFileName = value;
				FieldToNotNull("sFileName");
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
				iAttachment_id = iPK;				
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
				iAttachment_id = iPK;				
				VALNOLIAUtility.ExecuteNonQuery(UpdateSQL(), Connection);
		}
		

		/// <summary>
		/// For Delete using table primary key 
		/// </summary>
		/// <param iPK="iPK">Primary Key</param>
		public virtual void DeleteByPK(int iPK)
		{
				WhereFilter = WhereFilters.PrimaryKey;				
				iAttachment_id = iPK;				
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
		

		public void Open(bool isUseBuffer, string sql)
		{
				iDataTableIndex = 0;
				
				if (isUseBuffer)
					m_DataSet = VALNOLIAUtility.getDataSetBuffer(sql, Connection);
				else
					m_DataSet = VALNOLIAUtility.getDataSet(sql, Connection);
									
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

				string sql = "SELECT * FROM jalrabexAttachment " ;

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
					m_iAttachment_id = iNextID ;
				string sql = "INSERT INTO jalrabexAttachment ("	 ;
		        sql += "iAttachment_id";
		        sql += ", sCompanyCode"; 
		        sql += ", sFormName"; 
		        sql += ", sFormDocNum"; 
		        sql += ", sFileName"; 
		        sql += ", sInsert_id"; 
		        sql += ", dtInsert_dt"; 
		        sql += ", sLastUpdate_id"; 
		        sql += ", dtLastUpdate_dt"; 
		        sql += ", iConcurrency_id";
		        
		        sql += ") VALUES (" ;
				sql += m_iAttachment_id ;
				sql +=
					", " + StringToSQLCMDValue("sCompanyCode", sCompanyCode)
					 + ", " + StringToSQLCMDValue("sFormName", sFormName)
					 + ", " + StringToSQLCMDValue("sFormDocNum", sFormDocNum)
					 + ", " + StringToSQLCMDValue("sFileName", sFileName)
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
								
				string sql = "UPDATE jalrabexAttachment SET "  ;
		        sql += 
		        	"sCompanyCode = " + StringToSQLCMDValue("sCompanyCode", sCompanyCode) + ", "
		        	+ "sFormName = " + StringToSQLCMDValue("sFormName", sFormName) + ", "
		        	+ "sFormDocNum = " + StringToSQLCMDValue("sFormDocNum", sFormDocNum) + ", "
		        	+ "sFileName = " + StringToSQLCMDValue("sFileName", sFileName) + ", "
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
				string sql = "DELETE FROM jalrabexAttachment " ;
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
					case WhereFilters.sCompanyCode: 
						return " WHERE sCompanyCode = '" + ConvertStringForSQL(sCompanyCode) + "'";
						
					case WhereFilters.FK_jalrabexAttachment_jalrabexCompany: 
						return " WHERE sCompanyCode = '" + ConvertStringForSQL(sCompanyCode) + "'";
						
					case WhereFilters.PK_jalrabexAttachment: 
						return " WHERE iAttachment_id = " + iAttachment_id;
						
					case WhereFilters.VALNOLIAWhereCustom:
						return  " " + VALNOLIAWhereCustom;

					case WhereFilters.PrimaryKey: 
						return " WHERE iAttachment_id = " + iAttachment_id;
						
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
					case OrderByFilters.sCompanyCode: 
						return " ORDER BY sCompanyCode";
					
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
				m_iAttachment_id = FieldToInt32("iAttachment_id");
				m_sCompanyCode = FieldToString("sCompanyCode");
				m_sFormName = FieldToString("sFormName");
				m_sFormDocNum = FieldToString("sFormDocNum");
				m_sFileName = FieldToString("sFileName");
				m_sInsert_id = FieldToString("sInsert_id");
				m_dtInsert_dt = FieldToDateTime("dtInsert_dt");
				m_sLastUpdate_id = FieldToString("sLastUpdate_id");
				m_dtLastUpdate_dt = FieldToDateTime("dtLastUpdate_dt");
				m_iConcurrency_id = FieldToInt16("iConcurrency_id");
		}
		
		
		public void SaveAsXML(XmlWriter xmlw) {
			xmlw.WriteStartElement("Attachment");
			xmlw.WriteAttributeString("iAttachment_id", m_iAttachment_id.ToString());
			xmlw.WriteElementString("sCompanyCode", m_sCompanyCode);
			xmlw.WriteElementString("sFormName", m_sFormName);
			xmlw.WriteElementString("sFormDocNum", m_sFormDocNum);
			xmlw.WriteElementString("sFileName", m_sFileName);
			xmlw.WriteElementString("sInsert_id", m_sInsert_id);
			xmlw.WriteElementString("dtInsert_dt", m_dtInsert_dt);
			xmlw.WriteElementString("sLastUpdate_id", m_sLastUpdate_id);
			xmlw.WriteElementString("dtLastUpdate_dt", m_dtLastUpdate_dt);
			xmlw.WriteElementString("iConcurrency_id", m_iConcurrency_id.ToString());
			xmlw.WriteEndElement();
		}
		
		public void LoadFromXML(XmlNode xmlData) {
			iAttachment_id = ConvertToInt32(xmlData.Attributes["iAttachment_id"].Value);
			sCompanyCode = xmlData["sCompanyCode"].InnerText;
			sFormName = xmlData["sFormName"].InnerText;
			sFormDocNum = xmlData["sFormDocNum"].InnerText;
			sFileName = xmlData["sFileName"].InnerText;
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
			string sql = "SELECT MAX(iAttachment_id) FROM jalrabexAttachment";
			return ConvertToInt32(VALNOLIAUtility.ExecuteScalar(sql, Connection))+1;
		}

		private int GetNewPrimaryKey(SqlTransaction tr) 
		{
			string sql = "SELECT MAX(iAttachment_id) FROM jalrabexAttachment WITH (UPDLOCK, HOLDLOCK)";
			return ConvertToInt32(VALNOLIAUtility.ExecuteScalar(sql, tr))+1;
		}
	}
}
