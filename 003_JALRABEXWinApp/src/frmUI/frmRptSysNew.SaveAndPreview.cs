/*
 * Saves and previews a custom report layout built in this designer form. Validation asks for a
 * layout code when none is set and checks its characters, its length and whether a CustomReport
 * row already uses it. FormMoveToDataClass copies the layout, query and parameter XML, and the
 * PaperSize held in pnlPaper.Tag, into BLreg. ItemInsert and ItemUpdate then store that record and
 * the bytes field while holding the database token. Preview serializes the header panel, the body
 * grid and the footer panel into meta XML, turns it into an RDLC template saved as Preview.rdlc,
 * and passes its bytes to frmRptDialog.
 */
using JALRABEX.BusinessLayer;
using JALRABEX.Utility;
using System;
using System.Windows.Forms;
namespace JALRABEX.WinApp.frmUI
{
	public partial class frmRptSysNew : JALRABEXFormBase
	{
		/// <summary>
		/// The code is only asked for when the PaperSize code is empty, so a layout that already
		/// has one passes straight to the final blank check.
		/// </summary>
		protected override bool FormValidate()
		{
			checked
				{
					frmRptSysNew.PaperSize paperSize2 = (frmRptSysNew.PaperSize)pnlPaper.Tag;
					if (paperSize2.Code.Length < 1)
					{
						// A cancelled dialog or an empty entry both fail validation with the same
						// blank-code message.
						frmInputDialog frmInputDialog2 = new frmInputDialog("Please input Code for report", false, true, true, 10);
						if (frmInputDialog2.ShowDialog() != DialogResult.OK)
						{
                            MessageBox.Show("Layout Code cannot be blank.", "Layout code format", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                            return false;
						}
						if (string.IsNullOrEmpty(frmInputDialog2.TemplateCode))
						{
                            MessageBox.Show("Layout Code cannot be blank.", "Layout code format", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                            return false;
						}
						// Allowed characters are ASCII letters, digits, underscore, dot and
						// hyphen. For example "RPT_01" passes, while "RPT 01" fails on the space.
						string aCheckPattern = "abcdefghijklmnopqrstuvwxyzABCDEFGHIJKLMNOPQRSTUVWXYZ0123456789_.-";
						bool flag = CheckValuePattern(frmInputDialog2.TemplateCode, aCheckPattern);
						if (!flag)
						{
                            MessageBox.Show("Special charater cannot be use in layout code.", "Layout code format", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                            return false;
						}
						if (frmInputDialog2.TemplateCode.Length > 10)
						{
                            MessageBox.Show("Layout Code cannot be greate than 10.", "Layout code format", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                            return false;
						}
						// When the code is taken, the method calls itself again after the message.
						// Because Code is still empty, the user is prompted for a new code until
						// they enter an unused one or cancel.
						if (IsAlreadyUsed(frmInputDialog2.TemplateCode))
						{
                            MessageBox.Show("The code had been used already!\n Please try another.", "Layout code format", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                            return FormValidate();
						}
						// The accepted code is written to paperSize2.Code, so the blank check
						// below then succeeds.
						paperSize2.Code = frmInputDialog2.TemplateCode;
					}
					// Whatever JALRABEXUtility.ShowMessage returns for the "MANDATORY" key becomes
					// the validation result.
					if (paperSize2.Code == "")
					{
						return JALRABEXUtility.ShowMessage("MANDATORY");
					}
					return true;
				}
		}
		/// <summary>
		/// Reports whether any CustomReport row already has the given code, by opening the table
		/// with a custom WHERE clause and counting the rows.
		/// </summary>
		private bool IsAlreadyUsed(string aCode)
		{
			checked
			{
				CustomReport customReportDC = new CustomReport(CurrentAccess.cnPublic);
				customReportDC.WhereFilter = (CustomReportDC.WhereFilters)255;
				// Single quotes in the code are doubled so that the value stays inside the SQL
				// string literal. A null code is treated as an empty string.
				customReportDC.VALNOLIAWhereCustom = " WHERE sReportCode = '" + (aCode ?? "").Replace("'", "''") + "'";
				customReportDC.Open(false);
				bool result;
				if (customReportDC.RowCount() > 0)
				{
					result = true;
				}
				else
				{
					result = false;
				}
				return result;
			}
		}
		/// <summary>
		/// Returns false at the first character not found in aCheckPattern. An empty value has no
		/// characters to test and returns true, which is why FormValidate rejects empty codes
		/// first.
		/// </summary>
		private bool CheckValuePattern(string aValue, string aCheckPattern)
		{
			string text = aValue;
			checked
			{
				for (int i = 0; i < text.Length; i++)
				{
					char c = text[i];
					if (!aCheckPattern.Contains(c.ToString()))
					{
						return false;
					}
				}
				return true;
			}
		}

		/// <summary>
		/// Fills BLreg from the form before ItemInsert or ItemUpdate runs. mReportString is rebuilt
		/// first with GetReportString, so the saved enquiry XML includes the current Code element.
		/// </summary>
		protected override void FormMoveToDataClass()
		{
			mReportString = GetReportString();
			checked
			{
				// Insert stamps are set only while adding, so an edit keeps the original creator
				// and date.
				if (FormState == JALRABEXFormBase.FormStateEnum.Adding)
				{
					BLreg.dtInsert_dt = JALRABEXDate.NowFormatted();
					BLreg.sInsert_id = CurrentAccess.sUserId;
				}
				frmRptSysNew.PaperSize paperSize2 = (frmRptSysNew.PaperSize)pnlPaper.Tag;
				BLreg.sReportCode = paperSize2.Code;
				BLreg.sReportType = paperSize2.Type;
				BLreg.sReportName = paperSize2.Name;
				// When both Description and Remark are empty, mParameterString is saved unchanged,
				// including any ReportDescription or ReportRemark already in it.
				if (!string.IsNullOrEmpty(paperSize2.Description) || !string.IsNullOrEmpty(paperSize2.Remark))
				{
                    System.Xml.XmlDocument xmlDocument = new System.Xml.XmlDocument();
					xmlDocument.LoadXml(mParameterString);
					// The first Parameters element receives the new entries. Any existing
					// description or remark element must be a direct child of it, or RemoveChild
					// throws.
					System.Xml.XmlNode xmlNode = xmlDocument.GetElementsByTagName("Parameters")[0];
					System.Xml.XmlNodeList elementsByTagName = xmlDocument.GetElementsByTagName("ReportDescription");
					// Only the first existing ReportDescription is removed before a fresh one is
					// appended, so one prior element is replaced rather than duplicated.
					if (elementsByTagName.Count > 0)
					{
						xmlNode.RemoveChild(elementsByTagName[0]);
					}
					System.Xml.XmlNodeList elementsByTagName2 = xmlDocument.GetElementsByTagName("ReportRemark");
					if (elementsByTagName2.Count > 0)
					{
						xmlNode.RemoveChild(elementsByTagName2[0]);
					}
					if (!string.IsNullOrEmpty(paperSize2.Description))
					{
                        System.Xml.XmlElement xmlElement = xmlDocument.CreateElement("ReportDescription");
						xmlElement.InnerText = paperSize2.Description;
						xmlNode.AppendChild(xmlElement);
					}
					if (!string.IsNullOrEmpty(paperSize2.Remark))
					{
                        System.Xml.XmlElement xmlElement2 = xmlDocument.CreateElement("ReportRemark");
						xmlElement2.InnerText = paperSize2.Remark;
						xmlNode.AppendChild(xmlElement2);
					}
					mParameterString = xmlDocument.InnerXml;
				}
				BLreg.sReportParameter = mParameterString;
				BLreg.sReportQuery = mQueryString;
				BLreg.sReportEnquiry = mReportString;
				BLreg.dtLastUpdate_dt = JALRABEXDate.NowFormatted();
				BLreg.sLastUpdate_id = CurrentAccess.sUserId;
			}
		}
		protected override void ItemNew()
		{
			base.ItemNew();
		}
		protected override void ItemCopy()
		{
			base.ItemCopy();
		}
		protected override void ItemEdit()
		{
			base.ItemEdit();
		}
		/// <summary>
		/// Does nothing unless the user confirms. On confirmation the record is loaded and then
		/// deleted by CurrentId while the database token is held.
		/// </summary>
		protected override void ItemDelete()
		{
			checked
			{
				try
				{
					if (JALRABEXMessageBox.MsgboxYesNo2("Delete this " + DisplayString + "?", "Delete"))
					{
						// The token is released on both the success path and the catch path, so a
						// failed delete does not leave it held.
						JALRABEXDataBaseToken.getDataBaseToken();
						BLreg.LoadByPK(CurrentId);
						BLreg.DeleteByPK(CurrentId);
						JALRABEXDataBaseToken.releaseDataBaseToken();
						base.ItemDelete();
					}
				}
				catch (Exception ex)
				{
					JALRABEXDataBaseToken.releaseDataBaseToken();
					JALRABEXUtility.ShowMessage(ex.Message, "ItemDelete()");
				}
			}
		}
		/// <summary>
		/// Inserts a new report record and then stores the bytes field, which holds either a file
		/// loaded with btnLoad or the last preview template. Any exception releases the token,
		/// shows the message and returns false.
		/// </summary>
		protected override bool ItemInsert()
		{
			checked
			{
				bool result;
				try
				{
					JALRABEXDataBaseToken.getDataBaseToken();
					// A new record starts with concurrency id 1.
					BLreg.iConcurrency_id = 1;
					BLreg.Insert();
					BLreg.UpdateFile(bytes);
					JALRABEXDataBaseToken.releaseDataBaseToken();
					// LastId is read after Insert so that the base class receives the id of the
					// newly created record.
					LastId = BLreg.iReport_id;
					result = base.ItemInsert();
				}
				catch (Exception ex)
				{
					JALRABEXDataBaseToken.releaseDataBaseToken();
					JALRABEXUtility.ShowMessage(ex.Message, "ItemInsert()");
					result = false;
				}
				return result;
			}
		}
		/// <summary>
		/// Updates the record by its own iReport_id, then replaces the stored file with the bytes
		/// field. This follows the same token and error pattern as ItemInsert.
		/// </summary>
		protected override bool ItemUpdate()
		{
			checked
			{
				bool result;
				try
				{
					JALRABEXDataBaseToken.getDataBaseToken();
					BLreg.UpdateByPK(BLreg.iReport_id);
					BLreg.UpdateFile(bytes);
					JALRABEXDataBaseToken.releaseDataBaseToken();
					LastId = BLreg.iReport_id;
					result = base.ItemUpdate();
				}
				catch (Exception ex)
				{
					JALRABEXDataBaseToken.releaseDataBaseToken();
					JALRABEXUtility.ShowMessage(ex.Message, "ItemUpdate()");
					result = false;
				}
				return result;
			}
		}
		/// <summary>
		/// Previews data using only the query. The report enquiry holds just the escaped
		/// description and remark elements, with no layout from the grid or the panels.
		/// </summary>
		private void btnData_Click(object sender, EventArgs e)
		{
			checked
			{
                System.Xml.XmlDocument xmlDocument = new System.Xml.XmlDocument();
				xmlDocument.LoadXml(mQueryString);
				System.Xml.XmlNode xmlNode = xmlDocument.SelectSingleNode("//Queries/Query/SQL");
				// SQL text that is empty or still contains "Query Code" counts as not written yet.
				if (xmlNode.InnerText.Contains("Query Code") || string.IsNullOrEmpty(xmlNode.InnerText))
				{
					MessageBox.Show("Please write query first to preivew data", "", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
				}
				else
				{
					CustomReport customReport = new CustomReport(CurrentAccess.cnPublic);
					frmRptSysNew.PaperSize paperSize = (frmRptSysNew.PaperSize)pnlPaper.Tag;
					customReport.sReportCode = paperSize.Code;
					customReport.sReportType = paperSize.Type;
					customReport.sReportName = paperSize.Name;
					customReport.sReportParameter = mParameterString;
					customReport.sReportQuery = mQueryString;
					// Description and Remark are compared with "" rather than tested for null.
					// SecurityElement.Escape turns characters such as "<" and "&" into entities so
					// the fragment stays well-formed XML.
					string text = "";
					if (paperSize.Description != "")
					{
						text = text + "<ReportDescription>" + System.Security.SecurityElement.Escape(paperSize.Description) + "</ReportDescription>";
					}
					if (paperSize.Remark != "")
					{
						text = text + "<ReportRemark>" + System.Security.SecurityElement.Escape(paperSize.Remark) + "</ReportRemark>";
					}
					// The same enquiry fragment is also written to BLreg, so it changes the record
					// that is later saved.
					BLreg.sReportEnquiry = text;
					customReport.sReportEnquiry = text;
					frmRptDialog frmRptDialog = new frmRptDialog(customReport);
					frmRptDialog.ShowDialog();
				}
			}
		}
		/// <summary>
		/// Reads the chosen file fully into the bytes field, which ItemInsert and ItemUpdate later
		/// store with UpdateFile. Cancelling leaves bytes unchanged.
		/// </summary>
		private void btnLoad_Click(object sender, EventArgs e)
		{
			checked
			{
				if (openFD.ShowDialog() != DialogResult.Cancel)
				{
					string fileName = openFD.FileName;
                    System.IO.FileStream fileStream = new System.IO.FileStream(fileName, System.IO.FileMode.Open, System.IO.FileAccess.Read);
                    System.IO.BinaryReader binaryReader = new System.IO.BinaryReader(fileStream);
					// Inside checked, a file longer than int.MaxValue bytes makes this cast throw
					// OverflowException.
					bytes = binaryReader.ReadBytes((int)fileStream.Length);
					binaryReader.Close();
					fileStream.Close();
				}
			}
		}
		/// <summary>
		/// Builds a full layout preview. Custom parameters are reloaded from mParameterString
		/// first, so that the header replacements and the RDLC parameter list use the current set.
		/// </summary>
		private void btnPreview_Click(object sender, EventArgs e)
		{
			checked
			{
				LoadCustomParametersList(mParameterString);
				CustomReport customReport = new CustomReport(CurrentAccess.cnPublic);
				frmRptSysNew.PaperSize paperSize = (frmRptSysNew.PaperSize)pnlPaper.Tag;
				customReport.sReportCode = paperSize.Code;
				customReport.sReportType = paperSize.Type;
				customReport.sReportName = paperSize.Name;
				// Description and remark are merged into mParameterString in the same way as in
				// FormMoveToDataClass, so the change persists on the form after the preview.
				if (!string.IsNullOrEmpty(paperSize.Description) || !string.IsNullOrEmpty(paperSize.Remark))
				{
                    System.Xml.XmlDocument xmlDocument = new System.Xml.XmlDocument();
					xmlDocument.LoadXml(mParameterString);
					System.Xml.XmlNode xmlNode = xmlDocument.GetElementsByTagName("Parameters")[0];
					System.Xml.XmlNodeList elementsByTagName = xmlDocument.GetElementsByTagName("ReportDescription");
					if (elementsByTagName.Count > 0)
					{
						xmlNode.RemoveChild(elementsByTagName[0]);
					}
					System.Xml.XmlNodeList elementsByTagName2 = xmlDocument.GetElementsByTagName("ReportRemark");
					if (elementsByTagName2.Count > 0)
					{
						xmlNode.RemoveChild(elementsByTagName2[0]);
					}
					if (!string.IsNullOrEmpty(paperSize.Description))
					{
                        System.Xml.XmlElement xmlElement = xmlDocument.CreateElement("ReportDescription");
						xmlElement.InnerText = paperSize.Description;
						xmlNode.AppendChild(xmlElement);
					}
					if (!string.IsNullOrEmpty(paperSize.Remark))
					{
                        System.Xml.XmlElement xmlElement2 = xmlDocument.CreateElement("ReportRemark");
						xmlElement2.InnerText = paperSize.Remark;
						xmlNode.AppendChild(xmlElement2);
					}
					mParameterString = xmlDocument.InnerXml;
				}
				customReport.sReportParameter = mParameterString;
				customReport.sReportQuery = mQueryString;
				// mReportString is read here, before GetReportBytes rebuilds it on the next line,
				// so the dialog gets the value from the previous build.
				customReport.sReportEnquiry = mReportString;
				// The preview bytes also replace the bytes field, so a later save stores this
				// generated template.
				bytes = GetReportBytes();
				frmRptDialog frmRptDialog = new frmRptDialog(customReport, bytes, true);
				frmRptDialog.ShowDialog();
			}
		}
        /// <summary>
        /// Produces an RDLC template from the designer and returns its file bytes. Group row column
        /// spans are set first, then the header, body and footer meta are serialized, turned into
        /// RDLC, and the parameter and Code sections are rewritten before the file is saved and
        /// read back.
        /// </summary>
        private byte[] GetReportBytes()
        {
            checked
            {
                string strSQL = "";

                frmRptSysNew.PaperSize paperSize = (frmRptSysNew.PaperSize)pnlPaper.Tag;
                string stringMetaHeader = GetStringMetaHeader();
                string stringMetaFooter = GetStringMetaFooter();
                // For rows whose Tag text contains "Group", each non-empty cell spans itself plus
                // the empty cells to its right, and each empty cell gets span "0". For example,
                // values ["Total","","","5"] give spans 3, 0, 0, 1.
                System.Collections.IEnumerator enumerator = ((System.Collections.IEnumerable)dgvView.Rows).GetEnumerator();
                while (enumerator.MoveNext())
                {
                    DataGridViewRow dataGridViewRow = (DataGridViewRow)enumerator.Current;
                    if (dataGridViewRow.Tag.ToString().Contains("Group"))
                    {
                        DataGridViewColumnCollection columns = dgvView.Columns;
                        foreach (DataGridViewColumn dataGridViewColumn in columns)
                        {
                            // Every visited cell must have a non-null Value, because ToString is
                            // called on it.
                            if (!string.IsNullOrEmpty(dgvView.Rows[dataGridViewRow.Index].Cells[dataGridViewColumn.Index].Value.ToString()))
                            {
                                int mergeCellNumber = GetMergeCellNumber(dataGridViewRow.Index, dataGridViewColumn.Index);
                                if (dgvView.Rows[dataGridViewRow.Index].Cells[dataGridViewColumn.Index].Tag != null)
                                {
                                    ((ReportDataGridViewTextBox)dgvView.Rows[dataGridViewRow.Index].Cells[dataGridViewColumn.Index].Tag).ColumnSpan = mergeCellNumber.ToString();
                                }
                            }
                            else if (dgvView.Rows[dataGridViewRow.Index].Cells[dataGridViewColumn.Index].Tag != null)
                            {
                                ((ReportDataGridViewTextBox)dgvView.Rows[dataGridViewRow.Index].Cells[dataGridViewColumn.Index].Tag).ColumnSpan = "0";
                            }
                        }
                    }
                }
                // Body meta is read only after the spans are set, so that the group cells
                // serialize with their ColumnSpan values.
                string stringMeta = GetStringMeta();
                System.Xml.XmlDocument xmlDocument = new System.Xml.XmlDocument();
                // Loading the combined string throws XmlException if any part is not well-formed.
                // Unlike GetReportString, this Root has no Code element.
                string xml = "<Root><Header>" + stringMetaHeader + "</Header><Body>" + stringMeta + "</Body> <Footer>" + stringMetaFooter + "</Footer></Root>";
                xmlDocument.LoadXml(xml);
                mReportString = xmlDocument.InnerXml;
                string value = JALRABEXReportTemplateWriter.CreateDragAndDropReportRDLC(stringMeta, stringMetaHeader, stringMetaFooter, paperSize.Type, mResultFieldDataTable);

                // strSQL is always the empty string here.
                string value2 = JALRABEXReportTemplateWriter.ReplaceReportSize(value, paperSize.Paper.ToString(), strSQL);
                System.Xml.XmlDocument xmlDocument2 = new System.Xml.XmlDocument();
                xmlDocument2.LoadXml(value2);
                System.Xml.XmlNode xmlNode = xmlDocument2.GetElementsByTagName("ReportParameters")[0];
                // The existing parameters are replaced as a whole by the fixed Company, Info and
                // Title entries. Custom parameters are then appended with Value as the Name and
                // Text as the Prompt, with the Prompt text escaped. The template must contain a
                // ReportParameters element.
                xmlNode.InnerXml = "<ReportParameter Name=\"Company\">  <DataType>String</DataType>  <AllowBlank>true</AllowBlank>  <Nullable>true</Nullable> <Prompt>Company</Prompt>  </ReportParameter>  <ReportParameter Name=\"Info\">  <DataType>String</DataType>  <AllowBlank>true</AllowBlank>  <Nullable>true</Nullable> <Prompt>ReportParameter1</Prompt>  </ReportParameter>  <ReportParameter Name=\"Title\">  <DataType>String</DataType>  <AllowBlank>true</AllowBlank>  <Nullable>true</Nullable> <Prompt>ReportParameter1</Prompt>  </ReportParameter>";
                // Only entries with a non-empty Value become RDLC parameters.
                System.Collections.Generic.List<JALRABEXListItemString>.Enumerator enumerator2 = mCustParametersList.GetEnumerator();
                while (enumerator2.MoveNext())
                {
                    JALRABEXListItemString current = enumerator2.Current;
                    if (!string.IsNullOrEmpty(current.Value))
                    {
                        xmlNode.InnerXml = xmlNode.InnerXml + " <ReportParameter Name=\"" + current.Value + "\">  <DataType>String</DataType>  <AllowBlank>true</AllowBlank>  <Nullable>true</Nullable> <Prompt>" + System.Security.SecurityElement.Escape(current.Text) + "</Prompt>  </ReportParameter>";
                    }
                }
                // The first Code element gets mCodeString as raw inner XML. If there is none, a
                // new Code element is appended to the document's second top-level node, which must
                // exist.
                System.Xml.XmlNodeList elementsByTagName = xmlDocument2.GetElementsByTagName("Code");
                if (elementsByTagName.Count > 0)
                {
                    elementsByTagName[0].InnerXml = mCodeString;
                }
                else
                {
                    System.Xml.XmlElement xmlElement = xmlDocument2.CreateElement("Code");
                    xmlElement.InnerXml = mCodeString;
                    xmlDocument2.ChildNodes[1].AppendChild(xmlElement);
                }
                // Any previous Preview.rdlc in the local Reports folder is deleted before the
                // save, and the saved file is then read back byte for byte.
                string text = JALRABEXUtility.getLocalFolder("Reports") + "\\Preview.rdlc";
                JALRABEXUtility.DeleteFile(text);
                xmlDocument2.Save(text);
                System.IO.FileStream fileStream = new System.IO.FileStream(text, System.IO.FileMode.Open, System.IO.FileAccess.Read);
                System.IO.BinaryReader binaryReader = new System.IO.BinaryReader(fileStream);
                byte[] result = binaryReader.ReadBytes((int)fileStream.Length);
                binaryReader.Close();
                fileStream.Close();
                return result;
            }
        }
        /// <summary>
        /// Counts the cell itself plus the run of consecutive empty cells to its right in that row,
        /// stopping at the first non-empty cell or the last column. For example, with six columns
        /// where column 1 is set, columns 2 and 3 are empty and column 4 is set, the result is 3.
        /// </summary>
        private int GetMergeCellNumber(int aRowIndex, int aColumnIndex)
		{
			int num = 1;
			checked
			{
				int num2 = dgvView.Columns.Count - 1;
				for (int i = aColumnIndex + 1; i <= num2; i++)
				{
					if (string.IsNullOrEmpty(dgvView.Rows[aRowIndex].Cells[i].Value.ToString()))
					{
						num++;
					}
					else
					{
						break;
					}
				}
				return num;
			}
		}
        /// <summary>
        /// Builds the enquiry XML that is saved with the record: header, body and footer meta plus
        /// mCodeString inside Root. Loading the string and reading InnerXml throws on malformed
        /// parts.
        /// </summary>
        private string GetReportString()
        {
            checked
            {
                frmRptSysNew.PaperSize paperSize = (frmRptSysNew.PaperSize)pnlPaper.Tag;
                string stringMetaHeader = GetStringMetaHeader();
                string stringMetaFooter = GetStringMetaFooter();
                string stringMeta = GetStringMeta();
                System.Xml.XmlDocument xmlDocument = new System.Xml.XmlDocument();
                string xml = "<Root><Header>" + stringMetaHeader + "</Header><Body>" + stringMeta + "</Body> <Footer>" + stringMetaFooter + "</Footer><Code>" + mCodeString + "</Code></Root>";
                xmlDocument.LoadXml(xml);
                return xmlDocument.InnerXml;
            }
        }
        /// <summary>
        /// Returns a Page element with the footer height and adjustment converted from mm to cm,
        /// followed by the XML of the footer panel's controls.
        /// </summary>
        private string GetStringMetaFooter()
		{
			checked
			{
				frmRptSysNew.PaperSize paperSize = (frmRptSysNew.PaperSize)pnlPaper.Tag;
				string text = "<Page Height=\"" + mUnit.UnitConvertTo((paperSize.FooterHeight), UnitTypes.Mm, UnitTypes.Cm).ToString() + "\" HeightAdj=\"" + mUnit.UnitConvertTo((paperSize.FooterAdjHeight), UnitTypes.Mm, UnitTypes.Cm).ToString() + "\"/>";
				string xml = getXml(pnlFooter);
				return text + xml;
			}
		}
        /// <summary>
        /// Header meta consists of a Page element, the header panel controls, getReportHeader
        /// output and parameter tokens in storage form. Default parameters are replaced before
        /// custom ones.
        /// </summary>
        private string GetStringMetaHeader()
        {
            var aDecimal = default(decimal);
            checked
            {
                frmRptSysNew.PaperSize paperSize = (frmRptSysNew.PaperSize)pnlPaper.Tag;
                // With a body, the first grid row's height is added to the header height. Pixels
                // are first divided by ZoomFactor, so a 40 px row at zoom 2 counts as 20 px before
                // conversion to mm, and the total is rounded to 2 decimals.
                if (paperSize.IsNoBody)
                {
                    aDecimal = paperSize.HeaderHeight;
                }
                else
                {
                    aDecimal = Math.Round(paperSize.HeaderHeight + mUnit.UnitConvertTo(((decimal)dgvView.Rows[0].Height / paperSize.ZoomFactor), UnitTypes.Px, UnitTypes.Mm).Value, 2);
                }
                
                string text = string.Concat(new string[]
				{
					"<Page Height=\"",
					mUnit.UnitConvertTo((aDecimal), UnitTypes.Mm, UnitTypes.Cm).Value.ToString(),
					"\" HeightAdj=\"",
					mUnit.UnitConvertTo((paperSize.HeaderAdjHeight), UnitTypes.Mm, UnitTypes.Cm).ToString(),
					"\"",
					GetPaperSizeString(),
					"/>"
				});
				string text2 = text;
				string xml = getXml(pnlHeader);
				// The same combined height aDecimal is passed to getReportHeader as well as
				// written to the Page element.
				text = text2 + xml + getReportHeader(aDecimal);
				text = ReplaceDefaultParametersToXml(text);
				text = ReplaceCustomParametersToXml(text);
				return text;
			}
		}
        /// <summary>
        /// Turns designer tokens into RDLC parameter references. With Text "Branch" and Value "p1",
        /// "P.[Branch]" becomes "Parameters!p1.Value".
        /// </summary>
        private string ReplaceCustomParametersToXml(string aMetaString)
        {
            System.Collections.Generic.List<JALRABEXListItemString>.Enumerator enumerator = mCustParametersList.GetEnumerator();
            while (enumerator.MoveNext())
            {
                JALRABEXListItemString current = enumerator.Current;
                aMetaString = aMetaString.Replace("P.[" + current.Text + "]", "Parameters!" + current.Value + ".Value");
            }
            return aMetaString;
        }
        /// <summary>
        /// Reverses ReplaceCustomParametersToXml, turning "Parameters!p1.Value" back into
        /// "P.[Branch]" for the same list entry.
        /// </summary>
        private string ReplaceCustomParametersFromXml(string aMetaString)
        {
            System.Collections.Generic.List<JALRABEXListItemString>.Enumerator enumerator = mCustParametersList.GetEnumerator();
            while (enumerator.MoveNext())
            {
                JALRABEXListItemString current = enumerator.Current;
                aMetaString = aMetaString.Replace("Parameters!" + current.Value + ".Value", "P.[" + current.Text + "]");
            }
            return aMetaString;
        }
        /// <summary>
        /// Replaces each "D.[Text]" token with its Value. Both sides pass through
        /// convertStringToXml, so the match is made on the XML-converted text. A null list leaves
        /// the string unchanged.
        /// </summary>
        private string ReplaceDefaultParametersToXml(string aMetaString)
        {
            if (mDefaultParametersList != null)
            {
                System.Collections.Generic.List<JALRABEXListItemString>.Enumerator enumerator = mDefaultParametersList.GetEnumerator();
                while (enumerator.MoveNext())
                {
                    JALRABEXListItemString current = enumerator.Current;
                    aMetaString = aMetaString.Replace("D.[" + ConvertEditorValue.convertStringToXml(current.Text) + "]", ConvertEditorValue.convertStringToXml(current.Value));
                }
            }
            return aMetaString;
        }
        /// <summary>
        /// Reverses the default replacement by turning each converted Value back into its D.[Text]
        /// token. Any other text equal to a Value is also replaced.
        /// </summary>
        private string ReplaceDefaultParametersFromXml(string aMetaString)
        {
            if (mDefaultParametersList != null)
            {
                System.Collections.Generic.IEnumerator<JALRABEXListItemString> enumerator = mDefaultParametersList.GetEnumerator();
                while (enumerator.MoveNext())
                {
                    JALRABEXListItemString current = enumerator.Current;
                    aMetaString = aMetaString.Replace(ConvertEditorValue.convertStringToXml(current.Value), "D.[" + ConvertEditorValue.convertStringToXml(current.Text) + "]");
                }
            }
            return aMetaString;
        }
        /// <summary>
        /// Paper, PaperHeight and PaperWidth are written as the PaperSize values are held, without
        /// unit conversion.
        /// </summary>
        private string GetPaperSizeString()
        {
            checked
            {
                frmRptSysNew.PaperSize paperSize = (frmRptSysNew.PaperSize)pnlPaper.Tag;
                return " Paper=\"" + paperSize.Paper.ToString() + "\"" + " PaperHeight=\"" + paperSize.Height.ToString() + "\"" + " PaperWidth=\"" + paperSize.Width.ToString() + "\"";
            }
        }
        /// <summary>
        /// Concatenates the XML of each control in the panel. The control type is tested in a fixed
        /// order, and a control whose Tag is a TemplateSetting is serialized through that Tag. A
        /// newline follows every control, even one that matched no type.
        /// </summary>
        public string getXml(Panel aPanel)
        {
            frmRptSysNew.PaperSize paperSize = (frmRptSysNew.PaperSize)pnlPaper.Tag;
            string text = "";
            checked
            {
                foreach (Control control in aPanel.Controls)
                {
                    if (control is ReportTextBox)
                    {
                        text += ((ReportTextBox)control).convertPropertyToXml();
                    }
                    else if (control is ReportLabel)
                    {
                        text += ((ReportLabel)control).convertPropertyToXml();
                    }
                    else if (control is ReportImage)
                    {
                        text += ((ReportImage)control).convertPropertyToXml();
                    }
                    else if (control is ReportLine)
                    {
                        text += ((ReportLine)control).convertPropertyToXml();
                    }
                    else if (control.Tag != null && control.Tag is TemplateSetting)
                    {
                        text += ((TemplateSetting)control.Tag).convertPropertyToXml();
                    }
                    text += Environment.NewLine;
                }
                // A footer line is added only for the panel named "pnlFooter", when the grid line
                // width is positive and the layout has a body.
                frmRptSysNew.ReportDataGridView reportDataGridView = (frmRptSysNew.ReportDataGridView)dgvView.Tag;
                if (reportDataGridView.LineWidthPx > 0M
                    && aPanel.Name == "pnlFooter"
                    && !paperSize.IsNoBody)
                {
                    ReportLine reportLine = new ReportLine();
                    reportLine.Name = "SystemNameFooterLine";
                    reportLine.Location = new LocationClass(0m, 0m);
                    decimal horizontal = default(decimal);
                    int num = dgvView.Columns.Count - 1;
                    // The line length is the sum of the widths of the first row's cell tags, plus
                    // 0.01 for each cell, plus 0.3. For example, widths 2 and 3 give 2.01 + 3.01 +
                    // 0.3 = 5.32.
                    for (int i = 0; i <= num; i++)
                    {
                        if (dgvView.Rows[0].Cells[i].Tag != null)
                        {
                            ReportDataGridViewTextBox reportDataGridViewTextBox = (ReportDataGridViewTextBox)dgvView.Rows[0].Cells[i].Tag;
                            horizontal += reportDataGridViewTextBox.Size.Width + 0.01m;
                        }
                    }
                    
                    reportLine.EndPoint.Horizontal = horizontal + 0.3m;
                    text += reportLine.convertPropertyToXml();
                    text += Environment.NewLine;
                }
                return text;
            }
        }
        /// <summary>
        /// Builds the margin attributes in cm, together with the IsNoBody flag.
        /// </summary>
        private string GetMargin()
        {
            checked
            {
                frmRptSysNew.PaperSize paperSize = (frmRptSysNew.PaperSize)pnlPaper.Tag;
                decimal num = mUnit.UnitConvertTo((paperSize.Left), UnitTypes.Mm, UnitTypes.Cm).Value;
                decimal num2 = mUnit.UnitConvertTo((paperSize.Right), UnitTypes.Mm, UnitTypes.Cm).Value;
                string text = string.Empty;
                text = text + " LeftMargin=\"" + num.ToString() + "\"";
                text = text + " RightMargin=\"" + num2.ToString() + "\"";
                text = text + " TopMargin=\"" + mUnit.UnitConvertTo((paperSize.Top), UnitTypes.Mm, UnitTypes.Cm).Value.ToString() + "\"";
                text = text + " BottomMargin=\"" + mUnit.UnitConvertTo((paperSize.Bottom), UnitTypes.Mm, UnitTypes.Cm).Value.ToString() + "\"";
                text = text + " IsNoBody=\"" + paperSize.IsNoBody.ToString() + "\""; 

                // PreviewPageWidth is the paper width in cm minus the left and right margins. For
                // example, if 210 mm converts to 21 cm and each margin to 1 cm, the result is 19.
                text = text + " PreviewPageWidth=\"" + Convert.ToString(mUnit.UnitConvertTo((paperSize.Width), UnitTypes.Mm, UnitTypes.Cm).Value - num - num2) + "\"";
                    
                return text;
            }
        }
        /// <summary>
        /// Each height includes its adjustment before conversion from mm to cm, and the result is
        /// rounded to 5 decimals.
        /// </summary>
        private string GetHeaderFooterHeight()
        {
            checked
            {
                frmRptSysNew.PaperSize paperSize = (frmRptSysNew.PaperSize)pnlPaper.Tag;
                string text = string.Empty;
                text = text + " HeaderHeight=\"" + Math.Round(mUnit.UnitConvertTo((paperSize.HeaderHeight + paperSize.HeaderAdjHeight), UnitTypes.Mm, UnitTypes.Cm).Value, 5) + "\"";
                text = text + " FooterHeight=\"" + Math.Round(mUnit.UnitConvertTo((paperSize.FooterHeight + paperSize.FooterAdjHeight), UnitTypes.Mm, UnitTypes.Cm).Value, 5) + "\"";
                return text;
            }
        }
    }
}
