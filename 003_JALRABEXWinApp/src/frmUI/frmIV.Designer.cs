using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;

using JALRABEX.Utility;
using JALRABEX.BusinessLayer;

using JALRABEX.BusinessLogic;

namespace JALRABEX.WinApp.frmUI
{
    public partial class frmIV : JALRABEXFormBase, IFucDocuImportNew, IFupdateDetail, IFGridControl
    {
        #region protect Function
        protected override void SendDocumentEmail()
        {
            try
            {
                // 0.Check
                if (JALRABEXUtility.CheckEmailCredit(1) == false)
                    return;

                // 1.Get current data
                IV oIV = new IV(CurrentAccess.cnPublic);
                oIV.LoadByPK(this.CurrentId);
                string sIVNum = oIV.sIVNum;

                // 2.Generate PDF
                string sPDFPath = ExportPDF(sIVNum);

                // 3.Get from Email
                string sEmailSubject = "";
                string sEmailContent = "";
                string sEmailLog = "";

                System.Data.DataTable dtEmail = JALRABEXUtility.getDataTable("SELECT * FROM [jalrabexEmailSetting] WHERE iEmail_id = 1", false);
                if (dtEmail.Rows.Count > 0)
                {
                    sEmailSubject = Convert.ToString(dtEmail.Rows[0]["sEmailSubject"]);
                    sEmailContent = Convert.ToString(dtEmail.Rows[0]["sEmailContent"]);
                }

                decimal nAmt = 0;
                foreach (System.Data.DataRow dr in JALRABEXUtility.getDataTable("SELECT SUM(nIVDtlTTotal) AS nAmt FROM [jalrabexIVDtl] WHERE sCompanyCode = '" + EscapeSql(oIV.sCompanyCode) + "' AND sIVNum = '" + EscapeSql(oIV.sIVNum) + "'", false).Rows)
                    nAmt += JALRABEXConvert.ToDecimal(dr["nAmt"]);

                // Replacing Variables
                sEmailSubject = sEmailSubject.Replace("[Company]", CurrentAccess.sCompanyName);
                sEmailSubject = sEmailSubject.Replace("[BPCode]", oIV.sBPCode);
                sEmailSubject = sEmailSubject.Replace("[BPName]", JALRABEXUtility.getBPName(oIV.sBPCode));
                sEmailSubject = sEmailSubject.Replace("[BPEmail]", JALRABEXUtility.getBPEmail(oIV.sBPCode, true));
                sEmailSubject = sEmailSubject.Replace("[DocuNum]", oIV.sIVNum);
                sEmailSubject = sEmailSubject.Replace("[DocuDate]", oIV.dtIVDate);
                sEmailSubject = sEmailSubject.Replace("[DocuCurrency]", oIV.sCurrencyCode);
                sEmailSubject = sEmailSubject.Replace("[DocuAmt]", nAmt.ToString("#,##0.00"));

                sEmailContent = sEmailContent.Replace("[Company]", CurrentAccess.sCompanyName);
                sEmailContent = sEmailContent.Replace("[BPCode]", oIV.sBPCode);
                sEmailContent = sEmailContent.Replace("[BPName]", JALRABEXUtility.getBPName(oIV.sBPCode));
                sEmailContent = sEmailContent.Replace("[BPEmail]", JALRABEXUtility.getBPEmail(oIV.sBPCode, true));
                sEmailContent = sEmailContent.Replace("[DocuNum]", oIV.sIVNum);
                sEmailContent = sEmailContent.Replace("[DocuDate]", oIV.dtIVDate);
                sEmailContent = sEmailContent.Replace("[DocuCurrency]", oIV.sCurrencyCode);
                sEmailContent = sEmailContent.Replace("[DocuAmt]", nAmt.ToString("#,##0.00"));

                //4. get from email
                NorsaVexEmailAddress oFromEmail = new NorsaVexEmailAddress();
                oFromEmail.Company = CurrentAccess.sCompanyName;
                oFromEmail.Email = Convert.ToString(dtEmail.Rows[0]["sEmailAddress"]);
                oFromEmail.Name = Convert.ToString(dtEmail.Rows[0]["sEmailName"]);


                //5. get to email
                NorsaVexEmailAddress oToEmail = new NorsaVexEmailAddress();
                dtEmail = JALRABEXUtility.getDataTable("SELECT * FROM [jalrabexBP] WHERE sBPCode = '" + EscapeSql(oIV.sBPCode) + "'", false);
                oToEmail.Company = Convert.ToString(dtEmail.Rows[0]["sBPName"]);
                dtEmail = JALRABEXUtility.getDataTable("SELECT * FROM [jalrabexBPLocation] WHERE sBPCode = '" + EscapeSql(oIV.sBPCode) + "' AND sBPLocationCode = '" + EscapeSql(oIV.sBPLocationCode) + "'", false);
                oToEmail.Email = Convert.ToString(dtEmail.Rows[0]["sBPLocationEmail"]);
                oToEmail.Name = Convert.ToString(dtEmail.Rows[0]["sBPLocationAttn"]);

                List<string> sFilePath = new List<string> { 
                    sPDFPath
                };
                if (NorsaVexEmail.SendEmailWithAttachment(sFilePath.ToArray(), oFromEmail, oToEmail, sEmailSubject, sEmailContent, sEmailLog))
                {
                    JALRABEXUtility.UpdateEmailCredit();
                    JALRABEXMessageBox.Show("Email Sent", "Email");
                }
                else JALRABEXMessageBox.Show("Failed", "Email");
            }
            catch (Exception ex)
            {
                JALRABEXMessageBox.Show(ex.Message, "Email Document");
            }
        }
        #endregion // End - protect Function

