/*
 * Gives the column names and text lengths of the jalrabexBPLocation_Import table as static
 * properties, in the same order as BPLocation_Import.CreateTableSQL. Each name property returns
 * its own name as a string, so code that builds SQL or reads rows can use a member instead of a
 * literal. The MaxLength properties return the nvarchar size of each text column and 0 for the
 * int, smallint and datetime columns, which declare no length.
 */
using System;
using System.Data.SqlClient;

namespace JALRABEX.BusinessLayer
{
   public class BPLocation_ImportDCSchema
   {
       #region Properties

       /// <summary>
       /// Primary key column of the table.
       /// </summary>
       public static string iBPLocation_id
       {
           get { return "iBPLocation_id"; }
       }

       /// <summary>
       /// Column the foreign key to jalrabexBP_Import points from.
       /// </summary>
       public static string iBP_id
       {
           get { return "iBP_id"; }
       }

       public static string sBPCode
       {
           get { return "sBPCode"; }
       }

       /// <summary>
       /// Besides the two id columns, this is the only column declared NOT NULL.
       /// </summary>
       public static string sBPLocationCode
       {
           get { return "sBPLocationCode"; }
       }

       public static string sBPLocationAddr1
       {
           get { return "sBPLocationAddr1"; }
       }

       public static string sBPLocationAddr2
       {
           get { return "sBPLocationAddr2"; }
       }

       public static string sBPLocationAddr3
       {
           get { return "sBPLocationAddr3"; }
       }

       public static string sBPLocationAttn
       {
           get { return "sBPLocationAttn"; }
       }

       public static string sBPLocationContact
       {
           get { return "sBPLocationContact"; }
       }

       public static string sBPLocationFax
       {
           get { return "sBPLocationFax"; }
       }

       public static string sBPLocationEmail
       {
           get { return "sBPLocationEmail"; }
       }

       public static string sBPLocationWebsite
       {
           get { return "sBPLocationWebsite"; }
       }

       public static string sInsert_id
       {
           get { return "sInsert_id"; }
       }

       public static string dtInsert_dt
       {
           get { return "dtInsert_dt"; }
       }

       public static string sLastUpdate_id
       {
           get { return "sLastUpdate_id"; }
       }

       public static string dtLastUpdate_dt
       {
           get { return "dtLastUpdate_dt"; }
       }

       /// <summary>
       /// Declared smallint, so its values lie in -32768 through 32767.
       /// </summary>
       public static string iConcurrency_id
       {
           get { return "iConcurrency_id"; }
       }

       #endregion

       #region Constants

       /// <summary>
       /// 0 is not a limit here; it marks a column that is not text, in this case an int.
       /// </summary>
       public static Int32 iBPLocation_idMaxLength
       {
           get { return 0; }
       }

       public static Int32 iBP_idMaxLength
       {
           get { return 0; }
       }

       public static Int32 sBPCodeMaxLength
       {
           get { return 20; }
       }

       public static Int32 sBPLocationCodeMaxLength
       {
           // Matches nvarchar(10). nvarchar sizes count two-byte units, not bytes, so this allows
           // 10 characters for most text.
           get { return 10; }
       }

       public static Int32 sBPLocationAddr1MaxLength
       {
           get { return 200; }
       }

       public static Int32 sBPLocationAddr2MaxLength
       {
           get { return 200; }
       }

       public static Int32 sBPLocationAddr3MaxLength
       {
           get { return 200; }
       }

       public static Int32 sBPLocationAttnMaxLength
       {
           get { return 100; }
       }

       public static Int32 sBPLocationContactMaxLength
       {
           get { return 100; }
       }

       public static Int32 sBPLocationFaxMaxLength
       {
           get { return 100; }
       }

       public static Int32 sBPLocationEmailMaxLength
       {
           get { return 100; }
       }

       public static Int32 sBPLocationWebsiteMaxLength
       {
           get { return 100; }
       }

       public static Int32 sInsert_idMaxLength
       {
           get { return 50; }
       }

       /// <summary>
       /// Also 0, as datetime has no declared length.
       /// </summary>
       public static Int32 dtInsert_dtMaxLength
       {
           get { return 0; }
       }

       public static Int32 sLastUpdate_idMaxLength
       {
           get { return 50; }
       }

       public static Int32 dtLastUpdate_dtMaxLength
       {
           get { return 0; }
       }

       /// <summary>
       /// 0 for the smallint column, the last of the table's 17 columns.
       /// </summary>
       public static Int32 iConcurrency_idMaxLength
       {
           get { return 0; }
       }

       #endregion
   }
}
