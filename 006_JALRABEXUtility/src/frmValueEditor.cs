/*
 * The value text fills the left and the field list is docked to the right. The list is filled on
 * Load, so ParameterString must be set before the dialog is shown. The caller reads Value after
 * OK.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

namespace JALRABEX.Utility
{
    /// <summary>
    /// Edits the value of a layout element: free text with [Field] tokens. The fields offered are
    /// the given list (else GlobalEditorValue.mEditorList) and, for a report layout, the report's
    /// parameters (ParameterString, their DisplayName); double-clicking one inserts it at the caret.
    /// </summary>
    public class frmValueEditor : UtilityDialog
    {
        private readonly TextBox txtValue = new TextBox { Multiline = true, ScrollBars = ScrollBars.Vertical, AcceptsReturn = true };
        private readonly ListBox lstField = new ListBox { Dock = DockStyle.Right, Width = 200 };
        /// <summary>
        /// When null, the shared GlobalEditorValue.mEditorList is used at load time instead.
        /// </summary>
        private readonly List<string> mFields;

        public bool IsNewLayout { get; set; }
        public bool IsReportLayout { get; set; }
        public string ParameterString { get; set; }

        public frmValueEditor(string sValue) : this(sValue, null) { }

        public frmValueEditor(string sValue, List<string> lstValue)
        {
            mFields = lstValue;
            txtValue.Text = sValue ?? "";
            Panel body = new Panel();
            txtValue.Dock = DockStyle.Fill;
            body.Controls.Add(txtValue);
            // Added after the text box, the list is docked right first, leaving the text box the
            // rest of the width.
            body.Controls.Add(lstField);
            SetLayout("Value", body, new Size(560, 320));
            lstField.DoubleClick += (s, e) =>
            {
                if (lstField.SelectedItem == null) return;
                // Replaces any selected text with the token, or inserts it at the caret when
                // nothing is selected.
                txtValue.SelectedText = lstField.SelectedItem.ToString();
                txtValue.Focus();
            };
            Load += (s, e) => FillFields();
        }

        public string Value
        {
            get { return txtValue.Text; }
            set { txtValue.Text = value ?? ""; }
        }

        private void FillFields()
        {
            List<string> fields = mFields ?? GlobalEditorValue.mEditorList;
            if (fields != null)
                foreach (string f in fields) lstField.Items.Add(f);
            // With no parameters the list holds only the fields.
            if (string.IsNullOrEmpty(ParameterString)) return;
            try
            {
                // A null resolver keeps the parser from fetching external entities or DTDs named
                // in the parameter XML.
                XmlDocument xml = new XmlDocument { XmlResolver = null };
                // Malformed XML is caught below and leaves the list with only the fields already
                // added.
                xml.LoadXml(ParameterString);
                // Each child of the root with a DisplayName child adds that text in brackets, e.g.
                // Customer gives "[Customer]". Children without one are skipped.
                foreach (XmlNode node in xml.DocumentElement.ChildNodes)
                    if (node["DisplayName"] != null) lstField.Items.Add("[" + node["DisplayName"].InnerText + "]");
            }
            catch (XmlException) { }
        }
    }
}
