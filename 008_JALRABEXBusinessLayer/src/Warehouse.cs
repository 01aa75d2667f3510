/*
 * Adds static helpers to the WarehouseDC record class that build and run the SQL which creates the
 * jalrabexWarehouse table and its foreign keys. The constructors only pass through to the base
 * class.
 */
using System;
using System.Data.SqlClient;
using System.Collections.Generic;

namespace JALRABEX.BusinessLayer { 
    public class Warehouse : WarehouseDC {
        public Warehouse() : base() {
        }

        public Warehouse(SqlConnection cn) : base(cn) {
        }

        #region Static methods
        static public void CreateTable(SqlConnection cn) {
            VALNOLIAUtility.ExecuteNonQuery(CreateTableSQL(), cn);
        }

        /// <summary>
        /// The sizes 10, 200 and 50 match the MaxLength values in WarehouseDCSchema. iWarehouse_id
        /// is the primary key and sWarehouseCode must be unique; only those two columns are NOT
        /// NULL.
        /// </summary>
        static public String CreateTableSQL() {
            String strSQLCMD = "CREATE TABLE jalrabexWarehouse (";
            strSQLCMD += "[iWarehouse_id] int NOT NULL, ";
            strSQLCMD += "[sWarehouseCode] nvarchar(10) NOT NULL, ";
            strSQLCMD += "[sWarehouseDescription] nvarchar(200) NULL, ";
            strSQLCMD += "[sInsert_id] nvarchar(50) NULL, ";
            strSQLCMD += "[dtInsert_dt] datetime NULL, ";
            strSQLCMD += "[sLastUpdate_id] nvarchar(50) NULL, ";
            strSQLCMD += "[dtLastUpdate_dt] datetime NULL, ";
            strSQLCMD += "[iConcurrency_id] smallint NULL ";
            strSQLCMD += ", CONSTRAINT PK_jalrabexWarehouse PRIMARY KEY (";
            strSQLCMD += "iWarehouse_id ";
            strSQLCMD += ") ";
            strSQLCMD += ", CONSTRAINT IX_jalrabexWarehouse UNIQUE (";
            strSQLCMD += "sWarehouseCode ";
            strSQLCMD += ") ";
            strSQLCMD += ")";
            return strSQLCMD;
        }

        /// <summary>
        /// Runs each statement from CreateForeignKeySQL one by one on cn; that list is empty for
        /// this table, so no command is issued.
        /// </summary>
        static public void CreateForeignKey(SqlConnection cn) {
            List<String> liSQLCMD = CreateForeignKeySQL();

            foreach (String strSQLCMD in liSQLCMD) {
                VALNOLIAUtility.ExecuteNonQuery(strSQLCMD, cn);
            }
        }

        static public List<String> CreateForeignKeySQL() {
            return new List<string>();
        }
        #endregion
    }
}
