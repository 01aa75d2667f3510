using System.Data.SqlClient;
using System.Collections.Generic;

namespace JALRABEX.BusinessLayer
{
	/// <summary>
	/// DataClass ItemCat1 for table 'jalrabexItemCat1'.
	/// </summary>
	public class ItemCat1 : ItemCat1DC
	{
		public ItemCat1() : base()
		{
		}

		public ItemCat1(SqlConnection cn) : base(cn)
		{
		}

		
		
		/// <summary>
		/// Create table jalrabexItemCat1.
		/// </summary>
		public static void CreateTable(SqlConnection cn)
		{
			VALNOLIAUtility.ExecuteNonQuery(ItemCat1.CreateTableSQL(), cn);
		}

		/// <summary>
		/// Return SQL create table jalrabexItemCat1.
		/// </summary>
		public static string CreateTableSQL()
		{
			// Column widths here must stay equal to the ItemCat1DCSchema max lengths (20, 1000,
			// 50), and smallint matches the Int16 iConcurrency_id in the data class.
			string s = "CREATE TABLE jalrabexItemCat1 (";
			s = s + "[iItemCat_id] int NOT NULL, ";
			s = s + "[sItemCatCode] nvarchar(20) NOT NULL, ";
			s = s + "[sItemCatDescription] nvarchar(1000) NOT NULL, ";
			s = s + "[isItemCatControl] bit NOT NULL, ";
			s = s + "[sInsert_id] nvarchar(50) NULL, ";
			s = s + "[dtInsert_dt] datetime NULL, ";
			s = s + "[sLastUpdate_id] nvarchar(50) NULL, ";
			s = s + "[dtLastUpdate_dt] datetime NULL, ";
			s = s + "[iConcurrency_id] smallint NULL ";
				s = s + ", CONSTRAINT PK_jalrabexItemCat1 PRIMARY KEY (";
				s = s + "iItemCat_id ";
				s = s + ") ";
				// Because of this unique constraint, a lookup through WhereFilters.sItemCatCode or
				// IX_jalrabexItemCat1 matches at most one row.
				s = s + ", CONSTRAINT IX_jalrabexItemCat1 UNIQUE (";
				s = s + "sItemCatCode ";
				s = s + ") ";
			s = s + ")";
			return s;
		}

		/// <summary>
		/// Create foreign keys.
		/// </summary>
		public static void CreateForeignKey(SqlConnection cn)
		{
			List<string> sql = ItemCat1.CreateForeignKeySQL();
			foreach(string s in sql)
			{
				VALNOLIAUtility.ExecuteNonQuery(s, cn);
			}
		}

		/// <summary>
		/// Create foreign keys SQL list.
		/// </summary>
		public static List<string> CreateForeignKeySQL()
		{
			// This table has no foreign keys, so CreateForeignKey executes nothing.
			return new List<string> ();
		}

		
	} // end class ItemCat1
} // end namespace
