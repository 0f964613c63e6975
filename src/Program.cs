using System;
using System.Windows.Forms;
using ALTENIX.PL;

namespace ALTENIX
{
    static class Program
    {
        /// <summary>
        /// Shows the start-up banner (licence state), logs in, then runs the main window.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.AddMessageFilter(new GridClickFocus());
            Application.AddMessageFilter(new GridRowDelete());
            frmStratUp start = new frmStratUp();
            // The licensee's lines (log.txt) come with a licence; without them get_Active stops
            // there and Finish_call stays false, the licence labels already set.
            try { start.get_Active(); } catch (System.IO.IOException) { }
            start.ShowDialog();
            if (start.select != 1)
                return;
            frmLogin login = new frmLogin();
            Application.Run(login);
            if (login.Logged)
                Application.Run(frmMain.get_main);
        }
    }
}
