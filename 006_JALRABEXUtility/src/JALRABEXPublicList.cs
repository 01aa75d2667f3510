/*
 * Builds the item and chart-category pick lists for dropdowns. getItemList fills two shared
 * CurrentAccess lists from the buffered item table, leaving out inactive items: one keeps the
 * buffer's row order with the code first in each label, the other is sorted by description with
 * the description first. getCategoryList reads code and name pairs from an XML file under the bin
 * path.
 */
using System;
using System.Xml;
using System.Data;

namespace JALRABEX.Utility
{
    public class JALRABEXPublicList
    {
        // get commonly use item list
        public static void getItemList(string sCompanyCode)
        {
            CurrentAccess.ccItemListCode = getItemCollection(sCompanyCode, "Code");
            CurrentAccess.ccItemListName = getItemCollection(sCompanyCode, "Name");
        }

        // get item list by sorting code / name (Dropdown)
        private static ComboCollectionString getItemCollection(string sCompany, string sSort)
        {
            ComboCollectionString ccTemp = new ComboCollectionString();

            DataView dv1 = new DataView(CurrentAccess.buffer.bfItem.Data);
            // Code order is left as the buffer holds it; only Name gets an explicit sort.
            dv1.RowFilter = "isItemDtlInactive = 0";
            if (sSort == "Name") dv1.Sort = "sItemDescription";

            DataTable dtItemList = dv1.ToTable();
            foreach (DataRow row in dtItemList.Rows)
            {
                string sColumn;
                if (sSort == "Name")
                    sColumn = row["sItemDescription"] + " - " + row["sItemCode"];
                else
                    sColumn = row["sItemCode"] + " - " + row["sItemDescription"];
                // The stored value is always the item code. Line breaks in the label become
                // spaces, so code A1 with description Red, line break, Pen gives "A1 - Red Pen".
                ccTemp.addItem(new JALRABEXListItemString(row["sItemCode"] + "", sColumn.Replace(Environment.NewLine, " ")));
            }

            return ccTemp;
        }

        public static JALRABEXListItemString[] getCategoryList()
        {
            XmlDocument xmlCat = new XmlDocument();
            // A missing file throws, and so does any Category element without a Code or Name
            // attribute.
            xmlCat.Load(CurrentAccess.sBinPath + @"\XML\ChartCategory.xml");
            XmlNodeList listCats = xmlCat.GetElementsByTagName("Category");

            JALRABEXListItemString[] cc1 = new JALRABEXListItemString[listCats.Count];
            for (int i = 0; i < listCats.Count; i++)
                cc1[i] = new JALRABEXListItemString(listCats[i].Attributes["Code"].Value, listCats[i].Attributes["Name"].Value);

            return cc1;
        }
    }
}
