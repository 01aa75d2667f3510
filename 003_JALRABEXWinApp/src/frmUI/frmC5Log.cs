/*
 * Fetches the submission log from the service client, turns each JSON entry into one grid row, and
 * can export the grid to CSV. The constructor disables Export, and Refresh re-enables it only when
 * the reload yields rows. LoadC5Log adds rows without clearing the grid, so it relies on
 * btnRefresh_Click clearing first. ReceivedInfo and ReceivedInfoDetail give JavaScriptSerializer
 * the shape of the response, with JSON keys matched to the public field names.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Collections.Generic;
using System.Text;

using JALRABEX.BusinessLayer;
using JALRABEX.Utility;

using System.IO;
using System.Web.Script.Serialization;

namespace JALRABEX.WinApp.frmUI
{
    public partial class frmC5Log : ccForm
    {
        public string sContent = "";
        public string sType = "";
        private JALRABEXPeppolSetting ps = new JALRABEXPeppolSetting();
        public frmC5Log()
        {
            InitializeComponent();
            this.Text = "GST InvoiceNow Submission Log";
            ps.Load();
            // Export stays off until a refresh puts at least one row in the grid.
            button1.Enabled = false;

        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            // Clearing first matters because LoadC5Log only appends rows; without this, each
            // refresh would duplicate the previous results.
            grdInvoice.Rows.Clear();
            LoadC5Log();

            if (grdInvoice.Rows.Count > 0) button1.Enabled = true;
            else button1.Enabled = false;
        }

        public void LoadC5Log()
        {
            // This local object shadows the field and reads the settings again on every refresh,
            // so the key and secret used are the ones stored now, not those read when the form
            // opened.
            JALRABEXPeppolSetting ps = new JALRABEXPeppolSetting();
            ps.Load();

            NorsaVexDatapost iDatapost = new NorsaVexDatapost(ps.ApiKey, ps.ApiSecret);

            // The second argument is true when the Invoice radio button is selected. This call
            // sits outside the try block, so anything it throws reaches the caller instead of the
            // error box below.
            string receivedResult = iDatapost.QueryDocument("type=1", radInvoice.Checked);
            
            try
            {
                JavaScriptSerializer JSserializer = new JavaScriptSerializer();

                // Malformed JSON makes Deserialize throw, which the catch turns into a message
                // box. If info comes back null, the foreach throws as well and ends up in the same
                // place.
                ReceivedInfo logresult = (ReceivedInfo)JSserializer.Deserialize(receivedResult, typeof(ReceivedInfo));

                foreach (ReceivedInfoDetail rdata in logresult.info)
                {
                    string sBPName = "";
                    // Looks up the partner name whose sBPInfoOthers equals the sender within the
                    // current company. Single quotes are doubled and null values become empty
                    // strings before being placed in the SQL literal.
                    string Query = "SELECT b.sBPName FROM jalrabexBPInfo a LEFT OUTER JOIN jalrabexBP b ON a.sBPCode = b.sBPCode " +
                                    "WHERE a.sCompanyCode = '" + (CurrentAccess.sCompanyCode + "").Replace("'", "''") + "' AND a.sBPInfoOthers = '" + (rdata.sender + "").Replace("'", "''") + "'";
                    DataTable dtBP = JALRABEXUtility.getDataTable(Query, false);
                    // With no match, or with a null name from the outer join, sBPName stays an
                    // empty string.
                    if (dtBP.Rows.Count != 0) sBPName = dtBP.Rows[0]["sBPName"] + "";

                    int n = grdInvoice.Rows.Add();
                    grdInvoice.Rows[n].Cells["cDocument"].Value = rdata.documentNo;
                    // The time is shown in 24-hour form with seconds, so text sorting follows time
                    // order.
                    grdInvoice.Rows[n].Cells["cUpload"].Value = rdata.uploadTime.ToString("yyyy-MM-dd HH:mm:ss");
                    grdInvoice.Rows[n].Cells["cUUID"].Value = rdata.documentUuid;
                    grdInvoice.Rows[n].Cells["cStatus"].Value = rdata.status;
                    // Uppercasing makes the check case-insensitive: a status of "Error" or "error"
                    // shows statusMessage, and any other status, null included, leaves the Message
                    // cell blank.
                    if((rdata.status + "").ToUpper().Contains("ERROR")) grdInvoice.Rows[n].Cells["cMessage"].Value = rdata.statusMessage;
                    else grdInvoice.Rows[n].Cells["cMessage"].Value = "";

                    grdInvoice.Rows[n].Cells["cIrasStatus"].Value = rdata.irasStatus;
                    grdInvoice.Rows[n].Cells["cIrasAckId"].Value = rdata.irasAcknowledgementId;
                    grdInvoice.Rows[n].Cells["cIrasMessage"].Value = rdata.irasStatusInfo;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show($"Error loading log: {ex.Message}", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void grdInvoice_CellClick(object sender, DataGridViewCellEventArgs e)
        {
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // Initialize a StringBuilder to hold the CSV data
            StringBuilder csvContent = new StringBuilder();

            // Add the header row

            foreach (DataGridViewColumn column in grdInvoice.Columns)
            {
                // Every header is followed by a comma, so the header line ends with a trailing
                // comma, and the data lines below do the same.
                csvContent.Append(column.HeaderText + ",");
            }
            csvContent.AppendLine();

            // Add the data rows
            foreach (DataGridViewRow row in grdInvoice.Rows)
            {
                foreach (DataGridViewCell cell in row.Cells)
                {
                    // A null cell is written as an empty field.
                    var cellValue = cell.Value?.ToString() ?? "";
                    // Ensure commas and quotes within cells are properly handled
                    if (cellValue.Contains(",") || cellValue.Contains("\""))
                    {
                        // The value is wrapped in quotes and each inner quote is doubled, so a"b
                        // becomes "a""b" and a,b becomes "a,b".
                        cellValue = $"\"{cellValue.Replace("\"", "\"\"")}\"";
                    }
                    csvContent.Append(cellValue + ",");
                }
                csvContent.AppendLine();
            }

            // Create a SaveFileDialog to ask the user where to save the CSV file
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.Filter = "CSV files (*.csv)|*.csv|All files (*.*)|*.*";

            // The suggested file name follows the radio button that is selected now, which may
            // differ from the one used for the last refresh.
            if(radInvoice.Checked) saveFileDialog.FileName = "ExportedData_Invoice.csv";
            else saveFileDialog.FileName = "ExportedData_Credit.csv";

            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    // Write the CSV file to the chosen path
                    File.WriteAllText(saveFileDialog.FileName, csvContent.ToString(), Encoding.UTF8);
                    MessageBox.Show("Data exported successfully!", "Success", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                catch (Exception ex)
                {
                    // Write failures, such as a locked file or a denied path, are reported here
                    // and leave no file changed by this call.
                    MessageBox.Show($"Error exporting data: {ex.Message}", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }
    }

    #region ###POST and GET MESSAGE###
    public class ReceivedInfo
    {
        public int total;
        public int firstIndex;
        public int lastIndex;
        public List<ReceivedInfoDetail> info;
    }
    public class ReceivedInfoDetail
    {
        public string documentNo;
        public DateTime uploadTime;
        public string sender;
        public string receiver;
        public string documentUuid;
        public string clientRef;
        public string amount;
        public string status;
        public string statusMessage;
        public bool invalidated;
        public int type;
        public bool nonPeppol;
        public string instanceId;
        public string irasStatus;
        public string irasAcknowledgementId;
        public string irasTransmissionId;
        public string irasStatusInfo;

        /// <summary>
        /// Writes only documentNo through type; the UUID, client reference and IRAS fields are left
        /// out. invalidated and type appear unquoted as JSON boolean and number, and amount must be
        /// non-null because ToString is called on it.
        /// </summary>
        public string ToJsonString()
        {
            return "{" +
                        "\"documentNo\": \"" + documentNo + "\"," +
                        "\"uploadTime\": \"" + uploadTime.ToString("yyyy-MM-dd HH:mm:ss") + "\"," +
                        "\"sender\": \"" + sender + "\"," +
                        "\"receiver\": \"" + receiver + "\"," +
                        "\"amount\": \"" + amount.ToString() + "\"," +
                        "\"status\": \"" + status + "\"," +
                        "\"statusMessage\": \"" + statusMessage + "\"," +
                        "\"invalidated\": " + (invalidated ? "true" : "false") + "," +
                        "\"type\": " + type.ToString() +
                    "}";
        }
    }
    #endregion
}
