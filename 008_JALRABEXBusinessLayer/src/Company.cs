#region Using directives

using System.Data.SqlClient;
using System.Collections.Generic;

#endregion

namespace JALRABEX.BusinessLayer
{
	/// <summary>
	/// Company adds to CompanyDC the DDL for the jalrabexCompany table: one CREATE TABLE statement
	/// and a separate list of foreign key statements.
	/// </summary>
	public class Company :
		CompanyDC
	{
		public Company()
			: base()
		{
		}

		public Company(SqlConnection cn)
			: base(cn)
		{
		}

		#region Create and Foreign Key Method

		/// <summary>
		/// The table has to exist before CreateForeignKey runs, because every statement there is an
		/// ALTER TABLE on jalrabexCompany.
		/// </summary>
		public static void CreateTable(SqlConnection cn)
		{
			// create this table
			string strSQL;
			strSQL = CreateTableSQL();

			VALNOLIAUtility.ExecuteNonQuery(strSQL, cn);
		}

		/// <summary>
		/// Each column fragment ends in ", " except the last one, so a new column must go before
		/// iConcurrency_id or that comma rule breaks.
		/// </summary>
		public static string CreateTableSQL()
		{
			string strSQL;
			strSQL = "CREATE TABLE jalrabexCompany (";

			// iCompany_id
			strSQL += "[iCompany_id] int NOT NULL, ";
			// sCompanyCode
			strSQL += "[sCompanyCode] nvarchar(4) NOT NULL, ";
			// sCompanyName
			strSQL += "[sCompanyName] nvarchar(200) NOT NULL, ";
			// sCompanyAddr1
			strSQL += "[sCompanyAddr1] nvarchar(200) NULL, ";
			// sCompanyAddr2
			strSQL += "[sCompanyAddr2] nvarchar(200) NULL, ";
			// sCompanyAddr3
			strSQL += "[sCompanyAddr3] nvarchar(200) NULL, ";
			// sCompanyContact
			strSQL += "[sCompanyContact] nvarchar(100) NULL, ";
			// sCompanyFax
			strSQL += "[sCompanyFax] nvarchar(100) NULL, ";
			// sCompanyEmail
			strSQL += "[sCompanyEmail] nvarchar(100) NULL, ";
			// sCompanyWebsite
			strSQL += "[sCompanyWebsite] nvarchar(100) NULL, ";
			// sCompanyRegNum
			strSQL += "[sCompanyRegNum] nvarchar(20) NULL, ";
			// isCompanyGstRegistered
			strSQL += "[isCompanyGstRegistered] bit NOT NULL, ";
			// sCompanyGstNum
			strSQL += "[sCompanyGstNum] nvarchar(20) NULL, ";
			// sCurrencyAcc
			strSQL += "[sCurrencyAcc] nvarchar(3) NOT NULL, ";
			// sCurrencyGst
			strSQL += "[sCurrencyGst] nvarchar(3) NULL, ";
			// sChartExchange
			strSQL += "[sChartExchange] nvarchar(20) NOT NULL, ";
			// sChartExchangeTax
			strSQL += "[sChartExchangeTax] nvarchar(20) NULL, ";
			// sChartAdjustment
			strSQL += "[sChartAdjustment] nvarchar(20) NULL, ";
			// sCompanyDateFormat
			strSQL += "[sCompanyDateFormat] nvarchar(30) NULL, ";
			// dtDateStart
			strSQL += "[dtDateStart] datetime NULL, ";
			// dtDateEnd
			strSQL += "[dtDateEnd] datetime NULL, ";
			// sOtherProperties
			strSQL += "[sOtherProperties] ntext NULL, ";
			// sInsert_id
			strSQL += "[sInsert_id] nvarchar(50) NULL, ";
			// dtInsert_dt
			strSQL += "[dtInsert_dt] datetime NULL, ";
			// sLastUpdate_id
			strSQL += "[sLastUpdate_id] nvarchar(50) NULL, ";
			// dtLastUpdate_dt
			strSQL += "[dtLastUpdate_dt] datetime NULL, ";
			// iConcurrency_id
			strSQL += "[iConcurrency_id] smallint NULL ";
			// Primary key
			strSQL += ", CONSTRAINT PK_jalrabexCompany PRIMARY KEY (";
			// iCompany_id is the only key column, so two rows can never share an id.
			strSQL += "iCompany_id ";
			strSQL += ") ";

			// Unique constraints
			strSQL += ", CONSTRAINT IX_jalrabexCompany UNIQUE (";
			// The unique constraint on sCompanyCode rejects a second row with the same code, even
			// when its iCompany_id is different.
			strSQL += "sCompanyCode ";
			strSQL += ") ";
			// This parenthesis closes the whole CREATE TABLE column list, not the UNIQUE list,
			// which was closed just before it.
			strSQL += ")";

			return strSQL;
		}

		/// <summary>
		/// Each statement runs separately. If one fails, the constraints already added stay in
		/// place, so a repeat call fails again on the first existing name.
		/// </summary>
		public static void CreateForeignKey(SqlConnection cn)
		{
			// create the foreign keys for this table
			List<string> strForeignKeys;
			strForeignKeys = CreateForeignKeySQL();

			// execute the SQL to create the foreign keys
			foreach(string strSQL in strForeignKeys)
			{
				VALNOLIAUtility.ExecuteNonQuery(strSQL, cn);
			}
		}

		/// <summary>
		/// The referenced tables jalrabexCurrency and jalrabexChart must already exist, and
		/// sCurrencyCode and sChartCode must be a key or unique in them.
		/// </summary>
		public static List<string> CreateForeignKeySQL()
		{
			List<string> strForeignKeys = new List<string>();
			string strSQL;

			// FK: sCurrencyAcc
			strSQL = "ALTER TABLE jalrabexCompany ADD CONSTRAINT FK_jalrabexCompanyAcc_jalrabexCurrency FOREIGN KEY(";
			// sCurrencyAcc is nvarchar(3) NOT NULL, so every company row needs a matching currency
			// code.
			strSQL += "sCurrencyAcc ";
			strSQL += ") REFERENCES jalrabexCurrency (";
			strSQL += "sCurrencyCode ";
			strSQL += ")";
			strForeignKeys.Add(strSQL);

			// FK: sChartAdjustment
			strSQL = "ALTER TABLE jalrabexCompany ADD CONSTRAINT FK_jalrabexCompanyAdjustment_jalrabexChart FOREIGN KEY(";
			// sChartAdjustment allows NULL, and a NULL value skips the foreign key check.
			strSQL += "sChartAdjustment ";
			strSQL += ") REFERENCES jalrabexChart (";
			strSQL += "sChartCode ";
			strSQL += ")";
			strForeignKeys.Add(strSQL);

			// FK: sChartExchange
			strSQL = "ALTER TABLE jalrabexCompany ADD CONSTRAINT FK_jalrabexCompanyExchange_jalrabexChart FOREIGN KEY(";
			// sChartExchange is NOT NULL, so a chart code is required here, unlike
			// sChartAdjustment.
			strSQL += "sChartExchange ";
			strSQL += ") REFERENCES jalrabexChart (";
			strSQL += "sChartCode ";
			strSQL += ")";
			strForeignKeys.Add(strSQL);

			// FK: sCurrencyGst
			strSQL = "ALTER TABLE jalrabexCompany ADD CONSTRAINT FK_jalrabexCompanyGst_jalrabexCurrency FOREIGN KEY(";
			// sCurrencyGst allows NULL, so a company without a GST currency still passes this
			// check.
			strSQL += "sCurrencyGst ";
			strSQL += ") REFERENCES jalrabexCurrency (";
			strSQL += "sCurrencyCode ";
			strSQL += ")";
			strForeignKeys.Add(strSQL);

			return strForeignKeys;
		}
		#endregion
	}
}
