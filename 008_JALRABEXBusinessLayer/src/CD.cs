/*
 * Generates and runs the SQL Server DDL for the jalrabexCD table. CD derives from CDDC and adds
 * only pass-through constructors and four static members. CreateTableSQL concatenates one CREATE
 * TABLE statement with 41 columns, a primary key on iCD_id and a unique key on sCompanyCode plus
 * sCDNum. CreateForeignKeySQL returns five separate ALTER TABLE statements. CreateTable and
 * CreateForeignKey send those strings through VALNOLIAUtility.ExecuteNonQuery on the caller's
 * connection, and the table must be created before the foreign keys because each ALTER TABLE names
 * jalrabexCD.
 */
using System.Data.SqlClient;
using System.Collections.Generic;
using System.Xml.Schema;
using System.Xml.Serialization;
using JALRABEX.BusinessLayer;


namespace JALRABEX.BusinessLayer
{
	public class CD : CDDC
	{
        /// <summary>
        /// Relies on CDDC's parameterless constructor; CD adds no state of its own.
        /// </summary>
        public CD() : base() {}

        /// <summary>
        /// Hands the connection straight to CDDC's constructor; CD keeps no reference to it.
        /// </summary>
        public CD(System.Data.SqlClient.SqlConnection cn) : base(cn) { }

        /// <summary>
        /// Runs the CREATE TABLE statement; fails if jalrabexCD already exists, since the SQL has
        /// no existence check.
        /// </summary>
        public static void CreateTable(SqlConnection cn)
        {
            VALNOLIAUtility.ExecuteNonQuery(CreateTableSQL(), cn);
        }

        /// <summary>
        /// Pure string building with no parameters or I/O, so the result is identical on every call
        /// and can be logged or run elsewhere.
        /// </summary>
        public static string CreateTableSQL()
        {
            // create table
            string sql = "CREATE TABLE jalrabexCD (";
            // There is no IDENTITY clause, so every insert has to supply iCD_id itself.
            sql += "[iCD_id] int NOT NULL, ";
            sql += "[sCompanyCode] nvarchar(4) NOT NULL, ";
            sql += "[sCDNum] nvarchar(20) NOT NULL, ";
            sql += "[dtCDDate] datetime NOT NULL, ";
            sql += "[dtCDDueDate] datetime NULL, ";
            sql += "[sBPCode] nvarchar(20) NOT NULL, ";
            sql += "[sBPLocationCode] nvarchar(10) NULL, ";
            sql += "[sBPLocationCode2] nvarchar(10) NULL, ";
            sql += "[sBPLocationCode3] nvarchar(10) NULL, ";
            sql += "[sBPLocationCode4] nvarchar(10) NULL, ";
            sql += "[sCDRef] nvarchar(50) NULL, ";
            sql += "[sCDSubject] nvarchar(100) NULL, ";
            sql += "[sEmployeeCode] nvarchar(20) NULL, ";
            sql += "[sCDRemark] nvarchar(4000) NULL, ";
            sql += "[sCDComment] nvarchar(4000) NULL, ";
            sql += "[sCurrencyCode] nvarchar(3) NOT NULL, ";
            // Holds up to 12 digits before the decimal point and 6 after it; SQL Server rounds a
            // value such as 1.2345678 to 1.234568 when storing it.
            sql += "[nCDExchange] numeric(18, 6) NOT NULL, ";
            sql += "[sCDPayTerm] nvarchar(4) NULL, ";
            sql += "[sCDTerms] nvarchar(50) NULL, ";
            sql += "[isCDVoid] bit NOT NULL, ";
            sql += "[isCDInclusive] bit NOT NULL, ";
            sql += "[isCDDebit] bit NOT NULL, ";
            sql += "[isCDCustomer] bit NOT NULL, ";
            sql += "[isCDInventory] bit NULL, ";
            sql += "[isPrintLH] bit NULL, ";
            sql += "[sCDDocuProperties] ntext NULL, ";
            sql += "[sLayoutCode] nvarchar(10) NULL, ";
            sql += "[sLayoutSize] nvarchar(10) NULL, ";
            sql += "[sDocuTitle] nvarchar(50) NULL, ";
            sql += "[sDocuRef1] nvarchar(50) NULL, ";
            sql += "[sDocuRef2] nvarchar(50) NULL, ";
            sql += "[sDocuRef3] nvarchar(50) NULL, ";
            sql += "[sDocuRef4] nvarchar(50) NULL, ";
            sql += "[sDocuRef5] nvarchar(50) NULL, ";
            sql += "[sPeppolData] nvarchar(MAX) NULL, ";
            // This column is NOT NULL with no default, so every insert must set dtPostDate.
            sql += "[dtPostDate] datetime NOT NULL, ";
            sql += "[sInsert_id] nvarchar(50) NULL, ";
            sql += "[dtInsert_dt] datetime NULL, ";
            sql += "[sLastUpdate_id] nvarchar(50) NULL, ";
            sql += "[dtLastUpdate_dt] datetime NULL, ";
            // The last column has no trailing comma because the PK clause supplies its own leading
            // one.
            sql += "[iConcurrency_id] smallint NULL ";
            // PK CLAUSE
            sql += ", CONSTRAINT PK_jalrabexCD PRIMARY KEY (";
            sql += "iCD_id ";
            sql += ") ";
            // UNQ CLAUSE
            sql += ", CONSTRAINT IX_jalrabexCD UNIQUE (";
            sql += "sCompanyCode, ";
            sql += "sCDNum ";
            sql += ") ";
            sql += ")";

            // return create table
            return sql;
        }