        #region Private Function
        private static string EscapeSql(string sValue)
        {
            return (sValue ?? "").Replace("'", "''");
        }
        #endregion // End - Private Function

        #region Event Handling
        private void grdDetail_CellValueChanged(Object sender, DataGridViewCellEventArgs e)
        {
            if (FormDisplay == FormDisplayEnum.Yes) return;

            FormValueChange = FormValueChangeEnum.Yes;
        }

        private void grdDetail_CellEndEdit(Object sender, DataGridViewCellEventArgs e)
        {
            if (FormDisplay == FormDisplayEnum.Yes || FormValueChange == FormValueChangeEnum.No) return;

            if (this.grdDetail.Rows[e.RowIndex].IsNewRow) this.grdDetail.NotifyCurrentCellDirty(true);

            string sBPCode = JALRABEXCombobox.GetSelectedValueString(this.cboBP) ?? "";
            string sCurrency = JALRABEXCombobox.GetSelectedValueString(this.cboCurrency);
            decimal nExchangeRate = JALRABEXConvert.ToDecimal(this.txtExchange.Text);
            string sCol = this.grdDetail.Columns[e.ColumnIndex].Name;

            FormDisplay = FormDisplayEnum.Yes;

            switch (sCol)
            {
                case "DetailItem":
                    //replace item control
                    JALRABEXUtility.validateDetailRow(this.grdDetail.Rows[e.RowIndex], sCol);

                    //clear the old item's uom code first, so stock check and cost below use the new item's unit
                    this.grdDetail.Rows[e.RowIndex].Cells["DetailUOMCode"].Value = null;
                    //fill details value: gst, label, uom, price, decimal, account, disable warehouse & location, remark, tax, condition.
                    JALRABEXUtility.fillDetailWithProductInfo(this.grdDetail.Rows[e.RowIndex], this.chkInclusive.Checked, false, sCurrency, nExchangeRate, this.dtpDate.Value, sBPCode);
                    //DefaultIVRemark updated in above function
                    setGridRowRemark(this.grdDetail.Rows[e.RowIndex]);

                    //defaulting finance info, e.g. account...
                    JALRABEXUtility.calculateDetailPrice(this.grdDetail.Rows[e.RowIndex], sCurrency);
                    JALRABEXUtility.calculateDetailT(this.grdDetail.Rows[e.RowIndex], sCurrency, this.chkInclusive.Checked, this.grdDetail);
                    JALRABEXUtility.calculateDetailA(this.grdDetail.Rows[e.RowIndex], sCurrency, nExchangeRate, this.dtpDate.Value);
                    JALRABEXUtility.calculateDetailL(this.grdDetail.Rows[e.RowIndex], sCurrency, this.dtpDate.Value);
                    JALRABEXUtility.setGrdChartCellReadOnly(this.grdDetail.Rows[e.RowIndex].Cells["DetailItem"], this.grdDetail.Rows[e.RowIndex].Cells["DetailAccount"], false);

                    //validate qty and quantity
                    JALRABEXUtility.checkStockQuantity(this.grdDetail.Rows[e.RowIndex]);

                    //calculate cost and margin
                    JALRABEXUtility.calculateStockCost(this.grdDetail.Rows[e.RowIndex]);
                    JALRABEXUtility.calculateStockMargin(this.grdDetail.Rows[e.RowIndex]);

                    this.grdDetail.Rows[e.RowIndex].Cells["DetailCost"].Tag = null;
                    break;
                case "DetailQty":
                    //int all following decimals
                    JALRABEXUtility.formatDetailQtyCell(this.grdDetail.Rows[e.RowIndex]);

                    //Get difference item price
                    JALRABEXUtility.getItemPrice(this.grdDetail.Rows[e.RowIndex], sBPCode, sCurrency, false, this.chkInclusive.Checked, this.dtpDate.Value, nExchangeRate, true);

                    //Validate Outstanding Qty
                    this.validateOutstandQty(this.grdDetail.Rows[e.RowIndex]);

                    //Calculate defaulting figure, e.g. total
                    JALRABEXUtility.calculateDetailPrice(this.grdDetail.Rows[e.RowIndex], sCurrency);
                    JALRABEXUtility.calculateDetailT(this.grdDetail.Rows[e.RowIndex], sCurrency, this.chkInclusive.Checked, this.grdDetail);
                    JALRABEXUtility.calculateDetailA(this.grdDetail.Rows[e.RowIndex], sCurrency, nExchangeRate, this.dtpDate.Value);
                    JALRABEXUtility.calculateDetailL(this.grdDetail.Rows[e.RowIndex], sCurrency, this.dtpDate.Value);

                    //validate qty and quantity
                    JALRABEXUtility.checkStockQuantity(this.grdDetail.Rows[e.RowIndex]);

                    //calculate cost and margin
                    JALRABEXUtility.calculateStockCost(this.grdDetail.Rows[e.RowIndex]);
                    JALRABEXUtility.calculateStockMargin(this.grdDetail.Rows[e.RowIndex]);

                    this.grdDetail.Rows[e.RowIndex].Cells["DetailCost"].Tag = null;
                    break;
                case "DetailPrice":
                    //int all following decimals
                    JALRABEXUtility.formatDetailCell(this.grdDetail.Rows[e.RowIndex].Cells[sCol]);

                    //Calculate defaulting figure, e.g. total
                    JALRABEXUtility.calculateDetailPrice(this.grdDetail.Rows[e.RowIndex], sCurrency);
                    JALRABEXUtility.calculateDetailT(this.grdDetail.Rows[e.RowIndex], sCurrency, this.chkInclusive.Checked, this.grdDetail);
                    JALRABEXUtility.calculateDetailA(this.grdDetail.Rows[e.RowIndex], sCurrency, nExchangeRate, this.dtpDate.Value);
                    JALRABEXUtility.calculateDetailL(this.grdDetail.Rows[e.RowIndex], sCurrency, this.dtpDate.Value);

                    JALRABEXUtility.calculateStockMargin(this.grdDetail.Rows[e.RowIndex]);
                    break;
                case "DetailTPrice":
                    //int all following decimals
                    JALRABEXUtility.formatDetailCell(this.grdDetail.Rows[e.RowIndex].Cells[sCol], sCurrency);

                    //Calculate defaulting figure, e.g. total
                    JALRABEXUtility.calculateDetailT(this.grdDetail.Rows[e.RowIndex], sCurrency, this.chkInclusive.Checked, this.grdDetail);
                    JALRABEXUtility.calculateDetailA(this.grdDetail.Rows[e.RowIndex], sCurrency, nExchangeRate, this.dtpDate.Value);
                    JALRABEXUtility.calculateDetailL(this.grdDetail.Rows[e.RowIndex], sCurrency, this.dtpDate.Value);

                    JALRABEXUtility.calculateStockMargin(this.grdDetail.Rows[e.RowIndex]);
                    break;
                case "DetailDiscPct":
                    //int all following decimals
                    JALRABEXUtility.formatDetailCell(this.grdDetail.Rows[e.RowIndex].Cells[sCol], 2, "#,##0.00");

                    //Calculate defaulting figure, e.g. total
                    JALRABEXUtility.calculateDetailT(this.grdDetail.Rows[e.RowIndex], sCurrency, this.chkInclusive.Checked, this.grdDetail);
                    JALRABEXUtility.calculateDetailA(this.grdDetail.Rows[e.RowIndex], sCurrency, nExchangeRate, this.dtpDate.Value);
                    JALRABEXUtility.calculateDetailL(this.grdDetail.Rows[e.RowIndex], sCurrency, this.dtpDate.Value);

                    JALRABEXUtility.calculateStockMargin(this.grdDetail.Rows[e.RowIndex]);
                    break;
                case "DetailDiscAmt":
                    //int all following decimals
                    JALRABEXUtility.formatDetailCell(this.grdDetail.Rows[e.RowIndex].Cells[sCol], sCurrency);

                    //Calculate defaulting figure, e.g. total
                    JALRABEXUtility.calculateDetailT(this.grdDetail.Rows[e.RowIndex], sCurrency, this.chkInclusive.Checked, this.grdDetail);
                    JALRABEXUtility.calculateDetailA(this.grdDetail.Rows[e.RowIndex], sCurrency, nExchangeRate, this.dtpDate.Value);
                    JALRABEXUtility.calculateDetailL(this.grdDetail.Rows[e.RowIndex], sCurrency, this.dtpDate.Value);

                    JALRABEXUtility.calculateStockMargin(this.grdDetail.Rows[e.RowIndex]);
                    break;
                case "DetailTax":
                    //also covered in cell item
                    JALRABEXUtility.validateDetailRow(this.grdDetail.Rows[e.RowIndex], sCol);

                    JALRABEXUtility.calculateDetailT(this.grdDetail.Rows[e.RowIndex], sCurrency, this.chkInclusive.Checked, this.grdDetail);
                    JALRABEXUtility.calculateDetailA(this.grdDetail.Rows[e.RowIndex], sCurrency, nExchangeRate, this.dtpDate.Value);
                    JALRABEXUtility.calculateDetailL(this.grdDetail.Rows[e.RowIndex], sCurrency, this.dtpDate.Value);

                    break;
                case "DetailTGst":
                    //int all following decimals
                    JALRABEXUtility.formatDetailCell(this.grdDetail.Rows[e.RowIndex].Cells[sCol], sCurrency);

                    //Calculate defaulting figure, e.g. total
                    JALRABEXUtility.calculateDetailTGst(this.grdDetail.Rows[e.RowIndex], sCurrency, this.chkInclusive.Checked);
                    JALRABEXUtility.calculateDetailA(this.grdDetail.Rows[e.RowIndex], sCurrency, nExchangeRate, this.dtpDate.Value);
                    JALRABEXUtility.calculateDetailL(this.grdDetail.Rows[e.RowIndex], sCurrency, this.dtpDate.Value);

                    break;
                case "DetailLAmt":
                case "DetailLGst":
                    //int all following decimals
                    JALRABEXUtility.formatDetailCell(this.grdDetail.Rows[e.RowIndex].Cells[sCol], CurrentAccess.sCompanyGstCurrency);

                    //Calculate back figures
                    JALRABEXUtility.calculateDetailLManual(this.grdDetail.Rows[e.RowIndex]);
                    JALRABEXUtility.calculateDetailABack(this.grdDetail.Rows[e.RowIndex]);
                    break;
                case "DetailWarehouse":
                case "DetailLocation":
                    JALRABEXUtility.validateDetailRow(this.grdDetail.Rows[e.RowIndex], sCol);

                    //validate quantity
                    JALRABEXUtility.checkStockQuantity(this.grdDetail.Rows[e.RowIndex]);
                    JALRABEXUtility.calculateStockMargin(this.grdDetail.Rows[e.RowIndex]);
                    this.grdDetail.Rows[e.RowIndex].Cells["DetailCost"].Tag = null;
                    break;
                case "DetailJob":
                    JALRABEXUtility.validateDetailRow(this.grdDetail.Rows[e.RowIndex], sCol);
                    bool blBCFirst = true;

                    if (JALRABEXUtility.getItemPrice(this.grdDetail.Rows[e.RowIndex], sBPCode, sCurrency, false, this.chkInclusive.Checked, this.dtpDate.Value, nExchangeRate, blBCFirst))
                    {
                        //Calculate defaulting figure, e.g. total
                        JALRABEXUtility.calculateDetailPrice(this.grdDetail.Rows[e.RowIndex], sCurrency);
                        JALRABEXUtility.calculateDetailT(this.grdDetail.Rows[e.RowIndex], sCurrency, this.chkInclusive.Checked, this.grdDetail);
                        JALRABEXUtility.calculateDetailA(this.grdDetail.Rows[e.RowIndex], sCurrency, nExchangeRate, this.dtpDate.Value);
                        JALRABEXUtility.calculateDetailL(this.grdDetail.Rows[e.RowIndex], sCurrency, this.dtpDate.Value);
                        JALRABEXUtility.calculateStockMargin(this.grdDetail.Rows[e.RowIndex]);
                    }

                    break;
                case "DetailLot":
                    this.grdDetail.Rows[e.RowIndex].Cells["DetailLot"].Value = Convert.ToString(this.grdDetail.Rows[e.RowIndex].Cells["DetailLot"].Value).Trim();
                    this.grdDetail.Rows[e.RowIndex].Cells["DetailCost"].Tag = null;
                    break;
            }

            JALRABEXUtility.setGrdTaxCellReadOnly(this.grdDetail.Rows[e.RowIndex].Cells["DetailTax"], this.grdDetail.Rows[e.RowIndex].Cells["DetailTGst"]);
            CalculateTotal();

            FormValueChange = FormValueChangeEnum.No;
            FormDisplay = FormDisplayEnum.No;
        }
        
