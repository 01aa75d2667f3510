using System;
using System.Xml;
using System.Data;
using System.Data.SqlClient;
using JALRABEX.BusinessLayer;

namespace JALRABEX.BusinessLayer
{
	/// <summary>
	/// Data Component class - Job_ImportDC
	/// This generated the primary data component methods for the jalrabexJob_Import table
	/// </summary>
	public class Job_ImportDC : JALRABEX.BusinessLayer.ISCDDC
	{
		//Variable for private properties
		private bool    m_PKGenerate = true;
		private Job_ImportDC.SelectFilters m_SelectFilter;
		private Job_ImportDC.WhereFilters m_WhereFilter;
		private Job_ImportDC.OrderByFilters m_OrderByFilter;

		//Variables for public properites
		private int m_iJob_id;
		private string m_sJobCode="";
		private string m_sJobDescription="";
		private string m_sJobRemark="";
		private string m_sJobType="";
		private string m_sJobLocation="";
		private string m_sJobPerson="";
		private string m_dtJobStart;
		private string m_dtJobEnd;
		private decimal m_nJobAmount;
		private decimal m_nJobCost;
		private decimal m_nJobPercent;
		private bool m_isJobComplete;
		private string m_sImportStatus="";
		private string m_sImportResult="";
		private string m_sInsert_id;
		private string m_dtInsert_dt;
		private string m_sLastUpdate_id;
		private string m_dtLastUpdate_dt;
		private short m_iConcurrency_id;

		/// <summary>
		/// Job_ImportDC Construct - no param
		/// </summary>
		public Job_ImportDC()
		{
			// There is a single key column. Its name must match the iJob_id column used in
			// WhereFilterGet and GetNewPrimaryKey.
			PKFields = new string[1];
			PKFields[0] = "iJob_id";
		}
		/// <summary>
		/// Job_ImportDC Construct - with Sql Connection
		/// </summary>
		public Job_ImportDC(SqlConnection cn):this()
		{
			//Connection
			Connection = cn;
		}

		/// <summary>
		/// SelectFilters enum
		/// </summary>
		public enum SelectFilters
		{
			/// <summary>
			/// * Select filter
			/// </summary>
			All = 0,
			VALNOLIASelectCustom = 255,
			
		}

		/// <summary>
		/// WhereFilters enum
		/// </summary>
		public enum WhereFilters
		{
			/// <summary>
			/// sJobCode Where filter
			/// </summary>
			sJobCode = 1,
			/// <summary>
			/// * Where filter based on PK fields.
			/// </summary>
			PK_jalrabexJob_Import = 2,
			/// <summary>
			/// The default for an unset WhereFilter is 0 (None). A new object therefore has no
			/// WHERE clause until a filter is chosen.
			/// </summary>
			None = 0,
			VALNOLIAWhereCustom = 255,
			PrimaryKey = 256,
		}

		/// <summary>
		/// OrderByFilters enum
		/// </summary>
		public enum OrderByFilters
		{
			/// <summary>
			/// sJobCode Order by
			/// </summary>
			sJobCode = 1,
			/// <summary>
			/// The default for an unset OrderByFilter is 0 (None), which adds no ORDER BY.
			/// </summary>
			None = 0,
			VALNOLIAOrderByCustom = 255,
			
		}

		/// <summary>
		/// SelectFilter Property
		/// </summary>
		public Job_ImportDC.SelectFilters SelectFilter
		{
			get { return m_SelectFilter; }
			set { m_SelectFilter = value; }
		}

		/// <summary>
		/// WhereFilter Property
		/// </summary>
		public Job_ImportDC.WhereFilters WhereFilter
		{
			get { return m_WhereFilter; }
			set { m_WhereFilter = value; }
		}

		/// <summary>
		/// OrderByFilter Property 
		/// </summary>
		public Job_ImportDC.OrderByFilters OrderByFilter
		{
			get { return m_OrderByFilter; }
			set { m_OrderByFilter = value; }
		}
		/// <summary>
		/// PKGenerate:Bool - For PK generation control during insert
		/// </summary>
		public bool PKGenerate
		{
			get { return m_PKGenerate; }
			set { m_PKGenerate = value; }
		}

		/// <summary>
		/// iJob_id (int)
		/// </summary>
		public int iJob_id
		{
			get { return m_iJob_id; }
			set
			{
				m_iJob_id = value;
			}
		}

