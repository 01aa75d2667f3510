/*
 * A role-maintenance form that records, for each role, which of seven actions (R, N, E, D, P, H,
 * T) it may use on each menu entry in each company. Rights are edited in a grid. Each row is a
 * menu entry read from Menu.xml, and each button column is a company. Each cell holds a
 * 13-character mask such as "R-N-.-.-.-.-.", where a dot marks a denied action. Selecting cells
 * copies the mask into the checkboxes, and toggling a checkbox writes it back through
 * setActionDisplay. On save, FormMoveToDataClass turns each non-empty cell into a Module record in
 * lstMod, and ItemInsert or ItemUpdate writes those records with the Role in one transaction.
 * FormShow does the reverse, turning stored Module rows back into cell masks.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using JALRABEX.Utility;
using JALRABEX.BusinessLayer;
using System.Data.SqlTypes;
using Microsoft.Reporting.WinForms;
using System.IO;
using System.Xml.Serialization;
namespace JALRABEX.WinApp.frmUI
{
    /// <summary>
    /// Role registration screen on the shared form base. It supplies the overridden Form*, Item*,
    /// report and list hooks, plus the grid and checkbox handlers.
    /// </summary>
    public class frmRoleReg : JALRABEX.WinApp.JALRABEXFormBase
    {
        #region references class and property

        /// <summary>
        /// The Role being shown or saved. FormShow loads it, FormMoveToDataClass fills it from the
        /// text boxes, the Item* methods queue it in a transaction, and isInfoModified compares it
        /// with a fresh load.
        /// </summary>
        private JALRABEX.BusinessLayer.Role BOreg;
        /// <summary>
        /// Rights rows built from the grid by FormMoveToDataClass and rebuilt on each call.
        /// ItemInsert and ItemUpdate add each as an insert, and isInfoModified compares them with
        /// the stored rows.
        /// </summary>
        private List<JALRABEX.BusinessLayer.Module> lstMod;

        #endregion

        #region windows generated code
        private System.Windows.Forms.Label lblCode;
        private GroupBox grpEntry;
        private JALRABEX.Utility.ccTextBox txtCode;
        private System.Windows.Forms.Label lblName;
        private JALRABEX.Utility.ccTextBox txtName;
        private JALRABEX.Utility.ccDataGridView grdRights;
        private JALRABEX.Utility.ucAuditInfo ucAuditInfo;
        private JALRABEX.Utility.ccCheckBox chkDelete;
        private JALRABEX.Utility.ccCheckBox chkEdit;
        private JALRABEX.Utility.ccCheckBox chkNew;
        private JALRABEX.Utility.ccCheckBox chkAll;
        private JALRABEX.Utility.ccCheckBox chkRead;
        private GroupBox grpEnhanced;
        private JALRABEX.Utility.ccCheckBox chkViewHistory;
        private JALRABEX.Utility.ccCheckBox chkPrint;
        private JALRABEX.Utility.ccCheckBox chkReport;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Builds the controls only. BOreg and lstMod stay null until Form_Load runs FormInit.
        /// </summary>
        public frmRoleReg()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }

            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.grpEntry = new System.Windows.Forms.GroupBox();
            this.lblCode = new System.Windows.Forms.Label();
            this.txtCode = new JALRABEX.Utility.ccTextBox();
            this.lblName = new System.Windows.Forms.Label();
            this.txtName = new JALRABEX.Utility.ccTextBox();
            this.grdRights = new JALRABEX.Utility.ccDataGridView();
            this.ucAuditInfo = new JALRABEX.Utility.ucAuditInfo();
            this.chkAll = new JALRABEX.Utility.ccCheckBox();
            this.chkNew = new JALRABEX.Utility.ccCheckBox();
            this.chkEdit = new JALRABEX.Utility.ccCheckBox();
            this.chkDelete = new JALRABEX.Utility.ccCheckBox();
            this.chkRead = new JALRABEX.Utility.ccCheckBox();
            this.grpEnhanced = new System.Windows.Forms.GroupBox();
            this.chkReport = new JALRABEX.Utility.ccCheckBox();
            this.chkViewHistory = new JALRABEX.Utility.ccCheckBox();
            this.chkPrint = new JALRABEX.Utility.ccCheckBox();
            this.tpgDetail.SuspendLayout();
            this.grpEntry.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdRights)).BeginInit();
            this.grpEnhanced.SuspendLayout();
            this.SuspendLayout();
            // 
            // tpgDetail
            // 
            this.tpgDetail.Controls.Add(this.chkAll);
            this.tpgDetail.Controls.Add(this.ucAuditInfo);
            this.tpgDetail.Controls.Add(this.grdRights);
            this.tpgDetail.Controls.Add(this.grpEntry);
            this.tpgDetail.Controls.Add(this.grpEnhanced);
            this.tpgDetail.Controls.SetChildIndex(this.grpEnhanced, 0);
            this.tpgDetail.Controls.SetChildIndex(this.grpEntry, 0);
            this.tpgDetail.Controls.SetChildIndex(this.grdRights, 0);
            this.tpgDetail.Controls.SetChildIndex(this.ucAuditInfo, 0);
            this.tpgDetail.Controls.SetChildIndex(this.chkAll, 0);
            // 
            // grpEntry
            // 
            this.grpEntry.Controls.Add(this.lblCode);
            this.grpEntry.Controls.Add(this.txtCode);
            this.grpEntry.Controls.Add(this.lblName);
            this.grpEntry.Controls.Add(this.txtName);
            this.grpEntry.Location = new System.Drawing.Point(5, 5);
            this.grpEntry.Margin = new System.Windows.Forms.Padding(0);
            this.grpEntry.Name = "grpEntry";
            this.grpEntry.Padding = new System.Windows.Forms.Padding(0);
            this.grpEntry.Size = new System.Drawing.Size(290, 97);
            this.grpEntry.TabIndex = 0;
            this.grpEntry.TabStop = false;
            // 
            // lblCode
            // 
            this.lblCode.Location = new System.Drawing.Point(20, 20);
            this.lblCode.Name = "lblCode";
            this.lblCode.Size = new System.Drawing.Size(50, 16);
            this.lblCode.TabIndex = 2;
            this.lblCode.Text = "Code";
            // 
            // txtCode
            // 
            this.txtCode.AcceptsTab = true;
            this.txtCode.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtCode.Location = new System.Drawing.Point(70, 17);
            this.txtCode.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtCode.MaxLength = 50;
            this.txtCode.Name = "txtCode";
            this.txtCode.Size = new System.Drawing.Size(200, 23);
            this.txtCode.TabIndex = 0;
            this.txtCode.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Code;
            this.txtCode.TextForeColor = System.Drawing.Color.Empty;
            this.txtCode.WaterMarkForeColor = System.Drawing.Color.LightGray;
            this.txtCode.WaterMarkText = "";
            // 
            // lblName
            // 
            this.lblName.Location = new System.Drawing.Point(20, 60);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(50, 16);
            this.lblName.TabIndex = 3;
            this.lblName.Text = "Name";
            // 
            // txtName
            // 
            this.txtName.AcceptsTab = true;
            this.txtName.Location = new System.Drawing.Point(70, 57);
            this.txtName.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtName.MaxLength = 50;
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(200, 23);
            this.txtName.TabIndex = 1;
            this.txtName.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Normal;
            this.txtName.TextForeColor = System.Drawing.Color.Empty;
            this.txtName.WaterMarkForeColor = System.Drawing.Color.LightGray;
            this.txtName.WaterMarkText = "";
            // 
            // grdRights
            // 
            this.grdRights.AllowUserToAddRows = false;
            this.grdRights.AllowUserToDeleteRows = false;
            this.grdRights.AllowUserToResizeColumns = false;
            this.grdRights.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grdRights.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdRights.DataGridViewMode = JALRABEX.Utility.ccDataGridView.DataGridViewModeEnum.Lock;
            this.grdRights.Location = new System.Drawing.Point(5, 110);
            this.grdRights.Name = "grdRights";
            this.grdRights.RowHeadersWidth = 30;
            this.grdRights.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.grdRights.Size = new System.Drawing.Size(971, 460);
            this.grdRights.TabIndex = 1;
            this.grdRights.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdRights_CellEnter);
            // Mono enters the cell before it selects it: the boxes are read again once the selection is made.
            this.grdRights.SelectionChanged += (s, e) => grdRights_CellEnter(s, null);
            this.grdRights.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.grdRights_ColumnHeaderMouseClick);
            // 
            // ucAuditInfo
            // 
            this.ucAuditInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ucAuditInfo.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ucAuditInfo.Location = new System.Drawing.Point(648, 6);
            this.ucAuditInfo.Name = "ucAuditInfo";
            this.ucAuditInfo.Size = new System.Drawing.Size(320, 100);
            this.ucAuditInfo.TabIndex = 2;
            this.ucAuditInfo.TabStop = false;
            // 
            // chkAll
            // 
            this.chkAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.chkAll.AutoSize = true;
            this.chkAll.Location = new System.Drawing.Point(180, 583);
            this.chkAll.Name = "chkAll";
            this.chkAll.Size = new System.Drawing.Size(41, 20);
            this.chkAll.TabIndex = 103;
            this.chkAll.Text = "All";
            this.chkAll.UseVisualStyleBackColor = true;
            this.chkAll.CheckedChanged += new System.EventHandler(this.chkAll_CheckedChanged);
            // 
            // chkNew
            // 
            this.chkNew.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.chkNew.AutoSize = true;
            this.chkNew.Location = new System.Drawing.Point(82, 15);
            this.chkNew.Name = "chkNew";
            this.chkNew.Size = new System.Drawing.Size(52, 20);
            this.chkNew.TabIndex = 105;
            this.chkNew.Text = "New";
            this.chkNew.UseVisualStyleBackColor = true;
            this.chkNew.CheckedChanged += new System.EventHandler(this.chkNew_CheckedChanged);
            // 
            // chkEdit
            // 
            this.chkEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.chkEdit.AutoSize = true;
            this.chkEdit.Location = new System.Drawing.Point(150, 15);
            this.chkEdit.Name = "chkEdit";
            this.chkEdit.Size = new System.Drawing.Size(48, 20);
            this.chkEdit.TabIndex = 106;
            this.chkEdit.Text = "Edit";
            this.chkEdit.UseVisualStyleBackColor = true;
            this.chkEdit.CheckedChanged += new System.EventHandler(this.chkEdit_CheckedChanged);
            // 
            // chkDelete
            // 
            this.chkDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.chkDelete.AutoSize = true;
            this.chkDelete.Location = new System.Drawing.Point(218, 15);
            this.chkDelete.Name = "chkDelete";
            this.chkDelete.Size = new System.Drawing.Size(93, 20);
            this.chkDelete.TabIndex = 107;
            this.chkDelete.Text = "Delete/Void";
            this.chkDelete.UseVisualStyleBackColor = true;
            this.chkDelete.CheckedChanged += new System.EventHandler(this.chkDelete_CheckedChanged);
            // 
            // chkRead
            // 
            this.chkRead.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.chkRead.AutoSize = true;
            this.chkRead.Location = new System.Drawing.Point(6, 15);
            this.chkRead.Name = "chkRead";
            this.chkRead.Size = new System.Drawing.Size(56, 20);
            this.chkRead.TabIndex = 104;
            this.chkRead.Text = "Read";
            this.chkRead.UseVisualStyleBackColor = true;
            this.chkRead.CheckedChanged += new System.EventHandler(this.chkRead_CheckedChanged);
            // 
            // grpEnhanced
            // 
            this.grpEnhanced.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.grpEnhanced.Controls.Add(this.chkReport);
            this.grpEnhanced.Controls.Add(this.chkViewHistory);
            this.grpEnhanced.Controls.Add(this.chkPrint);
            this.grpEnhanced.Controls.Add(this.chkRead);
            this.grpEnhanced.Controls.Add(this.chkDelete);
            this.grpEnhanced.Controls.Add(this.chkNew);
            this.grpEnhanced.Controls.Add(this.chkEdit);
            this.grpEnhanced.Location = new System.Drawing.Point(227, 568);
            this.grpEnhanced.Name = "grpEnhanced";
            this.grpEnhanced.Size = new System.Drawing.Size(577, 40);
            this.grpEnhanced.TabIndex = 1003;
            this.grpEnhanced.TabStop = false;
            this.grpEnhanced.Text = "Enhanced Version";
            // 
            // chkReport
            // 
            this.chkReport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.chkReport.AutoSize = true;
            this.chkReport.Location = new System.Drawing.Point(491, 15);
            this.chkReport.Name = "chkReport";
            this.chkReport.Size = new System.Drawing.Size(65, 20);
            this.chkReport.TabIndex = 110;
            this.chkReport.Text = "Report";
            this.chkReport.UseVisualStyleBackColor = true;
            this.chkReport.CheckedChanged += new System.EventHandler(this.chkReport_CheckedChanged);
            // 
            // chkViewHistory
            // 
            this.chkViewHistory.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.chkViewHistory.AutoSize = true;
            this.chkViewHistory.Location = new System.Drawing.Point(387, 15);
            this.chkViewHistory.Name = "chkViewHistory";
            this.chkViewHistory.Size = new System.Drawing.Size(98, 20);
            this.chkViewHistory.TabIndex = 109;
            this.chkViewHistory.Text = "View History";
            this.chkViewHistory.UseVisualStyleBackColor = true;
            this.chkViewHistory.CheckedChanged += new System.EventHandler(this.chkViewHistory_CheckedChanged);
            // 
            // chkPrint
            // 
            this.chkPrint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.chkPrint.AutoSize = true;
            this.chkPrint.Location = new System.Drawing.Point(317, 15);
            this.chkPrint.Name = "chkPrint";
            this.chkPrint.Size = new System.Drawing.Size(53, 20);
            this.chkPrint.TabIndex = 108;
            this.chkPrint.Text = "Print";
            this.chkPrint.UseVisualStyleBackColor = true;
            this.chkPrint.CheckedChanged += new System.EventHandler(this.chkPrint_CheckedChanged);
            // 
            // frmRoleReg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(984, 662);
            this.Name = "frmRoleReg";
            this.RightToLeftLayout = true;
            this.Text = "Roles Registration";
            this.Load += new System.EventHandler(this.Form_Load);
            this.tpgDetail.ResumeLayout(false);
            this.tpgDetail.PerformLayout();
            this.grpEntry.ResumeLayout(false);
            this.grpEntry.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdRights)).EndInit();
            this.grpEnhanced.ResumeLayout(false);
            this.grpEnhanced.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        #endregion


        #region basic method and property

        private void Form_Load(object sender, System.EventArgs e)
        {
            // The enhanced-license flag only changes the title here. grdRights_CellEnter reads it
            // again to decide whether the single-action boxes can be used.
            if (JALRABEXLicenseClient.LicenseData.isEnhancedVersion) Text = Text + " (Enhanced Version)";

            Cursor = Cursors.WaitCursor;
            // FormInit runs before InitialiseFormBase, so the business objects exist before the
            // base form is set up.
            FormInit();
            InitialiseFormBase("SetupRegName", "rptRoleReg", FormReportTypeEnum.Normal, false, false, true, false, true, "");
            // Replaces the Lock mode set in the designer once the base form has been initialised.
            grdRights.DataGridViewMode = JALRABEX.Utility.ccDataGridView.DataGridViewModeEnum.ReadOnly;
            Cursor = Cursors.Default;
        }

        /// <summary>
        /// Creates the role object and the rights list on the public connection. Sets the strings
        /// the base form shows. DisplayString is also part of the delete prompt in ItemDelete.
        /// </summary>
        private void FormInit()
        {
            //initial variable;
            BOreg = new JALRABEX.BusinessLayer.Role(CurrentAccess.cnPublic);
            lstMod = new List<JALRABEX.BusinessLayer.Module>();

            // ItemDelete builds its prompt from this, for example "Delete this Roles
            // Registration?".
            this.DisplayString = "Roles Registration";
            this.UpdateString = "Role";
        }

        /// <summary>
        /// Rebuilds the grid from scratch. Column 0 shows the module name, and hidden column 1
        /// holds the menu code that GetRow matches. Every later column is a button column named by
        /// company code, which GetColumn and FormMoveToDataClass rely on.
        /// </summary>
        private void InitialiseRightsGrid()
        {
            // Rows are cleared before columns, so no stale cells from an earlier role survive a
            // rebuild.
            grdRights.Rows.Clear();
            grdRights.Columns.Clear();
            grdRights.Columns.Add("MenuModule", "Module");
            grdRights.Columns["MenuModule"].ReadOnly = true;
            grdRights.Columns["MenuModule"].Width = 200;
            grdRights.Columns.Add("MenuCode", "Code");
            grdRights.Columns["MenuCode"].Visible = false;

            // Each company row adds one button column, with the header "Name (CODE)" and the name
            // CODE.
            DataTable dt = CurrentAccess.buffer.bfCompany.Data;
            DataGridViewButtonColumn grdBtn;
            foreach (DataRow dr in dt.Rows)
            {
                grdBtn = new DataGridViewButtonColumn();
                // The column name must equal the company code exactly, because stored Module rows
                // are matched to columns through it.
                grdBtn.Name = "" + dr["sCompanyCode"];
                grdBtn.HeaderText = dr["sCompanyName"] + " (" + dr["sCompanyCode"] + ")";
                grdRights.Columns.Add(grdBtn);
            }

            DataSet MenuSet = new DataSet();
            // Menu.xml is read from the XML folder under the bin path. If the file is missing, the
            // FileStream constructor throws here.
            FileStream objReadXML = new FileStream(CurrentAccess.sBinPath + "\\XML\\Menu.xml", FileMode.Open, FileAccess.Read);
            MenuSet.ReadXml(objReadXML);
            objReadXML.Close();
            DataTable CategoryTable = MenuSet.Tables["Category"];
            // Each id stays 0 if no matching category is found. The filters below then compare
            // sub-menu category ids against 0.
            int synccat = 0;
            int crmcat = 0;
            foreach (DataRow dr in CategoryTable.Rows)
            {
                // The "CF" category is recorded so all of its entries are left out. The "CR"
                // category is recorded only when the license lacks the CRM module.
                if ("" + dr["ID"] == "CF") synccat = JALRABEXConvert.ToInt32(dr["Category_Id"]);
                else if (!JALRABEXLicenseClient.LicenseData.hasCRMModule && "" + dr["ID"] == "CR") crmcat = JALRABEXConvert.ToInt32(dr["Category_Id"]);
            }

            // Each SubMenu row becomes a grid row unless a filter below skips it. The first
            // matching branch wins.
            DataTable table = MenuSet.Tables["SubMenu"];
            foreach (DataRow dr in table.Rows)
            {
                string code = "" + dr["Code"];
                // Skipped in every case: entries in the CF category, the UAPWD entry, and entries
                // whose Form value is blank.
                if ((synccat == JALRABEXConvert.ToInt32(dr["Category_Id"]) || code == "UAPWD") || dr["Form"].ToString().Trim() == "") continue;
                // License and hosting flags hide further entries. The UABCK entry is not hidden
                // under hosting, only shown with another label; its code stays the same.
                if (CurrentAccess.isHosting && (code == "UARST" || code == "UAABS")) continue; // no restore for hosting
                else if (JALRABEXLicenseClient.LicenseData.isConcurrentLogin && (code == "UAPCR" || code == "UAPCA")) continue; // no change concurrent or force unlock
                else if (!JALRABEXLicenseClient.LicenseData.hasBatchPrintModule && code == "AJBPD") continue; // no batch print
                else if (!JALRABEXLicenseClient.LicenseData.hasMultiPriceModule && code == "SUIMP") continue; // no multi price
                else if (!JALRABEXLicenseClient.LicenseData.hasCRMModule && JALRABEXConvert.ToInt32(dr["Category_Id"]) == crmcat) continue; // no CRM
                else if (CurrentAccess.isSAM && (code == "UAIPD" || code == "UAIPM")) continue; // no import price
                else if (CurrentAccess.isHosting && code == "UABCK") grdRights.Rows.Add("Backup Status", "" + dr["Code"]); // for hosting, call it backup status
                else grdRights.Rows.Add("" + dr["Name"], "" + dr["Code"]);                
            }
        }

        /// <summary>
        /// Sets every button cell to "", the value that means "no rights". Rows.Add fills only the
        /// two label cells, so this gives the button cells a string before the handlers and
        /// FormMoveToDataClass call Value.ToString() on them.
        /// </summary>
        private void UncheckRights()
        {
            int totalRow = grdRights.Rows.Count;
            int totalCol = grdRights.Columns.Count;
            int row;
            int col;
            for (row = 0; row < totalRow; row++)
            {
                for (col = 0; col < totalCol; col++)
                {
                    // "" is equivalent to the all-dot mask: setActionDisplay turns a blank cell
                    // into all dots and an all-dot result back into "".
                    if (grdRights.Columns[col] is DataGridViewButtonColumn) ((DataGridViewButtonCell)grdRights.Rows[row].Cells[col]).Value = "";
                }
            }
        }

        #endregion


        #region form override

        /// <summary>
        /// Fills the record list with roles, sorted by code. The ten built-in role codes excluded
        /// here are the same ones FormValidate refuses to create.
        /// </summary>
        protected override void LoadTransationGridList()
        {
            string sSql;

            sSql = "SELECT Id, sCode, sName FROM (";
            sSql += Environment.NewLine + "SELECT iRole_id AS Id, sRoleId AS sCode, sRoleName AS sName FROM jalrabexRole WHERE sRoleId NOT IN ('SYSADMIN', 'DOCADMIN', 'MGTDASH', 'SALEDASH', 'CSADMIN', 'CSSUBMIT', 'F5SUBMIT', 'GSTADMIN', 'C5ADMIN', 'C5USER')";
            sSql += Environment.NewLine + ") a";
            // The search filter is appended after the derived table "a", so it works on the Id,
            // sCode and sName aliases.
            sSql += Environment.NewLine + getSearchWhere("");
            sSql += Environment.NewLine + "ORDER BY sCode";
            DataTable dtGrd = JALRABEXUtility.getDataTable(sSql, false);
            FillGrdList(dtGrd);
        }

        /// <summary>
        /// Prints the current role through the report viewer, passing no report parameters.
        /// </summary>
        protected override void ReportShow()
        {
            base.ReportShow();

            // Does nothing beyond the base call when no preview is requested or no record is
            // selected (CurrentId 0).
            if (!isReportPreview()) return;
            if (CurrentId == 0) return;

            BOreg.LoadByPK(CurrentId);

            LoadReportViewer(BOreg.DataSet, "rptRoleReg_jalrabexRole", new ReportParameter[0]);
        }

        /// <summary>
        /// Empties the form. fillCombobox rebuilds the grid with blank rights, and clearing
        /// LastCode drops the code that ItemUpdate would delete rights under.
        /// </summary>
        protected override void FormClear()
        {
            fillCombobox("");
            LastCode = "";
            txtCode.Text = "";
            txtName.Text = "";
            ucAuditInfo.fillInfo("", "", "", "");
        }

        /// <summary>
        /// Loads the current role into the form. Log and Import report that they are not
        /// implemented and return false before anything is filled.
        /// </summary>
        protected override bool FormShow(JALRABEXFormBase.FormShowTypeEnum FormShowType)
        {
            fillCombobox("");
            // The grid is rebuilt before this point, so marks from a previously shown role are
            // gone.
            switch (FormShowType)
            {
                case FormShowTypeEnum.Normal:
                    BOreg.LoadByPK(CurrentId);
                    break;
                case FormShowTypeEnum.Log:
                    JALRABEXUtility.ShowMessage("NOT_IMPLEMENT", "");
                    return false;
                case FormShowTypeEnum.Import:
                    JALRABEXUtility.ShowMessage("NOT_IMPLEMENT", "");
                    return false;
            }

            // LastCode keeps the code as loaded. ItemUpdate deletes the old rights rows under this
            // value.
            LastCode = BOreg.sRoleId;
            txtCode.Text = BOreg.sRoleId;
            txtName.Text = BOreg.sRoleName;

            int row;
            int col;
            string UaName;

            // Reads all of the role's Module rows through the role foreign-key filter. Each row
            // gives a menu code, a company code and an action string.
            JALRABEX.BusinessLayer.Module BOMod = new JALRABEX.BusinessLayer.Module(CurrentAccess.cnPublic);
            BOMod.sRoleId = BOreg.sRoleId;
            BOMod.WhereFilter = JALRABEX.BusinessLayer.ModuleDC.WhereFilters.FK_jalrabexModule_jalrabexRole;
            BOMod.Open(false);
            while (BOMod.Read())
            {
                row = GetRow(BOMod.sMenuCode);
                col = GetColumn(BOMod.sCompanyCode);
                // A row whose menu entry was filtered out of the grid, or whose company has no
                // column, is not shown. ItemUpdate deletes all of the role's rows and reinserts
                // only the grid contents, so such a row does not survive a save.
                if (row == -1 || col == -1) continue;

                // Starts from the full mask. Each action whose letter is missing from its stored
                // position is turned into a dot. Each letter occurs once in the mask, so Replace
                // changes only that action.
                UaName = "R-N-E-D-P-H-T";
                // An empty stored action skips the check and shows all seven rights.
                if (BOMod.sModuleAction != "")
                {
                    // Stored actions are positional: index 0 is R, 1 is N, and so on up to 6 for
                    // T. Padding means a short value denies the missing positions. Example: "RNE"
                    // pads to "RNE    " and shows as "R-N-E-.-.-.-.".
                    string sModuleAction = BOMod.sModuleAction.PadRight(7); // maintain back value
                    if (sModuleAction.Substring(0, 1) != "R") UaName = UaName.Replace("R", ".");
                    if (sModuleAction.Substring(1, 1) != "N") UaName = UaName.Replace("N", ".");
                    if (sModuleAction.Substring(2, 1) != "E") UaName = UaName.Replace("E", ".");
                    if (sModuleAction.Substring(3, 1) != "D") UaName = UaName.Replace("D", ".");
                    if (sModuleAction.Substring(4, 1) != "P") UaName = UaName.Replace("P", ".");
                    if (sModuleAction.Substring(5, 1) != "H") UaName = UaName.Replace("H", ".");
                    if (sModuleAction.Substring(6, 1) != "T") UaName = UaName.Replace("T", ".");
                }
                grdRights.Rows[row].Cells[col].Value = UaName;
            }

            // Fills the audit panel with the insert and last-update date and user of the loaded
            // role.
            ucAuditInfo.fillInfo(BOreg.dtInsert_dt, BOreg.sInsert_id, BOreg.dtLastUpdate_dt, BOreg.sLastUpdate_id);
            return true;
        }

        /// <summary>
        /// The type argument is ignored. The order of the two calls matters: InitialiseRightsGrid
        /// clears the rows, and UncheckRights then gives the new button cells their blank value.
        /// </summary>
        public override void fillCombobox(string sType)
        {
            InitialiseRightsGrid();
            UncheckRights();
            // no logic to disable any checkbox
        }

        /// <summary>
        /// Linear search on the hidden menu-code cell. Returns the first matching row, or -1. If
        /// Menu.xml lists a code twice, only the first row receives rights.
        /// </summary>
        private int GetRow(string strMenu)
        {
            int rows = grdRights.Rows.Count;
            for (int i = 0; i < rows; i++)
            {
                if (grdRights.Rows[i].Cells["MenuCode"].Value.ToString() == strMenu) return i;
            }
            return -1;
        }

        /// <summary>
        /// Returns the index of the first column whose Name equals the company code, or -1 if none
        /// does.
        /// </summary>
        private int GetColumn(string strCompany)
        {
            for (int i = 0; i < grdRights.Columns.Count; i++)
            {
                if (grdRights.Columns[i].Name == strCompany) return i;
            }
            return -1;
        }

        /// <summary>
        /// Rejects a blank code or name. In that case the result of the "Mandatory" message call is
        /// returned as it is.
        /// </summary>
        protected override bool FormValidate()
        {
            if (txtCode.Text.Trim() == "" || txtName.Text.Trim() == "") return JALRABEXUtility.ShowMessage("Mandatory");
            else
            {
                // Trimmed and upper-cased, so " sysadmin " is caught as SYSADMIN.
                string sCode = txtCode.Text.Trim().ToUpper();
                // These are the same ten codes that LoadTransationGridList hides from the list.
                if (sCode == "SYSADMIN" || sCode == "DOCADMIN" || sCode == "MGTDASH" || sCode == "SALEDASH" || sCode  == "CSADMIN" || sCode == "CSSUBMIT" || sCode == "F5SUBMIT" || sCode == "GSTADMIN" || sCode == "C5ADMIN" || sCode == "C5USER")
                {
                    JALRABEXMessageBox.Show(sCode + " is a reserved role. Creation of " + sCode + " role is not allowed");
                    return false;
                }
                else return true;
            }
        }

        /// <summary>
        /// Copies the text boxes into BOreg and rebuilds lstMod from the grid. All timestamps share
        /// one value, sNow.
        /// </summary>
        protected override void FormMoveToDataClass()
        {
            string sNow = JALRABEXDate.NowFormatted();

            // Insert audit fields are set only when adding. Last-update fields are set on every
            // call.
            if (FormState == FormStateEnum.Adding)
            {
                BOreg.dtInsert_dt = sNow;
                BOreg.sInsert_id = CurrentAccess.sUserId;
            }

            BOreg.sRoleId = txtCode.Text;
            BOreg.sRoleName = txtName.Text;

            int iIndex = 0;
            string UaName = "";
            // Cleared first, so repeated saves do not pile up rights rows.
            lstMod.Clear();

            foreach (DataGridViewRow dgRow in grdRights.Rows)
            {
                foreach (DataGridViewColumn dgColumn in grdRights.Columns)
                {
                    // Only company button columns carry rights. The name and hidden code columns
                    // are skipped.
                    if (!(dgColumn is DataGridViewButtonColumn)) continue; // eliminate  label column

                    // Dashes are removed, leaving the 7-character positional form that FormShow
                    // reads back. Example: "R-.-E-.-.-.-." is stored as "R.E....".
                    UaName = dgRow.Cells[dgColumn.Index].Value.ToString().Replace("-", "").Trim();
                    if (UaName == "") continue; // no data, no need to store

                    // iIndex always equals the index of the record just added, because it grows
                    // only together with lstMod.
                    lstMod.Add(new JALRABEX.BusinessLayer.Module());
                    lstMod[iIndex].sRoleId = BOreg.sRoleId;
                    lstMod[iIndex].sMenuCode = dgRow.Cells["MenuCode"].Value.ToString();
                    lstMod[iIndex].sCompanyCode = dgColumn.Name;
                    lstMod[iIndex].sModuleAction = UaName;
                    lstMod[iIndex].dtLastUpdate_dt = sNow;
                    lstMod[iIndex].sLastUpdate_id = CurrentAccess.sUserId;
                    lstMod[iIndex].dtInsert_dt = sNow;
                    lstMod[iIndex].sInsert_id = CurrentAccess.sUserId;
                    // Every rights row starts at concurrency 1. Updates replace all rows instead
                    // of editing them, so they start at 1 again.
                    lstMod[iIndex].iConcurrency_id = 1;
                    iIndex++;
                }
            }

            // BOreg's last-update fields are set here for both adding and editing.
            BOreg.dtLastUpdate_dt = sNow;
            BOreg.sLastUpdate_id = CurrentAccess.sUserId;
        }

        /// <summary>
        /// A new role needs a code, so the code box is unlocked and focused.
        /// </summary>
        protected override void ItemNew()
        {
            base.ItemNew();

            txtCode.Enabled = true;
            txtCode.Focus();
        }

        /// <summary>
        /// A copy becomes a new record, so the code box is unlocked and the audit panel is cleared.
        /// </summary>
        protected override void ItemCopy()
        {
            base.ItemCopy();

            txtCode.Enabled = true;
            ucAuditInfo.fillInfo("", "", "", "");
            txtCode.Focus();
        }

        /// <summary>
        /// The code is locked while editing. Updates still delete old rights under LastCode.
        /// </summary>
        protected override void ItemEdit()
        {
            base.ItemEdit();

            txtCode.Enabled = false;
            txtName.Focus();
        }

        /// <summary>
        /// After confirmation, deletes the role and all of its rights in one transaction under the
        /// database token. The base delete runs only after Execute and logging succeed.
        /// </summary>
        protected override void ItemDelete()
        {
            try
            {
                if (JALRABEXMessageBox.MsgboxYesNo2("Delete this " + DisplayString + "?", "Delete"))
                {
                    // The token is released on the success path and in the catch block.
                    JALRABEXDataBaseToken.getDataBaseToken();
                    JALRABEX.BusinessLayer.VALNOLIATransaction ISCDTrans = new JALRABEX.BusinessLayer.VALNOLIATransaction(CurrentAccess.cnPublic, CurrentAccess.iCommandTimeout);
                    // A separate copy is loaded before the delete, so the log still has the row's
                    // data after it is gone.
                    JALRABEX.BusinessLayer.Role BODelLog = new JALRABEX.BusinessLayer.Role(CurrentAccess.cnPublic);
                    BODelLog.LoadByPK(CurrentId);

                    BOreg.LoadByPK(CurrentId);

                    // The rights rows are queued before the role, so the child rows are removed
                    // ahead of the parent within the transaction.
                    JALRABEX.BusinessLayer.Module BOMod = new JALRABEX.BusinessLayer.Module(CurrentAccess.cnPublic);
                    BOMod.TransType = JALRABEX.BusinessLayer.VALNOLIATransTypeEnum.Delete;
                    BOMod.sRoleId = BOreg.sRoleId;
                    BOMod.WhereFilter = JALRABEX.BusinessLayer.ModuleDC.WhereFilters.FK_jalrabexModule_jalrabexRole;
                    ISCDTrans.Add(BOMod);

                    BOreg.TransType = JALRABEX.BusinessLayer.VALNOLIATransTypeEnum.Delete;
                    BOreg.WhereFilter = JALRABEX.BusinessLayer.RoleDC.WhereFilters.PrimaryKey;
                    ISCDTrans.Add(BOreg);

                    // Runs the queued deletes. Any failure jumps to the catch, which releases the
                    // token and shows the message.
                    ISCDTrans.Execute();

                    // LogAdd stops after the role entry for "Delete", so rights rows are not
                    // logged on delete.
                    LogAdd(BODelLog, "Delete");
                    JALRABEXDataBaseToken.releaseDataBaseToken();

                    base.ItemDelete();
                }
            }
            catch (System.Exception err)
            {
                JALRABEXDataBaseToken.releaseDataBaseToken();
                JALRABEXUtility.ShowMessage(err.Message, "ItemDelete()");
            }
        }

        /// <summary>
        /// Inserts the role, then each rights row from lstMod, in one transaction. Returns false
        /// after showing the error if anything throws.
        /// </summary>
        protected override bool ItemInsert()
        {
            try
            {
                JALRABEX.Utility.JALRABEXDataBaseToken.getDataBaseToken();
                JALRABEX.BusinessLayer.VALNOLIATransaction ISCDTrans = new JALRABEX.BusinessLayer.VALNOLIATransaction(CurrentAccess.cnPublic, CurrentAccess.iCommandTimeout);

                // Both insert types are set on every call, so a role copied from an existing one
                // is also inserted as new.
                BOreg.TransType = JALRABEX.BusinessLayer.VALNOLIATransTypeEnum.Insert;
                BOreg.iConcurrency_id = 1;
                ISCDTrans.Add(BOreg);

                foreach (JALRABEX.BusinessLayer.Module BOMod in lstMod)
                {
                    BOMod.TransType = JALRABEX.BusinessLayer.VALNOLIATransTypeEnum.Insert;
                    ISCDTrans.Add(BOMod);
                }
                ISCDTrans.Execute();
                // LogAdd reloads BOreg by iRole_id, so LastId below is read from the reloaded
                // object.
                LogAdd(BOreg, "Insert");
                JALRABEXDataBaseToken.releaseDataBaseToken();
                LastId = BOreg.iRole_id;
                return true;
            }
            catch (System.Exception err)
            {
                JALRABEXDataBaseToken.releaseDataBaseToken();
                JALRABEXUtility.ShowMessage(err.Message, "ItemInsert()");
                return false;
            }
        }

        /// <summary>
        /// Replaces the role's rights wholesale. All rows under LastCode are deleted and lstMod is
        /// inserted. The transaction runs only if isInfoModified finds a change.
        /// </summary>
        protected override bool ItemUpdate()
        {
            try
            {
                JALRABEX.Utility.JALRABEXDataBaseToken.getDataBaseToken();
                JALRABEX.BusinessLayer.VALNOLIATransaction ISCDTrans = new JALRABEX.BusinessLayer.VALNOLIATransaction(CurrentAccess.cnPublic, CurrentAccess.iCommandTimeout);

                BOreg.TransType = JALRABEX.BusinessLayer.VALNOLIATransTypeEnum.Update;
                ISCDTrans.Add(BOreg);

                // This delete-by-role entry is the only way old rights leave the database. Edited
                // cells are never updated in place.
                JALRABEX.BusinessLayer.Module BOMod = new JALRABEX.BusinessLayer.Module(CurrentAccess.cnPublic);
                BOMod.TransType = JALRABEX.BusinessLayer.VALNOLIATransTypeEnum.Delete;
                BOMod.sRoleId = LastCode; // in case role ID changed
                BOMod.WhereFilter = JALRABEX.BusinessLayer.ModuleDC.WhereFilters.FK_jalrabexModule_jalrabexRole;
                ISCDTrans.Add(BOMod);

                foreach (JALRABEX.BusinessLayer.Module _BOMod in lstMod)
                {
                    _BOMod.TransType = JALRABEX.BusinessLayer.VALNOLIATransTypeEnum.Insert;
                    ISCDTrans.Add(_BOMod);
                }

                // Checked before Execute, so the comparison is against what is still stored. With
                // no change, nothing is written or logged, but true is still returned.
                if (isInfoModified())
                {
                    ISCDTrans.Execute();
                    LogAdd(BOreg, "Update");
                }
                JALRABEXDataBaseToken.releaseDataBaseToken();
                LastId = CurrentId;
                return true;
            }
            catch (System.Exception err)
            {
                JALRABEXDataBaseToken.releaseDataBaseToken();
                JALRABEXUtility.ShowMessage(err.Message, "ItemUpdate()");
                return false;
            }
        }

        #endregion

        #region loglist

        /// <summary>
        /// Writes a registration log entry for the role's table row. Unless the status is Delete,
        /// it also writes the role's rights rows under the combined name "role-table;module-table".
        /// </summary>
        private void LogAdd(JALRABEX.BusinessLayer.Role BO, string sStatus)
        {
            // For insert and update, the role is reloaded so the log holds the stored values,
            // including its id.
            if (sStatus.ToUpper() == "INSERT" || sStatus.ToUpper() == "UPDATE") BO.LoadByPK(BO.iRole_id); // refresh dataclass
            JALRABEXRegLog.InsertRegLog(BO.TableName, BO.sRoleId, BO.DataSet.Tables[0], sStatus);

            if (sStatus.ToUpper() == "DELETE") return;

            JALRABEX.BusinessLayer.Module BOMod;
            BOMod = new JALRABEX.BusinessLayer.Module(CurrentAccess.cnPublic);
            BOMod.sRoleId = BO.sRoleId;
            BOMod.WhereFilter = JALRABEX.BusinessLayer.ModuleDC.WhereFilters.FK_jalrabexModule_jalrabexRole;
            BOMod.Open(false);

            // The rights rows are read back from the database after Execute, not taken from
            // lstMod.
            JALRABEXRegLog.InsertRegLog(BO.TableName + ";" + BOMod.TableName, BOMod.sRoleId, BOMod.DataSet.Tables[0], sStatus);
        }

        /// <summary>
        /// Returns true if the stored role differs from BOreg, or if the stored rights differ from
        /// lstMod.
        /// </summary>
        private bool isInfoModified()
        {
            bool IsModified = false;

            JALRABEX.BusinessLayer.Role BO = new JALRABEX.BusinessLayer.Role(CurrentAccess.cnPublic);
            BO.LoadByPK(BOreg.iRole_id);

            // The role itself is compared first. The rights are checked only when the role
            // matches.
            IsModified = !JALRABEXUtility.compareDCObjSame(BO, BOreg);
            if (!IsModified)
            {
                bool found = false;
                JALRABEX.BusinessLayer.Module BOMod;
                BOMod = new JALRABEX.BusinessLayer.Module(CurrentAccess.cnPublic);
                BOMod.sRoleId = BOreg.sRoleId;
                BOMod.WhereFilter = JALRABEX.BusinessLayer.ModuleDC.WhereFilters.FK_jalrabexModule_jalrabexRole;
                BOMod.Open(false);
                // A different row count already means a change. Example: 4 stored rows against 3
                // in lstMod returns true without comparing contents.
                if (BOMod.RowCount() == lstMod.Count)
                {
                    while (BOMod.Read())
                    {
                        found = false;
                        foreach (JALRABEX.BusinessLayer.Module _BOMod in lstMod)
                        {
                            // With equal counts, each stored row must find a list entry with the
                            // same menu, company and action. Example: stored "R......" against
                            // listed "RN....." is not found, so the role counts as modified.
                            if (BOMod.sMenuCode == _BOMod.sMenuCode && BOMod.sCompanyCode == _BOMod.sCompanyCode && BOMod.sModuleAction == _BOMod.sModuleAction)
                            {
                                found = true;
                                break;
                            }
                        }

                        if (!found)
                        {
                            IsModified = true;
                            break;
                        }
                    }
                }
                else IsModified = true;
            }

            return IsModified;
        }
        #endregion

        #region click/select/copy/paste

        /// <summary>
        /// Clicking a company header selects that whole column. Ctrl-click adds the column to the
        /// selection, or deselects it if all of its cells were already selected.
        /// </summary>
        private void grdRights_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Columns 0 and 1 are the name and code columns and hold no rights.
            if (e.ColumnIndex < 2) return;
            if (!(grdRights.Columns[e.ColumnIndex] is DataGridViewButtonColumn)) return;

            bool bSelect = true;
            int totalRow = grdRights.Rows.Count;
            // With Ctrl held, bSelect stays false only if every cell in the column is already
            // selected. That case toggles the column off.
            if (ModifierKeys == Keys.Control)
            {
                bSelect = false;
                for (int row = 0; row < totalRow; row++)
                {
                    if (!grdRights.Rows[row].Cells[e.ColumnIndex].Selected)
                    {
                        // found unselected cell, then select whole column
                        bSelect = true;
                        break;
                    }
                }
            }

            for (int i = 0; i < totalRow; i++)
            {
                // A plain click first drops the other selections, so only this column remains
                // selected.
                if (ModifierKeys != Keys.Control) grdRights.Rows[i].Selected = false;
                grdRights.Rows[i].Cells[e.ColumnIndex].Selected = bSelect;
            }

            // CellEnter reads only the selection, not its arguments, so the placeholder arguments
            // here carry no meaning.
            grdRights_CellEnter(new object(), new DataGridViewCellEventArgs(0, e.RowIndex));
        }

        /// <summary>
        /// Mirrors the selected button cells into the checkboxes. The first such cell sets each box
        /// by letter, and any later cell that disagrees turns that box Indeterminate. Example:
        /// "R-N-.-.-.-.-." and "R-.-.-.-.-.-." give Read ticked and New Indeterminate.
        /// </summary>
        private void grdRights_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            bool found = false;
            int i;
            for (i = 0; i < grdRights.SelectedCells.Count; i++)
            {
                if (!(grdRights.SelectedCells[i] is DataGridViewButtonCell)) continue; // not datagridviewbuttoncell, next

                // uncheck all
                chkAll.Checked = false;
                // Setting Checked from code raises the boxes' CheckedChanged handlers. They return
                // at once because the boxes are not focused, so the cells are not rewritten here.
                chkRead.Checked = false;
                chkNew.Checked = false;
                chkEdit.Checked = false;
                chkDelete.Checked = false;
                chkPrint.Checked = false;
                chkViewHistory.Checked = false;
                chkReport.Checked = false;

                // then copy value from first selected cell
                chkRead.Checked = grdRights.SelectedCells[i].Value.ToString().Contains("R");
                chkNew.Checked = grdRights.SelectedCells[i].Value.ToString().Contains("N");
                chkEdit.Checked = grdRights.SelectedCells[i].Value.ToString().Contains("E");
                chkDelete.Checked = grdRights.SelectedCells[i].Value.ToString().Contains("D");
                chkPrint.Checked = grdRights.SelectedCells[i].Value.ToString().Contains("P");
                chkViewHistory.Checked = grdRights.SelectedCells[i].Value.ToString().Contains("H");
                chkReport.Checked = grdRights.SelectedCells[i].Value.ToString().Contains("T");
                found = true;
                break;
            }

            for (i = 0; i < grdRights.SelectedCells.Count; i++)
            {
                if (!(grdRights.SelectedCells[i] is DataGridViewButtonCell)) continue; // not datagridviewbuttoncell, next

                // compare with other cells, for different value, make indeterminate
                if (chkRead.CheckState != CheckState.Indeterminate && chkRead.Checked != grdRights.SelectedCells[i].Value.ToString().Contains("R")) chkRead.CheckState = CheckState.Indeterminate;
                if (chkNew.CheckState != CheckState.Indeterminate && chkNew.Checked != grdRights.SelectedCells[i].Value.ToString().Contains("N")) chkNew.CheckState = CheckState.Indeterminate;
                if (chkEdit.CheckState != CheckState.Indeterminate && chkEdit.Checked != grdRights.SelectedCells[i].Value.ToString().Contains("E")) chkEdit.CheckState = CheckState.Indeterminate;
                if (chkDelete.CheckState != CheckState.Indeterminate && chkDelete.Checked != grdRights.SelectedCells[i].Value.ToString().Contains("D")) chkDelete.CheckState = CheckState.Indeterminate;
                if (chkPrint.CheckState != CheckState.Indeterminate && chkPrint.Checked != grdRights.SelectedCells[i].Value.ToString().Contains("P")) chkPrint.CheckState = CheckState.Indeterminate;
                if (chkViewHistory.CheckState != CheckState.Indeterminate && chkViewHistory.Checked != grdRights.SelectedCells[i].Value.ToString().Contains("H")) chkViewHistory.CheckState = CheckState.Indeterminate;
                if (chkReport.CheckState != CheckState.Indeterminate && chkReport.Checked != grdRights.SelectedCells[i].Value.ToString().Contains("T")) chkReport.CheckState = CheckState.Indeterminate;
            }

            // Box states are set; now the selection decides which boxes can be used. Without a
            // license for the enhanced version, only All is usable, and it sets all seven actions
            // together.
            if (found) // found cell->activate
            {
                chkAll.Enabled = true;
                if (JALRABEXLicenseClient.LicenseData.isEnhancedVersion)
                {
                    chkRead.Enabled = true;
                    chkNew.Enabled = true;
                    chkEdit.Enabled = true;
                    chkDelete.Enabled = true;
                    chkPrint.Enabled = true;
                    chkViewHistory.Enabled = true;
                    chkReport.Enabled = true;
                    grpEnhanced.Enabled = true;
                }
                else
                {
                    chkRead.Enabled = false;
                    chkNew.Enabled = false;
                    chkEdit.Enabled = false;
                    chkDelete.Enabled = false;
                    chkPrint.Enabled = false;
                    chkViewHistory.Enabled = false;
                    chkReport.Enabled = false;
                    grpEnhanced.Enabled = false;
                }
                // Checked is true for an Indeterminate box too, so All also shows ticked when each
                // box is either ticked or mixed.
                chkAll.Checked = chkRead.Checked && chkNew.Checked && chkEdit.Checked && chkDelete.Checked && chkPrint.Checked && chkViewHistory.Checked && chkReport.Checked;
            }
            else // not found, no cell->deactivate
            {
                // No button cell is selected, so every box is cleared and disabled.
                chkAll.Checked = false;
                chkRead.Checked = false;
                chkNew.Checked = false;
                chkEdit.Checked = false;
                chkDelete.Checked = false;
                chkPrint.Checked = false;
                chkViewHistory.Checked = false;
                chkReport.Checked = false;
                chkAll.Enabled = false;
                chkRead.Enabled = false;
                chkNew.Enabled = false;
                chkEdit.Enabled = false;
                chkDelete.Enabled = false;
                chkPrint.Enabled = false;
                chkViewHistory.Enabled = false;
                chkReport.Enabled = false;
                grpEnhanced.Enabled = false;
            }
        }        

        /// <summary>
        /// Only a user change acts on All. Ticking it grants all seven actions, unticking removes
        /// them, and the result is written to every selected cell.
        /// </summary>
        private void chkAll_CheckedChanged(object sender, EventArgs e)
        {
            // Programmatic changes, such as the ones in CellEnter, are ignored here. Without this
            // check, refreshing the boxes would overwrite the selected cells.
            if (!chkAll.Focused) return; // from program, but not user key-in

            if (chkAll.Checked)
            {
                chkRead.Checked = true;
                chkNew.Checked = true;
                chkEdit.Checked = true;
                chkDelete.Checked = true;
                chkPrint.Checked = true;
                chkViewHistory.Checked = true;
                chkReport.Checked = true;
            }
            else
            {
                chkRead.Checked = false;
                chkNew.Checked = false;
                chkEdit.Checked = false;
                chkDelete.Checked = false;
                chkPrint.Checked = false;
                chkViewHistory.Checked = false;
                chkReport.Checked = false;
            }

            setGrdRightsCells();
        }

        /// <summary>
        /// Read is the base right. Unticking it removes every other action, matching the handlers
        /// below that tick Read whenever another action is ticked.
        /// </summary>
        private void chkRead_CheckedChanged(object sender, EventArgs e)
        {
            if (!chkRead.Focused) return; // from program, but not user key-in

            if (!chkRead.Checked)
            {
                chkNew.Checked = false;
                chkEdit.Checked = false;
                chkDelete.Checked = false;
                chkPrint.Checked = false;
                chkViewHistory.Checked = false;
                chkReport.Checked = false;
            }
            chkAll.Checked = chkRead.Checked && chkNew.Checked && chkEdit.Checked && chkDelete.Checked && chkPrint.Checked && chkViewHistory.Checked && chkReport.Checked;

            setGrdRightsCells();
        }

        /// <summary>
        /// Ticking New also ticks Read. All is then recomputed, and the boxes are written to the
        /// selected cells.
        /// </summary>
        private void chkNew_CheckedChanged(object sender, EventArgs e)
        {
            if (!chkNew.Focused) return; // from program, but not user key-in

            if (chkNew.Checked) chkRead.Checked = true;
            chkAll.Checked = chkRead.Checked && chkNew.Checked && chkEdit.Checked && chkDelete.Checked && chkPrint.Checked && chkViewHistory.Checked && chkReport.Checked;
            setGrdRightsCells();
        }

        /// <summary>
        /// Same rule for Edit: it cannot be granted without Read.
        /// </summary>
        private void chkEdit_CheckedChanged(object sender, EventArgs e)
        {
            if (!chkEdit.Focused) return; // from program, but not user key-in

            if (chkEdit.Checked) chkRead.Checked = true;
            chkAll.Checked = chkRead.Checked && chkNew.Checked && chkEdit.Checked && chkDelete.Checked && chkPrint.Checked && chkViewHistory.Checked && chkReport.Checked;
            setGrdRightsCells();
        }

        /// <summary>
        /// Same rule for Delete/Void: it cannot be granted without Read.
        /// </summary>
        private void chkDelete_CheckedChanged(object sender, EventArgs e)
        {
            if (!chkDelete.Focused) return; // from program, but not user key-in

            if (chkDelete.Checked) chkRead.Checked = true;
            chkAll.Checked = chkRead.Checked && chkNew.Checked && chkEdit.Checked && chkDelete.Checked && chkPrint.Checked && chkViewHistory.Checked && chkReport.Checked;
            setGrdRightsCells();
        }

        /// <summary>
        /// Same rule for Print: it cannot be granted without Read.
        /// </summary>
        private void chkPrint_CheckedChanged(object sender, EventArgs e)
        {
            if (!chkPrint.Focused) return; // from program, but not user key-in

            if (chkPrint.Checked) chkRead.Checked = true;
            chkAll.Checked = chkRead.Checked && chkNew.Checked && chkEdit.Checked && chkDelete.Checked && chkPrint.Checked && chkViewHistory.Checked && chkReport.Checked;
            setGrdRightsCells();
        }

        /// <summary>
        /// Same rule for View History: it cannot be granted without Read.
        /// </summary>
        private void chkViewHistory_CheckedChanged(object sender, EventArgs e)
        {
            if (!chkViewHistory.Focused) return; // from program, but not user key-in

            if (chkViewHistory.Checked) chkRead.Checked = true;
            chkAll.Checked = chkRead.Checked && chkNew.Checked && chkEdit.Checked && chkDelete.Checked && chkPrint.Checked && chkViewHistory.Checked && chkReport.Checked;
            setGrdRightsCells();
        }

        /// <summary>
        /// Same rule for Report: it cannot be granted without Read.
        /// </summary>
        private void chkReport_CheckedChanged(object sender, EventArgs e)
        {
            if (!chkReport.Focused) return; // from program, but not user key-in

            if (chkReport.Checked) chkRead.Checked = true;
            chkAll.Checked = chkRead.Checked && chkNew.Checked && chkEdit.Checked && chkDelete.Checked && chkPrint.Checked && chkViewHistory.Checked && chkReport.Checked;

            setGrdRightsCells();
        }

        /// <summary>
        /// Writes the box states into every selected button cell. An Indeterminate box leaves that
        /// letter as it is in each cell, so a mixed selection keeps its differences. Example: with
        /// New Indeterminate and Edit ticked, "R-N-.-.-.-.-." becomes "R-N-E-.-.-.-.", and
        /// "R-.-.-.-.-.-." becomes "R-.-E-.-.-.-.".
        /// </summary>
        private void setGrdRightsCells()
        {
            for (int i = 0; i < grdRights.SelectedCells.Count; i++)
            {
                if (!(grdRights.SelectedCells[i] is DataGridViewButtonCell)) continue; // not datagridviewbuttoncell, next

                // set status result to datagridcell
                if (chkRead.CheckState != CheckState.Indeterminate) grdRights.SelectedCells[i].Value = setActionDisplay(grdRights.SelectedCells[i].Value.ToString(), "R", chkRead.Checked);
                if (chkNew.CheckState != CheckState.Indeterminate) grdRights.SelectedCells[i].Value = setActionDisplay(grdRights.SelectedCells[i].Value.ToString(), "N", chkNew.Checked);
                if (chkEdit.CheckState != CheckState.Indeterminate) grdRights.SelectedCells[i].Value = setActionDisplay(grdRights.SelectedCells[i].Value.ToString(), "E", chkEdit.Checked);
                if (chkDelete.CheckState != CheckState.Indeterminate) grdRights.SelectedCells[i].Value = setActionDisplay(grdRights.SelectedCells[i].Value.ToString(), "D", chkDelete.Checked);
                if (chkPrint.CheckState != CheckState.Indeterminate) grdRights.SelectedCells[i].Value = setActionDisplay(grdRights.SelectedCells[i].Value.ToString(), "P", chkPrint.Checked);
                if (chkViewHistory.CheckState != CheckState.Indeterminate) grdRights.SelectedCells[i].Value = setActionDisplay(grdRights.SelectedCells[i].Value.ToString(), "H", chkViewHistory.Checked);
                if (chkReport.CheckState != CheckState.Indeterminate) grdRights.SelectedCells[i].Value = setActionDisplay(grdRights.SelectedCells[i].Value.ToString(), "T", chkReport.Checked);
            }
        }

        /// <summary>
        /// Sets one action letter in the 13-character mask: R at index 0, N at 2, E at 4, D at 6, P
        /// at 8, H at 10 and T at 12. A non-blank input must be a full mask, or Remove throws. An
        /// unknown action returns the trimmed input unchanged.
        /// </summary>
        private string setActionDisplay(string sActionDisplay, string sAction, bool isEnable)
        {
            string sResult = sActionDisplay;
            // A blank cell starts from the all-dot mask. Example: "" with E granted gives
            // ".-.-E-.-.-.-.".
            if (sActionDisplay.Trim() == "") sResult = ".-.-.-.-.-.-."; // in case no value:
            else sResult = sActionDisplay.Trim();

            if (sAction == "R")
            {
                // Each branch removes one character and inserts the letter or a dot at the same
                // index, so the mask stays 13 characters long.
                sResult = sResult.Remove(0, 1);
                if (isEnable) sResult = sResult.Insert(0, "R");
                else sResult = sResult.Insert(0, ".");
            }
            else if (sAction == "N")
            {
                sResult = sResult.Remove(2, 1);
                if (isEnable) sResult = sResult.Insert(2, "N");
                else sResult = sResult.Insert(2, ".");
            }
            else if (sAction == "E")
            {
                sResult = sResult.Remove(4, 1);
                if (isEnable) sResult = sResult.Insert(4, "E");
                else sResult = sResult.Insert(4, ".");
            }
            else if (sAction == "D")
            {
                sResult = sResult.Remove(6, 1);
                if (isEnable) sResult = sResult.Insert(6, "D");
                else sResult = sResult.Insert(6, ".");
            }
            else if (sAction == "P")
            {
                sResult = sResult.Remove(8, 1);
                if (isEnable) sResult = sResult.Insert(8, "P");
                else sResult = sResult.Insert(8, ".");
            }
            else if (sAction == "H")
            {
                sResult = sResult.Remove(10, 1);
                if (isEnable) sResult = sResult.Insert(10, "H");
                else sResult = sResult.Insert(10, ".");
            }
            else if (sAction == "T")
            {
                sResult = sResult.Remove(12, 1);
                if (isEnable) sResult = sResult.Insert(12, "T");
                else sResult = sResult.Insert(12, ".");
            }

            // An all-dot result becomes "", so FormMoveToDataClass stores no row for the cell.
            // Example: "R-.-.-.-.-.-." with R removed gives "".
            if (sResult == ".-.-.-.-.-.-.") sResult = ""; // delete if no action available
            return sResult;
        }

        #endregion
    }
}
