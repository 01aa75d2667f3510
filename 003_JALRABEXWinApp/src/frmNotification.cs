/*
 * The form shows a set of pages in an embedded browser, with a vertical tool strip holding one
 * button per link. When there is more than one link, a timer rotates through the pages every five
 * seconds. Clicking a button stops the rotation for good and jumps to that page. A " >>" suffix
 * marks the current page's button. On close, if "Do Not Show Today" is checked, today's date is
 * written to Notice.xml in the config folder.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using JALRABEX.BusinessLayer;
using JALRABEX.Utility;

namespace JALRABEX.WinApp
{
    public partial class frmNotification : ccForm
    {
        /// <summary>
        /// The URLs passed in. A button's Tag and its "tsbNews&lt;i&gt;" name both hold its index
        /// in this array.
        /// </summary>
        string[] sLinks;
        /// <summary>
        /// Index of the page shown. It is shared by the load handler, the click handler and the
        /// timer.
        /// </summary>
        int iPage;
        /// <summary>
        /// Stays null when there is only one link, so each use checks for null.
        /// </summary>
        System.Windows.Forms.Timer timer;

        public frmNotification(string[] links)
        {
            InitializeComponent();
            tsNews.BackColor = CurrentAccess.SystemColor;

            sLinks = links;
            iPage = 0;

            for (int i = 0; i < links.Length; i++)
            {
                // Separators go between buttons only, never before the first.
                if (i != 0)
                {
                    ToolStripSeparator sep = new ToolStripSeparator();
                    sep.BackColor = Color.Goldenrod;
                    sep.Margin = new Padding(0, 0, 0, 0);
                    tsNews.Items.Add(sep);
                }

                // The button caption is the last path segment without its extension:
                // ".../Holiday.htm" becomes "Holiday".
                string sNewsName = links[i];
                int iIndex = sNewsName.LastIndexOf("/");
                sNewsName = sNewsName.Substring(iIndex + 1);
                iIndex = sNewsName.LastIndexOf(".");
                sNewsName = sNewsName.Substring(0, iIndex);

                ToolStripButton tsb = new ToolStripButton(sNewsName);

                tsb.TextAlign = ContentAlignment.MiddleLeft;
                tsb.Font = new Font("Tahoma", 8F, FontStyle.Bold);
                tsb.Margin = new Padding(0, 0, 0, 0);
                tsb.Size = new Size(tsNews.Width - 3, 30);
                tsb.BackColor = Color.Goldenrod;
                tsb.AutoSize = false;

                tsb.Tag = i;
                tsb.Name = "tsbNews" + i.ToString();
                tsb.CheckOnClick = true;

                tsb.Click += new System.EventHandler(ToolStripButton_Click);

                tsNews.Items.Add(tsb);

                // Page 0 is shown first on load, so its button starts with the marker.
                if (i == 0)
                    tsb.Text += " >>";
            }
        }

        private void frmNotification_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (timer != null)
            {
                timer.Stop();
                timer.Dispose();
            }

            // The file is deleted and rewritten, so it only ever holds the latest date, formatted
            // as yyyy-MM-dd.
            if (chkDNST.Checked)
            {
                string sPath = CurrentAccess.sConfigPath + "\\Notice.xml";

                JALRABEXUtility.DeleteFile(sPath);

                XmlDocument xml = new XmlDocument();
                string sP = "<Printer><Date>" + JALRABEXDate.Now().ToString("yyyy-MM-dd") + "</Date></Printer>";
                
                xml.LoadXml(sP);
                xml.Save(sPath);
            }
        }

        private void ToolStripButton_Click(object sender, EventArgs e)
        {
            // The timer is stopped and never restarted, so a manual choice ends auto-rotation.
            if (timer != null)
                timer.Stop();

            ToolStripButton tsb = (ToolStripButton)sender;

            foreach (ToolStripItem ti in tsNews.Items)
            {
                if (ti is ToolStripButton)
                {
                    ti.Text = ti.Text.Replace(" >>", "");

                    if (ti.Name != tsb.Name)
                        ((ToolStripButton)ti).Checked = false;
                    else
                    {
                        ((ToolStripButton)ti).Checked = true;

                        ti.Text += " >>";
                    }
                }
            }

            iPage = JALRABEXConvert.ToInt32(tsb.Tag);
            this.Text = "News" + " (" + (iPage + 1).ToString() + "/" + sLinks.Length.ToString() + ")";
            wbNews.Navigate(sLinks[iPage]);
        }

        private void frmNotification_Load(object sender, EventArgs e)
        {
            try
            {
                // With an empty link array, the indexing throws and the catch closes the form.
                this.Text = "News" + " (" + (iPage + 1).ToString() + "/" + sLinks.Length.ToString() + ")";
                wbNews.Navigate(sLinks[iPage]);

                if (sLinks.Length > 1)
                {
                    timer = new System.Windows.Forms.Timer();
                    timer.Tick += new EventHandler(timer_Tick);
                    timer.Interval = (5000);
                    timer.Start();
                }
            }
            catch
            {
                // Close is posted with BeginInvoke so it runs after the Load handler returns.
                BeginInvoke(new MethodInvoker(this.Close));
            }
        }

        private void timer_Tick(Object Sender, EventArgs e)
        {
            // The index wraps around: with 3 links it goes 2 → 3 → 0.
            iPage++;

            if (iPage == sLinks.Length)
                iPage = 0;

            foreach (ToolStripItem ti in tsNews.Items)
            {
                if (ti is ToolStripButton)
                {
                    ti.Text = ti.Text.Replace(" >>", "");

                    // The tick moves only the marker; it leaves each button's Checked state as it
                    // was.
                    if (ti.Name == "tsbNews" + iPage.ToString())
                        ti.Text += " >>";
                }
            }

            this.Text = "News" + " (" + (iPage + 1).ToString() + "/" + sLinks.Length.ToString() + ")";
            wbNews.Navigate(sLinks[iPage]);
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
