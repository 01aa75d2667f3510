/*
 * Turns layout meta and old templates into RDLC report XML. ReplaceExternalToEmbedded rewrites
 * every "External" image source so that the image is stored inline as base64 under the template's
 * EmbeddedImages element, reading company pictures for the current company code from the database.
 * CreateDragAndDropReportRDLC builds a report body and, when given, a header and a footer from
 * meta strings, puts all their images into the body's single EmbeddedImages collection, and then
 * joins them. ReplaceBodyLine rewrites a saved report file in place, and
 * createMetaFromXmlPredefineBody reads a body template from an XML file under the bin path. The
 * static fields are shared by every call on this partial class and keep their values between
 * calls.
 */
using System;
using System.IO;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.Collections.Generic;
using System.Xml;
using JALRABEX.BusinessLayer;

namespace JALRABEX.Utility
{
    public partial class JALRABEXReportTemplateWriter
    {
        public static int mTotalPages = 1;
        static List<int> lstReportSelectedIndices = new List<int>();
        static List<DocuInfo> DocuInfos = new List<DocuInfo>();
        private static SolidBrush solidBrush = new SolidBrush(Color.Black);
        public static string mPageHeight = "";
        public static string mPageWidth = "";

        /// <summary>
        /// Doubles each single quote so the value can sit inside a single-quoted SQL literal, e.g.
        /// O'Neil becomes O''Neil; null becomes an empty string.
        /// </summary>
        private static string EscapeSqlLiteral(string value)
        {
            return value == null ? "" : value.Replace("'", "''");
        }

