/*
 * Two jobs are handled here. The first is the unit-of-measure code on detail rows: a double-click,
 * Insert or Delete on that column changes the code, then the row's amounts and the form totals are
 * recalculated. The second is PEPPOL invoice responses: the user picks a response in a dialog, it
 * is written as XML to the path in CurrentAccess.sPeppolResponse, sent through the datapost client
 * and logged, and the stored status for the invoice's reference is then read back into
 * txtResponse.
 */
using System;
using System.Web.Script.Serialization;
using System.Windows.Forms;
using JALRABEX.BusinessLayer;
using JALRABEX.BusinessLogic;
using JALRABEX.Utility;
namespace JALRABEX.WinApp.frmUI
{
    public partial class frmSI : JALRABEXFormBase, IFucDocuImportNew, IFupdateDetail, IFGridControl
    {

        #region [ IMPORT ]
        private void btnImportDocu_Click(object sender, EventArgs e)
        {
            // Import needs a vendor first; with none selected, only a message is shown and the
            // import panel stays hidden.
            if (cboBP.SelectedIndex != -1)
            {
                // The import control takes its decimal format from the selected currency, and is
                // cleared before the header panel is swapped for it.
                ucImport.sFormat = JALRABEXUtility.getDecimalFormat(JALRABEXCombobox.GetSelectedValueString(cboCurrency));
                ucImport.Clear();
                JALRABEXUtility.ImportScreenAnimation(pDocu, ucImport, false);
            }
            else
                JALRABEXUtility.ShowMessage("IMPORT_NO_VENDOR");
        }
        #endregion

        private void grdDetail_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Clicks on the column or row headers arrive with index -1 and are ignored.
            if (e.RowIndex < 0 || e.ColumnIndex < 0)
                return;
            string selected_item = JALRABEXCombobox.GetSelectedValueString((JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxCell)grdDetail.Rows[e.RowIndex].Cells["DetailItem"]);
            string sColumnName = grdDetail.Columns[e.ColumnIndex].Name;
            // Rows with no item selected have nothing to choose a unit from, so they are skipped
            // before the column is checked.
            if (selected_item == "")
                return;
            if (sColumnName == "DetailUOMcode")
            {
                frmUOMSelector slctr = new frmUOMSelector(selected_item);
                DialogResult dr = slctr.ShowDialog();
                if (dr == DialogResult.OK)
                {
                    // The chosen code goes into the clicked cell, which is DetailUOMcode, before
                    // setDetailUOM reads it.
                    grdDetail.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = slctr.sUOMCode;
                    setDetailUOM(e.RowIndex);
                }
            }
        }

        private void grdDetail_KeyDown(object sender, KeyEventArgs e)
        {
            // Only the first selected cell decides the row and column, even when several cells are
            // selected.
            if (grdDetail.SelectedCells.Count == 0)
                return;
            int iColumn = grdDetail.SelectedCells[0].ColumnIndex;
            int iRow = grdDetail.SelectedCells[0].RowIndex;
            string itemcode = JALRABEXCombobox.GetSelectedValueString((JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxCell)grdDetail.Rows[iRow].Cells["DetailItem"]);
            if (itemcode == "")
                return;
            if (grdDetail.Columns[iColumn].Name == "DetailUOMcode")
            {
                // KeyData includes modifier keys, so Shift+Insert or Ctrl+Delete match neither
                // branch.
                if (e.KeyData == Keys.Insert)
                {
                    frmUOMSelector slctr = new frmUOMSelector(itemcode);
                    DialogResult dr = slctr.ShowDialog();
                    if (dr == DialogResult.OK)
                    {
                        grdDetail.Rows[iRow].Cells[iColumn].Value = slctr.sUOMCode;
                        setDetailUOM(iRow);
                    }
                }
                else if (e.KeyData == Keys.Delete)
                {
                    // Delete clears the code to an empty string and still reruns setDetailUOM, so
                    // the row is recalculated for the cleared unit.
                    grdDetail.Rows[iRow].Cells["DetailUOMcode"].Value = "";
                    setDetailUOM(iRow);
                }
            }
        }

