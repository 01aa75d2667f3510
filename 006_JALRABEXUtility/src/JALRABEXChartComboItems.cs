/*
 * Holds a list of chart-combo settings. Each setting pairs a form name and a control name with a
 * title, a remark and the account category codes that control offers. The list comes from one of
 * three sources: the built-in defaults, XML text whose Form elements sit under a ChartComboSetting
 * element, or an already parsed node. The string constructor falls back to the defaults on any
 * parse or read failure. getXml writes the items back in the same Form shape that setItem reads,
 * and the two lookup methods find entries by exact form and control name.
 */
using System;
using System.Collections.Generic;
using System.Security;
using System.Xml;

namespace JALRABEX.Utility
{
    public class JALRABEXChartComboItems
    {
        /// <summary>
        /// Public and mutable, so callers can add or replace entries directly. Lookups scan it in
        /// insertion order, so for a repeated form and control pair the first entry wins in
        /// getChartComboItem.
        /// </summary>
        public List<JALRABEXChartComboItem> items = new List<JALRABEXChartComboItem>();

        /// <summary>
        /// Starts from the built-in list only; no XML is read.
        /// </summary>
        public JALRABEXChartComboItems()
        {
            setDefaultItem();
        }
        /// <summary>
        /// Only the first ChartComboSetting element found anywhere in the document is read. The
        /// defaults are loaded instead if the text is not well-formed, the element is absent or a
        /// Form lacks an attribute.
        /// </summary>
        public JALRABEXChartComboItems(string sXml)
        {
            try
            {
                System.Xml.XmlDocument xmldoc = new System.Xml.XmlDocument();

                xmldoc.LoadXml(sXml);

                // When no such element exists, the indexer yields null, setItem then throws on it,
                // and the catch below loads the defaults.
                XmlNode xmlNode = xmldoc.GetElementsByTagName("ChartComboSetting")[0];

                setItem(xmlNode);
            }
            catch
            {
                setDefaultItem();
            }
        }
        /// <summary>
        /// There is no fallback here: a null node, or a Form missing its name, control or title
        /// attribute, throws to the caller.
        /// </summary>
        public JALRABEXChartComboItems(XmlNode node)
        {
            setItem(node);
        }

