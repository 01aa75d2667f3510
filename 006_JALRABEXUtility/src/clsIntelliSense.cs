/*
 * Adds word completion to a TextBox through a ListBox placed under the caret. Each call takes the
 * partial word before the caret, fills the list with the entries that start with it (ignoring
 * case), and shows or hides the list. The Up and Down keys move focus into the list. The call then
 * swaps in fresh KeyPress and KeyUp handlers. When the list gets Return or Tab, its handler
 * replaces that partial word in the textbox with the selected entry. The handlers are kept in weak
 * tables keyed by control, so repeated calls replace them rather than stacking them.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Drawing;

namespace JALRABEX.Utility
{
    public class clsIntelliSense
    {
        /// <summary>
        /// Win32 call that returns the caret position in client coordinates of the window holding
        /// the caret, here the textbox.
        /// </summary>
        [DllImport("user32", EntryPoint = "GetCaretPos")]
        private static extern int GetCaretPos(out System.Drawing.Point p);

        // The handlers the last call subscribed on each textbox and list, so that the next call
        // takes them off before it adds its own.
        private static readonly System.Runtime.CompilerServices.ConditionalWeakTable<TextBox, KeyPressEventHandler> keyPressHandlers = new System.Runtime.CompilerServices.ConditionalWeakTable<TextBox, KeyPressEventHandler>();
        /// <summary>
        /// Weak tables hold the handler for each control without keeping the control alive.
        /// </summary>
        private static readonly System.Runtime.CompilerServices.ConditionalWeakTable<ListBox, KeyEventHandler> keyUpHandlers = new System.Runtime.CompilerServices.ConditionalWeakTable<ListBox, KeyEventHandler>();

        /// <summary>
        /// Meant to be called from the TextBox KeyDown or KeyUp handler. Each call adds a new
        /// KeyPress handler to the textbox and a new KeyUp handler to the list, in place of the
        /// ones the previous call added, so the handlers do not pile up over repeated calls.
        /// </summary>
        public static void AutoCompleteTextBox(TextBox txtControl, ListBox lstControl, List<string> lstAutoCompleteList, KeyEventArgs txtControlKEA)
        {
            Point caretPos;
            GetCaretPos(out caretPos);
            List<string> lstFilterList = new List<string>();
            // Adding the textbox's Left and Top turns the caret point into parent coordinates. The
            // list is placed 40 pixels lower, with a fixed size of 150 by 50.
            lstControl.SetBounds(caretPos.X + txtControl.Left, caretPos.Y + txtControl.Top + 40, 150, 50);
            // Captured by the KeyUp handler of this call, so the handler flips it on each Return
            // or Tab.
            bool IsFirstTime = true;

            // Example: with text "select na" and the caret at 9, this is "na".
            string lastString = GetLastString(txtControl.Text, txtControl.SelectionStart);
            foreach (string str in lstAutoCompleteList)
            {
                // The length check keeps Substring from running past the end of a shorter entry.
                if (str.Length >= lastString.Length)
                {
                    // Case-insensitive prefix test done by upper-casing both sides. An empty
                    // partial word matches every entry, but the list is then hidden below.
                    if (lastString.ToUpper() == str.Substring(0, lastString.Length).ToUpper())
                    {
                        lstFilterList.Add(str);
                    }
                }
            }
            // An empty partial word, for example with the caret right after a space, hides the
            // list even when entries matched.
            if (lstFilterList.Count != 0 && GetLastString(txtControl.Text, txtControl.SelectionStart) != "")
            {
                lstControl.DataSource = lstFilterList;
                lstControl.Show();
            }
            else
            {
                lstControl.Hide();
            }
            // Down selects the first entry only when the list is visible and has items.
            if (txtControlKEA.KeyCode == Keys.Down && lstControl.Visible && lstControl.Items.Count > 0)
            {
                lstControl.SelectedIndex = 0;
                lstControl.Focus();
                txtControlKEA.Handled = true;
            }
            else if (txtControlKEA.KeyCode == Keys.Up)
            {
                // Up is handled without the visibility check; with an empty list this sets
                // SelectedIndex to -1, so nothing is selected.
                lstControl.SelectedIndex = lstControl.Items.Count - 1;
                lstControl.Focus();
                txtControlKEA.Handled = true;
            }
            KeyPressEventHandler oldKeyPress;
            // Unsubscribes the handler the previous call added, so only one KeyPress handler from
            // this method stays on the textbox.
            if (keyPressHandlers.TryGetValue(txtControl, out oldKeyPress)) { txtControl.KeyPress -= oldKeyPress; keyPressHandlers.Remove(txtControl); }
            KeyPressEventHandler newKeyPress;
            txtControl.KeyPress += newKeyPress = new KeyPressEventHandler(delegate( Object s, KeyPressEventArgs kpeArgs ) 
            {
                // Enter (13) or Tab (9) moves focus into the list when it is shown. Both keys are
                // marked handled in the textbox either way.
                if (kpeArgs.KeyChar == 13 || kpeArgs.KeyChar == 9)
                {
                    if (lstControl.Visible)
                    {
                        lstControl.Focus();
                    }
                    kpeArgs.Handled = true;
                }
                else if (kpeArgs.KeyChar == 27)
                {
                    lstControl.Visible = false;
                    kpeArgs.Handled = true;
                }
            });
            keyPressHandlers.Add(txtControl, newKeyPress);

            KeyEventHandler oldKeyUp;
            // Unsubscribes the previous call's KeyUp handler on the list before adding the new
            // one.
            if (keyUpHandlers.TryGetValue(lstControl, out oldKeyUp)) { lstControl.KeyUp -= oldKeyUp; keyUpHandlers.Remove(lstControl); }
            KeyEventHandler newKeyUp;
             lstControl.KeyUp += newKeyUp = new KeyEventHandler(delegate( Object s, KeyEventArgs kueArgs ) 
            {
                if (kueArgs.KeyCode == Keys.Return || kueArgs.KeyCode == Keys.Tab)
                {
                    // The flag alternates, so the first Return or Tab replaces the word and the
                    // next one only resets the flag.
                    if (IsFirstTime)
                    {
                        IsFirstTime = false;
                        // The textbox text must not be empty here. Text ending in a space means
                        // there is no partial word, and nothing is replaced.
                        if (txtControl.Text.Substring(txtControl.Text.Length - 1, 1) != " ")
                        {
                            int cursorPos = txtControl.SelectionStart;
                            string lString = GetLastString(txtControl.Text, cursorPos);
                            if (!string.IsNullOrEmpty(lString))
                            {

                                // Only the partial word just before the caret is swapped, not
                                // other occurrences in the text.
                                txtControl.Text = txtControl.Text.Substring(0, cursorPos - lString.Length) + ((ListBox)s).SelectedItem.ToString() + txtControl.Text.Substring(cursorPos);
                                // Example: with "select na", caret 9, partial "na" and chosen
                                // "name", the new text is "select " plus "name", and the caret
                                // goes to 9 − 2 + 4 = 11.
                                int l = (cursorPos - (lString.Length)) + (((ListBox)s).SelectedItem.ToString().Length);
                                txtControl.Select(l , 0);
                                txtControl.Focus();
                                lstControl.Hide();
                            }
                        }
                    }
                    else
                    {
                        IsFirstTime = true;
                    }
                }
                else if (kueArgs.KeyCode == Keys.Escape)
                {
                    lstControl.Hide();
                    txtControl.Focus();
                }
            }); 
            // The handler is recorded so the next call can remove it.
            keyUpHandlers.Add(lstControl, newKeyUp);
        }

        private static string GetLastString(string s, int aCurrentIndex)
        {
            // Only the text before the caret counts, so text after it never affects the match.
            string sub = s.Substring(0, aCurrentIndex);
            string[] subSplit = sub.Split(' ');
            // Split always returns at least one element, so this is the piece after the last
            // space, or the empty string when the caret follows a space.
            return subSplit[subSplit.Length - 1];
        }
    }
}