		/// <summary>
		/// Table Name jalrabexJob_Import
		/// </summary>
		public string TableName
		{
			get { return "jalrabexJob_Import"; }
		}
		/// <summary>
		/// sJobCode (string) with NOT NULL constraint
		/// </summary>
		public string sJobCode
		{
			get { return m_sJobCode; }
			set
			{
				m_sJobCode = value;

				// Required columns are marked not-null on every assignment, including null or
				// empty values.
				FieldToNotNull("sJobCode");
			}
		}
		/// <summary>
		/// sJobDescription (string) with NULL value
		/// </summary>
		public string sJobDescription
		{
			get { return m_sJobDescription; }
			set
			{
				m_sJobDescription = value;

				// A null, empty or whitespace-only value marks the column NULL, but the raw value
				// is still stored. For example, "  " is kept in the field while the column is
				// flagged NULL.
				if (value == null || value.Trim() == "") FieldToNull("sJobDescription"); else FieldToNotNull("sJobDescription");
			}
		}
		/// <summary>
		/// sJobRemark (string) with NULL value
		/// </summary>
		public string sJobRemark
		{
			get { return m_sJobRemark; }
			set
			{
				m_sJobRemark = value;

				if (value == null || value.Trim() == "") FieldToNull("sJobRemark"); else FieldToNotNull("sJobRemark");
			}
		}
		/// <summary>
		/// sJobType (string) with NULL value
		/// </summary>
		public string sJobType
		{
			get { return m_sJobType; }
			set
			{
				m_sJobType = value;

				if (value == null || value.Trim() == "") FieldToNull("sJobType"); else FieldToNotNull("sJobType");
			}
		}
		/// <summary>
		/// sJobLocation (string) with NULL value
		/// </summary>
		public string sJobLocation
		{
			get { return m_sJobLocation; }
			set
			{
				m_sJobLocation = value;

				if (value == null || value.Trim() == "") FieldToNull("sJobLocation"); else FieldToNotNull("sJobLocation");
			}
		}
		/// <summary>
		/// sJobPerson (string) with NULL value
		/// </summary>
		public string sJobPerson
		{
			get { return m_sJobPerson; }
			set
			{
				m_sJobPerson = value;

				if (value == null || value.Trim() == "") FieldToNull("sJobPerson"); else FieldToNotNull("sJobPerson");
			}
		}
		/// <summary>
		/// dtJobStart ( Date:string ) with NOT NULL constraint
		/// </summary>
		public string dtJobStart
		{
			get { return m_dtJobStart; }
			set
			{
				m_dtJobStart = value;

				FieldToNotNull("dtJobStart");
			}
		}
		/// <summary>
		/// dtJobEnd ( Date:string ) with NOT NULL constraint
		/// </summary>
		public string dtJobEnd
		{
			get { return m_dtJobEnd; }
			set
			{
				m_dtJobEnd = value;

				FieldToNotNull("dtJobEnd");
			}
		}
		/// <summary>
		/// nJobAmount (decimal) with NOT NULL constraint
		/// </summary>
		public decimal nJobAmount
		{
			get { return m_nJobAmount; }
			set
			{
				m_nJobAmount = value;

				FieldToNotNull("nJobAmount");
			}
		}
		/// <summary>
		/// nJobCost (decimal) with NOT NULL constraint
		/// </summary>
		public decimal nJobCost
		{
			get { return m_nJobCost; }
			set
			{
				m_nJobCost = value;

				FieldToNotNull("nJobCost");
			}
		}
		/// <summary>
		/// nJobPercent (decimal) with NOT NULL constraint
		/// </summary>
		public decimal nJobPercent
		{
			get { return m_nJobPercent; }
			set
			{
				m_nJobPercent = value;

				FieldToNotNull("nJobPercent");
			}
		}
		/// <summary>
		/// isJobComplete (bool) with NOT NULL constraint
		/// </summary>
		public bool isJobComplete
		{
			get { return m_isJobComplete; }
			set
			{
				m_isJobComplete = value;

				FieldToNotNull("isJobComplete");
			}
		}
		/// <summary>
		/// sImportStatus (string) with NULL value
		/// </summary>
		public string sImportStatus
		{
			get { return m_sImportStatus; }
			set
			{
				m_sImportStatus = value;

				if (value == null || value.Trim() == "") FieldToNull("sImportStatus"); else FieldToNotNull("sImportStatus");
			}
		}
		/// <summary>
		/// sImportResult (string) with NULL value
		/// </summary>
		public string sImportResult
		{
			get { return m_sImportResult; }
			set
			{
				m_sImportResult = value;

				if (value == null || value.Trim() == "") FieldToNull("sImportResult"); else FieldToNotNull("sImportResult");
			}
		}
		/// <summary>
		/// sInsert_id (string) with NOT NULL constraint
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
		/// dtInsert_dt ( Date:string ) with NOT NULL constraint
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
		/// sLastUpdate_id (string) with NOT NULL constraint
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
		/// dtLastUpdate_dt ( Date:string ) with NOT NULL constraint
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
		/// iConcurrency_id (short) with NOT NULL constraint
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
		/// LoadByPK() to load by Primary Key
		/// </summary>
		public virtual void LoadByPK(int iPK)
		{
			// The PK filter stays set after this call, so later SelectSQL, UpdateSQL or DeleteSQL
			// calls keep targeting this key until WhereFilter is changed.
			this.WhereFilter = Job_ImportDC.WhereFilters.PrimaryKey;
			this.iJob_id = iPK;

			this.m_DataSet = VALNOLIAUtility.getDataSet(SelectSQL(), this.Connection);
			m_TotalRows = this.m_DataSet.Tables[0].Rows.Count;
			// Only an exact single match selects row 0. Zero rows or several rows leave the index
			// at -1 before FillProperties runs.
			if (m_TotalRows == 1) this.iDataTableIndex = 0; else this.iDataTableIndex = -1;
			this.FillProperties();
		}

