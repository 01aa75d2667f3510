using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using JALRABEX.Utility;
using JALRABEX.BusinessLayer;
using System.Xml;
using System.Data.SqlClient;

namespace JALRABEX.WinApp.frmUI
{
    public partial class frmDefaultReg : ccForm
    {
        /// <summary>
        /// The defaults record for the current company. FormInit loads it once, and every save
        /// writes through this same instance. An iDefault_id of 0 means no row is stored yet.
        /// </summary>
        private Default BOreg;

        /// <summary>
        /// Assign this property, not bEditState: the setter also calls FormStateSet, which enables
        /// or disables every editable control and the Edit, Save and Undo buttons to match.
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

        public frmDefaultReg()
        {
            InitializeComponent();

            // Applies the system colour to the top-level pages and to each page of the sales and
            // purchase tab sets.
            foreach (TabPage t in tabDefault.TabPages)
                t.BackColor = CurrentAccess.SystemColor;
            foreach (TabPage t in tabAR.TabPages)
                t.BackColor = CurrentAccess.SystemColor;
            foreach (TabPage t in tabAP.TabPages)
                t.BackColor = CurrentAccess.SystemColor;
        }

        #region Form Events

        private void Form_Load(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            // Clears the menu status on load. Form_FormClosing sets it back to this form's name.
            CurrentApp.fMenu.MenuTextStatus("");

            // FormInit must run before FormShow. It loads BOreg and fills the combos that FormShow
            // selects values in.
            FormInit();

            ucDefaultQO.Initialise("QO");
            ucDefaultDO.Initialise("DO");
            ucDefaultPI.Initialise("PI");
            ucDefaultIV.Initialise("IV");
            ucDefaultDN.Initialise("DN");
            ucDefaultCN.Initialise("CN");
            ucDefaultRV.Initialise("RV");
            ucDefaultPO.Initialise("PO");
            ucDefaultRO.Initialise("RO");
            ucDefaultSI.Initialise("SI");
            ucDefaultSD.Initialise("SD");
            ucDefaultSC.Initialise("SC");
            ucDefaultPV.Initialise("PV");
            ucDefaultPC.Initialise("PC");
            btnJEDocument.Initialise();
            btnSOADocument.Initialise();

            btnEdit.Initialise();
            btnSave.Initialise();
            btnUndo.Initialise();

            FormShow();

            // The hide-interface option is shown only in the corporate version. Its stored value
            // is still loaded and saved either way.
            chkInterface.Visible = JALRABEXLicenseClient.LicenseData.isCorporateVersion;
            this.Cursor = Cursors.Default;
        }

        private void Form_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (FormEditState)
            {
                DialogResult result = JALRABEXMessageBox.MsgboxYesNoCancel("Data has not been saved. Do you wish to save it?", DisplayString + " - Save Data");
                // Yes saves and lets the form close only if the save succeeds, No discards the
                // changes, and Cancel keeps the form open.
                if (result == DialogResult.Yes)
                {
                    ItemUpdate();
                    e.Cancel = FormEditState;
                }
                else if (result == DialogResult.Cancel)
                    e.Cancel = true;
            }
            CurrentApp.fMenu.MenuTextStatus(this.Name);
        }
        #endregion Form Events

        #region Form Methods
        private void FormInit()
        {
            BOreg = new Default(CurrentAccess.cnPublic);
            BOreg.sCompanyCode = CurrentAccess.sCompanyCode;
            BOreg.WhereFilter = Default.WhereFilters.sCompanyCode;
            BOreg.Open(false);
            BOreg.Read();

            JALRABEXLoadCombo.loadCboMode(cboIVMode, "");
            JALRABEXLoadCombo.loadCboCurrency(cboPDCurrency);

            DocuNum objDocuNum = new DocuNum(CurrentAccess.cnPublic);
            objDocuNum.WhereFilter = JALRABEX.BusinessLayer.DocuNum.WhereFilters.VALNOLIAWhereCustom;
            // The company code is embedded as a SQL literal, so each single quote is doubled:
            // O'Neil becomes O''Neil. Only running numbers of type JE are listed, with the name
            // used as both value and text.
            objDocuNum.VALNOLIAWhereCustom = " WHERE sCompanyCode = '" + (CurrentAccess.sCompanyCode ?? "").Replace("'", "''") + "' AND sNumType = 'JE' ";
            objDocuNum.OrderByFilter = JALRABEX.BusinessLayer.DocuNum.OrderByFilters.VALNOLIAOrderByCustom;
            objDocuNum.VALNOLIAOrderByCustom = "sNumName";
            objDocuNum.Open(false);
            while (objDocuNum.Read())
                cboPDRun.Items.Add(new JALRABEXListItemString(objDocuNum.sNumName, objDocuNum.sNumName));

            // The tax controls are shown only for GST-registered companies, and cboTax is loaded
            // only in that case.
            cboTax.Visible = CurrentAccess.isCompanyGstRegistered;
            chkDefaultTax.Visible = CurrentAccess.isCompanyGstRegistered;
            chkWarningTax.Visible = CurrentAccess.isCompanyGstRegistered;
            
            if (CurrentAccess.isCompanyGstRegistered)
                JALRABEXLoadCombo.loadCboTax(cboTax, "Output");

            // "" is the default recon layout and "00" the alternative. Both are stored as-is in
            // ReconLayout.
            cboReconLayout.Items.Add(new JALRABEXListItemString("", "Default Layout"));
            cboReconLayout.Items.Add(new JALRABEXListItemString("00", "Unpresent Layout"));

            CompanyPicture objPicture = new CompanyPicture(CurrentAccess.cnPublic);
            objPicture.sCompanyCode = CurrentAccess.sCompanyCode;
            objPicture.WhereFilter = CompanyPicture.WhereFilters.sCompanyCode;
            objPicture.OrderByFilter = CompanyPicture.OrderByFilters.ISCDOrderByCustom;
            objPicture.VALNOLIAOrderByCustom = " sPictureCode ";
            objPicture.Open(false);

            // There is one extra slot for "None" at index 0. For example, 3 pictures give an array
            // of 4 with the pictures at 1 to 3.
            JALRABEXListItemString[] items1 = new JALRABEXListItemString[objPicture.RowCount() + 1];
            items1[0] = new JALRABEXListItemString("", "None");
            int ctr1 = 1;
            while (objPicture.Read())
            {
                items1[ctr1] = new JALRABEXListItemString(objPicture.sPictureCode, objPicture.sPictureCode);
                ctr1++;
            }
            
            cboBankReconFooterImage.Items.AddRange(items1);
            // Starts on "None". FormShow then selects the stored ReconImage, if any.
            cboBankReconFooterImage.SelectedIndex = 0;

            DisplayString = "Default Setting Registration";
        }

