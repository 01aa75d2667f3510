/*
 * Lets the user pick source documents for an invoice, and only when the type passed in is "IV".
 * Load offers four document kinds and sets default dates. Each Generate click then queries every
 * checked kind for documents of the given partner, currency and inclusive setting that also match
 * the on-screen filters. Results fill a tree of four group nodes with one child per document.
 * Import becomes usable only after a Generate finds rows; Import and Cancel just set DialogResult,
 * and the results are exposed through Docus and GroupSameItem.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace JALRABEX.Utility
{
    public partial class frmDocuImportBatch : ccForm
    {
        /// <summary>
        /// These values are fixed by the constructor. sType decides whether Load and Generate do
        /// anything, and the partner, currency and inclusive flag restrict every query.
        /// </summary>
        private string sType;
        private string sBP;
        private string sCurrency;
        private bool isInclusive;

        /// <summary>
        /// Reports the grouping checkbox state, for reading after the dialog closes.
        /// </summary>
        public bool GroupSameItem
        {
            get { return this.chkGroup.Checked; }
        }
        /// <summary>
        /// Holds four group nodes tagged DO, QOC, QO and PI, each with child nodes whose Tag is the
        /// document ID from its query; the collection is empty until Generate runs.
        /// </summary>
        public TreeNodeCollection Docus
        {
            get { return this.lstView.Nodes; }
        }

        public frmDocuImportBatch(string type, string bp, string currency, bool inclusive)
        {
            InitializeComponent();

            this.sType = type;
            this.sBP = bp;
            this.sCurrency = currency;
            this.isInclusive = inclusive;
        }

        /// <summary>
        /// Doubles single quotes before a value is placed inside a quoted SQL literal; null gives
        /// an empty string.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? "" : value.Replace("'", "''");
        }

        private void frmDocuImportBatch_Load(object sender, EventArgs e)
        {
            // Import starts disabled, so it can only be used after a Generate that found
            // documents.
            this.btnImport.Enabled = false;
            this.dtpFrom.Value = JALRABEXDate.MonthStart();
            this.dtpTo.Value = JALRABEXDate.Now();

            if (this.sType == "IV")
            {
                // DO, QO Contract, QO Invoice, Proforma Invoice
                this.clbType.Items.Add(new JALRABEXListItemString("DO", "Delivery Order"));
                // Order matters here, because Generate looks these items up by index: 0 delivery
                // order, 1 contract quotation, 2 quotation, 3 proforma invoice.
                this.clbType.Items.Add(new JALRABEXListItemString("QO0", "Quotation [Contract]"));
                this.clbType.Items.Add(new JALRABEXListItemString("QO", "Quotation"));
                this.clbType.Items.Add(new JALRABEXListItemString("PI", "Proforma Invoice"));
            }
        }
        private void btnGenerate_Click(object sender, EventArgs e)
        {
            // Set when any checked kind returns at least one row; this flag alone decides whether
            // Import is enabled at the end.
            bool bFound = false;

            if (this.sType == "IV")
            {
                // Clearing first makes each Generate replace the previous result instead of adding
                // to it.
                this.lstView.Nodes.Clear();

                string sSQL;
                DataTable dt;
                TreeNode tn;
                // All four group nodes are created and added even when their kind is unchecked or
                // finds nothing, so the tree always shows the same four groups in this order.
                TreeNode[] tns = new TreeNode[4];
                string sCompany = EscapeSql(CurrentAccess.sCompanyCode);
                tns[0] = new TreeNode("D.O.");
                tns[0].Tag = "DO";
                if (this.clbType.CheckedItems.Contains(this.clbType.Items[0]))
                {
                    // Get D.O. that haven't fully invoice
                    sSQL = "SELECT iDO_id AS ID, a.sDONum AS Document FROM jalrabexDO a";
                    sSQL += Environment.NewLine + "LEFT OUTER JOIN (";
                    sSQL += Environment.NewLine + "  SELECT sCompanyCode, sDONum, SUM(nDODtlQty) AS nQty FROM jalrabexDODtl";
                    sSQL += Environment.NewLine + "  WHERE sCompanyCode = '" + sCompany + "'";
                    sSQL += Environment.NewLine + "  GROUP BY sCompanyCode, sDONum";
                    sSQL += Environment.NewLine + ") b ON a.sCompanyCode = b.sCompanyCode AND a.sDONum = b.sDONum";
                    sSQL += Environment.NewLine + "LEFT OUTER JOIN (";
                    sSQL += Environment.NewLine + "  SELECT sCompanyCode, sIVDtlRefNum, SUM(nIVDtlQty) AS nQty FROM jalrabexIVDtl";
                    sSQL += Environment.NewLine + "  WHERE sCompanyCode = '" + sCompany + "' AND sDocuType = 'DO'";
                    sSQL += Environment.NewLine + "  GROUP BY sCompanyCode, sIVDtlRefNum";
                    sSQL += Environment.NewLine + ") c ON a.sCompanyCode = c.sCompanyCode AND a.sDONum = c.sIVDtlRefNum";
                    // Keeps delivery orders that have detail rows and whose detail quantity
                    // differs from the quantity already on invoice lines referencing them.
                    // Example: 10 delivered and 4 invoiced leaves 6, so the order is listed; 10
                    // invoiced leaves 0, so it is dropped; no invoice lines make ISNULL give 0, so
                    // all 10 count. An order without detail rows has a null b.nQty and is
                    // excluded.
                    sSQL += Environment.NewLine + "WHERE a.sCompanyCode = '" + sCompany + "' AND b.nQty IS NOT NULL AND b.nQty - ISNULL(c.nQty, 0) <> 0";
                    // Convert.ToByte turns the inclusive flag into 1 or 0 for comparison with the
                    // stored flag; voided orders are skipped.
                    sSQL += Environment.NewLine + "AND isDOVoid = 0 AND sBPCode = '" + EscapeSql(this.sBP) + "' AND sCurrencyCode = '" + EscapeSql(this.sCurrency) + "' AND isDOInclusive = " + System.Convert.ToByte(this.isInclusive);
                    // The lower bound is formatted with true and the upper with false, and both
                    // comparisons include their endpoint.
                    sSQL += Environment.NewLine + "AND a.dtDODate >= '" + JALRABEXDate.DateToDBString(this.dtpFrom.Value,true) + "' AND a.dtDODate <= '" + JALRABEXDate.DateToDBString(this.dtpTo.Value, false) + "'";
                    // The document number is always a substring match. The reference is an exact
                    // match only when Precise Match is checked and a substring match otherwise.
                    // Blank boxes add no filter.
                    if (this.txtDocu.Text.Trim() != "")
                        sSQL += Environment.NewLine + "AND a.sDONum LIKE '%" + EscapeSql(this.txtDocu.Text.Trim()) + "%'";
                    if (this.txtRef.Text.Trim() != "")
                    {
                        if (this.chkExact.Checked)
                            sSQL += Environment.NewLine + "AND a.sDORef = '" + EscapeSql(this.txtRef.Text.Trim()) + "'";
                        else
                            sSQL += Environment.NewLine + "AND a.sDORef LIKE '%" + EscapeSql(this.txtRef.Text.Trim()) + "%'";
                    }
                    sSQL += Environment.NewLine + "ORDER BY a.sDONum";
                    dt = JALRABEXUtility.getDataTable(sSQL, false);
                    if (dt.Rows.Count > 0)
                        bFound = true;
                    foreach (DataRow dr in dt.Rows)
                    {
                        tn = new TreeNode(System.Convert.ToString(dr["Document"]));
                        // Tag keeps the raw ID value from the row, which is read back through
                        // Docus.
                        tn.Tag = dr["ID"];
                        tns[0].Nodes.Add(tn);
                    }
                }
                tns[1] = new TreeNode("Quotation [Contract]");
                // The group tag is QOC, while the checklist key for this kind is QO0.
                tns[1].Tag = "QOC";
                // Contract quotations use the same remaining-quantity test as delivery orders,
                // against invoice lines of type QO. They must also be approved, open and not
                // voided, and flagged both as contract and for invoicing.
                if (this.clbType.CheckedItems.Contains(this.clbType.Items[1]))
                {
                    // Get Quotation that haven't fully invoice
                    sSQL = "SELECT iQO_id AS ID, a.sQONum AS Document FROM jalrabexQO a";
                    sSQL += Environment.NewLine + "LEFT OUTER JOIN (";
                    sSQL += Environment.NewLine + "  SELECT sCompanyCode, sQONum, SUM(nQODtlQty) AS nQty FROM jalrabexQODtl";
                    sSQL += Environment.NewLine + "  WHERE sCompanyCode = '" + sCompany + "'";
                    sSQL += Environment.NewLine + "  GROUP BY sCompanyCode, sQONum";
                    sSQL += Environment.NewLine + ") b ON a.sCompanyCode = b.sCompanyCode AND a.sQONum = b.sQONum";
                    sSQL += Environment.NewLine + "LEFT OUTER JOIN (";
                    sSQL += Environment.NewLine + "  SELECT sCompanyCode, sIVDtlRefNum, SUM(nIVDtlQty) AS nQty FROM jalrabexIVDtl";
                    sSQL += Environment.NewLine + "  WHERE sCompanyCode = '" + sCompany + "' AND sDocuType = 'QO'";
                    sSQL += Environment.NewLine + "  GROUP BY sCompanyCode, sIVDtlRefNum";
                    sSQL += Environment.NewLine + ") c ON a.sCompanyCode = c.sCompanyCode AND a.sQONum = c.sIVDtlRefNum";
                    sSQL += Environment.NewLine + "WHERE a.sCompanyCode = '" + sCompany + "' AND b.nQty IS NOT NULL AND b.nQty - ISNULL(c.nQty, 0) <> 0";
                    sSQL += Environment.NewLine + "AND sBPCode = '" + EscapeSql(this.sBP) + "' AND sCurrencyCode = '" + EscapeSql(this.sCurrency) + "' AND isQOInclusive = " + System.Convert.ToByte(this.isInclusive);
                    sSQL += Environment.NewLine + "AND isQOVoid = 0 AND isQOApproved = 1 AND isQOClose = 0 AND isQOContract = 1 AND isQOInvoice = 1";
                    sSQL += Environment.NewLine + "AND a.dtQODate >= '" + JALRABEXDate.DateToDBString(this.dtpFrom.Value, true) + "' AND a.dtQODate <= '" + JALRABEXDate.DateToDBString(this.dtpTo.Value, false) + "'";
                    if (this.txtDocu.Text.Trim() != "")
                        sSQL += Environment.NewLine + "AND a.sQONum LIKE '%" + EscapeSql(this.txtDocu.Text.Trim()) + "%'";
                    if (this.txtRef.Text.Trim() != "")
                    {
                        if (this.chkExact.Checked)
                            sSQL += Environment.NewLine + "AND a.sQORef = '" + EscapeSql(this.txtRef.Text.Trim()) + "'";
                        else
                            sSQL += Environment.NewLine + "AND a.sQORef LIKE '%" + EscapeSql(this.txtRef.Text.Trim()) + "%'";
                    }
                    sSQL += Environment.NewLine + "ORDER BY a.sQONum";
                    dt = JALRABEXUtility.getDataTable(sSQL, false);
                    if (dt.Rows.Count > 0)
                        bFound = true;
                    foreach (DataRow dr in dt.Rows)
                    {
                        tn = new TreeNode(System.Convert.ToString(dr["Document"]));
                        tn.Tag = dr["ID"];
                        tns[1].Nodes.Add(tn);
                    }
                }
                tns[2] = new TreeNode("Quotation");
                tns[2].Tag = "QO";
                // Plain quotations have no remaining-quantity test: any approved, open,
                // non-voided, non-contract quotation flagged for invoicing within the filters is
                // listed.
                if (this.clbType.CheckedItems.Contains(this.clbType.Items[2]))
                {
                    // Get Quotation
                    sSQL = "SELECT iQO_id AS ID, sQONum AS Document FROM jalrabexQO";
                    sSQL += Environment.NewLine + "WHERE sCompanyCode = '" + sCompany + "' AND isQOVoid = 0 AND isQOApproved = 1 AND isQOClose = 0";
                    sSQL += Environment.NewLine + "AND sBPCode = '" + EscapeSql(this.sBP) + "' AND sCurrencyCode = '" + EscapeSql(this.sCurrency) + "' AND isQOInclusive = " + System.Convert.ToByte(this.isInclusive);
                    sSQL += Environment.NewLine + "AND isQOContract = 0 AND isQOInvoice = 1";
                    sSQL += Environment.NewLine + "AND dtQODate >= '" + JALRABEXDate.DateToDBString(this.dtpFrom.Value, true) + "' AND dtQODate <= '" + JALRABEXDate.DateToDBString(this.dtpTo.Value, false) + "'";
                    if (this.txtDocu.Text.Trim() != "")
                        sSQL += Environment.NewLine + "AND sQONum LIKE '%" + EscapeSql(this.txtDocu.Text.Trim()) + "%'";
                    if (this.txtRef.Text.Trim() != "")
                    {
                        if (this.chkExact.Checked)
                            sSQL += Environment.NewLine + "AND sQORef = '" + EscapeSql(this.txtRef.Text.Trim()) + "'";
                        else
                            sSQL += Environment.NewLine + "AND sQORef LIKE '%" + EscapeSql(this.txtRef.Text.Trim()) + "%'";
                    }
                    sSQL += Environment.NewLine + "ORDER BY sQONum";
                    dt = JALRABEXUtility.getDataTable(sSQL, false);
                    if (dt.Rows.Count > 0)
                        bFound = true;
                    foreach (DataRow dr in dt.Rows)
                    {
                        tn = new TreeNode(System.Convert.ToString(dr["Document"]));
                        tn.Tag = dr["ID"];
                        tns[2].Nodes.Add(tn);
                    }
                }
                tns[3] = new TreeNode("Proforma Invoice");
                tns[3].Tag = "PI";
                // Proforma invoices are filtered only by void flag, partner, currency, inclusive
                // flag, date range and the two text boxes.
                if (this.clbType.CheckedItems.Contains(this.clbType.Items[3]))
                {
                    // Get Proforma Invoice
                    sSQL = "SELECT iPI_id AS ID, sPINum AS Document FROM jalrabexPI";
                    sSQL += Environment.NewLine + "WHERE sCompanyCode = '" + sCompany + "' AND isPIVoid = 0";
                    sSQL += Environment.NewLine + "AND sBPCode = '" + EscapeSql(this.sBP) + "' AND sCurrencyCode = '" + EscapeSql(this.sCurrency) + "' AND isPIInclusive = " + System.Convert.ToByte(this.isInclusive);
                    sSQL += Environment.NewLine + "AND dtPIDate >= '" + JALRABEXDate.DateToDBString(this.dtpFrom.Value, true) + "' AND dtPIDate <= '" + JALRABEXDate.DateToDBString(this.dtpTo.Value, false) + "'";
                    if (this.txtDocu.Text.Trim() != "")
                        sSQL += Environment.NewLine + "AND sPINum LIKE '%" + EscapeSql(this.txtDocu.Text.Trim()) + "%'";
                    if (this.txtRef.Text.Trim() != "")
                    {
                        if (this.chkExact.Checked)
                            sSQL += Environment.NewLine + "AND sPIRef = '" + EscapeSql(this.txtRef.Text.Trim()) + "'";
                        else
                            sSQL += Environment.NewLine + "AND sPIRef LIKE '%" + EscapeSql(this.txtRef.Text.Trim()) + "%'";
                    }
                    sSQL += Environment.NewLine + "ORDER BY sPINum";
                    dt = JALRABEXUtility.getDataTable(sSQL, false);
                    if (dt.Rows.Count > 0)
                        bFound = true;
                    foreach (DataRow dr in dt.Rows)
                    {
                        tn = new TreeNode(System.Convert.ToString(dr["Document"]));
                        tn.Tag = dr["ID"];
                        tns[3].Nodes.Add(tn);
                    }
                }
                this.lstView.Nodes.AddRange(tns);
            }
            // For a type other than IV nothing is queried, so Import stays disabled.
            this.btnImport.Enabled = bFound;
        }
        private void btnImport_Click(object sender, EventArgs e)
        {
            // When the form is shown with ShowDialog, setting DialogResult closes it and hands
            // back OK, with the tree left filled for the caller.
            this.DialogResult = DialogResult.OK;
        }
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Closes the dialog the same way with Cancel; the tree is left as it is.
            this.DialogResult = DialogResult.Cancel;
        }
    }
}
