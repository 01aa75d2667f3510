/*
 * Maps the jalrabexJob table to a row object and builds all of its SQL as literal text. Job adds
 * static DDL helpers, JobDCSchema exposes column names and their nvarchar lengths, and JobDC holds
 * one row's values in properties whose setters record null state. Callers set WhereFilter,
 * OrderByFilter or SelectFilter plus the matching properties, then call either LoadByPK, or Open
 * followed by repeated Read calls that copy each DataSet row into the properties. Insert,
 * UpdateByPK and DeleteByPK turn the current property values into statements that run through
 * VALNOLIAUtility on Connection.
 */
namespace JALRABEX.BusinessLayer
{
	using System;
	using System.Data;
	using System.Data.SqlClient;
	using System.Xml;
	using System.Collections.Generic;
	
	public class Job : JobDC
	{
		public Job()
		{
		}
		public Job(SqlConnection cn) : base(cn)
		{
		}
		/// <summary>
		/// Only creates the table. The unique constraint on sJobCode means a second row with the
		/// same code makes the INSERT fail at the database.
		/// </summary>
		public static void CreateTable(System.Data.SqlClient.SqlConnection cn)
		{
			VALNOLIAUtility.ExecuteNonQuery(CreateTableSQL(), cn);
		}
		
		public static string CreateTableSQL() 
		{
			string strSQLCreateTable = "CREATE TABLE jalrabexJob (";
			strSQLCreateTable += "[iJob_id] int NOT NULL, ";
			strSQLCreateTable += "[sJobCode] nvarchar(20) NOT NULL, ";
			strSQLCreateTable += "[sJobDescription] nvarchar(200) NULL, ";
			strSQLCreateTable += "[sJobRemark] nvarchar(200) NULL, ";
			strSQLCreateTable += "[sJobType] nvarchar(50) NULL, ";
			strSQLCreateTable += "[sJobLocation] nvarchar(250) NULL, ";
			strSQLCreateTable += "[sJobPerson] nvarchar(100) NULL, ";
			strSQLCreateTable += "[dtJobStart] datetime NULL, ";
			strSQLCreateTable += "[dtJobEnd] datetime NULL, ";
			strSQLCreateTable += "[nJobAmount] numeric(18, 6) NULL, ";
			strSQLCreateTable += "[nJobCost] numeric(18, 6) NULL, ";
			strSQLCreateTable += "[nJobPercent] numeric(5, 2) NULL, ";
			strSQLCreateTable += "[isJobComplete] bit NOT NULL, ";
			strSQLCreateTable += "[sInsert_id] nvarchar(50) NULL, ";
			strSQLCreateTable += "[dtInsert_dt] datetime NULL, ";
			strSQLCreateTable += "[sLastUpdate_id] nvarchar(50) NULL, ";
			strSQLCreateTable += "[dtLastUpdate_dt] datetime NULL, ";
			strSQLCreateTable += "[iConcurrency_id] smallint NULL " ;
			strSQLCreateTable += ", CONSTRAINT PK_jalrabexJob PRIMARY KEY (" ;
			strSQLCreateTable += "iJob_id " ;
			strSQLCreateTable += ") " ;
			// sJobCode is unique across the whole table, so the sJobCode and IX_jalrabexJob where
			// filters can match at most one row.
			strSQLCreateTable += ", CONSTRAINT IX_jalrabexJob UNIQUE (" ;
			strSQLCreateTable += "sJobCode " ;
			strSQLCreateTable += ") " ;
			strSQLCreateTable += ")";
			return strSQLCreateTable;
		}
		
		/// <summary>
		/// Runs no statements, because CreateForeignKeySQL returns an empty list; calling it is
		/// harmless and follows the same create-table then create-foreign-key sequence as JE.
		/// </summary>
		public static void CreateForeignKey(SqlConnection cn)
		{
			List<string> arrSQLForeignKey = CreateForeignKeySQL();
			foreach (string strSQL in arrSQLForeignKey)
			{
				VALNOLIAUtility.ExecuteNonQuery(strSQL, cn);
			}
		}
		
		public static List<string> CreateForeignKeySQL()
		{
			return new List<string>();
		}

	}
	
