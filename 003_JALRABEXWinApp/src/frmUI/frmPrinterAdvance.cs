/*
 * Collects a printer's brand, model, placement type, X/Y displacement and remark, and stores them
 * as a one-element XML layout in jalrabexChequeWizard under the key "Brand|Model". The row is
 * updated when that key already exists and inserted otherwise. On success the dialog closes with
 * OK, and the caller reads Brand and Model.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Xml;

using JALRABEX.Utility;

namespace JALRABEX.WinApp.frmUI
{
    /// <summary>
    /// Adds a printer that the cheque wizard does not list, or changes one: brand and model
    /// (kept as "Brand|Model" in jalrabexChequeWizard), how the cheque sits on its paper (Type:
    /// LL/LM/LR on portrait A4, PLDF ... PRDL on landscape A4, NS not supported) and the
    /// printer's own displacement in mm. The cheque layout form then selects Brand and Model.
    /// </summary>
    public partial class frmPrinterAdvance : ccForm
    {
        private static readonly string[] sTypes = { "LL", "LM", "LR", "PLDF", "PMDF", "PRDF", "PLDL", "PMDL", "PRDL", "NS" };

        public string Brand
        {
            get { return txtBrand.Text.Trim(); }
        }

        public string Model
        {
            get { return txtModel.Text.Trim(); }
        }

        public frmPrinterAdvance()
        {
            InitializeComponent();
        }

        private void frmPrinterAdvance_Load(object sender, EventArgs e)
        {
            cboType.Items.AddRange(sTypes);
            // The type list starts on "LL", and both displacements start at zero.
            cboType.SelectedIndex = 0;
            txtX.Text = "0";
            txtY.Text = "0";
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // The pipe is refused because it separates brand from model in the stored key. On
            // rejection the form stays open.
            if (Brand == "" || Model == "" || Brand.Contains("|") || Model.Contains("|"))
            {
                JALRABEXMessageBox.Show("Please enter the printer brand and model (without '|').", Text);
                return;
            }

            XmlDocument xml = new XmlDocument();
            XmlElement printer = xml.CreateElement("Printer");
            printer.SetAttribute("Type", cboType.Text);
            printer.SetAttribute("DisplaceX", JALRABEXConvert.ToInt32(txtX.Text).ToString());
            printer.SetAttribute("DisplaceY", JALRABEXConvert.ToInt32(txtY.Text).ToString());
            printer.SetAttribute("Remark", txtRemark.Text.Trim());
            printer.SetAttribute("Internal", "");
            xml.AppendChild(printer);

            // The update runs first. Only when it matches no row does the insert add one, with id
            // MAX + 1 (1 for an empty table) and empty country, bank and currency.
            string sSQL = "UPDATE jalrabexChequeWizard SET sChequeLayout = @Layout, sLastUpdate_id = @User, dtLastUpdate_dt = GETDATE() WHERE sCWDescription = @Printer;" + Environment.NewLine;
            sSQL += "IF @@ROWCOUNT = 0" + Environment.NewLine;
            sSQL += "  INSERT INTO jalrabexChequeWizard (iCW_id, sCWCountry, sCWBank, sCWCurrency, sCWDescription, sChequeLayout, sInsert_id, dtInsert_dt, sLastUpdate_id, dtLastUpdate_dt, iConcurrency_id)" + Environment.NewLine;
            sSQL += "  SELECT ISNULL(MAX(iCW_id), 0) + 1, '', '', '', @Printer, @Layout, @User, GETDATE(), @User, GETDATE(), 1 FROM jalrabexChequeWizard";
            SqlCommand cmd = new SqlCommand(sSQL, CurrentAccess.cnPublic);
            // This joined value is both the lookup key for the update and the description written
            // by the insert.
            cmd.Parameters.AddWithValue("@Printer", Brand + "|" + Model);
            cmd.Parameters.AddWithValue("@Layout", xml.OuterXml);
            cmd.Parameters.AddWithValue("@User", CurrentAccess.sUserId);
            // If this call throws, the lines below are skipped and the dialog does not close.
            cmd.ExecuteNonQuery();

            DialogResult = DialogResult.OK;
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }
    }
}
