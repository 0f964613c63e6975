/*
 * Runs a RESTORE of the backup file over the configured database through a connection to master,
 * since the target cannot be restored while it is the connection's database. Both the connect and
 * command timeouts are 0, so the call waits however long the restore takes. On success the user
 * logs in again, and the main form reconnects only if that login succeeds; any exception shows the
 * failure message instead.
 */
using System;
using System.Data.SqlClient;
using System.Drawing;
using ALTENIX.Properties;

namespace ALTENIX.PL.ALTENIXDataMerror
{
    /// <summary>
    /// The receiver's side of the data mirror: restores the downloaded backup
    /// (altenixDMBackup.bak in the program's folder) over the receiver database, the one
    /// Settings.Default.DB names, and asks the user to log in again.
    /// </summary>
    class RecoveryFromDB
    {
        public void BeginRecovery()
        {
            string bak = AppDomain.CurrentDomain.BaseDirectory + "altenixDMBackup.bak";
            try
            {
                using (SqlConnection con = new SqlConnection("Server=" + Settings.Default.server + ";Database=master;User Id=" +
                    Settings.Default.DbUser + ";Password=" + Settings.Default.DbPassword + ";Connect Timeout=0;"))
                using (SqlCommand cmd = new SqlCommand("RESTORE DATABASE @db FROM DISK = @path WITH REPLACE", con))
                {
                    // The database name and the file path go in as parameters, not spliced into
                    // the RESTORE text.
                    cmd.Parameters.AddWithValue("@db", Settings.Default.DB);
                    cmd.Parameters.AddWithValue("@path", bak);
                    cmd.CommandTimeout = 0;
                    con.Open();
                    cmd.ExecuteNonQuery();
                }
                frmOK.get_Ok.lblText.Text = "تمت عملية الاستعادة بنجاح";
                frmOK.get_Ok.lblText.ForeColor = Color.Black;
                frmOK.get_Ok.lblText.BackColor = SystemColors.ButtonFace;
                frmOK.get_Ok.ShowDialog();
                frmLogin login = new frmLogin();
                login.ShowDialog();
                // Call_LoginDB runs only when the login dialog reports success.
                if (login.Logged) frmMain.get_main.Call_LoginDB();
            }
            catch
            {
                frmOK.get_Ok.lblText.Text = "تعذر استعادة النسخ الاحتياطي قي الوقت الحالي يرجى المحوالة مرة أخرى بعد اعادة تشغيل البرنامج";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
            }
        }
    }
}
