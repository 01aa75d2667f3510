using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.Xml;

using JALRABEX.Utility;

namespace JALRABEX.WinApp.frmUI
{
    /// <summary>
    /// Edits the body of a custom document layout, the meta that
    /// JALRABEXReportTemplateWriter.createMetaFromTemplateRDLC builds: a Rows element (Master,
    /// LineWidthPx, StartCm, ...) with one Row per column carrying its Title, its cell
    /// expressions (Cell_1, Cell_2, Sum_1, Sum_2) and its Width in cm. Columns are edited, added,
    /// removed and reordered in the grid; Pixel follows Width. OK hands the meta back in Meta.
    /// </summary>
    public partial class frmBodyEditor : ccForm
    {
        private string sType;
        private XmlDocument xmlMeta = new XmlDocument();
        private DataTable dtRows = new DataTable();

        public string Meta = "";

        public frmBodyEditor(string sType, string sMeta)
        {
            InitializeComponent();
            this.sType = sType;
            Meta = sMeta ?? "";
        }

        private void frmBodyEditor_Load(object sender, EventArgs e)
        {
            Text = "Body - " + sType;
            try
            {
                xmlMeta.LoadXml(Meta);
            }
            catch
            {
                // A document body customised from nothing gets the master that createMetaFromTemplateRDLC names
                // for two rows of cells (Cell_1, Cell_2): createRDLCFromMeta builds the report from it.
                xmlMeta.LoadXml("<Rows Master=\"MDOCUMENT_2R_0S\" LineWidthPx=\"1\" StartCm=\"0.02\" StartPx=\"0\"></Rows>");
            }
            XmlElement root = xmlMeta.DocumentElement;
            txtStart.Text = root.GetAttribute("StartCm");
            txtLine.Text = root.GetAttribute("LineWidthPx");

            List<string> lstColumns = new List<string> { "Title", "Cell_1", "Cell_2", "Sum_1", "Sum_2", "Width" };
            foreach (XmlNode row in root.ChildNodes)
                if (row.Attributes != null)
                    foreach (XmlAttribute xa in row.Attributes)
                        if (xa.Name != "Pixel" && !lstColumns.Contains(xa.Name)) lstColumns.Add(xa.Name);
            foreach (string s in lstColumns) dtRows.Columns.Add(s);
            foreach (XmlNode row in root.ChildNodes)
            {
                if (row.Attributes == null) continue;
                DataRow dr = dtRows.Rows.Add();
                foreach (XmlAttribute xa in row.Attributes)
                    if (dtRows.Columns.Contains(xa.Name)) dr[xa.Name] = xa.Value;
            }
            grdRows.DataSource = dtRows;
        }

        private void btnUp_Click(object sender, EventArgs e)
        {
            moveRow(-1);
        }

        private void btnDown_Click(object sender, EventArgs e)
        {
            moveRow(1);
        }

        private void moveRow(int iStep)
        {
            if (grdRows.CurrentRow == null || grdRows.CurrentRow.IsNewRow) return;
            int i = grdRows.CurrentRow.Index, j = i + iStep;
            if (j < 0 || j >= dtRows.Rows.Count) return;
            object[] items = dtRows.Rows[i].ItemArray;
            dtRows.Rows[i].ItemArray = dtRows.Rows[j].ItemArray;
            dtRows.Rows[j].ItemArray = items;
            grdRows.CurrentCell = grdRows.Rows[j].Cells[0];
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            grdRows.EndEdit();
            XmlElement root = xmlMeta.DocumentElement;
            root.SetAttribute("StartCm", JALRABEXConvert.ToDecimal(txtStart.Text).ToString());
            root.SetAttribute("LineWidthPx", JALRABEXConvert.ToInt32(txtLine.Text).ToString());
            while (root.HasChildNodes) root.RemoveChild(root.FirstChild);
            foreach (DataRow dr in dtRows.Rows)
            {
                if (dr.RowState == DataRowState.Deleted) continue;
                XmlElement row = xmlMeta.CreateElement("Row");
                foreach (DataColumn dc in dtRows.Columns)
                    row.SetAttribute(dc.ColumnName, dr[dc] + "");
                decimal nWidth = JALRABEXConvert.ToDecimal(dr["Width"]);
                row.SetAttribute("Width", nWidth.ToString());
                row.SetAttribute("Pixel", JALRABEXConvert.ToInt32(nWidth * 96 / 2.54m).ToString());
                root.AppendChild(row);
            }
            Meta = xmlMeta.OuterXml;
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
