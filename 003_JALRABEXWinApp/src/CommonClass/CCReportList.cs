/*
 * Loads a report catalog from an XML file in the application's bin folder and builds report menus
 * from it. The constructor reads the file into one shared document, and every query method reads
 * from that document. GetParentList walks the top-level Report elements of a requested type. It
 * keeps a parent only if it is marked applicable, passes the user-rights and add-on checks, and
 * has at least one child that GetChildList also lets through. GetReportInfo turns a node's
 * attributes into a ReportInfo, and LoadParentCboPrint fills a combo box with a placeholder entry
 * followed by those parents.
 */
using System;
using System.Collections.Generic;

using System.Xml;
using JALRABEX.Utility;
using JALRABEX.WinApp.Library;
namespace JALRABEX.WinApp.CommonClass
{
    public class CCReportList
    {
        /// <summary>
        /// Holds the parsed catalog for all query methods; only the constructor assigns it.
        /// </summary>
        XmlDocument mXmlDocument;
        public CCReportList()
        {
            mXmlDocument = new XmlDocument();
            XmlReaderSettings mSettings = new XmlReaderSettings();
            mSettings.IgnoreComments = true;

            // The path is CurrentAccess.sBinPath plus \XML\ReportList.xml, and the reader skips
            // XML comments. If the file is missing or malformed, Create or Load throws, so the
            // constructor fails.
            XmlReader reader =  XmlReader.Create(CurrentAccess.sBinPath + @"\XML\ReportList.xml",mSettings);
            mXmlDocument.Load(reader);

        }

        public List<JALRABEXListItemString> GetParentList(string aType)
        {
            List<JALRABEXListItemString> myList = new List<JALRABEXListItemString>();
            // Uses the document's second child as the root, which holds when the file starts with
            // an XML declaration followed by the Reports element.
            foreach(XmlNode mXmlNode in mXmlDocument.ChildNodes[1].ChildNodes)
            {
                if (mXmlNode.NodeType != XmlNodeType.Comment)
                {
                    // Each top-level non-comment node must carry IsApply and Type attributes; a
                    // missing one yields a null attribute, and reading its Value throws.
                    if (mXmlNode.Attributes["IsApply"].Value.ToString() == "1")
                        if (mXmlNode.Attributes["Type"].Value == aType)
                        {

                            // A report with a MenuCode is hidden unless the current user has
                            // access to that menu; an empty or absent MenuCode skips the check.
                            ReportInfo myRepotInfo = GetReportInfo(mXmlNode);
                            if (!string.IsNullOrEmpty(myRepotInfo.MenuCode))
                            {
                                if (!cUserRights.isFormAllowReportAccess(myRepotInfo.MenuCode))
                                    continue;
                            }
                            // GetReportInfo turns a present but empty LicenseKey into a non-empty
                            // marker. So any node that has the attribute, even with an empty
                            // value, goes through ValidateAddon, and only nodes without the
                            // attribute skip it.
                            if (!string.IsNullOrEmpty(myRepotInfo.LicenseKey))
                            {


                                if (!JALRABEXUtility.ValidateAddon(myRepotInfo.Addon) )
                                    continue;
                            }
                            string myCode = mXmlNode.Attributes["Code"].Value.ToString();
                            //Check if has Child id
                            List<JALRABEXListItemString> myChildList =  GetChildList(myCode, aType);
                            // A parent whose children are all filtered out is dropped, so the menu
                            // never shows empty groups. Calling GetChildList here means each
                            // visible parent's children are filtered once now and again when the
                            // caller asks for them.
                            if (myChildList.Count>0)
                                myList.Add(new JALRABEXListItemString(myCode, mXmlNode.Attributes["Title"].Value.ToString()));
                        }
                }
              

            }
            
            
            return myList;
        }

        public List<JALRABEXListItemString> GetChildList(string aParentCode,string aType)
        {
            List<JALRABEXListItemString> myList = new List<JALRABEXListItemString>();
            // Only the first Report matching both Code and Type is used; if there is no match, the
            // result is an empty list.
            XmlNodeList myXNodeList = mXmlDocument.SelectNodes("/Reports/Report[@Code='" + aParentCode  + "' and @Type = '" + aType + "' ]");
            if (myXNodeList.Count > 0)
            {
                if (myXNodeList[0].ChildNodes.Count>0)
                {
                    
                    // Every direct child node is treated as a report entry. Children are not
                    // filtered by IsApply or node type, and each must have Code and Title
                    // attributes.
                    foreach (XmlNode mXmlNode in myXNodeList[0].ChildNodes)
                    {
                        ReportInfo myRepotInfo = GetReportInfo(mXmlNode);
                        if (!string.IsNullOrEmpty(myRepotInfo.MenuCode))
                        {
                            if (!cUserRights.isFormAllowReportAccess(myRepotInfo.MenuCode))
                                continue;
                        }
                        if (!string.IsNullOrEmpty(myRepotInfo.LicenseKey))
                        {


                            if (!JALRABEXUtility.ValidateAddon(myRepotInfo.Addon))
                                continue;
                        }
                        myList.Add(new JALRABEXListItemString(mXmlNode.Attributes["Code"].Value.ToString(), mXmlNode.Attributes["Title"].Value.ToString()));
                    }

                    
                }
            }
            return myList;
        }
        
        


