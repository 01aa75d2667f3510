/*
 * Builds the SQL Server DDL for the jalrabexDBSystem table and runs it on a connection the caller
 * supplies. CreateTable sends one CREATE TABLE statement through VALNOLIAUtility.ExecuteNonQuery.
 * CreateForeignKey sends each statement from CreateForeignKeySQL in list order, and because that
 * list is empty it currently sends nothing.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;

namespace JALRABEX.BusinessLayer
{
    public class DBSystem : DBSystemDC
    {
        public DBSystem() { }
        public DBSystem(SqlConnection cn) : base(cn) { }

        /// <summary>
        /// The CREATE statement has no existence check, so SQL Server rejects it if the table
        /// already exists.
        /// </summary>
        public static void CreateTable(SqlConnection cn)
        {
            VALNOLIAUtility.ExecuteNonQuery(CreateTableSQL(), cn);
        }

        /// <summary>
        /// The last column has no trailing comma, because the primary key constraint brings its own
        /// leading comma and names iDBSystem_id as the only key column.
        /// </summary>
        public static string CreateTableSQL()
        {
            string strTableSQL;

            strTableSQL = "CREATE TABLE jalrabexDBSystem (";
            strTableSQL += "[iDBSystem_id] int NOT NULL, ";
            strTableSQL += "[isBackupEnable] bit NOT NULL, ";
            strTableSQL += "[iBackupNum] int NULL, ";
            strTableSQL += "[sBackupType] nvarchar(1) NULL, ";
            strTableSQL += "[sBackupLocation] nvarchar(1000) NULL, ";
            strTableSQL += "[sBackupName] nvarchar(100) NULL, ";
            strTableSQL += "[sBackupDate] datetime NULL, ";
            strTableSQL += "[isBackupExit] bit NULL, ";
            strTableSQL += "[sInsert_id] nvarchar(50) NULL, ";
            strTableSQL += "[dtInsert_dt] datetime NULL, ";
            strTableSQL += "[sLastUpdate_id] nvarchar(50) NULL, ";
            strTableSQL += "[dtLastUpdate_dt] datetime NULL, ";
            strTableSQL += "[iConcurrency_id] smallint NULL ";

            strTableSQL += ", CONSTRAINT PK_jalrabexDBSystem PRIMARY KEY (";
            strTableSQL += "iDBSystem_id ";
            strTableSQL += ") ";

            strTableSQL += ")";

            return strTableSQL;
        }

        public static void CreateForeignKey(SqlConnection cn)
        {
            // The empty list created here is replaced by the result of CreateForeignKeySQL.
            List<String> slForeignKeySQL = new List<string>();

            slForeignKeySQL = CreateForeignKeySQL();

            foreach (string strSQL in slForeignKeySQL)
            {
                VALNOLIAUtility.ExecuteNonQuery(strSQL, cn);
            }
        }

        /// <summary>
        /// Returns a new empty list on every call, so the table declares no foreign keys.
        /// </summary>
        public static List<string> CreateForeignKeySQL()
        {
            return new List<string>();
        }

    }
}
