using System.Windows.Forms;

namespace ALTENIX.PL
{
    /// <summary>
    /// A click on a grid that does not hold the keyboard focus gives it the focus, as .NET does.
    /// Under Mono a window closed after ShowDialog (a message, a search or a book dialog) leaves no
    /// control focused, and a click on one grid while a cell of another was being edited left the
    /// focus there: the first click only moved the grid's current cell, and what was typed next went
    /// nowhere until a second click. Installed for the whole program (Program.Main).
    /// </summary>
    public class GridClickFocus : IMessageFilter
    {
        const int WM_LBUTTONDOWN = 0x201;

        public bool PreFilterMessage(ref Message m)
        {
            if (m.Msg != WM_LBUTTONDOWN) return false;
            Control c = Control.FromChildHandle(m.HWnd);
            while (c != null && !(c is DataGridView)) c = c.Parent;
            if (c == null || !c.CanFocus || c.FindForm() == null || c.ContainsFocus) return false;
            c.Focus();
            return false;
        }
    }
}
