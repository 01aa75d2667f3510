/*
 * A Windows Forms screen for keeping company records. It lists, shows, validates, creates, updates
 * and deletes companies, and previews a one-company report. It overrides hooks of JALRABEXFormBase
 * around one shared business object, BOreg. FormShow loads BOreg by CurrentId and copies it into
 * the controls. FormMoveToDataClass copies the controls back, and ItemInsert or ItemUpdate then
 * write whatever BOreg holds. Deletion first checks a fixed list of transaction tables for rows
 * with the company code, then sweeps every table that has an sCompanyCode column. Writes run while
 * the database token is held, and the token is released on both the success and the exception
 * path.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using JALRABEX.Utility;
using JALRABEX.BusinessLayer;

namespace JALRABEX.WinApp.frmUI
{
    public class frmCompanyReg : JALRABEXFormBase
    {
        /// <summary>
        /// The one Company object behind the screen. FormInit creates it, FormShow and ItemDelete
        /// reload it by primary key, and FormMoveToDataClass overwrites its fields before
        /// ItemInsert or ItemUpdate save it.
        /// </summary>
        Company BOreg;
        private GroupBox grpEntry;
        private Label lblAddress;
        private ccTextBox txtAddr1;
        private Label lblName;
        private ccTextBox txtName;
        private Label lblContact;
        private ccTextBox txtContact;
        private ccTextBox txtAddr3;
        private ccTextBox txtAddr2;
        private Label lblGstNum;
        private ccTextBox txtGstNum;
        private Label lblRegNum;
        private ccTextBox txtRegNum;
        private Label lblWebsite;
        private ccTextBox txtWebsite;
        private Label lblEmail;
        private ccTextBox txtEmail;
        private Label lblFax;
        private ccTextBox txtFax;
        private ccCheckBox chkGstRegistered;
        private Label lblCode;
        private ccTextBox txtCode;
        private Label lblSame;
        private ucAuditInfo ucAuditInfo;
        private ccComboBox cboCurrencyAcc;
        private Label lblCurrencyAcc;
        private ccComboBox cboExchange;
        private Label label4;
        private ccComboBox cboCurrencyGst;
        private Label lblCurrencyGst;
        private ccComboBox cboAdj;
        private Label lblAdj;
        private ucAttachment ucAttachment;
        private GroupBox groupBox1;
        private ccComboBox cboCountry;
        private Label lblCountry;
        private ccComboBox cboTax;
        private Label lblTax;
        private Label lblPeppolId;
        private ccTextBox txtPeppolId;
        private ccButton btnGSTCheck;
        private Label label1;
        private ccReportViewer reportViewer;
        private System.ComponentModel.IContainer components = null;

        public frmCompanyReg() : base()
        {
            InitializeComponent();
        }

        /// <summary>
        /// FormInit runs first, so BOreg, the display strings and the single country entry exist
        /// before the base form is set up with its screen and report names. The wait cursor covers
        /// both steps.
        /// </summary>
        private void Form_Load(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            FormInit();
            InitialiseFormBase(
                "SetupRegName",
                "rptCompanyReg",
                FormReportTypeEnum.Normal
            );
            ucAttachment.InitialiseControl(this.Name, false);
            this.Cursor = Cursors.Default;
        }

        private void FormInit()
        {
            BOreg = new Company(CurrentAccess.cnPublic);

            DisplayString = "Company Registration";
            UpdateString = "Company";
            // The New button is enabled only when the license data allows creating companies.
            // ReportShow evaluates the same check again.
            EnableNewBtn = JALRABEXLicenseClient.LicenseData.isAllowCreateCompany(); //Issue #579, disable New, Add & Copy buttons

            //for MY
            if (CurrentAccess.sGstCountry == "MY")
                cboCountry.Items.Add(new JALRABEXListItemString("MY", "Malaysia"));// local entities don't have Singapore
            else
                cboCountry.Items.Add(new JALRABEXListItemString("SG", "Singapore"));

            // The GST lookup button is shown only for the Local account type. For any other type,
            // btnGSTCheck_Click cannot be reached from the screen.
            btnGSTCheck.Visible = CurrentAccess.norsavexAccType == CurrentAccess.NorsaVexAccountType.Local;
        }

        /// <summary>
        /// Fills the record list with id, code and name, sorted by code. The company columns are
        /// renamed inside a derived table aliased "a", so any filter from getSearchWhere can refer
        /// to Id, sCode and sName.
        /// </summary>
        protected override void LoadTransationGridList()
        {
            string sSQL = "SELECT Id, sCode, sName FROM (";
            sSQL += Environment.NewLine + "SELECT iCompany_id AS Id, sCompanyCode AS sCode, sCompanyName AS sName FROM jalrabexCompany";
            sSQL += Environment.NewLine + ") a";
            sSQL += Environment.NewLine + getSearchWhere("");

            sSQL += Environment.NewLine + "ORDER BY sCode";

            var dt = JALRABEXUtility.getDataTable(sSQL);

            FillGrdList(dt);
        }

        /// <summary>
        /// Sets the New button from the license first, then lets the base class switch views. Data
        /// is loaded only when the report preview is active and a record is selected.
        /// </summary>
        protected override void ReportShow()
        {
            EnableNewBtn = JALRABEXLicenseClient.LicenseData.isAllowCreateCompany(); //Issue #579, disable New, Add & Copy buttons

            base.ReportShow();

            if (!isReportPreview()) return;
            // A CurrentId of 0 means no company is selected, so there is no row to report on.
            if (CurrentId == 0) return;

            string sSQL = "SELECT jalrabexCompany.iCompany_id, jalrabexCompany.sCompanyCode, jalrabexCompany.sCompanyName, ";
            sSQL += "jalrabexCompany.sCompanyAddr1, jalrabexCompany.sCompanyAddr2, jalrabexCompany.sCompanyAddr3, ";
            sSQL += "jalrabexCompany.sCompanyContact, jalrabexCompany.sCompanyFax, jalrabexCompany.sCompanyEmail, jalrabexCompany.sCompanyWebsite, ";
            sSQL += "jalrabexCompany.sCompanyRegNum, jalrabexCompany.isCompanyGstRegistered, jalrabexCompany.sCompanyGstNum, ";
            sSQL += "jalrabexCompany.dtDateStart, jalrabexCompany.dtDateEnd, ";
            sSQL += "jalrabexCompany.sCurrencyAcc, jalrabexCompany.sCurrencyGst, jalrabexCompany.sChartExchange, jalrabexCompany.sChartAdjustment, ";
            // The four LEFT OUTER JOINs keep the company row even when a currency or chart code
            // has no match; the looked-up names are then null instead of the row being lost. The
            // two currency joins and the two chart joins use separate aliases because each reads a
            // different company column.
            sSQL += "Chart1.sCurrencyName AS sCurrencyAccName, Chart2.sCurrencyName AS sCurrencyGstName, Chart3.sChartDescription AS sChartExchangeDescription, Chart4.sChartDescription AS sChartAdjustmentDescription ";
            sSQL += "FROM jalrabexCompany ";
            sSQL += "LEFT OUTER JOIN jalrabexCurrency as Chart1 ON jalrabexCompany.sCurrencyAcc = Chart1.sCurrencyCode ";
            sSQL += "LEFT OUTER JOIN jalrabexCurrency as Chart2 ON jalrabexCompany.sCurrencyGst = Chart2.sCurrencyCode ";
            sSQL += "LEFT OUTER JOIN jalrabexChart as Chart3 ON jalrabexCompany.sChartExchange = Chart3.sChartCode ";
            sSQL += "LEFT OUTER JOIN jalrabexChart as Chart4 ON jalrabexCompany.sChartAdjustment = Chart4.sChartCode ";
            sSQL += "WHERE jalrabexCompany.iCompany_id = " + CurrentId + " ";

            // The data set is handed to the viewer under a fixed data source name, which the
            // report definition must use.
            LoadReportViewer(JALRABEXUtility.getDataSet(sSQL), "rptCompanyReg_jalrabexVwCompany");
        }

        /// <summary>
        /// Puts the controls into the blank state for a new record. Both currencies default to SGD,
        /// and the three account and tax combos are emptied.
        /// </summary>
        protected override void FormClear()
        {
            txtCode.Text = "";
            txtName.Text = "";

            txtAddr1.Text = "";
            txtAddr2.Text = "";
            txtAddr3.Text = "";
            txtContact.Text = "";
            txtFax.Text = "";
            txtEmail.Text = "";
            txtWebsite.Text = "";

            JALRABEXCombobox.SetSelectedValue(cboCurrencyAcc, "SGD");
            JALRABEXCombobox.SetSelectedValue(cboCurrencyGst, "SGD");
            // The country combo only ever holds the one entry that FormInit added, so index 0
            // always selects it.
            cboCountry.SelectedIndex = 0;

            JALRABEXCombobox.NullValue(cboExchange);
            JALRABEXCombobox.NullValue(cboTax);
            JALRABEXCombobox.NullValue(cboAdj);
            cboExchange.Text = "";

            txtRegNum.Text = "";
            txtRegNum.Tag = "";

            chkGstRegistered.Checked = false;
            // The GST number, GST currency and country are editable only while "GST Registered" is
            // ticked. FormShow and chkGstRegistered_Click apply the same rule.
            txtGstNum.Enabled = chkGstRegistered.Checked;
            cboCurrencyGst.Enabled = chkGstRegistered.Checked;
            cboCountry.Enabled = chkGstRegistered.Checked;
            txtGstNum.Text = "";

            ucAuditInfo.fillInfo("", "", "", "");
            ucAttachment.ShowAttachment("", true);

            // The peppol fields stay hidden until FormShow finds a stored peppol id.
            lblPeppolId.Visible = false;
            txtPeppolId.Visible = false;
            txtPeppolId.Text = "";
        }

        /// <summary>
        /// Returns false for the Log and Import modes after showing a message, and leaves the
        /// controls untouched. For Normal, the record at CurrentId is loaded. Any other mode skips
        /// the load and displays whatever BOreg already holds.
        /// </summary>
        protected override bool FormShow(FormShowTypeEnum FormShowType)
        {
            switch (FormShowType)
            {
                case FormShowTypeEnum.Normal:
                    BOreg.LoadByPK(CurrentId);
                    break;
                case FormShowTypeEnum.Log:
                    JALRABEXUtility.ShowMessage("NOT_IMPLEMENT");
                    return false;
                case FormShowTypeEnum.Import:
                    JALRABEXUtility.ShowMessage("NOT_IMPLEMENT");
                    return false;
            }

            txtCode.Text = BOreg.sCompanyCode;
            txtName.Text = BOreg.sCompanyName;

            txtAddr1.Text = BOreg.sCompanyAddr1;
            txtAddr2.Text = BOreg.sCompanyAddr2;
            txtAddr3.Text = BOreg.sCompanyAddr3;
            txtContact.Text = BOreg.sCompanyContact;
            txtFax.Text = BOreg.sCompanyFax;
            txtEmail.Text = BOreg.sCompanyEmail;
            txtWebsite.Text = BOreg.sCompanyWebsite;

            JALRABEXCombobox.SetSelectedValue(cboCurrencyAcc, BOreg.sCurrencyAcc);
            JALRABEXCombobox.SetSelectedValue(cboCurrencyGst, BOreg.sCurrencyGst);
            JALRABEXCombobox.SetSelectedValue(cboExchange, BOreg.sChartExchange);
            JALRABEXCombobox.SetSelectedValue(cboTax, BOreg.sChartExchangeTax);
            JALRABEXCombobox.SetSelectedValue(cboAdj, BOreg.sChartAdjustment);
            // Country is not read back from the record. It always shows the single list entry.
            cboCountry.SelectedIndex = 0;

            txtRegNum.Text = BOreg.sCompanyRegNum;
            // The Tag keeps a copy of the stored registration number next to the editable text.
            txtRegNum.Tag = BOreg.sCompanyRegNum;

            chkGstRegistered.Checked = BOreg.isCompanyGstRegistered;
            txtGstNum.Enabled = chkGstRegistered.Checked;
            cboCurrencyGst.Enabled = chkGstRegistered.Checked;
            cboCountry.Enabled = chkGstRegistered.Checked;
            txtGstNum.Text = BOreg.sCompanyGstNum;

            ucAuditInfo.fillInfo(BOreg.dtInsert_dt, BOreg.sInsert_id, BOreg.dtLastUpdate_dt, BOreg.sLastUpdate_id);
            // Attachments are keyed by company code. The second argument is true only for the
            // Normal mode.
            ucAttachment.ShowAttachment(BOreg.sCompanyCode, FormShowType == FormShowTypeEnum.Normal);

            // The peppol setting is loaded on every show. An empty id hides the id box and the
            // status label. Otherwise both are shown, and the status reads "Deactivated" when
            // sC5State is null, or else the state itself.
            JALRABEXPeppolSetting peppol = new JALRABEXPeppolSetting();
            peppol.Load();
            if(peppol.PeppolId=="") {
                lblPeppolId.Visible = false;
                txtPeppolId.Visible = false;
                txtPeppolId.Text = peppol.PeppolId;
                label1.Visible = false;
            }
            else
            {
                lblPeppolId.Visible = true;
                txtPeppolId.Visible = true;
                txtPeppolId.Text = peppol.PeppolId;
                label1.Visible = true;
                if(CurrentAccess.sC5State==null)
                    label1.Text = "GST InvoiceNow: Deactivated";
                else
                    label1.Text = "GST InvoiceNow: " + CurrentAccess.sC5State;
            }
            return true;
        }

        /// <summary>
        /// An empty type loads all five combos. "Currency", "Chart" and "Tax" reload only their own
        /// combos, and any other value does nothing. When a combo has a selection, its value is
        /// saved before the reload and selected again after, so a refresh does not drop the user's
        /// choice. For example, "Chart" reloads cboExchange with the "Expense" argument and cboAdj
        /// with "BS", each keeping its selected code.
        /// </summary>
        public override void fillCombobox(string sType)
        {
            string sIndex;

            switch (sType)
            {
                case "":
                    JALRABEXLoadCombo.loadCboCurrency(this, cboCurrencyAcc);
                    JALRABEXLoadCombo.loadCboCurrency(this, cboCurrencyGst);
                    JALRABEXLoadCombo.loadCboChart(this, cboExchange, "Expense");
                    JALRABEXLoadCombo.loadCboTax(this, cboTax, "Exempt");
                    JALRABEXLoadCombo.loadCboChart(this, cboAdj, "BS");
                    break;
                case "Currency":
                    if (cboCurrencyAcc.SelectedIndex != -1)
                    {
                        sIndex = cboCurrencyAcc.GetSelectedValueString();
                        JALRABEXLoadCombo.loadCboCurrency(this, cboCurrencyAcc);
                        cboCurrencyAcc.SetSelectedValue(sIndex);
                    }
                    else
                        JALRABEXLoadCombo.loadCboCurrency(this, cboCurrencyAcc);

                    if (cboCurrencyGst.SelectedIndex != -1)
                    {
                        sIndex = cboCurrencyGst.GetSelectedValueString();
                        JALRABEXLoadCombo.loadCboCurrency(this, cboCurrencyGst);
                        cboCurrencyGst.SetSelectedValue(sIndex);
                    }
                    else
                        JALRABEXLoadCombo.loadCboCurrency(this, cboCurrencyGst);

                    break;
                case "Chart":
                    if (cboExchange.SelectedIndex != -1)
                    {
                        sIndex = cboExchange.GetSelectedValueString();
                        JALRABEXLoadCombo.loadCboChart(this, cboExchange, "Expense");
                        cboExchange.SetSelectedValue(sIndex);
                    }
                    else
                        JALRABEXLoadCombo.loadCboChart(this, cboExchange, "Expense");

                    if (cboAdj.SelectedIndex != -1)
                    {
                        sIndex = cboAdj.GetSelectedValueString();
                        JALRABEXLoadCombo.loadCboChart(this, cboAdj, "BS");
                        cboAdj.SetSelectedValue(sIndex);
                    }
                    else
                        JALRABEXLoadCombo.loadCboChart(this, cboAdj, "BS");
                    break;
                case "Tax":
                    if (cboTax.SelectedIndex != -1)
                    {
                        sIndex = cboTax.GetSelectedValueString();
                        JALRABEXLoadCombo.loadCboTax(this, cboTax, "Exempt");
                        cboTax.SetSelectedValue(sIndex);
                    }
                    else
                        JALRABEXLoadCombo.loadCboTax(this, cboTax, "Exempt");
                    break;
                default:
                    break;

            }
        }

        /// <summary>
        /// Finds a company by code through a filtered query on a separate Company object, so BOreg
        /// is left as it is. On a match it moves to the record through the id overload. When no
        /// company has that code it returns true without moving.
        /// </summary>
        public override bool gotoRecord(string sCode)
        {
            Company cBO = new Company(CurrentAccess.cnPublic);
            cBO.sCompanyCode = sCode;
            cBO.WhereFilter = CompanyDC.WhereFilters.sCompanyCode;
            cBO.Open(false);

            if (cBO.Read())
                return this.gotoRecord(cBO.iCompany_id);
            else
                return true;
        }

        /// <summary>
        /// On save, a changed name in any state other than Adding needs a yes from the user, and a
        /// no cancels the save. Code, name, accounting currency, adjustment account and exchange
        /// account are mandatory; the tax and GST fields are not checked. On failure the result of
        /// the "Mandatory" message is returned.
        /// </summary>
        protected override bool FormValidate()
        {
            if (FormState != FormStateEnum.Adding)
                if (BOreg.sCompanyName != txtName.Text)
                    if (JALRABEXMessageBox.MsgboxYesNo("Company Name Changed. System may not work properly. Do you wish to save changes?") == false)
                        return false;

            if (txtCode.Text == "" ||
                txtName.Text == "" ||
                cboCurrencyAcc.SelectedIndex == -1 ||
                cboAdj.SelectedIndex == -1 ||
                cboExchange.SelectedIndex == -1)
                return JALRABEXUtility.ShowMessage("Mandatory");
            else
            {
                if (FormState == FormStateEnum.Editing)
                {
                    // The code is quoted with single quotes doubled for the SQL literal. The code
                    // box is disabled while editing, so this is the stored code.
                    DataTable dtGL = JALRABEXUtility.getDataTable("SELECT TOP 1 sCompanyCode FROM jalrabexGL WHERE sCompanyCode = '" + txtCode.Text.Replace("'", "''") + "'");
                    // Once any GL row exists for the company, the accounting currency cannot
                    // change. ItemEdit already disables the combo; this repeats the rule at save
                    // time.
                    if (BOreg.sCurrencyAcc != cboCurrencyAcc.GetSelectedValueString() && dtGL.Rows.Count != 0)
                    {
                        JALRABEXMessageBox.Show("Accounting Currency Not Changeable. Transaction Exist");
                        return false;
                    }
                }

                return true;
            }
        }

        /// <summary>
        /// Copies every control into BOreg. Insert user and time are stamped only when adding,
        /// while the last-update stamp is written on every save.
        /// </summary>
        protected override void FormMoveToDataClass()
        {
            if (FormState == FormStateEnum.Adding)
            {
                BOreg.dtInsert_dt = JALRABEXDate.NowFormatted();
                BOreg.sInsert_id = CurrentAccess.sUserId;
            }
            BOreg.sCompanyCode = txtCode.Text;
            BOreg.sCompanyName = txtName.Text;
            BOreg.sCompanyAddr1 = txtAddr1.Text;
            BOreg.sCompanyAddr2 = txtAddr2.Text;
            BOreg.sCompanyAddr3 = txtAddr3.Text;
            BOreg.sCompanyContact = txtContact.Text;
            BOreg.sCompanyFax = txtFax.Text;
            BOreg.sCompanyEmail = txtEmail.Text;
            BOreg.sCompanyWebsite = txtWebsite.Text;

            // The start and end dates are set to null on every save, since the screen has no
            // controls for them.
            BOreg.FieldToNull(CompanyDCSchema.dtDateStart);
            BOreg.FieldToNull(CompanyDCSchema.dtDateEnd);

            BOreg.sCurrencyAcc = cboCurrencyAcc.GetSelectedValueString();
            BOreg.sCurrencyGst = cboCurrencyGst.GetSelectedValueString();
            BOreg.sChartExchange = cboExchange.GetSelectedValueString();
            BOreg.sChartExchangeTax = cboTax.GetSelectedValueString();
            BOreg.sChartAdjustment = cboAdj.GetSelectedValueString();

            BOreg.sCompanyRegNum = txtRegNum.Text;
            BOreg.isCompanyGstRegistered = chkGstRegistered.Checked;
            BOreg.sCompanyGstNum = txtGstNum.Text;
            // Country is stored as a small XML fragment. With "SG" selected, the value is
            // <Properties><Country>SG</Country></Properties>. If nothing is selected, whatever
            // GetSelectedValueString returns is placed between the tags.
            BOreg.sOtherProperties = "<Properties><Country>" + cboCountry.GetSelectedValueString() + "</Country></Properties>";

            BOreg.dtLastUpdate_dt = JALRABEXDate.NowFormatted();
            BOreg.sLastUpdate_id = CurrentAccess.sUserId;
        }

        protected override void ItemNew()
        {
            base.ItemNew();
            txtCode.Enabled = true;
            txtName.Enabled = true;
            txtCode.Focus();
        }

        /// <summary>
        /// Clears the audit and attachment panels after the base copy, so the new record does not
        /// show the source company's history or files.
        /// </summary>
        protected override void ItemCopy()
        {
            base.ItemCopy();
            txtCode.Enabled = true;
            txtName.Enabled = true;

            ucAuditInfo.fillInfo("", "", "", "");
            ucAttachment.ShowAttachment("", true);

            txtCode.Focus();
        }

        /// <summary>
        /// The code is locked while editing, because GL rows and the delete logic find the
        /// company's data by code. The name stays editable unless the account type is Single. For
        /// Single, it is editable only for company "C001" while its concurrency id is still 1, the
        /// value ItemInsert gives a new record.
        /// </summary>
        protected override void ItemEdit()
        {
            base.ItemEdit();
            txtCode.Enabled = false;

            if (CurrentAccess.norsavexAccType != CurrentAccess.NorsaVexAccountType.Single)
                txtName.Enabled = true;
            else
                if (BOreg.sCompanyCode == "C001" && BOreg.iConcurrency_id == 1)
                txtName.Enabled = true;  //single user edit name if new company for first time
            else
                txtName.Enabled = false;

            // The accounting currency combo is disabled once the GL holds any row for this code.
            // FormValidate checks the same condition again.
            DataTable dtGL = JALRABEXUtility.getDataTable("SELECT TOP 1 sCompanyCode FROM jalrabexGL WHERE sCompanyCode = '" + txtCode.Text.Replace("'", "''") + "'");
            if (dtGL.Rows.Count != 0)
            {
                cboCurrencyAcc.Enabled = false;
            }

            txtAddr1.Focus();
        }

        /// <summary>
        /// Reloads the record and refuses to delete the company the session is using. After the
        /// user confirms, deletion goes ahead only when FormValidateToDelete finds no transactions.
        /// The sweep runs under the database token. Then the table's last-update mark and the
        /// company buffer are refreshed before the base class finishes. The catch block releases
        /// the token so a failure does not leave it held.
        /// </summary>
        protected override void ItemDelete()
        {
            try
            {
                BOreg.LoadByPK(CurrentId);
                string sCompany = BOreg.sCompanyCode + " - " + BOreg.sCompanyName;
                if (CurrentId == CurrentAccess.iCompanyId)
                {
                    JALRABEXMessageBox.Show("Unable to delete company [" + sCompany + "]. Company is currently in use.", "ItemDelete()");
                    return;
                }

                if (JALRABEXMessageBox.MsgboxYesNo2("Delete this " + DisplayString + "?", "Delete"))
                {
                    if (FormValidateToDelete(BOreg.sCompanyCode))
                    {
                        JALRABEXDataBaseToken.getDataBaseToken();
                        DeleteAllTransaction(BOreg.sCompanyCode);
                        JALRABEXDataBaseToken.releaseDataBaseToken();
                        JALRABEXUtility.updateTableLastUpdate("jalrabexCompany");
                        CurrentAccess.buffer.bfCompany.Refresh();
                        base.ItemDelete();
                    }
                    else
                    {
                        JALRABEXMessageBox.Show("Unable to delete company [" + sCompany + "].\nThere are related transactions with this company.\nPlease purge data with this company.");
                        return;
                    }
                }
            }
            catch (Exception ex)
            {
                JALRABEXDataBaseToken.releaseDataBaseToken();
                JALRABEXUtility.ShowMessage(ex.Message, "ItemDelete()");
            }
        }

        /// <summary>
        /// Runs one COUNT(*) per listed table for the given code and returns false at the first
        /// table with a count above zero. A query that returns no table or no row is skipped. True
        /// is returned only when every listed table gives zero; for example, one GL row for "C002"
        /// makes the first query return false.
        /// </summary>
        private bool FormValidateToDelete(string sCompany)
        {
            string sSQL = string.Empty;
            string TableNameTransaction = string.Empty;
            string[] tableNames = { "jalrabexGL", "jalrabexGLSummary", "jalrabexStockTrans", "jalrabexStock", "jalrabexQODtl", "jalrabexQO",
                                    "jalrabexQODtl_Log", "jalrabexQO_Log", "jalrabexPIDtl", "jalrabexPI", "jalrabexPIDtl_Log", "jalrabexPI_Log",
                                    "jalrabexDODtl", "jalrabexDO", "jalrabexDODtl_Log", "jalrabexDO_Log", "jalrabexIVDtl", "jalrabexIV", "jalrabexIVDtl_Log",
                                    "jalrabexIV_Log", "jalrabexPODtl", "jalrabexPO", "jalrabexPODtl_Log", "jalrabexPO_Log", "jalrabexRODtl", "jalrabexRO",
                                    "jalrabexRODtl_Log", "jalrabexRO_Log", "jalrabexSIDtl", "jalrabexSI", "jalrabexSIDtl_Log", "jalrabexSI_Log",
                                    "jalrabexCDDtl", "jalrabexCD", "jalrabexCDDtl_Log", "jalrabexCD_Log", "jalrabexRPDtl1", "jalrabexRPDtl2",
                                    "jalrabexRPDtl3", "jalrabexRPDtl1_Log", "jalrabexRPDtl2_Log", "jalrabexRPDtl3_Log", "jalrabexRP", "jalrabexRP_Log",
                                    "jalrabexJEDtl", "jalrabexJE", "jalrabexJEDtl_Log", "jalrabexJE_Log", "jalrabexSA", "jalrabexSA_Log", "jalrabexPCDtl",
                                    "jalrabexPC", "jalrabexPCDtl_Log", "jalrabexPC_Log", "jalrabexReconDtl", "jalrabexRecon", "jalrabexReconDtl_Log", "jalrabexRecon_Log"};

            foreach (string tableName in tableNames)
            {
                TableNameTransaction = tableName;
                // A null code becomes an empty string, and single quotes are doubled before the
                // code is put into the SQL literal.
                sSQL = string.Format("SELECT COUNT(*) AS TotalRowCount FROM {0} AS T WHERE sCompanyCode = '{1}' "
                    , TableNameTransaction
                    , (sCompany ?? "").Replace("'", "''"));

                DataSet dsmsg = JALRABEXUtility.getDataSet(sSQL);

                if (dsmsg != null && dsmsg.Tables.Count > 0)
                {
                    if (dsmsg.Tables[0].Rows.Count > 0)
                    {
                        int iDrow;
                        iDrow = JALRABEXConvert.ToInt32(dsmsg.Tables[0].Rows[0]["TotalRowCount"]);
                        if (iDrow > 0)
                        {
                            return false;
                        }
                        else
                        {
                            continue;
                        }
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// ItemDelete calls this between taking and releasing the database token. The whole batch,
        /// including the cursor, goes to the server as one command.
        /// </summary>
        public void DeleteAllTransaction(string aCompanyCode)
        {
            // Deletes the company's rows from every table that has an sCompanyCode column, not
            // only the tables FormValidateToDelete checks. A table that later gains that column is
            // swept automatically. jalrabexCompany is skipped by the loop and its row is deleted
            // last, in the same batch.
            string sSQL = " DECLARE @CompanyCode VARCHAR(50)" +
                " SET @CompanyCode = '" + (aCompanyCode ?? "").Replace("'", "''") + "'" +
                " DECLARE @TableName VARCHAR(50)" +
                " DECLARE tblCursor CURSOR FOR" +
                " SELECT DISTINCT TABLE_NAME  FROM INFORMATION_SCHEMA.COLUMNS WHERE COLUMN_NAME = 'sCompanyCode' and TABLE_NAME<> 'jalrabexCompany' " +
                " OPEN tblCursor" +
                " FETCH NEXT FROM tblCursor INTO @TableName" +
                " WHILE @@FETCH_STATUS = 0" +
                " BEGIN" +
                " EXEC('DELETE FROM ' +  @TableName + ' WHERE sCompanyCode =  ''' + @CompanyCode + '''')" +
                " FETCH NEXT FROM tblCursor INTO @TableName" +
                " END" +
                " CLOSE tblCursor" +
                " DEALLOCATE tblCursor" +
                " DELETE FROM jalrabexCompany WHERE sCompanyCode =  @CompanyCode ";
            JALRABEXUtility.executeSqlQuery(sSQL);
        }

        /// <summary>
        /// Builds a single VALNOLIATransaction holding the company insert and the setup rows that
        /// depend on it: running numbers, layout, defaults and period control. Nothing is written
        /// until TBO.Execute. Attachments are saved only after it succeeds, and LastId lets the
        /// form move to the new record.
        /// </summary>
        protected override bool ItemInsert()
        {
            try
            {
                JALRABEXDataBaseToken.getDataBaseToken();
                VALNOLIATransaction TBO = new VALNOLIATransaction(CurrentAccess.cnPublic, CurrentAccess.iCommandTimeout);

                BOreg.TransType = VALNOLIATransTypeEnum.Insert;    // use to determine the Concurrency_id should be update or not
                // New companies start at concurrency id 1. ItemEdit relies on this to allow the
                // first-time rename for Single accounts.
                BOreg.iConcurrency_id = 1;
                TBO.Add(BOreg);
                // insert running number
                JALRABEXDocumentNumber.insertNewCompanyRunningNum(TBO, BOreg.sCompanyCode);
                // insert new company layout (layout, form, field)
                JALRABEXUtility.insertNewCompanyLayout(TBO, BOreg.sCompanyCode);
                // insert new company default setup
                JALRABEXUtility.insertNewCompanyDefault(TBO, BOreg.sCompanyCode, BOreg.isCompanyGstRegistered);
                // The period control date is 1 January of the current year minus one day, which is
                // 31 December of the previous year in yyyy-MM-dd form.
                JALRABEXUtility.insertNewCompanyPeriodControl(TBO, BOreg.sCompanyCode, new DateTime(DateTime.Now.Year,1,1).AddDays(-1).ToString("yyyy-MM-dd"));

                // The flag is set only while Execute runs. It is cleared after success, and the
                // catch block clears it as well.
                CurrentAccess.isConnectionRunning = true;  // set this property when during transaction. it will be reset when user is online
                TBO.Execute();
                CurrentAccess.isConnectionRunning = false;
                ucAttachment.UpdateAttachmentDatabase(BOreg.sCompanyCode);

                JALRABEXDataBaseToken.releaseDataBaseToken();
                JALRABEXUtility.updateTableLastUpdate("jalrabexCompany");
                CurrentAccess.buffer.bfCompany.Refresh();

                LastId = BOreg.iCompany_id;
                return true;
            }
            catch (Exception ex)
            {
                CurrentAccess.isConnectionRunning = false;
                JALRABEXDataBaseToken.releaseDataBaseToken();
                JALRABEXUtility.ShowMessage(ex.Message, "ItemInsert()");
                return false;
            }
        }

        /// <summary>
        /// Re-reads the stored row and writes only when it differs from BOreg, so an unchanged save
        /// causes no database write. When the edited company is the one in use, the session's
        /// company code, name, currencies and GST details are updated, and the main window title is
        /// rebuilt.
        /// </summary>
        protected override bool ItemUpdate()
        {
            try
            {
                JALRABEXDataBaseToken.getDataBaseToken();
                Company BOChk = new Company(CurrentAccess.cnPublic);
                BOChk.LoadByPK(BOreg.iCompany_id);
                if (!JALRABEXUtility.compareDCObjSame(BOChk, BOreg))
                    BOreg.UpdateByPK(BOreg.iCompany_id);

                if (CurrentAccess.iCompanyId == BOreg.iCompany_id)
                {
                    CurrentAccess.sCompanyCode = BOreg.sCompanyCode;
                    CurrentAccess.sLoginCompanyCode = CurrentAccess.sCompanyCode;
                    CurrentAccess.sCompanyName = BOreg.sCompanyName;
                    CurrentAccess.sCompanyCurrency = BOreg.sCurrencyAcc;
                    CurrentAccess.sCompanyGstCurrency = BOreg.sCurrencyGst;

                    CurrentAccess.sCompanyRegNum = BOreg.sCompanyRegNum;
                    CurrentAccess.isCompanyGstRegistered = BOreg.isCompanyGstRegistered;
                    CurrentAccess.sCompanyGstNum = BOreg.sCompanyGstNum;

                    this.MdiParent.Text = JALRABEXUtility.getSystmMainTitle();
                }

                ucAttachment.UpdateAttachmentDatabase(BOreg.sCompanyCode);

                JALRABEXDataBaseToken.releaseDataBaseToken();
                JALRABEXUtility.updateTableLastUpdate("jalrabexCompany");
                CurrentAccess.buffer.bfCompany.Refresh();
                // This runs after the buffer Refresh, so drCompany picks up the updated row
                // instead of the old one.
                if (CurrentAccess.iCompanyId == BOreg.iCompany_id)
                    CurrentAccess.drCompany = CurrentAccess.buffer.bfCompany.getRowByPK(BOreg.sCompanyCode);

                LastId = BOreg.iCompany_id;
                return true;
            }
            catch (Exception ex)
            {
                JALRABEXDataBaseToken.releaseDataBaseToken();
                JALRABEXUtility.ShowMessage(ex.Message, "ItemUpdate()");
                return false;
            }
        }

        /// <summary>
        /// Copies the registration number into the GST number after a yes. It does nothing when the
        /// GST number is disabled, meaning not GST registered, or when the two numbers already
        /// match.
        /// </summary>
        private void lblSame_Click(object sender, EventArgs e)
        {
            if (!txtGstNum.Enabled) return;
            if (txtGstNum.Text == txtRegNum.Text) return;

            if (JALRABEXMessageBox.MsgboxYesNo("Duplicate Company Registration No. onto GST Registration No.", "Comfirm"))
                txtGstNum.Text = txtRegNum.Text;
        }

        /// <summary>
        /// Enables or disables the GST controls to match the checkbox. In display mode it stops
        /// there, so no values change. Unticking clears the GST number, country and GST currency.
        /// Ticking sets the GST currency to the accounting currency and selects country "SG".
        /// </summary>
        private void chkGstRegistered_Click(object sender, EventArgs e)
        {
            cboCountry.Enabled = chkGstRegistered.Checked;
            txtGstNum.Enabled = chkGstRegistered.Checked;
            cboCurrencyGst.Enabled = chkGstRegistered.Checked;

            if (FormDisplay == FormDisplayEnum.Yes) return;

            if (chkGstRegistered.Checked == false)
            {
                txtGstNum.Text = "";
                JALRABEXCombobox.NullValue(cboCountry);
                JALRABEXCombobox.NullValue(cboCurrencyGst);
            }
            else
            {
                cboCurrencyGst.SetSelectedValue(cboCurrencyAcc.GetSelectedValueString());
                cboCountry.SetSelectedValue("SG");
            }
        }

        private void txtRegNum_Validated(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Looks up the GST status using the registration number. A null payload shows "No
        /// Payload". A return code of 10 shows the name, registration id, GST number, status and
        /// registration period from the payload. Any other code shows the payload's info message.
        /// </summary>
        private void btnGSTCheck_Click(object sender, EventArgs e)
        {
            CheckGstRegisterPayload p = JALRABEXUtility.getGstStatus(txtRegNum.Text, false);
            if (p == null)
            {
                JALRABEXMessageBox.Show("No Payload");
            }
            else if (p.returnCode == 10)
            {
                string sDetails = "Company Name: " + p.data.name + Environment.NewLine
                    + "UEN: " + p.data.registrationId + Environment.NewLine
                    + "GST No.: " + p.data.gstRegistrationNumber + Environment.NewLine
                    + "State: " + p.data.Status + Environment.NewLine
                    + "From: " + p.data.RegisteredFrom + Environment.NewLine
                    + "To: " + p.data.RegisteredTo;
                JALRABEXMessageBox.Show(sDetails);
            }
            else
            {
                JALRABEXMessageBox.Show(p.info.message);
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container when called from Dispose(true), then lets the base
            // form release its own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the screen: the company fields sit in grpEntry, and the GST fields, country and
        /// tax code sit in groupBox1. It also wires up the load, "same as" label, GST checkbox and
        /// GST button handlers. txtCode allows at most 4 characters and converts input to upper
        /// case.
        /// </summary>
        private void InitializeComponent()
        {
            this.reportViewer = new JALRABEX.Utility.ccReportViewer();
            this.grpEntry = new System.Windows.Forms.GroupBox();
            this.cboAdj = new JALRABEX.Utility.ccComboBox();
            this.lblAdj = new System.Windows.Forms.Label();
            this.cboExchange = new JALRABEX.Utility.ccComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.cboCurrencyAcc = new JALRABEX.Utility.ccComboBox();
            this.lblCurrencyAcc = new System.Windows.Forms.Label();
            this.lblCode = new System.Windows.Forms.Label();
            this.txtCode = new JALRABEX.Utility.ccTextBox();
            this.lblRegNum = new System.Windows.Forms.Label();
            this.txtRegNum = new JALRABEX.Utility.ccTextBox();
            this.lblWebsite = new System.Windows.Forms.Label();
            this.txtWebsite = new JALRABEX.Utility.ccTextBox();
            this.lblEmail = new System.Windows.Forms.Label();
            this.txtEmail = new JALRABEX.Utility.ccTextBox();
            this.lblFax = new System.Windows.Forms.Label();
            this.txtFax = new JALRABEX.Utility.ccTextBox();
            this.lblContact = new System.Windows.Forms.Label();
            this.txtContact = new JALRABEX.Utility.ccTextBox();
            this.txtAddr3 = new JALRABEX.Utility.ccTextBox();
            this.txtAddr2 = new JALRABEX.Utility.ccTextBox();
            this.lblAddress = new System.Windows.Forms.Label();
            this.txtAddr1 = new JALRABEX.Utility.ccTextBox();
            this.lblName = new System.Windows.Forms.Label();
            this.txtName = new JALRABEX.Utility.ccTextBox();
            this.cboCurrencyGst = new JALRABEX.Utility.ccComboBox();
            this.lblCurrencyGst = new System.Windows.Forms.Label();
            this.lblSame = new System.Windows.Forms.Label();
            this.chkGstRegistered = new JALRABEX.Utility.ccCheckBox();
            this.lblGstNum = new System.Windows.Forms.Label();
            this.txtGstNum = new JALRABEX.Utility.ccTextBox();
            this.ucAuditInfo = new JALRABEX.Utility.ucAuditInfo();
            this.ucAttachment = new JALRABEX.Utility.ucAttachment();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.cboTax = new JALRABEX.Utility.ccComboBox();
            this.lblTax = new System.Windows.Forms.Label();
            this.cboCountry = new JALRABEX.Utility.ccComboBox();
            this.lblCountry = new System.Windows.Forms.Label();
            this.txtPeppolId = new JALRABEX.Utility.ccTextBox();
            this.lblPeppolId = new System.Windows.Forms.Label();
            this.btnGSTCheck = new JALRABEX.Utility.ccButton();
            this.label1 = new System.Windows.Forms.Label();
            this.tpgDetail.SuspendLayout();
            this.grpEntry.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // reportViewer
            // 
            this.reportViewer.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.reportViewer.IsAllowExportExcel = true;
            this.reportViewer.LocalReport.EnableExternalImages = true;
            this.reportViewer.Location = new System.Drawing.Point(0, 0);
            this.reportViewer.Name = "reportViewer";
            this.reportViewer.ShowBackButton = false;
            this.reportViewer.ShowContextMenu = false;
            this.reportViewer.ShowCredentialPrompts = false;
            this.reportViewer.ShowDocumentMapButton = false;
            this.reportViewer.ShowFindControls = false;
            this.reportViewer.ShowParameterPrompts = false;
            this.reportViewer.ShowPromptAreaButton = false;
            this.reportViewer.ShowRefreshButton = false;
            this.reportViewer.ShowStopButton = false;
            this.reportViewer.Size = new System.Drawing.Size(456, 573);
            this.reportViewer.TabIndex = 0;
            this.reportViewer.Visible = false;
            // 
            // tpgDetail
            // 
            this.tpgDetail.Controls.Add(this.label1);
            this.tpgDetail.Controls.Add(this.btnGSTCheck);
            this.tpgDetail.Controls.Add(this.lblPeppolId);
            this.tpgDetail.Controls.Add(this.txtPeppolId);
            this.tpgDetail.Controls.Add(this.groupBox1);
            this.tpgDetail.Controls.Add(this.ucAttachment);
            this.tpgDetail.Controls.Add(this.ucAuditInfo);
            this.tpgDetail.Controls.Add(this.grpEntry);
            this.tpgDetail.Controls.SetChildIndex(this.grpEntry, 0);
            this.tpgDetail.Controls.SetChildIndex(this.ucAuditInfo, 0);
            this.tpgDetail.Controls.SetChildIndex(this.ucAttachment, 0);
            this.tpgDetail.Controls.SetChildIndex(this.groupBox1, 0);
            this.tpgDetail.Controls.SetChildIndex(this.txtPeppolId, 0);
            this.tpgDetail.Controls.SetChildIndex(this.lblPeppolId, 0);
            this.tpgDetail.Controls.SetChildIndex(this.btnGSTCheck, 0);
            this.tpgDetail.Controls.SetChildIndex(this.label1, 0);
            // 
            // grpEntry
            // 
            this.grpEntry.Controls.Add(this.cboAdj);
            this.grpEntry.Controls.Add(this.lblAdj);
            this.grpEntry.Controls.Add(this.cboExchange);
            this.grpEntry.Controls.Add(this.label4);
            this.grpEntry.Controls.Add(this.cboCurrencyAcc);
            this.grpEntry.Controls.Add(this.lblCurrencyAcc);
            this.grpEntry.Controls.Add(this.lblCode);
            this.grpEntry.Controls.Add(this.txtCode);
            this.grpEntry.Controls.Add(this.lblRegNum);
            this.grpEntry.Controls.Add(this.txtRegNum);
            this.grpEntry.Controls.Add(this.lblWebsite);
            this.grpEntry.Controls.Add(this.txtWebsite);
            this.grpEntry.Controls.Add(this.lblEmail);
            this.grpEntry.Controls.Add(this.txtEmail);
            this.grpEntry.Controls.Add(this.lblFax);
            this.grpEntry.Controls.Add(this.txtFax);
            this.grpEntry.Controls.Add(this.lblContact);
            this.grpEntry.Controls.Add(this.txtContact);
            this.grpEntry.Controls.Add(this.txtAddr3);
            this.grpEntry.Controls.Add(this.txtAddr2);
            this.grpEntry.Controls.Add(this.lblAddress);
            this.grpEntry.Controls.Add(this.txtAddr1);
            this.grpEntry.Controls.Add(this.lblName);
            this.grpEntry.Controls.Add(this.txtName);
            this.grpEntry.Location = new System.Drawing.Point(5, 5);
            this.grpEntry.Margin = new System.Windows.Forms.Padding(0);
            this.grpEntry.Name = "grpEntry";
            this.grpEntry.Padding = new System.Windows.Forms.Padding(0);
            this.grpEntry.Size = new System.Drawing.Size(500, 395);
            this.grpEntry.TabIndex = 0;
            this.grpEntry.TabStop = false;
            // 
            // cboAdj
            // 
            this.cboAdj.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboAdj.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboAdj.FormattingEnabled = true;
            this.cboAdj.Location = new System.Drawing.Point(230, 305);
            this.cboAdj.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cboAdj.Name = "cboAdj";
            this.cboAdj.Size = new System.Drawing.Size(250, 24);
            this.cboAdj.TabIndex = 19;
            // 
            // lblAdj
            // 
            this.lblAdj.Location = new System.Drawing.Point(20, 305);
            this.lblAdj.Name = "lblAdj";
            this.lblAdj.Size = new System.Drawing.Size(205, 23);
            this.lblAdj.TabIndex = 18;
            this.lblAdj.Text = "Opening Adjustment Account *";
            this.lblAdj.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cboExchange
            // 
            this.cboExchange.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboExchange.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboExchange.FormattingEnabled = true;
            this.cboExchange.Location = new System.Drawing.Point(230, 335);
            this.cboExchange.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cboExchange.Name = "cboExchange";
            this.cboExchange.Size = new System.Drawing.Size(250, 24);
            this.cboExchange.TabIndex = 21;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(20, 335);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(205, 23);
            this.label4.TabIndex = 20;
            this.label4.Text = "Exchange Gain (Loss) Account *";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cboCurrencyAcc
            // 
            this.cboCurrencyAcc.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboCurrencyAcc.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboCurrencyAcc.FormattingEnabled = true;
            this.cboCurrencyAcc.Location = new System.Drawing.Point(230, 275);
            this.cboCurrencyAcc.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cboCurrencyAcc.Name = "cboCurrencyAcc";
            this.cboCurrencyAcc.Size = new System.Drawing.Size(250, 24);
            this.cboCurrencyAcc.TabIndex = 17;
            // 
            // lblCurrencyAcc
            // 
            this.lblCurrencyAcc.Location = new System.Drawing.Point(20, 276);
            this.lblCurrencyAcc.Name = "lblCurrencyAcc";
            this.lblCurrencyAcc.Size = new System.Drawing.Size(205, 23);
            this.lblCurrencyAcc.TabIndex = 16;
            this.lblCurrencyAcc.Text = "Accounting Currency *";
            this.lblCurrencyAcc.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblCode
            // 
            this.lblCode.Location = new System.Drawing.Point(20, 20);
            this.lblCode.Name = "lblCode";
            this.lblCode.Size = new System.Drawing.Size(205, 23);
            this.lblCode.TabIndex = 0;
            this.lblCode.Text = "Company Code *";
            this.lblCode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtCode
            // 
            this.txtCode.AcceptsTab = true;
            this.txtCode.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtCode.Location = new System.Drawing.Point(230, 20);
            this.txtCode.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtCode.MaxLength = 4;
            this.txtCode.Name = "txtCode";
            this.txtCode.Size = new System.Drawing.Size(100, 23);
            this.txtCode.TabIndex = 1;
            this.txtCode.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Code;
            this.txtCode.TextForeColor = System.Drawing.Color.Empty;
            this.txtCode.WaterMarkForeColor = System.Drawing.Color.LightGray;
            this.txtCode.WaterMarkText = "";
            // 
            // lblRegNum
            // 
            this.lblRegNum.Location = new System.Drawing.Point(20, 365);
            this.lblRegNum.Name = "lblRegNum";
            this.lblRegNum.Size = new System.Drawing.Size(205, 23);
            this.lblRegNum.TabIndex = 22;
            this.lblRegNum.Text = "Company Registration No.";
            this.lblRegNum.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtRegNum
            // 
            this.txtRegNum.AcceptsTab = true;
            this.txtRegNum.Location = new System.Drawing.Point(230, 365);
            this.txtRegNum.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtRegNum.MaxLength = 20;
            this.txtRegNum.Name = "txtRegNum";
            this.txtRegNum.Size = new System.Drawing.Size(250, 23);
            this.txtRegNum.TabIndex = 23;
            this.txtRegNum.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Normal;
            this.txtRegNum.TextForeColor = System.Drawing.Color.Empty;
            this.txtRegNum.WaterMarkForeColor = System.Drawing.Color.LightGray;
            this.txtRegNum.WaterMarkText = "";
            this.txtRegNum.Validated += new EventHandler(txtRegNum_Validated);
            // 
            // lblWebsite
            // 
            this.lblWebsite.Location = new System.Drawing.Point(20, 245);
            this.lblWebsite.Name = "lblWebsite";
            this.lblWebsite.Size = new System.Drawing.Size(205, 23);
            this.lblWebsite.TabIndex = 14;
            this.lblWebsite.Text = "Website";
            this.lblWebsite.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtWebsite
            // 
            this.txtWebsite.AcceptsTab = true;
            this.txtWebsite.Location = new System.Drawing.Point(230, 245);
            this.txtWebsite.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtWebsite.MaxLength = 100;
            this.txtWebsite.Name = "txtWebsite";
            this.txtWebsite.Size = new System.Drawing.Size(250, 23);
            this.txtWebsite.TabIndex = 15;
            this.txtWebsite.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Normal;
            this.txtWebsite.TextForeColor = System.Drawing.Color.Empty;
            this.txtWebsite.WaterMarkForeColor = System.Drawing.Color.LightGray;
            this.txtWebsite.WaterMarkText = "";
            // 
            // lblEmail
            // 
            this.lblEmail.Location = new System.Drawing.Point(20, 215);
            this.lblEmail.Name = "lblEmail";
            this.lblEmail.Size = new System.Drawing.Size(205, 23);
            this.lblEmail.TabIndex = 12;
            this.lblEmail.Text = "Business Email";
            this.lblEmail.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtEmail
            // 
            this.txtEmail.AcceptsTab = true;
            this.txtEmail.Location = new System.Drawing.Point(230, 215);
            this.txtEmail.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtEmail.MaxLength = 100;
            this.txtEmail.Name = "txtEmail";
            this.txtEmail.Size = new System.Drawing.Size(250, 23);
            this.txtEmail.TabIndex = 13;
            this.txtEmail.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Normal;
            this.txtEmail.TextForeColor = System.Drawing.Color.Empty;
            this.txtEmail.WaterMarkForeColor = System.Drawing.Color.LightGray;
            this.txtEmail.WaterMarkText = "";
            // 
            // lblFax
            // 
            this.lblFax.Location = new System.Drawing.Point(20, 185);
            this.lblFax.Name = "lblFax";
            this.lblFax.Size = new System.Drawing.Size(205, 23);
            this.lblFax.TabIndex = 10;
            this.lblFax.Text = "Fax";
            this.lblFax.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtFax
            // 
            this.txtFax.AcceptsTab = true;
            this.txtFax.Location = new System.Drawing.Point(230, 185);
            this.txtFax.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtFax.MaxLength = 100;
            this.txtFax.Name = "txtFax";
            this.txtFax.Size = new System.Drawing.Size(250, 23);
            this.txtFax.TabIndex = 11;
            this.txtFax.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Normal;
            this.txtFax.TextForeColor = System.Drawing.Color.Empty;
            this.txtFax.WaterMarkForeColor = System.Drawing.Color.LightGray;
            this.txtFax.WaterMarkText = "";
            // 
            // lblContact
            // 
            this.lblContact.Location = new System.Drawing.Point(20, 155);
            this.lblContact.Name = "lblContact";
            this.lblContact.Size = new System.Drawing.Size(205, 23);
            this.lblContact.TabIndex = 8;
            this.lblContact.Text = "Tel";
            this.lblContact.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtContact
            // 
            this.txtContact.AcceptsTab = true;
            this.txtContact.Location = new System.Drawing.Point(230, 155);
            this.txtContact.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtContact.MaxLength = 100;
            this.txtContact.Name = "txtContact";
            this.txtContact.Size = new System.Drawing.Size(250, 23);
            this.txtContact.TabIndex = 9;
            this.txtContact.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Normal;
            this.txtContact.TextForeColor = System.Drawing.Color.Empty;
            this.txtContact.WaterMarkForeColor = System.Drawing.Color.LightGray;
            this.txtContact.WaterMarkText = "";
            // 
            // txtAddr3
            // 
            this.txtAddr3.Location = new System.Drawing.Point(230, 126);
            this.txtAddr3.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtAddr3.MaxLength = 200;
            this.txtAddr3.Name = "txtAddr3";
            this.txtAddr3.Size = new System.Drawing.Size(250, 23);
            this.txtAddr3.TabIndex = 7;
            this.txtAddr3.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Normal;
            this.txtAddr3.TextForeColor = System.Drawing.Color.Empty;
            this.txtAddr3.WaterMarkForeColor = System.Drawing.Color.LightGray;
            this.txtAddr3.WaterMarkText = "";
            // 
            // txtAddr2
            // 
            this.txtAddr2.Location = new System.Drawing.Point(230, 103);
            this.txtAddr2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtAddr2.MaxLength = 200;
            this.txtAddr2.Name = "txtAddr2";
            this.txtAddr2.Size = new System.Drawing.Size(250, 23);
            this.txtAddr2.TabIndex = 6;
            this.txtAddr2.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Normal;
            this.txtAddr2.TextForeColor = System.Drawing.Color.Empty;
            this.txtAddr2.WaterMarkForeColor = System.Drawing.Color.LightGray;
            this.txtAddr2.WaterMarkText = "";
            // 
            // lblAddress
            // 
            this.lblAddress.Location = new System.Drawing.Point(20, 80);
            this.lblAddress.Name = "lblAddress";
            this.lblAddress.Size = new System.Drawing.Size(205, 23);
            this.lblAddress.TabIndex = 4;
            this.lblAddress.Text = "Address";
            this.lblAddress.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtAddr1
            // 
            this.txtAddr1.Location = new System.Drawing.Point(230, 80);
            this.txtAddr1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtAddr1.MaxLength = 200;
            this.txtAddr1.Name = "txtAddr1";
            this.txtAddr1.Size = new System.Drawing.Size(250, 23);
            this.txtAddr1.TabIndex = 5;
            this.txtAddr1.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Normal;
            this.txtAddr1.TextForeColor = System.Drawing.Color.Empty;
            this.txtAddr1.WaterMarkForeColor = System.Drawing.Color.LightGray;
            this.txtAddr1.WaterMarkText = "";
            // 
            // lblName
            // 
            this.lblName.Location = new System.Drawing.Point(20, 50);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(205, 23);
            this.lblName.TabIndex = 2;
            this.lblName.Text = "Name *";
            this.lblName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtName
            // 
            this.txtName.AcceptsTab = true;
            this.txtName.Location = new System.Drawing.Point(230, 50);
            this.txtName.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtName.MaxLength = 200;
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(250, 23);
            this.txtName.TabIndex = 3;
            this.txtName.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Normal;
            this.txtName.TextForeColor = System.Drawing.Color.Empty;
            this.txtName.WaterMarkForeColor = System.Drawing.Color.LightGray;
            this.txtName.WaterMarkText = "";
            // 
            // cboCurrencyGst
            // 
            this.cboCurrencyGst.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboCurrencyGst.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboCurrencyGst.FormattingEnabled = true;
            this.cboCurrencyGst.Location = new System.Drawing.Point(230, 80);
            this.cboCurrencyGst.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cboCurrencyGst.Name = "cboCurrencyGst";
            this.cboCurrencyGst.Size = new System.Drawing.Size(250, 24);
            this.cboCurrencyGst.TabIndex = 4;
            // 
            // lblCurrencyGst
            // 
            this.lblCurrencyGst.Location = new System.Drawing.Point(20, 80);
            this.lblCurrencyGst.Name = "lblCurrencyGst";
            this.lblCurrencyGst.Size = new System.Drawing.Size(205, 23);
            this.lblCurrencyGst.TabIndex = 3;
            this.lblCurrencyGst.Text = "GST Currency";
            this.lblCurrencyGst.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblSame
            // 
            this.lblSame.AutoSize = true;
            this.lblSame.ForeColor = System.Drawing.Color.Blue;
            this.lblSame.Location = new System.Drawing.Point(227, 137);
            this.lblSame.Name = "lblSame";
            this.lblSame.Size = new System.Drawing.Size(211, 16);
            this.lblSame.TabIndex = 7;
            this.lblSame.Text = "Same As Company Registration No.";
            this.lblSame.Click += new System.EventHandler(this.lblSame_Click);
            // 
            // chkGstRegistered
            // 
            this.chkGstRegistered.AutoSize = true;
            this.chkGstRegistered.Location = new System.Drawing.Point(20, 20);
            this.chkGstRegistered.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chkGstRegistered.Name = "chkGstRegistered";
            this.chkGstRegistered.Size = new System.Drawing.Size(116, 20);
            this.chkGstRegistered.TabIndex = 0;
            this.chkGstRegistered.Text = "GST Registered";
            this.chkGstRegistered.UseVisualStyleBackColor = true;
            this.chkGstRegistered.Click += new System.EventHandler(this.chkGstRegistered_Click);
            // 
            // lblGstNum
            // 
            this.lblGstNum.Location = new System.Drawing.Point(20, 110);
            this.lblGstNum.Name = "lblGstNum";
            this.lblGstNum.Size = new System.Drawing.Size(205, 23);
            this.lblGstNum.TabIndex = 5;
            this.lblGstNum.Text = "GST Registration No.";
            this.lblGstNum.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtGstNum
            // 
            this.txtGstNum.AcceptsReturn = true;
            this.txtGstNum.AcceptsTab = true;
            this.txtGstNum.Location = new System.Drawing.Point(230, 110);
            this.txtGstNum.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtGstNum.MaxLength = 20;
            this.txtGstNum.Name = "txtGstNum";
            this.txtGstNum.Size = new System.Drawing.Size(250, 23);
            this.txtGstNum.TabIndex = 6;
            this.txtGstNum.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Normal;
            this.txtGstNum.TextForeColor = System.Drawing.Color.Empty;
            this.txtGstNum.WaterMarkForeColor = System.Drawing.Color.LightGray;
            this.txtGstNum.WaterMarkText = "";
            // 
            // ucAuditInfo
            // 
            this.ucAuditInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ucAuditInfo.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ucAuditInfo.Location = new System.Drawing.Point(648, 6);
            this.ucAuditInfo.Name = "ucAuditInfo";
            this.ucAuditInfo.Size = new System.Drawing.Size(320, 100);
            this.ucAuditInfo.TabIndex = 2;
            // 
            // ucAttachment
            // 
            this.ucAttachment.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.ucAttachment.Location = new System.Drawing.Point(648, 113);
            this.ucAttachment.Name = "ucAttachment";
            this.ucAttachment.Size = new System.Drawing.Size(320, 125);
            this.ucAttachment.TabIndex = 3;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.cboTax);
            this.groupBox1.Controls.Add(this.lblTax);
            this.groupBox1.Controls.Add(this.cboCountry);
            this.groupBox1.Controls.Add(this.lblCountry);
            this.groupBox1.Controls.Add(this.cboCurrencyGst);
            this.groupBox1.Controls.Add(this.txtGstNum);
            this.groupBox1.Controls.Add(this.lblGstNum);
            this.groupBox1.Controls.Add(this.lblSame);
            this.groupBox1.Controls.Add(this.lblCurrencyGst);
            this.groupBox1.Controls.Add(this.chkGstRegistered);
            this.groupBox1.Location = new System.Drawing.Point(5, 400);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(0);
            this.groupBox1.Size = new System.Drawing.Size(500, 190);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            // 
            // cboTax
            // 
            this.cboTax.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboTax.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboTax.FormattingEnabled = true;
            this.cboTax.Location = new System.Drawing.Point(230, 160);
            this.cboTax.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cboTax.Name = "cboTax";
            this.cboTax.Size = new System.Drawing.Size(250, 24);
            this.cboTax.TabIndex = 9;
            // 
            // lblTax
            // 
            this.lblTax.Location = new System.Drawing.Point(20, 160);
            this.lblTax.Name = "lblTax";
            this.lblTax.Size = new System.Drawing.Size(205, 23);
            this.lblTax.TabIndex = 8;
            this.lblTax.Text = "Exchange Gain (Loss) Tax Code";
            this.lblTax.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cboCountry
            // 
            this.cboCountry.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboCountry.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboCountry.FormattingEnabled = true;
            this.cboCountry.Location = new System.Drawing.Point(230, 50);
            this.cboCountry.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cboCountry.Name = "cboCountry";
            this.cboCountry.Size = new System.Drawing.Size(250, 24);
            this.cboCountry.TabIndex = 2;
            // 
            // lblCountry
            // 
            this.lblCountry.Location = new System.Drawing.Point(20, 50);
            this.lblCountry.Name = "lblCountry";
            this.lblCountry.Size = new System.Drawing.Size(205, 23);
            this.lblCountry.TabIndex = 1;
            this.lblCountry.Text = "Country";
            this.lblCountry.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtPeppolId
            // 
            this.txtPeppolId.AcceptsTab = true;
            this.txtPeppolId.Location = new System.Drawing.Point(648, 290);
            this.txtPeppolId.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtPeppolId.MaxLength = 100;
            this.txtPeppolId.Name = "txtPeppolId";
            this.txtPeppolId.ReadOnly = true;
            this.txtPeppolId.Size = new System.Drawing.Size(250, 23);
            this.txtPeppolId.TabIndex = 12;
            this.txtPeppolId.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Normal;
            this.txtPeppolId.TextForeColor = System.Drawing.Color.Empty;
            this.txtPeppolId.WaterMarkForeColor = System.Drawing.Color.LightGray;
            this.txtPeppolId.WaterMarkText = "";
            // 
            // lblPeppolId
            // 
            this.lblPeppolId.Location = new System.Drawing.Point(645, 260);
            this.lblPeppolId.Name = "lblPeppolId";
            this.lblPeppolId.Size = new System.Drawing.Size(205, 23);
            this.lblPeppolId.TabIndex = 13;
            this.lblPeppolId.Text = "Peppol ID:";
            this.lblPeppolId.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnGSTCheck
            // 
            this.btnGSTCheck.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnGSTCheck.ImageDisabled = "";
            this.btnGSTCheck.ImageMouseEnter = "";
            this.btnGSTCheck.ImageMouseLeave = "";
            this.btnGSTCheck.Location = new System.Drawing.Point(508, 370);
            this.btnGSTCheck.Name = "btnGSTCheck";
            this.btnGSTCheck.Size = new System.Drawing.Size(75, 23);
            this.btnGSTCheck.TabIndex = 25;
            this.btnGSTCheck.Text = "GST";
            this.btnGSTCheck.UseVisualStyleBackColor = true;
            this.btnGSTCheck.Click += new System.EventHandler(this.btnGSTCheck_Click);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(645, 317);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(303, 23);
            this.label1.TabIndex = 26;
            this.label1.Text = "GST InvoiceNow: Activated";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // frmCompanyReg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(984, 662);
            this.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.Name = "frmCompanyReg";
            this.Text = "Company Registration";
            this.Load += new System.EventHandler(this.Form_Load);
            this.tpgDetail.ResumeLayout(false);
            this.tpgDetail.PerformLayout();
            this.grpEntry.ResumeLayout(false);
            this.grpEntry.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
