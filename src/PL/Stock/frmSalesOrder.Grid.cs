/*
 * Handlers for the sales-order form's item grid (DGV_voucher) and its account, salesman, store and
 * project fields. Typing, double-clicks and function keys fill a row's code, name and unit, with
 * quantities in columns 4-6, price in 7 and a value in 9, through pickers and the `str`, `prd` and
 * `rec` helpers; each change then calls call_balance and reformats decimals. The grid's last row
 * is never edited: CellPainting draws it as a totals row from amt1 to amt4, and most handlers skip
 * it by comparing the row with `Rows.Count - 1`. Nothing is edited unless the shared `edit` flag
 * is 1, and Enter moves focus with an optional stop column set by Ctrl+S.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ALTENIX.BL;
using ALTENIX.PL.Account;
using ALTENIX.Properties;

namespace ALTENIX.PL.Stock
{
    public partial class frmSalesOrder : Form
    {
        /// <summary>
        /// Handles double-clicks, and F12 through dataGridView1_PreviewKeyDown, by the column
        /// clicked: 1 opens the product search, 3 steps to the next unit, 9 opens the frmRak picker
        /// and 7 opens the price picker. Each action needs `edit == 1` and a row other than the
        /// totals row; columns 3, 7 and 9 also need a product code in column 1.
        /// </summary>
        private void dataGridView1_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (this.DGV_voucher.RowCount == 0)
                return;
            // The row comes from the current cell rather than from e.RowIndex. The F12 path builds
            // its event args from that same cell, so both callers land on the same row.
            int rowIndex = this.DGV_voucher.CurrentCell.RowIndex;
            if (e.RowIndex == -1)
                return;
            if (e.ColumnIndex == 1 && this.edit == 1 && this.DGV_voucher.CurrentCell.RowIndex != this.DGV_voucher.Rows.Count - 1)
            {
                try
                {
                    // Seeds the search dialog with the row's existing code through the shared
                    // setting. An empty code leaves whatever value the setting already held.
                    if (this.DGV_voucher.Rows[rowIndex].Cells[1].FormattedValue.ToString() != string.Empty)
                        Settings.Default.PrdID = this.DGV_voucher.Rows[rowIndex].Cells[1].FormattedValue.ToString();
                    frmPrdSearch.get_PrdSearch.ShowDialog();
                    if (frmPrdSearch.get_PrdSearch.select == 1)
                    {
                        // Marks the cell dirty and commits any pending edit before the picked
                        // values are written, so the chosen code is not overwritten by text still
                        // in the editor.
                        this.DGV_voucher.NotifyCurrentCellDirty(true);
                        this.DGV_voucher.EndEdit();
                        this.DGV_voucher.Rows[rowIndex].Cells[1].Value = frmPrdSearch.get_PrdSearch.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString();
                        this.DGV_voucher.Rows[rowIndex].Cells[2].Value = frmPrdSearch.get_PrdSearch.dataGridView1.CurrentRow.Cells[1].FormattedValue.ToString();
                        // A new line defaults its quantity to "1" so that FNgetPrdUnits has a
                        // number to spread across the unit columns.
                        if (this.DGV_voucher.Rows[rowIndex].Cells[4].FormattedValue.ToString() == string.Empty)
                            this.DGV_voucher.Rows[rowIndex].Cells[4].Value = "1";
                        // Loads unit 1 for the picked product into columns 3 to 6 of this row,
                        // starting from the quantity in column 4 (the final argument 1).
                        this.str.FNgetPrdUnits(this.DGV_voucher.Rows[rowIndex].Cells[1].Value.ToString(), 1, this.DGV_voucher.Rows[rowIndex].Cells[4].FormattedValue.ToString(), this.DGV_voucher, rowIndex, 3, 4, 5, 6, 1);
                        this.auto_size_col(this.DGV_voucher, 0);
                        this.DGV_voucher.CurrentCell = this.DGV_voucher[4, rowIndex];
                    }
                }
                catch
                {
                }
            }
            if (e.ColumnIndex == 3 && this.edit == 1 && this.DGV_voucher.CurrentCell.RowIndex != this.DGV_voucher.Rows.Count - 1 && this.DGV_voucher.Rows[rowIndex].Cells[1].FormattedValue.ToString() != string.Empty)
            {
                // FNgetUnitIndex fills UnitIndex and UnitRdb by reference, from the row's current
                // unit name and product code.
                this.str.FNgetUnitIndex(this.DGV_voucher.Rows[rowIndex].Cells[3].Value.ToString(), this.DGV_voucher.Rows[rowIndex].Cells[1].Value.ToString(), ref this.UnitIndex, ref this.UnitRdb);
                // Steps to the next unit, but only when UnitRdb is not 1; with UnitRdb 1 the index
                // stays the same and the row is only recomputed.
                if (this.UnitRdb != 1)
                    ++this.UnitIndex;
                // Wraps the index back to 1 past the last unit: past 2 when UnitRdb is 2 or 4, and
                // past 3 when it is 3 or 5. For example, UnitRdb 3 with UnitIndex 3 becomes 4 and
                // then wraps to 1.
                if ((this.UnitRdb == 2 || this.UnitRdb == 4) && this.UnitIndex > 2)
                    this.UnitIndex = 1;
                if ((this.UnitRdb == 3 || this.UnitRdb == 5) && this.UnitIndex > 3)
                    this.UnitIndex = 1;
                // Recomputes the unit name and the three quantity columns for the new unit from
                // column 4's value, then reformats them and refreshes the totals.
                this.str.FNgetPrdUnits(this.DGV_voucher.Rows[rowIndex].Cells[1].Value.ToString(), this.UnitIndex, this.DGV_voucher.Rows[rowIndex].Cells[4].Value.ToString(), this.DGV_voucher, rowIndex, 3, 4, 5, 6, 1);
                this.Decimal_Point(4, 19);
                this.Decimal_Point(5, 19);
                this.Decimal_Point(6, 19);
                this.call_balance();
                this.auto_size_col(this.DGV_voucher, 0);
            }
            if (e.ColumnIndex == 9 && this.edit == 1 && (this.DGV_voucher.CurrentCell.RowIndex != this.DGV_voucher.Rows.Count - 1 && this.DGV_voucher.CurrentRow.Cells[1].FormattedValue.ToString() != string.Empty))
            {
                // frmRak is a shared dialog, and its `select` flag tells whether the user picked a
                // row or closed the dialog.
                frmRak.get_Rak.ShowDialog();
                if (frmRak.get_Rak.select == 1)
                    this.DGV_voucher.CurrentRow.Cells[9].Value = frmRak.get_Rak.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString();
            }
            // Every condition for the price picker is inverted here, so any failing condition
            // returns before the dialog opens.
            if (e.ColumnIndex != 7 || this.edit != 1 || (this.DGV_voucher.CurrentCell.RowIndex == this.DGV_voucher.Rows.Count - 1 || !(this.DGV_voucher.CurrentRow.Cells[1].FormattedValue.ToString() != string.Empty)))
                return;
            frmSelectPrice.get_SelectPrice.PrdCode = this.DGV_voucher.CurrentRow.Cells[1].FormattedValue.ToString();
            frmSelectPrice.get_SelectPrice.ShowDialog();
            if (frmSelectPrice.get_SelectPrice.select == 1)
            {
                this.DGV_voucher.EndEdit();
                this.DGV_voucher.CurrentRow.Cells[7].Value = frmSelectPrice.get_SelectPrice.selectedPrice;
            }
            // Totals and column widths are refreshed even when no price was picked.
            this.call_balance();
            this.auto_size_col(this.DGV_voucher, 0);
        }

        /// <summary>
        /// Highlights the entered cell and its column header while editing. Column 0, the
        /// row-number column, is never highlighted; dataGridView1_CellLeave undoes the colours.
        /// </summary>
        private void dataGridView1_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            int columnIndex = this.DGV_voucher.CurrentCell.ColumnIndex;
            if (columnIndex == 0 || this.edit != 1)
                return;
            DataGridViewColumn column = this.DGV_voucher.Columns[columnIndex];
            column.HeaderCell.Style.BackColor = Color.Orange;
            column.HeaderCell.Style.ForeColor = Color.Blue;
            this.DGV_voucher.CurrentCell.Style.BackColor = Color.Yellow;
            this.DGV_voucher.CurrentCell.Style.ForeColor = Color.Blue;
        }

        /// <summary>
        /// After a cell edit in edit mode, recomputes the linked quantity columns and then
        /// renumbers rows and refreshes the totals. Here `flag` true means the unit recalculation
        /// is skipped.
        /// </summary>
        private void dataGridView1_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            if (this.edit == 0)
                return;
            int columnIndex = this.DGV_voucher.CurrentCell.ColumnIndex;
            int rowIndex = this.DGV_voucher.CurrentCell.RowIndex;
            bool flag;
            if (this.edit == 1)
            {
                // Only columns 4, 5 and 6 clear `flag`, so edits in any other column do not
                // trigger unit conversion.
                switch (columnIndex)
                {
                    case 4:
                    case 5:
                        flag = false;
                        break;
                    default:
                        flag = columnIndex != 6;
                        break;
                }
                // Without a product code in column 1 or a unit in column 3 there is nothing to
                // convert from, so the recalculation is skipped.
                if (this.DGV_voucher.Rows[rowIndex].Cells[1].FormattedValue.ToString() == string.Empty || this.DGV_voucher.Rows[rowIndex].Cells[3].FormattedValue.ToString() == string.Empty)
                    flag = true;
            }
            else
                flag = true;
            if (!flag)
            {
                // Maps the edited column to the field index FNgetPrdUnits expects: column 4 gives
                // 1, 5 gives 2 and 6 gives 3. For example, editing column 5 recomputes columns 4
                // and 6 from it.
                int fld = 0;
                if (columnIndex == 4)
                    fld = 1;
                if (columnIndex == 5)
                    fld = 2;
                if (columnIndex == 6)
                    fld = 3;
                this.str.FNgetUnitIndex(this.DGV_voucher.Rows[rowIndex].Cells[3].Value.ToString(), this.DGV_voucher.Rows[rowIndex].Cells[1].Value.ToString(), ref this.UnitIndex, ref this.UnitRdb);
                // Non-numeric input is blanked before the value is passed on as the base quantity.
                this.chk_numiric(columnIndex);
                this.str.FNgetPrdUnits(this.DGV_voucher.Rows[rowIndex].Cells[1].Value.ToString(), this.UnitIndex, this.DGV_voucher.Rows[rowIndex].Cells[columnIndex].Value.ToString(), this.DGV_voucher, rowIndex, 3, 4, 5, 6, fld);
            }
            this.row_num(this.DGV_voucher);
            this.call_balance();
            if (this.edit != 1)
                return;
            // Decimal formatting runs only when `edit` is 1, after the totals are computed from
            // the raw values.
            this.Decimal_Point(4, 19);
            this.Decimal_Point(5, 19);
            this.Decimal_Point(6, 19);
        }

        /// <summary>
        /// Sets each cell's tooltip to its value. Cells with a null value throw in ToString and end
        /// in the empty catch, so they get no tooltip.
        /// </summary>
        private void dataGridView1_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            try
            {
                DataGridViewCell cell = this.DGV_voucher.Rows[e.RowIndex].Cells[e.ColumnIndex];
                cell.ToolTipText = e.Value.ToString();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Commits the current edit, then blanks the given column of the current row if its text
        /// does not parse as a decimal. Values already grouped by Decimal_Point, such as
        /// "1,234.50", still parse, because decimal.TryParse accepts thousands separators.
        /// </summary>
        private void chk_numiric(int cell)
        {
            this.DGV_voucher.EndEdit();
            if (decimal.TryParse(this.DGV_voucher.CurrentRow.Cells[cell].FormattedValue.ToString(), out decimal _))
                return;
            this.DGV_voucher.CurrentRow.Cells[cell].Value = "";
        }

        /// <summary>
        /// Runs on leaving a cell: commits the edit, removes the highlight, formats numbers, checks
        /// the product code, blanks non-numeric amounts and may fill a default price. The order
        /// matters, because each step reads values the step before it has committed.
        /// </summary>
        private void dataGridView1_CellLeave(object sender, DataGridViewCellEventArgs e)
        {
            // Focusing the grid itself pulls focus out of the editing control before EndEdit
            // commits the value.
            if (this.DGV_voucher.IsCurrentCellInEditMode)
            {
                this.DGV_voucher.Focus();
            }
            this.DGV_voucher.EndEdit();
            try
            {
                int columnIndex = this.DGV_voucher.CurrentCell.ColumnIndex;
                this.DGV_voucher.CurrentCell.RowIndex.ToString();
                if (columnIndex != 0)
                {
                    DataGridViewColumn column = this.DGV_voucher.Columns[columnIndex];
                    column.HeaderCell.Style.BackColor = SystemColors.ButtonFace;
                    this.DGV_voucher.CurrentCell.Style.BackColor = Color.White;
                    column.HeaderCell.Style.ForeColor = Color.Black;
                    this.DGV_voucher.CurrentCell.Style.ForeColor = Color.Black;
                }
                if (this.edit == 1)
                {
                    this.Decimal_Point(4, 19);
                    this.Decimal_Point(5, 19);
                    this.Decimal_Point(6, 19);
                    // Column 7 is formatted with the digit setting in Point_DT column 18, while
                    // the quantity columns 4 to 6 use column 19.
                    this.Decimal_Point(7, 18);
                }
            }
            catch
            {
            }
            // Clears every per-cell style on the grid, which removes the yellow highlights left by
            // dataGridView1_CellEnter, including on cells that are no longer current.
            for (int index1 = 0; index1 < this.DGV_voucher.RowCount; ++index1)
            {
                for (int index2 = 0; index2 < this.DGV_voucher.ColumnCount; ++index2)
                {
                    if (this.DGV_voucher.Rows[index1].Cells[index2].HasStyle)
                        this.DGV_voucher.Rows[index1].Cells[index2].Style = null;
                }
            }
            // Looks the row's code up in the shared product table, doubling single quotes so the
            // code can sit inside the quoted filter. An unknown or empty code clears the code,
            // name and unit cells.
            if (frmMain.get_main.PrdCard.Select("[رمز المادة] = '" + this.DGV_voucher.CurrentRow.Cells[1].FormattedValue.ToString().Replace("'", "''") + "'").Length == 0)
            {
                this.DGV_voucher.CurrentRow.Cells[1].Value = "";
                this.DGV_voucher.CurrentRow.Cells[2].Value = "";
                this.DGV_voucher.CurrentRow.Cells[3].Value = "";
            }
            // Columns 4 to 8 keep only numeric text; anything else becomes empty.
            this.chk_numiric(4);
            this.chk_numiric(5);
            this.chk_numiric(6);
            this.chk_numiric(7);
            this.chk_numiric(8);
            // On leaving the code column with no price yet, fills column 7 from the product's
            // unit-1 price row. The price column is chosen by the default-price combo minus one,
            // so SelectedIndex 2 reads column 1, and SelectedIndex 0 means no default price.
            if (this.edit == 1 && e.ColumnIndex == 1 && (this.DGV_voucher.CurrentRow.Cells[1].FormattedValue.ToString() != string.Empty && this.DGV_voucher.CurrentRow.Cells[7].FormattedValue.ToString() == string.Empty) && this.cmbDefultPrice.SelectedIndex != 0)
                this.DGV_voucher.CurrentRow.Cells[7].Value = this.str.get_Price_For_Multi_Units(this.DGV_voucher.CurrentRow.Cells[1].FormattedValue.ToString(), 1).Rows[0][this.cmbDefultPrice.SelectedIndex - 1].ToString();
            this.call_balance();
        }

        /// <summary>
        /// Formats the numeric value in column `cell` of the current row using the decimal-digit
        /// pattern stored in Point_DT row 0, column `col`, with thousands grouping. If that pattern
        /// were "00", 1234.5 would become "1,234.50". Non-numeric text is left as it is.
        /// </summary>
        private void Decimal_Point(int cell, int col)
        {
            this.DGV_voucher.EndEdit();
            if (!decimal.TryParse(this.DGV_voucher.CurrentRow.Cells[cell].FormattedValue.ToString(), out decimal _))
                return;
            this.DGV_voucher.CurrentRow.Cells[cell].Value = Convert.ToString(string.Format("{0:#,0." + this.Point_DT.Rows[0][col].ToString() + "}", Convert.ToDecimal(this.DGV_voucher.CurrentRow.Cells[cell].Value.ToString())));
        }

        /// <summary>
        /// Custom-paints three kinds of cells: the header cells, the row-number cells in column 0
        /// and every cell of the last (totals) row. Setting e.Handled stops the grid's default
        /// painting for those cells; all other cells paint normally.
        /// </summary>
        private void dataGridView1_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            try
            {
                SolidBrush solidBrush = new SolidBrush(Color.Black);
                int columnIndex = this.DGV_voucher.CurrentCell.ColumnIndex;
                StringFormat format = new StringFormat();
                format.Alignment = StringAlignment.Center;
                int cellBoundX;
                int y1 = cellBoundX = e.CellBounds.Y;
                int x = cellBoundX = e.CellBounds.X;
                int width = cellBoundX = e.CellBounds.Width;
                int height = cellBoundX = e.CellBounds.Height;
                // The text box is pushed 5 pixels down from the top of the cell for the header and
                // totals text.
                RectangleF layoutRectangle = new RectangleF(x, y1 + 5, width, height);
                Pen pen = new Pen(this.DGV_voucher.GridColor, 1f);
                for (int index = 0; index < this.DGV_voucher.ColumnCount; ++index)
                {
                    // Header cells arrive with RowIndex -1. In edit mode the current column's
                    // header gets the selected background and blue text, so the highlight follows
                    // the cursor.
                    if (e.RowIndex < 0 && e.ColumnIndex == index)
                    {
                        Font font = new Font("Times New Roman", 11f, FontStyle.Bold, GraphicsUnit.Point);
                        solidBrush = index != columnIndex || this.edit != 1 ? new SolidBrush(Color.Black) : new SolidBrush(Color.Blue);
                        if (index == columnIndex && this.edit == 1)
                            e.Graphics.DrawImage(Resources.selectedColumn, e.CellBounds);
                        else
                            e.Graphics.DrawImage(Resources.ColuomBackGround, e.CellBounds);
                        e.Graphics.DrawString(this.DGV_voucher.Columns[index].HeaderText, font, solidBrush, layoutRectangle, format);
                        e.Graphics.DrawRectangle(pen, x, y1, width, height);
                        e.Handled = true;
                        solidBrush.Dispose();
                    }
                }
                for (int index = 0; index < this.DGV_voucher.RowCount; ++index)
                {
                    // Draws column 0 with the background image and the row number centred. This
                    // reads Cells[0].Value, which dataGridView1_CellEndEdit and the other handlers
                    // refresh through row_num.
                    if (e.RowIndex == index && e.ColumnIndex == 0)
                    {
                        Graphics graphics = e.Graphics;
                        e.Graphics.DrawImage(Resources.ColuomBackGround, e.CellBounds);

                        Font font = new Font("Times New Roman", 11f, FontStyle.Bold, GraphicsUnit.Point);
                        SolidBrush brush = new SolidBrush(Color.Black);

                        graphics.DrawString(this.DGV_voucher.Rows[index].Cells[0].Value.ToString(), font, brush, (RectangleF)e.CellBounds, format);
                        e.Handled = true;
                        brush.Dispose();
                    }
                }
                for (int index = 0; index < this.DGV_voucher.ColumnCount; ++index)
                {
                    // The last row is drawn as a totals bar: amt1 to amt3 under the quantity
                    // columns 4 to 6, amt4 under column 8 and a fixed label under column 1. Any
                    // typed content in that row is not shown.
                    if (e.RowIndex == this.DGV_voucher.Rows.Count - 1 && e.ColumnIndex == index)
                    {
                        Font font = new Font("Times New Roman", 11f, FontStyle.Bold, GraphicsUnit.Point);
                        SolidBrush brush = new SolidBrush(Color.Black);
                        e.Graphics.DrawImage(Resources.ColuomBackGround, e.CellBounds);
                        if (index == 4)
                            e.Graphics.DrawString(this.amt1, font, brush, layoutRectangle, format);
                        if (index == 5)
                            e.Graphics.DrawString(this.amt2, font, brush, layoutRectangle, format);
                        if (index == 6)
                            e.Graphics.DrawString(this.amt3, font, brush, layoutRectangle, format);
                        if (index == 8)
                            e.Graphics.DrawString(this.amt4, font, brush, layoutRectangle, format);
                        if (index == 1)
                            e.Graphics.DrawString("مجـــاميــع", font, brush, layoutRectangle, format);
                        e.Graphics.DrawRectangle(pen, x, y1, width, height);
                        e.Handled = true;
                        brush.Dispose();
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Opens the account search in mode 1, preset with the typed account ID. On a pick it
        /// copies the ID and name back into the two text boxes.
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            frmAccNameSearch.get_AccNameSearch.mode = 1;
            if (this.txtAccID.Text != string.Empty)
                Settings.Default.AccID = this.txtAccID.Text;
            frmAccNameSearch.get_AccNameSearch.ShowDialog();
            if (frmAccNameSearch.get_AccNameSearch.select != 1)
                return;
            this.txtAccID.Text = frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[0].Value.ToString();
            this.txtAccName.Text = frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[1].Value.ToString();
            this.txtAccID.Focus();
        }

        /// <summary>
        /// On leaving the account ID box, clears the ID and the name when Search_acc_name finds no
        /// rows for the typed text.
        /// </summary>
        private void txtAccID_Leave(object sender, EventArgs e)
        {
            this.txtAccID.BackColor = Color.White;
            if (this.rec.Search_acc_name(this.txtAccID.Text).Rows.Count != 0)
                return;
            this.txtAccID.Clear();
            this.txtAccName.Clear();
        }

        /// <summary>
        /// Each time an editor opens, it rewires the text box's key handler and sets autocomplete.
        /// Column 1 suggests every product's column-1 value from get_prd; other columns turn
        /// suggestions off.
        /// </summary>
        private void dataGridView1_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            if (e.Control is DataGridViewTextBoxEditingControl)
            {
                DataGridViewTextBoxEditingControl control = e.Control as DataGridViewTextBoxEditingControl;
                // The grid reuses one editing control, so the handler is removed before it is
                // added, which keeps it attached exactly once.
                control.PreviewKeyDown -= new PreviewKeyDownEventHandler(this.dataGridView1_PreviewKeyDown);
                control.PreviewKeyDown += new PreviewKeyDownEventHandler(this.dataGridView1_PreviewKeyDown);
            }
            DataTable dataTable = new DataTable();
            DataTable prd1 = this.prd.get_prd();
            AutoCompleteStringCollection completeStringCollection = new AutoCompleteStringCollection();
            foreach (DataRow row in prd1.Rows)
                completeStringCollection.Add(row[1].ToString());
            if (this.DGV_voucher.CurrentCell.ColumnIndex == 1)
            {
                if (e.Control is TextBox textBox)
                {
                    textBox.AutoCompleteMode = AutoCompleteMode.Suggest;
                    textBox.AutoCompleteSource = AutoCompleteSource.CustomSource;
                    textBox.AutoCompleteCustomSource = completeStringCollection;
                }
            }
            else
            {
                if (!(e.Control is TextBox textBox))
                    return;
                textBox.AutoCompleteMode = AutoCompleteMode.None;
            }
        }

        /// <summary>
        /// Handles grid keys in edit mode. F12 acts like a double-click, F4, F5 and Insert press
        /// the row buttons, and Enter on column 1 resolves the typed code. Ctrl+S sets a stop
        /// column, and Enter otherwise moves to the next visible cell, adding a row when needed.
        /// </summary>
        private void dataGridView1_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (this.edit == 0)
                return;
            // Keeps the committed code from before Enter ends the edit. The units and default
            // price are reloaded only when the resolved code differs from it. This local `str` is
            // separate from the `this.str` helper field.
            string str = "";
            if (e.KeyCode == Keys.Return)
                str = this.DGV_voucher.CurrentRow.Cells[1].FormattedValue.ToString();
            int rowIndex;
            int num1;
            int columnIndex;
            try
            {
                rowIndex = this.DGV_voucher.CurrentCell.RowIndex;
                num1 = this.DGV_voucher.CurrentCell.RowIndex;
                columnIndex = this.DGV_voucher.CurrentCell.ColumnIndex;
            }
            catch
            {
                rowIndex = 0;
                num1 = 0;
                columnIndex = 0;
            }
            if (e.KeyCode == Keys.F12)
                this.dataGridView1_CellDoubleClick(DGV_voucher, new DataGridViewCellEventArgs(this.DGV_voucher.CurrentCell.ColumnIndex, this.DGV_voucher.CurrentRow.Index));
            if (e.KeyCode == Keys.F4)
                this.btnDelRow.PerformClick();
            if (e.KeyCode == Keys.F5)
                this.btnDuplicate.PerformClick();
            if (e.KeyCode == Keys.Insert)
                this.btnInertRow.PerformClick();
            if (e.KeyCode == Keys.Return)
                this.DGV_voucher.EndEdit();
            if (e.KeyCode == Keys.Return && columnIndex == 1 && this.edit == 1 && this.DGV_voucher.CurrentRow.Cells[1].FormattedValue.ToString() != string.Empty)
            {
                this.DGV_voucher.EndEdit();
                // Exactly one product match resolves directly: the match's column 3 gives the unit
                // index, and the name and canonical code replace the typed text. Zero or several
                // matches open the search dialog with the text prefilled.
                if (this.prd.search_get_prd(this.DGV_voucher.CurrentRow.Cells[1].FormattedValue.ToString()).Rows.Count == 1 && this.DGV_voucher.CurrentRow.Cells[1].FormattedValue.ToString() != string.Empty)
                {
                    this.UnitIndex = Convert.ToInt32(this.prd.search_get_prd(this.DGV_voucher.CurrentRow.Cells[1].FormattedValue.ToString()).Rows[0][3].ToString());
                    this.DGV_voucher.CurrentRow.Cells[2].Value = this.prd.search_get_prd(this.DGV_voucher.CurrentRow.Cells[1].FormattedValue.ToString()).Rows[0][1].ToString();
                    this.DGV_voucher.CurrentRow.Cells[1].Value = this.prd.search_get_prd(this.DGV_voucher.CurrentRow.Cells[1].FormattedValue.ToString()).Rows[0][0].ToString();
                    if (this.DGV_voucher.Rows[num1].Cells[4].FormattedValue.ToString() == string.Empty)
                        this.DGV_voucher.Rows[num1].Cells[4].Value = "1";
                    if (this.DGV_voucher.Rows[num1].Cells[1].FormattedValue.ToString() != str)
                        this.str.FNgetPrdUnits(this.DGV_voucher.Rows[num1].Cells[1].Value.ToString(), this.UnitIndex, this.DGV_voucher.Rows[num1].Cells[4].FormattedValue.ToString(), this.DGV_voucher, num1, 3, 4, 5, 6, 1);
                    if (this.cmbDefultPrice.SelectedIndex != 0 && this.DGV_voucher.Rows[num1].Cells[1].FormattedValue.ToString() != str)
                        this.DGV_voucher.Rows[num1].Cells[7].Value = this.str.get_Price_For_Multi_Units(this.DGV_voucher.CurrentRow.Cells[1].FormattedValue.ToString(), this.UnitIndex).Rows[0][this.cmbDefultPrice.SelectedIndex - 1].ToString();
                    this.row_num(this.DGV_voucher);
                    this.auto_size_col(this.DGV_voucher, 0);
                    // After a code is resolved, the cursor moves to the unit column (3) of the
                    // same row.
                    this.DGV_voucher.CurrentCell = this.DGV_voucher[3, num1];
                }
                else if (this.DGV_voucher.CurrentRow.Cells[1].FormattedValue.ToString() != string.Empty)
                {
                    frmPrdSearch.get_PrdSearch.txtSearch.Text = this.DGV_voucher.CurrentRow.Cells[1].FormattedValue.ToString();
                    frmPrdSearch.get_PrdSearch.ShowDialog();
                    if (frmPrdSearch.get_PrdSearch.select == 1)
                    {
                        this.DGV_voucher.Rows[num1].Cells[1].Value = frmPrdSearch.get_PrdSearch.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString();
                        this.DGV_voucher.Rows[num1].Cells[2].Value = frmPrdSearch.get_PrdSearch.dataGridView1.CurrentRow.Cells[1].FormattedValue.ToString();
                        if (this.DGV_voucher.Rows[num1].Cells[4].FormattedValue.ToString() == string.Empty)
                            this.DGV_voucher.Rows[num1].Cells[4].Value = "1";
                        // A product chosen from the dialog always starts at unit 1, unlike a
                        // direct match, which uses the product's stored unit.
                        this.str.FNgetPrdUnits(this.DGV_voucher.Rows[num1].Cells[1].Value.ToString(), 1, this.DGV_voucher.Rows[num1].Cells[4].FormattedValue.ToString(), this.DGV_voucher, num1, 3, 4, 5, 6, 1);
                        if (this.cmbDefultPrice.SelectedIndex != 0 && this.DGV_voucher.Rows[num1].Cells[1].FormattedValue.ToString() != str)
                            this.DGV_voucher.Rows[num1].Cells[7].Value = this.str.get_Price_For_Multi_Units(this.DGV_voucher.CurrentRow.Cells[1].FormattedValue.ToString(), 1).Rows[0][this.cmbDefultPrice.SelectedIndex - 1].ToString();
                        this.row_num(this.DGV_voucher);
                        this.auto_size_col(this.DGV_voucher, 0);
                        this.DGV_voucher.CurrentCell = this.DGV_voucher[3, num1];
                    }
                }
            }
            // Ctrl+S sets the column where Enter wraps to the next row and tints every column
            // after it orange. stopCol 0 means no stop, so Enter runs across all columns.
            if (e.KeyData == (Keys.Control | Keys.S) && this.edit == 1)
            {
                this.stopCol = this.DGV_voucher.CurrentCell.ColumnIndex;
                for (int index = 0; index < this.DGV_voucher.ColumnCount; ++index)
                    this.DGV_voucher.Columns[index].DefaultCellStyle.BackColor = Color.White;
                try
                {
                    for (int index = this.stopCol + 1; index < this.DGV_voucher.ColumnCount; ++index)
                        this.DGV_voucher.Columns[index].DefaultCellStyle.BackColor = Color.Orange;
                }
                catch
                {
                    this.stopCol = 0;
                }
            }
            if (e.KeyData == Keys.Return && this.edit == 1 && this.DGV_voucher.CurrentCell.RowIndex != this.DGV_voucher.Rows.Count - 1)
            {
                this.DGV_voucher.EndEdit();
                // The wrap limit is one past stopCol, or the column count when no stop is set.
                // With stopCol 5, Enter in column 5 jumps to column 1 of the next row.
                int index1 = this.stopCol != 0 ? this.stopCol + 1 : this.DGV_voucher.ColumnCount;
                int columnIndex1 = this.DGV_voucher.CurrentCell.ColumnIndex;
                int rowIndex1 = this.DGV_voucher.CurrentCell.RowIndex;
                int num2 = this.DGV_voucher.CurrentCell.RowIndex;
                if (columnIndex1 < index1 - 1)
                {
                    // Steps over runs of hidden columns: each pass checks the column right after
                    // the one reached so far, and the final increment lands on the first visible
                    // column.
                    for (int index2 = columnIndex1; index2 < this.DGV_voucher.ColumnCount - 1; ++index2)
                    {
                        if (!this.DGV_voucher.Columns[columnIndex1 + 1].Visible)
                            ++columnIndex1;
                    }
                    ++columnIndex1;
                }
                else
                {
                    columnIndex1 = 1;
                    ++rowIndex1;
                }
                // When moving onto the totals row, adds a row to dt1 and rebinds the grid so that
                // a data row exists there before focus moves.
                if (rowIndex1 == this.DGV_voucher.RowCount - 1)
                {
                    this.dt1.Rows.Add();
                    this.DGV_voucher.DataSource = dt1;
                    this.row_num(this.DGV_voucher);
                }
                try
                {
                    this.DGV_voucher.CurrentCell = this.DGV_voucher[columnIndex1, rowIndex1];
                }
                catch
                {
                    if (num2 == this.DGV_voucher.RowCount - 2)
                    {
                        this.dt1.Rows.Add();
                        this.DGV_voucher.DataSource = dt1;
                        this.row_num(this.DGV_voucher);
                    }
                    this.DGV_voucher.CurrentCell = this.DGV_voucher[1, rowIndex1 + 1];
                }
            }
            if (e.KeyCode == Keys.Return)
                this.DGV_voucher.EndEdit();
        }

        /// <summary>
        /// Form-level keys. Enter in the account or salesman ID box resolves it like the product
        /// code, and outside the grid Enter moves to the next control. Ctrl+D, F5-F10 (except F9's
        /// row add), F9 and Escape press buttons, and the arrow keys step between records.
        /// </summary>
        private void frmSalesOrder_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {
                try
                {
                    if (this.txtAccID.Focused)
                    {
                        // A unique match fills the name and canonical ID, then checks the account
                        // type in column 2 of searach_acc_by_ID. Any other type shows the frmOK
                        // message and clears both boxes, and a failed lookup also clears them.
                        if (this.rec.Search_acc_name(this.txtAccID.Text).Rows.Count == 1 && this.txtAccID.Text != string.Empty)
                        {
                            this.txtAccName.Text = this.rec.Search_acc_name(this.txtAccID.Text).Rows[0][1].ToString();
                            this.txtAccID.Text = this.rec.Search_acc_name(this.txtAccID.Text).Rows[0][0].ToString();
                            try
                            {
                                if (this.rec.searach_acc_by_ID(this.txtAccID.Text, "").Rows[0][2].ToString() != "حساب تفصيلي")
                                {
                                    frmOK.get_Ok.lblText.Text = "بطاقة الحساب " + this.txtAccName.Text + " ليست من نوع حساب عام تفصيلي ";
                                    frmOK.get_Ok.lblText.ForeColor = Color.Red;
                                    frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                                    frmOK.get_Ok.ShowDialog();
                                    this.txtAccName.Clear();
                                    this.txtAccID.Clear();
                                }
                            }
                            catch
                            {
                                this.txtAccName.Clear();
                                this.txtAccID.Clear();
                            }
                        }
                        else if (this.txtAccID.Text != string.Empty)
                        {
                            frmAccNameSearch.get_AccNameSearch.mode = 1;
                            frmAccNameSearch.get_AccNameSearch.txtSearch.Text = this.txtAccID.Text;
                            frmAccNameSearch.get_AccNameSearch.ShowDialog();
                            if (frmAccNameSearch.get_AccNameSearch.select == 1)
                            {
                                this.txtAccID.Text = frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString();
                                this.txtAccName.Text = frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[1].FormattedValue.ToString();
                            }
                        }
                    }
                }
                catch
                {
                }
                try
                {
                    if (this.txtSalerID.Focused)
                    {
                        if (this.rec.Search_acc_name(this.txtSalerID.Text).Rows.Count == 1 && this.txtSalerID.Text != string.Empty)
                        {
                            this.txtSalerName.Text = this.rec.Search_acc_name(this.txtSalerID.Text).Rows[0][1].ToString();
                            this.txtSalerID.Text = this.rec.Search_acc_name(this.txtSalerID.Text).Rows[0][0].ToString();
                            try
                            {
                                if (this.rec.searach_acc_by_ID(this.txtSalerID.Text, "").Rows[0][2].ToString() != "حساب تفصيلي")
                                {
                                    frmOK.get_Ok.lblText.Text = "بطاقة الحساب " + this.txtSalerName.Text + " ليست من نوع حساب عام تفصيلي ";
                                    frmOK.get_Ok.lblText.ForeColor = Color.Red;
                                    frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                                    frmOK.get_Ok.ShowDialog();
                                    this.txtSalerName.Clear();
                                    this.txtSalerID.Clear();
                                }
                            }
                            catch
                            {
                                this.txtSalerName.Clear();
                                this.txtSalerID.Clear();
                            }
                        }
                        else if (this.txtSalerID.Text != string.Empty)
                        {
                            frmAccNameSearch.get_AccNameSearch.mode = 1;
                            frmAccNameSearch.get_AccNameSearch.txtSearch.Text = this.txtSalerID.Text;
                            frmAccNameSearch.get_AccNameSearch.ShowDialog();
                            if (frmAccNameSearch.get_AccNameSearch.select == 1)
                            {
                                this.txtSalerID.Text = frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString();
                                this.txtSalerName.Text = frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[1].FormattedValue.ToString();
                            }
                        }
                    }
                }
                catch
                {
                }
                // Outside the grid, Enter acts like Tab. Inside the grid the key is suppressed, so
                // that dataGridView1_PreviewKeyDown's navigation is the only movement.
                if (e.KeyData == Keys.Return && !this.DGV_voucher.Focused)
                {
                    this.GetNextControl(this.ActiveControl, true)?.Focus();
                    e.SuppressKeyPress = true;
                }
                if (e.KeyData == Keys.Return && this.DGV_voucher.Focused)
                    e.SuppressKeyPress = true;
            }
            if (e.KeyData == (Keys.Control | Keys.D))
                this.btnDuplicatVocher.PerformClick();
            if (e.KeyCode == Keys.F9)
            {
                this.btnAddNewRow.PerformClick();
            }
            if (e.KeyCode == Keys.Escape)
            {
                this.btnExit.PerformClick();
            }
            if (e.KeyCode == Keys.F6)
            {
                this.btnNew.PerformClick();
            }
            if (e.KeyCode == Keys.F7)
                this.btnEdit.PerformClick();
            if (e.KeyCode == Keys.F8)
                this.btnSave.PerformClick();
            if (e.KeyCode == Keys.F10)
                this.btnPrint.PerformClick();
            if (e.KeyCode == Keys.Right && this.btnNext.Enabled)
                this.btnNext.PerformClick();
            if (e.KeyCode == Keys.Left && this.btnBack.Enabled)
            {
                this.btnBack.PerformClick();
            }
            // In view mode the arrow keys are marked handled after paging, so they page through
            // records and do not also move a control's cursor.
            if (e.KeyCode == Keys.Left && this.edit == 0 || e.KeyCode == Keys.Right && this.edit == 0)
                e.Handled = true;
        }

        /// <summary>
        /// Opens a store picker. On a pick, it shows the store code on the button and puts the
        /// cursor in the first row's code cell.
        /// </summary>
        private void btnStor_Click(object sender, EventArgs e)
        {
            frmStor frmStor = new frmStor();
            frmStor.ShowDialog();
            if (frmStor.select != 1)
                return;
            this.btnStor.Text = frmStor.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString();
            this.DGV_voucher.Focus();
            this.DGV_voucher.CurrentCell = this.DGV_voucher[1, 0];
        }

        /// <summary>
        /// Opens the project picker filtered by the current account ID. On a pick, it shows the
        /// project code on the button, sends focus to the store button if no store is set yet or
        /// otherwise to the grid, and then calls getPrjColor.
        /// </summary>
        private void btnPrj_Click(object sender, EventArgs e)
        {
            try
            {
                frmCastPrj frmCastPrj = new frmCastPrj();
                frmCastPrj.AccID = this.txtAccID.Text;
                frmCastPrj.ShowDialog();
                if (frmCastPrj.select != 1)
                    return;
                this.btnPrj.Text = frmCastPrj.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString();
                if (this.btnStor.Text == "")
                    this.btnStor.Focus();
                else
                {
                    this.DGV_voucher.Focus();
                    this.DGV_voucher.CurrentCell = this.DGV_voucher[1, 0];
                }
                this.getPrjColor();
            }
            catch
            {
            }
        }
    }
}
