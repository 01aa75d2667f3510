/*
 * Builds and runs the SQL Server statements that create the jalrabexBPLocation_Import table and
 * tie it to jalrabexBP_Import. CreateTable and CreateForeignKey pass the text from CreateTableSQL
 * or CreateForeignKeySQL to VALNOLIAUtility.ExecuteNonQuery on the caller's connection. The
 * foreign key needs both tables to exist, so CreateForeignKey must run after both tables are
 * created.
 */
using System;
using System.Data.SqlClient;
using System.Collections.Generic;


namespace JALRABEX.BusinessLayer
{
	public class BPLocation_Import : BPLocation_ImportDC
	{
		public BPLocation_Import() : base() {}

		public BPLocation_Import(SqlConnection cn) : base(cn) { }

		public static void CreateTable(SqlConnection cn)
		{
			VALNOLIAUtility.ExecuteNonQuery(CreateTableSQL(), cn);
		}

		public static String CreateTableSQL()
		{
			String sql;
			sql = "CREATE TABLE jalrabexBPLocation_Import (";
			sql += "[iBPLocation_id] int NOT NULL, ";
			sql += "[iBP_id] int NOT NULL, ";
			// The nvarchar sizes here are the same numbers as the MaxLength properties of
			// BPLocation_ImportDCSchema, so a size change must be made in both places.
			sql += "[sBPCode] nvarchar(20) NULL, ";
			sql += "[sBPLocationCode] nvarchar(10) NOT NULL, ";
			sql += "[sBPLocationAddr1] nvarchar(200) NULL, ";
			sql += "[sBPLocationAddr2] nvarchar(200) NULL, ";
			sql += "[sBPLocationAddr3] nvarchar(200) NULL, ";
			sql += "[sBPLocationAttn] nvarchar(100) NULL, ";
			sql += "[sBPLocationContact] nvarchar(100) NULL, ";
			sql += "[sBPLocationFax] nvarchar(100) NULL, ";
			sql += "[sBPLocationEmail] nvarchar(100) NULL, ";
			sql += "[sBPLocationWebsite] nvarchar(100) NULL, ";
			sql += "[sInsert_id] nvarchar(50) NULL, ";
			sql += "[dtInsert_dt] datetime NULL, ";
			sql += "[sLastUpdate_id] nvarchar(50) NULL, ";
			sql += "[dtLastUpdate_dt] datetime NULL, ";
			sql += "[iConcurrency_id] smallint NULL ";
			// The key is iBPLocation_id alone, so inserting a second row with an existing id
			// fails.
			sql += ", CONSTRAINT PK_jalrabexBPLocation_Import PRIMARY KEY (";
			sql += "iBPLocation_id ";
			sql += ") ";
			sql += ")";

			return sql;
		}



		public static void CreateForeignKey(SqlConnection cn)
		{
			List<String> sql = CreateForeignKeySQL();
			foreach (String tmp in sql)
			{
				VALNOLIAUtility.ExecuteNonQuery(tmp, cn);
			}
		}

		public static List<String> CreateForeignKeySQL()
		{
			List<String> sql = new List<String>();
			String tmpSQL;

			// SQL Server accepts this only if iBP_id is the primary key or a unique column of
			// jalrabexBP_Import. After that, each row here must carry an iBP_id that exists there.
			tmpSQL = "ALTER TABLE jalrabexBPLocation_Import ADD CONSTRAINT FK_jalrabexBPLocation_Import_jalrabexBP_Import FOREIGN KEY(";
			tmpSQL += "iBP_id ";
			tmpSQL += ") REFERENCES jalrabexBP_Import (";
			tmpSQL += "iBP_id ";
			tmpSQL += ")";
			sql.Add(tmpSQL);

			return sql;
		}
	}
}