        /// <summary>
        /// The last argument is a category group, expanded into codes by the JALRABEXChartComboItem
        /// constructor. An empty group means every category, not none; for example "Debtor" gives
        /// only "12", while "" gives all eighteen codes.
        /// </summary>
        private void setDefaultItem()
        {
            //Account Setting Registration
            items.Add(new JALRABEXChartComboItem("frmACReg", "cboChart", "Account Setting Registration", "", "Equity"));

            //UnBill Inventory
            items.Add(new JALRABEXChartComboItem("frmUnbill", "cboChart", "Unbill Inventory", "", "Expense"));

            //Adjustment Registration
            items.Add(new JALRABEXChartComboItem("frmAdjustmentReg", "cboChart", "Adjustment Registration", "", "StockAdj"));

            //Customer Grp Registration
            items.Add(new JALRABEXChartComboItem("frmBPCustomerGrpReg", "cboIVdebit", "Customer Grp Registration Invoice Debit", "", "Debtor"));
            items.Add(new JALRABEXChartComboItem("frmBPCustomerGrpReg", "cboIVcredit", "Customer Grp Registration Invoice Credit", "", ""));
            items.Add(new JALRABEXChartComboItem("frmBPCustomerGrpReg", "cboDNdebit", "Customer Grp Registration Debit Note Debit", "", "Debtor"));
            items.Add(new JALRABEXChartComboItem("frmBPCustomerGrpReg", "cboDNcredit", "Customer Grp Registration Debit Note Credit", "", ""));
            items.Add(new JALRABEXChartComboItem("frmBPCustomerGrpReg", "cboCNdebit", "Customer Grp Registration Credit Note Debit", "", ""));
            items.Add(new JALRABEXChartComboItem("frmBPCustomerGrpReg", "cboCNcredit", "Customer Grp Registration Credit Note Credit", "", "Debtor"));

            //Vendor Grp Registration
            items.Add(new JALRABEXChartComboItem("frmBPVendorGrpReg", "cboSIdebit", "Vendor Grp Registration Supplier Invoice Debit", "", ""));
            items.Add(new JALRABEXChartComboItem("frmBPVendorGrpReg", "cboSIcredit", "Vendor Grp Registration Supplier Invoice Credit", "", "Creditor"));
            items.Add(new JALRABEXChartComboItem("frmBPVendorGrpReg", "cboSDdebit", "Vendor Grp Registration Supplier Debit Note Debit", "", ""));
            items.Add(new JALRABEXChartComboItem("frmBPVendorGrpReg", "cboSDcredit", "Vendor Grp Registration Supplier Debit Note Credit", "", "Creditor"));
            items.Add(new JALRABEXChartComboItem("frmBPVendorGrpReg", "cboSCdebit", "Vendor Grp Registration Supplier Credit Note Debit", "", "Creditor"));
            items.Add(new JALRABEXChartComboItem("frmBPVendorGrpReg", "cboSCcredit", "Vendor Grp Registration Supplier Credit Note Credit", "", ""));

            //Chart Registration
            items.Add(new JALRABEXChartComboItem("frmChartReg", "cboDepreciation", "Chart of Account Registration Depreciation", "", "Dep"));

            //Company Registration
            items.Add(new JALRABEXChartComboItem("frmCompanyReg", "cboExchange", "Company Registration Exchange", "", "Expense"));
            // BS expands to 10, 11, 12, 13, 20, 21, 22, 60, 61, 70, 90 and 91, twelve codes in
            // all.
            items.Add(new JALRABEXChartComboItem("frmCompanyReg", "cboAdj", "Company Registration Adjustment", "", "BS"));

            //Item Group Registration
            items.Add(new JALRABEXChartComboItem("frmItemGroupReg", "cboCost", "Item Grp Registration Cost", "", "Cost"));
            items.Add(new JALRABEXChartComboItem("frmItemGroupReg", "cboStock", "Item Grp Registration Stock", "", "Stock"));
            items.Add(new JALRABEXChartComboItem("frmItemGroupReg", "cboUnbill", "Item Grp Registration Unbill", "", ""));
            items.Add(new JALRABEXChartComboItem("frmItemGroupReg", "cboIncome", "Item Grp Registration Income", "", ""));
            items.Add(new JALRABEXChartComboItem("frmItemGroupReg", "cboCOS", "Item Grp Registration Purchase", "", ""));

            //Mode Registration
            items.Add(new JALRABEXChartComboItem("frmModeReg", "cboAccount", "Mode Registration Bank", "", "Bank"));
            // Expense expands to codes 30 and 31 only, while Cost on the item group entries above
            // gives 40 and 41.
            items.Add(new JALRABEXChartComboItem("frmModeReg", "cboCharges", "Mode Registration Bank Charges", "", "Expense"));

            //Tax Registration
            items.Add(new JALRABEXChartComboItem("frmTaxReg", "cboAccount", "Tax Registration Account", "", ""));

            //Unrealise Registration
            items.Add(new JALRABEXChartComboItem("frmUnrealiseReg", "cboChart", "Unrealise Registration Account", "", "Unrealise"));

            //Budget Registration
            items.Add(new JALRABEXChartComboItem("frmBudgetReg", "DetailAccount", "Budget Registration Account", "", ""));

            //Invoice
            items.Add(new JALRABEXChartComboItem("frmIV", "DetailAccount", "Invoice Detail Account", "", "StdExcludeBank"));

            //Debit Note
            items.Add(new JALRABEXChartComboItem("frmDN", "DetailAccount", "Debit Note Detail Account", "", "StdExcludeBank"));

            //Credit Note
            items.Add(new JALRABEXChartComboItem("frmCN", "DetailAccount", "Credit Note Detail Account", "", "StdExcludeBank"));

            //Receipt
            items.Add(new JALRABEXChartComboItem("frmRV", "DetailAccount", "Receipt Detail Account", "", "StdExcludeBank"));

            //Supplier Invoice
            items.Add(new JALRABEXChartComboItem("frmSI", "DetailAccount", "Supplier Invoice Detail Account", "", "StdExcludeBank"));

            //Supplier Debit Note
            items.Add(new JALRABEXChartComboItem("frmSD", "DetailAccount", "Supplier Debit Note Detail Account", "", "StdExcludeBank"));

            //Supplier Credit Note
            items.Add(new JALRABEXChartComboItem("frmSC", "DetailAccount", "Supplier Credit Note Detail Account", "", "StdExcludeBank"));

            //Payment
            items.Add(new JALRABEXChartComboItem("frmPV", "DetailAccount", "Payment Detail Account", "", "StdExcludeBank"));
            // Same form as the entry above but a different control, so lookups keyed on both names
            // keep the two apart; this one is limited to codes 90 and 91.
            items.Add(new JALRABEXChartComboItem("frmPV", "Detail3Account", "Payment Bank Account", "", "Bank"));

            //Petty Cash
            items.Add(new JALRABEXChartComboItem("frmPC", "DetailAccount", "Petty Cash Detail Account", "", "StdExcludeStock"));

            //Journal Entry
            items.Add(new JALRABEXChartComboItem("frmJEReg", "DetailChart", "Journal Entry Account", "", "Std"));

            //Opening Balance
            items.Add(new JALRABEXChartComboItem("frmOpenJEReg", "DetailChart", "Open Balance Account", "", "Std"));

            //Unrealise
            items.Add(new JALRABEXChartComboItem("frmUnrealise", "ChartCode", "Unrealise Account", "", ""));
        }
        /// <summary>
        /// Only direct children named Form become items; other children are skipped. Every child of
        /// a Category element is read as a code by its text, whatever its element name.
        /// </summary>
        private void setItem(XmlNode node)
        {
            foreach (XmlNode child in node.ChildNodes)
            {
                if (child.Name == "Form")
                {
                    // A missing attribute makes the indexer return null and Value throw, which the
                    // string constructor turns into the default list.
                    string name = child.Attributes["name"].Value;
                    string control = child.Attributes["control"].Value;
                    string title = child.Attributes["title"].Value;
                    // Stays empty when the Form has no Remark element; when there are several, the
                    // last one read wins.
                    string remark = "";
                    // Codes from several Category elements are appended to this one list in
                    // document order.
                    List<string> codes = new List<string>();

                    foreach (XmlNode node2 in child.ChildNodes)
                    {
                        if (node2.Name == "Category")
                        {
                            foreach (XmlNode node3 in node2.ChildNodes)
                                codes.Add(node3.InnerText);
                        }
                        else if (node2.Name == "Remark") remark = node2.InnerText;
                    }

                    // A Form with no Category, or an empty one, still yields an item, but with no
                    // codes.
                    items.Add(new JALRABEXChartComboItem(name, control, title, remark, codes));
                }
            }
        }

