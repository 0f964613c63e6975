/*
 * Runs a four-page wizard that creates a new accounting database on the configured SQL Server and
 * fills it from a chosen backup. Next checks the second page's company name, file name and folder,
 * and refuses names that already exist on the server. On the third page it checks that the chosen
 * backup exists under the Trees folder, then starts a background worker while a modal loading
 * dialog blocks the UI. The worker creates the database, reads the logical and physical file
 * names, and restores the backup over the new database. It then returns to the UI thread to show
 * the last page and save company settings. The page index top, the error flag, and the shared
 * connection and query fields link these steps.
 */
#region

using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Security.AccessControl;
using System.Security.Principal;
using System.Windows.Forms;
using ALTENIX.BL;
using ALTENIX.Properties;

#endregion

namespace ALTENIX.PL.NewFile
{
    /// <summary>
    /// Hosts the wizard pages in pnlContent one at a time. The same page instances in frm are
    /// reused, so what was typed on a page is still there when that page is shown again.
    /// </summary>
    public class frmParent : Form
    {
        /// <summary>
        /// Number of wizard pages, taken from frm in the constructor. The wizard is finished once
        /// top reaches this value.
        /// </summary>
        private int count;
        /// <summary>
        /// Logical names of the new database's data and log files, read from sys.database_files in
        /// configBackUP. Row order decides which name is which.
        /// </summary>
        private string dbName;
        private string dbName1;
        /// <summary>
        /// Logical file names stored inside the chosen backup, read with RESTORE FILELISTONLY. They
        /// are the MOVE sources of the restore batch.
        /// </summary>
        private string backMdf;
        private string backLog;
        /// <summary>
        /// Physical paths of the new database's data and log files, looked up in sys.master_files.
        /// The restore moves the backup's files onto these paths.
        /// </summary>
        private string dbNamemdf;
        private string dbNameLog;

        #region declare

        private readonly crnSetup crn = new crnSetup();
        private readonly frmTowBtn btn = new frmTowBtn();
        private readonly frmLogin login = new frmLogin();
        /// <summary>
        /// Wizard pages in display order. top indexes into this array, and its length sets count.
        /// </summary>
        private Form[] frm = { new frm1(), new frm2(), new frm3(), new frm4() }; 
        private readonly frmOK ok = new frmOK();

        private readonly Gen co = new Gen();
        /// <summary>
        /// Index of the page currently shown, normally 0 to count - 1. Next moves it forward;
        /// failure paths step it back by one.
        /// </summary>
        private int top; 
        private readonly frmLodingNewFile loading = new frmLodingNewFile();
        private readonly Gen gen = new Gen();
        /// <summary>
        /// Set to 1 when database creation fails, so the worker stops early. It is reset to 0 on
        /// every Next click.
        /// </summary>
        private int error;

        #endregion

        private System.ComponentModel.BackgroundWorker worker = null;
        private System.ComponentModel.BackgroundWorker worker2 = null;
        /// <summary>
        /// Connection to master shared by configBackUP and restore. Each use opens and closes it
        /// around a single command.
        /// </summary>
        private SqlConnection con = new SqlConnection("Server=" + Settings.Default.server + ";Database= master;User Id=" + Settings.Default.DbUser + ";Password=" + Settings.Default.DbPassword + ";");
        private SqlCommand cmd;
        /// <summary>
        /// strQuery3 holds the restore batch. worker_DoWork1 builds it on the UI thread and
        /// restore() runs it on the worker thread. The other fields keep the last query text of
        /// each kind.
        /// </summary>
        private string strQuery1;
        private string strQuery2;
        private string strQuery3;
        private string strQuery4;
        private string strQuery5;
        private string strQuery6;
        private string strQuery7;

        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnNext;
        private System.Windows.Forms.Button btnBack;
        private System.Windows.Forms.Panel pnlContent;
        private System.Windows.Forms.Label lblStep;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.ComponentModel.IContainer components = null;

        public frmParent()
        {
           
            // count is read from frm before any navigation happens; with four pages it is 4.
            count = frm.Count();
            InitializeComponent();
        }