	/// <summary>
	/// Column names and maximum lengths for jalrabexJob. Each MaxLength value equals the nvarchar
	/// size in Job.CreateTableSQL (for example sJobLocation is 250), and non-string columns report
	/// 0.
	/// </summary>
	public class JobDCSchema
	{
		public static string iJob_id {get { return "iJob_id"; } }
		public static string sJobCode {get { return "sJobCode"; } }
		public static string sJobDescription {get { return "sJobDescription"; } }
		public static string sJobRemark {get { return "sJobRemark"; } }
		public static string sJobType {get { return "sJobType"; } }
		public static string sJobLocation {get { return "sJobLocation"; } }
		public static string sJobPerson {get { return "sJobPerson"; } }
		public static string dtJobStart {get { return "dtJobStart"; } }
		public static string dtJobEnd {get { return "dtJobEnd"; } }
		public static string nJobAmount {get { return "nJobAmount"; } }
		public static string nJobCost {get { return "nJobCost"; } }
		public static string nJobPercent {get { return "nJobPercent"; } }
		public static string isJobComplete {get { return "isJobComplete"; } }
		public static string sInsert_id {get { return "sInsert_id"; } }
		public static string dtInsert_dt {get { return "dtInsert_dt"; } }
		public static string sLastUpdate_id {get { return "sLastUpdate_id"; } }
		public static string dtLastUpdate_dt {get { return "dtLastUpdate_dt"; } }
		public static string iConcurrency_id {get { return "iConcurrency_id"; } }
		public static int iJob_idMaxLength {get { return 0; } }
		public static int sJobCodeMaxLength {get { return 20; } }
		public static int sJobDescriptionMaxLength {get { return 200; } }
		public static int sJobRemarkMaxLength {get { return 200; } }
		public static int sJobTypeMaxLength {get { return 50; } }
		public static int sJobLocationMaxLength {get { return 250; } }
		public static int sJobPersonMaxLength {get { return 100; } }
		public static int dtJobStartMaxLength {get { return 0; } }
		public static int dtJobEndMaxLength {get { return 0; } }
		public static int nJobAmountMaxLength {get { return 0; } }
		public static int nJobCostMaxLength {get { return 0; } }
		public static int nJobPercentMaxLength {get { return 0; } }
		public static int isJobCompleteMaxLength {get { return 0; } }
		public static int sInsert_idMaxLength {get { return 50; } }
		public static int dtInsert_dtMaxLength {get { return 0; } }
		public static int sLastUpdate_idMaxLength {get { return 50; } }
		public static int dtLastUpdate_dtMaxLength {get { return 0; } }
		public static int iConcurrency_idMaxLength {get { return 0; } }
	}
	
	public class JobDC : ISCDDC
	{
		/// <summary>
		/// The filter fields persist across calls. After UpdateByPK, for example, the where filter
		/// stays PrimaryKey for any later SelectSQL or Delete call.
		/// </summary>
		private SelectFilters m_SelectFilter;
		/// <summary>
		/// Defaults to WhereFilters.None (value 0), so a new object builds SELECT and DELETE
		/// statements with no WHERE clause until a filter is set.
		/// </summary>
		private WhereFilters m_WhereFilter;
		private OrderByFilters m_OrderByFilter;
		/// <summary>
		/// When true, InsertSQL overwrites iJob_id with the generated key; when false, the iJob_id
		/// set by the caller is inserted as is.
		/// </summary>
		private bool m_PKGenerate = true;
		public enum SelectFilters
		{
			All = 0,
			/// <summary>
			/// The custom select replaces the whole statement, so WhereFilter and OrderByFilter are
			/// ignored while it is chosen.
			/// </summary>
			VALNOLIASelectCustom = 255
		}
		
		public enum WhereFilters
		{
			/// <summary>
			/// sJobCode and IX_jalrabexJob both produce the same sJobCode condition. PK_jalrabexJob
			/// and PrimaryKey both produce the same iJob_id condition.
			/// </summary>
			sJobCode = 1,
			PK_jalrabexJob = 2,
			IX_jalrabexJob = 3,
			None = 0,
			VALNOLIAWhereCustom = 255,
			PrimaryKey = 256
		}

		public enum OrderByFilters
		{
			sJobCode = 1,
			None = 0,
			VALNOLIAOrderByCustom = 255
		}
		
		public JobDC()
		{
			// PKFields names the key column for the base class; the connection constructor chains
			// here, so both constructors set it.
			PKFields = new string[] {"iJob_id"};
		}
		
		public JobDC(SqlConnection cn) : this()
		{
			Connection = cn;
		}
		
