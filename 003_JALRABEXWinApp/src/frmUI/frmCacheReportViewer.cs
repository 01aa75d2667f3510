using System;
using System.Windows.Forms;

using JALRABEX.Utility;

namespace JALRABEX.WinApp.frmUI
{
    /// <summary>
    /// Loads the report viewer once, out of sight, right after start-up (frmMain shows and hides
    /// it), so that the first report the user opens does not pay for the viewer's start.
    /// </summary>
    public partial class frmCacheReportViewer : Form
    {
        public frmCacheReportViewer()
        {
            InitializeComponent();
        }

        private void frmCacheReportViewer_Load(object sender, EventArgs e)
        {
            try
            {
                reportViewer.RefreshReport();
            }
            catch { }
        }
    }
}
