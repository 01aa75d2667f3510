/*
 * Maps one row of the jalrabexModule table onto an object and builds the SQL text to read, insert,
 * update and delete such rows. The SelectFilter, WhereFilter and OrderByFilter values set on the
 * instance decide which clauses SelectSQL, UpdateSQL and DeleteSQL append, so the filter and the
 * properties it reads must be set before the SQL is built. Reading is Open followed by repeated
 * Read calls, each copying the current row of m_DataSet into the fields. Inserts take the next key
 * as MAX plus one and start iConcurrency_id at 1, and each UpdateSQL call raises it by one. A row
 * can also be written to and rebuilt from XML.
 */
#region class BLL_jalrabexModule
using System;
using System.Data;
using System.Data.SqlClient;
using System.Xml;

namespace JALRABEX.BusinessLayer
{
    public class ModuleDC : ISCDDC
    {
	#region Private
		//Message
		private SelectFilters m_SelectFilter;
		/// <summary>
		/// Left unset, this is None (0), which adds no WHERE clause, so UpdateSQL or DeleteSQL
		/// built without setting it covers every row.
		/// </summary>
		private WhereFilters m_WhereFilter;
		private OrderByFilters m_OrderByFilter;
        /// <summary>
        /// When true, InsertSQL overwrites m_iModule_id with the generated key; set it false to
        /// insert with an iModule_id the caller chose.
        /// </summary>
        private bool m_PKGenerate = true;