        /// <summary>
        /// Run only after jalrabexBPLocation, jalrabexCompany, jalrabexCurrency, jalrabexEmployee
        /// and jalrabexPayTerm exist; each statement is sent on its own, so a failure partway
        /// leaves the earlier constraints in place.
        /// </summary>
        public static void CreateForeignKey(SqlConnection cn)
        {
            // get fk list
            List<string> sqlList = CreateForeignKeySQL();

            // run fk queries
            foreach (string sql in sqlList)
            {
                VALNOLIAUtility.ExecuteNonQuery(sql, cn);
            }
        }

        /// <summary>
        /// Builds a new list on each call, in a fixed order; the order decides how far
        /// CreateForeignKey gets before a failing statement stops it.
        /// </summary>
        public static List<string> CreateForeignKeySQL()
        {
            // return fk list
            List<string> sqlList = new List<string>();

            // FK CLAUSE
            string sql = "ALTER TABLE jalrabexCD ADD CONSTRAINT FK_jalrabexCD_jalrabexBPLocation FOREIGN KEY(";
            // This composite key is checked against the same pair in jalrabexBPLocation. Because
            // sBPLocationCode allows NULL, SQL Server skips the check for rows where it is NULL.
            // The columns sBPLocationCode2 to 4 get no constraint.
            sql += "sBPCode, ";
            sql += "sBPLocationCode ";
            sql += ") REFERENCES jalrabexBPLocation (";
            sql += "sBPCode, ";
            sql += "sBPLocationCode ";
            sql += ")";
            sqlList.Add(sql);
            sql = "ALTER TABLE jalrabexCD ADD CONSTRAINT FK_jalrabexCD_jalrabexCompany FOREIGN KEY(";
            sql += "sCompanyCode ";
            sql += ") REFERENCES jalrabexCompany (";
            sql += "sCompanyCode ";
            sql += ")";
            sqlList.Add(sql);
            sql = "ALTER TABLE jalrabexCD ADD CONSTRAINT FK_jalrabexCD_jalrabexCurrency FOREIGN KEY(";
            sql += "sCurrencyCode ";
            sql += ") REFERENCES jalrabexCurrency (";
            sql += "sCurrencyCode ";
            sql += ")";
            sqlList.Add(sql);
            sql = "ALTER TABLE jalrabexCD ADD CONSTRAINT FK_jalrabexCD_jalrabexEmployee FOREIGN KEY(";
            // sEmployeeCode is nullable, so rows without an employee pass this constraint.
            sql += "sEmployeeCode ";
            sql += ") REFERENCES jalrabexEmployee (";
            sql += "sEmployeeCode ";
            sql += ")";
            sqlList.Add(sql);
            sql = "ALTER TABLE jalrabexCD ADD CONSTRAINT FK_jalrabexCD_jalrabexPayTerm FOREIGN KEY(";
            // The local column sCDPayTerm points at a column with a different name, sPayCode, in
            // jalrabexPayTerm.
            sql += "sCDPayTerm ";
            sql += ") REFERENCES jalrabexPayTerm (";
            sql += "sPayCode ";
            sql += ")";
            sqlList.Add(sql);

            // return
            return sqlList;
        }

    } 

}  
