using System;
using System.Diagnostics;
using System.Windows.Forms;


using System.Data;
namespace JALRABEX.WinApp.frmRpt
{
    public class frmRptGST_MY2_New : JALRABEX.WinApp.JALRABEXReportBase
    {
        public JALRABEX.WinApp.frmRpt.GSTFormInfo GSTFormInfo
        {
            get
            {
                return mGSTFormInfo;
            }

            set
            {
                mGSTFormInfo = value;
            }
        }

        public string l_ReportName
        {
            get
            {
                return mReportName;
            }

            set
            {
                mReportName = value;
                ucStyleOption.ReportName = value;
            }
        }
        public string l_ReportCode = string.Empty;
        string mReportName = string.Empty;
        public string l_FormTitle = string.Empty;
        public string l_ReportTitle = string.Empty;
        public string l_TypeTitle = string.Empty;
        public string l_ReportOptionParameter = string.Empty;
        bool isTrial;
        string sDate;
        DateTime dtFrom;
        DateTime dtTo;
        int iSelect = 0;
        System.Xml.XmlDocument mXmlDocument;
        DataTable dtCurrent;
        DataTable dtPrevious;

        private JALRABEX.WinApp.frmRpt.GSTFormInfo mGSTFormInfo;

        Label lblRange;
        JALRABEX.Utility.ccComboBox cboRange;
        Label lblFrom;
        JALRABEX.Utility.ccDateTimePicker dtpFrom;
        Label lblTo;
        JALRABEX.Utility.ccDateTimePicker dtpTo;
        Button btnCommit;
        JALRABEX.Utility.ccComboBox cboPrint;
        Button btnAnalysis;
        Button btnRecommit;
        Label label8;
        Label label9;
        JALRABEX.Utility.ReportControls.StyleOption ucStyleOption;
        public frmRptGST_MY2_New()
        {
            this.Size = new System.Drawing.Size(505, 707); HideRefresh();
            InitializeComponent();
        }

        private void Form_Load(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            FormInit();
            Cursor = Cursors.Default;
        }
        
        private void FormInit()
        {
            cboPrint.Items.Add(new Utility.JALRABEXListItemString("", "[Select your report here]"));
            mXmlDocument = new System.Xml.XmlDocument();
            System.Xml.XmlReaderSettings xmlReaderSettings = new System.Xml.XmlReaderSettings();
            xmlReaderSettings.IgnoreComments = true;
            System.Xml.XmlReader objXmlReader = System.Xml.XmlReader.Create(Utility.CurrentAccess.sBinPath + @"\XML\ReportList.xml", xmlReaderSettings);
            mXmlDocument.Load(objXmlReader);

            foreach (System.Xml.XmlNode node in mXmlDocument.ChildNodes[1].ChildNodes)
            {
                if (node.NodeType != System.Xml.XmlNodeType.Comment)
                {
                    if (node.Attributes["IsApply"].Value.ToString() == "1" && node.Attributes["Type"].Value == "GSTM")
                    {
                        string temp = node.Attributes["Code"].Value.ToString();
                        cboPrint.Items.Add(new Utility.JALRABEXListItemString(temp, node.Attributes["Title"].Value.ToString()));
                    }
                }
            }
            cboPrint.refreshDropDownWidth();

            dtpFrom.Value = Utility.JALRABEXDate.MonthStart(DateTime.Now.AddMonths(-3));
            dtpTo.Value = Utility.JALRABEXDate.MonthEnd(DateTime.Now.AddMonths(-1));
            btnCommit.Enabled = false;
            btnCommit.Text = "";
            btnAnalysis.Enabled = false;
            btnRecommit.Enabled = false;
            iSelect = 0;

            LoadcboRange();
            JALRABEX.Utility.JALRABEXCombobox.SetSelectedValue(cboPrint, "");
        }

