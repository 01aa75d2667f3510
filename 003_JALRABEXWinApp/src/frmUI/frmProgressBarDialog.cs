/*
 * A small modal dialog built entirely in code, with no designer file. The caller shows it, passes
 * percentages to UpdateProgress as the work advances, and calls OK when finished. Pressing Cancel
 * or Esc closes it with DialogResult.Cancel without any handler.
 */
using System.Drawing;
using System.Windows.Forms;

namespace JALRABEX.WinApp.frmUI
{
    /// <summary>
    /// Modal progress of a download: the caller moves the bar and closes it with OK; Cancel closes
    /// it with DialogResult.Cancel.
    /// </summary>
    public class frmProgressBarDialog : Form
    {
        private ProgressBar progressBar;
        private Button btnCancel;

        public frmProgressBarDialog()
        {
            progressBar = new ProgressBar { Location = new Point(12, 12), Size = new Size(360, 23), Minimum = 0, Maximum = 100 };
            // On a modal form, setting the button's DialogResult is enough to close the dialog
            // with Cancel when it is clicked.
            btnCancel = new Button { Text = "Cancel", Location = new Point(297, 45), Size = new Size(75, 25), DialogResult = DialogResult.Cancel };
            Controls.Add(progressBar);
            Controls.Add(btnCancel);
            CancelButton = btnCancel;
            ClientSize = new Size(384, 80);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            // With no title-bar close box, the only ways out are Cancel, Esc or the caller's OK.
            ControlBox = false;
            Text = "Downloading...";
        }

        public void UpdateProgress(int iPercent)
        {
            // ProgressBar.Value throws outside Minimum..Maximum, so the input is clamped first:
            // 120 becomes 100, and -5 becomes 0.
            progressBar.Value = System.Math.Max(0, System.Math.Min(100, iPercent));
        }

        public void OK()
        {
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
