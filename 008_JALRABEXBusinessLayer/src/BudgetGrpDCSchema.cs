/*
 * Exposes the column names of table jalrabexBudgetGrp as static string properties, along with each
 * column's maximum text length, so callers can refer to columns without typing the names.
 */
using System.Data.SqlClient;
using JALRABEX.BusinessLayer;

namespace JALRABEX.BusinessLayer
{
    /// <summary>
    /// Summary description for BudgetGrpDCSchema.
    /// </summary>
    public class BudgetGrpDCSchema
    {
        public BudgetGrpDCSchema() { }

        #region Properties
        /// <summary>
        /// Each property returns exactly its own name, which matches the column name in
        /// BudgetGrp.CreateTableSQL.
        /// </summary>
        public static string iBudgetGrp_id {get{ return "iBudgetGrp_id";}}
        public static string sCompanyCode {get{ return "sCompanyCode";}}
        public static string sBudgetCode {get{ return "sBudgetCode";}}
        public static string sBudgetDescription {get{ return "sBudgetDescription";}}
        public static string sInsert_id {get{ return "sInsert_id";}}
        public static string dtInsert_dt {get{ return "dtInsert_dt";}}
        public static string sLastUpdate_id {get{ return "sLastUpdate_id";}}
        public static string dtLastUpdate_dt {get{ return "dtLastUpdate_dt";}}
        public static string iConcurrency_id {get{ return "iConcurrency_id";}}
        #endregion

        #region MaxLength
        /// <summary>
        /// 0 marks a column with no text length (int, datetime, smallint); the string limits below
        /// equal the nvarchar sizes in BudgetGrp.CreateTableSQL.
        /// </summary>
        public static int iBudgetGrp_idMaxLength { get { return 0; } }
        public static int sCompanyCodeMaxLength { get { return 4; } }
        public static int sBudgetCodeMaxLength { get { return 20; } }
        public static int sBudgetDescriptionMaxLength { get { return 100; } }
        public static int sInsert_idMaxLength { get { return 50; } }
        public static int dtInsert_dtMaxLength { get { return 0; } }
        public static int sLastUpdate_idMaxLength { get { return 50; } }
        public static int dtLastUpdate_dtMaxLength { get { return 0; } }
        public static int iConcurrency_idMaxLength { get { return 0; } }
        #endregion
    }
}
