/*
 * Adds table-creation SQL for jalrabexBPLocation on top of BPLocationDC, and defines
 * BPLocationDCSchema, which exposes each column name and its maximum text length. CreateTable must
 * run before CreateForeignKey, and the referenced jalrabexBP table must already exist for the
 * foreign key to be added.
 */
using System.Collections.Generic;
using System.Data.SqlClient;

namespace JALRABEX.BusinessLayer
{

   /// <summary>
   /// The constructors only pass through to BPLocationDC; this class adds only the static schema
   /// helpers.
   /// </summary>
   public class BPLocation : BPLocationDC
   {
      #region (R) Constructors and Destructors
      public BPLocation() :
         base()
      {
      }

      public BPLocation(SqlConnection cn) :
         base(cn)
      {
      }
      #endregion

      #region (R) Create/Upgrade/Rebuild Table
      public static void CreateTable (System.Data.SqlClient.SqlConnection cn) 
      {
         VALNOLIAUtility.ExecuteNonQuery (CreateTableSQL(), cn);
      }

      public static string CreateTableSQL()
      {
         // Column sizes here are the same numbers that BPLocationDCSchema reports as maximum
         // lengths, so a size change is needed in both places.
         string sCMD = "CREATE TABLE jalrabexBPLocation (";
         sCMD += "[iBPLocation_id] int NOT NULL, ";
         sCMD += "[sBPCode] nvarchar(20) NOT NULL, ";
         sCMD += "[sBPLocationCode] nvarchar(10) NOT NULL, ";
         sCMD += "[sBPLocationName] nvarchar(200) NULL, ";
         sCMD += "[sBPLocationAddr1] nvarchar(200) NULL, ";
         sCMD += "[sBPLocationAddr2] nvarchar(200) NULL, ";
         sCMD += "[sBPLocationAddr3] nvarchar(200) NULL, ";
         sCMD += "[sBPLocationAttn] nvarchar(100) NULL, ";
         sCMD += "[sBPLocationContact] nvarchar(100) NULL, ";
         sCMD += "[sBPLocationFax] nvarchar(100) NULL, ";
         sCMD += "[sBPLocationEmail] nvarchar(100) NULL, ";
         sCMD += "[sBPLocationWebsite] nvarchar(100) NULL, ";
         sCMD += "[isBPLocationDefault] bit NULL, ";
         sCMD += "[sInsert_id] nvarchar(50) NULL, ";
         sCMD += "[dtInsert_dt] datetime NULL, ";
         sCMD += "[sLastUpdate_id] nvarchar(50) NULL, ";
         sCMD += "[dtLastUpdate_dt] datetime NULL, ";
         sCMD += "[iConcurrency_id] smallint NULL ";
         sCMD += ", CONSTRAINT PK_jalrabexBPLocation PRIMARY KEY (";
         sCMD += "iBPLocation_id ";
         sCMD += ") ";
         // The unique constraint allows each location code only once per business partner code,
         // while the same code may recur under different partners.
         sCMD += ", CONSTRAINT IX_jalrabexBPLocation UNIQUE (";
         sCMD += "sBPCode, ";
         sCMD += "sBPLocationCode ";
         sCMD += ") ";
         sCMD += ")";

         return sCMD;
      }

      public static void CreateForeignKey(System.Data.SqlClient.SqlConnection cn) 
      {
         List<string> FK = CreateForeignKeySQL();

            // Each statement runs on its own, so if a later one fails, the constraints already
            // added stay in place.
            foreach (string sCMD in FK)
            {
                VALNOLIAUtility.ExecuteNonQuery(sCMD, cn);
            }
      }

