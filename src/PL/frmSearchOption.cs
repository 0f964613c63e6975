using System;
using System.Drawing;
using System.Windows.Forms;

namespace ALTENIX.PL
{
    /// <summary>
    /// Filter options of a report, embedded in the report's tab (TopLevel false): the period
    /// (chkSp: from DtpSpFrom to DtpSpTo; chkDate: up to dtpDate; txtMonth), operation numbers,
    /// accounts, items, project, stores, books, detail text and the selected cost centres
    /// (dataGridView3: id, name). The BL reads the controls straight from here. Enter runs the
    /// report through btn. Every group shows at first (the report's fold button folds them).
    /// </summary>
    public class frmSearchOption : Form
    {
        public static frmSearchOption frm;
        public Button btn;
        public bool IsStock = false;
        public CheckBox chkSp, chkDate, chkSelectedCost;
        public DateTimePicker DtpSpFrom, DtpSpTo, dtpDate;
        public TextBox txtMonth, txtOpMin, txtOpMax, txtDoc, txtAccID, txtAccName, txtAccID1, txtAccName1,
            txtDebit, txtCredit, txtAccBook, txtDeteles, txtDeteles1, txtPrj, txtPrdID, txtPrdName,
            txtPrdID1, txtPrdName1, txtStor, txtRak, txtStockBook, txtTel;
        public DataGridView dataGridView3;
        FlowLayoutPanel panel;
        GroupBox grpPeriod, grpAcc, grpStock, grpCost;

        public frmSearchOption()
        {
            if (frm == null) frm = this;
            panel = new FlowLayoutPanel();
            panel.Dock = DockStyle.Fill;
            panel.AutoScroll = true;
            panel.FlowDirection = FlowDirection.TopDown;
            panel.WrapContents = false;

            grpPeriod = group("الفترة");
            chkSp = check(grpPeriod, "من تاريخ", 0);
            DtpSpFrom = date(grpPeriod, 0);
            DtpSpTo = date(grpPeriod, 1);
            chkDate = check(grpPeriod, "حتى تاريخ", 2);
            dtpDate = date(grpPeriod, 2);
            txtMonth = text(grpPeriod, "الشهر", 3);
            txtOpMin = text(grpPeriod, "من عملية", 4);
            txtOpMax = text(grpPeriod, "الى عملية", 5);
            txtDoc = text(grpPeriod, "المستند", 6);

            grpAcc = group("الحسابات");
            txtAccID = text(grpAcc, "من حساب", 0);
            txtAccName = text(grpAcc, "اسم الحساب", 1);
            txtAccID1 = text(grpAcc, "الى حساب", 2);
            txtAccName1 = text(grpAcc, "اسم الحساب", 3);
            picker(txtAccID, txtAccName, false);
            picker(txtAccID1, txtAccName1, false);
            txtDebit = text(grpAcc, "مدين", 4);
            txtCredit = text(grpAcc, "دائن", 5);
            txtAccBook = text(grpAcc, "الدفتر", 6);
            txtDeteles = text(grpAcc, "البيان", 7);
            txtDeteles1 = text(grpAcc, "البيان 2", 8);
            txtPrj = text(grpAcc, "المشروع", 9);
            txtTel = text(grpAcc, "الهاتف", 10);

            grpStock = group("المخزون");
            txtPrdID = text(grpStock, "من مادة", 0);
            txtPrdName = text(grpStock, "اسم المادة", 1);
            txtPrdID1 = text(grpStock, "الى مادة", 2);
            txtPrdName1 = text(grpStock, "اسم المادة", 3);
            picker(txtPrdID, txtPrdName, true);
            picker(txtPrdID1, txtPrdName1, true);
            txtStor = text(grpStock, "المستودع", 4);
            txtRak = text(grpStock, "الرف", 5);
            txtStockBook = text(grpStock, "الدفتر", 6);

            grpCost = group("مراكز الكلفة");
            chkSelectedCost = check(grpCost, "المراكز المحددة", 0);
            dataGridView3 = new DataGridView();
            dataGridView3.Location = new Point(8, 46);
            dataGridView3.Size = new Size(300, 120);
            dataGridView3.ColumnCount = 2;
            dataGridView3.Columns[0].HeaderText = "الرقم";
            dataGridView3.Columns[1].HeaderText = "المركز";
            dataGridView3.AllowUserToAddRows = false;
            grpCost.Controls.Add(dataGridView3);
            grpCost.Height = 176;

            Controls.Add(panel);
            FormBorderStyle = FormBorderStyle.None;
            KeyPreview = true;
            KeyDown += new KeyEventHandler(frmSearchOption_KeyDown);
            Name = "frmSearchOption";
            RightToLeft = RightToLeft.Yes;
        }

