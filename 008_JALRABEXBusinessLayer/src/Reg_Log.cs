/*
 * Extends Reg_LogDC with pass-through constructors and static helpers that build and run
 * table-setup SQL for jalrabexReg_Log. CreateTable sends the single CREATE TABLE string from
 * CreateTableSQL over the given connection. CreateForeignKey runs each string from
 * CreateForeignKeySQL in list order on the same connection. The list built here is empty, so
 * CreateForeignKey sends no statement.
 */
using System.Collections.Generic;
using System.Data.SqlClient;

namespace JALRABEX.BusinessLayer
{
    // ************************************************************
    /// <summary>
    /// Class Reg_Log. Use this class to do customization of jalrabexReg_Log
    /// </summary>
    // ************************************************************
    public class Reg_Log : Reg_LogDC
    {
        #region Constructors
		// ************************************************************
		/// <summary>
		/// Default constructor.
		/// </summary>
		// ************************************************************
		public Reg_Log()
			: base()
        {
        }
        // ************************************************************
        /// <summary>
        /// Sets the class properties and sets the SQLConnection.
        /// </summary>
        /// <param name="cn">SQLConnection instance</param>
        // ************************************************************
		public Reg_Log(SqlConnection cn)
			: base(cn)
		{
		}
		#endregion

		#region Create database resources

        /*********************************************************
         * Creates the jalrabexReg_Log table.
         * Should only be used once.
         ********************************************************/
		public static void CreateTable(SqlConnection cn)
		{
			VALNOLIAUtility.ExecuteNonQuery(CreateTableSQL(), cn);
		}

        public static string CreateTableSQL()
        {
                  // The column sizes agree with Reg_LogDCSchema: each nvarchar(50) column matches
                  // its max length of 50, and the ntext sRegXML matches its -1 (unlimited) length.
                  string sSQL = "CREATE TABLE jalrabexReg_Log (";
                         sSQL += "[iReg_id] int NOT NULL, ";
                         sSQL += "[sRegTable] nvarchar(50) NOT NULL, ";
                         sSQL += "[sRegKey] nvarchar(50) NOT NULL, ";
                         sSQL += "[sRegXML] ntext NOT NULL, ";
                         sSQL += "[sInsert_id] nvarchar(50) NULL, ";
                         sSQL += "[dtInsert_dt] datetime NULL, ";
                         sSQL += "[sLastUpdate_id] nvarchar(50) NULL, ";
                         sSQL += "[dtLastUpdate_dt] datetime NULL, ";
                         // This column carries no trailing comma because the constraint clause
                         // below opens with its own comma.
                         sSQL += "[iConcurrency_id] smallint NULL " ;
                         // iReg_id alone forms the primary key, so every log row needs a distinct
                         // iReg_id.
                         sSQL += ", CONSTRAINT PK_jalrabexReg_Log PRIMARY KEY (";
                         sSQL += "iReg_id ";
                         sSQL += ") ";
                         sSQL += ")";

            return sSQL;
        }
        /*********************************************************
         * Creates the jalrabexReg_Log foreign keys.
         * Should only be used once.
         ********************************************************/

		public static void CreateForeignKey(SqlConnection cn)
		{
            List<string> listSQL = CreateForeignKeySQL();

			// With an empty list the loop body never runs and nothing reaches the database.
			foreach(string line in listSQL)
			{
				VALNOLIAUtility.ExecuteNonQuery(line, cn);
			}
		}

        public static List<string> CreateForeignKeySQL()
        {
            // No statements are added, so callers receive an empty list rather than null.
            List<string> listSQL = new List<string>();

            return listSQL;
        }
		#endregion
    }
}
