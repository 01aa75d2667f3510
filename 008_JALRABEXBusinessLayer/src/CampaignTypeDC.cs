/*
 * Maps rows of the jalrabexCampaignType table onto one object, building SELECT, INSERT, UPDATE and
 * DELETE text from its property values and the chosen filter enums. Callers either set WhereFilter
 * and OrderByFilter, then call Open and loop on Read, or call LoadByPK, UpdateByPK or DeleteByPK,
 * which set the PrimaryKey filter and the id first. Loaded rows live in m_DataSet, with
 * iDataTableIndex as the cursor, and FillProperties copies the current row into the backing
 * fields. New ids come from MAX(iCampaignType_id) + 1, and the transactional overload locks the
 * range it reads.
 */
using System;
using System.Data;
using System.Xml;
using System.Data.SqlClient;


namespace JALRABEX.BusinessLayer
{
	public class CampaignTypeDC : ISCDDC
	{
		/// <summary>
		/// Only VALNOLIASelectCustom changes SelectSQL; All and any other value fall through to the
		/// generated SELECT *.
		/// </summary>
		public enum SelectFilters
		{
			All = 0,
			VALNOLIASelectCustom = 255
		}
		/// <summary>
		/// PK_jalrabexCampaignType and PrimaryKey produce the same WHERE clause on
		/// iCampaignType_id; any value not handled in WhereFilterGet yields WHERE 0 = 1.
		/// </summary>
		public enum WhereFilters
		{
			sCompanyCode = 1,
			PK_jalrabexCampaignType = 2,
			IX_jalrabexCampaignType = 3,
			None = 0,
			VALNOLIAWhereCustom = 255,
			PrimaryKey = 256
		}
		public enum OrderByFilters
		{
			sCompanyCode = 1,
			None = 0,
			VALNOLIAOrderByCustom = 255
		}
		private SelectFilters m_SelectFilter;
		private WhereFilters m_WhereFilter;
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
		/// <summary>
		/// When true, InsertSQL overwrites the id with the generated key; when false, the id the
		/// caller set is inserted unchanged.
		/// </summary>
		private bool m_PKGenerate = true;
		public bool PKGenerate
		{
			get { return m_PKGenerate; }
			set { m_PKGenerate = value; }
		}
		private int m_iCampaignType_id;
		public int iCampaignType_id
		{
			get { return m_iCampaignType_id; }
			set { m_iCampaignType_id = value; }
		}
		public string TableName { get { return "jalrabexCampaignType"; } }
		private string m_sCompanyCode = "";
		public string sCompanyCode
		{
			get { return m_sCompanyCode; }
			set { m_sCompanyCode = value; FieldToNotNull("sCompanyCode"); }
		}

		private string m_sCampaignType = "";
		public string sCampaignType
		{
			get { return m_sCampaignType; }
			set { m_sCampaignType = value; FieldToNotNull("sCampaignType"); }
		}

		private string m_sInsert_id;
		public string sInsert_id
		{
			get { return m_sInsert_id; }
			set { m_sInsert_id = value; FieldToNotNull("sInsert_id"); }
		}
		private string m_dtInsert_dt;
		public string dtInsert_dt
		{
			get { return m_dtInsert_dt; }
			set { m_dtInsert_dt = value; FieldToNotNull("dtInsert_dt"); }
		}
		private string m_sLastUpdate_id;
		public string sLastUpdate_id
		{
			get { return m_sLastUpdate_id; }
			set { m_sLastUpdate_id = value; FieldToNotNull("sLastUpdate_id"); }
		}
		private string m_dtLastUpdate_dt;
		public string dtLastUpdate_dt
		{
			get { return m_dtLastUpdate_dt; }
			set { m_dtLastUpdate_dt = value; FieldToNotNull("dtLastUpdate_dt"); }
		}
		private short m_iConcurrency_id;
		public short iConcurrency_id
		{
			get { return m_iConcurrency_id; }
			set { m_iConcurrency_id = value; FieldToNotNull("iConcurrency_id"); }
		}

		//Constructors
		public CampaignTypeDC()
		{
			// The single primary key column name, kept in the base class's PKFields.
			PKFields = new string[1];
			PKFields[0] = "iCampaignType_id";
		} //end contructor
		public CampaignTypeDC(SqlConnection cn): this()
		{
				this.Connection = cn;
		} //end contructor

