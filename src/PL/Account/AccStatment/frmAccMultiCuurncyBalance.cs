/*
 * Shows per-currency account balances in a grid, filtered by an embedded search options form. A
 * reload (button4) can reset the operation range, remembers the selected row, and passes the query
 * to a BackgroundWorker while a modal loading form blocks input. load_table runs the query off the
 * UI thread and appends one empty row. It then marshals back to bind the grid, write the column
 * totals into that last row, size the columns and close the loading form. The totals are kept in
 * amt1–amt3, which total() writes and the custom CellPainting handler draws; other handlers toggle
 * the search pane, pick a currency, export, print, and open a multi-currency statement for the
 * selected account with the same filters.
 */
using System;
using System.Linq;
using System.Data;
using System.Windows.Forms;
using System.Drawing;
using System.Reflection;
using System.Collections.Generic;
using ALTENIX.BL;

namespace ALTENIX.PL.Account.AccStatment
{
    public partial class frmAccMultiCuurncyBalance : Form
    {

        /// <summary>
        /// Set by btnCrn_Click from the currency list's multi-select checkbox, and passed both to
        /// the balance query and to the statement form that button8_Click opens.
        /// </summary>
        private bool MultiCrn = false;
        public string AccID;
        public string AccName;
        public int stat = 1;
        /// <summary>
        /// Formatted totals of grid columns 2, 3 and 4. total() writes them and
        /// dataGridView1_CellPainting draws them in the last row, so they must be set before that
        /// row repaints.
        /// </summary>
        private string amt1;
        private string amt2;
        private string amt3;
        records rec = new records();
        Gen gen = new Gen();
        /// <summary>
        /// Business object that runs the AccMultiCrnBalance query and stores the selected-cost
        /// list; both calls are made from the worker thread.
        /// </summary>
        ALTENIX.BL.AccStatment acc = new ALTENIX.BL.AccStatment();
        /// <summary>
        /// Search options form that load() hosts inside the tabControl2 panel. load_table reads
        /// every query filter directly from its controls, and button8_Click copies them to the
        /// statement form.
        /// </summary>
        public frmSearchOption search = new frmSearchOption();
        public frmAccMultiCuurncyBalance()
        {
            InitializeComponent();
            // DoubleBuffered is non-public on Control, so it is set through reflection to reduce
            // flicker on this heavily custom-painted grid.
            typeof(Control).GetProperty("DoubleBuffered", BindingFlags.NonPublic | BindingFlags.Instance)
                .SetValue(dataGridView1, true, null);
        }
        /*auto width to content and datagridview 1*/

        private void auto_col(DataGridView dgv)
        {
            // Keeps each column at its current width, then spreads any spare horizontal space
            // evenly over the visible columns and locks the result as their minimum width.
            // Example: a grid 800 wide with visible columns totalling 500, row headers 41, no
            // vertical scrollbar and 3 visible columns gives diff 259; each column gains 259/3 =
            // 86 by integer division and 1 pixel stays unused.
            if (dgv.ColumnCount == 0) return;
            int visiblecol = 0;
            int diff = 0, header_width = 0, vscroll_width = 0;
            for (int i = 0; i < dgv.Columns.Count; i++)
            {
                // The width is read before AutoSizeMode is switched to None and written back
                // afterwards, so the width from the grid's ColumnHeader auto-size mode is kept as
                // a fixed width.
                dgv.Columns[i].MinimumWidth = 2;
                int w = dgv.Columns[i].Width;
                dgv.Columns[i].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                dgv.Columns[i].Width = w;
            }
            for (int i = 0; i < dgv.Columns.Count; i++)
            {
                if (dgv.Columns[i].Visible)
                {
                    header_width += dgv.Columns[i].Width;
                    visiblecol++;
                }
            }
            //if datagridview height < all rows height
            if (dgv.Height < dgv.Rows.GetRowsHeight(DataGridViewElementStates.Visible))
            {
                // A vertical scrollbar appears when the visible rows are taller than the grid, and
                // its width is then taken out of the spare space.
                vscroll_width = SystemInformation.VerticalScrollBarWidth;
            }
            else vscroll_width = 0;
            diff = dgv.Width - header_width - dgv.RowHeadersWidth - vscroll_width;
            // When the columns already overflow the grid there is no spare space, and the widths
            // are left as they are.
            if (diff < 0) return;
            for (int i = 0; i < dgv.Columns.Count; i++)
            {
                if (dgv.Columns[i].Visible)
                {
                    // The remainder of the integer division is dropped. Setting MinimumWidth to
                    // the new width stops the column from being narrowed below it later.
                    dgv.Columns[i].Width += diff / visiblecol;
                    dgv.Columns[i].MinimumWidth = dgv.Columns[i].Width;
                }
            }
        }
        private void resize_dgv(DataGridView dgv)
        {
            if (dgv.ColumnCount == 0) return;
            //no sort
            foreach (DataGridViewColumn c in dgv.Columns) c.SortMode = DataGridViewColumnSortMode.NotSortable;

            auto_col(dataGridView1);
        }

