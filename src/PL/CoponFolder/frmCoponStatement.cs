/*
 * Shows a coupon statement grid filtered by account, date range, month, executed state, remarks,
 * product and coupon number. Reload runs load_Table on a BackgroundWorker while a modal loading
 * dialog waits. load_Table binds the result on the UI thread and appends a blank row that becomes
 * the totals row. total() fills that row and the caption, and resize_dgv then sets headers and
 * widths. dgv_CellPainting draws the headers, the row numbers and that totals row from the
 * amt1..amt3 fields that total() sets. Row actions open the linked document, or, after a
 * permission check and confirmation, cancel an executed coupon and reload.
 */
#region

using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ALTENIX.BL;
using ALTENIX.PL.Account;
using ALTENIX.PL.Stock;
using ALTENIX.Properties;
using ZedGraph;

#endregion

namespace ALTENIX.PL.CoponFolder
{
    public partial class frmCoponStatement : Form
    {
        /// <summary>
        /// Used by total() to read the account type for the column-visibility rule, and by
        /// getAccKey to resolve a typed account ID.
        /// </summary>
        private records rec = new records();
        /// <summary>
        /// Supplies the statement table in load_Table and the coupon deletion in
        /// btnUnPostAll_Click.
        /// </summary>
        private CoponCls cpn = new CoponCls();
        private Gen gen = new Gen();
        /// <summary>
        /// A single instance kept for the form's lifetime. call_LoadTabel shows it modally, and
        /// either load_Table or the worker's error handler closes it.
        /// </summary>
        private frmLoading loding = new frmLoading();
        private frmOK ok = new frmOK();
        /// <summary>
        /// Holds the last loaded statement plus the appended blank totals row, so its row count
        /// minus one is the number of data rows that total() walks.
        /// </summary>
        private DataTable dt1;
        /// <summary>
        /// amt1..amt3 hold the totals text that total() writes and dgv_CellPainting draws into
        /// columns 2, 3 and 4 of the last row. They stay "0" until a load has run.
        /// </summary>
        private String amt1 = "0";
        private String amt2 = "0";
        private String amt3 = "0";