		// virtual public methods
		public virtual void LoadByPK(int iPK)
		{
			// WhereFilterGet reads both the filter and the id, so both must be set before
			// SelectSQL runs; the filter stays PrimaryKey for any later call on this object.
			WhereFilter = WhereFilters.PrimaryKey;
				iCampaignType_id = iPK;
			m_DataSet = VALNOLIAUtility.getDataSet(SelectSQL(), Connection);
			m_TotalRows = m_DataSet.Tables[0].Rows.Count;
			// Only exactly one row puts the cursor on row 0; zero rows sets -1, and FillProperties
			// still runs in both cases.
			if (m_TotalRows == 1)
				iDataTableIndex = 0;
			else
				iDataTableIndex = -1;
			FillProperties();
		} // end LoadByPK

		public virtual void Insert()
		{
			InsertInOwnTransaction();
		} //end Insert

		public virtual void UpdateByPK(int iPK)
		{
			WhereFilter = WhereFilters.PrimaryKey;
				iCampaignType_id = iPK;
			// UpdateSQL increments iConcurrency_id as it builds the text, so the object's counter
			// has already moved when ExecuteNonQuery runs.
			VALNOLIAUtility.ExecuteNonQuery(UpdateSQL(), Connection);
		} //end UpdateByPK

		public virtual void DeleteByPK(int iPK)
		{
			WhereFilter = WhereFilters.PrimaryKey;
				iCampaignType_id = iPK;
			VALNOLIAUtility.ExecuteNonQuery(DeleteSQL(), Connection);
		} //end DeleteByPK

		public virtual void Delete(bool isZeroRowsOK)
		{
			// Uses whatever WhereFilter is currently set; with None, WhereFilterGet returns an
			// empty string and the DELETE has no WHERE clause.
			VALNOLIAUtility.ExecuteNonQuery(DeleteSQL(), Connection);
		} //end Delete


		public void Open(bool isUseBuffer)
		{
			// Resets the cursor so the first Read returns row 0; m_TotalRows is then refreshed
			// from the new result.
			iDataTableIndex = 0;
			if (isUseBuffer)
				m_DataSet = VALNOLIAUtility.getDataSetBuffer(SelectSQL(), Connection);
			else
				m_DataSet = VALNOLIAUtility.getDataSet(SelectSQL(), Connection);
			m_TotalRows = m_DataSet.Tables[0].Rows.Count;
		} //Open

		public bool Read()
		{
			// Fills from the row at the cursor and only then advances, so the properties hold the
			// row just read; with 3 rows, indexes 0 to 2 return true and index 3 returns false.
			if (iDataTableIndex > m_DataSet.Tables[0].Rows.Count-1)
				return false;
			else
			{
				FillProperties();
				iDataTableIndex++;
				return true;
			}
		} //end read

		public DataSet GetDataSet()
		{
			// Replaces m_DataSet but leaves m_TotalRows and iDataTableIndex as they were, so
			// RowCount and Read still follow the earlier load.
			m_DataSet = VALNOLIAUtility.getDataSet(SelectSQL(), Connection);
			return m_DataSet;
		} //GetDataSet

		public override String SelectSQL()
		{
			switch (m_SelectFilter)
			{
				 
				case SelectFilters.VALNOLIASelectCustom:
						return VALNOLIASelectCustom;
			}
			// Example: with both filters set to sCompanyCode the text is SELECT * FROM
			// jalrabexCampaignType  WHERE sCompanyCode = '...' ORDER BY sCompanyCode.
			return "SELECT * FROM jalrabexCampaignType " + WhereFilterGet() + OrderByFilterGet();
		} //end SelectSQL

	 

		public override String InsertSQL()
		{
			return InsertSQL(GetNewPrimaryKey());
		} //end InsertSQL

		public override String InsertSQL(SqlTransaction tr)
		{
			// Reads the next key inside the caller's transaction so the locking select and the
			// insert share it.
			return InsertSQL(GetNewPrimaryKey(tr));
		} //end InsertSQL