        private void FormNew()
        {
            btnCommit.Enabled = false;
            btnCommit.Text = "";
            btnAnalysis.Enabled = false;
            btnRecommit.Enabled = false;
            iSelect = 0;
        }
        protected override void FormShow()
        {
            LoadDataSet();
            OpenPreview();
        }
        private void LoadDataSet()
        {
            iSelect = 1;
            isTrial = (cboRange.Text == "Trial Generation");
            sDate = cboRange.Text;
            if (isTrial)
            {
                dtFrom = dtpFrom.Value;
                dtTo = dtpTo.Value;
            }
            else
            {
                string[] range = sDate.Split('-');
                dtFrom = JALRABEX.Utility.JALRABEXConvert.ToDateTime(range[0]);
                dtTo = JALRABEX.Utility.JALRABEXConvert.ToDateTime(range[1]);
            }
            btnCommit.Enabled = true;
            if (isTrial)
            {
                btnCommit.Text = "Commit" + Environment.NewLine + "GST-03 Total";
                btnAnalysis.Enabled = false;
                btnRecommit.Enabled = false;
            }
            else
            {
                btnCommit.Text = "Uncommit" + Environment.NewLine + "GST-03 Total";
                btnAnalysis.Enabled = true;
                btnRecommit.Enabled = true;
            }

            DataTable dtCurrentPrevious = JALRABEX.WinApp.CommonClass.CCGST.getGstDetailDT(isTrial, sDate, dtFrom, dtTo);
            DataView view;

            view = new DataView(dtCurrentPrevious);
            view.RowFilter = "isCurrent = 1";
            dtCurrent = view.ToTable();

            view = new DataView(dtCurrentPrevious);
            view.RowFilter = "isCurrent = 0";
            dtPrevious = view.ToTable();
        }
        private void OpenPreview()
        {
            bool bFound = false;
            foreach (Form frmX in this.MdiParent.MdiChildren)
            {
                if (frmX.GetType() == typeof(frmRptGST_Preview) & frmX.Text == this.Text)
                {
                    ((frmRptGST_Preview)frmX).CurrentPreviewTable = dtCurrent;
                    ((frmRptGST_Preview)frmX).PreviousPreviewTable = dtPrevious;
                    ((frmRptGST_Preview)frmX).GSTInfo = new JALRABEX.WinApp.frmRpt.GSTInformation(isTrial); ;
                    ((frmRptGST_Preview)frmX).RefreshPreview();
                    frmX.Activate();
                    bFound = true;
                }
            }
            if (!bFound)
            {
                var preview = new frmRptGST_Preview(dtCurrent, dtPrevious);
                preview.StartPosition = FormStartPosition.Manual;
                preview.Text = Text;
                preview.MdiParent = MdiParent;
                preview.GSTInfo = new JALRABEX.WinApp.frmRpt.GSTInformation(isTrial);
                preview.Location = new System.Drawing.Point(Location.X + Width, Location.Y);
                preview.Show();
            }
        }
        protected override void ReportPrint()
        {
            l_ReportOptionParameter = ucStyleOption.ReportOptionParameterString;
            if (l_ReportOptionParameter == null) l_ReportOptionParameter = string.Empty;
            LoadDataSet();
            if (iSelect == 0)
                JALRABEX.Utility.JALRABEXMessageBox.Show("No Record", this.Text);
            else
                JALRABEX.WinApp.CommonClass.CCGST.PrintReport(l_ReportOptionParameter, l_ReportCode, l_ReportName, l_FormTitle, l_ReportTitle, l_TypeTitle, dtFrom, dtTo, isTrial, sDate);
        }

        private void btnCommit_Click(object sender, EventArgs e)
        {
            if (isTrial)
            {
                if (!JALRABEX.Utility.JALRABEXMessageBox.MsgboxYesNo("Confirm COMMIT?", "GST Data Commit")) return;
            }
            else
            {
                if (!JALRABEX.Utility.JALRABEXMessageBox.MsgboxYesNo("Confirm UNCOMMIT?", "GST Data Uncommit")) return;
                if (!JALRABEX.Utility.JALRABEXUtility.verifyPassword("UncommitPassword")) return;
            }

            JALRABEX.WinApp.CommonClass.CCGST.updateF5Date(JALRABEX.Utility.JALRABEXDate.DateToDBString(dtFrom, true), JALRABEX.Utility.JALRABEXDate.DateToDBString(dtTo, false), isTrial, sDate);
            if (!isTrial) JALRABEX.Utility.JALRABEXCombobox.NullValue(cboRange);
            UpdateGstPeriod();
            LoadcboRange();
            FormNew();
        }

