/*
 * Builds borrow line list windows: the base form places its filter controls in a side panel and
 * shows the lines in a grid. Search, by button or Enter, calls load_list, which binds the grid to
 * the virtual Fill and marks an empty result in the title. borrowList overrides Fill to pass the
 * filter values to Borrow.get_last_Borrow_List and keeps one shared instance in frm, which
 * get_dely recreates once it is disposed.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ALTENIX.BL;

namespace ALTENIX.PL.Stock
{
    /// <summary>
    /// Base of the borrow cards' line lists (borrowList, BorrowInvoiced): the filters on the right, which
    /// BL.Borrow reads from the list's shared instance (chkSp: between dtpFrom and dtpTo; chkDate: the day
    /// dtpDate) or takes as arguments (customer, month, item), and the lines below. A double-click on a
    /// line opens its card through the document finder.
    /// </summary>
    public class frmBorrowLines : Form
    {
        public CheckBox chkSp, chkDate;
        public DateTimePicker dtpFrom, dtpTo, dtpDate;
        public TextBox txtAccID, txtMonth, txtPrdID;
        public DataGridView dataGridView1;
        public Button btnSearch, btnPrint, btnExit;
        public Label lblTitle;
        internal Borrow bl = new Borrow();
        /// <summary>
        /// Created in the field initializer, which runs before the constructor body, so the helper
        /// methods can add controls to it.
        /// </summary>
        protected FlowLayoutPanel filters = new FlowLayoutPanel { Dock = DockStyle.Right, Width = 230, FlowDirection = FlowDirection.TopDown, WrapContents = false, AutoScroll = true };

        public frmBorrowLines(string title)
        {
            // Each helper adds its control to filters as soon as it is made, so this call order is
            // the panel's top-down order.
            chkSp = check("من تاريخ - الى تاريخ");
            dtpFrom = date(); dtpTo = date();
            chkDate = check("بتاريخ");
            dtpDate = date();
            txtAccID = text("رمز العميل");
            txtMonth = text("الشهر");
            txtPrdID = text("رمز المادة");
            btnSearch = button("بحث", delegate { Cursor.Current = Cursors.WaitCursor; load_list(); });
            // Name is the runtime type name set below, so each subclass prints under its own name.
            btnPrint = button("طباعة", delegate { if (dataGridView1.Rows.Count > 0) PrintDGV.Print_DataGridView(dataGridView1, lblTitle.Text, Name); });
            btnExit = button("خروج", delegate { Close(); });
            lblTitle = new Label { Dock = DockStyle.Top, Height = 30, TextAlign = ContentAlignment.MiddleCenter, Text = title };
            lblTitle.Font = new Font(lblTitle.Font.FontFamily, 12, FontStyle.Bold);
            dataGridView1 = new DataGridView
            {
                Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, AllowUserToDeleteRows = false,
                SelectionMode = DataGridViewSelectionMode.FullRowSelect, AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill
            };
            dataGridView1.CellDoubleClick += dataGridView1_CellDoubleClick;
            // The grid is added first so its Fill docking takes only the space left after the
            // title and filter panel are docked.
            Controls.Add(dataGridView1); Controls.Add(lblTitle); Controls.Add(filters);
            Text = title;
            Name = GetType().Name;
            ClientSize = new Size(960, 540);
            RightToLeft = RightToLeft.Yes;
            RightToLeftLayout = true;
            KeyPreview = true;
            // KeyPreview lets the form see these keys first, so Enter in any filter box also runs
            // a search.
            KeyDown += delegate (object s, KeyEventArgs e) { if (e.KeyCode == Keys.Escape) Close(); if (e.KeyCode == Keys.Return) btnSearch.PerformClick(); };
        }

        protected CheckBox check(string caption)
        {
            CheckBox c = new CheckBox { Text = caption, Width = 210 };
            filters.Controls.Add(c);
            return c;
        }

        DateTimePicker date()
        {
            DateTimePicker d = new DateTimePicker { Format = DateTimePickerFormat.Short, Width = 210 };
            filters.Controls.Add(d);
            return d;
        }

        protected TextBox text(string caption)
        {
            filters.Controls.Add(new Label { Text = caption, Width = 210, Height = 16 });
            TextBox t = new TextBox { Width = 210 };
            filters.Controls.Add(t);
            return t;
        }

        protected Button button(string caption, EventHandler click)
        {
            Button b = new Button { Text = caption, Width = 210 };
            b.Click += click;
            filters.Controls.Add(b);
            return b;
        }

        /// <summary>The list's lines for the filters.</summary>
        protected virtual DataTable Fill() { return new DataTable(); }

        public void load_list()
        {
            dataGridView1.DataSource = Fill();
            // Applies only when Fill returns a column with this name. The format affects only
            // DateTime values.
            if (dataGridView1.Columns.Contains("التاريخ")) dataGridView1.Columns["التاريخ"].DefaultCellStyle.Format = "yyyy/MM/dd";
            lblTitle.ForeColor = dataGridView1.Rows.Count == 0 ? Color.Red : Color.Black;
            // A successful search resets the title to the form's Text, which removes the
            // no-records suffix from an earlier empty search.
            lblTitle.Text = dataGridView1.Rows.Count == 0 ? Text + " - لا يوجد سجلات للبحث المحدد" : Text;
        }

        /// <summary>The line's card (column 0), found by the document finder with its borrow lookup on.</summary>
        private void dataGridView1_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // A header double-click gives row index -1 and has no card to open.
            if (e.RowIndex < 0) return;
            searchDoc search = new searchDoc();
            search.borrow = true;
            search.search_doc(dataGridView1.Rows[e.RowIndex].Cells[0].Value.ToString(), this);
        }
    }

    /// <summary>
    /// استعراض بطاقات الاستعارة: the lines of the borrow cards (get_last_Borrow_List); BL.Borrow reads its
    /// date filters through get_dely, the instance the menu opens.
    /// </summary>
    public class borrowList : frmBorrowLines
    {
        public static borrowList frm;

        public static borrowList get_dely
        {
            get
            {
                // A closed form is disposed, so the next access builds a fresh instance.
                if (frm == null || frm.IsDisposed) { frm = new borrowList(); }
                return frm;
            }
        }

        public borrowList() : base("استعراض بطاقات الاستعارة")
        {
            // The first live instance becomes the shared one. Later instances do not replace it
            // while it is alive.
            if (frm == null || frm.IsDisposed) frm = this;
        }

        protected override DataTable Fill()
        {
            // The date pickers pass their dates without the time part, and the text filters are
            // trimmed. The two checkboxes are not passed here.
            return bl.get_last_Borrow_List(txtAccID.Text.Trim(), dtpFrom.Value.Date, dtpTo.Value.Date, txtMonth.Text.Trim(), dtpDate.Value.Date, txtPrdID.Text.Trim());
        }
    }
}
