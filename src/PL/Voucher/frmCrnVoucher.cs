/*
 * A form that shows and edits the currency vouchers of one chosen book, one voucher at a time. The
 * base class builds the controls and runs the whole workflow. The subclass constructors only fill
 * the delegate fields with their own business-layer procedures, and they must do so before the
 * form is shown. Control moves from Shown to chooseBook, then load, show and lines, and finally
 * call_balance. New writes a header row at once. Save deletes and rewrites every line, then
 * updates and posts the header. Delete marks the document deleted and recycles it. All of these
 * share dt (the book's vouchers), position (the shown row), dt1 (the grid's lines) and en (edit
 * mode).
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ALTENIX.BL;

namespace ALTENIX.PL.Voucher
{
    /// <summary>
    /// The foreign-currency invoice (frmCrnSales: currencies sold, frmCrnPurchase: currencies bought),
    /// a journal of lines in a currency: each line's account, its debit or credit in the currency, the
    /// currency and its rate; the local debit and credit are the currency amounts times the rate and
    /// must balance. The document finder opens one in the main window's slot (mode, position,
    /// txtPosition, txtBookNo, txtBookName, txtStartNo; en is 1 while it is being edited).
    /// </summary>
    public class frmCrnVoucher : Form
    {
        /// <summary>
        /// With mode 0, Shown asks for a book and load jumps to the last voucher. Any other mode
        /// keeps the book fields and position set by the caller, and load puts mode back to 0 after
        /// one use. en is 1 only between edit(true) and edit(false); it gates currency picking and
        /// the close prompt.
        /// </summary>
        public int mode = 0, position = 0, en = 0;
        public TextBox txtPosition, txtBookNo, txtBookName, txtStartNo;
        /// <summary>
        /// txtLastIntID holds the voucher id from column 1 of the voucher table and is passed as
        /// the id to the header and to every line. txtStartNo is hidden and holds the book's start
        /// number.
        /// </summary>
        public TextBox txtEntNo, txtRemarks, txtDoc, txtSno, txtLastIntID;
        public DateTimePicker dtpDate;
        public Label lblPost, lblBalance;
        public DataGridView dataGridView1;
        public Button btnNew, btnSave, btnEdit, btnDelete, btnBack, btnNext, btnBook;
        /// <summary>
        /// dt is indexed by position; dt1 is bound to the grid and rebuilt for each voucher.
        /// </summary>
        protected DataTable dt = new DataTable(), dt1 = new DataTable();
        protected Gen gen = new Gen();
        /// <summary>
        /// The document key is docName, then the book number, a slash and the voucher number; book
        /// 3 with number 12 gives docName + "3/12".
        /// </summary>
        readonly string docName;

        // What a subclass hands on to its own document's procedures.
        protected Func<DataTable> getBooks;
        /// <summary>
        /// These are null in the base class. If a subclass leaves one unset, the first use throws,
        /// starting with bookDialog in Shown.
        /// </summary>
        protected Func<int, DataTable> getVouchers, getNextNo;
        protected Func<string, DataTable> getNextID, getLines;
        /// <summary>
        /// The arguments are, in the order btnNew passes them: number, date, remarks, posting text,
        /// document, book, "no", id, book name and start number.
        /// </summary>
        protected Action<int, DateTime, string, string, string, int, string, int, string, string> addHeader;
        protected Action<int, DateTime, string, string, string, int, string, string> updateHeader;
        /// <summary>
        /// The parameter order must match the call in btnSave: local debit and credit come as
        /// doubles, the currency and currency amounts as text.
        /// </summary>
        protected delegate void LineWriter(string AccID, double Debit, double Credit, string Deteles, string Doc, DateTime AccDate,
            string post, int No, int ID, string InRecycle, string CostID, string Prj, string OtherAccID, string OP, string Sno,
            string CurrencyID, string CurrenctEq, string DebitCurrency, string CreditCurrency, string AccBook);
        protected LineWriter addLine;
        /// <summary>
        /// postHeader writes a posting text to the header and its lines; both subclasses ignore the
        /// second argument of toRecycle.
        /// </summary>
        protected Action<string, string> postHeader, toRecycle;
        /// <summary>
        /// chooseBook casts the returned form to frmPickList, so it must be one.
        /// </summary>
        protected Func<Form> bookDialog;

        public frmCrnVoucher(string title, string docName)
        {
            this.docName = docName;
            Text = title;
            RightToLeft = RightToLeft.Yes;
            RightToLeftLayout = true;
            ClientSize = new Size(1000, 560);
            StartPosition = FormStartPosition.CenterScreen;
            FlowLayoutPanel top = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 70 };
            FlowLayoutPanel bottom = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 40 };
            txtBookNo = field(top, "الدفتر", 50); txtBookName = field(top, "اسم الدفتر", 100); txtEntNo = field(top, "الرقم", 60);
            top.Controls.Add(new Label { Text = "التاريخ", AutoSize = true, Margin = new Padding(6, 6, 0, 0) });
            dtpDate = new DateTimePicker { Format = DateTimePickerFormat.Short, Width = 110 };
            top.Controls.Add(dtpDate);
            txtDoc = field(top, "المستند", 130); txtDoc.ReadOnly = true;
            txtSno = field(top, "الرقم الخاص", 80); txtRemarks = field(top, "البيان", 250);
            lblPost = new Label { AutoSize = true, Margin = new Padding(10, 6, 0, 0) };
            top.Controls.Add(lblPost);
            txtStartNo = new TextBox { Visible = false }; txtLastIntID = new TextBox { Visible = false };
            top.Controls.Add(txtStartNo); top.Controls.Add(txtLastIntID);
            // Users cannot add rows, so blank rows are added to dt1 explicitly: one in lines, ten
            // in New and five in Edit.
            dataGridView1 = new DataGridView { Dock = DockStyle.Fill, AllowUserToAddRows = false, AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill };
            btnNew = button(bottom, "جديد", btnNew_Click); btnSave = button(bottom, "حفظ", btnSave_Click);
            btnEdit = button(bottom, "تعديل", btnEdit_Click); btnDelete = button(bottom, "حذف", btnDelete_Click);
            btnBack = button(bottom, "السابق", delegate { move(-1); });
            txtPosition = new TextBox { Width = 50, ReadOnly = true, Text = "0" };
            bottom.Controls.Add(txtPosition);
            btnNext = button(bottom, "التالي", delegate { move(1); });
            btnBook = button(bottom, "الدفتر", delegate { chooseBook(); load(); });
            lblBalance = new Label { AutoSize = true, Margin = new Padding(10, 8, 0, 0) };
            bottom.Controls.Add(lblBalance);
            // The filling grid is added first so it is docked last and takes only the space left
            // by the two panels.
            Controls.Add(dataGridView1); Controls.Add(top); Controls.Add(bottom);
            // Every finished cell edit recomputes the local amounts and the totals.
            dataGridView1.CellEndEdit += delegate { call_balance(); };
            // Column 5 is the currency; the header row (-1) and view mode are skipped.
            dataGridView1.CellDoubleClick += delegate (object s, DataGridViewCellEventArgs e) { if (e.ColumnIndex == 5 && e.RowIndex >= 0 && en == 1) pickCurrency(e.RowIndex); };
            // In mode 0, cancelling the book dialog closes the form before anything is loaded.
            Shown += delegate { if (mode == 0 && !chooseBook()) { Close(); return; } load(); };
            // Answering anything but yes while editing keeps the form open.
            FormClosing += delegate (object s, FormClosingEventArgs e) { if (en == 1) { e.Cancel = !ask("هل تريد فعلا الانسحاب دون حفظ التعديلات ؟"); } };
        }

        /// <summary>
        /// The caption label and the box are added one after the other, so they flow in pairs.
        /// </summary>
        static TextBox field(Control panel, string caption, int width)
        {
            panel.Controls.Add(new Label { Text = caption, AutoSize = true, Margin = new Padding(6, 6, 0, 0) });
            TextBox t = new TextBox { Width = width };
            panel.Controls.Add(t);
            return t;
        }

        static Button button(Control panel, string caption, EventHandler click)
        {
            Button b = new Button { Text = caption, AutoSize = true };
            b.Click += click;
            panel.Controls.Add(b);
            return b;
        }

        /// <summary>
        /// Uses the shared frmOK instance, so the text stays set until the next message.
        /// </summary>
        static void message(string text)
        {
            frmOK.get_Ok.lblText.Text = text;
            frmOK.get_Ok.lblText.ForeColor = Color.Red;
            frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
            frmOK.get_Ok.ShowDialog();
        }

        /// <summary>
        /// True only when the shared two-button dialog reports select 1.
        /// </summary>
        static bool ask(string text)
        {
            frmTowBtn.get_TowBtn.lblText.Text = text;
            frmTowBtn.get_TowBtn.lblText.ForeColor = Color.Black;
            frmTowBtn.get_TowBtn.lblText.BackColor = SystemColors.ButtonFace;
            frmTowBtn.get_TowBtn.ShowDialog();
            return frmTowBtn.get_TowBtn.select == 1;
        }

        /// <summary>The book picked in the book dialog (number, name, start number).</summary>
        bool chooseBook()
        {
            // A book counts only when the dialog reports select 1 and a current row exists.
            frmPickList book = (frmPickList)bookDialog();
            book.ShowDialog();
            if (book.select != 1 || book.dataGridView1.CurrentRow == null) return false;
            txtBookNo.Text = book.dataGridView1.CurrentRow.Cells[0].Value.ToString();
            txtBookName.Text = book.dataGridView1.CurrentRow.Cells[1].Value.ToString();
            // A dialog grid with only two columns gives the start number "1".
            txtStartNo.Text = book.dataGridView1.Columns.Count > 2 ? book.dataGridView1.CurrentRow.Cells[2].Value.ToString() : "1";
            return true;
        }

        /// <summary>The book's vouchers; shows the last one (mode 0) or the one at position.</summary>
        void load()
        {
            // Convert.ToInt32 throws when no book number is set.
            dt = getVouchers(Convert.ToInt32(txtBookNo.Text));
            // An empty book gives -1, which show treats as no voucher.
            if (mode == 0) position = dt.Rows.Count - 1;
            mode = 0;
            show();
        }

        // get_last_X_no: 0 number, 1 id, 2 Doc, 3 date, 4 remarks, 5 posting state, 6 own number.
        void show()
        {
            edit(false);
            // An out-of-range position clears the fields and unbinds the grid, but position itself
            // is left unchanged.
            if (position < 0 || position >= dt.Rows.Count)
            {
                txtEntNo.Clear(); txtDoc.Clear(); txtRemarks.Clear(); txtSno.Clear(); txtLastIntID.Clear(); lblPost.Text = "";
                txtPosition.Text = "0";
                dataGridView1.DataSource = null;
                return;
            }
            DataRow r = dt.Rows[position];
            txtEntNo.Text = r[0].ToString(); txtLastIntID.Text = r[1].ToString(); txtDoc.Text = r[2].ToString();
            // Column 3 must hold a date; Convert.ToDateTime throws on DBNull.
            dtpDate.Value = Convert.ToDateTime(r[3]); txtRemarks.Text = r[4].ToString(); lblPost.Text = r[5].ToString();
            txtSno.Text = r[6].ToString();
            txtPosition.Text = (position + 1).ToString();
            lines();
        }

        // The grid: 0 row, 1 account, 2 its name, 3 debit in the currency, 4 credit in the currency,
        // 5 currency, 6 rate, 7 local debit, 8 local credit, 9 details, 10 cost centre, 11 project.
        void lines()
        {
            dt1 = getLines(txtDoc.Text);
            // One blank row lets a line be typed in, since users cannot add rows.
            dt1.Rows.Add();
            dataGridView1.DataSource = dt1;
            call_balance();
        }

        void edit(bool on)
        {
            en = on ? 1 : 0;
            dataGridView1.ReadOnly = !on;
            // The row number, account name and local amounts are derived, so they stay read-only.
            // The column count is checked because the grid has no columns before its first
            // binding.
            if (dataGridView1.Columns.Count > 8) { dataGridView1.Columns[0].ReadOnly = dataGridView1.Columns[2].ReadOnly = true; dataGridView1.Columns[7].ReadOnly = dataGridView1.Columns[8].ReadOnly = true; }
            txtRemarks.ReadOnly = txtSno.ReadOnly = txtEntNo.ReadOnly = !on;
            dtpDate.Enabled = on;
            btnSave.Enabled = on;
            btnNew.Enabled = btnEdit.Enabled = btnDelete.Enabled = btnBack.Enabled = btnNext.Enabled = btnBook.Enabled = !on;
            // In view mode, Edit and Delete need at least one voucher. Back and Next follow
            // position: with 3 vouchers at position 2, Back is on and Next is off.
            if (!on) { btnEdit.Enabled = btnDelete.Enabled = dt.Rows.Count > 0; btnBack.Enabled = position > 0; btnNext.Enabled = position < dt.Rows.Count - 1; }
        }

        /// <summary>The line's currency and its rate from the currency picker, as in the journal voucher's currency column.</summary>
        void pickCurrency(int row)
        {
            frmCurrencyList crnList = new frmCurrencyList();
            crnList.ShowDialog();
            if (crnList.select != 1 || crnList.dataGridView1.CurrentRow == null) return;
            // Commits any pending cell edit so it cannot overwrite the two cells written next.
            dataGridView1.EndEdit();
            // The picker's column 0 gives the currency and its column 2 gives the rate.
            dataGridView1.Rows[row].Cells[5].Value = crnList.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString();
            dataGridView1.Rows[row].Cells[6].Value = crnList.dataGridView1.CurrentRow.Cells[2].FormattedValue.ToString();
            call_balance();
        }

        static double num(object v)
        {
            double d;
            // Null, empty or unparseable values count as 0.
            return double.TryParse(Convert.ToString(v), out d) ? d : 0;
        }

        /// <summary>Each line's local amounts (currency amount x rate, a missing rate is 1) and the totals.</summary>
        double call_balance()
        {
            double debit = 0, credit = 0;
            // Fewer than 9 columns means the grid is not bound, and the voucher is reported as
            // balanced.
            if (dataGridView1.Columns.Count < 9) return 0;
            foreach (DataGridViewRow r in dataGridView1.Rows)
            {
                // Lines without an account are left out here, just as btnSave leaves them out.
                if (r.Cells[1].FormattedValue.ToString() == string.Empty) continue;
                // A currency debit of 100 at rate 3.75 gives a local debit of 375. With an empty
                // rate the local debit is 100.
                double rate = r.Cells[6].FormattedValue.ToString() == string.Empty ? 1 : num(r.Cells[6].Value);
                r.Cells[7].Value = (num(r.Cells[3].Value) * rate).ToString();
                r.Cells[8].Value = (num(r.Cells[4].Value) * rate).ToString();
                debit += num(r.Cells[7].Value);
                credit += num(r.Cells[8].Value);
            }
            lblBalance.Text = "مدين " + debit + "   دائن " + credit;
            // The result is debit minus credit, where 0 means balanced. Rounding to 6 places makes
            // floating-point residue such as 1e-12 count as balanced.
            return Math.Round(debit - credit, 6);
        }

        private void btnNew_Click(object sender, EventArgs e)
        {
            // Nothing happens until a book is chosen.
            if (txtBookNo.Text == string.Empty) return;
            // A true value in column 4 of the user's row means the user has read-only rights.
            if (Convert.ToBoolean(gen.chech_admin_user(Properties.Settings.Default.User).Rows[0][4].ToString()))
            {
                message("خطأ أمني . لديكم صلاحية القراءة فقط ,راجع مدير النظام\nSecurity error. You have read-only permission, Call System Administrator");
                return;
            }
            int book = Convert.ToInt32(txtBookNo.Text);
            txtLastIntID.Text = getNextID("").Rows[0][0].ToString();
            int no = Convert.ToInt32(getNextNo(book).Rows[0][0]);
            // When the book's next number is 1, the book's start number is used instead; with
            // start number 500, the first voucher is 500.
            txtEntNo.Text = (no == 1 && txtStartNo.Text != string.Empty ? Convert.ToInt32(txtStartNo.Text) : no).ToString();
            txtDoc.Text = docName + txtBookNo.Text + "/" + txtEntNo.Text;
            txtRemarks.Clear(); txtSno.Clear();
            dtpDate.Value = DateTime.Now;
            lblPost.Text = "غير مرحل";
            // The header row is written here, unposted, before any line is saved. Leaving without
            // saving keeps it.
            addHeader(Convert.ToInt32(txtEntNo.Text), dtpDate.Value, txtRemarks.Text, lblPost.Text, txtDoc.Text, book, "no", Convert.ToInt32(txtLastIntID.Text), txtBookName.Text, txtStartNo.Text);
            dt = getVouchers(book);
            // The new voucher is taken to be the last row of the reloaded book.
            position = dt.Rows.Count - 1;
            txtPosition.Text = dt.Rows.Count.ToString();
            dt1 = getLines(txtDoc.Text);
            // Ten blank rows are provided for entering lines.
            for (int i = 0; i < 10; i++) dt1.Rows.Add();
            dataGridView1.DataSource = dt1;
            edit(true);
        }

        private void btnEdit_Click(object sender, EventArgs e)
        {
            if (txtDoc.Text == string.Empty) return;
            if (Convert.ToBoolean(gen.chech_admin_user(Properties.Settings.Default.User).Rows[0][4].ToString()))
            {
                message("خطأ أمني . لديكم صلاحية القراءة فقط ,راجع مدير النظام\nSecurity error. You have read-only permission, Call System Administrator");
                return;
            }
            // A posted voucher must be unposted, header and lines, before editing. Declining
            // leaves it posted and in view mode.
            if (lblPost.Text == "مرحل")
            {
                if (!ask("الغاء ترحيل السند رقم " + txtEntNo.Text + "\nDelete Doument Posting")) return;
                postHeader(txtDoc.Text, "غير مرحل");
                lblPost.Text = "غير مرحل";
            }
            // Five extra blank rows are added for new lines.
            for (int i = 0; i < 5; i++) dt1.Rows.Add();
            edit(true);
        }

        /// <summary>The lines are written again; a balanced voucher is offered for posting.</summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            dataGridView1.EndEdit();
            // Computed before the lines are written, so the local columns 7 and 8 saved below are
            // current.
            double balance = call_balance();
            int book = Convert.ToInt32(txtBookNo.Text);
            // An existing operation number for the document is reused; otherwise get_last_op
            // supplies one.
            string op = gen.Chech_op_exist(txtDoc.Text).Rows.Count > 0 ? gen.Chech_op_exist(txtDoc.Text).Rows[0][0].ToString() : gen.get_last_op().Rows[0][0].ToString();
            // Each save first removes the document's existing lines and then writes all of them
            // again.
            new CrnSales().delete_ent_for_update(txtDoc.Text);
            foreach (DataGridViewRow r in dataGridView1.Rows)
            {
                if (r.Cells[1].FormattedValue.ToString() == string.Empty) continue;
                // An empty rate is saved as "1", matching how call_balance used it.
                string rate = r.Cells[6].FormattedValue.ToString() == string.Empty ? "1" : r.Cells[6].FormattedValue.ToString();
                addLine(r.Cells[1].FormattedValue.ToString(), num(r.Cells[7].Value), num(r.Cells[8].Value), r.Cells[9].FormattedValue.ToString(),
                    txtDoc.Text, dtpDate.Value, "غير مرحل", Convert.ToInt32(txtEntNo.Text), Convert.ToInt32(txtLastIntID.Text), "no",
                    r.Cells[10].FormattedValue.ToString(), r.Cells[11].FormattedValue.ToString(), "", op, txtSno.Text,
                    r.Cells[5].FormattedValue.ToString(), rate, num(r.Cells[3].Value).ToString(), num(r.Cells[4].Value).ToString(), txtBookNo.Text);
            }
            string post = "غير مرحل";
            // An unbalanced voucher is never posted; a balanced one is posted only if the user
            // agrees.
            if (balance != 0) message("السند غير متوازن");
            else if (ask("ترحيل السند رقم " + txtEntNo.Text)) post = "مرحل";
            // The flag is "0" for a balanced voucher and "1" for an unbalanced one.
            updateHeader(Convert.ToInt32(txtEntNo.Text), dtpDate.Value, txtRemarks.Text, post, txtDoc.Text, book, balance == 0 ? "0" : "1", txtSno.Text);
            // The chosen posting text is applied to both the header and its lines.
            postHeader(txtDoc.Text, post);
            gen.update_all_balance();
            dt = getVouchers(book);
            // The position is kept within range. An empty book gives Min -1 and then Max 0, which
            // show treats as no voucher.
            position = Math.Max(0, Math.Min(position, dt.Rows.Count - 1));
            show();
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (txtDoc.Text == string.Empty) return;
            if (Convert.ToBoolean(gen.chech_admin_user(Properties.Settings.Default.User).Rows[0][4].ToString()))
            {
                message("خطأ أمني . لديكم صلاحية القراءة فقط ,راجع مدير النظام\nSecurity error. You have read-only permission, Call System Administrator");
                return;
            }
            if (!ask("هل تريد فعلا حذف السند الحالي")) return;
            // The document is flagged deleted and then sent to the recycle tables through the
            // subclass.
            gen.setDocDeleted(txtDoc.Text, true);
            toRecycle(txtDoc.Text, null);
            gen.update_all_balance();
            dt = getVouchers(Convert.ToInt32(txtBookNo.Text));
            // Deleting the last of 5 vouchers at position 4 moves to position 3. Deleting the only
            // voucher gives -1, and show clears the fields.
            position = Math.Min(position, dt.Rows.Count - 1);
            show();
        }

        void move(int step)
        {
            // Moving back from position 0 stays at 0; moving forward from the last row stays on
            // it.
            position = Math.Max(0, Math.Min(position + step, dt.Rows.Count - 1));
            show();
        }
    }

    /// <summary>The foreign-currency sales invoice (currencies sold): its procedures through BL.CrnSales.</summary>
    public class frmCrnSales : frmCrnVoucher
    {
        /// <summary>
        /// The second argument becomes the prefix of each sales document key.
        /// </summary>
        public frmCrnSales() : base("فاتورة مبيع عملات أجنبية", "مبيع عملات")
        {
            CrnSales bl = new CrnSales();
            getVouchers = bl.get_last_CrnSales_no; getNextNo = bl.get_CrnSales_no; getNextID = bl.get_last_CrnSales_ID;
            getLines = bl.get_last_CrnSales_deteles; addHeader = bl.add_CrnSales_no; updateHeader = bl.updat_CrnSales_no;
            addLine = bl.add_CrnSales_deteles;
            // Posting updates the sales header and then its entry lines with the same text.
            postHeader = (doc, p) => { bl.post_CrnSales_no(doc, p); bl.post_ent_deteles(doc, p); };
            // The second argument is ignored.
            toRecycle = (doc, x) => { bl.sent_CrnSales_to_recycle(doc); bl.sent_ent_detles_to_recycle(doc); };
            // Each book choice opens a new sales-book dialog.
            bookDialog = () => new frmCrnSalesBook();
        }
    }

    /// <summary>The foreign-currency purchase invoice (currencies bought): its procedures through BL.crnPurshas.</summary>
    public class frmCrnPurchase : frmCrnVoucher
    {
        /// <summary>
        /// The second argument becomes the prefix of each purchase document key.
        /// </summary>
        public frmCrnPurchase() : base("فاتورة شراء عملات أجنبية", "شراء عملات")
        {
            crnPurshas bl = new crnPurshas();
            getVouchers = bl.get_last_CrnPurchase_no; getNextNo = bl.get_CrnPurchase_no; getNextID = bl.get_last_CrnPurchase_ID;
            getLines = bl.get_last_CrnPurchase_deteles; addHeader = bl.add_CrnPurchase_no; updateHeader = bl.updat_CrnPurchase_no;
            addLine = bl.add_CrnPurchase_deteles;
            // Posting updates the purchase header and then its entry lines with the same text.
            postHeader = (doc, p) => { bl.post_CrnPurchase_no(doc, p); bl.post_ent_deteles(doc, p); };
            toRecycle = (doc, x) => { bl.sent_CrnPurchase_to_recycle(doc); bl.sent_ent_detles_to_recycle(doc); };
            // Each book choice opens a new purchase-book dialog.
            bookDialog = () => new frmCrnPurchaseBook();
        }
    }
}
