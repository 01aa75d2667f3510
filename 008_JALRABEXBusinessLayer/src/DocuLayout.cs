/*
 * Maps the jalrabexDocuLayout SQL Server table to an object that builds its own SQL text, either
 * creating the table and its company foreign key or reading and writing rows by primary key, by
 * filter or through a forward-only cursor. DocuLayoutDC holds one row's values in private fields
 * and keeps the selected WHERE, ORDER BY and SELECT filters as state. Each statement is assembled
 * from that state when it is built, so the filters must be set before calling SelectSQL, UpdateSQL
 * or DeleteSQL. DocuLayoutDCSchema repeats the column names and sizes declared in the CREATE TABLE
 * text, and the XML methods write and read those same names.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Xml;


namespace JALRABEX.BusinessLayer
{
	/// <summary>
	/// Adds static helpers that create the table and its foreign key on a given connection;
	/// instances get all row behaviour from DocuLayoutDC.
	/// </summary>
	public class DocuLayout : DocuLayoutDC
	{
		public DocuLayout()
		{
		}
		public DocuLayout(SqlConnection cn): base(cn)
		{
		}
		/// <summary>
		/// Runs the statement from CreateTableSQL; the foreign key is added separately by
		/// CreateForeignKey, which needs this table to exist first.
		/// </summary>
		public static void CreateTable(SqlConnection cn)
		{
			VALNOLIAUtility.ExecuteNonQuery(CreateTableSQL(), cn);
		}
		/// <summary>
		/// Builds the CREATE TABLE text. iLayout_id is the primary key, and the UNIQUE constraint
		/// stops two rows from sharing the same company, document type and layout code; the
		/// IX_DocuLayout WHERE filter looks up exactly that triple.
		/// </summary>
		public static string CreateTableSQL()
		{
			string s;

			s =  "CREATE TABLE jalrabexDocuLayout (";
			s += "[iLayout_id] int NOT NULL";
			s += ", [sCompanyCode] nvarchar(4) NOT NULL";
			s += ", [sDocuType] nvarchar(5) NOT NULL";
			s += ", [sLayoutCode] nvarchar(20) NOT NULL";
			s += ", [sLayoutType] nvarchar(20) NULL";
			s += ", [sLayoutName] nvarchar(100) NULL";
			s += ", [sLayoutBody] nvarchar(100) NULL";
			s += ", [sLayoutMetaHeader] ntext NULL";
			s += ", [sLayoutMetaFooter] ntext NULL";
			s += ", [sLayoutMetaBody] ntext NULL";
			s += ", [sLayoutDocument] ntext NULL";
			s += ", [sLayoutImage1] nvarchar(50) NULL";
			s += ", [sLayoutImage2] nvarchar(50) NULL";
			s += ", [sLayoutImage3] nvarchar(50) NULL";
			s += ", [sLayoutImage4] nvarchar(50) NULL";
			s += ", [isLayoutHide] bit NULL";
			s += ", [sInsert_id] nvarchar(50) NULL";
			s += ", [dtInsert_dt] datetime NULL";
			s += ", [sLastUpdate_id] nvarchar(50) NULL";
			s += ", [dtLastUpdate_dt] datetime NULL";
			// The four ntext columns have no length, which is why DocuLayoutDCSchema reports -1
			// for them.
			s += ", [iConcurrency_id] smallint NULL ";
			
			s += ", CONSTRAINT PK_DocuLayout PRIMARY KEY (";
			s += "iLayout_id ";
			s +=  ") ";
			s += ", CONSTRAINT IX_DocuLayout UNIQUE (";
			s += "sCompanyCode" + ", ";
			s += "sDocuType" + ", ";
			s += "sLayoutCode ";
			s +=  ") ";
			s +=  ")";
			return s;
		}
		/// <summary>
		/// Runs each statement from CreateForeignKeySQL in list order on the same connection; the
		/// list currently holds one statement.
		/// </summary>
		public static void CreateForeignKey(SqlConnection cn)
		{
			List<string> arr;
			arr = CreateForeignKeySQL();
			foreach(string s in arr)
			{
				VALNOLIAUtility.ExecuteNonQuery(s, cn);
			}
		}
		/// <summary>
		/// The constraint needs jalrabexCompany to exist with a sCompanyCode column of a matching
		/// type, so that table must be created before this runs.
		/// </summary>
		public static List<string> CreateForeignKeySQL()
		{
			string s;
			List<string> arr = new List<string>();
			s = "ALTER TABLE jalrabexDocuLayout ADD CONSTRAINT FK_jalrabexDocuLayout_jalrabexCompany FOREIGN KEY(";
			s +=    "sCompanyCode ";
			s += ") REFERENCES jalrabexCompany (";
			s +=    "sCompanyCode ";
			s += ")";
			arr.Add(s);

			return arr;
		}
	}
	/// <summary>
	/// Exposes column names and their declared nvarchar lengths as static values, so callers can
	/// avoid hard-coded strings and check input length before saving.
	/// </summary>
	public class DocuLayoutDCSchema
	{
		public static string iLayout_id { get { return "iLayout_id"; } }
		public static string sCompanyCode { get { return "sCompanyCode"; } }
		public static string sDocuType { get { return "sDocuType"; } }
		public static string sLayoutCode { get { return "sLayoutCode"; } }
		public static string sLayoutType { get { return "sLayoutType"; } }
		public static string sLayoutName { get { return "sLayoutName"; } }
		public static string sLayoutBody { get { return "sLayoutBody"; } }
		public static string sLayoutMetaHeader { get { return "sLayoutMetaHeader"; } }
		public static string sLayoutMetaFooter { get { return "sLayoutMetaFooter"; } }
		public static string sLayoutMetaBody { get { return "sLayoutMetaBody"; } }
		public static string sLayoutDocument { get { return "sLayoutDocument"; } }
		public static string sLayoutImage1 { get { return "sLayoutImage1"; } }
		public static string sLayoutImage2 { get { return "sLayoutImage2"; } }
		public static string sLayoutImage3 { get { return "sLayoutImage3"; } }
		public static string sLayoutImage4 { get { return "sLayoutImage4"; } }
		public static string isLayoutHide { get { return "isLayoutHide"; } }
		public static string sInsert_id { get { return "sInsert_id"; } }
		public static string dtInsert_dt { get { return "dtInsert_dt"; } }
		public static string sLastUpdate_id { get { return "sLastUpdate_id"; } }
		public static string dtLastUpdate_dt { get { return "dtLastUpdate_dt"; } }
		public static string iConcurrency_id { get { return "iConcurrency_id"; } }
		/// <summary>
		/// A length of 0 marks a non-text column (int, bit, datetime, smallint); -1 marks an ntext
		/// column with no fixed limit.
		/// </summary>
		public static int iLayout_idMaxLength { get { return 0; } }
		public static int sCompanyCodeMaxLength { get { return 4; } }
		public static int sDocuTypeMaxLength { get { return 5; } }
		public static int sLayoutCodeMaxLength { get { return 20; } }
		public static int sLayoutTypeMaxLength { get { return 20; } }
		public static int sLayoutNameMaxLength { get { return 100; } }
		public static int sLayoutBodyMaxLength { get { return 100; } }
		/// <summary>
		/// -1 rather than a size because sLayoutMetaHeader is ntext in CreateTableSQL; the same
		/// holds for the next three lengths.
		/// </summary>
		public static int sLayoutMetaHeaderMaxLength { get { return -1; } }
		public static int sLayoutMetaFooterMaxLength { get { return -1; } }
		public static int sLayoutMetaBodyMaxLength { get { return -1; } }
		public static int sLayoutDocumentMaxLength { get { return -1; } }
		public static int sLayoutImage1MaxLength { get { return 50; } }
		public static int sLayoutImage2MaxLength { get { return 50; } }
		public static int sLayoutImage3MaxLength { get { return 50; } }
		public static int sLayoutImage4MaxLength { get { return 50; } }
		public static int isLayoutHideMaxLength { get { return 0; } }
		public static int sInsert_idMaxLength { get { return 50; } }
		public static int dtInsert_dtMaxLength { get { return 0; } }
		public static int sLastUpdate_idMaxLength { get { return 50; } }
		public static int dtLastUpdate_dtMaxLength { get { return 0; } }
		public static int iConcurrency_idMaxLength { get { return 0; } }
	}
	/// <summary>
	/// Holds one row of jalrabexDocuLayout plus the filter settings used to build its SQL; loaded
	/// rows live in m_DataSet and are copied into the fields by FillProperties.
	/// </summary>
	public class DocuLayoutDC : ISCDDC
	{
		/// <summary>
		/// Picks the WHERE clause built by WhereFilterGet; sCompanyCode and the FK entry give the
		/// same clause, and so do PK_DocuLayout and PrimaryKey.
		/// </summary>
		public enum WhereFilters
		{
			None=0,
			sCompanyCode = 1,
			FK_jalrabexDocuLayout_jalrabexCompany = 2,
			PK_DocuLayout = 3,
			IX_DocuLayout = 4,
			/// <summary>
			/// Custom entries make the builders use the caller-supplied text in the matching
			/// VALNOLIA*Custom member instead of a generated clause.
			/// </summary>
			VALNOLIAWhereCustom=255,
			PrimaryKey=256, 
		}
		public enum OrderByFilters
		{
			None=0,
			sCompanyCode = 1,
			VALNOLIAOrderByCustom=255
		}
		public enum SelectFilters
		{
			All=0,
			VALNOLIASelectCustom=255
		}

		/// <summary>
		/// Registers iLayout_id as the single primary-key column in the base PKFields array.
		/// </summary>
		public DocuLayoutDC()
		{
			PKFields = new String[1];
			PKFields[0] = "iLayout_id";
		}
		public DocuLayoutDC(SqlConnection cn): this()
		{
			Connection = cn;
		}
		private SelectFilters m_SelectFilter;
		public SelectFilters SelectFilter { get { return m_SelectFilter; } set { m_SelectFilter = value; } }
		private WhereFilters m_WhereFilter;
		public WhereFilters WhereFilter { get { return m_WhereFilter; } set { m_WhereFilter = value; } }
		private OrderByFilters m_OrderByFilter;
		public OrderByFilters OrderByFilter { get { return m_OrderByFilter; } set { m_OrderByFilter = value; } }
		/// <summary>
		/// When true, InsertSQL overwrites iLayout_id with the generated key; set it to false to
		/// insert with a key the caller has already assigned.
		/// </summary>
		private bool m_PKGenerate = true;
		public bool PKGenerate { get { return m_PKGenerate; } set { m_PKGenerate = value; } }
		private int m_iLayout_id;
		/// <summary>
		/// Unlike the other column setters, this one does not call FieldToNotNull.
		/// </summary>
		public int iLayout_id { get { return m_iLayout_id; } set { m_iLayout_id = value; } }
		public string TableName { get { return "jalrabexDocuLayout"; } }
		private string m_sCompanyCode = "";
		/// <summary>
		/// The three NOT NULL key columns always call FieldToNotNull, even for an empty string.
		/// </summary>
		public string sCompanyCode { get { return m_sCompanyCode; } set { m_sCompanyCode = value; FieldToNotNull("sCompanyCode"); } }
		private string m_sDocuType = "";
		public string sDocuType { get { return m_sDocuType; } set { m_sDocuType = value; FieldToNotNull("sDocuType"); } }
		private string m_sLayoutCode = "";
		public string sLayoutCode { get { return m_sLayoutCode; } set { m_sLayoutCode = value; FieldToNotNull("sLayoutCode"); } }
		private string m_sLayoutType = "";
		/// <summary>
		/// Nullable text columns call FieldToNull when the value is null, empty or only whitespace,
		/// so a value like "  " is treated the same as no value.
		/// </summary>
		public string sLayoutType { get { return m_sLayoutType; } set { m_sLayoutType = value; if (value==null||value.Trim()=="") FieldToNull("sLayoutType"); else FieldToNotNull("sLayoutType"); } }
		private string m_sLayoutName = "";
		public string sLayoutName { get { return m_sLayoutName; } set { m_sLayoutName = value; if (value==null||value.Trim()=="") FieldToNull("sLayoutName"); else FieldToNotNull("sLayoutName"); } }
		private string m_sLayoutBody = "";
		public string sLayoutBody { get { return m_sLayoutBody; } set { m_sLayoutBody = value; if (value==null||value.Trim()=="") FieldToNull("sLayoutBody"); else FieldToNotNull("sLayoutBody"); } }
		private string m_sLayoutMetaHeader = "";
		public string sLayoutMetaHeader { get { return m_sLayoutMetaHeader; } set { m_sLayoutMetaHeader = value; if (value==null||value.Trim()=="") FieldToNull("sLayoutMetaHeader"); else FieldToNotNull("sLayoutMetaHeader"); } }
		private string m_sLayoutMetaFooter = "";
		public string sLayoutMetaFooter { get { return m_sLayoutMetaFooter; } set { m_sLayoutMetaFooter = value; if (value==null||value.Trim()=="") FieldToNull("sLayoutMetaFooter"); else FieldToNotNull("sLayoutMetaFooter"); } }
		private string m_sLayoutMetaBody = "";
		public string sLayoutMetaBody { get { return m_sLayoutMetaBody; } set { m_sLayoutMetaBody = value; if (value==null||value.Trim()=="") FieldToNull("sLayoutMetaBody"); else FieldToNotNull("sLayoutMetaBody"); } }
		private string m_sLayoutDocument = "";
		public string sLayoutDocument { get { return m_sLayoutDocument; } set { m_sLayoutDocument = value; if (value==null||value.Trim()=="") FieldToNull("sLayoutDocument"); else FieldToNotNull("sLayoutDocument"); } }
		private string m_sLayoutImage1 = "";
		public string sLayoutImage1 { get { return m_sLayoutImage1; } set { m_sLayoutImage1 = value; if (value==null||value.Trim()=="") FieldToNull("sLayoutImage1"); else FieldToNotNull("sLayoutImage1"); } }
		private string m_sLayoutImage2 = "";
		public string sLayoutImage2 { get { return m_sLayoutImage2; } set { m_sLayoutImage2 = value; if (value==null||value.Trim()=="") FieldToNull("sLayoutImage2"); else FieldToNotNull("sLayoutImage2"); } }
		private string m_sLayoutImage3 = "";
		public string sLayoutImage3 { get { return m_sLayoutImage3; } set { m_sLayoutImage3 = value; if (value==null||value.Trim()=="") FieldToNull("sLayoutImage3"); else FieldToNotNull("sLayoutImage3"); } }
		private string m_sLayoutImage4 = "";
		public string sLayoutImage4 { get { return m_sLayoutImage4; } set { m_sLayoutImage4 = value; if (value==null||value.Trim()=="") FieldToNull("sLayoutImage4"); else FieldToNotNull("sLayoutImage4"); } }
		private bool m_isLayoutHide;
		public bool isLayoutHide { get { return m_isLayoutHide; } set { m_isLayoutHide = value; FieldToNotNull("isLayoutHide"); } }
		private string m_sInsert_id;
		public string sInsert_id { get { return m_sInsert_id; } set { m_sInsert_id = value; FieldToNotNull("sInsert_id"); } }
		/// <summary>
		/// Dates are kept as strings here and are turned into SQL text by DateTimeToSQLCMDValue
		/// when a statement is built.
		/// </summary>
		private string m_dtInsert_dt;
		public string dtInsert_dt { get { return m_dtInsert_dt; } set { m_dtInsert_dt = value; FieldToNotNull("dtInsert_dt"); } }
		private string m_sLastUpdate_id;
		public string sLastUpdate_id { get { return m_sLastUpdate_id; } set { m_sLastUpdate_id = value; FieldToNotNull("sLastUpdate_id"); } }
		private string m_dtLastUpdate_dt;
		public string dtLastUpdate_dt { get { return m_dtLastUpdate_dt; } set { m_dtLastUpdate_dt = value; FieldToNotNull("dtLastUpdate_dt"); } }
		private short m_iConcurrency_id;
		public short iConcurrency_id { get { return m_iConcurrency_id; } set { m_iConcurrency_id = value; FieldToNotNull("iConcurrency_id"); } }

		/// <summary>
		/// Leaves WhereFilter set to PrimaryKey after returning, so a later Update or Delete on
		/// this object also targets this key.
		/// </summary>
		public virtual void LoadByPK(int iPK)
		{
			WhereFilter = WhereFilters.PrimaryKey;
			iLayout_id = iPK;
			m_DataSet = VALNOLIAUtility.getDataSet(SelectSQL(), Connection);
			m_TotalRows = m_DataSet.Tables[0].Rows.Count;
			// Exactly one row sets the cursor to 0; zero rows gives -1 before FillProperties runs,
			// so callers should check RowCount for 1 before trusting the loaded values.
			if (m_TotalRows == 1) iDataTableIndex = 0; else iDataTableIndex = -1;
			FillProperties();
		}
		/// <summary>
		/// The key comes from GetNewPrimaryKey through InsertSQL(), which uses a separate query on
		/// the same connection just before the insert.
		/// </summary>
		public virtual void Insert()
		{
			VALNOLIAUtility.ExecuteNonQuery(InsertSQL(), Connection);
		}
		/// <summary>
		/// Sets the key filter first so that UpdateSQL's WHERE clause holds this key; the filter
		/// stays set afterwards.
		/// </summary>
		public virtual void UpdateByPK(int iPK)
		{
			WhereFilter = WhereFilters.PrimaryKey;
			iLayout_id = iPK;
			VALNOLIAUtility.ExecuteNonQuery(UpdateSQL(), Connection);
		}
		public virtual void DeleteByPK(int iPK)
		{
			WhereFilter = WhereFilters.PrimaryKey;
			iLayout_id = iPK;
			VALNOLIAUtility.ExecuteNonQuery(DeleteSQL(), Connection);
		}
		/// <summary>
		/// Uses whatever WhereFilter is currently set; with None the DELETE has no WHERE clause and
		/// affects every row.
		/// </summary>
		public virtual void Delete(bool isZeroRowsOK)
		{
			VALNOLIAUtility.ExecuteNonQuery(DeleteSQL(), Connection);
		}
		/// <summary>
		/// Must be called before Read, which reads m_DataSet; it resets the cursor to the first row
		/// and records the row count.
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
		/// Copies the row at the cursor into the fields, then moves the cursor on. With two rows,
		/// the calls fill row 0 then row 1, and the third call sees index 2 &gt; 1 and returns
		/// false.
		/// </summary>
		public bool Read()
		{
			if (iDataTableIndex > m_DataSet.Tables[0].Rows.Count - 1) return false;
			FillProperties();
			iDataTableIndex++;
			return true;
		}
		/// <summary>
		/// Replaces m_DataSet but leaves m_TotalRows and the cursor unchanged, so RowCount still
		/// gives the count from the last Open or LoadByPK.
		/// </summary>
		public DataSet GetDataSet()
		{
			m_DataSet = VALNOLIAUtility.getDataSet(SelectSQL(), Connection);
			return m_DataSet;
		}

		/// <summary>
		/// The custom select text is returned as it stands, so the WHERE and ORDER BY filters are
		/// ignored in that case.
		/// </summary>
		public override string SelectSQL()
		{
			switch (m_SelectFilter)
			{
				case SelectFilters.VALNOLIASelectCustom:
					return VALNOLIASelectCustom;
			}
			return "SELECT * FROM jalrabexDocuLayout " + WhereFilterGet() + OrderByFilterGet();
		}
			public override string InsertSQL()
			{
				// Gets MAX(iLayout_id) + 1 before building the statement; for example, if the
				// highest key is 41, the new row gets 42.
				return InsertSQL(GetNewPrimaryKey());
			}
			/// <summary>
			/// Same as above, but the MAX query runs in the given transaction.
			/// </summary>
			public override string InsertSQL(SqlTransaction tr)
			{
				return InsertSQL(GetNewPrimaryKey(tr));
			}
			public override string InsertSQL(int iNextID)
			{
				// A new row always starts at concurrency 1, and UpdateSQL adds one on each update.
				iConcurrency_id = 1;
				// With PKGenerate off, the value already in iLayout_id is inserted and iNextID is
				// ignored.
				if (m_PKGenerate) m_iLayout_id = iNextID;
				string s = "";
				// The column list and the VALUES list must stay in the same order; adding a column
				// means adding it to both and to UpdateSQL, FillProperties and the XML methods.
				s = "INSERT INTO jalrabexDocuLayout (iLayout_id" + "";
				s += ", sCompanyCode";
				s += ", sDocuType";
				s += ", sLayoutCode";
				s += ", sLayoutType";
				s += ", sLayoutName";
				s += ", sLayoutBody";
				s += ", sLayoutMetaHeader";
				s += ", sLayoutMetaFooter";
				s += ", sLayoutMetaBody";
				s += ", sLayoutDocument";
				s += ", sLayoutImage1";
				s += ", sLayoutImage2";
				s += ", sLayoutImage3";
				s += ", sLayoutImage4";
				s += ", isLayoutHide";
				s += ", sInsert_id";
				s += ", dtInsert_dt";
				s += ", sLastUpdate_id";
				s += ", dtLastUpdate_dt";
				s += ", iConcurrency_id";
				// The integer key is concatenated directly; each other value goes through a typed
				// conversion helper that is given the column name as well.
				s += ") VALUES (" + m_iLayout_id + "";
				s += ", " + StringToSQLCMDValue("sCompanyCode", sCompanyCode);
				s += ", " + StringToSQLCMDValue("sDocuType", sDocuType);
				s += ", " + StringToSQLCMDValue("sLayoutCode", sLayoutCode);
				s += ", " + StringToSQLCMDValue("sLayoutType", sLayoutType);
				s += ", " + StringToSQLCMDValue("sLayoutName", sLayoutName);
				s += ", " + StringToSQLCMDValue("sLayoutBody", sLayoutBody);
				s += ", " + StringToSQLCMDValue("sLayoutMetaHeader", sLayoutMetaHeader);
				s += ", " + StringToSQLCMDValue("sLayoutMetaFooter", sLayoutMetaFooter);
				s += ", " + StringToSQLCMDValue("sLayoutMetaBody", sLayoutMetaBody);
				s += ", " + StringToSQLCMDValue("sLayoutDocument", sLayoutDocument);
				s += ", " + StringToSQLCMDValue("sLayoutImage1", sLayoutImage1);
				s += ", " + StringToSQLCMDValue("sLayoutImage2", sLayoutImage2);
				s += ", " + StringToSQLCMDValue("sLayoutImage3", sLayoutImage3);
				s += ", " + StringToSQLCMDValue("sLayoutImage4", sLayoutImage4);
				s += ", " + BoolToSQLCMDValue("isLayoutHide", isLayoutHide);
				s += ", " + StringToSQLCMDValue("sInsert_id", sInsert_id);
				s += ", " + DateTimeToSQLCMDValue("dtInsert_dt", dtInsert_dt);
				s += ", " + StringToSQLCMDValue("sLastUpdate_id", sLastUpdate_id);
				s += ", " + DateTimeToSQLCMDValue("dtLastUpdate_dt", dtLastUpdate_dt);
				s += ", " + Int16ToSQLCMDValue("iConcurrency_id", iConcurrency_id);
				s += ")";
				return s;
			}
		public override string UpdateSQL()
		{
			// The counter goes up each time UpdateSQL is built, not when the statement runs, so
			// building it twice without running it raises it by two.
			iConcurrency_id = (short)(iConcurrency_id + 1);
			string s = "";
			s = "UPDATE jalrabexDocuLayout SET ";
			s += "sCompanyCode = " + StringToSQLCMDValue("sCompanyCode", sCompanyCode) + ", ";
			s += "sDocuType = " + StringToSQLCMDValue("sDocuType", sDocuType) + ", ";
			s += "sLayoutCode = " + StringToSQLCMDValue("sLayoutCode", sLayoutCode) + ", ";
			s += "sLayoutType = " + StringToSQLCMDValue("sLayoutType", sLayoutType) + ", ";
			s += "sLayoutName = " + StringToSQLCMDValue("sLayoutName", sLayoutName) + ", ";
			s += "sLayoutBody = " + StringToSQLCMDValue("sLayoutBody", sLayoutBody) + ", ";
			s += "sLayoutMetaHeader = " + StringToSQLCMDValue("sLayoutMetaHeader", sLayoutMetaHeader) + ", ";
			s += "sLayoutMetaFooter = " + StringToSQLCMDValue("sLayoutMetaFooter", sLayoutMetaFooter) + ", ";
			s += "sLayoutMetaBody = " + StringToSQLCMDValue("sLayoutMetaBody", sLayoutMetaBody) + ", ";
			s += "sLayoutDocument = " + StringToSQLCMDValue("sLayoutDocument", sLayoutDocument) + ", ";
			s += "sLayoutImage1 = " + StringToSQLCMDValue("sLayoutImage1", sLayoutImage1) + ", ";
			s += "sLayoutImage2 = " + StringToSQLCMDValue("sLayoutImage2", sLayoutImage2) + ", ";
			s += "sLayoutImage3 = " + StringToSQLCMDValue("sLayoutImage3", sLayoutImage3) + ", ";
			s += "sLayoutImage4 = " + StringToSQLCMDValue("sLayoutImage4", sLayoutImage4) + ", ";
			s += "isLayoutHide = " + BoolToSQLCMDValue("isLayoutHide", isLayoutHide) + ", ";
			s += "sInsert_id = " + StringToSQLCMDValue("sInsert_id", sInsert_id) + ", ";
			s += "dtInsert_dt = " + DateTimeToSQLCMDValue("dtInsert_dt", dtInsert_dt) + ", ";
			s += "sLastUpdate_id = " + StringToSQLCMDValue("sLastUpdate_id", sLastUpdate_id) + ", ";
			s += "dtLastUpdate_dt = " + DateTimeToSQLCMDValue("dtLastUpdate_dt", dtLastUpdate_dt) + ", ";
			s += "iConcurrency_id = " + Int16ToSQLCMDValue("iConcurrency_id", iConcurrency_id) + ", ";
			// Strips the trailing ", " left by the last SET item before the WHERE clause is added.
			s = s.Substring(0, s.Length - 2);
			// With WhereFilters.None this adds nothing, and the UPDATE then applies to every row.
			s = s + WhereFilterGet();
			return s;
		}
		/// <summary>
		/// Filter-driven like the UPDATE; set WhereFilter to a key or index filter first, or use
		/// DeleteByPK.
		/// </summary>
		public override string DeleteSQL()
		{
			string s = "";
			s = "DELETE FROM jalrabexDocuLayout ";
			s += WhereFilterGet();
			return s;
		}
		/// <summary>
		/// String values are passed through ConvertStringForSQL and wrapped in single quotes;
		/// numeric keys are concatenated directly.
		/// </summary>
		public string WhereFilterGet()
		{
			switch (m_WhereFilter)
			{
				case WhereFilters.sCompanyCode:
					return " WHERE sCompanyCode = '" + ConvertStringForSQL(sCompanyCode) + "'";
				case WhereFilters.FK_jalrabexDocuLayout_jalrabexCompany:
					return " WHERE sCompanyCode = '" + ConvertStringForSQL(sCompanyCode) + "'";
				case WhereFilters.PK_DocuLayout:
					return " WHERE iLayout_id = " + iLayout_id + "";
				case WhereFilters.IX_DocuLayout:
					return " WHERE sCompanyCode = '" + ConvertStringForSQL(sCompanyCode) + "' AND sDocuType = '" + ConvertStringForSQL(sDocuType) + "' AND sLayoutCode = '" + ConvertStringForSQL(sLayoutCode) + "'";
				// Only a space is prefixed, so the custom text has to include the WHERE keyword
				// itself.
				case WhereFilters.VALNOLIAWhereCustom:
					return " " + VALNOLIAWhereCustom;
				case WhereFilters.PrimaryKey:
					return " WHERE iLayout_id = " + iLayout_id + "";
				case WhereFilters.None:
					return "";
			}
			// Reached only for an undefined enum value, and then returns a condition that matches
			// no rows.
			return " WHERE 0 = 1";
		}
		public string OrderByFilterGet()
		{
			switch (m_OrderByFilter)
			{
				case OrderByFilters.sCompanyCode:
					return " ORDER BY sCompanyCode";
				case OrderByFilters.VALNOLIAOrderByCustom:
					// Unlike the custom WHERE text, the custom order text gets the ORDER BY
					// keyword added here.
					return " ORDER BY " + VALNOLIAOrderByCustom;
				case OrderByFilters.None:
					return "";
			}
			return "";
		}
		/// <summary>
		/// Returns the count from the last Open or LoadByPK, not from the last GetDataSet.
		/// </summary>
		public int RowCount()
		{
			return m_TotalRows;
		}
		/// <summary>
		/// Clears the null markers first, then reads each column by name through the base helpers;
		/// it writes the private fields directly so the setters' null tracking is not set again
		/// here.
		/// </summary>
		private void FillProperties()
		{
			AllFieldToNull();
			m_iLayout_id = FieldToInt32("iLayout_id");
			m_sCompanyCode = FieldToString("sCompanyCode");
			m_sDocuType = FieldToString("sDocuType");
			m_sLayoutCode = FieldToString("sLayoutCode");
			m_sLayoutType = FieldToString("sLayoutType");
			m_sLayoutName = FieldToString("sLayoutName");
			m_sLayoutBody = FieldToString("sLayoutBody");
			m_sLayoutMetaHeader = FieldToString("sLayoutMetaHeader");
			m_sLayoutMetaFooter = FieldToString("sLayoutMetaFooter");
			m_sLayoutMetaBody = FieldToString("sLayoutMetaBody");
			m_sLayoutDocument = FieldToString("sLayoutDocument");
			m_sLayoutImage1 = FieldToString("sLayoutImage1");
			m_sLayoutImage2 = FieldToString("sLayoutImage2");
			m_sLayoutImage3 = FieldToString("sLayoutImage3");
			m_sLayoutImage4 = FieldToString("sLayoutImage4");
			m_isLayoutHide = FieldToBool("isLayoutHide");
			m_sInsert_id = FieldToString("sInsert_id");
			m_dtInsert_dt = FieldToDateTime("dtInsert_dt");
			m_sLastUpdate_id = FieldToString("sLastUpdate_id");
			m_dtLastUpdate_dt = FieldToDateTime("dtLastUpdate_dt");
			m_iConcurrency_id = FieldToInt16("iConcurrency_id");
		}

		/// <summary>
		/// Writes one DocuLayout element, with the key as an attribute and every other column as a
		/// child element named after its column; LoadFromXML expects this same layout.
		/// </summary>
		public void SaveAsXML(XmlWriter xmlw)
		{
			xmlw.WriteStartElement("DocuLayout");
			xmlw.WriteAttributeString("iLayout_id", m_iLayout_id.ToString());
			xmlw.WriteElementString("sCompanyCode", m_sCompanyCode);
			xmlw.WriteElementString("sDocuType", m_sDocuType);
			xmlw.WriteElementString("sLayoutCode", m_sLayoutCode);
			xmlw.WriteElementString("sLayoutType", m_sLayoutType);
			xmlw.WriteElementString("sLayoutName", m_sLayoutName);
			xmlw.WriteElementString("sLayoutBody", m_sLayoutBody);
			xmlw.WriteElementString("sLayoutMetaHeader", m_sLayoutMetaHeader);
			xmlw.WriteElementString("sLayoutMetaFooter", m_sLayoutMetaFooter);
			xmlw.WriteElementString("sLayoutMetaBody", m_sLayoutMetaBody);
			xmlw.WriteElementString("sLayoutDocument", m_sLayoutDocument);
			xmlw.WriteElementString("sLayoutImage1", m_sLayoutImage1);
			xmlw.WriteElementString("sLayoutImage2", m_sLayoutImage2);
			xmlw.WriteElementString("sLayoutImage3", m_sLayoutImage3);
			xmlw.WriteElementString("sLayoutImage4", m_sLayoutImage4);
			// bool.ToString gives "True" or "False", which Convert.ToBoolean reads back in
			// LoadFromXML.
			xmlw.WriteElementString("isLayoutHide", m_isLayoutHide.ToString());
			xmlw.WriteElementString("sInsert_id", m_sInsert_id);
			xmlw.WriteElementString("dtInsert_dt", m_dtInsert_dt);
			xmlw.WriteElementString("sLastUpdate_id", m_sLastUpdate_id);
			xmlw.WriteElementString("dtLastUpdate_dt", m_dtLastUpdate_dt);
			xmlw.WriteElementString("iConcurrency_id", m_iConcurrency_id.ToString());
			xmlw.WriteEndElement();
		}
		/// <summary>
		/// Assigns through the public setters, so blank nullable text is marked null again and the
		/// key columns are marked not null. If a child element is missing, its indexer returns null
		/// and reading InnerText throws.
		/// </summary>
		public void LoadFromXML(System.Xml.XmlNode xmlData)
		{
			iLayout_id = ConvertToInt32(xmlData.Attributes["iLayout_id"].Value);
			sCompanyCode = xmlData["sCompanyCode"].InnerText;
			sDocuType = xmlData["sDocuType"].InnerText;
			sLayoutCode = xmlData["sLayoutCode"].InnerText;
			sLayoutType = xmlData["sLayoutType"].InnerText;
			sLayoutName = xmlData["sLayoutName"].InnerText;
			sLayoutBody = xmlData["sLayoutBody"].InnerText;
			sLayoutMetaHeader = xmlData["sLayoutMetaHeader"].InnerText;
			sLayoutMetaFooter = xmlData["sLayoutMetaFooter"].InnerText;
			sLayoutMetaBody = xmlData["sLayoutMetaBody"].InnerText;
			sLayoutDocument = xmlData["sLayoutDocument"].InnerText;
			sLayoutImage1 = xmlData["sLayoutImage1"].InnerText;
			sLayoutImage2 = xmlData["sLayoutImage2"].InnerText;
			sLayoutImage3 = xmlData["sLayoutImage3"].InnerText;
			sLayoutImage4 = xmlData["sLayoutImage4"].InnerText;
			isLayoutHide = Convert.ToBoolean(xmlData["isLayoutHide"].InnerText);
			sInsert_id = xmlData["sInsert_id"].InnerText;
			dtInsert_dt = xmlData["dtInsert_dt"].InnerText;
			sLastUpdate_id = xmlData["sLastUpdate_id"].InnerText;
			dtLastUpdate_dt = xmlData["dtLastUpdate_dt"].InnerText;
			iConcurrency_id = Convert.ToInt16(xmlData["iConcurrency_id"].InnerText);
		}

		/// <summary>
		/// Gets the next key as the current maximum plus one; what is returned for an empty table
		/// depends on how ConvertToInt32 handles a NULL result.
		/// </summary>
		public int GetNewPrimaryKey()
		{
			string sSQL;
			sSQL = "SELECT MAX(iLayout_id) FROM jalrabexDocuLayout";
			return ConvertToInt32(VALNOLIAUtility.ExecuteScalar(sSQL, Connection)) + 1;
		}
		/// <summary>
		/// Same query as above, run in the given transaction so it sees that transaction's
		/// uncommitted inserts.
		/// </summary>
		private int GetNewPrimaryKey(SqlTransaction tr)
		{
			string sSQL;
			sSQL = "SELECT MAX(iLayout_id) FROM jalrabexDocuLayout";
			return ConvertToInt32(VALNOLIAUtility.ExecuteScalar(sSQL, (IDbTransaction)tr)) + 1;
		}
	}
}
