/*
 * Extends UserRoleDC with static setup code for the jalrabexUserRole table. CreateTableSQL and
 * CreateForeignKeySQL only build SQL text. CreateTable and CreateForeignKey run that text on the
 * given connection through VALNOLIAUtility.ExecuteNonQuery. The foreign keys point at jalrabexRole
 * and jalrabexUser, so those tables and their sRoleId and sUserId columns must exist before
 * CreateForeignKey is called.
 */
using System.Data.SqlClient;
using System.Collections.Generic;

namespace JALRABEX.BusinessLayer
{
    public class UserRole : UserRoleDC
    {
        public UserRole() : base()
        {

        }

        /// <summary>
        /// Hands the connection to the UserRoleDC constructor and adds nothing of its own.
        /// </summary>
        public UserRole(SqlConnection cn)
            : base(cn)
        {

        }

        /// <summary>
        /// Creates jalrabexUserRole Table
        /// </summary>
        /// <param name="cn">Connection</param>
        static public void CreateTable(SqlConnection cn)
        {
            VALNOLIAUtility.ExecuteNonQuery(CreateTableSQL(), cn);
        }

        /// <summary>
        /// Returns the SQL for CreateTable
        /// </summary>
        static public string CreateTableSQL()
        {
            string cSQL = "CREATE TABLE jalrabexUserRole (";
            // iUR_id is the only primary key column, so every row needs a distinct value here.
            cSQL += "[iUR_id] int NOT NULL, ";
            cSQL += "[sUserId] nvarchar(50) NOT NULL, ";
            cSQL += "[sRoleId] nvarchar(50) NOT NULL, ";
            cSQL += "[sInsert_id] nvarchar(50) NULL, ";
            cSQL += "[dtInsert_dt] datetime NULL, ";
            cSQL += "[sLastUpdate_id] nvarchar(50) NULL, ";
            cSQL += "[dtLastUpdate_dt] datetime NULL, ";
            // This column ends with a space rather than a comma because the constraint clause that
            // follows supplies its own leading comma.
            cSQL += "[iConcurrency_id] smallint NULL ";
            cSQL += ", CONSTRAINT PK_jalrabexUserRole PRIMARY KEY (";
            cSQL += "iUR_id ";
            cSQL += ") ";
            cSQL += ")";
            return cSQL;
        }

        /// <summary>
        /// Creates foreign keys to table
        /// </summary>
        /// <param name="cn">Connection</param>
        static public void CreateForeignKey(SqlConnection cn)
        {
            List<string> listSQL = CreateForeignKeySQL();
            // Runs each statement as its own command, in list order.
            foreach (string cSQL in listSQL)
            {
                VALNOLIAUtility.ExecuteNonQuery(cSQL, cn);
            }
        }

        /// <summary>
        /// Returns the SQL for the foreign key to table
        /// </summary>
        static public List<string> CreateForeignKeySQL()
        {
            List<string> ret = new List<string>();
            string cSQL;

            // The role key is added first and the user key second, matching the order of the
            // returned list.
            cSQL = "ALTER TABLE jalrabexUserRole ADD CONSTRAINT FK_jalrabexUserRole_jalrabexRole FOREIGN KEY(";
            cSQL += "sRoleId ";
            cSQL += ") REFERENCES jalrabexRole (";
            cSQL += "sRoleId ";
            cSQL += ")";
            ret.Add(cSQL);

            cSQL = "ALTER TABLE jalrabexUserRole ADD CONSTRAINT FK_jalrabexUserRole_jalrabexUser FOREIGN KEY(";
            cSQL += "sUserId ";
            cSQL += ") REFERENCES jalrabexUser (";
            cSQL += "sUserId ";
            cSQL += ")";
            ret.Add(cSQL);

            return ret;
        }

    }
}
