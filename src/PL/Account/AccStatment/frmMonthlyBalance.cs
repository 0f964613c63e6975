/*
 * Shows monthly account movements as a grid, filtered by an embedded search form and closed off by
 * a custom-drawn totals row. When the form is shown, load() docks the search form in the left
 * panel and hands it button4 as its reload button. A button4 click updates the operation-range
 * warning, may collapse the search panel, and starts a BackgroundWorker. On the worker thread, the
 * cost selections go to acc, then acc.MonthlyBalance runs with every filter. Back on the UI
 * thread, the result is bound, total() fills the last row and the amt fields, and the columns are
 * sized. The static frm field serves as the single-instance handle that get_statment returns.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ALTENIX.BL;
using ALTENIX.Properties;

namespace ALTENIX.PL.Account.AccStatment
{
    public partial class frmMonthlyBalance : Form
    {
        /// <summary>
        /// Used only by total(), which reads the owner row to build the number format for the
        /// totals.
        /// </summary>
        Gen gen = new Gen();
        /// <summary>
        /// One message dialog shared by the worker error handler and the permission check; its
        /// label is restyled red before each ShowDialog.
        /// </summary>
        frmOK ok = new frmOK();
        /// <summary>
        /// True while the search panel (splitContainer1.Panel1) is expanded, matching the
        /// designer's starting layout; btnSwtch_Click flips it.
        /// </summary>
        bool IsShow = true;
        /// <summary>
        /// amt1 to amt13 hold the formatted totals of grid columns 2 to 14, so amt1 belongs to
        /// column 2 and amt13 to column 14. total() writes them and CellPainting draws them in the
        /// last row.
        /// </summary>
        string amt1;
        string amt2;
        string amt3;
        string amt4;
        string amt5;
        string amt6;
        string amt7;
        string amt8;
        string amt9;
        string amt10;
        string amt11;
        string amt12;
        string amt13;
        /// <summary>
        /// The shared instance returned by get_statment; it is cleared in FormClosing and, for
        /// instances built by get_statment, also in FormClosed.
        /// </summary>
        public static frmMonthlyBalance frm = null;
        /// <summary>
        /// Attached only to instances that get_statment creates.
        /// </summary>
        private static void frm_closed(object sender, FormClosedEventArgs e)
        {
            frm = null;
        }
        /// <summary>
        /// Creates the form on first access and returns that same instance until it closes.
        /// </summary>
        public static frmMonthlyBalance get_statment
        {
            get
            {
                if (frm == null)
                {
                    frm = new frmMonthlyBalance();
                    // Clearing frm on close means the next access builds a fresh form instead of
                    // returning a disposed one.
                    frm.FormClosed += new FormClosedEventHandler(frm_closed);
                }
                return frm;
            }
        }

        /// <summary>
        /// Holds the last MonthlyBalance result plus one appended blank row that serves as the
        /// totals row; it is replaced on every load.
        /// </summary>
        DataTable dt = new DataTable();
        ALTENIX.BL.AccStatment acc = new ALTENIX.BL.AccStatment();


        /// <summary>
        /// Every filter passed to MonthlyBalance is read from this form's text boxes, date pickers
        /// and its dataGridView3.
        /// </summary>
        public frmSearchOption search = new frmSearchOption();

        public frmMonthlyBalance()
        {
            InitializeComponent();
            // A form created directly with new also registers itself as frm when no instance is
            // held, so get_statment returns it afterwards.
            if (frm == null)
                frm = this;
            ToolTripText t = new ToolTripText();
            t.frm = this;
            t.tip = toolTip1;
            t.Apply_toolTip();
            // DoubleBuffered is a protected property of Control, so it is set through reflection
            // with NonPublic and Instance flags; buffering cuts flicker from the custom
            // CellPainting.
            PropertyInfo aProp = typeof(Control).GetProperty(
                  "DoubleBuffered",
                  BindingFlags.NonPublic | BindingFlags.Instance);

            aProp.SetValue(dataGridView1, true, null);
            
        }
        /// <summary>
        /// Fixes each column at its current width, then shares the leftover horizontal space
        /// equally among visible columns. Example: width 900, visible columns 600, row headers 41
        /// and scrollbar 17 leave 242; four visible columns gain 60 each, and integer division
        /// drops 2 px.
        /// </summary>
        private void auto_col(DataGridView dgv)
        {
            if (dgv.ColumnCount == 0) return;

            int widthSum = 0;
            int vsbWidth = 0;
            int count = 0;
            for (int i = 0; i < dgv.Columns.Count; i++)
            {
                
                // Lowering MinimumWidth to 2 undoes the floor set at the end of an earlier pass.
                // Reading Width before switching AutoSizeMode to None keeps the auto-sized width
                // as a fixed value.
                dgv.Columns[i].MinimumWidth = 2;
                var w = dgv.Columns[i].Width;
                dgv.Columns[i].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                dgv.Columns[i].Width = w;
            }
            for (int i = 0; i < dgv.Columns.Count; i++)
            {
                if (dgv.Columns[i].Visible)
                {
                    widthSum += dgv.Columns[i].Width;
                    count++;
                }
            }

            if (dgv.Height < dgv.Rows.GetRowsHeight(DataGridViewElementStates.Visible))
            {
                vsbWidth = 0;
            }
            else
            {
                vsbWidth = SystemInformation.VerticalScrollBarWidth;
            }

            // -- find the remaining space
            int remainingWidth = dgv.Width - widthSum - dgv.RowHeadersWidth - vsbWidth;

            // If the columns already need more room than the grid has, they keep their frozen
            // widths and nothing is added.
            if (remainingWidth < 0) return;

            // -- add space to each visible column
            for (int i = 0; i < dgv.Columns.Count; i++)
            {
                if (dgv.Columns[i].Visible)
                {
                    // The grown width also becomes the column's MinimumWidth, so the user cannot
                    // drag it narrower than its share.
                    dgv.Columns[i].Width += remainingWidth / count;
                    dgv.Columns[i].MinimumWidth = dgv.Columns[i].Width;
                }
            }
        }
        /// <summary>
        /// Turns off sorting on every column before spreading the widths. A sort would move the
        /// appended totals row away from the last position, and total() and CellPainting both
        /// depend on that position.
        /// </summary>
        private void resize_dgv(DataGridView dgv)
        {
            foreach (DataGridViewColumn c in dgv.Columns)
            {
                c.SortMode = DataGridViewColumnSortMode.NotSortable;          
            }
            auto_col(dgv);
        }

        /// <summary>
        /// Reload handler, also triggered from the search form through search.btn. It refreshes the
        /// operation range and the warning, may hide the search panel, shows the grid tab and
        /// starts the background load.
        /// </summary>
        private void button4_Click(object sender, EventArgs e)
        {            
            Gen l = new Gen();
            
            // When the boolean in column 26 of the owner row is true, the operation range boxes
            // are reset to the full minimum and maximum before each load.
            if (Convert.ToBoolean(l.get_owner().Rows[0][26].ToString()))
            {
                search.txtOpMin.Text = l.get_max_min_op().Rows[0][0].ToString();
                search.txtOpMax.Text = l.get_max_min_op().Rows[0][1].ToString();
            }
            // The warning button appears only when the chosen operation range differs from the
            // full minimum and maximum returned by get_max_min_op.
            if (search.txtOpMin.Text == l.get_max_min_op().Rows[0][0].ToString()
                && search.txtOpMax.Text == l.get_max_min_op().Rows[0][1].ToString())
                btnFalg.Visible = false;
            else
                btnFalg.Visible = true;

            // When column 11 of the owner row is "True" and the search panel is visible, a
            // simulated btnSwtch click collapses the panel before loading.
            if (l.get_owner().Rows[0][11].ToString() == "True" && tabControl2.Visible)
                btnSwtch.PerformClick();
            tabControl1.SelectedIndex = 0;
            call_laod_acc_statment();
        }
        /// <summary>
        /// Runs the query on a BackgroundWorker while the modal loading dialog blocks user input.
        /// </summary>
        private void call_laod_acc_statment()
        {
            System.ComponentModel.BackgroundWorker oBgW = null;
            oBgW = new BackgroundWorker();
            oBgW.DoWork += new DoWorkEventHandler(worker_DoWork);
            oBgW.RunWorkerCompleted += (s, ev) =>
            {
                // On success nothing happens here, because load_acc_statment closes the loading
                // dialog itself. On an error, the dialog is closed first so that the message box
                // can be shown.
                if (ev.Error == null) return;
                frmLoading.get_frmLoading.Close();
                ok.lblText.Text = ev.Error.Message;
                ok.lblText.ForeColor = Color.Red;
                ok.lblText.BackColor = Color.FromKnownColor(KnownColor.GradientInactiveCaption);
                ok.ShowDialog();
            };
            // The worker starts before the modal loading dialog opens, because ShowDialog blocks
            // here until the worker's Invoke block, or the completed handler on an error, closes it.
            oBgW.RunWorkerAsync();
            frmLoading.get_frmLoading.ShowDialog();
        }
        /// <summary>
        /// Runs on the worker thread. The cost selections are sent through acc before the query
        /// runs on that same acc object.
        /// </summary>
        public void worker_DoWork(object sender, DoWorkEventArgs e)
        {
            updat_selected_cost();
            load_acc_statment();   
        }
        /// <summary>
        /// Sends cells 0 and 1 of each row in the search form's dataGridView3 as strings, with no
        /// calls when it has no rows. A null cell value throws here, and the exception reaches the
        /// completed handler as ev.Error.
        /// </summary>
        private void updat_selected_cost()
        {
            for (int r = 0; r < search.dataGridView3.RowCount; r++)
            {
                acc.update_selected_cost_list(search.dataGridView3.Rows[r].Cells[0].Value.ToString(),
                    search.dataGridView3.Rows[r].Cells[1].Value.ToString());
            }
        }
        private void load_acc_statment()
        {


            // The arguments are positional, so their order must match the parameter list of
            // MonthlyBalance. The last argument picks debit movements when rdbDebit is checked and
            // credit movements otherwise.
            dt = acc.MonthlyBalance(search.txtAccID.Text, search.DtpSpFrom.Value, search.DtpSpTo.Value, 
                search.txtDoc.Text, search.txtDeteles.Text, search.txtAccID1.Text, search.txtMonth.Text, 
                search.txtPrdID.Text, search.txtAccBook.Text, search.txtPrj.Text,search.dtpDate.Value,
                search.txtDebit.Text,search.txtCredit.Text,search.txtPrdID1.Text,search.txtDeteles1.Text,
                search.txtTel.Text, search.txtOpMin.Text, search.txtOpMax.Text, search.txtStor.Text, 
                search.txtRak.Text, search.txtStockBook.Text, rdbDebit.Checked);



            // The blank row added at the end becomes the totals row. The grid disallows user-added
            // rows, so this row stays last, where total() and CellPainting look for it.
            DataRow r = dt.NewRow();
            dt.Rows.Add(r);
            // The binding and sizing must run on the UI thread. Invoke blocks the worker until
            // this block finishes, so the worker completes after the grid is filled.
            this.Invoke(new MethodInvoker(() =>                
            { 
                dataGridView1.DataSource = dt;
                total();
                // Finds, for each column, the longest value text over all rows; Aggregate keeps
                // the first longest string. Example: "12", "1,250" and "" give "1,250".
                var maxColumnValueLength = Enumerable.Range(0, dt.Columns.Count)
                   .Select(col => dt.AsEnumerable().Select(row =>
                   row[col].ToString())
                   .OfType<string>()
                   .Aggregate("", (output, next) => next.Length > output.Length
                   ? next : output))
                   .ToList();
                for (int i = 0; i < dataGridView1.Columns.Count; i++)
                {
                    // Raising MinimumWidth above the current width also widens the column, so
                    // auto_col later fixes this measured width as its starting point. Columns
                    // whose values are all empty are left alone.
                    if (maxColumnValueLength[i].Length != 0)
                        dataGridView1.Columns[i].MinimumWidth =
                            TextRenderer.MeasureText(maxColumnValueLength[i].ToString(), dataGridView1.Font).Width;
                }
                resize_dgv(dataGridView1);
                // Closing the loading dialog returns control from ShowDialog in
                // call_laod_acc_statment.
                frmLoading.get_frmLoading.Close();
            }));
        }
        /// <summary>
        /// Sums columns 2 to 14 over every row except the last, formats the sums with the owner's
        /// decimal pattern, then writes them into the last row and the amt fields.
        /// </summary>
        private void total()
        {
            double amt_1 = 0;
            double amt_2 = 0;
            double amt_3 = 0;
            double amt_4 = 0;
            double amt_5 = 0;
            double amt_6 = 0;
            double amt_7 = 0;
            double amt_8 = 0;
            double amt_9 = 0;
            double amt_10 = 0;
            double amt_11 = 0;
            double amt_12 = 0;
            double amt_13 = 0;
            try
            {
                for (int i = 0; i < dataGridView1.Rows.Count - 1; i++)
                {
                    if (dataGridView1.Rows[i].Cells[2].FormattedValue.ToString() != string.Empty)
                        amt_1 = amt_1 + Convert.ToDouble(dataGridView1.Rows[i].Cells[2].FormattedValue.ToString());
                    if (dataGridView1.Rows[i].Cells[3].FormattedValue.ToString() != string.Empty)
                        amt_2 = amt_2 + Convert.ToDouble(dataGridView1.Rows[i].Cells[3].FormattedValue.ToString());
                    if (dataGridView1.Rows[i].Cells[4].FormattedValue.ToString() != string.Empty)
                        amt_3 = amt_3 + Convert.ToDouble(dataGridView1.Rows[i].Cells[4].FormattedValue.ToString());
                    if (dataGridView1.Rows[i].Cells[5].FormattedValue.ToString() != string.Empty)
                        amt_4 = amt_4 + Convert.ToDouble(dataGridView1.Rows[i].Cells[5].FormattedValue.ToString());
                    if (dataGridView1.Rows[i].Cells[6].FormattedValue.ToString() != string.Empty)
                        amt_5 = amt_5 + Convert.ToDouble(dataGridView1.Rows[i].Cells[6].FormattedValue.ToString());
                    if (dataGridView1.Rows[i].Cells[7].FormattedValue.ToString() != string.Empty)
                        amt_6 = amt_6 + Convert.ToDouble(dataGridView1.Rows[i].Cells[7].FormattedValue.ToString());
                    if (dataGridView1.Rows[i].Cells[8].FormattedValue.ToString() != string.Empty)
                        amt_7 = amt_7 + Convert.ToDouble(dataGridView1.Rows[i].Cells[8].FormattedValue.ToString());
                    if (dataGridView1.Rows[i].Cells[9].FormattedValue.ToString() != string.Empty)
                        amt_8 = amt_8 + Convert.ToDouble(dataGridView1.Rows[i].Cells[9].FormattedValue.ToString());
                    if (dataGridView1.Rows[i].Cells[10].FormattedValue.ToString() != string.Empty)
                        amt_9 = amt_9 + Convert.ToDouble(dataGridView1.Rows[i].Cells[10].FormattedValue.ToString());
                    if (dataGridView1.Rows[i].Cells[11].FormattedValue.ToString() != string.Empty)
                        amt_10 = amt_10 + Convert.ToDouble(dataGridView1.Rows[i].Cells[11].FormattedValue.ToString());
                    if (dataGridView1.Rows[i].Cells[12].FormattedValue.ToString() != string.Empty)
                        amt_11 = amt_11 + Convert.ToDouble(dataGridView1.Rows[i].Cells[12].FormattedValue.ToString());
                    if (dataGridView1.Rows[i].Cells[13].FormattedValue.ToString() != string.Empty)
                        amt_12 = amt_12 + Convert.ToDouble(dataGridView1.Rows[i].Cells[13].FormattedValue.ToString());
                    if (dataGridView1.Rows[i].Cells[14].FormattedValue.ToString() != string.Empty)
                        amt_13 = amt_13 + Convert.ToDouble(dataGridView1.Rows[i].Cells[14].FormattedValue.ToString());
                }
                // The format is "#,0." followed by column 18 of the owner row, while amt13 uses
                // column 19. Example: if the appended text were "00", 1234.5 would become
                // "1,234.50".
                amt1 = Convert.ToString(string.Format("{0:#,0." + gen.get_owner().Rows[0][18].ToString() + "}", Convert.ToDouble(amt_1)));
                amt2 = Convert.ToString(string.Format("{0:#,0." + gen.get_owner().Rows[0][18].ToString() + "}", Convert.ToDouble(amt_2)));
                amt3 = Convert.ToString(string.Format("{0:#,0." + gen.get_owner().Rows[0][18].ToString() + "}", Convert.ToDouble(amt_3)));
                amt4 = Convert.ToString(string.Format("{0:#,0." + gen.get_owner().Rows[0][18].ToString() + "}", Convert.ToDouble(amt_4)));
                amt5 = Convert.ToString(string.Format("{0:#,0." + gen.get_owner().Rows[0][18].ToString() + "}", Convert.ToDouble(amt_5)));
                amt6 = Convert.ToString(string.Format("{0:#,0." + gen.get_owner().Rows[0][18].ToString() + "}", Convert.ToDouble(amt_6)));
                amt7 = Convert.ToString(string.Format("{0:#,0." + gen.get_owner().Rows[0][18].ToString() + "}", Convert.ToDouble(amt_7)));
                amt8 = Convert.ToString(string.Format("{0:#,0." + gen.get_owner().Rows[0][18].ToString() + "}", Convert.ToDouble(amt_8)));
                amt9 = Convert.ToString(string.Format("{0:#,0." + gen.get_owner().Rows[0][18].ToString() + "}", Convert.ToDouble(amt_9)));
                amt10 = Convert.ToString(string.Format("{0:#,0." + gen.get_owner().Rows[0][18].ToString() + "}", Convert.ToDouble(amt_10)));
                amt11 = Convert.ToString(string.Format("{0:#,0." + gen.get_owner().Rows[0][18].ToString() + "}", Convert.ToDouble(amt_11)));
                amt12 = Convert.ToString(string.Format("{0:#,0." + gen.get_owner().Rows[0][18].ToString() + "}", Convert.ToDouble(amt_12)));
                amt13 = Convert.ToString(string.Format("{0:#,0." + gen.get_owner().Rows[0][19].ToString() + "}", Convert.ToDouble(amt_13)));

                // The last grid row is the blank row appended in load_acc_statment.
                int r = 0;
                r = dataGridView1.Rows.Count - 1;

                dataGridView1.Rows[r].Cells[2].Value = amt1;
                dataGridView1.Rows[r].Cells[3].Value = amt2;
                dataGridView1.Rows[r].Cells[4].Value = amt3;
                dataGridView1.Rows[r].Cells[5].Value = amt4;
                dataGridView1.Rows[r].Cells[6].Value = amt5;
                dataGridView1.Rows[r].Cells[7].Value = amt6;
                dataGridView1.Rows[r].Cells[8].Value = amt7;
                dataGridView1.Rows[r].Cells[9].Value = amt8;
                dataGridView1.Rows[r].Cells[10].Value = amt9;
                dataGridView1.Rows[r].Cells[11].Value = amt10;
                dataGridView1.Rows[r].Cells[12].Value = amt11;
                dataGridView1.Rows[r].Cells[13].Value = amt12;
                dataGridView1.Rows[r].Cells[14].Value = amt13;
                // More than one row means at least one data row besides the totals row. The title
                // then depends on which radio button is checked; otherwise it shows the no-records
                // message.
                if (dataGridView1.Rows.Count > 1)
                {
                    txtTitle.ForeColor = Color.Black;
                    if(rdbDebit.Checked)
                        txtTitle.Text = "حركات الحسابات الشهرية المدينة";
                    if (rdbCredit.Checked)
                        txtTitle.Text = "حركات الحسابات الشهرية الدائنة";
                }
                else
                {
                    txtTitle.ForeColor = Color.Black;
                    txtTitle.Text = "لا يوجد سجلات للبحث المحدد";
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Embeds the search form in the left panel. It also gives the search form button4 so that
        /// a search can start a reload, and turns on KeyPreview so that Escape reaches
        /// frmMonthlyBalance_KeyDown.
        /// </summary>
        private void load()
        {
            Cursor.Current = Cursors.WaitCursor;
            this.BringToFront();
            this.Focus();
            KeyPreview = true;
            this.WindowState = FormWindowState.Maximized;
            // A Form must have TopLevel set to false before it can be added to another control's
            // Controls collection.
            search.TopLevel = false;
            search.Size = new Size(tabControl2.Size.Width, tabControl2.Size.Height);
            search.Dock = DockStyle.Fill;
            search.btn = button4;
            tabControl2.Controls.Add(search);
            search.Show();
            this.BringToFront();
            this.Focus();
            KeyPreview = true;
        }

        private void dataGridView1_CellFormatting(object sender,
            DataGridViewCellFormattingEventArgs e)
        {
            // Copies each cell's value into its own tooltip.
            DataGridViewCell cell = dataGridView1.Rows[e.RowIndex].Cells[e.ColumnIndex];
            cell.ToolTipText = e.Value.ToString();
        }
        /// <summary>
        /// Draws three kinds of cells by hand: column headers, row headers numbered from 1, and
        /// every cell of the last row with the amt totals. Setting e.Handled stops the grid's
        /// default painting for these cells.
        /// </summary>
        private void dataGridView1_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            StringFormat sf = new StringFormat();
            sf.Trimming = StringTrimming.Word;
            sf.FormatFlags = StringFormatFlags.NoWrap | StringFormatFlags.LineLimit | StringFormatFlags.NoClip;
            sf.Alignment = StringAlignment.Center;
            //--الأعمدة
            int y;
            // The names are swapped: x holds the top edge and y the left edge. newRect places the
            // text 5 px below the top of the cell.
            int x = e.CellBounds.Y;
            y = e.CellBounds.X;
            int width = e.CellBounds.Width;
            int Height = e.CellBounds.Height;
            RectangleF newRect = new RectangleF(y,x+5, width, Height);
            Font font;
            SolidBrush textBrush = new SolidBrush(Color.Black);
            Pen p = new Pen(dataGridView1.GridColor, 1);

            // Starting at -1 includes the top-left corner cell, which gets the background and
            // border but no header text.
            for (int i = -1; i < dataGridView1.ColumnCount; i++)
            {
                if (e.RowIndex < 0 && e.ColumnIndex == i)
                {
                    font = new Font("Times New Roman", 11, FontStyle.Bold, GraphicsUnit.Point);
                    e.Graphics.DrawImage(Resources.ColuomBackGround, e.CellBounds);
                    if (i != -1)
                        e.Graphics.DrawString(dataGridView1.Columns[i].HeaderText, font, textBrush, newRect, sf);
                    e.Graphics.DrawRectangle(p, y, x, width, Height);
                    e.Handled = true;
                    textBrush.Dispose();
                }
            }
            // The row header shows the row index plus 1, so the first data row is labelled 1.
            for (int r = 0; r < dataGridView1.RowCount; r++)
            {
                if (e.RowIndex == r && e.ColumnIndex == -1)
                {
                    font = new Font("Times New Roman", 11, FontStyle.Bold, GraphicsUnit.Point);
                    SolidBrush tB = new SolidBrush(Color.Black);
                    e.Graphics.DrawImage(Resources.ColuomBackGround, e.CellBounds);
                    e.Graphics.DrawString((r + 1).ToString(), font, tB, e.CellBounds,sf);
                    e.Handled = true;
                    tB.Dispose();
                }
            }
            // Every cell of the last row gets the background image. Only columns 2 to 14 get text,
            // drawn from the amt fields rather than from the cell values.
            if (e.RowIndex == dataGridView1.Rows.Count-1)
            {
                font = new Font("Times New Roman", 11, FontStyle.Bold, GraphicsUnit.Point);
                SolidBrush tB = new SolidBrush(Color.Black);
                e.Graphics.DrawImage(Resources.ColuomBackGround, e.CellBounds);
                if (e.ColumnIndex == 2)
                    e.Graphics.DrawString(amt1, font, tB, newRect, sf);
                if (e.ColumnIndex == 3)
                    e.Graphics.DrawString(amt2, font, tB, newRect, sf);
                if (e.ColumnIndex == 4)
                    e.Graphics.DrawString(amt3, font, tB, newRect, sf);
                if (e.ColumnIndex == 5)
                    e.Graphics.DrawString(amt4, font, tB, newRect, sf);
                if (e.ColumnIndex == 6)
                    e.Graphics.DrawString(amt5, font, tB, newRect, sf);
                if (e.ColumnIndex == 7)
                    e.Graphics.DrawString(amt6, font, tB, newRect, sf);
                if (e.ColumnIndex == 8)
                    e.Graphics.DrawString(amt7, font, tB, newRect, sf);
                if (e.ColumnIndex == 9)
                    e.Graphics.DrawString(amt8, font, tB, newRect, sf);
                if (e.ColumnIndex == 10)
                    e.Graphics.DrawString(amt9, font, tB, newRect, sf);
                if (e.ColumnIndex == 11)
                    e.Graphics.DrawString(amt10, font, tB, newRect, sf);
                if (e.ColumnIndex == 12)
                    e.Graphics.DrawString(amt11, font, tB, newRect, sf);
                if (e.ColumnIndex == 13)
                    e.Graphics.DrawString(amt12, font, tB, newRect, sf);
                if (e.ColumnIndex == 14)
                    e.Graphics.DrawString(amt13, font, tB, newRect, sf);

                // The border is drawn after the text because default painting, grid lines
                // included, is suppressed for handled cells.
                e.Graphics.DrawRectangle(p, y, x, width, Height);
                e.Handled = true;
                tB.Dispose();
            }
        }

        /// <summary>
        /// Toggles the search panel and then spreads the columns again over the width the grid
        /// gains or loses.
        /// </summary>
        private void btnSwtch_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            if (IsShow)
            {
                splitContainer1.Panel1Collapsed = true;
                btnSwtch.ToolTipText = "اظهار خيارات البحث";
                btnSwtch.Image = Resources.Show;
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
                btnSwtch.Image = Resources.Hide;
                tabControl2.Visible = true;
            }
        }

        /// <summary>
        /// Passes the expand request on to the embedded search form.
        /// </summary>
        private void btnExpandAll_Click(object sender, EventArgs e)
        {
            search.expand_all();
        }

        /// <summary>
        /// Passes the collapse request on to the embedded search form.
        /// </summary>
        private void btnColleps_Click(object sender, EventArgs e)
        {
            search.eclops_all();
        }
        

        private void frmMonthlyBalance_Enter(object sender, EventArgs e)
        {
            // Spreads the columns again whenever the form becomes active.
            auto_col(dataGridView1);
        }

        private void frmMonthlyBalance_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Clears frm on every close, including forms not created through get_statment, so the
            // next get_statment builds a new one.
            frm = null;
        }

        private void frmMonthlyBalance_KeyDown(object sender, KeyEventArgs e)
        {
            // This fires while a child control has focus only because load() turns on KeyPreview.
            if (e.KeyData == (Keys.Escape)) this.Close();
        }

        private void frmMonthlyBalance_Shown(object sender, EventArgs e)
        {
            // Runs after the form is first displayed, so tabControl2 already has its docked size
            // when the search form takes that size.
            load();      
            this.WindowState = FormWindowState.Maximized;
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            // Passes the grid, the title text and the form's Name to the shared print helper; an
            // empty grid prints nothing.
            if (dataGridView1.Rows.Count == 0) return;
            PrintDGV.Print_DataGridView(dataGridView1, txtTitle.Text, this.Name);
        }


        private void btnExportToExel_Click(object sender, EventArgs e)
        {
            // The export dialog receives the grid itself and the form caption as its title.
            if (dataGridView1.Rows.Count == 0) return;
            Cursor.Current = Cursors.WaitCursor;
            frmExportToExel f = new frmExportToExel();
            f.dgv = dataGridView1;
            f.titl = this.Text;
            f.ShowDialog();
        }
        /// <summary>
        /// Needs the boolean in column 24 of the current user's menu-permission row. If it is true,
        /// an account statement form opens for the account ID (column 0) and name (column 1) of the
        /// selected row.
        /// </summary>
        private void btnAccStatment_Click(object sender, EventArgs e)
        {
            Gen l = new Gen();
            DataTable dt = new DataTable();
            dt = l.get_menu_permmesions(Settings.Default.User);
            if (!Convert.ToBoolean(dt.Rows[0][24].ToString()))
            {
                //no has permission
                ok.lblText.Text = "ليس لديكم الأذن لتنفيذ هذا الإجراء" + "\n" + "You do not Have Permission to Perform this Action";
                ok.lblText.ForeColor = Color.Red;
                ok.lblText.BackColor = Color.FromKnownColor(KnownColor.GradientInactiveCaption);
                ok.ShowDialog();
            }
            else
            {
                // After a load the grid always holds at least the totals row, so this return only
                // applies before the first load.
                if (dataGridView1.Rows.Count == 0) return;
                if (frmMain.get_main.Accstatment == null)
                {
                    frmMain.get_main.Accstatment = new frmAccStatmentGen();
                    frmSearchOption.frm = null;
                    frmMain.get_main.Accstatment.stat = 0;
                    frmMain.get_main.Accstatment.AccID = dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString();
                    frmMain.get_main.Accstatment.AccName = dataGridView1.CurrentRow.Cells[1].FormattedValue.ToString();
                    frmMain.get_main.Accstatment.MdiParent = frmMain.get_main;
                    frmMain.get_main.Accstatment.Show();
                }
                else
                {
                    // An open statement form is closed and replaced, so at most one is kept under
                    // the main form; otherwise this branch matches the one above.
                    frmMain.get_main.Accstatment.Close();
                    frmSearchOption.frm = null;
                    frmMain.get_main.Accstatment = new frmAccStatmentGen();
                    frmMain.get_main.Accstatment.stat = 0;
                    frmMain.get_main.Accstatment.AccID = dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString();
                    frmMain.get_main.Accstatment.AccName = dataGridView1.CurrentRow.Cells[1].FormattedValue.ToString();
                    frmMain.get_main.Accstatment.MdiParent = frmMain.get_main;
                    frmMain.get_main.Accstatment.Show();
                }
            }
        }

        /// <summary>
        /// On a header double-click, opens the column search form for that column and closes any
        /// copy already open, so only one exists at a time. enable_replace is set when the column
        /// is read-only, which holds for every column because the grid is read-only.
        /// </summary>
        private void dataGridView1_ColumnHeaderMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex == -1)
            {
                int x = dataGridView1.Columns[e.ColumnIndex].Index;

                PL.frmColumnsSearch f = new PL.frmColumnsSearch();
                if (dataGridView1.Columns[x].ReadOnly) f.enable_replace = 1;

                f.lblColName.Text = dataGridView1.Columns[e.ColumnIndex].Name;
                f.dgv = dataGridView1;
                if (dataGridView1.CurrentCell != null) f.selectedRow = dataGridView1.CurrentCell.RowIndex;
                f.col = dataGridView1.Columns[e.ColumnIndex].Index;

                Form fc = Application.OpenForms["frmColumnsSearch"];
                if (fc != null) fc.Close();

                f.Show(this);
            }
        }
    }
}
