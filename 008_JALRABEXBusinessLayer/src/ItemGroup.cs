/*
 * Builds and runs the SQL Server DDL for the jalrabexItemGroup table, and exposes its column names
 * and sizes as constants. ItemGroup inherits the row-level data component ItemGroupDC and adds
 * static setup helpers. CreateTable runs the CREATE TABLE text from CreateTableSQL, and
 * CreateForeignKey runs each ALTER TABLE statement from CreateForeignKeySQL. CreateTable has to
 * run first, and the jalrabexChart table must already exist before the foreign keys can be added.
 * ItemGroupDCSchema repeats the column names and nvarchar sizes written in the DDL, so the two
 * must change together.
 */
using System.Data.SqlClient;

namespace JALRABEX.BusinessLayer
{
	/// <summary>
	/// Business object meant for application use. Both constructors only pass through to
	/// ItemGroupDC, which sets the primary key list and, in the second form, stores the connection.
	/// </summary>
	public class ItemGroup : ItemGroupDC
	{
		#region " Constructors "
		/// <summary>
		/// Default constructor.
		/// </summary>
		public ItemGroup():base()
		{}

		/// <summary>
		/// Constructor with connection.
		/// </summary>
		public ItemGroup(SqlConnection cn):base(cn)
		{}
		#endregion

		#region " Static CreateXXX methods"
		#region CreateTable
		/// <summary>
		/// Create JALRABEXItemGroup table in the database accessible from cn.
		/// </summary>
		/// <param name="cn">Connection to the Database</param>
		public static void CreateTable(SqlConnection cn)
		{
			// Runs on the caller's connection. The table is created without its foreign keys,
			// which CreateForeignKey adds afterwards once jalrabexChart exists.
			VALNOLIAUtility.ExecuteNonQuery(CreateTableSQL(), cn);
		}

		/// <summary>
		/// Return the SQL code that creates the ItemGroup table.
		/// </summary>
		/// <returns>SQL code</returns>
		public static string CreateTableSQL()
		{
			// The primary key column is a plain int with no identity, so every insert must supply
			// the id. ItemGroupDC does this through GetNewPrimaryKey (MAX + 1) unless PKGenerate
			// is turned off.
			string rc;

			rc = @"CREATE TABLE " + "jalrabexItemGroup (";
			rc += @"[iItemGroup_id] int NOT NULL";
			rc += @", [sItemGroupCode] nvarchar(10) NOT NULL";
			rc += @", [sItemGroupDescription] nvarchar(100) NULL";
			// Of the four bit columns, only isItemGroupInventory and isItemGroupPriority are NOT
			// NULL.
			rc += @", [isItemGroupRemark] bit NULL";
			rc += @", [isItemGroupInventory] bit NOT NULL";
			// These five account columns each get a foreign key to jalrabexChart.sChartCode in
			// CreateForeignKeySQL. They are nullable, and SQL Server does not check a foreign key
			// against a NULL value, so a group with no account set stays valid.
			rc += @", [sItemGroupCost] nvarchar(20) NULL";
			rc += @", [sItemGroupStock] nvarchar(20) NULL";
			rc += @", [sItemGroupUnbill] nvarchar(20) NULL";
			rc += @", [sItemGroupIncome] nvarchar(20) NULL";
			rc += @", [sItemGroupCOS] nvarchar(20) NULL";
			rc += @", [sItemGroupType] nvarchar(5) NULL";
			rc += @", [isItemGroupPriority] bit NOT NULL";
			rc += @", [isItemGroupChartEdit] bit NULL";
			rc += @", [sInsert_id] nvarchar(50) NULL";
			rc += @", [dtInsert_dt] datetime NULL";
			rc += @", [sLastUpdate_id] nvarchar(50) NULL";
			rc += @", [dtLastUpdate_dt] datetime NULL";
			rc += @", [iConcurrency_id] smallint NULL ";
			// iItemGroup_id is the primary key and sItemGroupCode carries a unique constraint.
			// Inserting a second group with code 'A1' therefore fails at the database, even though
			// it gets a fresh id.
			rc += @", CONSTRAINT PK_jalrabexItemGroup PRIMARY KEY (";
			rc += @"iItemGroup_id ";
			rc += @") ";
			rc += @", CONSTRAINT IX_jalrabexItemGroup UNIQUE (";
			rc += @"sItemGroupCode ";
			rc += @") ";
			rc += @")";
			return rc;
		}
		#endregion
		#region Create Foreign Keys
		/// <summary>
		/// Create foreign keys for table JALRABEXItemGroup.
		/// </summary>
		/// <param name="cn">Connection to the Database</param>
		public static void CreateForeignKey(SqlConnection cn)
		{
			System.Collections.Generic.List<string> sqls;

			// Statements run one by one, in list order, on the same connection. Each one needs
			// both tables to exist, and every non-null account value already stored must appear in
			// jalrabexChart.sChartCode.
			sqls = CreateForeignKeySQL();
			foreach (string sql in sqls)
			{
				VALNOLIAUtility.ExecuteNonQuery(sql, cn);
			}
		}