		/// <summary>
		/// Insert() to Insert a row to jalrabexJob_Import table
		/// </summary>
		public virtual void Insert()
		{

			VALNOLIAUtility.ExecuteNonQuery(InsertSQL(), this.Connection);
		}

		/// <summary>
		/// UpdateByPK() to update row in jalrabexJob_Import table
		/// </summary>
		public virtual void UpdateByPK(int iPK)
		{
			WhereFilter = Job_ImportDC.WhereFilters.PrimaryKey;
			iJob_id = iPK;

			VALNOLIAUtility.ExecuteNonQuery(UpdateSQL(), this.Connection);
		}

		/// <summary>
		/// DeleteByPK() to Delete row from jalrabexJob_Import table
		/// </summary>
		public virtual void DeleteByPK(int iPK)
		{
			WhereFilter = Job_ImportDC.WhereFilters.PrimaryKey;
			iJob_id = iPK;

			VALNOLIAUtility.ExecuteNonQuery(DeleteSQL(), this.Connection);
		}

		/// <summary>
		/// Delete() to Delete row from jalrabexJob_Import table
		/// </summary>
		public virtual void Delete(bool isZeroRowsOK)
		{
			// Delete uses whatever WhereFilter is currently set. With None it removes every row in
			// the table.
			VALNOLIAUtility.ExecuteNonQuery(DeleteSQL(), this.Connection);
		}

		public void Open( bool isUseBuffer )
		{
			// Open the database table to read
			this.iDataTableIndex = 0;

			if( isUseBuffer )
				this.m_DataSet = VALNOLIAUtility.getDataSetBuffer(SelectSQL(), this.Connection);
			else
				this.m_DataSet = VALNOLIAUtility.getDataSet(SelectSQL(), this.Connection);
			this.m_TotalRows = this.m_DataSet.Tables[0].Rows.Count;
		}

		public bool Read()
		{
			// Read loads the row at the current index and then advances, so Open must reset the
			// index to 0 first. Once the index passes the last row, Read returns false and leaves
			// the properties unchanged.
			if (this.iDataTableIndex > (this.m_DataSet.Tables[0].Rows.Count -1 ))
			{
				return false;
			}
			else
			{
				FillProperties();
				this.iDataTableIndex = this.iDataTableIndex + 1;
				return true;
			}
		}

		public System.Data.DataSet GetDataSet()
		{
			// Only m_DataSet is replaced. m_TotalRows and iDataTableIndex keep the values from the
			// last Open or LoadByPK.
			this.m_DataSet = VALNOLIAUtility.getDataSet(SelectSQL(), this.Connection);
			return this.m_DataSet;
		}

