/*
 * Builds and runs the SQL Server DDL for the jalrabexSI table. CreateTableSQL returns one CREATE
 * TABLE statement with a primary key on iSI_id and a unique key on sCompanyCode plus sSINum.
 * CreateForeignKeySQL returns seven separate ALTER TABLE statements. The two static Create methods
 * send those strings through VALNOLIAUtility.ExecuteNonQuery on the caller's connection.
 * CreateTable has to run before CreateForeignKey, because every ALTER names jalrabexSI.
 */
using System.Collections.Generic;
using System.Data.SqlClient;
#region ALRONIA
namespace JALRABEX.BusinessLayer
{
#region Custom Code
using System.Collections.Generic;
using System.Data.SqlClient;
#endregion

    /// <summary>
    /// Invoice table owner: builds the DDL for jalrabexSI and its foreign keys; row access itself
    /// comes from SIDC.
    /// </summary>
    public class SI : SIDC
    {
        /// <summary>
        /// Adds nothing to whatever the SIDC parameterless constructor does.
        /// </summary>
        public SI()
        {
        }

        /// <summary>
        /// Hands cn straight to the SIDC constructor; this class keeps no connection field of its
        /// own.
        /// </summary>
        public SI(SqlConnection cn)
            : base(cn)
        {
        }

        #region Custom Code

        /// <summary>
        /// Sends the whole CREATE TABLE text to cn in one call. SQL Server rejects CREATE TABLE for
        /// a name that already exists, so a second call on the same database fails rather than
        /// altering the table.
        /// </summary>
        public static void CreateTable(SqlConnection cn)
        {
            VALNOLIAUtility.ExecuteNonQuery(SI.CreateTableSQL(), cn);
        }

        public static string CreateTableSQL()
        {
            // Each column fragment ends in ", " so the pieces join into one list. The last column
            // (iConcurrency_id) has no trailing comma, and each constraint clause starts with its
            // own comma instead.
            string strSQL = "";
            strSQL += "CREATE TABLE jalrabexSI (";
            strSQL += "[iSI_id] int NOT NULL, ";
            strSQL += "[sCompanyCode] nvarchar(4) NOT NULL, ";
            strSQL += "[sSINum] nvarchar(20) NOT NULL, ";
            strSQL += "[dtSIDate] datetime NOT NULL, ";
            strSQL += "[dtSIDueDate] datetime NULL, ";
            strSQL += "[sBPCode] nvarchar(20) NOT NULL, ";
            strSQL += "[sBPLocationCode] nvarchar(10) NULL, ";
            strSQL += "[sBPLocationCode2] nvarchar(10) NULL, ";
            strSQL += "[sBPLocationCode3] nvarchar(10) NULL, ";
            strSQL += "[sBPLocationCode4] nvarchar(10) NULL, ";
            strSQL += "[sSIRef] nvarchar(50) NULL, ";
            strSQL += "[sSISubject] nvarchar(100) NULL, ";
            strSQL += "[sEmployeeCode] nvarchar(20) NULL, ";
            strSQL += "[sSIRemark] nvarchar(4000) NULL, ";
            strSQL += "[sSIComment] nvarchar(4000) NULL, ";
            strSQL += "[sCurrencyCode] nvarchar(3) NOT NULL, ";
            // numeric(18, 6) allows up to 12 digits before the point and 6 after, e.g. 1234.567891
            // fits and a seventh decimal is rounded by SQL Server.
            strSQL += "[nSIExchange] numeric(18, 6) NOT NULL, ";
            strSQL += "[sSIPayTerm] nvarchar(4) NULL, ";
            strSQL += "[sSITerms] nvarchar(50) NULL, ";
            strSQL += "[isSIVoid] bit NOT NULL, ";
            strSQL += "[isSIInclusive] bit NOT NULL, ";
            strSQL += "[isSIOpen] bit NULL, ";
            strSQL += "[sSIChartDebit] nvarchar(20) NULL, ";
            strSQL += "[sSIChartCredit] nvarchar(20) NULL, ";
            strSQL += "[isPrintLH] bit NULL, ";
            // ntext and the nvarchar(MAX) column below have no fixed width, which SIDCSchema
            // reports as -1.
            strSQL += "[sSIDocuProperties] ntext NULL, ";
            strSQL += "[sLayoutCode] nvarchar(10) NULL, ";
            strSQL += "[sLayoutSize] nvarchar(10) NULL, ";
            strSQL += "[sDocuTitle] nvarchar(50) NULL, ";
            strSQL += "[sDocuRef1] nvarchar(50) NULL, ";
            strSQL += "[sDocuRef2] nvarchar(50) NULL, ";
            strSQL += "[sDocuRef3] nvarchar(50) NULL, ";
            strSQL += "[sDocuRef4] nvarchar(50) NULL, ";
            strSQL += "[sDocuRef5] nvarchar(50) NULL, ";
            strSQL += "[sPeppolData] nvarchar(MAX) NULL, ";
            // NOT NULL with no DEFAULT, so every insert must supply a value, unlike the nullable
            // audit columns after it.
            strSQL += "[dtPostDate] datetime NOT NULL, ";
            strSQL += "[sInsert_id] nvarchar(50) NULL, ";
            strSQL += "[dtInsert_dt] datetime NULL, ";
            strSQL += "[sLastUpdate_id] nvarchar(50) NULL, ";
            strSQL += "[dtLastUpdate_dt] datetime NULL, ";
            strSQL += "[iConcurrency_id] smallint NULL ";
            // No IDENTITY is declared, so the database does not generate iSI_id; each inserted row
            // needs a distinct value from outside.
            strSQL += ", CONSTRAINT PK_jalrabexSI PRIMARY KEY (";
            strSQL += "iSI_id ";
            strSQL += ") ";
            // sSINum only has to be unique within a company. For example, sSINum "0001" can exist
            // once under company "A001" and once under "B002", but a second "0001" under "A001"
            // violates this key.
            strSQL += ", CONSTRAINT IX_jalrabexSI UNIQUE (";
            strSQL += "sCompanyCode, ";
            strSQL += "sSINum ";
            strSQL += ") ";
            strSQL += ")";

            return strSQL;
        }