        private void FormShow()
        {
            ucDefaultQO.FormShow(BOreg.sQORef, BOreg.isQOCheckRef, BOreg.sQOSubject, BOreg.sQORemark, BOreg.sQODocuTitle, BOreg.sQODocuRef1, BOreg.sQODocuRef2, BOreg.sQODocuRef3, BOreg.sQODocuRef4, BOreg.sQODocuRef5, BOreg.sQOOtherProperties, BOreg.sQODocuProperties);
            chkQOContract.Checked = BOreg.isQOContract;
            chkQOApproved.Checked = BOreg.isQOApproved;
            chkQOClose.Checked = BOreg.isQOClose;
            chkQOInvoice.Checked = BOreg.isQOInvoice;

            ucDefaultDO.FormShow(BOreg.sDORef, BOreg.isDOCheckRef, BOreg.sDOSubject, BOreg.sDORemark, BOreg.sDODocuTitle, BOreg.sDODocuRef1, BOreg.sDODocuRef2, BOreg.sDODocuRef3, BOreg.sDODocuRef4, BOreg.sDODocuRef5, BOreg.sDOOtherProperties, BOreg.sDODocuProperties);
            string temp = getOtherProperties(BOreg.sDOOtherProperties, "HideDOPrice");
            chkHidePrice.Checked = temp == "1";

            ucDefaultPI.FormShow(BOreg.sPIRef, BOreg.isPICheckRef, BOreg.sPISubject, BOreg.sPIRemark, BOreg.sPIDocuTitle, BOreg.sPIDocuRef1, BOreg.sPIDocuRef2, BOreg.sPIDocuRef3, BOreg.sPIDocuRef4, BOreg.sPIDocuRef5, BOreg.sPIOtherProperties, BOreg.sPIDocuProperties);

            ucDefaultIV.FormShow(BOreg.sIVRef, BOreg.isIVCheckRef, BOreg.sIVSubject, BOreg.sIVRemark, BOreg.sIVDocuTitle, BOreg.sIVDocuRef1, BOreg.sIVDocuRef2, BOreg.sIVDocuRef3, BOreg.sIVDocuRef4, BOreg.sIVDocuRef5, BOreg.sIVOtherProperties, BOreg.sIVDocuProperties);
            chkCash.Checked = BOreg.isIVCash;
            string taxValue = this.getOtherProperties(BOreg.sIVOtherProperties, "DefaultTax");
            // A missing DefaultTax tag reads as "", meaning no default tax. Any other value is
            // taken as the tax code to select.
            if (taxValue == "")
            {
                chkDefaultTax.Checked = false;
                cboTax.SelectedIndex = -1;
            }
            else
            {
                chkDefaultTax.Checked = true;
                cboTax.SetSelectedValue(taxValue);
            }
            taxValue = this.getOtherProperties(BOreg.sIVOtherProperties, "WarningTax");
            // A missing or non-numeric WarningTax gives ToInt32 a value other than 1, so the box
            // stays unchecked.
            chkWarningTax.Checked = taxValue.ToInt32() == 1;
            cboIVMode.SetSelectedValue(BOreg.sIVMode);

            ucDefaultDN.FormShow(BOreg.sDNRef, BOreg.isDNCheckRef, BOreg.sDNSubject, BOreg.sDNRemark, BOreg.sDNDocuTitle, BOreg.sDNDocuRef1, BOreg.sDNDocuRef2, BOreg.sDNDocuRef3, BOreg.sDNDocuRef4, BOreg.sDNDocuRef5, BOreg.sDNOtherProperties, BOreg.sDNDocuProperties);

            ucDefaultCN.FormShow(BOreg.sCNRef, BOreg.isCNCheckRef, BOreg.sCNSubject, BOreg.sCNRemark, BOreg.sCNDocuTitle, BOreg.sCNDocuRef1, BOreg.sCNDocuRef2, BOreg.sCNDocuRef3, BOreg.sCNDocuRef4, BOreg.sCNDocuRef5, BOreg.sCNOtherProperties, BOreg.sCNDocuProperties);

            ucDefaultRV.FormShow(BOreg.sRVMode, BOreg.isRVCheckRef, BOreg.sRVRemark, BOreg.sRVDocuTitle, BOreg.sRVDocuRef1, BOreg.sRVDocuRef2, BOreg.sRVDocuRef3, BOreg.sRVDocuRef4, BOreg.sRVDocuRef5, BOreg.sRVOtherProperties, BOreg.sRVDocuProperties);

            ucDefaultPO.FormShow(BOreg.sPORef, BOreg.isPOCheckRef, BOreg.sPOSubject, BOreg.sPORemark, BOreg.sPODocuTitle, BOreg.sPODocuRef1, BOreg.sPODocuRef2, BOreg.sPODocuRef3, BOreg.sPODocuRef4, BOreg.sPODocuRef5, BOreg.sPOOtherProperties, BOreg.sPODocuProperties);
            chkPOContract.Checked = BOreg.isPOContract;
            chkPOApproved.Checked = BOreg.isPOApproved;
            chkPOClose.Checked = BOreg.isPOClose;
            chkPOInvoice.Checked = BOreg.isPOInvoice;
            
            ucDefaultRO.FormShow(BOreg.sRORef, BOreg.isROCheckRef, BOreg.sROSubject, BOreg.sRORemark, BOreg.sRODocuTitle, BOreg.sRODocuRef1, BOreg.sRODocuRef2, BOreg.sRODocuRef3, BOreg.sRODocuRef4, BOreg.sRODocuRef5, BOreg.sROOtherProperties, BOreg.sRODocuProperties);

            ucDefaultSI.FormShow(BOreg.sSIRef, BOreg.isSICheckRef, BOreg.sSISubject, BOreg.sSIRemark, BOreg.sSIDocuTitle, BOreg.sSIDocuRef1, BOreg.sSIDocuRef2, BOreg.sSIDocuRef3, BOreg.sSIDocuRef4, BOreg.sSIDocuRef5, BOreg.sSIOtherProperties, BOreg.sSIDocuProperties);

            ucDefaultSD.FormShow(BOreg.sSDRef, BOreg.isSDCheckRef, BOreg.sSDSubject, BOreg.sSDRemark, BOreg.sSDDocuTitle, BOreg.sSDDocuRef1, BOreg.sSDDocuRef2, BOreg.sSDDocuRef3, BOreg.sSDDocuRef4, BOreg.sSDDocuRef5, BOreg.sSDOtherProperties, BOreg.sSDDocuProperties);

            ucDefaultSC.FormShow(BOreg.sSCRef, BOreg.isSCCheckRef, BOreg.sSCSubject, BOreg.sSCRemark, BOreg.sSCDocuTitle, BOreg.sSCDocuRef1, BOreg.sSCDocuRef2, BOreg.sSCDocuRef3, BOreg.sSCDocuRef4, BOreg.sSCDocuRef5, BOreg.sSCOtherProperties, BOreg.sSCDocuProperties);

            ucDefaultPV.FormShow(BOreg.sPVMode, BOreg.isPVCheckRef, BOreg.sPVRemark, BOreg.sPVDocuTitle, BOreg.sPVDocuRef1, BOreg.sPVDocuRef2, BOreg.sPVDocuRef3, BOreg.sPVDocuRef4, BOreg.sPVDocuRef5, BOreg.sPVOtherProperties, BOreg.sPVDocuProperties);
            chkPVAC.Checked = BOreg.isPVAC;
            chkPVBearer.Checked = BOreg.isPVBearer;
            chkPVRemark.Checked = BOreg.isPVRemark;
            // This is an exact, case-sensitive match on "True", the form written by
            // FormMoveToDataClass. CopyRemark and HideDOPrice use "1" instead.
            chkExist.Checked = getOtherProperties(BOreg.sPVOtherProperties, "UpdateCheque") == "True";
            chkReplace.Checked = getOtherProperties(BOreg.sPVOtherProperties, "ReplaceReference") == "True";

            ucDefaultPC.FormShow(BOreg.sPCMode, BOreg.isPCCheckRef, BOreg.sPCRemark, BOreg.sPCDocuTitle, BOreg.sPCDocuRef1, BOreg.sPCDocuRef2, BOreg.sPCDocuRef3, BOreg.sPCDocuRef4, BOreg.sPCDocuRef5, BOreg.sPCOtherProperties, BOreg.sPCDocuProperties);

            // Each layout button's Tag holds its layout XML string until save. FormMoveToDataClass
            // and the click handlers call Tag.ToString(), so Tag must not be null.
            btnJEDocument.Tag = BOreg.sJEDocuProperties;
            btnSOADocument.Tag = BOreg.sSOADocuProperties;

            temp = getOtherProperties(BOreg.sQOOtherProperties, "CopyRemark");
            chkQOCopyRemark.Checked = temp == "1";

            temp = getOtherProperties(BOreg.sDOOtherProperties, "CopyRemark");
            chkDOCopyRemark.Checked = temp == "1";

            temp = getOtherProperties(BOreg.sPIOtherProperties, "CopyRemark");
            chkPICopyRemark.Checked = temp == "1";

            temp = getOtherProperties(BOreg.sIVOtherProperties, "CopyRemark");
            chkIVCopyRemark.Checked = temp == "1";

            temp = getOtherProperties(BOreg.sDNOtherProperties, "CopyRemark");
            chkDNCopyRemark.Checked = temp == "1";

            temp = getOtherProperties(BOreg.sCNOtherProperties, "CopyRemark");
            chkCNCopyRemark.Checked = temp == "1";

            temp = getOtherProperties(BOreg.sPOOtherProperties, "CopyRemark");
            chkPOCopyRemark.Checked = temp == "1";

            temp = getOtherProperties(BOreg.sROOtherProperties, "CopyRemark");
            chkROCopyRemark.Checked = temp == "1";

            temp = getOtherProperties(BOreg.sSIOtherProperties, "CopyRemark");
            chkSICopyRemark.Checked = temp == "1";

            temp = getOtherProperties(BOreg.sSDOtherProperties, "CopyRemark");
            chkSDCopyRemark.Checked = temp == "1";

            temp = getOtherProperties(BOreg.sSCOtherProperties, "CopyRemark");
            chkSCCopyRemark.Checked = temp == "1";

            XmlDocument xmlDoc = new XmlDocument();
            // sSOAOtherProperties is a list of sibling elements, so it is wrapped in a root to
            // parse. ChildNodes[0] below is that root.
            string fullXml = "<Properties>" + BOreg.sSOAOtherProperties + "</Properties>";

            string reportLayout = "", reconImage = "", PDCurrency = "", PDSubject = "", PDDocuNum = "";
            bool preciseSearch = false;
            bool hideSuccessfulInterface = false;

            try
            {
                xmlDoc.LoadXml(fullXml);
                foreach (XmlNode x in xmlDoc.ChildNodes[0].ChildNodes)
                {
                    if (x.Name == "ReconLayout")
                        reportLayout = x.InnerText;
                    else if (x.Name == "ReconImage")
                        reconImage = x.InnerText;
                    else if (x.Name == "PayDay")
                    {
                        foreach (XmlNode xx in x.ChildNodes)
                        {
                            if (xx.Name == "PayDayCurrency")
                                PDCurrency = xx.InnerText;
                            else if (xx.Name == "PayDaySubject")
                                PDSubject = xx.InnerText;
                            else if (xx.Name == "PayDayDocuNum")
                                PDDocuNum = xx.InnerText;
                        }
                    }
                    else if (x.Name == "PreciseSearch")
                        preciseSearch = JALRABEXConvert.ToBoolean(x.InnerText);
                    else if (x.Name == "HideSuccessfulInterface")
                        hideSuccessfulInterface = JALRABEXConvert.ToBoolean(x.InnerText);
                }
            }
            catch { }

            cboReconLayout.SetSelectedValue(reportLayout);
            cboBankReconFooterImage.SetSelectedValue(reconImage);
            cboPDCurrency.SetSelectedValue(PDCurrency);
            txtPDSubject.Text = PDSubject;
            cboPDRun.SetSelectedValue(PDDocuNum);
            chkSearch.Checked = preciseSearch;
            chkInterface.Checked = hideSuccessfulInterface;

            ucAuditInfo.fillInfo(BOreg.dtInsert_dt, BOreg.sInsert_id, BOreg.dtLastUpdate_dt, BOreg.sLastUpdate_id);
            // This must run last. It disables the controls after they are filled, and Undo and a
            // successful save both rely on it to leave edit mode.
            FormEditState = false;
        }

