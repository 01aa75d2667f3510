/*
 * Adds table-creation helpers for jalrabexEmployee on top of EmployeeDC. CreateTableSQL builds a
 * table keyed on iEmployee_id with a unique constraint on sEmployeeCode, and CreateTable runs it.
 * CreateForeignKey runs the statements from CreateForeignKeySQL, which returns an empty list here.
 */
using System;
using System.Data.SqlClient;


namespace JALRABEX.BusinessLayer
{
	public class Employee : EmployeeDC
	{
		public Employee()
		{
		}

		public Employee(SqlConnection cn)
			: base(cn)
		{
		}

		public static void CreateTable(SqlConnection cn)
		{
			VALNOLIAUtility.ExecuteNonQuery(CreateTableSQL(), cn);
		}

		public static String CreateTableSQL()
		{
			string ssql;

			ssql = "CREATE TABLE jalrabexEmployee (";
			ssql += "[iEmployee_id] int NOT NULL, ";
			ssql += "[sEmployeeCode] nvarchar(20) NOT NULL, ";
			ssql += "[sEmployeeName] nvarchar(100) NOT NULL, ";
			ssql += "[sInsert_id] nvarchar(50) NULL, ";
			ssql += "[dtInsert_dt] datetime NULL, ";
			ssql += "[sLastUpdate_id] nvarchar(50) NULL, ";
			ssql += "[dtLastUpdate_dt] datetime NULL, ";
			ssql += "[iConcurrency_id] smallint NULL ";
			ssql += ", CONSTRAINT PK_jalrabexEmployee PRIMARY KEY (";
			ssql += "iEmployee_id ";
			ssql += ") ";
			// The UNIQUE constraint makes the database reject a second row with the same
			// sEmployeeCode.
			ssql += ", CONSTRAINT IX_jalrabexEmployee UNIQUE (";
			ssql += "sEmployeeCode ";
			ssql += ") ";
			ssql += ")";

			return ssql;
		}

		public new static void CreateForeignKey(SqlConnection cn)
		{
			System.Collections.Generic.List<string> ssqlcollection;

			ssqlcollection = CreateForeignKeySQL();
			foreach (String ssql in ssqlcollection)
			{
				VALNOLIAUtility.ExecuteNonQuery(ssql, cn);
			}
		}

		public new static System.Collections.Generic.List<string> CreateForeignKeySQL()
		{
			// The list is empty, so CreateForeignKey loops zero times and sends nothing to the
			// database.
			return new System.Collections.Generic.List<string>();
		}

	}
}