		//--------------------------------------------------
		//Columns in database
		private int		m_iModule_id;
		private string		m_sCompanyCode = "";
		private string		m_sRoleId = "";
		private string		m_sMenuCode = "";
		private string		m_sModuleAction = "";
		private string	m_sInsert_id;
		private string	m_dtInsert_dt;
		private string	m_sLastUpdate_id;
		private string	m_dtLastUpdate_dt;
		private short		m_iConcurrency_id;
		#endregion
		#region ModuleBase
		public ModuleDC()
        {
			PKFields = new string[1];
			PKFields[0] = "iModule_id";		}
		/// <summary>
		/// Chained to the parameterless constructor so PKFields is filled before Connection is
		/// stored.
		/// </summary>
		public ModuleDC(SqlConnection cn) : this()
        {
			Connection = cn;
		}
		public SelectFilters SelectFilter
        {
			get { return m_SelectFilter;}
			set { m_SelectFilter = value;}
		}
		public WhereFilters WhereFilter
        {
			get { return m_WhereFilter;}
			set { m_WhereFilter = value;}
		}
		public OrderByFilters OrderByFilter
        {
			get { return m_OrderByFilter;}
			set { m_OrderByFilter = value;}
		}
        public bool PKGenerate
        {
            get { return m_PKGenerate; }
            set { m_PKGenerate = value; }
        }
        #endregion
        #region Columns Propertites in database
        public int iModule_id
        {
            get { return m_iModule_id; }
            set { m_iModule_id = value; }
        }
		public string TableName
        {
            get { return "jalrabexModule"; }
		}
        public string sCompanyCode
        {
            get{ return  m_sCompanyCode;}
			set
            {
				m_sCompanyCode = value;
				FieldToNotNull("sCompanyCode");
			}
		}
        public string sRoleId
        {
            get{ return  m_sRoleId;}
			set
            {
				m_sRoleId = value;
				FieldToNotNull("sRoleId");
			}
		}
        public string sMenuCode
        {
            get{ return  m_sMenuCode;}
			set
            {
				m_sMenuCode = value;
				FieldToNotNull("sMenuCode");
			}
		}
        public string sModuleAction
        {
            get{ return  m_sModuleAction;}
			set
            {
				m_sModuleAction = value;
                // Only this setter can mark its column null: null, empty or whitespace-only text
                // such as "  " calls FieldToNull, anything else FieldToNotNull.
                if (value == null || value.Trim() == "")
                    FieldToNull("sModuleAction");
                else
				FieldToNotNull("sModuleAction");
			}
		}
		public string sInsert_id
        {
            get{ return  m_sInsert_id;}
			set
            {
				m_sInsert_id = value;
				FieldToNotNull("sInsert_id");
			}
		}
		/// <summary>
		/// Dates are kept as strings and only turned into SQL values by DateTimeToSQLCMDValue when
		/// SQL is built.
		/// </summary>
		public string dtInsert_dt
        {
            get{ return  m_dtInsert_dt;}
			set
            {
				m_dtInsert_dt = value;
				FieldToNotNull("dtInsert_dt");
			}
		}
		public string sLastUpdate_id
        {
            get{ return  m_sLastUpdate_id;}
			set
            {
				m_sLastUpdate_id = value;
				FieldToNotNull("sLastUpdate_id");
			}
		}
		public string dtLastUpdate_dt
        {
            get{ return  m_dtLastUpdate_dt;}
			set
            {
				m_dtLastUpdate_dt = value;
				FieldToNotNull("dtLastUpdate_dt");
			}
		}
        /// <summary>
        /// InsertSQL sets this to 1 and UpdateSQL adds one before writing, so a row loaded with 3
        /// is written back with 4.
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
		#endregion
		#region CRUD
		/// <summary>
		/// Sets the PrimaryKey filter and key, then queries; the index is 0 only when exactly one
		/// row came back, otherwise -1, before FillProperties runs. WhereFilter stays PrimaryKey
		/// afterwards, so later SQL built on this instance targets the same key.
		/// </summary>
		public virtual void LoadByPK(int iPK)
        {
			WhereFilter = WhereFilters.PrimaryKey;
			iModule_id = iPK;
			m_DataSet = VALNOLIAUtility.getDataSet(SelectSQL(), Connection);
			m_TotalRows = m_DataSet.Tables[0].Rows.Count;
			if (m_TotalRows == 1)
				iDataTableIndex = 0;
			else
				iDataTableIndex = -1;
			FillProperties();
		}
		public virtual void Insert()
        {
			InsertInOwnTransaction();
		}
		/// <summary>
		/// Writes the current property values, including the incremented iConcurrency_id; the WHERE
		/// clause matches iModule_id alone.
		/// </summary>
		public virtual void UpdateByPK(int iPK)
        {
			WhereFilter = WhereFilters.PrimaryKey;
			iModule_id = iPK;
			VALNOLIAUtility.ExecuteNonQuery(UpdateSQL(), Connection);
		}
		public virtual void DeleteByPK(int iPK)
        {
			WhereFilter = WhereFilters.PrimaryKey;
			iModule_id = iPK;
			VALNOLIAUtility.ExecuteNonQuery(DeleteSQL(), Connection);
		}
		/// <summary>
		/// Runs DeleteSQL with whatever WhereFilter and properties are already set.
		/// </summary>
		public virtual void Delete(bool isZeroRowsOK)
        {
			VALNOLIAUtility.ExecuteNonQuery(DeleteSQL(), Connection);
		}
		#endregion
		#region Read
		/// <summary>
		/// Resets the index to 0 before loading so Read starts at the first row, and stores the row
		/// count that RowCount returns.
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
		/// Needs Open first because it reads m_DataSet. With 2 rows, successive calls return true,
		/// true, then false; each true call fills the fields from the current row and then
		/// advances.
		/// </summary>
		public Boolean Read()
        {
			if (iDataTableIndex > m_DataSet.Tables[0].Rows.Count - 1)
				return false;
			FillProperties();
			iDataTableIndex = iDataTableIndex + 1;
			return true;
		}
		/// <summary>
		/// Replaces m_DataSet but leaves m_TotalRows and iDataTableIndex as they were.
		/// </summary>
		public DataSet GetDataSet()
        {
			m_DataSet = VALNOLIAUtility.getDataSet(SelectSQL(), Connection);
			return m_DataSet;
		}
		#endregion
		#region SQL
		public override string SelectSQL()
        {
			// The custom case returns VALNOLIASelectCustom as is, with no where or order clause;
			// All and any unlisted value fall through to the built query.
			switch (m_SelectFilter)
            {
				case SelectFilters.VALNOLIASelectCustom:
					return VALNOLIASelectCustom;
				case SelectFilters.All:
					break;
			}
			return "SELECT * FROM jalrabexModule " + WhereFilterGet() + OrderByFilterGet();
		}
		public override string InsertSQL()
        {
			return InsertSQL(GetNewPrimaryKey());
		}
		public override string InsertSQL(SqlTransaction tr)
        {
			return InsertSQL(GetNewPrimaryKey(tr));
		}
		/// <summary>
		/// The key comes from iNextID only when m_PKGenerate is true; the value list below must
		/// stay in the same order as the column list.
		/// </summary>
		public override string InsertSQL(int iNextID)
        {
			iConcurrency_id = 1;
			if (m_PKGenerate)
				m_iModule_id = iNextID;
			string strSQL = "INSERT INTO jalrabexModule (iModule_id";
			strSQL += ", sCompanyCode";
			strSQL += ", sRoleId";
			strSQL += ", sMenuCode";
			strSQL += ", sModuleAction";
			strSQL += ", sInsert_id";
			strSQL += ", dtInsert_dt";
			strSQL += ", sLastUpdate_id";
			strSQL += ", dtLastUpdate_dt";
			strSQL += ", iConcurrency_id";
			strSQL += ") VALUES (" + m_iModule_id;
			strSQL += ", " + StringToSQLCMDValue("sCompanyCode", sCompanyCode);
			strSQL += ", " + StringToSQLCMDValue("sRoleId", sRoleId);
			strSQL += ", " + StringToSQLCMDValue("sMenuCode", sMenuCode);
			strSQL += ", " + StringToSQLCMDValue("sModuleAction", sModuleAction);
			strSQL += ", " + StringToSQLCMDValue("sInsert_id", sInsert_id);
			strSQL += ", " + DateTimeToSQLCMDValue("dtInsert_dt", dtInsert_dt);
			strSQL += ", " + StringToSQLCMDValue("sLastUpdate_id", sLastUpdate_id);
			strSQL += ", " + DateTimeToSQLCMDValue("dtLastUpdate_dt", dtLastUpdate_dt);
			strSQL += ", " + Int16ToSQLCMDValue("iConcurrency_id", iConcurrency_id);
			strSQL += ")";

			return strSQL;
		}
        public override string UpdateSQL()
        {
            // Raised before the text is built, so every call increments, even if the SQL is never
            // run; in an unchecked context 32767 becomes -32768.
            iConcurrency_id = (short)(iConcurrency_id + 1);
            string strSQL = "UPDATE jalrabexModule SET ";
            strSQL += "sCompanyCode = " + StringToSQLCMDValue("sCompanyCode", sCompanyCode) + ", ";
            strSQL += "sRoleId = " + StringToSQLCMDValue("sRoleId", sRoleId) + ", ";
            strSQL += "sMenuCode = " + StringToSQLCMDValue("sMenuCode", sMenuCode) + ", ";
            strSQL += "sModuleAction = " + StringToSQLCMDValue("sModuleAction", sModuleAction) + ", ";
            strSQL += "sInsert_id = " + StringToSQLCMDValue("sInsert_id", sInsert_id) + ", ";
			strSQL += "dtInsert_dt = " + DateTimeToSQLCMDValue("dtInsert_dt", dtInsert_dt) + ", ";
            strSQL += "sLastUpdate_id = " + StringToSQLCMDValue("sLastUpdate_id", sLastUpdate_id) + ", ";
			strSQL += "dtLastUpdate_dt = " + DateTimeToSQLCMDValue("dtLastUpdate_dt", dtLastUpdate_dt) + ", ";
			strSQL += "iConcurrency_id = " + Int16ToSQLCMDValue("iConcurrency_id", iConcurrency_id) + ", ";
			// Each SET item ends in ", ", so cutting the last two characters removes the trailing
			// separator before the where clause is added.
			strSQL = strSQL.Substring(0, strSQL.Length - 2) + WhereFilterGet();
			return strSQL;
		}
		public override string  DeleteSQL()
        {
			string strSQL;
			strSQL = "DELETE FROM jalrabexModule ";
			strSQL += WhereFilterGet();
			return strSQL;
		}
		public string WhereFilterGet()
        {
			// sCompanyCode and the company FK give the same clause, as do PK_jalrabexModule and
			// PrimaryKey; IX matches company, menu and role together. String values pass through
			// ConvertStringForSQL before quoting, and custom text is only prefixed with a space,
			// so it must carry its own WHERE.
			switch (m_WhereFilter)
            {
				case WhereFilters.sCompanyCode:
					return " WHERE sCompanyCode = '" + ConvertStringForSQL(sCompanyCode) + "'";
				case WhereFilters.FK_jalrabexModule_jalrabexCompany:
					return " WHERE sCompanyCode = '" + ConvertStringForSQL(sCompanyCode) + "'";
				case WhereFilters.FK_jalrabexModule_jalrabexRole:
					return " WHERE sRoleId = '" + ConvertStringForSQL(sRoleId) + "'";
				case WhereFilters.PK_jalrabexModule:
					return " WHERE iModule_id = " + iModule_id;
				case WhereFilters.IX_jalrabexModule:
                    return " WHERE sCompanyCode = '" + ConvertStringForSQL(sCompanyCode) + "' AND sMenuCode = '" + ConvertStringForSQL(sMenuCode) + "' AND sRoleId = '" + ConvertStringForSQL(sRoleId) + "'";
                case WhereFilters.VALNOLIAWhereCustom:
					return " " + VALNOLIAWhereCustom;
				case WhereFilters.PrimaryKey:
					return " WHERE iModule_id = " + iModule_id;
				case WhereFilters.None:
					return "";
			}
			// Any value not listed, such as a cast 7, ends here and matches no rows.
			return " WHERE 0 = 1";
		}
		public string OrderByFilterGet()
        {
			switch (m_OrderByFilter)
            {
                case OrderByFilters.sCompanyCode:
                    return " ORDER BY sCompanyCode";
				case OrderByFilters.VALNOLIAOrderByCustom:
					// Only " ORDER BY " is prepended, so the custom text should hold just the
					// column list.
					return " ORDER BY " + VALNOLIAOrderByCustom;
				case OrderByFilters.None:
					break;
			}
			return "";
		}
		#endregion
		#region Other
		/// <summary>
		/// Returns the count stored by the last Open or LoadByPK, not a fresh query.
		/// </summary>
		public int RowCount()
        {
			return m_TotalRows;
		}
		#endregion
		#region Load, Save XML
		/// <summary>
		/// Writes the backing fields directly, so the FieldToNotNull and FieldToNull calls in the
		/// property setters are not made while loading.
		/// </summary>
		private void FillProperties()
        {
			AllFieldToNull();
			m_iModule_id = FieldToInt32("iModule_id");
			m_sCompanyCode = FieldToString("sCompanyCode");
			m_sRoleId = FieldToString("sRoleId");
			m_sMenuCode = FieldToString("sMenuCode");
			m_sModuleAction = FieldToString("sModuleAction");
			m_sInsert_id = FieldToString("sInsert_id");
			m_dtInsert_dt = FieldToDateTime("dtInsert_dt");
			m_sLastUpdate_id = FieldToString("sLastUpdate_id");
			m_dtLastUpdate_dt = FieldToDateTime("dtLastUpdate_dt");
			m_iConcurrency_id = FieldToInt16("iConcurrency_id");
		}
		/// <summary>
		/// The key goes out as an attribute and the other columns as child elements of the same
		/// names, the shape LoadFromXML reads back.
		/// </summary>
		public void SaveAsXML(XmlWriter xmlw)
        {
			xmlw.WriteStartElement("Module");
			xmlw.WriteAttributeString("iModule_id", m_iModule_id.ToString());
			xmlw.WriteElementString("sCompanyCode", m_sCompanyCode);
			xmlw.WriteElementString("sRoleId", m_sRoleId);
			xmlw.WriteElementString("sMenuCode", m_sMenuCode);
			xmlw.WriteElementString("sModuleAction", m_sModuleAction);
			xmlw.WriteElementString("sInsert_id", m_sInsert_id);
			xmlw.WriteElementString("dtInsert_dt", m_dtInsert_dt);
			xmlw.WriteElementString("sLastUpdate_id", m_sLastUpdate_id);
			xmlw.WriteElementString("dtLastUpdate_dt", m_dtLastUpdate_dt);
			xmlw.WriteElementString("iConcurrency_id", m_iConcurrency_id.ToString());
            xmlw.WriteEndElement();
		}
		/// <summary>
		/// Assigns through the setters, so each column is marked not null except an empty
		/// sModuleAction. A missing child element makes the indexer return null and InnerText
		/// throw; empty iConcurrency_id text makes Convert.ToInt16 throw FormatException.
		/// </summary>
		public void LoadFromXML(XmlNode xmlData)
        {
			iModule_id = ConvertToInt32(xmlData.Attributes["iModule_id"].Value);
			sCompanyCode = xmlData["sCompanyCode"].InnerText;
			sRoleId = xmlData["sRoleId"].InnerText;
			sMenuCode = xmlData["sMenuCode"].InnerText;
			sModuleAction = xmlData["sModuleAction"].InnerText;
			sInsert_id = xmlData["sInsert_id"].InnerText;
			dtInsert_dt = xmlData["dtInsert_dt"].InnerText;
			sLastUpdate_id = xmlData["sLastUpdate_id"].InnerText;
			dtLastUpdate_dt = xmlData["dtLastUpdate_dt"].InnerText;
			iConcurrency_id = Convert.ToInt16(xmlData["iConcurrency_id"].InnerText);
		}
		#endregion
		#region Helpers
		/// <summary>
		/// Takes the current maximum key plus one, for example 41 gives 42.
		/// </summary>
		public int GetNewPrimaryKey()
        {
			string strSQL = "SELECT MAX(iModule_id) FROM jalrabexModule";
			return ConvertToInt32(VALNOLIAUtility.ExecuteScalar(strSQL, Connection)) + 1;
		}
		/// <summary>
		/// UPDLOCK with HOLDLOCK keeps the read locked until the transaction ends, so another
		/// inserter using this same locked read waits instead of getting the same maximum.
		/// </summary>
		private int GetNewPrimaryKey(SqlTransaction tr)
        {
			string strSQL = "SELECT MAX(iModule_id) FROM jalrabexModule WITH (UPDLOCK, HOLDLOCK)";
			return ConvertToInt32(VALNOLIAUtility.ExecuteScalar(strSQL, tr)) + 1;
		}
		#endregion

		/// <summary>
		/// Members without values count up from sCompanyCode, so the company FK is 2, the role FK
		/// 3, PK_jalrabexModule 4 and IX_jalrabexModule 5.
		/// </summary>
		public enum WhereFilters
        {
            sCompanyCode = 1,
            FK_jalrabexModule_jalrabexCompany,
            FK_jalrabexModule_jalrabexRole,
            PK_jalrabexModule,
            IX_jalrabexModule,
            None = 0,
            VALNOLIAWhereCustom = 255,
            PrimaryKey = 256
        }
        public enum SelectFilters
        {
			All = 0,
			VALNOLIASelectCustom = 255
		}
        public enum OrderByFilters
        {
            sCompanyCode = 1,
            None = 0,
            VALNOLIAOrderByCustom = 255
        }
	}
}



#endregion
