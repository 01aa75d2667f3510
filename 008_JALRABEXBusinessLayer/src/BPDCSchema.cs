/*
 * Exposes jalrabexBP column names and nvarchar sizes as static properties, so code can refer to
 * columns without string literals. Each name getter returns its own property name as a string.
 */
namespace JALRABEX.BusinessLayer
{
    /// <summary>
    /// Column names and sizes for jalrabexBP, so callers need not hard-code them.
    /// </summary>
    public class BPDCSchema
    {
        public static string iBP_id                    { get { return "iBP_id"; } }
        public static string sBPCode                { get { return "sBPCode"; } }
        public static string sBPName                { get { return "sBPName"; } }
        public static string sBPUEN                { get { return "sBPUEN"; } }
        public static string sBPCountry                { get { return "sBPCountry"; } }
        public static string sInsert_id                { get { return "sInsert_id"; } }
        public static string dtInsert_dt                { get { return "dtInsert_dt"; } }
        public static string sLastUpdate_id                { get { return "sLastUpdate_id"; } }
        public static string dtLastUpdate_dt                { get { return "dtLastUpdate_dt"; } }
        public static string iConcurrency_id                { get { return "iConcurrency_id"; } }

        /// <summary>
        /// Zero stands for columns with no character length (int, datetime or smallint). The other
        /// sizes match BP.CreateTableSQL, for example 200 for sBPName and 2 for sBPCountry, and
        /// must change along with it.
        /// </summary>
        public static int iBP_idMaxLength { get { return 0; } }
        public static int sBPCodeMaxLength { get { return 20; } }
        public static int sBPNameMaxLength { get { return 200; } }
        public static int sBPUENMaxLength { get { return 20; } }
        public static int sBPCountryMaxLength { get { return 2; } }
        public static int sInsert_idMaxLength { get { return 50; } }
        public static int dtInsert_dtMaxLength { get { return 0; } }
        public static int sLastUpdate_idMaxLength { get { return 50; } }
        public static int dtLastUpdate_dtMaxLength { get { return 0; } }
        public static int iConcurrency_idMaxLength { get { return 0; } }
    }
}
