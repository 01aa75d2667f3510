/*
 * Provides a WinForms screen for registering adjustment records (code, description, chart account
 * and type) by overriding hooks of JALRABEXFormBase. Form_Load creates the shared business object
 * BOreg and the fixed type list, then hands report and display settings to the base form. FormShow
 * loads BOreg by CurrentId and copies it into the controls, while FormMoveToDataClass copies the
 * controls back into BOreg for ItemInsert or ItemUpdate to write. Insert, update and delete each
 * take a database token around the write and its log entry, then mark the table as updated and
 * refresh the shared adjustment buffer.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Reporting.WinForms;
using JALRABEX.BusinessLayer;
using JALRABEX.Utility;

namespace JALRABEX.WinApp.frmUI
{
    public class frmAdjustmentReg : JALRABEX.WinApp.JALRABEXFormBase
    {
        /// <summary>
        /// Created in FormInit and reused by FormShow, FormMoveToDataClass, ItemInsert, ItemUpdate
        /// and ItemDelete, so those methods depend on Form_Load having run first.
        /// </summary>
        private Adjustment BOreg;
        private System.Windows.Forms.GroupBox grpEntry;
        private System.Windows.Forms.Label lblDescription;
        private JALRABEX.Utility.ccTextBox txtDescription;
        private System.Windows.Forms.Label lblCode;
        private JALRABEX.Utility.ccTextBox txtCode;
        private JALRABEX.Utility.ccComboBox cboChart;
        private System.Windows.Forms.Label lblChart;
        private JALRABEX.Utility.ucAuditInfo ucAuditInfo;
        private JALRABEX.Utility.ccComboBox cboType;
        private System.Windows.Forms.Label lblType;
        private System.ComponentModel.IContainer components = null;
        public frmAdjustmentReg()
        {
            InitializeComponent();
        }
        private void Form_Load(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            FormInit();
            // Runs after FormInit, so BOreg, DisplayString and the type list already exist when
            // the base form sets itself up; the report name here is the prefix of the dataset name
            // that ReportShow passes to LoadReportViewer.
            InitialiseFormBase("SetupRegDescription", "rptAdjustmentReg", FormReportTypeEnum.Normal, false, false, true, false, true, "");
            this.Cursor = Cursors.Default;
        }
        private void FormInit()
        {
            BOreg = new Adjustment(CurrentAccess.cnPublic);
            cboType.Items.Clear();
            // Each item pairs a stored code with display text. SetSelectedValue matches the code
            // against BOreg.sAdjType, and GetSelectedValueString writes the code back, so these
            // codes must match what the table holds.
            cboType.Items.Add(new JALRABEXListItemString("NEW","New"));
            cboType.Items.Add(new JALRABEXListItemString("ADJ", "Adjustment"));
            cboType.Items.Add(new JALRABEXListItemString("CAD", "Cost Adjustment")); 
            cboType.Items.Add(new JALRABEXListItemString("MOV", "Movement"));
            DisplayString = "Adjustment Type Registration";
            UpdateString = "Adjustment";
        }
        protected override void LoadTransationGridList()
        {
            string sSQLStatement;

            // The inner select renames the table's columns to Id, sCode and sDescription, and the
            // outer query names the derived table a, so the generic search WHERE from
            // getSearchWhere and the ORDER BY can use those names.
            sSQLStatement = "SELECT Id, sCode, sDescription FROM (";
            sSQLStatement = sSQLStatement + Environment.NewLine + "SELECT iAdj_id AS Id, sAdjCode AS sCode, sAdjDescription AS sDescription FROM jalrabexAdjustment";
            sSQLStatement = sSQLStatement + Environment.NewLine + ") a";
            sSQLStatement = sSQLStatement + Environment.NewLine + getSearchWhere("");
            sSQLStatement = sSQLStatement + Environment.NewLine + "ORDER BY sCode";

            DataTable sourceTable;
            sourceTable = JALRABEXUtility.getDataTable(sSQLStatement, false);

            FillGrdList(sourceTable);

        }
        protected override void ReportShow()
        {
            base.ReportShow();
            // Returns before any query runs when the report is not being previewed or no record is
            // selected (CurrentId 0).
            if (isReportPreview() == false)
                return;
            if (CurrentId == 0)
                return;

            string sSQLStatement;

            sSQLStatement = "SELECT ";
            sSQLStatement = sSQLStatement + "jalrabexAdjustment.iAdj_id, ";
            sSQLStatement = sSQLStatement + "jalrabexAdjustment.sAdjCode, ";
            sSQLStatement = sSQLStatement + "jalrabexAdjustment.sAdjDescription, ";
            sSQLStatement = sSQLStatement + "jalrabexChart.sChartCode, ";
            sSQLStatement = sSQLStatement + "jalrabexChart.sChartDescription, ";
            sSQLStatement = sSQLStatement + "jalrabexAdjustment.sAdjType ";
            sSQLStatement = sSQLStatement + "FROM ";
            sSQLStatement = sSQLStatement + "jalrabexAdjustment ";
            // The left outer join keeps the adjustment row even when sAdjChart matches no chart
            // code, and the chart columns then come back null in the report.
            sSQLStatement = sSQLStatement + "LEFT OUTER JOIN jalrabexChart ON jalrabexAdjustment.sAdjChart = jalrabexChart.sChartCode ";
            sSQLStatement = sSQLStatement + "WHERE jalrabexAdjustment.iAdj_id = " + CurrentId + " ";

            // The report takes no parameters, so an empty array is passed.
            ReportParameter[] arrRParam = new ReportParameter[0];
            LoadReportViewer(JALRABEXUtility.getDataSet(sSQLStatement, false), "rptAdjustmentReg_jalrabexVwAdjustment", arrRParam);
        }
        protected override void FormClear()
        {

            txtCode.Text = "";
            txtDescription.Text = "";
            JALRABEXCombobox.NullValue(cboChart);
            JALRABEXCombobox.NullValue(cboType);

            ucAuditInfo.fillInfo("", "", "", "");
        }
        protected override bool FormShow(JALRABEX.WinApp.JALRABEXFormBase.FormShowTypeEnum FormShowType)
        {
            switch (FormShowType)
            {
                // Only Normal reloads BOreg. Log and Import show NOT_IMPLEMENT and return false
                // before any control changes. Any other enum value skips the switch and shows
                // whatever BOreg already holds.
                case FormShowTypeEnum.Normal: BOreg.LoadByPK(CurrentId);
                    break;

                case FormShowTypeEnum.Log:
                    JALRABEXUtility.ShowMessage("NOT_IMPLEMENT", "");
                    return false;

                case FormShowTypeEnum.Import:
                    JALRABEXUtility.ShowMessage("NOT_IMPLEMENT", "");
                    return false;
            }

            txtCode.Text = BOreg.sAdjCode;
            txtDescription.Text = BOreg.sAdjDescription;
            JALRABEXCombobox.SetSelectedValue(cboChart, BOreg.sAdjChart);
            JALRABEXCombobox.SetSelectedValue(cboType, BOreg.sAdjType);

            // Fills the audit panel with insert and last-update stamps from the loaded row.
            // FormClear and ItemCopy blank the same panel with four empty strings.
            ucAuditInfo.fillInfo(BOreg.dtInsert_dt, BOreg.sInsert_id, BOreg.dtLastUpdate_dt, BOreg.sLastUpdate_id);

            return true;
        }
        public override void fillCombobox(string sType)
        {
            switch (sType)
            {
                case "":
                    // An empty sType is the plain load of the chart list, filtered by "StockAdj".
                    JALRABEXLoadCombo.loadCboChart(this, cboChart, "StockAdj");
                    break;
                case "Chart":
                    // On a "Chart" reload, the selected chart code is read before the list is
                    // rebuilt and then selected again, so the user's choice survives the refresh.
                    // With nothing selected, the list is simply reloaded. Any other sType does
                    // nothing.
                    if (cboChart.SelectedIndex != -1)
                    {
                        string sChart = JALRABEXCombobox.GetSelectedValueString(cboChart);
                        JALRABEXLoadCombo.loadCboChart(this, cboChart, "StockAdj");
                        JALRABEXCombobox.SetSelectedValue(cboChart, sChart);
                    }
                    else
                        JALRABEXLoadCombo.loadCboChart(this, cboChart, "StockAdj");
                    break;
            }
        }
        public override bool gotoRecord(string sCode)
        {
            // Looks the code up through a separate Adjustment filtered on sAdjCode. When a row is
            // found, it moves through the id overload. For example, a code with no row returns
            // true without moving the form.
            Adjustment linkItemType = new Adjustment(CurrentAccess.cnPublic);

            linkItemType.sAdjCode = sCode;
            linkItemType.WhereFilter = Adjustment.WhereFilters.sAdjCode;
            linkItemType.Open(false);

            if (linkItemType.Read())
                return gotoRecord(linkItemType.iAdj_id);
            else
                return true;
        }

        protected override bool FormValidate()
        {
            // Code is the only mandatory field; description, chart and type may be left empty. The
            // result of ShowMessage becomes the validation result.
            if (txtCode.Text == "") return JALRABEXUtility.ShowMessage("MANDATORY");

            return true;
        }
        protected override void FormMoveToDataClass()
        {
            // Insert stamps are set only while adding, so an edit keeps the original creator and
            // time. The last-update stamps below are set on every save.
            if (FormState == FormStateEnum.Adding)
            {
                BOreg.dtInsert_dt = JALRABEX.Utility.JALRABEXDate.NowFormatted();
                BOreg.sInsert_id = CurrentAccess.sUserId;
            }
            BOreg.sAdjCode = txtCode.Text;
            BOreg.sAdjDescription = txtDescription.Text;
            BOreg.sAdjChart = JALRABEXCombobox.GetSelectedValueString(cboChart);
            BOreg.sAdjType = JALRABEXCombobox.GetSelectedValueString(cboType);

            BOreg.dtLastUpdate_dt = JALRABEX.Utility.JALRABEXDate.NowFormatted();
            BOreg.sLastUpdate_id = CurrentAccess.sUserId;
        }

        protected override void ItemNew()
        {
            base.ItemNew();
            // New and copy unlock code, chart and type. ItemEdit locks them again, so an existing
            // record can only change its description.
            txtCode.Enabled = true;
            txtCode.Focus();

            cboChart.Enabled = true;
            cboType.Enabled = true;
        }
        protected override void ItemCopy()
        {
            base.ItemCopy();
            txtCode.Enabled = true;
            // A copy is not yet a saved row, so the audit stamps from the source record are
            // cleared.
            ucAuditInfo.fillInfo("", "", "", "");
            txtCode.Focus();
            cboChart.Enabled = true;
            cboType.Enabled = true;
        }
        protected override void ItemEdit()
        {
            base.ItemEdit();
            txtCode.Enabled = false;
            txtDescription.Focus();

            cboChart.Enabled = false;
            cboType.Enabled = false;
        }
        protected override void ItemDelete()
        {
            try
            {
                if (JALRABEXMessageBox.MsgboxYesNo2("Delete this " + DisplayString + "?", "Delete"))
                {
                    // The token is released both after a successful delete and in the catch, so it
                    // is not held when the delete or log throws.
                    JALRABEX.Utility.JALRABEXDataBaseToken.getDataBaseToken();

                    Adjustment linkType;
                    linkType = new Adjustment(CurrentAccess.cnPublic);
                    // The row is loaded into a separate object before deleting, so that LogAdd can
                    // record its values after it is gone from the table.
                    linkType.LoadByPK(CurrentId);
                    BOreg.DeleteByPK(CurrentId);
                    LogAdd(linkType, "Delete");

                    JALRABEX.Utility.JALRABEXDataBaseToken.releaseDataBaseToken();
                    JALRABEXUtility.updateTableLastUpdate("jalrabexAdjustment");
                    CurrentAccess.buffer.bfAdjustment.Refresh();

                    base.ItemDelete();
                }
            }
            catch (Exception e)
            {
                JALRABEX.Utility.JALRABEXDataBaseToken.releaseDataBaseToken();
                JALRABEXUtility.ShowMessage(e.Message, "ItemDelete()");
            }

        }
        protected override Boolean ItemInsert()
        {
            try
            {
                JALRABEX.Utility.JALRABEXDataBaseToken.getDataBaseToken();

                // A new row starts with concurrency id 1. LogAdd then reloads by BOreg.iAdj_id,
                // which relies on Insert having set that id, and the same id becomes LastId.
                BOreg.iConcurrency_id = 1;
                BOreg.Insert();
                LogAdd(BOreg, "Insert");

                JALRABEX.Utility.JALRABEXDataBaseToken.releaseDataBaseToken();
                JALRABEXUtility.updateTableLastUpdate("jalrabexAdjustment");
                CurrentAccess.buffer.bfAdjustment.Refresh();

                LastId = BOreg.iAdj_id;

                return base.ItemInsert();
            }
            catch (Exception e)
            {
                JALRABEX.Utility.JALRABEXDataBaseToken.releaseDataBaseToken();
                JALRABEXUtility.ShowMessage(e.Message, "ItemInsert()");
                return false;
            }
        }
        protected override Boolean ItemUpdate()
        {
            try
            {
                JALRABEX.Utility.JALRABEXDataBaseToken.getDataBaseToken();

                Adjustment oldAdjustment;
                oldAdjustment = new Adjustment(CurrentAccess.cnPublic);
                // The stored row is compared with BOreg, and the update and its log entry run only
                // when they differ. The table mark, buffer refresh and LastId still run when
                // nothing changed.
                oldAdjustment.LoadByPK(BOreg.iAdj_id);

                // If changed, then only update
                if (!JALRABEXUtility.compareDCObjSame(oldAdjustment, BOreg))
                {
                    BOreg.UpdateByPK(BOreg.iAdj_id);
                    LogAdd(BOreg, "Update");
                }

                JALRABEX.Utility.JALRABEXDataBaseToken.releaseDataBaseToken();
                JALRABEXUtility.updateTableLastUpdate("jalrabexAdjustment");
                CurrentAccess.buffer.bfAdjustment.Refresh();
                LastId = BOreg.iAdj_id;

                return base.ItemUpdate();
            }
            catch (Exception e)
            {
                JALRABEX.Utility.JALRABEXDataBaseToken.releaseDataBaseToken();
                JALRABEXUtility.ShowMessage(e.Message, "ItemUpdate()");
                return false;
            }
        }
        private void LogAdd(Adjustment BO, String sStatus)
        {
            // Insert and update reload the row so the log captures the stored values. Delete
            // passes the copy loaded before deletion, because the row no longer exists to reload.
            // ToUpper makes the status check case-insensitive.
            if (sStatus.ToUpper() == "INSERT" || sStatus.ToUpper() == "UPDATE")
                BO.LoadByPK(BO.iAdj_id);

            // The log entry is keyed by table name and adjustment code and takes the first table
            // of the object's DataSet as its data.
            JALRABEXRegLog.InsertRegLog(BO.TableName, BO.sAdjCode, BO.DataSet.Tables[0], sStatus);
        }

        protected override void Dispose(bool disposing)
        {
            // Only the designer container is disposed here; the base form disposes the rest.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds and places the controls on the detail tab page. The final wiring of Load to
        /// Form_Load is what starts FormInit and the base form setup.
        /// </summary>
        private void InitializeComponent()
        {
            this.grpEntry = new System.Windows.Forms.GroupBox();
            this.cboType = new JALRABEX.Utility.ccComboBox();
            this.lblType = new System.Windows.Forms.Label();
            this.cboChart = new JALRABEX.Utility.ccComboBox();
            this.lblChart = new System.Windows.Forms.Label();
            this.lblDescription = new System.Windows.Forms.Label();
            this.txtDescription = new JALRABEX.Utility.ccTextBox();
            this.lblCode = new System.Windows.Forms.Label();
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
            this.tpgDetail.Controls.SetChildIndex(this.grpEntry, 0);
            this.tpgDetail.Controls.SetChildIndex(this.ucAuditInfo, 0);
            // 
            // grpEntry
            // 
            this.grpEntry.Controls.Add(this.cboType);
            this.grpEntry.Controls.Add(this.lblType);
            this.grpEntry.Controls.Add(this.cboChart);
            this.grpEntry.Controls.Add(this.lblChart);
            this.grpEntry.Controls.Add(this.lblDescription);
            this.grpEntry.Controls.Add(this.txtDescription);
            this.grpEntry.Controls.Add(this.lblCode);
            this.grpEntry.Controls.Add(this.txtCode);
            this.grpEntry.Location = new System.Drawing.Point(5, 5);
            this.grpEntry.Margin = new System.Windows.Forms.Padding(0);
            this.grpEntry.Name = "grpEntry";
            this.grpEntry.Padding = new System.Windows.Forms.Padding(0);
            this.grpEntry.Size = new System.Drawing.Size(370, 177);
            this.grpEntry.TabIndex = 0;
            this.grpEntry.TabStop = false;
            // 
            // cboType
            // 
            this.cboType.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboType.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboType.FormattingEnabled = true;
            this.cboType.Location = new System.Drawing.Point(100, 137);
            this.cboType.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cboType.Name = "cboType";
            this.cboType.Size = new System.Drawing.Size(250, 24);
            this.cboType.TabIndex = 3;
            // 
            // lblType
            // 
            this.lblType.Location = new System.Drawing.Point(20, 140);
            this.lblType.Name = "lblType";
            this.lblType.Size = new System.Drawing.Size(80, 16);
            this.lblType.TabIndex = 7;
            this.lblType.Text = "Type";
            // 
            // cboChart
            // 
            this.cboChart.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboChart.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboChart.FormattingEnabled = true;
            this.cboChart.Location = new System.Drawing.Point(100, 97);
            this.cboChart.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cboChart.Name = "cboChart";
            this.cboChart.Size = new System.Drawing.Size(250, 24);
            this.cboChart.TabIndex = 2;
            this.cboChart.Tag = "";
            // 
            // lblChart
            // 
            this.lblChart.Location = new System.Drawing.Point(20, 100);
            this.lblChart.Name = "lblChart";
            this.lblChart.Size = new System.Drawing.Size(80, 16);
            this.lblChart.TabIndex = 6;
            this.lblChart.Text = "A/C";
            // 
            // lblDescription
            // 
            this.lblDescription.Location = new System.Drawing.Point(20, 60);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new System.Drawing.Size(80, 16);
            this.lblDescription.TabIndex = 5;
            this.lblDescription.Text = "Description";
            // 
            // txtDescription
            // 
            this.txtDescription.AcceptsTab = true;
            this.txtDescription.Location = new System.Drawing.Point(100, 57);
            this.txtDescription.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtDescription.MaxLength = 100;
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.Size = new System.Drawing.Size(250, 23);
            this.txtDescription.TabIndex = 1;
            this.txtDescription.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Normal;
            this.txtDescription.TextForeColor = System.Drawing.Color.Empty;
            this.txtDescription.WaterMarkForeColor = System.Drawing.Color.LightGray;
            this.txtDescription.WaterMarkText = "";
            // 
            // lblCode
            // 
            this.lblCode.Location = new System.Drawing.Point(20, 20);
            this.lblCode.Name = "lblCode";
            this.lblCode.Size = new System.Drawing.Size(80, 16);
            this.lblCode.TabIndex = 4;
            this.lblCode.Text = "Code";
            // 
            // txtCode
            // 
            this.txtCode.AcceptsTab = true;
            this.txtCode.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtCode.Location = new System.Drawing.Point(100, 17);
            this.txtCode.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtCode.MaxLength = 10;
            this.txtCode.Name = "txtCode";
            this.txtCode.Size = new System.Drawing.Size(250, 23);
            this.txtCode.TabIndex = 0;
            this.txtCode.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Code;
            this.txtCode.TextForeColor = System.Drawing.Color.Empty;
            this.txtCode.WaterMarkForeColor = System.Drawing.Color.LightGray;
            this.txtCode.WaterMarkText = "";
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
            // frmAdjustmentReg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(984, 662);
            this.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.Name = "frmAdjustmentReg";
            this.ShowIcon = false;
            this.Text = "Adjustment Reason Registration";
            this.Load += new System.EventHandler(this.Form_Load);
            this.tpgDetail.ResumeLayout(false);
            this.grpEntry.ResumeLayout(false);
            this.grpEntry.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
