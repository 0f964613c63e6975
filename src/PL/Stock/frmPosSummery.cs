/*
 * Shows a read-only grid of the table that pos.PosSummery returns for LogNo, with a totals row
 * added at the bottom. The form's Load handler first reads Point_DT, then starts a
 * BackgroundWorker that fetches the table while a modal loading dialog blocks the UI. The worker
 * marshals back to the UI thread to bind the grid, compute totals and set column widths, then
 * closes the loading dialog. total() stores the formatted column sums in the dgv1Amt fields, and
 * the CellPainting handler draws the last row from those fields. Print, Excel export and a
 * per-column search form all work on the same grid.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace ALTENIX.PL.Stock
{
    public class frmPosSummery : Form
    {
        public DataGridView dataGridView1;
        private ToolTip toolTip1;
        private Button btnPrint;
        private Button btnExportToExel;
        private Button btnExit;
        public Label lblAcc;
        /// <summary>
        /// Formatted totals for grid columns 8 to 17; total() writes them and the CellPainting
        /// handler reads them when drawing the bottom row.
        /// </summary>
        private String dgv1Amt8 = ""; private String dgv1Amt9 = ""; private String dgv1Amt10 = ""; private String dgv1Amt11 = ""; private String dgv1Amt12 = ""; private String dgv1Amt13 = ""; private String dgv1Amt14 = ""; private String dgv1Amt15 = ""; private String dgv1Amt16 = ""; private String dgv1Amt17 = "";
        ALTENIX.BL.POScls pos = new BL.POScls();
        /// <summary>
        /// The table bound to the grid; its last row is the blank totals row that load() appends,
        /// and CellPainting finds that row by comparing against dt's last row.
        /// </summary>
        DataTable dt = new DataTable();
        /// <summary>
        /// Passed to pos.PosSummery when the worker runs, so it must be set before the form is
        /// shown.
        /// </summary>
        public string LogNo = "";
        ALTENIX.BL.Gen gen = new BL.Gen();
        /// <summary>
        /// Filled from gen.get_owner() in the Load handler; total() reads Rows[0][18] from it, so
        /// it needs at least one row and 19 columns before the table loads.
        /// </summary>
        DataTable Point_DT = new DataTable();
        private ContextMenuStrip contextMenuStrip2;
        private ToolStripMenuItem btnSumCol;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// DoubleBuffered is a protected member of Control, so reflection is used to switch it on
        /// for the grid; this reduces flicker while CellPainting redraws many cells by hand.
        /// </summary>
        public frmPosSummery()
        {
            InitializeComponent();

            typeof(Control).GetProperty("DoubleBuffered",
            System.Reflection.BindingFlags.Instance |
            System.Reflection.BindingFlags.NonPublic).SetValue(dataGridView1, true, null);
        }

        private void frmPosSummery_Load(object sender, EventArgs e)
        {
            BringToFront();
            Focus();
            // Lets the form see Escape in KeyDown even when the grid has focus.
            KeyPreview = true;
            // The form is 60 pixels narrower than the main form and offset 30 pixels from its left
            // edge, so it sits centred horizontally over the main form; the height and vertical
            // position are unchanged.
            Size = new Size(frmMain.get_main.Width - 60, Height);
            Location = new Point(frmMain.get_main.Location.X + 30, Location.Y);

            // Must run before call_load_table, because total() formats every sum with a value from
            // this table.
            Point_DT = gen.get_owner();
            call_load_table();
        }

        private void frmPosSummery_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
                Close();
        }

        /// <summary>
        /// Starts the worker and then blocks in the loading dialog's ShowDialog. On success, load()
        /// closes that dialog from inside its Invoke call. On failure, the completed handler closes
        /// it and shows the exception message in red.
        /// </summary>
        private void call_load_table()
        {
            BackgroundWorker bw = null;
            bw = new BackgroundWorker();
            bw.DoWork += new DoWorkEventHandler(worker_DoWork);
            bw.RunWorkerCompleted += (s, ev) =>
            {
                if (ev.Error != null)
                {
                    frmLoading.get_frmLoading.Close();
                    frmOK.get_Ok.lblText.Text = ev.Error.Message;
                    frmOK.get_Ok.lblText.ForeColor = Color.Red;
                    frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                    frmOK.get_Ok.ShowDialog();
                }
            };
            // The Invoke in load() waits in the UI message queue and runs inside the modal loop
            // that ShowDialog starts below.
            bw.RunWorkerAsync();
            frmLoading.get_frmLoading.ShowDialog();
        }

        /// <summary>
        /// Runs on a thread-pool thread; any exception from load() reaches RunWorkerCompleted as
        /// ev.Error.
        /// </summary>
        public void worker_DoWork(object sender, DoWorkEventArgs e)
        {
            load();
        }

        /// <summary>
        /// Sums columns 8 to 17 over every row except the last one, the blank totals row, so the
        /// total never counts itself. Empty cells are skipped. For example, column 8 holding 10.5,
        /// an empty cell and 4 gives sum8 = 14.5. Each sum is then formatted and written into the
        /// last row.
        /// </summary>
        private void total()
        {
            int i = dataGridView1.Rows.Count - 1;
            Double sum8 = 0; Double sum9 = 0; Double sum10 = 0; Double sum11 = 0; Double sum12 = 0; Double sum13 = 0; Double sum14 = 0; Double sum15 = 0; Double sum16 = 0; Double sum17 = 0;

            for (int row = 0; row < dataGridView1.Rows.Count - 1; row++)
            {
                if (dataGridView1.Rows[row].Cells[8].FormattedValue.ToString() != string.Empty)
                    sum8 += Convert.ToDouble(dataGridView1.Rows[row].Cells[8].FormattedValue.ToString());
                if (dataGridView1.Rows[row].Cells[9].FormattedValue.ToString() != string.Empty)
                    sum9 += Convert.ToDouble(dataGridView1.Rows[row].Cells[9].FormattedValue.ToString());
                if (dataGridView1.Rows[row].Cells[10].FormattedValue.ToString() != string.Empty)
                    sum10 += Convert.ToDouble(dataGridView1.Rows[row].Cells[10].FormattedValue.ToString());
                if (dataGridView1.Rows[row].Cells[11].FormattedValue.ToString() != string.Empty)
                    sum11 += Convert.ToDouble(dataGridView1.Rows[row].Cells[11].FormattedValue.ToString());
                if (dataGridView1.Rows[row].Cells[12].FormattedValue.ToString() != string.Empty)
                    sum12 += Convert.ToDouble(dataGridView1.Rows[row].Cells[12].FormattedValue.ToString());
                if (dataGridView1.Rows[row].Cells[13].FormattedValue.ToString() != string.Empty)
                    sum13 += Convert.ToDouble(dataGridView1.Rows[row].Cells[13].FormattedValue.ToString());
                if (dataGridView1.Rows[row].Cells[14].FormattedValue.ToString() != string.Empty)
                    sum14 += Convert.ToDouble(dataGridView1.Rows[row].Cells[14].FormattedValue.ToString());
                if (dataGridView1.Rows[row].Cells[15].FormattedValue.ToString() != string.Empty)
                    sum15 += Convert.ToDouble(dataGridView1.Rows[row].Cells[15].FormattedValue.ToString());
                if (dataGridView1.Rows[row].Cells[16].FormattedValue.ToString() != string.Empty)
                    sum16 += Convert.ToDouble(dataGridView1.Rows[row].Cells[16].FormattedValue.ToString());
                if (dataGridView1.Rows[row].Cells[17].FormattedValue.ToString() != string.Empty)
                    sum17 += Convert.ToDouble(dataGridView1.Rows[row].Cells[17].FormattedValue.ToString());
            }
            //التقريب
            dgv1Amt8 = "" + sum8.ToString(); dgv1Amt8 = Convert.ToString(String.Format("{0:#,0." + Point_DT.Rows[0][18].ToString() + "}", Convert.ToDouble(dgv1Amt8)));
            // The custom format puts a group separator in the integer part and appends the text
            // from Point_DT after the decimal point. If that text were "00", 1234.5 would become
            // "1,234.50". Columns 13 and 14 keep the plain sum.ToString() text.
            dgv1Amt9 = "" + sum9.ToString(); dgv1Amt9 = Convert.ToString(String.Format("{0:#,0." + Point_DT.Rows[0][18].ToString() + "}", Convert.ToDouble(dgv1Amt9)));
            dgv1Amt10 = "" + sum10.ToString(); dgv1Amt10 = Convert.ToString(String.Format("{0:#,0." + Point_DT.Rows[0][18].ToString() + "}", Convert.ToDouble(dgv1Amt10)));
            dgv1Amt11 = "" + sum11.ToString(); dgv1Amt11 = Convert.ToString(String.Format("{0:#,0." + Point_DT.Rows[0][18].ToString() + "}", Convert.ToDouble(dgv1Amt11)));
            dgv1Amt12 = "" + sum12.ToString(); dgv1Amt12 = Convert.ToString(String.Format("{0:#,0." + Point_DT.Rows[0][18].ToString() + "}", Convert.ToDouble(dgv1Amt12)));
            dgv1Amt13 = "" + sum13.ToString();
            dgv1Amt14 = "" + sum14.ToString();
            dgv1Amt15 = "" + sum15.ToString(); dgv1Amt15 = Convert.ToString(String.Format("{0:#,0." + Point_DT.Rows[0][18].ToString() + "}", Convert.ToDouble(dgv1Amt15)));
            dgv1Amt16 = "" + sum16.ToString(); dgv1Amt16 = Convert.ToString(String.Format("{0:#,0." + Point_DT.Rows[0][18].ToString() + "}", Convert.ToDouble(dgv1Amt16)));
            dgv1Amt17 = "" + sum17.ToString(); dgv1Amt17 = Convert.ToString(String.Format("{0:#,0." + Point_DT.Rows[0][18].ToString() + "}", Convert.ToDouble(dgv1Amt17)));

            // Row i is the totals row; CellPainting draws these same strings from the fields
            // instead of the cell values.
            dataGridView1.Rows[i].Cells[8].Value = dgv1Amt8;
            dataGridView1.Rows[i].Cells[9].Value = dgv1Amt9;
            dataGridView1.Rows[i].Cells[10].Value = dgv1Amt10;
            dataGridView1.Rows[i].Cells[11].Value = dgv1Amt11;
            dataGridView1.Rows[i].Cells[12].Value = dgv1Amt12;
            dataGridView1.Rows[i].Cells[13].Value = dgv1Amt13;
            dataGridView1.Rows[i].Cells[14].Value = dgv1Amt14;
            dataGridView1.Rows[i].Cells[15].Value = dgv1Amt15;
            dataGridView1.Rows[i].Cells[16].Value = dgv1Amt16;
            dataGridView1.Rows[i].Cells[17].Value = dgv1Amt17;
        }

        /// <summary>
        /// The database call runs on the worker thread. The blank row is appended before binding so
        /// that the grid's last row is the totals row. All grid work then goes through Invoke,
        /// because controls may only be touched on the UI thread.
        /// </summary>
        private void load()
        {
            dt = pos.PosSummery(LogNo);
            dt.Rows.Add();

            this.Invoke(new MethodInvoker(delegate ()
            {
                dataGridView1.DataSource = dt;
                total();
                // For each column of dt, finds the longest string among all row values. For
                // example, "7", "1,250.00" and "" give "1,250.00". The list index matches the grid
                // column index, because the grid columns come from dt in the same order.
                var longestWord = Enumerable.Range(0, dt.Columns.Count).Select(col => dt.AsEnumerable().Select(row => row[col].ToString()).OfType<string>().Aggregate("", (output, next) => next.Length > output.Length ? next : output)).ToList();
                for (int i = 0; i < dataGridView1.Columns.Count; i++)
                {
                    // Columns whose values are all empty are skipped, since measuring an empty
                    // string gives zero width, which is below the smallest MinimumWidth a column
                    // accepts.
                    if (longestWord[i].Length > 0)
                        dataGridView1.Columns[i].MinimumWidth = TextRenderer.MeasureText(longestWord[i].ToString(), dataGridView1.Font).Width;
                }
                // Closing the dialog ends the ShowDialog call in call_load_table, which returns
                // control to the form.
                frmLoading.get_frmLoading.Close();
            }));
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void btnExportToExel_Click(object sender, EventArgs e)
        {
            // Nothing is exported when the grid has no rows.
            if (dataGridView1.Rows.Count == 0) return;

            Cursor.Current = Cursors.WaitCursor;
            // The export form receives the grid itself and uses the form caption as its title.
            frmExportToExel frm = new frmExportToExel();
            frm.dgv = dataGridView1;
            frm.titl = this.Text;
            frm.ShowDialog();
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            if (dataGridView1.Rows.Count == 0) return;

            // The yellow lblAcc text and the form's Name are passed along with the grid.
            ALTENIX.BL.PrintDGV.Print_DataGridView(dataGridView1, lblAcc.Text, this.Name);
        }

        /// <summary>
        /// Paints three kinds of cells by hand and sets e.Handled so the default drawing is
        /// skipped: column headers and the top-left corner, row-header cells, and every cell of the
        /// totals row.
        /// </summary>
        private void dataGridView1_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            if (dataGridView1 == null) return;

            StringFormat sf = new StringFormat();
            sf.Trimming = StringTrimming.Word; sf.FormatFlags = StringFormatFlags.NoWrap | StringFormatFlags.LineLimit | StringFormatFlags.NoClip; sf.Alignment = StringAlignment.Center;
            SolidBrush sb = new SolidBrush(Color.Black);
            int width, height;
            int x = e.CellBounds.X;
            int y = e.CellBounds.Y; width = e.CellBounds.Width; height = e.CellBounds.Height;
            // The text rectangle is shifted 5 pixels down from the cell's top edge so that one
            // line of bold text sits lower in the cell.
            RectangleF rectT = new RectangleF(x, y + 5, width, height);
            Pen cellBorderpen = new Pen(dataGridView1.GridColor, 1);

            // Starting at -1 includes the top-left corner cell, which gets the background and
            // border but no header text.
            for (int i = -1; i < dataGridView1.ColumnCount; i++)
            {
                if (e.RowIndex < 0 && e.ColumnIndex == i)
                {
                    Font myfont = new Font("Times New Roman", 11, FontStyle.Bold, GraphicsUnit.Point);
                    e.Graphics.DrawImage(ALTENIX.Properties.Resources.ColuomBackGround, e.CellBounds);
                    if (i != -1)
                        e.Graphics.DrawString(dataGridView1.Columns[i].HeaderText, myfont, sb, rectT, sf);
                    e.Graphics.DrawRectangle(cellBorderpen, x, y, width, height);
                    e.Handled = true; //avoid the default custom drawing off the header
                    sb.Dispose();
                }
            }
            // Numbers row-header cells from 1 and stops before the totals row. RowHeadersVisible
            // is false in the designer, so these cells do not appear unless that setting changes.
            for (int i = 0; i < dataGridView1.RowCount - 1; i++)
            {
                if (e.RowIndex == i && e.ColumnIndex == -1)
                {
                    Font myfont = new Font("Times New Roman", 11, FontStyle.Bold, GraphicsUnit.Point);
                    SolidBrush sb12w = new SolidBrush(Color.Black);
                    e.Graphics.DrawImage(ALTENIX.Properties.Resources.ColuomBackGround, e.CellBounds);
                    e.Graphics.DrawString((i + 1).ToString(), myfont, sb12w, e.CellBounds, sf);
                    e.Handled = true; //avoid the default custom drawing off the header
                    sb12w.Dispose();
                }
            }

            // Identifies the totals row by its bound DataRow rather than by its position, so the
            // match still holds if the grid reorders rows. Only columns 8 to 17 get text; the
            // other cells of that row get just the background and border.
            if (e.RowIndex >= 0 && dt.Rows.Count > 0 && dataGridView1.Rows[e.RowIndex].DataBoundItem as DataRowView != null && ((DataRowView)dataGridView1.Rows[e.RowIndex].DataBoundItem).Row == dt.Rows[dt.Rows.Count - 1])
            {
                Font myfont = new Font("Times New Roman", 11, FontStyle.Bold, GraphicsUnit.Point);
                SolidBrush sb12w = new SolidBrush(Color.Black);

                e.Graphics.DrawImage(ALTENIX.Properties.Resources.ColuomBackGround, e.CellBounds);
                if (e.ColumnIndex == 8)
                    e.Graphics.DrawString(dgv1Amt8, myfont, sb12w, rectT, sf);
                if (e.ColumnIndex == 9)
                    e.Graphics.DrawString(dgv1Amt9, myfont, sb12w, rectT, sf);
                if (e.ColumnIndex == 10)
                    e.Graphics.DrawString(dgv1Amt10, myfont, sb12w, rectT, sf);
                if (e.ColumnIndex == 11)
                    e.Graphics.DrawString(dgv1Amt11, myfont, sb12w, rectT, sf);
                if (e.ColumnIndex == 12)
                    e.Graphics.DrawString(dgv1Amt12, myfont, sb12w, rectT, sf);
                if (e.ColumnIndex == 13)
                    e.Graphics.DrawString(dgv1Amt13, myfont, sb12w, rectT, sf);
                if (e.ColumnIndex == 14)
                    e.Graphics.DrawString(dgv1Amt14, myfont, sb12w, rectT, sf);
                if (e.ColumnIndex == 15)
                    e.Graphics.DrawString(dgv1Amt15, myfont, sb12w, rectT, sf);
                if (e.ColumnIndex == 16)
                    e.Graphics.DrawString(dgv1Amt16, myfont, sb12w, rectT, sf);
                if (e.ColumnIndex == 17)
                    e.Graphics.DrawString(dgv1Amt17, myfont, sb12w, rectT, sf);

                e.Graphics.DrawRectangle(cellBorderpen, x, y, width, height);
                e.Handled = true; //avoid the default custom drawing off the header
                sb12w.Dispose();
            }
        }

        /// <summary>
        /// Opens the column search form for the double-clicked column. It passes the grid, the
        /// column index and the current row, and turns on replace when the column is read-only. Any
        /// search form that is already open is closed first, so only one is open at a time, and the
        /// new one is owned by this form.
        /// </summary>
        private void dataGridView1_ColumnHeaderMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex == -1)
            {
                int col = dataGridView1.Columns[e.ColumnIndex].Index;
                frmColumnsSearch frmsearch = new frmColumnsSearch();
                if (dataGridView1.Columns[col].ReadOnly)
                    frmsearch.enable_replace = 1;
                frmsearch.lblColName.Text = dataGridView1.Columns[e.ColumnIndex].Name; frmsearch.dgv = dataGridView1;
                if (dataGridView1.CurrentCell != null) frmsearch.selectedRow = dataGridView1.CurrentCell.RowIndex; frmsearch.col = dataGridView1.Columns[e.ColumnIndex].Index;
                Form var = Application.OpenForms["frmColumnsSearch"];
                if (var != null)
                    var.Close();
                frmsearch.Show(this);
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components holds toolTip1 and contextMenuStrip2; the grid, buttons and label are
            // released through the Controls collection by base.Dispose.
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPosSummery));
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.btnPrint = new System.Windows.Forms.Button();
            this.btnExportToExel = new System.Windows.Forms.Button();
            this.btnExit = new System.Windows.Forms.Button();
            this.lblAcc = new System.Windows.Forms.Label();
            this.contextMenuStrip2 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.btnSumCol = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.contextMenuStrip2.SuspendLayout();
            this.SuspendLayout();
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AllowUserToResizeRows = false;
            this.dataGridView1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridView1.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridView1.BackgroundColor = System.Drawing.SystemColors.ButtonFace;
            this.dataGridView1.ColumnHeadersHeight = 25;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Times New Roman", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.LightSteelBlue;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridView1.DefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridView1.GridColor = System.Drawing.Color.LightSteelBlue;
            this.dataGridView1.Location = new System.Drawing.Point(12, 70);
            this.dataGridView1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.Size = new System.Drawing.Size(1303, 369);
            this.dataGridView1.TabIndex = 206;
            this.dataGridView1.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.dataGridView1_CellPainting);
            this.dataGridView1.ColumnHeaderMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridView1_ColumnHeaderMouseDoubleClick);
            // 
            // btnPrint
            // 
            this.btnPrint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPrint.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnPrint.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPrint.Image = ((System.Drawing.Image)(resources.GetObject("btnPrint.Image")));
            this.btnPrint.Location = new System.Drawing.Point(1237, 7);
            this.btnPrint.Margin = new System.Windows.Forms.Padding(1, 3, 1, 3);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(39, 35);
            this.btnPrint.TabIndex = 209;
            this.btnPrint.Tag = "طباعة";
            this.toolTip1.SetToolTip(this.btnPrint, "طباعة");
            this.btnPrint.UseVisualStyleBackColor = false;
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // btnExportToExel
            // 
            this.btnExportToExel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnExportToExel.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnExportToExel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnExportToExel.BackgroundImage")));
            this.btnExportToExel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnExportToExel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnExportToExel.Location = new System.Drawing.Point(1275, 7);
            this.btnExportToExel.Margin = new System.Windows.Forms.Padding(1, 3, 1, 3);
            this.btnExportToExel.Name = "btnExportToExel";
            this.btnExportToExel.Size = new System.Drawing.Size(39, 35);
            this.btnExportToExel.TabIndex = 210;
            this.btnExportToExel.TabStop = false;
            this.btnExportToExel.Tag = "";
            this.toolTip1.SetToolTip(this.btnExportToExel, "تصدير الى ملف اكسل");
            this.btnExportToExel.UseVisualStyleBackColor = false;
            this.btnExportToExel.Click += new System.EventHandler(this.btnExportToExel_Click);
            // 
            // btnExit
            // 
            this.btnExit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnExit.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnExit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnExit.Image = ((System.Drawing.Image)(resources.GetObject("btnExit.Image")));
            this.btnExit.Location = new System.Drawing.Point(1199, 7);
            this.btnExit.Margin = new System.Windows.Forms.Padding(1, 3, 1, 3);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(39, 35);
            this.btnExit.TabIndex = 207;
            this.btnExit.TabStop = false;
            this.btnExit.Tag = "أغلاق";
            this.toolTip1.SetToolTip(this.btnExit, "خروج");
            this.btnExit.UseVisualStyleBackColor = true;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // lblAcc
            // 
            this.lblAcc.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblAcc.BackColor = System.Drawing.Color.Yellow;
            this.lblAcc.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblAcc.ForeColor = System.Drawing.Color.Black;
            this.lblAcc.Location = new System.Drawing.Point(1, 45);
            this.lblAcc.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.lblAcc.Name = "lblAcc";
            this.lblAcc.Size = new System.Drawing.Size(1320, 22);
            this.lblAcc.TabIndex = 208;
            this.lblAcc.TextAlign = System.Drawing.ContentAlignment.TopCenter;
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
            // 
            // frmPosSummery
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1323, 446);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.btnPrint);
            this.Controls.Add(this.btnExportToExel);
            this.Controls.Add(this.lblAcc);
            this.Controls.Add(this.btnExit);
            this.Font = new System.Drawing.Font("Times New Roman", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmPosSummery";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.RightToLeftLayout = true;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ملخص نقطة البيع";
            this.Load += new System.EventHandler(this.frmPosSummery_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmPosSummery_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.contextMenuStrip2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