        /// <summary>
        /// Manage old template, replace content inside external link and covert to embeded images
        /// </summary>
        /// <param name="xml">old template</param>
        /// <param name="BOlayout">template header, footer, font, margin object</param>
        private static void ReplaceExternalToEmbedded(XmlDocument xml, DocuLayout BOlayout)
        {
            // The appends below assume the template already has an EmbeddedImages element.
            XmlNode Images = xml.GetElementsByTagName("EmbeddedImages")[0];
            string CodeValue = "";

            // The query runs only if at least one layout image code is set; unset codes still go
            // into the IN list as empty literals.
            if (BOlayout.sLayoutImage1 != "" || BOlayout.sLayoutImage2 != "" || BOlayout.sLayoutImage3 != "" || BOlayout.sLayoutImage4 != "")
            {
                string CodeFilter = "'" + EscapeSqlLiteral(BOlayout.sLayoutImage1) + "', '" + EscapeSqlLiteral(BOlayout.sLayoutImage2) + "', '" + EscapeSqlLiteral(BOlayout.sLayoutImage3) + "', '" + EscapeSqlLiteral(BOlayout.sLayoutImage4) + "'";
                string strSql = "SELECT * FROM jalrabexCompanyPicture WHERE sCompanyCode = '" + EscapeSqlLiteral(CurrentAccess.sCompanyCode) +
                              "' AND sPictureCode IN (" + CodeFilter + ")";
                DataTable dt = JALRABEXUtility.getDataTable(strSql, false);
                foreach (DataRow dr in dt.Rows)
                {
                    // A picture row with no image data still yields an entry, with empty
                    // ImageData.
                    if (dr["imgPicture"].ToString() == "")
                        CodeValue = "";
                    else
                    {
                        MemoryStream memoryStream = new MemoryStream((byte[])dr["imgPicture"]);
                        CodeValue = Convert.ToBase64String(memoryStream.ToArray());
                    }
                    // Each row is tested against all four slots independently, so two slots with
                    // the same code both get an entry from one row; each append reparses the whole
                    // InnerXml.
                    if (dr["sPictureCode"].ToString() == BOlayout.sLayoutImage1)
                        Images.InnerXml = Images.InnerXml + "<EmbeddedImage Name=\"DocuImage1\"><MIMEType>image/jpeg</MIMEType><ImageData>" + CodeValue + "</ImageData></EmbeddedImage>";
                    if (dr["sPictureCode"].ToString() == BOlayout.sLayoutImage2)
                        Images.InnerXml = Images.InnerXml + "<EmbeddedImage Name=\"DocuImage2\"><MIMEType>image/jpeg</MIMEType><ImageData>" + CodeValue + "</ImageData></EmbeddedImage>";
                    if (dr["sPictureCode"].ToString() == BOlayout.sLayoutImage3)
                        Images.InnerXml = Images.InnerXml + "<EmbeddedImage Name=\"DocuImage3\"><MIMEType>image/jpeg</MIMEType><ImageData>" + CodeValue + "</ImageData></EmbeddedImage>";
                    if (dr["sPictureCode"].ToString() == BOlayout.sLayoutImage4)
                        Images.InnerXml = Images.InnerXml + "<EmbeddedImage Name=\"DocuImage4\"><MIMEType>image/jpeg</MIMEType><ImageData>" + CodeValue + "</ImageData></EmbeddedImage>";
                }
            }
            // Second pass: only sources reading "External" are changed; the sibling Value is
            // rewritten to point at the new embedded image name.
            var xmlNodeList = xml.GetElementsByTagName("Source");
            int inc = 1;
            foreach (XmlNode xmlNode in xmlNodeList)
            {
                if (xmlNode.InnerText == "External")
                {
                    CodeValue = "";
                    xmlNode.InnerText = "Embedded";
                    XmlNode xmlNodeValue = xmlNode.ParentNode;
                    string sValue = xmlNodeValue["Value"].InnerText;
                    // The fallback name counts only the external sources converted so far,
                    // starting at EmbeddedImage1.
                    string sImageName = "EmbeddedImage" + inc;
                    // DocuImage references append nothing here and rely on the first pass having
                    // added DocuImage1 to DocuImage4; the digits are tested in the order 1, 2, 3,
                    // 4 anywhere in the value, and the first match wins.
                    if (sValue.IndexOf("Code.DocuImage") != -1)
                    {
                        if (sValue.IndexOf("1") != -1)
                            sImageName = "DocuImage1";
                        else if (sValue.IndexOf("2") != -1)
                            sImageName = "DocuImage2";
                        else if (sValue.IndexOf("3") != -1)
                            sImageName = "DocuImage3";
                        else if (sValue.IndexOf("4") != -1)
                            sImageName = "DocuImage4";
                    }
                    else if (sValue.IndexOf("Code.Image") != -1)
                    {
                        // The picture code is the text between the first two double quotes, e.g.
                        // =Code.Image("LOGO") gives LOGO; the lookup assumes at least one row
                        // comes back.
                        int pos1 = sValue.IndexOf("\"");
                        int pos2 = sValue.IndexOf("\"", pos1 + 1);
                        string sCode = sValue.Substring(pos1 + 1, pos2 - pos1 - 1);
                        string strSql = "SELECT * FROM jalrabexCompanyPicture WHERE sCompanyCode = '" + EscapeSqlLiteral(CurrentAccess.sCompanyCode) + "' AND sPictureCode = '" + EscapeSqlLiteral(sCode) + "'";
                        DataTable dt = JALRABEXUtility.getDataTable(strSql, false);
                        MemoryStream memoryStream = new MemoryStream((byte[])dt.Rows[0]["imgPicture"]);
                        CodeValue = Convert.ToBase64String(memoryStream.ToArray());
                        Images.InnerXml = Images.InnerXml + "<EmbeddedImage Name=\"" + sImageName + "\"><MIMEType>image/jpeg</MIMEType><ImageData>" + CodeValue + "</ImageData></EmbeddedImage>";
                    }
                    else
                    {
                        sValue = sValue.Replace("\"", "");
                        sValue = sValue.Replace("=file://", "");
                        Image image = Image.FromFile(sValue);
                        MemoryStream memoryStream = new MemoryStream();
                        image.Save(memoryStream, ImageFormat.Png);
                        CodeValue = Convert.ToBase64String(memoryStream.ToArray());
                        Images.InnerXml = Images.InnerXml + "<EmbeddedImage Name=\"" + sImageName + "\"><MIMEType>image/jpeg</MIMEType><ImageData>" + CodeValue + "</ImageData></EmbeddedImage>";
                    }
                    // From here on the image item refers to the embedded entry by name and no
                    // longer to the external source.
                    xmlNodeValue["Value"].InnerText = sImageName;
                    inc += 1;
                }
            }
        }

        /// <summary>
        /// Does nothing for a null or empty path; otherwise the file is loaded, passed through
        /// DragAndDropChangeLineHeight with the page count, and written back under the same path.
        /// </summary>
        public static void ReplaceBodyLine(string aReportPath, int aTotalPage)
        {
            if (!string.IsNullOrEmpty(aReportPath))
            {
                XmlDocument xmlReport = new XmlDocument();
                xmlReport.Load(aReportPath);
                xmlReport.InnerXml = DragAndDropChangeLineHeight(xmlReport, aTotalPage);
                JALRABEXUtility.DeleteFile(aReportPath);
                xmlReport.Save(aReportPath);
            }
        }
      

