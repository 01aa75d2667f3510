/*
 * Builds the frame the small dialogs share: a derived constructor makes its own body control and
 * passes it to SetLayout, which fills the form with it above a bottom strip of OK and Cancel. Each
 * button carries a DialogResult, so clicking it closes a modal dialog with that result, and Enter
 * or Escape does the same.
 */
using System.Drawing;
using System.Windows.Forms;

namespace JALRABEX.Utility
{
    /// <summary>
    /// Base of the small Utility dialogs: a body control above OK and Cancel buttons.
    /// </summary>
    public class UtilityDialog : Form
    {
        protected readonly Button btnOK = new Button { Text = "OK", DialogResult = DialogResult.OK };
        protected readonly Button btnCancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };

        protected void SetLayout(string sTitle, Control body, Size size)
        {
            Text = sTitle;
            // With right-to-left flow the first control added sits at the right edge, so Cancel
            // ends up rightmost with OK to its left.
            FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = 36 };
            buttons.Controls.Add(btnCancel);
            buttons.Controls.Add(btnOK);
            body.Dock = DockStyle.Fill;
            Controls.Add(body);
            // Added after the body, the button strip is docked first, so the filling body takes
            // only the space above it.
            Controls.Add(buttons);
            AcceptButton = btnOK;
            CancelButton = btnCancel;
            ClientSize = size;
            FormBorderStyle = FormBorderStyle.Sizable;
            MinimizeBox = MaximizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
        }
    }
}
