/*
 * Base form for reports. It provides a preview tab whose Refresh and Print buttons call the
 * virtual FormShow and ReportPrint, which derived reports override. Load adapts button size and
 * layout and clears the menu status text, and closing sets that status text to the form's name. On
 * Shown, every grid in the control tree is initialised with the form's name. The OpenGLReport
 * overloads open the GL report form after an access check.
 */
using System;
using System.Windows.Forms;

using JALRABEX.Utility;
using JALRABEX.WinApp.frmRpt;
using JALRABEX.WinApp.Library;

namespace JALRABEX.WinApp
{
    public partial class JALRABEXReportBase : ccForm
    {
        private string mPrintButtonText;

        /// <summary>
        /// Backed by enumReportDisplay, which defaults to Yes.
        /// </summary>
        protected ReportDisplayEnum ReportDisplay
        {
            get { return enumReportDisplay; }
            set { enumReportDisplay = value; }
        }

        /// <summary>
        /// The getter returns the last value assigned, not the button's caption. It stays null
        /// until set, even though the designer captions the button "Print".
        /// </summary>
        public string PrintButtonText
        {
            get { return mPrintButtonText; }
            set
            {
                mPrintButtonText = value;
                btnPrint.Text = value;
            }
        }

        private ReportDisplayEnum enumReportDisplay = ReportDisplayEnum.Yes;

        /// <summary>
        /// A report form hosted in the catalogue's panel (frmRptReports) is no MDI child itself;
        /// its previews open under the MDI parent of the form that hosts it.
        /// </summary>
        public new Form MdiParent
        {
            get
            {
                // Uses the form's own MdiParent when it has one. Otherwise it uses the MdiParent
                // of the form containing this one. With no parent control, the result is just
                // base.MdiParent.
                Form host = Parent == null ? null : Parent.FindForm();
                return base.MdiParent ?? (host == null ? null : host.MdiParent);
            }
            set { base.MdiParent = value; }
        }

        public JALRABEXReportBase()
        {
            if (this.DesignMode) { return; }

            InitializeComponent();

            // Must follow InitializeComponent, because the tab pages only exist after it runs.
            tpgPreview.BackColor = CurrentAccess.SystemColor;
            tpgDetail.BackColor = CurrentAccess.SystemColor;
        }

        private void JALRABEXReportBase_Load(object sender, EventArgs e)
        {
            if (this.DesignMode) { return; }
            this.ShowIcon = false;

            // The buttons are initialised before any resizing, so the small-button layout starts
            // from their configured size.
            btnRefresh.Initialise(JALRABEXScreenLayout.isSmallButton);
            btnPrint.Initialise(JALRABEXScreenLayout.isSmallButton);

            if (JALRABEXScreenLayout.isSmallButton)
            {
                JALRABEXScreenLayout.ResizeContainer(tabMain);
                JALRABEXScreenLayout.ResizeForm(this);
            }
            // Status text is cleared while the report is open and set back to the form's name on
            // closing.
            CurrentApp.fMenu.MenuTextStatus("");
        }

        private void JALRABEXReportBase_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (this.DesignMode) { return; }
            CurrentApp.fMenu.MenuTextStatus(this.Name);
        }

        protected void OpenGLReport(string sChart)
        {
            // When access is refused, the overload returns without opening anything. All five
            // overloads differ only in which chart or job initialiser they call.
            if (!cUtility.isGLFormAllowAccess()) { return; }
            frmRptGL frm = cUtility.getGLForm(this);
            frm.InitialiseVaraibleChart(sChart);
            frm.Activate();
        }

        protected void OpenGLReport(string sChart, DateTime dtTo)
        {
            if (!cUtility.isGLFormAllowAccess()) { return; }
            frmRptGL frm = cUtility.getGLForm(this);
            frm.InitialiseVaraibleChart(sChart, dtTo);
            frm.Activate();
        }

        protected void OpenGLReport(string sChart, DateTime dtFrom, DateTime dtTo)
        {
            if (!cUtility.isGLFormAllowAccess()) { return; }
            frmRptGL frm = cUtility.getGLForm(this);
            frm.InitialiseVaraibleChart(sChart, dtFrom, dtTo);
            frm.Activate();
        }

        protected void OpenGLReport(string sChart, string sJob, bool isCode)
        {
            if (!cUtility.isGLFormAllowAccess()) { return; }
            frmRptGL frm = cUtility.getGLForm(this);
            frm.InitialiseVaraibleChartJob(sChart, sJob, isCode);
            frm.Activate();
        }

        protected void OpenGLReport(string sChart, string sJob, bool isCode, DateTime dtFrom, DateTime dtTo)
        {
            if (!cUtility.isGLFormAllowAccess()) { return; }
            frmRptGL frm = cUtility.getGLForm(this);
            frm.InitialiseVaraibleChartJob(sChart, sJob, isCode, dtFrom, dtTo);
            frm.Activate();
        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            // Shares its behaviour with FilterRefresh. Both show the wait cursor while FormShow
            // reloads the report.
            FormShow();
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Empty by default. Each report overrides it to load and display its data.
        /// </summary>
        protected virtual void FormShow()
        {
        }

        public void FilterRefresh()
        {
            this.Cursor = Cursors.WaitCursor;
            FormShow();
            this.Cursor = Cursors.Default;
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            ReportPrint();
        }

        protected virtual void ReportPrint()
        {
        }

        /// <summary>
        /// Walks the control tree depth-first and initialises each grid with this form's name. The
        /// recursion stops at a grid, so controls nested inside a grid are not visited.
        /// </summary>
        private void UpdateGrdBehavior(Control control)
        {
            if (control is ccDataGridView)
            {
                ccDataGridView grd = (ccDataGridView)control;
                grd.InitialiseGrid(this.Name);
            }
            else
            {
                foreach (Control child in control.Controls)
                {
                    UpdateGrdBehavior(child);
                }
            }
        }

        private void JALRABEXReportBase_Shown(object sender, EventArgs e)
        {
            if (this.DesignMode) { return; }
            // Runs on Shown, so grids created during Load or by a derived class's setup are
            // already in the tree.
            UpdateGrdBehavior(this);
        }

        /// <summary>
        /// Lets a report that cannot be reloaded remove the Refresh button; the Print button is
        /// unaffected.
        /// </summary>
        protected void HideRefresh()
        {
            btnRefresh.Visible = false;
        }

        protected enum ReportDisplayEnum
        {
            No = 0,
            Yes = 1,
        }
    }
}