		/// <summary>
		/// SelectSQL - Build SELECT SQL Statement for jalrabexJob_Import table
		/// </summary>
		public override string SelectSQL()
		{
			switch (m_SelectFilter)
			{
				case Job_ImportDC.SelectFilters.VALNOLIASelectCustom:
					// Custom SELECT text is returned as it stands, and the Where and OrderBy
					// filters are not appended to it.
					return VALNOLIASelectCustom;
				case Job_ImportDC.SelectFilters.All:
				default:
					break;
			}
			// WhereFilterGet and OrderByFilterGet each return either an empty string or text with
			// a leading space, so their output can be concatenated directly.
			return "SELECT * FROM jalrabexJob_Import " + WhereFilterGet() + OrderByFilterGet();		
			
		}

		/// <summary>
		/// InsertSQL() - Insert -Generate INSERT statement for jalrabexJob_Import table
		/// </summary>
		public override string InsertSQL()
		{
			// The MAX query runs even when PKGenerate is false, and its result is then ignored by
			// InsertSQL(int).
			return this.InsertSQL(this.GetNewPrimaryKey());
		}

		/// <summary>
		/// InsertSQL(SqlTransaction tr) - Insert -Generate INSERT statement for jalrabexJob_Import table
		/// sqltransaction version
		/// </summary>
		public override string InsertSQL(SqlTransaction tr)
		{
			return this.InsertSQL(this.GetNewPrimaryKey(tr));
		}

		/// <summary>
		/// Insert-Generate INSERT statement for jalrabexJob_Import table
		/// </summary>
		public override string InsertSQL(int iNextID)
		{
			// A new row always starts at concurrency 1. The key is replaced by iNextID only when
			// PKGenerate is true. Otherwise the m_iJob_id already set by the caller is written.
			this.iConcurrency_id = 1;
			if (m_PKGenerate)
				this.m_iJob_id = iNextID;

			string strInsertSQL = "INSERT INTO jalrabexJob_Import (iJob_id" 
				+ ", sJobCode"
				+ ", sJobDescription"
				+ ", sJobRemark"
				+ ", sJobType"
				+ ", sJobLocation"
				+ ", sJobPerson"
				+ ", dtJobStart"
				+ ", dtJobEnd"
				+ ", nJobAmount"
				+ ", nJobCost"
				+ ", nJobPercent"
				+ ", isJobComplete"
				+ ", sImportStatus"
				+ ", sImportResult"
				+ ", sInsert_id"
				+ ", dtInsert_dt"
				+ ", sLastUpdate_id"
				+ ", dtLastUpdate_dt"
				+ ", iConcurrency_id";
			// iJob_id is an int, so it is written unquoted, in the same column order as the list
			// above.
			strInsertSQL += ") VALUES (" + m_iJob_id
				+ ", " + StringToSQLCMDValue("sJobCode",sJobCode)
				+ ", " + StringToSQLCMDValue("sJobDescription",sJobDescription)
				+ ", " + StringToSQLCMDValue("sJobRemark",sJobRemark)
				+ ", " + StringToSQLCMDValue("sJobType",sJobType)
				+ ", " + StringToSQLCMDValue("sJobLocation",sJobLocation)
				+ ", " + StringToSQLCMDValue("sJobPerson",sJobPerson)
				+ ", " + DateTimeToSQLCMDValue("dtJobStart",dtJobStart)
				+ ", " + DateTimeToSQLCMDValue("dtJobEnd",dtJobEnd)
				+ ", " + DoubleToSQLCMDValue("nJobAmount",nJobAmount)
				+ ", " + DoubleToSQLCMDValue("nJobCost",nJobCost)
				+ ", " + DoubleToSQLCMDValue("nJobPercent",nJobPercent)
				+ ", " + BoolToSQLCMDValue("isJobComplete",isJobComplete)
				+ ", " + StringToSQLCMDValue("sImportStatus",sImportStatus)
				+ ", " + StringToSQLCMDValue("sImportResult",sImportResult)
				+ ", " + StringToSQLCMDValue("sInsert_id",sInsert_id)
				+ ", " + DateTimeToSQLCMDValue("dtInsert_dt",dtInsert_dt)
				+ ", " + StringToSQLCMDValue("sLastUpdate_id",sLastUpdate_id)
				+ ", " + DateTimeToSQLCMDValue("dtLastUpdate_dt",dtLastUpdate_dt)
				+ ", " + Int16ToSQLCMDValue("iConcurrency_id",iConcurrency_id)
				+ ")";
			return strInsertSQL;
		}