		/// <summary>
		/// Create foreign keys for table JALRABEXItemGroup.
		/// </summary>
		/// <returns>A list of SQL that create foreign keys.</returns>
		public static System.Collections.Generic.List<string> CreateForeignKeySQL()
		{
			// Builds one ALTER TABLE statement per account column (COS, Cost, Income, Stock,
			// Unbill), five in all. Each constraint is named after its column, and those names
			// match the FK members of ItemGroupDC.WhereFilters.
			System.Collections.Generic.List<string> rc;

			rc = new System.Collections.Generic.List<string>();
			string sql = "ALTER TABLE jalrabexItemGroup ADD CONSTRAINT FK_jalrabexItemGroupCOS_jalrabexChart FOREIGN KEY(";
			sql += "sItemGroupCOS ";
			sql += ") REFERENCES jalrabexChart (";
			sql += "sChartCode ";
			sql += ")";
			rc.Add(sql);
			sql = "ALTER TABLE jalrabexItemGroup ADD CONSTRAINT FK_jalrabexItemGroupCost_jalrabexChart FOREIGN KEY(";
			sql += "sItemGroupCost ";
			sql += ") REFERENCES jalrabexChart (";
			sql += "sChartCode ";
			sql += ")";
			rc.Add(sql);
			sql = "ALTER TABLE jalrabexItemGroup ADD CONSTRAINT FK_jalrabexItemGroupIncome_jalrabexChart FOREIGN KEY(";
			sql += "sItemGroupIncome ";
			sql += ") REFERENCES jalrabexChart (";
			sql += "sChartCode ";
			sql += ")";
			rc.Add(sql);
			sql = "ALTER TABLE jalrabexItemGroup ADD CONSTRAINT FK_jalrabexItemGroupStock_jalrabexChart FOREIGN KEY(";
			sql += "sItemGroupStock ";
			sql += ") REFERENCES jalrabexChart (";
			sql += "sChartCode ";
			sql += ")";
			rc.Add(sql);
			sql = "ALTER TABLE jalrabexItemGroup ADD CONSTRAINT FK_jalrabexItemGroupUnbill_jalrabexChart FOREIGN KEY(";
			sql += "sItemGroupUnbill ";
			sql += ") REFERENCES jalrabexChart (";
			sql += "sChartCode ";
			sql += ")";
			rc.Add(sql);
			return rc;
		}
		#endregion
		#endregion
	}

	/// <summary>
	/// Column names and maximum lengths of the ItemGroup table.
	/// </summary>
	public class ItemGroupDCSchema
	{
		/// <summary>
		/// Each name property returns the exact column text used in the SQL that ItemGroupDC
		/// builds, so callers can refer to columns without string literals.
		/// </summary>
		public static string iItemGroup_id
		{
			get{return "iItemGroup_id";}
		}
		public static string sItemGroupCode
		{
			get{return "sItemGroupCode";}
		}
		public static string sItemGroupDescription
		{
			get{return "sItemGroupDescription";}
		}
		public static string isItemGroupRemark
		{
			get{return "isItemGroupRemark";}
		}
		public static string isItemGroupInventory
		{
			get{return "isItemGroupInventory";}
		}
		public static string sItemGroupCost
		{
			get{return "sItemGroupCost";}
		}
		public static string sItemGroupStock
		{
			get{return "sItemGroupStock";}
		}
		public static string sItemGroupUnbill
		{
			get{return "sItemGroupUnbill";}
		}
		public static string sItemGroupIncome
		{
			get{return "sItemGroupIncome";}
		}
		public static string sItemGroupCOS
		{
			get{return "sItemGroupCOS";}
		}
		public static string sItemGroupType
		{
			get{return "sItemGroupType";}
		}
		public static string isItemGroupPriority
		{
			get{return "isItemGroupPriority";}
		}
		public static string isItemGroupChartEdit
		{
			get{return "isItemGroupChartEdit";}
		}
		public static string sInsert_id
		{
			get{return "sInsert_id";}
		}
		public static string dtInsert_dt
		{
			get{return "dtInsert_dt";}
		}
		public static string sLastUpdate_id
		{
			get{return "sLastUpdate_id";}
		}
		public static string dtLastUpdate_dt
		{
			get{return "dtLastUpdate_dt";}
		}
		public static string iConcurrency_id
		{
			get{return "iConcurrency_id";}
		}
		/// <summary>
		/// Non-character columns report 0. Character columns match the nvarchar sizes in
		/// CreateTableSQL, for example 10 for sItemGroupCode and 20 for each account column.
		/// </summary>
		public static int iItemGroup_idMaxLength
		{
			get{return 0;}
		}
		public static int sItemGroupCodeMaxLength
		{
			get{return 10;}
		}
		public static int sItemGroupDescriptionMaxLength
		{
			get{return 100;}
		}
		public static int isItemGroupRemarkMaxLength
		{
			get{return 0;}
		}
		public static int isItemGroupInventoryMaxLength
		{
			get{return 0;}
		}
		public static int sItemGroupCostMaxLength
		{
			get{return 20;}
		}
		public static int sItemGroupStockMaxLength
		{
			get{return 20;}
		}
		public static int sItemGroupUnbillMaxLength
		{
			get{return 20;}
		}
		public static int sItemGroupIncomeMaxLength
		{
			get{return 20;}
		}
		public static int sItemGroupCOSMaxLength
		{
			get{return 20;}
		}
		public static int sItemGroupTypeMaxLength
		{
			get{return 5;}
		}
		public static int isItemGroupPriorityMaxLength
		{
			get{return 0;}
		}
		public static int isItemGroupChartEditMaxLength
		{
			get{return 0;}
		}
		public static int sInsert_idMaxLength
		{
			get{return 50;}
		}
		public static int dtInsert_dtMaxLength
		{
			get{return 0;}
		}
		public static int sLastUpdate_idMaxLength
		{
			get{return 50;}
		}
		public static int dtLastUpdate_dtMaxLength
		{
			get{return 0;}
		}
		public static int iConcurrency_idMaxLength
		{
			get{return 0;}
		}
	}
}
