/*
 * Extends TaxDC with static helpers that build and run the DDL for the jalrabexTax table.
 * CreateTableSQL defines the columns, a primary key on iTax_id and a unique constraint on
 * sTaxCode, and CreateForeignKeySQL links sChartCode to jalrabexChart. CreateTable and
 * CreateForeignKey run these statements on the given connection. The foreign key needs jalrabexTax
 * and jalrabexChart to exist first, so the table is created before the constraint is added.
 */
using System.Data.SqlClient;
using System.Collections.Generic;
namespace JALRABEX.BusinessLayer
{
	public class Tax : TaxDC
	{
		public Tax()
        {
        }

        public Tax(SqlConnection cn) : base(cn)
        {
        }

        public static void CreateTable(SqlConnection cn)
        {
             VALNOLIAUtility.ExecuteNonQuery(CreateTableSQL(),cn);
        }

		/// <summary>
		/// The new modifier hides the TaxDC static of the same name. The nvarchar widths match the
		/// lengths TaxDCSchema reports, for example sTaxCode 10 and sChartCode 20.
		/// </summary>
		public new static string CreateTableSQL()
		{
    		string sSql;
                                                                          
    		sSql = "CREATE TABLE jalrabexTax (";
    		sSql += "[iTax_id] int NOT NULL, ";
    		sSql += "[sTaxCode] nvarchar(10) NOT NULL, ";
    		sSql += "[sTaxType] nvarchar(2) NULL, ";
    		sSql += "[sTaxIras] nvarchar(10) NULL, ";
    		sSql += "[sTaxPeppol] nvarchar(10) NULL, ";
    		sSql += "[sTaxDescription] nvarchar(200) NULL, ";
    		// numeric(4, 2) holds values up to 99.99, so a percentage of 100 does not fit.
    		sSql += "[nTaxPercent] numeric(4, 2) NOT NULL, ";
    		sSql += "[sChartCode] nvarchar(20) NULL, ";
    		sSql += "[isTaxSR] bit NULL, ";
    		sSql += "[isTaxZR] bit NULL, ";
    		sSql += "[isTaxES] bit NULL, ";
    		sSql += "[isTaxTP] bit NULL, ";
    		sSql += "[isTaxOT] bit NULL, ";
    		sSql += "[isTaxIT] bit NULL, ";
    		sSql += "[isTaxSS] bit NULL, ";
    		sSql += "[isTaxDisallow] bit NULL, ";
    		sSql += "[isAbsoluteByChart] bit NULL, ";
    		sSql += "[sOtherProperties] ntext NULL, ";
    		sSql += "[sTaxSetting] nvarchar(MAX) NULL, ";
    		sSql += "[isTaxHidden] bit NULL, ";
    		sSql += "[isTaxLock] bit NULL, ";
    		sSql += "[sInsert_id] nvarchar(50) NULL, ";
    		sSql += "[dtInsert_dt] datetime NULL, ";
    		sSql += "[sLastUpdate_id] nvarchar(50) NULL, ";
    		sSql += "[dtLastUpdate_dt] datetime NULL, ";
    		sSql += "[iConcurrency_id] smallint NULL ";
    		sSql += ", CONSTRAINT PK_jalrabexTax PRIMARY KEY (";
    		sSql += "iTax_id ";
    		sSql += ") ";
    		sSql += ", CONSTRAINT IX_jalrabexTax UNIQUE (";
    		sSql += "sTaxCode ";
    		sSql += ") ";
    		sSql += ")";
			return sSql;
		}

        /// <summary>
        /// Runs the statements one at a time on cn, in list order.
        /// </summary>
        public static void CreateForeignKey(SqlConnection cn)
        {
            List<string> theSQLs = CreateForeignKeySQL();
            foreach (string sSql in theSQLs)
            {
                 VALNOLIAUtility.ExecuteNonQuery(sSql,cn);
            }
         }

		/// <summary>
		/// Returns a single ALTER TABLE statement that makes jalrabexTax.sChartCode reference
		/// jalrabexChart.sChartCode.
		/// </summary>
		public new static List<string> CreateForeignKeySQL()
		{
			List<string> sReturn = new List<string>();
    		string sSql;
    		sSql = "ALTER TABLE jalrabexTax ADD CONSTRAINT FK_jalrabexTax_jalrabexChart FOREIGN KEY(";
    		sSql += "sChartCode ";
    		sSql += ") REFERENCES jalrabexChart (";
    		sSql += "sChartCode ";
    		sSql += ")";
			sReturn.Add(sSql);
			return sReturn;
		}
	}
}