        public frmCoponStatement()
        {
            InitializeComponent();
            var tip = new ToolTripText
            {
                frm = this,
                tip = toolTip1
            };
            tip.Apply_toolTip();
            // DoubleBuffered is non-public on DataGridView, so reflection is used to switch it on.
            // This reduces flicker while the custom painting handler redraws every header and
            // totals cell.
            dgv.GetType().GetProperty("DoubleBuffered", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(dgv, true, null);
        }

        /// <summary>
        /// Fixes every column at its current width, then shares the leftover horizontal space
        /// equally among visible columns and pins each visible column's minimum to its new width.
        /// </summary>
        private void auto_col(DataGridView dgv)
        {
            if (dgv.ColumnCount == 0)
                return;

            Int32 colw = 0;
            Int32 dgw = 0;
            Int32 total = 0;
            Int32 scroolw = 0;
            for (var i = 0; i < dgv.Columns.Count; i++)
            {
                // Lowering the minimum first keeps a minimum pinned by an earlier call from
                // blocking this pass.
                dgv.Columns[i].MinimumWidth = 2;
                var q = dgv.Columns[i].Width;

                // The width is read before auto-sizing is turned off and written back afterwards,
                // so the width the column had under the grid's Fill mode becomes its fixed width.
                dgv.Columns[i].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;

                dgv.Columns[i].Width = q;
            }

            for (var i = 0; i < dgv.Columns.Count; i++)
            {
                if (dgv.Columns[i].Visible)
                {
                    total += dgv.Columns[i].Width;
                    colw++;
                }
            }
            // Scroll bar width is reserved only when the visible rows are taller than the grid.
            if (!(dgv.Height < dgv.Rows.GetRowsHeight(DataGridViewElementStates.Visible)))
            {
                scroolw = 0;
            }
            else
            {
                scroolw = SystemInformation.VerticalScrollBarWidth;
            }
            // Example: grid width 1000, visible columns total 700, row headers 41, scroll bar 17
            // gives dgw 242. With 5 visible columns each gains 48, and integer division drops the
            // remainder of 2.
            dgw = dgv.Width - total - dgv.RowHeadersWidth - scroolw;
            // When the columns already overflow, the widths stay fixed and no minimums are pinned.
            if (dgw < 0)
                return;
            for (var i = 0; i < dgv.Columns.Count; i++)
            {
                if (dgv.Columns[i].Visible)
                {
                    // The division happens only inside the visible branch, so colw is at least 1
                    // here.
                    dgv.Columns[i].Width = dgv.Columns[i].Width + (dgw / colw);
                    dgv.Columns[i].MinimumWidth = dgv.Columns[i].Width;
                }
            }
        }

        /// <summary>
        /// Expects at least 16 columns in the statement's order. Sorting is disabled because
        /// total() and the painting handler treat the last row as the totals row, and a sort would
        /// move it.
        /// </summary>
        private void resize_dgv(DataGridView dgv)
        {
            if (dgv.ColumnCount == 0)
                return;
            foreach (DataGridViewColumn column in dgv.Columns)
            {
                column.SortMode = DataGridViewColumnSortMode.NotSortable;
            }
            // English headers are set only for "en". Otherwise the data table's own column names
            // stay as headers.
            if (Settings.Default.language == "en")
            {
                dgv.Columns[0].HeaderText = "Acc Code";
                dgv.Columns[1].HeaderText = "Acc Name";
                dgv.Columns[2].HeaderText = "Enter Coupon";
                dgv.Columns[3].HeaderText = "Exit Coupon";
                dgv.Columns[4].HeaderText = "Coupon Balance";
                dgv.Columns[5].HeaderText = "Coupon No";
                dgv.Columns[6].HeaderText = "Date";
                dgv.Columns[7].HeaderText = "Time";
                dgv.Columns[8].HeaderText = "Details";
                dgv.Columns[9].HeaderText = "Sales Inv.";
                dgv.Columns[10].HeaderText = "Coupon Doc";
                dgv.Columns[11].HeaderText = "Product";
                dgv.Columns[12].HeaderText = "Price";
                dgv.Columns[13].HeaderText = "Remarks";
                dgv.Columns[14].HeaderText = "User";
            }

            // Column 15 is hidden but still read by total(), which colours a row orange when that
            // column holds "1".
            dgv.Columns[5].DefaultCellStyle.BackColor = SystemColors.Info;
            dgv.Columns[15].Visible = false;
            auto_col(dgv);
        }

        /// <summary>
        /// KeyPreview lets the form's KeyDown see Escape and Enter before the focused control does.
        /// </summary>
        private void load()
        {
            Cursor.Current = Cursors.WaitCursor;

            BringToFront();
            Focus();
            KeyPreview = true;
        }

        #region "Events"

        private void btnExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            if (dgv.Rows.Count == 0)
                return;
            // The caption built by total() is passed along as the print title.
            PrintDGV.Print_DataGridView(dgv, lblDate.Text, Name);
        }

        private void btnExportToExel_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;

            new frmExportToExel
            {
                dgv = dgv,
                titl = Text
            }.ShowDialog();
        }

        private void frmAgeBalanceStatement_Shown(object sender, EventArgs e)
        {
            // The designer starts both pickers at DateTime(0), so they are validated here before
            // the user can search.
            load();
            dateTextValidate(dtpDateFrom);
            dateTextValidate(dtpDateTo);
        }

        private void dateTextValidate(CompleteDateTimePicker.CompleteDateTimePickerControl dtp)
        {
            // A zeroed or blank displayed date is replaced by the current date and time.
            if (dtp.Text == "00/00/0000" | dtp.Text == string.Empty)
                dtp.Value = DateTime.Now;
        }


        private void dgv_CellFormatting(object sender,
            DataGridViewCellFormattingEventArgs e)
        {
            var cell = dgv.Rows[e.RowIndex].Cells[e.ColumnIndex];
            // Each cell's tooltip repeats its formatted value, so truncated text can still be
            // read.
            cell.ToolTipText = e.Value.ToString();
        }

