/*
 * Handles the invoice form's detail grid. Rows can be copied from an import source line,
 * bulk-loaded from an Excel file through an import dialog, or have their unit of measure chosen or
 * cleared. Each path writes raw values into grdDetail cells and then runs the shared calculation
 * helpers. Those helpers use the currency, exchange rate, inclusive flag and document date from
 * the header controls, so the header must be set before rows are added. Other handlers keep the
 * due date in step with the document date, switch mode and currency for cash sales, show business
 * partner details, and list e-invoice response statuses for the current invoice number.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using JALRABEX.Utility;
using JALRABEX.Utility.DataGridViewCustomColumn;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using JALRABEX.BusinessLayer;
using JALRABEX.BusinessLogic;

namespace JALRABEX.WinApp.frmUI
{
    public partial class frmIV : JALRABEXFormBase, IFucDocuImportNew, IFupdateDetail, IFGridControl
    {
        /// <summary>
        /// Copies one row of the import grid into a new detail row. A row that names a source
        /// document (ImportNum not empty) is skipped when its outstanding quantity is zero or
        /// below. A row with no ImportNum is copied whatever its quantity. Example: ImportNum "X"
        /// with outstanding 0 returns without adding anything; outstanding 3 adds a line with
        /// DetailQty 3.
        /// </summary>
        public void ImportDetail(DataGridViewRow dr, string sType)
        {
            if (JALRABEXConvert.ToString(dr.Cells["ImportNum"].Value) != "" && JALRABEXConvert.ToDecimal(dr.Cells["ImportOutstandQty"].Value) <= 0) return;

            // The index returned by Add is the only handle on the new row; every cell write below
            // goes through it.
            int row = grdDetail.Rows.Add(); //new row
            grdDetail.Rows[row].Cells["DetailSN"].Value = dr.Cells["ImportSN"].Value;
            JALRABEXCombobox.SetSelectedValue((ccComboBoxCell)grdDetail.Rows[row].Cells["DetailItem"], JALRABEXConvert.ToString(dr.Cells["ImportItem"].Value));
            grdDetail.Rows[row].Cells["DetailLot"].Value = dr.Cells["ImportLot"].Value;
            grdDetail.Rows[row].Cells["DetailDescription"].Value = dr.Cells["ImportDescription"].Value;
            grdDetail.Rows[row].Cells["DetailPrice"].Value = dr.Cells["ImportPrice"].Value;
            // The UOM code is copied only when the license allows multiple units, while the UOM
            // text on the next line is copied either way.
            if (JALRABEXLicenseClient.LicenseData.hasMultiUOM)
                grdDetail.Rows[row].Cells["DetailUOMCode"].Value = dr.Cells["ImportUOMCode"].Value;
            grdDetail.Rows[row].Cells["DetailUOM"].Value = dr.Cells["ImportUOM"].Value;
            grdDetail.Rows[row].Cells["DetailDiscPct"].Value = dr.Cells["ImportDiscPct"].Value;
            JALRABEXCombobox.SetSelectedValue((ccComboBoxCell)grdDetail.Rows[row].Cells["DetailTax"], JALRABEXConvert.ToString(dr.Cells["ImportTax"].Value));
            JALRABEXCombobox.SetSelectedValue((ccComboBoxCell)grdDetail.Rows[row].Cells["DetailJob"], JALRABEXConvert.ToString(dr.Cells["ImportJob"].Value));
            JALRABEXCombobox.SetSelectedValue((ccComboBoxCell)grdDetail.Rows[row].Cells["DetailWarehouse"], JALRABEXConvert.ToString(dr.Cells["ImportWarehouse"].Value));
            JALRABEXCombobox.SetSelectedValue((ccComboBoxCell)grdDetail.Rows[row].Cells["DetailLocation"], JALRABEXConvert.ToString(dr.Cells["ImportLocation"].Value));
            grdDetail.Rows[row].Cells["DetailRemark"].Value = dr.Cells["ImportRemark"].Value;

            // Quantity, discount amount and total price come from the outstanding columns, so a
            // partly used source line brings in only what is left of it.
            grdDetail.Rows[row].Cells["DetailQty"].Value = dr.Cells["ImportOutstandQty"].Value;
            grdDetail.Rows[row].Cells["DetailDiscAmt"].Value = dr.Cells["ImportOutstandDiscAmt"].Value;
            grdDetail.Rows[row].Cells["DetailTPrice"].Value = dr.Cells["ImportOutstandTPrice"].Value;
            grdDetail.Rows[row].Cells["DetailRefNum"].Value = dr.Cells["ImportNum"].Value;
            grdDetail.Rows[row].Cells["DetailRefLine"].Value = dr.Cells["ImportLine"].Value;
            grdDetail.Rows[row].Cells["DetailRefDocu"].Value = dr.Cells["ImportRefDocu"].Value;
            // Lines tied to a source document keep the item locked. When the source is "DO", lot,
            // warehouse and location are locked as well, so those stock fields cannot be edited on
            // the invoice line.
            if (JALRABEXConvert.ToString(grdDetail.Rows[row].Cells["DetailRefNum"].Value) != "")
            {
                JALRABEXUtility.setGrdCellReadOnly(grdDetail.Rows[row].Cells["DetailItem"], true);
                if (JALRABEXConvert.ToString(grdDetail.Rows[row].Cells["DetailRefDocu"].Value ) == "DO")
                {
                    JALRABEXUtility.setGrdCellReadOnly(grdDetail.Rows[row].Cells["DetailLot"], true);
                    JALRABEXUtility.setGrdCellReadOnly(grdDetail.Rows[row].Cells["DetailWarehouse"], true);
                    JALRABEXUtility.setGrdCellReadOnly(grdDetail.Rows[row].Cells["DetailLocation"], true);
                }
            }


            // Currency and rate are read once here and shared by the calculations below.
            string sCurCode = JALRABEXCombobox.GetSelectedValueString(cboCurrency);
            decimal dXRate = JALRABEXConvert.ToDecimal(txtExchange.Text);

            // The T, A and L calculations run in this order, the same order used by the Excel
            // import and setDetailUOM. Each one reads cells that the earlier steps have set.
            JALRABEXUtility.calculateDetailT(grdDetail.Rows[row], JALRABEXCombobox.GetSelectedValueString(cboCurrency), chkInclusive.Checked, grdDetail);
            JALRABEXUtility.calculateDetailA(grdDetail.Rows[row], sCurCode, dXRate, dtpDate.Value);
            JALRABEXUtility.calculateDetailL(grdDetail.Rows[row], sCurCode, dtpDate.Value);
            // Formatting comes after the calculations, so the cells show the computed values with
            // the currency's formatting.
            JALRABEXUtility.formatDetailQtyCell(grdDetail.Rows[row]);
            JALRABEXUtility.formatDetailCell(grdDetail.Rows[row].Cells["DetailPrice"]);
            JALRABEXUtility.formatDetailCell(grdDetail.Rows[row].Cells["DetailTPrice"], sCurCode);
            JALRABEXUtility.formatDetailCell(grdDetail.Rows[row].Cells["DetailDiscPct"], 2, "#,##0.00");
            JALRABEXUtility.formatDetailCell(grdDetail.Rows[row].Cells["DetailDiscAmt"], sCurCode);
            setGridRowRemark(grdDetail.Rows[row]);
        }

        public void Back_Click()
        {
            JALRABEXUtility.ImportScreenAnimation(pDocu, ucImport, true);
        }

        protected override void OpenGLReport()
        {
            // The GL report is opened for the invoice number currently held by BLdocu.
            OpenGLReport(BLdocu.sIVNum);
        }

        private void dtpDate_Enter(object sender, EventArgs e)
        {
            dtpDate.Tag = dtpDate.Value; // store the dtpDate value before any change is made
        }

        private void dtpDate_Validated(object sender, System.EventArgs e)
        {
            DateTime oldValue = JALRABEXConvert.ToDateTime(dtpDate.Tag); // if tag is null, newly instantiated control
            // The due date is recomputed from the payment term only when the date really changed.
            // Entering and leaving the date field without editing it keeps a hand-edited due date.
            if (oldValue != dtpDate.Value)
                dtpDue.Value = JALRABEXUtility.getDueDate(dtpDate.Value, JALRABEXCombobox.GetSelectedValueString(cboTerm));
        }

        /// <summary>
        /// A cash sale fills the mode with the system default sIVMode and lets the user change it.
        /// Unchecking clears and disables the mode.
        /// </summary>
        private void chkCash_Click(object sender, System.EventArgs e)
        {
            
            if (chkCash.Checked)
            {
                DataRow drDefault = CurrentAccess.drSystemDefault;
                JALRABEXCombobox.SetSelectedValue(cboMode, JALRABEXConvert.ToString(drDefault["sIVMode"]));  
                // Unlocked mode combobox and set value as System Default
            }
            else JALRABEXCombobox.NullValue(cboMode);
            cboMode.Enabled = chkCash.Checked;
            cboCurrency.Enabled = !chkCash.Checked; // lock/unlock currency combobox based on checkstate
        }



        protected override void printEnvelope()
        {
            string sBPCode = JALRABEXCombobox.GetSelectedValueString(cboBP);
            // With no business partner selected there is no address to print, so nothing happens.
            if (sBPCode == "") return;
            printEnvelope(sBPCode);
        }

        private void chkBPInfo_CheckedChanged(object sender, EventArgs e)
        {
            // The info panel is opened for the selected partner, the document type "IV" and the
            // current invoice number.
            if (chkBPInfo.Checked) showBPInfo(JALRABEXCombobox.GetSelectedValueString(cboBP), "IV", BLdocu.sIVNum);
            else closeBPInfo();
        }

        /// <summary>
        /// Picks an Excel file and passes it to frmImportDetail, which returns a DataTable whose
        /// column names match detail grid columns. Each accepted DataRow becomes a new grid row and
        /// is then priced, taxed and checked the same way a typed line would be.
        /// </summary>
        private void btnImportDetail_Click(object sender, EventArgs e)
        {
            string sFileName = "";
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Title = "Select File To Import...";
            openFileDialog.Multiselect = false;
            openFileDialog.CheckFileExists = true;
            openFileDialog.CheckPathExists = true;
            openFileDialog.Filter = @"Excel File (*.xls, *.xlsx)|*.xls; *.xlsx";
            openFileDialog.FilterIndex = 1;
            DialogResult res = openFileDialog.ShowDialog();
            if (res == DialogResult.OK) sFileName = openFileDialog.FileName;
            openFileDialog.Dispose();
            sFileName.Trim();
            // A cancelled dialog leaves the name empty, so the method returns here.
            if (sFileName == "") return;
            if (!System.IO.File.Exists(sFileName))
            {
                JALRABEXMessageBox.Show("File not found: " + sFileName, "File Not Found");
                return;
            }

            // The partner's tax code, the currency and the rate are read once before the loop, so
            // every imported row gets the same values.
            string sGstCode = JALRABEXUtility.getBPTax(JALRABEXCombobox.GetSelectedValueString(cboBP), "C");
            string sCurCode = JALRABEXCombobox.GetSelectedValueString(cboCurrency);
            decimal dXRate = JALRABEXConvert.ToDecimal(txtExchange.Text);

            // The dialog receives the grid's columns so it can map file columns onto them.
            frmImportDetail frm = new frmImportDetail("IV", sFileName, grdDetail.Columns);
            res = frm.ShowDialog();
            if (res == DialogResult.OK)
            {
                // When the user asks to replace the detail, all current rows go before the new
                // ones are added.
                if (frm.DeleteExistingDetail) grdDetail.Rows.Clear();
                List<string> lstColumnName = new List<string>();
                // Every name collected here is used as a cell name below, so each must exist as a
                // column in grdDetail.
                foreach (DataColumn col in frm.Data.Columns) lstColumnName.Add(col.ColumnName);
                foreach (DataRow dr in frm.Data.Rows)
                {
                    // With ExcludeZeroQty set, a row whose quantity converts to 0 adds no line.
                    // Example: quantities 5, 0 and 2 give two lines.
                    if (frm.ExcludeZeroQty && JALRABEXConvert.ToDecimal(dr["DetailQty"]) == 0)
                    {
                        //do nothing
                    }
                    else
                    {
                        int row = grdDetail.Rows.Add();
                        foreach (string sColumn in lstColumnName)
                        {
                            // Combobox cells are set through their selected value as a string; all
                            // other cells take the raw DataRow value.
                            if (grdDetail.Rows[row].Cells[sColumn] is ccComboBoxCell)
                                JALRABEXCombobox.SetSelectedValue((ccComboBoxCell)grdDetail.Rows[row].Cells[sColumn], JALRABEXConvert.ToString(dr[sColumn]));
                            else grdDetail.Rows[row].Cells[sColumn].Value = dr[sColumn];
                        }

                        JALRABEXUtility.formatDetailQtyCell(grdDetail.Rows[row]);
                        JALRABEXUtility.formatDetailCell(grdDetail.Rows[row].Cells["DetailPrice"]);

                        // The partner's tax code replaces any tax value that came from the file.
                        JALRABEXCombobox.SetSelectedValue((ccComboBoxCell)grdDetail.Rows[row].Cells["DetailTax"], sGstCode);
                        // The price is worked out first, because the T, A and L calculations that
                        // follow depend on it.
                        JALRABEXUtility.calculateDetailPrice(grdDetail.Rows[row], sCurCode);
                        JALRABEXUtility.calculateDetailT(grdDetail.Rows[row], sCurCode, chkInclusive.Checked, grdDetail);
                        JALRABEXUtility.calculateDetailA(grdDetail.Rows[row], sCurCode, dXRate, dtpDate.Value);
                        JALRABEXUtility.calculateDetailL(grdDetail.Rows[row], sCurCode, dtpDate.Value);
                        // The item and account cells are set up for editing, then the stock
                        // quantity, cost and margin helpers run on the finished row.
                        JALRABEXUtility.setGrdChartCellReadOnly(grdDetail.Rows[row].Cells["DetailItem"], grdDetail.Rows[row].Cells["DetailAccount"], false);
                        JALRABEXUtility.checkStockQuantity(grdDetail.Rows[row]);
                        JALRABEXUtility.calculateStockCost(grdDetail.Rows[row]);
                        JALRABEXUtility.calculateStockMargin(grdDetail.Rows[row]);
                        JALRABEXUtility.setGrdTaxCellReadOnly(grdDetail.Rows[row].Cells["DetailTax"], grdDetail.Rows[row].Cells["DetailTGst"]);

                        grdDetail.Rows[row].Cells["DetailLot"].Value = JALRABEXConvert.ToString(grdDetail.Rows[row].Cells["DetailLot"].Value).Trim(); // remove any space from Lot

                        grdDetail.Rows[row].Cells["DetailCost"].Tag = null;
                    }
                }
                // Totals are recalculated once, after all rows are in, and only when the dialog
                // returned OK.
                CalculateTotal();
            }
            // The import dialog is disposed whether or not the user confirmed.
            frm.Dispose();
        }



        /// <summary>
        /// Every text editor opened in the totals grid is forced read-only; other editor types are
        /// left alone.
        /// </summary>
        private void grdTotal_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            if (!(e.Control is TextBox)) return;
            TextBox txt = e.Control as TextBox;
            txt.ReadOnly = true; // read only solely by label display, no effect by textbox readonly
        }















        /// <summary>
        /// Double-clicking the UOM code cell of a line that has an item opens a unit picker for
        /// that item. A negative row or column index means a header was clicked and is ignored.
        /// </summary>
        private void grdDetail_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex < 0) return;

            string sProductCode = JALRABEXCombobox.GetSelectedValueString(((ccComboBoxCell)grdDetail.Rows[e.RowIndex].Cells["DetailItem"]));
            string sColumnName = grdDetail.Columns[e.ColumnIndex].Name;
            // A line with no item has no units to choose from.
            if (sProductCode == "") return;

            if (sColumnName == "DetailUOMCode")
            {
                frmUOMSelector frm = new frmUOMSelector(sProductCode);
                DialogResult resUOM = frm.ShowDialog();
                if (resUOM == DialogResult.OK)
                {
                    grdDetail.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = frm.sUOMCode;
                    // setDetailUOM re-prices the row for the chosen unit and refreshes the totals.
                    setDetailUOM(e.RowIndex);
                }
            }
        }

        /// <summary>
        /// Only the first selected cell is looked at. On the UOM code column, Insert opens the unit
        /// picker and Delete clears the code; both then re-price the row through setDetailUOM.
        /// </summary>
        private void grdDetail_KeyDown(object sender, KeyEventArgs e)
        {
            if (grdDetail.SelectedCells.Count == 0) return;
            int iCol = grdDetail.SelectedCells[0].ColumnIndex;
            int iRow = grdDetail.SelectedCells[0].RowIndex;
            // The item cell is cast to ccComboBoxCell to read its selected code.
            string sItemCode = JALRABEXCombobox.GetSelectedValueString(((ccComboBoxCell)grdDetail.Rows[iRow].Cells["DetailItem"]));
            if (sItemCode == "") return;

            if (grdDetail.Columns[iCol].Name == "DetailUOMCode")
            {
                if (e.KeyData == Keys.Insert)
                {
                    frmUOMSelector frm = new frmUOMSelector(sItemCode);
                    DialogResult resUOM = frm.ShowDialog();
                    if (resUOM == DialogResult.OK)
                    {
                        grdDetail.Rows[iRow].Cells[iCol].Value = frm.sUOMCode;
                        setDetailUOM(iRow);
                    }
                }
                else if (e.KeyData == Keys.Delete)
                {
                    //null the detail UOM
                    grdDetail.Rows[iRow].Cells["DetailUOMCode"].Value = "";
                    setDetailUOM(iRow);
                }
            }
        }

        /// <summary>
        /// Applies the row's UOM code through the shared helper, which reports whether that unit
        /// exists. If it does not, the method returns before any recalculation, so the row's
        /// amounts and the document totals stay as they were.
        /// </summary>
        private void setDetailUOM(int row)
        {
            string sBPCode = JALRABEXCombobox.GetSelectedValueString(cboBP) ?? "";
            string sCurCode = JALRABEXCombobox.GetSelectedValueString(cboCurrency);
            decimal dXRate = JALRABEXConvert.ToDecimal(txtExchange.Text);
            bool bUOMExist = JALRABEXUtility.setDetailUOM(grdDetail.Rows[row]);
            if (!bUOMExist) return;

            JALRABEXUtility.formatDetailCell(grdDetail.Rows[row].Cells["DetailPrice"]);
            JALRABEXUtility.calculateDetailPrice(grdDetail.Rows[row], sCurCode);
            JALRABEXUtility.calculateDetailT(grdDetail.Rows[row], sCurCode, chkInclusive.Checked, grdDetail);
            JALRABEXUtility.calculateDetailA(grdDetail.Rows[row], sCurCode, dXRate, dtpDate.Value);
            JALRABEXUtility.calculateDetailL(grdDetail.Rows[row], sCurCode, dtpDate.Value);
            // Totals are refreshed after the single row, because its amounts may have changed.
            CalculateTotal();
        }

        /// <summary>
        /// Loads the saved API key and secret and queries invoice documents as JSON with the
        /// criteria "type=2". It then lists upload time, response code and its description for
        /// every entry whose referenceNo equals the current invoice number. The header lines are
        /// built before parsing, so the message box always shows them.
        /// </summary>
        private void btnUpdateResponse_Click(object sender, EventArgs e)
        {
            JALRABEXPeppolSetting setting = new JALRABEXPeppolSetting();
            setting.Load();
            NorsaVexDatapost datapost = new NorsaVexDatapost(setting.ApiKey, setting.ApiSecret);
            string res = datapost.QueryDocument(NorsaVexDatapostQueryType.Criteria, NorsaVexDatapostResponseType.JSON, NorsaVexDatapostDocumentType.Invoice, "type=2");
            string result = "Sender: " + JALRABEXUtility.getBPName(JALRABEXCombobox.GetSelectedValueString(cboBP)) + " \n\n";
            result += "Date/Time\t\tCode\n";
            result += "-------------------------------------------------------------------------\n";

            // If deserializing or reading the response throws, the exception is dropped and the
            // message shows whatever lines were built so far.
            try
            {
                System.Web.Script.Serialization.JavaScriptSerializer serializer = new System.Web.Script.Serialization.JavaScriptSerializer();
                ReceivedInvoice docs = (ReceivedInvoice)serializer.Deserialize(res, typeof(ReceivedInvoice));
                foreach (var info in docs.info)
                {
                    if (info.referenceNo == BLdocu.sIVNum)
                    {
                        result = result + info.uploadTime + "\t" + info.responseCode + "\t" + getcodedesc(info.responseCode) + "\n";
                    }
                }
            }
            catch
            { }

            JALRABEXMessageBox.Show(result, "Response Status");
        }

        /// <summary>
        /// Turns a two-letter response code into a readable label. Any other value, including null,
        /// gives an empty string, so the listed line simply ends after the code.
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

        /// <summary>
        /// Looks up the selected partner's name by code and shows it in a message box.
        /// </summary>
        private void lblBPInfo_Click(object sender, EventArgs e)
        {
            string sBPCode = JALRABEXCombobox.GetSelectedValueString(cboBP);
            string sAddressCode = JALRABEXCombobox.GetSelectedValueString(cboAddress);
            string sBPName = JALRABEXUtility.getBPName(sBPCode);

            string s = "Name :" + System.Environment.NewLine +
                        sBPName + System.Environment.NewLine +
                        "UEN";

            JALRABEXMessageBox.Show(s, "Business Partner Information");
        }


        protected override void Dispose(bool disposing)
        {
            // components is created only when the form has designer components, hence the null
            // check.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Mono's grid drops its rows as it is disposed; the totals grid may already be gone.
            if (disposing) grdDetail.RowsRemoved -= grdDetail_RowsRemoved;
            // Base disposal runs last, after the handler has been detached.
            base.Dispose(disposing);
        }
    }
}
