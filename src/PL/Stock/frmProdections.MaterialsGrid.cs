/*
 * Handles the input events of a production form's two item grids, DGV_voucher and DGV_voucher1,
 * plus context-menu commands shared with a side-entry tab. Typed item codes are resolved through
 * prd.search_get_prd or the frmPrdSearch dialog. str.FNgetPrdUnits then fills columns 3 to 6, and
 * str.get_Price_For_Multi_Units supplies a default price from the choice in cmbDefultPrice. After
 * cells change, numeric columns that do not parse are cleared, rounded by Decimal_Point, and
 * totals are recomputed by call_balance or call_balance1; DGV_voucher's painting handler draws
 * amt1 to amt4 in its last row. Most changes require the field edit to equal 1, stopCol limits how
 * far Enter moves along a row, and UnitIndex and UnitRdb carry unit state between lookups.
 */
#region Imports
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ALTENIX;
using ALTENIX.BL;
#endregion
namespace ALTENIX.PL.Stock
{
    public partial class frmProdections : Form
    {
        #region Events
        /// <summary>
        /// Runs when DGV_voucher's current cell loses focus. It commits the edit, clears the
        /// highlight, validates and rounds the numeric columns, wipes unknown item codes, fills a
        /// default price for a newly entered code, and then recomputes totals. The order matters:
        /// totals are computed only after invalid numbers have been blanked.
        /// </summary>
        private void dataGridView1_CellLeave(object sender, DataGridViewCellEventArgs e)
        {


            // If the editing control still holds focus, focus moves back to the grid first, so
            // that EndEdit can commit the typed text into the cell.
            if (DGV_voucher.IsCurrentCellInEditMode)
            {
                DGV_voucher.Focus();
            }
            DGV_voucher.EndEdit();


            // إزالة تلوين الخلية الحالية
            try
            {
                // If the grid has no current cell, the access throws. The empty catch then skips
                // the rest of this block, including the numeric checks.
                int col = DGV_voucher.CurrentCell.ColumnIndex;
                int row = DGV_voucher.CurrentCell.RowIndex;
                // Column 0 is the numbering column; it is never highlighted, so it is not reset
                // here.
                if (col != 0)
                {
                    DataGridViewColumn newColumn = DGV_voucher.Columns[col];
                    newColumn.HeaderCell.Style.BackColor = System.Drawing.SystemColors.ButtonFace; ;
                    DGV_voucher.CurrentCell.Style.BackColor = Color.White;
                    newColumn.HeaderCell.Style.ForeColor = Color.Black;
                    DGV_voucher.CurrentCell.Style.ForeColor = Color.Black;
                }
                // Only in edit mode. Columns 4 to 8 are blanked when their text is not a decimal.
                // Then columns 4 to 6 are rounded with the ColType.PointAmount precision and
                // column 7 with the literal given.
                if (edit == 1)
                {
                    chk_numiric(4);
                    chk_numiric(5);
                    chk_numiric(6);
                    chk_numiric(7);
                    chk_numiric(8);
                    Decimal_Point(4, (int)ColType.PointAmount, DGV_voucher);
                    Decimal_Point(5, (int)ColType.PointAmount, DGV_voucher);
                    Decimal_Point(6, (int)ColType.PointAmount, DGV_voucher);
                    Decimal_Point(7, 18, DGV_voucher); 
                }
            }

            catch
            {
            }
            #region مسح تنسيق الخلايا
            // Drops any style object set on individual cells in every row, so no cell-level
            // colouring survives leaving a cell. The cost grows with rows times columns.
            for (int r = 0; r < DGV_voucher.RowCount; r++)
            {
                for (int c = 0; c < DGV_voucher.ColumnCount; c++)
                {

                    if (DGV_voucher.Rows[r].Cells[c].HasStyle)
                        DGV_voucher.Rows[r].Cells[c].Style = null;
                }
            }
            #endregion

            // Looks up the typed code in PrdCard with a DataTable filter expression. Single quotes
            // are doubled so the code stays inside the string literal; for example, A'1 becomes
            // '[رمز المادة] = 'A''1''. With no match, the code and columns 2 and 3 are emptied.
            if (frmMain.get_main.PrdCard.Select("[رمز المادة] = '" + DGV_voucher.CurrentRow.Cells[(int)col.ColItemCode].FormattedValue.ToString().Replace("'", "''") + "'").Length == 0)
            { //يمسح إسم المادة في حال لم يكن موجود
                DGV_voucher.CurrentRow.Cells[(int)col.ColItemCode].Value = "";
                DGV_voucher.CurrentRow.Cells[2].Value = "";
                DGV_voucher.CurrentRow.Cells[3].Value = "";
            }
            // A default price is filled only when leaving column 1 in edit mode, with a code
            // present, price column 7 still empty, and a price choice other than index 0. The
            // combo index is shifted by one into the price table's columns, so index 2 reads
            // column 1 of the table's first row for unit 1. The table must have at least one row.
            if (edit == 1 && e.ColumnIndex == 1)
            {
                if (DGV_voucher.CurrentRow.Cells[(int)col.ColItemCode].FormattedValue.ToString() != "" &&
                    DGV_voucher.CurrentRow.Cells[7].FormattedValue.ToString() == "" &&
                    cmbDefultPrice.SelectedIndex != 0 && cmbDefultPrice.SelectedIndex != 0)
                { //حساب سعر الافتراضي
                    DGV_voucher.CurrentRow.Cells[7].Value = str.get_Price_For_Multi_Units(DGV_voucher.CurrentRow.Cells[(int)col.ColItemCode].FormattedValue.ToString(), 1).Rows[0][cmbDefultPrice.SelectedIndex - 1].ToString();
                }
            }
            // Recomputes the totals after all the cleanup above, so blanked cells are not counted.
            call_balance();

        }
        /// <summary>
        /// Commits any pending edit and tests the current row's cell in the given column with
        /// Decimal.TryParse under the current culture. The parsed number is discarded; only failure
        /// matters, and it replaces the cell with an empty string. For example, "12a" becomes "",
        /// and an empty cell stays empty.
        /// </summary>
        void chk_numiric(int cell)
        {
            DGV_voucher.EndEdit();
            Decimal p;
            bool g = Decimal.TryParse(DGV_voucher.CurrentRow.Cells[cell].FormattedValue.ToString(), out p);
            if (!g) DGV_voucher.CurrentRow.Cells[cell].Value = "";
        }
        /// <summary>
        /// Same check as chk_numiric, applied to DGV_voucher1 instead of DGV_voucher.
        /// </summary>
        void chk_numiric1(int cell)
        {
            DGV_voucher1.EndEdit();
            Decimal p;
            bool g = Decimal.TryParse(DGV_voucher1.CurrentRow.Cells[cell].FormattedValue.ToString(), out p);
            if (!g) DGV_voucher1.CurrentRow.Cells[cell].Value = "";
        }
        /// <summary>
        /// Chooses which context menu a right click opens. col stays 0 when there is no current
        /// cell.
        /// </summary>
        void dataGridView1_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            int col = 0;
            try
            {
                col = DGV_voucher.CurrentCell.ColumnIndex;
            }
            catch { }