        private void btnReload_Click(object sender, EventArgs e)
        {
            // The grid tab is selected first so the result is visible once loading finishes.
            tabControl1.SelectedIndex = 0;
            call_LoadTabel();
        }

        /// <summary>
        /// The worker starts before ShowDialog, which blocks this method. The modal loop keeps
        /// pumping messages, so load_Table's Invoke can run and close the dialog. On success the
        /// completed handler does nothing, because load_Table has already closed the dialog.
        /// </summary>
        public void call_LoadTabel()
        {
            BackgroundWorker bgw = null;
            bgw = new BackgroundWorker();
            bgw.DoWork += worker_DoWork;
            bgw.RunWorkerCompleted += (s, ev) =>
            {
                // Only an error reaches the lines below. In that case the dialog must be closed
                // here, since load_Table did not get as far as closing it.
                if (ev.Error == null) return;
                loding.Close();
                frmOK.get_Ok.lblText.Text = ev.Error.Message;
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
            };
            bgw.RunWorkerAsync();

            loding.ShowDialog();
            loding.Update();
        }

        public void worker_DoWork(object sender, DoWorkEventArgs e)
        {
            load_Table();
        }

        private void load_Table()
        {
            dt1 = new DataTable();
            // Runs on the worker thread and reads the filter controls directly from there. The
            // twelve values are passed in this order.
            dt1 = cpn.CoponStatement(txtAccID.Text, dtpDateFrom.Value, dtpDateTo.Value, txtmonth.Text, rdbExecuted.Checked, rdbUnExecuted.Checked, chkDate.Checked, chkSel.Checked, txtRemarks.Text, chkWB.Checked, txtPrdID.Text, txtCoponNo.Text);
            Invoke(new MethodInvoker(delegate
            {
                dgv.DataSource = dt1;
                // Because the grid is bound to dt1, the blank row added here appears as the last
                // grid row and serves as the totals row.
                dt1.Rows.Add();
                // total() runs before resize_dgv because it sets the visibility of columns 0 and
                // 1, and auto_col widens only the columns that are visible.
                total();
                resize_dgv(dgv);

                // To Calculate Corect Column Width
                var colmnWidthText = Enumerable.Range(0, dt1.Columns.Count).Select(col =>
                dt1.AsEnumerable().Select(row => row[col].ToString()).OfType<string>().Aggregate(string.Empty, (output, next) =>
                next.Length > output.Length ? next : output)).ToList();

                // Assumes the grid and the table have the same column count. Raising a minimum
                // above a column's width also widens the column, so this can override the equal
                // share from auto_col. Columns whose longest text is empty keep the minimum set by
                // auto_col.
                for (int i = 0; i < dgv.Columns.Count; i++)
                {
                    if (colmnWidthText[i].Length != 0)
                        dgv.Columns[i].MinimumWidth = TextRenderer.MeasureText(colmnWidthText[i].ToString(), dgv.Font).Width + 10;
                }

                loding.Close();
            }));
        }

