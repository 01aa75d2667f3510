/*
 * Provides static schema setup for jalrabexLocation: CreateTable sends the CREATE TABLE text, and
 * CreateForeignKey runs the one ALTER TABLE from CreateForeignKeySQL that ties sWarehouseCode to
 * jalrabexWarehouse. The table has to exist before the key is added.
 */
using System.Data.SqlClient;
using System.Collections.Generic;

namespace JALRABEX.BusinessLayer
{
	/// <summary>
	/// Adds table creation for jalrabexLocation to the generated record.
	/// </summary>
	public class Location : LocationDC
	{
		public Location()
		{
		}

		public Location(SqlConnection cn):base(cn)
		{
		}
		#region Methods

		public static void CreateTable(SqlConnection cn)
		{
			VALNOLIAUtility.ExecuteNonQuery(CreateTableSQL(), cn);
		}

		public static string CreateTableSQL()
		{
			// The key is iLocation_id, and IX_jalrabexLocation makes the code pair unique, so
			// warehouse A1 with location 01 may appear once while location 01 can repeat under
			// another warehouse; both codes are NOT NULL and at most 10 characters.
			string strTable = "CREATE TABLE jalrabexLocation (";

			strTable += "[iLocation_id] int NOT NULL, ";
			strTable += "[sWarehouseCode] nvarchar(10) NOT NULL, ";
			strTable += "[sLocationCode] nvarchar(10) NOT NULL, ";
			strTable += "[sLocationDescription] nvarchar(200) NULL, ";
			strTable += "[sInsert_id] nvarchar(50) NULL, ";
			strTable += "[dtInsert_dt] datetime NULL, ";
			strTable += "[sLastUpdate_id] nvarchar(50) NULL, ";
			strTable += "[dtLastUpdate_dt] datetime NULL, ";
			strTable += "[iConcurrency_id] smallint NULL ";
			strTable += ", CONSTRAINT PK_jalrabexLocation PRIMARY KEY (";
			strTable += "iLocation_id ";
			strTable += ") ";
			strTable += ", CONSTRAINT IX_jalrabexLocation UNIQUE (";
			strTable += "sWarehouseCode, ";
			strTable += "sLocationCode ";
			strTable += ") ";

			strTable += ")";
		
			return strTable;
		}
		public static void CreateForeignKey(SqlConnection cn)
		{
			// The statements run one at a time, in list order, on the same connection.
			List<string> lstFKSql = CreateForeignKeySQL();
			foreach (string strForeignKeySql in lstFKSql)
			{
				VALNOLIAUtility.ExecuteNonQuery(strForeignKeySql, cn);
			}
		}

		/// <summary>
		/// Run this only after jalrabexWarehouse exists with sWarehouseCode as a key, and before it
		/// existing rows must already match a warehouse code.
		/// </summary>
		public static List<string>  CreateForeignKeySQL()
		{
			List<string> lstSql = new List<string>();

			string strFK = "ALTER TABLE jalrabexLocation ADD CONSTRAINT FK_jalrabexLocation_jalrabexWarehouse FOREIGN KEY(";
			strFK += "sWarehouseCode ";
			strFK += ") REFERENCES jalrabexWarehouse (";
			strFK += "sWarehouseCode ";
			strFK += ")";

			lstSql.Add(strFK);

			return lstSql;
		}
		#endregion
	}
}
