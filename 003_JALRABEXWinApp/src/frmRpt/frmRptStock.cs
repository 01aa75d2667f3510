/*
 * Shows a stock report screen and prints it. Filter controls select item, lot, warehouse,
 * location, three category levels and an exclude option. FormShow copies these into fields,
 * fetches a DataSet through CCStock.getStockDS and binds its first table to the grid. ReportPrint
 * then does one of two things: it passes the live filter values to a report list dialog, or it
 * picks a layout from cboPrint and prints the stored DataSet. On the second path, printing uses
 * the filters captured at the last display rather than the controls' current contents.
 */
using JALRABEX.Utility;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using JALRABEX.WinApp.CommonClass;
using System.Windows.Forms;

namespace JALRABEX.WinApp.frmRpt
{
    /// <summary>
    /// Supplies the FormShow and ReportPrint overrides for the JALRABEXReportBase form it extends.
    /// </summary>
    public class frmRptStock : JALRABEXReportBase
    {
        /// <summary>
        /// Holds the result of the last FormShow and is reused by ReportPrint. It stays null until
        /// FormShow has run.
        /// </summary>
        DataSet dsRpt1;

        /// <summary>
        /// These filter strings are a snapshot taken in FormShow and passed unchanged to
        /// CCStock.printStock.
        /// </summary>
        string sItem;
        string sLot;
        string sWarehouse;
        string sLocation;
        string sCat1;
        string sCat2;
        string sCat3;
        /// <summary>
        /// Stays 0 until FormShow sets it to 1; while it is 0, the non-list print path stops with
        /// "No Record". FormInit resets it to 0.
        /// </summary>
        int iSelect = 0;
        /// <summary>
        /// Exclude option from cboExclude: 0 none, 1 zero stock, 2 zero cost, 3 both.
        /// </summary>
        int iExclude;
        /// <summary>
        /// Created in FormInit; it loads the printout combo and resolves child lists and report
        /// info under the "STK" code.
        /// </summary>
        CCReportList mCCReportList;

        private System.Windows.Forms.GroupBox grpFilter;
        private ccDataGridView grdStock;
        private ccCheckBox chkDetail;
        private ccCheckBox chkDate;
        private ccComboBox cboPrint;
        private Label lblType;
        private ccComboBox cboExclude;
        private Label label4;
        private Label label5;
        private Label label3;
        private Label label2;
        private Label label1;
        private ucComboTextbox ucCTLocation;
        private ucComboTextbox ucCTLot;
        private ucComboTextbox ucCTWarehouse;
        private ucComboTextbox ucCTItem;
        private Label label8;
        private ucComboTextbox ucCTCat3;
        private Label label7;
        private ucComboTextbox ucCTCat2;
        private Label label6;
        private ucComboTextbox ucCTCat1;
        private System.Windows.Forms.DataGridViewTextBoxColumn StockItem;
        private System.Windows.Forms.DataGridViewTextBoxColumn StockDescription;
        private System.Windows.Forms.DataGridViewTextBoxColumn StockLot;
        private System.Windows.Forms.DataGridViewTextBoxColumn StockQty;
        private System.Windows.Forms.DataGridViewTextBoxColumn StockDOQty;
        private System.Windows.Forms.DataGridViewTextBoxColumn StockUnit;
        private System.Windows.Forms.DataGridViewTextBoxColumn StockCost;
        private System.Windows.Forms.DataGridViewTextBoxColumn StockWarehouse;
        private System.Windows.Forms.DataGridViewTextBoxColumn StockLocation;
        private System.Windows.Forms.DataGridViewTextBoxColumn StockCat1;
        private System.Windows.Forms.DataGridViewTextBoxColumn StockCat2;
        private System.Windows.Forms.DataGridViewTextBoxColumn StockCat3;
        private System.ComponentModel.IContainer components = null;

        public frmRptStock()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Shows the wait cursor only while FormInit loads the filter combos.
        /// </summary>
        private void Form_Load(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            this.FormInit();
            this.Cursor = Cursors.Default;
        }

