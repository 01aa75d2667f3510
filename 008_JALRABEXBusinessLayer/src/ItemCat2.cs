using System.Data.SqlClient;
using System.Collections.Generic;

namespace JALRABEX.BusinessLayer
{
	/// <summary>
	/// DataClass ItemCat2 for table 'jalrabexItemCat2'.
	/// </summary>
	public class ItemCat2 : ItemCat2DC
	{
		public ItemCat2() : base()
		{
		}

		public ItemCat2(SqlConnection cn) : base(cn)
		{
		}

		
		
		/// <summary>
		/// Create table jalrabexItemCat2.
		/// </summary>
		public static void CreateTable(SqlConnection cn)
		{
			VALNOLIAUtility.ExecuteNonQuery(ItemCat2.CreateTableSQL(), cn);
		}

		/// <summary>
		/// Return SQL create table jalrabexItemCat2.
		/// </summary>
		public static string CreateTableSQL()
		{
			// Compared with jalrabexItemCat1, this table adds sItemCatParent, which is nullable
			// and has the same 20-character width as sItemCatCode.
			string s = "CREATE TABLE jalrabexItemCat2 (";
			s = s + "[iItemCat_id] int NOT NULL, ";
			s = s + "[sItemCatCode] nvarchar(20) NOT NULL, ";
			s = s + "[sItemCatDescription] nvarchar(1000) NOT NULL, ";
			s = s + "[sItemCatParent] nvarchar(20) NULL, ";
			s = s + "[isItemCatControl] bit NOT NULL, ";
			s = s + "[sInsert_id] nvarchar(50) NULL, ";
			s = s + "[dtInsert_dt] datetime NULL, ";
			s = s + "[sLastUpdate_id] nvarchar(50) NULL, ";
			s = s + "[dtLastUpdate_dt] datetime NULL, ";
			s = s + "[iConcurrency_id] smallint NULL ";
				// Only the primary key is declared, so duplicate sItemCatCode values are accepted
				// here, unlike in jalrabexItemCat1.
				s = s + ", CONSTRAINT PK_jalrabexItemCat2 PRIMARY KEY (";
				s = s + "iItemCat_id ";
				s = s + ") ";
			s = s + ")";
			return s;
		}

		/// <summary>
		/// Create foreign keys.
		/// </summary>
		public static void CreateForeignKey(SqlConnection cn)
		{
			List<string> sql = ItemCat2.CreateForeignKeySQL();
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
			// There are no foreign keys, so the database does not check sItemCatParent against any
			// code.
			return new List<string> ();
		}

		
	} // end class ItemCat2
} // end namespace
