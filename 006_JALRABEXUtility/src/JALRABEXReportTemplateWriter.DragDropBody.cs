/*
 * Builds an RDLC report definition for a drag-and-drop body layout. It loads
 * BodyMasterTemplate.rdlc from the local Reports folder, replaces the template's dataset fields
 * and report parameters, and rewrites the body from a metadata XML whose root holds page settings
 * and whose child nodes are columns. When the root's IsNoBody attribute is TRUE, the body is
 * emptied to zero height and only embedded images, margins and header/footer heights are set.
 * Otherwise each column becomes a tablix column, each remaining attribute of the columns becomes a
 * tablix row, and group header and footer attributes become nested row groups around a details
 * group. Vertical SysLine elements are added at each column's right edge and then sized from page
 * height, margins and header/footer heights. GetFieldsXml supplies the Fields block from the
 * result DataTable's columns.
 */
using Google.Apis.Gmail.v1;
using Google.Apis.Gmail.v1.Data;
using Google.Apis.Auth.OAuth2;
using Google.Apis.Services;
using Google.Apis.Util.Store;
using MimeKit;
using MimeKit.Text;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing.Imaging;
using System.Xml;
using System.Security.Cryptography;
using RestSharp;
using System.Data.OleDb;
using System.Windows;
using Microsoft.Reporting.WinForms;
using System.Security;
using System.Management;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using SendGrid;
using SendGrid.Helpers.Mail;

namespace JALRABEX.Utility
{
    /// <summary>
    /// JALRABEXReport template 생성 
    /// </summary>
    public partial class JALRABEXReportTemplateWriter
    {
   
