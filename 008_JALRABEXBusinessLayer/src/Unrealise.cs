/*
 * Builds and runs the DDL for the jalrabexUnrealise table on a connection passed in by the caller,
 * adding static schema helpers to UnrealiseDC; CreateTable and CreateForeignKey each run the SQL
 * from their matching ...SQL method through VALNOLIAUtility.ExecuteNonQuery.
 */
using System.Data.SqlClient; 
using System.Collections.Generic;

namespace JALRABEX.BusinessLayer
{
    public class Unrealise : UnrealiseDC 
    { 
        public Unrealise() {}

        public Unrealise(SqlConnection cn) : base(cn)
        {
        }

        public static void CreateTable(SqlConnection cn)
        {
            VALNOLIAUtility.ExecuteNonQuery(CreateTableSQL(), cn); 
        }

        /// <summary>
        /// iUnrealise_id has no IDENTITY, so every insert must supply the key value; the columns up
        /// to dtUnrealiseDate are NOT NULL, and the audit columns after it are nullable.
        /// </summary>
        public static string CreateTableSQL()
        {
            string sql; 
                  sql = "CREATE TABLE jalrabexUnrealise (";
            sql+= "[iUnrealise_id] int NOT NULL, ";
            sql+= "[sCompanyCode] nvarchar(4) NOT NULL, ";
            sql+= "[sUnrealiseNum] nvarchar(20) NOT NULL, ";
            sql+= "[sUnrealiseCode] nvarchar(10) NOT NULL, ";
            sql+= "[dtUnrealiseDate] datetime NOT NULL, ";
            sql+= "[sInsert_id] nvarchar(50) NULL, ";
            sql+= "[dtInsert_dt] datetime NULL, ";
            sql+= "[sLastUpdate_id] nvarchar(50) NULL, ";
            sql+= "[dtLastUpdate_dt] datetime NULL, ";
            sql+= "[iConcurrency_id] smallint NULL "; 
            sql+= ", CONSTRAINT PK_jalrabexUnrealise PRIMARY KEY (";
            sql+= "iUnrealise_id ";
            sql+= ") ";
            // Uniqueness applies to the pair, so the same sUnrealiseNum may repeat under different
            // company codes but not within one code.
            sql+= ", CONSTRAINT IX_jalrabexUnrealise UNIQUE (";
            sql+= "sCompanyCode, ";
            sql+= "sUnrealiseNum ";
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
        /// Returns an empty list, so CreateForeignKey issues no statements.
        /// </summary>
        public static List<string> CreateForeignKeySQL()
        {
          return new List<string>();
        }

    } 
}