        /// <summary>
        /// Row index carried across reloads so that load_table can put the user back on the same
        /// row.
        /// </summary>
        private int selectedRow = 0;
        private void button4_Click(object sender, EventArgs e)
        {
            Gen gen = new Gen();
            // When owner setting column 26 is true, the operation-number range in the search form
            // is reset to the full minimum and maximum before every reload.
            if (Convert.ToBoolean(gen.get_owner().Rows[0][26].ToString()))
            {
                search.txtOpMin.Text = gen.get_max_min_op().Rows[0][0].ToString();
                search.txtOpMax.Text = gen.get_max_min_op().Rows[0][1].ToString();
            }
            // btnFalg is visible only while the chosen operation range differs from the full range
            // returned by get_max_min_op.
            if (search.txtOpMin.Text == gen.get_max_min_op().Rows[0][0].ToString() && search.txtOpMax.Text == gen.get_max_min_op().Rows[0][1].ToString()) btnFalg.Visible = false; else btnFalg.Visible = true;

            try
            {
                // Throws when the grid has no current cell, for example before the first load; the
                // previous selectedRow is then kept.
                selectedRow = dataGridView1.CurrentCell.RowIndex;
            }
            catch { }
            // When owner setting column 11 is "True", the search pane is collapsed through
            // btnSwtch, so its icon, tooltip and IsShow stay consistent.
            if (gen.get_owner().Rows[0][11].ToString() == "True" && tabControl2.Visible) btnSwtch.PerformClick();
            tabControl1.SelectedIndex = 0;
            call_load_table();
        }

        private void call_load_table()
        {
            // The worker starts before ShowDialog. load_table closes the loading form from an
            // Invoke callback, and that callback can only run once the UI thread pumps messages,
            // which happens inside ShowDialog. So the close cannot arrive before the form is
            // shown.
            System.ComponentModel.BackgroundWorker worker = null;
            worker = new System.ComponentModel.BackgroundWorker();
            worker.DoWork += new System.ComponentModel.DoWorkEventHandler(worker_DoWork);
            // RunWorkerCompleted is raised on the UI thread. When DoWork threw, load_table never
            // closed the loading form, so it is closed here and the exception message is shown in
            // red.
            worker.RunWorkerCompleted += (s, ev) =>
            {
                if (ev.Error != null)
                {
                    frmLoading.get_frmLoading.Close();
                    frmOK.get_Ok.lblText.Text = ev.Error.Message;
                    frmOK.get_Ok.lblText.ForeColor = Color.Red;
                    frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                    frmOK.get_Ok.ShowDialog();
                }
            };
            worker.RunWorkerAsync();
            frmLoading.get_frmLoading.ShowDialog();
        }
        public void worker_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {


            // Runs on the worker thread: the selected-cost list is stored first, then the balance
            // query runs and the grid is filled.
            updat_selected_cost(); load_table();
        }

