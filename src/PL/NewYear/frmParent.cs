/*
 * Runs a four-page wizard that builds a new fiscal-year database from the current one. The pages
 * in frm are shown one at a time inside pnlContent, and top is the index of the page on screen.
 * Next checks the second page's inputs and rejects a file name that already exists as a database
 * on the server. On reaching index 3 it creates the sharing folder and calls Recovery, which
 * starts a BackgroundWorker: create the empty database, back up the current one to file "aaa",
 * switch Settings.DB, restore the backup over the new database, compute closing data, then insert
 * opening entries and stock. The worker updates the modal loading dialog through Invoke, and any
 * failure steps top back one page.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Security.AccessControl;
using System.Security.Principal;
using System.Threading;
using System.Windows.Forms;

namespace ALTENIX.PL.NewYear
{
    public partial class frmParent : Form
    {
        /// <summary>
        /// Number of wizard pages (four). Next finishes the wizard once top is incremented to this
        /// value.
        /// </summary>
        int count;
        /// <summary>
        /// Logical file names taken from the first two rows of sys.database_files on con1.
        /// configBackUP fills them and tries to rename them.
        /// </summary>
        string dbName;
        string dbName1;
        /// <summary>
        /// Logical names of the first two files listed in the backup file "aaa". strQuery3 uses
        /// them as the MOVE sources.
        /// </summary>
        string backMdf;
        string backLog;
        /// <summary>
        /// Physical paths of the new database's data and log files, read from sys.master_files.
        /// They become the MOVE targets of the restore.
        /// </summary>
        string dbNamemdf;
        string dbNameLog;
        /// <summary>
        /// Read by get_final for the store settings row. InsertFinal declares its own local stor
        /// that hides this one.
        /// </summary>
        ALTENIX.BL.Stor stor = new BL.Stor();
        /// <summary>
        /// Costing-method code: "1" average, "2" last price, "3" FIFO, "4" LIFO, set by
        /// get_selected_rdb. It starts as "0" and keeps its last value if no radio button is
        /// checked.
        /// </summary>
        string select = "0";
        /// <summary>
        /// Set to 1 by CreateDatabase when CREATE DATABASE fails, and reset to 0 on every Next
        /// click. worker_DoWork1 stops as soon as it sees 1.
        /// </summary>
        int error = 0;
        /// <summary>
        /// Shared by BackUp, configBackUP and restore, each of which replaces it. CreateDatabase
        /// uses a local command instead.
        /// </summary>
        System.Data.SqlClient.SqlCommand cmd;
        string strQuery1;
        string strQuery2;
        string strQuery3;
        string strQuery4;
        string strQuery5;
        string strQuery6;
        string strQuery7;
        /// <summary>
        /// get_final replaces dt, dt1, dt3 and dt4 with query results, and InsertFinal reads them
        /// afterwards. configBackUP declares locals with the same names, so it leaves these fields
        /// untouched.
        /// </summary>
        DataTable dt = new DataTable();
        DataTable dt1 = new DataTable();
        DataTable dt2 = new DataTable();
        DataTable dt3 = new DataTable();
        DataTable dt4 = new DataTable();

        frmLogin login = new frmLogin();
        ALTENIX.BL.OpenChic chic = new ALTENIX.BL.OpenChic();
        ALTENIX.BL.Gen co = new BL.Gen();
        ALTENIX.BL.records acc1 = new BL.records();
        ALTENIX.BL.entvoucher ent = new BL.entvoucher();
        ALTENIX.BL.AccFinal final = new BL.AccFinal();
        ALTENIX.BL.StockStatment str = new BL.StockStatment();

        /// <summary>
        /// Shown modally by Recovery while the worker sets its picture boxes and moves progressBar1
        /// through the values 1 to 5, one per stage.
        /// </summary>
        frmLoadingList loading = new frmLoadingList();

        /// <summary>
        /// Array order is step order: index 0 is step 1 and index 3 is step 4. The pages are built
        /// once, so their inputs survive moving back and forth.
        /// </summary>
        Form[] frm = { new frm1(), new frm2(), new frm3(), new frm4() };
        int top = 0;
        public frmParent()
        {
            // frm is a field initializer, so it already exists when this runs before
            // InitializeComponent.
            count = frm.Count();
            InitializeComponent();
        }

        /// <summary>
        /// Wraps a name in brackets for use as a T-SQL identifier, doubling any closing bracket.
        /// For example a]b becomes [a]]b], and null becomes [].
        /// </summary>
        private static string QuoteName(string name)
        {
            return "[" + (name ?? "").Replace("]", "]]") + "]";
        }

        /// <summary>
        /// Doubles single quotes so the value can sit inside a T-SQL string literal. For example
        /// O'Neil becomes O''Neil, and null becomes an empty string.
        /// </summary>
        private static string EscapeLiteral(string value)
        {
            return (value ?? "").Replace("'", "''");
        }

        /// <summary>
        /// Runs on the worker thread, so every change to the loading dialog goes through Invoke.
        /// </summary>
        private void BackUp()
        {
            this.Invoke((MethodInvoker)(() => loading.pictureBox2.Image = global::ALTENIX.Properties.Resources.load));
            

            // The relative "aaa" and Path.Combine(GetCurrentDirectory(), "aaa") name the same file
            // only while the working directory stays unchanged. configBackUP and strQuery3 read
            // that same path later.
            if (File.Exists("aaa"))
                File.Delete("aaa");

            // SQL Server resolves the Disk path on its own machine. WITH INIT overwrites any
            // backup sets already in the file.
            string sqlBackup = "Backup database " + QuoteName(Properties.Settings.Default.DB) + " to Disk='" + EscapeLiteral(Path.Combine(Directory.GetCurrentDirectory(), "aaa")) + "'with init";
            // con1's connection string was built when the form was constructed, so it points at
            // the database Settings.DB named then, not the one named now.
            cmd = new System.Data.SqlClient.SqlCommand(sqlBackup, con1);
            con1.Open();
            cmd.ExecuteNonQuery();
            con1.Close();
       
            this.Invoke((MethodInvoker)(() => loading.pictureBox2.Image = global::ALTENIX.Properties.Resources.cheked));

         this.Invoke((MethodInvoker)(() => loading.progressBar1.Value = 2));

           
            
            
        }

        
        ALTENIX.BL.Gen gen = new BL.Gen();
        /// <summary>
        /// Hosts the current page as a child control that fills the panel. Controls.Clear only
        /// detaches the previous page and does not dispose it, so re-adding it later shows the same
        /// instance with its values.
        /// </summary>
        private void LoadNewForm()
        {
            frm[top].TopLevel = false;
            frm[top].AutoScroll = true;
            frm[top].Dock = DockStyle.Fill;
            pnlContent.Controls.Clear();
            pnlContent.Controls.Add(frm[top]);

            frm[top].Show();
        }
        /// <summary>
        /// Steps one page back. If top falls below 0 nothing else happens, but btnBack is disabled
        /// on index 0, so normal clicks never reach that case.
        /// </summary>
        private void Back()
        {
            top--;

            if (top <= -1)
            { }
            else
            {
                btnBack.Enabled = true;
                btnNext.Enabled = true;

                LoadNewForm();
                // For example, going from index 1 to 0 gives top - 1 = -1, which disables Back.
                if (top - 1 <= -1)
                {
                    btnBack.Enabled = false ;
                }
                if (top >= count)
                {
                    btnNext.Enabled = false;
                }
                // Step labels read 1 to 4 for indexes 0 to 3.
                if(top == 0)
                     lblStep.Text = "الخطوة 1";
                if (top == 1)
                     lblStep.Text = "الخطوة 2";
                if (top == 2)
                     lblStep.Text = "الخطوة 3";
                if (top == 3)
                     lblStep.Text = "الخطوة 4";


            }
        }
        /// <summary>
        /// The four input checks below apply only on index 1, the second page, and each shows a
        /// message and stops at the first failure.
        /// </summary>
        private void Next()
        {

            // A name made only of spaces passes this empty check but is caught by the space check
            // further down.
            if (frm2.get_wizard.txtCoName.Text == string.Empty && top == 1)
            {
                frmOK.get_Ok.lblText.Text = "اسم الشركة غير محدد";
                frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Red;
                frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                frm2.get_wizard.txtCoName.Focus();

            
            }
            else if (frm2.get_wizard.txtFileName.Text == string.Empty && top == 1)
            {
                frmOK.get_Ok.lblText.Text = "اسم الملف غير محدد";
                frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Red;
                frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                frm2.get_wizard.txtFileName.Focus();

            
            }
            else if (frm2.get_wizard.txtDir.Text == string.Empty && top == 1)
            {
                frmOK.get_Ok.lblText.Text = "مسار الملف غير محدد";
                frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Red;
                frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
               
            }
            else if (frm2.get_wizard.txtFileName.Text.Contains(" ") && top == 1)
            {
                frmOK.get_Ok.lblText.Text = "اسم الملف غير صالح حيث يجب ان يكون الاسم لا يحتوي على مسافات";
                frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Red;
                frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();

            }
            else
            {
                // Connects to master with the configured credentials to list every database on the
                // server.
                System.Data.SqlClient.SqlConnection con2 = new System.Data.SqlClient.SqlConnection("Server=" + Properties.Settings.Default.server + ";Database= master;User Id=" + Properties.Settings.Default.DbUser + ";Password=" + Properties.Settings.Default.DbPassword + ";");

                con2.Open();
                DataTable allDatabases = con2.GetSchema("Databases");
                con2.Close();
                foreach (DataRow row in allDatabases.Rows)
                {
                    global::System.String currentDatabase = row["database_name"].ToString();
                    // An exact, case-sensitive match against the names from
                    // GetSchema("Databases"). The check is skipped once btnNext reads "بدء", which
                    // the worker sets on success, so the final click is not blocked by the
                    // database just created.
                    if (frm2.get_wizard.txtFileName.Text == currentDatabase && btnNext.Text != "بدء")
                    {
                        frmOK.get_Ok.lblText.Text = "اسم الملف موجود بالفعل على السيرفر";
                        frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Red;
                        frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                        frmOK.get_Ok.ShowDialog();
                        return;
                    }
                }

                #region
                // top is advanced before the per-page actions, so the checks below test the page
                // being entered.
                top++;
                // Entering index 2 loads that page and, if the operation date query returns a row,
                // shows its first and second columns as the range.
                if (top == 2)
                {
                    LoadNewForm();

                    if (gen.get_min_max_op_date().Rows.Count > 0)
                    {

                        frm3.get_wizard.lblAcc.Visible = true;
                        frm3.get_wizard.lblAcc.Text = "مجال العمليات اعتباراُ من تاريخ " + gen.get_min_max_op_date().Rows[0][0].ToString()
                        + " لغاية " + gen.get_min_max_op_date().Rows[0][1].ToString();
                    }
                }
                if (top == 3)
                {

                    bool m = Directory.Exists(frm2.get_wizard.txtDir.Text + "\\" + frm2.get_wizard.txtFileName.Text + "SharingFolder");

                    if (!m)
                        Directory.CreateDirectory(frm2.get_wizard.txtDir.Text + "\\" + frm2.get_wizard.txtFileName.Text + "SharingFolder");



                    Recovery();

                }

                #endregion

                #region if top + 1 == count

                // Reached on the click after a successful build (top 3 to 4). It refreshes the
                // main form and closes the wizard.
                if (top >= count)
                {
                    frmMain.get_main.toolStripMenuItem2.PerformClick();
                    frmMain.get_main.modify_name();
                    frmMain.get_main.Call_LoginDB();
                    this.Close();
                }
                else
                {
                    btnBack.Enabled = true;
                    btnNext.Enabled = true;
                    // Only index 1 is loaded here: index 2 is loaded above and index 3 by the
                    // worker.
                    if (top == 1)
                    {
                        LoadNewForm();
                        frm2.get_wizard.txtCoName.Focus(); 
                    }
                    // On the last page (for example top 3 with count 4) Back is disabled, since
                    // the database already exists.
                    if (top + 1 == count)
                    {

                        btnBack.Enabled = false;
                    }

                }
                #endregion
                if (top <= 0)
                {
                    btnBack.Enabled = false;
                }

                if (top == 0)
                    lblStep.Text = "الخطوة 1";
                if (top == 1)
                    lblStep.Text = "الخطوة 2";
                if (top == 2)
                    lblStep.Text = "الخطوة 3";
                if (top == 3)
                    lblStep.Text = "الخطوة 4";


            }
        }
        /// <summary>
        /// The company row must exist: column 0 gives the company name and column 1 a date of year
        /// Y. The new year is set to run from January 1 to December 31 of Y + 1, and the opening
        /// entry dates to January 1 of Y + 1.
        /// </summary>
        private void frmParent_Load(object sender, EventArgs e)
        {
            BringToFront();
            Focus();

            // Lets Escape reach frmParent_KeyDown even when a control on a hosted page has focus.
            KeyPreview = true;
            frm2.get_wizard.dtpFrom.Value = new DateTime(Convert.ToDateTime(co.get_co_name().Rows[0][1].ToString()).Year+1, 1, 1);
            frm2.get_wizard.dtpTo.Value = new DateTime(Convert.ToDateTime(co.get_co_name().Rows[0][1].ToString()).Year + 1, 12, 31);

            frm3.get_wizard.dtpOpenEnt.Value = new DateTime(Convert.ToDateTime(co.get_co_name().Rows[0][1].ToString()).Year + 1, 1, 1);
            frm2.get_wizard.txtCoName.Text = co.get_co_name().Rows[0][0].ToString();
            
            LoadNewForm();
        }
        private void btnNext_Click(object sender, EventArgs e)
        {
            // Clears a failure flag left by an earlier run so the next build is not stopped at
            // once.
            error = 0;
            Next();
        }
        private void btnBack_Click(object sender, EventArgs e)
        {
            Back();
        }
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        /// <summary>
        /// The hover handlers below swap each button between the yes4 image on enter and the yes3
        /// image on leave.
        /// </summary>
        private void btnNext_MouseEnter(object sender, EventArgs e)
        {
            btnNext.BackgroundImage = global::ALTENIX.Properties.Resources.yes4;
        }
        private void btnNext_MouseLeave(object sender, EventArgs e)
        {
            btnNext.BackgroundImage = global::ALTENIX.Properties.Resources.yes3;
        }
        private void btnBack_MouseEnter(object sender, EventArgs e)
        {
            btnBack.BackgroundImage = global::ALTENIX.Properties.Resources.yes4;
        }
        private void btnBack_MouseLeave(object sender, EventArgs e)
        {
            btnBack.BackgroundImage = global::ALTENIX.Properties.Resources.yes3;
        }
        private void btnCancel_MouseEnter(object sender, EventArgs e)
        {
            btnCancel.BackgroundImage = global::ALTENIX.Properties.Resources.yes4;
        }
        private void btnCancel_MouseLeave(object sender, EventArgs e)
        {
            btnCancel.BackgroundImage = global::ALTENIX.Properties.Resources.yes3;
        }

        /// <summary>
        /// Builds the database parameters from the second page's file name and folder. The data
        /// file becomes &lt;dir&gt;\&lt;name&gt;.MDF and the log &lt;dir&gt;\&lt;name&gt;_log.LDF.
        /// </summary>
        private void create_dataBase()
        {
            this.Invoke((MethodInvoker)(() => loading.pictureBox1.Image = global::ALTENIX.Properties.Resources.load));
            DatabaseParam DBParam = new DatabaseParam();
            DBParam.DatabaseName = frm2.get_wizard.txtFileName.Text;
            DBParam.DataFileName = frm2.get_wizard.txtFileName.Text;
            DBParam.DataFileSize = "2";
            DBParam.DataPathName = frm2.get_wizard.txtDir.Text + "\\" + frm2.get_wizard.txtFileName.Text + ".MDF";
            DBParam.DataFileGrowth = "1";
            DBParam.LogFileName = frm2.get_wizard.txtFileName.Text + "_log";
            DBParam.LogFileSize = "1";
            DBParam.LogPathName = frm2.get_wizard.txtDir.Text + "\\" + frm2.get_wizard.txtFileName.Text + "_log.LDF";
            DBParam.LogFileGrowth = "1";
            CreateDatabase(DBParam);


            // CreateDatabase sets error inside a synchronous Invoke, so the value is already
            // current here.
            if (error == 1)
            {
                return;
            }


            // Gives the current Windows user full control on both new database files.
            GrantAccess(DBParam.DataPathName.ToString());
            GrantAccess(DBParam.LogPathName.ToString());

            
            this.Invoke((MethodInvoker)(() => loading.pictureBox1.Image = global::ALTENIX.Properties.Resources.cheked));
            this.Invoke((MethodInvoker)(() => loading.progressBar1.Value = 1));





        }
        /// <summary>
        /// Runs CREATE DATABASE on master with both sizes fixed at 10MB. Growth values of "1" are
        /// inserted unquoted, which SQL Server reads as 1 MB.
        /// </summary>
        private void CreateDatabase(DatabaseParam DBParam)
        {
            System.Data.SqlClient.SqlConnection conn = new System.Data.SqlClient.SqlConnection();
            // This connection logs in as DbUser with the configured password.
            conn.ConnectionString = "SERVER = " + Properties.Settings.Default.server + "; DATABASE = master; User ID = " + Properties.Settings.Default.DbUser + "; Pwd =" + Properties.Settings.Default.DbPassword; ;
            string sqlScript = " CREATE DATABASE " + QuoteName(DBParam.DatabaseName) +
                               " ON PRIMARY " +
                               " (NAME = " + QuoteName(DBParam.DataFileName) + ", " +
                               " FILENAME = '" + EscapeLiteral(DBParam.DataPathName) + "', " +
                               " SIZE = 10MB," +
                               "\tFILEGROWTH =" + DBParam.DataFileGrowth + ") " +
                               " LOG ON (NAME =" + QuoteName(DBParam.LogFileName) + ", " +
                               " FILENAME = '" + EscapeLiteral(DBParam.LogPathName) + "', " +
                               " SIZE = 10MB, " +
                               "\tFILEGROWTH =" + DBParam.LogFileGrowth + ") ";
            System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand(sqlScript, conn);

            try
            {
                conn.Open();
                cmd.ExecuteNonQuery();
            }
            catch (Exception Ex)
            {
                // On failure the message is shown from the worker thread. The Invoke then closes
                // the loading dialog, steps top back, reloads the page and sets error. The finally
                // block still closes conn after the return.
                System.Windows.Forms.MessageBox.Show(Ex.ToString(), "Create Database", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
               this.Invoke((MethodInvoker)(() =>
                {
                    loading.Close();
                    top--;
                    LoadNewForm();
                    error = 1;
                }));
                    return;
            }
            finally
            {
                conn.Close();
            }

        }
        /// <summary>
        /// Holds the file names, paths and size or growth strings passed from create_dataBase to
        /// CreateDatabase.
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
        /// Adds an allow rule giving the current Windows user full control on the path.
        /// NoPropagateInherit limits inheritance to one level. Always returns true, and failures
        /// surface as exceptions.
        /// </summary>
        private bool GrantAccess(string fullPath)
        {
            DirectoryInfo dInfo = new DirectoryInfo(fullPath);
            DirectorySecurity dSecurity = dInfo.GetAccessControl();
            dSecurity.AddAccessRule(new FileSystemAccessRule(WindowsIdentity.GetCurrent().User, FileSystemRights.FullControl, InheritanceFlags.ObjectInherit | InheritanceFlags.ContainerInherit, PropagationFlags.NoPropagateInherit, AccessControlType.Allow));
            dInfo.SetAccessControl(dSecurity);
            return true;
        }

        //////////////////////////////////////////////////
        private void configBackUP()
        {
            strQuery1 = "RESTORE FILELISTONLY FROM DISK='" + EscapeLiteral(Path.Combine(Directory.GetCurrentDirectory(), "aaa")) + "'";
            cmd = new System.Data.SqlClient.SqlCommand(strQuery1, con);
            con.Open();
            DataTable dt = new DataTable();
            dt.Load(cmd.ExecuteReader());
            con.Close();
            backMdf = dt.Rows[0][0].ToString();
            backLog = dt.Rows[1][0].ToString();

            strQuery4 = "select Name from sys.database_files";
            cmd = new System.Data.SqlClient.SqlCommand(strQuery4, con1);
            con1.Open();
            DataTable dt1 = new DataTable();
            dt1.Load(cmd.ExecuteReader());
            con1.Close();
            dbName = dt1.Rows[0][0].ToString();
            dbName1 = dt1.Rows[1][0].ToString();

            try
            {
                strQuery5 = "ALTER DATABASE   " + QuoteName(Properties.Settings.Default.DB) + "  MODIFY FILE (NAME=" + QuoteName(dbName) + ", NEWNAME=" + QuoteName(Properties.Settings.Default.DB) + ")";
                cmd = new System.Data.SqlClient.SqlCommand(strQuery5, con);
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
                strQuery6 = "ALTER DATABASE   " + QuoteName(Properties.Settings.Default.DB) + "  MODIFY FILE (NAME=" + QuoteName(dbName1) + ", NEWNAME=" + QuoteName(Properties.Settings.Default.DB + "_log") + ")";
                cmd = new System.Data.SqlClient.SqlCommand(strQuery6, con);
                con.Open();
                cmd.ExecuteNonQuery();
                con.Close();


            }
            catch
            {
                con.Close();

            }
            strQuery2 = "SELECT  physical_name AS current_file_location FROM sys.master_files where name ='" + EscapeLiteral(Properties.Settings.Default.DB) + "' and database_id = DB_ID(@db)";
            cmd = new System.Data.SqlClient.SqlCommand(strQuery2, con);
            cmd.Parameters.AddWithValue("@db", Properties.Settings.Default.DB);
            con.Open();
            DataTable dt2 = new DataTable();
            dt2.Load(cmd.ExecuteReader());
            con.Close();
            dbNamemdf = dt2.Rows[0][0].ToString();

            strQuery7 = "SELECT  physical_name AS current_file_location FROM sys.master_files where name ='" + EscapeLiteral(Properties.Settings.Default.DB) + "_log' and database_id = DB_ID(@db)";
            cmd = new System.Data.SqlClient.SqlCommand(strQuery7, con);
            cmd.Parameters.AddWithValue("@db", Properties.Settings.Default.DB);
            con.Open();
            DataTable dt3 = new DataTable();
            dt3.Load(cmd.ExecuteReader());
            con.Close();
            dbNameLog = dt3.Rows[0][0].ToString();





        }

        //////////////////////////////////////////////////
        private void get_selected_rdb()
        {
            // The checks run in order, so if several were checked the last one would win.
            if (frm3.get_wizard.rdbAvg.Checked == true)
                select = "1";
            if (frm3.get_wizard.rdbLastPrice.Checked == true)
                select = "2";
            if (frm3.get_wizard.rdbFIFO.Checked == true)
                select = "3";
            if (frm3.get_wizard.rdbLIFO.Checked == true)
                select = "4";

        }
        /// <summary>
        /// If chkInsertEnt is unchecked this returns at once, leaving the load image shown and dt,
        /// dt1, dt3 and dt4 as they were.
        /// </summary>
        private void get_final()
        {
            this.Invoke((MethodInvoker)(() => loading.pictureBox4.Image = global::ALTENIX.Properties.Resources.load));


            if (frm3.get_wizard.chkInsertEnt.Checked == false) return;

            get_selected_rdb();

            // The first pass calls close_final with amount "0" for every row get_ID_to_close
            // returns for codes 1 to 20. get_ID_to_close is called again on each iteration and
            // each argument.
            final.delete_acc_final_tb();
            for (int x = 1; x < 21; x++)
            {
                for (int y = 0; y < final.get_ID_to_close(x.ToString()).Rows.Count; y++)
                {
                    final.close_final(final.get_ID_to_close(x.ToString()).Rows[y][0].ToString(),
                    final.get_ID_to_close(x.ToString()).Rows[y][1].ToString(), "0");
                }
            }


            // The second pass covers codes 2 to 20 only. It calls close_final again only for rows
            // whose get_balance_to_close value at DtpSpFrom is non-zero, using the
            // get_balance_to_close_new_year value as the amount.
            for (int x = 2; x < 21; x++)
            {
                for (int y = 0; y < final.get_ID_to_close(x.ToString()).Rows.Count; y++)
                {
                    if (Convert.ToDecimal(final.get_balance_to_close(final.get_ID_to_close(x.ToString()).Rows[y][0].ToString(), frm3.get_wizard.DtpSpFrom.Value).Rows[0][0]) != 0)
                       final.close_final(final.get_ID_to_close(x.ToString()).Rows[y][0].ToString(),
                       final.get_ID_to_close(x.ToString()).Rows[y][1].ToString(), final.get_balance_to_close_new_year(final.get_ID_to_close(x.ToString()).Rows[y][0].ToString(), frm3.get_wizard.DtpSpFrom.Value).Rows[0][0].ToString());
                }
            }
            // Column 10 of the store settings row decides whether inventory cost is closed here
            // with the chosen method and manual-price flag.
            if (Convert.ToBoolean(stor.get_storSetting().Rows[0][10]) == false)
                final.close_inentory_cost_new_year(select, frm3.get_wizard.DtpSpFrom.Value,frm3.get_wizard.chkManualPrice.Checked); 
            final.CloseBalanceFinal();


            // Needs at least two rows from get_acc_closing, because it reads row 1, column 1.
            dt = final.Fill_final1_new_year(acc1.get_acc_closing().Rows[1][1].ToString(), frm3.get_wizard.DtpSpFrom.Value, select,frm3.get_wizard.chkManualPrice.Checked);
            dt1 = final.get_chq_for_new_year(frm3.get_wizard.DtpSpFrom.Value, frm3.get_wizard.dtpOpenEnt.Value);
            dt3 = final.get_inventory_for_new_Year(select, frm3.get_wizard.DtpSpFrom.Value);
            dt4 = final.get_attach_new_year();

            this.Invoke((MethodInvoker)(() => loading.pictureBox4.Image = global::ALTENIX.Properties.Resources.cheked));
            this.Invoke((MethodInvoker)(() => loading.progressBar1.Value = 4));


        }
        /// <summary>
        /// Runs on the worker after Settings.SharingFolder has been switched. Attachments are
        /// copied from the old folder captured in currentSharingFolder into the new one.
        /// </summary>
        private void InsertFinal()
        {
            ALTENIX.BL.OpenStock open = new ALTENIX.BL.OpenStock();
            ALTENIX.BL.Stor stor = new ALTENIX.BL.Stor();

            this.Invoke((MethodInvoker)(() => loading.pictureBox5.Image = global::ALTENIX.Properties.Resources.load));


            for (int i = 0; i < dt4.Rows.Count; i++)
            {
                try
                {
                    // The copy is renamed to a one-based counter plus the original extension, so
                    // row 0's x.pdf becomes (1).pdf. Each failed copy is ignored on its own.
                    if (File.Exists(currentSharingFolder + "\\" + dt4.Rows[i][1].ToString()))
                        File.Copy(currentSharingFolder + "\\" + dt4.Rows[i][1].ToString(), Properties.Settings.Default.SharingFolder + "\\" + "(" + (i+1).ToString() + ")" + Path.GetExtension(currentSharingFolder + "\\" + dt4.Rows[i][1].ToString()));
                }
                catch
                { }
            }

            
            // Attachments are copied whatever the checkbox says, but journal and stock inserts
            // happen only when it is checked.
            if (frm3.get_wizard.chkInsertEnt.Checked == false) return;





            //============================================================
            co.add_openCheckNewYear(frm3.get_wizard.dtpOpenEnt.Value, frm3.get_wizard.txtDeteles.Text);


            //============================================================
            //****************************** insert journal entry *****************************
            //============================================================

            ent.get_open_ent_no();
            // The opening entry header is updated before its old detail lines are deleted and the
            // rows from dt are added back.
            ent.update_open_ent(frm3.get_wizard.dtpOpenEnt.Value, "", "غير مرحل");
            ent.delete_ent_for_update("القيد الافتتاحي");

            string ac = "";
            string deb = "";
            string cre = "";
            string cus = "";
            string sup = "";
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                ac = dt.Rows[i][1].ToString();
                deb = dt.Rows[i][2].ToString();
               cus = dt.Rows[i][7].ToString();
                sup = dt.Rows[i][8].ToString();
                if (ac == string.Empty)
                    ac = "0";
                if (deb == string.Empty)
                    deb = "0";
                
                if(cus == string.Empty)
                    cus = "0";
                if (sup == string.Empty)
                    sup = "0";


                ent.add_ent_deteles(dt.Rows[i][0].ToString(), Convert.ToDouble(ac), Convert.ToDouble(deb),
                    frm3.get_wizard.txtDeteles.Text
                    , "القيد الافتتاحي", frm3.get_wizard.dtpOpenEnt.Value, "غير مرحل",
                    "", "", "No", dt.Rows[i][3].ToString(), dt.Rows[i][4].ToString(), "", "",
                     "", "", "", "", "", "", "0", "1", "", "", "", "", "",
                    "", "", dt.Rows[i][5].ToString(), dt.Rows[i][6].ToString(),
                      dt.Rows[i][7].ToString(),
                     dt.Rows[i][8].ToString(),"");
            }
            gen.updateJournalOP("القيد الافتتاحي","");

            //============================================================
            //********************insert Opening stock*****************
            //============================================================
            open.get_open_Stock_no();

             
            
            // For stock, the old opening detail lines are deleted before the header is updated and
            // the rows from dt3 are added.
            open.delete_ent_for_update(Convert.ToString("الأرصدة الافتتاحية"));
            open.update_open_Stock(frm3.get_wizard.dtpOpenEnt.Value, "", "غير مرحل");

            for (int i = 0; i < dt3.Rows.Count; i++)
            {
                open.add_open_stock_deteles(dt3.Rows[i][0].ToString(), dt3.Rows[i][1].ToString(), dt3.Rows[i][2].ToString(), dt3.Rows[i][3].ToString(),
                                           dt3.Rows[i][4].ToString(), dt3.Rows[i][5].ToString(), dt3.Rows[i][6].ToString(),
                                           dt3.Rows[i][7].ToString(), frm3.get_wizard.dtpOpenEnt.Value, "الأرصدة الافتتاحية",
                                           "", "2", dt3.Rows[i][8].ToString(), dt3.Rows[i][9].ToString(), dt3.Rows[i][10].ToString());
            }



            // Balances are recalculated only after all opening rows are in place.
            gen.update_all_balance();
            gen.updateUnitIndexInTable("الأرصدة الافتتاحية");


           this.Invoke((MethodInvoker)(() => loading.pictureBox5.Image = global::ALTENIX.Properties.Resources.cheked));
           this.Invoke((MethodInvoker)(() => loading.progressBar1.Value = 5));

    
         

        }

        /// <summary>
        /// Executes strQuery3 on the master connection as a single batch. The batch switches the
        /// target to single user, rolling back other sessions at once, restores the backup over it
        /// with MOVE and REPLACE, then returns it to multi user.
        /// </summary>
        private void restore()
        {
            this.Invoke((MethodInvoker)(() => loading.pictureBox3.Image = global::ALTENIX.Properties.Resources.load));

            cmd = new System.Data.SqlClient.SqlCommand(strQuery3, con);
            con.Open();
            cmd.ExecuteNonQuery();
            con.Close();

            this.Invoke((MethodInvoker)(() => loading.pictureBox3.Image = global::ALTENIX.Properties.Resources.cheked));

            this.Invoke((MethodInvoker)(() => loading.progressBar1.Value = 3));


        }



        /// <summary>
        /// A new worker is created on each Recovery call.
        /// </summary>
        System.ComponentModel.BackgroundWorker worker = null;
        /// <summary>
        /// Both connection strings are built once, at construction. con1 keeps the database
        /// Settings.DB named then, while con always targets master.
        /// </summary>
        System.Data.SqlClient.SqlConnection con1 = new System.Data.SqlClient.SqlConnection("Server=" + Properties.Settings.Default.server + ";Database= " + Properties.Settings.Default.DB + ";User Id=" + Properties.Settings.Default.DbUser + ";Password=" + Properties.Settings.Default.DbPassword + ";");
        System.Data.SqlClient.SqlConnection con = new System.Data.SqlClient.SqlConnection("Server=" + Properties.Settings.Default.server+ ";Database= master;User Id=" + Properties.Settings.Default.DbUser + ";Password=" + Properties.Settings.Default.DbPassword + ";");
         
         
       
        /// <summary>
        /// Holds the sharing folder of the database being copied, captured before
        /// Settings.SharingFolder is overwritten.
        /// </summary>
        string currentSharingFolder = "";

         

        /// <summary>
        /// Order matters: create, back up, switch settings, read file names, restore, compute
        /// closing data, switch the folder, then insert. Each stage moves the loading progress bar
        /// to its own value.
        /// </summary>
        public void worker_DoWork1(Object sender, DoWorkEventArgs e)
        {
            currentSharingFolder = Properties.Settings.Default.SharingFolder;
            create_dataBase();
            if (error == 1) return;
            //==========================================BackUP
            try
            {
                BackUp();
            }
             
            catch (Exception ex)
            {
                // A failed backup is reported here, and the run stops.
                System.Windows.Forms.MessageBox.Show(ex.ToString(), "Create Database", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                this.Invoke((MethodInvoker)(() => { loading.Close(); top--; LoadNewForm(); }));
                return;
            }
            //==========================================//==========================================//==========================================
            string curDB = Properties.Settings.Default.DB;
            // From here on Settings.DB names the new database, so later queries that build from it
            // act on the copy. curDB keeps the old name for UpdatePrevewDB.
            Properties.Settings.Default.DB = frm2.get_wizard.txtFileName.Text ;
            Properties.Settings.Default.Save();

            GrantAccess(frm2.get_wizard.txtDir.Text + "\\" + frm2.get_wizard.txtFileName.Text + "_log.ldf");
            GrantAccess(frm2.get_wizard.txtDir.Text + "\\" + frm2.get_wizard.txtFileName.Text + ".mdf");

            //==========================================Config BackUp
            Properties.Settings.Default.DB = frm2.get_wizard.txtFileName.Text ;
            Properties.Settings.Default.Save();
           
           



            // Must run after the switch, since it renames and looks up the new database's files.
            configBackUP();

            //====================================restore

            strQuery3 = "ALTER DATABASE  " + QuoteName(Properties.Settings.Default.DB) + "  SET SINGLE_USER WITH ROLLBACK IMMEDIATE RESTORE DATABASE  " + QuoteName(Properties.Settings.Default.DB) + "  FROM DISK = '" + EscapeLiteral(Path.Combine(Directory.GetCurrentDirectory(), "aaa")) + "' WITH MOVE '" + EscapeLiteral(backMdf) + "' TO '" + EscapeLiteral(dbNamemdf) + "',MOVE '" + EscapeLiteral(backLog) + "' TO '" + EscapeLiteral(dbNameLog) + "',replace ALTER DATABASE  " + QuoteName(Properties.Settings.Default.DB) + "  SET MULTI_USER";

            // strQuery3 must be built after configBackUP, because it embeds backMdf, backLog,
            // dbNamemdf and dbNameLog.
            restore();




            get_final();
            //==========================================
            co.delete_all();
            // Points the new database at its own sharing folder and records the old database name.
            co.update_sharing_folder(frm2.get_wizard.txtDir.Text + "\\" + frm2.get_wizard.txtFileName.Text + "SharingFolder");
            co.UpdatePrevewDB(curDB);
           
            
            
            Properties.Settings.Default.SharingFolder =  frm2.get_wizard.txtDir.Text + "\\" + frm2.get_wizard.txtFileName.Text + "SharingFolder";
            Properties.Settings.Default.Save();


            // Runs after the restore and settings switch, so the opening entries land in the new
            // database.
            InsertFinal();

            // Final UI updates run on the UI thread. They load the step-4 page, change Next to
            // "بدء" and save the company name, period and colour; any exception here is swallowed.
            try
            {
                this.Invoke((MethodInvoker)(() => loading.Close()));
                this.Invoke((MethodInvoker)(() => LoadNewForm()));
                this.Invoke((MethodInvoker)(() => btnNext.Text = "بدء"));
                this.Invoke((MethodInvoker)(() => btnBack.Enabled = false));
                this.Invoke((MethodInvoker)(() => co.update_co_name(frm2.get_wizard.txtCoName.Text,
                     frm2.get_wizard.dtpFrom.Value, frm2.get_wizard.dtpTo.Value, frm2.get_wizard.btnColor.BackColor.ToArgb())));
            }
            catch { }
        }
        
        /// <summary>
        /// ShowDialog blocks the UI thread until the worker or the completion handler closes the
        /// loading dialog. The page changes inside the worker's Invoke calls still run because the
        /// modal loop keeps pumping messages.
        /// </summary>
        public void Recovery()
        {

            worker = new System.ComponentModel.BackgroundWorker();
            worker.DoWork += new DoWorkEventHandler(worker_DoWork1);
            worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(worker_RunWorkerCompleted1);
            worker.RunWorkerAsync();
            loading.ShowDialog();
             
         
        }

        /// <summary>
        /// Handles only exceptions that escaped DoWork. BackgroundWorker raises this on the thread
        /// that started it, so the form can be updated directly.
        /// </summary>
        private void worker_RunWorkerCompleted1(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error == null) return;
            System.Windows.Forms.MessageBox.Show(e.Error.ToString(), "Create Database", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            loading.Close();
            top--;
            LoadNewForm();
        }

        private void frmParent_FormClosing(object sender, FormClosingEventArgs e)
        {
            frm2.frm = null;
            frm3.frm = null;
        }

        /// <summary>
        /// Escape asks for confirmation and closes the wizard only if the two-button dialog reports
        /// select 1.
        /// </summary>
        private void frmParent_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                frmTowBtn.get_TowBtn.lblText.Text = "هل تريد فعلا الانسحاب من معالج انشاء ملف جديد ؟";
                frmTowBtn.get_TowBtn.lblText.BackColor = SystemColors.ButtonFace;
                frmTowBtn.get_TowBtn.lblText.ForeColor = Color.Black;
                frmTowBtn.get_TowBtn.ShowDialog();
                if (frmTowBtn.get_TowBtn.select == 1)
                {
                    this.Close();
                }
            }
        }

        /// <summary>
        /// Refreshes select first so the pricing dialog receives the current costing method. The
        /// label's cut-off is the end of all operations when rdbAllDuty is checked, otherwise
        /// DtpSpFrom formatted as yyyy/MM/dd.
        /// </summary>
        public void loadManualPrice()
        {
            get_selected_rdb();
            ALTENIX.PL.Account.AccStatment.frmMunualInvPricing m = new ALTENIX.PL.Account.AccStatment.frmMunualInvPricing();

            if (gen.get_min_max_op_date().Rows.Count > 0)
            {

                if (frm3.get_wizard.rdbAllDuty.Checked == true)
                    m.lblAcc.Text = "قيمة بضاعة آخر المدة لغاية  " + gen.get_min_max_op_date().Rows[0][1].ToString();
                if (frm3.get_wizard.rdbAllDuty.Checked == false)
                {
                    DateTime t = frm3.get_wizard.DtpSpFrom.Value;
                    string d = t.ToString("yyyy/MM/dd", CultureInfo.InvariantCulture);
                    m.lblAcc.Text = "قيمة بضاعة آخر المدة لغاية  " + d;
                }


            }
            m.selectCost = select;
            m.date = frm3.get_wizard.DtpSpFrom.Value;
            m.NewYear = true;
            m.ShowDialog();


            // A result of 1 ticks chkManualPrice, which get_final then passes to the
            // inventory-cost and final-balance queries.
            if (m.select == 1)
                frm3.get_wizard.chkManualPrice.Checked= true;
        }

    }
}
