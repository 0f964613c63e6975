using System;
using System.Windows.Forms;
using ALTENIX.PL;

namespace ALTENIX
{
    static class Program
    {
        /// <summary>
        /// Logs in, then runs the main window.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            frmLogin login = new frmLogin();
            Application.Run(login);
            if (login.Logged)
                Application.Run(frmMain.get_main);
        }
    }
}
