/*
 * Builds job reports from the ledger. It assembles SQL over the GL summary, job, quotation and
 * related document tables for a job filter and a cut-off date, reworks the returned rows in
 * memory, and shows the result in a modal report window. PrintReport is the entry point: it turns
 * a pipe-separated option string into report parameters and picks a print method by report code.
 * Each print method fetches its DataSet, adds Title, SubTitle, Job and other parameters, and opens
 * an .rdlc file under CurrentAccess.sBinPath. The job argument is shared text: either empty, the
 * quoted word 'All', or a list of single-quoted codes, which getAndJob, getWhereJob and
 * getJobCondition turn into SQL through toSqlList. The multi-level costing path loads a chart tree
 * as XML through getMLChartXml and lets the recursive CreateGroupData add subtotal rows, indent
 * accounts and drop accounts below the chosen depth.
 */
using Microsoft.Reporting.WinForms;
using JALRABEX.BusinessLayer;
using JALRABEX.Utility;
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.Xml;

namespace JALRABEX.WinApp.CommonClass
{
    /// <summary>
    /// Stateless static helpers. Company code, connection, report folder, date format and currency
    /// come from CurrentAccess on every call, so the same arguments give different results when the
    /// session company changes.
    /// </summary>
    public static class CCJob
    {
        /// <summary>
        /// Sums the contract amount of the jobs picked by getWhereJob. An empty sJob sums rows with
        /// no job code, 'All' sums every job row, and a quoted list sums the listed jobs. The query
        /// has no company condition, unlike the GL queries below.
        /// </summary>
        public static decimal getContractAmount(string sJob)
        {
            string sSQL = "SELECT SUM(nJobAmount) FROM jalrabexJob";
            sSQL += Environment.NewLine + getWhereJob(sJob);

            // An aggregate with no GROUP BY returns exactly one row even when nothing matches, so
            // Rows[0] exists. Its value is NULL when no job matches, and it reaches the ToDecimal
            // helper as DBNull.
            return JALRABEXConvert.ToDecimal(JALRABEXUtility.getDataTable(sSQL).Rows[0][0]);
        }

        /// <summary>
        /// Returns one row per category, account and description with GL totals up to dtTo. Amount
        /// is the debit-positive net and Amount2 its credit-positive mirror. For example, debits of
        /// 500 and a credit of 200 on one account give Amount 300 and Amount2 -300.
        /// </summary>
        public static DataTable getJobCostingDT(DateTime dtTo, string sJob, string sDocuType, bool isExcludeExch)
        {
            string sSQL = "SELECT sCategoryCode, gl.sChartCode AS Account,";
            // Description is the chart text, followed by a space and sDescription when the cheque
            // join found a row. Charts with no cheque row keep the bare chart text.
            sSQL += Environment.NewLine + "sChartDescription + (CASE WHEN sDescription IS NULL THEN '' ELSE ' ' + sDescription END) AS Description,";
            sSQL += Environment.NewLine + "SUM(CASE WHEN isGLDebit = 1 THEN nGLAAmt ELSE -nGLAAmt END) AS Amount, SUM(CASE WHEN isGLDebit = 0 THEN nGLAAmt ELSE -nGLAAmt END) AS Amount2";
            sSQL += Environment.NewLine + "FROM jalrabexGLSummary gl";
            sSQL += Environment.NewLine + "LEFT OUTER JOIN jalrabexChart c1 ON gl.sChartCode = c1.sChartCode";
            sSQL += Environment.NewLine + "LEFT OUTER JOIN jalrabexCheque c2 ON gl.sCompanyCode = c2.sCompanyCode AND gl.sChartCode = c2.sChartCode";
            sSQL += Environment.NewLine + "WHERE gl.sCompanyCode = '" + CurrentAccess.sCompanyCode + "'";
            // Only the six category codes listed here are read, and the grouping methods below map
            // the same six codes. A new category has to be added in every such list.
            sSQL += Environment.NewLine + "AND sCategoryCode IN ('30', '31', '40', '41', '50', '51')";
            // The cut-off is inclusive on posting date. The string comes from DateToDBString, so
            // the comparison depends on the format that helper produces.
            sSQL += Environment.NewLine + "AND dtGLPostDate <= '" + JALRABEXDate.DateToDBString(dtTo) + "'";
            // getAndJob returns either an AND clause or an empty string. An empty string only adds
            // a blank line, so the query stays valid for an empty sJob or 'All'.
            sSQL += Environment.NewLine + getAndJob(sJob);

            // sDocuType uses the same quoted-list form as sJob. An empty string skips the filter.
            // A non-empty string with no quoted item becomes IN (NULL) through toSqlList and
            // matches no rows.
            if (sDocuType != "")
                sSQL += Environment.NewLine + "AND sDocuType IN (" + toSqlList(sDocuType) + ")";

            // Drops GL rows whose sGLRef_10 ends in EXCH. NOT LIKE against a NULL sGLRef_10 is not
            // true in SQL, so rows with no sGLRef_10 are dropped as well when this flag is set.
            if (isExcludeExch)
                sSQL += Environment.NewLine + "AND sGLRef_10 NOT LIKE '%EXCH'";

            // The GROUP BY has to list every non-aggregated column in the SELECT. Description is
            // built only from the grouped sChartDescription and sDescription, so it may be
            // selected.
            sSQL += Environment.NewLine + "GROUP BY sCategoryCode, gl.sChartCode, sChartDescription, sDescription";
            sSQL += Environment.NewLine + "ORDER BY gl.sChartCode";

            return JALRABEXUtility.getDataTable(sSQL);
        }

        /// <summary>
        /// Same filters as getJobCostingDT, but it adds a sortable Group code and shows Amount
        /// credit-positive for categories 50 and 51 and debit-positive for the others. Net is
        /// credit-positive for every row. For example, a category 50 account with credits of 1000
        /// and debits of 100 gives Amount 900 and Net 900, while a category 40 account with debits
        /// of 400 gives Amount 400 and Net -400.
        /// </summary>
        public static DataSet getJobCostingDS(DateTime dtTo, string sJob, string sDocuType, bool isExcludeExch)
        {
            string sSQL = "SELECT";
            // Maps the categories to group keys in this order: 50→01, 40→02, 41→03, 51→04, 30→05,
            // 31→06. The WHERE clause admits only these six codes, so the ELSE '' branch cannot be
            // reached here. CreateGroupData repeats this mapping in C# and must stay in step with
            // it.
            sSQL += Environment.NewLine + "CASE sCategoryCode";
            sSQL += Environment.NewLine + "  WHEN '50' THEN '01'";
            sSQL += Environment.NewLine + "  WHEN '40' THEN '02'";
            sSQL += Environment.NewLine + "  WHEN '41' THEN '03'";
            sSQL += Environment.NewLine + "  WHEN '51' THEN '04'";
            sSQL += Environment.NewLine + "  WHEN '30' THEN '05'";
            sSQL += Environment.NewLine + "  WHEN '31' THEN '06'";
            sSQL += Environment.NewLine + "ELSE '' END AS [Group],";
            sSQL += Environment.NewLine + "gl.sChartCode AS Account,";
            sSQL += Environment.NewLine + "sChartDescription + (CASE WHEN sDescription IS NULL THEN '' ELSE ' ' + sDescription END) AS Description,";
            sSQL += Environment.NewLine + "CASE WHEN sCategoryCode IN ('50', '51') THEN -1 ELSE 1 END * SUM(CASE WHEN isGLDebit = 1 THEN nGLAAmt ELSE -nGLAAmt END) AS Amount,";
            sSQL += Environment.NewLine + "SUM(CASE WHEN isGLDebit = 0 THEN nGLAAmt ELSE -nGLAAmt END) AS Net";
            sSQL += Environment.NewLine + "FROM jalrabexGLSummary gl";
            sSQL += Environment.NewLine + "LEFT OUTER JOIN jalrabexChart c1 ON gl.sChartCode = c1.sChartCode";
            sSQL += Environment.NewLine + "LEFT OUTER JOIN jalrabexCheque c2 ON gl.sCompanyCode = c2.sCompanyCode AND gl.sChartCode = c2.sChartCode";
            sSQL += Environment.NewLine + "WHERE gl.sCompanyCode = '" + CurrentAccess.sCompanyCode + "'";
            sSQL += Environment.NewLine + "AND sCategoryCode IN ('30', '31', '40', '41', '50', '51')";
            sSQL += Environment.NewLine + "AND dtGLPostDate <= '" + JALRABEXDate.DateToDBString(dtTo) + "'";
            sSQL += Environment.NewLine + getAndJob(sJob);

            if (sDocuType != "")
                sSQL += Environment.NewLine + "AND sDocuType IN (" + toSqlList(sDocuType) + ")";

            if (isExcludeExch)
                sSQL += Environment.NewLine + "AND sGLRef_10 NOT LIKE '%EXCH'";

            sSQL += Environment.NewLine + "GROUP BY sCategoryCode, gl.sChartCode, sChartDescription, sDescription";
            sSQL += Environment.NewLine + "ORDER BY gl.sChartCode";

            // The caller binds table zero of this DataSet to the report data source dtPL.
            return JALRABEXUtility.getDataSet(sSQL);
        }

        /// <summary>
        /// Multi-level version of the costing set. The SQL matches the four-argument overload, plus
        /// the MLGroup, DisplayAmount and Space columns that CreateGroupData fills in. When sCode
        /// names a chart tree, the rows are regrouped in memory. iLevel limits how many nested
        /// Group levels produce subtotal rows.
        /// </summary>
        public static DataSet getJobCostingDS(string sCode, int iLevel, DateTime dtTo, string sJob, string sDocuType, bool isExcludeExch)
        {
            string sSQL = "SELECT";
            sSQL += Environment.NewLine + "CASE sCategoryCode";
            sSQL += Environment.NewLine + "  WHEN '50' THEN '01'";
            sSQL += Environment.NewLine + "  WHEN '40' THEN '02'";
            sSQL += Environment.NewLine + "  WHEN '41' THEN '03'";
            sSQL += Environment.NewLine + "  WHEN '51' THEN '04'";
            sSQL += Environment.NewLine + "  WHEN '30' THEN '05'";
            sSQL += Environment.NewLine + "  WHEN '31' THEN '06'";
            sSQL += Environment.NewLine + "ELSE '' END AS [Group],";
            // An empty MLGroup marks an account that the chart tree has not placed yet. After the
            // walk, such rows become ZZZZ.
            sSQL += Environment.NewLine + "gl.sChartCode AS Account, '' AS MLGroup,";
            sSQL += Environment.NewLine + "sChartDescription + (CASE WHEN sDescription IS NULL THEN '' ELSE ' ' + sDescription END) AS Description,";
            // Amount and DisplayAmount start equal. CreateGroupData later zeroes Amount on nested
            // rows and keeps the subtotal in DisplayAmount.
            sSQL += Environment.NewLine + "CASE WHEN sCategoryCode IN ('50', '51') THEN -1 ELSE 1 END * SUM(CASE WHEN isGLDebit = 1 THEN nGLAAmt ELSE -nGLAAmt END) AS Amount, CASE WHEN sCategoryCode IN ('50', '51') THEN -1 ELSE 1 END * SUM(CASE WHEN isGLDebit = 1 THEN nGLAAmt ELSE -nGLAAmt END) AS DisplayAmount ,";
            // Space is an empty indentation column that the tree walk fills with two spaces per
            // level.
            sSQL += Environment.NewLine + "SUM(CASE WHEN isGLDebit = 0 THEN nGLAAmt ELSE -nGLAAmt END) AS Net, '' AS Space";
            sSQL += Environment.NewLine + "FROM jalrabexGLSummary gl";
            sSQL += Environment.NewLine + "LEFT OUTER JOIN jalrabexChart c1 ON gl.sChartCode = c1.sChartCode";
            sSQL += Environment.NewLine + "LEFT OUTER JOIN jalrabexCheque c2 ON gl.sCompanyCode = c2.sCompanyCode AND gl.sChartCode = c2.sChartCode";
            sSQL += Environment.NewLine + "WHERE gl.sCompanyCode = '" + CurrentAccess.sCompanyCode + "'";
            sSQL += Environment.NewLine + "AND sCategoryCode IN ('30', '31', '40', '41', '50', '51')";
            sSQL += Environment.NewLine + "AND dtGLPostDate <= '" + JALRABEXDate.DateToDBString(dtTo) + "'";
            sSQL += Environment.NewLine + getAndJob(sJob);

            if (sDocuType != "")
                sSQL += Environment.NewLine + "AND sDocuType IN (" + toSqlList(sDocuType) + ")";

            if (isExcludeExch)
                sSQL += Environment.NewLine + "AND sGLRef_10 NOT LIKE '%EXCH'";

            sSQL += Environment.NewLine + "GROUP BY sCategoryCode, gl.sChartCode, sChartDescription, sDescription";
            sSQL += Environment.NewLine + "ORDER BY gl.sChartCode";

            DataSet ResultDataSet = JALRABEXUtility.getDataSet(sSQL);

            // Regrouping runs only when a table came back and sCode is non-empty. Otherwise the
            // rows are returned with MLGroup still empty and no ZZZZ marker.
            if (ResultDataSet != null && ResultDataSet.Tables.Count > 0 && !string.IsNullOrEmpty(sCode))
            {

                var ResultTable = ResultDataSet.Tables[0];

                // getMLChartXml returns an empty string when no chart row exists. Wrapping it in
                // Root still parses to an element with no children, so no groups are made and
                // every row ends as ZZZZ. The wrapper also lets stored XML with several top-level
                // elements load as one document.
                var MLChartXmlDB = getMLChartXml(sCode);
                var MLChartXmlDoc = new XmlDocument();
                MLChartXmlDoc.LoadXml("<Root>" + MLChartXmlDB + "</Root>");
                // GroupCount is an int passed by value, so every top-level node starts at depth 0.
                // Increments made inside the recursion never come back to this loop.
                var GroupCount = 0;

                foreach (System.Xml.XmlNode MLChartChildNode in MLChartXmlDoc.ChildNodes[0].ChildNodes)
                    CreateGroupData(MLChartChildNode, ResultTable, GroupCount, iLevel);


                // Rows that no Chart node matched still have MLGroup empty. ZZZZ sorts after the
                // four-digit depth keys such as 0001 and 0001_1, so a sort on MLGroup puts these
                // accounts last.
                System.Data.DataRow[] Rows = ResultTable.Select(string.Format("MLGroup = '{0}'", ""));
                if (Rows != null && Rows.Length > 0)
                {
                    foreach (DataRow row in Rows)
                    {
                        row["MLGroup"] = "ZZZZ";
                    }
                }
            }


            return ResultDataSet;
        }


