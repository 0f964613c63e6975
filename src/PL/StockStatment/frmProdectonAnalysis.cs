/*
 * Builds the production analysis window: a top panel of filters created through small layout
 * helpers, with a grid below it. On load it fills the sale-price list and restores the saved
 * column and price choices. Show first saves the current choices, then asks ProdecionAnalysis for
 * the data, then hides grid columns by position according to the checkboxes. The book and product
 * fields are filled from modal picker windows, which report a choice through their select field.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ALTENIX.BL;

namespace ALTENIX.PL.StockStatment
{
    /// <summary>
    /// تحليل الانتاج: what the production orders made, per product or per order line (chkDetails), with
    /// its cost and its value at a sale price (BL.Prodection.ProdecionAnalysis). The filters: book, the
    /// period (when chkDate is ticked, which the BL reads from the open form), month, product range.
    /// The quantity / value columns shown and the price are kept (update_prodection_analysisOption).
    /// </summary>
    public class frmProdectonAnalysis : Form
    {
        public static frmProdectonAnalysis frm;

        public static frmProdectonAnalysis get_all_dely
        {
            get
            {
                // No FormClosed handler clears frm here. Instead, a closed window is detected
                // through IsDisposed and replaced on the next access.
                if (frm == null || frm.IsDisposed) { frm = new frmProdectonAnalysis(); }
                return frm;
            }
        }

        public CheckBox chkDate, chkDetails, chkUnit1, chkUnit2, chkValue;
        public TextBox txtBook, txtPrdID, txtPrdID1;
        public DateTimePicker dtpFrom, dtpTo;
        public ComboBox cmbMonth, cmbPrice;
        public Button btnBook, btnSearch, btnSearch1, btnShow;
        public DataGridView dataGridView1;
        Prodection prod = new Prodection();

        public frmProdectonAnalysis()
        {
            // Registers a directly built window as the shared instance only when none exists; the
            // business layer reads the period checkbox from that instance.
            if (frm == null) frm = this;
            Panel top = new Panel();
            top.Dock = DockStyle.Top;
            top.Height = 110;
            // x falls from right to left, so each caption sits to the right of its input. The
            // three rows sit at y 10, 42 and 74.
            label(top, "الدفتر", 1180, 10);
            txtBook = box(top, 1080, 10, 90);
            btnBook = button(top, "...", 1045, 9, 30, btnBook_Click);
            chkDate = check(top, "الفترة من", 930, 10);
            dtpFrom = date(top, 800, 10);
            label(top, "إلى", 760, 10);
            dtpTo = date(top, 630, 10);
            label(top, "الشهر", 560, 10);
            cmbMonth = new ComboBox();
            cmbMonth.DropDownStyle = ComboBoxStyle.DropDownList;
            // The blank first entry means no month is chosen; the other entries are "1" to "12".
            // cmbMonth.Text is sent unchanged, so a blank choice sends an empty string.
            cmbMonth.Items.Add("");
            for (int m = 1; m <= 12; m++) cmbMonth.Items.Add(m.ToString());
            cmbMonth.SetBounds(480, 10, 70, 24);
            top.Controls.Add(cmbMonth);
            label(top, "من المنتج", 1180, 42);
            txtPrdID = box(top, 1050, 42, 120);
            btnSearch = button(top, "...", 1015, 41, 30, delegate { pick(txtPrdID); });
            label(top, "إلى المنتج", 930, 42);
            txtPrdID1 = box(top, 800, 42, 120);
            btnSearch1 = button(top, "...", 765, 41, 30, delegate { pick(txtPrdID1); });
            label(top, "سعر البيع", 690, 42);
            cmbPrice = new ComboBox();
            cmbPrice.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbPrice.SetBounds(540, 42, 140, 24);
            top.Controls.Add(cmbPrice);
            chkDetails = check(top, "تفصيلي", 1150, 74);
            chkUnit1 = check(top, "الكمية", 1040, 74);
            chkUnit2 = check(top, "الكمية 2", 930, 74);
            chkValue = check(top, "القيم", 820, 74);
            btnShow = button(top, "عرض", 680, 72, 100, btnShow_Click);
            dataGridView1 = new DataGridView();
            dataGridView1.Dock = DockStyle.Fill;
            dataGridView1.ReadOnly = true;
            dataGridView1.AllowUserToAddRows = false;
            dataGridView1.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            Controls.Add(dataGridView1);
            Controls.Add(top);
            ClientSize = new Size(1260, 560);
            RightToLeft = RightToLeft.Yes;
            Text = "تحليل الانتاج الصناعي";
            Load += frmProdectonAnalysis_Load;
        }

        /// <summary>
        /// Every label is 70 pixels wide and sits 3 pixels lower than the y it is given.
        /// </summary>
        void label(Control parent, string text, int x, int y)
        {
            Label l = new Label();
            l.Text = text;
            l.SetBounds(x, y + 3, 70, 20);
            parent.Controls.Add(l);
        }

        TextBox box(Control parent, int x, int y, int w)
        {
            TextBox t = new TextBox();
            t.SetBounds(x, y, w, 24);
            parent.Controls.Add(t);
            return t;
        }

        /// <summary>
        /// Wires the click handler and adds the button to the parent. Callers keep the returned
        /// reference in the public button fields.
        /// </summary>
        Button button(Control parent, string text, int x, int y, int w, EventHandler click)
        {
            Button b = new Button();
            b.Text = text;
            b.SetBounds(x, y, w, 26);
            b.Click += click;
            parent.Controls.Add(b);
            return b;
        }

        CheckBox check(Control parent, string text, int x, int y)
        {
            CheckBox c = new CheckBox();
            c.Text = text;
            c.SetBounds(x, y, 100, 24);
            parent.Controls.Add(c);
            return c;
        }

        DateTimePicker date(Control parent, int x, int y)
        {
            DateTimePicker d = new DateTimePicker();
            d.Format = DateTimePickerFormat.Short;
            d.SetBounds(x, y, 120, 24);
            parent.Controls.Add(d);
            return d;
        }

        private void frmProdectonAnalysis_Load(object sender, EventArgs e)
        {
            // The price list is bound before the saved options are read, so that a saved PriceID
            // can be selected by value.
            cmbPrice.DataSource = prod.get_price_name_ProductionAnly();
            cmbPrice.DisplayMember = "PriceName";
            cmbPrice.ValueMember = "PriceID";
            DataTable option = prod.get_prodecion_analysisOption();
            // With no saved options row, the checkboxes stay unticked and the price list stays on
            // its first entry.
            if (option.Rows.Count == 0) return;
            chkUnit1.Checked = Convert.ToBoolean(option.Rows[0][0]);
            chkUnit2.Checked = Convert.ToBoolean(option.Rows[0][1]);
            chkValue.Checked = Convert.ToBoolean(option.Rows[0][2]);
            // Column 3 holds the saved PriceID; an empty value leaves the price list where it is.
            if (option.Rows[0][3].ToString() != string.Empty) cmbPrice.SelectedValue = Convert.ToInt32(option.Rows[0][3]);
        }

        private void btnBook_Click(object sender, EventArgs e)
        {
            // The book dialog is a shared instance. Its select is 1 only when a row was chosen,
            // and the first cell of that row becomes the book.
            Stock.frmProdectionBook.get_ProdectionBook.ShowDialog();
            if (Stock.frmProdectionBook.get_ProdectionBook.select == 1)
                txtBook.Text = Stock.frmProdectionBook.get_ProdectionBook.dataGridView1.CurrentRow.Cells[0].Value.ToString();
        }

        /// <summary>
        /// Serves both product-range buttons: target is the box that receives the first cell of the
        /// chosen product row.
        /// </summary>
        void pick(TextBox target)
        {
            frmPrdSearch.get_PrdSearch.ShowDialog();
            if (frmPrdSearch.get_PrdSearch.select == 1)
                target.Text = frmPrdSearch.get_PrdSearch.dataGridView1.CurrentRow.Cells[0].Value.ToString();
        }

        private void btnShow_Click(object sender, EventArgs e)
        {
            // When no price is selected, price falls back to 1. The same value is saved as text
            // together with the column choices.
            int price = cmbPrice.SelectedValue == null ? 1 : Convert.ToInt32(cmbPrice.SelectedValue);
            // The options are saved before the query runs, so the next load restores them even
            // when the report comes back empty.
            prod.update_prodection_analysisOption(chkUnit1.Checked, chkUnit2.Checked, chkValue.Checked, price.ToString());
            // Dates are cut to midnight through .Date, and the text filters are trimmed, so " P01
            // " is sent as "P01".
            dataGridView1.DataSource = prod.ProdecionAnalysis(txtBook.Text.Trim(), dtpFrom.Value.Date, dtpTo.Value.Date,
                cmbMonth.Text, txtPrdID.Text.Trim(), txtPrdID1.Text.Trim(), price, chkDetails.Checked);
            // Visibility goes by column position. Columns 2 and 3 show only in detailed mode, 4
            // with the first quantity, 5 with the second quantity, and every column from 6 on with
            // values. The result therefore needs at least six columns.
            dataGridView1.Columns[2].Visible = dataGridView1.Columns[3].Visible = chkDetails.Checked;
            dataGridView1.Columns[4].Visible = chkUnit1.Checked;
            dataGridView1.Columns[5].Visible = chkUnit2.Checked;
            for (int i = 6; i < dataGridView1.Columns.Count; i++) dataGridView1.Columns[i].Visible = chkValue.Checked;
        }
    }
}
