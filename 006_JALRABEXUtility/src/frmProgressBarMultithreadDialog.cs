using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace JALRABEX.Utility
{
    /// <summary>
    /// Runs the work the caller hooks on backgroundWorker.DoWork as soon as the dialog shows,
    /// with a running bar, and closes when it ends. Result is what DoWork left in e.Result, or the
    /// error's message when it threw.
    /// </summary>
    public class frmProgressBarMultithreadDialog : Form
    {
        public BackgroundWorker backgroundWorker = new BackgroundWorker { WorkerReportsProgress = true };
        public string Result = "";

        public frmProgressBarMultithreadDialog()
        {
            ProgressBar bar = new ProgressBar { Style = ProgressBarStyle.Marquee, Dock = DockStyle.Fill };
            Controls.Add(bar);
            ClientSize = new Size(360, 30);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            ControlBox = false;
            StartPosition = FormStartPosition.CenterScreen;
            ShowInTaskbar = false;
            Shown += (s, e) => backgroundWorker.RunWorkerAsync();
            backgroundWorker.RunWorkerCompleted += (s, e) =>
            {
                Result = e.Error != null ? e.Error.Message : Convert.ToString(e.Result);
                DialogResult = DialogResult.OK;
                Close();
            };
        }
    }
}