		public override String InsertSQL(int iNextID)
		{
			// A new row always starts with concurrency value 1, which is written through the
			// setter before the text is built.
			iConcurrency_id = 1;
			if (m_PKGenerate)
				m_iCampaignType_id = iNextID;
			string sSQL = 
			"INSERT INTO jalrabexCampaignType (iCampaignType_id" +
			", sCompanyCode" +
			", sCampaignType" +
			", sInsert_id" +
			", dtInsert_dt" +
			", sLastUpdate_id" +
			", dtLastUpdate_dt" +
			", iConcurrency_id" +
			") VALUES (" + m_iCampaignType_id;
 			// Each value is formatted by a base helper that also receives the column name; only
 			// the id is placed into the text as a bare integer.
 			sSQL = sSQL + ", " + 
			StringToSQLCMDValue("sCompanyCode", sCompanyCode)  ;
			sSQL = sSQL + ", " + 
			StringToSQLCMDValue("sCampaignType", sCampaignType)  ;
			sSQL = sSQL + ", " + 
			StringToSQLCMDValue("sInsert_id", sInsert_id)  ;
			sSQL = sSQL + ", " + 
			DateTimeToSQLCMDValue("dtInsert_dt", dtInsert_dt)  ;
			sSQL = sSQL + ", " + 
			StringToSQLCMDValue("sLastUpdate_id", sLastUpdate_id)  ;
			sSQL = sSQL + ", " + 
			DateTimeToSQLCMDValue("dtLastUpdate_dt", dtLastUpdate_dt)  ;
			sSQL = sSQL + ", " + 
			Int16ToSQLCMDValue("iConcurrency_id", iConcurrency_id);
			sSQL += ")";
			return sSQL;
		} //end InsertSQL

		public override String UpdateSQL()
		{
			// Incremented first so the new value is the one written; a row loaded with 3 is saved
			// with iConcurrency_id = 4.
			iConcurrency_id += 1;
			string sSQL = 
			"UPDATE jalrabexCampaignType SET " +
			"sCompanyCode = " + StringToSQLCMDValue("sCompanyCode", sCompanyCode) + ", " +
			"sCampaignType = " + StringToSQLCMDValue("sCampaignType", sCampaignType) + ", " +
			"sInsert_id = " + StringToSQLCMDValue("sInsert_id", sInsert_id) + ", " +
			"dtInsert_dt = " + DateTimeToSQLCMDValue("dtInsert_dt", dtInsert_dt) + ", " +
			"sLastUpdate_id = " + StringToSQLCMDValue("sLastUpdate_id", sLastUpdate_id) + ", " +
			"dtLastUpdate_dt = " + DateTimeToSQLCMDValue("dtLastUpdate_dt", dtLastUpdate_dt) + ", " +
			"iConcurrency_id = " + Int16ToSQLCMDValue("iConcurrency_id", iConcurrency_id) + ", " ;
			// Cuts the trailing ", " (two characters) left by the last SET item before the WHERE
			// clause is appended.
			sSQL = sSQL.Substring(0, sSQL.Length -2) + WhereFilterGet();
			return sSQL;
		} //end UpdateSQL

		public override String DeleteSQL()
		{
			string sSQL = "DELETE FROM jalrabexCampaignType ";
			sSQL += WhereFilterGet();
			return sSQL;
		} //end DeleteSQL
		 
	 
		public String WhereFilterGet()
		{
			switch (m_WhereFilter) {
				case WhereFilters.sCompanyCode:
						// String values go through ConvertStringForSQL and are wrapped in quotes;
						// integer ids are placed in the text directly.
						return " WHERE sCompanyCode = '" + ConvertStringForSQL(sCompanyCode) + "'";
				case WhereFilters.PK_jalrabexCampaignType:
						return " WHERE iCampaignType_id = " + iCampaignType_id;
				case WhereFilters.IX_jalrabexCampaignType:
						return " WHERE sCampaignType = '" + ConvertStringForSQL(sCampaignType) + "' AND sCompanyCode = '" + ConvertStringForSQL(sCompanyCode) + "'";
				case WhereFilters.VALNOLIAWhereCustom:
						return " " + VALNOLIAWhereCustom;
				case WhereFilters.PrimaryKey:
						return " WHERE iCampaignType_id = " + iCampaignType_id;
				case WhereFilters.None:
						return "";
			}
			// Reached only for an enum value no case handles; 0 = 1 matches no rows, so SELECT
			// returns nothing and UPDATE or DELETE change nothing.
			return " WHERE 0 = 1";
		} //end WhereFilterGet
	 
	 

