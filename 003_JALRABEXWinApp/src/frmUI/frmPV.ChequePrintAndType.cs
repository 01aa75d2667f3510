/*
 * Prints cheques from the form's date, payee, total and option check boxes, and reshapes the form
 * when the user switches between the trade, miscellaneous and bank radio buttons. Both cheque
 * methods regenerate Cheque.rdlc from the chosen layout and show a modal print dialog. The old
 * layout builds its one-row DataSet here, including text bitmaps sized from controls in the layout
 * metadata. The new layout lets JALRABEXCheque build the DataSet. The three radio handlers share
 * MiscellaneousTransaction, which sets control visibility and grid column locks, then calls
 * TabPageConfiguration to add, remove and select tab pages.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using JALRABEX.BusinessLogic;
using JALRABEX.BusinessLayer;
using JALRABEX.Utility;
using JALRABEX.WinApp.frmUI;

namespace JALRABEX.WinApp.frmUI
{
    public partial class frmPV : JALRABEX.WinApp.JALRABEXFormBase, JALRABEX.Utility.IFucDocuImportNew
    {

        /// <summary>
        /// Builds the cheque data by hand, rendering the payee and the amount in words as bitmaps
        /// before printing through the layout's RDLC.
        /// </summary>
        private void printOldChequeLayout(JALRABEX.BusinessLayer.ChequeLayout BOchq)
        {
            // The two columns named with a |Byte[] suffix receive bitmap output below; the others
            // receive text.
            DataSet dsUse = JALRABEXUtility.createDataSet(new string[] { "Date", "Payee", "TextAmount", "Amount", "Remark", "isAC", "isBearer", "PayeePic|Byte[]", "TextAmountPic|Byte[]" });
            // Adds the single row that every later Rows[0] access depends on.
            dsUse.Tables[0].Rows.Add();

            // Prepare data to print
            string decimalSymbol = "";
            string pluralSymbol = "";

            // If the currency lookup fails, both symbols stay empty and the amount is still
            // converted to words without cent unit names.
            try
            {
                // Takes the currency from the mode selected in cboMode, whereas the new layout
                // uses cboCurrency.
                string currency = JALRABEXUtility.getModeCurrency(JALRABEXCombobox.GetSelectedValueString(cboMode));
                DataRow drCurrency = CurrentAccess.buffer.bfCurrency.getRowByPK(currency);

                decimalSymbol = drCurrency["sCurrencyCent"].ToString();
                pluralSymbol = drCurrency["sCurrencyCents"].ToString();
            }
            catch { }

            // Writes the ddMMyy form followed directly by the dd/MMM/yy form, with no separator,
            // into one column.
            dsUse.Tables[0].Rows[0]["Date"] = dtChequeDate.ToString("ddMMyy") + dtChequeDate.ToString("dd/MMM/yy");
            dsUse.Tables[0].Rows[0]["Payee"] = txtChqName.Text;
            dsUse.Tables[0].Rows[0]["TextAmount"] = JALRABEXConvert.ConvertNumberToWords(txtTotal.Text, decimalSymbol, pluralSymbol);
            dsUse.Tables[0].Rows[0]["Amount"] = txtTotal.Text;

            // An unchecked box stores an empty string, not null, so the column always holds text.
            if (chkRemark.Checked) dsUse.Tables[0].Rows[0]["Remark"] = txtRemark.Text;
            else dsUse.Tables[0].Rows[0]["Remark"] = "";

            // The flags are stored as the strings "1" and "0", not as booleans.
            if (chkAC.Checked) dsUse.Tables[0].Rows[0]["isAC"] = "1";
            else dsUse.Tables[0].Rows[0]["isAC"] = "0";

            if (chkBearer.Checked) dsUse.Tables[0].Rows[0]["isBearer"] = "1";
            else dsUse.Tables[0].Rows[0]["isBearer"] = "0";

            // Create print to Cheque Object
            JALRABEXReportWriter rw = new JALRABEXReportWriter("Cheque");
            // The metadata has to be loaded before getControlFromList, because the bitmap sizes,
            // fonts and indents are read from those controls.
            rw.MetaData.get(BOchq.sChequeMetadata);

            JALRABEXReportWriter.ImageTextClass imgC;
            imgC = (JALRABEXReportWriter.ImageTextClass)rw.getControlFromList("imgPayee");
            // The payee bitmap always uses a hanging indent of "0", while the amount-in-words
            // bitmap takes its indent from the imgText control.
            dsUse.Tables[0].Rows[0]["PayeePic"] = JALRABEXConvert.String2Bmp(dsUse.Tables[0].Rows[0]["Payee"].ToString(), imgC.Width, imgC.Height, "0", imgC.LineHeight, imgC.FontFamily, imgC.FontSize);
            imgC = (JALRABEXReportWriter.ImageTextClass)rw.getControlFromList("imgText");
            dsUse.Tables[0].Rows[0]["TextAmountPic"] = JALRABEXConvert.String2Bmp(dsUse.Tables[0].Rows[0]["TextAmount"].ToString(), imgC.Width, imgC.Height, imgC.HangingIndent, imgC.LineHeight, imgC.FontFamily, imgC.FontSize);

            // Rewrites the report definition from this layout on every print, so the file read
            // below reflects the layout just chosen.
            JALRABEXUtility.createChequeRDLC(BOchq.sChequeLayout);
            string sFullName = CurrentAccess.sConfigPath + @"\Reports\" + "Cheque.rdlc";

            // Print Cheque
            JALRABEXPrint jalrabexPrint = new JALRABEXPrint(sFullName, "jalrabexCheque_dtCheque", dsUse);
            jalrabexPrint.StartPosition = FormStartPosition.CenterScreen;
            // Blocks until the print dialog is closed.
            jalrabexPrint.ShowDialog();
        }


        /// <summary>
        /// Prints using JALRABEXCheque, which receives the decimal total and the cboCurrency
        /// selection and produces the DataSet itself; the report data source here is named
        /// "dtCheque".
        /// </summary>
        private void printNewChequeLayout(JALRABEX.BusinessLayer.ChequeLayout BOchq)
        {
            JALRABEXCheque chq = new JALRABEXCheque();
            // The two branches differ only in the remark argument, which is empty when the remark
            // box is unchecked.
            if (chkRemark.Checked)
                chq.addCheque(dtChequeDate, txtChqName.Text, JALRABEXConvert.ToDecimal(txtTotal.Text), chkAC.Checked
                 , chkBearer.Checked, txtRemark.Text, JALRABEXCombobox.GetSelectedValueString(cboCurrency));
            else
                chq.addCheque(dtChequeDate, txtChqName.Text, JALRABEXConvert.ToDecimal(txtTotal.Text), chkAC.Checked
                    , chkBearer.Checked, "", JALRABEXCombobox.GetSelectedValueString(cboCurrency));

            // The layout metadata is passed in here instead of being loaded into a report writer.
            DataSet dsUse = chq.getChequeDS(BOchq.sChequeMetadata);
            JALRABEXUtility.createChequeRDLC(BOchq.sChequeLayout);
            string sFullName = CurrentAccess.sConfigPath + @"\Reports\" + "Cheque.rdlc";
            // Print Cheque
            JALRABEXPrint jalrabexPrint = new JALRABEXPrint(sFullName, "dtCheque", dsUse);
            jalrabexPrint.StartPosition = FormStartPosition.CenterScreen;
            jalrabexPrint.ShowDialog();
        }

        protected override void OpenGLReport()
        {
            // Uses BLdocu.sRPNum as the document number for the report.
            OpenGLReport(BLdocu.sRPNum);
        }

        /// <summary>
        /// All three radio handlers run the same method, which reads every Checked state, so the
        /// result does not depend on which button fired.
        /// </summary>
        private void radTrade_Click(object sender, EventArgs e)
        {
            MiscellaneousTransaction();
        }

        private void radMisc_Click(object sender, EventArgs e)
        {
            MiscellaneousTransaction();
        }

        private void radBank_Click(object sender, EventArgs e)
        {
            MiscellaneousTransaction();
        }

        private void MiscellaneousTransaction()
        {
            bool isMisc = radTrade.Checked == false;
            bool isBank = radBank.Checked;

            // Trade shows the cboBP combo and hides the free-text txtBP; the other two modes do
            // the reverse.
            this.cboBP.Visible = radTrade.Checked;
            this.txtBP.Visible = !radTrade.Checked;
            this.btnImportDocu.Visible = radTrade.Checked;
            this.btnOther.Visible = radTrade.Checked;

            // The tax controls appear only in trade mode, and only for a GST-registered company.
            if (CurrentAccess.isCompanyGstRegistered)
            {
                this.lblTax.Visible = radTrade.Checked;
                this.cboTax.Visible = radTrade.Checked;
            }
            else
            {
                this.lblTax.Visible = false;
                this.cboTax.Visible = false;
            }

            // Leaving trade mode clears both combos, so no stale selection remains in a hidden
            // control.
            if (!radTrade.Checked)
            {
                JALRABEXCombobox.NullValue(cboBP);
                JALRABEXCombobox.NullValue(cboTax);
            }

            if (radTrade.Checked)
            {
                txtBP.Text = "";
                // Restores the default tax stored in the cboTax Tag when returning to trade mode.
                if (CurrentAccess.isCompanyGstRegistered)
                    JALRABEXCombobox.SetSelectedValue(cboTax, this.cboTax.Tag.ToString());
            }

            // In trade mode the company and UEN columns are locked, existing values are blanked
            // and the columns are shaded; the uncommitted new row is skipped. Other modes unlock
            // the columns and reset the colour but keep the values.
            if (radTrade.Checked)
            {
                grdDetail2.Columns["DetailCompany"].ReadOnly = true;
                grdDetail2.Columns["DetailUEN"].ReadOnly = true;

                foreach (DataGridViewRow row in grdDetail2.Rows)
                {
                    if (row.IsNewRow) continue;
                    row.Cells["DetailCompany"].Value = "";
                    row.Cells["DetailUEN"].Value = "";
                }

                grdDetail2.Columns["DetailCompany"].DefaultCellStyle.BackColor = System.Drawing.Color.LightGreen;
                grdDetail2.Columns["DetailUEN"].DefaultCellStyle.BackColor = System.Drawing.Color.LightGreen;
            }
            else
            {
                grdDetail2.Columns["DetailCompany"].ReadOnly = false;
                grdDetail2.Columns["DetailUEN"].ReadOnly = false;
                grdDetail2.Columns["DetailCompany"].DefaultCellStyle.BackColor = System.Drawing.Color.White;
                grdDetail2.Columns["DetailUEN"].DefaultCellStyle.BackColor = System.Drawing.Color.White;
            }

            // Bank mode also passes isMisc as true, but TabPageConfiguration tests isBank first.
            TabPageConfiguration(!radTrade.Checked, radBank.Checked);
        }

        /// <summary>
        /// Shows only pg3 for bank, only pg2 for miscellaneous, and pg1 then pg2 for trade,
        /// clearing the grids whose pages are removed. For trade, pg3 is removed, pg2 is inserted
        /// at index 0, and then pg1 is inserted at index 0 ahead of it.
        /// </summary>
        private void TabPageConfiguration(bool isMisc, bool isBank)
        {
            bool hasPg1 = false;
            bool hasPg2 = false;
            bool hasPg3 = false;

            // Records which pages are currently present, so each page is inserted only when absent
            // and removed only when present.
            foreach (TabPage tp in tabType.TabPages)
            {
                if (tp == pg1) hasPg1 = true;
                if (tp == pg2) hasPg2 = true;
                if (tp == pg3) hasPg3 = true;
            }

            // Bank mode empties both non-bank grids before their pages are removed.
            if (isBank)
            {
                grdDetail.Rows.Clear();
                grdDetail2.Rows.Clear();

                if (!hasPg3) tabType.TabPages.Insert(0, pg3);
                if (hasPg1) tabType.TabPages.Remove(pg1);
                if (hasPg2) tabType.TabPages.Remove(pg2);

                lblSub1.Visible = false;
                txtSub1.Visible = false;
            }
            else
            {
                grdDetail3.Rows.Clear();
                if (hasPg3) tabType.TabPages.Remove(pg3);

                if (!hasPg2) tabType.TabPages.Insert(0, pg2);

                if (isMisc)
                {
                    grdDetail.Rows.Clear();
                    // Selects pg2 before pg1 is removed, so the selection rests on a page that
                    // stays.
                    tabType.SelectedTab = pg2;
                    if (hasPg1) tabType.TabPages.Remove(pg1);

                    lblSub1.Visible = false;
                    txtSub1.Visible = false;
                }
                else
                {
                    // Inserting pg1 at index 0 after pg2 leaves pg1 as the first tab.
                    if (!hasPg1) tabType.TabPages.Insert(0, pg1);
                    tabType.SelectedTab = pg1;

                    lblSub1.Visible = true;
                    txtSub1.Visible = true;
                }
            }
        }

        /// <summary>
        /// Locks the amount cells in a grdDetail3 row by comparing three currencies. PayAAmt is
        /// locked when the header currency is the company currency. TAmt, Exchange and AAmt are
        /// locked when the header and row currencies match. Otherwise Exchange and AAmt are locked
        /// when the row currency is the company currency. For example, with header H, row C and
        /// company currency C, PayAAmt and TAmt stay editable while Exchange and AAmt are locked.
        /// </summary>
        private void setGrd3CellReadOnly(DataGridViewRow dr)
        {
            string hdrCurr = JALRABEXCombobox.GetSelectedValueString(cboCurrency);
            // An empty cell gives an empty string here, which only matches a header currency that
            // is also empty.
            string detCurr = Convert.ToString(dr.Cells["Detail3Currency"].Value);
            decimal exRate = JALRABEXConvert.ToDecimal(txtExchange.Text);

            JALRABEXUtility.setGrdCellReadOnly(dr.Cells["Detail3PayAAmt"], hdrCurr == CurrentAccess.sCompanyCurrency);
            JALRABEXUtility.setGrdCellReadOnly(dr.Cells["Detail3TAmt"], (hdrCurr == detCurr));

            if (hdrCurr == detCurr)
            {
                JALRABEXUtility.setGrdCellReadOnly(dr.Cells["Detail3Exchange"], true);
                JALRABEXUtility.setGrdCellReadOnly(dr.Cells["Detail3AAmt"], true);
            }
            else
            {
                JALRABEXUtility.setGrdCellReadOnly(dr.Cells["Detail3Exchange"], detCurr == CurrentAccess.sCompanyCurrency);
                JALRABEXUtility.setGrdCellReadOnly(dr.Cells["Detail3AAmt"], detCurr == CurrentAccess.sCompanyCurrency);
            }
        }

        private void txtBP_Validated(object sender, EventArgs e)
        {
            // Each validation overwrites the cheque name with the typed text, replacing any manual
            // edit.
            txtChqName.Text = txtBP.Text;
        }

        protected override void printEnvelope()
        {
            string sBP = JALRABEXCombobox.GetSelectedValueString(cboBP);
            // Does nothing when no cboBP value is selected.
            if (sBP == "") return;
            printEnvelope(sBP);
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer components only on an explicit dispose, then lets the base
            // form release its own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

    }
}
