/*
 * Wraps one XmlDocument and a remembered node list. Callers load from a file or a string, select
 * elements by tag, then read inner text or attributes. Overloads that take a tag name run the
 * selection again and overwrite the stored list, so later tagless reads use the most recent
 * selection. Tagless reads need a prior selection: until one runs, the list is null and they
 * return "" or an empty array. Read methods swallow every exception, while Load, LoadXml and Save
 * let theirs propagate.
 */
using System.Xml;
using System.Collections.Generic;
using System.Data.OleDb;  //需設定參考

namespace TorreDex
{
    public class NorsaVexXml
    {
        XmlDocument document;
        /// <summary>
        /// Holds the most recent GetElementsByTagName result. Every tag-taking read replaces it.
        /// </summary>
        XmlNodeList nodelist;
        public NorsaVexXml()
        {
            document = new XmlDocument();
            // With no resolver, external resources such as DTDs or referenced entities are not
            // fetched during Load or LoadXml.
            document.XmlResolver = null;
        }

        public void Load(string filename)
        {
            document.Load(filename);
        }

        public void LoadXml(string xml)
        {
            document.LoadXml(xml);
        }

        public void GetElementsByTagName(string name)
        {
            nodelist = document.GetElementsByTagName(name);
        }

        public string[] AllInnerText()
        {
            List<string> list = new List<string>();
            try
            {
                // A null list makes the foreach throw, and the catch turns that into an empty
                // array.
                foreach (XmlNode node in nodelist)
                    list.Add(node.InnerText);
            }
            catch { }

            return list.ToArray();
        }

        public string[] AllInnerText(string tagname)
        {
            List<string> list = new List<string>();
            try
            {
                nodelist = document.GetElementsByTagName(tagname);
                foreach (XmlNode node in nodelist)
                    list.Add(node.InnerText);
            }
            catch { }

            return list.ToArray();
        }

        public string InnerText()
        {
            try
            {
                return nodelist[0].InnerText;
            }
            catch { }
            return "";
        }

        public string InnerText(int idx)
        {
            try
            {
                // An out-of-range index makes the XmlNodeList indexer return null. The InnerText
                // access then throws, and the method returns "".
                return nodelist[idx].InnerText;
            }
            catch { }
            return "";
        }

        public string InnerText(string tagname)
        {
            try
            {
                nodelist = document.GetElementsByTagName(tagname);
                return nodelist[0].InnerText;
            }
            catch { }
            return "";
        }

        public string InnerText(string tagname, int idx)
        {
            try
            {
                nodelist = document.GetElementsByTagName(tagname);
                return nodelist[idx].InnerText;
            }
            catch { }
            return "";
        }

        public string[] InnerText(params string[] tagnames)
        {
            int num = tagnames.Length;
            // Entries for tags with no match stay null rather than "". For example, tags
            // ("a","zz") with no zz element give {text of a, null}. Afterwards the stored list
            // holds the last tag's selection.
            string[] returnvalue = new string[num];
            for (int i = 0; i < num; i++)
            {
                try
                {
                    nodelist = document.GetElementsByTagName(tagnames[i]);
                    returnvalue[i] = nodelist[0].InnerText;
                }
                catch { }
            }
            return returnvalue;
        }

        public string AttributeValue(string attribute)
        {
            try
            {
                // A missing attribute yields a null entry, so .Value throws and the method returns
                // "".
                return nodelist[0].Attributes[attribute].Value;
            }
            catch { }
            return "";
        }

        public string AttributeValue(string tagname, string attribute)
        {
            try
            {
                nodelist = document.GetElementsByTagName(tagname);
                return nodelist[0].Attributes[attribute].Value;
            }
            catch { }
            return "";
        }

        public void Save(string filename)
        {
            // Writes the whole current document, including anything loaded earlier.
            document.Save(filename);
        }
    }
}
