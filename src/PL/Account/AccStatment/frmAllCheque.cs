/*
 * Builds the cheque screen in code: a top panel of state boxes, sort choices and buttons, a
 * frmSearchOption docked on the right, and the grid filling the rest. Search passes the search
 * form's boxes, the due-date pickers and the remaining options to All_checque_statment and binds
 * the returned source to the grid. Double-clicking a row opens its document, and Print hands the
 * grid to PrintDGV. The static frm holds the one live instance that get_statment returns.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace ALTENIX.PL.Account.AccStatment
{
    /// <summary>
    /// Post-dated cheques (the cheque portfolio): AccStatment.All_checque_statment reads the period,
    /// day and cost-centre boxes of search and the state boxes here through get_statment; the other
    /// filters go as its arguments. A double-click on a row opens its document ("المستند").
    /// </summary>
    public partial class frmAllCheque : Form
    {
        public static frmAllCheque frm;
        /// <summary>
        /// Creates a new form only when none exists or the last one was disposed, so a closed
        /// screen is rebuilt on the next call.
        /// </summary>
        public static frmAllCheque get_statment
        {
            get
            {
                if (frm == null || frm.IsDisposed) frm = new frmAllCheque();
                return frm;
            }
        }

        public frmSearchOption search = new frmSearchOption();
        public CheckBox chkRows1, chkBalnced, chkDaman, chkChcequeDate, chkTahseel, chkSadad, chkReject,
            chkReturn, chkStartChic, chkChicIn, chkChicOut, chkShekaya, chkHolded;
        public DateTimePicker dtpChkFrom, dtpChkTo;
        public RadioButton rdbSort1, rdbSort2, rdbSort3;
        public DataGridView dataGridView1;
        public Button btnSearch, btnPrint, btnExit;
        FlowLayoutPanel states;

        public frmAllCheque()
        {
            // A form built directly with new also becomes the shared instance, but only when no
            // live one is held.
            if (frm == null || frm.IsDisposed) frm = this;
            states = new FlowLayoutPanel();
            states.Dock = DockStyle.Top;
            states.Height = 96;
            chkChicIn = check("الشيكات الواردة");
            chkChicOut = check("الشيكات الصادرة");
            chkStartChic = check("شيكات البداية");
            chkTahseel = check("برسم التحصيل");
            chkSadad = check("برسم السداد");
            chkBalnced = check("المحصّلة");
            chkDaman = check("برسم الضمان");
            chkReject = check("المرفوضة");
            chkReturn = check("المعادة");
            chkShekaya = check("بشكوى");
            chkHolded = check("المحجوزة");
            chkRows1 = check("فقط الأسطر المؤشرة");
            chkChcequeDate = check("تاريخ الاستحقاق من");
            dtpChkFrom = new DateTimePicker { Format = DateTimePickerFormat.Short, Width = 110 };
            dtpChkTo = new DateTimePicker { Format = DateTimePickerFormat.Short, Width = 110 };
            states.Controls.Add(dtpChkFrom);
            states.Controls.Add(dtpChkTo);
            rdbSort1 = new RadioButton { Text = "حسب تاريخ الاستحقاق", Width = 150, Checked = true };
            rdbSort2 = new RadioButton { Text = "حسب رقم السند", Width = 120 };
            rdbSort3 = new RadioButton { Text = "حسب الاسم", Width = 100 };
            states.Controls.AddRange(new Control[] { rdbSort1, rdbSort2, rdbSort3 });
            // By default, incoming, outgoing and opening cheques are shown.
            chkChicIn.Checked = chkChicOut.Checked = chkStartChic.Checked = true;
            btnSearch = button("بحث", btnSearch_Click);
            btnPrint = button("طباعة", btnPrint_Click);
            btnExit = button("خروج", delegate { Close(); });

            dataGridView1 = new DataGridView();
            dataGridView1.Dock = DockStyle.Fill;
            dataGridView1.ReadOnly = true;
            dataGridView1.AllowUserToAddRows = false;
            dataGridView1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dataGridView1.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            dataGridView1.CellDoubleClick += new DataGridViewCellEventHandler(dataGridView1_CellDoubleClick);

            // The search form is hosted as a child control, which needs TopLevel false before it
            // can be added to Controls.
            search.TopLevel = false;
            search.Dock = DockStyle.Right;
            search.Width = 340;
            search.btn = btnSearch;
            search.Show();

            // Docking is applied from the last control added to the first, so the grid, added
            // first, fills what the top panel and the right-hand search form leave.
            Controls.Add(dataGridView1);
            Controls.Add(search);
            Controls.Add(states);
            Text = "استعراض الشيكات المؤجلة";
            Name = "frmAllCheque";
            ClientSize = new Size(1100, 620);
            RightToLeft = RightToLeft.Yes;
            RightToLeftLayout = true;
            // KeyPreview lets Escape reach the form's KeyDown even when a child control has focus.
            KeyPreview = true;
            KeyDown += delegate (object sender, KeyEventArgs e) { if (e.KeyCode == Keys.Escape) Close(); };
        }

        /// <summary>
        /// Adds each box to the flow panel in creation order, so the order of the calls in the
        /// constructor sets the layout; the date pickers follow the due-date box.
        /// </summary>
        CheckBox check(string caption)
        {
            CheckBox c = new CheckBox();
            c.Text = caption;
            c.Width = 130;
            states.Controls.Add(c);
            return c;
        }

        Button button(string caption, EventHandler click)
        {
            Button b = new Button();
            b.Text = caption;
            b.Click += click;
            states.Controls.Add(b);
            return b;
        }

        /// <summary>
        /// The sort code sent to the query: 0 for due date, the default, 1 for voucher number and 2
        /// for name.
        /// </summary>
        int getSortby()
        {
            if (rdbSort2.Checked) return 1;
            if (rdbSort3.Checked) return 2;
            return 0;
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            ALTENIX.BL.AccStatment acc = new ALTENIX.BL.AccStatment();
            // The arguments are positional and must match All_checque_statment's parameter order
            // exactly; the two due-date pickers come between txtRak and txtStockBook.
            dataGridView1.DataSource = acc.All_checque_statment(search.txtAccID.Text, search.DtpSpFrom.Value, search.DtpSpTo.Value,
                search.txtDoc.Text, search.txtDeteles.Text, search.txtAccID1.Text, search.txtMonth.Text, search.txtPrdID.Text,
                search.txtAccBook.Text, search.txtPrj.Text, search.dtpDate.Value, search.txtDebit.Text, search.txtCredit.Text,
                search.txtPrdID1.Text, search.txtDeteles1.Text, search.txtTel.Text, search.txtOpMin.Text, search.txtOpMax.Text,
                search.txtStor.Text, search.txtRak.Text, dtpChkFrom.Value, dtpChkTo.Value, search.txtStockBook.Text,
                chkReturn.Checked, chkStartChic.Checked, chkChicIn.Checked, chkChicOut.Checked, getSortby(), chkShekaya.Checked,
                chkHolded.Checked);
        }

        private void dataGridView1_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Skips the header row, whose index is -1, and grids whose result has no document
            // column.
            if (e.RowIndex == -1 || !dataGridView1.Columns.Contains("المستند")) return;
            open_doc(dataGridView1.Rows[e.RowIndex].Cells["المستند"].Value.ToString());
        }

        /// <summary>
        /// Opens the document through searchDoc (frmAllCheque.Open.cs, which builds with searchDoc).
        /// </summary>
        partial void open_doc(string doc);

        private void btnPrint_Click(object sender, EventArgs e)
        {
            // With AllowUserToAddRows off, no placeholder row is counted, so an empty result
            // prints nothing.
            if (dataGridView1.Rows.Count == 0) return;
            ALTENIX.BL.PrintDGV.Print_DataGridView(dataGridView1, Text, Name);
        }
    }
}
