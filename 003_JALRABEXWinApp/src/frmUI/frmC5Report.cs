/*
 * Lists records from the jalrabexC5Recon table that are not yet accepted by IRAS, refreshes their
 * stored status from a remote document service, and batch-sends pending IV, CN, SI, SC, PC and PV
 * documents as PEPPOL XML files. Refresh and batch send both call UpdateStatus first, which
 * overwrites a row's stored info when the service reports a newer upload, and then LoadC5Log,
 * which rebuilds the grid from that stored info. Each send method loads one document, checks its
 * UUID and GST tax codes, and deletes a shared output file. A matching CreatePeppolXml overload
 * then writes a new file, which is posted, and the result is saved. Grid column names are the keys
 * every method uses to read and write cells.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using JALRABEX.Utility;
using JALRABEX.BusinessLayer;
using JALRABEX.BusinessLogic;
using System.Reflection;
using Newtonsoft.Json;
using System.IO;
using System.Linq;
using System.Web.Script.Serialization;
using System.IO.Compression;
using static JALRABEX.Utility.ccForm;

namespace JALRABEX.WinApp.frmUI
{
    /// <summary>
    /// Form whose grid holds one row per pending reconciliation record. All data work runs
    /// synchronously inside the button and grid handlers, so the form waits while services and the
    /// database respond.
    /// </summary>
    public class frmC5Report : ccForm
    {
        public string sContent = "";
        /// <summary>
        /// Settings are read once when the form is built. UpdateStatus, the send methods and the
        /// double-click handler each create and load their own settings object instead of using
        /// this one.
        /// </summary>
        JALRABEXPeppolSetting ps = new JALRABEXPeppolSetting();

        /// <summary>
        /// Export and Batch Send start disabled. btnRefresh_Click turns them on only after a
        /// refresh lists at least one row.
        /// </summary>
        public frmC5Report()
        {
            InitializeComponent();
            this.Text = "GST InvoiceNow Report";
            btnExport.Enabled = false;
            btnBatch.Enabled = false;
            ps.Load();
        }

        /// <summary>
        /// Doubles each single quote so a value can sit inside a quoted SQL literal in the query
        /// strings built here. For example, it's becomes it''s, which the database reads back as
        /// it's. A null argument returns null, which the string concatenation below treats as
        /// empty, giving the literal ''.
        /// </summary>
        private static string SqlEscape(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            // Clearing first means a refresh never mixes old rows with new ones, even though
            // LoadC5Log clears the grid again.
            grdInvoice.Rows.Clear();
            // Status is pulled from the service and written to the table before the grid is
            // rebuilt, so the rows shown reflect the newest stored report. Swapping these two
            // calls would show the previous state until the next refresh.
            UpdateStatus();
            LoadC5Log();
            // Both buttons follow the row count: an empty list leaves nothing to export or send.
            if (grdInvoice.Rows.Count == 0)
            {
                btnExport.Enabled = false;
                btnBatch.Enabled = false;
            }
            else
            {
                btnExport.Enabled = true;
                btnBatch.Enabled = true;
            }
        }

        /// <summary>
        /// Rebuilds the grid from jalrabexC5Recon. Only rows not yet accepted by IRAS are listed.
        /// </summary>
        public void LoadC5Log()
        {
            grdInvoice.Rows.Clear();
            // There is no WHERE clause, so every record in the table is read and the filtering
            // happens in the loop below.
            string query = "SELECT * FROM jalrabexC5Recon ";
            DataTable dt = JALRABEXUtility.getDataTable(query, false);
            foreach (DataRow r in dt.Rows)
            {
                // Concatenating with "" turns DBNull into an empty string, so a missing status or
                // info value never throws here. An empty status falls through to the report
                // branch.
                string status = r["sC5ReconStatus"] + "";
                string response = r["sC5ReconInfo"] + "";

                // Rows in one of these three states are shown from their own columns only: type,
                // number and status. The upload, UUID and IRAS cells are left blank.
                if (status == "NEW" || status == "MODIFY" || status == "FAILED")
                {
                    int i = grdInvoice.Rows.Add();
                    grdInvoice.Rows[i].Cells["cType"].Value = r["sC5ReconDocuType"];
                    grdInvoice.Rows[i].Cells["cDocument"].Value = r["sC5ReconDocuNum"];
                    grdInvoice.Rows[i].Cells["cStatus"].Value = status;
                }
                else
                {
                    // Stored info that is empty or not a status report (a sent row not yet
                    // refreshed, an earlier FAILED reason) lists the row with its own status.
                    C5StatusReport sr = null;
                    // Only a JsonException is swallowed. Plain-text reasons raise one, while an
                    // empty string deserializes to null and is replaced on the next line.
                    try { sr = JsonConvert.DeserializeObject<C5StatusReport>(response); } catch (JsonException) { }
                    if (sr == null) sr = new C5StatusReport { status = status };
                    // Rows whose stored report says SUCCESS, in any letter case, are hidden.
                    // Everything else, a report without an IRAS status too, stays listed with the
                    // report's fields.
                    if (sr.irasstatus?.ToUpper() != "SUCCESS")
                    {
                        // For example, a stored irasstatus of "Success" or "SUCCESS" skips this
                        // block, while "FAILED", "PENDING" or a null status each add a row.
                        int i = grdInvoice.Rows.Add();
                        grdInvoice.Rows[i].Cells["cType"].Value = r["sC5ReconDocuType"];
                        grdInvoice.Rows[i].Cells["cDocument"].Value = r["sC5ReconDocuNum"];
                        // The upload date is shown as stored text. UpdateStatus parses the same
                        // field as a date to decide whether to overwrite the row.
                        grdInvoice.Rows[i].Cells["cUpload"].Value = sr.uploaddate;
                        grdInvoice.Rows[i].Cells["cUUID"].Value = sr.uuid;
                        // cStatus here is the report's own status field, which btnBatch_Click
                        // later reads to decide whether to send the row.
                        grdInvoice.Rows[i].Cells["cStatus"].Value = sr.status;
                        grdInvoice.Rows[i].Cells["cTransmission"].Value = sr.transmission;
                        grdInvoice.Rows[i].Cells["cMessage"].Value = sr.message;
                        grdInvoice.Rows[i].Cells["cIrasStatus"].Value = sr.irasstatus;
                        grdInvoice.Rows[i].Cells["cIrasMessage"].Value = sr.irasmessage;
                    }
                }
            }
        }
        /// <summary>
        /// Opens the source transaction for a document number double-clicked in the Document
        /// column. The form to open is chosen from the same row's cType code.
        /// </summary>
        private void grdInvoice_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Header cells report row index -1, and indexing Rows with it would throw, so those
            // clicks are ignored.
            if (e.RowIndex < 0) return;
            if (grdInvoice.Columns[e.ColumnIndex].Name == "cDocument")
            {
                DataGridViewCell o = grdInvoice.Rows[e.RowIndex].Cells[e.ColumnIndex];
                // Blank document cells are ignored, so rows without a number open nothing.
                if (o.Value + "" != "")
                {
                    JALRABEXPeppolSetting ps = new JALRABEXPeppolSetting();
                    ps.Load();
                    NorsaVexDatapost post = new NorsaVexDatapost(ps.ApiKey, ps.ApiSecret);
                    string DocuNo = grdInvoice.Rows[e.RowIndex].Cells["cDocument"].Value.ToString();
                    string DocuType = grdInvoice.Rows[e.RowIndex].Cells["cType"].Value.ToString();
                    // The type code as listed, such as IV or PV, and the number select the form
                    // and record to open. This form is passed along as the third argument.
                    Library.cUtility.openFormBase(DocuType, DocuNo, this);
                }
            }
        }

        /// <summary>
        /// Writes every grid column, visible or not, in collection order, and every listed row to a
        /// UTF-8 CSV file chosen by the user.
        /// </summary>
        private void btnExport_Click(object sender, EventArgs e)
        {
            // Build the CSV content
            StringBuilder csvContent = new StringBuilder();

            // Add the column headers
            foreach (DataGridViewColumn column in grdInvoice.Columns)
            {
                // Each header is followed by a comma, so every line ends with one trailing comma
                // and the file has one empty field after the last real column.
                csvContent.Append(column.HeaderText + ",");
            }
            csvContent.AppendLine();

            // Add the row data
            foreach (DataGridViewRow row in grdInvoice.Rows)
            {
                foreach (DataGridViewCell cell in row.Cells)
                {
                    // Handle null values and escape commas
                    string cellValue = cell.Value?.ToString() ?? "";
                    // A value such as A, B is written as "A, B" so its comma is not read as a
                    // separator. Values without commas are written as they are.
                    if (cellValue.Contains(","))
                        cellValue = string.Format("\"{0}\"", cellValue); // Enclose in quotes if it contains commas
                    csvContent.Append(cellValue + ",");
                }
                csvContent.AppendLine();
            }

            // Save to a CSV file
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.Filter = "CSV files (*.csv)|*.csv|All files (*.*)|*.*";
            saveFileDialog.FileName = "ExportedData.csv";

            // The content is built before the dialog opens, so cancelling discards it and writes
            // nothing.
            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    // Overwrites any existing file of that name, and Encoding.UTF8 also writes a
                    // byte-order mark at the start. Failures such as a locked file are reported in
                    // a message box instead of being thrown.
                    File.WriteAllText(saveFileDialog.FileName, csvContent.ToString(), Encoding.UTF8);
                    MessageBox.Show("Data exported successfully!", "Success", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                catch (Exception ex)
                {
                    MessageBox.Show($"Error exporting data: {ex.Message}", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Sends every listed row whose status cell reads NEW or MODIFY, one at a time, then
        /// refreshes status and rebuilds the grid. Rows in FAILED or any other state are not sent.
        /// </summary>
        private void btnBatch_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            // Iterates the rows as listed at click time. The send methods do not touch the grid,
            // so the collection stays unchanged until LoadC5Log runs after the loop.
            foreach (DataGridViewRow row in grdInvoice.Rows)
            {
                // For rows listed through the report branch of LoadC5Log, this is the stored
                // report's status field, not the table's status column.
                string Status = row.Cells["cStatus"].Value.ToString();
                if (Status == "NEW" || Status == "MODIFY")
                {
                    string docType = row.Cells["cType"].Value.ToString();
                    string docNum = row.Cells["cDocument"].Value.ToString();
                    // DN and SD rows match cases that do nothing, and type codes not listed here
                    // fall past the switch, so neither kind is sent.
                    switch (docType)
                    {
                        case "IV":
                            // Each sender receives only the document number and reloads the record
                            // itself. The row's other cells are not passed on.
                            SendC5_Invoice(docNum);
                            break;
                        case "CN":
                            SendC5_Credit(docNum);
                            break;
                        case "DN":
                            break;
                        case "SI":
                            SendC5_SInvoice(docNum);
                            break;
                        case "SC":
                            SendC5_SCreit(docNum);
                            break;
                        case "SD":
                            break;
                        case "PV":
                            SendC5_Payment(docNum);
                            break;
                        case "PC":
                            SendC5_PettyCash(docNum);
                            break;
                    }
                }
            }
            // Runs after all sends, so the status pulled from the service covers the documents
            // just posted. LoadC5Log then hides those whose stored report says IRAS accepted them.
            UpdateStatus();
            LoadC5Log();
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Pulls outbound and inbound document lists from the service and matches each entry to a
        /// reconciliation row by document number. When the entry's upload time is later than the
        /// stored one, the row's info is replaced with the entry. Entries with no matching row are
        /// never inserted.
        /// </summary>
        private void UpdateStatus()
        {
            JALRABEXPeppolSetting ps = new JALRABEXPeppolSetting();
            ps.Load();
            // The client is built from the API key and secret in the settings just loaded.
            NorsaVexDatapost post = new NorsaVexDatapost(ps.ApiKey, ps.ApiSecret);
            // Both lists are requested with the same "type=1" query. The boolean argument picks
            // the outbound or the inbound list.
            string OutboundInfo = post.QueryDocument("type=1", true);
            string InboundInfo = post.QueryDocument("type=1", false);

            JavaScriptSerializer js = new JavaScriptSerializer();
            // JavaScriptSerializer is used here and again to write entries back, so the stored
            // JSON carries the property names of ReceivedInfoDetail.
            ReceivedInfo OutboundRI = (ReceivedInfo)js.Deserialize(OutboundInfo, typeof(ReceivedInfo));
            ReceivedInfo InboundRI = (ReceivedInfo)js.Deserialize(InboundInfo, typeof(ReceivedInfo));
            string query;
            try
            {
                // If a list came back null or without info, the foreach throws and the outer catch
                // ends this pass quietly. The inbound pass still runs, and entries already updated
                // stay updated.
                foreach (ReceivedInfoDetail rid in OutboundRI.info)
                {
                    // An unparsable upload time throws straight out to the outer catch, so later
                    // entries in the same list are skipped for this refresh.
                    DateTime xm = Convert.ToDateTime(rid.uploadTime);
                    // Matching uses the document number alone. Only the first returned row's info
                    // is compared, and the UPDATE below writes to every row with that number.
                    query = "SELECT * FROM jalrabexC5Recon WHERE sC5ReconDocuNum = '" + SqlEscape(rid.documentNo) + "'";
                    DataTable procDT = JALRABEXUtility.getDataTable(query, false);
                    if (procDT.Rows.Count > 0)
                    {
                        string response = procDT.Rows[0]["sC5ReconInfo"] + "";
                        try
                        {
                            // A stored value that is empty or plain text, such as a FAILED reason,
                            // throws here and the inner catch leaves the row unchanged. A row
                            // therefore needs a stored JSON report before this loop can refresh
                            // it.
                            C5StatusReport sr = JsonConvert.DeserializeObject<C5StatusReport>(response);
                            DateTime dm = Convert.ToDateTime(sr.uploaddate);
                            // The entry must be strictly later. With a stored time of 10:00:00, an
                            // entry at 10:05:00 rewrites the row, while another entry at 10:00:00
                            // leaves it as it is.
                            if (xm > dm)
                            {
                                String jsonContent = js.Serialize(rid);
                                // Both values pass through SqlEscape, so quotes inside the JSON
                                // text do not end the SQL literal early.
                                query = $"UPDATE jalrabexC5Recon SET sC5ReconInfo = '{SqlEscape(jsonContent)}' WHERE sC5ReconDocuNum = '{SqlEscape(rid.documentNo)}'";
                                JALRABEXUtility.executeSqlQuery(query);
                            }
                        }
                        catch { }
                    }
                }
            }
            catch { }
            try
            {
                // Same steps as the outbound loop, applied to the inbound list. Because the row is
                // re-read, an entry whose number was updated above is compared against the info
                // just written.
                foreach (ReceivedInfoDetail rid in InboundRI.info)
                {
                    DateTime xm = Convert.ToDateTime(rid.uploadTime);
                    query = "SELECT * FROM jalrabexC5Recon WHERE sC5ReconDocuNum = '" + SqlEscape(rid.documentNo) + "'";
                    DataTable procDT = JALRABEXUtility.getDataTable(query, false);
                    if (procDT.Rows.Count > 0)
                    {
                        string response = procDT.Rows[0]["sC5ReconInfo"] + "";
                        try
                        {
                            C5StatusReport sr = JsonConvert.DeserializeObject<C5StatusReport>(response);
                            DateTime dm = Convert.ToDateTime(sr.uploaddate);
                            if (xm > dm)
                            {
                                String jsonContent = js.Serialize(rid);
                                query = $"UPDATE jalrabexC5Recon SET sC5ReconInfo = '{SqlEscape(jsonContent)}' WHERE sC5ReconDocuNum = '{SqlEscape(rid.documentNo)}'";
                                JALRABEXUtility.executeSqlQuery(query);
                            }
                        }
                        catch { }
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Sends one IV document. It loads the record by company and number, then stops without
        /// posting when the record is missing, flagged isPrintLH, has no UUID in its PEPPOL data,
        /// or fails ValidateGST. Otherwise it writes the invoice file, posts it and saves the
        /// returned status under type IV.
        /// </summary>
        private void SendC5_Invoice(string docnum)
        {
            string sUUID;
            List<string> taxList = new List<string>();
            IVBL bl = new IVBL(CurrentAccess.cnPublic);
            bl.WhereFilter =
                             IVDC.WhereFilters.VALNOLIAWhereCustom;
            // Both values are escaped before being embedded. The company code limits the lookup to
            // the company held in CurrentAccess.
            bl.VALNOLIAWhereCustom = " WHERE sCompanyCode = '" + SqlEscape(CurrentAccess.sCompanyCode) + "' AND sIVNum = '" + SqlEscape(docnum) + "' ";
            bl.Open(false);
            if (bl.Read())
            {
                // Records with isPrintLH set end here before any check or file work, and their
                // recon row is left unchanged.
                if (bl.isPrintLH) return;
                // The UUID is read from the record's stored PEPPOL data. An empty result ends the
                // send, because the UUID is what the post is made under.
                sUUID = JALRABEXUtility.getDocumentUUID(bl.sPeppolData);
                if (sUUID == "") return;
                // Remark lines are left out, so only the tax codes of the other lines reach the
                // GST check.
                foreach (IVDtl dtl in bl.DtlList)
                {
                    if (!dtl.isIVItemRemark)
                        taxList.Add(dtl.sTaxCode);
                }
                // A false result ends the send before any file is deleted or written.
                if (!JALRABEXUtility.ValidateGST(true, CurrentAccess.sCompanyRegNum, "", JALRABEXConvert.ToDateTime(bl.dtIVDate), taxList.ToArray())) return;
                // The invoice path is shared by the IV, SI, PC and PV senders. Deleting it before
                // generating means the file on disk either belongs to this document or is absent.
                JALRABEXUtility.DeleteFile(CurrentAccess.sPeppolInvoice);
                // A false return from the XML builder ends the send. For IV, the builder has
                // already recorded the FAILED reason on the recon row.
                if (!CreatePeppolXml(true, bl)) return;
            }
            else return;

            JALRABEXPeppolSetting ps = new JALRABEXPeppolSetting();
            ps.Load();
            NorsaVexDatapost post = new NorsaVexDatapost(ps.ApiKey, ps.ApiSecret);
            // Posts the file at that path under the UUID, and the result string is kept exactly as
            // returned.
            string result = post.SentDocument(NorsaVexDatapostDocumentType.Invoice, sUUID, CurrentAccess.sPeppolInvoice);
            // The timestamp is UTC shifted forward by eight hours, so 01:30 UTC is saved as 09:30,
            // in the form yyyy-MM-dd HH:mm:ss.
            JALRABEXPeppolDocu.SaveStatus("IV", bl.sIVNum, "Invoice", sUUID, DateTime.UtcNow.AddHours(8).ToString("yyyy-MM-dd HH:mm:ss"), result);
        }
        /// <summary>
        /// Same steps as SendC5_Invoice for a CN document. It uses the credit-note path and the
        /// CDBL overload of CreatePeppolXml, and saves the status under type CN.
        /// </summary>
        private void SendC5_Credit(string docnum)
        {
            string sUUID;
            List<string> taxList = new List<string>();
            CDBL bl = new CDBL(CurrentAccess.cnPublic);
            bl.WhereFilter =
                             CDDC.WhereFilters.VALNOLIAWhereCustom;
            bl.VALNOLIAWhereCustom = " WHERE sCompanyCode = '" + SqlEscape(CurrentAccess.sCompanyCode) + "' AND sCDNum = '" + SqlEscape(docnum) + "' ";
            bl.Open(false);
            if (bl.Read())
            {
                if (bl.isPrintLH) return;
                sUUID = JALRABEXUtility.getDocumentUUID(bl.sPeppolData);
                if (sUUID == "") return;
                foreach (CDDtl dtl in bl.DtlList)
                {
                    if (!dtl.isCDItemRemark)
                        taxList.Add(dtl.sTaxCode);
                }
                if (!JALRABEXUtility.ValidateGST(true, CurrentAccess.sCompanyRegNum, "", JALRABEXConvert.ToDateTime(bl.dtCDDate), taxList.ToArray())) return;
                // Credit notes have their own output path, shared only with the SC sender.
                JALRABEXUtility.DeleteFile(CurrentAccess.sPeppolCredit);
                if (!CreatePeppolXml(true, bl)) return;
            }
            else return;

            JALRABEXPeppolSetting ps = new JALRABEXPeppolSetting();
            ps.Load();
            NorsaVexDatapost post = new NorsaVexDatapost(ps.ApiKey, ps.ApiSecret);
            string result = post.SentDocument(NorsaVexDatapostDocumentType.CreditNote, sUUID, CurrentAccess.sPeppolCredit);
            JALRABEXPeppolDocu.SaveStatus("CN", bl.sCDNum, "CreditNote", sUUID, DateTime.UtcNow.AddHours(8).ToString("yyyy-MM-dd HH:mm:ss"), result);
        }
        /// <summary>
        /// Same steps for an SI document. The grid number is looked up in sSIRef, while the status
        /// below is saved under the loaded record's sSINum.
        /// </summary>
        private void SendC5_SInvoice(string docnum)
        {
            string sUUID;
            List<string> taxList = new List<string>();
            SIBL bl = new SIBL(CurrentAccess.cnPublic);
            bl.WhereFilter =
                             SIDC.WhereFilters.ISCDWhereCustom;
            bl.VALNOLIAWhereCustom = " WHERE sCompanyCode = '" + SqlEscape(CurrentAccess.sCompanyCode) + "' AND sSIRef = '" + SqlEscape(docnum) + "' ";
            bl.Open(false);
            if (bl.Read())
            {
                if (bl.isPrintLH) return;
                sUUID = JALRABEXUtility.getDocumentUUID(bl.sPeppolData);
                if (sUUID == "") return;
                foreach (SIDtl dtl in bl.DtlList)
                {
                    if (!dtl.isSIItemRemark)
                        taxList.Add(dtl.sTaxCode);
                }
                if (!JALRABEXUtility.ValidateGST(true, CurrentAccess.sCompanyRegNum, "", JALRABEXConvert.ToDateTime(bl.dtSIDate), taxList.ToArray())) return;
                JALRABEXUtility.DeleteFile(CurrentAccess.sPeppolInvoice);
                if (!CreatePeppolXml(true, bl)) return;
            }
            else return;

            JALRABEXPeppolSetting ps = new JALRABEXPeppolSetting();
            ps.Load();
            NorsaVexDatapost post = new NorsaVexDatapost(ps.ApiKey, ps.ApiSecret);
            // Posted as peppolpurchaseinvoice, the same document type the PC and PV senders use.
            string result = post.SentDocument(NorsaVexDatapostDocumentType.peppolpurchaseinvoice, sUUID, CurrentAccess.sPeppolInvoice);
            JALRABEXPeppolDocu.SaveStatus("SI", bl.sSINum, "Invoice", sUUID, DateTime.UtcNow.AddHours(8).ToString("yyyy-MM-dd HH:mm:ss"), result);
        }
        /// <summary>
        /// Same steps for an SC document. The record is matched by sCDNum, its XML is built by
        /// CreatePeppolXml_S, and it is posted as peppolpurchasecreditnote with the status saved
        /// under type SC.
        /// </summary>
        private void SendC5_SCreit(string docnum)
        {
            string sUUID;
            List<string> taxList = new List<string>();
            CDBL bl = new CDBL(CurrentAccess.cnPublic);
            bl.WhereFilter =
                             CDDC.WhereFilters.VALNOLIAWhereCustom;
            bl.VALNOLIAWhereCustom = " WHERE sCompanyCode = '" + SqlEscape(CurrentAccess.sCompanyCode) + "' AND sCDNum = '" + SqlEscape(docnum) + "' ";
            bl.Open(false);
            if (bl.Read())
            {
                if (bl.isPrintLH) return;
                sUUID = JALRABEXUtility.getDocumentUUID(bl.sPeppolData);
                if (sUUID == "") return;
                foreach (CDDtl dtl in bl.DtlList)
                {
                    if (!dtl.isCDItemRemark)
                        taxList.Add(dtl.sTaxCode);
                }
                if (!JALRABEXUtility.ValidateGST(true, CurrentAccess.sCompanyRegNum, "", JALRABEXConvert.ToDateTime(bl.dtCDDate), taxList.ToArray())) return;
                JALRABEXUtility.DeleteFile(CurrentAccess.sPeppolCredit);
                if (!CreatePeppolXml_S(true, bl)) return;
            }
            else return;

            JALRABEXPeppolSetting ps = new JALRABEXPeppolSetting();
            ps.Load();
            NorsaVexDatapost post = new NorsaVexDatapost(ps.ApiKey, ps.ApiSecret);
            string result = post.SentDocument(NorsaVexDatapostDocumentType.peppolpurchasecreditnote, sUUID, CurrentAccess.sPeppolCredit);
            JALRABEXPeppolDocu.SaveStatus("SC", bl.sCDNum, "CreditNote", sUUID, DateTime.UtcNow.AddHours(8).ToString("yyyy-MM-dd HH:mm:ss"), result);
        }
        /// <summary>
        /// Same steps for a PC document, posted as peppolpurchaseinvoice and saved under type PC.
        /// </summary>
        private void SendC5_PettyCash(string docnum)
        {
            string sUUID = "";
            List<string> taxList = new List<string>();
            PCBL bl = new PCBL(CurrentAccess.cnPublic);
            bl.WhereFilter =
                             PCDC.WhereFilters.VALNOLIAWhereCustom;
            bl.VALNOLIAWhereCustom = " WHERE sCompanyCode = '" + SqlEscape(CurrentAccess.sCompanyCode) + "' AND sPCNum = '" + SqlEscape(docnum) + "' ";
            bl.Open(false);
            if (bl.Read())
            {
                if (bl.isPrintLH) return;
                sUUID = JALRABEXUtility.getDocumentUUID(bl.sPeppolData);
                if (sUUID == "") return;
                // Every petty-cash line's tax code is collected, since this type has no remark
                // test.
                foreach (PCDtl dtl in bl.DtlList)
                    taxList.Add(dtl.sTaxCode);
                if (!JALRABEXUtility.ValidateGST(true, CurrentAccess.sCompanyRegNum, "", JALRABEXConvert.ToDateTime(bl.dtPCDate), taxList.ToArray())) return;
                JALRABEXUtility.DeleteFile(CurrentAccess.sPeppolInvoice);
                if (!CreatePeppolXml(true, bl)) return;
            }
            else return;

            JALRABEXPeppolSetting ps = new JALRABEXPeppolSetting();
            ps.Load();
            NorsaVexDatapost post = new NorsaVexDatapost(ps.ApiKey, ps.ApiSecret);
            string result = post.SentDocument(NorsaVexDatapostDocumentType.peppolpurchaseinvoice, sUUID, CurrentAccess.sPeppolInvoice);
            JALRABEXPeppolDocu.SaveStatus("PC", bl.sPCNum, "Invoice", sUUID, DateTime.UtcNow.AddHours(8).ToString("yyyy-MM-dd HH:mm:ss"), result);
        }

        /// <summary>
        /// Same steps for a PV document. After saving the status it also writes the result to the
        /// C5 log.
        /// </summary>
        private void SendC5_Payment(string docnum)
        {
            string sUUID = "";
            List<string> taxList = new List<string>();
            RPBL bl = new RPBL(CurrentAccess.cnPublic);
            bl.WhereFilter =
                             RPDC.WhereFilters.ISCDWhereCustom;
            bl.VALNOLIAWhereCustom = " WHERE sCompanyCode = '" + SqlEscape(CurrentAccess.sCompanyCode) + "' AND sRPNum = '" + SqlEscape(docnum) + "' ";
            bl.Open(false);
            if (bl.Read())
            {
                if (bl.isPrintLH) return;
                sUUID = JALRABEXUtility.getDocumentUUID(bl.sPeppolData);
                if (sUUID == "") return;
                // Tax codes come from DtlList2, the same line set the RPBL overload of
                // CreatePeppolXml writes into the file.
                foreach (RPDtl2 dtl in bl.DtlList2)
                    taxList.Add(dtl.sTaxCode);
                if (!JALRABEXUtility.ValidateGST(true, CurrentAccess.sCompanyRegNum, "", JALRABEXConvert.ToDateTime(bl.dtRPDate), taxList.ToArray())) return;
                JALRABEXUtility.DeleteFile(CurrentAccess.sPeppolInvoice);
                // That overload returns false without any message for records not flagged
                // isRPMisc, so those payments end here without a trace.
                if (!CreatePeppolXml(true, bl)) return;
            }
            else return;

            JALRABEXPeppolSetting ps = new JALRABEXPeppolSetting();
            ps.Load();
            NorsaVexDatapost post = new NorsaVexDatapost(ps.ApiKey, ps.ApiSecret);
            string result = post.SentDocument(NorsaVexDatapostDocumentType.peppolpurchaseinvoice, sUUID, CurrentAccess.sPeppolInvoice);
            JALRABEXPeppolDocu.SaveStatus("PV", bl.sRPNum, "Invoice", sUUID, DateTime.UtcNow.AddHours(8).ToString("yyyy-MM-dd HH:mm:ss"), result);
            // Of the senders in this form, only this one also passes the result to insertC5Log.
            JALRABEXUtility.insertC5Log("PV", bl.sRPNum, result);
        }

        /// <summary>
        /// Builds the XML file for an IV record. On any failed check it marks the record's recon
        /// row FAILED with a plain-text reason, which LoadC5Log then lists with that status. The
        /// checks run in a fixed order and the first failure decides the stored reason.
        /// </summary>
        private bool CreatePeppolXml(bool isC5, IVBL bl)
        {
            IV bh = new IV(CurrentAccess.cnPublic);
            // Reloads the full header by primary key, using the id from the business-layer record
            // the sender read.
            bh.LoadByPK(bl.iIV_id);
            List<IVDtl> dtlList = new List<IVDtl>();
            IVDtl idv = new IVDtl(CurrentAccess.cnPublic);
            idv.sIVNum = bh.sIVNum;
            idv.sCompanyCode = bh.sCompanyCode;
            idv.WhereFilter =
                              IVDtlDC.WhereFilters.FK_jalrabexIVDtl_jalrabexIV;
            idv.OrderByFilter = IVDtlDC.OrderByFilters.ISCDOrderByCustom;
            // Lines are read through the foreign-key filter in ascending id order, which is the
            // order they take in the file.
            idv.VALNOLIAOrderByCustom = nameof(idv.iIVDtl_id);
            idv.Open(false);
            // idv is one object reused for every Read. Each row's public writable properties and
            // public fields are copied into a new IVDtl, so the list keeps separate values per
            // line.
            while (idv.Read())
            {
                IVDtl prop = new IVDtl();
                Type tProp = typeof(IVDtl);
                // Source and target are the same type, so each property looked up by name is the
                // very one being read.
                foreach (PropertyInfo pi in tProp.GetProperties())
                {
                    if (pi.CanWrite)
                    {
                        PropertyInfo piSource = tProp.GetProperty(pi.Name);
                        piSource.SetValue(prop, pi.GetValue(idv, null), null);
                    }
                }
                foreach (FieldInfo fi in tProp.GetFields())
                {
                    FieldInfo f = tProp.GetField(fi.Name);
                    f.SetValue(prop, fi.GetValue(idv));
                }
                dtlList.Add(prop);
            }
            Company cp = new Company(CurrentAccess.cnPublic);
            cp.sCompanyCode = CurrentAccess.sCompanyCode;
            cp.WhereFilter = CompanyDC.WhereFilters.sCompanyCode;
            cp.Open(false);
            // Reads the current company's row. Its GST number is checked below and the object is
            // handed to the XML writer.
            cp.Read();
            string s = "";
            string r = "";
            try
            {
                JALRABEXPeppolSetting ps1 = new JALRABEXPeppolSetting();
                ps1.Load();
                // s becomes the company's PEPPOL id from the settings. An empty id, or any
                // exception while loading, marks the row FAILED and stops.
                s = ps1.PeppolId;
                if (s == "")
                {
                    // The stored reason is plain text, not a JSON report. LoadC5Log lists such a
                    // row from its own columns because its status is FAILED.
                    JALRABEXUtility.executeSqlQuery("UPDATE jalrabexC5Recon SET sC5ReconStatus = 'FAILED', sC5ReconInfo = 'Unable to create file. Company is not or has yet to check for PEPPOL ready.' WHERE sC5ReconDocuNum = '"+ SqlEscape(bh.sIVNum) + "'");
                    return false;
                }
            }
            catch
            {
                JALRABEXUtility.executeSqlQuery("UPDATE jalrabexC5Recon SET sC5ReconStatus = 'FAILED', sC5ReconInfo = 'Unable to create file. Company is not or has yet to check for PEPPOL ready.' WHERE sC5ReconDocuNum = '" + SqlEscape(bh.sIVNum) + "'");
                return false;
            }
            // Looks up the partner by company and partner code. Its sBPInfoOthers value becomes r,
            // which is passed to CreateXML as the last argument.
            string lq = "SELECT * FROM jalrabexBPInfo WHERE sCompanyCode = '" + SqlEscape(CurrentAccess.sCompanyCode) + "' AND sBPCode = '" + SqlEscape(bh.sBPCode) + "'";
            DataTable nt = JALRABEXUtility.getDataTable(lq, false);
            try
            {
                // If the partner has no jalrabexBPInfo row, Rows[0] throws, and the catch below
                // marks the document FAILED with the partner message.
                r = nt.Rows[0]["sBPInfoOthers"] + "";
                // The [BIS] marker is removed wherever it appears, so "[BIS]abc" becomes "abc".
                if (r.Contains("[BIS]"))
                {
                    r = r.Replace("[BIS]", "");
                }
                // With isC5 set and nothing stored, r is built from the partner's UEN. A UEN U
                // gives "0195:C5UID" followed by U, and a partner without a UEN gets "B2C". The
                // sender in this form passes true.
                if (r == "" & isC5)
                {
                    string uen = JALRABEXUtility.getBPUEN(bh.sBPCode);
                    if (uen != "") r = "0195:C5UID" + uen;
                    else r = "B2C";
                }
                // An empty value reaches this check only when isC5 is false.
                if (r == "")
                {
                    JALRABEXUtility.executeSqlQuery("UPDATE jalrabexC5Recon SET sC5ReconStatus = 'FAILED', sC5ReconInfo = 'Unable to create file. Business Partner is not or has yet to check for PEPPOL ready.' WHERE sC5ReconDocuNum = '" + SqlEscape(bh.sIVNum) + "'");
                    return false;
                }
            }
            catch
            {
                JALRABEXUtility.executeSqlQuery("UPDATE jalrabexC5Recon SET sC5ReconStatus = 'FAILED', sC5ReconInfo = 'Unable to create file. Business Partner is not or has yet to check for PEPPOL ready.' WHERE sC5ReconDocuNum = '" + SqlEscape(bh.sIVNum) + "'");
                return false;
            }
            // GST-registered companies need their own GST number and a tax code on every
            // non-remark line. The first line found without a code fails the whole document.
            if (CurrentAccess.isCompanyGstRegistered) 
            {
                if (cp.sCompanyGstNum == "")
                {
                    JALRABEXUtility.executeSqlQuery("UPDATE jalrabexC5Recon SET sC5ReconStatus = 'FAILED', sC5ReconInfo = 'Unable to create file. Company does not have GST Registration Number.' WHERE sC5ReconDocuNum = '" + SqlEscape(bh.sIVNum) + "'");
                    return false;
                }
                foreach (IVDtl dtl in dtlList)
                {
                    if (!dtl.isIVItemRemark && dtl.sTaxCode == "")
                    {
                        JALRABEXUtility.executeSqlQuery("UPDATE jalrabexC5Recon SET sC5ReconStatus = 'FAILED', sC5ReconInfo = 'Unable to create file. Invoice contain line that does not have Tax Code.' WHERE sC5ReconDocuNum = '" + SqlEscape(bh.sIVNum) + "'");
                        return false;
                    }
                }
            }
            // Checks run in this order, so a document that has both no address and no lines is
            // reported for the address.
            if (bh.sBPLocationCode == "")
            {
                JALRABEXUtility.executeSqlQuery("UPDATE jalrabexC5Recon SET sC5ReconStatus = 'FAILED', sC5ReconInfo = 'Unable to create file. Business Partner Address cannot be blank.' WHERE sC5ReconDocuNum = '" + SqlEscape(bh.sIVNum) + "'");
                return false;
            }
            else if (dtlList.Count == 0)
            {
                JALRABEXUtility.executeSqlQuery("UPDATE jalrabexC5Recon SET sC5ReconStatus = 'FAILED', sC5ReconInfo = 'Unable to create file. Details cannot be empty.' WHERE sC5ReconDocuNum = '" + SqlEscape(bh.sIVNum) + "'");
                return false;
            }
            else
            {
                JALRABEXPintC5_Invoice c3 = new JALRABEXPintC5_Invoice(cp);
                // Any exception from the writer marks the row FAILED with a shorter reason. True
                // is returned only when CreateXML finished without throwing.
                try { c3.CreateXML(CurrentAccess.sPeppolInvoice, bh, dtlList, s, r); }
                catch
                {
                    JALRABEXUtility.executeSqlQuery("UPDATE jalrabexC5Recon SET sC5ReconStatus = 'FAILED', sC5ReconInfo = 'Unable to generate file' WHERE sC5ReconDocuNum = '" + SqlEscape(bh.sIVNum) + "'");
                    return false;
                }
                return true;
            }
        }
        /// <summary>
        /// CD counterpart of the IV overload, with the same order of checks and FAILED updates. It
        /// uses credit-note types and writes to the credit-note path.
        /// </summary>
        private bool CreatePeppolXml(bool isC5, CDBL bl)
        {
            CD bh = new CD(CurrentAccess.cnPublic);
            bh.LoadByPK(bl.iCD_id);
            List<CDDtl> dtlList = new List<CDDtl>();
            CDDtl idv = new CDDtl(CurrentAccess.cnPublic);
            idv.sCDNum = bh.sCDNum;
            idv.sCompanyCode = bh.sCompanyCode;
            idv.WhereFilter =
                              CDDtlDC.WhereFilters.FK_jalrabexCDDtl_jalrabexCD;
            idv.OrderByFilter = CDDtlDC.OrderByFilters.VALNOLIAOrderByCustom;
            idv.VALNOLIAOrderByCustom = nameof(idv.iCDDtl_id);
            idv.Open(false);
            while (idv.Read())
            {
                CDDtl prop = new CDDtl();
                Type tProp = typeof(CDDtl);
                foreach (PropertyInfo pi in tProp.GetProperties())
                {
                    if (pi.CanWrite)
                    {
                        PropertyInfo piSource = tProp.GetProperty(pi.Name);
                        piSource.SetValue(prop, pi.GetValue(idv, null), null);
                    }
                }
                foreach (FieldInfo fi in tProp.GetFields())
                {
                    FieldInfo f = tProp.GetField(fi.Name);
                    f.SetValue(prop, fi.GetValue(idv));
                }
                dtlList.Add(prop);
            }
            Company cp = new Company(CurrentAccess.cnPublic);
            cp.sCompanyCode = CurrentAccess.sCompanyCode;
            cp.WhereFilter = CompanyDC.WhereFilters.sCompanyCode;
            cp.Open(false);
            cp.Read();
            string s = "";
            string r = "";
            try
            {
                JALRABEXPeppolSetting ps1 = new JALRABEXPeppolSetting();
                ps1.Load();
                s = ps1.PeppolId;
                if (s == "")
                {
                    JALRABEXUtility.executeSqlQuery("UPDATE jalrabexC5Recon SET sC5ReconStatus = 'FAILED', sC5ReconInfo = 'Unable to create file. Company is not or has yet to check for PEPPOL ready.' WHERE sC5ReconDocuNum = '" + SqlEscape(bh.sCDNum) + "'");
                    return false;
                }
            }
            catch
            {
                JALRABEXUtility.executeSqlQuery("UPDATE jalrabexC5Recon SET sC5ReconStatus = 'FAILED', sC5ReconInfo = 'Unable to create file. Company is not or has yet to check for PEPPOL ready.' WHERE sC5ReconDocuNum = '" + SqlEscape(bh.sCDNum) + "'");
                return false;
            }
            string lq = "SELECT * FROM jalrabexBPInfo WHERE sCompanyCode = '" + SqlEscape(CurrentAccess.sCompanyCode) + "' AND sBPCode = '" + SqlEscape(bh.sBPCode) + "'";
            DataTable nt = JALRABEXUtility.getDataTable(lq, false);
            try
            {
                r = nt.Rows[0]["sBPInfoOthers"] + "";
                if (r.Contains("[BIS]"))
                {
                    r = r.Replace("[BIS]", "");
                }
                // There is no B2C fallback here. A partner without a UEN gets "0195:C5UID" alone,
                // which is not empty, so the next check passes.
                if (r == "" & isC5) r = "0195:C5UID" + JALRABEXUtility.getBPUEN(bh.sBPCode);
                if (r == "")
                {
                    JALRABEXUtility.executeSqlQuery("UPDATE jalrabexC5Recon SET sC5ReconStatus = 'FAILED', sC5ReconInfo = 'Unable to create file. Business Partner is not or has yet to check for PEPPOL ready.' WHERE sC5ReconDocuNum = '" + SqlEscape(bh.sCDNum) + "'");
                    return false;
                }
            }
            catch
            {
                JALRABEXUtility.executeSqlQuery("UPDATE jalrabexC5Recon SET sC5ReconStatus = 'FAILED', sC5ReconInfo = 'Unable to create file. Business Partner is not or has yet to check for PEPPOL ready.' WHERE sC5ReconDocuNum = '" + SqlEscape(bh.sCDNum) + "'");
                return false;
            }
            if (CurrentAccess.isCompanyGstRegistered)
            {
                if (cp.sCompanyGstNum == "")
                {
                    JALRABEXUtility.executeSqlQuery("UPDATE jalrabexC5Recon SET sC5ReconStatus = 'FAILED', sC5ReconInfo = 'Unable to create file. Company does not have GST Registration Number.' WHERE sC5ReconDocuNum = '" + SqlEscape(bh.sCDNum) + "'");
                    return false;
                }
                foreach (CDDtl dtl in dtlList)
                {
                    if(!dtl.isCDItemRemark && dtl.sTaxCode == "")
                    {
                        // This reason is the only one in this overload without the "Unable to
                        // create file." prefix.
                        JALRABEXUtility.executeSqlQuery("UPDATE jalrabexC5Recon SET sC5ReconStatus = 'FAILED', sC5ReconInfo = 'Credit Note contain line that does not have Tax Code.' WHERE sC5ReconDocuNum = '" + SqlEscape(bh.sCDNum) + "'");
                        return false;
                    }
                }
            }
            if (bh.sBPLocationCode == "")
            {
                JALRABEXUtility.executeSqlQuery("UPDATE jalrabexC5Recon SET sC5ReconStatus = 'FAILED', sC5ReconInfo = 'Unable to create file. Business Partner Address cannot be blank.' WHERE sC5ReconDocuNum = '" + SqlEscape(bh.sCDNum) + "'");
                return false;
            }
            else if (dtlList.Count == 0)
            {
                JALRABEXUtility.executeSqlQuery("UPDATE jalrabexC5Recon SET sC5ReconStatus = 'FAILED', sC5ReconInfo = 'Unable to create file. Details cannot be empty.' WHERE sC5ReconDocuNum = '" + SqlEscape(bh.sCDNum) + "'");
                return false;
            }
            else
            {
                JALRABEXPintC5_CreditNote c3 = new JALRABEXPintC5_CreditNote(cp);
                // Writes to the credit-note path that SendC5_Credit deleted just before calling.
                try { c3.CreateXML(CurrentAccess.sPeppolCredit, bh, dtlList, s, r); }
                catch
                {
                    JALRABEXUtility.executeSqlQuery("UPDATE jalrabexC5Recon SET sC5ReconStatus = 'FAILED', sC5ReconInfo = 'Unable to generate file' WHERE sC5ReconDocuNum = '" + SqlEscape(bh.sCDNum) + "'");
                    return false;
                }
                return true;
            }
        }

        /// <summary>
        /// SI overload. The company's PEPPOL id goes into r and the partner's sBPInfoOthers into s,
        /// so CreateXML receives them in the opposite positions from the IV and CD overloads. No
        /// "[BIS]" stripping or UEN default applies here.
        /// </summary>
        private bool CreatePeppolXml(bool isC5, SIBL bl)
        {
            SI bh = new SI(CurrentAccess.cnPublic);
            bh.LoadByPK(bl.iSI_id);
            List<SIDtl> dtlList = new List<SIDtl>();
            SIDtl idv = new SIDtl(CurrentAccess.cnPublic);
            idv.sSINum = bh.sSINum;
            idv.sCompanyCode = bh.sCompanyCode;
            idv.WhereFilter =
                              SIDtlDC.WhereFilters.FK_jalrabexSIDtl_jalrabexSI;
            idv.OrderByFilter = SIDtlDC.OrderByFilters.VALNOLIAOrderByCustom;
            idv.VALNOLIAOrderByCustom = nameof(idv.iSIDtl_id);
            idv.Open(false);
            while (idv.Read())
            {
                SIDtl prop = new SIDtl();
                Type tProp = typeof(SIDtl);
                foreach (PropertyInfo pi in tProp.GetProperties())
                {
                    if (pi.CanWrite)
                    {
                        PropertyInfo piSource = tProp.GetProperty(pi.Name);
                        piSource.SetValue(prop, pi.GetValue(idv, null), null);
                    }
                }
                foreach (FieldInfo fi in tProp.GetFields())
                {
                    FieldInfo f = tProp.GetField(fi.Name);
                    f.SetValue(prop, fi.GetValue(idv));
                }
                dtlList.Add(prop);
            }
            Company cp = new Company(CurrentAccess.cnPublic);
            cp.sCompanyCode = CurrentAccess.sCompanyCode;
            cp.WhereFilter = CompanyDC.WhereFilters.sCompanyCode;
            cp.Open(false);
            cp.Read();
            string s = "";
            string r = "";
            try
            {
                JALRABEXPeppolSetting ps1 = new JALRABEXPeppolSetting();
                ps1.Load();
                r = ps1.PeppolId;
                if (r == "")
                {
                    JALRABEXUtility.executeSqlQuery("UPDATE jalrabexC5Recon SET sC5ReconStatus = 'FAILED', sC5ReconInfo = 'Unable to create file. Company is not or has yet to check for PEPPOL ready.' WHERE sC5ReconDocuNum = '" + SqlEscape(bh.sSIRef) + "'");
                    return false;
                }
            }
            catch
            {
                JALRABEXUtility.executeSqlQuery("UPDATE jalrabexC5Recon SET sC5ReconStatus = 'FAILED', sC5ReconInfo = 'Unable to create file. Company is not or has yet to check for PEPPOL ready.' WHERE sC5ReconDocuNum = '" + SqlEscape(bh.sSIRef) + "'");
                return false;
            }
            string lq = "SELECT * FROM jalrabexBPInfo WHERE sCompanyCode = '" + SqlEscape(CurrentAccess.sCompanyCode) + "' AND sBPCode = '" + SqlEscape(bh.sBPCode) + "'";
            DataTable nt = JALRABEXUtility.getDataTable(lq, false);
            try
            {
                // A missing partner row leaves s empty without failing the document.
                s = nt.Rows[0]["sBPInfoOthers"] + "";
            }
            catch { }
            // Only the company GST number is checked here. Line tax codes, partner address and an
            // empty line list are not checked.
            if (CurrentAccess.isCompanyGstRegistered)
            {
                if (cp.sCompanyGstNum == "")
                {
                    JALRABEXUtility.executeSqlQuery("UPDATE jalrabexC5Recon SET sC5ReconStatus = 'FAILED', sC5ReconInfo = 'Unable to create file. Company does not have GST Registration Number.' WHERE sC5ReconDocuNum = '" + SqlEscape(bh.sSIRef) + "'");
                    return false;
                }
            }
            // Recon rows for SI are keyed by sSIRef, the value the batch passed in as the document
            // number.
            if (bh.sSIRef == "")
            {
                JALRABEXUtility.executeSqlQuery("UPDATE jalrabexC5Recon SET sC5ReconStatus = 'FAILED', sC5ReconInfo = 'Unable to create file. Invoice Reference cannot be blank.' WHERE sC5ReconDocuNum = '" + SqlEscape(bh.sSIRef) + "'");
                return false;
            }
            else
            {
                JALRABEXPintC5_SupplierInvoice c3 = new JALRABEXPintC5_SupplierInvoice(cp);
                try { c3.CreateXML(CurrentAccess.sPeppolInvoice, bh, dtlList, s, r); }
                catch
                {
                    JALRABEXUtility.executeSqlQuery("UPDATE jalrabexC5Recon SET sC5ReconStatus = 'FAILED', sC5ReconInfo = 'Unable to generate file.' WHERE sC5ReconDocuNum = '" + SqlEscape(bh.sSIRef) + "'");
                    return false;
                }
                return true;
            }
        }
        /// <summary>
        /// Supplier credit-note overload with the same steps as the SI one. Every failure is shown
        /// in a message box instead of being written to the recon row, so the row keeps its status
        /// and the batch waits until each dialog is closed.
        /// </summary>
        private bool CreatePeppolXml_S(bool isC5, CDBL bl)
        {
            CD bh = new CD(CurrentAccess.cnPublic);
            bh.LoadByPK(bl.iCD_id);
            List<CDDtl> dtlList = new List<CDDtl>();
            CDDtl idv = new CDDtl(CurrentAccess.cnPublic);
            idv.sCDNum = bh.sCDNum;
            idv.sCompanyCode = bh.sCompanyCode;
            idv.WhereFilter =
                              CDDtlDC.WhereFilters.FK_jalrabexCDDtl_jalrabexCD;
            idv.OrderByFilter = CDDtlDC.OrderByFilters.VALNOLIAOrderByCustom;
            idv.VALNOLIAOrderByCustom = nameof(idv.iCDDtl_id);
            idv.Open(false);
            while (idv.Read())
            {
                CDDtl prop = new CDDtl();
                Type tProp = typeof(CDDtl);
                foreach (PropertyInfo pi in tProp.GetProperties())
                {
                    if (pi.CanWrite)
                    {
                        PropertyInfo piSource = tProp.GetProperty(pi.Name);
                        piSource.SetValue(prop, pi.GetValue(idv, null), null);
                    }
                }
                foreach (FieldInfo fi in tProp.GetFields())
                {
                    FieldInfo f = tProp.GetField(fi.Name);
                    f.SetValue(prop, fi.GetValue(idv));
                }
                dtlList.Add(prop);
            }
            Company cp = new Company(CurrentAccess.cnPublic);
            cp.sCompanyCode = CurrentAccess.sCompanyCode;
            cp.WhereFilter = CompanyDC.WhereFilters.sCompanyCode;
            cp.Open(false);
            cp.Read();
            string s = "";
            string r = "";
            try
            {
                JALRABEXPeppolSetting ps1 = new JALRABEXPeppolSetting();
                ps1.Load();
                r = ps1.PeppolId;
                if (r == "")
                {
                    JALRABEXMessageBox.Show("Unable to create file. Company is not or has yet to check for PEPPOL ready.", "PEPPOL File - Create");
                    return false;
                }
            }
            catch
            {
                JALRABEXMessageBox.Show("Unable to create file. Company is not or has yet to check for PEPPOL ready.", "PEPPOL File - Create");
                return false;
            }
            string lq = "SELECT * FROM jalrabexBPInfo WHERE sCompanyCode = '" + SqlEscape(CurrentAccess.sCompanyCode) + "' AND sBPCode = '" + SqlEscape(bh.sBPCode) + "'";
            DataTable nt = JALRABEXUtility.getDataTable(lq, false);
            try
            {
                // The partner's sBPInfoOthers goes into s as stored, without "[BIS]" stripping,
                // and a missing partner row leaves it empty.
                s = nt.Rows[0]["sBPInfoOthers"] + "";
            }
            catch { }
            if (CurrentAccess.isCompanyGstRegistered)
            {
                if (cp.sCompanyGstNum == "")
                {
                    JALRABEXMessageBox.Show("Unable to create file. Company does not have GST Registration Number.");
                    return false;
                }
            }
            // The reference sCDRef must be filled; the credit-note number itself is not checked.
            if (bh.sCDRef == "")
            {
                JALRABEXMessageBox.Show("Unable to create file. Credit Note Reference cannot be blank.");
                return false;
            }
            else
            {
                // Writes to the credit-note path that SendC5_SCreit cleared before calling.
                JALRABEXPintC5_SupplierCreditNote c3 = new JALRABEXPintC5_SupplierCreditNote(cp);
                try { c3.CreateXML(CurrentAccess.sPeppolCredit, bh, dtlList, s, r); }
                catch
                {
                    JALRABEXMessageBox.Show("Unable to generate file", "Generate PEPPOL File");
                    return false;
                }
                return true;
            }
        }
        /// <summary>
        /// Petty-cash overload. There is no partner lookup, so s reaches CreateXML empty, and
        /// failures are shown in message boxes rather than stored.
        /// </summary>
        private bool CreatePeppolXml(bool isC5, PCBL bl)
        {
            PC bh = new PC(CurrentAccess.cnPublic);
            bh.LoadByPK(bl.iPC_id);
            List<PCDtl> dtlList = new List<PCDtl>();
            PCDtl idv = new PCDtl(CurrentAccess.cnPublic);
            idv.sPCNum = bh.sPCNum;
            idv.sCompanyCode = bh.sCompanyCode;
            idv.WhereFilter =
                              PCDtlDC.WhereFilters.FK_jalrabexPCDtl_jalrabexPC;
            idv.OrderByFilter = PCDtlDC.OrderByFilters.ISCDOrderByCustom;
            idv.VALNOLIAOrderByCustom = nameof(idv.iPCDtl_id);
            idv.Open(false);
            while (idv.Read())
            {
                PCDtl prop = new PCDtl();
                Type tProp = typeof(PCDtl);
                foreach (PropertyInfo pi in tProp.GetProperties())
                {
                    if (pi.CanWrite)
                    {
                        PropertyInfo piSource = tProp.GetProperty(pi.Name);
                        piSource.SetValue(prop, pi.GetValue(idv, null), null);
                    }
                }
                foreach (FieldInfo fi in tProp.GetFields())
                {
                    FieldInfo f = tProp.GetField(fi.Name);
                    f.SetValue(prop, fi.GetValue(idv));
                }
                dtlList.Add(prop);
            }
            Company cp = new Company(CurrentAccess.cnPublic);
            cp.sCompanyCode = CurrentAccess.sCompanyCode;
            cp.WhereFilter = CompanyDC.WhereFilters.sCompanyCode;
            cp.Open(false);
            cp.Read();
            string s = "";
            string r = "";
            try
            {
                JALRABEXPeppolSetting ps1 = new JALRABEXPeppolSetting();
                ps1.Load();
                r = ps1.PeppolId;
                if (r == "")
                {
                    JALRABEXMessageBox.Show("Unable to create file. Company is not or has yet to check for PEPPOL ready.", "PEPPOL File - Create");
                    return false;
                }
            }
            catch
            {
                JALRABEXMessageBox.Show("Unable to create file. Company is not or has yet to check for PEPPOL ready.", "PEPPOL File - Create");
                return false;
            }
            if (CurrentAccess.isCompanyGstRegistered)
            {
                if (cp.sCompanyGstNum == "")
                {
                    JALRABEXMessageBox.Show("Unable to create file. Company does not have GST Registration Number.");
                    return false;
                }
            }
            // Here the blank check is on sPCNum, the number the record was loaded by.
            if (bh.sPCNum == "")
            {
                JALRABEXMessageBox.Show("Unable to create file. Invoice Reference cannot be blank.");
                return false;
            }
            else
            {
                JALRABEXPintC5_PettyCash c3 = new JALRABEXPintC5_PettyCash(cp);
                try { c3.CreateXML(CurrentAccess.sPeppolInvoice, bh, dtlList, s, r); }
                catch
                {
                    JALRABEXMessageBox.Show("Unable to generate file", "Generate PEPPOL File");
                    return false;
                }
                return true;
            }
        }
       
        /// <summary>
        /// Payment overload. Only records flagged isRPMisc go further; the others return false with
        /// no message and no change to the recon row.
        /// </summary>
        private bool CreatePeppolXml(bool isC5, RPBL bl)
        {
            RP bh = new RP(CurrentAccess.cnPublic);
            bh.LoadByPK(bl.iRP_id);
            if (!bh.isRPMisc) return false;

            List<RPDtl2> dtlList = new List<RPDtl2>();
            RPDtl2 idv = new RPDtl2(CurrentAccess.cnPublic);
            idv.sRPNum = bh.sRPNum;
            idv.sCompanyCode = bh.sCompanyCode;
            idv.WhereFilter =
                              RPDtl2DC.WhereFilters.FK_jalrabexRPDtl2_jalrabexRP;
            idv.OrderByFilter = RPDtl2DC.OrderByFilters.ISCDOrderByCustom;
            // Lines from the second detail table are ordered by iRPDtl_id before being copied the
            // same way as in the other overloads.
            idv.VALNOLIAOrderByCustom = nameof(idv.iRPDtl_id);
            idv.Open(false);
            while (idv.Read())
            {
                RPDtl2 prop = new RPDtl2();
                Type tProp = typeof(RPDtl2);
                foreach (PropertyInfo pi in tProp.GetProperties())
                {
                    if (pi.CanWrite)
                    {
                        PropertyInfo piSource = tProp.GetProperty(pi.Name);
                        piSource.SetValue(prop, pi.GetValue(idv, null), null);
                    }
                }
                foreach (FieldInfo fi in tProp.GetFields())
                {
                    FieldInfo f = tProp.GetField(fi.Name);
                    f.SetValue(prop, fi.GetValue(idv));
                }
                dtlList.Add(prop);
            }
            Company cp = new Company(CurrentAccess.cnPublic);
            cp.sCompanyCode = CurrentAccess.sCompanyCode;
            cp.WhereFilter = CompanyDC.WhereFilters.sCompanyCode;
            cp.Open(false);
            cp.Read();
            string s = "";
            string r = "";
            try
            {
                JALRABEXPeppolSetting ps1 = new JALRABEXPeppolSetting();
                ps1.Load();
                r = ps1.PeppolId;
                if (r == "")
                {
                    JALRABEXMessageBox.Show("Unable to create file. Company is not or has yet to check for PEPPOL ready.", "PEPPOL File - Create");
                    return false;
                }
            }
            catch
            {
                JALRABEXMessageBox.Show("Unable to create file. Company is not or has yet to check for PEPPOL ready.", "PEPPOL File - Create");
                return false;
            }
            if (CurrentAccess.isCompanyGstRegistered)
            {
                if (cp.sCompanyGstNum == "")
                {
                    JALRABEXMessageBox.Show("Unable to create file. Company does not have GST Registration Number.");
                    return false;
                }
            }
            if (bh.sRPNum == "")
            {
                JALRABEXMessageBox.Show("Unable to create file. Invoice Reference cannot be blank.");
                return false;
            }
            else
            {
                // OCACC5_PaymenyVoucher writes to the shared invoice path, which is why
                // SendC5_Payment deletes that file first.
                OCACC5_PaymenyVoucher c3 = new OCACC5_PaymenyVoucher(cp);
                try { c3.CreateXML(CurrentAccess.sPeppolInvoice, bh, dtlList, s, r); }
                catch
                {
                    JALRABEXMessageBox.Show("Unable to generate file", "Generate PEPPOL File");
                    return false;
                }
                return true;
            }
        }

        private void grdInvoice_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

        }

        /// <summary>
        /// Releases the designer-created components only on an explicit dispose, not from a
        /// finalizer, then passes the call on to the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle5 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle6 = new DataGridViewCellStyle();
            this.grdInvoice = new ccDataGridView();
            this.cType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cDocument = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cUpload = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cUUID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cTransmission = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cStatus = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cMessage = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cIrasStatus = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cIrasMessage = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnRefresh = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.btnExport = new System.Windows.Forms.Button();
            this.btnBatch = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.grdInvoice)).BeginInit();
            this.SuspendLayout();
            // 
            // grdInvoice
            // 
            this.grdInvoice.AllowUserToAddRows = false;
            this.grdInvoice.AllowUserToDeleteRows = false;
            this.grdInvoice.AllowUserToResizeColumns = false;
            this.grdInvoice.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.grdInvoice.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdInvoice.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.cType,
            this.cDocument,
            this.cUpload,
            this.cUUID,
            this.cTransmission,
            this.cStatus,
            this.cMessage,
            this.cIrasStatus,
            this.cIrasMessage});
            this.grdInvoice.DataGridViewMode = JALRABEX.Utility.ccDataGridView.DataGridViewModeEnum.Lock;
            this.grdInvoice.Location = new System.Drawing.Point(10, 10);
            this.grdInvoice.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.grdInvoice.Name = "grdInvoice";
            this.grdInvoice.RowHeadersWidth = 4;
            this.grdInvoice.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.grdInvoice.Size = new System.Drawing.Size(700, 350);
            this.grdInvoice.TabIndex = 41;
            this.grdInvoice.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdInvoice_CellContentClick);
            this.grdInvoice.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdInvoice_CellDoubleClick);
            // 
            // cType
            // 
            this.cType.HeaderText = "Type";
            this.cType.Name = "cType";
            this.cType.ReadOnly = true;
            // 
            // cDocument
            // 
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            this.cDocument.DefaultCellStyle = dataGridViewCellStyle1;
            this.cDocument.HeaderText = "Document";
            this.cDocument.Name = "cDocument";
            this.cDocument.ReadOnly = true;
            this.cDocument.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // cUpload
            // 
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            this.cUpload.DefaultCellStyle = dataGridViewCellStyle2;
            this.cUpload.HeaderText = "Upload Time";
            this.cUpload.Name = "cUpload";
            this.cUpload.ReadOnly = true;
            // 
            // cUUID
            // 
            this.cUUID.HeaderText = "Document UUID";
            this.cUUID.Name = "cUUID";
            this.cUUID.ReadOnly = true;
            // 
            // cTransmission
            // 
            this.cTransmission.HeaderText = "Transmission UUID";
            this.cTransmission.Name = "cTransmission";
            this.cTransmission.ReadOnly = true;
            // 
            // cStatus
            // 
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            this.cStatus.DefaultCellStyle = dataGridViewCellStyle3;
            this.cStatus.HeaderText = "Status";
            this.cStatus.Name = "cStatus";
            this.cStatus.ReadOnly = true;
            // 
            // cMessage
            // 
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            this.cMessage.DefaultCellStyle = dataGridViewCellStyle4;
            this.cMessage.HeaderText = "Message";
            this.cMessage.Name = "cMessage";
            this.cMessage.ReadOnly = true;
            // 
            // cIrasStatus
            // 
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            this.cIrasStatus.DefaultCellStyle = dataGridViewCellStyle5;
            this.cIrasStatus.HeaderText = "IRAS Status";
            this.cIrasStatus.Name = "cIrasStatus";
            this.cIrasStatus.ReadOnly = true;
            // 
            // cIrasMessage
            // 
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            this.cIrasMessage.DefaultCellStyle = dataGridViewCellStyle6;
            this.cIrasMessage.HeaderText = "IRAS Message";
            this.cIrasMessage.Name = "cIrasMessage";
            this.cIrasMessage.ReadOnly = true;
            this.cIrasMessage.Width = 300;
            // 
            // btnRefresh
            // 
            this.btnRefresh.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRefresh.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.btnRefresh.Location = new System.Drawing.Point(720, 10);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(30, 30);
            this.btnRefresh.TabIndex = 43;
            this.btnRefresh.Text = "...";
            this.toolTip.SetToolTip(this.btnRefresh, "Refresh");
            this.btnRefresh.UseVisualStyleBackColor = true;
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom)));
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(7, 364);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(464, 16);
            this.label1.TabIndex = 44;
            this.label1.Text = "Clicking on the Document No. to navigate to the corresponding data transaction.\r\n" +
                "";
            // 
            // btnExport
            // 
            this.btnExport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom)));
            this.btnExport.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.btnExport.Location = new System.Drawing.Point(622, 367);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(88, 30);
            this.btnExport.TabIndex = 45;
            this.btnExport.Text = "Export";
            this.toolTip.SetToolTip(this.btnExport, "Export");
            this.btnExport.UseVisualStyleBackColor = true;
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // btnBatch
            // 
            this.btnBatch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom)));
            this.btnBatch.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.btnBatch.Location = new System.Drawing.Point(491, 367);
            this.btnBatch.Name = "btnBatch";
            this.btnBatch.Size = new System.Drawing.Size(88, 30);
            this.btnBatch.TabIndex = 46;
            this.btnBatch.Text = "Batch Send";
            this.toolTip.SetToolTip(this.btnBatch, "Batch C5");
            this.btnBatch.UseVisualStyleBackColor = true;
            this.btnBatch.Click += new System.EventHandler(this.btnBatch_Click);
            // 
            // frmC5Report
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(754, 434);
            this.Controls.Add(this.btnBatch);
            this.Controls.Add(this.btnExport);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnRefresh);
            this.Controls.Add(this.grdInvoice);
            this.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmC5Report";
            this.Text = " ";
            ((System.ComponentModel.ISupportInitialize)(this.grdInvoice)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// The grid filled by LoadC5Log and read by btnBatch_Click and the export.
        /// </summary>
        private ccDataGridView grdInvoice;
        private System.Windows.Forms.Button btnRefresh;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnExport;
        private System.Windows.Forms.Button btnBatch;
        /// <summary>
        /// These column names are the keys LoadC5Log, btnBatch_Click and the double-click handler
        /// use to read and write cells. Renaming one without updating those string lookups makes
        /// the lookups throw.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn cType;
        private System.Windows.Forms.DataGridViewTextBoxColumn cDocument;
        private System.Windows.Forms.DataGridViewTextBoxColumn cUpload;
        private System.Windows.Forms.DataGridViewTextBoxColumn cUUID;
        private System.Windows.Forms.DataGridViewTextBoxColumn cTransmission;
        private System.Windows.Forms.DataGridViewTextBoxColumn cStatus;
        private System.Windows.Forms.DataGridViewTextBoxColumn cMessage;
        private System.Windows.Forms.DataGridViewTextBoxColumn cIrasStatus;
        private System.Windows.Forms.DataGridViewTextBoxColumn cIrasMessage;
    }
}
