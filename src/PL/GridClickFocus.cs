using System.Windows.Forms;

namespace ALTENIX.PL
{
    /// <summary>
    /// A click on a grid gives it the keyboard focus. Under Mono a window closed after ShowDialog
    /// (a message, a search or a book dialog) leaves no control holding the focus, and the first
    /// click on a document's grid then only moves its current cell: what is typed next goes nowhere
    /// until a second click. Installed for the whole program (Program.Main).
    /// </summary>
    public class GridClickFocus : IMessageFilter
    {
        const int WM_LBUTTONDOWN = 0x201;

        public bool PreFilterMessage(ref Message m)
        {
            if (m.Msg != WM_LBUTTONDOWN) return false;
            Control c = Control.FromChildHandle(m.HWnd);
            while (c != null && !(c is DataGridView)) c = c.Parent;
            if (c != null && c.CanFocus && !c.ContainsFocus) c.Focus();
            return false;
        }
    }
}
