/*
 * Builds and runs the SQL Server DDL for the jalrabexRPDtl2 table. CreateTableSQL and
 * CreateForeignKeySQL only compose statements, and CreateTable and CreateForeignKey send them over
 * a caller-supplied connection through VALNOLIAUtility.ExecuteNonQuery. Column names and string
 * lengths are read from RPDtl2DCSchema, so the DDL follows that class. The table must exist before
 * CreateForeignKey runs, and so must jalrabexChart, jalrabexJob, jalrabexRP and jalrabexTax.
 */
using System.Collections.Generic;
using System.Data.SqlClient;

namespace JALRABEX.BusinessLayer
{
	/// <summary>
	/// Adds static schema setup to RPDtl2DC. Its constructors only forward to the base.
	/// </summary>
	public class RPDtl2 : RPDtl2DC 
	{
		public RPDtl2()
		{

		}

		/// <summary>
		/// The connection goes straight to the RPDtl2DC base constructor, and this class declares
		/// no fields of its own.
		/// </summary>
		public RPDtl2(SqlConnection cn) : base(cn)
		{

		}

		public static void CreateTable(SqlConnection cn)
		{
			VALNOLIAUtility.ExecuteNonQuery(CreateTableSQL(), cn);
		}

		public static string CreateTableSQL()
		{
			// Each nvarchar length comes from RPDtl2DCSchema, so sCompanyCodeMaxLength of 4 yields
			// "[sCompanyCode] nvarchar(4) NOT NULL". Only iRPDtl_id, sCompanyCode and sRPNum are
			// NOT NULL.
			string sSql = "CREATE TABLE jalrabexRPDtl2 (";
			sSql += "[iRPDtl_id] int NOT NULL, ";
			sSql += "[sCompanyCode] nvarchar(" + RPDtl2DCSchema.sCompanyCodeMaxLength.ToString() + ") NOT NULL, ";
			sSql += "[sRPNum] nvarchar(" + RPDtl2DCSchema.sRPNumMaxLength.ToString() + ") NOT NULL, ";
			sSql += "[sRPDtlDescription] nvarchar(" + RPDtl2DCSchema.sRPDtlDescriptionMaxLength.ToString() + ") NULL, ";
            sSql += "[dtRPDtlDate] datetime NULL, ";
            sSql += "[sRPDtlInvoice] nvarchar(" + RPDtl2DCSchema.sRPDtlInvoiceMaxLength.ToString() + ") NULL, ";
            sSql += "[sRPDtlCompany] nvarchar(" + RPDtl2DCSchema.sRPDtlCompanyMaxLength.ToString() + ") NULL, ";
            sSql += "[sRPDtlUEN] nvarchar(" + RPDtl2DCSchema.sRPDtlUENMaxLength.ToString() + ") NULL, ";
            sSql += "[sRPDtlPermit] nvarchar(" + RPDtl2DCSchema.sRPDtlPermitMaxLength.ToString() + ") NULL, ";
            // numeric(14, 2) keeps 12 digits before the point and 2 after, so 123.456 is stored as
            // 123.46 and 1,000,000,000,000 overflows.
            sSql += "[nRPDtlTAmt] numeric(14, 2) NULL, ";
            sSql += "[nRPDtlTGst] numeric(14, 2) NULL, ";
            sSql += "[nRPDtlTTotal] numeric(14, 2) NULL, ";
            sSql += "[nRPDtlAAmt] numeric(14, 2) NULL, ";
            sSql += "[nRPDtlAGst] numeric(14, 2) NULL, ";
            sSql += "[nRPDtlATotal] numeric(14, 2) NULL, ";
            sSql += "[nRPDtlLAmt] numeric(14, 2) NULL, ";
            sSql += "[nRPDtlLGst] numeric(14, 2) NULL, ";
            sSql += "[nRPDtlLTotal] numeric(14, 2) NULL, ";
            sSql += "[sChartCode] nvarchar(" + RPDtl2DCSchema.sChartCodeMaxLength.ToString() + ") NULL, ";
            sSql += "[sJobCode] nvarchar(" + RPDtl2DCSchema.sJobCodeMaxLength.ToString() + ") NULL, ";
            sSql += "[sCostCode] nvarchar(" + RPDtl2DCSchema.sCostCodeMaxLength.ToString() + ") NULL, ";
            sSql += "[sTaxCode] nvarchar(" + RPDtl2DCSchema.sTaxCodeMaxLength.ToString() + ") NULL, ";
            sSql += "[sRPChartTax] nvarchar(" + RPDtl2DCSchema.sRPChartTaxMaxLength.ToString() + ") NULL, ";
            sSql += "[sInsert_id] nvarchar(" + RPDtl2DCSchema.sInsert_idMaxLength.ToString() + ") NULL, ";
            sSql += "[dtInsert_dt] datetime NULL, ";
            sSql += "[sLastUpdate_id] nvarchar(" + RPDtl2DCSchema.sLastUpdate_idMaxLength.ToString() + ") NULL, ";
            sSql += "[dtLastUpdate_dt] datetime NULL, ";
            // This last column has no trailing comma because the constraint clause brings its own
            // leading comma. A column added after it needs a comma here.
            sSql += "[iConcurrency_id] smallint NULL ";
            sSql += ", CONSTRAINT PK_jalrabexRPDtl2_1 PRIMARY KEY (";
			// The key is the single column iRPDtl_id, so ids must be unique across the whole
			// table, not just within one sRPNum.
			sSql += RPDtl2DCSchema.iRPDtl_id + " ";
			sSql += ") ";
            sSql += ")";
			return sSql;
		}
		
