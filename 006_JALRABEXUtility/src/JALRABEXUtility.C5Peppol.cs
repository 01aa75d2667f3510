/*
 * Support code for preparing Peppol documents: two accumulators that total grid amounts per item
 * or per GST rate and check them against recomputed values, a recorder of per-document status rows
 * in jalrabexC5Recon, a reader of the UUID in a Peppol XML string, and a builder of the
 * participant ID for a business partner. The recorder and the ID builder read and write through
 * getDataTable and executeSqlQuery, and quote text values by doubling single quotes. Failures
 * mostly end in an empty string or a skipped write rather than an exception.
 */
using System;
using System.Data;
using System.Management;
using System.Windows;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;
using System.Xml.XPath;
using System.Timers;
using System.Xml.Schema;
using System.Net.Mail;
using System.Net.Security;
using System.Security;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Web;
using System.Web.UI;
using Google.Apis.Gmail.v1;
using Google.Apis.Auth.OAuth2;
using Google.Apis.Util.Store;
using Google.Apis.Gmail.v1.Data;
using Google.Apis.Services;
using Google.Apis.Auth;
using MimeKit;
using System.Web.Script.Serialization;
using Google.Apis.Util;
using RestSharp;

namespace JALRABEX.Utility
{
    public partial class JALRABEXUtility
    {
        /// <summary>
        /// Running total for one item across grid rows; addInfo folds further rows into it and
        /// nAmountDiff reports the rounding gap between the stored amount and quantity times unit
        /// price.
        /// </summary>
        public class GridRowItemInfo
        {
            private int iRow;
            private String sItem;
            private decimal nQty; 
            private decimal nPrice;
            private decimal nAmt;  
            public GridRowItemInfo(int row, String item, decimal qty, decimal price, decimal amt)
            {
                this.iRow = row;
                this.sItem = item;
                this.nQty = qty;
                this.nPrice = price;
                this.nAmt = amt;
            }
            public int Row { get { return this.iRow; } }
            public String Item { get { return this.sItem; } }
            public decimal Price { get { return this.nPrice; } }
            public decimal Amt { get { return this.nAmt; } }
            /// <summary>
            /// Quantity and amount are added while price stays as first given; Row ends up as the
            /// last row passed in.
            /// </summary>
            public void addInfo(int row, decimal qty, decimal amt)
            {
                this.iRow = row;
                this.nQty = nQty + qty;
                this.nAmt = nAmt + amt;
            }
            /// <summary>
            /// Example with iDeciaml 2: qty 3, price 1.333, stored amount 3.99 gives a computed
            /// 3.999 rounded to 4.00, so the result is -0.01; Math.Round uses banker's rounding at
            /// midpoints.
            /// </summary>
            public decimal nAmountDiff(int iDeciaml)
            {
                decimal nAmt_Calculate = Math.Round((this.nQty * this.nPrice), iDeciaml);  
                return Math.Round((this.nAmt - nAmt_Calculate), iDeciaml);
            }
        }
        /// <summary>
        /// Running total for one GST percentage across grid rows; AmtGst is always recomputed from
        /// the summed amount so isGstSame can compare it with the summed GST as entered.
        /// </summary>
        public class GridRowGstInfo
        {
            private int iRow;
            private int iDecimal;
            private decimal nAmt;
            private decimal nGst;
            private decimal nPercent;
            private decimal nAmtGst;
            /// <summary>
            /// Percent is multiplied directly, so it is a fraction: amount 100 with percent 0.09
            /// and deci 2 gives AmtGst 9.00.
            /// </summary>
            public GridRowGstInfo(int row, decimal amt, decimal gst, decimal percent, int deci)
            {
                this.iRow = row;
                this.nAmt = amt;
                this.nGst = gst;
                this.nPercent = percent;
                this.iDecimal = deci;
                this.nAmtGst = JALRABEXMath.Round((this.nAmt * this.nPercent), this.iDecimal);
            }
            public int Row { get { return this.iRow; } }
            public decimal Amt { get { return this.nAmt; } }
            public decimal Gst { get { return this.nGst; } }
            public decimal Percent { get { return this.nPercent; } }
            public decimal AmtGst { get { return this.nAmtGst; } }
            /// <summary>
            /// Recomputing from the total rather than adding per-row rounded values means small
            /// per-row rounding differences show up when compared with the summed Gst.
            /// </summary>
            public void addInfo(int row, decimal amt, decimal gst)
            {
                this.iRow = row;
                this.nAmt = nAmt + amt;
                this.nGst = nGst + gst;
                this.nAmtGst = JALRABEXMath.Round((this.nAmt * this.nPercent), this.iDecimal);
            }
            public bool isGstSame()
            {
                return (this.nGst == this.nAmtGst);
            }
        }