        #region Method
        /// <summary>
        /// Embeds frm[top] as a child filling pnlContent, and clearing the panel first leaves only
        /// one page inside it. TopLevel must be false before a Form can be added to another
        /// control's collection.
        /// </summary>
        private void LoadNewForm()
        { frm[top].TopLevel = false;
        frm[top].AutoScroll = true;
        frm[top].Dock = DockStyle.Fill;
        pnlContent.Controls.Clear();
        pnlContent.Controls.Add(frm[top]);
        frm[top].Show();
        }
        /// <summary>
        /// Steps to the previous page and re-enables both buttons. It then disables Back on the
        /// first page and updates the step caption.
        /// </summary>
        private void Back()
        {
            top--;
            if (top <= -1) return;
            btnBack.Enabled = true;
            btnNext.Enabled = true;
            LoadNewForm(); 
            if (top - 1 <= -1) btnBack.Enabled = false;
            if (top >= count) btnNext.Enabled = false;

            if (top == 0) lblStep.Text = "الخطوة 1";
            if (top == 1) lblStep.Text = "الخطوة 2";
            if (top == 2) lblStep.Text = "الخطوة 3";
            if (top == 3) lblStep.Text = "الخطوة 4";
        }
        /// <summary>
        /// Validates the current page and advances the wizard. The four text checks apply only
        /// while the second page (top 1) is shown. Every call also compares the typed file name
        /// with the server's databases before top is incremented, and each later branch acts on the
        /// new value of top.
        /// </summary>
        private void Next()
        {
            if (frm2.get_wizard.txtCoName.Text == string.Empty && top == 1)
            {
                ok.lblText.Text = "اسم الشركة غير محدد";
                ok.lblText.ForeColor = System.Drawing.Color.Red;
                ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                ok.ShowDialog();
                frm2.get_wizard.txtCoName.Focus();
                return;
            }
            if (frm2.get_wizard.txtFileName.Text == string.Empty && top == 1)
            {
                ok.lblText.Text = "اسم الملف غير محدد";
                ok.lblText.ForeColor = System.Drawing.Color.Red;
                ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                ok.ShowDialog();
                frm2.get_wizard.txtFileName.Focus();
                return;
            }

            if (frm2.get_wizard.txtDir.Text == string.Empty && top == 1)
            {
                ok.lblText.Text = "مسار الملف غير محدد";
                ok.lblText.ForeColor = System.Drawing.Color.Red;
                ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                ok.ShowDialog();
                return;
            }

            // A space in the file name is rejected because the name becomes the database name and
            // part of the file and folder paths.
            if (frm2.get_wizard.txtFileName.Text.Contains(" ") && top == 1)
            {
                ok.lblText.Text = "اسم الملف غير صالح حيث يجب ان يكون الاسم لا يحتوي على مسافات";
                ok.lblText.ForeColor = System.Drawing.Color.Red;
                ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                ok.ShowDialog();
                return;
            }
            else
            {
                // Local connection to master used only to list databases. GetSchema("Databases")
                // returns one row per database, with a database_name column.
                SqlConnection con = new SqlConnection("Server=" + Settings.Default.server + ";Database= master;User Id=" + Settings.Default.DbUser + ";Password=" + Settings.Default.DbPassword + ";");
                con.Open();
                DataTable dt = con.GetSchema("Databases");
                con.Close();
                foreach (DataRow row in dt.Rows)
                {
                    string strDatabaseName = row["database_name"].ToString();
                    // Skipped once btnNext shows the caption set after the restore. By then the
                    // wizard's own database exists under this name and would otherwise block the
                    // final click.
                    if (frm2.get_wizard.txtFileName.Text == strDatabaseName && btnNext.Text != "بدء")
                    {
                        ok.lblText.Text = "اسم الملف موجود بالفعل على السيرفر";
                        ok.lblText.ForeColor = System.Drawing.Color.Red;
                        ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                        ok.ShowDialog();
                        return;
                    }
                }
                // From here on, top points at the page being entered. Validation failures below
                // undo the increment with top-- so the user stays on the same page.
                top++;
                if (top == 2)
                {
                    // Stores the chosen name as the application's database before the tree page is
                    // shown.
                    Settings.Default.DB = frm2.get_wizard.txtFileName.Text;
                    Settings.Default.Save();
                    LoadNewForm();
                }
                if (top == 3)
                {

                    // Each list index maps to one backup file under Trees in the current
                    // directory, from index 0 for GeneralTrading.bak to index 8 for Empty.bak.
                    // worker_DoWork1 uses the same index to pick the backup, so both mappings must
                    // stay in the same order.
                    if (!File.Exists(Path.Combine(Directory.GetCurrentDirectory(), "Trees\\GeneralTrading.bak")) && frm3.get_wizard.listTree.SelectedIndex == 0)
                    {
                        ok.lblText.Text = "دليل الحسابات المحدد غير متوفر في مجلد البرنامج";
                        ok.lblText.ForeColor = System.Drawing.Color.Red;
                        ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                        ok.ShowDialog();
                        top--;
                        return;
                    }
                    if (!File.Exists(Path.Combine(Directory.GetCurrentDirectory(), "Trees\\Construction.bak")) && frm3.get_wizard.listTree.SelectedIndex == 1)
                    {
                        ok.lblText.Text = "دليل الحسابات المحدد غير متوفر في مجلد البرنامج";
                        ok.lblText.ForeColor = System.Drawing.Color.Red;
                        ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                        ok.ShowDialog();
                        top--;
                        return;
                    }
                    if (!File.Exists(Path.Combine(Directory.GetCurrentDirectory(), "Trees\\Consulting.bak")) && frm3.get_wizard.listTree.SelectedIndex == 2)
                    {
                        ok.lblText.Text = "دليل الحسابات المحدد غير متوفر في مجلد البرنامج";
                        ok.lblText.ForeColor = System.Drawing.Color.Red;
                        ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                        ok.ShowDialog();
                        top--;
                        return;
                    }
                    if (!File.Exists(Path.Combine(Directory.GetCurrentDirectory(), "Trees\\UsedGoods.bak")) && frm3.get_wizard.listTree.SelectedIndex == 3)
                    {
                        ok.lblText.Text = "دليل الحسابات المحدد غير متوفر في مجلد البرنامج";
                        ok.lblText.ForeColor = System.Drawing.Color.Red;
                        ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                        ok.ShowDialog();
                        top--;
                        return;
                    }
                    if (!File.Exists(Path.Combine(Directory.GetCurrentDirectory(), "Trees\\School.bak")) && frm3.get_wizard.listTree.SelectedIndex == 4)
                    {
                        ok.lblText.Text = "دليل الحسابات المحدد غير متوفر في مجلد البرنامج";
                        ok.lblText.ForeColor = System.Drawing.Color.Red;
                        ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                        ok.ShowDialog();
                        top--;
                        return;
                    }
                    if (!File.Exists(Path.Combine(Directory.GetCurrentDirectory(), "Trees\\ConstructionRealEstates.bak")) && frm3.get_wizard.listTree.SelectedIndex == 5)
                    {
                        ok.lblText.Text = "دليل الحسابات المحدد غير متوفر في مجلد البرنامج";
                        ok.lblText.ForeColor = System.Drawing.Color.Red;
                        ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                        ok.ShowDialog();
                        top--;
                        return;
                    }
                    if (!File.Exists(Path.Combine(Directory.GetCurrentDirectory(), "Trees\\TradingRealEstates.bak")) && frm3.get_wizard.listTree.SelectedIndex == 6)
                    {
                        ok.lblText.Text = "دليل الحسابات المحدد غير متوفر في مجلد البرنامج";
                        ok.lblText.ForeColor = System.Drawing.Color.Red;
                        ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                        ok.ShowDialog();
                        top--;
                        return;
                    }
                    if (!File.Exists(Path.Combine(Directory.GetCurrentDirectory(), "Trees\\Prodection-Cont.bak")) && frm3.get_wizard.listTree.SelectedIndex == 7)
                    {
                        ok.lblText.Text = "دليل الحسابات المحدد غير متوفر في مجلد البرنامج";
                        ok.lblText.ForeColor = System.Drawing.Color.Red;
                        ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                        ok.ShowDialog();
                        top--;
                        return;
                    }
                    if (!File.Exists(Path.Combine(Directory.GetCurrentDirectory(), "Trees\\Empty.bak")) && frm3.get_wizard.listTree.SelectedIndex == 8)
                    {
                        ok.lblText.Text = "دليل الحسابات المحدد غير متوفر في مجلد البرنامج";
                        ok.lblText.ForeColor = System.Drawing.Color.Red;
                        ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                        ok.ShowDialog();
                        top--;
                        return;
                    }
                    // The sharing folder name is the file name with SharingFolder appended, not a
                    // subfolder: folder D:\Data and file name Shop give D:\Data\ShopSharingFolder.
                    var exists =
                      System.IO.Directory.Exists(frm2.get_wizard.txtDir.Text + "\\" + frm2.get_wizard.txtFileName.Text + "SharingFolder");

                    if (!exists)
                        System.IO.Directory.CreateDirectory(frm2.get_wizard.txtDir.Text + "\\" + frm2.get_wizard.txtFileName.Text + "SharingFolder");
                    // Recovery blocks here until the loading dialog closes. When creation fails,
                    // top has already been set back to 2 and the tree page reloaded before control
                    // returns.
                    Recovery();
                }


                // Only reached on the click after a successful restore, when top goes from 3 to 4.
                // The wizard then either shows the login for the new database or sets the POS flag
                // on frmMain, and closes.
                if (top >= count)
                {
                    if (frmMain.get_main.IsfromPOS==false)
                    {
                        login.ShowDialog();
                        if (login.Logged)
                        {
                            frmMain.get_main.modify_name();
                            frmMain.get_main.Call_LoginDB();
                        }
                    }
                    else
                        frmMain.get_main.IsDatabasefromPOS = true;
                    Close();
                }
                else
                {
                    btnBack.Enabled = true;
                    btnNext.Enabled = true;

                    // Page 1 is loaded here, page 2 in the branch above, and page 3 by the worker
                    // after the restore.
                    if (top == 1)
                    {
                        LoadNewForm();
                        frm2.get_wizard.txtCoName.Focus();
                    }
                    // On the last page the database already exists, so Back is disabled.
                    if (top + 1 == count)
                    {
                        btnBack.Enabled = false;
                    }
                }
                if (top <= 0) btnBack.Enabled = false;

                // The step caption shows top + 1, from 1 to 4.
                if (top == 0) lblStep.Text = "الخطوة 1";
                if (top == 1) lblStep.Text = "الخطوة 2";
                if (top == 2) lblStep.Text = "الخطوة 3";
                if (top == 3) lblStep.Text = "الخطوة 4";
              

            }
        }

