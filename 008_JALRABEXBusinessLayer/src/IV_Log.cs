/*
 * Builds and runs the DDL for the jalrabexIV_Log table on a connection the caller supplies.
 * CreateTable sends the CREATE TABLE text from CreateTableSQL to VALNOLIAUtility.ExecuteNonQuery.
 * CreateForeignKey sends each statement from CreateForeignKeySQL the same way, but that list is
 * empty, so it currently runs nothing. The constructors only forward to the IV_LogDC base, and
 * this class adds no state of its own.
 */
using System.Data.SqlClient;

namespace JALRABEX.BusinessLayer
{
    /// <summary>
    /// Project: JALRABEX.BusinessLayer
    /// Class:  IV_Log
    /// Create Date: 2018.10.16
    /// Description: Data Layer for table jalrabexIV_Log
    /// </summary>
    public class IV_Log : IV_LogDC
    {

        public IV_Log() : base()
        {
        }

        /// <summary>
        /// Passes the connection to the IV_LogDC base; IV_Log keeps no fields of its own.
        /// </summary>
        public IV_Log(SqlConnection cn) : base(cn)
        {
        }


        /// <summary>
        /// Runs the CREATE TABLE statement on the given connection; it is not guarded, so it fails
        /// if jalrabexIV_Log already exists.
        /// </summary>
        public static void CreateTable(SqlConnection cn)
        {
            // The statement is rebuilt on every call, so column sizes changed in CreateTableSQL
            // take effect here with no other step.
            VALNOLIAUtility.ExecuteNonQuery(CreateTableSQL(), cn);
        }

        public static string CreateTableSQL()
        {
            // Each column clause ends in ", " except the last, so the separators stay valid only
            // if that pattern is kept when columns are added, removed or reordered.
            string sql = "CREATE TABLE jalrabexIV_Log (";
            sql += "[iIV_id] int NOT NULL, ";
            sql += "[sCompanyCode] nvarchar(4) NOT NULL, ";
            sql += "[sIVNum] nvarchar(20) NOT NULL, ";
            sql += "[dtIVDate] datetime NOT NULL, ";
            sql += "[dtIVDueDate] datetime NULL, ";
            sql += "[sBPCode] nvarchar(20) NOT NULL, ";
            sql += "[sBPLocationCode] nvarchar(10) NULL, ";
            sql += "[sBPLocationCode2] nvarchar(10) NULL, ";
            sql += "[sBPLocationCode3] nvarchar(10) NULL, ";
            sql += "[sBPLocationCode4] nvarchar(10) NULL, ";
            sql += "[sIVRef] nvarchar(50) NULL, ";
            sql += "[sIVSubject] nvarchar(100) NULL, ";
            sql += "[sEmployeeCode] nvarchar(20) NULL, ";
            sql += "[sIVRemark] nvarchar(4000) NULL, ";
            sql += "[sIVComment] nvarchar(4000) NULL, ";
            sql += "[sCurrencyCode] nvarchar(3) NOT NULL, ";
            // numeric(18, 6) keeps six decimal places, so a rate such as 1.2345678 is stored
            // rounded to 1.234568.
            sql += "[nIVExchange] numeric(18, 6) NOT NULL, ";
            sql += "[sIVPayTerm] nvarchar(4) NULL, ";
            sql += "[sIVTerms] nvarchar(50) NULL, ";
            sql += "[isIVVoid] bit NOT NULL, ";
            sql += "[isIVInclusive] bit NOT NULL, ";
            sql += "[isIVOpen] bit NULL, ";
            sql += "[sIVChartDebit] nvarchar(20) NULL, ";
            sql += "[sIVChartDebitBank] nvarchar(20) NULL, ";
            sql += "[sIVChartCredit] nvarchar(20) NULL, ";
            sql += "[isIVCashSale] bit NULL, ";
            sql += "[nIVCashAmount] numeric(18, 6) NULL, ";
            sql += "[sIVCashMode] nvarchar(10) NULL, ";
            sql += "[sIVChartBank] nvarchar(10) NULL, ";
            sql += "[isPrintLH] bit NULL, ";
            // ntext has no declared size, which is why IV_LogDCSchema reports -1 as the maximum
            // length of this column.
            sql += "[sIVDocuProperties] ntext NULL, ";
            sql += "[sLayoutCode] nvarchar(10) NULL, ";
            sql += "[sLayoutSize] nvarchar(10) NULL, ";
            sql += "[sDocuTitle] nvarchar(50) NULL, ";
            sql += "[sDocuRef1] nvarchar(50) NULL, ";
            sql += "[sDocuRef2] nvarchar(50) NULL, ";
            sql += "[sDocuRef3] nvarchar(50) NULL, ";
            sql += "[sDocuRef4] nvarchar(50) NULL, ";
            sql += "[sDocuRef5] nvarchar(50) NULL, ";
            sql += "[dtPostDate] datetime NOT NULL, ";
            sql += "[sInsert_id] nvarchar(50) NULL, ";
            sql += "[dtInsert_dt] datetime NULL, ";
            sql += "[sLastUpdate_id] nvarchar(50) NULL, ";
            sql += "[dtLastUpdate_dt] datetime NULL, ";
            sql += "[iConcurrency_id] smallint NULL, ";
            // The last column has no trailing comma because the constraint clause on the next line
            // begins with its own separator.
            sql += "[iModify_id] smallint NOT NULL ";
            // The primary key is iIV_id alone and the column has no IDENTITY, so every insert must
            // supply a distinct iIV_id itself.
            sql += ", CONSTRAINT PK_jalrabexIV_Log PRIMARY KEY (";
            sql += "iIV_id ";
            sql += ") ";
            sql += ")";
            return sql;
        }

        public static void CreateForeignKey(SqlConnection cn)
        {
            System.Collections.Generic.List<string> list = CreateForeignKeySQL();
            // Statements run one at a time in list order on the same connection; an empty list
            // skips the loop entirely.
            foreach(string sql in list)
            {
                VALNOLIAUtility.ExecuteNonQuery(sql, cn);
            }
        }

        public static System.Collections.Generic.List<string> CreateForeignKeySQL()
        {
            // A new empty list is returned on each call, so a caller can add to it without
            // affecting later calls, and CreateForeignKey executes nothing.
            return new System.Collections.Generic.List<string>();
        }

    }
}
