/*
 * Loads a product list into a grid, lets the user flip a per-row flag, and writes the whole table
 * back to SQL Server when OK is pressed. The five key buttons and the TabNSel flags act as
 * filters: each key picker updates its button's Text and flag, and only a reload through button4
 * passes them again to cpn.getPrdCopon. The field dt is both the grid's DataSource and the table
 * UpdateData sends, so edits made in the bound grid are what get saved. UpdateData bulk-copies dt
 * into a session temp table and then updates Product_tb by joining on ProductCode.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using ALTENIX.BL;

namespace ALTENIX.PL.CoponFolder
{
    public partial class frmPrdCopon : Form
    {
        /// <summary>
        /// Replaced on every load or reload, so unsaved flag changes in the previous table are
        /// dropped when button4 requeries.
        /// </summary>
        DataTable dt = new DataTable();  
        CoponCls cpn = new CoponCls();   
        Stor str = new Stor();
        public int count = 0;
        /// <summary>
        /// Each flag holds the multi-select checkbox state from the last accepted pick on the
        /// matching key button, and is passed with the button text to getPrdCopon.
        /// </summary>
        bool Tab1Sel = false , Tab2Sel = false, Tab3Sel = false, Tab4Sel = false, Tab5Sel = false;
        public frmPrdCopon()
        {
            InitializeComponent();

            // Runs after InitializeComponent so toolTip1 and every control already exist when the
            // tips are applied.
            new ToolTripText()
            {
                frm = this,
                tip = toolTip1
            }.Apply_toolTip();

           //datagridview1
            PropertyInfo property = typeof(Control).GetProperty("DoubleBuffered", BindingFlags.NonPublic | BindingFlags.Instance);
            property.SetValue(this.dataGridView1, true, null);
        }

        /// <summary>
        /// Fixes column widths once after binding: every column except index 2 is measured and
        /// frozen, and column 2 keeps the grid's Fill mode so it takes up the remaining width. The
        /// grid must have at least three columns, because indexes 1 and 2 are used directly.
        /// </summary>
        private void resize_dgv(DataGridView dgv)
        {
            for (int i = 0; i < dgv.Columns.Count; i++)
            {

                if (i == 2)
                {
                    continue;
                }

                // Switching to DisplayedCells makes the grid measure the column. Reading Width and
                // then switching to None keeps that measured width fixed, so it is not
                // recalculated when data changes.
                dgv.Columns[i].AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
                int width = dgv.Columns[i].Width;
                dgv.Columns[i].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                dgv.Columns[i].Width = width;           
                // Keeps column 1 at least 200 pixels wide, even when its measured width is
                // smaller.
                dgv.Columns[1].MinimumWidth = 200;
        
            }
            foreach (DataGridViewColumn col in dataGridView1.Columns)
            {
                // Turns off click-to-sort on every column; header double-clicks open the column
                // search instead.
                col.SortMode = DataGridViewColumnSortMode.NotSortable;

            }
            //-en
            if (Properties.Settings.Default.language == "en")
            {
                // English headers are set only for the "en" setting; otherwise the headers are the
                // bound DataTable column names.
                dgv.Columns[0].HeaderText = "Sel";
                dgv.Columns[1].HeaderText = "Prd Code";
                dgv.Columns[2].HeaderText = "Prd Name";
            }

        }
        private void frmLoadStockGrp_Load(object sender, EventArgs e)
        {
            this.BringToFront();
            this.Focus();
            // Lets the form's KeyDown handler see Escape and Enter before the focused control
            // does.
            this.KeyPreview = true;
            // Label N shows column N-1 of the first row of get_key_name, so that result must have
            // at least one row and five columns or loading throws.
            lblTabName1.Text = str.get_key_name().Rows[0][0].ToString();
            lblTabName2.Text = str.get_key_name().Rows[0][1].ToString();
            lblTabName3.Text = str.get_key_name().Rows[0][2].ToString();
            lblTabName4.Text = str.get_key_name().Rows[0][3].ToString();
            lblTabName5.Text = str.get_key_name().Rows[0][4].ToString();
            count = 0;
            // The first load passes the key buttons' initial texts and all five flags as false.
            dt = cpn.getPrdCopon(btnKey1.Text, btnKey2.Text, btnKey3.Text, btnKey4.Text, btnKey5.Text, Tab1Sel, Tab2Sel, Tab3Sel, Tab4Sel, Tab5Sel );
            dataGridView1.DataSource = dt;
            resize_dgv(dataGridView1);
           

        }

        private void dataGridView1_ColumnHeaderMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // A row index of -1 means the header was double-clicked, not a data cell.
            if (e.RowIndex == -1)
            {
                try
                {
                    int ColIndex = dataGridView1.Columns[e.ColumnIndex].Index;

                    frmColumnsSearch f = new frmColumnsSearch();
                    if (dataGridView1.Columns[ColIndex].ReadOnly)
                        f.enable_replace = 1;
                    f.lblColName.Text = dataGridView1.Columns[ColIndex].HeaderText;
                    f.dgv = dataGridView1;
                    // If the grid has no rows, CurrentCell is null here; the empty catch then
                    // means no search window opens.
                    f.selectedRow = dataGridView1.CurrentCell.RowIndex;
                    f.col = dataGridView1.Columns[e.ColumnIndex].Index;

                    // Any search window that is already open is closed first, so only one is shown
                    // at a time.
                    Form fc = Application.OpenForms["frmColumnsSearch"];
                    if (fc != null)
                        fc.Close();
                    f.Show(this);
                }
                catch
                {

                }
            }

        }

       

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void frmLoadStockGrp_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
                this.Close();
            // Because KeyPreview is on, Enter anywhere on the form saves and closes through btnOk.
            if (e.KeyCode == Keys.Return)
                btnOk.PerformClick();
        }

        /// <summary>
        /// Saves dt, which holds the edits made in the bound grid, then closes the form.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            UpdateData(dt);
            this.Close();
        }
        public void UpdateData(DataTable dt)
        {
            // Connect Timeout=0 makes the connection attempt wait with no time limit.
            string sqlconn = "Server=" + Properties.Settings.Default.server +
                                   ";Database= " + Properties.Settings.Default.DB + ";User Id=" + Properties.Settings.Default.DbUser +
                                         ";Password=" + Properties.Settings.Default.DbPassword + ";Connect Timeout=0;"; ;
            SqlConnection connection = new SqlConnection(sqlconn);
            SqlCommand command = new SqlCommand("", connection);
            try
            {
                // The temp table exists only for this connection's session, so the CREATE, the
                // bulk copy and the UPDATE must all run on this same open connection.
                connection.Open();
                //Creating temp table on database
                command.CommandText = @"CREATE TABLE #TmpTable
                                               (
                                                  IsCopon bit
                                                 ,ProductCode nvarchar(50)COLLATE Arabic_CI_AS
                                                  ,ProductName nvarchar(100)COLLATE Arabic_CI_AS
                                                ) ";
                command.ExecuteNonQuery();
                //Bulk insert into temp table
                using (SqlBulkCopy bulkcopy = new SqlBulkCopy(connection))
                {
                    bulkcopy.BulkCopyTimeout = 0;
                    bulkcopy.DestinationTableName = "#TmpTable";
                    // No column mappings are set, so columns are matched by position: dt must list
                    // the flag, code and name columns in that order with compatible types.
                    bulkcopy.WriteToServer(dt);
                    bulkcopy.Close();
                }
                // Updating destination table, and dropping temp table
                command.CommandTimeout = 0;
                // Rows match on ProductCode, so writing ProductCode back leaves it unchanged, and
                // only IsCopon and ProductName actually change. Rows in dt whose code is not in
                // Product_tb are ignored.
                command.CommandText = @"UPDATE Product_tb SET Product_tb.IsCopon=#TmpTable.IsCopon
                                                ,Product_tb.ProductCode=#TmpTable.ProductCode
                                                 ,Product_tb.ProductName=#TmpTable.ProductName
                                              FROM  Product_tb INNER JOIN #TmpTable  ON  #TmpTable.ProductCode=Product_tb.ProductCode; DROP TABLE #TmpTable;";
                command.ExecuteNonQuery();

                connection.Close();
            }
            finally
            {
                command.Dispose();
            }
        }

        private void dataGridView1_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            DataGridViewCell cell = dataGridView1.Rows[e.RowIndex].Cells[e.ColumnIndex];

            // Puts each cell's text into its tooltip, so text cut off by a fixed column width can
            // be read on hover.
            cell.ToolTipText = e.Value.ToString();
        }

        private void dataGridView1_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            // Header cells are drawn only when data is bound: the background image, then centred
            // bold text shifted 5 pixels down, then a 1-pixel border in the grid colour.
            if (this.dataGridView1.DataSource == null) return;
            StringFormat strFormat = new StringFormat();
            strFormat.Trimming = StringTrimming.Word;
            strFormat.FormatFlags = StringFormatFlags.NoWrap | StringFormatFlags.LineLimit | StringFormatFlags.NoClip;
            strFormat.Alignment = StringAlignment.Center; SolidBrush wb = new SolidBrush(Color.Black);
            int x, y, w, h;
            y = e.CellBounds.Top;
            x = e.CellBounds.Left;
            w = e.CellBounds.Width;
            h = e.CellBounds.Height;
            RectangleF newRect = new RectangleF(x, y + 5, w, h);
            Pen gridLinePen = new Pen(dataGridView1.GridColor);
            gridLinePen.Width = 1;
            for (int j = 0; j < dataGridView1.ColumnCount; j++)
            {
                // Only header cells with a real column index match; the top-left corner cell has
                // ColumnIndex -1 and keeps the default painting.
                if (e.RowIndex < 0 && e.ColumnIndex == j)
                {
                    Font BigText = new Font("Times New Roman", 11, FontStyle.Bold, GraphicsUnit.Point);
                    e.Graphics.DrawImage(Properties.Resources.ColuomBackGround, e.CellBounds);
                    e.Graphics.DrawString(dataGridView1.Columns[j].HeaderText, BigText, wb, newRect, strFormat);
                    e.Graphics.DrawRectangle(gridLinePen, x, y, w, h);
                    // Marking the event handled stops the grid drawing its own header over the
                    // custom one.
                    e.Handled = true;
                    wb.Dispose();

                }
            }
        }

        /// <summary>
        /// Requeries with the current key texts and flags and switches back to the grid tab so the
        /// result is visible.
        /// </summary>
        private void button4_Click(object sender, EventArgs e)
        {
            tabControl1.SelectedIndex = 0;
            dt = cpn.getPrdCopon(btnKey1.Text, btnKey2.Text, btnKey3.Text, btnKey4.Text, btnKey5.Text, Tab1Sel, Tab2Sel, Tab3Sel, Tab4Sel, Tab5Sel);
            dataGridView1.DataSource = dt;
            resize_dgv(dataGridView1);
        }

        /// <summary>
        /// Opens the key-category picker for key 1 as a modal dialog. If the user confirms (select
        /// == 1), a single pick copies the first cell of the picker's current row into the button
        /// text, and a multi-pick sets a fixed caption. Any exception, such as no current row, is
        /// swallowed and leaves the previous text and flag as they were.
        /// </summary>
        private void btnKey1_Click(object sender, EventArgs e)
        {
            ALTENIX.PL.frmKeyCat frm = new ALTENIX.PL.frmKeyCat();
            ALTENIX.PL.frmKeyCat.get_key.dataGridView1.DataSource = str.get_key_cat("1");
            ALTENIX.PL.frmKeyCat.get_key.lblTable.Text += str.get_key_name().Rows[0][0].ToString();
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
            catch
            { }

        }

        /// <summary>
        /// Same as btnKey1_Click for key 2, using column 1 of get_key_name for the label.
        /// </summary>
        private void btnKey2_Click(object sender, EventArgs e)
        {
            ALTENIX.PL.frmKeyCat frm = new ALTENIX.PL.frmKeyCat();
            ALTENIX.PL.frmKeyCat.get_key.dataGridView1.DataSource = str.get_key_cat("2");
            ALTENIX.PL.frmKeyCat.get_key.lblTable.Text += str.get_key_name().Rows[0][1].ToString();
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
            catch
            { }
        }

        /// <summary>
        /// Same pattern for key 3, using column 2 of the key names.
        /// </summary>
        private void btnKey3_Click(object sender, EventArgs e)
        {
            ALTENIX.PL.frmKeyCat frm = new ALTENIX.PL.frmKeyCat();
            ALTENIX.PL.frmKeyCat.get_key.dataGridView1.DataSource = str.get_key_cat("3");
            ALTENIX.PL.frmKeyCat.get_key.lblTable.Text += str.get_key_name().Rows[0][2].ToString();
            ALTENIX.PL.frmKeyCat.get_key.keyNo = "3";
            ALTENIX.PL.frmKeyCat.get_key.querey = true;
            frm.ShowDialog();

            try
            {
                if (frm.select == 1)
                {
                    if(frm.chkMultiChk.Checked == false)
                         btnKey3.Text = frm.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                    else
                        btnKey3.Text = "تحديد جماعي";
                    Tab3Sel = frm.chkMultiChk.Checked;
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Same pattern for key 4, using column 3 of the key names.
        /// </summary>
        private void btnKey4_Click(object sender, EventArgs e)
        {
            ALTENIX.PL.frmKeyCat frm = new ALTENIX.PL.frmKeyCat();
            ALTENIX.PL.frmKeyCat.get_key.dataGridView1.DataSource = str.get_key_cat("4");
            ALTENIX.PL.frmKeyCat.get_key.lblTable.Text += str.get_key_name().Rows[0][3].ToString();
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
            catch
            { }
        }

        /// <summary>
        /// Same pattern for key 5, using column 4 of the key names.
        /// </summary>
        private void btnKey5_Click(object sender, EventArgs e)
        {
            ALTENIX.PL.frmKeyCat frm = new ALTENIX.PL.frmKeyCat();
            ALTENIX.PL.frmKeyCat.get_key.dataGridView1.DataSource = str.get_key_cat("5");
            ALTENIX.PL.frmKeyCat.get_key.lblTable.Text += str.get_key_name().Rows[0][4].ToString();
            ALTENIX.PL.frmKeyCat.get_key.keyNo = "5";
            ALTENIX.PL.frmKeyCat.get_key.querey = true;
            frm.ShowDialog();

            try
            {
                if (frm.select == 1)
                {
                    if(frm.chkMultiChk.Checked == false)
                         btnKey5.Text = frm.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                    else
                        btnKey5.Text = "تحديد جماعي";
                    Tab5Sel = frm.chkMultiChk.Checked;
                }
            }
            catch
            { }
        }

        /// <summary>
        /// The grid is ReadOnly, so its checkbox cells cannot be ticked directly; this handler
        /// flips column 0 in code instead. The current value is read as formatted text, and
        /// anything other than "True" becomes "True".
        /// </summary>
        private void dataGridView1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex != -1)
            {
                if (e.ColumnIndex == 0)
                {
                    if (dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString() == "True")
                        dataGridView1.CurrentRow.Cells[0].Value = "False";
                    else
                        dataGridView1.CurrentRow.Cells[0].Value = "True";
                }
            }
        }

        /// <summary>
        /// The column is looked up by its name literal, so bound data without a column of that name
        /// throws here.
        /// </summary>
        private void btnChekAll_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            for (int k = 0; k < dataGridView1.Rows.Count; k++)
            {
                dataGridView1.Rows[k].Cells["تحديد"].Value = true;
            }
        }

        private void btnUnChekedAll_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            for (int k = 0; k < dataGridView1.Rows.Count; k++)
            {
                dataGridView1.Rows[k].Cells["تحديد"].Value = false;
            }
        }
        private void btnToggelCheck_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            for (int k = 0; k < dataGridView1.Rows.Count; k++)
            {
                // Only a value whose text is "False" becomes true; every other value, including
                // true, becomes false.
                if (dataGridView1.Rows[k].Cells["تحديد"].Value.ToString() == "False")
                    dataGridView1.Rows[k].Cells["تحديد"].Value = true;
                else
                    dataGridView1.Rows[k].Cells["تحديد"].Value = false;
            }
        }

    }
}