        /// <summary>
        /// Wraps a SQL Server identifier in brackets and doubles any closing bracket so it stays
        /// inside: a]b becomes [a]]b]. Null becomes the empty name [].
        /// </summary>
        private static string QuoteName(string name)
        {
            return "[" + (name ?? string.Empty).Replace("]", "]]") + "]";
        }

        /// <summary>
        /// Escapes a value for use inside a T-SQL string literal by doubling single quotes; the
        /// caller adds the surrounding quotes. it's becomes it''s.
        /// </summary>
        private static string QuoteLiteral(string value)
        {
            return (value ?? string.Empty).Replace("'", "''");
        }
        #endregion

        #region Events
        private void frmParent_Load(object sender, EventArgs e)
        {
            this.BringToFront();
            this.Focus();
            // KeyPreview lets frmParent_KeyDown see Escape even when a control on the embedded
            // page has focus.
            KeyPreview = true;
            LoadNewForm();
        }      
        private void btnNext_Click(object sender, EventArgs e)
        {
            // Clears the failure flag from an earlier attempt so the worker does not stop straight
            // away.
            error = 0;
            Next();
        }
        private void btnBack_Click(object sender, EventArgs e)
        {
            Back();
        }
        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
        #endregion

        private void btnNext_MouseEnter(object sender, EventArgs e)
        {
            // All three buttons use the same hover images: yes4 while the pointer is over them and
            // yes3 otherwise, which matches the image set in InitializeComponent.
            btnNext.BackgroundImage = Resources.yes4;
        }

        private void btnNext_MouseLeave(object sender, EventArgs e)
        {
            btnNext.BackgroundImage = Resources.yes3;
        }

        private void btnBack_MouseEnter(object sender, EventArgs e)
        {
            btnBack.BackgroundImage = Resources.yes4;
        }

        private void btnBack_MouseLeave(object sender, EventArgs e)
        {
            btnBack.BackgroundImage = Resources.yes3;
        }

        private void btnCancel_MouseEnter(object sender, EventArgs e)
        {
            btnCancel.BackgroundImage = Resources.yes4;
        }

        private void btnCancel_MouseLeave(object sender, EventArgs e)
        {
            btnCancel.BackgroundImage = Resources.yes3;
        }

