// Stand-in for Microsoft.VisualBasic.PowerPacks (Visual Basic Power Packs shapes): a small working
// replacement written from the callers' usage (designer code). A ShapeContainer fills its parent and
// draws the outlines of the rectangle shapes added to it.
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Microsoft.VisualBasic.PowerPacks
{
    public abstract class Shape : Component
    {
        public string Name { get; set; }
        public Point Location { get; set; }
        public Size Size { get; set; } = new Size(75, 23);
        public Color BorderColor { get; set; } = SystemColors.WindowText;

        protected internal abstract void Draw(Graphics graphics);
    }

    public class RectangleShape : Shape
    {
        protected internal override void Draw(Graphics graphics)
        {
            using (Pen pen = new Pen(BorderColor))
                graphics.DrawRectangle(pen, new Rectangle(Location, Size));
        }
    }

    public class ShapeCollection : Collection<Shape>
    {
        private readonly ShapeContainer owner;

        internal ShapeCollection(ShapeContainer owner)
        {
            this.owner = owner;
        }

        public void AddRange(Shape[] shapes)
        {
            foreach (Shape shape in shapes)
                Add(shape);
            owner.Invalidate();
        }
    }

    public class ShapeContainer : UserControl
    {
        public ShapeContainer()
        {
            Shapes = new ShapeCollection(this);
            Dock = DockStyle.Fill;
        }

        public ShapeCollection Shapes { get; }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            foreach (Shape shape in Shapes)
                shape.Draw(e.Graphics);
        }
    }
}
