/*
 * Builds and runs the creation script for the jalrabexCategory table, while reading and writing
 * rows is inherited from CategoryDC. CreateTable executes the string from CreateTableSQL on the
 * given connection, and CreateForeignKey executes each statement from CreateForeignKeySQL in list
 * order.
 */
using System.Data.SqlClient;
using System.Collections.Generic;


namespace JALRABEX.BusinessLayer
{ 
	public class Category : CategoryDC
	{
		public Category(): base()
		{
		}
		public Category(SqlConnection cn): base(cn)
		{
		}

		public static void CreateTable(SqlConnection cn)
		{
			VALNOLIAUtility.ExecuteNonQuery(CreateTableSQL(), cn);
		}
		public static string CreateTableSQL()
		{
			// Column sizes here match the MaxLength values in CategoryDCSchema; for example,
			// sCategoryCode holds two characters. iCategory_id is the primary key and each
			// sCategoryCode must be unique.
			string sSQL = "CREATE TABLE jalrabexCategory (";
			sSQL += "[iCategory_id] int NOT NULL, ";
			sSQL += "[sCategoryCode] nvarchar(2) NOT NULL, ";
			sSQL += "[sCategoryName] nvarchar(50) NOT NULL, ";
			sSQL += "[sCategoryType] nvarchar(50) NOT NULL, ";
			sSQL += "[sCategoryNature] nvarchar(50) NOT NULL, ";
			sSQL += "[sInsert_id] nvarchar(50) NULL, ";
			sSQL += "[dtInsert_dt] datetime NULL, ";
			sSQL += "[sLastUpdate_id] nvarchar(50) NULL, ";
			sSQL += "[dtLastUpdate_dt] datetime NULL, ";
			sSQL += "[iConcurrency_id] smallint NULL ";
			sSQL += ", CONSTRAINT PK_jalrabexCategory PRIMARY KEY (";
			sSQL +="iCategory_id ";
			sSQL += ") ";
			sSQL += ", CONSTRAINT IX_jalrabexCategory UNIQUE (";
			sSQL +="sCategoryCode ";
			sSQL += ") ";
			sSQL += ")";
			return sSQL;
		}

		public static void CreateForeignKey(SqlConnection cn)
		{
			List<string> sSQLList = CreateForeignKeySQL();
			foreach(string sSQL in sSQLList)
			{
				VALNOLIAUtility.ExecuteNonQuery(sSQL, cn);
			}
		}
		/// <summary>
		/// Returns an empty list, so CreateForeignKey sends no statements.
		/// </summary>
		public static List<string> CreateForeignKeySQL()
		{
			return new List<string>();
		}
	} //end Category
} // end namespace JALRABEX.BusinessLayer