        /// <summary>
        /// Runs on the worker thread, so every change to the loading dialog goes through Invoke.
        /// The file layout comes from the second page: folder D:\Data and name Shop give the data
        /// file D:\Data\Shop.MDF with logical name Shop, and the log file D:\Data\Shop_log.LDF with
        /// logical name Shop_log.
        /// </summary>
        private void create_dataBase()
        {
            this.Invoke(new MethodInvoker(delegate
            {
                loading.pictureBox1.Image = ALTENIX.Properties.Resources.load;
            }));


            DatabaseParam theDBParam = new DatabaseParam();
            theDBParam.DatabaseName = frm2.get_wizard.txtFileName.Text;
            theDBParam.DataFileName = frm2.get_wizard.txtFileName.Text;
            theDBParam.DataFileSize = "2";
            theDBParam.DataPathName = frm2.get_wizard.txtDir.Text + "\\" + frm2.get_wizard.txtFileName.Text + ".MDF";
            theDBParam.DataFileGrowth = "1";
            theDBParam.LogFileName = frm2.get_wizard.txtFileName.Text + "_log";
            theDBParam.LogFileSize = "1";
            theDBParam.LogPathName = frm2.get_wizard.txtDir.Text + "\\" + frm2.get_wizard.txtFileName.Text + "_log.LDF";
            theDBParam.LogFileGrowth = "1";
            CreateDatabase(theDBParam);
            // CreateDatabase sets error through a synchronous Invoke, so the flag is already 1
            // here if creation failed.
            if (error == 1) return;
            GrantAccess(theDBParam.DataPathName.ToString());
            GrantAccess(theDBParam.LogPathName.ToString());
            this.Invoke(new MethodInvoker(delegate
            {
                loading.pictureBox1.Image = ALTENIX.Properties.Resources.cheked;
                loading.progressBar1.Value = 1;
            }));


        }
        /// <summary>
        /// Creates the database from master with a fixed initial size of 10MB for both files and
        /// the growth values from DBParam; SQL Server reads a growth without a unit as megabytes.
        /// Names go through QuoteName and paths through QuoteLiteral.
        /// </summary>
        private void CreateDatabase(DatabaseParam DBParam)
        {
            SqlConnection myconnection = new SqlConnection();
            myconnection.ConnectionString = "SERVER = " + Settings.Default.server + "; DATABASE = master; User ID = " + Settings.Default.DbUser + "; Pwd =" + Settings.Default.DbPassword;
            String theQuery1 = "";
            theQuery1 = " CREATE DATABASE " + QuoteName(DBParam.DatabaseName) + " ON PRIMARY " +
                 " (NAME = " + QuoteName(DBParam.DataFileName) + ", " +
                 " FILENAME = '" + QuoteLiteral(DBParam.DataPathName) + "', " +
                 " SIZE = 10MB," +
                 "\tFILEGROWTH =" + DBParam.DataFileGrowth + ") " +
                 " LOG ON (NAME =" + QuoteName(DBParam.LogFileName) + ", " +
                 " FILENAME = '" + QuoteLiteral(DBParam.LogPathName) + "', " +
                 " SIZE = 10MB, " +
                 "\tFILEGROWTH =" + DBParam.LogFileGrowth + ") ";

            SqlCommand StCreateDatabase1 = new SqlCommand(theQuery1, myconnection);

            try
            {
                myconnection.Open();
                StCreateDatabase1.ExecuteNonQuery();

            }
            catch (Exception ex)
            {
                // On failure the UI thread closes the loading dialog, which releases the
                // ShowDialog in Recovery. It also steps top back so the tree page is shown again.
                MessageBox.Show(ex.ToString(), "Create Database", MessageBoxButtons.OK, MessageBoxIcon.Information);
                MethodInvoker m = new MethodInvoker(delegate
                {
                    loading.Close();
                    top--; LoadNewForm();
                    error = 1;
                });
                this.Invoke(m);

            }
            finally
            {
                myconnection.Close();
            }
        }
        /// <summary>
        /// Values handed to CreateDatabase. All fields are strings because they are pasted into the
        /// CREATE DATABASE text.
        /// </summary>
        private struct DatabaseParam
        {
            public string DatabaseName;
            public string DataFileName;
            public string DataPathName;
            public string DataFileSize;
            public string DataFileGrowth;
            public string LogFileName;
            public string LogPathName;
            public string LogFileSize;
            public string LogFileGrowth;

        }
        /// <summary>
        /// Gives the current Windows user full control of the given path, with object and container
        /// inheritance flags. Callers ignore the result, which is true whenever no exception is
        /// thrown.
        /// </summary>
        bool GrantAccess(string fullPath)
        {
            // Windows file permissions: elsewhere the files need no grant (and have no such ACLs).
            if (Environment.OSVersion.Platform != PlatformID.Win32NT) return true;
            DirectoryInfo dInfo = new DirectoryInfo(fullPath);
            DirectorySecurity dSecurity = dInfo.GetAccessControl();
            dSecurity.AddAccessRule(new FileSystemAccessRule(WindowsIdentity.GetCurrent().User, FileSystemRights.FullControl, InheritanceFlags.ObjectInherit | InheritanceFlags.ContainerInherit, PropagationFlags.NoPropagateInherit, AccessControlType.Allow));
            dInfo.SetAccessControl(dSecurity);

            return true;
        }

        /// <summary>
        /// Starts database creation on its own worker, without the restore and without showing the
        /// loading dialog.
        /// </summary>
        public void call_createDB()
        {
            worker2 = new System.ComponentModel.BackgroundWorker();
            worker2.DoWork += new System.ComponentModel.DoWorkEventHandler(worker_DoWork);
            worker2.RunWorkerAsync();
        }

