namespace JALRABEX.WinApp.frmRpt
{
    /// <summary>
    /// One page of a GST transaction listing (IAF) submission, serialised as the request body:
    /// the filing (Request) and the page with its Base64 listing (TransHeader), with the same
    /// keys as frmGstSubmit's listing request.
    /// </summary>
    public class TransactionListing
    {
        public TransactionListingFilingInformation Request { get; set; }
        public TransactionListingSubmissionDetail TransHeader { get; set; }

        public TransactionListing(TransactionListingFilingInformation filing, TransactionListingSubmissionDetail submission)
        {
            Request = filing;
            TransHeader = submission;
        }
    }

    /// <summary>
    /// Who files and for which period (dates as yyyy-MM-dd).
    /// </summary>
    public class TransactionListingFilingInformation
    {
        public string GstRegNum { get; set; }
        public string TaxPayerRegNum { get; set; }
        public string Period_FromDate { get; set; }
        public string Period_ToDate { get; set; }

        public TransactionListingFilingInformation(string sTaxPayerRegNum, string sGstRegNum, string sPeriodFrom, string sPeriodTo)
        {
            TaxPayerRegNum = sTaxPayerRegNum;
            GstRegNum = sGstRegNum;
            Period_FromDate = sPeriodFrom;
            Period_ToDate = sPeriodTo;
        }
    }

    /// <summary>
    /// One page of the submission: the session shared by all its pages, the page number and
    /// count, the Base64 listing text, the submission date and the IAF version.
    /// </summary>
    public class TransactionListingSubmissionDetail
    {
        public string SessionGuid { get; set; }
        public string jsonPage { get; set; }
        public string TransPage { get; set; }
        public string jsonContent { get; set; }
        public string SystemDate { get; set; }
        public string BIZVersion { get; set; }

        public TransactionListingSubmissionDetail(string sSessionGuid, string sPage, string sPageCount, string sContent, string sSystemDate, string sVersion)
        {
            SessionGuid = sSessionGuid;
            jsonPage = sPage;
            TransPage = sPageCount;
            jsonContent = sContent;
            SystemDate = sSystemDate;
            BIZVersion = sVersion;
        }
    }
}