        /// <summary>
        /// Sums the entry and exit columns, takes the balance from the last data row, and writes
        /// all three into the totals row. It then builds the caption in lblDate and settles whether
        /// the account columns are shown.
        /// </summary>
        void total()
        {
            decimal d1 = 0;
            decimal d2 = 0;
            decimal d3 = 0;
            // Any conversion failure in this block is swallowed. Totals already assigned before
            // the failure stay as they are.
            try
            {
                // Stops one short because the final row is the appended totals row. Example: 3
                // data rows plus totals gives i = 0..2.
                for (var i = 0; i < dt1.Rows.Count - 1; i++)
                {
                    if (dgv.Rows[i].Cells[2].FormattedValue.ToString() != string.Empty)
                    {
                        d2 = d2 + Convert.ToDecimal(dgv.Rows[i].Cells[2].FormattedValue.ToString());
                    }
                    if (dgv.Rows[i].Cells[3].FormattedValue.ToString() != string.Empty)
                    {
                        d3 = d3 + Convert.ToDecimal(dgv.Rows[i].Cells[3].FormattedValue.ToString());
                    }
                    if (dgv.Rows[i].Cells[15].FormattedValue.ToString() == "1")
                        dgv.Rows[i].DefaultCellStyle.BackColor = Color.Orange;
                }

                amt1 = d2.ToString();
                amt2 = d3.ToString();

                // Column 4 is not summed. The figure shown is the value in the last data row
                // (Count - 2). Example: balances 10, 7, 12 give amt3 "12".
                if (dgv.Rows.Count > 1 && dgv.Rows[dgv.Rows.Count - 2].Cells[4].Value.ToString() != string.Empty)
                    d1 = Convert.ToDecimal(dgv.Rows[dgv.Rows.Count - 2].Cells[4].Value.ToString());

                amt3 = d1.ToString();

                // The values are also stored in the totals row cells, although dgv_CellPainting
                // draws amt1..amt3 over them.
                dgv.Rows[dgv.Rows.Count - 1].Cells[2].Value = amt1;
                dgv.Rows[dgv.Rows.Count - 1].Cells[3].Value = amt2;
                dgv.Rows[dgv.Rows.Count - 1].Cells[4].Value = amt3;
            }
            catch
            {
            }

            // A count above 1 means there is at least one data row besides the totals row.
            if (dgv.Rows.Count > 1)
            {
                if (dgv.Rows.Count > 0)
                {
                    lblDate.BackColor = SystemColors.ButtonFace;
                    lblDate.Visible = true;
                    lblDate.ForeColor = Color.Black;
                }
                else
                    lblDate.Visible = false;

                var dt = new DataTable();
                // With the date filter off, the caption range comes from the first two columns of
                // the first row of this table.
                dt = gen.get_min_max_op_date();

                string date1;
                string date2;
                if (chkDate.Checked)
                {
                    date1 = dtpDateFrom.Text;
                    date2 = dtpDateTo.Text;
                }
                else
                {
                    date1 = dt.Rows[0][0].ToString();
                    date2 = dt.Rows[0][1].ToString();
                }

                // A non-empty month replaces the date-range wording. When chkSel is checked no
                // executed/unexecuted suffix is added; when it is unchecked, the suffix follows
                // the chosen radio button.
                if (Settings.Default.language == "ar")
                {
                    if (chkSel.Checked)
                    {
                        lblDate.Text = "حركة كوبونات " + txtAccName.Text + " من تاريخ " + date1 + " لغاية " + date2;
                        if (txtmonth.Text != string.Empty)
                            lblDate.Text = "حركة كوبونات " + txtAccName.Text + " لشهر " + txtmonth.Text;
                    }
                    if (!chkSel.Checked && rdbExecuted.Checked)
                    {
                        lblDate.Text = "حركة كوبونات " + txtAccName.Text + " من تاريخ " + date1 + " لغاية " + date2 +
                                       " (الكوبونات المنفذة) ";
                        if (txtmonth.Text != string.Empty)
                            lblDate.Text = "حركة كوبونات " + txtAccName.Text + " لشهر " + txtmonth.Text +
                                           " (الكوبونات المنفذة) ";
                    }
                    if (!chkSel.Checked && rdbUnExecuted.Checked)
                    {
                        lblDate.Text = "حركة كوبونات " + txtAccName.Text + " من تاريخ " + date1 + " لغاية " + date2 +
                                       " (الكوبونات الغير منفذة) ";
                        if (txtmonth.Text != string.Empty)
                            lblDate.Text = "حركة كوبونات " + txtAccName.Text + " لشهر " + txtmonth.Text +
                                           " (الكوبونات الغير منفذة) ";
                    }
                }
                else
                {
                    if (chkSel.Checked)
                    {
                        lblDate.Text = "Coupon history " + txtAccName.Text + " From " + date1 + " To " + date2;
                        if (txtmonth.Text != string.Empty)
                            lblDate.Text = "Coupon history " + txtAccName.Text + " in mounth " + txtmonth.Text;
                    }
                    if (!chkSel.Checked && rdbExecuted.Checked)
                    {
                        lblDate.Text = "Coupon history " + txtAccName.Text + " From " + date1 + " To " + date2 +
                                       " (Executed coupons) ";
                        if (txtmonth.Text != string.Empty)
                            lblDate.Text = "Coupon history " + txtAccName.Text + " in mounth " + txtmonth.Text +
                                           " (Executed coupons) ";
                    }
                    if (!chkSel.Checked && rdbUnExecuted.Checked)
                    {
                        lblDate.Text = "Coupon history " + txtAccName.Text + " From " + date1 + " To " + date2 +
                                       " (Not executed coupons) ";
                        if (txtmonth.Text != string.Empty)
                            lblDate.Text = "Coupon history " + txtAccName.Text + " in mounth " + txtmonth.Text +
                                           " (Not executed coupons) ";
                    }
                }
            }
            else
            {
                // Only the totals row exists, so a red no-records message is shown instead of a
                // caption.
                lblDate.Visible = true;
                lblDate.ForeColor = Color.Red;
                if (Settings.Default.language == "ar")
                    lblDate.Text = "لا يوجد سجلات للبحث المحدد";
                else
                    lblDate.Text = "There are no records for the specified search";
            }


            try
            {
                {
                    // The account code and name columns are hidden when the looked-up account's
                    // third column equals this literal. If the lookup returns no row, the empty
                    // catch leaves visibility unchanged.
                    if (rec.searach_acc_by_ID(txtAccID.Text, "").Rows[0][2].ToString() == "حساب تفصيلي")
                    {
                        dgv.Columns[1].Visible = false;
                        dgv.Columns[0].Visible = false;
                    }
                    else
                    {
                        dgv.Columns[1].Visible = true;
                        dgv.Columns[0].Visible = true;
                    }
                }
            }
            catch
            {
            }
            // A blank account ID always shows both account columns, whatever the lookup did.
            if (txtAccID.Text.Trim() == string.Empty)
            {
                dgv.Columns[1].Visible = true;
                dgv.Columns[0].Visible = true;
            }
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            // The current ID is stored in Settings.Default.AccID before the search dialog opens.
            // select == 1 means a row was picked, and its first two cells are copied back.
            var accSearch_frm = new frmAccNameSearch();
            if (txtAccID.Text != string.Empty)
                Settings.Default.AccID = txtAccID.Text;
            accSearch_frm.ShowDialog();

            try
            {
                if (accSearch_frm.select == 1)
                {
                    txtAccID.Text = accSearch_frm.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                    txtAccName.Text = accSearch_frm.dataGridView1.CurrentRow.Cells[1].Value.ToString();
                }
            }
            catch
            {
            } // to fix implicit convert
        }