        /// <summary>
        /// After creation, grants access again using lowercase extensions and stores the file name
        /// as the current database.
        /// </summary>
        public void worker_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            create_dataBase();
            if (error == 1) return;
            GrantAccess(frm2.get_wizard.txtDir.Text + "\\" + frm2.get_wizard.txtFileName.Text + "_log.ldf");
            GrantAccess(frm2.get_wizard.txtDir.Text + "\\" + frm2.get_wizard.txtFileName.Text + ".mdf");
            Settings.Default.DB = frm2.get_wizard.txtFileName.Text;
            Settings.Default.Save();
        }
        /// <summary>
        /// Runs on the UI thread inside worker_DoWork1. It reads the backup's logical names and
        /// renames the new database's logical files to the file name and the file name plus _log.
        /// It then looks up their physical paths; the restore batch needs all four values.
        /// </summary>
        private void configBackUP(string Tree)
        {
            Settings.Default.DB = frm2.get_wizard.txtFileName.Text;
            Settings.Default.Save();



            // Connects to the new database itself, because sys.database_files lists only the files
            // of the connection's current database.
            SqlConnection dbCon = new SqlConnection("Server=" + Settings.Default.server + ";Database= " + Settings.Default.DB + ";User Id=" + Settings.Default.DbUser + ";Password=" + Settings.Default.DbPassword + ";");

            GrantAccess(System.IO.Path.Combine(System.IO.Directory.GetCurrentDirectory(), "Trees\\" + Tree + ".bak"));

            // RESTORE FILELISTONLY returns one row per file in the backup, with the logical name
            // in column 0. The first row is taken as the data file and the second as the log.
            strQuery1 = "RESTORE FILELISTONLY FROM DISK='" + QuoteLiteral(System.IO.Path.Combine(System.IO.Directory.GetCurrentDirectory(), "Trees\\" + Tree + ".bak")) + "'";
            cmd = new SqlCommand(strQuery1, con);
            con.Open();
            DataTable dt = new DataTable();
            dt.Load(cmd.ExecuteReader());
            con.Close();
            backMdf = dt.Rows[0][0].ToString();
            backLog = dt.Rows[1][0].ToString();

            strQuery4 = "select Name from sys.database_files";

            cmd = new SqlCommand(strQuery4, dbCon);
            dbCon.Open();
            DataTable dt1 = new DataTable();
            dt1.Load(cmd.ExecuteReader());
            dbCon.Close();
            // Same row-order rule for the new database: the first row is the data file, the second
            // the log file.
            dbName = dt1.Rows[0][0].ToString();
            dbName1 = dt1.Rows[1][0].ToString();
            try
            {
                // A failure of either rename is swallowed and only closes the shared connection,
                // so the path lookups below still run.
                strQuery5 = "ALTER DATABASE   " + QuoteName(Settings.Default.DB) + "  MODIFY FILE (NAME=" + QuoteName(dbName) + ", NEWNAME=" + QuoteName(Settings.Default.DB) + ")";
                cmd = new SqlCommand(strQuery5, con);
                con.Open();
                cmd.ExecuteNonQuery();
                con.Close();
            }
            catch { con.Close(); }
            try
            {
                strQuery6 = "ALTER DATABASE   " + QuoteName(Settings.Default.DB) + "  MODIFY FILE (NAME=" + QuoteName(dbName1) + ", NEWNAME=" + QuoteName(Settings.Default.DB + "_log") + ")";
                cmd = new SqlCommand(strQuery6, con);
                con.Open();
                cmd.ExecuteNonQuery();
                con.Close();
            }
            catch { con.Close(); }



            // Parameterised path lookup. For database Shop this finds the file with logical name
            // Shop in database Shop; the next query does the same for Shop_log.
            strQuery2 = "SELECT  physical_name AS current_file_location FROM sys.master_files where name = @name and database_id = DB_ID(@db)";
            cmd = new SqlCommand(strQuery2, con);
            cmd.Parameters.AddWithValue("@name", Settings.Default.DB);
            cmd.Parameters.AddWithValue("@db", Settings.Default.DB);
            con.Open();
            DataTable dt2 = new DataTable();
            dt2.Load(cmd.ExecuteReader());
            con.Close();
            dbNamemdf = dt2.Rows[0][0].ToString();


          
            strQuery7 = "SELECT  physical_name AS current_file_location FROM sys.master_files where name = @name and database_id = DB_ID(@db)";
            cmd = new SqlCommand(strQuery7, con);
            cmd.Parameters.AddWithValue("@name", Settings.Default.DB + "_log");
            cmd.Parameters.AddWithValue("@db", Settings.Default.DB);
            con.Open();
            DataTable dt3 = new DataTable();
            dt3.Load(cmd.ExecuteReader());
            con.Close();
            dbNameLog = dt3.Rows[0][0].ToString();
        }
        #region worker

