/*
 * Lends items to a customer and records their return, on top of VoucherGridForm's shared grid
 * handling. The constructor builds the controls. The Shown event runs load, which reads the
 * display options and the list of cards into dt. show then fills the header from dt at position,
 * and lines binds that card's rows (dt1) to the grid. set_edit switches between browsing and
 * editing, and save rewrites the header and every line before reloading. position indexes dt;
 * move, delete and show keep it in range or treat it as no card.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ALTENIX.BL;

namespace ALTENIX.PL.Stock
{
    /// <summary>
    /// The borrow card (بطاقة استعارة): items lent to a customer and taken back, through BL.Borrow. The
    /// header is the card's number, date, customer and remarks; each line an item, its unit, the quantity
    /// lent (معار) and the quantity back (مرتجع) in the item's three units, details and store, and whether
    /// it was invoiced. The lines grid is the shared VoucherGridForm's (columns 1 item, 3 unit, 4-6
    /// quantities); an item code typed in column 1 is looked up, one not found opens the item search.
    /// The document finder opens a card in the main window's Borrow slot (mode 1, position, txtPosition);
    /// edit is 1 while the card is being edited.
    /// </summary>
    public class frmBorrow : VoucherGridForm
    {
        /// <summary>
        /// With mode 0, load shows the last card. Any other value keeps the position the caller
        /// set, and load resets mode to 0 afterwards. edit is 1 while editing; the grid handlers,
        /// the customer lookup and the close prompt all check it.
        /// </summary>
        public int mode = 0, position = 0, edit = 0;
        public TextBox txtPosition, txtBorrowID, txtAccID, txtAccName, txtRemarks;
        public DateTimePicker dtpDate;
        public DataGridView dataGridView1;
        public CheckBox chkQty2, chkQty3, chkStor;
        public Button btnNew, btnSave, btnEdit, btnDelete, btnBack, btnNext, btnPrint, btnExit, btnSearch;
        Label lblQtyStock, lblTotal;
        ComboBox cmbDefultPrice = new ComboBox();
        /// <summary>
        /// dt holds one header row per card and position indexes it. dt1 is the grid's DataSource,
        /// so rows added to it show up as grid rows. Point_DT is filled by load and handed to the
        /// base through PointDT.
        /// </summary>
        DataTable dt = new DataTable(), dt1 = new DataTable(), Point_DT = new DataTable();
        /// <summary>
        /// Both are passed by reference to the base and to str.FNgetUnitIndex, which sets them for
        /// the unit of the row being edited.
        /// </summary>
        int UnitIndex = 1, UnitRdb = 1;
        Borrow bl = new Borrow();
        Stor str = new Stor();
        Product prd = new Product();
        records rec = new records();
        Gen gen = new Gen();

        protected override DataGridView Grid => dataGridView1;
        protected override int EditMode => edit;
        protected override Label QtyStockLabel => lblQtyStock;
        protected override ComboBox DefultPriceCombo => cmbDefultPrice;
        protected override DataTable PointDT => Point_DT;
        /// <summary>
        /// Returns a reference to the field itself, so the base class writing through it changes
        /// this form's UnitIndex.
        /// </summary>
        protected override ref int UnitIndexRef => ref UnitIndex;
        protected override ref int UnitRdbRef => ref UnitRdb;
        /// <summary>
        /// Numbers rows from 1 in grid order. It is rerun after rows are added, so the numbers
        /// never come from stored values.
        /// </summary>
        protected override void RowNum(DataGridView dgv) { foreach (DataGridViewRow r in dgv.Rows) r.Cells[0].Value = (r.Index + 1).ToString(); }
        protected override void CallBalance() => call_balance();

        public frmBorrow()
        {
            Name = "frmBorrow";
            Text = "بطاقة استعارة";
            RightToLeft = RightToLeft.Yes;
            RightToLeftLayout = true;
            ClientSize = new Size(1000, 560);
            // Lets the form's KeyDown see Escape while a grid cell or text box has the focus.
            KeyPreview = true;
            FlowLayoutPanel top = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 64 };
            FlowLayoutPanel bottom = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 40 };
            txtBorrowID = field(top, "رقم البطاقة", 60); txtBorrowID.ReadOnly = true;
            top.Controls.Add(new Label { Text = "التاريخ", AutoSize = true, Margin = new Padding(6, 6, 0, 0) });
            dtpDate = new DateTimePicker { Format = DateTimePickerFormat.Short, Width = 110 };
            top.Controls.Add(dtpDate);
            txtAccID = field(top, "العميل", 90);
            btnSearch = button(top, "...", btnSearch_Click);
            txtAccName = new TextBox { Width = 200, ReadOnly = true, TabStop = false };
            top.Controls.Add(txtAccName);
            txtRemarks = field(top, "ملاحظات", 200);
            chkQty2 = check(top, "الكمية 2"); chkQty3 = check(top, "الكمية 3"); chkStor = check(top, "المستودع");
            lblQtyStock = new Label { AutoSize = true, Margin = new Padding(10, 6, 0, 0), Visible = false };
            top.Controls.Add(lblQtyStock);
            dataGridView1 = new DataGridView { Dock = DockStyle.Fill, AllowUserToAddRows = false, AllowUserToDeleteRows = true, AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill };
            btnNew = button(bottom, "جديد", btnNew_Click); btnSave = button(bottom, "حفظ", btnSave_Click);
            btnEdit = button(bottom, "تعديل", btnEdit_Click); btnDelete = button(bottom, "حذف", btnDelete_Click);
            btnBack = button(bottom, "السابق", delegate { move(-1); });
            txtPosition = new TextBox { Width = 50, ReadOnly = true, Text = "0" };
            bottom.Controls.Add(txtPosition);
            btnNext = button(bottom, "التالي", delegate { move(1); });
            btnPrint = button(bottom, "طباعة", delegate { if (dataGridView1.Rows.Count > 0) PrintDGV.Print_DataGridView(dataGridView1, Text + " " + txtBorrowID.Text + " - " + txtAccName.Text, Name); });
            btnExit = button(bottom, "خروج", delegate { Close(); });
            lblTotal = new Label { AutoSize = true, Margin = new Padding(10, 8, 0, 0) };
            bottom.Controls.Add(lblTotal);
            // Docking follows the reverse of the order added: bottom docks first, then top, and
            // the grid fills what is left between them.
            Controls.Add(dataGridView1); Controls.Add(top); Controls.Add(bottom);

            dataGridView1.CellClick += dataGridView1_CellClick;
            dataGridView1.CellEndEdit += dataGridView1_CellEndEdit;
            // Two handlers on the same event run in the order attached, so the base's
            // dataGridView1_CellEndEdit runs before grid_CellEndEdit.
            dataGridView1.CellEndEdit += grid_CellEndEdit;
            dataGridView1.CellEnter += dataGridView1_CellEnter;
            dataGridView1.CellFormatting += dataGridView1_CellFormatting;
            dataGridView1.CellLeave += grid_CellLeave;
            dataGridView1.ColumnHeaderMouseDoubleClick += dataGridView1_ColumnHeaderMouseDoubleClick;
            dataGridView1.CellDoubleClick += grid_CellDoubleClick;
            // With a handler attached the grid shows no default error dialog when a value does not
            // suit its column.
            dataGridView1.DataError += delegate (object s, DataGridViewDataErrorEventArgs e) { e.Cancel = true; };
            txtAccID.Leave += delegate { account(); };
            cmbDefultPrice.Items.Add("");
            cmbDefultPrice.SelectedIndex = 0;
            foreach (CheckBox c in new[] { chkQty2, chkQty3, chkStor })
                c.CheckedChanged += delegate { if (Visible) bl.setBorrowOption(chkQty2.Checked, chkQty3.Checked, chkStor.Checked); columns(); };
            Shown += delegate { load(); };
            // Closing while editing asks first; answering no cancels the close.
            FormClosing += delegate (object s, FormClosingEventArgs e) { if (edit == 1) e.Cancel = !ask("هل تريد فعلا الانسحاب دون حفظ التعديلات ؟"); };
            // Escape closes only when not editing; while editing, leaving must go through the
            // close prompt.
            KeyDown += delegate (object s, KeyEventArgs e) { if (e.KeyCode == Keys.Escape && edit == 0) Close(); };
        }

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

        static CheckBox check(Control panel, string caption)
        {
            CheckBox c = new CheckBox { Text = caption, AutoSize = true, Margin = new Padding(10, 6, 0, 0) };
            panel.Controls.Add(c);
            return c;
        }

        /// <summary>
        /// Shows the shared OK dialog modally with red text.
        /// </summary>
        static void message(string text)
        {
            frmOK.get_Ok.lblText.Text = text;
            frmOK.get_Ok.lblText.ForeColor = Color.Red;
            frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
            frmOK.get_Ok.ShowDialog();
        }

        static bool ask(string text)
        {
            frmTowBtn.get_TowBtn.lblText.Text = text;
            frmTowBtn.get_TowBtn.lblText.ForeColor = Color.Black;
            frmTowBtn.get_TowBtn.lblText.BackColor = SystemColors.ButtonFace;
            frmTowBtn.get_TowBtn.ShowDialog();
            // True only when the two-button dialog's select is 1.
            return frmTowBtn.get_TowBtn.select == 1;
        }

        bool read_only()
        {
            // Column 4 of the user's row is the read-only flag. False returns at once; true shows
            // the message and returns true so the caller stops.
            if (!Convert.ToBoolean(gen.chech_admin_user(Properties.Settings.Default.User).Rows[0][4].ToString())) return false;
            message("خطأ أمني . لديكم صلاحية القراءة فقط ,راجع مدير النظام\nSecurity error. You have read-only permission, Call System Administrator");
            return true;
        }

        /// <summary>The cards; shows the last one, or the one at position when the finder opened it (mode 1).</summary>
        void load()
        {
            // The options are set before show, so columns() already sees the checks when the grid
            // is built.
            Point_DT = gen.get_owner();
            DataTable op = bl.getBorrowOption();
            chkQty2.Checked = Convert.ToBoolean(op.Rows[0][0]); chkQty3.Checked = Convert.ToBoolean(op.Rows[0][1]); chkStor.Checked = Convert.ToBoolean(op.Rows[0][2]);
            dt = bl.get_last_Borrow_no();
            // With no cards this gives -1, which show treats as no card.
            if (mode == 0) position = dt.Rows.Count - 1;
            mode = 0;
            show();
        }

        // get_last_Borrow_no: 0 number, 1 date, 2 customer, 3 its name, 4 remarks.
        void show()
        {
            // For example, after the only card is deleted, position is -1 and the header and grid
            // are cleared.
            if (position < 0 || position >= dt.Rows.Count)
            {
                txtBorrowID.Clear(); txtAccID.Clear(); txtAccName.Clear(); txtRemarks.Clear();
                txtPosition.Text = "0";
                dataGridView1.DataSource = null;
                set_edit(false);
                return;
            }
            DataRow r = dt.Rows[position];
            txtBorrowID.Text = r[0].ToString();
            dtpDate.Value = Convert.ToDateTime(r[1]);
            txtAccID.Text = r[2].ToString(); txtAccName.Text = r[3].ToString(); txtRemarks.Text = r[4].ToString();
            txtPosition.Text = (position + 1).ToString();
            // lines reads txtBorrowID, so the ID must be set first.
            lines();
            set_edit(false);
        }

        // The grid (get_last_Borrow_deteles): 0 row, 1 item, 2 name, 3 unit, 4-6 out, 7-9 back, 10 details,
        // 11 store, 12 invoiced, 13 line ID.
        void lines()
        {
            dt1 = bl.get_last_Borrow_deteles(txtBorrowID.Text);
            dataGridView1.DataSource = dt1;
            // Unsortable columns keep grid order equal to dt1's, which the row numbers and the
            // appended blank rows rely on.
            foreach (DataGridViewColumn c in dataGridView1.Columns) c.SortMode = DataGridViewColumnSortMode.NotSortable;
            columns();
            call_balance();
        }

        void columns()
        {
            // Before any card is bound the columns do not exist, so toggling a check does nothing.
            if (dataGridView1.Columns.Count < 14) return;
            dataGridView1.Columns[0].FillWeight = 30;
            // Each check shows or hides a unit's lent and back columns together.
            dataGridView1.Columns[5].Visible = dataGridView1.Columns[8].Visible = chkQty2.Checked;
            dataGridView1.Columns[6].Visible = dataGridView1.Columns[9].Visible = chkQty3.Checked;
            dataGridView1.Columns[11].Visible = chkStor.Checked;
            dataGridView1.Columns[13].Visible = false;
            // Row number, name and invoiced stay read-only, so the invoiced mark is saved as it
            // was loaded.
            foreach (int i in new[] { 0, 2, 12 }) dataGridView1.Columns[i].ReadOnly = true;
        }

        void set_edit(bool on)
        {
            edit = on ? 1 : 0;
            dataGridView1.ReadOnly = !on;
            // Five blank rows give room to type: editing a card with 3 lines shows 8 rows. Rows
            // without an item are skipped on save.
            if (on) for (int i = 0; i < 5; i++) dt1.Rows.Add();
            RowNum(dataGridView1);
            columns();
            txtAccID.ReadOnly = txtRemarks.ReadOnly = !on;
            dtpDate.Enabled = btnSearch.Enabled = on;
            btnSave.Enabled = on;
            btnNew.Enabled = !on;
            // For example, with 3 cards at position 0, Back is disabled and Next enabled.
            btnEdit.Enabled = btnDelete.Enabled = !on && dt.Rows.Count > 0;
            btnBack.Enabled = !on && position > 0;
            btnNext.Enabled = !on && position < dt.Rows.Count - 1;
        }

        static double num(object v)
        {
            double d;
            // Empty, null or unparsable text counts as 0.
            return double.TryParse(Convert.ToString(v), out d) ? d : 0;
        }

        /// <summary>The first unit's quantities lent and back, and what is still out.</summary>
        void call_balance()
        {
            double qout = 0, qin = 0;
            // Fewer than 14 columns means no card's lines are bound.
            if (dataGridView1.Columns.Count < 14) { lblTotal.Text = ""; return; }
            foreach (DataGridViewRow r in dataGridView1.Rows)
            {
                qout += num(r.Cells[4].Value);
                qin += num(r.Cells[7].Value);
            }
            // Only the first unit (columns 4 and 7) is summed. For example, lent 10 and 4 with 3
            // back reads معار 14 مرتجع 3 الباقي 11.
            lblTotal.Text = "معار " + qout + "   مرتجع " + qin + "   الباقي " + (qout - qin);
        }

        /// <summary>A typed customer is looked up; one not found is cleared.</summary>
        void account()
        {
            // Only while editing, so leaving the field while browsing keeps the shown customer.
            if (edit == 0) return;
            DataTable a = rec.Search_acc_name(txtAccID.Text.Trim());
            // Empty text or any count other than one clears both fields. A single match replaces
            // the typed text with its ID and name.
            if (txtAccID.Text.Trim() == string.Empty || a.Rows.Count != 1) { txtAccID.Clear(); txtAccName.Clear(); return; }
            txtAccID.Text = a.Rows[0][0].ToString();
            txtAccName.Text = a.Rows[0][1].ToString();
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            Account.frmAccNameSearch.get_AccNameSearch.mode = 1;
            Account.frmAccNameSearch.get_AccNameSearch.ShowDialog();
            // select 1 means a row was chosen; its cells 0 and 1 are the account's ID and name.
            if (Account.frmAccNameSearch.get_AccNameSearch.select != 1) return;
            txtAccID.Text = Account.frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[0].Value.ToString();
            txtAccName.Text = Account.frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[1].Value.ToString();
        }

        /// <summary>
        /// An item code typed in column 1 is looked up (its name and first unit, quantity 1 when none
        /// was typed); one that does not find exactly one item opens the item search. A quantity back
        /// typed in one unit (columns 7-9) gives the other two, as the lent ones do.
        /// </summary>
        private void grid_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            if (edit == 0) return;
            DataGridViewRow row = dataGridView1.Rows[e.RowIndex];
            // Ending an edit in the last row appends a blank one, so an empty row always waits
            // below.
            if (e.RowIndex == dataGridView1.Rows.Count - 1) { dt1.Rows.Add(); RowNum(dataGridView1); }
            if (e.ColumnIndex == 1)
            {
                string code = row.Cells[1].FormattedValue.ToString().Trim();
                // Clearing the code clears the name and unit but leaves the quantities.
                if (code == string.Empty) { row.Cells[2].Value = row.Cells[3].Value = ""; return; }
                DataTable p = prd.search_get_prd(code);
                // A single match fills the row. Otherwise the search is posted with BeginInvoke,
                // so its modal dialog opens after the grid has finished ending the edit.
                if (p.Rows.Count == 1) item(e.RowIndex, p.Rows[0][0].ToString(), p.Rows[0][1].ToString());
                else BeginInvoke((MethodInvoker)delegate { pick(e.RowIndex, code); });
            }
            // Only rows that already have an item are converted.
            if (e.ColumnIndex >= 7 && e.ColumnIndex <= 9 && row.Cells[1].FormattedValue.ToString() != string.Empty)
            {
                chk_numiric(e.ColumnIndex);
                str.FNgetUnitIndex(row.Cells[3].FormattedValue.ToString(), row.Cells[1].FormattedValue.ToString(), ref UnitIndex, ref UnitRdb);
                // Columns 7-9 are the back quantities, and e.ColumnIndex - 6 tells which unit was
                // typed: column 7 gives 1, column 9 gives 3.
                str.FNgetPrdUnits(row.Cells[1].FormattedValue.ToString(), UnitIndex, row.Cells[e.ColumnIndex].FormattedValue.ToString(), dataGridView1, e.RowIndex, 3, 7, 8, 9, e.ColumnIndex - 6);
                call_balance();
            }
        }

        void item(int r, string code, string name)
        {
            DataGridViewRow row = dataGridView1.Rows[r];
            row.Cells[1].Value = code;
            row.Cells[2].Value = name;
            // Defaults to 1 only when empty, so a quantity typed before the code is kept.
            if (row.Cells[4].FormattedValue.ToString() == string.Empty) row.Cells[4].Value = "1";
            // Unit 1 and typed position 1: fills the unit in column 3 and the lent columns 4-6
            // from the first-unit quantity.
            str.FNgetPrdUnits(code, 1, row.Cells[4].FormattedValue.ToString(), dataGridView1, r, 3, 4, 5, 6, 1);
            RowNum(dataGridView1);
            call_balance();
        }

        /// <summary>The item search, opened on the row's code; an item picked fills the row.</summary>
        void pick(int r, string text)
        {
            // The call may run later through BeginInvoke, after editing stopped or rows changed,
            // so both are checked again.
            if (edit == 0 || r >= dataGridView1.Rows.Count) return;
            frmPrdSearch.get_PrdSearch.txtSearch.Text = text;
            frmPrdSearch.get_PrdSearch.ShowDialog();
            // Picking an item fills the row and moves to its lent quantity. Otherwise code and
            // name are cleared, unless the code still finds exactly one item.
            if (frmPrdSearch.get_PrdSearch.select == 1)
            {
                item(r, frmPrdSearch.get_PrdSearch.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString(),
                    frmPrdSearch.get_PrdSearch.dataGridView1.CurrentRow.Cells[1].FormattedValue.ToString());
                dataGridView1.Focus();
                dataGridView1.CurrentCell = dataGridView1[4, r];
            }
            else if (prd.search_get_prd(dataGridView1.Rows[r].Cells[1].FormattedValue.ToString()).Rows.Count != 1)
                dataGridView1.Rows[r].Cells[1].Value = dataGridView1.Rows[r].Cells[2].Value = "";
        }

        private void grid_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Double-clicking the item column while editing opens the search with no text.
            if (e.RowIndex < 0 || e.ColumnIndex != 1 || edit == 0) return;
            pick(e.RowIndex, "");
        }

        /// <summary>The highlight VoucherGridForm gives the entered cell and its column comes off again.</summary>
        private void grid_CellLeave(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex < 0) return;
            // Header colours return to the defaults, and a null Style returns the cell to the
            // grid's default style.
            dataGridView1.Columns[e.ColumnIndex].HeaderCell.Style.BackColor = SystemColors.ButtonFace;
            dataGridView1.Columns[e.ColumnIndex].HeaderCell.Style.ForeColor = Color.Black;
            dataGridView1.Rows[e.RowIndex].Cells[e.ColumnIndex].Style = null;
        }

        private void btnNew_Click(object sender, EventArgs e)
        {
            if (read_only()) return;
            // The header is stored at once under this ID, so the new card is in the list before
            // anything is saved.
            string id = bl.get_last_Borrow_ID().Rows[0][0].ToString();
            bl.add_Borrow_no(id);
            dt = bl.get_last_Borrow_no();
            // The new card is taken to be the last row of the reloaded list.
            position = dt.Rows.Count - 1;
            show();
            // Set after show, because show loads the stored date.
            dtpDate.Value = DateTime.Today;
            set_edit(true);
            txtAccID.Focus();
        }

        private void btnEdit_Click(object sender, EventArgs e)
        {
            if (txtBorrowID.Text == string.Empty || read_only()) return;
            lines();   // as saved now: a line invoiced since the card was shown keeps its mark
            set_edit(true);
            dataGridView1.Focus();
        }

        /// <summary>The header and the lines with an item are written again; a line keeps its ID and invoiced mark.</summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            // Commits the cell still being typed, and runs its CellEndEdit handlers, before the
            // rows are read.
            dataGridView1.EndEdit();
            if (txtAccID.Text.Trim() == string.Empty)
            {
                message("يجب تحديد العميل\nSelect the customer");
                return;
            }
            string id = txtBorrowID.Text;
            bl.Update_BorrowNo(id, dtpDate.Value, txtAccID.Text, txtRemarks.Text);
            // All lines are deleted and written again, so a row cleared of its item disappears
            // from the card.
            bl.DeleteBorrowUpdate(id);
            foreach (DataGridViewRow r in dataGridView1.Rows)
            {
                if (r.Cells[1].FormattedValue.ToString().Trim() == string.Empty) continue;
                string line = r.Cells[13].FormattedValue.ToString();
                // Only rows without a stored line ID get a new one, asked for each such row.
                if (line == string.Empty) line = bl.get_last_BorrowDeteles_ID().Rows[0][0].ToString();
                // The back quantities (7-9) are passed before the lent ones (4-6).
                bl.Add_borrowDeteles(id, dtpDate.Value, r.Cells[1].FormattedValue.ToString().Trim(), r.Cells[3].FormattedValue.ToString(),
                    qty(r, 7), qty(r, 8), qty(r, 9), qty(r, 4), qty(r, 5), qty(r, 6),
                    r.Cells[10].FormattedValue.ToString(), r.Cells[11].FormattedValue.ToString(), txtAccID.Text,
                    (r.Cells[12].Value is bool && (bool)r.Cells[12].Value).ToString(), Convert.ToInt32(line));
            }
            set_edit(false);
            // position is kept, so the same index is shown again from the reloaded list.
            dt = bl.get_last_Borrow_no();
            show();
        }

        static string qty(DataGridViewRow r, int c)
        {
            string s = r.Cells[c].FormattedValue.ToString().Trim();
            decimal d;
            // Trimmed text that parses as a decimal is written back in the current culture, e.g. "
            // 3 " gives "3". Anything else, including empty, gives "".
            return decimal.TryParse(s, out d) ? d.ToString(System.Globalization.CultureInfo.CurrentCulture) : "";
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (txtBorrowID.Text == string.Empty || read_only()) return;
            if (!ask("هل تريد فعلا حذف البطاقة الحالية")) return;
            bl.DeleteBorrowNo(txtBorrowID.Text);
            dt = bl.get_last_Borrow_no();
            // Deleting the last of 5 cards at position 4 moves to 3. Deleting the only card gives
            // -1, and show clears the form.
            position = Math.Min(position, dt.Rows.Count - 1);
            show();
        }

        void move(int step)
        {
            // Keeps position within 0 to count-1. With no cards, Min gives -1 and Max gives 0,
            // which show then treats as out of range.
            position = Math.Max(0, Math.Min(position + step, dt.Rows.Count - 1));
            show();
        }
    }
}
