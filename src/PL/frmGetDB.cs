/*
 * Lists the user databases of the configured SQL Server and reports the chosen one. Load connects
 * to master with the stored server and login and reads the Databases schema collection. It drops
 * the four system databases and preselects the saved DB. OK, Enter and a double-click share one
 * handler, which refuses to close while nothing is selected.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;

namespace ALTENIX.PL
{
    /// <summary>
    /// Picks a company database of the server. The caller sets Text, shows the dialog and, when
    /// select is 1, reads databases.SelectedItem.
    /// </summary>
    public class frmGetDB : Form
    {
        public int select = 0;
        public ListBox databases;
        private Button btnOk;
        private Button btnCancel;

        public frmGetDB()
        {
            databases = new ListBox();
            btnOk = new Button();
            btnCancel = new Button();
            SuspendLayout();
            databases.Location = new Point(12, 12);
            databases.Size = new Size(296, 220);
            databases.Name = "databases";
            // Double-click reuses the OK handler, so it also needs a selection.
            databases.DoubleClick += new EventHandler(btnOk_Click);
            btnOk.Location = new Point(220, 242);
            btnOk.Size = new Size(88, 30);
            btnOk.Name = "btnOk";
            btnOk.Text = "موافق";
            btnOk.Click += new EventHandler(btnOk_Click);
            btnCancel.Location = new Point(124, 242);
            btnCancel.Size = new Size(88, 30);
            btnCancel.Name = "btnCancel";
            btnCancel.Text = "الغاء";
            btnCancel.Click += new EventHandler(btnCancel_Click);
            AcceptButton = btnOk;
            CancelButton = btnCancel;
            ClientSize = new Size(320, 284);
            Controls.AddRange(new Control[] { databases, btnOk, btnCancel });
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "frmGetDB";
            RightToLeft = RightToLeft.Yes;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "قاعدة البيانات";
            Load += new EventHandler(frmGetDB_Load);
            ResumeLayout(false);
        }

        /// <summary>
        /// Lists every database on the server except master, tempdb, model and msdb, the one in
        /// the settings selected.
        /// </summary>
        private void frmGetDB_Load(object sender, EventArgs e)
        {
            // select is reset on every load so an earlier OK does not carry over if the form is
            // shown again.
            select = 0;
            databases.Items.Clear();
            try
            {
                SqlConnection con = new SqlConnection("Server=" + Properties.Settings.Default.server + ";Database= master;User Id=" + Properties.Settings.Default.DbUser + ";Password=" + Properties.Settings.Default.DbPassword + ";");
                con.Open();
                // The schema call only needs the open connection. The connection is closed at once
                // and the rows are filtered in memory.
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
            // This runs even when listing failed, in which case the list is empty.
            databases.SelectedItem = Properties.Settings.Default.DB;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // Without a selection OK does nothing, so select stays 0 and the form stays open.
            if (databases.SelectedItem == null)
                return;
            select = 1;
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // select keeps the 0 set on load.
            Close();
        }
    }
}
