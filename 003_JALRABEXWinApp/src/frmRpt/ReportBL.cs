/*
 * Runs two read-only queries over the custom report tables and returns each result as a DataSet
 * built by JALRABEXUtility.getDataSet. GetReportFormList gives one row per distinct form name with
 * a readable label. GetReportList gives one row for each report linked to a form. Both result sets
 * carry sFormName, so a caller can match each form's label to its reports. The class keeps no
 * state, so the methods can be called in any order and as often as needed.
 */
using System.Linq;
using System.Data;

namespace JALRABEX.WinApp.frmRpt
{
    public class ReportBL
    {
        /// <summary>
        /// Holds no state: each method builds its own query and DataSet on every call.
        /// </summary>
        public ReportBL()
        {
        }

        /// <summary>
        /// Returns one row per form name found in jalrabexCustomReportMenu, with a readable
        /// description. A form name not listed in the CASE gets a NULL sFormDescription, so a new
        /// form needs its own WHEN here.
        /// </summary>
        public DataSet GetReportFormList()
        {
            DataSet objDataSet = new DataSet();
            // DISTINCT collapses repeated menu rows, so a form name that appears on three menu
            // rows for three reports yields a single row here.
            string sqry = " SELECT DISTINCT sFormName, "
                + " CASE sFormName "
                + " WHEN 'FRMBPREG' THEN 'Business Partner Registration' "
                + " WHEN 'FRMCHARTREG' THEN 'Chart of Account Registration' "
                + " WHEN 'FRMCN' THEN 'Credit Note (Credit Note to Customer)' "
                + " WHEN 'FRMCOUNTRYREG' THEN 'Country Registration' "
                + " WHEN 'FRMDN' THEN 'Debit Note (Debit Note to Customer)' "
                + " WHEN 'FRMDO' THEN 'Delivery Order' "
                + " WHEN 'FRMITEMCAT1REG' THEN 'Item Category 1 Registration' "
                + " WHEN 'FRMITEMCAT2REG' THEN 'Item Category 2 Registration' "
                + " WHEN 'FRMITEMCAT3REG' THEN 'Item Category 3 Registration' "
                + " WHEN 'FRMITEMREG' THEN 'Item Registration' "
                + " WHEN 'FRMIV' THEN 'Invoice' "
                + " WHEN 'FRMJOBREG' THEN 'Job Registration' "
                + " WHEN 'FRMOPENIV' THEN 'Opening Invoice' "
                + " WHEN 'FRMOPENJE' THEN 'Opening GL' "
                + " WHEN 'FRMOPENSA' THEN 'Opening Stock' "
                + " WHEN 'FRMOPENSI' THEN 'Opening Supplier Invoice' "
                + " WHEN 'FRMPC' THEN 'Petty Cash' "
                + " WHEN 'FRMPI' THEN 'Proforma Invoice' "
                + " WHEN 'FRMPO' THEN 'Purchase Order' "
                + " WHEN 'FRMPV' THEN 'Payment Voucher' "
                + " WHEN 'FRMQO' THEN 'Quotation' "
                + " WHEN 'FRMRO' THEN 'Receive Order' "
                + " WHEN 'FRMRV' THEN 'Receipt Voucher' "
                + " WHEN 'FRMSC' THEN 'Supplier Credit Note (Credit Note from Supplier)' "
                + " WHEN 'FRMSD' THEN 'Supplier Debit Note (Debit Note from Supplier)' "
                + " WHEN 'FRMSI' THEN 'Supplier Invoice' "
                + " WHEN 'FRMTAXREG' THEN 'Tax Registration' "
                + " WHEN 'FRMADJUSTMENTREG' THEN 'Adjustment Reason Registration' "
                + " WHEN 'FRMBPCUSTOMERGRPREG' THEN 'Customer Accounting Group Registration' "
                + " WHEN 'FRMEMPLOYEEREG' THEN 'Employee Registration' "
                + " WHEN 'FRMSA' THEN 'Stock Adjustment' "
                + " END AS sFormDescription "
                + " FROM jalrabexCustomReportMenu";
            // The DataSet built above is replaced by the one returned here, and that one is passed
            // back to the caller.
            objDataSet = JALRABEX.Utility.JALRABEXUtility.getDataSet(sqry, false);
            return objDataSet;
        }

        /// <summary>
        /// Pairs each report with the form it is listed under, read from jalrabexCustomReportMenu.
        /// </summary>
        public DataSet GetReportList()
        {
            DataSet objDataSet = new DataSet();
            // The inner join keeps only reports that have a menu row. A report listed under two
            // forms appears twice, once per sFormName. There is no ORDER BY, so row order is
            // whatever the database returns.
            string sqry = "SELECT  M.sFormName,R.sReportCode, R.sReportName "
                + " FROM jalrabexCustomReport R "
                + "INNER JOIN jalrabexCustomReportMenu M ON R.sReportCode = M.sReportCode ";
            objDataSet = JALRABEX.Utility.JALRABEXUtility.getDataSet(sqry, false);
            return objDataSet;
        }

    }
}
