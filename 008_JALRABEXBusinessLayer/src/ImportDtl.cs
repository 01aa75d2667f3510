/*
 * Extends ImportDtlDC with static helpers that build and run the DDL for jalrabexImportDtl: one
 * CREATE TABLE statement, plus a list of ALTER TABLE foreign-key statements that CreateForeignKey
 * runs one by one through VALNOLIAUtility on the given connection.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;

namespace JALRABEX.BusinessLayer
{
    /// <summary>
    /// Adds static DDL helpers for the jalrabexImportDtl table to the generated data class.
    /// </summary>
    public class ImportDtl:ImportDtlDC
    {
        public ImportDtl() { }
        /// <summary>
        /// Hands the connection to ImportDtlDC.
        /// </summary>
        public ImportDtl(SqlConnection cn) : base(cn) { }
        #region Public Static Methods
        public static void CreateTable(SqlConnection cn)
        {
            VALNOLIAUtility.ExecuteNonQuery(CreateTableSQL(), cn);
        }
        
        public static String CreateTableSQL()
        {
            // Column sizes here match the ...MaxLength values in ImportDtlDCSchema; for example,
            // sCompanyCode is nvarchar(4) and sDocuType is nvarchar(5).
            String Sql = "CREATE TABLE jalrabexImportDtl (";
            Sql += "[iImportDtl_id] int NOT NULL, ";
            Sql += "[sCompanyCode] nvarchar(4) NOT NULL, ";
            Sql += "[sDocuType] nvarchar(5) NOT NULL, ";
            Sql += "[sImportFieldFrom] nvarchar(25) NULL, ";
            Sql += "[sImportFieldTo] nvarchar(25) NULL, ";
            Sql += "[sInsert_id] nvarchar(50) NULL, ";
            Sql += "[dtInsert_dt] datetime NULL, ";
            Sql += "[sLastUpdate_id] nvarchar(50) NULL, ";
            Sql += "[dtLastUpdate_dt] datetime NULL, ";
            Sql += "[iConcurrency_id] smallint NULL ";

            Sql += ", CONSTRAINT PK_jalrabexImportDtl PRIMARY KEY (";
            Sql += "iImportDtl_id ";
            Sql += ") ";
            
            // The unique constraint spans all four columns, so one company and document type can
            // hold many mappings as long as each from/to pair differs. sImportFieldFrom and
            // sImportFieldTo allow NULL and are still part of this key.
            Sql += ", CONSTRAINT IX_jalrabexImportDtl UNIQUE (";
            Sql += "sCompanyCode, ";
            Sql += "sDocuType, ";
            Sql += "sImportFieldFrom, ";
            Sql += "sImportFieldTo ";
            Sql += ") ";

            Sql += ")";
            return Sql;
        }

        /// <summary>
        /// Run this after both tables exist. The referenced columns in jalrabexImport need a
        /// primary key or unique constraint on (sCompanyCode, sDocuType), or the ALTER fails.
        /// </summary>
        public static void CreateForeignKey(SqlConnection cn)
        {
            List<String> Sql = CreateForeignKeySQL();
            // Runs the statements in list order on the same connection.
            foreach(String Item in Sql){
                VALNOLIAUtility.ExecuteNonQuery(Item, cn);
            }
        }
        
        public static List<String> CreateForeignKeySQL()
        {
            List<String> Sql = new List<String>();
            // The column pair (sCompanyCode, sDocuType) ties each detail row to the jalrabexImport
            // row with the same company code and document type.
            String SqlSub = "ALTER TABLE jalrabexImportDtl ADD CONSTRAINT FK_jalrabexImportDtl_jalrabexImport FOREIGN KEY(";
            SqlSub += "sCompanyCode, ";
            SqlSub += "sDocuType ";
            SqlSub += ") REFERENCES jalrabexImport (";
            SqlSub += "sCompanyCode, ";
            SqlSub += "sDocuType ";
            SqlSub += ")";
            Sql.Add(SqlSub);
            return Sql;
        }

        #endregion
    }
}
