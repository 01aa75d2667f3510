/*
 * Lets the user browse folders on the SQL Server machine through master.sys.xp_dirtree, using the
 * CurrentAccess.cnPublic connection. Load adds one root node per drive, each with an empty
 * placeholder child. Expanding a node swaps that placeholder for the node's real subfolders, so
 * folders are only fetched when first opened. Selecting a node calls the virtual FolderChanged,
 * and OK calls the virtual Accept, which sets FileName. A subclass can override both to choose
 * files instead of folders.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

using JALRABEX.Utility;

namespace JALRABEX.WinApp.frmUI
{
    /// <summary>
    /// Browses the folders of the SQL Server machine (not this PC), where backups are written and
    /// read: the drives the server answers for (JALRABEXUtility.getSQLDrives) and their folders
    /// (xp_dirtree). FileName holds the chosen folder after OK and stays "" otherwise.
    /// </summary>
    public partial class frmSQLServerFolderDialog : ccForm
    {
        /// <summary>
        /// Reset to "" on Cancel; set only when Accept succeeds.
        /// </summary>
        public string FileName = "";

        public frmSQLServerFolderDialog()
        {
            InitializeComponent();
            // The file list is part of the shared layout but only subclasses that pick files show
            // it.
            lstFile.Visible = false;
        }

        private void frmSQLServerFolderDialog_Load(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            foreach (DataRow dr in JALRABEXUtility.getSQLDrives().Tables[0].Rows)
            {
                // Root text like "C:", so FullPath with the tree's "\" separator builds paths such
                // as "C:\Backup\Daily".
                TreeNode node = tvFolder.Nodes.Add(dr["drive"] + ":");
                // An empty child makes the expand glyph appear; tvFolder_BeforeExpand recognises
                // this placeholder and loads the real children.
                node.Nodes.Add("");
            }
            Cursor = Cursors.Default;
        }

        /// <summary>
        /// The entries of one server folder; with bFiles the files come too (file = 1).
        /// </summary>
        protected static DataTable getEntries(string sPath, bool bFiles)
        {
            // Depth 1 lists only direct children; the third argument asks xp_dirtree to include
            // files, flagged by file = 1 in its result.
            SqlCommand cmd = new SqlCommand("EXEC master.sys.xp_dirtree @Path, 1, @Files", CurrentAccess.cnPublic);
            // The trailing backslash turns a drive node "C:" into the root "C:\".
            cmd.Parameters.AddWithValue("@Path", sPath + "\\");
            cmd.Parameters.AddWithValue("@Files", bFiles ? 1 : 0);
            DataTable dt = new DataTable();
            try
            {
                // Any server error is swallowed and an empty table is returned, so the folder just
                // shows no entries.
                new SqlDataAdapter(cmd).Fill(dt);
            }
            catch { }
            return dt;
        }

        protected string SelectedFolder
        {
            get { return tvFolder.SelectedNode == null ? "" : tvFolder.SelectedNode.FullPath; }
        }

        private void tvFolder_BeforeExpand(object sender, TreeViewCancelEventArgs e)
        {
            // Loads only on first expansion, while the lone placeholder is still there; a folder
            // with no subfolders ends up with no children.
            if (e.Node.Nodes.Count != 1 || e.Node.Nodes[0].Text != "") return;
            e.Node.Nodes.Clear();
            foreach (DataRow dr in getEntries(e.Node.FullPath, false).Rows)
            {
                // Each subfolder gets its own placeholder, so it looks expandable until it is
                // opened.
                TreeNode node = e.Node.Nodes.Add(dr["subdirectory"] + "");
                node.Nodes.Add("");
            }
        }

        private void tvFolder_AfterSelect(object sender, TreeViewEventArgs e)
        {
            FolderChanged();
        }

        protected virtual void FolderChanged()
        {
            txtPath.Text = SelectedFolder;
        }

        protected virtual bool Accept()
        {
            // An empty path keeps the dialog open without a message.
            if (txtPath.Text.Trim() == "") return false;
            FileName = txtPath.Text.Trim();
            return true;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (!Accept()) return;
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            FileName = "";
            DialogResult = DialogResult.Cancel;
            Close();
        }
    }
}
