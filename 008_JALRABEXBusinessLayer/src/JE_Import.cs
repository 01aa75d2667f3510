/*
 * Defines the SQL Server table that holds imported journal-entry headers and exposes each of its
 * columns' names and sizes as static properties. JE_Import extends JE_ImportDC and forwards an
 * optional SqlConnection to it. Its static helpers build DDL text and run each statement through
 * VALNOLIAUtility.ExecuteNonQuery on a connection the caller supplies. JE_ImportDCSchema mirrors
 * the CREATE TABLE text with one name property and one MaxLength property per column. The two are
 * literal copies of each other and must be edited together. CreateForeignKey runs no statements,
 * because its statement list is always empty.
 */
using System.Data.SqlClient;
using System.Collections.Generic;

namespace JALRABEX.BusinessLayer
{
	// <summary>
	// This object represents the properties and methods of a JE_Import.
	// </summary>
	public class JE_Import : JE_ImportDC
	{
		public JE_Import()
		{
		}
		
		/// <summary>
		/// Passes the connection unchanged to the JE_ImportDC base constructor.
		/// </summary>
		public JE_Import(SqlConnection cn) : base(cn)
		{
		}
		
		/// <summary>
		/// Runs CREATE TABLE once; a second call against a database that already has
		/// jalrabexJE_Import fails because the statement does not check for the table first.
		/// </summary>
		public static void CreateTable(SqlConnection cn)
		{
			// The DDL comes from CreateTableSQL, so a column change is made there and has to be
			// repeated in JE_ImportDCSchema.
			VALNOLIAUtility.ExecuteNonQuery(CreateTableSQL(), cn);
		}
		
		/// <summary>
		/// Builds the statement by plain concatenation; every piece is fixed text with no caller
		/// input. iJE_id has no IDENTITY clause, so callers supply its value. The primary key on
		/// that column alone rejects a second row with the same iJE_id.
		/// </summary>
		public static string CreateTableSQL()
		{
			string sSQL = "CREATE TABLE jalrabexJE_Import (";
            sSQL += "[iJE_id] int NOT NULL, ";
            sSQL += "[sCompanyCode] nvarchar(4) NOT NULL, ";
            sSQL += "[sJENum] nvarchar(20) NOT NULL, ";
            sSQL += "[dtJEDate] datetime NOT NULL, ";
            sSQL += "[sJESubject] nvarchar(100) NULL, ";
            sSQL += "[sJERemark] nvarchar(4000) NULL, ";
            sSQL += "[sJEComment] nvarchar(4000) NULL, ";
            sSQL += "[sJEChartAdj] nvarchar(20) NULL, ";
            sSQL += "[isJEVoid] bit NOT NULL, ";
            sSQL += "[isJEOpen] bit NOT NULL, ";
            sSQL += "[isPrintLH] bit NULL, ";
            // ntext has no declared size, which is why sJEDocuPropertiesMaxLength returns -1
            // rather than a character count.
            sSQL += "[sJEDocuProperties] ntext NULL, ";
            sSQL += "[sLayoutCode] nvarchar(10) NULL, ";
            sSQL += "[sLayoutSize] nvarchar(10) NULL, ";
            sSQL += "[sDocuTitle] nvarchar(50) NULL, ";
            sSQL += "[sDocuRef1] nvarchar(50) NULL, ";
            sSQL += "[sDocuRef2] nvarchar(50) NULL, ";
            sSQL += "[sDocuRef3] nvarchar(50) NULL, ";
            sSQL += "[sDocuRef4] nvarchar(50) NULL, ";
            sSQL += "[sDocuRef5] nvarchar(50) NULL, ";
            // dtPostDate is NOT NULL, unlike the insert and last-update audit columns below, so
            // every row needs a posting date.
            sSQL += "[dtPostDate] datetime NOT NULL, ";
            sSQL += "[sImportStatus] nvarchar(1) NULL, ";
            sSQL += "[sImportResult] nvarchar(100) NULL, ";
            sSQL += "[sInsert_id] nvarchar(50) NULL, ";
            sSQL += "[dtInsert_dt] datetime NULL, ";
            sSQL += "[sLastUpdate_id] nvarchar(50) NULL, ";
            sSQL += "[dtLastUpdate_dt] datetime NULL, ";
            // No trailing comma here, because the constraint clause on the next line starts with
            // its own comma.
            sSQL += "[iConcurrency_id] smallint NULL ";
            // The key name is fixed, so only one table with this constraint name can exist in a
            // schema.
            sSQL += ", CONSTRAINT PK_jalrabexJE_Import PRIMARY KEY (";
            sSQL += "iJE_id ";
            sSQL += ") ";
            sSQL += ")";
			return sSQL;
		}
		
