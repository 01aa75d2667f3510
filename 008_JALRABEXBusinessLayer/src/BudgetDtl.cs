/*
 * Adds table-creation helpers to the BudgetDtlDC data object for the jalrabexBudgetDtl table.
 * CreateTable runs one CREATE TABLE statement, and CreateForeignKey runs, in list order, the ALTER
 * statements that link the table to jalrabexBudget by iBudget_id.
 */
using System.Collections.Generic;
using System.Data.SqlClient;

namespace JALRABEX.BusinessLayer
{
    public  class BudgetDtl : BudgetDtlDC
    {
        public BudgetDtl() : base() { }

        public BudgetDtl(SqlConnection cn)
            : base(cn)
        {
        }

        /// <summary>
        /// Run this before CreateForeignKey. The constraint needs this table, and it also needs
        /// jalrabexBudget to exist.
        /// </summary>
        public static void CreateTable(SqlConnection cn)
        {
            VALNOLIAUtility.ExecuteNonQuery(CreateTableSQL(), cn);
        }

        public static string CreateTableSQL()
        {
            // The table has twelve amount columns, each numeric(14, 2): up to 12 digits before the
            // decimal point and 2 after. All of them are required, while the audit columns allow
            // nulls.
            string strSQL = "CREATE TABLE jalrabexBudgetDtl (";
            strSQL += "[iBudgetDtl_id] int NOT NULL, ";
            strSQL += "[iBudget_id] int NOT NULL, ";
            strSQL += "[sChartCode] nvarchar(20) NOT NULL, ";
            strSQL += "[nBudgetAmt01] numeric(14, 2) NOT NULL, ";
            strSQL += "[nBudgetAmt02] numeric(14, 2) NOT NULL, ";
            strSQL += "[nBudgetAmt03] numeric(14, 2) NOT NULL, ";
            strSQL += "[nBudgetAmt04] numeric(14, 2) NOT NULL, ";
            strSQL += "[nBudgetAmt05] numeric(14, 2) NOT NULL, ";
            strSQL += "[nBudgetAmt06] numeric(14, 2) NOT NULL, ";
            strSQL += "[nBudgetAmt07] numeric(14, 2) NOT NULL, ";
            strSQL += "[nBudgetAmt08] numeric(14, 2) NOT NULL, ";
            strSQL += "[nBudgetAmt09] numeric(14, 2) NOT NULL, ";
            strSQL += "[nBudgetAmt10] numeric(14, 2) NOT NULL, ";
            strSQL += "[nBudgetAmt11] numeric(14, 2) NOT NULL, ";
            strSQL += "[nBudgetAmt12] numeric(14, 2) NOT NULL, ";
            strSQL += "[sInsert_id] nvarchar(50) NULL, ";
            strSQL += "[dtInsert_dt] datetime NULL, ";
            strSQL += "[sLastUpdate_id] nvarchar(50) NULL, ";
            strSQL += "[dtLastUpdate_dt] datetime NULL, ";
            strSQL += "[iConcurrency_id] smallint NULL ";
            // The key is iBudgetDtl_id alone, so one budget can have many detail rows.
            strSQL += ", CONSTRAINT PK_jalrabexBudgetDtl PRIMARY KEY (";
            strSQL += "iBudgetDtl_id ";
            strSQL += ") ";
            strSQL += ")";
            
            
            return strSQL;
        }

        public static void CreateForeignKey(SqlConnection cn)
        {
            List<string> list = CreateForeignKeySQL();

            // The statements run one at a time on cn. If one fails, the ones after it are not run.
            foreach (string strSQL in list)
            {
                VALNOLIAUtility.ExecuteNonQuery(strSQL, cn);
            }
        }

        public static List<string> CreateForeignKeySQL()
        {
            List<string> list = new List<string>();

            // Adding the constraint fails if existing detail rows refer to a budget id that is
            // missing from jalrabexBudget.
            string strSQL = "ALTER TABLE jalrabexBudgetDtl ADD CONSTRAINT FK_jalrabexBudgetDtl_jalrabexBudget FOREIGN KEY(";
            strSQL += "iBudget_id ";
            strSQL += ") REFERENCES jalrabexBudget (";
            strSQL += "iBudget_id ";
            strSQL += ")";

            list.Add(strSQL);
            return list;
        }

    }
}
