/*
 * Adds static table-creation helpers to CampaignDC; its constructors only forward to the base.
 * CreateTableSQL gives the CREATE TABLE text for jalrabexCampaign, and CreateTable runs it on a
 * given connection. CreateForeignKey runs the statements listed by CreateForeignKeySQL, which
 * currently returns an empty list.
 */
using System.Collections.Generic;
using System.Data.SqlClient;

namespace JALRABEX.BusinessLayer
{
	public class Campaign : CampaignDC
	{
		public Campaign() : base()
		{
		}

		public Campaign(SqlConnection cn) : base(cn)
		{
		}
		/// <summary>
		/// Runs the CREATE TABLE statement. It fails if jalrabexCampaign already exists.
		/// </summary>
		public static void CreateTable(SqlConnection cn)
		{
			VALNOLIAUtility.ExecuteNonQuery(CreateTableSQL(), cn);
		}
		
		/// <summary>
		/// Key on iCampaign_id; the unique constraint stops one sCompanyCode from repeating an
		/// sCampaignCode. Audit and concurrency columns accept NULL; all other columns are NOT
		/// NULL.
		/// </summary>
		public static string CreateTableSQL()
		{
			string strSQL = "CREATE TABLE jalrabexCampaign (";
			strSQL += "[iCampaign_id] int NOT NULL, ";
			strSQL += "[sCompanyCode] nvarchar(4) NOT NULL, ";
			strSQL += "[sCampaignCode] nvarchar(50) NOT NULL, ";
			strSQL += "[sCampaignName] nvarchar(100) NOT NULL, ";
			strSQL += "[sCampaignDescription] nvarchar(4000) NULL, ";
			strSQL += "[dtCampaginStart] datetime NOT NULL, ";
			strSQL += "[dtCampaginEnd] datetime NOT NULL, ";
			strSQL += "[sCampaignType] nvarchar(50) NOT NULL, ";
			strSQL += "[nCampaignBudget] numeric(18, 6) NOT NULL, ";
			strSQL += "[nCampaignActual] numeric(18, 6) NOT NULL, ";
			strSQL += "[nCampaignEstimate] numeric(18, 6) NOT NULL, ";
			strSQL += "[nCampaignSales] numeric(18, 6) NOT NULL, ";
			strSQL += "[iCampaignOut] int NOT NULL, ";
			strSQL += "[iCampaignResponse] int NOT NULL, ";
			strSQL += "[sInsert_id] nvarchar(50) NULL, ";
			strSQL += "[dtInsert_dt] datetime NULL, ";
			strSQL += "[sLastUpdate_id] nvarchar(50) NULL, ";
			strSQL += "[dtLastUpdate_dt] datetime NULL, ";
			strSQL += "[iConcurrency_id] smallint NULL ";
			strSQL += ", CONSTRAINT PK_jalrabexCampaign PRIMARY KEY (";
			strSQL += "iCampaign_id ";
			strSQL += ") ";
			strSQL += ", CONSTRAINT IX_jalrabexCampaign UNIQUE (";
			strSQL += "sCompanyCode, ";
			strSQL += "sCampaignCode ";
			strSQL += ") ";
			strSQL += ")";
			return strSQL;
		}
	
		/// <summary>
		/// Statements run in list order on cn, and the first one that throws stops the rest.
		/// </summary>
		public static void CreateForeignKey(SqlConnection cn)
		{
			List<string> strSQLList = CreateForeignKeySQL();
			foreach(string strSQL in strSQLList)
			{
				VALNOLIAUtility.ExecuteNonQuery(strSQL, cn);
			}
		}
		
		/// <summary>
		/// Returns a new empty list on every call, so CreateForeignKey executes nothing.
		/// </summary>
		public static List<string> CreateForeignKeySQL()
		{
			return new List<string>();
		}


	}
}