		/// <summary>
		/// Update-Generate UPDATE statement for jalrabexJob_Import table
		/// </summary>
		public override string UpdateSQL()
		{
			//Update Concurency value
			this.iConcurrency_id +=1;

			// Building the statement raises iConcurrency_id on this object. Each call bumps it
			// once more, even if the statement is never executed.
			string strInsertSQL = "UPDATE jalrabexJob_Import SET ";
			strInsertSQL += "sJobCode = " + StringToSQLCMDValue("sJobCode",sJobCode) + ", ";
			strInsertSQL += "sJobDescription = " + StringToSQLCMDValue("sJobDescription",sJobDescription) + ", ";
			strInsertSQL += "sJobRemark = " + StringToSQLCMDValue("sJobRemark",sJobRemark) + ", ";
			strInsertSQL += "sJobType = " + StringToSQLCMDValue("sJobType",sJobType) + ", ";
			strInsertSQL += "sJobLocation = " + StringToSQLCMDValue("sJobLocation",sJobLocation) + ", ";
			strInsertSQL += "sJobPerson = " + StringToSQLCMDValue("sJobPerson",sJobPerson) + ", ";
			strInsertSQL += "dtJobStart = " + DateTimeToSQLCMDValue("dtJobStart",dtJobStart) + ", ";
			strInsertSQL += "dtJobEnd = " + DateTimeToSQLCMDValue("dtJobEnd",dtJobEnd) + ", ";
			strInsertSQL += "nJobAmount = " + DoubleToSQLCMDValue("nJobAmount",nJobAmount) + ", ";
			strInsertSQL += "nJobCost = " + DoubleToSQLCMDValue("nJobCost",nJobCost) + ", ";
			strInsertSQL += "nJobPercent = " + DoubleToSQLCMDValue("nJobPercent",nJobPercent) + ", ";
			strInsertSQL += "isJobComplete = " + BoolToSQLCMDValue("isJobComplete",isJobComplete) + ", ";
			strInsertSQL += "sImportStatus = " + StringToSQLCMDValue("sImportStatus",sImportStatus) + ", ";
			strInsertSQL += "sImportResult = " + StringToSQLCMDValue("sImportResult",sImportResult) + ", ";
			strInsertSQL += "sInsert_id = " + StringToSQLCMDValue("sInsert_id",sInsert_id) + ", ";
			strInsertSQL += "dtInsert_dt = " + DateTimeToSQLCMDValue("dtInsert_dt",dtInsert_dt) + ", ";
			strInsertSQL += "sLastUpdate_id = " + StringToSQLCMDValue("sLastUpdate_id",sLastUpdate_id) + ", ";
			strInsertSQL += "dtLastUpdate_dt = " + DateTimeToSQLCMDValue("dtLastUpdate_dt",dtLastUpdate_dt) + ", ";
			strInsertSQL += "iConcurrency_id = " + Int16ToSQLCMDValue("iConcurrency_id",iConcurrency_id) + ", ";

			// Every SET clause above ends in ", ", so the last two characters are cut before the
			// WHERE clause is appended. For example, "...iConcurrency_id = 3, " becomes
			// "...iConcurrency_id = 3".
			strInsertSQL = strInsertSQL.Substring(0, strInsertSQL.Length -2) + WhereFilterGet();
			return strInsertSQL;
		}

		/// <summary>
		/// DELETE SQL Statement building method
		/// </summary>
		public override string DeleteSQL()
		{
			string strSQL = "DELETE FROM jalrabexJob_Import ";
			strSQL += WhereFilterGet();
			return strSQL;
		}