        private static string SqlText(object value)
        {
            return Convert.ToString(value).Replace("'", "''");
        }

        private void UpdateGstPeriod()
        {
            if (isTrial)
            {
                string gstDate = dtFrom.ToString("yyyy.MM.dd") + " - " + dtTo.ToString("yyyy.MM.dd");
                JALRABEX.Utility.JALRABEXUtility.executeSqlQuery("INSERT INTO jalrabexGstPeriod (sCompanyCode, sF5Date) VALUES('" + SqlText(JALRABEX.Utility.CurrentAccess.sCompanyCode) + "', '" + SqlText(gstDate) + "')");
            }
            else
                JALRABEX.Utility.JALRABEXUtility.executeSqlQuery("DELETE FROM jalrabexGstPeriod WHERE sCompanyCode = '" + SqlText(JALRABEX.Utility.CurrentAccess.sCompanyCode) + "' AND sF5Date = '" + SqlText(sDate) + "'");
        }

        private void btnRecommit_Click(object sender, EventArgs e)
        {
            JALRABEX.WinApp.CommonClass.CCGST.updateF5Date(JALRABEX.Utility.JALRABEXDate.DateToDBString(dtFrom, true), JALRABEX.Utility.JALRABEXDate.DateToDBString(dtTo, false), sDate);
            FormShow();
        }

        private void btnAnalysis_Click(object sender, EventArgs e)
        {
            frmAnalysis analysis = new frmAnalysis(sDate);
            analysis.ShowDialog();
        }