        private void FormStateSet()
        {
            foreach (Control c in pgQO.Controls)
                c.Enabled = FormEditState;
            foreach (Control c in pgDO.Controls)
                c.Enabled = FormEditState;
            foreach (Control c in pgPI.Controls)
                c.Enabled = FormEditState;
            foreach (Control c in pgIV.Controls)
                c.Enabled = FormEditState;
            foreach (Control c in pgDN.Controls)
                c.Enabled = FormEditState;
            foreach (Control c in pgCN.Controls)
                c.Enabled = FormEditState;
            foreach (Control c in pgRV.Controls)
                c.Enabled = FormEditState;
            foreach (Control c in pgPO.Controls)
                c.Enabled = FormEditState;
            foreach (Control c in pgRO.Controls)
                c.Enabled = FormEditState;
            foreach (Control c in pgSI.Controls)
                c.Enabled = FormEditState;
            foreach (Control c in pgSD.Controls)
                c.Enabled = FormEditState;
            foreach (Control c in pgSC.Controls)
                c.Enabled = FormEditState;
            foreach (Control c in pgPV.Controls)
                c.Enabled = FormEditState;
            foreach (Control c in pgPC.Controls)
                c.Enabled = FormEditState;
            foreach (Control c in pgOther.Controls)
                c.Enabled = FormEditState;

            // Enabling every control above would also enable chkWarningTax. The warning only
            // applies with a default tax, so here it is cleared and locked when chkDefaultTax is
            // off. chkDefaultTax_Click repeats this rule, and the two must stay in step.
            if (FormEditState)
            {
                if (chkDefaultTax.Checked)
                    chkWarningTax.Enabled = true;
                else
                {
                    chkWarningTax.Checked = false;
                    chkWarningTax.Enabled = false;
                }
            }

            this.btnEdit.Enabled = !FormEditState;
            this.btnUndo.Enabled = FormEditState;
            this.btnSave.Enabled = FormEditState;
        }