        private void total()
        {
            // Sums columns 2, 3 and 4 over the data rows and writes the formatted sums into the
            // last grid row, the empty row load_table appended.
            double sum_sell = 0;
            double sum_cost = 0;
            double sum_amt = 0;

            try
            {
                // The bound dt.Rows.Count - 1 stops before the appended empty row, and empty
                // formatted values are skipped. A value that fails to parse jumps to the catch, so
                // the grid's totals row and amt1–amt3 keep their previous values.
                for (int i = 0; i < dt.Rows.Count - 1; i++)
                {
                    if (dataGridView1.Rows[i].Cells[2].FormattedValue.ToString() != string.Empty)
                    {
                        sum_sell += Convert.ToDouble(dataGridView1.Rows[i].Cells[2].FormattedValue.ToString());

                    }
                    if (dataGridView1.Rows[i].Cells[3].FormattedValue.ToString() != string.Empty)
                    {
                        sum_cost += Convert.ToDouble(dataGridView1.Rows[i].Cells[3].FormattedValue.ToString());

                    }

                    if (dataGridView1.Rows[i].Cells[4].FormattedValue.ToString() != string.Empty)
                    {
                        sum_amt += Convert.ToDouble(dataGridView1.Rows[i].Cells[4].FormattedValue.ToString());

                    }

                }
                // The decimal part of the format pattern comes from owner setting column 18. For
                // example, if it holds "00", a sum of 1234.5 becomes "1,234.50".
                amt1 = Convert.ToString(String.Format("{0:#,0." + gen.get_owner().Rows[0][18].ToString() + "}", Convert.ToDouble(sum_sell)));
                amt2 = Convert.ToString(String.Format("{0:#,0." + gen.get_owner().Rows[0][18].ToString() + "}", Convert.ToDouble(sum_cost)));
                amt3 = Convert.ToString(String.Format("{0:#,0." + gen.get_owner().Rows[0][18].ToString() + "}", Convert.ToDouble(sum_amt)));
                dataGridView1.Rows[dataGridView1.Rows.Count - 1].Cells[2].Value = amt1;
                dataGridView1.Rows[dataGridView1.Rows.Count - 1].Cells[3].Value = amt2;
                dataGridView1.Rows[dataGridView1.Rows.Count - 1].Cells[4].Value = amt3;
            }
            catch { }
            DataTable dt1 = new DataTable();
            dt1 = gen.get_min_max_op_date();
            // The checks run in order, so a later match overwrites the label: a month beats a
            // single date, and a single date beats a date span. The full operation date range from
            // get_min_max_op_date is used only when no filter is set.
            if (!search.chkSp.Checked && !search.chkDate.Checked && search.txtMonth.Text == string.Empty) lblData.Text = "أرصدة العملات من تاريخ " + dt1.Rows[0][0].ToString() + " لغاية " + dt1.Rows[0][1].ToString();
            if (search.chkSp.Checked == true) lblData.Text = "أرصدة العملات من تاريخ " + search.DtpSpFrom.Text + " لغاية " + search.DtpSpTo.Text;
            if (search.chkDate.Checked) lblData.Text = "أرصدة العملات ليوم " + search.dtpDate.Text;
            if (search.txtMonth.Text != string.Empty) lblData.Text = "أرصدة العملات لشهر " + search.txtMonth.Text;
        }
        /// <summary>
        /// Result table shared by load_table and total(); a new table replaces it on every load.
        /// </summary>
        DataTable dt = new DataTable();
        private void load_table()
        {
            dt = null;
            // Runs on the worker thread and reads the search form's controls directly. btnCrn.Text
            // carries the chosen currency, or the multi-select label when MultiCrn is true.
            dt = acc.AccMultiCrnBalance(search.txtAccID.Text, search.DtpSpFrom.Value, search.DtpSpTo.Value, search.txtDoc.Text, search.txtDeteles.Text, search.txtAccID1.Text, search.txtMonth.Text, search.txtPrdID.Text, search.txtAccBook.Text, search.txtPrj.Text, search.dtpDate.Value, search.txtDebit.Text, search.txtCredit.Text, search.txtPrdID1.Text, search.txtDeteles1.Text, search.txtTel.Text, search.txtOpMin.Text, search.txtOpMax.Text, search.txtStor.Text, search.txtRak.Text, search.txtStockBook.Text, search.chkSp.Checked, chkWithOutLastBalance.Checked, search.chkSelectedCost.Checked, search.chkDate.Checked, btnCrn.Text, this.MultiCrn);

            // This extra empty row becomes the totals row that total() fills and CellPainting
            // draws.
            dt.Rows.Add();
            // Grid work has to happen on the UI thread, so it is marshalled with Invoke, which
            // blocks the worker until the delegate finishes.
            this.Invoke(new MethodInvoker(() =>
            {
                dataGridView1.DataSource = dt;
                total();
                // For each column this finds the longest string value across all rows, keeping the
                // first one on ties. The result is empty when every value in the column is empty,
                // as DBNull values become "".
                List<string> column_max_width = Enumerable.Range(0, dt.Columns.Count)
                                     .Select(col => dt.AsEnumerable()
                                     .Select(row => row[col].ToString())
                                     .OfType<string>()
                                     .Aggregate("", (output, next) => next.Length > output.Length ? next : output)).ToList<string>();


                for (int i = 0; i < dataGridView1.Columns.Count; i++)
                {
                    // Columns whose values are all empty keep their minimum width. The others get
                    // the pixel width of their longest text in the grid font, which auto_col later
                    // raises if space allows.
                    if (column_max_width[i].Length != 0)
                        dataGridView1.Columns[i].MinimumWidth = TextRenderer.MeasureText(column_max_width[i].ToString(), dataGridView1.Font).Width;
                }


                try
                {
                    // Restores the remembered row; the catch covers an index past the new row
                    // count.
                    dataGridView1.CurrentCell = dataGridView1[0, selectedRow];
                    dataGridView1.FirstDisplayedCell = dataGridView1[0, selectedRow];
                }
                catch { }


                resize_dgv(dataGridView1);
                // Closing the loading form lets the ShowDialog in call_load_table return.
                frmLoading.get_frmLoading.Close();

            }));
        }