        /// <summary>
        /// Runs strQuery3 on the worker thread over the shared master connection. It then marks the
        /// second loading step done and moves the progress bar to 2.
        /// </summary>
        private void restore()
        {
            MethodInvoker m = new MethodInvoker(delegate
            {
                loading.pictureBox2.Image = ALTENIX.Properties.Resources.load;
            });
            this.Invoke(m);

            cmd = new SqlCommand(strQuery3, con);
            con.Open();
            cmd.ExecuteNonQuery();
            con.Close();

            this.Invoke(new MethodInvoker(delegate
            {
                loading.pictureBox2.Image = ALTENIX.Properties.Resources.cheked;
                loading.progressBar1.Value = 2;
            }));

        }
        /// <summary>
        /// Worker body started by Recovery. Creates the database and stops if that failed, then
        /// builds the restore batch on the UI thread and runs it here. Finally it returns to the UI
        /// thread to show the last page and save company data.
        /// </summary>
        public void worker_DoWork1(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            create_dataBase();
            if (error == 1) return;
            GrantAccess(frm2.get_wizard.txtDir.Text + "\\" + frm2.get_wizard.txtFileName.Text + "_log.ldf");
            GrantAccess(frm2.get_wizard.txtDir.Text + "\\" + frm2.get_wizard.txtFileName.Text + ".mdf");
            Settings.Default.DB = frm2.get_wizard.txtFileName.Text;
            Settings.Default.Save();

            // configBackUP and the strQuery3 assignment happen inside one synchronous Invoke, so
            // strQuery3 is set before restore() reads it on the worker.
            this.Invoke(new MethodInvoker(delegate
            {
                if (frm3.get_wizard.listTree.SelectedIndex == 0)
                {

                    configBackUP("GeneralTrading");


                    // The batch puts the database in single-user mode, rolling back other
                    // connections, and restores the backup over it with REPLACE. It moves each
                    // logical file onto the new database's paths, then returns the database to
                    // multi-user mode.
                    strQuery3 = "ALTER DATABASE  " + QuoteName(Settings.Default.DB) + "  SET SINGLE_USER WITH ROLLBACK IMMEDIATE " +
                                "RESTORE DATABASE  " + QuoteName(Settings.Default.DB) + "  FROM DISK = '" +
                                QuoteLiteral(System.IO.Path.Combine(System.IO.Directory.GetCurrentDirectory(),
                                                       "Trees\\GeneralTrading.bak")) + "'" +
                                " WITH MOVE '" + QuoteLiteral(backMdf) + "' TO '" + QuoteLiteral(dbNamemdf) + "'" +
                                ",MOVE '" + QuoteLiteral(backLog) + "' TO '" +
                                QuoteLiteral(dbNameLog) + "'" +
                                ",replace " +
                                "ALTER DATABASE  " + QuoteName(Settings.Default.DB) + "  SET MULTI_USER";
                }
                if (frm3.get_wizard.listTree.SelectedIndex == 1)
                {


                    configBackUP("Construction");

                    strQuery3 = "ALTER DATABASE  " + QuoteName(Settings.Default.DB) + "  SET SINGLE_USER WITH ROLLBACK IMMEDIATE " +
                               "RESTORE DATABASE  " + QuoteName(Settings.Default.DB) + "  FROM DISK = '" +
                               QuoteLiteral(System.IO.Path.Combine(System.IO.Directory.GetCurrentDirectory(),
                                                      "Trees\\Construction.bak")) + "'" +
                               " WITH MOVE '" + QuoteLiteral(backMdf) + "' TO '" + QuoteLiteral(dbNamemdf) + "'" +
                               ",MOVE '" + QuoteLiteral(backLog) + "' TO '" +
                               QuoteLiteral(dbNameLog) + "'" +
                               ",replace " +
                               "ALTER DATABASE  " + QuoteName(Settings.Default.DB) + "  SET MULTI_USER";
                }
                if (frm3.get_wizard.listTree.SelectedIndex == 2)
                {
                    configBackUP("Consulting");

                    strQuery3 = "ALTER DATABASE  " + QuoteName(Settings.Default.DB) + "  SET SINGLE_USER WITH ROLLBACK IMMEDIATE " +
                                "RESTORE DATABASE  " + QuoteName(Settings.Default.DB) + "  FROM DISK = '" +
                                QuoteLiteral(System.IO.Path.Combine(System.IO.Directory.GetCurrentDirectory(),
                                                       "Trees\\Consulting.bak")) + "'" +
                                " WITH MOVE '" + QuoteLiteral(backMdf) + "' TO '" + QuoteLiteral(dbNamemdf) + "'" +
                                ",MOVE '" + QuoteLiteral(backLog) + "' TO '" +
                                QuoteLiteral(dbNameLog) + "'" +
                                ",replace " +
                                "ALTER DATABASE  " + QuoteName(Settings.Default.DB) + "  SET MULTI_USER";
                }
                if (frm3.get_wizard.listTree.SelectedIndex == 3)
                {
                    configBackUP("UsedGoods");

                    strQuery3 = "ALTER DATABASE  " + QuoteName(Settings.Default.DB) + "  SET SINGLE_USER WITH ROLLBACK IMMEDIATE " +
                               "RESTORE DATABASE  " + QuoteName(Settings.Default.DB) + "  FROM DISK = '" +
                               QuoteLiteral(System.IO.Path.Combine(System.IO.Directory.GetCurrentDirectory(),
                                                      "Trees\\UsedGoods.bak")) + "'" +
                               " WITH MOVE '" + QuoteLiteral(backMdf) + "' TO '" + QuoteLiteral(dbNamemdf) + "'" +
                               ",MOVE '" + QuoteLiteral(backLog) + "' TO '" +
                               QuoteLiteral(dbNameLog) + "'" +
                               ",replace " +
                               "ALTER DATABASE  " + QuoteName(Settings.Default.DB) + "  SET MULTI_USER";
                }
                if (frm3.get_wizard.listTree.SelectedIndex == 4)
                {
                    configBackUP("School");

                    strQuery3 = "ALTER DATABASE  " + QuoteName(Settings.Default.DB) + "  SET SINGLE_USER WITH ROLLBACK IMMEDIATE " +
                                "RESTORE DATABASE  " + QuoteName(Settings.Default.DB) + "  FROM DISK = '" +
                                QuoteLiteral(System.IO.Path.Combine(System.IO.Directory.GetCurrentDirectory(),
                                                       "Trees\\School.bak")) + "'" +
                                " WITH MOVE '" + QuoteLiteral(backMdf) + "' TO '" + QuoteLiteral(dbNamemdf) + "'" +
                                ",MOVE '" + QuoteLiteral(backLog) + "' TO '" +
                                QuoteLiteral(dbNameLog) + "'" +
                                ",replace " +
                                "ALTER DATABASE  " + QuoteName(Settings.Default.DB) + "  SET MULTI_USER";
                }
                if (frm3.get_wizard.listTree.SelectedIndex == 5)
                {
                    configBackUP("ConstructionRealEstates");

                    strQuery3 = "ALTER DATABASE  " + QuoteName(Settings.Default.DB) + "  SET SINGLE_USER WITH ROLLBACK IMMEDIATE " +
                                "RESTORE DATABASE  " + QuoteName(Settings.Default.DB) + "  FROM DISK = '" +
                                QuoteLiteral(System.IO.Path.Combine(System.IO.Directory.GetCurrentDirectory(),
                                                       "Trees\\ConstructionRealEstates.bak")) + "'" +
                                " WITH MOVE '" + QuoteLiteral(backMdf) + "' TO '" + QuoteLiteral(dbNamemdf) + "'" +
                                ",MOVE '" + QuoteLiteral(backLog) + "' TO '" +
                                QuoteLiteral(dbNameLog) + "'" +
                                ",replace " +
                                "ALTER DATABASE  " + QuoteName(Settings.Default.DB) + "  SET MULTI_USER";
                }
                if (frm3.get_wizard.listTree.SelectedIndex == 6)
                {
                    configBackUP("TradingRealEstates");

                    strQuery3 = "ALTER DATABASE  " + QuoteName(Settings.Default.DB) + "  SET SINGLE_USER WITH ROLLBACK IMMEDIATE " +
                               "RESTORE DATABASE  " + QuoteName(Settings.Default.DB) + "  FROM DISK = '" +
                               QuoteLiteral(System.IO.Path.Combine(System.IO.Directory.GetCurrentDirectory(),
                                                      "Trees\\TradingRealEstates.bak")) + "'" +
                               " WITH MOVE '" + QuoteLiteral(backMdf) + "' TO '" + QuoteLiteral(dbNamemdf) + "'" +
                               ",MOVE '" + QuoteLiteral(backLog) + "' TO '" +
                               QuoteLiteral(dbNameLog) + "'" +
                               ",replace " +
                               "ALTER DATABASE  " + QuoteName(Settings.Default.DB) + "  SET MULTI_USER";
                }
                if (frm3.get_wizard.listTree.SelectedIndex == 7)
                {
                    configBackUP("Prodection-Cont");

                    strQuery3 = "ALTER DATABASE  " + QuoteName(Settings.Default.DB) + "  SET SINGLE_USER WITH ROLLBACK IMMEDIATE " +
                                "RESTORE DATABASE  " + QuoteName(Settings.Default.DB) + "  FROM DISK = '" +
                                QuoteLiteral(System.IO.Path.Combine(System.IO.Directory.GetCurrentDirectory(),
                                                       "Trees\\Prodection-Cont.bak")) + "'" +
                                " WITH MOVE '" + QuoteLiteral(backMdf) + "' TO '" + QuoteLiteral(dbNamemdf) + "'" +
                                ",MOVE '" + QuoteLiteral(backLog) + "' TO '" +
                                QuoteLiteral(dbNameLog) + "'" +
                                ",replace " +
                                "ALTER DATABASE  " + QuoteName(Settings.Default.DB) + "  SET MULTI_USER";
                }
                if (frm3.get_wizard.listTree.SelectedIndex == 8)
                {
                    configBackUP("Empty");

                    strQuery3 = "ALTER DATABASE  " + QuoteName(Settings.Default.DB) + "  SET SINGLE_USER WITH ROLLBACK IMMEDIATE " +
                                "RESTORE DATABASE  " + QuoteName(Settings.Default.DB) + "  FROM DISK = '" +
                                QuoteLiteral(System.IO.Path.Combine(System.IO.Directory.GetCurrentDirectory(),
                                                       "Trees\\Empty.bak")) + "'" +
                                " WITH MOVE '" + QuoteLiteral(backMdf) + "' TO '" + QuoteLiteral(dbNamemdf) + "'" +
                                ",MOVE '" + QuoteLiteral(backLog) + "' TO '" +
                                QuoteLiteral(dbNameLog) + "'" +
                                ",replace " +
                                "ALTER DATABASE  " + QuoteName(Settings.Default.DB) + "  SET MULTI_USER";
                }
            }));
            // An exception from here ends DoWork and reaches the RunWorkerCompleted handler set in
            // Recovery.
            restore();

            MethodInvoker m = new MethodInvoker(delegate
            {
                // Closing the loading dialog ends the ShowDialog in Recovery, and LoadNewForm
                // shows page 3 because top is 3. The new Next caption is the value the
                // duplicate-name check in Next looks for.
                loading.Close();
                LoadNewForm();
                btnNext.Text = "بدء";
                btnBack.Enabled = false;
                co.update_co_name(frm2.get_wizard.txtCoName.Text, frm2.get_wizard.dtpFrom.Value, frm2.get_wizard.dtpTo.Value, -8323200);
                try
                {
                    // Failures of the currency and opening-date updates are ignored, so the
                    // sharing-folder steps below still run.
                    crn.UpdateDefultCrn(frm2.get_wizard.cmbCrn.Text);
                    co.UpdateOpeningDate(frm2.get_wizard.dtpFrom.Value);
                }
                catch
                { }
                co.update_sharing_folder(frm2.get_wizard.txtDir.Text + "\\" + frm2.get_wizard.txtFileName.Text + "SharingFolder");
                Settings.Default.SharingFolder = frm2.get_wizard.txtDir.Text + "\\" + frm2.get_wizard.txtFileName.Text + "SharingFolder";
                Settings.Default.Save();
            });

            // Exceptions from this final UI step are swallowed, so the worker still completes
            // without an error.
            try
            {
                this.Invoke(m);
            }
            catch
            {
            }
        }