        /// <summary>
        /// Returns the Form fragments joined by newlines with no enclosing element. The string
        /// constructor only reads them back once they are wrapped in a ChartComboSetting element.
        /// An empty list gives an empty string.
        /// </summary>
        public string getXml()
        {
            string sXml = "";

            foreach (JALRABEXChartComboItem i in items)
            {
                // An empty result marks the first item, so no newline precedes it; every fragment
                // starts with a Form tag, so it never stays empty after the first pass.
                if (sXml == "") sXml += i.convertToXmlString();
                else sXml += Environment.NewLine + i.convertToXmlString();
            }

            return sXml;
        }

        /// <summary>
        /// Collects the category name of every code of every matching item, one per line, in
        /// code-list order; duplicate form and control entries all contribute. No match, or a match
        /// with no codes, gives an empty string. For the default frmPV and Detail3Account entry
        /// this yields two lines, the names for codes 90 and 91.
        /// </summary>
        public string getChartCategoryInfo(string sName, string sCtrl)
        {
            string sInfo = "";

            foreach (JALRABEXChartComboItem i in items)
            {
                if (i.Name == sName && i.Ctrl == sCtrl)
                {
                    foreach (string sCode in i.Codes)
                    {
                        if (sInfo == "") sInfo = JALRABEXUtility.getChartCategoryName(sCode);
                        else sInfo += Environment.NewLine + JALRABEXUtility.getChartCategoryName(sCode);
                    }
                }
            }

            return sInfo;
        }

