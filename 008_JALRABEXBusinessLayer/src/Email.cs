/*
 * Adds table-creation helpers to the EmailDC data class. CreateTableSQL builds the CREATE TABLE
 * text for jalrabexEmail, with iEmail_id as its single-column primary key, and CreateTable runs
 * that text on the connection it is given. CreateForeignKey runs each statement from
 * CreateForeignKeySQL, which here returns an empty list.
 */
using System;
using System.Data.SqlClient;


namespace JALRABEX.BusinessLayer
{
	public class Email : EmailDC
	{
		public Email()
		{
		}

		public Email(SqlConnection cn)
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

			ssql = "CREATE TABLE jalrabexEmail (";
			// Column sizes match the limits in EmailDCSchema: 4 for sCompanyCode, 5 for sEmailType
			// and 50 for the two user-id columns.
			ssql += "[iEmail_id] int NOT NULL, ";
			ssql += "[sCompanyCode] nvarchar(4) NOT NULL, ";
			ssql += "[sEmailType] nvarchar(5) NOT NULL, ";
			ssql += "[sEmailProperties] ntext NULL, ";
			ssql += "[sInsert_id] nvarchar(50) NULL, ";
			ssql += "[dtInsert_dt] datetime NULL, ";
			ssql += "[sLastUpdate_id] nvarchar(50) NULL, ";
			ssql += "[dtLastUpdate_dt] datetime NULL, ";
			ssql += "[iConcurrency_id] smallint NULL ";
			ssql += ", CONSTRAINT PK_jalrabexEmail PRIMARY KEY (";
			ssql += "iEmail_id ";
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

		/// <summary>
		/// The list is empty, so CreateForeignKey loops zero times and sends nothing to the
		/// database.
		/// </summary>
		public new static System.Collections.Generic.List<string> CreateForeignKeySQL()
		{
			return new System.Collections.Generic.List<string>();
		}

	}
}
