/*
 * Lists layouts from jalrabexDocuLayout in two linked steps: the chosen company decides which
 * document types appear, and the chosen type decides which layouts appear, after a leading (Blank)
 * entry. The caller reads the three Selected properties after the dialog closes with OK. In this
 * code isNewEditor affects only the title.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

using JALRABEX.Utility;

namespace JALRABEX.WinApp.frmUI
{
    /// <summary>
    /// Before a new document layout is made, picks the layout it starts from: any company's
    /// layout of any document type (SelectedCompany, SelectedType, SelectedLayout). No layout
    /// means starting blank; Cancel means no new layout. isNewEditor is set when the layout is
    /// made in the drag-and-drop editor.
    /// </summary>
    public partial class frmDocumentSettingCopy : ccForm
    {
        /// <summary>
        /// Document type the caller asks for; it is always offered and preselected, even when the
        /// chosen company has no layout of that type.
        /// </summary>
        private string sType;
        private bool isNewEditor;

        public string SelectedCompany
        {
            get { return JALRABEXCombobox.GetSelectedValueString(cboCompany) ?? ""; }
        }

        public string SelectedType
        {
            get { return cboType.Text; }
        }

        public string SelectedLayout
        {
            get { return JALRABEXCombobox.GetSelectedValueString(cboLayout) ?? ""; }
        }

        public frmDocumentSettingCopy(string sType) : this(sType, false)
        {
        }

        public frmDocumentSettingCopy(string sType, bool isNewEditor)
        {
            InitializeComponent();
            this.sType = sType;
            this.isNewEditor = isNewEditor;
        }

        private void frmDocumentSettingCopy_Load(object sender, EventArgs e)
        {
            Text = isNewEditor ? "New Layout (Designer)" : "New Layout";
            JALRABEXLoadCombo.loadCboCompany(cboCompany);
            // The current company is selected before the change handlers are attached, so this
            // selection does not trigger a reload; loadTypes is then called once directly.
            JALRABEXCombobox.SetSelectedValue(cboCompany, CurrentAccess.sCompanyCode);
            cboCompany.SelectedIndexChanged += (s, a) => loadTypes();
            cboType.SelectedIndexChanged += (s, a) => loadLayouts();
            loadTypes();
        }

        private DataTable query(string sSQL)
        {
            // Both parameters are bound on every call and each query uses only the ones it names.
            // Both values come from the combos' current state, so the company must be selected
            // before the type query and the type before the layout query.
            SqlCommand cmd = new SqlCommand(sSQL, CurrentAccess.cnPublic);
            cmd.Parameters.AddWithValue("@Company", SelectedCompany);
            cmd.Parameters.AddWithValue("@Type", SelectedType);
            DataTable dt = new DataTable();
            new SqlDataAdapter(cmd).Fill(dt);
            return dt;
        }

        private void loadTypes()
        {
            cboType.Items.Clear();
            foreach (DataRow dr in query("SELECT DISTINCT sDocuType FROM jalrabexDocuLayout WHERE sCompanyCode = @Company ORDER BY sDocuType").Rows)
                cboType.Items.Add(dr["sDocuType"] + "");
            // Adding sType when it is missing keeps the requested type selectable for a company
            // that has no layouts of it yet.
            if (!cboType.Items.Contains(sType)) cboType.Items.Add(sType);
            cboType.SelectedItem = sType;
            loadLayouts();
        }

        private void loadLayouts()
        {
            cboLayout.Items.Clear();
            // The empty code of this entry is what SelectedLayout returns when starting blank, and
            // index 0 below makes it the default.
            cboLayout.Items.Add(new JALRABEXListItemString("", "(Blank)"));
            foreach (DataRow dr in query("SELECT sLayoutCode, sLayoutName FROM jalrabexDocuLayout WHERE sCompanyCode = @Company AND sDocuType = @Type ORDER BY sLayoutCode").Rows)
                cboLayout.Items.Add(new JALRABEXListItemString(dr["sLayoutCode"] + "", dr["sLayoutCode"] + " - " + dr["sLayoutName"]));
            cboLayout.SelectedIndex = 0;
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
