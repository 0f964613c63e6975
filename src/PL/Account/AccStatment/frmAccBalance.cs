/*
 * Builds and shows an account balance grid: the filter values of an embedded search form and the
 * option check boxes go to acc.acc_balance on a background worker, and the returned table is bound
 * to dataGridView1 on the UI thread. A blank row is appended to that table and painted as a totals
 * row from the seven amt strings that total() computes. resize_dgv and auto_col then hide,
 * highlight and widen columns. Printing goes either through an Access report fed by the Print
 * table or through a FastReport template fed by a flattened table, and the option boxes are read
 * from storage when the form is shown and saved back when it closes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;
using Access = Microsoft.Office.Interop.Access;
using FastReport;
using System.IO;

namespace ALTENIX.PL.Account.AccStatment
{
    public partial class frmAccBalance : Form
    {
        /// <summary>
        /// Formatted column totals for grid columns 2 to 8, in that order. total() sets them, and
        /// CellPainting, print() and PrintFastReport() read them. They stay null until total()
        /// first runs.
        /// </summary>
        string amt1, amt2, amt3, amt4, amt5, amt6, amt7;
        #region property
        /// <summary>
        /// Single shared instance. get_c_balance creates it lazily, the constructor claims it when
        /// it is still empty, and both frm_closed and frmAccBalance_FormClosing clear it, so the
        /// next request builds a new form.
        /// </summary>
        public static frmAccBalance frm;
        private static void frm_closed(object sender, FormClosedEventArgs e)
        {
            frm = null;
        }
        /// <summary>
        /// Returns the live instance, or creates one and subscribes frm_closed so that closing the
        /// form frees the slot.
        /// </summary>
        public static frmAccBalance get_c_balance
        {
            get
            {
                if (frm == null)
                {
                    frm = new frmAccBalance();
                    frm.FormClosed += frm_closed;

                }

                return frm;
            }
        }
        #endregion
        #region globale Var
        /// <summary>
        /// Permission checker: ChicPermission() decides whether column 8 and chkDaman are shown.
        /// </summary>
        ALTENIX.BL.SpecInstall Spec = new BL.SpecInstall();
        /// <summary>
        /// Owner settings table. It is empty until frmAccBalance_Shown fills it, and button4_Click
        /// reads it, so that button only works after the form has been shown.
        /// </summary>
        DataTable ownerSet = new DataTable();
        /// <summary>
        /// Either "print" or "prevew", set by the two print buttons before callPrint. Both print()
        /// and PrintFastReport() branch on it.
        /// </summary>
        string PrintMode = "";
        /// <summary>
        /// Filter form that load() hosts inside tabControl2. Its text boxes, date pickers and check
        /// boxes are the query parameters for load_table and are copied into the statement form by
        /// button8_Click.
        /// </summary>
        public frmSearchOption search = new frmSearchOption();
        ALTENIX.BL.AccStatment acc = new BL.AccStatment();
        ALTENIX.BL.Gen gen = new BL.Gen();
        /// <summary>
        /// True while the search panel is visible. btnSwtch_Click flips it on each click.
        /// </summary>
        Boolean IsShow = true;
        /// <summary>
        /// Row index remembered by button4_Click before a reload and restored by load_table
        /// afterwards.
        /// </summary>
        int selectedRow = 0;
        /// <summary>
        /// Last result of acc.acc_balance plus one blank row, bound to dataGridView1.
        /// </summary>
        public DataTable dt = new DataTable();
        #endregion
        /// <summary>
        /// Applies tooltips through ToolTripText and claims the static slot when it is still free.
        /// It then turns on DataGridView's protected DoubleBuffered property through reflection,
        /// which is the only way to set it from outside the class, so the custom cell painting
        /// redraws with less flicker.
        /// </summary>
        public frmAccBalance()
        {
            InitializeComponent();
            BL.ToolTripText tip = new BL.ToolTripText();
            tip.frm = this;
            tip.tip = toolTip1;
            tip.Apply_toolTip();
            if (frm == null)
                frm = this;
            typeof(DataGridView).GetProperty("DoubleBuffered",
            System.Reflection.BindingFlags.Instance |
            System.Reflection.BindingFlags.NonPublic).SetValue(dataGridView1, true, null);
        }

        /// <summary>
        /// Reads the stored option flags from the first row of get_mizan_current_option, using
        /// columns 0, 1, 4, 5, 6, 7 and 13. Each value goes through its text into
        /// Convert.ToBoolean. If the row is missing or a value does not parse, the empty catch
        /// stops at that point, and boxes set before the failure keep their new state.
        /// </summary>
        private void read_option()
        {
            DataTable t = new DataTable();
            t = acc.get_mizan_current_option();
            try
            {
                chkDaman.Checked = Convert.ToBoolean(t.Rows[0][0].ToString());
                chkAct.Checked = Convert.ToBoolean(t.Rows[0][1].ToString());
                chkBalanced.Checked = Convert.ToBoolean(t.Rows[0][4].ToString());
                chkBalanced1.Checked = Convert.ToBoolean(t.Rows[0][5].ToString());
                chkMainAcc.Checked = Convert.ToBoolean(t.Rows[0][6].ToString());
                chkClosedAcc.Checked = Convert.ToBoolean(t.Rows[0][7].ToString());
                chkDateled.Checked = Convert.ToBoolean(t.Rows[0][13].ToString());
            }
            catch
            {
            }
        }
        #region functions

        /// <summary>
        /// Run from frmAccBalance_Shown. It turns on KeyPreview so Escape reaches
        /// frmAccBalance_KeyDown and restores the saved options. It embeds the search form as a
        /// child control: TopLevel must be false before a Form can be added to a Controls
        /// collection. Giving the search form button4 lets it start the load button itself.
        /// </summary>
        private void load()
        {
            Cursor.Current = Cursors.WaitCursor;
            this.BringToFront();
            this.Focus();
            this.KeyPreview = true;
            read_option();

            WindowState = FormWindowState.Maximized;
            search.TopLevel = false;
            search.Size = new Size(tabControl2.Size.Width, tabControl2.Size.Height);
            search.Dock = DockStyle.Fill;
            search.btn = button4;
            search.Show();
            tabControl2.Controls.Add(search);
        }

        /// <summary>
        /// Stretches the visible columns to fill the grid. First every column is pinned at its
        /// current width with AutoSizeMode None. Then the spare width is spread evenly. Example:
        /// grid width 1000, visible columns totalling 700, row header 41 and a 17-pixel scrollbar
        /// because the rows are taller than the grid gives 242 spare pixels. With 8 visible
        /// columns, each gains 242/8 = 30 pixels; the integer division drops the remaining 2. Each
        /// widened column's MinimumWidth is then set to its new width.
        /// </summary>
        private void auto_col(DataGridView dgv)
        {
            if (dgv.ColumnCount == 0) return;

            int widthcol = 0;
            int AvWidth = 0;
            int subceed = 0;
            int sethwidth = 0;
            for (int i = 0; i < dgv.Columns.Count; i++)
            {
                // The minimum is lowered first so that setting Width back to the captured value is
                // not blocked by a larger minimum left from an earlier pass.
                dgv.Columns[i].MinimumWidth = 2;

                int Co = dgv.Columns[i].Width;
                dgv.Columns[i].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                dgv.Columns[i].Width = Co;
            }
            for (int i = 0; i < dgv.Columns.Count; i++)
            {

                if (dgv.Columns[i].Visible == true)
                {
                    AvWidth += dgv.Columns[i].Width;
                    widthcol++;
                }
            }
            // A vertical scrollbar appears only when the visible rows are taller than the grid, so
            // only then is its width kept out of the spare space.
            if (dgv.Height < dgv.Rows.GetRowsHeight(DataGridViewElementStates.Visible))
            {
                sethwidth = SystemInformation.VerticalScrollBarWidth;

            }
            else
            {
                sethwidth = 0;
            }
            subceed = (dgv.Width - AvWidth - dgv.RowHeadersWidth - sethwidth);
            // When the columns already overflow the grid, nothing is shrunk; the method returns
            // and the horizontal scroll stays as it is.
            if (subceed < 0) return;
            for (int i = 0; i < dgv.Columns.Count; i++)
            {

                if (dgv.Columns[i].Visible == true)
                {
                    dgv.Columns[i].Width += (subceed / widthcol);
                    dgv.Columns[i].MinimumWidth = dgv.Columns[i].Width;
                }
            }
        }

        /// <summary>
        /// Replaces the headers of columns 0 to 8 with English text. It assumes acc_balance returns
        /// at least those nine columns in this order.
        /// </summary>
        private void EnName()
        {

            dataGridView1.Columns[0].HeaderText = "Acc ID";
            dataGridView1.Columns[1].HeaderText = "Acc Name";
            dataGridView1.Columns[2].HeaderText = "Prev Debit";
            dataGridView1.Columns[3].HeaderText = "Prev Credit";
            dataGridView1.Columns[4].HeaderText = "Debit Mov";
            dataGridView1.Columns[5].HeaderText = "Credit Mov";
            dataGridView1.Columns[6].HeaderText = "Debit Balance";
            dataGridView1.Columns[7].HeaderText = "Credit Balance";
            dataGridView1.Columns[8].HeaderText = "Check Balance";

        }
        /// <summary>
        /// Runs after each bind and after the search panel is toggled. Turning off sorting keeps
        /// the appended blank row at the bottom, where CellPainting draws the totals. Rows whose
        /// hidden column 9 holds the main-account label get a light yellow background. Column 9 is
        /// then hidden, column 8 is hidden without ChicPermission, headers switch to English when
        /// that is the language setting, and auto_col stretches the result.
        /// </summary>
        private void resize_dgv(DataGridView dgv)
        {
            if (dgv.ColumnCount == 0) return;

            foreach (DataGridViewColumn c in dgv.Columns)
            {
                c.SortMode = DataGridViewColumnSortMode.NotSortable;
            }

            // Column 9 is read through FormattedValue while it is still visible. The comparison is
            // against a fixed literal, so a label that differs in any character is not
            // highlighted.
            for (int i = 0; i < dataGridView1.RowCount; i++)
            {
                if (dataGridView1.Rows[i].Cells[9].FormattedValue.ToString() == "حساب عام رئيسي")
                    dataGridView1.Rows[i].DefaultCellStyle.BackColor = Color.FromArgb(255, 255, 170);
            }

            dataGridView1.Columns[9].Visible = false;
            if (!Spec.ChicPermission())
            {
                dataGridView1.Columns[8].Visible = false;
            }

            if (Properties.Settings.Default.language == "en")
                EnName();
            auto_col(dataGridView1);


        }

        /// <summary>
        /// Sums columns 2 to 8 into locals and stores them formatted in the same-named fields. The
        /// loop stops at Rows.Count - 1, which skips the blank totals row. Without a
        /// selected-account list (chkSelectAcc cleared), only rows whose column 9 holds the
        /// detail-account label are counted, so other rows such as the highlighted main accounts
        /// are left out. Once btnSearch_Click has set chkSelectAcc, every data row counts. Empty
        /// cells are skipped. Any exception leaves the fields as they were before the call.
        /// </summary>
        private void total()
        {
            double amt1 = 0, amt2 = 0, amt3 = 0, amt4 = 0, amt5 = 0, amt6 = 0, amt7 = 0;
            try
            {


                for (int i = 0; i < dataGridView1.Rows.Count - 1; i++)
                {
                    if (!chkSelectAcc.Checked)
                    {
                        if (dataGridView1.Rows[i].Cells[2].FormattedValue.ToString() != string.Empty && dataGridView1.Rows[i].Cells[9].FormattedValue.ToString() == "حساب تفصيلي")
                            amt1 += Convert.ToDouble(dataGridView1.Rows[i].Cells[2].FormattedValue.ToString());

                        if (dataGridView1.Rows[i].Cells[3].FormattedValue.ToString() != string.Empty && dataGridView1.Rows[i].Cells[9].FormattedValue.ToString() == "حساب تفصيلي")
                            amt2 += Convert.ToDouble(dataGridView1.Rows[i].Cells[3].FormattedValue.ToString());

                        if (dataGridView1.Rows[i].Cells[4].FormattedValue.ToString() != string.Empty && dataGridView1.Rows[i].Cells[9].FormattedValue.ToString() == "حساب تفصيلي")
                            amt3 += Convert.ToDouble(dataGridView1.Rows[i].Cells[4].FormattedValue.ToString());

                        if (dataGridView1.Rows[i].Cells[5].FormattedValue.ToString() != string.Empty && dataGridView1.Rows[i].Cells[9].FormattedValue.ToString() == "حساب تفصيلي")
                            amt4 += Convert.ToDouble(dataGridView1.Rows[i].Cells[5].FormattedValue.ToString());

                        if (dataGridView1.Rows[i].Cells[6].FormattedValue.ToString() != string.Empty && dataGridView1.Rows[i].Cells[9].FormattedValue.ToString() == "حساب تفصيلي")
                            amt5 += Convert.ToDouble(dataGridView1.Rows[i].Cells[6].FormattedValue.ToString());

                        if (dataGridView1.Rows[i].Cells[7].FormattedValue.ToString() != string.Empty && dataGridView1.Rows[i].Cells[9].FormattedValue.ToString() == "حساب تفصيلي")
                            amt6 += Convert.ToDouble(dataGridView1.Rows[i].Cells[7].FormattedValue.ToString());

                        if (dataGridView1.Rows[i].Cells[8].FormattedValue.ToString() != string.Empty && dataGridView1.Rows[i].Cells[9].FormattedValue.ToString() == "حساب تفصيلي")
                            amt7 += Convert.ToDouble(dataGridView1.Rows[i].Cells[8].FormattedValue.ToString());
                    }

                    else
                    {
                        if (dataGridView1.Rows[i].Cells[2].FormattedValue.ToString() != string.Empty)
                            amt1 += Convert.ToDouble(dataGridView1.Rows[i].Cells[2].FormattedValue.ToString());

                        if (dataGridView1.Rows[i].Cells[3].FormattedValue.ToString() != string.Empty)
                            amt2 += Convert.ToDouble(dataGridView1.Rows[i].Cells[3].FormattedValue.ToString());

                        if (dataGridView1.Rows[i].Cells[4].FormattedValue.ToString() != string.Empty)
                            amt3 += Convert.ToDouble(dataGridView1.Rows[i].Cells[4].FormattedValue.ToString());

                        if (dataGridView1.Rows[i].Cells[5].FormattedValue.ToString() != string.Empty)
                            amt4 += Convert.ToDouble(dataGridView1.Rows[i].Cells[5].FormattedValue.ToString());

                        if (dataGridView1.Rows[i].Cells[6].FormattedValue.ToString() != string.Empty)
                            amt5 += Convert.ToDouble(dataGridView1.Rows[i].Cells[6].FormattedValue.ToString());

                        if (dataGridView1.Rows[i].Cells[7].FormattedValue.ToString() != string.Empty)
                            amt6 += Convert.ToDouble(dataGridView1.Rows[i].Cells[7].FormattedValue.ToString());

                        if (dataGridView1.Rows[i].Cells[8].FormattedValue.ToString() != string.Empty)
                            amt7 += Convert.ToDouble(dataGridView1.Rows[i].Cells[8].FormattedValue.ToString());
                    }



                }

            this.amt1 = amt1.ToString();
            this.amt2 = amt2.ToString();
            this.amt3 = amt3.ToString();
            this.amt4 = amt4.ToString();
            this.amt5 = amt5.ToString();
            this.amt6 = amt6.ToString();
            this.amt7 = amt7.ToString();
            // Column 18 of the owner's first row supplies the decimal part of the format. Example:
            // a value of "00" gives "{0:#,0.00}", which turns 1234.5 into "1,234.50".
            this.amt1 = Convert.ToString(String.Format("{0:#,0." + gen.get_owner().Rows[0][18].ToString() + "}", Convert.ToDouble(amt1)));
            this.amt2 = Convert.ToString(String.Format("{0:#,0." + gen.get_owner().Rows[0][18].ToString() + "}", Convert.ToDouble(amt2)));
            this.amt3 = Convert.ToString(String.Format("{0:#,0." + gen.get_owner().Rows[0][18].ToString() + "}", Convert.ToDouble(amt3)));
            this.amt4 = Convert.ToString(String.Format("{0:#,0." + gen.get_owner().Rows[0][18].ToString() + "}", Convert.ToDouble(amt4)));
            this.amt5 = Convert.ToString(String.Format("{0:#,0." + gen.get_owner().Rows[0][18].ToString() + "}", Convert.ToDouble(amt5)));
            this.amt6 = Convert.ToString(String.Format("{0:#,0." + gen.get_owner().Rows[0][18].ToString() + "}", Convert.ToDouble(amt6)));
            this.amt7 = Convert.ToString(String.Format("{0:#,0." + gen.get_owner().Rows[0][18].ToString() + "}", Convert.ToDouble(amt7)));



            }
            catch
            {


            }
            // Sets the caption that is also printed as the report title. The checks run in
            // sequence, so later matches win: a month overrides a single date, which overrides a
            // span. The full operation date range from get_min_max_op_date is used only when none
            // of them is set.
            DataTable t = new DataTable();
            t = gen.get_min_max_op_date();
            if (!search.chkSp.Checked && !search.chkDate.Checked && search.txtMonth.Text == string.Empty)
                lblData.Text = "ميزان المراجعة من تاريخ " + t.Rows[0][0].ToString() + " لغاية " + t.Rows[0][1].ToString();
            if (search.chkSp.Checked)
                lblData.Text = "ميزان المراجعة من تاريخ " + search.DtpSpFrom.Text + " لغاية " + search.DtpSpTo.Text;
            if (search.chkDate.Checked)
                lblData.Text = "ميزان المراجعة ليوم " + search.dtpDate.Text;
            if (search.txtMonth.Text != string.Empty)
                lblData.Text = "ميزان المراجعة لشهر " + search.txtMonth.Text;
        }
        #endregion

        /// <summary>
        /// Runs on the worker thread. The acc_balance query uses the search form's current values
        /// plus the option boxes, and the blank row added afterwards becomes the totals row.
        /// Binding, totals, column sizing and closing the loading dialog are marshalled onto the UI
        /// thread with Invoke. Closing that dialog releases the ShowDialog call in call_load_table.
        /// </summary>
        private void load_table()
        {
            dt = null;
           

            dt = acc.acc_balance(search.txtAccID.Text, search.DtpSpFrom.Value, search.DtpSpTo.Value,
                       search.txtDoc.Text, search.txtDeteles.Text, search.txtAccID1.Text,
                       search.txtMonth.Text, search.txtPrdID.Text, search.txtAccBook.Text,
                       search.txtPrj.Text, search.dtpDate.Value, search.txtDebit.Text,
                       search.txtCredit.Text, search.txtPrdID1.Text, search.txtDeteles1.Text,
                       search.txtTel.Text, search.txtOpMin.Text, search.txtOpMax.Text, search.txtStor.Text, search.txtRak.Text,
                       search.txtStockBook.Text, chkAct.Checked, chkBalanced.Checked
                      , chkBalanced1.Checked, chkMainAcc.Checked, chkClosedAcc.Checked, chkDateled.Checked);

            dt.Rows.Add();

            this.Invoke(new MethodInvoker(delegate
            {
                dataGridView1.DataSource = dt;
                total();
                // For each column, picks the longest text found in any row. Ties keep the first
                // value, because the comparison is strict. Example: "Cash" and "Bank account" in
                // column 1 gives "Bank account", whose measured pixel width becomes that column's
                // minimum.
                List<string> row_len_list = Enumerable.Range(0, dt.Columns.Count)
                            .Select(col => dt.AsEnumerable().Select(row => row[col].ToString())
                            .OfType<string>().Aggregate("", (output, next) => next.Length > output.Length ? next : output))
                            .ToList();

                for (int i = 0; i < dataGridView1.Columns.Count; i++)
                {
                    if (row_len_list[i].Length > 0)
                        dataGridView1.Columns[i].MinimumWidth = TextRenderer.MeasureText(row_len_list[i].ToString(), dataGridView1.Font).Width;
                }

                // The remembered row may not exist in the new result. An out-of-range index throws
                // and is ignored, leaving the default selection.
                try
                {
                    dataGridView1.CurrentCell = dataGridView1[0, selectedRow];
                    dataGridView1.FirstDisplayedCell = dataGridView1[0, selectedRow];
                }
                catch
                {

                }
                resize_dgv(dataGridView1);
                frmLoading.get_frmLoading.Close();

            }));
        }

        /// <summary>
        /// Worker body started by call_load_table. Any exception from the cost-list update or the
        /// query is shown in the red frmOK dialog on the UI thread, after the loading dialog is
        /// closed so the caller's ShowDialog returns.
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
                this.Invoke(new MethodInvoker(delegate
                {
                    frmLoading.get_frmLoading.Close();
                    frmOK.get_Ok.lblText.Text = ex.Message;
                    frmOK.get_Ok.lblText.ForeColor = Color.Red;
                    frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                    frmOK.get_Ok.ShowDialog();
                }));
            }
        }
        /// <summary>
        /// Sends cells 0 and 1 of every row in the search form's dataGridView3 to
        /// update_selected_cost_list. It runs before load_table in the same worker. A null cell
        /// value throws, and worker_DoWork reports the exception.
        /// </summary>
        void updat_selected_cost()
        {
            for (int i = 0; i < search.dataGridView3.RowCount; i++)
            {
                acc.update_selected_cost_list(search.dataGridView3.Rows[i].Cells[0].Value.ToString(), search.dataGridView3.Rows[i].Cells[1].Value.ToString());
            }
        }

        /// <summary>
        /// Starts the worker and then blocks in the modal loading dialog. That dialog is closed by
        /// load_table or by the error path, so the call returns only after the grid is filled or
        /// the load has failed.
        /// </summary>
        void call_load_table()
        {

            BackgroundWorker backgroundWorker1 = null;
            backgroundWorker1 = new BackgroundWorker();
            backgroundWorker1.DoWork += new DoWorkEventHandler(worker_DoWork);
            backgroundWorker1.RunWorkerAsync();
            frmLoading.get_frmLoading.ShowDialog();

        }

        /// <summary>
        /// Main load action, also triggered by the search form, by btnSearch_Click and by auto-load
        /// in frmAccBalance_Shown. When owner flag 26 is set, the operation range is reset to the
        /// full range from get_max_min_op. btnFalg is shown only when the range differs from that
        /// full range. The current row is saved, the search panel is hidden when owner flag 11 says
        /// so, and the grid tab is selected before loading. update_all_balance runs after
        /// call_load_table returns, that is, after the modal loading dialog has closed.
        /// </summary>
        private void button4_Click(object sender, EventArgs e)
        {

            ALTENIX.BL.Gen gen = new ALTENIX.BL.Gen();

            if (Convert.ToBoolean(ownerSet.Rows[0][26].ToString()))
            {
                search.txtOpMin.Text = gen.get_max_min_op().Rows[0][0].ToString();
                search.txtOpMax.Text = gen.get_max_min_op().Rows[0][1].ToString();
            }

            if (search.txtOpMin.Text == gen.get_max_min_op().Rows[0][0].ToString() && search.txtOpMax.Text == gen.get_max_min_op().Rows[0][1].ToString())
                btnFalg.Visible = false;
            else
                btnFalg.Visible = true;

            // CurrentCell is null on an empty grid. The exception is swallowed and the previous
            // selectedRow is kept.
            try { selectedRow = dataGridView1.CurrentCell.RowIndex; } catch { }

            if (gen.get_owner().Rows[0][11].ToString()=="True")
            if (tabControl2.Visible)
                    btnSwtch.PerformClick();

            tabControl1.SelectedIndex = 0;
            call_load_table();

            gen.update_all_balance();
        }

        /// <summary>
        /// Hands the grid and the form caption to the export dialog and waits for it to close.
        /// </summary>
        private void btnExportToExel_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            frmExportToExel frmxcl = new frmExportToExel();
            frmxcl.dgv = dataGridView1;
            frmxcl.titl = this.Text;
            frmxcl.ShowDialog();
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Copies each cell's display value into its tooltip. e.Value is dereferenced directly, so
        /// a null value throws here.
        /// </summary>
        private void dataGridView1_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            DataGridViewCell cell = this.dataGridView1.Rows[e.RowIndex].Cells[e.ColumnIndex];
            cell.ToolTipText = e.Value.ToString();
        }

        /// <summary>
        /// Draws three kinds of cells and marks each as handled so the default drawing is skipped.
        /// Column headers, including the top-left corner where i is -1, get the background image
        /// and bold header text. Row headers of data rows get a 1-based row number. Every cell of
        /// the last row gets the background image, and columns 2 to 8 of that row show amt1 to
        /// amt7. The text rectangle is shifted 5 pixels down from the cell's top.
        /// </summary>
        private void dataGridView1_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            if (dataGridView1 == null) return;
            StringFormat st = new StringFormat();

            st.Trimming = StringTrimming.Word;
            st.FormatFlags = StringFormatFlags.NoWrap | StringFormatFlags.LineLimit | StringFormatFlags.NoClip;
            st.Alignment = StringAlignment.Center;
            SolidBrush brush = new SolidBrush(Color.Black);

            int x = e.CellBounds.X;
            int y = e.CellBounds.Y;
            x = e.CellBounds.X;
            int w = e.CellBounds.Width;
            int h = e.CellBounds.Height;
            RectangleF tmp = new RectangleF(x, y + 5, w, h);
            Pen p = new Pen(this.dataGridView1.GridColor, 1);

            for (int i = -1; i < dataGridView1.ColumnCount; i++)
            {
                if (e.RowIndex < 0 && e.ColumnIndex == i)
                {
                    Font f3 = new Font("Times New Roman", 11, FontStyle.Bold, GraphicsUnit.Point);

                    e.Graphics.DrawImage(ALTENIX.Properties.Resources.ColuomBackGround, e.CellBounds);
                    if (i != -1)
                        e.Graphics.DrawString(dataGridView1.Columns[i].HeaderText, f3, brush, tmp, st);
                    e.Graphics.DrawRectangle(p, x, y, w, h);

                    e.Handled = true;
                    brush.Dispose();

                }


            }
            // The loop bound is RowCount - 1, so the blank totals row gets no number. Its row
            // header is still drawn by the last-row block below.
            for (int i = 0; i < dataGridView1.RowCount - 1; i++)
            {
                if (e.RowIndex == i && e.ColumnIndex == -1)
                {
                    Font f3 = new Font("Times New Roman", 11, FontStyle.Bold, GraphicsUnit.Point);
                    SolidBrush brush3 = new SolidBrush(Color.Black);
                    e.Graphics.DrawImage(ALTENIX.Properties.Resources.ColuomBackGround, e.CellBounds);
                    e.Graphics.DrawString((i + 1).ToString(), f3, brush3, e.CellBounds, st);
                    e.Handled = true;
                    brush3.Dispose();
                }
            }
            // Because the grid does not allow adding rows, the last row is the blank row appended
            // in load_table, so this block paints the totals over it.
            if (e.RowIndex == dataGridView1.Rows.Count - 1)
            {
                Font f3 = new Font("Times New Roman", 11, FontStyle.Bold, GraphicsUnit.Point);
                SolidBrush brush3 = new SolidBrush(Color.Black);
                e.Graphics.DrawImage(ALTENIX.Properties.Resources.ColuomBackGround, e.CellBounds);
                if (e.ColumnIndex == 2)
                    e.Graphics.DrawString(amt1, f3, brush3, tmp, st);
                if (e.ColumnIndex == 3)
                    e.Graphics.DrawString(amt2, f3, brush3, tmp, st);
                if (e.ColumnIndex == 4)
                    e.Graphics.DrawString(amt3, f3, brush3, tmp, st);
                if (e.ColumnIndex == 5)
                    e.Graphics.DrawString(amt4, f3, brush3, tmp, st);
                if (e.ColumnIndex == 6)
                    e.Graphics.DrawString(amt5, f3, brush3, tmp, st);
                if (e.ColumnIndex == 7)
                    e.Graphics.DrawString(amt6, f3, brush3, tmp, st);
                if (e.ColumnIndex == 8)
                    e.Graphics.DrawString(amt7, f3, brush3, tmp, st);

                e.Graphics.DrawRectangle(p, x, y, w, h);
                e.Handled = true;
                brush3.Dispose();
            }


        }

        /// <summary>
        /// Double-clicking a column header opens frmColumnsSearch for that column and passes the
        /// grid, the current row and the column index. Any frmColumnsSearch already open is found
        /// by name and closed first, so only one instance stays open.
        /// </summary>
        private void dataGridView1_ColumnHeaderMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {


            if (e.RowIndex == -1)
            {
                int col = dataGridView1.Columns[e.ColumnIndex].Index;
                frmColumnsSearch SearchForm = new frmColumnsSearch();
                if (dataGridView1.Columns[col].ReadOnly)
                    SearchForm.enable_replace = 1;
                SearchForm.lblColName.Text = dataGridView1.Columns[e.ColumnIndex].HeaderText;
                SearchForm.dgv = dataGridView1;
                if (dataGridView1.CurrentCell != null) SearchForm.selectedRow = dataGridView1.CurrentCell.RowIndex;
                SearchForm.col = dataGridView1.Columns[e.ColumnIndex].Index;
                Form OpenForm = Application.OpenForms["frmColumnsSearch"];
                if (OpenForm != null)
                    OpenForm.Close();
                SearchForm.Show(this);

            }
        }

        /// <summary>
        /// Saves the seven option flags in the same order that read_option restores them.
        /// chkSelectAcc is not saved. The static slot is cleared here as well as in frm_closed.
        /// </summary>
        private void frmAccBalance_FormClosing(object sender, FormClosingEventArgs e)
        {
            acc.udate_mizan_opt(chkDaman.Checked, chkAct.Checked, chkBalanced.Checked, chkBalanced1.Checked
                , chkMainAcc.Checked, chkClosedAcc.Checked, chkDateled.Checked);
            frm = null;
        }

        /// <summary>
        /// After frmSelectedAcc returns a selection (select == 1), chkSelectAcc is set so total()
        /// sums every row, and the user is asked whether to reload. Reloading goes through button4,
        /// so the same reset and reload steps apply.
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            frmSelectedAcc frm = new frmSelectedAcc();
            frm.ShowDialog();
            if (frm.select == 1)
            {
                chkSelectAcc.Checked = true;
                frmTowBtn.get_TowBtn.lblText.Text = "اعادة تحميل التقرير ؟";
                frmTowBtn.get_TowBtn.lblText.ForeColor = Color.Black;
                frmTowBtn.get_TowBtn.lblText.BackColor = SystemColors.ButtonFace;
                frmTowBtn.get_TowBtn.ShowDialog();
                if (frmTowBtn.get_TowBtn.select==1)
                    button4.PerformClick();
            }
        }

        /// <summary>
        /// Toggles the search panel by collapsing Panel1 of the split container, and swaps the
        /// button's icon and tooltip text. resize_dgv runs in both branches because the grid's
        /// width changes, and auto_col needs the new width to spread the spare space.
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
        /// Forwards to the embedded search form, which expands its sections.
        /// </summary>
        private void btnExpandAll_Click(object sender, EventArgs e)
        {
            search.expand_all();
        }

        /// <summary>
        /// Forwards to the embedded search form, which collapses its sections.
        /// </summary>
        private void btnColleps_Click(object sender, EventArgs e)
        {
            search.eclops_all();
        }

        /// <summary>
        /// Opens the statement form for the current row's account. Column 24 of the current user's
        /// menu permissions must be true, otherwise a red refusal is shown. Only one statement form
        /// is kept on frmMain: an open one is closed and replaced. The new form receives the
        /// account ID and name from cells 0 and 1, and every filter value of this form's search
        /// panel is copied into its own search panel before it is shown.
        /// </summary>
        private void button8_Click(object sender, EventArgs e)
        {
            ALTENIX.BL.Gen Gen = new ALTENIX.BL.Gen();
            DataTable t = new DataTable();
            t = Gen.get_menu_permmesions(ALTENIX.Properties.Settings.Default.User);
            if (!Convert.ToBoolean(t.Rows[0][24].ToString()))
            {
                frmOK.get_Ok.lblText.Text = "ليس لديكم الأذن لتنفيذ هذا الإجراء\nYou do not Have Permission to Perform this Action";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                return;
            }
            if (dataGridView1.Rows.Count == 0) return;
            if (frmMain.get_main.Accstatment == null)
            {
                frmMain.get_main.Accstatment = new frmAccStatmentGen();
                // The static frmSearchOption.frm is cleared before the new statement form is
                // constructed, in both branches.
                frmSearchOption.frm = null;
                frmMain.get_main.Accstatment.stat = 0;
                frmMain.get_main.Accstatment.AccID = dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString();
                frmMain.get_main.Accstatment.AccName = dataGridView1.CurrentRow.Cells[1].FormattedValue.ToString();
                frmMain.get_main.Accstatment.MdiParent = frmMain.get_main;



                frmMain.get_main.Accstatment.search.txtAccName.Text = search.txtAccName.Text;
                frmMain.get_main.Accstatment.search.txtAccID.Text = search.txtAccID.Text;
                frmMain.get_main.Accstatment.search.txtOpMin.Text = search.txtOpMin.Text;
                frmMain.get_main.Accstatment.search.txtOpMax.Text = search.txtOpMax.Text;
                frmMain.get_main.Accstatment.search.chkSp.Checked = search.chkSp.Checked;
                frmMain.get_main.Accstatment.search.DtpSpFrom.Value = search.DtpSpFrom.Value;
                frmMain.get_main.Accstatment.search.DtpSpTo.Value = search.DtpSpTo.Value;
                frmMain.get_main.Accstatment.search.chkDate.Checked = search.chkDate.Checked;
                frmMain.get_main.Accstatment.search.dtpDate.Value = search.dtpDate.Value;
                frmMain.get_main.Accstatment.search.txtMonth.Text = search.txtMonth.Text;
                frmMain.get_main.Accstatment.search.txtDoc.Text = search.txtDoc.Text;
                frmMain.get_main.Accstatment.search.txtDeteles.Text = search.txtDeteles.Text;
                frmMain.get_main.Accstatment.search.txtAccBook.Text = search.txtAccBook.Text;
                frmMain.get_main.Accstatment.search.txtStockBook.Text = search.txtStockBook.Text;
                frmMain.get_main.Accstatment.search.txtTel.Text = search.txtTel.Text;
                frmMain.get_main.Accstatment.search.txtDebit.Text = search.txtDebit.Text;
                frmMain.get_main.Accstatment.search.txtCredit.Text = search.txtCredit.Text;
                frmMain.get_main.Accstatment.search.txtPrdID.Text = search.txtPrdID.Text;
                frmMain.get_main.Accstatment.search.txtPrdName.Text = search.txtPrdName.Text;
                frmMain.get_main.Accstatment.search.txtStor.Text = search.txtStor.Text;
                frmMain.get_main.Accstatment.search.txtRak.Text = search.txtRak.Text;
                frmMain.get_main.Accstatment.search.txtPrj.Text = search.txtPrj.Text;
                frmMain.get_main.Accstatment.search.txtAccID1.Text = search.txtAccID1.Text;
                frmMain.get_main.Accstatment.search.txtAccName1.Text = search.txtAccName1.Text;
                frmMain.get_main.Accstatment.search.txtPrdID1.Text = search.txtPrdID1.Text;
                frmMain.get_main.Accstatment.search.txtPrdName1.Text = search.txtPrdName1.Text;
                frmMain.get_main.Accstatment.search.txtDeteles1.Text = search.txtDeteles1.Text;

                frmMain.get_main.Accstatment.Show();




            }
            else
            {

                frmMain.get_main.Accstatment.Close();
                frmSearchOption.frm = null;
                frmMain.get_main.Accstatment = new frmAccStatmentGen();
                frmMain.get_main.Accstatment.stat = 0;
                frmMain.get_main.Accstatment.AccID = dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString();
                frmMain.get_main.Accstatment.AccName = dataGridView1.CurrentRow.Cells[1].FormattedValue.ToString();
                frmMain.get_main.Accstatment.MdiParent = frmMain.get_main;

                frmMain.get_main.Accstatment.search.txtAccName.Text = search.txtAccName.Text;
                frmMain.get_main.Accstatment.search.txtAccID.Text = search.txtAccID.Text;
                frmMain.get_main.Accstatment.search.txtOpMin.Text = search.txtOpMin.Text;
                frmMain.get_main.Accstatment.search.txtOpMax.Text = search.txtOpMax.Text;
                frmMain.get_main.Accstatment.search.chkSp.Checked = search.chkSp.Checked;
                frmMain.get_main.Accstatment.search.DtpSpFrom.Value = search.DtpSpFrom.Value;
                frmMain.get_main.Accstatment.search.DtpSpTo.Value = search.DtpSpTo.Value;
                frmMain.get_main.Accstatment.search.chkDate.Checked = search.chkDate.Checked;
                frmMain.get_main.Accstatment.search.dtpDate.Value = search.dtpDate.Value;
                frmMain.get_main.Accstatment.search.txtMonth.Text = search.txtMonth.Text;
                frmMain.get_main.Accstatment.search.txtDoc.Text = search.txtDoc.Text;
                frmMain.get_main.Accstatment.search.txtDeteles.Text = search.txtDeteles.Text;
                frmMain.get_main.Accstatment.search.txtAccBook.Text = search.txtAccBook.Text;
                frmMain.get_main.Accstatment.search.txtStockBook.Text = search.txtStockBook.Text;
                frmMain.get_main.Accstatment.search.txtTel.Text = search.txtTel.Text;
                frmMain.get_main.Accstatment.search.txtDebit.Text = search.txtDebit.Text;
                frmMain.get_main.Accstatment.search.txtCredit.Text = search.txtCredit.Text;
                frmMain.get_main.Accstatment.search.txtPrdID.Text = search.txtPrdID.Text;
                frmMain.get_main.Accstatment.search.txtPrdName.Text = search.txtPrdName.Text;
                frmMain.get_main.Accstatment.search.txtStor.Text = search.txtStor.Text;
                frmMain.get_main.Accstatment.search.txtRak.Text = search.txtRak.Text;
                frmMain.get_main.Accstatment.search.txtPrj.Text = search.txtPrj.Text;
                frmMain.get_main.Accstatment.search.txtAccID1.Text = search.txtAccID1.Text;
                frmMain.get_main.Accstatment.search.txtAccName1.Text = search.txtAccName1.Text;
                frmMain.get_main.Accstatment.search.txtPrdID1.Text = search.txtPrdID1.Text;
                frmMain.get_main.Accstatment.search.txtPrdName1.Text = search.txtPrdName1.Text;
                frmMain.get_main.Accstatment.search.txtDeteles1.Text = search.txtDeteles1.Text;

                frmMain.get_main.Accstatment.Show();




            }
        }

        /// <summary>
        /// Escape closes the form. This works from any child control because load() turns on
        /// KeyPreview.
        /// </summary>
        private void frmAccBalance_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
                this.Close();
        }

        /// <summary>
        /// Printing goes ahead only when the printer dialog reports select == 1. That dialog's
        /// txtCopies value is read later as the copy count.
        /// </summary>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            PrintMode = "print";
            frmSelectPrenter.get_SelectPrenter.ShowDialog();

            if (frmSelectPrenter.get_SelectPrenter.select == 1)
            {
                callPrint();
            }


        }

        /// <summary>
        /// The first cell of getFastReportRpt decides the path. False uses the Access report, built
        /// by print() through a background worker while the hidden loading form is held open
        /// modally. True calls PrintFastReport directly, and any failure shows a red message
        /// instead of propagating.
        /// </summary>
        public void callPrint()
        {
            if (!Convert.ToBoolean(gen.getFastReportRpt().Rows[0][0].ToString()))
            {
                BackgroundWorker backgroundWorker1 = new BackgroundWorker();
                backgroundWorker1.DoWork += new DoWorkEventHandler(Print_DoWork);
                backgroundWorker1.RunWorkerAsync();
                frmLoading1 frm = frmLoading1.get_loading;
                frm.Visible = false;
                // The worker's Invoke can only run once the UI thread pumps messages, which it
                // does inside this ShowDialog. So print() runs while the dialog is open, and
                // Print_DoWork closes it afterwards.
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
        /// Marshals the whole print() call back to the UI thread. The Access automation and the
        /// progress controls are touched there. The loading dialog is closed whether print()
        /// succeeds or fails.
        /// </summary>
        public void Print_DoWork(object sender, DoWorkEventArgs e)
        {
            this.Invoke(new MethodInvoker(delegate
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

        /// <summary>
        /// Doubles single quotes so a value can sit inside a quoted SQL literal. Example: it's
        /// becomes it''s. A null value is returned as null.
        /// </summary>
        private static string sql_text(string value)
        {
            return value == null ? value : value.Replace("'", "''");
        }

        /// <summary>
        /// Feeds the Access report. The Print table is cleared and refilled with one row per data
        /// row, leaving out the totals row. Each row holds grid cells 0 to 8, the seven totals and
        /// the title caption in F1 to F17. The report named in row 14, column 1 of get_report is
        /// then printed or previewed from the database at reportDir. If the data layer cannot open,
        /// Access is shut down and nothing is written.
        /// </summary>
        private void print()
        {

            // Progress runs over Rows.Count - 1 data rows, matching the insert loop, which skips
            // the totals row.
            frmLoading1.get_loading.progressBar1.Maximum = dataGridView1.Rows.Count - 1;
            frmLoading1.get_loading.progressBar1.Value = 0;
            frmLoading1.get_loading.lblProcess.Text = "جار تجهيز التقرير";
            frmLoading1.get_loading.lblMax.Text = (dataGridView1.Rows.Count - 1).ToString();
            frmLoading1.get_loading.Update();

            Access.Application app = new Access.Application();
            ALTENIX.BL.Gen gen = new ALTENIX.BL.Gen();
            string reportName;
            reportName = gen.get_report().Rows[14][1].ToString();
            ALTENIX.DAL.DataAccessLayer1 dal = new DAL.DataAccessLayer1();

            gen.add_owner_to_rep();

            try
            {

                dal.open();
            }
            catch
            {

                app.CloseCurrentDatabase();
                app.Quit(Access.AcQuitOption.acQuitSaveNone);
                app = null;

                return;
            }

            dal.ExecuteCommand("DELETE FROM Print");
            for (int i = 0; i < dataGridView1.RowCount - 1; i++)
            {
                // Raw cell values are used here, while PrintFastReport uses FormattedValue. So
                // these fields carry the unformatted numbers, and only the totals carry the
                // owner's number format.
                dal.ExecuteCommand("INSERT INTO Print(F1,F2,F3,F4,F5,F6,F7,F8,F9,F10,F11,F12,F13,F14,F15,F16,F17)"
                    + "VALUES('" + sql_text(dataGridView1.Rows[i].Cells[0].Value.ToString()) + "','"
                + sql_text(dataGridView1.Rows[i].Cells[1].Value.ToString()) + "','"
            + sql_text(dataGridView1.Rows[i].Cells[2].Value.ToString()) + "','"
            + sql_text(dataGridView1.Rows[i].Cells[3].Value.ToString()) + "','"
            + sql_text(dataGridView1.Rows[i].Cells[4].Value.ToString()) + "','"
            + sql_text(dataGridView1.Rows[i].Cells[5].Value.ToString()) + "','"
            + sql_text(dataGridView1.Rows[i].Cells[6].Value.ToString()) + "','"
            + sql_text(dataGridView1.Rows[i].Cells[7].Value.ToString()) + "','"
            + sql_text(dataGridView1.Rows[i].Cells[8].Value.ToString()) + "','"
            + sql_text(amt1) + "','" + sql_text(amt2) + "','"
            + sql_text(amt3) + "','"
            + sql_text(amt4) + "','"
            + sql_text(amt5) + "','"
            + sql_text(amt6) + "','"
            + sql_text(amt7) + "','"
            + sql_text(lblData.Text) + "')");

                frmLoading1.get_loading.progressBar1.Value = i + 1;
                frmLoading1.get_loading.lblCounter.Text = (i + 1).ToString();
                frmLoading1.get_loading.Update();
            }


            dal.close();
            // In "print" mode the report is opened hidden and printed once per copy. A copy count
            // that does not parse as a number is caught and prints nothing, and Access is then
            // closed without saving. In preview mode Access is made visible with the report
            // maximized and is left running for the user.
            if (PrintMode == "print")
            {


                app.OpenCurrentDatabase(Properties.Settings.Default.reportDir.Trim(), false, "");
                app.DoCmd.OpenReport(reportName, Access.AcView.acViewPreview, Type.Missing, Type.Missing, Access.AcWindowMode.acWindowNormal, Type.Missing);
                app.Visible = false;
                try
                {
                    for (int i = 0; i < Convert.ToInt32(frmSelectPrenter.get_SelectPrenter.txtCopies.Text); i++)
                        app.DoCmd.PrintOut(Access.AcPrintRange.acPrintAll, Type.Missing, Type.Missing, Access.AcPrintQuality.acHigh, Type.Missing, Type.Missing);
                }
                catch
                {

                }
                app.CloseCurrentDatabase();
                app.Quit(Access.AcQuitOption.acQuitSaveNone);
                app = null;
            }
            else
            {
                app.OpenCurrentDatabase(Properties.Settings.Default.reportDir.Trim(), false, "");
                app.Visible = true;

                app.DoCmd.OpenReport(reportName, Access.AcView.acViewPreview, Type.Missing, Type.Missing, Access.AcWindowMode.acWindowNormal, Type.Missing);
                app.DoCmd.Maximize();
            }

        }

        /// <summary>
        /// Preview skips the printer dialog and goes straight to callPrint with the "prevew" mode.
        /// </summary>
        private void btnPrintPreviw_Click(object sender, EventArgs e)
        {
            PrintMode = "prevew";
            callPrint();

        }

        /// <summary>
        /// Passes the grid to Gen.col_sum, which is the context menu's only action.
        /// </summary>
        private void btnSumCol_Click(object sender, EventArgs e)
        {
            ALTENIX.BL.Gen Gen = new ALTENIX.BL.Gen();
            Gen.col_sum(dataGridView1);
        }

        /// <summary>
        /// A right click shows the context menu at the cursor. Nothing happens on an empty grid.
        /// </summary>
        private void dataGridView1_MouseClick(object sender, MouseEventArgs e)
        {
            if (dataGridView1.Rows.Count == 0) return;
            if (e.Button == MouseButtons.Right)
            {

                contextMenuStrip2.Show(Control.MousePosition);
            }
        }

        /// <summary>
        /// Setup runs on Shown rather than in the constructor. It fills ownerSet, which
        /// button4_Click needs, then embeds the search form and restores options. When owner flag
        /// 27 is true, it loads the balance at once through button4.
        /// </summary>
        private void frmAccBalance_Shown(object sender, EventArgs e)
        {
            ownerSet = gen.get_owner();
            load();
            if (Convert.ToBoolean(ownerSet.Rows[0][27].ToString()))
            {
                button4.PerformClick();
            }
        }

        /// <summary>
        /// Without ChicPermission, chkDaman is hidden. Its stored value is still restored and
        /// saved.
        /// </summary>
        private void frmAccBalance_Load(object sender, EventArgs e)
        {

            if (!Spec.ChicPermission())
                chkDaman.Visible = false;
        }

        /// <summary>
        /// Opens the FastReport voucher form for the "TrialBalance" voucher, book "1", with this
        /// title. PrintFastReport loads its template through the same key pair.
        /// </summary>
        private void btnFastReprt_Click(object sender, EventArgs e)
        {
            frmFastReportVoucher frm = new frmFastReportVoucher();
            frm.voucher = "TrialBalance";
            frm.book = "1";
            frm.RptNum1 = true;
            frm.lblRbtTitle1.Text = "ميزان المراجعة";
            frm.ShowDialog();
        }


        /// <summary>
        /// Builds a flat table t1 and binds it to the FastReport template chosen by
        /// getFastReportVoucher("TrialBalance", "1"), found under the FastReport folder of the base
        /// directory. The logo bytes from get_logo are written to logo.png, and the template is
        /// given the path under the base directory. A missing logo, or any failure while writing
        /// it, leaves no file and is ignored. "print" mode prints the requested copies without a
        /// dialog. "prevew" mode prepares the report into a new preview form instead.
        /// </summary>
        private void PrintFastReport()
        {
            Cursor.Current = Cursors.WaitCursor;
            DataTable owner = new DataTable();
            owner = gen.get_owner();
            Report rpt = new Report();
            DataTable t1 = new DataTable();
            DataTable DT1 = new DataTable();
            DT1 = gen.get_logo();
            string LogoPath = "";

            // An old logo.png is deleted first, so a company without a logo does not show a
            // previous image.
            try { if (File.Exists("logo.png")) File.Delete("logo.png"); } catch { }
            try
            {


                if (DT1.Rows[0][0] != System.DBNull.Value)
                {
                    byte[] b2 = ((byte[])(DT1.Rows[0][0]));
                    MemoryStream stream2 = new MemoryStream(b2);
                    FileStream fs2 = new FileStream("logo.png", FileMode.Create, FileAccess.Write);
                    stream2.WriteTo(fs2);
                    fs2.Close();//saves the pic in the same path as my program is,  
                    stream2.Close();
                }
            }
            catch
            { }
            try { LogoPath = AppDomain.CurrentDomain.BaseDirectory + "\\logo.png"; } catch { }

            // Each data row is flattened with the company header and the seven totals repeated on
            // every row. The column names are the field names the FastReport template binds to
            // under the "ALTENIX" data source.
            t1.Rows.Clear();
            t1.Columns.Clear();
            t1.Columns.Add("اسم المنشأة عربي Company Name Arabic", typeof(string));
            t1.Columns.Add("اسم المنشأة انجليزي Company Name English", typeof(string));
            t1.Columns.Add("التلفون Tel", typeof(string));
            t1.Columns.Add("الفاكس Fax", typeof(string));

            t1.Columns.Add("العنوان عربي Adress Arabic", typeof(string));
            t1.Columns.Add("العنوان انجليزي Adress Engilish", typeof(string));
            t1.Columns.Add("صندوق البريد PoBox", typeof(string));
            t1.Columns.Add("الرقم الضريبي Tax No", typeof(string));
            t1.Columns.Add("شعار المنشأة Logo", typeof(string));
            t1.Columns.Add("المستخدم الحالي Current user", typeof(string));
            t1.Columns.Add("عنوان التقرير ReportTitle", typeof(string));
            t1.Columns.Add("رمز الحساب Acc ID", typeof(string));
            t1.Columns.Add("اسم الحساب Acc Name", typeof(string));
            t1.Columns.Add("رصيد سابق مدين Previous debit balance", typeof(string));
            t1.Columns.Add("رصيد سابق دائن Previous Credit balance", typeof(string));
            t1.Columns.Add("الحركة المدينة Debit movement", typeof(string));
            t1.Columns.Add("الحركة الدائنة Credit movement", typeof(string));
            t1.Columns.Add("رصيد مدين Debit Balance", typeof(string));
            t1.Columns.Add("رصيد دائن Credit Balance", typeof(string));
            t1.Columns.Add("رصيد الشيكات chic Balance", typeof(string));
            t1.Columns.Add("نوع الحساب Acc Type", typeof(string));

            t1.Columns.Add("مجموع رصيد سابق مدين Previous debit balance Total", typeof(string));
            t1.Columns.Add("مجموع رصيد سابق دائن Previous Credit balance Total", typeof(string));
            t1.Columns.Add("مجموع الحركة المدينة Debit movement Total", typeof(string));
            t1.Columns.Add("مجموع الحركة الدائنة Credit movement Total", typeof(string));
            t1.Columns.Add("مجموع رصيد مدين Debit Balance Total", typeof(string));
            t1.Columns.Add("مجموع رصيد دائن Credit Balance Total", typeof(string));
            t1.Columns.Add("مجموع رصيد الشيكات chic Balance Total", typeof(string));

            // Fills one t1 row per data row, stopping before the totals row. Owner columns 0 to 6
            // and 15 go into the header fields on every row.
            for (int i = 0; i < dataGridView1.Rows.Count - 1; i++)
            {

                t1.Rows.Add();
                t1.Rows[i]["اسم المنشأة عربي Company Name Arabic"] = owner.Rows[0][0].ToString();
                t1.Rows[i]["اسم المنشأة انجليزي Company Name English"] = owner.Rows[0][1].ToString();
                t1.Rows[i]["التلفون Tel"] = owner.Rows[0][2].ToString();
                t1.Rows[i]["الفاكس Fax"] = owner.Rows[0][3].ToString();
                t1.Rows[i]["العنوان عربي Adress Arabic"] = owner.Rows[0][4].ToString();
                t1.Rows[i]["العنوان انجليزي Adress Engilish"] = owner.Rows[0][5].ToString();
                t1.Rows[i]["صندوق البريد PoBox"] = owner.Rows[0][6].ToString();
                t1.Rows[i]["الرقم الضريبي Tax No"] = owner.Rows[0][15].ToString();
                t1.Rows[i]["شعار المنشأة Logo"] = LogoPath;
                t1.Rows[i]["المستخدم الحالي Current user"] = ALTENIX.Properties.Settings.Default.User;
                t1.Rows[i]["عنوان التقرير ReportTitle"] = lblData.Text;
                t1.Rows[i]["رمز الحساب Acc ID"] = dataGridView1.Rows[i].Cells[0].FormattedValue.ToString();
                t1.Rows[i]["اسم الحساب Acc Name"] = dataGridView1.Rows[i].Cells[1].FormattedValue.ToString();
                t1.Rows[i]["رصيد سابق مدين Previous debit balance"] = dataGridView1.Rows[i].Cells[2].FormattedValue.ToString();
                t1.Rows[i]["رصيد سابق دائن Previous Credit balance"] = dataGridView1.Rows[i].Cells[3].FormattedValue.ToString();
                t1.Rows[i]["الحركة المدينة Debit movement"] = dataGridView1.Rows[i].Cells[4].FormattedValue.ToString();
                t1.Rows[i]["الحركة الدائنة Credit movement"] = dataGridView1.Rows[i].Cells[5].FormattedValue.ToString();
                t1.Rows[i]["رصيد مدين Debit Balance"] = dataGridView1.Rows[i].Cells[6].FormattedValue.ToString();
                t1.Rows[i]["رصيد دائن Credit Balance"] = dataGridView1.Rows[i].Cells[7].FormattedValue.ToString();
                t1.Rows[i]["رصيد الشيكات chic Balance"] = dataGridView1.Rows[i].Cells[8].FormattedValue.ToString();
                t1.Rows[i]["نوع الحساب Acc Type"] = dataGridView1.Rows[i].Cells[9].FormattedValue.ToString();

                t1.Rows[i]["مجموع رصيد سابق مدين Previous debit balance Total"] = amt1;
                t1.Rows[i]["مجموع رصيد سابق دائن Previous Credit balance Total"] = amt2;
                t1.Rows[i]["مجموع الحركة المدينة Debit movement Total"] = amt3;
                t1.Rows[i]["مجموع الحركة الدائنة Credit movement Total"] = amt4;
                t1.Rows[i]["مجموع رصيد مدين Debit Balance Total"] = amt5;
                t1.Rows[i]["مجموع رصيد دائن Credit Balance Total"] = amt6;
                t1.Rows[i]["مجموع رصيد الشيكات chic Balance Total"] = amt7;

            }

            // The template file name is the first cell returned for this voucher and book. A
            // missing file throws, and callPrint shows that as the red message.
            rpt.Load(AppDomain.CurrentDomain.BaseDirectory + "\\FastReport\\" + gen.getFastReportVoucher("TrialBalance", "1").Rows[0][0].ToString());

            // The template binds its fields under the data source name "ALTENIX", so this name
            // must match the one used in the template.
            rpt.RegisterData(t1, "ALTENIX");

            rpt.PrintSettings.ShowDialog = false;
            if (PrintMode == "print")
            {
                rpt.PrintSettings.Copies = Convert.ToInt32(frmSelectPrenter.get_SelectPrenter.txtCopies.Text);
                rpt.Print();
            }

            // In preview mode the print dialog is turned back on, so printing from the preview
            // window still asks for a printer.
            if (PrintMode == "prevew")
            {
                frmFastReportPrintPrevew frm = new frmFastReportPrintPrevew();
                rpt.PrintSettings.ShowDialog = true;
                rpt.Preview = frm.preview1;
                rpt.Prepare();
                rpt.ShowPrepared();
                frm.Show();
            }


        }

        private void btnFalg_Click(object sender, EventArgs e)
        {
        }

    }
}