        private void cboRange_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cboRange.Text == "Trial Generation")
            {
                dtpFrom.Enabled = true;
                dtpTo.Enabled = true;
            }
            else
            {
                dtpFrom.Enabled = false;
                dtpTo.Enabled = false;
            }
        }

        private void LoadcboRange()
        {
            cboRange.Items.Clear();
            cboRange.Items.Add("Trial Generation");
            string sql = "SELECT sF5Date FROM jalrabexGstPeriod WHERE sCompanyCode = '" + SqlText(JALRABEX.Utility.CurrentAccess.sCompanyCode) + "' ORDER BY sF5Date DESC";
            DataSet dsRange = JALRABEX.Utility.JALRABEXUtility.getDataSet(sql, false);
            foreach (DataRow row in dsRange.Tables[0].Rows)
            {
                cboRange.Items.Add(row["sF5Date"].ToString());
            }
            cboRange.SelectedIndex = 0;
        }

        private void BindGSTFormInfoToControl()
        {
            if (mGSTFormInfo != null)
            {
                cboRange.Text = mGSTFormInfo.cboRangeValue;
                this.dtpFrom.Value = mGSTFormInfo.dtpFromValue;
                this.dtpTo.Value = mGSTFormInfo.dtpToValue;
            }
        }

        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private System.ComponentModel.IContainer components = null;

        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmRptGST_MY_New));
            this.btnCommit = new System.Windows.Forms.Button();
            this.dtpTo = new JALRABEX.Utility.ccDateTimePicker();
            this.lblTo = new System.Windows.Forms.Label();
            this.dtpFrom = new JALRABEX.Utility.ccDateTimePicker();
            this.lblFrom = new System.Windows.Forms.Label();
            this.cboRange = new JALRABEX.Utility.ccComboBox();
            this.lblRange = new System.Windows.Forms.Label();
            this.cboPrint = new JALRABEX.Utility.ccComboBox();
            this.btnAnalysis = new System.Windows.Forms.Button();
            this.btnRecommit = new System.Windows.Forms.Button();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.ucStyleOption = new JALRABEX.Utility.ReportControls.StyleOption();
            this.tpgPreview.SuspendLayout();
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
            this.tpgPreview.Controls.Add(this.label9);
            this.tpgPreview.Controls.Add(this.label8);
            this.tpgPreview.Controls.Add(this.btnRecommit);
            this.tpgPreview.Controls.Add(this.btnAnalysis);
            this.tpgPreview.Controls.Add(this.cboPrint);
            this.tpgPreview.Controls.Add(this.lblRange);
            this.tpgPreview.Controls.Add(this.cboRange);
            this.tpgPreview.Controls.Add(this.lblFrom);
            this.tpgPreview.Controls.Add(this.dtpFrom);
            this.tpgPreview.Controls.Add(this.lblTo);
            this.tpgPreview.Controls.Add(this.dtpTo);
            this.tpgPreview.Controls.Add(this.btnCommit);
            this.tpgPreview.Controls.SetChildIndex(this.btnCommit, 0);
            this.tpgPreview.Controls.SetChildIndex(this.dtpTo, 0);
            this.tpgPreview.Controls.SetChildIndex(this.lblTo, 0);
            this.tpgPreview.Controls.SetChildIndex(this.dtpFrom, 0);
            this.tpgPreview.Controls.SetChildIndex(this.lblFrom, 0);
            this.tpgPreview.Controls.SetChildIndex(this.cboRange, 0);
            this.tpgPreview.Controls.SetChildIndex(this.lblRange, 0);
            this.tpgPreview.Controls.SetChildIndex(this.cboPrint, 0);
            this.tpgPreview.Controls.SetChildIndex(this.btnAnalysis, 0);
            this.tpgPreview.Controls.SetChildIndex(this.btnRecommit, 0);
            this.tpgPreview.Controls.SetChildIndex(this.label8, 0);
            this.tpgPreview.Controls.SetChildIndex(this.label9, 0);
            this.tpgPreview.Controls.SetChildIndex(this.ucStyleOption, 0);
            // 
            // btnCommit
            // 
            this.btnCommit.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCommit.Location = new System.Drawing.Point(14, 193);
            this.btnCommit.Name = "btnCommit";
            this.btnCommit.Size = new System.Drawing.Size(80, 80);
            this.btnCommit.TabIndex = 10;
            this.btnCommit.Text = "Commit" + Environment.NewLine + "GST-03 Total";
            this.btnCommit.UseVisualStyleBackColor = true;
            this.btnCommit.Click += new System.EventHandler(this.btnCommit_Click);
            // 
            // dtpTo
            // 
            this.dtpTo.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtpTo.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpTo.Location = new System.Drawing.Point(305, 49);
            this.dtpTo.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.dtpTo.Name = "dtpTo";
            this.dtpTo.Size = new System.Drawing.Size(174, 23);
            this.dtpTo.TabIndex = 3;
            this.dtpTo.Value = new System.DateTime(2000, 1, 1, 0, 0, 0, 0);
            // 
            // lblTo
            // 
            this.lblTo.AutoSize = true;
            this.lblTo.BackColor = System.Drawing.Color.Transparent;
            this.lblTo.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTo.Location = new System.Drawing.Point(276, 54);
            this.lblTo.Name = "lblTo";
            this.lblTo.Size = new System.Drawing.Size(23, 16);
            this.lblTo.TabIndex = 1014;
            this.lblTo.Text = "To";
            // 
            // dtpFrom
            // 
            this.dtpFrom.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtpFrom.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpFrom.Location = new System.Drawing.Point(91, 49);
            this.dtpFrom.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.dtpFrom.Name = "dtpFrom";
            this.dtpFrom.Size = new System.Drawing.Size(174, 23);
            this.dtpFrom.TabIndex = 2;
            this.dtpFrom.Value = new System.DateTime(2000, 1, 1, 0, 0, 0, 0);
            // 
            // lblFrom
            // 
            this.lblFrom.AutoSize = true;
            this.lblFrom.BackColor = System.Drawing.Color.Transparent;
            this.lblFrom.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFrom.Location = new System.Drawing.Point(47, 54);
            this.lblFrom.Name = "lblFrom";
            this.lblFrom.Size = new System.Drawing.Size(38, 16);
            this.lblFrom.TabIndex = 1016;
            this.lblFrom.Text = "From";
            // 
            // cboRange
            // 
            this.cboRange.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboRange.FormattingEnabled = true;
            this.cboRange.Location = new System.Drawing.Point(91, 6);
            this.cboRange.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cboRange.Name = "cboRange";
            this.cboRange.Size = new System.Drawing.Size(179, 24);
            this.cboRange.TabIndex = 0;
            this.cboRange.SelectedIndexChanged += new System.EventHandler(this.cboRange_SelectedIndexChanged);
            // 
            // lblRange
            // 
            this.lblRange.AutoSize = true;
            this.lblRange.BackColor = System.Drawing.Color.Transparent;
            this.lblRange.Location = new System.Drawing.Point(11, 9);
            this.lblRange.Name = "lblRange";
            this.lblRange.Size = new System.Drawing.Size(74, 16);
            this.lblRange.TabIndex = 1019;
            this.lblRange.Text = "Date Range";
            // 
            // cboPrint
            // 
            this.cboPrint.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboPrint.DropDownWidth = 360;
            this.cboPrint.FormattingEnabled = true;
            this.cboPrint.Location = new System.Drawing.Point(91, 91);
            this.cboPrint.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cboPrint.Name = "cboPrint";
            this.cboPrint.Size = new System.Drawing.Size(258, 24);
            this.cboPrint.TabIndex = 1026;
            this.cboPrint.Visible = false;
            // 
            // btnAnalysis
            // 
            this.btnAnalysis.Location = new System.Drawing.Point(401, 193);
            this.btnAnalysis.Name = "btnAnalysis";
            this.btnAnalysis.Size = new System.Drawing.Size(80, 80);
            this.btnAnalysis.TabIndex = 1027;
            this.btnAnalysis.Text = "GST-03 Change Analysis";
            this.btnAnalysis.UseVisualStyleBackColor = true;
            this.btnAnalysis.Click += new System.EventHandler(this.btnAnalysis_Click);
            // 
            // btnRecommit
            // 
            this.btnRecommit.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnRecommit.Location = new System.Drawing.Point(114, 193);
            this.btnRecommit.Name = "btnRecommit";
            this.btnRecommit.Size = new System.Drawing.Size(80, 80);
            this.btnRecommit.TabIndex = 1028;
            this.btnRecommit.Text = "Update" + Environment.NewLine + "GAF";
            this.btnRecommit.UseVisualStyleBackColor = true;
            this.btnRecommit.Click += new System.EventHandler(this.btnRecommit_Click);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.BackColor = System.Drawing.Color.Transparent;
            this.label8.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.Location = new System.Drawing.Point(11, 117);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(275, 64);
            this.label8.TabIndex = 1031;
            this.label8.Text = "Note:" + Environment.NewLine + "Update GAF will NOT affect" + Environment.NewLine + "Committed GST-03 Total Amount." + Environment.NewLine +
                "It will only update reference details in GAF file.";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.BackColor = System.Drawing.Color.Transparent;
            this.label9.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label9.Location = new System.Drawing.Point(24, 94);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(61, 16);
            this.label9.TabIndex = 1032;
            this.label9.Text = "Printout :";
            this.label9.Visible = false;
            // 
            // ucStyleOption
            // 
            this.ucStyleOption.Location = new System.Drawing.Point(14, 280);
            this.ucStyleOption.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ucStyleOption.MaximumSize = new System.Drawing.Size(416, 150);
            this.ucStyleOption.MinimumSize = new System.Drawing.Size(416, 150);
            this.ucStyleOption.Name = "ucStyleOption";
            this.ucStyleOption.ReportOptionParameterString = null;
            this.ucStyleOption.ReportOptionPath = null;
            this.ucStyleOption.Size = new System.Drawing.Size(416, 150);
            this.ucStyleOption.TabIndex = 1033;
            // 
            // frmRptGST_MY_New
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(489, 668);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.MaximizeBox = false;
            this.Name = "frmRptGST_MY_New";
            this.Text = "GST";
            this.Load += new System.EventHandler(Form_Load);
            this.tpgPreview.ResumeLayout(false);
            this.tpgPreview.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
