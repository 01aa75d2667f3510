/*
 * Extends CodeDC with static helpers that build and run the DDL for the jalrabexCode table, while
 * CodeDCSchema exposes the table's column names and size limits as static properties. CreateTable
 * and CreateForeignKey only execute, on the given connection, the SQL text returned by their
 * matching ...SQL methods.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;

namespace JALRABEX.BusinessLayer
{
	public class Code : CodeDC
	{
		public Code() {}
		public Code(SqlConnection cn) : base(cn) {}

		public static void CreateTable(SqlConnection cn)
		{
			VALNOLIAUtility.ExecuteNonQuery(CreateTableSQL(), cn);
		}
		public static String CreateTableSQL()
		{
			// Keys the table on iCode_id and makes sCodeName unique, which matches the
			// PK_jalrabexCode and IX_jalrabexCode lookups in CodeDC.
			String createSQL = "CREATE TABLE jalrabexCode (";
			createSQL += "[iCode_id] int NOT NULL, ";
			createSQL += "[sCodeName] nvarchar(50) NOT NULL, ";
			createSQL += "[sCodeText] ntext NOT NULL, ";
			createSQL += "[sInsert_id] nvarchar(50) NULL, ";
			createSQL += "[dtInsert_dt] datetime NULL, ";
			createSQL += "[sLastUpdate_id] nvarchar(50) NULL, ";
			createSQL += "[dtLastUpdate_dt] datetime NULL, ";
			createSQL += "[iConcurrency_id] smallint NULL ";



			createSQL += ", CONSTRAINT PK_jalrabexCode PRIMARY KEY (";
			createSQL += "iCode_id ";
			createSQL += ") ";



			createSQL += ", CONSTRAINT IX_jalrabexCode UNIQUE (";
			createSQL += "sCodeName ";
			createSQL += ") ";




			createSQL += ")";

			return createSQL;
		}

		public static void CreateForeignKey(SqlConnection cn)
		{
			// The list is empty for this table, so the loop runs no statement.
			List<String> createSQL = CreateForeignKeySQL();
			foreach (String sql in createSQL) // creates Foreign Keys for all relations (if any)
			{
				VALNOLIAUtility.ExecuteNonQuery(sql, cn);
			}
		}
		public new static List<String> CreateForeignKeySQL()
		{
			return new List<String>();
		}
	}

	public class CodeDCSchema
	{
		/// <summary>
		/// Each property returns its own column name, so callers can refer to columns without
		/// typing the literal string.
		/// </summary>
		public static String iCode_id { get { return "iCode_id"; } }
		public static String sCodeName { get { return "sCodeName"; } }
		public static String sCodeText { get { return "sCodeText"; } }
		public static String sInsert_id { get { return "sInsert_id"; } }
		public static String dtInsert_dt { get { return "dtInsert_dt"; } }
		public static String sLastUpdate_id { get { return "sLastUpdate_id"; } }
		public static String dtLastUpdate_dt { get { return "dtLastUpdate_dt"; } }
		public static String iConcurrency_id { get { return "iConcurrency_id"; } }

		/// <summary>
		/// The lengths mirror the DDL: 50 for the nvarchar(50) columns, -1 for the ntext column
		/// sCodeText, and 0 for the int, datetime and smallint columns.
		/// </summary>
		public static int iCode_idMaxLength { get { return 0; } }
		public static int sCodeNameMaxLength { get { return 50; } }
		public static int sCodeTextMaxLength { get { return -1; } }
		public static int sInsert_idMaxLength { get { return 50; } }
		public static int dtInsert_dtMaxLength { get { return 0; } }
		public static int sLastUpdate_idMaxLength { get { return 50; } }
		public static int dtLastUpdate_dtMaxLength { get { return 0; } }
		public static int iConcurrency_idMaxLength { get { return 0; } }

		public CodeDCSchema() {}
}
}
