/*
 * A Windows Forms screen that lists subcontractor contracts in two read-only grids: a summary
 * table on the first tab and a detail table on the second, with a third tab holding the sort
 * choice. When first shown it reads the stored sort option, opens the search-options dialog, and,
 * if the user confirms, loads both tables on a BackgroundWorker while a modal loading form blocks
 * input. The worker calls back onto the UI thread to bind the grids, set the caption and size the
 * columns. Both grids share header and row-number painting, cell tooltips, a right-click sum menu,
 * a column search tool and double-click document lookup. The sort choice is written back through
 * the same data object when the form closes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Drawing.Printing;
using System.Drawing.Drawing2D;
using ALTENIX.BL;

namespace ALTENIX.PL.Subcontractor
{
    /// <summary>
    /// Each load appends one blank row to each table, and the painting, caption and sizing code all
    /// rely on it being the last row.
    /// </summary>
    public class frmContList : Form
    {
        ContextMenuStrip contextMenuStrip2;
        private ToolStripMenuItem btnSumCol;
        private TextBox lblAcc;
        private Label lblTitle;
        private TabControl tabControl1;
        private TabPage tabPage1;
        public DataGridView dataGridView1;
        private Button btnShowAttach;
        private ToolTip toolTip1;
        private Button btnExportToExel;
        private Button btnPrint;
        public Button button4;
        private Button btnExit;
        public Button btnCallSearch;
        private TabPage tabPage2;
        private TabPage tabPage3;
        private IContainer components = null;

        private Gen gen = new Gen();
        /// <summary>
        /// One search-dialog instance is kept for the form's lifetime, so earlier criteria stay
        /// filled in on each reopen, and load and total read its controls directly.
        /// </summary>
        frmConExtrarctSerachOptions serach = new frmConExtrarctSerachOptions();
        DocumentBrows doc = new DocumentBrows();
        /// <summary>
        /// Summary table bound to dataGridView1; replaced on every load.
        /// </summary>
        DataTable dt = new DataTable();


        public frmContList()
        {
            InitializeComponent();
            new ALTENIX.BL.ToolTripText() { frm = this, tip = toolTip1 }.Apply_toolTip();
            // DoubleBuffered is protected on Control, so it is set through reflection to cut
            // flicker from the owner-drawn header and row-number cells.
            typeof(Control).GetProperty("DoubleBuffered", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue(dataGridView1, true, null);
            typeof(Control).GetProperty("DoubleBuffered", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue(dataGridView2, true, null);
        }
        /// <summary>
        /// Detail table bound to dataGridView2, the counterpart of dt.
        /// </summary>
        public DataGridView dataGridView2;
        DataTable dt1 = new DataTable();
        /// <summary>
        /// Restores the sort radio button from the first cell of the stored option table; Rows[0]
        /// needs at least one row. Values other than "0", "1" or "2" leave rdbSort1, the designer
        /// default, checked.
        /// </summary>
        void getOption()
        {


            DataTable dtp = new DataTable();
            dtp = doc.getSupContExtractListOption();
            string s = dtp.Rows[0][0].ToString();
            if (s == "0") rdbSort1.Checked = true;
            if (s == "1") rdbSort2.Checked = true;
            if (s == "2") rdbSort3.Checked = true;
        }
        /// <summary>
        /// Runs once the form is visible, so the modal search dialog opens over it. If the dialog
        /// is not confirmed, the whole form closes without loading.
        /// </summary>
        private void frmSalermanRPT_Shown(object sender, EventArgs e)
        {
            this.BringToFront();
            this.Focus();
            KeyPreview = true;
            getOption();
            serach.ShowDialog();
            if (serach.select)
                call_load_table();
            else
                Close();

        }


        /// <summary>
        /// Freezes each column at its current width, then shares the unused grid width equally
        /// among visible columns. Example: grid 1000 px, row headers 40, visible widths summing to
        /// 600, no scrollbar: 1000 - 600 - 40 = 360 spare, and with 4 visible columns each grows by
        /// 90. Integer division drops any remainder, so 362 spare still gives 90 each.
        /// </summary>
        private void auto_col(DataGridView dgv)
        {
            if (dgv.ColumnCount == 0)
                return;
            int TotalWidth = 0;
            int n = 0;
            int x = 0;
            int bieder = 0;
            for (int i = 0; i < dgv.Columns.Count; i++)
            {
                // Lowering the minimum first undoes the minimum raised by an earlier pass (the
                // final loop), otherwise the width could not be read back and reapplied below it.
                dgv.Columns[i].MinimumWidth = 2;
                int w = dgv.Columns[i].Width;
                // Turning auto-size off while reassigning the same width keeps the auto-sized
                // value but lets the code change it afterwards.
                dgv.Columns[i].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                dgv.Columns[i].Width = w;
            }
            for (int i = 0; i < dgv.Columns.Count; i++)
            {
                if (dgv.Columns[i].Visible)
                {
                    x += dgv.Columns[i].Width;
                    n++;
                }

            }
            // Scrollbar width is reserved only when the visible rows are taller than the grid,
            // since only then does a vertical scrollbar take space.
            if (dgv.Height < dgv.Rows.GetRowsHeight(DataGridViewElementStates.Visible))
            {
                bieder = System.Windows.Forms.SystemInformation.VerticalScrollBarWidth;
            }
            else
            {
                bieder = 0;
            }
            TotalWidth = dgv.Width - x - dgv.RowHeadersWidth - bieder;
            // When the columns already overflow the grid, widths stay as they are and a horizontal
            // scrollbar handles the excess.
            if (TotalWidth < 0)
                return;
            for (int i = 0; i < dgv.Columns.Count; i++)
            {
                if (dgv.Columns[i].Visible)
                {
                    dgv.Columns[i].Width += TotalWidth / n;
                    // Raising the minimum to the new width stops the user from dragging a column
                    // narrower than the filled layout.
                    dgv.Columns[i].MinimumWidth = dgv.Columns[i].Width;

                }
            }

        }


        /// <summary>
        /// Sorting is disabled so rows stay in loaded order and the appended blank row stays last,
        /// where the painting handlers expect it.
        /// </summary>
        void resize_dgv(DataGridView dgv)
        {
            if (dgv.ColumnCount == 0)
                return;
            foreach (DataGridViewColumn column in dgv.Columns)
            {
                column.SortMode = DataGridViewColumnSortMode.NotSortable;
            }
            auto_col(dgv);
        }

        private void button4_Click(object sender, EventArgs e)
        {
            call_load_table();
        }
        /// <summary>
        /// Always switches to the first tab, then starts the worker before ShowDialog, because
        /// ShowDialog blocks until the loading form is closed: by load on success or by the
        /// completion handler on error.
        /// </summary>
        void call_load_table()
        {
            tabControl1.SelectedIndex = 0;
            BackgroundWorker worker = null;
            worker = new BackgroundWorker();
            worker.DoWork += new DoWorkEventHandler(worker_DoWork);
            // Only errors are handled here; on success load has already closed the loading form
            // inside its Invoke.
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
            frmLoading.get_frmLoading.ShowDialog();
        }
        public void worker_DoWork(object sender, DoWorkEventArgs e)
        {
            load();
        }
        /// <summary>
        /// Runs on the worker thread. Both queries take the same search values and sort code. All
        /// grid and label work is pushed to the UI thread through Invoke, which is served while the
        /// loading dialog's modal loop runs.
        /// </summary>
        private void load()
        {


            dt = doc.gettSubContractorList(serach.DtpSpFrom.Value, serach.DtpSpTo.Value, serach.dtpDate.Value, serach.txtMonth.Text, serach.txtContNo.Text, serach.txtContractID.Text, serach.txtPrj.Text, getSortby().ToString(), serach.chkPeriod.Checked, serach.chkDate.Checked);
            // The empty row becomes the blank last row that the painting handlers draw with no row
            // number.
            dt.Rows.Add();
            dt1 = doc.gettSubContractorList1(serach.DtpSpFrom.Value, serach.DtpSpTo.Value, serach.dtpDate.Value, serach.txtMonth.Text, serach.txtContNo.Text, serach.txtContractID.Text, serach.txtPrj.Text, getSortby().ToString(), serach.chkPeriod.Checked, serach.chkDate.Checked);
            dt1.Rows.Add();
            this.Invoke(new MethodInvoker(() =>
            {
                dataGridView2.DataSource = dt1;
                dataGridView1.DataSource = dt;
                total();

                // For each column, picks the longest text among its values; the strict ">" keeps
                // the first on ties, so "12", "345", "678" yields "345". Position i1 in the grid
                // is matched to column i1 of the table, which assumes the grid's columns are
                // generated from the table in order.
                var dataColumns = from col in Enumerable.Range(0, dt1.Columns.Count)
                                  select dt1.AsEnumerable().Select(row => row[col].ToString()).OfType<string>().Aggregate("", (output, next) => next.Length > output.Length ? next : output);
                List<string> max_legth_dt_data = dataColumns.ToList();
                for (int i1 = 0; i1 < dataGridView2.Columns.Count; i1++)
                {
                    // Columns whose values are all empty keep their existing minimum; otherwise
                    // the minimum becomes the measured pixel width of the longest text in the grid
                    // font.
                    if (max_legth_dt_data[i1].Length != 0)
                        dataGridView2.Columns[i1].MinimumWidth = TextRenderer.MeasureText(max_legth_dt_data[i1].ToString(), dataGridView2.Font).Width;
                }
                dataColumns = from col in Enumerable.Range(0, dt.Columns.Count)
                              select dt.AsEnumerable().Select(row => row[col].ToString()).OfType<string>().Aggregate("", (output, next) => next.Length > output.Length ? next : output);
                max_legth_dt_data = dataColumns.ToList();
                for (int i1 = 0; i1 < dataGridView1.Columns.Count; i1++)
                {
                    if (max_legth_dt_data[i1].Length != 0)
                        dataGridView1.Columns[i1].MinimumWidth = TextRenderer.MeasureText(max_legth_dt_data[i1].ToString(), dataGridView1.Font).Width;
                }

                // Sizing runs after the minimums are set, so auto_col spreads extra space on top
                // of the content-based widths.
                resize_dgv(dataGridView2);
                resize_dgv(dataGridView1);
                // Closing the loading form ends the ShowDialog call in call_load_table and returns
                // control to the user.
                frmLoading.get_frmLoading.Close();
            }
            ));
        }

        /// <summary>
        /// Builds the yellow caption above the grids. The caption is also used as the print title.
        /// </summary>
        private void total()
        {
            string str = serach.txtContractName.Text;
            if (str != string.Empty)
                str = "جدول العقود الخاصة بالحساب  " + serach.txtContractName.Text;
            else
                str = "جدول العقود ";
            // More than one row is required because the appended blank row is always present; a
            // count of 1 means the query returned nothing.
            if (dataGridView1.Rows.Count > 1)
            {
                lblAcc.ForeColor = Color.Black;
                if (serach.chkPeriod.Checked || serach.chkDate.Checked || serach.txtMonth.Text != string.Empty)
                {
                    // These tests are not exclusive, so when several filters are set the later one
                    // overwrites the text: month beats single date, which beats period.
                    if (serach.chkPeriod.Checked)
                        lblAcc.Text = str + " من تاريخ " + serach.DtpSpFrom.Text + " لغاية " + serach.DtpSpTo.Text;
                    if (serach.chkDate.Checked)
                        lblAcc.Text = str + " بتاريخ " + serach.dtpDate.Text;
                    if (serach.txtMonth.Text != string.Empty)
                        lblAcc.Text = str + " عن شهر " + serach.txtMonth.Text;
                }
                else
                    lblAcc.Text = str;
            }
            else
            {
                lblAcc.ForeColor = Color.Red;
                // For a language setting other than "ar" or "en", the text keeps its previous
                // value and only the colour turns red.
                if (Properties.Settings.Default.language == "ar") lblAcc.Text = "لا يوجد سجلات للبحث المحدد";
                if (Properties.Settings.Default.language == "en") lblAcc.Text = "No Records Found";
            }




        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Exports the grid on the selected tab; on the options tab (index 2) nothing happens.
        /// </summary>
        private void btnExportToExel_Click(object sender, EventArgs e)
        {
            if (tabControl1.SelectedIndex == 0)
            {
                if (dataGridView1.Rows.Count == 0)
                    return;
                System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
                frmExportToExel to_excel = new frmExportToExel();
                to_excel.dgv = dataGridView1;
                to_excel.titl = this.Text;
                to_excel.ShowDialog();
            }

            if (tabControl1.SelectedIndex == 1)
            {
                if (dataGridView2.Rows.Count == 0)
                    return;
                System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
                frmExportToExel to_excel = new frmExportToExel();
                to_excel.dgv = dataGridView2;
                to_excel.titl = this.Text;
                to_excel.ShowDialog();
            }
        }
        /// <summary>
        /// The document key is a fixed prefix plus the first column of the current row, the same
        /// key the double-click lookup builds.
        /// </summary>
        private void btnShowAttach_Click(object sender, EventArgs e)  // show files in the database pretend selected doc
        {
            dataGridView1.Focus();
            if (dataGridView1.Rows.Count == 0) return;
            Gen gen = new Gen();

            int index = dataGridView1.CurrentCell.RowIndex;
            int colIndex = dataGridView1.CurrentCell.ColumnIndex;
            frmDocNovigate frm = new frmDocNovigate();
            frm.ID = "عقد" + dataGridView1.Rows[index].Cells[0].Value.ToString(); ;
            frm.ShowDialog();
        }

        private void frmSalermanRPT_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
                Close();
        }
        /// <summary>
        /// Owner-draws header cells, row headers and the blank last row of dataGridView1; e.Handled
        /// stops default painting for those cells only, so ordinary data cells paint normally.
        /// </summary>
        private void dataGridView1_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {

            if (dataGridView1 == null) return;


            StringFormat sfFormat = new StringFormat();

            sfFormat.Trimming = StringTrimming.Word;
            sfFormat.FormatFlags = StringFormatFlags.NoWrap | StringFormatFlags.LineLimit | StringFormatFlags.NoClip;
            sfFormat.Alignment = StringAlignment.Center;
            SolidBrush newBrush = new SolidBrush(Color.Black);
            int X, Y;
            Y = e.CellBounds.Y;
            X = e.CellBounds.X;
            int CellWidth = e.CellBounds.Width;
            int CellHeight = e.CellBounds.Height;
            RectangleF rectF = new RectangleF(X, Y + 5, CellWidth, CellHeight);
            Pen pen = new Pen(dataGridView1.GridColor, 1);
            // The loop only tests whether the cell is a header cell (row -1) at any column from -1
            // upward; the top-left corner (-1) gets the background and border but no text.
            for (int i = -1; i < dataGridView1.ColumnCount; i++)
            {
                if (e.RowIndex < 0 && e.ColumnIndex == i)
                {
                    Font newFont = new Font("Times New Roman", 11, FontStyle.Bold, GraphicsUnit.Point);
                    e.Graphics.DrawImage(Properties.Resources.ColuomBackGround, e.CellBounds);
                    if (!(i == -1))
                        e.Graphics.DrawString(dataGridView1.Columns[i].HeaderText, newFont, newBrush, rectF, sfFormat);

                    e.Graphics.DrawRectangle(pen, X, Y, CellWidth, CellHeight);
                    e.Handled = true;
                    newBrush.Dispose();
                }
            }

            // Stops one short of RowCount so the blank last row gets no number; the others show
            // 1-based numbers, so row index 0 shows "1".
            for (int i = 0; i < dataGridView1.RowCount - 1; i++)
            {
                if (e.RowIndex == i && e.ColumnIndex == -1)
                {
                    Font newFont = new Font("Times New Roman", 11, FontStyle.Bold, GraphicsUnit.Point);
                    SolidBrush newBrush2 = new SolidBrush(Color.Black);
                    e.Graphics.DrawImage(Properties.Resources.ColuomBackGround, e.CellBounds);
                    e.Graphics.DrawString((i + 1).ToString(), newFont, newBrush2, e.CellBounds, sfFormat);
                    e.Handled = true;
                    newBrush2.Dispose();

                }
            }
            // The blank last row, including its row header, is covered with the background image
            // and a border, so it reads as an empty footer.
            if (e.RowIndex == dataGridView1.Rows.Count - 1)
            {
                Font newFont = new Font("Times New Roman", 11, FontStyle.Bold, GraphicsUnit.Point);
                SolidBrush newBrush2 = new SolidBrush(Color.Black);
                e.Graphics.DrawImage(Properties.Resources.ColuomBackGround, e.CellBounds);
                e.Graphics.DrawRectangle(pen, X, Y, CellWidth, CellHeight);
                e.Handled = true;
                newBrush2.Dispose();

            }
        }
        /// <summary>
        /// Opens the document search for the contract whose key is the prefix plus the first column
        /// of the current row; header double-clicks are ignored.
        /// </summary>
        private void dataGridView1_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex == -1)
                return;
            int index = dataGridView1.CurrentCell.RowIndex;
            int colIndex = dataGridView1.CurrentCell.ColumnIndex;
            searchDoc sr = new searchDoc();
            sr.search_doc("عقد" + dataGridView1.Rows[index].Cells[0].Value.ToString(), this);

        }

        /// <summary>
        /// Unlike the first show, cancelling here keeps the form open with its current data.
        /// </summary>
        private void btnCallSearch_Click(object sender, EventArgs e)
        {
            serach.ShowDialog();
            if (serach.select)
                call_load_table();
        }
        /// <summary>
        /// Every formatted cell gets its own value as tooltip text, so truncated values can be read
        /// by hovering.
        /// </summary>
        private void dataGridView1_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            DataGridViewCell cell = dataGridView1.Rows[e.RowIndex].Cells[e.ColumnIndex];
            cell.ToolTipText = e.Value.ToString();
        }

        /// <summary>
        /// Sums in whichever grid holds focus; if neither is focused, nothing is summed.
        /// </summary>
        private void btnSumCol_Click(object sender, EventArgs e)
        {
            Gen gen = new Gen();
            if (dataGridView2.Focused)
                gen.col_sum(dataGridView2);
            if (dataGridView1.Focused)
                gen.col_sum(dataGridView1);

        }
        /// <summary>
        /// Right-click in any cell shows the shared sum menu at the mouse position.
        /// </summary>
        private void dataGridView1_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (dataGridView1.Rows.Count == 0) return;
            if (e.Button == System.Windows.Forms.MouseButtons.Right)
            {
                contextMenuStrip2.Show(Cursor.Position);
            }

        }

        /// <summary>
        /// Opens the column search tool for the double-clicked header, passing the grid, column
        /// index and current row; it is shown modeless and owned by this form.
        /// </summary>
        private void dataGridView1_ColumnHeaderMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {

            if (e.RowIndex == -1)
            {
                int colInd = dataGridView1.Columns[e.ColumnIndex].Index;
                frmColumnsSearch frm = new frmColumnsSearch();

                if (dataGridView1.Columns[colInd].ReadOnly)
                    frm.enable_replace = 1;
                frm.lblColName.Text = dataGridView1.Columns[e.ColumnIndex].HeaderText;
                frm.dgv = dataGridView1;
                if (dataGridView1.CurrentCell != null) frm.selectedRow = dataGridView1.CurrentCell.RowIndex;
                frm.col = dataGridView1.Columns[e.ColumnIndex].Index;

                // Any open column search window, found by form name, is closed first so only one
                // stays open; the new one is not yet shown and so is not in the list.
                Form frmCenterSearch = Application.OpenForms["frmColumnsSearch"];
                if (frmCenterSearch != null)
                    frmCenterSearch.Close();

                frm.Show(this);
            }

        }

        private void frmSalermanRPT_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Prints the grid on the selected tab; the detail grid gets the form name with "1"
        /// appended so the two grids pass distinct names.
        /// </summary>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            if (tabControl1.SelectedIndex == 0)
            {
                if (dataGridView1.Rows.Count == 0) return;
                PrintDGV.Print_DataGridView(dataGridView1, lblAcc.Text, this.Name);
            }
            if (tabControl1.SelectedIndex == 1)
            {
                if (dataGridView2.Rows.Count == 0) return;
                PrintDGV.Print_DataGridView(dataGridView2, lblAcc.Text, this.Name + "1");
            }

        }
        /// <summary>
        /// Inverse of getOption: maps the checked radio button to 0, 1 or 2, falling back to 0. The
        /// value goes to both queries as a string and is saved on close.
        /// </summary>
        int getSortby()
        {
            if (rdbSort1.Checked) return 0;
            else if (rdbSort2.Checked) return 1;
            else if (rdbSort3.Checked) return 2;
            else return 0;
        }
        private Label label9;
        private Panel panel5;
        private RadioButton rdbSort2;
        private RadioButton rdbSort3;
        private RadioButton rdbSort1;

        /// <summary>
        /// The handlers below mirror the dataGridView1 ones for the detail grid.
        /// </summary>
        private void dataGridView2_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex == -1)
                return;
            int index = dataGridView2.CurrentCell.RowIndex;
            int colIndex = dataGridView2.CurrentCell.ColumnIndex;
            searchDoc sr = new searchDoc();
            sr.search_doc("عقد" + dataGridView2.Rows[index].Cells[0].Value.ToString(), this);
        }

        private void dataGridView2_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            DataGridViewCell cell = dataGridView2.Rows[e.RowIndex].Cells[e.ColumnIndex];
            cell.ToolTipText = e.Value.ToString();
        }

        private void dataGridView2_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (dataGridView2.Rows.Count == 0) return;
            if (e.Button == System.Windows.Forms.MouseButtons.Right)
            {
                contextMenuStrip2.Show(Cursor.Position);
            }
        }

        /// <summary>
        /// Same painting rules as dataGridView1_CellPainting, applied to the detail grid.
        /// </summary>
        private void dataGridView2_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            if (dataGridView2 == null) return;
            StringFormat sfFormat = new StringFormat();
            sfFormat.Trimming = StringTrimming.Word;
            sfFormat.FormatFlags = StringFormatFlags.NoWrap | StringFormatFlags.LineLimit | StringFormatFlags.NoClip;
            sfFormat.Alignment = StringAlignment.Center;
            SolidBrush newBrush = new SolidBrush(Color.Black);
            int X, Y;
            Y = e.CellBounds.Y;
            X = e.CellBounds.X;
            int CellWidth = e.CellBounds.Width;
            int CellHeight = e.CellBounds.Height;
            RectangleF rectF = new RectangleF(X, Y + 5, CellWidth, CellHeight);
            Pen pen = new Pen(dataGridView2.GridColor, 1);
            for (int i = -1; i < dataGridView2.ColumnCount; i++)
            {
                if (e.RowIndex < 0 && e.ColumnIndex == i)
                {
                    Font newFont = new Font("Times New Roman", 11, FontStyle.Bold, GraphicsUnit.Point);
                    e.Graphics.DrawImage(Properties.Resources.ColuomBackGround, e.CellBounds);
                    if (!(i == -1))
                        e.Graphics.DrawString(dataGridView2.Columns[i].HeaderText, newFont, newBrush, rectF, sfFormat);

                    e.Graphics.DrawRectangle(pen, X, Y, CellWidth, CellHeight);
                    e.Handled = true;
                    newBrush.Dispose();
                }
            }

            for (int i = 0; i < dataGridView2.RowCount - 1; i++)
            {
                if (e.RowIndex == i && e.ColumnIndex == -1)
                {
                    Font newFont = new Font("Times New Roman", 11, FontStyle.Bold, GraphicsUnit.Point);
                    SolidBrush newBrush2 = new SolidBrush(Color.Black);
                    e.Graphics.DrawImage(Properties.Resources.ColuomBackGround, e.CellBounds);
                    e.Graphics.DrawString((i + 1).ToString(), newFont, newBrush2, e.CellBounds, sfFormat);
                    e.Handled = true;
                    newBrush2.Dispose();

                }
            }
            if (e.RowIndex == dataGridView2.Rows.Count - 1)
            {
                Font newFont = new Font("Times New Roman", 11, FontStyle.Bold, GraphicsUnit.Point);
                SolidBrush newBrush2 = new SolidBrush(Color.Black);
                e.Graphics.DrawImage(Properties.Resources.ColuomBackGround, e.CellBounds);
                e.Graphics.DrawRectangle(pen, X, Y, CellWidth, CellHeight);
                e.Handled = true;
                newBrush2.Dispose();

            }
        }

        private void dataGridView2_ColumnHeaderMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {

            if (e.RowIndex == -1)
            {
                int colInd = dataGridView2.Columns[e.ColumnIndex].Index;
                frmColumnsSearch frm = new frmColumnsSearch();

                if (dataGridView2.Columns[colInd].ReadOnly)
                    frm.enable_replace = 1;
                frm.lblColName.Text = dataGridView2.Columns[e.ColumnIndex].HeaderText;
                frm.dgv = dataGridView2;
                if (dataGridView2.CurrentCell != null) frm.selectedRow = dataGridView2.CurrentCell.RowIndex;
                frm.col = dataGridView2.Columns[e.ColumnIndex].Index;

                Form frmCenterSearch = Application.OpenForms["frmColumnsSearch"];
                if (frmCenterSearch != null)
                    frmCenterSearch.Close();

                frm.Show(this);
            }
        }

        /// <summary>
        /// auto_col reads each grid's current width and height, which can change once its tab is
        /// shown, so both grids are resized on every tab switch.
        /// </summary>
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            resize_dgv(dataGridView2);
            resize_dgv(dataGridView1);
        }

        /// <summary>
        /// The sort choice is saved on every close, including the close that follows a cancelled
        /// first search.
        /// </summary>
        private void frmContList_FormClosing(object sender, FormClosingEventArgs e)
        {
            doc.updateContListOption(getSortby().ToString());
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: both grids are read-only with full-row selection and no user-added
        /// rows, rdbSort1 is checked by default, the form is right-to-left and maximized, and all
        /// event handlers are attached here.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmContList));
            DataGridViewCellStyle cellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle cellStyle2 = new DataGridViewCellStyle();
            this.contextMenuStrip2 = new ContextMenuStrip(this.components);
            this.btnSumCol = new ToolStripMenuItem();
            this.lblAcc = new TextBox();
            this.lblTitle = new Label();
            this.tabControl1 = new TabControl();
            this.tabPage1 = new TabPage();
            this.dataGridView1 = new DataGridView();
            this.tabPage2 = new TabPage();
            this.dataGridView2 = new DataGridView();
            this.tabPage3 = new TabPage();
            this.label9 = new Label();
            this.panel5 = new Panel();
            this.rdbSort2 = new RadioButton();
            this.rdbSort3 = new RadioButton();
            this.rdbSort1 = new RadioButton();
            this.btnShowAttach = new Button();
            this.btnExportToExel = new Button();
            this.btnPrint = new Button();
            this.button4 = new Button();
            this.btnExit = new Button();
            this.toolTip1 = new ToolTip(this.components);
            this.btnCallSearch = new Button();
            this.contextMenuStrip2.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            ((ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.tabPage2.SuspendLayout();
            ((ISupportInitialize)(this.dataGridView2)).BeginInit();
            this.tabPage3.SuspendLayout();
            this.panel5.SuspendLayout();
            this.SuspendLayout();
            // 
            // contextMenuStrip2
            // 
            this.contextMenuStrip2.Font = new Font("Times New Roman", 11.25F, FontStyle.Bold);
            this.contextMenuStrip2.Items.AddRange(new ToolStripItem[] { this.btnSumCol });
            this.contextMenuStrip2.Name = "contextMenuStrip1";
            this.contextMenuStrip2.RightToLeft = RightToLeft.Yes;
            this.contextMenuStrip2.Size = new Size(306, 26);
            // 
            // btnSumCol
            // 
            this.btnSumCol.Image = ((Image)(resources.GetObject("btnSumCol.Image")));
            this.btnSumCol.ImageAlign = ContentAlignment.MiddleRight;
            this.btnSumCol.Name = "btnSumCol";
            this.btnSumCol.Size = new Size(305, 22);
            this.btnSumCol.Text = "مجموع الصفوف المحددة ضمن العامود الحالي";
            this.btnSumCol.TextAlign = ContentAlignment.MiddleLeft;
            this.btnSumCol.Click += new EventHandler(this.btnSumCol_Click);
            // 
            // lblAcc
            // 
            this.lblAcc.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.lblAcc.BackColor = Color.Yellow;
            this.lblAcc.Font = new Font("Times New Roman", 9.75F, FontStyle.Bold);
            this.lblAcc.Location = new Point(2, 63);
            this.lblAcc.Name = "lblAcc";
            this.lblAcc.ReadOnly = true;
            this.lblAcc.Size = new Size(1147, 22);
            this.lblAcc.TabIndex = 238;
            this.lblAcc.TextAlign = HorizontalAlignment.Center;
            // 
            // lblTitle
            // 
            this.lblTitle.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.lblTitle.BackColor = SystemColors.Control;
            this.lblTitle.BorderStyle = BorderStyle.Fixed3D;
            this.lblTitle.ForeColor = Color.Black;
            this.lblTitle.ImeMode = ImeMode.NoControl;
            this.lblTitle.Location = new Point(-2, 42);
            this.lblTitle.Margin = new Padding(1, 0, 1, 0);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new Size(1155, 18);
            this.lblTitle.TabIndex = 230;
            this.lblTitle.Text = "استعراض عقود مقاولي الباطن";
            this.lblTitle.TextAlign = ContentAlignment.TopCenter;
            // 
            // tabControl1
            // 
            this.tabControl1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Location = new Point(2, 83);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new Size(1145, 405);
            this.tabControl1.TabIndex = 228;
            this.tabControl1.SelectedIndexChanged += new EventHandler(this.tabControl1_SelectedIndexChanged);
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = SystemColors.ButtonFace;
            this.tabPage1.Controls.Add(this.dataGridView1);
            this.tabPage1.Location = new Point(4, 26);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new Padding(3);
            this.tabPage1.Size = new Size(1137, 375);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "العقود";
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.ColumnHeader;
            this.dataGridView1.BackgroundColor = SystemColors.ButtonFace;
            this.dataGridView1.ColumnHeadersHeight = 25;
            this.dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            cellStyle1.Alignment = DataGridViewContentAlignment.MiddleLeft;
            cellStyle1.BackColor = SystemColors.Window;
            cellStyle1.Font = new Font("Times New Roman", 11.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            cellStyle1.ForeColor = SystemColors.ControlText;
            cellStyle1.SelectionBackColor = Color.LightSteelBlue;
            cellStyle1.SelectionForeColor = Color.Black;
            cellStyle1.WrapMode = DataGridViewTriState.False;
            this.dataGridView1.DefaultCellStyle = cellStyle1;
            this.dataGridView1.Dock = DockStyle.Fill;
            this.dataGridView1.Location = new Point(3, 3);
            this.dataGridView1.Margin = new Padding(3, 2, 3, 2);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.Size = new Size(1131, 369);
            this.dataGridView1.TabIndex = 1;
            this.dataGridView1.CellDoubleClick += new DataGridViewCellEventHandler(this.dataGridView1_CellDoubleClick);
            this.dataGridView1.CellFormatting += new DataGridViewCellFormattingEventHandler(this.dataGridView1_CellFormatting);
            this.dataGridView1.CellMouseClick += new DataGridViewCellMouseEventHandler(this.dataGridView1_CellMouseClick);
            this.dataGridView1.CellPainting += new DataGridViewCellPaintingEventHandler(this.dataGridView1_CellPainting);
            this.dataGridView1.ColumnHeaderMouseDoubleClick += new DataGridViewCellMouseEventHandler(this.dataGridView1_ColumnHeaderMouseDoubleClick);
            // 
            // tabPage2
            // 
            this.tabPage2.BackColor = SystemColors.ButtonFace;
            this.tabPage2.Controls.Add(this.dataGridView2);
            this.tabPage2.Location = new Point(4, 26);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Size = new Size(1137, 375);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "مفصل العقود";
            // 
            // dataGridView2
            // 
            this.dataGridView2.AllowUserToAddRows = false;
            this.dataGridView2.AllowUserToDeleteRows = false;
            this.dataGridView2.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.ColumnHeader;
            this.dataGridView2.BackgroundColor = SystemColors.ButtonFace;
            this.dataGridView2.ColumnHeadersHeight = 25;
            this.dataGridView2.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            cellStyle2.Alignment = DataGridViewContentAlignment.MiddleLeft;
            cellStyle2.BackColor = SystemColors.Window;
            cellStyle2.Font = new Font("Times New Roman", 11.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            cellStyle2.ForeColor = SystemColors.ControlText;
            cellStyle2.SelectionBackColor = Color.LightSteelBlue;
            cellStyle2.SelectionForeColor = Color.Black;
            cellStyle2.WrapMode = DataGridViewTriState.False;
            this.dataGridView2.DefaultCellStyle = cellStyle2;
            this.dataGridView2.Dock = DockStyle.Fill;
            this.dataGridView2.Location = new Point(0, 0);
            this.dataGridView2.Margin = new Padding(3, 2, 3, 2);
            this.dataGridView2.Name = "dataGridView2";
            this.dataGridView2.ReadOnly = true;
            this.dataGridView2.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView2.Size = new Size(1137, 375);
            this.dataGridView2.TabIndex = 2;
            this.dataGridView2.CellDoubleClick += new DataGridViewCellEventHandler(this.dataGridView2_CellDoubleClick);
            this.dataGridView2.CellFormatting += new DataGridViewCellFormattingEventHandler(this.dataGridView2_CellFormatting);
            this.dataGridView2.CellMouseClick += new DataGridViewCellMouseEventHandler(this.dataGridView2_CellMouseClick);
            this.dataGridView2.CellPainting += new DataGridViewCellPaintingEventHandler(this.dataGridView2_CellPainting);
            this.dataGridView2.ColumnHeaderMouseDoubleClick += new DataGridViewCellMouseEventHandler(this.dataGridView2_ColumnHeaderMouseDoubleClick);
            // 
            // tabPage3
            // 
            this.tabPage3.BackColor = SystemColors.ButtonFace;
            this.tabPage3.Controls.Add(this.label9);
            this.tabPage3.Controls.Add(this.panel5);
            this.tabPage3.Location = new Point(4, 26);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Size = new Size(1137, 375);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "خيارات";
            // 
            // label9
            // 
            this.label9.BackColor = SystemColors.ButtonShadow;
            this.label9.ForeColor = Color.White;
            this.label9.ImeMode = ImeMode.NoControl;
            this.label9.Location = new Point(15, 9);
            this.label9.Margin = new Padding(1, 0, 1, 0);
            this.label9.Name = "label9";
            this.label9.Size = new Size(185, 23);
            this.label9.TabIndex = 76;
            this.label9.Text = "الترتيب تصاعدياً حسب";
            this.label9.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // panel5
            // 
            this.panel5.BorderStyle = BorderStyle.FixedSingle;
            this.panel5.Controls.Add(this.rdbSort2);
            this.panel5.Controls.Add(this.rdbSort3);
            this.panel5.Controls.Add(this.rdbSort1);
            this.panel5.Location = new Point(15, 32);
            this.panel5.Name = "panel5";
            this.panel5.Size = new Size(184, 92);
            this.panel5.TabIndex = 77;
            // 
            // rdbSort2
            // 
            this.rdbSort2.AutoSize = true;
            this.rdbSort2.ImeMode = ImeMode.NoControl;
            this.rdbSort2.Location = new Point(106, 28);
            this.rdbSort2.Name = "rdbSort2";
            this.rdbSort2.Size = new Size(69, 21);
            this.rdbSort2.TabIndex = 69;
            this.rdbSort2.Text = "رقم العقد";
            this.rdbSort2.UseVisualStyleBackColor = true;
            // 
            // rdbSort3
            // 
            this.rdbSort3.AutoSize = true;
            this.rdbSort3.ImeMode = ImeMode.NoControl;
            this.rdbSort3.Location = new Point(90, 55);
            this.rdbSort3.Name = "rdbSort3";
            this.rdbSort3.Size = new Size(85, 21);
            this.rdbSort3.TabIndex = 70;
            this.rdbSort3.Text = "اسم المقاول";
            this.rdbSort3.UseVisualStyleBackColor = true;
            // 
            // rdbSort1
            // 
            this.rdbSort1.AutoSize = true;
            this.rdbSort1.Checked = true;
            this.rdbSort1.ImeMode = ImeMode.NoControl;
            this.rdbSort1.Location = new Point(96, 3);
            this.rdbSort1.Name = "rdbSort1";
            this.rdbSort1.Size = new Size(79, 21);
            this.rdbSort1.TabIndex = 68;
            this.rdbSort1.TabStop = true;
            this.rdbSort1.Text = "تاريخ العقد";
            this.rdbSort1.UseVisualStyleBackColor = true;
            // 
            // btnShowAttach
            // 
            this.btnShowAttach.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnShowAttach.BackColor = SystemColors.ButtonFace;
            this.btnShowAttach.BackgroundImage = ((Image)(resources.GetObject("btnShowAttach.BackgroundImage")));
            this.btnShowAttach.BackgroundImageLayout = ImageLayout.Center;
            this.btnShowAttach.FlatStyle = FlatStyle.Flat;
            this.btnShowAttach.ImeMode = ImeMode.NoControl;
            this.btnShowAttach.Location = new Point(1073, 0);
            this.btnShowAttach.Margin = new Padding(1, 3, 1, 3);
            this.btnShowAttach.Name = "btnShowAttach";
            this.btnShowAttach.Size = new Size(39, 35);
            this.btnShowAttach.TabIndex = 237;
            this.toolTip1.SetToolTip(this.btnShowAttach, "عرض المرفقات");
            this.btnShowAttach.UseVisualStyleBackColor = false;
            this.btnShowAttach.Click += new EventHandler(this.btnShowAttach_Click);
            // 
            // btnExportToExel
            // 
            this.btnExportToExel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnExportToExel.BackgroundImage = ((Image)(resources.GetObject("btnExportToExel.BackgroundImage")));
            this.btnExportToExel.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnExportToExel.FlatStyle = FlatStyle.Flat;
            this.btnExportToExel.ImeMode = ImeMode.NoControl;
            this.btnExportToExel.Location = new Point(1111, 0);
            this.btnExportToExel.Name = "btnExportToExel";
            this.btnExportToExel.Size = new Size(39, 35);
            this.btnExportToExel.TabIndex = 233;
            this.btnExportToExel.TabStop = false;
            this.btnExportToExel.Tag = "";
            this.toolTip1.SetToolTip(this.btnExportToExel, "تصدير الى اكسل");
            this.btnExportToExel.UseVisualStyleBackColor = true;
            this.btnExportToExel.Click += new EventHandler(this.btnExportToExel_Click);
            // 
            // btnPrint
            // 
            this.btnPrint.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnPrint.FlatStyle = FlatStyle.Flat;
            this.btnPrint.Image = ((Image)(resources.GetObject("btnPrint.Image")));
            this.btnPrint.ImeMode = ImeMode.NoControl;
            this.btnPrint.Location = new Point(1035, 0);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new Size(39, 35);
            this.btnPrint.TabIndex = 232;
            this.btnPrint.Tag = "طباعة";
            this.toolTip1.SetToolTip(this.btnPrint, "طباعة");
            this.btnPrint.UseVisualStyleBackColor = true;
            this.btnPrint.Click += new EventHandler(this.btnPrint_Click);
            // 
            // button4
            // 
            this.button4.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.button4.FlatStyle = FlatStyle.Flat;
            this.button4.Image = ((Image)(resources.GetObject("button4.Image")));
            this.button4.ImeMode = ImeMode.NoControl;
            this.button4.Location = new Point(997, 0);
            this.button4.Margin = new Padding(4, 2, 4, 2);
            this.button4.Name = "button4";
            this.button4.Size = new Size(39, 35);
            this.button4.TabIndex = 231;
            this.button4.Tag = "";
            this.toolTip1.SetToolTip(this.button4, "اعادة تحميل");
            this.button4.UseVisualStyleBackColor = true;
            this.button4.Click += new EventHandler(this.button4_Click);
            // 
            // btnExit
            // 
            this.btnExit.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnExit.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnExit.FlatStyle = FlatStyle.Flat;
            this.btnExit.Image = ((Image)(resources.GetObject("btnExit.Image")));
            this.btnExit.ImeMode = ImeMode.NoControl;
            this.btnExit.Location = new Point(921, 0);
            this.btnExit.Margin = new Padding(1, 3, 1, 3);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new Size(39, 35);
            this.btnExit.TabIndex = 229;
            this.btnExit.TabStop = false;
            this.btnExit.Tag = "أغلاق";
            this.toolTip1.SetToolTip(this.btnExit, "خروج");
            this.btnExit.UseVisualStyleBackColor = true;
            this.btnExit.Click += new EventHandler(this.btnExit_Click);
            // 
            // btnCallSearch
            // 
            this.btnCallSearch.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnCallSearch.BackgroundImage = ((Image)(resources.GetObject("btnCallSearch.BackgroundImage")));
            this.btnCallSearch.BackgroundImageLayout = ImageLayout.Center;
            this.btnCallSearch.FlatStyle = FlatStyle.Flat;
            this.btnCallSearch.ImeMode = ImeMode.NoControl;
            this.btnCallSearch.Location = new Point(959, 0);
            this.btnCallSearch.Margin = new Padding(3, 2, 3, 2);
            this.btnCallSearch.Name = "btnCallSearch";
            this.btnCallSearch.Size = new Size(39, 35);
            this.btnCallSearch.TabIndex = 239;
            this.btnCallSearch.TabStop = false;
            this.toolTip1.SetToolTip(this.btnCallSearch, "اعادة طلب خيارات البحث");
            this.btnCallSearch.UseVisualStyleBackColor = true;
            this.btnCallSearch.Click += new EventHandler(this.btnCallSearch_Click);
            // 
            // frmContList
            // 
            this.AutoScaleDimensions = new SizeF(9F, 17F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(1151, 490);
            this.Controls.Add(this.btnCallSearch);
            this.Controls.Add(this.lblAcc);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.btnShowAttach);
            this.Controls.Add(this.btnExportToExel);
            this.Controls.Add(this.btnPrint);
            this.Controls.Add(this.button4);
            this.Controls.Add(this.btnExit);
            this.Font = new Font("Times New Roman", 11.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new Padding(4);
            this.Name = "frmContList";
            this.RightToLeft = RightToLeft.Yes;
            this.RightToLeftLayout = true;
            this.Text = "استعراض العقود";
            this.WindowState = FormWindowState.Maximized;
            this.FormClosing += new FormClosingEventHandler(this.frmContList_FormClosing);
            this.Load += new EventHandler(this.frmSalermanRPT_Load);
            this.Shown += new EventHandler(this.frmSalermanRPT_Shown);
            this.KeyDown += new KeyEventHandler(this.frmSalermanRPT_KeyDown);
            this.contextMenuStrip2.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            ((ISupportInitialize)(this.dataGridView1)).EndInit();
            this.tabPage2.ResumeLayout(false);
            ((ISupportInitialize)(this.dataGridView2)).EndInit();
            this.tabPage3.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
