/*
 * Builds a per-item profit report in a grid, alongside an embedded search-options form that
 * supplies the filters. The reload button records the chosen cost basis, then starts a background
 * worker. The worker first pushes the selected-cost rows from the search form, then runs the
 * profit query with the filter values and the five key categories. Back on the UI thread, the
 * result is bound to the grid with one blank row appended, and total() writes the column sums into
 * that row. Custom painting, column sizing and the chart buttons all treat that last row as the
 * totals row and skip it when reading data.
 */
using System;
using System.Collections.Generic;
using System.Data;
using ALTENIX.BL;
using System.Windows.Forms;
using System.Linq;
using System.Drawing;
namespace ALTENIX.PL.StockStatment
{
    public partial class frmItemProfit : Form
    {
        #region MyVarable

        /// <summary>
        /// Formatted totals for grid columns 2 to 10, in order. total() sets them, and CellPainting
        /// draws them into the last row. They keep their previous values when total() throws
        /// partway through.
        /// </summary>
        string amt1;
        string amt2;
        string amt3;
        string amt4;
        string amt5;
        string amt6;
        string amt7;
        string amt8;
        /// <summary>
        /// Static handle to the open instance. It is set by get_statment or by the first
        /// constructor that finds it null, and cleared on FormClosing and FormClosed, so the next
        /// get_statment call builds a new form.
        /// </summary>
        string amt9; public static frmItemProfit frm;
        /// <summary>
        /// Returns the shared instance, creating it on demand. The FormClosed hook is attached only
        /// when this getter creates the form itself.
        /// </summary>
        public static frmItemProfit get_statment
        {
            get
            {
                if (frm == null) { frm = new frmItemProfit(); frm.FormClosed += new FormClosedEventHandler(frm_closed); }
                return frm;
            }
        }

        /// <summary>
        /// Runs when the form is closed, so a closed form is never handed out again by
        /// get_statment.
        /// </summary>
        private static void frm_closed(object sender, FormClosedEventArgs e)
        {
            frm = null;
        }

        ALTENIX.BL.Gen gen = new BL.Gen();

        BL.Stor str1 = new BL.Stor();
        /// <summary>
        /// Each flag holds the multi-select checkbox state from the matching key-category dialog.
        /// All five are passed to ItemProfit next to the key button texts.
        /// </summary>
        bool    Tab1Sel = false;
        bool    Tab2Sel = false;
        bool    Tab3Sel = false;
        bool    Tab4Sel = false;
        bool    Tab5Sel = false; BL.StockStatment str = new BL.StockStatment();
        /// <summary>
        /// Tracks whether the search-options panel is shown. btnSwtch_Click flips it in step with
        /// Panel1Collapsed.
        /// </summary>
        bool IsShow = true;
        /// <summary>
        /// Cost basis passed to ItemProfit: "0" after load(), then "1" or "2" from get_selected_rdb
        /// before each reload.
        /// </summary>
        string select = "0";
        /// <summary>
        /// Latest ItemProfit result, including the appended blank totals row. The pie and graph
        /// chart handlers read item names and values from it directly.
        /// </summary>
        DataTable dt = new DataTable();
        BL.AccStatment acc = new BL.AccStatment();
        /// <summary>
        /// Search-options form that load() embeds in the left panel. Its controls supply every
        /// filter value for the query and for the report heading.
        /// </summary>
        public frmSearchOption search = new frmSearchOption();

