/*
 * Lists orders received over the Peppol network, shows one order as read from its UBL XML, and
 * sends order responses back. LoadTransationGridList asks the document-exchange client for
 * received orders, matches each to a stored jalrabexEO row by number and company, and flags orders
 * that later change or cancel messages point at. FormShow downloads one order by the current
 * document number, keeps the raw XML in Tag and fills the header and grid from UBL paths.
 * ImportPEPPOL stores a new order and acknowledges it through UpdateResponse, which reads Tag, so
 * Tag must hold the order XML before any response is sent. The remaining members are the base
 * form's hooks for grid editing, importing lines from DO, QO and PI documents, and saving or
 * deleting through the EOBL object inside a database token.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using JALRABEX.BusinessLayer;
using JALRABEX.BusinessLogic;
using JALRABEX.Utility;

namespace JALRABEX.WinApp.frmUI
{
    public partial class frmEO : JALRABEXFormBase, IFucDocuImportNew, IFupdateDetail, IFGridControl
    {
        /// <summary>
        /// Business object for the order being edited, created in FormInit on the public
        /// connection. Its sEONum is used in the import queries to leave the current order's own
        /// lines out of the already-imported sums, and it carries out tranInsert, tranUpdate,
        /// tranCancel and tranUnVoid. ItemNew, ItemCopy and ItemImportSingle reset sEONum to "".
        /// </summary>
        EOBL BLdocu;
        private DataTable dtItem;
        private DataSet dsSimilarRef = new DataSet();

        /// <summary>
        /// Only builds the controls; the connection-bound setup waits until Form_Load.
        /// </summary>
        public frmEO()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Doubles every single quote and turns null into "", so the value can sit between single
        /// quotes in the SQL text built in this file. Example: a company code O'Neil becomes
        /// O''Neil, and null becomes an empty literal ''.
        /// </summary>
        private static string SqlText(string value)
        {
            return (value ?? "").Replace("'", "''");
        }

        /// <summary>
        /// FormInit runs first, so BLdocu and the grid control exist before the base form and the
        /// properties panel are set up.
        /// </summary>
        private void Form_Load(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            FormInit();
            
            // Sets the base member sImportType; ImportHeader declares a local of the same name, so
            // that method never reads this value.
            sImportType = "EO";
            // Registers the form with the base class under the EO document code and a custom
            // report type; the positional flags are passed through unchanged.
            InitialiseFormBase("EO", "EO", JALRABEXFormBase.FormReportTypeEnum.Custom, true, true, true, true, false, "EO");

            // The properties panel uses the same public connection and EO code as BLdocu.
            ucDocuProperties.InitialiseControl(CurrentAccess.cnPublic, "EO", true);
            // Attachments are keyed by this form's Name, which InitializeComponent sets to
            // "frmEO".
            ucDocuProperties.ucAttachment.InitialiseControl(this.Name, false);

            // The cursor goes back to normal only when every step above returns.
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Creates the business object, then hands this form to ucGridCtrl; the form implements
        /// IFGridControl, whose members GridInsertLine, GridDeleteLine, moveUpGridRow and
        /// moveDownGridRow are defined below.
        /// </summary>
        private void FormInit()
        {
            BLdocu = new EOBL(CurrentAccess.cnPublic);
            ucGridCtrl.InitaliseControl(this, "EO");
            // DisplayString is the caption used in messages such as the un-void prompt and the
            // imported-document warning in updateGridItem.
            DisplayString = "Invoice";
        }

        #region LoadTransationGridList
        /// <summary>
        /// Builds the list of received orders from the exchange rather than from the database. The
        /// JSON reply is turned into a ReceivedInvoice, one list row is made per entry, matching
        /// stored orders give their id, and a second pass marks changed or cancelled orders before
        /// the table goes to FillGrdList.
        /// </summary>
        protected override void LoadTransationGridList()
        {
            // Settings are read on every refresh, so a changed key or secret is picked up without
            // reopening the form.
            JALRABEXPeppolSetting jalraBexPeppolSetting = new JALRABEXPeppolSetting();
            jalraBexPeppolSetting.Load();

            NorsaVexDatapost norsaVexDatapost = new NorsaVexDatapost(jalraBexPeppolSetting.ApiKey, jalraBexPeppolSetting.ApiSecret);
            // Asks for peppolorder documents with the criteria string "type=2" and a JSON reply.
            string s = norsaVexDatapost.QueryDocument(NorsaVexDatapostQueryType.Criteria, NorsaVexDatapostResponseType.JSON, NorsaVexDatapostDocumentType.peppolorder, "type=2");

            System.Web.Script.Serialization.JavaScriptSerializer serializer = new System.Web.Script.Serialization.JavaScriptSerializer();
            // The reply is read into the same ReceivedInvoice type used for other listings; only
            // its info entries are used here.
            ReceivedInvoice receivedInvoice = (ReceivedInvoice)serializer.Deserialize(s, typeof(ReceivedInvoice));

            DataTable dt = new DataTable();
            // dtDate is a string column because it holds the service's upload-time text as given,
            // not a parsed date.
            dt.Columns.AddRange(new DataColumn[] {
                new DataColumn("Id", typeof(int)),
                new DataColumn("dtDate", typeof(string)),
                new DataColumn("sDocu", typeof(string)),
                new DataColumn("sRef", typeof(string)),
                new DataColumn("sStatus", typeof(string))
            });
            // The list's hidden Id is the order's record once imported (0 before), which UpdateResponse loads.
            DataTable dtEO = JALRABEXUtility.getDataTable("SELECT iEO_id, sEONum, sCompanyCode FROM jalrabexEO", false);
            // Each received entry becomes exactly one list row, in the order the service returned
            // them; change and cancel messages get rows of their own too.
            foreach (ReceivedInvoiceInfo info in receivedInvoice.info) {
                // Rows.Add() with no values leaves Id as DBNull until a stored order matches
                // below.
                DataRow dr = dt.Rows.Add();
                // Every stored row of every company is scanned for each entry; the company check
                // is done here, not in the query. Appending "" turns DBNull into an empty string
                // before comparing. If several rows match, the last one's id is kept.
                foreach (DataRow eo in dtEO.Rows)
                    if (eo["sEONum"] + "" == info.documentNo && eo["sCompanyCode"] + "" == CurrentAccess.sCompanyCode) dr["Id"] = eo["iEO_id"];
                // The date shown is when the document reached the service, not the order's own
                // issue date.
                dr["dtDate"] = info.uploadTime;
                dr["sDocu"] = info.documentNo;
                dr["sRef"] = info.referenceNo;
                dr["sStatus"] = "";
            }
            // Runs only after all rows exist, so a change or cancel message can mark its target
            // whatever their order in the reply. Example: an ORDER CHANGE whose referenceNo is
            // PO-7 marks the PO-7 row Changed even if PO-7 is listed after it. When both a change
            // and a cancel point at the same order, whichever comes later in the reply decides the
            // status.
            foreach (ReceivedInvoiceInfo info in receivedInvoice.info) {
                // Types are compared in upper case, so "Order Change" and "ORDER CHANGE" are
                // treated alike.
                if (info.documentType.ToUpper() == "ORDER CHANGE" || info.documentType.ToUpper() == "ORDER CANCEL") {
                    foreach (DataRow dr in dt.Rows) {
                        // The link is the message's referenceNo against the listed document
                        // number; every row with that number gets the status.
                        if (dr["sDocu"].ToString() == info.referenceNo) {
                            if (info.documentType.ToUpper() == "ORDER CHANGE")
                                dr["sStatus"] = "Changed";
                            else if (info.documentType.ToUpper() == "ORDER CANCEL")
                                dr["sStatus"] = "Cancelled";
                        }
                    }
                }
            }
            // Hands the finished table to the base form's list grid.
            this.FillGrdList(dt, false);
        }
        #endregion

        #region LoadHistroyGridList
        /// <summary>
        /// Nothing is loaded into the history list for this form.
        /// </summary>
        protected override void LoadHistroyGridList()
        {
        }
        #endregion

        #region Reports
        /// <summary>
        /// No report is built for this form.
        /// </summary>
        protected override void ReportShow()
        {
        }
        #endregion

        #region  CRUD
        protected override void SetProperties()
        {
        }

        /// <summary>
        /// Stores the document-properties XML in sEODocuProperties. In log mode the row is chosen
        /// by TranId, otherwise by CurrentId; quotes in the XML are doubled by SqlText before they
        /// go into the statement.
        /// </summary>
        protected override void UpdateProperties(string sXml)
        {
            string sqlStmt;
            if (isLogMode())
                sqlStmt = "Update jalrabexEO SET sEODocuProperties = '" + SqlText(sXml) + "' WHERE iEO_id = " + TranId.ToString();
            else
                sqlStmt = "Update jalrabexEO SET sEODocuProperties = '" + SqlText(sXml) + "' WHERE iEO_id = " + CurrentId.ToString();
            JALRABEXUtility.executeSqlQuery(sqlStmt);
        }

        /// <summary>
        /// Resets every header field to a new-order state, then clears the grid and refreshes the
        /// main menu. The system default row seeds the properties panel.
        /// </summary>
        protected override void FormClear()
        {
            DataRow dr = CurrentAccess.drSystemDefault;
            dtpDate.Value = JALRABEXDate.Now();
            txtNum.Text = "";
            JALRABEXCombobox.NullValue(cboBP);
            // The address list is reloaded with no customer, so no locations from the previous
            // customer remain selectable.
            JALRABEXLoadCombo.loadCboBPLocation(cboAddress, "");
            JALRABEXCombobox.NullValue(cboAddress);
            txtSubject.Text = "";
            txtRef.Text = "";
            JALRABEXCombobox.NullValue(cboTerm);
            txtTerms.Text = "";
            // The due date starts equal to the document date instead of the value set in
            // InitializeComponent.
            dtpDue.Value = dtpDate.Value;
            // Company currency with a rate of 1 is the starting pair;
            // cboCurrency_SelectedIndexChanged disables the rate box when the selected currency is
            // the company's.
            JALRABEXCombobox.SetSelectedValue(cboCurrency, CurrentAccess.sCompanyCurrency);
            txtExchange.Text = "1";
            txtRemark.Text = "";
            ucDocuProperties.newInfo(dr);
            ucDocuProperties.ucAuditInfo.fillInfo("", "", "", "");
            ucDocuProperties.setPostDate("");
            ucDocuProperties.ucAttachment.ShowAttachment("", true);

            // Resets the Peppol panel's contents.
            this.ucPeppol1.LoadData(false);       
            // Grid rows go last, after the header controls whose change handlers may read the
            // grid.
            grdDetail.Rows.Clear();

            CurrentApp.fMain.RefreshMainMenu();
        }

        /// <summary>
        /// Fills the form from the exchange copy of the order, not from jalrabexEO. Returns false
        /// when the XML has none of Order, OrderChange or OrderCancellation; fields are not cleared
        /// first, so values not found keep what was there. Each field is read in its own try, so
        /// one absent element does not stop the others; an absent element makes the lookup throw
        /// and the catch swallows it. Malformed XML makes LoadXml throw out of this method.
        /// </summary>
        protected override bool FormShow(FormShowTypeEnum FormShowType)
        {
            // s later holds the buyer's scheme:endpoint key.
            string s = "";
            // The current list entry's document number is the key for the download.
            string refno = this.CurrentDocu;
            JALRABEXPeppolSetting jalraBexPeppolSetting = new JALRABEXPeppolSetting();
            jalraBexPeppolSetting.Load();

            NorsaVexDatapost norsaVexDatapost = new NorsaVexDatapost(jalraBexPeppolSetting.ApiKey, jalraBexPeppolSetting.ApiSecret);
            // Downloads the order as XML using the document number and this company's PeppolId
            // from the settings.
            string xml = norsaVexDatapost.DownloadDocument(NorsaVexDatapostDocumentType.peppolorder, refno, jalraBexPeppolSetting.PeppolId, true, NorsaVexDatapostNonPeppolState.Include);

            System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
            doc.LoadXml(xml);
            // The raw XML is kept in Tag; UpdateResponse builds its reply from Tag, so a response
            // answers the order shown last.
            this.Tag = xml;

            // Both prefixes must be bound for the "cbc:" and "cac:" paths used with SelectNodes
            // below; without them SelectNodes throws on the prefixed path.
            System.Xml.XmlNamespaceManager namespaceManager = new System.Xml.XmlNamespaceManager(new System.Xml.NameTable());
            namespaceManager.AddNamespace("cac", "urn:oasis:names:specification:ubl:schema:xsd:CommonAggregateComponents-2");
            namespaceManager.AddNamespace("cbc", "urn:oasis:names:specification:ubl:schema:xsd:CommonBasicComponents-2");

            int order = 0;
            // GetElementsByTagName matches the qualified name anywhere in the document, so the
            // root must be unprefixed to be found. Order is tested first, so it wins if several of
            // these names occur. Results: 1 for an order, 2 for a change, -1 for a cancellation.
            if (doc.GetElementsByTagName("Order").Count > 0)
                order = 1;
            else if (doc.GetElementsByTagName("OrderChange").Count > 0)
                order = 2;
            else if (doc.GetElementsByTagName("OrderCancellation").Count > 0)
                order = -1;
            else
                return false;

            // invnode is the first element of the detected kind; every header and line path below
            // is relative to it.
            System.Xml.XmlNode invnode;
            if (order == 1) {
                invnode = doc.GetElementsByTagName("Order")[0];
                // The subject box shows which of the three message kinds was loaded.
                txtSubject.Text = "ORDER";
            }
            else if (order == 2) {
                invnode = doc.GetElementsByTagName("OrderChange")[0];
                txtSubject.Text = "ORDER CHANGE";
            }
            else {
                invnode = doc.GetElementsByTagName("OrderCancellation")[0];
                txtSubject.Text = "ORDER CANCELLATION";
            }

            try {
                // The order's own number goes into the read-only number box.
                System.Xml.XmlNode node = invnode.SelectNodes("cbc:ID", namespaceManager)[0];
                txtNum.Text = node.InnerText;
            } catch {
            }
            try {
                // Selecting a currency can raise cboCurrency_SelectedIndexChanged, which fetches a
                // rate and recalculates lines unless FormDisplay is Yes.
                System.Xml.XmlNode node = invnode.SelectNodes("cbc:DocumentCurrencyCode", namespaceManager)[0];
                JALRABEXCombobox.SetSelectedValue(cboCurrency, node.InnerText);
            } catch {
            }
            try {
                System.Xml.XmlNode node = invnode.SelectNodes("cbc:IssueDate", namespaceManager)[0];
                // The issue date text is converted with JALRABEXConvert; a value it cannot convert
                // is skipped by the catch and the old date stays.
                dtpDate.Value = JALRABEXConvert.ToDateTime(node.InnerText);
            } catch {
            }
            try {
                // The buyer's endpoint plus its schemeID attribute form the key stored for
                // customers. Example: schemeID "1234" and value "ABC" give "1234:ABC".
                System.Xml.XmlNode node = invnode.SelectNodes("cac:BuyerCustomerParty/cac:Party/cbc:EndpointID", namespaceManager)[0];
                s = node.Attributes["schemeID"].Value + ":" + node.InnerText;
                // Customers are matched on sBPInfoOthers within the current company only.
                string sqlStmt = "SELECT * FROM jalrabexBPInfo WHERE " +
                    "sCompanyCode = '" + SqlText(CurrentAccess.sCompanyCode) + "' AND " +
                    "sBPInfoOthers = '" + SqlText(s) + "'";
                DataTable dt = JALRABEXUtility.getDataTable(sqlStmt, false);
                // With no match the customer box is left as it was; with several, the first row
                // returned is used and its address list is loaded.
                if (dt.Rows.Count != 0) {
                    string bpcode = dt.Rows[0]["sBPCode"] + "";
                    JALRABEXCombobox.SetSelectedValue(cboBP, bpcode);
                    JALRABEXLoadCombo.loadCboBPLocation(cboAddress, bpcode);
                }
            } catch {
            }
            //Buyer's reference number as shown on the purchase order
            try {
                System.Xml.XmlNode node = invnode.SelectNodes("cac:OrderDocumentReference/cbc:ID", namespaceManager)[0];
                // This and the next three reference fields are cleared when absent, unlike the
                // number, currency and dates above, which keep their previous values.
                txtRef.Text = node.InnerText;
            } catch {
                txtRef.Text = "";
            }
            //Seller's reference number to the order
            try {
                System.Xml.XmlNode node = invnode.SelectNodes("cbc:CustomerReference", namespaceManager)[0];
                txtCustRef.Text = node.InnerText;
            } catch {
                txtCustRef.Text = "";
            }
            //Business Process reference number generated by the Buyer
            try {
                System.Xml.XmlNode node = invnode.SelectNodes("cac:OrderReference/cbc:ID", namespaceManager)[0];
                txtOrderRef.Text = node.InnerText;
            } catch {
                txtOrderRef.Text = "";
            }
            //Name of the buyer's contact person
            try {
                System.Xml.XmlNode node = invnode.SelectNodes("cac:BuyerCustomerParty/cac:Party/cac:Contact/cbc:Name", namespaceManager)[0];
                txtContact.Text = node.InnerText;
            } catch {
                txtContact.Text = "";
            }

            // Only the first header Note is used.
            string strnote = "";
            try {
                System.Xml.XmlNode node = invnode.SelectNodes("cbc:Note", namespaceManager)[0];
                strnote = node.InnerText;
            } catch {
            }
            try {
                // The sequence number is appended on its own line. Example: note "Urgent" and
                // sequence "2" give "Urgent", newline, "Variation Number: 2"; with no note the
                // text is just "Variation Number: 2".
                System.Xml.XmlNode node = invnode.SelectNodes("cbc:SequenceNumberID", namespaceManager)[0];
                if (strnote == "")
                    strnote = "Variation Number: " + node.InnerText;
                else
                    strnote = strnote + Environment.NewLine + "Variation Number: " + node.InnerText;
            } catch {
            }
            txtNote.Text = strnote;

            try {
                // The payment-terms note is used as a pay-term code: it selects cboTerm and its
                // name is looked up for txtTerms. When absent, both are blanked.
                System.Xml.XmlNode node = invnode.SelectNodes("cac:PaymentTerms/cbc:Note", namespaceManager)[0];
                JALRABEXCombobox.SetSelectedValue(cboTerm, node.InnerText);
                txtTerms.Text = JALRABEXUtility.getPayTermName(node.InnerText);
            } catch {
                JALRABEXCombobox.SetSelectedValue(cboTerm, "");
                txtTerms.Text = "";
            }
            try {
                // The validity end date becomes the due date; when absent the due date keeps its
                // previous value.
                System.Xml.XmlNode node = invnode.SelectNodes("cac:ValidityPeriod/cbc:EndDate", namespaceManager)[0];
                dtpDue.Value = JALRABEXConvert.ToDateTime(node.InnerText); ;
            } catch {
            }
            try {
                // The buyer contact's e-mail is cleared when absent, like the other contact field.
                System.Xml.XmlNode node = invnode.SelectNodes("cac:BuyerCustomerParty/cac:Party/cac:Contact/cbc:ElectronicMail", namespaceManager)[0];
                txtEmail.Text = node.InnerText;
            } catch {
                txtEmail.Text = "";
            }

            // Builds the delivery address shown under the "Delivery Address" label. Street and
            // additional street each end with a newline; city and postal zone are read in one try,
            // so if either is missing neither is added. Example: "1 Main St", no additional
            // street, "Town", "12345" give "1 Main St", newline, "Town 12345".
            string remark = "";
            try {
                System.Xml.XmlNode node = invnode.SelectNodes("cac:Delivery/cac:DeliveryLocation/cac:Address/cbc:StreetName", namespaceManager)[0];
                remark = remark + node.InnerText + Environment.NewLine;
            } catch {
            }
            try {
                System.Xml.XmlNode node = invnode.SelectNodes("cac:Delivery/cac:DeliveryLocation/cac:Address/cbc:AdditionalStreetName", namespaceManager)[0];
                remark = remark + node.InnerText + Environment.NewLine;
            } catch {
            }
            try {
                System.Xml.XmlNode node1 = invnode.SelectNodes("cac:Delivery/cac:DeliveryLocation/cac:Address/cbc:CityName", namespaceManager)[0];
                System.Xml.XmlNode node2 = invnode.SelectNodes("cac:Delivery/cac:DeliveryLocation/cac:Address/cbc:PostalZone", namespaceManager)[0];
                remark = remark + node1.InnerText + " " + node2.InnerText;
            } catch {
            }
            txtRemark.Text = remark;

            // Rows are not re-measured as each cell is filled; the grid keeps this mode after the
            // method ends.
            grdDetail.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.None;
            grdDetail.Rows.Clear();
            // Each cac:OrderLine becomes one grid row; r follows the index of the row just added,
            // which starts at 0 because the grid was cleared.
            System.Xml.XmlNodeList dtllist = invnode.SelectNodes("cac:OrderLine", namespaceManager);
            int r = 0;
            foreach (System.Xml.XmlNode dtlnode in dtllist) {
                // Adding a row raises grdDetail_RowsAdded, which copies defaults from the row
                // above unless FormDisplay is Yes.
                grdDetail.Rows.Add();
                try {
                    // The line's own ID is shown as the serial number; nothing checks it for
                    // uniqueness.
                    grdDetail.Rows[r].Cells["DetailSN"].Value = dtlnode.SelectNodes("cac:LineItem/cbc:ID", namespaceManager)[0].InnerText;
                } catch {
                }
                // Every order line gets the same item code from NorsaVexPeppol.getItemCode(), whatever
                // the line holds; the order's own item name goes into DetailDescription.
                JALRABEXCombobox.SetSelectedValue((JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxCell)grdDetail.Rows[r].Cells["DetailItem"], NorsaVexPeppol.getItemCode());
                try {
                    grdDetail.Rows[r].Cells["DetailDescription"].Value = dtlnode.SelectNodes("cac:LineItem/cac:Item/cbc:Name", namespaceManager)[0].InnerText;
                } catch {
                }
                try {
                    // Quantity and price are copied as raw text, without the grid's number
                    // formatting or any recalculation.
                    grdDetail.Rows[r].Cells["DetailQty"].Value = dtlnode.SelectNodes("cac:LineItem/cbc:Quantity", namespaceManager)[0].InnerText;
                } catch {
                }
                try {
                    // The UOM is the unitCode attribute of the same Quantity element; a quantity
                    // without that attribute leaves UOM empty.
                    grdDetail.Rows[r].Cells["DetailUOM"].Value = dtlnode.SelectNodes("cac:LineItem/cbc:Quantity", namespaceManager)[0].Attributes["unitCode"].Value;
                } catch {
                }
                try {
                    grdDetail.Rows[r].Cells["DetailPrice"].Value = dtlnode.SelectNodes("cac:LineItem/cac:Price/cbc:PriceAmount", namespaceManager)[0].InnerText;
                } catch {
                }
                // Each requested-delivery part is added when present. Start Date is written
                // without a leading newline but the later parts have one, so with no start date
                // the text opens with a blank line. Example: start "A" and end "B" only give
                // "Start Date: A", newline, "End Date: B".
                string dtldelivery = "";
                try {
                    dtldelivery = dtldelivery + "Start Date: " + dtlnode.SelectNodes("cac:LineItem/cac:Delivery/cac:RequestedDeliveryPeriod/cbc:StartDate", namespaceManager)[0].InnerText;
                } catch {}
                try {
                    dtldelivery = dtldelivery + Environment.NewLine + "Start Time: " + dtlnode.SelectNodes("cac:LineItem/cac:Delivery/cac:RequestedDeliveryPeriod/cbc:StartTime", namespaceManager)[0].InnerText;
                } catch { }
                try {
                    dtldelivery = dtldelivery + Environment.NewLine + "End Date: " + dtlnode.SelectNodes("cac:LineItem/cac:Delivery/cac:RequestedDeliveryPeriod/cbc:EndDate", namespaceManager)[0].InnerText;
                } catch { }
                try {
                    dtldelivery = dtldelivery + Environment.NewLine + "End Time: " + dtlnode.SelectNodes("cac:LineItem/cac:Delivery/cac:RequestedDeliveryPeriod/cbc:EndTime", namespaceManager)[0].InnerText;
                } catch { }
                // Always written, so a line with no delivery period gets an empty cell.
                grdDetail.Rows[r].Cells["DetailDelivery"].Value = dtldelivery;
                try {
                    // The line-level Note goes to the column headed "Note".
                    grdDetail.Rows[r].Cells["DetailRemark"].Value = dtlnode.SelectNodes("cbc:Note", namespaceManager)[0].InnerText;
                } catch {
                }
                r++;
            }

            // The menu is refreshed once all fields are filled; true tells the caller the order
            // was shown.
            CurrentApp.fMain.RefreshMainMenu();
            return true;
        }
        #endregion

        #region fillCombobox
        /// <summary>
        /// With sType "" every list is loaded. The other keys reload one list: BP, PayTerm and
        /// Currency read the selected code, reload, and select the same code again, so a refreshed
        /// list keeps the user's choice. Chart and Item reload grid-column lists, which hold no
        /// single selection. Unknown keys do nothing.
        /// </summary>
        public override void fillCombobox(string sType)
        {
            string selectedValue;
            switch (sType) {
                case "":
                    JALRABEXLoadCombo.loadCboBP(this, cboBP, "C");
                    JALRABEXLoadCombo.loadCboPayTerm(this, cboTerm);
                    JALRABEXLoadCombo.loadCboCurrency(this, cboCurrency);
                    // The account column lists only the chart selected by the "StdExcludeBank"
                    // filter.
                    JALRABEXLoadCombo.loadCboChart(this, (JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxColumn)grdDetail.Columns["DetailAccount"], "StdExcludeBank");
                    JALRABEXLoadCombo.loadCboItem(this, (JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxColumn)grdDetail.Columns["DetailItem"]);
                    break;
                case "BP":
                    if (cboBP.SelectedIndex != -1) {
                        selectedValue = JALRABEXCombobox.GetSelectedValueString(cboBP);
                        JALRABEXLoadCombo.loadCboBP(this, cboBP, "C");
                        JALRABEXCombobox.SetSelectedValue(cboBP, selectedValue);
                    }
                    else {
                        JALRABEXLoadCombo.loadCboBP(this, cboBP, "C");
                    }
                    break;
                case "PayTerm":
                    if (cboTerm.SelectedIndex != -1) {
                        selectedValue = JALRABEXCombobox.GetSelectedValueString(cboTerm);
                        JALRABEXLoadCombo.loadCboPayTerm(this, cboTerm);
                        JALRABEXCombobox.SetSelectedValue(cboTerm, selectedValue);
                    }
                    else {
                        JALRABEXLoadCombo.loadCboPayTerm(this, cboTerm);
                    }
                    break;
                case "Currency":
                    if (cboCurrency.SelectedIndex != -1) {
                        selectedValue = JALRABEXCombobox.GetSelectedValueString(cboCurrency);
                        JALRABEXLoadCombo.loadCboCurrency(this, cboCurrency);
                        JALRABEXCombobox.SetSelectedValue(cboCurrency, selectedValue);
                    }
                    else {
                        JALRABEXLoadCombo.loadCboCurrency(this, cboCurrency);
                    }
                    break;
                case "Chart":
                    JALRABEXLoadCombo.loadCboChart(this, (JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxColumn)grdDetail.Columns["DetailAccount"], "StdExcludeBank");
                    break;
                case "Item":
                    JALRABEXLoadCombo.loadCboItem(this, (JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxColumn)grdDetail.Columns["DetailItem"]);
                    break;
            }
        }
        #endregion

        #region FormValidate
        /// <summary>
        /// No field checks are made before saving.
        /// </summary>
        protected override bool FormValidate()
        {
            return true;
        }
        #endregion

        #region FormMoveToDataClass
        /// <summary>
        /// Nothing is copied from the controls into BLdocu here.
        /// </summary>
        protected override void FormMoveToDataClass()
        {
        }
        #endregion

        /// <summary>
        /// After the base class works out RunName, the number box shows it only while adding, so an
        /// existing order's number is never replaced.
        /// </summary>
        protected override void changeRunNumName()
        {
            base.changeRunNumName();
            if (FormState == FormStateEnum.Adding)
                txtNum.Text = RunName;
        }

        #region Events
        #region Detail Events
        /// <summary>
        /// Marks the form changed only for edits made while FormDisplay is No;
        /// grdDetail_CellEndEdit does nothing unless this flag is Yes.
        /// </summary>
        private void grdDetail_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (FormDisplay == FormDisplayEnum.Yes)
                return;

            FormValueChange = FormValueChangeEnum.Yes;
        }

        /// <summary>
        /// Recalculates a row after the user finishes editing a cell that actually changed.
        /// FormDisplay is Yes during the work, so values written by the helpers do not mark the
        /// form changed again through grdDetail_CellValueChanged. Every branch that touches price
        /// or amounts runs in the same order: price, then calculateDetailA, then calculateDetailL;
        /// the "DetailLAmt"/"DetailLGst" branch instead runs calculateDetailLManual then
        /// calculateDetailABack.
        /// </summary>
        private void grdDetail_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            if (FormDisplay == FormDisplayEnum.Yes || FormValueChange == FormValueChangeEnum.No)
                return;

            // An edit in the new-row placeholder is committed as dirty so the row becomes a real
            // one.
            if (grdDetail.Rows[e.RowIndex].IsNewRow)
                grdDetail.NotifyCurrentCellDirty(true);

            string bpcode = JALRABEXCombobox.GetSelectedValueString(cboBP) ?? "";
            string currency = JALRABEXCombobox.GetSelectedValueString(cboCurrency);
            // The rate is read from the text box at the moment of the edit.
            decimal exch = JALRABEXConvert.ToDecimal(txtExchange.Text);

            string colname = grdDetail.Columns[e.ColumnIndex].Name;
            FormDisplay = FormDisplayEnum.Yes;
            switch (colname) {
                // A new item triggers the full chain: validation, remark, price, amounts, account
                // read-only state and the stock figures; the UOM code is cleared because it
                // belongs to the previous item.
                case "DetailItem":
                    JALRABEXUtility.validateDetailRow(grdDetail.Rows[e.RowIndex], colname);
                    setGridRowRemark(grdDetail.Rows[e.RowIndex]);
                    JALRABEXUtility.calculateDetailPrice(grdDetail.Rows[e.RowIndex], currency);
                    JALRABEXUtility.calculateDetailA(grdDetail.Rows[e.RowIndex], currency, exch, dtpDate.Value);
                    JALRABEXUtility.calculateDetailL(grdDetail.Rows[e.RowIndex], currency, dtpDate.Value);
                    JALRABEXUtility.setGrdChartCellReadOnly(grdDetail.Rows[e.RowIndex].Cells["DetailItem"], grdDetail.Rows[e.RowIndex].Cells["DetailAccount"], false);
                    JALRABEXUtility.checkStockQuantity(grdDetail.Rows[e.RowIndex]);
                    JALRABEXUtility.calculateStockCost(grdDetail.Rows[e.RowIndex]);
                    JALRABEXUtility.calculateStockMargin(grdDetail.Rows[e.RowIndex]);
                    grdDetail.Rows[e.RowIndex].Cells["DetailCost"].Tag = null;
                    grdDetail.Rows[e.RowIndex].Cells["DetailUOMCode"].Value = null;
                    break;

                // The quantity is reformatted first so the price and amount helpers read the
                // formatted value.
                case "DetailQty":
                    JALRABEXUtility.formatDetailQtyCell(grdDetail.Rows[e.RowIndex]);
                    JALRABEXUtility.calculateDetailPrice(grdDetail.Rows[e.RowIndex], currency);
                    JALRABEXUtility.calculateDetailA(grdDetail.Rows[e.RowIndex], currency, exch, dtpDate.Value);
                    JALRABEXUtility.calculateDetailL(grdDetail.Rows[e.RowIndex], currency, dtpDate.Value);
                    JALRABEXUtility.checkStockQuantity(grdDetail.Rows[e.RowIndex]);
                    JALRABEXUtility.calculateStockCost(grdDetail.Rows[e.RowIndex]);
                    JALRABEXUtility.calculateStockMargin(grdDetail.Rows[e.RowIndex]);
                    grdDetail.Rows[e.RowIndex].Cells["DetailCost"].Tag = null;
                    break;

                case "DetailPrice":
                    JALRABEXUtility.formatDetailCell(grdDetail.Rows[e.RowIndex].Cells[colname]);
                    JALRABEXUtility.calculateDetailPrice(grdDetail.Rows[e.RowIndex], currency);
                    JALRABEXUtility.calculateDetailA(grdDetail.Rows[e.RowIndex], currency, exch, dtpDate.Value);
                    JALRABEXUtility.calculateDetailL(grdDetail.Rows[e.RowIndex], currency, dtpDate.Value);
                    JALRABEXUtility.calculateStockMargin(grdDetail.Rows[e.RowIndex]);
                    break;

                // A changed total price skips calculateDetailPrice and only recomputes the amounts
                // and margin from it.
                case "DetailTPrice":
                    JALRABEXUtility.formatDetailCell(grdDetail.Rows[e.RowIndex].Cells[colname], currency);
                    JALRABEXUtility.calculateDetailA(grdDetail.Rows[e.RowIndex], currency, exch, dtpDate.Value);
                    JALRABEXUtility.calculateDetailL(grdDetail.Rows[e.RowIndex], currency, dtpDate.Value);
                    JALRABEXUtility.calculateStockMargin(grdDetail.Rows[e.RowIndex]);
                    break;

                // Discount percent is shown with two decimals, e.g. 5 becomes "5.00".
                case "DetailDiscPct":
                    JALRABEXUtility.formatDetailCell(grdDetail.Rows[e.RowIndex].Cells[colname], 2, "#,##0.00");
                    JALRABEXUtility.calculateDetailA(grdDetail.Rows[e.RowIndex], currency, exch, dtpDate.Value);
                    JALRABEXUtility.calculateDetailL(grdDetail.Rows[e.RowIndex], currency, dtpDate.Value);
                    JALRABEXUtility.calculateStockMargin(grdDetail.Rows[e.RowIndex]);
                    break;

                case "DetailDiscAmt":
                    JALRABEXUtility.formatDetailCell(grdDetail.Rows[e.RowIndex].Cells[colname], currency);
                    JALRABEXUtility.calculateDetailA(grdDetail.Rows[e.RowIndex], currency, exch, dtpDate.Value);
                    JALRABEXUtility.calculateDetailL(grdDetail.Rows[e.RowIndex], currency, dtpDate.Value);
                    JALRABEXUtility.calculateStockMargin(grdDetail.Rows[e.RowIndex]);
                    break;

                case "DetailTax":
                    JALRABEXUtility.validateDetailRow(grdDetail.Rows[e.RowIndex], colname);
                    JALRABEXUtility.calculateDetailA(grdDetail.Rows[e.RowIndex], currency, exch, dtpDate.Value);
                    JALRABEXUtility.calculateDetailL(grdDetail.Rows[e.RowIndex], currency, dtpDate.Value);
                    break;

                case "DetailTGst":
                    JALRABEXUtility.formatDetailCell(grdDetail.Rows[e.RowIndex].Cells[colname], currency);
                    JALRABEXUtility.calculateDetailA(grdDetail.Rows[e.RowIndex], currency, exch, dtpDate.Value);
                    JALRABEXUtility.calculateDetailL(grdDetail.Rows[e.RowIndex], currency, dtpDate.Value);
                    break;

                case "DetailLAmt":
                case "DetailLGst":
                    // These two amounts are formatted in the company's GST currency, not the
                    // document currency.
                    JALRABEXUtility.formatDetailCell(grdDetail.Rows[e.RowIndex].Cells[colname], CurrentAccess.sCompanyGstCurrency);
                    JALRABEXUtility.calculateDetailLManual(grdDetail.Rows[e.RowIndex]);
                    JALRABEXUtility.calculateDetailABack(grdDetail.Rows[e.RowIndex]);
                    break;

                // Warehouse and location change stock availability, so quantity and margin are
                // checked again.
                case "DetailWarehouse":
                case "DetailLocation":
                    JALRABEXUtility.validateDetailRow(grdDetail.Rows[e.RowIndex], colname);
                    JALRABEXUtility.checkStockQuantity(grdDetail.Rows[e.RowIndex]);
                    JALRABEXUtility.calculateStockMargin(grdDetail.Rows[e.RowIndex]);
                    grdDetail.Rows[e.RowIndex].Cells["DetailCost"].Tag = null;
                    break;

                case "DetailJob":
                    JALRABEXUtility.validateDetailRow(grdDetail.Rows[e.RowIndex], colname);
                    break;

                case "DetailLot":
                    // Lot numbers are trimmed, so " L01 " is stored as "L01".
                    grdDetail.Rows[e.RowIndex].Cells["DetailLot"].Value = (grdDetail.Rows[e.RowIndex].Cells["DetailLot"].Value + "").Trim();
                    // As after item, quantity and warehouse changes, the cost cell's Tag is reset
                    // to null.
                    grdDetail.Rows[e.RowIndex].Cells["DetailCost"].Tag = null;
                    break;
            }
            // Read-only state of the tax cells is re-evaluated after any column edit.
            JALRABEXUtility.setGrdTaxCellReadOnly(grdDetail.Rows[e.RowIndex].Cells["DetailTax"], grdDetail.Rows[e.RowIndex].Cells["DetailTGst"]);
            // Both flags go back to No, ready for the next user edit.
            FormValueChange = FormValueChangeEnum.No;
            FormDisplay = FormDisplayEnum.No;
        }

        /// <summary>
        /// Read-only cells are skipped.
        /// </summary>
        private void grdDetail_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (((DataGridView)sender).Rows[e.RowIndex].Cells[e.ColumnIndex].ReadOnly)
                return;

            DataGridViewColumn gridColumn = grdDetail.Columns[e.ColumnIndex];

            switch (gridColumn.Name) {
                case "DetailLocation":
                    // Before a location is chosen, the location column's list is reloaded for the
                    // warehouse picked in this row, or for "" when none is picked.
                    JALRABEXLoadCombo.loadCboWarehouseLocation(this, (JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxColumn)grdDetail.Columns["DetailLocation"], 
                        JALRABEXCombobox.GetSelectedValueString((JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxCell)grdDetail.Rows[e.RowIndex].Cells["DetailWarehouse"]) ?? "");
                    break;
                case "DetailDescription":
                    frmTextEditor rmkForm = new frmTextEditor(grdDetail.Rows[e.RowIndex].Cells[e.ColumnIndex].Value + "");
                    rmkForm.Size = new Size(gridColumn.Width, 200);
                    break;
            }
        }

        private void grdDetail_CellLeave(object sender, DataGridViewCellEventArgs e)
        {
        }

        /// <summary>
        /// Gives a row that was added while FormDisplay is No defaults from an earlier row.
        /// getRowsToCopy returns the new row's index and a source row, with a negative source when
        /// there is nothing to copy. Job, warehouse and location are copied first; for a
        /// GST-registered company the tax is the system default, else the source row's tax, else
        /// the customer's default tax. Example: DefaultTax "" and a row above with tax "SR" give
        /// "SR". The remark is copied after the read-only states are set.
        /// </summary>
        private void grdDetail_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            if (FormDisplay == FormDisplayEnum.Yes)
                return;

            int NewRow = 0, RowToCopy = 0;
            JALRABEXUtility.getRowsToCopy(grdDetail, e.RowIndex, out NewRow, out RowToCopy);
            if (RowToCopy >= 0)
                JALRABEXUtility.CopyGrdCell(grdDetail.Rows[NewRow], grdDetail.Rows[RowToCopy], new string[] { "DetailJob", "DetailWarehouse", "DetailLocation" });

            if (CurrentAccess.isCompanyGstRegistered) {
                string tax = CurrentAccess.drSystemDefault["DefaultTax"] + "";
                if (tax == "") {
                    if (RowToCopy >= 0)
                        tax = JALRABEXCombobox.GetSelectedValueString((JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxCell)grdDetail.Rows[RowToCopy].Cells["DetailTax"]);
                    else
                        tax = JALRABEXUtility.getBPTax(JALRABEXCombobox.GetSelectedValueString(cboBP), "C");
                }
                JALRABEXCombobox.SetSelectedValue((JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxCell)grdDetail.Rows[NewRow].Cells["DetailTax"], tax);
            }
            JALRABEXUtility.setGrdTaxCellReadOnly(grdDetail.Rows[NewRow].Cells["DetailTax"], grdDetail.Rows[NewRow].Cells["DetailTGst"]);
            JALRABEXUtility.setGrdChartCellReadOnly(grdDetail.Rows[NewRow].Cells["DetailItem"], grdDetail.Rows[NewRow].Cells["DetailAccount"], false);
            if (RowToCopy >= 0)
                JALRABEXUtility.CopyGrdCell(grdDetail.Rows[NewRow], grdDetail.Rows[RowToCopy], new string[] { "DetailRemark" });
        }

        private void grdDetail_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
        {

        }

        /// <summary>
        /// Grid-control hook: the insert itself is done by ccDataGridView.
        /// </summary>
        public void GridInsertLine()
        {
            grdDetail.InsertLine();
        }

        public void GridDeleteLine()
        {
            grdDetail.DeleteLine();
        }

        public void updateGrid()
        {
        }

        /// <summary>
        /// Lets the user pick another item or lot for the current row. Rows imported from a DO are
        /// refused with a message. The dialog starts on the current item only if it is an inventory
        /// item, and allows several picks only for rows from a QO. A cancelled dialog or empty pick
        /// changes nothing.
        /// </summary>
        public void updateGridItem()
        {
            if (grdDetail.CurrentCell == null)
                return;

            DataGridViewRow curRow = grdDetail.CurrentCell.OwningRow;
            if (curRow.Cells["DetailRefDocu"].Value + "" == "DO") {
                JALRABEXMessageBox.Show("Access Denied. No modification is allow for imported documents", this.DisplayString);
                return;
            }

            string itemcode = JALRABEXCombobox.GetSelectedValueString((JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxCell)curRow.Cells["DetailItem"]);
            if (!JALRABEXUtility.isItemInventory(itemcode))
                itemcode = "";
            bool onlyone = true;
            if (curRow.Cells["DetailRefDocu"].Value + "" == "QO")
                onlyone = false;
            frmItemDialog itemForm = new frmItemDialog(itemcode, onlyone);
            if (itemForm.ShowDialog() == DialogResult.Cancel)
                return;
            if (itemForm.sItem == "")
                return;

            string newitem = itemForm.sItem;
            string lot = itemForm.sLot;
            string warehouse = itemForm.sWarehouse;
            string location = itemForm.sLocation;

            // Same item: only lot, warehouse and location change, so the price is left alone. A
            // different item is validated and repriced through the usual price, then
            // calculateDetailA, then calculateDetailL chain.
            if (itemcode == newitem) {
                curRow.Cells["DetailLot"].Value = lot;
                JALRABEXCombobox.SetSelectedValue((JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxCell)curRow.Cells["DetailWarehouse"], warehouse);
                JALRABEXCombobox.SetSelectedValue((JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxCell)curRow.Cells["DetailLocation"], location, JALRABEXLoadCombo.getCboWHLocText(warehouse, location));
            }
            else {
                JALRABEXCombobox.SetSelectedValue((JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxCell)curRow.Cells["DetailItem"], newitem);
                curRow.Cells["DetailLot"].Value = lot;
                JALRABEXCombobox.SetSelectedValue((JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxCell)curRow.Cells["DetailWarehouse"], warehouse);
                JALRABEXCombobox.SetSelectedValue((JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxCell)curRow.Cells["DetailLocation"], location, JALRABEXLoadCombo.getCboWHLocText(warehouse, location));
                string bpcode = JALRABEXCombobox.GetSelectedValueString(cboBP) ?? "";
                string currency = JALRABEXCombobox.GetSelectedValueString(cboCurrency);
                decimal exch = JALRABEXConvert.ToDecimal(txtExchange.Text);
                JALRABEXUtility.validateDetailRow(curRow, "DetailItem");
                setGridRowRemark(curRow);
                JALRABEXUtility.calculateDetailPrice(curRow, currency);
                JALRABEXUtility.calculateDetailA(curRow, currency, exch, dtpDate.Value);
                JALRABEXUtility.calculateDetailL(curRow, currency, dtpDate.Value);
            }
        }

        /// <summary>
        /// Lets the user pick a price for the current row from frmPriceDialog. It needs a current
        /// cell, a customer, a currency and a non-remark item. A price in another currency is
        /// converted at the document date using both exchange rates.
        /// </summary>
        public void updateGridPrice()
        {
            if (grdDetail.CurrentCell == null)
                return;
            if (cboBP.SelectedIndex == -1 || cboCurrency.SelectedIndex == -1)
                return;
            DataGridViewRow curRow = grdDetail.CurrentCell.OwningRow;
            string itemcode = JALRABEXCombobox.GetSelectedValueString((JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxCell)curRow.Cells["DetailItem"]);
            if (itemcode == "")
                return;
            if (JALRABEXUtility.isItemRemark(itemcode))
                return;
            string bpcode = JALRABEXCombobox.GetSelectedValueString(cboBP);
            string currency = JALRABEXCombobox.GetSelectedValueString(cboCurrency);
            decimal exch = JALRABEXConvert.ToDecimal(txtExchange.Text);

            frmPriceDialog priceForm = new frmPriceDialog(itemcode, bpcode, "EO", currency);
            if (priceForm.ShowDialog() == DialogResult.Cancel)
                return;
            if (priceForm.sCurrency == "")
                return;

            decimal price = priceForm.nPrice;
            if (currency != priceForm.sCurrency)
                price = JALRABEXUtility.convertAmountFromCurrencyToCurrency(dtpDate.Value, priceForm.sCurrency, priceForm.nExch, currency, exch, price);
            // The format keeps two to six decimals: 12.5 becomes "12.50" and 1.2345678 becomes
            // "1.234568".
            curRow.Cells["DetailPrice"].Value = price.ToString("#,##0.00####");
            JALRABEXUtility.formatDetailCell(curRow.Cells["DetailPrice"]);
            JALRABEXUtility.calculateDetailPrice(curRow, currency);
            JALRABEXUtility.calculateDetailA(curRow, currency, exch, dtpDate.Value);
            JALRABEXUtility.calculateDetailL(curRow, currency, dtpDate.Value);
        }

        public void moveUpGridRow()
        {
            grdDetail.moveRowUp();
        }

        public void moveDownGridRow()
        {
            grdDetail.moveRowDown();
        }

        /// <summary>
        /// Recalculates one row with the form's current currency and rate: price first, then
        /// calculateDetailA, then calculateDetailL.
        /// </summary>
        public void RecalculateDetailRow(DataGridViewRow dr)
        {
            string currency = JALRABEXCombobox.GetSelectedValueString(cboCurrency);
            decimal exch = JALRABEXConvert.ToDecimal(txtExchange.Text);

            JALRABEXUtility.calculateDetailPrice(dr, currency);
            JALRABEXUtility.calculateDetailA(dr, currency, exch, dtpDate.Value);
            JALRABEXUtility.calculateDetailL(dr, currency, dtpDate.Value);
        }
        #endregion

        #region Control Events
        /// <summary>
        /// Recalculates line prices only after the user agrees, and only when the grid has more
        /// than its one empty placeholder row. The placeholder itself is skipped.
        /// </summary>
        private void chkInclusive_Click(object sender, EventArgs e)
        {
            if (grdDetail.RowCount > 1) {
                if (!JALRABEXMessageBox.MsgboxYesNo("System Re-calculate GST?", "RE-CALCULATE"))
                    return;
            }
            else
                return;

            string currency = JALRABEXCombobox.GetSelectedValueString(cboCurrency);
            foreach (DataGridViewRow dr in grdDetail.Rows) {
                if (dr.IsNewRow)
                    continue;
                JALRABEXUtility.calculateDetailPrice(dr, currency);
            }
        }

        /// <summary>
        /// Loads the delivery locations for the chosen customer every time, even while the form is
        /// being displayed, so the address list always matches the customer. Default location,
        /// payment terms and the customer-information panel are applied only for a user change.
        /// With no customer, bpcode stays "" and its terms are looked up with that value.
        /// </summary>
        private void cboBP_SelectedIndexChanged(object sender, EventArgs e)
        {
            string bpcode = "";
            if (cboBP.SelectedIndex == -1) {
                JALRABEXLoadCombo.loadCboBPLocation(cboAddress, "");
            }
            else {
                bpcode = JALRABEXCombobox.GetSelectedValueString(cboBP);
                JALRABEXLoadCombo.loadCboBPLocation(cboAddress, bpcode);
                ucDocuProperties.refreshAddress(bpcode);
            }

            if (FormDisplay == FormDisplayEnum.Yes)
                return;
            if (cboBP.SelectedIndex != -1) {
                JALRABEXUtility.getBPDefaultLocation(cboAddress, bpcode, true);
                ucDocuProperties.sAddr = JALRABEXCombobox.GetSelectedValueString(cboAddress);
            }
            JALRABEXCombobox.SetSelectedValue(cboTerm, JALRABEXUtility.getBPTerms(bpcode, "C"));
            if (chkBPInfo.Checked)
                showBPInfo(JALRABEXCombobox.GetSelectedValueString(cboBP), "EO", BLdocu.sEONum);
            else
                closeBPInfo();
        }

        private void cboMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (FormDisplay == FormDisplayEnum.Yes)
                return;
        }

        /// <summary>
        /// For a user change, the term name and due date are worked out from the chosen term and
        /// the document date.
        /// </summary>
        private void cboTerm_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (FormDisplay == FormDisplayEnum.Yes)
                return;
            string payterm = JALRABEXCombobox.GetSelectedValueString(cboTerm);
            txtTerms.Text = JALRABEXUtility.getPayTermName(payterm);
            dtpDue.Value = JALRABEXUtility.getDueDate(dtpDate.Value, payterm);
        }

        /// <summary>
        /// The rate box is enabled only for a foreign currency, and this runs before the
        /// FormDisplay check so displayed orders get the right state too. For a user change the
        /// rate for the document date is fetched, shown with up to six decimals, and every line's
        /// amounts are recalculated.
        /// </summary>
        private void cboCurrency_SelectedIndexChanged(object sender, EventArgs e)
        {
            string selectedcurrency = JALRABEXCombobox.GetSelectedValueString(cboCurrency);
            if (selectedcurrency == CurrentAccess.sCompanyCurrency)
                txtExchange.Enabled = false;
            else
                txtExchange.Enabled = true;

            if (FormDisplay == FormDisplayEnum.Yes || cboCurrency.SelectedIndex == -1)
                return;
            txtExchange.Text = JALRABEXUtility.getExchangeRate(selectedcurrency, dtpDate.Value).ToString("#,##0.######");
            recalcualteDetail();
        }

        /// <summary>
        /// Remembers the rate text on entry so Leave can tell whether it really changed.
        /// </summary>
        private void txtExchange_Enter(object sender, EventArgs e)
        {
            txtExchange.Tag = txtExchange.Text;
        }

        /// <summary>
        /// Compares the two values as numbers, so changing "1" to "1.00" does not recalculate.
        /// </summary>
        private void txtExchange_Leave(object sender, EventArgs e)
        {
            decimal exch1 = JALRABEXConvert.ToDecimal(txtExchange.Tag.ToString());
            decimal exch2 = JALRABEXConvert.ToDecimal(txtExchange.Text.ToString());
            if (exch1 == exch2)
                return;
            recalcualteDetail();
        }

        /// <summary>
        /// Recalculates every real row's amounts for the current currency and rate; the last row
        /// (the new-row placeholder) is skipped. Prices themselves are not recomputed.
        /// </summary>
        private void recalcualteDetail()
        {
            string currency = JALRABEXCombobox.GetSelectedValueString(cboCurrency);
            foreach (DataGridViewRow dr in grdDetail.Rows) {
                if (dr.Index >= grdDetail.RowCount - 1)
                    continue;
                JALRABEXUtility.calculateDetailA(dr, currency, JALRABEXConvert.ToDecimal(txtExchange.Text), dtpDate.Value);
                JALRABEXUtility.calculateDetailL(dr, currency, dtpDate.Value);
            }
        }

        /// <summary>
        /// Returns the source documents the user can import lines from, limited to the current
        /// company, customer and currency. isInclusive is fixed at false, so only tax-exclusive
        /// documents are listed. For DO and contract-QO types, the total line quantity is compared
        /// with the quantity already taken into other orders. Example: a DO with 10 units of which
        /// other orders hold 4 has 6 left and appears under DO1; one with 0 left appears under DO2.
        /// QO lists non-contract quotations and PI lists every non-void invoice.
        /// </summary>
        public JALRABEXListItem[] lstType1_Click(string sType, string sSearch)
        {
            List<JALRABEXListItem> newRec = new List<JALRABEXListItem>();
            string bpcode = JALRABEXCombobox.GetSelectedValueString(cboBP) ?? "";
            string currency = JALRABEXCombobox.GetSelectedValueString(cboCurrency);
            bool isInclusive = false;
            string sqlStmt = "";

            if (sType == "DO1" || sType == "DO2") {
                sqlStmt = "SELECT iDO_id AS ID, sDONum AS Document";
                sqlStmt += Environment.NewLine + "FROM (";
                sqlStmt += Environment.NewLine + "  SELECT iDO_id, p.sDONum, p.sCompanyCode, SUM(nDODtlQty) AS nDOQty";
                sqlStmt += Environment.NewLine + "  FROM jalrabexDO p LEFT OUTER JOIN jalrabexDODtl dtl ON p.sCompanyCode = dtl.sCompanyCode AND p.sDONum = dtl.sDONum";
                sqlStmt += Environment.NewLine + "  WHERE p.sCompanyCode = '" + SqlText(CurrentAccess.sCompanyCode) + "' AND sBPCode = '" + SqlText(bpcode) + "' AND sCurrencyCode = '" + SqlText(currency) + "'";
                // Void documents and those with isPrintLH set are left out.
                sqlStmt += Environment.NewLine + "  AND isDOVoid = 0 AND ISNULL(isPrintLH, 0) = 0 AND isDOInclusive = " + Convert.ToByte(isInclusive);
                // Zero-quantity lines are left out before the quantities are summed.
                sqlStmt += Environment.NewLine + "  AND nDODtlQty <> 0 ";
                if (sSearch != "")
                    sqlStmt += Environment.NewLine + "  AND p.sDONum " + JALRABEXConvert.ToSQLLikeString(sSearch);
                sqlStmt += Environment.NewLine + "  GROUP BY iDO_id, p.sDONum, p.sCompanyCode";
                sqlStmt += Environment.NewLine + ") a";
                sqlStmt += Environment.NewLine + "LEFT OUTER JOIN (";
                // Sums what other orders have already taken from each source number; the current
                // order's own lines are excluded by comparing with BLdocu.sEONum.
                sqlStmt += Environment.NewLine + "  SELECT sCompanyCode, sEODtlRefNum, SUM(nEODtlQty) AS nEOQty";
                sqlStmt += Environment.NewLine + "  FROM jalrabexEODtl";
                sqlStmt += Environment.NewLine + "  WHERE sCompanyCode = '" + SqlText(CurrentAccess.sCompanyCode) + "' AND sEONum <> '" + SqlText(BLdocu.sEONum) + "'";
                sqlStmt += Environment.NewLine + "  GROUP BY sCompanyCode, sEODtlRefNum";
                sqlStmt += Environment.NewLine + ") b ON a.sCompanyCode = b.sCompanyCode AND a.sDONum = b.sEODtlRefNum";
                if (sType == "DO1")
                    sqlStmt += Environment.NewLine + "WHERE ISNULL(nDOQty, 0) - ISNULL(nEOQty, 0) <> 0";
                else
                    sqlStmt += Environment.NewLine + "WHERE ISNULL(nDOQty, 0) - ISNULL(nEOQty, 0) = 0";
                sqlStmt += Environment.NewLine + "ORDER BY sDONum DESC";
            }
            else if (sType == "QO1" || sType == "QO2") {
                sqlStmt = "SELECT iQO_id AS ID, sQONum AS Document";
                sqlStmt += Environment.NewLine + "FROM (";
                sqlStmt += Environment.NewLine + "  SELECT iQO_id, p.sQONum, p.sCompanyCode, SUM(nQODtlQty) AS nQOQty";
                sqlStmt += Environment.NewLine + "  FROM jalrabexQO p";
                sqlStmt += Environment.NewLine + "  LEFT OUTER JOIN jalrabexQODtl dtl ON p.sCompanyCode = dtl.sCompanyCode AND p.sQONum = dtl.sQONum";
                sqlStmt += Environment.NewLine + "  WHERE p.sCompanyCode = '" + SqlText(CurrentAccess.sCompanyCode) + "' AND sBPCode = '" + SqlText(bpcode) + "' AND sCurrencyCode = '" + SqlText(currency) + "'";
                // Only approved, open quotations flagged for invoicing and marked as contracts are
                // offered under QO1 and QO2.
                sqlStmt += Environment.NewLine + "  AND isQOVoid = 0 AND isQOApproved = 1 AND isQOClose = 0 AND isQOInvoice = 1 AND isQOContract = 1";
                sqlStmt += Environment.NewLine + "  AND isQOInclusive = " + Convert.ToByte(isInclusive);
                if (sSearch != "")
                    sqlStmt += Environment.NewLine + "  AND p.sQONum " + JALRABEXConvert.ToSQLLikeString(sSearch);
                sqlStmt += Environment.NewLine + "  GROUP BY iQO_id, p.sQONum, p.sCompanyCode";
                sqlStmt += Environment.NewLine + ") a";
                sqlStmt += Environment.NewLine + "LEFT OUTER JOIN (";
                sqlStmt += Environment.NewLine + "  SELECT sCompanyCode, sEODtlRefNum, SUM(nEODtlQty) AS nEOQty";
                sqlStmt += Environment.NewLine + "  FROM jalrabexEODtl";
                sqlStmt += Environment.NewLine + "  WHERE sCompanyCode = '" + SqlText(CurrentAccess.sCompanyCode) + "' AND sEONum <> '" + SqlText(BLdocu.sEONum) + "'";
                sqlStmt += Environment.NewLine + "  GROUP BY sCompanyCode, sEODtlRefNum";
                sqlStmt += Environment.NewLine + ") b ON a.sCompanyCode = a.sCompanyCode AND a.sQONum = b.sEODtlRefNum";
                if (sType == "QO1")
                    sqlStmt += Environment.NewLine + "WHERE ISNULL(nQOQty, 0) - ISNULL(nEOQty, 0) <> 0";
                else
                    sqlStmt += Environment.NewLine + "WHERE ISNULL(nQOQty, 0) - ISNULL(nEOQty, 0) = 0";
                sqlStmt += Environment.NewLine + "ORDER BY sQONum DESC";
            }
            else if (sType == "QO") {
                sqlStmt = "SELECT iQO_id AS ID, sQONum AS Document";
                sqlStmt += Environment.NewLine + "FROM jalrabexQO";
                sqlStmt += Environment.NewLine + "WHERE sCompanyCode = '" + SqlText(CurrentAccess.sCompanyCode) + "' AND sBPCode = '" + SqlText(bpcode) + "' AND sCurrencyCode = '" + SqlText(currency) + "'";
                // The plain QO type lists non-contract quotations with no outstanding-quantity
                // check.
                sqlStmt += Environment.NewLine + "AND isQOVoid = 0 AND isQOApproved = 1 AND isQOClose = 0 AND isQOInvoice = 1 AND isQOContract = 0";
                sqlStmt += Environment.NewLine + "AND isQOInclusive = " + Convert.ToByte(isInclusive);
                if (sSearch != "")
                    sqlStmt += Environment.NewLine + "AND sQONum " + JALRABEXConvert.ToSQLLikeString(sSearch);
                sqlStmt += Environment.NewLine + "ORDER BY sQONum DESC";
            }
            else if (sType == "PI") {
                sqlStmt = "SELECT iPI_id AS ID, sPINum AS Document";
                sqlStmt += Environment.NewLine + "FROM jalrabexPI";
                sqlStmt += Environment.NewLine + "WHERE sCompanyCode = '" + SqlText(CurrentAccess.sCompanyCode) + "' AND sBPCode = '" + SqlText(bpcode) + "' AND sCurrencyCode = '" + SqlText(currency) + "'";
                sqlStmt += Environment.NewLine + "AND isPIVoid = 0 AND isPIInclusive = " + Convert.ToByte(isInclusive);
                if (sSearch != "")
                    sqlStmt += Environment.NewLine + "AND sPINum " + JALRABEXConvert.ToSQLLikeString(sSearch);
                sqlStmt += Environment.NewLine + "ORDER BY sPINum DESC";
            }

            this.Cursor = Cursors.WaitCursor;
            DataTable dt = JALRABEXUtility.getDataTable(sqlStmt, false);
            // Each result row becomes a list item of id and document number.
            foreach (DataRow dr in dt.Rows)
                newRec.Add(new JALRABEXListItem(JALRABEXConvert.ToInt32(dr["ID"]), string.Concat(dr["Document"])));
            this.Cursor = Cursors.Default;
            return newRec.ToArray();
        }

        public DataTable lstType2_Click(string sType, string sSearch)
        {
            return null;
        }

        /// <summary>
        /// Returns the lines of one source document in the Import* column layout used by
        /// ImportDetail and ImportDetail_Click. Outstanding quantity, total price and discount are
        /// the line's values minus what other orders already hold for the same source number and
        /// line. Remark lines get null reference fields, so they are never checked against
        /// outstanding quantities. The UOM code column is included only when the licence has
        /// multiple UOM, the same condition ImportDetail uses to read it.
        /// </summary>
        public DataTable lstDocu_Click(string sType, int iId)
        {
            string sqlStmt = "";
            if (sType == "DO" || sType == "DO1" || sType == "DO2") {
                sqlStmt = "SELECT sDODtlSN AS ImportSN,";
                sqlStmt += Environment.NewLine + "CASE WHEN isDOItemRemark = 0 THEN 'DO' ELSE NULL END AS ImportRefDocu,";
                sqlStmt += Environment.NewLine + "CASE WHEN isDOItemRemark = 0 THEN p.sDONum ELSE NULL END AS ImportNum,";
                sqlStmt += Environment.NewLine + "CASE WHEN isDOItemRemark = 0 THEN iDODtlLine ELSE NULL END AS ImportLine,";
                sqlStmt += Environment.NewLine + "sItemCode AS ImportItem, sDODtlDescription AS ImportDescription,";
                sqlStmt += Environment.NewLine + "nDODtlQty AS ImportQty, sDODtlUOM AS ImportUOM,";
                if (JALRABEXLicenseClient.LicenseData.hasMultiUOM)
                    sqlStmt += Environment.NewLine + "sUOMCode AS ImportUOMCode,";
                sqlStmt += Environment.NewLine + "nDODtlPrice AS ImportPrice, nDODtlAmount AS ImportTPrice,";
                sqlStmt += Environment.NewLine + "nDODtlDiscPct AS ImportDiscPct, nDODtlDiscAmt AS ImportDiscAmt,";
                sqlStmt += Environment.NewLine + "sTaxCode AS ImportTax, sJobCode AS ImportJob,";
                sqlStmt += Environment.NewLine + "nDODtlQty - ISNULL(nQty, 0) AS ImportOutstandQty,";
                sqlStmt += Environment.NewLine + "nDODtlAmount - ISNULL(nPrice, 0) AS ImportOutstandTPrice,";
                sqlStmt += Environment.NewLine + "nDODtlDiscAmt - ISNULL(nDiscAmt, 0) AS ImportOutstandDiscAmt,";
                sqlStmt += Environment.NewLine + "sStockLot AS ImportLot, sWarehouseCode AS ImportWarehouse, sStockLocation AS ImportLocation,";
                sqlStmt += Environment.NewLine + "isDOItemRemark AS ImportIsRemark, sDODtlRemark AS ImportRemark";
                sqlStmt += Environment.NewLine + "FROM jalrabexDO p";
                sqlStmt += Environment.NewLine + "LEFT OUTER JOIN jalrabexDOdtl dtl1 ON p.sCompanyCode = dtl1.sCompanyCode AND p.sDONum = dtl1.sDONum";
                sqlStmt += Environment.NewLine + "LEFT OUTER JOIN (";
                sqlStmt += Environment.NewLine + "  SELECT sCompanyCode, sEODtlRefNum, iEODtlRefLine, SUM(nEODtlQty) AS nQty, SUM(nEODtlAmount) AS nPrice, SUM(nEODtlDiscAmt) AS nDiscAmt";
                // Only DO-sourced order lines count, and the order being edited is left out so its
                // own lines do not reduce what it may take.
                sqlStmt += Environment.NewLine + "  FROM jalrabexEODtl WHERE sDocuType = 'DO' AND sEONum <> '" + SqlText(BLdocu.sEONum) + "'";
                sqlStmt += Environment.NewLine + "  GROUP BY sCompanyCode, sEODtlRefNum, iEODtlRefLine";
                sqlStmt += Environment.NewLine + ") dtl2";
                sqlStmt += Environment.NewLine + "ON dtl1.sCompanyCode = dtl2.sCompanyCode AND dtl1.sDONum = dtl2.sEODtlRefNum AND dtl1.iDODtlLine = dtl2.iEODtlRefLine";
                sqlStmt += Environment.NewLine + "WHERE iDO_id = " + iId;
                sqlStmt += Environment.NewLine + "ORDER BY iDODtl_id";
            }
            else if (sType == "QO" || sType == "QO1" || sType == "QO2") {
                sqlStmt = "SELECT sQODtlSN AS ImportSN,";
                // Reference fields are filled only for contract quotations, so lines from
                // non-contract quotations are imported as free lines.
                sqlStmt += Environment.NewLine + "CASE WHEN isQOContract = 1 AND isQOItemRemark = 0 THEN 'QO' ELSE NULL END AS ImportRefDocu,";
                sqlStmt += Environment.NewLine + "CASE WHEN isQOContract = 1 AND isQOItemRemark = 0 THEN p.sQONum ELSE NULL END AS ImportNum,";
                sqlStmt += Environment.NewLine + "CASE WHEN isQOContract = 1 AND isQOItemRemark = 0 THEN iQODtlLine ELSE NULL END AS ImportLine,";
                sqlStmt += Environment.NewLine + "sItemCode AS ImportItem, sQODtlDescription AS ImportDescription,";
                sqlStmt += Environment.NewLine + "nQODtlQty AS ImportQty, sQODtlUOM AS ImportUOM,";
                if (JALRABEXLicenseClient.LicenseData.hasMultiUOM)
                    sqlStmt += Environment.NewLine + "sUOMCode AS ImportUOMCode,";
                sqlStmt += Environment.NewLine + "nQODtlPrice AS ImportPrice, nQODtlAmount AS ImportTPrice,";
                sqlStmt += Environment.NewLine + "nQODtlDiscPct AS ImportDiscPct, nQODtlDiscAmt AS ImportDiscAmt,";
                sqlStmt += Environment.NewLine + "sTaxCode AS ImportTax, sJobCode AS ImportJob,";
                sqlStmt += Environment.NewLine + "nQODtlQty - ISNULL(nQty, 0) AS ImportOutstandQty,";
                sqlStmt += Environment.NewLine + "nQODtlAmount - ISNULL(nPrice, 0) AS ImportOutstandTPrice,";
                sqlStmt += Environment.NewLine + "nQODtlDiscAmt - ISNULL(nDiscAmt, 0) AS ImportOutstandDiscAmt,";
                sqlStmt += Environment.NewLine + "NULL AS ImportLot, NULL AS ImportWarehouse, NULL AS ImportLocation,";
                sqlStmt += Environment.NewLine + "isQOItemRemark AS ImportIsRemark, sQODtlRemark AS ImportRemark";
                sqlStmt += Environment.NewLine + "FROM jalrabexQO p";
                sqlStmt += Environment.NewLine + "LEFT OUTER JOIN jalrabexQOdtl dtl1 ON p.sCompanyCode = dtl1.sCompanyCode AND p.sQONum = dtl1.sQONum";
                sqlStmt += Environment.NewLine + "LEFT OUTER JOIN (";
                sqlStmt += Environment.NewLine + "  SELECT sCompanyCode, sEODtlRefNum, iEODtlRefLine, SUM(nEODtlQty) AS nQty, SUM(nEODtlAmount) AS nPrice, SUM(nEODtlDiscAmt) AS nDiscAmt";
                sqlStmt += Environment.NewLine + "  FROM jalrabexEODtl WHERE sDocuType = 'QO' AND sEONum <> '" + SqlText(BLdocu.sEONum) + "'";
                sqlStmt += Environment.NewLine + "  GROUP BY sCompanyCode, sEODtlRefNum, iEODtlRefLine";
                sqlStmt += Environment.NewLine + ") dtl2";
                sqlStmt += Environment.NewLine + "ON dtl1.sCompanyCode = dtl2.sCompanyCode AND dtl1.sQONum = dtl2.sEODtlRefNum AND dtl1.iQODtlLine = dtl2.iEODtlRefLine";
                sqlStmt += Environment.NewLine + "WHERE iQO_id = " + iId;
                sqlStmt += Environment.NewLine + "ORDER BY iQODtl_id";
            }
            else if (sType == "PI") {
                // Invoice lines carry no reference and count their full quantity and amounts as
                // outstanding.
                sqlStmt = "SELECT sPIDtlSN AS ImportSN, NULL AS ImportRefDocu, NULL AS ImportNum, NULL AS ImportLine,";
                sqlStmt += Environment.NewLine + "sItemCode AS ImportItem, sPIDtlDescription AS ImportDescription,";
                sqlStmt += Environment.NewLine + "nPIDtlQty AS ImportQty, sPIDtlUOM AS ImportUOM,";
                if (JALRABEXLicenseClient.LicenseData.hasMultiUOM)
                    sqlStmt += Environment.NewLine + "sUOMCode AS ImportUOMCode,";
                sqlStmt += Environment.NewLine + "nPIDtlPrice AS ImportPrice, nPIDtlAmount AS ImportTPrice,";
                sqlStmt += Environment.NewLine + "nPIDtlDiscPct AS ImportDiscPct, nPIDtlDiscAmt AS ImportDiscAmt,";
                sqlStmt += Environment.NewLine + "sTaxCode AS ImportTax, sJobCode AS ImportJob,";
                sqlStmt += Environment.NewLine + "nPIDtlQty AS ImportOutstandQty,";
                sqlStmt += Environment.NewLine + "nPIDtlAmount AS ImportOutstandTPrice,";
                sqlStmt += Environment.NewLine + "nPIDtlDiscAmt AS ImportOutstandDiscAmt,";
                sqlStmt += Environment.NewLine + "NULL AS ImportLot, NULL AS ImportWarehouse, NULL AS ImportLocation,";
                sqlStmt += Environment.NewLine + "isPIItemRemark AS ImportIsRemark, sPIDtlRemark AS ImportRemark";
                sqlStmt += Environment.NewLine + "FROM jalrabexPI p";
                sqlStmt += Environment.NewLine + "LEFT OUTER JOIN jalrabexPIDtl dtl1 ON p.sCompanyCode = dtl1.sCompanyCode AND p.sPINum = dtl1.sPINum";
                sqlStmt += Environment.NewLine + "WHERE iPI_id = " + iId;
                sqlStmt += Environment.NewLine + "ORDER BY iPIDtl_id";
            }

            this.Cursor = Cursors.WaitCursor;
            DataTable dt = JALRABEXUtility.getDataTable(sqlStmt, false);
            this.Cursor = Cursors.Default;
            return dt;
        }

        /// <summary>
        /// Id 0 means nothing is chosen; otherwise the header is copied without the isImportHeader
        /// check.
        /// </summary>
        public void ImportHeader_Click(string sType, int iId)
        {
            if (iId == 0)
                return;
            ImportHeader(sType, iId, true);
        }

        public void ImportHeader_Click2(string sType, string sNum)
        {
        }

        /// <summary>
        /// Copies header fields from a source document into this form using the stored ImportDtl
        /// mapping for the pair. The mapping key is the source type plus "_EO"; for example "QO1"
        /// gives "QO_EO". Document references, comment and address go to the properties panel;
        /// txtRemark is found by name on the details page; every other target is found by name in
        /// pDocu, combos through SetSelectedValue and others through Text.
        /// </summary>
        private void ImportHeader(string sType, int iId, bool bImport)
        {
            string sImportType = "_EO";
            if (sType == "DO1" || sType == "DO2")
                sImportType = "DO" + sImportType;
            else if (sType == "QO" || sType == "QO1" || sType == "QO2")
                sImportType = "QO" + sImportType;
            else if (sType == "PI")
                sImportType = "PI" + sImportType;

            // When called from a line import, isImportHeader decides from the grid whether the
            // header is copied.
            if (!bImport) {
                if (!JALRABEXUtility.isImportHeader(sImportType, grdDetail))
                    return;
            }

            DataSet dsMain;
            if (sType == "DO1" || sType == "DO2") {
                DO h = new DO(CurrentAccess.cnPublic);
                h.LoadByPK(iId);
                dsMain = h.DataSet;
            }
            else if (sType == "QO" || sType == "QO1" || sType == "QO2") {
                QO h = new QO(CurrentAccess.cnPublic);
                h.LoadByPK(iId);
                dsMain = h.DataSet;
            }
            else if (sType == "PI") {
                PI h = new PI(CurrentAccess.cnPublic);
                h.LoadByPK(iId);
                dsMain = h.DataSet;
            }
            else
                return;
            
            ImportDtl importDtl = new ImportDtl(CurrentAccess.cnPublic);
            importDtl.sCompanyCode = CurrentAccess.sCompanyCode;
            importDtl.sDocuType = sImportType;
            importDtl.WhereFilter = ImportDtlDC.WhereFilters.FK_jalrabexImportDtl_jalrabexImport;
            importDtl.Open(false);
            // Each mapping is tried on its own; a failure shows the source and target names and
            // the loop goes on with the next one.
            while (importDtl.Read())
                try {
                    if (importDtl.sImportFieldTo == "txtDocuRef1" || importDtl.sImportFieldTo == "txtDocuRef2" ||
                        importDtl.sImportFieldTo == "txtDocuRef3" || importDtl.sImportFieldTo == "txtDocuRef4" ||
                        importDtl.sImportFieldTo == "txtDocuRef5" || importDtl.sImportFieldTo == "txtComment" ||
                        importDtl.sImportFieldTo == "cboAddr")
                        ucDocuProperties.ImportHeaderInfo(importDtl.sImportFieldTo,
                                                                   dsMain.Tables[0].Rows[0][importDtl.sImportFieldFrom] + "");
                    else if (importDtl.sImportFieldTo == "txtRemark") {
                        pgDetails.Controls[importDtl.sImportFieldTo].Text = dsMain.Tables[0].Rows[0][importDtl.sImportFieldFrom] + "";
                    }
                    else {
                        if (pDocu.Controls[importDtl.sImportFieldTo] is JALRABEX.Utility.ccComboBox) {
                            if (importDtl.sImportFieldTo == "cboTerm") {
                                // FormDisplay is lowered so that cboTerm_SelectedIndexChanged
                                // fills the term name and due date. It is set back to its previous
                                // value because the detail-import callers hold it at Yes around this call.
                                FormDisplayEnum prevDisplay = FormDisplay;
                                FormDisplay = FormDisplayEnum.No;
                                JALRABEXCombobox.SetSelectedValue((ComboBox)pDocu.Controls[importDtl.sImportFieldTo],
                                                                               dsMain.Tables[0].Rows[0][importDtl.sImportFieldFrom] + "");
                                FormDisplay = prevDisplay;
                            }
                            else
                                JALRABEXCombobox.SetSelectedValue((ComboBox)pDocu.Controls[importDtl.sImportFieldTo],
                                                                               dsMain.Tables[0].Rows[0][importDtl.sImportFieldFrom] + "");
                        }
                        else
                            pDocu.Controls[importDtl.sImportFieldTo].Text = dsMain.Tables[0].Rows[0][importDtl.sImportFieldFrom] + "";
                    }
                }
                catch {
                    JALRABEXMessageBox.Show("Unable to import header info from " + importDtl.sImportFieldFrom + " to " + importDtl.sImportFieldTo);
                }
        }

        /// <summary>
        /// Imports the chosen lines of one document. The first non-empty ImportNum names the
        /// document; if the grid already holds lines from it, the user chooses between
        /// re-importing, which removes those lines first, and stopping.
        /// </summary>
        public void ImportDetails_Click(string sType, int iId, DataGridViewRowCollection drc)
        {
            string docno = "";
            foreach (DataGridViewRow dr in drc) {
                if (dr.Cells["ImportNum"].Value + "" != "")
                    docno = dr.Cells["ImportNum"].Value + "";
                if (docno != "")
                    break;
            }
            if (docno != "") {
                foreach (DataGridViewRow dr in grdDetail.Rows) {
                    if (dr.Cells["DetailRefNum"].Value + "" == docno) {
                        if (JALRABEXMessageBox.MsgboxYesNo(docno + " has already been imported. Do you want to re-import?", "CANCEL"))
                            break;
                        return;
                    }
                }
                // Runs backwards so removing a row does not shift the rows still to be checked.
                for (int i = grdDetail.Rows.Count - 1; i > -1; i--) {
                    DataGridViewRow dr = grdDetail.Rows[i];
                    if (dr.Cells["DetailRefNum"].Value + "" == docno)
                        grdDetail.Rows.Remove(dr);
                }
            }

            // FormDisplay stays Yes while the header and lines are written, so the grid and combo
            // handlers skip their user-edit logic.
            FormDisplay = FormDisplayEnum.Yes;
            ImportHeader(sType, iId, false);
            foreach (DataGridViewRow dr in drc)
                ImportDetail(dr, sType);

            FormDisplay = FormDisplayEnum.No;
        }

        /// <summary>
        /// Checks every chosen line before anything is imported. Lines without a source number are
        /// not checked. A line with no outstanding quantity, or whose source number and line are
        /// already in the grid, stops the whole import with a message.
        /// </summary>
        public void ImportDetail_Click(string sType, int iId, List<DataGridViewRow> drc)
        {
            foreach (DataGridViewRow dr in drc) {
                if (dr.Cells["ImportNum"].Value + "" == "")
                    continue;
                if (JALRABEXConvert.ToDecimal(dr.Cells["ImportOutstandQty"].Value) <= 0) {
                    JALRABEXMessageBox.Show("Unable to import " + dr.Cells["ImportItem"].Value + " from " + dr.Cells["ImportNum"].Value + ". There is no outstanding quantity.");
                    return;
                }
                foreach (DataGridViewRow dr2 in grdDetail.Rows) {
                    if (dr2.Cells["DetailRefLine"].Value + "" == dr.Cells["ImportLine"].Value + "" &&
                        dr2.Cells["DetailRefNum"].Value + "" == dr.Cells["ImportNum"].Value + "") {
                        JALRABEXMessageBox.Show("Unable to import " + dr.Cells["ImportItem"].Value
                                            + " from " + dr.Cells["ImportNum"].Value
                                            + ". Item is already imported.");
                        return;
                    }
                }
            }

            FormDisplay = FormDisplayEnum.Yes;
            ImportHeader(sType, iId, false);
            foreach (DataGridViewRow dr in drc)
                ImportDetail(dr, sType);

            FormDisplay = FormDisplayEnum.No;
        }

        public void btnBatch_Click()
        {
        }

        public void btnDistribution_Click(DataGridViewRowCollection drc)
        {
        }

        /// <summary>
        /// Adds one grid row from an Import* row. Referenced lines with nothing outstanding are
        /// skipped. Quantity, discount amount and total price come from the outstanding values, not
        /// the source line's. Example: a DO line of 10 with 4 already in other orders arrives with
        /// quantity 6. Rows with a source number lock the item, and DO rows also lock lot,
        /// warehouse and location. Amounts are then recalculated, the cells formatted and the
        /// remark set.
        /// </summary>
        public void ImportDetail(DataGridViewRow dr, string sType)
        {
            if (dr.Cells["ImportNum"].Value + "" != "" && JALRABEXConvert.ToDecimal(dr.Cells["ImportOutstandQty"].Value) <= 0)
                return;

            // Adding the row raises grdDetail_RowsAdded; both import callers hold FormDisplay at
            // Yes, so it returns at once.
            int row = grdDetail.Rows.Add();

            grdDetail.Rows[row].Cells["DetailSN"].Value = dr.Cells["ImportSN"].Value;
            JALRABEXCombobox.SetSelectedValue((JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxCell)grdDetail.Rows[row].Cells["DetailItem"], dr.Cells["ImportItem"].Value + "");
            grdDetail.Rows[row].Cells["DetailLot"].Value = dr.Cells["ImportLot"].Value;
            grdDetail.Rows[row].Cells["DetailDescription"].Value = dr.Cells["ImportDescription"].Value;
            grdDetail.Rows[row].Cells["DetailPrice"].Value = dr.Cells["ImportPrice"].Value;
            // The UOM code is read only under the same licence condition that adds the
            // ImportUOMCode column in lstDocu_Click.
            if (JALRABEXLicenseClient.LicenseData.hasMultiUOM)
                grdDetail.Rows[row].Cells["DetailUOMCode"].Value = dr.Cells["ImportUOMCode"].Value;
            grdDetail.Rows[row].Cells["DetailUOM"].Value = dr.Cells["ImportUOM"].Value;
            grdDetail.Rows[row].Cells["DetailDiscPct"].Value = dr.Cells["ImportDiscPct"].Value;
            JALRABEXCombobox.SetSelectedValue((JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxCell)grdDetail.Rows[row].Cells["DetailTax"], dr.Cells["ImportTax"].Value + "");
            JALRABEXCombobox.SetSelectedValue((JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxCell)grdDetail.Rows[row].Cells["DetailJob"], dr.Cells["ImportJob"].Value + "");
            JALRABEXCombobox.SetSelectedValue((JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxCell)grdDetail.Rows[row].Cells["DetailWarehouse"], dr.Cells["ImportWarehouse"].Value + "");
            JALRABEXCombobox.SetSelectedValue((JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxCell)grdDetail.Rows[row].Cells["DetailLocation"], dr.Cells["ImportLocation"].Value + "");

            grdDetail.Rows[row].Cells["DetailRemark"].Value = dr.Cells["ImportRemark"].Value;
            grdDetail.Rows[row].Cells["DetailQty"].Value = dr.Cells["ImportOutstandQty"].Value;
            grdDetail.Rows[row].Cells["DetailDiscAmt"].Value = dr.Cells["ImportOutstandDiscAmt"].Value;
            grdDetail.Rows[row].Cells["DetailTPrice"].Value = dr.Cells["ImportOutstandTPrice"].Value;
            grdDetail.Rows[row].Cells["DetailRefNum"].Value = dr.Cells["ImportNum"].Value;
            grdDetail.Rows[row].Cells["DetailRefLine"].Value = dr.Cells["ImportLine"].Value;
            grdDetail.Rows[row].Cells["DetailRefDocu"].Value = dr.Cells["ImportRefDocu"].Value;
            if (grdDetail.Rows[row].Cells["DetailRefNum"].Value + "" != "") {
                JALRABEXUtility.setGrdCellReadOnly(grdDetail.Rows[row].Cells["DetailItem"], true);
                if (grdDetail.Rows[row].Cells["DetailRefDocu"].Value + "" == "DO") {
                    JALRABEXUtility.setGrdCellReadOnly(grdDetail.Rows[row].Cells["DetailLot"], true);
                    JALRABEXUtility.setGrdCellReadOnly(grdDetail.Rows[row].Cells["DetailWarehouse"], true);
                    JALRABEXUtility.setGrdCellReadOnly(grdDetail.Rows[row].Cells["DetailLocation"], true);
                }
            }

            string currency = JALRABEXCombobox.GetSelectedValueString(cboCurrency);
            decimal exch = JALRABEXConvert.ToDecimal(txtExchange.Text);
            // The amounts are recalculated before the cells are formatted.
            JALRABEXUtility.calculateDetailA(grdDetail.Rows[row], currency, exch, dtpDate.Value);
            JALRABEXUtility.calculateDetailL(grdDetail.Rows[row], currency, dtpDate.Value);
            JALRABEXUtility.formatDetailQtyCell(grdDetail.Rows[row]);
            JALRABEXUtility.formatDetailCell(grdDetail.Rows[row].Cells["DetailPrice"]);
            JALRABEXUtility.formatDetailCell(grdDetail.Rows[row].Cells["DetailTPrice"], currency);
            JALRABEXUtility.formatDetailCell(grdDetail.Rows[row].Cells["DetailDiscPct"], 2, "#,##0.00");
            JALRABEXUtility.formatDetailCell(grdDetail.Rows[row].Cells["DetailDiscAmt"], currency);
            setGridRowRemark(grdDetail.Rows[row]);
        }

        public void Back_Click()
        {
        }
        #endregion

        #region Button Click Events
        #region Navigation
        /// <summary>
        /// Starts a single import with no order number and the header panel shown.
        /// </summary>
        protected override void ItemImportSingle()
        {
            base.ItemImportSingle();
            BLdocu.sEONum = "";

            pDocu.Visible = true;
            dtpDate.Focus();
        }

        protected override void ItemImportStatusUpdate()
        {
        }

        /// <summary>
        /// A new order starts with no number in BLdocu, shows the next running number and closes
        /// the customer-information view.
        /// </summary>
        protected override void ItemNew()
        {
            base.ItemNew();
            BLdocu.sEONum = "";
            txtNum.Text = RunName;

            dtpDate.Focus();
            chkBPInfo.Checked = false;
        }

        /// <summary>
        /// A copy keeps the lines and customer but gets a new number and today's date. The due date
        /// is recomputed from the copied term. Posting, audit and attachment details are cleared,
        /// and the Peppol UUID is cleared so the copy is not tied to the original's network
        /// document.
        /// </summary>
        protected override void ItemCopy()
        {
            base.ItemCopy();
            BLdocu.sEONum = "";
            txtNum.Text = RunName;
            dtpDate.Value = JALRABEXDate.Now();
            string payterm = JALRABEXCombobox.GetSelectedValueString(cboTerm);
            dtpDue.Value = JALRABEXUtility.getDueDate(dtpDate.Value, payterm);
            ucDocuProperties.clearPost();
            ucDocuProperties.ucAuditInfo.fillInfo("", "", "", "");
            ucDocuProperties.ucAttachment.ShowAttachment("", true);
            this.ucPeppol1.ClearUUID();
            dtpDate.Focus();
            chkBPInfo.Checked = false;
        }

        protected override void ItemEdit()
        {
            // The id is saved before the base class switches to edit mode.
            LastId = CurrentId;
            base.ItemEdit();
            dtpDate.Focus();
            chkBPInfo.Checked = false;
        }

        /// <summary>
        /// Loads the record, asks for confirmation, and cancels it through tranCancel inside the
        /// database token. On an exception the token is released, the connection reset and the
        /// message shown; the form's state is left as it was.
        /// </summary>
        protected override void ItemDelete()
        {
            try {
                BLdocu.LoadByPK(CurrentId);
                if (JALRABEXMessageBox.MsgboxYesNo2("Delete this Order?", "Delete")) {
                    JALRABEXDataBaseToken.getDataBaseToken();
                    BLdocu.tranCancel();
                    JALRABEXDataBaseToken.releaseDataBaseToken();
                    LastId = BLdocu.iEO_id;
                    base.ItemDelete();
                }
            }
            catch (Exception ex) {
                JALRABEXDataBaseToken.releaseDataBaseToken();
                BLdocu.resetConnection();
                JALRABEXUtility.ShowMessage(ex.Message, "ItemDelete()");
            }
        }

        /// <summary>
        /// Un-voids the current order after confirmation, using the same token and error handling
        /// as deletion.
        /// </summary>
        protected override void ItemUnVoid()
        {
            try {
                if (JALRABEXMessageBox.MsgboxYesNo("Un-Void this " + DisplayString + "?", "CANCEL")) {
                    JALRABEXDataBaseToken.getDataBaseToken();
                    BLdocu.LoadByPK(CurrentId);
                    BLdocu.tranUnVoid();
                    JALRABEXDataBaseToken.releaseDataBaseToken();
                    LastId = BLdocu.iEO_id;
                    base.ItemDelete();
                }
            }
            catch (Exception ex) {
                JALRABEXDataBaseToken.releaseDataBaseToken();
                BLdocu.resetConnection();
                JALRABEXUtility.ShowMessage(ex.Message, "ItemUnVoid()");
            }
        }
        #endregion

        #region Save/Cancel
        /// <summary>
        /// Inserts under the running number inside the database token; LastId takes the new id for
        /// the base class. A failure releases the token, resets the connection, shows the message
        /// and returns false so the form stays in edit state.
        /// </summary>
        protected override bool ItemInsert()
        {
            try {
                JALRABEXDataBaseToken.getDataBaseToken();
                BLdocu.tranInsert(RunName);
                JALRABEXDataBaseToken.releaseDataBaseToken();
                LastId = BLdocu.iEO_id;
                return base.ItemInsert();
            }
            catch (Exception ex) {
                JALRABEXDataBaseToken.releaseDataBaseToken();
                BLdocu.resetConnection();
                JALRABEXUtility.ShowMessage(ex.Message, "ItemInsert()");
                return false;
            }
        }

        /// <summary>
        /// Updates inside the database token. On a failure whose message contains "[cx001]" the
        /// form is reloaded through FormShow after the message is shown.
        /// </summary>
        protected override bool ItemUpdate()
        {
            try {
                EO oldEO = new EO(CurrentAccess.cnPublic);
                oldEO.LoadByPK(BLdocu.iEO_id);
                JALRABEXDataBaseToken.getDataBaseToken();
                BLdocu.tranUpdate();
                JALRABEXDataBaseToken.releaseDataBaseToken();
                LastId = BLdocu.iEO_id;
                return base.ItemUpdate();
            }
            catch (Exception ex) {
                JALRABEXDataBaseToken.releaseDataBaseToken();
                BLdocu.resetConnection();
                JALRABEXUtility.ShowMessage(ex.Message, "ItemUpdate()");
                if (ex.Message.Contains("[cx001]"))
                    // Refersh form
                    FormShow(JALRABEXFormBase.FormShowTypeEnum.Normal);
                return false;
            }
        }
        #endregion

        #region Menu Navigation
        /// <summary>
        /// This form has no print layout; the user always gets the not-printable message.
        /// </summary>
        protected override void DocuPrint()
        {
            EO eo = new EO(CurrentAccess.cnPublic);
            eo.LoadByPK(CurrentId);
            JALRABEXMessageBox.Show("Unable to print document. Module is not printable.", "Print");
        }

        protected override void OpenGLReport()
        {
            // The GL report is opened for the current order number.
            OpenGLReport(BLdocu.sEONum);
        }
        #endregion
        #endregion
        #endregion

        /// <summary>
        /// Lets the user pick received order content and stores it as a new order. Empty content or
        /// content that JALRABEXPeppol_Order.LoadXML rejects returns false. On success the order is
        /// inserted for the current company, the list is refreshed and an acknowledgement is sent
        /// for the new id.
        /// </summary>
        protected override bool ImportPEPPOL(string sSupplierPEPPOL)
        {
            frmPeppolInvoice frmpeppolinv = new frmPeppolInvoice("OR");
            frmpeppolinv.StartPosition = FormStartPosition.CenterScreen;
            frmpeppolinv.ShowDialog();
            if (frmpeppolinv.sContent == "")
                return false;

            // The form is cleared before the new order is read in.
            this.FormClear();
            EO eo = new EO(CurrentAccess.cnPublic);
            JALRABEXPeppol_Order order = new JALRABEXPeppol_Order();
            bool isok = order.LoadXML(eo, frmpeppolinv.sContent);
            if (!isok)
                return false;

            eo.sCompanyCode = CurrentAccess.sCompanyCode;
            eo.Insert();
            this.LoadTransationGridList();

            // "AB" sends a message acknowledgement for the order just stored, answering the order
            // content that UpdateResponse reads from Tag (as FormShow leaves it).
            this.Tag = frmpeppolinv.sContent;
            UpdateResponse("AB", eo.iEO_id); //message acknowledgement
            return true;
        }

        /// <summary>
        /// Imports grid lines from an Excel file chosen by the user. frmImportDetail maps the file
        /// onto grid column names; on OK the grid can be emptied first. Rows with zero quantity are
        /// skipped when ExcludeZeroQty is set. Each remaining row is copied by column name and then
        /// run through the same chain as an item change in grdDetail_CellEndEdit.
        /// </summary>
        private void btnImportDetail_Click(object sender, EventArgs e)
        {
            string filename = "";
            OpenFileDialog openFile1 = new OpenFileDialog();
            openFile1.Title = "Select File To Import...";
            openFile1.Multiselect = false;
            openFile1.CheckFileExists = true;
            openFile1.CheckPathExists = true;
            openFile1.Filter = "Excel File (*.xls, *.xlsx)|*.xls; *.xlsx";
            openFile1.FilterIndex = 1;
            DialogResult isOpen = openFile1.ShowDialog();
            if (isOpen == DialogResult.OK)
                filename = openFile1.FileName;
            openFile1.Dispose();
            filename.Trim();

            // A cancelled dialog leaves filename empty and nothing happens.
            if (filename == "") 
                return;
            if (!File.Exists(filename)) {
                JALRABEXMessageBox.Show("File not found: " + filename, "File Not Found");
                return;
            }

            // Read once before the loop, so every imported row uses the same customer tax,
            // currency and rate.
            string taxcode = JALRABEXUtility.getBPTax(JALRABEXCombobox.GetSelectedValueString(cboBP), "C");
            string currency = JALRABEXCombobox.GetSelectedValueString(cboCurrency);
            decimal exch = JALRABEXConvert.ToDecimal(txtExchange.Text);

            frmImportDetail frmTemp = new frmImportDetail("EO", filename, grdDetail.Columns);
            isOpen = frmTemp.ShowDialog();
            if (isOpen == DialogResult.OK) {
                if (frmTemp.DeleteExistingDetail)
                    grdDetail.Rows.Clear();
                List<string> columns = new List<string>();
                foreach (DataColumn dc in frmTemp.Data.Columns)
                    columns.Add(dc.ColumnName);

                foreach (DataRow dt in frmTemp.Data.Rows) {
                    if (frmTemp.ExcludeZeroQty && JALRABEXConvert.ToDecimal(dt["DetailQty"]) == 0)
                        continue;

                    int i = grdDetail.Rows.Add();
                    foreach (string col in columns) {
                        // Combo cells are set through SetSelectedValue with the value as text;
                        // other cells take the raw value.
                        if (grdDetail.Rows[i].Cells[col] is JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxCell)
                            JALRABEXCombobox.SetSelectedValue((JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxCell)grdDetail.Rows[i].Cells[col], dt[col] + "");
                        else
                            grdDetail.Rows[i].Cells[col].Value = dt[col];
                    }
                    JALRABEXUtility.formatDetailQtyCell(grdDetail.Rows[i]);
                    JALRABEXUtility.formatDetailCell(grdDetail.Rows[i].Cells["DetailPrice"]);
                    // Set after the column loop, so the customer's default tax replaces any tax
                    // column in the file.
                    JALRABEXCombobox.SetSelectedValue((JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxCell)grdDetail.Rows[i].Cells["DetailTax"], taxcode);
                    JALRABEXUtility.calculateDetailPrice(grdDetail.Rows[i], currency);
                    JALRABEXUtility.calculateDetailA(grdDetail.Rows[i], currency, exch, dtpDate.Value);
                    JALRABEXUtility.calculateDetailL(grdDetail.Rows[i], currency, dtpDate.Value);
                    JALRABEXUtility.setGrdChartCellReadOnly(grdDetail.Rows[i].Cells["DetailItem"], grdDetail.Rows[i].Cells["DetailAccount"], false);
                    JALRABEXUtility.checkStockQuantity(grdDetail.Rows[i]);
                    JALRABEXUtility.calculateStockCost(grdDetail.Rows[i]);
                    JALRABEXUtility.calculateStockMargin(grdDetail.Rows[i]);
                    JALRABEXUtility.setGrdTaxCellReadOnly(grdDetail.Rows[i].Cells["DetailTax"], grdDetail.Rows[i].Cells["DetailTGst"]);
                    grdDetail.Rows[i].Cells["DetailLot"].Value = (grdDetail.Rows[i].Cells["DetailLot"].Value + "").Trim();
                    grdDetail.Rows[i].Cells["DetailCost"].Tag = null;
                }
            }
            frmTemp.Dispose();
        }

        /// <summary>
        /// Makes the text editor of that grid read-only, so cells can be selected but not typed
        /// into.
        /// </summary>
        private void grdTotal_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            if (!(e.Control is TextBox))
                return;
            TextBox t = e.Control as TextBox;
            t.ReadOnly = true;
        }

        /// <summary>
        /// Opens the UOM selector when the user double-clicks a UOM-code cell of a row that has an
        /// item. Header clicks (index -1) are ignored. A chosen code is written to the cell and
        /// setDetailUOM recalculates the row.
        /// </summary>
        private void grdDetail_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex < 0)
                return;
            string itemcode = JALRABEXCombobox.GetSelectedValueString((JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxCell)grdDetail.Rows[e.RowIndex].Cells["DetailItem"]);
            string colname = grdDetail.Columns[e.ColumnIndex].Name;

            if (itemcode == "")
                return;

            if (colname == "DetailUOMCode") {
                frmUOMSelector frm = new frmUOMSelector(itemcode);
                DialogResult dialogResult = frm.ShowDialog();
                if (dialogResult == DialogResult.OK) {
                    grdDetail.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = frm.sUOMCode;
                    setDetailUOM(e.RowIndex);
                }
            }
        }

        /// <summary>
        /// On the UOM-code column, Insert opens the selector and Delete clears the code; both end
        /// in setDetailUOM. Rows without an item are ignored.
        /// </summary>
        private void grdDetail_KeyDown(object sender, KeyEventArgs e)
        {
            if (grdDetail.SelectedCells.Count == 0)
                return;
            int col = grdDetail.SelectedCells[0].ColumnIndex;
            int row = grdDetail.SelectedCells[0].RowIndex;
            string itemcode = JALRABEXCombobox.GetSelectedValueString((JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxCell)grdDetail.Rows[row].Cells["DetailItem"]);
            if (itemcode == "")
                return;
            if (grdDetail.Columns[col].Name == "DetailUOMCode") {
                if (e.KeyData == Keys.Insert) {
                    frmUOMSelector frm = new frmUOMSelector(itemcode);
                    DialogResult dialogResult = frm.ShowDialog();
                    if (dialogResult == DialogResult.OK) {
                        grdDetail.Rows[row].Cells[col].Value = frm.sUOMCode;
                        setDetailUOM(row);
                    }
                }
                else if (e.KeyData == Keys.Delete) {
                    grdDetail.Rows[row].Cells["DetailUOMCode"].Value = "";
                    setDetailUOM(row);
                }
            }
        }

        /// <summary>
        /// Applies the row's UOM code through JALRABEXUtility.setDetailUOM; when that returns false
        /// nothing is recalculated. Otherwise the price is reformatted and the price,
        /// calculateDetailA, calculateDetailL chain runs.
        /// </summary>
        private void setDetailUOM(int row)
        {
            string bpcode = JALRABEXCombobox.GetSelectedValueString(cboBP) ?? "";
            string currency = JALRABEXCombobox.GetSelectedValueString(cboCurrency);
            decimal exch = JALRABEXConvert.ToDecimal(txtExchange.Text);

            bool isOk = JALRABEXUtility.setDetailUOM(grdDetail.Rows[row]);
            if (!isOk)
                return;

            JALRABEXUtility.formatDetailCell(grdDetail.Rows[row].Cells["DetailPrice"]);
            JALRABEXUtility.calculateDetailPrice(grdDetail.Rows[row], currency);
            JALRABEXUtility.calculateDetailA(grdDetail.Rows[row], currency, exch, dtpDate.Value);
            JALRABEXUtility.calculateDetailL(grdDetail.Rows[row], currency, dtpDate.Value);
        }

        /// <summary>
        /// An envelope is printed only when a customer is selected.
        /// </summary>
        protected override void printEnvelope()
        {
            string bpcode = JALRABEXCombobox.GetSelectedValueString(cboBP);
            if (bpcode == "")
                return;
            printEnvelope(bpcode);
        }

        /// <summary>
        /// Remembers the date on entry so Validated can tell whether it changed.
        /// </summary>
        private void dtpDate_Enter(object sender, EventArgs e)
        {
            dtpDate.Tag = dtpDate.Value;
        }

        /// <summary>
        /// The due date is recomputed only when the document date really changed, so a due date
        /// typed by the user survives entering and leaving the date box.
        /// </summary>
        private void dtpDate_Validated(object sender, EventArgs e)
        {
            DateTime dt = JALRABEXConvert.ToDateTime(dtpDate.Tag);
            if (dt != dtpDate.Value)
                dtpDue.Value = JALRABEXUtility.getDueDate(dtpDate.Value, JALRABEXCombobox.GetSelectedValueString(cboTerm));
        }

        /// <summary>
        /// Shows or closes the customer-information view for the selected customer and current
        /// order number.
        /// </summary>
        private void chkBPInfo_CheckedChanged(object sender, EventArgs e)
        {
            if (chkBPInfo.Checked)
                showBPInfo(JALRABEXCombobox.GetSelectedValueString(cboBP), "EO", BLdocu.sEONum);
            else
                closeBPInfo();
        }

        /// <summary>
        /// Shows the order's stored Peppol data in a resizable text editor.
        /// </summary>
        private void btnPeppolOrigin_Click(object sender, EventArgs e)
        {
            frmTextEditor Feditor = new frmTextEditor(BLdocu.sPeppolData, true);
            Feditor.Size = new System.Drawing.Size(400, 200);
            Feditor.FormBorderStyle = FormBorderStyle.Sizable;
            Feditor.ShowDialog();
        }

        /// <summary>
        /// The user picks a response code for this order; OK sends it for the current record.
        /// </summary>
        private void btnUpdateResponse_Click(object sender, EventArgs e)
        {
            frmPeppolResponse frmTemp = new frmPeppolResponse("OR", txtNum.Text, JALRABEXUtility.getBPName(JALRABEXCombobox.GetSelectedValueString(cboBP)));
            if (frmTemp.ShowDialog() == DialogResult.OK)
                UpdateResponse(frmTemp.sCode, this.CurrentId);
        }

        /// <summary>
        /// Sends an order response and records it. The stored order's Peppol data gives the UUID;
        /// CreateXML builds the reply from the XML in Tag and the code and writes it to the
        /// response path; SentDocument sends that file under the UUID. The status is then saved
        /// with the service's reply. Any exception ends in one generic message, leaving the
        /// response box unchanged.
        /// </summary>
        private void UpdateResponse(string code, int currentid)
        {
            JALRABEXPeppol_OrderResponse resp = new JALRABEXPeppol_OrderResponse();
            try {
                EO eo = new EO(CurrentAccess.cnPublic);
                eo.LoadByPK(currentid);

                JALRABEXPeppolCredit peppolCredit = new JALRABEXPeppolCredit();
                peppolCredit.Load();

                string UUID = JALRABEXUtility.getDocumentUUID(eo.sPeppolData);
                // Removes any earlier file at the response path before CreateXML writes there,
                // since SentDocument sends whatever that path holds.
                JALRABEXUtility.DeleteFile(CurrentAccess.sPeppolResponse);
                JALRABEXPeppolSetting jalraBexPeppolSetting = new JALRABEXPeppolSetting();
                jalraBexPeppolSetting.Load();

                NorsaVexDatapost norsaVexDatapost = new NorsaVexDatapost(jalraBexPeppolSetting.ApiKey, jalraBexPeppolSetting.ApiSecret);
                
                resp.CreateXML(CurrentAccess.sPeppolResponse, this.Tag.ToString(), code);
                string s = norsaVexDatapost.SentDocument(NorsaVexDatapostDocumentType.peppolorderresponse, UUID, CurrentAccess.sPeppolResponse);

                // The timestamp is UTC plus eight hours in "yyyy-MM-dd HH:mm:ss" form, stored with
                // the service's reply text.
                JALRABEXPeppolDocu.SaveStatus("OP", eo.sEONum, "OrderResponse", UUID, DateTime.UtcNow.AddHours(8).ToString("yyyy-MM-dd HH:mm:ss"), s);

                string doc = norsaVexDatapost.DownloadDocument(NorsaVexDatapostDocumentType.peppolorderresponse, eo.sEONum, "", true, NorsaVexDatapostNonPeppolState.Include);
                // Only four codes have a label here; any other code blanks the box.
                if (code == "AB")
                    txtResponse.Text = "Message acknowledgement";
                else if (code == "AP")
                    txtResponse.Text = "Accepted";
                else if (code == "RE")
                    txtResponse.Text = "Rejected";
                else if (code == "CA")
                    txtResponse.Text = "Conditionally accepted ";
                else
                    txtResponse.Text = "";
            }
            catch (Exception) {
                JALRABEXMessageBox.Show("Unable to generate file", "Generate PEPPOL File");
            }
        }

        /// <summary>
        /// Shows the response received for an order number. Responses are queried with "type=1" and
        /// the first entry whose referenceNo equals refnum sets the text. A reply that cannot be
        /// parsed is swallowed and the box stays empty.
        /// </summary>
        private void ShowResponse(string refnum)
        {
            txtResponse.Text = "";
            JALRABEXPeppolSetting jalraBexPeppolSetting = new JALRABEXPeppolSetting();
            jalraBexPeppolSetting.Load();

            NorsaVexDatapost norsaVexDatapost = new NorsaVexDatapost(jalraBexPeppolSetting.ApiKey, jalraBexPeppolSetting.ApiSecret);
            string s1 = norsaVexDatapost.QueryDocument(NorsaVexDatapostQueryType.Criteria, NorsaVexDatapostResponseType.JSON, NorsaVexDatapostDocumentType.peppolorderresponse, "type=1");
            try {
                System.Web.Script.Serialization.JavaScriptSerializer serializer = new System.Web.Script.Serialization.JavaScriptSerializer();
                ReceivedInvoice receivedInvoice = (ReceivedInvoice)serializer.Deserialize(s1, typeof(ReceivedInvoice));

                foreach (ReceivedInvoiceInfo info in receivedInvoice.info) {
                    if (info.referenceNo == refnum) {
                        txtResponse.Text = getcodedesc(info.responseCode);
                        break;
                    }
                }
            } catch { }
        }

        /// <summary>
        /// Maps the seven known response codes to labels; any other code gives "".
        /// </summary>
        private string getcodedesc(string code)
        {
            if (code == "AB")
                return "Message acknowledgement";
            else if (code == "AP")
                return "Accepted";
            else if (code == "RE")
                return "Rejected";
            else if (code == "IP")
                return "In process";
            else if (code == "UQ")
                return "Under query";
            else if (code == "CA")
                return "Conditionally accepted";
            else if (code == "PD")
                return "Paid";
            else
                return "";
        }

        #region ItemPrice
        /// <summary>
        /// Holds an item code with its sell and cost prices as text. The prices are formatted once,
        /// in the constructor, with the company currency's decimal format, so later format changes
        /// do not affect an existing instance.
        /// </summary>
        public class ItemPrice
        {
            private string sItem;
            private string sSell;
            private string sCost;

            public string ItemCode { get { return sItem; } }
            public string SellPrice { get { return sSell; } }
            public string CostPrice { get { return sCost; } }

            public ItemPrice(string item, decimal nSell, decimal nCost)
            {
                string format = JALRABEXUtility.getDecimalFormat(CurrentAccess.sCompanyCurrency);
                sItem = item;
                sSell = nSell.ToString(format);
                sCost = nCost.ToString(format);
            }
        }
        #endregion
    }
}