        /// <summary>
        /// Returns the stored item itself, so edits through its Title, Remark or Codes setters
        /// change this list. Names are compared case-sensitively, and null means no entry matched.
        /// </summary>
        public JALRABEXChartComboItem getChartComboItem(string sName, string sCtrl)
        {
            foreach (JALRABEXChartComboItem i in items)
            {
                if (i.Name == sName && i.Ctrl == sCtrl)
                {
                    return i;
                }
            }

            return null;
        }

    }

    /// <summary>
    /// One combo setting. Name and Ctrl are fixed at construction, while Title, Remark and Codes
    /// can be changed afterwards.
    /// </summary>
    public class JALRABEXChartComboItem
    {
        private string sName;
        private string sCtrl;
        private string sTitle;
        private string sRemark;
        /// <summary>
        /// Both constructors and the Codes setter decide its contents; the list constructor and the
        /// setter replace it outright.
        /// </summary>
        private List<string> lstCode = new List<string>();

        public string Name
        {
            get
            {
                return sName;
            }
        }
        public string Ctrl
        {
            get
            {
                return sCtrl;
            }
        }
        public string Title
        {
            get
            {
                return sTitle;
            }
            set
            {
                sTitle = value;
            }
        }
        public string Remark
        {
            get
            {
                return sRemark;
            }
            set
            {
                sRemark = value;
            }
        }
        /// <summary>
        /// The getter hands out the live list and the setter stores the given reference, so the
        /// caller and this item share one list afterwards.
        /// </summary>
        public List<string> Codes
        {
            get
            {
                return lstCode;
            }
            set
            {
                lstCode = value;
            }
        }

