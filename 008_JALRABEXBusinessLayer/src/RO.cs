/*
 * Builds SQL Server DDL for the jalrabexRO table as plain strings and passes each statement, with
 * a caller-supplied connection, to VALNOLIAUtility.ExecuteNonQuery. CreateTable runs the single
 * CREATE TABLE text from CreateTableSQL. CreateForeignKey runs the four ALTER TABLE statements
 * from CreateForeignKeySQL in list order. Those statements reference jalrabexBPLocation,
 * jalrabexCompany, jalrabexCurrency and jalrabexEmployee, so those tables and jalrabexRO must
 * already exist. No state is kept, and every string is rebuilt on each call.
 */
using System.Collections.Generic;
using System.Data.SqlClient;

namespace JALRABEX.BusinessLayer
{
	/// <summary>
	/// Table definition for jalrabexRO: builds the CREATE TABLE and foreign key statements; the
	/// column lengths here must stay in step with the MaxLength values in RODCSchema.
	/// </summary>
	public class RO : RODC
	{
		/// <summary>
		/// Does nothing itself; only the implicit parameterless RODC constructor runs.
		/// </summary>
		public RO()
		{

		}

    /// <summary>
    /// Hands the connection straight to the RODC constructor and keeps no reference of its own.
    /// </summary>
    public RO(SqlConnection cn) : base(cn) { }

    /// <summary>
    /// The text is a bare CREATE TABLE with no existence check, so SQL Server rejects it when
    /// jalrabexRO is already present.
    /// </summary>
    public static void CreateTable(SqlConnection cn)
    {
        VALNOLIAUtility.ExecuteNonQuery(CreateTableSQL(), cn);
    }

    public static string CreateTableSQL()
    {
        // Each column fragment ends in a comma and space except the last, because the constraint
        // clauses below bring their own leading comma.
        string strSql = "CREATE TABLE jalrabexRO (";
        strSql += "[iRO_id] int NOT NULL, ";
        strSql += "[sCompanyCode] nvarchar(4) NOT NULL, ";
        strSql += "[sRONum] nvarchar(20) NOT NULL, ";
        strSql += "[dtRODate] datetime NOT NULL, ";
        strSql += "[sBPCode] nvarchar(20) NOT NULL, ";
        strSql += "[sBPLocationCode] nvarchar(10) NULL, ";
        strSql += "[sBPLocationCode2] nvarchar(10) NULL, ";
        strSql += "[sBPLocationCode3] nvarchar(10) NULL, ";
        strSql += "[sBPLocationCode4] nvarchar(10) NULL, ";
        strSql += "[sRORef] nvarchar(50) NULL, ";
        strSql += "[sROSubject] nvarchar(100) NULL, ";
        strSql += "[sEmployeeCode] nvarchar(20) NULL, ";
        strSql += "[sRORemark] nvarchar(4000) NULL, ";
        strSql += "[sROComment] nvarchar(4000) NULL, ";
        strSql += "[sCurrencyCode] nvarchar(3) NOT NULL, ";
        // Precision 18 with scale 6 leaves 12 digits before the point, so the largest rate is
        // 999999999999.999999.
        strSql += "[nROExchange] numeric(18, 6) NOT NULL, ";
        strSql += "[sROPayTerm] nvarchar(4) NULL, ";
        strSql += "[sROTerms] nvarchar(50) NULL, ";
        strSql += "[isROVoid] bit NOT NULL, ";
        strSql += "[isROInclusive] bit NOT NULL, ";
        strSql += "[isPrintLH] bit NULL, ";
        // Has no declared length, which matches the -1 that RODCSchema reports for this column.
        strSql += "[sRODocuProperties] ntext NULL, ";
        strSql += "[sLayoutCode] nvarchar(10) NULL, ";
        strSql += "[sLayoutSize] nvarchar(10) NULL, ";
        strSql += "[sDocuTitle] nvarchar(50) NULL, ";
        strSql += "[sDocuRef1] nvarchar(50) NULL, ";
        strSql += "[sDocuRef2] nvarchar(50) NULL, ";
        strSql += "[sDocuRef3] nvarchar(50) NULL, ";
        strSql += "[sDocuRef4] nvarchar(50) NULL, ";
        strSql += "[sDocuRef5] nvarchar(50) NULL, ";
        strSql += "[dtPostDate] datetime NOT NULL, ";
        strSql += "[sInsert_id] nvarchar(50) NULL, ";
        strSql += "[dtInsert_dt] datetime NULL, ";
        strSql += "[sLastUpdate_id] nvarchar(50) NULL, ";
        strSql += "[dtLastUpdate_dt] datetime NULL, ";
        strSql += "[iConcurrency_id] smallint NULL ";
        strSql += ", CONSTRAINT PK_jalrabexRO PRIMARY KEY (";
        strSql += "iRO_id ";
        strSql += ") ";
        // The pair is unique, not sRONum alone, so the same RO number can exist under two
        // different company codes.
        strSql += ", CONSTRAINT IX_jalrabexRO UNIQUE (";
        strSql += "sCompanyCode, ";
        strSql += "sRONum ";
        strSql += ") ";
        strSql += ")";
        return strSql;
    }

        /// <summary>
        /// Sends the statements one per call on the same connection, in the order
        /// CreateForeignKeySQL lists them.
        /// </summary>
        public static void CreateForeignKey(SqlConnection cn)
        {
            List<string> strArray = CreateForeignKeySQL();
            foreach (string strItem in strArray)
            {
                VALNOLIAUtility.ExecuteNonQuery(strItem, cn);
            }
        }

        public static List<string> CreateForeignKeySQL()
        {
            List<string> strArray = new List<string>();
            // Only sBPLocationCode is tied to a location; sBPLocationCode2 to 4 get no foreign
            // key. Because sBPLocationCode is nullable, SQL Server does not check a row against
            // jalrabexBPLocation when it is NULL.
            string strItem = "ALTER TABLE jalrabexRO ADD CONSTRAINT FK_jalrabexRO_jalrabexBPLocation FOREIGN KEY(";
            strItem += "sBPCode, ";
            strItem += "sBPLocationCode ";
            strItem += ") REFERENCES jalrabexBPLocation (";
            strItem += "sBPCode, ";
            strItem += "sBPLocationCode ";
            strItem += ")";
            strArray.Add(strItem);

            strItem = "ALTER TABLE jalrabexRO ADD CONSTRAINT FK_jalrabexRO_jalrabexCompany FOREIGN KEY(";
            strItem += "sCompanyCode ";
            strItem += ") REFERENCES jalrabexCompany (";
            strItem += "sCompanyCode ";
            strItem += ")";
            strArray.Add(strItem);

            strItem = "ALTER TABLE jalrabexRO ADD CONSTRAINT FK_jalrabexRO_jalrabexCurrency FOREIGN KEY(";
            strItem += "sCurrencyCode ";
            strItem += ") REFERENCES jalrabexCurrency (";
            strItem += "sCurrencyCode ";
            strItem += ")";
            strArray.Add(strItem);

            // sEmployeeCode is nullable, so rows without an employee pass this constraint.
            strItem = "ALTER TABLE jalrabexRO ADD CONSTRAINT FK_jalrabexRO_jalrabexEmployee FOREIGN KEY(";
            strItem += "sEmployeeCode ";
            strItem += ") REFERENCES jalrabexEmployee (";
            strItem += "sEmployeeCode ";
            strItem += ")";
            strArray.Add(strItem);

            return strArray;
        }
	}
}
