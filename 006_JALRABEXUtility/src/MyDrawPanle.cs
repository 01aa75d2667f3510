/*
 * A panel whose empty OnPaintBackground override stops any background from being painted.
 */
using System.Windows.Forms;

namespace JALRABEX.Utility
{
    public class MyDrawPanle : Panel
    {
        public MyDrawPanle() : base()
        { }
        protected override void OnPaintBackground(System.Windows.Forms.PaintEventArgs e)
        {
        }
    }
}
