/*
 * Adds static helpers to BP_ImportDC that create the jalrabexBP_Import table. CreateTable executes
 * the DDL from CreateTableSQL on the caller's connection. CreateForeignKey executes each statement
 * from CreateForeignKeySQL. Neither needs an instance or a loaded row.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;

namespace JALRABEX.BusinessLayer
{
	public class BP_Import:BP_ImportDC
	{
		public BP_Import()
			:base()
		{
		}

		public BP_Import(SqlConnection cn)
			:base(cn)
		{
		}

		public static void CreateTable(SqlConnection cn)
		{
			VALNOLIAUtility.ExecuteNonQuery(CreateTableSQL(), cn);
		}

		/// <summary>
		/// Use this function to generate CREATE TABLE Snippet.
		/// </summary>
		public static String CreateTableSQL()
		{
			String sSQL = "CREATE TABLE jalrabexBP_Import (";

			// Only iBP_id, sBPCode and sBPName are NOT NULL. The nvarchar sizes here match the
			// lengths reported by BP_ImportDCSchema.
			sSQL = sSQL + "[iBP_id] int NOT NULL, ";

			sSQL = sSQL + "[sBPCode] nvarchar(20) NOT NULL, ";

			sSQL = sSQL + "[sBPName] nvarchar(200) NOT NULL, ";

			sSQL = sSQL + "[sBPUEN] nvarchar(20) NULL, ";

			sSQL = sSQL + "[sCompanyCode] nvarchar(4) NULL, ";

			sSQL = sSQL + "[sBPDtlCGroup] nvarchar(30) NULL, ";

			sSQL = sSQL + "[sBPDtlCTerm] nvarchar(50) NULL, ";

			sSQL = sSQL + "[sBPDtlCCurrency] nvarchar(3) NULL, ";

			sSQL = sSQL + "[sBPDtlCRemark] nvarchar(4000) NULL, ";

			sSQL = sSQL + "[isBPDtlCInclusive] bit NULL, ";

			sSQL = sSQL + "[sBPDtlVGroup] nvarchar(30) NULL, ";

			sSQL = sSQL + "[sBPDtlVTerm] nvarchar(50) NULL, ";

			sSQL = sSQL + "[sBPDtlVCurrency] nvarchar(3) NULL, ";

			sSQL = sSQL + "[sBPDtlVRemark] nvarchar(4000) NULL, ";

			sSQL = sSQL + "[isBPDtlVInclusive] bit NULL, ";

			sSQL = sSQL + "[sImportStatus] nvarchar(1) NULL, ";

			sSQL = sSQL + "[sImportResult] nvarchar(100) NULL, ";

			sSQL = sSQL + "[sInsert_id] nvarchar(50) NULL, ";

			sSQL = sSQL + "[dtInsert_dt] datetime NULL, ";

			sSQL = sSQL + "[sLastUpdate_id] nvarchar(50) NULL, ";

			sSQL = sSQL + "[dtLastUpdate_dt] datetime NULL, ";

			// The last column has no trailing comma, because the constraint text that follows
			// begins with ", ".
			sSQL = sSQL + "[iConcurrency_id] smallint NULL ";

			sSQL = sSQL + ", CONSTRAINT PK_jalrabexBP_Import PRIMARY KEY (";
			sSQL = sSQL + "iBP_id ";
			sSQL = sSQL + ") "; //end of primary key script

			sSQL = sSQL + ")";
			return sSQL;
		}

		public static void CreateForeignKey(SqlConnection cn)
		{
			List<String> sSQLList = CreateForeignKeySQL();
			// CreateForeignKeySQL returns an empty list for this table, so the loop executes
			// nothing.
			foreach (String sSQL in sSQLList)
			{
				VALNOLIAUtility.ExecuteNonQuery(sSQL, cn);
			}
		}

		public static List<String> CreateForeignKeySQL()
		{
			return new List<String>();
		}
	}
}
