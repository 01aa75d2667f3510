/*
 * Builds and runs the SQL Server DDL for the jalrabexRODtl_Log table. CreateTableSQL puts a CREATE
 * TABLE statement together by string concatenation, and CreateTable passes that text with the
 * caller's connection to VALNOLIAUtility.ExecuteNonQuery. CreateForeignKeySQL returns a list of
 * ALTER TABLE statements, which here holds one, and CreateForeignKey runs them on the same
 * connection. The constructors either take no arguments or pass a SqlConnection on to the
 * RODtl_LogDC base.
 */
using System.Data.SqlClient;
using System.Collections.Generic;

namespace JALRABEX.BusinessLayer 
{
	public class RODtl_Log :  RODtl_LogDC 
	{
		public RODtl_Log () { }
		public RODtl_Log ( SqlConnection cn ) : base ( cn ) { }
        
         public static void CreateTable(SqlConnection cn)
		 {
			// SQL Server rejects a second CREATE TABLE for a name that already exists, so calling
			// this against a database that has the table fails at the server.
			VALNOLIAUtility.ExecuteNonQuery(CreateTableSQL(), cn);
		 }
         
         public static string CreateTableSQL() 
         { 
			string sSql = "CREATE TABLE jalrabexRODtl_Log (";
			sSql += "[iRODtl_id] int NOT NULL, ";
			sSql += "[iRO_id] int NOT NULL, ";
			sSql += "[sCompanyCode] nvarchar(4) NOT NULL, ";
			sSql += "[sRONum] nvarchar(20) NOT NULL, ";
			sSql += "[iRODtlLine] int NOT NULL, ";
			sSql += "[sRODtlSN] nvarchar(5) NULL, ";
			sSql += "[sItemCode] nvarchar(50) NULL, ";
			sSql += "[sRODtlDescription] nvarchar(1000) NULL, ";
			// numeric(18, 6) keeps 12 digits before the point and 6 after, so a quantity of 1.5 is
			// stored as 1.500000. The numeric(14, 2) totals below keep 12 and 2.
			sSql += "[nRODtlQty] numeric(18, 6) NULL, ";
			sSql += "[nRODtlPrice] numeric(18, 6) NULL, ";
			sSql += "[nRODtlAmount] numeric(18, 6) NULL, ";
			sSql += "[sRODtlUOM] nvarchar(20) NULL, ";
			sSql += "[sUOMCode] nvarchar(20) NULL, ";
			sSql += "[sTaxCode] nvarchar(10) NULL, ";
			sSql += "[nRODtlTAmt] numeric(14, 2) NULL, ";
			sSql += "[nRODtlTGst] numeric(14, 2) NULL, ";
			sSql += "[nRODtlTTotal] numeric(14, 2) NULL, ";
			sSql += "[nRODtlAAmt] numeric(14, 2) NULL, ";
			sSql += "[nRODtlAGst] numeric(14, 2) NULL, ";
			sSql += "[nRODtlATotal] numeric(14, 2) NULL, ";
			sSql += "[sRODtlRefNum] nvarchar(20) NULL, ";
			sSql += "[iRODtlRefLine] int NULL, ";
			sSql += "[sWarehouseCode] nvarchar(10) NULL, ";
			sSql += "[sStockLocation] nvarchar(10) NULL, ";
			sSql += "[sStockLot] nvarchar(10) NULL, ";
			sSql += "[sJobCode] nvarchar(20) NULL, ";
			sSql += "[sCostCode] nvarchar(20) NULL, ";
			sSql += "[isROItemInventory] bit NULL, ";
			sSql += "[isROItemRemark] bit NULL, ";
			sSql += "[sROChartDebit] nvarchar(20) NULL, ";
			sSql += "[sROChartCredit] nvarchar(20) NULL, ";
			sSql += "[sRODtlRemark] ntext NULL, ";
			sSql += "[sInsert_id] nvarchar(50) NULL, ";
			sSql += "[dtInsert_dt] datetime NULL, ";
			sSql += "[sLastUpdate_id] nvarchar(50) NULL, ";
			sSql += "[dtLastUpdate_dt] datetime NULL, ";
			// This last column has no trailing comma because the constraint fragment on the next
			// line starts with its own comma. A column added after this one needs ", " appended
			// here.
			sSql += "[iConcurrency_id] smallint NULL ";
			// The key is iRODtl_id alone, so a second log row with the same detail id is refused.
			sSql += ", CONSTRAINT PK_jalrabexRODtl_Log PRIMARY KEY (";
			sSql += "iRODtl_id ";
			sSql += ") ";
			sSql += ")";
			return sSql; }
			
			
	   /// <summary>
	   /// Run only after CreateTable here and after jalrabexRO_Log exists, since the constraint
	   /// references that table's iRO_id.
	   /// </summary>
	   public static void CreateForeignKey(SqlConnection cn)
		 {
			List<string> listForeignKey = CreateForeignKeySQL();
            // Statements run in list order on the caller's connection, and each one is sent
            // separately.
            foreach (string sSql in listForeignKey)
                VALNOLIAUtility.ExecuteNonQuery(sSql, cn);
		 }
	
		public static List <string> CreateForeignKeySQL()
		{
			List<string> listForeignKey = new List<string>();
			// Every log detail row must point at an existing jalrabexRO_Log row through iRO_id, so
			// order log rows have to be written before their lines.
			string sSql = "ALTER TABLE jalrabexRODtl_Log ADD CONSTRAINT FK_jalrabexRODtl_Log_jalrabexRO_Log FOREIGN KEY(";
			sSql += "iRO_id ";
			sSql += ") REFERENCES jalrabexRO_Log (";
			sSql += "iRO_id ";
			sSql += ")";
			listForeignKey.Add(sSql);
			return listForeignKey;
		}
	}
}
