// Stand-in for Microsoft.VisualBasic.PowerPacks: the line shapes that frmRptGL draws on its
// preview tab. A ShapeContainer paints its lines and takes only the pixels under them, so the
// controls below it still get the mouse.
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Microsoft.VisualBasic.PowerPacks
{
    public abstract class Shape : Component
    {
        public string Name { get; set; }
        public AnchorStyles Anchor { get; set; }
        internal abstract void Draw(Graphics g);
        internal abstract Rectangle Bounds { get; }
    }

    public class LineShape : Shape
    {
        public int X1 { get; set; }
        public int Y1 { get; set; }
        public int X2 { get; set; }
        public int Y2 { get; set; }

        internal override void Draw(Graphics g)
        {
            // Lines are always black and one pixel wide here; the real LineShape draws with its
            // BorderColor, BorderWidth and BorderStyle.
            g.DrawLine(Pens.Black, X1, Y1, X2, Y2);
        }

        internal override Rectangle Bounds
        {
            get { return Rectangle.FromLTRB(System.Math.Min(X1, X2), System.Math.Min(Y1, Y2), System.Math.Max(X1, X2) + 1, System.Math.Max(Y1, Y2) + 1); }
        }
    }

    public class ShapeCollection
    {
        private readonly ShapeContainer owner;
        private readonly List<Shape> shapes = new List<Shape>();

        internal ShapeCollection(ShapeContainer owner)
        {
            this.owner = owner;
        }

        internal IEnumerable<Shape> Items
        {
            get { return shapes; }
        }

        public void AddRange(Shape[] items)
        {
            shapes.AddRange(items);
            owner.UpdateRegion();
        }
    }

    public class ShapeContainer : UserControl
    {
        public ShapeContainer()
        {
            Shapes = new ShapeCollection(this);
            UpdateRegion();
        }

        public ShapeCollection Shapes { get; private set; }

        internal void UpdateRegion()
        {
            Region region = new Region(Rectangle.Empty);
            foreach (Shape s in Shapes.Items)
                region.Union(s.Bounds);
            Region = region;
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            foreach (Shape s in Shapes.Items)
                s.Draw(e.Graphics);
        }
    }
}
