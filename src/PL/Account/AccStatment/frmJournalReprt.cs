using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace ALTENIX.PL.Account.AccStatment
{
    /// <summary>
    /// اليومية المفصلة (detailed journal report): the journal lines that pass the search options
    /// (frmSearchOption in the options tab; chkRows: only the lines ticked for the report), with their
    /// debit and credit totals. BL.AccStatment.journal_reprt reads the options through get_jornal.
    /// A document opens it with its Doc and stat 0 to show that document's entry at once; from the
    /// menu it opens on the options.
    /// </summary>
    public partial class frmJournalReprt : Form
    {
        public static frmJournalReprt frm;

        public static frmJournalReprt get_jornal
        {
            get
            {
                if (frm == null || frm.IsDisposed) { frm = new frmJournalReprt(); }
                return frm;
            }
        }

        public string Doc = "";
        public int stat = 0;
        public frmSearchOption search = new frmSearchOption();
        public CheckBox chkRows;
        public DataGridView dataGridView1;
        Label lblAcc;
        Button btnReload;
        TabControl tabControl1;
        DataTable dt = new DataTable();

        public frmJournalReprt()
        {
            if (frm == null) frm = this;
            tabControl1 = new TabControl();
            tabControl1.Dock = DockStyle.Fill;
            TabPage tabPage1 = new TabPage("اليومية");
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

            FlowLayoutPanel top = new FlowLayoutPanel();
            top.Dock = DockStyle.Top;
            top.Height = 34;
            btnReload = new Button();
            btnReload.Text = "عرض";
            btnReload.Size = new Size(90, 28);
            btnReload.Click += new EventHandler(btnReload_Click);
            chkRows = new CheckBox();
            chkRows.Text = "السطور المؤشرة فقط";
            chkRows.Width = 160;
            top.Controls.Add(btnReload);
            top.Controls.Add(chkRows);

            Controls.Add(tabControl1);
            Controls.Add(top);
            ClientSize = new Size(1000, 560);
            FormClosed += delegate { if (frm == this) frm = null; };
            Load += new EventHandler(frmJournalReprt_Load);
            Name = "frmJournalReprt";
            RightToLeft = RightToLeft.Yes;
            RightToLeftLayout = true;
            Text = "اليومية المفصلة";
            // A form must stop being top-level before it goes into the tab.
            search.TopLevel = false;
            search.Dock = DockStyle.Fill;
            tabPage2.Controls.Add(search);
            search.btn = btnReload;
        }

        private void frmJournalReprt_Load(object sender, EventArgs e)
        {
            search.Show();
            search.expand_all();
            if (stat == 0 && Doc != string.Empty)
            {
                search.txtDoc.Text = Doc;
                btnReload.PerformClick();
            }
            else tabControl1.SelectedIndex = 1;
        }

        private void btnReload_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            tabControl1.SelectedIndex = 0;
            load_journal();
            dataGridView1.DataSource = dt;
            if (dataGridView1.Columns.Contains("ID")) dataGridView1.Columns["ID"].Visible = false;
            double debit = 0, credit = 0;
            foreach (DataRow r in dt.Rows)
            {
                if (dt.Columns.Count > 6 && r[5] != DBNull.Value) debit += Convert.ToDouble(r[5]);
                if (dt.Columns.Count > 6 && r[6] != DBNull.Value) credit += Convert.ToDouble(r[6]);
            }
            lblAcc.Text = (search.txtDoc.Text != string.Empty ? "قيد المستند " + search.txtDoc.Text : "اليومية المفصلة")
                + "    عدد السطور " + dt.Rows.Count + "    مجموع المدين " + debit.ToString("#,0.00") + "    مجموع الدائن " + credit.ToString("#,0.00");
        }

        /// <summary>
        /// Fills dt with the lines through BL.AccStatment.journal_reprt (frmJournalReprt.Lines.cs, which
        /// builds with BL/AccStatment.cs).
        /// </summary>
        partial void load_journal();
    }
}