        private bool FormValidate()
        {
            return true;
        }

        private void FormMoveToDataClass()
        {
            BOreg.sQORef = ucDefaultQO.Ref;
            BOreg.isQOCheckRef = ucDefaultQO.bRef;
            BOreg.sQOSubject = ucDefaultQO.Subject;
            BOreg.sQORemark = ucDefaultQO.Remark;
            BOreg.sQODocuTitle = ucDefaultQO.Title;
            BOreg.sQODocuRef1 = ucDefaultQO.Ref1;
            BOreg.sQODocuRef2 = ucDefaultQO.Ref2;
            BOreg.sQODocuRef3 = ucDefaultQO.Ref3;
            BOreg.sQODocuRef4 = ucDefaultQO.Ref4;
            BOreg.sQODocuRef5 = ucDefaultQO.Ref5;
            BOreg.sQOOtherProperties = ucDefaultQO.Property;
            // The flag is appended after the user control's own Property text. getOtherProperties
            // reads the first match, so a CopyRemark tag already inside Property would win over
            // this one. The same holds for every CopyRemark and HideDOPrice append below.
            if (chkQOCopyRemark.Checked)
                BOreg.sQOOtherProperties += "\n<CopyRemark>1</CopyRemark>";
            else
                BOreg.sQOOtherProperties += "\n<CopyRemark>0</CopyRemark>";

            BOreg.sQODocuProperties = ucDefaultQO.DocuLayout;
            BOreg.isQOContract = chkQOContract.Checked;
            BOreg.isQOApproved = chkQOApproved.Checked;
            BOreg.isQOClose = chkQOClose.Checked;
            BOreg.isQOInvoice = chkQOInvoice.Checked;

            BOreg.sDORef = ucDefaultDO.Ref;
            BOreg.isDOCheckRef = ucDefaultDO.bRef;
            BOreg.sDOSubject = ucDefaultDO.Subject;
            BOreg.sDORemark = ucDefaultDO.Remark;
            BOreg.sDODocuTitle = ucDefaultDO.Title;
            BOreg.sDODocuRef1 = ucDefaultDO.Ref1;
            BOreg.sDODocuRef2 = ucDefaultDO.Ref2;
            BOreg.sDODocuRef3 = ucDefaultDO.Ref3;
            BOreg.sDODocuRef4 = ucDefaultDO.Ref4;
            BOreg.sDODocuRef5 = ucDefaultDO.Ref5;
            BOreg.sDOOtherProperties = ucDefaultDO.Property;
            if (chkHidePrice.Checked)
                BOreg.sDOOtherProperties += "\n<HideDOPrice>1</HideDOPrice>";
            else
                BOreg.sDOOtherProperties += "\n<HideDOPrice>0</HideDOPrice>";
            if (chkDOCopyRemark.Checked)
                BOreg.sDOOtherProperties += "\n<CopyRemark>1</CopyRemark>";
            else
                BOreg.sDOOtherProperties += "\n<CopyRemark>0</CopyRemark>";
            BOreg.sDODocuProperties = ucDefaultDO.DocuLayout;

            BOreg.sPIRef = ucDefaultPI.Ref;
            BOreg.isPICheckRef = ucDefaultPI.bRef;
            BOreg.sPISubject = ucDefaultPI.Subject;
            BOreg.sPIRemark = ucDefaultPI.Remark;
            BOreg.sPIDocuTitle = ucDefaultPI.Title;
            BOreg.sPIDocuRef1 = ucDefaultPI.Ref1;
            BOreg.sPIDocuRef2 = ucDefaultPI.Ref2;
            BOreg.sPIDocuRef3 = ucDefaultPI.Ref3;
            BOreg.sPIDocuRef4 = ucDefaultPI.Ref4;
            BOreg.sPIDocuRef5 = ucDefaultPI.Ref5;
            BOreg.sPIOtherProperties = ucDefaultPI.Property;
            if (chkPICopyRemark.Checked)
                BOreg.sPIOtherProperties += "\n<CopyRemark>1</CopyRemark>";
            else
                BOreg.sPIOtherProperties += "\n<CopyRemark>0</CopyRemark>";
            BOreg.sPIDocuProperties = ucDefaultPI.DocuLayout;

            BOreg.sIVRef = ucDefaultIV.Ref;
            BOreg.isIVCheckRef = ucDefaultIV.bRef;
            BOreg.sIVSubject = ucDefaultIV.Subject;
            BOreg.sIVRemark = ucDefaultIV.Remark;
            BOreg.sIVDocuTitle = ucDefaultIV.Title;
            BOreg.sIVDocuRef1 = ucDefaultIV.Ref1;
            BOreg.sIVDocuRef2 = ucDefaultIV.Ref2;
            BOreg.sIVDocuRef3 = ucDefaultIV.Ref3;
            BOreg.sIVDocuRef4 = ucDefaultIV.Ref4;
            BOreg.sIVDocuRef5 = ucDefaultIV.Ref5;
            BOreg.sIVOtherProperties = ucDefaultIV.Property;
            // DefaultTax is written only when a tax is actually selected. cboTax is filled only
            // for GST-registered companies, so otherwise DefaultTax and WarningTax are left out
            // and read back as unchecked. WarningTax is never written without DefaultTax.
            if (chkDefaultTax.Checked && cboTax.SelectedIndex != -1)
            {
                BOreg.sIVOtherProperties += "\n<DefaultTax>" + cboTax.GetSelectedValueString() + "</DefaultTax>";

                if (chkWarningTax.Checked)
                    BOreg.sIVOtherProperties += "\n<WarningTax>1</WarningTax>";
                else
                    BOreg.sIVOtherProperties += "\n<WarningTax>0</WarningTax>";
            }
            if (chkIVCopyRemark.Checked)
                BOreg.sIVOtherProperties += "\n<CopyRemark>1</CopyRemark>";
            else
                BOreg.sIVOtherProperties += "\n<CopyRemark>0</CopyRemark>";
            BOreg.sIVDocuProperties = ucDefaultIV.DocuLayout;
            BOreg.isIVCash = chkCash.Checked;
            BOreg.sIVMode = cboIVMode.GetSelectedValueString();

            BOreg.sDNRef = ucDefaultDN.Ref;
            BOreg.isDNCheckRef = ucDefaultDN.bRef;
            BOreg.sDNSubject = ucDefaultDN.Subject;
            BOreg.sDNRemark = ucDefaultDN.Remark;
            BOreg.sDNDocuTitle = ucDefaultDN.Title;
            BOreg.sDNDocuRef1 = ucDefaultDN.Ref1;
            BOreg.sDNDocuRef2 = ucDefaultDN.Ref2;
            BOreg.sDNDocuRef3 = ucDefaultDN.Ref3;
            BOreg.sDNDocuRef4 = ucDefaultDN.Ref4;
            BOreg.sDNDocuRef5 = ucDefaultDN.Ref5;
            BOreg.sDNOtherProperties = ucDefaultDN.Property;
            if (chkDNCopyRemark.Checked)
                BOreg.sDNOtherProperties += "\n<CopyRemark>1</CopyRemark>";
            else
                BOreg.sDNOtherProperties += "\n<CopyRemark>0</CopyRemark>";
            BOreg.sDNDocuProperties = ucDefaultDN.DocuLayout;

            BOreg.sCNRef = ucDefaultCN.Ref;
            BOreg.isCNCheckRef = ucDefaultCN.bRef;
            BOreg.sCNSubject = ucDefaultCN.Subject;
            BOreg.sCNRemark = ucDefaultCN.Remark;
            BOreg.sCNDocuTitle = ucDefaultCN.Title;
            BOreg.sCNDocuRef1 = ucDefaultCN.Ref1;
            BOreg.sCNDocuRef2 = ucDefaultCN.Ref2;
            BOreg.sCNDocuRef3 = ucDefaultCN.Ref3;
            BOreg.sCNDocuRef4 = ucDefaultCN.Ref4;
            BOreg.sCNDocuRef5 = ucDefaultCN.Ref5;
            BOreg.sCNOtherProperties = ucDefaultCN.Property;
            if (chkCNCopyRemark.Checked)
                BOreg.sCNOtherProperties += "\n<CopyRemark>1</CopyRemark>";
            else
                BOreg.sCNOtherProperties += "\n<CopyRemark>0</CopyRemark>";
            BOreg.sCNDocuProperties = ucDefaultCN.DocuLayout;

            // sRVOtherProperties is not assigned from the form, so the value loaded from the
            // record is saved unchanged. The same applies to sPCOtherProperties below.
            BOreg.sRVMode = ucDefaultRV.Mode;
            BOreg.isRVCheckRef = ucDefaultRV.bRef;
            BOreg.sRVRemark = ucDefaultRV.Remark;
            BOreg.sRVDocuTitle = ucDefaultRV.Title;
            BOreg.sRVDocuRef1 = ucDefaultRV.Ref1;
            BOreg.sRVDocuRef2 = ucDefaultRV.Ref2;
            BOreg.sRVDocuRef3 = ucDefaultRV.Ref3;
            BOreg.sRVDocuRef4 = ucDefaultRV.Ref4;
            BOreg.sRVDocuRef5 = ucDefaultRV.Ref5;
            BOreg.sRVDocuProperties = ucDefaultRV.DocuLayout;

            BOreg.sPORef = ucDefaultPO.Ref;
            BOreg.isPOCheckRef = ucDefaultPO.bRef;
            BOreg.sPOSubject = ucDefaultPO.Subject;
            BOreg.sPORemark = ucDefaultPO.Remark;
            BOreg.sPODocuTitle = ucDefaultPO.Title;
            BOreg.sPODocuRef1 = ucDefaultPO.Ref1;
            BOreg.sPODocuRef2 = ucDefaultPO.Ref2;
            BOreg.sPODocuRef3 = ucDefaultPO.Ref3;
            BOreg.sPODocuRef4 = ucDefaultPO.Ref4;
            BOreg.sPODocuRef5 = ucDefaultPO.Ref5;
            BOreg.sPOOtherProperties = ucDefaultPO.Property;
            if (chkPOCopyRemark.Checked)
                BOreg.sPOOtherProperties += "\n<CopyRemark>1</CopyRemark>";
            else
                BOreg.sPOOtherProperties += "\n<CopyRemark>0</CopyRemark>";
            BOreg.sPODocuProperties = ucDefaultPO.DocuLayout;
            BOreg.isPOContract = chkPOContract.Checked;
            BOreg.isPOApproved = chkPOApproved.Checked;
            BOreg.isPOClose = chkPOClose.Checked;
            BOreg.isPOInvoice = chkPOInvoice.Checked;

            BOreg.sRORef = ucDefaultRO.Ref;
            BOreg.isROCheckRef = ucDefaultRO.bRef;
            BOreg.sROSubject = ucDefaultRO.Subject;
            BOreg.sRORemark = ucDefaultRO.Remark;
            BOreg.sRODocuTitle = ucDefaultRO.Title;
            BOreg.sRODocuRef1 = ucDefaultRO.Ref1;
            BOreg.sRODocuRef2 = ucDefaultRO.Ref2;
            BOreg.sRODocuRef3 = ucDefaultRO.Ref3;
            BOreg.sRODocuRef4 = ucDefaultRO.Ref4;
            BOreg.sRODocuRef5 = ucDefaultRO.Ref5;
            BOreg.sROOtherProperties = ucDefaultRO.Property;
            if (chkROCopyRemark.Checked)
                BOreg.sROOtherProperties += "\n<CopyRemark>1</CopyRemark>";
            else
                BOreg.sROOtherProperties += "\n<CopyRemark>0</CopyRemark>";
            BOreg.sRODocuProperties = ucDefaultRO.DocuLayout;

            BOreg.sSIRef = ucDefaultSI.Ref;
            BOreg.isSICheckRef = ucDefaultSI.bRef;
            BOreg.sSISubject = ucDefaultSI.Subject;
            BOreg.sSIRemark = ucDefaultSI.Remark;
            BOreg.sSIDocuTitle = ucDefaultSI.Title;
            BOreg.sSIDocuRef1 = ucDefaultSI.Ref1;
            BOreg.sSIDocuRef2 = ucDefaultSI.Ref2;
            BOreg.sSIDocuRef3 = ucDefaultSI.Ref3;
            BOreg.sSIDocuRef4 = ucDefaultSI.Ref4;
            BOreg.sSIDocuRef5 = ucDefaultSI.Ref5;
            BOreg.sSIOtherProperties = ucDefaultSI.Property;
            if (chkSICopyRemark.Checked)
                BOreg.sSIOtherProperties += "\n<CopyRemark>1</CopyRemark>";
            else
                BOreg.sSIOtherProperties += "\n<CopyRemark>0</CopyRemark>";
            BOreg.sSIDocuProperties = ucDefaultSI.DocuLayout;

            BOreg.sSDRef = ucDefaultSD.Ref;
            BOreg.isSDCheckRef = ucDefaultSD.bRef;
            BOreg.sSDSubject = ucDefaultSD.Subject;
            BOreg.sSDRemark = ucDefaultSD.Remark;
            BOreg.sSDDocuTitle = ucDefaultSD.Title;
            BOreg.sSDDocuRef1 = ucDefaultSD.Ref1;
            BOreg.sSDDocuRef2 = ucDefaultSD.Ref2;
            BOreg.sSDDocuRef3 = ucDefaultSD.Ref3;
            BOreg.sSDDocuRef4 = ucDefaultSD.Ref4;
            BOreg.sSDDocuRef5 = ucDefaultSD.Ref5;
            BOreg.sSDOtherProperties = ucDefaultSD.Property;
            if (chkSDCopyRemark.Checked)
                BOreg.sSDOtherProperties += "\n<CopyRemark>1</CopyRemark>";
            else
                BOreg.sSDOtherProperties += "\n<CopyRemark>0</CopyRemark>";
            BOreg.sSDDocuProperties = ucDefaultSD.DocuLayout;

            BOreg.sSCRef = ucDefaultSC.Ref;
            BOreg.isSCCheckRef = ucDefaultSC.bRef;
            BOreg.sSCSubject = ucDefaultSC.Subject;
            BOreg.sSCRemark = ucDefaultSC.Remark;
            BOreg.sSCDocuTitle = ucDefaultSC.Title;
            BOreg.sSCDocuRef1 = ucDefaultSC.Ref1;
            BOreg.sSCDocuRef2 = ucDefaultSC.Ref2;
            BOreg.sSCDocuRef3 = ucDefaultSC.Ref3;
            BOreg.sSCDocuRef4 = ucDefaultSC.Ref4;
            BOreg.sSCDocuRef5 = ucDefaultSC.Ref5;
            BOreg.sSCOtherProperties = ucDefaultSC.Property;
            if (chkSCCopyRemark.Checked)
                BOreg.sSCOtherProperties += "\n<CopyRemark>1</CopyRemark>";
            else
                BOreg.sSCOtherProperties += "\n<CopyRemark>0</CopyRemark>";
            BOreg.sSCDocuProperties = ucDefaultSC.DocuLayout;

            BOreg.sPVMode = ucDefaultPV.Mode;
            BOreg.isPVCheckRef = ucDefaultPV.bRef;
            BOreg.sPVRemark = ucDefaultPV.Remark;
            BOreg.sPVDocuTitle = ucDefaultPV.Title;
            BOreg.sPVDocuRef1 = ucDefaultPV.Ref1;
            BOreg.sPVDocuRef2 = ucDefaultPV.Ref2;
            BOreg.sPVDocuRef3 = ucDefaultPV.Ref3;
            BOreg.sPVDocuRef4 = ucDefaultPV.Ref4;
            BOreg.sPVDocuRef5 = ucDefaultPV.Ref5;
            BOreg.sPVDocuProperties = ucDefaultPV.DocuLayout;
            BOreg.isPVAC = chkPVAC.Checked;
            BOreg.isPVBearer = chkPVBearer.Checked;
            BOreg.isPVRemark = chkPVRemark.Checked;
            // This string is built from the two cheque flags alone. ucDefaultPV.Property is not
            // included, and any other tags in the loaded value are not kept. bool.ToString gives
            // "True" or "False", which is what FormShow compares against.
            BOreg.sPVOtherProperties = "<UpdateCheque>" + chkExist.Checked.ToString() + "</UpdateCheque>" + "<ReplaceReference>" + chkReplace.Checked.ToString() + "</ReplaceReference>"; 
            
            BOreg.sPCMode = ucDefaultPC.Mode;
            BOreg.isPCCheckRef = ucDefaultPC.bRef;
            BOreg.sPCRemark = ucDefaultPC.Remark;
            BOreg.sPCDocuTitle = ucDefaultPC.Title;
            BOreg.sPCDocuRef1 = ucDefaultPC.Ref1;
            BOreg.sPCDocuRef2 = ucDefaultPC.Ref2;
            BOreg.sPCDocuRef3 = ucDefaultPC.Ref3;
            BOreg.sPCDocuRef4 = ucDefaultPC.Ref4;
            BOreg.sPCDocuRef5 = ucDefaultPC.Ref5;
            BOreg.sPCDocuProperties = ucDefaultPC.DocuLayout;

            BOreg.sSOADocuProperties = btnSOADocument.Tag.ToString();
            BOreg.sJEDocuProperties = btnJEDocument.Tag.ToString();

            // Rebuilds the whole SOA properties string that FormShow parses. Only the payroll
            // subject is free text, so it is XML-escaped: "A&B" is stored as "A&amp;B", and
            // InnerText gives back "A&B" on load. Element names must match the names FormShow
            // looks for.
            BOreg.sSOAOtherProperties = "<PayDay><PayDayCurrency>" + cboPDCurrency.GetSelectedValueString() + "</PayDayCurrency><PayDaySubject>" + System.Security.SecurityElement.Escape(txtPDSubject.Text) + "</PayDaySubject><PayDayDocuNum>" + cboPDRun.GetSelectedValueString() + "</PayDayDocuNum></PayDay>" + Environment.NewLine +
                "<ReconLayout>" + cboReconLayout.GetSelectedValueString() + "</ReconLayout>" + Environment.NewLine +
                "<ReconImage>" + cboBankReconFooterImage.GetSelectedValueString() + "</ReconImage>" + Environment.NewLine +
                "<PreciseSearch>" + chkSearch.Checked.ToString() + "</PreciseSearch>" + Environment.NewLine +
                "<HideSuccessfulInterface>" + chkInterface.Checked.ToString() + "</HideSuccessfulInterface>";

            // These stamps are set before ItemUpdate compares the object with the stored row.
            BOreg.dtLastUpdate_dt = JALRABEXDate.NowFormatted();
            BOreg.sLastUpdate_id = CurrentAccess.sUserId;
        }

