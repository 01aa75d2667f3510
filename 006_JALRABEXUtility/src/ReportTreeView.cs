using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel.Design;
using System.Drawing.Drawing2D;

namespace JALRABEX.Utility
{
    /// <summary>
    /// TreeView that draws section headers with a light gray band. It swaps between right-arrow and
    /// down-arrow image keys as nodes collapse and expand.
    /// </summary>
    public class ReportTreeView:TreeView
    {
        public const int NOIMAGE = -1;
        public ReportTreeView()
        {
            LineColor = System.Drawing.SystemColors.GrayText;
            DrawMode = TreeViewDrawMode.OwnerDrawAll;
        }

        #region Owner Draw

        protected override void OnDrawNode(DrawTreeNodeEventArgs e)
        {
            e.DrawDefault = true;
            // Only nodes whose image key is one of the two arrow images count as headers. Other
            // nodes draw with the defaults.
            if (e.Node.ImageKey == "DownArrow.jpg" || e.Node.ImageKey == "RightArrow.jpg")
            {
                // e.Graphics belongs to the tree view, which draws the rest of the node (and the
                // nodes after it) with it: it is used here, not disposed.
                Graphics nodeGraphic = e.Graphics;
                {
                    nodeGraphic.FillRectangle(Brushes.LightGray, new Rectangle(0, e.Node.Bounds.Y, this.Width, e.Node.Bounds.Height));

                    Font nodeFont = e.Node.NodeFont;
                    if (nodeFont == null) nodeFont = this.Font;

                    // The node back colour is set as well, so default drawing fills the node text
                    // area in the same gray as the band. Set once: under Mono each set repaints the
                    // node, which drew it again without end.
                    if (e.Node.BackColor != Color.LightGray) e.Node.BackColor = Color.LightGray;
                }
            }
            base.OnDrawNode(e);
        }



        /// <summary>
        /// The arrow image is set after the base call, so handlers of the collapse event still see
        /// the previous image key.
        /// </summary>
        protected override void OnAfterCollapse(TreeViewEventArgs e)
        {
            base.OnAfterCollapse(e);
            if (!CheckBoxes && ImageList != null && e.Node.ImageIndex == NOIMAGE)
            {
                this.Invalidate(e.Node.Bounds);
            }
            e.Node.ImageKey = "RightArrow.jpg";
            e.Node.SelectedImageKey = "RightArrow.jpg";
        }

        protected override void OnAfterExpand(TreeViewEventArgs e)
        {
            base.OnAfterExpand(e);

            e.Node.ImageKey = "DownArrow.jpg";
            e.Node.SelectedImageKey = "DownArrow.jpg";
        }
        #endregion


        /// <summary>
        /// Widens the node bounds by the expand-glyph width. The width is the measured width of an
        /// empty string plus 6 pixels, shifted right by half and inflated by half on each side.
        /// </summary>
        private Rectangle NodeBounds(TreeNode node)
        {
            // Set the return value to the normal node bounds.
            Rectangle bounds = node.Bounds;
            // Retrieve a Graphics object from the TreeView handle
            // and use it to calculate the display width of the node text.
            Graphics g = this.CreateGraphics();
            int textWidth = (int)g.MeasureString("", this.Font).Width;
            // Adjust the node bounds using the calculated value.
            int expandWidth = textWidth + 6; //expand image width
            bounds.Offset(expandWidth / 2, 0);
            bounds = Rectangle.Inflate(bounds, expandWidth / 2, 0);
            g.Dispose();

            return bounds;
        }
    }
}
