/*
 * Opens a new financial period for the current company. On load the start and end pickers default
 * to the current year, and the equity accounts are loaded into the combo box. Changing the start
 * date resets the end date to one year later minus a day. Saving first writes the chosen closing
 * account onto the company's period control record. It then inserts an open ("O") period detail
 * row and closes the dialog.
 */
using JALRABEX.BusinessLayer;
using JALRABEX.BusinessLogic;
using JALRABEX.Utility;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace JALRABEX.WinApp.frmUI
{
public class frmFinancialPeriod : ccForm 
{
    private ccButton btnSave;
    private ccDateTimePicker ccDateTimePicker1;
    private ccDateTimePicker ccDateTimePicker2;
    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.Label label2;
    private System.Windows.Forms.Label lblChart;
    private ccComboBox cboChart;
    private System.ComponentModel.IContainer components = null;

    public frmFinancialPeriod()
    {
        InitializeComponent();
    }

    private void frmAuditLog_Load(System.Object sender, System.EventArgs e)
    {
        ccDateTimePicker1.Value = JALRABEXDate.YearStart(JALRABEXDate.Now());
        ccDateTimePicker2.Value = JALRABEXDate.YearEnd(JALRABEXDate.Now());
        JALRABEXLoadCombo.loadCboChart(cboChart, "Equity");
        btnSave.Initialise();
    }

    private void ccDateTimePicker1_Validated(System.Object sender, System.EventArgs e)
    {
        // The end picker is disabled, so the period length is always derived here, e.g. a 1 April
        // start gives a 31 March end the following year.
        ccDateTimePicker2.Value = ccDateTimePicker1.Value.AddYears(1).AddDays(-1);
    }
    private void btnSave_Click(System.Object sender, System.EventArgs e)
    {
        // One timestamp is taken so the insert and last-update fields of the new row match.
        var isNow = JALRABEXDate.NowFormatted();
        string sCloseCode = JALRABEXCombobox.GetSelectedValueString(cboChart);
        // An empty string means no account is selected; nothing is saved and the dialog stays
        // open.
        if (sCloseCode == "")
        {
            JALRABEXMessageBox.Show("Please select a Retaining Earning A/C");
        }
        else
        {
            // Any exception while updating the close code is reported and the period row below is
            // not inserted.
            try
            {
                // Reads the control record for the company code so that UpdateByPK has its
                // iPeriodControl_id key.
                var Control = new PeriodControl(CurrentAccess.cnPublic);
                Control.sCompanyCode = CurrentAccess.sCompanyCode;
                Control.WhereFilter = PeriodControlDC.WhereFilters.sCompanyCode;
                Control.Open(false);
                Control.Read();
                Control.sCloseCode = JALRABEXCombobox.GetSelectedValueString(cboChart);
                Control.UpdateByPK(Control.iPeriodControl_id);
            }
            catch (Exception ex)
            {
                JALRABEXMessageBox.Show(ex.Message);
                return;
            }
            var Period = new PeriodControlDtl(CurrentAccess.cnPublic);
            Period.sCompanyCode = CurrentAccess.sCompanyCode;
            // Dates are stored as yyyy-MM-dd strings.
            Period.dtStartDate = JALRABEXConvert.ToDateTime(ccDateTimePicker1.Value).ToString("yyyy-MM-dd");
            Period.dtEndDate = JALRABEXConvert.ToDateTime(ccDateTimePicker2.Value).ToString("yyyy-MM-dd");
            Period.sStatus = "O";
            Period.dtInsert_dt =isNow;
            Period.sInsert_id = CurrentAccess.sUserId;
            Period.dtLastUpdate_dt = isNow;
            Period.sLastUpdate_id = CurrentAccess.sUserId;
            // A newly inserted row starts at concurrency value 1.
            Period.iConcurrency_id = 1;
            Period.Insert();
            Close();
        }
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmFinancialPeriod));
        this.btnSave = new ccButton();
        this.ccDateTimePicker1 = new ccDateTimePicker();
        this.ccDateTimePicker2 = new ccDateTimePicker();
        this.label1 = new System.Windows.Forms.Label();
        this.label2 = new System.Windows.Forms.Label();
        this.lblChart = new System.Windows.Forms.Label();
        this.cboChart = new ccComboBox();
        this.SuspendLayout();
        // 
        // btnSave
        // 
        this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
        this.btnSave.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
        this.btnSave.ImageDisabled = "";
        this.btnSave.ImageMouseEnter = "RefreshRO";
        this.btnSave.ImageMouseLeave = "Refresh";
        this.btnSave.Location = new System.Drawing.Point(181, 79);
        this.btnSave.Margin = new System.Windows.Forms.Padding(3, 6, 3, 6);
        this.btnSave.Name = "btnSave";
        this.btnSave.Size = new System.Drawing.Size(80, 80);
        this.btnSave.TabIndex = 4;
        this.btnSave.Text = "Save";
        this.btnSave.UseVisualStyleBackColor = true;
        this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
        // 
        // ccDateTimePicker1
        // 
        this.ccDateTimePicker1.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
        this.ccDateTimePicker1.Location = new System.Drawing.Point(10, 30);
        this.ccDateTimePicker1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
        this.ccDateTimePicker1.Name = "ccDateTimePicker1";
        this.ccDateTimePicker1.Size = new System.Drawing.Size(165, 23);
        this.ccDateTimePicker1.TabIndex = 1;
        this.ccDateTimePicker1.Validated += new System.EventHandler(this.ccDateTimePicker1_Validated);
        // 
        // ccDateTimePicker2
        // 
        this.ccDateTimePicker2.Enabled = false;
        this.ccDateTimePicker2.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
        this.ccDateTimePicker2.Location = new System.Drawing.Point(10, 80);
        this.ccDateTimePicker2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
        this.ccDateTimePicker2.Name = "ccDateTimePicker2";
        this.ccDateTimePicker2.Size = new System.Drawing.Size(165, 23);
        this.ccDateTimePicker2.TabIndex = 3;
        // 
        // label1
        // 
        this.label1.AutoSize = true;
        this.label1.Location = new System.Drawing.Point(10, 10);
        this.label1.Name = "label1";
        this.label1.Size = new System.Drawing.Size(66, 16);
        this.label1.TabIndex = 0;
        this.label1.Text = "Start Date";
        // 
        // label2
        // 
        this.label2.AutoSize = true;
        this.label2.Location = new System.Drawing.Point(10, 60);
        this.label2.Name = "label2";
        this.label2.Size = new System.Drawing.Size(59, 16);
        this.label2.TabIndex = 2;
        this.label2.Text = "End Date";
        // 
        // lblChart
        // 
        this.lblChart.AutoSize = true;
        this.lblChart.Location = new System.Drawing.Point(10, 110);
        this.lblChart.Name = "lblChart";
        this.lblChart.Size = new System.Drawing.Size(133, 16);
        this.lblChart.TabIndex = 40;
        this.lblChart.Text = "Retaining Earning A/C";
        // 
        // cboChart
        // 
        this.cboChart.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
        this.cboChart.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
        this.cboChart.FormattingEnabled = true;
        this.cboChart.Location = new System.Drawing.Point(10, 130);
        this.cboChart.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
        this.cboChart.Name = "cboChart";
        this.cboChart.Size = new System.Drawing.Size(165, 24);
        this.cboChart.TabIndex = 41;
        this.cboChart.Tag = "";
        // 
        // frmFinancialPeriod
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(273, 174);
        this.ControlBox = false;
        this.Controls.Add(this.cboChart);
        this.Controls.Add(this.lblChart);
        this.Controls.Add(this.label2);
        this.Controls.Add(this.label1);
        this.Controls.Add(this.ccDateTimePicker2);
        this.Controls.Add(this.ccDateTimePicker1);
        this.Controls.Add(this.btnSave);
        this.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
        this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
        this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "frmFinancialPeriod";
        this.Text = "Financial Period";
        this.Load += new System.EventHandler(this.frmAuditLog_Load);
        this.ResumeLayout(false);
        this.PerformLayout();
    }
}
}
