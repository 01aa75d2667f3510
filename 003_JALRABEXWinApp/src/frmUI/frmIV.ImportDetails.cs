/*
 * Fills the detail grid of this form from other documents. ImportOrder downloads an order document
 * by number, copies UBL header fields into the form's controls and adds one grid row for each
 * OrderLine. ImportDetails_Click and ImportDetail_Click check the picked import rows against rows
 * already in grdDetail, then run ImportHeader, then ImportDetail for each picked row, then
 * CalculateTotal, with FormDisplay set to Yes around these calls. btnBatch_Click opens a batch
 * dialog and then does one of two things: it builds one summing SQL query over the chosen
 * documents so that matching item, price and tax lines merge into one row, or it clears the grid
 * and imports each document in turn through ucImport. Both ImportOrder and the grouped batch path
 * run calculateDetailPrice, calculateDetailT, calculateDetailA, calculateDetailL and
 * calculateStockMargin on each new row, in that order.
 */
using JALRABEX.Utility;
using JALRABEX.Utility.DataGridViewCustomColumn;
using System;
using System.Data;
using System.Windows.Forms;
using System.Xml;

namespace JALRABEX.WinApp.frmUI
{
    /// <summary>
    /// Details Section
    /// </summary>
    public partial class frmIV : JALRABEXFormBase, IFucDocuImportNew, IFupdateDetail, IFGridControl
    {
        /// <summary>
        /// sNum is the number of the order to fetch. A failed download or unparsable XML throws out
        /// of this method. Each field read after parsing has its own try block, so a missing
        /// element affects only that one control. A missing currency or party leaves the current
        /// value; a missing reference, note or term is cleared to an empty string.
        /// </summary>
        private void ImportOrder(string sNum)
        {
            JALRABEXPeppolSetting setting = new JALRABEXPeppolSetting();
            // The settings must be loaded before ApiKey, ApiSecret and PeppolId are read on the
            // next lines.
            setting.Load();
            NorsaVexDatapost dp = new NorsaVexDatapost(setting.ApiKey, setting.ApiSecret);
            string sDoc = dp.DownloadDocument(NorsaVexDatapostDocumentType.peppolorder, sNum, setting.PeppolId, true, NorsaVexDatapostNonPeppolState.Include);

            XmlDocument xDoc = new XmlDocument();
            // With no resolver, LoadXml does not fetch external DTDs or entities that the
            // downloaded text may refer to.
            xDoc.XmlResolver = null;
            xDoc.LoadXml(sDoc);
            // UBL elements are namespaced. The XPath strings below use the cac and cbc prefixes,
            // which resolve only through this manager.
            XmlNamespaceManager nsmgr = new XmlNamespaceManager(new NameTable());
            nsmgr.AddNamespace("cac", "urn:oasis:names:specification:ubl:schema:xsd:CommonAggregateComponents-2");
            nsmgr.AddNamespace("cbc", "urn:oasis:names:specification:ubl:schema:xsd:CommonBasicComponents-2");

            XmlNode xmlX = null;
            // The root is picked in this order: Order first, then OrderChange, then
            // OrderCancellation. GetElementsByTagName matches the element's qualified name, so a
            // root written with a namespace prefix would not match these plain names.
            if (xDoc.GetElementsByTagName("Order").Count > 0)
            {
                xmlX = xDoc.GetElementsByTagName("Order")[0];
            }
            else if (xDoc.GetElementsByTagName("OrderChange").Count > 0)
            {
                xmlX = xDoc.GetElementsByTagName("OrderChange")[0];
            }
            else
            {
                xmlX = xDoc.GetElementsByTagName("OrderCancellation")[0];
            }

            try
            {
                // The XmlNodeList indexer returns null when nothing matched. InnerText then
                // throws, and the empty catch leaves cboCurrency as it was.
                XmlNode xmlDetail = xmlX.SelectNodes("cbc:DocumentCurrencyCode", nsmgr)[0];
                JALRABEXCombobox.SetSelectedValue(cboCurrency, xmlDetail.InnerText);
            }
            catch
            {
            }
            try
            {
                XmlNode xmlDetail = xmlX.SelectNodes("cac:BuyerCustomerParty/cac:Party/cbc:EndpointID", nsmgr)[0];
                // The lookup key joins the scheme and the value with a colon. For example,
                // schemeID "0088" with endpoint "123" gives "0088:123", which is compared with
                // sBPInfoOthers.
                string sBPInfoOthers = xmlDetail.Attributes["schemeID"].Value + ":" + xmlDetail.InnerText;
                // Single quotes in the key are doubled so they stay inside the SQL string literal.
                // The company code is concatenated as it is.
                string sql = "SELECT * FROM jalrabexBPInfo WHERE sCompanyCode = '" + CurrentAccess.sCompanyCode + "' AND sBPInfoOthers = '" + sBPInfoOthers.Replace("'", "''") + "'";
                DataTable dt = JALRABEXUtility.getDataTable(sql);
                // Only the first matching business partner is used. If nothing matches, cboBP and
                // cboAddress keep their current values.
                if (dt.Rows.Count != 0)
                {
                    string sBPCode = dt.Rows[0]["sBPCode"].ToString();
                    JALRABEXCombobox.SetSelectedValue(cboBP, sBPCode);
                    // The location list is reloaded for the partner that was just selected, so
                    // cboAddress offers only that partner's addresses.
                    JALRABEXLoadCombo.loadCboBPLocation(cboAddress, sBPCode);
                }
            }
            catch
            {
            }

            try
            {
                XmlNode xmlDetail = xmlX.SelectNodes("cbc:CustomerReference", nsmgr)[0];
                // When the element is absent, the catch writes an empty BuyerRef. A value left
                // over from an earlier import therefore does not remain.
                ucPeppol1.SetData("BuyerRef", xmlDetail.InnerText);
            }
            catch
            {
                ucPeppol1.SetData("BuyerRef", "");
            }
            try
            {
                XmlNode xmlDetail = xmlX.SelectNodes("cbc:ID", nsmgr)[0];
                ucPeppol1.SetData("OrderRef", xmlDetail.InnerText);
            }
            catch
            {
                ucPeppol1.SetData("OrderRef", "");
            }
            try
            {
                XmlNode xmlDetail = xmlX.SelectNodes("cbc:Note", nsmgr)[0];
                ucPeppol1.SetData("InvoiceNote", xmlDetail.InnerText);
            }
            catch
            {
                ucPeppol1.SetData("InvoiceNote", "");
            }

            try
            {
                XmlNode xmlDetail = xmlX.SelectNodes("cac:PaymentTerms/cbc:Note", nsmgr)[0];
                // The note text is used twice: as the cboTerm value, and as the key getPayTermName
                // uses to fill txtTerms.
                JALRABEXCombobox.SetSelectedValue(cboTerm, xmlDetail.InnerText);
                txtTerms.Text = JALRABEXUtility.getPayTermName(xmlDetail.InnerText);
            }
            catch
            {
                JALRABEXCombobox.SetSelectedValue(cboTerm, "");
                txtTerms.Text = "";
            }

            grdDetail.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.None;

            // An order import replaces every existing detail row. The grouped batch import appends
            // instead.
            grdDetail.Rows.Clear();

            // The currency is read back from the combo box. If the currency step failed, this is
            // whatever was selected before.
            string sCurrency = JALRABEXCombobox.GetSelectedValueString(cboCurrency);

            // The exchange rate field can be edited only when the order currency differs from the
            // company currency.
            if (sCurrency == CurrentAccess.sCompanyCurrency)
                txtExchange.Enabled = false;
            else
                txtExchange.Enabled = true;
            // The rate is shown with at most six decimals. It is parsed back on the next line, so
            // nExRate is the rounded displayed value; for example, 1.23456789 becomes 1.234568.
            txtExchange.Text = JALRABEXUtility.getExchangeRate(sCurrency, dtpDate.Value).ToString("#,##0.######");

            decimal nExRate = JALRABEXConvert.ToDecimal(txtExchange.Text);

            XmlNodeList xlist = xmlX.SelectNodes("cac:OrderLine", nsmgr);
            // sTax stays empty unless the company is GST registered. In that case the system
            // default tax is used, and if that is blank, getBPTax for the selected partner.
            string sTax = "";
            if (CurrentAccess.isCompanyGstRegistered)
            {
                sTax = CurrentAccess.drSystemDefault["DefaultTax"].ToString();
                if (sTax == "")
                    sTax = JALRABEXUtility.getBPTax(JALRABEXCombobox.GetSelectedValueString(cboBP), "C");
            }
            // The grid was cleared above, so the row added in each pass sits at index iR. iR
            // counts up in step with the added rows.
            int iR = 0;
            foreach (XmlNode xml in xlist)
            {
                grdDetail.Rows.Add();
                try
                {
                    XmlNode xmlDetail = xml.SelectNodes("cac:LineItem/cbc:ID", nsmgr)[0];
                    grdDetail.Rows[iR].Cells["DetailSN"].Value = xmlDetail.InnerText;
                }
                catch
                {
                }

                // Every imported line gets the same item code from getItemCode. The order's own
                // item name goes to DetailDescription below.
                JALRABEXCombobox.SetSelectedValue((ccComboBoxCell)grdDetail.Rows[iR].Cells["DetailItem"], NorsaVexPeppol.getItemCode());

                try
                {
                    XmlNode xmlDetail = xml.SelectNodes("cac:LineItem/cac:Item/cbc:Name", nsmgr)[0];
                    grdDetail.Rows[iR].Cells["DetailDescription"].Value = xmlDetail.InnerText;
                }
                catch
                {
                }
                try
                {
                    XmlNode xmlDetail = xml.SelectNodes("cac:LineItem/cbc:Quantity", nsmgr)[0];
                    // The same Quantity element supplies the quantity text here and its unitCode
                    // attribute for DetailUOM below.
                    grdDetail.Rows[iR].Cells["DetailQty"].Value = xmlDetail.InnerText;
                }
                catch
                {
                }

                try
                {
                    XmlNode xmlDetail = xml.SelectNodes("cac:LineItem/cbc:Quantity", nsmgr)[0];
                    grdDetail.Rows[iR].Cells["DetailUOM"].Value = xmlDetail.Attributes["unitCode"].Value;
                }
                catch
                {
                }
                try
                {
                    XmlNode xmlDetail = xml.SelectNodes("cac:LineItem/cac:Price/cbc:PriceAmount", nsmgr)[0];
                    grdDetail.Rows[iR].Cells["DetailPrice"].Value = xmlDetail.InnerText;
                }
                catch
                {
                }

                // The tax cell is set only for GST-registered companies. Otherwise it keeps
                // whatever Rows.Add gave it.
                if (CurrentAccess.isCompanyGstRegistered)
                    JALRABEXCombobox.SetSelectedValue((ccComboBoxCell)grdDetail.Rows[iR].Cells["DetailTax"], sTax);
                // The row is recalculated from price, quantity and tax, using the currency, the
                // rounded rate and the form date.
                JALRABEXUtility.calculateDetailPrice(grdDetail.Rows[iR], sCurrency);
                JALRABEXUtility.calculateDetailT(grdDetail.Rows[iR], sCurrency, chkInclusive.Checked, grdDetail);
                JALRABEXUtility.calculateDetailA(grdDetail.Rows[iR], sCurrency, nExRate, dtpDate.Value);
                JALRABEXUtility.calculateDetailL(grdDetail.Rows[iR], sCurrency, dtpDate.Value);
                JALRABEXUtility.calculateStockMargin(grdDetail.Rows[iR]);

                iR++;

            }
        }
        /// <summary>
        /// sNum is the first non-empty ImportNum among the picked rows. If the grid already has
        /// rows with that DetailRefNum, the user is asked whether to re-import. Answering no
        /// returns with nothing changed. Answering yes deletes every grid row with that reference
        /// before importing again. If no picked row has an ImportNum, no check is made and the rows
        /// are imported directly.
        /// </summary>
        public void ImportDetails_Click(string sType, int iId, DataGridViewRowCollection drc)
        {
            string sNum = "";
            foreach (DataGridViewRow dr in drc)
            {
                if (JALRABEXConvert.ToString(dr.Cells["ImportNum"].Value) != "")
                    sNum = JALRABEXConvert.ToString(dr.Cells["ImportNum"].Value);
                // The search stops at the first row that yields a number. Later picked rows are
                // not checked for a different number.
                if (sNum != "")
                    break;
            }
            if (sNum != "")
            {
                foreach (DataGridViewRow drRef in grdDetail.Rows) // Check whether any item have been imported.
                {
                    if (JALRABEXConvert.ToString(drRef.Cells["DetailRefNum"].Value) == sNum)
                    {
                        // One confirmation covers all matching rows, so the loop stops at the
                        // first match.
                        if (JALRABEXMessageBox.MsgboxYesNo(sNum + " has already been imported. Do you want to re-import?") == false)
                            return;
                        else
                            break;
                    }
                }
                // The loop runs backwards because Remove shifts every later row down one index,
                // and a forward loop would then skip rows.
                for (int iRef = grdDetail.Rows.Count - 1; iRef > -1; iRef--) // Remove it from grid
                {
                    DataGridViewRow drRef = grdDetail.Rows[iRef];
                    if (JALRABEXConvert.ToString(drRef.Cells["DetailRefNum"].Value) == sNum)
                        grdDetail.Rows.Remove(drRef);
                }
            }

            // FormDisplay is Yes during the header import, the detail imports and the total, and
            // is set back to No afterwards.
            FormDisplay = FormDisplayEnum.Yes;
            ImportHeader(sType, iId, false);
            foreach (DataGridViewRow dr in drc)
                ImportDetail(dr, sType);
            CalculateTotal();
            FormDisplay = FormDisplayEnum.No;
        }

