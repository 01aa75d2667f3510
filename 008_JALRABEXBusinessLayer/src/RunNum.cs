/*
 * Creates the jalrabexRunNum table and its link to jalrabexCompany by building SQL text and
 * running it through VALNOLIAUtility.ExecuteNonQuery. CreateTableSQL assembles one CREATE TABLE
 * statement, and CreateTable runs it on the given connection. The table has a run id key, a
 * four-character company code, sixteen groups of format, number, reset and last columns, and five
 * audit columns. CreateForeignKeySQL builds the list of ALTER TABLE statements that tie
 * sCompanyCode to jalrabexCompany, and CreateForeignKey runs them in list order. The table
 * statement has to run before the foreign key statements. RunNum adds only these static helpers
 * and two constructors to RunNumDC.
 */
namespace JALRABEX.BusinessLayer
{
    using System.Data.SqlClient;

    /// <summary>
    /// Everything except the static DDL helpers and the two constructors comes from RunNumDC. The
    /// helpers need no instance, so schema setup can run before any RunNum object exists.
    /// </summary>
    public class RunNum : RunNumDC
    {
        #region public methods
        public RunNum() : base()
        {
        }
        /// <summary>
        /// Passes the connection straight to the RunNumDC constructor and adds no behaviour of its
        /// own.
        /// </summary>
        public RunNum(SqlConnection cn) : base(cn)
        {
        }
        #endregion
        #region datalayer
		/// <summary>
		/// Builds the table only; the foreign key to jalrabexCompany comes separately from
		/// CreateForeignKey and has to run after this and after the company table exists.
		/// </summary>
		public static void CreateTable(System.Data.SqlClient.SqlConnection cn)
        {
            // The statement is a plain CREATE TABLE with no existence check, so running it against
            // a database that already has jalrabexRunNum throws instead of doing nothing.
            VALNOLIAUtility.ExecuteNonQuery(CreateTableSQL(), cn);
        }
        /// <summary>
        /// Returns one CREATE TABLE statement as a single string built by concatenation. Each
        /// column line ends with a comma and a space except iConcurrency_id, and the two constraint
        /// clauses open with their own comma. A column added after iConcurrency_id therefore needs
        /// a leading comma.
        /// </summary>
        public static string CreateTableSQL()
        {
            string sSQL;
            sSQL = ("CREATE TABLE jalrabexRunNum (");
            sSQL = (sSQL + "[iRun_id] int NOT NULL, ");
            sSQL = (sSQL + "[sCompanyCode] nvarchar(4) NOT NULL, ");
            // Sixteen groups of four columns start here, each in the order Format, Num, Reset,
            // Last. Only the Last column of each group accepts NULL, and no column in the
            // statement has a DEFAULT.
            sSQL = (sSQL + "[sQOFormat] nvarchar(30) NOT NULL, ");
            sSQL = (sSQL + "[iQONum] int NOT NULL, ");
            sSQL = (sSQL + "[iQOReset] int NOT NULL, ");
            sSQL = (sSQL + "[sQOLast] nvarchar(8) NULL, ");
            sSQL = (sSQL + "[sDOFormat] nvarchar(30) NOT NULL, ");
            sSQL = (sSQL + "[iDONum] int NOT NULL, ");
            sSQL = (sSQL + "[iDOReset] int NOT NULL, ");
            sSQL = (sSQL + "[sDOLast] nvarchar(8) NULL, ");
            sSQL = (sSQL + "[sPIFormat] nvarchar(30) NOT NULL, ");
            sSQL = (sSQL + "[iPINum] int NOT NULL, ");
            sSQL = (sSQL + "[iPIReset] int NOT NULL, ");
            sSQL = (sSQL + "[sPILast] nvarchar(8) NULL, ");
            sSQL = (sSQL + "[sIVFormat] nvarchar(30) NOT NULL, ");
            sSQL = (sSQL + "[iIVNum] int NOT NULL, ");
            sSQL = (sSQL + "[iIVReset] int NOT NULL, ");
            sSQL = (sSQL + "[sIVLast] nvarchar(8) NULL, ");
            sSQL = (sSQL + "[sDNFormat] nvarchar(30) NOT NULL, ");
            sSQL = (sSQL + "[iDNNum] int NOT NULL, ");
            sSQL = (sSQL + "[iDNReset] int NOT NULL, ");
            sSQL = (sSQL + "[sDNLast] nvarchar(8) NULL, ");
            sSQL = (sSQL + "[sCNFormat] nvarchar(30) NOT NULL, ");
            sSQL = (sSQL + "[iCNNum] int NOT NULL, ");
            sSQL = (sSQL + "[iCNReset] int NOT NULL, ");
            sSQL = (sSQL + "[sCNLast] nvarchar(8) NULL, ");
            sSQL = (sSQL + "[sRVFormat] nvarchar(30) NOT NULL, ");
            sSQL = (sSQL + "[iRVNum] int NOT NULL, ");
            sSQL = (sSQL + "[iRVReset] int NOT NULL, ");
            sSQL = (sSQL + "[sRVLast] nvarchar(8) NULL, ");
            sSQL = (sSQL + "[sPOFormat] nvarchar(30) NOT NULL, ");
            sSQL = (sSQL + "[iPONum] int NOT NULL, ");
            sSQL = (sSQL + "[iPOReset] int NOT NULL, ");
            sSQL = (sSQL + "[sPOLast] nvarchar(8) NULL, ");
            sSQL = (sSQL + "[sROFormat] nvarchar(30) NOT NULL, ");
            sSQL = (sSQL + "[iRONum] int NOT NULL, ");
            sSQL = (sSQL + "[iROReset] int NOT NULL, ");
            sSQL = (sSQL + "[sROLast] nvarchar(8) NULL, ");
            sSQL = (sSQL + "[sSIFormat] nvarchar(30) NOT NULL, ");
            sSQL = (sSQL + "[iSINum] int NOT NULL, ");
            sSQL = (sSQL + "[iSIReset] int NOT NULL, ");
            sSQL = (sSQL + "[sSILast] nvarchar(8) NULL, ");
            sSQL = (sSQL + "[sSDFormat] nvarchar(30) NOT NULL, ");
            sSQL = (sSQL + "[iSDNum] int NOT NULL, ");
            sSQL = (sSQL + "[iSDReset] int NOT NULL, ");
            sSQL = (sSQL + "[sSDLast] nvarchar(8) NULL, ");
            sSQL = (sSQL + "[sSCFormat] nvarchar(30) NOT NULL, ");
            sSQL = (sSQL + "[iSCNum] int NOT NULL, ");
            sSQL = (sSQL + "[iSCReset] int NOT NULL, ");
            sSQL = (sSQL + "[sSCLast] nvarchar(8) NULL, ");
            sSQL = (sSQL + "[sPVFormat] nvarchar(30) NOT NULL, ");
            sSQL = (sSQL + "[iPVNum] int NOT NULL, ");
            sSQL = (sSQL + "[iPVReset] int NOT NULL, ");
            sSQL = (sSQL + "[sPVLast] nvarchar(8) NULL, ");
            sSQL = (sSQL + "[sPCFormat] nvarchar(30) NOT NULL, ");
            sSQL = (sSQL + "[iPCNum] int NOT NULL, ");
            sSQL = (sSQL + "[iPCReset] int NOT NULL, ");
            sSQL = (sSQL + "[sPCLast] nvarchar(8) NULL, ");
            sSQL = (sSQL + "[sJEFormat] nvarchar(30) NOT NULL, ");
            sSQL = (sSQL + "[iJENum] int NOT NULL, ");
            sSQL = (sSQL + "[iJEReset] int NOT NULL, ");
            sSQL = (sSQL + "[sJELast] nvarchar(8) NULL, ");
            sSQL = (sSQL + "[sSAFormat] nvarchar(30) NOT NULL, ");
            sSQL = (sSQL + "[iSANum] int NOT NULL, ");
            sSQL = (sSQL + "[iSAReset] int NOT NULL, ");
            sSQL = (sSQL + "[sSALast] nvarchar(8) NULL, ");
            sSQL = (sSQL + "[sInsert_id] nvarchar(50) NULL, ");
            sSQL = (sSQL + "[dtInsert_dt] datetime NULL, ");
            sSQL = (sSQL + "[sLastUpdate_id] nvarchar(50) NULL, ");
            sSQL = (sSQL + "[dtLastUpdate_dt] datetime NULL, ");
            // This is the final column line, so it carries no trailing comma; the constraint
            // clauses below supply the separator.
            sSQL = (sSQL + "[iConcurrency_id] smallint NULL ");
			// The finished text ends with "smallint NULL , CONSTRAINT PK_jalrabexRun PRIMARY KEY
			// (iRun_id ) , CONSTRAINT IX_jalrabexRun UNIQUE (sCompanyCode ) )". SQL Server ignores
			// the extra spaces before the parentheses.
			sSQL = (sSQL + ", CONSTRAINT PK_jalrabexRun PRIMARY KEY (");
			sSQL = (sSQL + "iRun_id ");
			sSQL = (sSQL + ") ");
            // The UNIQUE constraint allows at most one row per company code, so a second insert
            // with the same code fails.
            sSQL = (sSQL + ", CONSTRAINT IX_jalrabexRun UNIQUE (");
			sSQL = (sSQL + "sCompanyCode ");
			sSQL = (sSQL + ") ");
            // Closes the parenthesis opened after the table name.
            sSQL = (sSQL + ")");
            return sSQL;
        }