        #endregion

        /// <summary>
        /// Starts worker_DoWork1 and shows the loading dialog modally. The calling Next does not
        /// continue until the worker or the completion handler closes that dialog.
        /// </summary>
        public void Recovery()
        {
            worker = new BackgroundWorker();
            worker.DoWork += new DoWorkEventHandler(worker_DoWork1);
            // Runs on the UI thread because the worker was started from it. On an error it undoes
            // the step the same way CreateDatabase does.
            worker.RunWorkerCompleted += delegate(object s, RunWorkerCompletedEventArgs ev)
            {
                if (ev.Error == null) return;
                MessageBox.Show(ev.Error.ToString(), "Create Database", MessageBoxButtons.OK, MessageBoxIcon.Information);
                loading.Close();
                top--; LoadNewForm();
                error = 1;
            };
            worker.RunWorkerAsync();

            loading.ShowDialog();

        }

        private void frmParent_FormClosing(object sender, FormClosingEventArgs e)
        {

            // Both closing events clear the static frm fields of frm2 and frm3.
            frm2.frm = null;
            frm3.frm = null;
            
        }

        private void frmParent_KeyDown(object sender, KeyEventArgs e)
        {
            // Escape asks for confirmation through btn; only a select value of 1 closes the
            // wizard.
            if (e.KeyCode == Keys.Escape)
            {
                btn.lblText.Text = "هل تريد فعلا الانسحاب من معالج انشاء ملف جديد ؟";
                btn.lblText.BackColor = System.Drawing.SystemColors.ButtonFace;
                btn.lblText.ForeColor = System.Drawing.Color.Black;

                btn.ShowDialog();
                if (btn.select == 1)
                {
                    Close();
                }
            }
        }