		public SelectFilters SelectFilter
		{
			get
			{
				return m_SelectFilter;
			}
			set
			{
				m_SelectFilter = value;
			}
		}
		
		public WhereFilters WhereFilter
		{
			get
			{
				return m_WhereFilter;
			}
			set
			{
				m_WhereFilter = value;
			}
		}
		
		public OrderByFilters OrderByFilter
		{
			get
			{
				return m_OrderByFilter;
			}
			set
			{
				m_OrderByFilter = value;
			}
		}
		
		public bool PKGenerate
		{
			get
			{
				return m_PKGenerate;
			}
			set
			{
				m_PKGenerate = value;
			}
		}
		
		private int m_iJob_id;
		public int iJob_id
		{
			get
			{
				return m_iJob_id;
			}
			set
			{
				m_iJob_id = value;
			}
		}

		public string TableName
		{
			get
			{
				return "jalrabexJob";
			}
		}
		/// <summary>
		/// The text fields start as empty strings. The date and audit string fields have no
		/// initializer and start null until they are set or filled.
		/// </summary>
		private string m_sJobCode = "";
		public string sJobCode
		{
			get
			{
				return m_sJobCode;
			}
			set
			{
				m_sJobCode = value;
				// Unlike the optional text fields below, sJobCode is marked not null for every
				// value, matching its NOT NULL column.
				FieldToNotNull("sJobCode");
			}
		}
		private string m_sJobDescription = "";
		public string sJobDescription
		{
			get
			{
				return m_sJobDescription;
			}
			set
			{
				m_sJobDescription = value;
				// Blank input is marked null. For "   ", Trim gives "", so FieldToNull is called;
				// " A " calls FieldToNotNull. The value itself is stored unchanged in both cases.
				if (value == null || value.Trim() == "")
					FieldToNull("sJobDescription");
				else
					FieldToNotNull("sJobDescription");
			}
		}
		private string m_sJobRemark = "";
		public string sJobRemark
		{
			get
			{
				return m_sJobRemark;
			}
			set
			{
				m_sJobRemark = value;
				if (value == null || value.Trim() == "")
					FieldToNull("sJobRemark");
				else
					FieldToNotNull("sJobRemark");
			}
		}
		private string m_sJobType = "";
		public string sJobType
		{
			get
			{
				return m_sJobType;
			}
			set
			{
				m_sJobType = value;
				if (value == null || value.Trim() == "")
					FieldToNull("sJobType");
				else
					FieldToNotNull("sJobType");
			}
		}
		private string m_sJobLocation = "";
		public string sJobLocation
		{
			get
			{
				return m_sJobLocation;
			}
			set
			{
				m_sJobLocation = value;
				if (value == null || value.Trim() == "")
					FieldToNull("sJobLocation");
				else
					FieldToNotNull("sJobLocation");
			}
		}
		private string m_sJobPerson = "";
		public string sJobPerson
		{
			get
			{
				return m_sJobPerson;
			}
			set
			{
				m_sJobPerson = value;
				if (value == null || value.Trim() == "")
					FieldToNull("sJobPerson");
				else
					FieldToNotNull("sJobPerson");
			}
		}
		/// <summary>
		/// Dates are held as strings and are only turned into SQL by DateTimeToSQLCMDValue when
		/// statements are built.
		/// </summary>
		private string m_dtJobStart;
		public string dtJobStart
		{
			get
			{
				return m_dtJobStart;
			}
			set
			{
				m_dtJobStart = value;
				FieldToNotNull("dtJobStart");
			}
		}
		private string m_dtJobEnd;
		public string dtJobEnd
		{
			get
			{
				return m_dtJobEnd;
			}
			set
			{
				m_dtJobEnd = value;
				FieldToNotNull("dtJobEnd");
			}
		}
		/// <summary>
		/// The numeric and bool setters call FieldToNotNull for every value, including 0 and false.
		/// </summary>
		private decimal m_nJobAmount;
		public decimal nJobAmount
		{
			get
			{
				return m_nJobAmount;
			}
			set
			{
				m_nJobAmount = value;
				FieldToNotNull("nJobAmount");
			}
		}
		private decimal m_nJobCost;
		public decimal nJobCost
		{
			get
			{
				return m_nJobCost;
			}
			set
			{
				m_nJobCost = value;
				FieldToNotNull("nJobCost");
			}
		}
		private decimal m_nJobPercent;
		public decimal nJobPercent
		{
			get
			{
				return m_nJobPercent;
			}
			set
			{
				m_nJobPercent = value;
				FieldToNotNull("nJobPercent");
			}
		}
		private bool m_isJobComplete;
		public bool isJobComplete
		{
			get
			{
				return m_isJobComplete;
			}
			set
			{
				m_isJobComplete = value;
				FieldToNotNull("isJobComplete");
			}
		}
		private string m_sInsert_id;
		public string sInsert_id
		{
			get
			{
				return m_sInsert_id;
			}
			set
			{
				m_sInsert_id = value;
				FieldToNotNull("sInsert_id");
			}
		}
		private string m_dtInsert_dt;
		public string dtInsert_dt
		{
			get
			{
				return m_dtInsert_dt;
			}
			set
			{
				m_dtInsert_dt = value;
				FieldToNotNull("dtInsert_dt");
			}
		}
		private string m_sLastUpdate_id;
		public string sLastUpdate_id
		{
			get
			{
				return m_sLastUpdate_id;
			}
			set
			{
				m_sLastUpdate_id = value;
				FieldToNotNull("sLastUpdate_id");
			}
		}
		private string m_dtLastUpdate_dt;
		public string dtLastUpdate_dt
		{
			get
			{
				return m_dtLastUpdate_dt;
			}
			set
			{
				m_dtLastUpdate_dt = value;
				FieldToNotNull("dtLastUpdate_dt");
			}
		}
		/// <summary>
		/// Set to 1 by InsertSQL and raised by one on each UpdateSQL call.
		/// </summary>
		private short m_iConcurrency_id;
		public short iConcurrency_id
		{
			get
			{
				return m_iConcurrency_id;
			}
			set
			{
				m_iConcurrency_id = value;
				FieldToNotNull("iConcurrency_id");
			}
		}
		
