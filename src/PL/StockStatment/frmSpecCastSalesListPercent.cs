/*
 * Builds a report of each selected customer's share of sales, in quantity or value percentages,
 * and shows it in dataGridView1. The customer list in dataGridView2 is kept through the
 * StockStatment business object `str`. Filters come from an embedded frmSearchOption in the left
 * split panel and from five key-category buttons. Shown calls load, which fills the tab labels and
 * the customer list and hosts the search form. btnRload checks that the list is not empty, then
 * starts a BackgroundWorker that saves the selected cost rows, runs SpecCastSalesListPercent and
 * formats the grid on the UI thread while a loading dialog blocks. The shared `dt` table feeds
 * both chart buttons, which read percentages from its last (totals) row.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using ALTENIX.BL;
using System.Data;

namespace ALTENIX.PL.StockStatment
{
    public partial class frmSpecCastSalesListPercent : Form
    {
        //------------------------------------------------------------------------
        public static frmSpecCastSalesListPercent frm;
        /// <summary>
        /// FormClosed handler attached only by get_prd_act; it clears the static slot so the next
        /// get_prd_act call builds a new form rather than returning a disposed one.
        /// </summary>
        private static void frm_closed(object sender,FormClosedEventArgs e)
        {
            frm = null;
        }
        /// <summary>
        /// Lazily creates one shared instance and returns it on every later call while that
        /// instance is open.
        /// </summary>
        public static frmSpecCastSalesListPercent get_prd_act
        {
            get
            {
                if (frm == null)
                {
                    // The constructor already sets frm to this when frm is null, so after this
                    // line frm refers to the same new instance either way.
                    frm = new frmSpecCastSalesListPercent();
                    // Without this subscription frm would keep pointing at a closed form, and
                    // get_prd_act would keep returning it.
                    frm.FormClosed += new FormClosedEventHandler(frm_closed);
                }
                return frm;
            }
        }
        //------------------------------------------------------------------------
        Stor str1 = new Stor();
        /// <summary>
        /// Tab1Sel to Tab5Sel are true when the matching key button's last confirmed pick used
        /// multi-select. They are passed to SpecCastSalesListPercent next to the button texts and
        /// keep their old value when a pick throws or is cancelled.
        /// </summary>
        Boolean Tab1Sel = false;
        Boolean Tab2Sel = false;
        Boolean Tab3Sel = false;
        Boolean Tab4Sel = false;
        Boolean Tab5Sel = false;
        /// <summary>
        /// Instance Gen used by load_acc_statment for the date range label; btnRload_Click and
        /// btnSumCol_Click create their own local Gen instead.
        /// </summary>
        Gen gen = new Gen();
        /// <summary>
        /// Business object behind the customer list (add, erase, reload) and the percentage query
        /// itself.
        /// </summary>
        ALTENIX.BL.StockStatment str = new ALTENIX.BL.StockStatment();
        /// <summary>
        /// True while the search panel (splitContainer1.Panel1) is expanded; btnSwtch_Click flips
        /// it on each click.
        /// </summary>
        Boolean IsShow = true;
        /// <summary>
        /// Holds the last report table. load_acc_statment writes it on the worker thread and binds
        /// it to dataGridView1, and both chart handlers read its last row.
        /// </summary>
        DataTable dt = new DataTable();
        /// <summary>
        /// Used only to push the selected cost rows from the search form before each query.
        /// </summary>
        AccStatment acc = new AccStatment();
        /// <summary>
        /// Search-criteria form hosted as a child control in tabControl2 by load. Its fields are
        /// snapshotted for the query and copied into frmPrdAcion by btnAccStatment_Click.
        /// </summary>
        public frmSearchOption search = new frmSearchOption();
        public frmSpecCastSalesListPercent()
        {
            InitializeComponent();
            // Registers a directly constructed form as the shared instance. Such an instance has
            // no FormClosed handler, so frmSpecCastSalesList_FormClosing is what clears frm for
            // it.
            if (frm == null)
                frm = this;
            // Applies the application's tooltip texts to this form's controls through toolTip1.
            ToolTripText Tip = new ToolTripText();
            Tip.frm = this;
            Tip.tip = toolTip1;
            Tip.Apply_toolTip();
            // DoubleBuffered is protected on Control, so it is set through reflection to reduce
            // flicker while dataGridView1 is custom-painted in CellPainting.
            typeof(Control).InvokeMember("DoubleBuffered", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.SetProperty, null, dataGridView1, new object[] { true });
        }
        //--------------------------------------------------------------------------
        private void auto_col(DataGridView dgv)
        {
            // Spreads the spare width of the grid evenly over its visible columns. For example,
            // with width 800, row header 40, no scrollbar and visible columns 100, 150 and 200
            // (total 450), the spare width is 310. Each column grows by 310/3 = 103, giving 203,
            // 253 and 303, and the 1 px remainder is left unused. Returns early when there are no
            // columns or the columns already overflow.
            if (dgv.ColumnCount == 0)
                return;
            //-------------------------------------------------
            Int32 num_of_col = 0;
            Int32 new_width = 0;
            Int32 totalWidth = 0;
            Int32 scrollBarWidth = 0;
            //fix current column widths
            for (Int32 i = 0; i < dgv.Columns.Count; i++)
            {
                dgv.Columns[i].MinimumWidth = 2;
                Int32 width = dgv.Columns[i].Width;
                // The width is read before AutoSizeMode is switched to None and then written back,
                // so the auto-sized width is kept as a fixed width.
                dgv.Columns[i].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                dgv.Columns[i].Width = width;
            }
            //calc table col width
            for (Int32 i = 0; i < dgv.Columns.Count; i++)
            {
                if (dgv.Columns[i].Visible == true)
                {
                    totalWidth = totalWidth + dgv.Columns[i].Width;
                    num_of_col = num_of_col + 1;
                }
            }
            //calc vertical scrool width
            if (dgv.Height < dgv.Rows.GetRowsHeight(DataGridViewElementStates.Visible))
            {
                scrollBarWidth = SystemInformation.VerticalScrollBarWidth;
            }
            else
            {
                scrollBarWidth = 0;
            }
            new_width = (dgv.Width - totalWidth - dgv.RowHeadersWidth - scrollBarWidth);
            // A negative value means the columns already exceed the available width; the widths
            // are then left as set by the first loop.
            if (new_width < 0)
                return;
            //calc new col width
            for (Int32 i = 0; i < dgv.Columns.Count; i++)
            {
                if (dgv.Columns[i].Visible == true)
                {
                    dgv.Columns[i].Width = dgv.Columns[i].Width + new_width / num_of_col;
                    dgv.Columns[i].MinimumWidth = dgv.Columns[i].Width;
                }
            }
            return;
        }
        //-------------------------------------
        private void resize_dgv(DataGridView dgv)
        {
            // Sorting is disabled on the grid that is passed in, but the freezing and auto_col
            // steps below always act on dataGridView1. Every shown caller passes dataGridView1.
            foreach (DataGridViewColumn clm in dgv.Columns)
            {
                clm.SortMode = DataGridViewColumnSortMode.NotSortable;
            }
            if (dataGridView1.ColumnCount == 0)
                return;
            // Freezing the first two columns keeps them in view during horizontal scrolling; this
            // needs at least two columns once any exist.
            dataGridView1.Columns[0].Frozen = true;
            dataGridView1.Columns[1].Frozen = true;
            auto_col(dataGridView1);
        }
        //-------------------------------------
        private void dataGridView2_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            // Paints column header cells (RowIndex < 0) with the shared background image, centred
            // header text and a grid-coloured border, and paints row header cells with a 1-based
            // row number. Data cells are left to default painting because Handled stays false for
            // them.
            StringFormat format = new StringFormat();
            format.Trimming = StringTrimming.Word;
            format.FormatFlags = StringFormatFlags.NoWrap | StringFormatFlags.LineLimit | StringFormatFlags.NoClip;
            format.Alignment = StringAlignment.Center;
            //
            SolidBrush brush = new SolidBrush(Color.Black);
            int x;
            int y = e.CellBounds.Y;
            x = e.CellBounds.X;
            int w = e.CellBounds.Width;
            int h = e.CellBounds.Height;
            // header header
            RectangleF text_rect = new RectangleF(x, y + 5, w, h);
            Pen heder_pn = new Pen(dataGridView2.GridColor);
            heder_pn.Width = 1;
            // design stayle
            Font f;
            //column header
            for (int i = -1; i < dataGridView2.ColumnCount; i++)
            {
                // The loop matches e.ColumnIndex against every value from -1 to ColumnCount-1. The
                // top-left corner cell (-1) gets the background and border but no text.
                if (e.RowIndex < 0 && e.ColumnIndex == i)
                {
                    f = new Font("Times New Roman", 11, FontStyle.Bold);
                    e.Graphics.DrawImage(Properties.Resources.ColuomBackGround, e.CellBounds);
                    if (i != -1)
                        e.Graphics.DrawString(dataGridView2.Columns[i].HeaderText.ToString(), f, brush, text_rect, format);
                    e.Graphics.DrawRectangle(heder_pn, new Rectangle(x, y, w, h));
                    e.Handled = true;
                    brush.Dispose();
                }
            }
            // row header
            for (int i = 0; i < dataGridView2.RowCount; i++)
            {
                //row header (-1 )
                if (e.RowIndex == i && e.ColumnIndex == -1)
                {
                    f = new Font("Times New Roman", 11, FontStyle.Bold);
                    SolidBrush brush_wnd = new SolidBrush(Color.Black);
                    e.Graphics.DrawImage(Properties.Resources.ColuomBackGround, e.CellBounds);
                    // Row headers show i + 1, so the first data row reads 1 whatever the data
                    // holds.
                    e.Graphics.DrawString((i + 1).ToString(), f, brush_wnd, e.CellBounds, format);
                    e.Handled = true;
                    brush_wnd.Dispose();
                }
            }
        }
        //------------------------------------------------------------------------
        private Boolean chkSearchTableEmpty()
        {
            // Counts rows whose name cell (column 1) has text; returns true when none do. Rows
            // blanked by button2_Click count as empty, and an empty grid also returns true.
            int test = 0;
            for (int i = 0; i < dataGridView2.Rows.Count; i++)
            {
                if (dataGridView2.Rows[i].Cells[1].FormattedValue.ToString() != string.Empty)
                    test = test + 1;
            }
            if (test == 0)
                return true;
            return false;
        }
        //---------------------------------------------------------------------------
        private void LoadCastList()
        {
            // Rebinds the customer list from the store. Columns 0 and 2 are hidden: column 0 holds
            // the account id copied in by dataGridView2_CellMouseDoubleClick, and column 2 is the
            // row key passed to EraseListInSalesReport. The bound table needs at least three
            // columns.
            dataGridView2.DataSource = str.getCastoumerListInSalesReport();
            foreach (DataGridViewColumn clm in dataGridView2.Columns)
            {
                clm.SortMode = DataGridViewColumnSortMode.NotSortable;
            }
            dataGridView2.Columns[0].Visible = false;
            dataGridView2.Columns[2].Visible = false;
        }
        //---------------------------------------------------------------------------
        private void load()
        {
            // Runs once from Shown. It reads the five key-category names from the first row of
            // get_key_name into the tab labels, so that table must have a row with at least five
            // columns.
            Cursor.Current = Cursors.WaitCursor;
            DataTable data = new DataTable();
            data = str1.get_key_name();
            lblTabName1.Text = data.Rows[0][0].ToString();
            lblTabName2.Text = data.Rows[0][1].ToString();
            lblTabName3.Text = data.Rows[0][2].ToString();
            lblTabName4.Text = data.Rows[0][3].ToString();
            lblTabName5.Text = data.Rows[0][4].ToString();
            LoadCastList();
            // A Form must have TopLevel set to false before WinForms lets it be added to another
            // control's Controls collection; sizing and docking then make it fill tabControl2.
            search.TopLevel = false;
            search.Size = new Size(tabControl2.Size.Width, tabControl2.Size.Height);
            search.Dock = DockStyle.Fill;
            // Hands the reload button to the search form.
            search.btn = btnRload;
            tabControl2.Controls.Add(search);
            search.Show();
            BringToFront();
            this.Focus();
            // KeyPreview lets frmSpecCastSalesList_KeyDown see Escape even while a child control
            // or the hosted search form has focus.
            KeyPreview = true;
        }
        //---------------------------------------------------------------------------
        /// <summary>
        /// Buttons
        /// </summary>
        //----------------------------------------------------------------------------
        private void btnSearch_Click(object sender, EventArgs e)
        {
            // Opens the account picker modally. When it returns select == 1, the id in cell 0 of
            // the picker's current row is added to the stored list and dataGridView2 is rebound.
            // Any exception, such as no current row in the picker, is swallowed and nothing
            // changes.
            try
            {
                ALTENIX.PL.Account.frmAccNameSearch frm = new ALTENIX.PL.Account.frmAccNameSearch();
                frm.ShowDialog();
                if (frm.select == 1)
                {
                    Cursor.Current = Cursors.WaitCursor;
                    str.AddCastListSalesReport(frm.dataGridView1.CurrentRow.Cells[0].Value.ToString());
                    dataGridView2.DataSource = str.getCastoumerListInSalesReport();
                }
            }
            catch { }
        }
        //-----------------------------------------------------------------------------
        private void button1_Click(object sender, EventArgs e)
        {
            // Uses the shared two-button dialog as a yes/no prompt, and only a select of 1 goes on
            // to clear.
            frmTowBtn.get_TowBtn.lblText.Text = "تفريغ كامل جدول اسماء العملاء؟";
            frmTowBtn.get_TowBtn.lblText.ForeColor = Color.Red;
            frmTowBtn.get_TowBtn.lblText.BackColor = SystemColors.GradientInactiveCaption;
            frmTowBtn.get_TowBtn.ShowDialog();
            if (frmTowBtn.get_TowBtn.select == 1)
            {
                Cursor.Current = Cursors.WaitCursor;
                str.EraseListInSalesReport(true, "0", false, "", "");
                dataGridView2.DataSource = str.getCastoumerListInSalesReport();
            }
                
        }
        //------------------------------------------------------------------------------------
        private void button2_Click(object sender, EventArgs e)
        {
            // Blanks the id and name cells of the current row in the grid, then erases that row in
            // the store by its hidden key (column 2). The row stays as an empty slot that a
            // double-click can refill.
            dataGridView2.Focus();
            dataGridView2.CurrentRow.Cells[0].Value = "";
            dataGridView2.CurrentRow.Cells[1].Value = "";
            str.EraseListInSalesReport(false, dataGridView2.CurrentRow.Cells[2].FormattedValue.ToString(), false, "", "");
        }
        //-----------------------------------------------------------------------------------
        private void dataGridView2_ColumnHeaderMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Opens frmColumnsSearch for the double-clicked header. Any already open instance
            // found by name in Application.OpenForms is closed first, so only one is open. Replace
            // is enabled only for read-only columns.
            if (e.RowIndex == -1)
            {
                int i = dataGridView2.Columns[e.ColumnIndex].Index;
                frmColumnsSearch frm = new frmColumnsSearch();
                if (dataGridView2.Columns[i].ReadOnly)
                    frm.enable_replace = 1;
                frm.lblColName.Text = dataGridView2.Columns[e.ColumnIndex].HeaderText;
                frm.dgv = dataGridView2;
                if (dataGridView2.CurrentCell != null) frm.selectedRow = dataGridView2.CurrentCell.RowIndex;
                frm.col = dataGridView2.Columns[e.ColumnIndex].Index;
                Form chkFrm = Application.OpenForms["frmColumnsSearch"];
                if (chkFrm != null)
                    chkFrm.Close();
                frm.Show(this);
            }
        }
        //------------------------------------------------------------------------
        // Toolbar Buttons
        //-------------------------------------------------------------------------
        private void btnRload_Click(object sender, EventArgs e)
        {
            // Refuses to run when no customer row has a name, because the report is built from
            // that list.
            if (chkSearchTableEmpty())
            {
                frmOK.get_Ok.lblText.Text = "جدول البحث فارغ";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                return;
            }
            Gen gen = new Gen();
            // When the boolean in column 26 of the owner row is true, the operation range fields
            // are reset to the full min/max range before each run.
            if (Convert.ToBoolean(gen.get_owner().Rows[0][26].ToString()))
            {
                search.txtOpMin.Text = gen.get_max_min_op().Rows[0][0].ToString();
                search.txtOpMax.Text = gen.get_max_min_op().Rows[0][1].ToString();
            }
            // hide flag
            if (search.txtOpMin.Text == gen.get_max_min_op().Rows[0][0].ToString() && search.txtOpMax.Text == gen.get_max_min_op().Rows[0][1].ToString())
                btnFalg.Visible = false;
            else btnFalg.Visible = true;
            // When the owner row's column 11 reads "True" and the search panel is showing,
            // PerformClick runs btnSwtch_Click to collapse it before the report loads.
            if (gen.get_owner().Rows[0][11].ToString() == "True" && tabControl2.Visible)
                btnSwtch.PerformClick();
            // Unbinds the old result so the grid is empty while the worker runs, and switches to
            // the report tab.
            dataGridView1.DataSource = null;
            tabControl1.SelectedIndex = 0;
            call_laod_acc_statment();
        }
        //------------------------------------------------
        public void worker_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            updat_selected_cost();
            load_acc_statment();
        }
        //------------------------------------------------------
        private void call_laod_acc_statment()
        {
            // Starts the worker, then blocks this handler in the modal loading dialog. Its message
            // loop keeps the UI thread free to run the worker's Invoke delegates. On success the
            // dialog is closed at the end of load_acc_statment; if DoWork throws, BackgroundWorker
            // hands the exception to RunWorkerCompleted, which closes the dialog and shows the
            // message.
            System.ComponentModel.BackgroundWorker worker = null;
            worker = new System.ComponentModel.BackgroundWorker();
            worker.DoWork += new System.ComponentModel.DoWorkEventHandler(worker_DoWork);
            worker.RunWorkerCompleted += (o, ev) => { if (ev.Error != null) { frmLoading.get_frmLoading.Close(); frmOK.get_Ok.lblText.Text = ev.Error.Message; frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Red; frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption; frmOK.get_Ok.ShowDialog(); } };
            worker.RunWorkerAsync();
            frmLoading.get_frmLoading.ShowDialog();
        }
        //------------------------------------------------
        private void updat_selected_cost()
        {
            // Reads cells 0 and 1 of every row of the search form's dataGridView3 on the UI thread
            // through Invoke, because controls must not be touched from the worker. It then calls
            // update_selected_cost_list per row on the worker thread.
            List<string[]> costRows = new List<string[]>();
            this.Invoke((MethodInvoker)delegate
            {
                for (int i = 0; i < search.dataGridView3.RowCount; i++)
                    costRows.Add(new string[] { search.dataGridView3.Rows[i].Cells[0].Value.ToString(), search.dataGridView3.Rows[i].Cells[1].Value.ToString() });
            });
            foreach (string[] r in costRows)
            {
                acc.update_selected_cost_list(r[0], r[1]);
            }
        }
        //-----------------------------------
        private void load_acc_statment()
        {
            // Snapshots every search value on the UI thread before querying off it. s[0] to s[17]
            // are search-form fields (s[13] and s[14] are the operation min and max) and s[18] to
            // s[22] are the five key button texts. d holds the span from, the span to and the
            // single date.
            string[] s = null;
            DateTime[] d = null;
            bool qty = false, closed = false;
            this.Invoke((MethodInvoker)delegate
            {
                s = new string[] { search.txtAccID.Text, search.txtDoc.Text, search.txtDeteles.Text, search.txtAccID1.Text, search.txtMonth.Text, search.txtPrdID.Text, search.txtAccBook.Text, search.txtPrj.Text,
                    search.txtDebit.Text, search.txtCredit.Text, search.txtPrdID1.Text, search.txtDeteles1.Text, search.txtTel.Text, search.txtOpMin.Text, search.txtOpMax.Text, search.txtStor.Text, search.txtRak.Text, search.txtStockBook.Text,
                    btnKey1.Text, btnKey2.Text, btnKey3.Text, btnKey4.Text, btnKey5.Text };
                d = new DateTime[] { search.DtpSpFrom.Value, search.DtpSpTo.Value, search.dtpDate.Value };
                qty = rdbQty.Checked;
                closed = chkClosedBalance.Checked;
            });
            // Act is the word placed into the report title, chosen by the quantity/value radio
            // buttons.
            string Act = "";
            if (qty)
                Act = "الكمية";
            else Act = "المالية";
            // The long-running query runs on the worker thread. Its arguments follow the snapshot
            // order above, with the tab multi-select flags and the closed-balance option last.
            dt = str.SpecCastSalesListPercent("0", s[0], d[0], d[1], s[1], s[2], s[3], s[4], s[5], s[6], s[7], d[2],
               s[8], s[9], s[10], s[11], s[12], s[13], s[14], s[15], s[16], s[17], qty,
               s[18], s[19], s[20], s[21], s[22], Tab1Sel, Tab2Sel, Tab3Sel, Tab4Sel, Tab5Sel, closed);
            // Back on the UI thread to bind the result, set the title and format the grid.
            this.Invoke((MethodInvoker)delegate
            {
                dataGridView1.DataSource = dt;
                DataTable max_min_date = new DataTable();
                max_min_date = gen.get_min_max_op_date();
                // The title checks run in sequence and a later match overwrites an earlier one. A
                // month wins over a single date, which wins over a date span; the full date range
                // is used only when none of the three is set.
                if (!search.chkSp.Checked && !search.chkDate.Checked && search.txtMonth.Text == string.Empty)
                    lblData.Text = "النسبة المئوية " + Act + " لمبيعات بعض العملاء من تاريخ " + max_min_date.Rows[0][0].ToString() + " لغاية " + max_min_date.Rows[0][1].ToString();
                if (search.chkSp.Checked)
                    lblData.Text = "النسبة المئوية " + Act + " لمبيعات بعض العملاء من تاريخ " + search.DtpSpFrom.Text + " لغاية " + search.DtpSpTo.Text;
                if (search.chkDate.Checked)
                    lblData.Text = "النسبة المئوية " + Act + " لمبيعات بعض العملاء ليوم " + search.dtpDate.Text;
                if (search.txtMonth.Text != string.Empty)
                    lblData.Text = "النسبة المئوية " + Act + " لمبيعات بعض العملاء لشهر " + search.txtMonth.Text;
                // For each column of dt, picks the longest cell text; on equal length the first
                // one kept stays because the comparison is strict. For example, a column with "5",
                // "120" and "12" yields "120". An empty table yields "" for each column.
                List<string> maxLength = (from col in Enumerable.Range(0, dt.Columns.Count)
                                          select (from row in dt.AsEnumerable().Select(row => row[col].ToString()).OfType<string>()
                                                  select row).Aggregate("",
                                   (output, next) => next.Length > output.Length ? next : output)
                                 ).ToList();
                // Sets each column's minimum width to the pixel width of its longest text in the
                // grid font, so auto_col widens from a width that already fits the data. The index
                // match relies on the grid's columns being generated from dt in the same order.
                for (int i = 0; i < dataGridView1.Columns.Count; i++)
                {
                    if ((maxLength[i].Length > 0))
                        dataGridView1.Columns[i].MinimumWidth = TextRenderer.MeasureText(maxLength[i].ToString(), dataGridView1.Font).Width;
                }
                resize_dgv(dataGridView1);
                // Column 2 holds the total, and its header follows the mode used for this run.
                if (rdbQty.Checked)
                    dataGridView1.Columns[2].HeaderText = "اجمالي الكمية";
                else dataGridView1.Columns[2].HeaderText = "اجمالي القيمة";
                int rows = dataGridView1.Rows.Count;
                int cols = dataGridView1.ColumnCount;
                // Columns from index 3 onward hold percentages; each non-empty cell gets a "%"
                // suffix. The chart handlers strip "%" before parsing values from dt.
                for (int a = 3; a < cols; a++)
                {
                    for (int b = 0; b < rows; b++)
                    {
                        if(dataGridView1.Rows[b].Cells[a].FormattedValue.ToString() != string.Empty)
                        dataGridView1.Rows[b].Cells[a].Value = dataGridView1.Rows[b].Cells[a].FormattedValue.ToString() + "%";
                    }
                }
                // The last row is the totals row. Its column 1 gets a fixed label, and
                // dataGridView1_CellPainting styles it like a header. This line needs at least one
                // row.
                dataGridView1.Rows[rows - 1].Cells[1].Value = "اجمالى ارصدة الفترة";
                // Closes the loading dialog, which releases the ShowDialog call in
                // call_laod_acc_statment.
                frmLoading.get_frmLoading.Close();
            });
        }
        //-----------------------------------------------------------------------------
        private void dataGridView1_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            // Paints the column headers and row numbers the same way as
            // dataGridView2_CellPainting, and paints every cell of the last (totals) row with the
            // header background, its text and a border.
            Font f = new Font("Times New Roman", 11, FontStyle.Bold);
            StringFormat format = new StringFormat();
            format.Trimming = StringTrimming.Word;
            format.FormatFlags = StringFormatFlags.NoWrap | StringFormatFlags.LineLimit | StringFormatFlags.NoClip;
            format.Alignment = StringAlignment.Center;
            //
            SolidBrush brush = new SolidBrush(Color.Black);
            int x;
            int y = e.CellBounds.Y;
            x = e.CellBounds.X;
            int w = e.CellBounds.Width;
            int h = e.CellBounds.Height;
            // header header
            RectangleF text_rect = new RectangleF(x, y + 5, w, h);
            Pen heder_pn = new Pen(dataGridView1.GridColor);
            heder_pn.Width = 1;
            //column header
            for (int i = -1; i < dataGridView1.ColumnCount; i++)
            {
                if (e.RowIndex < 0 && e.ColumnIndex == i)
                {
                    e.Graphics.DrawImage(Properties.Resources.ColuomBackGround, e.CellBounds);
                    if (i != -1)
                        e.Graphics.DrawString(dataGridView1.Columns[i].HeaderText.ToString(), f, brush, text_rect, format);
                    e.Graphics.DrawRectangle(heder_pn, new Rectangle(x, y, w, h));
                    e.Handled = true;
                    brush.Dispose();
                }
            }
            // row header
            for (int i = 0; i < dataGridView1.RowCount; i++)
            {
                // For column 3 this draws the value with "%" before the default painting runs,
                // since Handled is not set here.
                if (e.RowIndex == i && e.ColumnIndex == 3)
                    e.Graphics.DrawString(dataGridView1.Rows[e.RowIndex].Cells[e.ColumnIndex].FormattedValue.ToString() + "%", f, brush, text_rect, format);
                //row header (-1 )
                if (e.RowIndex == i && e.ColumnIndex == -1)
                {
                    e.Graphics.DrawImage(Properties.Resources.ColuomBackGround, e.CellBounds);
                    e.Graphics.DrawString((i + 1).ToString(), f, brush, e.CellBounds, format);
                    e.Handled = true;
                    brush.Dispose();
                }

            }
            // For the row header of the last row, Cells[-1] throws; the catch leaves that cell
            // with the background and border only, painted over the row number drawn above.
            if (e.RowIndex == dataGridView1.Rows.Count - 1)
            {
                e.Graphics.DrawImage(Properties.Resources.ColuomBackGround, e.CellBounds);
                try
                {
                    e.Graphics.DrawString(dataGridView1.Rows[e.RowIndex].Cells[e.ColumnIndex].FormattedValue.ToString(), f, brush, text_rect, format);
                }
                catch { }
                e.Graphics.DrawRectangle(heder_pn, new Rectangle(x, y, w, h));
                e.Handled = true;
                brush.Dispose();
            }
        }
        //------------------------------------------------------------------------
        private void btnSwtch_Click(object sender, EventArgs e)
        {
            // Collapsing Panel1 gives dataGridView1 the full width, so resize_dgv redistributes
            // the columns after each toggle. tabControl2.Visible mirrors the state that
            // btnRload_Click checks.
            Cursor.Current = Cursors.WaitCursor;
            if (IsShow)
            {
                splitContainer1.Panel1Collapsed = true;
                btnSwtch.ToolTipText = "اظهار خيارات البحث";
                btnSwtch.Image = Properties.Resources.Show;
                // resize table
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
                btnSwtch.Image = Properties.Resources.Hide;
                tabControl2.Visible = true;
            }
        }
        //-----------------------------------------------------
        private void btnExpandAll_Click(object sender, EventArgs e)
        {
            // Forwards to the hosted search form to open all of its sections.
            search.expand_all();
        }

        private void btnColleps_Click(object sender, EventArgs e)
        {
            // Forwards to the hosted search form to fold all of its sections.
            search.eclops_all();
        }

        //-------------------------------------------------------------------------
        private void frmSpecCastSalesList_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Clears the shared instance on every close, which also covers instances built
            // directly through the constructor that have no FormClosed handler.
            frm = null;
        }
        //-------------------------------------------------------------------------
        private void frmSpecCastSalesList_KeyDown(object sender, KeyEventArgs e)
        {
            // Escape closes the form from any focused child because load turned on KeyPreview.
            if (e.KeyCode == Keys.Escape)
                Close();
        }
        //-------------------------------------------------------------------------
        private void btnExit_Click(object sender, EventArgs e)
        {
            Close();
        }
        //---------------------------------------------------------------------
        private void btnPrint_Click(object sender, EventArgs e)
        {
            // Prints only when there is data, with the report title label as the heading and the
            // form's Name passed along.
            if (dataGridView1.Rows.Count == 0)
                return;
            PrintDGV.Print_DataGridView(dataGridView1, lblData.Text, this.Name);
        }
        //-------------------------------------------------------------
        private void btnExportToExel_Click(object sender, EventArgs e)
        {
            // The export dialog receives the grid and the window caption as its title.
            if (dataGridView1.Rows.Count == 0)
                return;
            Cursor.Current = Cursors.WaitCursor;
            frmExportToExel fr = new frmExportToExel();
            fr.dgv = dataGridView1;
            fr.titl = this.Text;
            fr.ShowDialog();
        }
        //------------------------------------------------------------
        private void dataGridView1_ColumnHeaderMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Same column-search behaviour as dataGridView2_ColumnHeaderMouseDoubleClick, applied
            // to the report grid.
            if (e.RowIndex == -1)
            {
                int i = dataGridView1.Columns[e.ColumnIndex].Index;
                frmColumnsSearch frm = new frmColumnsSearch();
                if (dataGridView1.Columns[i].ReadOnly)
                    frm.enable_replace = 1;
                frm.lblColName.Text = dataGridView1.Columns[e.ColumnIndex].HeaderText;
                frm.dgv = dataGridView1;
                if (dataGridView1.CurrentCell != null) frm.selectedRow = dataGridView1.CurrentCell.RowIndex;
                frm.col = dataGridView1.Columns[e.ColumnIndex].Index;
                Form chkFrm = Application.OpenForms["frmColumnsSearch"];
                if (chkFrm != null)
                    chkFrm.Close();
                frm.Show(this);
            }
        }
        //----------------------------------------------------------
        private void dataGridView1_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Shows each cell's full value as its tooltip, since the narrow columns set by
            // auto_col can cut off text.
            DataGridViewCell cell = dataGridView1.Rows[e.RowIndex].Cells[e.ColumnIndex];
            cell.ToolTipText = e.Value.ToString();
        }
        //----------------------------------------------
        private void btnSumCol_Click(object sender, EventArgs e)
        {
            // Sums the selected rows of the current column; reached from the right-click menu.
            Gen gen = new Gen();
            gen.col_sum(dataGridView1);
        }
        //--------------------------------------------------------------
        private void dataGridView1_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // The context menu opens at the mouse position on right-click, and only when the
            // report has rows.
            if (dataGridView1.Rows.Count == 0)
                return;
            if (e.Button == MouseButtons.Right)
            {
                this.contextMenuStrip2.Show(Control.MousePosition);
            }
        }
        //------------------------------------------------------------------------------------
        private void dataGridView2_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Fills the double-clicked row with a customer picked in the account picker (mode 1).
            // Header double-clicks and swallowed exceptions leave everything unchanged.
            if (e.RowIndex == -1)
                return;
            try
            {
                ALTENIX.PL.Account.frmAccNameSearch frm = new ALTENIX.PL.Account.frmAccNameSearch();
                frm.mode = 1;
                frm.ShowDialog();
                if (frm.select == 1)
                {
                    Cursor.Current = Cursors.WaitCursor;
                    // Rejects a name already present in any row, including the current one, and
                    // reports its 1-based row. For example, a match at index 2 is reported as row
                    // 3, and nothing is written.
                    for (int i = 0; i < dataGridView2.Rows.Count; i++)
                    {
                        if (dataGridView2.Rows[i].Cells[1].FormattedValue.ToString() == frm.dataGridView1.CurrentRow.Cells[1].FormattedValue.ToString())
                        {
                            frmOK.get_Ok.lblText.Text = "اسم العميل " + dataGridView2.Rows[i].Cells[1].FormattedValue.ToString() + " موجود بالفعل عند السطر رقم " + (i + 1).ToString();
                            frmOK.get_Ok.lblText.ForeColor = Color.Red;
                            frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                            frmOK.get_Ok.ShowDialog();
                            return;
                        }
                    }
                    // Writes the picked id and name into the grid, then into the store through
                    // EraseListInSalesReport. Passing true and the new values updates the row
                    // found by its hidden key in column 2.
                    dataGridView2.CurrentRow.Cells[0].Value = frm.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString();
                    dataGridView2.CurrentRow.Cells[1].Value = frm.dataGridView1.CurrentRow.Cells[1].FormattedValue.ToString();
                    str.EraseListInSalesReport(false, dataGridView2.CurrentRow.Cells[2].FormattedValue.ToString(), true,
                        dataGridView2.CurrentRow.Cells[0].FormattedValue.ToString(), dataGridView2.CurrentRow.Cells[1].FormattedValue.ToString());
                }
            }
            catch { }
        }

        /// <summary>
        /// load runs on Shown rather than in the constructor, so tabControl2 has its laid-out size
        /// when the search form is sized to fill it.
        /// </summary>
        private void frmSpecCastSalesList_Shown(object sender, EventArgs e)
        {
            load();
        }

        /// <summary>
        /// Fills the key picker with category "1" entries and appends the first key name to its
        /// table label. keyNo and querey are set through the static get_key accessor, while the
        /// local frm is the one shown and read back. On confirm, a single pick puts the chosen code
        /// on the button (sent as s[18]), and multi-select puts a fixed text there and sets
        /// Tab1Sel. If reading the pick throws, Tab1Sel keeps its previous value.
        /// </summary>
        private void btnKey1_Click(object sender, EventArgs e)
        {
            ALTENIX.PL.frmKeyCat frm = new ALTENIX.PL.frmKeyCat();
            ALTENIX.PL.frmKeyCat.get_key.dataGridView1.DataSource = str1.get_key_cat("1");
            ALTENIX.PL.frmKeyCat.get_key.lblTable.Text += str1.get_key_name().Rows[0][0].ToString();
            ALTENIX.PL.frmKeyCat.get_key.keyNo = "1";
            ALTENIX.PL.frmKeyCat.get_key.querey = true;
            frm.ShowDialog();
            try
            {
                if (frm.select == 1)
                {
                    if (!frm.chkMultiChk.Checked)
                        btnKey1.Text = frm.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                    else btnKey1.Text = "تحديد جماعي";
                    Tab1Sel = frm.chkMultiChk.Checked;
                }
            }
            catch { }
        }

        /// <summary>
        /// Same as btnKey1_Click for category "2", the second key name, Tab2Sel and s[19].
        /// </summary>
        private void btnKey2_Click(object sender, EventArgs e)
        {
            ALTENIX.PL.frmKeyCat frm = new ALTENIX.PL.frmKeyCat();
            ALTENIX.PL.frmKeyCat.get_key.dataGridView1.DataSource = str1.get_key_cat("2");
            ALTENIX.PL.frmKeyCat.get_key.lblTable.Text += str1.get_key_name().Rows[0][1].ToString();
            ALTENIX.PL.frmKeyCat.get_key.keyNo = "2";
            ALTENIX.PL.frmKeyCat.get_key.querey = true;
            frm.ShowDialog();
            try
            {
                if (frm.select == 1)
                {
                    if (!frm.chkMultiChk.Checked)
                        btnKey2.Text = frm.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                    else btnKey2.Text = "تحديد جماعي";
                    Tab2Sel = frm.chkMultiChk.Checked;
                }
            }
            catch { }
        }

        /// <summary>
        /// Same as btnKey1_Click for category "3", the third key name, Tab3Sel and s[20].
        /// </summary>
        private void btnKey3_Click(object sender, EventArgs e)
        {
            ALTENIX.PL.frmKeyCat frm = new ALTENIX.PL.frmKeyCat();
            ALTENIX.PL.frmKeyCat.get_key.dataGridView1.DataSource = str1.get_key_cat("3");
            ALTENIX.PL.frmKeyCat.get_key.lblTable.Text += str1.get_key_name().Rows[0][2].ToString();
            ALTENIX.PL.frmKeyCat.get_key.keyNo = "3";
            ALTENIX.PL.frmKeyCat.get_key.querey = true;
            frm.ShowDialog();
            try
            {
                if (frm.select == 1)
                {
                    if (!frm.chkMultiChk.Checked)
                        btnKey3.Text = frm.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                    else btnKey3.Text = "تحديد جماعي";
                    Tab3Sel = frm.chkMultiChk.Checked;
                }
            }
            catch { }
        }

        /// <summary>
        /// Same as btnKey1_Click for category "4", the fourth key name, Tab4Sel and s[21].
        /// </summary>
        private void btnKey4_Click(object sender, EventArgs e)
        {
            ALTENIX.PL.frmKeyCat frm = new ALTENIX.PL.frmKeyCat();
            ALTENIX.PL.frmKeyCat.get_key.dataGridView1.DataSource = str1.get_key_cat("4");
            ALTENIX.PL.frmKeyCat.get_key.lblTable.Text += str1.get_key_name().Rows[0][3].ToString();
            ALTENIX.PL.frmKeyCat.get_key.keyNo = "4";
            ALTENIX.PL.frmKeyCat.get_key.querey = true;
            frm.ShowDialog();
            try
            {
                if (frm.select == 1)
                {
                    if (!frm.chkMultiChk.Checked)
                        btnKey4.Text = frm.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                    else btnKey4.Text = "تحديد جماعي";
                    Tab4Sel = frm.chkMultiChk.Checked;
                }
            }
            catch { }
        }

        /// <summary>
        /// Same as btnKey1_Click for category "5", the fifth key name, Tab5Sel and s[22].
        /// </summary>
        private void btnKey5_Click(object sender, EventArgs e)
        {
            ALTENIX.PL.frmKeyCat frm = new ALTENIX.PL.frmKeyCat();
            ALTENIX.PL.frmKeyCat.get_key.dataGridView1.DataSource = str1.get_key_cat("5");
            ALTENIX.PL.frmKeyCat.get_key.lblTable.Text += str1.get_key_name().Rows[0][4].ToString();
            ALTENIX.PL.frmKeyCat.get_key.keyNo = "5";
            ALTENIX.PL.frmKeyCat.get_key.querey = true;
            frm.ShowDialog();
            try
            {
                if (frm.select == 1)
                {
                    if (!frm.chkMultiChk.Checked)
                        btnKey5.Text = frm.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                    else btnKey5.Text = "تحديد جماعي";
                    Tab5Sel = frm.chkMultiChk.Checked;
                }
            }
            catch { }
        }

        /// <summary>
        /// Opens the product-movement form for the selected report row, gated by the boolean in
        /// column 96 of the current user's menu permissions.
        /// </summary>
        private void btnAccStatment_Click(object sender, EventArgs e)
        {
            Gen gen = new Gen();
            DataTable permmesion = new DataTable();
            permmesion = gen.get_menu_permmesions(Properties.Settings.Default.User);
            if (!Convert.ToBoolean(permmesion.Rows[0][96].ToString()))
            {
                frmOK.get_Ok.lblText.Text = "ليس لديكم الأذن لتنفيذ هذا الإجراء\nYou do not Have Permission to Perform this Action";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                return;
            }
            if (dataGridView1.Rows.Count == 0)
                return;
            dataGridView1.Focus();
            // Both branches build a fresh frmPrdAcion as an MDI child of the main form with the
            // current row's id (cell 0) and name (cell 1). They copy every search criterion into
            // its search form; the else branch first closes the existing one. The two copy blocks
            // are identical, so a field added to one must be added to the other.
            if (frmMain.get_main.prdActoin == null)
            {
                frmMain.get_main.prdActoin = new frmPrdAcion();
                frmSearchOption.frm = null;
                frmMain.get_main.prdActoin.stat = 0;
                frmMain.get_main.prdActoin.PrdID = dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString();
                frmMain.get_main.prdActoin.PrdName = dataGridView1.CurrentRow.Cells[1].FormattedValue.ToString();
                frmMain.get_main.prdActoin.MdiParent = frmMain.get_main;
                // load search info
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
                // load search info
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

        /// <summary>
        /// Asks the store to rebuild the list with only customers that have activity, then rebinds
        /// dataGridView2.
        /// </summary>
        private void btnAddActCast_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            str.getCastListOnlyHaveAct();
            dataGridView2.DataSource = str.getCastoumerListInSalesReport();

        }

        /// <summary>
        /// Opens the chart window for the totals row's percentages after a range dialog (select 0
        /// means cancelled). With cmbOp 0 a value must lie within the from and to bounds inclusive,
        /// with 1 it must be at least from, and with 2 at most from. For example, totals 12.5%, 40%
        /// and empty with op 0 and range 10 to 30 add only 12.5. Labels come from the grid header
        /// at the same column index. This handler sets isPie and isPercent to true.
        /// </summary>
        private void btnShowCurve_Click(object sender, EventArgs e)
        {
            if (dataGridView1.Rows.Count == 0)
                return;
            frmSelectCurveRange frm = new frmSelectCurveRange();
            frm.ShowDialog();
            if (frm.select == 0)
                return;
            frmCurve frm1 = new frmCurve();
            int rows = dt.Rows.Count;
            int cols = dt.Columns.Count;
            frm1.TitleText = lblData.Text;
            frm1.XAxisTitleText = "النسبة المئوية";
            frm1.YAxisTitleText = "العملاء";
            frm1.isPie = true;
            frm1.isPercent = true;
            frm1.ArraySize = 0;
            for (int i = 3; i < cols; i++)
            {
                if (dt.Rows[rows - 1][i].ToString() != string.Empty)
                {
                    if (frm.cmbOp.SelectedIndex == 0)
                    {
                        if (Convert.ToDouble(dt.Rows[rows - 1][i].ToString().Replace("%", "")) >= Convert.ToDouble(frm.txtFrom.Text) &&
                            Convert.ToDouble(dt.Rows[rows - 1][i].ToString().Replace("%", "")) <= Convert.ToDouble(frm.txtTo.Text))
                        {
                            frm1.Value.Add(Convert.ToDouble(dt.Rows[rows - 1][i].ToString().Replace("%", "")));
                            frm1.names.Add(dataGridView1.Columns[i].HeaderText);
                            frm1.ArraySize++;
                        }
                    }
                    if (frm.cmbOp.SelectedIndex == 1)
                    {
                        if (Convert.ToDouble(dt.Rows[rows - 1][i].ToString().Replace("%", "")) >= Convert.ToDouble(frm.txtFrom.Text))
                        {
                            frm1.Value.Add(Convert.ToDouble(dt.Rows[rows - 1][i].ToString().Replace("%", "")));
                            frm1.names.Add(dataGridView1.Columns[i].HeaderText);
                            frm1.ArraySize++;
                        }
                    }
                    if (frm.cmbOp.SelectedIndex == 2)
                    {
                        if (Convert.ToDouble(dt.Rows[rows - 1][i].ToString().Replace("%", "")) <= Convert.ToDouble(frm.txtFrom.Text))
                        {
                            frm1.Value.Add(Convert.ToDouble(dt.Rows[rows - 1][i].ToString().Replace("%", "")));
                            frm1.names.Add(dataGridView1.Columns[i].HeaderText);
                            frm1.ArraySize++;
                        }
                    }
                }
            }
            frm1.Show();
        }

        /// <summary>
        /// Same range filtering as btnShowCurve_Click over the totals row. This handler sets isPie
        /// to false and leaves isPercent at frmCurve's own default.
        /// </summary>
        private void btnDrawPieCurve_Click(object sender, EventArgs e)
        {
            if (dataGridView1.Rows.Count == 0)
                return;
            frmSelectCurveRange frm = new frmSelectCurveRange();
            frm.ShowDialog();
            if (frm.select == 0)
                return;
            frmCurve frm1 = new frmCurve();
            int rows = dt.Rows.Count;
            int cols = dt.Columns.Count;
            frm1.TitleText = lblData.Text;
            frm1.XAxisTitleText = "النسبة المئوية";
            frm1.YAxisTitleText = "العملاء";
            frm1.isPie = false;
            frm1.ArraySize = 0;
            for (int i = 3; i < cols; i++)
            {
                if (dt.Rows[rows - 1][i].ToString() != string.Empty)
                {
                    if (frm.cmbOp.SelectedIndex == 0)
                    {
                        if (Convert.ToDouble(dt.Rows[rows - 1][i].ToString().Replace("%", "")) >= Convert.ToDouble(frm.txtFrom.Text) &&
                            Convert.ToDouble(dt.Rows[rows - 1][i].ToString().Replace("%", "")) <= Convert.ToDouble(frm.txtTo.Text))
                        {
                            frm1.Value.Add(Convert.ToDouble(dt.Rows[rows - 1][i].ToString().Replace("%", "")));
                            frm1.names.Add(dataGridView1.Columns[i].HeaderText);
                            frm1.ArraySize++;
                        }
                    }
                    if (frm.cmbOp.SelectedIndex == 1)
                    {
                        if (Convert.ToDouble(dt.Rows[rows - 1][i].ToString().Replace("%", "")) >= Convert.ToDouble(frm.txtFrom.Text))
                        {
                            frm1.Value.Add(Convert.ToDouble(dt.Rows[rows - 1][i].ToString().Replace("%", "")));
                            frm1.names.Add(dataGridView1.Columns[i].HeaderText);
                            frm1.ArraySize++;
                        }
                    }
                    if (frm.cmbOp.SelectedIndex == 2)
                    {
                        if (Convert.ToDouble(dt.Rows[rows - 1][i].ToString().Replace("%", "")) <= Convert.ToDouble(frm.txtFrom.Text))
                        {
                            frm1.Value.Add(Convert.ToDouble(dt.Rows[rows - 1][i].ToString().Replace("%", "")));
                            frm1.names.Add(dataGridView1.Columns[i].HeaderText);
                            frm1.ArraySize++;
                        }
                    }
                }
            }
            frm1.Show();
        }
       

    }
}
