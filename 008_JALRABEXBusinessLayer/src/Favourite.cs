/*
 * Builds and runs the DDL for jalrabexFavourite, a table whose rows tie a user id and a menu code
 * to a company. CreateTable sends one CREATE TABLE statement and CreateForeignKey sends two ALTER
 * TABLE statements, all through VALNOLIAUtility.ExecuteNonQuery on the caller's connection. The
 * table has to exist before the keys are added. Row access comes from the inherited FavouriteDC
 * members.
 */
using System.Data.SqlClient;
using System.Collections.Generic;

namespace JALRABEX.BusinessLayer
{
    public class Favourite : FavouriteDC
    {
        #region =========================== Constructor ============================

        public Favourite () : base()
        {
        }

        public Favourite (System.Data.SqlClient.SqlConnection cn) : base (cn)
        {
        }
        #endregion

        #region ====================== Create Table ======================

        public static void CreateTable (System.Data.SqlClient.SqlConnection cn)
        {
            VALNOLIAUtility.ExecuteNonQuery (CreateTableSQL (), cn);
        }

        public static string CreateTableSQL ()
        {

            string str = "CREATE TABLE jalrabexFavourite (";

            // iFavourite_id is the key but has no IDENTITY, so inserts must supply it.
            str += "[iFavourite_id] int NOT NULL, ";
            str += "[sCompanyCode] nvarchar(4) NOT NULL, ";
            str += "[sUserId] nvarchar(50) NOT NULL, ";
            str += "[sMenuCode] nvarchar(5) NOT NULL, ";
            str += "[sInsert_id] nvarchar(50) NULL, ";
            str += "[dtInsert_dt] datetime NULL, ";
            str += "[sLastUpdate_id] nvarchar(50) NULL, ";
            str += "[dtLastUpdate_dt] datetime NULL, ";
            str += "[iConcurrency_id] smallint NULL ";
            str += ", CONSTRAINT PK_jalrabexFavourite PRIMARY KEY (";
            str += "iFavourite_id ";
            str += ") ";
            // The unique constraint allows each menu code only once per user and company. A second
            // row with sUserId u1, sMenuCode M0001 and sCompanyCode C001 is rejected even if its
            // iFavourite_id differs.
            str += ", CONSTRAINT IX_jalrabexFavourite UNIQUE (";
            str += "sUserId, ";
            str += "sMenuCode, ";
            str += "sCompanyCode ";
            str += ") ";
            str += ")";

            return str;

        }
        #endregion

        #region ================= Create Foreign Key =========================

        public static void CreateForeignKey (SqlConnection cn)
        {
            List<string> strSQLList = CreateForeignKeySQL ();

            foreach (string strSQL in strSQLList)
            {
                VALNOLIAUtility.ExecuteNonQuery (strSQL, cn);
            }
        }

        /// <summary>
        /// jalrabexCompany and jalrabexUser must exist and hold every referenced code before these
        /// run.
        /// </summary>
        public static List<string> CreateForeignKeySQL ()
        {

            List<string> strSQLList = new List<string> ();

            // Only company and user get foreign keys here; these statements do not link sMenuCode
            // to another table.
            string str = "ALTER TABLE jalrabexFavourite ADD CONSTRAINT FK_jalrabexFavourite_jalrabexCompany FOREIGN KEY(";
            str += "sCompanyCode ";
            str += ") REFERENCES jalrabexCompany (";
            str += "sCompanyCode ";
            str += ")";
            strSQLList.Add (str);


            str = "ALTER TABLE jalrabexFavourite ADD CONSTRAINT FK_jalrabexFavourite_jalrabexUser FOREIGN KEY(";
            str += "sUserId ";
            str += ") REFERENCES jalrabexUser (";
            str += "sUserId ";
            str += ")";
            strSQLList.Add (str);


            return strSQLList;

        }
        #endregion

    }
}