        /// <summary>
        /// Unlike ImportDetails_Click, this checks each picked line on its own. A line with no
        /// outstanding quantity, or one already in the grid, stops the whole import with a message,
        /// so nothing is imported. Rows with an empty ImportNum skip these checks but are still
        /// passed to ImportDetail below.
        /// </summary>
        public void ImportDetail_Click(string sType, int iId, System.Collections.Generic.List<DataGridViewRow> drc)
        {
            foreach (DataGridViewRow drR in drc)
            {
                if (JALRABEXConvert.ToString(drR.Cells["ImportNum"].Value) == "")
                    continue;
                // Zero and negative outstanding quantities both block the import.
                if (JALRABEXConvert.ToDecimal(drR.Cells["ImportOutstandQty"].Value) <= 0)
                {
                    JALRABEXMessageBox.Show("Unable to import " + drR.Cells["ImportItem"].Value + " from " + drR.Cells["ImportNum"].Value + ". There is no outstanding quantity.");
                    return;
                }
                // Check whether any item have been imported.
                foreach (DataGridViewRow DR in grdDetail.Rows) // Check whether any item have been imported.
                {
                    // A line counts as imported only if both the reference number and the
                    // reference line match. The same line number from a different document passes.
                    if (JALRABEXConvert.ToString(DR.Cells["DetailRefLine"].Value) == JALRABEXConvert.ToString(drR.Cells["ImportLine"].Value)
                        && JALRABEXConvert.ToString(DR.Cells["DetailRefNum"].Value) == JALRABEXConvert.ToString(drR.Cells["ImportNum"].Value))
                    {
                        JALRABEXMessageBox.Show("Unable to import " + drR.Cells["ImportItem"].Value + " from " + drR.Cells["ImportNum"].Value + ". Item is already imported.");
                        return;
                    }
                }
            }
            FormDisplay = FormDisplayEnum.Yes;
            ImportHeader(sType, iId, false);
            foreach (DataGridViewRow dr in drc)
                ImportDetail(dr, sType);
            CalculateTotal();
            FormDisplay = FormDisplayEnum.No;
        }