        private void FormInit()
        {
            // With the report list form enabled, the printout selector is hidden because
            // ReportPrint opens frmRptReports instead of using cboPrint.
            if (CurrentAccess.UseReportListForm)
            {
                label4.Visible = false;
                cboPrint.Visible = false;
                this.PrintButtonText = "Report";
            }

            // Each dependent control is passed the control it pairs with before its combo list is
            // loaded.
            this.ucCTLot.Initilise(this.ucCTItem);
            JALRABEXLoadCombo.loadCTItem(this.ucCTItem.cbo);
            JALRABEXLoadCombo.loadCTLot(this.ucCTLot.cbo);

            this.ucCTLocation.Initilise(this.ucCTWarehouse);
            JALRABEXLoadCombo.loadCTWarehouse(this.ucCTWarehouse.cbo);
            JALRABEXLoadCombo.loadCTLocation(this.ucCTLocation.cbo);

            this.ucCTCat2.Initilise(this.ucCTCat1);
            this.ucCTCat3.Initilise(this.ucCTCat2);
            JALRABEXLoadCombo.loadCboItemCat1(this.ucCTCat1.cbo);
            JALRABEXLoadCombo.loadCTCat2(this.ucCTCat2.cbo);
            JALRABEXLoadCombo.loadCTCat3(this.ucCTCat3.cbo);

            // The list values 0 to 3 become iExclude through GetSelectedValue. Index 3 is selected
            // by default, so both zero stock and zero cost rows are excluded unless the user
            // changes it.
            this.cboExclude.Items.Add(new JALRABEXListItem(0, "-----"));
            this.cboExclude.Items.Add(new JALRABEXListItem(1, "Zero Stock"));
            this.cboExclude.Items.Add(new JALRABEXListItem(2, "Zero Cost"));
            this.cboExclude.Items.Add(new JALRABEXListItem(3, "Zero Stock & Cost"));
            this.mCCReportList = new CCReportList();
            // Fills cboPrint with the parent report entries for "STK", then tries to select the
            // empty value so no report starts chosen.
            this.mCCReportList.LoadParentCboPrint(this.cboPrint, "STK");
            this.cboExclude.SelectedIndex = 3;
            this.iSelect = 0;
            JALRABEXCombobox.SetSelectedValue(cboPrint, "");
        }

        /// <summary>
        /// Runs the query and rebinds the grid, with ReportDisplay set to Yes during the work and
        /// back to No at the end.
        /// </summary>
        protected override void FormShow()
        {
            this.ReportDisplay = ReportDisplayEnum.Yes;

            // Marks that data has been fetched, which allows the non-list print path.
            this.iSelect = 1;
            this.sItem = this.ucCTItem.Txt;
            this.sLot = this.ucCTLot.Txt;
            this.sWarehouse= this.ucCTWarehouse.Txt;
            this.sLocation = this.ucCTLocation.Txt;
            this.sCat1 = this.ucCTCat1.Txt;
            this.sCat2 = this.ucCTCat2.Txt;
            this.sCat3 = this.ucCTCat3.Txt;
            this.iExclude = JALRABEXCombobox.GetSelectedValue(this.cboExclude);
            this.dsRpt1 = CCStock.getStockDS(this.sItem, this.sLot, this.sWarehouse, this.sLocation, this.sCat1, this.sCat2, this.sCat3, this.iExclude);

            // Cost uses the company currency's decimal format. Quantity, DO quantity and unit cost
            // show up to six decimals with thousands separators, so 1234.5 appears as "1,234.5"
            // and 2.0000001 as "2".
            string decimalFormat = JALRABEXUtility.getDecimalFormat(CurrentAccess.sCompanyCurrency, true);
            this.grdStock.Columns["StockQty"].DefaultCellStyle.Format = "#,##0.######";
            this.grdStock.Columns["StockDOQty"].DefaultCellStyle.Format = "#,##0.######";
            this.grdStock.Columns["StockCost"].DefaultCellStyle.Format = decimalFormat;
            this.grdStock.Columns["StockUnit"].DefaultCellStyle.Format = "#,##0.######";

            // With auto-generation off, only the designer columns appear, each mapped to a source
            // column by DataPropertyName.
            this.grdStock.AutoGenerateColumns = false;
            this.grdStock.DataSource = this.dsRpt1;
            this.grdStock.DataMember = this.dsRpt1.Tables[0].TableName;
            this.grdStock.Columns["StockItem"].DataPropertyName = "Item";
            this.grdStock.Columns["StockDescription"].DataPropertyName = "Description";
            this.grdStock.Columns["StockLot"].DataPropertyName = "Lot";
            this.grdStock.Columns["StockQty"].DataPropertyName = "Qty";
            this.grdStock.Columns["StockDOQty"].DataPropertyName = "DOQty";
            this.grdStock.Columns["StockUnit"].DataPropertyName = "Unit";
            this.grdStock.Columns["StockCost"].DataPropertyName = "Cost";
            this.grdStock.Columns["StockWarehouse"].DataPropertyName = "Warehouse";
            this.grdStock.Columns["StockLocation"].DataPropertyName = "Location";
            this.grdStock.Columns["StockCat1"].DataPropertyName = "Cat1";
            this.grdStock.Columns["StockCat2"].DataPropertyName = "Cat2";
            this.grdStock.Columns["StockCat3"].DataPropertyName = "Cat3";

            this.ReportDisplay = ReportDisplayEnum.No;
        }

