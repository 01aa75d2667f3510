namespace JALRABEX.WinApp
{
    /// <summary>
    /// The status of a document sent through InvoiceNow (C5) as kept in jalrabexC5Recon.sC5ReconInfo
    /// (JSON): upload time, the network's status and transmission, and IRAS's status and message.
    /// </summary>
    public class C5StatusReport
    {
        public string uploaddate { get; set; }
        public string uuid { get; set; }
        public string status { get; set; }
        public string transmission { get; set; }
        public string message { get; set; }
        public string irasstatus { get; set; }
        public string irasmessage { get; set; }
    }
}