        /// <summary>
        /// Walks one XML node recursively. l_GroupCount is the number of enclosing Group elements,
        /// and iLevel is the deepest level that still shows. A Group within the limit adds a
        /// subtotal row and recurses. A Group past the limit only recurses. A Chart within the
        /// limit labels and indents its account rows. A Chart past the limit removes its rows.
        /// Nodes with other names, such as text or comments, change nothing. The table is changed
        /// in place.
        /// </summary>
        public static void CreateGroupData(System.Xml.XmlNode l_MLChartChildNode,System.Data.DataTable l_ResultTable, int l_GroupCount, int iLevel)
        {
            // For a Group, the test uses the depth before the increment. With iLevel 2, a
            // top-level Group (0) and its child Group (1) get rows, and a grandchild Group (2)
            // does not.
            if (l_MLChartChildNode.Name == "Group" && l_GroupCount < iLevel)
            {
                // Only the local copy changes, so this group's depth is 1 at top level, and its
                // children are passed this value.
                l_GroupCount++;
                var NewRow = l_ResultTable.NewRow();
                string sGroup = string.Empty;
                // Category keys are mapped exactly as in the SQL CASE, so a group row gets the
                // same Group code as its accounts. An unknown or missing Category gives an empty
                // Group.
                switch (JALRABEXXml.GetAttributes(l_MLChartChildNode, "Category"))
                {
                    case "50":
                        sGroup = "01";
                        break;
                    case "40":
                        sGroup = "02";
                        break;
                    case "41":
                        sGroup = "03";
                        break;
                    case "51":
                        sGroup = "04";
                        break;
                    case "30":
                        sGroup = "05";
                        break;
                    case "31":
                        sGroup = "06";
                        break;
                    default:
                        sGroup = "";
                        break;

                }

                NewRow["Group"] = sGroup;
                NewRow["Account"] = JALRABEXXml.GetAttributes(l_MLChartChildNode, "Code");
                // MLGroup holds only the depth, formatted to four digits (depth 2 gives 0002). Two
                // groups at the same depth share the key, and report order among them relies on
                // other columns.
                NewRow["MLGroup"] = l_GroupCount.ToString("0000");

                var GroupDescription = string.Empty;
                var GroupSpace = string.Empty;
                // Indentation is two spaces for each level past the first. A depth-3 group runs
                // the loop twice and gets four spaces, and a top-level group gets none.
                for (int i = 1; i < l_GroupCount; i++)
                {
                    GroupDescription += "  ";
                    GroupSpace += "  ";
                }


                // The dash marks a group nested in another group. A top-level group's parent is
                // the Root wrapper, so it gets no dash.
                if (l_MLChartChildNode.ParentNode.Name == "Group")
                {
                    GroupDescription += "-";
                }

                NewRow["Description"] = GroupDescription + JALRABEXXml.GetAttributes(l_MLChartChildNode, "Description");
                NewRow["Space"] = GroupSpace;

                // A node named Group taken from ChildNodes is an element, so this cast holds for
                // every node that reaches this branch.
                var xmlElement = (System.Xml.XmlElement)l_MLChartChildNode;
                // GetElementsByTagName searches all descendants, so the subtotal includes the
                // charts of nested groups, even those removed later for being too deep. For
                // example, Group A holds Chart 1 with 100 and Group B, and Group B holds Chart 2
                // with 50. A's DisplayAmount is then 150 and B's is 50.
                System.Xml.XmlNodeList xnList = xmlElement.GetElementsByTagName("Chart");
                decimal HaveAmount = 0;
                decimal NetAmount = 0;
                foreach (System.Xml.XmlNode childSameCodeNode in xnList)
                {
                    // One account can match several rows when it was grouped under more than one
                    // description. Each match is added to the subtotal.
                    System.Data.DataRow[] Rows = l_ResultTable.Select(string.Format("Account = '{0}'", JALRABEXXml.GetAttributes(childSameCodeNode, "Code")));
                    if (Rows != null && Rows.Length > 0)
                    {
                        foreach (DataRow row in Rows)
                        {
                            HaveAmount += JALRABEXConvert.ToDecimal(row["Amount"]);
                            NetAmount += JALRABEXConvert.ToDecimal(row["Net"]);
                        }
                    }
                }

                NewRow["DisplayAmount"] = HaveAmount;
                // Only top-level group rows keep their subtotal in Amount. Charts under a group
                // also get Amount 0, in the Chart branch. A sum of Amount over the finished table
                // therefore counts each listed account once, through its top-level group, and
                // counts top-level charts and ZZZZ rows directly.
                if (l_GroupCount == 1)
                    NewRow["Amount"] = HaveAmount;
                else
                    NewRow["Amount"] = 0;
                NewRow["Net"] = NetAmount;
                // The new row joins the same table that later Account lookups search. A group
                // whose Code equals an account code would also be matched by those lookups.
                l_ResultTable.Rows.Add(NewRow);

                // Children receive the depth that already includes this group, so a child Chart is
                // labelled one level deeper than a sibling of this group.
                if (l_MLChartChildNode.HasChildNodes)
                {
                    foreach (System.Xml.XmlNode childNode in l_MLChartChildNode.ChildNodes)
                    {
                        CreateGroupData(childNode, l_ResultTable, l_GroupCount, iLevel);
                    }
                }
            }
            else if (l_MLChartChildNode.Name == "Group" && !(l_GroupCount < iLevel))
            {
                // The depth still rises for groups past the limit, so every Chart beneath them
                // fails the depth test and is removed. Their values then appear only in the
                // subtotals of visible ancestors.
                l_GroupCount++;
                if (l_MLChartChildNode.HasChildNodes)
                {
                    foreach (System.Xml.XmlNode childNode in l_MLChartChildNode.ChildNodes)
                    {
                        CreateGroupData(childNode, l_ResultTable, l_GroupCount, iLevel);
                    }
                }
            }
            else if (l_MLChartChildNode.Name == "Chart" && l_GroupCount < iLevel)
            {
                // Every result row for this account is updated. If the account is not in the query
                // result, the node is skipped quietly.
                System.Data.DataRow[] Rows = l_ResultTable.Select(string.Format("Account = '{0}'", JALRABEXXml.GetAttributes(l_MLChartChildNode, "Code")));
                if (Rows != null && Rows.Length > 0)
                {
                    foreach (DataRow row in Rows)
                    {

                        var GroupDescription = string.Empty;
                        var GroupSpace = string.Empty;
                        // Charts get two spaces for each enclosing group, one step deeper than
                        // their group row. A chart under a top-level group gets two spaces, while
                        // the group itself gets none.
                        for (int i = 0; i < l_GroupCount; i++)
                        {
                            GroupDescription += "  ";
                            GroupSpace += "  ";
                        }
                        // A chart inside a group gets a dash and Amount 0, because the top-level
                        // group row already carries its value in Amount. Charts placed straight
                        // under Root keep their own Amount.
                        if (l_MLChartChildNode.ParentNode.Name == "Group")
                        {
                            GroupDescription += "-";
                            row["Amount"] = 0;
                        }
                        row["Description"] = GroupDescription + row["Description"];
                        // The _1 suffix makes the account rows sort right after a group row at the
                        // same depth: 0001 sorts before 0001_1.
                        row["MLGroup"] = l_GroupCount.ToString("0000") + "_1";
                        row["Space"] = GroupSpace;
                    }
                }

            }
            else if (l_MLChartChildNode.Name == "Chart" && !(l_GroupCount < iLevel))
            {
                // Charts deeper than iLevel leave the table. Their amounts were already added to
                // the ancestor subtotals, because each group row is built before its children are
                // visited.
                System.Data.DataRow[] Rows = l_ResultTable.Select(string.Format("Account = '{0}'", JALRABEXXml.GetAttributes(l_MLChartChildNode, "Code")));
                if (Rows != null && Rows.Length > 0)
                {
                    foreach (DataRow row in Rows)
                    {
                        // Removal runs over the array returned by Select, not over the Rows
                        // collection, so deleting inside the loop does not break the enumeration.
                        l_ResultTable.Rows.Remove(row);
                    }
                }

            }
               
        }
       


        /// <summary>
        /// Document-level P&amp;L. Quotations come first as Type 0, then GL documents: Type 1 for
        /// categories 50 and 51 and Type 2 for the others. Each document is paired with the later
        /// postings that name it in sGLRef_1 and sGLRef_2, which appear as Date2, Ref2 and Amt2.
        /// Amt1 is credit-positive for Type 1 and debit-positive for Type 2.
        /// </summary>
        public static DataSet getJobCostingDocumentDS(DateTime dtTo, string sJob, bool isExcludeExch)
        {
            string sToDate = JALRABEXDate.DateToDBString(dtTo);

            // The quotation branch must give the same nine columns, in the same order, as the
            // outer SELECT after UNION ALL. Date2 and Ref2 are NULL and Amt2 is zero because
            // quotations have no pairing.
            string sUnion = "SELECT 0 AS Type, qo.sQONum AS Docu, sBPName AS BP,";
            sUnion += Environment.NewLine + "dtQODate AS Date1, NULL AS Ref1, SUM(dtl.nQODtlTAmt) AS Amt1,";
            sUnion += Environment.NewLine + "NULL AS Date2, NULL AS Ref2, 0.00 AS Amt2";
            sUnion += Environment.NewLine + "FROM jalrabexQO qo";
            sUnion += Environment.NewLine + "LEFT OUTER JOIN jalrabexQODtl dtl ON qo.sCompanyCode = dtl.sCompanyCode AND qo.sQONum = dtl.sQONum";
            sUnion += Environment.NewLine + "LEFT OUTER JOIN jalrabexBP bp ON qo.sBPCode = bp.sBPCode";
            // Voided quotations are left out, and the quotation date cut-off is inclusive.
            sUnion += Environment.NewLine + "WHERE qo.sCompanyCode = '" + CurrentAccess.sCompanyCode + "' AND dtQODate <= '" + sToDate + "' AND isQOVoid = 0";
            sUnion += Environment.NewLine + getAndJob(sJob);
            sUnion += Environment.NewLine + "GROUP BY dtQODate, qo.sQONum, sBPName";

            string sSQL = "SELECT Type, Docu, BP, Date1, Ref1, Amt1, Date2, Ref2, Amt2";
            sSQL += Environment.NewLine + "FROM {|";
            // DocuType is kept only for categories 50 and 51, so the later join by document type
            // links settlements only to Type 1 rows. Type 2 rows carry an empty type, and only
            // settlement rows whose sGLRef_1 is empty could pair with them.
            sSQL += Environment.NewLine + "SELECT CASE WHEN sCategoryCode IN ('50', '51') THEN sDocuType ELSE '' END AS DocuType,";
            sSQL += Environment.NewLine + "CASE WHEN sCategoryCode IN ('50', '51') THEN 1 ELSE 2 END AS Type, sDocuNum AS Docu, ";
            sSQL += Environment.NewLine + "CASE WHEN sBPName IS NULL THEN sGLName ELSE sBPName END AS BP,";
            sSQL += Environment.NewLine + "dtGLDate AS Date1, CASE WHEN sCategoryCode IN ('50', '51') THEN sDocuRef1 ELSE '' END AS Ref1,";
            sSQL += Environment.NewLine + "SUM(CASE WHEN isGLDebit = 1 THEN nGLAAmt ELSE -nGLAAmt END) * CASE WHEN sCategoryCode IN ('50', '51') THEN -1 ELSE 1 END AS Amt1";
            sSQL += Environment.NewLine + "FROM jalrabexGLSummary gl";
            sSQL += Environment.NewLine + "LEFT OUTER JOIN jalrabexBP bp ON gl.sBPCode = bp.sBPCode";
            sSQL += Environment.NewLine + "LEFT OUTER JOIN jalrabexChart c ON gl.sChartCode = c.sChartCode";
            sSQL += Environment.NewLine + "LEFT OUTER JOIN jalrabexIV iv ON gl.sCompanyCode = iv.sCompanyCode AND gl.sIVNum = iv.sIVNum";
            sSQL += Environment.NewLine + "WHERE gl.sCompanyCode = '" + CurrentAccess.sCompanyCode + "' AND dtGLPostDate <= '" + sToDate + "'";
            // This list has no category 31, unlike the costing and project queries, so postings in
            // category 31 never appear in this report.
            sSQL += Environment.NewLine + "AND sCategoryCode IN ('30', '40', '41', '50', '51')";
            sSQL += Environment.NewLine + getAndJob(sJob);
            if (isExcludeExch)
                sSQL += Environment.NewLine + "AND sGLRef_10 NOT LIKE '%EXCH'";
            sSQL += Environment.NewLine + "GROUP BY sDocuType, dtGLDate, sDocuNum, sBPName, sGLName, sCategoryCode, sDocuRef1";
            // Documents whose postings net to zero within a group are dropped. The sign flip
            // inside the HAVING does not change the test for zero.
            sSQL += Environment.NewLine + "HAVING SUM(CASE WHEN isGLDebit = 1 THEN -nGLAAmt ELSE nGLAAmt END) <> 0";
            sSQL += Environment.NewLine + "|} a";
            sSQL += Environment.NewLine + "LEFT OUTER JOIN {|";
            // The settlement set holds postings that reference another document: both their own
            // type and their own number must differ from sGLRef_1 and sGLRef_2. Amt2 is
            // credit-positive.
            sSQL += Environment.NewLine + "SELECT sGLRef_1, sGLRef_2,";
            sSQL += Environment.NewLine + "dtGLDate AS Date2, sDocuRef AS Ref2, SUM(CASE WHEN isGLDebit = 1 THEN -nGLAAmt ELSE nGLAAmt END) AS Amt2";
            sSQL += Environment.NewLine + "FROM jalrabexGLSummary";
            sSQL += Environment.NewLine + "WHERE sCompanyCode = '" + CurrentAccess.sCompanyCode + "' AND dtGLPostDate <= '" + sToDate + "'";
            sSQL += Environment.NewLine + "AND sDocuType <> sGLRef_1 AND sDocuNum <> sGLRef_2";
            sSQL += Environment.NewLine + "GROUP BY sGLRef_1, sGLRef_2, dtGLDate, sDocuRef";
            // A document matched by several settlement rows comes out once per settlement. The
            // loop below clears the repeated document columns.
            sSQL += Environment.NewLine + "|} b ON DocuType = sGLRef_1 AND Docu = sGLRef_2";
            // The ORDER BY on the last SELECT of a UNION sorts the combined result, so quotations
            // (Type 0) come first, then Type 1 and Type 2 rows by date and document.
            sSQL += Environment.NewLine + "ORDER BY Type, Date1, Docu";

            string sQuery = sUnion + Environment.NewLine + "UNION ALL" + Environment.NewLine + sSQL;
            DataSet ds = JALRABEXUtility.getDataSet(sQuery, true);

            //set same document no. display only once
            DataRow[] drs = ds.Tables[0].Select("Type = 1");
            // Repeats of a document sit next to each other because of the sort on Type, Date1 and
            // Docu. For example, document D1 with settlements S1 and S2 gives two rows. The second
            // row keeps its settlement columns but loses its Date1, Docu, BP and Ref1 and gets
            // Amt1 0, so D1's amount is counted once. Type 2 rows are not cleared.
            string sDocu = "";
            foreach (DataRow dr in drs)
            {
                if (sDocu == JALRABEXConvert.ToString(dr["Docu"]))
                {
                    dr["Date1"] = DBNull.Value;
                    dr["Docu"] = "";
                    dr["BP"] = "";
                    dr["Ref1"] = "";
                    dr["Amt1"] = 0;
                }
                else
                    sDocu = JALRABEXConvert.ToString(dr["Docu"]);
            }
            return ds;
        }