        /// <summary>
        /// Either opens the report list dialog with the current filters, or prints the stored
        /// DataSet using a layout chosen from cboPrint.
        /// </summary>
        protected override void ReportPrint()
        {
            if (CurrentAccess.UseReportListForm)
            {
                // This path reads the controls directly, so it does not need FormShow to have run
                // first.
                StockFormInfo info = this.GetStockFormInfo();

                frmRptReports frmRptReports = new frmRptReports();
                frmRptReports.ParameterObjectInfo = info;
                frmRptReports.FormName = "STK";
                frmRptReports.ShowDialog();
            }
            else
            {
                if (iSelect == 0)
                {
                    JALRABEXMessageBox.Show("No Record", this.Text);
                    return;
                }
                if (JALRABEXCombobox.GetSelectedValueString(this.cboPrint) == "")
                {
                    JALRABEXMessageBox.Show("Select a report to print", this.Text);
                    return;
                }
                // combo stays fixed for the whole loop; only parentCombo and parameter carry the
                // previous choice into the next dialog.
                string combo = JALRABEXCombobox.GetSelectedValueString(this.cboPrint);
                string subReportCode = string.Empty;
                string subReportName = string.Empty;
                string viewTitle = string.Empty;
                string reportTitle = string.Empty;
                string typeTitle = string.Empty;
                string parameter = string.Empty;
                string reportFilepath = string.Empty;
                string parentCombo = string.Empty;
                bool subReport = false;

                // After each print, a report that has child entries brings the option dialog back,
                // preloaded with the last choice. Cancelling that dialog ends the method.
                do
                {
                    List<JALRABEXListItemString> result = this.mCCReportList.GetChildList(combo, "STK");

                    ReportInfo reportInfo = this.mCCReportList.GetReportInfo(combo, "STK");
                    if (reportInfo != null)
                    {

                        // With child entries, the user picks a sub-report, and its name, titles
                        // and option parameter string come from the dialog.
                        if (result.Count > 0)
                        {
                            frmRptPrintOption frmRptPrintOption = new frmRptPrintOption("STK", reportInfo.Code, reportInfo.Title, result, parentCombo, parameter);
                            if (frmRptPrintOption.ShowDialog() == DialogResult.OK)
                            {
                                subReport = true;
                                parentCombo = frmRptPrintOption.ComboCode;
                                subReportCode = frmRptPrintOption.SubReportCode;
                                subReportName = frmRptPrintOption.SubReportName;
                                viewTitle = reportInfo.Title + " - " + frmRptPrintOption.SubReportTile;
                                reportTitle = frmRptPrintOption.ReportTitle;
                                typeTitle = frmRptPrintOption.TypeTitle;
                                parameter = frmRptPrintOption.ReportOptionParameterString;

                                reportFilepath = CurrentAccess.sBinPath + @"\Reports\" + subReportName + ".rdlc";
                            }
                            else
                            {
                                subReport = false;
                                return;
                            }
                        }
                        else
                        {
                            // Without children, the layout name is derived from the report code.
                            // For code "A" this gives "STK_A01", then "rptSTK_A01", loaded from
                            // Reports\rptSTK_A01.rdlc under sBinPath. The parameter string stays
                            // empty.
                            subReportCode = "STK_" + reportInfo.Code + "01";
                            subReportName = "rpt" + subReportCode;
                            viewTitle = reportInfo.Title;
                            reportTitle = reportInfo.ReportTitle;
                            typeTitle = reportInfo.TypeTitle;

                            reportFilepath = CurrentAccess.sBinPath + @"\Reports\" + subReportName + ".rdlc";
                        }
                    }
                    // Prints the DataSet and filter snapshot from the last FormShow, together with
                    // the layout and titles chosen above.
                    CCStock.printStock(CurrentAccess.sBinPath + @"\Reports\" + subReportName + ".rdlc", subReportName, viewTitle, reportTitle, typeTitle, this.sItem, this.sLot, this.sWarehouse, this.sLocation, parameter, this.dsRpt1);
                }
                while (subReport);
            }
        }

        /// <summary>
        /// RowIndex is -1 on the header row, so only data cells change the cursor to a hand.
        /// </summary>
        private void grdTrans_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0) return;
            ((DataGridView)sender).Cursor = Cursors.Hand;
        }

