/*
 * Shows the cash journal in a grid that looks like a read-only report. A search form is embedded
 * in the left split panel, and its fields become the query filters. Reloading runs the query on a
 * BackgroundWorker while a modal loading dialog blocks the UI; the UI part of the work is sent
 * back through Invoke, and that part closes the dialog. A blank row is appended to every result
 * and acts as a footer: total writes the formatted sums of columns 0 and 1 into it, and
 * CellPainting draws them there. Column 10 holds a per-row check flag, which is saved through
 * acc.update_acc_check using the hidden column 11 as its key.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;
using System.Reflection;

namespace ALTENIX.PL.AllDocument
{
    public partial class frmAllCash : Form
    {
        /// <summary>
        /// Set to dataGridView1 just before a group attachment print, and read by AddDocToPrint.
        /// </summary>
        DataGridView dgvDocAttAch;
        public Panel tabControl2;
        private ToolStripButton btnColleps;
        private ToolStripButton btnExpandAll;
        private ToolStripButton btnSwtch;
        private ToolTip toolTip1;
        private ToolStrip toolStrip2;
        private Button btnExportToExel;
        private Button btnPrint;
        public Button button4;
        private Button btnExit;
        private TabPage tabPage1;
        public DataGridView dataGridView1;
        private TabControl tabControl1;
        private TabPage tabPage2;
        private Button btnFalg;
        private Label lblTitle;
        public CheckBox chkRows;
        public CheckBox chkselect;
        public CheckBox ChkUnPost;
        public CheckBox ChkPost;
        private Button btnShowAttach;
        private TextBox lblAcc;
        private PrintDocument printDocument;
        /// <summary>
        /// Formatted totals of columns 0 and 1. total fills them, and CellPainting draws them in
        /// the footer row.
        /// </summary>
        string amt1;
        string amt2;
        private Panel panel1;
        private Panel panel2;
        private Panel panel3;
        private Button btnPrintGroup;
        private ContextMenuStrip contextMenuStrip2;
        private ToolStripMenuItem btnSumCol;
        private Label label5;
        private Panel panel4;
        private RadioButton rdbSort2;
        private RadioButton rdbSort3;
        private RadioButton rdbSort1;
        /// <summary>
        /// The single shared instance. get_c_balance creates it on demand, and both FormClosed and
        /// FormClosing reset it to null so the next access builds a new form.
        /// </summary>
        public static frmAllCash frm;
        private static void frm_closed(object sender, FormClosedEventArgs e)
        {
            frm = null;
        }
        public static frmAllCash get_c_balance
        {
            get
            {
                if (frm == null)
                {
                    frm = new frmAllCash();
                    frm.FormClosed += new FormClosedEventHandler(frm_closed);
                }
                return frm;
            }
        }
        /// <summary>
        /// When true, every row goes to the group attachment print; when false, only the selected
        /// rows do. It comes from the all-rows radio button in the row-selection dialog.
        /// </summary>
        private bool SelectedRow = false;
        ALTENIX.BL.GetAttach att = new BL.GetAttach();
        ALTENIX.BL.DocumentBrows acc = new BL.DocumentBrows();
        ALTENIX.BL.Gen gen = new BL.Gen();
        public frmSearchOption search = new frmSearchOption();
        /// <summary>
        /// Tracks whether the search panel is expanded, so btnSwtch can toggle it.
        /// </summary>
        bool IsShow = true;
        private Button btnToggelCheck;
        private Button btnUnChekedAll;
        private Button btnChekAll;
        /// <summary>
        /// Raised by the check/uncheck/toggle-all loops so CellValueChanged skips saving; each loop
        /// calls update_acc_check itself for every row.
        /// </summary>
        bool localsel = false;
        /// <summary>
        /// The current query result, bound to the grid. It includes the appended footer row.
        /// </summary>
        public DataTable dt = new DataTable();
        private Panel panel5;
        private SplitContainer splitContainer1;
        public frmAllCash()
        {

            InitializeComponent();
            new ALTENIX.BL.ToolTripText()
            {
                frm = this,
                tip = toolTip1
            }.Apply_toolTip();
            // Registers this instance as the shared one only when none exists. An instance created
            // through get_c_balance is already assigned.
            if (frmAllCash.frm == null) frmAllCash.frm = this;
            // DoubleBuffered is a protected property, so it is set through reflection. This
            // reduces flicker, since every header, row-number and footer cell is painted by hand
            // in CellPainting.
            typeof(Control).GetProperty("DoubleBuffered", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(dataGridView1, true, null);
        }
        #region Fun
        /// <summary>
        /// Saves the three sort radio buttons under this form's name at indices 0, 1 and 2.
        /// get_option reads them back in the same order.
        /// </summary>
        private void setOption()
        {
            gen.UpdateSortSettingTB(this.Name, rdbSort1.Checked, 0);
            gen.UpdateSortSettingTB(this.Name, rdbSort2.Checked, 1);
            gen.UpdateSortSettingTB(this.Name, rdbSort3.Checked, 2);
        }
        private void frmAllCash_FormClosing(object sender, FormClosingEventArgs e)
        {
            setOption();
            frmAllCash.frm = null;
        }
        /// <summary>
        /// Keeps column col at its content width and spreads the remaining horizontal space evenly
        /// over the other visible columns. Example: with a grid width of 800, row headers of 40,
        /// five other visible columns totalling 500, col at 60 and no vertical scrollbar, the spare
        /// space is 800-500-40-60-0 = 200, so each column gains 200/5 = 40. Integer division drops
        /// any remainder.
        /// </summary>
        private void auto_col(DataGridView dgv, int col)
        {
            if (dgv.ColumnCount == 0) return;
          
            int Width = 0; int WidthWithoutCol = 0; int Vsw = 0; int Hsw = 0; int colwidth = 0; 
            for (int i = 0; i < dgv.Columns.Count; i++)
            {
                   // Freezes each column at its current width with auto-sizing turned off, so
                   // later width changes are not undone by the grid's auto-size mode.
                   dgv.Columns[i].MinimumWidth = 2;
                   int w = dgv.Columns[i].Width;
                   dgv.Columns[i].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                   dgv.Columns[i].Width = w;
               
            }
            // Width counts the visible columns other than col, and WidthWithoutCol sums their
            // widths.
            for (int i = 0; i < dgv.Columns.Count; i++)
            {
                if (dgv.Columns[i].Visible && col != i)
                {
                    WidthWithoutCol += dgv.Columns[i].Width;
                    Width++;
                }
            }
            // A vertical scrollbar appears only when the visible rows are taller than the grid, so
            // its width is taken off the spare space only in that case.
            if (dgv.Height < dgv.Rows.GetRowsHeight(DataGridViewElementStates.Visible))
            {
                Vsw = SystemInformation.VerticalScrollBarWidth;
            }
            else
            {
                Vsw = 0;
            }
            if (!dgv.Columns[col].Visible)
            {
                colwidth = 0;
            }
            else
            {
                colwidth = dgv.Columns[col].Width;
            }
            Hsw = (dgv.Width - WidthWithoutCol - dgv.RowHeadersWidth - colwidth - Vsw);
            // When the columns already overflow the grid, the widths are left frozen as they are,
            // and col is not switched back to auto-size.
            if (Hsw < 0) return;
            for (int i = 0; i < dgv.Columns.Count; i++)
            {
                if (dgv.Columns[i].Visible && col != i)
                {
                    dgv.Columns[i].Width += (Hsw / Width);
                    // Raising MinimumWidth to the new width stops the user from narrowing the
                    // column below its stretched size.
                    dgv.Columns[i].MinimumWidth = dgv.Columns[i].Width;
                }
            }
            dgv.Columns[col].AutoSizeMode=DataGridViewAutoSizeColumnMode.DisplayedCells;
         


        }


        /// <summary>
        /// Runs every time the layout changes: after a load, when the search panel is toggled, and
        /// when the form gets focus.
        /// </summary>
        private void resize_dgv(DataGridView dgv)
        {
            if (dgv.ColumnCount == 0) return;
                       
                foreach (DataGridViewColumn c in dgv.Columns)
                {
                    // Sorting is disabled so the footer row stays at the last index, where total,
                    // CellPainting and the check loops expect it.
                    c.SortMode = DataGridViewColumnSortMode.NotSortable;
                   
                }
                // Column 10 is the check column. It is shown only while the options checkbox asks
                // for it.
                if (chkselect.Checked)
                    dataGridView1.Columns[10].Visible = true;
                else
                    dataGridView1.Columns[10].Visible = false;
                // Column 11 holds the key that update_acc_check receives. It is never shown.
                dataGridView1.Columns[11].Visible = false;
             auto_col(dgv, 10);
        }


        /// <summary>
        /// Must run after the footer row has been added and the grid rebound. It sums columns 0 and
        /// 1 over every row except the last, and writes the results into the last row.
        /// </summary>
        private void total()
        {
            dataGridView1.ColumnHeadersDefaultCellStyle.BackColor = System.Drawing.SystemColors.ControlLight;
            dataGridView1.Rows[dataGridView1.Rows.Count - 1].DefaultCellStyle.BackColor = System.Drawing.SystemColors.ControlLight;
            double a = 0.0;
            double t = 0.0;
            // More than one row means there is at least one data row besides the footer.
            if (dataGridView1.Rows.Count > 1)
            {
                DataTable dt = new DataTable();
                dt = gen.get_min_max_op_date();
                // The heading defaults to the full operation date range. Each later check
                // overwrites it, so a month beats a single date, which beats a from/to range.
                lblAcc.Text = "جدول يومية الصندوق من تاريخ " + dt.Rows[0][0].ToString() + " لغاية " + dt.Rows[0][1].ToString();
                if (search.chkSp.Checked)
                    lblAcc.Text = "جدول يومية الصندوق من تاريخ " + (search.DtpSpFrom.Text) +
                        " لغاية " + (search.DtpSpTo.Text);
                if (search.chkDate.Checked)
                    lblAcc.Text = "جدول يومية الصندوق في يوم " + (search.dtpDate.Text);
                if (search.txtMonth.Text != string.Empty)
                    lblAcc.Text = "جدول يومية الصندوق  عن شهر " + (search.txtMonth.Text);
                lblAcc.ForeColor = Color.Black;
            }
            else
            {
                lblAcc.ForeColor = Color.Red;
                lblAcc.Text = "لا يوجد سجلات للبحث المحدد";
            }
            try
            {
                
                // Cells that format as empty are skipped. A non-numeric value throws, and the
                // empty catch then leaves the footer unchanged.
                for (int i = 0; i < dataGridView1.Rows.Count - 1; i++)
                    {
                        if (dataGridView1.Rows[i].Cells[0].FormattedValue.ToString() != string.Empty)
                            a += Convert.ToDouble(dataGridView1.Rows[i].Cells[0].FormattedValue.ToString());
                        if (dataGridView1.Rows[i].Cells[1].FormattedValue.ToString() != string.Empty)
                            t += Convert.ToDouble(dataGridView1.Rows[i].Cells[1].FormattedValue.ToString());
                    }
                amt1 = a.ToString();
                amt2 = t.ToString();
               // The number of decimal places comes from column 18 of the owner settings and is
               // placed after "0." in the format. For example, if that value were "00", 1234.5
               // would become "1,234.50".
               amt1 =Convert.ToString( string.Format("{0:#,0." + gen.get_owner().Rows[0][18].ToString() + "}", Convert.ToDouble(a)));
                amt2 = Convert.ToString(string.Format("{0:#,0." + gen.get_owner().Rows[0][18].ToString() + "}", Convert.ToDouble(t)));
                dataGridView1.Rows[dataGridView1.Rows.Count - 1].Cells[0].Value = amt1;
                dataGridView1.Rows[dataGridView1.Rows.Count - 1].Cells[1].Value = amt2;
                
            }
            catch { }
        }
       
        /// <summary>
        /// Collapses or restores the search panel, then re-spreads the column widths to fit the new
        /// grid width.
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
        private void btnExpandAll_Click(object sender, EventArgs e)
        {
            search.expand_all();
        }

        private void btnColleps_Click(object sender, EventArgs e)
        {
            search.eclops_all();
        }

        void get_option()
        {
            DataTable dt = new DataTable();
            dt = gen.getSortSettingTB(this.Name);
            rdbSort1.Checked = Convert.ToBoolean((dt.Rows[0][0].ToString()));
            rdbSort2.Checked = Convert.ToBoolean((dt.Rows[1][0].ToString()));
            rdbSort3.Checked = Convert.ToBoolean((dt.Rows[2][0].ToString()));
          
        }


        /// <summary>
        /// Called from Shown. It embeds the search form as a child control that fills tabControl2,
        /// hands it button4 so the search form can start a reload, and restores the saved sort
        /// choice.
        /// </summary>
        void load()
        {
                        Cursor.Current = Cursors.WaitCursor;
            this.BringToFront();
            this.Focus();
            this.KeyPreview = true;
            this.WindowState = FormWindowState.Maximized;
            // TopLevel must be false before a Form can be added to another control's Controls
            // collection.
            search.TopLevel = false;
            search.Size = new Size(tabControl2.Size.Width, tabControl2.Size.Height);
            search.Dock = DockStyle.Fill;
            search.btn = button4;
            search.Show();
            get_option();
            tabControl2.Controls.Add(search);

        }

             /// <summary>
             /// Reload. btnFalg warns when the operation range in the search form is narrower than
             /// the full minimum/maximum range.
             /// </summary>
             private void button4_Click(object sender, EventArgs e)
        {
            ALTENIX.BL.Gen gen = new BL.Gen();
            if (search.txtOpMin.Text == gen.get_max_min_op().Rows[0][0].ToString() && search.txtOpMax.Text == gen.get_max_min_op().Rows[0][1].ToString())
                this.btnFalg.Visible = false;
            else this.btnFalg.Visible = true;
            // If owner setting column 11 is "True", the search panel collapses automatically
            // before the results load.
            if (gen.get_owner().Rows[0][11].ToString() == "True" && tabControl2.Visible)
                btnSwtch.PerformClick();
            call_laod_acc_statment();
            tabControl1.SelectedIndex = 0;
        }
       /// <summary>
       /// The query runs on the worker thread while ShowDialog blocks here. The dialog is closed
       /// either by load_acc_statment when it succeeds, or by RunWorkerCompleted when the work
       /// throws, in which case the error message is shown in the OK dialog.
       /// </summary>
       private void call_laod_acc_statment()
       {
           System.ComponentModel.BackgroundWorker worker = null;
           worker = new System.ComponentModel.BackgroundWorker();
           worker.WorkerSupportsCancellation = true;
           worker.DoWork += new System.ComponentModel.DoWorkEventHandler(worker_DoWork);
           worker.RunWorkerCompleted += (s, args) =>
           {
               if (args.Error != null)
               {
                   frmLoading.get_frmLoading.Close();
                   frmOK.get_Ok.lblText.Text = args.Error.Message;
                   frmOK.get_Ok.lblText.ForeColor = Color.Red;
                   frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                   frmOK.get_Ok.ShowDialog();
               }
           };
           worker.RunWorkerAsync();
           frmLoading.get_frmLoading.ShowDialog();
       }
       /// <summary>
       /// Runs on the BackgroundWorker thread. The selected cost list is saved before the query,
       /// which runs next.
       /// </summary>
       public void worker_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
              updat_selected_cost();
              load_acc_statment();
        }

       /// <summary>
       /// Sends every row of the search form's dataGridView3, as the pair of cells 0 and 1, to acc
       /// before the query.
       /// </summary>
       void updat_selected_cost()
       {
           for (int i = 0; i < search.dataGridView3.RowCount; i++)
           {
               acc.update_selected_cost_list(search.dataGridView3.Rows[i].Cells[0].Value.ToString(), search.dataGridView3.Rows[i].Cells[1].Value.ToString());
           }
       }
        /// <summary>
        /// Maps the sort radio buttons to 0, 1 or 2. If none is checked, it falls back to 0.
        /// </summary>
        int getSortby()
       {
           if (rdbSort1.Checked)
               return 0;
           else if (rdbSort2.Checked)
               return 1;
           else if (rdbSort3.Checked)
               return 2;
           else return 0; ;
       }

       /// <summary>
       /// The query runs on the worker thread. All grid work is sent to the UI thread through
       /// Invoke.
       /// </summary>
       void load_acc_statment()
        {
            dt = acc.all_cash(search.txtAccID.Text, search.DtpSpFrom.Value, search.DtpSpTo.Value,
                     search.txtDoc.Text, search.txtDeteles.Text,
                     search.txtAccID1.Text, search.txtMonth.Text, search.txtPrj.Text,
                     search.dtpDate.Value, search.txtDebit.Text, search.txtCredit.Text, search.txtDeteles1.Text, search.txtOpMin.Text, search.txtOpMax.Text, search.txtAccBook.Text,getSortby());
       this.Invoke((MethodInvoker)(() =>
       {
                 
                   // Appends the empty footer row before binding, so it becomes the grid's last
                   // row.
                   dt.Rows.Add();
                   // Clearing DataSource first makes the grid rebuild its columns from the new
                   // table.
                   dataGridView1.DataSource = null;
                   dataGridView1.DataSource = dt;
                   total();
                   // longest text of each column, used as its minimum width
                   List<string> I = Enumerable.Range(0, dt.Columns.Count)
                               .Select(col => dt.AsEnumerable()
                                               .Select(row => row[col].ToString())
                                                   .OfType<string>()
                                                   .Aggregate("", (output, next) => next.Length > output.Length ? next : output)).ToList();
                   for (int i = 0; i < dataGridView1.Columns.Count; i++)
                   {
                       if (I[i].Length!=0)
                        dataGridView1.Columns[i].MinimumWidth =
                            TextRenderer.MeasureText(I[i].ToString(), dataGridView1.Font).Width;
                   }    
                   resize_dgv(dataGridView1);
                   // Closing the loading dialog here releases the ShowDialog call waiting in
                   // call_laod_acc_statment.
                   frmLoading.get_frmLoading.Close();
                
        }));
        }

        /// <summary>
        /// Paints header cells, row numbers and the footer row itself, over a background image.
        /// Setting Handled stops the grid from painting those cells again.
        /// </summary>
        private void dataGridView1_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            if (dataGridView1 == null) return;
            StringFormat str = new StringFormat();
            str.Trimming = StringTrimming.Word;
            str.FormatFlags = (StringFormatFlags.NoWrap | StringFormatFlags.LineLimit
                               | StringFormatFlags.NoClip);
            str.Alignment = StringAlignment.Center;
            SolidBrush font_c = new SolidBrush(Color.Black);
            Font font_arabic;
            int x, y, w, h;
            y = e.CellBounds.Y;
            x = e.CellBounds.X;
            w = e.CellBounds.Width;
            h = e.CellBounds.Height;
            RectangleF rec = new RectangleF(x, y + 5, w, h);
            Pen border = new Pen(dataGridView1.GridColor, 1);

            // for header colunm
            for (int c = -1; c < dataGridView1.ColumnCount; c++)
            {
                // Matches any header cell, including the top-left corner at index -1. The corner
                // gets only the background and a border, no text.
                if (e.RowIndex < 0 && e.ColumnIndex == c)
                {
                    font_arabic = new Font("Times New Roman", 11, FontStyle.Bold, GraphicsUnit.Point);
                    e.Graphics.DrawImage(global::ALTENIX.Properties.Resources.ColuomBackGround, e.CellBounds);
                    if (c != -1)
                        e.Graphics.DrawString(dataGridView1.Columns[c].HeaderText, font_arabic, font_c, rec, str);
                    e.Graphics.DrawRectangle(border, x, y, w, h);
                    e.Handled = true;
                    font_c.Dispose();
                }
            }
            // for row header colunm
            for (int r = 0; r < dataGridView1.RowCount - 1; r++)
            {
                if (e.RowIndex == r && e.ColumnIndex == -1)
                {
                    font_arabic = new Font("Times New Roman", 11, FontStyle.Bold, GraphicsUnit.Point);
                    SolidBrush font = new SolidBrush(Color.Black);
                    e.Graphics.DrawImage(global::ALTENIX.Properties.Resources.ColuomBackGround, e.CellBounds);
                    e.Graphics.DrawString((r + 1).ToString(), font_arabic, font, e.CellBounds, str);

                    e.Handled = true;
                    font.Dispose();
                }
            }
            //row_footer
            if (e.RowIndex == dataGridView1.Rows.Count - 1)
            {
                font_arabic = new Font("Times New Roman", 11, FontStyle.Bold, GraphicsUnit.Point);
                SolidBrush font = new SolidBrush(Color.Black);
                e.Graphics.DrawImage(global::ALTENIX.Properties.Resources.ColuomBackGround, e.CellBounds);
                if (e.ColumnIndex == 0)
                    e.Graphics.DrawString(amt1, font_arabic, font, rec, str);
                if (e.ColumnIndex == 1)
                    e.Graphics.DrawString(amt2, font_arabic, font, rec, str);
                e.Graphics.DrawRectangle(border, x, y, w, h);
                e.Handled = true;
                font.Dispose();
            }
        }
        /// <summary>
        /// Double-clicking a data cell outside column 9 opens the document for that row. The column
        /// named المستند supplies the document value; if no column has that name, the clicked
        /// column is used.
        /// </summary>
        private void dataGridView1_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex != -1 && e.ColumnIndex != 9)
            {
                int r = dataGridView1.CurrentCell.RowIndex;
                int c = dataGridView1.CurrentCell.ColumnIndex;
                for (int i=0;i<dataGridView1.Columns.Count;i++)
                {
                    if (dataGridView1.Columns[i].Name=="المستند")
                        c=i;
                }
                searchDoc search = new searchDoc();
                search.search_doc(dataGridView1.Rows[r].Cells[c].Value.ToString(), this);
            }

        }
        /// <summary>
        /// Shows each cell's full text as its tooltip. A null value or an out-of-range index
        /// throws, and the empty catch ignores it.
        /// </summary>
        private void dataGridView1_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            try
            {
                DataGridViewCell c = dataGridView1.Rows[e.RowIndex].Cells[e.ColumnIndex];
                c.ToolTipText = e.Value.ToString();
            }
            catch { }
        }
        #endregion

        /// <summary>
        /// A click on the check column flips the stored "True"/"False" text and saves the new flag
        /// against the row key in column 11, with the source tag "AllCash".
        /// </summary>
        private void dataGridView1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex != -1 && e.ColumnIndex == 10)
            {
                if (dataGridView1.CurrentRow.Cells[10].FormattedValue.ToString() == "True")
                    dataGridView1.CurrentRow.Cells[10].Value = "False";
                else dataGridView1.CurrentRow.Cells[10].Value = "True";
                acc.update_acc_check(Convert.ToBoolean(dataGridView1.CurrentRow.Cells[10].Value.ToString()),
                dataGridView1.CurrentRow.Cells[11].Value.ToString(), "AllCash");
            }
        }

        private void btnExportToExel_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            frmExportToExel exper = new frmExportToExel();
            exper.dgv = dataGridView1;
            exper.titl = this.Text;
            exper.ShowDialog();

        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Escape closes the form. This works from any child control because load sets KeyPreview.
        /// </summary>
        private void frmAllCash_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
                Close();
        }

        /// <summary>
        /// Works only while the report tab is open. It finds the document value in the column named
        /// المستند and picks what frmDocNovigate will show.
        /// </summary>
        private void btnShowAttach_Click(object sender, EventArgs e)
        {
            if (tabControl1.SelectedIndex == 0)
            {
                dataGridView1.Focus();
                if (dataGridView1.Rows.Count == 0) return;
                ALTENIX.BL.Gen gen = new BL.Gen();
                int r = dataGridView1.CurrentCell.RowIndex;
                int c = dataGridView1.CurrentCell.ColumnIndex;
                frmDocNovigate frm = new frmDocNovigate();
                for (int i = 0; i < dataGridView1.Columns.Count; i++)
                {
                    if (dataGridView1.Columns[i].Name == "المستند")
                        c = i;
                }
                // A cash attachment sets the ID and IsCash. The open-cheque lookup runs
                // afterwards, so when both exist the cheque ID replaces the cash ID, and both
                // flags end up set.
                if (gen.get_cash_Attach(dataGridView1.Rows[r].Cells[c].Value.ToString()).Rows.Count > 0)
                {
                    frm.ID = gen.get_cash_Attach(dataGridView1.Rows[r].Cells[c].Value.ToString()).Rows[0][0].ToString();
                    frm.IsCash = true;
                }
                if (gen.get_open_chic_Attach
                   (dataGridView1.Rows[r].Cells[c].Value.ToString()).Rows.Count > 0)
                {
                    frm.ID = gen.get_open_chic_Attach
                        (dataGridView1.Rows[r].Cells[c].Value.ToString()).Rows[0][0].ToString();
                    frm.IsChic = true;
                }
                // When neither lookup finds anything, the raw document value is passed as the ID.
                if ((gen.get_cash_Attach(dataGridView1.Rows[r].Cells[c].Value.ToString()).Rows.Count == 0)
                    && (gen.get_open_chic_Attach(dataGridView1.Rows[r].Cells[c].Value.ToString()).Rows.Count == 0))
                    frm.ID = dataGridView1.Rows[r].Cells[c].Value.ToString();

                frm.ShowDialog();
            }
        
        }

        /// <summary>
        /// Opens the column search form for the double-clicked column. Any frmColumnsSearch already
        /// open is closed first, so only one stays open, and the new one is owned by this form.
        /// </summary>
        private void dataGridView1_ColumnHeaderMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex == -1)
            {
                int col = dataGridView1.Columns[e.ColumnIndex].Index;
                frmColumnsSearch frm = new frmColumnsSearch();
                if (dataGridView1.Columns[col].ReadOnly)
                    frm.enable_replace = 1;
                 frm.lblColName.Text = dataGridView1.Columns[e.ColumnIndex].Name;
                frm.dgv = dataGridView1;
		      if (dataGridView1.CurrentCell != null) frm.selectedRow = dataGridView1.CurrentCell.RowIndex;
            frm.col = dataGridView1.Columns[e.ColumnIndex].Index;
			Form fc = Application.OpenForms["frmColumnsSearch"];
			       if (fc != null) fc.Close(); 
		       frm.Show(this);

            }
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            if (dataGridView1.Rows.Count == 0) return;
            ALTENIX.BL.PrintDGV.Print_DataGridView(dataGridView1, lblAcc.Text, this.Name);
        }

        private void frmAllCash_Enter(object sender, EventArgs e)
        {
            resize_dgv(dataGridView1);
        }

        /// <summary>
        /// Rebuilds the attachment print list from dgvDocAttAch, with a progress bar. Unless
        /// SelectedRow is true, rows that are not selected are skipped. The flag pairs passed to
        /// Add_DocToPrint are false/false for a plain document, false/true for a cash attachment,
        /// and true/false for an open-cheque attachment.
        /// </summary>
        private void AddDocToPrint()
        {
            att.RemoveDocAttach();
            frmLoading1.get_loading.progressBar1.Maximum = dgvDocAttAch.Rows.Count;
            frmLoading1.get_loading.progressBar1.Value = 0;
            frmLoading1.get_loading.lblProcess.Text = "جار جلب المرفقات";
            frmLoading1.get_loading.lblMax.Text = dgvDocAttAch.Rows.Count.ToString();
            // This loop runs on the UI thread through Invoke, so the dialog is repainted by
            // explicit Update calls, not by the message loop.
            frmLoading1.get_loading.Update();
            for (int i = 0; i < dgvDocAttAch.Rows.Count; i++)
            {
                if (!dgvDocAttAch.Rows[i].Selected && !SelectedRow)
                {
                    continue;
                }
                if (gen.get_cash_Attach(dgvDocAttAch.Rows[i].Cells["المستند"].Value.ToString()).Rows.Count == 0 && gen.get_open_chic_Attach(dgvDocAttAch.Rows[i].Cells["المستند"].Value.ToString()).Rows.Count == 0)
                    att.Add_DocToPrint(dgvDocAttAch.Rows[i].Cells["المستند"].FormattedValue.ToString(), false, false);
                if (gen.get_cash_Attach(dgvDocAttAch.Rows[i].Cells["المستند"].Value.ToString()).Rows.Count > 0)
                {
                    att.Add_DocToPrint(gen.get_cash_Attach
                        (dgvDocAttAch.Rows[i].Cells["المستند"].Value.ToString()).Rows[0][0].ToString(), false, true);
                }
                if (gen.get_open_chic_Attach(dgvDocAttAch.Rows[i].Cells["المستند"].Value.ToString()).Rows.Count > 0)
                {
                    att.Add_DocToPrint(gen.get_open_chic_Attach
                        (dgvDocAttAch.Rows[i].Cells["المستند"].Value.ToString()).Rows[0][0].ToString(), true, false);
                }

                frmLoading1.get_loading.progressBar1.Value = i + 1;
                frmLoading1.get_loading.lblCounter.Text = (i + 1).ToString();
                frmLoading1.get_loading.Update();
            }
        }
        /// <summary>
        /// The worker only sends AddDocToPrint back to the UI thread. ShowDialog blocks until that
        /// code closes the loading dialog, and the print dialog opens after that.
        /// </summary>
        public void call_AddDocToPrint()
        {
            System.ComponentModel.BackgroundWorker worker = null;
            worker = new System.ComponentModel.BackgroundWorker();
            worker.DoWork += new System.ComponentModel.DoWorkEventHandler(worker_DoWork_Add_Doc);
            worker.RunWorkerAsync();
            frmLoading1.get_loading.ShowDialog();
            frmLoading1.get_loading.Update();
            frmPrintAttachInReport.get_PrintAttachInReport.ShowDialog();
        }
        public void worker_DoWork_Add_Doc(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            this.Invoke((MethodInvoker)(() =>
            {
                frmLoading1.get_loading.Update();
                AddDocToPrint();
                frmLoading1.get_loading.Close();
            }));
        }

        /// <summary>
        /// Goes ahead only when the row-selection dialog sets select to 1. Its all-rows choice then
        /// decides whether every row or only the selected rows are collected.
        /// </summary>
        private void btnPrintGroup_Click(object sender, EventArgs e)
        {
            frmSelectRowPrintAttach.get_SelectRowPrintAttach.ShowDialog();
            if (frmSelectRowPrintAttach.get_SelectRowPrintAttach.select == 1)
                SelectedRow = frmSelectRowPrintAttach.get_SelectRowPrintAttach.rdbAll.Checked;
            else return;
         
            dgvDocAttAch = dataGridView1;
            if (dgvDocAttAch == null) return;
            call_AddDocToPrint();
        }

        private void btnSumCol_Click(object sender, EventArgs e)
        {
            ALTENIX.BL.Gen gen = new BL.Gen();
            gen.col_sum(dataGridView1);
        }

        /// <summary>
        /// A right-click on any cell opens the column-sum menu at the cursor, as long as the grid
        /// has rows.
        /// </summary>
        private void dataGridView1_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (dataGridView1.Rows.Count == 0) return;
            if (e.Button == System.Windows.Forms.MouseButtons.Right)
            {

                contextMenuStrip2.Show(System.Windows.Forms.Control.MousePosition);
            }
        }

        private void frmAllCash_Shown(object sender, EventArgs e)
        {
           load();
        }

        /// <summary>
        /// The loop goes through every row, footer included, saving the row's flag from column 10
        /// with its key from column 11. localsel stops CellValueChanged from saving each change a
        /// second time.
        /// </summary>
        private void btnChekAll_Click(object sender, EventArgs e)
        {localsel = true;
         Cursor.Current = Cursors.WaitCursor;
            for (int i = 0; i < this.dataGridView1.Rows.Count; i++)
            {
                dataGridView1.Rows[i].Cells["تحديد"].Value = true;
                acc.update_acc_check(Convert.ToBoolean(dataGridView1.Rows[i].Cells[10].Value.ToString()),
                    dataGridView1.Rows[i].Cells[11].Value.ToString(), "AllCash");
            }
            localsel = false;
        }

        private void btnUnChekedAll_Click(object sender, EventArgs e)
        {localsel = true;
         Cursor.Current = Cursors.WaitCursor;
            for (int i = 0; i < this.dataGridView1.Rows.Count; i++)
            {
                dataGridView1.Rows[i].Cells["تحديد"].Value = false;
                acc.update_acc_check(Convert.ToBoolean(dataGridView1.Rows[i].Cells[10].Value.ToString()),
                    dataGridView1.Rows[i].Cells[11].Value.ToString(), "AllCash");
            }
            localsel = false;
        }

        private void btnToggelCheck_Click(object sender, EventArgs e)
        {localsel = true;
         Cursor.Current = Cursors.WaitCursor;
            for (int i = 0; i < dataGridView1.Rows.Count; i++)
            {
                // Reads the flag as text, so any value other than "False" counts as checked and is
                // cleared.
                if (dataGridView1.Rows[i].Cells["تحديد"].Value.ToString() == "False")
                    dataGridView1.Rows[i].Cells["تحديد"].Value = true;
                else
                    dataGridView1.Rows[i].Cells["تحديد"].Value = false;
                acc.update_acc_check(Convert.ToBoolean(dataGridView1.Rows[i].Cells[10].Value.ToString()),
                    dataGridView1.Rows[i].Cells[11].Value.ToString(), "AllCash");
            }
            localsel = false;
        }

        /// <summary>
        /// Saves a check flag changed by editing. Bulk changes are skipped while localsel is set,
        /// and header events are ignored.
        /// </summary>
        private void dataGridView1_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
              if (e.RowIndex != -1 && e.ColumnIndex == 10 && !localsel)
            {
                 acc.update_acc_check(Convert.ToBoolean(dataGridView1.CurrentRow.Cells[10].Value.ToString()),
                dataGridView1.CurrentRow.Cells[11].Value.ToString(), "AllCash");
            }   
   
        }
    }
}