        private void grdDetail_CellEnter(Object sender, DataGridViewCellEventArgs e)
        {
            if (((DataGridView)sender).Rows[e.RowIndex].Cells[e.ColumnIndex].ReadOnly) return;

            DataGridViewColumn oCol = this.grdDetail.Columns[e.ColumnIndex];

            switch (oCol.Name)
            {
                case "DetailLocation":
                    JALRABEXLoadCombo.loadCboWarehouseLocation(this, (JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxColumn)(this.grdDetail.Columns["DetailLocation"]), JALRABEXCombobox.GetSelectedValueString((JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxCell)this.grdDetail.Rows[e.RowIndex].Cells["DetailWarehouse"]) ?? "");
                    break;
                case "DetailDescription":
                    frmTextEditor form = new frmTextEditor(Convert.ToString(this.grdDetail.Rows[e.RowIndex].Cells[e.ColumnIndex].Value));
                    form.Size = new System.Drawing.Size(oCol.Width, 200);
                    break;
            }
        }

        private void grdDetail_CellLeave(Object sender, DataGridViewCellEventArgs e)
        {

        }

        private void grdDetail_RowsAdded(Object sender, DataGridViewRowsAddedEventArgs e)
        {
            if (FormDisplay == FormDisplayEnum.Yes) return;

            //copy function, copy to deleted row only
            int r = 0, rr = 0;
            JALRABEXUtility.getRowsToCopy(this.grdDetail, e.RowIndex, out r, out rr);
            if (rr >= 0) JALRABEXUtility.CopyGrdCell(this.grdDetail.Rows[r], this.grdDetail.Rows[rr], new string[] { "DetailJob", "DetailWarehouse", "DetailLocation" });

            if (CurrentAccess.isCompanyGstRegistered)
            {
                string sTax = CurrentAccess.drSystemDefault["DefaultTax"].ToString();
                if (sTax == "")
                    if (rr >= 0) sTax = JALRABEXCombobox.GetSelectedValueString((JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxCell)this.grdDetail.Rows[rr].Cells["DetailTax"]);
                    else sTax = JALRABEXUtility.getBPTax(JALRABEXCombobox.GetSelectedValueString(this.cboBP), "C");

                JALRABEXCombobox.SetSelectedValue((JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxCell)this.grdDetail.Rows[r].Cells["DetailTax"], sTax);
            }
            JALRABEXUtility.setGrdTaxCellReadOnly(this.grdDetail.Rows[r].Cells["DetailTax"], this.grdDetail.Rows[r].Cells["DetailTGst"]);
            JALRABEXUtility.setGrdChartCellReadOnly(this.grdDetail.Rows[r].Cells["DetailItem"], this.grdDetail.Rows[r].Cells["DetailAccount"], false);

            string sRmk = CurrentAccess.drSystemDefault["sIVOtherProperties"].ToString();
            if (JALRABEXUtility.isCopyRemark(sRmk) == true)
            {
                if (rr >= 0) JALRABEXUtility.CopyGrdCell(this.grdDetail.Rows[r], this.grdDetail.Rows[rr], new string[] { "DetailRemark" });
            }
        }

