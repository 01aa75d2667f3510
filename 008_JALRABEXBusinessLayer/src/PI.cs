/*
 * Builds and runs the DDL for the jalrabexPI table. CreateTableSQL joins the column clauses into
 * one CREATE TABLE statement, and CreateTable runs it on the given connection through
 * VALNOLIAUtility.ExecuteNonQuery. CreateForeignKeySQL returns the ALTER TABLE statements that
 * link the table to five other tables, and CreateForeignKey runs them in list order. CreateTable
 * has to run first, because every foreign-key statement alters jalrabexPI. The referenced tables
 * must also exist first, with a primary key or unique constraint on the named columns.
 */
using System.Collections.Generic;
using System.Data.SqlClient;
namespace JALRABEX.BusinessLayer
{
	/// <summary>
	/// Adds DDL helpers for the invoice table jalrabexPI on top of the PIDC data class.
	/// </summary>
	public class PI : PIDC
	{
		/// <summary>
		/// Both constructors defer to PIDC, and the second passes cn on to it.
		/// </summary>
		public PI()
		{
		}
		public PI(SqlConnection cn) : base(cn)
		{
		}
		public static void CreateTable(SqlConnection cn)
		{
			VALNOLIAUtility.ExecuteNonQuery(CreateTableSQL(), cn);
		}
		public static string CreateTableSQL()
		{
			// Every column clause ends with ", " except the last one, iConcurrency_id. That is why
			// each constraint clause adds its own leading comma. The nvarchar sizes here match the
			// MaxLength values in PIDCSchema, for example sPINum nvarchar(20) and sPINumMaxLength
			// 20.
			string sCreate = "CREATE TABLE jalrabexPI (";
			sCreate += "[iPI_id] int NOT NULL, ";
			sCreate += "[sCompanyCode] nvarchar(4) NOT NULL, ";
			sCreate += "[sPINum] nvarchar(20) NOT NULL, ";
			sCreate += "[dtPIDate] datetime NOT NULL, ";
			sCreate += "[dtPIDueDate] datetime NULL, ";
			sCreate += "[sBPCode] nvarchar(20) NOT NULL, ";
			sCreate += "[sBPLocationCode] nvarchar(10) NULL, ";
			sCreate += "[sBPLocationCode2] nvarchar(10) NULL, ";
			sCreate += "[sBPLocationCode3] nvarchar(10) NULL, ";
			sCreate += "[sBPLocationCode4] nvarchar(10) NULL, ";
			sCreate += "[sPIRef] nvarchar(50) NULL, ";
			sCreate += "[sPISubject] nvarchar(100) NULL, ";
			sCreate += "[sEmployeeCode] nvarchar(20) NULL, ";
			sCreate += "[sPIRemark] nvarchar(4000) NULL, ";
			sCreate += "[sPIComment] nvarchar(4000) NULL, ";
			sCreate += "[sCurrencyCode] nvarchar(3) NOT NULL, ";
			sCreate += "[nPIExchange] numeric(18, 6) NOT NULL, ";
			sCreate += "[sPIPayTerm] nvarchar(4) NULL, ";
			sCreate += "[sPITerms] nvarchar(50) NULL, ";
			sCreate += "[isPIVoid] bit NOT NULL, ";
			sCreate += "[isPIInclusive] bit NOT NULL, ";
			sCreate += "[isPrintLH] bit NULL, ";
			sCreate += "[sPIDocuProperties] ntext NULL, ";
			sCreate += "[sLayoutCode] nvarchar(10) NULL, ";
			sCreate += "[sLayoutSize] nvarchar(10) NULL, ";
			sCreate += "[sDocuTitle] nvarchar(50) NULL, ";
			sCreate += "[sDocuRef1] nvarchar(50) NULL, ";
			sCreate += "[sDocuRef2] nvarchar(50) NULL, ";
			sCreate += "[sDocuRef3] nvarchar(50) NULL, ";
			sCreate += "[sDocuRef4] nvarchar(50) NULL, ";
			sCreate += "[sDocuRef5] nvarchar(50) NULL, ";
			sCreate += "[sInsert_id] nvarchar(50) NULL, ";
			sCreate += "[dtInsert_dt] datetime NULL, ";
			sCreate += "[sLastUpdate_id] nvarchar(50) NULL, ";
			sCreate += "[dtLastUpdate_dt] datetime NULL, ";
			sCreate += "[iConcurrency_id] smallint NULL ";
			// The key is iPI_id alone, and the unique pair makes sPINum unique only within one
			// company. The same sPINum can appear under two different sCompanyCode values.
			sCreate += ", CONSTRAINT PK_jalrabexPI PRIMARY KEY (";
			sCreate += "iPI_id ";
			sCreate += ") ";
			sCreate += ", CONSTRAINT IX_jalrabexPI UNIQUE (";
			sCreate += "sCompanyCode, ";
			sCreate += "sPINum ";
			sCreate += ") ";
			sCreate += ")";
			return sCreate;
		}
		public static void CreateForeignKey(SqlConnection cn)
		{
			List<string> arySQL = CreateForeignKeySQL();
			// Each statement is a separate ExecuteNonQuery call and no transaction is opened here.
			// If a later statement fails, the constraints added before it stay in place.
			foreach(string sSQL in arySQL)
			{
				VALNOLIAUtility.ExecuteNonQuery(sSQL, cn);
			}
		}
		public static List<string> CreateForeignKeySQL()
		{
			List<string> arySQL = new List<string>();
			string sForeign;
			// Composite key: sBPCode and sBPLocationCode must match one jalrabexBPLocation row
			// together. If sBPLocationCode is NULL, SQL Server skips the check.
			sForeign = "ALTER TABLE jalrabexPI ADD CONSTRAINT FK_jalrabexPI_jalrabexBPLocation FOREIGN KEY(";
			sForeign += "sBPCode, ";
			sForeign += "sBPLocationCode ";
			sForeign += ") REFERENCES jalrabexBPLocation (";
			sForeign += "sBPCode, ";
			sForeign += "sBPLocationCode ";
			sForeign += ")";
			arySQL.Add(sForeign);
			// sCompanyCode and sCurrencyCode are NOT NULL, so every row must match a company and a
			// currency. sEmployeeCode is nullable, so rows with no employee pass the check.
			sForeign = "ALTER TABLE jalrabexPI ADD CONSTRAINT FK_jalrabexPI_jalrabexCompany FOREIGN KEY(";
			sForeign += "sCompanyCode ";
			sForeign += ") REFERENCES jalrabexCompany (";
			sForeign += "sCompanyCode ";
			sForeign += ")";
			arySQL.Add(sForeign);
			sForeign = "ALTER TABLE jalrabexPI ADD CONSTRAINT FK_jalrabexPI_jalrabexCurrency FOREIGN KEY(";
			sForeign += "sCurrencyCode ";
			sForeign += ") REFERENCES jalrabexCurrency (";
			sForeign += "sCurrencyCode ";
			sForeign += ")";
			arySQL.Add(sForeign);
			sForeign = "ALTER TABLE jalrabexPI ADD CONSTRAINT FK_jalrabexPI_jalrabexEmployee FOREIGN KEY(";
			sForeign += "sEmployeeCode ";
			sForeign += ") REFERENCES jalrabexEmployee (";
			sForeign += "sEmployeeCode ";
			sForeign += ")";
			arySQL.Add(sForeign);
			// The column names differ: sPIPayTerm points at jalrabexPayTerm.sPayCode. Both are
			// nvarchar(4) in this table's DDL.
			sForeign = "ALTER TABLE jalrabexPI ADD CONSTRAINT FK_jalrabexPI_jalrabexPayTerm FOREIGN KEY(";
			sForeign += "sPIPayTerm ";
			sForeign += ") REFERENCES jalrabexPayTerm (";
			sForeign += "sPayCode ";
			sForeign += ")";
			arySQL.Add(sForeign);
			return arySQL;
		}
	}
}
