/*
 * Manages report group bands in the designer grid dgvView, where each row's Tag string names its
 * band: "Header", "Footer", "Details", or a group row made of "GroupHeader" or "GroupFooter" (11
 * characters), a two-digit number at offset 11, "__GExpress" field segments and a closing
 * "__GColor" ARGB segment. The two group menu handlers open frmRptSysGroup, find section
 * boundaries with GetFirstRowSection and GetLastRowSection, add or retag rows, then call
 * ResetGroupNumber and ShowGroupTreeList. Tree nodes keep their grid row index in Tag, so
 * selecting or right-clicking one selects that row and sets the shared mDGViewRowIndex. Grid
 * selection in turn feeds propGrid. Most methods call Tag.ToString() on every row, so each row is
 * expected to carry a Tag.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Design;
using System.Drawing.Text;
using System.Drawing.Imaging;
using System.Data.SqlTypes;
using System.ComponentModel.Design;
using JALRABEX.BusinessLogic;

using JALRABEX.Utility;

namespace JALRABEX.WinApp.frmUI
{
    public partial class frmRptSysNew : JALRABEXFormBase
    {
        /// <summary>
        /// Renumbers every group band so numbers run 1, 2, 3… outward from the first Details row.
        /// Each pass looks at the next unvisited row above that block (header side, "parent") and
        /// the next one below it (footer side, "child"). Nothing happens when aNewGroupNumber
        /// parses to 1 or less. New tags are only collected during the walk and written at the end,
        /// so every comparison sees the old tags. Each pass reads rows on both sides, so such rows
        /// must exist for every pass.
        /// </summary>
        private void ResetGroupNumber(string aNewGroupNumber)
        {
            int l_NextGroupNumber = JALRABEX.Utility.JALRABEXConvert.ToInt32(aNewGroupNumber);

            if (l_NextGroupNumber > 1)
            {
                // Index of the first Details row; the walk reads rows at this index minus l_PCount
                // and plus l_CCount.
                int l_ChileRowIndex = -1;

                foreach (DataGridViewRow l_DataGridRow in dgvView.Rows)
                {
                    if (l_DataGridRow.Tag != null)
                    {
                        if (l_DataGridRow.Tag.ToString().Contains("Details"))
                        {
                            l_ChileRowIndex = l_DataGridRow.Index;
                            break;
                        }
                    }
                }

                List<string> l_DataGridTagString = new List<string>();
                // Each entry pairs the row indices that share one old tag (Value, joined with
                // "__") with the new tag they receive (Text).
                List<JALRABEXListItemString> l_RowIndex = new List<JALRABEXListItemString>();
                // Offsets from the Details row to the next unvisited row on each side. Each offset
                // grows by the number of rows found with the tag just handled, so several rows of
                // one band are stepped over together.
                int l_PCount = 1;
                int l_CCount = 1;

                // One band number per pass. The unequal-number branches below may advance
                // l_LoopGroupNumber once more when they number both a header and a footer in the
                // same pass.
                for (int l_LoopGroupNumber = 1; l_LoopGroupNumber <= l_NextGroupNumber; l_LoopGroupNumber++)
                {
                    string l_CurrentGroupNumber = string.Empty;
                    string l_ParentTagString = dgvView.Rows[l_ChileRowIndex - l_PCount].Tag.ToString();
                    string l_ChildTagString = dgvView.Rows[l_ChileRowIndex + l_CCount].Tag.ToString();

                    if (l_ParentTagString.Contains("Group") && l_ChildTagString.Contains("Group"))
                    {
                        // Characters 11–12 are the two-digit group number that follows the
                        // 11-character "GroupHeader"/"GroupFooter" prefix.
                        int l_PGroupNumber = JALRABEX.Utility.JALRABEXConvert.ToInt32(l_ParentTagString.Substring(11, 2));
                        int l_CGroupNumber = JALRABEX.Utility.JALRABEXConvert.ToInt32(l_ChildTagString.Substring(11, 2));

                        // Equal numbers mean a matching header/footer pair, so both sides get this
                        // pass's number.
                        if (l_PGroupNumber == l_CGroupNumber)
                        {
                            // Only characters 11–12 are replaced. For example,
                            // "GroupHeader03__GExpressA__GColor…" on pass 1 becomes
                            // "GroupHeader01__GExpressA__GColor…".
                            string l_HeaderTag = l_ParentTagString.Substring(0, 11) + l_LoopGroupNumber.ToString("00") + l_ParentTagString.Substring(13);
                            string l_HeaderRowIndex = string.Empty;
                            string l_FooterTag = l_ChildTagString.Substring(0, 11) + l_LoopGroupNumber.ToString("00") + l_ChildTagString.Substring(13);
                            string l_FooterRowIndex = string.Empty;

                            // Every row whose tag equals the old tag exactly adds its index plus
                            // "__" and moves the matching offset past itself.
                            foreach (DataGridViewRow l_DataGridRow in dgvView.Rows)
                            {
                                if (l_DataGridRow.Tag.ToString() == l_ParentTagString)
                                {
                                    l_HeaderRowIndex = l_HeaderRowIndex + l_DataGridRow.Index.ToString() + "__";
                                    l_PCount++;
                                }
                                else if (l_DataGridRow.Tag.ToString() == l_ChildTagString)
                                {
                                    l_FooterRowIndex = l_FooterRowIndex + l_DataGridRow.Index.ToString() + "__";
                                    l_CCount++;
                                }
                            }

                            // Dropping the last character leaves one trailing underscore, so
                            // "3__4__" becomes "3__4_". The write-back loop trims it.
                            l_RowIndex.Add(new JALRABEX.Utility.JALRABEXListItemString(l_HeaderRowIndex.Substring(0, l_HeaderRowIndex.Length - 1), l_HeaderTag));
                            l_DataGridTagString.Add(l_ParentTagString);
                            l_RowIndex.Add(new JALRABEX.Utility.JALRABEXListItemString(l_FooterRowIndex.Substring(0, l_FooterRowIndex.Length - 1), l_FooterTag));
                            l_DataGridTagString.Add(l_ChildTagString);
                        }
                        else
                        {
                            // Different numbers mean the two sides belong to different groups at
                            // this depth; the larger number is handled according to its distance
                            // from the smaller.
                            if (l_PGroupNumber > l_CGroupNumber)
                            {
                                // The header is exactly one above the footer. The header takes
                                // this pass's number and the footer the next one. The counter is
                                // advanced here so that the for-increment moves past both numbers.
                                if (l_PGroupNumber - 1 == l_CGroupNumber)
                                {
                                    string l_HeaderTag = l_ParentTagString.Substring(0, 11) + l_LoopGroupNumber.ToString("00") + l_ParentTagString.Substring(13);
                                    string l_HeaderRowIndex = string.Empty;

                                    foreach (DataGridViewRow l_DataGridRow in dgvView.Rows)
                                    {
                                        if (l_DataGridRow.Tag.ToString() == l_ParentTagString)
                                        {
                                            l_HeaderRowIndex = l_HeaderRowIndex + l_DataGridRow.Index.ToString() + "__";
                                            l_PCount++;
                                        }
                                    }

                                    l_RowIndex.Add(new JALRABEX.Utility.JALRABEXListItemString(l_HeaderRowIndex.Substring(0, l_HeaderRowIndex.Length - 1), l_HeaderTag));
                                    l_DataGridTagString.Add(l_ParentTagString);

                                    l_LoopGroupNumber += 1;

                                    string l_FooterTag = l_ChildTagString.Substring(0, 11) + l_LoopGroupNumber.ToString("00") + l_ChildTagString.Substring(13);
                                    string l_FooterRowIndex = string.Empty;

                                    foreach (DataGridViewRow l_DataGridRow in dgvView.Rows)
                                    {
                                        if (l_DataGridRow.Tag.ToString() == l_ChildTagString)
                                        {
                                            l_FooterRowIndex = l_FooterRowIndex + l_DataGridRow.Index.ToString() + "__";
                                            l_CCount++;
                                        }
                                    }

                                    l_RowIndex.Add(new JALRABEX.Utility.JALRABEXListItemString(l_FooterRowIndex.Substring(0, l_FooterRowIndex.Length - 1), l_FooterTag));
                                    l_DataGridTagString.Add(l_ChildTagString);
                                }
                                else
                                {
                                    // The header number is two or more above the footer. Only the
                                    // footer is renumbered now; l_PCount is unchanged, so the same
                                    // header row is looked at again on the next pass.
                                    string l_FooterTag = l_ChildTagString.Substring(0, 11) + l_LoopGroupNumber.ToString("00") + l_ChildTagString.Substring(13);
                                    string l_FooterRowIndex = string.Empty;

                                    foreach (DataGridViewRow l_DataGridRow in dgvView.Rows)
                                    {
                                        if (l_DataGridRow.Tag.ToString() == l_ChildTagString)
                                        {
                                            l_FooterRowIndex = l_FooterRowIndex + l_DataGridRow.Index.ToString() + "__";
                                            l_CCount++;
                                        }
                                    }

                                    l_RowIndex.Add(new JALRABEX.Utility.JALRABEXListItemString(l_FooterRowIndex.Substring(0, l_FooterRowIndex.Length - 1), l_FooterTag));
                                    l_DataGridTagString.Add(l_ChildTagString);
                                }
                            }
                            else
                            {
                                // The footer number is larger: this mirrors the header-larger
                                // branch, with the footer numbered first and the header taking the
                                // following number.
                                if (l_CGroupNumber - 1 == l_PGroupNumber || l_CGroupNumber == l_PGroupNumber)
                                {
                                    string l_FooterTag = l_ChildTagString.Substring(0, 11) + l_LoopGroupNumber.ToString("00") + l_ChildTagString.Substring(13);
                                    string l_FooterRowIndex = string.Empty;

                                    foreach (DataGridViewRow l_DataGridRow in dgvView.Rows)
                                    {
                                        if (l_DataGridRow.Tag.ToString() == l_ChildTagString)
                                        {
                                            l_FooterRowIndex = l_FooterRowIndex + l_DataGridRow.Index.ToString() + "__";
                                            l_CCount++;
                                        }
                                    }

                                    l_RowIndex.Add(new JALRABEX.Utility.JALRABEXListItemString(l_FooterRowIndex.Substring(0, l_FooterRowIndex.Length - 1), l_FooterTag));
                                    l_DataGridTagString.Add(l_ChildTagString);

                                    l_LoopGroupNumber += 1;

                                    string l_HeaderTag = l_ParentTagString.Substring(0, 11) + l_LoopGroupNumber.ToString("00") + l_ParentTagString.Substring(13);
                                    string l_HeaderRowIndex = string.Empty;

                                    foreach (DataGridViewRow l_DataGridRow in dgvView.Rows)
                                    {
                                        if (l_DataGridRow.Tag.ToString() == l_ParentTagString)
                                        {
                                            l_HeaderRowIndex = l_HeaderRowIndex + l_DataGridRow.Index.ToString() + "__";
                                            l_PCount++;
                                        }
                                    }

                                    l_RowIndex.Add(new JALRABEX.Utility.JALRABEXListItemString(l_HeaderRowIndex.Substring(0, l_HeaderRowIndex.Length - 1), l_HeaderTag));
                                    l_DataGridTagString.Add(l_ParentTagString);
                                }
                                else
                                {
                                    // The footer number is two or more above the header. Only the
                                    // header is renumbered; the same footer row is revisited on
                                    // the next pass.
                                    string l_HeaderTag = l_ParentTagString.Substring(0, 11) + l_LoopGroupNumber.ToString("00") + l_ParentTagString.Substring(13);
                                    string l_HeaderRowIndex = string.Empty;

                                    foreach (DataGridViewRow l_DataGridRow in dgvView.Rows)
                                    {
                                        if (l_DataGridRow.Tag.ToString() == l_ParentTagString)
                                        {
                                            l_HeaderRowIndex = l_HeaderRowIndex + l_DataGridRow.Index.ToString() + "__";
                                            l_PCount++;
                                        }
                                    }

                                    l_RowIndex.Add(new JALRABEX.Utility.JALRABEXListItemString(l_HeaderRowIndex.Substring(0, l_HeaderRowIndex.Length - 1), l_HeaderTag));
                                    l_DataGridTagString.Add(l_ParentTagString);
                                }
                            }
                        }
                    }
                    else if (l_ParentTagString.Contains("Group"))
                    {
                        // Only the header side is a group row, so it is renumbered alone and the
                        // footer-side offset stays put.
                        string l_NewCurrentTagString = l_ParentTagString.Substring(0, 11) + l_LoopGroupNumber.ToString("00") + l_ParentTagString.Substring(13);
                        string l_NewCurrentRowIndex = string.Empty;

                        foreach (DataGridViewRow l_DataGridRow in dgvView.Rows)
                        {
                            if (l_DataGridRow.Tag.ToString() == l_ParentTagString)
                            {
                                l_NewCurrentRowIndex = l_NewCurrentRowIndex + l_DataGridRow.Index.ToString() + "__";
                                l_PCount++;
                            }
                        }

                        l_RowIndex.Add(new JALRABEX.Utility.JALRABEXListItemString(l_NewCurrentRowIndex.Substring(0, l_NewCurrentRowIndex.Length - 1), l_NewCurrentTagString));
                        l_DataGridTagString.Add(l_ParentTagString);
                    }
                    else if (l_ChildTagString.Contains("Group"))
                    {
                        // Only the footer side is a group row, so it is renumbered alone and the
                        // header-side offset stays put.
                        string l_NewCurrentTagString = l_ChildTagString.Substring(0, 11) + l_LoopGroupNumber.ToString("00") + l_ChildTagString.Substring(13);
                        string l_NewCurrentRowIndex = string.Empty;

                        foreach (DataGridViewRow l_DataGridRow in dgvView.Rows)
                        {
                            if (l_DataGridRow.Tag.ToString() == l_ChildTagString)
                            {
                                l_NewCurrentRowIndex = l_NewCurrentRowIndex + l_DataGridRow.Index.ToString() + "__";
                                l_CCount++;
                            }
                        }

                        l_RowIndex.Add(new JALRABEX.Utility.JALRABEXListItemString(l_NewCurrentRowIndex.Substring(0, l_NewCurrentRowIndex.Length - 1), l_NewCurrentTagString));
                        l_DataGridTagString.Add(l_ChildTagString);
                    }
                }

                // Write-back step. For example, Value "3__4_" trims to "3__4", splits into "3" and
                // "4", and rows 3 and 4 both receive the new tag.
                foreach (JALRABEX.Utility.JALRABEXListItemString l_RowListString in l_RowIndex)
                {
                    string[] l_ArrayRowIndex = l_RowListString.Value.TrimEnd('_').Split(new string[] { "__" }, StringSplitOptions.None);

                    foreach (string l_StringArrayRowIndex in l_ArrayRowIndex)
                        dgvView.Rows[JALRABEX.Utility.JALRABEXConvert.ToInt32(l_StringArrayRowIndex)].Tag = l_RowListString.Text;
                }
            }
        }

        /// <summary>
        /// Returns a decimal ARGB string for the first of the nine listed colors that no group row
        /// uses yet. Each color is compared with the text after "GColor" in every group row tag.
        /// When all nine are taken, it returns Black's ARGB.
        /// </summary>
        private string GetNewGroupColor()
        {
            Random l_Random = new Random();

            KnownColor[] names = new KnownColor[] { KnownColor.Aquamarine, KnownColor.Bisque, KnownColor.CadetBlue, KnownColor.Coral,
                KnownColor.DarkSalmon, KnownColor.Gainsboro, KnownColor.LightGreen, KnownColor.MediumPurple,
                KnownColor.PaleVioletRed};
            List<Color> l_NewColorList = new List<Color>();
            Color l_SystemColor = Color.Black;
            bool l_IsFoundTag = false;

            foreach (KnownColor l_SystemKnownColor in names)
            {
                // Reset for each candidate, so the flag describes only the color being scanned.
                l_IsFoundTag = false;
                l_SystemColor = Color.FromKnownColor(l_SystemKnownColor);

                string l_ColorValue = l_SystemColor.ToArgb().ToString();
                string l_TagString = string.Empty;
                foreach (DataGridViewRow l_DataGridRow in dgvView.Rows)
                {
                    l_TagString = l_DataGridRow.Tag.ToString();
                    if (l_TagString.Contains("Group"))
                    {
                        // The color is the tag's final segment, so everything after "GColor" up to
                        // the end of the tag is compared.
                        if (l_ColorValue == l_TagString.Substring(l_TagString.IndexOf("GColor") + 6))
                        {
                            l_IsFoundTag = true;
                            break;
                        }
                        else
                            l_IsFoundTag = false;
                    }
                }

                // The first unused color ends the search, and l_SystemColor still holds it for the
                // return below.
                if (l_IsFoundTag == false)
                {
                    break;
                }
            }

            if (l_IsFoundTag == true)
                return Color.Black.ToArgb().ToString();
            else
                return l_SystemColor.ToArgb().ToString();
        }
        /// <summary>
        /// Returns the highest two-digit number among group rows plus one, as two digits. Rows
        /// numbered 01 and 03 give "04"; a grid with no group rows gives "01".
        /// </summary>
        private string GetNewGroupNumber()
        {
            int i = 0;
            foreach (DataGridViewRow DGRow in dgvView.Rows)
            {
                string l_StrTag = DGRow.Tag.ToString();
                if (l_StrTag.Contains("Group"))
                {
                    if (JALRABEX.Utility.JALRABEXConvert.ToInt32(l_StrTag.Substring(11, 2)) > i) i = JALRABEX.Utility.JALRABEXConvert.ToInt32(l_StrTag.Substring(11, 2));
                }
            }
            i++;
            return i.ToString("00");
        }
        /// <summary>
        /// Finds the last grid row of the section a row belongs to, used to place a new group
        /// footer. For a group header, the answer is the last row of its footer. If the group has
        /// no footer, it moves to the group numbered one lower (aIsParent) or one higher and
        /// repeats, ending at the last Details row when no such group exists. Details and "Header"
        /// rows give the last Details row. A group footer gives the last row with its exact tag.
        /// Any other tag gives -1.
        /// </summary>
        private int GetLastRowSection(int aDGViewRowIndex, bool aIsParent)
        {
            string l_TagName = dgvView.Rows[aDGViewRowIndex].Tag.ToString();

            if (l_TagName.Contains("GroupHeader"))
            {
                // Searched from the bottom, so the last of several footer rows with this tag wins.
                for (int iLoop = dgvView.Rows.Count - 1; iLoop >= 0; iLoop--)
                {
                    if (dgvView.Rows[iLoop].Tag.ToString() == l_TagName.Replace("GroupHeader", "GroupFooter"))
                        return iLoop;
                }

                int l_HeaderValue = JALRABEX.Utility.JALRABEXConvert.ToInt32(l_TagName.Substring(11, 2));
                string l_FindHeaderValue = string.Empty;

                if (aIsParent)
                    l_FindHeaderValue = (l_HeaderValue - 1).ToString("00");
                else
                    l_FindHeaderValue = (l_HeaderValue + 1).ToString("00");

                // Takes the first group row of either kind with the neighboring number and
                // resolves it recursively as a header or a footer. The number moves one way on
                // each step, so the recursion stops once no row carries the next number.
                foreach (DataGridViewRow l_DataRow in dgvView.Rows)
                {
                    if (l_DataRow.Tag.ToString().Contains("Group"))
                    {
                        if (l_DataRow.Tag.ToString().Substring(11, 2) == l_FindHeaderValue)
                            return GetLastRowSection(l_DataRow.Index, aIsParent);
                    }
                }

                return GetLastDetailsIndex();
            }
            else
            {
                if (l_TagName.Contains("Details") ||
                    l_TagName == "Header")
                {
                    // When there is no Details row, i is -1, and the method falls through to the
                    // final -1 anyway.
                    int i = GetLastDetailsIndex();

                    if (i >= 0)
                        return i;
                }
                else if (l_TagName.Contains("GroupFooter"))
                {
                    for (int iLoop = dgvView.Rows.Count - 1; iLoop >= 0; iLoop--)
                    {
                        if (dgvView.Rows[iLoop].Tag.ToString() == l_TagName)
                            return iLoop;
                    }
                }
            }

            return -1;
        }
        /// <summary>
        /// Searches bottom-up for the last row whose tag contains "Details" and returns -1 when
        /// none is found. The loop stops at 1, so row 0 is never examined.
        /// </summary>
        private int GetLastDetailsIndex()
        {
            for (int iLoop = dgvView.Rows.Count - 1; iLoop > 0; iLoop--)
            {
                if (dgvView.Rows[iLoop].Tag.ToString().Contains("Details"))
                    return iLoop;
            }

            return -1;
        }
        /// <summary>
        /// Mirror of GetLastRowSection: finds the first row of a section, used to place a new group
        /// header. A null Tag gives -1. A group header gives its first row, and Details gives the
        /// first Details row. A group footer gives the first row of its header; if there is none,
        /// it tries the neighboring-numbered group the same way, and finally falls back to the last
        /// row tagged exactly "Details". A "Footer" row also gives that Details row.
        /// </summary>
        private int GetFirstRowSection(int aDGViewRowIndex, bool aIsParent)
        {
            if (dgvView.Rows[aDGViewRowIndex].Tag != null)
            {
                string l_TagName = dgvView.Rows[aDGViewRowIndex].Tag.ToString();

                if (l_TagName.Contains("GroupHeader"))
                {
                    foreach (DataGridViewRow l_DataGridRow in dgvView.Rows)
                    {
                        if (l_DataGridRow.Tag.ToString() == l_TagName)
                            return l_DataGridRow.Index;
                    }
                }
                else if (l_TagName.Contains("Details"))
                {
                    int i = GetFirstDetailsIndex();

                    if (i >= 0)
                        return i;
                }
                else if (l_TagName.Contains("GroupFooter"))
                {
                    foreach (DataGridViewRow l_DataGridRow in dgvView.Rows)
                    {
                        // A footer's header has the same tag with the prefix swapped, so number,
                        // expressions and color must all match.
                        if (l_DataGridRow.Tag.ToString() == l_TagName.Replace("GroupFooter", "GroupHeader"))
                            return l_DataGridRow.Index;
                    }

                    int l_HeaderValue = JALRABEX.Utility.JALRABEXConvert.ToInt32(l_TagName.Substring(11, 2));
                    string l_FindHeaderValue = string.Empty;
                    if (aIsParent)
                        l_FindHeaderValue = (l_HeaderValue - 1).ToString("00");
                    else
                        l_FindHeaderValue = (l_HeaderValue + 1).ToString("00");

                    foreach (DataGridViewRow l_DataRow in dgvView.Rows)
                    {
                        if (l_DataRow.Tag.ToString().Contains("Group"))
                        {
                            if (l_DataRow.Tag.ToString().Substring(11, 2) == l_FindHeaderValue)
                                return GetFirstRowSection(l_DataRow.Index, aIsParent);
                        }
                    }

                    return GetRowIndexByTagName("Details");
                }
                else if (l_TagName == "Footer")
                {
                    return GetRowIndexByTagName("Details");
                }
            }

            return -1;
        }
        /// <summary>
        /// Searches top-down for the first row whose tag contains "Details". The loop stops at
        /// Count - 2, so the final row is never examined.
        /// </summary>
        private int GetFirstDetailsIndex()
        {
            for (int iLoop = 0; iLoop < dgvView.Rows.Count - 1; iLoop++)
            {
                if (dgvView.Rows[iLoop].Tag.ToString().Contains("Details"))
                    return iLoop;
            }

            return -1;
        }
        /// <summary>
        /// Returns the row whose tag matches exactly, or -1 when none does. For group header tags
        /// it returns the first match; for any other tag it returns the last. With "Details" rows
        /// at 5 and 6, it returns 6.
        /// </summary>
        private int GetRowIndexByTagName(string aTagString)
        {
            int lRowIndex = -1;

            if (aTagString.Contains("GroupHeader"))
            {
                foreach (DataGridViewRow l_DataGridRow in dgvView.Rows)
                {
                    if (l_DataGridRow.Tag.ToString() == aTagString)
                        return l_DataGridRow.Index;
                }
            }
            else
            {
                foreach (DataGridViewRow l_DataGridRow in dgvView.Rows)
                {
                    if (l_DataGridRow.Tag.ToString() == aTagString)
                        lRowIndex = l_DataGridRow.Index;
                }
            }

            return lRowIndex;
        }

        /// <summary>
        /// Adds a new group around the section of the current row after the user picks fields in
        /// frmRptSysGroup. Without a field list in mListValue, it only shows a warning.
        /// </summary>
        private void mnuChildGroup_Click(object sender, EventArgs e)
        {
            if (mListValue.Count > 0)
            {
                frmRptSysGroup l_NewForm = new frmRptSysGroup();

                l_NewForm.ListValue = mListValue;
                if (l_NewForm.ShowDialog() == DialogResult.OK)
                {
                    if (!string.IsNullOrEmpty(l_NewForm.SelectedValue))
                    {
                        // l_DGViewRowIndex restores the user's row at the end. l_NewDGViewRowIndex
                        // is the starting row for both section searches, because mDGViewRowIndex
                        // is overwritten in between.
                        int l_DGViewRowIndex = mDGViewRowIndex;
                        int l_NewDGViewRowIndex = mDGViewRowIndex;
                        // The number and color are read before any row is added, so the new band's
                        // own rows cannot affect them.
                        string l_GroupNumberValue = GetNewGroupNumber();
                        string l_GroupColorValue = GetNewGroupColor();
                        string l_GroupExpressionString = string.Empty;

                        // Brackets are stripped from each "__"-separated field. "[A]__[B]" gives
                        // "__GExpressA__GExpressB", and the footer tag becomes
                        // "GroupFooter04__GExpressA__GExpressB__GColor" followed by the ARGB
                        // value.
                        string[] l_GEArray = l_NewForm.SelectedValue.Split(new string[] { "__" }, StringSplitOptions.None);
                        foreach (string l_ItemGE in l_GEArray)
                            l_GroupExpressionString = l_GroupExpressionString + "__GExpress" + l_ItemGE.Replace("[", "").Replace("]", "");

                        if (l_NewForm.IsAddGroupFooter)
                        {
                            // mnuItemBefore_Click works on mDGViewRowIndex, so that index is first
                            // pointed at the section's last row. The row then at that index
                            // receives the footer tag.
                            mDGViewRowIndex = GetLastRowSection(l_NewDGViewRowIndex, false);
                            if (mDGViewRowIndex >= 0)
                            {
                                mnuItemBefore_Click(null, null);
                                dgvView.Rows[mDGViewRowIndex].Tag = "GroupFooter" + l_GroupNumberValue + l_GroupExpressionString + "__GColor" + l_GroupColorValue;
                            }
                        }

                        if (l_NewForm.IsAddGroupHeader)
                        {
                            // The header position is computed after the footer step.
                            // mnuItemAfter_Click works on the section's first row, and the row
                            // just below it, mDGViewRowIndex + 1, receives the header tag.
                            mDGViewRowIndex = GetFirstRowSection(l_NewDGViewRowIndex, false);
                            if (mDGViewRowIndex >= 0)
                            {
                                mnuItemAfter_Click(null, null);
                                dgvView.Rows[mDGViewRowIndex + 1].Tag = "GroupHeader" + l_GroupNumberValue + l_GroupExpressionString + "__GColor" + l_GroupColorValue;
                            }
                        }
                        // Restores the user's row, then renumbers all bands so the new group takes
                        // its place in the outward 1, 2, 3 order, and finally rebuilds the group
                        // tree.
                        mDGViewRowIndex = l_DGViewRowIndex;
                        ResetGroupNumber(l_GroupNumberValue);
                        ShowGroupTreeList();
                    }
                }
            }
            else
                MessageBox.Show("There is no data fields list to do grouping.\nPlease create query first to create data fields list.", "Grouping", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }
        /// <summary>
        /// Changes the field list of the group that the current row belongs to, keeping its number
        /// and color. The tag is cut at offset 11, so the current row is expected to be a group
        /// header or footer.
        /// </summary>
        private void mnuGroupProperties_Click(object sender, EventArgs e)
        {
            if (mListValue.Count > 0)
            {
                List<int> l_HeaderIndexList = new List<int>();
                List<int> l_FooterIndexList = new List<int>();
                string l_TagName = dgvView.Rows[mDGViewRowIndex].Tag.ToString();

                // Rows are matched on everything after the 11-character prefix, so a header and
                // its footer find each other only while their number, expressions and color all
                // agree.
                l_HeaderIndexList = GetHeaderRowIndexList(l_TagName);
                l_FooterIndexList = GetFooterRowIndexList(l_TagName);

                // The first segment is prefix plus number, such as "GroupHeader04", and the last
                // is the "GColor…" segment. Only these two are carried into the new tags.
                string[] l_TagValue = l_TagName.Split(new string[] { "__" }, StringSplitOptions.None);

                frmRptSysGroup l_NewForm = new frmRptSysGroup();

                l_NewForm.ListValue = mListValue;
                l_NewForm.SelectedValue = GetGroupExpression(l_TagName);
                // The checkboxes show whether a header and a footer exist, but they are disabled
                // because only the expressions are edited here.
                l_NewForm.GroupHeaderCheckEnable = false;
                l_NewForm.GroupFooterCheckEnable = false;
                l_NewForm.IsAddGroupHeader = l_HeaderIndexList.Count > 0;
                l_NewForm.IsAddGroupFooter = l_FooterIndexList.Count > 0;

                if (l_NewForm.ShowDialog() == DialogResult.OK)
                {
                    string l_GroupExpressionString = string.Empty;
                    string[] l_GEArray = l_NewForm.SelectedValue.Split(new string[] { "__" }, StringSplitOptions.None);
                    foreach (string l_ItemGE in l_GEArray)
                        l_GroupExpressionString = l_GroupExpressionString + "__GExpress" + l_ItemGE.Replace("[", "").Replace("]", "");

                    // The new tag is the prefix, the number (segment 0 from offset 11), the
                    // rebuilt expressions, "__", and the old color segment.
                    foreach (int l_HeaderIndex in l_HeaderIndexList)
                        dgvView.Rows[l_HeaderIndex].Tag = "GroupHeader" + l_TagValue[0].Substring(11, l_TagValue[0].Length - 11) +
                                                          l_GroupExpressionString + "__" + l_TagValue[l_TagValue.Length - 1];

                    foreach (int l_HeaderIndex in l_FooterIndexList)
                        dgvView.Rows[l_HeaderIndex].Tag = "GroupFooter" + l_TagValue[0].Substring(11, l_TagValue[0].Length - 11) +
                                                          l_GroupExpressionString + "__" + l_TagValue[l_TagValue.Length - 1];
                }

                // The tree is rebuilt even when the dialog is cancelled.
                ShowGroupTreeList();
            }
            else
                MessageBox.Show("There is no data fields list to do grouping.\nPlease create query first to create data fields list.", "Grouping", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        /// <summary>
        /// Returns the indices of all rows tagged "GroupFooter" plus aTagString from offset 11, so
        /// either a header or a footer tag of a group finds its footer rows. The list is empty when
        /// none exist.
        /// </summary>
        private List<int> GetFooterRowIndexList(string aTagString)
        {
            List<int> l_GroupIndex = new List<int>();

            string l_GroupFooter = "GroupFooter" + aTagString.Substring(11);

            foreach (DataGridViewRow l_DataGridRow in dgvView.Rows)
            {
                if (l_DataGridRow.Tag.ToString() == l_GroupFooter)
                    l_GroupIndex.Add(l_DataGridRow.Index);
            }

            return l_GroupIndex;
        }
        /// <summary>
        /// Returns the indices of all rows tagged "GroupHeader" plus aTagString from offset 11, so
        /// either tag of a group finds its header rows. The list is empty when none exist.
        /// </summary>
        private List<int> GetHeaderRowIndexList(string aTagString)
        {
            List<int> l_GroupIndex = new List<int>();

            string l_GroupHeader = "GroupHeader" + aTagString.Substring(11);

            foreach (DataGridViewRow l_DataGridRow in dgvView.Rows)
            {
                if (l_DataGridRow.Tag.ToString() == l_GroupHeader)
                    l_GroupIndex.Add(l_DataGridRow.Index);
            }

            return l_GroupIndex;
        }
        /// <summary>
        /// Rewrites RowIndex and ColumnIndex on each ReportDataGridViewTextBox stored in a cell Tag
        /// so they match the cell's current position, keeping them in step after rows shift. Any
        /// non-null cell Tag is cast to that type.
        /// </summary>
        private void ResetRowColumnIndex()
        {
            foreach (DataGridViewRow l_DataGridRow in dgvView.Rows)
            {
                foreach (DataGridViewColumn l_DataGridColumn in dgvView.Columns)
                {
                    if (l_DataGridRow.Cells[l_DataGridColumn.Index].Tag != null)
                    {
                        ReportDataGridViewTextBox l_Cell = (ReportDataGridViewTextBox)l_DataGridRow.Cells[l_DataGridColumn.Index].Tag;

                        l_Cell.RowIndex = l_DataGridRow.Index;
                        l_Cell.ColumnIndex = l_DataGridColumn.Index;
                    }
                }
            }
        }

        /// <summary>
        /// Repaints the whole grid on every selection change. The current cell position is stored
        /// in mDGViewColIndex and mDGViewRowIndex, which the group menu handlers read. A multi-cell
        /// selection goes to SetGridMultiSelectProperty; a single cell shows its Tag object in
        /// propGrid.
        /// </summary>
        private void dgvView_SelectionChanged(object sender, EventArgs e)
        {
            dgvView.Invalidate();

            DataGridView l_DataGridView = (DataGridView)sender;

            if (l_DataGridView.CurrentCell != null)
            {
                mDGViewColIndex = l_DataGridView.CurrentCell.ColumnIndex;
                mDGViewRowIndex = l_DataGridView.CurrentCell.RowIndex;

                if (dgvView.SelectedCells.Count > 1)
                    SetGridMultiSelectProperty();
                else
                    propGrid.SelectedObject = ((DataGridView)sender)[mDGViewColIndex, mDGViewRowIndex].Tag;
            }
        }

        /// <summary>
        /// Property values are rebound from the grid only while mIsMouseMoveDataGridSize is set.
        /// </summary>
        private void dgvView_RowHeightChanged(object sender, DataGridViewRowEventArgs e)
        {
            if (mIsMouseMoveDataGridSize)
            {
                BindPropertyByDataGridView(dgvView);
                propGrid.Refresh();
            }
        }

        /// <summary>
        /// Selects a control on pnlHeader or pnlFooter, chosen by the parent node and named by the
        /// node text, or selects the band panel itself for the "Header" and "Footer" nodes. A
        /// single left click is replayed through the existing mouse handlers. Nodes other than the
        /// two band nodes are expected to have a parent.
        /// </summary>
        private void trvControlList_AfterSelect(object sender, TreeViewEventArgs e)
        {
            PaperSize l_PaperSize = (PaperSize)pnlPaper.Tag;

            if (e.Node.Text != "Header" && e.Node.Text != "Footer")
            {
                if (e.Node.Parent.Text == "Header")
                {
                    // Find searches nested child controls too, and only the first match is used.
                    Control[] l_FindControls = pnlHeader.Controls.Find(e.Node.Text, true);
                    if (l_FindControls.Length > 0)
                    {
                        GlobalEditorValue.gLayoutType = string.Empty;
                        // A mouse-down followed by a mouse-up at 0,0 mimics a user click on the
                        // control.
                        l_MasterControl_MouseDown(l_FindControls[0], new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
                        l_MasterControl_MouseUp(l_FindControls[0], new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));

                        DrawControlBorder(mSelectedControls, l_FindControls[0]);

                        if (mSelectedControls.Count <= 1)
                            propGrid.SelectedObject = l_FindControls[0];
                    }
                }
                else if (e.Node.Parent.Text == "Footer")
                {
                    Control[] l_FindControls = pnlFooter.Controls.Find(e.Node.Text, true);
                    if (l_FindControls.Length > 0)
                    {
                        GlobalEditorValue.gLayoutType = string.Empty;
                        l_MasterControl_MouseDown(l_FindControls[0], new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
                        l_MasterControl_MouseUp(l_FindControls[0], new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));

                        DrawControlBorder(mSelectedControls, l_FindControls[0]);

                        if (mSelectedControls.Count <= 1)
                            propGrid.SelectedObject = l_FindControls[0];
                    }
                }
            }
            else
            {
                if (e.Node.Text == "Header")
                {
                    // Band nodes select the whole panel through the panel mouse handlers;
                    // pnlMaster_MouseClick receives null sender and args.
                    pnlMaster_MouseDown(pnlHeader, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
                    pnlMaster_MouseClick(null, null);
                }
                else if (e.Node.Text == "Footer")
                {
                    pnlMaster_MouseDown(pnlFooter, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
                    pnlMaster_MouseClick(null, null);
                }
            }

            if (mSelectedControl != null)
            {
                mSelectedControl.Select();

                // After a control is selected, the view scrolls to its X position: near the top (Y
                // 5) for header controls and to the vertical maximum for footer controls.
                if (e.Node.Text != "Header" && e.Node.Text != "Footer")
                {
                    float l_PaperTop = (float)mUnit.UnitConvertTo(l_PaperSize.Top, UnitTypes.Cm, UnitTypes.Px).Value;

                    if (e.Node.Parent.Text == "Header")
                        rptPanel.AutoScrollPosition = new Point(mSelectedControl.Location.X, 5);
                    else if (e.Node.Parent.Text == "Footer")
                        rptPanel.AutoScrollPosition = new Point(mSelectedControl.Location.X, rptPanel.VerticalScroll.Maximum);
                }
            }
        }

        private void dgvView_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
           
        }

        /// <summary>
        /// Recurses up to row 0, where it adds one empty root node to trvGroupList. On the way
        /// back, each level adds a child with key "" and text l_ChildString to that same root and
        /// returns the root. For indexNumber 2, the root gets row 1's tag from offset 11 and then
        /// l_ChildString. Rows 1 through indexNumber need tags at least 11 characters long.
        /// </summary>
        private TreeNode GetHeaderParentTreeNode(int indexNumber, string l_ChildString)
        {
            string l_StrTag = dgvView.Rows[indexNumber].Tag.ToString();

            if (indexNumber - 1 >= 0)
            {
                TreeNode l_Node = GetHeaderParentTreeNode(indexNumber - 1, l_StrTag.Substring(11));

                l_Node.Nodes.Add("", l_ChildString);

                return l_Node;
            }
            else
                return trvGroupList.Nodes.Add("");
        }
        /// <summary>
        /// Rebuilds trvGroupList from the row tags, storing each node's grid row index in its Tag
        /// for trvGroupList_AfterSelect and trvGroupList_MouseDown. The top level lists the report
        /// Header nodes, with the nested group tree under the last one (or under a blank root when
        /// there is none), followed by the Footer nodes.
        /// </summary>
        private void ShowGroupTreeList()
        {
            trvGroupList.Nodes.Clear();

            TreeNode l_DetailsNode = new TreeNode("Current");
            List<TreeNode> l_HeaderTreeNodeList = new List<TreeNode>();
            List<TreeNode> l_FooterTreeNodeList = new List<TreeNode>();
            // "Temp" is an unshown holder whose children are copied into the tree. Rows tagged
            // exactly "Details" become its children and form the innermost level.
            TreeNode l_ReportDataRow = new TreeNode("Temp");

            foreach (DataGridViewRow l_DataGrid in dgvView.Rows)
            {
                if (l_DataGrid.Tag.ToString() == "Header")
                {
                    TreeNode l_HeaderTreeNode = new TreeNode("Header");
                    l_HeaderTreeNode.Name = "Header";
                    l_HeaderTreeNode.Tag = l_DataGrid.Index;
                    l_HeaderTreeNode.BackColor = Color.PaleGoldenrod;
                    l_HeaderTreeNodeList.Add(l_HeaderTreeNode);
                }
                else if (l_DataGrid.Tag.ToString() == "Footer")
                {
                    TreeNode l_FooterTreeNode = new TreeNode("Footer");
                    l_FooterTreeNode.Name = "Footer";
                    l_FooterTreeNode.Tag = l_DataGrid.Index;
                    l_FooterTreeNode.BackColor = Color.BurlyWood;
                    l_FooterTreeNodeList.Add(l_FooterTreeNode);
                }
                else if (l_DataGrid.Tag.ToString() == "Details")
                {
                    TreeNode l_DetailsNew = l_ReportDataRow.Nodes.Add("Details", "Details");
                    l_DetailsNew.Tag = l_DataGrid.Index;
                    l_DetailsNew.BackColor = Color.YellowGreen;

                    l_DetailsNode = l_DetailsNew;
                }
            }

            // Nesting starts from the key "Details" and wraps outward one group level at a time.
            TreeNode l_RootNode = FindGroupListByName("Details", l_ReportDataRow);

            if (l_HeaderTreeNodeList.Count > 0)
            {
                foreach (TreeNode l_HeaderTreeNode in l_HeaderTreeNodeList)
                {
                    // Only the last Header node receives the group structure. It is rebuilt as a
                    // fresh node with the same text, name, tag and color before the copies are
                    // added.
                    if (l_HeaderTreeNodeList.IndexOf(l_HeaderTreeNode) == l_HeaderTreeNodeList.Count - 1)
                    {
                        TreeNode l_NewHeaderTreeNode = new TreeNode(l_HeaderTreeNode.Text);
                        l_NewHeaderTreeNode.Name = l_HeaderTreeNode.Name;
                        l_NewHeaderTreeNode.Tag = l_HeaderTreeNode.Tag;
                        l_NewHeaderTreeNode.BackColor = l_HeaderTreeNode.BackColor;

                        CopyNodes(l_RootNode, l_NewHeaderTreeNode);
                        trvGroupList.Nodes.Add(l_NewHeaderTreeNode);
                    }
                    else
                        trvGroupList.Nodes.Add(l_HeaderTreeNode);
                }
            }
            else
                CopyNodes(l_RootNode, trvGroupList.Nodes.Add(""));

            foreach (TreeNode l_FooterTreeNode in l_FooterTreeNodeList)
                trvGroupList.Nodes.Add(l_FooterTreeNode);

            trvGroupList.ExpandAll();
        }

        /// <summary>
        /// Builds one nesting level around the children of aTempTreeNode and then recurses outward.
        /// It matches group rows whose text between offset 13 and the first "__" equals
        /// aGroupNumber. Each match becomes a node with the expression as text,
        /// GetGroupNumberString as Name (the next key), the row index as Tag and the GColor ARGB as
        /// BackColor. Shape grows like Temp{Details} → Temp{H1{Details}, F1} → Temp{H2{H1{Details},
        /// F1}, F2}.
        /// </summary>
        private TreeNode FindGroupListByName(string aGroupNumber, TreeNode aTempTreeNode)
        {
            List<TreeNode> l_HeaderTreeNodeList = new List<TreeNode>();
            List<TreeNode> l_FooterTreeNodeList = new List<TreeNode>();

            foreach (DataGridViewRow l_DataGrid in dgvView.Rows)
            {
                string l_StrTag = l_DataGrid.Tag.ToString();

                if (l_StrTag.Contains("Group"))
                {
                    // Group tags must contain "__" at or after offset 13 for this substring length
                    // to be valid.
                    if (l_StrTag.Substring(13, l_StrTag.IndexOf("__") - 13) == aGroupNumber)
                    {
                        if (l_StrTag.Contains("GroupHeader"))
                        {

                            TreeNode l_HeaderTreeNode = new TreeNode(GetGroupExpression(l_StrTag));
                            l_HeaderTreeNode.Name = GetGroupNumberString(l_StrTag);
                            l_HeaderTreeNode.Tag = l_DataGrid.Index;
                            l_HeaderTreeNode.BackColor = Color.FromArgb(JALRABEX.Utility.JALRABEXConvert.ToInt32(GetGroupColorString(l_StrTag)));
                            l_HeaderTreeNodeList.Add(l_HeaderTreeNode);
                        }
                        else if (l_StrTag.Contains("GroupFooter"))
                        {
                            TreeNode l_FooterTreeNode = new TreeNode(GetGroupExpression(l_StrTag));
                            l_FooterTreeNode.Name = GetGroupNumberString(l_StrTag);
                            l_FooterTreeNode.Tag = l_DataGrid.Index;
                            l_FooterTreeNode.BackColor = Color.FromArgb(JALRABEX.Utility.JALRABEXConvert.ToInt32(GetGroupColorString(l_StrTag)));
                            l_FooterTreeNodeList.Add(l_FooterTreeNode);
                        }
                    }
                }
            }

            TreeNode l_MasterTreeNode = new TreeNode("Temp");

            foreach (TreeNode l_NewHeaderTreeNode in l_HeaderTreeNodeList)
            {
                // Only the last header node of this level takes copies of the inner level; earlier
                // headers stay empty.
                if (l_HeaderTreeNodeList.IndexOf(l_NewHeaderTreeNode) == l_HeaderTreeNodeList.Count - 1)
                {
                    CopyNodes(aTempTreeNode, l_NewHeaderTreeNode);
                    l_MasterTreeNode.Nodes.Add(l_NewHeaderTreeNode);
                }
                else
                    l_MasterTreeNode.Nodes.Add(l_NewHeaderTreeNode);
            }


            foreach (TreeNode l_NewFooterTreeNode in l_FooterTreeNodeList)
            {
                // Footers follow the headers as siblings. A level with footers but no header gets
                // a blank placeholder header that holds the inner level and carries the footer's
                // row index. It is also added to l_HeaderTreeNodeList so the recursion continues
                // from it.
                if (l_MasterTreeNode.Nodes.Count > 0)
                    l_MasterTreeNode.Nodes.Add(l_NewFooterTreeNode);
                else
                {
                    TreeNode l_HeaderTreeNode = new TreeNode("");
                    l_HeaderTreeNode.Name = l_NewFooterTreeNode.Name;
                    l_HeaderTreeNode.Tag = l_NewFooterTreeNode.Tag;
                    l_HeaderTreeNode.BackColor = l_NewFooterTreeNode.BackColor;
                    l_HeaderTreeNodeList.Add(l_HeaderTreeNode);

                    CopyNodes(aTempTreeNode, l_HeaderTreeNode);
                    l_MasterTreeNode.Nodes.Add(l_HeaderTreeNode);
                    l_MasterTreeNode.Nodes.Add(l_NewFooterTreeNode);
                }
            }

            if (l_HeaderTreeNodeList.Count > 0)
            {
                // The first header's Name is the key for the next outer level, and the level just
                // built becomes its holder.
                string l_NextGroupNumber = l_HeaderTreeNodeList[0].Name;
                l_MasterTreeNode = FindGroupListByName(l_NextGroupNumber, l_MasterTreeNode);
            }

            // When nothing matched, the holder passed in is returned, so the levels already built
            // are kept.
            if (l_MasterTreeNode.FirstNode == null)
                l_MasterTreeNode = aTempTreeNode;

            return l_MasterTreeNode;
        }
        /// <summary>
        /// Copies the child nodes into an array first, then adds a clone of each (with its own
        /// subtree) to dstTree. srcTree keeps its children, so the same level can be copied again.
        /// Null entries are skipped.
        /// </summary>
        private void CopyNodes(TreeNode srcTree, TreeNode dstTree)
        {
            Array l_CopyTreeNodeArray = Array.CreateInstance(typeof(TreeNode), srcTree.Nodes.Count);

            srcTree.Nodes.CopyTo(l_CopyTreeNodeArray, 0);

            foreach (TreeNode l_Node in l_CopyTreeNodeArray)
            {
                if (l_Node != null)
                    dstTree.Nodes.Add((TreeNode)l_Node.Clone());
            }
        }
        /// <summary>
        /// Returns true when any group row's text between offset 13 and the first "__" equals
        /// l_NextGroupNumber, the same key FindGroupListByName matches on.
        /// </summary>
        private bool CheckNextGroupNumber(string l_NextGroupNumber)
        {
            foreach (DataGridViewRow l_DataGrid in dgvView.Rows)
            {
                string tagString = l_DataGrid.Tag.ToString();

                if (tagString.Contains("Group"))
                {
                    if (tagString.Substring(13, tagString.IndexOf("__") - 13) == l_NextGroupNumber)
                        return true;
                }
            }

            return false;
        }

        /// <summary>
        /// The node Tag is the grid row index set in ShowGroupTreeList and FindGroupListByName. The
        /// whole row is selected with its first cell as current; setting CurrentCell can raise
        /// dgvView_SelectionChanged, which records the same row.
        /// </summary>
        private void trvGroupList_AfterSelect(object sender, TreeViewEventArgs e)
        {
            mDGViewRowIndex = JALRABEX.Utility.JALRABEXConvert.ToInt32(e.Node.Tag);
            dgvView.CurrentCell = dgvView.Rows[mDGViewRowIndex].Cells[0];
            dgvView.ClearSelection();
            dgvView.Rows[mDGViewRowIndex].Selected = true;
        }

        private void trvGroupList_KeyDown(object sender, KeyEventArgs e)
        {
            
        }

        /// <summary>
        /// A right click does not change the TreeView's selected node by itself, so the node under
        /// the pointer is selected here and its grid row becomes current. The menu is prepared
        /// through CheckContextMenuForDataGrid("GroupList"), and dgvView's ContextMenu is shown at
        /// the pointer converted to tree coordinates. Its handlers then act on mDGViewRowIndex set
        /// here.
        /// </summary>
        private void trvGroupList_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                TreeNode l_CurrentTreeNode = trvGroupList.GetNodeAt(e.X, e.Y);
                if (l_CurrentTreeNode != null)
                {
                    mDGViewRowIndex = JALRABEX.Utility.JALRABEXConvert.ToInt32(l_CurrentTreeNode.Tag);
                    dgvView.CurrentCell = dgvView.Rows[mDGViewRowIndex].Cells[0];
                    dgvView.ClearSelection();
                    dgvView.Rows[mDGViewRowIndex].Selected = true;

                    trvGroupList.SelectedNode = l_CurrentTreeNode;
                    if (l_CurrentTreeNode != null)
                    {
                        CheckContextMenuForDataGrid("GroupList");

                        ContextMenu l_MenuChildGroup = dgvView.ContextMenu;

                        l_MenuChildGroup.Show(trvGroupList, trvGroupList.PointToClient(new Point(Control.MousePosition.X, Control.MousePosition.Y)));
                    }
                }
            }
        }
    }
}
