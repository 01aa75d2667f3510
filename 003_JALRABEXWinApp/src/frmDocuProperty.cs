/*
 * Keeps the properties in one XmlDocument, which each step reads and writes in turn. The
 * constructor parses PropertyXML and, when not editing defaults, overlays the document's own
 * values. Load copies the values into the controls, and OK writes the controls back and serialises
 * the root into PropertyXML. Every read and write goes through findNode, so elements this dialog
 * doesn't edit pass through untouched. The caller reads PropertyXML, DocuXML and updateProperties
 * after the dialog returns OK.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.Xml;

using JALRABEX.Utility;

namespace JALRABEX.WinApp
{
    /// <summary>
    /// Edits the print properties of a document type, the XML that
    /// JALRABEXReportTemplateWriter.LoadReportDocument reads: &lt;Properties&gt; with Layout,
    /// Letterhead, Item, LocalGst, InclusiveGst, Printer and Paper ("A4", "A4Landscape", ...,
    /// or "Custom|width|height" in cm); other elements (Query) are kept as they are.
    /// isDefault edits the properties themselves (defaults, layout editor); otherwise a document's
    /// own properties (sDocuXML) are laid over the defaults, and "Save to document" asks the caller
    /// to store the result (updateProperties, DocuXML). isLayoutEditor hides the layout choice,
    /// which the editor owns. PropertyXML always holds the result.
    /// </summary>
    public partial class frmDocuProperty : ccForm
    {
        /// <summary>
        /// The document type filters the layout list, and SOA or JE hide the item and GST options.
        /// </summary>
        private string sType;
        private bool isDefault;
        private bool isLayoutEditor;
        private XmlDocument xmlProperties = new XmlDocument();

        public string PropertyXML = "";
        public string DocuXML = "";
        public bool updateProperties = false;

        /// <summary>
        /// The order here is the combo order. Custom is the only entry that enables the size boxes,
        /// and it is stored with its sizes appended.
        /// </summary>
        private static readonly string[] sPapers = { "A4", "A4Landscape", "A5", "A5Landscape", "Letter", "LetterLandscape", "Custom" };

        public frmDocuProperty(string sPropertyXML, string sType, bool isDefault, bool isLayoutEditor)
            : this(sPropertyXML, sType, isDefault, isLayoutEditor, "")
        {
        }

        public frmDocuProperty(string sPropertyXML, string sType, bool isDefault, bool isLayoutEditor, string sDocuXML)
        {
            InitializeComponent();
            this.sType = sType;
            this.isDefault = isDefault;
            this.isLayoutEditor = isLayoutEditor;
            PropertyXML = sPropertyXML ?? "";
            DocuXML = sDocuXML ?? "";

            xmlProperties = loadXml(PropertyXML);
            // A document's own properties take the place of the defaults they name.
            if (!isDefault && DocuXML != "")
            {
                // For example, defaults with Paper A4 and Printer X, plus document XML
                // <Properties><Paper>A5</Paper></Properties>, give Paper A5 with Printer X kept. A
                // document element that the defaults lack is appended.
                XmlDocument xmlDocu = loadXml(DocuXML);
                foreach (XmlNode node in xmlDocu.DocumentElement.ChildNodes)
                    setValue(node.Name, node.InnerText);
            }
        }

        /// <summary>
        /// Any text that isn't well-formed XML, including an empty string, yields an empty
        /// &lt;Properties&gt; root, so DocumentElement is never null for findNode. With XmlResolver
        /// null, no external DTDs or entities are fetched.
        /// </summary>
        private static XmlDocument loadXml(string sXml)
        {
            XmlDocument xml = new XmlDocument();
            xml.XmlResolver = null;
            try
            {
                xml.LoadXml(sXml);
            }
            catch
            {
                xml = new XmlDocument();
                xml.LoadXml("<Properties></Properties>");
            }
            return xml;
        }

        /// <summary>
        /// Looks only at direct children of the root, comparing names ignoring case, so "paper" and
        /// "Paper" are the same key. The first match wins.
        /// </summary>
        private XmlNode findNode(string sName)
        {
            foreach (XmlNode node in xmlProperties.DocumentElement.ChildNodes)
                if (node.Name.ToUpper() == sName.ToUpper()) return node;
            return null;
        }

        private string getValue(string sName)
        {
            XmlNode node = findNode(sName);
            return node == null ? "" : node.InnerText;
        }

        /// <summary>
        /// Overwrites the text of an existing element or appends a new one at the end, so elements
        /// this dialog doesn't edit keep their place and content.
        /// </summary>
        private void setValue(string sName, string sValue)
        {
            XmlNode node = findNode(sName);
            if (node == null)
            {
                node = xmlProperties.CreateElement(sName);
                xmlProperties.DocumentElement.AppendChild(node);
            }
            node.InnerText = sValue;
        }

        private void frmDocuProperty_Load(object sender, EventArgs e)
        {
            btnOK.Initialise();
            btnCancel.Initialise();

            // Layouts of this document type for the company
            cboLayout.Items.Add(new JALRABEXListItemString("", ""));
            // Hidden layouts are left out. The blank first item lets no layout be chosen, and that
            // choice is saved as "".
            SqlCommand cmd = new SqlCommand("SELECT sLayoutCode, sLayoutName FROM jalrabexDocuLayout WHERE sCompanyCode = @Company AND sDocuType = @Type AND ISNULL(isLayoutHide, 0) = 0 ORDER BY sLayoutCode", CurrentAccess.cnPublic);
            cmd.Parameters.AddWithValue("@Company", CurrentAccess.sCompanyCode);
            cmd.Parameters.AddWithValue("@Type", sType ?? "");
            DataTable dt = new DataTable();
            new SqlDataAdapter(cmd).Fill(dt);
            foreach (DataRow dr in dt.Rows)
                cboLayout.Items.Add(new JALRABEXListItemString(dr["sLayoutCode"] + "", dr["sLayoutCode"] + " - " + dr["sLayoutName"]));
            JALRABEXCombobox.SetSelectedValue(cboLayout, getValue("Layout"));

            cboPrinter.Items.Add("");
            // A failure while listing printers is swallowed, which leaves only the blank entry.
            try
            {
                foreach (string sPrinter in PrinterSettings.InstalledPrinters) cboPrinter.Items.Add(sPrinter);
            }
            catch { }
            cboPrinter.Text = getValue("Printer");

            cboPaper.Items.AddRange(sPapers);
            string sPaper = getValue("Paper");
            // "Custom|21|29.7" splits into three parts, giving width 21 and height 29.7. With
            // fewer than three parts, Custom is selected and the boxes stay empty. The prefix
            // check is case-sensitive.
            if (sPaper.StartsWith("Custom"))
            {
                string[] sSize = sPaper.Split('|');
                cboPaper.SelectedItem = "Custom";
                if (sSize.Length > 2)
                {
                    txtWidth.Text = sSize[1];
                    txtHeight.Text = sSize[2];
                }
            }
            else
                cboPaper.SelectedItem = Array.IndexOf(sPapers, sPaper) >= 0 ? sPaper : "A4";

            chkLetterhead.Checked = JALRABEXConvert.ToBoolean(getValue("Letterhead"));
            chkItem.Checked = JALRABEXConvert.ToBoolean(getValue("Item"));
            chkLocalGst.Checked = JALRABEXConvert.ToBoolean(getValue("LocalGst"));
            chkInclusiveGst.Checked = JALRABEXConvert.ToBoolean(getValue("InclusiveGst"));

            lblLayout.Visible = cboLayout.Visible = !isLayoutEditor;
            // Statements and journals print no items and no GST.
            bool isItemDocument = sType != "SOA" && sType != "JE";
            chkItem.Visible = chkLocalGst.Visible = chkInclusiveGst.Visible = isItemDocument;
            chkUpdate.Visible = !isDefault;
            cboPaper_SelectedIndexChanged(null, null);
        }

        private void cboPaper_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedItem + "" turns no selection into "", which counts as not Custom.
            bool isCustom = (cboPaper.SelectedItem + "") == "Custom";
            lblSize.Enabled = txtWidth.Enabled = txtHeight.Enabled = isCustom;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            string sPaper = cboPaper.SelectedItem + "";
            if (sPaper == "Custom")
            {
                // Both sizes must convert to more than zero. Otherwise the message is shown and
                // the dialog stays open.
                if (JALRABEXConvert.ToDecimal(txtWidth.Text) <= 0 || JALRABEXConvert.ToDecimal(txtHeight.Text) <= 0)
                {
                    JALRABEXMessageBox.Show("Please enter the paper width and height in cm.", Text);
                    return;
                }
                // The decimals are written with the current culture's formatting. For example,
                // width 21 and height 29.7 give "Custom|21|29.7", the form that Load parses back.
                sPaper = "Custom|" + JALRABEXConvert.ToDecimal(txtWidth.Text) + "|" + JALRABEXConvert.ToDecimal(txtHeight.Text);
            }

            // Skipped in the layout editor, so the Layout value already in the XML is kept.
            if (!isLayoutEditor) setValue("Layout", JALRABEXCombobox.GetSelectedValueString(cboLayout) ?? "");
            setValue("Letterhead", chkLetterhead.Checked.ToString());
            // These boxes are hidden for SOA and JE, so those types keep whatever Item and GST
            // values they already had.
            if (chkItem.Visible)
            {
                setValue("Item", chkItem.Checked.ToString());
                setValue("LocalGst", chkLocalGst.Checked.ToString());
                setValue("InclusiveGst", chkInclusiveGst.Checked.ToString());
            }
            setValue("Printer", cboPrinter.Text.Trim());
            setValue("Paper", sPaper);

            // Holds the merged result even when it is not saved to the document.
            PropertyXML = xmlProperties.DocumentElement.OuterXml;
            updateProperties = !isDefault && chkUpdate.Checked;
            // The document receives the whole merged set, not only the elements it had before.
            if (updateProperties) DocuXML = PropertyXML;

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
