/*
 * A user control that edits a document's Peppol fields and converts them to and from a small XML
 * fragment. LoadData first clears every field and shows the Peppol checkbox only for purchases;
 * the XML overload then fills the fields from the children of a Peppol element. SetData sets one
 * field using the same element names. GetXml writes all fields back out and supplies a fresh GUID
 * when the UUID field is empty.
 */
using JALRABEX.Utility;
using System;
using System.Windows.Forms;
using System.Xml;

namespace JALRABEX.Utility.Resources
{
    public partial class ucPeppol : UserControl
    {
        public ucPeppol()
        {
            InitializeComponent();
        }

        public void LoadData(bool isPurchase)
        {
            txtBuyerRef.Text = "";
            txtNote.Text = "";
            txtOrderRef.Text = "";
            txtBillingRef.Text = "";
            txtUUID.Text = "";
            chkPeppol.Checked = false;
            chkPeppol.Visible = isPurchase;
        }

        /// <summary>
        /// Once the UUID field is empty, the next GetXml writes a newly generated UUID.
        /// </summary>
        public void ClearUUID()
        {
            txtUUID.Text = "";
        }

        public void LoadData(string sXml, bool isPurchase)
        {
            // Resetting first means that any element missing from the XML leaves its field blank.
            LoadData(isPurchase);

            // Any failure is swallowed, including malformed XML or no Peppol element (the indexer
            // then returns null and reading ChildNodes throws). Fields read before the failure
            // keep their values, and the rest stay cleared.
            try
            {
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.LoadXml(sXml);
                XmlNode xnBank = xmlDoc.GetElementsByTagName("Peppol")[0];
                foreach (XmlNode node in xnBank.ChildNodes)
                {
                    // Names match case-sensitively and unknown children are ignored; if a name
                    // repeats, the last one wins.
                    if (node.Name == "BuyerRef") txtBuyerRef.Text = node.InnerText;
                    else if (node.Name == "InvoiceNote") txtNote.Text = node.InnerText;
                    else if (node.Name == "OrderRef") txtOrderRef.Text = node.InnerText;
                    else if (node.Name == "BillingRef") txtBillingRef.Text = node.InnerText;
                    else if (node.Name == "IsPeppol") chkPeppol.Checked = JALRABEXConvert.ToBoolean(node.InnerText);
                    else if (node.Name == "UUID") txtUUID.Text = node.InnerText;
                }
            }
            catch { }
        }

        public void SetData(string name, string value)
        {
            if (name == "BuyerRef") txtBuyerRef.Text = value;
            else if (name == "InvoiceNote") txtNote.Text = value;
            else if (name == "OrderRef") txtOrderRef.Text = value;
            else if (name == "BillingRef") txtBillingRef.Text = value;
            else if (name == "IsPeppol") chkPeppol.Checked = JALRABEXConvert.ToBoolean(value);
            else if (name == "UUID") txtUUID.Text = value;
        }

        public string GetXml()
        {
            // Built by string concatenation. Each text field is escaped with "&" first, so the
            // entities added afterwards are not escaped again: "A&B<" becomes "A&amp;B&lt;".
            string Xml = "<Peppol>";

            Xml += Environment.NewLine + "<BuyerRef>" + txtBuyerRef.Text.Replace("&", "&amp;").Replace("<", "&lt;").Replace(">", "&gt;").Replace("\"", "&quot;").Replace("'", "&apos;") + "</BuyerRef>";
            Xml += Environment.NewLine + "<InvoiceNote>" + txtNote.Text.Replace("&", "&amp;").Replace("<", "&lt;").Replace(">", "&gt;").Replace("\"", "&quot;").Replace("'", "&apos;") + "</InvoiceNote>";
            Xml += Environment.NewLine + "<OrderRef>" + txtOrderRef.Text.Replace("&", "&amp;").Replace("<", "&lt;").Replace(">", "&gt;").Replace("\"", "&quot;").Replace("'", "&apos;") + "</OrderRef>";
            Xml += Environment.NewLine + "<BillingRef>" + txtBillingRef.Text.Replace("&", "&amp;").Replace("<", "&lt;").Replace(">", "&gt;").Replace("\"", "&quot;").Replace("'", "&apos;") + "</BillingRef>";
            Xml += Environment.NewLine + "<IsPeppol>" + chkPeppol.Checked.ToString() + "</IsPeppol>";
            // The generated GUID is not stored in txtUUID, so each call made while the field is
            // empty returns a different UUID.
            if (txtUUID.Text == "")
            {
                Guid guid = Guid.NewGuid();
                Xml += Environment.NewLine + "<UUID>" + guid.ToString() + "</UUID>";
            }
            else Xml += Environment.NewLine + "<UUID>" + txtUUID.Text + "</UUID>";

            Xml += Environment.NewLine + "</Peppol>";
            return Xml;
        }

        /// <summary>
        /// The selector opens modally, and only an OK result copies its sCode into the buyer
        /// reference.
        /// </summary>
        private void btnMinistry_Click(object sender, EventArgs e)
        {
            frmMinistrySelector form = new frmMinistrySelector();
            DialogResult result = form.ShowDialog();
            if (result == DialogResult.OK)
                txtBuyerRef.Text = form.sCode;
        }
    }
}
