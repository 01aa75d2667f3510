/*
 * Extends PCDC with static helpers that create the jalrabexPC table on a given connection. The SQL
 * builders return plain text, and CreateTable and CreateForeignKey run that text through
 * VALNOLIAUtility.ExecuteNonQuery. The foreign keys are added by separate ALTER TABLE statements
 * after the table exists. Call CreateTable first, and create the tables they reference before
 * calling CreateForeignKey.
 */
using System.Collections.Generic;
using System.Data.SqlClient;

namespace JALRABEX.BusinessLayer {
	/// <summary>PC Data Control class.</summary>
	public class PC : PCDC {

		public PC() {
		}

		public PC(SqlConnection cn) : base(cn) {
		}

		/// <summary>Create the database table.</summary>
		public static void CreateTable(SqlConnection cn) {
			VALNOLIAUtility.ExecuteNonQuery(CreateTableSQL(), cn);
		}

		/// <summary>Return SQL to create the database table.</summary>
		public static string CreateTableSQL() {

			// Column sizes here match the MaxLength values in PCDCSchema, so resizing a column
			// means changing both.
			string cmd = "CREATE TABLE jalrabexPC (";
			cmd += "[iPC_id] int NOT NULL, ";
			cmd += "[sCompanyCode] nvarchar(4) NOT NULL, ";
			cmd += "[sPCNum] nvarchar(20) NOT NULL, ";
			cmd += "[dtPCDate] datetime NOT NULL, ";
			cmd += "[sPCName] nvarchar(100) NULL, ";
			cmd += "[sPCMode] nvarchar(10) NULL, ";
			cmd += "[sPCRef] nvarchar(50) NULL, ";
			cmd += "[sPCUEN] nvarchar(50) NULL, ";
			cmd += "[sPCRemark] nvarchar(4000) NULL, ";
			cmd += "[sPCComment] nvarchar(4000) NULL, ";
			cmd += "[sPCChartBank] nvarchar(20) NULL, ";
			cmd += "[sCurrencyCode] nvarchar(3) NOT NULL, ";
			cmd += "[nPCExchange] numeric(18, 6) NOT NULL, ";
			cmd += "[isPCVoid] bit NOT NULL, ";
			cmd += "[isPrintLH] bit NULL, ";
			cmd += "[sPCDocuProperties] ntext NULL, ";
			cmd += "[sLayoutCode] nvarchar(10) NULL, ";
			cmd += "[sLayoutSize] nvarchar(10) NULL, ";
			cmd += "[sDocuTitle] nvarchar(50) NULL, ";
			cmd += "[sDocuRef1] nvarchar(50) NULL, ";
			cmd += "[sDocuRef2] nvarchar(50) NULL, ";
			cmd += "[sDocuRef3] nvarchar(50) NULL, ";
			cmd += "[sDocuRef4] nvarchar(50) NULL, ";
			cmd += "[sDocuRef5] nvarchar(50) NULL, ";
			cmd += "[sPeppolData] nvarchar(MAX) NULL, ";
			cmd += "[dtPostDate] datetime NOT NULL, ";
			cmd += "[sInsert_id] nvarchar(50) NULL, ";
			cmd += "[dtInsert_dt] datetime NULL, ";
			cmd += "[sLastUpdate_id] nvarchar(50) NULL, ";
			cmd += "[dtLastUpdate_dt] datetime NULL, ";
			cmd += "[iConcurrency_id] smallint NULL ";
			// iPC_id is the primary key. The unique constraint is on the pair (sCompanyCode,
			// sPCNum), so the same document number may appear once per company but never twice
			// within one company.
			cmd += ", CONSTRAINT PK_jalrabexPC PRIMARY KEY (";
			cmd += "iPC_id ";
			cmd += ") ";
			cmd += ", CONSTRAINT IX_jalrabexPC UNIQUE (";
			cmd += "sCompanyCode, ";
			cmd += "sPCNum ";
			cmd += ") ";
			cmd += ")";

			return cmd;
		}

		/// <summary>Create the table's foreign keys.</summary>
		public static void CreateForeignKey(SqlConnection cn) {

			// The statements run one by one, in the order CreateForeignKeySQL lists them. Each one
			// needs its referenced table (jalrabexChart, jalrabexCompany, jalrabexCurrency,
			// jalrabexMode) and that table's key column to exist already.
			List<string> fkcmd = CreateForeignKeySQL();

			foreach (string cmd in fkcmd) {
				VALNOLIAUtility.ExecuteNonQuery(cmd, cn);
			}
		}

		/// <summary>Return SQL to create the table's foreign keys.</summary>
		public static List<string> CreateForeignKeySQL() {

			List<string> keys = new List<string>();

			// sPCChartBank and sPCMode allow NULL, and SQL Server does not check a NULL
			// foreign-key value. A PC row with no bank chart or mode is therefore still accepted.
			string cmd = "ALTER TABLE jalrabexPC ADD CONSTRAINT FK_jalrabexPC_jalrabexChart FOREIGN KEY(";
			cmd += "sPCChartBank ";
			cmd += ") REFERENCES jalrabexChart (";
			cmd += "sChartCode ";
			cmd += ")";
			keys.Add(cmd);

			cmd = "ALTER TABLE jalrabexPC ADD CONSTRAINT FK_jalrabexPC_jalrabexCompany FOREIGN KEY(";
			cmd += "sCompanyCode ";
			cmd += ") REFERENCES jalrabexCompany (";
			cmd += "sCompanyCode ";
			cmd += ")";
			keys.Add(cmd);

			cmd = "ALTER TABLE jalrabexPC ADD CONSTRAINT FK_jalrabexPC_jalrabexCurrency FOREIGN KEY(";
			cmd += "sCurrencyCode ";
			cmd += ") REFERENCES jalrabexCurrency (";
			cmd += "sCurrencyCode ";
			cmd += ")";
			keys.Add(cmd);

			cmd = "ALTER TABLE jalrabexPC ADD CONSTRAINT FK_jalrabexPC_jalrabexMode FOREIGN KEY(";
			cmd += "sPCMode ";
			cmd += ") REFERENCES jalrabexMode (";
			cmd += "sModeCode ";
			cmd += ")";
			keys.Add(cmd);


			return keys;
		} 
	}
}
