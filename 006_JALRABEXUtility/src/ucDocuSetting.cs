/*
 * A one-row WinForms control for one document type, with a clickable title, a sample combo, a
 * template combo and two Open links. All real work goes to the IFucDocuSetting host given to
 * InitialiseControl. That call must come before any event fires, because every handler
 * dereferences IFSetting. Selection changes, title clicks and both Open links first raise
 * lblPreview_Click with the type, the sample value and the template string. Samples load lazily:
 * the sample list holds only Blank until the first drop-down.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using JALRABEX.BusinessLayer;

namespace JALRABEX.Utility
{
    public class ucDocuSetting : UserControl
    {
        public ucDocuSetting()
        {
            InitializeComponent();
        }

        private IFucDocuSetting IFSetting;
        public string sType;
        /// <summary>
        /// Set while the combos are refilled in cboSample_DropDown, so the SelectedIndexChanged
        /// handlers raise no previews for those changes.
        /// </summary>
        private bool isLoadingCbo = false;
        /// <summary>
        /// Decides whether the sample combo stays enabled once samples are loaded.
        /// </summary>
        private bool mHasSample;
        /// <summary>
        /// Makes the sample load in cboSample_DropDown run only once per control.
        /// </summary>
        private bool bComboLoaded = false;

        private Label lblType;
        private Label lblOpen;
        private ccComboBox cboSample;
        private ccComboBox cboTemplate;
        private Label lblOpen2;
        private IContainer components = null;

        public void InitialiseControl(IFucDocuSetting IFSetting, string sTitle, string sType, bool hasSample)
        {
            lblType.Text = sTitle;
            this.sType = sType;
            this.IFSetting = IFSetting;
            mHasSample = hasSample;
            // Blank (value 0) is the only sample until the first drop-down. IFSetting is assigned
            // above, before SelectedIndex fires the change handler.
            cboSample.Items.Add(new JALRABEXListItem(0, "Blank"));
            cboSample.SelectedIndex = 0;
            loadCboLayout();
        }

        public void Selection(bool bSelect)
        {
            if (bSelect)
                this.BackColor = CurrentAccess.SystemColor;
            else
                this.BackColor = Color.Transparent;
        }

        #region Events

        private void lblType_Click(object sender, EventArgs e)
        {
            IFSetting.lblPreview_Click(sType, JALRABEXCombobox.GetSelectedValue(cboSample), JALRABEXCombobox.GetSelectedValueString(cboTemplate), this);
        }

        private void cboSample_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (isLoadingCbo) return;
            IFSetting.lblPreview_Click(sType, JALRABEXCombobox.GetSelectedValue(cboSample), JALRABEXCombobox.GetSelectedValueString(cboTemplate), this);
        }

        private void cboTemplate_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (isLoadingCbo) return;
            IFSetting.lblPreview_Click(sType, JALRABEXCombobox.GetSelectedValue(cboSample), JALRABEXCombobox.GetSelectedValueString(cboTemplate), this);
        }

        private void lblOpen_Click(object sender, EventArgs e)
        {
            IFSetting.lblPreview_Click(sType, JALRABEXCombobox.GetSelectedValue(cboSample), JALRABEXCombobox.GetSelectedValueString(cboTemplate), this);
            // The preview is refreshed first, so the host sees the current selections before
            // opening.
            IFSetting.lblOpen_Click(sType, lblType.Text, JALRABEXCombobox.GetSelectedValueString(cboTemplate), this);
        }
        private void lblOpen2_Click(object sender, EventArgs e)
        {
            IFSetting.lblPreview_Click(sType, JALRABEXCombobox.GetSelectedValue(cboSample), JALRABEXCombobox.GetSelectedValueString(cboTemplate), this);
            IFSetting.lblOpen2_Click(sType, lblType.Text, JALRABEXCombobox.GetSelectedValueString(cboTemplate), this);
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Reloads the templates for the company and sType, keeping the earlier choice if it still
        /// exists and otherwise choosing the first item. It needs at least one template, because
        /// SelectedIndex = 0 throws on an empty list.
        /// </summary>
        public void loadCboLayout()
        {
            string sValue = JALRABEXCombobox.GetSelectedValueString(cboTemplate);
            JALRABEXReportTemplateWriter.loadCboLayout(cboTemplate,CurrentAccess.sCompanyCode, sType);
            if (sValue == "")
            {
                cboTemplate.SelectedIndex = 0;
            }
            else
            {
                JALRABEXCombobox.SetSelectedValue(cboTemplate, sValue);
                // SetSelectedValue leaves the index at -1 when the saved value is no longer
                // listed.
                if (cboTemplate.SelectedIndex == -1) cboTemplate.SelectedIndex = 0;
            }

        }
        /// <summary>
        /// Opens the host dialog once for each template, in list order. The values are copied out
        /// first, so changes to cboTemplate.Items during a dialog do not disturb the loop.
        /// </summary>
        public void OpenAndSaveAll()
        {
            List<string> sLayouts = new List<string>();
            foreach (JALRABEXListItemString template in cboTemplate.Items)
            {
                sLayouts.Add(template.Value);
            }

            foreach (string sLayout in sLayouts)
            {
                IFSetting.OpenDialog(sType, lblType.Text, sLayout,this);
            }
        }
        #endregion

        /// <summary>
        /// On the first drop-down only, this reloads the templates and appends the host's samples
        /// after Blank. A null result leaves just Blank. It then resets to Blank and sets Enabled
        /// from mHasSample. isLoadingCbo brackets the work so these index changes raise no
        /// previews.
        /// </summary>
        private void cboSample_DropDown(object sender, System.EventArgs e)
        {
            if (bComboLoaded) return;
            isLoadingCbo = true;
            loadCboLayout();
            JALRABEXListItem[] SampleItms = IFSetting.loadDocuSample(sType);
            if(SampleItms!=null) cboSample.Items.AddRange(SampleItms

            );
            cboSample.SelectedIndex = 0;
            cboSample.Enabled = mHasSample;
            bComboLoaded = true;
            isLoadingCbo = false;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout: sample combo at x=100, template combo at x=225, and the Open links stacked at
        /// x=414 on a 455×40 control.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblType = new Label();
            this.lblOpen = new Label();
            this.cboTemplate = new ccComboBox();
            this.cboSample = new ccComboBox();
            this.lblOpen2 = new Label();
            this.SuspendLayout();
            // 
            // lblType
            // 
            this.lblType.Cursor = Cursors.Hand;
            this.lblType.Font = new Font("Tahoma", 9.75F, FontStyle.Underline, GraphicsUnit.Point, ((byte)(0)));
            this.lblType.ForeColor = Color.Blue;
            this.lblType.Location = new Point(0, 0);
            this.lblType.Name = "lblType";
            this.lblType.Size = new Size(100, 40);
            this.lblType.TabIndex = 7;
            this.lblType.Text = "Type";
            this.lblType.TextAlign = ContentAlignment.MiddleLeft;
            this.lblType.Click += new EventHandler(this.lblType_Click);
            // 
            // lblOpen
            // 
            this.lblOpen.AutoSize = true;
            this.lblOpen.Cursor = Cursors.Hand;
            this.lblOpen.Font = new Font("Tahoma", 9.75F, FontStyle.Underline, GraphicsUnit.Point, ((byte)(0)));
            this.lblOpen.ForeColor = Color.Blue;
            this.lblOpen.Location = new Point(414, 0);
            this.lblOpen.Name = "lblOpen";
            this.lblOpen.Size = new Size(38, 16);
            this.lblOpen.TabIndex = 8;
            this.lblOpen.Text = "Open";
            this.lblOpen.Click += new EventHandler(this.lblOpen_Click);
            // 
            // cboTemplate
            // 
            this.cboTemplate.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboTemplate.DropDownWidth = 300;
            this.cboTemplate.Font = new Font("Tahoma", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.cboTemplate.FormattingEnabled = true;
            this.cboTemplate.Location = new Point(225, 8);
            this.cboTemplate.Margin = new Padding(3, 4, 3, 4);
            this.cboTemplate.Name = "cboTemplate";
            this.cboTemplate.Size = new Size(183, 24);
            this.cboTemplate.TabIndex = 11;
            this.cboTemplate.SelectedIndexChanged += new EventHandler(this.cboTemplate_SelectedIndexChanged);
            // 
            // cboSample
            // 
            this.cboSample.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboSample.DropDownWidth = 300;
            this.cboSample.Font = new Font("Tahoma", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.cboSample.FormattingEnabled = true;
            this.cboSample.Location = new Point(100, 8);
            this.cboSample.Margin = new Padding(3, 4, 3, 4);
            this.cboSample.Name = "cboSample";
            this.cboSample.Size = new Size(120, 24);
            this.cboSample.TabIndex = 3;
            this.cboSample.DropDown += new EventHandler(this.cboSample_DropDown);
            this.cboSample.SelectedIndexChanged += new EventHandler(this.cboSample_SelectedIndexChanged);
            // 
            // lblOpen2
            // 
            this.lblOpen2.AutoSize = true;
            this.lblOpen2.Cursor = Cursors.Hand;
            this.lblOpen2.Font = new Font("Tahoma", 9.75F, FontStyle.Underline, GraphicsUnit.Point, ((byte)(0)));
            this.lblOpen2.ForeColor = Color.Blue;
            this.lblOpen2.Location = new Point(414, 23);
            this.lblOpen2.Name = "lblOpen2";
            this.lblOpen2.Size = new Size(45, 16);
            this.lblOpen2.TabIndex = 12;
            this.lblOpen2.Text = "Open2";
            this.lblOpen2.Click += new EventHandler(this.lblOpen2_Click);
            // 
            // ucDocuSetting
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.Transparent;
            this.Controls.Add(this.lblOpen2);
            this.Controls.Add(this.cboTemplate);
            this.Controls.Add(this.lblOpen);
            this.Controls.Add(this.lblType);
            this.Controls.Add(this.cboSample);
            this.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.Name = "ucDocuSetting";
            this.Size = new Size(455, 40);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