        #endregion
        #region My Function
        /// <summary>
        /// Builds the controls and applies tooltips. It claims the static frm slot only if no
        /// instance holds it yet.
        /// </summary>
        public frmItemProfit()
        {
            InitializeComponent();
            if(frm==null)frm = this;
            ToolTripText tol = new ToolTripText();
            tol.frm = this;
            tol.tip = toolTip1;
            tol.Apply_toolTip();
            // DoubleBuffered is a protected property, so it is set through reflection. This
            // reduces flicker while CellPainting fully redraws header cells and the totals row.
            typeof(System.Windows.Forms.Control).GetProperty("DoubleBuffered",
            System.Reflection.BindingFlags.NonPublic |
            System.Reflection.BindingFlags.Instance).SetValue(dataGridView1, true, null);
        }
        /// <summary>
        /// Sums columns 2 to 10 over the data rows and stores the formatted sums in amt1 to amt9.
        /// It writes them into the last row, then sets the heading from the active date filter.
        /// </summary>
        void total()
        {
            double amt11 = 0, amt12 = 0, amt13 = 0, amt14 = 0, amt15 = 0, amt16 = 0, amt17 = 0, amt18 = 0, amt19 = 0;
            try
            {
                // Count - 1 leaves out the blank row appended by load_acc_statment, which receives
                // the sums. For example, 3 data rows plus the totals row give Count 4, so i runs 0
                // to 2.
                for (int i = 0; i < dataGridView1.Rows.Count - 1; i++)
                {
                    // Parses the displayed text, so a value shown with group separators such as
                    // "1,250" still converts under a matching culture. Blank cells are skipped
                    // rather than counted as zero.
                    if (dataGridView1.Rows[i].Cells[2].FormattedValue.ToString() != string.Empty)
                        amt11 = amt11 + Convert.ToDouble(dataGridView1.Rows[i].Cells[2].FormattedValue.ToString());

                    if (dataGridView1.Rows[i].Cells[3].FormattedValue.ToString() != string.Empty)
                        amt12 = amt12 + Convert.ToDouble(dataGridView1.Rows[i].Cells[3].FormattedValue.ToString());

                    if (dataGridView1.Rows[i].Cells[4].FormattedValue.ToString() != string.Empty)
                        amt13 = amt13 + Convert.ToDouble(dataGridView1.Rows[i].Cells[4].FormattedValue.ToString());

                    if (dataGridView1.Rows[i].Cells[5].FormattedValue.ToString() != string.Empty)
                        amt14 = amt14 + Convert.ToDouble(dataGridView1.Rows[i].Cells[5].FormattedValue.ToString());

                    if (dataGridView1.Rows[i].Cells[6].FormattedValue.ToString() != string.Empty)
                        amt15 = amt15 + Convert.ToDouble(dataGridView1.Rows[i].Cells[6].FormattedValue.ToString());

                    if (dataGridView1.Rows[i].Cells[7].FormattedValue.ToString() != string.Empty)
                        amt16 = amt16 + Convert.ToDouble(dataGridView1.Rows[i].Cells[7].FormattedValue.ToString());

                    if (dataGridView1.Rows[i].Cells[8].FormattedValue.ToString() != string.Empty)
                        amt17 = amt17 + Convert.ToDouble(dataGridView1.Rows[i].Cells[8].FormattedValue.ToString());

                    if (dataGridView1.Rows[i].Cells[9].FormattedValue.ToString() != string.Empty)
                        amt18 = amt18 + Convert.ToDouble(dataGridView1.Rows[i].Cells[9].FormattedValue.ToString());

                    if (dataGridView1.Rows[i].Cells[10].FormattedValue.ToString() != string.Empty)
                        amt19 = amt19 + Convert.ToDouble(dataGridView1.Rows[i].Cells[10].FormattedValue.ToString());
                }
                // Text from column 19 of the owner row is spliced after "#,0." to form the decimal
                // part of the pattern. If that text were "00", 1234.5 would format as "1,234.50".
                // Columns 5 to 7 use column 18 of the owner row instead.
                amt1 = Convert.ToString(string.Format("{0:#,0." + gen.get_owner().Rows[0][19].ToString() + "}", Convert.ToDouble(amt11)));
                amt2 = Convert.ToString(string.Format("{0:#,0." + gen.get_owner().Rows[0][19].ToString() + "}", Convert.ToDouble(amt12)));
                amt3 = Convert.ToString(string.Format("{0:#,0." + gen.get_owner().Rows[0][19].ToString() + "}", Convert.ToDouble(amt13)));
                amt4 = Convert.ToString(string.Format("{0:#,0." + gen.get_owner().Rows[0][18].ToString() + "}", Convert.ToDouble(amt14)));
                amt5 = Convert.ToString(string.Format("{0:#,0." + gen.get_owner().Rows[0][18].ToString() + "}", Convert.ToDouble(amt15)));
                amt6 = Convert.ToString(string.Format("{0:#,0." + gen.get_owner().Rows[0][18].ToString() + "}", Convert.ToDouble(amt16)));
                amt7 = Convert.ToString(string.Format("{0:#,0." + gen.get_owner().Rows[0][19].ToString() + "}", Convert.ToDouble(amt17)));
                amt8 = Convert.ToString(string.Format("{0:#,0." + gen.get_owner().Rows[0][19].ToString() + "}", Convert.ToDouble(amt18)));
                amt9 = Convert.ToString(string.Format("{0:#,0." + gen.get_owner().Rows[0][19].ToString() + "}", Convert.ToDouble(amt19)));
                // The last grid row is the blank row added before binding, so the totals land
                // there.
                int g = dataGridView1.Rows.Count - 1;
                dataGridView1.Rows[g].Cells[2].Value = amt1;
                dataGridView1.Rows[g].Cells[3].Value = amt2;
                dataGridView1.Rows[g].Cells[4].Value = amt3;
                dataGridView1.Rows[g].Cells[5].Value = amt4;
                dataGridView1.Rows[g].Cells[6].Value = amt5;
                dataGridView1.Rows[g].Cells[7].Value = amt6;
                dataGridView1.Rows[g].Cells[8].Value = amt7;
                dataGridView1.Rows[g].Cells[9].Value = amt8;
                dataGridView1.Rows[g].Cells[10].Value = amt9;

            }
            catch { }
            // The heading is chosen after the totals, whether or not summing failed. Later checks
            // overwrite earlier ones, so a month overrides a single day, which overrides a period.
            DataTable mydt = new DataTable();
            mydt = gen.get_min_max_op_date();
            // With no period, day or month filter set, the heading spans the first and last dates
            // returned by get_min_max_op_date.
            if (!search.chkSp.Checked && !search.chkDate.Checked && search.txtMonth.Text == string.Empty)
                lblData.Text = "أرباح المواد من تاريخ " + mydt.Rows[0][0].ToString() + " لغاية " + mydt.Rows[0][1].ToString();
            if (search.chkSp.Checked == true)
                lblData.Text = "أرباح المواد المخزون من تاريخ " + search.DtpSpFrom.Text + " لغاية " + search.DtpSpTo.Text;
            if (search.chkDate.Checked == true)
                lblData.Text = "أرباح المواد  ليوم " + search.dtpDate.Text;
            if (search.txtMonth.Text != string.Empty)
                lblData.Text = "أرباح المواد  لشهر " + search.txtMonth.Text;
        }
        /// <summary>
        /// Spreads any spare grid width evenly over the visible columns. It never shrinks a column,
        /// because a negative spare width returns early.
        /// </summary>
        void auto_col(DataGridView dgv)
        {
            if (dgv.ColumnCount == 0)
                return;
            int TotalWidth = 0;
            int ScrollbarWidth = 0;
            int TotalColumns = 0;
            // Each width is read and written back after switching off auto-size. This keeps the
            // width the ColumnHeader auto-size mode produced while taking it out of automatic
            // control.
            for (int i = 0; i < dgv.Columns.Count; i++)
            {
                dgv.Columns[i].MinimumWidth = 2;
                int w = dgv.Columns[i].Width;
                dgv.Columns[i].AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
                dgv.Columns[i].Width = w;               
            }
            for (int i = 0; i < dgv.Columns.Count; i++)
            {
                if (dgv.Columns[i].Visible)
                {
                    TotalWidth += dgv.Columns[i].Width;
                    TotalColumns ++;
                }
            }
            // When visible rows are taller than the grid, a vertical scrollbar takes width, so
            // that width is kept out of the spare space.
            if (dgv.Height < dgv.Rows.GetRowsHeight(DataGridViewElementStates.Visible))
            {
                ScrollbarWidth = System.Windows.Forms.SystemInformation.VerticalScrollBarWidth;
            }
            else
            {
                ScrollbarWidth = 0;
            }
            // Spare width is the grid width minus the column widths, the row headers and the
            // scrollbar. For example, a grid 900 wide with 4 visible columns totalling 600 and row
            // headers 41 wide leaves 259.
            int DifferenceToAdd = dgv.Width - TotalWidth - dgv.RowHeadersWidth - ScrollbarWidth;
             /////////calc diffrenet width
            if (DifferenceToAdd < 0)
                return;
            for (int i = 0; i < dgv.Columns.Count; i++)
            {
                if (dgv.Columns[i].Visible)
                {
                    // Integer division, so 259 over 4 columns adds 64 each, and 3 pixels stay
                    // unused. The loop only divides when at least one column is visible, so
                    // TotalColumns is never zero here.
                    dgv.Columns[i].Width += DifferenceToAdd / TotalColumns;
                    // Raising MinimumWidth to the new width means a later call can widen columns
                    // again but never narrow them.
                    dgv.Columns[i].MinimumWidth = dgv.Columns[i].Width;
                }
            }     
        }
        /// <summary>
        /// Turns off sorting and applies the unit checkboxes to column visibility, then stretches
        /// columns with auto_col.
        /// </summary>
        void resize_dgv(DataGridView dgv)
        {
            if (dgv.ColumnCount == 0)
                return;
            foreach (DataGridViewColumn col in dgv.Columns)
            {
                // A sort would move the appended totals row away from the last position, which
                // total(), CellPainting and the chart loops depend on.
                col.SortMode = DataGridViewColumnSortMode.NotSortable;
            }
            // Columns 3, 6 and 9 follow ChkUnit2, and columns 4, 7 and 10 follow ChkUnit3. Each
            // group of three columns starting at 2, 5 and 8 therefore holds one value per unit.
            if (ChkUnit2.Checked)
            {
                dataGridView1.Columns[3].Visible = true;
                dataGridView1.Columns[6].Visible = true;
                dataGridView1.Columns[9].Visible = true;
            }
            else { dataGridView1.Columns[3].Visible = false; dataGridView1.Columns[6].Visible = false; dataGridView1.Columns[9].Visible = false; }
            if (ChkUnit3.Checked)
            {
                dataGridView1.Columns[4].Visible = true;
                dataGridView1.Columns[7].Visible = true;
                dataGridView1.Columns[10].Visible = true;
            }
            else { dataGridView1.Columns[4].Visible = false; dataGridView1.Columns[7].Visible = false; dataGridView1.Columns[10].Visible = false; }
           auto_col(dataGridView1);           
        }
        /// <summary>
        /// Runs once from Shown. It fills the key-category labels, docks the search form into the
        /// left panel, and resets the cost basis.
        /// </summary>
        void load()
        {
            Cursor.Current = Cursors.WaitCursor;
            DataTable dt = new DataTable();
            // get_key_name returns one row whose first five columns give the captions for the five
            // key-category labels.
            dt = str1.get_key_name();
            lblTabName1.Text = dt.Rows[0][0].ToString();
            lblTabName2.Text = dt.Rows[0][1].ToString();
            lblTabName3.Text = dt.Rows[0][2].ToString();
            lblTabName4.Text = dt.Rows[0][3].ToString();
            lblTabName5.Text = dt.Rows[0][4].ToString();
            // TopLevel must be false before a Form can be added as a child control of the panel.
            search.TopLevel = false;
            search.Size = new Size(tabControl2.Size.Width, tabControl2.Size.Height);
            search.Dock = DockStyle.Fill;
            search.btn = button4;
            tabControl2.Controls.Add(search);
            search.Show();
            BringToFront();
            Focus();
            // KeyPreview lets frmItemProfit_KeyDown see Escape even when a child control has
            // focus.
            this.KeyPreview = true;
            select = "0";
        }
        private void frmItemProfit_Load(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Maps the cost-basis radio buttons to "1" or "2". If neither is checked, select keeps its
        /// previous value.
        /// </summary>
        void get_selected_rdb()
        {
            if (rdbAvg.Checked == true) select = "1";
            if (rdbLastPrice.Checked == true) select = "2";
        }
        /// <summary>
        /// Runs read on the UI thread through Invoke and returns its result. The worker thread uses
        /// this to read controls it must not touch directly.
        /// </summary>
        private T OnUi<T>(Func<T> read)
        {
            return (T)Invoke(read);
        }
        /// <summary>
        /// Runs on the worker thread before the profit query. It sends every row of the search
        /// form's dataGridView3 to update_selected_cost_list as an id and cost pair.
        /// </summary>
        void updat_selected_cost()
        {
            // The rows are copied to plain strings on the UI thread, so the update calls that
            // follow do not touch the grid. A null cell in columns 0 or 1 would throw here and end
            // the worker with an error.
            var rows = OnUi(() => search.dataGridView3.Rows.Cast<DataGridViewRow>().Select(r => new { Id = r.Cells[0].Value.ToString(), Cost = r.Cells[1].Value.ToString() }).ToList());
            for (int i = 0; i < rows.Count; i++)
            {
                acc.update_selected_cost_list(
                 rows[i].Id,
                   rows[i].Cost
                );
            }
        }
        /// <summary>
        /// Runs on the worker thread. It reads the filters on the UI thread, runs the query off it,
        /// then returns to the UI thread to bind, total and size the grid.
        /// </summary>
        void load_acc_statment()
        {
            // One Invoke captures every filter value at once, so the query sees a consistent set
            // even if the user edits the search form meanwhile.
            var p = OnUi(() => new
            {
                AccID = search.txtAccID.Text,
                SpFrom = search.DtpSpFrom.Value,
                SpTo = search.DtpSpTo.Value,
                Doc = search.txtDoc.Text,
                Deteles = search.txtDeteles.Text,
                AccID1 = search.txtAccID1.Text,
                Month = search.txtMonth.Text,
                PrdID = search.txtPrdID.Text,
                AccBook = search.txtAccBook.Text,
                Prj = search.txtPrj.Text,
                Date = search.dtpDate.Value,
                Debit = search.txtDebit.Text,
                Credit = search.txtCredit.Text,
                PrdID1 = search.txtPrdID1.Text,
                Deteles1 = search.txtDeteles1.Text,
                Tel = search.txtTel.Text,
                OpMin = search.txtOpMin.Text,
                OpMax = search.txtOpMax.Text,
                Stor = search.txtStor.Text,
                Rak = search.txtRak.Text,
                Key1 = btnKey1.Text,
                Key2 = btnKey2.Text,
                Key3 = btnKey3.Text,
                Key4 = btnKey4.Text,
                Key5 = btnKey5.Text,
                StockBook = search.txtStockBook.Text
            });
            // The query runs on the worker thread, which keeps the loading dialog responsive. The
            // literal true is passed in the slot between Tab5Sel and StockBook.
            dt = str.ItemProfit(select,
                    p.AccID,
                    p.SpFrom,
                    p.SpTo,
                    p.Doc,
                    p.Deteles,
                    p.AccID1,
                    p.Month,
                    p.PrdID,
                    p.AccBook,
                    p.Prj,
                    p.Date,
                    p.Debit,
                    p.Credit,
                    p.PrdID1,
                    p.Deteles1,
                    p.Tel,
                    p.OpMin, p.OpMax,
                    p.Stor,
                    p.Rak,
                    p.Key1,
                    p.Key2,
                    p.Key3,
                    p.Key4,
                    p.Key5,
                    Tab1Sel,
                    Tab2Sel,
                    Tab3Sel,
                    Tab4Sel,
                    Tab5Sel,
                true,
                p.StockBook
                );
            // Appends the blank row that total() fills and that CellPainting draws as the totals
            // row.
            dt.Rows.Add();
            Invoke((MethodInvoker)(() =>
            {
                dataGridView1.DataSource = dt;
                total();
                // For each column, takes the longest text across all rows, including the totals
                // just written by total(). Aggregate replaces the current value only with a
                // strictly longer one, so the first of equal-length values wins.
                List<string> colsWidth = dt.Columns.Cast<DataColumn>().Select((_, col) =>
                     dt.AsEnumerable().Select(row => row[col].ToString()).OfType<string>().Aggregate("", (output, next) => next.Length > output.Length ? next : output)).ToList();
                for (int i = 0; i < dataGridView1.Columns.Count; i++)
                {
                    // The text measured in the grid font becomes the column's minimum width, so no
                    // value is cut off. Columns whose values are all empty keep their width, which
                    // relies on grid and table columns sharing indexes.
                    if (colsWidth[i].Length != 0)
                        dataGridView1.Columns[i].MinimumWidth = TextRenderer.MeasureText(colsWidth[i].ToString(), dataGridView1.Font).Width; 
                }              
                resize_dgv(this.dataGridView1);
                // Closing the loading dialog here ends the ShowDialog call in
                // call_laod_acc_statment, which returns control to the user.
                frmLoading.get_frmLoading.Close();
            }));

        }
        /// <summary>
        /// Selected costs are pushed before the profit query runs, so the query can use them.
        /// </summary>
        public void worker_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            updat_selected_cost();
            load_acc_statment();
        }
        /// <summary>
        /// Starts a BackgroundWorker for the load and shows the loading dialog modally until the
        /// UI-thread part of the load closes it.
        /// </summary>
        private void call_laod_acc_statment()
        {
            System.ComponentModel.BackgroundWorker worker = null;
            worker = new System.ComponentModel.BackgroundWorker();
            worker.DoWork += new System.ComponentModel.DoWorkEventHandler(worker_DoWork);
            // On failure the worker never reaches the close call in load_acc_statment. This
            // handler closes the loading dialog itself and shows the exception message in red.
            worker.RunWorkerCompleted += (s, ev) =>
            {
                if (ev.Error != null)
                {
                    frmLoading.get_frmLoading.Close();
                    frmOK.get_Ok.lblText.Text = ev.Error.Message;
                    frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Red;
                    frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                    frmOK.get_Ok.ShowDialog();
                }
            };
            worker.RunWorkerAsync();
            // The modal loop keeps pumping messages, so the worker's Invoke calls can run on the
            // UI thread while this call waits.
            frmLoading.get_frmLoading.ShowDialog();           
        }
        #endregion
        /// <summary>
        /// Paints column headers, row headers and the totals row by hand over a background image,
        /// and marks them handled. Other cells are left to default painting.
        /// </summary>
        private void dataGridView1_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            StringFormat f = new StringFormat();
            f.Trimming = StringTrimming.Word;
            f.FormatFlags = StringFormatFlags.NoWrap | StringFormatFlags.LineLimit |
            StringFormatFlags.NoClip;
            f.Alignment = System.Drawing.StringAlignment.Center;
            SolidBrush sb = new SolidBrush(Color.Black);
            int x, y = 0;
            y = e.CellBounds.Y;
            x = e.CellBounds.X;
            int w = e.CellBounds.Width;
            int h = e.CellBounds.Height;
            // The text rectangle is moved 5 pixels down inside the cell to centre the bold text
            // vertically.
            RectangleF rec1 = new RectangleF(x, y + 5, w, h);
            Pen p = new Pen(dataGridView1.GridColor, 1);
            // The loop only matches when i equals the header cell's column. Index -1 is the
            // top-left corner, which gets the background and border but no text.
            for (int i = -1; i < dataGridView1.ColumnCount; i++)
            {
                if (e.RowIndex < 0 && e.ColumnIndex == i)
                {
                    Font FontHeader = new Font("Times New Roman", 11, FontStyle.Bold, GraphicsUnit.Point);
                    e.Graphics.DrawImage(ALTENIX.Properties.Resources.ColuomBackGround, e.CellBounds);
                    if (i != -1)
                        e.Graphics.DrawString(dataGridView1.Columns[i].HeaderText,
                       FontHeader, sb, rec1, f);
                    e.Graphics.DrawRectangle(p, x, y, w, h);
                    e.Handled = true; sb.Dispose();
                }
            }
            // Row headers show a 1-based number, so row 0 displays "1".
            for (int i = 0; i < dataGridView1.RowCount; i++)
            {
                if (e.RowIndex == i && e.ColumnIndex == -1)
                {
                    Font FontHeader = new Font("Times New Roman", 11, FontStyle.Bold, GraphicsUnit.Point);
                    SolidBrush sb1 = new SolidBrush(Color.Black);
                    e.Graphics.DrawImage(ALTENIX.Properties.Resources.ColuomBackGround, e.CellBounds);
                    e.Graphics.DrawString((i + 1).ToString(), FontHeader, sb1, e.CellBounds, f);
                    e.Handled = true; sb1.Dispose();
                }
            }
            // The last row shows the amt strings instead of its bound values. Its row header cell
            // is also repainted here, so the background covers the number drawn above.
            if (e.RowIndex == dataGridView1.Rows.Count - 1)
            {
                Font FontHeader = new Font("Times New Roman", 11, FontStyle.Bold, GraphicsUnit.Point);
                SolidBrush sb1 = new SolidBrush(Color.Black);
                e.Graphics.DrawImage(ALTENIX.Properties.Resources.ColuomBackGround, e.CellBounds);
                if (e.ColumnIndex == 2)
                    e.Graphics.DrawString(amt1, FontHeader, sb1, rec1, f);
                if (e.ColumnIndex == 3)
                    e.Graphics.DrawString(amt2, FontHeader, sb1, rec1, f);
                if (e.ColumnIndex == 4)
                    e.Graphics.DrawString(amt3, FontHeader, sb1, rec1, f);
                if (e.ColumnIndex == 5)
                    e.Graphics.DrawString(amt4, FontHeader, sb1, rec1, f);
                if (e.ColumnIndex == 6)
                    e.Graphics.DrawString(amt5, FontHeader, sb1, rec1, f);
                if (e.ColumnIndex == 7)
                    e.Graphics.DrawString(amt6, FontHeader, sb1, rec1, f);
                if (e.ColumnIndex == 8)
                    e.Graphics.DrawString(amt7, FontHeader, sb1, rec1, f);
                if (e.ColumnIndex == 9)
                    e.Graphics.DrawString(amt8, FontHeader, sb1, rec1, f);
                if (e.ColumnIndex == 10)
                    e.Graphics.DrawString(amt9, FontHeader, sb1, rec1, f);
                e.Graphics.DrawRectangle(p, x, y, w, h);
                e.Handled = true; sb1.Dispose();
            }

        }
        private void btnExit_Click(object sender, EventArgs e)
        {
            Close();
        }
        /// <summary>
        /// Collapses or restores the search panel and swaps the tooltip and icon. It then re-runs
        /// resize_dgv so the columns take up the freed or reduced width.
        /// </summary>
        private void btnSwtch_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            if (IsShow == true)
            {

                splitContainer1.Panel1Collapsed = true;
                btnSwtch.ToolTipText = "اظهار خيارات البحث";
                btnSwtch.Image = Properties.Resources.Show;
                resize_dgv(dataGridView1);
                IsShow = false;
                tabControl2.Visible = false;
            }
            else
            {

                splitContainer1.Panel1Collapsed = false;
                resize_dgv(this.dataGridView1);
                IsShow = true;
                btnSwtch.ToolTipText = "اخفاء خيارات البحث";
                btnSwtch.Image = Properties.Resources.Hide;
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
        /// <summary>
        /// Clears the static handle as closing begins, before frm_closed clears it again on
        /// FormClosed.
        /// </summary>
        private void frmItemProfit_FormClosing(object sender, FormClosingEventArgs e)
        {
            frm = null;
        }
        /// <summary>
        /// Hands the grid and the window title to the export dialog. Nothing happens when the grid
        /// has no rows.
        /// </summary>
        private void btnExportToExel_Click(object sender, EventArgs e)
        {
            if (dataGridView1.Rows.Count == 0)
                return;

            Cursor.Current = Cursors.WaitCursor;
            new frmExportToExel() { dgv = dataGridView1, titl = Text }.ShowDialog();
        }
        /// <summary>
        /// Opens the column search window for the double-clicked column, passing the grid, the
        /// column index and the current row if there is one.
        /// </summary>
        private void dataGridView1_ColumnHeaderMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex == -1)
            {
                int index = dataGridView1.Columns[e.ColumnIndex].Index;
                frmColumnsSearch frmSearch = new frmColumnsSearch();
                // Read-only columns set enable_replace to 1. Every column is read-only here
                // because the grid itself is ReadOnly.
                if(dataGridView1.Columns[index].ReadOnly)
                    frmSearch.enable_replace = 1;
                frmSearch.lblColName.Text = dataGridView1.Columns[index].Name;
                frmSearch.dgv = dataGridView1;
                if (dataGridView1.CurrentCell != null) frmSearch.selectedRow = dataGridView1.CurrentCell.RowIndex;
                frmSearch.col = dataGridView1.Columns[e.ColumnIndex].Index;
                // Any column search window already open is closed first, so only one is shown,
                // owned by this form.
                Form form = Application.OpenForms["frmColumnsSearch"];
                if (form != null)
                    form.Close();
                frmSearch.Show(this);
            }
        }
        /// <summary>
        /// Each cell's tooltip repeats its value, which helps read text in narrow columns.
        /// </summary>
        private void dataGridView1_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            DataGridViewCell cell = dataGridView1.Rows[e.RowIndex].Cells[e.ColumnIndex];
            cell.ToolTipText = e.Value.ToString();
        }
        /// <summary>
        /// Prints the grid with the current heading as its title and the form name. Nothing happens
        /// when there are no rows.
        /// </summary>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            if (dataGridView1.Rows.Count == 0)
                return;
            BL.PrintDGV.Print_DataGridView(dataGridView1, lblData.Text, this.Name);
        }
        /// <summary>
        /// Re-spreads column widths each time the form becomes active.
        /// </summary>
        private void frmItemProfit_Enter(object sender, EventArgs e)
        {
            auto_col(dataGridView1);
        }
        /// <summary>
        /// Opens the item movement window for the selected row after checking the user's
        /// permission. That window takes the item id and name from cells 0 and 1 and copies every
        /// search filter from this form.
        /// </summary>
        private void btnAccStatment_Click(object sender, EventArgs e)
        {
            BL.Gen gn = new BL.Gen();
            DataTable dt = new DataTable();
            dt = gn.get_menu_permmesions(Properties.Settings.Default.User);
            // Column 96 of the current user's permission row must read as true. Any other value
            // shows the bilingual refusal message and stops.
            if (!Convert.ToBoolean(dt.Rows[0][96].ToString()))
            {
                frmOK.get_Ok.lblText.Text = "ليس لديكم الأذن لتنفيذ هذا الإجراء\nYou do not Have Permission to Perform this Action";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
            }
            else
            {
                if (dataGridView1.Rows.Count == 0) return;
                dataGridView1.Focus();
                // Both branches build the same window. When one is already open it is closed
                // first, so the main form holds only the new instance.
                if (frmMain.get_main.prdActoin == null)
                {
                    frmMain.get_main.prdActoin = new frmPrdAcion();
                    // The static search-form handle is cleared right after the movement window is
                    // constructed.
                    frmSearchOption.frm = null;
                    frmMain.get_main.prdActoin.stat = 0;
                    frmMain.get_main.prdActoin.PrdID = dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString();
                    frmMain.get_main.prdActoin.PrdName = dataGridView1.CurrentRow.Cells[1].FormattedValue.ToString();
                    frmMain.get_main.prdActoin.MdiParent = frmMain.get_main;
                    frmMain.get_main.prdActoin.search.txtAccName.Text = search.txtAccName.Text;
                    frmMain.get_main.prdActoin.search.txtAccID.Text = search.txtAccID.Text;
                    frmMain.get_main.prdActoin.search.txtOpMin.Text = search.txtOpMin.Text;
                    frmMain.get_main.prdActoin.search.txtOpMax.Text = search.txtOpMax.Text;
                    frmMain.get_main.prdActoin.search.chkSp.Checked = search.chkSp.Checked;
                    frmMain.get_main.prdActoin.search.DtpSpFrom.Value = search.DtpSpFrom.Value;
                    frmMain.get_main.prdActoin.search.DtpSpTo.Value = search.DtpSpTo.Value;
                    frmMain.get_main.prdActoin.search.chkDate.Checked = search.chkDate.Checked;
                    frmMain.get_main.prdActoin.search.dtpDate.Value = search.dtpDate.Value;
                    frmMain.get_main.prdActoin.search.txtMonth.Text = search.txtMonth.Text;
                    frmMain.get_main.prdActoin.search.txtDoc.Text = search.txtDoc.Text;
                    frmMain.get_main.prdActoin.search.txtDeteles.Text = search.txtDeteles.Text;
                    frmMain.get_main.prdActoin.search.txtAccBook.Text = search.txtAccBook.Text;
                    frmMain.get_main.prdActoin.search.txtStockBook.Text = search.txtStockBook.Text;
                    frmMain.get_main.prdActoin.search.txtTel.Text = search.txtTel.Text;
                    frmMain.get_main.prdActoin.search.txtDebit.Text = search.txtDebit.Text;
                    frmMain.get_main.prdActoin.search.txtCredit.Text = search.txtCredit.Text;
                    frmMain.get_main.prdActoin.search.txtPrdID.Text = search.txtPrdID.Text;
                    frmMain.get_main.prdActoin.search.txtPrdName.Text = search.txtPrdName.Text;
                    frmMain.get_main.prdActoin.search.txtStor.Text = search.txtStor.Text;
                    frmMain.get_main.prdActoin.search.txtRak.Text = search.txtRak.Text;
                    frmMain.get_main.prdActoin.search.txtPrj.Text = search.txtPrj.Text;
                    frmMain.get_main.prdActoin.search.txtAccID1.Text = search.txtAccID1.Text;
                    frmMain.get_main.prdActoin.search.txtAccName1.Text = search.txtAccName1.Text;
                    frmMain.get_main.prdActoin.search.txtPrdID1.Text = search.txtPrdID1.Text;
                    frmMain.get_main.prdActoin.search.txtPrdName1.Text = search.txtPrdName1.Text;
                    frmMain.get_main.prdActoin.search.txtDeteles1.Text = search.txtDeteles1.Text;
                    frmMain.get_main.prdActoin.Show();
                }
                else
                {
                    frmMain.get_main.prdActoin.Close();
                    frmMain.get_main.prdActoin = new frmPrdAcion();
                    frmSearchOption.frm = null;
                    frmMain.get_main.prdActoin.stat = 0;
                    frmMain.get_main.prdActoin.PrdID = dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString();
                    frmMain.get_main.prdActoin.PrdName = dataGridView1.CurrentRow.Cells[1].FormattedValue.ToString();
                    frmMain.get_main.prdActoin.MdiParent = frmMain.get_main;
                    frmMain.get_main.prdActoin.search.txtAccName.Text = search.txtAccName.Text;
                    frmMain.get_main.prdActoin.search.txtAccID.Text = search.txtAccID.Text;
                    frmMain.get_main.prdActoin.search.txtOpMin.Text = search.txtOpMin.Text;
                    frmMain.get_main.prdActoin.search.txtOpMax.Text = search.txtOpMax.Text;
                    frmMain.get_main.prdActoin.search.chkSp.Checked = search.chkSp.Checked;
                    frmMain.get_main.prdActoin.search.DtpSpFrom.Value = search.DtpSpFrom.Value;
                    frmMain.get_main.prdActoin.search.DtpSpTo.Value = search.DtpSpTo.Value;
                    frmMain.get_main.prdActoin.search.chkDate.Checked = search.chkDate.Checked;
                    frmMain.get_main.prdActoin.search.dtpDate.Value = search.dtpDate.Value;
                    frmMain.get_main.prdActoin.search.txtMonth.Text = search.txtMonth.Text;
                    frmMain.get_main.prdActoin.search.txtDoc.Text = search.txtDoc.Text;
                    frmMain.get_main.prdActoin.search.txtDeteles.Text = search.txtDeteles.Text;
                    frmMain.get_main.prdActoin.search.txtAccBook.Text = search.txtAccBook.Text;
                    frmMain.get_main.prdActoin.search.txtStockBook.Text = search.txtStockBook.Text;
                    frmMain.get_main.prdActoin.search.txtTel.Text = search.txtTel.Text;
                    frmMain.get_main.prdActoin.search.txtDebit.Text = search.txtDebit.Text;
                    frmMain.get_main.prdActoin.search.txtCredit.Text = search.txtCredit.Text;
                    frmMain.get_main.prdActoin.search.txtPrdID.Text = search.txtPrdID.Text;
                    frmMain.get_main.prdActoin.search.txtPrdName.Text = search.txtPrdName.Text;
                    frmMain.get_main.prdActoin.search.txtStor.Text = search.txtStor.Text;
                    frmMain.get_main.prdActoin.search.txtRak.Text = search.txtRak.Text;
                    frmMain.get_main.prdActoin.search.txtPrj.Text = search.txtPrj.Text;
                    frmMain.get_main.prdActoin.search.txtAccID1.Text = search.txtAccID1.Text;
                    frmMain.get_main.prdActoin.search.txtAccName1.Text = search.txtAccName1.Text;
                    frmMain.get_main.prdActoin.search.txtPrdID1.Text = search.txtPrdID1.Text;
                    frmMain.get_main.prdActoin.search.txtPrdName1.Text = search.txtPrdName1.Text;
                    frmMain.get_main.prdActoin.search.txtDeteles1.Text = search.txtDeteles1.Text;
                    frmMain.get_main.prdActoin.Show();
                }
            }
        }

        #region Key
        /// <summary>
        /// Opens the key-category picker for category 1. After it closes, the choice is stored in
        /// btnKey1's text and Tab1Sel, which feed ItemProfit on the next reload.
        /// </summary>
        private void btnKey1_Click(object sender, EventArgs e)
        {
            ALTENIX.PL.frmKeyCat frmKey = new ALTENIX.PL.frmKeyCat();
            ALTENIX.PL.frmKeyCat.get_key.dataGridView1.DataSource = str1.get_key_cat("1");
            // Appends the category caption to the picker's label text.
            ALTENIX.PL.frmKeyCat.get_key.lblTable.Text += str1.get_key_name().Rows[0][0].ToString();
            ALTENIX.PL.frmKeyCat.get_key.keyNo = "1";
            ALTENIX.PL.frmKeyCat.get_key.querey = true;
            frmKey.ShowDialog();
            try
            {
                // The picker's select field must be 1 for the choice to apply. Any exception, such
                // as a missing current row, leaves the previous key and flag unchanged.
                if (frmKey.select == 1)
                {
                    if (!frmKey.chkMultiChk.Checked) btnKey1.Text = frmKey.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                    else btnKey1.Text = "تحديد جماعي";
                    Tab1Sel = frmKey.chkMultiChk.Checked;
                }
            }
            catch { }
        }
        /// <summary>
        /// Same flow as btnKey1_Click for category 2, storing into btnKey2 and Tab2Sel.
        /// </summary>
        private void btnKey2_Click(object sender, EventArgs e)
        {
            ALTENIX.PL.frmKeyCat frmKey = new ALTENIX.PL.frmKeyCat();
            ALTENIX.PL.frmKeyCat.get_key.dataGridView1.DataSource = str1.get_key_cat("2");
            ALTENIX.PL.frmKeyCat.get_key.lblTable.Text += str1.get_key_name().Rows[0][1].ToString();
            ALTENIX.PL.frmKeyCat.get_key.keyNo = "2";
            ALTENIX.PL.frmKeyCat.get_key.querey = true;
            frmKey.ShowDialog();
            try {
                if (frmKey.select == 1)
                {
                    if (!frmKey.chkMultiChk.Checked)
                        btnKey2.Text = frmKey.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                    else btnKey2.Text = "تحديد جماعي";
                    Tab2Sel = frmKey.chkMultiChk.Checked;
                }
            }
            catch { }
        }
        /// <summary>
        /// Same flow for category 3, storing into btnKey3 and Tab3Sel.
        /// </summary>
        private void btnKey3_Click(object sender, EventArgs e)
        {
            ALTENIX.PL.frmKeyCat frmKey = new ALTENIX.PL.frmKeyCat();
            ALTENIX.PL.frmKeyCat.get_key.dataGridView1.DataSource = str1.get_key_cat("3");
            ALTENIX.PL.frmKeyCat.get_key.lblTable.Text += str1.get_key_name().Rows[0][2].ToString();
            ALTENIX.PL.frmKeyCat.get_key.keyNo = "3";
            ALTENIX.PL.frmKeyCat.get_key.querey = true;
            frmKey.ShowDialog();
            try
            {
                if (frmKey.select == 1)
                {
                    if (!frmKey.chkMultiChk.Checked)
                        btnKey3.Text = frmKey.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                    else btnKey3.Text = "تحديد جماعي";
                    Tab3Sel = frmKey.chkMultiChk.Checked;
                }
            }
            catch { }
        }
        /// <summary>
        /// Same flow for category 4, storing into btnKey4 and Tab4Sel.
        /// </summary>
        private void btnKey4_Click(object sender, EventArgs e)
        {
            ALTENIX.PL.frmKeyCat frmKey = new ALTENIX.PL.frmKeyCat();
            ALTENIX.PL.frmKeyCat.get_key.dataGridView1.DataSource = str1.get_key_cat("4");
            ALTENIX.PL.frmKeyCat.get_key.lblTable.Text += str1.get_key_name().Rows[0][3].ToString();
            ALTENIX.PL.frmKeyCat.get_key.keyNo = "4";
            ALTENIX.PL.frmKeyCat.get_key.querey = true;
            frmKey.ShowDialog();
            try
            {
                if (frmKey.select == 1)
                {
                    if (!frmKey.chkMultiChk.Checked)
                        btnKey4.Text = frmKey.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                    else btnKey4.Text = "تحديد جماعي";
                    Tab4Sel = frmKey.chkMultiChk.Checked;
                }
            }
            catch { }
        }
        /// <summary>
        /// Same flow for category 5, storing into btnKey5 and Tab5Sel.
        /// </summary>
        private void btnKey5_Click(object sender, EventArgs e)
        {
            ALTENIX.PL.frmKeyCat frmKey = new ALTENIX.PL.frmKeyCat();
            ALTENIX.PL.frmKeyCat.get_key.dataGridView1.DataSource = str1.get_key_cat("5");
            ALTENIX.PL.frmKeyCat.get_key.lblTable.Text += str1.get_key_name().Rows[0][4].ToString();
            ALTENIX.PL.frmKeyCat.get_key.keyNo = "5";
            ALTENIX.PL.frmKeyCat.get_key.querey = true;
            frmKey.ShowDialog();
            try
            {
                if (frmKey.select == 1)
                {
                    if (!frmKey.chkMultiChk.Checked)
                        btnKey5.Text = frmKey.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                    else btnKey5.Text = "تحديد جماعي";
                    Tab5Sel = frmKey.chkMultiChk.Checked;
                }
            }
            catch { }
        }
        /// <summary>
        /// Escape closes the form, which load() makes possible by turning on KeyPreview.
        /// </summary>
        private void frmItemProfit_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Escape) Close();
        }
        /// <summary>
        /// Reload entry point. It clears the grid, adjusts the operation range and panels, records
        /// the cost basis, then starts the background load.
        /// </summary>
        private void button4_Click_1(object sender, EventArgs e)
        {
            dataGridView1.DataSource = null;
            Gen gen = new Gen();
            // When column 26 of the owner row reads true, the operation range fields are reset to
            // the full minimum and maximum from get_max_min_op.
            if (Convert.ToBoolean(gen.get_owner().Rows[0][26].ToString()))
            {
                search.txtOpMin.Text = gen.get_max_min_op().Rows[0][0].ToString();
                search.txtOpMax.Text = gen.get_max_min_op().Rows[0][1].ToString();
            }
            // The warning button shows only when the range fields differ from the full range. For
            // example, minimum 1 and maximum 500 against a full range of 1 to 800 shows it.
            if (search.txtOpMin.Text == gen.get_max_min_op().Rows[0][0].ToString() &&
                                                      search.txtOpMax.Text == gen.get_max_min_op().Rows[0][1].ToString()) btnFalg.Visible = false;
            else btnFalg.Visible = true;
            // When column 11 of the owner row is "True" and the search panel is visible, clicking
            // btnSwtch collapses the panel before the report loads.
            if (gen.get_owner().Rows[0][11].ToString() == "True" && tabControl2.Visible) btnSwtch.PerformClick();
            tabControl1.SelectedIndex = 0;
            // The cost basis must be read on the UI thread before the worker starts, because
            // load_acc_statment passes select as it stands.
            get_selected_rdb();
            call_laod_acc_statment();
        }
        #endregion

        /// <summary>
        /// Passes the grid to Gen.col_sum. The context menu item wired to this handler is the one
        /// shown on right-click.
        /// </summary>
        private void btnSumCol_Click(object sender, EventArgs e)
        {
            Gen g=new Gen();
            g.col_sum(dataGridView1);
        }

        /// <summary>
        /// A right-click anywhere in the grid opens the context menu at the mouse position, but
        /// only when the grid has rows.
        /// </summary>
        private void dataGridView1_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (dataGridView1.Rows.Count == 0) return;
            if (e.Button == MouseButtons.Right)
            {
                contextMenuStrip2.Show(Control.MousePosition);
            }
        }

        /// <summary>
        /// Setup waits for Shown, so the search form is sized to the panel after layout has run.
        /// </summary>
        private void frmItemProfit_Shown(object sender, EventArgs e)
        {
            load();
        }
        /// <summary>
        /// Plots three series with 1-based row numbers on the x axis: column 5 into list1, column 2
        /// into list2 and column 8 into list3.
        /// </summary>
        private void btnShowCurve_Click(object sender, EventArgs e)
        {
            if (dataGridView1.Rows.Count == 0)
                return;
            Cursor.Current = Cursors.WaitCursor;
            frmCurve frm = new frmCurve();
            frm.TitleText = lblData.Text;
            frm.XAxisTitleText = "العمليات";
            frm.YAxisTitleText = "مبيع/تكلفة";
            frm.Curve1 = "تكلفة";
            frm.Curve2 = "مبيع";
            frm.Curve3 = "ربح";
            frm.IsDebitCredit = true;
            // Stops before the last row, so the totals row is not plotted.
            for (int i = 0; i < dataGridView1.Rows.Count - 1; i++)
            {
                if (dataGridView1.Rows[i].Cells[5].FormattedValue.ToString() != string.Empty)
                    frm.list1.Add(i + 1, Convert.ToDouble(dataGridView1.Rows[i].Cells[5].FormattedValue.ToString()));
                if (dataGridView1.Rows[i].Cells[2].FormattedValue.ToString() != string.Empty)
                    frm.list2.Add(i + 1, Convert.ToDouble(dataGridView1.Rows[i].Cells[2].FormattedValue.ToString()));
                // A blank column 8 adds 0 to list3, so that series has a point for every row.
                // list1 and list2 skip blanks.
                if (dataGridView1.Rows[i].Cells[8].FormattedValue.ToString() == string.Empty)
                    frm.list3.Add(i + 1, 0);
                else
                    frm.list3.Add(i + 1, Convert.ToDouble(dataGridView1.Rows[i].Cells[8].FormattedValue.ToString()));
            }
            frm.Show();
        }

        /// <summary>
        /// Builds a pie chart from the positive column 8 values in dt, labelled by column 1.
        /// ArraySize counts the slices added.
        /// </summary>
        private void btnDrawPieCurve_Click(object sender, EventArgs e)
        {
            frmCurve frm = new frmCurve();
            frm.TitleText = lblData.Text;
            frm.XAxisTitleText = "الكمية";
            frm.YAxisTitleText = "الأشهر";
            frm.isPie = true;
            frm.isPercent = false;
            frm.ArraySize = 0;
            // Loops over RowCount - 1 rows of dt, leaving out the appended totals row. Rows whose
            // column 8 is blank, zero or negative are skipped.
            for (int x = 0; x < dataGridView1.RowCount - 1; x++)
            {
                if (dt.Rows[x][8].ToString() != string.Empty)
                {
                    if (Convert.ToDouble(dt.Rows[x][8].ToString()) > 0)
                    {
                        frm.Value.Add(Convert.ToDouble(dt.Rows[x][8].ToString()));
                        frm.names.Add(dt.Rows[x][1].ToString());
                        frm.ArraySize++;
                    }
                }
            }
            frm.Show();
        }

        /// <summary>
        /// Same data selection as the pie chart, with isPie false and different axis titles. The
        /// result is a non-pie chart of positive column 8 values per item.
        /// </summary>
        private void btnDrawGraphCurve_Click(object sender, EventArgs e)
        {
            frmCurve frm = new frmCurve();
            frm.TitleText = lblData.Text;
            frm.XAxisTitleText = "الربح";
            frm.YAxisTitleText = "المواد";
            frm.isPie = false;
            frm.isPercent = false;
            frm.ArraySize = 0;
            for (int x = 0; x < dataGridView1.RowCount - 1; x++)
            {
                if (dt.Rows[x][8].ToString() != string.Empty)
                {
                    if (Convert.ToDouble(dt.Rows[x][8].ToString()) > 0)
                    {
                        frm.Value.Add(Convert.ToDouble(dt.Rows[x][8].ToString()));
                        frm.names.Add(dt.Rows[x][1].ToString());
                        frm.ArraySize++;
                    }
                }
            }
            frm.Show();
        }
    }
}