        private void grdTrans_CellMouseLeave(object sender, DataGridViewCellEventArgs e)
        {
            ((DataGridView)sender).Cursor = Cursors.Default;
        }

        /// <summary>
        /// Any printout change disables both checkboxes, which the designer also keeps hidden.
        /// </summary>
        private void cboPrint_SelectedIndexChanged(object sender, EventArgs e)
        {
            bool b = false;
            this.chkDate.Enabled = b;
            this.chkDetail.Enabled = b;
        }

        /// <summary>
        /// Packs the live filter values for the report list dialog. The exclude entry uses the
        /// combo's display text, such as "Zero Stock &amp; Cost", rather than its numeric value.
        /// </summary>
        private StockFormInfo GetStockFormInfo()
        {
            StockFormInfo stockFormInfo = new StockFormInfo();
            stockFormInfo.ucCTItemValue = this.ucCTItem.Txt;
            stockFormInfo.ucCTLotValue = this.ucCTLot.Txt;
            stockFormInfo.cboExcludeValue = this.cboExclude.Text;
            stockFormInfo.ucCTWarehouseValue = this.ucCTWarehouse.Txt;
            stockFormInfo.ucCTLocationValue = this.ucCTLocation.Txt;
            stockFormInfo.ucCTCat1Value = this.ucCTCat1.Txt;
            stockFormInfo.ucCTCat2Value = this.ucCTCat2.Txt;
            stockFormInfo.ucCTCat3Value = this.ucCTCat3.Txt;
            stockFormInfo.chkDateValue = this.chkDate.Checked;
            stockFormInfo.chkDetailValue = this.chkDetail.Checked;
            return stockFormInfo;
        }

        #region "Codes"

        /// <summary>
        /// Disposes the designer component container before the base form is disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }


