using System.Windows.Forms;

namespace ALTENIX.PL.Stock
{
    /// <summary>
    /// The borrow (loan) document as the document finder (searchDoc) opens it: its position in the
    /// borrow list (txtPosition, position), browse mode and the edit flag the finder checks before it
    /// replaces the window. The borrowing job itself has no form in the tree, and the finder only
    /// looks borrows up when a caller sets its borrow flag, which none does.
    /// </summary>
    public class frmBorrow : Form
    {
        public int mode = 0, position = 0, edit = 0;
        public TextBox txtPosition = new TextBox();

        public frmBorrow()
        {
            Text = "الإعارة";
            RightToLeft = RightToLeft.Yes;
            txtPosition.ReadOnly = true;
            Controls.Add(txtPosition);
        }
    }
}
