/*
 * Holds the DDL for the jalrabexUserDefault table on top of UserDefaultDC. CreateTable runs the
 * CREATE TABLE text from CreateTableSQL on the given connection. CreateForeignKey runs each
 * statement from CreateForeignKeySQL in list order.
 */
using System.Data.SqlClient;
using System.Collections.Generic;

namespace JALRABEX.BusinessLayer
{
	#region Schema
	#endregion
	public class UserDefault : UserDefaultDC
	{
		public UserDefault()
		{
		}

		public UserDefault(SqlConnection cn) : base(cn)
		{
		}

		#region SchemaMethods
		#region CreateTable Methods
		public static void CreateTable(SqlConnection cn)
		{
			VALNOLIAUtility.ExecuteNonQuery(CreateTableSQL(), cn);
		}
		/// <summary>
		/// The key is iUserDefault_id. The unique constraint on sCompanyCode with sUserId allows
		/// only one row per user per company code.
		/// </summary>
		public static string CreateTableSQL()
		{
			string a = "CREATE TABLE jalrabexUserDefault (";
			a += "[iUserDefault_id] int NOT NULL, ";
			a += "[sCompanyCode] nvarchar(4) NOT NULL, ";
			a += "[sUserId] nvarchar(50) NOT NULL, ";
			a += "[sChartSort] nvarchar(4) NULL, ";
			a += "[sJobSort] nvarchar(4) NULL, ";
			a += "[sEmployeeSort] nvarchar(4) NULL, ";
			a += "[sItemSort] nvarchar(4) NULL, ";
			a += "[iButtonSize] int NOT NULL, ";
			a += "[sUserDefaultXML] ntext NULL, ";
			a += "[sInsert_id] nvarchar(50) NULL, ";
			a += "[dtInsert_dt] datetime NULL, ";
			a += "[sLastUpdate_id] nvarchar(50) NULL, ";
			a += "[dtLastUpdate_dt] datetime NULL, ";
			a += "[iConcurrency_id] smallint NULL ";
			a += ", CONSTRAINT PK_jalrabexUserDefault PRIMARY KEY (";
			a += "iUserDefault_id ";
			a += ") ";
			a += ", CONSTRAINT IX_jalrabexUserDefault UNIQUE (";
			a += "sCompanyCode, ";
			a += "sUserId ";
			a += ") ";
			a += ")";
			
			return a;
		}
		#endregion

		#region CreateForeignKey Methods
		public static void CreateForeignKey(SqlConnection cn)
		{
			List<string> l = CreateForeignKeySQL();
			foreach (string s in l)
			{
				VALNOLIAUtility.ExecuteNonQuery(s, cn);
			}
		}
		/// <summary>
		/// Returns an empty list, so CreateForeignKey executes no statements.
		/// </summary>
		public static List<string> CreateForeignKeySQL()
		{
			return new List<string>();
		}
		#endregion
		#endregion

	}
}
