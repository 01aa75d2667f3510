/*
 * Lays the chart of accounts out as report rows arranged by an optional stored multi-layer XML
 * tree, and adds small helpers for page metadata, job lists and tax percentages. The layout
 * builders query the charts, load the stored tree wrapped in an XML root and look up each chart's
 * Chart element. For a chart found in the tree they climb its ancestors to build a sortable path
 * of sibling indexes. Each row starts with zero amounts and the table is sorted by that path. The
 * replaceChartWithMLChart methods then add amounts from another table into the rows by chart code.
 * All of them read CurrentAccess for the company code, cached buffers and the public connection.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.Net.Mail;
using System.Net.Sockets;
using System.Text.RegularExpressions;
using System.Xml;
using System.Security.Cryptography.X509Certificates;
using System.Management;
using JALRABEX.BusinessLayer;

namespace JALRABEX.Utility
{
    public partial class JALRABEXUtility
    {
        #region "Generic Methods"
        /// <summary>
        /// Doubles each single quote so any value can sit inside a quoted literal. Both the SQL
        /// text and the DataTable.Select filters built in this class read two single quotes as one.
        /// A null value becomes an empty string through Convert.ToString.
        /// </summary>
        private static string toSqlLiteral(object value)
        {
            return Convert.ToString(value).Replace("'", "''");
        }

        public static string getPaperSize(string sMeta)
        {
            // The metadata is parsed outside the try, so text that is not well-formed XML throws
            // to the caller instead of falling back to A4.
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.LoadXml(sMeta);

            try
            {
                // Only the first Page element in document order is read. When there is none the
                // indexer yields null and the attribute loop throws, which the catch turns into
                // A4.
                XmlNode node = xmlDoc.GetElementsByTagName("Page")[0];
                foreach (XmlAttribute att in node.Attributes)
                {
                    if (att.Name == "PaperSize") return att.Value;
                }
                // A Page element without a PaperSize attribute also gives the A4 default.
                return "A4";
            }
            catch
            {
                return "A4";
            }
            
        }

        public static string removePageNode(string sMeta)
        {
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.LoadXml(sMeta);
            // RemoveChild is called on the document's first child node, so the first Page element
            // must be a direct child of that node or the call throws.
            xmlDoc.ChildNodes[0].RemoveChild(xmlDoc.GetElementsByTagName("Page")[0]);
            // Returns the inner XML of the outer element, so the outer element's own tags are left
            // out of the result.
            return xmlDoc.ChildNodes[0].InnerXml;
        }

        /// <summary>
        /// Appends three name=value entries to sList holding the codes, descriptions and locations
        /// of the jobs in lstJob, each value a comma-separated list in lstJob order. For example,
        /// jobs J1 and J2 give "sDocuJob=J1, J2".
        /// </summary>
        public static void getJobList(List<string> sList, List<string> lstJob)
        {
            string sTempCodes = "";
            string sTempDescs = "";
            string sTempLocas = "";

            // An empty job list still adds all three keys, with empty values, so callers always
            // receive the same three entries.
            if (lstJob.Count == 0)
            {
                sList.Add("sDocuJob=");
                sList.Add("sDocuJobDescription=");
                sList.Add("sDocuJobLocation=");
                return;
            }

            // The cached job table is searched first. Rows.Find looks rows up by the table's
            // primary key, so that buffer must be keyed on the job code.
            DataTable dt = CurrentAccess.buffer.bfJob.Data;
            foreach (string sJob in lstJob)
            {
                try
                {
                    DataRow row = dt.Rows.Find(sJob);
                    if (row == null)
                    {
                        // On a cache miss the job is read from the database, and only the first
                        // returned row is used.
                        string s = "SELECT * FROM jalrabexJob WHERE sJobCode = '" + toSqlLiteral(sJob) + "'";
                        DataTable dtJ = getDataTable(s, false);
                        if (dtJ.Rows.Count > 0) row = dtJ.Rows[0];
                    }

                    // A job missing from both the cache and the database leaves row null, so
                    // indexing it throws and the catch below skips it. That job then adds nothing
                    // to any of the three lists. The separator is added only after the first
                    // value, so no list starts with a comma.
                    if (sTempCodes == "") sTempCodes += row["sJobCode"]; else sTempCodes += ", " + row["sJobCode"];
                    if (sTempDescs == "") sTempDescs += row["sJobDescription"]; else sTempDescs += ", " + row["sJobDescription"];
                    if (sTempLocas == "") sTempLocas += row["sJobLocation"]; else sTempLocas += ", " + row["sJobLocation"];
                }
                catch
                {
                    // do nothing
                }
            }

            sList.Add("sDocuJob=" + sTempCodes);
            sList.Add("sDocuJobDescription=" + sTempDescs);
            sList.Add("sDocuJobLocation=" + sTempLocas);
        }

        /// <summary>
        /// Returns the highest nTaxPercent among cached tax rows whose sActualCode is in lstTax,
        /// formatted with up to two decimals: 12.50 becomes "12.5" and 7 becomes "7". An empty list
        /// gives an empty string. Codes with no matching row give "0", because Tax starts at zero.
        /// </summary>
        public static string getTaxPercent(List<string> lstTax)
        {
            if (lstTax.Count == 0) return "";

            decimal Tax;
            Tax = 0;
            string sTempCodes = "";

            // Builds the quoted, comma-separated list for the IN filter; for example, codes A and
            // O'B give 'A', 'O''B'.
            foreach (string sTax in lstTax)
            {
                if (sTempCodes == "")
                    sTempCodes = "'" + toSqlLiteral(sTax) + "'";
                else
                    sTempCodes = sTempCodes + ", '" + toSqlLiteral(sTax) + "'";
            }

            DataTable dt = CurrentAccess.buffer.bfTax.Data;
            // Select evaluates the IN expression against the cached rows only; no database query
            // is made here.
            DataRow[] rows = dt.Select("sActualCode IN (" + sTempCodes + ")");

            foreach (DataRow row in rows)
            {
                decimal P = JALRABEXConvert.ToDecimal(row["nTaxPercent"]);
                // Since Tax starts at zero, negative percentages never replace it.
                if (P > Tax) Tax = P;
            }

            return Tax.ToString("0.##");
        }
        #endregion

        #region "MultiLayer Chart"
        /// <summary>
        /// Reads the stored XML for one multi-layer chart code through the record set opened on the
        /// public connection. An unknown code gives an empty string, which getMLChartDT treats as
        /// having no layering.
        /// </summary>
        private static string getMLChartXml(string sCode)
        {
            MLChart o = new MLChart(CurrentAccess.cnPublic);
            o.sMLChartCode = sCode;
            o.WhereFilter = MLChartDC.WhereFilters.sMLChartCode;
            o.Open(false);
            if (o.Read()) {
                return o.sMLChartXml;
            }
            else {
                return "";
            }
        }

        /// <summary>
        /// Returns the first Chart element whose Code attribute equals sChart. A null list or no
        /// match gives null, which sends the caller down the flat, non-layered branch.
        /// </summary>
        private static XmlNode getMLChartNode(XmlNodeList lstNodes, string sChart)
        {
            if (lstNodes != null)
            {
                foreach (XmlNode node in lstNodes)
                {
                    if (node.Attributes["Code"].Value == sChart) return node;
                }
            }
            return null;
        }

        /// <summary>
        /// Picks the category a layered chart's rows are filed under. The Category attribute of the
        /// chart node's immediate parent is used when it is set and appears in the list for sType.
        /// Otherwise the chart's own category is kept.
        /// </summary>
        private static string getMLCategory(XmlNode node, string sCategory, string sType)
        {
            string sMLCategory = sCategory;

            // Get MLChart Group Name
            try
            {
                // When the parent has no Category attribute, reading it throws and the catch keeps
                // the chart's own category. This holds for a Chart directly under the XML root.
                if (node.ParentNode.Attributes["Category"].Value != "") sMLCategory = node.ParentNode.Attributes["Category"].Value;
            }
            catch
            {
                sMLCategory = sCategory;
            }

            // if group is not sCategory , check if it is allowed,if not allowed use sCategory isstead
            if (sMLCategory != sCategory)
            {
                string sValidList = "";

                if (sType == "BS") sValidList = "'11', '10', '12', '13', '90', '21', '20', '22', '91', '60', '61'";
                else if (sType == "PL") sValidList = "'30', '31', '40', '41', '50', '51'";

                // Membership is a substring search in the quoted list text; for example, "21" is
                // found in the BS list. A differing category can only come from a non-empty
                // attribute, and for types other than BS and PL the list stays empty. So such a
                // category falls back to sCategory.
                if (sValidList.IndexOf(sMLCategory) == -1) sMLCategory = sCategory;
                else sMLCategory = node.ParentNode.Attributes["Category"].Value;
            }

            return sMLCategory;
        }

        /// <summary>
        /// Computes the sort path of a chart node and its depth. Each ancestor contributes "|" +
        /// its three-digit sibling index + its Code, and the chart node contributes its index +
        /// sDescription instead. Example: chart "Cash" is the third child of group A, and A is the
        /// first child of the root. That gives sGroup "|000A|002Cash" and iGroup 2.
        /// </summary>
        private static void getMLNodeLocation(XmlNode MLnode, string sDescription, out string sGroup, out int iGroup)
        {
            sGroup = "";
            iGroup = 1;

            XmlNode node = MLnode;
            sGroup = "|" + getMLNodeLocationString(node) + sDescription;
            iGroup = 1;

            // The climb stops at the XML root the callers wrap around the stored text. Every
            // ancestor below that root must therefore carry a Code attribute.
            while (node.ParentNode.Name != "XML")
            {
                node = node.ParentNode;
                sGroup = "|" + getMLNodeLocationString(node) + node.Attributes["Code"].Value + sGroup;
                iGroup++;
            }
        }

        /// <summary>
        /// Counts the siblings that precede the node and zero-pads the count to three digits, so
        /// the fourth child gives "003". The padding makes string order of the paths follow
        /// document order for up to a thousand siblings.
        /// </summary>
        private static string getMLNodeLocationString(XmlNode xmlNode)
        {
            int iPos = 0;
            XmlNode prevNode = xmlNode;

            while (prevNode.PreviousSibling != null)
            {
                prevNode = prevNode.PreviousSibling;
                iPos++;
            }
            
            return iPos.ToString("000");
        }

        /// <summary>
        /// Builds the zero-amount layout: a chart not in the tree gets one level-1 row. A chart in
        /// the tree gets rows for itself and each ancestor whose level is within iLevel. With
        /// showTCurrency set, either kind can also get per-currency rows. Amounts are later added
        /// by replaceChartWithMLChart. Sorting by sGroupName places each path right after its
        /// parent path.
        /// </summary>
        public static DataTable getMLChartDT(string sCode, int iLevel, string sType, int iDisplay, bool showTCurrency)
        {
            DataTable dt = createDataTable(new string[] { 
                "sChartCode", "sOldCategory", "sCategory", "iGroup", "sGroupName", "sDescription", 
                "nAmt|Double", "nAmt2|Double", "nTAmt|Double", "nTAmt2|Double", "sCurrency", "sTCurrency" 
            });

            // Build SQL
            string s = "SELECT sCategoryCode, c1.sChartCode, sChartDescription + CASE WHEN sDescription IS NULL THEN '' ELSE ' ' + sDescription END AS sChartDescription, LEFT(ISNULL(sChartGrpCode, '0'), 1) AS sGroup";
            // Each chart appears once, with the current company's jalrabexCheque description
            // appended when one exists. sGroup is the first character of sChartGrpCode, or 0 when
            // that is null, and it decides the currency rows below.
            s = s + Environment.NewLine + "FROM jalrabexChart c1";
            s = s + Environment.NewLine + "LEFT OUTER JOIN jalrabexCheque c2 ON c1.sChartCode = c2.sChartCode AND sCompanyCode = '" + toSqlLiteral(CurrentAccess.sCompanyCode) + "'";
            // An sType other than BS or PL adds no WHERE clause, so every chart is listed.
            if (sType == "BS") s = s + Environment.NewLine + "WHERE sCategoryCode IN ('11', '10', '12', '13', '90', '21', '20', '22', '91', '60', '61')";
            else if (sType == "PL") s = s + Environment.NewLine + "WHERE sCategoryCode IN ('30', '31', '40', '41', '50', '51')";
            s = s + Environment.NewLine + "ORDER BY sCategoryCode, c1.sChartCode";
            DataTable dtChart = getDataTable(s, false);

            // Get Currency
            DataTable dtCurr = getDataTable("SELECT sCurrencyCode FROM jalrabexCurrency ORDER BY sCurrencyCode", false);

            // Get Chart
            string sXML = getMLChartXml(sCode);
            XmlNodeList lstChart = null;
            XmlDocument xmlDoc = new XmlDocument();
            if (sXML != "")
            {
                try
                {
                    // The stored text is wrapped in an XML root so that several top-level elements
                    // parse as one document, and that root's name is where the ancestor climbs
                    // stop. Text that cannot be parsed leaves the list null, so every chart is
                    // laid out flat.
                    xmlDoc.LoadXml("<XML>" + sXML + "</XML>");
                    lstChart = xmlDoc.GetElementsByTagName("Chart");
                }
                catch
                {
                    lstChart = null;
                }
            }

            foreach (DataRow row in dtChart.Rows)
            {
                string sCategory = row["sCategoryCode"].ToString();
                string sChart = row["sChartCode"].ToString();
                string sDescription = row["sChartDescription"].ToString();
                // iDisplay 1 appends the code in brackets, 2 puts the code and a dash in front,
                // and any other value shows the description alone.
                if (iDisplay == 1) sDescription = row["sChartDescription"].ToString() + " (" + row["sChartCode"].ToString() + ")";
                else if (iDisplay == 2) sDescription = row["sChartCode"].ToString() + " - " + row["sChartDescription"].ToString();

                string sChartFigureGroup = row["sGroup"].ToString();

                // Get MLChart Node
                XmlNode node = getMLChartNode(lstChart, sChart);

                if (node == null)    // not MLChart
                {
                    // A flat chart's path is just "|" plus its description, so it sorts among the
                    // other paths by that text.
                    addNewMLTableRow(dt, sChart, sCategory, sCategory, 1, "|" + sDescription, sDescription, "", "");
                    
                    // Group 0 gets no currency rows. For other groups each currency adds a level-2
                    // row with only sTCurrency set, followed by a level-3 row whose path ends in 2
                    // and has both currencies set. Group 2 adds only that second row, at level 2.
                    // replaceChartWithMLChart adds nAAmt into the first kind and nTAmt into the
                    // second.
                    if (showTCurrency && sChartFigureGroup != "0")
                    {
                        foreach (DataRow rCurr in dtCurr.Rows)
                        {
                            string sCurr = rCurr["sCurrencyCode"].ToString();
                            string g = "|" + sDescription + "|" + sCurr;
                            string d = sDescription + " (" + sCurr + ")";
                            if (sChartFigureGroup != "2")
                            {
                                addNewMLTableRow (dt, sChart, sCategory, sCategory, 2, g, "   " + d, "", sCurr);
                                addNewMLTableRow (dt, sChart, sCategory, sCategory, 3, g + "2", "      " + d, sCurr, sCurr);
                            }
                            else
                            {
                                addNewMLTableRow(dt, sChart, sCategory, sCategory, 2, g + "2", "      " + d, sCurr, sCurr);
                            }
                        }
                    }
                }
                else    // is MLChart
                {
                    string sDesc = "";
                    // The category comes from the chart node's immediate parent, subject to the
                    // sType list check.
                    string sMLCategory = getMLCategory(node, sCategory, sType);

                    string g = "|" + getMLNodeLocationString(node) + sDescription;
                    int iGroup = 1;

                    // get MLChart Description
                    getMLNodeLocation(node, sDescription, out g, out iGroup);

                    // iterate from current node up to parent node and get its description
                    XmlNode parentNode = node;

                    // Trace for "|000A|002Cash" at depth 2 with iLevel 2: the first pass adds the
                    // chart's level-2 row with that path. The second pass adds A's level-1 row
                    // with path "|000A", then the loop ends at the root. With iLevel 1 only A's
                    // row is added. A group shared by several charts gets one row per chart, all
                    // with the same path.
                    while (parentNode.Name != "XML")
                    {
                        if (iGroup <= iLevel)
                        {
                            string indent = "";
                            // Three spaces per level below the first, then a dash; level 3 gives
                            // six spaces followed by "-".
                            for (int i = 1; i < iGroup; i++) indent += "   ";
                            if (indent.Length > 0) indent += "-";

                            try
                            {
                                // A node without a Description attribute throws here, and the
                                // catch uses the chart description instead.
                                sDesc = indent + parentNode.Attributes["Description"].Value;
                            }
                            catch
                            {
                                sDesc = indent + sDescription;
                            }

                            addNewMLTableRow(dt, sChart, sMLCategory, sCategory, iGroup, g, sDesc, "", "");

                            // Currency rows are added only at the chart node itself, never at its
                            // ancestors. They follow the flat branch's scheme, with levels counted
                            // on from the chart's own depth.
                            if (showTCurrency && parentNode.Name == "Chart" && sChartFigureGroup != "0")
                            {
                                foreach (DataRow rCurr in dtCurr.Rows)
                                {
                                    string sCurr = rCurr["sCurrencyCode"].ToString();
                                    string g2 = g + "|" + sCurr;
                                    string sDesc2 = sDesc + " (" + sCurr + ")";
                                    if (sChartFigureGroup != "2")
                                    {
                                        addNewMLTableRow(dt, sChart, sMLCategory, sCategory, iGroup + 1, g2, "   " + sDesc2, "", sCurr);
                                        addNewMLTableRow(dt, sChart, sMLCategory, sCategory, iGroup + 2, g2 + "2", "      " + sDesc2, sCurr, sCurr);
                                    }
                                    else
                                    {
                                        addNewMLTableRow(dt, sChart, sMLCategory, sCategory, iGroup + 1, g2 + "2", "      " + sDesc2, sCurr, sCurr);
                                    }
                                }
                            }
                        }
                        // Strips this level's segment so g becomes the parent's path. The chart
                        // node's segment was built from its description and every ancestor's from
                        // its Code, so each is removed the same way.
                        if (parentNode.Name == "Chart") g = g.Replace("|" + getMLNodeLocationString(parentNode) + sDescription, ""); else g = g.Replace("|" + getMLNodeLocationString(parentNode) + parentNode.Attributes["Code"].Value, "");
                        iGroup--;
                        parentNode = parentNode.ParentNode;
                    }
                }
            }

            // The sort places each parent row before its children and each currency row ending in
            // 2 after its partner. ToTable returns a new table in that order.
            DataView dv = dt.DefaultView;
            dv.Sort = "sGroupName";

            return dv.ToTable();
        }

        /// <summary>
        /// Adds one row with the given keys and all four amounts at zero. The multi-layer category
        /// goes to sCategory and the chart's own category to sOldCategory.
        /// </summary>
        private static void addNewMLTableRow(DataTable dt, string sChart, string sMLCategory, string sCategory, int iGrp, string sGroupName, string sDescription, string sCurr, string sTCurr)
        {
            DataRow row = dt.Rows.Add();
            row["sChartCode"] = sChart;
            row["sCategory"] = sMLCategory;
            row["sOldCategory"] = sCategory;
            row["iGroup"] = iGrp;
            row["sGroupName"] = sGroupName;
            row["sDescription"] = sDescription;
            row["nAmt"] = 0;
            row["nAmt2"] = 0;
            row["nTAmt"] = 0;
            row["nTAmt2"] = 0;
            row["sCurrency"] = sCurr;
            row["sTCurrency"] = sTCurr;
        }

        /// <summary>
        /// Adds each source row's amount into every layout row of the same chart, changing dtML in
        /// place and returning it. Rows without sTCurrency take nAAmt. Currency rows take only
        /// source rows whose sCurrencyCode matches: nAAmt when sCurrency is empty, nTAmt when it is
        /// set. Ancestor rows are per chart, so each chart's copy of a group row holds only that
        /// chart's amount.
        /// </summary>
        public static DataTable replaceChartWithMLChart(DataTable dt, DataTable dtML)
        {
            // An empty layout is returned unchanged without reading dt.
            if (dtML.Rows.Count == 0) return dtML;

            foreach (DataRow rowX in dt.Rows)
            {
                string sChart = rowX["sChartCode"].ToString();
                // Source rows with no chart code match no layout row and are skipped.
                if (sChart == "") continue;
                
                // The code is passed through toSqlLiteral because a DataTable filter also reads
                // two single quotes as one.
                DataRow[] FilteredRows = dtML.Select("sChartCode = '" + toSqlLiteral(sChart) + "'");
                foreach (DataRow row in FilteredRows)
                {
                    if (row["sTCurrency"].ToString() == "")
                    {
                        row["nAmt"] = JALRABEXConvert.ToDecimal(row["nAmt"]) + JALRABEXConvert.ToDecimal(rowX["nAAmt"]);
                    }
                    else 
                    {
                        if (row["sTCurrency"].ToString() == rowX["sCurrencyCode"].ToString())
                        {
                            if (row["sCurrency"].ToString() == "")
                            {
                                row["nAmt"] = JALRABEXConvert.ToDecimal(row["nAmt"]) + JALRABEXConvert.ToDecimal(rowX["nAAmt"]);
                            } 
                            else 
                            {
                                row["nAmt"] = JALRABEXConvert.ToDecimal(row["nAmt"]) + JALRABEXConvert.ToDecimal(rowX["nTAmt"]);
                            }
                        }
                    }

                }
            }

            return dtML;
        }

        /// <summary>
        /// Works like replaceChartWithMLChart but without currency matching. Amount goes into nAmt
        /// and Amount2 into nAmt2 for every layout row of the chart, which fits the two-amount
        /// layout of the four-argument getMLChartDT.
        /// </summary>
        public static DataTable replaceChartWithMLChart2(DataTable dt, DataTable dtML)
        {
            if (dtML.Rows.Count == 0) return dtML;

            foreach (DataRow rowX in dt.Rows)
            {
                string sChart = rowX["sChartCode"].ToString();
                if (sChart == "") continue;

                DataRow[] FilteredRows = dtML.Select("sChartCode = '" + toSqlLiteral(sChart) + "'");
                foreach (DataRow row in FilteredRows)
                {
                    row["nAmt"] = JALRABEXConvert.ToDecimal(row["nAmt"]) + JALRABEXConvert.ToDecimal(rowX["Amount"]);
                    row["nAmt2"] = JALRABEXConvert.ToDecimal(row["nAmt2"]) + JALRABEXConvert.ToDecimal(rowX["Amount2"]);
                }
            }

            return dtML;
        }

        /// <summary>
        /// Builds the same layered layout as getMLChartDT with an added sJob column. Each chart is
        /// listed once with an empty job and again for each job, so its rows repeat per chart and
        /// job pair. The currency choice comes from isChartShowTrans, and the category from the
        /// topmost ancestor. Amount columns lack the |Double suffix getMLChartDT gives them.
        /// </summary>
        public static DataTable getMLChartJobDT(string sCode, int iLevel, string sType, int iDisplay, bool hasCurrency)
        {
            DataTable dt = createDataTable(new string[] { 
                "sChartCode", "sOldCategory", "sCategory", "iGroup", "sGroupName", "sDescription", "sJob", 
                "nAmt", "nAmt2", "nTAmt", "nTAmt2", "sCurrency", "sTCurrency" 
            });
            DataRow row;

            // Build SQL
            string s = "SELECT c1.sCategoryCode, c1.sChartCode, LTRIM(RTRIM(ISNULL(c1.sChartDescription, '') + ' ' + ISNULL(c2.sDescription, ''))) AS sChartDescription, '' AS sJobCode";
            s = s + Environment.NewLine + "FROM jalrabexChart c1";
            s = s + Environment.NewLine + "LEFT OUTER JOIN jalrabexCheque c2 ON c1.sChartCode = c2.sChartCode AND c2.sCompanyCode = '" + toSqlLiteral(CurrentAccess.sCompanyCode) + "'";
            if (sType == "BS") s = s + Environment.NewLine + "WHERE c1.sCategoryCode IN ('11', '10', '12', '13', '90', '21', '20', '22', '91', '60', '61')";
            else if (sType == "PL") s = s + Environment.NewLine + "WHERE c1.sCategoryCode IN ('30', '31', '40', '41', '50', '51')";
            // UNION ALL keeps both branches in full. The second branch pairs every chart with
            // every job through the CROSS JOIN.
            s = s + Environment.NewLine + "UNION ALL";
            s = s + Environment.NewLine + "SELECT c1.sCategoryCode, c1.sChartCode, LTRIM(RTRIM(ISNULL(c1.sChartDescription, '') + ' ' + ISNULL(c2.sDescription, ''))) AS sChartDescription, sJobCode";
            s = s + Environment.NewLine + "FROM jalrabexChart c1";
            s = s + Environment.NewLine + "CROSS JOIN jalrabexJob";
            s = s + Environment.NewLine + "LEFT OUTER JOIN jalrabexCheque c2 ON c1.sChartCode = c2.sChartCode AND c2.sCompanyCode = '" + toSqlLiteral(CurrentAccess.sCompanyCode) + "'";
            if (sType == "BS") s = s + Environment.NewLine + "WHERE c1.sCategoryCode IN ('11', '10', '12', '13', '90', '21', '20', '22', '91', '60', '61')";
            else if (sType == "PL") s = s + Environment.NewLine + "WHERE c1.sCategoryCode IN ('30', '31', '40', '41', '50', '51')";
            // The ORDER BY applies to the whole union, so a chart's job-less row and its job rows
            // come together.
            s = s + Environment.NewLine + "ORDER BY c1.sCategoryCode, c1.sChartCode";
            DataTable dtChart = getDataTable(s, false);

            // Get Currency
            DataTable dtCurr = getDataTable("SELECT sCurrencyCode FROM jalrabexCurrency ORDER BY sCurrencyCode", false);

            // Get Job
            DataTable dtJob = getDataTable("SELECT sJobCode FROM jalrabexJob ORDER BY sJobCode", false);
            
            // Get MultiLayer Chart
            string sXML = "";
            MLChart o = new MLChart(CurrentAccess.cnPublic);
            o.sMLChartCode = sCode;
            o.WhereFilter = MLChartDC.WhereFilters.sMLChartCode;
            o.Open(false);
            // Performs the same lookup as getMLChartXml, leaving sXML empty for an unknown code.
            if (o.Read()) sXML = o.sMLChartXml;

            XmlNodeList lstChart = null;
            if (sXML != "")
            {
                try
                {
                    XmlDocument xmlDoc = new XmlDocument();
                    xmlDoc.LoadXml("<XML>" + sXML + "</XML>");
                    lstChart = xmlDoc.GetElementsByTagName("Chart");
                }
                catch
                {
                    lstChart = null;
                }
            }

            foreach (DataRow rChart in dtChart.Rows)
            {
                string sChart = rChart["sChartCode"].ToString();
                string sCategory = rChart["sCategoryCode"].ToString();

                string sDescription;
                if (iDisplay == 2) sDescription = rChart["sChartCode"].ToString() + " - " + rChart["sChartDescription"].ToString();
                else if (iDisplay == 1) sDescription = rChart["sChartDescription"].ToString() + " (" + rChart["sChartCode"].ToString() + ")";
                else sDescription = rChart["sChartDescription"].ToString();

                // Its value is compared with "0" and "2" below, the way getMLChartDT compares the
                // chart group digit.
                string showTrans = isChartShowTrans(sChart);
                
                string sJobCode = rChart["sJobCode"].ToString();

                // Get MLChart Node
                XmlNode node = null;
                if (lstChart != null)
                {
                    foreach (XmlNode childnode in lstChart)
                    {
                        if (childnode.Attributes["Code"].Value == sChart)
                        {
                            node = childnode;
                            break;
                        }
                    }
                }

                if (node == null)    // not MLChart
                {
                    // add for Chart
                    row = dt.Rows.Add(); // first level
                    row["sChartCode"] = sChart;
                    row["sCategory"] = sCategory;
                    row["sOldCategory"] = sCategory;
                    row["iGroup"] = 1;
                    row["sGroupName"] = "|" + sDescription;
                    row["sDescription"] = sDescription;
                    row["sJob"] = sJobCode;
                    row["nAmt"] = 0;
                    row["nAmt2"] = 0;
                    row["nTAmt"] = 0;
                    row["nTAmt2"] = 0;
                    row["sCurrency"] = "";
                    row["sTCurrency"] = "";

                    // add for Chart Currency
                    if (hasCurrency && showTrans != "0")
                    {
                        foreach (DataRow rowC in dtCurr.Rows)
                        {
                            if (showTrans != "2")
                            {
                                // Amount
                                row = dt.Rows.Add(); // second level
                                row["sChartCode"] = sChart;
                                row["sCategory"] = sCategory;
                                row["sOldCategory"] = sCategory;
                                row["iGroup"] = 2;
                                row["sGroupName"] = "|" + sDescription + "|" + rowC["sCurrencyCode"];
                                row["sDescription"] = "   " + sDescription + " (" + rowC["sCurrencyCode"] + ")";
                                row["sJob"] = sJobCode;
                                row["nAmt"] = 0;
                                row["nAmt2"] = 0;
                                row["nTAmt"] = 0;
                                row["nTAmt2"] = 0;
                                row["sCurrency"] = "";
                                row["sTCurrency"] = rowC["sCurrencyCode"];
                            }

                            // Amount 2
                            row = dt.Rows.Add();
                            row["sChartCode"] = sChart;
                            row["sCategory"] = sCategory;
                            row["sOldCategory"] = sCategory;
                            // When showTrans is 2 the preceding amount row is skipped, so this row
                            // moves up to level 2.
                            if (showTrans != "2") row["iGroup"] = 3; else row["iGroup"] = 2;
                            row["sGroupName"] = "|" + sDescription + "|" + rowC["sCurrencyCode"] + "2";
                            row["sDescription"] = "      " + sDescription + " (" + rowC["sCurrencyCode"] + ")";
                            row["sJob"] = sJobCode;
                            row["nAmt"] = 0;
                            row["nAmt2"] = 0;
                            row["nTAmt"] = 0;
                            row["nTAmt2"] = 0;
                            row["sCurrency"] = rowC["sCurrencyCode"];
                            row["sTCurrency"] = rowC["sCurrencyCode"];
                        }
                    }
                }
                else    // is MLChart
                {
                    string sMLCategory;
                    int iGroup;
                    string g;
                    
                    // get MLChart Description
                    g = "|" + getMLNodeLocationString(node) + sDescription;
                    iGroup = 1;
                    XmlNode prevNode = node;

                    // iterate from current node up to parent node and get its description
                    while (prevNode.ParentNode.Name != "XML")
                    {
                        prevNode = prevNode.ParentNode;
                        g = "|" + getMLNodeLocationString(prevNode) + prevNode.Attributes["Code"].Value + g;
                        iGroup = iGroup + 1;
                    }

                    // Get MLChart Group Name
                    try
                    {
                        // The category is read from that topmost ancestor. A missing attribute
                        // throws and the catch keeps the chart's own category.
                        if (prevNode.Attributes["Category"].Value == "")
                            sMLCategory = sCategory;
                        else
                            sMLCategory = prevNode.Attributes["Category"].Value;
                    }
                    catch
                    {
                        sMLCategory = sCategory;
                    }

                    // if group is not sCategory , check if it is allowed,if not allowed use sCategory isstead
                    if (sMLCategory != sCategory)
                    {
                        string validList = "";

                        if (sType == "BS") validList = "'11', '10', '12', '13', '90', '21', '20', '22', '91', '60', '61'";
                        else if (sType == "PL") validList = "'30', '31', '40', '41', '50', '51'";

                        // Membership is the same substring search in the quoted list as in
                        // getMLCategory.
                        if (validList.IndexOf(sMLCategory) == -1) sMLCategory = sCategory;
                        else sMLCategory = prevNode.Attributes["Category"].Value;
                    }

                    // iterate from current node up to parent node and get its description
                    prevNode = node;
                    
                    // Walks from the chart node up to the root as getMLChartDT does, adding a row
                    // per level within iLevel and stripping one segment from g each time.
                    while (prevNode.Name != "XML")
                    {
                        if (iGroup <= iLevel)
                        {
                            string sTemp = "";
                            for (int i = 1; i < iGroup; i++) sTemp += "   ";
                            if (sTemp.Length > 0) sTemp += "-";

                            row = dt.Rows.Add();
                            row["sChartCode"] = sChart;
                            row["sCategory"] = sMLCategory;
                            row["sOldCategory"] = sCategory;
                            row["iGroup"] = iGroup;
                            row["sGroupName"] = g;

                            try
                            {
                                row["sDescription"] = sTemp + prevNode.Attributes["Description"].Value;
                            }
                            catch
                            {
                                row["sDescription"] = sTemp + sDescription;
                            }

                            row["sJob"] = sJobCode;
                            row["nAmt"] = 0;
                            row["nAmt2"] = 0;
                            row["nTAmt"] = 0;
                            row["nTAmt2"] = 0;
                            row["sCurrency"] = "";
                            
                            // Currency rows are added only at the chart node. Their descriptions
                            // keep the level indent plus the extra spaces of the flat scheme.
                            if (hasCurrency && prevNode.Name == "Chart" && showTrans != "0")
                            {
                                foreach (DataRow rowC in dtCurr.Rows)
                                {
                                    if (showTrans != "2")
                                    {
                                        row = dt.Rows.Add();
                                        row["sChartCode"] = sChart;
                                        row["sCategory"] = sMLCategory;
                                        row["sOldCategory"] = sCategory;
                                        row["iGroup"] = iGroup + 1;
                                        row["sGroupName"] = g + "|" + rowC["sCurrencyCode"];

                                        try
                                        {
                                            row["sDescription"] = "   " + sTemp + prevNode.Attributes["Description"].Value + " (" + rowC["sCurrencyCode"] + ")";
                                        }
                                        catch
                                        {
                                            row["sDescription"] = "   " + sTemp + sDescription + " (" + rowC["sCurrencyCode"] + ")";
                                        }

                                        row["sJob"] = sJobCode;
                                        row["nAmt"] = 0;
                                        row["nAmt2"] = 0;
                                        row["nTAmt"] = 0;
                                        row["nTAmt2"] = 0;
                                        row["sCurrency"] = "";
                                        row["sTCurrency"] = rowC["sCurrencyCode"];
                                    }
                                    row = dt.Rows.Add();
                                    row["sChartCode"] = sChart;
                                    row["sCategory"] = sMLCategory;
                                    row["sOldCategory"] = sCategory;
                                    if (showTrans != "2") row["iGroup"] = iGroup + 2; else row["iGroup"] = iGroup + 1;
                                    row["sGroupName"] = g + "|" + rowC["sCurrencyCode"] + "2";

                                    try
                                    {
                                        row["sDescription"] = "      " + sTemp + prevNode.Attributes["Description"].Value + " (" + rowC["sCurrencyCode"] + ")";
                                    }
                                    catch
                                    {
                                        row["sDescription"] = "      " + sTemp + sDescription + " (" + rowC["sCurrencyCode"] + ")";
                                    }

                                    row["sJob"] = sJobCode;
                                    row["nAmt"] = 0;
                                    row["nAmt2"] = 0;
                                    row["nTAmt"] = 0;
                                    row["nTAmt2"] = 0;
                                    row["sCurrency"] = rowC["sCurrencyCode"];
                                    row["sTCurrency"] = rowC["sCurrencyCode"];
                                }
                            }
                        }
                        // Removes this level's segment, the chart's built from its description and
                        // each ancestor's from its Code.
                        if (prevNode.Name == "Chart") g = g.Replace("|" + getMLNodeLocationString(prevNode) + sDescription, ""); else g = g.Replace("|" + getMLNodeLocationString(prevNode) + prevNode.Attributes["Code"].Value, "");
                        iGroup--;
                        prevNode = prevNode.ParentNode;
                    }
                }
            }
            // The sort places job rows that share a path next to each other, and parent paths
            // before their children.
            DataView dv = dt.DefaultView;
            dv.Sort = "sGroupName";
            return dv.ToTable();
        }

        /// <summary>
        /// Builds a two-amount layout with no currency or job rows. When the code has no stored XML
        /// every chart gets one flat level-1 row. Here a malformed stored XML is not caught, so the
        /// LoadXml exception reaches the caller.
        /// </summary>
        public static DataTable getMLChartDT(string sCode, int iLevel, string sType, int iDisplay)
        {
            DataTable dt = createDataTable(new string[] { "sChartCode", "sOldCategory", "sCategory", "iGroup", "sGroupName", "sDescription", "nAmt", "nAmt2" });
            DataRow row;

            // Build SQL
            string s = "SELECT * FROM(";
            // The derived table is ordered by category, code and description. The description has
            // the company's jalrabexCheque text appended with trailing spaces trimmed.
            s = s + Environment.NewLine + "SELECT chart.sCategoryCode, chart.sChartCode, RTRIM(chart.sChartDescription + ' ' + ISNULL(dtl.sDescription, '')) AS sChartDescription";
            s = s + Environment.NewLine + "FROM jalrabexChart chart";
            s = s + Environment.NewLine + "LEFT OUTER JOIN jalrabexCheque dtl ON chart.sChartCode = dtl.sChartCode AND dtl.sCompanyCode = '" + toSqlLiteral(CurrentAccess.sCompanyCode) + "'";
            if (sType == "BS") s = s + Environment.NewLine + "WHERE chart.sCategoryCode IN ('11', '10', '12', '13', '90', '21', '20', '22', '91', '60', '61')";
            else if (sType == "PL") s = s + Environment.NewLine + "WHERE chart.sCategoryCode IN ('30', '31', '40', '41', '50', '51')";
            s = s + Environment.NewLine + ") a ORDER BY sCategoryCode, sChartCode, sChartDescription";
            DataTable dtChart = getDataTable(s, false);

            // Get MultiLayer Chart
            string sXML = "";
            MLChart o = new MLChart(CurrentAccess.cnPublic);
            o.sMLChartCode = sCode;
            o.WhereFilter = MLChartDC.WhereFilters.sMLChartCode;
            o.Open(false);
            if (o.Read()) sXML = o.sMLChartXml;

            if (sXML != "")
            {
                XmlDocument xmlDoc = new XmlDocument();
                // Unlike the other builders, parsing here is not wrapped in a try.
                xmlDoc.LoadXml("<XML>" + sXML + "</XML>");
                XmlNodeList lstChart = xmlDoc.GetElementsByTagName("Chart");

                foreach (DataRow rChart in dtChart.Rows)
                {
                    string sChart = rChart["sChartCode"].ToString();
                    string sCategory = rChart["sCategoryCode"].ToString();

                    string sDescription;
                    if (iDisplay == 2) sDescription = rChart["sChartCode"].ToString() + " - " + rChart["sChartDescription"].ToString();
                    else if (iDisplay == 1) sDescription = rChart["sChartDescription"].ToString() + " (" + rChart["sChartCode"].ToString() + ")";
                    else sDescription = rChart["sChartDescription"].ToString();

                    // Get MLChart Node
                    XmlNode node = null;
                    foreach (XmlNode childnode in lstChart)
                    {
                        if (childnode.Attributes["Code"].Value == sChart)
                        {
                            node = childnode;
                            break;
                        }
                    }

                    if (node == null)    // not MLChart
                    {
                        // add for Chart
                        row = dt.Rows.Add(); // first level
                        row["sChartCode"] = sChart;
                        row["sCategory"] = sCategory;
                        row["sOldCategory"] = sCategory;
                        row["iGroup"] = 1;
                        row["sGroupName"] = "|" + sDescription;
                        row["sDescription"] = sDescription;
                        row["nAmt"] = 0;
                        row["nAmt2"] = 0;
                    }
                    else    // is MLChart
                    {
                        string sMLCategory = "";

                        // get MLChart Description
                        string g = "";
                        int iGroup = 0;
                        // Builds the path and depth as getMLNodeLocation does, leaving prevNode on
                        // the topmost ancestor.
                        g = "|" + getMLNodeLocationString(node) + sDescription;
                        iGroup = 1;
                        XmlNode prevNode = node;

                        // iterate from current node up to parent node and get its description
                        while (prevNode.ParentNode.Name != "XML")
                        {
                            prevNode = prevNode.ParentNode;
                            g = "|" + getMLNodeLocationString(prevNode) + prevNode.Attributes["Code"].Value + g;
                            iGroup = iGroup + 1;
                        }

                        // Get MLChart Group Name
                        try
                        {
                            // The category comes from the topmost ancestor; a missing attribute
                            // throws and the catch keeps the chart's own category.
                            if (prevNode.Attributes["Category"].Value == "") sMLCategory = sCategory;
                            else sMLCategory = prevNode.Attributes["Category"].Value;
                        }
                        catch
                        {
                            sMLCategory = sCategory;
                        }

                        // if group is not sCategory , check if it is allowed,if not allowed use sCategory isstead
                        if( sMLCategory != sCategory) {
                            if (sType == "BS")
                            {
                                string validList = "'11', '10', '12', '13', '90', '21', '20', '22', '91', '60', '61'";
                                if (validList.IndexOf(sMLCategory) == -1) sMLCategory = sCategory;
                                else
                                    sMLCategory = prevNode.Attributes["Category"].Value;
                            }
                            else if (sType == "PL")
                            {
                                string validList = "'30', '31', '40', '41', '50', '51'";
                                if (validList.IndexOf(sMLCategory) == -1) sMLCategory = sCategory;
                                else
                                    sMLCategory = prevNode.Attributes["Category"].Value;
                            }
                            else
                            {
                                sMLCategory = prevNode.Attributes["Category"].Value;
                            }
                        }

                        // iterate from current node up to parent node and get its description
                        prevNode = node;
                        
                        // Adds a row per level within iLevel and strips one segment from g at each
                        // step, as in getMLChartDT.
                        while (prevNode.Name != "XML")
                        {
                            if (iGroup <= iLevel)
                            {
                                string sTemp = "";
                                for (int i = 1; i < iGroup; i++) sTemp += "   ";
                                if (sTemp.Length > 0) sTemp += "-";
                                row = dt.Rows.Add();
                                row["sChartCode"] = sChart;
                                row["sCategory"] = sMLCategory;
                                row["sOldCategory"] = sCategory;
                                row["iGroup"] = iGroup;
                                row["sGroupName"] = g;

                                try
                                {
                                    row["sDescription"] = sTemp + prevNode.Attributes["Description"].Value;
                                }
                                catch
                                {
                                    row["sDescription"] = sTemp + sDescription;
                                }

                                row["nAmt"] = 0;
                                row["nAmt2"] = 0;
                            }
                            // Removes this level's segment, so g holds the parent's path on the
                            // next pass.
                            if (prevNode.Name == "Chart") g = g.Replace("|" + getMLNodeLocationString(prevNode) + sDescription, ""); else g = g.Replace("|" + getMLNodeLocationString(prevNode) + prevNode.Attributes["Code"].Value, "");
                            iGroup--;
                            prevNode = prevNode.ParentNode;
                        }
                    }
                }
            }
            else
            {
                foreach (DataRow rChart in dtChart.Rows)
                {
                    string sChart = rChart["sChartCode"].ToString();
                    string sCategory = rChart["sCategoryCode"].ToString();
                    string sDescription;
                    if (iDisplay == 2) sDescription = rChart["sChartCode"].ToString() + " - " + rChart["sChartDescription"].ToString();
                    else if (iDisplay == 1) sDescription = rChart["sChartDescription"].ToString() + " (" + rChart["sChartCode"].ToString() + ")";
                    else sDescription = " " + rChart["sChartDescription"].ToString();

                    row = dt.Rows.Add();
                    row["sChartCode"] = sChart;
                    row["sCategory"] = sCategory;
                    row["sOldCategory"] = sCategory;
                    row["iGroup"] = 1;
                    row["sGroupName"] = "|" + sDescription;
                    row["sDescription"] = sDescription;
                    row["nAmt"] = 0;
                    row["nAmt2"] = 0;
                }
            }

            // The sort places each parent path before its children; ToTable returns a new table in
            // that order.
            DataView dv = dt.DefaultView;
            dv.Sort = "sGroupName";
            return dv.ToTable();
        }
        #endregion
    }
}