        private void ItemUpdate()
        {
            try
            {
                if (!this.FormValidate()) return;
                this.FormMoveToDataClass();

                // An iDefault_id of 0 means the company has no stored row yet, so the else branch
                // inserts one. An existing row is updated only when it differs from the stored
                // copy, so an unchanged save writes nothing and adds no log entry.
                if (BOreg.iDefault_id != 0)
                {
                    Default BOval = new Default(CurrentAccess.cnPublic);
                    BOval.LoadByPK(BOreg.iDefault_id);
                    if (!JALRABEXUtility.compareDCObjSame(BOval, BOreg))
                    {
                        BOreg.UpdateByPK(BOreg.iDefault_id);
                        LogAdd(BOreg, "Update");
                    }
                }
                else
                {
                    // A new row gets both insert and last-update stamps, and the company code is
                    // set again before Insert.
                    BOreg.dtInsert_dt = JALRABEXDate.NowFormatted();
                    BOreg.sInsert_id = CurrentAccess.sUserId;
                    BOreg.sCompanyCode = CurrentAccess.sCompanyCode;
                    BOreg.dtLastUpdate_dt = JALRABEXDate.NowFormatted();
                    BOreg.sLastUpdate_id = CurrentAccess.sUserId;

                    BOreg.Insert();
                    LogAdd(BOreg, "Insert");
                }

                #region Reload System Default
                // Refreshes the cached defaults row and report search settings, so other screens
                // use the new values without a restart. Rows[0] requires that the defaults query
                // returns at least one row.
                CurrentAccess.drSystemDefault = JALRABEXUtility.getDefaultData().Tables[0].Rows[0];
                JALRABEXUtility.setReportSearch();
                #endregion

                // Reached only on success. If an exception is caught instead, FormShow is skipped
                // and the form stays in edit mode with the unsaved values.
                this.FormShow();
            }
            catch (Exception ex)
            {
                JALRABEXUtility.ShowMessage(ex.Message, "ItemUpdate()");
            }
        }