		/// <summary>
		/// Forces the primary-key filter and stores iPK so WhereFilterGet can read it, then loads
		/// the result. Exactly one row sets the cursor to row 0; any other count sets it to -1
		/// before FillProperties runs.
		/// </summary>
		public virtual void LoadByPK(int iPK)
		{
			WhereFilter = JobDC.WhereFilters.PrimaryKey;
			iJob_id = iPK;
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
			VALNOLIAUtility.ExecuteNonQuery(InsertSQL(), Connection);
		}
		
		/// <summary>
		/// The filter and key are set first because UpdateSQL reads both; iPK 7 gives WHERE iJob_id
		/// = 7. The filter remains PrimaryKey afterwards.
		/// </summary>
		public virtual void UpdateByPK(int iPK)
		{
			WhereFilter = JobDC.WhereFilters.PrimaryKey;
			iJob_id = iPK;
			VALNOLIAUtility.ExecuteNonQuery(UpdateSQL(), Connection);
		}
		
		/// <summary>
		/// Same pattern as UpdateByPK: the key is stored before DeleteSQL reads it through
		/// WhereFilterGet.
		/// </summary>
		public virtual void DeleteByPK(int iPK)
		{
			WhereFilter = JobDC.WhereFilters.PrimaryKey;
			iJob_id = iPK;
			VALNOLIAUtility.ExecuteNonQuery(DeleteSQL(), Connection);
		}
		
		/// <summary>
		/// Uses whatever WhereFilter is current. With None, the DELETE has no WHERE clause and
		/// targets every row of jalrabexJob.
		/// </summary>
		public virtual void Delete(bool isZeroRowsOK)
		{
			VALNOLIAUtility.ExecuteNonQuery(DeleteSQL(), Connection);
		}
		