        /// <summary>
        /// Expands a named group into codes by testing the group against each code's accepted names
        /// in turn, so codes always come out in ascending order. Matching is exact and
        /// case-sensitive, so an unknown name such as "debtor" gives an empty list. For example
        /// "StdExcludeBank" fails only the tests for 12, 13, 22, 90 and 91, leaving thirteen codes,
        /// while "Mode" gives 20, 90 and 91.
        /// </summary>
        public JALRABEXChartComboItem(string name, string ctrl, string title, string remark, string type)
        {
            sName = name;
            sCtrl = ctrl;
            sTitle = title;
            sRemark = remark;

            if (type == "" || type == "BS" || type == "GL" || type == "Std" || type == "StdExcludeStock" || type == "StdExcludeBank") lstCode.Add("10"); //Fixed Asset
            if (type == "" || type == "BS" || type == "GL" || type == "Std" || type == "StdExcludeStock" || type == "StdExcludeBank") lstCode.Add("11"); //Non-Current Asset
            if (type == "" || type == "Debtor" || type == "BS" || type == "GL") lstCode.Add("12"); //Current Asset
            if (type == "" || type == "Stock" || type == "BS" || type == "Std") lstCode.Add("13"); //Stock
            // StockAdj matches here and at 21, 30, 31, 40 and 41, six codes in all.
            if (type == "" || type == "BS" || type == "GL" || type == "Mode" || type == "StockAdj" || type == "Std" || type == "StdExcludeStock" || type == "StdExcludeBank") lstCode.Add("20"); //Current Liability
            if (type == "" || type == "BS" || type == "GL" || type == "StockAdj" || type == "Std" || type == "StdExcludeStock" || type == "StdExcludeBank") lstCode.Add("21"); //Non-Current Liability
            if (type == "" || type == "Creditor" || type == "BS" || type == "GL") lstCode.Add("22"); //Trade Creditor
            // Unrealise matches only here and at 61, so that group gives codes 30 and 61.
            if (type == "" || type == "Expense" || type == "CostExpense" || type == "Unrealise" || type == "PL" || type == "GL" || type == "StockAdj" || type == "Std" || type == "StdExcludeStock" || type == "StdExcludeBank") lstCode.Add("30"); //Expenses
            if (type == "" || type == "Expense" || type == "CostExpense" || type == "PL" || type == "GL" || type == "StockAdj" || type == "Std" || type == "StdExcludeStock" || type == "StdExcludeBank") lstCode.Add("31"); //Administrative Expenses
            if (type == "" || type == "Cost" || type == "CostExpense" || type == "PL" || type == "GL" || type == "StockAdj" || type == "Std" || type == "StdExcludeStock" || type == "StdExcludeBank") lstCode.Add("40"); //Cost of Services
            if (type == "" || type == "Cost" || type == "CostExpense" || type == "PL" || type == "GL" || type == "StockAdj" || type == "Std" || type == "StdExcludeStock" || type == "StdExcludeBank") lstCode.Add("41"); //Cost of Goods Sold
            if (type == "" || type == "Income" || type == "PL" || type == "GL" || type == "Std" || type == "StdExcludeStock" || type == "StdExcludeBank") lstCode.Add("50"); //Revenue
            if (type == "" || type == "Income" || type == "PL" || type == "GL" || type == "Std" || type == "StdExcludeStock" || type == "StdExcludeBank") lstCode.Add("51"); //Other Revenue
            if (type == "" || type == "BS" || type == "GL" || type == "Std" || type == "StdExcludeStock" || type == "StdExcludeBank") lstCode.Add("60"); //Equity
            if (type == "" || type == "Equity" || type == "Unrealise" || type == "BS" || type == "GL" || type == "Std" || type == "StdExcludeStock" || type == "StdExcludeBank") lstCode.Add("61"); //Capital
            if (type == "" || type == "Dep" || type == "BS" || type == "GL" || type == "Std" || type == "StdExcludeStock" || type == "StdExcludeBank") lstCode.Add("70"); //Depreciation
            // These two codes are the only ones where StdExcludeStock and StdExcludeBank differ:
            // the first includes them, the second leaves them out.
            if (type == "" || type == "Bank" || type == "BS" || type == "GL" || type == "Mode" || type == "Std" || type == "StdExcludeStock") lstCode.Add("90"); //Cash & Bank
            if (type == "" || type == "Bank" || type == "BS" || type == "GL" || type == "Mode" || type == "Std" || type == "StdExcludeStock") lstCode.Add("91"); //Petty Cash
        }
        /// <summary>
        /// Keeps the caller's list reference as given, with no copy made.
        /// </summary>
        public JALRABEXChartComboItem(string name, string ctrl, string title, string remark, List<string> codes)
        {
            sName = name;
            sCtrl = ctrl;
            sTitle = title;
            sRemark = remark;
            lstCode = codes;
        }

        /// <summary>
        /// Builds the Form fragment that setItem parses: name, control and title as single-quoted
        /// attributes, one Code element per entry inside Category, then Remark.
        /// SecurityElement.Escape turns &amp;, &lt;, &gt;, ' and " into entities, so a title such
        /// as R&amp;D's stays a valid attribute value. A null value comes back null from Escape and
        /// concatenates as empty.
        /// </summary>
        public string convertToXmlString()
        {
            string sXml = "<Form name='" + SecurityElement.Escape(sName) + "' control='" + SecurityElement.Escape(sCtrl) + "' title='" + SecurityElement.Escape(sTitle) + "'>";
            sXml += Environment.NewLine + "<Category>";

            foreach (string i in lstCode)
                sXml += Environment.NewLine + "<Code>" + SecurityElement.Escape(i) + "</Code>";

            sXml += Environment.NewLine + "</Category>";
            sXml += Environment.NewLine + "<Remark>" + SecurityElement.Escape(sRemark) + "</Remark>";
            sXml += Environment.NewLine + "</Form>";

            return sXml;
        }
    }
}
