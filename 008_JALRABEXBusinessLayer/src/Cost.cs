/*
 * Extends CostDC with static helpers that create the jalrabexCost table and its foreign keys on a
 * given connection, with no instance or loaded row needed.
 */
using System.Collections.Generic;
using System.Data.SqlClient;
namespace JALRABEX.BusinessLayer
{
    public class Cost : CostDC
    {
        public Cost()
            : base()
        {
        }

        public Cost(SqlConnection cn)
            : base(cn)
        {
        }
        
        public static void CreateTable(SqlConnection cn)
        {
            VALNOLIAUtility.ExecuteNonQuery(CreateTableSQL(), cn);
        }
        
        public static string CreateTableSQL()
        {
            // The column sizes match the MaxLength values in CostDCSchema; iCost_id is the primary
            // key and sCostCode is unique, the same column that the IX_jalrabexCost filter in
            // CostDC tests.
            string sSQL = "CREATE TABLE jalrabexCost (";
            sSQL += "[iCost_id] int NOT NULL, ";
            sSQL += "[sCostCode] nvarchar(20) NOT NULL, ";
            sSQL += "[sCostDescription] nvarchar(200) NULL, ";
            sSQL += "[sCostRemark] nvarchar(200) NULL, ";
            sSQL += "[sInsert_id] nvarchar(50) NULL, ";
            sSQL += "[dtInsert_dt] datetime NULL, ";
            sSQL += "[sLastUpdate_id] nvarchar(50) NULL, ";
            sSQL += "[dtLastUpdate_dt] datetime NULL, ";
            sSQL += "[iConcurrency_id] smallint NULL ";
            sSQL += ", CONSTRAINT PK_jalrabexCost PRIMARY KEY (";
            sSQL += "iCost_id ";
            sSQL += ") ";
            sSQL += ", CONSTRAINT IX_jalrabexCost UNIQUE (";
            sSQL += "sCostCode ";
            sSQL += ") ";
            sSQL += ")";
            return sSQL;
        }
        
        public static void CreateForeignKey(SqlConnection cn)
        {
            // The list is empty for this table, so the loop runs no query.
            List<string> sSQL = CreateForeignKeySQL();
            foreach (string sQuery in sSQL)
                VALNOLIAUtility.ExecuteNonQuery(sQuery, cn);
        }
        
        public static List<string> CreateForeignKeySQL()
        {
            // No foreign keys are defined for jalrabexCost.
            return new List<string>();
        }
    }
}
