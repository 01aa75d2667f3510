/*
 * Builds and runs the SQL that creates the jalrabexUser table on a given SqlConnection.
 * CreateTable gets its statement from CreateTableSQL and passes it to
 * VALNOLIAUtility.ExecuteNonQuery. CreateForeignKey sends each statement from CreateForeignKeySQL
 * through the same call. The constructors defer to the UserDC base.
 */
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Collections.Generic;

namespace JALRABEX.BusinessLayer
{
	public class User : UserDC
	{
		public User() {}
		public User(SqlConnection cn) : base(cn) { }

		public static void CreateTable(SqlConnection cn)
		{
			VALNOLIAUtility.ExecuteNonQuery(
				User.CreateTableSQL(), cn);

		}
		public static string CreateTableSQL()
		{
			string sSQL;

			sSQL = "CREATE TABLE jalrabexUser (";
			sSQL += "[iUser_id] int NOT NULL, ";
			sSQL += "[sUserId] nvarchar(50) NOT NULL, ";
			sSQL += "[sUserName] nvarchar(50) NOT NULL, ";
			sSQL += "[sUserSymbol] nvarchar(5) NULL, ";
			// The ntext column has no declared length, which is why UserDCSchema gives this column
			// -1.
			sSQL += "[sUserPassword] ntext NOT NULL, ";
			sSQL += "[isUserTemplate] bit NULL, ";
			sSQL += "[sUserTemplate] nvarchar(50) NULL, ";
			sSQL += "[isLicensed] bit NULL, ";
			sSQL += "[sInsert_id] nvarchar(50) NULL, ";
			sSQL += "[dtInsert_dt] datetime NULL, ";
			sSQL += "[sLastUpdate_id] nvarchar(50) NULL, ";
			sSQL += "[dtLastUpdate_dt] datetime NULL, ";
			sSQL += "[iConcurrency_id] smallint NULL ";
			// iUser_id is the primary key, and sUserId gets its own unique constraint, so the
			// database rejects a duplicate login id even with a different iUser_id.
			sSQL += ", CONSTRAINT PK_jalrabexUser PRIMARY KEY (";
			sSQL += "iUser_id ";
			sSQL += ") ";
			sSQL += ", CONSTRAINT IX_jalrabexUser UNIQUE (";
			sSQL += "sUserId ";
			sSQL += ") ";
			sSQL += ")";

			return sSQL;
		}
		public static void CreateForeignKey(SqlConnection cn)
		{
			List<string> arrSQL = CreateForeignKeySQL();
			// Statements run in list order on the same connection; with the empty list from
			// CreateForeignKeySQL the loop runs nothing.
			foreach (string sSQL in arrSQL)
			{
				VALNOLIAUtility.ExecuteNonQuery(
					sSQL, cn);
			}

		}
		public static List<string> CreateForeignKeySQL()
		{
			return new List<string>();
		}
	}
}
