/*
 * Loads cost-center balances into a grid, totals them and prints them. When the form is first
 * shown, load() places the frmSearchOption search form inside tabControl2. The reload button
 * (button4) starts a BackgroundWorker. The worker pushes the selected cost list, queries
 * acc.Cost_table with every search field, and marshals the results back to the UI thread to bind,
 * total and size the grid. A blank row is appended to every result and serves as the total row:
 * total() fills amt1, and CellPainting draws amt1 in that row. Printing copies the grid either
 * through the Access interop report or through FastReport, chosen by a stored setting.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.OleDb;
using System.IO;
using System.Linq;

namespace ALTENIX.PL.Account.AccStatment
{
    public partial class frmCostCurrentBalance : Form
    {
        /// <summary>
        /// Subscribed by get_c_balance. Clearing the static reference makes the next get_c_balance
        /// call build a new window instead of returning a closed one.
        /// </summary>
        private static void frm_closed(object sender, FormClosedEventArgs e)
        {
            frm = null;
        }
        /// <summary>
        /// Filled by total(). It is painted into column 2 of the last grid row and copied into
        /// every row of both print tables. If total() fails, amt1 keeps its previous value.
        /// </summary>
        private string amt1;//كافة أرصدة مراكز الكلفة بعد تنسيق تشكيل الخلية مما يسمح بتدويرها تجريبيا
        /// <summary>
        /// Set by get_c_balance, or by the constructor when it is still null. Reset to null by both
        /// close handlers.
        /// </summary>
        public static frmCostCurrentBalance frm;//اسم النافذة
        /// <summary>
        /// Creates the form lazily, so repeated calls share one window until it closes. Because the
        /// constructor also fills frm, a form created with new becomes the shared instance if none
        /// exists yet.
        /// </summary>
        public static frmCostCurrentBalance get_c_balance
        {
            get
            {
                if (frm == null)
                {
                    frm = new frmCostCurrentBalance();
                    frm.FormClosed += new FormClosedEventHandler(frm_closed);
                }
                return frm;
            }
        }
        /// <summary>
        /// Embedded into tabControl2 by load(). Its text boxes and date pickers supply the
        /// Cost_table arguments and the date caption, and its dataGridView3 supplies the selected
        /// cost list.
        /// </summary>
        public frmSearchOption search = new frmSearchOption();
        /// <summary>
        /// Business object behind both the report query and the per-row selected-cost updates.
        /// </summary>
        ALTENIX.BL.CostStatment acc = new ALTENIX.BL.CostStatment();
        /// <summary>
        /// Toggled only by btnSwtch_Click. It starts true because the search panel is visible when
        /// the form opens.
        /// </summary>
        private bool IsShow = true;//Panel اظهار منطقة خيارات البحث
        ALTENIX.BL.Gen gen = new ALTENIX.BL.Gen();
        /// <summary>
        /// Saved by button4_Click before a reload and restored in load_table. If the new result has
        /// fewer rows, the restore throws and is ignored.
        /// </summary>
        private int selectedRow = 0;//السطر المحدد
        /// <summary>
        /// Replaced on every load. It always ends with the blank total row added in load_table.
        /// </summary>
        public DataTable dt = new DataTable();//جدول البيانات التي تحوي التقرير
        /// <summary>
        /// Holds "print" or "prevew", set by the two print buttons. print() previews for any value
        /// other than "print". PrintFastReport acts only on these two exact values.
        /// </summary>
        private string PrintMode = "";
        /////////////////////////////////////////////////////////////////////////////////////
        #region فتح النافذة

        public frmCostCurrentBalance()
        {
            // The designer controls must exist before the tooltip helper below reads them.
            InitializeComponent();
            // The helper is given this form and its ToolTip and applies tooltip texts to the
            // form's controls.
            ALTENIX.BL.ToolTripText tp = new ALTENIX.BL.ToolTripText();
            tp.frm = this;
            tp.tip = toolTip1;
            tp.Apply_toolTip();
            if (frm == null) frm = this;
            // DoubleBuffered is protected on Control, so it is set through reflection. Double
            // buffering cuts flicker while CellPainting redraws every header and the total row.
            typeof(Control).GetProperty("DoubleBuffered", System.Reflection.BindingFlags.NonPublic
|
System.Reflection.BindingFlags.Instance).SetValue(dataGridView1, true, null);
        }


        #endregion
        /// <summary>
        /// Spreads the grid's spare width evenly over the visible columns. Example: grid width 800,
        /// row headers 40, no vertical scrollbar, visible widths 200, 150 and 110 give 800-460-40 =
        /// 300 spare, so each column grows by 100. Integer division drops the remainder, so 301
        /// spare still adds 100 each. Each column's minimum is then fixed at its new width.
        /// </summary>
        private void auto_col(DataGridView dgv)
        {
            // Nothing to size. Also, the division below runs only inside the visible-column
            // branch, so a grid with every column hidden never divides by zero.
            if (dgv.ColumnCount == 0) return;

            int TotalWidth = 0;
            int filledWidth = 0;
            int visibleColumnsCount = 0;
            int FreeWidth = 0;
            for (int i = 0; i < dgv.Columns.Count; i++)
            {
                // Lowers the minimum first so the width read next is the column's current width.
                // load_table may have raised that width through MinimumWidth, and the previous
                // auto_col call left the minimum equal to the width.
                dgv.Columns[i].MinimumWidth = 2;
                int w = dgv.Columns[i].Width;
                // The designer sets column-header auto-size mode, which would override manual
                // widths. Switching to None and writing back the same width freezes the current
                // size.
                dgv.Columns[i].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                dgv.Columns[i].Width = w;
            }
            //we need to count how much columns are visible
            for (int i = 0; i < dgv.Columns.Count; i++)
            {
                if (dgv.Columns[i].Visible == true)
                {
                    //sum the visible columns width
                    filledWidth += dgv.Columns[i].Width;
                    visibleColumnsCount++;
                }
            }
            //check if vertical scroll bar is visible
            if (dgv.Height < dgv.Rows.GetRowsHeight(DataGridViewElementStates.Visible))
            {
                //the vertical scroll bar is visible, so its width is taken from the free space
                FreeWidth = SystemInformation.VerticalScrollBarWidth;
            }
            else
            {
                FreeWidth = 0;
            }
            //calculate the free space, subtracting the visible space from rows header and the width of the grid
            TotalWidth = dgv.Width - filledWidth - dgv.RowHeadersWidth - FreeWidth;
            //the total width be could < 0 when the grid was in resizing mode
            if (TotalWidth < 0) return;
            //now we have a free space to work, divide it and set the value for each column width
            for (int i = 0; i < dgv.Columns.Count; i++)
            {
                if (dgv.Columns[i].Visible == true)
                {
                    // Every visible column gets the same share of the spare space.
                    dgv.Columns[i].Width = dgv.Columns[i].Width + (TotalWidth / visibleColumnsCount);
                   dgv.Columns[i].MinimumWidth = dgv.Columns[i].Width;
                }
            }
        }
        /// <summary>
        /// Prepares the bound grid after each load or panel toggle. It turns sorting off, so the
        /// appended total row stays last, which total(), CellPainting and both print paths rely on.
        /// It then tints rows whose hidden type column (index 3) holds the main-account label and
        /// sizes the columns. Requires at least four columns.
        /// </summary>
        private void resize_dgv(DataGridView dgv)
        {
            if (dgv.ColumnCount == 0) return;

            foreach (DataGridViewColumn dc in dgv.Columns)
            {
                dc.SortMode = DataGridViewColumnSortMode.NotSortable;
            }

            for (int i = 0; i < dataGridView1.RowCount; i++)
            {
                // Rows whose type text matches this label get a pale yellow background, so main
                // accounts stand apart from detail rows.
                if (dataGridView1.Rows[i].Cells[3].FormattedValue.ToString() == "حساب عام رئيسي")
                    dataGridView1.Rows[i].DefaultCellStyle.BackColor = Color.FromArgb(255, 255, 170);
            }
            // The type column is hidden from view but stays in the data, and PrintFastReport still
            // copies it.
            dataGridView1.Columns[3].Visible = false;
            auto_col(dgv);
        }
        /// <summary>
        /// Builds amt1 and the date caption. The loop stops before the last row (the blank total
        /// row). It sums column 2 only for rows whose type is the detail-account label and whose
        /// balance text is non-empty, so main-account rows do not enter the sum. Example: detail
        /// 100, detail 50.5 and main 150.5 give 150.5.
        /// </summary>
        private void total()
        {
                double sum = 0;
                try
                {
                    for (int i = 0; i < dataGridView1.Rows.Count-1; i++)
                    {
                        if (dataGridView1.Rows[i].Cells[2].FormattedValue.ToString() != System.String.Empty&&dataGridView1.Rows[i].Cells[3].FormattedValue.ToString()== "حساب تفصيلي")
                            sum = sum + Convert.ToDouble(dataGridView1.Rows[i].Cells[2].FormattedValue.ToString());
                     }

                    // Reached only if every value parsed. A parse failure skips straight to the
                    // catch and leaves amt1 unchanged.
                    amt1 = sum.ToString();
                    // The owner row's column 18 supplies the decimal part of the format pattern.
                    // For example, if it held "00", the pattern "#,0.00" would turn 1234.5 into
                    // 1,234.50.
                    amt1 = Convert.ToString(string.Format("{0:#,0." + gen.get_owner().Rows[0][18].ToString() + "}", Convert.ToDouble(sum)));
                }
                catch
                {
                }
                DataTable dtMinMaxDate = new DataTable();
                dtMinMaxDate = gen.get_min_max_op_date();
                // Falls back to the full operation date span only when no range, single date or
                // month is chosen.
                if (!search.chkSp.Checked && !search.chkDate.Checked && search.txtMonth.Text == System.String.Empty) lblData.Text = "أرصدة مراكز الكلفة من تاريخ " + dtMinMaxDate.Rows[0][0].ToString() + " لغاية " + dtMinMaxDate.Rows[0][1].ToString();
                // The next lines can overwrite this caption. The last match wins, so a month beats
                // a single date, which beats a range.
                if (search.chkSp.Checked) lblData.Text = "أرصدة مراكز الكلفة من تاريخ " + search.DtpSpFrom.Text + " لغاية " + search.DtpSpTo.Text;
                if (search.chkDate.Checked) lblData.Text = "أرصدة مراكز الكلفة ليوم " + search.dtpDate.Text;
                if (search.txtMonth.Text != System.String.Empty) lblData.Text = "أرصدة مراكز الكلفة لشهر " + search.txtMonth.Text;
        }
        /// <summary>
        /// Runs on the BackgroundWorker thread. The query happens here, and everything touching the
        /// grid is pushed to the UI thread through Invoke.
        /// </summary>
        private void load_table()
        {
           dt = null;
            // The cost-center ID typed on this form is passed last, after all the search form's
            // filters. If the call throws or returns null, the error reaches worker_DoWork's
            // catch.
            dt = 
                acc.Cost_table(search.txtAccID.Text, search.DtpSpFrom.Value, search.DtpSpTo.Value, search.txtDoc.Text, search.txtDeteles.Text, search.txtAccID1.Text, search.txtMonth.Text, search.txtPrdID.Text, search.txtAccBook.Text, search.txtPrj.Text, search.dtpDate.Value, search.txtDebit.Text, search.txtCredit.Text, search.txtPrdID1.Text, search.txtDeteles1.Text, search.txtTel.Text, search.txtOpMin.Text, search.txtOpMax.Text, search.txtStor.Text, search.txtRak.Text, search.txtStockBook.Text, txtCostID.Text);

            // An empty row added after the real data. It becomes the total row: CellPainting shows
            // amt1 in its balance cell, and every loop over the rows stops at Count-1 to skip it.
            dt.Rows.Add(new object[] { });

            // Invoke blocks the worker until the UI thread has bound and formatted the grid.
            this.Invoke(new MethodInvoker(() =>
            {
                dataGridView1.DataSource = dt;
                total();
                // For each column, finds the longest value text over all rows. The seed "" means a
                // column of empty values yields "".
                var longest = Enumerable.Range(0, dt.Columns.Count).Select(col =>
                    dt.AsEnumerable().Select(row => row[col].ToString()).OfType<string>().Aggregate("", (output, next) => next.Length > output.Length ? next : output)).ToList();
               for (int i = 0; i < dataGridView1.Columns.Count; i++)
                {
                    // Columns whose values are all empty keep their default minimum. Others are
                    // widened so their longest text fits. Setting MinimumWidth also widens the
                    // column, and auto_col keeps that width.
                    if (longest[i].Length != 0)
                        dataGridView1.Columns[i].MinimumWidth = TextRenderer.MeasureText(longest[i].ToString(), dataGridView1.Font).Width;
                }
                resize_dgv(dataGridView1);
                try
                {
                   // Restores the row selected before the reload. An index past the new row count
                   // throws and is ignored.
                   dataGridView1.CurrentCell = dataGridView1[0, selectedRow];
                }
                catch
                {
                }
                // Closing the modal loading dialog lets call_load_table's ShowDialog return.
                frmLoading.get_frmLoading.Close();

            }));
   
        }
        /// <summary>
        /// The worker must be started before ShowDialog, because ShowDialog blocks this UI thread
        /// until load_table or the error path closes the dialog.
        /// </summary>
        private void call_load_table()
        {
            var worker = new BackgroundWorker();
            worker.DoWork += worker_DoWork;
            worker.RunWorkerAsync();
            frmLoading.get_frmLoading.ShowDialog();
        }
        /// <summary>
        /// Any failure in the cost-list update or the query closes the loading dialog and shows the
        /// exception message in red. The closing and the message both happen on the UI thread.
        /// </summary>
        public void worker_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                updat_selected_cost();
                load_table();
            }
            catch (Exception ex)
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    frmLoading.get_frmLoading.Close();
                    frmOK.get_Ok.lblText.Text = ex.Message;
                    frmOK.get_Ok.lblText.ForeColor = Color.Red;
                    frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                    frmOK.get_Ok.ShowDialog();
                }));
            }
        }
        private void updat_selected_cost()
        {
            // Sends each selected row's cells 0 and 1 to the business layer before the query, so
            // Cost_table sees the current selection. A null cell throws here and is reported by
            // worker_DoWork.
            for(int i = 0; i< search.dataGridView3.RowCount;i++)
            {
                acc.update_selected_cost_list(search.dataGridView3.Rows[i].Cells[0].Value.ToString(), search.dataGridView3.Rows[i].Cells[1].Value.ToString());
            }
        }

        /// <summary>
        /// Reload entry point. It is also clicked by the cost picker, the selection dialogs, and
        /// whatever receives it through search.btn.
        /// </summary>
        private void button4_Click(object sender, EventArgs e)
        {
            // This local Gen hides the field of the same name for the rest of the method.
            ALTENIX.BL.Gen gen = new ALTENIX.BL.Gen();
            //هذا الشرط لتعيين مجال الحركات عند فتح النافذة وعندها يكون الافتراض بين العمليات السابقة واللاحقة وسنوات مالية كاملة
            if (Convert.ToBoolean(gen.get_owner().Rows[0][26].ToString()))
            {
                // When the owner setting in column 26 is on, the operation range is reset to the
                // full first-to-last span before each reload.
                search.txtOpMin.Text = gen.get_max_min_op().Rows[0][0].ToString();
                search.txtOpMax.Text = gen.get_max_min_op().Rows[0][1].ToString();
            }
            // btnFalg shows its warning whenever the operation range differs from the full span,
            // including after the user narrows it in the search form.
            if (search.txtOpMin.Text == gen.get_max_min_op().Rows[0][0].ToString() && search.txtOpMax.Text == gen.get_max_min_op().Rows[0][1].ToString())
                btnFalg.Visible = false;
            else btnFalg.Visible = true;
            try
            {
                // Throws when no cell is current, and the catch keeps the previously saved row.
                selectedRow = dataGridView1.CurrentCell.RowIndex;
            }
            catch
            {
            }
            // When the owner setting in column 11 is "True", the search panel is collapsed through
            // btnSwtch so the report gets the full width. tabControl2.Visible shows whether the
            // panel is currently open.
            if (gen.get_owner().Rows[0][11].ToString() == "True" && tabControl2.Visible) btnSwtch.PerformClick();//اخفاء منطقة البحث
            tabControl1.SelectedIndex = 0;
       call_load_table();
        }
        /// <summary>
        /// Called once from Shown. It maximizes the form, turns on key preview, and docks the
        /// search form inside tabControl2.
        /// </summary>
        private void load()
        {
            Cursor.Current = Cursors.WaitCursor;
            this.BringToFront();
            this.Focus();
            // Lets the form's KeyDown handler see Escape even while a child control has focus.
            KeyPreview = true;
            this.WindowState = FormWindowState.Maximized;
            // A form must stop being top-level before it can be added to another control's
            // Controls collection; otherwise the add throws.
            search.TopLevel = false;
            search.Size = new Size(tabControl2.Size.Width, tabControl2.Size.Height);
            search.Dock = DockStyle.Fill;
            // Gives the search form a reference to this form's reload button.
            search.btn = button4;
            search.Show();
            tabControl2.Controls.Add(search);
        }
    
        /// <summary>
        /// Clears the shared instance, as frm_closed does, so get_c_balance builds a new window
        /// next time.
        /// </summary>
        private void frmCostCurrentBalance_FormClosed(object sender, FormClosedEventArgs e)
        {
            frm = null;
        }
        private void btnSearch5_Click(object sender, EventArgs e)
        {

            // This local form hides the static frm field inside this method.
            frmSearchCoast frm = new frmSearchCoast();
            frm.ShowDialog();
            try
            {
                // A value of 1 means a cost center was chosen. Its ID and name are copied from the
                // picker's current row and the report reloads. If no row is current, the exception
                // is ignored.
                if (frm.select == 1)
                {
                    txtCostID.Text = frm.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                    txtCostName.Text = frm.dataGridView1.CurrentRow.Cells[1].Value.ToString();
                    button4.PerformClick();
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Opens the column search tool for the double-clicked header. Any open instance is closed
        /// first, so only one is shown at a time.
        /// </summary>
        private void dataGridView1_ColumnHeaderMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Only header double-clicks open the tool. Cell double-clicks are ignored.
            if (e.RowIndex != -1) return;
            int col = dataGridView1.Columns[e.ColumnIndex].Index;
            frmColumnsSearch dd = new frmColumnsSearch();
            // enable_replace is set to 1 only when the column is read-only.
            if (dataGridView1.Columns[col].ReadOnly) dd.enable_replace = 1;
            dd.lblColName.Text = dataGridView1.Columns[e.ColumnIndex].HeaderText;
            dd.dgv = this.dataGridView1;
            if (dataGridView1.CurrentCell != null) dd.selectedRow = dataGridView1.CurrentCell.RowIndex;
            dd.col = dataGridView1.Columns[e.ColumnIndex].Index;
            Form fs = Application.OpenForms["frmColumnsSearch"];
            if (fs != null) fs.Close();
            dd.Show(this);
        }
        private void btnExit_Click(object sender, EventArgs e)
        {
            Close();
        }
        /// <summary>
        /// Custom-paints three kinds of cells and sets e.Handled so default drawing is skipped.
        /// Column headers get the background image and centred text; the top-left corner (column
        /// -1) gets no text. Data-row headers get 1-based row numbers. Every cell of the last row,
        /// including its header, gets the image and border, with amt1 only in column 2.
        /// </summary>
        private void dataGridView1_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            if (dataGridView1 == null) return;
            StringFormat drawformat = new StringFormat();
            drawformat.Trimming = StringTrimming.Word;
            drawformat.FormatFlags = StringFormatFlags.NoWrap | StringFormatFlags.LineLimit | StringFormatFlags.NoClip;
            drawformat.Alignment = StringAlignment.Center;
            SolidBrush drawBrush = new SolidBrush(Color.Black);
            int xx = 0;
            int yy = 0;
            int dxx = 0;
            int dyy = 0;
            RectangleF rect;
            Pen drawPen;
            Font drawFont;
            yy = e.CellBounds.Y;
            xx = e.CellBounds.X;
            dxx = e.CellBounds.Width;
            dyy = e.CellBounds.Height;
            // The text rectangle starts 5 pixels below the cell top to push header and total text
            // toward the middle.
            rect = new RectangleF(xx, yy + 5, dxx, dyy);
            drawPen = new Pen(dataGridView1.GridColor, 1);
            //Header Painting
            for (int col = -1; col < dataGridView1.ColumnCount; col++)
            {
                if (e.RowIndex < 0 && e.ColumnIndex == col)
                {
                    drawFont = new Font("Times New Roman", 11, FontStyle.Bold, GraphicsUnit.Point);
                    e.Graphics.DrawImage(ALTENIX.Properties.Resources.ColuomBackGround, e.CellBounds);
                    if (col != -1) e.Graphics.DrawString(dataGridView1.Columns[col].HeaderText, drawFont, drawBrush, rect, drawformat);
                    e.Graphics.DrawRectangle(drawPen, xx, yy, dxx, dyy);
                    e.Handled = true;
                    // The shared brush is disposed only after a header cell has used it. The
                    // row-number and total-row blocks create their own brushes.
                    drawBrush.Dispose();
                }
            }
            //Row Headers
            for (int i = 0; i < dataGridView1.RowCount - 1 ; i++)
            {
                if (e.RowIndex == i && e.ColumnIndex == -1)
                {
                    drawFont = new Font("Times New Roman", 11, FontStyle.Bold, GraphicsUnit.Point);
                    SolidBrush dd = new SolidBrush(Color.Black);
                    e.Graphics.DrawImage(ALTENIX.Properties.Resources.ColuomBackGround, e.CellBounds);
                    e.Graphics.DrawString((i + 1).ToString(), drawFont, dd, e.CellBounds, drawformat);
                    e.Handled = true;
                    dd.Dispose();
                }
            }
            // The total row. In column 2, amt1 is drawn instead of the blank cell value.
            if (e.RowIndex == dataGridView1.Rows.Count - 1)
            {
                drawFont = new Font("Times New Roman", 11, FontStyle.Bold, GraphicsUnit.Point);
                SolidBrush dd = new SolidBrush(Color.Black);

                e.Graphics.DrawImage(ALTENIX.Properties.Resources.ColuomBackGround, e.CellBounds);
                if (e.ColumnIndex == 2) e.Graphics.DrawString(amt1, drawFont, dd, rect, drawformat);
                e.Graphics.DrawRectangle(drawPen, xx, yy, dxx, dyy);
                e.Handled = true;
                dd.Dispose();
            }
    }
        /// <summary>
        /// Collapses or restores the left panel holding the search form and swaps the toggle's icon
        /// and tooltip. In both directions resize_dgv runs, so the columns use the changed width.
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
                // button4_Click checks this flag to decide whether its auto-hide should run.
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
        private void btnExpandAll_Click(object sender, EventArgs e)
        {
            search.expand_all();
        }
        private void btnColleps_Click(object sender, EventArgs e)
        {
            search.eclops_all();
        }
        /// <summary>
        /// Opens the cost statement for the current row in the main window's single cstStatment
        /// slot. Any statement already open is closed and replaced.
        /// </summary>
        private void button8_Click(object sender, EventArgs e)
        {
            ALTENIX.BL.Gen gen = new BL.Gen();

            DataTable dtPermition = new DataTable();
            dtPermition = gen.get_menu_permmesions(ALTENIX.Properties.Settings.Default.User);
            // Column 35 of the current user's permission row controls this action. When it is
            // false, the user gets a refusal message and nothing opens.
            if (!Convert.ToBoolean(dtPermition.Rows[0][35].ToString()))
            {
                frmOK.get_Ok.lblText.Text = "ليس لديكم الأذن لتنفيذ هذا الإجراء\nYou do not Have Permission to Perform this Action";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                return;
            }
            // When the total row is current, cells 0 and 1 are blank, so the statement opens with
            // an empty cost-center ID.
            if (dataGridView1.Rows.Count == 0) return;
            if (frmMain.get_main.cstStatment == null)
            {
                frmMain.get_main.cstStatment = new global::ALTENIX.PL.Account.AccStatment.frmCostStatment();
                frmSearchOption.frm = null;
                frmMain.get_main.cstStatment.stat = 0;
                frmMain.get_main.cstStatment.txtCostID.Text = dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString();
                frmMain.get_main.cstStatment.txtCostName.Text = dataGridView1.CurrentRow.Cells[1].FormattedValue.ToString();
                frmMain.get_main.cstStatment.MdiParent = frmMain.get_main;
                frmMain.get_main.cstStatment.Show();
            }
            else
            {
                frmMain.get_main.cstStatment.Close();
                frmMain.get_main.cstStatment = new global::ALTENIX.PL.Account.AccStatment.frmCostStatment();
                frmSearchOption.frm = null;
                frmMain.get_main.cstStatment.stat = 0;
                frmMain.get_main.cstStatment.txtCostID.Text = dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString();
                frmMain.get_main.cstStatment.txtCostName.Text = dataGridView1.CurrentRow.Cells[1].FormattedValue.ToString();
                frmMain.get_main.cstStatment.MdiParent = frmMain.get_main;
                frmMain.get_main.cstStatment.Show();
            }
        }
        private void btnExportToExel_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            // The export dialog receives the grid itself and the window title.
            frmExportToExel frmExport = new frmExportToExel();
            frmExport.dgv = dataGridView1;
            frmExport.titl = this.Text;
            frmExport.ShowDialog();
        }
        private void btnSearch_Click(object sender, EventArgs e)
        {

            // Picks a set of cost centers. Confirming ticks chkSelectAcc and asks whether to
            // reload. A select value of 1 on the question dialog triggers the reload.
            frmSelectedCost frm = new frmSelectedCost();
            frm.ShowDialog();
            if (frm.select == 1)
            {
                chkSelectAcc.Checked = true;
                frmTowBtn.get_TowBtn.lblText.Text = "اعادة تحميل التقرير ؟";
                frmTowBtn.get_TowBtn.lblText.ForeColor = Color.Black;
                frmTowBtn.get_TowBtn.lblText.BackColor = SystemColors.ButtonFace;
                frmTowBtn.get_TowBtn.ShowDialog();
                if (frmTowBtn.get_TowBtn.select == 1)
                    button4.PerformClick();
            }

        }
        private void button1_Click(object sender, EventArgs e)
        {
            // Same flow as btnSearch_Click, but for a set of projects, ticking chKPrj.
            frmSelectedPrj frm = new frmSelectedPrj();
            frm.ShowDialog();

            if (frm.select == 1)
            {
                 chKPrj.Checked = true;
                frmTowBtn.get_TowBtn.lblText.Text = "اعادة تحميل التقرير ؟";
                frmTowBtn.get_TowBtn.lblText.ForeColor = Color.Black;
                frmTowBtn.get_TowBtn.lblText.BackColor = SystemColors.ButtonFace;
                frmTowBtn.get_TowBtn.ShowDialog();
                if (frmTowBtn.get_TowBtn.select == 1)
                    button4.PerformClick();
            }
        }
        private void frmCostCurrentBalance_KeyDown(object sender, KeyEventArgs e)
        {
            // Works from any focused control because load() turned on KeyPreview.
            if (e.KeyCode == Keys.Escape)
                Close();
        }
        private void txtCostID_Leave(object sender, EventArgs e)
        {
            // Clearing the ID also clears the name shown for it.
            if (txtCostID.Text == string.Empty)
                txtCostName.Clear();
        }
        private void btnPrintPreviw_Click(object sender, EventArgs e)
        {
            PrintMode = "prevew";
            callPrint();
        }
        private void btnPrint_Click(object sender, EventArgs e)
        {
            PrintMode = "print";
            frmSelectPrenter.get_SelectPrenter.ShowDialog();
            // Printing goes ahead only when the printer dialog reports select 1. That dialog's
            // copies box is read later by both print paths.
            if (frmSelectPrenter.get_SelectPrenter.select == 1)
                callPrint();
        }
        /// <summary>
        /// The first value of getFastReportRpt chooses the printing engine. When it is false, the
        /// Access route runs through a worker while the loading dialog is modal. When it is true,
        /// FastReport runs directly on the UI thread. Any FastReport failure is reported as an
        /// unopenable report file.
        /// </summary>
        public void callPrint()
        {
                if (!Convert.ToBoolean(gen.getFastReportRpt().Rows[0][0].ToString()))
                {
                    var worker = new BackgroundWorker();
                    worker.DoWork += Print_DoWork;
                    worker.RunWorkerAsync();
                    // ShowDialog throws on a form that is already visible, so the loading form is
                    // hidden first.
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
                        return;
                    }
                }
           
        }

        /// <summary>
        /// Immediately marshals print() back to the UI thread. print() runs inside the loading
        /// dialog's modal loop and repaints it through Update() calls. Any failure shows the
        /// report-file message, and the dialog is always closed afterwards.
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
                frmLoading1.get_loading.Close();
            }));
        }
        private void print()
        {
            // The progress bar counts only data rows, excluding the trailing total row.
            frmLoading1.get_loading.progressBar1.Maximum = dataGridView1.Rows.Count - 1;
            frmLoading1.get_loading.progressBar1.Value = 0;
            frmLoading1.get_loading.lblProcess.Text = "جار تجهيز التقرير";
            frmLoading1.get_loading.lblMax.Text = (dataGridView1.Rows.Count - 1).ToString();
            frmLoading1.get_loading.Update();
            Microsoft.Office.Interop.Access.Application myapp = new Microsoft.Office.Interop.Access.Application();
            ALTENIX.BL.Gen gen = new BL.Gen();
            // Row 23 of the report list holds the Access report name used below.
            string strPrintreportName = gen.get_report().Rows[23][1].ToString();
            ALTENIX.DAL.DataAccessLayer1 instance = new ALTENIX.DAL.DataAccessLayer1();
            List<ALTENIX.BL.CurrencyInfo> lstCur = new List<BL.CurrencyInfo>();
            lstCur.Add(new ALTENIX.BL.CurrencyInfo(ALTENIX.BL.CurrencyInfo.Currencies1.Gencurrency));
            gen.add_owner_to_rep();
            try
            {
                // If the data connection cannot open, the Access instance created above is closed
                // and the method returns without any message.
                instance.open();
            }
            catch
            {
                myapp.CloseCurrentDatabase();
                myapp.Quit(Microsoft.Office.Interop.Access.AcQuitOption.acQuitSaveNone);
                myapp = null;
                return;
            }
            // The Print table is emptied and refilled each run, so the report shows only the
            // current grid.
            instance.ExecuteCommand("DELETE FROM Print");
            for (int s = 0; s < dataGridView1.RowCount - 1; s++)
            {
                // Doubling single quotes keeps the values valid inside the SQL literals; for
                // example a'b is stored through 'a''b'. Every row gets the same total, amt1, in
                // F4.
                instance.ExecuteCommand("INSERT INTO Print(F1,F2,F3,F4)VALUES('" + dataGridView1.Rows[s].Cells[0].Value.ToString().Replace("'", "''") + "','" + dataGridView1.Rows[s].Cells[1].Value.ToString().Replace("'", "''") + "','" + dataGridView1.Rows[s].Cells[2].Value.ToString().Replace("'", "''") + "','" + amt1 + "')");
                frmLoading1.get_loading.progressBar1.Value = s + 1;
                frmLoading1.get_loading.lblCounter.Text = (s + 1).ToString();
                frmLoading1.get_loading.Update();
            }
            instance.close();
            if (PrintMode == "print")
            {
                myapp.OpenCurrentDatabase((ALTENIX.Properties.Settings.Default.reportDir).Trim(), false, "");
                // In print mode, the report opens hidden in preview and is then printed once per
                // requested copy. A non-numeric copies value throws inside the try and nothing is
                // printed. Access is then closed without saving.
                myapp.DoCmd.OpenReport(strPrintreportName, Microsoft.Office.Interop.Access.AcView.acViewPreview, Type.Missing, Type.Missing, Microsoft.Office.Interop.Access.AcWindowMode.acWindowNormal, Type.Missing);
                myapp.Visible = false;
                try
                {
                    for (int i = 0; i < Convert.ToInt32(frmSelectPrenter.get_SelectPrenter.txtCopies.Text); i++)
                        myapp.DoCmd.PrintOut(Microsoft.Office.Interop.Access.AcPrintRange.acPrintAll, Type.Missing, Type.Missing, Microsoft.Office.Interop.Access.AcPrintQuality.acHigh, Type.Missing, Type.Missing);
                }
                catch
                {
                }
                myapp.CloseCurrentDatabase();
                myapp.Quit(Microsoft.Office.Interop.Access.AcQuitOption.acQuitSaveNone);
                myapp = null;
            }
            else
            {
                // Any mode other than "print" leaves Access visible with the report maximized in
                // preview for the user to close.
                myapp.OpenCurrentDatabase((ALTENIX.Properties.Settings.Default.reportDir).Trim(), false, "");
                myapp.Visible = true;
                myapp.DoCmd.OpenReport(strPrintreportName, Microsoft.Office.Interop.Access.AcView.acViewPreview, Type.Missing, Type.Missing, Microsoft.Office.Interop.Access.AcWindowMode.acWindowNormal, Type.Missing);
                myapp.DoCmd.Maximize();
            }
        }
        private void btnSumCol_Click(object sender, EventArgs e)
        {
            ALTENIX.BL.Gen gen = new BL.Gen();
            // The column summing itself is done by Gen.col_sum on this grid.
            gen.col_sum(dataGridView1);
        }
        private void dataGridView1_MouseClick(object sender, MouseEventArgs e)
        {
            if (dataGridView1.Rows.Count == 0) return;
            // The context menu appears only on a right-click, and only when the grid has rows.
            if (e.Button == MouseButtons.Right)
            {
                contextMenuStrip2.Show(Control.MousePosition);
            }
        }
        private void frmCostCurrentBalance_Shown(object sender, EventArgs e)
        {
            // Runs after the form is displayed, so tabControl2 already has its docked size when
            // load() sizes the search form to it.
            load();
        }
        private void btnFastReprt_Click(object sender, EventArgs e)
        {
            frmFastReportVoucher frm = new frmFastReportVoucher();
            // This voucher name and book number are the same pair PrintFastReport uses to look up
            // the report file.
            frm.voucher = "CostCenterBalance";
            frm.book = "1";
            frm.RptNum1 = true;
            frm.lblRbtTitle1.Text = "أرصدة مركز الكلفة";
            frm.ShowDialog();
        }
        /// <summary>
        /// Builds a flat table with one row per data row, skipping the total row. Each row repeats
        /// the owner's company details, the logo path, the current user, the total in words, the
        /// caption from lblData, the row's four cells and amt1. The table is registered with a
        /// FastReport template, which is then printed or previewed according to PrintMode.
        /// </summary>
        private void PrintFastReport()
        {
            Cursor.Current = Cursors.WaitCursor;

            DataTable dtOWner = new DataTable();
            dtOWner = gen.get_owner();
            FastReport.Report rep = new FastReport.Report();
            DataTable dtRep = new DataTable();
            DataTable dtLogo = new DataTable();
            dtLogo = gen.get_logo();
            string logo1 = "";
            try
            {
                // A logo left over from an earlier run is removed first, so a missing logo blob
                // does not reuse an old image. Errors are ignored.
                if (File.Exists("logo.png"))
                  File.Delete("logo.png");
               
            }
            catch { }
            try
            {
                // The logo bytes are written to logo.png only when the owner's logo field is not
                // DBNull.
                if (!(dtLogo.Rows[0][0] == System.DBNull.Value))
                {
                    byte[] blob = (byte[])dtLogo.Rows[0][0];
                    MemoryStream stream = new MemoryStream(blob);
                    FileStream fileStream = new FileStream("logo.png", FileMode.Create, FileAccess.Write);
                    stream.WriteTo(fileStream);
                    fileStream.Close();
                    stream.Close();
                }

            }
            catch { }
            try
            {
                logo1 = AppDomain.CurrentDomain.BaseDirectory + "\\logo.png";
            }
            catch { }
            string tafqet1 = "";
            string totAmtAboveSpot = "";
            totAmtAboveSpot = amt1;
            List<ALTENIX.BL.CurrencyInfo> lstCur = new List<BL.CurrencyInfo>();
            lstCur.Add(new ALTENIX.BL.CurrencyInfo(ALTENIX.BL.CurrencyInfo.Currencies1.Gencurrency));
            try
            {
                // Only the absolute value is spelled out in words; for example, a total of
                // -1,250.00 is converted as 1250.00. If the total cannot be parsed, the words text
                // stays empty.
                if (Convert.ToDecimal(totAmtAboveSpot) < 0)
                    totAmtAboveSpot = (Convert.ToDecimal(amt1) * -1).ToString();
                ALTENIX.BL.ToWord tw = new BL.ToWord(Convert.ToDecimal(totAmtAboveSpot), lstCur[0]);
                // The stored language setting "ar" selects Arabic words. Any other value selects
                // English.
                if (ALTENIX.Properties.Settings.Default.language == "ar")
                    tafqet1 = tw.ConvertToArabic();
                else tafqet1 = tw.ConvertToEnglish();
            }
            catch { }
            dtRep.Rows.Clear();
            dtRep.Columns.Clear();
            dtRep.Columns.Add("اسم المنشأة عربي Company Name Arabic", typeof(string));
            dtRep.Columns.Add("اسم المنشأة انجليزي Company Name English", typeof(string));
            dtRep.Columns.Add("التلفون Tel", typeof(string));
            dtRep.Columns.Add("الفاكس Fax", typeof(string));
            dtRep.Columns.Add("العنوان عربي Adress Arabic", typeof(string));
            dtRep.Columns.Add("العنوان انجليزي Adress Engilish", typeof(string));
            dtRep.Columns.Add("صندوق البريد PoBox", typeof(string));
            dtRep.Columns.Add("الرقم الضريبي Tax No", typeof(string));
            dtRep.Columns.Add("شعار المنشأة Logo", typeof(string));
            dtRep.Columns.Add("المستخدم الحالي Current user", typeof(string));
            dtRep.Columns.Add("التفقيط Spotting", typeof(string));
            dtRep.Columns.Add("عنوان التقرير ReportTitle", typeof(string));
            dtRep.Columns.Add("رمز المركز Cost Center ID", typeof(string));
            dtRep.Columns.Add("اسم المركز Cost Center Name", typeof(string));
            dtRep.Columns.Add("الرصيد Balance", typeof(string));
            dtRep.Columns.Add("نوع الحساب Acc Type", typeof(string));
            dtRep.Columns.Add("مجموع الرصيد Balance Total", typeof(string));
            // Stops at Count-1 so the blank total row is not exported. The total reaches the
            // report through the amt1 column instead.
            for (int i = 0; i < dataGridView1.Rows.Count-1; i++)
            {
                dtRep.Rows.Add(new object[] { });
                dtRep.Rows[i]["اسم المنشأة عربي Company Name Arabic"] = dtOWner.Rows[0][0].ToString();
                dtRep.Rows[i]["اسم المنشأة انجليزي Company Name English"] = dtOWner.Rows[0][1].ToString();
                dtRep.Rows[i]["التلفون Tel"] = dtOWner.Rows[0][2].ToString();
                dtRep.Rows[i]["الفاكس Fax"] = dtOWner.Rows[0][3].ToString();
                dtRep.Rows[i]["العنوان عربي Adress Arabic"] = dtOWner.Rows[0][4].ToString();
                dtRep.Rows[i]["العنوان انجليزي Adress Engilish"] = dtOWner.Rows[0][5].ToString();
                dtRep.Rows[i]["صندوق البريد PoBox"] = dtOWner.Rows[0][6].ToString();
                dtRep.Rows[i]["الرقم الضريبي Tax No"] = dtOWner.Rows[0][15].ToString();
                dtRep.Rows[i]["شعار المنشأة Logo"] = logo1;
                dtRep.Rows[i]["المستخدم الحالي Current user"] = ALTENIX.Properties.Settings.Default.User;
                dtRep.Rows[i]["التفقيط Spotting"] = tafqet1;
                dtRep.Rows[i]["عنوان التقرير ReportTitle"] = lblData.Text;
                dtRep.Rows[i]["رمز المركز Cost Center ID"] = dataGridView1.Rows[i].Cells[0].FormattedValue.ToString();
                dtRep.Rows[i]["اسم المركز Cost Center Name"] = dataGridView1.Rows[i].Cells[1].FormattedValue.ToString();
                dtRep.Rows[i]["الرصيد Balance"] = dataGridView1.Rows[i].Cells[2].FormattedValue.ToString();
                dtRep.Rows[i]["نوع الحساب Acc Type"] = dataGridView1.Rows[i].Cells[3].FormattedValue.ToString();
                dtRep.Rows[i]["مجموع الرصيد Balance Total"] = amt1;
            }
            // The template file name comes from the voucher table under the FastReport folder. The
            // table is registered as "ALTENIX", and its columns are matched by name, so renaming a
            // column above changes what the template can read.
            rep.Load(AppDomain.CurrentDomain.BaseDirectory + "\\FastReport\\" + gen.getFastReportVoucher("CostCenterBalance", "1").Rows[0][0].ToString());
            rep.RegisterData(dtRep, "ALTENIX");
            rep.PrintSettings.ShowDialog = false;

            if (PrintMode == "print")
            {
                // The copy count comes from the printer dialog's text box. A non-numeric value
                // throws up to callPrint, which shows the report-file message.
                rep.PrintSettings.Copies = Convert.ToInt32(frmSelectPrenter.get_SelectPrenter.txtCopies.Text);
                rep.Print();
            }

            if (PrintMode == "prevew")
            {
                frmFastReportPrintPrevew frm = new frmFastReportPrintPrevew();
                // For preview, the report is prepared into the preview control of a separate
                // preview form, which is then shown.
                rep.PrintSettings.ShowDialog = true;
                rep.Preview = frm.preview1;
                rep.Prepare();
                rep.ShowPrepared();
                frm.Show();
            }
        }
    }
}
