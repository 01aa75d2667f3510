/*
 * Customises the ReportViewer toolbar. It finds the built-in ToolStrip by the name "toolStrip1",
 * hides the item at index 13 and filters the drop-down at index 15 each time it opens, so it
 * depends on that toolbar's item order. setDocType must be called before any added button is
 * clicked. It stores the document type code and the IFccReportViewer that carries out editing,
 * upload and email, then appends buttons chosen by that code and by CurrentAccess flags.
 */
using System;
using System.Windows.Forms;
using System.Windows;
using System.ComponentModel;

using Microsoft.Reporting.WinForms;

using JALRABEX.Utility;

namespace JALRABEX.Utility
{
    public class ccReportViewer : ReportViewer
    {
        private System.Windows.Forms.ToolStripButton LayoutButton;
        
        /// <summary>
        /// Set only by setDocType, and every added button calls into it.
        /// </summary>
        private IFccReportViewer IFReportViewer;

        private string sDocType = "";

        /// <summary>
        /// Read each time the export list opens, so a change takes effect on the next opening.
        /// </summary>
        private bool isAllowExportExcel = true;

        public bool IsAllowExportExcel 
        { 
            get
            {
                return isAllowExportExcel;
            }
            set
            {
                isAllowExportExcel = value;
            }
        }

        // Required designer variable.
        private System.ComponentModel.IContainer components = null;

        public ccReportViewer()
        {
            // This call is required by the Windows Form Designer.
            InitializeComponent();

            // Find searches child controls recursively, and [0] takes the first match; the casts
            // rely on the toolbar layout described above.
            ToolStrip toolStrip = (ToolStrip)Controls.Find("toolStrip1", true)[0];
            ToolStripDropDownButton exportButton = (ToolStripDropDownButton)toolStrip.Items[15];
            exportButton.DropDownOpening += new EventHandler(ExportButton_DropDownOpening);
            
            LayoutButton = (ToolStripButton)toolStrip.Items[13];
            LayoutButton.Visible = false;

            // Turns off the report's own right-click menu.
            ShowContextMenu = false;
        }

        public void setDocType(string sType, IFccReportViewer ifrv)
        {
            sDocType = sType;
            IFReportViewer = ifrv;

            ToolStrip toolStrip = (ToolStrip)Controls.Find("toolStrip1", true)[0];
            // Each call appends a separator and the buttons again, so calling it once per viewer
            // keeps the toolbar free of duplicates.
            toolStrip.Items.Add(new ToolStripSeparator());

            // The layout editor button is offered only to document administrators.
            if (CurrentAccess.isDocAdmin)
            {
                System.Windows.Forms.ToolStripButton tsButton = new System.Windows.Forms.ToolStripButton();
                tsButton.Image = (System.Drawing.Image)JALRABEX.Utility.Properties.Resources.EditDocument;
                tsButton.ToolTipText = "Edit Layout";
                tsButton.Click += new System.EventHandler(EditDocument_onClick);

                toolStrip.Items.Add(tsButton);
            }

            // IV, DN and CN get the mPeppol_onClick button when isPeppolReady is set.
            if (sType == "IV" || sType == "DN" || sType == "CN")
            {
                if (CurrentAccess.isPeppolReady)
                {
                    ToolStripMenuItem uploadItem = new ToolStripMenuItem();
                    uploadItem.Image = (System.Drawing.Image)JALRABEX.Utility.Properties.Resources.peppol; ;
                    uploadItem.ToolTipText = "Peppol";
                    toolStrip.Items.Add(uploadItem);
                    uploadItem.Click += new System.EventHandler(mPeppol_onClick);
                }
            }

            // Eight codes get the mC5_onClick button when isC5Ready is set, and SizeToFit scales
            // its image to the button.
            if (sType == "IV" || sType == "DN" || sType == "CN" || sType == "SI" ||
                sType == "SC" || sType == "PC" || sType == "SD" || sType == "PV")
            {
                if (CurrentAccess.isC5Ready)
                {
                    ToolStripMenuItem uploadItem = new ToolStripMenuItem();
                    uploadItem.Image = (System.Drawing.Image)JALRABEX.Utility.Properties.Resources.c5;
                    uploadItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.SizeToFit;
                    uploadItem.ToolTipText = "C5";
                    toolStrip.Items.Add(uploadItem);
                    uploadItem.Click += new System.EventHandler(mC5_onClick);
                }
            }

            string[] aDoc = { "QO", "DO", "IV", "CN", "DN", "PI", "PO", "QO", "SI", "SC", "SD" };
            // Array.Exists compares the code exactly and case-sensitively against the list.
            if (Array.Exists(aDoc, element => element == sType))
            {
                if (CurrentAccess.isEmailReady)
                {
                    ToolStripMenuItem uploadItem = new ToolStripMenuItem();
                    uploadItem.Image = (System.Drawing.Image)JALRABEX.Utility.Properties.Resources.Email;
                    toolStrip.Items.Add(uploadItem);
                    uploadItem.Click += new System.EventHandler(mEmail_onClick);
                }
            }
        }

        protected override void OnPaint(PaintEventArgs pe)
        {
            // Hidden again on every paint, before the base draws.
            LayoutButton.Visible = false;
            // Call the OnPaint method of the base class.
            base.OnPaint(pe);
        }

        /// <summary>
        /// The first export entry follows IsAllowExportExcel, and the third is always hidden.
        /// </summary>
        private void ExportButton_DropDownOpening(Object sender, EventArgs e)
        {
            ((ToolStripDropDownButton)sender).DropDownItems[0].Visible = isAllowExportExcel;
            ((ToolStripDropDownButton)sender).DropDownItems[2].Visible = false;
        }

        private void EditDocument_onClick(object sender, EventArgs e)
        {
            // Customer accounts must confirm the warning first, and answering No cancels; other
            // account types go straight to the editor.
            if (CurrentAccess.norsavexAccType == CurrentAccess.NorsaVexAccountType.Customer)
            {
                if (!JALRABEXMessageBox.MsgboxYesNo("Warning! You are about to use the Document Layout Editor. This function is UNSUPPORTED." + Environment.NewLine + "Do you want to continue?", "Document Layout Editor"))
                    return;
            }

            // The interface opens the editor for the type stored by setDocType.
            IFReportViewer.EditDocument(sDocType);
        }

        private void ExportPEPPOL_onClick(object sender, EventArgs e)
        {
            IFReportViewer.ExportPEPPOL();
        }

        private void UploadPEPPOL_onClick(object sender, EventArgs e)
        {
            IFReportViewer.UploadPEPPOL();
        }

        private void mPeppol_onClick(object sender, EventArgs e)
        {
            IFReportViewer.UploadPEPPOL();
        }

        private void mC5_onClick(object sender, EventArgs e)
        {
            IFReportViewer.UploadC5();
        }

        private void mEmail_onClick(object sender, EventArgs e)
        {
            IFReportViewer.SendEmail();
        }

        public void hideLayoutButton()
        {
            ToolStrip toolStrip = (ToolStrip)Controls.Find("toolStrip1", true)[0];
            // Looks the toolbar up again and refreshes it so the change shows at once instead of
            // waiting for the next paint.
            LayoutButton = (ToolStripButton)toolStrip.Items[13];
            LayoutButton.Visible = false;
            toolStrip.Refresh();
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
        #endregion
    }
}
