/*
 * Reads and writes the sInfo value of jalrabexClaimImportSetting in the current database. Load
 * shows the first row's value when the table exists. OK creates the table on first use, then
 * deletes every row and inserts the trimmed text, so the table holds exactly one row afterwards.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

using JALRABEX.Utility;

namespace JALRABEX.WinApp.frmUI
{
    /// <summary>
    /// The access token of the claim service that the claim import loads from, kept as the one
    /// row of jalrabexClaimImportSetting (sInfo); the table is made when it is missing.
    /// </summary>
    public partial class frmClaimImportSetting : ccForm
    {
        public frmClaimImportSetting()
        {
            InitializeComponent();
        }

        private static bool hasTable()
        {
            // Only the caller's default schema (SCHEMA_ID()) is checked, so a table of the same
            // name in another schema does not count.
            DataTable dt = JALRABEXUtility.getDataTable("SELECT * FROM sys.tables where name = 'jalrabexClaimImportSetting' AND schema_id IN (SELECT SCHEMA_ID())", false);
            return dt != null && dt.Rows.Count > 0;
        }

        private void frmClaimImportSetting_Load(object sender, EventArgs e)
        {
            if (!hasTable()) return;
            DataTable dt = JALRABEXUtility.getDataTable("SELECT sInfo FROM [jalrabexClaimImportSetting]", false);
            // Concatenating "" turns a NULL sInfo into an empty string.
            if (dt != null && dt.Rows.Count > 0) txtToken.Text = dt.Rows[0]["sInfo"] + "";
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (!hasTable())
                JALRABEXUtility.executeSqlQuery("CREATE TABLE [jalrabexClaimImportSetting] ([sInfo] [nvarchar](max) NULL)");
            // Delete and insert go as one batch on the public connection; an empty token still
            // inserts a row holding an empty string.
            SqlCommand cmd = new SqlCommand("DELETE FROM [jalrabexClaimImportSetting]; INSERT INTO [jalrabexClaimImportSetting] (sInfo) VALUES (@Info)", CurrentAccess.cnPublic);
            cmd.Parameters.AddWithValue("@Info", txtToken.Text.Trim());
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