        private void updat_selected_cost()
        {
            // Sends the first two cells of each row in the search form's dataGridView3 to
            // update_selected_cost_list. A null cell value throws, and the exception reaches the
            // error handler in call_load_table.
            for (int i = 0; i < search.dataGridView3.RowCount; i++)
            {
                acc.update_selected_cost_list(search.dataGridView3.Rows[i].Cells[0].Value.ToString(), search.dataGridView3.Rows[i].Cells[1].Value.ToString());
            }

        }

        private void load()
        {
            // Runs from the Shown handler, once the form is on screen.
            Cursor.Current = Cursors.WaitCursor;

            BringToFront();
            Focus();
            // KeyPreview lets frmAccMultiCuurncyBalance_KeyDown receive Escape even when a child
            // control has focus.
            KeyPreview = true;
            WindowState = FormWindowState.Maximized;

            // A Form can be added to another control's Controls only when TopLevel is off; after
            // that it docks to fill the tabControl2 panel.
            search.TopLevel = false;
            search.Size = new Size(tabControl2.Size.Width, tabControl2.Size.Height);
            search.Dock = DockStyle.Fill;
            search.btn = button4;
            search.Show();
            tabControl2.Controls.Add(search);
        }

        /// <summary>
        /// Whether the search pane is shown; each btnSwtch click flips it.
        /// </summary>
        private bool IsShow = true;
        private void btnSwtch_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            if (IsShow)
            {
                // Collapsing Panel1 gives the grid the full width, so the columns are spread again
                // for the new size.
                splitContainer1.Panel1Collapsed = true;
                btnSwtch.ToolTipText = "اظهار خيارات البحث";
                btnSwtch.Image = ALTENIX.Properties.Resources.Show;
                resize_dgv(dataGridView1);
                IsShow = false;
                tabControl2.Visible = false;
            }
            else
            {
                // Expanding the pane narrows the grid, and resize_dgv re-spreads the columns for
                // that width.
                splitContainer1.Panel1Collapsed = false;
                resize_dgv(dataGridView1);
                IsShow = true;
                btnSwtch.ToolTipText = "اخفاء خيارات البحث";
                btnSwtch.Image = ALTENIX.Properties.Resources.Hide;
                tabControl2.Visible = true;
            }
        }

        private void btnExpandAll_Click(object sender, EventArgs e)
        {
            search.expand_all();
        }

        private void btnColleps_Click(object sender, EventArgs e)
        {
            search.eclops_all();
        }