		/// <summary>
		/// Resets the read position to row 0 and records the row count; call it before the Read
		/// loop.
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
		/// Copies the row at iDataTableIndex into the properties, then advances. With 2 rows, the
		/// calls at index 0 and 1 return true, and the third call (index 2 &gt; 1) returns false.
		/// </summary>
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
		/// Replaces the cached DataSet without updating m_TotalRows or iDataTableIndex, so RowCount
		/// still reports the result of the last Open or LoadByPK.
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
				case SelectFilters.VALNOLIASelectCustom:
					return VALNOLIASelectCustom;
			}
			// WhereFilterGet and OrderByFilterGet each return either empty text or text that
			// starts with a space, so the pieces concatenate directly.
			return "SELECT * FROM jalrabexJob " + WhereFilterGet() + OrderByFilterGet();
		}
		
		public override string InsertSQL()
		{
			// Queries the next key even when PKGenerate is false; InsertSQL(int) then ignores the
			// value.
			return InsertSQL(GetNewPrimaryKey());
		}
		
		/// <summary>
		/// Reads the next key through the caller's transaction, so the MAX query runs on that
		/// transaction.
		/// </summary>
		public override string InsertSQL(SqlTransaction tr)
		{
			return InsertSQL(GetNewPrimaryKey(tr));
		}
		
		public override string InsertSQL(int iNextID)
		{
			// Every insert resets iConcurrency_id to 1. With PKGenerate on, it also stores iNextID
			// in the backing field, so afterwards the object holds the inserted key.
			iConcurrency_id = 1;
			if (m_PKGenerate) m_iJob_id = iNextID;
			string strSQL = "INSERT INTO jalrabexJob (iJob_id";
			strSQL += ", sJobCode";
			strSQL += ", sJobDescription";
			strSQL += ", sJobRemark";
			strSQL += ", sJobType";
			strSQL += ", sJobLocation";
			strSQL += ", sJobPerson";
			strSQL += ", dtJobStart";
			strSQL += ", dtJobEnd";
			strSQL += ", nJobAmount";
			strSQL += ", nJobCost";
			strSQL += ", nJobPercent";
			strSQL += ", isJobComplete";
			strSQL += ", sInsert_id";
			strSQL += ", dtInsert_dt";
			strSQL += ", sLastUpdate_id";
			strSQL += ", dtLastUpdate_dt";
			strSQL += ", iConcurrency_id";
			// The key is appended as a bare number. Every other value goes through a typed helper
			// that receives the column name along with the value.
			strSQL += ") VALUES ("+ m_iJob_id;
			strSQL += ", "+StringToSQLCMDValue("sJobCode", sJobCode);
			strSQL += ", "+StringToSQLCMDValue("sJobDescription", sJobDescription);
			strSQL += ", "+StringToSQLCMDValue("sJobRemark", sJobRemark);
			strSQL += ", "+StringToSQLCMDValue("sJobType", sJobType);
			strSQL += ", "+StringToSQLCMDValue("sJobLocation", sJobLocation);
			strSQL += ", "+StringToSQLCMDValue("sJobPerson", sJobPerson);
			strSQL += ", "+DateTimeToSQLCMDValue("dtJobStart", dtJobStart);
			strSQL += ", "+DateTimeToSQLCMDValue("dtJobEnd", dtJobEnd);
			strSQL += ", "+DoubleToSQLCMDValue("nJobAmount", nJobAmount);
			strSQL += ", "+DoubleToSQLCMDValue("nJobCost", nJobCost);
			strSQL += ", "+DoubleToSQLCMDValue("nJobPercent", nJobPercent);
			strSQL += ", "+BoolToSQLCMDValue("isJobComplete", isJobComplete);
			strSQL += ", "+StringToSQLCMDValue("sInsert_id", sInsert_id);
			strSQL += ", "+DateTimeToSQLCMDValue("dtInsert_dt", dtInsert_dt);
			strSQL += ", "+StringToSQLCMDValue("sLastUpdate_id", sLastUpdate_id);
			strSQL += ", "+DateTimeToSQLCMDValue("dtLastUpdate_dt", dtLastUpdate_dt);
			strSQL += ", "+Int16ToSQLCMDValue("iConcurrency_id", iConcurrency_id);
			strSQL += ")";
			return strSQL;
		}
		
		public override string UpdateSQL()
		{
			// Increments before the SET list is built, so a row read with iConcurrency_id 3 is
			// written back as 4, and the object now holds 4.
			iConcurrency_id += 1;
			string strSQL = "UPDATE jalrabexJob SET ";
			strSQL += "sJobCode = "+StringToSQLCMDValue("sJobCode", sJobCode) + ", ";
			strSQL += "sJobDescription = "+StringToSQLCMDValue("sJobDescription", sJobDescription) + ", ";
			strSQL += "sJobRemark = "+StringToSQLCMDValue("sJobRemark", sJobRemark) + ", ";
			strSQL += "sJobType = "+StringToSQLCMDValue("sJobType", sJobType) + ", ";
			strSQL += "sJobLocation = "+StringToSQLCMDValue("sJobLocation", sJobLocation) + ", ";
			strSQL += "sJobPerson = "+StringToSQLCMDValue("sJobPerson", sJobPerson) + ", ";
			strSQL += "dtJobStart = "+DateTimeToSQLCMDValue("dtJobStart", dtJobStart) + ", ";
			strSQL += "dtJobEnd = "+DateTimeToSQLCMDValue("dtJobEnd", dtJobEnd) + ", ";
			strSQL += "nJobAmount = "+DoubleToSQLCMDValue("nJobAmount", nJobAmount) + ", ";
			strSQL += "nJobCost = "+DoubleToSQLCMDValue("nJobCost", nJobCost) + ", ";
			strSQL += "nJobPercent = "+DoubleToSQLCMDValue("nJobPercent", nJobPercent) + ", ";
			strSQL += "isJobComplete = "+BoolToSQLCMDValue("isJobComplete", isJobComplete) + ", ";
			strSQL += "sInsert_id = "+StringToSQLCMDValue("sInsert_id", sInsert_id) + ", ";
			strSQL += "dtInsert_dt = "+DateTimeToSQLCMDValue("dtInsert_dt", dtInsert_dt) + ", ";
			strSQL += "sLastUpdate_id = "+StringToSQLCMDValue("sLastUpdate_id", sLastUpdate_id) + ", ";
			strSQL += "dtLastUpdate_dt = "+DateTimeToSQLCMDValue("dtLastUpdate_dt", dtLastUpdate_dt) + ", ";
			strSQL += "iConcurrency_id = "+Int16ToSQLCMDValue("iConcurrency_id", iConcurrency_id) + ", ";
			// Every SET item ends with ", ", so the last two characters are cut before the WHERE
			// clause is appended. The primary key is never part of the SET list.
			strSQL = strSQL.Substring(0, strSQL.Length-2) + WhereFilterGet();
			return strSQL;
		}
		
		public override string DeleteSQL()
		{
			string strSQL = "DELETE FROM jalrabexJob ";
			strSQL += WhereFilterGet();
			return strSQL;
		}
		
		/// <summary>
		/// Builds the WHERE text from the current filter and the current property values. The
		/// sJobCode value passes through ConvertStringForSQL and is wrapped in single quotes;
		/// iJob_id is appended as a bare number.
		/// </summary>
		public string WhereFilterGet()
		{
			switch (m_WhereFilter)
			{
				case WhereFilters.sJobCode:
					return " WHERE sJobCode = '"+ConvertStringForSQL(sJobCode)+"'";
				case WhereFilters.PK_jalrabexJob:
					return " WHERE iJob_id = " + iJob_id;
				case WhereFilters.IX_jalrabexJob:
					return " WHERE sJobCode = '"+ConvertStringForSQL(sJobCode)+"'";
				case WhereFilters.VALNOLIAWhereCustom:
					return " " + VALNOLIAWhereCustom;
				case WhereFilters.PrimaryKey:
					return " WHERE iJob_id = " + iJob_id;
				case WhereFilters.None:
					return "";
				// An unrecognized filter value yields a condition that is never true, so selects
				// return no rows and updates or deletes affect none.
				default:
					return " WHERE 0 = 1";
			}
		}
		
		public string OrderByFilterGet()
		{
			switch (m_OrderByFilter)
			{
				case OrderByFilters.sJobCode:
					return " ORDER BY sJobCode";
				case OrderByFilters.VALNOLIAOrderByCustom:
					// Custom order text is appended directly after ORDER BY, so it should contain
					// only the sort list.
					return " ORDER BY " + VALNOLIAOrderByCustom;
				case OrderByFilters.None:
					return "";
			}
			return "";
		}
		
		/// <summary>
		/// Returns the row count captured by the last Open or LoadByPK, not a fresh count.
		/// </summary>
		public int RowCount()
		{
			return m_TotalRows;
		}
		
		private void FillProperties()
		{
			// Resets null state first, then assigns the backing fields directly, so the property
			// setters' FieldToNull and FieldToNotNull calls do not run during the load.
			AllFieldToNull();
			m_iJob_id = FieldToInt32("iJob_id");
			m_sJobCode = FieldToString("sJobCode");
			m_sJobDescription = FieldToString("sJobDescription");
			m_sJobRemark = FieldToString("sJobRemark");
			m_sJobType = FieldToString("sJobType");
			m_sJobLocation = FieldToString("sJobLocation");
			m_sJobPerson = FieldToString("sJobPerson");
			m_dtJobStart = FieldToDateTime("dtJobStart");
			m_dtJobEnd = FieldToDateTime("dtJobEnd");
			m_nJobAmount = FieldToDouble("nJobAmount");
			m_nJobCost = FieldToDouble("nJobCost");
			m_nJobPercent = FieldToDouble("nJobPercent");
			m_isJobComplete = FieldToBool("isJobComplete");
			m_sInsert_id = FieldToString("sInsert_id");
			m_dtInsert_dt = FieldToDateTime("dtInsert_dt");
			m_sLastUpdate_id = FieldToString("sLastUpdate_id");
			m_dtLastUpdate_dt = FieldToDateTime("dtLastUpdate_dt");
			m_iConcurrency_id = FieldToInt16("iConcurrency_id");
		}
		
		/// <summary>
		/// iJob_id is written as an attribute and every other column as a child element, the layout
		/// LoadFromXML reads back. Numbers and bools are written with ToString in the current
		/// culture.
		/// </summary>
		public void SaveAsXML(System.Xml.XmlWriter xmlw)
		{
			xmlw.WriteStartElement("Job");
			xmlw.WriteAttributeString("iJob_id", m_iJob_id.ToString());
			xmlw.WriteElementString("sJobCode", m_sJobCode);
			xmlw.WriteElementString("sJobDescription", m_sJobDescription);
			xmlw.WriteElementString("sJobRemark", m_sJobRemark);
			xmlw.WriteElementString("sJobType", m_sJobType);
			xmlw.WriteElementString("sJobLocation", m_sJobLocation);
			xmlw.WriteElementString("sJobPerson", m_sJobPerson);
			xmlw.WriteElementString("dtJobStart", m_dtJobStart);
			xmlw.WriteElementString("dtJobEnd", m_dtJobEnd);
			xmlw.WriteElementString("nJobAmount", m_nJobAmount.ToString());
			xmlw.WriteElementString("nJobCost", m_nJobCost.ToString());
			xmlw.WriteElementString("nJobPercent", m_nJobPercent.ToString());
			xmlw.WriteElementString("isJobComplete", m_isJobComplete.ToString());
			xmlw.WriteElementString("sInsert_id", m_sInsert_id);
			xmlw.WriteElementString("dtInsert_dt", m_dtInsert_dt);
			xmlw.WriteElementString("sLastUpdate_id", m_sLastUpdate_id);
			xmlw.WriteElementString("dtLastUpdate_dt", m_dtLastUpdate_dt);
			xmlw.WriteElementString("iConcurrency_id", m_iConcurrency_id.ToString());
			xmlw.WriteEndElement();
		}

		/// <summary>
		/// Assigns through the properties, so each setter records null state. A missing child
		/// element makes the indexer return null, and the InnerText access then throws; Convert
		/// parses the numbers in the current culture.
		/// </summary>
		public void LoadFromXML(XmlNode xmlData)
		{
			iJob_id = ConvertToInt32(xmlData.Attributes["iJob_id"].Value);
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
			sInsert_id = xmlData["sInsert_id"].InnerText;
			dtInsert_dt = xmlData["dtInsert_dt"].InnerText;
			sLastUpdate_id = xmlData["sLastUpdate_id"].InnerText;
			dtLastUpdate_dt = xmlData["dtLastUpdate_dt"].InnerText;
			iConcurrency_id = Convert.ToInt16(xmlData["iConcurrency_id"].InnerText);
		}
		
		/// <summary>
		/// The next key is one above the current maximum: MAX 41 gives 42.
		/// </summary>
		public int GetNewPrimaryKey()
		{
			string strSQL = "SELECT MAX(iJob_id) FROM jalrabexJob";
			return ConvertToInt32(VALNOLIAUtility.ExecuteScalar(strSQL, Connection)) + 1;
		}
		
		/// <summary>
		/// Same computation as GetNewPrimaryKey, but the scalar query runs through the transaction
		/// cast to IDbTransaction.
		/// </summary>
		private int GetNewPrimaryKey(SqlTransaction tr)
		{
			string strSQL = "SELECT MAX(iJob_id) FROM jalrabexJob";
			return ConvertToInt32(VALNOLIAUtility.ExecuteScalar(strSQL, (IDbTransaction)tr)) + 1;
		}
	}
}
