/*
 * Lets the user choose one of two e-mail settings, shows that setting's stored row in the text
 * boxes, and writes the boxes back as an update-or-insert. Selecting an item in cboType sets
 * iEmailId, which btnOK_Click then uses as the key, so an item must be selected before Save is
 * pressed. Both queries run on CurrentAccess.cnPublic.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

using JALRABEX.Utility;

namespace JALRABEX.WinApp.frmUI
{
    /// <summary>
    /// The e-mail settings (jalrabexEmailSetting) that sent documents use: id 1 for documents,
    /// id 2 for statements of account. Each has the sender's name and address and the subject
    /// and text, in which [Company], [BPCode], [BPName], [BPEmail], [DocuNum], [DocuDate],
    /// [DocuCurrency] and [DocuAmt] are filled in when sending.
    /// </summary>
    public partial class frmEmailSetting : ccForm
    {
        /// <summary>
        /// Id of the setting on screen. Each change of the combo sets it, and a save writes to the
        /// row with this id.
        /// </summary>
        private int iEmailId = 0;

        public frmEmailSetting()
        {
            InitializeComponent();
        }

        private void frmEmailSetting_Load(object sender, EventArgs e)
        {
            cboType.Items.Add(new JALRABEXListItemString("1", "Document"));
            cboType.Items.Add(new JALRABEXListItemString("2", "Statement of Account"));
            // The handler is attached after the items are added but before SelectedIndex is set,
            // so setting index 0 fires it once and fills the boxes for id 1.
            cboType.SelectedIndexChanged += cboType_SelectedIndexChanged;
            cboType.SelectedIndex = 0;
        }

        private void cboType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Takes the selected item's value string, "1" or "2", and converts it to the row key.
            iEmailId = JALRABEXConvert.ToInt32(JALRABEXCombobox.GetSelectedValueString(cboType));
            SqlCommand cmd = new SqlCommand("SELECT * FROM [jalrabexEmailSetting] WHERE iEmail_id = @Id", CurrentAccess.cnPublic);
            cmd.Parameters.AddWithValue("@Id", iEmailId);
            DataTable dt = new DataTable();
            new SqlDataAdapter(cmd).Fill(dt);
            // If no row exists for the id, the sender name and address fall back to the company's
            // name and e-mail, and the subject and content stay empty. The + "" turns DBNull into
            // an empty string.
            DataRow dr = dt.Rows.Count > 0 ? dt.Rows[0] : null;
            txtName.Text = dr == null ? CurrentAccess.sCompanyName : dr["sEmailName"] + "";
            txtAddress.Text = dr == null ? CurrentAccess.drCompany["sCompanyEmail"] + "" : dr["sEmailAddress"] + "";
            txtSubject.Text = dr == null ? "" : dr["sEmailSubject"] + "";
            txtContent.Text = dr == null ? "" : dr["sEmailContent"] + "";
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Only the name and address are required. The subject and content may be empty and are
            // saved untrimmed.
            if (txtName.Text.Trim() == "" || txtAddress.Text.Trim() == "")
            {
                JALRABEXUtility.ShowMessage("Mandatory");
                return;
            }
            string sSQL = "UPDATE [jalrabexEmailSetting] SET sEmailName = @Name, sEmailAddress = @Address, sEmailSubject = @Subject, sEmailContent = @Content WHERE iEmail_id = @Id;" + Environment.NewLine;
            // When the UPDATE touches no row, the same parameters insert one. The first save for
            // an id creates its row, and later saves overwrite it.
            sSQL += "IF @@ROWCOUNT = 0 INSERT INTO [jalrabexEmailSetting] (iEmail_id, sEmailName, sEmailAddress, sEmailSubject, sEmailContent) VALUES (@Id, @Name, @Address, @Subject, @Content)";
            SqlCommand cmd = new SqlCommand(sSQL, CurrentAccess.cnPublic);
            cmd.Parameters.AddWithValue("@Id", iEmailId);
            cmd.Parameters.AddWithValue("@Name", txtName.Text.Trim());
            cmd.Parameters.AddWithValue("@Address", txtAddress.Text.Trim());
            cmd.Parameters.AddWithValue("@Subject", txtSubject.Text);
            cmd.Parameters.AddWithValue("@Content", txtContent.Text);
            cmd.ExecuteNonQuery();
            JALRABEXMessageBox.Show("Email Setting Saved", Text);
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
