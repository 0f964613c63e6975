using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace ALTENIX.PL.Account.AccStatment
{
    /// <summary>
    /// The shape the account and cost-centre report windows share: the report grid in the first tab,
    /// the search options (frmSearchOption) in the second, a bar with the show button and the report's
    /// own switches, and a line with the totals (the debit and credit unless the report sums its own
    /// columns). Each report fills the grid through its BL method in load_report.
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
        /// An input of the report in the bar above the grid: its caption and its box.
        /// </summary>
        protected TextBox input(string caption)
        {
            Label l = new Label();
            l.Text = caption;
            l.AutoSize = true;
            l.Margin = new Padding(6, 8, 0, 0);
            TextBox t = new TextBox();
            t.Width = 90;
            top.Controls.Add(l);
            top.Controls.Add(t);
            return t;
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
            lblAcc.Text = caption + "    عدد السطور " + dt.Rows.Count + totals(dt);
        }

        /// <summary>
        /// The totals on the line above the grid: the debit and the credit.
        /// </summary>
        protected virtual string totals(DataTable dt)
        {
            return "    مجموع المدين " + sum(dt, "مدين").ToString("#,0.00") + "    مجموع الدائن " + sum(dt, "دائن").ToString("#,0.00");
        }

        protected static double sum(DataTable dt, string column)
        {
            double total = 0;
            foreach (DataRow r in dt.Rows)
                if (dt.Columns.Contains(column) && r[column] != DBNull.Value) total += Convert.ToDouble(r[column]);
            return total;
        }

        /// <summary>
        /// A print button in the bar: the grid with the line above it as its title (PrintDGV).
        /// </summary>
        protected void print_button()
        {
            Button btnPrint = new Button();
            btnPrint.Text = "طباعة";
            btnPrint.Size = new Size(90, 28);
            btnPrint.Click += delegate { if (dataGridView1.Rows.Count > 0) BL.PrintDGV.Print_DataGridView(dataGridView1, lblAcc.Text, Name); };
            top.Controls.Add(btnPrint);
        }

        /// <summary>
        /// Where the rows are documents: a double-click on a row opens its document (the column
        /// "المستند") through searchDoc.
        /// </summary>
        protected void open_documents()
        {
            dataGridView1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dataGridView1.CellDoubleClick += delegate (object sender, DataGridViewCellEventArgs e)
            {
                if (e.RowIndex < 0 || !dataGridView1.Columns.Contains("المستند")) return;
                new searchDoc().search_doc(dataGridView1.Rows[e.RowIndex].Cells["المستند"].Value.ToString(), this);
            };
        }
    }
}
