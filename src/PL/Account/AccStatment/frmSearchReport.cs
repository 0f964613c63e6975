using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace ALTENIX.PL.Account.AccStatment
{
    /// <summary>
    /// The shape the account and cost-centre report windows share: the report grid in the first tab,
    /// the search options (frmSearchOption) in the second, a bar with the show button and the report's
    /// own switches, and a line with the debit and credit totals. Each report fills the grid through
    /// its BL method in load_report.
    /// </summary>
    public class frmSearchReport : Form
    {
        public frmSearchOption search = new frmSearchOption();
        public DataGridView dataGridView1;
        protected Label lblAcc;
        protected Button btnReload;
        protected TabControl tabControl1;
        protected FlowLayoutPanel top;
        protected string caption;

        public frmSearchReport() : this("") { }

        protected frmSearchReport(string caption)
        {
            this.caption = caption;
            tabControl1 = new TabControl();
            tabControl1.Dock = DockStyle.Fill;
            TabPage tabPage1 = new TabPage("التقرير");
            TabPage tabPage2 = new TabPage("خيارات البحث");
            tabControl1.TabPages.Add(tabPage1);
            tabControl1.TabPages.Add(tabPage2);
            dataGridView1 = new DataGridView();
            dataGridView1.Dock = DockStyle.Fill;
            dataGridView1.ReadOnly = true;
            dataGridView1.AllowUserToAddRows = false;
            dataGridView1.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            lblAcc = new Label();
            lblAcc.Dock = DockStyle.Top;
            lblAcc.Height = 26;
            lblAcc.TextAlign = ContentAlignment.MiddleCenter;
            lblAcc.Font = new Font("Times New Roman", 11, FontStyle.Bold);
            tabPage1.Controls.Add(dataGridView1);
            tabPage1.Controls.Add(lblAcc);

            top = new FlowLayoutPanel();
            top.Dock = DockStyle.Top;
            top.Height = 34;
            btnReload = new Button();
            btnReload.Text = "عرض";
            btnReload.Size = new Size(90, 28);
            btnReload.Click += new EventHandler(btnReload_Click);
            top.Controls.Add(btnReload);

            Controls.Add(tabControl1);
            Controls.Add(top);
            ClientSize = new Size(1000, 560);
            RightToLeft = RightToLeft.Yes;
            RightToLeftLayout = true;
            Text = caption;
            search.TopLevel = false;
            search.Dock = DockStyle.Fill;
            tabPage2.Controls.Add(search);
            search.btn = btnReload;
            Load += delegate
            {
                search.Show();
                search.expand_all();
                if (!open_at_once()) tabControl1.SelectedIndex = 1;
            };
        }

        /// <summary>
        /// A switch of the report in the bar above the grid.
        /// </summary>
        protected CheckBox option(string text)
        {
            CheckBox c = new CheckBox();
            c.Text = text;
            c.AutoSize = true;
            c.Margin = new Padding(6, 8, 6, 0);
            top.Controls.Add(c);
            return c;
        }

        /// <summary>
        /// True when the form was opened for one account or centre and shows it at once.
        /// </summary>
        protected virtual bool open_at_once() { return false; }

        protected virtual DataTable load_report() { return new DataTable(); }

        protected void btnReload_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            tabControl1.SelectedIndex = 0;
            DataTable dt = load_report();
            dataGridView1.DataSource = dt;
            if (dataGridView1.Columns.Contains("ID")) dataGridView1.Columns["ID"].Visible = false;
            double debit = 0, credit = 0;
            foreach (DataRow r in dt.Rows)
            {
                if (dt.Columns.Contains("مدين") && r["مدين"] != DBNull.Value) debit += Convert.ToDouble(r["مدين"]);
                if (dt.Columns.Contains("دائن") && r["دائن"] != DBNull.Value) credit += Convert.ToDouble(r["دائن"]);
            }
            lblAcc.Text = caption + "    عدد السطور " + dt.Rows.Count + "    مجموع المدين " + debit.ToString("#,0.00")
                + "    مجموع الدائن " + credit.ToString("#,0.00");
        }
    }
}
