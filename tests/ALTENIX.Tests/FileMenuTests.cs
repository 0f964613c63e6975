// The File menu and the administrator's screens, through the forms' own buttons: backup and restore
// (BACKUP / RESTORE DATABASE carried out by the SQL Server stand-in; a failed backup said, another
// company's backup questioned before it is restored), the start-up banner, the company database
// picker, the new-file wizard, menu rights, administrator options, FastReport templates.
// Needs scripts/db-up.sh first and an X display.
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ALTENIX.BL;
using ALTENIX.PL;
using Xunit;

namespace ALTENIX.Tests
{
    /// <summary>
    /// Each test drives a form by calling its private handlers and reading its fields through
    /// reflection, while one static timer closes the modal dialogs those handlers open. A test that
    /// expects a dialog calls Answer before the click that shows it, and Dispose ends that timer
    /// afterwards.
    /// </summary>
    public class FileMenuTests : IDisposable
    {
        // The answering timer stops with each test, so it answers no other test's dialogs.
        public void Dispose()
        {
            // The timer is also set to null, not only stopped, because Answer reuses any timer
            // that is not null; a stopped one left in place would answer nothing in the next test.
            if (timer != null) timer.Stop();
            timer = null;
        }

        /// <summary>
        /// Reads an instance field by its exact declared name, private ones included; a misspelt
        /// name makes GetField return null and the GetValue call throw.
        /// </summary>
        static object Field(Form f, string name) => f.GetType().GetField(name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f);
        /// <summary>
        /// Runs the named handler directly, with the form as sender and EventArgs.Empty, so it runs
        /// whatever the button's visibility or state; an exception inside it comes back wrapped in
        /// TargetInvocationException.
        /// </summary>
        static void Click(Form f, string handler) => f.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(f, new object[] { f, EventArgs.Empty });

        // Answers the message boxes and the logins the forms show (their texts are collected), on
        // the message loop of the test's thread, modal loops included.
        static readonly List<string> seen = new List<string>();
        /// <summary>
        /// Static so every test shares at most one answering timer; Dispose resets it to null.
        /// </summary>
        static Timer timer;
        /// <summary>
        /// Returns the same static list on every call, emptied first, so a test reads the texts
        /// collected since its own Answer call.
        /// </summary>
        static List<string> Answer()
        {
            seen.Clear();
            // With a timer already running, only the list is cleared; the running tick keeps
            // adding to this same list object.
            if (timer != null) return seen;
            // A Windows Forms timer ticks only while a message loop runs: a DoEvents call, Pump,
            // or the modal loop of the dialog it is meant to close.
            timer = new Timer { Interval = 200 };
            timer.Tick += delegate
            {
                // ToList copies the open forms first, because the closes queued below change
                // Application.OpenForms.
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                    if (f.Modal && (f is frmOK || f is frmLogin || f is frmTowBtn))
                    {
                        // Only frmOK texts are kept, each text once, so tests check with Contains
                        // rather than counts. frmLogin and frmTowBtn forms are closed without
                        // their OK button being pressed.
                        if (f is frmOK ok && !seen.Contains(ok.lblText.Text)) seen.Add(ok.lblText.Text);
                        // BeginInvoke queues the Close to run after the tick returns, within the
                        // modal loop that is showing the dialog.
                        f.BeginInvoke((MethodInvoker)f.Close);
                    }
            };
            timer.Start();
            return seen;
        }

        // Runs the message loop until done(), or a minute.
        static void Pump(Func<bool> done)
        {
            // The one-minute limit ends the wait when the condition never comes true; the
            // assertions after the call then fail instead of the test hanging.
            var end = DateTime.Now.AddMinutes(1);
            // DoEvents lets the answering timer and any background work's completion messages run;
            // the short sleep keeps the loop from spinning.
            while (!done() && DateTime.Now < end) { Application.DoEvents(); System.Threading.Thread.Sleep(20); }
        }

