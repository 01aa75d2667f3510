/*
 * Builds and runs the DDL for the jalrabexSA_Import table. CreateTableSQL concatenates one
 * bracketed column definition per SA_ImportDCSchema name, then a primary key on iSA_id.
 * CreateTable passes that string, with the caller's connection, to
 * VALNOLIAUtility.ExecuteNonQuery. CreateForeignKey does the same for each statement in the list
 * from CreateForeignKeySQL, one call per statement. Both static runners take an existing
 * SqlConnection rather than opening one, and the two constructors only forward to the SA_ImportDC
 * base.
 */
using System.Collections.Generic;
using System.Data.SqlClient;

using System.Transactions;


namespace JALRABEX.BusinessLayer
{
    /// <summary>
    /// Table-definition layer for jalrabexSA_Import. Column names come from SA_ImportDCSchema, so a
    /// renamed schema property changes the generated DDL.
    /// </summary>
    public class SA_Import:SA_ImportDC
    {

        public SA_Import()
            : base()
        {

        }

        public SA_Import(SqlConnection cn)
            : base(cn)
        {

        }

        #region Create Table
        /// <summary>
        /// The caller supplies the connection and keeps ownership of it. This method only hands it
        /// the single CREATE TABLE statement built by CreateTableSQL.
        /// </summary>
        public static void CreateTable(SqlConnection cn)
        {

            VALNOLIAUtility.ExecuteNonQuery(CreateTableSQL(), cn);
        }

        public static string CreateTableSQL()
        {
            // Column order here is the table's column order. Every definition ends in a comma
            // except the last one, iConcurrency_id, because the constraint clause below supplies
            // its own leading comma. Adding a column after it means moving that comma.
            string strSQL = "CREATE TABLE jalrabexSA_Import (";

            
			strSQL += "[" +SA_ImportDCSchema.iSA_id + "] int NOT NULL, ";
			strSQL += "[" +SA_ImportDCSchema.sCompanyCode + "] nvarchar(4) NULL, ";
			strSQL += "[" +SA_ImportDCSchema.sSANum + "] nvarchar(20) NULL, ";
			// dtSADate and isSAOpen are the only NOT NULL columns besides the key iSA_id, so an
			// insert must supply values for them.
			strSQL += "[" +SA_ImportDCSchema.dtSADate + "] datetime NOT NULL, ";
			strSQL += "[" +SA_ImportDCSchema.sAdjCode + "] nvarchar(10) NULL, ";
			strSQL += "[" +SA_ImportDCSchema.sJobCode + "] nvarchar(20) NULL, ";
			strSQL += "[" +SA_ImportDCSchema.sItemCodeOld + "] nvarchar(25) NULL, ";
			strSQL += "[" +SA_ImportDCSchema.nSAQtyOld + "] numeric(18, 6) NULL, ";
			strSQL += "[" +SA_ImportDCSchema.nSACostOld + "] numeric(18, 6) NULL, ";
			strSQL += "[" +SA_ImportDCSchema.sWarehouseCodeOld + "] nvarchar(10) NULL, ";
			strSQL += "[" +SA_ImportDCSchema.sSALocationOld + "] nvarchar(10) NULL, ";
			strSQL += "[" +SA_ImportDCSchema.sSALotOld + "] nvarchar(10) NULL, ";
			strSQL += "[" +SA_ImportDCSchema.sItemCodeNew + "] nvarchar(25) NULL, ";
			strSQL += "[" +SA_ImportDCSchema.nSAQtyNew + "] numeric(18, 6) NULL, ";
			strSQL += "[" +SA_ImportDCSchema.nSACostNew + "] numeric(18, 6) NULL, ";
			strSQL += "[" +SA_ImportDCSchema.sWarehouseCodeNew + "] nvarchar(10) NULL, ";
			strSQL += "[" +SA_ImportDCSchema.sSALocationNew + "] nvarchar(10) NULL, ";
			strSQL += "[" +SA_ImportDCSchema.sSALotNew + "] nvarchar(10) NULL, ";
			strSQL += "[" +SA_ImportDCSchema.sSARemark + "] nvarchar(4000) NULL, ";
			strSQL += "[" +SA_ImportDCSchema.sSAComment + "] nvarchar(4000) NULL, ";
			strSQL += "[" +SA_ImportDCSchema.sSAChartIvyOld + "] nvarchar(10) NULL, ";
			strSQL += "[" +SA_ImportDCSchema.sSAChartIvyNew + "] nvarchar(10) NULL, ";
			strSQL += "[" +SA_ImportDCSchema.sSAChartAdj + "] nvarchar(10) NULL, ";
			strSQL += "[" +SA_ImportDCSchema.isSAOpen + "] bit NOT NULL, ";
			strSQL += "[" +SA_ImportDCSchema.sImportStatus + "] nvarchar(1) NULL, ";
			strSQL += "[" +SA_ImportDCSchema.sImportResult + "] nvarchar(100) NULL, ";
			strSQL += "[" +SA_ImportDCSchema.sInsert_id + "] nvarchar(50) NULL, ";
			strSQL += "[" +SA_ImportDCSchema.dtInsert_dt + "] datetime NULL, ";
			strSQL += "[" +SA_ImportDCSchema.sLastUpdate_id + "] nvarchar(50) NULL, ";
			strSQL += "[" +SA_ImportDCSchema.dtLastUpdate_dt + "] datetime NULL, ";
			strSQL += "[" +SA_ImportDCSchema.iConcurrency_id + "] smallint NULL ";
			
			// The finished text ends as "... [iConcurrency_id] smallint NULL , CONSTRAINT
			// PK_jalrabexSA_Import PRIMARY KEY (iSA_id ) )". Unlike the column list, the key
			// column is not bracketed, so its schema name must stay a plain identifier.
			strSQL += ", CONSTRAINT PK_jalrabexSA_Import PRIMARY KEY (";
            strSQL += SA_ImportDCSchema.iSA_id + " ";
            
			strSQL += ") ";


			strSQL += ")";



            return strSQL;


        }

        #endregion

        #region Create Foreign Key

        public static void CreateForeignKey(SqlConnection cn)
        {
            List<string> strSqlList = CreateForeignKeySQL();
            foreach (string strSQL in strSqlList)
            {
                VALNOLIAUtility.ExecuteNonQuery(strSQL, cn);
            }
        }

        /// <summary>
        /// Returns an empty list, so CreateForeignKey issues no statements for this table.
        /// </summary>
        public static List<string> CreateForeignKeySQL()
        {

            return new List<string>();


        }

        #endregion



    }
}