        private void grdDetail_RowsRemoved(Object sender, DataGridViewRowsRemovedEventArgs e)
        {
            CalculateTotal();
        }
        #endregion // End - Event Handling

        #region interface IFGridControl
        public void GridInsertLine()
        {
            this.grdDetail.InsertLine();
        }

        public void GridDeleteLine()
        {
            this.grdDetail.DeleteLine();
        }
        #endregion // End - interface IFGridControl

        #region interface IFupdateDetail
        public void updateGrid()
        {
            string sCurrency = JALRABEXCombobox.GetSelectedValueString(this.cboCurrency);
            decimal nExchangeRate = JALRABEXConvert.ToDecimal(this.txtExchange.Text);

            frmUpdate oForm = new frmUpdate(this, "IV", grdDetail, "DetailItem", chkInclusive.Checked, sCurrency, nExchangeRate, this.dtpDate.Value);
            oForm.ShowDialog();
        }

        public void updateGridItem()
        {
            if (this.grdDetail.CurrentCell == null) return;

            var row = this.grdDetail.CurrentCell.OwningRow;

            if (Convert.ToString(row.Cells["DetailRefDocu"].Value) == "DO")
            {
                JALRABEXMessageBox.Show("Access Denied. No modification is allow for imported documents", this.DisplayString);
                return;
            }

            string sItemCode = JALRABEXCombobox.GetSelectedValueString((JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxCell)row.Cells["DetailItem"]);
            if (JALRABEXUtility.isItemInventory(sItemCode) == false) sItemCode = "";

            bool blFIFO = true;
            if (Convert.ToString(row.Cells["DetailRefDocu"].Value) == "QO") blFIFO = false;

            frmItemDialog frm = new frmItemDialog(sItemCode, blFIFO);

            if (frm.ShowDialog() == System.Windows.Forms.DialogResult.Cancel) return;

            if (frm.sItem == "") return;
            string sNewItemCode = frm.sItem;
            string sLot = frm.sLot;
            string sWarehouse = frm.sWarehouse;
            string sLocation = frm.sLocation;

            if (sItemCode == sNewItemCode)
            {
                row.Cells["DetailLot"].Value = sLot;

                JALRABEXCombobox.SetSelectedValue((JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxCell)row.Cells["DetailWarehouse"], sWarehouse);
                JALRABEXCombobox.SetSelectedValue((JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxCell)row.Cells["DetailLocation"], sLocation, JALRABEXLoadCombo.getCboWHLocText(sWarehouse, sLocation));
            }
            else
            {
                JALRABEXCombobox.SetSelectedValue((JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxCell)row.Cells["DetailItem"], sNewItemCode);
                row.Cells["DetailLot"].Value = sLot;
                JALRABEXCombobox.SetSelectedValue((JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxCell)row.Cells["DetailWarehouse"], sWarehouse);
                JALRABEXCombobox.SetSelectedValue((JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxCell)row.Cells["DetailLocation"], sLocation, JALRABEXLoadCombo.getCboWHLocText(sWarehouse, sLocation));

                string sBPCode = JALRABEXCombobox.GetSelectedValueString(this.cboBP) ?? "";
                string sCurrency = JALRABEXCombobox.GetSelectedValueString(this.cboCurrency);
                decimal nExchangeRate = JALRABEXConvert.ToDecimal(this.txtExchange.Text);

                JALRABEXUtility.validateDetailRow(row, "DetailItem");

                //fill details value: gst, label, uom, price, decimal, account, disable warehouse & location, remark, tax, condition.
                JALRABEXUtility.fillDetailWithProductInfo(row, this.chkInclusive.Checked, false, sCurrency, nExchangeRate, this.dtpDate.Value, sBPCode);
                //DefaultIVRemark updated in above function
                setGridRowRemark(row);

                //defaulting finance info, e.g. account...
                JALRABEXUtility.calculateDetailPrice(row, sCurrency);
                JALRABEXUtility.calculateDetailT(row, sCurrency, this.chkInclusive.Checked, this.grdDetail);
                JALRABEXUtility.calculateDetailA(row, sCurrency, nExchangeRate, this.dtpDate.Value);
                JALRABEXUtility.calculateDetailL(row, sCurrency, this.dtpDate.Value);
            }
        }
        #endregion // End - interface IFupdateDetail
    }
}
