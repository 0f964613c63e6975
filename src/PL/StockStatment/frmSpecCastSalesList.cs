/*
 * Shows a report of sales for a chosen list of customers, with the list kept in the business layer
 * behind `str`. The customer list in dataGridView2 is edited through account-search dialogs, and
 * each change is saved at once through `str` before the grid is rebound. On Shown, `load` fills
 * the five key labels, binds the customer list and embeds the `search` options form inside
 * tabControl2. btnRload_Click checks the list and the operation range, then starts a
 * BackgroundWorker. The worker saves the selected cost rows and runs `SpecCastSalesList`, then
 * uses Invoke to bind the result, build the title label, size the columns and close the loading
 * dialog. One instance is shared through the static `frm`.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using ALTENIX.BL;

namespace ALTENIX.PL.StockStatment
{
    public partial class frmSpecCastSalesList : Form
    {
        /// <summary>
        /// Single shared instance; it is cleared on FormClosing and on FormClosed, so the next
        /// access to get_prd_act builds a fresh form instead of returning a disposed one.
        /// </summary>
        public static frmSpecCastSalesList frm;
        /// <summary>
        /// Returns the live instance or creates one; the FormClosed hook is attached only when this
        /// property does the creating.
        /// </summary>
        public static frmSpecCastSalesList get_prd_act
        {
            get
            {

                if (frm == null)
                {
                    frm = new frmSpecCastSalesList();
                    frm.FormClosed += new FormClosedEventHandler(frm_closed);
                }
                return frm;
            }
        }
        static void frm_closed(object sender, FormClosedEventArgs e)
        {
            frm = null;
        }

        /// <summary>
        /// Gives the key names and the key categories used by the five key buttons and their
        /// labels.
        /// </summary>
        Stor str1 = new Stor();
        /// <summary>
        /// Tab1Sel to Tab5Sel record whether multi-select was checked in the key-category dialog
        /// for each key button. They are passed to SpecCastSalesList together with the button
        /// texts.
        /// </summary>
        bool Tab1Sel = false;
        bool Tab2Sel = false;
        bool Tab3Sel = false;
        bool Tab4Sel = false;
        bool Tab5Sel = false;
        Gen gen = new Gen();
        /// <summary>
        /// Handles saving the customer list (add, erase, reload) and runs the report query itself.
        /// </summary>
        BL.StockStatment str = new BL.StockStatment();
        /// <summary>
        /// True while the search panel is shown; btnSwtch_Click flips it together with
        /// tabControl2.Visible.
        /// </summary>
        bool IsShow = true;
        /// <summary>
        /// Report table: written on the worker thread in load_acc_statment and bound on the UI
        /// thread as this.dt, because a local dt hides it inside the Invoke delegate.
        /// </summary>
        System.Data.DataTable dt = new System.Data.DataTable();
        AccStatment acc = new AccStatment();
        /// <summary>
        /// Embedded search-options form; its controls supply the query filters and are copied into
        /// frmPrdAcion by btnAccStatment_Click.
        /// </summary>
        public frmSearchOption search = new frmSearchOption();
        public frmSpecCastSalesList()
        {
            InitializeComponent();
            // A form built directly with new, not through get_prd_act, also registers itself as
            // the shared instance, but without the FormClosed hook; FormClosing still clears it.
            if (frm == null) frm = this;
            // The helper gets this form and toolTip1, then Apply_toolTip is called on it.
            ToolTripText tt = new ToolTripText();
            tt.frm = this;
            tt.tip = toolTip1;
            tt.Apply_toolTip();
            // DoubleBuffered is a protected Control property, so it can only be set from outside
            // through reflection with NonPublic and Instance flags; it cuts flicker while the grid
            // repaints its custom-painted cells.
            typeof(Control).GetProperty("DoubleBuffered", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue(dataGridView1, true, null);
        }

        /// <summary>
        /// Pins each column at its current width, then shares the spare width evenly among visible
        /// columns. Example: grid width 800, visible columns totalling 600, row headers 41, no
        /// scroll bar gives w = 159; with 3 visible columns each gains 53, and integer division
        /// drops any remainder. If the columns already overflow, w is negative and widths stay as
        /// pinned.
        /// </summary>
        void auto_col(DataGridView dgv)
        {

            // With no columns there is nothing to size; if columns exist but none is visible, c
            // stays 0, but the division runs only for visible columns, so it is never reached.
            if (dgv.ColumnCount == 0) return;
            int c = 0, w = 0, ColumsWidth = 0, HScrollBarWidth = 0;
            for (int i = 0; i < dgv.Columns.Count; i++)
            {
                // MinimumWidth drops back to 2 first so the raised minimum from an earlier call
                // (set below) does not block the new layout.
                dgv.Columns[i].MinimumWidth = 2;
                int width = dgv.Columns[i].Width;
                // Reading Width before switching AutoSizeMode to None and writing it back keeps
                // the auto-sized width as a fixed starting width.
                dgv.Columns[i].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                dgv.Columns[i].Width = width;

            }
            for (int i = 0; i < dgv.Columns.Count; i++)
            {
                if (dgv.Columns[i].Visible)
                {
                    ColumsWidth += dgv.Columns[i].Width;
                    c++;
                }
            }
            // When the visible rows are taller than the grid, a vertical scroll bar takes width,
            // so its system width is held in HScrollBarWidth and subtracted.
            if (dgv.Height < dgv.Rows.GetRowsHeight(DataGridViewElementStates.Visible))
            {
                HScrollBarWidth = SystemInformation.VerticalScrollBarWidth;
            }
            else
            {
                HScrollBarWidth = 0;
            }
            w = dgv.Width - ColumsWidth - dgv.RowHeadersWidth - HScrollBarWidth;

            if (w < 0) return;
            for (int i = 0; i < dgv.Columns.Count; i++)
            {
                if (dgv.Columns[i].Visible)
                {
                    dgv.Columns[i].Width += w / c;
                    // Raising MinimumWidth to the widened size stops the column from shrinking
                    // afterwards; the next call resets it at the top.
                    dgv.Columns[i].MinimumWidth = dgv.Columns[i].Width;
                }
            }

        }
        /// <summary>
        /// Turns off sorting on the given grid's columns, then freezes the first two columns of
        /// dataGridView1 and refits its widths. Those two columns are the ones later read as PrdID
        /// and PrdName. At least two columns are needed once any column exists.
        /// </summary>
        void resize_dgv(DataGridView dgv)
        {
            foreach (DataGridViewColumn col in dgv.Columns)
            {
                col.SortMode = DataGridViewColumnSortMode.NotSortable;

            }
            if (dataGridView1.ColumnCount == 0) return;
            dataGridView1.Columns[0].Frozen = true;
            dataGridView1.Columns[1].Frozen = true;
            auto_col(dataGridView1);
        }


        /// <summary>
        /// Custom-paints dataGridView2 headers. Column headers get the background image, centred
        /// header text 5 px down and a border. Row headers get a 1-based row number. Setting
        /// e.Handled stops the default painting for those cells.
        /// </summary>
        private void dataGridView2_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            System.Drawing.StringFormat format = new System.Drawing.StringFormat();
            format.Trimming = System.Drawing.StringTrimming.Word;
            format.FormatFlags = System.Drawing.StringFormatFlags.NoWrap | System.Drawing.StringFormatFlags.LineLimit | System.Drawing.StringFormatFlags.NoClip;
            format.Alignment = System.Drawing.StringAlignment.Center;
            System.Drawing.SolidBrush B1 = new System.Drawing.SolidBrush(System.Drawing.Color.Black);
            int X; int Y = e.CellBounds.Y;
            X = e.CellBounds.X; int W = e.CellBounds.Width;
            int H = e.CellBounds.Height;
            System.Drawing.RectangleF rn = new System.Drawing.RectangleF(X, Y + 5,
                                                W, H);
            System.Drawing.Pen c = new System.Drawing.Pen(dataGridView2.GridColor, 1);
            // Starting at -1 also matches the top-left corner cell, which gets the image and
            // border but no text.
            for (int j = -1; j < dataGridView2.ColumnCount; j++)
            {
                if (e.RowIndex < 0 && e.ColumnIndex == j)
                {
                    System.Drawing.Font F1 = new System.Drawing.Font("Times New Roman", 11, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
                    e.Graphics.DrawImage(ALTENIX.Properties.Resources.ColuomBackGround, e.CellBounds);
                    if (j != -1) e.Graphics.DrawString(dataGridView2.Columns[j].HeaderText, F1, B1, rn, format);
                    e.Graphics.DrawRectangle(c, X, Y, W, H);
                    e.Handled = true;
                    B1.Dispose();
                }
            }
            // Row index j is drawn as j + 1, so the first row shows 1.
            for (int j = 0; j < dataGridView2.RowCount; j++)
            {
                if (e.RowIndex == j && e.ColumnIndex == -1)
                {
                    System.Drawing.Font F1 = new System.Drawing.Font("Times New Roman", 11, System.Drawing.FontStyle.Bold,
                        System.Drawing.GraphicsUnit.Point);
                    System.Drawing.SolidBrush B = new System.Drawing.SolidBrush(System.Drawing.Color.Black);
                    e.Graphics.DrawImage(ALTENIX.Properties.Resources.ColuomBackGround, e.CellBounds);
                    e.Graphics.DrawString((j + 1).ToString(), F1, B, e.CellBounds, format);

                    e.Handled = true;
                    B.Dispose();
                }
            }
        }

        /// <summary>
        /// Binds the saved customer list and hides columns 0 and 2. Column 1 is the visible text
        /// that chkSearchTableEmpty and the duplicate check read. Column 2 is the row key sent to
        /// EraseListInSalesReport, and column 0 gets the account id chosen in the search dialog.
        /// </summary>
        private void LoadCastList()
        {
            dataGridView2.DataSource = str.getCastoumerListInSalesReport();

            foreach (DataGridViewColumn col in dataGridView2.Columns)
            {
                col.SortMode = DataGridViewColumnSortMode.NotSortable;

            }
            dataGridView2.Columns[0].Visible = false;
            dataGridView2.Columns[2].Visible = false;
        }

        /// <summary>
        /// Reads row 0, columns 0 to 4 of get_key_name into the five tab labels, so that table
        /// needs at least one row and five columns. It then binds the customer list and embeds the
        /// search form.
        /// </summary>
        private void load()
        {
            Cursor.Current = Cursors.WaitCursor;
            System.Data.DataTable dt = new System.Data.DataTable();
            dt = str1.get_key_name();
            lblTabName1.Text = dt.Rows[0][0].ToString();
            lblTabName2.Text = dt.Rows[0][1].ToString();
            lblTabName3.Text = dt.Rows[0][2].ToString();
            lblTabName4.Text = dt.Rows[0][3].ToString();
            lblTabName5.Text = dt.Rows[0][4].ToString();
            LoadCastList();
            // A Form must have TopLevel false before it can be added to another control's Controls
            // collection; WinForms throws otherwise.
            search.TopLevel = false;
            search.Size = new System.Drawing.Size(tabControl2.Size.Width, tabControl2.Size.Height);
            search.Dock = DockStyle.Fill;
            // The embedded search form is handed btnRload.
            search.btn = this.btnRload;
            tabControl2.Controls.Add(search);
            search.Show();

            BringToFront();
            Focus();
            // KeyPreview lets the form's KeyDown see Escape even while a child control has focus.
            KeyPreview = true;
        }

        /// <summary>
        /// Opens the account search dialog. When select is 1, adds the account whose id is in cell
        /// 0 of the dialog's current row, then rebinds the list. Any exception, for example a
        /// missing current row, is caught and ignored.
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            try
            {
                PL.Account.frmAccNameSearch frm1 = new PL.Account.frmAccNameSearch();
                frm1.ShowDialog();
                if (frm1.select == 1)
                {
                    Cursor.Current = Cursors.WaitCursor;
                    str.AddCastListSalesReport(frm1.dataGridView1.CurrentRow.Cells[0].Value.ToString());
                    dataGridView2.DataSource = str.getCastoumerListInSalesReport();
                }
            }
            catch { }
        }

        /// <summary>
        /// Asks for confirmation through the shared frmTowBtn dialog. Only when select is 1 is the
        /// whole-list form of EraseListInSalesReport called (true with key "0"), after which the
        /// list is rebound.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            frmTowBtn.get_TowBtn.lblText.Text = "تفريغ كامل جدول اسماء العملاء؟";
            frmTowBtn.get_TowBtn.lblText.ForeColor = System.Drawing.Color.Red;
            frmTowBtn.get_TowBtn.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            frmTowBtn.get_TowBtn.ShowDialog();
            if (frmTowBtn.get_TowBtn.select == 1)
            {
                Cursor.Current = Cursors.WaitCursor;
                str.EraseListInSalesReport(true, "0", false, "", "");
                dataGridView2.DataSource = str.getCastoumerListInSalesReport();
            }
        }

        /// <summary>
        /// Blanks the id and name of the current row on screen. EraseListInSalesReport is called
        /// with false and that row's key from hidden column 2, so the row stays in the list but
        /// empty, and chkSearchTableEmpty no longer counts it.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {

            dataGridView2.Focus();
            dataGridView2.CurrentRow.Cells[0].Value = "";
            dataGridView2.CurrentRow.Cells[1].Value = "";
            str.EraseListInSalesReport(false, dataGridView2.CurrentRow.Cells[2].FormattedValue.ToString(),
                false, "", "");
        }

        /// <summary>
        /// Opens a column-search window for the header that was double-clicked. Any
        /// frmColumnsSearch already open is closed first, so only one exists. Replace is enabled
        /// only for read-only columns, and the current row is passed when there is one.
        /// </summary>
        private void dataGridView2_ColumnHeaderMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex == -1)
            {
                int col_index = dataGridView2.Columns[e.ColumnIndex].Index;
                frmColumnsSearch frm = new frmColumnsSearch();
                if (dataGridView2.Columns[col_index].ReadOnly) frm.enable_replace = 1;
                frm.lblColName.Text = dataGridView2.Columns[e.ColumnIndex].HeaderText;
                frm.dgv = dataGridView2;
                if (dataGridView2.CurrentCell != null) frm.selectedRow = dataGridView2.CurrentCell.RowIndex;
                frm.col = dataGridView2.Columns[e.ColumnIndex].Index;
                Form fc = Application.OpenForms["frmColumnsSearch"];
                if (fc != null) fc.Close();
                frm.Show(this);
            }
        }
        /// <summary>
        /// True when no row has text in column 1. This covers both a list with zero rows and a list
        /// whose rows were all blanked.
        /// </summary>
        bool chkSearchTableEmpty()
        {
            int cunter = 0;
            for (int i = 0; i < dataGridView2.Rows.Count; i++)
            {
                if (dataGridView2.Rows[i].Cells[1].FormattedValue.ToString() != string.Empty)
                    cunter++;
            }
            if (cunter == 0) return true; else return false;
        }
        /// <summary>
        /// Stops with a message if no customer is listed. Otherwise it may reset the operation
        /// range, shows btnFalg only when the range differs from the full range, and may hide the
        /// search panel. It then clears the grid, switches to the report tab and starts the
        /// background load.
        /// </summary>
        private void btnRload_Click(object sender, EventArgs e)
        {
            if (chkSearchTableEmpty())
            {
                frmOK.get_Ok.lblText.Text = "جدول البحث فارغ";
                frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Red;
                frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                return;
            }
            Gen gen = new Gen();
            // When column 26 of the first owner row parses as true, the min/max operation range is
            // forced back to the full range from get_max_min_op.
            if (Convert.ToBoolean(gen.get_owner().Rows[0][26].ToString()))
            {
                search.txtOpMin.Text = gen.get_max_min_op().Rows[0][0].ToString();
                search.txtOpMax.Text = gen.get_max_min_op().Rows[0][1].ToString();
            }
            if (search.txtOpMin.Text == gen.get_max_min_op().Rows[0][0].ToString() && search.txtOpMax.Text == gen.get_max_min_op().Rows[0][1].ToString())
                btnFalg.Visible = false; else btnFalg.Visible = true;

            // When column 11 of the first owner row is "True" and the search panel is visible, a
            // programmatic click collapses it before loading.
            if (gen.get_owner().Rows[0][11].ToString() == "True" && tabControl2.Visible) btnSwtch.PerformClick();
            dataGridView1.DataSource = null;
            tabControl1.SelectedIndex = 0;
            call_laod_acc_statment();

        }

        /// <summary>
        /// Runs on the BackgroundWorker thread; the selected cost rows are saved before the report
        /// query so the query sees them.
        /// </summary>
        public void worker_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            updat_selected_cost();
            load_acc_statment();

        }

        /// <summary>
        /// RunWorkerAsync must come before ShowDialog, because the modal loading dialog blocks here
        /// until closed. It is closed either by the Invoke at the end of load_acc_statment or, on
        /// failure, by RunWorkerCompleted, which then shows the error message. The dialog's message
        /// loop is what lets the worker's Invoke run.
        /// </summary>
        void call_laod_acc_statment()
        {

            System.ComponentModel.BackgroundWorker bw = null;


            bw = new System.ComponentModel.BackgroundWorker();

            bw.DoWork += worker_DoWork;
            bw.RunWorkerCompleted += (o, ev) => { if (ev.Error != null) { frmLoading.get_frmLoading.Close(); frmOK.get_Ok.lblText.Text = ev.Error.Message; frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Red; frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption; frmOK.get_Ok.ShowDialog(); } };
            bw.RunWorkerAsync();

            frmLoading.get_frmLoading.ShowDialog();
        }
        /// <summary>
        /// Sends cells 0 and 1 of every row in search.dataGridView3 to update_selected_cost_list,
        /// one call per row.
        /// </summary>
        void updat_selected_cost()
        {
            for (int i = 0; i < search.dataGridView3.RowCount; i++)
            {
                acc.update_selected_cost_list(search.dataGridView3.Rows[i].Cells[0].Value.ToString(), search.dataGridView3.Rows[i].Cells[1].Value.ToString());
            }

        }
        /// <summary>
        /// Act holds one of two fixed words chosen by rdbQty, used only in the title. The query
        /// gets every search filter, rdbQty.Checked, the five key-button texts, the five Tab flags
        /// and chkClosedBalance.
        /// </summary>
        void load_acc_statment()
        {
            string Act = "";
            if (rdbQty.Checked) Act = "الكمية";
            else Act = "المالية";
            dt = str.SpecCastSalesList("0", search.txtAccID.Text, search.DtpSpFrom.Value, search.DtpSpTo.Value
            , search.txtDoc.Text, search.txtDeteles.Text, search.txtAccID1.Text, search.txtMonth.Text, search.txtPrdID.Text, search.txtAccBook.Text,
            search.txtPrj.Text, search.dtpDate.Value, search.txtDebit.Text, search.txtCredit.Text, search.txtPrdID1.Text, search.txtDeteles1.Text,
            search.txtTel.Text, search.txtOpMin.Text, search.txtOpMax.Text, search.txtStor.Text, search.txtRak.Text, search.txtStockBook.Text, rdbQty.Checked,
            btnKey1.Text, btnKey2.Text, btnKey3.Text, btnKey4.Text, btnKey5.Text, Tab1Sel, Tab2Sel, Tab3Sel, Tab4Sel, Tab5Sel, chkClosedBalance.Checked);



            // Grid and label changes are marshalled to the UI thread because this method runs on
            // the worker thread.
            this.Invoke(new MethodInvoker(delegate ()
           {
               // This local dt holds the min/max operation dates used in the default title;
               // this.dt is the report.
               System.Data.DataTable dt = new System.Data.DataTable();
               dt = gen.get_min_max_op_date();
               dataGridView1.DataSource = this.dt;
               // The title checks run in order and later matches overwrite earlier ones. Month
               // beats single date, single date beats the from-to range, and the default full date
               // range applies only when none is set. For example, with chkSp checked and txtMonth
               // set to 3, the month title wins.
               if (!search.chkSp.Checked && !search.chkDate.Checked && search.txtMonth.Text == string.Empty)
                   lblData.Text = "مبيعات بعض العملاء " + Act + " من تاريخ " + dt.Rows[0][0].ToString() + " لغاية " + dt.Rows[0][1].ToString();
               if (search.chkSp.Checked)
                   lblData.Text = "مبيعات بعض العملاء " + Act + " من تاريخ " + search.DtpSpFrom.Text + " لغاية " + search.DtpSpTo.Text;
               if (search.chkDate.Checked)
                   lblData.Text = "مبيعات بعض العملاء " + Act + " ليوم " + search.dtpDate.Text;
               if (search.txtMonth.Text != string.Empty)
                   lblData.Text = "مبيعات بعض العملاء " + Act + " لشهر " + search.txtMonth.Text;
               // For each column, keeps the longest cell text across all rows. On equal lengths
               // the first one found stays, because the comparison is strict.
               var maxStringLengths =
                    Enumerable.Range(0, this.dt.Columns.Count) // 0, 1 , ...
                        .Select(col => this.dt.AsEnumerable()
                            .Select(row => row[col].ToString())
                            .OfType<string>()
                            .Aggregate("", (output, next) => next.Length > output.Length ? next : output)
                        )
                        .ToList();
               // Sets each column's MinimumWidth to the pixel width of its longest text. This
               // assumes the grid's columns line up one-to-one with the table's columns; columns
               // with only empty text keep their default.
               for (int i = 0; i < dataGridView1.Columns.Count; i++)
               {
                   if (maxStringLengths[i].Length != 0)
                       dataGridView1.Columns[i].MinimumWidth = TextRenderer.MeasureText(
                      maxStringLengths[i]
                      .ToString(), dataGridView1.Font).Width;
               }

               // Raising MinimumWidth also grew each Width, so when auto_col resets minimums to 2
               // and pins widths, the measured widths survive as the starting point.
               resize_dgv(dataGridView1);

               // Column 2 heading switches between a quantity total and a value total, matching
               // rdbQty.
               if (rdbQty.Checked) dataGridView1.Columns[2].HeaderText = "اجمالي الكمية";
               else dataGridView1.Columns[2].HeaderText = "اجمالي القيمة";
               // The last row is the totals row; its column 1 gets a caption here and CellPainting
               // draws the whole row specially. This needs at least one row.
               dataGridView1.Rows[dataGridView1.Rows.Count - 1].Cells[1].Value = "اجمالى ارصدة الفترة";

               // Closing the loading dialog releases the ShowDialog call in
               // call_laod_acc_statment.
               frmLoading.get_frmLoading.Close();
           }));



        }

        /// <summary>
        /// Paints dataGridView1 the same way as dataGridView2: header image, text and border, and
        /// 1-based row numbers. In addition, every cell of the last row is drawn with the
        /// background image, its formatted value and a border, so that row looks like a totals row.
        /// </summary>
        private void dataGridView1_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            System.Drawing.Font Fin = new System.Drawing.Font("Times New Roman", 11, System.Drawing.FontStyle.Bold,
                System.Drawing.GraphicsUnit.Point);
            System.Drawing.StringFormat format = new System.Drawing.StringFormat();
            format.Trimming = System.Drawing.StringTrimming.Word;
            format.FormatFlags = System.Drawing.StringFormatFlags.NoWrap | System.Drawing.StringFormatFlags.LineLimit | System.Drawing.StringFormatFlags.NoClip;
            format.Alignment = System.Drawing.StringAlignment.Center;
            System.Drawing.SolidBrush B1 = new System.Drawing.SolidBrush(System.Drawing.Color.Black);
            int X; int Y = e.CellBounds.Y;
            X = e.CellBounds.X; int W = e.CellBounds.Width;
            int H = e.CellBounds.Height;
            System.Drawing.RectangleF rn = new System.Drawing.RectangleF(X, Y + 5,
                                                W, H);
            System.Drawing.Pen c = new System.Drawing.Pen(dataGridView1.GridColor, 1);
            for (int j = -1; j < dataGridView1.ColumnCount; j++)
            {
                if (e.RowIndex < 0 && e.ColumnIndex == j)
                {
                    e.Graphics.DrawImage(ALTENIX.Properties.Resources.ColuomBackGround, e.CellBounds);
                    if (j != -1) e.Graphics.DrawString(dataGridView1.Columns[j].HeaderText, Fin, B1, rn, format);
                    e.Graphics.DrawRectangle(c, X, Y, W, H);
                    e.Handled = true;
                    B1.Dispose();
                }
            }
            for (int j = 0; j < dataGridView1.RowCount; j++)
            {
                if (e.RowIndex == j && e.ColumnIndex == -1)
                {
                    System.Drawing.SolidBrush B = new System.Drawing.SolidBrush(System.Drawing.Color.Black);
                    e.Graphics.DrawImage(ALTENIX.Properties.Resources.ColuomBackGround, e.CellBounds);
                    e.Graphics.DrawString((j + 1).ToString(), Fin, B, e.CellBounds, format);

                    e.Handled = true;
                    B.Dispose();
                }
            }
            // The try/catch covers cells whose value lookup fails, such as the last row's header
            // cell at column -1. Such a cell keeps only the image and border.
            if (e.RowIndex == dataGridView1.Rows.Count - 1)
            {
                System.Drawing.Font F1 = new System.Drawing.Font("Times New Roman", 11, System.Drawing.FontStyle.Bold,
                    System.Drawing.GraphicsUnit.Point);
                System.Drawing.SolidBrush B = new System.Drawing.SolidBrush(System.Drawing.Color.Black);
                e.Graphics.DrawImage(ALTENIX.Properties.Resources.ColuomBackGround, e.CellBounds);
                try
                {
                    e.Graphics.DrawString(dataGridView1.Rows[e.RowIndex].Cells[e.ColumnIndex].FormattedValue.ToString(), Fin, B1, rn, format);
                }
                catch
                {
                }
                e.Graphics.DrawRectangle(c, X, Y, W, H);
                e.Handled = true;
                B.Dispose();

            }
        }

        /// <summary>
        /// Collapses or restores the search side of splitContainer1 and swaps the icon and tooltip.
        /// resize_dgv is called after each change so the report columns share out the new width.
        /// tabControl2.Visible mirrors IsShow and is checked by btnRload_Click.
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
        /// Expanding and collapsing the search groups is handled by the embedded search form.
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
        /// Clears the shared instance already at FormClosing, before the FormClosed hook runs.
        /// </summary>
        private void frmSpecCastSalesList_FormClosing(object sender, FormClosingEventArgs e)
        {
            frm = null;
        }

        /// <summary>
        /// Works from any child control because load sets KeyPreview.
        /// </summary>
        private void frmSpecCastSalesList_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape) Close();

        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Prints the grid with the current title label as the heading and the form Name as the
        /// second argument; does nothing on an empty grid.
        /// </summary>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            if (dataGridView1.Rows.Count == 0) return;
            PrintDGV.Print_DataGridView(dataGridView1, this.lblData.Text, this.Name);
        }

        /// <summary>
        /// Opens the export dialog for the report grid, passing the form caption as the title;
        /// skipped when the grid is empty.
        /// </summary>
        private void btnExportToExel_Click(object sender, EventArgs e)
        {
            if (dataGridView1.Rows.Count == 0) return;
            Cursor.Current = Cursors.WaitCursor;
            frmExportToExel frm = new frmExportToExel();
            frm.dgv = dataGridView1;
            frm.titl = this.Text;
            frm.ShowDialog();
        }

        private void dataGridView1_ColumnHeaderMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex == -1)
            {
                int col_index = dataGridView1.Columns[e.ColumnIndex].Index;
                frmColumnsSearch frm = new frmColumnsSearch();
                if (dataGridView1.Columns[col_index].ReadOnly) frm.enable_replace = 1;
                frm.lblColName.Text = dataGridView1.Columns[e.ColumnIndex].HeaderText;
                frm.dgv = dataGridView1;
                if (dataGridView1.CurrentCell != null) frm.selectedRow = dataGridView1.CurrentCell.RowIndex;
                frm.col = dataGridView1.Columns[e.ColumnIndex].Index;
                Form fc = Application.OpenForms["frmColumnsSearch"];
                if (fc != null) fc.Close();
                frm.Show(this);
            }
        }

        /// <summary>
        /// Shows each cell's full text as its tooltip, which helps when a column is narrower than
        /// its text.
        /// </summary>
        private void dataGridView1_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            DataGridViewCell cell = dataGridView1.Rows[e.RowIndex].Cells[e.ColumnIndex];
            cell.ToolTipText = e.Value.ToString();
        }

        /// <summary>
        /// The summing itself is done by gen.col_sum on dataGridView1.
        /// </summary>
        private void btnSumCol_Click(object sender, EventArgs e)
        {
            Gen gen = new Gen();
            gen.col_sum(dataGridView1);
        }

        /// <summary>
        /// The context menu opens only on a right click, only when the grid has rows, and at the
        /// screen mouse position.
        /// </summary>
        private void dataGridView1_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (dataGridView1.Rows.Count == 0) return;
            if (e.Button == MouseButtons.Right)
                contextMenuStrip2.Show(Control.MousePosition);
        }

        /// <summary>
        /// Double-clicking a customer row opens the account search in mode 1 to replace that row. A
        /// name already present in column 1 of any row is rejected with its 1-based row number.
        /// Otherwise the id and name are written into the current row and saved through the true
        /// form of EraseListInSalesReport, keyed by hidden column 2. Exceptions are ignored.
        /// </summary>
        private void dataGridView2_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex == -1) return;
            try
            {
                PL.Account.frmAccNameSearch frm1 = new PL.Account.frmAccNameSearch();
                frm1.mode = 1;
                frm1.ShowDialog();
                if (frm1.select == 1)
                {
                    Cursor.Current = Cursors.WaitCursor;


                    for (int i = 0; i < dataGridView2.Rows.Count; i++)
                    {
                        if (dataGridView2.Rows[i].Cells[1].FormattedValue.ToString() ==
                            frm1.dataGridView1.CurrentRow.Cells[1].FormattedValue.ToString())
                        {
                            frmOK.get_Ok.lblText.Text = "اسم العميل " + dataGridView2.Rows[i].Cells[1].FormattedValue.ToString() + " موجود بالفعل عند السطر رقم " + (i + 1).ToString();
                            frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Red;
                            frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                            frmOK.get_Ok.ShowDialog();

                            return;
                        }
                    }

                    dataGridView2.CurrentRow.Cells[0].Value = frm1.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString();
                    dataGridView2.CurrentRow.Cells[1].Value = frm1.dataGridView1.CurrentRow.Cells[1].FormattedValue.ToString();
                    str.EraseListInSalesReport(false, dataGridView2.CurrentRow.Cells[2].FormattedValue.ToString(),
                        true, dataGridView2.CurrentRow.Cells[0].FormattedValue.ToString(), dataGridView2.CurrentRow.Cells[1].FormattedValue.ToString());
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Running load in Shown means tabControl2 already has its displayed size when the search
        /// form is sized to it.
        /// </summary>
        private void frmSpecCastSalesList_Shown(object sender, EventArgs e)
        {
            load();
        }

        /// <summary>
        /// Sets up frmKeyCat.get_key with key 1's categories, appends key name column 0 to its
        /// table label, and sets keyNo and querey. It then shows the separately created frm. When
        /// select is 1, the button shows either the chosen category (cell 0) or a fixed
        /// multi-select caption, and Tab1Sel keeps the multi-select flag.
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
                    if (frm.chkMultiChk.Checked == false)
                        btnKey1.Text = frm.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                    else
                        btnKey1.Text = "تحديد جماعي";
                    Tab1Sel = frm.chkMultiChk.Checked;
                }
            }
            catch { }
        }

        /// <summary>
        /// Same steps as btnKey1_Click for key 2, using key name column 1 and Tab2Sel.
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
                    if (frm.chkMultiChk.Checked == false)
                        btnKey2.Text = frm.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                    else
                        btnKey2.Text = "تحديد جماعي";
                    Tab2Sel = frm.chkMultiChk.Checked;
                }
            }
            catch { }
        }

        /// <summary>
        /// Same steps as btnKey1_Click for key 3, using key name column 2 and Tab3Sel.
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
                    if (frm.chkMultiChk.Checked == false)
                        btnKey3.Text = frm.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                    else
                        btnKey3.Text = "تحديد جماعي";
                    Tab3Sel = frm.chkMultiChk.Checked;
                }
            }
            catch { }
        }
        /// <summary>
        /// Same steps as btnKey1_Click for key 4, using key name column 3 and Tab4Sel.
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
                    if (frm.chkMultiChk.Checked == false)
                        btnKey4.Text = frm.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                    else
                        btnKey4.Text = "تحديد جماعي";
                    Tab4Sel = frm.chkMultiChk.Checked;
                }
            }
            catch { }
        }
        /// <summary>
        /// Same steps as btnKey1_Click for key 5, using key name column 4 and Tab5Sel.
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
                    if (frm.chkMultiChk.Checked == false)
                        btnKey5.Text = frm.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                    else
                        btnKey5.Text = "تحديد جماعي";
                    Tab5Sel = frm.chkMultiChk.Checked;
                }
            }
            catch { }
        }

        /// <summary>
        /// Allowed only when column 96 of the user's first permission row parses as true; otherwise
        /// a message is shown. With a non-empty grid it opens frmPrdAcion as an MDI child for the
        /// current row, with cells 0 and 1 as PrdID and PrdName and every search filter copied
        /// across.
        /// </summary>
        private void btnAccStatment_Click(object sender, EventArgs e)
        {
            Gen gen = new Gen();
            System.Data.DataTable dt = new System.Data.DataTable();
            dt = gen.get_menu_permmesions(Properties.Settings.Default.User);
            if (!Convert.ToBoolean(dt.Rows[0][96].ToString()))
            {
                frmOK.get_Ok.lblText.Text = "ليس لديكم الأذن لتنفيذ هذا الإجراء\n" +
                      "You do not Have Permission to Perform this Action";
                frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Red;
                frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                return;
            }
            if (dataGridView1.Rows.Count == 0) return;
            dataGridView1.Focus();
            if (frmMain.get_main.prdActoin == null)
            {
                frmMain.get_main.prdActoin = new frmPrdAcion();
                // The static frmSearchOption.frm is cleared before the new form's search fields
                // are filled.
                frmSearchOption.frm = null;
                frmMain.get_main.prdActoin.stat = 0;
                frmMain.get_main.prdActoin.PrdID = this.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString();
                frmMain.get_main.prdActoin.PrdName = this.dataGridView1.CurrentRow.Cells[1].FormattedValue.ToString();
                frmMain.get_main.prdActoin.MdiParent = frmMain.get_main;

                frmMain.get_main.prdActoin.search.txtAccName.Text = this.search.txtAccName.Text;
                frmMain.get_main.prdActoin.search.txtAccID.Text = this.search.txtAccID.Text;
                frmMain.get_main.prdActoin.search.txtOpMin.Text = this.search.txtOpMin.Text;
                frmMain.get_main.prdActoin.search.txtOpMax.Text = this.search.txtOpMax.Text;
                frmMain.get_main.prdActoin.search.chkSp.Checked = this.search.chkSp.Checked;
                frmMain.get_main.prdActoin.search.DtpSpFrom.Value = this.search.DtpSpFrom.Value;
                frmMain.get_main.prdActoin.search.DtpSpTo.Value = this.search.DtpSpTo.Value;
                frmMain.get_main.prdActoin.search.chkDate.Checked = this.search.chkDate.Checked;
                frmMain.get_main.prdActoin.search.dtpDate.Value = this.search.dtpDate.Value;
                frmMain.get_main.prdActoin.search.txtMonth.Text = this.search.txtMonth.Text;
                frmMain.get_main.prdActoin.search.txtDoc.Text = this.search.txtDoc.Text;
                frmMain.get_main.prdActoin.search.txtDeteles.Text = this.search.txtDeteles.Text;
                frmMain.get_main.prdActoin.search.txtAccBook.Text = this.search.txtAccBook.Text;
                frmMain.get_main.prdActoin.search.txtStockBook.Text = this.search.txtStockBook.Text;
                frmMain.get_main.prdActoin.search.txtTel.Text = this.search.txtTel.Text;
                frmMain.get_main.prdActoin.search.txtDebit.Text = this.search.txtDebit.Text;
                frmMain.get_main.prdActoin.search.txtCredit.Text = this.search.txtCredit.Text;
                frmMain.get_main.prdActoin.search.txtPrdID.Text = this.search.txtPrdID.Text;
                frmMain.get_main.prdActoin.search.txtPrdName.Text = this.search.txtPrdName.Text;
                frmMain.get_main.prdActoin.search.txtStor.Text = this.search.txtStor.Text;
                frmMain.get_main.prdActoin.search.txtRak.Text = this.search.txtRak.Text;
                frmMain.get_main.prdActoin.search.txtPrj.Text = this.search.txtPrj.Text;
                frmMain.get_main.prdActoin.search.txtAccID1.Text = this.search.txtAccID1.Text;
                frmMain.get_main.prdActoin.search.txtAccName1.Text = this.search.txtAccName1.Text;
                frmMain.get_main.prdActoin.search.txtPrdID1.Text = this.search.txtPrdID1.Text;
                frmMain.get_main.prdActoin.search.txtPrdName1.Text = this.search.txtPrdName1.Text;
                frmMain.get_main.prdActoin.search.txtDeteles1.Text = this.search.txtDeteles1.Text;

                frmMain.get_main.prdActoin.Show();
            }
            else
            {
                // An existing frmPrdAcion is closed and replaced, so only one is open at a time;
                // the setup below repeats the first branch.
                frmMain.get_main.prdActoin.Close();
                frmMain.get_main.prdActoin = new frmPrdAcion();
                frmSearchOption.frm = null;
                frmMain.get_main.prdActoin.stat = 0;
                frmMain.get_main.prdActoin.PrdID = this.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString();
                frmMain.get_main.prdActoin.PrdName = this.dataGridView1.CurrentRow.Cells[1].FormattedValue.ToString();
                frmMain.get_main.prdActoin.MdiParent = frmMain.get_main;
                frmMain.get_main.prdActoin.search.txtAccName.Text = this.search.txtAccName.Text;
                frmMain.get_main.prdActoin.search.txtAccID.Text = this.search.txtAccID.Text;
                frmMain.get_main.prdActoin.search.txtOpMin.Text = this.search.txtOpMin.Text;
                frmMain.get_main.prdActoin.search.txtOpMax.Text = this.search.txtOpMax.Text;
                frmMain.get_main.prdActoin.search.chkSp.Checked = this.search.chkSp.Checked;
                frmMain.get_main.prdActoin.search.DtpSpFrom.Value = this.search.DtpSpFrom.Value;
                frmMain.get_main.prdActoin.search.DtpSpTo.Value = this.search.DtpSpTo.Value;
                frmMain.get_main.prdActoin.search.chkDate.Checked = this.search.chkDate.Checked;
                frmMain.get_main.prdActoin.search.dtpDate.Value = this.search.dtpDate.Value;
                frmMain.get_main.prdActoin.search.txtMonth.Text = this.search.txtMonth.Text;
                frmMain.get_main.prdActoin.search.txtDoc.Text = this.search.txtDoc.Text;
                frmMain.get_main.prdActoin.search.txtDeteles.Text = this.search.txtDeteles.Text;
                frmMain.get_main.prdActoin.search.txtAccBook.Text = this.search.txtAccBook.Text;
                frmMain.get_main.prdActoin.search.txtStockBook.Text = this.search.txtStockBook.Text;
                frmMain.get_main.prdActoin.search.txtTel.Text = this.search.txtTel.Text;
                frmMain.get_main.prdActoin.search.txtDebit.Text = this.search.txtDebit.Text;
                frmMain.get_main.prdActoin.search.txtCredit.Text = this.search.txtCredit.Text;
                frmMain.get_main.prdActoin.search.txtPrdID.Text = this.search.txtPrdID.Text;
                frmMain.get_main.prdActoin.search.txtPrdName.Text = this.search.txtPrdName.Text;
                frmMain.get_main.prdActoin.search.txtStor.Text = this.search.txtStor.Text;
                frmMain.get_main.prdActoin.search.txtRak.Text = this.search.txtRak.Text;
                frmMain.get_main.prdActoin.search.txtPrj.Text = this.search.txtPrj.Text;
                frmMain.get_main.prdActoin.search.txtAccID1.Text = this.search.txtAccID1.Text;
                frmMain.get_main.prdActoin.search.txtAccName1.Text = this.search.txtAccName1.Text;
                frmMain.get_main.prdActoin.search.txtPrdID1.Text = this.search.txtPrdID1.Text;
                frmMain.get_main.prdActoin.search.txtPrdName1.Text = this.search.txtPrdName1.Text;
                frmMain.get_main.prdActoin.search.txtDeteles1.Text = this.search.txtDeteles1.Text;

                frmMain.get_main.prdActoin.Show();
            }
        }

        /// <summary>
        /// Has str rebuild the customer list through getCastListOnlyHaveAct, then rebinds
        /// dataGridView2 from the saved list.
        /// </summary>
        private void btnAddActCast_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            str.getCastListOnlyHaveAct();
            dataGridView2.DataSource = str.getCastoumerListInSalesReport();
        }
    }
}
