/*
 * A job registration screen built on the shared base form, which adds, edits, copies, deletes,
 * imports and prints job records by overriding the base form's hooks. Form_Load creates the
 * business object BOreg, and every override works through it. FormShow fills the controls from a
 * stored record or from a pending import row, and FormClear blanks them. FormValidate checks the
 * input, and FormMoveToDataClass copies it into BOreg. ItemInsert and ItemUpdate then write the
 * record while holding the database token, log it, stamp the table's last update and refresh the
 * cached job buffer.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;
using JALRABEX.Utility;

namespace JALRABEX.WinApp.frmUI
{
    public class frmJobReg : JALRABEX.WinApp.JALRABEXFormBase
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Only the controls are built here; BOreg stays null until Form_Load runs FormInit.
        /// </summary>
        public frmJobReg()
        {
            //This call is required by the Windows form designer
            InitializeComponent();

            //Add any constructor code after InitializeComponent call
        }

        //Form overrides dispose to clean up the component list
        protected override void Dispose(bool disposing)
        {
            // Managed components are disposed only when disposing is true, as the standard dispose
            // pattern requires; the base class disposes the rest.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        //Required by the Windows Form Designer
        private System.ComponentModel.IContainer components = null;
        //NOTE: The following procedure is required by the Windows Form Designer
        //It can be modified using the Windows Form Designer.  
        //Do not modify it using the code editor.
        private System.Windows.Forms.GroupBox grpEntry;
        private System.Windows.Forms.Label lblJobRemark;
        private ccTextBox txtRemark;
        private System.Windows.Forms.Label lblJobDescription;
        private ccTextBox txtDescription;
        private System.Windows.Forms.Label lblJobCode;
        private ccTextBox txtCode;
        private ccCheckBox chkCompleted;
        private System.Windows.Forms.Label lblJobAmount;
        private ccTextBox txtAmount;
        private System.Windows.Forms.Label lblJobEnd;
        private System.Windows.Forms.Label lblJobPerson;
        private ccTextBox txtPerson;
        private System.Windows.Forms.Label lblJobLocation;
        private ccTextBox txtLocation;
        private System.Windows.Forms.Label lblJobType;
        private ccTextBox txtType;
        private System.Windows.Forms.Label lblJobStart;
        private ccDateTimePicker dtpEnd;
        private ccDateTimePicker dtpStart;
        private ucAuditInfo ucAuditInfo;
        private System.Windows.Forms.Label lblJobCost;
        private ccTextBox txtCost;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private ccTextBox txtPercent;

        /// <summary>
        /// Controls are added to the inherited tpgDetail page between SuspendLayout and
        /// ResumeLayout. Tab order runs from txtCode (0) to chkCompleted (11). Amount, cost and
        /// percent use the Numeric text box type. The form's Load event is wired to Form_Load here.
        /// </summary>
        private void InitializeComponent()
        {
            this.grpEntry = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.txtPercent = new JALRABEX.Utility.ccTextBox();
            this.lblJobCost = new System.Windows.Forms.Label();
            this.txtCost = new JALRABEX.Utility.ccTextBox();
            this.dtpStart = new JALRABEX.Utility.ccDateTimePicker();
            this.dtpEnd = new JALRABEX.Utility.ccDateTimePicker();
            this.lblJobStart = new System.Windows.Forms.Label();
            this.lblJobPerson = new System.Windows.Forms.Label();
            this.txtPerson = new JALRABEX.Utility.ccTextBox();
            this.lblJobLocation = new System.Windows.Forms.Label();
            this.txtLocation = new JALRABEX.Utility.ccTextBox();
            this.lblJobType = new System.Windows.Forms.Label();
            this.txtType = new JALRABEX.Utility.ccTextBox();
            this.chkCompleted = new JALRABEX.Utility.ccCheckBox();
            this.lblJobAmount = new System.Windows.Forms.Label();
            this.txtAmount = new JALRABEX.Utility.ccTextBox();
            this.lblJobEnd = new System.Windows.Forms.Label();
            this.lblJobRemark = new System.Windows.Forms.Label();
            this.txtRemark = new JALRABEX.Utility.ccTextBox();
            this.lblJobDescription = new System.Windows.Forms.Label();
            this.txtDescription = new JALRABEX.Utility.ccTextBox();
            this.lblJobCode = new System.Windows.Forms.Label();
            this.txtCode = new JALRABEX.Utility.ccTextBox();
            this.ucAuditInfo = new JALRABEX.Utility.ucAuditInfo();
            this.tpgDetail.SuspendLayout();
            this.grpEntry.SuspendLayout();
            this.SuspendLayout();
            // 
            // tpgDetail
            // 
            this.tpgDetail.Controls.Add(this.ucAuditInfo);
            this.tpgDetail.Controls.Add(this.grpEntry);
            this.tpgDetail.Location = new System.Drawing.Point(4, 28);
            this.tpgDetail.Size = new System.Drawing.Size(984, 715);
            this.tpgDetail.Controls.SetChildIndex(this.grpEntry, 0);
            this.tpgDetail.Controls.SetChildIndex(this.ucAuditInfo, 0);
            // 
            // grpEntry
            // 
            this.grpEntry.Controls.Add(this.label2);
            this.grpEntry.Controls.Add(this.label1);
            this.grpEntry.Controls.Add(this.txtPercent);
            this.grpEntry.Controls.Add(this.lblJobCost);
            this.grpEntry.Controls.Add(this.txtCost);
            this.grpEntry.Controls.Add(this.dtpStart);
            this.grpEntry.Controls.Add(this.dtpEnd);
            this.grpEntry.Controls.Add(this.lblJobStart);
            this.grpEntry.Controls.Add(this.lblJobPerson);
            this.grpEntry.Controls.Add(this.txtPerson);
            this.grpEntry.Controls.Add(this.lblJobLocation);
            this.grpEntry.Controls.Add(this.txtLocation);
            this.grpEntry.Controls.Add(this.lblJobType);
            this.grpEntry.Controls.Add(this.txtType);
            this.grpEntry.Controls.Add(this.chkCompleted);
            this.grpEntry.Controls.Add(this.lblJobAmount);
            this.grpEntry.Controls.Add(this.txtAmount);
            this.grpEntry.Controls.Add(this.lblJobEnd);
            this.grpEntry.Controls.Add(this.lblJobRemark);
            this.grpEntry.Controls.Add(this.txtRemark);
            this.grpEntry.Controls.Add(this.lblJobDescription);
            this.grpEntry.Controls.Add(this.txtDescription);
            this.grpEntry.Controls.Add(this.lblJobCode);
            this.grpEntry.Controls.Add(this.txtCode);
            this.grpEntry.Location = new System.Drawing.Point(5, 5);
            this.grpEntry.Margin = new System.Windows.Forms.Padding(0);
            this.grpEntry.Name = "grpEntry";
            this.grpEntry.Padding = new System.Windows.Forms.Padding(0);
            this.grpEntry.Size = new System.Drawing.Size(410, 451);
            this.grpEntry.TabIndex = 0;
            this.grpEntry.TabStop = false;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(270, 370);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(20, 16);
            this.label2.TabIndex = 23;
            this.label2.Text = "%";
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(20, 370);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(120, 16);
            this.label1.TabIndex = 22;
            this.label1.Text = "Complete Percentage";
            // 
            // txtPercent
            // 
            this.txtPercent.Location = new System.Drawing.Point(140, 367);
            this.txtPercent.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtPercent.MaxLength = 20;
            this.txtPercent.Name = "txtPercent";
            this.txtPercent.Size = new System.Drawing.Size(124, 23);
            this.txtPercent.TabIndex = 10;
            this.txtPercent.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtPercent.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Numeric;
            // 
            // lblJobCost
            // 
            this.lblJobCost.Location = new System.Drawing.Point(20, 335);
            this.lblJobCost.Name = "lblJobCost";
            this.lblJobCost.Size = new System.Drawing.Size(120, 16);
            this.lblJobCost.TabIndex = 20;
            this.lblJobCost.Text = "Estimated Cost";
            // 
            // txtCost
            // 
            this.txtCost.Location = new System.Drawing.Point(140, 332);
            this.txtCost.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtCost.MaxLength = 20;
            this.txtCost.Name = "txtCost";
            this.txtCost.Size = new System.Drawing.Size(150, 23);
            this.txtCost.TabIndex = 9;
            this.txtCost.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtCost.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Numeric;
            // 
            // dtpStart
            // 
            this.dtpStart.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpStart.Location = new System.Drawing.Point(140, 225);
            this.dtpStart.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.dtpStart.Name = "dtpStart";
            this.dtpStart.Size = new System.Drawing.Size(150, 23);
            this.dtpStart.TabIndex = 6;
            this.dtpStart.Value = new System.DateTime(2000, 1, 1, 0, 0, 0, 0);
            // 
            // dtpEnd
            // 
            this.dtpEnd.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpEnd.Location = new System.Drawing.Point(140, 260);
            this.dtpEnd.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.dtpEnd.Name = "dtpEnd";
            this.dtpEnd.Size = new System.Drawing.Size(150, 23);
            this.dtpEnd.TabIndex = 7;
            this.dtpEnd.Value = new System.DateTime(2000, 1, 1, 0, 0, 0, 0);
            // 
            // lblJobStart
            // 
            this.lblJobStart.Location = new System.Drawing.Point(20, 230);
            this.lblJobStart.Name = "lblJobStart";
            this.lblJobStart.Size = new System.Drawing.Size(120, 16);
            this.lblJobStart.TabIndex = 16;
            this.lblJobStart.Text = "Date Start";
            // 
            // lblJobPerson
            // 
            this.lblJobPerson.Location = new System.Drawing.Point(20, 195);
            this.lblJobPerson.Name = "lblJobPerson";
            this.lblJobPerson.Size = new System.Drawing.Size(120, 16);
            this.lblJobPerson.TabIndex = 15;
            this.lblJobPerson.Text = "Person-in-Charge";
            // 
            // txtPerson
            // 
            this.txtPerson.Location = new System.Drawing.Point(140, 192);
            this.txtPerson.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtPerson.MaxLength = 100;
            this.txtPerson.Name = "txtPerson";
            this.txtPerson.Size = new System.Drawing.Size(250, 23);
            this.txtPerson.TabIndex = 5;
            this.txtPerson.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Normal;
            // 
            // lblJobLocation
            // 
            this.lblJobLocation.Location = new System.Drawing.Point(20, 160);
            this.lblJobLocation.Name = "lblJobLocation";
            this.lblJobLocation.Size = new System.Drawing.Size(120, 16);
            this.lblJobLocation.TabIndex = 14;
            this.lblJobLocation.Text = "Location";
            // 
            // txtLocation
            // 
            this.txtLocation.Location = new System.Drawing.Point(140, 157);
            this.txtLocation.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtLocation.MaxLength = 250;
            this.txtLocation.Name = "txtLocation";
            this.txtLocation.Size = new System.Drawing.Size(250, 23);
            this.txtLocation.TabIndex = 4;
            this.txtLocation.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Normal;
            // 
            // lblJobType
            // 
            this.lblJobType.Location = new System.Drawing.Point(20, 125);
            this.lblJobType.Name = "lblJobType";
            this.lblJobType.Size = new System.Drawing.Size(120, 16);
            this.lblJobType.TabIndex = 13;
            this.lblJobType.Text = "Type";
            // 
            // txtType
            // 
            this.txtType.AcceptsTab = true;
            this.txtType.Location = new System.Drawing.Point(140, 122);
            this.txtType.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtType.MaxLength = 50;
            this.txtType.Name = "txtType";
            this.txtType.Size = new System.Drawing.Size(250, 23);
            this.txtType.TabIndex = 3;
            this.txtType.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Normal;
            // 
            // chkCompleted
            // 
            this.chkCompleted.AutoSize = true;
            this.chkCompleted.Location = new System.Drawing.Point(140, 407);
            this.chkCompleted.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chkCompleted.Name = "chkCompleted";
            this.chkCompleted.Size = new System.Drawing.Size(88, 20);
            this.chkCompleted.TabIndex = 11;
            this.chkCompleted.Text = "Completed";
            this.chkCompleted.UseVisualStyleBackColor = true;
            // 
            // lblJobAmount
            // 
            this.lblJobAmount.Location = new System.Drawing.Point(20, 300);
            this.lblJobAmount.Name = "lblJobAmount";
            this.lblJobAmount.Size = new System.Drawing.Size(120, 16);
            this.lblJobAmount.TabIndex = 18;
            this.lblJobAmount.Text = "Contract Amount";
            // 
            // txtAmount
            // 
            this.txtAmount.Location = new System.Drawing.Point(140, 297);
            this.txtAmount.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtAmount.MaxLength = 20;
            this.txtAmount.Name = "txtAmount";
            this.txtAmount.Size = new System.Drawing.Size(150, 23);
            this.txtAmount.TabIndex = 8;
            this.txtAmount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtAmount.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Numeric;
            // 
            // lblJobEnd
            // 
            this.lblJobEnd.Location = new System.Drawing.Point(20, 265);
            this.lblJobEnd.Name = "lblJobEnd";
            this.lblJobEnd.Size = new System.Drawing.Size(120, 16);
            this.lblJobEnd.TabIndex = 17;
            this.lblJobEnd.Text = "Date End";
            // 
            // lblJobRemark
            // 
            this.lblJobRemark.Location = new System.Drawing.Point(20, 90);
            this.lblJobRemark.Name = "lblJobRemark";
            this.lblJobRemark.Size = new System.Drawing.Size(120, 16);
            this.lblJobRemark.TabIndex = 12;
            this.lblJobRemark.Text = "Remark";
            // 
            // txtRemark
            // 
            this.txtRemark.Location = new System.Drawing.Point(140, 87);
            this.txtRemark.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtRemark.MaxLength = 200;
            this.txtRemark.Name = "txtRemark";
            this.txtRemark.Size = new System.Drawing.Size(250, 23);
            this.txtRemark.TabIndex = 2;
            this.txtRemark.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Normal;
            // 
            // lblJobDescription
            // 
            this.lblJobDescription.Location = new System.Drawing.Point(20, 55);
            this.lblJobDescription.Name = "lblJobDescription";
            this.lblJobDescription.Size = new System.Drawing.Size(120, 16);
            this.lblJobDescription.TabIndex = 11;
            this.lblJobDescription.Text = "Description";
            // 
            // txtDescription
            // 
            this.txtDescription.Location = new System.Drawing.Point(140, 52);
            this.txtDescription.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtDescription.MaxLength = 200;
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.Size = new System.Drawing.Size(250, 23);
            this.txtDescription.TabIndex = 1;
            this.txtDescription.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Normal;
            // 
            // lblJobCode
            // 
            this.lblJobCode.Location = new System.Drawing.Point(20, 20);
            this.lblJobCode.Name = "lblJobCode";
            this.lblJobCode.Size = new System.Drawing.Size(120, 16);
            this.lblJobCode.TabIndex = 10;
            this.lblJobCode.Text = "Code";
            // 
            // txtCode
            // 
            this.txtCode.AcceptsTab = true;
            this.txtCode.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtCode.Location = new System.Drawing.Point(140, 17);
            this.txtCode.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtCode.MaxLength = 20;
            this.txtCode.Name = "txtCode";
            this.txtCode.Size = new System.Drawing.Size(150, 23);
            this.txtCode.TabIndex = 0;
            this.txtCode.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Code;
            // 
            // ucAuditInfo
            // 
            this.ucAuditInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ucAuditInfo.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ucAuditInfo.Location = new System.Drawing.Point(648, 6);
            this.ucAuditInfo.Name = "ucAuditInfo";
            this.ucAuditInfo.Size = new System.Drawing.Size(320, 100);
            this.ucAuditInfo.TabIndex = 1;
            // 
            // frmJobReg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(984, 662);
            this.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.Name = "frmJobReg";
            this.Text = "Job Registration";
            this.Load += new System.EventHandler(this.Form_Load);
            this.tpgDetail.ResumeLayout(false);
            this.grpEntry.ResumeLayout(false);
            this.grpEntry.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        #region Costumized Code
        /// <summary>
        /// The one business object for the current job: FormShow and ReportShow load it,
        /// FormMoveToDataClass fills it, ItemInsert and ItemUpdate write it, and
        /// ItemImportStatusUpdate reads its sJobCode.
        /// </summary>
        private JALRABEX.BusinessLayer.Job BOreg;

        /// <summary>
        /// FormInit runs first so that BOreg and the display strings exist before the base form is
        /// initialised.
        /// </summary>
        private void Form_Load(System.Object sender, System.EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            FormInit();
            InitialiseFormBase("SetupRegDescription", "rptJobReg", JALRABEXFormBase.FormReportTypeEnum.Normal, false, false, true, false, true, "");
            this.Cursor = Cursors.Default;
        }

        private void FormInit()
        {
            // The object is bound to the public connection held by CurrentAccess; ItemDelete puts
            // DisplayString into its confirmation prompt.
            BOreg = new JALRABEX.BusinessLayer.Job(CurrentAccess.cnPublic);
            DisplayString = "Job Registration";
            UpdateString = "Job";
        }

        /// <summary>
        /// The job table is wrapped in a subquery aliased "a" so that the WHERE clause from
        /// getSearchWhere can filter on the alias names Id, sCode and sDescription. The query
        /// becomes "SELECT Id, sCode, sDescription FROM (", the inner SELECT, ") a", the WHERE
        /// clause and "ORDER BY sCode", one per line, and the rows fill the list grid.
        /// </summary>
        protected override void LoadTransationGridList()
        {
            string sColumns = "";
            sColumns = "SELECT Id, sCode, sDescription FROM (";
            sColumns = sColumns + System.Environment.NewLine + "SELECT iJob_id AS Id, sJobCode AS sCode, sJobDescription AS sDescription FROM jalrabexJob";
            sColumns = sColumns + System.Environment.NewLine + ") a";
            sColumns = sColumns + System.Environment.NewLine + getSearchWhere("");
            sColumns = sColumns + System.Environment.NewLine + "ORDER BY sCode";
            DataTable dtsource = JALRABEXUtility.getDataTable(sColumns);
            FillGrdList(dtsource);
        }

        protected override void ReportShow()
        {
            base.ReportShow();
            // Nothing is loaded unless the base report step left a preview to show.
            if (!isReportPreview())
                return;
            // A CurrentId of 0 means no record is selected, so there is nothing to print.
            if (CurrentId == 0)
                return;
            BOreg.LoadByPK(CurrentId);
            LoadReportViewer(BOreg.DataSet, "rptJobReg_jalrabexJob");
        }

        /// <summary>
        /// Both dates reset to now, amount and cost to zero in the company currency format, and the
        /// percent to "0".
        /// </summary>
        protected override void FormClear()
        {
            txtCode.Text = "";
            txtDescription.Text = "";
            txtRemark.Text = "";
            txtType.Text = "";
            txtLocation.Text = "";
            txtPerson.Text = "";
            dtpStart.Value = JALRABEXDate.Now();
            dtpEnd.Value = JALRABEXDate.Now();
            txtAmount.Text = JALRABEXUtility.convertAmountToCurrencyFormat(CurrentAccess.sCompanyCurrency, 0);
            txtCost.Text = JALRABEXUtility.convertAmountToCurrencyFormat(CurrentAccess.sCompanyCurrency, 0);
            txtPercent.Text = "0";
            chkCompleted.Checked = false;
            ucAuditInfo.fillInfo("", "", "", "");
        }

        /// <summary>
        /// Normal loads the record at CurrentId. Log shows a not-implemented message and returns
        /// false. Import returns false when no pending row exists. Any other case, including an
        /// enum value that no case matches, returns true.
        /// </summary>
        protected override Boolean FormShow(FormShowTypeEnum FormShowType)
        {
            switch (FormShowType)
            {
                case FormShowTypeEnum.Normal:
                    BOreg.LoadByPK(CurrentId);
                    txtCode.Text = BOreg.sJobCode;
                    txtDescription.Text = BOreg.sJobDescription;
                    txtRemark.Text = BOreg.sJobRemark;
                    txtType.Text = BOreg.sJobType;
                    txtLocation.Text = BOreg.sJobLocation;
                    txtPerson.Text = BOreg.sJobPerson;
                    dtpStart.Text = BOreg.dtJobStart;
                    dtpEnd.Text = BOreg.dtJobEnd;
                    txtAmount.Text = JALRABEXUtility.convertAmountToCurrencyFormat(CurrentAccess.sCompanyCurrency, BOreg.nJobAmount);
                    txtCost.Text = JALRABEXUtility.convertAmountToCurrencyFormat(CurrentAccess.sCompanyCurrency, BOreg.nJobCost);
                    txtPercent.Text = BOreg.nJobPercent.ToString();
                    chkCompleted.Checked = BOreg.isJobComplete;
                    ucAuditInfo.fillInfo(BOreg.dtInsert_dt, BOreg.sInsert_id, BOreg.dtLastUpdate_dt, BOreg.sLastUpdate_id);
                    break;
                case FormShowTypeEnum.Log:
                    JALRABEXUtility.ShowMessage("NOT_IMPLEMENT", "");
                    return false;
                case FormShowTypeEnum.Import:
                    // Only the first row whose sImportStatus is '0' is shown. Prefixing each field
                    // with "" turns DBNull into an empty string. Dates go to the pickers as
                    // yyyy-MM-dd text. txtPercent is not set in this case.
                    string sqlstr = "SELECT * FROM jalrabexJob_Import WHERE sImportStatus = '0'";
                    DataTable dt = JALRABEXUtility.getDataTable(sqlstr);
                    if (dt.Rows.Count == 0)
                        return false;
                    DataRow dr = dt.Rows[0];
                    txtCode.Text = "" + dr["sJobCode"];
                    txtDescription.Text = "" + dr["sJobDescription"];
                    txtRemark.Text = "" + dr["sJobRemark"];
                    txtType.Text = "" + dr["sJobType"];
                    txtLocation.Text = "" + dr["sJobLocation"];
                    txtPerson.Text = "" + dr["sJobPerson"];
                    dtpStart.Text = JALRABEXConvert.ToDateTime(dr["dtJobStart"]).ToString("yyyy-MM-dd");
                    dtpEnd.Text = JALRABEXConvert.ToDateTime(dr["dtJobEnd"]).ToString("yyyy-MM-dd");
                    txtAmount.Text = JALRABEXUtility.convertAmountToCurrencyFormat(CurrentAccess.sCompanyCurrency, JALRABEXConvert.ToDecimal(dr["nJobAmount"]));
                    txtCost.Text = JALRABEXUtility.convertAmountToCurrencyFormat(CurrentAccess.sCompanyCurrency, JALRABEXConvert.ToDecimal(dr["nJobCost"]));
                    chkCompleted.Checked = JALRABEXConvert.ToBoolean(dr["isJobComplete"]);
                    ucAuditInfo.fillInfo("", "", "", "");
                    break;
            }
            return true;
        }

        /// <summary>
        /// Finds the job id by its code and moves to it through the id overload. When no job has
        /// that code, it returns true without moving.
        /// </summary>
        public override Boolean gotoRecord(string sCode)
        {
            JALRABEX.BusinessLayer.Job BOtran = new JALRABEX.BusinessLayer.Job(CurrentAccess.cnPublic);
            BOtran.sJobCode = sCode;
            BOtran.WhereFilter = JALRABEX.BusinessLayer.Job.WhereFilters.sJobCode;
            BOtran.Open(false);
            if (BOtran.Read())
                return gotoRecord(BOtran.iJob_id);
            else
                return true;
        }

        /// <summary>
        /// Only three checks run: the code must be filled, the amount must be numeric, and both
        /// dates must parse. ShowMessage's return value becomes the result.
        /// </summary>
        protected override Boolean FormValidate()
        {
            if (txtCode.Text == "")
                return JALRABEXUtility.ShowMessage("MANDATORY");
            if (!JALRABEXUtility.IsNumeric(txtAmount.Text))
                return JALRABEXUtility.ShowMessage("Numeric");
            if (!JALRABEXUtility.IsDateTime(dtpStart.Value.ToString()) || !JALRABEXUtility.IsDateTime(dtpEnd.Value.ToString()))
                return JALRABEXUtility.ShowMessage("Date");
            return true;
        }

        /// <summary>
        /// Insert stamps are set only while adding, so an edit keeps the original creator and time,
        /// while the last-update stamps are overwritten every time. The currency-formatted amount
        /// and cost text is turned back into decimals by JALRABEXConvert.ToDecimal.
        /// </summary>
        protected override void FormMoveToDataClass()
        {
            if (FormState == FormStateEnum.Adding)
            {
                BOreg.dtInsert_dt = JALRABEXDate.NowFormatted();
                BOreg.sInsert_id = CurrentAccess.sUserId;
            }
            BOreg.sJobCode = txtCode.Text;
            BOreg.sJobDescription = txtDescription.Text;
            BOreg.sJobRemark = txtRemark.Text;
            BOreg.sJobType = txtType.Text;
            BOreg.sJobLocation = txtLocation.Text;
            BOreg.sJobPerson = txtPerson.Text;
            BOreg.dtJobStart = JALRABEXDate.DateToDBString(dtpStart.Value);
            BOreg.dtJobEnd = JALRABEXDate.DateToDBString(dtpEnd.Value);
            BOreg.nJobAmount = JALRABEXConvert.ToDecimal(txtAmount.Text);
            BOreg.nJobCost = JALRABEXConvert.ToDecimal(txtCost.Text);
            BOreg.nJobPercent = JALRABEXConvert.ToDecimal(txtPercent.Text);
            BOreg.isJobComplete = chkCompleted.Checked;
            BOreg.dtLastUpdate_dt = JALRABEXDate.NowFormatted();
            BOreg.sLastUpdate_id = CurrentAccess.sUserId;
        }

        protected override void ItemImportSingle()
        {
            base.ItemImportSingle();
            // The code is editable for an imported row so it can be corrected before saving.
            txtCode.Enabled = true;
            txtCode.Focus();
        }

        protected override void ItemImportStatusUpdate()
        {
            string sqlstr;

            // Marks the import row as processed by matching the job code; every import row with
            // that code gets status '1'. Apostrophes are doubled to keep the SQL literal intact,
            // so O'NEIL becomes O''NEIL.
            sqlstr = "Update jalrabexJob_Import Set sImportStatus = '1' WHERE sJobCode = '" + ("" + BOreg.sJobCode).Replace("'", "''") + "'";
            JALRABEXUtility.executeSqlQuery(sqlstr);
        }

        protected override void ItemNew()
        {
            base.ItemNew();
            txtCode.Enabled = true;
            txtCode.Focus();
        }

        /// <summary>
        /// A copy becomes a new record, so the code is reopened for entry and the copied audit
        /// stamps are cleared.
        /// </summary>
        protected override void ItemCopy()
        {
            base.ItemCopy();
            txtCode.Enabled = true;
            ucAuditInfo.fillInfo("", "", "", "");
            txtCode.Focus();
        }

        protected override void ItemEdit()
        {
            base.ItemEdit();
            // The code is locked while editing, because gotoRecord, the import status update and
            // the log all look records up by it.
            txtCode.Enabled = false;
            txtDescription.Focus();
        }

        /// <summary>
        /// After confirmation, the record is loaded into BOtemp before the delete so the log still
        /// has its data. The token is released before the last-update stamp and buffer refresh. On
        /// an exception the token is released and base.ItemDelete is skipped.
        /// </summary>
        protected override void ItemDelete()
        {
            try
            {
                if (JALRABEXMessageBox.MsgboxYesNo2("Delete this " + DisplayString + "?", "Delete"))
                {
                    JALRABEXDataBaseToken.getDataBaseToken();
                    JALRABEX.BusinessLayer.Job BOtemp = new JALRABEX.BusinessLayer.Job(CurrentAccess.cnPublic);
                    BOtemp.LoadByPK(CurrentId);
                    BOreg.DeleteByPK(CurrentId);
                    LogAdd(BOtemp, "Delete");
                    JALRABEXDataBaseToken.releaseDataBaseToken();
                    JALRABEXUtility.updateTableLastUpdate("jalrabexJob");
                    CurrentAccess.buffer.bfJob.Refresh();
                    base.ItemDelete();
                }
            }
            catch (Exception ex)
            {
                JALRABEXDataBaseToken.releaseDataBaseToken();
                JALRABEXUtility.ShowMessage(ex.Message, "ItemDelete()");
            }
        }

        protected override Boolean ItemInsert()
        {
            try
            {
                JALRABEXDataBaseToken.getDataBaseToken();
                // A new record starts with a concurrency id of 1. After Insert, BOreg.iJob_id is
                // read into LastId.
                BOreg.iConcurrency_id = 1;
                BOreg.Insert();
                LogAdd(BOreg, "Insert");
                JALRABEXDataBaseToken.releaseDataBaseToken();
                JALRABEXUtility.updateTableLastUpdate("jalrabexJob");
                CurrentAccess.buffer.bfJob.Refresh();
                LastId = BOreg.iJob_id;
                return base.ItemInsert();
            }
            catch (Exception ex)
            {
                JALRABEXDataBaseToken.releaseDataBaseToken();
                JALRABEXUtility.ShowMessage(ex.Message, "ItemInsert()");
                return false;
            }
        }

        /// <summary>
        /// The stored copy is compared with BOreg, and the record is written and logged only when
        /// they differ. The last-update stamp, buffer refresh and LastId run either way. Every path
        /// releases the token.
        /// </summary>
        protected override Boolean ItemUpdate()
        {
            try
            {
                JALRABEXDataBaseToken.getDataBaseToken();
                JALRABEX.BusinessLayer.Job BOtemp = new JALRABEX.BusinessLayer.Job(CurrentAccess.cnPublic);
                BOtemp.LoadByPK(BOreg.iJob_id);
                if (!JALRABEXUtility.compareDCObjSame(BOtemp, BOreg))
                {
                    BOreg.UpdateByPK(BOreg.iJob_id);
                    LogAdd(BOreg, "Update");
                }
                JALRABEXDataBaseToken.releaseDataBaseToken();
                JALRABEXUtility.updateTableLastUpdate("jalrabexJob");
                CurrentAccess.buffer.bfJob.Refresh();
                LastId = BOreg.iJob_id;
                return base.ItemUpdate();
            }
            catch (Exception ex)
            {
                JALRABEXDataBaseToken.releaseDataBaseToken();
                JALRABEXUtility.ShowMessage(ex.Message, "ItemUpdate()");
                return false;
            }
        }

        /// <summary>
        /// Inserts and updates are reloaded by id so that the log holds the values as stored. A
        /// delete logs the snapshot taken before deletion. The status comparison ignores case. The
        /// log gets the table name, the job code and the first table of the DataSet.
        /// </summary>
        private void LogAdd(JALRABEX.BusinessLayer.Job BO, string sStatus)
        {
            if (sStatus.ToUpper() == "INSERT" || sStatus.ToUpper() == "UPDATE")
                BO.LoadByPK(BO.iJob_id);
            JALRABEXRegLog.InsertRegLog(BO.TableName, BO.sJobCode, BO.DataSet.Tables[0], sStatus);
        }

        #endregion
    }
}
