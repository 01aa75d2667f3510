using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

using JALRABEX.Utility;

namespace JALRABEX.WinApp.frmUI
{
    /// <summary>
    /// Support tool (menu UADBV): runs a query on the company database and shows its result. The
    /// query runs in a transaction that is always rolled back, so the data can be viewed but not
    /// changed from here.
    /// </summary>
    public partial class frmDataViewer : ccForm
    {
        public frmDataViewer()
        {
            InitializeComponent();
        }

        private void frmDataViewer_Load(object sender, EventArgs e)
        {
            Text = "Data Viewer - " + JALRABEXDataBaseConnection.getDataBaseName();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (txtQuery.Text.Trim() == "") return;
            Cursor = Cursors.WaitCursor;
            SqlTransaction tr = CurrentAccess.cnPublic.BeginTransaction();
            try
            {
                SqlCommand cmd = new SqlCommand(txtQuery.Text, CurrentAccess.cnPublic, tr);
                DataTable dt = new DataTable();
                new SqlDataAdapter(cmd).Fill(dt);
                grdResult.DataSource = dt;
                lblResult.Text = dt.Rows.Count + " row(s)";
            }
            catch (Exception ex)
            {
                grdResult.DataSource = null;
                lblResult.Text = ex.Message;
            }
            finally
            {
                tr.Rollback();
                Cursor = Cursors.Default;
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
