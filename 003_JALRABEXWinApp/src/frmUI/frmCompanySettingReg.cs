/*
 * Edits one company's system-wide settings, which live in a single Default record as two numeric
 * columns plus an XML fragment in sOtherProperties. On load, FormInit reads the record and fills
 * the grids and dropdowns, and FormShow parses each tag of the fragment into a control. Edit
 * unlocks the tab pages. Save runs ItemUpdate, which calls FormMoveToDataClass to rebuild the
 * whole fragment from the controls, writes the record and then calls FormShow again. Between load
 * and save, the three authorisation passwords are held decrypted in their checkboxes' Tag, and the
 * FormEditState property decides which controls and buttons are enabled.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Web;
using System.Windows.Forms;
using System.Xml;
using JALRABEX.BusinessLayer;
using JALRABEX.Utility;

namespace JALRABEX.WinApp.frmUI
{
    public partial class frmCompanySettingReg : ccForm
    {
        /// <summary>
        /// Business object for the company's Default record. FormInit opens it, every display and
        /// save reads or writes it, and LogAdd reloads it from the database after an update.
        /// </summary>
        Default BOreg;
        /// <summary>
        /// Document code/name table bound to grdGst, with 14 rows. Its codes are the keys stored in
        /// the UpdateGSTDifference value.
        /// </summary>
        DataTable dt;
        /// <summary>
        /// Document code/name table bound to grdItem, with 4 rows. Its codes are the keys stored in
        /// the UpdateItemDifference value.
        /// </summary>
        DataTable dt2;
        /// <summary>
        /// Font size as last loaded or saved. ItemUpdate compares it with the text box to decide
        /// whether all document templates must be regenerated.
        /// </summary>
        private string DocumentFontSize;
        /// <summary>
        /// Chart combo settings parsed from the ChartComboSetting tag. No control on this form
        /// changes it, so the loaded value is written back unchanged on save.
        /// </summary>
        private JALRABEXChartComboItems cItem;

        /// <summary>
        /// Setting this property also re-applies control enablement through FormStateSet, so assign
        /// the property rather than bEditState to keep the UI in step.
        /// </summary>
        private bool FormEditState
        {
            get { return bEditState; }
            set
            {
                bEditState = value;
                FormStateSet();
            }
        }

        private bool bEditState;
        private bool bGstLoad = true;

        #region Form Events

        public frmCompanySettingReg()
        {
            InitializeComponent();
            // Tab pages take the application's configured colour instead of the designer default.
            foreach (TabPage pg in tabDocument.TabPages)
                pg.BackColor = CurrentAccess.SystemColor;
        }

        private void Form_Load(object sender, EventArgs e)
        {
            bGstLoad = false;
            Cursor = Cursors.WaitCursor;
            // The menu status text is cleared while this form is open and set back to the form
            // name in Form_FormClosing.
            CurrentApp.fMenu.MenuTextStatus("");
            FormInit();
            // SAM installations always use the report list form, so the option is hidden here and
            // forced on in FormShow and FormMoveToDataClass.
            if (CurrentAccess.isSAM) chkUseReportListForm.Visible = false;
            btnEdit.Initialise();
            btnSave.Initialise();
            btnUndo.Initialise();
            // The GST uncommit password block is hidden when GST optimisation is on. Its stored
            // value is still loaded and saved.
            label11.Visible = !CurrentAccess.isGstOptimise;
            chkUncommitPassword.Visible = !CurrentAccess.isGstOptimise;
            btnChangeUncommit.Visible = !CurrentAccess.isGstOptimise;
            // FormShow must run after FormInit, because it needs BOreg, the grid data sources and
            // the dropdown items that FormInit creates.
            FormShow();
            Cursor = Cursors.Default;
        }

        private void Form_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closing is only interrupted while editing. Choosing No closes the form and discards
            // the changes.
            if (FormEditState)
            {
                DialogResult saveSelection = JALRABEXMessageBox.MsgboxYesNoCancel("Data has not been saved. Do you wish to save it?", DisplayString + " - Save Data");

                if (saveSelection == DialogResult.Yes)
                {
                    ItemUpdate();
                    // A successful save ends in FormShow, which clears FormEditState. If
                    // ItemUpdate caught an exception, the form is still in edit state, so closing
                    // is cancelled and the user's edits are kept.
                    if (FormEditState) e.Cancel = true;
                }
                else if (saveSelection == DialogResult.Cancel)
                    e.Cancel = true;
            }
            CurrentApp.fMenu.MenuTextStatus(Name);
        }

        #endregion

        #region Methods

        private void FormInit()
        {
            // Loads the single Default row for the current company, filtered by sCompanyCode. Open
            // is followed by Read so that BOreg's fields hold that row.
            BOreg = new Default(CurrentAccess.cnPublic);
            BOreg.sCompanyCode = CurrentAccess.sCompanyCode;
            BOreg.WhereFilter = DefaultDC.WhereFilters.sCompanyCode;
            BOreg.Open(false);
            BOreg.Read();

            // Each code added here is written into the saved string, for example "QO=No|DO=Yes|…".
            // Changing or removing a code would orphan the stored entry for it.
            dt = JALRABEXUtility.createDataTable(new[] { "Code", "Document" });
            dt.Rows.Add("QO", "Quotation");
            dt.Rows.Add("DO", "Delivery Order");
            dt.Rows.Add("PI", "Proforma Invoice");
            dt.Rows.Add("IV", "Invoice");
            dt.Rows.Add("DN", "Debit Note");
            dt.Rows.Add("CN", "Credit Note");
            dt.Rows.Add("RV", "Receipt");
            dt.Rows.Add("PO", "Purchase Order");
            dt.Rows.Add("RO", "Receive Order");
            dt.Rows.Add("SI", "Supplier Invoice");
            dt.Rows.Add("SD", "Supplier Debit Note");
            dt.Rows.Add("SC", "Supplier Credit Note");
            dt.Rows.Add("PV", "Payment");
            dt.Rows.Add("PC", "Petty Cash");

            dt2 = JALRABEXUtility.createDataTable(new[] { "Code", "Document" });
            dt2.Rows.Add("QO", "Quotation");
            dt2.Rows.Add("DO", "Delivery Order");
            dt2.Rows.Add("PI", "Proforma Invoice");
            dt2.Rows.Add("IV", "Invoice");

            // Only the designer columns are shown, and each is bound to a table column by name
            // before the data source is set (Mono fills the cells only when the source is set).
            grdGst.AutoGenerateColumns = false;
            grdGst.Columns["colCode"].DataPropertyName = "Code";
            grdGst.Columns["colDocu"].DataPropertyName = "Document";
            grdGst.DataSource = dt;

            grdItem.AutoGenerateColumns = false;
            grdItem.Columns["colCode2"].DataPropertyName = "Code";
            grdItem.Columns["colDocu2"].DataPropertyName = "Document";
            grdItem.DataSource = dt2;

            // The item grid's combo gets only No and Yes. Prompt is appended to the same list
            // afterwards, so the GST grid's combo offers No, Yes and Prompt.
            List<JALRABEXListItemString> itemList = new List<JALRABEXListItemString>();
            itemList.Add(new JALRABEXListItemString("No", "No"));
            itemList.Add(new JALRABEXListItemString("Yes", "Yes"));
            ((JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxColumn)grdItem.Columns["colType2"]).Items.AddRange(itemList.ToArray());
            itemList.Add(new JALRABEXListItemString("Prompt", "Prompt"));
            ((JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxColumn)grdGst.Columns["colType"]).Items.AddRange(itemList.ToArray());

            // The stored values are No, Yes and Prompt, and they are shown as Allow, Disallow and
            // Prompt.
            List<JALRABEXListItemString> priceList = new List<JALRABEXListItemString>();
            priceList.Add(new JALRABEXListItemString("No", "Allow"));
            priceList.Add(new JALRABEXListItemString("Yes", "Disallow"));
            priceList.Add(new JALRABEXListItemString("Prompt", "Prompt"));
            cboPrice.Items.AddRange(priceList.ToArray());

            // Lists every static Color property of type Color, which are the named colours, except
            // Transparent. The chosen name is stored as text and turned back into a colour with
            // Color.FromName.
            foreach (var prop in typeof(Color).GetProperties())
            {
                if (prop.PropertyType.FullName != "System.Drawing.Color") continue;
                if (prop.Name == "Transparent") continue;
                cboColor.Items.Add(prop.Name);
            }

            DisplayString = "System Setting Registration";
        }

        private void FormShow()
        {
            // Starts in read-only mode. This disables the tab contents and enables only the Edit
            // button.
            FormEditState = false;
            
            numReportQtyDecimals.Value = BOreg.iReportQtyDecimals;
            txtRecord.Text = BOreg.iRecordCount.ToString();
            fillGridDropdownValue();

            // Boolean tags are written as bool.ToString, which gives "True" or "False". Comparing
            // with "True" turns a missing or unreadable tag into false.
            chkExportExcel.Checked = getOtherProperties("AllowExportExcel", "") == "True";
            string sColor = getOtherProperties("AlternateColor", "");
            // With no stored colour, LightGray is the default.
            if (sColor == "") cboColor.Text = "LightGray";
            else cboColor.Text = sColor;
            lblColor2.BackColor = Color.FromName(cboColor.Text);
            chkBandedRow.Checked = getOtherProperties("BandedRow", "") == "True";
            chkDrawRowLine.Checked = getOtherProperties("DrawRowLine", "") == "True";
            chkShowFilter.Checked = getOtherProperties("ShowFilter", "") == "True";
            if (CurrentAccess.isSAM)
                chkUseReportListForm.Checked = true;
            else
                chkUseReportListForm.Checked = getOtherProperties("UseReportListForm", "") == "True";
            // Records the loaded size so that ItemUpdate can detect a change after the user edits
            // txtFontSize.
            DocumentFontSize = getOtherProperties("DocumentBodyFontSize", "");
            txtFontSize.Text = getOtherProperties("DocumentBodyFontSize", "");
            chkDisableAutoPreview.Checked = getOtherProperties("DisableAutoPreview", "") == "True";
            chkDisableClearSearch.Checked = getOtherProperties("DisableClearSearch", "") == "True";
            chkAccLock1.Checked = getOtherProperties("ShowAccLock1", "") == "True";
            chkAccLock2.Checked = getOtherProperties("ShowAccLock2", "") == "True";
            chkAccLock3.Checked = getOtherProperties("ShowAccLock3", "") == "True";
            chkGstLock.Checked = getOtherProperties("AllowGstEdit", "") == "True";
            chkEmbeddedImage.Checked = getOtherProperties("EmbeddedImage", "") == "True";
            chkStock.Checked = getOtherProperties("CheckStock", "") == "True";
            chkPosting.Checked = getOtherProperties("PromptPost", "") == "True";
            chkRefresh.Checked = getOtherProperties("ItemRefresh", "") == "True";

            #region Chart

            try
            {
                XmlDocument xmlDoc = new XmlDocument();
                // The fragment is a list of sibling elements, so it is wrapped in a Property root
                // before parsing. A missing tag or a parse failure falls back to empty chart
                // settings.
                xmlDoc.LoadXml("<Property>" + BOreg.sOtherProperties + "</Property>");
                XmlNode xmlNode = xmlDoc.GetElementsByTagName("ChartComboSetting")[0];
                cItem = new JALRABEXChartComboItems(xmlNode);
            }
            catch
            {
                cItem = new JALRABEXChartComboItems();
            }

            #endregion
            string sPriceControl = getOtherProperties("PriceControl", "");
            // Any value other than the three known ones, including an empty string, selects "No",
            // which is shown as Allow.
            if (sPriceControl == "Yes" || sPriceControl == "Prompt" || sPriceControl == "No")
                JALRABEXCombobox.SetSelectedValue(cboPrice, sPriceControl);
            else
                JALRABEXCombobox.SetSelectedValue(cboPrice, "No");

            string sUncommitPassword = getOtherProperties("UncommitPassword", "");
            // Stored passwords are encrypted. An empty value stays empty, so the checkbox is
            // unchecked and its Change button is disabled.
            if (sUncommitPassword != "") sUncommitPassword = JALRABEXEncrypt.Decrypt(sUncommitPassword);
            chkUncommitPassword.Tag = sUncommitPassword;
            chkUncommitPassword.Checked = chkUncommitPassword.Tag.ToString() != "";
            btnChangeUncommit.Enabled = chkUncommitPassword.Checked;

            string sGSTPassword = getOtherProperties("GSTPassword", "");
            if (sGSTPassword != "") sGSTPassword = JALRABEXEncrypt.Decrypt(sGSTPassword);
            chkGstPassword.Tag = sGSTPassword;
            chkGstPassword.Checked = chkGstPassword.Tag.ToString() != "";
            btnChangeGst.Enabled = chkGstPassword.Checked;

            string sLockPassword = getOtherProperties("LockPassword", "");
            if (sLockPassword != "") sLockPassword = JALRABEXEncrypt.Decrypt(sLockPassword);
            chkLockPassword.Tag = sLockPassword;
            chkLockPassword.Checked = chkLockPassword.Tag.ToString() != "";
            btnChangeLock.Enabled = chkLockPassword.Checked;

            // HideARCost goes through JALRABEXConvert.ToBoolean rather than the "True" string
            // comparison used for the other flags.
            bool tempHideAr = JALRABEXConvert.ToBoolean(getOtherProperties("HideARCost", ""));
            chkHideCost.Checked = tempHideAr;
            
            // Both status methods run after the passwords are loaded. A stored lock password with
            // no lock option ticked, or a GST password with GST edit off, is cleared from the Tag
            // and will be saved as empty.
            setLockTransactionStatus();
            setGstLockTransactionStatus();
            // Shows who created and last updated the record, and when.
            ucAuditInfo.fillInfo(BOreg.dtInsert_dt, BOreg.sInsert_id, BOreg.dtLastUpdate_dt, BOreg.sLastUpdate_id);
        }

        private void FormStateSet()
        {
            // Only the top-level panels of each page are toggled. Their child controls follow the
            // panel's Enabled state.
            foreach (Control ctrl in pgSetting.Controls)
                ctrl.Enabled = FormEditState;
            foreach (Control ctrl in pgRestrict.Controls)
                ctrl.Enabled = FormEditState;
            btnEdit.Enabled = !FormEditState;
            btnUndo.Enabled = FormEditState;
            btnSave.Enabled = FormEditState;
        }

        /// <summary>
        /// Returns true for all input, so ItemUpdate always goes on to save.
        /// </summary>
        private bool FormValidate()
        {
            return true;
        }

        private void FormMoveToDataClass()
        {
            BOreg.iReportQtyDecimals = JALRABEXConvert.ToInt32(numReportQtyDecimals.Value);
            // Takes txtRecord as text. The label on screen says 0 shows all records, and
            // txtRecord_Validated turns an empty box into 1000.
            BOreg.iRecordCount = JALRABEXConvert.ToInt32(txtRecord.Text);

            string sGstCode = "";
            // Builds one "code=option" pair per grid row, joined by "|". With dt's 14 rows the
            // result always contains "|", which is the form fillGridDropdownValue parses. A blank
            // or unknown option is saved as "No".
            foreach (DataGridViewRow row in grdGst.Rows)
            {
                if (sGstCode != "") sGstCode += "|";
                sGstCode += row.Cells["colCode"].Value.ToString() + "=";
                string sGstOption = JALRABEXCombobox.GetSelectedValueString((JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxCell)row.Cells["colType"]);
                if (sGstOption != "Prompt" && sGstOption != "Yes") sGstOption = "No";
                sGstCode += sGstOption;
            }        

            string sItemCode = "";
            foreach (DataGridViewRow row in grdItem.Rows)
            {
                if (sItemCode != "") sItemCode += "|";
                sItemCode += row.Cells["colCode2"].Value.ToString() + "=";
                string sItemOption = JALRABEXCombobox.GetSelectedValueString((JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxCell)row.Cells["colType2"]);
                if (sItemOption != "Prompt" && sItemOption != "Yes") sItemOption = "No";
                sItemCode += sItemOption;
            }         

            // Each password is encrypted only when it is non-empty, matching the decrypt check in
            // FormShow.
            string sUncommitPassword = chkUncommitPassword.Tag.ToString();
            if (sUncommitPassword != "") sUncommitPassword = JALRABEXEncrypt.Encrypt(sUncommitPassword);

            string sGSTPassword = chkGstPassword.Tag.ToString();
            if (sGSTPassword != "") sGSTPassword = JALRABEXEncrypt.Encrypt(sGSTPassword);

            string sLockPassword = chkLockPassword.Tag.ToString();
            if (sLockPassword != "") sLockPassword = JALRABEXEncrypt.Encrypt(sLockPassword);

            if (CurrentAccess.isSAM) chkUseReportListForm.Checked = true;
            // Rebuilds the whole fragment, so any tag not listed here is dropped from
            // sOtherProperties on save. To add a setting, add its tag both here and in FormShow.
            BOreg.sOtherProperties =
                "<UpdateGSTDifference>" + sGstCode + "</UpdateGSTDifference>" +
                "<UpdateItemDifference>" + sItemCode + "</UpdateItemDifference>" +
                "<AllowExportExcel>" + chkExportExcel.Checked + "</AllowExportExcel>" +
                "<AlternateColor>" + cboColor.Text + "</AlternateColor>" +
                "<BandedRow>" + chkBandedRow.Checked + "</BandedRow>" +
                "<DrawRowLine>" + chkDrawRowLine.Checked + "</DrawRowLine>" +
                 "<ShowFilter>" + chkShowFilter.Checked.ToString() + "</ShowFilter>" +
                "<UseReportListForm>" + chkUseReportListForm.Checked + "</UseReportListForm>" +
                "<DocumentBodyFontSize>" + txtFontSize.Text + "</DocumentBodyFontSize>" +
                "<EmbeddedImage>" + chkEmbeddedImage.Checked + "</EmbeddedImage>" +
                "<DisableAutoPreview>" + chkDisableAutoPreview.Checked + "</DisableAutoPreview>" +
                "<DisableClearSearch>" + chkDisableClearSearch.Checked + "</DisableClearSearch>" +
                "<CheckStock>" + chkStock.Checked + "</CheckStock>" +
                "<PromptPost>" + chkPosting.Checked + "</PromptPost>" +
                "<ItemRefresh>" + chkRefresh.Checked + "</ItemRefresh>" +
                "<ChartComboSetting>" + cItem.getXml() + "</ChartComboSetting>" +
                "<ShowAccLock1>" + chkAccLock1.Checked + "</ShowAccLock1>" +
                "<ShowAccLock2>" + chkAccLock2.Checked + "</ShowAccLock2>" +
                "<ShowAccLock3>" + chkAccLock3.Checked + "</ShowAccLock3>" +
                "<AllowGstEdit>" + chkGstLock.Checked + "</AllowGstEdit>" +
                "<PriceControl>" + JALRABEXCombobox.GetSelectedValueString(cboPrice) + "</PriceControl>" +
                "<UncommitPassword>" + sUncommitPassword + "</UncommitPassword>" +
                "<GSTPassword>" + sGSTPassword + "</GSTPassword>" +
                "<LockPassword>" + sLockPassword + "</LockPassword>" +
                "<HideARCost>" + chkHideCost.Checked + "</HideARCost>";
            // The last-update fields are set on every save. ItemUpdate's insert branch sets the
            // insert fields as well.
            BOreg.dtLastUpdate_dt = JALRABEXDate.NowFormatted();
            BOreg.sLastUpdate_id = CurrentAccess.sUserId;
        }

        private void ItemUpdate()
        {
            try
            {
                if (FormValidate() == false) return;
                FormMoveToDataClass();
                // A non-zero id means the record already exists. The stored row is loaded into a
                // separate object and compared with BOreg, and it is only updated and logged when
                // they differ.
                if (BOreg.iDefault_id != 0)
                {
                    Default newBO = new Default(CurrentAccess.cnPublic);
                    newBO.LoadByPK(BOreg.iDefault_id);
                    if (JALRABEXUtility.compareDCObjSame(newBO, BOreg) == false)
                    {
                        BOreg.UpdateByPK(BOreg.iDefault_id);
                        LogAdd(BOreg, "Update");
                    }
                }
                else
                {
                    // First save for this company. The audit fields and company code are filled in
                    // before inserting, and this branch writes no log entry.
                    BOreg.dtInsert_dt = JALRABEXDate.NowFormatted();
                    BOreg.sInsert_id = CurrentAccess.sUserId;
                    BOreg.sCompanyCode = CurrentAccess.sCompanyCode;
                    BOreg.dtLastUpdate_dt = JALRABEXDate.NowFormatted();
                    BOreg.sLastUpdate_id = CurrentAccess.sUserId;
                    BOreg.Insert();
                }

                // Refreshes the application's cached system defaults, so that other forms see the
                // new settings without a restart.
                CurrentAccess.drSystemDefault = JALRABEXUtility.getDefaultData().Tables[0].Rows[0];
                // A change to the document font size requires every document template to be
                // regenerated. The regeneration result is shown to the user, and DocumentFontSize
                // is updated so that the next save does not regenerate again.
                if (DocumentFontSize != txtFontSize.Text)
                {
                    JALRABEXMessageBox.Show(JALRABEXReportTemplateWriter.RegenerateAllDocument(), this.Text);
                    DocumentFontSize = txtFontSize.Text;
                }
                // Reloads the controls from BOreg and leaves edit mode, which Form_FormClosing
                // relies on to tell that the save succeeded.
                FormShow();
            }
            catch (Exception ex)
            {
                // Any failure is reported and the form stays in edit state, so the user's changes
                // remain on screen.
                JALRABEXUtility.ShowMessage(ex.Message, "ItemUpdate()");
            }
        }

        private void LogAdd(Default BO, string sStatus)
        {
            // The check ignores case. For an insert or update, the record is reloaded by primary
            // key so that the log holds the row as stored.
            if (sStatus.ToUpper() == "INSERT" || sStatus.ToUpper() == "UPDATE")
                BO.LoadByPK(BO.iDefault_id);
            JALRABEXRegLog.InsertRegLog(BO.TableName, BO.sCompanyCode, BO.DataSet.Tables[0], sStatus);
        }

        private void btnEdit_Click(object sender, EventArgs e)
        {
            FormEditState = true;
            // If any grid row has no selected option, both grids are refilled from the stored
            // setting before editing starts.
            if (emptyGridValue())
                fillGridDropdownValue();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            ItemUpdate();
        }

        private void btnUndo_Click(object sender, EventArgs e)
        {
            try
            {
                FormShow();
            }
            catch (Exception ex)
            {
                JALRABEXUtility.ShowMessage(ex.Message, "ItemUndo()");
            }
        }       

        /// <summary>
        /// Returns the InnerText of the first element named sProperty. sType "" reads
        /// sOtherProperties and "PV" reads sPVOtherProperties. Any other sType leaves the XML
        /// empty, and the resulting parse error returns "". A missing tag also returns "".
        /// </summary>
        private string getOtherProperties(string sProperty, string sType)
        {
            try
            {
                string sXML = "";
                if (sType == "")
                    sXML = "<Property>" + BOreg.sOtherProperties + "</Property>";
                else if (sType == "PV")
                    sXML = "<Property>" + BOreg.sPVOtherProperties + "</Property>";
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.LoadXml(sXML);
                if (xmlDoc.GetElementsByTagName(sProperty).Count == 0)
                    return "";
                else
                    return xmlDoc.GetElementsByTagName(sProperty)[0].InnerText;
            }
            catch
            {
                return "";
            }
        }

        private void txtRecord_Validated(object sender, System.EventArgs e)
        {
            // An empty record count becomes 1000.
            if (txtRecord.Text == "") txtRecord.Text = "1000";
        }

        private void txtFontSize_Validated(object sender, EventArgs e)
        {
            // An empty font size is kept as empty. Otherwise the value is made positive, so -12.5
            // becomes 12.5.
            if (txtFontSize.Text == "") return;
            decimal dSize = JALRABEXConvert.ToDecimal(txtFontSize.Text);
            dSize = Math.Abs(dSize);
            txtFontSize.Text = dSize.ToString();
        }

        private void loadGstGrid()
        {
            if (bGstLoad) return;
            string sType = getOtherProperties("UpdateGSTDifference", "");
            if (sType == "Yes" || sType == "Prompt" || sType == "No")
            {
                foreach (DataGridViewRow row in grdGst.Rows)
                    JALRABEXCombobox.SetSelectedValue((JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxCell)row.Cells["colType"], sType);
            }
            else
            {
                foreach (DataGridViewRow row in grdGst.Rows)
                    JALRABEXCombobox.SetSelectedValue((JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxCell)row.Cells["colType"], "No");
                if (sType.Contains("|"))
                {
                    string[] types = sType.Split('|');
                    foreach (string typ in types)
                    {
                        string typ2 = typ.Split('=')[1];
                        if (typ2 != "Prompt" && typ2 != "Yes")
                            continue;
                        string code = typ.Split('=')[0];
                        foreach (DataGridViewRow row in grdGst.Rows)
                        {
                            if (row.Cells["colCode"].Value.ToString() == code)
                            {
                                JALRABEXCombobox.SetSelectedValue((JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxCell)row.Cells["colType"], typ2);
                                break;
                            }
                        }
                    }
                }
            }

            string sItemType = getOtherProperties("UpdateItemDifference", "");
            foreach (DataGridViewRow row in grdItem.Rows)
                JALRABEXCombobox.SetSelectedValue((JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxCell)row.Cells["colType2"], "No");
            if (sItemType.Contains("|"))
            {
                string[] types = sItemType.Split('|');
                foreach (string typ in types)
                {
                    string typ2 = typ.Split('=')[1];
                    if (typ2 != "Prompt" && typ2 != "Yes")
                        continue;
                    string code = typ.Split('=')[0];
                    foreach (DataGridViewRow row in grdItem.Rows)
                    {
                        if (row.Cells["colCode2"].Value.ToString() == code)
                        {
                            JALRABEXCombobox.SetSelectedValue((JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxCell)row.Cells["colType2"], typ2);
                            break;
                        }
                    }
                }
            }

            bGstLoad = true;
        }

        private void cboForm_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        private void btnChartModify_Click(object sender, EventArgs e)
        {
        }

        private void tabDefault_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Returns true as soon as any GST or item grid row has no selected option. It returns
        /// false only when every row in both grids has a value.
        /// </summary>
        private bool emptyGridValue()
        {
            foreach (DataGridViewRow row in grdGst.Rows)
            {
                string sType = JALRABEXCombobox.GetSelectedValueString((JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxCell)row.Cells["colType"]);
                if (sType == "")
                    return true;
            }
            foreach (DataGridViewRow row in grdItem.Rows)
            {
                string sType = JALRABEXCombobox.GetSelectedValueString((JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxCell)row.Cells["colType2"]);
                if (sType == "")
                    return true;
            }
            return false;
        }

        private void fillGridDropdownValue()
        {
            // A bare "Yes", "Prompt" or "No" applies to every GST row. Otherwise every row is
            // reset to No, and then the "code=option" pairs are applied.
            string sType = getOtherProperties("UpdateGSTDifference", "");
            if (sType == "Yes" || sType == "Prompt" || sType == "No")
            {
                foreach (DataGridViewRow row in grdGst.Rows)
                    JALRABEXCombobox.SetSelectedValue((JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxCell)row.Cells["colType"], sType);
            }
            else
            {
                foreach (DataGridViewRow row in grdGst.Rows)
                    JALRABEXCombobox.SetSelectedValue((JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxCell)row.Cells["colType"], "No");
                // Only a value containing "|" is split into pairs. For "QO=Yes|DO=No", QO gets Yes
                // and DO stays at No, because No entries are skipped. Codes with no matching row
                // are ignored.
                if (sType.Contains("|"))
                {
                    string[] types = sType.Split('|');
                    foreach (string typ in types)
                    {
                        string typ2 = typ.Split('=')[1];
                        if (typ2 != "Prompt" && typ2 != "Yes")
                            continue;
                        string code = typ.Split('=')[0];
                        foreach (DataGridViewRow row in grdGst.Rows)
                        {
                            if (row.Cells["colCode"].Value.ToString() == code)
                            {
                                JALRABEXCombobox.SetSelectedValue((JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxCell)row.Cells["colType"], typ2);
                                break;
                            }
                        }
                    }
                }
            }

            // The item grid has no bare-value form. Every row starts at No, and only "|"-joined
            // pairs with Yes or Prompt change a row.
            string sItemType = getOtherProperties("UpdateItemDifference", "");
            foreach (DataGridViewRow row in grdItem.Rows)
                JALRABEXCombobox.SetSelectedValue((JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxCell)row.Cells["colType2"], "No");
            if (sItemType.Contains("|"))
            {
                string[] types = sItemType.Split('|');
                foreach (string typ in types)
                {
                    string typ2 = typ.Split('=')[1];
                    if (typ2 != "Prompt" && typ2 != "Yes")
                        continue;
                    string code = typ.Split('=')[0];
                    foreach (DataGridViewRow row in grdItem.Rows)
                    {
                        if (row.Cells["colCode2"].Value.ToString() == code)
                        {
                            JALRABEXCombobox.SetSelectedValue((JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxCell)row.Cells["colType2"], typ2);
                            break;
                        }
                    }
                }
            }
        }

        #endregion

        #region Password and lock transactions

        /// <summary>
        /// changePassword updates the Tag and the checkbox. The button stays enabled only if a
        /// password remains set.
        /// </summary>
        private void btnChangeUncommit_Click(object sender, EventArgs e)
        {
            changePassword(chkUncommitPassword);
            btnChangeUncommit.Enabled = chkUncommitPassword.Checked;
        }

        private void btnChangeLock_Click(object sender, EventArgs e)
        {
            changePassword(chkLockPassword);
            btnChangeLock.Enabled = chkLockPassword.Checked;
        }

        private void btnChangeGst_Click(object sender, EventArgs e)
        {
            changePassword(chkGstPassword);
            btnChangeGst.Enabled = chkGstPassword.Checked;
        }

        /// <summary>
        /// Checking the box opens the password dialog. Unchecking it clears the stored password,
        /// which is then saved as empty.
        /// </summary>
        private void chkUncommitPassword_Click(object sender, EventArgs e)
        {
            if (chkUncommitPassword.Checked)
                changePassword(chkUncommitPassword);
            else
                chkUncommitPassword.Tag = "";
            btnChangeUncommit.Enabled = chkUncommitPassword.Checked;
        }

        private void chkGstPassword_Click(object sender, EventArgs e)
        {
            if (chkGstPassword.Checked)
                changePassword(chkGstPassword);
            else
                chkGstPassword.Tag = "";
            btnChangeGst.Enabled = chkGstPassword.Checked;
        }

        private void chkLockPassword_Click(object sender, EventArgs e)
        {
            if (chkLockPassword.Checked)
                changePassword(chkLockPassword);
            else
                chkLockPassword.Tag = "";
            btnChangeLock.Enabled = chkLockPassword.Checked;
        }

        /// <summary>
        /// Opens the dialog with the current password. Only OK replaces the Tag. Checked then
        /// follows from whether a password is set, so cancelling the dialog after ticking an unset
        /// box unticks it again.
        /// </summary>
        private void changePassword(ccCheckBox chk)
        {
            frmChangePassword fChange = new frmChangePassword(chk.Tag.ToString());
            fChange.ShowDialog();
            if (fChange.DialogResult == DialogResult.OK)
                chk.Tag = fChange.Password;
            chk.Checked = chk.Tag.ToString() != "";
        }

        private void chkAccLock_Click(object sender, EventArgs e)
        {
            setLockTransactionStatus();
        }

        private void setLockTransactionStatus()
        {
            // With no lock option ticked, the lock password cannot apply, so it is cleared and its
            // controls are disabled.
            if (chkAccLock1.Checked == false &&
                chkAccLock2.Checked == false &&
                chkAccLock3.Checked == false)
            {
                chkLockPassword.Checked = false;
                chkLockPassword.Enabled = false;
                chkLockPassword.Tag = "";
                btnChangeLock.Enabled = chkLockPassword.Checked;
            }
            else
            {
                // The checkbox becomes usable again, but a password is only set through
                // changePassword.
                chkLockPassword.Enabled = true;
                btnChangeLock.Enabled = chkLockPassword.Checked;
            }
        }

        private void chkGstLock_Click(object sender, EventArgs e)
        {
            setGstLockTransactionStatus();
        }

        private void setGstLockTransactionStatus()
        {
            // With GST editing after lock turned off, the GST password is cleared and disabled,
            // the same way setLockTransactionStatus handles the lock password.
            if (chkGstLock.Checked == false)
            {
                chkGstPassword.Checked = false;
                chkGstPassword.Enabled = false;
                chkGstPassword.Tag = "";
                btnChangeGst.Enabled = chkGstPassword.Checked;
            }
            else
            {
                chkGstPassword.Enabled = true;
                btnChangeGst.Enabled = chkGstPassword.Checked;
            }
        }

        #endregion

        private void cboColor_TextChanged(object sender, EventArgs e)
        {
            // Shows a sample of the chosen alternate row colour.
            lblColor2.BackColor = Color.FromName(cboColor.Text);
        }            
    }
}
