/*
 * Adds table-setup helpers to RP_LogDC. Its static methods build the CREATE TABLE text for
 * jalrabexRP_Log and run it, together with the list of foreign-key statements, on a given
 * connection.
 */
using System.Collections.Generic;
using System.Data.SqlClient;

namespace JALRABEX.BusinessLayer
{
	public class RP_Log : RP_LogDC
	{
		public RP_Log() : base()
		{
		}

		public RP_Log(SqlConnection cn) : base(cn)
		{
		}

		/// <summary>
		/// Runs the CreateTableSQL statement on cn; the server rejects it if jalrabexRP_Log already
		/// exists there.
		/// </summary>
		public static void CreateTable(SqlConnection cn)
		{
			VALNOLIAUtility.ExecuteNonQuery(RP_Log.CreateTableSQL(), cn);
		}

		/// <summary>
		/// The log table holds more columns than jalrabexRP_Import, including bank, document and
		/// layout fields, and it also adds iModify_id. It has no sRPChartAcc column.
		/// </summary>
		public static string CreateTableSQL()
		{
			string sSQL;
			sSQL = "CREATE TABLE jalrabexRP_Log (";
			// Columns marked NOT NULL, such as dtPostDate and iModify_id, must be given a value in
			// every row written to this table.
			sSQL += "[iRP_id] int NOT NULL, ";
			sSQL += "[sCompanyCode] nvarchar(4) NOT NULL, ";
			sSQL += "[sRPNum] nvarchar(20) NOT NULL, ";
			sSQL += "[isRPReceipt] bit NOT NULL, ";
			sSQL += "[isRPMisc] bit NOT NULL, ";
			sSQL += "[isRPBank] bit NULL, ";
			sSQL += "[dtRPDate] datetime NOT NULL, ";
			sSQL += "[sBPCode] nvarchar(20) NULL, ";
			sSQL += "[sBPLocationCode] nvarchar(10) NULL, ";
			sSQL += "[sRPName] nvarchar(100) NULL, ";
			sSQL += "[sRPChequeName] nvarchar(100) NULL, ";
			sSQL += "[sRPUEN] nvarchar(50) NULL, ";
			sSQL += "[sRPMode] nvarchar(20) NULL, ";
			sSQL += "[sRPRef] nvarchar(50) NULL, ";
			sSQL += "[sRPRemark] nvarchar(4000) NULL, ";
			sSQL += "[sRPComment] nvarchar(4000) NULL, ";
			sSQL += "[sRPChartBank] nvarchar(20) NULL, ";
			sSQL += "[sRPChartCharges] nvarchar(20) NULL, ";
			sSQL += "[sRPChartExchange] nvarchar(20) NULL, ";
			sSQL += "[sCurrencyCode] nvarchar(3) NOT NULL, ";
			sSQL += "[nRPCharges] numeric(18, 6) NOT NULL, ";
			sSQL += "[nRPExchange] numeric(18, 6) NOT NULL, ";
			sSQL += "[sRPTransCurrency] nvarchar(3) NULL, ";
			sSQL += "[nRPTransAmount] numeric(18, 6) NULL, ";
			sSQL += "[nRPTransExchange] numeric(18, 6) NULL, ";
			sSQL += "[nRPBankAmount] numeric(18, 6) NULL, ";
			sSQL += "[isRPVoid] bit NOT NULL, ";
			sSQL += "[isRPAC] bit NULL, ";
			sSQL += "[isRPBearer] bit NULL, ";
			sSQL += "[isRPRemark] bit NULL, ";
			sSQL += "[isPrintLH] bit NULL, ";
			sSQL += "[sRPDocuProperties] ntext NULL, ";
			sSQL += "[sLayoutCode] nvarchar(10) NULL, ";
			sSQL += "[sLayoutSize] nvarchar(10) NULL, ";
			sSQL += "[sDocuTitle] nvarchar(50) NULL, ";
			sSQL += "[sDocuRef1] nvarchar(50) NULL, ";
			sSQL += "[sDocuRef2] nvarchar(50) NULL, ";
			sSQL += "[sDocuRef3] nvarchar(50) NULL, ";
			sSQL += "[sDocuRef4] nvarchar(50) NULL, ";
			sSQL += "[sDocuRef5] nvarchar(50) NULL, ";
			sSQL += "[dtPostDate] datetime NOT NULL, ";
			sSQL += "[sInsert_id] nvarchar(50) NULL, ";
			sSQL += "[dtInsert_dt] datetime NULL, ";
			sSQL += "[sLastUpdate_id] nvarchar(50) NULL, ";
			sSQL += "[dtLastUpdate_dt] datetime NULL, ";
			sSQL += "[iConcurrency_id] smallint NULL, ";
			// This last column has no trailing comma because the constraint text that follows
			// starts with its own comma.
			sSQL += "[iModify_id] smallint NOT NULL ";

			// PK 
			sSQL += ", CONSTRAINT PK_jalrabexRP_Log PRIMARY KEY (";
			// iRP_id alone is the key, so the log holds at most one row per iRP_id.
			sSQL += "iRP_id ";
			sSQL += ") ";

			sSQL += ")";
			return sSQL;
		}

		/// <summary>
		/// Runs each statement from CreateForeignKeySQL in list order on cn; an empty list runs
		/// nothing.
		/// </summary>
		public static void CreateForeignKey(SqlConnection cn)
		{
			List<string> FKSql;
			FKSql = RP_Log.CreateForeignKeySQL();

			foreach (string strFKSql in FKSql)
			{
				VALNOLIAUtility.ExecuteNonQuery(strFKSql, cn);
			}
		}

		/// <summary>
		/// A new list is built on each call; no statements are added, so CreateForeignKey makes no
		/// calls.
		/// </summary>
		public static List<string> CreateForeignKeySQL()
		{
			List<string> FKSql = new List<string>();

			return FKSql;
		}
	}
} // end of namespace
