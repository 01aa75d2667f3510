/*
 * Adds static DDL builders to the UnrealiseExchangeDC data class: one creates the
 * jalrabexUnrealiseExchange table with a primary key on its id, and one returns the foreign key
 * statements to the jalrabexUnrealise table as a list. The execute methods run whatever text their
 * paired SQL builders return on the given connection, so the table must exist before its foreign
 * key is added. UnrealiseExchangeDCSchema gives column names and character limits that match the
 * column types in CreateTableSQL.
 */
using System.Data.SqlClient;
using System.Collections.Generic;

namespace JALRABEX.BusinessLayer
{
	public class UnrealiseExchange:UnrealiseExchangeDC
	{
		public UnrealiseExchange()
		{

		}

		public UnrealiseExchange(SqlConnection cn):base(cn)
		{

		}

		public static void CreateTable(SqlConnection cn)
		{
			VALNOLIAUtility.ExecuteNonQuery(CreateTableSQL(), cn);
		}

		public static string CreateTableSQL()
		{
			string sReturn = "CREATE TABLE jalrabexUnrealiseExchange (";
			// The key column is a plain int with no IDENTITY, so every insert must supply the id
			// value itself.
			sReturn += "[iUnrealiseExchange_id] int NOT NULL, ";
			sReturn += "[sCompanyCode] nvarchar(4) NOT NULL, ";
			sReturn += "[sUnrealiseNum] nvarchar(20) NOT NULL, ";
			sReturn += "[sUnrealiseCurrency] nvarchar(3) NOT NULL, ";
			// Rate and multiplier keep six decimal places, with up to twelve digits before the
			// point.
			sReturn += "[nUnrealiseRate] numeric(18, 6) NOT NULL, ";
			sReturn += "[nUnrealiseMultiply] numeric(18, 6) NOT NULL, ";
			sReturn += "[isUnrealiseDivision] bit NOT NULL, ";
			sReturn += "[sInsert_id] nvarchar(50) NULL, ";
			sReturn += "[dtInsert_dt] datetime NULL, ";
			sReturn += "[sLastUpdate_id] nvarchar(50) NULL, ";
			sReturn += "[dtLastUpdate_dt] datetime NULL, ";
			sReturn += "[iConcurrency_id] smallint NULL ";

			// The final column definition has no trailing comma, so the constraint text starts
			// with its own separating comma.
			sReturn += ", CONSTRAINT PK_jalrabexUnrealiseExchange PRIMARY KEY (";
			sReturn += "iUnrealiseExchange_id ";
			sReturn += ") ";

			sReturn += ")";
			return sReturn;
		}

		/// <summary>
		/// Runs each statement on its own. The referenced jalrabexUnrealise table must already
		/// exist with a key on (sCompanyCode, sUnrealiseNum).
		/// </summary>
		public static void CreateForeignKey(SqlConnection cn)
		{
			List<string> lSQL = CreateForeignKeySQL();
			foreach (string sSQL in lSQL)
			{
				VALNOLIAUtility.ExecuteNonQuery(sSQL, cn);
			}
		}

		public static List<string> CreateForeignKeySQL()
		{
			List<string> lReturn = new List<string>();

			// The column order here must match the key order in jalrabexUnrealise.
			string sReturn = "ALTER TABLE jalrabexUnrealiseExchange ADD CONSTRAINT FK_jalrabexUnrealiseExchange_jalrabexUnrealise FOREIGN KEY(";
			sReturn += "sCompanyCode, ";
			sReturn += "sUnrealiseNum ";
			sReturn += ") REFERENCES jalrabexUnrealise (";
			sReturn += "sCompanyCode, ";
			sReturn += "sUnrealiseNum ";
			sReturn += ")";
			lReturn.Add(sReturn);

			return lReturn;
		}
	}

	/// <summary>
	/// Exposes column names as static strings so callers can refer to columns without repeating
	/// literals.
	/// </summary>
	public class UnrealiseExchangeDCSchema
	{
		public static string iUnrealiseExchange_id
		{
			get { return "iUnrealiseExchange_id"; }
		}

		public static string sCompanyCode
		{
			get { return "sCompanyCode"; }
		}

		public static string sUnrealiseNum
		{
			get { return "sUnrealiseNum"; }
		}

		public static string sUnrealiseCurrency
		{
			get { return "sUnrealiseCurrency"; }
		}

		public static string nUnrealiseRate
		{
			get { return "nUnrealiseRate"; }
		}

		public static string nUnrealiseMultiply
		{
			get { return "nUnrealiseMultiply"; }
		}

		public static string isUnrealiseDivision
		{
			get { return "isUnrealiseDivision"; }
		}

		public static string sInsert_id
		{
			get { return "sInsert_id"; }
		}

		public static string dtInsert_dt
		{
			get { return "dtInsert_dt"; }
		}

		public static string sLastUpdate_id
		{
			get { return "sLastUpdate_id"; }
		}

		public static string dtLastUpdate_dt
		{
			get { return "dtLastUpdate_dt"; }
		}

		public static string iConcurrency_id
		{
			get { return "iConcurrency_id"; }
		}

		public static int iUnrealiseExchange_idMaxLength
		{
			// Zero marks columns that are not character columns; each non-zero value matches the
			// nvarchar size in CreateTableSQL, such as 4 for sCompanyCode and 3 for
			// sUnrealiseCurrency.
			get { return 0; }
		}

		public static int sCompanyCodeMaxLength
		{
			get { return 4; }
		}

		public static int sUnrealiseNumMaxLength
		{
			get { return 20; }
		}

		public static int sUnrealiseCurrencyMaxLength
		{
			get { return 3; }
		}

		public static int nUnrealiseRateMaxLength
		{
			get { return 0; }
		}

		public static int nUnrealiseMultiplyMaxLength
		{
			get { return 0; }
		}

		public static int isUnrealiseDivisionMaxLength
		{
			get { return 0; }
		}

		public static int sInsert_idMaxLength
		{
			get { return 50; }
		}

		public static int dtInsert_dtMaxLength
		{
			get { return 0; }
		}

		public static int sLastUpdate_idMaxLength
		{
			get { return 50; }
		}

		public static int dtLastUpdate_dtMaxLength
		{
			get { return 0; }
		}

		public static int iConcurrency_idMaxLength
		{
			get { return 0; }
		}

		public UnrealiseExchangeDCSchema()
		{

		}
	}
}