        /// <summary>
        /// Never smaller than 1 x 1. Under Mono an embedded form laid out to nothing is unmapped, and
        /// when it grows again its showing lays it out again before it counts as mapped, round and
        /// round until the stack overflows: closing a maximised window over the accounts table
        /// shrank that table for a moment and the program stopped.
        /// </summary>
        protected override void SetBoundsCore(int x, int y, int width, int height, BoundsSpecified specified)
        {
            base.SetBoundsCore(x, y, Math.Max(width, 1), Math.Max(height, 1), specified);
        }

        GroupBox group(string caption)
        {
            GroupBox g = new GroupBox();
            g.Text = caption;
            g.Width = 320;
            panel.Controls.Add(g);
            return g;
        }

        CheckBox check(GroupBox g, string caption, int row)
        {
            CheckBox c = new CheckBox();
            c.Text = caption;
            c.Location = new Point(210, 18 + row * 28);
            c.Width = 100;
            g.Controls.Add(c);
            g.Height = Math.Max(g.Height, 50 + row * 28);
            return c;
        }

        DateTimePicker date(GroupBox g, int row)
        {
            DateTimePicker d = new DateTimePicker();
            d.Format = DateTimePickerFormat.Short;
            d.Location = new Point(8, 18 + row * 28);
            d.Width = 190;
            g.Controls.Add(d);
            g.Height = Math.Max(g.Height, 50 + row * 28);
            return d;
        }

        TextBox text(GroupBox g, string caption, int row)
        {
            Label l = new Label();
            l.Text = caption;
            l.Location = new Point(210, 20 + row * 28);
            l.Width = 100;
            TextBox t = new TextBox();
            t.Location = new Point(8, 18 + row * 28);
            t.Width = 190;
            g.Controls.Add(l);
            g.Controls.Add(t);
            g.Height = Math.Max(g.Height, 50 + row * 28);
            return t;
        }

        /// <summary>
        /// A "..." button beside an item or account code: the program's item or account search
        /// (frmPrdSearch, frmAccNameSearch) puts the chosen code and name in the two boxes.
        /// </summary>
        void picker(TextBox id, TextBox name, bool item)
        {
            Button b = new Button();
            b.Text = "...";
            b.SetBounds(id.Left, id.Top, 28, id.Height);
            id.Left += 32;
            id.Width -= 32;
            id.Parent.Controls.Add(b);
            b.Click += delegate
            {
                DataGridView grid;
                if (item)
                {
                    frmPrdSearch.get_PrdSearch.ShowDialog();
                    if (frmPrdSearch.get_PrdSearch.select != 1) return;
                    grid = frmPrdSearch.get_PrdSearch.dataGridView1;
                }
                else
                {
                    Account.frmAccNameSearch.get_AccNameSearch.mode = 0;
                    Account.frmAccNameSearch.get_AccNameSearch.ShowDialog();
                    if (Account.frmAccNameSearch.get_AccNameSearch.select != 1) return;
                    grid = Account.frmAccNameSearch.get_AccNameSearch.dataGridView1;
                }
                id.Text = grid.CurrentRow.Cells[0].FormattedValue.ToString();
                name.Text = grid.CurrentRow.Cells[1].FormattedValue.ToString();
            };
        }

        /// <summary>
        /// Shows every group of options.
        /// </summary>
        public void expand_all()
        {
            grpAcc.Visible = grpStock.Visible = grpCost.Visible = true;
        }

        /// <summary>
        /// Folds the options down to the period group.
        /// </summary>
        public void eclops_all()
        {
            grpAcc.Visible = grpStock.Visible = grpCost.Visible = false;
        }

        private void frmSearchOption_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return && btn != null)
                btn.PerformClick();
        }
    }
}