        /// <summary>
        /// Project report. One contract row per job comes from jalrabexJob as Type 0, followed by
        /// GL postings grouped by date, document and account: Type 1 is Income, 2 is Cost of Sales,
        /// and 3 is Expenses.
        /// </summary>
        public static DataSet getJobProjectDS(DateTime dtTo, string sJob, bool isExcludeExch)
        {
            // The contract branch and the GL branch must give the same ten columns in the same
            // order for the UNION ALL.
            string sToDate = JALRABEXDate.DateToDBString(dtTo);

            // The contract row has Cost and Net at zero and Balance equal to the contract amount.
            // getWhereJob adds its own WHERE, and the job query has no company condition.
            string sQOSQL = "SELECT 0 AS Type, 'Contract Amount' AS TypeDescription, dtJobStart AS Date, sJobCode + ' - ' + sJobDescription AS Document, '' AS Account, '' AS Remark, nJobAmount AS Amount, 0.00 AS Cost, 0.00 AS Net, nJobAmount AS Balance FROM jalrabexJob";
            sQOSQL += Environment.NewLine + getWhereJob(sJob);

            string sGLSQL = "SELECT";
            sGLSQL += Environment.NewLine + "CASE WHEN sCategoryCode IN ('50', '51') THEN 1 ELSE (CASE WHEN sCategoryCode IN ('40', '41') THEN 2 ELSE 3 END) END AS Type";
            sGLSQL += Environment.NewLine + ", CASE WHEN sCategoryCode IN ('50', '51') THEN 'Income' ELSE (CASE WHEN sCategoryCode IN ('40', '41') THEN 'Cost of Sales' ELSE 'Expenses' END) END AS TypeDescription";
            sGLSQL += Environment.NewLine + ", dtGLDate AS Date";
            sGLSQL += Environment.NewLine + ", sDocuNum AS Document";
            sGLSQL += Environment.NewLine + ", gl.sChartCode AS Account";
            sGLSQL += Environment.NewLine + ", CASE WHEN sBPName IS NULL THEN sGLName ELSE sBPName END AS Remark";

            // For a 1000 credit to income, Amount is 1000, Cost 0, Net 1000 and Balance -1000. For
            // a 300 debit to cost of sales, Amount is 300, Cost 300, Net -300 and Balance 300.
            // Balance never takes the income sign flip.
            sGLSQL += Environment.NewLine + ", SUM(CASE WHEN isGLDebit = 1 THEN nGLAAmt ELSE -nGLAAmt END) * CASE WHEN sCategoryCode IN ('50', '51') THEN -1 ELSE 1 END AS Amount";
            sGLSQL += Environment.NewLine + ", SUM(CASE WHEN isGLDebit = 1 THEN nGLAAmt ELSE -nGLAAmt END) * CASE WHEN sCategoryCode IN ('50', '51') THEN 0 ELSE 1 END AS Cost";
            sGLSQL += Environment.NewLine + ", SUM(CASE WHEN isGLDebit = 0 THEN nGLAAmt ELSE -nGLAAmt END) AS Net";
            sGLSQL += Environment.NewLine + ", SUM(CASE WHEN isGLDebit = 1 THEN nGLAAmt ELSE -nGLAAmt END) AS Balance";
            sGLSQL += Environment.NewLine + "FROM jalrabexGLSummary gl";
            sGLSQL += Environment.NewLine + "LEFT OUTER JOIN jalrabexBP bp ON gl.sBPCode = bp.sBPCode";
            sGLSQL += Environment.NewLine + "LEFT OUTER JOIN jalrabexChart c ON gl.sChartCode = c.sChartCode";
            sGLSQL += Environment.NewLine + "WHERE gl.sCompanyCode = '" + CurrentAccess.sCompanyCode + "' AND dtGLPostDate <= '" + sToDate + "'";
            sGLSQL += Environment.NewLine + "AND sCategoryCode IN ('30', '31', '40', '41', '50', '51')";
            sGLSQL += Environment.NewLine + getAndJob(sJob);
            if (isExcludeExch)
                sGLSQL += Environment.NewLine + "AND sGLRef_10 NOT LIKE '%EXCH'";
            sGLSQL += Environment.NewLine + "GROUP BY dtGLDate, sDocuNum, gl.sChartCode, sBPName, sGLName, sCategoryCode";
            sGLSQL += Environment.NewLine + "HAVING SUM(CASE WHEN isGLDebit = 1 THEN -nGLAAmt ELSE nGLAAmt END) <> 0";

            // The combined query has no ORDER BY, so the order of rows from the server is not
            // fixed, and the report layout has to do any sorting.
            string sQuery = sQOSQL + Environment.NewLine + "UNION ALL" + Environment.NewLine + sGLSQL;
            return JALRABEXUtility.getDataSet(sQuery);
        }

        /// <summary>
        /// Loads the stored chart XML for a code through the shared connection. The first row read
        /// supplies the XML, and an empty string is returned when no row matches.
        /// </summary>
        public static string getMLChartXml(string sCode)
        {
            MLChart ml = new MLChart(CurrentAccess.cnPublic);
            ml.sMLChartCode = sCode;
            ml.WhereFilter = MLChartDC.WhereFilters.sMLChartCode;
            ml.Open(false);
            if (ml.Read())
                return ml.sMLChartXml;
            return "";
        }

        /// <summary>
        /// Builds the AND-prefixed job filter used inside larger WHERE clauses. Unlike
        /// getJobCondition, an empty sJob here means no filter at all, the same as 'All'. For sJob
        /// "'J1','J2'" the result is AND ISNULL(sJobCode,'NULL') IN ('J1', 'J2'). Because of the
        /// ISNULL, a list containing 'NULL' also picks up rows with no job code.
        /// </summary>
        public static string getAndJob(string sJob)
        {
            string sJobFilter = "";
            if (sJob != "" && sJob != "'All'")
            {
                sJobFilter = "AND ISNULL(sJobCode,'NULL') IN (" + toSqlList(sJob) + ")";
            }
            return sJobFilter;
        }

        /// <summary>
        /// Doubles each single quote so a value can sit inside a SQL string literal, for example
        /// A'B becomes A''B. A null becomes an empty string.
        /// </summary>
        private static string escapeSql(string sValue)
        {
            return (sValue ?? "").Replace("'", "''");
        }

        /// <summary>
        /// Parses a string of single-quoted items and rebuilds it as a SQL IN list. Text outside
        /// quotes, such as commas and spaces, is skipped, and inside an item a doubled quote stands
        /// for one quote. For example, "'A', 'B''C'" gives the items A and B'C and returns 'A',
        /// 'B''C'. With no quoted item the result is NULL, so IN (NULL) matches nothing. An
        /// unterminated last item runs to the end of the string.
        /// </summary>
        private static string toSqlList(string sList)
        {
            List<string> items = new List<string>();
            int i = 0;
            while (i < sList.Length)
            {
                // Any character before an opening quote is ignored, so separators of any kind
                // between items work.
                if (sList[i] != '\'')
                {
                    i++;
                    continue;
                }
                StringBuilder sb = new StringBuilder();
                // Skips the opening quote so the inner loop reads only the item's content.
                i++;
                while (i < sList.Length)
                {
                    if (sList[i] == '\'')
                    {
                        // Two quotes in a row stand for one quote inside the item, and both are
                        // consumed.
                        if (i + 1 < sList.Length && sList[i + 1] == '\'')
                        {
                            sb.Append('\'');
                            i += 2;
                            continue;
                        }
                        // A single quote ends the item. The outer loop then looks for the next
                        // opening quote.
                        i++;
                        break;
                    }
                    sb.Append(sList[i]);
                    i++;
                }
                // The item is escaped again on output, so the quotes removed while parsing come
                // back doubled. An empty item '' gives ''.
                items.Add("'" + escapeSql(sb.ToString()) + "'");
            }
            return items.Count == 0 ? "NULL" : string.Join(", ", items);
        }

        /// <summary>
        /// Wraps getJobCondition in a WHERE clause for queries that have no other condition. For
        /// 'All' it returns an empty string, and the query then reads every row.
        /// </summary>
        public static string getWhereJob(string sJob)
        {
            string sJobFilter = getJobCondition(sJob, false);
            if (sJobFilter != "")
                sJobFilter = "WHERE " + sJobFilter;
            return sJobFilter;
        }

        /// <summary>
        /// There are three cases. An empty sJob selects rows whose job code is NULL or empty, 'All'
        /// gives an empty string, and a quoted list gives sJobCode IN (...) through toSqlList. Rows
        /// with a NULL job code never match the list form.
        /// </summary>
        public static string getJobCondition(string sJob, bool isWhere)
        {
            string sJobFilter = "";
            if (sJob == "")
            {
                sJobFilter = "ISNULL(sJobCode, '') = '' ";
            }
            else if (sJob != "" && sJob != "'All'")
            {
                sJobFilter = "sJobCode IN (" + toSqlList(sJob) + ")";
            }
            return sJobFilter;
        }

        /// <summary>
        /// Single-level costing report. The contract amount is read first because it decides the
        /// wording of the Job parameter. The set from getJobCostingDS is bound to dtPL in
        /// rptJob.rdlc.
        /// </summary>
        public static void printJobCosting(List<ReportParameter> p, string sJobTitle, string sJob, DateTime dtTo, string sDocuType, bool isExcludeExch)
        {
            decimal decContractAmount = getContractAmount(sJob);

            DataSet ds = getJobCostingDS(dtTo, sJob, sDocuType, isExcludeExch);

            // The dd/MMM/yyyy pattern takes its month abbreviation from the current culture.
            p.Add(new ReportParameter("Title", "JOB COSTING REPORT AS AT " + dtTo.ToString("dd/MMM/yyyy"), false));
            if (sJobTitle == "")
                p.Add(new ReportParameter("Job", "", false));
            else
            {
                // A zero contract amount, which includes the no-match case when the helper turns
                // DBNull into 0, shows only the title. A non-zero amount shows sJob as passed,
                // quotes included, and formats the amount with the company currency's decimal
                // format.
                if (decContractAmount == 0)
                    p.Add(new ReportParameter("Job", " FOR JOB: " + sJobTitle, false));
                else
                    p.Add(new ReportParameter("Job", " FOR JOB: " + sJob + " Contract Amount:" + decContractAmount.ToString(JALRABEXUtility.getDecimalFormat(CurrentAccess.sCompanyCurrency)), false));

            }
            // Amount is fixed at "0" for this report, while the data set carries the figures.
            p.Add(new ReportParameter("Amount", "0", false));

            // ShowDialog blocks until the viewer closes, so the method returns only after the user
            // has finished with the report.
            JALRABEXPrint rpt = new JALRABEXPrint(CurrentAccess.sBinPath + @"\Reports\rptJob.rdlc", "dtPL", ds, p.ToArray());
            rpt.StartPosition = FormStartPosition.CenterScreen;
            rpt.ShowDialog();

        }


        /// <summary>
        /// Multi-level costing report for PrintReport. The report file name comes from sReportName,
        /// and the tree code and depth go to the regrouping overload of getJobCostingDS. The
        /// caller's ReportParameter list p receives Title, SubTitle, Job and Amount after any
        /// option parameters it already holds.
        /// </summary>
        public static void printJobCosting(List<ReportParameter> p, string sJobTitle, String sReportName, String sFormTitle, List<ReportParameter> newP, string sReportTitle, string sTypeTitle,
             string sJob, string ucMLSelection1Code, int ucMLSelection1Level, DateTime dtTo, string sDocuType, bool isExcludeExch)
        {
            // The contract amount is read even when the Job parameter ends up blank below.
            decimal decContractAmount = getContractAmount(sJob);

            DataSet ds = getJobCostingDS(ucMLSelection1Code, ucMLSelection1Level, dtTo, sJob, sDocuType, isExcludeExch);

            p.Add(new ReportParameter("Title", sReportTitle));
            // sJobTitle here is the filter suffix from PrintReport: " ( Filtered )" or empty. The
            // SubTitle line thus reads as type, date and that suffix.
            p.Add(new ReportParameter("SubTitle", string.Format("Type: {0}      Date: As At {1} {2} ", sTypeTitle, dtTo.ToString("dd/MMM/yyyy"), sJobTitle)));

            // Job stays blank when no specific job is selected or when the subtitle already shows
            // a suffix. From PrintReport, a single job with IsShowFilter set to TRUE gives an
            // empty suffix, so this else branch shows the job code with quotes removed.
            if ((sJob == "" || sJob == "'All'") || !string.IsNullOrEmpty(sJobTitle))
                p.Add(new ReportParameter("Job", "", false));
            else
            {
                // The Job text has inline HTML tags, so the report text box must render HTML for
                // them to show as bold and a line break.
                if (decContractAmount == 0)
                    p.Add(new ReportParameter("Job", "<b>JOB : </b>" + sJob.Replace("'", ""), false));
                else
                    p.Add(new ReportParameter("Job", "<b>JOB : </b>" + sJob.Replace("'", "") + " <br><b>Contract Amount : </b>" + decContractAmount.ToString(JALRABEXUtility.getDecimalFormat(CurrentAccess.sCompanyCurrency)), false));
            }
            p.Add(new ReportParameter("Amount", "0", false));

            // The report path and window text both contain sReportName, so the name must match an
            // .rdlc file in the Reports folder under sBinPath.
            JALRABEXPrint rpt = new JALRABEXPrint(CurrentAccess.sBinPath + @"\Reports\" + sReportName + ".rdlc", "dtPL", ds, p.ToArray());
            rpt.Text = "NorsaVexPrint - " + sFormTitle + " [" + sReportName + "]";
            rpt.StartPosition = FormStartPosition.CenterScreen;
            rpt.ShowDialog();


        }





        /// <summary>
        /// Document P&amp;L report. Amount is the Type 1 total minus the Type 2 total of Amt1, and
        /// quotations (Type 0) are left out. Repeated document rows had Amt1 set to 0 in
        /// getJobCostingDocumentDS, so each document counts once. For example, Type 1 rows of 1000
        /// and 0 and a Type 2 row of 300 give 700, formatted with sFormat.
        /// </summary>
        public static void printJobPLDocu(List<ReportParameter> p, string sJobTitle, DateTime dtTo, string sJob, bool isExcludeExch, string sFormat)
        {
            DataSet ds = getJobCostingDocumentDS(dtTo, sJob, isExcludeExch);

            p.Add(new ReportParameter("Title", "JOB PROFIT & LOSS AS AT " + dtTo.ToString("dd/MMM/yyyy"), false));
            p.Add(new ReportParameter("Job", "Job Code : " + sJobTitle, false));
            p.Add(new ReportParameter("DateFormat", CurrentAccess.sDateFormat, false));

            // The sum adds Amt1 in the order of the rows, and a type value other than 1 or 2
            // contributes nothing.
            decimal dec = 0;
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                int iType = JALRABEXConvert.ToInt32(dr["Type"]);
                if (iType == 0)
                {
                }
                else if (iType == 1)
                {
                    dec += JALRABEXConvert.ToDecimal(dr["Amt1"]);
                }
                else if (iType == 2)
                {
                    dec -= JALRABEXConvert.ToDecimal(dr["Amt1"]);
                }
            }
            p.Add(new ReportParameter("Amount", dec.ToString(sFormat), false));
            JALRABEXPrint rpt = new JALRABEXPrint(CurrentAccess.sBinPath + @"\Reports\rptJobPLDocu.rdlc", "dtJobPLDocu", ds, p.ToArray());
            rpt.StartPosition = FormStartPosition.CenterScreen;
            rpt.ShowDialog();
        }


