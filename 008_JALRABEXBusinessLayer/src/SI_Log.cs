/*
 * Builds SQL Server DDL for the jalrabexSI_Log table and runs it on a caller-supplied connection,
 * with SI_LogDC as the base class. CreateTable sends the CREATE TABLE text from CreateTableSQL
 * through VALNOLIAUtility.ExecuteNonQuery. CreateForeignKey runs each statement from
 * CreateForeignKeySQL in turn, and that list is empty.
 */
#region NameSpaces

using System.Data.SqlClient;
using System.Collections.Generic;

#endregion

namespace JALRABEX.BusinessLayer
{
	public class SI_Log : SI_LogDC
	{
		#region Constructor

		public SI_Log() 
		{

		}

		public SI_Log(SqlConnection cn) : base(cn)
		{
		}


		#endregion

		#region Public SQL Methods

		/// <summary>
		/// Runs the DDL on the given connection. It fails if jalrabexSI_Log already exists, because
		/// the statement has no existence check.
		/// </summary>
		public static void CreateTable(SqlConnection cn)
		{
			VALNOLIAUtility.ExecuteNonQuery(
				CreateTableSQL(),
				cn);
		}//end method


		public static string CreateTableSQL()
		{
			// Each column fragment ends with ", " except iModify_id, because the constraint
			// fragment supplies the leading comma. A column appended after iModify_id needs that
			// comma moved.
			string sb = "CREATE TABLE jalrabexSI_Log (";
	
			sb += 	"[iSI_id] int NOT NULL, ";
			sb += 	"[sCompanyCode] nvarchar(4) NOT NULL, ";
			sb += 	"[sSINum] nvarchar(20) NOT NULL, ";
			sb += 	"[dtSIDate] datetime NOT NULL, ";
			sb += 	"[dtSIDueDate] datetime NULL, ";
			sb += 	"[sBPCode] nvarchar(20) NOT NULL, ";
			sb += 	"[sBPLocationCode] nvarchar(10) NULL, ";
			sb += 	"[sBPLocationCode2] nvarchar(10) NULL, ";
			sb += 	"[sBPLocationCode3] nvarchar(10) NULL, ";
			sb += 	"[sBPLocationCode4] nvarchar(10) NULL, ";
			sb += 	"[sSIRef] nvarchar(50) NULL, ";
			sb += 	"[sSISubject] nvarchar(100) NULL, ";
			sb += 	"[sEmployeeCode] nvarchar(20) NULL, ";
			sb += 	"[sSIRemark] nvarchar(4000) NULL, ";
			sb += 	"[sSIComment] nvarchar(4000) NULL, ";
			sb += 	"[sCurrencyCode] nvarchar(3) NOT NULL, ";
			// numeric(18, 6) allows 12 digits before the point and 6 after, so the largest value
			// is 999999999999.999999.
			sb += 	"[nSIExchange] numeric(18, 6) NOT NULL, ";
			sb += 	"[sSIPayTerm] nvarchar(4) NULL, ";
			sb += 	"[sSITerms] nvarchar(50) NULL, ";
			sb += 	"[isSIVoid] bit NOT NULL, ";
			sb += 	"[isSIInclusive] bit NOT NULL, ";
			sb += 	"[isSIOpen] bit NULL, ";
			sb += 	"[sSIChartDebit] nvarchar(20) NULL, ";
			sb += 	"[sSIChartCredit] nvarchar(20) NULL, ";
			sb += 	"[isPrintLH] bit NULL, ";
			// ntext is the only unbounded column, and SI_LogDCSchema reports its maximum length as
			// -1, while non-text columns report 0.
			sb += 	"[sSIDocuProperties] ntext NULL, ";
			sb += 	"[sLayoutCode] nvarchar(10) NULL, ";
			sb += 	"[sLayoutSize] nvarchar(10) NULL, ";
			sb += 	"[sDocuTitle] nvarchar(50) NULL, ";
			sb += 	"[sDocuRef1] nvarchar(50) NULL, ";
			sb += 	"[sDocuRef2] nvarchar(50) NULL, ";
			sb += 	"[sDocuRef3] nvarchar(50) NULL, ";
			sb += 	"[sDocuRef4] nvarchar(50) NULL, ";
			sb += 	"[sDocuRef5] nvarchar(50) NULL, ";
			sb += 	"[dtPostDate] datetime NOT NULL, ";
			sb += 	"[sInsert_id] nvarchar(50) NULL, ";
			sb += 	"[dtInsert_dt] datetime NULL, ";
			sb += 	"[sLastUpdate_id] nvarchar(50) NULL, ";
			sb += 	"[dtLastUpdate_dt] datetime NULL, ";
			sb += 	"[iConcurrency_id] smallint NULL, ";
			sb += 	"[iModify_id] smallint NOT NULL ";
			// The key is iSI_id alone, so inserting a second row with the same iSI_id fails.
			sb += ", CONSTRAINT PK_jalrabexSI_Log PRIMARY KEY (";
			sb += 	"iSI_id ";
			sb += 	") ";
			sb += ")";

			return sb;

		}//end method	


		public static void CreateForeignKey(SqlConnection cn)
		{			

			List<string> fks = CreateForeignKeySQL();
			
			// The list is empty, so the loop runs zero times and no statement reaches the
			// connection.
			foreach (string sql in fks)
			{
				VALNOLIAUtility.ExecuteNonQuery(
					sql, 
					cn);
			}
		}//end method


		public static List<string> CreateForeignKeySQL()
		{

			// A new list is returned on each call, so callers who add to it do not change later
			// results.
			return new List<string>();

		}//end method


		#endregion

	}//end class

}//end Namespace
