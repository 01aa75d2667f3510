/*
 * Supplies static names and maximum lengths for each column of the jalrabexRP_Import table, so
 * callers can refer to columns and check string lengths without literal text. Each name property
 * returns the column name exactly as it is written in RP_Import.CreateTableSQL. Each MaxLength
 * property returns the nvarchar size from that statement, or 0 for a column that does not hold
 * character data.
 */
namespace JALRABEX.BusinessLayer
{
    public class RP_ImportDCSchema
    {
        /// <summary>
        /// Returns the column text unchanged. Renaming a column in CreateTableSQL needs the same
        /// change here, since nothing ties the two together.
        /// </summary>
        public static string iRP_id
        {
            get { return "iRP_id"; }
        }
        public static string sCompanyCode
        {
            get { return "sCompanyCode"; }
        }
        public static string sRPNum
        {
            get { return "sRPNum"; }
        }
        public static string isRPReceipt
        {
            get { return "isRPReceipt"; }
        }
        public static string isRPMisc
        {
            get { return "isRPMisc"; }
        }
        public static string dtRPDate
        {
            get { return "dtRPDate"; }
        }
        public static string sBPCode
        {
            get { return "sBPCode"; }
        }
        public static string sRPName
        {
            get { return "sRPName"; }
        }
        public static string sRPMode
        {
            get { return "sRPMode"; }
        }
        public static string sRPRef
        {
            get { return "sRPRef"; }
        }
        public static string sRPRemark
        {
            get { return "sRPRemark"; }
        }
        public static string sRPComment
        {
            get { return "sRPComment"; }
        }
        public static string sRPChartBank
        {
            get { return "sRPChartBank"; }
        }
        public static string sRPChartCharges
        {
            get { return "sRPChartCharges"; }
        }
        public static string sRPChartAcc
        {
            get { return "sRPChartAcc"; }
        }
        public static string sRPChartExchange
        {
            get { return "sRPChartExchange"; }
        }
        public static string sCurrencyCode
        {
            get { return "sCurrencyCode"; }
        }
        public static string nRPCharges
        {
            get { return "nRPCharges"; }
        }
        public static string nRPExchange
        {
            get { return "nRPExchange"; }
        }
        public static string isRPVoid
        {
            get { return "isRPVoid"; }
        }
        public static string sImportStatus
        {
            get { return "sImportStatus"; }
        }
        public static string sImportResult
        {
            get { return "sImportResult"; }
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
        /// iRP_id is an int column, so 0 here means no character limit rather than a zero-length
        /// value.
        /// </summary>
        public static int iRP_idMaxLength
        {
            get { return 0; }
        }
        public static int sCompanyCodeMaxLength
        {
            // Matches nvarchar(4), so a five-character value such as "ABCDE" would not fit the
            // column.
            get { return 4; }
        }
        public static int sRPNumMaxLength
        {
            get { return 20; }
        }
        public static int isRPReceiptMaxLength
        {
            // The bit, datetime, numeric and smallint columns all report 0 in the same way as
            // iRP_id.
            get { return 0; }
        }
        public static int isRPMiscMaxLength
        {
            get { return 0; }
        }
        public static int dtRPDateMaxLength
        {
            get { return 0; }
        }
        public static int sBPCodeMaxLength
        {
            get { return 20; }
        }
        public static int sRPNameMaxLength
        {
            get { return 100; }
        }
        public static int sRPModeMaxLength
        {
            get { return 10; }
        }
        public static int sRPRefMaxLength
        {
            get { return 50; }
        }
        public static int sRPRemarkMaxLength
        {
            // sRPRemark and sRPComment are both nvarchar(4000), the largest size in this table.
            get { return 4000; }
        }
        public static int sRPCommentMaxLength
        {
            get { return 4000; }
        }
        public static int sRPChartBankMaxLength
        {
            get { return 20; }
        }
        public static int sRPChartChargesMaxLength
        {
            get { return 20; }
        }
        public static int sRPChartAccMaxLength
        {
            get { return 20; }
        }
        public static int sRPChartExchangeMaxLength
        {
            get { return 20; }
        }
        public static int sCurrencyCodeMaxLength
        {
            // Matches nvarchar(3), so sCurrencyCode holds at most 3 characters.
            get { return 3; }
        }
        /// <summary>
        /// nRPCharges and nRPExchange are numeric(18, 6); their precision and scale are not
        /// reflected here, and the value is 0.
        /// </summary>
        public static int nRPChargesMaxLength
        {
            get { return 0; }
        }
        public static int nRPExchangeMaxLength
        {
            get { return 0; }
        }
        public static int isRPVoidMaxLength
        {
            get { return 0; }
        }
        public static int sImportStatusMaxLength
        {
            // Matches nvarchar(1), so the import status is a single character.
            get { return 1; }
        }
        public static int sImportResultMaxLength
        {
            get { return 100; }
        }
        /// <summary>
        /// sInsert_id and sLastUpdate_id share the same 50-character size.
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