        /// <summary>
        /// Builds the read-only grid and the filter group, and connects the Load and cboPrint
        /// selection handlers.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle14 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle15 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmRptStock));
            this.chkDetail = new JALRABEX.Utility.ccCheckBox();
            this.chkDate = new JALRABEX.Utility.ccCheckBox();
            this.grdStock = new JALRABEX.Utility.ccDataGridView();
            this.StockItem = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.StockDescription = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.StockLot = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.StockQty = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.StockDOQty = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.StockUnit = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.StockCost = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.StockWarehouse = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.StockLocation = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.StockCat1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.StockCat2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.StockCat3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.grpFilter = new System.Windows.Forms.GroupBox();
            this.label8 = new System.Windows.Forms.Label();
            this.ucCTCat3 = new JALRABEX.Utility.ucComboTextbox();
            this.label7 = new System.Windows.Forms.Label();
            this.ucCTCat2 = new JALRABEX.Utility.ucComboTextbox();
            this.label6 = new System.Windows.Forms.Label();
            this.ucCTCat1 = new JALRABEX.Utility.ucComboTextbox();
            this.label5 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.ucCTLocation = new JALRABEX.Utility.ucComboTextbox();
            this.ucCTLot = new JALRABEX.Utility.ucComboTextbox();
            this.ucCTWarehouse = new JALRABEX.Utility.ucComboTextbox();
            this.ucCTItem = new JALRABEX.Utility.ucComboTextbox();
            this.lblType = new System.Windows.Forms.Label();
            this.cboExclude = new JALRABEX.Utility.ccComboBox();
            this.cboPrint = new JALRABEX.Utility.ccComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.tpgPreview.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdStock)).BeginInit();
            this.grpFilter.SuspendLayout();
            this.SuspendLayout();
            // 
            // tpgDetail
            // 
            this.tpgDetail.Location = new System.Drawing.Point(4, 28);
            this.tpgDetail.Size = new System.Drawing.Size(984, 715);
            // 
            // tpgPreview
            // 
            this.tpgPreview.Controls.Add(this.label4);
            this.tpgPreview.Controls.Add(this.chkDetail);
            this.tpgPreview.Controls.Add(this.cboPrint);
            this.tpgPreview.Controls.Add(this.chkDate);
            this.tpgPreview.Controls.Add(this.grpFilter);
            this.tpgPreview.Controls.Add(this.grdStock);
            this.tpgPreview.Controls.SetChildIndex(this.grdStock, 0);
            this.tpgPreview.Controls.SetChildIndex(this.grpFilter, 0);
            this.tpgPreview.Controls.SetChildIndex(this.chkDate, 0);
            this.tpgPreview.Controls.SetChildIndex(this.cboPrint, 0);
            this.tpgPreview.Controls.SetChildIndex(this.chkDetail, 0);
            this.tpgPreview.Controls.SetChildIndex(this.label4, 0);
            // 
            // chkDetail
            // 
            this.chkDetail.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.chkDetail.AutoSize = true;
            this.chkDetail.Enabled = false;
            this.chkDetail.Location = new System.Drawing.Point(664, 606);
            this.chkDetail.Name = "chkDetail";
            this.chkDetail.Size = new System.Drawing.Size(94, 20);
            this.chkDetail.TabIndex = 19;
            this.chkDetail.Text = "Detail Stock";
            this.chkDetail.UseVisualStyleBackColor = true;
            this.chkDetail.Visible = false;
            // 
            // chkDate
            // 
            this.chkDate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.chkDate.AutoSize = true;
            this.chkDate.Enabled = false;
            this.chkDate.Location = new System.Drawing.Point(546, 606);
            this.chkDate.Name = "chkDate";
            this.chkDate.Size = new System.Drawing.Size(114, 20);
            this.chkDate.TabIndex = 20;
            this.chkDate.Text = "Document Date";
            this.chkDate.UseVisualStyleBackColor = true;
            this.chkDate.Visible = false;
            // 
            // grdStock
            // 
            this.grdStock.AllowUserToAddRows = false;
            this.grdStock.AllowUserToDeleteRows = false;
            this.grdStock.AllowUserToResizeColumns = false;
            this.grdStock.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.grdStock.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCellsExceptHeaders;
            this.grdStock.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdStock.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.StockItem,
            this.StockDescription,
            this.StockLot,
            this.StockQty,
            this.StockDOQty,
            this.StockUnit,
            this.StockCost,
            this.StockWarehouse,
            this.StockLocation,
            this.StockCat1,
            this.StockCat2,
            this.StockCat3});
            this.grdStock.DataGridViewMode = JALRABEX.Utility.ccDataGridView.DataGridViewModeEnum.ReadOnly;
            this.grdStock.Location = new System.Drawing.Point(10, 141);
            this.grdStock.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.grdStock.Name = "grdStock";
            this.grdStock.ReadOnly = true;
            this.grdStock.RowHeadersVisible = false;
            this.grdStock.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.grdStock.Size = new System.Drawing.Size(960, 423);
            this.grdStock.TabIndex = 1;
            // 
            // StockItem
            // 
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            this.StockItem.DefaultCellStyle = dataGridViewCellStyle3;
            this.StockItem.HeaderText = "Item";
            this.StockItem.Name = "StockItem";
            this.StockItem.ReadOnly = true;
            // 
            // StockDescription
            // 
            this.StockDescription.HeaderText = "Description";
            this.StockDescription.Name = "StockDescription";
            this.StockDescription.ReadOnly = true;
            // 
            // StockLot
            // 
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            this.StockLot.DefaultCellStyle = dataGridViewCellStyle6;
            this.StockLot.HeaderText = "Lot No.";
            this.StockLot.Name = "StockLot";
            this.StockLot.ReadOnly = true;
            // 
            // StockQty
            // 
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopCenter;
            this.StockQty.DefaultCellStyle = dataGridViewCellStyle7;
            this.StockQty.HeaderText = "Quantity";
            this.StockQty.Name = "StockQty";
            this.StockQty.ReadOnly = true;
            // 
            // StockDOQty
            // 
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopCenter;
            this.StockDOQty.DefaultCellStyle = dataGridViewCellStyle8;
            this.StockDOQty.HeaderText = "DO Quantity";
            this.StockDOQty.Name = "StockDOQty";
            this.StockDOQty.ReadOnly = true;
            // 
            // StockUnit
            // 
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopCenter;
            this.StockUnit.DefaultCellStyle = dataGridViewCellStyle9;
            this.StockUnit.HeaderText = "Unit Cost";
            this.StockUnit.Name = "StockUnit";
            this.StockUnit.ReadOnly = true;
            // 
            // StockCost
            // 
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
            this.StockCost.DefaultCellStyle = dataGridViewCellStyle10;
            this.StockCost.HeaderText = "Cost";
            this.StockCost.Name = "StockCost";
            this.StockCost.ReadOnly = true;
            // 
            // StockWarehouse
            // 
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopCenter;
            this.StockWarehouse.DefaultCellStyle = dataGridViewCellStyle11;
            this.StockWarehouse.HeaderText = "Warehouse";
            this.StockWarehouse.Name = "StockWarehouse";
            this.StockWarehouse.ReadOnly = true;
            // 
            // StockLocation
            // 
            dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopCenter;
            this.StockLocation.DefaultCellStyle = dataGridViewCellStyle12;
            this.StockLocation.HeaderText = "Location";
            this.StockLocation.Name = "StockLocation";
            this.StockLocation.ReadOnly = true;
            // 
            // StockCat1
            // 
            dataGridViewCellStyle13.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            this.StockCat1.DefaultCellStyle = dataGridViewCellStyle13;
            this.StockCat1.HeaderText = "Category 1";
            this.StockCat1.Name = "StockCat1";
            this.StockCat1.ReadOnly = true;
            // 
            // StockCat2
            // 
            dataGridViewCellStyle14.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            this.StockCat2.DefaultCellStyle = dataGridViewCellStyle14;
            this.StockCat2.HeaderText = "Category 2";
            this.StockCat2.Name = "StockCat2";
            this.StockCat2.ReadOnly = true;
            // 
            // StockCat3
            // 
            dataGridViewCellStyle15.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            this.StockCat3.DefaultCellStyle = dataGridViewCellStyle15;
            this.StockCat3.HeaderText = "Category 3";
            this.StockCat3.Name = "StockCat3";
            this.StockCat3.ReadOnly = true;
            // 
            // grpFilter
            // 
            this.grpFilter.BackColor = System.Drawing.Color.Transparent;
            this.grpFilter.Controls.Add(this.label8);
            this.grpFilter.Controls.Add(this.ucCTCat3);
            this.grpFilter.Controls.Add(this.label7);
            this.grpFilter.Controls.Add(this.ucCTCat2);
            this.grpFilter.Controls.Add(this.label6);
            this.grpFilter.Controls.Add(this.ucCTCat1);
            this.grpFilter.Controls.Add(this.label5);
            this.grpFilter.Controls.Add(this.label3);
            this.grpFilter.Controls.Add(this.label2);
            this.grpFilter.Controls.Add(this.label1);
            this.grpFilter.Controls.Add(this.ucCTLocation);
            this.grpFilter.Controls.Add(this.ucCTLot);
            this.grpFilter.Controls.Add(this.ucCTWarehouse);
            this.grpFilter.Controls.Add(this.ucCTItem);
            this.grpFilter.Controls.Add(this.lblType);
            this.grpFilter.Controls.Add(this.cboExclude);
            this.grpFilter.Location = new System.Drawing.Point(10, 15);
            this.grpFilter.Name = "grpFilter";
            this.grpFilter.Size = new System.Drawing.Size(960, 119);
            this.grpFilter.TabIndex = 0;
            this.grpFilter.TabStop = false;
            this.grpFilter.Text = "Filter";
            // 
            // label8
            // 
            this.label8.BackColor = System.Drawing.Color.Transparent;
            this.label8.Location = new System.Drawing.Point(630, 80);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(75, 24);
            this.label8.TabIndex = 23;
            this.label8.Text = "Category 3";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ucCTCat3
            // 
            this.ucCTCat3.BackColor = System.Drawing.Color.Transparent;
            this.ucCTCat3.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ucCTCat3.Location = new System.Drawing.Point(711, 80);
            this.ucCTCat3.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ucCTCat3.Name = "ucCTCat3";
            this.ucCTCat3.Size = new System.Drawing.Size(200, 24);
            this.ucCTCat3.TabIndex = 22;
            this.ucCTCat3.Txt = "";
            // 
            // label7
            // 
            this.label7.BackColor = System.Drawing.Color.Transparent;
            this.label7.Location = new System.Drawing.Point(630, 50);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(75, 24);
            this.label7.TabIndex = 21;
            this.label7.Text = "Category 2";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ucCTCat2
            // 
            this.ucCTCat2.BackColor = System.Drawing.Color.Transparent;
            this.ucCTCat2.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ucCTCat2.Location = new System.Drawing.Point(711, 50);
            this.ucCTCat2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ucCTCat2.Name = "ucCTCat2";
            this.ucCTCat2.Size = new System.Drawing.Size(200, 24);
            this.ucCTCat2.TabIndex = 20;
            this.ucCTCat2.Txt = "";
            // 
            // label6
            // 
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.label6.Location = new System.Drawing.Point(630, 20);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(75, 24);
            this.label6.TabIndex = 19;
            this.label6.Text = "Category 1";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ucCTCat1
            // 
            this.ucCTCat1.BackColor = System.Drawing.Color.Transparent;
            this.ucCTCat1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ucCTCat1.Location = new System.Drawing.Point(711, 20);
            this.ucCTCat1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ucCTCat1.Name = "ucCTCat1";
            this.ucCTCat1.Size = new System.Drawing.Size(200, 24);
            this.ucCTCat1.TabIndex = 18;
            this.ucCTCat1.Txt = "";
            // 
            // label5
            // 
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Location = new System.Drawing.Point(320, 50);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(75, 24);
            this.label5.TabIndex = 17;
            this.label5.Text = "Location";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Location = new System.Drawing.Point(10, 50);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(75, 24);
            this.label3.TabIndex = 16;
            this.label3.Text = "Lot No.";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Location = new System.Drawing.Point(320, 20);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(75, 24);
            this.label2.TabIndex = 15;
            this.label2.Text = "Warehouse";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Location = new System.Drawing.Point(10, 20);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(75, 24);
            this.label1.TabIndex = 14;
            this.label1.Text = "Item";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ucCTLocation
            // 
            this.ucCTLocation.BackColor = System.Drawing.Color.Transparent;
            this.ucCTLocation.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ucCTLocation.Location = new System.Drawing.Point(401, 50);
            this.ucCTLocation.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ucCTLocation.Name = "ucCTLocation";
            this.ucCTLocation.Size = new System.Drawing.Size(200, 24);
            this.ucCTLocation.TabIndex = 13;
            this.ucCTLocation.Txt = "";
            // 
            // ucCTLot
            // 
            this.ucCTLot.BackColor = System.Drawing.Color.Transparent;
            this.ucCTLot.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ucCTLot.Location = new System.Drawing.Point(91, 50);
            this.ucCTLot.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ucCTLot.Name = "ucCTLot";
            this.ucCTLot.Size = new System.Drawing.Size(200, 24);
            this.ucCTLot.TabIndex = 12;
            this.ucCTLot.Txt = "";
            // 
            // ucCTWarehouse
            // 
            this.ucCTWarehouse.BackColor = System.Drawing.Color.Transparent;
            this.ucCTWarehouse.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ucCTWarehouse.Location = new System.Drawing.Point(401, 20);
            this.ucCTWarehouse.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ucCTWarehouse.Name = "ucCTWarehouse";
            this.ucCTWarehouse.Size = new System.Drawing.Size(200, 24);
            this.ucCTWarehouse.TabIndex = 11;
            this.ucCTWarehouse.Txt = "";
            // 
            // ucCTItem
            // 
            this.ucCTItem.BackColor = System.Drawing.Color.Transparent;
            this.ucCTItem.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ucCTItem.Location = new System.Drawing.Point(91, 20);
            this.ucCTItem.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ucCTItem.Name = "ucCTItem";
            this.ucCTItem.Size = new System.Drawing.Size(200, 24);
            this.ucCTItem.TabIndex = 10;
            this.ucCTItem.Txt = "";
            // 
            // lblType
            // 
            this.lblType.AutoSize = true;
            this.lblType.BackColor = System.Drawing.Color.Transparent;
            this.lblType.Location = new System.Drawing.Point(10, 80);
            this.lblType.Name = "lblType";
            this.lblType.Size = new System.Drawing.Size(51, 16);
            this.lblType.TabIndex = 4;
            this.lblType.Text = "Exclude";
            // 
            // cboExclude
            // 
            this.cboExclude.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboExclude.FormattingEnabled = true;
            this.cboExclude.Location = new System.Drawing.Point(91, 80);
            this.cboExclude.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cboExclude.Name = "cboExclude";
            this.cboExclude.Size = new System.Drawing.Size(258, 24);
            this.cboExclude.TabIndex = 5;
            // 
            // cboPrint
            // 
            this.cboPrint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cboPrint.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboPrint.FormattingEnabled = true;
            this.cboPrint.Location = new System.Drawing.Point(546, 575);
            this.cboPrint.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cboPrint.Name = "cboPrint";
            this.cboPrint.Size = new System.Drawing.Size(258, 24);
            this.cboPrint.TabIndex = 1026;
            this.cboPrint.SelectedIndexChanged += new System.EventHandler(this.cboPrint_SelectedIndexChanged);
            // 
            // label4
            // 
            this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(460, 578);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(61, 16);
            this.label4.TabIndex = 1030;
            this.label4.Text = "Printout :";
            // 
            // frmRptStock
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(984, 662);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.Name = "frmRptStock";
            this.Text = "Stock";
            this.Load += new System.EventHandler(this.Form_Load);
            this.tpgPreview.ResumeLayout(false);
            this.tpgPreview.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdStock)).EndInit();
            this.grpFilter.ResumeLayout(false);
            this.grpFilter.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
