/*
 * Builds the document editor's side tree of drawing tools and stored templates, and loads a saved
 * layout's page settings, header and footer into the design panels. ShowTree clears trvFields and
 * adds a fixed Tools branch. It then runs one XMLTemplate query per template category and adds a
 * branch only when that query returns rows; the categories differ when sType is "SOA".
 * ShowHeaderAndFooter fills a PaperSize from BOlayout, stores it in pnlPaper.Tag, and alternates
 * RefreshLayout and LoadControl calls. The header height is computed again after LoadControl
 * reports extra height through the shared toaddedHeight.
 */
using JALRABEX.BusinessLayer;
using JALRABEX.Utility;
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.Xml;

namespace JALRABEX.WinApp.frmUI
{
    public partial class frmDocuEditorNew : ccForm
    {
        public void ShowTree()
        {
            trvFields.ImageList = imgList;
            trvFields.ImageIndex = 100;
            // Clearing first lets ShowTree be called again without duplicating branches.
            trvFields.Nodes.Clear();

            TreeNode root = new TreeNode("Tools");
            root.Name = "trTools";
            root.ImageKey = "RightArrow.jpg";

            TreeNode trFields = new TreeNode("TextBox");
            trFields.ImageKey = "Text.png";
            trFields.SelectedImageKey = "Text.png";

            TreeNode trImages = new TreeNode("Image");
            trImages.ImageKey = "Image.png";
            trImages.SelectedImageKey = "Image.png";

            TreeNode trHLines = new TreeNode("HorizontalLine");
            trHLines.ImageKey = "HorizontalLine.jpg";
            trHLines.SelectedImageKey = "HorizontalLine.jpg";

            TreeNode trVLines = new TreeNode("VerticalLine");
            trVLines.ImageKey = "VerticalLine.jpg";
            trVLines.SelectedImageKey = "VerticalLine.jpg";

            // Children appear in the order they are added.
            root.Nodes.Add(trFields);
            root.Nodes.Add(trImages);
            root.Nodes.Add(trHLines);
            root.Nodes.Add(trVLines);

            trvFields.Nodes.Add(root);

            // SOA layouts list three categories by code prefix (T.S1.H, T.S2.H, T.S.F); other
            // layouts list header, footer and everything else. In SQL LIKE, '_' matches exactly
            // one character, so 'T.H_%' matches "T.H1" but not "T.H" alone.
            if (sType == "SOA")
            {
                TreeNode rootSOAHeaderTemplates = new TreeNode("Header1 Templates");
                rootSOAHeaderTemplates.Name = "trSOAHeader1Templates";
                rootSOAHeaderTemplates.ImageKey = "RightArrow.jpg";

                XMLTemplate boconfig = new XMLTemplate(CurrentAccess.cnPublic);
                boconfig.WhereFilter = XMLTemplate.WhereFilters.VALNOLIAWhereCustom;
                // The custom filter carries its own ORDER BY. Rows arrive sorted by sTemplateName,
                // so child nodes are alphabetical. SYSTEM templates and rows with a null
                // sTemplateType are excluded.
                boconfig.VALNOLIAWhereCustom = " WHERE sTemplateType <> 'SYSTEM' AND sTemplateType IS NOT NULL AND (sTemplateCode LIKE 'T.S1.H_%') ORDER BY sTemplateName ";
                boconfig.Open(false);

                while (boconfig.Read())
                {
                    // The node key is the template code, so a node can be found by code. The text
                    // joins name and code, so name "A" with code "T.S1.H1" shows as "A - T.S1.H1".
                    rootSOAHeaderTemplates.Nodes.Add(boconfig.sTemplateCode, boconfig.sTemplateName + " - " + boconfig.sTemplateCode, "Template.png", "Template.png");
                }

                TreeNode rootSOAHeader2Templates = new TreeNode("Header2 Templates");
                rootSOAHeader2Templates.Name = "trSOAHeader2Templates";
                rootSOAHeader2Templates.ImageKey = "RightArrow.jpg";

                XMLTemplate boconfigHeader2 = new XMLTemplate(CurrentAccess.cnPublic);
                boconfigHeader2.WhereFilter = XMLTemplate.WhereFilters.VALNOLIAWhereCustom;
                boconfigHeader2.VALNOLIAWhereCustom = " WHERE sTemplateType <> 'SYSTEM' AND sTemplateType IS NOT NULL AND (sTemplateCode LIKE 'T.S2.H_%') ORDER BY sTemplateName ";
                boconfigHeader2.Open(false);

                while (boconfigHeader2.Read())
                {
                    rootSOAHeader2Templates.Nodes.Add(boconfigHeader2.sTemplateCode, boconfigHeader2.sTemplateName + " - " + boconfigHeader2.sTemplateCode, "Template.png", "Template.png");
                }

                TreeNode rootSOAFooterTemplates = new TreeNode("Footer Templates");
                rootSOAFooterTemplates.Name = "trSOAFooterTemplates";
                rootSOAFooterTemplates.ImageKey = "RightArrow.jpg";

                XMLTemplate boconfigFooter = new XMLTemplate(CurrentAccess.cnPublic);
                boconfigFooter.WhereFilter = XMLTemplate.WhereFilters.VALNOLIAWhereCustom;
                boconfigFooter.VALNOLIAWhereCustom = " WHERE sTemplateType <> 'SYSTEM' AND sTemplateType IS NOT NULL AND (sTemplateCode LIKE 'T.S.F_%') ORDER BY sTemplateName ";
                boconfigFooter.Open(false);

                while (boconfigFooter.Read())
                {
                    rootSOAFooterTemplates.Nodes.Add(boconfigFooter.sTemplateCode, boconfigFooter.sTemplateName + " - " + boconfigFooter.sTemplateCode, "Template.png", "Template.png");
                }

                // Empty categories are left out. The others follow Tools in this fixed order.
                if (rootSOAHeaderTemplates.Nodes.Count > 0) trvFields.Nodes.Add(rootSOAHeaderTemplates);
                if (rootSOAHeader2Templates.Nodes.Count > 0) trvFields.Nodes.Add(rootSOAHeader2Templates);
                if (rootSOAFooterTemplates.Nodes.Count > 0) trvFields.Nodes.Add(rootSOAFooterTemplates);
            }
            else
            {
                TreeNode rootHeaderTemplates = new TreeNode("Header Templates");
                rootHeaderTemplates.Name = "trHeaderTemplates";
                rootHeaderTemplates.ImageKey = "RightArrow.jpg";

                XMLTemplate boconfig = new XMLTemplate(CurrentAccess.cnPublic);
                boconfig.WhereFilter = XMLTemplate.WhereFilters.VALNOLIAWhereCustom;
                boconfig.VALNOLIAWhereCustom = " WHERE sTemplateType <> 'SYSTEM' AND sTemplateType IS NOT NULL AND (sTemplateCode LIKE 'T.H_%') ORDER BY sTemplateName ";
                boconfig.Open(false);

                while (boconfig.Read())
                {
                    rootHeaderTemplates.Nodes.Add(boconfig.sTemplateCode, boconfig.sTemplateName + " - " + boconfig.sTemplateCode, "Template.png", "Template.png");
                }

                TreeNode rootFooterTemplates = new TreeNode("Footer Templates");
                rootFooterTemplates.Name = "trFooterTemplates";
                rootFooterTemplates.ImageKey = "RightArrow.jpg";

                XMLTemplate boconfigFooter = new XMLTemplate(CurrentAccess.cnPublic);
                boconfigFooter.WhereFilter = XMLTemplate.WhereFilters.VALNOLIAWhereCustom;
                boconfigFooter.VALNOLIAWhereCustom = " WHERE sTemplateType <> 'SYSTEM' AND sTemplateType IS NOT NULL AND (sTemplateCode LIKE 'T.F_%') ORDER BY sTemplateName ";
                boconfigFooter.Open(false);

                while (boconfigFooter.Read())
                {
                    rootFooterTemplates.Nodes.Add(boconfigFooter.sTemplateCode, boconfigFooter.sTemplateName + " - " + boconfigFooter.sTemplateCode, "Template.png", "Template.png");
                }

                TreeNode rootTemplates = new TreeNode("Templates");
                rootTemplates.Name = "trTemplates";
                rootTemplates.ImageKey = "RightArrow.jpg";

                XMLTemplate boconfigTemplates = new XMLTemplate(CurrentAccess.cnPublic);
                boconfigTemplates.WhereFilter = XMLTemplate.WhereFilters.VALNOLIAWhereCustom;
                // Everything that fails both header and footer prefixes lands here. Because
                // "T.S1.H1" does not match 'T.H_%', SOA-prefixed templates appear under Templates
                // in non-SOA mode.
                boconfigTemplates.VALNOLIAWhereCustom = " WHERE sTemplateType <> 'SYSTEM' AND sTemplateType IS NOT NULL AND (sTemplateCode NOT LIKE 'T.H_%' AND sTemplateCode NOT LIKE 'T.F_%') ORDER BY sTemplateName ";
                boconfigTemplates.Open(false);

                while (boconfigTemplates.Read())
                {
                    rootTemplates.Nodes.Add(boconfigTemplates.sTemplateCode, boconfigTemplates.sTemplateName + " - " + boconfigTemplates.sTemplateCode, "Template.png", "Template.png");
                }

                if (rootHeaderTemplates.Nodes.Count > 0) trvFields.Nodes.Add(rootHeaderTemplates);
                if (rootFooterTemplates.Nodes.Count > 0) trvFields.Nodes.Add(rootFooterTemplates);
                if (rootTemplates.Nodes.Count > 0) trvFields.Nodes.Add(rootTemplates);
            }

            // Only Tools is expanded. The template branches start collapsed.
            trvFields.Nodes["trTools"].Expand();
        }