        private void dataGridView1_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            if (dataGridView1 == null) return;
            // Paints three kinds of cells itself and sets Handled so the default painting is
            // skipped: column headers, row headers of data rows, and every cell of the last row.
            // Text is centred in a rectangle shifted 5 pixels down from the cell top.
            StringFormat sf = new StringFormat();
            sf.Trimming = System.Drawing.StringTrimming.Word;
            sf.FormatFlags = StringFormatFlags.NoWrap | StringFormatFlags.LineLimit | StringFormatFlags.NoClip;
            sf.Alignment = StringAlignment.Center;
            SolidBrush solidBrush = new SolidBrush(Color.Black);
            int X;
            int Y = (e.CellBounds.Y);
            X = e.CellBounds.X;
            int width = e.CellBounds.Width;
            int height = e.CellBounds.Height;
            RectangleF newRect = new RectangleF(X, Y + 5, width, height);
            Pen borderPen = new Pen(dataGridView1.GridColor, 1f);

            // Starts at -1 so the top-left corner cell gets the background and border but no
            // header text.
            for (int col = -1; col < dataGridView1.ColumnCount; col++)
            {
                if (e.RowIndex < 0 && e.ColumnIndex == col)
                {
                    Font NewFont = new Font("Times New Roman", 11, FontStyle.Bold, GraphicsUnit.Point);
                    e.Graphics.DrawImage(ALTENIX.Properties.Resources.ColuomBackGround, e.CellBounds);
                    if (col != -1) e.Graphics.DrawString(dataGridView1.Columns[col].HeaderText, NewFont, solidBrush, newRect, sf);

                    e.Graphics.DrawRectangle(borderPen, X, Y, width, height);
                    e.Handled = true;
                    solidBrush.Dispose();
                }
            }

