/*
 * Creates the jalrabexItem_Import table on a given SQL Server connection. CreateTable builds its
 * statement with CreateTableSQL and runs it through VALNOLIAUtility.ExecuteNonQuery.
 * CreateForeignKey runs each statement from CreateForeignKeySQL in turn. Row access comes from
 * Item_ImportDC.
 */
using System;
using System.Data.SqlClient;


namespace JALRABEX.BusinessLayer
{
	public class Item_Import : Item_ImportDC
	{
		#region Constructors
		public Item_Import() : base()
		{
		}

		public Item_Import(SqlConnection cn) : base(cn)
		{
		}
		#endregion

		#region Functions
		public static void CreateTable(SqlConnection cn)
		{
			VALNOLIAUtility.ExecuteNonQuery(CreateTableSQL(), cn);
		}

		public static String CreateTableSQL()
		{
			string cSQL = "CREATE TABLE jalrabexItem_Import (";
			// iItem_id is the only NOT NULL column and the only key. Item_ImportDC assigns it from
			// MAX(iItem_id) + 1.
			cSQL += "[iItem_id] int NOT NULL, ";
			cSQL += "[sItemCode] nvarchar(50) NULL, ";
			cSQL += "[sItemDescription] nvarchar(1000) NULL, ";
			cSQL += "[sCompanyCode] nvarchar(4) NULL, ";
			cSQL += "[sItemGroupCode] nvarchar(2) NULL, ";
			cSQL += "[sItemCategory1] nvarchar(25) NULL, ";
			cSQL += "[sItemCategory2] nvarchar(25) NULL, ";
			cSQL += "[sItemCategory3] nvarchar(25) NULL, ";
			cSQL += "[sItemDtlUOM] nvarchar(20) NULL, ";
			cSQL += "[nItemDtlCost] numeric(18, 6) NULL, ";
			cSQL += "[nItemDtlPrice] numeric(18, 6) NULL, ";
			cSQL += "[nItemDtlPriceTax] numeric(18, 6) NULL, ";
			cSQL += "[sImportStatus] nvarchar(1) NULL, ";
			cSQL += "[sImportResult] nvarchar(100) NULL, ";
			cSQL += "[sInsert_id] nvarchar(50) NULL, ";
			cSQL += "[dtInsert_dt] datetime NULL, ";
			cSQL += "[sLastUpdate_id] nvarchar(50) NULL, ";
			cSQL += "[dtLastUpdate_dt] datetime NULL, ";
			cSQL += "[iConcurrency_id] smallint NULL ";
			// The table has no unique constraint besides the primary key, so several rows may
			// share an sItemCode or sCompanyCode.
			cSQL += ", CONSTRAINT PK_jalrabexItem_Import PRIMARY KEY (";
			cSQL += "iItem_id ";
			cSQL += ") ";
			cSQL += ")";
			return cSQL;
		}

		public static void CreateForeignKey(SqlConnection cn)
		{
			System.Collections.Generic.List<string> cFKs = CreateForeignKeySQL();
			foreach (string cFK in cFKs)
			{
				VALNOLIAUtility.ExecuteNonQuery(cFK, cn);			
			}			
		}

		public static System.Collections.Generic.List<string> CreateForeignKeySQL()
		{
			// The list is empty, so CreateForeignKey currently runs no statements.
			return new System.Collections.Generic.List<string>();
		}

		#endregion
	}
}