        /// <summary>
        /// BOlayout must already hold the layout. LoadXml throws if sLayoutDocument is not
        /// well-formed XML, and btnProperties.Tag must be non-null because ToString is called on
        /// it.
        /// </summary>
        private void ShowHeaderAndFooter()
        {
            PaperSize ps = mPaperSize;

            // The four layout images are copied onto the page settings unchanged.
            ps.DocumentImage1 = BOlayout.sLayoutImage1;
            ps.DocumentImage2 = BOlayout.sLayoutImage2;
            ps.DocumentImage3 = BOlayout.sLayoutImage3;
            ps.DocumentImage4 = BOlayout.sLayoutImage4;

            // Each call puts a new AgeingFormatClass, built with fixed arguments, into the SOA
            // footer panel's Tag.
            AgeingFormatClass sof = new AgeingFormatClass("Year", 1, "1", true);
            splSOAFooter.Panel1.Tag = sof;

            // Passed by ref to both LoadControl calls and never reset between them, so the footer
            // call starts from whatever the header call added.
            decimal toaddedHeight = 0;

            XmlDocument xmlHeaderDoc2 = new XmlDocument();

            xmlHeaderDoc2.LoadXml(BOlayout.sLayoutDocument);

            // Only the direct children of the first Page element are read.
            XmlNodeList NODE = xmlHeaderDoc2.GetElementsByTagName("Page");

            if (NODE.Count > 0)
            {
                foreach (XmlNode Node in NODE[0].ChildNodes)
                {
                    // Margins are stored as GetMargin wrote them, in centimetres with a "cm" suffix, and
                    // read back in the editor's millimetres, so "1cm" becomes 10.00. Convert.ToDecimal follows the current
                    // culture and throws on non-numeric text. A margin element that is absent
                    // leaves the existing value on ps.
                    if (Node.Name == "LeftMargin") ps.Left = Math.Round(mUnit.UnitConvertTo(Convert.ToDecimal(Node.InnerText.Replace("cm", "")), UnitTypes.Cm, UnitTypes.Mm).Value, 2);
                    else if (Node.Name == "RightMargin") ps.Right = Math.Round(mUnit.UnitConvertTo(Convert.ToDecimal(Node.InnerText.Replace("cm", "")), UnitTypes.Cm, UnitTypes.Mm).Value, 2);
                    else if (Node.Name == "TopMargin") ps.Top = Math.Round(mUnit.UnitConvertTo(Convert.ToDecimal(Node.InnerText.Replace("cm", "")), UnitTypes.Cm, UnitTypes.Mm).Value, 2);
                    else if (Node.Name == "BottomMargin") ps.Bottom = Math.Round(mUnit.UnitConvertTo(Convert.ToDecimal(Node.InnerText.Replace("cm", "")), UnitTypes.Cm, UnitTypes.Mm).Value, 2);
                }
            }

            // The meta header and footer are fragments, so they are wrapped in PageHeader or
            // PageFooter tags before their attributes are read. Values are in centimetres and
            // become millimetres rounded to two places: "1.5" gives 15.00.
            ps.HeaderAdjHeight = Math.Round(mUnit.UnitConvertTo(JALRABEXConvert.ToDecimal(getDocuCmAttribute("<PageHeader>" + BOlayout.sLayoutMetaHeader + "</PageHeader>", "HeightAdj")), UnitTypes.Cm, UnitTypes.Mm).Value, 2);
            ps.FooterHeight = Math.Round(mUnit.UnitConvertTo(JALRABEXConvert.ToDecimal(getDocuCmAttribute("<PageFooter>" + BOlayout.sLayoutMetaFooter + "</PageFooter>", "Height")), UnitTypes.Cm, UnitTypes.Mm).Value, 2);
            ps.FooterAdjHeight = Math.Round(mUnit.UnitConvertTo(JALRABEXConvert.ToDecimal(getDocuCmAttribute("<PageFooter>" + BOlayout.sLayoutMetaFooter + "</PageFooter>", "HeightAdj")), UnitTypes.Cm, UnitTypes.Mm).Value, 2);
            // The paper name defaults to the XML held in btnProperties.Tag, with line breaks
            // removed before parsing.
            ps.Paper = getPaperSizeFromXML(btnProperties.Tag.ToString().Replace(Environment.NewLine, ""));
            // The header's Paper attribute overrides the size taken from btnProperties.Tag unless
            // it reads "0". PaperHeight and PaperWidth are used as stored (millimetres), without the
            // cm-to-mm conversion applied to the other values.
            if (getDocuCmAttribute("<PageHeader>" + BOlayout.sLayoutMetaHeader + "</PageHeader>", "Paper") != "0")
            {
                // The same attribute is parsed four times in this block. Each call rebuilds the
                // wrapped header string.
                ps.Paper = getDocuCmAttribute("<PageHeader>" + BOlayout.sLayoutMetaHeader + "</PageHeader>", "Paper");
                ps.Height = JALRABEXConvert.ToDecimal(getDocuCmAttribute("<PageHeader>" + BOlayout.sLayoutMetaHeader + "</PageHeader>", "PaperHeight"));
                ps.Width = JALRABEXConvert.ToDecimal(getDocuCmAttribute("<PageHeader>" + BOlayout.sLayoutMetaHeader + "</PageHeader>", "PaperWidth"));
            }
            // This first value uses the full header height so the initial RefreshLayout sizes the
            // page before any header controls exist. It is replaced once LoadControl has run.
            ps.HeaderHeight = Math.Round(mUnit.UnitConvertTo(JALRABEXConvert.ToDecimal(getDocuCmAttribute("<PageHeader>" + BOlayout.sLayoutMetaHeader + "</PageHeader>", "Height")), UnitTypes.Cm, UnitTypes.Mm).Value, 2);

            // Both SOA heights are fixed at 20 regardless of the stored layout.
            ps.SOAHeaderHeight = 20;
            ps.SOAFooterHeight = 20;

            ps.CheckedType = sType;

            // The panel's Tag carries the page settings that RefreshLayout reads, so the Tag must
            // be set before each refresh.
            pnlPaper.Tag = ps;


            RefreshLayout("pnlPaper");

            // replaceTemplate returns an XmlDocument. Its InnerXml is what LoadControl parses into
            // controls on pnlHeader.
            XmlDocument xmlHeaderDoc = JALRABEXReportTemplateWriter.replaceTemplate("<PageHeader>" + BOlayout.sLayoutMetaHeader + "</PageHeader>");

            LoadControl(xmlHeaderDoc.InnerXml, pnlHeader, ref toaddedHeight, 0, false);

            // Recomputed only after LoadControl has added to toaddedHeight, so the header height
            // shrinks by that amount. The subtraction happens in cm, before conversion: a Height
            // of 5 with 1.19 added gives 3.81 cm, which becomes 38.1 mm.
            ps.HeaderHeight = Math.Round(mUnit.UnitConvertTo(JALRABEXConvert.ToDecimal(getDocuCmAttribute("<PageHeader>" + BOlayout.sLayoutMetaHeader + "</PageHeader>", "Height"))-toaddedHeight, UnitTypes.Cm, UnitTypes.Mm).Value, 2);

            // The Tag is assigned again after the header height is recomputed, then the layout is
            // refreshed with the reduced value.
            pnlPaper.Tag = ps;

            RefreshLayout("pnlPaper");
            // The property grid edits the same PaperSize object held in the panel's Tag.
            propGrid.SelectedObject = pnlPaper.Tag;

            XmlDocument xmlFooterDoc = JALRABEXReportTemplateWriter.replaceTemplate("<PageFooter>" + BOlayout.sLayoutMetaFooter + "</PageFooter>");

            // Any height the footer adds to toaddedHeight is not applied to a page setting in this
            // method.
            LoadControl(xmlFooterDoc.InnerXml, pnlFooter, ref toaddedHeight, 0, false);

            // The flag is set when header, header adjustment, footer and footer adjustment
            // together fall strictly between Height − 3 and Height + 1. With Height 297, a total
            // of 295 sets it but 294 does not. The method only ever sets IsNoBody to true.
            if (ps.HeaderHeight + ps.HeaderAdjHeight + ps.FooterHeight + ps.FooterAdjHeight > (ps.Height - 3) && ps.HeaderHeight + ps.HeaderAdjHeight + ps.FooterHeight + ps.FooterAdjHeight < (ps.Height + 1))
                ps.IsNoBody = true;
        }
    }
}
