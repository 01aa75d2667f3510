/*
 * Gives each column name of jalrabexUnrealiseChart as a static string that returns its own name,
 * and the text limit of each column, for use when building SQL or checking input lengths. The
 * limits match the nvarchar sizes in UnrealiseChart.CreateTableSQL: 4 for sCompanyCode, 20 for
 * sUnrealiseNum and sUnrealiseChart, and 50 for the two user-id columns.
 */
namespace JALRABEX.BusinessLayer
{
    using System;
    using System.Data.SqlClient;

    /// <summary>
    /// Column-name constants and maximum lengths for jalrabexUnrealiseChart. A value of 0 marks a
    /// non-text column.
    /// </summary>
    public class UnrealiseChartDCSchema
    {
        public static String iUnrealiseChart_id
        {
            get { return "iUnrealiseChart_id"; }
        }
        public static String sCompanyCode
        {
            get { return "sCompanyCode"; }
        }
        public static String sUnrealiseNum
        {
            get { return "sUnrealiseNum"; }
        }
        public static String sUnrealiseChart
        {
            get { return "sUnrealiseChart"; }
        }
        public static String sInsert_id
        {
            get { return "sInsert_id"; }
        }
        public static String dtInsert_dt
        {
            get { return "dtInsert_dt"; }
        }
        public static String sLastUpdate_id
        {
            get { return "sLastUpdate_id"; }
        }
        public static String dtLastUpdate_dt
        {
            get { return "dtLastUpdate_dt"; }
        }
        public static String iConcurrency_id
        {
            get { return "iConcurrency_id"; }
        }

        public static int iUnrealiseChart_idMaxLength
        {
            get { return 0; }
        }
        public static int sCompanyCodeMaxLength
        {
            // A five-character code would exceed nvarchar(4), and SQL Server rejects such an
            // insert with a truncation error instead of storing it.
            get { return 4; }
        }
        /// <summary>
        /// This must equal jalrabexUnrealise's sUnrealiseNum length of 20, because the two columns
        /// are joined by the foreign key.
        /// </summary>
        public static int sUnrealiseNumMaxLength
        {
            get { return 20; }
        }
        public static int sUnrealiseChartMaxLength
        {
            get { return 20; }
        }
        /// <summary>
        /// Sized to match nvarchar(50); sLastUpdate_idMaxLength below uses the same limit for the
        /// same reason.
        /// </summary>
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