        public static void CreateForeignKey(SqlConnection cn)
        {
            // Statements run in list order on the same connection, one ExecuteNonQuery call each.
            List<string> strSQLList = SI.CreateForeignKeySQL();

            foreach (string strSQL in strSQLList)
            {
                VALNOLIAUtility.ExecuteNonQuery(strSQL, cn);
            }
        }

        /// <summary>
        /// Must run after jalrabexBPLocation, jalrabexCompany, jalrabexCurrency, jalrabexEmployee,
        /// jalrabexPayTerm and jalrabexChart exist, otherwise the ALTER fails.
        /// </summary>
        public static List<string> CreateForeignKeySQL()
        {
            // Each constraint is a separate ALTER TABLE statement, so one failing statement can be
            // told apart from the others.
            List<string> strSQLList = new List<string>();
            string strSQL = "";
            // Composite key: the pair (sBPCode, sBPLocationCode) must exist together in
            // jalrabexBPLocation. SQL Server skips the check when any column of a multi-column
            // foreign key is NULL, so a row with a NULL sBPLocationCode is accepted.
            strSQL += "ALTER TABLE jalrabexSI ADD CONSTRAINT FK_jalrabexSI_jalrabexBPLocation FOREIGN KEY(";
            strSQL += "sBPCode, ";
            strSQL += "sBPLocationCode ";
            strSQL += ") REFERENCES jalrabexBPLocation (";
            strSQL += "sBPCode, ";
            strSQL += "sBPLocationCode ";
            strSQL += ")";
            strSQLList.Add(strSQL);

            strSQL = "";
            strSQL += "ALTER TABLE jalrabexSI ADD CONSTRAINT FK_jalrabexSI_jalrabexCompany FOREIGN KEY(";
            strSQL += "sCompanyCode ";
            strSQL += ") REFERENCES jalrabexCompany (";
            strSQL += "sCompanyCode ";
            strSQL += ")";
            strSQLList.Add(strSQL);

            strSQL = "";
            strSQL += "ALTER TABLE jalrabexSI ADD CONSTRAINT FK_jalrabexSI_jalrabexCurrency FOREIGN KEY(";
            strSQL += "sCurrencyCode ";
            strSQL += ") REFERENCES jalrabexCurrency (";
            strSQL += "sCurrencyCode ";
            strSQL += ")";
            strSQLList.Add(strSQL);

            strSQL = "";
            // sEmployeeCode is nullable, so rows with no employee pass this constraint.
            strSQL += "ALTER TABLE jalrabexSI ADD CONSTRAINT FK_jalrabexSI_jalrabexEmployee FOREIGN KEY(";
            strSQL += "sEmployeeCode ";
            strSQL += ") REFERENCES jalrabexEmployee (";
            strSQL += "sEmployeeCode ";
            strSQL += ")";
            strSQLList.Add(strSQL);

            strSQL = "";
            // The column names differ on the two sides: sSIPayTerm in this table maps to sPayCode
            // in jalrabexPayTerm.
            strSQL += "ALTER TABLE jalrabexSI ADD CONSTRAINT FK_jalrabexSI_jalrabexPayTerm FOREIGN KEY(";
            strSQL += "sSIPayTerm ";
            strSQL += ") REFERENCES jalrabexPayTerm (";
            strSQL += "sPayCode ";
            strSQL += ")";
            strSQLList.Add(strSQL);

            strSQL = "";
            // Two constraints target jalrabexChart, so their names carry Credit and Debit to stay
            // unique.
            strSQL += "ALTER TABLE jalrabexSI ADD CONSTRAINT FK_jalrabexSICredit_jalrabexChart FOREIGN KEY(";
            strSQL += "sSIChartCredit ";
            strSQL += ") REFERENCES jalrabexChart (";
            strSQL += "sChartCode ";
            strSQL += ")";
            strSQLList.Add(strSQL);

            strSQL = "";
            strSQL += "ALTER TABLE jalrabexSI ADD CONSTRAINT FK_jalrabexSIDebit_jalrabexChart FOREIGN KEY(";
            strSQL += "sSIChartDebit ";
            strSQL += ") REFERENCES jalrabexChart (";
            strSQL += "sChartCode ";
            strSQL += ")";
            strSQLList.Add(strSQL);

            // Returns seven statements: business-partner location, company, currency, employee,
            // pay term, and two chart references.
            return strSQLList;
        }


        #endregion

    }
}
#endregion
