/*
 * Validates an edited document layout and saves it through the layout business object BOlayout,
 * generating its report metadata and RDLC document on the way. btnSave_Click calls FormValidate
 * first. FormValidate checks the body width against the printable width, requires a preview, and
 * may prompt for a layout code. Only if it passes does the click call ItemUpdate, or
 * ItemUpdateNotAllowEdit when editing is not allowed. ItemUpdate reads shared form state
 * (mPaperSize, the PaperSize on pnlPaper.Tag, dgvView, isNew, frmBase) and sets bRefreshReport,
 * which btnUndo_Click clears. btnPreview_Click clears mIsNeedPreview, the flag FormValidate
 * refuses to save under, and GetMargin and GetHeaderFooterHeight turn millimetre paper settings
 * into centimetre attribute strings.
 */
namespace JALRABEX.WinApp.frmUI
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Drawing;
    using System.IO;
    using System.Linq;
    using System.Text.RegularExpressions;
    using System.Windows.Forms;
    using System.Xml;

    using JALRABEX.BusinessLayer;
    using JALRABEX.Utility;

    public partial class frmDocuEditorNew : ccForm
    {
        /// <summary>
        /// Rebuilds l_DocumentImageList from the current company's pictures ordered by
        /// sPictureCode. The first entry has an empty value shown as "None", so a layout can choose
        /// no image. Each picture code then follows, used as both value and text.
        /// </summary>
        private void BindDocumentImageList()
        {
            l_DocumentImageList = new List<JALRABEXListItemString>();
            CompanyPicture ocCompanyPicture = new CompanyPicture(CurrentAccess.cnPublic);
            ocCompanyPicture.sCompanyCode = CurrentAccess.sCompanyCode;
            ocCompanyPicture.WhereFilter = CompanyPicture.WhereFilters.sCompanyCode;
            ocCompanyPicture.OrderByFilter = CompanyPicture.OrderByFilters.ISCDOrderByCustom;
            ocCompanyPicture.VALNOLIAOrderByCustom = " sPictureCode ";
            ocCompanyPicture.Open(false);
            JALRABEXListItemString[] imgA1 = new JALRABEXListItemString[ocCompanyPicture.RowCount() + 1];
            l_DocumentImageList.Add(new JALRABEXListItemString("", "None"));
            while (ocCompanyPicture.Read())
                l_DocumentImageList.Add(new JALRABEXListItemString(ocCompanyPicture.sPictureCode, ocCompanyPicture.sPictureCode));
        }

        /// <summary>
        /// Keeps every PaperSize element of PaperSize.xml, read from the XML folder under the bin
        /// path, in mPaperSizeNodeList. XmlDocument.Load throws if the file is missing or
        /// malformed, and nothing here catches it.
        /// </summary>
        private void LoadPaperSize()
        {
            XmlDocument XML = new XmlDocument();

            XML.Load(CurrentAccess.sBinPath + "\\XML\\PaperSize.xml");

            this.mPaperSizeNodeList = XML.GetElementsByTagName("PaperSize");
        }

        /// <summary>
        /// Returns true only when the layout may be saved; each failed check shows its own message
        /// and returns false. The checks run in order: body width, preview, error confirmation,
        /// layout code, then a selected body. The code prompt appears only for a new standalone
        /// layout that has no code yet.
        /// </summary>
        private bool FormValidate()
        {
            decimal TotalColumnWidth = 0;
            // Adds up the widths of the ReportDataGridViewTextBox objects held in the Tag of each
            // cell of row 0; untagged cells add nothing. The grid must have at least one row,
            // because Rows[0] throws otherwise.
            foreach (DataGridViewColumn colHeader in this.dgvView.Columns)
            {
                if (this.dgvView.Rows[0].Cells[colHeader.Index].Tag != null)
                    TotalColumnWidth = TotalColumnWidth + ((ReportDataGridViewTextBox)this.dgvView.Rows[0].Cells[colHeader.Index].Tag).Size.Width;
            }
            // The printable width is the paper width minus the left and right margins. A 210 wide
            // page with margins of 10 and 10 allows 190, so a body totalling 191 is rejected and
            // one of 190 passes.
            if (TotalColumnWidth > (this.mPaperSize.Width - this.mPaperSize.Left - this.mPaperSize.Right))
            {
                MessageBox.Show(string.Format("Body table cannot be over.\nPlease check and save again."), "Body Layout Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            // btnPreview_Click clears this flag, so saving is refused until the user has previewed
            // since the flag was last set.
            if (mIsNeedPreview)
            {
                MessageBox.Show(string.Format("Please, Click Preview first to check everything is correct!"), "Report Information",
                MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }

            // Answering Yes only lets the remaining checks run; it does not skip them.
            if (mIsErrorOccur)
            {
                DialogResult result = MessageBox.Show("Some error occur in your layout! \nAre you sure want to save this layout?", "Saving Layout", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (result == DialogResult.No)
                    return false;
            }

            // With frmBase set, or when a code already exists, no prompt appears here; in the
            // frmBase case ItemUpdate asks for the code in its own dialog when a new layout is
            // inserted.
            if (this.frmBase == null && this.mPaperSize.Code.Length < 1)
            {
                // The prompt is prefilled with the next free CUS code for this document type and
                // the current paper name.
                string rCode = GetLayoutCode(this.sType);
                var dlgNewDocuLayout = new frmInputDialog("Please input Code for report", true, true, true, 10, rCode, mPaperSize.Name);
                if (dlgNewDocuLayout.ShowDialog() == DialogResult.OK)
                {
                    if (string.IsNullOrEmpty(dlgNewDocuLayout.TemplateCode))
                    {
                        MessageBox.Show("Layout Code cannot be blank.", "Layout code format", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }

                    // Allowed characters are ASCII letters, digits, underscore, dot and hyphen.
                    // The code is checked for blank, then characters, then length over 10, then
                    // use in the database.
                    string CharList = "abcdefghijklmnopqrstuvwxyzABCDEFGHIJKLMNOPQRSTUVWXYZ0123456789_.-";
                    bool bCheck = CheckValuePattern(dlgNewDocuLayout.TemplateCode, CharList);
                    if (!bCheck)
                    {
                        MessageBox.Show("Special charater cannot be use in layout code.", "Layout code format", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }

                    if (dlgNewDocuLayout.TemplateCode.Length > 10)
                    {
                        MessageBox.Show("Layout Code cannot be greate than 10.", "Layout code format", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }

                    if (IsAlreadyUsed(dlgNewDocuLayout.TemplateCode, this.sType))
                    {
                        MessageBox.Show("The code had been used already!\n Please try another.", "Layout code format", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        // A code already in use makes FormValidate call itself, so every check
                        // runs again from the start. Because mPaperSize.Code is still empty, the
                        // prompt reopens with a freshly suggested code, and that call's result is
                        // returned.
                        return FormValidate();
                    }

                    // Storing the accepted code and description in mPaperSize means a later
                    // validation skips the prompt, and ItemUpdate copies both into BOlayout.
                    mPaperSize.Code = dlgNewDocuLayout.TemplateCode;
                    mPaperSize.Name = dlgNewDocuLayout.TemplateDescription;
                }
                else
                    return false;
            }
            if (this.mPaperSize.BodyColumns == "") { MessageBox.Show("Please select document body."); return false; };

            return true;
        }

        /// <summary>
        /// Builds "CUS.&lt;type&gt;.&lt;nn&gt;", numbering from 01 with two digits below 10, and
        /// raises the number until no stored layout of that type uses the code. With stored codes
        /// CUS.IV.01 and CUS.IV.02 for type IV the result is CUS.IV.03. From 10 up the number is
        /// written as is, so 09 is followed by 10. When no rows exist for the type, the result is
        /// CUS.&lt;type&gt;.01.
        /// </summary>
        private string GetLayoutCode(string aType)
        {
            bool bExist = false;
            int i = 1;
            string sLayoutCode = "CUS." + aType + "." + (i > 9 ? i.ToString() : "0" + i);

            // The query filters by document type only; single quotes are doubled for the SQL
            // literal, and a null type becomes an empty string.
            string sql = string.Format(@"SELECT * FROM jalrabexDocuLayout WHERE sDocuType = '{0}'", (aType + "").Replace("'", "''"));
            DataTable dtLayout = JALRABEXUtility.getDataTable(sql, false);
            if (dtLayout != null && dtLayout.Rows.Count > 0)
            {
                // Each pass scans all rows; a match raises i and starts a new pass, so the loop
                // stops at the first number no row uses even when rows are unordered.
                do
                {
                    sLayoutCode = "CUS." + aType + "." + (i > 9 ? i.ToString() : "0" + i);
                    bExist = false;
                    foreach (DataRow item in dtLayout.Rows)
                    {
                        if (item["sLayoutCode"] + "" == sLayoutCode)
                        {
                            bExist = true;
                            i++;
                            break;
                        }
                    }
                }
                while (bExist);
            }

            return sLayoutCode;
        }

        /// <summary>
        /// Returns true when the custom query for this document type and code returns at least one
        /// row. Single quotes in both values are doubled before they go into the WHERE text.
        /// </summary>
        private bool IsAlreadyUsed(string aCode, string aDocuType)
        {
            DocuLayout ocLayout = new DocuLayout(CurrentAccess.cnPublic);
            ocLayout.sCompanyCode = CurrentAccess.sCompanyCode;
            ocLayout.WhereFilter = DocuLayout.WhereFilters.VALNOLIAWhereCustom;
            ocLayout.VALNOLIAWhereCustom = " WHERE sDocuType = '" + (aDocuType + "").Replace("'", "''") + "' AND sLayoutCode = '" + (aCode + "").Replace("'", "''") + "'";
            ocLayout.Open(false);
            if (ocLayout.RowCount() > 0)
                return true;
            return false;
        }

        /// <summary>
        /// Returns true when every character of aValue appears in aCheckPattern, which is a set of
        /// allowed characters rather than a regex. An empty value returns true, and a null value
        /// throws on Length.
        /// </summary>
        private bool CheckValuePattern(string aValue, string aCheckPattern)
        {
            string sTestValue = aValue;
            for (int i = 0; i < sTestValue.Length; i++)
            {
                char c = sTestValue[i];
                if (!aCheckPattern.Contains(c.ToString()))
                    return false;
            }

            return true;
        }

        /// <summary>
        /// Writes only the hide flag and the last-update time and user to the existing row, by its
        /// id, then closes the form. An exception is shown as a message and the form stays open.
        /// </summary>
        private void ItemUpdateNotAllowEdit()
        {
            try
            {
                BOlayout.isLayoutHide = this.chkHide.Checked;
                BOlayout.dtLastUpdate_dt = JALRABEXDate.NowFormatted();
                BOlayout.sLastUpdate_id = CurrentAccess.sUserId;

                BOlayout.UpdateByPK(BOlayout.iLayout_id);

                this.Close();
            }
            catch (Exception exp)
            {
                JALRABEXUtility.ShowMessage(exp.Message, "ItemUpdate()");
            }
        }

        /// <summary>
        /// Copies the paper settings into BOlayout, builds the header, footer and body metadata and
        /// the RDLC document, then inserts a new row or updates the existing one and closes the
        /// form. A cancelled save dialog or a blank code or name returns without saving or closing.
        /// Any exception is shown as a message and leaves the form open.
        /// </summary>
        private void ItemUpdate()
        {
            try
            {
                // A true result from CheckDuplicateName stops the save before any field of
                // BOlayout is changed.
                if (CheckDuplicateName()) return;

                BOlayout.sLayoutCode = this.mPaperSize.Code;
                BOlayout.sLayoutName = this.mPaperSize.Name;
                BOlayout.sLayoutType = this.mPaperSize.Type;
                BOlayout.isLayoutHide = this.chkHide.Checked;
                BOlayout.sLayoutBody = this.mPaperSize.BodyColumns;

                ConvertEditorValue.LoadNameValeListTable(this.sType, this.mPaperSize.BodyColumns);

                // The PaperSize on pnlPaper.Tag supplies the images, body columns and type given
                // to the template writer, while mPaperSize supplies the code, name, body and
                // footer height.
                PaperSize tag = (PaperSize)this.pnlPaper.Tag;
                this.l_ReportHeaderHeight = 0;
                this.l_ReportFooterHeight = 0;
                foreach (DataGridViewRow dRow in this.dgvView.Rows)
                {
                    for (int i = 0; i < this.dgvView.Columns.Count; i++)
                    {
                        if (dRow.Cells[i].Value != null && !string.IsNullOrEmpty(dRow.Cells[i].Value.ToString()))
                            break;
                    }
                }
                // l_ReportHeaderHeight stays 0 from above, and l_ReportFooterHeight takes the
                // paper's footer height; GetHeaderFooterHeight adds each of them to its adjustment
                // height.
                l_ReportFooterHeight = this.mPaperSize.FooterHeight;
                ReportDataGridView rPaper = (ReportDataGridView)this.dgvView.Tag;
                // The same three strings are stored on BOlayout and passed to the template writer,
                // so the saved metadata and the generated document match.
                var sHeaderRDLC = GetStringMetaHeader();
                var sFooterRDLC = GetStringMetaFooter();
                var sBodyReport = GetStringMeta();
                BOlayout.sLayoutMetaBody = sBodyReport;
                BOlayout.sLayoutMetaHeader = sHeaderRDLC;
                BOlayout.sLayoutMetaFooter = sFooterRDLC;


                BOlayout.sLayoutImage1 = tag.DocumentImage1;
                BOlayout.sLayoutImage2 = tag.DocumentImage2;
                BOlayout.sLayoutImage3 = tag.DocumentImage3;
                BOlayout.sLayoutImage4 = tag.DocumentImage4;

                BOlayout.sLayoutDocument = JALRABEXReportTemplateWriter.CreateDragAndDropDocumentRDLC(
                    tag.BodyColumns, sBodyReport,
                    sHeaderRDLC, sFooterRDLC, tag.Type, sType);

                // ReplaceAgeingFinancialYear parses the generated document as XML, so a result
                // that is not well-formed XML throws here and ends in the catch below.
                BOlayout.sLayoutDocument = this.ReplaceAgeingFinancialYear(BOlayout.sLayoutDocument);

                BOlayout.dtLastUpdate_dt = JALRABEXDate.NowFormatted();
                BOlayout.sLastUpdate_id = CurrentAccess.sUserId;
                if (isNew)
                {
                    var bDefaultLayout = false;
                    // Only the frmBase path can repeat, and only when its code fails the pattern;
                    // the standalone path breaks after the blank check.
                    while (true)
                    {
                        if (this.frmBase != null)
                        {
                            // Each pass suggests the next free code again and shows
                            // frmDocuEditorDialog. OK takes its code, name and default choice; any
                            // other result returns without saving.
                            BOlayout.sLayoutCode = GetLayoutCode(sType);
                            var dlgSaveLayout = new frmDocuEditorDialog(BOlayout.sLayoutCode, BOlayout.sLayoutName);
                            dlgSaveLayout.ShowDialog();
                            if (dlgSaveLayout.DialogResult == DialogResult.OK)
                            {
                                BOlayout.sLayoutCode = dlgSaveLayout.LayoutCode;
                                BOlayout.sLayoutName = dlgSaveLayout.LayoutName;
                                bDefaultLayout = dlgSaveLayout.LayoutDefault;
                            }
                            else
                                return;
                        }
                        // A blank code or name ends the save without retrying, and the form stays
                        // open.
                        if (BOlayout.sLayoutCode == "" || BOlayout.sLayoutName == "")
                        {
                            JALRABEXMessageBox.Show("Layout Code or Name Cannot be Blank", "Document Layout");
                            return;
                        }
                        if (this.frmBase != null)
                        {
                            // The pattern allows letters, digits, dot and underscore and needs at
                            // least one letter or digit. "CUS.IV.03" passes, while "..." and "A-1"
                            // fail and the dialog opens again; a hyphen is not accepted here.
                            var sCheckSpecialChar = @"^[A-Za-z0-9._]*[A-Za-z0-9][A-Za-z0-9._]*$";
                            if (Regex.IsMatch(BOlayout.sLayoutCode, sCheckSpecialChar)) { break; }
                            JALRABEXMessageBox.Show("Special character cannot use!", "Document Layout");
                        }
                        else { break; }
                    }
                    // A new row gets the company, document type, insert time and user, and a
                    // concurrency id of 1.
                    BOlayout.sCompanyCode = CurrentAccess.sCompanyCode;
                    BOlayout.sDocuType = sType;
                    BOlayout.dtInsert_dt = JALRABEXDate.NowFormatted();
                    BOlayout.sInsert_id = CurrentAccess.sUserId;
                    BOlayout.iConcurrency_id = 1;
                    BOlayout.Insert();
                    // bRefreshReport is set after each successful write, and btnUndo_Click clears
                    // it.
                    bRefreshReport = true;
                    // Marking the layout as default rewrites the Layout element in the company's
                    // default properties XML for this document type.
                    if (bDefaultLayout)
                    {
                        var sXmlProperties = "";
                        Default oDefault = new Default(CurrentAccess.cnPublic);
                        oDefault.sCompanyCode = CurrentAccess.sCompanyCode;
                        oDefault.WhereFilter = Default.WhereFilters.sCompanyCode;
                        oDefault.Open(false);
                        if (oDefault.Read())
                        {
                            // OI shares IV's properties, OS shares SI's and OJ shares JE's. Any
                            // other type leaves sXmlProperties empty, so the defaults stay
                            // unchanged.
                            if (this.sType == "QO") sXmlProperties = oDefault.sQODocuProperties;
                            else if (this.sType == "DO") sXmlProperties = oDefault.sDODocuProperties;
                            else if (this.sType == "PI") sXmlProperties = oDefault.sPIDocuProperties;
                            else if (this.sType == "IV" || this.sType == "OI") sXmlProperties = oDefault.sIVDocuProperties;
                            else if (this.sType == "DN") sXmlProperties = oDefault.sDNDocuProperties;
                            else if (this.sType == "CN") sXmlProperties = oDefault.sCNDocuProperties;
                            else if (this.sType == "RV") sXmlProperties = oDefault.sRVDocuProperties;
                            else if (this.sType == "PO") sXmlProperties = oDefault.sPODocuProperties;
                            else if (this.sType == "RO") sXmlProperties = oDefault.sRODocuProperties;
                            else if (this.sType == "SI" || this.sType == "OS") sXmlProperties = oDefault.sSIDocuProperties;
                            else if (this.sType == "SD") sXmlProperties = oDefault.sSDDocuProperties;
                            else if (this.sType == "SC") sXmlProperties = oDefault.sSCDocuProperties;
                            else if (this.sType == "PV") sXmlProperties = oDefault.sPVDocuProperties;
                            else if (this.sType == "JE" || this.sType == "OJ") sXmlProperties = oDefault.sJEDocuProperties;
                            if (sXmlProperties != "")
                            {
                                try
                                {
                                    XmlDocument ds = new XmlDocument();
                                    ds.LoadXml(sXmlProperties);
                                    // Only the first Layout element receives the new code. If none
                                    // exists, the exception is caught by the empty catch below;
                                    // the default stays unchanged while the layout itself is
                                    // already inserted.
                                    XmlNode oLayoutNode = ds.GetElementsByTagName("Layout")[0];
                                    oLayoutNode.InnerText = BOlayout.sLayoutCode;

                                    // The column name is built from the type, so the alias types
                                    // are mapped first: for example, OI updates sIVDocuProperties.
                                    var sType1 = this.sType;
                                    if (sType1 == "OI") sType1 = "IV";
                                    else if (sType1 == "OS") sType1 = "SI";
                                    else if (sType1 == "OJ") sType1 = "JE";

                                    System.IO.StringWriter writer = new System.IO.StringWriter();
                                    System.Xml.XmlTextWriter xmlWriter = new System.Xml.XmlTextWriter(writer);
                                    ds.WriteTo(xmlWriter);
                                    // Single quotes are doubled in both the serialized XML and the
                                    // company code before they are placed in the SQL text.
                                    JALRABEXUtility.executeSqlQuery("UPDATE jalrabexDefault SET s" + sType1 + "DocuProperties = '" + writer.ToString().Replace("'", "''") + "' WHERE sCompanyCode = '" + (CurrentAccess.sCompanyCode + "").Replace("'", "''") + "'");

                                    // Reloads CurrentAccess.drSystemDefault from the first default
                                    // row, so the new default layout is read from there from now
                                    // on.
                                    CurrentAccess.drSystemDefault = JALRABEXUtility.getDefaultData().Tables[0].Rows[0];
                                }
                                catch
                                { }
                            }
                        }

                    }
                }
                else
                {
                    // An existing layout is updated in place by iLayout_id, keeping its insert
                    // fields.
                    BOlayout.UpdateByPK(BOlayout.iLayout_id);
                    bRefreshReport = true;
                }

                this.Close();
            }
            catch (Exception exp)
            {
                JALRABEXUtility.ShowMessage(exp.Message, "ItemUpdate()");
            }
        }

        /// <summary>
        /// Replaces each month-name value in the ageing textboxes with a year placeholder.
        /// AgeingTextBox7 to 12 map Jan to Jun onto |Year00| to |Year05|, and AgeingTextBox19 to 24
        /// map Jul to Dec onto |Year06| to |Year11|. A value changes only when it is exactly the
        /// expected month. For example, AgeingTextBox9 holding "Mar" becomes "|Year02|", while
        /// "March" or an already replaced value is left as is.
        /// </summary>
        private string ReplaceAgeingFinancialYear(string aBOLayout)
        {
            XmlDocument XML = new XmlDocument();

            XML.LoadXml(aBOLayout);

            XmlNodeList textboxnodelist = XML.GetElementsByTagName("Textbox");
            foreach (XmlNode textboxnode in textboxnodelist)
            {
                switch (JALRABEXXml.GetAttributes(textboxnode, "Name"))
                {
                    case "AgeingTextBox7":
                        XmlElement accountnameXmlElement = (XmlElement)textboxnode;
                        // Only the first Value element inside the textbox is compared and
                        // replaced; a textbox with no Value element throws.
                        if (accountnameXmlElement.GetElementsByTagName("Value")[0].InnerText == "Jan")
                            accountnameXmlElement.GetElementsByTagName("Value")[0].InnerText = "|Year00|";
                        break;
                    case "AgeingTextBox8":
                        XmlElement accountcodeXmlElement = (XmlElement)textboxnode;
                        if (accountcodeXmlElement.GetElementsByTagName("Value")[0].InnerText == "Feb")
                            accountcodeXmlElement.GetElementsByTagName("Value")[0].InnerText = "|Year01|";
                        break;
                    case "AgeingTextBox9":
                        XmlElement balanceXmlElement = (XmlElement)textboxnode;
                        if (balanceXmlElement.GetElementsByTagName("Value")[0].InnerText == "Mar")
                            balanceXmlElement.GetElementsByTagName("Value")[0].InnerText = "|Year02|";
                        break;
                    case "AgeingTextBox10":
                        XmlElement balance2XmlElement = (XmlElement)textboxnode;
                        if (balance2XmlElement.GetElementsByTagName("Value")[0].InnerText == "Apr")
                            balance2XmlElement.GetElementsByTagName("Value")[0].InnerText = "|Year03|";
                        break;
                    case "AgeingTextBox11":
                        XmlElement balance3XmlElement = (XmlElement)textboxnode;
                        if (balance3XmlElement.GetElementsByTagName("Value")[0].InnerText == "May")
                            balance3XmlElement.GetElementsByTagName("Value")[0].InnerText = "|Year04|";
                        break;
                    case "AgeingTextBox12":
                        XmlElement balance4XmlElement = (XmlElement)textboxnode;
                        if (balance4XmlElement.GetElementsByTagName("Value")[0].InnerText == "Jun")
                            balance4XmlElement.GetElementsByTagName("Value")[0].InnerText = "|Year05|";
                        break;
                    case "AgeingTextBox19":
                        XmlElement balance5XmlElement = (XmlElement)textboxnode;
                        if (balance5XmlElement.GetElementsByTagName("Value")[0].InnerText == "Jul")
                            balance5XmlElement.GetElementsByTagName("Value")[0].InnerText = "|Year06|";
                        break;
                    case "AgeingTextBox20":
                        XmlElement balance6XmlElement = (XmlElement)textboxnode;
                        if (balance6XmlElement.GetElementsByTagName("Value")[0].InnerText == "Aug")
                            balance6XmlElement.GetElementsByTagName("Value")[0].InnerText = "|Year07|";
                        break;
                    case "AgeingTextBox21":
                        XmlElement balance7XmlElement = (XmlElement)textboxnode;
                        if (balance7XmlElement.GetElementsByTagName("Value")[0].InnerText == "Sep")
                            balance7XmlElement.GetElementsByTagName("Value")[0].InnerText = "|Year08|";
                        break;
                    case "AgeingTextBox22":
                        XmlElement balance8XmlElement = (XmlElement)textboxnode;
                        if (balance8XmlElement.GetElementsByTagName("Value")[0].InnerText == "Oct")
                            balance8XmlElement.GetElementsByTagName("Value")[0].InnerText = "|Year09|";
                        break;
                    case "AgeingTextBox23":
                        XmlElement balance9XmlElement = (XmlElement)textboxnode;
                        if (balance9XmlElement.GetElementsByTagName("Value")[0].InnerText == "Nov")
                            balance9XmlElement.GetElementsByTagName("Value")[0].InnerText = "|Year10|";
                        break;
                    case "AgeingTextBox24":
                        XmlElement balance10XmlElement = (XmlElement)textboxnode;
                        if (balance10XmlElement.GetElementsByTagName("Value")[0].InnerText == "Dec")
                            balance10XmlElement.GetElementsByTagName("Value")[0].InnerText = "|Year11|";
                        break;
                }
            }
            return XML.InnerXml;
        }

        /// <summary>
        /// Builds a space-led attribute string with the four margins in centimetres, IsNoBody and
        /// PreviewPageWidth. The left and right values are converted once and reused for the width.
        /// </summary>
        private string GetMargin()
        {
            Decimal Left = this.mUnit.UnitConvertTo(this.mPaperSize.Left, UnitTypes.Mm, UnitTypes.Cm).Value;
            Decimal Right = this.mUnit.UnitConvertTo(this.mPaperSize.Right, UnitTypes.Mm, UnitTypes.Cm).Value;

            string sMaring = string.Empty;
            sMaring += " LeftMargin=\"" + Left.ToString() + "\"";
            sMaring += " RightMargin=\"" + Right.ToString() + "\"";
            sMaring += " TopMargin=\"" + (this.mUnit.UnitConvertTo(this.mPaperSize.Top, UnitTypes.Mm, UnitTypes.Cm).Value).ToString() + "\"";
            sMaring += " BottomMargin=\"" + (this.mUnit.UnitConvertTo(this.mPaperSize.Bottom, UnitTypes.Mm, UnitTypes.Cm).Value).ToString() + "\"";
            sMaring += " IsNoBody=\"" + this.mPaperSize.IsNoBody.ToString() + "\"";
            // The editor's millimetres are written in centimetres, the unit the template writer gives
            // the page margins. PreviewPageWidth is the page width minus both margins: 210 mm with
            // 10 mm margins gives 19.
            sMaring += " PreviewPageWidth=\"" + Convert.ToString((this.mUnit.UnitConvertTo(this.mPaperSize.Width, UnitTypes.Mm, UnitTypes.Cm).Value) - Left - Right) + "\"";
            return sMaring;
        }

        /// <summary>
        /// Builds a space-led attribute string of four heights in centimetres. The SOA heights are
        /// converted directly with no adjustment, so an SOAHeaderHeight of 12.5 mm gives 1.25.
        /// </summary>
        private string GetHeaderFooterHeight()
        {
            string sHeightList = string.Empty;

            // Header height is l_ReportHeaderHeight plus HeaderAdjHeight, converted from
            // millimetres to centimetres and rounded to 5 places. The footer follows the same rule.
            sHeightList += " HeaderHeight=\"" + Math.Round((this.mUnit.UnitConvertTo((l_ReportHeaderHeight + this.mPaperSize.HeaderAdjHeight), UnitTypes.Mm, UnitTypes.Cm).Value), 5) + "\"";
            sHeightList += " FooterHeight=\"" + Math.Round((this.mUnit.UnitConvertTo((l_ReportFooterHeight + this.mPaperSize.FooterAdjHeight), UnitTypes.Mm, UnitTypes.Cm).Value), 5) + "\"";
            sHeightList += " SOAHeaderHeight=\"" + Math.Round((this.mUnit.UnitConvertTo(this.mPaperSize.SOAHeaderHeight, UnitTypes.Mm, UnitTypes.Cm).Value), 5) + "\"";
            sHeightList += " SOAFooterHeight=\"" + Math.Round((this.mUnit.UnitConvertTo(this.mPaperSize.SOAFooterHeight, UnitTypes.Mm, UnitTypes.Cm).Value), 5) + "\"";

            return sHeightList;
        }

        #region Button Click
        /// <summary>
        /// The button is disabled while validating and saving, which blocks a second click. It is
        /// enabled again when validation fails and after the save path returns.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            this.btnSave.Enabled = false;
            if (!this.FormValidate()) { this.btnSave.Enabled = true; return; }

            if (isAllowEdit) ItemUpdate(); else ItemUpdateNotAllowEdit();
            // The report folder is cleared after either save path, including one that returned
            // early or failed.
            JALRABEXUtility.clearReportFolder();
            this.btnSave.Enabled = true;

        }

        /// <summary>
        /// Closes without saving and clears bRefreshReport, so no refresh is requested.
        /// </summary>
        private void btnUndo_Click(object sender, EventArgs e)
        {
            bRefreshReport = false;
            this.Close();
        }

        /// <summary>
        /// Deleting works only for an existing layout that may be edited. Standalone use asks a
        /// plain confirmation, while with frmBase the user is warned that documents using the
        /// layout may fail. After deleting, the form closes; errors are shown labelled
        /// ItemDelete().
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (!isAllowEdit) return;
            if (isNew) return;

            try
            {
                if (this.frmBase == null)
                {
                    if (JALRABEXMessageBox.MsgboxYesNo2("Delete this " + this.DisplayString + "?", "DELETE"))
                    {
                        BOlayout.DeleteByPK(BOlayout.iLayout_id);
                        this.Close();
                    }
                }
                else if (JALRABEXMessageBox.MsgboxYesNo("Deleting this " + this.DisplayString + " may generate document error if the document is using this layout"
                        + System.Environment.NewLine + "Do you want to continue?", "DELETE"))
                {
                    BOlayout.DeleteByPK(BOlayout.iLayout_id);
                    this.Close();
                }
            }
            catch (Exception exp)
            {
                JALRABEXUtility.ShowMessage(exp.Message, "ItemDelete()");
            }
        }

        /// <summary>
        /// Clears mIsNeedPreview before previewing, so saving is allowed afterwards whatever the
        /// preview shows. Standalone use calls preview, and with frmBase previewForm is called
        /// instead.
        /// </summary>
        private void btnPreview_Click(object sender, EventArgs e)
        {
            mIsNeedPreview = false;
            this.Cursor = Cursors.WaitCursor;
            if (this.frmBase == null)
                preview();
            else previewForm();
            this.Cursor = Cursors.Default;
        }

        #endregion

    }
}
