/*
 * Builds and runs the SQL Server DDL for the jalrabexUnrealiseChart table. First comes a CREATE
 * TABLE with nine columns and a primary key on iUnrealiseChart_id, then a foreign key from
 * (sCompanyCode, sUnrealiseNum) to jalrabexUnrealise. Each method ending in SQL only returns text.
 * The matching method without that suffix passes the text to VALNOLIAUtility.ExecuteNonQuery on
 * the given connection, so CreateTable has to run before CreateForeignKey.
 */
namespace JALRABEX.BusinessLayer
{
    using System;
    using System.Collections.Generic;
    using System.Data.SqlClient;

    /// <summary>
    /// Table-level setup for jalrabexUnrealiseChart. The row accessors come from UnrealiseChartDC.
    /// </summary>
    public class UnrealiseChart : UnrealiseChartDC
    {
        public UnrealiseChart()
        {
        }

        public UnrealiseChart(SqlConnection cn) : base(cn)
        {
        }
        
        public static void CreateTable(SqlConnection cn)
        {
            VALNOLIAUtility.ExecuteNonQuery(UnrealiseChart.CreateTableSQL(), cn);
        }

        public static string CreateTableSQL()
        {
            string sSQL = "CREATE TABLE jalrabexUnrealiseChart (";
            // iUnrealiseChart_id has no IDENTITY, so every insert must supply its own key value,
            // and the primary key constraint rejects a duplicate.
            sSQL += "[iUnrealiseChart_id] int NOT NULL, ";
            sSQL += "[sCompanyCode] nvarchar(4) NOT NULL, ";
            sSQL += "[sUnrealiseNum] nvarchar(20) NOT NULL, ";
            sSQL += "[sUnrealiseChart] nvarchar(20) NOT NULL, ";
            sSQL += "[sInsert_id] nvarchar(50) NULL, ";
            sSQL += "[dtInsert_dt] datetime NULL, ";
            sSQL += "[sLastUpdate_id] nvarchar(50) NULL, ";
            sSQL += "[dtLastUpdate_dt] datetime NULL, ";
            sSQL += "[iConcurrency_id] smallint NULL ";
            sSQL += ", CONSTRAINT PK_jalrabexUnrealiseChart PRIMARY KEY (";
            sSQL += "iUnrealiseChart_id ";
            sSQL += ") ";
            sSQL += ")";

            return sSQL;
        }

        /// <summary>
        /// Run this after both tables exist. It needs jalrabexUnrealise to have a unique or primary
        /// key on (sCompanyCode, sUnrealiseNum), or the ALTER fails.
        /// </summary>
        public static void CreateForeignKey(SqlConnection cn)
        {
            List<String> shcForeignKeySQL = UnrealiseChart.CreateForeignKeySQL();

            foreach (string sForeignKeySQL in shcForeignKeySQL)
            {
                VALNOLIAUtility.ExecuteNonQuery(sForeignKeySQL, cn);
            }
        }

        public static List<string> CreateForeignKeySQL()
        {
            // The constraints are returned as a list so each one runs as its own statement; it
            // holds a single entry.
            List<String> shcForeignKeySQL = new List<string>();

            string sSQL;

            sSQL = "ALTER TABLE jalrabexUnrealiseChart ADD CONSTRAINT FK_jalrabexUnrealiseChart_jalrabexUnrealise FOREIGN KEY(";
            // The column lists in FOREIGN KEY and REFERENCES are paired by position, so their
            // order must match on both sides.
            sSQL += "sCompanyCode, ";
            sSQL += "sUnrealiseNum ";
            sSQL += ") REFERENCES jalrabexUnrealise (";
            sSQL += "sCompanyCode, ";
            sSQL += "sUnrealiseNum ";
            sSQL += ")";
            shcForeignKeySQL.Add(sSQL);

            return shcForeignKeySQL;
        }
    }
}
