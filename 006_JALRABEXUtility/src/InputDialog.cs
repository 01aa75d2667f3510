using System.Drawing;
using System.Windows.Forms;

namespace JALRABEX.Utility
{
    /// <summary>
    /// Asks for one line of text under a prompt; with isPassword the text is masked.
    /// </summary>
    public class InputDialog : UtilityDialog
    {
        private readonly TextBox txtValue = new TextBox();

        public InputDialog(string sTitle, string sPrompt, bool isPassword)
        {
            txtValue.UseSystemPasswordChar = isPassword;
            TableLayoutPanel body = new TableLayoutPanel { ColumnCount = 1, Padding = new Padding(8) };
            body.Controls.Add(new Label { Text = sPrompt, AutoSize = true });
            txtValue.Dock = DockStyle.Top;
            body.Controls.Add(txtValue);
            SetLayout(sTitle, body, new Size(380, 130));
        }

        public string Value { get { return txtValue.Text; } }
    }
}
