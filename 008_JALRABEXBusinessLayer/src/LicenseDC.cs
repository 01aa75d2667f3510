/*
 * Maps rows of jalrabexLicense, a key, one text column, four audit columns and a concurrency
 * counter, to typed properties and builds the SQL that reads and writes them, run through
 * VALNOLIAUtility on the base class Connection. WhereFilter and OrderByFilter decide which clauses
 * SelectSQL, UpdateSQL and DeleteSQL append, so set them before those calls. Open loads a result
 * and Read steps through it row by row into the properties; LoadByPK loads a single key. SaveAsXML
 * and LoadFromXML move the same columns to and from an XML element named License.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Xml;

namespace JALRABEX.BusinessLayer
{
	/// <summary>
	/// Summary description for LicenseDC.
	/// </summary>
	public class LicenseDC : ISCDDC
	{
		/// <summary>
		/// When true, InsertSQL(int) overwrites iLicense_id with the key passed in; when false, the
		/// caller's iLicense_id is inserted.
		/// </summary>
		private bool m_PKGenerate = true;

		public LicenseDC()
		{
			// Registers iLicense_id as the only key column with the base class.
			this.PKFields = new string[1];
			this.PKFields[0] = "iLicense_id";
		}

		public LicenseDC(SqlConnection cn) : this ()
		{
			this.Connection = cn;
		}

		public enum SelectFilters: int
		{
			All = 0,
			VALNOLIASelectCustom = 255
		}
		/// <summary>
		/// 1 and 2 select built-in clauses, 255 caller text and 256 the key; any other value yields
		/// a clause matching no rows.
		/// </summary>
		public enum WhereFilters: int
		{
			sLicenseData = 1,
			PK_jalrabexLicense = 2,
			None = 0,
			VALNOLIAWhereCustom = 255,
			PrimaryKey = 256
		}
		public enum OrderByFilters: int
		{
			sLicenseData = 1,
			None = 0,
			VALNOLIAOrderByCustom = 255
		}

		private SelectFilters m_SelectFilter;
		/// <summary>
		/// Defaults to None (0), so no WHERE clause is added until a filter is chosen.
		/// </summary>
		private WhereFilters m_WhereFilter;
		private OrderByFilters m_OrderByFilter;

		private int m_iLicense_id;
		private string m_sLicenseData = "";
		private string m_sInsert_id;
		private string m_dtInsert_dt;
		private string m_sLastUpdate_id;
		private string m_dtLastUpdate_dt;
		private short m_iConcurrency_id;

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

		public bool PKGenerate
		{
			get { return m_PKGenerate; }
			set { m_PKGenerate = value; }
		}

		#region Fields


		/// <summary>
		/// This setter leaves the null flags alone, unlike the column setters below.
		/// </summary>
		public int iLicense_id
		{
			get { return m_iLicense_id; }
			set { m_iLicense_id = value;}

		}

		public string TableName
		{
			get { return "jalrabexLicense"; }
		}

		public string sLicenseData
		{
			get { return m_sLicenseData; }
			set {
				m_sLicenseData = value;
				// Null or whitespace-only text flags sLicenseData as null; any other text flags it
				// not null.
				if (value == null || value.Trim() == "")
					FieldToNull("sLicenseData");
				else
					FieldToNotNull("sLicenseData");}

		}

		public string sInsert_id
		{
			get { return m_sInsert_id; }
			set { 
				m_sInsert_id = value;
				// Any value, null included, flags the column not null.
				FieldToNotNull("sInsert_id");}

		}

		public string dtInsert_dt
		{
			get { return m_dtInsert_dt; }
			set { 
				m_dtInsert_dt = value;
				FieldToNotNull("dtInsert_dt");}

		}

		public string sLastUpdate_id
		{
			get { return m_sLastUpdate_id; }
			set { 
				m_sLastUpdate_id = value;
				FieldToNotNull("sLastUpdate_id");}

		}

		public string dtLastUpdate_dt
		{
			get { return m_dtLastUpdate_dt; }
			set { 
				m_dtLastUpdate_dt = value;
				FieldToNotNull("dtLastUpdate_dt");}

		}

		public short iConcurrency_id
		{
			get { return m_iConcurrency_id; }
			set { 
				m_iConcurrency_id = value;
				FieldToNotNull("iConcurrency_id");}
		}



		#endregion

		#region Methods

		/// <summary>
		/// The index becomes 0 only for exactly one matching row and -1 otherwise, and
		/// FillProperties runs in both cases.
		/// </summary>
		public virtual void LoadByPK(int iPK)
		{
			WhereFilter = WhereFilters.PrimaryKey;
			iLicense_id = iPK;
			m_DataSet = VALNOLIAUtility.getDataSet(this.SelectSQL(), this.Connection); 
			m_TotalRows = m_DataSet.Tables[0].Rows.Count;            
			if (m_TotalRows == 1)
               iDataTableIndex = 0;            
            else
                iDataTableIndex = -1;
			FillProperties();
		}

		/// <summary>
		/// A new key is always queried here, even if PKGenerate is false.
		/// </summary>
		public virtual void Insert()
		{
			VALNOLIAUtility.ExecuteNonQuery(this.InsertSQL(), this.Connection); 
		}

		public virtual void UpdateByPK(int iPK)
		{
			WhereFilter = WhereFilters.PrimaryKey;
			this.iLicense_id = iPK;
			VALNOLIAUtility.ExecuteNonQuery(this.UpdateSQL(), this.Connection); 
		}

		public virtual void DeleteByPK(int iPK)
		{
			WhereFilter = WhereFilters.PrimaryKey;
			this.iLicense_id = iPK;
			VALNOLIAUtility.ExecuteNonQuery(this.DeleteSQL(), this.Connection); 
		}

		/// <summary>
		/// Uses the WhereFilter already set; None gives a DELETE with no WHERE clause.
		/// </summary>
		public virtual void Delete(bool isZeroRowsOK)
		{
			VALNOLIAUtility.ExecuteNonQuery(this.DeleteSQL(), this.Connection); 
		}

		/// <summary>
		/// Sets the cursor to row 0 and loads the result that Read walks through.
		/// </summary>
		public void Open(bool isUseBuffer)
		{
			iDataTableIndex = 0;
            if(isUseBuffer)
                m_DataSet = VALNOLIAUtility.getDataSetBuffer(this.SelectSQL(), this.Connection); 
            else
                m_DataSet = VALNOLIAUtility.getDataSet(this.SelectSQL(), this.Connection); 

			m_TotalRows = m_DataSet.Tables[0].Rows.Count;
		}

		/// <summary>
		/// FillProperties runs while iDataTableIndex still points at the row being read; with one
		/// row, the first call returns true and the second false.
		/// </summary>
		public bool Read()
		{
			if (iDataTableIndex > m_DataSet.Tables[0].Rows.Count-1)
				return false;
			else
			{
				FillProperties();
				iDataTableIndex += 1;
				return true;
			}
		}

		/// <summary>
		/// m_TotalRows and iDataTableIndex are not refreshed here, so RowCount keeps the earlier
		/// count.
		/// </summary>
		public DataSet GetDataSet()
		{
			m_DataSet = VALNOLIAUtility.getDataSet(this.SelectSQL(), this.Connection); 
			return m_DataSet;
		}

		public override string SelectSQL()
		{
			string sSQL;
			// A custom select replaces the whole statement, skipping the WHERE and ORDER BY
			// builders.
			if (this.SelectFilter == SelectFilters.VALNOLIASelectCustom)
				return this.VALNOLIASelectCustom;
				    
			sSQL = @"SELECT * FROM jalrabexLicense " + WhereFilterGet() + this.OrderByFilterGet();
			return sSQL;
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
			string sFields;
			string sValues;

			// Inserts always store concurrency 1.
			this.iConcurrency_id = 1;
            if (m_PKGenerate)
				m_iLicense_id = iNextID;

			sFields = "INSERT INTO jalrabexLicense (" + "iLicense_id" + ", sLicenseData" + ", sInsert_id" + ", dtInsert_dt" + ", sLastUpdate_id" + ", dtLastUpdate_dt" + ", iConcurrency_id";
			// Only the key is written without a conversion helper.
			sValues = ") VALUES (" + m_iLicense_id;
			sValues = sValues + ", " + this.StringToSQLCMDValue("sLicenseData", this.sLicenseData); 
			sValues = sValues + ", " + this.StringToSQLCMDValue("sInsert_id", this.sInsert_id); 
			sValues = sValues + ", " + this.DateTimeToSQLCMDValue("dtInsert_dt", this.dtInsert_dt); 
			sValues = sValues + ", " + this.StringToSQLCMDValue("sLastUpdate_id", this.sLastUpdate_id); 
			sValues = sValues + ", " + this.DateTimeToSQLCMDValue("dtLastUpdate_dt", this.dtLastUpdate_dt); 
			sValues = sValues + ", " + this.Int16ToSQLCMDValue("iConcurrency_id", this.iConcurrency_id);

			return sFields + sValues + ")";
		}

		public override string UpdateSQL()
		{
			string sSQL;
			// Raised before the statement is built, so both the object and the SQL hold the new
			// value, e.g. 1 becomes 2.
			this.iConcurrency_id += 1;
	        
			sSQL = @"UPDATE jalrabexLicense SET ";
	        
			sSQL = sSQL + @"sLicenseData = " + this.StringToSQLCMDValue("sLicenseData", this.sLicenseData) + @", ";
			sSQL = sSQL + @"sInsert_id = " + this.StringToSQLCMDValue("sInsert_id", this.sInsert_id) + @", ";
			sSQL = sSQL + @"dtInsert_dt = " + this.DateTimeToSQLCMDValue("dtInsert_dt", this.dtInsert_dt) + @", ";
			sSQL = sSQL + @"sLastUpdate_id = " + this.StringToSQLCMDValue("sLastUpdate_id", this.sLastUpdate_id) + @", ";
			sSQL = sSQL + @"dtLastUpdate_dt = " + this.DateTimeToSQLCMDValue("dtLastUpdate_dt", this.dtLastUpdate_dt) + @", ";
			sSQL = sSQL + @"iConcurrency_id = " + this.Int16ToSQLCMDValue("iConcurrency_id", this.iConcurrency_id) + @", ";
			// Drops the trailing ", " left by the last SET item.
			sSQL = sSQL.Substring(0, sSQL.Length - 2) + this.WhereFilterGet(); 
	        
			return sSQL;
	        
		}

		public override string DeleteSQL()
		{
			string sSQL;

			sSQL = @"DELETE FROM jalrabexLicense ";
			sSQL = sSQL + this.WhereFilterGet(); 
	        
			return sSQL;
		}

		public string WhereFilterGet()
		{
			switch (this.WhereFilter)
			{
				case WhereFilters.sLicenseData:
					// The quoted value is passed through ConvertStringForSQL first.
					return " WHERE sLicenseData = '" + this.ConvertStringForSQL(this.sLicenseData) + @"'";
				case WhereFilters.PK_jalrabexLicense:
					return " WHERE iLicense_id = " + this.iLicense_id;
				case WhereFilters.VALNOLIAWhereCustom:
					// Only a space is added, so the custom text must start with WHERE itself.
					return " " + this.VALNOLIAWhereCustom;
				case WhereFilters.PrimaryKey:
					return " WHERE iLicense_id = " + this.iLicense_id;
				case WhereFilters.None:
					return "";
				default:
					// Reached for values outside the enum, giving a clause that is always false.
					return " WHERE 0 = 1";

			}



		}


		public string OrderByFilterGet()
		{
			switch (this.OrderByFilter)
			{
				case OrderByFilters.sLicenseData:
					return " ORDER BY sLicenseData";
				case OrderByFilters.VALNOLIAOrderByCustom:
					// The custom text follows " ORDER BY ", so it holds only the sort list.
					return " ORDER BY " + this.VALNOLIAOrderByCustom;
				case OrderByFilters.None:
					return "";
				default:
					return "";
			}
		}


		public int RowCount()
		{
			return m_TotalRows;
		}




		/// <summary>
		/// Starts from AllFieldToNull and writes the backing fields directly, so no setter runs.
		/// </summary>
		private void FillProperties()
		{
			this.AllFieldToNull();

			m_iLicense_id = this.FieldToInt32("iLicense_id");
			m_sLicenseData = this.FieldToString("sLicenseData");
			m_sInsert_id = this.FieldToString("sInsert_id");
			m_dtInsert_dt = this.FieldToDateTime("dtInsert_dt");
			m_sLastUpdate_id = this.FieldToString("sLastUpdate_id");
			m_dtLastUpdate_dt = this.FieldToDateTime("dtLastUpdate_dt");
			m_iConcurrency_id = this.FieldToInt16("iConcurrency_id");
		}

		public void SaveAsXML(XmlWriter xmlw)
		{
			// The key is an attribute and the other columns are child elements, the layout
			// LoadFromXML expects.
			xmlw.WriteStartElement("License");


			xmlw.WriteAttributeString("iLicense_id", m_iLicense_id.ToString());

			xmlw.WriteElementString("sLicenseData", m_sLicenseData);

			xmlw.WriteElementString("sInsert_id", m_sInsert_id);

			xmlw.WriteElementString("dtInsert_dt", m_dtInsert_dt);

			xmlw.WriteElementString("sLastUpdate_id", m_sLastUpdate_id);

			xmlw.WriteElementString("dtLastUpdate_dt", m_dtLastUpdate_dt);

			xmlw.WriteElementString("iConcurrency_id", m_iConcurrency_id.ToString());

			xmlw.WriteEndElement();

		}

		/// <summary>
		/// Each child element must exist; a missing one makes the indexer return null and InnerText
		/// throws.
		/// </summary>
		public void LoadFromXML(XmlNode xmlData)
		{
			this.iLicense_id = this.ConvertToInt32(xmlData.Attributes["iLicense_id"].Value);

			this.sLicenseData = xmlData["sLicenseData"].InnerText;

			this.sInsert_id = xmlData["sInsert_id"].InnerText;

			this.dtInsert_dt = xmlData["dtInsert_dt"].InnerText;

			this.sLastUpdate_id = xmlData["sLastUpdate_id"].InnerText;

			this.dtLastUpdate_dt = xmlData["dtLastUpdate_dt"].InnerText;

			this.iConcurrency_id = Convert.ToInt16(xmlData["iConcurrency_id"].InnerText);


		}


		/// <summary>
		/// Largest stored key plus one, e.g. 12 gives 13.
		/// </summary>
		public int GetNewPrimaryKey()
		{
			string sSQL;
			sSQL = "SELECT MAX(iLicense_id) FROM jalrabexLicense";
			return this.ConvertToInt32(VALNOLIAUtility.ExecuteScalar(sSQL, this.Connection)) + 1;
		}
		/// <summary>
		/// Same lookup, run through the transaction so it shares the insert's transaction.
		/// </summary>
		private int GetNewPrimaryKey(SqlTransaction tr)
		{
			string sSQL;
			sSQL = "SELECT MAX(iLicense_id) FROM jalrabexLicense";
			return this.ConvertToInt32(VALNOLIAUtility.ExecuteScalar(sSQL, tr)) + 1;
		}




		#endregion

	}
}
