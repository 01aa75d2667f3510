/*
 * Collects a date range and a job for a work-in-progress report, then previews or prints it. On
 * load it fills the printout list from ReportList.xml entries with IsApply "1" and Type "MYP",
 * defaults the range to the current month, and then applies any preset WIPFormInfo values.
 * FormShow and ReportPrint both call LoadDataSet, which needs a chosen job and fetches the WIP
 * detail table for the range. FormShow hands that table to a preview child of the MDI parent.
 * ReportPrint turns the style options into report parameters and calls the print routine picked by
 * l_ReportCode.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Xml;
using System.Collections.Generic;
using Microsoft.Reporting.WinForms;

using JALRABEX.Utility;
 

namespace JALRABEX.WinApp.frmRpt 
{
    public class frmRptWIP_New : JALRABEX.WinApp.JALRABEXReportBase
    {
        /// <summary>
        /// Set to 0 in FormInit and to 1 once LoadDataSet passes its job check; ReportPrint shows
        /// "No Record" while it is 0.
        /// </summary>
        private int iSelect;
        private string sJob;
        private string sFormat;
        private DateTime dtFrom, dtTo, dtStart;

        private DataTable dtWIP;
        private DataSet dsRpt = new DataSet();
        /// <summary>
        /// Passed by ref on each job browse, so the table the browse leaves here is kept for the
        /// next one.
        /// </summary>
        private DataTable mJobTable = new DataTable("Job");

        public string l_ReportCode = string.Empty;
        private string mReportName = string.Empty;
        public string l_FormTitle = string.Empty;
        public string l_ReportTitle = string.Empty;
        public string l_TypeTitle = string.Empty;
        public string l_ReportOptionParameter = string.Empty;
        private XmlDocument mXmlDocument;

        private System.Windows.Forms.Label lblFrom;
        private JALRABEX.Utility.ccDateTimePicker dtpFrom;
        private System.Windows.Forms.Label lblTo;
        private JALRABEX.Utility.ccDateTimePicker dtpTo;
        private System.Windows.Forms.Label lblJob;
        private JALRABEX.Utility.ccComboBox cboPrint;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label7;
        private JALRABEX.Utility.ccTextBox txtJob;
        private JALRABEX.Utility.ccButton btnBJob;
        private JALRABEX.Utility.ReportControls.StyleOption ucStyleOption;
        private System.ComponentModel.IContainer components = null;

        private WIPFormInfo mWIPFormInfo;
        /// <summary>
        /// Must be set before the form loads; Form_Load applies it after FormInit, so its dates
        /// replace the month defaults.
        /// </summary>
        public WIPFormInfo WIPFormInfo
        {
            get { return mWIPFormInfo; }
            set { mWIPFormInfo = value; }
        }

        public string l_ReportName
        {
            get { return mReportName; }
            // Also forwards the name to ucStyleOption, which exists only once InitializeComponent
            // has run in the constructor.
            set
            {
                mReportName = value;
                this.ucStyleOption.ReportName = value;
            }
        }

        public frmRptWIP_New()
        {
            this.Size = new System.Drawing.Size(480, 707);

            this.HideRefresh();
            InitializeComponent();
        }

        void Form_Load(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;

            FormInit();

            // Runs after FormInit so preset values overwrite the defaults rather than the reverse.
            BindWIPFormInfoToControl();

            this.Cursor = Cursors.Default;
        }

        void FormInit()
        {
            

            this.cboPrint.Items.Add(new JALRABEXListItemString("", "[Select your report here]"));

            mXmlDocument = new XmlDocument();
            XmlReaderSettings xmlReaderSettings = new XmlReaderSettings();
            xmlReaderSettings.IgnoreComments = true;
            System.Xml.XmlReader xmlReader = System.Xml.XmlReader.Create(CurrentAccess.sBinPath + @"\XML\ReportList.xml", xmlReaderSettings);
            mXmlDocument.Load(xmlReader);

            // Takes the document's second top-level node as the report list, so something such as
            // an XML declaration must come before the root element.
            foreach (XmlNode xmlNode in mXmlDocument.ChildNodes[1].ChildNodes)
            {
                // Each non-comment entry must carry IsApply, and applied ones also need Type, Code
                // and Title; a missing attribute makes .Value throw NullReferenceException.
                if (xmlNode.NodeType != XmlNodeType.Comment && xmlNode.Attributes["IsApply"].Value.ToString() == "1")
                {
                    if (xmlNode.Attributes["Type"].Value == "MYP")
                    {
                        string xCode = xmlNode.Attributes["Code"].Value.ToString();

                        this.cboPrint.Items.Add(new JALRABEXListItemString(xCode, xmlNode.Attributes["Title"].Value.ToString()));
                    }
                }
            }

            this.cboPrint.refreshDropDownWidth();

            this.dtpFrom.Value = JALRABEXDate.MonthStart(DateTime.Now);
            this.dtpTo.Value = JALRABEXDate.MonthEnd(DateTime.Now);

            iSelect = 0;
            
            // Selects the placeholder entry added first, whose value is "".
            JALRABEXCombobox.SetSelectedValue(this.cboPrint, "");

            // Currency decimal format for the company, passed unchanged to both print routines.
            sFormat = JALRABEXUtility.getDecimalFormat(CurrentAccess.sCompanyCurrency, true);
        }
     
        protected override void FormShow()
        {
            if (!LoadDataSet()) return;

            OpenPreview();
        }

        void OpenPreview()
        {
            Boolean lOpenedPreview = false;

            // Needs MdiParent to be set; a form shown without one throws here.
            foreach (Form childForm in this.MdiParent.MdiChildren)
            {
                // A preview counts as this form's only when both its type and its caption match,
                // and every match is refreshed with the new table and job.
                if (childForm.GetType() == typeof(frmRptWIP_Preview) && childForm.Text == this.Text)
                {
                    // previus opened
                    ((frmRptWIP_Preview)childForm).PreviewDataTable = dtWIP;
                    ((frmRptWIP_Preview)childForm).WIPInfo = new WIPInformation(sJob);
                    ((frmRptWIP_Preview)childForm).RefreshPreview();
                    childForm.Activate();
                    lOpenedPreview = true;
                }
            }

            if (!lOpenedPreview)
            {
                // this form preview is not opened
                // open new instance
                frmRptWIP_Preview frmPreview = new frmRptWIP_Preview(dtWIP);
                frmPreview.StartPosition = FormStartPosition.Manual;
                frmPreview.Text = this.Text;
                frmPreview.MdiParent = MdiParent;
                frmPreview.WIPInfo = new WIPInformation(sJob);
                // Opens the new preview just to the right of this form, level with its top.
                frmPreview.Location = new System.Drawing.Point(this.Location.X + this.Width, this.Location.Y);
                frmPreview.Show();
            }
        }

        private bool LoadDataSet()
        {
            // Both the display text and the Tag are required; the Tag holds the job code and comes
            // from the browse or from WIPFormInfo.txtJobCodeValue.
            if (txtJob.Tag == null || string.IsNullOrEmpty(txtJob.Text))
            {
                JALRABEXMessageBox.Show("Missing Job Code");
                return false;
            }

            iSelect = 1;

            sJob = txtJob.Tag == null ? string.Empty : txtJob.Tag.ToString();

            dtFrom = dtpFrom.Value;
            dtTo = dtpTo.Value;
            dtStart = JALRABEXUtility.getCompanyStartAccPeriod(dtpFrom.Value);

            // dtFrom, dtTo, dtStart and sJob are kept in fields because ReportPrint passes the
            // same values to the print routines.
            dtWIP = CommonClass.CCWIP.getWIPDetailDT(dtFrom, dtTo, dtStart, sJob);
            return true;
        }

        protected override void ReportPrint()
        {
            // Read before LoadDataSet; a null string becomes empty so that no parameters are
            // built.
            l_ReportOptionParameter = this.ucStyleOption.ReportOptionParameterString;

            if (l_ReportOptionParameter == null) l_ReportOptionParameter = string.Empty;

            if (!LoadDataSet()) return;

            if (iSelect == 0)
            {
                JALRABEXMessageBox.Show("No Record", this.Text);

                return;
            }

            List<ReportParameter> parameters = new List<ReportParameter>();

            if (l_ReportOptionParameter != string.Empty)
            {
                // The string alternates names and values, e.g. "Title|Summary|ShowTotal|1" gives
                // Title=Summary and ShowTotal=1, each added as a hidden parameter; an odd count
                // makes the last name index past the array and throw.
                string[] optStr = l_ReportOptionParameter.Split('|');
                for (int i = 0; i < optStr.Length; i = i + 2)
                {
                    parameters.Add(new ReportParameter(optStr[i], optStr[i + 1], false));
                }
            }

            // Only these two report codes print; any other code returns without output.
            if (l_ReportCode == "MYP_S0001") CommonClass.CCWIP.printEstimated(l_ReportName, l_FormTitle, parameters, l_ReportTitle, l_TypeTitle, dtFrom, dtTo, dtStart, sJob, sFormat);
            else if (l_ReportCode == "MYP_S0101") CommonClass.CCWIP.printPayment(l_ReportName, l_FormTitle, parameters, l_ReportTitle, l_TypeTitle, dsRpt, dtFrom, dtTo, dtStart, sJob, dtWIP, sFormat);
        }

        // Browsing Functions
        private void btnBJob_Click(object sender, EventArgs e)
        {
            // Fills txtJob from the "Job" list; LoadDataSet later reads the job code from
            // txtJob.Tag.
            CommonUtility.ShowCommonListBrowse(txtJob, "Job", ref mJobTable);
        }


        private void BindWIPFormInfoToControl() 
        {
            // With no preset the controls keep the values FormInit gave them.
            if (mWIPFormInfo != null)
            {
                dtpFrom.Value = mWIPFormInfo.dtpFromValue;
                dtpTo.Value = mWIPFormInfo.dtpToValue;
                txtJob.Text = mWIPFormInfo.txtJobValue;
                txtJob.Tag = mWIPFormInfo.txtJobCodeValue;
            }
        }

        #region Windows Form Designer generated code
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

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmRptWIP_New));
            this.lblFrom = new System.Windows.Forms.Label();
            this.dtpFrom = new JALRABEX.Utility.ccDateTimePicker();
            this.lblTo = new System.Windows.Forms.Label();
            this.dtpTo = new JALRABEX.Utility.ccDateTimePicker();
            this.lblJob = new System.Windows.Forms.Label();
            this.cboPrint = new JALRABEX.Utility.ccComboBox();
            this.panel3 = new System.Windows.Forms.Panel();
            this.label9 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.txtJob = new JALRABEX.Utility.ccTextBox();
            this.btnBJob = new JALRABEX.Utility.ccButton();
            this.ucStyleOption = new JALRABEX.Utility.ReportControls.StyleOption();
            this.tpgPreview.SuspendLayout();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // tpgDetail
            // 
            
            this.tpgDetail.Location = new System.Drawing.Point(4, 28);
            
            
            
            this.tpgDetail.Size = new System.Drawing.Size(984, 715);
            // 
            // tpgPreview
            // 
            
            this.tpgPreview.Controls.Add(this.ucStyleOption);
            this.tpgPreview.Controls.Add(this.btnBJob);
            this.tpgPreview.Controls.Add(this.txtJob);
            this.tpgPreview.Controls.Add(this.panel3);
            this.tpgPreview.Controls.Add(this.lblFrom);
            this.tpgPreview.Controls.Add(this.dtpFrom);
            this.tpgPreview.Controls.Add(this.lblTo);
            this.tpgPreview.Controls.Add(this.dtpTo);

            this.tpgPreview.Controls.Add(this.lblJob);

            this.tpgPreview.Controls.SetChildIndex(this.lblJob, 0);

            this.tpgPreview.Controls.SetChildIndex(this.dtpTo, 0);
            this.tpgPreview.Controls.SetChildIndex(this.lblTo, 0);
            this.tpgPreview.Controls.SetChildIndex(this.dtpFrom, 0);
            this.tpgPreview.Controls.SetChildIndex(this.lblFrom, 0);
            this.tpgPreview.Controls.SetChildIndex(this.panel3, 0);
            this.tpgPreview.Controls.SetChildIndex(this.txtJob, 0);
            this.tpgPreview.Controls.SetChildIndex(this.btnBJob, 0);
            this.tpgPreview.Controls.SetChildIndex(this.ucStyleOption, 0);
            // 
            // lblFrom
            // 
            this.lblFrom.AutoSize = true;
            this.lblFrom.BackColor = System.Drawing.Color.Transparent;
            this.lblFrom.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFrom.Location = new System.Drawing.Point(12, 10);
            this.lblFrom.Name = "lblFrom";
            this.lblFrom.Size = new System.Drawing.Size(38, 16);
            this.lblFrom.TabIndex = 1035;
            this.lblFrom.Text = "From";
            // 
            // dtpFrom
            // 
            this.dtpFrom.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtpFrom.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpFrom.Location = new System.Drawing.Point(56, 7);
            this.dtpFrom.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.dtpFrom.Name = "dtpFrom";
            this.dtpFrom.Size = new System.Drawing.Size(174, 23);
            this.dtpFrom.TabIndex = 1022;
            this.dtpFrom.Value = new System.DateTime(2000, 1, 1, 0, 0, 0, 0);
            // 
            // lblTo
            // 
            this.lblTo.AutoSize = true;
            this.lblTo.BackColor = System.Drawing.Color.Transparent;
            this.lblTo.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTo.Location = new System.Drawing.Point(253, 10);
            this.lblTo.Name = "lblTo";
            this.lblTo.Size = new System.Drawing.Size(23, 16);
            this.lblTo.TabIndex = 1034;
            this.lblTo.Text = "To";
            // 
            // dtpTo
            // 
            this.dtpTo.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtpTo.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpTo.Location = new System.Drawing.Point(282, 8);
            this.dtpTo.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.dtpTo.Name = "dtpTo";
            this.dtpTo.Size = new System.Drawing.Size(174, 23);
            this.dtpTo.TabIndex = 1023;
            this.dtpTo.Value = new System.DateTime(2000, 1, 1, 0, 0, 0, 0);
            // 
            // lblJob
            // 
            this.lblJob.AutoSize = true;
            this.lblJob.BackColor = System.Drawing.Color.Transparent;
            this.lblJob.Location = new System.Drawing.Point(23, 54);
            this.lblJob.Name = "lblJob";
            this.lblJob.Size = new System.Drawing.Size(27, 16);
            this.lblJob.TabIndex = 1033;
            this.lblJob.Text = "Job";
            // 
            // cboPrint
            // 
            this.cboPrint.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboPrint.DropDownWidth = 300;
            this.cboPrint.FormattingEnabled = true;
            this.cboPrint.Location = new System.Drawing.Point(100, 25);
            this.cboPrint.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cboPrint.Name = "cboPrint";
            this.cboPrint.Size = new System.Drawing.Size(240, 24);
            this.cboPrint.TabIndex = 1038;
            // 
            // panel3
            // 
            this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel3.Controls.Add(this.label9);
            this.panel3.Controls.Add(this.label7);
            this.panel3.Controls.Add(this.cboPrint);
            this.panel3.Location = new System.Drawing.Point(36, 248);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(400, 85);
            this.panel3.TabIndex = 1041;
            this.panel3.Visible = false;
            // 
            // label9
            // 
            this.label9.BackColor = System.Drawing.Color.Transparent;
            this.label9.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label9.Location = new System.Drawing.Point(5, 0);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(200, 23);
            this.label9.TabIndex = 0;
            this.label9.Text = "Printout Options";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label7
            // 
            this.label7.BackColor = System.Drawing.Color.Transparent;
            this.label7.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.Location = new System.Drawing.Point(5, 25);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(90, 23);
            this.label7.TabIndex = 1;
            this.label7.Text = "Printout :";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtJob
            // 
            this.txtJob.Location = new System.Drawing.Point(56, 51);
            this.txtJob.Name = "txtJob";
            this.txtJob.ReadOnly = true;
            this.txtJob.Size = new System.Drawing.Size(363, 23);
            this.txtJob.TabIndex = 1042;
            this.txtJob.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Normal;
            // 
            // btnBJob
            // 
            this.btnBJob.ImageDisabled = "";
            this.btnBJob.ImageMouseEnter = "";
            this.btnBJob.ImageMouseLeave = "";
            this.btnBJob.Location = new System.Drawing.Point(425, 51);
            this.btnBJob.Name = "btnBJob";
            this.btnBJob.Size = new System.Drawing.Size(31, 23);
            this.btnBJob.TabIndex = 1043;
            this.btnBJob.Text = "...";
            this.btnBJob.UseVisualStyleBackColor = true;
            this.btnBJob.Click += new System.EventHandler(this.btnBJob_Click);
            // 
            // ucStyleOption
            // 
            this.ucStyleOption.Location = new System.Drawing.Point(36, 91);
            this.ucStyleOption.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ucStyleOption.MaximumSize = new System.Drawing.Size(416, 150);
            this.ucStyleOption.MinimumSize = new System.Drawing.Size(416, 150);
            this.ucStyleOption.Name = "ucStyleOption";
            this.ucStyleOption.ReportOptionParameterString = null;
            this.ucStyleOption.ReportOptionPath = null;
            this.ucStyleOption.Size = new System.Drawing.Size(416, 150);
            this.ucStyleOption.TabIndex = 1044;

            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(464, 668);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.Name = "frmRptWIP_New";
            this.Text = "Multi-Year Project Management";
            this.Load += new System.EventHandler(this.Form_Load);
            this.tpgPreview.ResumeLayout(false);
            this.tpgPreview.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }

    /// <summary>
    /// Preset values for the criteria form; txtJobValue becomes the visible job text and
    /// txtJobCodeValue the Tag that LoadDataSet uses as the job code.
    /// </summary>
    public class WIPFormInfo
    {
        public DateTime dtpFromValue { get; set; }
        public DateTime dtpToValue { get; set; }
        public string txtJobValue { get; set; }
        public string txtJobCodeValue { get; set; }
    }
}
