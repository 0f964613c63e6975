/*
 * Builds a fixed 220 by 48 popup body with two centred labels: a bold total docked to the bottom
 * and a caption docked to the top. The order of the two Controls.Add calls fixes their indexes, so
 * swapping those calls would swap which label receives the total.
 */
using System.Drawing;
using System.Windows.Forms;

namespace ALTENIX.PL
{
    /// <summary>
    /// Content of the column-total popup of Gen.col_sum: Controls[0] shows the total,
    /// Controls[1] the caption.
    /// </summary>
    public class GridToolTip : UserControl
    {
        public GridToolTip()
        {
            Label lblTotal = new Label();
            Label lblCaption = new Label();
            lblTotal.Dock = DockStyle.Bottom;
            lblTotal.Height = 24;
            lblTotal.Font = new Font("Tahoma", 11F, FontStyle.Bold);
            lblTotal.TextAlign = ContentAlignment.MiddleCenter;
            lblCaption.Dock = DockStyle.Top;
            lblCaption.Height = 22;
            lblCaption.TextAlign = ContentAlignment.MiddleCenter;
            Controls.Add(lblTotal);
            Controls.Add(lblCaption);
            BackColor = SystemColors.Info;
            BorderStyle = BorderStyle.FixedSingle;
            RightToLeft = RightToLeft.Yes;
            Size = new Size(220, 48);
        }
    }
}
