/*
 * Gives the jalrabexBudgetDtl column names as static string properties, so callers can refer to a
 * column through a member instead of a typed literal. A matching set of ...MaxLength properties
 * gives each column's character limit. Every member is static, and the public constructor creates
 * an object with no state.
 */
namespace JALRABEX.BusinessLayer
{
    /// <summary>
    /// Column-name constants and length limits for jalrabexBudgetDtl. The names must match the
    /// columns created in BudgetDtl.CreateTableSQL.
    /// </summary>
    public class BudgetDtlDCSchema
    {
        /// <summary>
        /// Each property returns its own name as a literal string. Renaming a column means changing
        /// both the property and its literal.
        /// </summary>
        public static string iBudgetDtl_id    
        {
            get { return "iBudgetDtl_id"; }
        }
        public static string iBudget_id    
        {
            get { return "iBudget_id"; }
        }
        public static string sChartCode    
        {
            get { return "sChartCode"; }
        }
        /// <summary>
        /// The twelve amount column names run from 01 to 12 with a leading zero, matching the fixed
        /// two-digit suffixes in the CREATE TABLE text.
        /// </summary>
        public static string nBudgetAmt01    
        {
            get { return "nBudgetAmt01"; }
        }
        public static string nBudgetAmt02    
        {
            get { return "nBudgetAmt02"; }
        }
        public static string nBudgetAmt03    
        {
            get { return "nBudgetAmt03"; }
        }
        public static string nBudgetAmt04    
        {
            get { return "nBudgetAmt04"; }
        }
        public static string nBudgetAmt05    
        {
            get { return "nBudgetAmt05"; }
        }
        public static string nBudgetAmt06    
        {
            get { return "nBudgetAmt06"; }
        }
        public static string nBudgetAmt07    
        {
            get { return "nBudgetAmt07"; }
        }
        public static string nBudgetAmt08    
        {
            get { return "nBudgetAmt08"; }
        }
        public static string nBudgetAmt09    
        {
            get { return "nBudgetAmt09"; }
        }
        public static string nBudgetAmt10    
        {
            get { return "nBudgetAmt10"; }
        }
        public static string nBudgetAmt11    
        {
            get { return "nBudgetAmt11"; }
        }
        public static string nBudgetAmt12    
        {
            get { return "nBudgetAmt12"; }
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

        public BudgetDtlDCSchema() { }
            
        /// <summary>
        /// Character columns return their declared length. Numeric, integer and date columns return
        /// 0 here, which marks a column with no character limit.
        /// </summary>
        public static int iBudgetDtl_idMaxLength
        {
            get { return 0; }
        }
        public static int iBudget_idMaxLength
        {
            get { return 0; }
        }
        /// <summary>
        /// This matches nvarchar(20) for sChartCode in the CREATE TABLE text. A chart code of 21
        /// characters would exceed the column.
        /// </summary>
        public static int sChartCodeMaxLength
        {
            get { return 20; }
        }
        /// <summary>
        /// The numeric(14, 2) amount columns report 0, even though they do have a precision limit.
        /// </summary>
        public static int nBudgetAmt01MaxLength
        {
            get { return 0; }
        }
        public static int nBudgetAmt02MaxLength
        {
            get { return 0; }
        }
        public static int nBudgetAmt03MaxLength
        {
            get { return 0; }
        }
        public static int nBudgetAmt04MaxLength
        {
            get { return 0; }
        }
        public static int nBudgetAmt05MaxLength
        {
            get { return 0; }
        }
        public static int nBudgetAmt06MaxLength
        {
            get { return 0; }
        }
        public static int nBudgetAmt07MaxLength
        {
            get { return 0; }
        }
        public static int nBudgetAmt08MaxLength
        {
            get { return 0; }
        }
        public static int nBudgetAmt09MaxLength
        {
            get { return 0; }
        }
        public static int nBudgetAmt10MaxLength
        {
            get { return 0; }
        }
        public static int nBudgetAmt11MaxLength
        {
            get { return 0; }
        }
        public static int nBudgetAmt12MaxLength
        {
            get { return 0; }
        }
        /// <summary>
        /// The 50 here matches the nvarchar(50) declared for sInsert_id.
        /// </summary>
        public static int sInsert_idMaxLength
        {
            get { return 50; }
        }
        public static int dtInsert_dtMaxLength
        {
            get { return 0; }
        }
        /// <summary>
        /// Both audit user-id columns are nvarchar(50), so this is also 50.
        /// </summary>
        public static int sLastUpdate_idMaxLength
        {
            get { return 50; }
        }
        public static int dtLastUpdate_dtMaxLength
        {
            get { return 0; }
        }
        /// <summary>
        /// The smallint concurrency column has no character length, so it reports 0.
        /// </summary>
        public static int iConcurrency_idMaxLength
        {
            get { return 0; }
        }
    }
}
