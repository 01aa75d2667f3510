/*
 * Edits one document layout record: a new blank one, a copy of another layout, or an existing one.
 * Form_Load calls FormInit to create BOlayout and fill the combos, then FormClear for a blank
 * layout or FormShow to read a row, and then enables the controls from isAllowEdit, which those
 * two methods set. Save goes to ItemUpdate, which writes every field plus a generated RDLC
 * document, or to ItemUpdateNotAllowEdit, which writes only the disable flag. The tags on btnBT
 * and btnProperties carry the body meta XML and the print properties XML between the handlers.
 * Header and footer are stored as a Page element holding Height and HeightAdj, followed by the
 * editor's XML.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using JALRABEX.BusinessLayer;
using JALRABEX.Utility;

namespace JALRABEX.WinApp.frmUI
{
    public partial class frmDocuEditor : ccForm
    {
        /// <summary>
        /// Created in FormInit and filled by FormShow; ItemUpdate, ItemUpdateNotAllowEdit and
        /// btnDelete_Click all work on the row it last read, so FormInit must run before any of
        /// them.
        /// </summary>
        private DocuLayout BOlayout;

        private string sType;
        private string sTitle;
        
        private string sCode;
        /// <summary>
        /// True only when the constructor gets an empty code. It chooses Insert over UpdateByPK,
        /// makes txtCode editable and keeps Delete disabled.
        /// </summary>
        private bool isNew = false;
        
        /// <summary>
        /// Key of the layout to copy from. FormShow uses it only for new layouts, and Form_Load
        /// sends a new layout to FormShow only when sCopyCode is not empty.
        /// </summary>
        private string sCopyCompany;
        private string sCopyType;
        private string sCopyCode;

        private ucDocuSetting ucSet;
        private frmDocumentSetting frm;

        private bool isAllowCustomize;
        /// <summary>
        /// Set by FormClear or FormShow to whether the type is "CUSTOM", and read by Form_Load
        /// after them. The false default only holds until one of them runs.
        /// </summary>
        private bool isAllowEdit = false;
        /// <summary>
        /// When true, Form_Load presses Save at once and the closed handler skips reloading the
        /// caller's layout combo.
        /// </summary>
        private bool isAutoSave = false;
        
        /// <summary>
        /// The check is an exact comparison with "", so a null sCode counts as an existing layout.
        /// </summary>
        public frmDocuEditor(string sType, string sTitle, string sCode, string sCopyCompany, string sCopyType, string sCopyCode, ucDocuSetting ucSet, frmDocumentSetting frm, bool isAllowCustomize, bool isAutoSave)
        {
            InitializeComponent();

            this.Text = "Document Setting - " + sTitle;
            this.sTitle = sTitle;

            this.sType = sType;
            this.sCode = sCode;
            isNew = sCode == "";

            this.sCopyCompany = sCopyCompany;
            this.sCopyType = sCopyType;
            this.sCopyCode = sCopyCode;

            this.ucSet = ucSet;
            this.frm = frm;
            this.isAllowCustomize = isAllowCustomize;
            this.isAutoSave = isAutoSave;
        }

        /// <summary>
        /// The order matters: the controls are enabled only after FormClear or FormShow has decided
        /// isAllowEdit and filled the fields.
        /// </summary>
        private void Form_Load(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;

            FormInit();
            // A new layout with a copy code takes the FormShow path. It loads the source row, then
            // blanks the code so the user enters a new one.
            if (isNew && sCopyCode == "") FormClear();
            else FormShow();
            
            // The code can be changed only for new layouts, because FormShow finds a saved row by
            // company, type and code.
            txtCode.Enabled = isNew;

            txtName.Enabled = isAllowEdit;
            cboBody.Enabled = isAllowEdit;
            btnBT.Enabled = isAllowEdit;
            txtHeaderHeight.Enabled = isAllowEdit;
            txtHeaderHeightAdj.Enabled = isAllowEdit;
            txtFooterHeight.Enabled = isAllowEdit;
            txtFooterHeightAdj.Enabled = isAllowEdit;
            cboImage1.Enabled = isAllowEdit;
            cboImage2.Enabled = isAllowEdit;
            cboImage3.Enabled = isAllowEdit;
            cboImage4.Enabled = isAllowEdit;
            ucDEHeader.Enabled = isAllowEdit;
            ucDEFooter.Enabled = isAllowEdit;
            // Delete needs a saved row, so it stays disabled for new layouts even when editing is
            // allowed.
            btnDelete.Enabled = isAllowEdit && !isNew;

            // Runs after the block above so that it overrides the isAllowEdit setting for btnBT.
            if (!isAllowCustomize)
            {
                btnBT.Enabled = false;
                btnCreateTitle.Enabled = false;
            }

            this.Cursor = Cursors.Default;

            // The automatic save takes the same path as the button, including FormValidate, so it
            // only writes when code and body are filled.
            if (isAutoSave) btnSave_Click(new object(), new EventArgs());
        }

        /// <summary>
        /// Tells the owning form the dialog is gone, then refreshes the caller's layout list so a
        /// saved or deleted layout shows there. The refresh is skipped on auto save.
        /// </summary>
        private void frmDocuSetting_FormClosed(object sender, FormClosedEventArgs e)
        {
            frm.CloseDialogForm();
            if (!isAutoSave) ucSet.loadCboLayout();
        }

        #region "Form Function"
        /// <summary>
        /// Builds one list of picture codes for the current company and shares it across all four
        /// image combos. Entry 0 is "None" with an empty value, which is why FormClear can select
        /// index 0 and an empty stored image matches it.
        /// </summary>
        private void FormInit()
        {
            BOlayout = new DocuLayout(CurrentAccess.cnPublic);
            DisplayString = this.Text;

            loadCboBody(cboBody);

            // cbo images
            CompanyPicture BOPicture = new CompanyPicture(CurrentAccess.cnPublic);
            BOPicture.sCompanyCode = CurrentAccess.sCompanyCode;
            BOPicture.WhereFilter = CompanyPictureDC.WhereFilters.sCompanyCode;
            BOPicture.OrderByFilter = CompanyPictureDC.OrderByFilters.ISCDOrderByCustom;
            BOPicture.VALNOLIAOrderByCustom = " sPictureCode ";
            BOPicture.Open(false);

            // The array has one slot more than the row count to hold the "None" entry. For
            // example, 3 pictures give a length of 4, with the pictures in slots 1 to 3.
            JALRABEXListItemString[] itms = new JALRABEXListItemString[BOPicture.RowCount() + 1];

            itms[0] = new JALRABEXListItemString("", "None");
            int iRow = 1;
            while (BOPicture.Read())
            {
                itms[iRow] = new JALRABEXListItemString(BOPicture.sPictureCode, BOPicture.sPictureCode);
                iRow++;
            }

            cboImage1.Items.AddRange(itms);
            cboImage2.Items.AddRange(itms);
            cboImage3.Items.AddRange(itms);
            cboImage4.Items.AddRange(itms);
        }

        /// <summary>
        /// Defaults for a blank layout. A new layout is always "CUSTOM", so isAllowEdit comes out
        /// true here.
        /// </summary>
        private void FormClear()
        {
            ucDEHeader.Clear();
            ucDEFooter.Clear();

            txtCode.Text = "";
            txtName.Text = "";
            txtType.Text = "CUSTOM";

            isAllowEdit = txtType.Text == "CUSTOM";

            chkHide.Checked = false;

            // No body is selected, so FormValidate rejects a save until the user picks one.
            JALRABEXCombobox.NullValue(cboBody);

            btnBT.Tag = "";

            txtHeaderHeight.Text = "1";
            txtHeaderHeightAdj.Text = "0.02";
            txtFooterHeight.Text = "1";
            txtFooterHeightAdj.Text = "0.02";

            cboImage1.SelectedIndex = 0;
            cboImage2.SelectedIndex = 0;
            cboImage3.SelectedIndex = 0;
            cboImage4.SelectedIndex = 0;

            // Default print properties. displayProperties and preview parse this string as a root
            // element whose children are read by name.
            string sPro = "<Properties>"+Environment.NewLine;
            sPro += "<Letterhead>True</Letterhead>" + Environment.NewLine;
            sPro += "<Item>True</Item>" + Environment.NewLine;
            sPro += "<Paper>A4</Paper>" + Environment.NewLine;
            sPro += "</Properties>";
            btnProperties.Tag = sPro;
            displayProperties();
        }

        /// <summary>
        /// Loads either the copy source or this layout into BOlayout and spreads its fields over
        /// the controls.
        /// </summary>
        private void FormShow()
        {
            ucDEHeader.Clear();
            ucDEFooter.Clear();

            // A copy reads the source company, type and code. ItemUpdate later replaces the
            // company and type with the current ones before inserting.
            if (isNew)
            {
                BOlayout.sCompanyCode = sCopyCompany;
                BOlayout.sDocuType = sCopyType;
                BOlayout.sLayoutCode = sCopyCode;
            }
            else
            {
                BOlayout.sCompanyCode = CurrentAccess.sCompanyCode;
                BOlayout.sDocuType = sType;
                BOlayout.sLayoutCode = sCode;
            }

            BOlayout.WhereFilter = DocuLayoutDC.WhereFilters.IX_DocuLayout;
            BOlayout.Open(false);
            // Fills BOlayout's properties from the first row that matches the index filter set
            // above.
            BOlayout.Read();
            
            if (isNew) txtCode.Text = "";
            else txtCode.Text = BOlayout.sLayoutCode;
            txtName.Text = BOlayout.sLayoutName;

            // A copy always becomes "CUSTOM" and so stays editable. An existing row with an empty
            // type is also treated as "CUSTOM".
            if (isNew) txtType.Text = "CUSTOM"; 
            else if (BOlayout.sLayoutType == "") txtType.Text = "CUSTOM";
            else txtType.Text = BOlayout.sLayoutType;

            isAllowEdit = txtType.Text == "CUSTOM";

            if (isNew) chkHide.Checked = false;
            else chkHide.Checked = BOlayout.isLayoutHide;

            // Normalizes the stored body code to a combo value. For example, "ACCDESCAMTPIC" loses
            // "PIC" to give "ACCDESCAMT", which is then mapped to "REFDESCAMT".
            string metaBody = BOlayout.sLayoutBody.Replace("PIC", "");
            if (metaBody == "ACCDESCAMT" || metaBody == "DOCUDESCAMT") metaBody = "REFDESCAMT";
            JALRABEXCombobox.SetSelectedValue(cboBody, metaBody);

            // Holds the custom body meta XML. btnBT_Click, btnCreateTitle_Click, ItemUpdate and
            // preview all read it from here.
            btnBT.Tag = BOlayout.sLayoutMetaBody;

            // The stored meta has no single root, so it is wrapped in a PageHeader or PageFooter
            // element before getDocuCmAttribute parses its Page element.
            txtHeaderHeight.Text = getDocuCmAttribute("<PageHeader>" + BOlayout.sLayoutMetaHeader + "</PageHeader>", "Height");
            txtHeaderHeightAdj.Text = getDocuCmAttribute("<PageHeader>" + BOlayout.sLayoutMetaHeader + "</PageHeader>", "HeightAdj");
            txtFooterHeight.Text = getDocuCmAttribute("<PageFooter>" + BOlayout.sLayoutMetaFooter + "</PageFooter>", "Height");
            txtFooterHeightAdj.Text = getDocuCmAttribute("<PageFooter>" + BOlayout.sLayoutMetaFooter + "</PageFooter>", "HeightAdj");
            // Drops the Page node and strips "cm" just before a closing quote, so an attribute
            // such as Top="1.5cm" reaches the editor as Top="1.5".
            string sHeader = JALRABEXUtility.removePageNode("<PageHeader>" + BOlayout.sLayoutMetaHeader + "</PageHeader>").Replace("cm\"", "\"").Replace("cm'", "'");
            string sFooter = JALRABEXUtility.removePageNode("<PageFooter>" + BOlayout.sLayoutMetaFooter + "</PageFooter>").Replace("cm\"", "\"").Replace("cm'", "'");
            // The editor's height is set before Show so the loaded boxes are laid out against the
            // right page height.
            ucDEHeader.SetDocHeight(JALRABEXConvert.ToDecimal(txtHeaderHeight.Text));
            ucDEHeader.Show(sHeader);
            ucDEFooter.SetDocHeight(JALRABEXConvert.ToDecimal(txtFooterHeight.Text));
            ucDEFooter.Show(sFooter);

            // Properties are reset to the defaults here; nothing is read from the stored layout.
            string sPro = "<Properties>"+Environment.NewLine;
            sPro += "<Letterhead>True</Letterhead>" + Environment.NewLine;
            sPro += "<Item>True</Item>" + Environment.NewLine;
            sPro += "<Paper>A4</Paper>" + Environment.NewLine;
            sPro += "</Properties>";
            btnProperties.Tag = sPro;
            displayProperties();

            JALRABEXCombobox.SetSelectedValue(cboImage1, BOlayout.sLayoutImage1);
            JALRABEXCombobox.SetSelectedValue(cboImage2, BOlayout.sLayoutImage2);
            JALRABEXCombobox.SetSelectedValue(cboImage3, BOlayout.sLayoutImage3);
            JALRABEXCombobox.SetSelectedValue(cboImage4, BOlayout.sLayoutImage4);
        }

        /// <summary>
        /// Requires a code and a body. For a new layout, uniqueness of the code is left to the
        /// Insert.
        /// </summary>
        private bool FormValidate()
        {
            if (txtCode.Text.Length < 1) { MessageBox.Show("Layout Code cannot be blank."); return false; }
            if (JALRABEXCombobox.GetSelectedValueString(cboBody) == "")
            {
                MessageBox.Show("Please select document body.");
                return false;
            }
            return true;
        }

        /// <summary>
        /// Save path for layouts whose type is not "CUSTOM". Only the disable flag and the audit
        /// fields change; all other fields keep the values FormShow read. The form closes only on
        /// success.
        /// </summary>
        private void ItemUpdateNotAllowEdit()
        {
            try
            {
                BOlayout.isLayoutHide = chkHide.Checked;

                BOlayout.dtLastUpdate_dt = JALRABEXDate.NowFormatted();
                BOlayout.sLastUpdate_id = CurrentAccess.sUserId;
                BOlayout.UpdateByPK(BOlayout.iLayout_id);

                this.Close();
            }
            catch (Exception e)
            {
                JALRABEXUtility.ShowMessage(e.Message, "ItemUpdate()");
            }
        }
        
        /// <summary>
        /// Copies every control into BOlayout, rebuilds the stored header, footer and RDLC
        /// document, then inserts or updates.
        /// </summary>
        private void ItemUpdate()
        {
            try
            {
                BOlayout.sLayoutCode = txtCode.Text;
                BOlayout.sLayoutName = txtName.Text;
                BOlayout.sLayoutType = txtType.Text;
                
                BOlayout.isLayoutHide = chkHide.Checked;

                BOlayout.sLayoutBody = JALRABEXCombobox.GetSelectedValueString(cboBody);

                // Builds the same shape that FormShow parses. Height 1 and adjustment 0.02 give
                // <Page Height="1" HeightAdj="0.02"/> followed by the editor XML. The decimals are
                // turned into strings with the current culture.
                string sHeader = "<Page Height=\"" + JALRABEXConvert.ToDecimal(txtHeaderHeight.Text) + "\" HeightAdj=\"" + JALRABEXConvert.ToDecimal(txtHeaderHeightAdj.Text) + "\"/>" + ucDEHeader.getXml();
                string sFooter = "<Page Height=\"" + JALRABEXConvert.ToDecimal(txtFooterHeight.Text) + "\" HeightAdj=\"" + JALRABEXConvert.ToDecimal(txtFooterHeightAdj.Text) + "\"/>" + ucDEFooter.getXml();

                // The body meta is stored only for the Customize body and is cleared for a
                // template body. The RDLC below still gets btnBT.Tag either way.
                if (JALRABEXCombobox.GetSelectedValueString(cboBody) == "__CUSTOM__") BOlayout.sLayoutMetaBody = btnBT.Tag.ToString();
                else BOlayout.sLayoutMetaBody = "";
                BOlayout.sLayoutMetaHeader = sHeader;
                BOlayout.sLayoutMetaFooter = sFooter;
                
                BOlayout.sLayoutImage1 = JALRABEXCombobox.GetSelectedValueString(cboImage1);
                BOlayout.sLayoutImage2 = JALRABEXCombobox.GetSelectedValueString(cboImage2);
                BOlayout.sLayoutImage3 = JALRABEXCombobox.GetSelectedValueString(cboImage3);
                BOlayout.sLayoutImage4 = JALRABEXCombobox.GetSelectedValueString(cboImage4);

                // The printable document is generated now and stored with the row, so a later
                // change to the meta takes effect only after saving again.
                BOlayout.sLayoutDocument = JALRABEXReportTemplateWriter.CreateDocumentRDLC(JALRABEXCombobox.GetSelectedValueString(cboBody), btnBT.Tag.ToString(), BOlayout.sLayoutMetaHeader, BOlayout.sLayoutMetaFooter, BOlayout.sLayoutType);

                BOlayout.dtLastUpdate_dt = JALRABEXDate.NowFormatted();
                BOlayout.sLastUpdate_id = CurrentAccess.sUserId;

                // A new row takes the current company and this form's type, even for a copy, and
                // starts its concurrency id at 1.
                if (isNew)
                {
                    BOlayout.sCompanyCode = CurrentAccess.sCompanyCode;
                    BOlayout.sDocuType = sType;
                    BOlayout.dtInsert_dt = JALRABEXDate.NowFormatted();
                    BOlayout.sInsert_id = CurrentAccess.sUserId;
                    BOlayout.iConcurrency_id = 1;
                    BOlayout.Insert();
                }
                else BOlayout.UpdateByPK(BOlayout.iLayout_id);

                // The form closes only when the write succeeded. On an exception the message is
                // shown and the form stays open.
                this.Close();
            }
            catch (Exception e)
            {
                JALRABEXUtility.ShowMessage(e.Message, "ItemUpdate()");
            }
        }

        /// <summary>
        /// Chooses the write path from isAllowEdit, then clears the report folder after either
        /// path.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            if (!FormValidate()) return;
            
            if (isAllowEdit) ItemUpdate();
            else ItemUpdateNotAllowEdit();

            JALRABEXUtility.clearReportFolder();
        }

        private void btnUndo_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Checks the same rules as the button state, so an existing, editable layout is needed,
        /// then asks for confirmation before deleting by id.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (!isAllowEdit) return;
            if (isNew) return;

            try
            {
                if (JALRABEXMessageBox.MsgboxYesNo2("Delete this " + DisplayString + "?", "DELETE"))
                {
                    BOlayout.DeleteByPK(BOlayout.iLayout_id);
                    this.Close();
                }
            }
            catch (Exception E)
            {
                JALRABEXUtility.ShowMessage(E.Message, "ItemDelete()");
            }
        }
        #endregion

        private void btnPreview_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            preview();
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Builds the RDLC from the unsaved state of the controls, writes it to a local file, and
        /// shows it with sample data and parameters chosen by document type.
        /// </summary>
        private void preview()
        {
            try
            {
                string sPaperSize = "";

                bool isPrintLetterhead = false;
                bool isPrintItemInfo = false;
                bool isPrintGST = false;
                bool isPrintGSTInclusive = false;

                string sPrintSQL = "";

                string sPrinter = "";

                // print properties
                System.Xml.XmlDocument xmlPro = new System.Xml.XmlDocument();
                xmlPro.LoadXml(btnProperties.Tag.ToString());
                System.Xml.XmlNode nodPro = xmlPro.ChildNodes[0];
                // Element names are matched without regard to case. Unknown elements are ignored,
                // and missing ones keep the defaults above.
                foreach (System.Xml.XmlNode subnode in nodPro.ChildNodes)
                {
                    switch (subnode.Name.ToUpper())
                    {
                        case "LETTERHEAD":
                            isPrintLetterhead = JALRABEXConvert.ToBoolean(subnode.InnerText);
                            break;
                        case "ITEM":
                            isPrintItemInfo = JALRABEXConvert.ToBoolean(subnode.InnerText);
                            break;
                        case "LOCALGST":
                            isPrintGST = JALRABEXConvert.ToBoolean(subnode.InnerText);
                            break;
                        case "INCLUSIVEGST":
                            isPrintGSTInclusive = JALRABEXConvert.ToBoolean(subnode.InnerText);
                            break;
                        case "PRINTER":
                            sPrinter = subnode.InnerText;
                            break;
                        case "PAPER":
                            sPaperSize = subnode.InnerText;
                            break;
                        case "QUERY":
                            sPrintSQL = subnode.InnerText;
                            break;
                    }
                }

                // Same format as ItemUpdate, so the preview matches what saving would store.
                string sHeader = "<Page Height=\"" + JALRABEXConvert.ToDecimal(txtHeaderHeight.Text) + "\" HeightAdj=\"" + JALRABEXConvert.ToDecimal(txtHeaderHeightAdj.Text) + "\"/>" + ucDEHeader.getXml();
                string sFooter = "<Page Height=\"" + JALRABEXConvert.ToDecimal(txtFooterHeight.Text) + "\" HeightAdj=\"" + JALRABEXConvert.ToDecimal(txtFooterHeightAdj.Text) + "\"/>" + ucDEFooter.getXml();

                // generate rdlc
                string template = JALRABEXReportTemplateWriter.CreateDocumentRDLC(JALRABEXCombobox.GetSelectedValueString(cboBody), btnBT.Tag.ToString(), sHeader, sFooter, txtType.Text);
                // Paper and printer come from the properties and are empty when those elements are
                // absent.
                template = JALRABEXReportTemplateWriter.ReplaceReportSize(template, sPaperSize, sPrinter);
                System.Xml.XmlDocument xml = new System.Xml.XmlDocument();
                xml.LoadXml(template);
                // The preview always goes to the same file name, so any earlier preview is deleted
                // first and replaced.
                string sLocalFolder = JALRABEXUtility.getLocalFolder("Reports") + @"\" + "Preview.rdlc";
                JALRABEXUtility.DeleteFile(sLocalFolder);
                xml.Save(sLocalFolder);

                System.Data.DataSet ds;
                List<string> param;
                string dsName;
                // "SOA" and "JE" get their own sample dataset, parameters and dataset name. All
                // other types share the detail dataset.
                if (sType == "SOA")
                {
                    ds = JALRABEXReportLayout.dsReportDetailSOA();

                    param = new List<string>();
                    param.Add("sDocuDate=" + JALRABEXDate.Now().ToString(CurrentAccess.sDateFormat));
                    JALRABEXReportLayout.getCompanyInfo(param, CurrentAccess.sCompanyCode);
                    JALRABEXReportLayout.getCurrencyInfo(param, CurrentAccess.sCompanyCurrency);

                    dsName = JALRABEXReportLayout.getDatasetName(template, false);
                }
                else if (sType == "JE")
                {
                    ds = JALRABEXReportLayout.dsReportJEDetail();
                    param = JALRABEXReportLayout.ReportJEParameterList();
                    dsName = "dtJE";
                }
                else
                {
                    ds = JALRABEXReportLayout.dsReportDetail();
                    param = JALRABEXReportLayout.ReportParameterList();
                    dsName = "jalrabexDetail_dtDetail";
                }

                // Image parameters are added after the type's own parameters, for every document
                // type.
                param.Add("DocuImage1=" + JALRABEXCombobox.GetSelectedValueString(cboImage1));
                param.Add("DocuImage2=" + JALRABEXCombobox.GetSelectedValueString(cboImage2));
                param.Add("DocuImage3=" + JALRABEXCombobox.GetSelectedValueString(cboImage3));
                param.Add("DocuImage4=" + JALRABEXCombobox.GetSelectedValueString(cboImage4));
                // The item flag is passed inverted.
                Microsoft.Reporting.WinForms.ReportParameter[] ReportParams = JALRABEXReportLayout.GetDocumentParameter(param, 
                    CurrentAccess.sCompanyCurrency, isPrintLetterhead, !isPrintItemInfo, isPrintGST);
                JALRABEXReportLayout.filterDatasetRemarkStatus(ds);

                JALRABEXPrint objPrint = new JALRABEXPrint(sLocalFolder, dsName, ds, ReportParams);
                objPrint.StartPosition = FormStartPosition.CenterScreen;
                objPrint.ShowDialog();
            }
            catch (Exception ex)
            {
                JALRABEXMessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// On Cancel the properties tag stays as it was. Otherwise it takes the dialog's XML and
        /// the summary label is refreshed.
        /// </summary>
        private void btnProperties_Click(object sender, EventArgs e)
        {
            frmDocuProperty frm = new frmDocuProperty(btnProperties.Tag.ToString(), sType, true, true);
            if (frm.ShowDialog() == DialogResult.Cancel) return;
            btnProperties.Tag = frm.PropertyXML;
            displayProperties();
        }

        /// <summary>
        /// Shows only the letterhead, item and paper entries. The item line is left out for "SOA"
        /// and "JE", where it does not apply.
        /// </summary>
        private void displayProperties()
        {
            lblProperties.Text = "";
            System.Xml.XmlDocument xmlPro = new System.Xml.XmlDocument();
            xmlPro.LoadXml(btnProperties.Tag.ToString());
            System.Xml.XmlNode nodPro = xmlPro.ChildNodes[0];
            foreach (System.Xml.XmlNode subnode in nodPro.ChildNodes)
            {
                switch (subnode.Name.ToUpper())
                {
                    case "LETTERHEAD":
                        lblProperties.Text += "Print Letterhead: " + subnode.InnerText + Environment.NewLine;
                        break;
                    case "ITEM":
                        if (sType != "SOA" && sType != "JE")
                        {
                            lblProperties.Text += "Print Item Image: " + subnode.InnerText + Environment.NewLine;
                        }
                        break;
                    case "PAPER":
                        lblProperties.Text += "Paper Size: " + subnode.InnerText + Environment.NewLine;
                        break;
                }
            }
        }

        /// <summary>
        /// Runs on every keystroke, so the editor is resized on each partial value as it is typed.
        /// </summary>
        private void txtHeaderHeight_TextChanged(object sender, EventArgs e)
        {
            ucDEHeader.SetDocHeight(JALRABEXConvert.ToDecimal(txtHeaderHeight.Text));
        }

        private void txtFooterHeight_TextChanged(object sender, EventArgs e)
        {
            ucDEFooter.SetDocHeight(JALRABEXConvert.ToDecimal(txtFooterHeight.Text));
        }

        /// <summary>
        /// For the Customize body, opens the body editor on the current meta. For a template body,
        /// builds the meta from that template first, and on OK switches the combo to Customize.
        /// Cancel changes nothing in either case.
        /// </summary>
        private void btnBT_Click(object sender, EventArgs e)
        {
            if (cboBody.SelectedItem == null) return;
            string sValue = ((JALRABEXListItemString)cboBody.SelectedItem).Value;
            if (sValue == "__CUSTOM__")
            {
                // modify
                frmBodyEditor frm = new frmBodyEditor(sType, btnBT.Tag.ToString());
                if (frm.ShowDialog() == DialogResult.Cancel) return;
                btnBT.Tag = frm.Meta;
            }
            else
            {
                // load default
                string sMeta = JALRABEXReportTemplateWriter.createMetaFromTemplateRDLC(sValue);
                frmBodyEditor frm = new frmBodyEditor(sType, sMeta);
                if (frm.ShowDialog() == DialogResult.Cancel) return;
                btnBT.Tag = frm.Meta;
                // Changing the selection raises cboBody_SelectedIndexChanged, which then enables
                // the Title button.
                JALRABEXCombobox.SetSelectedValue(cboBody, "__CUSTOM__");
            }
        }

        /// <summary>
        /// Replaces the header's title boxes with one 0.5 cm box for each child of the body meta
        /// root, placed side by side from StartCm along the bottom edge of the header. For example,
        /// header height 1, StartCm 0.5 and widths 2 and 3 give boxes at top 0.5 and left 0.5 and
        /// 2.5.
        /// </summary>
        private void btnCreateTitle_Click(object sender, EventArgs e)
        {
            try
            {
                // Boxes are found by name prefix, so titles from an earlier press are removed
                // before new ones are added.
                ucDEHeader.DeleteTextBoxs("txt_Title_");

                System.Xml.XmlDocument xml = new System.Xml.XmlDocument();
                xml.LoadXml(btnBT.Tag.ToString());

                int i = 0;
                decimal iLeft = JALRABEXConvert.ToDecimal(xml.ChildNodes[0].Attributes["StartCm"].Value);
                decimal iHeight = 0.5M;

                foreach (System.Xml.XmlNode n in xml.ChildNodes[0].ChildNodes)
                {
                    TextboxSetting ts = ucDEHeader.AddTextBox();
                    ts.Name = "txt_Title_" + i.ToString();
                    ts.Top = JALRABEXConvert.ToDecimal(txtHeaderHeight.Text) - iHeight;
                    ts.Left = iLeft;
                    ts.Height = iHeight;
                    ts.Width = JALRABEXConvert.ToDecimal(n.Attributes["Width"].Value);
                    ts.BorderStyle = "Solid";
                    ts.BorderWidth = new BorderWidthSetting("1");
                    ts.BorderGraphic = "Yes";
                    ts.FontSize = 8;
                    ts.TextAlign = "Center";
                    ts.VerticalAlign = "Middle";
                    ts.Value = n.Attributes["Title"].Value;

                    i++;
                    iLeft += ts.Width;
                }

                // Redraws the editor panel so the added boxes appear.
                ucDEHeader.loadPanel();
            }
            catch { }
        }

        /// <summary>
        /// Lists the body templates for the document family of this type. The Customize entry comes
        /// last and only when customizing is allowed.
        /// </summary>
        private void loadCboBody(ComboBox cbo)
        {
            cbo.Items.Clear();

            BodyTemplate BO = new BodyTemplate(CurrentAccess.cnPublic);
            BO.WhereFilter = BodyTemplateDC.WhereFilters.VALNOLIAWhereCustom;
            if (sType == "SOA") BO.VALNOLIAWhereCustom = " WHERE sBodyDocu = 'STATEMENT' ";
            else if (sType == "JE") BO.VALNOLIAWhereCustom = " WHERE sBodyDocu = 'JOURNAL' ";
            else BO.VALNOLIAWhereCustom = " WHERE sBodyDocu = 'DOCUMENT' ";
            BO.OrderByFilter = BodyTemplateDC.OrderByFilters.VALNOLIAOrderByCustom;
            BO.VALNOLIAOrderByCustom = " sBodyName ";
            BO.Open(false);

            while (BO.Read())
                cbo.Items.Add(new JALRABEXListItemString(BO.sBodyCode, BO.sBodyName));
            if (isAllowCustomize) cbo.Items.Add(new JALRABEXListItemString("__CUSTOM__", "Customize..."));
        }

        /// <summary>
        /// Title is enabled only for the Customize body on an editable layout, and Edit stays
        /// disabled while customizing is not allowed.
        /// </summary>
        private void cboBody_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!isAllowCustomize)
            {
                btnBT.Enabled = false;
                btnCreateTitle.Enabled = false;
            }
            else
            {
                if (((JALRABEXListItemString)cboBody.SelectedItem).Value == "__CUSTOM__") btnCreateTitle.Enabled = isAllowEdit;
                else btnCreateTitle.Enabled = false;
            }
        }

        /// <summary>
        /// Returns the named attribute of the first Page element with every "cm" removed, or "0"
        /// when the attribute is absent. For example, &lt;PageHeader&gt;&lt;Page
        /// Height="2.5cm"/&gt;&lt;/PageHeader&gt; with "Height" gives "2.5".
        /// </summary>
        private string getDocuCmAttribute(string sMeta, string sAttribute)
        {
            System.Xml.XmlDocument xml = new System.Xml.XmlDocument();
            xml.LoadXml(sMeta);
            System.Xml.XmlNode nod = xml.GetElementsByTagName("Page")[0];
            foreach (System.Xml.XmlAttribute att in nod.Attributes)
            {
                if (att.Name == sAttribute)
                    return att.Value.Replace("cm", "");
            }
            return "0";
        }

    }
}
