/*
 * Creates the jalrabexError_Log table on a given connection and provides the same foreign-key hook
 * as Envelope, with record access coming from Error_LogDC. CreateTable executes the DDL from
 * CreateTableSQL, and CreateForeignKey executes each statement from CreateForeignKeySQL.
 */
namespace JALRABEX.BusinessLayer
{
   using System.Data.SqlClient;
   using System.Collections.Generic;

   public class Error_Log : Error_LogDC
   {
       public Error_Log() : base() { }
       public Error_Log(SqlConnection cn) : base(cn) { }
    
       public static void CreateTable(SqlConnection cn)
       {
          VALNOLIAUtility.ExecuteNonQuery(CreateTableSQL(), cn);
       }
   
       /// <summary>
       /// The only constraint is the primary key on iError_id. Title and description are both NOT
       /// NULL, and with no unique constraint, repeated titles are allowed.
       /// </summary>
       public static string CreateTableSQL()
       {
          string strSQL = "CREATE TABLE jalrabexError_Log (";
                 strSQL += "[iError_id] int NOT NULL, ";
                 strSQL += "[sErrorTitle] nvarchar(50) NOT NULL, ";
                 strSQL += "[sErrorDescription] ntext NOT NULL, ";
                 strSQL += "[sInsert_id] nvarchar(50) NULL, ";
                 strSQL += "[dtInsert_dt] datetime NULL, ";
                 strSQL += "[sLastUpdate_id] nvarchar(50) NULL, ";
                 strSQL += "[dtLastUpdate_dt] datetime NULL, ";
                 strSQL += "[iConcurrency_id] smallint NULL " ;
                 strSQL += ", CONSTRAINT PK_jalrabexError_Log PRIMARY KEY (" ;
                 strSQL += "iError_id ";
                 strSQL += ") " ; 
                 strSQL += ")";
          return strSQL;
       }
   
    
       public static void CreateForeignKey(SqlConnection cn)
       {
          List<string> sqlList = CreateForeignKeySQL();
          foreach(string strSQL in sqlList)
          {
             VALNOLIAUtility.ExecuteNonQuery(strSQL, cn);
          }
       }

       /// <summary>
       /// Returns an empty list, so CreateForeignKey runs nothing.
       /// </summary>
       public static List<string> CreateForeignKeySQL()
       {
          return new List<string>();
       }
    }
}