        /// <summary>
        /// DragAndDrop Body 양식
        /// </summary>
        /// <param name="sMetaBody"></param>
        /// <returns></returns>
        private static XmlDocument createDragAndDropRDLCReportBodyTemplate(string sBodyTemplateCode, string sMetaBody, string sLayoutType, DataTable aResultDataField)
        {

            // Holds StartCm as its first entry. The IsNoBody branch passes this list to
            // getBackgroundImage for the Body and BodyP1 images, and the tablix branch appends
            // each column width to it.
            List<float> vWidthList = new List<float>();

            //메타data의 body영역 xml document 생성
            XmlDocument xdBody = new XmlDocument();
            // ChildNodes[0] of this document is used as the metadata root throughout, so the
            // string must begin directly with that element; an XML declaration or a leading
            // comment would become ChildNodes[0] instead. The root needs LineWidthPx and StartCm
            // attributes, or the attribute lookups return null and throw.
            xdBody.LoadXml(sMetaBody);

            //Sys LineWidth
            decimal vLineWidth = JALRABEXConvert.ToDecimal(xdBody.ChildNodes[0].Attributes["LineWidthPx"].Value);

            // StartCm is read before the branch is chosen, so both branches start the width list
            // from it.
            vWidthList.Add(JALRABEXConvert.ToFloat(xdBody.ChildNodes[0].Attributes["StartCm"].Value));

            // createTemplateRDLC is called with the template code and this fixed file name before
            // the file is loaded from the local Reports folder, so the Load below depends on
            // BodyMasterTemplate.rdlc being there after this call.
            createTemplateRDLC(sBodyTemplateCode, "BodyMasterTemplate.rdlc");

            //Template xmld document 생성
            XmlDocument templateRDLC = new XmlDocument();
            templateRDLC.Load(JALRABEXUtility.getLocalFolder("Reports") + "\\BodyMasterTemplate.rdlc");

            //데이터셋 Field
            XmlNode xnFields = templateRDLC.GetElementsByTagName("Fields")[0];
            // The template must contain a Fields element, because indexing an empty XmlNodeList
            // returns null and the InnerXml assignment would then throw. Its previous contents are
            // replaced entirely by one Field per result column.
            xnFields.InnerXml = GetFieldsXml(aResultDataField);

            //Parameter
            XmlNode xnParam = templateRDLC.GetElementsByTagName("ReportParameters")[0];

            // Replaces every parameter in the template with the three string parameters Company,
            // Info and Title, each of which may be blank.
            xnParam.InnerXml = "<ReportParameter Name=\"Company\">" +
                "  <DataType>String</DataType>" +
                "  <AllowBlank>true</AllowBlank>" +
                "  <Prompt>Comapny</Prompt>" +
                "  </ReportParameter>" +
                "  <ReportParameter Name=\"Info\">" +
                "  <DataType>String</DataType>" +
                "  <AllowBlank>true</AllowBlank>" +
                "  <Prompt>ReportParameter1</Prompt>" +
                "  </ReportParameter>" +
                "  <ReportParameter Name=\"Title\">" +
                "  <DataType>String</DataType>" +
                "  <AllowBlank>true</AllowBlank>" +
                "  <Prompt>ReportParameter1</Prompt>" +
                "  </ReportParameter>";

            //DataSet 필드 컬럼 목록
            XmlNodeList lstFileds = templateRDLC.GetElementsByTagName("DataField");

            //치환할 데이터셋 컬럼 생성
            List<string> changeList = new List<string>();
            // Because the Fields block was just rewritten, these DataField names come from
            // GetFieldsXml, so each entry is a result column name in square brackets, such as [NO]
            // when no table was given. ChangeValue receives this list together with each row's
            // cell XML.
            foreach (XmlNode field in lstFileds)
                changeList.Add("[" + field.InnerText + "]");

            // columns and members gain one TablixColumn and one empty TablixMember per column
            // node, so the column hierarchy always has as many members as the tablix has columns.
            string columns = "", members = "";
            //셀 수
            int vCellCnt = templateRDLC.GetElementsByTagName("TablixCells").Count;

            // When LineWidthPx is positive, sysLine collects one vertical Line per column. cnt
            // numbers these lines SysLine0, SysLine1 and onward, and they are appended to the
            // Body's ReportItems later.
            string sysLine = string.Empty;
            int cnt = 0;

            // Running sum of column widths, so each SysLine's Left falls on the right edge of its
            // column.
            decimal vNextStart = 0;

            bool vIsNoBody = false;

            //2017-10-11(공통) DragAndDropBody 전용 양식이 아닐 시
            XmlAttribute xaIsNoBody = xdBody.ChildNodes[0].Attributes["IsNoBody"];
            // IsNoBody is optional. Only a value equal to TRUE, ignoring case, selects the
            // bodiless layout; a missing attribute or any other value keeps the tablix layout.
            if (xaIsNoBody != null)
            {
                if (xaIsNoBody.Value.ToString().ToUpper() == "TRUE")
                {
                    vIsNoBody = true;
                }
            }

            // Bodiless layout: the body shrinks to zero height, and no tablix rows, columns or
            // SysLines are built; only images, margins and header/footer heights are set.
            if (vIsNoBody)
            {
                #region 2017-10-11(공통) DragAndDropBody 전용 양식이 아닐 시

                // Assigning InnerXml discards everything the Body held, including its ReportItems,
                // so only a zero Height remains.
                XmlNode xnBody = templateRDLC.GetElementsByTagName("Body")[0];

                //body 영역 높이 0
                xnBody.InnerXml = "<Height>0cm</Height>";

                // 3. 임베디드 이미지
                XmlNode xnLib = templateRDLC.GetElementsByTagName("EmbeddedImages")[0];

                // Images named blank, Body and BodyP1 are collected first and removed afterwards,
                // so children are not removed while ChildNodes is being enumerated. Clearing them
                // avoids duplicate names when fresh images with those names are appended below.
                List<XmlNode> removelist = new List<XmlNode>();
                foreach (XmlNode item in xnLib.ChildNodes)
                {
                    // Every child of EmbeddedImages must have a Name attribute, or this lookup
                    // returns null and throws.
                    if (item.Attributes["Name"].Value == "blank" ||
                        item.Attributes["Name"].Value == "Body" || item.Attributes["Name"].Value == "BodyP1")
                        removelist.Add(item);
                }
                foreach (XmlNode item in removelist)
                    xnLib.RemoveChild(item);

                // For each BackgroundImage whose grandparent is Body, the element holding it is
                // removed from Body. BackgroundImage elements under other parents are left in
                // place.
                XmlNodeList xnlBackgroundImages = templateRDLC.GetElementsByTagName("BackgroundImage");
                foreach (XmlNode item in xnlBackgroundImages)
                {
                    if (item.ParentNode != null) //AA,BB 레벨
                    {
                        if (item.ParentNode.ParentNode != null)//Page 레벨
                        {
                            if (item.ParentNode.ParentNode.Name == "Body")//Body 레벨
                                item.ParentNode.ParentNode.RemoveChild(item.ParentNode);
                        }
                    }
                }

                //Add Blank
                string xmlLib1 = "<EmbeddedImage Name=\"blank\"><MIMEType>image/png</MIMEType><ImageData>" + getBackgroundImage(0, 0, new float[0]) + "</ImageData></EmbeddedImage>";

                //Add BodyP0
                xmlLib1 = xmlLib1 + "<EmbeddedImage Name=\"Body\"><MIMEType>image/png</MIMEType><ImageData>" + getBackgroundImage(0, 0, vWidthList.ToArray()) + "</ImageData></EmbeddedImage>";

                //Add BodyP1
                xmlLib1 = xmlLib1 + "<EmbeddedImage Name=\"BodyP1\"><MIMEType>image/png</MIMEType><ImageData>" + getBackgroundImage(1, 0, vWidthList.ToArray()) + "</ImageData></EmbeddedImage>";

                // Appending to the existing InnerXml keeps any other embedded images the template
                // defines. The three new images differ only in the getBackgroundImage arguments:
                // blank gets an empty width array, while Body and BodyP1 get the width list with
                // first arguments 0 and 1.
                xnLib.InnerXml = xnLib.InnerXml + xmlLib1;

                // Margins and header/footer heights stay 0 when the root lacks the attribute.
                // PageWidth is fixed at 20 cm and is not read from the metadata.
                decimal LeftMargin = 0;
                decimal RightMargin = 0;
                decimal PageWidth = 20;
                decimal TopMargin = 0;
                decimal BottomMargin = 0;
                decimal HeaderHeight = 0;
                decimal FooterHeight = 0;

                // Attribute names are matched exactly and case-sensitively, and attributes with
                // other names are ignored.
                foreach (XmlAttribute xa in xdBody.ChildNodes[0].Attributes)
                {
                    if (xa.Name == "LeftMargin")
                        LeftMargin = JALRABEXConvert.ToDecimal(xa.Value);
                    else if (xa.Name == "RightMargin")
                        RightMargin = JALRABEXConvert.ToDecimal(xa.Value);
                    else if (xa.Name == "TopMargin")
                        TopMargin = JALRABEXConvert.ToDecimal(xa.Value);
                    else if (xa.Name == "BottomMargin")
                        BottomMargin = JALRABEXConvert.ToDecimal(xa.Value);
                    else if (xa.Name == "HeaderHeight")
                        HeaderHeight = JALRABEXConvert.ToDecimal(xa.Value);
                    else if (xa.Name == "FooterHeight")
                        FooterHeight = JALRABEXConvert.ToDecimal(xa.Value);
                }
                //여백
                XmlNodeList xnMargin = templateRDLC.GetElementsByTagName("LeftMargin");

                // Only elements directly under Page are changed, so like-named elements elsewhere
                // in the template keep their values; each margin below uses the same parent check.
                foreach (XmlNode xn in xnMargin)
                {
                    if (xn.ParentNode.Name == "Page")
                        xn.InnerText = LeftMargin.ToString() + "cm";
                }

                XmlNodeList xnMargin1 = templateRDLC.GetElementsByTagName("RightMargin");

                foreach (XmlNode xn in xnMargin1)
                {
                    if (xn.ParentNode.Name == "Page")
                        xn.InnerText = RightMargin.ToString() + "cm";
                }

                XmlNodeList xnMargin2 = templateRDLC.GetElementsByTagName("TopMargin");

                foreach (XmlNode xn in xnMargin2)
                {
                    if (xn.ParentNode.Name == "Page")
                        xn.InnerText = TopMargin.ToString() + "cm";
                }


                XmlNodeList xnMargin3 = templateRDLC.GetElementsByTagName("BottomMargin");

                foreach (XmlNode xn in xnMargin3)
                {
                    if (xn.ParentNode.Name == "Page")
                        xn.InnerText = BottomMargin.ToString() + "cm";
                }


                // The report width is the fixed 20 cm minus both side margins: with LeftMargin 1.5
                // and RightMargin 1 it becomes 17.5cm. Only the Width directly under Report is
                // touched; other elements sharing the Width tag fail the parent check.
                XmlNodeList xnMargin4 = templateRDLC.GetElementsByTagName("Width");

                foreach (XmlNode xn in xnMargin4)
                {
                    if (xn.ParentNode.Name == "Report")
                        xn.InnerXml = Convert.ToString(PageWidth - (LeftMargin + RightMargin), System.Globalization.CultureInfo.InvariantCulture) + "cm";
                }

                XmlNodeList xnMargin5 = templateRDLC.GetElementsByTagName("Line");


                // Defaults to 29.7 cm and is replaced by the template's Page/PageHeight when that
                // text, with cm removed, parses as a decimal.
                decimal vPageHeight = 29.7m;
                XmlNodeList xnMargin6 = templateRDLC.GetElementsByTagName("PageHeight");

                foreach (XmlNode xn in xnMargin6)
                {
                    if (xn.ParentNode.Name == "Page")
                    {
                        decimal PageHeight = 0;
                        if (Decimal.TryParse(xn.InnerText.Replace("cm", ""), out PageHeight))
                            vPageHeight = PageHeight;
                    }
                }


                // Height elements are matched by parent, so only the PageHeader and PageFooter
                // heights take the metadata values.
                XmlNodeList xnMargin7 = templateRDLC.GetElementsByTagName("Height");

                foreach (XmlNode xn in xnMargin7)
                {
                    if (xn.ParentNode.Name == "PageHeader")
                        xn.InnerText = HeaderHeight.ToString() + "cm";
                    else if (xn.ParentNode.Name == "PageFooter")
                        xn.InnerText = FooterHeight.ToString() + "cm";
                }

                // The bodiless layout returns here, without the DragAndDropChangeLineHeight pass
                // that ends the tablix branch.
                return templateRDLC;
                #endregion
            }
            else
            {
                #region //기존 로직.
                //최상단 blankcol 추가
                XmlNode xndBlankRow = xdBody.ChildNodes[0].ChildNodes[0].CloneNode(true);

                // The clone keeps every attribute name of the first column node but blanks every
                // value, so it supplies the row attribute names for the loops below while adding
                // empty cells. Width and Pixel are then set to fixed values, giving the tablix a
                // leading 0.02 cm column.
                foreach (XmlAttribute xa in xndBlankRow.Attributes)
                {
                    xa.Value = "";
                }
                xndBlankRow.Attributes["Width"].Value = "0.02";
                xndBlankRow.Attributes["Pixel"].Value = "0.75";

                // Inserting the clone before the first column makes it the new ChildNodes[0]. From
                // here on, every reference to the first column node, including the row-count and
                // row-building loops, reads the clone's attributes.
                xdBody.ChildNodes[0].InsertBefore(xndBlankRow, xdBody.ChildNodes[0].ChildNodes[0]);

                #region colums과 members
                // Every child of the root is treated as a column here, and each needs a Width
                // attribute whose value is used unchanged as centimetres.
                foreach (XmlNode node in xdBody.ChildNodes[0].ChildNodes)
                {
                    if (columns != "")
                        columns += Environment.NewLine;
                    columns += "<TablixColumn><Width>" + node.Attributes["Width"].Value + "cm</Width></TablixColumn>";

                    if (members != "")
                        members += Environment.NewLine;
                    members += "<TablixMember />";

                    vWidthList.Add(JALRABEXConvert.ToFloat(node.Attributes["Width"].Value));

                    // With widths 0.02, 3 and 2.5, vNextStart runs 0.02, 3.02 and 5.52, placing
                    // SysLine0 to SysLine2 at those Left positions.
                    vNextStart += JALRABEXConvert.ToDecimal(node.Attributes["Width"].Value);
                    if (vLineWidth > 0)
                    {
                        // Each line is vertical with zero width, drawn with ZIndex 1, repeats with
                        // table1, and takes its border width in points from LineWidthPx. Its
                        // Height starts at 0cm and is filled in later from the page size; the
                        // invariant culture keeps a dot as the decimal separator.
                        sysLine += "<Line Name=\"SysLine" + cnt.ToString() + "\"><Top>0cm</Top><Left>" + vNextStart.ToString(System.Globalization.CultureInfo.InvariantCulture) + "cm</Left> " +
                                   "<Height>0cm</Height>  " +
                                   "<Width>0cm</Width>  " +
                                   "<ZIndex>1</ZIndex>  " +
                                   "<RepeatWith>table1</RepeatWith> " +
                                   "<Style> " +
                                   "<Border> " +
                                   "<Style>Solid</Style>  " +
                                   "<Width>" + vLineWidth.ToString(System.Globalization.CultureInfo.InvariantCulture) + "pt</Width> " +
                                   "</Border>  " +
                                   "</Style>  " +
                                   "</Line> ";
                        cnt++;
                    }
                }


                // The template must contain TablixColumns and TablixColumnHierarchy; both are
                // overwritten, so nothing from the template's versions survives.
                XmlNode xnTablixColumns = templateRDLC.GetElementsByTagName("TablixColumns")[0];
                xnTablixColumns.InnerXml = columns;

                XmlNode xnTablixColumnHierarchy = templateRDLC.GetElementsByTagName("TablixColumnHierarchy")[0];
                xnTablixColumnHierarchy.InnerXml = "<TablixMembers>" + members + "</TablixMembers>";
                #endregion

                //rows과 members
                int num = 1;
                // Rows are cleared now and written only after the row hierarchy has been assigned.
                XmlNode xnTablixRows = templateRDLC.GetElementsByTagName("TablixRows")[0];
                xnTablixRows.InnerXml = "";

                string rows = "";

                // Opens the details group, which gets one empty TablixMember per Cell row. Its
                // open TablixMembers is closed after all rows are processed, and the block is then
                // wrapped inside the group members.
                string memberxml = "<TablixMember><Group Name=\"table1_Details_Group\">" +
                    "  <DataElementName>Detail</DataElementName>" +
                    " </Group>" +
                    "  <TablixMembers> ";

                // Collects one member per Sum row. These members sit after the whole group tree at
                // the top level of the row hierarchy.
                string members2 = "";

                #region 그룹 헤더,푸터 member 
                // One row per distinct group. GroupString holds the opening XML of the group's
                // member, and HeaderCount and FooterCount count its header and footer rows; rows
                // keep the order in which groups first appear.
                DataTable dt = new DataTable();
                dt.Columns.Add("GroupString");
                dt.Columns.Add("GroupName");
                dt.Columns.Add("HeaderCount");
                dt.Columns.Add("FooterCount");


                int vColumnCount = 0;
                #endregion

                List<JALRABEXListItemString> GroupExpressions = new List<JALRABEXListItemString>();

                // Name of a group containing Details, passed to ChangeValue for every row built
                // after that group is found; rows built before it pass an empty string.
                string vDetailGroup = string.Empty;

                int vGroupCount = 0;
                int vSumCount = 0;
                int vDetailCount = 0;

                //row 갯수
                foreach (XmlAttribute xa in xdBody.ChildNodes[0].ChildNodes[0].Attributes)
                {
                    // Names without Title are counted in vGroupCount, so only names containing
                    // Title reach the Cell and Sum tests. vDetailCount is compared later with the
                    // running count of Cell rows.
                    if (xa.Name.Contains("Title") == false)
                        vGroupCount++;
                    else if (xa.Name.Contains("Cell") == true)
                        vDetailCount++;
                    else if (xa.Name.Contains("Sum") == true)
                        vSumCount++;
                }

                // Each remaining attribute of the blank clone becomes one TablixRow, in attribute
                // order, whatever its kind; names containing Title, Format, Width or Pixel produce
                // no row. The kind decides only which row hierarchy member the row adds.
                foreach (XmlAttribute xa in xdBody.ChildNodes[0].ChildNodes[0].Attributes)
                {
                    //title 무시
                    if (xa.Name.Contains("Title") == false &&
                        xa.Name.Contains("Format") == false &&
                        xa.Name.Contains("Width") == false &&
                        xa.Name.Contains("Pixel") == false)
                    {
                        // A GroupHeader name either starts a new group entry or, when the group
                        // already exists, raises its HeaderCount; two header attributes that map
                        // to the same group give one entry with HeaderCount 2.
                        if (xa.Name.Contains("GroupHeader") == true)
                        {
                            #region 중복 체크
                            //그룹 넘버
                            int iDupChk = 0;

                            // A group is identified as Group plus the string GetGroupNumberString
                            // returns for the attribute name, so header and footer attributes
                            // share a group when those strings match.
                            string currGroup = "Group" + GetGroupNumberString(xa.Name);

                            if (dt.Rows.Count > 0)
                            {
                                foreach (DataRow dr in dt.Rows)
                                {
                                    if (dr["GroupName"].ToString() == currGroup)
                                        iDupChk++;
                                }
                            }
                            // For a repeated group only the count changes; the group XML stored
                            // when the group was first seen is kept.
                            if (iDupChk > 0)
                            {
                                DataRow[] dr = dt.Select(string.Format("GroupName ='{0}'", currGroup));
                                dr[0]["HeaderCount"] = JALRABEXConvert.ToInt32(dr[0]["HeaderCount"]) + 1;
                            }
                            #endregion
                            else
                            {
                                if (currGroup.Contains("Details"))
                                    vDetailGroup = currGroup;

                                DataRow dr = dt.NewRow();
                                // Builds the group member's opening XML. It has one
                                // GroupExpression per field name from GetGroupExpression, sorts on
                                // the first of them, and leaves TablixMembers open for the nesting
                                // loop to close. groups[0] needs at least one name, or indexing
                                // the empty list throws.
                                string groupxml = " <TablixMember>" +
                                                    "  <Group Name=\"Group" + GetGroupNumberString(xa.Name) + "\">" +
                                                    "  <GroupExpressions> ";
                                List<string> groups = GetGroupExpression(xa.Name);
                                foreach (string str in groups)
                                    groupxml += " <GroupExpression>=Fields!" + str + ".Value</GroupExpression> ";

                                groupxml += " </GroupExpressions>" +
                                            "  </Group>" +
                                            "  <SortExpressions>" +
                                            "  <SortExpression>" +
                                            "  <Value>=Fields!" + groups[0] + ".Value</Value>" +
                                            "  </SortExpression>" +
                                            "  </SortExpressions>" +
                                            "  <TablixMembers>";

                                GroupExpressions.Add(new JALRABEXListItemString("1", groupxml));

                                dr["GroupString"] = groupxml;
                                dr["GroupName"] = "Group" + GetGroupNumberString(xa.Name);
                                // A group first seen through a header starts with one header and
                                // no footers; the footer branch below mirrors this with 0 and 1.
                                dr["HeaderCount"] = 1;
                                dr["FooterCount"] = 0;


                                dt.Rows.Add(dr);
                            }
                        }
                        else if (xa.Name.Contains("GroupFooter") == true)
                        {
                            // A footer for an existing group only raises its FooterCount.
                            // Otherwise the footer creates the group entry itself, so a footer may
                            // come before its header.
                            string currGroup = "Group" + GetGroupNumberString(xa.Name);

                            DataRow[] dr = dt.Select(string.Format("GroupName = '{0}'", currGroup));
                            if (dr.Length > 0)
                                dr[0]["FooterCount"] = JALRABEXConvert.ToInt32(dr[0]["FooterCount"]) + 1;
                            else
                            {
                                if (currGroup.Contains("Details"))
                                    vDetailGroup = currGroup;

                                DataRow dr1 = dt.NewRow();
                                string groupxml = " <TablixMember>" +
                                                    "  <Group Name=\"Group" + GetGroupNumberString(xa.Name) + "\">" +
                                                    "  <GroupExpressions> ";
                                List<string> groups = GetGroupExpression(xa.Name);
                                foreach (string str in groups)
                                    groupxml += " <GroupExpression>=Fields!" + str + ".Value</GroupExpression> ";

                                groupxml += " </GroupExpressions>" +
                                            "  </Group>" +
                                            "  <SortExpressions>" +
                                            "  <SortExpression>" +
                                            "  <Value>=Fields!" + groups[0] + ".Value</Value>" +
                                            "  </SortExpression>" +
                                            "  </SortExpressions>" +
                                            "  <TablixMembers>";

                                GroupExpressions.Add(new JALRABEXListItemString("1", groupxml));
                                dr1["GroupString"] = groupxml;
                                dr1["GroupName"] = "Group" + GetGroupNumberString(xa.Name);
                                dr1["HeaderCount"] = 0;
                                dr1["FooterCount"] = 1;

                                dt.Rows.Add(dr1);
                            }
                        }
                        else if (xa.Name.Contains("Cell") == true)
                        {
                            // vColumnCount counts the Cell rows seen so far, and both outcomes
                            // append one empty detail member per Cell row.
                            vColumnCount++;

                            if (vColumnCount != vDetailCount)
                                memberxml += "<TablixMember />";
                            else
                            {
                                memberxml += "<TablixMember />";
                            }
                        }
                        else if (xa.Name.Contains("Sum") == true)
                        {
                            // Sum rows are kept with the content before them through KeepWithGroup
                            // Before.
                            members2 += "<TablixMember>" +
                                "  <KeepWithGroup>Before</KeepWithGroup>" +
                                "  </TablixMember> ";
                        }

                        // Every row gets the same fixed height whatever its kind; the whole
                        // document is passed to DragAndDropChangeLineHeight before it is returned.
                        rows += "<TablixRow>" + Environment.NewLine;

                        rows += "<Height>0.07874in</Height><TablixCells>";


                        //1번
                        string name = xa.Name;

                        string rowCells = "";

                        int i = 0;

                        // Walks the columns, starting with the blank clone, and adds a cell for
                        // each column node that has this attribute and is not named Rows. A column
                        // without the attribute adds no cell, so that row ends up with fewer cells
                        // than there are columns.
                        while (i < xdBody.ChildNodes[0].ChildNodes.Count)
                        {
                            XmlNode xn = xdBody.ChildNodes[0].ChildNodes[i];
                            if (xn.Attributes.GetNamedItem(name) != null && xn.Name != "Rows")
                            {
                                // The attribute value goes through convertStringtoXML and then to
                                // CreatCellContnets, together with the column node, the layout
                                // type, and a format node built from the attribute named with a
                                // _Format suffix.
                                string chartxml = JALRABEXUtility.convertStringtoXML(xn.Attributes[name].Value);
                                string cellXml = "<TablixCell><CellContents>";

                                string vFormat = JALRABEXXml.GetAttributes(xn, name + "_Format");

                                XmlNode xnFormat = JALRABEXXml.CreateXmlNode(vFormat);

                                cellXml += CreatCellContnets(chartxml, num, xn, sLayoutType, xnFormat, "");

                                // num rises once per cell across all rows, so each
                                // CreatCellContnets call receives a different number.
                                num++;

                                // A ColSpan that is empty, 0 or 1 gives an ordinary cell; larger
                                // values make the cell span columns.
                                if (JALRABEXXml.GetAttributes(xnFormat, "ColSpan") != "" &&
                                    JALRABEXXml.GetAttributes(xnFormat, "ColSpan") != "0" &&
                                    JALRABEXXml.GetAttributes(xnFormat, "ColSpan") != "1")
                                {
                                    int j = 0;

                                    //ColSpan이 현재 Row의 갯수보다 클 때 예외처리
                                    if (i + Convert.ToInt32(JALRABEXXml.GetAttributes(xnFormat, "ColSpan")) > xdBody.ChildNodes[0].ChildNodes.Count)
                                    {
                                        // A span that runs past the last column is cut to the
                                        // columns left: with 5 columns, i at 3 and ColSpan 4, 3 +
                                        // 4 exceeds 5, so j becomes 2 and i jumps to 5.
                                        j = xdBody.ChildNodes[0].ChildNodes.Count - i;
                                        i += j;
                                    }
                                    else
                                    {
                                        // Otherwise the full span is used, and i skips the spanned
                                        // columns, so they add no cells of their own even when
                                        // they carry this attribute.
                                        j = Convert.ToInt32(JALRABEXXml.GetAttributes(xnFormat, "ColSpan"));
                                        i += j;
                                    }
                                    // ColSpan goes inside CellContents, followed by j - 1 empty
                                    // TablixCell elements, so the cell fills j positions in the
                                    // row; ColSpan 3 gives one cell plus two empty ones.
                                    cellXml = cellXml + "<ColSpan>" + j + "</ColSpan>";
                                    cellXml += "</CellContents></TablixCell>";


                                    if (JALRABEXXml.GetAttributes(xnFormat, "ColSpan") != "")
                                    {
                                        for (int k = 0; k < j - 1; k++)
                                        {
                                            cellXml += "<TablixCell />";
                                        }
                                    }
                                    rowCells += cellXml;
                                    // The i++ below is skipped because i has already been moved
                                    // past the span.
                                    continue;
                                }
                                cellXml += "</CellContents></TablixCell>";
                                rowCells += cellXml;
                            }
                            i++;
                        }

                        // ChangeValue receives the row's cell XML, the bracketed field names and
                        // the current details group name, and its result becomes the row's cells.
                        rowCells = ChangeValue(rowCells, changeList, vDetailGroup);

                        rows += rowCells;

                        rows += "</TablixCells></TablixRow>";
                    }
                }

                // Closes the details block, which now holds one empty member per Cell row.
                memberxml += "</TablixMembers> <DataElementName>Detail_Collection</DataElementName>" +
                    "  <DataElementOutput>Output</DataElementOutput>" +
                    "  <KeepTogether>true</KeepTogether>" +
                    "  </TablixMember>";


                // Walking the groups from last to first wraps the current block each time, so the
                // first group seen ends up outermost. With Group1 then Group2, the first pass
                // wraps Group2 around its headers, the details block and its footers; the second
                // wraps that whole result in Group1 the same way.
                for (int i = dt.Rows.Count - 1; i >= 0; i--)
                {
                    string vGroupMemberXml = "";

                    DataRow dr = dt.Rows[i];

                    vGroupMemberXml = dr["GroupString"].ToString();

                    int headercount = JALRABEXConvert.ToInt32(dr["HeaderCount"]);
                    int footercount = JALRABEXConvert.ToInt32(dr["FooterCount"]);

                    // Each header row adds a member before the nested block, and each footer row
                    // adds one after it; both carry KeepWithGroup After.
                    for (int j = 0; j < headercount; j++)
                    {
                        vGroupMemberXml += "<TablixMember><KeepWithGroup>After</KeepWithGroup></TablixMember>";
                    }
                    vGroupMemberXml += memberxml;

                    for (int j = 0; j < footercount; j++)
                    {
                        vGroupMemberXml += "<TablixMember><KeepWithGroup>After</KeepWithGroup></TablixMember>";
                    }
                    // Closes the TablixMembers and TablixMember that GroupString left open.
                    vGroupMemberXml += " </TablixMembers> </TablixMember>";
                    memberxml = vGroupMemberXml;
                }

                XmlNode xnTablixRowHierarchy = templateRDLC.GetElementsByTagName("TablixRowHierarchy")[0];
                // With no groups, the details block sits directly under the hierarchy root; Sum
                // members follow it at that level in either case.
                xnTablixRowHierarchy.InnerXml = "<TablixMembers>" + memberxml + members2 + "</TablixMembers>";

                // Rows are written after the hierarchy, in the order their attributes were met.
                xnTablixRows.InnerXml = rows;

                // 3. 임베디드 이미지
                XmlNode xnLib = templateRDLC.GetElementsByTagName("EmbeddedImages")[0];

                // As in the bodiless branch, old blank, Body and BodyP1 images and body background
                // images are removed; only blank is added back here.
                List<XmlNode> removelist = new List<XmlNode>();
                foreach (XmlNode item in xnLib.ChildNodes)
                {
                    if (item.Attributes["Name"].Value == "blank" ||
                        item.Attributes["Name"].Value == "Body" || item.Attributes["Name"].Value == "BodyP1")
                        removelist.Add(item);
                }
                foreach (XmlNode item in removelist)
                    xnLib.RemoveChild(item);

                XmlNodeList xnlBackgroundImages = templateRDLC.GetElementsByTagName("BackgroundImage");
                foreach (XmlNode item in xnlBackgroundImages)
                {
                    if (item.ParentNode != null) //AA,BB 레벨
                    {
                        if (item.ParentNode.ParentNode != null)//Page 레벨
                        {
                            if (item.ParentNode.ParentNode.Name == "Body")//Body 레벨
                                item.ParentNode.ParentNode.RemoveChild(item.ParentNode);
                        }
                    }
                }

                //Add Blank
                string xmlLib2 = "<EmbeddedImage Name=\"blank\"><MIMEType>image/png</MIMEType><ImageData>" + getBackgroundImage(0, 0, new float[0]) + "</ImageData></EmbeddedImage>";

                xnLib.InnerXml = xnLib.InnerXml + xmlLib2;

                // 4. SYSLINE 추가
                XmlNodeList xnRpits = templateRDLC.GetElementsByTagName("ReportItems");
                // SysLines are appended only to the ReportItems directly under Body, keeping the
                // items the template already has there.
                foreach (XmlNode node in xnRpits)
                {
                    if (node.ParentNode.Name == "Body")
                        node.InnerXml = node.InnerXml + sysLine;
                }

                // Appends a border style of None after the Body's existing children.
                XmlElement xnBody = (XmlElement)templateRDLC.GetElementsByTagName("Body")[0];

                //body border 속성
                xnBody.InnerXml = xnBody.InnerXml + " <Style>\r\n                        <Border>\r\n                            <Style>None</Style>\r\n                                <Width>0.25pt</Width>\r\n                            </Border>\r\n                        </Style>";

                // Page settings are read and applied as in the bodiless branch: missing attributes
                // stay 0, PageWidth stays 20 cm, and only children of Page, Report, PageHeader and
                // PageFooter change.
                decimal LeftMargin = 0;
                decimal RightMargin = 0;
                decimal PageWidth = 20;
                decimal TopMargin = 0;
                decimal BottomMargin = 0;
                decimal HeaderHeight = 0;
                decimal FooterHeight = 0;

                foreach (XmlAttribute xa in xdBody.ChildNodes[0].Attributes)
                {
                    if (xa.Name == "LeftMargin")
                        LeftMargin = JALRABEXConvert.ToDecimal(xa.Value);
                    else if (xa.Name == "RightMargin")
                        RightMargin = JALRABEXConvert.ToDecimal(xa.Value);
                    else if (xa.Name == "TopMargin")
                        TopMargin = JALRABEXConvert.ToDecimal(xa.Value);
                    else if (xa.Name == "BottomMargin")
                        BottomMargin = JALRABEXConvert.ToDecimal(xa.Value);
                    else if (xa.Name == "HeaderHeight")
                        HeaderHeight = JALRABEXConvert.ToDecimal(xa.Value);
                    else if (xa.Name == "FooterHeight")
                        FooterHeight = JALRABEXConvert.ToDecimal(xa.Value);
                }
                //여백
                XmlNodeList xnMargin = templateRDLC.GetElementsByTagName("LeftMargin");

                foreach (XmlNode xn in xnMargin)
                {
                    if (xn.ParentNode.Name == "Page")
                        xn.InnerText = LeftMargin.ToString() + "cm";
                }

                XmlNodeList xnMargin1 = templateRDLC.GetElementsByTagName("RightMargin");

                foreach (XmlNode xn in xnMargin1)
                {
                    if (xn.ParentNode.Name == "Page")
                        xn.InnerText = RightMargin.ToString() + "cm";
                }

                XmlNodeList xnMargin2 = templateRDLC.GetElementsByTagName("TopMargin");

                foreach (XmlNode xn in xnMargin2)
                {
                    if (xn.ParentNode.Name == "Page")
                        xn.InnerText = TopMargin.ToString() + "cm";
                }


                XmlNodeList xnMargin3 = templateRDLC.GetElementsByTagName("BottomMargin");

                foreach (XmlNode xn in xnMargin3)
                {
                    if (xn.ParentNode.Name == "Page")
                        xn.InnerText = BottomMargin.ToString() + "cm";
                }


                XmlNodeList xnMargin4 = templateRDLC.GetElementsByTagName("Width");

                foreach (XmlNode xn in xnMargin4)
                {
                    if (xn.ParentNode.Name == "Report")
                        xn.InnerXml = Convert.ToString(PageWidth - (LeftMargin + RightMargin), System.Globalization.CultureInfo.InvariantCulture) + "cm";
                }

                // Fetched here, so the loop at the end sees the appended SysLines as well as the
                // lines already in the template.
                XmlNodeList xnMargin5 = templateRDLC.GetElementsByTagName("Line");

                // Holds the Left of the latest SysLine visited in the loop below; SysFirstLine and
                // SysLastLine take their width from it.
                decimal vTableWidth = 0;


                // Defaults to 29.7 cm unless Page/PageHeight parses; it feeds the SysLine height
                // and the last line's Top.
                decimal vPageHeight = 29.7m;
                XmlNodeList xnMargin6 = templateRDLC.GetElementsByTagName("PageHeight");

                foreach (XmlNode xn in xnMargin6)
                {
                    if (xn.ParentNode.Name == "Page")
                    {
                        decimal PageHeight = 0;
                        if (Decimal.TryParse(xn.InnerText.Replace("cm", ""), out PageHeight))
                            vPageHeight = PageHeight;
                    }
                }


                XmlNodeList xnMargin7 = templateRDLC.GetElementsByTagName("Height");

                foreach (XmlNode xn in xnMargin7)
                {
                    if (xn.ParentNode.Name == "PageHeader")
                        xn.InnerText = HeaderHeight.ToString() + "cm";
                    else if (xn.ParentNode.Name == "PageFooter")
                        xn.InnerText = FooterHeight.ToString() + "cm";
                }


                // Only lines directly in a ReportItems element are adjusted, each chosen by what
                // its Name contains, so every such Line needs a Name attribute.
                foreach (XmlNode xn in xnMargin5)
                {
                    if (xn.ParentNode.Name == "ReportItems")
                    {
                        if (xn.Attributes["Name"].Value.Contains("SysLine") == true)
                        {
                            foreach (XmlNode inx in xn)
                            {
                                switch (inx.Name)
                                {
                                    case "Top":
                                        inx.InnerText = "0cm";
                                        break;
                                    case "Height":
                                        // A SysLine spans the page height less header, footer and
                                        // top and bottom margins, plus 0.012 cm: with page 29.7,
                                        // header 2, footer 1 and margins 1 and 1, the Height is
                                        // 29.7 - 5 + 0.012 = 24.712cm. A negative result is set to
                                        // 0.
                                        decimal vLineHeight = vPageHeight - (HeaderHeight + FooterHeight + TopMargin + BottomMargin) + 0.012m;

                                        if (vLineHeight < 0)
                                        {
                                            vLineHeight = 0;
                                        }

                                        inx.InnerText = vLineHeight.ToString() + "cm";
                                        break;
                                    case "Left":
                                        // vTableWidth follows the SysLines in document order.
                                        // Since they were appended by column, the last one read is
                                        // the right edge of the last column.
                                        vTableWidth = JALRABEXConvert.ToDecimal(inx.InnerText.Replace("cm", ""));
                                        break;
                                    default:
                                        break;
                                }
                            }
                        }
                        else if (xn.Attributes["Name"].Value.Contains("SystemNameHeaderLine") == true)
                        {
                            foreach (XmlNode inx in xn)
                            {
                                switch (inx.Name)
                                {
                                    case "Top":
                                        // The header line is placed 0.1 cm above the page header's
                                        // height, so with HeaderHeight 2 its Top is 1.9cm.
                                        inx.InnerText = Convert.ToString(HeaderHeight - 0.1m, System.Globalization.CultureInfo.InvariantCulture) + "cm";
                                        break;
                                }
                            }
                        }
                        else if (xn.Attributes["Name"].Value.Contains("SysFirstLine") == true)
                        {
                            foreach (XmlNode inx in xn)
                            {
                                switch (inx.Name)
                                {
                                    // The first line keeps the Top the template gives it.
                                    case "Top":
                                        break;

                                    case "Width":
                                        decimal vWidth = vTableWidth;

                                        // Width is vTableWidth less 0.02 cm, so 5.52 gives 5.5cm.
                                        // It uses whatever vTableWidth holds when this line is
                                        // reached in document order, which is still 0 if no
                                        // SysLine came before it.
                                        inx.InnerText = Convert.ToString(vWidth - 0.02m, System.Globalization.CultureInfo.InvariantCulture) + "cm";
                                        break;

                                    default:
                                        break;
                                }
                            }
                        }
                        else if (xn.Attributes["Name"].Value.Contains("SysLastLine") == true)
                        {
                            foreach (XmlNode inx in xn)
                            {
                                switch (inx.Name)
                                {
                                    case "Top":
                                        // The last line's Top is the same body height used for
                                        // SysLines minus 0.7325 cm: with the figures above, 29.7 -
                                        // 5 - 0.7325 = 23.9675cm. Unlike the SysLine height, this
                                        // value is not raised to zero when negative.
                                        decimal vTopCm = vPageHeight - (HeaderHeight + FooterHeight + TopMargin + BottomMargin) - 0.7325m;
                                        inx.InnerText = Convert.ToString(vTopCm, System.Globalization.CultureInfo.InvariantCulture) + "cm";
                                        break;

                                    case "Width":
                                        decimal vWidth = vTableWidth;

                                        // Width follows the same rule as SysFirstLine: the current
                                        // vTableWidth less 0.02 cm.
                                        inx.InnerText = Convert.ToString(vWidth - 0.02m, System.Globalization.CultureInfo.InvariantCulture) + "cm";
                                        break;
                                    default:
                                        break;
                                }
                            }
                        }
                    }

                }
                #endregion

                // The edited document goes to DragAndDropChangeLineHeight with 1, and the XML
                // string it returns replaces the whole document's contents, so that result is what
                // the caller receives.
                templateRDLC.InnerXml = DragAndDropChangeLineHeight(templateRDLC, 1);

                return templateRDLC;
            }
        }



