/*
 * Creates the jalrabexIVDtl_Log table and its foreign key to jalrabexIV_Log by building T-SQL text
 * and passing it to VALNOLIAUtility.ExecuteNonQuery with the given SqlConnection. CreateTableSQL
 * and CreateForeignKeySQL only build strings, so the statements can be inspected or run elsewhere.
 * CreateTable and CreateForeignKey run those strings on the connection. The table must be created
 * before the foreign key is added, and jalrabexIV_Log must also exist by then.
 */
using System.Collections.Generic;
using System.Xml.XPath;
using System.Xml.Xsl;

namespace JALRABEX.BusinessLayer
{
	public class IVDtl_Log : IVDtl_LogDC
	{
		#region Constructors
			public IVDtl_Log()
			{
			}

			/// <summary>
			/// Hands the connection to the IVDtl_LogDC constructor and adds nothing of its own.
			/// </summary>
			public IVDtl_Log( System.Data.SqlClient.SqlConnection cn ): base( cn )
			{
			}
			
			#region Table
			
			/// <summary>
			/// Runs the CreateTableSQL statement once on cn. SQL Server rejects CREATE TABLE for a
			/// name that already exists, so a second call against the same database fails.
			/// </summary>
			public static void CreateTable( System.Data.SqlClient.SqlConnection cn )
			{
				VALNOLIAUtility.ExecuteNonQuery( CreateTableSQL(), cn );
			}
			
