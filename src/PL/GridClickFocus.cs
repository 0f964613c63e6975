using System.Windows.Forms;

namespace ALTENIX.PL
{
    /// <summary>
    /// A click on a grid in a window where no control holds the keyboard focus gives the grid the
    /// focus. Under Mono a window closed after ShowDialog (a message, a search or a book dialog)
    /// leaves no control focused, and the first click on a document's grid then only moved its
    /// current cell: what was typed next went nowhere until a second click. Installed for the
    /// whole program (Program.Main).
    /// </summary>
    public class GridClickFocus : IMessageFilter
    {
        const int WM_LBUTTONDOWN = 0x201;

        public bool PreFilterMessage(ref Message m)
        {
            if (m.Msg != WM_LBUTTONDOWN) return false;
            Control c = Control.FromChildHandle(m.HWnd);
            while (c != null && !(c is DataGridView)) c = c.Parent;
            if (c == null || !c.CanFocus || c.FindForm() == null || c.FindForm().ContainsFocus) return false;
            c.Focus();
            return false;
        }
    }
}
