/*
 * Creates the jalrabexEO table and its keys on a given SQL Server connection. CreateTable builds
 * its statement with CreateTableSQL and sends it through VALNOLIAUtility.ExecuteNonQuery.
 * CreateForeignKey runs each statement returned by CreateForeignKeySQL in list order. Row access
 * comes from the EODC base class.
 */
using System;
using System.Data.SqlClient;


namespace JALRABEX.BusinessLayer
{
	public class EO : EODC
	{
		#region Constructors
		public EO() : base()
		{
		}

		public EO(SqlConnection cn) : base(cn)
		{
		}
		#endregion

		#region Functions
		public static void CreateTable(SqlConnection cn)
		{
			VALNOLIAUtility.ExecuteNonQuery(CreateTableSQL(), cn);
		}

		public static String CreateTableSQL()
		{
			string cSQL = "CREATE TABLE jalrabexEO (";
			cSQL += "[iEO_id] int NOT NULL, ";
			cSQL += "[sCompanyCode] nvarchar(4) NOT NULL, ";
			cSQL += "[sEONum] nvarchar(50) NOT NULL, ";
			cSQL += "[dtEODate] datetime NOT NULL, ";
			cSQL += "[sEORef] nvarchar(50) NULL, ";
			cSQL += "[sPeppolData] nvarchar(MAX) NULL, ";
			cSQL += "[sInsert_id] nvarchar(50) NULL, ";
			cSQL += "[dtInsert_dt] datetime NULL, ";
			cSQL += "[sLastUpdate_id] nvarchar(50) NULL, ";
			cSQL += "[dtLastUpdate_dt] datetime NULL, ";
			cSQL += "[iConcurrency_id] smallint NULL ";
			// iEO_id is the only primary key column, so each new row needs an iEO_id value that is
			// not already in the table.
			cSQL += ", CONSTRAINT PK_jalrabexEO PRIMARY KEY (";
			cSQL += "iEO_id ";
			cSQL += ") ";
			// A second row with the same sCompanyCode and sEONum pair is rejected even when its
			// iEO_id differs.
			cSQL += ", CONSTRAINT IX_jalrabexEO UNIQUE (";
			cSQL += "sCompanyCode, ";
			cSQL += "sEONum ";
			cSQL += ") ";
			cSQL += ")";
			return cSQL;
		}

		public static void CreateForeignKey(SqlConnection cn)
		{
			System.Collections.Generic.List<string> cFKs = CreateForeignKeySQL();
			foreach (string cFK in cFKs)
			{
				VALNOLIAUtility.ExecuteNonQuery(cFK, cn);			
			}			
		}

		public static System.Collections.Generic.List<string> CreateForeignKeySQL()
		{
			// The list is empty, so CreateForeignKey currently runs no statements.
			return new System.Collections.Generic.List<string>();
		}

		#endregion
	}
}
