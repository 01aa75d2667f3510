/*
 * Publishes the jalrabexCost column names as static strings, along with each column's maximum text
 * length, so callers can avoid literal names and check input lengths before saving.
 */
using System.Data.SqlClient;
namespace JALRABEX.BusinessLayer
{
    public class CostDCSchema
    {
        public static string iCost_id { get { return "iCost_id"; } }
        public static string sCostCode { get { return "sCostCode"; } }
        public static string sCostDescription { get { return "sCostDescription"; } }
        public static string sCostRemark { get { return "sCostRemark"; } }
        public static string sInsert_id { get { return "sInsert_id"; } }
        public static string dtInsert_dt { get { return "dtInsert_dt"; } }
        public static string sLastUpdate_id { get { return "sLastUpdate_id"; } }
        public static string dtLastUpdate_dt { get { return "dtLastUpdate_dt"; } }
        public static string iConcurrency_id { get { return "iConcurrency_id"; } }
        
        /// <summary>
        /// These lengths match the nvarchar sizes in Cost.CreateTableSQL; the int, datetime and
        /// smallint columns have no text length and return 0.
        /// </summary>
        public static int iCost_idMaxLength { get { return 0; } }
        public static int sCostCodeMaxLength { get { return 20; } }
        public static int sCostDescriptionMaxLength { get { return 200; } }
        public static int sCostRemarkMaxLength { get { return 200; } }
        public static int sInsert_idMaxLength { get { return 50; } }
        public static int dtInsert_dtMaxLength { get { return 0; } }
        public static int sLastUpdate_idMaxLength { get { return 50; } }
        public static int dtLastUpdate_dtMaxLength { get { return 0; } }
        public static int iConcurrency_idMaxLength { get { return 0; } }
    }
}
