/*
 * Turns the cheque alignment fragment into an editable grid and back. The load wraps the fragment
 * in an Alignment root and builds one column for each distinct attribute name plus a read-only
 * Element column. It then adds one row per element in document order. OK walks the same
 * XmlDocument nodes in that same order, writes the cells back onto them and returns the root's
 * inner XML; Standard and Cancel leave Alignment as passed in.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Xml;

using JALRABEX.Utility;

namespace JALRABEX.WinApp.frmUI
{
    /// <summary>
    /// Adjusts the alignment of a cheque: each element of the layout (date, payee, amount in
    /// words and figures, A/C payee, bearer, ...) with its position and size attributes in mm.
    /// OK hands the edited layout back in Alignment; Standard (Abort) drops the custom alignment
    /// so the bank's standard layout applies again.
    /// </summary>
    public partial class frmChequeAdvance : ccForm
    {
        private XmlDocument xmlAlign = new XmlDocument();
        private DataTable dtAlign = new DataTable();

        public string Alignment = "";

        public frmChequeAdvance(string sAlign, string sFont, bool isNegotiate)
        {
            InitializeComponent();
            Alignment = sAlign ?? "";
            lblInfo.Text = "Font: " + sFont + (isNegotiate ? "    Negotiable" : "");
        }

        private void frmChequeAdvance_Load(object sender, EventArgs e)
        {
            try
            {
                // The fragment has no single root, so it is wrapped before parsing; text that
                // fails to parse falls back to an empty root and an empty grid.
                xmlAlign.LoadXml("<Alignment>" + Alignment + "</Alignment>");
            }
            catch
            {
                xmlAlign.LoadXml("<Alignment></Alignment>");
            }
            dtAlign.Columns.Add("Element");
            // GetElementsByTagName("*") returns every descendant, nested ones included, in
            // document order. A column first seen on a later element is still added, and rows
            // lacking that attribute keep an empty cell.
            foreach (XmlNode node in xmlAlign.DocumentElement.GetElementsByTagName("*"))
                if (node.Attributes != null)
                    foreach (XmlAttribute xa in node.Attributes)
                        if (!dtAlign.Columns.Contains(xa.Name)) dtAlign.Columns.Add(xa.Name);
            foreach (XmlNode node in xmlAlign.DocumentElement.GetElementsByTagName("*"))
            {
                if (node.Attributes == null) continue;
                DataRow dr = dtAlign.Rows.Add();
                dr["Element"] = node.Name;
                foreach (XmlAttribute xa in node.Attributes) dr[xa.Name] = xa.Value;
            }
            grdAlign.DataSource = dtAlign;
            grdAlign.Columns["Element"].ReadOnly = true;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // EndEdit commits a cell still being edited, so its value is in dtAlign before it is
            // read below.
            grdAlign.EndEdit();
            int i = 0;
            foreach (XmlNode node in xmlAlign.DocumentElement.GetElementsByTagName("*"))
            {
                // Skipping exactly as the load does keeps i matched to the row made for each node.
                if (node.Attributes == null) continue;
                DataRow dr = dtAlign.Rows[i++];
                foreach (DataColumn dc in dtAlign.Columns)
                {
                    if (dc.ColumnName == "Element") continue;
                    // An attribute the node already has is always rewritten, even to empty. A
                    // missing one is added only when its cell is non-empty: if payee lacks w but
                    // date has w="40", payee's blank w cell adds nothing.
                    if (node.Attributes[dc.ColumnName] != null || (dr[dc] + "") != "")
                        ((XmlElement)node).SetAttribute(dc.ColumnName, dr[dc] + "");
                }
            }
            // InnerXml drops the wrapper root, giving back a fragment in the same form as
            // received.
            Alignment = xmlAlign.DocumentElement.InnerXml;
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btnStandard_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Abort;
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }
    }
}