		#region foreign key constraint generation
		/// <summary>
		/// Runs the statements from CreateForeignKeySQL one at a time in list order. If one throws,
		/// the loop stops and the later statements are not run.
		/// </summary>
		public static void CreateForeignKey(System.Data.SqlClient.SqlConnection cn)
        {
            System.Collections.Generic.List<string> SQLList;
            SQLList = CreateForeignKeySQL();
            foreach (string sSQL in SQLList)
            {
                VALNOLIAUtility.ExecuteNonQuery(sSQL, cn);
            }
        }
        /// <summary>
        /// Builds a new list on each call, so a caller can change the returned list without
        /// affecting later calls. The list holds one statement: "ALTER TABLE jalrabexRunNum ADD
        /// CONSTRAINT FK_jalrabexRun_jalrabexCompany FOREIGN KEY(sCompanyCode ) REFERENCES
        /// jalrabexCompany (sCompanyCode )".
        /// </summary>
        public static System.Collections.Generic.List<string> CreateForeignKeySQL()
        {
            System.Collections.Generic.List<string> SQLList;
            SQLList = new System.Collections.Generic.List<string>();
			string sSQL;
            // The referenced jalrabexCompany.sCompanyCode has to be a primary key or unique column
            // of a compatible type, or SQL Server rejects the constraint.
            sSQL = ("ALTER TABLE jalrabexRunNum ADD CONSTRAINT FK_jalrabexRun_jalrabexCompany FOREIGN KEY(");
			sSQL = (sSQL + "sCompanyCode ");
			sSQL = (sSQL + ") REFERENCES jalrabexCompany (");
			sSQL = (sSQL + "sCompanyCode ");
			sSQL = (sSQL + ")");
            // A new foreign key is checked against existing rows by default, so adding it fails if
            // jalrabexRunNum already holds a company code missing from jalrabexCompany. Adding it
            // also fails if a constraint with this name already exists.
            SQLList.Add(sSQL);
            return SQLList;
        }
		#endregion
		#endregion
    }
}
