using System.Drawing;
using System.Windows.Forms;

namespace JALRABEX.Utility
{
    /// <summary>
    /// Shown by JALRABEXDataBaseToken.getDataBaseToken while another client holds the token; it
    /// closes itself once the wait ends (isRunning false).
    /// </summary>
    public class frmDataBaseToken : Form
    {
        public frmDataBaseToken()
        {
            Controls.Add(new Label { Text = "Server busy, waiting for other users to finish ...", Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter });
            ClientSize = new Size(360, 60);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            ControlBox = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Please wait";
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                if (JALRABEXDataBaseToken.isRunning) return;
                timer.Stop();
                Close();
            };
            Shown += (s, e) => timer.Start();
        }
    }
}
