/*
 * Builds a tree view that swaps each group node's icon between expanded and collapsed forms as the
 * user opens and closes it. It uses owner drawing but still lets the default renderer paint every
 * node. The icon logic depends on image keys that match entries in the control's image list. Node
 * ImageKey strings must not be null, because both handlers call Contains on them.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;


namespace JALRABEX.Utility
{
    public class MultiLevelCOATreeView : TreeView
    {

        /// <summary>
        /// Marks a node as having no image in the image list.
        /// </summary>
        public const int NOIMAGE = -1;

        public MultiLevelCOATreeView()
        {
            this.LineColor = SystemColors.GrayText; // set default line color
            // OwnerDrawAll makes the control raise OnDrawNode for every node, which is why
            // OnDrawNode must hand painting back to the default renderer.
            this.DrawMode = TreeViewDrawMode.OwnerDrawAll;  // set draw mode to self
        }

        #region OnDrawNode
        protected override void OnDrawNode(DrawTreeNodeEventArgs e)
        {
            // With DrawDefault set, the system still paints the node normally, so the tree looks
            // the same as one in normal draw mode.
            e.DrawDefault = true;
            base.OnDrawNode(e);
        }
        #endregion

        protected override void OnAfterCollapse(TreeViewEventArgs e)
        {
            base.OnAfterCollapse(e);
            // Only nodes whose key contains "Group" change icon. Both the collapsed and expanded
            // keys contain "Group", so a node keeps matching on later toggles.
            if (e.Node.ImageKey.Contains("Group"))
            {
                // A group with no children falls back to the plain group icon, so an empty group
                // never shows an open or closed look.
                if (e.Node.Nodes.Count > 0)
                {
                    // SelectedImageKey is set too, so the icon does not change when the node is
                    // selected.
                    e.Node.ImageKey = "Collapse Group.png";
                    e.Node.SelectedImageKey = "Collapse Group.png";
                }
                else
                {
                    e.Node.ImageKey = "Group.png";
                    e.Node.SelectedImageKey = "Group.png";
                }
            }
        }

        protected override void OnAfterExpand(TreeViewEventArgs e)
        {
            base.OnAfterExpand(e);
            if (e.Node.ImageKey.Contains("Group"))
            {
                if (e.Node.Nodes.Count > 0)
                {
                    e.Node.ImageKey = "Expand Group.png";
                    e.Node.SelectedImageKey = "Expand Group.png";
                }
                else
                {
                    e.Node.ImageKey = "Group.png";
                    e.Node.SelectedImageKey = "Group.png";
                }
            }
        }

        protected override void OnNodeMouseClick(TreeNodeMouseClickEventArgs e)
        {
            base.OnNodeMouseClick(e);
        }

        #region NodeBounds
        /// <summary>
        /// Widens a node's rectangle on the right only. With triangleSize 10 and bounds at x=20,
        /// width 50, Offset moves x to 25 and Inflate gives x=20, width 60.
        /// </summary>
        private Rectangle NodeBounds(TreeNode node)
        {
            // Set the return value to the normal node bounds.
            Rectangle bounds = node.Bounds;

            Graphics graphics = this.CreateGraphics();
            int triangleSize = (int)graphics.MeasureString("", this.Font).Width + 6;
            bounds.Offset(triangleSize / 2, 0);
            bounds = Rectangle.Inflate(bounds, triangleSize / 2, 0);
            // The Graphics object is disposed by hand after measuring, because CreateGraphics
            // hands back a new object on each call.
            graphics.Dispose();

            return bounds;
        }
        #endregion
    }
}
