/*
 * Builds a grouped trial balance and shows it in dataGridView1, taking every filter from an
 * embedded frmSearchOption, then lets the user print or preview it through either Microsoft Access
 * or FastReport. A reload (button4_Click) runs call_load_table, which starts a BackgroundWorker
 * and blocks on a modal loading dialog. The worker saves the selected cost list, runs
 * acc.acc_Mizan_Accembly and marshals the grid binding back onto the UI thread, where total()
 * fills amt1–amt7 and the loading dialog is closed. Those seven totals are shared state:
 * CellPainting draws them in the blank last row, and both print paths copy them into every output
 * row. PrintMode, set by the print and preview buttons, picks how each print path finishes.
 */
using ALTENIX.DAL;
using Microsoft.Office.Interop.Access;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace ALTENIX.PL.Account.AccStatment
{
    public class frmAccMizanAssembly : Form
    {
        #region fields
        /// <summary>
        /// Formatted totals of grid columns 1 to 7, so amt1 holds column 1 and amt7 holds column 7.
        /// total() writes them; CellPainting and both print paths read them.
        /// </summary>
        private string amt1;
        private string amt2;
        private string amt3;
        private string amt4;
        private string amt5;
        private string amt6;
        private string amt7;
        /// <summary>
        /// The one open instance of this form. The get_c_balance property, the constructor and both
        /// close handlers keep it up to date.
        /// </summary>
        public static frmAccMizanAssembly frm;
        /// <summary>
        /// Creates the form on first use and hooks FormClosed, so the next access after a close
        /// builds a new form instead of returning a disposed one.
        /// </summary>
        public static frmAccMizanAssembly get_c_balance
        {
            get
            {
                if (frm == null)
                {
                    frm = new frmAccMizanAssembly();
                    frm.FormClosed += new FormClosedEventHandler(frm_closed);
                }
                return frm;
            }
        }


        /// <summary>
        /// Runs only for instances created through get_c_balance, since only that property attaches
        /// this handler.
        /// </summary>
        private static void frm_closed(object sender, FormClosedEventArgs e)
        {
            frm = null;
        }

        /// <summary>
        /// Its ChicPermission() result decides whether grid column 7 and chkDaman are shown.
        /// </summary>
        ALTENIX.BL.SpecInstall Spec = new ALTENIX.BL.SpecInstall();
        /// <summary>
        /// Holds "print" or "prevew", set by btnPrint_Click and btnPrintPreviw_Click. print() takes
        /// its preview branch for any value other than "print", while PrintFastReport acts only on
        /// these two exact strings.
        /// </summary>
        private string PrintMode = "";
        /// <summary>
        /// Empty means no group filter. Otherwise it holds the row index chosen in frmAccGroup, as
        /// text, and is passed as the last argument of acc_Mizan_Accembly.
        /// </summary>
        string AccGroup = "";
        /// <summary>
        /// Its controls supply every filter value for the query and the report label. load() docks
        /// it inside tabControl2 as a child control.
        /// </summary>
        public frmSearchOption search = new frmSearchOption();
        ALTENIX.BL.AccStatment acc = new ALTENIX.BL.AccStatment();
        ALTENIX.BL.Gen gen = new ALTENIX.BL.Gen();

        /// <summary>
        /// True while the search panel is expanded; btnSwtch_Click flips it.
        /// </summary>
        bool IsShow = true;
        /// <summary>
        /// Row index saved before a reload so load_table can put the current cell back on the same
        /// row.
        /// </summary>
        int selectedRow = 0;
        /// <summary>
        /// The table bound to the grid. load_table replaces it on every reload, and its last row is
        /// always the blank row added for the totals.
        /// </summary>
        public DataTable dt = new DataTable();
        #endregion

        /// <summary>
        /// Applies the shared tooltip texts, claims the static frm slot if it is empty, and turns
        /// on double buffering for the grid.
        /// </summary>
        public frmAccMizanAssembly()
        {
            InitializeComponent();
            ALTENIX.BL.ToolTripText tool = new ALTENIX.BL.ToolTripText();
            tool.frm = this;
            tool.tip = toolTip1;
            tool.Apply_toolTip();

            // Covers forms built with new instead of through get_c_balance; such forms do not get
            // the FormClosed handler, so frmAccMizanAssembly_FormClosing is what clears frm for
            // them.
            if (frm == null)
                frm = this;

            // DoubleBuffered is protected on Control, so it can only be set from outside the grid
            // through reflection. Double buffering reduces flicker from the custom painting in
            // CellPainting.
            typeof(Control).GetProperty("DoubleBuffered", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue(dataGridView1, true, null);
        }
        /// <summary>
        /// Runs from the Shown event, so the window already exists when the search form is sized to
        /// tabControl2 and embedded in it.
        /// </summary>
        private void load()
        {
            Cursor.Current = Cursors.WaitCursor;

            this.BringToFront();
            this.Focus();
            this.KeyPreview = true;
            this.WindowState = FormWindowState.Maximized;
            // A Form must have TopLevel set to false before it can be added to another control's
            // Controls collection; adding it while it is still top-level throws.
            search.TopLevel = false;
            search.Size = new Size(tabControl2.Size.Width, tabControl2.Size.Height);
            search.Dock = DockStyle.Fill;
            // Gives the search form the reload button, so it can trigger the same path as
            // button4_Click.
            search.btn = button4;
            search.Show();
            tabControl2.Controls.Add(search);
        }

        /// <summary>
        /// Fixes every column at its current width, then shares the leftover grid width evenly
        /// across the visible columns. Example: grid width 1000, row headers 41, no scrollbar and
        /// five visible columns totalling 700 give x = 259, so each column grows by 259 / 5 = 51
        /// and 4 pixels stay unused. When the columns already overflow (x &lt; 0), widths are left
        /// as they are.
        /// </summary>
        private void auto_col(DataGridView dgv)
        {
            if (dgv.ColumnCount == 0)
                return;

            int x, xc = 0, xw = 0;
            int ch = 0;
            for (int i = 0; i < dgv.Columns.Count; i++)
            {
                dgv.Columns[i].MinimumWidth = 2;

                // The width is read while the column is still auto-sized and written back after
                // switching to None, so the column keeps its measured width once auto-sizing is
                // off.
                int width = dgv.Columns[i].Width;
                dgv.Columns[i].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                dgv.Columns[i].Width = width;
            }
            for (int i = 0; i < dgv.Columns.Count; i++)
            {
                if (dgv.Columns[i].Visible)
                {
                    xw += dgv.Columns[i].Width;
                    xc++;
                }

            }
            // Reserves the vertical scrollbar's width only when the visible rows are taller than
            // the grid, since only then does a scrollbar take space.
            if (dgv.Height < dgv.Rows.GetRowsHeight(DataGridViewElementStates.Visible))
            {
                ch = SystemInformation.VerticalScrollBarWidth;
            }
            else
            {
                ch = 0;
            }
            // x is the spare width after the visible columns, the row headers and any scrollbar.
            x = dgv.Width - xw - dgv.RowHeadersWidth - ch;
            if (x < 0)
                return;

            for (int i = 0; i < dgv.Columns.Count; i++)
            {
                if (dgv.Columns[i].Visible)
                {
                    // Integer division, so any remainder smaller than the number of visible
                    // columns is not handed out.
                    dgv.Columns[i].Width += x / xc;
                    dgv.Columns[i].MinimumWidth = dgv.Columns[i].Width;
                }
            }
        }
        /// <summary>
        /// Prepares the grid after a load or a panel toggle, then calls auto_col to fill the width.
        /// Hiding columns must happen before auto_col, because it shares the spare width only among
        /// visible columns.
        /// </summary>
        private void resize_dgv(DataGridView dgv)
        {
            if (dgv.ColumnCount == 0)
                return;

            foreach (DataGridViewColumn col in dgv.Columns)
            {
                // Turning sorting off keeps the blank totals row last, which total(), CellPainting
                // and the print loops all count on.
                col.SortMode = DataGridViewColumnSortMode.NotSortable;

            }

            // Column 7 shows only when ChicPermission() allows it; it is also the seventh total.
            if (!Spec.ChicPermission())
            {
                dataGridView1.Columns[7].Visible = false;
            }
            // Column 8 stays hidden but is still read as the group key by the double-click handler
            // and button8_Click.
            dataGridView1.Columns[8].Visible = false;

            auto_col(dataGridView1);

        }
        /// <summary>
        /// Adds up grid columns 1 to 7 into amt1–amt7, formats them, then sets lblData to a title
        /// that describes the active date filter.
        /// </summary>
        private void total()
        {

            double am1 = 0;
            double am2 = 0;
            double am3 = 0;
            double am4 = 0;
            double am5 = 0;
            double am6 = 0;
            double am7 = 0;

            try
            {


                for (int i = 0; i < dataGridView1.Rows.Count - 1; i++)
                {
                    if (dataGridView1.Rows[i].Cells[1].FormattedValue.ToString() != string.Empty)
                        am1 = am1 + Convert.ToDouble(dataGridView1.Rows[i].Cells[1].FormattedValue.ToString());
                    if (dataGridView1.Rows[i].Cells[2].FormattedValue.ToString() != string.Empty)
                        am2 = am2 + Convert.ToDouble(dataGridView1.Rows[i].Cells[2].FormattedValue.ToString());
                    if (dataGridView1.Rows[i].Cells[3].FormattedValue.ToString() != string.Empty)
                        am3 = am3 + Convert.ToDouble(dataGridView1.Rows[i].Cells[3].FormattedValue.ToString());
                    if (dataGridView1.Rows[i].Cells[4].FormattedValue.ToString() != string.Empty)
                        am4 = am4 + Convert.ToDouble(dataGridView1.Rows[i].Cells[4].FormattedValue.ToString());
                    if (dataGridView1.Rows[i].Cells[5].FormattedValue.ToString() != string.Empty)
                        am5 = am5 + Convert.ToDouble(dataGridView1.Rows[i].Cells[5].FormattedValue.ToString());
                    if (dataGridView1.Rows[i].Cells[6].FormattedValue.ToString() != string.Empty)
                        am6 = am6 + Convert.ToDouble(dataGridView1.Rows[i].Cells[6].FormattedValue.ToString());
                    if (dataGridView1.Rows[i].Cells[7].FormattedValue.ToString() != string.Empty)
                        am7 = am7 + Convert.ToDouble(dataGridView1.Rows[i].Cells[7].FormattedValue.ToString());
                }

                // These unformatted values are overwritten right away. They remain only if
                // building the format on the next lines throws, because the empty catch then ends
                // the block.
                amt1 = am1.ToString();
                amt2 = am2.ToString();
                amt3 = am3.ToString();
                amt4 = am4.ToString();
                amt5 = am5.ToString();
                amt6 = am6.ToString();
                amt7 = am7.ToString();

                // The number of decimals comes from owner column 18, which is pasted into the
                // pattern. For example, "00" gives "{0:#,0.00}", which turns 12345.678 into
                // "12,345.68".
                amt1 = Convert.ToString(String.Format("{0:#,0." + gen.get_owner().Rows[0][18].ToString() + "}", Convert.ToDouble(am1)));
                amt2 = Convert.ToString(String.Format("{0:#,0." + gen.get_owner().Rows[0][18].ToString() + "}", Convert.ToDouble(am2)));
                amt3 = Convert.ToString(String.Format("{0:#,0." + gen.get_owner().Rows[0][18].ToString() + "}", Convert.ToDouble(am3)));
                amt4 = Convert.ToString(String.Format("{0:#,0." + gen.get_owner().Rows[0][18].ToString() + "}", Convert.ToDouble(am4)));
                amt5 = Convert.ToString(String.Format("{0:#,0." + gen.get_owner().Rows[0][18].ToString() + "}", Convert.ToDouble(am5)));
                amt6 = Convert.ToString(String.Format("{0:#,0." + gen.get_owner().Rows[0][18].ToString() + "}", Convert.ToDouble(am6)));
                amt7 = Convert.ToString(String.Format("{0:#,0." + gen.get_owner().Rows[0][18].ToString() + "}", Convert.ToDouble(am7)));

            }
            catch { }

            // The checks run in order and each later match overwrites lblData, so a month wins
            // over a single day, a single day over a range, and the full span from
            // get_min_max_op_date applies only when no filter is set.
            DataTable dt = new DataTable();
            dt = gen.get_min_max_op_date();
            if (!search.chkSp.Checked && !search.chkDate.Checked && search.txtMonth.Text == string.Empty)
                lblData.Text = "ميزان المراجعة من تاريخ " + dt.Rows[0][0] + " لغاية " + dt.Rows[0][1];

            if (search.chkSp.Checked)
                lblData.Text = "ميزان المراجعة من تاريخ " + search.DtpSpFrom.Text + " لغاية " + search.DtpSpTo.Text;

            if (search.chkDate.Checked)
                lblData.Text = "ميزان المراجعة ليوم " + search.dtpDate.Text;

            if (search.txtMonth.Text != string.Empty)
                lblData.Text = "ميزان المراجعة لشهر " + search.txtMonth.Text;
        }
        /// <summary>
        /// Runs on the worker thread. The query runs off the UI thread, and everything that touches
        /// controls runs inside this.Invoke.
        /// </summary>
        private void load_table()
        {
            dt = null;
            dt = acc.acc_Mizan_Accembly(search.txtAccID.Text, search.DtpSpFrom.Value, search.DtpSpTo.Value,
               search.txtDoc.Text, search.txtDeteles.Text, search.txtAccID1.Text, search.txtMonth.Text,
               search.txtPrdID.Text, search.txtAccBook.Text, search.txtPrj.Text, search.dtpDate.Value, search.txtDebit.Text, search.txtCredit.Text, search.txtPrdID1.Text, search.txtDeteles1.Text,
               search.txtTel.Text, search.txtOpMin.Text, search.txtOpMax.Text, search.txtStor.Text, search.txtRak.Text, search.txtStockBook.Text, AccGroup);

            // Adds the blank last row that CellPainting paints as the totals row; every loop over
            // the grid stops at Count - 1 because of it.
            dt.Rows.Add();


            // Invoke blocks the worker until the UI thread has run this block. The UI thread can
            // do so because the loading dialog's ShowDialog keeps messages flowing.
            this.Invoke(new MethodInvoker(() =>
                {
                    dataGridView1.DataSource = dt;

                    // Must come after the DataSource is set, since total() reads the grid cells
                    // rather than dt.
                    total();

                    // For each column index, picks the longest cell text in dt. On equal lengths
                    // the earlier row is kept, because only a strictly longer string replaces the
                    // current pick.
                    var maxLengths =
                        from col in Enumerable.Range(0, dt.Columns.Count)
                        select
                            (from DataRow row in dt.AsEnumerable()
                             select row[col].ToString()).OfType<string>()
                            .Aggregate("", (output, next) => next.Length > output.Length ? next : output);

                    for (int i = 0; i < dataGridView1.Columns.Count; i++)
                    {
                        // A column whose cells are all empty keeps its current minimum width.
                        // Otherwise the minimum becomes the measured width of its longest text in
                        // the grid font.
                        if (maxLengths.ToList()[i].Length != 0)
                            dataGridView1.Columns[i].MinimumWidth = TextRenderer.MeasureText(maxLengths.ToList()[i].ToString(), dataGridView1.Font).Width;
                    }


                    // Puts the current cell back on the saved row. The empty catch covers a saved
                    // row that no longer exists after the reload.
                    try
                    {
                        dataGridView1.CurrentCell = dataGridView1[0, selectedRow];
                        dataGridView1.FirstDisplayedCell = dataGridView1[0, selectedRow];
                    }
                    catch
                    {
                    }


                    resize_dgv(dataGridView1);
                    // Closing the loading dialog here ends the ShowDialog call in call_load_table
                    // when the load succeeds.
                    frmLoading.get_frmLoading.Close();
                }));
        }
        /// <summary>
        /// Runs worker_DoWork on a background thread and shows the loading dialog modally until the
        /// load ends.
        /// </summary>
        private void call_load_table()
        {
            BackgroundWorker worker = null;
            worker = new BackgroundWorker();
            worker.DoWork += worker_DoWork;
            worker.RunWorkerCompleted += (s, ev) =>
            {
                // On success, load_table has already closed the dialog, so this handler acts only
                // when an exception ended DoWork.
                if (ev.Error == null) return;
                frmLoading.get_frmLoading.Close();
                frmOK.get_Ok.lblText.Text = ev.Error.Message;
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
            };
            worker.RunWorkerAsync();
            // This blocks until load_table closes the dialog from inside its Invoke, or until
            // RunWorkerCompleted closes it when the work fails, so code after call_load_table runs
            // only once the loading is over.
            frmLoading.get_frmLoading.ShowDialog();

        }

        /// <summary>
        /// The cost list is saved first so that the query in load_table runs against the current
        /// selection.
        /// </summary>
        public void worker_DoWork(object sender, DoWorkEventArgs e)
        {
            updat_selected_cost();
            load_table();
        }

        /// <summary>
        /// Writes the first two cells of each row in search.dataGridView3 through
        /// acc.update_selected_cost_list. It runs on the worker thread and reads the cell values
        /// directly.
        /// </summary>
        private void updat_selected_cost()
        {
            for (int i = 0; i < search.dataGridView3.RowCount; i++)
            {
                acc.update_selected_cost_list(search.dataGridView3.Rows[i].Cells[0].Value.ToString(), search.dataGridView3.Rows[i].Cells[1].Value.ToString());
            }
        }
        /// <summary>
        /// Reloads the report. It warns about ungrouped accounts, adjusts the operation range,
        /// saves the current row, loads the data and then refreshes balances.
        /// </summary>
        private void button4_Click(object sender, EventArgs e)
        {

            // This only shows a warning; the reload continues afterwards.
            if (acc.chk_acc_asm_empty().Rows.Count > 0)
            {
                frmOK.get_Ok.lblText.Text = "يوجد حسابات غير موجهة الى الحسابات التجميعية";
                frmOK.get_Ok.lblText.ForeColor = Color.Black;
                frmOK.get_Ok.lblText.BackColor = SystemColors.ButtonFace;
                frmOK.get_Ok.ShowDialog();
            }

            ALTENIX.BL.Gen gen = new ALTENIX.BL.Gen();
            // When owner column 26 is true, the operation range is reset to the full span from
            // get_max_min_op.
            if (Convert.ToBoolean(gen.get_owner().Rows[0][26].ToString()))
            {
                search.txtOpMin.Text = gen.get_max_min_op().Rows[0][0].ToString();
                search.txtOpMax.Text = gen.get_max_min_op().Rows[0][1].ToString();
            }

            // btnFalg shows only when the chosen operation range differs from the full span.
            if (search.txtOpMin.Text == gen.get_max_min_op().Rows[0][0].ToString() && search.txtOpMax.Text == gen.get_max_min_op().Rows[0][1].ToString())
                btnFalg.Visible = false;
            else
                btnFalg.Visible = true;


            // CurrentCell is null when the grid has no rows yet; the catch then keeps the
            // previously saved index.
            try
            {
                //store current row index
                selectedRow = dataGridView1.CurrentCell.RowIndex;
            }
            catch { }

            // When owner column 11 is "True", the search panel is collapsed before loading by
            // clicking btnSwtch, which runs its toggle.
            if (gen.get_owner().Rows[0][11].ToString() == "True" && tabControl2.Visible == true) btnSwtch.PerformClick();
            tabControl1.SelectedIndex = 0;

            // Blocks until loading ends, so update_all_balance runs only after the grid has been
            // filled.
            call_load_table();
            gen.update_all_balance();
        }
        /// <summary>
        /// Hands the grid and the window title to frmExportToExel, which does the export.
        /// </summary>
        private void btnExportToExel_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;

            frmExportToExel frm = new frmExportToExel();
            frm.dgv = dataGridView1;
            frm.titl = this.Text;
            frm.ShowDialog();

        }
        private void btnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        /// <summary>
        /// Puts each cell's value into its tooltip.
        /// </summary>
        private void dataGridView1_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            DataGridViewCell cell = dataGridView1.Rows[e.RowIndex].Cells[e.ColumnIndex];
            cell.ToolTipText = e.Value.ToString();
        }
        /// <summary>
        /// Draws three kinds of cells itself: column headers, row headers numbered from 1 for data
        /// rows, and the last row, which gets the seven totals. Setting e.Handled stops the default
        /// painting for those cells.
        /// </summary>
        private void dataGridView1_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            if (dataGridView1 == null)
                return;

            StringFormat sf = new StringFormat();
            sf.Trimming = StringTrimming.Word;
            sf.FormatFlags = StringFormatFlags.NoWrap | StringFormatFlags.LineLimit | StringFormatFlags.NoClip;
            sf.Alignment = StringAlignment.Center;

            SolidBrush ForeColorbrush = new SolidBrush(Color.Black);

            int x = 0;
            int y;
            y = e.CellBounds.Y;
            x = e.CellBounds.X;
            int w = e.CellBounds.Width;
            int h = e.CellBounds.Height;
            // The text box starts 5 pixels below the cell top, which shifts header and total text
            // down inside the cell.
            RectangleF r = new RectangleF(x, y + 5, w, h);
            Pen p = new Pen(dataGridView1.GridColor, 1);

            // Starting at -1 includes the top-left corner cell, which gets the background and
            // border but no text.
            for (int i = -1; i < dataGridView1.ColumnCount; i++)
            {
                if (e.RowIndex < 0 && e.ColumnIndex == i)
                {
                    Font headerFont = new Font("Times New Roman", 11F, FontStyle.Bold, GraphicsUnit.Point);
                    e.Graphics.DrawImage(ALTENIX.Properties.Resources.ColuomBackGround, e.CellBounds);
                    if (i != -1) e.Graphics.DrawString(dataGridView1.Columns[i].HeaderText, headerFont, ForeColorbrush, r, sf);

                    e.Graphics.DrawRectangle(p, x, y, w, h);
                    e.Handled = true;
                    // ForeColorbrush is disposed only in this header branch.
                    ForeColorbrush.Dispose();
                }
            }

            // Numbers every row header except the last one. The last row's header cell falls into
            // the branch below, where no column index between 1 and 7 matches, so it gets only the
            // background and border.
            for (int i = 0; i < dataGridView1.RowCount - 1; i++)
            {
                if (e.RowIndex == i && e.ColumnIndex == -1)
                {
                    Font headerFont = new Font("Times New Roman", 11F, FontStyle.Bold, GraphicsUnit.Point);
                    SolidBrush bru = new SolidBrush(Color.Black);
                    e.Graphics.DrawImage(ALTENIX.Properties.Resources.ColuomBackGround, e.CellBounds);
                    e.Graphics.DrawString((i + 1).ToString(), headerFont, bru, e.CellBounds, sf);
                    e.Handled = true;
                    bru.Dispose();
                }
            }

            // Paints the blank appended row. Columns 1 to 7 show the amt totals, and every other
            // cell in the row shows only the background and border.
            if (e.RowIndex == dataGridView1.Rows.Count - 1)
            {
                Font headerFont = new Font("Times New Roman", 11F, FontStyle.Bold, GraphicsUnit.Point);
                SolidBrush bru = new SolidBrush(Color.Black);
                e.Graphics.DrawImage(ALTENIX.Properties.Resources.ColuomBackGround, e.CellBounds);
                if (e.ColumnIndex == 1) e.Graphics.DrawString(amt1, headerFont, bru, r, sf);
                if (e.ColumnIndex == 2) e.Graphics.DrawString(amt2, headerFont, bru, r, sf);
                if (e.ColumnIndex == 3) e.Graphics.DrawString(amt3, headerFont, bru, r, sf);
                if (e.ColumnIndex == 4) e.Graphics.DrawString(amt4, headerFont, bru, r, sf);
                if (e.ColumnIndex == 5) e.Graphics.DrawString(amt5, headerFont, bru, r, sf);
                if (e.ColumnIndex == 6) e.Graphics.DrawString(amt6, headerFont, bru, r, sf);
                if (e.ColumnIndex == 7) e.Graphics.DrawString(amt7, headerFont, bru, r, sf);
                e.Graphics.DrawRectangle(p, x, y, w, h);
                e.Handled = true;
                bru.Dispose();
            }

        }
        /// <summary>
        /// Opens frmColumnsSearch for the double-clicked column header, owned by this form.
        /// </summary>
        private void dataGridView1_ColumnHeaderMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {

            if (e.RowIndex == -1)
            {
                int colId = dataGridView1.Columns[e.ColumnIndex].Index;
                frmColumnsSearch fr = new frmColumnsSearch();

                if (dataGridView1.Columns[colId].ReadOnly) fr.enable_replace = 1;
                fr.lblColName.Text = dataGridView1.Columns[e.ColumnIndex].HeaderText;
                fr.dgv = dataGridView1;
                if (dataGridView1.CurrentCell != null) fr.selectedRow = dataGridView1.CurrentCell.RowIndex;
                fr.col = dataGridView1.Columns[e.ColumnIndex].Index;
                // Closes any frmColumnsSearch that is already open, looked up by form name, so
                // only one stays open.
                Form existingFrm = System.Windows.Forms.Application.OpenForms["frmColumnsSearch"];
                if (existingFrm != null) existingFrm.Close();
                fr.Show(this);


            }
        }
        /// <summary>
        /// Lets the user pick specific accounts. If a choice is made, chkSelectAcc is ticked and
        /// the user is asked whether to reload.
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            frmSelectedAcc frm = new frmSelectedAcc();
            frm.ShowDialog();
            // A select value of 1 means a choice was made; any other value leaves the form
            // unchanged.
            if (frm.select == 1)
            {
                chkSelectAcc.Checked = true;
                frmTowBtn.get_TowBtn.lblText.Text = "اعادة تحميل التقرير ؟";
                frmTowBtn.get_TowBtn.lblText.ForeColor = Color.Black;
                frmTowBtn.get_TowBtn.lblText.BackColor = SystemColors.ButtonFace;
                frmTowBtn.get_TowBtn.ShowDialog();

                if (frmTowBtn.get_TowBtn.select == 1)
                {
                    button4.PerformClick();
                }
            }

        }
        /// <summary>
        /// Shows or hides the search panel and updates the button's icon and tooltip to match.
        /// resize_dgv runs right after the collapse state changes, so the columns are fitted to the
        /// new width.
        /// </summary>
        private void btnSwtch_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;

            if (IsShow)
            {
                splitContainer1.Panel1Collapsed = true;
                btnSwtch.ToolTipText = "اظهار خيارات البحث";
                btnSwtch.Image = ALTENIX.Properties.Resources.Show;
                resize_dgv(dataGridView1);
                IsShow = false;
                tabControl2.Visible = false;
            }
            else
            {
                splitContainer1.Panel1Collapsed = false;
                resize_dgv(dataGridView1);
                IsShow = true;
                btnSwtch.ToolTipText = "اخفاء خيارات البحث";
                btnSwtch.Image = ALTENIX.Properties.Resources.Hide;
                tabControl2.Visible = true;
            }
        }
        /// <summary>
        /// Expanding and collapsing the filter sections is done by the embedded search form.
        /// </summary>
        private void btnExpandAll_Click(object sender, EventArgs e)
        {
            search.expand_all();

        }

        private void btnColleps_Click(object sender, EventArgs e)
        {
            search.eclops_all();

        }

        /// <summary>
        /// Receives keys typed in child controls because load() turns on KeyPreview.
        /// </summary>
        private void frmAccMizanAssembly_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
        }

        /// <summary>
        /// Clears the static slot for every close, including forms that were not created through
        /// get_c_balance.
        /// </summary>
        private void frmAccMizanAssembly_FormClosing(object sender, FormClosingEventArgs e)
        {
            frm = null;
        }

        /// <summary>
        /// Sets or clears the group filter from frmAccGroup, then reloads.
        /// </summary>
        private void btnAccGroup_Click(object sender, EventArgs e)
        {
            frmAccGroup frm = new frmAccGroup();
            frm.ShowDialog();
            if (frm.select == 1)
            {
                // The button shows the first cell of the chosen row, while AccGroup stores that
                // row's index. An empty first cell clears the filter.
                btnAccGroup.Text = frm.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                if (btnAccGroup.Text != string.Empty)
                    AccGroup = frm.dataGridView1.CurrentRow.Index.ToString();
                else
                    AccGroup = "";


                // Reloads after every confirmed choice, including one that clears the filter.
                button4.PerformClick();


            }
        }

        /// <summary>
        /// Opens frmMizanAsseblyDetels for the group in hidden column 8 of the current row.
        /// </summary>
        private void dataGridView1_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {

            if (e.RowIndex != -1)
            {
                if (dataGridView1.Rows.Count == 0)
                    return;

                // The totals row has an empty column 8, so double-clicking it does nothing.
                if (dataGridView1.CurrentRow.Cells[8].FormattedValue.ToString() == string.Empty) return;

                frmMizanAsseblyDetels frm = new frmMizanAsseblyDetels();
                dataGridView1.Focus();

                // Same order as in total(), so the last matching filter sets the label. With no
                // filter, the range comes from get_co_name columns 1 and 2.
                if (!search.chkSp.Checked && !search.chkDate.Checked && search.txtMonth.Text == string.Empty)
                    frm.lblAcc.Text = "ميزان المراجعة للحساب التجميعي " + dataGridView1.CurrentRow.Cells[8].FormattedValue.ToString() + " من تاريخ " + gen.get_co_name().Rows[0][1] + " لغاية " + gen.get_co_name().Rows[0][2];

                if (search.chkSp.Checked)
                    frm.lblAcc.Text = "ميزان المراجعة للحساب التجميعي " + dataGridView1.CurrentRow.Cells[8].FormattedValue.ToString() + " من تاريخ " + search.DtpSpFrom.Text + " لغاية " + search.DtpSpTo.Text;

                if (search.chkDate.Checked)
                    frm.lblAcc.Text = "ميزان المراجعة للحساب التجميعي " + dataGridView1.CurrentRow.Cells[8].FormattedValue.ToString() + " ليوم " + search.dtpDate.Text;

                if (search.txtMonth.Text != string.Empty)
                    frm.lblAcc.Text = "ميزان المراجعة للحساب التجميعي " + dataGridView1.CurrentRow.Cells[8].FormattedValue.ToString() + " لشهر " + search.txtMonth.Text;

                // The detail form receives the group key from column 8, not the shown account
                // text.
                frm.AccGroup = dataGridView1.CurrentRow.Cells[8].FormattedValue.ToString();
                frm.ShowDialog();

            }




        }

        /// <summary>
        /// Same as the grid double-click, started from the toolbar and working on the current row.
        /// </summary>
        private void button8_Click(object sender, EventArgs e)
        {
            if (dataGridView1.Rows.Count == 0)
                return;

            if (dataGridView1.CurrentRow.Cells[8].FormattedValue.ToString() == string.Empty) return;

            frmMizanAsseblyDetels frm = new frmMizanAsseblyDetels();
            dataGridView1.Focus();

            if (!search.chkSp.Checked && !search.chkDate.Checked && search.txtMonth.Text == string.Empty)
                frm.lblAcc.Text = "ميزان المراجعة للحساب التجميعي " + dataGridView1.CurrentRow.Cells[8].FormattedValue.ToString() + " من تاريخ " + gen.get_co_name().Rows[0][1] + " لغاية " + gen.get_co_name().Rows[0][2];

            if (search.chkSp.Checked)
                frm.lblAcc.Text = "ميزان المراجعة للحساب التجميعي " + dataGridView1.CurrentRow.Cells[8].FormattedValue.ToString() + " من تاريخ " + search.DtpSpFrom.Text + " لغاية " + search.DtpSpTo.Text;

            if (search.chkDate.Checked)
                frm.lblAcc.Text = "ميزان المراجعة للحساب التجميعي " + dataGridView1.CurrentRow.Cells[8].FormattedValue.ToString() + " ليوم " + search.dtpDate.Text;

            if (search.txtMonth.Text != string.Empty)
                frm.lblAcc.Text = "ميزان المراجعة للحساب التجميعي " + dataGridView1.CurrentRow.Cells[8].FormattedValue.ToString() + " لشهر " + search.txtMonth.Text;

            frm.AccGroup = dataGridView1.CurrentRow.Cells[8].FormattedValue.ToString();
            frm.ShowDialog();
        }

        /// <summary>
        /// Print uses the printer dialog first, while preview (btnPrintPreviw_Click) skips it.
        /// </summary>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            PrintMode = "print";
            frmSelectPrenter.get_SelectPrenter.ShowDialog();
            // Goes on only when the printer dialog reports a choice (select == 1).
            if (frmSelectPrenter.get_SelectPrenter.select == 1) callPrint();



        }

        /// <summary>
        /// The flag from getFastReportRpt chooses the path. When it is false, the Access path runs
        /// on a worker behind frmLoading1; otherwise FastReport runs directly on the UI thread.
        /// </summary>
        public void callPrint()
        {
            if (!Convert.ToBoolean(gen.getFastReportRpt().Rows[0][0].ToString()))
            {
                BackgroundWorker worker = null;
                worker = new BackgroundWorker();
                worker.DoWork += Print_DoWork;
                worker.RunWorkerAsync();

                // ShowDialog throws on a form that is already visible, so the shared loading form
                // is hidden first. The call then blocks until Print_DoWork closes it.
                frmLoading1.get_loading.Visible = false;
                frmLoading1.get_loading.ShowDialog();
                frmLoading1.get_loading.Update();
            }
            else
            {
                try
                {
                    PrintFastReport();
                }
                catch
                {
                    frmOK.get_Ok.lblText.Text = "تعذر فتح ملف التقارير";
                    frmOK.get_Ok.lblText.ForeColor = Color.Red;
                    frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                    frmOK.get_Ok.ShowDialog();
                }
            }
        }

        /// <summary>
        /// All the work is marshalled back to the UI thread, because print() updates the progress
        /// bar and uses the grid and labels.
        /// </summary>
        public void Print_DoWork(object sender, DoWorkEventArgs e)
        {
            this.Invoke(new MethodInvoker(() =>
            {

                try
                {
                    print();
                }
                catch
                {
                    frmOK.get_Ok.lblText.Text = "تعذر فتح ملف التقارير";
                    frmOK.get_Ok.lblText.ForeColor = Color.Red;
                    frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                    frmOK.get_Ok.ShowDialog();
                }

                // Closing the loading form ends the ShowDialog in callPrint, whether printing
                // succeeded or failed.
                frmLoading1.get_loading.Close();

            }));
        }

        /// <summary>
        /// Doubles every single quote so the value can sit inside a quoted SQL literal, and turns
        /// null into an empty string. Example: a'b becomes a''b.
        /// </summary>
        private static string sql_text(object value)
        {
            return value == null ? "" : value.ToString().Replace("'", "''");
        }

        /// <summary>
        /// Copies the grid into the Print table, then opens the Access report file and either
        /// prints it or leaves it open as a preview.
        /// </summary>
        private void print()
        {
            // The progress maximum leaves out the blank totals row.
            frmLoading1.get_loading.progressBar1.Maximum = dataGridView1.Rows.Count - 1;
            frmLoading1.get_loading.progressBar1.Value = 0;
            frmLoading1.get_loading.lblProcess.Text = "جار تجهيز التقرير";
            frmLoading1.get_loading.lblMax.Text = (dataGridView1.Rows.Count - 1).ToString();
            frmLoading1.get_loading.Update();

            // Starts an Access application instance. In print mode it is closed at the end; in
            // preview mode it is left open for the user.
            Microsoft.Office.Interop.Access.Application NAccess = null;



            NAccess = new
            Microsoft.Office.Interop.Access.Application();

            ALTENIX.BL.Gen gen = new ALTENIX.BL.Gen();
            // The report name is read from row 35, column 1 of the report list.
            string rptName = gen.get_report().Rows[35][1].ToString();
            DataAccessLayer1 dal = new DataAccessLayer1();
            gen.add_owner_to_rep();

            // If the database cannot be opened, Access is shut down without saving and nothing is
            // printed.
            try { dal.open(); } catch { NAccess.CloseCurrentDatabase(); NAccess.Quit(AcQuitOption.acQuitSaveNone); NAccess = null; return; }
            // Clearing the table first means it holds only the current report's rows.
            dal.ExecuteCommand("DELETE FROM Print");
            dal.close();


            dal.open();
            for (int i = 0; i < dataGridView1.RowCount - 1; i++)
            {

                // Writes one row per data row: F2–F9 take grid cells 0–7, F10–F16 repeat the seven
                // totals on every row, and F17 holds the title from lblData.
                dal.ExecuteCommand("INSERT INTO Print" +
                    "(F2,F3,F4,F5,F6,F7,F8,F9,F10,F11,F12,F13,F14,F15,F16,F17)" +
                    "VALUES('" + sql_text(dataGridView1.Rows[i].Cells[0].Value) + "','" + sql_text(dataGridView1.Rows[i].Cells[1].Value) + "'," +
                                            "'" + sql_text(dataGridView1.Rows[i].Cells[2].Value) + "','" + sql_text(dataGridView1.Rows[i].Cells[3].Value) + "','" + sql_text(dataGridView1.Rows[i].Cells[4].Value) + "'," +
                                            "'" + sql_text(dataGridView1.Rows[i].Cells[5].Value) + "','" + sql_text(dataGridView1.Rows[i].Cells[6].Value) + "','" + sql_text(dataGridView1.Rows[i].Cells[7].Value) + "'," +
                                            "'" + sql_text(amt1) + "','" + sql_text(amt2) + "','" + sql_text(amt3) + "'," +
                                            "'" + sql_text(amt4) + "','" + sql_text(amt5) + "','" + sql_text(amt6) + "','" + sql_text(amt7) + "','" + sql_text(lblData.Text) + "')");
                frmLoading1.get_loading.progressBar1.Value = i + 1;
                frmLoading1.get_loading.lblCounter.Text = (i + 1).ToString();
                frmLoading1.get_loading.Update();

            }
            dal.close();

            // Print mode opens the report in hidden preview, prints it the number of copies typed
            // in the printer dialog, then closes Access.
            if (PrintMode == "print")
            {
                NAccess.OpenCurrentDatabase(ALTENIX.Properties.Settings.Default.reportDir.Trim(), false, "");
                NAccess.DoCmd.OpenReport(rptName, AcView.acViewPreview, Type.Missing, Type.Missing, AcWindowMode.acWindowNormal, Type.Missing);
                NAccess.Visible = false;

                try
                {
                    // A copies value that is not a number throws here; the empty catch skips
                    // printing and goes on to close Access.
                    for (int i = 0; i < Convert.ToInt32(frmSelectPrenter.get_SelectPrenter.txtCopies.Text); i++)
                        NAccess.DoCmd.PrintOut(AcPrintRange.acPrintAll, Type.Missing, Type.Missing, AcPrintQuality.acHigh, Type.Missing, Type.Missing);

                }
                catch { }
                NAccess.CloseCurrentDatabase();
                NAccess.Quit(AcQuitOption.acQuitSaveNone);
                NAccess = null;


            }
            else
            {

                // Preview mode shows the Access window maximized and does not close it.
                NAccess.OpenCurrentDatabase(ALTENIX.Properties.Settings.Default.reportDir.Trim(), false, "");
                NAccess.Visible = true;
                NAccess.DoCmd.OpenReport(rptName, AcView.acViewPreview, Type.Missing, Type.Missing, AcWindowMode.acWindowNormal, Type.Missing);
                NAccess.DoCmd.Maximize();
            }

        }
        /// <summary>
        /// Preview skips the printer dialog.
        /// </summary>
        private void btnPrintPreviw_Click(object sender, EventArgs e)
        {
            PrintMode = "prevew";
            callPrint();
        }

        /// <summary>
        /// Delegates to gen.col_sum, which works on the grid's current selection.
        /// </summary>
        private void btnSumCol_Click(object sender, EventArgs e)
        {
            ALTENIX.BL.Gen gen = new ALTENIX.BL.Gen();
            gen.col_sum(dataGridView1);

        }

        /// <summary>
        /// Shows the context menu on right-click, but only when the grid has rows.
        /// </summary>
        private void dataGridView1_MouseClick(object sender, MouseEventArgs e)
        {
            if (dataGridView1.Rows.Count == 0)
                return;

            if (e.Button == MouseButtons.Right)
            {
                this.contextMenuStrip2.Show(Control.MousePosition);
            }
        }

        /// <summary>
        /// Embedding the search form waits until the form is shown.
        /// </summary>
        private void frmAccMizanAssembly_Shown(object sender, EventArgs e)
        {
            load();
        }

        /// <summary>
        /// Hides the guarantee-cheque option when ChicPermission() refuses.
        /// </summary>
        private void frmAccMizanAssembly_Load(object sender, EventArgs e)
        {
            if (!Spec.ChicPermission()) chkDaman.Visible = false;
        }

        /// <summary>
        /// Builds a flat table where each data row also carries the owner details, logo path, user,
        /// title and the seven totals. It then loads the FastReport template for "AsmTrialBalance"
        /// and prints it or shows a preview.
        /// </summary>
        private void PrintFastReport()
        {
            Cursor.Current = Cursors.WaitCursor;
            DataTable owner = new DataTable();

            owner = gen.get_owner();

            FastReport.Report rpt = new FastReport.Report();

            DataTable dt1 = new DataTable();

            DataTable dt = new DataTable();
            dt = gen.get_logo();
            string img = "";
            try
            {
                // Deleting the old file first means a stale logo is not reused when the stored
                // logo is empty.
                if (File.Exists("logo.png")) File.Delete("logo.png");
            }
            catch { }

            try
            {
                // Writes the stored logo bytes to logo.png only when the column is not DBNull;
                // failures are ignored and the report simply has no logo file.
                if (dt.Rows[0][0] != DBNull.Value)
                {
                    byte[] bytes = (byte[])dt.Rows[0][0];

                    MemoryStream ms = new MemoryStream(bytes);
                    FileStream outpk = new FileStream("logo.png",
                     FileMode.Create, FileAccess.Write);
                    ms.WriteTo(outpk);
                    outpk.Close();
                    ms.Close();

                }
            }
            catch { }


            try
            {
                img = AppDomain.CurrentDomain.BaseDirectory + "\\logo.png";
            }
            catch
            { }




            dt1.Rows.Clear();
            dt1.Columns.Clear();
            // These column names are the field names the template reads under the "ALTENIX" data
            // source, so renaming one breaks its binding.
            dt1.Columns.Add("اسم المنشأة عربي Company Name Arabic", typeof(string));
            dt1.Columns.Add("اسم المنشأة انجليزي Company Name English", typeof(string));
            dt1.Columns.Add("التلفون Tel", typeof(string));
            dt1.Columns.Add("الفاكس Fax", typeof(string));
            dt1.Columns.Add("العنوان عربي Adress Arabic", typeof(string));
            dt1.Columns.Add("العنوان انجليزي Adress Engilish", typeof(string));
            dt1.Columns.Add("صندوق البريد PoBox", typeof(string));
            dt1.Columns.Add("الرقم الضريبي Tax No", typeof(string));
            dt1.Columns.Add("شعار المنشأة Logo", typeof(string));
            dt1.Columns.Add("المستخدم الحالي Current user", typeof(string));
            dt1.Columns.Add("عنوان التقرير ReportTitle", typeof(string));

            dt1.Columns.Add("الحساب Account", typeof(string));
            dt1.Columns.Add("رصيد سابق مدين Previous debit balance", typeof(string));
            dt1.Columns.Add("رصيد سابق دائن Previous Credit balance", typeof(string));
            dt1.Columns.Add("الحركة المدينة Debit movement", typeof(string));
            dt1.Columns.Add("الحركة الدائنة Credit movement", typeof(string));
            dt1.Columns.Add("رصيد مدين Debit Balance", typeof(string));
            dt1.Columns.Add("رصيد دائن Credit Balance", typeof(string));
            dt1.Columns.Add("رصيد الشيكات chic Balance", typeof(string));

            dt1.Columns.Add("مجموع رصيد سابق مدين Previous debit balance Total", typeof(string));
            dt1.Columns.Add("مجموع رصيد سابق دائن Previous Credit balance Total", typeof(string));
            dt1.Columns.Add("مجموع الحركة المدينة Debit movement Total", typeof(string));
            dt1.Columns.Add("مجموع الحركة الدائنة Credit movement Total", typeof(string));
            dt1.Columns.Add("مجموع رصيد مدين Debit Balance Total", typeof(string));
            dt1.Columns.Add("مجموع رصيد دائن Credit Balance Total", typeof(string));
            dt1.Columns.Add("مجموع رصيد الشيكات chic Balance Total", typeof(string));



            // Count - 1 leaves the blank totals row out; the totals go into the total columns
            // instead.
            for (int i = 0; i < dataGridView1.Rows.Count - 1; i++)
            {



                // Rows are added in the same order as i, so dt1.Rows[i] is the row just added.
                dt1.Rows.Add();

                dt1.Rows[i]["اسم المنشأة عربي Company Name Arabic"] = owner.Rows[0][0].ToString();
                dt1.Rows[i]["اسم المنشأة انجليزي Company Name English"] = owner.Rows[0][1].ToString();
                dt1.Rows[i]["التلفون Tel"] = owner.Rows[0][2].ToString();
                dt1.Rows[i]["الفاكس Fax"] = owner.Rows[0][3].ToString();
                dt1.Rows[i]["العنوان عربي Adress Arabic"] = owner.Rows[0][4].ToString();
                dt1.Rows[i]["العنوان انجليزي Adress Engilish"] = owner.Rows[0][5].ToString();
                dt1.Rows[i]["صندوق البريد PoBox"] = owner.Rows[0][6].ToString();
                dt1.Rows[i]["الرقم الضريبي Tax No"] = owner.Rows[0][15].ToString();
                dt1.Rows[i]["شعار المنشأة Logo"] = img;
                dt1.Rows[i]["المستخدم الحالي Current user"] = ALTENIX.Properties.Settings.Default.User;
                dt1.Rows[i]["عنوان التقرير ReportTitle"] = lblData.Text;
                dt1.Rows[i]["الحساب Account"] = dataGridView1.Rows[i].Cells[0].FormattedValue.ToString();
                dt1.Rows[i]["رصيد سابق مدين Previous debit balance"] = dataGridView1.Rows[i].Cells[1].FormattedValue.ToString();
                dt1.Rows[i]["رصيد سابق دائن Previous Credit balance"] = dataGridView1.Rows[i].Cells[2].FormattedValue.ToString();
                dt1.Rows[i]["الحركة المدينة Debit movement"] = dataGridView1.Rows[i].Cells[3].FormattedValue.ToString();
                dt1.Rows[i]["الحركة الدائنة Credit movement"] = dataGridView1.Rows[i].Cells[4].FormattedValue.ToString();
                dt1.Rows[i]["رصيد مدين Debit Balance"] = dataGridView1.Rows[i].Cells[5].FormattedValue.ToString();
                dt1.Rows[i]["رصيد دائن Credit Balance"] = dataGridView1.Rows[i].Cells[6].FormattedValue.ToString();
                dt1.Rows[i]["رصيد الشيكات chic Balance"] = dataGridView1.Rows[i].Cells[7].FormattedValue.ToString();

                dt1.Rows[i]["مجموع رصيد سابق مدين Previous debit balance Total"] = amt1;
                dt1.Rows[i]["مجموع رصيد سابق دائن Previous Credit balance Total"] = amt2;
                dt1.Rows[i]["مجموع الحركة المدينة Debit movement Total"] = amt3;
                dt1.Rows[i]["مجموع الحركة الدائنة Credit movement Total"] = amt4;
                dt1.Rows[i]["مجموع رصيد مدين Debit Balance Total"] = amt5;
                dt1.Rows[i]["مجموع رصيد دائن Credit Balance Total"] = amt6;
                dt1.Rows[i]["مجموع رصيد الشيكات chic Balance Total"] = amt7;
            }

            // The template file name comes from getFastReportVoucher and is looked up under the
            // FastReport folder in the application directory.
            rpt.Load(AppDomain.CurrentDomain.BaseDirectory + "\\FastReport\\" + gen.getFastReportVoucher("AsmTrialBalance", "1").Rows[0][0].ToString());

            // Registering dt1 under "ALTENIX" is what lets the template find these columns.
            rpt.RegisterData(dt1, "ALTENIX");

            // Print mode prints straight away, with no FastReport dialog, using the copies typed
            // in the printer dialog.
            rpt.PrintSettings.ShowDialog = false;
            if (PrintMode == "print")
            {
                rpt.PrintSettings.Copies = Convert.ToInt32(ALTENIX.PL.frmSelectPrenter.get_SelectPrenter.txtCopies.Text);
                rpt.Print();
            }
            // Preview prepares the report into the preview control of a new
            // frmFastReportPrintPrevew and shows that form without blocking.
            if (PrintMode == "prevew")
            {
                ALTENIX.PL.frmFastReportPrintPrevew pre = new ALTENIX.PL.frmFastReportPrintPrevew();

                rpt.PrintSettings.ShowDialog = true;
                rpt.Preview = pre.preview1;
                rpt.Prepare();
                rpt.ShowPrepared();
                pre.Show();
            }



        }

        /// <summary>
        /// Opens the template manager with the same voucher and book keys that PrintFastReport
        /// passes to getFastReportVoucher.
        /// </summary>
        private void btnFastReprt_Click(object sender, EventArgs e)
        {
            ALTENIX.PL.frmFastReportVoucher frm = new ALTENIX.PL.frmFastReportVoucher();
            frm.voucher = "AsmTrialBalance";
            frm.book = "1";
            frm.RptNum1 = true;
            frm.lblRbtTitle1.Text = "ميزان المراجعة";
            frm.ShowDialog();
        }

        #region designer
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer's component container, which holds toolTip1 and
            // contextMenuStrip2, before the base Form is disposed.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmAccMizanAssembly));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.btnPrintPreviw = new System.Windows.Forms.Button();
            this.tabControl2 = new System.Windows.Forms.Panel();
            this.lblTitle = new System.Windows.Forms.Label();
            this.chkSelectAcc = new System.Windows.Forms.CheckBox();
            this.btnSearch = new System.Windows.Forms.Button();
            this.chkDaman = new System.Windows.Forms.CheckBox();
            this.panel3 = new System.Windows.Forms.Panel();
            this.toolStrip2 = new System.Windows.Forms.ToolStrip();
            this.btnSwtch = new System.Windows.Forms.ToolStripButton();
            this.btnExpandAll = new System.Windows.Forms.ToolStripButton();
            this.btnColleps = new System.Windows.Forms.ToolStripButton();
            this.btnFalg = new System.Windows.Forms.Button();
            this.btnExit = new System.Windows.Forms.Button();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.btnFastReprt = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnAccGroup = new System.Windows.Forms.Button();
            this.btnExportToExel = new System.Windows.Forms.Button();
            this.btnPrint = new System.Windows.Forms.Button();
            this.button4 = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.button8 = new System.Windows.Forms.Button();
            this.lblData = new System.Windows.Forms.Label();
            this.contextMenuStrip2 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.btnSumCol = new System.Windows.Forms.ToolStripMenuItem();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel3.SuspendLayout();
            this.toolStrip2.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.tabPage2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.contextMenuStrip2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.SystemColors.ButtonShadow;
            this.label2.ForeColor = System.Drawing.Color.White;
            this.label2.Location = new System.Drawing.Point(10, 11);
            this.label2.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(211, 23);
            this.label2.TabIndex = 105;
            this.label2.Text = "خيارات";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(11, 30);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(125, 17);
            this.label1.TabIndex = 102;
            this.label1.Text = "مجموعة حسابات محددة";
            // 
            // btnPrintPreviw
            // 
            this.btnPrintPreviw.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnPrintPreviw.BackgroundImage")));
            this.btnPrintPreviw.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnPrintPreviw.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPrintPreviw.Location = new System.Drawing.Point(78, -1);
            this.btnPrintPreviw.Name = "btnPrintPreviw";
            this.btnPrintPreviw.Size = new System.Drawing.Size(39, 35);
            this.btnPrintPreviw.TabIndex = 203;
            this.btnPrintPreviw.TabStop = false;
            this.btnPrintPreviw.Tag = "طباعة";
            this.toolTip1.SetToolTip(this.btnPrintPreviw, "معاينة قبل الطباعة");
            this.btnPrintPreviw.UseVisualStyleBackColor = true;
            this.btnPrintPreviw.Click += new System.EventHandler(this.btnPrintPreviw_Click);
            // 
            // tabControl2
            // 
            this.tabControl2.AutoScroll = true;
            this.tabControl2.AutoSize = true;
            this.tabControl2.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.tabControl2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tabControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl2.Location = new System.Drawing.Point(0, 0);
            this.tabControl2.Margin = new System.Windows.Forms.Padding(4);
            this.tabControl2.Name = "tabControl2";
            this.tabControl2.Padding = new System.Windows.Forms.Padding(13, 12, 13, 12);
            this.tabControl2.Size = new System.Drawing.Size(280, 490);
            this.tabControl2.TabIndex = 200;
            // 
            // lblTitle
            // 
            this.lblTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTitle.BackColor = System.Drawing.SystemColors.Control;
            this.lblTitle.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblTitle.ForeColor = System.Drawing.Color.Black;
            this.lblTitle.Location = new System.Drawing.Point(2, 35);
            this.lblTitle.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(830, 17);
            this.lblTitle.TabIndex = 196;
            this.lblTitle.Text = "ميزان المراجعة التجميعي";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // chkSelectAcc
            // 
            this.chkSelectAcc.AutoSize = true;
            this.chkSelectAcc.Location = new System.Drawing.Point(181, 33);
            this.chkSelectAcc.Name = "chkSelectAcc";
            this.chkSelectAcc.Size = new System.Drawing.Size(15, 14);
            this.chkSelectAcc.TabIndex = 103;
            this.chkSelectAcc.UseVisualStyleBackColor = true;
            // 
            // btnSearch
            // 
            this.btnSearch.BackColor = System.Drawing.SystemColors.Control;
            this.btnSearch.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnSearch.BackgroundImage")));
            this.btnSearch.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnSearch.Location = new System.Drawing.Point(143, 27);
            this.btnSearch.Margin = new System.Windows.Forms.Padding(1, 3, 1, 3);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(27, 23);
            this.btnSearch.TabIndex = 101;
            this.btnSearch.TabStop = false;
            this.btnSearch.UseVisualStyleBackColor = false;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // chkDaman
            // 
            this.chkDaman.AutoSize = true;
            this.chkDaman.Location = new System.Drawing.Point(56, 5);
            this.chkDaman.Margin = new System.Windows.Forms.Padding(1, 3, 1, 3);
            this.chkDaman.Name = "chkDaman";
            this.chkDaman.Size = new System.Drawing.Size(140, 21);
            this.chkDaman.TabIndex = 41;
            this.chkDaman.Text = "استبعاد شيكات الضمان";
            this.chkDaman.UseVisualStyleBackColor = true;
            // 
            // panel3
            // 
            this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel3.Controls.Add(this.label1);
            this.panel3.Controls.Add(this.btnSearch);
            this.panel3.Controls.Add(this.chkDaman);
            this.panel3.Controls.Add(this.chkSelectAcc);
            this.panel3.Location = new System.Drawing.Point(10, 34);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(211, 59);
            this.panel3.TabIndex = 106;
            // 
            // toolStrip2
            // 
            this.toolStrip2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(177)))), ((int)(((byte)(207)))), ((int)(((byte)(245)))));
            this.toolStrip2.Dock = System.Windows.Forms.DockStyle.Left;
            this.toolStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnSwtch,
            this.btnExpandAll,
            this.btnColleps});
            this.toolStrip2.Location = new System.Drawing.Point(0, 0);
            this.toolStrip2.Name = "toolStrip2";
            this.toolStrip2.Size = new System.Drawing.Size(37, 490);
            this.toolStrip2.TabIndex = 199;
            this.toolStrip2.Text = "toolStrip2";
            // 
            // btnSwtch
            // 
            this.btnSwtch.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnSwtch.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSwtch.Image = ((System.Drawing.Image)(resources.GetObject("btnSwtch.Image")));
            this.btnSwtch.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnSwtch.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnSwtch.Name = "btnSwtch";
            this.btnSwtch.Size = new System.Drawing.Size(34, 36);
            this.btnSwtch.Text = "<<";
            this.btnSwtch.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.btnSwtch.ToolTipText = "اخفاء خبارات البحث";
            this.btnSwtch.Click += new System.EventHandler(this.btnSwtch_Click);
            // 
            // btnExpandAll
            // 
            this.btnExpandAll.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnExpandAll.Image = ((System.Drawing.Image)(resources.GetObject("btnExpandAll.Image")));
            this.btnExpandAll.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnExpandAll.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnExpandAll.Name = "btnExpandAll";
            this.btnExpandAll.Size = new System.Drawing.Size(34, 36);
            this.btnExpandAll.Text = "toolStripButton1";
            this.btnExpandAll.ToolTipText = "توسيع كافة خيارات البحث";
            this.btnExpandAll.Click += new System.EventHandler(this.btnExpandAll_Click);
            // 
            // btnColleps
            // 
            this.btnColleps.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnColleps.Image = ((System.Drawing.Image)(resources.GetObject("btnColleps.Image")));
            this.btnColleps.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnColleps.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnColleps.Name = "btnColleps";
            this.btnColleps.Size = new System.Drawing.Size(34, 36);
            this.btnColleps.Text = "toolStripButton1";
            this.btnColleps.ToolTipText = "تجميع خيارات البحث";
            this.btnColleps.Click += new System.EventHandler(this.btnColleps_Click);
            // 
            // btnFalg
            // 
            this.btnFalg.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnFalg.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnFalg.Font = new System.Drawing.Font("Times New Roman", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnFalg.Image = ((System.Drawing.Image)(resources.GetObject("btnFalg.Image")));
            this.btnFalg.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnFalg.Location = new System.Drawing.Point(237, -1);
            this.btnFalg.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnFalg.Name = "btnFalg";
            this.btnFalg.Size = new System.Drawing.Size(283, 31);
            this.btnFalg.TabIndex = 201;
            this.btnFalg.TabStop = false;
            this.btnFalg.Tag = "";
            this.btnFalg.Text = "مجال العمليات لا يتضمن كافة الحركات في اليومية";
            this.btnFalg.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnFalg.UseVisualStyleBackColor = true;
            this.btnFalg.Visible = false;
            // 
            // btnExit
            // 
            this.btnExit.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnExit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnExit.Font = new System.Drawing.Font("MS Reference Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnExit.Image = ((System.Drawing.Image)(resources.GetObject("btnExit.Image")));
            this.btnExit.Location = new System.Drawing.Point(192, -1);
            this.btnExit.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(39, 35);
            this.btnExit.TabIndex = 197;
            this.btnExit.TabStop = false;
            this.btnExit.Tag = "أغلاق";
            this.toolTip1.SetToolTip(this.btnExit, "خروج");
            this.btnExit.UseVisualStyleBackColor = true;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 85);
            this.tabControl1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(833, 405);
            this.tabControl1.TabIndex = 192;
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.tabPage1.Controls.Add(this.dataGridView1);
            this.tabPage1.Location = new System.Drawing.Point(4, 26);
            this.tabPage1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.tabPage1.Size = new System.Drawing.Size(825, 375);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "التقرير";
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.ColumnHeader;
            this.dataGridView1.BackgroundColor = System.Drawing.SystemColors.ButtonFace;
            this.dataGridView1.ColumnHeadersHeight = 30;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Times New Roman", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.LightSteelBlue;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridView1.DefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView1.Location = new System.Drawing.Point(3, 2);
            this.dataGridView1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.Size = new System.Drawing.Size(819, 371);
            this.dataGridView1.TabIndex = 0;
            this.dataGridView1.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellDoubleClick);
            this.dataGridView1.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dataGridView1_CellFormatting);
            this.dataGridView1.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.dataGridView1_CellPainting);
            this.dataGridView1.ColumnHeaderMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridView1_ColumnHeaderMouseDoubleClick);
            this.dataGridView1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.dataGridView1_MouseClick);
            // 
            // tabPage2
            // 
            this.tabPage2.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.tabPage2.Controls.Add(this.btnFastReprt);
            this.tabPage2.Controls.Add(this.label3);
            this.tabPage2.Controls.Add(this.panel1);
            this.tabPage2.Controls.Add(this.label2);
            this.tabPage2.Controls.Add(this.panel3);
            this.tabPage2.Location = new System.Drawing.Point(4, 26);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Size = new System.Drawing.Size(820, 374);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "خيارات";
            // 
            // btnFastReprt
            // 
            this.btnFastReprt.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnFastReprt.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnFastReprt.Image = ((System.Drawing.Image)(resources.GetObject("btnFastReprt.Image")));
            this.btnFastReprt.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnFastReprt.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnFastReprt.Location = new System.Drawing.Point(11, 97);
            this.btnFastReprt.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnFastReprt.Name = "btnFastReprt";
            this.btnFastReprt.Size = new System.Drawing.Size(169, 35);
            this.btnFastReprt.TabIndex = 329;
            this.btnFastReprt.TabStop = false;
            this.btnFastReprt.Text = "تقارير الفاست ريبورت";
            this.btnFastReprt.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.toolTip1.SetToolTip(this.btnFastReprt, "تقارير الفاست ريبورت");
            this.btnFastReprt.UseVisualStyleBackColor = true;
            this.btnFastReprt.Click += new System.EventHandler(this.btnFastReprt_Click);
            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.SystemColors.ButtonShadow;
            this.label3.ForeColor = System.Drawing.Color.White;
            this.label3.Location = new System.Drawing.Point(227, 11);
            this.label3.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(197, 23);
            this.label3.TabIndex = 107;
            this.label3.Text = "حساب تجميعي محدد";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.btnAccGroup);
            this.panel1.Location = new System.Drawing.Point(227, 34);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(196, 57);
            this.panel1.TabIndex = 108;
            // 
            // btnAccGroup
            // 
            this.btnAccGroup.Location = new System.Drawing.Point(3, 9);
            this.btnAccGroup.Name = "btnAccGroup";
            this.btnAccGroup.Size = new System.Drawing.Size(188, 27);
            this.btnAccGroup.TabIndex = 0;
            this.btnAccGroup.UseVisualStyleBackColor = true;
            this.btnAccGroup.Click += new System.EventHandler(this.btnAccGroup_Click);
            // 
            // btnExportToExel
            // 
            this.btnExportToExel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnExportToExel.BackgroundImage")));
            this.btnExportToExel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnExportToExel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnExportToExel.Location = new System.Drawing.Point(2, -1);
            this.btnExportToExel.Name = "btnExportToExel";
            this.btnExportToExel.Size = new System.Drawing.Size(39, 35);
            this.btnExportToExel.TabIndex = 195;
            this.btnExportToExel.TabStop = false;
            this.btnExportToExel.Tag = "";
            this.toolTip1.SetToolTip(this.btnExportToExel, "تصدير الى اكسل");
            this.btnExportToExel.UseVisualStyleBackColor = true;
            this.btnExportToExel.Click += new System.EventHandler(this.btnExportToExel_Click);
            // 
            // btnPrint
            // 
            this.btnPrint.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPrint.Image = ((System.Drawing.Image)(resources.GetObject("btnPrint.Image")));
            this.btnPrint.Location = new System.Drawing.Point(40, -1);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(39, 35);
            this.btnPrint.TabIndex = 194;
            this.btnPrint.Tag = "طباعة";
            this.toolTip1.SetToolTip(this.btnPrint, "طباعة");
            this.btnPrint.UseVisualStyleBackColor = true;
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // button4
            // 
            this.button4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button4.Image = ((System.Drawing.Image)(resources.GetObject("button4.Image")));
            this.button4.Location = new System.Drawing.Point(116, -1);
            this.button4.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
            this.button4.Name = "button4";
            this.button4.Size = new System.Drawing.Size(39, 35);
            this.button4.TabIndex = 193;
            this.button4.Tag = "";
            this.toolTip1.SetToolTip(this.button4, "اعادة تحميل");
            this.button4.UseVisualStyleBackColor = true;
            this.button4.Click += new System.EventHandler(this.button4_Click);
            // 
            // button8
            // 
            this.button8.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button8.Image = ((System.Drawing.Image)(resources.GetObject("button8.Image")));
            this.button8.Location = new System.Drawing.Point(154, -1);
            this.button8.Margin = new System.Windows.Forms.Padding(5, 2, 5, 2);
            this.button8.Name = "button8";
            this.button8.Size = new System.Drawing.Size(39, 35);
            this.button8.TabIndex = 204;
            this.button8.Tag = "كشف حساب";
            this.toolTip1.SetToolTip(this.button8, "تفاصيل الحساب التجميعي");
            this.button8.UseVisualStyleBackColor = true;
            this.button8.Click += new System.EventHandler(this.button8_Click);
            // 
            // lblData
            // 
            this.lblData.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lblData.BackColor = System.Drawing.SystemColors.Control;
            this.lblData.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblData.ForeColor = System.Drawing.Color.Black;
            this.lblData.Location = new System.Drawing.Point(2, 57);
            this.lblData.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.lblData.Name = "lblData";
            this.lblData.Size = new System.Drawing.Size(830, 19);
            this.lblData.TabIndex = 202;
            this.lblData.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // contextMenuStrip2
            // 
            this.contextMenuStrip2.Font = new System.Drawing.Font("Times New Roman", 11.25F, System.Drawing.FontStyle.Bold);
            this.contextMenuStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnSumCol});
            this.contextMenuStrip2.Name = "contextMenuStrip1";
            this.contextMenuStrip2.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.contextMenuStrip2.Size = new System.Drawing.Size(306, 26);
            // 
            // btnSumCol
            // 
            this.btnSumCol.Image = ((System.Drawing.Image)(resources.GetObject("btnSumCol.Image")));
            this.btnSumCol.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSumCol.Name = "btnSumCol";
            this.btnSumCol.Size = new System.Drawing.Size(305, 22);
            this.btnSumCol.Text = "مجموع الصفوف المحددة ضمن العامود الحالي";
            this.btnSumCol.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSumCol.Click += new System.EventHandler(this.btnSumCol_Click);
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(37, 0);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.tabControl2);
            this.splitContainer1.Panel1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.tabControl1);
            this.splitContainer1.Panel2.Controls.Add(this.panel2);
            this.splitContainer1.Panel2.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.splitContainer1.Size = new System.Drawing.Size(1114, 490);
            this.splitContainer1.SplitterDistance = 280;
            this.splitContainer1.SplitterWidth = 1;
            this.splitContainer1.TabIndex = 205;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.btnExportToExel);
            this.panel2.Controls.Add(this.button4);
            this.panel2.Controls.Add(this.btnPrint);
            this.panel2.Controls.Add(this.button8);
            this.panel2.Controls.Add(this.lblData);
            this.panel2.Controls.Add(this.lblTitle);
            this.panel2.Controls.Add(this.btnExit);
            this.panel2.Controls.Add(this.btnPrintPreviw);
            this.panel2.Controls.Add(this.btnFalg);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(833, 85);
            this.panel2.TabIndex = 206;
            // 
            // frmAccMizanAssembly
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1151, 490);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.toolStrip2);
            this.Font = new System.Drawing.Font("Times New Roman", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "frmAccMizanAssembly";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.RightToLeftLayout = true;
            this.Text = "ميزان المراجعة التجميعي";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmAccMizanAssembly_FormClosing);
            this.Load += new System.EventHandler(this.frmAccMizanAssembly_Load);
            this.Shown += new System.EventHandler(this.frmAccMizanAssembly_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmAccMizanAssembly_KeyDown);
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.toolStrip2.ResumeLayout(false);
            this.toolStrip2.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.tabPage2.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.contextMenuStrip2.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnPrintPreviw;
        private System.Windows.Forms.ToolTip toolTip1;
        /// <summary>
        /// A Panel despite its name; load() docks the search form inside it, and btnSwtch_Click and
        /// button4_Click check its visibility.
        /// </summary>
        public System.Windows.Forms.Panel tabControl2;
        private System.Windows.Forms.Label lblTitle;
        public System.Windows.Forms.CheckBox chkSelectAcc;
        private System.Windows.Forms.Button btnSearch;
        public System.Windows.Forms.CheckBox chkDaman;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.ToolStrip toolStrip2;
        private System.Windows.Forms.ToolStripButton btnSwtch;
        private System.Windows.Forms.ToolStripButton btnExpandAll;
        private System.Windows.Forms.ToolStripButton btnColleps;
        private System.Windows.Forms.Button btnFalg;
        private System.Windows.Forms.Button btnExit;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        /// <summary>
        /// Public, so other forms such as frmColumnsSearch and frmExportToExel can work on the same
        /// grid instance.
        /// </summary>
        public System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.Button btnExportToExel;
        private System.Windows.Forms.Button btnPrint;
        /// <summary>
        /// The reload button. It is public and handed to the search form, and btnSearch_Click and
        /// btnAccGroup_Click reload through PerformClick.
        /// </summary>
        public System.Windows.Forms.Button button4;
        private System.Windows.Forms.Label lblData;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnAccGroup;
        private System.Windows.Forms.Button button8;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip2;
        private System.Windows.Forms.ToolStripMenuItem btnSumCol;
        private System.Windows.Forms.Button btnFastReprt;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.Panel panel2;

        #endregion



    }
}
