/*
 * Creates the jalrabexEnvelope table on a given connection and provides a hook for adding its
 * foreign keys. Reading and writing individual records comes from EnvelopeDC. CreateTable executes
 * the DDL built by CreateTableSQL, and CreateForeignKey executes each statement returned by
 * CreateForeignKeySQL.
 */
namespace JALRABEX.BusinessLayer
{
   using System.Data.SqlClient;
   using System.Collections.Generic;

   public class Envelope : EnvelopeDC
   {
       public Envelope() : base() { }
       public Envelope(SqlConnection cn) : base(cn) { }
    
       public static void CreateTable(SqlConnection cn)
       {
          VALNOLIAUtility.ExecuteNonQuery(CreateTableSQL(), cn);
       }
   
       /// <summary>
       /// Builds one CREATE TABLE statement with iEnvelope_id as the primary key and a unique
       /// constraint on sEnvelopeCode, so inserting two envelopes with the same code fails at the
       /// database. The 20 and 50 character limits match the lengths reported by EnvelopeDCSchema.
       /// </summary>
       public static string CreateTableSQL()
       {
          string strSQL = "CREATE TABLE jalrabexEnvelope (";
                 strSQL += "[iEnvelope_id] int NOT NULL, ";
                 strSQL += "[sEnvelopeCode] nvarchar(20) NOT NULL, ";
                 strSQL += "[sEnvelopeProperties] ntext NULL, ";
                 strSQL += "[sInsert_id] nvarchar(50) NULL, ";
                 strSQL += "[dtInsert_dt] datetime NULL, ";
                 strSQL += "[sLastUpdate_id] nvarchar(50) NULL, ";
                 strSQL += "[dtLastUpdate_dt] datetime NULL, ";
                 strSQL += "[iConcurrency_id] smallint NULL " ;
                 strSQL += ", CONSTRAINT PK_jalrabexEnvelope PRIMARY KEY (" ;
                 strSQL += "iEnvelope_id ";
                 strSQL += ") " ; 
                 strSQL += ", CONSTRAINT IX_jalrabexEnvelope UNIQUE (";
                 strSQL += "sEnvelopeCode ";
                 strSQL += ") "; 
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
       /// Returns an empty list, so CreateForeignKey runs no statements.
       /// </summary>
       public static List<string> CreateForeignKeySQL()
       {
          return new List<string>();
       }
    }
}