		/// <summary>
		/// Handle Where fiters
		/// * Should aways use paremeterized where filter method
		/// </summary>
		public string WhereFilterGet()
		{
			switch (m_WhereFilter)
			{
				case Job_ImportDC.WhereFilters.sJobCode:
					// The code is passed through ConvertStringForSQL and wrapped in single quotes.
					// The PK filters below embed the int without quotes.
					return " WHERE sJobCode = '" + this.ConvertStringForSQL(sJobCode) + "'";
				case Job_ImportDC.WhereFilters.PK_jalrabexJob_Import:
					// This gives the same clause as PrimaryKey, so both filters select by iJob_id.
					return " WHERE iJob_id = " + iJob_id;
				case Job_ImportDC.WhereFilters.VALNOLIAWhereCustom:
					// The custom text is inserted with only a leading space. It must therefore
					// carry its own WHERE keyword.
					return " " + this.VALNOLIAWhereCustom;
				case Job_ImportDC.WhereFilters.PrimaryKey:
					return " WHERE iJob_id = " + iJob_id;
				case Job_ImportDC.WhereFilters.None:
					// With None there is no WHERE clause. SELECT returns the whole table, and
					// UpdateSQL and DeleteSQL apply to every row.
					return "";
				default:
					// Any WhereFilters value without a case here, such as a combined or cast
					// value, gives a condition that no row meets. SELECT returns nothing, and
					// UPDATE or DELETE changes nothing.
					return " WHERE 0 = 1";				
			}
		}
	
		/// <summary>
		/// Handle Order by
		/// </summary>
		public string OrderByFilterGet()
		{
			switch (m_OrderByFilter)
			{
				case Job_ImportDC.OrderByFilters.sJobCode:
					return " ORDER BY sJobCode";
				case Job_ImportDC.OrderByFilters.VALNOLIAOrderByCustom:
					// ORDER BY is added here, so the custom text must hold only the column list.
					// This differs from the custom WHERE text, which supplies its own keyword.
					return " ORDER BY " + this.VALNOLIAOrderByCustom;
				case Job_ImportDC.OrderByFilters.None:
				default:
					return "";
			}
		}

		public int RowCount()
		{
			// This is the count captured by the last Open or LoadByPK, not by GetDataSet.
			return m_TotalRows;
		}

    	/// <summary>
    	/// FillProperties - Load Property from the dataset
    	/// </summary>
    	private void FillProperties()
    	{
			// Values are written to the backing fields directly, so the setters' null marking does
			// not run. AllFieldToNull is called first to reset that state for the row being read.
			AllFieldToNull();
			m_iJob_id = this.FieldToInt32("iJob_id");
			m_sJobCode = this.FieldToString("sJobCode");
			m_sJobDescription = this.FieldToString("sJobDescription");
			m_sJobRemark = this.FieldToString("sJobRemark");
			m_sJobType = this.FieldToString("sJobType");
			m_sJobLocation = this.FieldToString("sJobLocation");
			m_sJobPerson = this.FieldToString("sJobPerson");
			m_dtJobStart = this.FieldToDateTime("dtJobStart");
			m_dtJobEnd = this.FieldToDateTime("dtJobEnd");
			m_nJobAmount = this.FieldToDouble("nJobAmount");
			m_nJobCost = this.FieldToDouble("nJobCost");
			m_nJobPercent = this.FieldToDouble("nJobPercent");
			m_isJobComplete = this.FieldToBool("isJobComplete");
			m_sImportStatus = this.FieldToString("sImportStatus");
			m_sImportResult = this.FieldToString("sImportResult");
			m_sInsert_id = this.FieldToString("sInsert_id");
			m_dtInsert_dt = this.FieldToDateTime("dtInsert_dt");
			m_sLastUpdate_id = this.FieldToString("sLastUpdate_id");
			m_dtLastUpdate_dt = this.FieldToDateTime("dtLastUpdate_dt");
			m_iConcurrency_id = this.FieldToInt16("iConcurrency_id");
    	}
    	
