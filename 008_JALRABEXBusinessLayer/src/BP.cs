/*
 * Builds the DDL for the jalrabexBP table and runs it. CreateTableSQL and CreateForeignKeySQL only
 * return text. The matching Create methods pass that text to VALNOLIAUtility.ExecuteNonQuery on
 * the caller's connection. The table has to exist before its foreign key can be added.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;

namespace JALRABEX.BusinessLayer
{
    /// <summary>
    /// Table-level helpers for jalrabexBP; record access and SQL building come from BPDC.
    /// </summary>
    public class BP : BPDC
    {
        public BP() : base() { }
        public BP(SqlConnection cn) : base(cn) { }

        public static void CreateTable(SqlConnection cn)
        {
            VALNOLIAUtility.ExecuteNonQuery(CreateTableSQL(), cn);
        }

        public static String CreateTableSQL()
        {
            String sSQL = "CREATE TABLE jalrabexBP (";

            // Text lengths here match the MaxLength values in BPDCSchema, for example nvarchar(2)
            // and sBPCountryMaxLength 2, so a size change belongs in both places.
            sSQL +=       "[iBP_id] int NOT NULL, ";
            sSQL +=       "[sBPCode] nvarchar(20) NOT NULL, ";
            sSQL +=       "[sBPName] nvarchar(200) NOT NULL, ";
            // Only sBPUEN, sBPCountry and the audit and concurrency columns accept NULL; an insert
            // must always carry iBP_id, sBPCode and sBPName.
            sSQL +=       "[sBPUEN] nvarchar(20) NULL, ";
            sSQL +=       "[sBPCountry] nvarchar(2) NULL, ";
            sSQL +=       "[sInsert_id] nvarchar(50) NULL, ";
            sSQL +=       "[dtInsert_dt] datetime NULL, ";
            sSQL +=       "[sLastUpdate_id] nvarchar(50) NULL, ";
            sSQL +=       "[dtLastUpdate_dt] datetime NULL, ";
            sSQL +=       "[iConcurrency_id] smallint NULL ";

            // iBP_id is the key but has no IDENTITY, so new ids come from BPDC.GetNewPrimaryKey.
            // The UNIQUE constraint makes a second row with an existing sBPCode fail.
            sSQL += ", CONSTRAINT PK_jalrabexBP PRIMARY KEY (";
            sSQL += "iBP_id ";
            sSQL += ") ";
            sSQL += ", CONSTRAINT IX_jalrabexBP UNIQUE (";
            sSQL += "sBPCode ";
            sSQL += ") ";

            sSQL += ")";
            return sSQL;
        }

        /// <summary>
        /// Run after both jalrabexBP and jalrabexCountry exist, since the constraint references
        /// jalrabexCountry.
        /// </summary>
        public static void CreateForeignKey(SqlConnection cn)
        {
           List<String> listSQL = CreateForeignKeySQL();

            foreach (String sSQL in listSQL)
            {
                VALNOLIAUtility.ExecuteNonQuery(sSQL, cn);
            }
        }

        public static List<String> CreateForeignKeySQL()
        {
            List<String> listSQL = new List<String>();
            String sSQL;

            // Because sBPCountry is nullable, rows without a country pass this constraint; a
            // non-null value must already exist in jalrabexCountry.sCountryCode.
            sSQL = "ALTER TABLE jalrabexBP ADD CONSTRAINT FK_jalrabexBP_jalrabexCountry FOREIGN KEY(";
            sSQL += "sBPCountry ";
            sSQL += ") REFERENCES jalrabexCountry (";
            sSQL += "sCountryCode ";
            sSQL += ")";
            listSQL.Add(sSQL);

            return listSQL;
        }
    }
}