            // contextMenuStrip1 needs edit mode, column 0 and full-row selection. It is tested
            // before the empty-grid return, so it can open even when the grid has no rows.
            if (e.Button == MouseButtons.Right && edit == 1 && col == 0 && DGV_voucher.SelectionMode == DataGridViewSelectionMode.FullRowSelect)
                contextMenuStrip1.Show(Control.MousePosition);

            if (DGV_voucher.Rows.Count == 0) return;
            // contextMenuStrip2 opens on any column but 0, whether or not edit mode is on.
            if (e.Button == MouseButtons.Right && col != 0)
            {
                contextMenuStrip2.Show(Control.MousePosition);
            }
        }
       

        /// <summary>
        /// Custom-paints DGV_voucher. Header cells get a background image and bold centred text,
        /// with the current column in blue on the selectedColumn image in edit mode. Numbering
        /// cells in column 0 show their value. The grid's last row becomes a totals row. Each
        /// painted cell sets e.Handled so the default painting is skipped. If there is no current
        /// cell, the read below throws, the empty catch ends the handler, and the grid paints
        /// normally.
        /// </summary>
        void dataGridView1_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            try
            {
                
                SolidBrush b = new SolidBrush(Color.Black);
                int col = DGV_voucher.CurrentCell.ColumnIndex;
                StringFormat f = new StringFormat();
                f.Alignment = StringAlignment.Center;

                int x = e.CellBounds.X;
                int y = e.CellBounds.Y;

                int w = e.CellBounds.Width;
                int h = e.CellBounds.Height;
                // Text is drawn in a rectangle moved 5 pixels down from the cell bounds. The
                // border uses the unshifted bounds.
                RectangleF r = new RectangleF(x, y + 5, w, h);
                Pen p = new Pen(DGV_voucher.GridColor, 1);

                // ملون اسماء الاعمدة
                for (int j = 0; j < DGV_voucher.ColumnCount; j++)
                {
                    // The loop only finds j equal to e.ColumnIndex; a header cell has RowIndex -1.
                    if (e.RowIndex < 0 && e.ColumnIndex == j)
                    {
                        Font headerFont = new Font("Times New Roman", 11, FontStyle.Bold, GraphicsUnit.Point);
                        if(j==col && edit==1)
                            b = new SolidBrush(Color.Blue);
                        else
                            b = new SolidBrush(Color.Black);
                        if(j==col && edit==1)
                            e.Graphics.DrawImage(ALTENIX.Properties.Resources.selectedColumn, e.CellBounds);
                        else  e.Graphics.DrawImage(ALTENIX.Properties.Resources.ColuomBackGround, e.CellBounds);
                        e.Graphics.DrawString(DGV_voucher.Columns[j].HeaderText, headerFont, b, r, f);
                        e.Graphics.DrawRectangle(p, x, y, w, h);
                        e.Handled = true;
                        b.Dispose();
                    }
                }

                // ملون عمود الترقيم
                for (int j = 0; j < DGV_voucher.RowCount; j++)
                {
                    // Paints column 0 of every row, including the last. The totals loop below then
                    // repaints the last row's column 0 with background and border but no text.
                    if (e.RowIndex == j  && e.ColumnIndex == 0)
                    {
                        Font headerFont = new Font("Times New Roman", 11, FontStyle.Bold, GraphicsUnit.Point);
                        b = new SolidBrush(Color.Black);
                        e.Graphics.DrawImage(ALTENIX.Properties.Resources.ColuomBackGround, e.CellBounds);
                        e.Graphics.DrawString(DGV_voucher.Rows[j].Cells[0].Value.ToString(), headerFont, b, e.CellBounds, f);
                        e.Handled = true;
                        b.Dispose();
                    }
                }


                //سطر المجاميع الأخير
                for (int j = 0; j < DGV_voucher.ColumnCount; j++)
                {
                    // Every cell of the last row gets the background image. Only columns 4, 5, 6
                    // and 8 get the amt1 to amt4 strings, and column 1 gets the totals label.
                    if (e.RowIndex == DGV_voucher.Rows.Count -1 && e.ColumnIndex == j)
                    {
                        Font headerFont = new Font("Times New Roman", 11, FontStyle.Bold, GraphicsUnit.Point);
                        b = new SolidBrush(Color.Black);
                        e.Graphics.DrawImage(ALTENIX.Properties.Resources.ColuomBackGround, e.CellBounds);
                        if (j == 4) e.Graphics.DrawString(amt1, headerFont, b, r, f);
                        if (j == 5) e.Graphics.DrawString(amt2, headerFont, b, r, f);
                        if (j == 6) e.Graphics.DrawString(amt3, headerFont, b, r, f);
                        if (j == 8) e.Graphics.DrawString(amt4, headerFont, b, r, f);
                        if (j == 1) e.Graphics.DrawString("مجـــاميــع", headerFont, b, r, f);

                     

                        e.Graphics.DrawRectangle(p, x, y, w, h);
                        e.Handled = true;
                        b.Dispose();
                    }
                }
                
            }
            catch { }
        }


        /// <summary>
        /// Double-clicking a column header opens a frmColumnsSearch for that column. The new window
        /// is configured first; any already-open instance, found by name in Application.OpenForms,
        /// is then closed, so at most one stays open, owned by this form.
        /// </summary>
        void dataGridView1_ColumnHeaderMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex == -1)
            { 
                int col = DGV_voucher.Columns[e.ColumnIndex].Index;
                frmColumnsSearch w = new frmColumnsSearch();
                // رقمي فقط
                if (col == 4 || col == 5 || col == 6 || col == 7)
                    w.isNum = true;

                // ممنوع التعديل
                if (DGV_voucher.Columns[col].ReadOnly)
                    w.enable_replace = 1;

                w.lblColName.Text = DGV_voucher.Columns[col].Name;
                w.dgv = DGV_voucher;
                if (DGV_voucher.CurrentCell != null) w.selectedRow = DGV_voucher.CurrentCell.RowIndex;
                w.col = DGV_voucher.Columns[e.ColumnIndex].Index;
                // The new window is not shown yet, so this lookup can only find an earlier
                // instance.
                Form fname1 = Application.OpenForms["frmColumnsSearch"];
                if (fname1 != null)
                    fname1.Close();
                w.Show(this);
            }
        }

        /// <summary>
        /// Runs each time a cell editor is shown. The TextBox editor is reused across cells, so its
        /// settings must be reset every time.
        /// </summary>
        void dataGridView1_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {

            #region قبل المساعدة
            //حدث اثناء التحرير
            if (e.Control is DataGridViewTextBoxEditingControl)
            {
                DataGridViewTextBoxEditingControl TB = e.Control as DataGridViewTextBoxEditingControl;
                // Removing the handler before adding it keeps exactly one PreviewKeyDown
                // subscription on the reused editor. Without this, each key would run the handler
                // once for every time the editor had been shown.
                TB.PreviewKeyDown -= new PreviewKeyDownEventHandler(dataGridView1_PreviewKeyDown);
                TB.PreviewKeyDown += new PreviewKeyDownEventHandler(dataGridView1_PreviewKeyDown);
            }

            System.Data.DataTable dtk = new System.Data.DataTable();
            // Reloads the full product list on every editor show and takes column 1 of each row as
            // the suggestion text.
            dtk = prd.search_get_prd("");
            AutoCompleteStringCollection source = new AutoCompleteStringCollection();
            foreach (DataRow drow in dtk.Rows)
            {
                source.Add(drow[1].ToString());
            }
            if (DGV_voucher.CurrentCell.ColumnIndex == (int)col.ColItemCode)
            {
                TextBox textbox;
                textbox = e.Control as TextBox;
                if (textbox != null)
                {
                    textbox.AutoCompleteMode = AutoCompleteMode.Suggest;
                    textbox.AutoCompleteSource = AutoCompleteSource.CustomSource;
                    textbox.AutoCompleteCustomSource = source;
                }
            }
            else
            {
                TextBox textbox;
                textbox = e.Control as TextBox;
                if (textbox != null)
                {
                    // Suggestions are turned off for other columns, because the same TextBox would
                    // otherwise keep the item-code suggestions.
                    textbox.AutoCompleteMode = AutoCompleteMode.None;

                }
            }
            #endregion

        }
        
        /// <summary>
        /// Keyboard handler for DGV_voucher's editor. It provides shortcut keys, item lookup on
        /// Enter in column 1, Ctrl+S to mark a stop column, and Enter navigation that wraps rows
        /// and appends rows to dt1. Nothing happens when edit is 0.
        /// </summary>
        void dataGridView1_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (edit == 0)
                return;


            // السابقة
            string oldVlu = "";
            // oldVlu is read before the commit below. The default price is recalculated later only
            // if the code in column 1 then differs from this text.
            if (e.KeyCode == Keys.Return)
                oldVlu = DGV_voucher.CurrentRow.Cells[1].FormattedValue.ToString();

            int row, row2, col;
            try
            {
                // Without a current cell, row and col fall back to 0.
                row = DGV_voucher.CurrentCell.RowIndex;
                row2 = DGV_voucher.CurrentCell.RowIndex;
                col = DGV_voucher.CurrentCell.ColumnIndex;
            }
            catch
            {
                row = 0;
                row2 = 0;
                col = 0;
            }

            #region فتح مساعدة 
            if (e.KeyCode == Keys.F12)
            {
                // F12 reuses the double-click handler with the current cell's coordinates.
                dataGridView1_CellDoubleClick(DGV_voucher,
                    new DataGridViewCellEventArgs(DGV_voucher.CurrentCell.ColumnIndex, DGV_voucher.CurrentRow.Index));
            }
            #endregion

            // رصيد الربط
            if (e.KeyCode == Keys.F3)
            {
                txtCloseBalance.PerformClick();
            }

            // حذف سطر
            if (e.KeyCode == Keys.F4)
            {
               btnDelRow.PerformClick();
            }

            // مضاعفة تكليف
            if (e.KeyCode == Keys.F5)
            {
               btnDuplicate.PerformClick();
            }

            // دخال سطر
            if (e.KeyCode == Keys.Insert)
            {
               btnInertRow.PerformClick();
            }

            // Commits the typed text so the lookups below read it through FormattedValue.
            if (e.KeyCode == Keys.Return)
                DGV_voucher.EndEdit();


            // البحث عن برقم المادة
            if (e.KeyCode == Keys.Return && col == 1  && edit == 1 && DGV_voucher.CurrentRow.Cells[1].FormattedValue.ToString() != "")
            {
                // Exactly one match fills the row directly; any other count opens the search
                // dialog. The name is written to cell 2 before cell 1 is replaced by the matched
                // code, because each search re-queries by cell 1's text. Column 3 of the match
                // supplies UnitIndex.
                DGV_voucher.EndEdit();
                if (prd.search_get_prd(DGV_voucher.CurrentRow.Cells[1].FormattedValue.ToString()).Rows.Count == 1 && DGV_voucher.CurrentRow.Cells[1].FormattedValue.ToString() != "")
                {
                    UnitIndex = Convert.ToInt32(prd.search_get_prd(DGV_voucher.CurrentRow.Cells[1].FormattedValue.ToString()).Rows[0][3].ToString());
                    DGV_voucher.CurrentRow.Cells[2].Value = prd.search_get_prd(DGV_voucher.CurrentRow.Cells[1].FormattedValue.ToString()).Rows[0][1].ToString();
                    DGV_voucher.CurrentRow.Cells[1].Value = prd.search_get_prd(DGV_voucher.CurrentRow.Cells[1].FormattedValue.ToString()).Rows[0][0].ToString();
                    // A blank quantity defaults to "1" before FNgetPrdUnits runs.
                    if (DGV_voucher.Rows[row].Cells[4].FormattedValue.ToString() == "") //الكمية
                        DGV_voucher.Rows[row].Cells[4].Value = "1";

                    str.FNgetPrdUnits(DGV_voucher.Rows[row].Cells[1].Value.ToString(), UnitIndex, "1", DGV_voucher, row, 3, 4, 5, 6, 1);

                    // The price is taken from column SelectedIndex - 1 of the first price row for
                    // the looked-up UnitIndex.
                    if (cmbDefultPrice.SelectedIndex != 0 && DGV_voucher.Rows[row].Cells[1].FormattedValue.ToString() != oldVlu)   //حساب سعر الافتراضي
                    {
                        DGV_voucher.Rows[row].Cells[7].Value = str.get_Price_For_Multi_Units(
                            DGV_voucher.CurrentRow.Cells[1].FormattedValue.ToString(), UnitIndex).Rows[0][
                             cmbDefultPrice.SelectedIndex - 1].ToString();
                    }

                    row_num(DGV_voucher); auto_size_col(DGV_voucher, 0);
                    // After a match, the cursor moves to column 3 of the same row.
                    DGV_voucher.CurrentCell = DGV_voucher[3, row];
                }
                else
                {
                    if (DGV_voucher.CurrentRow.Cells[1].FormattedValue.ToString() != "")
                    {

                        //   فتح واجهة البحث
                        frmPrdSearch.get_PrdSearch.txtSearch.Text = DGV_voucher.CurrentRow.Cells[1].FormattedValue.ToString();
                        // The dialog opens pre-filled with the typed text; select equal to 1 means
                        // a product was chosen. A chosen product uses unit index 1 instead of a
                        // looked-up UnitIndex.
                        frmPrdSearch.get_PrdSearch.ShowDialog();
                        if (frmPrdSearch.get_PrdSearch.select == 1)
                        {                            
                            DGV_voucher.Rows[row].Cells[1].Value = frmPrdSearch.get_PrdSearch.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString();
                            DGV_voucher.Rows[row].Cells[2].Value = frmPrdSearch.get_PrdSearch.dataGridView1.CurrentRow.Cells[1].FormattedValue.ToString();

                            if (DGV_voucher.Rows[row].Cells[4].FormattedValue.ToString() == "") //الكمية
                                DGV_voucher.Rows[row].Cells[4].Value = "1";

                            str.FNgetPrdUnits(DGV_voucher.Rows[row].Cells[1].Value.ToString(), 1, "1", DGV_voucher, row, 3, 4, 5, 6, 1);

                            if (cmbDefultPrice.SelectedIndex != 0 && DGV_voucher.Rows[row].Cells[1].FormattedValue.ToString() != oldVlu)   //حساب سعر الافتراضي
                            {
                                DGV_voucher.Rows[row].Cells[7].Value = str.get_Price_For_Multi_Units(
                                    DGV_voucher.CurrentRow.Cells[1].FormattedValue.ToString(), 1).Rows[0][
                                    cmbDefultPrice.SelectedIndex - 1].ToString();
                            }

                            row_num(DGV_voucher); auto_size_col(DGV_voucher, 0);
                            DGV_voucher.CurrentCell = DGV_voucher[3, row];
                        }
                    }
                }
            }
            #region تحديد الادخال المتتالي
            //تحديد الادخال عدد الاعمدة المرغوبة
            if (e.KeyData == (Keys.S | Keys.Control) && edit == 1)
            {
                // Ctrl+S records the current column as stopCol. Columns after it turn orange to
                // show where Enter navigation will wrap. If the colouring fails, stopCol returns
                // to 0, which means no limit.
                stopCol = DGV_voucher.CurrentCell.ColumnIndex;
                for (int x = 0; x < DGV_voucher.ColumnCount; x++)
                {
                    DGV_voucher.Columns[x].DefaultCellStyle.BackColor = Color.White;
                }

                try
                {
                    for (int d = stopCol + 1; d < DGV_voucher.ColumnCount; d++)
                        DGV_voucher.Columns[d].DefaultCellStyle.BackColor = Color.Orange;
                }
                catch
                {
                    stopCol = 0;
                }
            }
            #endregion

            #region مسافة افقية 
            // Enter navigation runs only in edit mode and not on the grid's last row, which is
            // painted as the totals row.
            if (e.KeyData == Keys.Return && edit == 1 && DGV_voucher.CurrentCell.RowIndex != DGV_voucher.Rows.Count - 1)
            {
                DGV_voucher.EndEdit();
                //تعريف ثابت الخلايا
                int col_enter;
                // col_enter is one past the last column reachable by Enter. For example, with
                // stopCol 5, Enter from columns 1 to 4 moves right, and Enter from column 5 wraps
                // to column 1 of the next row. With stopCol 0, wrapping happens only after the
                // last column.
                if (stopCol == 0) col_enter = DGV_voucher.ColumnCount;
                else col_enter = stopCol + 1;

                // متغير العمود الحالي
                int curCol = DGV_voucher.CurrentCell.ColumnIndex;
                int curRow = DGV_voucher.CurrentCell.RowIndex;
                int old_row = DGV_voucher.CurrentCell.RowIndex;
                //مسافة افقية تحديد العمود والسطر اعتماداً على اشارة الاعمدة المرغوبةباللون البرتقالي
                if (curCol < col_enter - 1)
                {
                    // Skips hidden columns. curCol advances while the next column is hidden; the
                    // increment after the loop then lands on the first visible one. For example,
                    // from column 3 with column 4 hidden, the cursor reaches column 5. The loop
                    // bound keeps curCol + 1 inside the column range.
                    for (int c = curCol; c < DGV_voucher.ColumnCount - 1; c++)
                        if (!DGV_voucher.Columns[curCol + 1].Visible) curCol++;
                    curCol++;
                }
                else
                {
                    curCol = 1;
                    curRow++;
                }
                // اضافة سطر عند الوصول لاخر سطر بالجدول
                if (curRow == DGV_voucher.RowCount - 1)
                {
                    dt1.Rows.Add();
                    DGV_voucher.DataSource = dt1;
                    row_num(DGV_voucher);
                }
                try
                {
                    DGV_voucher.CurrentCell = DGV_voucher[curCol, curRow];
                }
                catch
                {
                    // Reached when the target cell does not exist, for example when skipping ran
                    // past the last column. The cursor then goes to column 1 of the following row,
                    // adding a row first if it started on the second-to-last row.
                    if (old_row == DGV_voucher.RowCount - 2)
                    {
                        dt1.Rows.Add();
                        DGV_voucher.DataSource = dt1;
                        row_num(DGV_voucher);
                    }
                    DGV_voucher.CurrentCell = DGV_voucher[1, curRow + 1];
                }

            }
            #endregion
            if (e.KeyCode == Keys.Return  || e.KeyCode == Keys.Return)
            {                
                DGV_voucher.EndEdit();
            }
        }

        /// <summary>
        /// Cancels every user delete request on this grid, so the Delete key never removes a row.
        /// Rows are removed through the delete buttons that F4 and the context menu trigger.
        /// </summary>
        void dataGridView1_UserDeletingRow(object sender, DataGridViewRowCancelEventArgs e)
        {
            e.Cancel = true;
        }

        private void frmProdections_Shown(object sender, EventArgs e)
        {

            // Lets pending paint messages run before the grids are sized and data is loaded.
            Application.DoEvents();
            resize_dgv(DGV_voucher);
            resize_dgv(DGV_voucher1);

            dateTextValidate(dtpDate);
            load();

            TabControl tabControl2 = new TabControl();
            // The permission row's column 5 is parsed with Convert.ToBoolean, which accepts "True"
            // or "False" in any case. When it is false, tabPage3 is reparented into a TabControl
            // that is never placed on the form, which removes the tab from view.
            if (!Convert.ToBoolean(gen.getUserSecureCmdPermission("23").Rows[0][5].ToString())) // اظهار الملحق
            {
                tabPage3.Parent = tabControl2;
                tabControl1.Refresh();
            }

        }

        /// <summary>
        /// Treats the picker's placeholder text or an empty text as unset and replaces it with the
        /// current date and time.
        /// </summary>
        private void dateTextValidate(CompleteDateTimePicker.CompleteDateTimePickerControl dtp)
        {
            if (dtp.Text == "00/00/0000" | dtp.Text == string.Empty)
                dtp.Value = DateTime.Now;
        }
        #endregion

        #region Context_Menu
        /// <summary>
        /// The context-menu commands below all route the same way. On tab 0, the command goes to
        /// the button of whichever item grid has focus; on tab 1, it goes to the side-entry button.
        /// If neither grid on tab 0 is focused, nothing happens.
        /// </summary>
        private void toolStripMenuItem1_Click(object sender, EventArgs e) //حذف سطر
        {
            if (tabControl1.SelectedIndex == 0)
            {
                if (DGV_voucher.Focused)
                    btnDelRow.PerformClick();
                if (DGV_voucher1.Focused)
                    btnDelRow1.PerformClick();
            }
            if (tabControl1.SelectedIndex == 1)
                btnDelRowSideEnt.PerformClick();
        }

        /// <summary>
        /// Same routing as the delete command, for the insert-row buttons.
        /// </summary>
        private void حشرسطرعندالمؤشرToolStripMenuItem_Click(object sender, EventArgs e)        //حشر سطر
        {
            if (tabControl1.SelectedIndex == 0)
            {
                if (DGV_voucher.Focused)
                    btnInertRow.PerformClick();
                if (DGV_voucher1.Focused)
                    btnInertRow1.PerformClick();
            }
            if (tabControl1.SelectedIndex == 1)
                btnInertRowSideEnt.PerformClick();
        }

        /// <summary>
        /// Same routing as the delete command, for the move-up buttons.
        /// </summary>
        private void نقلالسطرإلىأعلىToolStripMenuItem_Click(object sender, EventArgs e)         //نقل سطر علي
        {
            if (tabControl1.SelectedIndex == 0)
            {
                if (DGV_voucher.Focused)
                    btnMoveUp.PerformClick();
                if (DGV_voucher1.Focused)
                    btnMoveUp1.PerformClick();
            }
            if (tabControl1.SelectedIndex == 1)
                btnMoveUpSideEnt.PerformClick();
        }


        /// <summary>
        /// Same routing as the delete command, for the move-down buttons.
        /// </summary>
        private void نقلالسطرإلىأسفلToolStripMenuItem_Click(object sender, EventArgs e)         //نقل سطر اسفل
        {
            if (tabControl1.SelectedIndex == 0)
            {
                if (DGV_voucher.Focused)
                    btnMoveDown.PerformClick();
                if (DGV_voucher1.Focused)
                    btnMoveDown1.PerformClick();
            }
            if (tabControl1.SelectedIndex == 1)
                btnMoveDownSideEnt.PerformClick();
        }
        #endregion

        #region الخدمات
        /// <summary>
        /// In edit mode, clicking column 0 switches DGV_voucher1 to full-row selection for row
        /// commands, and any other column restores RowHeaderSelect. With no current cell, col stays
        /// 0, so full-row selection is chosen.
        /// </summary>
        private void dataGridView2_CellClick(object sender, DataGridViewCellEventArgs e)
        {
                int col =0;
            try
            {
                col = DGV_voucher1.CurrentCell.ColumnIndex;
            }
            catch { }

            if (col == 0 && edit == 1)
                DGV_voucher1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            else if (edit == 1)
                DGV_voucher1.SelectionMode = DataGridViewSelectionMode.RowHeaderSelect;
        }

       

        //فتح اوجدة المساعدة بنقرة مزدوجة عن النقر على الخلية
        private void dataGridView2_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Opens the helper dialog for the clicked column of DGV_voucher1: product search for
            // column 1, unit cycling for column 3, price choice for column 7, store for column 10,
            // serial for column 11. Header and last-row clicks are ignored. The row comes from the
            // current cell, not from e.RowIndex.
            if (DGV_voucher1.RowCount == 0) return;
            int row = DGV_voucher1.CurrentCell.RowIndex;
            if (e.RowIndex != -1)
            {
                if (e.ColumnIndex == 1 && edit == 1 && DGV_voucher1.CurrentCell.RowIndex != DGV_voucher1.Rows.Count - 1)
                {
                    try
                    {
                        // A non-empty code is stored in Properties.Settings.Default.PrdID before
                        // the search dialog opens.
                        if (DGV_voucher1.Rows[row].Cells[1].FormattedValue.ToString() != "")
                            Properties.Settings.Default.PrdID = DGV_voucher1.Rows[row].Cells[1].FormattedValue.ToString();
                        frmPrdSearch.get_PrdSearch.ShowDialog();

                        if (frmPrdSearch.get_PrdSearch.select == 1)
                        {
                            // Commits any pending edit before the chosen product is written into
                            // the row.
                            DGV_voucher1.NotifyCurrentCellDirty(true);
                            DGV_voucher1.EndEdit();
                             DGV_voucher1.Rows[row].Cells[1].Value = frmPrdSearch.get_PrdSearch.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString();
                             DGV_voucher1.Rows[row].Cells[(int)col1.ColItemName].Value = frmPrdSearch.get_PrdSearch.dataGridView1.CurrentRow.Cells[1].FormattedValue.ToString();

                            if (DGV_voucher1.Rows[row].Cells[(int)col1.Qty].FormattedValue.ToString() == "")
                                DGV_voucher1.Rows[row].Cells[(int)col1.Qty].Value = "1";

                            // A chosen product starts at unit index 1 with quantity "1", and the
                            // cursor then moves to column 4. Any exception in this block is
                            // swallowed.
                            str.FNgetPrdUnits(DGV_voucher1.Rows[row].Cells[1].Value.ToString(), 1, "1", DGV_voucher1, row, 3, 4, 5, 6, 1);
                            auto_size_col(DGV_voucher1, 0);
                            DGV_voucher1.CurrentCell = DGV_voucher1[4, row];
                        }
                    }
                    catch { }                   
                }
                if (e.ColumnIndex == 3 && edit == 1 && DGV_voucher1.CurrentCell.RowIndex != DGV_voucher1.Rows.Count - 1)
                {
                    // Each double click on column 3 moves to the next unit. FNgetUnitIndex reports
                    // the current index and UnitRdb. UnitRdb 1 keeps the index; 2 or 4 cycle
                    // through indexes 1 to 2; 3 or 5 cycle through 1 to 3. For example, with
                    // UnitRdb 3, index 3 becomes 4 and wraps to 1.
                    str.FNgetUnitIndex(DGV_voucher1.Rows[row].Cells[3].Value.ToString(), DGV_voucher1.Rows[row].Cells[1].Value.ToString(), ref UnitIndex, ref UnitRdb);
                    if (UnitRdb != 1)
                        UnitIndex = UnitIndex + 1;
                    if (UnitRdb == 2 || UnitRdb == 4)
                        if (UnitIndex > 2)
                            UnitIndex = 1;
                    if (UnitRdb == 3 || UnitRdb == 5)
                        if (UnitIndex > 3)
                            UnitIndex = 1;
                    // Recomputes columns 3 to 6 for the new unit using the row's current quantity,
                    // then rounds them and updates totals.
                    str.FNgetPrdUnits(DGV_voucher1.Rows[row].Cells[1].Value.ToString(), UnitIndex, DGV_voucher1.Rows[row].Cells[(int)col1.Qty].Value.ToString(), DGV_voucher1, row, 3, 4, 5, 6, 1);
                    Decimal_Point(4, (int)ColType.PointAmount, DGV_voucher1);
                    Decimal_Point(5, (int)ColType.PointAmount, DGV_voucher1);
                    Decimal_Point(6, (int)ColType.PointAmount, DGV_voucher1);
                    call_balance1();
                    auto_size_col(DGV_voucher1, 0);
                }
                //-------خانة السعر ----------
                if (e.ColumnIndex == 7 && edit == 1 && DGV_voucher1.CurrentCell.RowIndex != DGV_voucher1.Rows.Count - 1 && DGV_voucher1.CurrentRow.Cells[1].FormattedValue.ToString() != "")
                {
                    // select equal to 1 means a price was chosen and is written to column 7.
                    // Totals are recomputed even when the dialog is cancelled.
                    frmSelectPrice.get_SelectPrice.PrdCode = DGV_voucher1.CurrentRow.Cells[1].FormattedValue.ToString();
                        frmSelectPrice.get_SelectPrice.ShowDialog();
                        if (frmSelectPrice.get_SelectPrice.select == 1)
                        {
                            DGV_voucher1.EndEdit();
                            DGV_voucher1.CurrentRow.Cells[7].Value = frmSelectPrice.get_SelectPrice.selectedPrice;
                        }
                    call_balance1();
                    auto_size_col(DGV_voucher1, 0);
                }
                if (e.ColumnIndex == 10 && edit == 1 && DGV_voucher1.CurrentCell.RowIndex != DGV_voucher1.Rows.Count - 1)
                {
                    frmStor.get_Stor.ShowDialog();
                    if (frmStor.get_Stor.select == 1)
                    {
                        DGV_voucher1.CurrentRow.Cells[10].Value = frmStor.get_Stor.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString();
                        auto_size_col(DGV_voucher1, 0); 
                    }
                }

                if (e.ColumnIndex == 11 && edit == 1 && DGV_voucher1.CurrentCell.RowIndex != DGV_voucher1.Rows.Count - 1)
                {
                    // A new serial dialog is created on every double click; its boolean select
                    // reports a choice, taken from column 2 of its grid.
                    frmSearchPrdSerial f = new frmSearchPrdSerial();
                    f.ShowDialog();
                    if (f.select)
                    {
                        DGV_voucher1.CurrentRow.Cells[11].Value = f.dataGridView1.CurrentRow.Cells[2].FormattedValue.ToString();
                        auto_size_col(DGV_voucher1, 0);
                        DGV_voucher1.EndEdit();
                    }
                }
            }
        }
        
        /// <summary>
        /// After an edit in DGV_voucher1, a change to columns 4, 5 or 6 recalculates the related
        /// columns through FNgetPrdUnits. x tells it which column was typed into: 1, 2 or 3. The
        /// unit index is read first; then the typed value is checked, and a non-number is blanked
        /// before it is passed on.
        /// </summary>
        private void dataGridView2_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            if (edit == 0)
                return;

            int col = DGV_voucher1.CurrentCell.ColumnIndex;
            int row = DGV_voucher1.CurrentCell.RowIndex;
            if (edit == 1) // في وضع التحرير فقط
            {
                if (col == 4 ||
                    col == 5 ||
                    col == 6)
                {
                    int x = 0;
                    if (col == 4)
                        x = 1;
                    if (col == 5)
                        x = 2;
                    if (col == 6)
                        x = 3;
                   str.FNgetUnitIndex(DGV_voucher1.Rows[row].Cells[3].Value.ToString(), DGV_voucher1.Rows[row].Cells[1].Value.ToString(), ref UnitIndex, ref UnitRdb);
                   chk_numiric1(col);
                   str.FNgetPrdUnits(DGV_voucher1.Rows[row].Cells[1].Value.ToString(), UnitIndex, DGV_voucher1.Rows[row].Cells[col].Value.ToString(), DGV_voucher1, row, 3, 4, 5, 6,x);
                }
            }
            // Renumbering and totals run for every edited column, not only the quantity columns.
            row_num(DGV_voucher1);        
            
            call_balance1();
            if (edit == 1) // في وضع التحرير فقط
            {
                Decimal_Point(4, (int)ColType.PointAmount, DGV_voucher1);
                Decimal_Point(5, (int)ColType.PointAmount, DGV_voucher1);
                Decimal_Point(6, (int)ColType.PointAmount, DGV_voucher1);                
            }
        }

        /// <summary>
        /// Highlights the entered cell and its header in edit mode; column 0 is never highlighted.
        /// </summary>
        private void dataGridView2_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            int col = DGV_voucher1.CurrentCell.ColumnIndex;
            int row = DGV_voucher1.CurrentCell.RowIndex;
           
            // تلوين خلية حالية                   
            if (col != 0 && edit == 1)
            {
                DataGridViewColumn newColumn = DGV_voucher1.Columns[col];
                newColumn.HeaderCell.Style.BackColor = Color.Orange;
                newColumn.HeaderCell.Style.ForeColor = Color.Blue;
                DGV_voucher1.CurrentCell.Style.BackColor = Color.Yellow;
                DGV_voucher1.CurrentCell.Style.ForeColor = Color.Blue;
            }
        }

        /// <summary>
        /// Sets each cell's tooltip to its value so truncated text can be read on hover. A null
        /// value or a header row throws, and the empty catch leaves the tooltip unchanged.
        /// </summary>
        private void dataGridView2_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            try
            {
                DataGridViewCell c1 = DGV_voucher1.Rows[e.RowIndex].Cells[e.ColumnIndex];
                c1.ToolTipText = e.Value.ToString();
            }
            catch
            {
            }
        }
        #endregion
    }
}
