/*
 * Thin wrappers over MessageBox.Show that fix the buttons, icon and default button for each kind
 * of prompt. An empty caption is used when none is given. The yes/no variants reduce the
 * DialogResult to a bool that is true only for Yes, while the yes/no/cancel variant returns the
 * raw result.
 */
namespace JALRABEX.Utility
{
    public class JALRABEXMessageBox
    {
        public static void Show(string strMessage)
        {
            Show(strMessage, "");
        }

        public static void Show(string strMessage, string strCaption)
        {
            // Only an OK button and no icon; the result is discarded, so the call simply blocks
            // until the box is closed.
            System.Windows.Forms.MessageBoxButtons Button = System.Windows.Forms.MessageBoxButtons.OK;
            System.Windows.Forms.MessageBox.Show(strMessage, strCaption, Button);
        }

        public static bool MsgboxYesNo(string strMessage)
        {
            return MsgboxYesNo(strMessage,"");
        }

        public static bool MsgboxYesNo(string strMessage, string strCaption)
        {
            System.Windows.Forms.MessageBoxButtons Button = System.Windows.Forms.MessageBoxButtons.YesNo;
            System.Windows.Forms.DialogResult Results = System.Windows.Forms.MessageBox.Show(strMessage, strCaption, Button);
            // Yes gives true, and No gives false.
            if (Results == System.Windows.Forms.DialogResult.Yes)
                return true;
            else
                return false;
        }

        public static bool MsgboxYesNo2(string strMessage, string strCaption)
        {
            System.Windows.Forms.MessageBoxButtons Button = System.Windows.Forms.MessageBoxButtons.YesNo;
            // The question icon is shown and the second button (No) is the default, so pressing
            // Enter answers No.
            System.Windows.Forms.DialogResult Results = System.Windows.Forms.MessageBox.Show(strMessage, strCaption, Button,
                                                            System.Windows.Forms.MessageBoxIcon.Question, System.Windows.Forms.MessageBoxDefaultButton.Button2);
            if (Results == System.Windows.Forms.DialogResult.Yes)
                return true;
            else
                return false;
        }

        public static System.Windows.Forms.DialogResult MsgboxYesNoCancel(string strMessage)
        {
            return MsgboxYesNoCancel(strMessage, "");
        }

        public static System.Windows.Forms.DialogResult MsgboxYesNoCancel(string strMessage, string strCaption)
        {
            System.Windows.Forms.MessageBoxButtons Button = System.Windows.Forms.MessageBoxButtons.YesNoCancel;
            // The DialogResult is returned unchanged so callers can tell Cancel apart from No.
            return System.Windows.Forms.MessageBox.Show(strMessage, strCaption, Button);
        }

        public static bool MsgboxYesNoDefaultNo(string strMessage)
        {
            return MsgboxYesNoDefaultNo(strMessage, "");
        }

        public static bool MsgboxYesNoDefaultNo(string strMessage, string strCaption)
        {
            System.Windows.Forms.MessageBoxButtons Button = System.Windows.Forms.MessageBoxButtons.YesNo;
            // Same as MsgboxYesNo2 except that it shows the exclamation icon.
            System.Windows.Forms.DialogResult Results = System.Windows.Forms.MessageBox.Show(strMessage, strCaption, Button, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button2);
            if (Results == System.Windows.Forms.DialogResult.Yes)
                return true;
            else
                return false;
        }
    }
}
