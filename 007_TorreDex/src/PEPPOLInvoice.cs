/*
 * Holds invoice header values, dates and codes included, as plain strings with no checks.
 */
namespace TorreDex
{
    public class PEPPOLInvoice
    {
        public string ID;
        public string IssueDate;
        public string DueDate;
        public string InvoiceTypeCode;
        public string DocumentCurrencyCode;
        public string AccountingCost;
        public string BuyerReference;
    }
}
