/*
 * Adds static schema SQL on top of StockTransDC: one CREATE TABLE statement for jalrabexStockTrans
 * and a list of foreign-key statements tying it to jalrabexStock. CreateTable and CreateForeignKey
 * run that text on a given connection; the table, and jalrabexStock, must exist before the foreign
 * keys are added.
 */
using System.Data.SqlClient;

namespace JALRABEX.BusinessLayer
{
	public class StockTrans: StockTransDC
	{
		public StockTrans()
		{}

		public StockTrans(SqlConnection cn): base(cn)
		{}

		public static void CreateTable(SqlConnection cn)
		{
			VALNOLIAUtility.ExecuteNonQuery(CreateTableSQL(), cn);
		}
		public static string CreateTableSQL()
		{
			// iStockTrans_id is the only primary-key column, and every column after sItemCode
			// accepts NULL.
			string cmd="CREATE TABLE jalrabexStockTrans (";
			cmd += "[iStockTrans_id] int NOT NULL, ";
			cmd += "[sCompanyCode] nvarchar(4) NOT NULL, ";
			cmd += "[sItemCode] nvarchar(50) NOT NULL, ";
			cmd += "[nStockTransQty] numeric(18, 6) NULL, ";
			cmd += "[nStockDOQty] numeric(18, 6) NULL, ";
			cmd += "[nStockTransCost] numeric(14, 2) NULL, ";
			cmd += "[sWarehouseCode] nvarchar(10) NULL, ";
			cmd += "[sStockTransLocation] nvarchar(10) NULL, ";
			cmd += "[sStockTransLot] nvarchar(10) NULL, ";
			cmd += "[sBPCode] nvarchar(20) NULL, ";
			cmd += "[sStockTransDocu] nvarchar(20) NULL, ";
			cmd += "[dtStockTransDate] datetime NULL, ";
			cmd += "[dtStockPostDate] datetime NULL, ";
			cmd += "[sStockTransRef] nvarchar(20) NULL, ";
			cmd += "[sStockTransType] nvarchar(2) NULL, ";
			cmd += "[iStockRevision] smallint NULL, ";
			cmd += "[sInsert_id] nvarchar(50) NULL, ";
			cmd += "[dtInsert_dt] datetime NULL, ";
			cmd += "[sLastUpdate_id] nvarchar(50) NULL, ";
			cmd += "[dtLastUpdate_dt] datetime NULL, ";
			cmd += "[iConcurrency_id] smallint NULL ";
			cmd += ", CONSTRAINT PK_jalrabexStockTrans PRIMARY KEY (";
			cmd += "iStockTrans_id ";
			cmd += ") ";
			cmd += ")";
			return cmd;
		}

		public static void CreateForeignKey(SqlConnection cn)
		{
			System.Collections.Generic.List<string> fkList = 
				 CreateForeignKeySQL();
			// Each statement runs separately on cn in list order.
			foreach (var fk in fkList)
			{
					VALNOLIAUtility.ExecuteNonQuery(fk, cn);
			}
		}

		public static System.Collections.Generic.List<string> CreateForeignKeySQL()
		{
			System.Collections.Generic.List<string> fkList = 
				 new System.Collections.Generic.List<string>();
			// Columns pair by position: sStockTransLot with sStockLot, sWarehouseCode with
			// sWarehouseCode and sStockTransLocation with sStockLocation, so both lists must keep
			// the same order. SQL Server requires the five referenced columns to form a primary
			// key or unique constraint on jalrabexStock.
			string cmd="ALTER TABLE jalrabexStockTrans ADD CONSTRAINT FK_jalrabexStockTrans_jalrabexStock" +
				" FOREIGN KEY(";
			cmd += "sCompanyCode, ";
			cmd += "sItemCode, ";
			cmd += "sStockTransLot, ";
			cmd += "sWarehouseCode, ";
			cmd += "sStockTransLocation ";
			cmd += ") REFERENCES jalrabexStock (";
			cmd += "sCompanyCode, ";
			cmd += "sItemCode, ";
			cmd += "sStockLot, ";
			cmd += "sWarehouseCode, ";
			cmd += "sStockLocation ";
			cmd += ")";
			fkList.Add(cmd);
			return fkList;
		}

	}
}