		/// <summary>
		/// SaveAsXML - Write Properties to the XML Writer
		/// </summary>
		public void SaveAsXML(XmlWriter xmlw)
		{
			xmlw.WriteStartElement("Job_Import");
			// iJob_id is written as an attribute rather than an element, and LoadFromXML reads it
			// back from the attribute.
			xmlw.WriteAttributeString("iJob_id", m_iJob_id.ToString());
			xmlw.WriteElementString("sJobCode", m_sJobCode);
			xmlw.WriteElementString("sJobDescription", m_sJobDescription);
			xmlw.WriteElementString("sJobRemark", m_sJobRemark);
			xmlw.WriteElementString("sJobType", m_sJobType);
			xmlw.WriteElementString("sJobLocation", m_sJobLocation);
			xmlw.WriteElementString("sJobPerson", m_sJobPerson);
			xmlw.WriteElementString("dtJobStart", m_dtJobStart);
			xmlw.WriteElementString("dtJobEnd", m_dtJobEnd);
			// decimal.ToString uses the current culture, and Convert.ToDecimal in LoadFromXML
			// parses with the current culture. Writing and reading must therefore share a culture.
			xmlw.WriteElementString("nJobAmount", m_nJobAmount.ToString());
			xmlw.WriteElementString("nJobCost", m_nJobCost.ToString());
			xmlw.WriteElementString("nJobPercent", m_nJobPercent.ToString());
			xmlw.WriteElementString("isJobComplete", m_isJobComplete.ToString());
			xmlw.WriteElementString("sImportStatus", m_sImportStatus);
			xmlw.WriteElementString("sImportResult", m_sImportResult);
			xmlw.WriteElementString("sInsert_id", m_sInsert_id);
			xmlw.WriteElementString("dtInsert_dt", m_dtInsert_dt);
			xmlw.WriteElementString("sLastUpdate_id", m_sLastUpdate_id);
			xmlw.WriteElementString("dtLastUpdate_dt", m_dtLastUpdate_dt);
			xmlw.WriteElementString("iConcurrency_id", m_iConcurrency_id.ToString());
			xmlw.WriteEndElement();
		}

		/// <summary>
		/// LoadFromXML - Load Properties from the XML node
		/// </summary>
		public void LoadFromXML(XmlNode xmlData)
		{
			// The setters are used here, so null marking is recomputed for each field. XmlNode's
			// indexer returns null for a missing child element, so any absent element throws on
			// .InnerText.
			iJob_id = this.ConvertToInt32(xmlData.Attributes["iJob_id"].Value);
			sJobCode = xmlData["sJobCode"].InnerText;
			sJobDescription = xmlData["sJobDescription"].InnerText;
			sJobRemark = xmlData["sJobRemark"].InnerText;
			sJobType = xmlData["sJobType"].InnerText;
			sJobLocation = xmlData["sJobLocation"].InnerText;
			sJobPerson = xmlData["sJobPerson"].InnerText;
			dtJobStart = xmlData["dtJobStart"].InnerText;
			dtJobEnd = xmlData["dtJobEnd"].InnerText;
			nJobAmount = Convert.ToDecimal(xmlData["nJobAmount"].InnerText);
			nJobCost = Convert.ToDecimal(xmlData["nJobCost"].InnerText);
			nJobPercent = Convert.ToDecimal(xmlData["nJobPercent"].InnerText);
			isJobComplete = Convert.ToBoolean(xmlData["isJobComplete"].InnerText);
			sImportStatus = xmlData["sImportStatus"].InnerText;
			sImportResult = xmlData["sImportResult"].InnerText;
			sInsert_id = xmlData["sInsert_id"].InnerText;
			dtInsert_dt = xmlData["dtInsert_dt"].InnerText;
			sLastUpdate_id = xmlData["sLastUpdate_id"].InnerText;
			dtLastUpdate_dt = xmlData["dtLastUpdate_dt"].InnerText;
			iConcurrency_id = Convert.ToInt16(xmlData["iConcurrency_id"].InnerText);
		}

		/// <summary>
		/// This method generates a new unique interger PK base on the existing 
		/// records in the table outside a transaction if a trasaction didn't exist.
		/// </summary>
		public int GetNewPrimaryKey()
		{
			string strPKGenSQL = "SELECT MAX(iJob_id) FROM jalrabexJob_Import";
			// The new key is the current maximum plus one. For example, a highest iJob_id of 41
			// yields 42.
			return (this.ConvertToInt32(VALNOLIAUtility.ExecuteScalar(strPKGenSQL, this.Connection))) + 1;
		}

		/// <summary>
		/// This method generates a new unique interger PK base on the existing 
		/// records in the table inside a transaction if a trasaction was passed in.
		/// </summary>
		private int GetNewPrimaryKey(SqlTransaction tr)
		{
			string strPKGenSQL = "SELECT MAX(iJob_id) FROM jalrabexJob_Import";
			// Same as above, but the MAX read runs on the transaction tr, so it is issued within
			// that transaction.
			return (this.ConvertToInt32(VALNOLIAUtility.ExecuteScalar(strPKGenSQL, (IDbTransaction)tr))) + 1;
		}	}
}
