/*
 * Builds and runs the SQL Server DDL for the jalrabexSA_Log table. CreateTableSQL assembles a
 * single CREATE TABLE statement, and CreateTable sends it over the caller's connection through
 * VALNOLIAUtility.ExecuteNonQuery. CreateForeignKey runs each statement from CreateForeignKeySQL
 * in list order, but that list is empty here, so the call executes nothing. The two constructors
 * only forward to SA_LogDC.
 */
using System;
using System.Data.SqlClient;
using System.Collections.Generic;

namespace JALRABEX.BusinessLayer
{
    /// <summary>
    /// Table definition and creation helpers for the jalrabexSA_Log table; row state and data
    /// access come from the SA_LogDC base class.
    /// </summary>
    public class SA_Log : SA_LogDC
    { 
        #region Constructors

        /// <summary>
        /// Calls the parameterless base constructor and adds no state of its own.
        /// </summary>
        public SA_Log()
            : base()
        {
        }
        
        /// <summary>
        /// Hands the connection to the base class; SA_Log keeps no reference to it.
        /// </summary>
        public SA_Log(SqlConnection cn)
            : base(cn)
        {
        }

        #endregion //Constructors
        
        #region Methods

        /// <summary>
        /// Builds the statement fresh on each call and runs it on cn; this method neither opens nor
        /// closes cn itself. The statement has no existence check, so SQL Server rejects it if
        /// jalrabexSA_Log already exists.
        /// </summary>
        public static void CreateTable(SqlConnection cn)
        {
            VALNOLIAUtility.ExecuteNonQuery(CreateTableSQL(), cn);
        }

        public static string CreateTableSQL()
        {
            string sql;

            sql = "CREATE TABLE jalrabexSA_Log (";
		
            // There are 41 columns in all. Seven are NOT NULL (iSA_id, sCompanyCode, sSANum,
            // dtSADate, isSAOpen, dtPostDate, iModify_id), so every insert must supply them. Each
            // nvarchar length here equals the matching MaxLength value in SA_LogDCSchema.
            sql = sql + "[iSA_id] int NOT NULL, ";
            sql = sql + "[sCompanyCode] nvarchar(4) NOT NULL, ";
            sql = sql + "[sSANum] nvarchar(20) NOT NULL, ";
            sql = sql + "[dtSADate] datetime NOT NULL, ";
            sql = sql + "[sAdjCode] nvarchar(10) NULL, ";
            sql = sql + "[sJobCode] nvarchar(20) NULL, ";
            sql = sql + "[sCostCode] nvarchar(20) NULL, ";
            sql = sql + "[sItemCodeOld] nvarchar(25) NULL, ";
            sql = sql + "[nSAQtyOld] numeric(18, 6) NULL, ";
            sql = sql + "[nSAUnitOld] numeric(18, 6) NULL, ";
            sql = sql + "[nSACostOld] numeric(18, 6) NULL, ";
            sql = sql + "[sWarehouseCodeOld] nvarchar(10) NULL, ";
            sql = sql + "[sSALocationOld] nvarchar(10) NULL, ";
            sql = sql + "[sSALotOld] nvarchar(10) NULL, ";
            sql = sql + "[sItemCodeNew] nvarchar(25) NULL, ";
            sql = sql + "[nSAQtyNew] numeric(18, 6) NULL, ";
            sql = sql + "[nSAUnitNew] numeric(18, 6) NULL, ";
            sql = sql + "[nSACostNew] numeric(18, 6) NULL, ";
            sql = sql + "[sWarehouseCodeNew] nvarchar(10) NULL, ";
            sql = sql + "[sSALocationNew] nvarchar(10) NULL, ";
            sql = sql + "[sSALotNew] nvarchar(10) NULL, ";
            sql = sql + "[sSARemark] nvarchar(4000) NULL, ";
            sql = sql + "[sSAComment] nvarchar(4000) NULL, ";
            sql = sql + "[sSAChartIvyOld] nvarchar(20) NULL, ";
            sql = sql + "[sSAChartIvyNew] nvarchar(20) NULL, ";
            sql = sql + "[sSAChartAdj] nvarchar(20) NULL, ";
            sql = sql + "[isSAOpen] bit NOT NULL, ";
            sql = sql + "[isSAVoid] bit NULL, ";
            sql = sql + "[sDocuTitle] nvarchar(50) NULL, ";
            sql = sql + "[sDocuRef1] nvarchar(50) NULL, ";
            sql = sql + "[sDocuRef2] nvarchar(50) NULL, ";
            sql = sql + "[sDocuRef3] nvarchar(50) NULL, ";
            sql = sql + "[sDocuRef4] nvarchar(50) NULL, ";
            sql = sql + "[sDocuRef5] nvarchar(50) NULL, ";
            sql = sql + "[dtPostDate] datetime NOT NULL, ";
            sql = sql + "[sInsert_id] nvarchar(50) NULL, ";
            sql = sql + "[dtInsert_dt] datetime NULL, ";
            sql = sql + "[sLastUpdate_id] nvarchar(50) NULL, ";
            sql = sql + "[dtLastUpdate_dt] datetime NULL, ";
            sql = sql + "[iConcurrency_id] smallint NULL, ";
            // The last column ends without a comma because the constraint clause below begins with
            // one, so a column added after this line needs that comma moved.
            sql = sql + "[iModify_id] smallint NOT NULL ";
            // The primary key is iSA_id alone, so no two rows may share an id. No IDENTITY is
            // declared, so the value comes from whoever inserts the row.
            sql = sql + ", CONSTRAINT PK_jalrabexSA_Log PRIMARY KEY (";
            sql = sql + "iSA_id ";
            sql = sql + ") ";

            sql = sql + ")";
		
            return sql;
        }

        public static void CreateForeignKey(SqlConnection cn)
        {
            List<string> sqlList = CreateForeignKeySQL();

            foreach (String sql in sqlList)
            {
                VALNOLIAUtility.ExecuteNonQuery(sql, cn);
            }
        }
        
        /// <summary>
        /// Returns a new empty list on each call, so a caller that adds to it does not change what
        /// later calls return.
        /// </summary>
        public static List<string> CreateForeignKeySQL()
        {
            return new List<string>();
        }
        #endregion //Methods
    }//End of class SA_Log
}//End of namespace JALRABEX.BusinessLayer