        /// <summary>
        /// Same data and Amount total as the other printJobPLDocu, with the title, subtitle, report
        /// file and window text supplied by PrintReport. The Job parameter follows the same
        /// blank-or-code rule as the multi-level costing print.
        /// </summary>
        public static void printJobPLDocu(List<ReportParameter> p, string sJobTitle, String sReportName, String sFormTitle, List<ReportParameter> newP, string sReportTitle, string sTypeTitle, DateTime dtTo, string sJob,
            bool isExcludeExch, string sFormat)
        {
            DataSet ds = getJobCostingDocumentDS(dtTo, sJob, isExcludeExch);

            p.Add(new ReportParameter("Title", sReportTitle));
            p.Add(new ReportParameter("SubTitle", string.Format("Type: {0}      Date: As At {1} {2}", sTypeTitle, dtTo.ToString("dd/MMM/yyyy"), sJobTitle)));
            // Job is blank for no job, for 'All', or when a filter suffix is shown. Otherwise it
            // shows the job text with quotes removed.
            if ((sJob == "" || sJob == "'All'") || !string.IsNullOrEmpty(sJobTitle))
                p.Add(new ReportParameter("Job", "", false));
            else
            {
                p.Add(new ReportParameter("Job", "<b>JOB : </b>" + sJob.Replace("'", ""), false));
            }
            p.Add(new ReportParameter("DateFormat", CurrentAccess.sDateFormat, false));

            // The same Type 1 minus Type 2 total as the other overload.
            decimal dec = 0;
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                int iType = JALRABEXConvert.ToInt32(dr["Type"]);
                if (iType == 0)
                {
                }
                else if (iType == 1)
                {
                    dec += JALRABEXConvert.ToDecimal(dr["Amt1"]);
                }
                else if (iType == 2)
                {
                    dec -= JALRABEXConvert.ToDecimal(dr["Amt1"]);
                }
            }
            p.Add(new ReportParameter("Amount", dec.ToString(sFormat), false));
            JALRABEXPrint rpt = new JALRABEXPrint(CurrentAccess.sBinPath + @"\Reports\" + sReportName + ".rdlc", "dtJobPLDocu", ds, p.ToArray());
            rpt.Text = "NorsaVexPrint - " + sFormTitle + " [" + sReportName + "]";
            rpt.StartPosition = FormStartPosition.CenterScreen;
            rpt.ShowDialog();
        }



        /// <summary>
        /// Project report bound to dtJob in rptJobProject.rdlc. Unlike the costing print, no Amount
        /// parameter is added, so the report does not receive one from this method.
        /// </summary>
        public static void printJobProject(List<ReportParameter> p, string sJobTitle, DateTime dtTo, string sJob, bool isExcludeExch)
        {
            DataSet ds = getJobProjectDS(dtTo, sJob, isExcludeExch);

            p.Add(new ReportParameter("Title", "PROJECT REPORT AS AT " + dtTo.ToString("dd/MMM/yyyy"), false));
            p.Add(new ReportParameter("DateFormat", CurrentAccess.sDateFormat, false));
            if (sJobTitle == "")
                p.Add(new ReportParameter("Job", "", false));
            else
                p.Add(new ReportParameter("Job", " FOR JOB: " + sJobTitle, false));

            JALRABEXPrint rpt = new JALRABEXPrint(CurrentAccess.sBinPath + @"\Reports\rptJobProject.rdlc", "dtJob", ds, p.ToArray());
            rpt.StartPosition = FormStartPosition.CenterScreen;
            rpt.ShowDialog();
        }