		public static void CreateForeignKey(SqlConnection cn)
		{
			List<string> sSQLList = CreateForeignKeySQL();

			// With the empty list from CreateForeignKeySQL the loop body never runs, and the
			// connection is not used.
			foreach(string sSQL in sSQLList)
			{
				VALNOLIAUtility.ExecuteNonQuery(sSQL, cn);
			}
		}
		
		/// <summary>
		/// Each call returns a new empty list, so a caller that adds to it does not change what
		/// later calls receive.
		/// </summary>
		public static List<string> CreateForeignKeySQL()
		{
			return new List<string>();
		}
	}
	
	/// <summary>
	/// Column-name and column-size constants for the table built by CreateTableSQL, letting callers
	/// refer to columns without repeating string literals.
	/// </summary>
	public class JE_ImportDCSchema
	{
		/// <summary>
		/// Each name property returns the exact column name used inside the brackets of
		/// CreateTableSQL.
		/// </summary>
		public static string iJE_id
		{
			get
			{
				return "iJE_id";
			}
		}
		
		public static string sCompanyCode
		{
			get
			{
				return "sCompanyCode";
			}
		}
		
		public static string sJENum
		{
			get
			{
				return "sJENum";
			}
		}
		
		public static string dtJEDate
		{
			get
			{
				return "dtJEDate";
			}
		}
		
		public static string sJESubject
		{
			get
			{
				return "sJESubject";
			}
		}
		
		public static string sJERemark
		{
			get
			{
				return "sJERemark";
			}
		}
		
		public static string sJEComment
		{
			get
			{
				return "sJEComment";
			}
		}
		
		public static string sJEChartAdj
		{
			get
			{
				return "sJEChartAdj";
			}
		}
		
		public static string isJEVoid
		{
			get
			{
				return "isJEVoid";
			}
		}
		
		public static string isJEOpen
		{
			get
			{
				return "isJEOpen";
			}
		}
		
		public static string isPrintLH
		{
			get
			{
				return "isPrintLH";
			}
		}
		
		public static string sJEDocuProperties
		{
			get
			{
				return "sJEDocuProperties";
			}
		}
		
		public static string sLayoutCode
		{
			get
			{
				return "sLayoutCode";
			}
		}
		
		public static string sLayoutSize
		{
			get
			{
				return "sLayoutSize";
			}
		}
		
		public static string sDocuTitle
		{
			get
			{
				return "sDocuTitle";
			}
		}
		
		public static string sDocuRef1
		{
			get
			{
				return "sDocuRef1";
			}
		}
		
		public static string sDocuRef2
		{
			get
			{
				return "sDocuRef2";
			}
		}
		
		public static string sDocuRef3
		{
			get
			{
				return "sDocuRef3";
			}
		}
		
		public static string sDocuRef4
		{
			get
			{
				return "sDocuRef4";
			}
		}
		
		public static string sDocuRef5
		{
			get
			{
				return "sDocuRef5";
			}
		}
		
		public static string dtPostDate
		{
			get
			{
				return "dtPostDate";
			}
		}
		
		public static string sImportStatus
		{
			get
			{
				return "sImportStatus";
			}
		}
		
		public static string sImportResult
		{
			get
			{
				return "sImportResult";
			}
		}
		