        /// <summary>
        /// Doubles each single quote so the value fits inside a quoted SQL literal; null becomes an
        /// empty string.
        /// </summary>
        private static string EscapeSqlLiteral(string value)
        {
            return value == null ? "" : value.Replace("'", "''");
        }

        /// <summary>
        /// Writes one status row per document type and number; INSERT always adds a NEW row, UPDATE
        /// adds a NEW row if none exists or marks an existing non-NEW row MODIFY, and SEND and DONE
        /// overwrite the status of the first matching row.
        /// </summary>
        public static void insertC5Log(string sdocutype, string sdocunum, string status)
        {
            string sSQL = "";
            int iMaxID = 1;

            // Any status other than the four handled leaves sSQL empty before it is executed.
            if (status == "INSERT")
            {
                iMaxID = GetNewId();
                sSQL = @"INSERT INTO jalrabexC5Recon (isC5Recon_id, sC5ReconDocuType, sC5ReconDocuNum, sC5ReconStatus, sC5ReconInfo) VALUES (";
                sSQL = sSQL + iMaxID.ToString() + @", '" + EscapeSqlLiteral(sdocutype) + @"', '" + sdocunum.Replace("'", "''") + @"', 'NEW', '')";
            }
            else if (status == "UPDATE")
            {
                sSQL = "SELECT * FROM jalrabexC5Recon WHERE sC5ReconDocuType = '" + EscapeSqlLiteral(sdocutype) + "' AND sC5ReconDocuNum = '" + sdocunum.Replace("'", "''") + "'";
                DataTable dt = getDataTable(sSQL, false);
                if (dt.Rows.Count == 0)
                {
                    iMaxID = GetNewId();
                    sSQL = @"INSERT INTO jalrabexC5Recon (isC5Recon_id, sC5ReconDocuType, sC5ReconDocuNum , sC5ReconStatus, sC5ReconInfo) VALUES (";
                    sSQL = sSQL + iMaxID.ToString() + @", '" + EscapeSqlLiteral(sdocutype) + @"', '" + sdocunum.Replace("'", "''") + @"', 'NEW', '')";
                }
                else
                {
                    DataRow dr = dt.Rows[0];
                    // A row still NEW keeps its status, since only the lookup query is left in
                    // sSQL.
                    if (Convert.ToString(dr["sC5ReconStatus"]) != "NEW")
                        sSQL = @"UPDATE jalrabexC5Recon SET sC5ReconStatus = 'MODIFY' WHERE isC5Recon_id = " + dr["isC5Recon_id"];
                }
            }
            else if (status == "SEND")
            {
                // If no row matches, Rows[0] throws here, outside the try, so the exception
                // reaches the caller; the same holds for DONE.
                sSQL = "SELECT * FROM jalrabexC5Recon WHERE sC5ReconDocuType = '" + EscapeSqlLiteral(sdocutype) + "' AND sC5ReconDocuNum = '" + sdocunum.Replace("'", "''") + "'";
                DataTable dt = getDataTable(sSQL, false);
                DataRow dr = dt.Rows[0];
                sSQL = @"UPDATE jalrabexC5Recon SET sC5ReconStatus = '" + status + "' WHERE isC5Recon_id = " + dr["isC5Recon_id"];
            }
            else if (status == "DONE")
            {
                sSQL = "SELECT * FROM jalrabexC5Recon WHERE sC5ReconDocuType = '" + EscapeSqlLiteral(sdocutype) + "' AND sC5ReconDocuNum = '" + sdocunum.Replace("'", "''") + "'";
                DataTable dt = getDataTable(sSQL, false);
                DataRow dr = dt.Rows[0];
                sSQL = @"UPDATE jalrabexC5Recon SET sC5ReconStatus = 'MODIFY' WHERE isC5Recon_id = " + dr["isC5Recon_id"];
            }

            // Errors from running the statement are swallowed, so a failed write leaves no trace
            // for the caller.
            try
            {
                executeSqlQuery(sSQL);
            }
            catch
            {

            }
        }