			/// <summary>
			/// Builds one CREATE TABLE statement for jalrabexIVDtl_Log. The column lengths here
			/// must match the MaxLength properties in IVDtl_LogDCSchema.
			/// </summary>
			public static string CreateTableSQL()
			{
				string strCreateTable = "CREATE TABLE jalrabexIVDtl_Log (";				
				
				strCreateTable += "[iIVDtl_id] int NOT NULL, ";
				strCreateTable += "[iIV_id] int NOT NULL, ";
				strCreateTable += "[sCompanyCode] nvarchar(4) NOT NULL, ";
				strCreateTable += "[sIVNum] nvarchar(20) NOT NULL, ";
				strCreateTable += "[sIVDtlSN] nvarchar(5) NULL, ";
				strCreateTable += "[sItemChart] nvarchar(20) NULL, ";
				strCreateTable += "[sItemCode] nvarchar(50) NULL, ";
				strCreateTable += "[sIVDtlDescription] nvarchar(1000) NULL, ";
				// numeric(18, 6) keeps six decimal places and up to 12 digits before the point, so
				// a quantity of 1234.5 is stored as 1234.500000.
				strCreateTable += "[nIVDtlQty] numeric(18, 6) NULL, ";
				strCreateTable += "[nIVDtlPrice] numeric(18, 6) NULL, ";
				strCreateTable += "[nIVDtlAmount] numeric(18, 6) NULL, ";
				strCreateTable += "[sIVDtlUOM] nvarchar(20) NULL, ";
				strCreateTable += "[sUOMCode] nvarchar(20) NULL, ";
				// numeric(5, 2) holds at most 999.99.
				strCreateTable += "[nIVDtlDiscPct] numeric(5, 2) NULL, ";
				strCreateTable += "[nIVDtlDiscAmt] numeric(14, 2) NULL, ";
				strCreateTable += "[sTaxCode] nvarchar(10) NULL, ";
				strCreateTable += "[nIVDtlTAmt] numeric(14, 2) NULL, ";
				strCreateTable += "[nIVDtlTGst] numeric(14, 2) NULL, ";
				strCreateTable += "[nIVDtlTTotal] numeric(14, 2) NULL, ";
				strCreateTable += "[nIVDtlAAmt] numeric(14, 2) NULL, ";
				strCreateTable += "[nIVDtlAGst] numeric(14, 2) NULL, ";
				strCreateTable += "[nIVDtlATotal] numeric(14, 2) NULL, ";
				strCreateTable += "[nIVDtlLAmt] numeric(14, 2) NULL, ";
				strCreateTable += "[nIVDtlLGst] numeric(14, 2) NULL, ";
				strCreateTable += "[nIVDtlLTotal] numeric(14, 2) NULL, ";
				strCreateTable += "[nIVDtlCost] numeric(14, 2) NULL, ";
				strCreateTable += "[sIVDtlRefNum] nvarchar(20) NULL, ";
				strCreateTable += "[iIVDtlRefLine] int NULL, ";
				strCreateTable += "[sDocuType] nvarchar(2) NULL, ";
				strCreateTable += "[sWarehouseCode] nvarchar(10) NULL, ";
				strCreateTable += "[sStockLocation] nvarchar(10) NULL, ";
				strCreateTable += "[sStockLot] nvarchar(10) NULL, ";
				strCreateTable += "[sJobCode] nvarchar(20) NULL, ";
				strCreateTable += "[sCostCode] nvarchar(20) NULL, ";
				strCreateTable += "[isIVItemInventory] bit NULL, ";
				strCreateTable += "[isIVItemRemark] bit NULL, ";
				strCreateTable += "[sIVChartDebit] nvarchar(20) NULL, ";
				strCreateTable += "[sIVChartCredit] nvarchar(20) NULL, ";
				strCreateTable += "[sIVChartTax] nvarchar(20) NULL, ";
				strCreateTable += "[sIVChartCost] nvarchar(20) NULL, ";
				strCreateTable += "[sIVChartStock] nvarchar(20) NULL, ";
				strCreateTable += "[sIVDtlRemark] ntext NULL, ";
				strCreateTable += "[sInsert_id] nvarchar(50) NULL, ";
				strCreateTable += "[dtInsert_dt] datetime NULL, ";
				strCreateTable += "[sLastUpdate_id] nvarchar(50) NULL, ";
				strCreateTable += "[dtLastUpdate_dt] datetime NULL, ";
				// This is the only column clause without a trailing ", " because the constraint
				// clause below supplies its own leading comma; a new last column has to follow the
				// same pattern.
				strCreateTable += "[iConcurrency_id] smallint NULL ";
								
				// The key is iIVDtl_id alone, so the log holds at most one row per detail id, and
				// a second row with the same iIVDtl_id is rejected.
				strCreateTable += ", CONSTRAINT PK_jalrabexIVDtl_Log PRIMARY KEY (";
				strCreateTable += "iIVDtl_id ";
				strCreateTable += ") ";
				
				strCreateTable += ")";
				
				return strCreateTable;
			}
			
			#endregion
			
			#region Foreign Keys
			
			/// <summary>
			/// Run this only after both jalrabexIVDtl_Log and jalrabexIV_Log exist, because the
			/// constraint refers to both tables.
			/// </summary>
			public static void CreateForeignKey( System.Data.SqlClient.SqlConnection cn )
			{
				List<string> sqls = CreateForeignKeySQL();
				
				// Statements run in list order, one call each, and CreateForeignKeySQL returns one
				// statement.
				foreach ( string sql in sqls )
					VALNOLIAUtility.ExecuteNonQuery( sql, cn );					
			}

			public static List<string> CreateForeignKeySQL()
			{
				List<string> sqls = new List<string>();

				// Each row's iIV_id must match an iIV_id already in jalrabexIV_Log, so the header
				// log row has to be inserted first.
				string strFKSQL = "ALTER TABLE jalrabexIVDtl_Log ADD CONSTRAINT FK_jalrabexIVDtl_Log_jalrabexIV_Log FOREIGN KEY(";
				strFKSQL += "iIV_id ";
				strFKSQL += ") REFERENCES jalrabexIV_Log (";
				strFKSQL += "iIV_id ";
				strFKSQL += ")";

				// The constraint name is fixed, so adding it again to a table that already has it
				// fails.
				sqls.Add( strFKSQL );
				return sqls;
			}
			
			#endregion
		#endregion
	}
}
