/*
 * When the form loads, it fills the company name and UEN from CurrentAccess and derives the PEPPOL
 * ID from the UEN, recomputing it on every UEN edit. Check confirms that the UEN exists in the
 * directory. It then writes the derived ID into the company's other-properties XML, saves the
 * company row and marks jalrabexCompany as updated. The dialog returns OK only after that save.
 */
using System;
using System.Windows.Forms;
using System.Xml;

using JALRABEX.BusinessLayer;
using JALRABEX.Utility;

namespace JALRABEX.WinApp.frmUI
{
    /// <summary>
    /// Makes the company PEPPOL ready: its UEN is looked up in the PEPPOL directory and, once the
    /// company is listed there, its PEPPOL ID is kept in the PEPPOL element of the company's other
    /// properties, where the PEPPOL exports and the main menu read it.
    /// </summary>
    public partial class frmRegisterPEPPOL : ccForm
    {
        public frmRegisterPEPPOL()
        {
            InitializeComponent();
        }

        private void frmRegisterPEPPOL_Load(object sender, EventArgs e)
        {
            txtCompany.Text = CurrentAccess.sCompanyName;
            txtCompany.ReadOnly = true;
            txtUEN.Text = CurrentAccess.sCompanyRegNum;
            txtPeppolId.ReadOnly = true;
            // The handler is called once by hand for the preloaded UEN. It is attached only after
            // txtUEN.Text has been set, so that assignment does not trigger it a second time.
            txtUEN_TextChanged(null, null);
            txtUEN.TextChanged += txtUEN_TextChanged;
        }

        private void txtUEN_TextChanged(object sender, EventArgs e)
        {
            // A blank UEN gives a blank ID without any lookup. Otherwise the untrimmed text is
            // passed to getPeppolIdSG.
            txtPeppolId.Text = txtUEN.Text.Trim() == "" ? "" : NorsaVexPeppolDirectory.getPeppolIdSG(txtUEN.Text);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (txtUEN.Text.Trim() == "")
            {
                JALRABEXMessageBox.Show("UEN cannot be blank.", Text);
                return;
            }
            Cursor = Cursors.WaitCursor;
            // Only the UEN's presence is checked here. The value saved is whatever txtPeppolId
            // holds from the last derivation.
            bool isFound = NorsaVexPeppolDirectory.PeppolDirectorySG_SearchExist(txtUEN.Text);
            Cursor = Cursors.Default;
            if (!isFound)
            {
                JALRABEXMessageBox.Show("The company is not on the InvoiceNow (PEPPOL) network yet." + Environment.NewLine +
                    "Please register it with an InvoiceNow access point first, then check again.", Text);
                return;
            }

            Company company = new Company(CurrentAccess.cnPublic);
            company.LoadByPK(CurrentAccess.iCompanyId);
            XmlDocument xml = new XmlDocument();
            // If sOtherProperties is empty or not well-formed XML, an empty Properties root is
            // used in its place. Any unparsable content is lost when the company is saved.
            try
            {
                xml.LoadXml(company.sOtherProperties);
            }
            catch
            {
                xml.LoadXml("<Properties></Properties>");
            }
            // The XmlNodeList indexer returns null when no PEPPOL element exists, so one is
            // created under the root. Otherwise the first match anywhere in the document is
            // overwritten.
            XmlNode node = xml.GetElementsByTagName("PEPPOL")[0];
            if (node == null) node = xml.DocumentElement.AppendChild(xml.CreateElement("PEPPOL"));
            node.InnerText = txtPeppolId.Text;
            company.sOtherProperties = xml.OuterXml;
            company.sLastUpdate_id = CurrentAccess.sUserId;
            company.dtLastUpdate_dt = JALRABEXDate.NowFormatted();
            company.UpdateByPK(company.iCompany_id);
            JALRABEXUtility.updateTableLastUpdate("jalrabexCompany");

            JALRABEXMessageBox.Show("Company is PEPPOL ready (" + txtPeppolId.Text + ").", Text);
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
