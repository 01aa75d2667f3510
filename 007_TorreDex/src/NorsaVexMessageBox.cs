/*
 * Static Show overloads that open an frmMessageBox modally and return the button the user chose.
 * Each overload builds the form with the matching constructor, passing its arguments unchanged,
 * and each swallows any exception while creating, showing or disposing the form, returning
 * DialogResult.None instead. Callers therefore never see an exception from these methods and
 * should treat None as the dialog not having been shown. The overloads differ only in how many
 * arguments they forward.
 */
using System.Media;
using System.Windows.Forms;

namespace TorreDex
{
    public class NorsaVexMessageBox
    {
        public static DialogResult Show(string message)
        {
            try
            {
                // Returning from inside using still disposes the form before the result reaches
                // the caller. This matters because a form shown with ShowDialog is not disposed
                // when it closes.
                using (frmMessageBox msg = new frmMessageBox(message))
                {
                    return msg.ShowDialog();
                }
            }
            catch
            {

            }

            // Reached only after an exception was caught, since a shown dialog returns from inside
            // the try.
            return DialogResult.None;
        }

        public static DialogResult Show(string message, string title)
        {
            try
            {
                using (frmMessageBox msg = new frmMessageBox(message, title))
                {
                    return msg.ShowDialog();
                }
            }
            catch
            {

            }

            return DialogResult.None;
        }

        /// <summary>
        /// Each following overload adds one more argument to the previous one: buttons, then icon,
        /// then the default button. All of them are forwarded as given.
        /// </summary>
        public static DialogResult Show(string message, string title, NorsaVexMessageBoxButtons buttons)
        {
            try
            {
                using (frmMessageBox msg = new frmMessageBox(message, title, buttons))
                {
                    return msg.ShowDialog();
                }
            }
            catch
            {

            }

            return DialogResult.None;
        }

        public static DialogResult Show(string message, string title, NorsaVexMessageBoxButtons buttons, NorsaVexMessageBoxIcon icon)
        {
            try
            {
                using (frmMessageBox msg = new frmMessageBox(message, title, buttons, icon))
                {
                    return msg.ShowDialog();
                }
            }
            catch
            {

            }

            return DialogResult.None;
        }

        public static DialogResult Show(string message, string title, NorsaVexMessageBoxButtons buttons, NorsaVexMessageBoxIcon icon, NorsaVexMessageBoxDefaultButton defaultbutton)
        {
            try
            {
                using (frmMessageBox msg = new frmMessageBox(message, title, buttons, icon, defaultbutton))
                {
                    return msg.ShowDialog();
                }
            }
            catch
            {

            }

            return DialogResult.None;
        }

        /// <summary>
        /// From here the overloads take an extra string, errmsg, between title and buttons and
        /// forward it to frmMessageBox. Otherwise they mirror the overloads above.
        /// </summary>
        public static DialogResult Show(string message, string title, string errmsg)
        {
            try
            {
                using (frmMessageBox msg = new frmMessageBox(message, title, errmsg))
                {
                    return msg.ShowDialog();
                }
            }
            catch
            {

            }

            return DialogResult.None;
        }

        public static DialogResult Show(string message, string title, string errmsg, NorsaVexMessageBoxButtons buttons)
        {
            try
            {
                using (frmMessageBox msg = new frmMessageBox(message, title, errmsg, buttons))
                {
                    return msg.ShowDialog();
                }
            }
            catch
            {

            }

            return DialogResult.None;
        }

        public static DialogResult Show(string message, string title, string errmsg, NorsaVexMessageBoxButtons buttons, NorsaVexMessageBoxIcon icon)
        {
            try
            {
                using (frmMessageBox msg = new frmMessageBox(message, title, errmsg, buttons, icon))
                {
                    return msg.ShowDialog();
                }
            }
            catch
            {

            }

            return DialogResult.None;
        }

        public static DialogResult Show(string message, string title, string errmsg, NorsaVexMessageBoxButtons buttons, NorsaVexMessageBoxIcon icon, NorsaVexMessageBoxDefaultButton defaultbutton)
        {
            try
            {
                using (frmMessageBox msg = new frmMessageBox(message, title, errmsg, buttons, icon, defaultbutton))
                {
                    return msg.ShowDialog();
                }
            }
            catch
            {

            }

            return DialogResult.None;
        }
    }
}
