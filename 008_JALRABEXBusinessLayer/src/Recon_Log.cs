/*
 * Adds static helpers to Recon_LogDC that create the jalrabexRecon_Log table and its foreign keys
 * on a given connection. Each helper builds SQL text first and then runs it through
 * VALNOLIAUtility.
 */
using System.Collections.Generic;
using System.Data.SqlClient;

namespace JALRABEX.BusinessLayer
{
	public class Recon_Log : Recon_LogDC
	{
		public Recon_Log()
			: base()
		{
		}

		public Recon_Log(SqlConnection cn)
			: base(cn)
		{

		}

		static public void CreateTable(SqlConnection cn)
		{
			VALNOLIAUtility.ExecuteNonQuery(CreateTableSQL(), cn);
		}

		static public string CreateTableSQL()
		{
			// iRecon_id is NOT NULL with no default or IDENTITY, so every insert must supply it.
			// It is the only primary key column.
			string sSQL = "CREATE TABLE jalrabexRecon_Log (";
			sSQL += "[iRecon_id] int NOT NULL, ";
			sSQL += "[sCompanyCode] nvarchar(4) NOT NULL, ";
			sSQL += "[sReconNum] nvarchar(20) NOT NULL, ";
			sSQL += "[sReconBank] nvarchar(10) NOT NULL, ";
			sSQL += "[dtReconDate] datetime NOT NULL, ";
			sSQL += "[nReconBalance] numeric(14, 2) NOT NULL, ";
			sSQL += "[sReconRemark] nvarchar(4000) NULL, ";
			sSQL += "[isReconVoid] bit NOT NULL, ";
			sSQL += "[sInsert_id] nvarchar(50) NULL, ";
			sSQL += "[dtInsert_dt] datetime NULL, ";
			sSQL += "[sLastUpdate_id] nvarchar(50) NULL, ";
			sSQL += "[dtLastUpdate_dt] datetime NULL, ";
			sSQL += "[iConcurrency_id] smallint NULL, ";
			sSQL += "[iModify_id] smallint NOT NULL ";
			sSQL += ", CONSTRAINT PK_jalrabexRecon_Log PRIMARY KEY (";
			sSQL += "iRecon_id ";
			sSQL += ") ";
			sSQL += ")";

			return sSQL;
		}

		static public void CreateForeignKey(SqlConnection cn)
		{
			// CreateForeignKeySQL returns an empty list, so this loop runs no statement.
			List<string> liSQL = CreateForeignKeySQL();
			foreach (string sSQL in liSQL)
			{
				VALNOLIAUtility.ExecuteNonQuery(sSQL, cn);
			}
		}

		static public List<string> CreateForeignKeySQL()
		{
			return new List<string>();
		}
	}
}
