/*
 * Generates and runs the SQL Server DDL for the jalrabexStock table. CreateTableSQL builds the
 * CREATE TABLE text from the names and lengths in StockDCSchema, with a primary key on iStock_id
 * and a unique constraint over company, item, lot, warehouse and location. CreateForeignKeySQL
 * builds four ALTER TABLE statements that tie the table to the company, item detail, location and
 * warehouse tables, and CreateForeignKey runs them in list order. Every statement goes through
 * VALNOLIAUtility.ExecuteNonQuery on the caller's connection. CreateTable must therefore run
 * first, and the referenced tables must already exist.
 */
using System;
using System.Data.SqlClient;
using System.Collections.Generic;

namespace JALRABEX.BusinessLayer
{
	/// <summary>
	/// Data Layer Object generate for table : Stock.
	/// This object represent the properties and methods of a Stock.
	/// </summary>
	public class Stock : StockDC
	{
		public Stock()
			: base()
		{
		}

		public Stock(SqlConnection cn)
			: base(cn)
		{
		}

		#region Structure

		public static void CreateTable(SqlConnection cn)
		{
			VALNOLIAUtility.ExecuteNonQuery(CreateTableSQL(), cn);
		}

		public static string CreateTableSQL()
		{
			string sSQL = "CREATE TABLE " + "jalrabexStock" + " (";

			sSQL += "[" + StockDCSchema.iStock_id + "] " + "int NOT NULL" + ", ";
			// The length comes from the schema: sCompanyCodeMaxLength 4 yields "[sCompanyCode]
			// nvarchar(4) NOT NULL, ".
			sSQL += "[" + StockDCSchema.sCompanyCode + "] " + "nvarchar(" + StockDCSchema.sCompanyCodeMaxLength + ") NOT NULL" + ", ";
			sSQL += "[" + StockDCSchema.sItemCode + "] " + "nvarchar(" + StockDCSchema.sItemCodeMaxLength + ") NOT NULL" + ", ";
			// numeric(18, 6) holds up to 12 digits before the point and 6 after; the cost column
			// at (14, 2) allows 12 and 2.
			sSQL += "[" + StockDCSchema.nStockQty + "] " + "numeric(18, 6) NULL" + ", ";
			sSQL += "[" + StockDCSchema.nStockDOQty + "] " + "numeric(18, 6) NULL" + ", ";
			sSQL += "[" + StockDCSchema.nStockCost + "] " + "numeric(14, 2) NULL" + ", ";
			sSQL += "[" + StockDCSchema.sWarehouseCode + "] " + "nvarchar(" + StockDCSchema.sWarehouseCodeMaxLength + ") NULL" + ", ";
			sSQL += "[" + StockDCSchema.sStockLocation + "] " + "nvarchar(" + StockDCSchema.sStockLocationMaxLength + ") NULL" + ", ";
			sSQL += "[" + StockDCSchema.sStockLot + "] " + "nvarchar(" + StockDCSchema.sStockLotMaxLength + ") NULL" + ", ";
			sSQL += "[" + StockDCSchema.sInsert_id + "] " + "nvarchar(" + StockDCSchema.sInsert_idMaxLength + ") NULL" + ", ";
			sSQL += "[" + StockDCSchema.dtInsert_dt + "] " + "datetime NULL" + ", ";
			sSQL += "[" + StockDCSchema.sLastUpdate_id + "] " + "nvarchar(" + StockDCSchema.sLastUpdate_idMaxLength + ") NULL" + ", ";
			sSQL += "[" + StockDCSchema.dtLastUpdate_dt + "] " + "datetime NULL" + ", ";
			sSQL += "[" + StockDCSchema.iConcurrency_id + "] " + "smallint NULL" + " ";

			sSQL += ", CONSTRAINT " + "PK_jalrabexStock" + " PRIMARY KEY (";
			sSQL += StockDCSchema.iStock_id + " ";
			sSQL += ") ";

			// Lot, warehouse and location are nullable, and SQL Server treats NULLs as equal in a
			// unique constraint. Two rows with the same company and item and NULL in the same
			// columns therefore collide.
			sSQL += ", CONSTRAINT " + "IX_jalrabexStock" + " UNIQUE (";
			sSQL += StockDCSchema.sCompanyCode + ", ";
			sSQL += StockDCSchema.sItemCode + ", ";
			sSQL += StockDCSchema.sStockLot + ", ";
			sSQL += StockDCSchema.sWarehouseCode + ", ";
			sSQL += StockDCSchema.sStockLocation + " ";
			sSQL += ") ";

			sSQL += ")";

			return sSQL;
		}
		#endregion

		#region References

		public static void CreateForeignKey(SqlConnection cn)
		{
			List<string> lsSQL = CreateForeignKeySQL();

			foreach (string sSQL in lsSQL)
			{
				VALNOLIAUtility.ExecuteNonQuery(sSQL, cn);
			}
		}

		public static List<string> CreateForeignKeySQL()
		{
			List<string> lsSQL = new List<string>();

			// SQL Server rejects this statement unless the referenced column is a primary key or
			// unique column of jalrabexCompany with a matching type.
			string sSQL = "ALTER TABLE " + "jalrabexStock" + " ADD CONSTRAINT " + "FK_jalrabexStock_jalrabexCompany" + " FOREIGN KEY(";
			sSQL += StockDCSchema.sCompanyCode + " ";
			sSQL += ") REFERENCES " + "jalrabexCompany" + " (";
			sSQL += CompanyDCSchema.sCompanyCode + " ";
			sSQL += ")";
			lsSQL.Add(sSQL);

			sSQL = "ALTER TABLE " + "jalrabexStock" + " ADD CONSTRAINT " + "FK_jalrabexStock_jalrabexItemDtl" + " FOREIGN KEY(";
			sSQL += StockDCSchema.sCompanyCode + ", ";
			sSQL += StockDCSchema.sItemCode + " ";
			sSQL += ") REFERENCES " + "jalrabexItemDtl" + " (";
			sSQL += ItemDtlDCSchema.sCompanyCode + ", ";
			sSQL += ItemDtlDCSchema.sItemCode + " ";
			sSQL += ")";
			lsSQL.Add(sSQL);

			// The columns map by position to sWarehouseCode and sLocationCode in jalrabexLocation.
			// SQL Server skips the check for a row when either value is NULL.
			sSQL = "ALTER TABLE " + "jalrabexStock" + " ADD CONSTRAINT " + "FK_jalrabexStock_jalrabexLocation" + " FOREIGN KEY(";
			sSQL += StockDCSchema.sWarehouseCode + ", ";
			sSQL += StockDCSchema.sStockLocation + " ";
			sSQL += ") REFERENCES " + "jalrabexLocation" + " (";
			sSQL += LocationDCSchema.sWarehouseCode + ", ";
			sSQL += LocationDCSchema.sLocationCode + " ";
			sSQL += ")";
			lsSQL.Add(sSQL);

			sSQL = "ALTER TABLE " + "jalrabexStock" + " ADD CONSTRAINT " + "FK_jalrabexStock_jalrabexWarehouse" + " FOREIGN KEY(";
			sSQL += StockDCSchema.sWarehouseCode + " ";
			sSQL += ") REFERENCES " + "jalrabexWarehouse" + " (";
			sSQL += WarehouseDCSchema.sWarehouseCode + " ";
			sSQL += ")";
			lsSQL.Add(sSQL);

			return lsSQL;
		}

		#endregion
	}
}