		public static string sInsert_id
		{
			get
			{
				return "sInsert_id";
			}
		}
		
		public static string dtInsert_dt
		{
			get
			{
				return "dtInsert_dt";
			}
		}
		
		public static string sLastUpdate_id
		{
			get
			{
				return "sLastUpdate_id";
			}
		}
		
		public static string dtLastUpdate_dt
		{
			get
			{
				return "dtLastUpdate_dt";
			}
		}
		
		public static string iConcurrency_id
		{
			get
			{
				return "iConcurrency_id";
			}
		}
		
		/// <summary>
		/// The MaxLength properties follow one rule. For nvarchar columns they return the declared
		/// character count, so sCompanyCode gives 4 from nvarchar(4). For int, datetime, bit and
		/// smallint columns they return 0.
		/// </summary>
		public static int iJE_idMaxLength
		{
			get
			{
				return 0;
			}
		}
		
		public static int sCompanyCodeMaxLength
		{
			get
			{
				return 4;
			}
		}
		
		public static int sJENumMaxLength
		{
			get
			{
				return 20;
			}
		}
		
		public static int dtJEDateMaxLength
		{
			get
			{
				return 0;
			}
		}
		
		public static int sJESubjectMaxLength
		{
			get
			{
				return 100;
			}
		}
		
		public static int sJERemarkMaxLength
		{
			get
			{
				return 4000;
			}
		}
		
		public static int sJECommentMaxLength
		{
			get
			{
				return 4000;
			}
		}
		
		public static int sJEChartAdjMaxLength
		{
			get
			{
				return 20;
			}
		}
		
		public static int isJEVoidMaxLength
		{
			get
			{
				return 0;
			}
		}
		
		public static int isJEOpenMaxLength
		{
			get
			{
				return 0;
			}
		}
		
		public static int isPrintLHMaxLength
		{
			get
			{
				return 0;
			}
		}
		
		/// <summary>
		/// The only negative size. A check that compares a string's Length against this value would
		/// refuse all non-empty text unless -1 is treated separately from the positive limits.
		/// </summary>
		public static int sJEDocuPropertiesMaxLength
		{
			get
			{
				return -1;
			}
		}
		
		public static int sLayoutCodeMaxLength
		{
			get
			{
				return 10;
			}
		}
		
		public static int sLayoutSizeMaxLength
		{
			get
			{
				return 10;
			}
		}
		
		public static int sDocuTitleMaxLength
		{
			get
			{
				return 50;
			}
		}
		
		public static int sDocuRef1MaxLength
		{
			get
			{
				return 50;
			}
		}
		
		public static int sDocuRef2MaxLength
		{
			get
			{
				return 50;
			}
		}
		
		public static int sDocuRef3MaxLength
		{
			get
			{
				return 50;
			}
		}
		
		public static int sDocuRef4MaxLength
		{
			get
			{
				return 50;
			}
		}
		
		public static int sDocuRef5MaxLength
		{
			get
			{
				return 50;
			}
		}
		
		public static int dtPostDateMaxLength
		{
			get
			{
				return 0;
			}
		}
		
		/// <summary>
		/// Matches nvarchar(1), so the import status holds a single character.
		/// </summary>
		public static int sImportStatusMaxLength
		{
			get
			{
				return 1;
			}
		}
		
		/// <summary>
		/// Matches nvarchar(100); longer result text does not fit the column.
		/// </summary>
		public static int sImportResultMaxLength
		{
			get
			{
				return 100;
			}
		}
		
		public static int sInsert_idMaxLength
		{
			get
			{
				return 50;
			}
		}
		
		public static int dtInsert_dtMaxLength
		{
			get
			{
				return 0;
			}
		}
		
		public static int sLastUpdate_idMaxLength
		{
			get
			{
				return 50;
			}
		}
		
		public static int dtLastUpdate_dtMaxLength
		{
			get
			{
				return 0;
			}
		}
		
		public static int iConcurrency_idMaxLength
		{
			get
			{
				return 0;
			}
		}
	}
}