        /// <summary>
        /// Returns the full report XML as a string; empty header or footer meta strings leave that
        /// section out.
        /// </summary>
        public static string CreateDragAndDropReportRDLC(string sMetaBody, string sMetaHeader, string sMetaFooter, string sLayoutType, DataTable aResultDataFeild)
        {
            XmlDocument headerRDL = null, footerRDL = null;
            // The body is always built from the fixed template code, whatever the header and
            // footer hold.
            XmlDocument bodyRDL = createDragAndDropRDLCReportBodyTemplate("MDOCUMENT_1R_0S", sMetaBody, sLayoutType, aResultDataFeild);
            XmlNode xEmbeddedImages = bodyRDL.GetElementsByTagName("EmbeddedImages")[0];
            if (sMetaHeader != "")
            {
                // Wraps the meta in PageHeader and removes the "cm" unit in front of a closing
                // quote, e.g. Top="1.5cm" becomes Top="1.5".
                var replaceHeaderTemplate = replaceTemplate("<PageHeader>" + sMetaHeader.Replace("cm\"", "\"").Replace("cm'", "'") + "</PageHeader>");
                // Header images go into the body's EmbeddedImages, because the joined report has
                // one image collection.
                xEmbeddedImages.InnerXml += ConvertDragAndDropMetaToEmbeddedImage(replaceHeaderTemplate, "H", false);
                headerRDL = ConvertDragDropMetaToRDLCXml(replaceHeaderTemplate, "H");
            }
            if (sMetaFooter != "")
            {
                var replaceFooterTemplate = replaceTemplate("<PageFooter>" + sMetaFooter.Replace("cm\"", "\"").Replace("cm'", "'") + "</PageFooter>");
                xEmbeddedImages.InnerXml += ConvertDragAndDropMetaToEmbeddedImage(replaceFooterTemplate, "F", false);
                footerRDL = ConvertDragDropMetaToRDLCXml(replaceFooterTemplate, "F");
            }
            XmlDocument xMetaBody = new XmlDocument();
            xMetaBody.LoadXml(sMetaBody);
            // When the body meta's root element has no children, the footer content becomes the
            // body, so the content appears once and not as a repeating footer.
            if (xMetaBody.ChildNodes[0].ChildNodes.Count == 0)
            {
                string repCoding = CreateReportCoding(bodyRDL, headerRDL, footerRDL);
                XmlDocument reportRDL = new XmlDocument();
                reportRDL.LoadXml(repCoding);
                XmlElement xFooter = (XmlElement)reportRDL.GetElementsByTagName("PageFooter")[0];
                XmlElement xBody = (XmlElement)reportRDL.GetElementsByTagName("Body")[0];
                // Clears the body's existing children and attributes before the footer parts are
                // moved in.
                xBody.RemoveAll();
                if (xFooter["Height"] != null)
                {
                    // The body takes the footer height less 0.1, e.g. "2.5cm" becomes 2.4cm.
                    xFooter["Height"].InnerText = Convert.ToString(JALRABEXConvert.ToDecimal(xFooter["Height"].InnerText.Replace("cm", "")) - 0.1M) + "cm";                  
                    // The clone lets the footer keep its own Height element, which is then set to
                    // 0mm.
                    xBody.AppendChild(xFooter["Height"].Clone()); 
                    xFooter["Height"].InnerText = "0mm"; 
                }
                if (xFooter["ReportItems"] != null)
                {                 
                    // Appending moves the ReportItems node out of the footer into the body.
                    xBody.AppendChild(xFooter["ReportItems"]); 
                }              
                return reportRDL.InnerXml.ToString();
            }
            return CreateReportCoding(bodyRDL, headerRDL, footerRDL);
        }
        /// <summary>
        /// Returns the outer XML of the first child of the first BodyTemplate whose Code attribute
        /// matches, or an empty string when none matches.
        /// </summary>
        public static string createMetaFromXmlPredefineBody(string aBodyCode)
        {
            XmlDocument xDocument = new XmlDocument();
            XmlReaderSettings settings = new XmlReaderSettings();
            // Ignoring comments keeps ChildNodes[0] from being a comment node.
            settings.IgnoreComments = true; 
            XmlReader reader = XmlReader.Create(CurrentAccess.sBinPath + "\\XML\\PredefineBody.xml", settings);
            xDocument.Load(reader);
            XmlNodeList xList = xDocument.SelectNodes("/Values/BodyTemplate[@Code='" + aBodyCode + "']");
            if (xList.Count > 0)
                return xList[0].ChildNodes[0].OuterXml;
            return String.Empty;
        }
    }
}
