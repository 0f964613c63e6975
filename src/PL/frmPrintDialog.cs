/*
 * Lists the report names stored in the report file named in the program's settings and lets the
 * user pick one. Load reads the names into the list. OK, Enter or a double-click confirms the
 * highlighted name by setting select to 1. Cancel, Escape or closing the window leaves select at
 * 0.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.Windows.Forms;

namespace ALTENIX.PL
{
    /// <summary>
    /// Chooses the print design of a document among the reports of the Access report file
    /// (Settings reportDir). When select is 1 the caller keeps lstARReports.SelectedItem, the
    /// report name, as its design.
    /// </summary>
    public class frmPrintDialog : Form
    {
        public int select = 0;
        public ListBox lstARReports;

        public frmPrintDialog()
        {
            lstARReports = new ListBox();
            lstARReports.Dock = DockStyle.Fill;
            // Double-clicking a name goes through the same check as OK, so it confirms only when
            // an item is selected.
            lstARReports.DoubleClick += new EventHandler(btnOK_Click);
            FlowLayoutPanel pnl = new FlowLayoutPanel();
            pnl.Dock = DockStyle.Bottom;
            pnl.Height = 40;
            Button btnOK = new Button();
            btnOK.Text = "موافق";
            btnOK.Size = new Size(88, 30);
            btnOK.Click += new EventHandler(btnOK_Click);
            Button btnCancel = new Button();
            btnCancel.Text = "الغاء";
            btnCancel.Size = new Size(88, 30);
            btnCancel.Click += delegate { Close(); };
            pnl.Controls.Add(btnOK);
            pnl.Controls.Add(btnCancel);
            Controls.Add(lstARReports);
            Controls.Add(pnl);
            AcceptButton = btnOK;
            CancelButton = btnCancel;
            ClientSize = new Size(340, 360);
            Load += new EventHandler(frmPrintDialog_Load);
            MinimizeBox = false;
            Name = "frmPrintDialog";
            RightToLeft = RightToLeft.Yes;
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "تصاميم الطباعة";
        }

        /// <summary>
        /// The report names are read from the Access file's system table, where reports have
        /// type -32764.
        /// </summary>
        private void frmPrintDialog_Load(object sender, EventArgs e)
        {
            // Starts unconfirmed on every load.
            select = 0;
            try
            {
                // The path comes from the reportDir setting and is opened through the ACE OLE DB
                // provider, so that provider must be installed. The connection is disposed once
                // the names are read.
                using (OleDbConnection cn = ALTENIX.DAL.DataAccessLayer1.NewConnection("Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + Properties.Settings.Default.reportDir + ";Persist Security Info=True"))
                {
                    DataTable reports = new DataTable();
                    new OleDbDataAdapter("SELECT Name FROM MSysObjects WHERE Type = -32764 ORDER BY Name", cn).Fill(reports);
                    foreach (DataRow r in reports.Rows) lstARReports.Items.Add(r[0].ToString());
                }
            }
            catch (Exception ex)
            {
                // A file that cannot be opened or read shows the error in the shared message box
                // and leaves the list empty, so nothing can be confirmed. The colours are set
                // every time because that box keeps them between uses.
                frmOK.get_Ok.lblText.Text = "تعذر قراءة ملف التقارير\n" + ex.Message;
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // With nothing highlighted, OK does nothing and the dialog stays open.
            if (lstARReports.SelectedItem == null) return;
            select = 1;
            Close();
        }
    }
}
