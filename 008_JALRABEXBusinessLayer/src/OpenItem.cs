/*
 * Builds the SQL Server statements that create the jalrabexOpenItem table and its four foreign
 * keys, and runs them over a caller-supplied SqlConnection through
 * VALNOLIAUtility.ExecuteNonQuery. Each step has one method that only returns the SQL text and one
 * that executes it, so the text can be inspected without a connection. CreateTable has to run
 * before CreateForeignKey, because the ALTER TABLE statements target the new table. The referenced
 * tables jalrabexCompany, jalrabexCurrency, jalrabexJob and jalrabexTax must already exist and
 * have those key columns.
 */
using System.Collections.Generic;
using System.Data.SqlClient;

using JALRABEX.BusinessLayer;

namespace JALRABEX.BusinessLayer
{
    /// <summary>
    /// Adds schema creation for the jalrabexOpenItem table to OpenItemDC; the instance constructors
    /// only pass through to the base.
    /// </summary>
    public class OpenItem : OpenItemDC
	{
        public OpenItem() : base()
        {
        }
        public OpenItem(SqlConnection cn) : base(cn) { }

         /// <summary>
         /// Executes the single CREATE TABLE statement; a second call on the same database fails in
         /// SQL Server because the table already exists.
         /// </summary>
         public static void CreateTable(SqlConnection cn)
		{
            VALNOLIAUtility.ExecuteNonQuery(CreateTableSQL(), cn);
		}
		public static string CreateTableSQL()
		{
            // The text is built by concatenation, and every column fragment ends in ", " except
            // the last. The nvarchar sizes here must stay equal to the MaxLength values in
            // OpenItemDCSchema, for example nvarchar(4) and sCompanyCodeMaxLength 4.
            string sInfo = "CREATE TABLE jalrabexOpenItem (";
            // There is no IDENTITY on the key, so every insert must supply its own iOpenItem_id
            // value.
            sInfo = sInfo + "[iOpenItem_id] int NOT NULL, ";
            sInfo = sInfo + "[sCompanyCode] nvarchar(4) NOT NULL, ";
            sInfo = sInfo + "[sChartCode] nvarchar(20) NOT NULL, ";
            sInfo = sInfo + "[isDebit] bit NOT NULL, ";
            sInfo = sInfo + "[dtGLPostDate] datetime NOT NULL, ";
            sInfo = sInfo + "[dtGLDate] datetime NOT NULL, ";
            sInfo = sInfo + "[sDocuType] nvarchar(2) NOT NULL, ";
            sInfo = sInfo + "[sDocuNum] nvarchar(20) NULL, ";
            sInfo = sInfo + "[sDocuRef] nvarchar(50) NULL, ";
            sInfo = sInfo + "[sBPCode] nvarchar(20) NULL, ";
            sInfo = sInfo + "[sGLName] nvarchar(200) NULL, ";
            sInfo = sInfo + "[sGLDescription] nvarchar(1000) NULL, ";
            sInfo = sInfo + "[sCurrencyCode] nvarchar(3) NOT NULL, ";
            // numeric(18, 6) allows 12 digits before the decimal point and 6 after, for example
            // 123456789012.123456.
            sInfo = sInfo + "[nExchange] numeric(18, 6) NULL, ";
            // numeric(14, 2) allows 12 integer digits and 2 decimals, so 999999999999.99 is the
            // largest value that fits.
            sInfo = sInfo + "[nTAmt] numeric(14, 2) NOT NULL, ";
            sInfo = sInfo + "[nAAmt] numeric(14, 2) NOT NULL, ";
            sInfo = sInfo + "[nLAmt] numeric(14, 2) NULL, ";
            sInfo = sInfo + "[sTaxCode] nvarchar(10) NULL, ";
            sInfo = sInfo + "[nTaxTAmt] numeric(14, 2) NULL, ";
            sInfo = sInfo + "[nTaxAAmt] numeric(14, 2) NULL, ";
            sInfo = sInfo + "[nTaxLAmt] numeric(14, 2) NULL, ";
            sInfo = sInfo + "[sJobCode] nvarchar(20) NULL, ";
            sInfo = sInfo + "[sInsert_id] nvarchar(50) NULL, ";
            sInfo = sInfo + "[dtInsert_dt] datetime NULL, ";
            sInfo = sInfo + "[sLastUpdate_id] nvarchar(50) NULL, ";
            sInfo = sInfo + "[dtLastUpdate_dt] datetime NULL, ";
            sInfo = sInfo + "[iConcurrency_id] smallint NULL ";
			// The constraint starts with a comma because the last column fragment has no trailing
			// comma. The closing text becomes "smallint NULL , CONSTRAINT PK_jalrabexOpenItem
			// PRIMARY KEY (iOpenItem_id ) )".
			sInfo = sInfo + ", CONSTRAINT PK_jalrabexOpenItem PRIMARY KEY (";
            sInfo = sInfo + "iOpenItem_id ";
			sInfo = sInfo + ") ";
            sInfo = sInfo + ")";

			return sInfo;
		}

		public static void CreateForeignKey(SqlConnection cn)
		{
			List<string> cmds = CreateForeignKeySQL();
			// The statements are executed one at a time in list order, so the company key is added
			// first.
			foreach (string c in cmds) {
				VALNOLIAUtility.ExecuteNonQuery(c, cn);
			}
		}

		public static List<string> CreateForeignKeySQL()
		{
			// The method returns four ALTER TABLE statements. sJobCode and sTaxCode are nullable,
			// so SQL Server does not check rows where they are NULL against jalrabexJob or
			// jalrabexTax.
			List<string> sInfo = new List<string>();
            string cmd = "ALTER TABLE jalrabexOpenItem ADD CONSTRAINT FK_jalrabexOpenItem_jalrabexCompany FOREIGN KEY(";
            cmd = cmd + "sCompanyCode ";
            cmd = cmd + ") REFERENCES jalrabexCompany (";
            cmd = cmd + "sCompanyCode ";
			cmd = cmd + ")";
			sInfo.Add(cmd);
            cmd = "ALTER TABLE jalrabexOpenItem ADD CONSTRAINT FK_jalrabexOpenItem_jalrabexCurrency FOREIGN KEY(";
            cmd = cmd + "sCurrencyCode ";
            cmd = cmd + ") REFERENCES jalrabexCurrency (";
            cmd = cmd + "sCurrencyCode ";
			cmd = cmd + ")";
			sInfo.Add(cmd);
            cmd = "ALTER TABLE jalrabexOpenItem ADD CONSTRAINT FK_jalrabexOpenItem_jalrabexJob FOREIGN KEY(";
            cmd = cmd + "sJobCode ";
            cmd = cmd + ") REFERENCES jalrabexJob (";
            cmd = cmd + "sJobCode ";
			cmd = cmd + ")";
			sInfo.Add(cmd);
            cmd = "ALTER TABLE jalrabexOpenItem ADD CONSTRAINT FK_jalrabexOpenItem_jalrabexTax FOREIGN KEY(";
            cmd = cmd + "sTaxCode ";
            cmd = cmd + ") REFERENCES jalrabexTax (";
            cmd = cmd + "sTaxCode ";
			cmd = cmd + ")";
			sInfo.Add(cmd);

			return sInfo;
		}
	}
}