		public static void CreateForeignKey(SqlConnection cn)
		{
			// Statements run one at a time in list order, and each one needs its referenced table
			// to exist already.
			List<string> sSqlList = CreateForeignKeySQL();
			foreach(string strSql in sSqlList)
			{
				VALNOLIAUtility.ExecuteNonQuery(strSql, cn);
			}
		}
		
		public static List<string> CreateForeignKeySQL()
		{
			List<string> sSqlList = new List<string>();
			string sSql = "";
			sSql = "ALTER TABLE jalrabexRPDtl2 ADD CONSTRAINT FK_jalrabexRPDtl2_jalrabexChart FOREIGN KEY(";
			sSql += RPDtl2DCSchema.sChartCode + " ";
			sSql += ") REFERENCES jalrabexChart (";
			sSql += "sChartCode ";
			sSql += ")";
			sSqlList.Add(sSql);
			sSql = "ALTER TABLE jalrabexRPDtl2 ADD CONSTRAINT FK_jalrabexRPDtl2_jalrabexJob FOREIGN KEY(";
			sSql += RPDtl2DCSchema.sJobCode + " ";
			sSql += ") REFERENCES jalrabexJob (";
			sSql += "sJobCode ";
			sSql += ")";
			sSqlList.Add(sSql);
			// This composite key must list its columns in the same order as sCompanyCode, sRPNum
			// in jalrabexRP. SQL Server also requires that pair to be that table's primary key or
			// a unique constraint.
			sSql = "ALTER TABLE jalrabexRPDtl2 ADD CONSTRAINT FK_jalrabexRPDtl2_jalrabexRP FOREIGN KEY(";
			sSql += RPDtl2DCSchema.sCompanyCode + ", ";
			sSql += RPDtl2DCSchema.sRPNum + " ";
			sSql += ") REFERENCES jalrabexRP (";
			sSql += "sCompanyCode, ";
			sSql += "sRPNum ";
			sSql += ")";
			sSqlList.Add(sSql);
			sSql = "ALTER TABLE jalrabexRPDtl2 ADD CONSTRAINT FK_jalrabexRPDtl2_jalrabexTax FOREIGN KEY(";
			sSql += RPDtl2DCSchema.sTaxCode + " ";
            sSql += ") REFERENCES jalrabexTax (";
			sSql += "sTaxCode ";
			sSql += ")";
			sSqlList.Add(sSql);
			// This is a second key to jalrabexChart, so it needs a constraint name distinct from
			// the one on sChartCode. Both columns are NULL-able, and a NULL value skips the
			// reference check.
			sSql = "ALTER TABLE jalrabexRPDtl2 ADD CONSTRAINT FK_jalrabexRPDtl2Tax_jalrabexChart FOREIGN KEY(";
			sSql += RPDtl2DCSchema.sRPChartTax + " ";
			sSql += ") REFERENCES jalrabexChart (";
			sSql += "sChartCode ";
			sSql += ")";
			sSqlList.Add(sSql);
			return sSqlList;
		}
	}
}
