/*
 * Shows a per-customer item statement in a read-only grid, driven by a search form embedded in the
 * left panel of a split container. The reload button runs a BackgroundWorker while a modal loading
 * dialog is shown: the worker first pushes the search form's selected rows through
 * updat_selected_cost, then load_acc_statment snapshots the search fields on the UI thread,
 * queries the data, appends a blank row, and binds, totals and sizes the grid back on the UI
 * thread. Column totals are computed into amt1 to amt12 and drawn onto that blank last row by the
 * CellPainting handler. Unit and store checkboxes toggle column groups and are read from storage
 * on Shown and written back on FormClosing. A static field holds one shared instance.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using FastReport;
using System.Drawing;

namespace ALTENIX.PL.StockStatment
{
    public partial class frmCastReport : Form
    {
        /// <summary>
        /// Formatted totals painted on the last grid row; amt1 through amt12 map in order to
        /// columns 2 through 13, written by total() and read by dataGridView1_CellPainting.
        /// </summary>
        string amt1;
        string amt2;
        string amt3;
        string amt4;
        string amt5;
        string amt6;

        /// <summary>
        /// Continuing the mapping, amt7 belongs to column 8 and amt12 to column 13.
        /// </summary>
        string amt7;
        string amt8;
        string amt9;
        string amt10;
        string amt11;
        string amt12;





        /// <summary>
        /// Hooked to FormClosed by get_cast_rep, so the next access builds a new form instead of
        /// returning the closed one.
        /// </summary>
        private static void frm_closed(object sender, FormClosedEventArgs e)
        {
            frm = null;
        }
        /// <summary>
        /// Shared instance, cleared both by frm_closed and by frmCastReport_FormClosing.
        /// </summary>
        public static frmCastReport frm;
        /// <summary>
        /// Creates the form lazily and returns the same instance until it is closed.
        /// </summary>
        public static frmCastReport get_cast_rep
        {
            get
            {
                if (frm == null)
                {
                    frm = new frmCastReport();
                    frm.FormClosed += new System.Windows.Forms.FormClosedEventHandler(frm_closed);
                }


                return frm;
            }
        }
        /// <summary>
        /// Row 0 holds the first and last operation dates, used by total() for the label text when
        /// no date filter is set.
        /// </summary>
        DataTable MinMaxDat = new DataTable();
        ALTENIX.BL.Gen gen = new ALTENIX.BL.Gen();
        ALTENIX.BL.StockStatment str = new ALTENIX.BL.StockStatment();
        /// <summary>
        /// True while the search panel is expanded; only btnSwtch_Click flips it.
        /// </summary>
        bool IsShow = true;
        /// <summary>
        /// Last query result plus the appended blank totals row; bound as the grid's DataSource.
        /// </summary>
        DataTable dt = new DataTable();
        ALTENIX.BL.AccStatment acc = new ALTENIX.BL.AccStatment();
        /// <summary>
        /// Hosted inside tabControl2 by load(); its text boxes, date pickers and dataGridView3
        /// supply every query parameter.
        /// </summary>
        public frmSearchOption search = new frmSearchOption();


        public frmCastReport()
        {
            InitializeComponent();
            // Registers a directly constructed instance as the shared one; through get_cast_rep
            // the property assigns the same object again.
            if (frm == null)
                frm = this;

            BL.ToolTripText tp = new ALTENIX.BL.ToolTripText()
            {
                frm = this,
                tip = toolTip1
            };
            tp.Apply_toolTip();


            // DoubleBuffered is protected on Control, so it is set through reflection to reduce
            // flicker while the custom CellPainting handler redraws cells.
            typeof(System.Windows.Forms.Control).GetProperty("DoubleBuffered",
            System.Reflection.BindingFlags.NonPublic
            | System.Reflection.BindingFlags.Instance).SetValue(dataGridView1, true, null);


        }

        /// <summary>
        /// Widens the visible columns so together they fill the grid. Example: grid width 823,
        /// visible columns totalling 600, row headers 41 and no vertical scroll bar give 182 spare
        /// pixels; with 4 visible columns each gains 45 and the remaining 2 pixels stay unused.
        /// </summary>
        void auto_col(DataGridView dgv)
        {
            if (dgv.ColumnCount == 0)
                return;

            int TotalW;



            int visib_col_num = 0;
            int total_col_w = 0;
            int scroll_w = 0;

            int row_head = 0;


            for (int col = 0; col < dgv.Columns.Count; col++)
            {
                // Lowering the minimum unpins widths that an earlier call, or load_acc_statment,
                // fixed as minimums.
                dgv.Columns[col].MinimumWidth = 2;

                // Reading the width before turning off auto-sizing and writing it back keeps the
                // current width while stopping automatic resizing, which the widening loop below
                // relies on.
                int w = dgv.Columns[col].Width;
                dgv.Columns[col].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                dgv.Columns[col].Width = w;
            }


            for (int col = 0; col < dgv.Columns.Count; col++)
            {
                if (dgv.Columns[col].Visible)
                {
                    total_col_w += dgv.Columns[col].Width;
                    visib_col_num++;
                }
            }


            // A vertical scroll bar appears only when the visible rows are taller than the grid,
            // so its width is reserved only then.
            if (dgv.Height < dgv.Rows.GetRowsHeight(DataGridViewElementStates.Visible))
            {
                scroll_w = System.Windows.Forms.SystemInformation.VerticalScrollBarWidth;
            }
            else
            {
                scroll_w = 0;
            }



            TotalW = dgv.Width - total_col_w - dgv.RowHeadersWidth - scroll_w;



            // When the visible columns already exceed the available width, the widths are left as
            // they are.
            if (TotalW < 0)
                return;



            for (int col = 0; col < dgv.Columns.Count; col++)
            {
                if (dgv.Columns[col].Visible)
                {
                    // Integer division spreads the spare width evenly; the remainder of TotalW
                    // divided by the column count is not assigned.
                    dgv.Columns[col].Width = dgv.Columns[col].Width + (TotalW / visib_col_num);
                    // Pinning the minimum keeps the widened width from being reduced until the
                    // next call lowers it again.
                    dgv.Columns[col].MinimumWidth = dgv.Columns[col].Width;

                }
            }
        }
        /// <summary>
        /// Applies the option checkboxes to column visibility and then refits the widths.
        /// </summary>
        void resize_dgv(DataGridView dgv)
        {


            if (dgv.ColumnCount == 0)
                return;


            foreach (DataGridViewColumn col in dgv.Columns)
            {
                // Sorting would move rows, while the totals are always painted on whatever row is
                // last.
                col.SortMode = DataGridViewColumnSortMode.NotSortable;
            }

            DataTable dt1 = new DataTable();
            dt1 = str.get_unit_Name_in_Statment(search.txtPrdID.Text);

            // Each unit checkbox controls two column pairs: unit 1 shows columns 2, 3, 8 and 9;
            // unit 2 columns 4, 5, 10 and 11; unit 3 columns 6, 7, 12 and 13.
            if (ChkUnit1.Checked == true)
            {
                dataGridView1.Columns[2].Visible = true;
                dataGridView1.Columns[3].Visible = true;
                dataGridView1.Columns[8].Visible = true;
                dataGridView1.Columns[9].Visible = true;

            }
            else
            {
                dataGridView1.Columns[2].Visible = false;
                dataGridView1.Columns[3].Visible = false;
                dataGridView1.Columns[8].Visible = false;
                dataGridView1.Columns[9].Visible = false;

            }

            if (ChkUnit2.Checked == true)
            {
                dataGridView1.Columns[4].Visible = true;
                dataGridView1.Columns[5].Visible = true;
                dataGridView1.Columns[10].Visible = true;
                dataGridView1.Columns[11].Visible = true;

            }
            else
            {
                dataGridView1.Columns[4].Visible = false;
                dataGridView1.Columns[5].Visible = false;
                dataGridView1.Columns[10].Visible = false;
                dataGridView1.Columns[11].Visible = false;


            }

            if (ChkUnit3.Checked == true)
            {
                dataGridView1.Columns[6].Visible = true;
                dataGridView1.Columns[7].Visible = true;
                dataGridView1.Columns[12].Visible = true;
                dataGridView1.Columns[13].Visible = true;

            }
            else
            {
                dataGridView1.Columns[6].Visible = false;
                dataGridView1.Columns[7].Visible = false;
                dataGridView1.Columns[12].Visible = false;
                dataGridView1.Columns[13].Visible = false;


            }

            // Column 14 is governed separately by chkStor.
            if (chkStor.Checked)
            {
                dataGridView1.Columns[14].Visible = true;

            }
            else
            {
                dataGridView1.Columns[14].Visible = false;

            }
            // Runs after visibility changes so only the columns now visible share the spare width.
            auto_col(dataGridView1);

          

        }
        /// <summary>
        /// Sums columns 2 to 13 into amt1 to amt12 and sets the heading label text and colour.
        /// </summary>
        void total()
        {
        
            double d0 = 0, d1 = 0, d2 = 0, d3 = 0, d4 = 0, d5 = 0, d6 = 0, d7 = 0,d8 =0,d9 =0,d10=0,d11=0;
            try
            {

                // Stops before the last row because that row is the blank one appended for totals.
                for (int i = 0; i < dataGridView1.Rows.Count - 1; i++)
                {

                    if (dataGridView1.Rows[i].Cells[2].FormattedValue.ToString() != String.Empty)
                        d0 = d0 + Convert.ToDouble(dataGridView1.Rows[i].Cells[2].FormattedValue.ToString());


                    if (dataGridView1.Rows[i].Cells[3].FormattedValue.ToString() != String.Empty)
                        d1 = d1 + Convert.ToDouble(dataGridView1.Rows[i].Cells[3].FormattedValue.ToString());


                    if (dataGridView1.Rows[i].Cells[4].FormattedValue.ToString() != String.Empty)
                        d2 = d2 + Convert.ToDouble(dataGridView1.Rows[i].Cells[4].FormattedValue.ToString());


                    if (dataGridView1.Rows[i].Cells[5].FormattedValue.ToString() != String.Empty)
                        d3 = d3 + Convert.ToDouble(dataGridView1.Rows[i].Cells[5].FormattedValue.ToString());



                    if (dataGridView1.Rows[i].Cells[6].FormattedValue.ToString() != String.Empty)
                        d4 = d4 + Convert.ToDouble(dataGridView1.Rows[i].Cells[6].FormattedValue.ToString());


                    if (dataGridView1.Rows[i].Cells[7].FormattedValue.ToString() != String.Empty)
                        d5 = d5 + Convert.ToDouble(dataGridView1.Rows[i].Cells[7].FormattedValue.ToString());


                    if (dataGridView1.Rows[i].Cells[8].FormattedValue.ToString() != String.Empty)
                        d6 = d6 + Convert.ToDouble(dataGridView1.Rows[i].Cells[8].FormattedValue.ToString());


                    if (dataGridView1.Rows[i].Cells[9].FormattedValue.ToString() != String.Empty)
                        d7 = d7 + Convert.ToDouble(dataGridView1.Rows[i].Cells[9].FormattedValue.ToString());


                    if (dataGridView1.Rows[i].Cells[10].FormattedValue.ToString() != String.Empty)
                        d8 = d8 + Convert.ToDouble(dataGridView1.Rows[i].Cells[10].FormattedValue.ToString());


                    if (dataGridView1.Rows[i].Cells[11].FormattedValue.ToString() != String.Empty)
                        d9 = d9 + Convert.ToDouble(dataGridView1.Rows[i].Cells[11].FormattedValue.ToString());



                    if (dataGridView1.Rows[i].Cells[12].FormattedValue.ToString() != String.Empty)
                        d10 = d10 + Convert.ToDouble(dataGridView1.Rows[i].Cells[12].FormattedValue.ToString());


                    if (dataGridView1.Rows[i].Cells[13].FormattedValue.ToString() != String.Empty)
                        d11 = d11 + Convert.ToDouble(dataGridView1.Rows[i].Cells[13].FormattedValue.ToString());



                }



                // Columns 2, 4, 6, 8, 10 and 12 use the pattern tail from owner column 19, and the
                // odd columns use column 18. If that cell held "00", the pattern becomes "#,0.00"
                // and 1234.5 is shown as "1,234.50".
                amt1 = Convert.ToString(string.Format("{0:#,0." + gen.get_owner().Rows[0][19].ToString() + "}", Convert.ToDouble(d0)));
                amt2 = Convert.ToString(string.Format("{0:#,0." + gen.get_owner().Rows[0][18].ToString() + "}", Convert.ToDouble(d1)));

                amt3 = Convert.ToString(string.Format("{0:#,0." + gen.get_owner().Rows[0][19].ToString() + "}", Convert.ToDouble(d2)));
                amt4 = Convert.ToString(string.Format("{0:#,0." + gen.get_owner().Rows[0][18].ToString() + "}", Convert.ToDouble(d3)));


                amt5 = Convert.ToString(string.Format("{0:#,0." + gen.get_owner().Rows[0][19].ToString() + "}", Convert.ToDouble(d4)));
                amt6 = Convert.ToString(string.Format("{0:#,0." + gen.get_owner().Rows[0][18].ToString() + "}", Convert.ToDouble(d5)));


                amt7 = Convert.ToString(string.Format("{0:#,0." + gen.get_owner().Rows[0][19].ToString() + "}", Convert.ToDouble(d6)));
                amt8 = Convert.ToString(string.Format("{0:#,0." + gen.get_owner().Rows[0][18].ToString() + "}", Convert.ToDouble(d7)));



                amt9 = Convert.ToString(string.Format("{0:#,0." + gen.get_owner().Rows[0][19].ToString() + "}", Convert.ToDouble(d8)));
                amt10 = Convert.ToString(string.Format("{0:#,0." + gen.get_owner().Rows[0][18].ToString() + "}", Convert.ToDouble(d9)));


                amt11 = Convert.ToString(string.Format("{0:#,0." + gen.get_owner().Rows[0][19].ToString() + "}", Convert.ToDouble(d10)));
                amt12 = Convert.ToString(string.Format("{0:#,0." + gen.get_owner().Rows[0][18].ToString() + "}", Convert.ToDouble(d11)));




            }
            catch { }


            // The label is shown whenever the grid has rows, which after a load is always true
            // because of the appended row.
            if (dataGridView1.Rows.Count > 0)
            {
                lblAcc.BackColor = System.Drawing.SystemColors.ButtonFace;
                lblAcc.Visible = true;
            }
            else
                lblAcc.Visible = false;



            MinMaxDat = gen.get_min_max_op_date();
            // These tests run in order, so the month text overrides a single date, which overrides
            // the from-to range.
            if (search.chkSp.Checked == true)
                lblAcc.Text = "مواد العميل " + search.txtAccName.Text + " من تاريخ " + search.DtpSpFrom.Text +
                    " لغاية " + search.DtpSpTo.Text;

            if (search.chkDate.Checked == true)
                lblAcc.Text = "مواد العميل " + search.txtAccName.Text + " ليوم" + search.dtpDate.Text;

            if (search.txtMonth.Text != String.Empty)
                lblAcc.Text = "مواد العميل " + search.txtAccName.Text + " لشهر" + search.txtMonth.Text;

            // With no date filter the heading uses the overall operation date range loaded above.
            if (search.chkSp.Checked == false && search.chkDate.Checked == false && search.txtMonth.Text == String.Empty)
                lblAcc.Text = "مواد العميل " + search.txtAccName.Text + " من تاريخ " + MinMaxDat.Rows[0][0].ToString() +
                    " لغاية " + MinMaxDat.Rows[0][1].ToString();

            // Only the added totals row is present, so no movements matched the search

            if (dataGridView1.Rows.Count == 1)
            {
                lblAcc.BackColor = System.Drawing.Color.Red;
                lblAcc.Visible = true;
                lblAcc.Text = "لا يوجد حركات على حسب البحث المحدد";
            }


        }


        /// <summary>
        /// Updates the range flag, may collapse the search panel, then runs the query and switches
        /// to the results tab.
        /// </summary>
        void btnRload_Click(object sender, EventArgs e)
        {
            ALTENIX.BL.Gen gen = new ALTENIX.BL.Gen();

            // The flag button is shown whenever the search's operation bounds differ from the full
            // range returned by get_max_min_op.
            if (search.txtOpMin.Text == gen.get_max_min_op().Rows[0][0].ToString() && search.txtOpMax.Text == gen.get_max_min_op().Rows[0][1].ToString())
                btnFalg.Visible = false;
            else
                btnFalg.Visible = true;
            // When owner column 11 reads "True", the search panel is collapsed through btnSwtch so
            // IsShow, the icon and the tooltip stay consistent.
            if (gen.get_owner().Rows[0][11].ToString() == "True" && tabControl2.Visible)
                btnSwtch.PerformClick();
            call_laod_acc_statment();

            this.tabControl1.SelectedIndex = 0;

        }

        /// <summary>
        /// Runs on the worker thread; the cost selections are saved before the statement is
        /// queried.
        /// </summary>
        public void worker_DoWork(object sender, DoWorkEventArgs e)
        {

            updat_selected_cost();
            load_acc_statment();

        }
        /// <summary>
        /// RunWorkerAsync must come before ShowDialog, because ShowDialog blocks until the loading
        /// form is closed, either at the end of load_acc_statment or in the error handler. The
        /// dialog's message loop lets the worker's Invoke calls run meanwhile.
        /// </summary>
        private void call_laod_acc_statment() //this code for the worker
        {
            BackgroundWorker bw = null;
            {
                bw = new BackgroundWorker();
                bw.DoWork += worker_DoWork;
                bw.RunWorkerCompleted += (s, ev) =>
                {
                    // Exceptions thrown in DoWork, including ones rethrown from Invoke, arrive
                    // here; the loading form is closed first so the error dialog is not hidden
                    // behind it.
                    if (ev.Error != null)
                    {
                        frmLoading.get_frmLoading.Close();
                        frmOK.get_Ok.lblText.Text = ev.Error.Message;
                        frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Red;
                        frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                        frmOK.get_Ok.ShowDialog();
                    }
                };
                bw.RunWorkerAsync();
                frmLoading.get_frmLoading.ShowDialog();
            }
        }

        /// <summary>
        /// Saves each row of the search form's dataGridView3 through update_selected_cost_list.
        /// </summary>
        void updat_selected_cost()
        {

            List<string[]> rows = new List<string[]>();
            // Controls belong to the UI thread, so the cell values are copied there; a null cell
            // value throws, and the error reaches RunWorkerCompleted.
            this.Invoke(new MethodInvoker(() =>
            {
                for (int i = 0; i < search.dataGridView3.RowCount; i++)
                    rows.Add(new[] { search.dataGridView3.Rows[i].Cells[0].Value.ToString(),
                        search.dataGridView3.Rows[i].Cells[1].Value.ToString() });
            }));
            // The stored updates run on the worker thread, one call per copied row, in grid order.
            foreach (string[] r in rows)
            {
                acc.update_selected_cost_list(r[0], r[1]);
            }
        }
        /// <summary>
        /// Queries the statement and binds it, marshalling all control access onto the UI thread.
        /// </summary>
        void load_acc_statment()
        {

            string[] s = null;
            DateTime[] d = null;
            // Snapshots 17 text values and 3 dates on the UI thread so the query itself runs off
            // it.
            this.Invoke(new MethodInvoker(() =>
            {
                s = new[] { search.txtAccID.Text, search.txtDoc.Text, search.txtDeteles.Text,
                    search.txtAccID1.Text, search.txtMonth.Text, search.txtPrdID.Text, search.txtAccBook.Text, search.txtPrj.Text,
                    search.txtDebit.Text, search.txtCredit.Text, search.txtPrdID1.Text, search.txtDeteles1.Text,
                    search.txtTel.Text, search.txtOpMin.Text, search.txtOpMax.Text, search.txtStor.Text, search.txtRak.Text };
                d = new[] { search.DtpSpFrom.Value, search.DtpSpTo.Value, search.dtpDate.Value };
            }));

            // Positions matter: the dates go in as arguments 3, 4 and 12, interleaved with the
            // text values, after the leading "1".
            dt = str.CustomerListItem("1",
                s[0], d[0], d[1], s[1], s[2],
                s[3], s[4], s[5], s[6], s[7],
                d[2], s[8], s[9], s[10], s[11],
                s[12], s[13], s[14], s[15], s[16]);

            // This blank row is the one total() skips and CellPainting fills with totals.
            dt.Rows.Add();

            // Binding must come before total(), since total() reads the grid's formatted cells.
            this.Invoke(new MethodInvoker(() =>
            {
                dataGridView1.DataSource = dt;
                total();
                // Finds the longest text in each column; ties keep the earlier value because the
                // comparison is strict. For "12", "1,500" and "7" the result is "1,500".
                List<String> max_length = Enumerable.Range(0, dt.Columns.Count)
                    .Select(col => dt.AsEnumerable().Select(row => row[col].ToString())
                        .OfType<String>()
                        .Aggregate("", (output, next) => next.Length > output.Length ? next : output))
                    .ToList();
                for (int i = 0; i < dataGridView1.Columns.Count; i++)
                {
                    // The index assumes the grid's columns match the table's column order. Columns
                    // whose values are all empty keep their current minimum.
                    if (max_length[i].Length != 0)
                        dataGridView1.Columns[i].MinimumWidth = TextRenderer.MeasureText(max_length[i].ToString(), dataGridView1.Font).Width;
                }
                // Runs after the minimums are set, so auto_col starts from text-fitted widths.
                resize_dgv(dataGridView1);
                // Closing the loading form here ends the ShowDialog call in
                // call_laod_acc_statment.
                frmLoading.get_frmLoading.Close();

            }));
        }

        /// <summary>
        /// Toggles the search panel between collapsed and expanded and refits the grid to the new
        /// width.
        /// </summary>
        void btnSwtch_Click(object sender, EventArgs e)
        {

            Cursor.Current = Cursors.WaitCursor;
            if (IsShow)
            {
                this.splitContainer1.Panel1Collapsed = true;
                btnSwtch.ToolTipText = "اظهار خيارات البحث";
                btnSwtch.Image = ALTENIX.Properties.Resources.Show;
                resize_dgv(dataGridView1);
                IsShow = false;
                // btnRload_Click reads this visibility to decide whether to collapse the panel.
                tabControl2.Visible = false;
            }
            else
            {
                this.splitContainer1.Panel1Collapsed = false;
                resize_dgv(dataGridView1);
                IsShow = true;
                btnSwtch.ToolTipText = "اخفاء خيارات البحث";
                btnSwtch.Image = ALTENIX.Properties.Resources.Hide;
                tabControl2.Visible = true;
            }
        }

        void btnExpandAll_Click(object sender, EventArgs e)
        {
            search.expand_all();
        }

        void btnColleps_Click(object sender, EventArgs e)
        {
            search.eclops_all();
        }
        /// <summary>
        /// Restores the four column-group checkboxes from stored options, the counterpart of
        /// Set_option.
        /// </summary>
        void read_option()
        {
            DataTable dt_opt = new DataTable();

            dt_opt = str.get_CustomerListItemOption_option();
            try
            {
                // Values are applied in order; if any value is missing or not a boolean, that
                // checkbox and the ones after it keep their current state.
                ChkUnit1.Checked = Convert.ToBoolean(dt_opt.Rows[0][0].ToString());
                ChkUnit2.Checked = Convert.ToBoolean(dt_opt.Rows[0][1].ToString());
                ChkUnit3.Checked = Convert.ToBoolean(dt_opt.Rows[0][2].ToString());
                chkStor.Checked = Convert.ToBoolean(dt_opt.Rows[0][3].ToString());

            }
            catch
            {
                
            }

 

    
        }
        /// <summary>
        /// Runs on Shown: restores options and embeds the search form in the left panel.
        /// </summary>
        void load()
        {
            Cursor.Current = Cursors.WaitCursor;
            read_option();

            // A Form must stop being top-level before it can be added to another control's
            // Controls collection.
            search.TopLevel = false;
            search.Size = new Size(tabControl2.Size.Width, tabControl2.Size.Height);
            search.Dock = DockStyle.Fill;
            // Gives the search form a reference to the reload button.
            this.search.btn = this.btnRload;
            tabControl2.Controls.Add(search);
            search.Show();
            this.BringToFront();
            this.Focus();
            // Lets frmCastReport_KeyDown see Escape before focused child controls do.
            KeyPreview = true;
        }







        /// <summary>
        /// Draws header cells, row numbers and the totals row with a background image, and marks
        /// them handled so the default painting is skipped.
        /// </summary>
        void dataGridView1_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {

            StringFormat stringFormat = new StringFormat();
            stringFormat.Trimming = StringTrimming.Word;
            stringFormat.FormatFlags = StringFormatFlags.NoWrap | StringFormatFlags.LineLimit | StringFormatFlags.NoClip;
            stringFormat.Alignment = StringAlignment.Center;
            SolidBrush brush = new SolidBrush(Color.Black);
            int x = e.CellBounds.X;
            int y = e.CellBounds.Y;

            int x1 = e.CellBounds.X;
            int y1 =e.CellBounds.Y;
            int wth = e.CellBounds.Width;
            int hht = e.CellBounds.Height;
            // Text is drawn 5 pixels below the cell top.
            RectangleF rec = new RectangleF(x1, y1+ 5, wth, hht);

            Pen p = new Pen(dataGridView1.GridColor, 1);


            // Matches header cells (row -1); c starts at -1 so the top-left corner cell gets the
            // background and border but no text.
            for (int c = -1; c < dataGridView1.ColumnCount; c++)
            {

                if (e.RowIndex < 0 && e.ColumnIndex == c)
                {

                    Font font = new Font("Times New Roman", 11, FontStyle.Bold, GraphicsUnit.Point);
                    e.Graphics.DrawImage(ALTENIX.Properties.Resources.ColuomBackGround, e.CellBounds);

                    if (c != -1)
                        e.Graphics.DrawString(dataGridView1.Columns[c].HeaderText, font, brush, rec, stringFormat);

                    e.Graphics.DrawRectangle(p, x, y, wth, hht);

                  
                    e.Handled = true;
                    brush.Dispose();

                }

            }

            // Numbers the row headers from 1.
            for (int r = 0; r < dataGridView1.RowCount; r++)
            {

                if (e.RowIndex == r && e.ColumnIndex == -1)
                {

                    Font font = new Font("Times New Roman", 11, FontStyle.Bold, GraphicsUnit.Point);
                    SolidBrush brush1 = new SolidBrush(Color.Black);

                    e.Graphics.DrawImage(ALTENIX.Properties.Resources.ColuomBackGround, e.CellBounds);
                    e.Graphics.DrawString(((r + 1).ToString()), font, brush1, e.CellBounds, stringFormat);
                    e.Handled = true;
                    brush1.Dispose();
                }

            }

            // Also covers the last row's header cell, repainting over its number with only
            // background and border. Before any data is bound the grid has no rows, so Rows.Count
            // - 1 is -1 and header cells match this test as well.
            if (e.RowIndex == (dataGridView1.Rows.Count - 1))/// here total colums
            {
                Font font = new Font("Times New Roman", 11, FontStyle.Bold, GraphicsUnit.Point);
                SolidBrush brush1 = new SolidBrush(Color.Black);

                e.Graphics.DrawImage(ALTENIX.Properties.Resources.ColuomBackGround, e.CellBounds);
                // Columns 2 to 13 take amt1 to amt12 in order; other columns on this row get only
                // background and border.
                if (e.ColumnIndex == 2)
                    e.Graphics.DrawString(this.amt1, font, brush1, rec, stringFormat);
                if (e.ColumnIndex == 3)
                    e.Graphics.DrawString(this.amt2, font, brush1, rec, stringFormat);
                if (e.ColumnIndex == 4)
                    e.Graphics.DrawString(this.amt3, font, brush1, rec, stringFormat);
                if (e.ColumnIndex == 5)
                    e.Graphics.DrawString(this.amt4, font, brush1, rec, stringFormat);
                if (e.ColumnIndex == 6)
                    e.Graphics.DrawString(this.amt5, font, brush1, rec, stringFormat);

                if (e.ColumnIndex == 7)
                    e.Graphics.DrawString(this.amt6, font, brush1, rec, stringFormat);
                if (e.ColumnIndex == 8)
                    e.Graphics.DrawString(this.amt7, font, brush1, rec, stringFormat);
                if (e.ColumnIndex == 9)
                    e.Graphics.DrawString(this.amt8, font, brush1, rec, stringFormat);
                if (e.ColumnIndex == 10)
                    e.Graphics.DrawString(this.amt9, font, brush1, rec, stringFormat);

                if (e.ColumnIndex == 11)
                    e.Graphics.DrawString(this.amt10, font, brush1, rec, stringFormat);

                if (e.ColumnIndex == 12)
                    e.Graphics.DrawString(this.amt11, font, brush1, rec, stringFormat);
                if (e.ColumnIndex == 13)
                    e.Graphics.DrawString(this.amt12, font, brush1, rec, stringFormat);

                e.Graphics.DrawRectangle(p, x, y, wth, hht);
       

                e.Handled = true;
                brush1.Dispose();
            }

             // These styles are reapplied on every paint call; the last row gets a grey
             // background.
             dataGridView1.ColumnHeadersDefaultCellStyle.BackColor = System.Drawing.SystemColors.ControlLight;
            dataGridView1.EnableHeadersVisualStyles = false;
            if (dataGridView1.Rows.Count > 0)
                dataGridView1.Rows[dataGridView1.Rows.Count - 1].DefaultCellStyle.BackColor = SystemColors.ControlLight;

        }
        void btnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Hands the grid and the form title to the export dialog; nothing happens when the grid is
        /// empty.
        /// </summary>
        void btnExportToExel_Click(object sender, EventArgs e)
        {
            if (dataGridView1.Rows.Count == 0)
                return;

            Cursor.Current = Cursors.WaitCursor;

            frmExportToExel ex = new frmExportToExel();
            ex.dgv = this.dataGridView1;
            ex.titl = this.Text;
            ex.ShowDialog();



        }



        /// <summary>
        /// Prints the grid with the heading label text as its title.
        /// </summary>
        void btnPrint_Click(object sender, EventArgs e)
        {
            if (dataGridView1.Rows.Count == 0)
                return;

            BL.PrintDGV.Print_DataGridView(dataGridView1, lblAcc.Text, this.Name);
        }

        /// <summary>
        /// Refits column widths whenever the form is entered.
        /// </summary>
        void frmCastReport_Enter(object sender, EventArgs e)
        {
            auto_col(dataGridView1);
    
        }

        /// <summary>
        /// Works on child controls too, because load() sets KeyPreview.
        /// </summary>
        void frmCastReport_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Escape)
                this.Close();
        }

        /// <summary>
        /// Saves the checkbox options, and clears the shared instance so get_cast_rep builds a new
        /// form next time.
        /// </summary>
        void frmCastReport_FormClosing(object sender, FormClosingEventArgs e)
        {
            Set_option();
            frm = null;
        }
        /// <summary>
        /// Stores the four checkbox states that read_option restores on the next Shown.
        /// </summary>
        void Set_option()
        {
            str.Update_CustomerListItemOption(ChkUnit1.Checked, ChkUnit2.Checked, ChkUnit3.Checked, chkStor.Checked);
        }

        /// <summary>
        /// Uses the cell's value text as its tooltip.
        /// </summary>
        void dataGridView1_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            DataGridViewCell cell = dataGridView1.Rows[e.RowIndex].Cells[e.ColumnIndex];
            cell.ToolTipText = e.Value.ToString();
        }

        /// <summary>
        /// Opens the column search form for the double-clicked header.
        /// </summary>
        void dataGridView1_ColumnHeaderMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex == -1)
            {
                int index = dataGridView1.Columns[e.ColumnIndex].Index;

                frmColumnsSearch frm = new frmColumnsSearch();

                // enable_replace is set only for read-only columns.
                if (dataGridView1.Columns[index].ReadOnly)
                    frm.enable_replace = 1;
                frm.lblColName.Text = dataGridView1.Columns[e.ColumnIndex].HeaderText;
                frm.dgv = dataGridView1;
                // selectedRow is passed only when the grid has a current cell.
                if (dataGridView1.CurrentCell != null) frm.selectedRow = dataGridView1.CurrentCell.RowIndex;
                frm.col = dataGridView1.Columns[e.ColumnIndex].Index;

             

                // Closes any already-open column search form so only one exists at a time.
                Form checkSearch = Application.OpenForms["frmColumnsSearch"];

                if (checkSearch != null)
                    checkSearch.Close();

                frm.Show(this);


            }
        }

        /// <summary>
        /// Sums the selected rows of the current column.
        /// </summary>
        void btnSumCol_Click(object sender, EventArgs e)
        {
            ALTENIX.BL.Gen gn = new ALTENIX.BL.Gen();
            gn.col_sum(dataGridView1);
        }

        /// <summary>
        /// Opens the sum menu on right-click at the mouse's screen position, unless the grid is
        /// empty.
        /// </summary>
        private void dataGridView1_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (dataGridView1.Rows.Count == 0)
                return;
            if (e.Button == MouseButtons.Right)
            {
                contextMenuStrip2.Show(Control.MousePosition);
            }
        }

        /// <summary>
        /// The search form is embedded here rather than in the constructor.
        /// </summary>
        private void frmCastReport_Shown(object sender, EventArgs e)
        {
            load();
        }

    

    }
}