        /// <summary>
        /// Copies the known attributes by name and ignores any others, such as IsApply. Attributes
        /// that are absent keep the ReportInfo defaults: empty strings for Type, Title and
        /// ReportName, and null for the rest. For example, a node with Addon="" and no LicenseKey
        /// gives Addon "None" and LicenseKey null.
        /// </summary>
        public ReportInfo GetReportInfo(XmlNode aXmlNode)
        {
            ReportInfo mReportInfo = new ReportInfo();
            foreach (XmlAttribute mXmlAttri in aXmlNode.Attributes)
            {
                switch (mXmlAttri.Name)
                {
                    case "MenuCode":
                        mReportInfo.MenuCode = mXmlAttri.Value.ToString();
                        break;
                    case "Type":
                        mReportInfo.Type = mXmlAttri.Value.ToString();
                        break;
                    case "Title":
                        mReportInfo.Title = mXmlAttri.Value.ToString();
                        break;
                    case "ReportName":
                        mReportInfo.ReportName = mXmlAttri.Value.ToString();
                        break;
                    case "Code":
                        mReportInfo.Code = mXmlAttri.Value.ToString();
                        break;
                    case "TypeTitle":
                        mReportInfo.TypeTitle = mXmlAttri.Value.ToString();
                        break;
                    case "ReportTitle":
                        mReportInfo.ReportTitle = mXmlAttri.Value.ToString();
                        break;
                    case "LicenseKey":
                        // A present but empty value is replaced so that the IsNullOrEmpty test in
                        // the list methods still treats the attribute as set.
                        if (string.IsNullOrEmpty(mXmlAttri.Value))
                            mReportInfo.LicenseKey = "EmptyLicense";
                        else
                            mReportInfo.LicenseKey = mXmlAttri.Value.ToString();
                        break;
                    case "Addon":
                        if (string.IsNullOrEmpty(mXmlAttri.Value))
                            mReportInfo.Addon = "None";
                        else
                            mReportInfo.Addon = mXmlAttri.Value.ToString();
                        break;
                  
                }
            }
            return mReportInfo;
        }

        /// <summary>
        /// Never returns null; when no Report matches the code and type, the caller gets a
        /// ReportInfo that holds only the constructor defaults.
        /// </summary>
        internal ReportInfo GetReportInfo(string aCode, string aType)
        {
            ReportInfo mReportInfo = new ReportInfo();
            // Looks up the top-level Report the same way GetChildList does and reads only the
            // first match.
            XmlNodeList myXNodeList = mXmlDocument.SelectNodes("/Reports/Report[@Code='" + aCode + "' and @Type = '" + aType + "' ]");
            if (myXNodeList.Count > 0)
            {
                mReportInfo = GetReportInfo(myXNodeList[0]);
              
            }
            return mReportInfo;
        }

        /// <summary>
        /// The existing items are not cleared, so calling this twice on the same combo box adds the
        /// placeholder and the reports again.
        /// </summary>
        public void LoadParentCboPrint(ccComboBox cboPrint, string aType)
        {
            // The placeholder has an empty code, so callers can tell it apart from a real
            // selection.
            cboPrint.Items.Add(new JALRABEXListItemString("", "[Select your report here]"));
            List<JALRABEXListItemString> items = this.GetParentList(aType);
            if (items != null && items.Count > 0)
            {
                foreach (JALRABEXListItemString p in items)
                {
                    cboPrint.Items.Add(p);
                }
            }
            cboPrint.refreshDropDownWidth();
        }
    }

    /// <summary>
    /// Plain holder for one catalog node's attributes, filled by GetReportInfo.
    /// </summary>
    public class ReportInfo
    {
        private string mMenuCode;
        public string MenuCode
        {
            get
            {
                return mMenuCode;
            }
            set
            {
                mMenuCode = value;
            }
        }
        private string mType;

        public string Type
        {
            get
            {
                return mType;
            }
            set
            {
                mType = value;
            }
        }
        private string mTitle;

        public string Title
        {
            get
            {
                return mTitle;
            }
            set
            {
                mTitle = value;
            }
        }
        private string mReportName;

        public string ReportName
        {
            get
            {
                return mReportName;
            }
            set
            {
                mReportName = value;
            }
        }

        private string mCode;

        public string Code
        {
            get
            {
                return mCode;
            }
            set
            {
                mCode = value;
            }
        }

        private string mTypeTitle;

        public string TypeTitle
        {
            get
            {
                return mTypeTitle;
            }
            set
            {
                mTypeTitle = value;
            }
        }
        private string mReportTitle;

        public string ReportTitle
        {
            get
            {
                return mReportTitle;
            }
            set
            {
                mReportTitle = value;
            }
        }

        private string mLicenseKey;

        public string LicenseKey
        {
            get
            {
                return mLicenseKey;
            }
            set
            {
                mLicenseKey = value;
            }
        }
        private string mAddon;

        public string Addon
        {
            get
            {
                return mAddon;
            }
            set
            {
                mAddon = value;
            }
        }

        /// <summary>
        /// Only Type, Title and ReportName start as empty strings. MenuCode and LicenseKey stay
        /// null until an attribute sets them, which is why the list methods treat them as absent
        /// when the attribute is missing.
        /// </summary>
        public ReportInfo()
        {
            
            mType = string.Empty;
            mTitle = string.Empty;
            mReportName = string.Empty;
        }
    }
}
