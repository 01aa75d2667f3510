/*
 * Lets the user pick a source document type in lstType, then a document in lstDocu, previews its
 * lines in grdImport, and hands the choice to the IFucDocuImportNew host. InitialiseControl with
 * the host must run first: it fills lstType for the target type in sType and builds grid columns
 * from the matching spec array. Picking a type calls reloadDocumentList. That asks the host for
 * list items or, for RV and PV, for a table that goes straight into the grid. Picking a document
 * asks the host for its lines, which populateGrid binds. The buttons forward the type, document id
 * and grid rows back to the host.
 */
using System;
using System.Drawing;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace JALRABEX.Utility
{
    public partial class ucDocuImportNew : UserControl, IFdisplayucControl
    {
        /// <summary>
        /// True only inside Clear, so the SelectedIndexChanged handlers fired by its resets return
        /// without calling the host.
        /// </summary>
        private bool bLoad = false;
        private IFucDocuImportNew IFimport;
        private string sForm, sType;
        /// <summary>
        /// Last search text acted on. The key and validation handlers compare against it so the
        /// same text does not reload the list twice.
        /// </summary>
        private string sSearchText;
        /// <summary>
        /// Format applied by populateGrid to the price and discount total columns. An empty string
        /// leaves default formatting.
        /// </summary>
        public string sFormat = "";
        private DisplayucControlType displayucControlType = DisplayucControlType.Normal;


        /// <summary>
        /// Column specs as "Name|Header". A leading "!" gives a hidden column named without the
        /// "!". The name becomes the DataPropertyName in populateGrid, so it must match a column of
        /// the host's table. Array order is column order.
        /// </summary>
        String[] IV =
            {
            "!ImportLine|Line",
            "!ImportNum|Reference",
            "ImportSN|S/N",
            "ImportItem|Item",
            "ImportLot|Lot No.", 
            "ImportDescription|Description",
            "ImportQty|Qty",
            "ImportPrice|Unit Price",
            "ImportTPrice|Price",
            "ImportOutstandQty|Outstanding Quantity",
            "ImportOutstandTPrice|Outstanding Price",
            "ImportUOMCode|UOM Code",
            "ImportUOM|UOM",
            "ImportDiscPct|Discount %",
            "ImportDiscAmt|Discount",
            "ImportTax|Tax",
            "ImportJob|Job",
            "ImportWarehouse|Warehouse",
            "ImportLocation|Location",
            "ImportOutstandDiscAmt|Outstanding Discount",
            "!ImportIsRemark|IsRemark",
            "ImportRemark|Remark",
            "ImportRefDocu|RefDocu"
        };
        String[] DO =
            {
            "!ImportLine|Line",
            "!ImportNum|Reference",
            "ImportSN|S/N",
            "ImportItem|Item",
            "ImportDescription|Description",
            "ImportQty|Qty",
            "ImportPrice|Unit Price",
            "ImportUOMCode|UOM Code",
            "ImportUOM|UOM",
            "ImportTPrice|Price",
            "ImportOutstandQty|Outstanding Quantity",
            "ImportOutstandTPrice|Outstanding Price",
            "ImportDiscPct|Discount %",
            "ImportDiscAmt|Discount",
            "ImportTax|Tax",
            "ImportJob|Job",
            "ImportOutstandDiscAmt|Outstanding Discount",
            "!ImportIsRemark|IsRemark",
            "ImportRemark|Remark",
        };
        String[] PI =
            {
            "ImportSN|S/N",
            "ImportItem|Item",
            "ImportDescription|Description",
            "ImportQty|Qty",
            "ImportPrice|Unit Price",
            "ImportUOMCode|UOM Code",
            "ImportUOM|UOM",
            "ImportTPrice|Price",
            "ImportDiscPct|Discount %",
            "ImportDiscAmt|Discount",
            "ImportTax|Tax",
            "ImportJob|Job",
            "ImportRemark|Remark",
            "!ImportIsRemark|IsRemark"
        };
        String[] PO =
            {
            "ImportSN|S/N",
            "ImportItem|Item",
            "ImportDescription|Description",
            "ImportQty|Qty",
            "ImportUOMCode|UOM Code",
            "ImportUOM|UOM",
            "ImportJob|Job",
            "!ImportIsRemark|IsRemark",
            "ImportRemark|Remark"
        };
        String[] RO =
            {
            "!ImportLine|Line",
            "!ImportNum|Reference",
            "ImportSN|S/N",
            "ImportItem|Item",
            "ImportDescription|Description",
            "ImportQty|Qty",
            "ImportPrice|Unit Price",
            "ImportUOMCode|UOM Code",
            "ImportUOM|UOM",
            "ImportTPrice|Price",
            "ImportOutstandQty|Outstanding Quantity",
            "ImportOutstandTPrice|Outstanding Price",
            "ImportTax|Tax",
            "ImportJob|Job",
            "!ImportIsRemark|IsRemark",
            "ImportRemark|Remark",
        };
        String[] SI =
            {
            "!ImportLine|Line",
            "!ImportNum|Reference",
            "ImportSN|S/N",
            "ImportItem|Item",
            "ImportLot|Lot No.",
            "ImportDescription|Description",
            "ImportQty|Qty",
            "ImportPrice|Unit Price",
            "ImportTPrice|Price",
            "ImportOutstandQty|Outstanding Quantity",
            "ImportOutstandTPrice|Outstanding Price",
            "ImportUOMCode|UOM Code",
            "ImportUOM|UOM",
            "ImportTax|Tax",
            "ImportJob|Job",
            "ImportWarehouse|Warehouse",
            "ImportLocation|Location",
            "!ImportIsRemark|IsRemark",
            "ImportRemark|Remark",
            "ImportRefDocu|RefDocu"
        };
        /// <summary>
        /// Used for both RV and PV targets, whose rows come straight from the type list with no
        /// document list.
        /// </summary>
        String[] RP =
            {
            "!ImportType|Type",
            "!ImportAccountx|Account",
            "ImportDate|Date",
            "ImportDue|Due",
            "ImportDocu|Document",
            "ImportRef|Reference",
            "ImportJob|Job",
            "ImportAmount|Amount",
            "ImportOutstandAmt|Outstanding Amount",
            "ImportCurrency|Currency",
            "ImportExchange|Exchange Rate"
        };

        public ucDocuImportNew()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Looks up the first-table row whose sCtrlName equals this control's Name. An sCtrlType of
        /// "HIDE", in any case, hides the control; any other value, or no matching row (sFlag ""),
        /// shows it.
        /// </summary>
        public void InitialiseControl(DataSet ds)
        {
            string sFlag = "";
            foreach (DataRow row in ds.Tables[0].Rows)
            {
                if (Convert.ToString(row["sCtrlName"]) == this.Name)
                {
                    sFlag = (Convert.ToString(row["sCtrlType"]));
                    break;
                }
            }
            switch (sFlag.ToUpper())
            {
                case "HIDE":
                    setDisplayControlType(DisplayucControlType.Hide);
                    break;
                default:
                    setDisplayControlType(DisplayucControlType.Normal);
                    break;
            }
        }

        /// <summary>
        /// Items and columns are appended, not replaced, so this expects a single call. An sType
        /// outside the cases adds no types or columns and hides the distribution button.
        /// </summary>
        public void InitialiseControl(IFucDocuImportNew IFimport, Boolean bHeader, string sForm, string sType, Color c)
        {
            this.BackColor = c;
            this.sForm = sForm;
            this.sType = sType;
            this.IFimport = IFimport;
            sSearchText = "";

            switch (this.sType)
            {
                case "DO":
                    lstType.Items.Add(new JALRABEXListItemString("QO1", "Quotation [Contract]"));
                    lstType.Items.Add(new JALRABEXListItemString("QO", "Quotation"));
                    lstType.Items.Add(new JALRABEXListItemString("QO2", "Quotation [Completed]"));
                    lstType.Items.Add(new JALRABEXListItemString("PI", "Proforma Invoice"));
                    this.CreateColumn(this.DO);
                    break;
                case "IV":
                    lstType.Items.Add(new JALRABEXListItemString("DO1", "Delivery Order"));
                    lstType.Items.Add(new JALRABEXListItemString("DO2", "Delivery Order [Completed]"));
                    lstType.Items.Add(new JALRABEXListItemString("QO1", "Quotation [Contract]"));
                    lstType.Items.Add(new JALRABEXListItemString("QO", "Quotation"));
                    lstType.Items.Add(new JALRABEXListItemString("QO2", "Quotation [Completed]"));
                    lstType.Items.Add(new JALRABEXListItemString("PI", "Proforma Invoice"));
                    lstType.Items.Add(new JALRABEXListItemString("EO", "Peppol Order"));
                    this.CreateColumn(this.IV);
                    break;
                case "PI":
                    lstType.Items.Add(new JALRABEXListItemString("QO", "Quotation"));
                    this.CreateColumn(this.PI);
                    break;
                case "PO":
                    lstType.Items.Add(new JALRABEXListItemString("QO", "Quotation"));
                    lstType.Items.Add(new JALRABEXListItemString("PI", "Proforma Invoice"));
                    lstType.Items.Add(new JALRABEXListItemString("IV", "Invoice"));
                    this.CreateColumn(this.PO);
                    break;
                case "RO":
                    lstType.Items.Add(new JALRABEXListItemString("PO1", "Purchase Order [Contract]"));
                    lstType.Items.Add(new JALRABEXListItemString("PO", "Purchase Order"));
                    lstType.Items.Add(new JALRABEXListItemString("PO2", "Purchase Order [Completed]"));
                    this.CreateColumn(this.RO);
                    break;
                case "SI":
                    lstType.Items.Add(new JALRABEXListItemString("RO1", "Receive Order"));
                    lstType.Items.Add(new JALRABEXListItemString("RO2", "Receive Order [Completed]"));
                    lstType.Items.Add(new JALRABEXListItemString("PO1", "Purchase Order [Contract]"));
                    lstType.Items.Add(new JALRABEXListItemString("PO", "Purchase Order"));
                    lstType.Items.Add(new JALRABEXListItemString("PO2", "Purchase Order [Completed]"));
                    lstType.Items.Add(new JALRABEXListItemString("PI", "Proforma Invoice"));
                    this.CreateColumn(this.SI);
                    break;
                case "RV":
                case "PV":
                    lstType.Items.Add(new JALRABEXListItemString("RP1", "Docu Outstanding"));
                    lstType.Items.Add(new JALRABEXListItemString("RP2", "Docu Cleared"));
                    lstType.Items.Add(new JALRABEXListItemString("RP3", "Other Outstanding"));
                    lstType.Items.Add(new JALRABEXListItemString("RP4", "Other Cleared"));
                    this.CreateColumn(this.RP);
                    // The grid takes over the document list's space. With the designer layout,
                    // width 737 + (255 − 130) = 862, and Left moves to 130.
                    grdImport.Width = grdImport.Width + (grdImport.Left - lstDocu.Left);
                    grdImport.Left = lstDocu.Left;
                    lstDocu.Visible = false;
                    break;
            }
            // RV shows the button as distribution and IV as batch import; every other type hides
            // it. lstType_SelectedIndexChanged later sets it visible again for any non-EO pick,
            // but only when the target type is RV, PV (its distribution) or IV.
            this.btnImportHeader.Visible = bHeader;
            if (this.sType == "RV")
                this.btnDistribution.Text = "Auto Distribution";
            else if (this.sType == "IV")
                this.btnDistribution.Text = "Batch Import";
            else
                this.btnDistribution.Visible = false;
        }

        /// <summary>
        /// Each entry needs a "|": without one, IndexOf returns -1 and Substring throws. Only the
        /// first "|" splits, so headers may contain more.
        /// </summary>
        private void CreateColumn(string[] sCols)
        {
            string sName, sTitle;
            int iPos, iCnt;
            Boolean bCol;

            iCnt = sCols.Length;

            foreach (string s in sCols)
            {
                iPos = s.IndexOf("|");
                sName = s.Substring(0, iPos);
                sTitle = s.Substring(iPos + 1);
                bCol = true;
                
                // Without the multi-UOM licence, the UOM code column is not created at all, so
                // populateGrid never binds it.
                if (!JALRABEX.Utility.JALRABEXLicenseClient.LicenseData.hasMultiUOM && sName == "ImportUOMCode")
                {
                    continue;
                }

                // For example, "!ImportLine" becomes a hidden column "ImportLine". Its values
                // still sit in the rows passed to the host.
                if (sName.Substring(0, 1) == "!")
                {
                    sName = sName.Substring(1);
                    bCol = false;
                }

                DataGridViewColumn dc = new DataGridViewTextBoxColumn();
                dc.Name = sName;
                dc.HeaderText = sTitle;
                dc.Width = 100;
                dc.Visible = bCol;
                dc.DefaultCellStyle.Alignment = DataGridViewContentAlignment.TopLeft;
            
                grdImport.Columns.Add(dc);

            }
        }

        /// <summary>
        /// Setting SelectedIndex to -1 raises lstType_SelectedIndexChanged, which bLoad turns into
        /// a no-op.
        /// </summary>
        public void Clear()
        {
            bLoad = true;
            lstType.SelectedIndex = -1;
            lstDocu.Items.Clear();
            grdImport.DataSource = null;
            txtSearch.initilise();
            sSearchText = "";
            bLoad = false;
        }

        /// <summary>
        /// Resets the lists and grid before the host handles the back action.
        /// </summary>
        private void btnBack_Click(object sender, EventArgs e)
        {
            Clear();
            IFimport.Back_Click();

        }

        /// <summary>
        /// Peppol orders ("EO") are sent by the document's display text through
        /// ImportHeader_Click2. Other types need a real id; 0 means nothing usable is selected.
        /// </summary>
        private void btnImportHeader_Click(object sender, EventArgs e)
        {
            if (getDocumentType() == "EO")
                IFimport.ImportHeader_Click2(getDocumentType(), getDocumentNum());
            else
            {
                int iId = getDocumentId();
                if (iId == 0) return;
                IFimport.ImportHeader_Click(getDocumentType(), iId);
            }
        }

        /// <summary>
        /// RV and PV pass id 0 because their rows come from the type list, not a document. Other
        /// targets return early without a selected document. The whole Rows collection is passed,
        /// not a copy.
        /// </summary>
        private void btnImportDetails_Click(object sender, EventArgs e)
        {
            if (grdImport.Rows.Count == 0) return;
            int iId = 0;
            if (sType != "RV" && sType != "PV")
            {
                iId = getDocumentId();
                if (iId == 0) return;
            }

            IFimport.ImportDetails_Click(getDocumentType(), iId, grdImport.Rows);
        }

        /// <summary>
        /// Walks Rows rather than SelectedRows, so the host gets the selected rows in grid order,
        /// not in the order they were clicked.
        /// </summary>
        private void btnImportDetail_Click(object sender, EventArgs e)
        {
            if (grdImport.SelectedRows.Count == 0) return;
            int iId = 0;
            if (sType != "RV" && sType != "PV")
            {
                iId = getDocumentId();
                if (iId == 0) return;
            }
            var items = new System.Collections.Generic.List<DataGridViewRow>();
            foreach (DataGridViewRow row in grdImport.Rows)
            {
                if (row.Selected) items.Add(row);
            }
            IFimport.ImportDetail_Click(getDocumentType(), iId, items);
        }

        /// <summary>
        /// RV and PV send the grid rows for distribution. IV, the only other type that shows this
        /// button, triggers the batch import.
        /// </summary>
        private void btnDistribution_Click(object sender, EventArgs e)
        {
            if (sType == "RV" || sType == "PV")
                IFimport.btnDistribution_Click(grdImport.Rows);
            else
                IFimport.btnBatch_Click();
        }

        /// <summary>
        /// Lets the host run "Add All Rows" with its own type and id, skipping the list checks. It
        /// does nothing while the grid is empty.
        /// </summary>
        public void importDetails(string type, int id)
        {
            if (grdImport.Rows.Count == 0) return;

            IFimport.ImportDetails_Click(type, id, grdImport.Rows);
        }

        /// <summary>
        /// A null selection or a non-string item makes the cast or member access throw, and the
        /// catch turns that into "".
        /// </summary>
        private string getDocumentType()
        {
            string sDocuType = "";
            try
            {
                sDocuType = ((JALRABEXListItemString)lstType.SelectedItem).Value;
            }
            catch
            {
            }
            return sDocuType;
        }

        /// <summary>
        /// Returns 0 when nothing is selected or the item is not a JALRABEXListItem, such as the
        /// "No Record" string, because the cast throws.
        /// </summary>
        private int getDocumentId()
        {
            int iDocuId = 0;
            try
            {
                iDocuId = ((JALRABEXListItem)lstDocu.SelectedItem).Value;
            }
            catch
            {
            }
            return iDocuId;
        }

        /// <summary>
        /// Returns the selected item's Text, which the EO header path uses, or "" under the same
        /// rule as getDocumentId.
        /// </summary>
        private string getDocumentNum()
        {
            string sDocuNum = "";
            try
            {
                sDocuNum = ((JALRABEXListItem)lstDocu.SelectedItem).Text;
            }
            catch
            {
            }
            return sDocuNum;
        }

        public void setDisplayControlType(DisplayucControlType displayControlType)
        {
            displayucControlType = displayControlType;

            if (displayucControlType == DisplayucControlType.Hide)
                this.Visible = false;
            else
                this.Visible = true;
        }

        /// <summary>
        /// Enter trims the text and reloads only if it changed. Non-RV/PV targets need a type
        /// selected first, while RV and PV reload even with type "".
        /// </summary>
        private void txtSearch_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                txtSearch.Text = txtSearch.Text.Trim();
                if (txtSearch.Text == sSearchText) return;
                sSearchText = txtSearch.Text;

                string sDocuType = getDocumentType();
                if (sType != "PV" && sType != "RV")
                {
                    if (sDocuType == "")
                        return;

                }
                reloadDocumentList(sDocuType);

            }

        }

        /// <summary>
        /// Runs when focus leaves. After an Enter search has already stored the text, the equality
        /// check stops a second reload.
        /// </summary>
        private void txtSearch_Validated(object sender, EventArgs e)
        {

            if (txtSearch.Text == sSearchText) return;
            sSearchText = txtSearch.Text;
            string sDocuType = getDocumentType();
            if (sType != "PV" && sType != "RV")
            {
                if (sDocuType == "")
                    return;

            }
            reloadDocumentList(sDocuType);
        }


        /// <summary>
        /// Records the text on focus, so tabbing through without typing does not reload the list.
        /// </summary>
        private void txtSearch_Enter(object sender, EventArgs e)
        {
            sSearchText = txtSearch.Text;
        }

        private void txtSearch_Leave(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// The local sType shadows the field: here it is the picked source type, while this.sType
        /// below is the target type.
        /// </summary>
        private void lstType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (bLoad) return;
            grdImport.DataSource = null;
            string sType = getDocumentType();
            if (sType == "") return;
            reloadDocumentList(sType);
            // Peppol orders only support the header import, relabelled "Flip Order", so the row
            // buttons are hidden.
            if (sType == "EO")
            {
                btnImportHeader.Text = "Flip Order";
                btnImportDetails.Visible = false;
                btnImportDetail.Visible = false;
                btnDistribution.Visible = false;
            }
            else
            {
                btnImportHeader.Text = "Add Header Info";
                btnImportDetails.Visible = true;
                btnImportDetail.Visible = true;
                btnDistribution.Visible = this.sType == "RV" || this.sType == "PV" || this.sType == "IV";
            }
        }

        /// <summary>
        /// The "No Record" placeholder is a plain string, so getDocumentId gives 0 and the handler
        /// returns. EO documents load no grid lines.
        /// </summary>
        private void lstDocu_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (bLoad) return;
            string sDocuType = getDocumentType();
            int iDocuId = getDocumentId();
            if (sDocuType == "" || iDocuId == 0) return;
            if (sDocuType != "EO")
            {
                DataTable dt = IFimport.lstDocu_Click(sDocuType, iDocuId);
                populateGrid(dt);
            }
        }

        private void reloadDocumentList(string sDocuType)
        {
            string SearchText = "";

            // Text drawn in LightGray, the watermark colour set in the designer, counts as no
            // search, so "[Quick Search]" is never sent.
            if (txtSearch.ForeColor != Color.LightGray)
                SearchText = txtSearch.Text;

            if (sType == "PV" || sType == "RV")
            {
                DataTable dt = IFimport.lstType2_Click(sDocuType, SearchText);
                populateGrid(dt);
            }
            else
            {
                lstDocu.Items.Clear();
                lstDocu.Items.AddRange(IFimport.lstType1_Click(sDocuType, SearchText));
                grdImport.DataSource = null;
                // An empty result shows a disabled "No Record" line, so the user cannot select it.
                if (lstDocu.Items.Count == 0)
                {
                    lstDocu.Items.Add("No Record");
                    lstDocu.Enabled = false;
                }
                else
                    lstDocu.Enabled = true;
            }
        }

        /// <summary>
        /// AutoGenerateColumns is off, so only the spec columns show. Each one binds the table
        /// field of the same name, and fields without a column are ignored.
        /// </summary>
        public void populateGrid(DataTable dt)
        {
            grdImport.AutoGenerateColumns = false;
            foreach (DataGridViewColumn c in grdImport.Columns)
            {
                grdImport.Columns[c.Name].DataPropertyName = c.Name;
                // Formats apply when the bound values are numeric. "#,##0.00####" shows 1234.5 as
                // "1,234.50" and 1234.56789 as "1,234.56789". "0.######" shows 2 as "2" and 2.5 as
                // "2.5".
                if (c.Name == "ImportTPrice" || c.Name == "ImportDiscAmt" || c.Name == "ImportOutstandTPrice" || c.Name == "ImportOutstandDiscAmt")
                    grdImport.Columns[c.Name].DefaultCellStyle.Format = sFormat;
                else if (c.Name == "ImportPrice")
                    grdImport.Columns[c.Name].DefaultCellStyle.Format = "#,##0.00####";
                else if (c.Name == "ImportQty" || c.Name == "ImportOutstandQty")
                    grdImport.Columns[c.Name].DefaultCellStyle.Format = "0.######";
            }
            // Bound after the columns get their fields (Mono fills the cells when the source is set).
            grdImport.DataSource = dt;
            // "Add All Rows" is disabled when the bound table has no rows.
            if (grdImport.RowCount == 0)
            {
                btnImportDetails.Enabled = false;
                btnImportDetails.Enabled = false;
            }
            else
            {
                btnImportDetails.Enabled = true;
                btnImportDetails.Enabled = true;
            }
        }



        /// <summary>
        /// Shows the full text of the item under the mouse as a tooltip. An index outside the
        /// items, such as -1 below the last one, hides the tooltip instead.
        /// </summary>
        private void lstDocu_MouseMove(object sender, MouseEventArgs e)
        {
            ListBox lb = (ListBox)sender;
            int i = lb.IndexFromPoint(e.Location);
            if (i > -1 && i < lb.Items.Count)//确保鼠标现在的位置不在控件范围之外
            {
                string ttString = lb.Items[i].ToString();
                if (ttString != Convert.ToString(lstDocu.Tag))
                {
                    ttList.SetToolTip(lb, ttString);
                    //将当前listbox中的字符串保存到lstTag中，为构建新的tooltips作准备  
                    lstDocu.Tag = ttString;
                }
            }
            else
                ttList.Hide(lstDocu);
        } 
        
    }
}
