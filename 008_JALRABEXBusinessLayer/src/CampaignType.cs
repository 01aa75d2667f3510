/*
 * Builds the DDL for the jalrabexCampaignType table and runs it on a caller-supplied
 * SqlConnection; row data comes from the inherited CampaignTypeDC members. CreateTable passes the
 * CREATE TABLE text from CreateTableSQL to VALNOLIAUtility.ExecuteNonQuery, and CreateForeignKey
 * runs each statement from CreateForeignKeySQL in the same way.
 */
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Collections.Generic;

namespace JALRABEX.BusinessLayer {
	public class CampaignType : CampaignTypeDC {


		#region Constructors

		public CampaignType() : base() {
		}

		public CampaignType(SqlConnection cn) : base(cn) {
		}

		#endregion

		#region Table and Foreign Key Create

		public static void CreateTable(SqlConnection cn) {

			VALNOLIAUtility.ExecuteNonQuery(CreateTableSQL(), cn);
		}

		public static string CreateTableSQL() {

			string sSQL = "CREATE TABLE jalrabexCampaignType (";
			sSQL += "[iCampaignType_id] int NOT NULL, ";
			sSQL += "[sCompanyCode] nvarchar(4) NOT NULL, ";
			sSQL += "[sCampaignType] nvarchar(50) NOT NULL, ";
			sSQL += "[sInsert_id] nvarchar(50) NULL, ";
			sSQL += "[dtInsert_dt] datetime NULL, ";
			sSQL += "[sLastUpdate_id] nvarchar(50) NULL, ";
			sSQL += "[dtLastUpdate_dt] datetime NULL, ";
			sSQL += "[iConcurrency_id] smallint NULL ";

			// The primary key is iCampaignType_id alone, so ids are not scoped per company: a
			// second row with id 5 fails even under another sCompanyCode.
			sSQL += ", CONSTRAINT PK_jalrabexCampaignType PRIMARY KEY (";
			sSQL += "iCampaignType_id ";
			sSQL += ") ";
			// A campaign type name may appear only once per company code, but the same name under
			// two company codes is allowed.
			sSQL += ", CONSTRAINT IX_jalrabexCampaignType UNIQUE (";
			sSQL += "sCompanyCode, ";
			sSQL += "sCampaignType ";
			sSQL += ") ";
			sSQL += ")";
			return sSQL;
		}

		public static void CreateForeignKey(SqlConnection cn) {

			List<string> arySQL = CreateForeignKeySQL();

			foreach (string sSQL in arySQL) {
				VALNOLIAUtility.ExecuteNonQuery(sSQL, cn);
			}
		}

		/// <summary>
		/// The list is empty, so CreateForeignKey runs no statements.
		/// </summary>
		public static List<string> CreateForeignKeySQL() {

			return new List<string>();
		}

		#endregion
	}
} // class CampaignType
