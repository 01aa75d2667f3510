/*
 * Lists PEPPOL documents of one kind and direction in a grid, using a NorsaVexDatapost query, and
 * lets the user download a received one. The constructor stores a two-letter type code and sets
 * the title. The refresh button clears the grid and calls one of five loaders, chosen by that
 * code. Each loader asks the service for JSON, deserializes it into ReceivedInvoice, looks up a
 * business partner name per document in the database, and adds one grid row. Clicking a filled
 * download cell fetches that document into the public sContent field and closes the form.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Web;
using System.Web.Script.Serialization;
using JALRABEX.Utility;

namespace JALRABEX.WinApp.frmUI
{
    public class frmPeppolInvoice : ccForm
    {
        /// <summary>
        /// Grid filled by the Load methods. Cells are addressed by the column names set in
        /// InitializeComponent, so renaming a column there breaks every loader and the click
        /// handler.
        /// </summary>
        private JALRABEX.Utility.ccDataGridView grdInvoice;
        private System.Windows.Forms.Button btnRefresh;
        private System.Windows.Forms.Label lblCredit;
        private System.Windows.Forms.DataGridViewTextBoxColumn cDocument;
        private System.Windows.Forms.DataGridViewTextBoxColumn cId;
        private System.Windows.Forms.DataGridViewTextBoxColumn cName;
        private System.Windows.Forms.DataGridViewTextBoxColumn cStatus;
        private System.Windows.Forms.DataGridViewTextBoxColumn cMessage;
        private System.Windows.Forms.DataGridViewTextBoxColumn cUpload;
        private System.Windows.Forms.DataGridViewTextBoxColumn cDownload;
        /// <summary>
        /// Receives the downloaded document text in grdInvoice_CellClick just before the form
        /// closes. It stays "" if the user closes without downloading, or if sType has no download
        /// branch.
        /// </summary>
        public string sContent = "";
        /// <summary>
        /// Type code that decides the title, which loader runs on refresh, and which document type
        /// is downloaded on click.
        /// </summary>
        public string sType = "";
        /// <summary>
        /// Loaded once in the constructor. Only LoadSupplierCredit reads this field; the other
        /// loaders and the click handler each build and load their own JALRABEXPeppolSetting.
        /// </summary>
        private JALRABEXPeppolSetting ps = new JALRABEXPeppolSetting();
        private System.ComponentModel.IContainer components = null;
        /// <param name="type">IR = Invoice Received | IS = Invoice Sent | CR = Credit Received | CS = Credit Sent</param>
        public frmPeppolInvoice(string type)
        {
            // Must run first, because it sets the title "PEPPOL Invoice - Sent", which the chain
            // below then replaces.
            InitializeComponent();

            sType = type;

            // Any code other than the five handled here gets the "Invalid" title. Refresh then
            // matches no loader, so the grid stays empty.
            if (type == "IR") this.Text = "PEPPOL Invoice - Receive";
            else if (type == "IS") this.Text = "PEPPOL Invoice - Sent";
            else if (type == "CR") this.Text = "PEPPOL Credit Note - Receive";
            else if (type == "CS") this.Text = "PEPPOL Credit Note - Sent";
            else if (type == "OR") this.Text = "PEPPOL Order - Receive";
            else this.Text = "PEPPOL - Invalid";

            // Fills ApiKey and ApiSecret for LoadSupplierCredit.
            ps.Load();
        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            // Clearing first keeps repeated refreshes from stacking duplicate rows.
            grdInvoice.Rows.Clear();

            if (sType == "IR") LoadSupplierInvoice();
            else if (sType == "IS") LoadInvoice();
            else if (sType == "CR") LoadSupplierCredit();
            else if (sType == "CS") LoadCredit();
            else if (sType == "OR") LoadOrder();
            else this.Text = "PEPPOL Order - Invalid";
        }

        //IR = Invoice Received
        public void LoadSupplierInvoice()
        {
            JALRABEXPeppolSetting ps = new JALRABEXPeppolSetting();
            ps.Load();

            NorsaVexDatapost ocd = new NorsaVexDatapost(ps.ApiKey, ps.ApiSecret);

            // type=2 goes with the Receive titles. nonPeppol=Exclude is passed here as a query
            // criterion.
            string qryresult = ocd.QueryDocument(NorsaVexDatapostQueryType.Criteria, NorsaVexDatapostResponseType.JSON, NorsaVexDatapostDocumentType.Invoice, "type=2&nonPeppol=Exclude");

            // Any failure inside leaves the grid holding the rows added so far, with no message.
            // Examples are a JSON body that will not deserialize, a null info list, a null status,
            // or a failed database call.
            try
            {
                JavaScriptSerializer jser = new JavaScriptSerializer();
                ReceivedInvoice receivedInvoice = (ReceivedInvoice)jser.Deserialize(qryresult, typeof(ReceivedInvoice));

                foreach (ReceivedInvoiceInfo invinfo in receivedInvoice.info)
                {
                    string sVendorName = "";
                    // Finds the partner whose sBPInfoOthers matches the sender's PEPPOL id in the
                    // current company. Both values have single quotes doubled before they go into
                    // the SQL text. If several partners match, the first returned row wins.
                    string sql = "SELECT b.sBPName FROM jalrabexBPInfo a LEFT OUTER JOIN jalrabexBP b ON a.sBPCode = b.sBPCode WHERE a.sCompanyCode = '" + (CurrentAccess.sCompanyCode + "").Replace("'", "''") + "' AND a.sBPInfoOthers = '" + (invinfo.sender + "").Replace("'", "''") + "'";
                    System.Data.DataTable dt1 = JALRABEXUtility.getDataTable(sql, false);
                    // The left join can return a row with a null sBPName. Appending "" turns that
                    // into an empty name, and no row also leaves it empty.
                    if (dt1.Rows.Count != 0) sVendorName = dt1.Rows[0]["sBPName"] + "";

                    int rowId = grdInvoice.Rows.Add();

                    grdInvoice.Rows[rowId].Cells["cDocument"].Value = invinfo.documentNo;
                    grdInvoice.Rows[rowId].Cells["cId"].Value = invinfo.sender;
                    grdInvoice.Rows[rowId].Cells["cName"].Value = sVendorName;
                    // Time is shown as year-month-day then 24-hour time, for example 09:05:03
                    // rather than 9:05:03 AM.
                    grdInvoice.Rows[rowId].Cells["cUpload"].Value = invinfo.uploadTime.ToString("yyyy-MM-dd HH:mm:ss");

                    grdInvoice.Rows[rowId].Cells["cStatus"].Value = invinfo.status;

                    // Case-insensitive check: a status such as "Error" or "SEND_ERROR" shows
                    // statusMessage, and any other status leaves Message blank.
                    if (invinfo.status.ToUpper().Contains("ERROR"))
                        grdInvoice.Rows[rowId].Cells["cMessage"].Value = invinfo.statusMessage;
                    else
                        grdInvoice.Rows[rowId].Cells["cMessage"].Value = "";

                    // A non-empty value here is what makes the cell clickable in
                    // grdInvoice_CellClick. Received documents get "Download"; the sent loaders
                    // store "".
                    grdInvoice.Rows[rowId].Cells["cDownload"].Value = "Download";
                }
            }
            catch { }
        }

        //CR = Credit Received
        public void LoadSupplierCredit()
        {
            // Uses the field settings loaded by the constructor, not a fresh load.
            NorsaVexDatapost ocd = new NorsaVexDatapost(ps.ApiKey, ps.ApiSecret);

            string qryresult = ocd.QueryDocument(NorsaVexDatapostQueryType.Criteria, NorsaVexDatapostResponseType.JSON, NorsaVexDatapostDocumentType.CreditNote, "type=2&nonPeppol=Exclude");

            try
            {
                JavaScriptSerializer jser = new JavaScriptSerializer();
                // Credit notes are read into the same ReceivedInvoice shape as invoices.
                ReceivedInvoice receivedInvoice = (ReceivedInvoice)jser.Deserialize(qryresult, typeof(ReceivedInvoice));

                foreach (ReceivedInvoiceInfo invinfo in receivedInvoice.info)
                {
                    string sVendorName = "";
                    string sql = "SELECT b.sBPName FROM jalrabexBPInfo a LEFT OUTER JOIN jalrabexBP b ON a.sBPCode = b.sBPCode WHERE a.sCompanyCode = '" + (CurrentAccess.sCompanyCode + "").Replace("'", "''") + "' AND a.sBPInfoOthers = '" + (invinfo.sender + "").Replace("'", "''") + "'";
                    System.Data.DataTable dt1 = JALRABEXUtility.getDataTable(sql, false);
                    if (dt1.Rows.Count != 0) sVendorName = dt1.Rows[0]["sBPName"] + "";

                    int rowId = grdInvoice.Rows.Add();

                    grdInvoice.Rows[rowId].Cells["cDocument"].Value = invinfo.documentNo;
                    grdInvoice.Rows[rowId].Cells["cId"].Value = invinfo.sender;
                    grdInvoice.Rows[rowId].Cells["cName"].Value = sVendorName;
                    grdInvoice.Rows[rowId].Cells["cUpload"].Value = invinfo.uploadTime.ToString("yyyy-MM-dd HH:mm:ss");

                    grdInvoice.Rows[rowId].Cells["cStatus"].Value = invinfo.status;

                    if (invinfo.status.ToUpper().Contains("ERROR"))
                        grdInvoice.Rows[rowId].Cells["cMessage"].Value = invinfo.statusMessage;
                    else
                        grdInvoice.Rows[rowId].Cells["cMessage"].Value = "";

                    grdInvoice.Rows[rowId].Cells["cDownload"].Value = "Download";
                }
            }
            catch { }
        }

        //IS = Invoice Sent
        public void LoadInvoice()
        {
            JALRABEXPeppolSetting ps = new JALRABEXPeppolSetting();
            ps.Load();

            NorsaVexDatapost ocd = new NorsaVexDatapost(ps.ApiKey, ps.ApiSecret);

            // type=1 pairs with the Sent titles and type=2 with the Receive titles. Both sent and
            // received queries pass NorsaVexDatapostQueryType.Receiver.
            string qryresult = ocd.QueryDocument(NorsaVexDatapostQueryType.Criteria, NorsaVexDatapostResponseType.JSON, NorsaVexDatapostDocumentType.Invoice, "type=1");

            try
            {
                JavaScriptSerializer jser = new JavaScriptSerializer();
                ReceivedInvoice receivedInvoice = (ReceivedInvoice)jser.Deserialize(qryresult, typeof(ReceivedInvoice));

                foreach (ReceivedInvoiceInfo invinfo in receivedInvoice.info)
                {
                    string sVendorName = "";

                    // For sent invoices the partner comes from the local invoice table, matched on
                    // sIVNum equal to the document number. TOP 1 keeps one name if several
                    // partners qualify.
                    string sql = "SELECT TOP 1 a.sBPName FROM jalrabexBP a WHERE sBPCode IN (SELECT sBPCode FROM jalrabexIV WHERE sIVNum = '" + (invinfo.documentNo + "").Replace("'", "''") + "')";
                    System.Data.DataTable dt1 = JALRABEXUtility.getDataTable(sql, false);
                    if (dt1.Rows.Count != 0) sVendorName = dt1.Rows[0]["sBPName"]+"";

                    int rowId = grdInvoice.Rows.Add();

                    grdInvoice.Rows[rowId].Cells["cDocument"].Value = invinfo.documentNo;
                    // Sent documents show the receiver's id, while received ones show the
                    // sender's.
                    grdInvoice.Rows[rowId].Cells["cId"].Value = invinfo.receiver;
                    grdInvoice.Rows[rowId].Cells["cName"].Value = sVendorName;
                    grdInvoice.Rows[rowId].Cells["cUpload"].Value = invinfo.uploadTime.ToString("yyyy-MM-dd HH:mm:ss");

                    grdInvoice.Rows[rowId].Cells["cStatus"].Value = invinfo.status;

                    if (invinfo.status.ToUpper().Contains("ERROR"))
                        grdInvoice.Rows[rowId].Cells["cMessage"].Value = invinfo.statusMessage;
                    else
                        grdInvoice.Rows[rowId].Cells["cMessage"].Value = "";

                    // Empty, so clicking this cell on a sent invoice downloads nothing.
                    grdInvoice.Rows[rowId].Cells["cDownload"].Value = "";
                }
            }
            catch { }
        }

        //CS = Credit Sent
        public void LoadCredit()
        {
            JALRABEXPeppolSetting ps = new JALRABEXPeppolSetting();
            ps.Load();

            NorsaVexDatapost ocd = new NorsaVexDatapost(ps.ApiKey, ps.ApiSecret);

            string qryresult = ocd.QueryDocument(NorsaVexDatapostQueryType.Criteria, NorsaVexDatapostResponseType.JSON, NorsaVexDatapostDocumentType.CreditNote, "type=1&nonPeppol=Exclude");

            try
            {
                JavaScriptSerializer jser = new JavaScriptSerializer();
                ReceivedInvoice receivedInvoice = (ReceivedInvoice)jser.Deserialize(qryresult, typeof(ReceivedInvoice));

                foreach (ReceivedInvoiceInfo invinfo in receivedInvoice.info)
                {
                    string sVendorName = "";

                    // Same lookup as LoadInvoice, but through jalrabexCD and sCDNum for credit
                    // notes.
                    string sql = "SELECT TOP 1 a.sBPName FROM jalrabexBP a WHERE sBPCode IN (SELECT sBPCode FROM jalrabexCD WHERE sCDNum = '" + (invinfo.documentNo + "").Replace("'", "''") + "')";
                    System.Data.DataTable dt1 = JALRABEXUtility.getDataTable(sql, false);
                    if (dt1.Rows.Count != 0) sVendorName = dt1.Rows[0]["sBPName"] + "";

                    int rowId = grdInvoice.Rows.Add();

                    grdInvoice.Rows[rowId].Cells["cDocument"].Value = invinfo.documentNo;
                    grdInvoice.Rows[rowId].Cells["cId"].Value = invinfo.receiver;
                    grdInvoice.Rows[rowId].Cells["cName"].Value = sVendorName;
                    grdInvoice.Rows[rowId].Cells["cUpload"].Value = invinfo.uploadTime.ToString("yyyy-MM-dd HH:mm:ss");

                    grdInvoice.Rows[rowId].Cells["cStatus"].Value = invinfo.status;

                    if (invinfo.status.ToUpper().Contains("ERROR"))
                        grdInvoice.Rows[rowId].Cells["cMessage"].Value = invinfo.statusMessage;
                    else
                        grdInvoice.Rows[rowId].Cells["cMessage"].Value = "";

                    // Empty, so sent credit notes offer no download.
                    grdInvoice.Rows[rowId].Cells["cDownload"].Value = "";
                }
            }
            catch { }
        }


        //OR = Order Received
        public void LoadOrder()
        {
            JALRABEXPeppolSetting ps = new JALRABEXPeppolSetting();
            ps.Load();

            NorsaVexDatapost ocd = new NorsaVexDatapost(ps.ApiKey, ps.ApiSecret);

            string qryresult = ocd.QueryDocument(NorsaVexDatapostQueryType.Criteria, NorsaVexDatapostResponseType.JSON, NorsaVexDatapostDocumentType.peppolorder, "type=2");

            try
            {
                JavaScriptSerializer jser = new JavaScriptSerializer();
                ReceivedInvoice receivedInvoice = (ReceivedInvoice)jser.Deserialize(qryresult, typeof(ReceivedInvoice));

                foreach (ReceivedInvoiceInfo invinfo in receivedInvoice.info)
                {
                    // Matches on sender id and company like LoadSupplierInvoice, but selects every
                    // partner column and uses only sBPName.
                    string sql = "SELECT jalrabexBP.* FROM jalrabexBP LEFT OUTER JOIN jalrabexBPInfo ON jalrabexBP.sBPCode = jalrabexBPInfo.sBPCode WHERE jalrabexBPInfo.sCompanyCode = '" + (CurrentAccess.sCompanyCode + "").Replace("'", "''") + "' AND sBPInfoOthers = '" + (invinfo.sender + "").Replace("'", "''") + "'";
                    System.Data.DataTable dt1 = JALRABEXUtility.getDataTable(sql, false);
                    string sVendorName = "";
                    // When no partner matches, Rows[0] throws. The catch leaves sVendorName as "",
                    // so the row is still added.
                    try
                    {
                        sVendorName = dt1.Rows[0]["sBPName"] + "";
                    }
                    catch { }

                    int rowId = grdInvoice.Rows.Add();

                    grdInvoice.Rows[rowId].Cells["cDocument"].Value = invinfo.documentNo;
                    grdInvoice.Rows[rowId].Cells["cId"].Value = invinfo.sender;
                    grdInvoice.Rows[rowId].Cells["cName"].Value = sVendorName;
                    grdInvoice.Rows[rowId].Cells["cUpload"].Value = invinfo.uploadTime.ToString("yyyy-MM-dd HH:mm:ss");

                    grdInvoice.Rows[rowId].Cells["cStatus"].Value = invinfo.status;

                    if (invinfo.status.ToUpper().Contains("ERROR"))
                        grdInvoice.Rows[rowId].Cells["cMessage"].Value = invinfo.statusMessage;
                    else
                        grdInvoice.Rows[rowId].Cells["cMessage"].Value = "";

                    grdInvoice.Rows[rowId].Cells["cDownload"].Value = "Download";
                }
            }
            catch { }
        }

        private void grdInvoice_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // RowIndex -1 is the header row. Only the cDownload column reacts.
            if (e.RowIndex >= 0 && grdInvoice.Columns[e.ColumnIndex].Name == "cDownload")
            {
                var cell = grdInvoice.Rows[e.RowIndex].Cells[e.ColumnIndex];

                // Sent-document rows hold "" here, so their clicks stop at this check.
                if (cell.Value + "" != "")
                {
                    JALRABEXPeppolSetting ps1 = new JALRABEXPeppolSetting();
                    ps1.Load();

                    NorsaVexDatapost ocd = new NorsaVexDatapost(ps1.ApiKey, ps1.ApiSecret);

                    // cDocument and cId are read back as the document number and partner id for
                    // the download. For received rows, cId holds the sender.
                    string sDocNo = grdInvoice.Rows[e.RowIndex].Cells["cDocument"].Value.ToString();
                    string sPeppolId = grdInvoice.Rows[e.RowIndex].Cells["cId"].Value.ToString();
                    // Only IR, CR and OR have a download branch. Another code leaves sContent
                    // unchanged, but the form still closes.
                    if(sType == "IR") sContent = ocd.DownloadDocument(NorsaVexDatapostDocumentType.Invoice, sDocNo, sPeppolId, true, NorsaVexDatapostNonPeppolState.Exclude);
                    else if (sType == "CR") sContent = ocd.DownloadDocument(NorsaVexDatapostDocumentType.CreditNote, sDocNo, sPeppolId, true, NorsaVexDatapostNonPeppolState.Exclude);
                    else if (sType == "OR") sContent = ocd.DownloadDocument(NorsaVexDatapostDocumentType.peppolorder, sDocNo, sPeppolId, true, NorsaVexDatapostNonPeppolState.Exclude);

                    // Closing right after the download leaves the result in sContent for code that
                    // still holds this form instance.
                    this.Close();
                }
            }
        }

        private void frmPeppolInvoice_Load(object sender, EventArgs e)
        {

        }

        protected override void Dispose(bool disposing)
        {
            // Frees designer components only on an explicit dispose, then lets the base form
            // release the rest.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: a locked, read-only grid with seven columns, a refresh button, and a
        /// hidden note label.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            this.grdInvoice = new JALRABEX.Utility.ccDataGridView();
            this.cDocument = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cStatus = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cMessage = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cUpload = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cDownload = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnRefresh = new System.Windows.Forms.Button();
            this.lblCredit = new System.Windows.Forms.Label();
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
            this.cDocument,
            this.cId,
            this.cName,
            this.cStatus,
            this.cMessage,
            this.cUpload,
            this.cDownload});
            this.grdInvoice.DataGridViewMode = JALRABEX.Utility.ccDataGridView.DataGridViewModeEnum.Lock;
            this.grdInvoice.Location = new System.Drawing.Point(10, 10);
            this.grdInvoice.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.grdInvoice.Name = "grdInvoice";
            this.grdInvoice.RowHeadersWidth = 4;
            this.grdInvoice.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.grdInvoice.Size = new System.Drawing.Size(700, 350);
            this.grdInvoice.TabIndex = 41;
            this.grdInvoice.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdInvoice_CellClick);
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
            // cId
            // 
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            this.cId.DefaultCellStyle = dataGridViewCellStyle2;
            this.cId.HeaderText = "PEPPOL Id";
            this.cId.Name = "cId";
            this.cId.ReadOnly = true;
            this.cId.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // cName
            // 
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            this.cName.DefaultCellStyle = dataGridViewCellStyle3;
            this.cName.HeaderText = "Name";
            this.cName.Name = "cName";
            this.cName.ReadOnly = true;
            this.cName.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // cStatus
            // 
            this.cStatus.HeaderText = "Status";
            this.cStatus.Name = "cStatus";
            this.cStatus.ReadOnly = true;
            // 
            // cMessage
            // 
            this.cMessage.HeaderText = "Message";
            this.cMessage.Name = "cMessage";
            this.cMessage.ReadOnly = true;
            // 
            // cUpload
            // 
            this.cUpload.HeaderText = "Upload Time";
            this.cUpload.Name = "cUpload";
            this.cUpload.ReadOnly = true;
            // 
            // cDownload
            // 
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopCenter;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.Color.Blue;
            this.cDownload.DefaultCellStyle = dataGridViewCellStyle4;
            this.cDownload.HeaderText = "";
            this.cDownload.Name = "cDownload";
            this.cDownload.ReadOnly = true;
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
            // lblCredit
            // 
            this.lblCredit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblCredit.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCredit.Location = new System.Drawing.Point(12, 364);
            this.lblCredit.Name = "lblCredit";
            this.lblCredit.Size = new System.Drawing.Size(336, 61);
            this.lblCredit.TabIndex = 44;
            this.lblCredit.Text = "Note: \r\nThe system will only display received/sent documents that are uploaded 6 m" +
    "onths from the current date.";
            this.lblCredit.Visible = false;
            // 
            // frmPeppolInvoice
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(754, 434);
            this.Controls.Add(this.lblCredit);
            this.Controls.Add(this.btnRefresh);
            this.Controls.Add(this.grdInvoice);
            this.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmPeppolInvoice";
            this.Text = "PEPPOL Invoice - Sent";
            this.Load += new System.EventHandler(this.frmPeppolInvoice_Load);
            ((System.ComponentModel.ISupportInitialize)(this.grdInvoice)).EndInit();
            this.ResumeLayout(false);

        }
    }

    /// <summary>
    /// Target of JavaScriptSerializer in every loader. Field names must match the JSON keys for
    /// values to be filled. If the JSON has no info key, info stays null and the loader's foreach
    /// throws into its empty catch.
    /// </summary>
    public class ReceivedInvoice
    {
        public int total;
        public int firstIndex; //	The index of first document (in all documents) in response.
        public int lastIndex; //	The index of last document (in all documents) in response.
        /// <summary>
        /// One entry per document; each becomes one grid row.
        /// </summary>
        public List<ReceivedInvoiceInfo> info;
    }

    public class ReceivedInvoiceInfo
    {
        public string documentNo;
        public string documentType;
        /// <summary>
        /// Deserialized by JavaScriptSerializer, then formatted by the loaders for the Upload Time
        /// column.
        /// </summary>
        public DateTime uploadTime;
        /// <summary>
        /// Peppol id of the sending party. The received loaders show it and use it to find the
        /// partner name.
        /// </summary>
        public string sender;
        /// <summary>
        /// Peppol id of the receiving party; the sent loaders show it in place of the sender.
        /// </summary>
        public string receiver;
        public string amount;
        /// <summary>
        /// Searched for "ERROR" by the loaders to decide whether statusMessage is displayed.
        /// </summary>
        public string status;
        public string statusMessage;
        public bool invalidated;
        public int type;
        public string referenceNo;
        public string responseCode;
        /// <summary>
        /// Builds a JSON object by hand with documentNo, uploadTime, sender, receiver, amount,
        /// status, statusMessage, invalidated and type. It leaves out documentType, referenceNo and
        /// responseCode.
        /// </summary>
        public string ToJsonString()
        {
            // JavaScriptStringEncode escapes quotes and backslashes, and a null string becomes "".
            // invalidated is written as a bare true or false and type as a bare number, so type 2
            // gives "type": 2 with no quotes.
            return "{\"documentNo\": \"" + HttpUtility.JavaScriptStringEncode(documentNo) + "\",\"uploadTime\": \"" + uploadTime.ToString("yyyy-MM-dd HH:mm:ss") + "\",\"sender\": \"" + HttpUtility.JavaScriptStringEncode(sender) + "\",\"receiver\": \"" + HttpUtility.JavaScriptStringEncode(receiver) + "\",\"amount\": \"" + HttpUtility.JavaScriptStringEncode(amount) + "\",\"status\": \"" + HttpUtility.JavaScriptStringEncode(status) + "\",\"statusMessage\": \""+ HttpUtility.JavaScriptStringEncode(statusMessage) + "\",\"invalidated\": " + (invalidated ? "true" : "false") + ",\"type\": " + type.ToString() + "}";
        }
    }

}