        private void setDetailUOM(int row)
        {
            // Header values (currency, exchange rate and, below, date and GST-inclusive flag) are
            // read fresh on each call, so rows follow the current header.
            string vendorcode = JALRABEXCombobox.GetSelectedValueString(cboBP) ?? "";
            string currency = JALRABEXCombobox.GetSelectedValueString(cboCurrency);
            decimal trate = JALRABEXConvert.ToDecimal(txtExchange.Text);

            bool res = JALRABEXUtility.setDetailUOM(grdDetail.Rows[row]);
            // When the utility reports that the UOM was not applied, the row and totals are left
            // as they were.
            if (!res)
                return;
            JALRABEXUtility.formatDetailCell(grdDetail.Rows[row].Cells["DetailPrice"]);
            // The row is recalculated as price, then transaction, accounting (exchange rate and
            // date) and local amounts, and then the form totals.
            JALRABEXUtility.calculateDetailPrice(grdDetail.Rows[row], currency);
            JALRABEXUtility.calculateDetailT(grdDetail.Rows[row], currency, chkInclusive.Checked, grdDetail);
            JALRABEXUtility.calculateDetailA(grdDetail.Rows[row], currency, trate, dtpDate.Value);
            JALRABEXUtility.calculateDetailL(grdDetail.Rows[row], currency, dtpDate.Value);
            CalculateTotal();
        }
        private void btnUpdateResponse_Click(object sender, EventArgs e)
        {
            // Only an OK result sends a response; cancelling does nothing.
            frmPeppolResponse frm = new frmPeppolResponse("IR");

            if (frm.ShowDialog() == DialogResult.OK)
                UpdateResponse(CurrentId, frm.sCode, frm.sAction,frm.sReason,frm.sDesc);
        }
        private void UpdateResponse(int currentid,string code,string action,string reason,string desc)
        {
            JALRABEXPeppol_InvoiceResponse norsavex = new JALRABEXPeppol_InvoiceResponse();
            try
            {
                SI si = new SI(CurrentAccess.cnPublic);
                si.LoadByPK(currentid);
                JALRABEXPeppolCredit cr = new JALRABEXPeppolCredit();
                cr.Load();
                // The document UUID comes from the PEPPOL data held on BLdocu, not from the SI
                // record loaded above.
                string uuid = JALRABEXUtility.getDocumentUUID(BLdocu.sPeppolData);
 
                // The old response file at the shared path is deleted before CreateXML writes the
                // new one there.
                JALRABEXUtility.DeleteFile(CurrentAccess.sPeppolResponse);

                JALRABEXPeppolSetting setting = new JALRABEXPeppolSetting();
                setting.Load();
                NorsaVexDatapost datapost = new NorsaVexDatapost(setting.ApiKey, setting.ApiSecret);
                norsavex.CreateXML(CurrentAccess.sPeppolResponse, BLdocu, code, action, reason, desc);
                string reponse = datapost.SentDocument(NorsaVexDatapostDocumentType.peppolinvoiceresponse, uuid, CurrentAccess.sPeppolResponse);
                // The status is stored under the SI number with a timestamp of UTC plus eight
                // hours, and holds the raw reply from SentDocument.
                JALRABEXPeppolDocu.SaveStatus("OP",si.sSINum, "InvoiceResponse", uuid, DateTime.UtcNow.AddHours(8).ToString("yyyy-MM-dd HH:mm:ss"), reponse);
                System.Threading.Thread.Sleep(1000);
                // After a one-second pause the status is looked up by the SI reference, not by its
                // number.
                ShowResponse(si.sSIRef);
            }
            catch
            {
                // Any exception along the way, including a failed send, ends here with this one
                // message.
                JALRABEXMessageBox.Show("Unable to generate file", "Generate PEPPOL File");
            }
        }
        private void ShowResponse(string refnum)
        {
            txtResponse.Text = "";
            JALRABEXPeppolSetting setting = new JALRABEXPeppolSetting();
            setting.Load();
            NorsaVexDatapost datapost = new NorsaVexDatapost(setting.ApiKey, setting.ApiSecret);
            string response = datapost.QueryDocument(NorsaVexDatapostQueryType.Criteria, NorsaVexDatapostResponseType.JSON, NorsaVexDatapostDocumentType.peppolinvoiceresponse, "type=1");   

            try
            {
                JavaScriptSerializer ser = new JavaScriptSerializer();
                // Only the first entry whose referenceNo matches is shown; with no match, or a
                // reply that fails to parse, the box stays empty.
                ReceivedInvoice docs = (ReceivedInvoice)ser.Deserialize(response, typeof(ReceivedInvoice));
                foreach (ReceivedInvoiceInfo info in docs.info)
                {
                    if (info.referenceNo == refnum)
                    {
                        txtResponse.Text = getcodedesc(info.responseCode);
                        break;
                    }
                }
            }
            catch
            { }
        }
        private string getcodedesc(string code)
        {
            // Two-letter response codes map to labels, e.g. "AP" gives "Accepted"; any other code
            // gives an empty string.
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
    }
}
