/*
 * Shows an account statement in a grid, with a search-options form embedded in the left split
 * panel and a reload button that fetches the statement on a BackgroundWorker while a loading
 * dialog is shown modally. When the data arrives, load_acc_statment appends one blank row, binds
 * the table and calls total, which writes debit, credit and balance totals into that last row and
 * builds the header labels; column widths are then fitted. The totals are also kept in fields
 * because CellPainting draws the last row itself from them. One shared instance is exposed through
 * get_prd_act and cleared when the form closes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace ALTENIX.PL.Account.AccStatment {
    public partial class frmAccStatement_prd : Form {
        /// <summary>
        /// Formatted totals from total(): amt1 is the debit sum drawn in column 5 of the last row,
        /// amt2 the credit sum in column 6, amt_s the closing balance in column 7.
        /// </summary>
        private string amt1;
        private string amt2;
        private string amt_s;
        public static frmAccStatement_prd frm;
        /// <summary>
        /// Creates the form lazily and hooks FormClosed to clear frm, so the next access after a
        /// close builds a fresh instance.
        /// </summary>
        public static frmAccStatement_prd get_prd_act {
            get {
                if(frm == null) {
                    frm = new frmAccStatement_prd();
                    frm.FormClosed += new FormClosedEventHandler(frm_closed);
                }
                return frmAccStatement_prd.frm;
            }
        }
        private static void frm_closed(object sender, FormClosedEventArgs e) {
            frm = null;
        }
        ALTENIX.BL.records rec = new BL.records();
        ALTENIX.BL.Gen gen = new BL.Gen();
        /// <summary>
        /// Copy of the balance label text, drawn by CellPainting into column 1 of the totals row;
        /// empty when the label is hidden.
        /// </summary>
        string BalanceDetales = "";
        /// <summary>
        /// Tracks whether the search panel is shown; btnSwtch_Click flips it together with the
        /// split panel's collapse state.
        /// </summary>
        bool IsShow = true;
        DataTable dt = new DataTable();
        ALTENIX.BL.AccStatment acc = new BL.AccStatment();
        /// <summary>
        /// Options form whose fields supply every query argument; load embeds it in tabControl2.
        /// </summary>
        public frmSearchOption search = new frmSearchOption();
        public frmAccStatement_prd() {
            InitializeComponent();
            // Registers this instance as the shared one only when none is registered yet.
            if(frm == null) frm = this;
            new BL.ToolTripText() { frm = this, tip = toolTip1 }.Apply_toolTip();
            // Turns on the grid's non-public DoubleBuffered property through reflection, because
            // the grid is custom-painted cell by cell in CellPainting.
            typeof(DataGridView).GetProperty("DoubleBuffered", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(dataGridView1, true, null);
        }
        /// <summary>
        /// Freezes every column at its current width, then spreads the unused horizontal space
        /// equally over the visible columns. Example: grid width 800, visible widths summing to
        /// 500, row headers 41 and no scrollbar give 259 spare; with 4 visible columns each grows
        /// by 64, and the 3 leftover pixels from integer division are dropped.
        /// </summary>
        private void auto_col(DataGridView dgv) {
            if (dgv.ColumnCount == 0) return;
            int intColNumber = 0, intWidt = 0, intSumWidt = 0, vscrollsize = 0;

            for (int i = 0; i < dgv.Columns.Count; i++) {
                // Drops the minimum first, since a previous run locked MinimumWidth to the widened
                // width; the current width is read before AutoSizeMode is switched to None and
                // written back so it is kept.
                dgv.Columns[i].MinimumWidth = 2;
                int intColWidth = dgv.Columns[i].Width;
                dgv.Columns[i].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                dgv.Columns[i].Width = intColWidth;
            }
            for (int i = 0; i < dgv.Columns.Count; i++) {
                if (dgv.Columns[i].Visible == true) {
                    intSumWidt += dgv.Columns[i].Width;
                    intColNumber = intColNumber + 1;
                }
            }
            // A vertical scrollbar is assumed present when the visible rows are taller than the
            // grid, and its width is then kept out of the spare space.
            if (dgv.Height < dgv.Rows.GetRowsHeight(DataGridViewElementStates.Visible))  // scroll bar is shown
            {
                vscrollsize = SystemInformation.VerticalScrollBarWidth;
            }
            else {
                vscrollsize = 0;
            }
            intWidt = dgv.Width - intSumWidt - dgv.RowHeadersWidth - vscrollsize;
            // When the columns already overflow, widths are left as they are. The division below
            // runs only inside the visible branch, so a zero visible count never divides.
            if (intWidt < 0) return;
            for (int i = 0; i < dgv.Columns.Count; i++) {
                if (dgv.Columns[i].Visible == true) {
                    dgv.Columns[i].Width = dgv.Columns[i].Width + (intWidt / intColNumber);
                    dgv.Columns[i].MinimumWidth = dgv.Columns[i].Width;
                }

            }
        }
        /// <summary>
        /// Turning off sorting keeps rows in loaded order, which total and CellPainting rely on
        /// because both treat the last row as the totals row. The width fit then always targets
        /// dataGridView1.
        /// </summary>
        private void resize_dgv(DataGridView dgv) {
            foreach (DataGridViewColumn dgvc in dgv.Columns) {
                dgvc.SortMode = DataGridViewColumnSortMode.NotSortable;
            }
            auto_col(dataGridView1);
        }
        /// <summary>
        /// Builds the header and balance labels from the search options and grid rows, and fills
        /// the totals row; it must run after binding and after the blank row is appended.
        /// </summary>
        private void total() {
            double sum = 0, amt = 0, amt_sum = 0;
            DateTime min = new DateTime(9999, 10, 10), max = new DateTime(1000, 10, 10), dmax = new DateTime(9999, 10, 10), dmin = new DateTime(1000, 10, 10), dt;
            foreach (DataGridViewRow row in dataGridView1.Rows) {
                if (row.Cells["التاريخ"].FormattedValue.ToString() != string.Empty) {
                    dt = Convert.ToDateTime(row.Cells["التاريخ"].Value);
                    if (min > dt) {
                        min = dt;
                    }

                    if (max < dt) {
                        max = dt;
                    }
                }
            }
            // min starts at the dmax sentinel and max at dmin, so equality after the loop means no
            // row had a date; the fallbacks read columns 1 and 2 of gen.get_co_name().
            if (min == dmax) {
                min = Convert.ToDateTime(gen.get_co_name().Rows[0][1].ToString());
            }
            if (max == dmin) {
                max = Convert.ToDateTime(gen.get_co_name().Rows[0][2].ToString());
            }
            if (dataGridView1.Rows.Count > 0) { lblAcc.BackColor = SystemColors.ButtonFace; lblAcc.Visible = true; }
            else lblAcc.Visible = false;
            DataTable dp = new DataTable();
            // The header defaults to the range from get_min_max_op_date, then is overwritten in
            // order by a specific range, a single day and a month, so the last matching option
            // wins.
            dp = gen.get_min_max_op_date();
            if (ALTENIX.Properties.Settings.Default.language == "ar") {
                lblAcc.Text = "كشف حساب " + search.txtAccName.Text + " " + search.txtPrj.Text + " من تاريخ " + dp.Rows[0][0].ToString() + " لغاية " + dp.Rows[0][1].ToString();
                if (search.chkSp.Checked) { lblAcc.Text = "كشف حساب " + search.txtAccName.Text + " " + search.txtPrj.Text + " من تاريخ " + search.DtpSpFrom.Text + " لغاية " + search.DtpSpTo.Text; }
                if (search.chkDate.Checked) { lblAcc.Text = "كشف حساب " + search.txtAccName.Text + " " + search.txtPrj.Text + " في يوم " + search.dtpDate.Text; }
                if (search.txtMonth.Text != string.Empty) { lblAcc.Text = "كشف حساب " + search.txtAccName.Text + " " + search.txtPrj.Text + " عن شهر " + search.txtMonth.Text; }
            }
            if (ALTENIX.Properties.Settings.Default.language == "en") {
                lblAcc.Text = "Account Statement " + search.txtAccName.Text + " " + search.txtPrj.Text + " from " + dp.Rows[0][0].ToString() + " to " + dp.Rows[0][1].ToString();
                if (search.chkSp.Checked) { lblAcc.Text = "Account Statement " + search.txtAccName.Text + " " + search.txtPrj.Text + " from " + search.DtpSpFrom.Text + " to " + search.DtpSpTo.Text; }
                if (search.chkDate.Checked) { lblAcc.Text = "Account Statement " + search.txtAccName.Text + " " + search.txtPrj.Text + " in day " + search.dtpDate.Text + ""; }
                if (search.txtMonth.Text != string.Empty) { lblAcc.Text = "Account Statement " + search.txtAccName.Text + " " + search.txtPrj.Text + " in mounth " + search.txtMonth.Text; }

            }

            // Reset so the totals row shows zero if the try block fails before the balance is
            // formatted.
            amt_s = "0";
            try {
                // Stops before the last row, the blank totals row, so earlier totals are never
                // summed again. Empty formatted cells are skipped.
                for (int i = 0; i < dataGridView1.Rows.Count - 1; i++) {
                    if (dataGridView1.Rows[i].Cells[5].FormattedValue.ToString() != string.Empty) {
                        amt += Convert.ToDouble(dataGridView1.Rows[i].Cells[5].FormattedValue.ToString());
                    }
                    if (dataGridView1.Rows[i].Cells[6].FormattedValue.ToString() != string.Empty) {
                        amt_sum += Convert.ToDouble(dataGridView1.Rows[i].Cells[6].FormattedValue.ToString());
                    }
                }
                // The format pattern takes its decimals from column 18 of the owner row: if that
                // field holds "00", the pattern is "{0:#,0.00}" and 1234.5 becomes "1,234.50".
                amt1 = Convert.ToString(string.Format("{0:#,0." + gen.get_owner().Rows[0][18].ToString() + "}", Convert.ToDouble(amt)));
                amt2 = Convert.ToString(string.Format("{0:#,0." + gen.get_owner().Rows[0][18].ToString() + "}", Convert.ToDouble(amt_sum)));
                // The closing balance is column 7 of the second-to-last row, the last data row.
                // With only the blank row, index -1 throws and the catch runs.
                sum = Convert.ToDouble(dataGridView1.Rows[dataGridView1.Rows.Count - 2].Cells[7].Value.ToString());
                amt_s = Convert.ToString(string.Format("{0:#,0." + gen.get_owner().Rows[0][18].ToString() + "}", Convert.ToDouble(sum)));

                dataGridView1.Rows[dataGridView1.Rows.Count - 1].Cells[5].Value = amt1; //  debit
                dataGridView1.Rows[dataGridView1.Rows.Count - 1].Cells[6].Value = amt2; // credit
                dataGridView1.Rows[dataGridView1.Rows.Count - 1].Cells[7].Value = amt_s;
                // The sign picks the label: positive is debit, negative is shown as its absolute
                // value under credit, and zero gets the zero-balance text.
                if (sum > 0) { lblBalance.Visible = true; if (ALTENIX.Properties.Settings.Default.language == "ar") lblBalance.Text = "الرصيد مدين  " + Convert.ToString(string.Format("{0:#,0." + gen.get_owner().Rows[0][18].ToString() + "}", Convert.ToDouble(sum))); if (ALTENIX.Properties.Settings.Default.language == "en") lblBalance.Text = "Debit  " + Convert.ToString(string.Format("{0:#,0." + gen.get_owner().Rows[0][18].ToString() + "}", Convert.ToDouble(sum))); }
                if (sum < 0) { lblBalance.Visible = true; sum *= -1; if (ALTENIX.Properties.Settings.Default.language == "ar") lblBalance.Text = "الرصيد دائن  " + Convert.ToString(string.Format("{0:#,0." + gen.get_owner().Rows[0][18].ToString() + "}", Convert.ToDouble(sum))); if (ALTENIX.Properties.Settings.Default.language == "en") lblBalance.Text = "Credit  " + Convert.ToString(string.Format("{0:#,0." + gen.get_owner().Rows[0][18].ToString() + "}", Convert.ToDouble(sum))); }
                if (sum == 0) { lblBalance.Visible = true; if (ALTENIX.Properties.Settings.Default.language == "ar") lblBalance.Text = "الرصيد صفر"; if (ALTENIX.Properties.Settings.Default.language == "en") lblBalance.Text = "Balance is zero"; }

            }
            catch {
                // Only the text changes here; the label keeps whatever visibility it had.
                lblBalance.Text = "الرصيد صفر";
            }
            if (lblBalance.Visible) BalanceDetales = lblBalance.Text; else BalanceDetales = "";

            // A single row is the appended blank row alone, so no statement lines matched; the
            // header turns red and the balance is hidden.
            if (dataGridView1.RowCount == 1) {
                lblAcc.Visible = true;
                if (ALTENIX.Properties.Settings.Default.language == "ar") lblAcc.Text = "لا يوجد سجلات للحساب المحدد";
                if (ALTENIX.Properties.Settings.Default.language == "en") lblAcc.Text = "There are no records for the selected account";
                lblAcc.BackColor = Color.Red;
                lblBalance.Visible = false;
            }

            try {
                // Column 0 is hidden when the account found by ID carries the detail-account label
                // in its third field; lookup errors such as no matching row are swallowed, leaving
                // the column's visibility unchanged.
                if (rec.searach_acc_by_ID(search.txtAccID.Text, "").Rows[0][2].ToString() == "حساب تفصيلي") {
                    dataGridView1.Columns[0].Visible = false;
                }
                else {
                    dataGridView1.Columns[0].Visible = true;
                }
            }
            catch { }
        }
        private void btnExit_Click(object sender, EventArgs e) {
            Close();
        }

        /// <summary>
        /// Runs once from Shown. The search form must have TopLevel set to false before WinForms
        /// accepts it as a child control.
        /// </summary>
        private void load() {
            Cursor.Current = Cursors.WaitCursor;
            read_option();
            search.TopLevel = false;
            search.Size = new Size(tabControl2.Size.Width, tabControl2.Size.Height);
            search.Dock = DockStyle.Fill;
            // Hands the reload button to the search form.
            search.btn = btnRload;
            tabControl2.Controls.Add(search);
            search.Show();
            BringToFront();
            Focus();
            // KeyPreview lets frmPrdAcion_KeyDown see Escape even while a child control has focus.
            KeyPreview = true;

        }

        private void read_option() {
        }
        private void Set_option() {
        }
        /// <summary>
        /// When column 26 of the owner row is true, the operation range is reset to the full
        /// minimum and maximum first; btnFalg then shows whenever the range differs from that full
        /// range.
        /// </summary>
        private void btnRload_Click(object sender, EventArgs e) {
            BL.Gen g = new BL.Gen();
            if (Convert.ToBoolean(g.get_owner().Rows[0][26].ToString())) { search.txtOpMin.Text = g.get_max_min_op().Rows[0][0].ToString(); search.txtOpMax.Text = g.get_max_min_op().Rows[0][1].ToString(); }
            if (search.txtOpMin.Text == g.get_max_min_op().Rows[0][0].ToString() && search.txtOpMax.Text == g.get_max_min_op().Rows[0][1].ToString()) btnFalg.Visible = false; else btnFalg.Visible = true;
            // When column 11 of the owner row is "True", the search panel is collapsed before
            // loading.
            if (g.get_owner().Rows[0][11].ToString() == "True" && tabControl2.Visible == true) btnSwtch.PerformClick();
            tabControl1.SelectedIndex = 0;
            call_laod_acc_statment();
        }
        /// <summary>
        /// Runs on a thread-pool thread; load_acc_statment marshals all grid work back through
        /// Invoke.
        /// </summary>
        public void worker_DoWork(object sender, DoWorkEventArgs e) {
            //slow method that should not block the GUI
            load_acc_statment();
        }
        /// <summary>
        /// RunWorkerAsync starts first, then ShowDialog blocks here until the loading form is
        /// closed, either by load_acc_statment on success or by the completed handler on error.
        /// </summary>
        void call_laod_acc_statment() {
            //setup background thread
            BackgroundWorker worker = null;
            worker = new BackgroundWorker();

            //what to do in the background thread
            worker.DoWork += new DoWorkEventHandler(worker_DoWork);
            worker.RunWorkerCompleted += (s, ev) =>
            {
                // On success the loading form was already closed inside the Invoke, so nothing is
                // left to do.
                if (ev.Error == null) return;
                frmLoading.get_frmLoading.Close();
                frmOK.get_Ok.lblText.Text = ev.Error.Message;
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
            };
            worker.RunWorkerAsync();
            //start the form that shows progrss
            frmLoading.get_frmLoading.ShowDialog();
        }
        private void load_acc_statment() {

            // Every search field is passed positionally to acc.AccStatement_prd, and the result
            // replaces dt.
            dt = acc.AccStatement_prd(search.txtAccID.Text, search.DtpSpFrom.Value, search.DtpSpTo.Value,
                search.txtDoc.Text, search.txtDeteles.Text, search.txtMonth.Text, search.txtPrdID.Text,
                search.txtAccBook.Text, search.dtpDate.Value, search.txtDebit.Text, search.txtCredit.Text, search.txtPrdID1.Text, search.txtDeteles1.Text, search.txtOpMin.Text, search.txtOpMax.Text, search.txtStockBook.Text, search.txtPrj.Text, search.txtStor.Text);

            // The empty row added here becomes the totals row filled by total and painted by
            // CellPainting.
            dt.Rows.Add();
            this.Invoke((MethodInvoker)(() => {
                dataGridView1.DataSource = dt;

                total();
                // For each column, keeps the longest string over all rows, with ties keeping the
                // first; for values "12" and "1,250" the pick is "1,250".
                List<string> col_max_width = Enumerable.Range(0, dt.Columns.Count)
                .Select(col => dt.AsEnumerable().Select(row => row[col].ToString())
                .OfType<string>().Aggregate("", (output, next) => next.Length > output.Length ? next : output)).ToList();
                // Each column's minimum width becomes the measured pixel width of its longest
                // text; all-empty columns are skipped.
                for (int i = 0; i < dataGridView1.Columns.Count; i++) {
                    if (col_max_width[i].Length != 0)
                        dataGridView1.Columns[i].MinimumWidth = TextRenderer.MeasureText(col_max_width[i].ToString(), dataGridView1.Font).Width;
                }
                resize_dgv(dataGridView1);
                // Closing the loading dialog releases the ShowDialog in call_laod_acc_statment.
                ALTENIX.PL.frmLoading.get_frmLoading.Close();
            }));
        }
        /// <summary>
        /// Collapses or restores the search panel, swaps icon and tooltip, and refits the columns
        /// to the new width.
        /// </summary>
        private void btnSwtch_Click(object sender, EventArgs e) {
            Cursor.Current = Cursors.WaitCursor;
            if (IsShow) {
                splitContainer1.Panel1Collapsed = true;
                btnSwtch.ToolTipText = "اظهار خيارات البحث";
                btnSwtch.Image = ALTENIX.Properties.Resources.Show;
                resize_dgv(dataGridView1);
                IsShow = false;
                tabControl2.Visible = false;
            }
            else {
                splitContainer1.Panel1Collapsed = false;
                resize_dgv(dataGridView1);
                IsShow = true;
                btnSwtch.ToolTipText = "اخفاء خيارات البحث";
                btnSwtch.Image = ALTENIX.Properties.Resources.Hide;
                tabControl2.Visible = true;
            }
        }
        private void btnExpandAll_Click(object sender, EventArgs e) {
            search.expand_all();
        }

        private void btnColleps_Click(object sender, EventArgs e) {
            search.eclops_all();
        }

        /// <summary>
        /// Paints three kinds of cells itself: header cells get the background image and header
        /// text (the top-left corner only the image), row headers get a 1-based row number, and
        /// every cell of the last row gets the background plus the stored totals in columns 5, 6, 7
        /// and the balance text in column 1.
        /// </summary>
        private void dataGridView1_CellPainting(object sender, DataGridViewCellPaintingEventArgs e) {
            StringFormat sf = new StringFormat();
            sf.Trimming = StringTrimming.Word;
            sf.FormatFlags = StringFormatFlags.NoWrap | StringFormatFlags.LineLimit | StringFormatFlags.NoClip;
            sf.Alignment = StringAlignment.Center;
            SolidBrush solidBrush = new SolidBrush(Color.Black);
            int x, y = e.CellBounds.Top, w = e.CellBounds.Width, h = e.CellBounds.Height;
            x = e.CellBounds.X;
            // Text is drawn 5 pixels below the cell top.
            RectangleF TextRectangle = new RectangleF(x, y + 5, w, h);
            Pen p = new Pen(dataGridView1.GridColor, 1);

            for (int i = -1; i < dataGridView1.ColumnCount; i++)
                if (e.RowIndex < 0 && e.ColumnIndex == i) {
                    Font font = new Font("Times New Roman", 11f, FontStyle.Bold, GraphicsUnit.Point);
                    e.Graphics.DrawImage(global::ALTENIX.Properties.Resources.ColuomBackGround, e.CellBounds); //Draws the background image we set for the cell
                    if (i != -1) { e.Graphics.DrawString(dataGridView1.Columns[i].HeaderText, font, solidBrush, TextRectangle, sf); } //Draws our Text
                    e.Graphics.DrawRectangle(p, x, y, w, h);
                    e.Handled = true; //Tells the system we drew the cell, and it does not need to draw it again.
                    solidBrush.Dispose();
                }
            for (int i = 0; i < dataGridView1.RowCount; i++)
                if (e.RowIndex == i && e.ColumnIndex == -1) {
                    Font font = new Font("Times New Roman", 11f, FontStyle.Bold, GraphicsUnit.Point);
                    SolidBrush solidBrush1 = new SolidBrush(Color.Black);
                    e.Graphics.DrawImage(global::ALTENIX.Properties.Resources.ColuomBackGround, e.CellBounds); //Draws the background image we set for the cell
                    e.Graphics.DrawString((i + 1).ToString(), font, solidBrush1, e.CellBounds, sf);
                    e.Handled = true; //Tells the system we drew the cell, and it does not need to draw it again.
                    solidBrush1.Dispose();
                }
            // This runs after the row-header branch, so the last row's header is overdrawn with
            // the background and shows no number.
            if (e.RowIndex == dataGridView1.Rows.Count - 1) {
                Font font = new Font("Times New Roman", 11f, FontStyle.Bold, GraphicsUnit.Point);
                SolidBrush solidBrush1 = new SolidBrush(Color.Black);
                e.Graphics.DrawImage(global::ALTENIX.Properties.Resources.ColuomBackGround, e.CellBounds); //Draws the background image we set for the cell
                if (e.ColumnIndex == 5) e.Graphics.DrawString(amt1, font, solidBrush1, TextRectangle, sf);
                if (e.ColumnIndex == 6) e.Graphics.DrawString(amt2, font, solidBrush1, TextRectangle, sf);
                if (e.ColumnIndex == 7) e.Graphics.DrawString(amt_s, font, solidBrush1, TextRectangle, sf);
                if (e.ColumnIndex == 1) e.Graphics.DrawString(BalanceDetales, font, solidBrush1, TextRectangle, sf);
                e.Graphics.DrawRectangle(p, x, y, w, h);
                e.Handled = true; //Tells the system we drew the cell, and it does not need to draw it again.
                solidBrush1.Dispose();
            }

        }

        /// <summary>
        /// Header double-clicks are ignored. The row comes from the current cell, and the column
        /// switches to the document column whenever a column with that name exists.
        /// </summary>
        private void dataGridView1_CellDoubleClick(object sender, DataGridViewCellEventArgs e) {
            if (e.RowIndex == -1) return;
            int selected_row = dataGridView1.CurrentCell.RowIndex, selected_col = dataGridView1.CurrentCell.ColumnIndex;
            for (int i = 0; i < dataGridView1.Columns.Count; i++) {
                if (dataGridView1.Columns[i].Name == "المستند") selected_col = i;
            }
            open_doc(dataGridView1.Rows[selected_row].Cells[selected_col].Value.ToString());
        }
        // Opens the document through searchDoc (frmAccStatement_prd.Open.cs, which builds with searchDoc).
        partial void open_doc(string doc);
        /// <summary>
        /// Opens a column search for the clicked header; replace is enabled for read-only columns,
        /// and any open frmColumnsSearch is closed first so only one remains.
        /// </summary>
        private void dataGridView1_ColumnHeaderMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e) {
            if (e.RowIndex == -1) {
                int col = dataGridView1.Columns[e.ColumnIndex].Index;
                frmColumnsSearch f = new frmColumnsSearch();
                if (dataGridView1.Columns[col].ReadOnly) f.enable_replace = 1;
                f.lblColName.Text = dataGridView1.Columns[e.ColumnIndex].HeaderText;
                f.dgv = dataGridView1;
                if (dataGridView1.CurrentCell != null) f.selectedRow = dataGridView1.CurrentCell.RowIndex;
                f.col = dataGridView1.Columns[e.ColumnIndex].Index;
                Form fm = Application.OpenForms["frmColumnsSearch"];
                if (fm != null) fm.Close();
                f.Show(this);
            }
        }

        /// <summary>
        /// Clears frm here too, alongside the FormClosed handler set in get_prd_act.
        /// </summary>
        private void frmPrdAcion_FormClosing(object sender, FormClosingEventArgs e) {
            Set_option();
            frm = null;
        }

        private void frmPrdAcion_KeyDown(object sender, KeyEventArgs e) {
            if (e.KeyCode == Keys.Escape) Close();
        }

        private void btnExportToExel_Click(object sender, EventArgs e) {
            // An empty grid is not exported.
            if (dataGridView1.Rows.Count == 0) return;
            Cursor.Current = Cursors.WaitCursor;
            new frmExportToExel() { dgv = dataGridView1, titl = this.Text }.ShowDialog();
        }

        private void btnPrint_Click(object sender, EventArgs e) {
            // An empty grid is not printed; the header label text is passed as the print title.
            if (dataGridView1.Rows.Count == 0) return;
            ALTENIX.BL.PrintDGV.Print_DataGridView(dataGridView1, lblAcc.Text, this.Name);

        }

        /// <summary>
        /// Every cell's tooltip shows its value as text.
        /// </summary>
        private void dataGridView1_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e) {
            DataGridViewCell c = (sender as DataGridView).Rows[e.RowIndex].Cells[e.ColumnIndex];
            c.ToolTipText = e.Value.ToString();
        }

        /// <summary>
        /// Refits column widths whenever the form gains focus.
        /// </summary>
        private void frmPrdAcion_Enter(object sender, EventArgs e) {
            auto_col(dataGridView1);
        }

        /// <summary>
        /// Loading after Shown lets tabControl2 have its final size before the search form is sized
        /// to it.
        /// </summary>
        private void frmPrdAcion_Shown(object sender, EventArgs e) {
            load();
        }

        private void btnSumCol_Click(object sender, EventArgs e) {
            ALTENIX.BL.Gen g = new ALTENIX.BL.Gen();
            g.col_sum(dataGridView1);
        }

        /// <summary>
        /// A right-click opens the column-sum menu at the cursor, as long as the grid has rows.
        /// </summary>
        private void dataGridView1_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e) {
            if (dataGridView1.Rows.Count == 0) return;
            if (e.Button == MouseButtons.Right) {
                contextMenuStrip2.Show(MousePosition);
            }
        }
    }
}
