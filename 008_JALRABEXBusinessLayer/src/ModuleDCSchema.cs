/*
 * Gives the column names of jalrabexModule as static strings, plus their length limits. Each limit
 * matches the nvarchar size in Module.CreateTableSQL (4, 50, 5, 10, 50, 50), and non-text columns
 * report 0.
 */
namespace JALRABEX.BusinessLayer
{
    #region AutoGen

    public class ModuleDCSchema
    {
        #region Methods

        public static string iModule_id
        {
            get { return "iModule_id"; }
        }

        public static string sCompanyCode
        {
            get { return "sCompanyCode"; }
        }

        public static string sRoleId
        {
            get { return "sRoleId"; }
        }

        public static string sMenuCode
        {
            get { return "sMenuCode"; }
        }

        public static string sModuleAction
        {
            get { return "sModuleAction"; }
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

        public static string iConcurrency_id
        {
            get { return "iConcurrency_id"; }
        }

        /// <summary>
        /// The value 0 here means the column is not a text column; it does not mean a limit of zero
        /// characters.
        /// </summary>
        public static int iModule_idMaxLength
        {
            get { return 0; }
        }

        public static int sCompanyCodeMaxLength
        {
            get { return 4; }
        }

        public static int sRoleIdMaxLength
        {
            get { return 50; }
        }

        public static int sMenuCodeMaxLength
        {
            get { return 5; }
        }

        public static int sModuleActionMaxLength
        {
            get { return 10; }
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

        #endregion
    }
}
    #endregion
