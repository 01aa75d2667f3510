/*
 * Exposes the column names of jalrabexFavourite as static properties that each return their own
 * name, plus one MaxLength property per column.
 */
using System.Data.SqlClient;

namespace JALRABEX.BusinessLayer
{
    /// <summary>
    /// Column names and lengths for jalrabexFavourite; a MaxLength of 0 marks a column with no
    /// character limit, as for the int, datetime and smallint columns.
    /// </summary>
    public class FavouriteDCSchema
    {
        public static string iFavourite_id { get { return "iFavourite_id"; } }
        public static string sCompanyCode { get { return "sCompanyCode"; } }
        public static string sUserId { get { return "sUserId"; } }
        public static string sMenuCode { get { return "sMenuCode"; } }
        public static string sInsert_id { get { return "sInsert_id"; } }
        public static string dtInsert_dt { get { return "dtInsert_dt"; } }
        public static string sLastUpdate_id { get { return "sLastUpdate_id"; } }
        public static string dtLastUpdate_dt { get { return "dtLastUpdate_dt"; } }
        public static string iConcurrency_id { get { return "iConcurrency_id"; } }

        public static int iFavourite_idMaxLength 
        { 
          get { return 0; } 
        }

        /// <summary>
        /// Lengths mirror Favourite.CreateTableSQL: 4 for the nvarchar(4) sCompanyCode, 50 for
        /// sUserId, 5 for the nvarchar(5) sMenuCode, and 50 for both audit ids.
        /// </summary>
        public static int sCompanyCodeMaxLength 
        { 
          get { return 4; } 
        }

        public static int sUserIdMaxLength 
        { 
          get { return 50; } 
        }

        public static int sMenuCodeMaxLength 
        { 
          get { return 5; } 
        }

        public static int sInsert_idMaxLength 
        { 
          get { return 50; } 
        }

        public static int dtInsert_dtMaxLength 
        { 
          get { return 0; } 
        }

        public static int sLastUpdate_idMaxLength 
        { 
          get { return 50; } 
        }

        public static int dtLastUpdate_dtMaxLength 
        { 
          get { return 0; } 
        }

        public static int iConcurrency_idMaxLength 
        { 
          get { return 0; } 
        }

    }
}
