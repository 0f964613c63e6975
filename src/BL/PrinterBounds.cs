using System.Drawing;
using System.Drawing.Printing;

namespace ALTENIX.BL
{
    /// <summary>
    /// The area of a page that the grid print fills: the page's margin bounds. PrintDGV draws the
    /// table and the footer straight from e.MarginBounds, so the letterhead and title drawn from
    /// Bounds use the same coordinates and line up with them.
    /// </summary>
    public class PrinterBounds
    {
        public Rectangle Bounds;

        public PrinterBounds(PrintPageEventArgs e)
        {
            Bounds = e.MarginBounds;
        }
    }
}
