using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

using JALRABEX.Utility;

namespace JALRABEX.Utility
{
    public class ccForm : Form
    {
        private string sDisplayString;
        public ToolTip toolTip;

        // Required designer variable.
        private System.ComponentModel.IContainer components = null;

        public ccForm()
        {
            // This call is required by the Windows Form Designer.
            InitializeComponent();
            // Every form derived from this takes the colour from the current access settings.
            BackColor = CurrentAccess.SystemColor;
        }

        private void ccForm_Load(object sender, EventArgs e)
        {
        }

        protected override void OnPaint(PaintEventArgs pe)
        {
            // Call the OnPaint method of the base class.
            base.OnPaint(pe);
        }

        protected string DisplayString
        {
            get
            {
                return sDisplayString;
            }
            set
            {
                sDisplayString = value;
            }
        }

        /// <summary>
        /// Runs on Shown, after child controls exist, so the whole control tree is set up once;
        /// skipped in the designer.
        /// </summary>
        private void ccForm_Shown(object sender, EventArgs e)
        {
            if (DesignMode) return;

            ShowIcon = false;

            UpdateControlBehavior(this);
        }

        private void UpdateControlBehavior(Control control)
        {
            if (control is ccDataGridView)
            {
                ccDataGridView grd = (ccDataGridView)control;
                // The grid named grdList is skipped and keeps its designer layout.
                if(grd.Name != "grdList")
                    grd.InitialiseGrid(Name);
            }
            else if (control is ccTextBox || control is ComboBox)
            {
                // An empty menu replaces the default one on text and combo boxes; an existing menu
                // is kept.
                if(control.ContextMenuStrip == null)
                    control.ContextMenuStrip = new ContextMenuStrip();
            }
            else if (control is ccDateTimePicker) //set to custom but occasional change to date/ datetime, fail on FormatString
            {
                ccDateTimePicker dtp = (ccDateTimePicker)control;
                // Format is forced back to Custom on each show and a date format filled in when
                // none is set.
                if (dtp.Format != DateTimePickerFormat.Custom) //Windows XP change the format back to LongDate
                    dtp.Format = DateTimePickerFormat.Custom; //always execute, else Data will lost
                if(dtp.CustomFormat == "" || dtp.CustomFormat == null)
                    dtp.CustomFormat = CurrentAccess.sDateFormat;
            }
            else
            {
                // Only containers are recursed into; grids, text boxes, combo boxes and date
                // pickers are leaves here.
                if (control is ccTabControl)
                {
                    ccTabControl tc = (ccTabControl)control;
                    tc.InitialiseTab();
                }

                foreach (Control c in control.Controls)
                    UpdateControlBehavior(c);
            }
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
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.SuspendLayout();
            // 
            // ccForm
            // 
            this.ClientSize = new System.Drawing.Size(284, 262);
            this.Name = "ccForm";
            this.Load += new System.EventHandler(this.ccForm_Load);
            this.Shown += new System.EventHandler(this.ccForm_Shown);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