            // Data-row headers show a 1-based row number; the last row is left out here and
            // painted by the block below.
            for (int rw = 0; rw < dataGridView1.RowCount - 1; rw++)
            {
                if (e.RowIndex == rw && e.ColumnIndex == -1)
                {
                    Font NewFont = new Font("Times New Roman", 11, FontStyle.Bold, GraphicsUnit.Point);

                    SolidBrush solidBrushRow = new SolidBrush(Color.Black);

                    e.Graphics.DrawImage(ALTENIX.Properties.Resources.ColuomBackGround, e.CellBounds);
                    e.Graphics.DrawString((rw + 1).ToString(), NewFont, solidBrushRow, e.CellBounds, sf);

                    e.Handled = true;
                    solidBrushRow.Dispose();
                }
            }
            // Every cell of the totals row gets the header background and a border. Only columns
            // 2, 3 and 4 get text, taken from amt1–amt3.
            if (e.RowIndex == dataGridView1.Rows.Count - 1)
            {
                Font NewFont = new Font("Times New Roman", 11, FontStyle.Bold, GraphicsUnit.Point);
                SolidBrush solidBrushRow = new SolidBrush(Color.Black);
                e.Graphics.DrawImage(ALTENIX.Properties.Resources.ColuomBackGround, e.CellBounds);

                if (e.ColumnIndex == 2) e.Graphics.DrawString(amt1, NewFont, solidBrushRow, newRect, sf);
                if (e.ColumnIndex == 3) e.Graphics.DrawString(amt2, NewFont, solidBrushRow, newRect, sf);
                if (e.ColumnIndex == 4) e.Graphics.DrawString(amt3, NewFont, solidBrushRow, newRect, sf);
                e.Graphics.DrawRectangle(borderPen, X, Y, width, height);

                e.Handled = true;
                solidBrushRow.Dispose();

            }
        }

        private void frmAccMultiCuurncyBalance_Shown(object sender, EventArgs e)
        {
            load();
        }

        private void btnCrn_Click(object sender, EventArgs e)
        {
            // Opens the currency list in query mode; only select equal to 1 counts as a confirmed
            // choice, otherwise the current currency stays.
            frmCurrencyList obj = new frmCurrencyList();
            obj.querey = true;
            obj.ShowDialog();
            if (obj.select == 1)
            {
                // A single selection shows the first cell of the chosen row. Multi-select shows a
                // fixed label instead, and MultiCrn tells the query which case applies.
                if (obj.chkMultiChk.Checked != true)
                    btnCrn.Text = obj.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString();
                else btnCrn.Text = "تحديد جماعي";
                this.MultiCrn = obj.chkMultiChk.Checked;
            }
        }

        private void dataGridView1_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            try
            {
                // Copies each cell's value into its tooltip. The catch covers header cells (index
                // -1) and null values.
                DataGridViewCell cell = dataGridView1.Rows[e.RowIndex].Cells[e.ColumnIndex];
                cell.ToolTipText = e.Value.ToString();
            }
            catch { }
        }

        private void dataGridView1_ColumnHeaderMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Opens a column search window for the double-clicked header; any open form named
            // frmColumnsSearch is closed first, so only one is open at a time.
            if (e.RowIndex == -1)
            {
                int colid = dataGridView1.Columns[e.ColumnIndex].Index;
                frmColumnsSearch ss = new frmColumnsSearch();
                // enable_replace is set only for read-only columns.
                if (dataGridView1.Columns[colid].ReadOnly == true)
                    ss.enable_replace = 1;
                ss.lblColName.Text = dataGridView1.Columns[e.ColumnIndex].HeaderText;
                ss.dgv = dataGridView1;
                // The current row is passed on when there is one, so the search can start from it.
                if (dataGridView1.CurrentCell != null) ss.selectedRow = dataGridView1.CurrentCell.RowIndex;
                ss.col = dataGridView1.Columns[e.ColumnIndex].Index;
                Form AlreadyOpen = Application.OpenForms["frmColumnsSearch"];
                if (AlreadyOpen != null)
                    AlreadyOpen.Close();
                ss.Show(this);
            }
        }

        private void btnSumCol_Click(object sender, EventArgs e)
        {
            Gen gen = new Gen();
            gen.col_sum(dataGridView1);
        }
        private void dataGridView1_MouseClick(object sender, MouseEventArgs e)
        {
            // The right-click menu holds btnSumCol, which sums the selected rows of the current
            // column, and it is offered only when the grid has rows.
            if (dataGridView1.Rows.Count == 0) return;
            if (e.Button == MouseButtons.Right)
            {
                contextMenuStrip2.Show(System.Windows.Forms.Control.MousePosition);
            }
        }

        private void btnExportToExel_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            // The export dialog gets the grid itself and uses the form caption as its title.
            new frmExportToExel() { dgv = dataGridView1, titl = this.Text }.ShowDialog();
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {

            // Printing runs only from the grid tab and only with rows. lblData.Text serves as the
            // print title and the form's Name is passed along with it.
            if (tabControl1.SelectedIndex == 0)
            {
                if (dataGridView1.Rows.Count == 0) return;
                ALTENIX.BL.PrintDGV.Print_DataGridView(dataGridView1, lblData.Text, this.Name);
            }
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void frmAccMultiCuurncyBalance_KeyDown(object sender, KeyEventArgs e)
        {
            // Works for any focused control because load() turned KeyPreview on.
            if (e.KeyCode == Keys.Escape) Close();
        }

        private void button8_Click(object sender, EventArgs e)
        {
            Gen gen1 = new Gen();
            DataTable dtb = new DataTable();
            dtb = gen1.get_menu_permmesions(Properties.Settings.Default.User);
            // Permission flag column 181 of the current user's menu permissions controls whether
            // the statement may be opened; without it a bilingual message is shown.
            if (!Convert.ToBoolean(dtb.Rows[0][181].ToString()))
            {
                frmOK.get_Ok.lblText.Text = "ليس لديكم الأذن لتنفيذ هذا الإجراء\nYou do not Have Permission to Perform this Action";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();

            }
            else
            {
                // frmMain.get_main.AccstatmentCrn holds a single multi-currency statement form; an
                // open one is closed and replaced so the new account and filters apply.
                if (dataGridView1.Rows.Count == 0) return;

                //هل هذه الصفحة مفتوحة او لا مسبقأ
                if (frmMain.get_main.AccstatmentCrn == null)
                {
                    //هي غير مفتوحة 
                    frmMain.get_main.AccstatmentCrn = new frmAccStatementMultiCrn();
                    frmMain.get_main.AccstatmentCrn.stat = 0;
                    // The statement gets the current row's first two cells as AccID and AccName,
                    // with stat set to 0.
                    frmMain.get_main.AccstatmentCrn.AccID = dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString();
                    frmMain.get_main.AccstatmentCrn.AccName = dataGridView1.CurrentRow.Cells[1].FormattedValue.ToString();
                    //نقوم بتمرير خيارات البحث
                    frmMain.get_main.AccstatmentCrn.MdiParent = frmMain.get_main;

                    // Copies every filter from this search form, including the contra-entry fields
                    // and the currency choice (MultiCrn and btnCrn.Text), so the statement uses
                    // the same criteria.
                    frmMain.get_main.AccstatmentCrn.search.txtAccName.Text = search.txtAccName.Text;
                    frmMain.get_main.AccstatmentCrn.search.txtAccID.Text = search.txtAccID.Text;
                    frmMain.get_main.AccstatmentCrn.search.txtOpMin.Text = search.txtOpMin.Text;
                    frmMain.get_main.AccstatmentCrn.search.txtOpMax.Text = search.txtOpMax.Text;
                    frmMain.get_main.AccstatmentCrn.search.chkSp.Checked = search.chkSp.Checked;
                    frmMain.get_main.AccstatmentCrn.search.DtpSpFrom.Value = search.DtpSpFrom.Value;
                    frmMain.get_main.AccstatmentCrn.search.DtpSpTo.Value = search.DtpSpTo.Value;
                    frmMain.get_main.AccstatmentCrn.search.chkDate.Checked = search.chkDate.Checked;
                    frmMain.get_main.AccstatmentCrn.search.dtpDate.Value = search.dtpDate.Value;
                    frmMain.get_main.AccstatmentCrn.search.txtMonth.Text = search.txtMonth.Text;
                    frmMain.get_main.AccstatmentCrn.search.txtDoc.Text = search.txtDoc.Text;
                    frmMain.get_main.AccstatmentCrn.search.txtDeteles.Text = search.txtDeteles.Text;
                    frmMain.get_main.AccstatmentCrn.search.txtAccBook.Text = search.txtAccBook.Text;
                    frmMain.get_main.AccstatmentCrn.search.txtStockBook.Text = search.txtStockBook.Text;
                    frmMain.get_main.AccstatmentCrn.search.txtTel.Text = search.txtTel.Text;
                    frmMain.get_main.AccstatmentCrn.search.txtDebit.Text = search.txtDebit.Text;
                    frmMain.get_main.AccstatmentCrn.search.txtCredit.Text = search.txtCredit.Text;
                    frmMain.get_main.AccstatmentCrn.search.txtPrdID.Text = search.txtPrdID.Text;
                    frmMain.get_main.AccstatmentCrn.search.txtPrdName.Text = search.txtPrdName.Text;
                    frmMain.get_main.AccstatmentCrn.search.txtStor.Text = search.txtStor.Text;
                    frmMain.get_main.AccstatmentCrn.search.txtRak.Text = search.txtRak.Text;
                    frmMain.get_main.AccstatmentCrn.search.txtPrj.Text = search.txtPrj.Text;
                    //لنقل بند الحركة المقابلة
                    frmMain.get_main.AccstatmentCrn.search.txtAccID1.Text = search.txtAccID1.Text;
                    frmMain.get_main.AccstatmentCrn.search.txtAccName1.Text = search.txtAccName1.Text;
                    frmMain.get_main.AccstatmentCrn.search.txtPrdID1.Text = search.txtPrdID1.Text;
                    frmMain.get_main.AccstatmentCrn.search.txtPrdName1.Text = search.txtPrdName1.Text;
                    frmMain.get_main.AccstatmentCrn.search.txtDeteles1.Text = search.txtDeteles1.Text;
                    frmMain.get_main.AccstatmentCrn.MultiCrn = this.MultiCrn;
                    frmMain.get_main.AccstatmentCrn.btnCrn.Text = this.btnCrn.Text;

                    // Shown as an MDI child of the main form.
                    frmMain.get_main.AccstatmentCrn.Show();
                }
                else
                {
                    //هي مفتوحة بالفعل
                    //سيتم الإغلاق وإعادة الفتح
                    frmMain.get_main.AccstatmentCrn.Close();
                    // Same setup as the branch above, done after closing the instance that was
                    // already open.
                    frmMain.get_main.AccstatmentCrn = new frmAccStatementMultiCrn();
                    frmMain.get_main.AccstatmentCrn.stat = 0;
                    frmMain.get_main.AccstatmentCrn.AccID = dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString();
                    frmMain.get_main.AccstatmentCrn.AccName = dataGridView1.CurrentRow.Cells[1].FormattedValue.ToString();
                    //نقوم بتمرير خيارات البحث
                    frmMain.get_main.AccstatmentCrn.MdiParent = frmMain.get_main;

                    frmMain.get_main.AccstatmentCrn.search.txtAccName.Text = search.txtAccName.Text;
                    frmMain.get_main.AccstatmentCrn.search.txtAccID.Text = search.txtAccID.Text;
                    frmMain.get_main.AccstatmentCrn.search.txtOpMin.Text = search.txtOpMin.Text;
                    frmMain.get_main.AccstatmentCrn.search.txtOpMax.Text = search.txtOpMax.Text;
                    frmMain.get_main.AccstatmentCrn.search.chkSp.Checked = search.chkSp.Checked;
                    frmMain.get_main.AccstatmentCrn.search.DtpSpFrom.Value = search.DtpSpFrom.Value;
                    frmMain.get_main.AccstatmentCrn.search.DtpSpTo.Value = search.DtpSpTo.Value;
                    frmMain.get_main.AccstatmentCrn.search.chkDate.Checked = search.chkDate.Checked;
                    frmMain.get_main.AccstatmentCrn.search.dtpDate.Value = search.dtpDate.Value;
                    frmMain.get_main.AccstatmentCrn.search.txtMonth.Text = search.txtMonth.Text;
                    frmMain.get_main.AccstatmentCrn.search.txtDoc.Text = search.txtDoc.Text;
                    frmMain.get_main.AccstatmentCrn.search.txtDeteles.Text = search.txtDeteles.Text;
                    frmMain.get_main.AccstatmentCrn.search.txtAccBook.Text = search.txtAccBook.Text;
                    frmMain.get_main.AccstatmentCrn.search.txtStockBook.Text = search.txtStockBook.Text;
                    frmMain.get_main.AccstatmentCrn.search.txtTel.Text = search.txtTel.Text;
                    frmMain.get_main.AccstatmentCrn.search.txtDebit.Text = search.txtDebit.Text;
                    frmMain.get_main.AccstatmentCrn.search.txtCredit.Text = search.txtCredit.Text;
                    frmMain.get_main.AccstatmentCrn.search.txtPrdID.Text = search.txtPrdID.Text;
                    frmMain.get_main.AccstatmentCrn.search.txtPrdName.Text = search.txtPrdName.Text;
                    frmMain.get_main.AccstatmentCrn.search.txtStor.Text = search.txtStor.Text;
                    frmMain.get_main.AccstatmentCrn.search.txtRak.Text = search.txtRak.Text;
                    frmMain.get_main.AccstatmentCrn.search.txtPrj.Text = search.txtPrj.Text;
                    //لنقل بند الحركة المقابلة
                    frmMain.get_main.AccstatmentCrn.search.txtAccID1.Text = search.txtAccID1.Text;
                    frmMain.get_main.AccstatmentCrn.search.txtAccName1.Text = search.txtAccName1.Text;
                    frmMain.get_main.AccstatmentCrn.search.txtPrdID1.Text = search.txtPrdID1.Text;
                    frmMain.get_main.AccstatmentCrn.search.txtPrdName1.Text = search.txtPrdName1.Text;
                    frmMain.get_main.AccstatmentCrn.search.txtDeteles1.Text = search.txtDeteles1.Text;
                    frmMain.get_main.AccstatmentCrn.MultiCrn = this.MultiCrn;
                    frmMain.get_main.AccstatmentCrn.btnCrn.Text = this.btnCrn.Text;

                    frmMain.get_main.AccstatmentCrn.Show();
                }
            }
        }

    }

}