        [Fact]
        public void BackupThenRestoreBringsBackAChangedRow()
        {
            Gen gen = new Gen();
            var main = frmMain.get_main;
            // Creating the main form's control and reading its Handle makes its window exist
            // before the backup runs.
            main.CreateControl();
            IntPtr h = main.Handle;
            string file = Path.Combine(Path.GetTempPath(), "altenix-test-" + Guid.NewGuid().ToString("N") + ".bak");
            // Column 6 of the administrator options row is the flag the test flips between backup
            // and restore. If it was false, it is set true after the backup, and a working restore
            // brings false back.
            bool dup = Convert.ToBoolean(gen.get_admin_option().Rows[0][6].ToString());

            // Backup and restore go on only while no other user is signed in to the database.
            foreach (System.Data.DataRow r in gen.get_current_user(Properties.Settings.Default.DB).Rows)
                gen.user_logOff(r[0].ToString());
            List<string> said = Answer();
            var backup = new frmBackUP();
            backup.Show();   // lists the databases and selects the one in the settings
            ((TextBox)Field(backup, "txtFolder")).Text = file;
            // The private path and pathTemp fields are set directly, in place of the folder
            // dialog. pathTemp is the folder of the database's file (column 1 of get_DB_name's
            // row) joined with "\tempBackUP.bak".
            backup.GetType().GetField("path", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(backup, file);
            string folder = Path.GetDirectoryName(gen.get_DB_name(Properties.Settings.Default.DB).Rows[0][1].ToString());
            backup.GetType().GetField("pathTemp", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(backup, folder + "\\tempBackUP.bak");
            Click(backup, "btnOk_Click");
            // The backup is done once the file exists with some content and the main form's Load1
            // control is hidden again.
            Pump(() => File.Exists(file) && new FileInfo(file).Length > 0 && !main.Load1.Visible);
            Assert.True(File.Exists(file));

            var o = gen.get_admin_option().Rows[0];
            // Columns 0 to 5 are written back as read; only the seventh value is negated, so the
            // database now differs from the backup.
            gen.update_admin_option(Convert.ToBoolean(o[0]), Convert.ToBoolean(o[1]), Convert.ToBoolean(o[2]), Convert.ToBoolean(o[3]), Convert.ToBoolean(o[4]), o[5].ToString(), !dup);
            Assert.Equal(!dup, Convert.ToBoolean(gen.get_admin_option().Rows[0][6].ToString()));

            var restore = new frmRecovery();
            restore.Show();
            ((TextBox)Field(restore, "txtFolder")).Text = file;
            Click(restore, "btnOk_Click_1");
            var worker = (System.ComponentModel.BackgroundWorker)restore.worker;
            // Waits for the restore's BackgroundWorker to finish before its message and data are
            // checked.
            Pump(() => !worker.IsBusy);
            Assert.Contains("تمت عملية الاستعادة بنجاح", said);
            Assert.Equal(dup, Convert.ToBoolean(gen.get_admin_option().Rows[0][6].ToString()));
            File.Delete(file);
        }

        [Fact]
        public void BackupStoppedByAnUnsetAttachmentsBackupFolderKeepsTheOldBackupFile()
        {
            Gen gen = new Gen();
            string file = Path.Combine(Path.GetTempPath(), "altenix-test-" + Guid.NewGuid().ToString("N") + ".bak");
            // Known text in the chosen file shows afterwards whether the refused backup wrote over
            // it.
            File.WriteAllText(file, "old backup");
            // Both settings are kept here and written back and saved in the finally block.
            string folder = Properties.Settings.Default.AttachBackup;
            bool attach = Properties.Settings.Default.chkAttachBackup;
            foreach (System.Data.DataRow r in gen.get_current_user(Properties.Settings.Default.DB).Rows)
                gen.user_logOff(r[0].ToString());
            List<string> said = Answer();
            var backup = new frmBackUP();
            backup.Show();
            try
            {
                Properties.Settings.Default.AttachBackup = "";   // no folder set for the attachments' backup
                ((CheckBox)Field(backup, "chkAttachBackup")).Checked = true;
                ((TextBox)Field(backup, "txtFolder")).Text = file;   // the last backup's file, chosen again
                backup.GetType().GetField("path", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(backup, file);
                Click(backup, "btnOk_Click");
                // The refusal message is matched by its start only.
                Assert.Contains(said, s => s.StartsWith("مسار مجلد"));   // the backup is refused
                Assert.Equal("old backup", File.ReadAllText(file));
            }
            finally
            {
                backup.Close();
                Properties.Settings.Default.AttachBackup = folder;
                Properties.Settings.Default.chkAttachBackup = attach;
                Properties.Settings.Default.Save();
                File.Delete(file);
            }
        }

        // A backup whose copy into the chosen file fails (its folder is gone, as a removed drive's)
        // says so.
        [Fact]
        public void BackupThatFailsSaysSo()
        {
            Gen gen = new Gen();
            var main = frmMain.get_main;
            main.CreateControl();
            IntPtr h = main.Handle;
            // The file lies inside a folder with a random name that is never created, so copying
            // the backup into it cannot succeed.
            string file = Path.Combine(Path.GetTempPath(), "altenix-gone-" + Guid.NewGuid().ToString("N"), "backup.bak");
            foreach (System.Data.DataRow r in gen.get_current_user(Properties.Settings.Default.DB).Rows)
                gen.user_logOff(r[0].ToString());
            List<string> said = Answer();
            var backup = new frmBackUP();
            backup.Show();
            ((TextBox)Field(backup, "txtFolder")).Text = file;
            backup.GetType().GetField("path", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(backup, file);
            string folder = Path.GetDirectoryName(gen.get_DB_name(Properties.Settings.Default.DB).Rows[0][1].ToString());
            backup.GetType().GetField("pathTemp", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(backup, folder + "\\tempBackUP.bak");
            Click(backup, "btnOk_Click");
            // Waits until the first message is collected, up to a minute.
            Pump(() => said.Count > 0);
            Assert.Contains(said, s => s.StartsWith("تعذر اتمام النسخ الاحتياطي"));
        }

        [Fact]
        public void BannerShowsAnUnlicensedCopyAsShareware()
        {
            var start = new frmStratUp();
            try { start.get_Active(); } catch (IOException) { }   // as the start does: no licensee lines
            start.Show();
            // An unlicensed copy shows the shareware label and hides the licensee's name.
            Assert.True(((Label)Field(start, "lblShareWareCopy")).Visible);
            Assert.False(((Label)Field(start, "lblName")).Visible);
            start.Close();
        }

        [Fact]
        public void DatabasePickerListsTheCompanyDatabaseAndTheNameDialogAsksForIt()
        {
            var pick = new frmGetDB();
            pick.Show();
            Assert.Equal(Properties.Settings.Default.DB, pick.databases.SelectedItem);
            pick.Close();

            List<string> said = Answer();
            // A folder name is given but ISBD is set and no database is chosen, so the OK handler
            // refuses and select stays false.
            var edit = new frmEditDBfolderName { ISBD = true };
            edit.txtFolderName.Text = "الفرع الأول";
            Click(edit, "btnOk_Click");
            Assert.False(edit.select);
            Assert.Contains("يجب تحديد قاعدة البيانات\nThe database must be specified", said);
        }

        [Fact]
        public void NewFileWizardCreatesTheCompanyDatabaseFromAChartTemplate()
        {
            // Both settings are kept because the wizard changes them; the finally block restores
            // and saves them.
            string db = Properties.Settings.Default.DB, share = Properties.Settings.Default.SharingFolder;
            // "co" plus eight hex digits gives each run a database name not used before.
            string name = "co" + Guid.NewGuid().ToString("N").Substring(0, 8);
            List<string> said = Answer();
            var wizard = new ALTENIX.PL.NewFile.frmParent();
            wizard.Show();
            try
            {
                Click(wizard, "btnNext_Click");   // to step 2
                Click(wizard, "btnNext_Click");
                Assert.Contains("اسم الشركة غير محدد", said);   // the code's own message
                ALTENIX.PL.NewFile.frm2.get_wizard.txtCoName.Text = "شركة التجربة";
                ALTENIX.PL.NewFile.frm2.get_wizard.txtFileName.Text = name;
                ALTENIX.PL.NewFile.frm2.get_wizard.txtDir.Text = Path.GetTempPath();
                Click(wizard, "btnNext_Click");   // to step 3: the chart of accounts
                Click(wizard, "btnNext_Click");   // creates the database and restores the template
                // After the last step the settings point at the new company's database.
                Assert.Equal(name, Properties.Settings.Default.DB);
                Assert.Equal("شركة التجربة", new Gen().get_co_name().Rows[0][0]);
            }
            finally
            {
                wizard.Close();
                Properties.Settings.Default.DB = db;
                Properties.Settings.Default.SharingFolder = share;   // the wizard sets the new company's folder
                Properties.Settings.Default.Save();
            }
        }

        [Fact]
        public void MenuPermissionsAndAdministratorOptionsAreSavedAndReadBackThroughTheirForms()
        {
            Gen gen = new Gen();
            Answer();
            var rights = new frmMenuPermissions();
            rights.Show();   // lists the users, admin first
            Click(rights, "btnEdit1_Click");
            // The field name is the designer's name for the backup menu item; the test reads
            // column 1 of admin's first permissions row as that item's stored right.
            var backup = (ToolStripMenuItem)Field(rights, "النسخالاحتياطيToolStripMenuItem");
            Assert.True(backup.Checked);
            try
            {
                backup.Checked = false;
                Click(rights, "btnSave_Click");
                Assert.False(Convert.ToBoolean(gen.get_menu_permmesions("admin").Rows[0][1]));
            }
            finally
            {
                // The finally block checks the item and saves again, so the right is back before
                // the assertion below and before later tests.
                backup.Checked = true;
                Click(rights, "btnSave_Click");
                rights.Close();
            }
            Assert.True(Convert.ToBoolean(gen.get_menu_permmesions("admin").Rows[0][1]));

            var o = gen.get_admin_option().Rows[0];
            bool dup = Convert.ToBoolean(o[6].ToString());
            var options = new frmAdminOption();
            options.Show();
            var box = (CheckBox)Field(options, "chkAllowDupAcc");
            Assert.Equal(dup, box.Checked);
            box.Checked = !dup;
            Click(options, "btnOk_Click");
            Assert.Equal(!dup, Convert.ToBoolean(gen.get_admin_option().Rows[0][6].ToString()));
            // The administrator option is put back directly through update_admin_option, with all
            // seven values as first read.
            gen.update_admin_option(Convert.ToBoolean(o[0]), Convert.ToBoolean(o[1]), Convert.ToBoolean(o[2]), Convert.ToBoolean(o[3]), Convert.ToBoolean(o[4]), o[5].ToString(), dup);

            var templates = new frmFastReport();
            templates.Show();
            var sales = (Label)Field(templates, "lblSalesInvo");
            string before = sales.Text;
            sales.Text = "SalesInvoice-test.frx";
            // Saving stores the label's file name as column 1 of the first FastReport row, and a
            // newly opened form shows it again. The old name is then saved back.
            Click(templates, "btnOk_Click");
            Assert.Equal("SalesInvoice-test.frx", gen.getFastReportRpt().Rows[0][1].ToString());
            templates = new frmFastReport();
            templates.Show();
            Assert.Equal("SalesInvoice-test.frx", ((Label)Field(templates, "lblSalesInvo")).Text);
            ((Label)Field(templates, "lblSalesInvo")).Text = before;
            Click(templates, "btnOk_Click");
        }

        // This company's backup chosen to be restored over another company: the restore's access
        // change to the file fails here (Mono has no file access rules), and the backup's database
        // is still checked against the one chosen, so the overwrite is asked first (answered no).
        [Fact]
        public void RestoringABackupOverAnotherCompanyAsksFirst()
        {
            string db = Properties.Settings.Default.DB;
            string other = "co" + Guid.NewGuid().ToString("N").Substring(0, 8);
            string file = Path.Combine(Path.GetTempPath(), "altenix-test-" + Guid.NewGuid().ToString("N") + ".bak");
            var dal = new ALTENIX.DAL.DataAccessLayer();
            dal.open();
            // A separate, empty database with a random name is the restore target, and the backup
            // is made from the current company's database.
            new SqlCommand($"CREATE DATABASE {other}", dal.sqlconnection).ExecuteNonQuery();
            new SqlCommand($"BACKUP DATABASE [{db}] TO DISK = '{file}'", dal.sqlconnection).ExecuteNonQuery();
            dal.close();
            List<string> said = Answer();
            var restore = new frmRecovery();
            try
            {
                restore.Show();   // lists the databases
                ((ListBox)Field(restore, "databases")).SelectedItem = other;
                ((TextBox)Field(restore, "txtFolder")).Text = file;
                Click(restore, "btnOk_Click_1");
                Assert.Contains("ملف النسخ الاحتياطي غير تابع لقاعدة البيانات المحددة", said);
                // worker is still null, so the handler returned at the question, before any
                // restore began.
                Assert.Null(restore.worker);   // no restore was started
            }
            finally
            {
                // If a restore did start, it is awaited, and the settings are reset, before the
                // extra database is dropped.
                if (restore.worker != null) Pump(() => !restore.worker.IsBusy);
                Properties.Settings.Default.DB = db;
                Properties.Settings.Default.Save();
                File.Delete(file);
                dal.open();
                // WITH (FORCE) drops the database even while connections to it remain open.
                new SqlCommand($"DROP DATABASE {other} WITH (FORCE)", dal.sqlconnection).ExecuteNonQuery();
                dal.close();
            }
        }
    }
}
