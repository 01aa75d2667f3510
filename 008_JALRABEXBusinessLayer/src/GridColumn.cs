/*
 * Maps rows of the jalrabexGridColumn table to an object and back. GridColumn adds static builders
 * for the table and its foreign keys. GridColumnDCSchema exposes column names and text lengths.
 * GridColumnDC holds one row's values and builds the SELECT, INSERT, UPDATE and DELETE text. The
 * SelectFilter, WhereFilter and OrderByFilter properties are state shared by every statement
 * builder, so a caller sets the filter and the matching field values before Open, Delete or the
 * SQL methods; the ByPK methods set the filter themselves. Rows are read singly by key, or by Open
 * followed by repeated Read calls, and can also be written to and loaded from XML.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Xml;

namespace JALRABEX.BusinessLayer
{
	# region GridColumn

	/// <summary>
	/// Adds table and foreign-key creation to the row class for jalrabexGridColumn.
	/// </summary>
	public class GridColumn: GridColumnDC
	{
		public GridColumn(): base()
		{
		}

		public GridColumn(SqlConnection cn): base(cn)
		{
		}

		#region CreateTable
		/// <summary>
		/// Runs the text from CreateTableSQL on the given connection; CreateForeignKey can only
		/// succeed after this and after the referenced tables exist.
		/// </summary>
		public static void CreateTable(SqlConnection cn)
		{
			VALNOLIAUtility.ExecuteNonQuery(CreateTableSQL(), cn);
		}
		/// <summary>
		/// Builds the DDL one column clause at a time. The last column has no trailing comma
		/// because the key clause starts with its own ", CONSTRAINT". The nvarchar sizes match
		/// GridColumnDCSchema, e.g. nvarchar(4) and sCompanyCodeMaxLength 4.
		/// </summary>
		public static string CreateTableSQL() 
		{
			string strSQL;
			strSQL = "CREATE TABLE jalrabexGridColumn (";
			strSQL = strSQL + "[iCol_id] int NOT NULL, ";
			strSQL = strSQL + "[sCompanyCode] nvarchar(4) NOT NULL, ";
			strSQL = strSQL + "[sUserId] nvarchar(50) NOT NULL, ";
			strSQL = strSQL + "[sDocuName] nvarchar(50) NOT NULL, ";
			strSQL = strSQL + "[sColName] nvarchar(50) NOT NULL, ";
			strSQL = strSQL + "[iColOrder] int NOT NULL, ";
			strSQL = strSQL + "[iColWidth] int NOT NULL, ";
			strSQL = strSQL + "[iDropDownWidth] int NOT NULL, ";
			strSQL = strSQL + "[sDropDownType] nvarchar(1) NULL, ";
			strSQL = strSQL + "[sInsert_id] nvarchar(50) NULL, ";
			strSQL = strSQL + "[dtInsert_dt] datetime NULL, ";
			strSQL = strSQL + "[sLastUpdate_id] nvarchar(50) NULL, ";
			strSQL = strSQL + "[dtLastUpdate_dt] datetime NULL, ";
			strSQL = strSQL + "[iConcurrency_id] smallint NULL ";
			// The key constraint is named PK_jalrabexColumn, the same name the WhereFilters enum
			// uses, not a name built from the table name.
			strSQL = strSQL + ", CONSTRAINT PK_jalrabexColumn PRIMARY KEY (";
			strSQL = strSQL + "iCol_id ";
			strSQL = strSQL + ") ";
			strSQL = strSQL + ")";
			return strSQL;
		}
		#endregion

		#region CreateForeignKey
		/// <summary>
		/// Executes the statements in list order, company then user; if one throws, the ones after
		/// it do not run.
		/// </summary>
		public static void CreateForeignKey(SqlConnection cn)
		{
			System.Collections.Generic.List<string> SQLList = CreateForeignKeySQL();	
			foreach(string strSQL in SQLList) 
			{
				VALNOLIAUtility.ExecuteNonQuery(strSQL, cn);
			}
		}
		public static System.Collections.Generic.List<string> CreateForeignKeySQL()
		{
			System.Collections.Generic.List<string> SQLList = new System.Collections.Generic.List<string>();
			string strSQL;
			// The referenced jalrabexCompany and jalrabexUser tables must exist before these
			// statements run.
			strSQL = "ALTER TABLE jalrabexGridColumn ADD CONSTRAINT FK_jalrabexGridColumn_jalrabexCompany FOREIGN KEY(";
			strSQL = strSQL + "sCompanyCode ";
			strSQL = strSQL + ") REFERENCES jalrabexCompany (";
			strSQL = strSQL + "sCompanyCode ";
			strSQL = strSQL + ")";
			SQLList.Add(strSQL);
			strSQL = "ALTER TABLE jalrabexGridColumn ADD CONSTRAINT FK_jalrabexGridColumn_jalrabexUser FOREIGN KEY(";
			strSQL = strSQL + "sUserId ";
			strSQL = strSQL + ") REFERENCES jalrabexUser (";
			strSQL = strSQL + "sUserId ";
			strSQL = strSQL + ")";
			SQLList.Add(strSQL);
			return SQLList;
		}
		#endregion
	}
	#endregion

	# region GridColumnDCSchema

	/// <summary>
	/// Static lookup of the jalrabexGridColumn column names and sizes, so callers can refer to
	/// columns without literal strings.
	/// </summary>
	public class GridColumnDCSchema 
	{
		# region Property

		public static string iCol_id
		{
			get { return "iCol_id"; } 
		}
		public static string sCompanyCode
		{
			get { return "sCompanyCode"; } 
		}
		public static string sUserId
		{
			get { return "sUserId"; } 
		}
		public static string sDocuName
		{
			get { return "sDocuName"; } 
		}
		public static string sColName
		{
			get { return "sColName"; } 
		}
		public static string iColOrder
		{
			get { return "iColOrder"; } 
		}
		public static string iColWidth
		{
			get { return "iColWidth"; } 
		}
		public static string iDropDownWidth
		{
			get { return "iDropDownWidth"; } 
		}
		public static string sDropDownType
		{
			get { return "sDropDownType"; } 
		}
		public static string sInsert_id
		{
			get { return "sInsert_id"; } 
		}
		public static string dtInsert_dt
		{
			get { return "dtInsert_dt"; } 
		}
		public static string sLastUpdate_id
		{
			get { return "sLastUpdate_id"; } 
		}
		public static string dtLastUpdate_dt
		{
			get { return "dtLastUpdate_dt"; } 
		}
		public static string iConcurrency_id
		{
			get { return "iConcurrency_id"; } 
		}
		/// <summary>
		/// For text columns MaxLength is the nvarchar size from CreateTableSQL, and for int,
		/// smallint and datetime columns it is 0; e.g. sDropDownTypeMaxLength is 1 for nvarchar(1).
		/// </summary>
		public static int iCol_idMaxLength
		{
			get { return 0; } 
		}
		public static int sCompanyCodeMaxLength
		{
			get { return 4; } 
		}
		public static int sUserIdMaxLength
		{
			get { return 50; } 
		}
		public static int sDocuNameMaxLength
		{
			get { return 50; } 
		}
		public static int sColNameMaxLength
		{
			get { return 50; } 
		}
		public static int iColOrderMaxLength
		{
			get { return 0; } 
		}
		public static int iColWidthMaxLength
		{
			get { return 0; } 
		}
		public static int iDropDownWidthMaxLength
		{
			get { return 0; } 
		}
		public static int sDropDownTypeMaxLength
		{
			get { return 1; } 
		}
		public static int sInsert_idMaxLength
		{
			get { return 50; } 
		}
		public static int dtInsert_dtMaxLength
		{
			get { return 0; } 
		}
		public static int sLastUpdate_idMaxLength
		{
			get { return 50; } 
		}
		public static int dtLastUpdate_dtMaxLength
		{
			get { return 0; } 
		}
		public static int iConcurrency_idMaxLength
		{
			get { return 0; } 
		}
		# endregion
	}
	# endregion

	# region GridColumnDC

	/// <summary>
	/// Holds one row's field values plus the filter state used to build SQL. Members not declared
	/// here, such as Connection, m_DataSet, m_TotalRows, iDataTableIndex, PKFields and the
	/// ...SQLCMDValue and FieldTo... helpers, come from ISCDDC.
	/// </summary>
	public class GridColumnDC: ISCDDC
		{
		# region Constructor
		public GridColumnDC()
		{
			// Declares iCol_id as the only key column through the inherited PKFields array.
			PKFields = new string[1];
			PKFields[0] = "iCol_id";
		}

		/// <summary>
		/// Chains to the parameterless constructor first, so PKFields is set before the connection
		/// is stored.
		/// </summary>
		public GridColumnDC(SqlConnection cn): this()
		{
			Connection = cn;
		}
		# endregion	

		# region Enums and Properties

		public enum SelectFilters
		{
			All = 0,
			ISCDSelectCustom = 255
		}
		private SelectFilters m_SelectFilter;
		public SelectFilters SelectFilter
		{
			set {m_SelectFilter = value; }
			get	{return m_SelectFilter; }
		}
		/// <summary>
		/// Each value selects one clause in WhereFilterGet; the FK_ and PK_ names match constraint
		/// names in the DDL. A value outside this list produces a clause that matches no rows.
		/// </summary>
		public enum WhereFilters
		{
			None = 0,
			sCompanyCode = 1,
			FK_jalrabexGridColumn_jalrabexCompany = 2,
			FK_jalrabexGridColumn_jalrabexUser = 3,
			PK_jalrabexColumn = 4,
			ISCDWhereCustom = 255,
			PrimaryKey = 256
		}
		private WhereFilters m_WhereFilter;
		public WhereFilters WhereFilter
		{
			set {m_WhereFilter = value; }
			get	{return m_WhereFilter; }
		}
		public enum OrderByFilters
		{
			None = 0,
			sCompanyCode = 1,
			ISCDOrderByCustom = 255
		}
		private OrderByFilters m_OrderByFilter;
		public OrderByFilters OrderByFilter
		{
			set {m_OrderByFilter = value; }
			get	{return m_OrderByFilter; }
		}

		/// <summary>
		/// When true, which is the default, InsertSQL replaces iCol_id with the generated key; set
		/// it to false to insert with an iCol_id the caller assigned.
		/// </summary>
		private bool m_PKGenerate = true;
		public bool PKGenerate
		{
			set {m_PKGenerate = value; }
			get	{return m_PKGenerate; }
		}


		private int m_iCol_id;
		/// <summary>
		/// Unlike the other column setters, this one makes no FieldToNotNull call.
		/// </summary>
		public int iCol_id
		{
			set 
			{
				m_iCol_id = value;
			}
			get
			{
				return m_iCol_id;
			}
		}
		public string TableName
		{
			get {return "jalrabexGridColumn"; }
		}
		/// <summary>
		/// Text fields start as empty strings, while the audit fields further down start as null.
		/// </summary>
		private string m_sCompanyCode = "";
		public string sCompanyCode
		{
			set 
			{
				m_sCompanyCode = value;
				FieldToNotNull("sCompanyCode"); 
			}
			get
			{
				return m_sCompanyCode;
			}
		}
		private string m_sUserId = "";
		public string sUserId
		{
			set 
			{
				m_sUserId = value;
				FieldToNotNull("sUserId"); 
			}
			get
			{
				return m_sUserId;
			}
		}
		private string m_sDocuName = "";
		public string sDocuName
		{
			set 
			{
				m_sDocuName = value;
				FieldToNotNull("sDocuName"); 
			}
			get
			{
				return m_sDocuName;
			}
		}
		private string m_sColName = "";
		public string sColName
		{
			set 
			{
				m_sColName = value;
				FieldToNotNull("sColName"); 
			}
			get
			{
				return m_sColName;
			}
		}
		private int m_iColOrder;
		public int iColOrder
		{
			set 
			{
				m_iColOrder = value;
				FieldToNotNull("iColOrder"); 
			}
			get
			{
				return m_iColOrder;
			}
		}
		private int m_iColWidth;
		public int iColWidth
		{
			set 
			{
				m_iColWidth = value;
				FieldToNotNull("iColWidth"); 
			}
			get
			{
				return m_iColWidth;
			}
		}
		private int m_iDropDownWidth;
		public int iDropDownWidth
		{
			set 
			{
				m_iDropDownWidth = value;
				FieldToNotNull("iDropDownWidth"); 
			}
			get
			{
				return m_iDropDownWidth;
			}
		}
		private string m_sDropDownType = "";
		public string sDropDownType
		{
			set 
			{
				m_sDropDownType = value;
				// A null, empty or whitespace-only value such as "  " goes to FieldToNull instead
				// of FieldToNotNull; the raw value is still stored unchanged.
				if (value == null || value.Trim() == "")
					FieldToNull("sDropDownType"); 
				else
					FieldToNotNull("sDropDownType"); 
			}
			get
			{
				return m_sDropDownType;
			}
		}
		private string m_sInsert_id;
		public string sInsert_id
		{
			set 
			{
				m_sInsert_id = value;
				FieldToNotNull("sInsert_id"); 
			}
			get
			{
				return m_sInsert_id;
			}
		}
		/// <summary>
		/// Dates are held as strings. DateTimeToSQLCMDValue formats them when SQL is built, and
		/// FieldToDateTime fills them when a row is read.
		/// </summary>
		private string m_dtInsert_dt;
		public string dtInsert_dt
		{
			set 
			{
				m_dtInsert_dt = value;
				FieldToNotNull("dtInsert_dt"); 
			}
			get
			{
				return m_dtInsert_dt;
			}
		}
		private string m_sLastUpdate_id;
		public string sLastUpdate_id
		{
			set 
			{
				m_sLastUpdate_id = value;
				FieldToNotNull("sLastUpdate_id"); 
			}
			get
			{
				return m_sLastUpdate_id;
			}
		}
		private string m_dtLastUpdate_dt;
		public string dtLastUpdate_dt
		{
			set 
			{
				m_dtLastUpdate_dt = value;
				FieldToNotNull("dtLastUpdate_dt"); 
			}
			get
			{
				return m_dtLastUpdate_dt;
			}
		}
		/// <summary>
		/// Row version counter: InsertSQL sets it to 1 and UpdateSQL adds 1 before writing, so a
		/// row inserted and then updated twice holds 3.
		/// </summary>
		private short m_iConcurrency_id;
		public short iConcurrency_id
		{
			set 
			{
				m_iConcurrency_id = value;
				FieldToNotNull("iConcurrency_id"); 
			}
			get
			{
				return m_iConcurrency_id;
			}
		}
		# endregion

		# region Load, Insert, Update, Delete

		/// <summary>
		/// Sets the filter to PrimaryKey and stores the key, and the filter stays PrimaryKey for
		/// later calls on this object. Exactly one matching row sets the row index to 0; any other
		/// count sets it to -1 before FillProperties runs.
		/// </summary>
		public virtual void LoadByPK(int iPK)	// Primary Key
		{
			WhereFilter = WhereFilters.PrimaryKey;
			this.iCol_id = iPK;
			m_DataSet = VALNOLIAUtility.getDataSet(SelectSQL(), Connection);
			m_TotalRows = m_DataSet.Tables[0].Rows.Count;
			if (m_TotalRows == 1)
				iDataTableIndex = 0; 
			else
				iDataTableIndex = -1; 
			FillProperties();
		}
		/// <summary>
		/// InsertSQL() runs GetNewPrimaryKey on Connection, so the key lookup and the insert are
		/// two separate commands with no SqlTransaction passed.
		/// </summary>
		public virtual void Insert() 
		{
			VALNOLIAUtility.ExecuteNonQuery(InsertSQL(), Connection);
		}
		/// <summary>
		/// The SET list comes from the current field values, so load or assign them first.
		/// UpdateSQL raises iConcurrency_id on this object before the command runs, so the object
		/// keeps the raised value even if the command then throws.
		/// </summary>
		public virtual void UpdateByPK(int iPK) // Primary Key
		{
			WhereFilter = WhereFilters.PrimaryKey;
			this.iCol_id = iPK;
			VALNOLIAUtility.ExecuteNonQuery(UpdateSQL(), Connection);
		}
		public virtual void DeleteByPK(int iPK) // Primary Key
		{
			WhereFilter = WhereFilters.PrimaryKey;
			this.iCol_id = iPK;
			VALNOLIAUtility.ExecuteNonQuery(DeleteSQL(), Connection);
		}
		/// <summary>
		/// Deletes with whatever WhereFilter is currently set; with WhereFilters.None the DELETE
		/// has no WHERE clause and removes every row of the table.
		/// </summary>
		public virtual void Delete(bool isZeroRowsOK) 
		{
			VALNOLIAUtility.ExecuteNonQuery(DeleteSQL(), Connection);
		}
		/// <summary>
		/// Resets the row index to 0 and reloads with the current filters; call Read afterwards to
		/// step through the rows.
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
		/// FillProperties runs before the index moves on. With 3 rows, the first three calls return
		/// true for rows 0, 1 and 2; the fourth sees index 3 &gt; 2 and returns false.
		/// </summary>
		public Boolean Read()
		{
			if  (iDataTableIndex > m_DataSet.Tables[0].Rows.Count-1)
				return false;
			else {
				FillProperties();
				iDataTableIndex = iDataTableIndex + 1;
				return true;
				}	
		}
		/// <summary>
		/// Refreshes m_DataSet with the current filters but leaves m_TotalRows and the row index as
		/// they were, so RowCount still reports the last Open or LoadByPK.
		/// </summary>
		public DataSet GetDataSet() 
		{
			m_DataSet = VALNOLIAUtility.getDataSet(SelectSQL(), Connection);
			return m_DataSet;
		}
		# endregion

		# region Sql Satement

		/// <summary>
		/// With WhereFilter and OrderByFilter both set to sCompanyCode and a code of AB, the text
		/// is "SELECT * FROM jalrabexGridColumn  WHERE sCompanyCode = 'AB' ORDER BY sCompanyCode",
		/// with a double space from the two joined fragments.
		/// </summary>
		public override string SelectSQL()
		{
			switch (m_SelectFilter)
			{
				// A custom select returns VALNOLIASelectCustom unchanged, so the where and order-by
				// filters are not applied to it.
				case SelectFilters.ISCDSelectCustom:
					return VALNOLIASelectCustom;
			}
			return "" 
				+ "SELECT * FROM jalrabexGridColumn "
				+ WhereFilterGet()
				+ OrderByFilterGet();
		}
		/// <summary>
		/// The overloads without a key argument query the table for the next key, so building the
		/// INSERT text already reads from the database.
		/// </summary>
		public override string InsertSQL()
		{
			return InsertSQL(GetNewPrimaryKey());
		}
		public override string InsertSQL(System.Data.SqlClient.SqlTransaction tr)
		{
			return InsertSQL(GetNewPrimaryKey(tr));
		}
		/// <summary>
		/// Sets iConcurrency_id to 1 through its setter, then takes iNextID as the key only when
		/// PKGenerate is true. The key goes in as a bare number, and every other value goes through
		/// a typed helper that also receives the column name.
		/// </summary>
		public override string InsertSQL(int iNextID)
		{
			iConcurrency_id = 1;
			if (m_PKGenerate)
				m_iCol_id = iNextID;
			string strSQL = "" 
				+ "INSERT INTO jalrabexGridColumn (iCol_id"
				+ ", sCompanyCode"
				+ ", sUserId"
				+ ", sDocuName"
				+ ", sColName"
				+ ", iColOrder"
				+ ", iColWidth"
				+ ", iDropDownWidth"
				+ ", sDropDownType"
				+ ", sInsert_id"
				+ ", dtInsert_dt"
				+ ", sLastUpdate_id"
				+ ", dtLastUpdate_dt"
				+ ", iConcurrency_id"
				+ ") VALUES ("
				+ m_iCol_id
				+ ", " + StringToSQLCMDValue("sCompanyCode", sCompanyCode)
				+ ", " + StringToSQLCMDValue("sUserId", sUserId)
				+ ", " + StringToSQLCMDValue("sDocuName", sDocuName)
				+ ", " + StringToSQLCMDValue("sColName", sColName)
				+ ", " + Int32ToSQLCMDValue("iColOrder", iColOrder)
				+ ", " + Int32ToSQLCMDValue("iColWidth", iColWidth)
				+ ", " + Int32ToSQLCMDValue("iDropDownWidth", iDropDownWidth)
				+ ", " + StringToSQLCMDValue("sDropDownType", sDropDownType)
				+ ", " + StringToSQLCMDValue("sInsert_id", sInsert_id)
				+ ", " + DateTimeToSQLCMDValue("dtInsert_dt", dtInsert_dt)
				+ ", " + StringToSQLCMDValue("sLastUpdate_id", sLastUpdate_id)
				+ ", " + DateTimeToSQLCMDValue("dtLastUpdate_dt", dtLastUpdate_dt)
				+ ", " + Int16ToSQLCMDValue("iConcurrency_id", iConcurrency_id)
				+ ")";
			return strSQL;
		}
		/// <summary>
		/// Raises iConcurrency_id first so that the new value goes into the SET list, e.g. 4 is
		/// written as 5. Every column except iCol_id is set.
		/// </summary>
		public override string UpdateSQL()
		{
			iConcurrency_id += 1;
			string strSQL = "" 
				+ "UPDATE jalrabexGridColumn SET "
				+ "sCompanyCode = " + StringToSQLCMDValue("sCompanyCode", sCompanyCode) + ", "
				+ "sUserId = " + StringToSQLCMDValue("sUserId", sUserId) + ", "
				+ "sDocuName = " + StringToSQLCMDValue("sDocuName", sDocuName) + ", "
				+ "sColName = " + StringToSQLCMDValue("sColName", sColName) + ", "
				+ "iColOrder = " + Int32ToSQLCMDValue("iColOrder", iColOrder) + ", "
				+ "iColWidth = " + Int32ToSQLCMDValue("iColWidth", iColWidth) + ", "
				+ "iDropDownWidth = " + Int32ToSQLCMDValue("iDropDownWidth", iDropDownWidth) + ", "
				+ "sDropDownType = " + StringToSQLCMDValue("sDropDownType", sDropDownType) + ", "
				+ "sInsert_id = " + StringToSQLCMDValue("sInsert_id", sInsert_id) + ", "
				+ "dtInsert_dt = " + DateTimeToSQLCMDValue("dtInsert_dt", dtInsert_dt) + ", "
				+ "sLastUpdate_id = " + StringToSQLCMDValue("sLastUpdate_id", sLastUpdate_id) + ", "
				+ "dtLastUpdate_dt = " + DateTimeToSQLCMDValue("dtLastUpdate_dt", dtLastUpdate_dt) + ", "
				+ "iConcurrency_id = " + Int16ToSQLCMDValue("iConcurrency_id", iConcurrency_id) + ", ";
			// Cuts the trailing ", " left after the last SET item, so the WHERE text follows the
			// final value directly.
			strSQL = strSQL.Substring(0, strSQL.Length-2) + WhereFilterGet();
			return strSQL;
		}
		/// <summary>
		/// Uses the same WHERE builder as UPDATE and SELECT, so WhereFilter alone decides which
		/// rows are removed.
		/// </summary>
		public override string DeleteSQL()
		{
			string strSQL = "" 
				+ "DELETE FROM jalrabexGridColumn "
				+ WhereFilterGet();
			return strSQL;
		}
		/// <summary>
		/// Each clause starts with a space so it can follow the table name. String keys are quoted
		/// after ConvertStringForSQL, while iCol_id is written as a bare number.
		/// </summary>
		public string WhereFilterGet()
		{
			switch (m_WhereFilter)
			{
				// sCompanyCode and the company foreign-key filter produce the same condition, and
				// PK_jalrabexColumn and PrimaryKey produce the same condition.
				case WhereFilters.sCompanyCode:
					return ""
						+ " WHERE sCompanyCode = " + "'" + ConvertStringForSQL(sCompanyCode) + "'";
				case WhereFilters.FK_jalrabexGridColumn_jalrabexCompany:
					return ""
						+ " WHERE sCompanyCode = " + "'" + ConvertStringForSQL(sCompanyCode) + "'";
				case WhereFilters.FK_jalrabexGridColumn_jalrabexUser:
					return ""
						+ " WHERE sUserId = " + "'" + ConvertStringForSQL(sUserId) + "'";
				case WhereFilters.PK_jalrabexColumn:
					return ""
						+ " WHERE iCol_id = " + iCol_id;
				case WhereFilters.ISCDWhereCustom:
					// Only a space is added, so the custom text must bring its own WHERE keyword,
					// unlike the custom ORDER BY, which gets the keyword prepended.
					return " " + VALNOLIAWhereCustom;
				case WhereFilters.PrimaryKey:
					return ""
						+ " WHERE iCol_id = " + iCol_id;
				case WhereFilters.None:
					return "";
			}
			// Any value not listed, such as an integer cast to the enum, yields a condition that
			// is never true, so SELECT returns nothing and UPDATE or DELETE change no rows.
			return " WHERE 0 = 1";
		}
		/// <summary>
		/// None and unlisted values give no ordering; the custom case prepends " ORDER BY " to
		/// VALNOLIAOrderByCustom.
		/// </summary>
		public string OrderByFilterGet()
		{
			switch (m_OrderByFilter)
			{
				case OrderByFilters.None:
					break;
				case OrderByFilters.sCompanyCode :
					return " ORDER BY sCompanyCode";
				case OrderByFilters.ISCDOrderByCustom:
					return " ORDER BY " + VALNOLIAOrderByCustom;
			}
			return "";
		}
		# endregion

		# region Public Member

		/// <summary>
		/// Count stored by the last Open or LoadByPK, not a fresh count from the table.
		/// </summary>
		public int RowCount() 
		{
			return m_TotalRows;
		}
		# endregion

		# region Private and Protected Member

		/// <summary>
		/// Calls AllFieldToNull first, then assigns the backing fields directly, so no setter and
		/// none of their FieldToNotNull calls run while a row is loaded.
		/// </summary>
		private void FillProperties()
		{
			AllFieldToNull();
			m_iCol_id = FieldToInt32("iCol_id");
			m_sCompanyCode = FieldToString("sCompanyCode");
			m_sUserId = FieldToString("sUserId");
			m_sDocuName = FieldToString("sDocuName");
			m_sColName = FieldToString("sColName");
			m_iColOrder = FieldToInt32("iColOrder");
			m_iColWidth = FieldToInt32("iColWidth");
			m_iDropDownWidth = FieldToInt32("iDropDownWidth");
			m_sDropDownType = FieldToString("sDropDownType");
			m_sInsert_id = FieldToString("sInsert_id");
			m_dtInsert_dt = FieldToDateTime("dtInsert_dt");
			m_sLastUpdate_id = FieldToString("sLastUpdate_id");
			m_dtLastUpdate_dt = FieldToDateTime("dtLastUpdate_dt");
			m_iConcurrency_id = FieldToInt16("iConcurrency_id");
		}
		# endregion

		# region XML and New PK
		/// <summary>
		/// Writes one GridColumn element with iCol_id as an attribute and every other field as a
		/// child element in column order; LoadFromXML reads the same shape back.
		/// </summary>
		public void SaveAsXML(XmlWriter xmlw)
		{
			xmlw.WriteStartElement("GridColumn");	
			xmlw.WriteAttributeString("iCol_id", m_iCol_id.ToString());
			xmlw.WriteElementString("sCompanyCode", m_sCompanyCode);
			xmlw.WriteElementString("sUserId", m_sUserId);
			xmlw.WriteElementString("sDocuName", m_sDocuName);
			xmlw.WriteElementString("sColName", m_sColName);
			xmlw.WriteElementString("iColOrder", m_iColOrder.ToString());
			xmlw.WriteElementString("iColWidth", m_iColWidth.ToString());
			xmlw.WriteElementString("iDropDownWidth", m_iDropDownWidth.ToString());
			xmlw.WriteElementString("sDropDownType", m_sDropDownType);
			xmlw.WriteElementString("sInsert_id", m_sInsert_id);
			xmlw.WriteElementString("dtInsert_dt", m_dtInsert_dt);
			xmlw.WriteElementString("sLastUpdate_id", m_sLastUpdate_id);
			xmlw.WriteElementString("dtLastUpdate_dt", m_dtLastUpdate_dt);
			xmlw.WriteElementString("iConcurrency_id", m_iConcurrency_id.ToString());
			xmlw.WriteEndElement();
		}
		/// <summary>
		/// Assigns through the public setters, so each FieldToNotNull or FieldToNull call runs as
		/// if the value were set by hand. A missing child element makes the XmlNode indexer return
		/// null, and the InnerText access then throws.
		/// </summary>
		public void LoadFromXML(XmlNode xmlData)
		{
			iCol_id = ConvertToInt32(xmlData.Attributes["iCol_id"].Value.ToString());
			sCompanyCode = xmlData["sCompanyCode"].InnerText;
			sUserId = xmlData["sUserId"].InnerText;
			sDocuName = xmlData["sDocuName"].InnerText;
			sColName = xmlData["sColName"].InnerText;
			iColOrder = ConvertToInt32(xmlData["iColOrder"].InnerText);
			iColWidth = ConvertToInt32(xmlData["iColWidth"].InnerText);
			iDropDownWidth = ConvertToInt32(xmlData["iDropDownWidth"].InnerText);
			sDropDownType = xmlData["sDropDownType"].InnerText;
			sInsert_id = xmlData["sInsert_id"].InnerText;
			dtInsert_dt = xmlData["dtInsert_dt"].InnerText;
			sLastUpdate_id = xmlData["sLastUpdate_id"].InnerText;
			dtLastUpdate_dt = xmlData["dtLastUpdate_dt"].InnerText;
			iConcurrency_id = Convert.ToInt16(xmlData["iConcurrency_id"].InnerText);
		}
		/// <summary>
		/// Returns one more than the current highest iCol_id, e.g. 41 gives 42. The value is read
		/// in a separate command from the insert that uses it.
		/// </summary>
		public int GetNewPrimaryKey()
		{
			string strSQL = "SELECT MAX(iCol_id) FROM jalrabexGridColumn";
			return ConvertToInt32(VALNOLIAUtility.ExecuteScalar(strSQL, Connection)) + 1;
		}
		/// <summary>
		/// Same lookup, run through the given transaction; InsertSQL(SqlTransaction) uses it.
		/// </summary>
		private int GetNewPrimaryKey(SqlTransaction tr)
		{
			string strSQL = "SELECT MAX(iCol_id) FROM jalrabexGridColumn";
			return ConvertToInt32(VALNOLIAUtility.ExecuteScalar(strSQL, tr)) + 1;
		}
		# endregion
	}
	# endregion
}
