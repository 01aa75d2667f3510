/*
 * Creates the jalrabexJEDtl_Log table and its foreign key to jalrabexJE_Log by running generated
 * DDL on a given connection. Row mapping comes from the JEDtl_LogDC base that the constructors
 * chain to. Run CreateTable before CreateForeignKey, since the constraint alters this table.
 */
using System.Data.SqlClient;
using System.Collections.Generic;

namespace JALRABEX.BusinessLayer
{
    public class JEDtl_Log : JEDtl_LogDC
    {
        public JEDtl_Log() : base () {}
        public JEDtl_Log(SqlConnection cn) : base(cn) {}

        /// <summary>
        /// Runs the CREATE TABLE text as a single statement on cn. It needs no instance.
        /// </summary>
        public static void CreateTable(SqlConnection cn)
        {
            VALNOLIAUtility.ExecuteNonQuery(CreateTableSQL(), cn);
        }

        /// <summary>
        /// The NOT NULL columns here are the same ones whose setters in the import class always
        /// mark a value. This table also carries an iJE_id column, which the foreign key uses.
        /// </summary>
        public static string CreateTableSQL()
        {
				 string sSQL = "CREATE TABLE jalrabexJEDtl_Log (";
				 sSQL+="[iJEDtl_id] int NOT NULL, ";
				 sSQL+="[iJE_id] int NOT NULL, ";
				 sSQL+="[sCompanyCode] nvarchar(4) NOT NULL, ";
				 sSQL+="[sJENum] nvarchar(20) NOT NULL, ";
				 sSQL+="[sChartCode] nvarchar(20) NOT NULL, ";
				 sSQL+="[sBPCode] nvarchar(20) NULL, ";
				 sSQL+="[sDocuType] nvarchar(2) NULL, ";
				 sSQL+="[sDocuNum] nvarchar(20) NULL, ";
				 sSQL+="[isDebit] bit NOT NULL, ";
				 sSQL+="[sJERef] nvarchar(20) NULL, ";
				 sSQL+="[sJEDescription] nvarchar(4000) NULL, ";
				 // numeric(14, 2) holds 12 digits before the point and 2 after, so the largest
				 // value is 999999999999.99.
				 sSQL+="[nJEDtlTAmt] numeric(14, 2) NOT NULL, ";
				 sSQL+="[sCurrencyCode] nvarchar(3) NOT NULL, ";
				 // The exchange rate keeps 6 decimal places, with 12 digits before the point.
				 sSQL+="[nJEDtlExchange] numeric(18, 6) NOT NULL, ";
				 sSQL+="[nJEDtlAAmt] numeric(14, 2) NULL, ";
				 sSQL+="[sTaxCode] nvarchar(10) NULL, ";
				 sSQL+="[sJobCode] nvarchar(20) NULL, ";
				 sSQL+="[sCostCode] nvarchar(20) NULL, ";
				 sSQL+="[nJEDtlLAmt] numeric(14, 2) NOT NULL, ";
				 sSQL+="[nTaxTAmt] numeric(14, 2) NULL, ";
				 sSQL+="[nTaxAAmt] numeric(14, 2) NULL, ";
				 sSQL+="[nTaxLAmt] numeric(14, 2) NULL, ";
				 sSQL+="[sInsert_id] nvarchar(50) NULL, ";
				 sSQL+="[dtInsert_dt] datetime NULL, ";
				 sSQL+="[sLastUpdate_id] nvarchar(50) NULL, ";
				 sSQL+="[dtLastUpdate_dt] datetime NULL, ";
				 sSQL+="[iConcurrency_id] smallint NULL ";
				 // The primary key is iJEDtl_id alone.
				 sSQL+=", CONSTRAINT PK_jalrabexJEDtl_Log PRIMARY KEY (";
				 sSQL+="iJEDtl_id ";
				 sSQL+=") ";
				 sSQL+=")";
        return sSQL;
        }

        /// <summary>
        /// The foreign key needs jalrabexJE_Log to exist with iJE_id as a key, and the log table
        /// must be created first. Each statement runs on its own, so a failure part way through
        /// keeps the constraints already added.
        /// </summary>
        public static void CreateForeignKey(SqlConnection cn)
        {
            List<string> lSQL = CreateForeignKeySQL();
            foreach (string sSQL in lSQL)
            {
                VALNOLIAUtility.ExecuteNonQuery(sSQL, cn);    
            }
        }

        /// <summary>
        /// Returns the statements as a list so CreateForeignKey can run them one by one. It
        /// currently holds one ALTER TABLE.
        /// </summary>
        public static List<string> CreateForeignKeySQL()
        {
            List<string> lSQL = new List<string>();

						 // Links iJE_id to the iJE_id key of jalrabexJE_Log.
						 string sSQL = "ALTER TABLE jalrabexJEDtl_Log ADD CONSTRAINT FK_jalrabexJEDtl_Log_jalrabexJE_Log FOREIGN KEY(";
						 sSQL+="iJE_id ";
						 sSQL+=") REFERENCES jalrabexJE_Log (";
						 sSQL+="iJE_id ";
						 sSQL+=")";
						 lSQL.Add(sSQL);
			

            return lSQL;
        }

    }
}
