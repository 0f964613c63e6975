/*
 * Backs up a SQL Server database chosen from a list of the server's user databases, and can also
 * copy attachment files and hand the finished backup file to a cloud upload. Picking a file fills
 * path, txtFolder and pathTemp, and btnOk_Click then builds the BACKUP statement in strQuery and
 * checks the attachment folders. BackUp starts a BackgroundWorker whose worker_DoWork either has
 * the server write the backup and copies it, or streams it back through a global temporary table
 * in DoLocalBackup. Attachment copying then runs on the main form's thread, and
 * worker_RunWorkerCompleted resets the progress controls and starts the optional cloud upload.
 * Fields written on the UI thread before the worker starts are read by the worker, so the click
 * handler must finish setting them before BackUp is called.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using ALTENIX.BL;
using System.Data.OleDb;
using ALTENIX.PL.ALTENIXCloudFolder;

namespace ALTENIX.PL
{
    public partial class frmBackUP : Form
    {
        public frmBackUP()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Shared helper for database queries; btnOk_Click uses its own local instance instead of
        /// this one.
        /// </summary>
        Gen gen = new Gen();
        /// <summary>
        /// Target backup file. button1_Click sets it to the chosen file; btnOk_Click may replace it
        /// with the server-side temp file when check_remote returns no rows.
        /// </summary>
        String path;
        /// <summary>
        /// Temp file tempBackUP.bak in the folder that holds the database file, as reported by
        /// get_DB_name for the selected database.
        /// </summary>
        String pathTemp;
        SqlCommand cmd;
        protected SqlConnection _conn;
        /// <summary>
        /// BACKUP statement built in btnOk_Click and run later on the worker thread, either
        /// directly in worker_DoWork or inside DoLocalBackup.
        /// </summary>
        String strQuery;
        String remotePath;
        String localPath;
        String fileName;
        String dbname;
        private GetAttach att = new GetAttach();
        /// <summary>
        /// Attachment rows filled by Attachbackup; column 0 of each row is used as a file name by
        /// BackupAttachLocalOverInternet, and the row count sets the progress maximum.
        /// </summary>
        DataTable dt = new DataTable();

        /// <summary>
        /// Connection to the database named in settings, built once when the form is created;
        /// worker_DoWork opens and closes it around the direct backup.
        /// </summary>
        SqlConnection con = new SqlConnection("Server=" + Properties.Settings.Default.server + ";Database= " + Properties.Settings.Default.DB + ";User Id=" + Properties.Settings.Default.DbUser + ";Password=" + Properties.Settings.Default.DbPassword + ";");

        /// <summary>
        /// Doubles single quotes so the value can sit inside a '...' literal, for example
        /// D:\O'Neil.bak becomes D:\O''Neil.bak; null gives null.
        /// </summary>
        private static string SqlLiteral(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Wraps the value in brackets and doubles any ']' inside, so a]b becomes [a]]b]; null
        /// gives [].
        /// </summary>
        private static string SqlIdentifier(string value)
        {
            return "[" + (value == null ? "" : value.Replace("]", "]]")) + "]";
        }

        /// <summary>
        /// Fills the list from the master database's schema, skipping the four system databases.
        /// Any error leaves the list empty and shows no message.
        /// </summary>
        private void ShowDb()
        {
            databases.Items.Clear();
            try
            {
                SqlConnection con = new SqlConnection("Server=" + Properties.Settings.Default.server + ";Database= master;User Id=" + Properties.Settings.Default.DbUser + ";Password=" + Properties.Settings.Default.DbPassword + ";");
                con.Open();
                // GetSchema("Databases") returns one row per database, with the name in the
                // database_name column.
                DataTable databasesTable = con.GetSchema("Databases");
                String databaseName;
                con.Close();
                foreach (DataRow row in databasesTable.Rows)
                {
                    databaseName = row["database_name"].ToString();
                    if (databaseName != "master" && databaseName != "tempdb" && databaseName != "model" && databaseName != "msdb")
                        databases.Items.Add(databaseName);
                }

            }
            catch
            {
            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            Gen gen = new Gen();
            // With no database selected the click does nothing.
            if (databases.SelectedItem == null)
                return;
            dbname = databases.SelectedItem.ToString();
            // More than one row from get_current_user blocks the backup, and the form stays open.
            if (gen.get_current_user(databases.SelectedItem.ToString()).Rows.Count > 1)
            {
                frmOK.get_Ok.lblText.Text = "هناك مستخدمين آخرين متصلين بقاعدة البيانات ولا يمكن اتمام هذا الإجراء";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
            }
            else
            {
                if (txtFolder.Text == string.Empty)
                {
                    frmOK.get_Ok.lblText.Text = "اسم ملف النسخ الاحتياطي غير محدد";
                    frmOK.get_Ok.ShowDialog();
                    txtFolder.Focus();
                }
                else
                {

                    // Both branches build the same statement. An existing temp file is deleted
                    // first, and WITH INIT overwrites any backup sets already in the target file.
                    if (!File.Exists(pathTemp))
                    {
                        strQuery = "Backup database " + SqlIdentifier(databases.SelectedItem.ToString()) + " to Disk='" + SqlLiteral(pathTemp) + "'with init";
                    }
                    if (File.Exists(pathTemp))
                    {
                        File.Delete(pathTemp);
                        strQuery = "Backup database " + SqlIdentifier(databases.SelectedItem.ToString()) + " to Disk='" + SqlLiteral(pathTemp) + "'with init";
                    }
                    // These checks only run when attachments are to be copied. Each failed check
                    // shows a message and returns before anything is deleted or started.
                    if (chkAttachBackup.Checked)
                    {
                        Cursor.Current = Cursors.WaitCursor;
                        if (Properties.Settings.Default.ActiveNetShare==false)
                        {
                            // When check_remote has rows, the folder path comes from column 13 of
                            // get_owner's first row; otherwise it comes from the SharingFolder
                            // setting.
                            if (gen.check_remote().Rows.Count > 0)
                            {
                                if (!Directory.Exists(gen.get_owner().Rows[0][13].ToString()))
                                {
                                    frmOK.get_Ok.lblText.Text = "مسار مجلد مشاركة المرفقات غير صالح يرجى التحديد من اعدادات البرنامج";
                                    frmOK.get_Ok.lblText.ForeColor = Color.Red;
                                    frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                                    frmOK.get_Ok.ShowDialog();
                                    return;
                                }
                            }


                            if (gen.check_remote().Rows.Count == 0)
                            {
                                if (!Directory.Exists(Properties.Settings.Default.SharingFolder))
                                {
                                    frmOK.get_Ok.lblText.Text = "مسار مجلد مشاركة المرفقات غير صالح يرجى التحديد من اعدادات البرنامج";
                                    frmOK.get_Ok.lblText.ForeColor = Color.Red;
                                    frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                                    frmOK.get_Ok.ShowDialog();
                                    return;
                                }
                            }
                        }


                        // Internet sharing mode asks the helper about the shared folder; a "0" in
                        // column 1 of the first row stops the backup.
                        if (att.chkFolderOverNet(Properties.Settings.Default.SharingFolder).Rows[0][1].ToString() == "0" && Properties.Settings.Default.ActiveNetShare == true)
                        {
                            frmOK.get_Ok.lblText.Text = "مجلد المشاركة غير صالح على جهاز السيرفر يرجى الضبط على جهاز السيرفر";
                            frmOK.get_Ok.lblText.ForeColor = Color.Red;
                            frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                            frmOK.get_Ok.ShowDialog();
                            return;
                        }

                        if (!Directory.Exists(Properties.Settings.Default.SharingOverNet) && Properties.Settings.Default.ActiveNetShare == true)
                        {
                            frmOK.get_Ok.lblText.Text = "مسار مجلد مشاركة المرفقات المحلي عبر الانترنت غير صالح يرجى التحديد من اعدادات البرنامج";
                            frmOK.get_Ok.lblText.ForeColor = Color.Red;
                            frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                            frmOK.get_Ok.ShowDialog();
                            return;
                        }

                        if (!Directory.Exists(Properties.Settings.Default.AttachBackup))
                        {
                            frmOK.get_Ok.lblText.Text = "مسار مجلد النسخ الاحتياطي للمرفقات غير صالح يرجى التحديد من اعدادات البرنامج";
                            frmOK.get_Ok.lblText.ForeColor = Color.Red;
                            frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                            frmOK.get_Ok.ShowDialog();
                            return;
                        }

                    }
                    // path holds the file chosen in button1_Click. It is deleted only once the
                    // checks above have passed.
                    if (File.Exists(path))
                    {
                        File.Delete(path);
                    }
                    // The else applies only to the next line. The following if runs in both cases,
                    // showing the progress controls only when attachments will be copied.
                    if (Properties.Settings.Default.ActiveNetShare==false)
                        frmMain.get_main.lblProcess.Text = "نسخ المرفقات باتصال محلي";
                    else
                        frmMain.get_main.lblProcess.Text = "نسخ المرفقات باتصال عبر الانترنت";
                        if (chkAttachBackup.Checked)
                    {
                        frmMain.get_main.lblProcess.Visible = true;
                        frmMain.get_main.progressBar1.Visible = true;
                        frmMain.get_main.lblMax.Visible = true;
                        frmMain.get_main.lblCounter.Visible = true;
                        frmMain.get_main.lblFrom.Visible = true;
                        frmMain.get_main.lblProcess.BringToFront();
                        frmMain.get_main.progressBar1.BringToFront();
                        frmMain.get_main.lblMax.BringToFront();
                        frmMain.get_main.lblCounter.BringToFront();
                        frmMain.get_main.lblFrom.BringToFront();
                    }
                    else
                    {
                        frmMain.get_main.lblProcess.Visible = false;
                        frmMain.get_main.progressBar1.Visible = false;
                        frmMain.get_main.lblMax.Visible = false;
                        frmMain.get_main.lblCounter.Visible = false;
                        frmMain.get_main.lblFrom.Visible = false;
                    }
                    // When check_remote returns no rows, the backup is written to tempBackUP.bak
                    // beside the database file and then streamed to the chosen file by
                    // DoLocalBackup. For txtFolder D:\B\x.bak this gives localPath D:\B and
                    // fileName x.bak, so the output is written back to D:\B\x.bak.
                    if (gen.check_remote().Rows.Count == 0)
                    {
                        String Ftp = gen.get_DB_name(databases.SelectedItem.ToString()).Rows[0][1].ToString();
                        remotePath = Path.GetFullPath(Ftp);
                        remotePath = Directory.GetParent(remotePath).FullName;
                        String FtpFolder = txtFolder.Text;
                        localPath = Path.GetFullPath(FtpFolder);
                        localPath = Directory.GetParent(localPath).FullName;
                        path = remotePath + "\\" + "tempBackUP.bak";

                        try
                        {
                            // Removes any earlier temp file through the helper; errors are ignored
                            // so the backup still goes ahead.
                            att.Delete_attach_over_net(path);
                        }
                        catch
                        {
                        }

                        fileName = Path.GetFileName(txtFolder.Text);
                        // Replaces the statement built above so the server writes to the same file
                        // that DoLocalBackup later reads back as remotePath\tempBackUP.bak.
                        strQuery = "Backup database " + SqlIdentifier(databases.SelectedItem.ToString()) + " to Disk='" + SqlLiteral(path) + "'with init";

                        try
                        {
                            att.Delete_attach_over_net(pathTemp);
                        }
                        catch
                        {

                        }
                    }

                    // The user is logged off before the backup starts; worker_DoWork calls
                    // Coon_desCon_User once the work ends, whether it succeeded or failed.
                    gen.user_logOff(Properties.Settings.Default.User);
                    // BackUp returns as soon as the worker is started, so the settings are saved
                    // and the form closes while the backup is still running.
                    BackUp();
                    Properties.Settings.Default.backupName = txtFolder.Text;
                    Properties.Settings.Default.Save();

                    this.Close();
                }
            }
        }
        /// <summary>
        /// Runs on the main form's thread through Invoke from worker_DoWork, since it updates
        /// controls. The ActiveNetShare setting chooses between a plain folder copy and a copy
        /// pulled through the helper.
        /// </summary>
        private void Attachbackup()
        {
            if (chkAttachBackup.Checked)
            {
                frmMain.get_main.lblProcess.Visible = true;
                frmMain.get_main.progressBar1.Visible = true;
                frmMain.get_main.lblMax.Visible = true;
                frmMain.get_main.lblCounter.Visible = true;
                frmMain.get_main.lblFrom.Visible = true;
                dt = att.get_doc_attach("sample");
                if (Properties.Settings.Default.ActiveNetShare==false)
                    BackupAttachLocal();
                if (Properties.Settings.Default.ActiveNetShare == true)
                    BackupAttachLocalOverInternet();
            }
        }
        /// <summary>
        /// Needs _conn to be open. It tries afpTempBackup1, afpTempBackup2 and so on until
        /// OBJECT_ID finds no global temp table with that name.
        /// </summary>
        protected string findUniqueTemporaryTableName()
        {
            String prefix = "afpTempBackup";
            int count = 0;
            String query = "";
            SqlCommand cmd = new SqlCommand();
            cmd.Connection = _conn;
            //    /* Loop until you find a unique name */
            while (true)
            {
                count++;
                query = String.Format(
                   "SELECT OBJECT_ID('tempdb..##{0}') as xyz", prefix + count.ToString());
                cmd.CommandText = query;
                Object result = cmd.ExecuteScalar();
                // OBJECT_ID returns NULL for a missing table, which comes back as DBNull and
                // converts to "". So if afpTempBackup1 exists and afpTempBackup2 does not, the
                // method returns afpTempBackup2.
                if (result.ToString() == "")
                {
                    return prefix + count.ToString();
                }
            }
        }

        //////////////
        public void DoLocalBackup(String AremoteTempPath, String AlocalPath)
        {
            // Connect to SQL using the provided connection string.
            _conn = new SqlConnection("Server=" + Properties.Settings.Default.server + ";Database= " + databases.SelectedItem + ";User Id=" + Properties.Settings.Default.DbUser + ";Password=" + Properties.Settings.Default.DbPassword + ";Connect Timeout=0;");
            // Connect Timeout=0 and CommandTimeout=0 remove the time limits, because large backups
            // can run for a long time.
            _conn.Open();
            // Verify connections

            try
            {
                if (_conn == null)
                {
                    return;
                }
                // If backup mode, run backup query.
                SqlCommand cmd = new SqlCommand();
                cmd.Connection = _conn;
                cmd.CommandTimeout = 0;
                // The name is picked before the backup runs, on the same connection that later
                // creates and drops the table.
                String tempTable = findUniqueTemporaryTableName();
                String query = strQuery;
                cmd.CommandText = query;
                // Runs the BACKUP statement from btnOk_Click, which writes tempBackUP.bak into
                // AremoteTempPath on the server.
                cmd.ExecuteNonQuery();
                // Build remote query to insert backup file into global
                // temporary table
                query = String.Format("IF OBJECT_ID('tempdb..##{0}') IS NOT NULL DROP TABLE ##{0}", tempTable);
                cmd.CommandText = query;
                cmd.ExecuteNonQuery();
                query = String.Format("CREATE TABLE ##{0} (bck VARBINARY(MAX))", tempTable);
                cmd.CommandText = query;
                cmd.ExecuteNonQuery();
                // OPENROWSET with SINGLE_BLOB reads the whole backup file as one varbinary value
                // in one row. The server must be able to read that path, and quotes in it are
                // doubled by SqlLiteral.
                query = String.Format(
                  "INSERT INTO ##{0} " +
                  "SELECT bck.* " +
                  "FROM OPENROWSET(BULK '{1}\\{2}.bak'," +
                  "SINGLE_BLOB) bck", tempTable, SqlLiteral(AremoteTempPath)
                  , "tempBackUP");
                cmd.CommandText = query;
                cmd.ExecuteNonQuery();
                // Get the file contents from the temporary table
                // into a file.
                query = String.Format("SELECT bck FROM ##{0}", tempTable);
                SqlDataAdapter dataAdapter = new SqlDataAdapter(query, _conn);
                dataAdapter.SelectCommand.CommandTimeout = 0;
                DataSet dataSet = new DataSet();
                dataAdapter.Fill(dataSet);
                // Only the first row is read, because the insert above produces exactly one row.
                DataRow row = dataSet.Tables[0].Rows[0];
                Byte[] byteArray = new Byte[0];
                byteArray = (Byte[])row["bck"];
                int byteArraySizeInBytes = 0;
                // GetUpperBound(0) + 1 equals the array length, so the whole file is written.
                byteArraySizeInBytes = byteArray.GetUpperBound(0) + 1;
                // Writes to AlocalPath\fileName, creating or overwriting the file. Both parts come
                // from txtFolder in btnOk_Click.
                FileStream fStream = new FileStream(String.Format("{0}\\{1}"
                  , AlocalPath, fileName), FileMode.Create,
                  FileAccess.Write);
                fStream.Write(byteArray, 0, byteArraySizeInBytes);
                fStream.Close();

                // Drop the global temp file
                query = String.Format("DROP TABLE ##{0}", tempTable);
                cmd.CommandText = query;
                cmd.ExecuteNonQuery();
                _conn.Close();
            }
            catch (Exception ex)
            {
                // Errors are shown here and not rethrown, so worker_DoWork carries on to the
                // attachment copy and does not show its own failure message.
                MessageBox.Show(ex.Message);
            }
        }
        ///////

        public void worker_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                try
                {
                    // Maintenance failures are ignored so they cannot stop the backup.
                    gen.RunDBMaintenance(dbname);
                }
                catch
                {
                }

                // When check_remote has rows, the server writes pathTemp directly and this machine
                // copies it over the chosen file in path. That requires pathTemp to be reachable
                // from here.
                if (gen.check_remote().Rows.Count > 0)
                {
                    cmd = new SqlCommand(strQuery, con);
                    cmd.CommandTimeout = 0;
                    con.Open();
                    cmd.ExecuteNonQuery();
                    con.Close();
                    File.Copy(pathTemp, path, true);

                }
                if (gen.check_remote().Rows.Count == 0)
                {
                    DoLocalBackup(remotePath, localPath);

                }

                // Attachment copying is marshalled to the main form's thread and blocks the worker
                // until it ends, so RunWorkerCompleted fires only after it finishes.
                frmMain.get_main.Invoke((MethodInvoker)(() => Attachbackup()));
            }
            catch (Exception ex)
            {
                // Any failure hides the loader and is shown.
                frmMain.get_main.Invoke((MethodInvoker)(() =>
                {
                    frmMain.get_main.Load1.Visible = false;
                    frmOK.get_Ok.lblText.Text = "تعذر اتمام النسخ الاحتياطي\nThe backup could not be completed\n" + ex.Message;
                    frmOK.get_Ok.lblText.ForeColor = Color.Red;
                    frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                    frmOK.get_Ok.ShowDialog();
                }));
            }
            // Runs after both success and the catch, because the catch does not rethrow.
            gen.Coon_desCon_User(Properties.Settings.Default.User);
        }

        /// <summary>
        /// Must be called on the UI thread. It sets up the main form's status labels and loader,
        /// then starts the worker; RunWorkerCompleted is raised back on that thread.
        /// </summary>
        public void BackUp()
        {
            frmMain.get_main.lblSubject.Text = "النسخ الاحتياطي";
            frmMain.get_main.lblAction.Text = "يتم الآن عمل نسخ احتياطي في المسار :";
            frmMain.get_main.LblFile.Text = txtFolder.Text;
            if (chkAttachBackup.Checked)
            {
                frmMain.get_main.lblProcess.Visible = true;
                frmMain.get_main.progressBar1.Visible = true;
                frmMain.get_main.lblMax.Visible = true;
                frmMain.get_main.lblCounter.Visible = true;
                frmMain.get_main.lblFrom.Visible = true;
            }
            else
            {
                frmMain.get_main.lblProcess.Visible = false;
                frmMain.get_main.progressBar1.Visible = false;
                frmMain.get_main.lblMax.Visible = false;
                frmMain.get_main.lblCounter.Visible = false;
                frmMain.get_main.lblFrom.Visible = false;
            }
            frmMain.get_main.Load1.Visible = true;
            frmMain.get_main.Load1.Update();
            frmMain.get_main.Load1.BringToFront();
            BackgroundWorker bw = null;
            bw = new BackgroundWorker();
            bw.DoWork += worker_DoWork;
            bw.RunWorkerCompleted += new RunWorkerCompletedEventHandler(worker_RunWorkerCompleted);
            bw.RunWorkerAsync();
        }

        /// <summary>
        /// Hides and resets the progress controls on the main form, then hands the backup file and
        /// database name to the cloud upload when that box is ticked.
        /// </summary>
        private void worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            frmMain.get_main.Load1.Visible = false;
            frmMain.get_main.lblProcess.Visible = false;
            frmMain.get_main.progressBar1.Visible = false;
            frmMain.get_main.lblMax.Visible = false;
            frmMain.get_main.lblCounter.Visible = false;
            frmMain.get_main.lblFrom.Visible = false;
            frmMain.get_main.lblMax.Text = "";
            frmMain.get_main.lblCounter.Text = "";
            frmMain.get_main.progressBar1.Value = 0;

            if (chkSaveToCloud.Checked)
            {
                CloudCls cloud = new CloudCls();
                cloud.filePath = txtFolder.Text;
                cloud.dbName = dbname;
                cloud.callBackup();
            }
        }
        /// <summary>
        /// Needs a selected database because pathTemp depends on where that database's file lives.
        /// Cancelling the dialog leaves path, txtFolder and pathTemp unchanged.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            if (databases.SelectedItem == null)
                return;
            saveFileDialog1.Filter = " النسخ الاحتياطي|*.bak";
            saveFileDialog1.FileName = Properties.Settings.Default.backupName;
            if (saveFileDialog1.ShowDialog(this) == DialogResult.OK)
            {
                path = saveFileDialog1.FileName;
                txtFolder.Text = path;
                String Ftp = gen.get_DB_name(databases.SelectedItem.ToString()).Rows[0][1].ToString();
                pathTemp = Path.GetFullPath(Ftp);
                // For a database file D:\Data\db.mdf this gives D:\Data\tempBackUP.bak.
                pathTemp = Directory.GetParent(pathTemp).FullName + "\\" + "tempBackUP.bak";
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnOk_MouseEnter(object sender, EventArgs e)
        {
            btnOk.BackgroundImage = ALTENIX.Properties.Resources.yes4;
        }

        private void btnOk_MouseLeave(object sender, EventArgs e)
        {
            btnOk.BackgroundImage = ALTENIX.Properties.Resources.yes3;
        }

        private void btnCancel_MouseEnter(object sender, EventArgs e)
        {
            btnCancel.BackgroundImage = ALTENIX.Properties.Resources.yes4;
        }

        private void btnCancel_MouseLeave(object sender, EventArgs e)
        {
            btnCancel.BackgroundImage = ALTENIX.Properties.Resources.yes3;

        }

        private void frmBackUP_Load(object sender, EventArgs e)
        {
            this.BringToFront();
            this.Focus();
            // KeyPreview lets the form see Escape in frmBackUP_KeyDown even when a child control
            // has focus.
            this.KeyPreview = true;
            ShowDb();
            // Selects the database named in settings if it is in the list, and restores both
            // checkboxes from settings.
            for (int i = 0; i < databases.Items.Count; i++)
            {
                if ((databases.Items[i].ToString()).Equals(Properties.Settings.Default.DB))
                    databases.SetSelected(i, true);
            }
            chkAttachBackup.Checked=Properties.Settings.Default.chkAttachBackup;
            chkSaveToCloud.Checked = Properties.Settings.Default.BackupToCloud; 

        }

        private void frmBackUP_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
        }

        private void txtFolder_Enter(object sender, EventArgs e)
        {
            txtFolder.BackColor = System.Drawing.Color.Yellow;
        }

        private void txtFolder_Leave(object sender, EventArgs e)
        {
            txtFolder.BackColor = System.Drawing.Color.White;
        }

        /// <summary>
        /// Saves both checkbox states however the form is closed, so the next Load restores them.
        /// </summary>
        private void frmBackUP_FormClosing(object sender, FormClosingEventArgs e)
        {
            Properties.Settings.Default.chkAttachBackup = chkAttachBackup.Checked;
            Properties.Settings.Default.BackupToCloud = chkSaveToCloud.Checked;
            Properties.Settings.Default.Save();
        }

        /// <summary>
        /// Copies each file in SharingFolder into AttachBackup unless a file of that name is
        /// already there. Existing copies are never overwritten, and each file's error is ignored.
        /// </summary>
        private void BackupAttachLocal()
        {
            int i = 0;
            // The bar's maximum comes from the attachment rows in dt, while the loop counts the
            // files in SharingFolder.
            frmMain.get_main.progressBar1.Maximum = dt.Rows.Count;
            frmMain.get_main.progressBar1.Value = 0;
            frmMain.get_main.lblProcess.Text = "نسخ المرفقات باتصال محلي";
            frmMain.get_main.lblMax.Text = dt.Rows.Count.ToString();
            frmMain.get_main.Update();
            if (Directory.Exists(Properties.Settings.Default.AttachBackup))
            {
                String[] fileArray = Directory.GetFiles(Properties.Settings.Default.SharingFolder);
                foreach (string s in fileArray)
                {
                    try
                    {
                        if (!File.Exists(Properties.Settings.Default.AttachBackup + "\\" + Path.GetFileName(s)))
                            File.Copy(s, Path.Combine(Properties.Settings.Default.AttachBackup, Path.GetFileName(s)), false);
                        // The counter only advances when the copy step did not throw, including
                        // files skipped because they already exist.
                        i++;
                        frmMain.get_main.progressBar1.Value = i;
                        frmMain.get_main.lblCounter.Text = i.ToString();
                        frmMain.get_main.Update();
                    }
                    catch
                    {
                    }
                }
            }
        }

        /// <summary>
        /// For each attachment row whose file is not yet in AttachBackup, fetches the file contents
        /// through the helper as a byte array and writes them there. Each file's error is ignored.
        /// </summary>
        private void BackupAttachLocalOverInternet()
        {
            int i = 0;
            frmMain.get_main.progressBar1.Maximum = dt.Rows.Count;
            frmMain.get_main.progressBar1.Value = 0;
            frmMain.get_main.lblProcess.Text = "نسخ المرفقات باتصال عبر الانترنت";
            frmMain.get_main.lblMax.Text = dt.Rows.Count.ToString();
            frmMain.get_main.Update();
            if (Directory.Exists(Properties.Settings.Default.AttachBackup))
            {
                // The counter advances for every row, whether the file was copied, skipped or
                // failed, so with 3 rows it always ends at 3.
                for (int j = 0; j < dt.Rows.Count; j++)
                {
                    if (!File.Exists(Properties.Settings.Default.AttachBackup + "\\" + dt.Rows[j][0].ToString()))
                        try
                        {
                            byte[] BLOB = (Byte[])att.get_attach_over_net(Properties.Settings.Default.SharingFolder + "\\" + dt.Rows[j][0].ToString()).Rows[0][0];
                            MemoryStream stream = new MemoryStream();
                            stream.Write(BLOB, 0, BLOB.Length);
                            stream.Seek(0, SeekOrigin.Begin);
                            // OpenOrCreate writes over an existing file without truncating it, but
                            // the File.Exists test above means only new files reach here.
                            using (FileStream fileStream = new FileStream(Properties.Settings.Default.AttachBackup + "\\" + dt.Rows[j][0].ToString(), FileMode.OpenOrCreate))
                            {
                                stream.CopyTo(fileStream);
                                fileStream.Flush();
                            }
                        }
                        catch
                        {

                        }
                    i++;
                    frmMain.get_main.progressBar1.Value = i;
                    frmMain.get_main.lblCounter.Text = i.ToString();
                    frmMain.get_main.Update();
                }
            }
        }

        private void bgw_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
        }



        /// <summary>
        /// Runs the whole local attachment copy on frmMain.frm's thread through Invoke, then hides
        /// the loader and progress controls whether or not the copy threw.
        /// </summary>
        public void worker_DoWorkLocalBackup(object sender, DoWorkEventArgs e)
        {
            frmMain.frm.Invoke((MethodInvoker)(() =>
            {
                try
                {


                    BackupAttachLocal();


                    frmMain.get_main.Load1.Visible = false;
                    frmMain.get_main.lblProcess.Visible = false;
                    frmMain.get_main.progressBar1.Visible = false;
                    frmMain.get_main.lblMax.Visible = false;
                    frmMain.get_main.lblCounter.Visible = false;
                    frmMain.get_main.lblFrom.Visible = false;
                }
                catch
                {
                    frmMain.get_main.Load1.Visible = false;
                    frmMain.get_main.lblProcess.Visible = false;
                    frmMain.get_main.progressBar1.Visible = false;
                    frmMain.get_main.lblMax.Visible = false;
                    frmMain.get_main.lblCounter.Visible = false;
                    frmMain.get_main.lblFrom.Visible = false;
                }
            }));


         }
         /// <summary>
         /// Same as worker_DoWorkLocalBackup, but copies attachments through the helper instead of
         /// from the shared folder.
         /// </summary>
         public void worker_DoWorkInternetBackup(object sender, DoWorkEventArgs e)
        {
            frmMain.frm.Invoke((MethodInvoker)(() =>
            {
                try
                {


                    BackupAttachLocalOverInternet();


                    frmMain.get_main.Load1.Visible = false;
                    frmMain.get_main.lblProcess.Visible = false;
                    frmMain.get_main.progressBar1.Visible = false;
                    frmMain.get_main.lblMax.Visible = false;
                    frmMain.get_main.lblCounter.Visible = false;
                    frmMain.get_main.lblFrom.Visible = false;
                }
                catch
                {
                    frmMain.get_main.Load1.Visible = false;
                    frmMain.get_main.lblProcess.Visible = false;
                    frmMain.get_main.progressBar1.Visible = false;
                    frmMain.get_main.lblMax.Visible = false;
                    frmMain.get_main.lblCounter.Visible = false;
                    frmMain.get_main.lblFrom.Visible = false;
                }
            }));
        }
    }
}