        /// <summary>
        /// The dialog receives "IV", the current partner, the currency and the inclusive flag.
        /// Nothing happens unless it returns OK. When GroupSameItem is set, matching lines from all
        /// chosen documents are summed and appended to the grid. Otherwise the grid is cleared and
        /// each document is imported separately.
        /// </summary>
        public void btnBatch_Click()
        {
            frmDocuImportBatch f = new frmDocuImportBatch("IV", 
                JALRABEXCombobox.GetSelectedValueString(cboBP), 
                JALRABEXCombobox.GetSelectedValueString(cboCurrency),
                chkInclusive.Checked);
            f.ShowDialog();
            if (f.DialogResult == DialogResult.OK)
            {
                this.Cursor = Cursors.WaitCursor;
                // The slots hold the part queries for the DO, QOC, QO and PI branches, in that
                // order. They are joined with UNION ALL further down.
                string[] sQueries = new string[4];
                TreeNodeCollection Docus = f.Docus;
                if (f.GroupSameItem)
                {
                    foreach (TreeNode node in Docus)
                    {
                        // The child node tags are ids, joined into an SQL IN list; for example,
                        // children tagged 12 and 15 give "12, 15".
                        if (node.Tag.ToString() == "DO")
                        {
                            string sNode = "";
                            foreach (TreeNode nodeD in node.Nodes)
                            {
                                if (sNode == "")
                                    sNode = nodeD.Tag.ToString();
                                else
                                    sNode = sNode + ", " + nodeD.Tag.ToString();
                            }
                            if (node.Nodes.Count != 0)
                            {
                                // The first SELECT totals the quantity on the chosen documents for
                                // each item, price and tax code. The second adds minus the
                                // quantity already used by detail lines that reference those lines
                                // through sIVDtlRefNum, iIVDtlRefLine and sDocuType 'DO'. HAVING
                                // drops groups with no referencing lines. For example, 10 on the
                                // document and 4 already used give rows of 10 and -4, which the
                                // outer query nets to 6.
                                sQueries[0] = "SELECT sItemCode, SUM(nDODtlQty) AS nQty, nDODtlPrice AS nPrice, sTaxCode FROM jalrabexDO";
                                sQueries[0] += Environment.NewLine + "LEFT OUTER JOIN jalrabexDODtl ON jalrabexDO.sCompanyCode = jalrabexDODtl.sCompanyCode AND jalrabexDO.sDONum = jalrabexDODtl.sDONum";
                                sQueries[0] += Environment.NewLine + "WHERE iDO_id IN (" + sNode + ")";
                                sQueries[0] += Environment.NewLine + "GROUP BY sItemCode, nDODtlPrice, sTaxCode";
                                sQueries[0] += Environment.NewLine + "UNION ALL";
                                sQueries[0] += Environment.NewLine + "SELECT jalrabexDODtl.sItemCode, -SUM(nIVDtlQty) AS nQty, nDODtlPrice, jalrabexDODtl.sTaxCode FROM jalrabexDO";
                                sQueries[0] += Environment.NewLine + "LEFT OUTER JOIN jalrabexDODtl ON jalrabexDO.sCompanyCode = jalrabexDODtl.sCompanyCode AND jalrabexDO.sDONum = jalrabexDODtl.sDONum";
                                sQueries[0] += Environment.NewLine + "LEFT OUTER JOIN jalrabexIVDtl ON jalrabexDODtl.sCompanyCode = jalrabexIVDtl.sCompanyCode AND jalrabexDODtl.sDONum = jalrabexIVDtl.sIVDtlRefNum AND jalrabexIVDtl.sDocuType = 'DO' AND jalrabexDODtl.iDODtlLine = jalrabexIVDtl.iIVDtlRefLine";
                                sQueries[0] += Environment.NewLine + "WHERE iDO_id IN (" + sNode + ")";
                                sQueries[0] += Environment.NewLine + "GROUP BY jalrabexDODtl.sItemCode, nDODtlPrice, jalrabexDODtl.sTaxCode HAVING SUM(nIVDtlQty) IS NOT NULL";
                            }
                            else
                                sQueries[0] = "";
                        }
                        else if (node.Tag.ToString() == "QOC")
                        {
                            string sNode = "";
                            foreach (TreeNode nodeD in node.Nodes)
                            {
                                if (sNode == "")
                                    sNode = nodeD.Tag.ToString();
                                else
                                    sNode = sNode + ", " + nodeD.Tag.ToString();
                            }
                            if (node.Nodes.Count != 0)
                            {
                                // This is the same outstanding-quantity pattern as the DO branch,
                                // but over the QO tables, matching referencing lines with
                                // sDocuType 'QO'.
                                sQueries[1] = "SELECT sItemCode, SUM(nQODtlQty) AS nQty, nQODtlPrice AS nPrice, sTaxCode FROM jalrabexQO";
                                sQueries[1] += Environment.NewLine + "LEFT OUTER JOIN jalrabexQODtl ON jalrabexQO.sCompanyCode = jalrabexQODtl.sCompanyCode AND jalrabexQO.sQONum = jalrabexQODtl.sQONum";
                                sQueries[1] += Environment.NewLine + "WHERE iQO_id IN (" + sNode + ")";
                                sQueries[1] += Environment.NewLine + "GROUP BY sItemCode, nQODtlPrice, sTaxCode";
                                sQueries[1] += Environment.NewLine + "UNION ALL";
                                sQueries[1] += Environment.NewLine + "SELECT jalrabexQODtl.sItemCode, -SUM(nIVDtlQty) AS nQty, nQODtlPrice, jalrabexQODtl.sTaxCode FROM jalrabexQO";
                                sQueries[1] += Environment.NewLine + "LEFT OUTER JOIN jalrabexQODtl ON jalrabexQO.sCompanyCode = jalrabexQODtl.sCompanyCode AND jalrabexQO.sQONum = jalrabexQODtl.sQONum";
                                sQueries[1] += Environment.NewLine + "LEFT OUTER JOIN jalrabexIVDtl ON jalrabexQODtl.sCompanyCode = jalrabexIVDtl.sCompanyCode AND jalrabexQODtl.sQONum = jalrabexIVDtl.sIVDtlRefNum AND jalrabexIVDtl.sDocuType = 'QO' AND jalrabexQODtl.iQODtlLine = jalrabexIVDtl.iIVDtlRefLine";
                                sQueries[1] += Environment.NewLine + "WHERE iQO_id IN (" + sNode + ")";
                                sQueries[1] += Environment.NewLine + "GROUP BY jalrabexQODtl.sItemCode, nQODtlPrice, jalrabexQODtl.sTaxCode HAVING SUM(nIVDtlQty) IS NOT NULL";
                            }
                            else
                                sQueries[1] = "";
                        }
                        else if (node.Tag.ToString() == "QO")
                        {
                            if (node.Nodes.Count != 0)
                            {
                                string sNode = "";
                                foreach (TreeNode nodeD in node.Nodes)
                                {
                                    if (sNode == "")
                                        sNode = nodeD.Tag.ToString();
                                    else
                                        sNode = sNode + ", " + nodeD.Tag.ToString();
                                }
                                if (sNode != "")
                                {
                                    // Unlike the QOC branch, this sums the full quantity and
                                    // subtracts nothing already used.
                                    sQueries[2] = "SELECT sItemCode, SUM(nQODtlQty) AS nQty, nQODtlPrice AS nPrice, sTaxCode FROM jalrabexQO";
                                    sQueries[2] += Environment.NewLine + "LEFT OUTER JOIN jalrabexQODtl ON jalrabexQO.sCompanyCode = jalrabexQODtl.sCompanyCode AND jalrabexQO.sQONum = jalrabexQODtl.sQONum";
                                    sQueries[2] += Environment.NewLine + "WHERE iQO_id IN (" + sNode + ")";
                                    sQueries[2] += Environment.NewLine + "GROUP BY sItemCode, nQODtlPrice, sTaxCode";
                                }
                            }
                            else
                                sQueries[2] = "";
                        }
                        else if (node.Tag.ToString() == "PI")
                        {
                            if (node.Nodes.Count != 0)
                            {
                                string sNode = "";
                                foreach (TreeNode nodeD in node.Nodes)
                                {
                                    if (sNode == "")
                                        sNode = nodeD.Tag.ToString();
                                    else
                                        sNode = sNode + ", " + nodeD.Tag.ToString();
                                }
                                if (sNode != "")
                                {
                                    // Like the QO branch, this takes the full quantity with no
                                    // subtraction.
                                    sQueries[3] = "SELECT sItemCode, SUM(nPIDtlQty) AS nQty, nPIDtlPrice AS nPrice, sTaxCode FROM jalrabexPI";
                                    sQueries[3] += Environment.NewLine + "LEFT OUTER JOIN jalrabexPIDtl ON jalrabexPI.sCompanyCode = jalrabexPIDtl.sCompanyCode AND jalrabexPI.sPINum = jalrabexPIDtl.sPINum";
                                    sQueries[3] += Environment.NewLine + "WHERE iPI_id IN (" + sNode + ")";
                                    sQueries[3] += Environment.NewLine + "GROUP BY sItemCode, nPIDtlPrice, sTaxCode";
                                }
                            }
                            else
                                sQueries[3] = "";
                        }
                    }
                    // The non-empty part queries are chained with UNION ALL, and the result
                    // becomes the inner query below.
                    string sQuery = "";

                    foreach (string sQ in sQueries)
                    {
                        if (sQ == "")
                            continue;
                        if (sQuery == "")
                            sQuery = sQ;
                        else
                            sQuery = sQuery + Environment.NewLine + "UNION ALL" + Environment.NewLine + sQ;
                    }
                    if (sQuery != "")
                    {
                        string sBP = JALRABEXCombobox.GetSelectedValueString(cboBP);
                        string sCurrency = JALRABEXCombobox.GetSelectedValueString(cboCurrency);
                        decimal nExRate = JALRABEXConvert.ToDecimal(txtExchange.Text);
                        // iR starts at the grid's new-row index, which is where Rows.Add inserts.
                        // Grouped rows are therefore appended after the existing rows rather than
                        // replacing them.
                        int iR = grdDetail.NewRowIndex;

                        // The outer query groups once more across all document types by item,
                        // price and tax. Groups whose quantities net to zero are dropped, and the
                        // rest are ordered by item. For example, item A at price 5 with 6 from DO
                        // and 3 from QO becomes one row of 9.
                        string sQFinal = "SELECT sItemCode, SUM(nQty) AS nQty , nPrice, sTaxCode FROM ("
                                   + Environment.NewLine + sQuery
                                   + Environment.NewLine + ") a GROUP BY sItemCode, nPrice, sTaxCode HAVING SUM(nQty) <> 0 ORDER BY sItemCode";

                        DataTable dtData = JALRABEXUtility.getDataTable(sQFinal);
                        foreach (DataRow drData in dtData.Rows)
                        {
                            grdDetail.Rows.Add();
                            JALRABEXCombobox.SetSelectedValue((ccComboBoxCell)grdDetail.Rows[iR].Cells["DetailItem"], drData["sItemCode"].ToString());
                            JALRABEXUtility.validateDetailRow(grdDetail.Rows[iR], "DetailItem");
                            // Quantity and price are written after fillDetailWithProductInfo, so
                            // the row keeps the query's values whatever that call filled in.
                            JALRABEXUtility.fillDetailWithProductInfo(grdDetail.Rows[iR], chkInclusive.Checked, false, sCurrency, nExRate, dtpDate.Value, sBP);
                            grdDetail.Rows[iR].Cells["DetailQty"].Value = drData["nQty"];
                            grdDetail.Rows[iR].Cells["DetailPrice"].Value = drData["nPrice"];
                            JALRABEXUtility.calculateDetailPrice(grdDetail.Rows[iR], sCurrency);
                            // The tax code from the query is set after the price calculation and
                            // then validated. The tax-dependent calculations follow it.
                            JALRABEXCombobox.SetSelectedValue((ccComboBoxCell)grdDetail.Rows[iR].Cells["DetailTax"], drData["sTaxCode"].ToString());
                            JALRABEXUtility.validateDetailRow(grdDetail.Rows[iR], "DetailTax");
                            JALRABEXUtility.calculateDetailT(grdDetail.Rows[iR], sCurrency, chkInclusive.Checked, grdDetail);
                            JALRABEXUtility.calculateDetailA(grdDetail.Rows[iR], sCurrency, nExRate, dtpDate.Value);
                            JALRABEXUtility.calculateDetailL(grdDetail.Rows[iR], sCurrency, dtpDate.Value);
                            JALRABEXUtility.calculateStockMargin(grdDetail.Rows[iR]);
                            grdDetail.Rows[iR].Cells["DetailCost"].Tag = null; // Force load Cost from loadDetailPrice subroutine
                            JALRABEXUtility.setGrdTaxCellReadOnly(grdDetail.Rows[iR].Cells["DetailTax"], grdDetail.Rows[iR].Cells["DetailTGst"]);
                            JALRABEXUtility.setGrdChartCellReadOnly(grdDetail.Rows[iR].Cells["DetailItem"], grdDetail.Rows[iR].Cells["DetailAccount"], false);
                            iR++;
                        }
                        CalculateTotal();
                    }
                }
                else
                {
                    // In ungrouped mode the grid is emptied first. Each chosen document is then
                    // loaded with lstDocu_Click and imported through ucImport, so each document
                    // keeps its own rows.
                    grdDetail.Rows.Clear();
                    string sCurrency = JALRABEXCombobox.GetSelectedValueString(cboCurrency);
                    foreach (TreeNode node in Docus)
                    {
                        if (node.Tag.ToString() == "DO")
                        {
                            foreach (TreeNode nodeD in node.Nodes)
                            {
                                int iId = JALRABEXConvert.ToInt32(nodeD.Tag);
                                DataTable dt = lstDocu_Click("DO", iId);
                                ucImport.populateGrid(dt);
                                ucImport.importDetails("DO", iId);
                            }
                        }
                        else if (node.Tag.ToString() == "QOC" || node.Tag.ToString() == "QO")
                        {
                            foreach (TreeNode nodeD in node.Nodes)
                            {
                                int iId = JALRABEXConvert.ToInt32(nodeD.Tag);
                                DataTable dt = lstDocu_Click("QO", iId);
                                ucImport.populateGrid(dt);
                                ucImport.importDetails("QO", iId);
                            }
                        }
                        else if (node.Tag.ToString() == "PI")
                        {
                            foreach (TreeNode nodeD in node.Nodes)
                            {
                                int iId = JALRABEXConvert.ToInt32(nodeD.Tag);
                                DataTable dt = lstDocu_Click("PI", iId);
                                ucImport.populateGrid(dt);
                                ucImport.importDetails("PI", iId);
                            }
                        }
                    }

                }
                // The wait cursor set after the dialog returned OK is restored here, after either
                // import path has finished.
                this.Cursor = Cursors.Default;


            }
        }

        public void btnDistribution_Click(DataGridViewRowCollection drc)
        {
        }

    }
}