        private void frmAgeBalanceStatement_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
                Close();
            // getAccKey acts only when txtAccID has focus, so Enter elsewhere does nothing.
            if (e.KeyCode == Keys.Return)
                getAccKey(txtAccID, txtAccName);
        }

        private void btnSumCol_Click(object sender, EventArgs e)
        {
            var gen = new Gen();
            gen.col_sum(dgv);
        }

        private void dgv_MouseClick(object sender, MouseEventArgs e)
        {
            if (dgv.Rows.Count == 0)
                return;
            if (e.Button == MouseButtons.Right)
            {
                // The context menu opens only on a right click and only when the grid has rows.
                contextMenuStrip2.Show(MousePosition);
            }
        }

        /// <summary>
        /// Opens a column search bound to this grid and the clicked column. Replace is enabled only
        /// for read-only columns. Any open frmColumnsSearch is closed first, and the new one is
        /// shown modeless with this form as owner.
        /// </summary>
        private void dgv_ColumnHeaderMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex == -1)
            {
                var cln = dgv.Columns[e.ColumnIndex].Index;
                var frmcrch = new frmColumnsSearch();
                if (dgv.Columns[cln].ReadOnly == true)
                    frmcrch.enable_replace = 1;
                frmcrch.lblColName.Text = dgv.Columns[e.ColumnIndex].HeaderText;
                frmcrch.dgv = dgv;
                if (dgv.CurrentCell != null) frmcrch.selectedRow = dgv.CurrentCell.RowIndex;
                frmcrch.col = dgv.Columns[e.ColumnIndex].Index;
                var f = Application.OpenForms["frmColumnsSearch"];
                if (f != null) f.Close();
                frmcrch.Show(this);
            }
        }

        #endregion

        private void txtAccID_Leave(object sender, EventArgs e)
        {
            if (txtAccID.Text == string.Empty)
                txtAccName.Clear();
        }

        /// <summary>
        /// Paints three kinds of cells: header cells, the numbered row headers of data rows, and
        /// every cell of the totals row. Other cells use default painting.
        /// </summary>
        private void dgv_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            //this for design for header columns
            if (dgv == null)
                return;

            //for header name centered
            var stringFormat = new StringFormat();
            stringFormat.Trimming = StringTrimming.Word;
            stringFormat.FormatFlags = StringFormatFlags.NoWrap | StringFormatFlags.LineLimit |
                                       StringFormatFlags.NoClip;
            stringFormat.Alignment = StringAlignment.Center;

            var _Brush = new SolidBrush(Color.Black);
            int x;
            var y = e.CellBounds.Y;
            x = e.CellBounds.X;
            var w = e.CellBounds.Width;
            var h = e.CellBounds.Height;
            // The local rect sits 5 pixels below the cell top to centre the text vertically. This
            // local rec shadows the records field.
            var rec = new RectangleF(x, y + 5, w, h);
            var p = new Pen(dgv.GridColor, 1);
            for (var i = -1; i < dgv.ColumnCount; i++)
            {
                if (e.RowIndex < 0 && e.ColumnIndex == i)
                {
#pragma warning disable CA1416
                    var fNormal = new Font("Times New Roman", 11, FontStyle.Bold, GraphicsUnit.Point);
#pragma warning restore CA1416
                    e.Graphics.DrawImage(Resources.ColuomBackGround, e.CellBounds);

                    // The top-left corner cell (i == -1) gets only the background and border, with
                    // no text.
                    if (i != -1)
                        e.Graphics.DrawString(dgv.Columns[i].HeaderText, fNormal, _Brush, rec, stringFormat);
                    e.Graphics.DrawRectangle(p, x, y, w, h);
                    e.Handled = true;
                    _Brush.Dispose();
                }
            }
            // The bound RowCount - 1 leaves the totals row without a number. Row numbers are
            // 1-based, so j 0 draws "1".
            for (var j = 0; j < dgv.RowCount - 1; j++)
            {
                if (e.RowIndex == j && e.ColumnIndex == -1)
                {
#pragma warning disable CA1416
                    var fNormal = new Font("Times New Roman", 11, FontStyle.Bold, GraphicsUnit.Point);
#pragma warning restore CA1416
                    var _Brush1 = new SolidBrush(Color.Black);
                    e.Graphics.DrawImage(Resources.ColuomBackGround, e.CellBounds);
                    e.Graphics.DrawString((j + 1).ToString(), fNormal, _Brush1, e.CellBounds, stringFormat);
                    e.Handled = true;
                    _Brush1.Dispose();
                }
            }

            // Every cell of the last row, including its row header, gets the background image and
            // border. Only columns 2, 3 and 4 receive the totals text.
            if (e.RowIndex == dgv.Rows.Count - 1)
            {
#pragma warning disable CA1416
                var fNormal = new Font("Times New Roman", 11, FontStyle.Bold, GraphicsUnit.Point);
#pragma warning restore CA1416
                var _Brush1 = new SolidBrush(Color.Black);
                e.Graphics.DrawImage(Resources.ColuomBackGround, e.CellBounds);
                if (e.ColumnIndex == 2)
                    e.Graphics.DrawString(amt1, fNormal, _Brush1, rec, stringFormat);

                if (e.ColumnIndex == 3)
                    e.Graphics.DrawString(amt2, fNormal, _Brush1, rec, stringFormat);
                if (e.ColumnIndex == 4)
                    e.Graphics.DrawString(amt3, fNormal, _Brush1, rec, stringFormat);

                e.Graphics.DrawRectangle(p, x, y, w, h);
                e.Handled = true;
                _Brush1.Dispose();
            }
        }

        private void chkDate_CheckedChanged(object sender, EventArgs e)
        {
            // The date pickers are editable only while the date filter is on.
            if (chkDate.Checked)
            {
                dtpDateFrom.Enabled = true;
                dtpDateTo.Enabled = true;
            }
            else
            {
                dtpDateFrom.Enabled = false;
                dtpDateTo.Enabled = false;
            }
        }

        /// <summary>
        /// While chkSel is checked, the executed/unexecuted choice is disabled. load_Table still
        /// passes both radio states to the query, and total() ignores them for the caption.
        /// </summary>
        private void chkSel_CheckedChanged(object sender, EventArgs e)
        {
            //if coupon type selected turn off selection of balanced or unbalanced coupons
            if (chkSel.Checked == false)
            {
                rdbExecuted.Enabled = true;
                rdbUnExecuted.Enabled = true;
            }
            else
            {
                rdbExecuted.Enabled = false;
                rdbUnExecuted.Enabled = false;
            }
        }

        private void btnSearchRemarks_Click(object sender, EventArgs e)
        {
            var rmrk_frm = new frmRemarks2();
            rmrk_frm.ShowDialog();

            // The remark comes from column 0 of the row picked in frmRemarks2.
            if (rmrk_frm.select == 1)
                txtRemarks.Text = rmrk_frm.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString();
        }

        #region "Functions"

        /// <summary>
        /// If exactly one account matches the typed text, the name and the normalised ID are taken
        /// from that row. Otherwise the shared search dialog opens pre-filled with the text. Empty
        /// text does nothing, and any exception is swallowed.
        /// </summary>
        private void getAccKey(TextBox txtAccID, TextBox txtAccName)
        {
            try
            {
                if (txtAccID.Focused)
                {
                    if (rec.Search_acc_name(txtAccID.Text).Rows.Count == 1 && txtAccID.Text != string.Empty)
                    {
                        txtAccName.Text = rec.Search_acc_name(txtAccID.Text).Rows[0][1].ToString();
                        txtAccID.Text = rec.Search_acc_name(txtAccID.Text).Rows[0][0].ToString();
                    }
                    else
                    {
                        if (txtAccID.Text != string.Empty)
                        {
                            frmAccNameSearch.get_AccNameSearch.txtSearch.Text = txtAccID.Text;
                            frmAccNameSearch.get_AccNameSearch.ShowDialog();
                            if (frmAccNameSearch.get_AccNameSearch.select == 1)
                            {
                                txtAccID.Text = frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[0]
                                    .FormattedValue.ToString();
                                txtAccName.Text = frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[1]
                                    .FormattedValue.ToString();
                            }
                        }
                    }
                }
            }
            catch
            {
            } // for fix implicit convert
        }

        #endregion

        private void btnShowAttach_Click(object sender, EventArgs e)
        {
            // A count of 1 means only the totals row is present; 0 means no search has run.
            dgv.Focus();
            // A count of 1 means only the totals row is present; 0 means no search has run.
            if (dgv.Rows.Count <= 1)
                return;

            var gn = new Gen();
            var frmdoc = new frmDocNovigate();
            int doc_col = 0;
            // Column 10 wins over column 9 when both are filled. If both are empty, doc_col stays
            // 0 and the account code is passed as the ID.
            if (dgv.CurrentRow.Cells[9].FormattedValue.ToString() != string.Empty)
                doc_col = 9;
            if (dgv.CurrentRow.Cells[10].FormattedValue.ToString() != string.Empty)
                doc_col = 10;
            frmdoc.ID = dgv.CurrentRow.Cells[doc_col].Value.ToString();
            frmdoc.ShowDialog();
        }

        private void btnUnPostAll_Click(object sender, EventArgs e)
        {
            if (dgv.Rows.Count == 0)
                return;
            // A true value in the fifth column of the user's permission row blocks the action with
            // a read-only message.
            if (Convert.ToBoolean(gen.chech_admin_user(Settings.Default.User).Rows[0][4].ToString()))
            {
                frmOK.get_Ok.lblText.Text = "خطأ أمني . لديكم صلاحية القراءة فقط ,راجع مدير النظام" +
                                            "\nSecurity error. You have read-only permission, Call System Administrator";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                return;
            }

            dgv.Focus();
            // Rows without a coupon number, such as the totals row, are ignored.
            if (dgv.CurrentRow.Cells[5].FormattedValue.ToString() == string.Empty)
                return;

            // Coupons linked to a sales invoice in column 9 are refused here, and the message
            // points the user to the invoice instead.
            if (dgv.CurrentRow.Cells[9].FormattedValue.ToString() != string.Empty)
            {
                frmOK.get_Ok.lblText.Text =
                    "تعذر الغاء تنفيذ الكوبون المحدد حيث يمكن التعديل عليه بتعديل فاتورة المبيع" +
                    "\nThe specified coupon could not be canceled, as it can be modified by amending the sales invoice";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
            }
            else
            {
                frmTowBtn.get_TowBtn.lblText.Text = "هل تريد فعلا الغاء تنفيذ الكوبون ؟" +
                                                    "\nDo you really want to cancel the implementation of the coupon?";
                frmTowBtn.get_TowBtn.lblText.ForeColor = Color.Black;
                frmTowBtn.get_TowBtn.lblText.BackColor = SystemColors.ButtonFace;
                frmTowBtn.get_TowBtn.ShowDialog();
                if (frmTowBtn.get_TowBtn.select == 1)
                {
                    // The column 10 document is recorded by insertDeletedDoc before DeleteCopon
                    // runs with the coupon number and that document.
                    gen.insertDeletedDoc(dgv.CurrentRow.Cells[10].FormattedValue.ToString());
                    cpn.DeleteCopon(dgv.CurrentRow.Cells[5].FormattedValue.ToString(),
                        dgv.CurrentRow.Cells[10].FormattedValue.ToString());
                    // The reload re-runs the whole query, including the loading dialog, so the
                    // totals and the balance are rebuilt.
                    btnReload.PerformClick();
                }
            }
        }

        private void txtmonth_Leave(object sender, EventArgs e)
        {
            chk_numiric(txtmonth);
        }

        /// <summary>
        /// Clears text that does not parse as Int32. Example: "3" and "03" are kept, while "March"
        /// and "99999999999" are cleared.
        /// </summary>
        void chk_numiric(TextBox txt)
        {
            Int32 numRes; // result if user ented numeric number to text box otherwise it will clear text box
            var isNum = int.TryParse(txt.Text, out numRes);
            if (isNum == false) txt.Clear();
        }

        #region prdsearch

        private void btnSearchPrd_Click(object sender, EventArgs e)
        {
            // Mirrors the account search: the current product ID is stored in
            // Settings.Default.PrdID, and the picked row's first two cells are copied back.
            var prdSearch_frm = new frmPrdSearch();
            if (txtPrdID.Text != string.Empty)
                Settings.Default.PrdID = txtPrdID.Text;
            prdSearch_frm.ShowDialog();

            try
            {
                if (prdSearch_frm.select == 1)
                {
                    txtPrdID.Text = prdSearch_frm.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                    txtPrdName.Text = prdSearch_frm.dataGridView1.CurrentRow.Cells[1].Value.ToString();
                }
            }
            catch
            {
            } // to fix implicit convert
        }

        #endregion

        private void txtPrdID_Leave(object sender, EventArgs e)
        {
            if (txtPrdID.Text == string.Empty)
                txtPrdName.Clear();
        }

        /// <summary>
        /// Header double-clicks are ignored. When both columns 9 and 10 hold a document, both are
        /// opened in turn, column 9 first.
        /// </summary>
        private void dgv_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (dgv.Rows.Count == 0)
                return;
            if (e.RowIndex == -1)
                return;

            searchDoc sDoc;
            if (dgv.CurrentRow.Cells[9].FormattedValue.ToString() != string.Empty)
            {
                sDoc = new searchDoc();
                sDoc.search_doc(dgv.CurrentRow.Cells[9].Value.ToString(), this);
            }

            if (dgv.CurrentRow.Cells[10].FormattedValue.ToString() != string.Empty)
            {
                sDoc = new searchDoc();
                sDoc.search_doc(dgv.CurrentRow.Cells[10].Value.ToString(), this);
            }
        }
    }
}
