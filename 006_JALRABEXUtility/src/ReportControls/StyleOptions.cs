/*
 * Lists the report style options for one report as checkboxes and turns the checked ones into a
 * pipe-delimited parameter string. Setting ReportName, or loading the control with a name already
 * set, reads ReportOption.xml under CurrentAccess.sBinPath and keeps each child of a ReportOption
 * element whose ReportCodes attribute is absent or names that report. It binds those rows to the
 * list and presets the first items from CurrentAccess flags. Reading ReportOptionParameterString
 * rebuilds the string from the checked items, using the loaded XML document to find each item's
 * Value. The mIsSystemCheckItem flag lets these code-driven checks get past the ItemCheck handler,
 * which otherwise reverts any toggle made while the pointer is not over an item.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Xml;
using System.Windows.Forms;
using System.Collections.Generic;

namespace JALRABEX.Utility.ReportControls
{
    public partial class StyleOption : UserControl
    {
        public StyleOption()
        {
            InitializeComponent();
        }

        private bool mIsSystemCheckItem = false;
        private XmlDocument mReportOptionXmlDocument;
        private DataTable mOptionTable;
        private string mReportOptionPath;
        private string mReportOptionParameterString;
        private string mReportName;

        public string ReportOptionPath
        {
            get{ return mReportOptionPath;}
            set{ mReportOptionPath = value;}
        }
        public string ReportOptionParameterString
        {
            // Recomputed on every read, so the cached field only holds the last result.
            get{ return mReportOptionParameterString = GetReportOptionParameterString();}
            set{ mReportOptionParameterString = value;}
        }

        public string ReportName
        {
            get { return mReportName; }
            set { mReportName = value; 
            // Rebuilds the option list as soon as the name is assigned.
            CreateReportOptionByPhysicalReportCode(value);
            }
        }

        /// <summary>
        /// Generic factory so the CheckBoxItem type arguments are inferred from the two values.
        /// </summary>
        public static CheckBoxItem<K, V> Create<K, V>(K displayValue, V hiddenValue)
        {
            return new CheckBoxItem<K, V>(displayValue, hiddenValue);
        }

        private void chkbReportOption_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            if (!mIsSystemCheckItem)
            {
                // IndexFromPoint gives -1 when the pointer is outside every item, for example when
                // space toggles an item while the mouse is elsewhere; that change is cancelled.
                if (!(chkbReportOption.IndexFromPoint(
                    chkbReportOption.PointToClient(Cursor.Position).X, chkbReportOption.PointToClient(Cursor.Position).Y) > -1))
                {
                    e.NewValue = e.CurrentValue;
                }
            }
        }

        private void StyleOption_Load(object sender, EventArgs e)
        {
            try
            {
                // An empty name reaches the builder, which returns without changing the list; any
                // exception while loading is swallowed.
                if (string.IsNullOrEmpty(mReportName))
                {
                    CreateReportOptionByPhysicalReportCode("");
                }
                else
                {
                    CreateReportOptionByPhysicalReportCode(mReportName);
                }
            }

            catch
            {
 
            }
        }
        private void chkbReportOption_MouseUp(object sender, MouseEventArgs e)
        {
            // Caches the string after each mouse click on the list.
            mReportOptionParameterString = GetReportOptionParameterString();
        }
        private string GetReportOptionParameterString()
        {
            string ReportOptionParameterString = string.Empty;

            if (chkbReportOption.Enabled)
            {
                foreach (DataRowView DataRowView in chkbReportOption.CheckedItems)
                {
                    // Finds the CheckOption element by the row's Name; only the first match is
                    // used.
                    XmlNodeList XmlNodeList = mReportOptionXmlDocument.SelectNodes(
                        "/Report/ReportOption/CheckOption[@Name='" + DataRowView["Name"].ToString() + "']");
                    if (XmlNodeList.Count > 0)
                    {
                        string Name = XmlNodeList[0].Attributes["Name"].Value;
                        string Value = XmlNodeList[0].Attributes["Value"].Value;
                        // Pairs are joined with '|', e.g. options A=1 and B=0 give "A|1|B|0".
                        if (ReportOptionParameterString == string.Empty)
                            ReportOptionParameterString +=
                                Name + "|" +
                                Value;
                        else
                            ReportOptionParameterString +=
                                "|" +
                                Name + "|" +
                                Value;
                    }
                }

                // AlternateColor is always appended while the list is enabled, with "LightGray"
                // written as "LightGrey"; e.g. "A|1|AlternateColor|LightGrey". A disabled list
                // yields an empty string.
                if (ReportOptionParameterString == string.Empty)
                    ReportOptionParameterString += "AlternateColor|" +
                        CurrentAccess.AlternateColor.Replace("LightGray", "LightGrey");
                else
                    ReportOptionParameterString +=
                        "|AlternateColor|" +
                        CurrentAccess.AlternateColor.Replace("LightGray", "LightGrey");
            }
            return ReportOptionParameterString;
        }
        private void CreateReportOptionByPhysicalReportCode(string aPhysicalReportCode)
        {
            // Null or empty codes leave the current list and XML document untouched.
            if (aPhysicalReportCode != null && !string.IsNullOrEmpty(aPhysicalReportCode))
            {
                mReportOptionXmlDocument = new XmlDocument();
                XmlReaderSettings Settings = new XmlReaderSettings();
                Settings.IgnoreComments = true;
                XmlReader Reader = XmlReader.Create(CurrentAccess.sBinPath + @"\XML\ReportOption.xml", Settings);
                mReportOptionXmlDocument.Load(Reader);
                XmlNodeList XmlNodeList = mReportOptionXmlDocument.GetElementsByTagName("ReportOption");

                // Unbinds before the new table is built and bound below.
                chkbReportOption.DataSource = null;

                List<CheckBoxItem<string, string>> ReportOptionList = new List<CheckBoxItem<string, string>>();
                mOptionTable = new DataTable("MenuTable");
                mOptionTable.Columns.Add("Name", typeof(System.String));
                mOptionTable.Columns.Add("Title", typeof(System.String));
                mOptionTable.Columns.Add("Value", typeof(System.Boolean));

                foreach (XmlNode rootNode in XmlNodeList)
                {
                    foreach (XmlNode node in rootNode.ChildNodes)
                    {
                        if (node.Attributes["ReportCodes"] != null)
                        {
                            // Spaces are removed and empty parts dropped, so "R01 | r02|" gives
                            // R01 and r02; matching is case-insensitive.
                            string[] reportCodeArray = node.Attributes["ReportCodes"].Value.Replace(" ", "").Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries);
                            bool isValidReportCode = false;

                            foreach (string reportCode in reportCodeArray)
                            {
                                if (reportCode.ToUpper() == aPhysicalReportCode.ToUpper())
                                {
                                    isValidReportCode = true;
                                    break;
                                }
                            }
                            if (isValidReportCode == false)
                            {
                                continue;
                            }
                        }

                        DataRow dataRow = mOptionTable.NewRow();
                        dataRow["Name"] = node.Attributes["Name"].Value;
                        dataRow["Title"] = node.Attributes["Title"].Value;
                        // The DefaultValue text goes into a Boolean column; the visible check
                        // states are set separately below.
                        dataRow["Value"] = node.Attributes["DefaultValue"].Value;
                        mOptionTable.Rows.Add(dataRow);
                    }
                }

                chkbReportOption.DataSource = mOptionTable;
                chkbReportOption.DisplayMember = "Title";
                chkbReportOption.ValueMember = "Name";

                // Raised so ItemCheck accepts these programmatic checks, whatever the pointer
                // position.
                mIsSystemCheckItem = true;
                // Indexes 0 and 1 are set unconditionally, so the report must yield at least two
                // options; only the third is guarded by the item count.
                chkbReportOption.SetItemChecked(0, CurrentAccess.IsBandedRow);
                chkbReportOption.SetItemChecked(1, CurrentAccess.IsDrawRowLine);
                if (chkbReportOption.Items.Count > 2)
                    chkbReportOption.SetItemChecked(2, CurrentAccess.IsShowFilter);
                mIsSystemCheckItem = false;
            }
        }

        protected override void OnLocationChanged(EventArgs e)
        {
            base.OnLocationChanged(e);
        }
    }
}
