/*
 * Builds and runs the DDL for the jalrabexTerms table on a connection passed in by the caller,
 * adding static schema helpers to the row access inherited from TermsDC; CreateTable and
 * CreateForeignKey each run the SQL from their matching ...SQL method.
 */
using System.Data.SqlClient; 
using System.Collections.Generic;

namespace JALRABEX.BusinessLayer
{
    public class Terms : TermsDC 
    { 
        public Terms() {}

        public Terms(SqlConnection cn) : base(cn)
        {
        }

        public static void CreateTable(SqlConnection cn)
        {
            VALNOLIAUtility.ExecuteNonQuery(CreateTableSQL(), cn); 
        }

        /// <summary>
        /// iTerms_id has no IDENTITY, so every insert must supply the key; TermsDC computes it as
        /// MAX(iTerms_id)+1.
        /// </summary>
        public static string CreateTableSQL()
        {
            string sql; 
                  sql = "CREATE TABLE jalrabexTerms (";
            sql+= "[iTerms_id] int NOT NULL, ";
            sql+= "[sTermsHeader] nvarchar(100) NOT NULL, ";
            sql+= "[sTermsText] nvarchar(4000) NOT NULL, ";
            sql+= "[sInsert_id] nvarchar(50) NULL, ";
            sql+= "[dtInsert_dt] datetime NULL, ";
            sql+= "[sLastUpdate_id] nvarchar(50) NULL, ";
            sql+= "[dtLastUpdate_dt] datetime NULL, ";
            // No trailing comma here, because each constraint clause below starts with its own
            // comma.
            sql+= "[iConcurrency_id] smallint NULL "; 
            sql+= ", CONSTRAINT PK_jalrabexTerms PRIMARY KEY (";
            sql+= "iTerms_id ";
            sql+= ") ";
            // Because sTermsHeader is UNIQUE, a where filter on the header matches at most one
            // row.
            sql+= ", CONSTRAINT IX_jalrabexTerms UNIQUE (";
            sql+= "sTermsHeader ";
            sql+= ") ";
            sql+= ")"; 
            return sql;
        }

        public static void CreateForeignKey(SqlConnection cn)
        {
          List<string> sl = CreateForeignKeySQL();
          foreach(string sql in sl)
          {
            VALNOLIAUtility.ExecuteNonQuery(sql, cn); 
          }
        }

        /// <summary>
        /// Returns an empty list, so CreateForeignKey executes no statements.
        /// </summary>
        public static List<string> CreateForeignKeySQL()
        {
          return new List<string>();
        }

    } 
}
