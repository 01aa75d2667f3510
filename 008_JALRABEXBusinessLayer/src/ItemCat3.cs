/*
 * Creates the jalrabexItemCat3 table on a given connection and inherits every row-level operation
 * from ItemCat3DC. CreateTable runs the DDL built by CreateTableSQL, and CreateForeignKey runs
 * each statement from CreateForeignKeySQL in list order.
 */
using System;
///ItemCat3
namespace JALRABEX.BusinessLayer
{
    public class ItemCat3 : ItemCat3DC
    {
		public ItemCat3()
        {
        }
        public ItemCat3(System.Data.SqlClient.SqlConnection cn) : base (cn)
        {
		}
		public static void CreateTable(System.Data.SqlClient.SqlConnection cn)
		{
			VALNOLIAUtility.ExecuteNonQuery(CreateTableSQL(), cn);
		}
        /// <summary>
        /// Builds one CREATE TABLE statement whose column sizes match the lengths in
        /// ItemCat3DCSchema, with iItemCat_id as the sole primary-key column.
        /// </summary>
        public static String CreateTableSQL()
        {
			string SQL = "";

			SQL += "CREATE TABLE jalrabexItemCat3 (";
			SQL +=  "[iItemCat_id] int NOT NULL, ";
			SQL +=  "[sItemCatCode] nvarchar(20) NOT NULL, ";
			SQL +=  "[sItemCatDescription] nvarchar(1000) NOT NULL, ";
			SQL +=  "[sItemCatParent] nvarchar(20) NULL, ";
			SQL +=  "[sInsert_id] nvarchar(50) NULL, ";
			SQL +=  "[dtInsert_dt] datetime NULL, ";
			SQL +=  "[sLastUpdate_id] nvarchar(50) NULL, ";
			SQL +=  "[dtLastUpdate_dt] datetime NULL, ";
			SQL +=  "[iConcurrency_id] smallint NULL ";
			SQL += ", CONSTRAINT PK_jalrabexItemCat3 PRIMARY KEY (";
			SQL +=  "iItemCat_id ";
			SQL += ") ";
			SQL += ")";
			return SQL;
        }

		public static void CreateForeignKey(System.Data.SqlClient.SqlConnection cn)
		{
			System.Collections.Generic.List<String> SQLs = CreateForeignKeySQL();

			foreach (string SQL in SQLs)
			{
				VALNOLIAUtility.ExecuteNonQuery(SQL, cn);
			}
		}

		/// <summary>
		/// Returns an empty list, so CreateForeignKey executes nothing.
		/// </summary>
		public static System.Collections.Generic.List<String> CreateForeignKeySQL()
		{
			return new System.Collections.Generic.List<String>();
		}
	}
}