        /// <summary>
        /// DragAndDrop데이터 컬럼에서 XML형식의 데이터 컬럼 생성
        /// </summary>
        /// <param name="aResultDataField"></param>
        /// <returns></returns>
        private static string GetFieldsXml(DataTable aResultDataField)
        {
            // Builds one Field per column of the result table, using the column name as both field
            // name and data field, and the column type's full name, such as System.Decimal, as
            // rd:TypeName. A null table yields a single String field named NO; a table with no
            // columns yields an empty string.
            string sField = string.Empty;

            if (aResultDataField != null)
            {
                foreach (DataColumn dc in aResultDataField.Columns)
                {
                    // The rd prefix is not declared in this text. It resolves against the
                    // namespace declarations in scope where the string is assigned to the Fields
                    // element's InnerXml, so the template must declare rd above that element.
                    sField = sField + "<Field Name=\"" + dc.ColumnName + "\">" +
                        "  <DataField>" + dc.ColumnName + "</DataField>" +
                        "  <rd:TypeName>" + dc.DataType.ToString() + "</rd:TypeName>" +
                        "  </Field> ";
                }
            }
            else
            {
                sField += "<Field Name=\"NO\">" +
                    "  <DataField>NO</DataField>" +
                    "  <rd:TypeName>System.String</rd:TypeName>" +
                    "  </Field> ";
            }

            return sField;
        }
    }
}