        /// <summary>
        /// Project report for PrintReport. The data comes from getJobProjectDS, and the report and
        /// window names come from the arguments. The Job rule matches the other PrintReport
        /// targets.
        /// </summary>
        public static void printJobProject(List<ReportParameter> p,  string sJobTitle, String sReportName, String sFormTitle, List<ReportParameter> newP, string sReportTitle, string sTypeTitle, DateTime dtTo, string sJob,
            bool isExcludeExch)
        {
            DataSet ds = getJobProjectDS(dtTo, sJob, isExcludeExch);

            p.Add(new ReportParameter("Title", sReportTitle));
            p.Add(new ReportParameter("SubTitle", string.Format("Type: {0}      Date: As At {1} {2}", sTypeTitle, dtTo.ToString("dd/MMM/yyyy"), sJobTitle)));
            p.Add(new ReportParameter("DateFormat", CurrentAccess.sDateFormat, false));
            if ((sJob == "" || sJob == "'All'") || !string.IsNullOrEmpty(sJobTitle))
                p.Add(new ReportParameter("Job", "", false));
            else
            {
                p.Add(new ReportParameter("Job", "<b>JOB : </b>" + sJob.Replace("'", ""), false));
            }

            JALRABEXPrint rpt = new JALRABEXPrint(CurrentAccess.sBinPath + @"\Reports\" + sReportName + ".rdlc", "dtJob", ds, p.ToArray());
            rpt.Text = "NorsaVexPrint - " + sFormTitle + " [" + sReportName + "]";
            rpt.StartPosition = FormStartPosition.CenterScreen;
            rpt.ShowDialog();
        }


        /// <summary>
        /// Entry point for the report codes. It derives the job filter suffix, turns the option
        /// string into parameters, adds Company and ValueFormat, and hands the shared parameter
        /// list to the print method for l_ReportCode. A code not listed here shows no report.
        /// </summary>
        public static void PrintReport(string sFormat, string sJob, bool isCode, string l_ReportOptionParameter, string l_ReportCode, string l_ReportName, string l_FormTitle,
             string l_ReportTitle, string l_TypeTitle, string ucMLSelection1Code, int ucMLSelection1Level, DateTime dtTo, String sDocuType, bool isExcludeExch)
        {
            // A job title exists only for a specific job selection. An empty sJob or 'All' leaves
            // it empty, so no filter suffix is used.
            string sJobTitle = "";
            if (sJob != "" && sJob != "'All'")
                sJobTitle = "<b>JOB : </b>" + sJob.Replace("'", "");

            string sSubTitle = string.Empty;
            // The default suffix marks a filtered report. It is cleared when there is no job
            // filter or when IsShowFilter is TRUE.
            string sJobStr = " ( Filtered )";
            if (string.IsNullOrEmpty(sJobTitle))
            {
                sJobStr = string.Empty;
                sSubTitle = string.Empty;
            }

            var ReportParameter = new List<Microsoft.Reporting.WinForms.ReportParameter>();
            var NewReportPara = new List<Microsoft.Reporting.WinForms.ReportParameter>();
            if (l_ReportOptionParameter != string.Empty)
            {

                // The option string holds alternating names and values, such as
                // "Foo|1|IsShowFilter|true". Entries must come in pairs, because an odd count
                // makes arrayParameter[i + 1] run past the end of the array.
                string[] arrayParameter = l_ReportOptionParameter.Split('|');


                for (int i = 0; i < arrayParameter.Length; i += 2)
                {
                    if (arrayParameter[i] == "IsShowFilter")
                    {

                        // The value check ignores case, so true, True and TRUE all clear the
                        // suffix.
                        if (arrayParameter[i + 1].ToUpper() == "TRUE")
                        {
                            sJobStr = string.Empty;
                            sSubTitle = sJobTitle;
                        }
                    }
                    else
                    {
                        // Every pair except IsShowFilter becomes a report parameter in both lists.
                        // Only the first list is passed to the reports as parameters.
                        ReportParameter.Add(new Microsoft.Reporting.WinForms.ReportParameter(arrayParameter[i], arrayParameter[i + 1], false));
                        NewReportPara.Add(new Microsoft.Reporting.WinForms.ReportParameter(arrayParameter[i], arrayParameter[i + 1], false));
                    }
                }
            }

            // Company and ValueFormat follow the option parameters, so every dispatched report
            // receives them.
            ReportParameter.Add(new Microsoft.Reporting.WinForms.ReportParameter("Company", CurrentAccess.sCompanyName, false));
            ReportParameter.Add(new Microsoft.Reporting.WinForms.ReportParameter("ValueFormat", sFormat, false));
            // Each branch passes sJobStr, not the job title, as the callee's title argument. This
            // value decides whether the callee's Job parameter stays blank.
            if (l_ReportCode == "JOB_S0001")
            {
                printJobCosting(ReportParameter, sJobStr, l_ReportName, l_FormTitle, NewReportPara, l_ReportTitle, l_TypeTitle, sJob, ucMLSelection1Code,
                    ucMLSelection1Level, dtTo, sDocuType, isExcludeExch);
            }
            else if (l_ReportCode == "JOB_S0002")
                printJobPLDocu(ReportParameter, sJobStr, l_ReportName, l_FormTitle, NewReportPara, l_ReportTitle, l_TypeTitle, dtTo, sJob, isExcludeExch, sFormat);
            else if (l_ReportCode == "JOB_S0003")
                printJobProject(ReportParameter, sJobStr, l_ReportName, l_FormTitle, NewReportPara, l_ReportTitle, l_TypeTitle, dtTo, sJob, isExcludeExch);

            else if (l_ReportCode == "JOB_C0001")
                printCustomJobReport(ReportParameter, sJobStr, l_ReportName, l_FormTitle, NewReportPara, l_ReportTitle, l_TypeTitle, dtTo, sJob, isExcludeExch, sFormat);
            else if (l_ReportCode == "JOB_C0002")
                printCustomJobReport2(ReportParameter, sJobStr, l_ReportName, l_FormTitle, NewReportPara, l_ReportTitle, l_TypeTitle, dtTo, sJob, isExcludeExch, sFormat);
            else if (l_ReportCode == "JOB_C0004")
                printCustomJobreport4(ReportParameter, sJobStr, l_ReportName, l_FormTitle, NewReportPara, l_ReportTitle, l_TypeTitle, dtTo, sJob, isExcludeExch, sFormat);
            else if (l_ReportCode == "JOB_C0005")
                printCustomJobReport5(ReportParameter, sJobStr, l_ReportName, l_FormTitle, NewReportPara, l_ReportTitle, l_TypeTitle, dtTo, sJob, isExcludeExch, sFormat);
        }

        /// <summary>
        /// Custom document listing. It lists GL postings with a looked-up subject and settlement
        /// history (sCategory 1 for income, 2 for other), then adds jalrabexRO documents as
        /// category 2 and quotations as category 0. The text and zero columns after nAmt2 are
        /// placeholders filled in below.
        /// </summary>
        public static void printCustomJobReport(List<ReportParameter> p, string sJobTitle, String sReportName, String sFormTitle, List<ReportParameter> newP, string sReportTitle, string sTypeTitle, 
            DateTime dtTo, string sJob, bool isExcludeExch, string sFormat)
        {
            // Custom document listing. GL rows are read, then each row gets a subject and, for
            // some document types, a settlement history. Then the other document rows are
            // appended. The GL and appended queries compare dates with < instead of <=.
            string sDate = JALRABEXDate.DateToDBString(dtTo);


            string sSQL = "SELECT";
            sSQL += Environment.NewLine + "sCategory, dtGLDate, sDocuType, sDocuNum, sJobCode, sName, ";
            // nAmt1 is credit-positive for category 1 and debit-positive otherwise. nAmt2 is
            // credit-positive for every category, because both branches negate. For example, a
            // 1000 credit on category 1 gives nAmt1 1000 and nAmt2 1000, and a 400 debit on
            // category 2 gives nAmt1 400 and nAmt2 -400.
            sSQL += Environment.NewLine + "SUM(CASE WHEN sCategory = 1 THEN -nAmt ELSE nAmt END) AS nAmt1,";
            sSQL += Environment.NewLine + "SUM(CASE WHEN sCategory = 1 THEN -nAmt ELSE -nAmt END) AS nAmt2,";
            sSQL += Environment.NewLine + "'' AS sSubject, 0.00 AS nRAmt, 0.00 AS nOAmt, '' AS sRAmt, '' AS sOAmt, '' AS dtVDate, '' AS sVRef, '' AS sVNum";
            sSQL += Environment.NewLine + "FROM (";
            sSQL += Environment.NewLine + "SELECT";
            sSQL += Environment.NewLine + "  CASE WHEN sCategoryCode IN ('50', '51') THEN 1 ELSE 2 END AS sCategory, ";
            sSQL += Environment.NewLine + "  dtGLDate, sDocuType, sDocuNum, sJobCode,";
            sSQL += Environment.NewLine + "  CASE WHEN gl.sBPCode is NULL THEN sGLName ELSE sBPName END AS sName,";
            sSQL += Environment.NewLine + "  CASE WHEN  isGLDebit = 1 THEN nGLTAmt ELSE -nGLTAmt END AS nAmt";
            sSQL += Environment.NewLine + "FROM";
            sSQL += Environment.NewLine + "  jalrabexGLSummary gl";
            sSQL += Environment.NewLine + "LEFT OUTER JOIN";
            sSQL += Environment.NewLine + "  jalrabexBP bp ON gl.sBPCode = bp.sBPCode";
            sSQL += Environment.NewLine + "LEFT OUTER JOIN";
            sSQL += Environment.NewLine + "  jalrabexChart c ON gl.sChartCode = c.sChartCode";
            sSQL += Environment.NewLine + "WHERE";
            // Zero postings are dropped before grouping. The inner query uses nGLTAmt, not the
            // nGLAAmt read by the costing queries.
            sSQL += Environment.NewLine + "  sCompanyCode = '" + CurrentAccess.sCompanyCode + "' AND dtGLPostDate < '" + sDate + "' AND sCategoryCode IN ('30', '31', '40', '41', '50', '51') AND nGLTamt <> 0 ";
            sSQL += Environment.NewLine + getAndJob(sJob);
            sSQL += Environment.NewLine + ") a";
            sSQL += Environment.NewLine + "GROUP BY sCategory, dtGLDate, sDocuType, sDocuNum, sJobCode, sName";
            sSQL += Environment.NewLine + "ORDER BY dtGLDate, sDocuNum";

            DataSet ds = JALRABEXUtility.getDataSet(sSQL);

            // One extra lookup runs per GL row, and settlement rows run one more query each, so
            // the work grows with the number of rows. A lookup that reads nothing leaves sSubject
            // at its empty placeholder.
            foreach (DataRow row in ds.Tables[0].Rows)
            {
                string t_sDocuType = JALRABEXConvert.ToString(row["sDocuType"]);
                string t_sDocuNum = JALRABEXConvert.ToString(row["sDocuNum"]);
                string t_sJobCode = JALRABEXConvert.ToString(row["sJobCode"]);
                decimal t_nAmt1 = JALRABEXConvert.ToDecimal(row["nAmt1"]);
                decimal t_nRAmt = 0;
                decimal t_nOAmt = 0;
                string sRAmt = "";
                string sOAmt = "";
                string sVDate = "";
                string sRef = "";
                string sNum = "";

                if (t_sDocuType == "IV")
                {
                    IV tsql = new IV(CurrentAccess.cnPublic);
                    tsql.WhereFilter = IV.WhereFilters.VALNOLIAWhereCustom;
                    tsql.VALNOLIAWhereCustom = " WHERE sCompanyCode = '" + CurrentAccess.sCompanyCode + "' AND sIVNum = '" + escapeSql(t_sDocuNum) + "' ";
                    tsql.Open(false);
                    if (tsql.Read())
                        row["sSubject"] = tsql.sIVSubject;
                }
                else if (t_sDocuType == "SI")
                {
                    SI tsql = new SI(CurrentAccess.cnPublic);
                    tsql.WhereFilter = SI.WhereFilters.ISCDWhereCustom;
                    tsql.VALNOLIAWhereCustom = " WHERE sCompanyCode = '" + CurrentAccess.sCompanyCode + "' AND sSINum = '" + escapeSql(t_sDocuNum) + "' ";
                    tsql.Open(false);
                    if (tsql.Read())
                        row["sSubject"] = tsql.sSISubject;
                }
                else if (t_sDocuType == "DN" || t_sDocuType == "CN" || t_sDocuType == "SD" || t_sDocuType == "SC")
                {
                    CD t_CD = new CD(CurrentAccess.cnPublic);
                    t_CD.WhereFilter = CD.WhereFilters.VALNOLIAWhereCustom;
                    t_CD.VALNOLIAWhereCustom = " WHERE sCompanyCode = '" + CurrentAccess.sCompanyCode + "' AND sCDNum = '" + escapeSql(t_sDocuNum) + "' ";
                    t_CD.Open(false);
                    if (t_CD.Read())
                        row["sSubject"] = t_CD.sCDSubject;
                }
                else if (t_sDocuType == "PV" || t_sDocuType == "RV")
                {
                    // PV and RV rows also take sVRef from the record. The settlement block below
                    // does not handle these types, so the value is kept.
                    RP t_CD = new RP(CurrentAccess.cnPublic);
                    t_CD.WhereFilter = RP.WhereFilters.ISCDWhereCustom;
                    t_CD.VALNOLIAWhereCustom = " WHERE sCompanyCode = '" + CurrentAccess.sCompanyCode + "' AND sRPNum = '" + escapeSql(t_sDocuNum) + "' ";
                    t_CD.Open(false);
                    if (t_CD.Read())
                    {
                        row["sSubject"] = t_CD.sRPRemark;
                        row["sVRef"] = t_CD.sRPRef;
                    }
                }
                else if (t_sDocuType == "PC")
                {
                    PC t_CD = new PC(CurrentAccess.cnPublic);
                    t_CD.WhereFilter = PC.WhereFilters.VALNOLIAWhereCustom;
                    t_CD.VALNOLIAWhereCustom = " WHERE sCompanyCode = '" + CurrentAccess.sCompanyCode + "' AND sPCNum = '" + escapeSql(t_sDocuNum) + "' ";
                    t_CD.Open(false);
                    if (t_CD.Read())
                    {
                        row["sSubject"] = t_CD.sPCRemark;
                        row["sVRef"] = t_CD.sPCRef;
                    }
                }
                else if (t_sDocuType == "JE")
                {
                    JE t_CD = new JE(CurrentAccess.cnPublic);
                    t_CD.WhereFilter = JE.WhereFilters.VALNOLIAWhereCustom;
                    t_CD.VALNOLIAWhereCustom = " WHERE sCompanyCode = '" + CurrentAccess.sCompanyCode + "' AND sJENum = '" + escapeSql(t_sDocuNum) + "' ";
                    t_CD.Open(false);
                    if (t_CD.Read())
                        row["sSubject"] = t_CD.sJESubject;
                }

                // Settlement history is built only for the six listed types. It looks for GL
                // postings whose sGLRef_1 and sGLRef_2 name this document and whose job code
                // equals the row's job code, with a NULL job code treated as empty.
                if (t_sDocuType == "IV" || t_sDocuType == "SI" || t_sDocuType == "DN" || t_sDocuType == "CN" || t_sDocuType == "SD" || t_sDocuType == "SC")
                {
                    if (JALRABEXConvert.ToString(row["sCategory"]) == "1")
                    {
                        // Category 1 rows sum debit-positive and the others credit-positive. sType
                        // 1 marks the document's own postings, where sGLRef_1 equals sDocuType,
                        // and the ORDER BY puts them before the sType 2 settlements.
                        sSQL = "SELECT (CASE WHEN sGLRef_1 = sDocuType THEN 1 ELSE 2 END) AS sType, dtGLDate, sDocuType, sDocuNum, sDocuRef, SUM(CASE WHEN isGLDebit = 1 THEN nGLTAmt ELSE -nGLTAmt END) AS nAmt FROM jalrabexGLSummary" + Environment.NewLine +
                                "WHERE sCompanyCode = '" + CurrentAccess.sCompanyCode + "' AND sGLRef_1 = '" + escapeSql(t_sDocuType) + "' AND sGLRef_2 = '" + escapeSql(t_sDocuNum) + "' AND ISNULL(sJobCode, '') = '" + escapeSql(t_sJobCode) + "' AND nGLTAmt <> 0" + Environment.NewLine +
                                "GROUP BY dtGLDate, sDocuType, sGLRef_1, sDocuNum, sDocuRef" + Environment.NewLine +
                                "ORDER BY (CASE WHEN sGLRef_1 = sDocuType THEN 1 ELSE 2 END), dtGLDate, sDocuNum";
                    }
                    else
                    {
                        sSQL = "SELECT (CASE WHEN sGLRef_1 = sDocuType THEN 1 ELSE 2 END) AS sType, dtGLDate, sDocuType, sDocuNum, sDocuRef, SUM(CASE WHEN isGLDebit = 1 THEN -nGLTAmt ELSE nGLTAmt END) AS nAmt FROM jalrabexGLSummary" + Environment.NewLine +
                                "WHERE sCompanyCode = '" + CurrentAccess.sCompanyCode + "' AND sGLRef_1 = '" + escapeSql(t_sDocuType) + "' AND sGLRef_2 = '" + escapeSql(t_sDocuNum) + "' AND ISNULL(sJobCode, '') = '" + escapeSql(t_sJobCode) + "' AND nGLTAmt <> 0" + Environment.NewLine +
                                "GROUP BY dtGLDate, sDocuType, sGLRef_1, sDocuNum, sDocuRef" + Environment.NewLine +
                                "ORDER BY (CASE WHEN sGLRef_1 = sDocuType THEN 1 ELSE 2 END), dtGLDate, sDocuNum";
                    }
                    DataTable dtPay = JALRABEXUtility.getDataTable(sSQL);
                    var t_nGroupCount = 0;
                    foreach (DataRow rowPay in dtPay.Rows)
                    {
                        if (JALRABEXConvert.ToString(rowPay["sType"]) == "1")
                            t_nOAmt += JALRABEXConvert.ToDecimal(rowPay["nAmt"]);
                        else if (JALRABEXConvert.ToString(rowPay["sType"]) == "2")
                        {
                            t_nGroupCount++;
                            decimal t_nAmt = JALRABEXConvert.ToDecimal(rowPay["nAmt"]);
                            t_nOAmt += t_nAmt;
                            t_nAmt = t_nAmt * -1;
                            t_nRAmt += t_nAmt;

                            if (sRAmt == "")
                                sRAmt = t_nAmt.ToString(sFormat);
                            else
                                sRAmt = sRAmt + Environment.NewLine + t_nAmt.ToString(sFormat);
                            if (sOAmt == "")
                                sOAmt = t_nOAmt.ToString(sFormat);
                            else
                                sOAmt = sOAmt + Environment.NewLine + t_nOAmt.ToString(sFormat);
                            if (sVDate == "")
                                sVDate = JALRABEXConvert.ToDateTime(rowPay["dtGLDate"]).ToString(CurrentAccess.sDateFormat);
                            else
                                sVDate = sVDate + Environment.NewLine + JALRABEXConvert.ToDateTime(rowPay["dtGLDate"]).ToString(CurrentAccess.sDateFormat);
                            if (sRef == "")
                                sRef = JALRABEXConvert.ToString(rowPay["sDocuRef"]);
                            else
                                sRef = sRef + Environment.NewLine + JALRABEXConvert.ToString(rowPay["sDocuRef"]);
                            if (sNum == "")
                                sNum = JALRABEXConvert.ToString(rowPay["sDocuNum"]);
                            else
                                sNum = sNum + Environment.NewLine + JALRABEXConvert.ToString(rowPay["sDocuNum"]);
                        }
                    }
                    // The numeric totals are stored only when there is more than one settlement. A
                    // single settlement leaves nRAmt and nOAmt at 0, while its line still appears
                    // in the text columns.
                    if (t_nGroupCount > 1)
                    {
                        row["nRAmt"] = t_nRAmt;
                        row["nOAmt"] = t_nOAmt;
                    }
                    else
                    {
                        row["nRAmt"] = 0;
                        row["nOAmt"] = 0;
                    }
                    // The text columns hold one line per settlement, joined with NewLine, so line
                    // n of every column refers to the same settlement.
                    row["sRAmt"] = sRAmt;
                    row["sOAmt"] = sOAmt;
                    row["dtVDate"] = sVDate;
                    row["sVRef"] = sRef;
                    row["sVNum"] = sNum;
                }

            }


            // jalrabexRO documents are appended as category 2 with nAmt2 as the negated amount,
            // and quotations below as category 0 with nAmt2 zero. Both use the same strict date
            // rule. Appended rows come after the GL rows and are not part of the ORDER BY above.
            sSQL = "SELECT dtRODate, a.sRONum, sBPName, sROSubject, sJobCode, SUM(nRODtlTAmt) AS nAmt" + Environment.NewLine +
                    "FROM jalrabexRO a" + Environment.NewLine + "LEFT OUTER JOIN jalrabexRODtl b ON a.sCompanyCode = b.sCompanyCode AND a.sRONum = b.sRONum" + Environment.NewLine +
                    "LEFT OUTER JOIN jalrabexBP bp ON a.sBPCode = bp.sBPCode" + Environment.NewLine +
                    "WHERE a.sCompanyCode = '" + CurrentAccess.sCompanyCode + "'  AND dtROdate < '" + sDate + "' AND nRODtlTAmt <> 0 " + Environment.NewLine +
                    getAndJob(sJob) + Environment.NewLine +
                    "GROUP BY dtRODate, a.sRONum, sROSubject, sBPName, sJobCode";
            DataTable dtRO = JALRABEXUtility.getDataTable(sSQL);
            foreach (DataRow rowRO in dtRO.Rows)
            {
                // Rows.Add() with no arguments makes and adds a row with default values. Each
                // placeholder column is set here so no DBNull is left.
                DataRow row = ds.Tables[0].Rows.Add();
                row["sCategory"] = 2;
                row["dtGLDate"] = rowRO["dtRODate"];
                row["sDocuType"] = "";
                row["sDocuNum"] = rowRO["sRONum"];
                row["sName"] = rowRO["sBPName"];
                row["sSubject"] = rowRO["sROSubject"];
                row["sJobCode"] = rowRO["sJobCode"];
                row["nAmt1"] = rowRO["nAmt"];
                row["nAmt2"] = JALRABEXConvert.ToDecimal(rowRO["nAmt"]) * -1;

                row["nRAmt"] = 0;
                row["nOAmt"] = 0;
                row["sRAmt"] = "";
                row["sOAmt"] = "";
                row["dtVDate"] = "";
                row["sVRef"] = "";
                row["sVNum"] = "";

            }

            sSQL = "SELECT dtQODate, a.sQONum, sBPName, sQOSubject, sJobCode, SUM(nQODtlTAmt) AS nAmt" + Environment.NewLine +
                    "FROM jalrabexQO a" + Environment.NewLine + "LEFT OUTER JOIN jalrabexQODtl b ON a.sCompanyCode = b.sCompanyCode AND a.sQONum = b.sQONum" + Environment.NewLine +
                    "LEFT OUTER JOIN jalrabexBP bp ON a.sBPCode = bp.sBPCode" + Environment.NewLine +
                    "WHERE a.sCompanyCode = '" + CurrentAccess.sCompanyCode + "'  AND dtQOdate < '" + sDate + "' AND nQODtlTAmt <> 0 " + Environment.NewLine +
                    getAndJob(sJob) + Environment.NewLine +
                    "GROUP BY dtQODate, a.sQONum, sQOSubject, sBPName, sJobCode";
            DataTable dtQO = JALRABEXUtility.getDataTable(sSQL);
            foreach (DataRow rowQO in dtQO.Rows)
            {
                DataRow row = ds.Tables[0].Rows.Add();
                row["sCategory"] = 0;
                row["dtGLDate"] = rowQO["dtQODate"];
                row["sDocuType"] = "";
                row["sDocuNum"] = rowQO["sQONum"];
                row["sName"] = rowQO["sBPName"];
                row["sSubject"] = rowQO["sQOSubject"];
                row["sJobCode"] = rowQO["sJobCode"];
                row["nAmt1"] = rowQO["nAmt"];
                row["nAmt2"] = 0;
                row["nRAmt"] = 0;
                row["nOAmt"] = 0;
                row["sRAmt"] = "";
                row["sOAmt"] = "";
                row["dtVDate"] = "";
                row["sVRef"] = "";
                row["sVNum"] = "";
            }

            // The SubTitle's job slot and the Job parameter are always blank, and Amount is fixed
            // at zero, for this report.
            p.Add(new ReportParameter("Title", sReportTitle));

            p.Add(new ReportParameter("SubTitle", string.Format("Type: {0}      Date: As At {1} {2}", sTypeTitle, dtTo.ToString("dd/MMM/yyyy"), "")));
            p.Add(new ReportParameter("Job", "", false));
            p.Add(new ReportParameter("DateFormat", CurrentAccess.sDateFormat, false));

            decimal dec = 0;
            p.Add(new ReportParameter("Amount", dec.ToString(sFormat), false));
            JALRABEXPrint rpt = new JALRABEXPrint(CurrentAccess.sBinPath + @"\Reports\" + sReportName + ".rdlc", "dtCustom", ds, p.ToArray());
            rpt.Text = "NorsaVexPrint - " + sFormTitle + " [" + sReportName + "]";
            rpt.StartPosition = FormStartPosition.CenterScreen;
            rpt.ShowDialog();
        }

        /// <summary>
        /// Per-job summary of open jobs that have at least one quotation. It reports quoted,
        /// invoiced and received totals, GL cost split by chart-code lists, and derived ratios, all
        /// up to dtTo. The query takes no job filter from sJob. The per-partner grouping of the
        /// quotation subquery means that a job quoted to two partners gives two rows, each carrying
        /// the full invoice, receipt and cost totals.
        /// </summary>
        public static void printCustomJobReport2_old(List<ReportParameter> p, string sJobTitle, String sReportName, String sFormTitle, List<ReportParameter> newP, string sReportTitle, string sTypeTitle, 
            DateTime dtTo, string sJob, bool isExcludeExch, string sFormat)
        {
            string sDate = JALRABEXDate.DateToDBString(dtTo);

            // The four lists are disjoint, and TL joins them, so nTotalCost equals the sum of the
            // four cost columns.
            string IN = "'700100-INS', '700101-INS', '700102-INS', '700103-INS', '700104-INS', '700105-INS', '700106-INS', '700107-INS', '700108-INS', '700109-INS', " +
                "'700200-INT', '700201-INT', '700202-INT', '700203-INT', '700204-INT', '700205-INT', '700206-INT', '700207-INT', '700208-INT', '700209-INT'";
            string DM = "'700110-INS', '700210-INT', '700140-INS', '700240-INT'";
            string SC = "'700111-INS', '700112-INS', '700113-INS', '700114-INS', '700115-INS', '700116-INS', '700117-INS', '700118-INS', '700119-INS', '700130-INS', '700131-INS', '700132-INS', '700133-INS', '700134-INS', '700135-INS', '700136-INS', '700137-INS', '700138-INS', '700139-INS', " +
                "'700211-INT', '700212-INT', '700213-INT', '700214-INT', '700215-INT', '700216-INT', '700217-INT', '700218-INT', '700219-INT', '700230-INT', '700231-INT', '700232-INT', '700233-INT', '700234-INT', '700235-INT', '700236-INT', '700237-INT', '700238-INT', '700239-INT'";
            string EQ = "'700120-INS', '700121-INS', '700122-INS', '700123-INS', '700124-INS', '700125-INS', '700126-INS', '700127-INS', '700128-INS', '700129-INS', " +
                "'700220-INT', '700221-INT', '700222-INT', '700223-INT', '700224-INT', '700225-INT', '700226-INT', '700227-INT', '700228-INT', '700229-INT'";
            string TL = IN + ", " + DM + ", " + SC + ", " + EQ;

            // A12 is quoted minus invoiced, A14 is invoiced minus received, and A20 is invoiced
            // minus cost. A21 is margin as a percent of invoiced. A22 is cost over job cost,
            // rounded to four places, times 100, A23 is that ratio times invoiced, and A24 is A23
            // minus cost. For example, job cost 10000, cost 2500 and invoiced 4000 give A20 1500,
            // A21 37.5, A22 25, A23 1000 and A24 -1500. A zero divisor gives 0.
            string sSQL = "SELECT" + Environment.NewLine +
                "a.sJobCode AS A1, a.sJobDescription AS A2, a.sJobRemark AS A3, a.nJobPercent AS A4, a.sJobType AS A5," + Environment.NewLine +
                "b.sBPName AS A6, a.sJobPerson AS A7, ISNULL(a.nJobCost, 0) AS A8, ISNULL(b.nQuoAmt, 0) AS A9, a.sJobLocation AS A10," + Environment.NewLine +
                "ISNULL(c.nInvAmt, 0) AS A11, ISNULL(b.nQuoAmt, 0) - ISNULL(c.nInvAmt, 0) AS A12," + Environment.NewLine +
                "ISNULL(d.nRecAmt, 0) AS A13, ISNULL(c.nInvAmt, 0) - ISNULL(d.nRecAmt, 0) AS A14," + Environment.NewLine +
                "ISNULL(e.nLabourCost, 0) AS A15, ISNULL(e.nMaterialCost, 0) AS A16, ISNULL(e.nSubconCost, 0) AS A17," + Environment.NewLine +
                "ISNULL(e.nEquipCost, 0) AS A18, ISNULL(e.nTotalCost, 0) AS A19, ISNULL(c.nInvAmt, 0) - ISNULL(e.nTotalCost, 0) AS A20," + Environment.NewLine +
                "CASE WHEN ISNULL(c.nInvAmt, 0) = 0 THEN 0 ELSE (ISNULL(c.nInvAmt, 0) - ISNULL(e.nTotalCost, 0)) / ISNULL(c.nInvAmt, 0) * 100 END AS A21," + Environment.NewLine +
                "CASE WHEN ISNULL(a.nJobCost, 0) = 0 THEN 0 ELSE ROUND(ISNULL(e.nTotalCost, 0) / ISNULL(a.nJobCost, 0), 4) * 100 END AS A22," + Environment.NewLine +
                "CASE WHEN ISNULL(a.nJobCost, 0) = 0 THEN 0 ELSE ROUND(ISNULL(e.nTotalCost, 0) / ISNULL(a.nJobCost, 0), 4) * ISNULL(c.nInvAmt, 0) END AS A23," + Environment.NewLine +
                "CASE WHEN ISNULL(a.nJobCost, 0) = 0 THEN 0 ELSE (ROUND(ISNULL(e.nTotalCost, 0) / ISNULL(a.nJobCost, 0), 4) * ISNULL(c.nInvAmt, 0)) - ISNULL(e.nTotalCost, 0) END AS A24" + Environment.NewLine +
                "FROM (SELECT * FROM jalrabexJob WHERE isJobComplete = 0) a" + Environment.NewLine +
                "INNER JOIN (" + Environment.NewLine +
                "  SELECT b.sJobCode, c.sBPName, SUM(b.nQODtlTAmt) AS nQuoAmt" + Environment.NewLine +
                "  FROM jalrabexQO a" + Environment.NewLine +
                "  LEFT OUTER JOIN jalrabexQODtl b ON a.sCompanyCode = b.sCompanyCode AND a.sQONum = b.sQONum" + Environment.NewLine +
                "  LEFT OUTER JOIN jalrabexBP c on a.sBPCode = c.sBPCode" + Environment.NewLine +
                "  WHERE a.sCompanyCode = '" + CurrentAccess.sCompanyCode + "' AND b.sJobCode IS NOT NULL AND dtQODate <= '" + sDate + "'" + Environment.NewLine +
                "  GROUP BY b.sJobCode, c.sBPName" + Environment.NewLine +
                ") b ON a.sJobCode = b.sJobCode" + Environment.NewLine +
                "LEFT OUTER JOIN (" + Environment.NewLine +
                "  SELECT b.sJobCode, SUM(b.nIVDtlTAmt) AS nInvAmt" + Environment.NewLine +
                "  FROM jalrabexIV a" + Environment.NewLine +
                "  LEFT OUTER JOIN jalrabexIVDtl b ON a.sCompanyCode = b.sCompanyCode AND a.sIVNum = b.sIVNum" + Environment.NewLine +
                "  WHERE a.sCompanyCode = '" + CurrentAccess.sCompanyCode + "' AND b.sJobCode IS NOT NULL AND dtIVDate <= '" + sDate + "'" + Environment.NewLine +
                "  GROUP BY b.sJobCode" + Environment.NewLine +
                ") c ON a.sJobCode = c.sJobCode" + Environment.NewLine +
                "LEFT OUTER JOIN (" + Environment.NewLine +
                "  SELECT b.sJobCode, SUM(b.nRPDtlTAmt) AS nRecAmt" + Environment.NewLine +
                "  FROM jalrabexRP a" + Environment.NewLine +
                "  LEFT OUTER JOIN jalrabexRPDtl1 b ON a.sCompanyCode = b.sCompanyCode AND a.sRPNum = b.sRPNum" + Environment.NewLine +
                "  WHERE a.sCompanyCode = '" + CurrentAccess.sCompanyCode + "' AND isRPReceipt = 1 AND b.sJobCode IS NOT NULL AND dtRPDate <= '" + sDate + "'" + Environment.NewLine +
                "  GROUP BY b.sJobCode" + Environment.NewLine +
                ") d ON a.sJobCode = d.sJobCode" + Environment.NewLine +
                "LEFT OUTER JOIN (" + Environment.NewLine +
                "  SELECT sJobCode," + Environment.NewLine +
                "  SUM(CASE WHEN sChartCode IN (" + IN + ") THEN nGLTAmt ELSE 0 END) AS nLabourCost," + Environment.NewLine +
                "  SUM(CASE WHEN sChartCode IN (" + DM + ") THEN nGLTAmt ELSE 0 END) AS nMaterialCost," + Environment.NewLine +
                "  SUM(CASE WHEN sChartCode IN (" + SC + ") THEN nGLTAmt ELSE 0 END) AS nSubconCost," + Environment.NewLine +
                "  SUM(CASE WHEN sChartCode IN (" + EQ + ") THEN nGLTAmt ELSE 0 END) AS nEquipCost," + Environment.NewLine +
                "  SUM(CASE WHEN sChartCode IN (" + TL + ") THEN nGLTAmt ELSE 0 END) AS nTotalCost" + Environment.NewLine +
                "  FROM jalrabexGLSummary" + Environment.NewLine +
                "  WHERE sCompanyCode = '" + CurrentAccess.sCompanyCode + "' AND sJobCode IS NOT NULL AND dtGLDate <= '" + sDate + "'" + Environment.NewLine +
                "  GROUP BY sJobCode" + Environment.NewLine +
                ") e ON a.sJobCode = e.sJobCode" + Environment.NewLine +
                "WHERE b.sJobCode IS NOT NULL";
                DataSet ds = JALRABEXUtility.getDataSet(sSQL);

            ds = JALRABEXUtility.getDataSet(sSQL);

            p.Add(new ReportParameter("Title", sReportTitle));
            p.Add(new ReportParameter("SubTitle", string.Format(" Date: As At {0} ", dtTo.ToString("dd/MMM/yyyy"))));
            p.Add(new ReportParameter("Job", "", false));
            p.Add(new ReportParameter("DateFormat", CurrentAccess.sDateFormat, false));

            decimal dec = 0;
            p.Add(new ReportParameter("Amount", dec.ToString(sFormat), false));
            JALRABEXPrint rpt = new JALRABEXPrint(CurrentAccess.sBinPath + @"\Reports\" + sReportName + ".rdlc", "dtCustom", ds, p.ToArray());
            rpt.Text = "NorsaVexPrint - " + sFormTitle + " [" + sReportName + "]";
            rpt.StartPosition = FormStartPosition.CenterScreen;
            rpt.ShowDialog();
        }

        /// <summary>
        /// Per-job summary like the one above, except that invoiced amounts (A11 and every figure
        /// built on it) add the customer entries from the f subquery to the invoice details.
        /// </summary>
        public static void printCustomJobReport2(List<ReportParameter> p, string sJobTitle, String sReportName, String sFormTitle, List<ReportParameter> newP, string sReportTitle, string sTypeTitle,
            DateTime dtTo, string sJob, bool isExcludeExch, string sFormat)
        {
            string sDate = JALRABEXDate.DateToDBString(dtTo);

            string IN = "'700100-INS', '700101-INS', '700102-INS', '700103-INS', '700104-INS', '700105-INS', '700106-INS', '700107-INS', '700108-INS', '700109-INS', " +
                "'700200-INT', '700201-INT', '700202-INT', '700203-INT', '700204-INT', '700205-INT', '700206-INT', '700207-INT', '700208-INT', '700209-INT'";
            string DM = "'700110-INS', '700210-INT', '700140-INS', '700240-INT'";
            string SC = "'700111-INS', '700112-INS', '700113-INS', '700114-INS', '700115-INS', '700116-INS', '700117-INS', '700118-INS', '700119-INS', '700130-INS', '700131-INS', '700132-INS', '700133-INS', '700134-INS', '700135-INS', '700136-INS', '700137-INS', '700138-INS', '700139-INS', " +
                "'700211-INT', '700212-INT', '700213-INT', '700214-INT', '700215-INT', '700216-INT', '700217-INT', '700218-INT', '700219-INT', '700230-INT', '700231-INT', '700232-INT', '700233-INT', '700234-INT', '700235-INT', '700236-INT', '700237-INT', '700238-INT', '700239-INT'";
            string EQ = "'700120-INS', '700121-INS', '700122-INS', '700123-INS', '700124-INS', '700125-INS', '700126-INS', '700127-INS', '700128-INS', '700129-INS', " +
                "'700220-INT', '700221-INT', '700222-INT', '700223-INT', '700224-INT', '700225-INT', '700226-INT', '700227-INT', '700228-INT', '700229-INT'";
            string TL = IN + ", " + DM + ", " + SC + ", " + EQ;

            // Wherever the one-table version used invoiced alone, this version uses c plus f, for
            // example A21 = (c + f - cost) / (c + f) * 100. A zero total gives 0.
            string sSQL = "SELECT" + Environment.NewLine +
                "a.sJobCode AS A1, a.sJobDescription AS A2, a.sJobRemark AS A3, a.nJobPercent AS A4, a.sJobType AS A5," + Environment.NewLine +
                "b.sBPName AS A6, a.sJobPerson AS A7, ISNULL(a.nJobCost, 0) AS A8, ISNULL(b.nQuoAmt, 0) AS A9, a.sJobLocation AS A10," + Environment.NewLine +
                "ISNULL(c.nInvAmt, 0) + ISNULL(f.nInvAmt, 0) AS A11, ISNULL(b.nQuoAmt, 0) - (ISNULL(c.nInvAmt, 0) + ISNULL(f.nInvAmt, 0)) AS A12," + Environment.NewLine +
                "ISNULL(d.nRecAmt, 0) AS A13, (ISNULL(c.nInvAmt, 0) + ISNULL(f.nInvAmt, 0)) - ISNULL(d.nRecAmt, 0) AS A14," + Environment.NewLine +
                "ISNULL(e.nLabourCost, 0) AS A15, ISNULL(e.nMaterialCost, 0) AS A16, ISNULL(e.nSubconCost, 0) AS A17," + Environment.NewLine +
                "ISNULL(e.nEquipCost, 0) AS A18, ISNULL(e.nTotalCost, 0) AS A19, (ISNULL(c.nInvAmt, 0) + ISNULL(f.nInvAmt, 0)) - ISNULL(e.nTotalCost, 0) AS A20," + Environment.NewLine +
                "CASE WHEN (ISNULL(c.nInvAmt, 0) + ISNULL(f.nInvAmt, 0)) = 0 THEN 0 ELSE ((ISNULL(c.nInvAmt, 0) + ISNULL(f.nInvAmt, 0)) - ISNULL(e.nTotalCost, 0)) / (ISNULL(c.nInvAmt, 0) + ISNULL(f.nInvAmt, 0)) * 100 END AS A21," + Environment.NewLine +
                "CASE WHEN ISNULL(a.nJobCost, 0) = 0 THEN 0 ELSE ROUND(ISNULL(e.nTotalCost, 0) / ISNULL(a.nJobCost, 0), 4) * 100 END AS A22," + Environment.NewLine +
                "CASE WHEN ISNULL(a.nJobCost, 0) = 0 THEN 0 ELSE ROUND(ISNULL(e.nTotalCost, 0) / ISNULL(a.nJobCost, 0), 4) * (ISNULL(c.nInvAmt, 0) + ISNULL(f.nInvAmt, 0)) END AS A23," + Environment.NewLine +
                "CASE WHEN ISNULL(a.nJobCost, 0) = 0 THEN 0 ELSE (ROUND(ISNULL(e.nTotalCost, 0) / ISNULL(a.nJobCost, 0), 4) * (ISNULL(c.nInvAmt, 0) + ISNULL(f.nInvAmt, 0))) - ISNULL(e.nTotalCost, 0) END AS A24" + Environment.NewLine +
                "FROM (SELECT * FROM jalrabexJob WHERE isJobComplete = 0) a" + Environment.NewLine +
                "INNER JOIN (" + Environment.NewLine +
                "  SELECT b.sJobCode, c.sBPName, SUM(b.nQODtlTAmt) AS nQuoAmt" + Environment.NewLine +
                "  FROM jalrabexQO a" + Environment.NewLine +
                "  LEFT OUTER JOIN jalrabexQODtl b ON a.sCompanyCode = b.sCompanyCode AND a.sQONum = b.sQONum" + Environment.NewLine +
                "  LEFT OUTER JOIN jalrabexBP c on a.sBPCode = c.sBPCode" + Environment.NewLine +
                "  WHERE a.sCompanyCode = '" + CurrentAccess.sCompanyCode + "' AND b.sJobCode IS NOT NULL AND dtQODate <= '" + sDate + "'" + Environment.NewLine +
                "  GROUP BY b.sJobCode, c.sBPName" + Environment.NewLine +
                ") b ON a.sJobCode = b.sJobCode" + Environment.NewLine +
                "LEFT OUTER JOIN (" + Environment.NewLine +
                "  SELECT b.sJobCode, SUM(b.nIVDtlTAmt) AS nInvAmt" + Environment.NewLine +
                "  FROM jalrabexIV a" + Environment.NewLine +
                "  LEFT OUTER JOIN jalrabexIVDtl b ON a.sCompanyCode = b.sCompanyCode AND a.sIVNum = b.sIVNum" + Environment.NewLine +
                "  WHERE a.sCompanyCode = '" + CurrentAccess.sCompanyCode + "' AND b.sJobCode IS NOT NULL AND dtIVDate <= '" + sDate + "'" + Environment.NewLine +
                "  GROUP BY b.sJobCode" + Environment.NewLine +
                ") c ON a.sJobCode = c.sJobCode" + Environment.NewLine +
                "LEFT OUTER JOIN (" + Environment.NewLine +
                "  SELECT b.sJobCode, SUM(CASE WHEN a.isCDDebit = 1 THEN b.nCDDtlTAmt ELSE -b.nCDDtlTAmt END) AS nInvAmt" + Environment.NewLine +
                "  FROM jalrabexCD a" + Environment.NewLine +
                "  LEFT OUTER JOIN jalrabexCDDtl b ON a.sCompanyCode = b.sCompanyCode AND a.sCDNum = b.sCDNum" + Environment.NewLine +
                "  WHERE a.isCDCustomer = 1 AND a.sCompanyCode = '" + CurrentAccess.sCompanyCode + "' AND b.sJobCode IS NOT NULL AND dtCDDate <= '" + sDate + "'" + Environment.NewLine +
                "  GROUP BY b.sJobCode" + Environment.NewLine +
                ") f ON a.sJobCode = f.sJobCode" + Environment.NewLine +
                "LEFT OUTER JOIN (" + Environment.NewLine +
                "  SELECT b.sJobCode, SUM(b.nRPDtlTAmt) AS nRecAmt" + Environment.NewLine +
                "  FROM jalrabexRP a" + Environment.NewLine +
                "  LEFT OUTER JOIN jalrabexRPDtl1 b ON a.sCompanyCode = b.sCompanyCode AND a.sRPNum = b.sRPNum" + Environment.NewLine +
                "  WHERE a.sCompanyCode = '" + CurrentAccess.sCompanyCode + "' AND isRPReceipt = 1 AND b.sJobCode IS NOT NULL AND dtRPDate <= '" + sDate + "'" + Environment.NewLine +
                "  GROUP BY b.sJobCode" + Environment.NewLine +
                ") d ON a.sJobCode = d.sJobCode" + Environment.NewLine +
                "LEFT OUTER JOIN (" + Environment.NewLine +
                "  SELECT sJobCode," + Environment.NewLine +
                "  SUM(CASE WHEN sChartCode IN (" + IN + ") THEN nGLTAmt ELSE 0 END) AS nLabourCost," + Environment.NewLine +
                "  SUM(CASE WHEN sChartCode IN (" + DM + ") THEN nGLTAmt ELSE 0 END) AS nMaterialCost," + Environment.NewLine +
                "  SUM(CASE WHEN sChartCode IN (" + SC + ") THEN nGLTAmt ELSE 0 END) AS nSubconCost," + Environment.NewLine +
                "  SUM(CASE WHEN sChartCode IN (" + EQ + ") THEN nGLTAmt ELSE 0 END) AS nEquipCost," + Environment.NewLine +
                "  SUM(CASE WHEN sChartCode IN (" + TL + ") THEN nGLTAmt ELSE 0 END) AS nTotalCost" + Environment.NewLine +
                "  FROM jalrabexGLSummary" + Environment.NewLine +
                "  WHERE sCompanyCode = '" + CurrentAccess.sCompanyCode + "' AND sJobCode IS NOT NULL AND dtGLDate <= '" + sDate + "'" + Environment.NewLine +
                "  GROUP BY sJobCode" + Environment.NewLine +
                ") e ON a.sJobCode = e.sJobCode" + Environment.NewLine +
                "WHERE b.sJobCode IS NOT NULL";
            DataSet ds = JALRABEXUtility.getDataSet(sSQL);

            ds = JALRABEXUtility.getDataSet(sSQL);

            p.Add(new ReportParameter("Title", sReportTitle));
            p.Add(new ReportParameter("SubTitle", string.Format(" Date: As At {0} ", dtTo.ToString("dd/MMM/yyyy"))));
            p.Add(new ReportParameter("Job", "", false));
            p.Add(new ReportParameter("DateFormat", CurrentAccess.sDateFormat, false));

            decimal dec = 0;
            p.Add(new ReportParameter("Amount", dec.ToString(sFormat), false));
            JALRABEXPrint rpt = new JALRABEXPrint(CurrentAccess.sBinPath + @"\Reports\" + sReportName + ".rdlc", "dtCustom", ds, p.ToArray());
            rpt.Text = "NorsaVexPrint - " + sFormTitle + " [" + sReportName + "]";
            rpt.StartPosition = FormStartPosition.CenterScreen;
            rpt.ShowDialog();
        }

        /// <summary>
        /// Same per-job summary as printCustomJobReport2, with two more columns for the job's start
        /// and end dates.
        /// </summary>
        public static void printCustomJobReport5(List<ReportParameter> p, string sJobTitle, String sReportName, String sFormTitle, List<ReportParameter> newP, string sReportTitle, string sTypeTitle,
            DateTime dtTo, string sJob, bool isExcludeExch, string sFormat)
        {
            string sDate = JALRABEXDate.DateToDBString(dtTo);

            string IN = "'700100-INS', '700101-INS', '700102-INS', '700103-INS', '700104-INS', '700105-INS', '700106-INS', '700107-INS', '700108-INS', '700109-INS', " +
                "'700200-INT', '700201-INT', '700202-INT', '700203-INT', '700204-INT', '700205-INT', '700206-INT', '700207-INT', '700208-INT', '700209-INT'";
            string DM = "'700110-INS', '700210-INT', '700140-INS', '700240-INT'";
            string SC = "'700111-INS', '700112-INS', '700113-INS', '700114-INS', '700115-INS', '700116-INS', '700117-INS', '700118-INS', '700119-INS', '700130-INS', '700131-INS', '700132-INS', '700133-INS', '700134-INS', '700135-INS', '700136-INS', '700137-INS', '700138-INS', '700139-INS', " +
                "'700211-INT', '700212-INT', '700213-INT', '700214-INT', '700215-INT', '700216-INT', '700217-INT', '700218-INT', '700219-INT', '700230-INT', '700231-INT', '700232-INT', '700233-INT', '700234-INT', '700235-INT', '700236-INT', '700237-INT', '700238-INT', '700239-INT'";
            string EQ = "'700120-INS', '700121-INS', '700122-INS', '700123-INS', '700124-INS', '700125-INS', '700126-INS', '700127-INS', '700128-INS', '700129-INS', " +
                "'700220-INT', '700221-INT', '700222-INT', '700223-INT', '700224-INT', '700225-INT', '700226-INT', '700227-INT', '700228-INT', '700229-INT'";
            string TL = IN + ", " + DM + ", " + SC + ", " + EQ;

            // FORMAT turns the dates into dd/MM/yyyy text in SQL, so the report gets strings, not
            // dates. A NULL date stays NULL.
            string sSQL = "SELECT" + Environment.NewLine +
                "a.sJobCode AS A1, a.sJobDescription AS A2, a.sJobRemark AS A3, a.nJobPercent AS A4, a.sJobType AS A5," + Environment.NewLine +
                "b.sBPName AS A6, a.sJobPerson AS A7, ISNULL(a.nJobCost, 0) AS A8, ISNULL(b.nQuoAmt, 0) AS A9, a.sJobLocation AS A10," + Environment.NewLine +
                "ISNULL(c.nInvAmt, 0) + ISNULL(f.nInvAmt, 0) AS A11, ISNULL(b.nQuoAmt, 0) - (ISNULL(c.nInvAmt, 0) + ISNULL(f.nInvAmt, 0)) AS A12," + Environment.NewLine +
                "ISNULL(d.nRecAmt, 0) AS A13, (ISNULL(c.nInvAmt, 0) + ISNULL(f.nInvAmt, 0)) - ISNULL(d.nRecAmt, 0) AS A14," + Environment.NewLine +
                "ISNULL(e.nLabourCost, 0) AS A15, ISNULL(e.nMaterialCost, 0) AS A16, ISNULL(e.nSubconCost, 0) AS A17," + Environment.NewLine +
                "ISNULL(e.nEquipCost, 0) AS A18, ISNULL(e.nTotalCost, 0) AS A19, (ISNULL(c.nInvAmt, 0) + ISNULL(f.nInvAmt, 0)) - ISNULL(e.nTotalCost, 0) AS A20," + Environment.NewLine +
                "CASE WHEN (ISNULL(c.nInvAmt, 0) + ISNULL(f.nInvAmt, 0)) = 0 THEN 0 ELSE ((ISNULL(c.nInvAmt, 0) + ISNULL(f.nInvAmt, 0)) - ISNULL(e.nTotalCost, 0)) / (ISNULL(c.nInvAmt, 0) + ISNULL(f.nInvAmt, 0)) * 100 END AS A21," + Environment.NewLine +
                "CASE WHEN ISNULL(a.nJobCost, 0) = 0 THEN 0 ELSE ROUND(ISNULL(e.nTotalCost, 0) / ISNULL(a.nJobCost, 0), 4) * 100 END AS A22," + Environment.NewLine +
                "CASE WHEN ISNULL(a.nJobCost, 0) = 0 THEN 0 ELSE ROUND(ISNULL(e.nTotalCost, 0) / ISNULL(a.nJobCost, 0), 4) * (ISNULL(c.nInvAmt, 0) + ISNULL(f.nInvAmt, 0)) END AS A23," + Environment.NewLine +
                "CASE WHEN ISNULL(a.nJobCost, 0) = 0 THEN 0 ELSE (ROUND(ISNULL(e.nTotalCost, 0) / ISNULL(a.nJobCost, 0), 4) * (ISNULL(c.nInvAmt, 0) + ISNULL(f.nInvAmt, 0))) - ISNULL(e.nTotalCost, 0) END AS A24," + Environment.NewLine +
                "FORMAT(a.dtJobStart, 'dd/MM/yyyy') AS A25, FORMAT(a.dtJobEnd, 'dd/MM/yyyy') AS A26" + Environment.NewLine +
                "FROM (SELECT * FROM jalrabexJob WHERE isJobComplete = 0) a" + Environment.NewLine +
                "INNER JOIN (" + Environment.NewLine +
                "  SELECT b.sJobCode, c.sBPName, SUM(b.nQODtlTAmt) AS nQuoAmt" + Environment.NewLine +
                "  FROM jalrabexQO a" + Environment.NewLine +
                "  LEFT OUTER JOIN jalrabexQODtl b ON a.sCompanyCode = b.sCompanyCode AND a.sQONum = b.sQONum" + Environment.NewLine +
                "  LEFT OUTER JOIN jalrabexBP c on a.sBPCode = c.sBPCode" + Environment.NewLine +
                "  WHERE a.sCompanyCode = '" + CurrentAccess.sCompanyCode + "' AND b.sJobCode IS NOT NULL AND dtQODate <= '" + sDate + "'" + Environment.NewLine +
                "  GROUP BY b.sJobCode, c.sBPName" + Environment.NewLine +
                ") b ON a.sJobCode = b.sJobCode" + Environment.NewLine +
                "LEFT OUTER JOIN (" + Environment.NewLine +
                "  SELECT b.sJobCode, SUM(b.nIVDtlTAmt) AS nInvAmt" + Environment.NewLine +
                "  FROM jalrabexIV a" + Environment.NewLine +
                "  LEFT OUTER JOIN jalrabexIVDtl b ON a.sCompanyCode = b.sCompanyCode AND a.sIVNum = b.sIVNum" + Environment.NewLine +
                "  WHERE a.sCompanyCode = '" + CurrentAccess.sCompanyCode + "' AND b.sJobCode IS NOT NULL AND dtIVDate <= '" + sDate + "'" + Environment.NewLine +
                "  GROUP BY b.sJobCode" + Environment.NewLine +
                ") c ON a.sJobCode = c.sJobCode" + Environment.NewLine +
                "LEFT OUTER JOIN (" + Environment.NewLine +
                "  SELECT b.sJobCode, SUM(CASE WHEN a.isCDDebit = 1 THEN b.nCDDtlTAmt ELSE -b.nCDDtlTAmt END) AS nInvAmt" + Environment.NewLine +
                "  FROM jalrabexCD a" + Environment.NewLine +
                "  LEFT OUTER JOIN jalrabexCDDtl b ON a.sCompanyCode = b.sCompanyCode AND a.sCDNum = b.sCDNum" + Environment.NewLine +
                "  WHERE a.isCDCustomer = 1 AND a.sCompanyCode = '" + CurrentAccess.sCompanyCode + "' AND b.sJobCode IS NOT NULL AND dtCDDate <= '" + sDate + "'" + Environment.NewLine +
                "  GROUP BY b.sJobCode" + Environment.NewLine +
                ") f ON a.sJobCode = f.sJobCode" + Environment.NewLine +
                "LEFT OUTER JOIN (" + Environment.NewLine +
                "  SELECT b.sJobCode, SUM(b.nRPDtlTAmt) AS nRecAmt" + Environment.NewLine +
                "  FROM jalrabexRP a" + Environment.NewLine +
                "  LEFT OUTER JOIN jalrabexRPDtl1 b ON a.sCompanyCode = b.sCompanyCode AND a.sRPNum = b.sRPNum" + Environment.NewLine +
                "  WHERE a.sCompanyCode = '" + CurrentAccess.sCompanyCode + "' AND isRPReceipt = 1 AND b.sJobCode IS NOT NULL AND dtRPDate <= '" + sDate + "'" + Environment.NewLine +
                "  GROUP BY b.sJobCode" + Environment.NewLine +
                ") d ON a.sJobCode = d.sJobCode" + Environment.NewLine +
                "LEFT OUTER JOIN (" + Environment.NewLine +
                "  SELECT sJobCode," + Environment.NewLine +
                "  SUM(CASE WHEN sChartCode IN (" + IN + ") THEN nGLTAmt ELSE 0 END) AS nLabourCost," + Environment.NewLine +
                "  SUM(CASE WHEN sChartCode IN (" + DM + ") THEN nGLTAmt ELSE 0 END) AS nMaterialCost," + Environment.NewLine +
                "  SUM(CASE WHEN sChartCode IN (" + SC + ") THEN nGLTAmt ELSE 0 END) AS nSubconCost," + Environment.NewLine +
                "  SUM(CASE WHEN sChartCode IN (" + EQ + ") THEN nGLTAmt ELSE 0 END) AS nEquipCost," + Environment.NewLine +
                "  SUM(CASE WHEN sChartCode IN (" + TL + ") THEN nGLTAmt ELSE 0 END) AS nTotalCost" + Environment.NewLine +
                "  FROM jalrabexGLSummary" + Environment.NewLine +
                "  WHERE sCompanyCode = '" + CurrentAccess.sCompanyCode + "' AND sJobCode IS NOT NULL AND dtGLDate <= '" + sDate + "'" + Environment.NewLine +
                "  GROUP BY sJobCode" + Environment.NewLine +
                ") e ON a.sJobCode = e.sJobCode" + Environment.NewLine +
                "WHERE b.sJobCode IS NOT NULL";
            DataSet ds = JALRABEXUtility.getDataSet(sSQL);

            ds = JALRABEXUtility.getDataSet(sSQL);

            p.Add(new ReportParameter("Title", sReportTitle));
            p.Add(new ReportParameter("SubTitle", string.Format(" Date: As At {0} ", dtTo.ToString("dd/MMM/yyyy"))));
            p.Add(new ReportParameter("Job", "", false));
            p.Add(new ReportParameter("DateFormat", CurrentAccess.sDateFormat, false));

            decimal dec = 0;
            p.Add(new ReportParameter("Amount", dec.ToString(sFormat), false));
            JALRABEXPrint rpt = new JALRABEXPrint(CurrentAccess.sBinPath + @"\Reports\" + sReportName + ".rdlc", "dtCustom", ds, p.ToArray());
            rpt.Text = "NorsaVexPrint - " + sFormTitle + " [" + sReportName + "]";
            rpt.StartPosition = FormStartPosition.CenterScreen;
            rpt.ShowDialog();
        }


        /// <summary>
        /// Listing of GL documents and quotations, each with its settlements, up to and including
        /// dtTo. GL rows are category '1' for 50 and 51 and '2' otherwise. Quotation rows are
        /// category 1 and carry their value in nAmt1, while GL rows carry theirs in nAmt2.
        /// </summary>
        public static void printCustomJobreport4(List<ReportParameter> p, string sJobTitle, String sReportName, String sFormTitle, List<ReportParameter> newP, string sReportTitle, string sTypeTitle,
           DateTime dtTo, string sJob, bool isExcludeExch, string sFormat)
        {
            string sDate = JALRABEXDate.DateToDBString(dtTo);
            // For SI, SD and SC the shown sDocuNum is sDocuRef, and sNum keeps the real number
            // used in the settlement join. In the quotation branch the column labelled sDocuNum
            // takes the name sNum from the first SELECT and is NULL, so quotations never pair with
            // settlements. getAndJob output is qualified with a table alias because the job table
            // joined as d also has sJobCode.
            string sSQL = "SELECT" + Environment.NewLine +
                "  a.*, ISNULL(b.nAmt3, 0 ) AS nAmt3, b.sVNum, b.sVRef, b.dtVDate" + Environment.NewLine +
                "FROM (" + Environment.NewLine +
                "  SELECT" + Environment.NewLine +
                "    CASE WHEN b.sCategoryCode IN('50', '51') THEN '1' ELSE '2' END AS sCategory," + Environment.NewLine +
                "    a.dtGLDate AS dtGLDate," + Environment.NewLine +
                "    CASE WHEN a.sDocuType IN('SI', 'SD', 'SC') THEN a.sDocuRef ELSE a.sDocuNum END AS sDocuNum," + Environment.NewLine +
                "    CASE WHEN a.sBPCode IS NULL THEN a.sGLName ELSE c.sBPName END AS sName," + Environment.NewLine +
                "    CASE WHEN sDocuType IN('SI', 'SD', 'SC') THEN NULL ELSE a.sDocuRef END AS sRef," + Environment.NewLine +
                "    0 AS nAmt1," + Environment.NewLine +
                "    SUM(CASE WHEN b.sCategoryCode IN('50', '51') THEN (CASE WHEN isGLDebit = 1 THEN -nGLTAmt ELSE nGLTAmt END) ELSE (CASE WHEN isGLDebit = 1 THEN nGLTAmt ELSE - nGLTAmt END) END) AS nAmt2," + Environment.NewLine +
                "    a.sDocuType, a.sDocuNum AS sNum, a.sJobCode, d.sJobLocation" + Environment.NewLine +
                "  FROM" + Environment.NewLine +
                "    jalrabexGLSummary a" + Environment.NewLine +
                "  LEFT OUTER JOIN" + Environment.NewLine +
                "    jalrabexChart b ON a.sChartCode = b.sChartCode" + Environment.NewLine +
                "  LEFT OUTER JOIN" + Environment.NewLine +
                "    jalrabexBP c ON a.sBPCode = c.sBPCode" + Environment.NewLine +
                "  LEFT OUTER JOIN" + Environment.NewLine +
                "    jalrabexJob d ON a.sJobCode = d.sJobCode" + Environment.NewLine +
                "  WHERE" + Environment.NewLine +
                "    a.sCompanyCode = '" + CurrentAccess.sCompanyCode + "'" + Environment.NewLine +
                "    AND b.sCategoryCode IN('30', '31', '40', '41', '50', '51')" + Environment.NewLine +
                "    AND dtGLDate <= '" + sDate + "'" + Environment.NewLine +
                getAndJob(sJob).Replace("sJobCode", "a.sJobCode") + Environment.NewLine +
                "  GROUP BY" + Environment.NewLine +
                "    b.sCategoryCode," + Environment.NewLine +
                "    a.dtGLDate," + Environment.NewLine +
                "    CASE WHEN a.sDocuType IN('SI', 'SD', 'SC') THEN a.sDocuRef ELSE a.sDocuNum END," + Environment.NewLine +
                "    CASE WHEN a.sBPCode IS NULL THEN a.sGLName ELSE c.sBPName END," + Environment.NewLine +
                "    CASE WHEN sDocuType IN('SI', 'SD', 'SC') THEN NULL ELSE a.sDocuRef END," + Environment.NewLine +
                "    a.sDocuType, a.sDocuNum, a.sJobCode, d.sJobLocation" + Environment.NewLine +
                "  UNION ALL" + Environment.NewLine +
                "  SELECT" + Environment.NewLine +
                "    1 AS sCategory, a.dtQODate AS dtGLDate, a.sQONum AS sDocuNum, c.sBPName AS sName, a.sQORef AS sRef, SUM(b.nQODtlTAmt) AS nAmt1, 0 AS nAmt2," + Environment.NewLine +
                "    NULL AS sDocuType, NULL AS sDocuNum, b.sJobCode AS sJobCode, d.sJobLocation" + Environment.NewLine +
                "  FROM" + Environment.NewLine +
                "    jalrabexQO a" + Environment.NewLine +
                "  LEFT OUTER JOIN" + Environment.NewLine +
                "    jalrabexQODtl b ON a.sCompanyCode = b.sCompanyCode AND a.sQONum = b.sQONum" + Environment.NewLine +
                "  LEFT OUTER JOIN" + Environment.NewLine +
                "    jalrabexBP c ON a.sBPCode = c.sBPCode" + Environment.NewLine +
                "  LEFT OUTER JOIN" + Environment.NewLine +
                "    jalrabexJob d ON b.sJobCode = d.sJobCode" + Environment.NewLine +
                "  WHERE" + Environment.NewLine +
                "    a.sCompanyCode = '" + CurrentAccess.sCompanyCode + "'" + Environment.NewLine +
                "    AND a.dtQODate <= '" + sDate + "'" + Environment.NewLine +
                getAndJob(sJob).Replace("sJobCode", "b.sJobCode") + Environment.NewLine +
                "  GROUP BY" + Environment.NewLine +
                "    a.dtQODate, a.sQONum, c.sBPName, a.sQORef, b.sJobCode, d.sJobLocation" + Environment.NewLine +
                ") a" + Environment.NewLine +
                "LEFT OUTER JOIN (" + Environment.NewLine +
                "  SELECT" + Environment.NewLine +
                "    a.dtGLDate AS dtVDate, a.sDocuType, a.sDocuNum AS sVNum, a.sDocuRef AS sVRef, a.sGLRef_1, a.sGLRef_2," + Environment.NewLine +
                "    SUM(CASE WHEN b.sCategoryCode IN('12') THEN (CASE WHEN isGLDebit = 1 THEN -nGLTAmt ELSE nGLTAmt END) ELSE (CASE WHEN isGLDebit = 1 THEN nGLTAmt ELSE - nGLTAmt END) END) AS nAmt3" + Environment.NewLine +
                "  FROM" + Environment.NewLine +
                "    jalrabexGLSummary a" + Environment.NewLine +
                "  LEFT OUTER JOIN" + Environment.NewLine +
                "    jalrabexChart b ON a.sChartCode = b.sChartCode" + Environment.NewLine +
                "  WHERE" + Environment.NewLine +
                "    a.sCompanyCode = '" + CurrentAccess.sCompanyCode + "'" + Environment.NewLine +
                "    AND a.sDocuType <> ISNULL(a.sGLRef_1, '')" + Environment.NewLine +
                "    AND a.dtGLDate <= '" + sDate + "'" + Environment.NewLine +
                getAndJob(sJob).Replace("sJobCode", "a.sJobCode") + Environment.NewLine +
                "  GROUP BY" + Environment.NewLine +
                "    a.dtGLDate, a.sDocuType, a.sDocuNum, a.sDocuRef, a.sGLRef_1, a.sGLRef_2, b.sCategoryCode" + Environment.NewLine +
                ") b ON a.sDocuType = b.sGLRef_1 AND a.sNum = b.sGLRef_2" + Environment.NewLine +
                "ORDER BY a.sCategory, a.dtGLDate, a.sDocuNum";

            // Each row can repeat for several settlements, and for settlements split by chart
            // category, because the b subquery groups by sCategoryCode.
            DataSet ds = JALRABEXUtility.getDataSet(sSQL);

            string sDocu1 = "";
            
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                // The key joins category and shown document number. Repeats are next to each other
                // because of the ORDER BY on sCategory, dtGLDate and sDocuNum. A repeat keeps its
                // settlement columns and nAmt3 but has nAmt1 and nAmt2 set to zero, so the
                // document value counts once.
                if (sDocu1 == JALRABEXConvert.ToString(dr["sCategory"]) + "|" + JALRABEXConvert.ToString(dr["sDocuNum"]))
                {
                    dr["nAmt1"] = 0;
                    dr["nAmt2"] = 0;
                }
                else
                    sDocu1 = JALRABEXConvert.ToString(dr["sCategory"]) + "|" + JALRABEXConvert.ToString(dr["sDocuNum"]);
            }

            p.Add(new ReportParameter("Title", sReportTitle));
            p.Add(new ReportParameter("SubTitle", string.Format(" Date: As At {0} ", dtTo.ToString("dd/MMM/yyyy"))));
            p.Add(new ReportParameter("Job", "", false));
            p.Add(new ReportParameter("DateFormat", CurrentAccess.sDateFormat, false));

            decimal dec = 0;
            p.Add(new ReportParameter("Amount", dec.ToString(sFormat), false));
            JALRABEXPrint rpt = new JALRABEXPrint(CurrentAccess.sBinPath + @"\Reports\" + sReportName + ".rdlc", "dtCustom", ds, p.ToArray());
            rpt.Text = "NorsaVexPrint - " + sFormTitle + " [" + sReportName + "]";
            rpt.StartPosition = FormStartPosition.CenterScreen;
            rpt.ShowDialog();
        }
    }
}