      public static List<string> CreateForeignKeySQL()
      {
         List<string> oFKList = new List<string>();                              

         // SQL Server requires the referenced jalrabexBP.sBPCode to be a primary key or unique
         // column for this constraint to succeed.
         string sCMD = "ALTER TABLE jalrabexBPLocation ADD CONSTRAINT FK_jalrabexBPLocation_jalrabexBP FOREIGN KEY(";
         sCMD += "sBPCode ";
         sCMD += ") REFERENCES jalrabexBP (";
         sCMD += "sBPCode ";
         sCMD += ")";
         oFKList.Add(sCMD);
         return oFKList;
      }
      #endregion
   }

   /// <summary>
   /// Gives callers the column names as properties instead of string literals, together with the
   /// lengths used to check text before it is written.
   /// </summary>
   public class BPLocationDCSchema
   {             
      #region (C) schema columns
       public static string iBPLocation_id{
           get{return "iBPLocation_id";}
       }
       public static string sBPCode{
           get{return "sBPCode";}
       }
       public static string sBPLocationCode{
           get{return "sBPLocationCode";}
       }
       public static string sBPLocationName{
           get{return "sBPLocationName";}
       }
       public static string sBPLocationAddr1{
           get{return "sBPLocationAddr1";}
       }
       public static string sBPLocationAddr2{
           get{return "sBPLocationAddr2";}
       }
       public static string sBPLocationAddr3{
           get{return "sBPLocationAddr3";}
       }
       public static string sBPLocationAttn{
           get{return "sBPLocationAttn";}
       }
       public static string sBPLocationContact{
           get{return "sBPLocationContact";}
       }
       public static string sBPLocationFax{
           get{return "sBPLocationFax";}
       }
       public static string sBPLocationEmail{
           get{return "sBPLocationEmail";}
       }
       public static string sBPLocationWebsite{
           get{return "sBPLocationWebsite";}
       }
       public static string isBPLocationDefault{
           get{return "isBPLocationDefault";}
       }
       public static string sInsert_id{
           get{return "sInsert_id";}
       }
       public static string dtInsert_dt{
           get{return "dtInsert_dt";}
       }
       public static string sLastUpdate_id{
           get{return "sLastUpdate_id";}
       }
       public static string dtLastUpdate_dt{
           get{return "dtLastUpdate_dt";}
       }
       public static string iConcurrency_id{
           get{return "iConcurrency_id";}
       }

       #endregion 

       #region (C) schema maximun length
       /// <summary>
       /// Columns without a character length (int, bit, datetime, smallint) report 0, while
       /// nvarchar columns report their declared size; for example sBPCode reports 20 for
       /// nvarchar(20).
       /// </summary>
       public static int iBPLocation_idMaxLength {
           get { return 0; }
       }
       public static int sBPCodeMaxLength {
           get { return 20; }
       }
       public static int sBPLocationCodeMaxLength {
           get { return 10; }
       }
       public static int sBPLocationNameMaxLength {
           get { return 200; }
       }
       public static int sBPLocationAddr1MaxLength {
           get { return 200; }
       }
       public static int sBPLocationAddr2MaxLength {
           get { return 200; }
       }
       public static int sBPLocationAddr3MaxLength {
           get { return 200; }
       }
       public static int sBPLocationAttnMaxLength {
           get { return 100; }
       }
       public static int sBPLocationContactMaxLength {
           get { return 100; }
       }
       public static int sBPLocationFaxMaxLength {
           get { return 100; }
       }
       public static int sBPLocationEmailMaxLength {
           get { return 100; }
       }
       public static int sBPLocationWebsiteMaxLength {
           get { return 100; }
       }
       public static int isBPLocationDefaultMaxLength {
           get { return 0; }
       }
       public static int sInsert_idMaxLength {
           get { return 50; }
       }
       public static int dtInsert_dtMaxLength {
           get { return 0; }
       }
       public static int sLastUpdate_idMaxLength {
           get { return 50; }
       }
       public static int dtLastUpdate_dtMaxLength {
           get { return 0; }
       }
       public static int iConcurrency_idMaxLength {
           get { return 0; }
       }
       #endregion
   }
}