        private void frmParent_FormClosed(object sender, FormClosedEventArgs e)
        {
            frm2.frm = null;
            frm3.frm = null;

        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// The right-to-left settings mirror the designer positions. btnBack starts disabled
        /// because the first page has no page before it.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmParent));
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnNext = new System.Windows.Forms.Button();
            this.btnBack = new System.Windows.Forms.Button();
            this.pnlContent = new System.Windows.Forms.Panel();
            this.lblStep = new System.Windows.Forms.Label();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.BackgroundImage = global::ALTENIX.Properties.Resources.yes3;
            this.btnCancel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnCancel.Font = new System.Drawing.Font("MS Reference Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.Location = new System.Drawing.Point(205, 291);
            this.btnCancel.Margin = new System.Windows.Forms.Padding(4);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(93, 38);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "الغاء";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            this.btnCancel.MouseEnter += new System.EventHandler(this.btnCancel_MouseEnter);
            this.btnCancel.MouseLeave += new System.EventHandler(this.btnCancel_MouseLeave);
            // 
            // btnNext
            // 
            this.btnNext.BackgroundImage = global::ALTENIX.Properties.Resources.yes3;
            this.btnNext.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnNext.Font = new System.Drawing.Font("MS Reference Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnNext.Location = new System.Drawing.Point(3, 291);
            this.btnNext.Margin = new System.Windows.Forms.Padding(4);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(93, 38);
            this.btnNext.TabIndex = 1;
            this.btnNext.Text = "<< التالي";
            this.btnNext.UseVisualStyleBackColor = true;
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            this.btnNext.MouseEnter += new System.EventHandler(this.btnNext_MouseEnter);
            this.btnNext.MouseLeave += new System.EventHandler(this.btnNext_MouseLeave);
            // 
            // btnBack
            // 
            this.btnBack.BackgroundImage = global::ALTENIX.Properties.Resources.yes3;
            this.btnBack.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnBack.Enabled = false;
            this.btnBack.Font = new System.Drawing.Font("MS Reference Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnBack.Location = new System.Drawing.Point(104, 291);
            this.btnBack.Margin = new System.Windows.Forms.Padding(4);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new System.Drawing.Size(93, 38);
            this.btnBack.TabIndex = 0;
            this.btnBack.Text = "السابق >>";
            this.btnBack.UseVisualStyleBackColor = true;
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
            this.btnBack.MouseEnter += new System.EventHandler(this.btnBack_MouseEnter);
            this.btnBack.MouseLeave += new System.EventHandler(this.btnBack_MouseLeave);
            // 
            // pnlContent
            // 
            this.pnlContent.BackColor = System.Drawing.Color.White;
            this.pnlContent.Location = new System.Drawing.Point(0, 26);
            this.pnlContent.Margin = new System.Windows.Forms.Padding(4);
            this.pnlContent.Name = "pnlContent";
            this.pnlContent.Padding = new System.Windows.Forms.Padding(13, 12, 13, 12);
            this.pnlContent.Size = new System.Drawing.Size(590, 257);
            this.pnlContent.TabIndex = 2;
            // 
            // lblStep
            // 
            this.lblStep.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.lblStep.Font = new System.Drawing.Font("Times New Roman", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStep.ForeColor = System.Drawing.Color.Black;
            this.lblStep.Location = new System.Drawing.Point(0, 2);
            this.lblStep.Name = "lblStep";
            this.lblStep.Size = new System.Drawing.Size(590, 23);
            this.lblStep.TabIndex = 3;
            this.lblStep.Text = "الخطوة 1";
            this.lblStep.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pictureBox2
            // 
            this.pictureBox2.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox2.Image")));
            this.pictureBox2.Location = new System.Drawing.Point(592, 2);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(226, 332);
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox2.TabIndex = 51;
            this.pictureBox2.TabStop = false;
            // 
            // frmParent
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.ClientSize = new System.Drawing.Size(819, 335);
            this.Controls.Add(this.pictureBox2);
            this.Controls.Add(this.lblStep);
            this.Controls.Add(this.btnBack);
            this.Controls.Add(this.pnlContent);
            this.Controls.Add(this.btnNext);
            this.Controls.Add(this.btnCancel);
            this.Font = new System.Drawing.Font("MS Reference Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmParent";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.RightToLeftLayout = true;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "معالج اعداد ملف محاسبي جديد";
            this.TopMost = true;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmParent_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmParent_FormClosed);
            this.Load += new System.EventHandler(this.frmParent_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmParent_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

    }
}
