using System;
using System.Windows.Forms;
using System.Xml;

using JALRABEX.Utility;

namespace JALRABEX.WinApp.frmUI
{
    /// <summary>
    /// Edits the custom code of a report layout (the report's Code element). CodeString is the
    /// element's inner XML; the code is shown and typed as plain text.
    /// </summary>
    public partial class frmRptSysCode : ccForm
    {
        public string CodeString
        {
            get
            {
                XmlDocument xml = new XmlDocument();
                XmlElement code = xml.CreateElement("Code");
                code.InnerText = txtCode.Text;
                return code.InnerXml;
            }
            set
            {
                try
                {
                    XmlDocument xml = new XmlDocument();
                    xml.LoadXml("<Code>" + value + "</Code>");
                    txtCode.Text = xml.DocumentElement.InnerText;
                }
                catch
                {
                    txtCode.Text = value ?? "";
                }
            }
        }

        public frmRptSysCode()
        {
            InitializeComponent();
        }

        private void frmRptSysCode_Load(object sender, EventArgs e)
        {
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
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
