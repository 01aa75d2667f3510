/*
 * Extends BudgetGrpDC with static helpers that build and run the DDL for table jalrabexBudgetGrp
 * on a given connection. CreateTable runs the CREATE TABLE text, and CreateForeignKey runs each
 * statement returned by CreateForeignKeySQL.
 */
using System.Data.SqlClient;
using JALRABEX.BusinessLayer;
using System.Collections.Generic;

namespace JALRABEX.BusinessLayer
{
    /// <summary>
    /// Summary description for BudgetGrp.
    /// </summary>
    public class BudgetGrp : BudgetGrpDC
    {
        /// <summary>
        /// Both constructors only pass through to BudgetGrpDC.
        /// </summary>
        public BudgetGrp() : base() {}
        public BudgetGrp(SqlConnection cn) : base(cn) {}
        #region CreateTable
        public static void CreateTable(SqlConnection cn)
        {
            VALNOLIAUtility.ExecuteNonQuery(CreateTableSQL(), cn);
        }

        public static string CreateTableSQL()
        {
            string strCreateTableSQL = "CREATE TABLE jalrabexBudgetGrp (";
            strCreateTableSQL += "[iBudgetGrp_id] int NOT NULL, ";
            strCreateTableSQL += "[sCompanyCode] nvarchar(4) NOT NULL, ";
            strCreateTableSQL += "[sBudgetCode] nvarchar(20) NOT NULL, ";
            strCreateTableSQL += "[sBudgetDescription] nvarchar(100) NULL, ";
            strCreateTableSQL += "[sInsert_id] nvarchar(50) NULL, ";
            strCreateTableSQL += "[dtInsert_dt] datetime NULL, ";
            strCreateTableSQL += "[sLastUpdate_id] nvarchar(50) NULL, ";
            strCreateTableSQL += "[dtLastUpdate_dt] datetime NULL, ";
            // The nvarchar sizes match the MaxLength values in BudgetGrpDCSchema, so change both
            // together.
            strCreateTableSQL += "[iConcurrency_id] smallint NULL ";
            strCreateTableSQL += ", CONSTRAINT PK_jalrabexBudgetGrp PRIMARY KEY (";
            strCreateTableSQL += "iBudgetGrp_id ";
            strCreateTableSQL += ") ";
            // No two rows may share the same pair of sCompanyCode and sBudgetCode.
            strCreateTableSQL += ", CONSTRAINT IX_jalrabexBudgetGrp UNIQUE (";
            strCreateTableSQL += "sCompanyCode, ";
            strCreateTableSQL += "sBudgetCode ";
            strCreateTableSQL += ") ";
            strCreateTableSQL += ")";
            return strCreateTableSQL;
        }
        #endregion
        #region CreateForeignKey
        public static void CreateForeignKey(SqlConnection cn)
        {
            List<string> foreignKeys = CreateForeignKeySQL();
            // Runs the statements one at a time on cn, in list order.
            foreach (string strForeign in foreignKeys)
            {
                VALNOLIAUtility.ExecuteNonQuery(strForeign, cn);
            }
        }

        public static List<string> CreateForeignKeySQL()
        {
            // Returns an empty list, so CreateForeignKey executes nothing for this table.
            return new List<string>();
        }
        #endregion
    }
}