        private void LogAdd(Default BO, string sStatus)
        {
            // Reloads the row by key so the log records the stored values rather than the form's
            // copy. The status check ignores case.
            if (sStatus.ToUpper() == "INSERT" || sStatus.ToUpper() == "UPDATE")
                BO.LoadByPK(BO.iDefault_id);

            JALRABEXRegLog.InsertRegLog(BO.TableName, BO.sCompanyCode, BO.DataSet.Tables[0], sStatus);
        }
        #endregion Form Methods

        #region Form Button Events
        private void btnEdit_Click(object sender, EventArgs e)
        {
            FormEditState = true;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            ItemUpdate();
        }

        private void btnUndo_Click(object sender, EventArgs e)
        {
            try
            {
                // Undo reloads from BOreg, not from the database. BOreg still holds the last
                // loaded or saved values, and FormShow also leaves edit mode.
                FormShow();
            }
            catch (Exception ex)
            {
                JALRABEXUtility.ShowMessage(ex.Message, "ItemUndo()");
            }
        }
        #endregion Form Button Events

        #region Other Control Events
        #region Layout Button Events
        private void btnSOADocument_Click(object sender, EventArgs e)
        {
            frmDocuProperty frm = new frmDocuProperty(btnSOADocument.Tag.ToString(), "SOA", true, false);
            // Cancelling the layout dialog keeps the previous Tag. Otherwise the dialog's
            // PropertyXML replaces it and is saved with the rest on Save.
            if (frm.ShowDialog() == DialogResult.Cancel)
                return;
            btnSOADocument.Tag = frm.PropertyXML;
        }

