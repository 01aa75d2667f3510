using System.Windows.Forms;
using JALRABEX.Tests.WinApp;
using JALRABEX.Utility;
using Xunit;

namespace JALRABEX.Tests.Utility
{
    public class ControlTests
    {
        // Forms select a combo entry by its key and read the key back; an unknown key clears it.
        [Fact]
        public void ComboSelectsByKey()
        {
            ComboBox cbo = new ComboBox();
            cbo.Items.Add(new JALRABEXListItemString("SGD", "Singapore Dollar"));
            cbo.Items.Add(new JALRABEXListItemString("USD", "US Dollar"));
            cbo.SetSelectedValue("USD");
            Assert.Equal("USD", cbo.GetSelectedValueString());
            Assert.Equal("US Dollar", cbo.GetSelectedText());
            cbo.SetSelectedValue("EUR");
            Assert.Equal("", cbo.GetSelectedValueString());
        }

        // A message box given an icon shows it left of the message, in the program's and in TorreDex's.
        [Fact]
        public void MessageBoxShowsItsIcon()
        {
            foreach (Form f in new Form[] { new NorsaVexMessageBoxForm("m", "t", NorsaVexMessageBoxButtons.OK, NorsaVexMessageBoxIcon.Error),
                new TorreDex.frmMessageBox("m", "t", TorreDex.NorsaVexMessageBoxButtons.OK, TorreDex.NorsaVexMessageBoxIcon.Error) })
                using (f)
                {
                    Assert.NotNull(AppSession.Ctl<PictureBox>(f, "picIcon").Image);
                    Assert.False(AppSession.Ctl<Panel>(f, "pMessage").Bounds.IntersectsWith(AppSession.Ctl<Panel>(f, "pIcon").Bounds));
                }
        }

        // The document viewer hides the built-in layout button and adds its own after the toolbar.
        [Fact]
        public void DocumentViewerHidesLayoutButton()
        {
            ccReportViewer viewer = new ccReportViewer();
            ToolStrip toolStrip = (ToolStrip)viewer.Controls.Find("toolStrip1", true)[0];
            int before = toolStrip.Items.Count;
            viewer.setDocType("IV", null);
            Assert.False(toolStrip.Items[13].Available);
            Assert.True(toolStrip.Items.Count > before);
        }
    }
}