        /// <summary>
        /// Returns the text of the first element named UUID in any namespace, or an empty string if
        /// the XML does not parse or has no such element, since the null node then throws inside
        /// the try.
        /// </summary>
        public static string getDocumentUUID(string peppoldata)
        {
            //<cbc:UUID schemeID="SG:UBL:1.0">800BFAB9448B4A7C93F056CF6D38A269</cbc:UUID>

            string UUID = "";
            try
            {
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.LoadXml(peppoldata);
                // Matches by local name in any namespace, so an element written with a prefix
                // such as cbc:UUID is matched as well.
                XmlNode node = xmlDoc.GetElementsByTagName("UUID", "*")[0];
                UUID = node.InnerText;
            }
            catch { }
            return UUID;
        }
        /// <summary>
        /// With ispeppol set, the ID comes from the partner's stored info text; otherwise it is
        /// "0195:C5UID" followed by the partner's UEN, or by a name-based code when no UEN is
        /// found; any exception yields an empty string.
        /// </summary>
        public static string getPeppolId(string bpcode, bool ispeppol)
        {
            string BuyerID = "";


            try
            {

                if (ispeppol)
                {


                    string SQL = "SELECT * FROM jalrabexBPInfo WHERE sCompanyCode = '" + EscapeSqlLiteral(CurrentAccess.sCompanyCode) + "' AND sBPCode = '" + EscapeSqlLiteral(bpcode) + "'";
                    DataTable dt = getDataTable(SQL, false);
                    // Throws, and so returns an empty string, when the partner has no row for the
                    // current company.
                    BuyerID = Convert.ToString(dt.Rows[0]["sBPInfoOthers"]);
                    if (BuyerID.Contains("[BIS]"))
                        BuyerID = BuyerID.Replace("[BIS]", "");

                }
                else
                {
                    string uen = getBPUEN(bpcode);

                    // getBPUEN is called again here to build the ID rather than reusing uen.
                    if (uen != "")
                        BuyerID = "0195:C5UID" + getBPUEN(bpcode);
                    else
                    {
                        string SQL = "SELECT * FROM jalrabexBP WHERE sBPCode = '" + EscapeSqlLiteral(bpcode) + "'";
                        DataTable dt = getDataTable(SQL, false);
                        string bpname = Convert.ToString(dt.Rows[0]["sBPName"]);
                        // Example: "Acme Trading" becomes "ACMETRADING" and then "ACMET"; a name
                        // shorter than five characters after removing spaces makes Substring
                        // throw, so the method returns an empty string.
                        bpname = bpname.Replace(" ", "").ToUpper();
                        bpname = bpname.Substring(0, 5);
                        string chars = "ABCDEFGHIJKLMNOPQRSTUVWXYZ0123456789";
                        var random = new Random();
                        string rndnum = "";
                        // Five characters drawn from the 36 letters and digits, so repeated calls
                        // for the same partner give different IDs.
                        for (var i = 0; i < 5; i++)
                            rndnum += chars[random.Next(chars.Length)];
                        BuyerID = "0195:C5UID" + bpname + rndnum;
                    }

                }
            }
            catch
            {
                return "";
            }

            return BuyerID;
        }
        
    }

    /// <summary>
    /// Response payload whose data field carries the result of a GST registration check.
    /// </summary>
    public class CheckGstRegisterPayload : ResponsePayload
    {
        public CheckGstRegisterPayloadData data;
        public CheckGstRegisterPayload()
        {

        }
    }

    /// <summary>
    /// Fields of a GST registration check result, all kept as strings.
    /// </summary>
    public class CheckGstRegisterPayloadData
    {
        public string name;
        public string gstRegistrationNumber;
        public string registrationId;
        public string RegisteredFrom;
        public string RegisteredTo;
        public string Status;

        public CheckGstRegisterPayloadData()
        {

        }

    }

}
