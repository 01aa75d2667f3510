/*
 * Fetches a file through a WebClient whose progress and completion events are wired in the
 * constructor. The transfer starts only when the form is shown. Closing the form while it runs
 * asks the client to cancel, and that cancellation then reaches the completion handler.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Net;
using System.Windows.Forms;

namespace JALRABEX.Utility
{
    /// <summary>
    /// Downloads sUrl to sFile with a progress bar and closes when done; a failed download shows
    /// its error and leaves no partial file. sType names what is fetched in the title.
    /// </summary>
    public class frmDownload : Form
    {
        private readonly ProgressBar bar = new ProgressBar { Dock = DockStyle.Fill };
        private readonly WebClient client = new WebClient();

        public frmDownload(string sUrl, string sFile, string sType)
        {
            Text = "Downloading " + sType + " ...";
            Controls.Add(bar);
            ClientSize = new Size(360, 30);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MinimizeBox = MaximizeBox = false;
            StartPosition = FormStartPosition.CenterScreen;
            client.DownloadProgressChanged += (s, e) => bar.Value = e.ProgressPercentage;
            client.DownloadFileCompleted += (s, e) =>
            {
                if (e.Error != null || e.Cancelled)
                {
                    // A failed or cancelled transfer can leave part of the file at sFile, so it is
                    // removed before the result is set.
                    if (File.Exists(sFile)) File.Delete(sFile);
                    // A cancel shows no message; only a real error is reported.
                    if (e.Error != null) JALRABEXMessageBox.Show(e.Error.Message, Text);
                    DialogResult = DialogResult.Cancel;
                }
                else
                    DialogResult = DialogResult.OK;
                Close();
            };
            Shown += (s, e) => client.DownloadFileAsync(new Uri(sUrl), sFile);
            FormClosing += (s, e) => { if (client.IsBusy) client.CancelAsync(); };
        }

        protected override void Dispose(bool disposing)
        {
            // The WebClient is created by this form rather than by the designer, so it is disposed
            // here along with the form.
            if (disposing) client.Dispose();
            base.Dispose(disposing);
        }
    }
}
