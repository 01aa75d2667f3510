using System.Drawing;
using System.Windows.Forms;

namespace JALRABEX.WinApp
{
    partial class JALRABEXFormBase
    {
        /// <summary>
        /// The list and preview tab (search bar, list, report viewer), the detail tab the forms
        /// fill, and the button column on the right.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.toolTip = new ToolTip(this.components);
            this.cmsMenu = new ContextMenuStrip(this.components);
            this.tabMain = new Utility.ccTabControl();
            this.tpgPreview = new TabPage();
            this.tpgDetail = new TabPage();
            this.splitContainer1 = new SplitContainer();
            this.splitContainer4 = new SplitContainer();
            this.lstSearch = new ListBox();
            this.grdList = new Utility.ccDataGridView();
            this.txtSearch = new Utility.ccTextBox();
            this.btnSearch = new Utility.ccButton();
            this.btnClear = new Utility.ccButton();
            this.lblAdvance = new Label();
            this.chkHistory = new Utility.ccCheckBox();
            this.cboReports = new Utility.ccComboBox();
            this.btnPrintList = new Utility.ccButton();
            this.reportViewer = new Utility.ccReportViewer();
            this.btnNew = new Utility.ccButton();
            this.btnCopy = new Utility.ccButton();
            this.btnEdit = new Utility.ccButton();
            this.btnDelete = new Utility.ccButton();
            this.btnPrintDocu = new Utility.ccButton();
            this.btnPrintEnv = new Utility.ccButton();
            this.btnDocumentProperties = new Utility.ccButton();
            this.btnGL = new Utility.ccButton();
            this.btnControl = new Utility.ccButton();
            this.btnImport = new Utility.ccButton();
            this.btnImportSingle = new Utility.ccButton();
            this.btnImportAll = new Utility.ccButton();
            this.btnRun = new Utility.ccButton();
            this.btnSave = new Utility.ccButton();
            this.btnUndo = new Utility.ccButton();
            this.lblImportPEPPOL = new Label();
            Panel pnlButtons = new Panel();
            Panel pnlSearch = new Panel();
            this.tabMain.SuspendLayout();
            this.SuspendLayout();
            //
            // button column
            //
            pnlButtons.Dock = DockStyle.Right;
            pnlButtons.Width = 110;
            int iTop = 30;
            foreach (var b in new[] { this.btnNew, this.btnCopy, this.btnEdit, this.btnDelete, this.btnPrintDocu, this.btnPrintEnv,
                                      this.btnDocumentProperties, this.btnGL, this.btnControl, this.btnImport, this.btnImportSingle, this.btnImportAll })
            {
                b.Location = new Point(5, iTop);
                b.Size = new Size(100, 40);
                iTop += 45;
                pnlButtons.Controls.Add(b);
            }
            this.btnNew.Text = "New";
            this.btnCopy.Text = "Copy";
            this.btnEdit.Text = "Edit";
            this.btnDelete.Text = "Delete";
            this.btnPrintDocu.Text = "Print";
            this.btnPrintEnv.Text = "Envelope";
            this.btnDocumentProperties.Text = "Properties";
            this.btnGL.Text = "GL";
            this.btnControl.Text = "Control";
            this.btnImport.Text = "Import";
            this.btnImportSingle.Text = "Import";
            this.btnImportAll.Text = "Import All";
            this.btnSave.Text = "Save";
            this.btnUndo.Text = "Undo";
            this.btnRun.Text = "Run No.";
            this.btnUndo.Size = this.btnSave.Size = this.btnRun.Size = new Size(100, 40);
            this.btnUndo.Anchor = this.btnSave.Anchor = this.btnRun.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.btnUndo.Location = new Point(5, 560);
            this.btnSave.Location = new Point(5, 515);
            this.btnRun.Location = new Point(5, 470);
            this.btnRun.Visible = false;
            this.btnGL.Visible = false;
            pnlButtons.Controls.Add(this.btnRun);
            pnlButtons.Controls.Add(this.btnSave);
            pnlButtons.Controls.Add(this.btnUndo);
            this.lblImportPEPPOL.Location = new Point(5, 5);
            this.lblImportPEPPOL.Size = new Size(100, 20);
            this.lblImportPEPPOL.Text = "Import Peppol";
            this.lblImportPEPPOL.Cursor = Cursors.Hand;
            pnlButtons.Controls.Add(this.lblImportPEPPOL);
            //
            // search bar
            //
            pnlSearch.Dock = DockStyle.Top;
            pnlSearch.Height = 60;
            this.txtSearch.Location = new Point(3, 5);
            this.txtSearch.Size = new Size(150, 22);
            this.btnSearch.Location = new Point(158, 3);
            this.btnSearch.Size = new Size(60, 26);
            this.btnSearch.Text = "Search";
            this.btnClear.Location = new Point(222, 3);
            this.btnClear.Size = new Size(60, 26);
            this.btnClear.Text = "Clear";
            this.lblAdvance.Location = new Point(286, 8);
            this.lblAdvance.Size = new Size(60, 20);
            this.lblAdvance.Text = "Advance";
            this.chkHistory.Location = new Point(3, 33);
            this.chkHistory.Size = new Size(80, 24);
            this.chkHistory.Text = "History";
            this.chkHistory.Appearance = Appearance.Button;
            this.cboReports.Location = new Point(88, 34);
            this.cboReports.Size = new Size(190, 22);
            this.btnPrintList.Location = new Point(282, 32);
            this.btnPrintList.Size = new Size(64, 26);
            this.btnPrintList.Text = "Report";
            pnlSearch.Controls.AddRange(new Control[] { this.txtSearch, this.btnSearch, this.btnClear, this.lblAdvance, this.chkHistory, this.cboReports, this.btnPrintList });
            //
            // list (advanced search criteria above it) and report viewer
            //
            this.lstSearch.Dock = DockStyle.Fill;
            this.lstSearch.Visible = false;
            this.grdList.Dock = DockStyle.Fill;
            this.grdList.Name = "grdList";
            this.grdList.AllowUserToAddRows = false;
            this.grdList.AllowUserToDeleteRows = false;
            this.grdList.ReadOnly = true;
            this.grdList.MultiSelect = false;
            this.grdList.RowHeadersVisible = false;
            this.grdList.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.splitContainer4.Dock = DockStyle.Fill;
            this.splitContainer4.Orientation = Orientation.Horizontal;
            this.splitContainer4.Panel1.Controls.Add(this.lstSearch);
            this.splitContainer4.Panel2.Controls.Add(this.grdList);
            this.splitContainer1.Dock = DockStyle.Fill;
            this.splitContainer1.SplitterDistance = 350;
            this.splitContainer1.Panel1.Controls.Add(this.splitContainer4);
            this.splitContainer1.Panel1.Controls.Add(pnlSearch);
            this.reportViewer.Dock = DockStyle.Fill;
            this.reportViewer.Name = "reportViewer";
            this.splitContainer1.Panel2.Controls.Add(this.reportViewer);
            //
            // tabs
            //
            this.tpgPreview.Name = "tpgPreview";
            this.tpgPreview.Text = "List";
            this.tpgPreview.Controls.Add(this.splitContainer1);
            this.tpgDetail.Name = "tpgDetail";
            this.tpgDetail.Text = "Detail";
            this.tpgDetail.AutoScroll = true;
            this.tabMain.Dock = DockStyle.Fill;
            this.tabMain.Controls.Add(this.tpgPreview);
            this.tabMain.Controls.Add(this.tpgDetail);
            //
            // events
            //
            this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
            this.btnCopy.Click += new System.EventHandler(this.btnCopy_Click);
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            this.btnPrintDocu.Click += new System.EventHandler(this.btnPrintDocu_Click);
            this.btnPrintEnv.Click += new System.EventHandler(this.btnPrintEnv_Click);
            this.btnDocumentProperties.Click += new System.EventHandler(this.btnDocumentProperties_Click);
            this.btnGL.Click += new System.EventHandler(this.btnGL_Click);
            this.btnControl.Click += new System.EventHandler(this.btnControl_Click);
            this.btnImport.Click += new System.EventHandler(this.btnImport_Click);
            this.btnImportSingle.Click += new System.EventHandler(this.btnImportSingle_Click);
            this.btnImportAll.Click += new System.EventHandler(this.btnImportAll_Click);
            this.btnRun.Click += new System.EventHandler(this.btnRun_Click);
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            this.btnUndo.Click += new System.EventHandler(this.btnUndo_Click);
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            this.btnPrintList.Click += new System.EventHandler(this.btnPrintList_Click);
            this.lblImportPEPPOL.Click += new System.EventHandler(this.lblImportPEPPOL_Click);
            this.txtSearch.KeyDown += new KeyEventHandler(this.txtSearch_KeyDown);
            this.txtSearch.KeyPress += new KeyPressEventHandler(this.txtSearch_KeyPress);
            this.chkHistory.Click += new System.EventHandler(this.chkHistory_Click);
            this.chkHistory.MouseEnter += new System.EventHandler(this.chkHistory_MouseEnter);
            this.chkHistory.MouseLeave += new System.EventHandler(this.chkHistory_MouseLeave);
            this.chkHistory.EnabledChanged += new System.EventHandler(this.chkHistory_EnabledChanged);
            this.grdList.SelectionChanged += new System.EventHandler(this.grdList_SelectionChanged);
            this.grdList.CellDoubleClick += new DataGridViewCellEventHandler(this.grdList_CellDoubleClick);
            this.grdList.KeyDown += new KeyEventHandler(this.grdList_KeyDown);
            this.reportViewer.RenderingBegin += new System.ComponentModel.CancelEventHandler(this.reportViewer_RenderingBegin);
            this.reportViewer.RenderingComplete += new Microsoft.Reporting.WinForms.RenderingCompleteEventHandler(this.reportViewer_RenderingComplete);
            this.reportViewer.PrintingBegin += new Microsoft.Reporting.WinForms.ReportPrintEventHandler(this.reportViewer_PrintingBegin);
            this.reportViewer.ReportExport += new Microsoft.Reporting.WinForms.ExportEventHandler(this.reportViewer_ReportExport);
            //
            // JALRABEXFormBase
            //
            this.ClientSize = new Size(1000, 610);
            this.Controls.Add(this.tabMain);
            this.Controls.Add(pnlButtons);
            this.Name = "JALRABEXFormBase";
            this.Load += new System.EventHandler(this.JALRABEXFormBase_Load);
            this.Shown += new System.EventHandler(this.JALRABEXFormBase_Shown);
            this.Activated += new System.EventHandler(this.JALRABEXFormBase_Activated);
            this.FormClosing += new FormClosingEventHandler(this.JALRABEXFormBase_FormClosing);
            this.FormClosed += new FormClosedEventHandler(this.JALRABEXFormBase_FormClosed);
            this.tabMain.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
