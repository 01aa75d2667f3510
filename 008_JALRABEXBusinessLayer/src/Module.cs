/*
 * Extends ModuleDC with static helpers that build and run the schema for the jalrabexModule table.
 * CreateTable runs the CREATE TABLE text first; CreateForeignKey then runs two ALTER TABLE
 * statements in order, which need jalrabexCompany and jalrabexRole to exist with the referenced
 * columns.
 */
namespace JALRABEX.BusinessLayer
{
    #region AutoGen

    using System.Collections.Generic;
    using System.Data.SqlClient;

    public class Module : ModuleDC
    {
        #region Methods

        public Module()
        {
        }

        public Module(SqlConnection cn) : base(cn)
        {
        }

        public static void CreateTable(SqlConnection cn)
        {
            VALNOLIAUtility.ExecuteNonQuery(CreateTableSQL(), cn);
        }

        public static string CreateTableSQL()
        {
            // The key is iModule_id. The UNIQUE constraint allows only one row for each pair of
            // role and menu within a company.
            string strSQL = "CREATE TABLE jalrabexModule (";

            strSQL += "[iModule_id] int NOT NULL, ";
            strSQL += "[sCompanyCode] nvarchar(4) NOT NULL, ";
            strSQL += "[sRoleId] nvarchar(50) NOT NULL, ";
            strSQL += "[sMenuCode] nvarchar(5) NOT NULL, ";
            strSQL += "[sModuleAction] nvarchar(10) NULL, ";
            strSQL += "[sInsert_id] nvarchar(50) NULL, ";
            strSQL += "[dtInsert_dt] datetime NULL, ";
            strSQL += "[sLastUpdate_id] nvarchar(50) NULL, ";
            strSQL += "[dtLastUpdate_dt] datetime NULL, ";
            strSQL += "[iConcurrency_id] smallint NULL ";
            strSQL += ", CONSTRAINT PK_jalrabexModule PRIMARY KEY (";
            strSQL += "iModule_id ";
            strSQL += ") ";
            strSQL += ", CONSTRAINT IX_jalrabexModule UNIQUE (";
            strSQL += "sRoleId, ";
            strSQL += "sMenuCode, ";
            strSQL += "sCompanyCode ";
            strSQL += ") ";

            strSQL += ")";
            return strSQL;
        }

        public static void CreateForeignKey(SqlConnection cn)
        {
            List<string> lstSQL = CreateForeignKeySQL();

            // Runs the statements one at a time on the same connection; if one throws, the
            // statements after it are not run.
            foreach (string strSQL in lstSQL)
            {
                VALNOLIAUtility.ExecuteNonQuery(strSQL, cn);
            }
        }

        public static List<string> CreateForeignKeySQL()
        {
            List<string> lstSQL = new List<string>();

            string strSQL = "ALTER TABLE jalrabexModule ADD CONSTRAINT FK_jalrabexModule_jalrabexCompany FOREIGN KEY(";
            strSQL += "sCompanyCode ";
            strSQL += ") REFERENCES jalrabexCompany (";
            strSQL += "sCompanyCode ";
            strSQL += ")";
            lstSQL.Add(strSQL);

            strSQL = "ALTER TABLE jalrabexModule ADD CONSTRAINT FK_jalrabexModule_jalrabexRole FOREIGN KEY(";
            strSQL += "sRoleId ";
            strSQL += ") REFERENCES jalrabexRole (";
            strSQL += "sRoleId ";
            strSQL += ")";
            lstSQL.Add(strSQL);

            return lstSQL;
        }

        #endregion
    }
}
    #endregion