        private void btnJEDocument_Click(object sender, EventArgs e)
        {
            frmDocuProperty frm = new frmDocuProperty(btnJEDocument.Tag.ToString(), "JE", true, false);
            if (frm.ShowDialog() == DialogResult.Cancel)
                return;
            btnJEDocument.Tag = frm.PropertyXML;
        }
        #endregion Layout Button Events

        /// <summary>
        /// Reads one flag from an "other properties" string. These strings are XML fragments with
        /// no single root, so they are wrapped in a root before parsing. Only the first element
        /// with the tag is read. A null or empty input, a missing tag or malformed XML all return
        /// "", because the missing-tag index and parse errors land in the catch. Callers treat ""
        /// as unchecked or unset.
        /// </summary>
        private string getOtherProperties(string sProperty, string sTag)
        {
            try
            {
                string xml = "<Property>" + sProperty + "</Property>";
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.LoadXml(xml);
                return xmlDoc.GetElementsByTagName(sTag)[0].InnerText;
            }
            catch { return ""; }
        }

        /// <summary>
        /// Same rule as in FormStateSet, applied when the user toggles the default tax while
        /// editing.
        /// </summary>
        private void chkDefaultTax_Click(object sender, EventArgs e)
        {
            if (chkDefaultTax.Checked)
                chkWarningTax.Enabled = true;
            else
            {
                chkWarningTax.Checked = false;
                chkWarningTax.Enabled = false;
            }
        }
        #endregion Other Control Events
    }
}
