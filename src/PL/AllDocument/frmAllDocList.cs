using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace ALTENIX.PL.AllDocument
{
    /// <summary>
    /// Base of the document browse lists (frmAllEnt, frmAllRecNot, ... frmAllDely): the filter boxes
    /// on the right, the list below. DocumentBrows reads chkDate, ChkPost, ChkUnPost, chkRows (and
    /// chkRows1, chkChecked) straight from the list's shared instance; the text filters go as the
    /// arguments of Fill. Search fills dataGridView1; the rows' "تحديد" column (shown with chkselect)
    /// marks lines through update_acc_check under the list's tab; a double-click on a row opens its
    /// document ("المستند") through open_doc.
    /// </summary>
    public partial class frmAllDocList : Form
    {
        public CheckBox chkDate, ChkPost, ChkUnPost, chkRows, chkRows1, chkChecked, chkselect, chkFreez;
        public DateTimePicker dtpFrom, dtpTo;
        public TextBox txtBookNo, txtNo1, txtNo2, txtMonth, txtAccID, txtDoc, txtAmount, txtDeteles, txtPrd, txtPrj;
        public RadioButton rdbSort1, rdbSort2, rdbSort3;
        public DataGridView dataGridView1;
        public Button btnSearch, btnPrint, btnExportToExel, btnExit;
        public Label lblTitle;
        internal ALTENIX.BL.DocumentBrows acc = new ALTENIX.BL.DocumentBrows();
        /// <summary>The list's name for update_acc_check (which mark column of the journal line).</summary>
        protected string tab;
        FlowLayoutPanel filters;

        public frmAllDocList(string title, string tab)
        {
            this.tab = tab;
            filters = new FlowLayoutPanel();
            filters.Dock = DockStyle.Right;
            filters.Width = 250;
            filters.FlowDirection = FlowDirection.TopDown;
            filters.WrapContents = false;
            filters.AutoScroll = true;

            chkDate = check("من تاريخ");
            dtpFrom = date();
            dtpTo = date();
            txtMonth = text("الشهر");
            txtBookNo = text("الدفتر");
            txtNo1 = text("من رقم");
            txtNo2 = text("الى رقم");
            txtAccID = text("الحساب");
            txtDoc = text("المستند");
            txtAmount = text("المبلغ");
            txtDeteles = text("البيان");
            txtPrd = text("المادة");
            txtPrj = text("المشروع");
            ChkPost = check("السندات المرحّلة");
            ChkUnPost = check("السندات غير مرحّلة");
            chkFreez = check("السندات المجمّدة");
            ChkPost.Checked = ChkUnPost.Checked = true;
            chkRows = check("فقط الأسطر المؤشرة");
            chkRows1 = check("فقط المؤشرة 2");
            chkChecked = check("السندات المفوترة");
            chkselect = check("عرض عامود التحديد");
            rdbSort1 = radio("ترتيب حسب تاريخ السند");
            rdbSort2 = radio("ترتيب حسب رقم السند");
            rdbSort3 = radio("ترتيب حسب الاسم");
            rdbSort2.Checked = true;
            chkRows1.Visible = chkChecked.Visible = false;
            btnSearch = button("بحث", btnSearch_Click);
            btnPrint = button("طباعة", btnPrint_Click);
            btnExportToExel = button("تصدير", btnExportToExel_Click);
            btnExit = button("خروج", delegate { Close(); });

            lblTitle = new Label();
            lblTitle.Dock = DockStyle.Top;
            lblTitle.Height = 30;
            lblTitle.TextAlign = ContentAlignment.MiddleCenter;
            lblTitle.Font = new Font(Font.FontFamily, 12, FontStyle.Bold);
            lblTitle.Text = title;

            dataGridView1 = new DataGridView();
            dataGridView1.Dock = DockStyle.Fill;
            dataGridView1.ReadOnly = true;
            dataGridView1.AllowUserToAddRows = false;
            dataGridView1.AllowUserToDeleteRows = false;
            dataGridView1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dataGridView1.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            dataGridView1.CellClick += new DataGridViewCellEventHandler(dataGridView1_CellClick);
            dataGridView1.CellDoubleClick += new DataGridViewCellEventHandler(dataGridView1_CellDoubleClick);

            Controls.Add(dataGridView1);
            Controls.Add(lblTitle);
            Controls.Add(filters);
            Text = title;
            Name = GetType().Name;
            ClientSize = new Size(1000, 600);
            RightToLeft = RightToLeft.Yes;
            RightToLeftLayout = true;
            KeyPreview = true;
            KeyDown += new KeyEventHandler(frmAllDocList_KeyDown);
        }

        CheckBox check(string caption)
        {
            CheckBox c = new CheckBox();
            c.Text = caption;
            c.Width = 220;
            filters.Controls.Add(c);
            return c;
        }

        RadioButton radio(string caption)
        {
            RadioButton r = new RadioButton();
            r.Text = caption;
            r.Width = 220;
            filters.Controls.Add(r);
            return r;
        }

        DateTimePicker date()
        {
            DateTimePicker d = new DateTimePicker();
            d.Format = DateTimePickerFormat.Short;
            d.Width = 220;
            filters.Controls.Add(d);
            return d;
        }

        TextBox text(string caption)
        {
            Label l = new Label();
            l.Text = caption;
            l.Width = 220;
            l.Height = 16;
            TextBox t = new TextBox();
            t.Width = 220;
            filters.Controls.Add(l);
            filters.Controls.Add(t);
            return t;
        }

        Button button(string caption, EventHandler click)
        {
            Button b = new Button();
            b.Text = caption;
            b.Width = 220;
            b.Click += click;
            filters.Controls.Add(b);
            return b;
        }

        /// <summary>
        /// Hides filter boxes a list does not take, with their labels.
        /// </summary>
        protected void hide(params Control[] controls)
        {
            foreach (Control c in controls)
            {
                c.Visible = false;
                int i = filters.Controls.IndexOf(c);
                if (c is TextBox && i > 0 && filters.Controls[i - 1] is Label)
                    filters.Controls[i - 1].Visible = false;
            }
        }

        /// <summary>
        /// The list's rows for the filter boxes: each list calls its DocumentBrows method.
        /// </summary>
        protected virtual DataTable Fill()
        {
            return new DataTable();
        }

        /// <summary>
        /// 0 by date, 1 by number, 2 by name (rdbSort1..3).
        /// </summary>
        protected int getSortby()
        {
            if (rdbSort1.Checked) return 0;
            if (rdbSort2.Checked) return 1;
            if (rdbSort3.Checked) return 2;
            return 0;
        }

        /// <summary>
        /// Fills the list from the filter boxes.
        /// </summary>
        public void load_list()
        {
            dataGridView1.DataSource = null;
            dataGridView1.DataSource = Fill();
            if (dataGridView1.Columns.Contains("تحديد"))
                dataGridView1.Columns["تحديد"].Visible = chkselect.Checked;
            if (dataGridView1.Columns.Contains("ID"))
                dataGridView1.Columns["ID"].Visible = false;
            if (dataGridView1.Columns.Contains("التاريخ"))
                dataGridView1.Columns["التاريخ"].DefaultCellStyle.Format = "yyyy/MM/dd";
            lblTitle.ForeColor = dataGridView1.Rows.Count == 0 ? Color.Red : Color.Black;
            lblTitle.Text = dataGridView1.Rows.Count == 0 ? Text + " - لا يوجد سجلات للبحث المحدد" : Text;
        }

        /// <summary>
        /// A list with a search options dialog of its own asks it before Search fills the list; false
        /// (the dialog cancelled) leaves the list as it is.
        /// </summary>
        protected virtual bool ask_options() { return true; }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            if (!ask_options()) return;
            Cursor.Current = Cursors.WaitCursor;
            load_list();
        }

        private void dataGridView1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // The grid is read-only, so the mark is toggled here and stored by the line's ID.
            if (e.RowIndex == -1 || dataGridView1.Columns[e.ColumnIndex].Name != "تحديد" || !dataGridView1.Columns.Contains("ID"))
                return;
            DataGridViewRow row = dataGridView1.Rows[e.RowIndex];
            bool mark = row.Cells["تحديد"].FormattedValue.ToString() != "True";
            row.Cells["تحديد"].Value = mark;
            acc.update_acc_check(mark, row.Cells["ID"].Value.ToString(), tab);
        }

        private void dataGridView1_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex == -1 || !dataGridView1.Columns.Contains("المستند")) return;
            open_doc(dataGridView1.Rows[e.RowIndex].Cells["المستند"].Value.ToString());
        }

        /// <summary>
        /// Opens the document of a row through searchDoc (frmAllDocList.Open.cs, in the build with searchDoc).
        /// </summary>
        partial void open_doc(string doc);

        private void btnPrint_Click(object sender, EventArgs e)
        {
            if (dataGridView1.Rows.Count == 0) return;
            ALTENIX.BL.PrintDGV.Print_DataGridView(dataGridView1, lblTitle.Text, this.Name);
        }

        private void btnExportToExel_Click(object sender, EventArgs e)
        {
            frmExportToExel exper = new frmExportToExel();
            exper.dgv = dataGridView1;
            exper.titl = this.Text;
            exper.ShowDialog();
        }

        private void frmAllDocList_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
                Close();
            if (e.KeyCode == Keys.Return)
                btnSearch.PerformClick();
        }
    }
}
