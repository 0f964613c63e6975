/*
 * Restores a SQL Server database from a .bak file, chosen on disk or downloaded from the cloud,
 * and then asks the user to log in again. On load the form lists the server's non-system databases
 * and preselects the one named in Settings.Default.DB. The OK handler runs its checks, saves the
 * chosen name into Settings.Default.DB, and calls configBackUP, which fills the file-name fields
 * the restore script needs. The script is kept in strQuery3 and run by restore() on a
 * BackgroundWorker that Recovery() starts. Results reach the user through reused message forms,
 * and bw_RunWorkerCompleted reopens the login form.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;
using ALTENIX.Properties;
using ALTENIX.BL;
using System.IO;
using System.Security.AccessControl;
using System.Security.Principal;
using ALTENIX.PL.ALTENIXCloudFolder;

namespace ALTENIX.PL
{
    public partial class frmRecovery : Form
    {
        #region Decleration
        /// <summary>
        /// Logical names of the current database's first and second files, read by configBackUP
        /// from sys.database_files.
        /// </summary>
        string dbName;
        string dbName1;

        protected SqlConnection _conn;
        /// <summary>
        /// Logical names of the first two files listed inside the backup; they become the MOVE
        /// sources of the restore script.
        /// </summary>
        string backMdf;
        string backLog;

        /// <summary>
        /// Physical paths of the current data and log files; they become the MOVE targets, so the
        /// restored files replace the existing ones in place.
        /// </summary>
        string dbNamemdf;
        string dbNameLog;
        public BackgroundWorker worker = null;
        /// <summary>
        /// Shared command object, replaced before each query; strQuery3 holds the restore script
        /// from the moment btnOk_Click_1 builds it until restore() runs it.
        /// </summary>
        SqlCommand cmd;
        string strQuery1;
        string strQuery2;
        string strQuery3;
        string strQuery4;
        string strQuery5;
        string strQuery6;
        string strQuery7;
        frmMain main = new frmMain();
        frmOK ok = new frmOK();
        frmTowBtn btn = new frmTowBtn();
        frmLogin frm = new frmLogin();

        Gen gen = new Gen();
        /// <summary>
        /// Both connection strings are built when the form is constructed. configBackUP rebuilds
        /// con1 so it follows a later change to Settings.Default.DB.
        /// </summary>
        SqlConnection con1 = new SqlConnection("Server=" + Properties.Settings.Default.server + ";Database= " + Properties.Settings.Default.DB + ";User Id=" + Properties.Settings.Default.DbUser + ";Password=" + Properties.Settings.Default.DbPassword + ";");
        /// <summary>
        /// Connection to master, used for the backup file list, the file renames, the path lookups
        /// and the restore itself. Each use opens and closes it around a single command.
        /// </summary>
        SqlConnection con = new SqlConnection("Server=" + Properties.Settings.Default.server + ";Database= master;User Id=" + Properties.Settings.Default.DbUser + ";Password=" + Properties.Settings.Default.DbPassword + ";");

        OpenFileDialog ofd = new OpenFileDialog();
        #endregion
        #region Methods
        public frmRecovery()
        {
            InitializeComponent();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            ofd.Filter = " النسخ الاحتياطي|*.bak";
            if (ofd.ShowDialog() == DialogResult.OK)
            {
             
                txtFolder.Text = ofd.FileName;
            }
        }

        /// <summary>
        /// Quotes an identifier in brackets and doubles any closing bracket, so "a]b" becomes
        /// "[a]]b]". Null is treated as an empty name.
        /// </summary>
        private static string SqlName(string name)
        {
            return "[" + (name ?? string.Empty).Replace("]", "]]") + "]";
        }

        /// <summary>
        /// Builds a Unicode string literal and doubles single quotes, so "O'Neil" becomes
        /// N'O''Neil'. Null gives N''.
        /// </summary>
        private static string SqlText(string text)
        {
            return "N'" + (text ?? string.Empty).Replace("'", "''") + "'";
        }

        /// <summary>
        /// Must run after Settings.Default.DB holds the target database, because every query here
        /// and the name checks depend on it. Any exception outside the two rename blocks reaches
        /// the caller's catch before the worker starts.
        /// </summary>
        private void configBackUP()
        {
            strQuery1 = "RESTORE FILELISTONLY FROM DISK=@path";

            cmd = new SqlCommand(strQuery1, con);
            cmd.Parameters.AddWithValue("@path", txtFolder.Text);
            con.Open();
            DataTable dt = new DataTable();

            dt.Load(cmd.ExecuteReader());
            con.Close();
            // Column 0 of RESTORE FILELISTONLY is the logical name. The code takes row 0 as the
            // data file and row 1 as the log file, so a backup with fewer than two files throws
            // here.
            backMdf = dt.Rows[0][0].ToString();
            backLog = dt.Rows[1][0].ToString();

            strQuery4 = "select Name from sys.database_files";
            con1 = new SqlConnection("Server=" + Properties.Settings.Default.server + ";Database= " + Properties.Settings.Default.DB + ";User Id=" + Properties.Settings.Default.DbUser + ";Password=" + Properties.Settings.Default.DbPassword + ";");
            cmd = new SqlCommand(strQuery4, con1);
            con1.Open();
            DataTable dt1 = new DataTable();
            dt1.Load(cmd.ExecuteReader());
            con1.Close();
            // These names come from the database that is about to be overwritten, not from the
            // backup.
            dbName = dt1.Rows[0][0].ToString();
            dbName1 = dt1.Rows[1][0].ToString();
            try
            {
                // Renames the logical files to the database name and to the name plus "_log", so a
                // database "Shop" ends up with "Shop" and "Shop_log". The lookups below search
                // sys.master_files by exactly these names.
                strQuery5 = "ALTER DATABASE   " + SqlName(Settings.Default.DB) + "  MODIFY FILE (NAME=" + SqlText(dbName) + ", NEWNAME=" + SqlText(Settings.Default.DB) + ")";
                cmd = new SqlCommand(strQuery5, con);
                con.Open();
                cmd.ExecuteNonQuery();
                con.Close();
            }
            catch
            {
                con.Close();
            }
            try
            {
                strQuery6 = "ALTER DATABASE   " + SqlName(Settings.Default.DB) + "  MODIFY FILE (NAME=" + SqlText(dbName1) + ", NEWNAME=" + SqlText(Settings.Default.DB + "_log") + ")";
                cmd = new SqlCommand(strQuery6, con);
                con.Open();
                cmd.ExecuteNonQuery();
                con.Close();
            }
            catch
            {
                con.Close();
            }

            // sys.master_files covers every database, so the lookup is limited to the files of
            // this database.
            strQuery2 = "SELECT  physical_name AS current_file_location FROM sys.master_files where name =@name and database_id = DB_ID(@db)";

            cmd = new SqlCommand(strQuery2, con);
            cmd.Parameters.AddWithValue("@name", Settings.Default.DB);
            cmd.Parameters.AddWithValue("@db", Settings.Default.DB);
            con.Open();
            DataTable dt2 = new DataTable();

            dt2.Load(cmd.ExecuteReader());
            con.Close();
            dbNamemdf = dt2.Rows[0][0].ToString();
            strQuery7 = "SELECT  physical_name AS current_file_location FROM sys.master_files where name =@name and database_id = DB_ID(@db)";
            cmd = new SqlCommand(strQuery7, con);
            cmd.Parameters.AddWithValue("@name", Settings.Default.DB + "_log");
            cmd.Parameters.AddWithValue("@db", Settings.Default.DB);
            con.Open();
            DataTable dt3 = new DataTable();

            dt3.Load(cmd.ExecuteReader());
            con.Close();
            dbNameLog = dt3.Rows[0][0].ToString();
        }

        private void restore()
        {
            // CommandTimeout 0 lets the restore run without a time limit.
            cmd = new SqlCommand(strQuery3, con);
            cmd.CommandTimeout = 0;
            con.Open();
            cmd.ExecuteNonQuery();
            con.Close();

        }
        /// <summary>
        /// Adds an Allow rule that gives Everyone read access on the given path, inherited by child
        /// objects and containers. It returns true whenever no exception is thrown.
        /// </summary>
        private bool GrantAccess(string fullPath)
        {
            DirectoryInfo dInfo = new DirectoryInfo(fullPath);
            DirectorySecurity dSecurity = dInfo.GetAccessControl();
            dSecurity.AddAccessRule(new FileSystemAccessRule(new SecurityIdentifier(WellKnownSidType.WorldSid, null), FileSystemRights.Read, InheritanceFlags.ObjectInherit | InheritanceFlags.ContainerInherit,
                                                             PropagationFlags.NoPropagateInherit, AccessControlType.Allow));
            dInfo.SetAccessControl(dSecurity);

            return true;
        }

        /// <summary>
        /// Runs on the worker thread. Every change to a control is marshaled to the main form with
        /// Invoke, so the success dialog also opens on the UI thread. If restore() throws, none of
        /// these steps run and the error reaches bw_RunWorkerCompleted in e.Error.
        /// </summary>
        public void worker_DoWork(object sender, DoWorkEventArgs e)
        {
            restore();

            frmMain.get_main.Load1.Invoke(new MethodInvoker(() => { frmMain.get_main.Load1.Visible = false; }));

            frmMain.get_main.Invoke(new MethodInvoker(() =>
            {
                frmMain.frm.Cursor = Cursors.Arrow;
            }));
            frmMain.get_main.Invoke(new MethodInvoker(() =>
            {
                ok.lblText.Text = "تمت عملية الاستعادة بنجاح";
                ok.lblText.BackColor = SystemColors.ButtonFace;
                ok.lblText.ForeColor = Color.Black;
                ok.ShowDialog();
            }));
        }

        /// <summary>
        /// Shows the main form's loading panel with the file path, closes this form, and only then
        /// starts the worker. The worker keeps its own references to the form's fields and to
        /// strQuery3.
        /// </summary>
        public void Recovery()
        {
            frmMain.frm.Cursor = Cursors.WaitCursor;

            frmMain.get_main.LblFile.Text = txtFolder.Text;
            frmMain.get_main.lblSubject.Text = "استعادة النسخ الاحتياطي";
            frmMain.get_main.lblAction.Text = "يتم الآن استرجاع النسخ الاحتياطي من الملف :";
            frmMain.get_main.Load1.BringToFront();
            frmMain.get_main.Load1.Visible = true;
            this.Close();
            worker = new BackgroundWorker();
            worker.DoWork += new DoWorkEventHandler(worker_DoWork);
            worker.RunWorkerAsync();
        }
        #endregion

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// GetSchema("Databases") gives one row per database in a database_name column. The four
        /// system databases are skipped. Any connection or schema error leaves the list empty
        /// without a message.
        /// </summary>
        private void ShowDb()
        {
            databases.Items.Clear();
            try
            {
                SqlConnection con = new SqlConnection("Server=" + Properties.Settings.Default.server + ";Database= master;User Id=" + Properties.Settings.Default.DbUser + ";Password=" + Properties.Settings.Default.DbPassword + ";");
                con.Open();
                DataTable table = con.GetSchema("Databases");
                con.Close();

                foreach (DataRow row in table.Rows)
                {
                    string x = row["database_name"].ToString();
                    if (x != "master" && x != "tempdb" && x != "model" && x != "msdb")
                        databases.Items.Add(x);
                }
                
            }
            catch { }
        }

        private void frmRecovery_Load(object sender, EventArgs e)
        {
            this.BringToFront();
            this.Focus();
            this.KeyPreview = true;
            ShowDb();
            // Selects the entry whose name matches the saved database exactly. If there is no
            // match, nothing is selected, and OK then stops at the "no database" message.
            for (int i = 0; i < databases.Items.Count; i++)
            {
                if (databases.Items[i].ToString().Equals(ALTENIX.Properties.Settings.Default.DB))
                    databases.SetSelected(i, true);

            }
        }

    
        /// <summary>
        /// The checks run in a fixed order: the server-machine check, a selected database, no other
        /// connections, a path, an existing file, and a backup whose header names the selected
        /// database or an overwrite the user confirms. Only after all of them pass are the settings
        /// changed and the restore started.
        /// </summary>
        private void btnOk_Click_1(object sender, EventArgs e)
        {
            if (gen.check_remote().Rows.Count == 0)
            {
                ok.lblText.Text = "هذا الاجراء خاص بجهاز السيرفر";
                ok.lblText.ForeColor = Color.Red;
                ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                ok.ShowDialog();

            }
            else if (databases.SelectedItem == null)
            {
                ok.lblText.Text = "قاعدة البيانات غير محددة";
                ok.ShowDialog();
                return;
            }
            else if (gen.get_current_user(databases.SelectedItem.ToString()).Rows.Count > 1)
            {
                frmOK.get_Ok.lblText.Text = "هناك مستخدمين آخرين متصلين بقاعدة البيانات ولا يمكن اتمام هذا الإجراء";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                return;
            }
            else
            {
                if (txtFolder.Text == string.Empty)
                {
                    ok.lblText.Text = "مسار الملف غير محدد";
                    ok.ShowDialog();
                    txtFolder.Focus();
                    return;
                }
                if (!File.Exists(txtFolder.Text))
                {
                    ok.lblText.Text = "الملف المحدد غير صالح";
                    ok.ShowDialog();
                    txtFolder.Focus();
                    return;
                }

                // The access change only helps the server read the file, so its failure (Mono has
                // no file access rules) does not skip the check of the backup's database. A backup
                // whose header can't be read (no row, or an error) stops the restore.
                try
                {
                    try { GrantAccess(txtFolder.Text); }
                    catch { }
                    // The header is read a second time for the comparison. Row 0, column 0 must
                    // equal the selected database name exactly.
                    if (gen.Get_DB_name_from_Backup(txtFolder.Text).Rows.Count > 0)
                    {
                        if (gen.Get_DB_name_from_Backup(txtFolder.Text).Rows[0][0].ToString() != databases.SelectedItem.ToString())
                        {
                            ok.lblText.Text = "ملف النسخ الاحتياطي غير تابع لقاعدة البيانات المحددة";
                            ok.lblText.ForeColor = Color.Red;
                            ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                            ok.ShowDialog();
                            btn.lblText.Text = "الكتابة فوق قاعدة البيانات المحددة؟";
                            btn.lblText.BackColor = SystemColors.ButtonFace;
                            btn.lblText.ForeColor = Color.Black;
                            btn.ShowDialog();
                            // After the mismatch warning, the restore goes ahead only when the
                            // two-button form reports select == 1.
                            if (btn.select != 1)
                            {

                                return;
                            }
                        }

                    }
                    else
                    {
                        ok.lblText.Text = "الملف المحدد غير صالح";
                        ok.ShowDialog();
                        txtFolder.Focus();
                        return;
                    }
                }
                catch
                {
                    ok.lblText.Text = "الملف المحدد غير صالح";
                    ok.ShowDialog();
                    txtFolder.Focus();
                    return;
                }
                try
                {
                    // Any exception from the main form's menu handler is ignored, and the restore
                    // continues.
                    frmMain.get_main.toolStripMenuItem2_Click(this, null);
                }
                catch { }
                // The selected database is saved before configBackUP runs, so its queries and the
                // script below target that database.
                Settings.Default.DB = databases.SelectedItem.ToString();
                Settings.Default.Save();
                try
                {

                    configBackUP();

                    // Builds one batch for the database: set SINGLE_USER with ROLLBACK IMMEDIATE,
                    // run RESTORE ... FROM DISK with MOVE of the backup's logical files onto the
                    // current physical paths and REPLACE, then set MULTI_USER again. For "Shop" it
                    // begins "ALTER DATABASE [Shop] SET SINGLE_USER WITH ROLLBACK IMMEDIATE
                    // RESTORE DATABASE [Shop] FROM DISK = N'...'".
                    strQuery3 = "ALTER DATABASE  " + SqlName(ALTENIX.Properties.Settings.Default.DB) + "  SET SINGLE_USER"
                                     + " WITH ROLLBACK IMMEDIATE RESTORE DATABASE  " + SqlName(ALTENIX.Properties.Settings.Default.DB) + "  FROM DISK = " + SqlText(txtFolder.Text)
                                                      + "  WITH MOVE " + SqlText(backMdf) + "  TO " + SqlText(dbNamemdf) + "," +
                                                                          " MOVE " + SqlText(backLog) + "  TO " + SqlText(dbNameLog) + "," +
                                                      " replace" +
                                                       " ALTER DATABASE  " + SqlName(ALTENIX.Properties.Settings.Default.DB) + "  SET MULTI_USER";
                    Recovery();
                    // The completion handler is attached to the worker that Recovery() has just
                    // created and started.
                    worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bw_RunWorkerCompleted);
                }
                catch
                {
                    ok.lblText.Text = "تعذر استعادة النسخ الاحتياطي قي الوقت الحالي يرجى المحوالة مرة أخرى بعد اعادة تشغيل البرنامج";
                    ok.ShowDialog();
                }

                this.Close();

            }
        }
        /// <summary>
        /// Raised through the BackgroundWorker once DoWork ends. On error it hides the loading
        /// panel and resets the cursor, because DoWork stopped before doing so. In every case a new
        /// login form follows, and the main form reloads only when the login succeeds.
        /// </summary>
        private void bw_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                frmMain.get_main.Load1.Visible = false;
                frmMain.frm.Cursor = Cursors.Arrow;
                ok.lblText.Text = "تعذر استعادة النسخ الاحتياطي قي الوقت الحالي يرجى المحوالة مرة أخرى بعد اعادة تشغيل البرنامج";
                ok.lblText.ForeColor = Color.Red;
                ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                ok.ShowDialog();
            }
            frm = new frmLogin();
            frm.ShowDialog();
            if (frm.Logged)
                frmMain.get_main.Call_LoginDB();
        }

        private void btnCancel_Click_1(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnOk_MouseEnter_1(object sender, EventArgs e)
        {
            this.btnOk.BackgroundImage = Resources.yes4;

        }

        private void btnOk_MouseLeave_1(object sender, EventArgs e)
        {
            this.btnOk.BackgroundImage = Resources.yes3;

        }

        private void btnCancel_MouseEnter_1(object sender, EventArgs e)
        {
            this.btnCancel.BackgroundImage = Resources.yes4;

        }

        private void btnCancel_MouseLeave_1(object sender, EventArgs e)
        {
            this.btnCancel.BackgroundImage = Resources.yes3;
        }

        /// <summary>
        /// Repeats the first three checks of the OK handler before downloading. The download is
        /// done by CloudCls with FileType "1".
        /// </summary>
        private void btnRestorFromCloud_Click(object sender, EventArgs e)
        {
            if (gen.check_remote().Rows.Count == 0)
            {
                ok.lblText.Text = "هذا الاجراء خاص بجهاز السيرفر";
                ok.lblText.ForeColor = Color.Red;
                ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                ok.ShowDialog();
                return;

            }
            else if (databases.SelectedItem == null)
            {
                ok.lblText.Text = "قاعدة البيانات غير محددة";
                ok.ShowDialog();
                return;
            }
            else if (gen.get_current_user(databases.SelectedItem.ToString()).Rows.Count > 1)
            {
                frmOK.get_Ok.lblText.Text = "هناك مستخدمين آخرين متصلين بقاعدة البيانات ولا يمكن اتمام هذا الإجراء";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                return;
            }
            else
            {
                CloudCls cc = new CloudCls();
                cc.FileType = "1";
                cc.call_load_BackupFile();
                if (cc.IsDownLod)
                {
                    // The downloaded file is expected as CloudBackuptemp.bak in the application's
                    // base directory. PerformClick then runs the OK handler, so that file goes
                    // through every file and header check before it is restored.
                    txtFolder.Text = AppDomain.CurrentDomain.BaseDirectory + @"\CloudBackuptemp.bak";
                    this.btnOk.PerformClick();
                }
            }
        }


        
    }
}
