/*
 * Provides two item collections that record the pixel width of the widest text as items are added,
 * and a password policy. The policy reads its rules once from Category rows at construction.
 * validatePassword then checks a candidate against the length, recent-reuse and character-class
 * rules and shows every failure in one message box. isPasswordValidityOver separately compares a
 * password's age with the day limit.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml;

namespace JALRABEX.Utility
{
    /// <summary>
    /// Keeps JALRABEXListItem entries together with the width and text of the widest one added so
    /// far, so that width never has to be measured again.
    /// </summary>
    public class ComboCollection
    {
        /// <summary>
        /// Comes from a new ccComboBox created in the constructor and is used only for
        /// MeasureString; that combo box is not kept.
        /// </summary>
        public Graphics g;
        public List<JALRABEXListItem> items = new List<JALRABEXListItem>();
        public Font font = new Font("Tahoma", 8, FontStyle.Regular, GraphicsUnit.Point);
        /// <summary>
        /// Holds the widest measured width truncated to int. It stays 0, and sLongestString stays
        /// empty, until the first addItem.
        /// </summary>
        public int width = 0;
        public string sLongestString = "";

        public ComboCollection()
        {
            ccComboBox cbo = new ccComboBox();
            this.g = cbo.CreateGraphics();
        }

        public void addItem(JALRABEXListItem item)
        {
            this.items.Add(item);

            int iWidth = 0;
            // Widths use the font field rather than any control's font. Example: texts measuring
            // 40.7 and 62.3 set width to 40 and then 62, and sLongestString becomes the second
            // text; a later text of equal width does not replace it, because the test is strict.
            iWidth = (int)this.g.MeasureString(item.Text, this.font).Width;
            if (width < iWidth)
            {
                width = iWidth;
                sLongestString = item.Text;
            }
        }
    }
    /// <summary>
    /// Does the same width tracking as ComboCollection, for JALRABEXListItemString entries.
    /// </summary>
    public class ComboCollectionString
    {
        public Graphics g;
        public List<JALRABEXListItemString> items = new List<JALRABEXListItemString>();
        public Font font = new Font("Tahoma", 8, FontStyle.Regular, GraphicsUnit.Point);
        public int width = 0;
        public string sLongestString = "";

        public ComboCollectionString()
        {
            ccComboBox cbo = new ccComboBox();
            this.g = cbo.CreateGraphics();
        }

        public void addItem(JALRABEXListItemString item)
        {
            this.items.Add(item);

            int iWidth = 0;
            iWidth = (int)this.g.MeasureString(item.Text, this.font).Width;
            if (width < iWidth)
            {
                width = iWidth;
                sLongestString = item.Text;
            }
        }
    }

    /// <summary>
    /// A zero length, history or day value, or a false flag, switches that rule off.
    /// </summary>
    public class JALRABEXPasswordPolicy
    {
        private int iLength = 0;
        private int iHistory = 0;
        private int iDay = 0;
        private bool bUpper = false;
        private bool bLower = false;
        private bool bNumber = false;
        private bool bSymbol = false;

        public JALRABEXPasswordPolicy()
        {
            // Scans every category row. PL, PH and PD hold numbers in sCategoryNature, and a later
            // row with the same code overwrites an earlier one.
            JALRABEX.BusinessLayer.Category cat = new JALRABEX.BusinessLayer.Category(CurrentAccess.cnPublic);
            cat.Open(false);
            while(cat.Read())
            {
                if (cat.sCategoryCode == "PL")
                    this.iLength = JALRABEXConvert.ToInt32(cat.sCategoryNature);
                else if (cat.sCategoryCode == "PH")
                    this.iHistory = JALRABEXConvert.ToInt32(cat.sCategoryNature);
                else if (cat.sCategoryCode == "PD")
                    this.iDay = JALRABEXConvert.ToInt32(cat.sCategoryNature);
                else if (cat.sCategoryCode == "PP")
                {
                    // Each position from 0 to 3 of the PP text is one flag, and "1" turns it on.
                    // Example: "1101" requires upper, lower and symbol but not number; with "11",
                    // Substring throws for positions 2 and 3, and the catch blocks turn those
                    // flags into false.
                    string str = cat.sCategoryNature;
                    try { this.bUpper = str.Substring(0, 1) == "1"; }
                    catch { this.bUpper = false; }
                    try { this.bLower = str.Substring(1, 1) == "1"; }
                    catch { this.bLower = false; }
                    try { this.bNumber = str.Substring(2, 1) == "1"; }
                    catch { this.bNumber = false; }
                    try { this.bSymbol = str.Substring(3, 1) == "1"; }
                    catch { this.bSymbol = false; }
                }
            }
        }

        /// <summary>
        /// Doubles single quotes so that O'Neil becomes O''Neil and stays inside its quoted SQL
        /// literal; null gives an empty string.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? "" : value.Replace("'", "''");
        }

        /// <summary>
        /// Collects each failure as a " - " line so the user sees every problem at once; sPwd must
        /// be non-null because its Length is read. Returns true with no message when nothing
        /// failed.
        /// </summary>
        public bool validatePassword(string sUser, string sPwd)
        {
            string str = "";
            if (this.iLength != 0)
            {
                if (sPwd.Length < this.iLength)
                {
                    if (str == "")
                        str = str + " - Too short. Require a minimum of " + iLength.ToString() + " character.";
                    else
                        str = str + Environment.NewLine + " - Too short. Require a minimum of " + iLength.ToString() + " character.";
                }
            }
            if (this.iHistory != 0)
            {
                List<string> lst = new List<string>();

                // Reads the newest iHistory log rows for this user, ordered by descending iReg_id;
                // with iHistory 3, only the last three saved user records are compared.
                string SQL = "SELECT TOP(" + this.iHistory.ToString() + ") * FROM jalrabexReg_Log WHERE sRegTable = 'jalrabexUser' AND sRegKey = '" + EscapeSql(sUser) + "' ORDER BY iReg_id DESC";
                DataTable dt = JALRABEXUtility.getDataTable(SQL, false);
                foreach(DataRow dr in dt.Rows)
                {
                    // A row whose XML cannot be parsed, or that lacks sUserPassword or fails to
                    // decrypt, is left out instead of stopping the check.
                    try
                    {
                        XmlDocument xdDoc = new XmlDocument();
                        xdDoc.LoadXml(System.Convert.ToString(dr["sRegXml"]));
                        string sPassword = xdDoc.GetElementsByTagName("sUserPassword")[0].InnerText;

                        lst.Add(JALRABEXEncrypt.Decrypt(sPassword));
                    }
                    catch { }
                }
                foreach (string s in lst)
                {
                    // The match is exact and case-sensitive, and one hit is enough, so the message
                    // is added only once.
                    if (s == sPwd)
                    {
                        if (str == "")
                            str = str + " - This password has been used since last "+ this.iHistory.ToString() +" change(s).";
                        else
                            str = str + Environment.NewLine + " - This password has been used since last " + iHistory.ToString() + " change(s).";
                        break;
                    }
                }
            }
            if (this.bUpper)
            {
                if (Regex.Matches(sPwd, "[A-Z]").Count == 0)
                {
                    if (str == "")
                        str += " - Must contain at least one uppercase character (e.g. A-Z).";
                    else
                        str = str + Environment.NewLine + " - Must contain at least one uppercase character (e.g. A-Z).";
                }
            }
            if (this.bLower)
            {
                if (Regex.Matches(sPwd, "[a-z]").Count == 0)
                {
                    if (str == "")
                        str += " - Must contain at least one lowercase character (e.g. a-z).";
                    else
                        str = str + Environment.NewLine + " - Must contain at least one lowercase character (e.g. a-z)";
                }
            }
            if (this.bNumber)
            {
                if (Regex.Matches(sPwd, "[0-9]").Count == 0)
                {
                    if (str == "")
                        str += " - Must contain at least one number (e.g. 0-9)";
                    else
                        str = str + Environment.NewLine + " - Must contain at least one number (e.g. 0-9)";
                }
            }
            if (this.bSymbol)
            {
                // Any character other than an ASCII letter or digit counts as a symbol, including
                // a space or an accented letter.
                if (Regex.Matches(sPwd, @"[^0-9a-zA-Z]").Count == 0)
                {
                    if (str == "")
                        str += " - Must contain at least one symbol";
                    else
                        str = str + Environment.NewLine + " - Must contain at least one symbol";
                }
            }

            if (str == "")
                return true;
            else
            {
                JALRABEXMessageBox.Show("The password does not meet the policy requirement:" + Environment.NewLine + str, "Password Validation Fail");
                return false;
            }
        }
        /// <summary>
        /// Days counts whole days only. Example: with iDay 90, an age of 90 days 23 hours gives
        /// Days 90, which is not over the limit, while 91 days gives true.
        /// </summary>
        public bool isPasswordValidityOver(DateTime dtDate)
        {
            if (this.iDay == 0)
                return false;
            else
            {
                return (System.DateTime.Now - dtDate).Days > this.iDay;
            }
        }
    }
}
