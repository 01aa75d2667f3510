/*
 * A TabControl that paints right-aligned tab captions itself as vertical text, but only when
 * running on Windows versions before Vista or on non-Windows platforms. InitialiseTab must be
 * called after Alignment is set, since it checks Alignment once and then hooks the drawing
 * handler.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace JALRABEX.Utility
{

    /// <summary>
    /// ccTabControl.cs
    /// Component Name: ccTabControl
    /// Description: Tab control class with enhanced tab set orientation drawing feature.
    /// </summary>
    public partial class ccTabControl : TabControl
    {
        public ccTabControl()
        {
            InitializeComponent();
        }

        public void InitialiseTab() {
            if (!isWindowsVistaAndAbove() && Alignment == TabAlignment.Right)
            {
                DrawMode = TabDrawMode.OwnerDrawFixed;
                DrawItem += new DrawItemEventHandler(ccTabControl_DrawItem);
            }
        }

        private void ccTabControl_DrawItem(object sender, DrawItemEventArgs e) 
        {
            Graphics graph = e.Graphics;
            Brush textBrush = new SolidBrush(Color.Black);
            TabPage tabPage = this.TabPages[e.Index];
            RectangleF rectangleTab = this.GetTabRect(e.Index);
            Font tabFont = this.Font;
            StringFormat stingFormat = new StringFormat();
            stingFormat.Alignment = StringAlignment.Center;
            stingFormat.LineAlignment = StringAlignment.Center;
            // DirectionVertical turns the caption sideways to fit the tall tabs of a right-side
            // tab strip, centred both ways in the tab rectangle.
            stingFormat.FormatFlags = StringFormatFlags.DirectionVertical;
            graph.DrawString(tabPage.Text, tabFont, textBrush, rectangleTab, new StringFormat(stingFormat));
        }

        private bool isWindowsVistaAndAbove()
        {
            OperatingSystem osInfo = System.Environment.OSVersion;
            Version version = osInfo.Version;
            // Win32NT with a major version above 5 counts as Vista or later: XP reports 5.1 and
            // gives false, Vista reports 6.0 and gives true. Other platforms give false.
            if (osInfo.Platform == PlatformID.Win32NT && version.Major > 5) return true;
            else return false;
        }
    }
}