		public String OrderByFilterGet()
		{
			switch (m_OrderByFilter) {
				case OrderByFilters.sCompanyCode:
						return " ORDER BY sCompanyCode";
						
				case OrderByFilters.VALNOLIAOrderByCustom:
						return " ORDER BY " + VALNOLIAOrderByCustom;
						
			}
			// None and any unhandled value add no ORDER BY, leaving row order to the server.
			return "";
		} //end OrderBy
	 
	 

		public int RowCount()
		{
			// Reflects the last LoadByPK or Open, not GetDataSet.
			return m_TotalRows;
		} //end rowCount

		private void FillProperties()
		{
			// Writes the backing fields directly after AllFieldToNull, so loaded values do not
			// pass through the setters' FieldToNotNull calls.
			AllFieldToNull();
			m_iCampaignType_id = FieldToInt32("iCampaignType_id");
			m_sCompanyCode = FieldToString("sCompanyCode");
			m_sCampaignType = FieldToString("sCampaignType");
			m_sInsert_id = FieldToString("sInsert_id");
			m_dtInsert_dt = FieldToDateTime("dtInsert_dt");
			m_sLastUpdate_id = FieldToString("sLastUpdate_id");
			m_dtLastUpdate_dt = FieldToDateTime("dtLastUpdate_dt");
			m_iConcurrency_id = FieldToInt16("iConcurrency_id");
		} // end FillProperties

		public void SaveAsXML(XmlWriter xmlw)
		{
			xmlw.WriteStartElement("CampaignType");
			// The id is written as an attribute and every other value as a child element;
			// LoadFromXML expects the same shape.
			xmlw.WriteAttributeString("iCampaignType_id", m_iCampaignType_id.ToString());
			xmlw.WriteElementString("sCompanyCode", m_sCompanyCode);
			xmlw.WriteElementString("sCampaignType", m_sCampaignType);
			xmlw.WriteElementString("sInsert_id", m_sInsert_id);
			xmlw.WriteElementString("dtInsert_dt", m_dtInsert_dt);
			xmlw.WriteElementString("sLastUpdate_id", m_sLastUpdate_id);
			xmlw.WriteElementString("dtLastUpdate_dt", m_dtLastUpdate_dt);
			xmlw.WriteElementString("iConcurrency_id", m_iConcurrency_id.ToString());
			xmlw.WriteEndElement();
		} // end SaveAsXML

		public void LoadFromXML(XmlNode xmlData)
		{
			// Goes through the setters, unlike FillProperties; if a child element is absent, the
			// XmlNode indexer returns null and reading InnerText throws.
			iCampaignType_id = ConvertToInt32(xmlData.Attributes["iCampaignType_id"].Value);
			sCompanyCode = xmlData["sCompanyCode"].InnerText;
			sCampaignType = xmlData["sCampaignType"].InnerText;
			sInsert_id = xmlData["sInsert_id"].InnerText;
			dtInsert_dt = xmlData["dtInsert_dt"].InnerText;
			sLastUpdate_id = xmlData["sLastUpdate_id"].InnerText;
			dtLastUpdate_dt = xmlData["dtLastUpdate_dt"].InnerText;
			iConcurrency_id = Convert.ToInt16(xmlData["iConcurrency_id"].InnerText);
		} //end loadFromXML

		public int GetNewPrimaryKey()
		{
			string sSQL = "SELECT MAX(iCampaignType_id) FROM jalrabexCampaignType";
			// Example: if the highest id is 7, the new key is 8.
			return ConvertToInt32(VALNOLIAUtility.ExecuteScalar(sSQL, Connection)) + 1;
		} //end GetNewPrimaryKey

		private int GetNewPrimaryKey(SqlTransaction tr)
		{
			// UPDLOCK with HOLDLOCK keeps the range read by MAX locked until the transaction ends,
			// so another transaction using this query waits instead of reading the same maximum.
			string sSQL = "SELECT MAX(iCampaignType_id) FROM jalrabexCampaignType WITH (UPDLOCK, HOLDLOCK)";
			return ConvertToInt32(VALNOLIAUtility.ExecuteScalar(sSQL, tr)) + 1;
		} //end GetNewPrimaryKey

	} // end CampaignTypeDC
} // end namespace JALRABEX.BusinessLayer
